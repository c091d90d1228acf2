/*
 * Asks whether to save the changes made in a CompareCoordinatesForm, offering yes, no and back.
 * Yes tells that form to save to disk, No skips saving, and both then close it and return to the
 * digging screen through the main menu. Back makes the comparison form visible again and closes
 * only this prompt. Setup needs mainMenuForm to be assigned first, because window settings,
 * buttons and the label all read from it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Forms.Verification.GPSCoordinateCheck
{
    public class SaveChangesYesNoForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton YesButton;

        private TorlaLin.Controls.PictureBoxButton NoButton;

        private TorlaLin.Controls.PictureBoxButton BackButton;

        /// <summary>
        /// The comparison form that raised this prompt; Yes and No close it, Back shows it again.
        /// </summary>
        private CompareCoordinatesForm compareCoordinatesForm;

        private IContainer components;

        public SaveChangesYesNoForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, CompareCoordinatesForm compareCoordinatesFormIncoming)
        {
            InitializeComponent();
            // Assigned before AddControlsAndCreateObjects, which reads mainMenuForm for window
            // settings, buttons, fonts and colors.
            mainMenuForm = mainMenuFormIncoming;
            this.compareCoordinatesForm = compareCoordinatesFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Applies window settings, then creates the buttons, then draws the label. On
        /// OutOfMemoryException it shows two message boxes, the second giving managed heap bytes
        /// without forcing a collection first. It then disposes the background picture box and any
        /// yes/no buttons already made, forces a collection, waits for finalizers and runs the
        /// whole setup again. A retry that throws again enters this same catch.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (YesButton != null)
                {
                    YesButton.Dispose();
                }
                if (NoButton != null)
                {
                    NoButton.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes the background picture box and the yes/no buttons where they exist, then passes
        /// the form to CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            // The prompt text is drawn onto the form's graphics in a rectangle 60 units from the
            // top, with the rectangle and font scaled to the screen.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Navigation_SaveChanges, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 60f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
        }

        private void ButtonSettings()
        {
            // Each button comes from the shared button helper, which is given the main menu and
            // this form, and its Pressed handler is attached here.
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += YesButton_Pressed;
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += NoButton_Pressed;
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // Saving has to run before DisposeAndClose, because it is called on the comparison
            // form itself.
            compareCoordinatesForm.SaveChangesToDisk();
            compareCoordinatesForm.DisposeAndClose();
            mainMenuForm.EnterDiggingForm(false);
            DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // Same path as Yes, except that SaveChangesToDisk is not called.
            compareCoordinatesForm.DisposeAndClose();
            mainMenuForm.EnterDiggingForm(false);
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Shows and activates the comparison form before this prompt closes, so the user
            // returns to it with nothing saved.
            compareCoordinatesForm.Visible = true;
            compareCoordinatesForm.Activate();
            DisposeAndClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs first in the constructor and sets DPI scaling at 96 and a 638x455 client size; the
        /// standard window settings applied afterwards may change these.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            ClientSize = new Size(638, 455);
            base.Name = "SaveChangesYesNoForm";
            base.Text = "SaveChangesYesNoForm";
            ResumeLayout(false);
        }
    }
}
