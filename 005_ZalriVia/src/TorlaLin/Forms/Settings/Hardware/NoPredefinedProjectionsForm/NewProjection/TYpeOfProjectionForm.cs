/*
 * Lets the user choose the projection type (Transverse Mercator, Universal Transverse Mercator or
 * double stereographic) and writes it into the ProjectionParameters struct it was given. In the
 * wizard, the struct moves on to TYpeOfEllipsoideForm. When editing, it is stored at once and the
 * user returns to EnterProjectionForm. Each handler opens the next form first, then unhooks and
 * disposes this one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;

namespace TorlaLin.Forms.Settings.Hardware.NoPredefinedProjectionsForm.NewProjection
{
    public class TYpeOfProjectionForm : ZalriViaForm

    {
        #region Constructor

        public TYpeOfProjectionForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sHelmertNameIncoming,  bool bWizardIncoming, ProjectionValuesForm.ProjectionParameters proParamsIncoming)
            : base()
        {
            InitializeComponent();
            // All fields are set before AddControlsAndCreateObjects, which reads mainMenuForm and
            // bWizard.
            sHelmertName = sHelmertNameIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.projectionParams = proParamsIncoming;
            this.bWizard = bWizardIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion


        #region Variables
        private Controls.PictureBoxButton BackButton;
        string sHelmertName;
        private Controls.PictureBoxButton NextButton;

        DrawingClasses.GraphicClasses.OneColumnListBox listBox;
        /// <summary>
        /// Arrives carrying any values from earlier steps. Only typeOfProjection is changed on this
        /// screen.
        /// </summary>
        ProjectionValuesForm.ProjectionParameters projectionParams;
        bool bWizard;
        #endregion






        #region AddControlsAndCreateObjects
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            
            // The wizard-style Back button is used even when editing; Back leads to
            // ProjectionNameForm in the wizard and to EnterProjectionForm otherwise.
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            

            // Wizard mode gets a Next button and editing gets a Save button. Both run
            // UseButton_Pressed.
            if (bWizard == true)
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
            }
            NextButton.Pressed += new EventHandler(UseButton_Pressed);

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_Projection, mainMenuForm.allTextStrings.Project_NoProjectFound, mainMenuForm);
            // Rows 0 to 2 correspond to cases 0 to 2 in UseButton_Pressed, so the two must be kept
            // in the same order.
            listBox.AddItem(mainMenuForm.allTextStrings.Projection_TransverseMercator);
            listBox.AddItem(mainMenuForm.allTextStrings.Projection_UniversalTransverseMercator);
            listBox.AddItem(mainMenuForm.allTextStrings.Projection_DoubleStereoGraphic);

            // Row 0 is preselected, so accepting without choosing sets Transverse Mercator.
            listBox.SelectedIndex = 0;
        }
        #endregion

        #region UseButton_Pressed
        void UseButton_Pressed(object sender, EventArgs e)
        {
            // An index outside 0 to 2 leaves typeOfProjection as it arrived.
            switch (listBox.SelectedIndex)
            {
                case 0:
                    projectionParams.typeOfProjection = ZalriVia.TYpeOfProjection.TransverseMercator;
                    break;
                case 1:
                    projectionParams.typeOfProjection = ZalriVia.TYpeOfProjection.UniversalTransverseMercator;
                    break;
                case 2:
                    projectionParams.typeOfProjection = ZalriVia.TYpeOfProjection.doubleStereographic;
                    break;

            }
            if (bWizard == true)
            {
                // The literal true passed here equals bWizard on this branch. The struct now
                // carries the chosen type into the ellipsoid step.
                TYpeOfEllipsoideForm getTypeOfEllipsoideForm = new TYpeOfEllipsoideForm(mainMenuForm, projectionParams, true, sHelmertName);

                getTypeOfEllipsoideForm.Visible = true;
                getTypeOfEllipsoideForm.Activate();
            }
            else
            {
                // When editing, the whole struct is saved right away under sHelmertName, including
                // the new type.
                mainMenuForm.ex.StoreProjectionSevenPoint(sHelmertName, projectionParams);

                EnterProjectionForm enterProjectionForm = new EnterProjectionForm(mainMenuForm, sHelmertName, false);
                enterProjectionForm.Visible = true;
                enterProjectionForm.Activate();
            }
            DisposeAndClose();


        }
        #endregion

        #region BackButton_Pressed
        /// <summary>
        /// Back follows bWizard and drops any type chosen here.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            if (bWizard == true)
            {
                // ProjectionNameForm receives only mainMenuForm, so neither sHelmertName nor the
                // struct is carried back.
                ProjectionNameForm getProjectionNameForm = new ProjectionNameForm(mainMenuForm);

                getProjectionNameForm.Visible = true;
                getProjectionNameForm.Activate();
            }
            else
            {
                EnterProjectionForm enterProjectionForm = new EnterProjectionForm(mainMenuForm, sHelmertName, false);
                enterProjectionForm.Visible = true;
                enterProjectionForm.Activate();
            }

            DisposeAndClose();
        }
        #endregion

        #region DisposeAndClose
        /// <summary>
        /// Handlers are removed before the picture box, buttons and list box are disposed, and then
        /// the form closes.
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
                // components is never assigned in this class, so disposal normally falls through
                // to the base Dispose.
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
