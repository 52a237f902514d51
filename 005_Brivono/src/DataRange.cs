/*
 * Value type marking a byte segment by its offset and size. Two ranges are equal when both fields
 * match, and Empty is the default value with both fields at zero.
 */
using System;

namespace Brivono
{
	/// <summary>
	/// 数据分段标记
	/// 注意：此类常用于描述多条记录组合在一起的数据段，如：多条显微镜配置记录，
	/// 此时将整个数据段也称为记录。 
	/// </summary>
	[Serializable]
	public struct DataRange
	{ 
		/// <summary>
		/// 空数据
		/// </summary>
		public static DataRange Empty;


		/// <summary>
		/// 第一个记录相对于起始位置的偏移，单位：字节
		/// </summary>
		public int Offset;


		/// <summary>
		/// 数据记录长度，单位：字节 
		/// </summary>
		public int Size;


		public DataRange(int offset, int size)
		{
			this.Offset = offset;
			this.Size = size;
		}

		#region IEquatable<DataRange> 成员

		public override bool Equals(object obj)
		{
			if (!(obj is DataRange))
			{
				return false;
			}
			DataRange dr = (DataRange)obj;
			// Equal only when Offset and Size both match, so (8, 16) and (8, 32) differ.
			return this.Offset == dr.Offset && this.Size == dr.Size;
		}
 

		/// <summary>
		/// Routes through Equals, so == and != follow the same field-by-field rule.
		/// </summary>
		public static bool operator ==(DataRange left, DataRange right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(DataRange left, DataRange right)
		{
			return !(left == right);
		}
		#endregion
	}
}
