/*
 * Lets the user browse sounds by category, subcategory and page. OnLoad fetches the document, then
 * UpdateMenu fills the category bar and runs UpdateSubMenu, which fills the subcategory bar and
 * runs UpdateList. UpdateList flattens the chosen category's items into listSounds and computes
 * the page count, then UpdatePageNavBar builds the page bar and UpdatePage hands at most eight
 * items to the list pane. Each rebuild detaches its bar's handler while items change, then
 * reattaches it and calls it once by hand.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid.Columns;
using SelneRia.UI.Panels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SelneRia.UI
{
    public partial class SoundBrowseForm : System.Windows.Forms.Form
    {
        private static readonly Common.Logging.ILog log = Common.Logging.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        
        public SoundBrowseForm()
        {
            InitializeComponent();

            navBarCategories.SelectedItemChanged += NavBar_SelectedItemChanged;
            navBarSubCategories.SelectedItemChanged += NavBarSeries_SelectedItemChanged;
            navBarPages.SelectedItemChanged += NavBarPages_SelectedItemChanged;
        }

        private void NavBar_SelectedItemChanged(object sender, DevExpress.XtraBars.Navigation.NavigationBarItemEventArgs e)
        {
            UpdateSubMenu();
        }

        private void NavBarSeries_SelectedItemChanged(object sender, DevExpress.XtraBars.Navigation.NavigationBarItemEventArgs e)
        {
            UpdateList();
        }

        private void UpdateMenu()
        {
            try
            {
                // Detached so that clearing, refilling and selecting the first item do not run
                // UpdateSubMenu midway; the finally block reattaches and runs it even if filling
                // throws.
                navBarCategories.SelectedItemChanged -= NavBar_SelectedItemChanged;
                this.SuspendLayout();

                navBarCategories.Items.Clear();

                // The leading item has a null Tag, which UpdateSubMenu and UpdateList read as "no
                // category", meaning everything in the document.
                navBarCategories.Items.Add(new DevExpress.XtraBars.Navigation.NavigationBarItem()
                {
                    Text = "全部",
                    Tag = null,
                });

                if (document != null)
                {
                    foreach (var cat in document.Categories)
                    {
                        if (cat == null)
                            continue;

                        navBarCategories.Items.Add(new DevExpress.XtraBars.Navigation.NavigationBarItem()
                        {
                            Text = cat.FriendlyName.ToUpper(),
                            Tag = cat,
                        });
                    }
                }

                // First() cannot fail, because the null-tag item was added above.
                navBarCategories.SelectedItem = navBarCategories.Items.First();
            }
            finally
            {
                this.ResumeLayout(true);
                navBarCategories.SelectedItemChanged += NavBar_SelectedItemChanged;
                NavBar_SelectedItemChanged(null, null);
            }
        }

        private void UpdateSubMenu()
        {
            // Read before the bar is rebuilt; when nothing or the leading entry is selected, cat
            // is null and only the leading entry is added.
            SoundCategory cat = navBarCategories.SelectedItem?.Tag as SoundCategory;

            try
            {
                navBarSubCategories.SelectedItemChanged -= NavBarSeries_SelectedItemChanged;
                this.SuspendLayout();

                navBarSubCategories.Items.Clear();

                navBarSubCategories.Items.Add(new DevExpress.XtraBars.Navigation.NavigationBarItem()
                {
                    Text = "全部", 
                    Tag = null,
                });

                if (cat != null)
                {
                    // Only direct children are listed here; deeper levels are still collected by
                    // AddItems.
                    foreach (var cat2 in cat.Categories)
                    {
                        if (cat2 == null)
                            continue;

                        navBarSubCategories.Items.Add(new DevExpress.XtraBars.Navigation.NavigationBarItem()
                        {
                            Text = cat2.FriendlyName.ToUpper(),
                            Tag = cat2,
                        });
                    }
                }

                navBarSubCategories.SelectedItem = navBarSubCategories.Items.First();
            }
            finally
            {
                this.ResumeLayout(true);
                navBarSubCategories.SelectedItemChanged += NavBarSeries_SelectedItemChanged;
                NavBarSeries_SelectedItemChanged(null, null);
            }
        }

        readonly private List<SoundItemDetails> listSounds = new List<SoundItemDetails>();
        private int selectedPage = -1;

        private void UpdateList()
        {
            // A selected subcategory overrides its parent; when both are null, every top-level
            // category is collected.
            SoundCategory cat = navBarCategories.SelectedItem?.Tag as SoundCategory;
            SoundCategory cat2 = navBarSubCategories.SelectedItem?.Tag as SoundCategory;

            if (cat2 != null)
                cat = cat2;

            listSounds.Clear();
            // Any category change returns to the first page.
            this.selectedPage = 0;

            if (cat == null)
            {
                if (document != null)
                {
                    foreach (var cate in document.Categories)
                    {
                        AddItems(cate);
                    }
                }
            }
            else
            {
                AddItems(cat);
            }

            // Rounds up: 17 sounds at 8 per page gives 17 / 8.0 = 2.125, so 3 pages; 0 sounds
            // gives 0 pages.
            this.pageCount = (int)Math.Ceiling(listSounds.Count / (double)MAX_COUNT_PER_PAGE);

            UpdatePageNavBar();
            UpdatePage();
        }

        private void NavBarPages_SelectedItemChanged(object sender, DevExpress.XtraBars.Navigation.NavigationBarItemEventArgs e)
        {
            // Tags are page indices 0 to pageCount - 1, or int.MinValue and int.MaxValue for the
            // arrows; an item without an int tag is ignored.
            int? p = e.Item.Tag as int?;

            if (!p.HasValue)
                return;

            // The arrows only step the index; UpdatePage clamps it, so '<' on page 0 stays on page
            // 0.
            if (p == int.MinValue)
                this.selectedPage--;
            else if (p == int.MaxValue)
                this.selectedPage++;
            else
                selectedPage = p.Value;

            UpdatePage();
        }

        NavigationBarItem navItemPrev;
        NavigationBarItem navItemNext;

        private void UpdatePageNavBar()
        {
            navBarPages.Items.Clear();

            // With no sounds the bar stays empty; with one page only the item '1' appears, without
            // arrows.
            if (this.pageCount < 1)
                return;

            if (this.pageCount > 1)
            {
                navItemPrev = new NavigationBarItem()
                {
                    Tag = int.MinValue,
                    Text = "<",
                };
                navBarPages.Items.Add(navItemPrev);
            }

            // Tag is zero-based and Text one-based: for 3 pages the items read '<', '1', '2', '3',
            // '>' with tags MinValue, 0, 1, 2, MaxValue.
            for (int i = 0; i < pageCount; i++)
            {
                navBarPages.Items.Add(new NavigationBarItem()
                {
                    Tag = i,
                    Text = (i + 1).ToString(),
                });
            }

            if (this.pageCount > 1)
            {
                navItemNext = new NavigationBarItem()
                {
                    Tag = int.MaxValue,
                    Text = ">",
                };
                navBarPages.Items.Add(navItemNext);
            }
        }

        private void UpdatePage()
        {
            // Upper clamp first, then lower: with pageCount 0 the first sets -1 and the second
            // restores 0, so an empty list still shows page 0.
            if (this.selectedPage > pageCount - 1)
                this.selectedPage = pageCount - 1;
            if (this.selectedPage < 0)
                this.selectedPage = 0;

            // Highlights the item for the current page; arrow tags never equal a clamped page
            // index, so an arrow is never selected.
            foreach (var c in navBarPages.Items)
            {
                int? p = c.Tag as int?;

                if (!p.HasValue)
                    continue;

                if (p == this.selectedPage)
                {
                    navBarPages.SelectedItem = c;
                    break;
                }
            }

            List <SoundItemDetails> soundList = new List<SoundItemDetails>();
            // Copies the slice from page * 8 up to page * 8 + 8, cut at the list end: page index 2
            // of 17 sounds yields only index 16.
            for (int i = this.selectedPage * MAX_COUNT_PER_PAGE; i < (this.selectedPage + 1) * MAX_COUNT_PER_PAGE; i++)
            {
                if (i > (listSounds.Count - 1))
                    break;

                soundList.Add(listSounds[i]);
            }


            soundListPane1.UpdateList(soundList.ToArray());
        }

        /// <summary>
        /// Adds the category's items, then recurses depth-first into every subcategory. Each item
        /// id is looked up in document.DicItems, and ids missing there are skipped. An item listed
        /// under several visited categories is added once per occurrence.
        /// </summary>
        private void AddItems(SoundCategory category)
        {
            if (category?.Items == null)
                return;

            foreach (SoundItem item in category.Items)
            {
                if (document.DicItems.ContainsKey(item.Id))
                {
                    var details = document.DicItems[item.Id];
                    listSounds.Add(details);
                }
            }

            if (category.Categories == null)
                return;

            foreach (var subCategory in category.Categories)
            {
                AddItems(subCategory);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            try
            {
                // The six out values are discarded. Any exception leaves document null, so both
                // bars show only the leading entry and the list is empty.
                this.document = SoundListDocument.FromWeb(out _, out _, out _, out _, out _, out _);
            }
            catch (Exception)
            {
                this.document = null;
            }


            UpdateMenu();
        }

        /// <summary>
        /// Used both to compute pageCount and to cut each page's slice.
        /// </summary>
        private const int MAX_COUNT_PER_PAGE = 8;

        private int pageCount = 0;
        private SoundListDocument document = null;
    }
}
