/*
 * Lets the user edit one bucket's calibration offset as an angle in degrees on an on-screen
 * calculator and stores it in radians. The constructor keeps the bucket name and two selection
 * indexes received from EnterBucketForm, then builds the calculator, buttons and labels. Save
 * writes the converted value and rebuilds EnterBucketForm with the same name and indexes. Cancel
 * rebuilds it without writing anything. Either way this form is disposed afterwards through
 * DisposeAndClose.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Management;
using System.Deployment;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Net.NetworkInformation;

using TorlaLin.Enums;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Settings;
using TorlaLin.Forms.Settings.MachineSettings;
using TorlaLin.Forms.Settings.BucketSettings;
using TorlaLin.Forms.Settings.BucketSettings.EnterBucket;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket.TiltForms;


using TorlaLin.Forms.Sensor.NewSensorWizard;

using ZalriVia.Presentation.Components;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;


using ZalriVia;
using ZalriVia.Data;



using TorlaLin.Controls;
using ZalriVia.GraphicClasses;


#endregion

namespace TorlaLin.Forms.Settings.BucketSettings.EnterBucket
{
    public class BucketCalibrationOffsetForm : ZalriViaForm

    {

        #region Declarations

        #region Objects

        /// <summary>
        /// Holds the entered angle as text; it is prefilled with the stored offset and read back by
        /// the save handler.
        /// </summary>
        Calculator calculator;

        TorlaLin.Controls.PictureBoxButton
        CancelationButton,
        NextButton;

        string
        sBucketName;

        /// <summary>
        /// Not used by this form itself; they are handed back unchanged to EnterBucketForm so that
        /// it reopens with the same selections.
        /// </summary>
        int
        iEnterSensorFormSelectedIndex,
        iAvailableBucketsListBox;

        private System.ComponentModel.IContainer components = null;

        #endregion Objects

        #endregion Declarations

        #region class specific methods


        #region Constructor, Dispose e.g.

        /// <summary>
        /// The name and indexes must be stored before AddControlsAndCreateObjects, because the
        /// calculator prefill reads the offset by bucket name.
        /// </summary>
        public BucketCalibrationOffsetForm(MainMenu.MainMenuForm mainMenuFormIncoming, string sBucketNameIncoming, int iEnterSensorFormSelectedIndexIncoming, int iAvailableBucketsListBoxIncoming)
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            sBucketName = sBucketNameIncoming;
            iEnterSensorFormSelectedIndex = iEnterSensorFormSelectedIndexIncoming;
            iAvailableBucketsListBox = iAvailableBucketsListBoxIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {

            try
            {
                // The calculator is created first so the stored offset can be put into it before
                // the window settings, buttons and label are applied.
                this.calculator = new Calculator(this, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSensorOffset, this.mainMenuForm);
                // Prefills the calculator with the stored offset, converted from radians to degrees
                // and shown with two decimals.
                this.calculator.Text = ZalriVia.ZalriVia_ConvertClass.ToString(this.mainMenuForm.ex.ReadBuBucketCalibrationOffsetLength(this.sBucketName) / ZalriVia.UseFul_Constants.fdeg2rad).ReturnStringWithTwoDecimals();

                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                LabelSettings();
            }
            //sometimes due to lack of memory bitmaps can't be drawn
            //apparently the .net fx 2.0 does have garbage collector that works in this case
            catch (System.OutOfMemoryException error)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                PictureBox_ZalriViaForm.Dispose();

                // The buttons are checked for null because the failure can occur before
                // ButtonSettings has created them. After the collection the method calls itself
                // again to rebuild everything.
                if (CancelationButton != null)
                {
                    CancelationButton.Dispose();
                }

                if (NextButton != null)
                {
                    NextButton.Dispose();
                }

                GC.Collect();
                // Wait for all finalizers to run
                GC.WaitForPendingFinalizers();

                error.ToString();

                //restart method
                AddControlsAndCreateObjects();
            }

        }

        /// <summary>
        /// Releases the picture box, calculator and both buttons, detaches the button handlers, and
        /// ends with UseFulDisposeMethods.CloseAndDispose; each step checks for null first.
        /// </summary>
        public override void DisposeAndClose()
        {

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (calculator != null)
            {
                calculator.Dispose();
            }

            if (CancelationButton != null)
            {
                CancelationButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (CancelationButton != null)
            {
                CancelationButton.Pressed -= new EventHandler(CancelButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (calculator != null)
            {
                calculator.Dispose();
            }

            if (CancelationButton != null)
            {
                CancelationButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            //disposing and setting to null
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Constructor, Dispose e.g.

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BucketCalibrationOffsetForm";
            this.Text = "BucketCalibrationOffsetForm";
            this.ResumeLayout(false);
        }

        #endregion

        #region Methods

        private void LabelSettings()
        {
            // The mode text is drawn at the tracking-label position.
            Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            // The heading sits below the mode text: its vertical position is the tracking-label
            // height plus its distance from the top plus the gap to the instruction label.
            Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Bucket_BucketCalibrationOffset, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, (this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel));
        }

        private void ButtonSettings()
        {
            // Cancel goes back without saving; Next is a save button of the calculator type and
            // leads to NextButton_Pressed.
            this.CancelationButton = this.mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);
            this.CancelationButton.Pressed += new EventHandler(CancelButton_Pressed);

            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);
        }

        private void CancelButton_Pressed(object sender, EventArgs e)
        {

            // Rebuilds EnterBucketForm with the current machine name and the original bucket name
            // and indexes, then shows and activates it before this form closes.
            EnterBucketForm enterBucketForm =
            new EnterBucketForm(mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName, sBucketName, iEnterSensorFormSelectedIndex, iAvailableBucketsListBox);

            enterBucketForm.Visible = true;

            enterBucketForm.Activate();

            DisposeAndClose();
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {

            // With an empty entry the press does nothing: nothing is written and the form stays
            // open.
            if (this.calculator.Text != "")
            {
                // Degrees are converted to radians: fdeg2rad is about pi/180, so an entry of
                // 2.5 is stored as about 0.0436332.
                this.mainMenuForm.ex.WriteBuBucketCalibrationOffsetLength(
                                this.sBucketName,
                                ZalriVia.ZalriVia_ConvertClass.ToString(ZalriVia.ZalriVia_ConvertClass.ToSingle(this.calculator.Text) * ZalriVia.UseFul_Constants.fdeg2rad));

                // Only after the write does it return to EnterBucketForm with the same name and
                // indexes as Cancel uses.
                EnterBucketForm enterBucketForm =
                new EnterBucketForm(mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName, sBucketName, iEnterSensorFormSelectedIndex, iAvailableBucketsListBox);

                enterBucketForm.Visible = true;

                enterBucketForm.Activate();

                DisposeAndClose();
            }
        }

        #endregion Methods

        #endregion class specific methods

    }
}// namespace TorlaLin
