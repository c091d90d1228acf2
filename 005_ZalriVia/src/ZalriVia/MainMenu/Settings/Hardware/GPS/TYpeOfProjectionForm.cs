/*
 * Lets the user choose the projection type for a named projection entry, either as a wizard step
 * or while editing. In the wizard it sits between ProjectionNameForm, where Back leads, and
 * TYpeOfEllipsoideForm, which receives projectionParams in memory with the chosen type set.
 * Outside the wizard it writes the parameters under sHelmertName with StoreProjectionSevenPoint
 * and returns to EnterProjectionForm. Each button handler opens the next form before
 * DisposeAndClose unhooks the handlers and disposes this one.
 */
namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia.GraphicClasses;

    internal class TYpeOfProjectionForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        /// <summary>
        /// Name the projection parameters are stored under; it is passed on to each following form.
        /// </summary>
        private string sHelmertName;
        private ZalriVia.GraphicClasses.PictureBoxButton NextButton;
        private ZalriVia.GraphicClasses.OneColumnListBox listBox;
        /// <summary>
        /// Parameter set shared along the wizard; only typeOfProjection is changed here.
        /// </summary>
        private ProjectionValuesForm.ProjectionParameters projectionParams;
        private bool bWizard;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the designer container is released only on explicit
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TYpeOfProjectionForm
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

        internal TYpeOfProjectionForm(MainMenuForm mainMenuFormIncoming, string sHelmertNameIncoming, bool bWizardIncoming, ProjectionValuesForm.ProjectionParameters proParamsIncoming)
        {
            this.InitializeComponent();
            this.sHelmertName = sHelmertNameIncoming;
            this.mainMenuForm = mainMenuFormIncoming;
            this.projectionParams = proParamsIncoming;
            this.bWizard = bWizardIncoming;
            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {

            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            // Back uses the wizard-style button in both modes; only the next button switches
            // between wizard next and save.
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            if (this.bWizard)
            {
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            }
            else
            {
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
            }
            this.NextButton.Pressed += new System.EventHandler(this.UseButton_Pressed);

            // The three rows must keep this order for UseButton_Pressed: 0 is transverse Mercator,
            // 1 is universal transverse Mercator and 2 is double stereographic.
            this.listBox = new GraphicClasses.OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_Projection, this.mainMenuForm.allTextStrings.Project_NoProjectFound, this.mainMenuForm);

            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Projection_TransverseMercator);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Projection_UniversalTransverseMercator);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Projection_DoubleStereoGraphic);
            // Because of this preselection, pressing Next without choosing sets
            // TransverseMercator.
            this.listBox.SelectedIndex = 0;
        }

        private void UseButton_Pressed(object sender, System.EventArgs e)
        {
            // An index outside 0 to 2 leaves typeOfProjection as it came in.
            switch (this.listBox.SelectedIndex)
            {
                case 0:
                    this.projectionParams.typeOfProjection = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.TYpeOfProjection.TransverseMercator;
                    break;
                case 1:
                    this.projectionParams.typeOfProjection = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.TYpeOfProjection.UniversalTransverseMercator;
                    break;
                case 2:
                    this.projectionParams.typeOfProjection = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.TYpeOfProjection.doubleStereographic;
                    break;
            }

            if (this.bWizard)
            {
                // Passing true keeps the ellipsoid step in wizard mode. This constructor leaves
                // bHelmert false there, so that form follows its projection routes.
                TYpeOfEllipsoideForm form = new TYpeOfEllipsoideForm(this.mainMenuForm, this.projectionParams, true, this.sHelmertName);
                form.Visible = true;
                form.Activate();
            }
            else
            {
                // Edit mode saves the parameters with the new type at once, under the same name
                // that EnterProjectionForm is opened with.
                this.mainMenuForm.ex.StoreProjectionSevenPoint(this.sHelmertName, this.projectionParams);

                EnterProjectionForm form = new EnterProjectionForm(this.mainMenuForm, sHelmertName, false);
                form.Visible = true;
                form.Activate();
            }

            this.DisposeAndClose();
        }

        /// <summary>
        /// Back returns to the projection name form in wizard mode and to the edit screen outside it.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            if (this.bWizard)
            {
                var form = new ProjectionNameForm(this.mainMenuForm) { Visible = true };
                form.Activate();
            }
            else
            {
                var form = new EnterProjectionForm(this.mainMenuForm, sHelmertName, false) { Visible = true };
                form.Activate();
            }
            // The next form is already visible by the time this form closes.
            this.DisposeAndClose();
        }

        /// <summary>
        /// Handlers are removed before the buttons are disposed, the picture box and list follow,
        /// and CloseAndDispose closes the form last; the null checks cover controls that were never
        /// created.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new System.EventHandler(this.UseButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }

            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }

            UsefulStatic.UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
