/*
 * Shows the last screen of a wrong bucket test result: a machine mode line and an instruction text
 * drawn onto the form, with Back and OK buttons. Back reopens WrongMeasurementBucketTestTwoForm
 * with the index this form was given. OK asks mainMenuForm.ex for a path, stores true for it, and
 * returns to the troubleshooting main form. Both buttons disable this form and close it once the
 * next one is active.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// Utilities
using ZalriVia;

// References
using TorlaLin.Controls;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
namespace TorlaLin.Forms.Troubleshooting.SecondBucketTestWizard
{
    public partial class TellWhatToDoWhenWrongTestFour : ZalriViaForm
    {
        PictureBoxButton BackButton;
        PictureBoxButton OKButton;

        /// <summary>
        /// Not read here except to hand it back to WrongMeasurementBucketTestTwoForm when Back is
        /// pressed.
        /// </summary>
        int iSelectedInListBox;

        public TellWhatToDoWhenWrongTestFour(MainMenuForm mainMenuFormIncoming, int iListBoxToSelectIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            iSelectedInListBox = iListBoxToSelectIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// On an OutOfMemoryException it shows two message boxes, the second with
        /// GC.GetTotalMemory. It then disposes the form's picture box, runs a collection, waits for
        /// finalizers and calls itself again, which reruns the window settings, buttons and labels
        /// from the start.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings(); LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


            // The instruction box's y stacks the tracking label height, its top distance and the
            // gap below it, all before scaling. For example, 20 + 10 + 15 gives 45.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellWhatToDoWhenWrongBucketTestTwo,
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                     new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                     SizeAndLocationClass.AdjustToScreenSize(
                                                     new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                         (mainMenuForm.graphicParameters.FormTrackingLabelHeight
                                                         + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop)
                                                         + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                         mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth,
                                                         mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
        }

        /// <summary>
        /// The OK button's caption comes from the navigation text strings. Each button is wired to
        /// its handler here and unhooked in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);

            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        #region dispose and close
        /// <summary>
        /// Releases the picture box and both buttons, removes the button handlers, and then closes
        /// and disposes the form. Each step is guarded by a null check.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (OKButton != null)
                OKButton.Dispose();

            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (OKButton != null)
                OKButton.Pressed -= new EventHandler(OKButton_Pressed);

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (OKButton != null)
                OKButton.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        /// <summary>
        /// The stored list box index goes back unchanged, so the previous form receives the same
        /// value it passed in.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            new WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedInListBox) { Visible = true }.Activate();

            DisposeAndClose();
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            string SelectedIndex;
            // The out arguments write straight into fields of mainMenuForm.ex, so this call
            // overwrites them. The returned path is the one the next line marks.
            SelectedIndex = mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement);

            // The path just returned is stored as true before the troubleshooting main form opens.
            mainMenuForm.ex.DigSet_StoreBoolValue(SelectedIndex, true, true);

            new MainTroubleshoot_form(mainMenuForm) { Visible = true }.Activate();

            DisposeAndClose();
        }
    }
}
