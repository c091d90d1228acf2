/*
 * Takes a sensor offset typed into a numeric calculator, multiplies it by DegToRadFactor and
 * stores it in the current excavator's settings, with the branch chosen by currentSensorOffset.
 * Pitch and roll mark the standard angle sensor calibrated only once both offsets report set. Arm
 * and bucket offsets first shift the stored angle of every calibrated bucket to match the new
 * offset, then store the offset. With the on-bucket placement option, the bucket value is instead
 * stored as the current bucket's calibration angle. Saving stops sensor calibration and opens a
 * new EnterSensorForm; Cancel opens it without saving.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.Properties;
using System.ComponentModel;
using ZalriVia.Sensor.SerialPortIO;
using IxraVo;

namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.SensorOffset
{
    internal class SensorOffsetForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Used to resolve sSensorName, to label the prompt and to rebuild the entry form on
        /// leaving.
        /// </summary>
        enumTypeOfSensor currentSensorEnum;
        /// <summary>
        /// Selects which setting NextButton_Pressed writes.
        /// </summary>
        CurrentSensorOffset currentSensorOffset;
        /// <summary>
        /// Filled through an out parameter during setup; it keys the standard angle sensor offset
        /// writes and calibrated flags.
        /// </summary>
        string sSensorName;
 
        /// <summary>
        /// Numeric entry control whose Text holds the typed value; an empty Text makes Save do
        /// nothing.
        /// </summary>
        Calculator calculator;

        PictureBoxButton CancelationButton;
        PictureBoxButton NextButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Window
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SensorOffsetForm";
            this.Text = "SensorOffsetForm";
            this.ResumeLayout(false);
        }
        #region Constructor

        internal SensorOffsetForm(MainMenuForm mainMenuFormIncoming, enumTypeOfSensor currentSensorEnumIncoming, 
            CurrentSensorOffset currentSensorOffsetIncoming, EnterSensorForm enterSensorFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            currentSensorEnum = currentSensorEnumIncoming;
            currentSensorOffset = currentSensorOffsetIncoming;
           
            // The calling entry form is disposed here, so every exit builds a new EnterSensorForm.
            if (enterSensorFormIncoming != null)
            {
                enterSensorFormIncoming.Dispose();
            }
            AddControlsAndCreateObjects();
        }

        #endregion

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The calculator is created before the sensor name is resolved and before the
                // buttons; its digits after the comma come from graphicParameters.
                calculator = new Calculator(this, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSensorOffset, mainMenuForm);
                mainMenuForm.Convert_enumTypeOfSensor_to_SensorCheckString(currentSensorEnum, out sSensorName);
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException sourceEx)
            {
                // On OutOfMemoryException the picture box and both buttons are disposed, and a
                // full collection is forced with finalizers awaited. Setup then restarts by
                // calling itself, and each further such exception repeats this.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (CancelationButton != null)
                {
                    CancelationButton.Dispose();
                }
                if (NextButton != null)
                {
                    NextButton.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                sourceEx.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases the picture box, calculator and buttons, detaches the button handlers, then
        /// hands the form to CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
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
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            // Draws the current machine mode as a tracking label, offset from the form's Location
            // by the distances in graphicParameters.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The prompt joins the offset instruction with the display name of the current sensor.
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Sensor_TypeSensorOffset + " " + 
                mainMenuForm.gmc.getStringsMethods.GetSensorString(currentSensorEnum),Graphics_ZalriViaForm);
        }

        void ButtonSettings()
        {
            CancelationButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
            // When MenuBackButtonVisible is false the Cancel button is hidden, leaving Save as the
            // only way out.
            CancelationButton.Visible = mainMenuForm.graphicParameters.MenuBackButtonVisible;
            CancelationButton.Pressed += new EventHandler(CancelButton_Pressed);

            // A Calculator-type save button; pressing it runs NextButton_Pressed.
            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
        }

        void CancelButton_Pressed(object sender, EventArgs e)
        {
            // Leaves without writing anything and without stopping sensor calibration.
            EnterSensorForm backToForm = new EnterSensorForm(mainMenuForm, currentSensorEnum);
            backToForm.Visible = true;
            backToForm.Activate();
            DisposeAndClose();
        }

        void NextButton_Pressed(object sender, EventArgs e)
        {
            // Empty input writes nothing and leaves the form open.
            if (calculator.Text != "")
            {
                switch (currentSensorOffset)
                {
                    case CurrentSensorOffset.PitchOffset:
                        {
                            mainMenuForm.ex.WritePitchOffset(mainMenuForm.ex.GetCurrentExcavatorName,
                                                ZalriVia_ConvertClass.ToSingle(calculator.Text) * UsefulMathMethods.DegToRadFactor);
                            // Both flags are checked after the write, so the sensor is marked
                            // calibrated only once pitch and roll have each been set; the roll
                            // branch does the same.
                            if (mainMenuForm.ex.ReadBoolPitchOffsetSet(mainMenuForm.ex.GetCurrentExcavatorName) &&
                            mainMenuForm.ex.ReadBoolRollOffsetSet(mainMenuForm.ex.GetCurrentExcavatorName))
                            {
                                mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, 
                                    sSensorName,true);
                            }
                            break;
                        }
                    case CurrentSensorOffset.RollOffset:
                        {
                            mainMenuForm.ex.WriteRollOffset(mainMenuForm.ex.GetCurrentExcavatorName,
                                                ZalriVia_ConvertClass.ToSingle(calculator.Text) * UsefulMathMethods.DegToRadFactor);
                            if (mainMenuForm.ex.ReadBoolPitchOffsetSet(mainMenuForm.ex.GetCurrentExcavatorName) &&
                            mainMenuForm.ex.ReadBoolRollOffsetSet(mainMenuForm.ex.GetCurrentExcavatorName))
                            {
                                mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName,
                                    sSensorName, true);
                            }
                            break;
                        }
                    // The BoomOffset, ArticBoomOffset, ArticArmOffset and TiltBucketOffset
                    // branches are alike. Each stores the converted value as this sensor's offset
                    // and marks the sensor calibrated.
                    case CurrentSensorOffset.BoomOffset:
                        {
                            mainMenuForm.ex.WriteStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName,
                               sSensorName,ZalriVia_ConvertClass.ToSingle(calculator.Text) * UsefulMathMethods.DegToRadFactor);
                            mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName,
                                sSensorName, true);
                            break;
                        }
                    case CurrentSensorOffset.ArticBoomOffset:
                        {
                            mainMenuForm.ex.WriteStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName,
                               sSensorName, ZalriVia_ConvertClass.ToSingle(calculator.Text) * UsefulMathMethods.DegToRadFactor);
                            mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, true);
                            break;
                        }
                    case CurrentSensorOffset.ArticArmOffset:
                        {
                            mainMenuForm.ex.WriteStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName,
                               sSensorName, ZalriVia_ConvertClass.ToSingle(calculator.Text) * UsefulMathMethods.DegToRadFactor);
                            mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, true);
                            break;
                        }
                    case CurrentSensorOffset.ArmOffset:
                        {
                            string[] sBuckets = new string[0];
                            // A null bucket list skips the shift, but the new offset is still
                            // written below.
                            mainMenuForm.ex.GetAllBucketNames(out sBuckets);
                            if (sBuckets != null)
                            {
                                foreach (string sBucket in sBuckets)
                                {
                                    {
                                        // Only buckets already calibrated are shifted; the others
                                        // keep their stored arm angle.
                                        if (mainMenuForm.ex.ReadBoolBucketCalibrated(sBucket))
                                        {
                                            // The offset currently stored under ArmSensorString is
                                            // read before the new one is written at the end of
                                            // this case. For example, a stored angle of 0.50, an
                                            // old offset of 0.10 and a new converted offset of
                                            // 0.04 give 0.50 + 0.10 - 0.04 = 0.56.
                                            float offSet = mainMenuForm.ex.ReadStandardAngleSensorOffset(
                                                mainMenuForm.ex.GetCurrentExcavatorName,
                                                mainMenuForm.ex.ArmSensorString);
                                            float angle = mainMenuForm.ex.ReadBucketCalibration_ArmAngle(sBucket);
                                            float newAngle = angle + offSet - 
                                                ZalriVia_ConvertClass.ToSingle(calculator.Text)*UsefulMathMethods.DegToRadFactor;
                                            mainMenuForm.ex.WriteBucketCalibration_ArmAngle(sBucket, newAngle);
                                        }
                                    }
                                }
                            }
                            // Written after the loop, so each bucket was shifted against the
                            // previous stored offset.
                            mainMenuForm.ex.WriteStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName,
                                    sSensorName, ZalriVia_ConvertClass.ToSingle(calculator.Text) * UsefulMathMethods.DegToRadFactor);
                            mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, 
                                sSensorName, true);
                            break;
                        }
                    case CurrentSensorOffset.BucketOffset:
                        {
                            // When the static option is enabled and the sensor sits directly on
                            // the bucket, the value becomes the current bucket's calibration
                            // angle, and the sensor and that bucket are marked calibrated. No
                            // offset is written, and other buckets are untouched.
                            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket &&
                                    mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) ==
                                    mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                            {
                                mainMenuForm.ex.WriteBucketCalibration_BucketAngle(mainMenuForm.ex.ReadCurrentBucket(),
                                    ZalriVia_ConvertClass.ToSingle(calculator.Text) * UsefulMathMethods.DegToRadFactor);
                                mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName,
                                    sSensorName, true);
                                mainMenuForm.ex.WriteBoolBucketCalibrated(mainMenuForm.ex.ReadCurrentBucket(), true);
                            }

                            else
                            {
                                string[] sBuckets = new string[0];
                                mainMenuForm.ex.GetAllBucketNames(out sBuckets);
                                if (sBuckets != null)
                                {
                                    foreach (string sBucket in sBuckets)
                                    {
                                        // The same shift as in the arm case, using the offset
                                        // stored under BucketSensorString and each calibrated
                                        // bucket's bucket angle.
                                        if (mainMenuForm.ex.ReadBoolBucketCalibrated(sBucket))
                                        {
                                            float offSet = mainMenuForm.ex.ReadStandardAngleSensorOffset(
                                                mainMenuForm.ex.GetCurrentExcavatorName,
                                                mainMenuForm.ex.BucketSensorString);
                                            float angle = mainMenuForm.ex.ReadBucketCalibration_BucketAngle(sBucket);
                                            float newAngle = angle + offSet -
                                                ZalriVia_ConvertClass.ToSingle(calculator.Text) * UsefulMathMethods.DegToRadFactor;
                                            mainMenuForm.ex.WriteBucketCalibration_BucketAngle(sBucket, newAngle);
                                        }
                                    }
                                }
                                // The new offset is stored only after every calibrated bucket has
                                // been shifted against the old one.
                                mainMenuForm.ex.WriteStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName,                 
                                    sSensorName, ZalriVia_ConvertClass.ToSingle(calculator.Text) * UsefulMathMethods.DegToRadFactor);
                                mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, 
                                    sSensorName, true);
                            }
                            break;
                        }
                    case CurrentSensorOffset.TiltBucketOffset:
                        {
                            mainMenuForm.ex.WriteStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName,
                                sSensorName, ZalriVia_ConvertClass.ToSingle(calculator.Text) * UsefulMathMethods.DegToRadFactor);
                            mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, 
                                sSensorName, true);
                            break;
                        }
                }
                // Runs after every case, including a currentSensorOffset with no matching case,
                // which writes nothing but still leaves the form.
                mainMenuForm.serialPortSupervisor.StopSensorCalibration();
                EnterSensorForm nextForm =new EnterSensorForm(mainMenuForm, currentSensorEnum);
                nextForm.Visible = true;
                nextForm.Activate();
                DisposeAndClose();
            }
        }

    }
}
