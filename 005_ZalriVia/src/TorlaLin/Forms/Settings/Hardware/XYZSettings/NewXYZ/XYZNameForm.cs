/*
 * Collects the name for a new XYZ entry on an on-screen keyboard and starts the value wizard with
 * it. Next ignores an empty name and rejects a name already among the stored XYZ names by opening
 * an error form. Otherwise it opens the first values form, for northing, with fresh parameters and
 * wizard mode on. Back returns to the XYZ list. Whenever it leaves the screen, this form unhooks
 * its button handlers, disposes its controls and the keyboard, and closes.
 */
using System;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.XYZSettings;

namespace TorlaLin.Forms.Settings.Hardware.XYZSettings.NewXYZ
{
    public partial class XYZNameForm : ZalriViaForm
    {
        #region Components and objects to be used

        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.Controls.PictureBoxButton NextButton;
        /// <summary>
        /// Text entry widget; its Text is the name that NextButton_Pressed checks and hands on.
        /// </summary>
        private TorlaLin.DrawingClasses.GraphicClasses.KeyBoard keyBoard;

        #endregion Components and objects to be used

        #region Constructor and Form Stuffs

        public XYZNameForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            // Must be assigned before AddControlsAndCreateObjects, which reaches every helper
            // through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;

            keyBoard = new TorlaLin.DrawingClasses.GraphicClasses.KeyBoard(this, mainMenuForm.allTextStrings.String_Name, mainMenuForm, TorlaLin.DrawingClasses.GraphicClasses.KeyBoard.TypeOfKeyBoard.Regular);
        }

        #endregion Constructor and Form Stuffs

        #region Events

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabled at once so a second press cannot run the check twice; only the empty-name
            // branch turns it back on.
            this.Enabled = false;
            if (keyBoard.Text != "")
            {
                // look if name already exists
                string[] saTempListOfParameters = mainMenuForm.ex.GetAllXYZNames();
                bool bHasBeenFoundAmongList = false;
                // The comparison uses string ==, which is exact and case-sensitive: with a stored
                // name "Site", typing "Site" is rejected while "site" is accepted.
                for (int i = 0; i < saTempListOfParameters.Length; i++)
                {
                    if (keyBoard.Text == saTempListOfParameters[i])
                    {
                        bHasBeenFoundAmongList = true;
                        break;
                    }
                }

                if (bHasBeenFoundAmongList)
                {
                    // The error form gets this form as an argument and opens on top; this form is
                    // not closed here.
                    TorlaLin.Forms.Digging.Projects.GeneralErrorForm generalErrorForm = new TorlaLin.Forms.Digging.Projects.GeneralErrorForm(this, ZalriVia.ErrorState.ProjectNameAlreadyExists);
                    generalErrorForm.Visible = true;
                    generalErrorForm.Activate();
                }
                else
                {
                    // Starts the wizard at northing with a new parameter set; later steps carry
                    // these parameters and the name forward until height is entered.
                    XYZValuesForm xYZValuesFormNorthing = new XYZValuesForm(mainMenuForm,
                        new TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters(), true,
                        XYZValuesForm.ValueToSet.Northing, keyBoard.Text);
                    xYZValuesFormNorthing.Visible = true;
                    xYZValuesFormNorthing.Activate();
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
            // Going back drops the typed name, because nothing has been stored yet at this step.
            XYZForm xyzForm = new XYZForm(mainMenuForm);
            xyzForm.Visible = true;
            xyzForm.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }

            // Disposal runs in this order: picture box, buttons, keyboard, then the shared close
            // helper.
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (keyBoard != null) { keyBoard.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion Events
    }
}
