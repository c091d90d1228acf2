/*
 * Shows a sleep-mode screen. The constructor keeps the main menu form and builds the window, a
 * back button and text drawn straight onto the form's graphics. LabelSettings writes the current
 * machine mode and the sleep and exit instructions, with fonts and positions taken from the main
 * menu's graphic parameters and scaled to the screen. Pressing the back button tells the serial
 * port supervisor to leave sleep mode, then disposes and closes this form.
 */
using System;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Digging
{
    internal partial class SleepModeForm : ZalriViaForm
    {
        /// <summary>
        /// Created by ButtonSettings and null until then, which is why the dispose paths check it
        /// first.
        /// </summary>
        private PictureBoxButton BackButton;

        #region INITIALIZE
        internal SleepModeForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            // Must be set before AddControlsAndCreateObjects, which reads mainMenuForm for the
            // window settings, the button and the label text.
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Window settings are applied first, so the button and text are laid out on the
                // configured form.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();


            }
            catch (OutOfMemoryException myexception)
            {
                // On OutOfMemoryException the picture box and back button are disposed, a full
                // collection is forced and the method calls itself again. A repeated failure
                // repeats this cleanup and retry.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null) { BackButton.Dispose(); }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                myexception.ToString();
                AddControlsAndCreateObjects();
            }
        }
        public override void DisposeAndClose()
        {
            if(PictureBox_ZalriViaForm != null){PictureBox_ZalriViaForm.Dispose();}
            if (BackButton != null) { BackButton.Dispose(); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        private void LabelSettings()
        {
            string methodname = mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
            // Draws the current machine mode at the tracking-label offsets added to the form's
            // location. Here the point is unscaled, while the two lines below scale their
            // rectangles.
            Graphics_ZalriViaForm.DrawString(methodname, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            

            // The sleep-mode title uses a base Y of 40 and the exit hint uses 80, both scaled by
            // AdjustToScreenSize, so the hint sits below the larger title.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_SleepMode, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_ExitSleepMode, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80f, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            BackButton.BringToFront();
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The sensor side is woken before the form closes, so leaving this screen through the
            // button ends sleep mode.
            mainMenuForm.serialPortSupervisor.AwakeFromSleepMode();
            DisposeAndClose();
        }
    }

}
