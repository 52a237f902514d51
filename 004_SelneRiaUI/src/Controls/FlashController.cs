using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SelneRia.UI.Controls
{
    /// <summary>
    /// Shows one page at a time in a scrollable host: every page is added to the host at once,
    /// hidden, and selecting one shows it (docked at the top, scrolled to its start) and hides
    /// the one before, raising SelectedIndexChanged.
    /// </summary>
    public class FlashController
    {
        private readonly XtraScrollableControl host;
        private readonly Dictionary<string, DetailPanel> panels;
        private DetailPanel selectedPanel;

        public FlashController(XtraScrollableControl host, Dictionary<string, DetailPanel> panels, string selectedKey)
        {
            this.host = host;
            this.panels = panels;
            host.AutoScroll = true;
            foreach (var panel in panels.Values)
            {
                panel.Visible = false;
                panel.Dock = DockStyle.Top;
                host.Controls.Add(panel);
            }
            DetailPanel selected;
            if (selectedKey != null && panels.TryGetValue(selectedKey, out selected))
                Show(selected);
        }

        public event EventHandler SelectedIndexChanged;

        public DetailPanel SelectedPanel
        {
            get { return selectedPanel; }
            set
            {
                if (selectedPanel == value)
                    return;
                Show(value);
                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        private void Show(DetailPanel panel)
        {
            host.SuspendLayout();
            if (selectedPanel != null)
                selectedPanel.Visible = false;
            selectedPanel = panel;
            if (panel != null)
            {
                panel.Visible = true;
                host.AutoScrollPosition = new System.Drawing.Point(0, 0);
            }
            host.ResumeLayout();
        }
    }
}
