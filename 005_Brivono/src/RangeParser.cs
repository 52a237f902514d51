namespace Brivono {
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Extracts the first two numeric fields for every range type.
    /// </summary>
    internal class RangeParser {
        // Methods
        internal static void Parse(string s, out string x, out string y) {
            if (regex == null) {
                // Only the first two numbers are captured and any later ones are ignored, so "1 2
                // 3" parses as [1, 2].
                regex = new Regex(@"(?<x>[\d\.-]+)[\s,;]+(?<y>[\d\.-]+)", (RegexOptions.Singleline | RegexOptions.IgnoreCase));
            }
            // The match may start anywhere in the text, so surrounding brackets or words are
            // skipped.
            Match match = regex.Match(s);
            if (!match.Success) {
                throw new FormatException("格式不正确。");
            }
            x = match.Groups["x"].Value;
            y = match.Groups["y"].Value;
        }

        public static Range GetInt32(string s) {
            string str;
            string str2;
            Parse(s, out str, out str2);
            return new Range(int.Parse(str), int.Parse(str2));
        }

        public static RangeL GetInt64(string s) {
            string str;
            string str2;
            Parse(s, out str, out str2);
            return new RangeL(long.Parse(str), long.Parse(str2));
        }

        public static RangeF GetSingle(string s) {
            string str;
            string str2;
            Parse(s, out str, out str2);
            // The regex treats commas as separators, so a comma decimal separator cannot appear
            // inside a field. "1,5" is read as two numbers.
            return new RangeF(float.Parse(str), float.Parse(str2));
        }

        public static RangeD GetDouble(string s) {
            string str;
            string str2;
            Parse(s, out str, out str2);
            return new RangeD(double.Parse(str), double.Parse(str2));
        }


        // Fields
        private static Regex regex;
    }
}
