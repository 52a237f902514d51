/*
 * Draws a serial number as a Version 1 QR code with the number printed beneath it, as a live
 * control or, through GetImage, as a bitmap.
 */
using System.Drawing;

namespace SelneRia.UI.Panels
{
    public partial class PanelQRCode : DevExpress.XtraEditors.XtraUserControl
    {
        public PanelQRCode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter writes both the label and the barcode; the getter reads only the label.
        /// </summary>
        public string SerialNumber { get { return this.labelSerialNumber.Text; } set { this.labelSerialNumber.Text = value; this.barCodeSerialNumber.Text = value; } }

        /// <summary>
        /// Renders a new unparented panel into a 32-bit ARGB bitmap of the panel's size, then draws
        /// the label again over its own bounds.
        /// </summary>
        public static Bitmap GetImage(string sn)
        {
            PanelQRCode panel = new Panels.PanelQRCode();
            panel.SerialNumber = sn;

            Bitmap image = new Bitmap(panel.Width, panel.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            panel.DrawToBitmap(image, new Rectangle(0, 0, image.Width, image.Height));
            panel.labelSerialNumber.DrawToBitmap(image, panel.labelSerialNumber.Bounds);

            return image;
        }
    }
}
