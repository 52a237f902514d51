/*
 * Integer X/Y point that converts implicitly to and from System.Drawing.Point, compares by both
 * coordinates, prints as "(x, y)" and parses through Point2Parser.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Brivono
{
	/// <summary>
	/// 坐标点
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(Point2Converter))]
	[Description("")]
	public struct Point2
	{
		/// <summary>
		/// Default value (0, 0); also the result TryParse gives on failure.
		/// </summary>
		public static readonly Point2 Empty;

		public int X;
		public int Y;


		public Point2(int x, int y)
		{
			this.X = x;
			this.Y = y;
		}


		#region operator

		public static bool operator ==(Point2 left, Point2 right)
		{
			return left.X == right.X && left.Y == right.Y;
		}

		public static bool operator !=(Point2 left, Point2 right)
		{
			return !(left == right);
		}


		public static implicit operator Point(Point2 value)
		{
			return new Point(value.X, value.Y);
		}

		public static implicit operator Point2(Point value)
		{
			return new Point2(value.X, value.Y);
		}
		#endregion


		#region extend

		public override string ToString()
		{
			return "(" + X + ", " + Y + ")";
		}


		public override bool Equals(object obj)
		{
			if (obj is Point2)
			{
				// Non-Point2 objects fall through to ValueType.Equals, which returns false for a
				// different type.
				return this == (Point2)obj;
			}

			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion


		public static Point2 Parse(string s)
		{
			return Point2Parser.GetInt32(s);
		}


		public static bool TryParse(string s, out Point2 result)
		{
			// Any exception from the parser is swallowed and reported as false.
			try
			{
				result = Point2Parser.GetInt32(s);
				return true;
			}
			catch (Exception)
			{ }

			result = Point2.Empty;
			return false;
		}
	}
}
