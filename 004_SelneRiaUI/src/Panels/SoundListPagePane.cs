/*
 * Shows up to eight sound resources as item panes in a flow panel, with a placeholder label when
 * there are none. The constructor replaces the designer's panes with its own fixed set and
 * forwards each pane's write-audio request as this control's WriteAudioRequired event. UpdateList
 * wraps the given details and binds them to panes by index. Dispose first empties the list, so
 * every pane is handed null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SelneRia.UI.Panels.Downloads;
using DevExpress.XtraEditors;

namespace SelneRia.UI.Panels
{
	public class SoundListPagePane : DevExpress.XtraEditors.XtraUserControl
	{
		private const int ITEM_COUNT = 8;
		private readonly LabelControl labelDescription;
		private readonly SoundItemPane[] listPanels;
		private IContainer components;
		private FlowLayoutPanel panelList;
		private SoundItemPane soundItemPane1;
		private SoundItemPane soundItemPane2;
		private SoundItemPane soundItemPane3;
		private SoundItemPane soundItemPane4;
		private SoundItemPane soundItemPane5;
		private SoundItemPane soundItemPane6;
		private SoundItemPane soundItemPane7;
		private SoundItemPane soundItemPane8;
		private readonly ResourceService resourceService = ResourceService.Default;
		private readonly List<SoundResourceItem> listItems = new List<SoundResourceItem>();

		public SoundListPagePane()
		{
			InitializeComponent();
			// Removes the eight designer panes, so only the panes created below, held in
			// listPanels, are shown and updated.
			panelList.Controls.Clear();
			listPanels = new SoundItemPane[ITEM_COUNT];
			for (int index = 0; index < listPanels.Length; index++)
			{
				var panel = new SoundItemPane();
				panel.Margin = new Padding(10);
				panelList.Controls.Add(panel);
				listPanels[index] = panel;
				panel.WriteAudioRequired += new EventHandler<Downloads.WriteAudioRequiredEventArgs>(Panel_WriteAudioRequired);
			}
			labelDescription = new LabelControl();
			labelDescription.Dock = DockStyle.Top;
			labelDescription.Text = SR.NoResourceInstalled;
			// Added last to the flow panel; UpdateList shows it only when there are no items.
			panelList.Controls.Add(labelDescription);
		}

		private void Panel_WriteAudioRequired(object sender, Downloads.WriteAudioRequiredEventArgs e)
		{
			// Re-raises the event with this control as sender and the pane's own event args; it
			// does nothing when no handler is attached.
			if (WriteAudioRequired != null)
			{
				WriteAudioRequired(this, e);
			}
		}
		public event EventHandler<WriteAudioRequiredEventArgs> WriteAudioRequired;
		protected override void Dispose(bool disposing)
		{
			try
			{
				// UpdateList touches child controls, so it runs only on the owning thread. Any
				// exception is swallowed so that disposal still goes on.
				if (!InvokeRequired) // avoid errors
				{
					UpdateList(new SoundItemDetails[0]);
				}
			}
			catch (Exception) { }
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		internal ISoundDevice Device { get; set; }

		/// <summary>
		/// Items past eight stay in listItems but get no pane. For example, ten items fill all
		/// eight panes and hide the label. A null argument or no arguments hide every pane and show
		/// the label.
		/// </summary>
		public void UpdateList(params SoundItemDetails[] items)
		{
			lock (listItems)
			{
				listItems.Clear();
				if (items != null)
				{
					foreach (var item in items)
					{
						listItems.Add(new SoundResourceItem(item));
					}
				}
			}
			for (int index = 0; index < listPanels.Length; index++)
			{
				if (index < listItems.Count)
				{
					listPanels[index].SetData(listItems[index]);
					listPanels[index].Visible = true;
				}
				else
				{
					listPanels[index].SetData(null);
					listPanels[index].Visible = false;
				}
			}
			labelDescription.Visible = listItems.Count < 1;
		}

		private void InitializeComponent()
		{
			this.panelList = new FlowLayoutPanel();
			this.soundItemPane1 = new SoundItemPane();
			this.soundItemPane2 = new SoundItemPane();
			this.soundItemPane3 = new SoundItemPane();
			this.soundItemPane4 = new SoundItemPane();
			this.soundItemPane5 = new SoundItemPane();
			this.soundItemPane6 = new SoundItemPane();
			this.soundItemPane7 = new SoundItemPane();
			this.soundItemPane8 = new SoundItemPane();
			this.panelList.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelList
			// 
			this.panelList.AutoScroll = true;
			this.panelList.BackColor = Color.FromArgb(238, 238, 238);
			this.panelList.Controls.Add(this.soundItemPane1);
			this.panelList.Controls.Add(this.soundItemPane2);
			this.panelList.Controls.Add(this.soundItemPane3);
			this.panelList.Controls.Add(this.soundItemPane4);
			this.panelList.Controls.Add(this.soundItemPane5);
			this.panelList.Controls.Add(this.soundItemPane6);
			this.panelList.Controls.Add(this.soundItemPane7);
			this.panelList.Controls.Add(this.soundItemPane8);
			this.panelList.Dock = DockStyle.Fill;
			this.panelList.Location = new Point(0, 0);
			this.panelList.Name = "panelList";
			this.panelList.Size = new Size(960, 529);
			this.panelList.TabIndex = 50;
			// 
			// soundItemPane1
			// 
			this.soundItemPane1.Appearance.BackColor = Color.White;
			this.soundItemPane1.Appearance.Options.UseBackColor = true;
			this.soundItemPane1.Location = new Point(10, 10);
			this.soundItemPane1.Margin = new Padding(10);
			this.soundItemPane1.Name = "soundItemPane1";
			this.soundItemPane1.Size = new Size(460, 112);
			this.soundItemPane1.TabIndex = 19;
			// 
			// soundItemPane2
			// 
			this.soundItemPane2.Appearance.BackColor = Color.White;
			this.soundItemPane2.Appearance.Options.UseBackColor = true;
			this.soundItemPane2.Location = new Point(490, 10);
			this.soundItemPane2.Margin = new Padding(10);
			this.soundItemPane2.Name = "soundItemPane2";
			this.soundItemPane2.Size = new Size(460, 112);
			this.soundItemPane2.TabIndex = 20;
			// 
			// soundItemPane3
			// 
			this.soundItemPane3.Appearance.BackColor = Color.White;
			this.soundItemPane3.Appearance.Options.UseBackColor = true;
			this.soundItemPane3.Location = new Point(10, 142);
			this.soundItemPane3.Margin = new Padding(10);
			this.soundItemPane3.Name = "soundItemPane3";
			this.soundItemPane3.Size = new Size(460, 112);
			this.soundItemPane3.TabIndex = 21;
			// 
			// soundItemPane4
			// 
			this.soundItemPane4.Appearance.BackColor = Color.White;
			this.soundItemPane4.Appearance.Options.UseBackColor = true;
			this.soundItemPane4.Location = new Point(490, 142);
			this.soundItemPane4.Margin = new Padding(10);
			this.soundItemPane4.Name = "soundItemPane4";
			this.soundItemPane4.Size = new Size(460, 112);
			this.soundItemPane4.TabIndex = 22;
			// 
			// soundItemPane5
			// 
			this.soundItemPane5.Appearance.BackColor = Color.White;
			this.soundItemPane5.Appearance.Options.UseBackColor = true;
			this.soundItemPane5.Location = new Point(10, 274);
			this.soundItemPane5.Margin = new Padding(10);
			this.soundItemPane5.Name = "soundItemPane5";
			this.soundItemPane5.Size = new Size(460, 112);
			this.soundItemPane5.TabIndex = 23;
			// 
			// soundItemPane6
			// 
			this.soundItemPane6.Appearance.BackColor = Color.White;
			this.soundItemPane6.Appearance.Options.UseBackColor = true;
			this.soundItemPane6.Location = new Point(490, 274);
			this.soundItemPane6.Margin = new Padding(10);
			this.soundItemPane6.Name = "soundItemPane6";
			this.soundItemPane6.Size = new Size(460, 112);
			this.soundItemPane6.TabIndex = 24;
			// 
			// soundItemPane7
			// 
			this.soundItemPane7.Appearance.BackColor = Color.White;
			this.soundItemPane7.Appearance.Options.UseBackColor = true;
			this.soundItemPane7.Location = new Point(10, 406);
			this.soundItemPane7.Margin = new Padding(10);
			this.soundItemPane7.Name = "soundItemPane7";
			this.soundItemPane7.Size = new Size(460, 112);
			this.soundItemPane7.TabIndex = 25;
			// 
			// soundItemPane8
			// 
			this.soundItemPane8.Appearance.BackColor = Color.White;
			this.soundItemPane8.Appearance.Options.UseBackColor = true;
			this.soundItemPane8.Location = new Point(490, 406);
			this.soundItemPane8.Margin = new Padding(10);
			this.soundItemPane8.Name = "soundItemPane8";
			this.soundItemPane8.Size = new Size(460, 112);
			this.soundItemPane8.TabIndex = 26;
			// 
			// SoundListPagePane
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.panelList);
			this.MinimumSize = new Size(960, 529);
			this.Name = "SoundListPane";
			this.Size = new Size(960, 529);
			this.panelList.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
