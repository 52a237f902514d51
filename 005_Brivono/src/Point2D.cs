namespace Brivono {
    using System;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// 表示在二维平面中的一个点。
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(Point2DConverter))]
    [Description("")]
    public struct Point2D {
        // Methods
        /// <summary>
        /// 使用已有点的坐标创建一个点。
        /// </summary>
        /// <param name="x">水平坐标。</param>
        /// <param name="y">垂直坐标。</param>
        public Point2D(double x, double y) {
            this.X = x;
            this.Y = y;
        }

        /// <summary>
        /// 将指定的<see cref="Point2D"/>值对象转化为一个<see cref="Point"/>对象。
        /// </summary>
        /// <param name="value">要转换的值。</param>
        public static explicit operator Point(Point2D value) {
            // Casting double to int truncates toward zero, so (1.9, -1.9) becomes (1, -1). Values
            // outside the int range give an unspecified result in an unchecked context.
            return new Point((int) value.X, (int) value.Y);
        }

        /// <summary>
        /// 将指定的<see cref="Point"/>值对象转化为一个<see cref="Point2D"/>对象。
        /// </summary>
        /// <param name="value">要转换的值。</param>
        public static implicit operator Point2D(Point value) {
            // Widening int to double is exact, which is why this direction is implicit while the
            // reverse is explicit.
            return new Point2D(value.X, value.Y);
        }

        /// <summary>
        /// 将指定的<see cref="Point2D"/>值对象转化为一个<see cref="Point2"/>对象。
        /// </summary>
        /// <param name="value">要转换的值。</param>
        public static explicit operator Point2(Point2D value) {
            // Each coordinate is truncated toward zero, the same as the conversion to Point.
            return new Point2((int) value.X, (int) value.Y);
        }

        /// <summary>
        /// 将指定的<see cref="Point2"/>值对象转化为一个<see cref="Point2D"/>对象。
        /// </summary>
        /// <param name="value">要转换的值。</param>
        public static implicit operator Point2D(Point2 value) {
            return new Point2D(value.X, value.Y);
        }

        /// <summary>
        /// 将指定的<see cref="Point2D"/>值对象转化为一个<see cref="Point2F"/>对象。
        /// </summary>
        /// <param name="value">要转换的值。</param>
        public static explicit operator Point2F(Point2D value) {
            // A float keeps about seven significant digits, so large or finely fractional
            // coordinates lose precision.
            return new Point2F((float) value.X, (float) value.Y);
        }

        /// <summary>
        /// 将指定的<see cref="Point2F"/>值对象转化为一个<see cref="Point2D"/>对象。
        /// </summary>
        /// <param name="value">要转换的值。</param>
        public static implicit operator Point2D(Point2F value) {
            // Widening float to double is exact.
            return new Point2D(value.X, value.Y);
        }

        /// <summary>
        /// 判断当前点和另外一个点是否相同。
        /// </summary>
        /// <param name="left">比较时使用的点。</param>
        /// <param name="right">比较时使用的点。</param>
        /// <returns></returns>
        public static bool operator ==(Point2D left, Point2D right) {
            // Coordinates are compared exactly. Points that differ only by rounding error are
            // unequal, and a NaN coordinate never compares equal, not even to itself.
            return (((left.X == right.X) && (left.Y == right.Y)));
        }

        /// <summary>
        /// 判断当前点和另外一个点是否不相同。
        /// </summary>
        /// <param name="left">比较时使用的点。</param>
        /// <param name="right">比较时使用的点。</param>
        /// <returns></returns>
        public static bool operator !=(Point2D left, Point2D right) {
            return !(left == right);
        }

        /// <summary>
        /// 将当前点的坐标（以字符串形式表示）转换为点的（，）格式，如"(1, 2)"。
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            // Numbers are formatted with a dot, whatever the culture, so that Parse reads them back.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0}, {1})", this.X, this.Y);
        }

        /// <summary>
        /// 判断当前点和指定对象是否相等。当指定的对象类型是<see cref="Point2D"/>时，将调用比较运算符<see cref="Point2D.op_Equality(Point2D,Point2D)"/>比较两者；否则，依旧调用基类的方法。
        /// </summary>
        /// <param name="obj">参加比较时的对象。</param>
        /// <returns></returns>
        public override bool Equals(object obj) {
            // Only a boxed Point2D is compared by coordinates. A boxed Point or Point2F with the
            // same values takes the base path.
            if (obj is Point2D) {
                return (this == ((Point2D) obj));
            }
            else {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// 返回当前对象的哈希码。
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// 将指定的字符串转换为<see cref="Point2D"/>类型。
        /// </summary>
        /// <param name="s">要转换的字符串。</param>
        /// <returns>转换得到的值。</returns>
        public static Point2D Parse(string s) {
            // Exceptions thrown by Point2Parser reach the caller unchanged.
            return Point2Parser.GetDouble(s);
        }

        /// <summary>
        /// 将指定的字符串转换为<see cref="Point2D"/>类型。
        /// </summary>
        /// <param name="s">要转换的字符串。</param>
        /// <param name="result">要转换的结果。</param>
        /// <returns>是否转换成功。</returns>
        public static bool TryParse(string s, out Point2D result) {
            // Any exception during parsing becomes a false return. Nothing is rethrown.
            try {
                result = Point2Parser.GetDouble(s);
                return true;
            }
            catch (Exception) {
                // Empty is (0, 0), so only the return value tells a failure from a parsed "0, 0".
                result = Point2D.Empty;
                return false;
            }
        }


        // Fields
        /// <summary>
        /// 表示空白坐标。
        /// </summary>
        public static readonly Point2D Empty = new Point2D();
        /// <summary>
        /// 水平坐标。
        /// </summary>
        public double X;
        /// <summary>
        /// 垂直坐标。
        /// </summary>
        public double Y;
    }
}
