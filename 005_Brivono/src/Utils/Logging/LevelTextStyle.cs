/*
 * A log4net level mapping entry that carries display styling for one log level: text and back
 * colors, font style flags, and a font built from them. log4net calls ActivateOptions after the
 * properties are set, which folds Bold and Italic into the font style and builds the Font.
 */
using System.Drawing;
using log4net.Util;

namespace Brivono.Utils.Logging
{
    /// <summary>
    /// Level text style class.
    /// </summary>
    public class LevelTextStyle : LevelMappingEntry
    {
        private Color textColor;
        private Color backColor;
        private FontStyle fontStyle;
        private float pointSize;
        private bool bold;
        private bool italic;
        private string fontFamilyName;
        private Font font;

        public bool Bold
        {
            get { return this.bold; }
            set { this.bold = value; }
        }

        public bool Italic
        {
            get { return this.italic; }
            set { this.italic = value; }
        }

        public float PointSize
        {
            get { return this.pointSize; }
            set { this.pointSize = value; }
        }

        /// <summary>
        /// Bold and Italic are OR'ed into fontStyle and never cleared, so flags already set through
        /// FontStyle are kept alongside them.
        /// </summary>
        public override void ActivateOptions()
        {
            base.ActivateOptions();

            if (this.bold)
            {
                this.fontStyle |= FontStyle.Bold;
            }

            if (this.italic)
            {
                this.fontStyle |= FontStyle.Italic;
            }

            // A font is built only when a family name is set; otherwise font keeps any value
            // assigned through the Font property.
            if (this.fontFamilyName != null)
            {
                // A point size of zero or below falls back to 8.25.
                float pointSize = (this.pointSize > 0 ? this.pointSize : 8.25f);
                // If the Font constructor throws, Arial 8.25 regular is used instead, so
                // configuration does not fail.
                try
                {
                    this.font = new Font(this.fontFamilyName, pointSize, this.fontStyle);
                }
                catch (System.Exception)
                {
                    // this method shouldn't throw 
                    // the default font will work OK
                    this.font = new Font("Arial", 8.25f, FontStyle.Regular);
                }
            }
        }

        #region Properties

        public Color TextColor
        {
            get { return this.textColor; }
            set { this.textColor = value; }
        }

        public Color BackColor
        {
            get { return this.backColor; }
            set { this.backColor = value; }
        }

        public FontStyle FontStyle
        {
            get { return this.fontStyle; }
            set { this.fontStyle = value; }
        }

        public Font Font
        {
            get { return this.font; }
            set { this.font = value; }
        }

        #endregion
    }
}
