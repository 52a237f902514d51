/*
 * A serializable pair of double bounds; ToString writes "[min, max]", and Parse reads it back
 * through RangeParser using dot decimals.
 */
namespace Brivono {
    using System;

    [Serializable]
    public struct RangeD {
        // Methods
        public RangeD(double min, double max) {
            this.Minimum = min;
            this.Maximum = max;
        }

        public override string ToString() {
            // The bounds are formatted with a dot, whatever the culture, so that Parse reads them back.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0}, {1}]", this.Minimum, this.Maximum);
        }

        public static RangeD Parse(string s) {
            return RangeParser.GetDouble(s);
        }

        public static bool TryParse(string s, out RangeD result) {
            // Any exception from parsing, including one from null input, is caught here. The
            // result is then Empty, with both bounds 0.0, and the method returns false.
            try {
                result = RangeParser.GetDouble(s);
                return true;
            }
            catch (Exception) {
                result = Empty;
                return false;
            }
        }


        // Fields
        public static readonly RangeD Empty;
        public double Minimum;
        public double Maximum;
    }
}
