/*
 * Shows a two-column list of one bucket's stored dimensions and calibration state, and lets the
 * user open the editor for the selected row. The constructor reads the bucket type.
 * AddControlsAndCreateObjects then creates the Back and Edit buttons, checks the system's sensor
 * names to decide whether calibration is possible, draws the mode label and fills the list. Row
 * labels depend on the machine mode, and drill buckets get only the first row.
 * SelectButton_Pressed picks the editor by list index, not text, so rows must stay in the order
 * front, width, calibrated, tilt length.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicElements;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket
{
    internal class AdjustAbleButtonSettingsForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components = null;
        private string sNameOfSelectedBucket;
        private PictureBoxButton SelectButton;
        private PictureBoxButton BackButton;
        private TwoColumnListBox listBox;
        private TypeOfBucketEnum typeOfBucket;

        /// <summary>
        /// Becomes true only when a bucket sensor, an arm or arm laser sensor, and a boom sensor
        /// are all present. listBox_SelectedIndexChanged reads it to hide the edit button on the
        /// calibration row.
        /// </summary>
        private bool bucketCanBeCalibrated = false;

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
            // AdjustAbleButtonSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AdjustAbleButtonSettingsForm";
            this.Text = "AdjustAbleButtonSettingsForm";
            this.ResumeLayout(false);

        }//End of Method InitializeComponent 

        /// <summary>
        /// typeOfBucket is read before AddControlsAndCreateObjects because SetContentsOfListBox
        /// uses it to decide which rows to add.
        /// </summary>
        internal AdjustAbleButtonSettingsForm(MainMenuForm mainMenuFormIncoming, string sNameOfSelectedBucketIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sNameOfSelectedBucket = sNameOfSelectedBucketIncoming;
            typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(sNameOfSelectedBucket);

            AddControlsAndCreateObjects();
        }//End of Constructor AdjustAbleButtonSettingsForm

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();

                // The nested checks set bucketCanBeCalibrated only when all three sensor kinds are
                // found among the system's sensor names. Nothing here resets the flag to false.
                String[] sAllSensors = mainMenuForm.ex.GetAllSensorNamesSystem();
                if (UsefulStringMethods.Contains(sAllSensors, mainMenuForm.ex.BucketSensorString))
                {
                    if (UsefulStringMethods.Contains(sAllSensors, mainMenuForm.ex.ArmLaserSensorString) || UsefulStringMethods.Contains(sAllSensors, mainMenuForm.ex.ArmSensorString))
                    {
                        if (UsefulStringMethods.Contains(sAllSensors, mainMenuForm.ex.BoomSensorString))
                        {
                            bucketCanBeCalibrated = true;
                        }
                    }
                }

                LabelSettings();
                ListBoxSettings();
            }

            catch (System.OutOfMemoryException exception)
            {
                // Reports memory use, disposes the picture box and both buttons, forces a
                // collection, waits for finalizers and reruns this method from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                BackButton.Dispose();
                SelectButton.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();

                AddControlsAndCreateObjects();
            }
        }//End of Method AddControlsAndCreateObjects

        /// <summary>
        /// Releases the picture box, buttons and list box, detaches the button handlers, then
        /// closes the form through UseFulDisposeMethods.CloseAndDispose. The null checks let it run
        /// after a partial setup.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (SelectButton != null) { SelectButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (listBox != null) { listBox.Dispose(); }

            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (SelectButton != null) { SelectButton.Pressed -= new EventHandler(SelectButton_Pressed); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (SelectButton != null) { SelectButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (listBox != null) { listBox.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);

        }//End of Method DisposeAndClose

        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }//End of Method LabelSettings

        private void ListBoxSettings()
        {
            // Dredger mode titles the list with the cutter-head string and other modes with the
            // bucket-details string. In both cases the bucket name follows after a space, and the
            // second header is empty.
            if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
            { listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Bucket_CutterHead + " " + sNameOfSelectedBucket, "", mainMenuForm); }
            else { listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Bucket_BucketDetails + " " + sNameOfSelectedBucket, "", mainMenuForm); }

            SetContentsOfListBox();
        }//End of Method ListBoxSettings

        private void SetContentsOfListBox()
        {
            // Row 0 always shows the front length read for the bucket, formatted to three decimals
            // with the length unit; only its label changes with the mode. Both Doser checks run
            // before IsDredger, so the first matching check chooses the label.
            if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum))
            { listBox.AddItem(mainMenuForm.allTextStrings.Bucket_BladeHeight); listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuFrontLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit); }
            else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
            { listBox.AddItem(mainMenuForm.allTextStrings.Bucket_BladeHeight); listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuFrontLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit); }
            else if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum)) { listBox.AddItem(mainMenuForm.allTextStrings.Digging_Height); listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuFrontLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit); }
            else { listBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront); listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuFrontLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit); }

            // Drill buckets get only row 0, so indexes 1 to 3 never exist for them and
            // SelectButton_Pressed can only reach case 0.
            if (typeOfBucket != TypeOfBucketEnum.drill)
            {
                if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum))
                { listBox.AddItem(mainMenuForm.allTextStrings.Bucket_BladeWidth); listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuWidthLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit); }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
                { listBox.AddItem(mainMenuForm.allTextStrings.Bucket_BladeWidth); listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuWidthLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit); }
                else if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum)) { listBox.AddItem(mainMenuForm.allTextStrings.Digging_Width); listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuWidthLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit); }
                else { listBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthWidth); listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuWidthLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit); }

                // Row 2 holds the calibrated flag as the localized Yes or No. Both
                // listBox_SelectedIndexChanged and SelectButton_Pressed depend on this index.
                listBox.AddItem(mainMenuForm.allTextStrings.Sensor_Calibrated);
                if (mainMenuForm.ex.ReadBoolBucketCalibrated(sNameOfSelectedBucket))
                { listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes); }
                else { listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No); }

                // Row 3 is added only when a tilt sensor is included and the bucket type is tilt.
                // A stored value equal to -10000 is shown as an empty cell instead of a number.
                if (mainMenuForm.ex.ReadTiltSensorIncluded() && typeOfBucket == TypeOfBucketEnum.tilt)
                {
                    listBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength);
                    float lengthBucketTiltToBucketTip = mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sNameOfSelectedBucket);
                    if (lengthBucketTiltToBucketTip == -10000)
                    { listBox.AddItemSecondColum(""); }
                    else { listBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(lengthBucketTiltToBucketTip.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit); }
                }
            }
            // Index 0 is selected before the handler is attached, so the handler does not run for
            // this first selection and SelectButton stays as ButtonSettings created it.
            listBox.SelectedIndex = 0;
            listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
        }//End of Method SetContentsOfListBox

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hides the edit button on row 2 when calibration is not possible and shows it on any
            // other row. Example: with no boom sensor, moving to row 2 hides it and moving back to
            // row 1 shows it again.
            if (listBox.SelectedIndex == 2 && !bucketCanBeCalibrated) { SelectButton.Visible = false; }
            else { SelectButton.Visible = true; }
        }//End of Method listBox_SelectedIndexChanged

        private void ButtonSettings()
        {
            // The edit button is stored in SelectButton and handled by SelectButton_Pressed.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
        }//End of Method ButtonSettings

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disables this form first, then resets the shared bucket index on mainMenuForm to 0
            // before opening QuickChangeBucketForm.
            this.Enabled = false;
            mainMenuForm.iSelectedIndexThatCountsBucket = 0;
            QuickChangeBucketForm quickChangeBucketForm = new QuickChangeBucketForm(mainMenuForm);
            quickChangeBucketForm.Visible = true; quickChangeBucketForm.Activate();
            DisposeAndClose();
        }//End of Method BackButton_Pressed

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Marks the system as changed for backup before the switch runs, even when the
            // selected index matches no case below.
            mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);
            switch (listBox.SelectedIndex)
            {
                // The cases follow the row order built in SetContentsOfListBox: 0 front length, 1
                // width, 2 calibration, 3 tilt-to-tip length. Each one opens its editor for the
                // current excavator and this bucket, then closes this form.
                case 0: NewBucket.NewBucketWizard_Step3_LengthFrontForm lengthFrontCalibrationForm = new NewBucket.NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, sNameOfSelectedBucket); lengthFrontCalibrationForm.Visible = true; lengthFrontCalibrationForm.Activate(); DisposeAndClose(); break;
                case 1: NewBucket.NewBucketWizard_Step4_WidthForm widthForm = new NewBucket.NewBucketWizard_Step4_WidthForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, sNameOfSelectedBucket); widthForm.Visible = true; widthForm.Activate(); DisposeAndClose(); break;
                case 2:
                    {
                        // The directly-on-bucket calibration type is used only when the static
                        // MainMenuForm option allows it and the current excavator's stored bucket
                        // sensor placement equals the directly-on-bucket value. Otherwise the
                        // regular bucket calibration type is used.
                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                        {
                            MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm bucket_calibrateForm = new MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, mainMenuForm.ex.GetCurrentExcavatorName, sNameOfSelectedBucket); bucket_calibrateForm.Visible = true; bucket_calibrateForm.Activate();
                        }
                        else { MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm bucketCalibrateForm = new MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_BucketCalibration, mainMenuForm.ex.GetCurrentExcavatorName, sNameOfSelectedBucket); bucketCalibrateForm.Visible = true; bucketCalibrateForm.Activate(); }
                        DisposeAndClose(); break;
                    }
                case 3: NewBucket.LengthBucketTiltToBucketTipForm tiltForm = new NewBucket.LengthBucketTiltToBucketTipForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, sNameOfSelectedBucket); tiltForm.Visible = true; tiltForm.Activate(); DisposeAndClose(); break;
            }
        }//End of Method SelectButton_Pressed
    }//End of Class AdjustAbleButtonSettingsForm 
}//End of NameSpace ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket
