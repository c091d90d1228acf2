/*
 * Lets the user pick a reference ellipsoid from a fixed list and routes the choice along one of
 * four paths, decided by bWizard and bHelmert. The projection path receives a ProjectionParameters
 * struct. In the wizard it hands that struct to ProjectionValuesForm for the scale factor; outside
 * the wizard it stores the struct and returns to EnterProjectionForm. The Helmert path, selected
 * by the three-argument constructor, writes only the ellipsoid under the Helmert name and
 * continues to TYpeOfhelmertForm or EnterHelmertForm. Back opens the previous screen on the same
 * path without saving anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.HelmertSettings;
using TorlaLin.Forms.Settings.Hardware.HelmertSettings.NewHelmert;
using TorlaLin.DrawingClasses.GraphicClasses;

namespace TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection
{
    public class TYpeOfEllipsoideForm : ZalriViaForm
    {
        #region Constructor

        /// <summary>
        /// Projection path: bHelmert stays false, and the incoming struct, including the projection
        /// type already chosen, is kept so later steps still see it.
        /// </summary>
        public TYpeOfEllipsoideForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, ProjectionValuesForm.ProjectionParameters ProjectionParametersIncoming, bool bWizardIncoming, string sHelmertNameIncoming)
            : base()
        {
            InitializeComponent();
            sHelmertName = sHelmertNameIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.projectionParams = ProjectionParametersIncoming;
            this.bWizard = bWizardIncoming;

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Helmert path: sets bHelmert and starts from new ProjectionParameters(), whose fields are
        /// all at their defaults. Only the ellipsoid field is used afterwards.
        /// </summary>
        public TYpeOfEllipsoideForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,  bool bWizardIncoming, string sHelmertNameIncoming)
            : base()
        {
            InitializeComponent();

            sHelmertName = sHelmertNameIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.projectionParams = new ProjectionValuesForm.ProjectionParameters();
            this.bWizard = bWizardIncoming;
            this.bHelmert = true;
            AddControlsAndCreateObjects();
        }
        #endregion
        #region AddControlsAndCreateObjects
        private Controls.PictureBoxButton BackButton;
        string sHelmertName;
        private Controls.PictureBoxButton NextButton;

        /// <summary>
        /// The row order added to this list is the index mapping that UseButton_Pressed relies on.
        /// </summary>
        DrawingClasses.GraphicClasses.OneColumnListBox listBox;
        ProjectionValuesForm.ProjectionParameters projectionParams;
        /// <summary>
        /// Chooses both the button styles and where Next and Back lead.
        /// </summary>
        bool bWizard;
        /// <summary>
        /// Becomes true only through the three-argument constructor.
        /// </summary>
        bool bHelmert;

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // Wizard mode uses the wizard Back and Next buttons. Otherwise a regular Back button
            // and a Save button are created, and Save runs the same UseButton_Pressed handler.
            if (bWizard == true)
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }
            else
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            if (bWizard == true)
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
            }
            NextButton.Pressed += new EventHandler(UseButton_Pressed);

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Projection_Ellipsoide, mainMenuForm.allTextStrings.Project_NoProjectFound, mainMenuForm);
    

            // Rows 0 to 6 must stay in the same order as cases 0 to 6 of UseButton_Pressed.
            // Inserting or moving a row here shifts every later mapping.
            listBox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.GRS1980);
            listBox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.WGS84);
            listBox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Bessel);
            listBox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Mod_Bessel);
            listBox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Krassowsky);
            listBox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.International_1924);
            listBox.AddItem(TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Airy1830);
            // The eighth row, index 7, is added only when the stored country is Australia, so case
            // 7 in UseButton_Pressed can be reached only then.
            if (mainMenuForm.ex.ReadCountry() == AvailableCountrys.Australia)
            {
                listBox.AddItem("Australian site");
            }

            // Row 0, GRS1980, is preselected. Pressing Next without touching the list therefore
            // picks GRS1980 and overwrites any ellipsoid already in the struct.
            listBox.SelectedIndex = 0;
        }
        #endregion

        #region UseButton_Pressed
        void UseButton_Pressed(object sender, EventArgs e)
        {
            // Maps the selected row index to an ellipsoid. For an index with no case, such as -1,
            // projectionParams.ellipsoid keeps its earlier value.
            switch (listBox.SelectedIndex)
            {
                case 0:
                    projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
                case 1:
                    projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.WGS84;
                    break;
                case 2:
                    projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    break;
                case 3:
                    projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Mod_Bessel;
                    break;
                case 4:
                    projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Krassowsky;
                    break;
                case 5:
                    projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.International_1924;
                    break;
                case 6:
                    projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Airy1830;
                    break;
                case 7:
                    projectionParams.ellipsoid = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.TemporarySiteAustralia;
                    break;
            }
            if (bWizard == true)
            {
                // In the Helmert wizard the ellipsoid is saved straight away, before moving on to
                // the Helmert type step.
                if (bHelmert == true)
                {
                    mainMenuForm.ex.WriteHelmertEllipsoide(sHelmertName, projectionParams.ellipsoid);
                    TYpeOfhelmertForm typeOfhelmertForm = new Forms.Settings.Hardware.HelmertSettings.NewHelmert.TYpeOfhelmertForm(mainMenuForm, sHelmertName);
                    typeOfhelmertForm.Visible = true;
                    typeOfhelmertForm.Activate();
                }
                else
                {
                    // Starts the value chain at k0, with the struct now holding both the
                    // projection type and the ellipsoid.
                    ProjectionValuesForm nextForm = new ProjectionValuesForm(mainMenuForm, projectionParams, true, ProjectionValuesForm.ValueToSet.k0, sHelmertName);
                    nextForm.Visible = true;
                    nextForm.Activate();
                }
            }
            else if (bHelmert == true)
            {
                // Outside the wizard the Helmert ellipsoid is written, and the user returns to the
                // Helmert editing form.
                mainMenuForm.ex.WriteHelmertEllipsoide(sHelmertName, projectionParams.ellipsoid);
                EnterHelmertForm enterHelmert = new Forms.Settings.Hardware.HelmertSettings.EnterHelmertForm(mainMenuForm, sHelmertName);
                enterHelmert.Visible = true;
                enterHelmert.Activate();
            }
            else
            {
                // Stores the whole struct under sHelmertName, so the new ellipsoid is saved
                // together with the other projection values this form received.
                mainMenuForm.ex.StoreProjectionSevenPoint(sHelmertName, projectionParams);

                EnterProjectionForm enterProjectionForm = new EnterProjectionForm(mainMenuForm, sHelmertName, bWizard);
                enterProjectionForm.Visible = true;
                enterProjectionForm.Activate();
            }
            // Every path above has already shown its next form when this runs.
            DisposeAndClose();
        }
        #endregion

        #region BackButton_Pressed
        /// <summary>
        /// Back never saves, so the row chosen here is dropped. The wizard projection path hands
        /// the struct back to TYpeOfProjectionForm so the earlier type choice survives.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            if (bWizard == true)
            {
                if (bHelmert == true)
                {
                    // The Helmert wizard returns to HelmertNameForm, which is opened without
                    // sHelmertName.
                    HelmertNameForm getEditWindowHelmertForm = new HelmertNameForm(mainMenuForm);

                    getEditWindowHelmertForm.Visible = true;
                    getEditWindowHelmertForm.Activate();
                }
                else
                {
                    TYpeOfProjectionForm getProjectionForm = new TYpeOfProjectionForm(mainMenuForm, sHelmertName, bWizard, projectionParams);

                    getProjectionForm.Visible = true;
                    getProjectionForm.Activate();
                }
            }
            else if (bHelmert == true)
            {
                EnterHelmertForm enterHelmert = new Forms.Settings.Hardware.HelmertSettings.EnterHelmertForm(mainMenuForm, sHelmertName);

                enterHelmert.Visible = true;
                enterHelmert.Activate();
            }
            else
            {

                EnterProjectionForm enterProjectionForm = new EnterProjectionForm(mainMenuForm, sHelmertName, bWizard);
                enterProjectionForm.Visible = true;
                enterProjectionForm.Activate();
            }
            DisposeAndClose();
        }
        #endregion

        #region DisposeAndClose
        /// <summary>
        /// Handlers are removed before the controls are disposed. The picture box, both buttons and
        /// the list box are then released, and the form closes.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(UseButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (listBox != null) { listBox.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components is never assigned in this class, so this branch normally does
                // nothing.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Forms Designer generated code
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // HelmertForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "HelmertForm";
            this.Text = "HelmertForm";
            this.ResumeLayout(false);

        }
        #endregion


    }
}
