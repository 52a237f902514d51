/*
 * Edits serial-port and protocol options held in an IAppSettings instance. The constructor fills
 * the baud-rate list and wires the events, OnLoad copies the stored baud rate, retry count and the
 * two protocol flags and the block length into the editors, and the OK handler writes them back
 * through SetSerialPortSettings and SetProtocal. Cancel closes the dialog through its preset
 * DialogResult. A save error is shown in a message box and not thrown on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SelneRia;

namespace SelneRia.UI.Forms
{
	public class OptionsForm : XtraForm
	{
		private readonly IAppSettings settings;

		private IContainer components;

		private LabelControl labelControl2;

		private ComboBoxEdit cmbBaudRate;

		private LabelControl labelControl6;

		private SimpleButton btnOK;

		private SimpleButton btnCancel;

		private CheckEdit chkAllowMultiReadWrite;

		private SpinEdit numMaxBlockLength;

		private SpinEdit numRetryCount;

		private LabelControl labelControl1;

		private LabelControl labelControl3;

		private LabelControl labelControl4;

		private CheckEdit chkAutomaticBaudrate;

		public OptionsForm(IAppSettings settings)
		{
			this.settings = settings;
			InitializeComponent();
			// Turning off text editing means the user can only pick one of the listed rates.
			this.cmbBaudRate.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.cmbBaudRate.Properties.Items.AddRange(SerialBaudRateHelper.ValidBaudRates);
			// This first rate is only a placeholder until OnLoad selects the stored one.
			this.cmbBaudRate.SelectedIndex = 0;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.chkAllowMultiReadWrite.CheckedChanged += new EventHandler(this.chkAllowMultiReadWrite_CheckedChanged);
		}

		private void chkAllowMultiReadWrite_CheckedChanged(object sender, EventArgs e)
		{
			// The block length can be edited only while multi-register read/write is checked.
			this.numMaxBlockLength.Enabled = this.chkAllowMultiReadWrite.Checked;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			SerialPortSettings? nullable = this.settings.GetSerialPortSettings();
			// With no stored port settings, the combo falls back to 921600.
			if (!nullable.HasValue)
			{
				this.cmbBaudRate.SelectedItem = 921600;
			}
			else
			{
				this.cmbBaudRate.SelectedItem = nullable.Value.BaudRate;
			}
			this.numRetryCount.Value = (long)this.settings.ProtocalMaxRetryCount;
			this.chkAutomaticBaudrate.Checked = this.settings.ProtocalAllowAutomaticBaudrate;
			this.chkAllowMultiReadWrite.Checked = this.settings.ProtocalAllowMultiReadWrite;
			this.numMaxBlockLength.Value = (long)(int)this.settings.ProtocalMaxBlockLength;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// The combo holds boxed ints, which this cast unboxes. The spin editors give
				// decimals, which are narrowed to int and ushort for SetProtocal.
				this.settings.SetSerialPortSettings((int)this.cmbBaudRate.SelectedItem);
				base.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.settings.SetProtocal((int)this.numRetryCount.Value, this.chkAutomaticBaudrate.Checked, this.chkAllowMultiReadWrite.Checked, (ushort)this.numMaxBlockLength.Value);
			}
			catch (Exception exception)
			{
				XtraMessageBox.Show(this, string.Concat("Failed to save settings. Error:", exception.Message));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelControl2 = new LabelControl();
			this.cmbBaudRate = new ComboBoxEdit();
			this.labelControl6 = new LabelControl();
			this.btnOK = new SimpleButton();
			this.btnCancel = new SimpleButton();
			this.chkAllowMultiReadWrite = new CheckEdit();
			this.numMaxBlockLength = new SpinEdit();
			this.numRetryCount = new SpinEdit();
			this.labelControl1 = new LabelControl();
			this.labelControl3 = new LabelControl();
			this.labelControl4 = new LabelControl();
			this.chkAutomaticBaudrate = new CheckEdit();
			this.cmbBaudRate.Properties.BeginInit();
			this.chkAllowMultiReadWrite.Properties.BeginInit();
			this.numMaxBlockLength.Properties.BeginInit();
			this.numRetryCount.Properties.BeginInit();
			this.chkAutomaticBaudrate.Properties.BeginInit();
			base.SuspendLayout();
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 11f, FontStyle.Bold);
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Appearance.Options.UseTextOptions = true;
			this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.labelControl2.Location = new System.Drawing.Point(27, 51);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(201, 24);
			this.labelControl2.TabIndex = 6;
			this.labelControl2.Text = "RS-485 Baud Rate:";
			this.cmbBaudRate.Location = new System.Drawing.Point(247, 50);
			this.cmbBaudRate.Name = "cmbBaudRate";
			this.cmbBaudRate.Properties.AllowFocused = false;
			this.cmbBaudRate.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 11f);
			this.cmbBaudRate.Properties.Appearance.Options.UseFont = true;
			this.cmbBaudRate.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Consolas", 11f);
			this.cmbBaudRate.Properties.AppearanceDropDown.Options.UseFont = true;
			this.cmbBaudRate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.cmbBaudRate.Size = new System.Drawing.Size(259, 26);
			this.cmbBaudRate.TabIndex = 7;
			this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 11f, FontStyle.Bold);
			this.labelControl6.Appearance.Options.UseFont = true;
			this.labelControl6.Appearance.Options.UseTextOptions = true;
			this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl6.Location = new System.Drawing.Point(509, 52);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(89, 23);
			this.labelControl6.TabIndex = 9;
			this.labelControl6.Text = "bits/s";
			this.btnOK.AllowFocus = false;
			this.btnOK.Appearance.Font = new System.Drawing.Font("Tahoma", 11f, FontStyle.Bold);
			this.btnOK.Appearance.Options.UseFont = true;
			this.btnOK.Location = new System.Drawing.Point(13, 342);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(154, 30);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "OK";
			this.btnCancel.AllowFocus = false;
			this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 11f, FontStyle.Bold);
			this.btnCancel.Appearance.Options.UseFont = true;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(485, 342);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(154, 30);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "Cancel";
			this.chkAllowMultiReadWrite.Location = new System.Drawing.Point(27, 136);
			this.chkAllowMultiReadWrite.Name = "chkAllowMultiReadWrite";
			this.chkAllowMultiReadWrite.Properties.AllowFocused = false;
			this.chkAllowMultiReadWrite.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11f, FontStyle.Bold);
			this.chkAllowMultiReadWrite.Properties.Appearance.Options.UseFont = true;
			this.chkAllowMultiReadWrite.Properties.Caption = "Allow Multi-Register Read/Write";
			this.chkAllowMultiReadWrite.Size = new System.Drawing.Size(429, 30);
			this.chkAllowMultiReadWrite.TabIndex = 13;
			this.numMaxBlockLength.EditValue = new decimal(new int[] { 32, 0, 0, 0 });
			this.numMaxBlockLength.Location = new System.Drawing.Point(247, 169);
			this.numMaxBlockLength.Name = "numMaxBlockLength";
			this.numMaxBlockLength.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 11f);
			this.numMaxBlockLength.Properties.Appearance.Options.UseFont = true;
			this.numMaxBlockLength.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.numMaxBlockLength.Size = new System.Drawing.Size(259, 26);
			this.numMaxBlockLength.TabIndex = 14;
			this.numRetryCount.EditValue = new decimal(new int[] { 5, 0, 0, 0 });
			this.numRetryCount.Location = new System.Drawing.Point(247, 226);
			this.numRetryCount.Name = "numRetryCount";
			this.numRetryCount.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 11f);
			this.numRetryCount.Properties.Appearance.Options.UseFont = true;
			this.numRetryCount.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			this.numRetryCount.Size = new System.Drawing.Size(259, 26);
			this.numRetryCount.TabIndex = 15;
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 11f, FontStyle.Bold);
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Appearance.Options.UseTextOptions = true;
			this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.labelControl1.Location = new System.Drawing.Point(27, 168);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(201, 24);
			this.labelControl1.TabIndex = 16;
			this.labelControl1.Text = "Max Block Length:";
			this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 11f, FontStyle.Bold);
			this.labelControl3.Appearance.Options.UseFont = true;
			this.labelControl3.Appearance.Options.UseTextOptions = true;
			this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl3.Location = new System.Drawing.Point(509, 228);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(89, 23);
			this.labelControl3.TabIndex = 17;
			this.labelControl3.Text = "times";
			this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 11f, FontStyle.Bold);
			this.labelControl4.Appearance.Options.UseFont = true;
			this.labelControl4.Appearance.Options.UseTextOptions = true;
			this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl4.Location = new System.Drawing.Point(509, 171);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(89, 23);
			this.labelControl4.TabIndex = 18;
			this.labelControl4.Text = "registers";
			this.chkAutomaticBaudrate.Location = new System.Drawing.Point(27, 101);
			this.chkAutomaticBaudrate.Name = "chkAutomaticBaudrate";
			this.chkAutomaticBaudrate.Properties.AllowFocused = false;
			this.chkAutomaticBaudrate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11f, FontStyle.Bold);
			this.chkAutomaticBaudrate.Properties.Appearance.Options.UseFont = true;
			this.chkAutomaticBaudrate.Properties.Caption = "Automatic Baud Rate";
			this.chkAutomaticBaudrate.Size = new System.Drawing.Size(429, 30);
			this.chkAutomaticBaudrate.TabIndex = 19;
			this.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(651, 384);
			base.Controls.Add(this.chkAutomaticBaudrate);
			base.Controls.Add(this.labelControl4);
			base.Controls.Add(this.labelControl3);
			base.Controls.Add(this.labelControl1);
			base.Controls.Add(this.numRetryCount);
			base.Controls.Add(this.numMaxBlockLength);
			base.Controls.Add(this.chkAllowMultiReadWrite);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.labelControl2);
			base.Controls.Add(this.cmbBaudRate);
			base.Controls.Add(this.labelControl6);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "OptionsForm";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			this.Text = "Options";
			this.cmbBaudRate.Properties.EndInit();
			this.chkAllowMultiReadWrite.Properties.EndInit();
			this.numMaxBlockLength.Properties.EndInit();
			this.numRetryCount.Properties.EndInit();
			this.chkAutomaticBaudrate.Properties.EndInit();
			base.ResumeLayout(false);
		}
	}
}
