/*
 * Parses text holding three numbers into Point3 or Point3D values. Both getters share one private
 * step that pulls out three number-like strings, and they then convert those strings with
 * int.Parse or double.Parse.
 */
namespace Brivono {
    using System;
    using System.Text.RegularExpressions;

    internal class Point3Parser {
        // Methods
        private static void Parse(string s, out string x, out string y, out string z) {
            if (regex == null) {
                // The pattern is built on the first call and kept in a static field for later
                // calls.
                regex = new Regex(@"(?<x>[\d\.-]+)[\s,;]+(?<y>[\d\.-]+)[\s,;]+(?<z>[\d\.-]+)", (RegexOptions.Singleline | RegexOptions.IgnoreCase));
            }
            Match match = regex.Match(s);
            if (!match.Success) {
                throw new FormatException("格式不正确。");
            }
            // The shape check runs on a trimmed copy, but the returned fields come from the regex
            // match on the original text; e.g. "(1, 2, 3)" gives x="1", y="2", z="3".
            s = s.TrimStart(new char[] { ' ', '(', '[', '{' });
            s = s.TrimEnd(new char[] { ' ', ')', ']', '}' });
            if (s.Split(new char[] { ' ', ',', ';' }).Length < 3) {
                throw new FormatException("格式不正确。");
            }
            x = match.Groups["x"].Value;
            y = match.Groups["y"].Value;
            z = match.Groups["z"].Value;
        }

        public static Point3 GetInt32(string s) {
            string x;
            string y;
            string z;
            Parse(s, out x, out y, out z);
            // Text such as "1.5 2 3" passes the regex but makes int.Parse throw FormatException.
            return new Point3(int.Parse(x), int.Parse(y), int.Parse(z));
        }

        public static Point3D GetDouble(string s) {
            string x;
            string y;
            string z;
            Parse(s, out x, out y, out z);
            return new Point3D(double.Parse(x), double.Parse(y), double.Parse(z));
        }


        // Fields
        private static Regex regex;
    }
}
