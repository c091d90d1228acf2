using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using ZalriVia.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Geoide
{
    /// <summary>
    /// Confirms deleting a geoid. Both answers return to a new geoid screen so the list reflects
    /// the current state.
    /// </summary>
    class DeleteGeoideYesNoForm : ZalriViaForm
	{
		TorlaLin.Controls.PictureBoxButton YesButton;
		TorlaLin.Controls.PictureBoxButton NoButton;
        string sGeoide;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		//constructor
        internal DeleteGeoideYesNoForm(MainMenuForm mainMenuFormIncoming, string sGeoideIncoming)
		{
			InitializeComponent();

			//Transfering incoming objects to class variable
			this.mainMenuForm = mainMenuFormIncoming;

			this.sGeoide = sGeoideIncoming;
			AddControlsAndCreateObjects();	
		}
		/// <summary>
		/// Method that decides which controls that should be put onto screen
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{

			//Showing the matrix in the background
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			this.mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(Graphics_ZalriViaForm, this.sGeoide, mainMenuForm);

			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			//Setting the buttons
			YesButton = this.mainMenuForm.gmc.buttonMet.GetRegularYesButton(this.mainMenuForm, this);
			
			NoButton = this.mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(this.mainMenuForm, this);
			
			YesButton.Pressed += new System.EventHandler(YesButton_Pressed);
			NoButton.Pressed +=new System.EventHandler(NoButton_Pressed);
		}

		private void YesButton_Pressed(object sender, System.EventArgs e)
        {
            // positionSystemStruct is passed by ref, so DeleteGeoid can change the live position
            // settings held by mainMenuForm.
            this.mainMenuForm.ex.DeleteGeoid(this.sGeoide, ref this.mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
			// The geoid screen is rebuilt after the delete, so it lists the files as they are now.
			ZalriVia.MainMenu.Settings.Hardware.GPS.GeoideForm geoideForm = new ZalriVia.MainMenu.Settings.Hardware.GPS.GeoideForm(mainMenuForm);
			geoideForm.Visible = true;
			geoideForm.Activate();
			this.DisposeAndClose();
		}

		private void NoButton_Pressed(object sender, System.EventArgs e)
		{
			ZalriVia.MainMenu.Settings.Hardware.GPS.GeoideForm geoideForm = new ZalriVia.MainMenu.Settings.Hardware.GPS.GeoideForm(mainMenuForm);
			geoideForm.Visible = true;
			geoideForm.Activate();
			this.DisposeAndClose();
		}
		#region CloseAndDispose

		/// <summary>
		/// Method that disposes the object and close it.
		/// </summary>
		public override void DisposeAndClose()
		{

			//First all the events are removed so the obejct does not risk keeping objects alive


			if (YesButton != null)
			{
				YesButton.Pressed -= new System.EventHandler(YesButton_Pressed);
			}

			if (NoButton != null)
			{
				NoButton.Pressed -= new System.EventHandler(NoButton_Pressed);
			}
			

			//Disposing all components for all On Screen buttons and the Matrix behind
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			if (YesButton != null)
			{
				YesButton.Dispose();
			}

			if (NoButton != null)
			{
				NoButton.Dispose();
			}			

			//Last do the closing
			UseFulDisposeMethods.CloseAndDispose(this);
			
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // DeleteGeoideYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeleteGeoideYesNoForm";
            this.Text = "DeleteGeoideYesNoForm";
            this.ResumeLayout(false);

		}
		
		#endregion

		
	}

}
