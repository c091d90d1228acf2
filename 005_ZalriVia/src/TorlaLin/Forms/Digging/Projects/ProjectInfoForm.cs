/*
 * Shows a read-only, two-column summary of one stored project, as label and value rows. The
 * constructor stores the project name and navigation values, then builds the screen. The building
 * step reads the project's digging mode and adds a type row, then calls the matching Get...Info
 * method to add more rows, and draws the list once at the end. Back opens either EnterProjectForm
 * or ProjectsForm, depending on how this form was reached, and passes the navigation values on.
 * DisposeAndClose unhooks and disposes the controls before the form closes.
 */
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
namespace TorlaLin.Forms.Digging.Projects
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia;
    using ZalriVia.Presentation.Components;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.Enums;
    using TorlaLin.Forms.MainMenu;
    using TorlaLin.HelpClasses;

    public class ProjectInfoForm : ZalriViaForm
    {
        #region Fields

        private PictureBoxButton BackButton = null;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Chooses where Back returns: true opens EnterProjectForm, false opens ProjectsForm.
        /// </summary>
        private bool bFromEnterProject = false;

        private TwoColumnListBox listBox = null;
        private string sProjectName = string.Empty;
        /// <summary>
        /// Not used here. It is only handed to the next form, so the later chain can still find its
        /// way back.
        /// </summary>
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;

        /// <summary>
        /// Passed only to EnterProjectForm when returning there.
        /// </summary>
        private ToGoToWhenBackPushed toGoToWhenBackPushed;
        #endregion

        #region Methods

        // Public Methods

        public ProjectInfoForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoToWhenBackPushedIncoming, string sProjectnameIncoming, bool bFromEnterProjectIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            // All of these must be assigned before AddControlsAndCreateObjects, which reads
            // sProjectName and mainMenuForm.
            this.sProjectName = sProjectnameIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.toReturnTo = toReturnToIncoming;
            this.toGoToWhenBackPushed = toGoToWhenBackPushedIncoming;
            this.bFromEnterProject = bFromEnterProjectIncoming;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Adds one pair: a date-created label and the stored creation date, formatted by
        /// ReturnDateYear. Each AddItem must be followed by AddItemSecondColum so labels and values
        /// stay paired row by row.
        /// </summary>
        private void GetBaugrubeInfo()
        {
            DateTime dateCreated = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeProjectCreated(sProjectName);
            string sDateCreated = mainMenuForm.gmc.getStringsMethods.ReturnDateYear(dateCreated);
            listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateCreated);
            listBox.AddItemSecondColum(sDateCreated);            
        }
        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // The title is the localized "Project_Info" text, a space and the project name.
            // Project_NoProject is passed as the text for an empty list.
            this.listBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Project_Info + " " + sProjectName, this.mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);

            // The project's mode decides both the type row and which detail rows follow.
            DiggingModes_ZalriViaGPS digModel = this.mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(sProjectName);
            listBox.AddItem(mainMenuForm.allTextStrings.Project_ProjectType);
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetDiggingModeGPS(digModel));

            // Modes without a case here add only the type row.
            switch (digModel)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    this.GetTrenchInfo();
                    break;
                case DiggingModes_ZalriViaGPS.Baugrube:
                    this.GetBaugrubeInfo();
                    break;
                case DiggingModes_ZalriViaGPS.Wall:
                    this.GetWallInfo();
                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    this.GetDualGradeInfo();
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    this.GetSingleGradeInfo();
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    this.GetPlaneInfo();
                    break;
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
                    this.GetLineAndPointsInfo();
                    break;
                // All three LandXML modes show the same map metadata.
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    this.GetLandXMLInfo();
                    break;
            }

            // Drawn once, after every row has been added.
            this.listBox.DrawListBox();
        }

        /// <summary>
        /// Reads only the map's info section and adds six label/value pairs.
        /// </summary>
        private void GetLandXMLInfo()
        {
            XML_Map_Info map = mainMenuForm.zalriViaProjectSettingsIO.ReadXML_Map_Info_OnlyInfo(sProjectName);
            listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateCreated);
            // Each label is added before its try. If reading the field or adding it throws (for
            // example when map is null), an empty value is added so the next label still lands on
            // a new row.
            try
            {
                listBox.AddItemSecondColum((map.DateCreated));
            }
            catch
            {
                listBox.AddItemSecondColum(string.Empty);
            }
            
            listBox.AddItem(mainMenuForm.allTextStrings.Project_XMLVersion);
            try
            {
                listBox.AddItemSecondColum((map.XMLVersion));
            }
            catch
            {
                listBox.AddItemSecondColum(string.Empty);
            }
            
            listBox.AddItem(mainMenuForm.allTextStrings.Project_ApplicationName);
            try
            {
                listBox.AddItemSecondColum((map.ApplicationName));
            }
            catch
            {
                listBox.AddItemSecondColum(string.Empty);
            }
            listBox.AddItem(mainMenuForm.allTextStrings.Project_Author);
            try
            {
                listBox.AddItemSecondColum(map.Author);
            }
            catch
            {
                listBox.AddItemSecondColum(string.Empty);
            }
            
            listBox.AddItem(mainMenuForm.allTextStrings.Project_Manufacturer);
            try
            {
                listBox.AddItemSecondColum(map.ManufacturerName);
            }
            catch
            {
                listBox.AddItemSecondColum(string.Empty);
            }
            listBox.AddItem(mainMenuForm.allTextStrings.Project_ManufacturerVersion);
            try
            {
                listBox.AddItemSecondColum(map.ManufacturerVersion);
            }
            catch
            {
                listBox.AddItemSecondColum(string.Empty);
            }
        }

        /// <summary>
        /// Same single date row as GetBaugrubeInfo. The Plane, SingleGrade, DualGrade, Wall and
        /// Trench methods below repeat it as well.
        /// </summary>
        private void GetLineAndPointsInfo()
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

        private void GetWallInfo()
        {
            DateTime dateCreated = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeProjectCreated(sProjectName);
            string sDateCreated = mainMenuForm.gmc.getStringsMethods.ReturnDateYear(dateCreated);
            listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateCreated);
            listBox.AddItemSecondColum(sDateCreated);
        }

        private void GetTrenchInfo()
        {
            DateTime dateCreated = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeProjectCreated(sProjectName);
            string sDateCreated = mainMenuForm.gmc.getStringsMethods.ReturnDateYear(dateCreated);
            listBox.AddItem(mainMenuForm.allTextStrings.Documentation_DateCreated);
            listBox.AddItemSecondColum(sDateCreated);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Removes the Pressed handler first, then disposes the picture box, button and list box,
        /// and closes last through CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }           

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }           
            
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// The next form is opened before this one is disposed, so a form is always on screen.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (bFromEnterProject)
            {
                // The project name and both navigation values are passed back, so EnterProjectForm
                // reopens on the same project.
                new EnterProjectForm(this.mainMenuForm, toGoToWhenBackPushed, this.sProjectName, this.toReturnTo) { Visible = true }.Activate();
            }
            else
            {
                // Only toReturnTo is needed to rebuild the project list.
                new ProjectsForm(this.mainMenuForm, this.toReturnTo) { Visible = true }.Activate();
            }

            this.DisposeAndClose();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ProjectInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ProjectInfoForm";
            this.Text = "ProjectInfoForm";
            this.ResumeLayout(false);

        }        
        #endregion Methods
    }
}
