/*
 * Shows the locally installed sound resources in a DownloadsPane and filters them by a navigation
 * bar of sound component types and by the connected device's firmware id. The constructor rebuilds
 * the bar with items tagged by SoundComponentType, tints the buttons and wires the handlers.
 * Navigate maps a ResourceNavigateUrl's audio type to a bar item, and the bar's selection handler
 * copies that item's type into the pane's TypeFilter. The buttons open the online page, send an
 * .rcx file to the main form's WriteAudio, or build an .rcx from an mp3 or wav file with
 * ResBuilderExec. The customPageVisible flag decides whether a Custom item is in the bar, and
 * changing it rebuilds the bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SelneRia.UI.Panels.Downloads;
using DevExpress.XtraBars.Navigation;
using SelneRia.Themes;
using SelneRia.UI.Modules;
using System.IO;
using DevExpress.XtraEditors;
using SelneRia.UI.Panels.ResourceBuilder;

namespace SelneRia.UI
{
	public class LocalResourceModule : ModuleBase
    {
        static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// Backing field for Device. Null means no device, which clears the pane's product filter.
        /// </summary>
        private ISoundDevice device;

        public LocalResourceModule()
		{
            this.InitializeComponent();

            this.SetTitle(Modules.Resources.LocalSounds);

            this.btnOnline.Click += btnOnline_Click;
            this.btnLoadFromFile.Click += btnLoadFromFile_Click;

			// Must run before any Navigate call, because Navigate and the selection handler cast
			// each item's Tag to SoundComponentType, and the designer's items carry no Tag.
			RefreshNavigationBar();

            // Each button takes the theme's highlight colour for its back, second back and border
            // colours. A failure is swallowed, so that button keeps the colours the designer
            // loaded.
            foreach (var btn in new[] { this.btnRefresh, this.btnLoadFromFile, this.btnEditor, this.btnOnline })
            {
                try
                {
                    var color = Brivono.Editors.AppTheme.Default.ColorHighlight;
                    btn.Appearance.BackColor = color;
                    btn.Appearance.BackColor2 = color;
                    btn.Appearance.BorderColor = color;
                }
                catch (Exception) { }
            }

            // The pane raises this event for a listed resource, and the handler forwards the
            // resource's id to the main form.
            panelDownloads.WriteAudioRequired += panelDownloads_WriteAudioRequired;

            btnRefresh.Click += btnRefresh_Click;
            btnEditor.Click += btnEditor_Click;
        }

        public override void Navigate(NavigateArguments args)
        {
            // Other URL types are ignored entirely, and OnNavigated is not raised for them.
            if (!(args.Url is ResourceNavigateUrl)) return;

            // The list is refreshed without force on every accepted navigation, before the filter
            // item is chosen.
            RefreshFileList();

            var url = (ResourceNavigateUrl)args.Url;

            // With no audio type, the bar keeps its current selection.
            if (url.AudioType.HasValue)
            {
                SoundComponentType type = SoundComponentType.Unknown;

                // Custom and Custom2 both map to the Custom page. Any other type maps to Unknown,
                // which selects "All".
                switch (url.AudioType.Value)
                {
                    case AudioType.Engine: 
                        type = SoundComponentType.Engine; 
                        break;
                    case AudioType.Brake: 
                        type = SoundComponentType.Brake; 
                        break;
                    case AudioType.Turbo: 
                        type = SoundComponentType.Turbo; 
                        break;
                    case AudioType.Custom:
                    case AudioType.Custom2:
                        type = SoundComponentType.Custom; 
                        break;
                    default: 
                        type = SoundComponentType.Unknown; 
                        break;
                }

                // Finds the item whose tag equals the mapped type. For example, AudioType.Custom2
                // maps to Custom and selects the Custom item. When the Custom page is hidden, no
                // item matches and the selection is left as it was.
                foreach (NavigationBarItem item in this.navigationBar.Items)
                {
                    if ((SoundComponentType)item.Tag == type)
                    {
                        this.navigationBar.SelectedItem = item;
                        break;
                    }
                }
            }

            OnNavigated(new NavigatedEventArgs(args));
        }

        /// <summary>
        /// Protected alias that reads and writes CustomPageVisible, so setting it also rebuilds the
        /// bar.
        /// </summary>
        protected bool LocalResourcesCustomVisible
        {
            get
            {
                return this.CustomPageVisible;
            }
            set
            {
                this.CustomPageVisible = value;
            }
        }

        /// <summary>
        /// Builds a URL with no audio type, so navigating refreshes the list and keeps the current
        /// filter.
        /// </summary>
        public void NavigateToSoundList()
        {
            var url = new ResourceNavigateUrl().ToUri();
            this.Navigate(new NavigateArguments(url, NavigateDirection.Forward));
        }

        void btnRefresh_Click(object sender, EventArgs e)
        {
            // The button stays disabled during the forced refresh, and the finally block enables
            // it again even if the refresh throws.
            this.btnRefresh.Enabled = false;
            try
            {
                this.RefreshFileList(true);
            }
            finally
            {
                this.btnRefresh.Enabled = true;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Read once at load, so later changes to DebugMode do not show or hide the button.
            btnRefresh.Visible = GlobalSettings.Default.DebugMode;
        }

        private void RefreshNavigationBar()
        {
            // Detached while the items are cleared and re-added, and attached again before the
            // first item is selected, so the "All" filter reaches the pane.
            this.navigationBar.SelectedItemChanged -= navigationBar_SelectedItemChanged;

            this.navigationBar.Items.Clear();

            Dictionary<SoundComponentType, string> list = new Dictionary<SoundComponentType, string>();
            // A Dictionary is used for the order of adding, so the order here is the order of the
            // bar's items. SoundComponentType.Unknown stands for "All".
            list.Add(SoundComponentType.Unknown, InstalledSounds.All);
            list.Add(SoundComponentType.Engine, InstalledSounds.Engine);
            list.Add(SoundComponentType.Brake, InstalledSounds.Brake);
            list.Add(SoundComponentType.Turbo, InstalledSounds.Turbo);
            // Reads the field directly. During construction it is still true from its initializer,
            // so the Custom item is present at first.
            if (customPageVisible)
            {
                list.Add(SoundComponentType.Custom, InstalledSounds.CustomVehicle);
            }

            foreach (var pair in list)
            {
                NavigationBarItem item = new NavigationBarItem();
                item.Tag = pair.Key;
                item.Text = pair.Value.ToUpper();
                this.navigationBar.Items.Add(item);
            }

            this.navigationBar.SelectedItemChanged += this.navigationBar_SelectedItemChanged;
            // The list always holds the Unknown entry, so First() has an item to return. A rebuild
            // therefore always resets the filter to All.
            this.navigationBar.SelectedItem = navigationBar.Items.First();
        }

        bool customPageVisible = true;
        public bool CustomPageVisible
        {
            get
            {
                return customPageVisible;
            }
            set
            {
                // An unchanged value skips the rebuild, which would otherwise reset the selection
                // to All.
                if (customPageVisible == value) return;
                customPageVisible = value;
                this.RefreshNavigationBar();
            }
        }

        void btnOnline_Click(object sender, EventArgs e)
        {
            RCPlusSubject.MainForm.NavigateToResources();
        }

        void navigationBar_SelectedItemChanged(object sender, NavigationBarItemEventArgs e)
        {
            // Every item comes from RefreshNavigationBar, so each Tag holds a SoundComponentType.
            SoundComponentType type = (SoundComponentType)e.Item.Tag;
            this.panelDownloads.TypeFilter = type;
        }

        void btnEditor_Click(object sender, EventArgs e)
        {
            // While the dialogs are open, the button is disabled and set to the Default style. The
            // outer finally block restores HotFlat and enabled on every return path.
            this.btnEditor.Enabled = false;
            this.btnEditor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            try
            { 
                SelectForm form = new SelectForm();
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowInTaskbar = false;
                if (form.ShowDialog(this.TopLevelControl) != DialogResult.OK) return;

                // Relies on SelectForm setting both values whenever it returns OK. Value throws on
                // an empty nullable.
                var vt = form.SelectedProfile.Value;
                var sct = form.SelectedComponentType.Value;

                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = "Open audio file...";
                dlg.Filter = "Audio Files(*.mp3;*.wav)|*.mp3;*.wav|All Files(*.*)|*.*";
                if (dlg.ShowDialog(this.TopLevelControl) != DialogResult.OK) return;

                string inputFile = dlg.FileName;
                // The "All Files" filter lets any file through, so the extension is checked here.
                // It is lower-cased so that ".WAV" also passes.
                string ext = Path.GetExtension(inputFile).ToLower();
                if (ext != ".mp3" && ext != ".wav")
                {
                    XtraMessageBox.Show(this, "The audio format is not supported. ONLY support PCM audio（MP3 or WAV files).", "Not supported");
                    return;
                }

                try
                {
                    // The extension is replaced by the profile name plus ".rcx". For example,
                    // "C:\a\idle.wav" with a profile that prints as "P1" gives "C:\a\idle.P1.rcx".
                    var outputFile = Path.ChangeExtension(inputFile, "." + vt.ToString() + ".rcx");
                    if (File.Exists(outputFile))
                    {
                        // Any earlier output at that path is deleted before building.
                        File.Delete(outputFile);
                    }
                    // The resource name is the input file's name without its extension, such as
                    // "idle".
                    ResBuilderExec.Build(Path.GetFileNameWithoutExtension(inputFile), inputFile, vt, outputFile);
                    // Reassigned only after Build returns, so a build error still reports the
                    // input path, while the success message and Explorer use the output path.
                    inputFile = outputFile;
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, "Finished. Output file is \"" + inputFile + "\".", "Finished");
                    // Explorer's /select argument opens the folder with the new file highlighted.
                    Process.Start("explorer.exe", "/e,/select,\"" + inputFile + "\"");
                    return;
                }
                catch (Exception ex)
                {
                    // Catches failures from the delete, the build and Process.Start alike.
                    XtraMessageBox.Show(this, "Failed to convert audio to rcx file. \r\n" + "\r\n" + " InputFile:" + inputFile + "\r\n" + "\r\n" + " ERROR:" + ex.Message, "Error");
                    return;
                }
            }
            finally
            {
                this.btnEditor.Enabled = true;
                this.btnEditor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            }
        }

        void btnLoadFromFile_Click(object sender, EventArgs e)
        {
            this.btnLoadFromFile.Enabled = false;
            this.btnLoadFromFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = "Open Resource File...";
                dlg.Filter = "Audio Resource File(*.rcx)|*.rcx|All Files(*.*)|*.*";
                if (dlg.ShowDialog(this.TopLevelControl) != DialogResult.OK) return;

                string file = dlg.FileName;

                if (string.IsNullOrEmpty(file))
                {
                    XtraMessageBox.Show(this, "Please select one rcx file.", "Note");
                    return;
                }

                // The chosen path is checked again, because the file may be gone by the time the
                // dialog closes.
                if (!File.Exists(file))
                {
                    XtraMessageBox.Show(this, "The selected file is NOT exists.", "NOte");
                    return;
                }

                try
                {
                    // Errors from writing are shown in a message box instead of being thrown to
                    // the click event.
                    RCPlusSubject.MainForm.WriteAudio(file);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(this, "Write error: " + ex.Message, "Error");
                }
            }
            finally
            {
                this.btnLoadFromFile.Enabled = true;
                this.btnLoadFromFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            }
        }

        void panelDownloads_WriteAudioRequired(object sender, WriteAudioRequiredEventArgs e)
        {
            // Passes the resource id rather than a file path. Nothing here catches a failure.
            RCPlusSubject.MainForm.WriteAudio(e.Data.Resource.Id);
        }

        /// <summary>
        /// The host of resource URLs (ResourceNavigateUrl), such as the Downloads menu's.
        /// </summary>
        public override string HostString
        {
            get { return "audio"; }
        }

        public override void LostVisible()
        {
            // The pane is notified before the base class handles the loss of visibility.
            this.panelDownloads.LostVisible();
            base.LostVisible();
        }

		public void RefreshFileList(bool force = false)
        {
            // Navigation passes force false, and the refresh button passes true.
            this.panelDownloads.RefreshFileList(force);
        }

		public ISoundDevice Device
		{
			get
			{
				return this.device;
			}
			set
			{
				// Assigning the same reference again does nothing, so the pane's filter is not
				// reset.
				if (this.device == value) return;
				this.device = value;
				// A null device clears the product filter. Otherwise the pane filters by the
				// device's firmware id.
				this.panelDownloads.ProductIdFilter = this.device == null ? (FirmwareId?)null : this.device.Information.FirmwareId;
            }
        }

        private System.ComponentModel.IContainer components;
        private SimpleButton btnOnline;
        private SimpleButton btnLoadFromFile;
        private OfficeNavigationBar navigationBar;
        /// <summary>
        /// These designer items are removed from the bar when the constructor calls
        /// RefreshNavigationBar, so the fields still point at items that are no longer in it.
        /// </summary>
        private NavigationBarItem navBarItemAll;
        private NavigationBarItem navBarItemEngine;
        private NavigationBarItem navBarItemBrake;
        private NavigationBarItem navBarItemTurbo;
        private NavigationBarItem navBarItemCustom;
        private PanelControl panelControl1;
        private DownloadsPane panelDownloads;
        private SelneRia.UI.Panels.NavigationBar.NavCaptionPane navCaptionPane1;
        private SimpleButton btnRefresh;
        private SimpleButton btnEditor;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when called from Dispose(), not
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, fonts and colours come from the class's resources. The pane starts with
        /// TypeFilter Unknown and no product filter.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalResourceModule));
            this.btnLoadFromFile = new SimpleButton();
            this.btnOnline = new SimpleButton();
            this.navigationBar = new OfficeNavigationBar();
            this.navBarItemAll = new NavigationBarItem();
            this.navBarItemEngine = new NavigationBarItem();
            this.navBarItemBrake = new NavigationBarItem();
            this.navBarItemTurbo = new NavigationBarItem();
            this.navBarItemCustom = new NavigationBarItem();
            this.btnRefresh = new SimpleButton();
            this.panelControl1 = new PanelControl();
            this.btnEditor = new SimpleButton();
            this.navCaptionPane1 = new SelneRia.UI.Panels.NavigationBar.NavCaptionPane();
            this.panelDownloads = new DownloadsPane();
            ((System.ComponentModel.ISupportInitialize)(this.navigationBar)).BeginInit();
            this.navigationBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnLoadFromFile
            // 
            resources.ApplyResources(this.btnLoadFromFile, "btnLoadFromFile");
            this.btnLoadFromFile.Appearance.BackColor = ((Color)(resources.GetObject("btnLoadFromFile.Appearance.BackColor")));
            this.btnLoadFromFile.Appearance.BackColor2 = ((Color)(resources.GetObject("btnLoadFromFile.Appearance.BackColor2")));
            this.btnLoadFromFile.Appearance.BorderColor = ((Color)(resources.GetObject("btnLoadFromFile.Appearance.BorderColor")));
            this.btnLoadFromFile.Appearance.Font = ((Font)(resources.GetObject("btnLoadFromFile.Appearance.Font")));
            this.btnLoadFromFile.Appearance.ForeColor = ((Color)(resources.GetObject("btnLoadFromFile.Appearance.ForeColor")));
            this.btnLoadFromFile.Appearance.Options.UseBackColor = true;
            this.btnLoadFromFile.Appearance.Options.UseBorderColor = true;
            this.btnLoadFromFile.Appearance.Options.UseFont = true;
            this.btnLoadFromFile.Appearance.Options.UseForeColor = true;
            this.btnLoadFromFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnLoadFromFile.Image = Properties.Resources.resource_import_24;
            this.btnLoadFromFile.Name = "btnLoadFromFile";
            // 
            // btnOnline
            // 
            resources.ApplyResources(this.btnOnline, "btnOnline");
            this.btnOnline.Appearance.BackColor = ((Color)(resources.GetObject("btnOnline.Appearance.BackColor")));
            this.btnOnline.Appearance.BackColor2 = ((Color)(resources.GetObject("btnOnline.Appearance.BackColor2")));
            this.btnOnline.Appearance.BorderColor = ((Color)(resources.GetObject("btnOnline.Appearance.BorderColor")));
            this.btnOnline.Appearance.Font = ((Font)(resources.GetObject("btnOnline.Appearance.Font")));
            this.btnOnline.Appearance.ForeColor = ((Color)(resources.GetObject("btnOnline.Appearance.ForeColor")));
            this.btnOnline.Appearance.Options.UseBackColor = true;
            this.btnOnline.Appearance.Options.UseBorderColor = true;
            this.btnOnline.Appearance.Options.UseFont = true;
            this.btnOnline.Appearance.Options.UseForeColor = true;
            this.btnOnline.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnOnline.Image = Properties.Resources.nav_shopping_bag_24;
            this.btnOnline.ImageLocation = ImageLocation.TopCenter;
            this.btnOnline.Name = "btnOnline";
            // 
            // navigationBar
            // 
            resources.ApplyResources(this.navigationBar, "navigationBar");
            this.navigationBar.AppearanceItem.Normal.Font = ((Font)(resources.GetObject("navigationBar.AppearanceItem.Normal.Font")));
            this.navigationBar.AppearanceItem.Normal.Options.UseFont = true;
            this.navigationBar.AutoSizeInLayoutControl = true;
            this.navigationBar.Controls.Add(this.btnLoadFromFile);
            this.navigationBar.CustomizationButtonVisibility = CustomizationButtonVisibility.Hidden;
            this.navigationBar.Items.AddRange(new NavigationBarItem[] {
            this.navBarItemAll,
            this.navBarItemEngine,
            this.navBarItemBrake,
            this.navBarItemTurbo,
            this.navBarItemCustom});
            this.navigationBar.Name = "navigationBar";
            this.navigationBar.SelectedItem = this.navBarItemAll;
            // 
            // navBarItemAll
            // 
            this.navBarItemAll.Name = "navBarItemAll";
            this.navBarItemAll.Text = "All";
            // 
            // navBarItemEngine
            // 
            this.navBarItemEngine.Name = "navBarItemEngine";
            this.navBarItemEngine.Text = "Engine";
            // 
            // navBarItemBrake
            // 
            this.navBarItemBrake.Name = "navBarItemBrake";
            this.navBarItemBrake.Text = "Brake";
            // 
            // navBarItemTurbo
            // 
            this.navBarItemTurbo.Name = "navBarItemTurbo";
            this.navBarItemTurbo.Text = "Turbo";
            // 
            // navBarItemCustom
            // 
            this.navBarItemCustom.Name = "navBarItemCustom";
            this.navBarItemCustom.Text = "Custom";
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Appearance.BackColor = ((Color)(resources.GetObject("btnRefresh.Appearance.BackColor")));
            this.btnRefresh.Appearance.BackColor2 = ((Color)(resources.GetObject("btnRefresh.Appearance.BackColor2")));
            this.btnRefresh.Appearance.BorderColor = ((Color)(resources.GetObject("btnRefresh.Appearance.BorderColor")));
            this.btnRefresh.Appearance.Font = ((Font)(resources.GetObject("btnRefresh.Appearance.Font")));
            this.btnRefresh.Appearance.ForeColor = ((Color)(resources.GetObject("btnRefresh.Appearance.ForeColor")));
            this.btnRefresh.Appearance.Options.UseBackColor = true;
            this.btnRefresh.Appearance.Options.UseBorderColor = true;
            this.btnRefresh.Appearance.Options.UseFont = true;
            this.btnRefresh.Appearance.Options.UseForeColor = true;
            this.btnRefresh.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnRefresh.Image = Properties.Resources.resource_refresh_24;
            this.btnRefresh.ImageLocation = ImageLocation.TopLeft;
            this.btnRefresh.Name = "btnRefresh";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnEditor);
            this.panelControl1.Controls.Add(this.btnRefresh);
            this.panelControl1.Controls.Add(this.btnOnline);
            this.panelControl1.Controls.Add(this.navigationBar);
            this.panelControl1.Controls.Add(this.navCaptionPane1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // btnEditor
            // 
            resources.ApplyResources(this.btnEditor, "btnEditor");
            this.btnEditor.Appearance.BackColor = ((Color)(resources.GetObject("btnEditor.Appearance.BackColor")));
            this.btnEditor.Appearance.BackColor2 = ((Color)(resources.GetObject("btnEditor.Appearance.BackColor2")));
            this.btnEditor.Appearance.BorderColor = ((Color)(resources.GetObject("btnEditor.Appearance.BorderColor")));
            this.btnEditor.Appearance.Font = ((Font)(resources.GetObject("btnEditor.Appearance.Font")));
            this.btnEditor.Appearance.ForeColor = ((Color)(resources.GetObject("btnEditor.Appearance.ForeColor")));
            this.btnEditor.Appearance.Options.UseBackColor = true;
            this.btnEditor.Appearance.Options.UseBorderColor = true;
            this.btnEditor.Appearance.Options.UseFont = true;
            this.btnEditor.Appearance.Options.UseForeColor = true;
            this.btnEditor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnEditor.Image = Properties.Resources.editor_24;
            this.btnEditor.ImageLocation = ImageLocation.TopCenter;
            this.btnEditor.Name = "btnEditor";
            // 
            // navCaptionPane1
            // 
            this.navCaptionPane1.Appearance.BackColor = ((Color)(resources.GetObject("navCaptionPane1.Appearance.BackColor")));
            this.navCaptionPane1.Appearance.Font = ((Font)(resources.GetObject("navCaptionPane1.Appearance.Font")));
            this.navCaptionPane1.Appearance.Options.UseBackColor = true;
            this.navCaptionPane1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.navCaptionPane1, "navCaptionPane1");
            this.navCaptionPane1.Name = "navCaptionPane1";
            // 
            // panelDownloads
            // 
            this.panelDownloads.Appearance.BackColor = ((Color)(resources.GetObject("panelDownloads.Appearance.BackColor")));
            this.panelDownloads.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelDownloads, "panelDownloads");
            this.panelDownloads.InstallButtonVisible = true;
            this.panelDownloads.Name = "panelDownloads";
            this.panelDownloads.ProductIdFilter = null;
            this.panelDownloads.TypeFilter = SoundComponentType.Unknown;
            // 
            // LocalResourceModule
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panelDownloads);
            this.Controls.Add(this.panelControl1);
            this.Name = "LocalResourceModule";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.navigationBar)).EndInit();
            this.navigationBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
