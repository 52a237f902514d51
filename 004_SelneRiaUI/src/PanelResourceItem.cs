/*
 * Shows one audio slot of a device as a tile with an icon, a name and Play, Change and Delete
 * buttons. Setting ResourceItem subscribes to that item's ResourceChanged event, and every change
 * is redrawn through UpdateUI. UpdateUI picks the type picture, logo, name and enabled buttons
 * from the item's state: no item, no information, integrated, loading or package ready. Change
 * opens a resource browser for the slot's sound category and hands the chosen package to
 * WriteAudioForm.WriteAudio. Delete calls AudioDelete on a SoundDeviceV2, and Play opens
 * AudioPlayerForm on the preview address that UpdateUI stored. The owner PanelResources supplies
 * the device for all three actions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Drawing.Imaging;
using SelneRia;
using SelneRia.Devices;
using SelneRia.UI.Panels.AudioPlayer;
using SelneRia.UI.Panels;
using SelneRia.Themes;
using Brivono;

namespace SelneRia.UI
{
	public partial class PanelResourceItem : XtraUserControl
	{
		#region Fields (7) 

      /// <summary>
      /// These fallback images are shared across tiles and are compared by reference in UpdateUI,
      /// so that they are never disposed when the logo is replaced.
      /// </summary>
      readonly Image IMAGE_NODATA = SelneRia.Themes.Resources.component_unknown_128;
		readonly Image IMAGE_BRAKE = SelneRia.Themes.Resources.component_brake_128;
		readonly Image IMAGE_VAVLE = SelneRia.Themes.Resources.component_turbo_128;
		readonly Image IMAGE_CUSTOM = SelneRia.Themes.Resources.component_alarm_128;

      readonly SelneRia.ResourceService resourceService;
      readonly PanelResources owner;
      /// <summary>
      /// Preview address copied from ResourceItem.PreviewUrl. UpdateUI sets it only on the package
      /// path, and Play passes it to AudioPlayerForm.
      /// </summary>
      string audioTempFile;
      ResourceItem resourceItem;

      #endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// owner must not be null, because each button handler reads owner.Device. The button
		/// images are assigned after InitializeComponent, so they replace whatever the designer
		/// resources set.
		/// </summary>
		public PanelResourceItem(PanelResources owner)
		{
         this.owner = owner;
         InitializeComponent();
         this.resourceService = ResourceService.Default;
         
			btnChange.Click += new EventHandler( btnChange_Click );
         btnDelete.Click += new EventHandler( btnDelete_Click );

         btnPlay.Click += new EventHandler( btnPlay_Click );

         btnPlay.ImageOptions.Image = global::SelneRia.Themes.Commands.player_play_24;
         btnChange.ImageOptions.Image = global::SelneRia.Themes.Commands.install_yellow_24;
         btnDelete.ImageOptions.Image = global::SelneRia.Themes.Commands.delete_yellow_24;
		}

      #endregion Constructors 

      #region Properties (2) 

      /// <summary>
      /// Assigning the same instance returns early with no redraw. Otherwise the old item's handler
      /// is removed before the new one is added, so the tile listens to at most one item. Removing
      /// with a new delegate works because delegates compare by target and method. A null value
      /// redraws the NO DATA state.
      /// </summary>
      [Browsable( false )]
      public ResourceItem ResourceItem
      {
         get { return this.resourceItem; }
         set
         {
            if ( this.resourceItem == value ) 
               return;

            if ( this.resourceItem != null )
                     this.resourceItem.ResourceChanged -= new EventHandler( audioId_ResourceChanged );

               this.resourceItem = value;

               if ( this.resourceItem != null )
                  this.resourceItem.ResourceChanged += new EventHandler(audioId_ResourceChanged);
            

            this.UpdateUI();

         }
      }

      /// <summary>
      /// Toggles the whole panel that holds the delete button, so its layout space goes with it.
      /// </summary>
      [Browsable( false )]
      public bool DeleteButtonVisiable
      {
         get { return this.panelDelete.Visible; }
         set { this.panelDelete.Visible = value; }

      }

      #endregion Properties 

      #region Methods (8)
      // Protected Methods (1) 

      /// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
         // Setting ResourceItem to null detaches the ResourceChanged handler, so the item stops
         // holding this tile and cannot call UpdateUI on a disposed control.
         try
         {
            this.ResourceItem = null;
         }
         catch ( Exception err ) { }

			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
      // Private Methods (7) 

      void audioId_ResourceChanged( object sender, EventArgs e )
        {
            // The event can be raised off the UI thread. The disposed check comes first because
            // Invoke on a disposed control throws; the handler then re-posts itself to the owning
            // thread and returns.
            if (this.Disposing || this.IsDisposed)
                return;

         try
         {
            if ( this.InvokeRequired )
            {
               this.Invoke( new EventHandler( audioId_ResourceChanged ), new object[] { sender, e } );
               return;
            }

            this.UpdateUI();
         }
            catch ( Exception err )
            {
            }
      }

		void btnChange_Click( object sender, EventArgs e )
		{
			if ( resourceItem == null )
				return;

			if ( owner.Device == null )
				return;
         
			int firmwareId = (int)owner.Device.Information.FirmwareId;

			// Unlisted audio types leave soundType at 0. Only the custom slots set type: Custom
			// writes slot 0 and Custom2 writes slot 1, and both browse the Custom category.
			SoundComponentType soundType = 0;
         byte type = 0; 
			switch ( resourceItem.AudioType )
			{
				case AudioType.Engine:
					soundType =  SoundComponentType.Engine;
					break;
				case AudioType.Brake:
					soundType = SoundComponentType.Brake;
					break;
				case AudioType.Turbo:
					soundType = SoundComponentType.Turbo;
					break;
				case AudioType.Custom:
               soundType = SoundComponentType.Custom;
					type = 0;
					break;
				case AudioType.Custom2:
               soundType = SoundComponentType.Custom;
					type = 1;
					break;
			}
         
         // The hosting flyout is expected five parents up. If any link in the chain is null, the
         // exception leaves parent null and the flyout options stay untouched.
         FlyoutPanelControl parent = null;
         try
         {
            parent = owner.Parent.Parent.Parent.Parent.Parent as FlyoutPanelControl;
         }
         catch ( Exception err )
         {
            parent = null;
         }
         if ( parent != null )
         {
               // Keep the flyout panel open while the browse window is shown
               parent.FlyoutPanel.Options.CloseOnHidingOwner = false;
               parent.FlyoutPanel.Options.CloseOnOuterClick = false;
         }

         // The browser is modal and is limited to this slot's vehicle id and sound category. For
         // example, Custom2 opens the Custom category.
         var frm = new LocalResourcesForm(owner.Device.Information, resourceItem.VehicleId, soundType);
         frm.StartPosition = FormStartPosition.CenterParent;
         // On any result other than OK, outer clicks are allowed to close the flyout again before
         // returning.
         if ( frm.ShowDialog(this.FindForm()) != DialogResult.OK )
			{
            if ( parent != null )
            {
               parent.FlyoutPanel.Options.CloseOnHidingOwner = false;
               parent.FlyoutPanel.Options.CloseOnOuterClick = true;

            }
            return;
			}

			if ( frm.SelectedPackage == null )
			{
            return;
			}

			// Writes the chosen package to this vehicle. The type argument selects the custom
			// slot: 1 for Custom2 and 0 for every other audio type.
			WriteAudioForm.WriteAudio( this,
                                RCPlusSubject.UserSettings,
                                owner.Device.Information,
                                resourceItem.VehicleId,
                                frm.SelectedPackage,
                                type,
                                true );

         // Restores outer-click closing once the write call returns.
         if ( parent != null )
         {
            parent.FlyoutPanel.Options.CloseOnHidingOwner = false;
            parent.FlyoutPanel.Options.CloseOnOuterClick = true;


         }

		}

      /// <summary>
      /// Only a SoundDeviceV2 supports deletion; other device types return with no message. The
      /// using block closes the wait form even when AudioDelete throws, and the catch then shows
      /// the exception text.
      /// </summary>
      void btnDelete_Click( object sender, EventArgs e )
      {
         if ( owner.Device == null )
            return;

         var device = owner.Device as SoundDeviceV2;
         if ( device == null )
            return;
                  
         try
         {
            using ( var waitForm = new WaitForm( this.FindForm(), "Deleting audio...", "" ) )
            {
               device.AudioDelete( resourceItem.VehicleId, resourceItem.AudioType );
            }
         }
         catch ( System.Exception ex )
         {

            XtraMessageBox.Show( this.FindForm(), "Failed to delete audio. \r\n\r\n" + ex.Message, "Failed" );
         }
      }

      /// <summary>
      /// The player is modal. finally closes it whether construction or display succeeded or threw
      /// partway.
      /// </summary>
      void btnPlay_Click( object sender, EventArgs e )
		{
			AudioPlayerForm frm = null;
			try
			{
            frm = new AudioPlayerForm( audioTempFile, false, null );
            frm.ShowInTaskbar = false;                   
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog( this.FindForm() );
			}
			catch ( Exception err ) { }
			finally
			{
				if ( frm != null )
				{
					frm.Close();
					frm = null;
				}
			}
		}

		/// <summary>
		/// Fills the tile for audio built into the device. The name and logo come from
		/// Information.AudioType, not from the slot's AudioType. For example, Brake gives the text
		/// "Original Brake" and IMAGE_BRAKE, while Engine matches no case and leaves the logo null.
		/// Play stays disabled because this path sets no preview address.
		/// </summary>
		void ShowIntegratedInformation()
		{
			if ( resourceItem == null )
				return;
			SoundComponentType soundType = 0;
			switch ( resourceItem.AudioType )
			{
				case AudioType.Engine:
					soundType = SoundComponentType.Engine;
					break;
				case AudioType.Brake:
					soundType = SoundComponentType.Brake;
					break;
				case AudioType.Turbo:
					soundType = SoundComponentType.Turbo;
					break;
				case AudioType.Custom:
					soundType = SoundComponentType.Custom;
					break;
				case AudioType.Custom2:
					soundType = SoundComponentType.Custom;
					break;
			}
			string message = EnumHelper.GetName( typeof( SoundComponentType ), soundType ).ToUpper() + ": ";


			labelName.Text = "Original " + resourceItem.Information.AudioType.ToString();

			Image image = null;
			switch ( resourceItem.Information.AudioType )
			{
				case AudioType.Brake:
					image = IMAGE_BRAKE;
					break;
				case AudioType.Turbo:
					image = IMAGE_VAVLE;
					break;
				case AudioType.Custom:
					image = IMAGE_CUSTOM;
					break;
				case AudioType.Custom2:
					image = IMAGE_CUSTOM;
					break;
			}

			btnChange.Enabled = true;
			pictureLoading.Visible = false;

			pictureResourceLogo.Image = image;
         btnPlay.Enabled = false;
         
		}

		/// <summary>
		/// Checks run in a fixed order, and each branch returns early: no item, then no
		/// information, then integrated, then no package, then package ready. The type picture and
		/// tooltips are set before the information check, so they reflect the slot even when it has
		/// no data.
		/// </summary>
		void UpdateUI()
		{
			if ( resourceItem == null )
			{
				pictureComponentType.Visible = false;
				pictureLoading.Visible = false;
            pictureResourceLogo.Image = IMAGE_NODATA;

				labelName.Text = "(NO DATA)";
				btnPlay.Enabled = false;
				btnDelete.Enabled = false;
				return;
			}

			switch ( resourceItem.AudioType )
			{
				case AudioType.Engine:
					// Bit 2 of ProductType selects the aircraft variant. For example, ProductType
					// 3 gives 3 & 2 = 2, the aircraft picture; ProductType 1 gives 0, the ground
					// picture.
					if ( ( (int)resourceItem.ProductType & 2 ) == 2 )
					{
						pictureComponentType.Image = global::SelneRia.Themes.InstalledSounds.component_aircraft_engine_48;
						pictureComponentType.ToolTip = global::SelneRia.Themes.InstalledSounds.EngineDescription;
					}
					else
					{
						pictureComponentType.Image = global::SelneRia.Themes.InstalledSounds.component_engine_48;
						pictureComponentType.ToolTip = global::SelneRia.Themes.InstalledSounds.EngineDescription;
					}
					break;
				case AudioType.Brake:
					pictureComponentType.Image = global::SelneRia.Themes.InstalledSounds.component_brake_48;
					pictureComponentType.ToolTip = global::SelneRia.Themes.InstalledSounds.BrakeDescription;
               break;
            case AudioType.Turbo:
					pictureComponentType.Image = global::SelneRia.Themes.InstalledSounds.component_turbo2_48;
					pictureComponentType.ToolTip = global::SelneRia.Themes.InstalledSounds.TurboDescription;
					break;
				case AudioType.Custom:
				case AudioType.Custom2:
					if ( ( (int)resourceItem.ProductType & 2 ) == 2 )
					{
						pictureComponentType.Image = global::SelneRia.Themes.InstalledSounds.component_gun_48;
						pictureComponentType.ToolTip = global::SelneRia.Themes.InstalledSounds.CustomAircraftDescription;
					}
					else
					{
						pictureComponentType.Image = global::SelneRia.Themes.InstalledSounds.component_horn_48;
						pictureComponentType.ToolTip = global::SelneRia.Themes.InstalledSounds.CustomVehicleDescription;
					}
					break;
			}
         // Copies the type description onto the spinner, logo and name, so hovering any of them
         // shows the same text.
         pictureLoading.ToolTip = pictureComponentType.ToolTip;
         this.toolTipController.SetToolTip( this.pictureResourceLogo, this.pictureComponentType.ToolTip );
         labelName.ToolTip = pictureComponentType.ToolTip;

			if ( resourceItem.Information == null )
         {
				pictureLoading.Visible = false;
            pictureResourceLogo.Image = IMAGE_NODATA;

            labelName.Text = "(no data)";
            labelName.Font = new Font( labelName.Font, FontStyle.Italic );
            btnPlay.Enabled = false;
				btnDelete.Enabled = false;                 
            
				return;
			}
         
			// Delete is enabled in every state that has information, including the integrated and
			// loading states.
			this.btnDelete.Enabled = true;

			if ( resourceItem.Integrated )
			{
				this.ShowIntegratedInformation();
				return;
			}

			ResourcePackage package = resourceItem.Package;

			if ( package == null )
			{
				// While the package is still loading, the spinner is shown next to the placeholder
				// logo; afterwards only the placeholder remains.
				if ( resourceItem.Loading )
				{
					pictureLoading.Visible = true;
               pictureResourceLogo.Image = IMAGE_NODATA;
            }
				else
				{
					pictureLoading.Visible = false;
               pictureResourceLogo.Image = IMAGE_NODATA;
            }

				labelName.Text = resourceItem.Information.Name;
				// Regular style undoes the italic set by the "(no data)" branch, since this tile
				// instance is reused across redraws.
				labelName.Font = new Font( labelName.Font, FontStyle.Regular );
				btnPlay.Enabled = false;

				return;
			}
			pictureLoading.Visible = false;
         
         // The old logo is disposed only when it is none of the shared fallback images and not the
         // icon about to be set. Disposing a shared image would break every tile that shows it.
         // The control is cleared before Dispose, so it never draws a disposed image.
         if ( pictureResourceLogo.Image != null
              && pictureResourceLogo.Image != IMAGE_NODATA
              && pictureResourceLogo.Image != IMAGE_BRAKE
              && pictureResourceLogo.Image != IMAGE_VAVLE
              && pictureResourceLogo.Image != IMAGE_CUSTOM
              && pictureResourceLogo.Image != resourceItem.Icon )
         {
            var img = pictureResourceLogo.Image;
            pictureResourceLogo.Image = null;
            img.Dispose();
            GC.Collect();
         }
         
            pictureResourceLogo.Image = resourceItem.Icon;
				
			labelName.Text = package.Resource.Name;
			labelName.Font = new Font( labelName.Font, FontStyle.Regular );

         // A null or empty preview address keeps Play disabled.
         audioTempFile = resourceItem.PreviewUrl;

			if ( string.IsNullOrEmpty( audioTempFile ) )
			{
				btnPlay.Enabled = false;
				return; 
			}
         btnPlay.Enabled = true;
		}

		#endregion Methods 
	}
   }
