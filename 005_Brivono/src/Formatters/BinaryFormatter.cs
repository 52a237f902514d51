/*
 * Creates an object of a formattable type through its parameterless constructor and lets it fill
 * itself from a binary reader. The reader's position advances by whatever bytes the type's
 * LoadFrom consumes.
 */
using System;
using System.IO;
using Common.Logging;

namespace Brivono.Formatters
{
    /// <summary>
    /// 二进制写入工厂。
    /// </summary>
    public sealed class BinaryFormatter
    {
        /// <summary>
        /// 加载对象。
        /// </summary>
        public static T Load<T>(BinaryReader reader)
            where T : IBinaryFormattable
        {
            // Activator needs a public parameterless constructor or a value type; a value type
            // starts as its default value before loading.
            T t = (T)Activator.CreateInstance(typeof(T));
            if (t == null)
            {
                return default(T);
            }

            t.LoadFrom(reader);
            return t;
        }

        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
