/*
 * A serializable pair of int bounds whose text form "[min, max]" is read back by Parse and
 * TryParse through RangeParser. TryParse turns any parse error into Empty, whose bounds are both
 * 0.
 */
namespace Brivono {
    using System;

    [Serializable]
    public struct Range {
        // Methods
        public Range(int min, int max) {
            this.Minimum = min;
            this.Maximum = max;
        }

        public override string ToString() {
            return ("[" + this.Minimum + ", " + this.Maximum + "]");
        }

        public static Range Parse(string s) {
            return RangeParser.GetInt32(s);
        }

        public static bool TryParse(string s, out Range result) {
            try {
                result = RangeParser.GetInt32(s);
                return true;
            }
            catch (Exception) {
                result = Empty;
                return false;
            }
        }


        // Fields
        public static readonly Range Empty;
        public int Minimum;
        public int Maximum;
    }
}
