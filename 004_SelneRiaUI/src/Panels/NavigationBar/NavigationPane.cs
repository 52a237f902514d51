/*
 * Builds the left navigation bar at run time and keeps its items in step with outside state.
 * Website categories fill the web menu, connecting and connected devices fill the device menu, and
 * the current NavigateUrl decides which item is checked. Every item click goes through
 * OnWebMenuClick, which checks that item and raises MenuClicked with arguments chosen by the type
 * stored in the item's Tag. The four item lists are the shared state that the update and selection
 * methods walk, and the region and settings handlers first marshal to the UI thread with Invoke.
 * Collapsing switches the width between 48 and 240 and rewrites the version label to fit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using DevExpress.XtraEditors;
using System.Drawing;
using Brivono.Utils;
using SelneRia.Themes;
using SelneRia.UI.Properties;
using SelneRia.UI.Panels.ResourceBuilder;

namespace SelneRia.UI.Panels.NavigationBar
{
    public partial class NavigationPane : DevExpress.XtraEditors.XtraUserControl
    {
        static readonly Bitmap iconUnknown;
        /// <summary>
        /// Icon lookup keyed by a category's Icon name, ignoring case, so "Music" and "music" find
        /// the same bitmap; UpdateWebMenu uses iconUnknown for names that are not present.
        /// </summary>
        static readonly Dictionary<string, Bitmap> dicIcons;
        /// <summary>
        /// Size and fonts are read once from designer items so that device and web items created
        /// later look like the designer ones; the disabled font comes from the connecting
        /// placeholder.
        /// </summary>
        private readonly System.Drawing.Size deviceMenu_Size;
        private readonly System.Drawing.Font deviceMenu_Font;
        private readonly System.Drawing.Font deviceMenuDisable_Font;

        /// <summary>
        /// Fills the icon table once per type. Add throws on a repeated key, so each name may
        /// appear only once, and under the OrdinalIgnoreCase comparer keys that differ only in case
        /// count as repeats.
        /// </summary>
        static NavigationPane()
        {
            iconUnknown = SelneRia.Themes.Resources.nav_device_unknown_24;
            dicIcons = new Dictionary<string, Bitmap>(StringComparer.OrdinalIgnoreCase);
            // The empty name maps to the unknown icon, so a category with a blank Icon gets the
            // same picture as one with no match.
            dicIcons.Add("", SelneRia.Themes.Resources.nav_device_unknown_24);
            dicIcons.Add("unknown", SelneRia.Themes.Resources.nav_device_unknown_24);
            dicIcons.Add("contact", SelneRia.Themes.Resources.nav_contact_24);
            dicIcons.Add("store", SelneRia.Themes.Resources.nav_shopping_bag_24);
            dicIcons.Add("music", SelneRia.Themes.Resources.nav_music_record_24);
            dicIcons.Add("product", SelneRia.Themes.Resources.nav_product_24);
            dicIcons.Add("film", SelneRia.Themes.Resources.nav_film_24);
            dicIcons.Add("download", SelneRia.Themes.Resources.nav_download_24);
            dicIcons.Add("video", SelneRia.Themes.Resources.nav_video_24);
            dicIcons.Add("settings", SelneRia.Themes.Resources.nav_settings_24);
            dicIcons.Add("picture", SelneRia.Themes.Resources.nav_picture_24);
            dicIcons.Add("home", SelneRia.Themes.Resources.nav_home_24);
            dicIcons.Add("engine", SelneRia.Themes.Resources.nav_engine_24);
            dicIcons.Add("thundertiger", SelneRia.Themes.Resources.nav_thundertiger_24);
            dicIcons.Add("galrilor", SelneRia.Themes.Resources.nav_galrilor_24);
        }

        /// <summary>
        /// Web items in display order; the item at index i shows the category at index i of the
        /// list UpdateWebMenu reads, and this list grows or shrinks to match it.
        /// </summary>
        readonly List<NavItemPane> listWebMenus = new List<NavItemPane>();
        /// <summary>
        /// Fixed items home, downloads and settings; only their checked state changes after
        /// construction.
        /// </summary>
        readonly NavItemPane[] otherMenus;
        /// <summary>
        /// Items for connected devices, each tagged with a DeviceEntry once set up; they are
        /// matched by ISN.
        /// </summary>
        readonly List<NavItemPane> listDeviceMenus = new List<NavItemPane>();
        /// <summary>
        /// Items for devices still connecting, each tagged with its DeviceArrivalEventArgs; they
        /// are matched by EndPoint.Id.
        /// </summary>
        readonly List<NavItemPane> listConnectingDeviceMenus = new List<NavItemPane>();

        public NavigationPane()
        {
            InitializeComponent();

            // Layout is held while handlers and cursors are attached, so the pane lays out once at
            // ResumeLayout.
            this.SuspendLayout();

            listWebMenus.Add(this.navPictures);
            listWebMenus.Add(this.navVideo);
            this.navPictures.Click += new EventHandler(OnWebMenuClick);
            this.navVideo.Click += new EventHandler(OnWebMenuClick);

            // These three items get Uri tags below, so clicking them raises UrlMenuClickEventArgs.
            otherMenus = new NavItemPane[] {this.navHome, this.navDownloads, this.navSettings};
            foreach (var otherMenu in otherMenus)
            {
                otherMenu.Cursor = System.Windows.Forms.Cursors.Hand;
                otherMenu.Click += new EventHandler(OnWebMenuClick);
            }

            this.ResumeLayout(true);

            this.paneMenu.CollapseRequired += new EventHandler(paneMenu_CollapseRequired);
            
            
            this.navHome.Tag = (new SystemNavigateUrl("home")).ToUri();
            this.navDownloads.Tag = (new ResourceNavigateUrl()).ToUri();
            this.navSettings.Tag = (new SystemNavigateUrl("settings")).ToUri();
            
            // Putting the designer's sample device and connecting items in the lists lets the
            // first UpdateDeviceMenu call below remove them like any other stale item.
            listDeviceMenus.Add(this.navDevice1);
            listDeviceMenus.Add(this.navDevice2);
            listConnectingDeviceMenus.Add(this.navItemConnecting);

            this.navDevice1.Tag = NavigateUrl.GetUri(Guid.Empty, DeviceType.Unknown, DeviceConfigPage.Home, "");
            this.navDevice2.Tag = NavigateUrl.GetUri(Guid.Empty, DeviceType.Unknown, DeviceConfigPage.Home, "");

            // Captured before the update at the end of construction, which disposes navDevice1 and
            // navItemConnecting.
            this.deviceMenu_Size = this.navDevice1.Size;
            this.deviceMenu_Font = this.navDevice1.Font;
            this.deviceMenuDisable_Font = this.navItemConnecting.Font;

            // With every argument null, all items in both device lists are removed and disposed,
            // leaving navItemDeviceEmpty as the only visible device entry.
            UpdateDeviceMenu(null,null,null);
            
            // A failure while formatting the version label is swallowed so that construction still
            // completes.
            try
            {
                UpdateVersion();
            }
            catch (Exception) {}

            // The handler is also called directly once, so the web menu is filled at startup and
            // not only when settings load later.
            WebsiteUrls.Default.SettingsLoaded += new EventHandler(WebsiteUrls_SettingsLoaded);
            WebsiteUrls_SettingsLoaded(this, EventArgs.Empty);
            RCPlusSubject.Default.RegionChanged += new EventHandler(RCPlusSubject_RegionChanged);

            navSoundEditor.Click += new EventHandler(navSoundEditor_Click);
        }

        /// <summary>
        /// Runs the audio conversion flow: pick a profile and sound type, pick an audio file, then
        /// build a .rcx file next to it. The item stays disabled for the whole flow and is
        /// re-enabled in finally, which also runs on each early return after a cancelled dialog.
        /// </summary>
        void navSoundEditor_Click(object sender, EventArgs e)
        {
            Control c = this.navSoundEditor;
            c.Enabled = false;
            try
            {
                SelectForm selectForm = new SelectForm();
                selectForm.StartPosition = FormStartPosition.CenterParent;
                selectForm.ShowInTaskbar = false;
                // Cancelling the profile dialog returns here without opening the file dialog.
                if (selectForm.ShowDialog(this.TopLevelControl) != DialogResult.OK) return;
                SelneRia.VehicleTypes profile = selectForm.SelectedProfile.Value;
                var soundType = selectForm.SelectedComponentType.Value;

                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "Open audio file...";
                ofd.Filter = "Audio Files(*.mp3;*.wav)|*.mp3;*.wav|All Files(*.*)|*.*";
                if (ofd.ShowDialog(this.TopLevelControl) != DialogResult.OK) return;
                string fileName = ofd.FileName;
                // Lower-casing makes the check case-insensitive, so "SONG.MP3" gives ".mp3"; the
                // "All Files" filter lets other types through, and those end in the not-supported
                // message.
                string ext = System.IO.Path.GetExtension(fileName).ToLower();
                if (ext == ".mp3" || ext == ".wav")
                {
                    try
                    {
                        // The output sits beside the input with the profile name before .rcx: for
                        // "C:\a\song.mp3" and a profile whose ToString is "Car", the target is
                        // "C:\a\song.Car.rcx".
                        string fileTarget = System.IO.Path.ChangeExtension(fileName, "." + profile.ToString() + ".rcx");
                        // An older output at the same path is deleted first, so the build writes a
                        // fresh file.
                        if (System.IO.File.Exists(fileTarget))
                        {
                            System.IO.File.Delete(fileTarget);
                        }
                        // The resource name passed in is the input's bare file name, "song" in the
                        // example above.
                        ResBuilderExec.Build(System.IO.Path.GetFileNameWithoutExtension(fileName), fileName, profile, fileTarget);
                        
                        fileName = fileTarget;
                        XtraMessageBox.Show(this, "Finished. Output file is \"" + fileName + "\".", "Finished");
                        // Opens Explorer with the new file selected; a failure here, as in the
                        // build, is caught and reported as a conversion error.
                        Process.Start("explorer.exe", "/e,/select,\"" + fileName + "\"");
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(this, "Failed to convert audio to rcx file. \r\n\r\n InputFile:" + fileName + "\r\n\r\n ERROR:" + ex.Message, "Error");
                    }
                }
                else
                {
                    XtraMessageBox.Show(this, "The audio format is not supported. ONLY support PCM audio（MP3 or WAV files).", "Not supported");
                }
            }
            finally
            {
                // Restores the item even when a dialog or the build throws.
                c.Enabled = true;
            }
        }

        /// <summary>
        /// RegionChanged may fire off the UI thread; Invoke re-enters this handler on the UI thread
        /// and blocks the caller until the web menu is rebuilt.
        /// </summary>
        private void RCPlusSubject_RegionChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                this.Invoke(new EventHandler(RCPlusSubject_RegionChanged), sender, e);
                return;
            }
            UpdateWebMenu();
        }

        /// <summary>
        /// Uses the same marshalling as the region handler; layout is suspended so that adding and
        /// removing items in UpdateWebMenu causes only one relayout.
        /// </summary>
        void WebsiteUrls_SettingsLoaded(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                 this.Invoke(new EventHandler(WebsiteUrls_SettingsLoaded), sender, e);
                 return;   
            }
            
            this.SuspendLayout();
            try
            {
                UpdateWebMenu();
            }
            finally
            {
                this.ResumeLayout(true);
            }
        }

        /// <summary>
        /// The text depends on the label's current width, so this must run after that width is set,
        /// as Collapsed does. Labels wider than 48 show the product version with red " ADV." and
        /// debug markers; narrower ones show a three-part version, centered. The tooltip always
        /// carries the four-part version.
        /// </summary>
        private void UpdateVersion()
        {
            this.labelVersion.AllowHtmlString = true;
            // Light gray is written into the markup as its R, G and B parts, giving
            // <color=211,211,211>.
            Color mon = Color.LightGray;
            if (this.labelVersion.Width > 48)
            {
                labelVersion.Text = string.Format("<color=white><size=7><b><color={1},{2},{3}>{0}<color=red>{4}{5}", Application.ProductVersion, mon.R, mon.G, mon.B, GlobalSettings.Default.AdvancedMode ? " ADV." : "", GlobalSettings.Default.DebugMode ? " " + SR.Debug : "");
                labelVersion.Padding = new Padding(12,0,0,0);
                this.labelVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            }
            else
            {
                labelVersion.Text = string.Format("<color=white><size=7><b><color={1},{2},{3}>{0}", ProgramBase.Default.ApplicationVersion.ToString(3), mon.R, mon.G, mon.B);
                labelVersion.Padding = new Padding(0);
                this.labelVersion.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }
            this.labelVersion.ShowToolTips = true;
            this.labelVersion.ToolTip = Brivono.Utils.ProgramBase.Default.ApplicationVersion.ToString(4);
        }

        /// <summary>
        /// Opens the version dialog for the executing assembly modally, centered on its owner.
        /// </summary>
        void labelVersion_Click(object sender, EventArgs e)
        {
            VersionForm vf = new VersionForm(Assembly.GetExecutingAssembly());
            vf.StartPosition = FormStartPosition.CenterParent;
            vf.ShowInTaskbar = false;
            vf.ShowDialog(this);
        }

        /// <summary>
        /// A collapse request from the menu toggles between the 48 and 240 widths.
        /// </summary>
        void paneMenu_CollapseRequired(object sender, EventArgs e)
        {
            this.Collapsed = !this.Collapsed;
        }

        /// <summary>
        /// Collapsed is derived from Width, not stored: any width of 48 or less reads as collapsed.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(false)]
        public bool Collapsed
        {
            get
            {
                return this.Width <= 48;
            }
            set
            {
                // The separators and the version label are resized to the pane width before
                // UpdateVersion runs, because UpdateVersion picks its format from
                // labelVersion.Width.
                this.Width = value ? 48 : 240;
                this.navSeparator1.Width = this.Width;
                this.navSeparator2.Width = this.Width;
                labelVersion.Width = this.Width;
                UpdateVersion();
            }
        }

        /// <summary>
        /// Shared click handler for every item. The checked state is updated before the null check,
        /// so a sender that is not a NavItemPane clears all checks and raises nothing.
        /// </summary>
        void OnWebMenuClick(object sender, EventArgs e)
        {
            NavItemPane pane = sender as NavItemPane;
            
            this.UpdateMenuSelectedState(pane);

            if (pane == null) return;

            MenuClickEventArgs args = null;
            // The Tag type chooses the arguments: connected devices carry DeviceEntry, web items
            // WebsiteCategory and fixed items Uri. Connecting items carry DeviceArrivalEventArgs,
            // which matches none of these, and blank web items have a null Tag, so no event is
            // raised for them.
            if (pane.Tag is DeviceEntry)
            {
                args = new DeviceMenuClickEventArgs(pane.Tag as DeviceEntry);
            }
            else if (pane.Tag is WebsiteCategory)
            {
                args = new WebMenuClickEventArgs(pane.Tag as WebsiteCategory);
            }
            else if(pane.Tag is Uri)
            {
                args = new UrlMenuClickEventArgs(pane.Tag as Uri);
            }

            // Raised only when an argument type was found and someone has subscribed.
            if (args != null && this.MenuClicked!=null) MenuClicked(this, args);
        }

        public event EventHandler<MenuClickEventArgs> MenuClicked;

        /// <summary>
        /// Acts exactly like a click on the home item: home is checked and a UrlMenuClickEventArgs
        /// with the home Uri is raised.
        /// </summary>
        public void GoHome()
        {
            this.OnWebMenuClick(this.navHome, EventArgs.Empty);
        }

        NavigateUrl currentUrl;
        /// <summary>
        /// 设备每个界面的地址
        /// </summary>
        public NavigateUrl Url
        {
            get { return this.currentUrl; }	
            set 
            {                 
                // Setting an equal value does nothing, so repeated sets do not rerun the selection
                // scan.
                if (this.currentUrl == value) return;
                currentUrl = value;
                this.UpdateMenuSelectedState();
            }
        }

        /// <summary>
        /// Maps the current URL to one item and checks it. Device URLs match a connected item by
        /// DeviceId against its DeviceEntry ISN, resource URLs pick downloads, web URLs pick the
        /// first visible web item whose category URL is a prefix of the current one, and system
        /// URLs pick by module name. A null URL or any other kind selects nothing, which clears
        /// every check.
        /// </summary>
        public void UpdateMenuSelectedState()
        {
            NavItemPane selected = null;

            if (this.currentUrl is DeviceNavigateUrl)
            {
                Guid targetDeviceISN = (this.currentUrl as DeviceNavigateUrl).DeviceId;
                foreach (NavItemPane pane in this.listDeviceMenus)
                {
                    DeviceEntry deviceEntry = pane.Tag as DeviceEntry;
                    if (deviceEntry != null && deviceEntry.ISN == targetDeviceISN)
                    {
                        selected = pane;
                        break;
                    }
                }
            }
            else if (this.currentUrl is ResourceNavigateUrl)
            {
                selected = this.navDownloads;
            }
            else if (this.currentUrl is WebNavigateUrl)
            {

                string nowUrl = this.currentUrl.ToString();

                foreach (NavItemPane pane in this.listWebMenus)
                {
                    if (!pane.Visible) continue;
                    WebsiteCategory categroy = pane.Tag as WebsiteCategory;
                    if (categroy == null) continue;
                    string compareUrl = categroy.Url.ToString();
                    if (nowUrl.StartsWith(compareUrl, StringComparison.OrdinalIgnoreCase))
                    {
                        selected = pane;
                        break;
                    }
                }
            }
            else if (this.currentUrl is SystemNavigateUrl)
            {
                // Only "home" and "settings" have items; other modules leave nothing checked.
                switch ((this.currentUrl as SystemNavigateUrl).Module)
                {
                    case "home":
                        selected = this.navHome;
                        break;
                    case "settings":
                        selected = this.navSettings;
                        break;
                    default:
                        selected = null;
                        break;
                }
            }

            UpdateMenuSelectedState(selected);
        }

        /// <summary>
        /// Checks the given item and unchecks every other item in the web, device and fixed lists,
        /// so at most one is checked. Connecting items are in none of these lists and are never
        /// touched; passing null clears all checks.
        /// </summary>
        public void UpdateMenuSelectedState(NavItemPane selected)
        {
            foreach (NavItemPane pane in this.listWebMenus)
            {
                if (pane == selected)
                {
                    pane.Checked = true;
                }
                else
                {
                    pane.Checked = false;
                }
            }
            
            foreach (NavItemPane pane in this.listDeviceMenus)
            {
                if (pane == selected)
                {
                    pane.Checked = true;
                }
                else
                {
                    pane.Checked = false;
                }
            }
            
            foreach (NavItemPane pane in this.otherMenus)
            {
                if (pane == selected)
                {
                    pane.Checked = true;
                }
                else
                {
                    pane.Checked = false;
                }
            }
        }
        /// <summary>
        /// Refreshes the text of the first connected item whose DeviceEntry has this ISN.
        /// FriendlyName is read from the entry already held in the Tag, so that entry object must
        /// be updated before this call. An unknown id changes nothing.
        /// </summary>
        public void DeviceFriendlyNameChanged(Guid deviceId)
        {
            foreach (NavItemPane label in this.listDeviceMenus)
            {
                DeviceEntry d = label.Tag as DeviceEntry;
                if (d != null && d.ISN == deviceId)
                {
                    label.Text = d.FriendlyName;
                    break;
                }
            }
        }

        /// <summary>
        /// Reconciles listWebMenus with the categories for the current device regions in three
        /// steps: add blank items until there are enough, copy each category into the item at the
        /// same index, then remove surplus items from the end. For example, 2 items and 5
        /// categories add 3 items; 5 items and 3 categories drop the items at indices 3 and 4.
        /// </summary>
        public void UpdateWebMenu()
        {
            string skinPath = System.IO.Path.Combine(ThemeResources.SkinPath, "images");

            IList<WebsiteCategory> cateList = WebsiteUrls.Default.GetCategories(RCPlusSubject.Default.DeviceRegionIds);

            // New items start disabled with a null Tag and the unknown icon, until the fill loop
            // below gives each one a category and enables it.
            if (this.listWebMenus.Count < cateList.Count)
            {
                #region 扩展
                int addCount = cateList.Count - this.listWebMenus.Count;
                for (int i = 0; i < addCount; i++)
                {
                    NavItemPane label = new NavItemPane();
                    label.Font = this.deviceMenu_Font;
                    label.Size = this.deviceMenu_Size;
                    label.Text = "";
                    label.Tag = null;
                    label.Cursor = System.Windows.Forms.Cursors.Hand;
                    label.Click += new EventHandler(OnWebMenuClick);
                    label.Visible = true;
                    label.Enabled = false;

                    
                    label.Image = iconUnknown;
                    this.panelWebMenus.Controls.Add(label);
                    this.listWebMenus.Add(label);
                }
                #endregion
            }

            // Every item that keeps a category is rewritten on each call, so a reordered category
            // list simply moves data between items. A hidden category keeps its item, which is
            // only made invisible and is skipped during selection matching.
            for (int index = 0; index < cateList.Count; index++)
            {
                WebsiteCategory cate = cateList[index];
                NavItemPane label = this.listWebMenus[index];

                
                label.Tag = cate;
                label.Text = cate.DisplayName;
                label.Visible = cate.Visible;

                
                // Icon names that are not in the table fall back to the unknown icon.
                if (dicIcons.ContainsKey(cate.Icon))
                {
                    label.Image = dicIcons[cate.Icon];
                }
                else
                {
                    label.Image = iconUnknown;
                }

                label.Enabled = true;
            }

            if (this.listWebMenus.Count > cateList.Count)
            {
                #region 缩减
                // Surplus items are collected first and removed afterwards, so the list is not
                // changed while it is being indexed.
                List<NavItemPane> removedLabel = new List<NavItemPane>();
                for (int index = cateList.Count; index < this.listWebMenus.Count; index++)
                {
                    removedLabel.Add(this.listWebMenus[index]);
                }
                foreach (NavItemPane sp in removedLabel)
                {
                    this.panelWebMenus.Controls.Remove(sp);
                    this.listWebMenus.Remove(sp);
                }
                #endregion
            }
        }

        /// <summary>
        /// Reconciles the connecting items with listConnecting minus the endpoints in listFailed.
        /// Existing items are matched by EndPoint.Id and kept, and new endpoints get new items.
        /// Items whose endpoint is gone are promoted to connected items when the same endpoint
        /// appears in list; otherwise they are removed and disposed.
        /// </summary>
        void UpdateDeviceMenu_Connecting(
            DeviceArrivalEventArgs[] listConnecting,
            DeviceAddFailedEventArgs[] listFailed,
            IList<DeviceEntry> list
            )
        {
            List<NavItemPane> labelRemoved = new List<NavItemPane>();
            List<DeviceArrivalEventArgs> deviceNew = new List<DeviceArrivalEventArgs>();
            // With no connecting devices, every connecting item becomes a removal candidate; each
            // one still goes through the promotion check below.
            if (listConnecting == null || listConnecting.Length < 1)
            {
                labelRemoved.AddRange(this.listConnectingDeviceMenus);
            }
            else
            {
                deviceNew.AddRange(listConnecting);
                #region 2. 去掉失败的连接
                // Each failed entry is cast to DeviceArrivalEventArgs to read its EndPoint.Id, and
                // the first new entry with that id is dropped so that no item is created for it.
                foreach (DeviceAddFailedEventArgs tAdd in listFailed)
                {
                    DeviceArrivalEventArgs dRemove = null;
                    foreach (DeviceArrivalEventArgs d in deviceNew)
                    {
                        if (d.EndPoint.Id == ((DeviceArrivalEventArgs)tAdd).EndPoint.Id) //由于DeviceFriendlyName等信息没有更新，所以只能用get读取真正的值
                        {
                            dRemove = d;
                            break;
                        }
                    }
                    if (dRemove != null)
                    {
                        deviceNew.Remove(dRemove);
                    }
                }
                #endregion
                #region 3. 检查以前的设备是否发生大的变化
                foreach (NavItemPane label in this.listConnectingDeviceMenus)
                {
                    DeviceArrivalEventArgs d0 = label.Tag as DeviceArrivalEventArgs;
                    if (d0 == null)
                    {
                        labelRemoved.Add(label); continue;
                    }
                    bool existing = false;
                    // Existing items are looked up in the full listConnecting. A match removes
                    // that entry from deviceNew so that no second item is made for the same
                    // endpoint, and if the device ISN behind the endpoint has changed, the item is
                    // refilled with the new data.
                    foreach (DeviceArrivalEventArgs d in listConnecting)
                    {
                        if (d0.EndPoint.Id == d.EndPoint.Id)
                        {
                            existing = true;
                            if (d0.DeviceISN != d.DeviceISN)
                            {
                                //如果设备改变，替换
                                SetMenuConnectingData(label, d);
                            }
                            deviceNew.Remove(d); break;
                        }
                    }
                    if (!existing) labelRemoved.Add(label);
                }
                #endregion
            }
            #region 检查是否有已连接的设备，并添加到已连接设备列表
            // A removed item whose endpoint now appears among the connected devices is reused: it
            // moves to listDeviceMenus with a DeviceEntry tag. Because this runs before
            // UpdateDeviceMenu checks the connected devices, the ISN match there finds this item,
            // and no duplicate is created.
            foreach (NavItemPane label in labelRemoved)
            {
                DeviceArrivalEventArgs d = label.Tag as DeviceArrivalEventArgs;
                if (d != null)
                {
                    DeviceEntry connected = null;
                    if (list != null && list.Count > 0)
                    {
                        foreach (DeviceEntry dListConnected in list)
                        {
                            if (dListConnected.EndPoint.Id == d.EndPoint.Id)
                            {
                                connected = dListConnected;
                                break;
                            }
                        }
                    }

                    if (connected != null)
                    {
                        listConnectingDeviceMenus.Remove(label);
                        SetMenuData(label, connected);
                        listDeviceMenus.Add(label);
                        continue;
                    }
                }
                // Items with a null or unmatched tag end up here; each is taken out of the list,
                // its Tag is cleared, and it is disposed.
                this.Controls.Remove(label);
                listConnectingDeviceMenus.Remove(label);
                label.Tag = null;
                label.Dispose();
            }

            #endregion

            #region 添加正在连接
            // New connecting items are added after the removals, in listConnecting order.
            foreach (DeviceArrivalEventArgs d in deviceNew)
            {
                NavItemPane label = new NavItemPane();
                SetMenuConnectingData(label, d);
                label.Click += new EventHandler(OnWebMenuClick);
                this.panelDeviceMenus.Controls.Add(label);
                listConnectingDeviceMenus.Add(label);
            }
            #endregion
        }

        /// <summary>
        /// Refreshes the whole device area. Connecting items are handled first so that finished
        /// connections become connected items. Connected items are then matched against list by
        /// ISN, stale ones are disposed and new ones appended, and the empty-state item is shown
        /// only when both device lists are empty. listFailed must be non-null whenever
        /// listConnecting has entries, because it is enumerated then.
        /// </summary>
        public void UpdateDeviceMenu(
            DeviceArrivalEventArgs[] listConnecting,
            DeviceAddFailedEventArgs[] listFailed,
            IList<DeviceEntry> list
            )
        {
            this.SuspendLayout();
            try
            {
                //正在连接
                UpdateDeviceMenu_Connecting(listConnecting, listFailed, list);
                #region 已连接设备列表
                // An item with no DeviceEntry tag, or whose ISN is no longer in list, is removed;
                // each matched entry is taken out of deviceNew, so only devices without an item
                // remain to be added.
                List<NavItemPane> labelRemoved = new List<NavItemPane>();
                List<DeviceEntry> deviceNew = new List<DeviceEntry>();
                //1. 没有任何数据，全部去掉
                if (list == null || list.Count < 1)
                {
                    labelRemoved.AddRange(this.listDeviceMenus);
                }
                else
                {
                    deviceNew.AddRange(list);

                    foreach (NavItemPane label in this.listDeviceMenus)
                    {
                        DeviceEntry d0 = label.Tag as DeviceEntry;
                        if (d0 == null)
                        {
                            labelRemoved.Add(label); continue;
                        }
                        bool existing = false;
                        foreach (DeviceEntry d in list)
                        {
                            if (d0.ISN == d.ISN)
                            {
                                existing = true;
                                deviceNew.Remove(d); break;
                            }
                        }

                        if (!existing) labelRemoved.Add(label);
                    }
                }

                #region 4. 去掉对应的，并删除

                foreach (NavItemPane label in labelRemoved)
                {
                    this.Controls.Remove(label);
                    this.listDeviceMenus.Remove(label);
                    label.Tag = null;
                    label.Dispose();
                }

                #endregion

                #region 5. 增加新的到列表

                int i = 0;
                // New items are appended after the existing ones, in list order.
                foreach (DeviceEntry info in deviceNew)
                {
                    NavItemPane label = new NavItemPane();
                    SetMenuData(label, info);
                    label.Click += new EventHandler(OnWebMenuClick);
                    this.panelDeviceMenus.Controls.Add(label);
                    this.listDeviceMenus.Add(label);
                    i++;
                }
                #endregion

                #region 6. 控制台无任何可用设备时显示[无可用引擎]提示信息
                // Shown only when there is neither a connected nor a connecting device item.
                if (this.listDeviceMenus.Count < 1 && this.listConnectingDeviceMenus.Count < 1)
                {
                    this.navItemDeviceEmpty.Visible = true;
                }
                else
                {
                    this.navItemDeviceEmpty.Visible = false;
                }


                #endregion

                #endregion
            }
            finally
            {
                this.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Fills an item as a disabled connecting entry with the disabled font, the default cursor
        /// and the engine icon; its Tag holds the arrival data so that later updates can match it
        /// by EndPoint.Id. In advanced mode the text is the lower-cased endpoint id in brackets;
        /// otherwise it is the localized connecting text.
        /// </summary>
        private void SetMenuConnectingData(NavItemPane label, DeviceArrivalEventArgs device)
        {
            label.Font = deviceMenuDisable_Font;
            label.Size = deviceMenu_Size;
            if (GlobalSettings.Default.AdvancedMode)
            {
                //高级模式下显示IP
                label.Text = string.Format("[{0}]", device.EndPoint.Id.ToLower());
            }
            else
            {
                label.Text = Resources.Connecting;
            }

            label.Image = SelneRia.Themes.Resources.nav_engine_24;
            label.Tag = device;
            label.Cursor = System.Windows.Forms.Cursors.Default;
            label.Enabled = false;
        }
        /// <summary>
        /// Fills an item as a clickable connected device. Its Tag becomes the DeviceEntry, which
        /// OnWebMenuClick turns into a DeviceMenuClickEventArgs and which selection matches by ISN.
        /// The icon is chosen from the device's model name.
        /// </summary>
        private void SetMenuData(NavItemPane label, DeviceEntry device)
        {
            label.Font = deviceMenu_Font;
            label.Size = deviceMenu_Size;
            label.Text = device.FriendlyName;
            label.Image = DeviceInformationData.GetModelIcon24(device.Model.Name);
            label.Tag = device;
            label.Cursor = System.Windows.Forms.Cursors.Hand;
            label.Enabled = true;
        }

    }
}
