/*
 * Asks the user to confirm deleting one named vertical adjustment. The constructor stores the
 * shared main menu form and the name, then builds the screen: a prompt drawn with that name, the
 * tracking text, and yes and no buttons. Yes deletes the entry through the main menu form's ex
 * object and updates the shared position system struct. Both buttons then open a new vertical
 * adjustment list and close this form.
 */
using System;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings
{
    public partial class DeleteVerticalAdjustmentYesNoForm : ZalriViaForm
    {
        #region components and objects to be used

        private TorlaLin.Controls.PictureBoxButton YesButton;
        private TorlaLin.Controls.PictureBoxButton NoButton;
        /// <summary>
        /// Name of the vertical adjustment shown in the prompt and passed to the delete call.
        /// </summary>
        private string sVerticalAdjustment;

        #endregion components and objects to be used

        #region Constructor and Form Stuffs

        public DeleteVerticalAdjustmentYesNoForm(MainMenuForm mainMenuFormIncoming, string sVerticalAdjustmentIncoming)
        {
            InitializeComponent();
            // Both fields must be set before AddControlsAndCreateObjects runs, because that method
            // dereferences mainMenuForm and draws sVerticalAdjustment into the prompt.
            mainMenuForm = mainMenuFormIncoming;
            sVerticalAdjustment = sVerticalAdjustmentIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(Graphics_ZalriViaForm, sVerticalAdjustment, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += YesButton_Pressed;

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += NoButton_Pressed;
        }

        #endregion Constructor and Form Stuffs

        #region Events

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The position system struct is passed by ref, so the delete call can change the
            // struct held in gpsInformation directly instead of a copy.
            mainMenuForm.ex.DeleteVerticalAdjustment(sVerticalAdjustment, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
            // The list form is built only after the delete call has returned.
            VerticalAdjustmentForm verticalAdjustmentForm = new VerticalAdjustmentForm(mainMenuForm);
            verticalAdjustmentForm.Visible = true;
            verticalAdjustmentForm.Activate();
            DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // Cancelling leaves stored data untouched and only returns to a new list form.
            VerticalAdjustmentForm verticalAdjustmentForm = new VerticalAdjustmentForm(mainMenuForm);
            verticalAdjustmentForm.Visible = true;
            verticalAdjustmentForm.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Handlers are detached before the buttons are disposed, and each step is null-guarded
            // for a form whose construction stopped before a button was created.
            if (YesButton != null)
            {
                YesButton.Pressed -= YesButton_Pressed;
            }
            if (NoButton != null)
            {
                NoButton.Pressed -= NoButton_Pressed;
            }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion Events
    }
}
