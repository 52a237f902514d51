/*
 * Turns text holding two numbers into Range, RangeL, RangeF or RangeD. Every getter first calls
 * Parse to pull out two number strings, then converts them with the matching numeric Parse.
 */
namespace Brivono {
    using System;
    using System.Text.RegularExpressions;

    internal class RangeParser {
        // Methods
        internal static void Parse(string s, out string x, out string y) {
            if (regex == null) {
                // The pattern is built once and cached. It is not anchored, so it takes the first
                // two runs of digits, dots and minus signs that are split by spaces, commas or
                // semicolons: "[3, 7]" gives "3" and "7", and "1 2 3" gives "1" and "2".
                regex = new Regex(@"(?<x>[\d\.-]+)[\s,;]+(?<y>[\d\.-]+)", (RegexOptions.Singleline | RegexOptions.IgnoreCase));
            }
            Match match = regex.Match(s);
            if (!match.Success) {
                throw new FormatException("格式不正确。");
            }
            x = match.Groups["x"].Value;
            y = match.Groups["y"].Value;
        }

        public static Range GetInt32(string s) {
            string min;
            string max;
            Parse(s, out min, out max);
            // Text such as "1.5, 2" passes the regex but makes int.Parse throw FormatException.
            return new Range(int.Parse(min), int.Parse(max));
        }

        public static RangeL GetInt64(string s) {
            string min;
            string max;
            Parse(s, out min, out max);
            return new RangeL(long.Parse(min), long.Parse(max));
        }

        public static RangeF GetSingle(string s) {
            string min;
            string max;
            Parse(s, out min, out max);
            // The regex treats commas as separators, so a comma decimal separator cannot appear
            // inside a field. "1,5" is read as two numbers; the fields are read with a dot, as
            // ToString writes them.
            return new RangeF(float.Parse(min, System.Globalization.CultureInfo.InvariantCulture), float.Parse(max, System.Globalization.CultureInfo.InvariantCulture));
        }

        public static RangeD GetDouble(string s) {
            string min;
            string max;
            Parse(s, out min, out max);
            return new RangeD(double.Parse(min, System.Globalization.CultureInfo.InvariantCulture), double.Parse(max, System.Globalization.CultureInfo.InvariantCulture));
        }


        // Fields
        private static Regex regex;
    }
}
