/*
 * Shows a dialog that returns one resource package, picked either from a downloads pane with the
 * Install button or from a local file with Load From File. A chosen MP3 or WAV file is first built
 * into an .rcx file by ResBuilderExec. Any file that gets past the dialog, converted or not, is
 * then read by ResourcePackage.FromZip. The caller reads SelectedPackage once the dialog closes
 * with DialogResult.OK. The pane can also raise WriteAudioRequired, and that request goes straight
 * to WriteAudioForm with this form's device and vehicle id.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Brivono;
using SelneRia;
using DevExpress.XtraEditors;

namespace SelneRia.UI
{
    public class LocalResourcesForm : XtraForm
    {
        private readonly DeviceEntry device;
        private readonly byte vehicleId;

        private System.ComponentModel.IContainer components;
        private SelneRia.UI.Panels.Downloads.DownloadsPane paneDownloads;
        private SimpleButton btnInstall;
        private SimpleButton btnLoadFromFile;
        private SimpleButton btnCancel;

        /// <summary>
        /// The Custom initializer never shows, because the constructor replaces it before any other
        /// member reads the field.
        /// </summary>
        private readonly SoundComponentType componentType = SoundComponentType.Custom;

        public LocalResourcesForm(DeviceEntry device, byte vehicleId, SoundComponentType componentType)
        {
            this.device = device;
            this.vehicleId = vehicleId;
            this.componentType = componentType;
            InitializeComponent();
            // Engine keeps the resource title unchanged; any other type appends " - " and its enum
            // name in upper case.
            if (this.componentType != SoundComponentType.Engine)
            {
                this.Text = this.Text + " - " + EnumHelper.GetName(typeof(SoundComponentType), this.componentType).ToUpper();
            }

            paneDownloads.SelectedPackageChanged += new EventHandler(paneDownloads_SelectedPackageChanged);
            paneDownloads.WriteAudioRequired += new EventHandler<Panels.Downloads.WriteAudioRequiredEventArgs>(paneDownloads_WriteAudioRequired);
            // If reading the theme colour throws, the buttons keep the colours loaded from
            // resources in InitializeComponent.
            try
            {
                System.Drawing.Color blue = Brivono.Editors.AppTheme.Default.ColorHighlight;
                btnInstall.Appearance.BackColor = blue;
                btnInstall.Appearance.BackColor2 = blue;
                btnInstall.Appearance.BorderColor = blue;
                btnLoadFromFile.Appearance.BackColor = blue;
                btnLoadFromFile.Appearance.BackColor2 = blue;
                btnLoadFromFile.Appearance.BorderColor = blue;
            }
            catch (Exception)
            {
            }

            btnInstall.Click += new EventHandler(btnInstall_Click);
            btnLoadFromFile.Click += new EventHandler(btnLoadFromFile_Click);
        }
        /// <summary>
        /// Install is enabled only while the pane has a selected package, so clicking it normally
        /// finds a package.
        /// </summary>
        private void paneDownloads_SelectedPackageChanged(object sender, EventArgs e)
        {
            if (paneDownloads.SelectedPackage == null)
            {
                btnInstall.Enabled = false;
                return;
            }
            btnInstall.Enabled = true;
        }
        /// <summary>
        /// These filters override the designer defaults (install button shown, no product filter,
        /// Engine type). Hiding the pane's own install button leaves this form's Install button as
        /// the only way to pick from the list.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            paneDownloads.InstallButtonVisible = false;
            paneDownloads.ProductIdFilter = device.FirmwareId;
            paneDownloads.TypeFilter = this.componentType;
        }

        private void paneDownloads_WriteAudioRequired(object sender, Panels.Downloads.WriteAudioRequiredEventArgs e)
        {
            WriteAudioForm.WriteAudio(this, SelneRia.RCPlusSubject.UserSettings, device, vehicleId, e.Data, 0, true);
        }

        /// <summary>
        /// Set by either button before the dialog closes with OK; it stays null if the user
        /// cancels.
        /// </summary>
        public ResourcePackage SelectedPackage { get; set; }
        /// <summary>
        /// Setting DialogResult closes the modal dialog, so with no selection the form simply stays
        /// open.
        /// </summary>
        private void btnInstall_Click(object sender, EventArgs e)
        {
            SelectedPackage = paneDownloads.SelectedPackage;
            if (SelectedPackage == null)
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnLoadFromFile_Click(object sender, EventArgs e)
        {
            // The button is disabled while its handler runs, and the finally block restores it on
            // every exit, including each early return.
            btnLoadFromFile.Enabled = false;
            btnLoadFromFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = "Open Resource File...";
                // Only the Unknown (all) component type offers raw MP3/WAV in the filter; single components
                // are offered .rcx files only, though "All Files" still lets any extension
                // through.
                if (this.componentType == SoundComponentType.Unknown)
                {
                    dlg.Filter = "Audio Resource File(*.rcx;*.mp3;*.wav)|*.rcx;*.mp3;*.wav|All Files(*.*)|*.*";
                }
                else
                {
                    dlg.Filter = "Audio Resource File(*.rcx)|*.rcx|All Files(*.*)|*.*";
                }
                if (dlg.ShowDialog(TopLevelControl) != DialogResult.OK)
                {
                    return;
                }
                string file = dlg.FileName;
                if (string.IsNullOrEmpty(file))
                {
                    XtraMessageBox.Show(this, "Please select one rcx file.", "Note");
                    return;
                }
                if (!System.IO.File.Exists(file))
                {
                    XtraMessageBox.Show(this, "The selected file is NOT exists.", "NOte");
                    return;
                }

                // The extension is lower-cased, so "song.MP3" takes the same branch as "song.mp3".
                switch (Path.GetExtension(file).ToLower())
                {
                    case ".mp3":
                    case ".wav":
                        try
                        {
                            VehicleTypes vehicleType = this.device.VehicleTypes;
                            // The audio extension is replaced by the vehicle type's enum name plus
                            // ".rcx"; for example "song.wav" becomes "song.<VehicleTypes
                            // name>.rcx" in the same folder.
                            string exportFile = Path.ChangeExtension(file, "." + vehicleType + ".rcx");
                            if (System.IO.File.Exists(exportFile))
                            {
                                System.IO.File.Delete(exportFile);
                            }
                            // The package name is the input file name without its extension, for
                            // example "song" for "song.wav".
                            ResBuilderExec.Build(Path.GetFileNameWithoutExtension(file), file, vehicleType, exportFile);
                            // The path is replaced only after Build returns, so the error message
                            // above still shows the input audio file. The path reads the converted
                            // .rcx from here on.
                            file = exportFile;
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(this, "Failed to convert audio to rcx file. \r\n\r\n InputFile:" + file + "\r\n\r\n ERROR:" + ex.Message, "Error");
                            return;
                        }
                        // A successful conversion falls into the .rcx branch, which loads the new
                        // file.
                        goto default;
                    case ".rcx":
                    // Any other extension, reachable through "All Files", is also tried as a
                    // package archive.
                    default:
                        try
                        {
                            this.SelectedPackage = ResourcePackage.FromZip(file);
                            // If FromZip returns null, the dialog stays open and no message is
                            // shown.
                            if (this.SelectedPackage != null)
                            {
                                this.DialogResult = DialogResult.OK;
                            }
                            return;
                        }
                        catch (Exception ex)
                        {
                            XtraMessageBox.Show(this, "Failed to read rcx file. \r\n\r\n " + ex.Message, "Error");
                            return;
                        }
                }
            }
            finally
            {
                btnLoadFromFile.Enabled = true;
                btnLoadFromFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter triggers btnInstall as the AcceptButton, and btnCancel closes the dialog with
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalResourcesForm));
            this.paneDownloads = new SelneRia.UI.Panels.Downloads.DownloadsPane();
            this.btnInstall = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoadFromFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // paneDownloads
            // 
            resources.ApplyResources(this.paneDownloads, "paneDownloads");
            this.paneDownloads.InstallButtonVisible = true;
            this.paneDownloads.Name = "paneDownloads";
            this.paneDownloads.ProductIdFilter = null;
            this.paneDownloads.TypeFilter = SoundComponentType.Engine;
            // 
            // btnInstall
            // 
            resources.ApplyResources(this.btnInstall, "btnInstall");
            this.btnInstall.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnInstall.Appearance.BackColor")));
            this.btnInstall.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("btnInstall.Appearance.BackColor2")));
            this.btnInstall.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnInstall.Appearance.BorderColor")));
            this.btnInstall.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnInstall.Appearance.Font")));
            this.btnInstall.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnInstall.Appearance.FontSizeDelta")));
            this.btnInstall.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnInstall.Appearance.FontStyleDelta")));
            this.btnInstall.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnInstall.Appearance.ForeColor")));
            this.btnInstall.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnInstall.Appearance.GradientMode")));
            this.btnInstall.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnInstall.Appearance.Image")));
            this.btnInstall.Appearance.Options.UseBackColor = true;
            this.btnInstall.Appearance.Options.UseBorderColor = true;
            this.btnInstall.Appearance.Options.UseFont = true;
            this.btnInstall.Appearance.Options.UseForeColor = true;
            this.btnInstall.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnInstall.Name = "btnInstall";
            // 
            // btnLoadFromFile
            // 
            resources.ApplyResources(this.btnLoadFromFile, "btnLoadFromFile");
            this.btnLoadFromFile.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnLoadFromFile.Appearance.BackColor")));
            this.btnLoadFromFile.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("btnLoadFromFile.Appearance.BackColor2")));
            this.btnLoadFromFile.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnLoadFromFile.Appearance.BorderColor")));
            this.btnLoadFromFile.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnLoadFromFile.Appearance.FontSizeDelta")));
            this.btnLoadFromFile.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnLoadFromFile.Appearance.FontStyleDelta")));
            this.btnLoadFromFile.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnLoadFromFile.Appearance.ForeColor")));
            this.btnLoadFromFile.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnLoadFromFile.Appearance.GradientMode")));
            this.btnLoadFromFile.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadFromFile.Appearance.Image")));
            this.btnLoadFromFile.Appearance.Options.UseBackColor = true;
            this.btnLoadFromFile.Appearance.Options.UseBorderColor = true;
            this.btnLoadFromFile.Appearance.Options.UseForeColor = true;
            this.btnLoadFromFile.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnLoadFromFile.Name = "btnLoadFromFile";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AllowFocus = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // LocalResourcesForm
            // 
            this.AcceptButton = this.btnInstall;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLoadFromFile);
            this.Controls.Add(this.btnInstall);
            this.Controls.Add(this.paneDownloads);
            this.Name = "LocalResourcesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

    }
}
