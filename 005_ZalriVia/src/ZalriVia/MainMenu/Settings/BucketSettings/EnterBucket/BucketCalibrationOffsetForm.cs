/*
 * Lets the user edit a bucket's calibration offset in degrees on a calculator control and saves it
 * in radians. The constructor keeps the bucket name and two list indexes, which are passed back
 * unchanged whenever EnterBucketForm is reopened. AddControlsAndCreateObjects fills the calculator
 * with the stored value, applies the standard window settings, adds the Cancel and Save buttons
 * and draws the labels. Both buttons open EnterBucketForm and then call DisposeAndClose, except
 * that Save does nothing while the calculator is empty.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicElements;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket
{
    internal class BucketCalibrationOffsetForm : ZalriViaForm
    {
        private Calculator calculator;
        private PictureBoxButton CancelationButton;
        private PictureBoxButton NextButton;

        private string sBucketName;
        /// <summary>
        /// These hold the calling EnterBucketForm's selection state and are used only to reopen
        /// that form in the same state.
        /// </summary>
        private int iEnterSensorFormSelectedIndex;
        private int iAvailableBucketsListBox;

        private System.ComponentModel.IContainer components = null;

        internal BucketCalibrationOffsetForm(MainMenuForm mainMenuFormIncoming,
            string sBucketNameIncoming, int iEnterSensorFormSelectedIndexIncoming, int iAvailableBucketsListBoxIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sBucketName = sBucketNameIncoming;
            iEnterSensorFormSelectedIndex = iEnterSensorFormSelectedIndexIncoming;
            iAvailableBucketsListBox = iAvailableBucketsListBoxIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The calculator is created before the window settings and buttons, and its
                // decimal count comes from graphicParameters' digging-sensor offset setting.
                calculator = new Calculator(this, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSensorOffset, mainMenuForm);
                // Shows the stored value in degrees with two decimals. NextButton_Pressed stores the
                // typed number times pi/180, so the stored radians are converted back here.
                calculator.Text = UsefulStringMethods.ReturnStringWithTwoDecimals((mainMenuForm.ex.ReadBuBucketCalibrationOffsetLength(sBucketName) * (float)(180.0 / Math.PI)).ToString());
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();

            }
            catch (System.OutOfMemoryException arg)
            {
                // Reports memory use, disposes the picture box and any buttons already created,
                // forces a collection, waits for finalizers and reruns this method.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (CancelationButton != null) { CancelationButton.Dispose(); }
                if (NextButton != null) { NextButton.Dispose(); }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                arg.ToString();

                AddControlsAndCreateObjects();
            }
        }//End of Method AddControlsAndCreateObjects

        /// <summary>
        /// Releases the picture box, calculator and buttons, detaches both Pressed handlers, then
        /// closes the form through UseFulDisposeMethods.CloseAndDispose. The null checks let it run
        /// after a partial setup.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            if (CancelationButton != null) { CancelationButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }

            if (CancelationButton != null) { CancelationButton.Pressed -= new EventHandler(CancelButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            if (CancelationButton != null) { CancelationButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);

        }//End of Method DisposeAndClose

        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The instruction label sits below the tracking label. Its y is the tracking label's
            // height, plus the tracking label's top distance, plus the gap between the two labels.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Bucket_BucketCalibrationOffset,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel);

        }//End of Method LabelSettings

        private void ButtonSettings()
        {
            CancelationButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
            CancelationButton.Pressed += new EventHandler(CancelButton_Pressed);

            // The save button is fetched with the Calculator save-button type. It is kept in
            // NextButton and handled by NextButton_Pressed.
            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
        }//End of Method ButtonSettings

        private void CancelButton_Pressed(object sender, EventArgs e)
        {
            // Cancel writes nothing and reopens EnterBucketForm for the current excavator with the
            // stored indexes.
            EnterBucketForm enterBucketForm = new EnterBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, sBucketName, iEnterSensorFormSelectedIndex, iAvailableBucketsListBox);
            enterBucketForm.Visible = true; enterBucketForm.Activate();
            DisposeAndClose();
        }//End of Method CancelButton_Pressed

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // An empty calculator makes the press do nothing: no value is written and the form
            // stays open.
            if ((calculator.Text != ""))
            {
                // Example: typing 1.5 stores 1.5 × π/180 ≈ 0.02618 radians, which the next opening
                // of this form shows as 1.50.
                mainMenuForm.ex.WriteBuBucketCalibrationOffsetLength(sBucketName, (ZalriVia_ConvertClass.ToString(
                    ZalriVia_ConvertClass.ToSingle(calculator.Text) * (float)(Math.PI / 180.0))));
                EnterBucketForm enterBucketForm = new EnterBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, sBucketName, iEnterSensorFormSelectedIndex, iAvailableBucketsListBox);
                enterBucketForm.Visible = true; enterBucketForm.Activate();
                DisposeAndClose();
            }
        }//End of Method NextButton_Pressed

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }//End of Method Dispose

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BucketCalibrationOffsetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BucketCalibrationOffsetForm";
            this.Text = "BucketCalibrationOffsetForm";
            this.ResumeLayout(false);

        }//End of Method InitializeComponent

    }//End of Class BucketCalibrationOffsetForm
}//End of NameSpace ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket
