/*
 * Edits the brake sound settings of an audio configuration: an on/off switch, an effect mode, two
 * trigger percentages and a volume. Import copies the values from audioConfig into the controls
 * when it is an AudioConfig, Export writes them back, and GetModified compares the two. The
 * switch, the combo and the three bars all route their change events through ValueChanged to
 * UpdateModified. The BrakeMode property merges the switch and the combo into one enum value.
 */
using SelneRia.Devices.EssVersion2;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelneRia.UI.Devices.EssVersion3
{
    public partial class PanelBrake : DetailPanel
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public PanelBrake()
        {
            InitializeComponent();
            Key = "brake";
            Title = SelneRia.Themes.InstalledSounds.Brake;
            Description = "";
            panelCaption1.Caption = SelneRia.Themes.InstalledSounds.BrakeDescription;
            // Registered before IsOn is set to true below, so that assignment can already apply
            // the visibility rules.
            switchBrakeEnabled.EditValueChanged += delegate (Object sender, EventArgs e)
            {
                // The trigger bars show only in advanced mode and only while the switch is on. The
                // combo and the volume follow the switch alone.
                if (GlobalSettings.Default.AdvancedMode)
                    panelBrakeTriggerValue.Visible = ((DevExpress.XtraEditors.ToggleSwitch)sender).IsOn;
                else
                    panelBrakeTriggerValue.Visible = false;
                cmbBrakeEffect.Visible = ((DevExpress.XtraEditors.ToggleSwitch)sender).IsOn;
                panelBrakeVolume.Visible = ((DevExpress.XtraEditors.ToggleSwitch)sender).IsOn;
            };
            switchBrakeEnabled.IsOn = true;

            // With the text editor disabled, the user can only pick one of the two listed items.
            cmbBrakeEffect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbBrakeEffect.Properties.Items.AddRange(new object[]{
                new BrakeEffectModeData(BrakeMode.Both), new BrakeEffectModeData(BrakeMode.ForwardOnly)
            });
            cmbBrakeEffect.SelectedIndexChanged += this.ValueChanged;
            // ValueChanged is already attached here, so this initial selection goes through
            // UpdateModified too.
            cmbBrakeEffect.SelectedItem = new BrakeEffectModeData(BrakeMode.ForwardOnly);

            // Handlers are attached only after these bars are configured, so this setup does not
            // pass through UpdateModified.
            editBrakeTriggerValue1.SetParameters(20.0F, 90.0F, 75.0F, 0, 1.0F);
            editBrakeTriggerValue2.SetParameters(20.0F, 90.0F, 90.0F, 0, 1.0F);
            editBrakeVolume.SetParameters(0.0F, 200.0F, 100.0F, 0, 1.0F);

            this.switchBrakeEnabled.EditValueChanged += this.ValueChanged;
            this.editBrakeTriggerValue1.ValueChanged += this.ValueChanged;
            this.editBrakeTriggerValue2.ValueChanged += this.ValueChanged;
            this.editBrakeVolume.ValueChanged += this.ValueChanged;
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            UpdateModified();
        }

        /// <summary>
        /// Disabled while the brake sound is off, else the chosen effect.
        /// </summary>
        private BrakeMode getBrakeMode()
        {
            // The combo is read only while the switch is on. For example, with ForwardOnly
            // selected and the switch off, the result is Disabled.
            return switchBrakeEnabled.IsOn ? ((BrakeEffectModeData)cmbBrakeEffect.SelectedItem).Data : SelneRia.BrakeMode.Disabled;
        }

        /// <summary>
        /// Hilfseigenschaft Brake mode
        /// </summary>
        private BrakeMode BrakeMode
        {
            get
            {
                return getBrakeMode();
            }
            set
            {
                if (value == BrakeMode.Disabled)
                {
                    switchBrakeEnabled.IsOn = false;
                    // Disabled has no combo entry of its own, so the hidden combo is reset to ForwardOnly.
                    // Turning the sound back on then starts from a defined mode.
                    cmbBrakeEffect.SelectedItem = new BrakeEffectModeData(BrakeMode.ForwardOnly);
                }
                else
                {
                    // The switch is turned on first, so the visibility handler shows the combo
                    // before its selection is set.
                    switchBrakeEnabled.IsOn = true;
                    cmbBrakeEffect.SelectedItem = new BrakeEffectModeData(value);
                }
            }
        }

        /// <summary>
        /// Wertabgleich
        /// </summary>
        protected override bool GetModified()
        {
            // A change reported by the base class wins before any brake value is compared.
            if (base.GetModified())
                return true;
            // Without an AudioConfig there is nothing to compare, so this panel reports no changes
            // of its own.
            if (!(audioConfig is AudioConfig xx))
                return false;
            if (BrakeMode != xx.BrakeMode)
                return true;
            if (editBrakeTriggerValue1.Value != xx.BrakeInCondition1Percent)
                return true;
            if (editBrakeTriggerValue2.Value != xx.BrakeInCondition2Percent)
                return true;
            // A null volume counts as 100, as in Import. So a config with no volume and a bar at
            // 100 is not modified.
            if (editBrakeVolume.Value != (xx.BrakeVolume ?? 100))
                return true;
            return false;
        }

        /// <summary>
        /// Importfunktion
        /// </summary>
        public override void Import()
        {
            try
            {
                // Switching off hides the combo, the trigger bars and the volume through the
                // visibility handler. Disabling the switch also stops the user from turning it
                // back on.
                if (!(audioConfig is AudioConfig xx))
                {
                    switchBrakeEnabled.Enabled = false;
                    switchBrakeEnabled.IsOn = false;
                    editBrakeTriggerValue1.SetDefault();
                    editBrakeTriggerValue2.SetDefault();
                    editBrakeVolume.SetDefault();
                    return;
                }
                switchBrakeEnabled.Enabled = true;
                // The setter sets both the switch and the combo, so visibility follows the
                // imported mode.
                BrakeMode = xx.BrakeMode;
                editBrakeTriggerValue1.Value = xx.BrakeInCondition1Percent;
                editBrakeTriggerValue2.Value = xx.BrakeInCondition2Percent;
                editBrakeVolume.Value = xx.BrakeVolume ?? 100;
            }
            finally
            {
                // Runs on both paths, including the early return for a missing AudioConfig.
                base.Import();
            }
        }

        /// <summary>
        /// Exportfunktion
        /// </summary>
        public override void Export()
        {
            try
            {
                if (!(audioConfig is AudioConfig xx))
                    return;

                xx.BrakeMode = BrakeMode;
                // The byte cast drops any fraction, so 75.6 is stored as 75.
                xx.BrakeInCondition1Percent = (byte)editBrakeTriggerValue1.Value;
                xx.BrakeInCondition2Percent = (byte)editBrakeTriggerValue2.Value;
                // A non-null volume is always written. A config that had no volume gets the bar's
                // value, 100 after an import.
                xx.BrakeVolume = (byte)editBrakeVolume.Value;
            }
            finally
            {
                // Runs even when no AudioConfig is present and nothing was written.
                base.Export();
            }
        }

        #region Visual Studio Generated Code

        #region Component Designer generated code


        /// <summary>
        /// Its IsOn state alone decides whether BrakeMode reads as Disabled.
        /// </summary>
        private DevExpress.XtraEditors.ToggleSwitch switchBrakeEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Holds both trigger bars, so one Visible assignment shows or hides them together.
        /// </summary>
        private Controls.PanelControl panelBrakeTriggerValue;
        private global::SelneRia.Controls.EditBar editBrakeTriggerValue2;
        private global::SelneRia.Controls.EditBar editBrakeTriggerValue1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbBrakeEffect;
        private global::SelneRia.Controls.EditBar editBrakeVolume;
        private Controls.PanelControl panelBrakeVolume;

        #endregion
        private global::SelneRia.UI.Panels.InstalledResources.PanelCaption panelCaption1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl1;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose. The base call then
            // disposes the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::SelneRia.UI.Devices.EssVersion3.PanelBrake));
            this.switchBrakeEnabled = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelCaption1 = new global::SelneRia.UI.Panels.InstalledResources.PanelCaption();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelBrakeVolume = new global::SelneRia.UI.Controls.PanelControl();
            this.editBrakeVolume = new global::SelneRia.Controls.EditBar();
            this.cmbBrakeEffect = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelBrakeTriggerValue = new global::SelneRia.UI.Controls.PanelControl();
            this.editBrakeTriggerValue2 = new global::SelneRia.Controls.EditBar();
            this.editBrakeTriggerValue1 = new global::SelneRia.Controls.EditBar();
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).BeginInit();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.switchBrakeEnabled.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBrakeVolume)).BeginInit();
            this.panelBrakeVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBrakeEffect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBrakeTriggerValue)).BeginInit();
            this.panelBrakeTriggerValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.panelContent, "panelContent");
            // 
            // switchBrakeEnabled
            // 
            resources.ApplyResources(this.switchBrakeEnabled, "switchBrakeEnabled");
            this.switchBrakeEnabled.Name = "switchBrakeEnabled";
            this.switchBrakeEnabled.Properties.AllowFocused = false;
            this.switchBrakeEnabled.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("switchBrakeEnabled.Properties.Appearance.Font")));
            this.switchBrakeEnabled.Properties.Appearance.Options.UseFont = true;
            this.switchBrakeEnabled.Properties.OffText = resources.GetString("switchBrakeEnabled.Properties.OffText");
            this.switchBrakeEnabled.Properties.OnText = resources.GetString("switchBrakeEnabled.Properties.OnText");
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panelCaption1);
            this.flowLayoutPanel1.Controls.Add(this.labelControl4);
            this.flowLayoutPanel1.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // panelCaption1
            // 
            this.panelCaption1.AudioType = global::SelneRia.AudioType.Brake;
            this.panelCaption1.Caption = "Brake sound component.";
            resources.ApplyResources(this.panelCaption1, "panelCaption1");
            this.panelCaption1.Name = "panelCaption1";
            this.panelCaption1.Profile = global::SelneRia.VehicleTypes.None;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.LineVisible = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.panelBrakeVolume);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.switchBrakeEnabled);
            this.panelControl1.Controls.Add(this.cmbBrakeEffect);
            this.panelControl1.Controls.Add(this.panelBrakeTriggerValue);
            this.panelControl1.Name = "panelControl1";
            // 
            // panelBrakeVolume
            // 
            this.panelBrakeVolume.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBrakeVolume.Controls.Add(this.editBrakeVolume);
            resources.ApplyResources(this.panelBrakeVolume, "panelBrakeVolume");
            this.panelBrakeVolume.Name = "panelBrakeVolume";
            // 
            // editBrakeVolume
            // 
            this.editBrakeVolume.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editBrakeVolume.Appearance.Font")));
            this.editBrakeVolume.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.editBrakeVolume, "editBrakeVolume");
            this.editBrakeVolume.Name = "editBrakeVolume";
            this.editBrakeVolume.ReadOnly = false;
            this.editBrakeVolume.Value = 0F;
            // 
            // cmbBrakeEffect
            // 
            resources.ApplyResources(this.cmbBrakeEffect, "cmbBrakeEffect");
            this.cmbBrakeEffect.Name = "cmbBrakeEffect";
            this.cmbBrakeEffect.Properties.AllowFocused = false;
            this.cmbBrakeEffect.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbBrakeEffect.Properties.Appearance.Font")));
            this.cmbBrakeEffect.Properties.Appearance.Options.UseFont = true;
            this.cmbBrakeEffect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbBrakeEffect.Properties.Buttons"))))});
            // 
            // panelBrakeTriggerValue
            // 
            this.panelBrakeTriggerValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBrakeTriggerValue.Controls.Add(this.editBrakeTriggerValue2);
            this.panelBrakeTriggerValue.Controls.Add(this.editBrakeTriggerValue1);
            resources.ApplyResources(this.panelBrakeTriggerValue, "panelBrakeTriggerValue");
            this.panelBrakeTriggerValue.Name = "panelBrakeTriggerValue";
            // 
            // editBrakeTriggerValue2
            // 
            this.editBrakeTriggerValue2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editBrakeTriggerValue2.Appearance.Font")));
            this.editBrakeTriggerValue2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.editBrakeTriggerValue2, "editBrakeTriggerValue2");
            this.editBrakeTriggerValue2.Name = "editBrakeTriggerValue2";
            this.editBrakeTriggerValue2.ReadOnly = false;
            this.editBrakeTriggerValue2.Value = 0F;
            // 
            // editBrakeTriggerValue1
            // 
            this.editBrakeTriggerValue1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("editBrakeTriggerValue1.Appearance.Font")));
            this.editBrakeTriggerValue1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.editBrakeTriggerValue1, "editBrakeTriggerValue1");
            this.editBrakeTriggerValue1.Name = "editBrakeTriggerValue1";
            this.editBrakeTriggerValue1.ReadOnly = false;
            this.editBrakeTriggerValue1.Value = 0F;
            // 
            // PanelBrake
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PanelBrake.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Name = "PanelBrake";
            ((System.ComponentModel.ISupportInitialize)(this.panelContent)).EndInit();
            this.panelContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.switchBrakeEnabled.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBrakeVolume)).EndInit();
            this.panelBrakeVolume.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbBrakeEffect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBrakeTriggerValue)).EndInit();
            this.panelBrakeTriggerValue.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
