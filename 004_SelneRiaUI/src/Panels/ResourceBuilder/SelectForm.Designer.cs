namespace SelneRia.UI.Panels.ResourceBuilder
{
    partial class SelectForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectForm));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelCaption = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEngine = new SelneRia.UI.Panels.ResourceBuilder.ComponentPane();
            this.btnBrake = new SelneRia.UI.Panels.ResourceBuilder.ComponentPane();
            this.btnTurbo = new SelneRia.UI.Panels.ResourceBuilder.ComponentPane();
            this.btnCarCustom = new SelneRia.UI.Panels.ResourceBuilder.ComponentPane();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAircraftEngine = new SelneRia.UI.Panels.ResourceBuilder.ComponentPane();
            this.btnAircraftCustom = new SelneRia.UI.Panels.ResourceBuilder.ComponentPane();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBoatEngine = new SelneRia.UI.Panels.ResourceBuilder.ComponentPane();
            this.btnBoatCustom = new SelneRia.UI.Panels.ResourceBuilder.ComponentPane();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.labelCaption);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.labelControl1);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.labelControl2);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // labelCaption
            // 
            this.labelCaption.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelCaption.Appearance.Font")));
            this.labelCaption.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelCaption, "labelCaption");
            this.labelCaption.Name = "labelCaption";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.btnEngine);
            this.flowLayoutPanel2.Controls.Add(this.btnBrake);
            this.flowLayoutPanel2.Controls.Add(this.btnTurbo);
            this.flowLayoutPanel2.Controls.Add(this.btnCarCustom);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // btnEngine
            // 
            this.btnEngine.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnEngine.Appearance.BackColor")));
            this.btnEngine.Appearance.Options.UseBackColor = true;
            this.btnEngine.Checked = false;
            this.btnEngine.Component = SelneRia.SoundComponentType.Engine;
            resources.ApplyResources(this.btnEngine, "btnEngine");
            this.btnEngine.Name = "btnEngine";
            this.btnEngine.Profile = SelneRia.VehicleTypes.Vehicle;
            // 
            // btnBrake
            // 
            this.btnBrake.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnBrake.Appearance.BackColor")));
            this.btnBrake.Appearance.Options.UseBackColor = true;
            this.btnBrake.Checked = false;
            this.btnBrake.Component = SelneRia.SoundComponentType.Brake;
            resources.ApplyResources(this.btnBrake, "btnBrake");
            this.btnBrake.Name = "btnBrake";
            this.btnBrake.Profile = SelneRia.VehicleTypes.Vehicle;
            // 
            // btnTurbo
            // 
            this.btnTurbo.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnTurbo.Appearance.BackColor")));
            this.btnTurbo.Appearance.Options.UseBackColor = true;
            this.btnTurbo.Checked = false;
            this.btnTurbo.Component = SelneRia.SoundComponentType.Turbo;
            resources.ApplyResources(this.btnTurbo, "btnTurbo");
            this.btnTurbo.Name = "btnTurbo";
            this.btnTurbo.Profile = SelneRia.VehicleTypes.Vehicle;
            // 
            // btnCarCustom
            // 
            this.btnCarCustom.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnCarCustom.Appearance.BackColor")));
            this.btnCarCustom.Appearance.Options.UseBackColor = true;
            this.btnCarCustom.Checked = false;
            this.btnCarCustom.Component = SelneRia.SoundComponentType.Custom;
            resources.ApplyResources(this.btnCarCustom, "btnCarCustom");
            this.btnCarCustom.Name = "btnCarCustom";
            this.btnCarCustom.Profile = SelneRia.VehicleTypes.Vehicle;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.btnAircraftEngine);
            this.flowLayoutPanel3.Controls.Add(this.btnAircraftCustom);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // btnAircraftEngine
            // 
            this.btnAircraftEngine.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnAircraftEngine.Appearance.BackColor")));
            this.btnAircraftEngine.Appearance.Options.UseBackColor = true;
            this.btnAircraftEngine.Checked = false;
            this.btnAircraftEngine.Component = SelneRia.SoundComponentType.Engine;
            resources.ApplyResources(this.btnAircraftEngine, "btnAircraftEngine");
            this.btnAircraftEngine.Name = "btnAircraftEngine";
            this.btnAircraftEngine.Profile = SelneRia.VehicleTypes.Aircraft;
            // 
            // btnAircraftCustom
            // 
            this.btnAircraftCustom.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnAircraftCustom.Appearance.BackColor")));
            this.btnAircraftCustom.Appearance.Options.UseBackColor = true;
            this.btnAircraftCustom.Checked = false;
            this.btnAircraftCustom.Component = SelneRia.SoundComponentType.Custom;
            resources.ApplyResources(this.btnAircraftCustom, "btnAircraftCustom");
            this.btnAircraftCustom.Name = "btnAircraftCustom";
            this.btnAircraftCustom.Profile = SelneRia.VehicleTypes.Aircraft;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Appearance.Font")));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Name = "btnOK";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Appearance.Font")));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // flowLayoutPanel4
            // 
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Controls.Add(this.btnBoatEngine);
            this.flowLayoutPanel4.Controls.Add(this.btnBoatCustom);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // btnBoatEngine
            // 
            this.btnBoatEngine.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("componentPane1.Appearance.BackColor")));
            this.btnBoatEngine.Appearance.Options.UseBackColor = true;
            this.btnBoatEngine.Checked = false;
            this.btnBoatEngine.Component = SelneRia.SoundComponentType.Engine;
            resources.ApplyResources(this.btnBoatEngine, "btnBoatEngine");
            this.btnBoatEngine.Name = "btnBoatEngine";
            this.btnBoatEngine.Profile = SelneRia.VehicleTypes.Boat;
            // 
            // btnBoatCustom
            // 
            this.btnBoatCustom.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("componentPane2.Appearance.BackColor")));
            this.btnBoatCustom.Appearance.Options.UseBackColor = true;
            this.btnBoatCustom.Checked = false;
            this.btnBoatCustom.Component = SelneRia.SoundComponentType.Custom;
            resources.ApplyResources(this.btnBoatCustom, "btnBoatCustom");
            this.btnBoatCustom.Name = "btnBoatCustom";
            this.btnBoatCustom.Profile = SelneRia.VehicleTypes.Boat;
            // 
            // SelectForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SelectForm";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelCaption;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private ComponentPane btnEngine;
        private ComponentPane btnBrake;
        private ComponentPane btnTurbo;
        private ComponentPane btnCarCustom;
        private ComponentPane btnAircraftEngine;
        private ComponentPane btnAircraftCustom;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private ComponentPane btnBoatEngine;
        private ComponentPane btnBoatCustom;
    }
}
