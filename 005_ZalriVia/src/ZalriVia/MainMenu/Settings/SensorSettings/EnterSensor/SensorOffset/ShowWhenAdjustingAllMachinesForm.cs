/*
 * Shifts one sensor's stored angle offset by a given value on every machine in the list, then
 * shows which machines were changed. The constructor does all the work. For each machine, it makes
 * that machine current, asks first if the sensor is already marked as adjusted, and writes the
 * shifted offset and the adjusted mark. At the end it restores the previous machine and mode and
 * stops sensor calibration. The form then draws one status line for each adjusted machine and sets
 * DialogResult to OK when OK is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.SensorOffset
{
    class ShowWhenAdjustingAllMachinesForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        private ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor currentSensorEnum;
        /// <summary>
        /// Sensor key for all reads and writes, filled from currentSensorEnum in AdjustAllMachines.
        /// </summary>
        private string sSensorName;
        /// <summary>
        /// The angle in degree that has to be adjusted to.
        /// </summary>
        private float valueToAdjust;
        ZalriVia.GraphicClasses.PictureBoxButton OKButton;
        /// <summary>
        /// Holds one entry for each machine, at the same index as AllMachinesOnTap; an entry is
        /// true where the offset was shifted.
        /// </summary>
        private bool[] adusted;
        private string[] AllMachinesOnTap;
        private System.ComponentModel.IContainer components;

        internal ShowWhenAdjustingAllMachinesForm(ZalriVia.MainMenuForm mainMenuFormIncoming,
                                       ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor currentSensorEnumIncoming, float valueToAdjust)
        {
            InitializeComponent();
            this.valueToAdjust = valueToAdjust;
            mainMenuForm = mainMenuFormIncoming;
            
            this.currentSensorEnum = currentSensorEnumIncoming;
            // AdjustAllMachines runs inside the constructor, so every question is asked and every
            // offset written before the form is shown.
            AddControlsAndCreateObjects();
            AdjustAllMachines();
            this.OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, "OK");
            OKButton.Pressed += new EventHandler(OKButton_Pressed);

            for (int i = 0; i < AllMachinesOnTap.Length; i++)
            {
                // Each status line goes to the row of its machine's index, so a skipped machine
                // leaves an empty row. With three machines and the second declined, rows 0 and 2
                // are drawn. A copy is passed by ref so the drawing cannot move the loop index.
                int lineBeingWrittenNr = i;
                if (adusted[i])
                {
                    mainMenuForm.gmc.drawStringMet.DrawStatusLine(
                        UsefulStringMethods.GetOnlyMachineNames(AllMachinesOnTap[i]) + " "
                        + mainMenuForm.gmc.getStringsMethods.GetSensorString(currentSensorEnum) + " adjusted",
                        string.Empty,
                        ref lineBeingWrittenNr,
                        mainMenuForm,
                        this.Graphics_ZalriViaForm,
                        ZalriVia.StatusLineCondition.OK);
                }
            }

            PictureBox_ZalriViaForm.Refresh();
        }

        void OKButton_Pressed(object sender, EventArgs e)
        {
            // When the form was opened with ShowDialog, setting DialogResult closes it and hands
            // OK back to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Method for creating all controls  and objects (and textsettings).
        /// An example is buttons.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            }
            catch (OutOfMemoryException e)
            {
                // When memory runs out, the picture box is disposed, garbage is collected and the
                // setup is retried, with the same messages as elsewhere.
                MessageBox.Show("OutOfMemoryException caught! " + "Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() ="
                    + System.GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();

                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                e.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Must run only once for each instance, because it scales valueToAdjust in place and a
        /// second run would scale it again.
        /// </summary>
        private void AdjustAllMachines()
        {
            // Starts empty, is filled through ref by GetAllMachinesNames, and the adjusted array
            // is then sized to match.
            AllMachinesOnTap = new string[] { };
            mainMenuForm.ex.GetAllMachinesNames(ref AllMachinesOnTap);
            adusted = new bool[AllMachinesOnTap.Length];
            // Multiplied by UsefulMathMethods.OneDegree once, before any machine is changed, so
            // every machine gets the same shift.
            valueToAdjust = valueToAdjust * (float)UsefulMathMethods.OneDegree;
            // The loop switches the current machine, so the machine and mode in use are kept here
            // and restored after the loop.
            string previousExc_MachineName = mainMenuForm.ex.GetCurrentExcavatorName;
            GPS_Or_RegularMode previousExc_GPS_Or_RegularMode = mainMenuForm.gpsOrRegularModeEnum;
            mainMenuForm.Convert_enumTypeOfSensor_to_SensorCheckString(currentSensorEnum, ref sSensorName);
            for (int i = 0; i < AllMachinesOnTap.Length; i++)
            {
                // The offset methods read and write through GetCurrentExcavatorName, so each
                // machine is made current, with the OneDTwo_Excavator mode, before its offset is
                // touched.
                mainMenuForm.ex.StoreCurrentExcavator(AllMachinesOnTap[i], GPS_Or_RegularMode.OneDTwo_Excavator);
                // A machine already marked as adjusted is only changed again if the user answers
                // Yes; otherwise its entry stays false.
                if (mainMenuForm.ex.ReadStandardAngleAdjustedBecauseOfSlewWheel(AllMachinesOnTap[i], this.sSensorName))
                {
                    MessageBoxDP adjustIfError = new MessageBoxDP(
                        mainMenuForm,
                        mainMenuForm.gmc.getStringsMethods.GetSensorString(currentSensorEnum)
                        + " have already been adjusted on " + UsefulStringMethods.GetOnlyMachineNames(AllMachinesOnTap[i])
                        + ". Do you still want to adjust? ",
                        MessageBoxDP.Buttons.YesAndNo);
                    if (DialogResult.Yes == adjustIfError.ShowDialog())
                    {
                        adjustIfError.DisposeAndClose();
                        AdjustSensorOffsets(sSensorName);
                        adusted[i] = true;
                    }
                    else
                    {
                        adusted[i] = false;
                    }
                }
                else
                {
                    adusted[i] = true;
                    AdjustSensorOffsets(sSensorName);
                }
            }
            mainMenuForm.ex.StoreCurrentExcavator(previousExc_MachineName, previousExc_GPS_Or_RegularMode);
            // Calibration is stopped once, after all machines are done.
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();
        }

        /// <summary>
        /// Marks the sensor as adjusted on the current machine first, even for sensor types with no
        /// offset case below, then shifts the offset.
        /// </summary>
        private void AdjustSensorOffsets(string sSensorName)
        {
            mainMenuForm.ex.WriteStandardAngleAdjustedBecauseOfSlewWheel(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, true);
            switch (currentSensorEnum)
            {
                // For these angle sensors, the value is added to the stored offset and the sum is
                // wrapped with GetAngleInRadToBetweenZeroAndTreeSixty.
                case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BoomSensor:
                case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmSensor:
                case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmLaserSensor:
                case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArticBoomSensor:
                    float currentAngle = mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName);
                    currentAngle = currentAngle + valueToAdjust;
                    currentAngle = UsefulMathMethods.GetAngleInRadToBetweenZeroAndTreeSixty(currentAngle);
                    // The calibrated flag is read before the offset write and written back after
                    // it, so it ends as it was.
                    bool sensorCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName);
                    mainMenuForm.ex.WriteStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, currentAngle);
                    mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, sensorCalibrated);
                    break;
                case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor:
                    float currentAngle1 = mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName);
                    currentAngle1 = currentAngle1 + valueToAdjust;
                    currentAngle1 = UsefulMathMethods.GetAngleInRadToBetweenZeroAndTreeSixty(currentAngle1);
                    bool sensorCalibrated1 = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName);
                    mainMenuForm.ex.WriteStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, currentAngle1);
                    mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, sensorCalibrated1);

                    // Bucket sensors also shift each bucket's calibration angle by the same value,
                    // but only when sensors directly on the bucket are allowed and the current
                    // machine has its sensor placed there.
                    string[] allBuckets = new string[] { };
                    mainMenuForm.ex.GetAllBucketNames(ref allBuckets);
                    if(allBuckets != null)
                    {
                        foreach (string bucketName in allBuckets)
                        {
                            // This condition does not depend on bucketName, so either every bucket
                            // in the list is shifted or none is.
                            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket &&
                                mainMenuForm.ex.ReadBucketSensorPlacement(
                                mainMenuForm.ex.GetCurrentExcavatorName, true) ==
                                mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                            {
                                float bucketAngle = mainMenuForm.ex.ReadBucketCalibration_BucketAngle(bucketName);
                                bucketAngle = bucketAngle + valueToAdjust;
                                bucketAngle = UsefulMathMethods.GetAngleInRadToBetweenZeroAndTreeSixty(bucketAngle);
                                mainMenuForm.ex.WriteBucketCalibration_BucketAngle(bucketName, bucketAngle);
                            }
                        }
                    }
                    break;
                // Any other sensor type keeps its offset; only the adjusted mark set above
                // changes.
                default:
                    break;
            }
        }
        /// <summary>
        /// Methods for disposing and closing
        /// when delegating to a new class.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Disposes the picture box, then closes and disposes the form through
            // UseFulDisposeMethods.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ShowWhenAdjustingAllMachinesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ShowWhenAdjustingAllMachinesForm";
            this.Text = "ShowWhenAdjustingAllMachinesForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
