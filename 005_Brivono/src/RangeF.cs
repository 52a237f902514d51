/*
 * Float pair for a minimum and maximum that prints as "[min, max]" in invariant culture. It parses
 * through RangeParser and compares by exact float equality of both ends.
 */
using System;


namespace Brivono
{
	/// <summary>
	/// 可表示一段数字范围
	/// </summary>
	[Serializable]
	public struct RangeF
	{
		public static readonly RangeF Empty;

		public float Minimum;
		public float Maximum;

		public RangeF(float min, float max)
		{
			Minimum = min;
			Maximum = max;
		}


		public override string ToString()
		{
			// Invariant culture keeps the decimal point, so (1.5, 2) prints as "[1.5, 2]" under
			// any locale.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0}, {1}]", Minimum, Maximum);
		}

		public static RangeF Parse(string s)
		{
			return RangeParser.GetSingle(s);
		}


		public static bool TryParse(string s, out RangeF result)
		{
			try
			{
				result = RangeParser.GetSingle(s);
				return true;
			}
			catch (Exception)
			{ }

			// Failure yields Empty, the range [0, 0].
			result = RangeF.Empty;
			return false;
		}


		#region IEquatable<RangeF> 成员

		public override bool Equals(object obj)
		{
			if (obj is RangeF)
			{
				return this == (RangeF)obj;
			}

			return base.Equals(obj);
		}


		public override int GetHashCode()
		{
			// Summing keeps equal ranges on equal hashes; [1, 2] and [2, 1] also share one.
			return Minimum.GetHashCode() + Maximum.GetHashCode();
		}


		public static bool operator ==(RangeF left, RangeF right)
		{
			return left.Minimum == right.Minimum && left.Maximum == right.Maximum;
		}

		public static bool operator !=(RangeF left, RangeF right)
		{
			return !(left == right);
		}
		#endregion

	}
}
