/*
 * Shows the stored details of one bucket as a two-column list of label and value rows, and lets
 * the user pick a row and press the edit button to open the form that changes that value. The
 * constructor reads the bucket type. AddControlsAndCreateObjects then creates the buttons, records
 * which sensors the system has, draws the mode label and fills the list. SelectButton_Pressed
 * turns the selected row index back into a field by repeating the machine-mode, tilt-sensor and
 * bucket-type conditions that SetContentsOfListBox used to add the rows, so the two methods must
 * keep the same row order. Edit forms receive the owning machine, the bucket name and both list
 * indices, and this form then disposes itself; message forms receive this form, which stays open.
 */
using System; using Microsoft.WindowsCE.Forms; using System.Drawing; using ZalriVia.GraphicClasses; using CyrerexClientMethods; 
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket; 
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucketDetails; 
using ZalriVia.MainMenu.Settings.BucketSettings.CalibrateBucketBottom; 
using ZalriVia.MainMenu.Digging; 
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard; 
using ZalriVia.Sensor; using System.Diagnostics; using System.Windows.Forms; 
using OtherFormClasses; using UsefulClasses;    using ZalriVia.ErrorHandling;

namespace ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket
{
    /// <summary>
    /// Derives from the shared ZalriViaForm base, which supplies mainMenuForm,
    /// PictureBox_ZalriViaForm and Graphics_ZalriViaForm. AddControlsAndCreateObjects,
    /// DisposeAndClose and UpdateValues are overridden here.
    /// </summary>
    internal class EnterBucketForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        /// <summary>
        /// Designer container. It stays null because InitializeComponent adds no components, so
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Set in AddControlsAndCreateObjects when the system's sensor names include the bucket
        /// sensor. SelectButton_Pressed requires this flag, together with the arm and boom flags,
        /// before it opens bucket calibration.
        /// </summary>
        private bool bBucketSensorIncluded;
        /// <summary>
        /// Becomes true when either the arm laser sensor name or the regular arm sensor name is
        /// present, so either sensor satisfies the arm requirement for calibration.
        /// </summary>
        private bool bArmSensorIncluded;
        /// <summary>
        /// Becomes true when the boom sensor name is present; it is the third of the three flags
        /// checked before calibration.
        /// </summary>
        private bool bBoomSensorIncluded;

        /// <summary>
        /// The machine the bucket belongs to. It is passed unchanged to every edit form this screen
        /// opens.
        /// </summary>
        private string sExcavatorOwningBucket;
        /// <summary>
        /// The bucket whose values are shown. It is the key for every ex.Read call, and it is
        /// compared with the machine's current bucket before calibration is offered.
        /// </summary>
        private string sNameOfSelectedBucket;
        #region MainMenu routines

        #region Forms and other controls needed 
        /// <summary>
        /// Built by GetEditButton; pressing it runs SelectButton_Pressed for the selected row.
        /// </summary>
        private ZalriVia.GraphicClasses.PictureBoxButton SelectButton;
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        /// <summary>
        /// Created hidden in ButtonSettings, so its handler runs only if something makes it
        /// visible.
        /// </summary>
        private ZalriVia.GraphicClasses.PictureBoxButton DetailsButton;
        /// <summary>
        /// Rows are numbered from 0 in the order they are added, and SelectButton_Pressed depends
        /// on those numbers.
        /// </summary>
        private ZalriVia.GraphicClasses.TwoColumnListBox BucketDetailsListBox;
        #region Variables needed to rebulid the next bucket form when back button has been pressed
        /// <summary>
        /// The row to select after filling. It is taken from the main menu's shared index in the
        /// constructor and reused on every rebuild by UpdateValues.
        /// </summary>
        private int iBucketDetailsListBoxSelectedIndex;
        /// <summary>
        /// The selection in the bucket list screen. It is handed back to BucketSettingsForm on Back
        /// and to each edit form, so that screen's selection can be restored.
        /// </summary>
        private int iAvailableBucketsListBoxSelectedIndex;
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Read once in the constructor. It decides which rows exist and how row numbers map to
        /// edit forms. UpdateValues does not read it again, so a rebuild uses the value read when
        /// the form was created.
        /// </summary>
        private TypeOfBucketEnum typeOfBucket;

        /// <summary>
        /// Standard designer dispose: releases the component container when managed resources are
        /// being disposed, then lets the base form release its own resources. Controls created in
        /// code are released in DisposeAndClose instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: sets a 638 by 455 pixel client area with DPI auto scaling from a 96 DPI
        /// design and enables scrolling. Every visible control is created later in code.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EnterBucketForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "EnterBucketForm";
            this.Text = "EnterBucketForm";
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Builds the whole screen. Of the two incoming indices, only the bucket list index is
        /// stored. The details selection instead comes from the shared main-menu value, which
        /// SelectButton_Pressed writes before leaving and BackButton_Pressed resets to 0.
        /// </summary>
        internal EnterBucketForm(
            MainMenuForm mainMenuFormIncoming,
            string sExcavatorOwningBucketIncoming,
            string sNameOfSelectedBucketIncoming,
            int iBucketDetailsListBoxSelectedIndexIncoming,
            int iAvailableBucketsListBoxSelectedIndexIncoming)
        {
            // Runs before any field is set; it only sets size, scaling and names.
            InitializeComponent();
            #region MainMenu routines

            // Must be assigned before anything below, because every data read, button factory call
            // and text string goes through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            MainMenuForm mm = mainMenuForm;

            // The selected index is taken from the main menu, not from the incoming index
            this.iBucketDetailsListBoxSelectedIndex = mm.iSelectedIndexThatCountsBucket;


            this.sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            this.sNameOfSelectedBucket = sNameOfSelectedBucketIncoming;
            this.iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;

            // Read before AddControlsAndCreateObjects because SetContentsOfListBox branches on
            // typeOfBucket while adding rows.
            typeOfBucket = mm.ex.ReadTypeOfBucket(sNameOfSelectedBucket);

            // Because typeOfBucket and the selected index are already set, the first fill produces
            // the row layout that SelectButton_Pressed expects.
            AddControlsAndCreateObjects();
            #endregion
        }

        /// <summary>
        /// The order is window settings, buttons, sensor flags, mode label, then list. On
        /// OutOfMemoryException it disposes the background picture and two buttons, collects
        /// garbage, waits for finalizers and runs the whole method again from the start. A further
        /// OutOfMemoryException is caught the same way inside that nested call.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Applies the shared window settings to this form before any control is created on
                // it.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                // All sensor names configured in the system. Each name is compared by exact string
                // equality with the sensor names exposed by ex.
                string[] sSensorNamesArray = mainMenuForm.ex.GetAllSensorNamesSystem();

                // Flags are only ever set to true here. An empty array leaves all three false, and
                // SelectButton_Pressed then shows a message form instead of calibration.
                for (int i = 0; i < sSensorNamesArray.Length; i++)
                {
                    if (sSensorNamesArray[i] == mainMenuForm.ex.BucketSensorString) { bBucketSensorIncluded = true; }
                    if (sSensorNamesArray[i] == mainMenuForm.ex.ArmLaserSensorString) { bArmSensorIncluded = true; }
                    if (sSensorNamesArray[i] == mainMenuForm.ex.BoomSensorString) { bBoomSensorIncluded = true; }
                    if (sSensorNamesArray[i] == mainMenuForm.ex.ArmSensorString) { bArmSensorIncluded = true; }
                }

                #region MainMenu routines
                // The label and the list come after the sensor flags; filling the list does not
                // read the flags.
                LabelSettings();
                ListBoxSettings();
                #endregion
            }
            catch (OutOfMemoryException ex)
            {
                // Two messages appear before cleanup: one announces the retry, and one reports the
                // managed heap size from GC.GetTotalMemory(false), which does not force a
                // collection first.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                // Releases the background picture and the Back and Select buttons so the retry can
                // create them again through ButtonSettings.
                PictureBox_ZalriViaForm.Dispose();
                this.BackButton.Dispose();
                this.SelectButton.Dispose();

                // Calling WaitForPendingFinalizers after Collect lets finalizable objects release
                // their memory before the retry starts.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                ex.ToString();
                // Recursive retry that restarts from the window settings onward.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases the form's controls and closes the form. Each step checks its field for null,
        /// so controls that were never created are skipped. Button handlers are detached after the
        /// first disposal pass, and a second null-checked pass runs before CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.BucketDetailsListBox != null)
            {
                this.BucketDetailsListBox.Dispose();
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (this.BackButton != null)
            {
                // The new delegate wraps the same instance method, so delegate equality matches it
                // to the one added in ButtonSettings and removes that subscription.
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }
            if (SelectButton != null)
            {
                this.SelectButton.Pressed -= new EventHandler(this.SelectButton_Pressed);
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Pressed -= new System.EventHandler(this.DetailsButton_Pressed);
            }
            #region Last used when obsolete classes is finally disposed
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (this.BucketDetailsListBox != null)
            {
                this.BucketDetailsListBox.Dispose();
            }
            #endregion
            // The last step; the form is not used after this call.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws the current machine mode text onto the base form's graphics using
        /// FontClass.Font_Regular_10f scaled by AdjustToScreenSize. The position is the form's
        /// location offset by the tracking-label distances from the side and from the top.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm)
                , SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f)
                , new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)
                , (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
      (float)(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        /// <summary>
        /// Creates the list with a title that includes the bucket name. Dredger mode uses the
        /// cutter-head title and every other mode uses the bucket-details title; the rows are then
        /// filled.
        /// </summary>
        private void ListBoxSettings()
        {
            #region Dredger
            if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
            {
                BucketDetailsListBox = new ZalriVia.GraphicClasses.TwoColumnListBox(this, mainMenuForm.allTextStrings.Bucket_CutterHead + " " + sNameOfSelectedBucket, "", mainMenuForm);
            }
            else
            {
                BucketDetailsListBox = new
                     ZalriVia.GraphicClasses.TwoColumnListBox(this, mainMenuForm.allTextStrings.Bucket_BucketDetails   + " " + sNameOfSelectedBucket, "", mainMenuForm);
            }
            #endregion

            SetContentsOfListBox();
        }

        /// <summary>
        /// Adds rows in a fixed order, label first and then value. SelectButton_Pressed maps row
        /// numbers back to fields using the same conditions, so adding, removing or reordering a
        /// row here needs the matching change there. Example for a tilt bucket with a tilt sensor
        /// in a mode that keeps the web row: 0 name, 1 type, 2 web, 3 front, 4 width, 5 calibrated,
        /// 6 tilt to bolt, 7 tilt to tip, 8 axis calibrated, 9 bottom calibrated, 10 turned 180.
        /// </summary>
        private void SetContentsOfListBox()
        {
            #region Name
            // Row 0 is the name in every mode, and case 0 always opens the name step.
            BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
            BucketDetailsListBox.AddItemSecondColum(sNameOfSelectedBucket);
            #endregion

            #region Length front
            // Harvester mode adds only name and front length, matching the two cases
            // SelectButton_Pressed handles for harvesters.
            if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
            {
                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront);
                BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuFrontLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            }
            #endregion

            #region All but harvester
            else
            {
                #region Type of bucket
                // The type row exists only when a tilt sensor is included. Without it, the no-tilt
                // mapping in SelectButton_Pressed treats row 1 as web length.
                if (mainMenuForm.ex.ReadTiltSensorIncluded())
                {
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_TypeOfBucket);
                    switch (typeOfBucket)
                    {
                        case (TypeOfBucketEnum.Regular):
                            BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeRegular);
                            break;
                        case (TypeOfBucketEnum.tilt):
                            BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeTilt);
                            break;
                        case (TypeOfBucketEnum.drill):
                            BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeDrill);
                            break;
                    }
                }
                #endregion

                #region Bucket length web
                // Wheel loader, doser, dredger and drain plow modes leave out the web row, which
                // moves every later row up by one. SelectButton_Pressed compensates by adding 1 to
                // selected indices of 2 or more.
                if (!UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                {
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthWeb);
                    BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadWebLength(sNameOfSelectedBucket).ToString(), mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                }
                #endregion

                #region Bucket length front
                // Start of the chain: blade doser, back-tool doser, dredger, or every other mode.
                // Each adds exactly one row from the front length value under a different label.
                if (
                    UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum))
                {
                    // Both doser variants show the front length value under the blade height
                    // label.
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_BladeHeight);
                    BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuFrontLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                }
                else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
                {
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_BladeHeight);
                    BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuFrontLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                }
                else if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                {
                    // Dredger mode shows the same front length value labelled as digging height.
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Digging_Height);
                    BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuFrontLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                }
                else
                {
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront);
                    BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuFrontLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                }
                #endregion

                #region Bucket width
                // Drill buckets get no width row, so for them the calibrated row sits one position
                // earlier than for other bucket types.
                if (typeOfBucket != TypeOfBucketEnum.drill)
                {

                    if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_BladeWidth);
                        BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuWidthLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                    }
                    else if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_BladeWidth);
                        BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuWidthLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                    }
                    else if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Digging_Width);
                        BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuWidthLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                    }
                    else
                    {
                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthWidth);
                        BucketDetailsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadBuWidthLength(sNameOfSelectedBucket).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                    }
                }
                #endregion

                #region Calibitrated
                // Present in every non-harvester mode. Counting the web row, it is row 5 for tilt
                // and regular buckets with a tilt sensor, and row 4 for drill buckets or when
                // there is no tilt sensor.
                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Calibrated);
                if (mainMenuForm.ex.ReadBoolBucketCalibrated(sNameOfSelectedBucket))
                {
                    BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                }
                else
                {
                    BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                }
                #endregion 

                #region More about Tilt
                // Tilt rows come after the calibrated row: three for tilt buckets, one for drill
                // buckets and none for regular buckets.
                if (mainMenuForm.ex.ReadTiltSensorIncluded())
                {
                    float fTemp;
                    if (typeOfBucket == TypeOfBucketEnum.tilt)
                    {
                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength);
                        fTemp = mainMenuForm.ex.ReadLengthBucketTiltToBucketBolt(sNameOfSelectedBucket);
                        // A missing value still adds the row with an empty value, so later row
                        // positions do not shift.
                        if (fTemp == -10000f)//At this stage, -10000 means NO value
                        {
                            BucketDetailsListBox.AddItemSecondColum("");
                        }
                        else
                        {
                            BucketDetailsListBox.AddItemSecondColum
                                (UsefulStringMethods.ReturnStringWithThreeDecimals(fTemp.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                        }
                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength);
                        fTemp = mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(sNameOfSelectedBucket);
                        if (fTemp == -10000f)//At this stage, -10000 means NO value 
                        {
                            BucketDetailsListBox.AddItemSecondColum("");
                        }
                        else
                        {
                            BucketDetailsListBox.AddItemSecondColum
                                (UsefulStringMethods.ReturnStringWithThreeDecimals(fTemp.ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                        }

                        // Shows Yes or No from ReadTiltAxisCalibrated; SelectButton_Pressed maps
                        // this row to the tilt-axis calibration wizard.
                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_TiltRotationAxisDirectionCalibrated);
                        if (mainMenuForm.ex.ReadTiltAxisCalibrated(sNameOfSelectedBucket))
                        {
                            BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                        }
                        else
                        {
                            BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                        }
                    }
                    else if (typeOfBucket == TypeOfBucketEnum.drill)
                    {
                        // For drills, the same ReadTiltAxisCalibrated flag appears under the
                        // straight-down label and opens the same tilt-axis calibration type.
                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_DrillStraightDownCalibrated);
                        if (mainMenuForm.ex.ReadTiltAxisCalibrated(sNameOfSelectedBucket))
                        {
                            BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                        }
                        else
                        {
                            BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                        }
                    }
                }
                #endregion

                #region Bottom calibrated and turned 180 degrees
                // Bottom calibrated and turned 180 are the last two rows for non-drill buckets
                // outside the blade doser, back-tool doser and dredger modes.
                if (typeOfBucket != TypeOfBucketEnum.drill)
                {
                    if (!UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum)
                        && !UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum)
                        && !UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
                    {
                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_BucketBottomCalibrated);
                        if (mainMenuForm.ex.ReadBoolBucketBottomCalibrated(sNameOfSelectedBucket))
                        {
                            BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                        }
                        else
                        {
                            BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                        }
                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_Turned180);
                        if (mainMenuForm.ex.ReadBoolTurned180(sNameOfSelectedBucket))
                        {
                            BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                        }
                        else
                        {
                            BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                        }
                    }
                }
                #endregion
            }
            #endregion

            #region Doser distance between booms
            // Added after every other row, so its index depends on the mode and the bucket.
            // SelectButton_Pressed finds it by its label rather than by its number.
            if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum))
            {
                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Machine_DistanceBetweenBooms);
                // Formatted with the F3 format, three decimals, and without the length unit suffix
                // that the other rows append.
                BucketDetailsListBox.AddItemSecondColum(
                    mainMenuForm.ex.ReadBladeDistanceBetweenBooms(sNameOfSelectedBucket, mainMenuForm).ToString("F3"));
            }
            #endregion

            // Restores the remembered selection taken from the main menu's shared index.
            BucketDetailsListBox.SelectedIndex = iBucketDetailsListBoxSelectedIndex;
        }


        /// <summary>
        /// Builds the three buttons through the main menu's button factory, each bound to this
        /// form, and subscribes each Pressed event. DisposeAndClose removes the same three
        /// handlers.
        /// </summary>
        private void ButtonSettings()
        {
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            this.SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            this.SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

            this.DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            this.DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
            // The details button is created and wired but starts hidden.
            this.DetailsButton.Visible = false;
        }

        /// <summary>
        /// Shared by all navigation here: makes the new form visible and gives it focus. The caller
        /// decides whether this form then closes.
        /// </summary>
        private static void ShowAndActivate(Form form)
        {
            form.Visible = true;
            form.Activate();
        }

        /// <summary>
        /// Returns to the bucket list. Disabling this form first stops a second press from running
        /// while the new form opens.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Resetting the shared index makes the next details screen open with row 0 selected.
            mainMenuForm.iSelectedIndexThatCountsBucket = 0;
            // Passing the bucket list index back lets that screen select the bucket it showed
            // before.
            ShowAndActivate(new BucketSettingsForm(mainMenuForm, iAvailableBucketsListBoxSelectedIndex));
            this.DisposeAndClose();
        }

        /// <summary>
        /// Opens the editor for the selected row. Harvester rows 0 and 1 map directly. The
        /// boom-distance row of a doser with antenna on the roof is matched by its label. Every
        /// other mode first shifts the index for a skipped web row, then picks a case table by tilt
        /// sensor and bucket type. Edit forms cause this form to dispose; message forms are given
        /// this form, which stays open and disabled.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            #region "If..."
            // Marks the system as changed for backup before any target is chosen, so this also
            // happens when only a message form is shown.
            mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);

            // Disabled before navigation; it stays disabled on paths that open a message form
            // without closing this one.
            this.Enabled = false;

            // Working copy of the selected row. It may be shifted below, while the list's own
            // SelectedIndex is what gets stored in the shared index.
            int iTemp = this.BucketDetailsListBox.SelectedIndex;
            #region Rotator
            // Harvester rows are 0 name and 1 front length. This branch returns without writing
            // the shared main-menu index.
            if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
            {
                switch (iTemp)
                {
                    case (0):
                        {
                            ShowAndActivate(new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                            this.DisposeAndClose();
                            return;
                        }
                    case (1):
                        {
                            ShowAndActivate(new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                            this.DisposeAndClose();
                            return;
                        }
                }

            }
            #endregion

            #region all but rotator
            else
            {
                #region Blade on doser
                // Matched by label text because this row's position varies. The boom distance
                // editor receives a new temporary store that holds only the bucket name.
                if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum)
                    && BucketDetailsListBox.ItemName(BucketDetailsListBox.SelectedIndex)
                        == mainMenuForm.allTextStrings.Machine_DistanceBetweenBooms)
                {
                    NewBucketWizard_TemporaryStore temp = new NewBucketWizard_TemporaryStore();
                    temp.BucketName = sNameOfSelectedBucket;
                    ShowAndActivate(new LengthBoomBladeSideDoserWithRoof(mainMenuForm, NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm, temp, false, 0f));
                    this.DisposeAndClose();
                    return;
                }
                #endregion

                #region Wheel loader and Doser with Bucket on Stamp Type 1
                // Example for a wheel loader with a tilt sensor and a regular bucket: the rows are
                // 0 name, 1 type, 2 front, 3 width, 4 calibrated. Row 2 becomes 3, the front
                // length case; row 4 becomes 5, the calibration case; rows 0 and 1 are unchanged.
                if (
                    (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                    && iTemp >= 2)//Type 1 - skip web
                {
                    iTemp++;
                }
                #endregion

                #region Global selected index
                // The row on screen is stored globally so it can be selected again when this
                // screen is rebuilt after the step closes.
                mainMenuForm.iSelectedIndexThatCountsBucket = BucketDetailsListBox.SelectedIndex;
                #endregion

                // Three tables follow, and each case number must match the row order that
                // SetContentsOfListBox builds for the same tilt sensor and bucket type.
                if (mainMenuForm.ex.ReadTiltSensorIncluded())
                {
                    if (typeOfBucket == TypeOfBucketEnum.tilt)
                    {
                        // Tilt table: 0 name, 1 type, 2 web, 3 front, 4 width, 5 calibrated, 6 and
                        // 7 tilt lengths, 8 axis calibrated, 9 bottom, 10 turned 180.
                        switch (iTemp)
                        {
                            case (0):
                                {
                                    ShowAndActivate(new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            case (1):
                                {
                                    ShowAndActivate(new TypeOfBucketForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            case (2):
                                {
                                    ShowAndActivate(new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            case (3):
                                {
                                    ShowAndActivate(new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            case (4):
                                {
                                    ShowAndActivate(new NewBucketWizard_Step4_WidthForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            // Calibrated row for tilt buckets.
                            case (5):
                                {
                                    // Calibration is offered only for the machine's current bucket
                                    // with bucket, arm and boom sensors all present. Otherwise a
                                    // BucketSensorMustBeAddedForm opens; the not-current-bucket
                                    // case uses the overload with an extra string argument.
                                    if (mainMenuForm.ex.ReadCurrentBucket() == sNameOfSelectedBucket)
                                    {
                                        // The direct-on-bucket calibration type is used only when
                                        // MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket
                                        // is set and the current machine's sensor placement equals
                                        // BucketSensorPlacementDirectlyOnBucket. Every other
                                        // combination uses regular bucket calibration.
                                        if ((bBucketSensorIncluded) && (bArmSensorIncluded) && (bBoomSensorIncluded))
                                        {
                                            //  This gives the opportunity of calibrating the BucketSensor BOTH directly on the bucket bolt as well as in between the Arm and Bucket. However, the directly approach is limited to excavator with boom before dipper naming convention (as excavator naming conventions vary):
                                            //---------------- 	

                                            if ((MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket) && (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket))
                                            {
                                                ShowAndActivate(new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, sExcavatorOwningBucket, sNameOfSelectedBucket, iTemp, iAvailableBucketsListBoxSelectedIndex, false));
                                            }
                                            else
                                            {

                                                ShowAndActivate(new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, sExcavatorOwningBucket, sNameOfSelectedBucket, iTemp, iAvailableBucketsListBoxSelectedIndex, false));
                                            }
                                            this.DisposeAndClose();
                                            return;
                                        }
                                        else
                                        {
                                            // This form is passed to the message form and is not
                                            // disposed, so it remains open behind it.
                                            ShowAndActivate(new BucketSensorMustBeAddedForm(this,mainMenuForm));
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        ShowAndActivate(new BucketSensorMustBeAddedForm(this,mainMenuForm,""));
                                        return;
                                    }
                                }
                            // Rows 6 and 7 edit the two tilt lengths, the rows that show an empty
                            // value when nothing is stored.
                            case (6):
                                {
                                    ShowAndActivate(new LengthBucketTiltToBucketBoltForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            case (7):
                                {
                                    ShowAndActivate(new LengthBucketTiltToBucketTipForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            // Row 8 is the tilt-axis calibrated row and opens the sensor wizard in
                            // tilt rotation axis direction mode.
                            case (8):
                                {
                                    ShowAndActivate(new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, sExcavatorOwningBucket, sNameOfSelectedBucket, iTemp, iAvailableBucketsListBoxSelectedIndex, false));
                                    this.DisposeAndClose();
                                    return;
                                }
                            // Rows 9 and 10 are the bottom calibration and turn 180 forms, which
                            // take the row index before the bucket list index.
                            case (9):
                                {
                                    ShowAndActivate(new CalibrateBucketBottomForm(mainMenuForm, iTemp, iAvailableBucketsListBoxSelectedIndex, sNameOfSelectedBucket));
                                    this.DisposeAndClose();
                                    return;
                                }
                            case (10):
                                {
                                    ShowAndActivate(new TurnBucket180Form(mainMenuForm, iTemp, iAvailableBucketsListBoxSelectedIndex, sNameOfSelectedBucket));
                                    this.DisposeAndClose();
                                    return;
                                }
                        }

                    }
                    else if (typeOfBucket == TypeOfBucketEnum.drill)
                    {
                        // Drill table: there is no width row, so case 4 is calibration and case 5
                        // is the straight-down row; there are no bottom or turn rows.
                        switch (iTemp)
                        {
                            case (0):
                                {
                                    ShowAndActivate(new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            case (1):
                                {
                                    // Selecting the drill's type row shows a message built from
                                    // the two cannot-be-changed text parts instead of opening
                                    // TypeOfBucketForm, and this form stays open.
                                    ShowAndActivate(new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_CannotBeChangedFirstPart, mainMenuForm.allTextStrings.Navigation_CannotBeChangedSecondPart));
                                    return;
                                }
                            case (2):
                                {
                                    ShowAndActivate(new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            case (3):
                                {
                                    ShowAndActivate(new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            case (4):
                                {
                                    if (mainMenuForm.ex.ReadCurrentBucket() == sNameOfSelectedBucket)
                                    {
                                        if ((bBucketSensorIncluded) && (bArmSensorIncluded) && (bBoomSensorIncluded))
                                        {
                                            //see coment in tilth calibratin above
                                            if ((MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket) && (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket))
                                            {
                                                ShowAndActivate(new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, sExcavatorOwningBucket, sNameOfSelectedBucket, iTemp, iAvailableBucketsListBoxSelectedIndex, false));
                                            }
                                            else
                                            {
                                                ShowAndActivate(new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, sExcavatorOwningBucket, sNameOfSelectedBucket, iTemp, iAvailableBucketsListBoxSelectedIndex, false));
                                            }
                                            this.DisposeAndClose();
                                            return;
                                        }
                                        else
                                        {
                                            ShowAndActivate(new BucketSensorMustBeAddedForm(this,mainMenuForm));
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        ShowAndActivate(new BucketSensorMustBeAddedForm(this,mainMenuForm,""));
                                        return;
                                    }
                                }
                            // Row 5 for drills is the straight-down row and opens the same
                            // tilt-axis calibration type as tilt row 8.
                            case (5):
                                {
                                    ShowAndActivate(new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, sExcavatorOwningBucket, sNameOfSelectedBucket, iTemp, iAvailableBucketsListBoxSelectedIndex, false));
                                    this.DisposeAndClose();
                                    return;
                                }
                        }
                    }
                    else // regular bucket
                    {
                        // Regular bucket table with a tilt sensor: 0 name, 1 type, 2 web, 3 front,
                        // 4 width, 5 calibrated, 6 bottom, 7 turned 180.
                        switch (iTemp)
                        {
                            case (0):
                                {
                                    ShowAndActivate(new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            case (1):
                                {
                                    ShowAndActivate(new TypeOfBucketForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            case (2):
                                {
                                    ShowAndActivate(new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            case (3):
                                {
                                    ShowAndActivate(new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            case (4):
                                {
                                    ShowAndActivate(new NewBucketWizard_Step4_WidthForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                    this.DisposeAndClose();
                                    return;
                                }
                            // Same guard and targets as case 5 of the tilt table.
                            case (5):
                                {
                                    if (mainMenuForm.ex.ReadCurrentBucket() == sNameOfSelectedBucket)
                                    {
                                        if ((bBucketSensorIncluded) && (bArmSensorIncluded) && (bBoomSensorIncluded))
                                        {
                                            //see coment in tilth calibratin above
                                            if ((MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket)
                                                && (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) 
                                                == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket))
                                            {

                                                NewSensorWizard_Step4_CalibrateForm go = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, 
                                                    Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, sExcavatorOwningBucket, 
                                                    sNameOfSelectedBucket, iTemp, iAvailableBucketsListBoxSelectedIndex, false);
                                                // An exception while showing this wizard is
                                                // swallowed; the form is still disposed and the
                                                // method returns.
                                                try
                                                {
                                                    go.Visible = true;
                                                    go.Activate();
                                                }
                                                catch { }
                                            }
                                            else
                                            {
                                                ShowAndActivate(new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, sExcavatorOwningBucket, sNameOfSelectedBucket, iTemp, iAvailableBucketsListBoxSelectedIndex, false));
                                            }
                                            this.DisposeAndClose();
                                            return;
                                        }
                                        else
                                        {
                                            ShowAndActivate(new BucketSensorMustBeAddedForm(this, mainMenuForm));
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        ShowAndActivate(new BucketSensorMustBeAddedForm(this, mainMenuForm,""));
                                        return;
                                    }
                                }
                            case (6):
                                {
                                    ShowAndActivate(new CalibrateBucketBottomForm(mainMenuForm, iTemp, iAvailableBucketsListBoxSelectedIndex, sNameOfSelectedBucket));
                                    this.DisposeAndClose();
                                    return;
                                }
                            case (7):
                                {
                                    ShowAndActivate(new TurnBucket180Form(mainMenuForm, iTemp, iAvailableBucketsListBoxSelectedIndex, sNameOfSelectedBucket));
                                    this.DisposeAndClose();
                                    return;
                                }
                        }
                    }
                }
                else // no tilt
                {
                    #region If using stamp
                    // When the bucket sensor placement is directly on the bucket, row 1 is sent to
                    // case 2, the front length form, instead of the web length form.
                    if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                    {
                        if (iTemp == 1)//Type 1 - instead of web
                        {
                            iTemp = 2;
                        }
                    }
                    #endregion

                    // No-tilt table: 0 name, 1 web, 2 front, 3 width, 4 calibrated, 5 bottom, 6
                    // turned 180.
                    switch (iTemp)
                    {
                        #region Name
                        case (0):
                            {
                                #region MainMenu routines
                                ShowAndActivate(new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                this.DisposeAndClose();
                                #endregion
                                return;
                            }
                        #endregion

                        #region Web length
                        case (1):
                            {
                                #region MainMenu routines
                                ShowAndActivate(new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                this.DisposeAndClose();
                                #endregion
                                return;
                            }
                        #endregion

                        #region Front length
                        case (2):
                            {
                                #region MainMenu routines
                                ShowAndActivate(new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                this.DisposeAndClose();
                                #endregion
                                return;
                            }
                        #endregion

                        #region Width
                        case (3):
                            {
                                #region MainMenu routines
                                ShowAndActivate(new NewBucketWizard_Step4_WidthForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, iAvailableBucketsListBoxSelectedIndex, iTemp));
                                this.DisposeAndClose();
                                #endregion
                                return;
                            }
                        #endregion

                        #region Connect to bucket and calibration length front width and web length
                        // Same current-bucket and three-sensor guard as the calibration cases in
                        // the tilt tables.
                        case (4):
                            {
                                if (mainMenuForm.ex.ReadCurrentBucket() == sNameOfSelectedBucket)
                                {
                                    if ((bBucketSensorIncluded) && (bArmSensorIncluded) && (bBoomSensorIncluded))
                                    {
                                        //see coment in tilth calibratin above
                                        if ((MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket) && (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket))
                                        {
                                            ShowAndActivate(new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, sExcavatorOwningBucket, sNameOfSelectedBucket, iBucketDetailsListBoxSelectedIndex, iAvailableBucketsListBoxSelectedIndex, false));
                                        }
                                        else
                                        {
                                            ShowAndActivate(new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration, sExcavatorOwningBucket, sNameOfSelectedBucket, iBucketDetailsListBoxSelectedIndex, iAvailableBucketsListBoxSelectedIndex, false));
                                        }
                                        this.DisposeAndClose();
                                        return;
                                    }
                                    else
                                    {
                                        ShowAndActivate(new BucketSensorMustBeAddedForm(this,mainMenuForm));
                                        return;
                                    }
                                }
                                else
                                {
                                    ShowAndActivate(new BucketSensorMustBeAddedForm(this,mainMenuForm,""));
                                    return;
                                }
                            }
                        #endregion

                        #region Calibrate Bucket Bottom
                        case (5):
                            {
                                ShowAndActivate(new CalibrateBucketBottomForm(mainMenuForm, iTemp, iAvailableBucketsListBoxSelectedIndex, sNameOfSelectedBucket));
                                this.DisposeAndClose();
                                return;
                            }
                        #endregion

                        #region Turn Bucket 180.
                        case (6):
                            {
                                ShowAndActivate(new TurnBucket180Form(mainMenuForm, iTemp, iAvailableBucketsListBoxSelectedIndex, sNameOfSelectedBucket));
                                this.DisposeAndClose();
                                return;
                            }
                        #endregion
                    }
                }
            }

            #endregion

            #endregion

        }

        /// <summary>
        /// Opens the lengths summary, passing this form and whether the bucket is calibrated. This
        /// form is disabled but not closed.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            ShowAndActivate(new BucketLengthsSummaryDetailsFrom(mainMenuForm, this
                , mainMenuForm.ex.ReadBoolBucketCalibrated(sNameOfSelectedBucket)));
        }

        /// <summary>
        /// Rebuilds the rows from stored data so that values edited elsewhere appear. typeOfBucket
        /// and the sensor flags are not read again, and the selection returns to the index stored
        /// in the constructor.
        /// </summary>
        internal override void UpdateValues()
        {
            // Clearing first is required because SetContentsOfListBox only appends rows.
            BucketDetailsListBox.RemoveAllItems();
            SetContentsOfListBox();
        }
    }
}
