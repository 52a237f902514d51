namespace SelneRia.UI
{
    partial class SoundBrowseForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoundBrowseForm));
            this.navBarCategories = new DevExpress.XtraBars.Navigation.OfficeNavigationBar();
            this.navigationBarItem1 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem2 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem3 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navBarSubCategories = new DevExpress.XtraBars.Navigation.OfficeNavigationBar();
            this.navigationBarItem4 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem5 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem6 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navBarPages = new DevExpress.XtraBars.Navigation.OfficeNavigationBar();
            this.navigationBarItem7 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem8 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem9 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem10 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.navigationBarItem11 = new DevExpress.XtraBars.Navigation.NavigationBarItem();
            this.soundListPane1 = new SelneRia.UI.Panels.SoundListPagePane();
            ((System.ComponentModel.ISupportInitialize)(this.navBarCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarSubCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarPages)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarCategories
            // 
            this.navBarCategories.AppearanceItem.Normal.Font = ((System.Drawing.Font)(resources.GetObject("navBarCategories.AppearanceItem.Normal.Font")));
            this.navBarCategories.AppearanceItem.Normal.Options.UseFont = true;
            resources.ApplyResources(this.navBarCategories, "navBarCategories");
            this.navBarCategories.AutoSizeInLayoutControl = true;
            this.navBarCategories.BackColor = System.Drawing.Color.Black;
            this.navBarCategories.CustomizationButtonVisibility = DevExpress.XtraBars.Navigation.CustomizationButtonVisibility.Hidden;
            this.navBarCategories.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.navigationBarItem1,
            this.navigationBarItem2,
            this.navigationBarItem3});
            this.navBarCategories.Name = "navBarCategories";
            // 
            // navigationBarItem1
            // 
            this.navigationBarItem1.Name = "navigationBarItem1";
            this.navigationBarItem1.Text = "Item1";
            // 
            // navigationBarItem2
            // 
            this.navigationBarItem2.Name = "navigationBarItem2";
            this.navigationBarItem2.Text = "Item2";
            // 
            // navigationBarItem3
            // 
            this.navigationBarItem3.Name = "navigationBarItem3";
            this.navigationBarItem3.Text = "Item3";
            // 
            // navBarSubCategories
            // 
            this.navBarSubCategories.AppearanceItem.Hovered.ForeColor = ((System.Drawing.Color)(resources.GetObject("navBarSubCategories.AppearanceItem.Hovered.ForeColor")));
            this.navBarSubCategories.AppearanceItem.Hovered.Options.UseForeColor = true;
            this.navBarSubCategories.AppearanceItem.Normal.Font = ((System.Drawing.Font)(resources.GetObject("navBarSubCategories.AppearanceItem.Normal.Font")));
            this.navBarSubCategories.AppearanceItem.Normal.Options.UseFont = true;
            this.navBarSubCategories.AppearanceItem.Pressed.ForeColor = ((System.Drawing.Color)(resources.GetObject("navBarSubCategories.AppearanceItem.Pressed.ForeColor")));
            this.navBarSubCategories.AppearanceItem.Pressed.Options.UseForeColor = true;
            this.navBarSubCategories.AppearanceItem.Selected.ForeColor = ((System.Drawing.Color)(resources.GetObject("navBarSubCategories.AppearanceItem.Selected.ForeColor")));
            this.navBarSubCategories.AppearanceItem.Selected.Options.UseForeColor = true;
            resources.ApplyResources(this.navBarSubCategories, "navBarSubCategories");
            this.navBarSubCategories.AutoSizeInLayoutControl = true;
            this.navBarSubCategories.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.navBarSubCategories.CustomizationButtonVisibility = DevExpress.XtraBars.Navigation.CustomizationButtonVisibility.Hidden;
            this.navBarSubCategories.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.navigationBarItem4,
            this.navigationBarItem5,
            this.navigationBarItem6});
            this.navBarSubCategories.Name = "navBarSubCategories";
            // 
            // navigationBarItem4
            // 
            this.navigationBarItem4.Name = "navigationBarItem4";
            this.navigationBarItem4.Text = "Item1";
            // 
            // navigationBarItem5
            // 
            this.navigationBarItem5.Name = "navigationBarItem5";
            this.navigationBarItem5.Text = "Item2";
            // 
            // navigationBarItem6
            // 
            this.navigationBarItem6.Name = "navigationBarItem6";
            this.navigationBarItem6.Text = "Item3";
            // 
            // navBarPages
            // 
            this.navBarPages.AppearanceItem.Hovered.ForeColor = ((System.Drawing.Color)(resources.GetObject("navBarPages.AppearanceItem.Hovered.ForeColor")));
            this.navBarPages.AppearanceItem.Hovered.Options.UseForeColor = true;
            this.navBarPages.AppearanceItem.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("navBarPages.AppearanceItem.Normal.BackColor")));
            this.navBarPages.AppearanceItem.Normal.BackColor2 = ((System.Drawing.Color)(resources.GetObject("navBarPages.AppearanceItem.Normal.BackColor2")));
            this.navBarPages.AppearanceItem.Normal.BorderColor = ((System.Drawing.Color)(resources.GetObject("navBarPages.AppearanceItem.Normal.BorderColor")));
            this.navBarPages.AppearanceItem.Normal.Font = ((System.Drawing.Font)(resources.GetObject("navBarPages.AppearanceItem.Normal.Font")));
            this.navBarPages.AppearanceItem.Normal.Options.UseBackColor = true;
            this.navBarPages.AppearanceItem.Normal.Options.UseBorderColor = true;
            this.navBarPages.AppearanceItem.Normal.Options.UseFont = true;
            this.navBarPages.AppearanceItem.Pressed.ForeColor = ((System.Drawing.Color)(resources.GetObject("navBarPages.AppearanceItem.Pressed.ForeColor")));
            this.navBarPages.AppearanceItem.Pressed.Options.UseForeColor = true;
            this.navBarPages.AppearanceItem.Selected.ForeColor = ((System.Drawing.Color)(resources.GetObject("navBarPages.AppearanceItem.Selected.ForeColor")));
            this.navBarPages.AppearanceItem.Selected.Options.UseForeColor = true;
            resources.ApplyResources(this.navBarPages, "navBarPages");
            this.navBarPages.AutoSizeInLayoutControl = true;
            this.navBarPages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.navBarPages.CustomizationButtonVisibility = DevExpress.XtraBars.Navigation.CustomizationButtonVisibility.Hidden;
            this.navBarPages.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.navBarPages.ItemPadding = new System.Windows.Forms.Padding(16, 8, 16, 8);
            this.navBarPages.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
            this.navigationBarItem7,
            this.navigationBarItem8,
            this.navigationBarItem9,
            this.navigationBarItem10,
            this.navigationBarItem11});
            this.navBarPages.Name = "navBarPages";
            // 
            // navigationBarItem7
            // 
            this.navigationBarItem7.Name = "navigationBarItem7";
            this.navigationBarItem7.Text = "<";
            // 
            // navigationBarItem8
            // 
            this.navigationBarItem8.Name = "navigationBarItem8";
            this.navigationBarItem8.Text = "1";
            // 
            // navigationBarItem9
            // 
            this.navigationBarItem9.Name = "navigationBarItem9";
            this.navigationBarItem9.Text = "2";
            // 
            // navigationBarItem10
            // 
            this.navigationBarItem10.Name = "navigationBarItem10";
            this.navigationBarItem10.Text = "3";
            // 
            // navigationBarItem11
            // 
            this.navigationBarItem11.Name = "navigationBarItem11";
            this.navigationBarItem11.Text = ">";
            // 
            // soundListPane1
            // 
            resources.ApplyResources(this.soundListPane1, "soundListPane1");
            this.soundListPane1.Name = "soundListPane1";
            // 
            // SoundBrowseForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.soundListPane1);
            this.Controls.Add(this.navBarPages);
            this.Controls.Add(this.navBarSubCategories);
            this.Controls.Add(this.navBarCategories);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SoundBrowseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.navBarCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarSubCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarPages)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraBars.Navigation.OfficeNavigationBar navBarCategories;
        private DevExpress.XtraBars.Navigation.OfficeNavigationBar navBarSubCategories;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem1;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem2;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem3;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem4;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem5;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem6;
        private DevExpress.XtraBars.Navigation.OfficeNavigationBar navBarPages;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem7;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem8;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem9;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem10;
        private DevExpress.XtraBars.Navigation.NavigationBarItem navigationBarItem11;
        private SelneRia.UI.Panels.SoundListPagePane soundListPane1;
    }
}
