/*
 * A double-precision rectangle stored as left, top, width and height, with conversions to and from
 * the System.Drawing rectangle types, set operations, containment tests and text parsing. The
 * operations compute right and bottom as X plus Width and Y plus Height each time, and they never
 * normalize negative sizes. Instance methods such as Intersect, Offset and Inflate change the
 * value in place, while the static ones return new values. ToString and Parse share a "{x, y,
 * width, height}" text form that is read with the invariant culture.
 */
namespace Brivono {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime;
    using System.Text.RegularExpressions;

    /// <summary>
    /// 表示一个矩形。
    /// </summary>
    [Serializable]
    public struct RectangleD {
        // Methods
        /// <summary>
        /// 使用已有的矩形创建一个矩形。
        /// </summary>
        /// <param name="rect">已有矩形。</param>
        public RectangleD(Rectangle rect) {
            // The int fields of the Rectangle are widened to double with no loss.
            this.x = rect.X;
            this.y = rect.Y;
            this.width = rect.Width;
            this.height = rect.Height;
        }

        /// <summary>
        /// 使用坐标和尺寸创建一个矩形。
        /// </summary>
        /// <param name="x">X坐标。</param>
        /// <param name="y">Y坐标。</param>
        /// <param name="width">宽度。</param>
        /// <param name="height">高度。</param>
        [TargetedPatchingOptOut("Performance critical to inline this type of method across NGen image boundaries")]
        public RectangleD(double x, double y, double width, double height) {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// 使用一个点和一个大小值创建一个矩形。
        /// </summary>
        /// <param name="location">左上角点。</param>
        /// <param name="size">尺寸。</param>
        public RectangleD(PointF location, SizeF size) {
            // PointF and SizeF floats widen to double exactly.
            this.x = location.X;
            this.y = location.Y;
            this.width = size.Width;
            this.height = size.Height;
        }

        /// <summary>
        /// 通过四条边界创建一个矩形。
        /// </summary>
        /// <param name="left">左边界。</param>
        /// <param name="top">上边界。</param>
        /// <param name="right">右边界。</param>
        /// <param name="bottom">下边界。</param>
        /// <returns></returns>
        [TargetedPatchingOptOut("Performance critical to inline across NGen image boundaries")]
        public static RectangleD FromLTRB(double left, double top, double right, double bottom) {
            // Right and bottom become sizes: FromLTRB(10, 20, 30, 50) gives X 10, Y 20, Width 20,
            // Height 30. A right smaller than left yields a negative width.
            return new RectangleD(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// 将矩形与指定矩形求交集。
        /// </summary>
        /// <param name="rect">进行计算的矩形。</param>
        public void Intersect(RectangleD rect) {
            // The static overload does the work, and its result replaces all four fields. When the
            // rectangles do not overlap, this value becomes Empty.
            RectangleD intersection = Intersect(rect, this);
            this.X = intersection.X;
            this.Y = intersection.Y;
            this.Width = intersection.Width;
            this.Height = intersection.Height;
        }

        /// <summary>
        /// 对两个给定矩形求交集。
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static RectangleD Intersect(RectangleD a, RectangleD b) {
            // The overlap uses the larger left and top with the smaller right and bottom: for
            // (0,0,10,10) and (5,5,10,10) that is left 5, right 10, top 5, bottom 10, so the
            // result is (5,5,5,5).
            double left = Math.Max(a.X, b.X);
            double right = Math.Min(a.X + a.Width, b.X + b.Width);
            double top = Math.Max(a.Y, b.Y);
            double bottom = Math.Min(a.Y + a.Height, b.Y + b.Height);
            // The test allows equality, so rectangles that only touch, such as (0,0,10,10) and
            // (10,0,5,5), give a zero-width rectangle at X 10 rather than Empty, even though
            // IntersectsWith returns false for them.
            if ((right >= left) && (bottom >= top)) {
                return new RectangleD(left, top, right - left, bottom - top);
            }
            // Disjoint inputs give Empty, which is all zeros at the origin and keeps no trace of
            // where the inputs were.
            return Empty;
        }

        /// <summary>
        /// 判断当前矩形是否与另一个矩形求交集后不是空集合。
        /// </summary>
        /// <param name="rect">参与比较的矩形。</param>
        /// <returns>当交集不是空集合时，返回True，否则返回False。</returns>
        public bool IntersectsWith(RectangleD rect) {
            // The strict comparisons mean a shared edge is not an intersection: (0,0,10,10) and
            // (10,0,5,5) return false.
            return (((rect.X < (this.X + this.Width)) && (this.X < (rect.X + rect.Width))) && ((rect.Y < (this.Y + this.Height)) && (this.Y < (rect.Y + rect.Height))));
        }

        /// <summary>
        /// 求两个矩形的最小包围矩形
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static RectangleD Union(RectangleD a, RectangleD b) {
            // Empty inputs are not skipped: the union of (5,5,2,2) and Empty is (0,0,7,7), because
            // Empty sits at the origin.
            double x = Math.Min(a.X, b.X);
            double right = Math.Max(a.X + a.Width, b.X + b.Width);
            double y = Math.Min(a.Y, b.Y);
            double bottom = Math.Max(a.Y + a.Height, b.Y + b.Height);
            return new RectangleD(x, y, right - x, bottom - y);
        }

        /// <summary>
        /// 按指定值移动矩形。
        /// </summary>
        /// <param name="pos">移动时使用的坐标值。</param>
        public void Offset(PointF pos) {
            this.Offset(pos.X, pos.Y);
        }

        /// <summary>
        /// 按指定值移动矩形。
        /// </summary>
        /// <param name="x">横向的坐标值。</param>
        /// <param name="y">纵向的坐标值。</param>
        public void Offset(double x, double y) {
            // Only the location moves; Width and Height keep their values.
            this.X += x;
            this.Y += y;
        }

        /// <summary>
        /// 将指定的值转换为<see cref="Rectangle"/>类型。
        /// </summary>
        /// <param name="value">要转换的<see cref="RectangleD"/>类型的值。</param>
        public static explicit operator Rectangle(RectangleD value) {
            // Each cast truncates toward zero, so 1.9 becomes 1 and -1.9 becomes -1, for position
            // and size alike.
            return new Rectangle((int) value.x, (int) value.y, (int) value.width, (int) value.height);
        }

        /// <summary>
        /// 将指定的值转换为<see cref="RectangleF"/>类型。
        /// </summary>
        /// <param name="value">要转换的<see cref="RectangleD"/>类型的值。</param>
        public static explicit operator RectangleF(RectangleD value) {
            // Narrowing to float can drop precision from each field.
            return new RectangleF((float) value.x, (float) value.y, (float) value.width, (float) value.height);
        }

        /// <summary>
        /// 将指定的值转换为<see cref="RectangleD"/>类型。
        /// </summary>
        /// <param name="value">要转换的<see cref="Rectangle"/>类型的值。</param>
        public static implicit operator RectangleD(Rectangle value) {
            return new RectangleD(value);
        }

        /// <summary>
        /// 将指定的值转换为<see cref="RectangleD"/>类型。
        /// </summary>
        /// <param name="value">要转换的<see cref="RectangleF"/>类型的值。</param>
        public static implicit operator RectangleD(RectangleF value) {
            // These float-to-double conversions lose nothing.
            return new RectangleD(value.X, value.Y, value.Width, value.Height);
        }

        /// <summary>
        /// 返回当前对象在X坐标、Y坐标、宽度和高度的字符串形式，格式为{X, Y, Width, Height}
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            // Parse treats commas as separators, so the numbers are written with the invariant
            // culture, whose decimal separator is a period.
            return ((((("{" + this.X.ToString(CultureInfo.InvariantCulture)) + ", " + this.Y.ToString(CultureInfo.InvariantCulture)) + ", " + this.Width.ToString(CultureInfo.InvariantCulture)) + ", " + this.Height.ToString(CultureInfo.InvariantCulture)) + "}");
        }

        /// <summary>
        /// 将指定的字符串转换为<see cref="RectangleD"/>类型。
        /// </summary>
        /// <param name="s">要转换的字符串。</param>
        /// <returns>转换得到的值。</returns>
        public static RectangleD Parse(string s) {
            // The pattern is built on first use and cached in a static field. It finds the first
            // four runs of digits, dots and minus signs that are split by spaces, commas or
            // semicolons, so "{1.5, 2, 30, 40}" gives (1.5, 2, 30, 40), and any numbers after the
            // fourth are ignored.
            if (regex == null) {
                regex = new Regex(@"(?<x>[\d\.-]+)[\s,;]+(?<y>[\d\.-]+)[\s,;]+(?<width>[\d\.-]+)[\s,;]+(?<height>[\d\.-]+)", (RegexOptions.Singleline | RegexOptions.IgnoreCase));
            }
            Match match = regex.Match(s);
            if (!match.Success) {
                throw new FormatException("格式不正确。");
            }
            // A run such as "1.2.3" or "-" passes the regex but makes double.Parse throw
            // FormatException.
            double x = double.Parse(match.Groups["x"].Value, CultureInfo.InvariantCulture);
            double y = double.Parse(match.Groups["y"].Value, CultureInfo.InvariantCulture);
            double width = double.Parse(match.Groups["width"].Value, CultureInfo.InvariantCulture);
            double height = double.Parse(match.Groups["height"].Value, CultureInfo.InvariantCulture);
            return new RectangleD(x, y, width, height);
        }

        /// <summary>
        /// 将指定的字符串转换为<see cref="RectangleD"/>类型。
        /// </summary>
        /// <param name="s">要转换的字符串。</param>
        /// <param name="result">要转换的结果。</param>
        /// <returns>是否转换成功。</returns>
        public static bool TryParse(string s, out RectangleD result) {
            try {
                // Any exception is caught, so null input, a failed match and a bad number all give
                // false with Empty.
                result = RectangleD.Parse(s);
                return true;
            }
            catch (Exception) {
                result = Empty;
                return false;
            }
        }

        /// <summary>
        /// 判断是否和另外一个矩形相同。
        /// </summary>
        /// <param name="obj">比较时使用的矩形。</param>
        /// <returns></returns>
        public override bool Equals(object obj) {
            // A boxed Rectangle or RectangleF is not converted here, so through this method it
            // never equals a RectangleD.
            if (!(obj is RectangleD)) {
                return false;
            }
            RectangleD other = (RectangleD) obj;
            // Fields are compared with exact double equality, so a NaN field makes a rectangle
            // unequal to itself.
            return (((other.X == this.X) && (other.Y == this.Y)) && ((other.Width == this.Width) && (other.Height == this.Height)));
        }

        /// <summary>
        /// 判断当前矩形和另外一个矩形是否相同
        /// </summary>
        /// <param name="left">比较时使用的矩形。</param>
        /// <param name="right">比较时使用的矩形。</param>
        /// <returns></returns>
        public static bool operator ==(RectangleD left, RectangleD right) {
            return (((left.X == right.X) && (left.Y == right.Y)) && ((left.Width == right.Width) && (left.Height == right.Height)));
        }

        /// <summary>
        /// 判断当前矩形和另外一个矩形是否不相同
        /// </summary>
        /// <param name="left">比较时使用的矩形。</param>
        /// <param name="right">比较时使用的矩形。</param>
        /// <returns></returns>
        public static bool operator !=(RectangleD left, RectangleD right) {
            return !(left == right);
        }

        /// <summary>
        /// 判断当前矩形是否包含指定坐标的点。
        /// </summary>
        /// <param name="x">点的X坐标。</param>
        /// <param name="y">点的Y坐标。</param>
        /// <returns></returns>
        public bool Contains(double x, double y) {
            // The left and top edges count as inside, but the right and bottom edges do not: for
            // (0,0,10,10), (0,0) is contained but (10,5) is not.
            return (((this.X <= x) && (x < (this.X + this.Width))) && ((this.Y <= y) && (y < (this.Y + this.Height))));
        }

        /// <summary>
        /// 判断当前矩形是否包含指定的点。
        /// </summary>
        /// <param name="pt">用于判断的点。</param>
        /// <returns></returns>
        public bool Contains(Point2D pt) {
            return this.Contains(pt.X, pt.Y);
        }

        /// <summary>
        /// 判断当前矩形是否包含指定的矩形。
        /// </summary>
        /// <param name="rect">用于判断的矩形。</param>
        /// <returns></returns>
        public bool Contains(RectangleD rect) {
            // Unlike the point test, this test lets edges coincide, so a rectangle contains itself
            // and any rectangle lying flush against its inside edges.
            return (((this.X <= rect.X) && ((rect.X + rect.Width) <= (this.X + this.Width))) && ((this.Y <= rect.Y) && ((rect.Y + rect.Height) <= (this.Y + this.Height))));
        }

        /// <summary>
        /// 计算矩形的哈希码。
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode() {
            // Each field is truncated to uint, then Y, Width and Height are rotated by 13, 26 and
            // 7 bits, and all four are XORed. Rectangles that differ only in fractions, such as X
            // 1.2 and X 1.7, share a hash, which stays consistent with Equals.
            return (int) (((uint) this.X) ^ ((((uint) this.Y) << 13) | (((uint) this.Y) >> 0x13)) ^ ((((uint) this.Width) << 0x1a) | (((uint) this.Width) >> 6)) ^ ((((uint) this.Height) << 7) | (((uint) this.Height) >> 0x19)));
        }

        /// <summary>
        /// 按向量扩充矩形的尺寸。
        /// </summary>
        /// <param name="x">沿着X轴扩充的矢量长度。</param>
        /// <param name="y">沿着Y轴扩充的矢量长度。</param>
        public void Inflate(double x, double y) {
            // The rectangle grows on every side: (10,10,20,20) with Inflate(5,5) becomes
            // (5,5,30,30). Negative amounts shrink it.
            this.X -= x;
            this.Y -= y;
            this.Width += 2.0 * x;
            this.Height += 2.0 * y;
        }

        /// <summary>
        /// 按向量扩充矩形的尺寸。
        /// </summary>
        /// <param name="size">沿着X轴和Y轴扩充的矢量长度。</param>
        public void Inflate(Size2D size) {
            this.Inflate(size.Width, size.Height);
        }

        /// <summary>
        /// 按向量扩充矩形的尺寸，返回一个扩充后的矩形。
        /// </summary>
        /// <param name="rect">被扩充的矩形。</param>
        /// <param name="x">沿着X轴扩充的矢量长度。</param>
        /// <param name="y">沿着Y轴扩充的矢量长度。</param>
        /// <returns></returns>
        public static RectangleD Inflate(RectangleD rect, double x, double y) {
            // The struct is copied, so only the copy is inflated and the caller's rectangle is
            // left unchanged.
            RectangleD result = rect;
            result.Inflate(x, y);
            return result;
        }

        /// <summary>
        /// X坐标。
        /// </summary>
        public double X {
            [TargetedPatchingOptOut("Performance critical to inline this type of method across NGen image boundaries")]
            get {
                return this.x;
            }
            [TargetedPatchingOptOut("Performance critical to inline this type of method across NGen image boundaries")]
            set {
                this.x = value;
            }
        }

        /// <summary>
        /// Y坐标。
        /// </summary>
        public double Y {
            [TargetedPatchingOptOut("Performance critical to inline this type of method across NGen image boundaries")]
            get {
                return this.y;
            }
            [TargetedPatchingOptOut("Performance critical to inline this type of method across NGen image boundaries")]
            set {
                this.y = value;
            }
        }

        /// <summary>
        /// 宽度。
        /// </summary>
        public double Width {
            [TargetedPatchingOptOut("Performance critical to inline this type of method across NGen image boundaries")]
            get {
                return this.width;
            }
            [TargetedPatchingOptOut("Performance critical to inline this type of method across NGen image boundaries")]
            set {
                this.width = value;
            }
        }

        /// <summary>
        /// 高度。
        /// </summary>
        public double Height {
            [TargetedPatchingOptOut("Performance critical to inline this type of method across NGen image boundaries")]
            get {
                return this.height;
            }
            [TargetedPatchingOptOut("Performance critical to inline this type of method across NGen image boundaries")]
            set {
                this.height = value;
            }
        }

        /// <summary>
        /// 获取左上角的坐标。
        /// </summary>
        [Browsable(false)]
        public Point2D Location {
            [TargetedPatchingOptOut("Performance critical to inline across NGen image boundaries")]
            get {
                // Location is built from X and Y on each read. It is a copy, so changing the
                // returned point does not move the rectangle.
                return new Point2D(X, Y);
            }
            set {
                // Setting Location moves the rectangle without changing its size.
                X = value.X;
                Y = value.Y;
            }
        }

        /// <summary>
        /// 获取或设置矩形的尺寸。
        /// </summary>
        [Browsable(false)]
        public Size2D Size {
            [TargetedPatchingOptOut("Performance critical to inline across NGen image boundaries")]
            get {
                return new Size2D(Width, Height);
            }
            set {
                // Setting Size resizes from the top-left corner; X and Y keep their values.
                Width = value.Width;
                Height = value.Height;
            }
        }

        /// <summary>
        /// 矩形的左边界。
        /// </summary>
        [Browsable(false)]
        public double Left {
            [TargetedPatchingOptOut("Performance critical to inline this type of method across NGen image boundaries")]
            get {
                return this.X;
            }
        }

        /// <summary>
        /// 矩形的上边界。
        /// </summary>
        [Browsable(false)]
        public double Top {
            [TargetedPatchingOptOut("Performance critical to inline this type of method across NGen image boundaries")]
            get {
                return this.Y;
            }
        }

        /// <summary>
        /// 矩形的右边界。
        /// </summary>
        [Browsable(false)]
        public double Right {
            [TargetedPatchingOptOut("Performance critical to inline across NGen image boundaries")]
            get {
                // Right is derived rather than stored, so a negative width puts it left of Left.
                return (this.X + this.Width);
            }
        }

        /// <summary>
        /// 矩形的下边界。
        /// </summary>
        [Browsable(false)]
        public double Bottom {
            [TargetedPatchingOptOut("Performance critical to inline across NGen image boundaries")]
            get {
                return (this.Y + this.Height);
            }
        }

        /// <summary>
        /// 是否为空集合。
        /// </summary>
        [Browsable(false)]
        public bool IsEmpty {
            get {
                // A rectangle counts as empty when its width or height is not positive, e.g.
                // (5,5,0,10). So the zero-width result of intersecting touching rectangles reports
                // empty while still not being equal to Empty.
                return (!(this.Width > 0.0) || (this.Height <= 0.0));
            }
        }


        // Fields
        /// <summary>
        /// 一个值，表示空矩形。
        /// </summary>
        public static readonly RectangleD Empty = new RectangleD();
        /// <summary>
        /// The four values are held in private fields behind the X, Y, Width and Height properties;
        /// a default RectangleD has all of them at 0.
        /// </summary>
        private double x;
        private double y;
        private double width;
        private double height;
        /// <summary>
        /// Shared by every Parse call and filled on first use.
        /// </summary>
        private static Regex regex;
    }
}
