/*
 * Paints its Text itself, centred and word-wrapped in the client area with the control's font and
 * fore colour.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brivono.Editors.Panels
{
    /// <summary>
    /// 显示一条提示消息的面板，消息为空时不显示任何内容。
    /// </summary>
    public class PanelMessage : XtraUserControl
    {
        /// <summary>
        /// 要显示的消息。
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                // Invalidate queues a new paint so the owner-drawn text follows each change of
                // Text.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs first, so the text is drawn over the background.
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
