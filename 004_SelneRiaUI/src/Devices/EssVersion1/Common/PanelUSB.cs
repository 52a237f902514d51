/*
 * Fixed detail panel under key "usb", with title and description taken from localized SR strings.
 */
namespace SelneRia.UI.Devices.EssVersion1.Common
{
    public partial class PanelUSB : DetailPanel
    {
        public PanelUSB()
            : base()
        {
            this.InitializeComponent();

            this.Key = "usb";
            this.Title = SR.USB;
            this.Description = SR.USB_Description;
        }
    }
}
