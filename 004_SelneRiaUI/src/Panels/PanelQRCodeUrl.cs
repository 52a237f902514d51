/*
 * Turns a serial number into a QR code of a fixed web address with the serial appended, and shows
 * the bare serial in a label docked below. Setting SerialNumber updates both controls together.
 * GetImage builds a throwaway panel, sets the serial and paints the whole panel into a bitmap.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting.BarCode;

namespace SelneRia.UI.Panels
{
	public class PanelQRCodeUrl : DevExpress.XtraEditors.XtraUserControl
	{
		private IContainer components;
		private BarCodeControl barCodeSerialNumber;
		private LabelControl labelSerialNumber;

		public PanelQRCodeUrl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The getter reads only the label, so it returns the bare serial, not the encoded address.
		/// </summary>
		public string SerialNumber
		{
			get { return labelSerialNumber.Text; }
			set
			{
				labelSerialNumber.Text = value;
				barCodeSerialNumber.Text = string.Format("http://www.devices.example/rcplus/sn/{0}", value);
			}
		}

		public static Bitmap GetImage(string sn)
		{
			var target = new PanelQRCodeUrl();
			target.SerialNumber = sn;
			// AutoScaleMode is None, so the bitmap keeps the designer size of 376 by 416 pixels.
			var image = new Bitmap(target.Width, target.Height, PixelFormat.Format32bppArgb);
			target.DrawToBitmap(image, new Rectangle(0, 0, image.Width, image.Height));
			target.labelSerialNumber.DrawToBitmap(image, target.labelSerialNumber.Bounds);
			return image;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var qrCodeGenerator = new QRCodeGenerator();
			this.barCodeSerialNumber = new BarCodeControl();
			this.labelSerialNumber = new LabelControl();
			this.SuspendLayout();
			// 
			// barCodeSerialNumber
			// 
			this.barCodeSerialNumber.AutoModule = true;
			this.barCodeSerialNumber.BackColor = Color.White;
			this.barCodeSerialNumber.BorderStyle = BorderStyles.NoBorder;
			this.barCodeSerialNumber.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.barCodeSerialNumber.ForeColor = Color.Black;
			this.barCodeSerialNumber.Location = new Point(2, 10);
			this.barCodeSerialNumber.Name = "barCodeSerialNumber";
			this.barCodeSerialNumber.Padding = new Padding(10, 2, 10, 0);
			this.barCodeSerialNumber.ShowText = false;
			this.barCodeSerialNumber.Size = new Size(371, 377);
			qrCodeGenerator.CompactionMode = QRCodeCompactionMode.Byte;
			qrCodeGenerator.Version = QRCodeVersion.Version4;
			this.barCodeSerialNumber.Symbology = qrCodeGenerator;
			this.barCodeSerialNumber.TabIndex = 166;
			this.barCodeSerialNumber.Text = "http://www.devices.example/device/01416001SVP";
			// 
			// labelSerialNumber
			// 
			this.labelSerialNumber.Appearance.Font = new Font("Segoe UI", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelSerialNumber.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.labelSerialNumber.Appearance.TextOptions.VAlignment = VertAlignment.Center;
			this.labelSerialNumber.AutoSizeMode = LabelAutoSizeMode.None;
			this.labelSerialNumber.Dock = DockStyle.Bottom;
			this.labelSerialNumber.Location = new Point(0, 371);
			this.labelSerialNumber.Name = "labelSerialNumber";
			this.labelSerialNumber.Size = new Size(376, 45);
			this.labelSerialNumber.TabIndex = 167;
			this.labelSerialNumber.Text = "01416001SVP";
			// 
			// PanelQRCodeUrl
			// 
			this.Appearance.BackColor = Color.White;
			this.Appearance.ForeColor = Color.Black;
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleDimensions = new SizeF(7F, 14F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.labelSerialNumber);
			this.Controls.Add(this.barCodeSerialNumber);
			this.Name = "PanelQRCodeUrl";
			this.Size = new Size(376, 416);
			this.ResumeLayout(false);
		}
	}
}
