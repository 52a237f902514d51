namespace Brivono {
    /// <summary>
    /// Reads "(x, y)": the same two number fields as a range.
    /// </summary>
    internal class Point2Parser {
        public static Point2 GetInt32(string s) {
            string x;
            string y;
            RangeParser.Parse(s, out x, out y);
            return new Point2(int.Parse(x), int.Parse(y));
        }

        public static Point2D GetDouble(string s) {
            string x;
            string y;
            RangeParser.Parse(s, out x, out y);
            return new Point2D(double.Parse(x, System.Globalization.CultureInfo.InvariantCulture), double.Parse(y, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
