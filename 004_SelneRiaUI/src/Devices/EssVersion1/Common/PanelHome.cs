/*
 * Builds the device-config home screen as a vertical list of menu bars, one per MenuInfo passed
 * in, replacing the two bars the designer creates. Each bar carries its key in Tag and is also
 * indexed by key in dicMenus. Clicking a bar asks PanelDevice to switch to the panel with that
 * key. Selecting a bar pushes its key to PanelSkin.FocusedButtonName, and the isSelf flag makes
 * SelectedMenu ignore any set that arrives during that push. Setting SelectedMenu from outside
 * marks only the bar whose key matches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Helpers;
using System.ComponentModel;

namespace SelneRia.UI.Devices.EssVersion1.Common
{
    public partial class PanelHome : SelneRia.UI.DetailPanel
    {
        /// <summary>
        /// Maps each menu key to its bar; Navigate and SelectedMenu reach the bars only through
        /// this map.
        /// </summary>
        private readonly Dictionary<string, SelneRia.UI.Controls.MenuBar> dicMenus;

        public PanelHome(SelneRia.UI.Controls.MenuInfo[] menuList)
            : base()
        {
            this.InitializeComponent();

            this.Key = "";
            this.Title = SR.DeviceConfig;
            this.Description = "";

            this.dicMenus = new Dictionary<string, Controls.MenuBar>();

            // Removes the designer-made LED and Throttle bars so only the bars built from menuList
            // remain.
            this.panelContent.Controls.Clear();
            for (int i = 0; i < menuList.Length; i++)
            {
                SelneRia.UI.Controls.MenuInfo info = menuList[i];
                var menu = new SelneRia.UI.Controls.MenuBar();
                menu.Size = new System.Drawing.Size(594, 56);
                // Bars are 56 px tall and placed 62 px apart, leaving a 6 px gap; for example i =
                // 2 gives y = 1 + 124 = 125.
                menu.Location = new System.Drawing.Point(1, 1 + 62 * i);
                menu.Tag = info.Key;
                menu.Title = info.Caption;
                menu.Description = info.Description;
                menu.FocusedColor = Brivono.Editors.AppTheme.Default.ColorHighlight;
                menu.Selected = false;
                this.panelContent.Controls.Add(menu);
                menu.SelectedChanged += menuBar_SelectedChanged;
                menu.Click += menuBar_Click;

                // On a duplicate key the later bar replaces the earlier one in the map, but both
                // stay on the panel, so only the later bar follows SelectedMenu and Navigate.
                if (this.dicMenus.ContainsKey(info.Key))
                {
                    this.dicMenus[info.Key] = menu;
                }
                else
                {
                    this.dicMenus.Add(info.Key, menu);
                }
            }
        }

        /// <summary>
        /// Clears every bar's selection without changing selectedMenu, so a later set of the same
        /// value returns early and leaves the bars unselected.
        /// </summary>
        public override void Navigate()
        {
            foreach (var menu in this.dicMenus.Values)
            {
                menu.Selected = false;
            }

            base.Navigate();
        }

        private void menuBar_Click(object sender, EventArgs e)
        {
            var menuBar = sender as SelneRia.UI.Controls.MenuBar;
            string key = menuBar.Tag as string;
            // PanelDevice must be assigned before the user clicks a bar.
            PanelDevice.ChangePanel(key);
        }

        /// <summary>
        /// Set only while the key is handed to PanelSkin; the SelectedMenu setter returns at once
        /// while it is true.
        /// </summary>
        private volatile bool isSelf = false;
        private void menuBar_SelectedChanged(object sender, EventArgs e)
        {
            SelneRia.UI.Controls.MenuBar menuBar = sender as SelneRia.UI.Controls.MenuBar;
            // Only a bar becoming selected pushes its key; deselection does nothing.
            if (menuBar.Selected)
            {                
                 string key = menuBar.Tag as string;
                 try
                 {
                     isSelf = true;
                     PanelSkin.FocusedButtonName = key;
                 }
                 finally
                 {
                     isSelf = false;
                 }
            }
        }

        public SelneRia.Modules.PanelSoundEngine PanelSkin { get; set; }
        public DeviceConfigForm PanelDevice { get; set; }

        protected override void OnDeviceChanged(EventArgs e)
        {
            base.OnDeviceChanged(e);
        }

        private string selectedMenu = "";
        public string SelectedMenu
        {
            get { return this.selectedMenu; }
            set
            {
                if (isSelf)
                    return;

                if (this.selectedMenu == value)
                    return;

                this.selectedMenu = value;
                foreach (var pair in this.dicMenus)
                {
                    // A value that matches no key, such as "", leaves every bar unselected.
                    pair.Value.Selected =  this.selectedMenu == pair.Key;
                }
            }
        }
    }
}
