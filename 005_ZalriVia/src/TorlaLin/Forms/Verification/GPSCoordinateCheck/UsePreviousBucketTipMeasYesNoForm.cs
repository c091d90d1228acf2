/*
 * Wizard step in the GPS coordinate check that asks whether bucket-tip sensor readings from the
 * previous reference-point visit should be reused. Each answer records its choice on the shared
 * CoordCheck_TempStore, creates the next form with that same store and the fromDigWarn flag, shows
 * and activates it, and only then disposes this form. Yes stops the slew-center radius estimate
 * and moves on to CompareCoordinatesForm. No moves on to CheckRefPointsWithBucketTipForm. Back
 * picks its target from the store's UsePreviousNMEAlog flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck;

namespace TorlaLin.Forms.Verification.GPSCoordinateCheck
{
    public class UsePreviousBucketTipMeasYesNoForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton YesButton;

        private TorlaLin.Controls.PictureBoxButton NoButton;

        private TorlaLin.Controls.PictureBoxButton BackButton;

        /// <summary>
        /// Shared wizard state; the same instance is passed to whichever form opens next, so the
        /// choice recorded here goes with it.
        /// </summary>
        private CoordCheck_TempStore coordCheck_TempStore;

        /// <summary>
        /// Passed unchanged to every form this one opens.
        /// </summary>
        private bool fromDigWarn;

        private IContainer components;

        public UsePreviousBucketTipMeasYesNoForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, CoordCheck_TempStore coordCheck_TempStoreIncoming, bool fromDigWarn)
        {
            InitializeComponent();
            // Fields are set before AddControlsAndCreateObjects, which reads mainMenuForm.
            this.fromDigWarn = fromDigWarn;
            mainMenuForm = mainMenuFormIncoming;
            this.coordCheck_TempStore = coordCheck_TempStoreIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Applies window settings, then builds the buttons and draws the labels. On
        /// OutOfMemoryException it shows two message boxes, disposes the picture box and any yes/no
        /// buttons already made, forces a collection, waits for finalizers and calls itself again.
        /// A retry that throws again enters this same catch.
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
        /// Disposes the background picture box and the yes/no buttons where present, then hands the
        /// form to CloseAndDispose.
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
            // Two fixed text lines are drawn with the same rectangle width and height: the
            // question at 60 units from the top in the 20 point font, and a note at 135 in the 16
            // point font. Both are scaled to the screen.
            Graphics_ZalriViaForm.DrawString("Bruk sensormålinger fra sist gang du plasserte skuffetippen på referansepunktene?", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 60f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
            Graphics_ZalriViaForm.DrawString("(Forutsetter at undervogna står på samme sted)", ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 135f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
        }

        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += YesButton_Pressed;
            // This prompt uses the cross-marked variant of the No button.
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
            NoButton.Pressed += NoButton_Pressed;
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // The flag is written to the store before CompareCoordinatesForm is constructed with
            // that store.
            coordCheck_TempStore.UsePreviousBucketMeasurements = true;
            // The slew-center radius estimate on gpsInformation is stopped before the comparison
            // form is created.
            mainMenuForm.gpsInformation.StopEstimSlewCenterRadius();
            CompareCoordinatesForm compareCoordinatesForm = new CompareCoordinatesForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
            compareCoordinatesForm.Visible = true;
            compareCoordinatesForm.Activate();
            DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // Recorded as false so the store carries the choice into the bucket-tip check form.
            coordCheck_TempStore.UsePreviousBucketMeasurements = false;
            CheckRefPointsWithBucketTipForm checkRefPointsWithBucketTipForm = new CheckRefPointsWithBucketTipForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
            checkRefPointsWithBucketTipForm.Visible = true;
            checkRefPointsWithBucketTipForm.Activate();
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // When UsePreviousNMEAlog is true, the log prompt was answered Yes, and that is the
            // answer that leads to this form. Back returns there; otherwise it returns to the
            // antenna-turning form.
            if (coordCheck_TempStore.UsePreviousNMEAlog)
            {
                UsePreviousNMEAlogYesNoForm usePreviousNMEAlogYesNoForm = new UsePreviousNMEAlogYesNoForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                usePreviousNMEAlogYesNoForm.Visible = true;
                usePreviousNMEAlogYesNoForm.Activate();
                DisposeAndClose();
            }
            else
            {
                TorlaLin.Forms.Verification.VerifyGPSAntenna.TurnToFindGPSAntennaForm turnToFindGPSAntennaForm = new TorlaLin.Forms.Verification.VerifyGPSAntenna.TurnToFindGPSAntennaForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                turnToFindGPSAntennaForm.Visible = true;
                turnToFindGPSAntennaForm.Activate();
                DisposeAndClose();
            }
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
            base.Name = "UsePreviousBucketTipMeasYesNoForm";
            base.Text = "UsePreviousBucketTipMeasYesNoForm";
            ResumeLayout(false);
        }
    }
}
