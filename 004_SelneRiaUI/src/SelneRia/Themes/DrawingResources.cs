/*
 * Supplies fixed opaque greys for the menu item states, each built anew on every read.
 */
using System.Drawing;

namespace SelneRia.Themes
{
    /// <summary>
    /// The colours that the owner-drawn menus paint with.
    /// </summary>
    public static class DrawingResources
    {
        /// <summary>
        /// Three-argument FromArgb sets alpha to 255. Pressed (32) is darker than hover (64). The
        /// checked states sit near 80, with hover lighter (96) and pressed darker (48).
        /// </summary>
        public static Color MenuHoverColor { get { return Color.FromArgb(64, 64, 64); } }

        public static Color MenuPressedColor { get { return Color.FromArgb(32, 32, 32); } }

        public static Color MenuCheckedColor { get { return Color.FromArgb(80, 80, 80); } }

        public static Color MenuCheckedHoveredColor { get { return Color.FromArgb(96, 96, 96); } }

        public static Color MenuCheckedPressedColor { get { return Color.FromArgb(48, 48, 48); } }
    }
}
