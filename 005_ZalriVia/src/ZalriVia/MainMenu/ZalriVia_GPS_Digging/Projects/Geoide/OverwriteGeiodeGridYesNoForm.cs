using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using ZalriVia.GraphicClasses;
using System.IO;



namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Geoide
{
    /// <summary>
    /// Asks whether an existing geoid grid file should be overwritten by the one found on USB.
    /// </summary>
    class OverwriteGeiodeGridYesNoForm : ZalriViaForm
	{
        string sFileName;
        string sUsbPath;
		ZalriVia.GraphicClasses.PictureBoxButton YesButton;
		ZalriVia.GraphicClasses.PictureBoxButton NoButton;
        ImportGeoideGridFilesForm zalriViaForm;
        string sGeoideName;
        string [] saGeoideFilesOnUSB;
        ZalriVia.MainMenu.Settings.Hardware.GPS.GeoideFormGrid.TypeGrid typeGrid;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//constructor
        
        internal OverwriteGeiodeGridYesNoForm(MainMenuForm mainMenuFormIncoming, ImportGeoideGridFilesForm zalriViaFormIncoming, string sGeoideNameIncoming, string sUSBPathIncoming, string sFileNameIncoming, string [] saGeoideFilesOnUSBIncoming, ZalriVia.MainMenu.Settings.Hardware.GPS.GeoideFormGrid.TypeGrid typeGridIncoming)
		{
			InitializeComponent();

			//Transfering incoming objects to class variable
			this.mainMenuForm = mainMenuFormIncoming;
            this.zalriViaForm = zalriViaFormIncoming;
            this.sGeoideName = sGeoideNameIncoming;
            sFileName = sFileNameIncoming;
            sUsbPath = sUSBPathIncoming;
            this.saGeoideFilesOnUSB = saGeoideFilesOnUSBIncoming;
            this.typeGrid = typeGridIncoming;
			AddControlsAndCreateObjects();	
		}
		/// <summary>
		/// Method that decides which controls that should be put onto screen
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{

			//Showing the matrix in the background
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// The file name is shown without its extension in front of the overwrite question.
			this.mainMenuForm.gmc.drawStringMet.DrawYesNoText(Graphics_ZalriViaForm, Path.GetFileNameWithoutExtension (sFileName) + " " + this.mainMenuForm.allTextStrings.Project_AlreadyExistOverWrite, mainMenuForm);

			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			//Setting the buttons
			YesButton = this.mainMenuForm.gmc.buttonMet.GetRegularYesButton(this.mainMenuForm, this);
			
			NoButton = this.mainMenuForm.gmc.buttonMet.GetNoButtonWithOutCross(this.mainMenuForm, this);
			
			YesButton.Pressed += new System.EventHandler(YesButton_Pressed);
			NoButton.Pressed +=new System.EventHandler(NoButton_Pressed);
		}

		private void YesButton_Pressed(object sender, System.EventArgs e)
		{
            // The import form takes over the USB path, file and list of files; the import list
            // form behind it is then closed.
            new ShowWhenImportingGeoideGridForm(mainMenuForm, this.sUsbPath, this.sFileName, this.saGeoideFilesOnUSB, this.sGeoideName, this.typeGrid) { Visible = true }.Activate();
            // The caller form is closed only on Yes. On No it is shown and enabled again, because
            // it was left hidden or disabled when this prompt opened.
            zalriViaForm.DisposeAndClose();
			this.DisposeAndClose();
		}

		private void NoButton_Pressed(object sender, System.EventArgs e)
		{
            // Restores the import list so the user can pick another file.
            zalriViaForm.Visible = true;
            zalriViaForm.Enabled = true;
            zalriViaForm.Activate();
			this.DisposeAndClose();
		}
		#region CloseAndDispose

		/// <summary>
		/// Method that disposes the object and close it.
		/// </summary>
		internal override void DisposeAndClose()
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
            // OverwriteGeiodeGridYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "OverwriteGeiodeGridYesNoForm";
            this.Text = "OverwriteGeiodeGridYesNoForm";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
