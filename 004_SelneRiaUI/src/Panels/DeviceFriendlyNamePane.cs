/*
 * Shows a device name in a label and lets the user edit it in place. The edit button or a
 * double-click on the label puts a reused TextEdit over the label. The button, now OK, or Enter
 * commits the name; Cancel or Esc discards it. A commit trims the text and raises
 * FriendlyNameChanging, and the label changes only when a handler is attached and none sets
 * Cancel. The deviceNameEditing flag decides whether the edit button opens the editor or commits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using SelneRia.Themes;


namespace SelneRia.UI.Panels
{
	public partial class DeviceFriendlyNamePane : DevExpress.XtraEditors.XtraUserControl
	{
		#region --- EVENTS ------

		/// <summary>
		/// Raised before the label changes. A handler can set Cancel to keep the old name. With no
		/// handlers attached, the label is never updated.
		/// </summary>
		public event EventHandler<FriendlyNameChangingEventArgs> FriendlyNameChanging;

		#endregion


		#region --- VARIABLES ------

		/// <summary>
		/// True while the editor is shown. It switches btnDeviceNameEdit between opening the editor
		/// and committing.
		/// </summary>
		private volatile bool deviceNameEditing = false;

		#endregion


		#region --- CONTROLS ------

		private TextEdit editorDeviceName;

		#endregion


		public DeviceFriendlyNamePane()
		{
			InitializeComponent();

			btnDeviceNameEdit.Click += btnDeviceNameEdit_Click;
			btnDeviceNameEdit_Cancel.Click += btnDeviceNameEdit_Cancel_Click;
			labelFriendlyName.DoubleClick += labelFriendlyName_DoubleClick;

			// Starts in display mode, with the cancel button hidden.
			DisableDeviceNameEditor();

			btnDeviceNameEdit_Cancel.Image = ThemeResources.cancel_16;
		}


		#region --- CONTROL EVENTS ------

		/// <summary>
		/// Enables the device name editor
		/// </summary>
		private void EnableDeviceNameEditor()
		{
			LabelControl labelControl = labelFriendlyName;

			// Created only on first use and added to the label's parent. Its handlers are hooked
			// here once, so reopening the editor does not attach them twice.
			if (editorDeviceName == null)
			{
				editorDeviceName = new TextEdit();
				editorDeviceName.ForeColor = Color.White;
				labelControl.Parent.Controls.Add(editorDeviceName);
				editorDeviceName.Visible = false;

				editorDeviceName.KeyDown += editorDeviceName_KeyDown;
				editorDeviceName.GotFocus += editorDeviceName_GotFocus;
			}

			editorDeviceName.Text = labelControl.Text;
			editorDeviceName.Font = labelControl.Font;
			// Shifts and widens the editor to cover the label. A label at (4, 4) with width 249
			// gives an editor at (2, 3) with width 253.
			editorDeviceName.Location = new Point(labelControl.Location.X - 2, labelControl.Location.Y - 1);
			editorDeviceName.Width = labelControl.Width + 4;
			editorDeviceName.Visible = true;

			editorDeviceName.ForeColor = Color.White;

			// Tag to keep original label before clicking OK
			editorDeviceName.Tag = labelControl;

			editorDeviceName.BringToFront();

			btnDeviceNameEdit.Image = ThemeResources.accept_16;
			btnDeviceNameEdit.Text = "OK";
			btnDeviceNameEdit.ToolTip = "Accept the device name.";

			btnDeviceNameEdit_Cancel.Visible = true;

			deviceNameEditing = true;
		}

		/// <summary>
		/// Disables the device name editor
		/// </summary>
		private void DisableDeviceNameEditor()
		{
			btnDeviceNameEdit.Image = ThemeResources.edit_16;
			btnDeviceNameEdit.Text = "Edit";
			btnDeviceNameEdit.ToolTip = "Change the device name.";

			btnDeviceNameEdit_Cancel.Visible = false;

			if (editorDeviceName != null)
			{
				editorDeviceName.Text = "";
				editorDeviceName.Visible = false;
			}

			deviceNameEditing = false;
		}

		/// <summary>
		/// Changes the device name
		/// </summary>
		private void ChangeDeviceName()
		{
			// A blank or whitespace-only entry returns without raising the event, so the label
			// keeps its old text.
			string name = editorDeviceName.Text.Trim();

			if (string.IsNullOrWhiteSpace(name))
				return;


			if (FriendlyNameChanging != null)
			{
				// Notify
				var changingArgs = new FriendlyNameChangingEventArgs(false, name);

				FriendlyNameChanging(this, changingArgs);

				if (changingArgs.Cancel)
					return;


				// Change
				labelFriendlyName.Text = name;
			}
		}

		/// <summary>
		/// Handles button
		/// </summary>
		private void btnDeviceNameEdit_Click(object sender, EventArgs e)
		{
			// Commits and then closes the editor, even when the name was rejected or canceled.
			if (deviceNameEditing)
			{
				ChangeDeviceName();
				DisableDeviceNameEditor();
			}
			else
				EnableDeviceNameEditor();
		}

		/// <summary>
		/// Handles button
		/// </summary>
		private void btnDeviceNameEdit_Cancel_Click(object sender, EventArgs e)
		{
			DisableDeviceNameEditor();
		}

		/// <summary>
		/// Reopening while already editing reloads the label text and discards what was typed.
		/// </summary>
		private void labelFriendlyName_DoubleClick(object sender, EventArgs e)
		{
			EnableDeviceNameEditor();
		}

		/// <summary>
		/// Handle keys
		/// </summary>
		private void editorDeviceName_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter
			if (e.KeyCode == Keys.Enter)
			{
				ChangeDeviceName();
				DisableDeviceNameEditor();
				return;
			}

			// Esc
			if (e.KeyCode == Keys.Escape)
			{
				DisableDeviceNameEditor();
			}
		}

		/// <summary>
		/// Selects everything on focus, so typing replaces the whole name.
		/// </summary>
		private void editorDeviceName_GotFocus(object sender, EventArgs e)
		{
			(sender as TextEdit).SelectAll();
		}

		#endregion


		/// <summary>
		/// Value
		/// </summary>
		[Browsable(false)]
		public string Value
		{
			get { return labelFriendlyName.Text; }
			// Writes the label directly without raising FriendlyNameChanging.
			set { labelFriendlyName.Text = value; }
		}
	}

}
