/*
 * Collects a name for a new XYZ transformation with an on-screen keyboard before its values are
 * entered. AddControlsAndCreateObjects builds the wizard Back and Next buttons and the keyboard.
 * Next compares the typed text with every name from GetAllXYZNames. On a match it shows an error
 * form; otherwise it opens XYZValuesForm with fresh XYZParameters, Northing as the first value and
 * the typed name. Back reopens XYZForm. Both routes show the next window before DisposeAndClose
 * unhooks the handlers and disposes this form's controls.
 */
using System;
using System.Windows.Forms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.XYZTransformation;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    #region class XYZNameForm
    /// <summary>
    /// Summary description for XYZNameForm.
    /// </summary>
    internal class XYZNameForm : ZalriVia.GraphicClasses.ZalriViaForm
    {



        #region declarations
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        private ZalriVia.GraphicClasses.PictureBoxButton NextButton;
        /// <summary>
        /// On-screen keyboard whose Text holds the name being typed; Next reads it.
        /// </summary>
        private ZalriVia.GraphicClasses.KeyBoard keyBoard;
        private System.ComponentModel.IContainer components;
        #endregion



        #region Constructors
        internal XYZNameForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            // mainMenuForm must be set before AddControlsAndCreateObjects, which reads its gmc
            // helpers and text strings.
            this.mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion

        #region sub DrawAndAddControls()
        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);
            keyBoard = new ZalriVia.GraphicClasses.KeyBoard(this, this.mainMenuForm.allTextStrings.String_Name, this.mainMenuForm, ZalriVia.GraphicClasses.KeyBoard.TypeOfKeyBoard.Regular);

        }


        #endregion
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first stops a second press from opening another window while this
            // one is handled.
            this.Enabled = false;

            // An empty name only re-enables the form, so the user can keep typing.
            if (keyBoard.Text != "")
            {


                string[] sArray = this.mainMenuForm.ex.GetAllXYZNames();

                bool bNameIsAlreadySet = false;
                // The match is an exact, case-sensitive string comparison; for example "Site" and
                // "site" count as different names.
                for (int ii = 0; ii < sArray.Length; ii++)
                {
                    if (keyBoard.Text == sArray[ii])
                    {
                        bNameIsAlreadySet = true;
                        break;

                    }
                }



                if (bNameIsAlreadySet)
                {


                    // The name is taken: an error form is shown and this form stays open rather
                    // than moving on.
                    GeneralErrorForm frmNameTaken = new GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists);
                    frmNameTaken.Visible = true;
                    frmNameTaken.Activate();


                }
                else
                {



                    // The typed name travels on to XYZValuesForm together with new parameters,
                    // true and Northing as the value to set first.
                    XYZValuesForm frmXYZValues = new XYZValuesForm(this.mainMenuForm, new XYZParameters(), true, XYZValuesForm.ValueToSet.Northing, keyBoard.Text);
                    frmXYZValues.Visible = true;
                    frmXYZValues.Activate();

                    DisposeAndClose();
                }


            }
            else
            {
                this.Enabled = true;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {

            XYZForm frmXYZForm = new XYZForm(this.mainMenuForm);
            frmXYZForm.Visible = true;
            frmXYZForm.Activate();
            DisposeAndClose();

        }
        internal override void DisposeAndClose()
        {
            // Handlers are removed before the buttons are disposed; a new delegate for the same
            // method compares equal, so this unhooks the one added in AddControlsAndCreateObjects.
            if (BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (keyBoard != null)
            {
                keyBoard.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only; the buttons and keyboard are released in
            // DisposeAndClose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChooseTypeOfZalriViaWorkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);


        }
        #endregion


        #endregion
    }
}
