// Stand-in for the DevExpress WinForms library (not served by any registry): the tab control,
// the QR code control, the look-and-feel settings and the namespaces that SelneRia.UI uses,
// written from its callers. QR codes are made by the QRCoder package.
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting.BarCode;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Skin, Flat }

    /// <summary>The skin settings of a control; plain WinForms draws no skins, so they are only held.</summary>
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
    }
}

namespace DevExpress.XtraPrinting.BarCode
{
    public enum QRCodeVersion { Version1 = 1, Version4 = 4 }
    public enum QRCodeCompactionMode { Byte }

    public class QRCodeGenerator
    {
        public QRCodeVersion Version { get; set; }
        public QRCodeCompactionMode CompactionMode { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Draws its Text as a QR code, module by module, centred in its client area.</summary>
    public class BarCodeControl : Control
    {
        private QRCodeGenerator symbology;
        private float module = 2f;
        private bool autoModule;

        public BarCodeControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public QRCodeGenerator Symbology { get { return symbology; } set { symbology = value; Invalidate(); } }
        public float Module { get { return module; } set { module = value; Invalidate(); } }
        public bool AutoModule { get { return autoModule; } set { autoModule = value; Invalidate(); } }
        /// <summary>
        /// ShowText is only stored in this stub and OnPaint never draws the text, while the
        /// DevExpress control shows it below the code.
        /// </summary>
        public bool ShowText { get; set; }
        /// <summary>
        /// BorderStyle is only stored here and no border is drawn, unlike in DevExpress.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text))
                return;
            QRCoder.QRCodeData data;
            using (QRCoder.QRCodeGenerator generator = new QRCoder.QRCodeGenerator())
            {
                int version = symbology != null && symbology.Version != 0 ? (int)symbology.Version : -1;
                try
                {
                    data = generator.CreateQrCode(Text, QRCoder.QRCodeGenerator.ECCLevel.M, false, false, QRCoder.QRCodeGenerator.EciMode.Default, version);
                }
                catch (QRCoder.Exceptions.DataTooLongException)
                {
                    data = generator.CreateQrCode(Text, QRCoder.QRCodeGenerator.ECCLevel.M);
                }
            }
            using (data)
            {
                int count = data.ModuleMatrix.Count;
                Rectangle area = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
                float size = autoModule || module * count > Math.Min(area.Width, area.Height)
                    ? (float)Math.Min(area.Width, area.Height) / count : module;
                float left = area.Left + (area.Width - size * count) / 2, top = area.Top + (area.Height - size * count) / 2;
                using (Brush brush = new SolidBrush(ForeColor))
                {
                    for (int y = 0; y < count; y++)
                        for (int x = 0; x < count; x++)
                            if (data.ModuleMatrix[y][x])
                                e.Graphics.FillRectangle(brush, left + x * size, top + y * size, size, size);
                }
            }
        }
    }
}

// Namespaces that files import without using a type from them: each holds one empty marker.
namespace DevExpress.Data { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Filtering { internal static class NamespaceMarker { } }
namespace DevExpress.Data.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking2010.Views { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking2010.Views.Tabbed { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Ribbon { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Columns { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid { internal static class NamespaceMarker { } }

namespace DevExpress.XtraWaitForm
{
    /// <summary>A wait indicator: a message over a running (marquee) bar that can be hidden.</summary>
    public class ProgressPanel : XtraEditors.PanelControl
    {
        private readonly Label labelMessage = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.BottomCenter };
        private readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Top, Style = ProgressBarStyle.Marquee, Height = 12 };

        public ProgressPanel()
        {
            Padding = new Padding(40, 0, 40, 0);
            var lower = new Panel { Dock = DockStyle.Bottom };
            lower.Controls.Add(bar);
            Controls.Add(labelMessage);
            Controls.Add(lower);
            Resize += (s, e) => lower.Height = Height / 2 - 8;
        }

        public string Message { get { return labelMessage.Text; } set { labelMessage.Text = value; } }
        public bool ProgressVisible { get { return bar.Visible; } set { bar.Visible = value; } }
    }
}
