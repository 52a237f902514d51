namespace Brivono {
    /// <summary>
    /// Reads "(x, y)": the same two number fields as a range.
    /// </summary>
    internal class Point2Parser {
        public static Point2 GetInt32(string s) {
            string str;
            string str2;
            RangeParser.Parse(s, out str, out str2);
            return new Point2(int.Parse(str), int.Parse(str2));
        }

        public static Point2D GetDouble(string s) {
            string str;
            string str2;
            RangeParser.Parse(s, out str, out str2);
            return new Point2D(double.Parse(str), double.Parse(str2));
        }
    }
}
