/*
 * Shows a paged, filterable catalogue of sounds in three stacked bars: a top category bar, a
 * sub-category bar, and a page bar above a list pane. OnLoad fetches a SoundListDocument, falling
 * back to an empty one, and then UpdateMenu starts a chain: the top bar's selection rebuilds the
 * sub-category bar through UpdateSubMenu, whose selection rebuilds listSounds in UpdateList, which
 * then rebuilds the page bar and shows one page. The fields listType, searchFilter, trackFilter
 * and VehicleTypeFilter are set first and are read while the list is rebuilt. Each rebuild
 * detaches that bar's selection handler, fills the bar, then reattaches the handler and calls it
 * once by hand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using SelneRia.UI.Panels.Downloads;
using SelneRia.UI.Panels.NavigationBar;
using Brivono.Utils;
using System.Reflection;
using Common.Logging;

namespace SelneRia.UI
{
    /// <summary>
    /// A navigation module whose rebuild methods drive each other in a fixed order, from top bar to
    /// sub-category bar to list to page.
    /// </summary>
    public class SoundListModule : ModuleBase
	{
        /// <summary>
        /// Only Downloads changes where UpdateList takes its items from. Search and Online both
        /// walk the catalogue, and differ only in the sub-category label and in whether
        /// searchFilter is set.
        /// </summary>
        public enum ListType
        {
            Search,
            Downloads,
            Online
        }

        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

	    /// <summary>
	    /// None turns this filter off. Otherwise an item must carry every flag in it: with two
	    /// flags set, an item that has only one of them is dropped.
	    /// </summary>
	    public VehicleTypes VehicleTypeFilter;
        /// <summary>
        /// Zero turns track filtering off. AddItems maps only Engine, Brake, Turbo and Custom to a
        /// track name; any other value leaves the list unfiltered by track.
        /// </summary>
        public SoundComponentType trackFilter;

        NavigationBarItem navItemPrev;
        NavigationBarItem navItemNext;
        const int MAX_COUNT_PER_PAGE = 8;
        /// <summary>
        /// Set by UpdateList as the number of items divided by MAX_COUNT_PER_PAGE, rounded up; zero
        /// when the list is empty.
        /// </summary>
        int pageCount;

        /// <summary>
        /// Written by UpdateSubMenu before it rebuilds anything, because UpdateList and AddItems
        /// read these two fields during that rebuild.
        /// </summary>
        volatile ListType listType = ListType.Online;
        volatile string searchFilter = "";

        SoundListDocument document;
        ISoundDevice device;

        /// <summary>
        /// Only wires handlers here. The bars and the list are first filled in OnLoad, once the
        /// document exists.
        /// </summary>
        public SoundListModule()
		{
			this.InitializeComponent();

            this.SetTitle(Modules.Resources.LocalSounds);
            this.soundListPane1.WriteAudioRequired += panelDownloads_WriteAudioRequired;

            this.navigationBar.SelectedItemChanged += NavBar_SelectedItemChanged;
            this.navBarSubCategories.SelectedItemChanged += NavBarSeries_SelectedItemChanged;
            this.navBarPages.SelectedItemChanged += NavBarPages_SelectedItemChanged;

            this.txtSearch.KeyDown += TxtSearch_KeyDown;
            this.btnSearch.Click += BtnSearch_Click;
		}

        /// <summary>
        /// Enter in the search box behaves like a click on the search button.
        /// </summary>
        void TxtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            BtnSearch_Click(sender, e);
        }

        /// <summary>
        /// Blank input is ignored. The top category is passed only for the label text; UpdateList
        /// still scopes the search through the top bar's selection, because the single search item
        /// in the sub-category bar has a null tag.
        /// </summary>
        void BtnSearch_Click(object sender, EventArgs e)
        {
            var text = txtSearch.Text.Trim();
            if (string.IsNullOrWhiteSpace(text)) return;

            var seriesCategory = navigationBar.SelectedItem?.Tag as SoundCategory;
            this.UpdateSubMenu(ListType.Search, seriesCategory, text);

            txtSearch.Text = "";
        }

        /// <summary>
        /// ALL and DOWNLOADS both carry a null tag, so they are told apart by text, ignoring case
        /// ("DOWNLOADS" matches). Any other item carries its category, and the sub-category bar
        /// then lists that category's children.
        /// </summary>
        void NavBar_SelectedItemChanged(object sender, NavigationBarItemEventArgs e)
        {
            txtSearch.Text = "";

            var seriesCategory = navigationBar.SelectedItem?.Tag as SoundCategory;
            if (seriesCategory == null)
            {
                if (string.Equals(navigationBar.SelectedItem?.Text, "Downloads", StringComparison.OrdinalIgnoreCase))
                {
                    this.UpdateSubMenu(ListType.Downloads, null, null);
                    return;
                }

                this.UpdateSubMenu(ListType.Online, null, null);
                return;
            }

            this.UpdateSubMenu(ListType.Online, seriesCategory, null);
        }

        /// <summary>
        /// When the top bar is on ALL, the sub-category bar lists the top-level categories. If the
        /// picked item's Id matches one of them, the top bar is moved to that category; its handler
        /// then rebuilds the sub-category bar and the list, so this method returns without calling
        /// UpdateList itself.
        /// </summary>
        void NavBarSeries_SelectedItemChanged(object sender, NavigationBarItemEventArgs e)
        {
            var seriesCategory = navigationBar.SelectedItem?.Tag as SoundCategory;
            var modelCategory = navBarSubCategories.SelectedItem?.Tag as SoundCategory;

            // Если был выбран подкатегория, то обязательно должна была быть выбрана категория
            if (seriesCategory == null && modelCategory != null)
            {
                foreach (var series in document.Categories)
                {
                    if (series.Id == modelCategory.Id)
                    {
                        seriesCategory = modelCategory;
                        break;
                    }
                }

                if (seriesCategory != null)
                {
                    foreach (NavigationBarItem series in this.navigationBar.Items)
                    {
                        if ((series.Tag as SoundCategory) == seriesCategory)
                        {
                            this.navigationBar.SelectedItem = series;
                            return;
                        }
                    }
                }
            }

            this.UpdateList();
        }

		/// <summary>
		/// The top handler is detached while the items are cleared, added and selected, so the
		/// bar's own selection events do not rebuild the sub-category bar partway. The finally
		/// block reattaches it and calls it once, and that call rebuilds the sub-category bar and
		/// the list even if the build failed.
		/// </summary>
		void UpdateMenu()
        {
            try
            {
                this.navigationBar.SelectedItemChanged -= NavBar_SelectedItemChanged;
                this.SuspendLayout();

                navigationBar.Items.Clear();

                {
                    var item = new NavigationBarItem();
                    item.Text = "ALL";
                    item.Tag = null;
                    this.navigationBar.Items.Add(item);
                }

                foreach (var category in document.Categories)
                {
                    if (category == null) continue;

                    var item = new NavigationBarItem();
                    item.Text = category.FriendlyName.ToUpper();
                    item.Tag = category;

                    this.navigationBar.Items.Add(item);
                }
                {
                    var item = new NavigationBarItem();
                    item.Text = "DOWNLOADS";
                    item.Tag = null;
                    this.navigationBar.Items.Add(item);
                }

                this.navigationBar.SelectedItem = navigationBar.Items.First();
            }
            finally
            {
                this.ResumeLayout(true);
                this.navigationBar.SelectedItemChanged += NavBar_SelectedItemChanged;
                NavBar_SelectedItemChanged(null, null);
            }
		}

		/// <summary>
		/// Search and Downloads get a single label item with a null tag, so UpdateList falls back
		/// to the top-bar category. Online gets ALL plus the children of the category, or the
		/// top-level categories when the category is null.
		/// </summary>
		void UpdateSubMenu(ListType listType, SoundCategory category, string searchFilter)
		{
		    this.listType = listType;
		    this.searchFilter = searchFilter;

            try
            {
                this.navBarSubCategories.SelectedItemChanged -= NavBarSeries_SelectedItemChanged;
                this.SuspendLayout();

                navBarSubCategories.Items.Clear();

                if (listType == ListType.Search)
                {
                    NavigationBarItem item = new NavigationBarItem();
                    // For example, a search for brake under ALL reads: Search Results in ALL:
                    // "brake".
                    item.Text = $"Search Results in {(category == null ? "ALL" : category.FriendlyName)}: \"{searchFilter}\"";
                    item.Tag = null;

                    this.navBarSubCategories.Items.Add(item);
                }
                else if (listType == ListType.Downloads)
                {
                    NavigationBarItem item = new NavigationBarItem();
                    item.Text = "Downloaded sounds";
                    item.Tag = null;

                    this.navBarSubCategories.Items.Add(item);
                }
                else
                {

                    {
                        NavigationBarItem item = new NavigationBarItem();
                        item.Text = "ALL";
                        item.Tag = null;

                        this.navBarSubCategories.Items.Add(item);
                    }

                    foreach (var model in category == null ? document.Categories : category.Categories)
                    {
                        if (model == null) continue;

                        var item = new NavigationBarItem();
                        item.Text = model.FriendlyName.ToUpper();
                        item.Tag = model;

                        this.navBarSubCategories.Items.Add(item);
                    }

                }

                // Always selects the first item, which for Online is ALL, so the list starts from
                // the whole category.
                this.navBarSubCategories.SelectedItem = navBarSubCategories.Items.First();
            }
            finally
            {
                this.ResumeLayout(true);
                this.navBarSubCategories.SelectedItemChanged += NavBarSeries_SelectedItemChanged;
                NavBarSeries_SelectedItemChanged(null, null);
            }
		}

		/// <summary>
		/// A sub-category selection overrides the top category. The list is refilled from scratch
		/// and the page is reset to the first one before pageCount and the page bar are recomputed.
		/// </summary>
		void UpdateList()
		{
			var category = navigationBar.SelectedItem?.Tag as SoundCategory;

            // Если была выбрана подкатегория, то показываем только ее
			var subCategory = navBarSubCategories.SelectedItem?.Tag as SoundCategory;
			if (subCategory != null) category = subCategory;

			listSounds.Clear();
			selectedPage = 0;

		    if (listType == ListType.Downloads)
		    {
                // Downloads come from the download manager's packages and ignore the category,
                // track, vehicle-type and search filters; each package's AudioResource is copied
                // into a fresh SoundItemDetails.
                foreach (var id in DownloadManager.Default.PackageKeys)
                {
                    var pkg = DownloadManager.Default.GetResource(id);
                    var res = pkg.Resource as AudioResource;

                    var list = new List<string>();
                    foreach (var t in (pkg.Resource as AudioResource).ComponentTypes)
                    {
                        // Each component type is stored by its enum name to fill the item's
                        // Tracks.
                        list.Add(Brivono.EnumHelper.GetName<SoundComponentType>(t));
                    }


                    var details = new SoundItemDetails
                    {
                        Id = res.Id,
                        Name = res.Name,
                        Description = res.Description,
                        Publisher = res.Publisher,
                        Revision = res.Revision,
                        Timestamp = res.Timestamp,
                        VehicleTypes = res.ProductType,

                        Tracks = list.ToArray(),

                        File = new SoundItemDetails.SoundFile()
                        {
                            Name = Path.GetFileName(DownloadManager.Default.GetPackageFileName(id)),
                            Length = pkg.DataLength,
                            Hash = pkg.HashString
                        },

                        Visible = true
                    };

                    listSounds.Add(details);
                }
            }
			else if (category == null)
			{
				foreach (var ser in document.Categories)
				{
					AddItems(ser);
				}
			}
			else
			{
				AddItems(category);
			}

            // For example, 17 items give Ceiling(17 / 8.0) = Ceiling(2.125) = 3 pages; 8 items
            // give 1 page and 0 items give 0.
            pageCount = (int)Math.Ceiling((listSounds.Count / (double)MAX_COUNT_PER_PAGE));
            UpdatePageNavBar();
                    UpdatePage();
        }

        /// <summary>
        /// Arrow items carry int.MinValue for back and int.MaxValue for forward, and step the page
        /// by one. A page number is taken as it is. UpdatePage then clamps the result, so "&lt;" on
        /// the first page stays on page 0.
        /// </summary>
        void NavBarPages_SelectedItemChanged(object sender, NavigationBarItemEventArgs e)
        {
            var objPage = e.Item.Tag as int?;
            if (!objPage.HasValue) return;

            var page = objPage.Value;

            if (page == int.MinValue)
            {
                selectedPage--;
            }
            else if (page == int.MaxValue)
            {
                selectedPage++;
            }
            else
            {
                selectedPage = page;
            }

            UpdatePage();
        }

        /// <summary>
        /// With 3 pages the bar reads &lt; 1 2 3 &gt;, tagged MinValue, 0, 1, 2, MaxValue. A single
        /// page gets no arrows, and an empty list gets no items at all.
        /// </summary>
        void UpdatePageNavBar()
        {
            navBarPages.Items.Clear();

            if (pageCount < 1)
            {
                return;
            }

            if (pageCount > 1)
            {
                navItemPrev = new NavigationBarItem { Tag = int.MinValue, Text = "<" };
                this.navBarPages.Items.Add(navItemPrev);
            }

            for (int i = 0; i < pageCount; i++)
            {
                this.navBarPages.Items.Add(new NavigationBarItem() { Tag = i, Text = (i+1).ToString() });
            }

            if (pageCount > 1)
            {
                navItemNext = new NavigationBarItem { Tag = int.MaxValue, Text = ">" };
                this.navBarPages.Items.Add(navItemNext);
            }
        }

        /// <summary>
        /// Set to -1 when there are no pages and to 0 by UpdateList.
        /// </summary>
        int selectedPage = -1;
        /// <summary>
        /// Clamps selectedPage into 0 to pageCount - 1 before slicing. For example, "&gt;" on page
        /// 2 of 3 gives 3, which is pulled back to 2. With no pages the pane is given an empty
        /// array.
        /// </summary>
        void UpdatePage()
        {
            if (pageCount < 1)
            {
                selectedPage = -1;
                this.soundListPane1.UpdateList(new SoundItemDetails[] { });
                return;
            }
            else if (selectedPage < 0)
            {
                selectedPage = 0;
            }
            else if (selectedPage > pageCount - 1)
            {
                selectedPage = pageCount - 1;
            }
            
            // Selects the numbered item of the current page, so the highlight moves off an arrow
            // after it is clicked. The arrow tags never equal a page index.
            foreach (NavigationBarItem item in navBarPages.Items)
            {
                var objPage = item.Tag as int?;

                if (objPage == null) continue;

                if (objPage == selectedPage)
                {
                    this.navBarPages.SelectedItem = item;
                    break;
                }
            }

            var list = new List<SoundItemDetails>();
            // Takes indices page * 8 up to page * 8 + 7. With 17 items, page 2 starts at index 16
            // and stops after one item.
            for (int i = selectedPage * MAX_COUNT_PER_PAGE; i < (selectedPage + 1) * MAX_COUNT_PER_PAGE; i++)
            {
                if (i > listSounds.Count - 1) break;

                list.Add(listSounds[i]);
            }

            this.soundListPane1.UpdateList(list.ToArray());
        }

        /// <summary>
        /// Filled by UpdateList and AddItems; UpdatePage only reads slices from it.
        /// </summary>
        readonly List<SoundItemDetails> listSounds = new List<SoundItemDetails>();
        /// <summary>
        /// Walks the category tree depth-first: first the category's own items, then each child
        /// category. An item is kept only if its Id is in DicItems and it passes the track,
        /// vehicle-type and text filters. There is no duplicate check, so an item listed under
        /// several visited categories is added once for each.
        /// </summary>
        void AddItems(SoundCategory category)
		{
			if (category?.Items == null) return;

			foreach (var item in category.Items)
			{
				if (!document.DicItems.ContainsKey(item.Id)) continue;

			    var details = document.DicItems[item.Id];

				if (trackFilter != 0)
				{
				    string track = null;
				    switch (trackFilter)
                    {
                        case SoundComponentType.Engine:
                            track = "engine";
                            break;

                        case SoundComponentType.Brake:
                            track = "brake";
                            break;

                        case SoundComponentType.Turbo:
                            track = "turbo";
                            break;

                        case SoundComponentType.Custom:
                            track = "custom";
                            break;
                    }

                    if (!string.IsNullOrWhiteSpace(track))
                    {
                        // && binds tighter than ||, so the item is skipped when it has no tracks,
                        // when it has an engine track but the filter is not engine, or when it
                        // lacks the filter's track. Filter Brake: ["engine","brake"] is skipped
                        // and ["brake"] is kept; filter Engine keeps ["engine","turbo"].
                        if (details.Tracks == null || details.Tracks.Contains("engine", StringComparer.OrdinalIgnoreCase) && track != "engine" ||
                            !details.Tracks.Contains(track, StringComparer.OrdinalIgnoreCase))
                            continue;
                    }
                }

				if (VehicleTypeFilter != VehicleTypes.None && (details.VehicleTypes & VehicleTypeFilter) != VehicleTypeFilter) continue;

                bool include = false;
                if (string.IsNullOrWhiteSpace(searchFilter))
                {
                    include = true;
                }
                else
                {
                    include = false;
                    // A null Name makes the comparison false, so the Description is tried next.
                    // Matching ignores case anywhere in the text.
                    if (details.Name?.IndexOf(searchFilter, 0, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        include = true;
                    }
                    else if (details.Description?.IndexOf(searchFilter, 0, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        include = true;
                    }
                }

                if (!include) continue;


                listSounds.Add(details);
			}

			// Items are added before the recursion, so a parent's items come before its children's
			// in the list and on the pages.
			if (category.Categories == null) return;

			foreach (var cat in category.Categories)
			{
				AddItems(cat);
			}
		}

		/// <summary>
		/// The catalogue details returned through the out parameters are discarded; only the
		/// document is kept. UpdateMenu runs whether or not the fetch succeeded.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			try
			{
			    Guid id;
			    string name, publisher, note;
			    int fileCount;
			    DateTime lastUpdated;
				document = SoundListDocument.FromWeb(out id, out name, out publisher, out note, out fileCount, out lastUpdated);
			}
			catch (Exception)
			{
				// On any failure to load, the menu is built from an empty catalogue.
				document = new SoundListDocument();
			}
			UpdateMenu();
		}

		/// <summary>
		/// Only resource URLs are handled; any other URL returns before OnNavigated is raised. A
		/// URL with no audio type leaves trackFilter unchanged.
		/// </summary>
		public override void Navigate(NavigateArguments args)
		{
		    var resUrl = args.Url as ResourceNavigateUrl;
		    if (resUrl == null) return;

            RefreshFileList(false);

		    if (resUrl.AudioType.HasValue)
		    {
		        SoundComponentType track;
		        switch (resUrl.AudioType.Value)
		        {
		            case AudioType.Engine:
		                track = SoundComponentType.Engine;
		                break;

		            case AudioType.Brake:
		                track = SoundComponentType.Brake;
		                break;

		            case AudioType.Turbo:
		                track = SoundComponentType.Turbo;
		                break;

		            // Custom and Custom2 sounds both map to the custom track.
		            case AudioType.Custom:
		            case AudioType.Custom2:
		                track = SoundComponentType.Custom;
		                break;

		            default:
		                // Unknown gets no track name in AddItems, so the list is not filtered by
		                // track.
		                track = SoundComponentType.Unknown;
		                break;
		        }

		        // The mapped track filters the list, which is rebuilt at once when the catalogue
		        // is loaded (OnLoad builds it otherwise).
		        this.trackFilter = track;
		        if (document != null) this.UpdateList();
		    }

            this.OnNavigated(new NavigatedEventArgs(args));
		}

		/// <summary>
		/// Re-raises the list pane's request with this module as the sender; with no subscriber it
		/// does nothing.
		/// </summary>
		void panelDownloads_WriteAudioRequired(object sender, WriteAudioRequiredEventArgs e)
		{
			if (WriteAudioRequired != null) WriteAudioRequired(this, e);
		}

		public event EventHandler<WriteAudioRequiredEventArgs> WriteAudioRequired;

		/// <summary>
		/// The main form shows the catalogue for "soundlist" (NavigateToResources).
		/// </summary>
		public override string HostString
		{
			get { return "soundlist"; }
		}

		public override void LostVisible()
		{
			base.LostVisible();
		}

		public void RefreshFileList(bool force = false)
		{
		}

		/// <summary>
		/// Setting the same device again returns at once.
		/// </summary>
		public ISoundDevice Device
		{
			get
			{
				return device;
			}
			set
			{
				if (device == value)
				{
					return;
				}

				device = value;
				var id = device?.Information.FirmwareId;
			}
		}

		/// <summary>
		/// Reads and writes the caption pane's text directly; nothing is stored in the module.
		/// </summary>
		public string Caption
		{
			get
			{
				return this.navCaptionPane1.Text;
			}
			set
			{
				this.navCaptionPane1.Text = value;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The design-time items of this bar and of the two bars below are placeholders;
		/// UpdateMenu, UpdateSubMenu and UpdatePageNavBar clear them before filling in the real
		/// items.
		/// </summary>
		private DevExpress.XtraBars.Navigation.OfficeNavigationBar navigationBar;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navBarItemAll;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navBarItemEngine;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navBarItemBrake;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navBarItemTurbo;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navBarItemCustom;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private SelneRia.UI.Panels.NavigationBar.NavCaptionPane navCaptionPane1;
		private DevExpress.XtraBars.Navigation.OfficeNavigationBar navBarSubCategories;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem1;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem2;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem3;
		private DevExpress.XtraBars.Navigation.OfficeNavigationBar navBarPages;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem4;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem5;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem6;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem7;
		private SelneRia.UI.Panels.SoundListPagePane soundListPane1;
		private System.Windows.Forms.Panel panelSearch;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.TextEdit txtSearch;
		private DevExpress.XtraEditors.SimpleButton btnSearch;

		/// <summary>
		/// Builds the control tree. The search panel sits inside the top navigation bar, and the
		/// sound list pane, page bar, sub-category bar and caption panel are added to the module
		/// itself. Most layout, fonts and colours are applied from the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoundListModule));
            this.navigationBar = new DevExpress.XtraBars.Navigation.OfficeNavigationBar();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.navBarItemAll = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navBarItemEngine = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navBarItemBrake = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navBarItemTurbo = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navBarItemCustom = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.navCaptionPane1 = new SelneRia.UI.Panels.NavigationBar.NavCaptionPane();
            this.navBarSubCategories = new DevExpress.XtraBars.Navigation.OfficeNavigationBar();
            this.navigationBarItem1 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem2 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem3 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navBarPages = new DevExpress.XtraBars.Navigation.OfficeNavigationBar();
            this.navigationBarItem4 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem5 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem6 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem7 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.soundListPane1 = new SelneRia.UI.Panels.SoundListPagePane();
            ((System.ComponentModel.ISupportInitialize)(this.navigationBar)).BeginInit();
            this.navigationBar.SuspendLayout();
            this.panelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarSubCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarPages)).BeginInit();
            this.SuspendLayout();
            // 
            // navigationBar
            // 
            resources.ApplyResources(this.navigationBar, "navigationBar");
            this.navigationBar.AppearanceItem.Normal.Font = ((System.Drawing.Font)(resources.GetObject("navigationBar.AppearanceItem.Normal.Font")));
            this.navigationBar.AppearanceItem.Normal.Options.UseFont = true;
            this.navigationBar.AutoSizeInLayoutControl = true;
            this.navigationBar.Controls.Add(this.panelSearch);
            this.navigationBar.CustomizationButtonVisibility = DevExpress.XtraBars.Navigation.CustomizationButtonVisibility.Hidden;
            this.navigationBar.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.navBarItemAll,
            this.navBarItemEngine,
            this.navBarItemBrake,
            this.navBarItemTurbo,
            this.navBarItemCustom});
            this.navigationBar.Name = "navigationBar";
            this.navigationBar.SelectedItem = this.navBarItemAll;
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.label1);
            this.panelSearch.Controls.Add(this.txtSearch);
            this.panelSearch.Controls.Add(this.btnSearch);
            resources.ApplyResources(this.panelSearch, "panelSearch");
            this.panelSearch.Name = "panelSearch";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtSearch
            // 
            resources.ApplyResources(this.txtSearch, "txtSearch");
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("txtSearch.Properties.Appearance.BackColor")));
            this.txtSearch.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("txtSearch.Properties.Appearance.BorderColor")));
            this.txtSearch.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtSearch.Properties.Appearance.Font")));
            this.txtSearch.Properties.Appearance.Options.UseBackColor = true;
            this.txtSearch.Properties.Appearance.Options.UseBorderColor = true;
            this.txtSearch.Properties.Appearance.Options.UseFont = true;
            this.txtSearch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // btnSearch
            // 
            this.btnSearch.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSearch.ImageOptions.SvgImage = SelneRia.UI.Properties.Resources.search;
            this.btnSearch.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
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
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.navigationBar);
            this.panelControl1.Controls.Add(this.navCaptionPane1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // navCaptionPane1
            // 
            this.navCaptionPane1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("navCaptionPane1.Appearance.BackColor")));
            this.navCaptionPane1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("navCaptionPane1.Appearance.Font")));
            this.navCaptionPane1.Appearance.Options.UseBackColor = true;
            this.navCaptionPane1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.navCaptionPane1, "navCaptionPane1");
            this.navCaptionPane1.Name = "navCaptionPane1";
            // 
            // navBarSubCategories
            // 
            this.navBarSubCategories.AppearanceItem.Hovered.ForeColor = ((System.Drawing.Color)(resources.GetObject("navBarSubCategories.AppearanceItem.Hovered.ForeColor")));
            this.navBarSubCategories.AppearanceItem.Hovered.Options.UseForeColor = true;
            this.navBarSubCategories.AppearanceItem.Normal.Font = ((System.Drawing.Font)(resources.GetObject("navBarSubCategories.AppearanceItem.Normal.Font")));
            this.navBarSubCategories.AppearanceItem.Normal.Options.UseFont = true;
            this.navBarSubCategories.AppearanceItem.Pressed.ForeColor = ((System.Drawing.Color)(resources.GetObject("navBarSubCategories.AppearanceItem.Pressed.ForeColor")));
            this.navBarSubCategories.AppearanceItem.Pressed.Options.UseForeColor = true;
            this.navBarSubCategories.AppearanceItem.Selected.ForeColor = ((System.Drawing.Color)(resources.GetObject("navBarSubCategories.AppearanceItem.Selected.ForeColor")));
            this.navBarSubCategories.AppearanceItem.Selected.Options.UseForeColor = true;
            resources.ApplyResources(this.navBarSubCategories, "navBarSubCategories");
            this.navBarSubCategories.AutoSizeInLayoutControl = true;
            this.navBarSubCategories.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.navBarSubCategories.CustomizationButtonVisibility = DevExpress.XtraBars.Navigation.CustomizationButtonVisibility.Hidden;
            this.navBarSubCategories.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.navigationBarItem1,
            this.navigationBarItem2,
            this.navigationBarItem3});
            this.navBarSubCategories.Name = "navBarSubCategories";
            // 
            // navigationBarItem1
            // 
            this.navigationBarItem1.Name = "navigationBarItem1";
            this.navigationBarItem1.Text = "Item1";
            // 
            // navigationBarItem2
            // 
            this.navigationBarItem2.Name = "navigationBarItem2";
            this.navigationBarItem2.Text = "Item2";
            // 
            // navigationBarItem3
            // 
            this.navigationBarItem3.Name = "navigationBarItem3";
            this.navigationBarItem3.Text = "Item3";
            // 
            // navBarPages
            // 
            this.navBarPages.AppearanceItem.Hovered.ForeColor = ((System.Drawing.Color)(resources.GetObject("navBarPages.AppearanceItem.Hovered.ForeColor")));
            this.navBarPages.AppearanceItem.Hovered.Options.UseForeColor = true;
            this.navBarPages.AppearanceItem.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("navBarPages.AppearanceItem.Normal.BackColor")));
            this.navBarPages.AppearanceItem.Normal.BackColor2 = ((System.Drawing.Color)(resources.GetObject("navBarPages.AppearanceItem.Normal.BackColor2")));
            this.navBarPages.AppearanceItem.Normal.BorderColor = ((System.Drawing.Color)(resources.GetObject("navBarPages.AppearanceItem.Normal.BorderColor")));
            this.navBarPages.AppearanceItem.Normal.Font = ((System.Drawing.Font)(resources.GetObject("navBarPages.AppearanceItem.Normal.Font")));
            this.navBarPages.AppearanceItem.Normal.Options.UseBackColor = true;
            this.navBarPages.AppearanceItem.Normal.Options.UseBorderColor = true;
            this.navBarPages.AppearanceItem.Normal.Options.UseFont = true;
            this.navBarPages.AppearanceItem.Pressed.ForeColor = ((System.Drawing.Color)(resources.GetObject("navBarPages.AppearanceItem.Pressed.ForeColor")));
            this.navBarPages.AppearanceItem.Pressed.Options.UseForeColor = true;
            this.navBarPages.AppearanceItem.Selected.ForeColor = ((System.Drawing.Color)(resources.GetObject("navBarPages.AppearanceItem.Selected.ForeColor")));
            this.navBarPages.AppearanceItem.Selected.Options.UseForeColor = true;
            resources.ApplyResources(this.navBarPages, "navBarPages");
            this.navBarPages.AutoSizeInLayoutControl = true;
            this.navBarPages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.navBarPages.CustomizationButtonVisibility = DevExpress.XtraBars.Navigation.CustomizationButtonVisibility.Hidden;
            this.navBarPages.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.navBarPages.ItemPadding = new System.Windows.Forms.Padding(16, 8, 16, 8);
            this.navBarPages.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.navigationBarItem4,
            this.navigationBarItem5,
            this.navigationBarItem6,
            this.navigationBarItem7});
            this.navBarPages.Name = "navBarPages";
            // 
            // navigationBarItem4
            // 
            this.navigationBarItem4.Name = "navigationBarItem4";
            this.navigationBarItem4.Text = "<";
            // 
            // navigationBarItem5
            // 
            this.navigationBarItem5.Name = "navigationBarItem5";
            this.navigationBarItem5.Text = "1";
            // 
            // navigationBarItem6
            // 
            this.navigationBarItem6.Name = "navigationBarItem6";
            this.navigationBarItem6.Text = "2";
            // 
            // navigationBarItem7
            // 
            this.navigationBarItem7.Name = "navigationBarItem7";
            this.navigationBarItem7.Text = ">";
            // 
            // soundListPane1
            // 
            resources.ApplyResources(this.soundListPane1, "soundListPane1");
            this.soundListPane1.Name = "soundListPane1";
            // 
            // SoundListModule
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.soundListPane1);
            this.Controls.Add(this.navBarPages);
            this.Controls.Add(this.navBarSubCategories);
            this.Controls.Add(this.panelControl1);
            this.Name = "SoundListModule";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.navigationBar)).EndInit();
            this.navigationBar.ResumeLayout(false);
            this.panelSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarSubCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarPages)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
