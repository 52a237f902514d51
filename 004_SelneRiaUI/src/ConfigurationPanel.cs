using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using SelneRia.UI.Controls;

namespace SelneRia.UI
{
    /// <summary>
    /// Base of the slide-in settings panels: a caption, a navigation bar with one item a page
    /// (GetDetailPanels, built in the constructor, keyed case-insensitively), the chosen page
    /// below it, and Save/Reset, shown while a page has changes, which run Save and Reset of the
    /// subclass. ShowMessage covers the pages with a message (null takes it away).
    /// </summary>
    public class ConfigurationPanel : XtraUserControl
    {
        protected readonly Dictionary<string, DetailPanel> detailPanels = new Dictionary<string, DetailPanel>(StringComparer.OrdinalIgnoreCase);
        protected readonly OfficeNavigationBar navigationBar;
        private readonly FlashController flashController;
        private readonly LabelControl labelCaption;
        private readonly Panel panelTools;
        private readonly SimpleButton btnOK;
        private readonly SimpleButton btnReset;
        private readonly ProgressPanel message;

        public ConfigurationPanel()
        {
            this.Font = new Font("Segoe UI", 9F);
            var panelContent = new XtraScrollableControl { Dock = DockStyle.Fill };
            var panelHeader = new Panel { Dock = DockStyle.Top, Height = 40 };
            this.labelCaption = new LabelControl { AutoSize = false, Dock = DockStyle.Left, Width = 160, TextAlign = ContentAlignment.MiddleLeft, Font = new Font("Segoe UI", 12F, FontStyle.Bold) };
            this.navigationBar = new OfficeNavigationBar { Dock = DockStyle.Fill };
            this.btnOK = new SimpleButton { Text = "Save", Dock = DockStyle.Right, Width = 80, AllowFocus = false };
            this.btnReset = new SimpleButton { Text = "Reset", Dock = DockStyle.Right, Width = 80, AllowFocus = false };
            this.panelTools = new Panel { Dock = DockStyle.Right, Width = 170, Visible = false, Padding = new Padding(0, 6, 4, 6) };
            this.panelTools.Controls.Add(this.btnReset);
            this.panelTools.Controls.Add(this.btnOK);
            panelHeader.Controls.Add(this.navigationBar);
            panelHeader.Controls.Add(this.panelTools);
            panelHeader.Controls.Add(this.labelCaption);
            this.message = new ProgressPanel { Dock = DockStyle.Fill, ProgressVisible = false, Visible = false, Font = new Font("Segoe UI", 14F, FontStyle.Bold) };
            this.Controls.Add(panelContent);
            this.Controls.Add(this.message);
            this.Controls.Add(panelHeader);

            string firstKey = null;
            foreach (var item in GetDetailPanels())
            {
                item.HeaderVisible = false;
                item.ModifiedChanged += item_ModifiedChanged;
                this.detailPanels.Add(item.Key, item);
                this.navigationBar.Items.Add(new NavigationBarItem { Text = item.Title.ToUpper(), Tag = item.Key });
                if (firstKey == null)
                    firstKey = item.Key;
            }
            this.flashController = new FlashController(panelContent, this.detailPanels, firstKey);
            if (this.navigationBar.Items.Count > 0)
                this.navigationBar.SelectedItem = this.navigationBar.Items[0];
            this.navigationBar.SelectedItemChanged += navigationBar_SelectedItemChanged;

            this.btnOK.Click += btnOK_Click;
            this.btnReset.Click += (sender, e) => Reset();
            try
            {
                this.btnOK.Appearance.BackColor = Brivono.Editors.AppTheme.Default.ColorHighlight;
            }
            catch (Exception)
            {
            }
        }

        public string Caption
        {
            get { return this.labelCaption.Text; }
            set { this.labelCaption.Text = value; }
        }

        /// <summary>
        /// The pages, in the order of the navigation bar; none by default.
        /// </summary>
        protected virtual DetailPanel[] GetDetailPanels()
        {
            return new DetailPanel[0];
        }

        protected virtual void Reset()
        {
        }

        protected virtual void Save()
        {
        }

        protected void ShowMessage(string text)
        {
            this.message.Message = text;
            this.message.Visible = text != null;
            if (text != null)
                this.message.BringToFront();
        }

        private void navigationBar_SelectedItemChanged(object sender, NavigationBarItemEventArgs e)
        {
            DetailPanel page;
            if (e.Item == null || !this.detailPanels.TryGetValue(e.Item.Tag as string, out page))
                return;
            this.flashController.SelectedPanel = page;
            page.Navigate();
        }

        private void item_ModifiedChanged(object sender, EventArgs e)
        {
            bool modified = false;
            foreach (var item in this.detailPanels.Values)
                modified |= item.Modified;
            this.panelTools.Visible = modified;
        }

        /// <summary>
        /// The wait window shows the result for 1 s on success, 2 s with the error on failure.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.btnOK.Enabled = false;
            try
            {
                using (var w = new WaitForm(this.FindForm(), "Save", "Saving configuration changes..."))
                {
                    try
                    {
                        Save();
                        // A page that refused a value keeps its changes: nothing was saved.
                        foreach (var item in this.detailPanels.Values)
                            if (item.Modified)
                                return;
                        w.SetCaption("Save successful.");
                        w.SetDescription("The configuration has been saved.");
                        Thread.Sleep(1000);
                    }
                    catch (Exception ex)
                    {
                        w.SetCaption("Save failed");
                        w.SetDescription(ex.Message);
                        Thread.Sleep(2000);
                    }
                }
            }
            finally
            {
                this.btnOK.Enabled = true;
            }
        }
    }
}
