/*
 * Wizard step asking whether previously measured reference points should be reused, showing how
 * many the store holds. Yes records that choice and reads the current excavator's GPS log into the
 * store. A log of at least 10 rows leads to the NMEA log reuse prompt; a shorter one leads to
 * TurnToFindGPSAntennaForm. No records the opposite and closes without opening another form. Back
 * opens a new VerifyGPSForm. As in the other steps, the next form is created, shown and activated
 * before this one is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;

namespace TorlaLin.Forms.Verification.GPSCoordinateCheck
{
    public class UsePreviousRefPointsForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton YesButton;

        private TorlaLin.Controls.PictureBoxButton NoButton;

        private TorlaLin.Controls.PictureBoxButton BackButton;

        /// <summary>
        /// Shared wizard state, read for the reference-point count and passed to the forward steps.
        /// </summary>
        private CoordCheck_TempStore coordCheck_TempStore;

        /// <summary>
        /// Passed unchanged to every form this one opens, including VerifyGPSForm on Back.
        /// </summary>
        private bool fromDigWarn;

        private IContainer components;

        public UsePreviousRefPointsForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, CoordCheck_TempStore coordCheck_TempStoreIncoming, bool fromDigWarn)
        {
            InitializeComponent();
            // mainMenuForm must be assigned before AddControlsAndCreateObjects, which reads it
            // throughout.
            mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;
            this.coordCheck_TempStore = coordCheck_TempStoreIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Window settings, then buttons, then labels. On OutOfMemoryException it shows the heap
        /// size, disposes the picture box and any yes/no buttons, forces a collection and
        /// finalizers, then runs setup again. A retry that throws again enters this same catch.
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
        /// Disposes the picture box and the yes/no buttons where present, then passes the form to
        /// CloseAndDispose.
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
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_UsePreviouslyMeasuredRefPoints, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 60f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
            // The count is put in parentheses after its label. With NrOfReferencePoints at 4, the
            // line reads the label, a space, then 4, drawn at 135 units in the 16 point font.
            Graphics_ZalriViaForm.DrawString("(" + mainMenuForm.allTextStrings.GPS_NrOfRefPointsStored + " " + coordCheck_TempStore.NrOfReferencePoints.ToString() + ")", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 135f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
        }

        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += YesButton_Pressed;
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += NoButton_Pressed;
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            coordCheck_TempStore.UsePreviousReferencePoints = true;
            // Replaces the store's NMEAlog with the log read for the current excavator name.
            coordCheck_TempStore.NMEAlog = mainMenuForm.ex.ReadGPSLog(mainMenuForm.ex.GetCurrentExcavatorName);
            // A log with 9 rows sets the match flag false and leads to the antenna-turning form.
            // One with 10 or more sets it true and leads to the NMEA log prompt.
            if (coordCheck_TempStore.NMEAlog.GetLength(0) >= 10)
            {
                coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches = true;
            }
            else
            {
                coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches = false;
            }
            if (coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches)
            {
                UsePreviousNMEAlogYesNoForm usePreviousNMEAlogYesNoForm = new UsePreviousNMEAlogYesNoForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                usePreviousNMEAlogYesNoForm.Visible = true;
                usePreviousNMEAlogYesNoForm.Activate();
                DisposeAndClose();
            }
            else
            {
                // With too short a log, the wizard skips the log prompt and moves on to finding
                // the antenna.
                TorlaLin.Forms.Verification.VerifyGPSAntenna.TurnToFindGPSAntennaForm turnToFindGPSAntennaForm = new TorlaLin.Forms.Verification.VerifyGPSAntenna.TurnToFindGPSAntennaForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                turnToFindGPSAntennaForm.Visible = true;
                turnToFindGPSAntennaForm.Activate();
                DisposeAndClose();
            }
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // Records the refusal and closes this form without opening a successor.
            coordCheck_TempStore.UsePreviousReferencePoints = false;
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // VerifyGPSForm is given only the main menu and fromDigWarn, so this store is not
            // passed back.
            VerifyGPSForm verifyGPSForm = new VerifyGPSForm(mainMenuForm, fromDigWarn);
            verifyGPSForm.Visible = true;
            verifyGPSForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Disposes the components container, if one exists, before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            ClientSize = new Size(638, 455);
            base.Name = "UsePreviousRefPointsForm";
            base.Text = "UsePreviousRefPointsForm";
            ResumeLayout(false);
        }
    }
}
