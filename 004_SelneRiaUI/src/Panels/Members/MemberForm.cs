/*
 * Shows the signed-in member's name, avatar, group, balance and points, and swaps to a full-size
 * login pane whenever the shared session manager reports that no one is logged on. The constructor
 * lays a hidden login pane over the designer controls, subscribes to the session's MemberChanged
 * event and ties the navigation bar to the tab pages. OnLoad then runs the change handler once, so
 * the first display matches the session. Login and Logout wrap their session calls in wait forms,
 * and Dispose detaches the session handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraEditors;

namespace SelneRia.UI.Panels.Members {
	public class MemberForm : XtraForm {
		private readonly IUserSettings settings;
		private PaneLogin paneLogin;
		private IContainer components;
		private CircleImageView pictureFace;
		private LabelControl labelDisplayName;
		private SimpleButton btnLogout;
		private LabelControl labelMemberAmount;
		private LabelControl labelMemberPoints;
		private LabelControl labelMemberGroup;
		private DevExpress.XtraTab.XtraTabControl tabControl;
		private DevExpress.XtraTab.XtraTabPage tabPageSecurity;
		private DevExpress.XtraTab.XtraTabPage tabPageNormal;
		private DevExpress.XtraBars.Navigation.OfficeNavigationBar navigationBar;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navItemNormal;
		private DevExpress.XtraBars.Navigation.NavigationBarItem navItemSecurity;
		private PanelControl panelControl1;
		private LabelControl labelCaption_MemberGroup;
		private LabelControl labelCaption_Amount;
		private LabelControl labelCaption_Points;
		private PaneChangePassword paneChangePassword1;

		#region -- Constructor --
		public MemberForm(IUserSettings settings) {
			this.settings = settings;

			InitializeComponent();

			// The login pane is added after InitializeComponent and brought to the front, so when
			// visible it covers every designer control; it starts hidden until the session state
			// is checked.
			this.paneLogin = new PaneLogin();
			this.paneLogin.Dock = DockStyle.Fill;
			this.paneLogin.Settings = this.settings;
			this.Controls.Add(this.paneLogin);
			this.paneLogin.BringToFront();
			this.paneLogin.Visible = false;

			SessionManager.Default.MemberChanged += new EventHandler(SessionManager_MemberChanged);
			btnLogout.Click += new EventHandler(btnLogout_Click);

			navigationBar.SelectedItemChanged += navigationBar_SelectedItemChanged;
			// Set after the handler is attached, so the tab control is synchronised through
			// navigationBar_SelectedItemChanged.
			this.navigationBar.SelectedItem = navItemNormal;

			this.navItemNormal.Text = Resources.Normal;
			this.navItemSecurity.Text = Resources.Security;

			// Any failure while reading the theme colour is swallowed, and the button keeps the
			// colours set by the designer.
			try {
				Color themeColor = Brivono.Editors.AppTheme.Default.ColorHighlight;
				this.btnLogout.Appearance.BackColor = themeColor;
				this.btnLogout.Appearance.BackColor2 = themeColor;
				this.btnLogout.Appearance.BorderColor = themeColor;
			}
			catch (Exception) {
			}
		}

		private void navigationBar_SelectedItemChanged(object sender, DevExpress.XtraBars.Navigation.NavigationBarItemEventArgs e) {
			if (e.Item == this.navItemSecurity)
				this.tabControl.SelectedTabPage = this.tabPageSecurity;
			else
				this.tabControl.SelectedTabPage = this.tabPageNormal;
		}

		private void btnChangePassword_Click(object sender, EventArgs e) {
			PaneChangePassword pane = new PaneChangePassword();
			try {
				if (!SessionManager.Default.CheckLogin(null))
					Login();
			}
			catch (Exception) {
			}
		}

		void btnLogout_Click(object sender, EventArgs e) {
			Logout();
		}

		#endregion -- Constructor --

		#region -- Event Handler --

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			// MemberChanged only reports later changes, so without this call the form would show
			// designer defaults instead of the current session.
			this.SessionManager_MemberChanged(this, EventArgs.Empty);
		}

		private void SessionManager_MemberChanged(object sender, EventArgs e) {
			if (!SessionManager.Default.IsLogon) {
				this.paneLogin.Visible = true;
				this.labelDisplayName.Visible = false;
			}
			else {
				MemberInfo info = SessionManager.Default.LogonInformation;
				this.paneLogin.Visible = false;
				this.labelDisplayName.Visible = true;
				// Falls back to the user name when the display name is null, empty or whitespace.
				this.labelDisplayName.Text = String.IsNullOrWhiteSpace(info.DisplayName) ? info.UserName : info.DisplayName;
				if (info.IsVIP)
					this.pictureFace.Image = SelneRia.UI.Properties.Resources.user_noface_vip_128;
				else
					this.pictureFace.Image = SelneRia.UI.Properties.Resources.user_noface_128;
				this.labelCaption_MemberGroup.Text = SelneRia.UI.SR.MemberGroup;
				this.labelMemberGroup.Text = info.GroupName;
				this.labelCaption_Amount.Text = SelneRia.UI.SR.MemberAmount;
				// Only format items 2 and 3 are referenced, so the label shows the USD amount with
				// two decimals followed by "USD"; for example, 12.5 gives "12.50USD".
				this.labelMemberAmount.Text = String.Format("{2:0.00}{3}", info.AmountRMB, SelneRia.UI.SR.UnitYuan, info.AmountUSD, "USD", info.AmountEUR, "EUR");
				this.labelCaption_Points.Text = SelneRia.UI.SR.MemberPoints;
				this.labelMemberPoints.Text = String.Format("{0} {1}", info.Points, SelneRia.UI.SR.UnitPoint);
			}
		}
		#endregion -- Event Handler --

		/// <summary>
		/// Returns at once if the session is already valid; otherwise it shows the login dialog
		/// repeatedly until a login succeeds or the dialog is left.
		/// </summary>
		public void Login() {
			using (new WaitForm(this.FindForm(), SelneRia.UI.SR.CheckLoginState, SelneRia.UI.SR.ConnectingToService)) {
				if (SessionManager.Default.CheckLogin(null))
					return;
			}

			LoginForm2 form = new LoginForm2(this.settings);
			form.Text = SelneRia.UI.SR.Login;
			form.StartPosition = FormStartPosition.CenterParent;
			form.ShowInTaskbar = false;

			while (true) {
				DialogResult result = form.ShowDialog(this);
				// Abort hands off to LoginWeb and ends the loop; any result other than OK, such as
				// Cancel, ends it without logging in.
				if (result == System.Windows.Forms.DialogResult.Abort) {
					LoginWeb();
					break;
				}
				else if (result != System.Windows.Forms.DialogResult.OK) {
					break;
				}

				try {
					using (new WaitForm(this.FindForm(), SelneRia.UI.SR.Member_Waiting, "Try to login...")) {
						SessionManager.Default.Login();
					}
				}
				catch (RequestException exx) {
					// Both redirect codes open the server-supplied URI in a browser dialog and
					// then show the login dialog again; other errors are shown on the dialog
					// before the retry.
					if (exx.Code == ResponseCode.AccountInProcessing) {
						this.OpenWeb(new Uri(exx.RedirectUri));
					}
					else if (exx.Code == ResponseCode.PendingFor2ndAccount) {
						this.OpenWeb(new Uri(exx.RedirectUri));
					}
					else {
						form.ErrorMessage = exx.Message;
					}
					continue; // retry
				}
				catch (Exception ex) {
					form.ErrorMessage = ex.Message;
					continue; // retry
				}

				break;
			}
		}

		public void Logout() {
			using (new WaitForm(this.FindForm(), SelneRia.UI.SR.Member_Waiting, "Logout...")) {
				SessionManager.Default.Logout();
			}
		}

		public void LoginWeb() { }

		public void LogoutWeb() { }

		public void OpenWeb(Uri url) {
			BrowserForm form = new BrowserForm(this.FindForm());
			// Navigation waits for the Load event, so the browser control exists before it is
			// used.
			form.Load += delegate(object sender1, EventArgs e2) {
				form.Browser.Navigate(url);
			};

			form.ShowDialog(this);
		}

		protected override void Dispose(bool disposing) {
			// An equal delegate is removed, so the long-lived session manager stops calling this
			// disposed form.
			if (disposing)
				SessionManager.Default.MemberChanged -= new EventHandler(SessionManager_MemberChanged);
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MemberForm));
			pictureFace = new CircleImageView();
			labelDisplayName = new LabelControl();
			btnLogout = new SimpleButton();
			labelMemberAmount = new LabelControl();
			labelMemberPoints = new LabelControl();
			labelMemberGroup = new LabelControl();
			tabControl = new DevExpress.XtraTab.XtraTabControl();
			tabPageNormal = new DevExpress.XtraTab.XtraTabPage();
			labelCaption_MemberGroup = new LabelControl();
			labelCaption_Amount = new LabelControl();
			labelCaption_Points = new LabelControl();
			tabPageSecurity = new DevExpress.XtraTab.XtraTabPage();
			paneChangePassword1 = new PaneChangePassword();
			navigationBar = new DevExpress.XtraBars.Navigation.OfficeNavigationBar();
			navItemNormal = new DevExpress.XtraBars.Navigation.NavigationBarItem();
			navItemSecurity = new DevExpress.XtraBars.Navigation.NavigationBarItem();
			panelControl1 = new PanelControl();
			((ISupportInitialize)(tabControl)).BeginInit();
			tabControl.SuspendLayout();
			tabPageNormal.SuspendLayout();
			tabPageSecurity.SuspendLayout();
			((ISupportInitialize)(navigationBar)).BeginInit();
			((ISupportInitialize)(panelControl1)).BeginInit();
			panelControl1.SuspendLayout();
			SuspendLayout();
			// 
			// pictureFace
			// 
			resources.ApplyResources(pictureFace, "pictureFace");
			pictureFace.Image = SelneRia.UI.Properties.Resources.user_noface_128;
			pictureFace.Name = "pictureFace";
			// 
			// labelDisplayName
			// 
			labelDisplayName.Appearance.Font = ((Font)(resources.GetObject("labelDisplayName.Appearance.Font")));
			labelDisplayName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelDisplayName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			resources.ApplyResources(labelDisplayName, "labelDisplayName");
			labelDisplayName.Cursor = Cursors.Default;
			labelDisplayName.Name = "labelDisplayName";
			// 
			// btnLogout
			// 
			btnLogout.AllowFocus = false;
			btnLogout.Appearance.BackColor = ((Color)(resources.GetObject("btnLogout.Appearance.BackColor")));
			btnLogout.Appearance.BackColor2 = ((Color)(resources.GetObject("btnLogout.Appearance.BackColor2")));
			btnLogout.Appearance.BorderColor = ((Color)(resources.GetObject("btnLogout.Appearance.BorderColor")));
			btnLogout.Appearance.Font = ((Font)(resources.GetObject("btnLogout.Appearance.Font")));
			btnLogout.Appearance.Options.UseBackColor = true;
			btnLogout.Appearance.Options.UseBorderColor = true;
			btnLogout.Appearance.Options.UseFont = true;
			btnLogout.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			resources.ApplyResources(btnLogout, "btnLogout");
			btnLogout.Name = "btnLogout";
			// 
			// labelMemberAmount
			// 
			resources.ApplyResources(labelMemberAmount, "labelMemberAmount");
			labelMemberAmount.Appearance.Font = ((Font)(resources.GetObject("labelMemberAmount.Appearance.Font")));
			labelMemberAmount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			labelMemberAmount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			labelMemberAmount.Cursor = Cursors.Default;
			labelMemberAmount.Name = "labelMemberAmount";
			// 
			// labelMemberPoints
			// 
			resources.ApplyResources(labelMemberPoints, "labelMemberPoints");
			labelMemberPoints.Appearance.Font = ((Font)(resources.GetObject("labelMemberPoints.Appearance.Font")));
			labelMemberPoints.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			labelMemberPoints.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			labelMemberPoints.Cursor = Cursors.Default;
			labelMemberPoints.Name = "labelMemberPoints";
			// 
			// labelMemberGroup
			// 
			resources.ApplyResources(labelMemberGroup, "labelMemberGroup");
			labelMemberGroup.Appearance.Font = ((Font)(resources.GetObject("labelMemberGroup.Appearance.Font")));
			labelMemberGroup.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			labelMemberGroup.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			labelMemberGroup.Cursor = Cursors.Default;
			labelMemberGroup.Name = "labelMemberGroup";
			// 
			// tabControl
			// 
			resources.ApplyResources(tabControl, "tabControl");
			tabControl.Name = "tabControl";
			tabControl.SelectedTabPage = tabPageNormal;
			tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				tabPageNormal,
				tabPageSecurity});
			// 
			// tabPageNormal
			// 
			tabPageNormal.Controls.Add(labelCaption_MemberGroup);
			tabPageNormal.Controls.Add(labelCaption_Amount);
			tabPageNormal.Controls.Add(labelCaption_Points);
			tabPageNormal.Controls.Add(labelMemberGroup);
			tabPageNormal.Controls.Add(labelMemberAmount);
			tabPageNormal.Controls.Add(labelMemberPoints);
			tabPageNormal.Name = "tabPageNormal";
			resources.ApplyResources(tabPageNormal, "tabPageNormal");
			// 
			// labelCaption_MemberGroup
			// 
			resources.ApplyResources(labelCaption_MemberGroup, "labelCaption_MemberGroup");
			labelCaption_MemberGroup.Appearance.Font = ((Font)(resources.GetObject("labelCaption_MemberGroup.Appearance.Font")));
			labelCaption_MemberGroup.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			labelCaption_MemberGroup.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			labelCaption_MemberGroup.Cursor = Cursors.Default;
			labelCaption_MemberGroup.Name = "labelCaption_MemberGroup";
			// 
			// labelCaption_Amount
			// 
			resources.ApplyResources(labelCaption_Amount, "labelCaption_Amount");
			labelCaption_Amount.Appearance.Font = ((Font)(resources.GetObject("labelCaption_Amount.Appearance.Font")));
			labelCaption_Amount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			labelCaption_Amount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			labelCaption_Amount.Cursor = Cursors.Default;
			labelCaption_Amount.Name = "labelCaption_Amount";
			// 
			// labelCaption_Points
			// 
			resources.ApplyResources(labelCaption_Points, "labelCaption_Points");
			labelCaption_Points.Appearance.Font = ((Font)(resources.GetObject("labelCaption_Points.Appearance.Font")));
			labelCaption_Points.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			labelCaption_Points.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			labelCaption_Points.Cursor = Cursors.Default;
			labelCaption_Points.Name = "labelCaption_Points";
			// 
			// tabPageSecurity
			// 
			tabPageSecurity.Controls.Add(paneChangePassword1);
			tabPageSecurity.Name = "tabPageSecurity";
			resources.ApplyResources(tabPageSecurity, "tabPageSecurity");
			// 
			// paneChangePassword1
			// 
			resources.ApplyResources(paneChangePassword1, "paneChangePassword1");
			paneChangePassword1.ErrorMessage = "";
			paneChangePassword1.Name = "paneChangePassword1";
			// 
			// navigationBar
			// 
			navigationBar.AppearanceItem.Normal.Font = ((Font)(resources.GetObject("navigationBar.AppearanceItem.Normal.Font")));
			navigationBar.AppearanceItem.Normal.Options.UseFont = true;
			resources.ApplyResources(navigationBar, "navigationBar");
			navigationBar.CustomizationButtonVisibility = DevExpress.XtraBars.Navigation.CustomizationButtonVisibility.Hidden;
			navigationBar.Items.AddRange(new DevExpress.XtraBars.Navigation.NavigationBarItem[] {
				navItemNormal,
				navItemSecurity});
			navigationBar.Name = "navigationBar";
			// 
			// navItemNormal
			// 
			navItemNormal.Name = "navItemNormal";
			navItemNormal.Text = "NORMAL";
			// 
			// navItemSecurity
			// 
			navItemSecurity.Name = "navItemSecurity";
			navItemSecurity.Text = "SECURITY";
			// 
			// panelControl1
			// 
			panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl1.Controls.Add(navigationBar);
			resources.ApplyResources(panelControl1, "panelControl1");
			panelControl1.Name = "panelControl1";
			// 
			// MemberForm
			// 
			Appearance.Options.UseFont = true;
			AutoScaleMode = AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			Controls.Add(panelControl1);
			Controls.Add(tabControl);
			Controls.Add(btnLogout);
			Controls.Add(labelDisplayName);
			Controls.Add(pictureFace);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "MemberForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			((ISupportInitialize)(tabControl)).EndInit();
			tabControl.ResumeLayout(false);
			tabPageNormal.ResumeLayout(false);
			tabPageSecurity.ResumeLayout(false);
			((ISupportInitialize)(navigationBar)).EndInit();
			((ISupportInitialize)(panelControl1)).EndInit();
			panelControl1.ResumeLayout(false);
			ResumeLayout(false);

		}
	}
}
