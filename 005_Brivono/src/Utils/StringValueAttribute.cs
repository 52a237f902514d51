/*
 * Attaches a display string to an enum member or other field; the string is fixed when the
 * attribute is applied.
 */
using System;

namespace Brivono.Utils
{
    /// <summary>
    /// 枚举成员的显示名称。
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            this.StringValue = value;
        }

        public string StringValue { get; private set; }
    }
}
