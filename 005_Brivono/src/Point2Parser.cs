namespace Brivono {
    using System;
    using System.Text.RegularExpressions;

    internal class Point2Parser {
        // Methods
        private static void Parse(string s, out string x, out string y) {
            if (regex == null) {
                regex = new Regex(@"(?<x>[\d\.-]+)[\s,;]+(?<y>[\d\.-]+)", (RegexOptions.Singleline | RegexOptions.IgnoreCase));
            }
            Match match = regex.Match(s);
            if (!match.Success) {
                throw new FormatException("格式不正确。");
            }
            x = match.Groups["x"].Value;
            y = match.Groups["y"].Value;
        }

        public static Point2 GetInt32(string s) {
            string str;
            string str2;
            Parse(s, out str, out str2);
            return new Point2(int.Parse(str), int.Parse(str2));
        }

        public static Point2D GetDouble(string s) {
            string str;
            string str2;
            Parse(s, out str, out str2);
            return new Point2D(double.Parse(str), double.Parse(str2));
        }


        // Fields
        private static Regex regex;
    }
}
