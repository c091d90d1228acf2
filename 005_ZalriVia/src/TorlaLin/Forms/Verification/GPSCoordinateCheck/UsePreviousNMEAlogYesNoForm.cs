/*
 * Wizard step asking whether the previously recorded NMEA log should be reused. Yes records that
 * choice, turns on radius estimation, and checks whether stored bucket measurements exist. It
 * opens the bucket-tip reuse prompt if they do and the reference-point bucket check if not. No
 * records the opposite and opens TurnToFindGPSAntennaForm. Back returns to
 * UsePreviousRefPointsForm when previous reference points were chosen; otherwise it only closes
 * this form. Each move hands the same CoordCheck_TempStore and fromDigWarn to the next form, shows
 * it, then disposes this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck;

namespace TorlaLin.Forms.Verification.GPSCoordinateCheck
{
    public class UsePreviousNMEAlogYesNoForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton YesButton;

        private TorlaLin.Controls.PictureBoxButton NoButton;

        private TorlaLin.Controls.PictureBoxButton BackButton;

        /// <summary>
        /// Shared wizard state, passed on to every form this step opens.
        /// </summary>
        private CoordCheck_TempStore coordCheck_TempStore;

        /// <summary>
        /// Passed unchanged to every form this one opens.
        /// </summary>
        private bool fromDigWarn;

        private IContainer components;

        public UsePreviousNMEAlogYesNoForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, CoordCheck_TempStore coordCheck_TempStoreIncoming, bool fromDigWarn)
        {
            InitializeComponent();
            // mainMenuForm must be set before AddControlsAndCreateObjects, which reads it
            // throughout.
            mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;
            this.coordCheck_TempStore = coordCheck_TempStoreIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Window settings, then buttons, then labels. On OutOfMemoryException it reports the heap
        /// size, disposes the picture box and any yes/no buttons, forces a collection and
        /// finalizers, then reruns setup. A retry that throws again enters this same catch.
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
        /// Disposes the picture box and the yes/no buttons where present, then hands the form to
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
            // Two text lines come from allTextStrings: the question at 60 units in the 20 point
            // font and a note at 135 in the 16 point font, both scaled to the screen.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_UsePreviousNMEAlog, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 60f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_UndercarrigeCannotHaveBeenMoved, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 135f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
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
            // Both flags are set on the store before any following form is constructed from it.
            coordCheck_TempStore.UsePreviousNMEAlog = true;
            coordCheck_TempStore.EstimateRadius = true;
            // Counts rows in the first dimension of MeasurementStruct, so the array must be
            // non-null here. With 3 rows the flag becomes true and the bucket-tip reuse prompt
            // opens; with 0 rows it becomes false and the reference-point check opens.
            if (coordCheck_TempStore.MeasurementStruct.GetLength(0) >= 1)
            {
                coordCheck_TempStore.BucketMeasOnDiskAndSlewCenterMatches = true;
            }
            else
            {
                coordCheck_TempStore.BucketMeasOnDiskAndSlewCenterMatches = false;
            }
            // Branches on the flag just written, which also stays on the store for later steps.
            if (coordCheck_TempStore.BucketMeasOnDiskAndSlewCenterMatches)
            {
                UsePreviousBucketTipMeasYesNoForm usePreviousBucketTipMeasYesNoForm = new UsePreviousBucketTipMeasYesNoForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                usePreviousBucketTipMeasYesNoForm.Visible = true;
                usePreviousBucketTipMeasYesNoForm.Activate();
                DisposeAndClose();
            }
            else
            {
                CheckRefPointsWithBucketTipForm checkRefPointsWithBucketTipForm = new CheckRefPointsWithBucketTipForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                checkRefPointsWithBucketTipForm.Visible = true;
                checkRefPointsWithBucketTipForm.Activate();
                DisposeAndClose();
            }
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // Recorded as false before the antenna-turning form is built with this store.
            coordCheck_TempStore.UsePreviousNMEAlog = false;
            TorlaLin.Forms.Verification.VerifyGPSAntenna.TurnToFindGPSAntennaForm turnToFindGPSAntennaForm = new TorlaLin.Forms.Verification.VerifyGPSAntenna.TurnToFindGPSAntennaForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
            turnToFindGPSAntennaForm.Visible = true;
            turnToFindGPSAntennaForm.Activate();
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Returns to the reference-point prompt only when that prompt was answered Yes.
            if (coordCheck_TempStore.UsePreviousReferencePoints)
            {
                UsePreviousRefPointsForm usePreviousRefPointsForm = new UsePreviousRefPointsForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                usePreviousRefPointsForm.Visible = true;
                usePreviousRefPointsForm.Activate();
                DisposeAndClose();
            }
            else
            {
                // Without previous reference points, Back closes this form and opens no other.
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
            base.Name = "UsePreviousNMEAlogYesNoForm";
            base.Text = "UsePreviousNMEAlogYesNoForm";
            ResumeLayout(false);
        }
    }
}
