/*
 * Maps enum members to display strings and back through reflection. Each member's field is read
 * for a StringValueAttribute, falling back to a DescriptionAttribute or the member name. GetNames
 * lists the strings for a whole enum, and the GetName overloads find one member's field from the
 * value's text. Parse scans the fields the other way, matching text against the same display
 * string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Brivono.Utils;

namespace Brivono
{
	/// <summary>
	/// 枚举的助手类
	/// 
	/// 提供了枚举类型的一些辅助方法，包括：根据枚举值返回枚举名字符串，
	/// 返回枚举中定义的字符串值，枚举的值转换等操作。 
	/// 
	/// 因为枚举本身并不能定义字符串，一直导致枚举与字符串的关系 
	/// 是一种难以解决的问题，将枚举的字符串以 StringValue 特性的
	/// 方式标记在枚举的成员已经成为一种常用的技巧。 因为标记在枚举
	/// 上的信息本身不能通过枚举成员直接获取，使用反射方法有
	/// 一定的代码编写难度。该类通过几个辅助方法来简化在枚举中获取
	/// 字符串信息的方法。 
	/// 
	/// </summary>
	public static class EnumHelper
	{
		/// <summary>
		/// StringValue takes priority, then Description, then the field's own name; only the first
		/// attribute of each kind is read.
		/// </summary>
		private static string GetName(FieldInfo field)
		{
			StringValueAttribute[] attrs = field.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
			string name = null;
			if (0 != attrs.Length)
			{
				name = attrs[0].StringValue;
			}
			else
			{
				DescriptionAttribute[] desc = field.GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];
				name = (0 != desc.Length) ? desc[0].Description : field.Name;
			}

			return name;
		}


		/// <summary>
		/// 枚举中定义的字符串名称列表
		/// </summary>
		/// <param name="enumType"></param>
		/// <returns></returns>
		public static string[] GetNames(Type enumType)
		{
			if (enumType == null)
			{
				throw new ArgumentNullException("enumType", "enumType 为 null。");
			}

			if (!enumType.IsEnum)
			{
				throw new ArgumentException("enumType 参数不是 System.Enum。", "enumType");
			}
			List<string> names = new List<string>();

			FieldInfo[] fields = enumType.GetFields();
			foreach (FieldInfo fi in fields)
			{
				// Skips the enum's backing value field, whose type is the underlying integer type
				// rather than the enum itself.
				if (fi.FieldType != enumType)
				{
					continue;
				}

				StringValueAttribute[] strValues = fi.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
				// Unlike GetName, a DescriptionAttribute is not consulted here, and an empty
				// StringValue drops the member from the list.
				var name = strValues.Length > 0 ? strValues[0].StringValue : fi.Name;
				if (!string.IsNullOrEmpty(name))
				{
					names.Add(name);
				}
			}

			return names.ToArray();
		}


		/// <summary>
		/// 根据枚举值取得对应的字符串名称
		/// </summary>
		/// <param name="enumType"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string GetName(Type enumType, object value)
		{
			// The field is found by the value's ToString text, so a combined flags value or an
			// undefined number finds no field and its text is returned as is.
			var field = enumType.GetField(value.ToString());
			if (field == null)
			{
				return value.ToString();
			}

			return GetName(field);
		}


		public static string GetName<T>(T value)
		{
			var field = typeof(T).GetField(value.ToString());
			if (field == null)
			{
				return value.ToString();
			}

			return GetName(field);
		}

		/// <summary>
		/// 按不区分大小写的方式解析
		/// </summary>
		/// <param name="enumType"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static object Parse(Type enumType, string value)
		{
			return Parse(enumType, value, true);
		}


		/// <summary>
		/// 解析枚举。
		/// </summary>
		/// <param name="enumType"></param>
		/// <param name="value"></param>
		/// <param name="ignoreCase"></param>
		/// <returns></returns>
		public static object Parse(Type enumType, string value, bool ignoreCase)
		{
			if (enumType == null)
			{
				throw new ArgumentNullException("enumType", "enumType 为 null。");
			}

			if (!enumType.IsEnum)
			{
				throw new ArgumentException("enumType 参数不是 System.Enum。", "enumType");
			}

			object val = null;

			var fields = enumType.GetFields();

			foreach (var fi in fields)
			{
				// Every field is compared, so when two members share a display string the last one
				// wins; if nothing matches, the result stays null.
				if (string.Equals(GetName(fi), value, ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture))
				{
					// Yields the raw constant, typed as the enum's underlying integer type rather
					// than as the enum.
					val = fi.GetRawConstantValue();
				}
			}

			return val;
		}
	}
}
