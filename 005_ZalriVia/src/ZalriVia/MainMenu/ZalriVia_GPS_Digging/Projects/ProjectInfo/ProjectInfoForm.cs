/*
 * Shows read-only information about one stored project in a two-column list, with a label in the
 * first column and its value in the second. AddControlsAndCreateObjects reads the project's
 * digging mode by name, adds a project type row, then adds the rows chosen by that mode before
 * drawing the list once. Each Get...Info helper appends label/value pairs through AddItem followed
 * by AddItemSecondColum, so every label must be followed by exactly one value. Back returns either
 * to EnterProjectForm or to ProjectsForm, depending on how the form was opened.
 */
using System;
using ClassDefinitions;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using Trimble_GPS_SiteVision;
using System.Windows.Forms;
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.ProjectInfo
{
	/// <summary>
	/// Holds only the project name and navigation targets; every shown value is read from
	/// zalriViaProjectSettingsIO while the form is built.
	/// </summary>
	internal class ProjectInfoForm : ZalriViaForm
	{
		/// <summary>
		/// Never assigned in InitializeComponent, which is why Dispose checks it for null.
		/// </summary>
		private System.ComponentModel.IContainer components;		
		
		/// <summary>
		/// Passed on only when Back returns to EnterProjectForm.
		/// </summary>
		private ToGoToWhenBackPushed toGoToWhenBackPushed;
		/// <summary>
		/// Passed on to whichever form Back opens.
		/// </summary>
		private ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnTo;
		private PictureBoxButton BackButton;
		/// <summary>
		/// Chooses where Back goes: true returns to EnterProjectForm for the same project, false to
		/// the project list.
		/// </summary>
		private bool bFromEnterProject;
		private TwoColumnListBox listBox;
		/// <summary>
		/// The key for every settings read below, and part of the list title.
		/// </summary>
		private string sProjectName;

		#region "Windows Form Designer generated code "
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);

			this.Name = "ProjectInfoForm";
			this.Text = "ProjectInfoForm";
			this.ResumeLayout(false);

		}
		#endregion

		internal ProjectInfoForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectnameIncoming, bool bFromEnterProjectIncoming, ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
		{
			InitializeComponent();
			// sProjectName and mainMenuForm must both be set before AddControlsAndCreateObjects,
			// which builds controls through mainMenuForm and reads the settings by this name.
			this.sProjectName = sProjectnameIncoming;
			mainMenuForm = mainMenuFormIncoming;
			toReturnTo = toReturnToIncoming;
			toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
			this.bFromEnterProject = bFromEnterProjectIncoming;
			AddControlsAndCreateObjects();

		}

		internal override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
			
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton( mainMenuForm,this);
			BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

			listBox=new TwoColumnListBox(this, mainMenuForm.allTextStrings.Project_Info + " " + sProjectName, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);           

			
			// The mode read here decides which rows follow; the project type row is added for
			// every mode.
			DiggingModes_ZalriViaGPS diggingMode =mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(sProjectName);
          

			listBox.AddItem(mainMenuForm.allTextStrings.Project_ProjectType);
			listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetDiggingModeGPS(diggingMode));

			// Mode to rows: Trench, Baugrube, Wall, DualGrade, SingleGrade, Plane and
			// TypedInLineAndPoints add only the creation date. Profile adds nothing beyond the
			// type, the three LandXML modes add six metadata rows, and any other mode adds
			// nothing.
			switch (diggingMode)
			{
				case DiggingModes_ZalriViaGPS.Trench:
					GetTrenchInfo();
					break;
				case DiggingModes_ZalriViaGPS.Baugrube:
					GetBaugrubeInfo();
					break;
				case DiggingModes_ZalriViaGPS.Wall:
					GetWallInfo();
					break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    GetDualGradeInfo();
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    GetSingleGradeInfo();
                    break;
                case DiggingModes_ZalriViaGPS.Profile:
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    GetPlaneInfo();
                    break;			 
				case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
					GetLineAndPointsInfo();
                    break;
                // The three LandXML variants share one helper because their values come from the
                // stored XML map info rather than from ReadDateTimeProjectCreated.
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
					GetLandXMLInfo();
					break;
				default:
					break;

			}

			// Drawn once, after every row for the mode has been added.
			listBox.DrawListBox();
        }

        /// <summary>
        /// Reads the stored creation time and formats it with ReturnDateYear; GetBaugrubeInfo,
        /// GetWallInfo, GetSingleGradeInfo, GetDualGradeInfo, GetPlaneInfo and GetLineAndPointsInfo
        /// add the same single row in the same way.
        /// </summary>
        private void GetTrenchInfo()
        {
             DateTime dateCreated=mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeProjectCreated(sProjectName);
             string sDateCreated=mainMenuForm.gmc.getStringsMethods.ReturnDateYear(dateCreated);

            listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateCreated);
            listBox.AddItemSecondColum(sDateCreated);
           
        }
		private void GetBaugrubeInfo()
		{
            DateTime dateCreated = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeProjectCreated(sProjectName);
            string sDateCreated = mainMenuForm.gmc.getStringsMethods.ReturnDateYear(dateCreated);
			listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateCreated);
			listBox.AddItemSecondColum(sDateCreated);

			
		}
		private void GetWallInfo()
		{
            DateTime dateCreated = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeProjectCreated(sProjectName);
            string sDateCreated = mainMenuForm.gmc.getStringsMethods.ReturnDateYear(dateCreated);

            listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateCreated);
            listBox.AddItemSecondColum(sDateCreated);
		}
        private void GetSingleGradeInfo()
        {
            DateTime dateCreated = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeProjectCreated(sProjectName);
            string sDateCreated = mainMenuForm.gmc.getStringsMethods.ReturnDateYear(dateCreated);

            listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateCreated);
            listBox.AddItemSecondColum(sDateCreated);
        }
        private void GetDualGradeInfo()
        {
            DateTime dateCreated = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeProjectCreated(sProjectName);
            string sDateCreated = mainMenuForm.gmc.getStringsMethods.ReturnDateYear(dateCreated);

            listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateCreated);
            listBox.AddItemSecondColum(sDateCreated);
        }
        private void GetPlaneInfo()
        {
            DateTime dateCreated = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeProjectCreated(sProjectName);
            string sDateCreated = mainMenuForm.gmc.getStringsMethods.ReturnDateYear(dateCreated);

            listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateCreated);
            listBox.AddItemSecondColum(sDateCreated);
        }

		private void GetLineAndPointsInfo()
		{
            DateTime dateCreated = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeProjectCreated(sProjectName);
            string sDateCreated = mainMenuForm.gmc.getStringsMethods.ReturnDateYear(dateCreated);

            listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateCreated);
            listBox.AddItemSecondColum(sDateCreated);
		}

		private void GetLandXMLInfo()
		{
			// Reads only the info part of the XML map stored under this project name.
			ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses.XML_Map_Info xml_Map_Info = mainMenuForm.zalriViaProjectSettingsIO.ReadXML_Map_Info_OnlyInfo(sProjectName);
			listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateCreated);
			// Each value is read inside its own try, so a failure gives an empty value and keeps
			// each label paired with one value. For example, if the read above returns null, all
			// six labels still appear, each with an empty second column.
			try
			{
				listBox.AddItemSecondColum(xml_Map_Info.DateCreated);
			}
			catch
			{
				listBox.AddItemSecondColum("");
			}
			listBox.AddItem(mainMenuForm.allTextStrings.Project_XMLVersion);
			try
			{
				listBox.AddItemSecondColum(xml_Map_Info.XMLVersion);
			}
			catch
			{
				listBox.AddItemSecondColum("");
			}		
			listBox.AddItem(mainMenuForm.allTextStrings.Project_ApplicationName);
			try
			{
				listBox.AddItemSecondColum(xml_Map_Info.ApplicationName);
			}
			catch
			{
				listBox.AddItemSecondColum("");
			}
			listBox.AddItem(mainMenuForm.allTextStrings.Project_Author);
			try
			{
				listBox.AddItemSecondColum(xml_Map_Info.Author);
			}
			catch
			{
				listBox.AddItemSecondColum("");
			}
			listBox.AddItem(mainMenuForm.allTextStrings.Project_Manufacturer);
			try
			{
				listBox.AddItemSecondColum(xml_Map_Info.ManufacturerName);
			}
			catch
			{
				listBox.AddItemSecondColum("");
			}
			listBox.AddItem(mainMenuForm.allTextStrings.Project_ManufacturerVersion);
			try
			{
				listBox.AddItemSecondColum(xml_Map_Info.ManufacturerVersion);
			}
			catch
			{
				listBox.AddItemSecondColum("");
			}
		}	


		/// <summary>
		/// Each branch opens and activates the previous screen before closing this form.
		/// EnterProjectForm also gets the project name and toGoToWhenBackPushed, while ProjectsForm
		/// gets only toReturnTo.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			if (this.bFromEnterProject)
			{
				EnterProjectForm frmEnterProject = new EnterProjectForm(this.mainMenuForm,this.toGoToWhenBackPushed, sProjectName,toReturnTo);
				frmEnterProject.Visible = true;
				frmEnterProject.Activate();
				DisposeAndClose();
			}
			else
			{
				ProjectsForm frmProjects = new ProjectsForm(this.mainMenuForm, this.toReturnTo);
				frmProjects.Visible = true;
				frmProjects.Activate();
				DisposeAndClose();
			}
		}

		/// <summary>
		/// Remove events then dispose
		/// </summary>
		internal override void DisposeAndClose()
		{
			// BackButton is the only button here, so its handler is the only one to detach.
			if (BackButton != null) { this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }

			if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();

			if (BackButton != null) { BackButton.Dispose(); }
			if (listBox != null) { this.listBox.Dispose(); }
			UseFulDisposeMethods.CloseAndDispose(this);
		}
	}
}
