using System;
using System.Collections.Generic;
using System.Reflection;
using Brivono.Utils;

namespace Brivono
{
	[AttributeUsage(AttributeTargets.Property)]
	public class KeyValueAttribute : Attribute
	{
		public static readonly KeyValueAttribute Default;

		public KeyValueAttribute()
		{
			Key = "";
			DefaultValue = "";
		}

		public KeyValueAttribute(string key)
		{
			Key = key;
			DefaultValue = "";
		}

		public KeyValueAttribute(string key, string defaultValue)
		{
			Key = key;
			DefaultValue = defaultValue;
		}


		/// <summary>
		/// 自定义属性的名字
		/// </summary>
		public virtual string Key { get; private set; }


		/// <summary>
		/// 获取为属性保存的字符串。 
		/// </summary>
		/// <returns>DefaultValue 值。</returns> 
		public virtual string DefaultValue { get; private set; }


		/// <summary>
		/// 返回此实例的哈希代码。
		/// </summary>
		/// <returns>此实例的哈希代码，它是一个适合在哈希算法和数据结构（如哈希表）中使用的 32 位有符号整数。</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// 确定此实例是否与指定的对象（即此方法的参数） 相同。
		/// </summary>
		/// <param name="obj">与此实例进行比较的 object，或为空引用（Visual Basic 中为 Nothing）。</param>
		/// <returns>如果 obj 等于此实例，则为 true；否则为 false。如果 obj 为 null，则该方法也会返回 false。</returns>
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		/// <summary>
		/// 当在派生类中重写时，指示此实例的值是否为派生类的默认值。
		/// </summary>
		/// <returns>若此实例的值是默认值，则为 true；否则为 false。</returns>
		public override bool IsDefaultAttribute()
		{
			return base.IsDefaultAttribute();
		}


		/// <summary>
		/// 根据键值列表， 以及对象的自定义属性（ KeyValueAttribute）取得属性名对应
		/// 的值， 这个值是以字符串的形式存储在字典表中。 然后调用 KeyValueSettings 解码成
		/// 正确的值，最后通过反射将值赋给属性。 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="dic"></param>
		/// <param name="instance"></param>
		public static void FromDictionary<T>(IDictionary<string, string> dic, T instance)
		{
			// Uses the runtime type, so properties declared on derived types are included. Only
			// the first KeyValueAttribute of each property is used.
			foreach (PropertyInfo pi in instance.GetType().GetProperties())
			{
				object[] attrs = pi.GetCustomAttributes(typeof(KeyValueAttribute), false);
				if (attrs.Length >= 1)
				{
					KeyValueAttribute a = attrs[0] as KeyValueAttribute;

					var key = a.Key;
					// A missing key falls back to DefaultValue, which is converted the same way as
					// a stored string.
					var s = dic.ContainsKey(key)
								? dic[key]
								: a.DefaultValue;

					// Conversion or assignment failures, for example on a read-only property, are
					// swallowed, and the property keeps its current value.
					try
					{
						object val = KeyValueSettings.FromString(pi.PropertyType, s);
						pi.SetValue(instance, val, null);
					}
					catch (Exception)
					{ }
				}
			}
		}


		/// <summary>
		/// 根据对象的自定义属性（ KeyValueAttribute）通过反射取得属性的值，
		/// 调用 KeyValueSettings 编码成字符串， 然后以属性对应的键名
		/// 写入字典表中。 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="dic"></param>
		/// <param name="instance"></param>
		public static void ToDictionary<T>(IDictionary<string, string> dic, T instance)
		{
			foreach (PropertyInfo pi in instance.GetType().GetProperties())
			{

				object[] attrs = pi.GetCustomAttributes(typeof(KeyValueAttribute), false);
				if (attrs.Length >= 1)
				{
					KeyValueAttribute a = attrs[0] as KeyValueAttribute;
					var key = a.Key;
					var val = pi.GetValue(instance, null);
					var type = pi.PropertyType;

					// A value that cannot be converted leaves its dictionary entry absent or
					// unchanged.
					try
					{
						var s = KeyValueSettings.ToString(pi.PropertyType, val);

						// Existing entries are overwritten. Other keys already in the dictionary
						// are left alone.
						if (dic.ContainsKey(key))
						{
							dic[key] = s;
						}
						else
						{
							dic.Add(key, s);
						}

					}
					catch (Exception)
					{ }
				}
			}
		}
	}
}
