/*
 * Shows the instructions for when the second excavator test gives a wrong result, then either
 * steps back or records the result and leaves the wizard. The constructor stores the main menu and
 * the list-box index it was given, then builds the buttons and text. Back reopens the
 * wrong-measurement form with that index. OK stores a boolean setting and returns to the main
 * troubleshooting menu. Both paths end in DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Resources;
using TorlaLin.GeneralMethodsClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;

namespace TorlaLin.Forms.Troubleshooting.FirstExcavatorTestWizard
{
    public class TellWhatToDoWhenWrongTestTwo : ZalriViaForm
    {

        TorlaLin.Controls.PictureBoxButton BackButton;

        TorlaLin.Controls.PictureBoxButton OKButton;

        /// <summary>
        /// This index is only carried through. Back passes it to WrongMeasurementTestOneForm so
        /// that form can reselect the same entry.
        /// </summary>
        int iSelectedInListBox;

        private System.ComponentModel.IContainer components = null;

        public TellWhatToDoWhenWrongTestTwo(MainMenuForm mainMenuFormIncoming, int iListBoxToSelectIncoming)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedInListBox = iListBoxToSelectIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // If setup runs out of memory, the form disposes its picture box, forces a full
            // collection and waits for finalizers, then runs the whole setup again by calling
            // itself.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException mem)
            {
                // Both message boxes appear before any cleanup, so the operator sees the memory
                // usage from before the collection.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                this.PictureBox_ZalriViaForm.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();
                string strLoggingMethods = mem.ToString();
                AddControlsAndCreateObjects();
            }
        }
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                          SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The instruction text sits below the tracking label. Its top is the tracking label's
            // top distance plus that label's height plus a fixed gap.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_TellWhatToDoWhenWrongExcavatorTestOne, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));

        }
        private void ButtonSettings()
        {
            int DistanceFromSide = Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide;  // Hvor langt ude fra skærm-siden.
            Rectangle rectForBackButton = new Rectangle(DistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,

                  mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            // Both buttons come from the shared button factory. Their handlers are attached here
            // and detached in DisposeAndClose.
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += new EventHandler(OKButton_Pressed);

        }
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (OKButton != null)
            {
                OKButton.Pressed -= new EventHandler(OKButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (OKButton != null)
            {
                OKButton.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            WrongMeasurementTestOneForm f = new WrongMeasurementTestOneForm(mainMenuForm, iSelectedInListBox);
            f.Visible = true;
            f.Activate();
            DisposeAndClose();
        }
        /// <summary>
        /// Disabling the form first blocks a second press while the setting is written and the menu
        /// is opened.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            int iWrongSelection = 8;
            // The fixed selection 8 is turned into a settings path, which is then stored as true.
            // The call also writes the two out results into fields of mainMenuForm.ex.
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(iWrongSelection, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
            // After storing the result, the wizard leaves to the main troubleshooting menu. It is
            // shown before this form closes.
            MainTroubleshoot_form f = new MainTroubleshoot_form(mainMenuForm);
            f.Visible = true;
            f.Activate();
            DisposeAndClose();
        }
        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // As in the other wizard forms, the designer container is disposed only on an explicit
            // Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TellWhatToDoWhenWrongTestTwo";
            this.Text = "TellWhatToDoWhenWrongTestTwo";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
