/*
 * Builds a row of clickable contact icons from a list of contact items and shows a flyout with
 * details when an icon is hovered. The constructor slices icon strips into image lists per size
 * and visual state, seeds the default contacts and wires the flyout labels. OnLoad calls UpdateUI,
 * which builds the row and sets initialized; from then on SetContacts, LargeIcon and AlignToRight
 * rebuild the row at once, and before that they only store their values. Clicking an icon or a
 * flyout label opens the contact's Url through RunContactApp.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace SelneRia.UI.Panels.Contacts {
    public partial class ContactsPanel : UserControl {
        /// <summary>
        /// Icon lists for 32-pixel buttons, keyed by visual state; each list is indexed by casting
        /// an ImageKeys value to int, so tile order in every strip must follow that enum.
        /// </summary>
        readonly Dictionary<ImageStates, ImageList> dicImages32;
        readonly Dictionary<ImageStates, ImageList> dicImages48;
        readonly List<ContactItem> listContacts;
        /// <summary>
        /// False until the first UpdateUI, which OnLoad triggers; until then changes are stored but
        /// no controls are built.
        /// </summary>
        bool initialized;

        /// <summary>
        /// ImageList.AddStrip cuts the strip into tiles of imageSize, e.g. a 128-pixel-wide strip
        /// at 32x32 yields four images; Dictionary.Add throws if the same state is registered
        /// twice.
        /// </summary>
        static void AddImages( Dictionary<ImageStates, ImageList> dicImages, Size imageSize, ImageStates state, Image strip) {
            var images = new ImageList();
            images.ColorDepth = ColorDepth.Depth32Bit;
            images.ImageSize = imageSize;
            images.TransparentColor = Color.Transparent;
            images.Images.AddStrip(strip);
            dicImages.Add(state, images);
        }

        public ContactsPanel() {
            this.InitializeComponent();

            this.dicImages32 = new Dictionary<ImageStates, ImageList>();
            AddImages(this.dicImages32, new Size(32, 32), ImageStates.Normal, SelneRia.Themes.Contacts.contacts_normal_32);
            AddImages(this.dicImages32, new Size(32, 32), ImageStates.White, SelneRia.Themes.Contacts.contacts_white_32);
            AddImages(this.dicImages32, new Size(32, 32), ImageStates.Hover, SelneRia.Themes.Contacts.contacts_hover_32);
            AddImages(this.dicImages32, new Size(32, 32), ImageStates.Pressed, SelneRia.Themes.Contacts.contacts_pressed_32);

            this.dicImages48 = new Dictionary<ImageStates, ImageList>();
            AddImages(this.dicImages48, new Size(48, 48), ImageStates.Normal, SelneRia.Themes.Contacts.contacts_normal_48);
            AddImages(this.dicImages48, new Size(48, 48), ImageStates.White, SelneRia.Themes.Contacts.contacts_white_48);
            AddImages(this.dicImages48, new Size(48, 48), ImageStates.Hover, SelneRia.Themes.Contacts.contacts_hover_48);
            AddImages(this.dicImages48, new Size(48, 48), ImageStates.Pressed, SelneRia.Themes.Contacts.contacts_pressed_48);

            this.listContacts = new List<ContactItem>();
            // Called with no items, so the two default contacts are stored; initialized is still
            // false, so no buttons are built here.
            this.SetContacts();

            // Copies the URL currently shown in the general flyout, which ShowBeakForm fills on
            // hover.
            this.btnCopy1.Click += (sender, e ) => {
                Clipboard.SetText(this.labelUrl1.Text);
            };
            this.labelIcon1.Click += labelUrl_Click;
            this.labelCaption1.Click += labelUrl_Click;
            this.labelUrl1.Click += labelUrl_Click;

            this.labelIcon2.Click += labelUrl_Click;
            this.labelCaption2.Click += labelUrl_Click;
        }

        void labelUrl_Click( object sender, EventArgs e ) {
            // Labels of the second flyout find the contact on labelCaption2's Tag, all others on
            // labelUrl1's Tag; both Tags are set only in ShowBeakForm, so a click before any hover
            // passes null and nothing opens.
            Control source = sender == this.labelIcon2 || sender == this.labelCaption2 ? (Control)this.labelCaption2 : this.labelUrl1;
            RunContactApp(source.Tag as ContactItem);
        }

        protected override void OnLoad( EventArgs e ) {
            base.OnLoad(e);
            this.UpdateUI();
        }

        /// <summary>
        /// Replaces the whole list; null or empty input falls back to the two defaults, so the list
        /// is never left empty.
        /// </summary>
        public void SetContacts( params ContactItem[] items ) {
            this.listContacts.Clear();
            if( items == null || items.Length < 1 ) {
                this.listContacts.Add(new ContactItem(ImageKeys.Home, "ExampleBrand website", "http://www.retailer.example/brand/ExampleBrand"));
                this.listContacts.Add(new ContactItem(ImageKeys.Email, "Email Support", "mailto:support@vendor.example"));

            } else {
                this.listContacts.AddRange(items);
            }
            if( this.initialized ) {
                this.UpdateUI();
            }
        }

        void UpdateUI() {
            this.flowLayoutPanel1.Controls.Clear();
            // RightToLeft places the first added button at the right edge, so adding in reverse
            // keeps the list order on screen: for A, B, C it adds C, B, A and shows A B C.
            if( this.alignToRight ) {
                this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
                for( int i = 0; i < this.listContacts.Count; i++ ) {
                    this.AddContactToUI(this.listContacts[this.listContacts.Count - 1 - i]);
                }
            } else {
                this.flowLayoutPanel1.FlowDirection = FlowDirection.LeftToRight;
                foreach( var contact in this.listContacts ) {
                    this.AddContactToUI(contact);
                }
            }
            this.initialized = true;
        }

        void AddContactToUI( ContactItem item ) {
            var btn = new LabelControl();
            Dictionary<ImageStates, ImageList> dicImages = null;
            if( this.largeIcon ) {
                btn.Size = new Size(48, 48);
                dicImages = this.dicImages48;
                // Icon size plus 6 pixels of margin, e.g. 32 + 6 = 38, the designer's row height.
                this.flowLayoutPanel1.Height = 48 + 6;
            } else {
                btn.Size = new Size(32, 32);
                dicImages = this.dicImages32;
                this.flowLayoutPanel1.Height = 32 + 6;
            }
            // The same int index picks the matching tile from the normal, hover and pressed lists;
            // the White list is used only for flyout icons.
            btn.Appearance.Image = dicImages[ImageStates.Normal].Images[(int)item.Image];
            btn.Appearance.HoverImage = dicImages[ImageStates.Hover].Images[(int)item.Image];
            btn.Appearance.PressedImage = dicImages[ImageStates.Pressed].Images[(int)item.Image];
            btn.AutoSizeMode = LabelAutoSizeMode.None;
            btn.Cursor = Cursors.Hand;
            this.flowLayoutPanel1.Controls.Add(btn);
            btn.ToolTip = item.DisplayName;
            btn.Tag = item;

            btn.Click += ContactButton_Click;
            btn.MouseHover += ContactButton_MouseHover;
        }

        bool largeIcon;
        [DefaultValue(false)]
        public bool LargeIcon {
            get { return largeIcon; }
            set {
                // An unchanged value returns early, so setting the same value causes no rebuild.
                if( this.largeIcon == value ) return;
                this.largeIcon = value;
                if( this.initialized ) {
                    this.UpdateUI();
                }
            }
        }

        bool alignToRight;
        [DefaultValue(false)]
        public bool AlignToRight {
            get { return alignToRight; }
            set {
                if( alignToRight == value ) return;
                alignToRight = value;
                if( this.initialized ) {
                    this.UpdateUI();
                }
            }
        }

        void ContactButton_Click( object sender, EventArgs e ) {
            var btn = sender as LabelControl;
            if( btn == null ) return;
            this.RunContactApp(btn.Tag as ContactItem);
        }

        /// <summary>
        /// A null contact does nothing. The Url is first handed to the shell; if that throws, it is
        /// passed to iexplore.exe, and a second failure is swallowed so a click never raises an
        /// exception.
        /// </summary>
        void RunContactApp( ContactItem contact ) {
            if( contact == null ) return;
            try {
                Process.Start(contact.Url);
            } catch( Exception ) {
                try {
                    Process.Start("iexplore.exe", contact.Url);
                } catch( Exception ) {
                }
            }
        }

        void ContactButton_MouseHover( object sender, EventArgs e ) {
            var btn = sender as LabelControl;
            if( btn == null ) return;
            var contact = btn.Tag as ContactItem;
            this.ShowBeakForm(btn, contact);
        }

        void ShowBeakForm( LabelControl btnContact, ContactItem contact ) {
            // Both flyouts are hidden and pending messages processed before one is re-anchored to
            // the hovered button.
            this.flyoutPanel1.HideBeakForm(true);
            this.flyoutPanel2.HideBeakForm(true);
            Application.DoEvents();
            // Wechat contacts use the second flyout, which shows a fixed picture instead of a URL
            // and copy button.
            if( contact.Image == ImageKeys.Wechat ) {
                this.flyoutPanel2.OwnerControl = btnContact;
                this.labelIcon2.Appearance.Image = this.dicImages48[ImageStates.White].Images[(int)contact.Image];
                this.labelCaption2.Text = contact.DisplayName;
                this.labelCaption2.Tag = contact;
                this.flyoutPanel2.ShowBeakForm();
            } else {
                this.flyoutPanel1.OwnerControl = btnContact;
                this.labelIcon1.Appearance.Image = this.dicImages48[ImageStates.White].Images[(int)contact.Image];
                this.labelCaption1.Text = contact.DisplayName;
                this.labelUrl1.Text = contact.Url;
                this.labelUrl1.Tag = contact;
                this.flyoutPanel1.ShowBeakForm();
            }
        }
    }
}
