/*
 * Two TypeConverter subclasses turn strings into Point2 and Point2D by handing them to each type's
 * static Parse. Every other source type goes to the base class.
 */
namespace Brivono {
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// <see cref="Point2"/> 与字符串 "(x, y)" 之间的转换。
    /// </summary>
    public class Point2Converter : TypeConverter {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            // Adds string to whatever the base already accepts.
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            // The as-cast gives null for null and for non-strings, and both go to the base, which
            // throws for types it cannot convert.
            string s = value as string;
            return s != null ? Point2.Parse(s) : base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>
    /// <see cref="Point2D"/> 与字符串 "(x, y)" 之间的转换。
    /// </summary>
    public class Point2DConverter : TypeConverter {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Follows the same path as Point2Converter.ConvertFrom, but with Point2D.Parse.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            string s = value as string;
            return s != null ? Point2D.Parse(s) : base.ConvertFrom(context, culture, value);
        }
    }
}
