/*
 * Shows a page with a caption bar and a large centred message saying a device cannot be used. The
 * constructor fills the title and message from localized strings. Navigate may replace the message
 * from the incoming URL before handing control to the base module.
 */
using SelneRia.UI.Panels.NavigationBar;
using System;
using System.ComponentModel;

namespace SelneRia.UI
{
    public partial class NotSupportedDeviceModule : ModuleBase
    {
        public NotSupportedDeviceModule()
        {
            InitializeComponent();
            this.SetTitle(SR.NotSupportedDevice, null);

            this.labelControl1.Text = SR.TheDeviceIsNotSupported;
        }

        public ISoundDevice Device
        {
            get { return device; }
            set
            {
                if (this.device == value)
                    return;
                
                device = value;
            }
        }

        public override void Navigate(NavigateArguments args)
        {
            if (args.Url is WebNavigateUrl)
            {
                var url = args.Url as WebNavigateUrl;

                // For a web URL the message becomes the URI's query string, which includes its
                // leading '?', or empty when the URI is null; any other URL type leaves the text
                // unchanged.
                this.Description = url.Uri == null ? "" : url.Uri.Query;

            }
            else if (args.Url is SystemNavigateUrl)
            {
                var url = args.Url as SystemNavigateUrl;

                this.Description = url.Description;
            }

            base.Navigate(args);
        }

        /// <summary>
        /// Reads and writes the label directly, so the constructor's localized text stays until
        /// Navigate or a caller replaces it.
        /// </summary>
        public string Description 
        {
            get { return this.labelControl1.Text; }
            set { this.labelControl1.Text = value;}
        }

        ISoundDevice device;
    }
}
