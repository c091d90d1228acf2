/*
 * A wizard step that chooses the kind of local transformation for the named Helmert
 * transformation: seven-parameter or 2D. The list has two fixed rows. Next opens the matching
 * value-entry form with new parameters, starting at Northing and carrying the name along; Back
 * returns to TYpeOfEllipsoideForm. Either button opens the other form first and then closes this
 * one.
 */
using System;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using ZalriViaIOMethodsCE;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class TYpeOfhelmertForm : ZalriViaForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private PictureBoxButton BackButton;
        /// <summary>
        /// Received from the previous step and handed unchanged to whichever form opens next.
        /// </summary>
        private string sHelmertName;
        private PictureBoxButton NextButton;
        private OneColumnListBox listBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
			// AutoScaleDimensions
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


        internal TYpeOfhelmertForm(MainMenuForm mainMenuFormIncoming, string sHelmertNameIncoming)
        {
            InitializeComponent();
            sHelmertName = sHelmertNameIncoming;
            mainMenuForm = mainMenuFormIncoming;

            // Needs mainMenuForm, so it runs only after that field is set.
            AddControlsAndCreateObjects();
        }
        #region ZalriViaForm stuff

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm,this);
            NextButton.Pressed += UseButton_Pressed;

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Helmert_TypeOfLocalTransformation, mainMenuForm.allTextStrings.Project_NoProjectFound, mainMenuForm);

            // The order of these rows fixes the case numbers in UseButton_Pressed; reordering one
            // means reordering the other.
            listBox.AddItem(mainMenuForm.allTextStrings.Helmert_SevenPointParameters);
            listBox.AddItem(mainMenuForm.allTextStrings.Helmert_2D);
            // Starting on row 0 means Next has a valid choice even if the user touches nothing.
            listBox.SelectedIndex = 0;
        }


        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // Each case opens its form before closing this one, so a window is always showing.
            switch (listBox.SelectedIndex)
            {
                case 0:
                    // Row 0 opens the seven-parameter form with freshly built 3D parameters,
                    // starting at Northing.
                    Helmert7PointParametersValuesForm helmert7PointParametersForm = new Helmert7PointParametersValuesForm(mainMenuForm, new ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(false, false), true, Helmert7PointParametersValuesForm.ValueToSet.Northing, sHelmertName);
                    helmert7PointParametersForm.Visible = true;
                    helmert7PointParametersForm.Activate();
                    DisposeAndClose();
                    break;
                case 1:
                    // Row 1 does the same for the 2D form with new 2D parameters.
                    Helmert2DValuesForm helmert2DValuesForm = new Helmert2DValuesForm(mainMenuForm, new ZalriVia_GPS_Digging.TranslationsAndTransformations.Helmert2DTransformation.Helmert2DParameters(), true, Helmert2DValuesForm.ValueToSet.Northing, sHelmertName);
                    helmert2DValuesForm.Visible = true;
                    helmert2DValuesForm.Activate();
                    DisposeAndClose();
                    break;
                
                // Any other index, such as no selection, does nothing, and the form stays open.
                default:
                    break;

            }
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
			// The name is handed back so the previous step keeps it.
			TYpeOfEllipsoideForm tYpeOfEllipsoideForm = new TYpeOfEllipsoideForm(mainMenuForm, true, sHelmertName);
			tYpeOfEllipsoideForm.Visible = true;
			tYpeOfEllipsoideForm.Activate();
        	DisposeAndClose();
        }

        /// <summary>
        /// Unhooks the button events before disposing the controls and the list box, then closes
        /// the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= UseButton_Pressed;
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }


        #endregion

    }
}
