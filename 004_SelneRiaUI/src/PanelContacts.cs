/*
 * Builds a contacts panel where each channel has an icon and a text label that open the same link
 * when clicked, plus a Copy button that puts that label's shown text on the clipboard. The
 * constructor wires the click handlers once the designer has created the controls, then swaps the
 * designer's icons for ThemeResources images with hover and pressed states, and hides the WeChat
 * icon. Each open handler passes a fixed URL or mailto string to Process.Start and swallows any
 * exception, so a failed launch shows the user nothing.
 */
using System;
using System.Diagnostics;
using SelneRia.UI.Properties;

namespace SelneRia.UI
{
    public partial class PanelContacts : DevExpress.XtraEditors.XtraUserControl
    {
        public PanelContacts()
        {
            // Must come first, because the controls are only created here and subscribing to their
            // events earlier would throw a NullReferenceException.
            InitializeComponent();

            // Icon and label share one handler, so clicking either opens the same target; WeChat
            // has no label and only its icon is wired.
            btnWeibo.Click += btnWeibo_Click;
            labelWeibo.Click += btnWeibo_Click;
            btnWechat.Click += btnWechat_Click;
            btnEmail.Click += btnEmail_Click;
            labelEmail.Click += btnEmail_Click;
            btnFacebook.Click += btnFacebook_Click;
            labelFacebook.Click += btnFacebook_Click;
            btnYoutube.Click += btnYoutube_Click;
            labelYoutube.Click += btnYoutube_Click;

            // Replaces the images set from Properties.Resources in the designer, adding hover and
            // pressed images for feedback on these label-based buttons.
            btnWeibo.Appearance.Image = ThemeResources.contact_weibo_24;
            btnWeibo.Appearance.HoverImage = ThemeResources.contact_weibo_hover_24;
            btnWeibo.Appearance.PressedImage = ThemeResources.contact_weibo_pressed_24;
            btnWechat.Appearance.Image = ThemeResources.contact_wechat_24;
            btnWechat.Appearance.HoverImage = ThemeResources.contact_wechat_hover_24;
            btnWechat.Appearance.PressedImage = ThemeResources.contact_wechat_pressed_24;
            btnEmail.Appearance.Image = ThemeResources.contact_email_24;
            btnEmail.Appearance.HoverImage = ThemeResources.contact_email_hover_24;
            btnEmail.Appearance.PressedImage = ThemeResources.contact_email_pressed_24;
            btnFacebook.Appearance.Image = ThemeResources.contact_facebook_24;
            btnFacebook.Appearance.HoverImage = ThemeResources.contact_facebook_hover_24;
            btnFacebook.Appearance.PressedImage = ThemeResources.contact_facebook_pressed_24;
            btnYoutube.Appearance.Image = ThemeResources.contact_youtube_24;
            btnYoutube.Appearance.HoverImage = ThemeResources.contact_youtube_hover_24;
            btnYoutube.Appearance.PressedImage = ThemeResources.contact_youtube_pressed_24;
            btnWechat.Visible = false;

            // Copy reads the label's Text at click time, while the open handlers below use their
            // own literal strings, so editing one does not update the other.
            btnCopy_Facebook.Click += (sender, e) =>
            {
                System.Windows.Forms.Clipboard.SetText(labelFacebook.Text);
            };
            btnCopy_Youtube.Click += (sender, e) =>
            {
                System.Windows.Forms.Clipboard.SetText(labelYoutube.Text);
            };
            btnCopy_Email.Click += (sender, e) =>
            {
                System.Windows.Forms.Clipboard.SetText(labelEmail.Text);
            };
            btnCopy_Weibo.Click += (sender, e) =>
            {
                System.Windows.Forms.Clipboard.SetText(labelWeibo.Text);
            };
        }

        /// <summary>
        /// The literal link is launched through the shell, which opens it in the default handler.
        /// </summary>
        private void btnYoutube_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(@"https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
            }
            catch (Exception)
            {

            }
        }

        private void btnFacebook_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(@"https://www.facebook.com/ExampleCompany");
            }
            catch (Exception)
            {

            }
        }

        private void btnEmail_Click(object sender, EventArgs e)
        {
            try
            {
                // The subject query parameter fills in the subject line in the default mail
                // client.
                Process.Start("mailto:support@company.example?subject=A question of RCPlus");
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Does nothing, and the icon it is attached to is hidden in the constructor.
        /// </summary>
        private void btnWechat_Click(object sender, EventArgs e)
        {
        }

        private void btnWeibo_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(@"http://weibo.com/examplecompany");
            }
            catch (Exception)
            {
                
            }

        }

    }
}
