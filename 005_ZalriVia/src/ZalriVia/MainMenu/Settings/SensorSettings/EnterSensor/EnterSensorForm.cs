/*
 * Shows the stored settings of one machine sensor as a two-column list of setting names and
 * values, and routes the Edit button to the form that changes the selected row. The constructor
 * settles which sensor type the page handles. AddControlsAndCreateObjects then fetches the sensor
 * name, creates the buttons, draws the mode label and fills the list from values read through
 * mainMenuForm.ex for the current machine. EditButton_Pressed maps the list's SelectedIndex back
 * to a setting, so the row order built in ListBoxSettings and the index branches in
 * EditButton_Pressed must always change together. A press held on the form background with
 * TimeElapsed above 3 opens an all-machines offset form for some sensor types. Back and compass
 * verification open another page and close this one through DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.LanguageTextStrings;
using ZalriVia.MainMenu;

namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor
{
    /// <summary>
    /// Builds on ZalriViaForm. Every value in the list is read from mainMenuForm.ex each time
    /// ListBoxSettings runs, so the form keeps no copy of the stored sensor settings, only the enum
    /// choices below.
    /// </summary>
    internal class EnterSensorForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        /// <summary>
        /// Designer container. InitializeComponent never assigns it, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Measures how long the pointer is held on the form background. MouseDown resets its start
        /// time and MouseUp compares TimeElapsed with 3 to tell a long press from a click. It is
        /// created at the end of AddControlsAndCreateObjects.
        /// </summary>
        private TimerClass timerClass;

        /// <summary>
        /// Sensor type this page works on after the constructor's mapping. Both bucket-calibration
        /// variants are stored as BucketSensor, and on the machine modes tested in the constructor
        /// PitchRollCompassSensor becomes PitchRollSensor. Every switch in the class branches on
        /// this value, so the mapping decides which rows are listed and which editors can open.
        /// </summary>
        private enumTypeOfSensor selectedTypeOfSensor;
        /// <summary>
        /// Direction choice passed to SensorDirectionForm. EditButton_Pressed sets it just before
        /// creating that form, so it only holds the most recent choice.
        /// </summary>
        private CurrentSensorDirection currentSensorDirectionEnum;
        /// <summary>
        /// Offset choice passed to SensorOffsetForm. Like the direction field, it is written just
        /// before each SensorOffsetForm is created and holds only the last offset picked.
        /// </summary>
        private CurrentSensorOffset currentSensorOffsetEnum;

        /// <summary>
        /// Localized sensor name, written through the ref argument of GetAllTextStringsSensorName.
        /// It becomes the header of SensorSettingsListBox, so it must be fetched before
        /// ListBoxSettings runs.
        /// </summary>
        string sAllTextStrings_SensorName;


        /// <summary>
        /// Opens the editor for the selected row. Its visibility follows
        /// graphicParameters.SelectButtonVisible.
        /// </summary>
        ZalriVia.GraphicClasses.PictureBoxButton EditButton;
        /// <summary>
        /// Returns to SensorSettingsForm and closes this page.
        /// </summary>
        ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        /// <summary>
        /// Lists each setting's name in the first column and its current value in the second. Its
        /// SelectedIndex is the only input EditButton_Pressed uses to decide which setting to edit.
        /// </summary>
        private ZalriVia.GraphicClasses.TwoColumnListBox SensorSettingsListBox;
 
        /// <summary>
        /// Created only for a PitchRollCompassSensor page whose machine reports a compass, so it
        /// can be null. DisposeAndClose null-checks it before use.
        /// </summary>
        ZalriVia.GraphicClasses.PictureBoxButton VerifyCompassButton;

        /// <summary>
        /// Maps the requested sensor to the type this page handles, then builds the UI.
        /// InitializeComponent runs first so the form's size and scaling are set before controls
        /// are added. mainMenuForm must be assigned before the mode check and before
        /// AddControlsAndCreateObjects, because every text and settings read goes through it.
        /// </summary>
        internal EnterSensorForm(ZalriVia.MainMenu.MainMenuForm mainMenuFormIncoming, enumTypeOfSensor currentSensorEnumIncoming)
        {
            InitializeComponent();

            // Both bucket-calibration variants are shown as the plain BucketSensor page. The
            // directly-on-bucket case is picked again later from the stored placement, both for
            // the Calibrated row and when Calibrate is chosen.
            if (currentSensorEnumIncoming == enumTypeOfSensor.BucketSensor_BucketCalibration ||
                currentSensorEnumIncoming == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket)
            {
                selectedTypeOfSensor = enumTypeOfSensor.BucketSensor;
            }
            else
            {
                selectedTypeOfSensor = currentSensorEnumIncoming;
            }

            mainMenuForm = mainMenuFormIncoming;

            // When UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow is true for the
            // current mode, a PitchRollCompassSensor request is shown as PitchRollSensor. The
            // compass rows and VerifyCompassButton are then left out. The test checks the incoming
            // enum, and the bucket mapping above cannot produce PitchRollCompassSensor, so the two
            // mappings never overlap.
            if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum) &&
                currentSensorEnumIncoming == enumTypeOfSensor.PitchRollCompassSensor)
            {
                selectedTypeOfSensor = enumTypeOfSensor.PitchRollSensor;
            }

            // Builds the page now that selectedTypeOfSensor and mainMenuForm are both set.
            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Builds the page in a fixed order. The sensor name comes first because ListBoxSettings
        /// uses it as the list header. Window settings, buttons, the mode label and the list
        /// follow, then the long-press handlers and their timer. On OutOfMemoryException the whole
        /// sequence is retried from the start.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The false argument and the resolved selectedTypeOfSensor choose which name text
                // is returned. For a mapped bucket request, this is the BucketSensor name, not
                // that of the calibration variant.
                mainMenuForm.GetAllTextStringsSensorName(selectedTypeOfSensor, false, ref sAllTextStrings_SensorName);

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // ButtonSettings runs before ListBoxSettings, and neither depends on the other's
                // controls. ListBoxSettings must come after the sensor name is fetched above.
                ButtonSettings();
                LabelSettings();
                ListBoxSettings();

                // The long-press handlers attach to PictureBox_ZalriViaForm, so the check only
                // sees pointer events that reach that picture box.
                PictureBox_ZalriViaForm.MouseDown += new MouseEventHandler(EnterSensorForm_MouseDown);
                PictureBox_ZalriViaForm.MouseUp += new MouseEventHandler(EnterSensorForm_MouseUp);


                // Starts the long-press timer. MouseDown resets it on every press, so the value
                // set here matters only until the first press.
                timerClass = new TimerClass();
            }
            catch (OutOfMemoryException e)
            {

                // On OutOfMemoryException the user sees two message boxes. The second shows
                // GC.GetTotalMemory(false), the current heap estimate taken without forcing a
                // collection first.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" +
                                System.GC.GetTotalMemory(false));

                // Releases the form's picture box, forces a full collection and waits for pending
                // finalizers before the rebuild. This gives the retry the best chance of finding
                // memory.
                PictureBox_ZalriViaForm.Dispose();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                e.ToString(); // to get rid of warning about not using e in catch statement
                // Runs the whole build again, including ButtonSettings and ListBoxSettings.
                // Controls created before the failure are created anew, and another
                // OutOfMemoryException starts another retry.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Completes a long press. The handler acts only when TimeElapsed since the matching
        /// MouseDown exceeds 3, and only for the Boom, Arm, ArmLaser, Bucket and ArticBoom sensors.
        /// Pitch/roll, tilt bucket, ArticArm and every other type do nothing, and a short click
        /// falls through silently.
        /// </summary>
        private void EnterSensorForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (timerClass.TimeElapsed() > 3)
            {
                // Cases are grouped so every listed angle sensor opens the same all-machines
                // offset form, parameterized by selectedTypeOfSensor.
                switch (selectedTypeOfSensor)
                {
                    case enumTypeOfSensor.BoomSensor:
                    case enumTypeOfSensor.ArmSensor:
                    case enumTypeOfSensor.ArmLaserSensor:
                    case enumTypeOfSensor.BucketSensor:
                    case enumTypeOfSensor.ArticBoomSensor:
                        {

                            // Created up front because both paths need it. When
                            // mainMenuForm.bCodeForChanging is false, it goes to WritePasswordForm
                            // together with this page and PasswordToUse.PasswordOne. When it is
                            // true, it is shown directly.
                            SensorOffset.AdjustSensorOffsetOnAllMachinesForm adjustSensorOffsetOnAllMachinesFormFoSensor =
                                new SensorOffset.AdjustSensorOffsetOnAllMachinesForm(mainMenuForm, selectedTypeOfSensor);

                            if (!mainMenuForm.bCodeForChanging)
                            {
                                new WritePasswordForm(mainMenuForm, this, adjustSensorOffsetOnAllMachinesFormFoSensor, WritePasswordForm.PasswordToUse.PasswordOne)
                                {
                                    Visible = true,
                                }.Activate();
                            }
                            else
                            {
                                // With bCodeForChanging already set, no password form is shown and
                                // the offset form opens on top of this page, which stays open.
                                adjustSensorOffsetOnAllMachinesFormFoSensor.Visible = true;
                                adjustSensorOffsetOnAllMachinesFormFoSensor.Activate();
                            }

                            break;
                        }


                    case enumTypeOfSensor.BucketSensor_BucketCalibration:
                    case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                    default:
                        break;

                }

            }
        }

        /// <summary>
        /// Marks the start of a possible long press. MouseUp measures the elapsed time from here.
        /// </summary>
        void EnterSensorForm_MouseDown(object sender, MouseEventArgs e)
        {
            timerClass.ResetStartTime();
        }

        /// <summary>
        /// Tears the page down. It disposes the picture box, the buttons and the list, detaches the
        /// three Pressed handlers, and finally closes the form through
        /// UseFulDisposeMethods.CloseAndDispose. Every step is null-guarded because
        /// VerifyCompassButton exists only for a compass-equipped PitchRollCompassSensor page.
        /// Handlers that replace this page with another call it after the new form is activated.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //dispose of any resource holding objects..
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (EditButton != null)
                EditButton.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (SensorSettingsListBox != null)
                SensorSettingsListBox.Dispose();
            if (VerifyCompassButton != null)
                VerifyCompassButton.Dispose();

            // Detaching the Pressed handlers removes the buttons' references to this instance
            // through their events.
            if (EditButton != null)
                EditButton.Pressed -= new EventHandler(EditButton_Pressed);
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (VerifyCompassButton != null)
                VerifyCompassButton.Pressed -= new EventHandler(VerifyCompassButton_Pressed);

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (EditButton != null)
                EditButton.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (SensorSettingsListBox != null)
                SensorSettingsListBox.Dispose();
            if (VerifyCompassButton != null)
                VerifyCompassButton.Dispose();


            //close and dispose of this form! (ex: change ZalriViaForm to new form)
            ZalriVia.GraphicClasses.UseFulDisposeMethods.CloseAndDispose(this);
        }




        //METHODS
        private void LabelSettings()
        {
            //for text based on current machine..

            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (float)(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));




        }

        /// <summary>
        /// Reads the current machine's stored settings for selectedTypeOfSensor and fills
        /// SensorSettingsListBox with one row per setting, in three passes. The first turns
        /// calibration flags into Yes/No text, the second turns offsets and direction into display
        /// text, and the third adds the rows. The row order decides what SelectedIndex means in
        /// EditButton_Pressed, so any added, removed or reordered row needs a matching change
        /// there.
        /// </summary>
        private void ListBoxSettings()
        {
            // Display text for the calibration, offset and direction values. They start empty, so
            // a sensor type that no case handles shows blank values in its rows.
            string sCalibratedText, sCompassCalibratedText, sPitchRollCalibratedText, sDirectionText;

            sCalibratedText = "";
            sCompassCalibratedText = "";
            sPitchRollCalibratedText = "";

            // Filled only by the pitch/roll branches. ReadBoolPitchRollCalibrated writes through
            // ref, so the false start value remains if the reader leaves it unchanged.
            bool bCompassCalibrated = false;
            bool bPitchRollCalibrated = false;

            // First pass: turns calibration state into localized Yes or No. Standard angle sensors
            // look up their flag by the sensor's string key, such as BoomSensorString, for the
            // current machine name.
            switch (selectedTypeOfSensor)
            {
                case enumTypeOfSensor.PitchRollCompassSensor:


                    // The compass flag comes back as a return value and the pitch/roll flag
                    // through ref. They are kept apart because the compass page can list them as
                    // two separate rows.
                    mainMenuForm.ex.ReadBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, ref bPitchRollCalibrated);
                    bCompassCalibrated = mainMenuForm.ex.ReadCompassCalibratedNewMethod(mainMenuForm.ex.GetCurrentExcavatorName);

                    if (bCompassCalibrated) { sCompassCalibratedText = mainMenuForm.allTextStrings.Navigation_Yes; }
                    else { sCompassCalibratedText = mainMenuForm.allTextStrings.Navigation_No; }

                    if (bPitchRollCalibrated) { sPitchRollCalibratedText = mainMenuForm.allTextStrings.Navigation_Yes; }
                    else { sPitchRollCalibratedText = mainMenuForm.allTextStrings.Navigation_No; }

                    break;


                // Same pitch/roll flag as above, without the compass. It ends up in the Calibrated
                // row of the PitchRollSensor page.
                case enumTypeOfSensor.PitchRollSensor:

                    mainMenuForm.ex.ReadBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, ref bPitchRollCalibrated);

                    if (bPitchRollCalibrated) { sPitchRollCalibratedText = mainMenuForm.allTextStrings.Navigation_Yes; }
                    else { sPitchRollCalibratedText = mainMenuForm.allTextStrings.Navigation_No; }

                    break;


                // Boom, ArticBoom, Arm, ArmLaser, ArticArm and TiltBucket use the same pattern
                // with their own string key. Only sCalibratedText is set, and it later fills row
                // 1.
                case enumTypeOfSensor.BoomSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString))
                    { sCalibratedText = mainMenuForm.allTextStrings.Navigation_Yes; }
                    else { sCalibratedText = mainMenuForm.allTextStrings.Navigation_No; }

                    break;

                case enumTypeOfSensor.ArticBoomSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticBoomSensorString))
                    { sCalibratedText = mainMenuForm.allTextStrings.Navigation_Yes; }
                    else { sCalibratedText = mainMenuForm.allTextStrings.Navigation_No; }

                    break;

                case enumTypeOfSensor.ArmSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString))
                    { sCalibratedText = mainMenuForm.allTextStrings.Navigation_Yes; }
                    else { sCalibratedText = mainMenuForm.allTextStrings.Navigation_No; }

                    break;

                case enumTypeOfSensor.ArmLaserSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString))
                    { sCalibratedText = mainMenuForm.allTextStrings.Navigation_Yes; }
                    else { sCalibratedText = mainMenuForm.allTextStrings.Navigation_No; }

                    break;


                // ArticArmSensor gets calibration and offset text like the other angle sensors,
                // although the long press in EnterSensorForm_MouseUp does not include it.
                case enumTypeOfSensor.ArticArmSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticArmSensorString))
                    { sCalibratedText = mainMenuForm.allTextStrings.Navigation_Yes; }
                    else { sCalibratedText = mainMenuForm.allTextStrings.Navigation_No; }

                    break;


                // The bucket's calibrated state has two sources. When
                // MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket is set and the
                // stored placement equals BucketSensorPlacementDirectlyOnBucket, the flag belongs
                // to the current bucket from ReadCurrentBucket. Otherwise it is the machine-level
                // flag under BucketSensorString. Example: with the flag set, placement on the
                // bucket and the current bucket uncalibrated, the text is No even if the
                // machine-level flag is true.
                case enumTypeOfSensor.BucketSensor:

                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket &&
                        (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket))
                    {
                        if (mainMenuForm.ex.ReadBoolBucketCalibrated(mainMenuForm.ex.ReadCurrentBucket()))
                        { sCalibratedText = mainMenuForm.allTextStrings.Navigation_Yes; }
                        else { sCalibratedText = mainMenuForm.allTextStrings.Navigation_No; }
                    }
                    else if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString))
                    { sCalibratedText = mainMenuForm.allTextStrings.Navigation_Yes; }
                    else { sCalibratedText = mainMenuForm.allTextStrings.Navigation_No; }

                    break;

                case enumTypeOfSensor.TiltBucketSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString))
                    { sCalibratedText = mainMenuForm.allTextStrings.Navigation_Yes; }
                    else { sCalibratedText = mainMenuForm.allTextStrings.Navigation_No; }

                    break;


            }

            // The header is the sensor name fetched in AddControlsAndCreateObjects, with an empty
            // second header. The list is created after the first pass and before any row is added.
            SensorSettingsListBox = new ZalriVia.GraphicClasses.TwoColumnListBox(this, sAllTextStrings_SensorName, "",mainMenuForm);


            // Second-pass strings. Each stays empty unless its sensor's case sets it.
            // Sensor_NoValueToDisplay marks a value that cannot be shown, and the row pass
            // compares against it to decide whether to append a degree unit.
            string sPitchOffsetString, sRollOffsetString, sOffsetString;

            sPitchOffsetString = "";
            sRollOffsetString = "";
            sOffsetString = "";
            sDirectionText = "";

            // Second pass: offsets are multiplied by 57.29577951308232, which is 180/π, turning
            // radians into degrees. A stored pitch offset of 0.02 becomes about 1.1459 and is then
            // reduced to two decimals by ReturnStringWithTwoDecimals. Direction text is set for
            // every case here.
            switch (selectedTypeOfSensor)
            {
                case enumTypeOfSensor.PitchRollCompassSensor:


                    // An offset is shown only when its Set flag is true. Otherwise the row shows
                    // Sensor_NoValueToDisplay instead of whatever ReadPitchOffset returns.
                    if (mainMenuForm.ex.ReadBoolPitchOffsetSet(mainMenuForm.ex.GetCurrentExcavatorName))
                    {
                        sPitchOffsetString = ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadPitchOffset(mainMenuForm.ex.GetCurrentExcavatorName) * 57.29577951308232);
                        // custom rounding - only want two decimals
                        sPitchOffsetString = UsefulStringMethods.ReturnStringWithTwoDecimals(sPitchOffsetString);
                    }
                    else
                    { sPitchOffsetString = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay; }

                    if (mainMenuForm.ex.ReadBoolRollOffsetSet(mainMenuForm.ex.GetCurrentExcavatorName))
                    {
                        sRollOffsetString = ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadRollOffset(mainMenuForm.ex.GetCurrentExcavatorName) * 57.29577951308232);
                        // custom rounding - only want two decimals
                        sRollOffsetString = UsefulStringMethods.ReturnStringWithTwoDecimals(sRollOffsetString);
                    }
                    else
                    { sRollOffsetString = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay; }

                    // Pitch/roll direction is read under PitchRollCompassSensorString and compared
                    // with SensorDirectionNormal, so any stored value other than Normal reads as
                    // Reverse. The angle sensors below compare with SensorDirectionReverse
                    // instead, so for them any value other than Reverse reads as Normal.
                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.PitchRollCompassSensorString) ==
                        mainMenuForm.ex.SensorDirectionNormal)
                    { sDirectionText = mainMenuForm.allTextStrings.Sensor_Normal; }
                    else
                    { sDirectionText = mainMenuForm.allTextStrings.Sensor_Reverse; }



                    break;


                // PitchRollSensor reads the same pitch and roll offsets and the same direction
                // key, PitchRollCompassSensorString, as the compass variant. Both pages therefore
                // show the same stored values.
                case enumTypeOfSensor.PitchRollSensor:

                    if (mainMenuForm.ex.ReadBoolPitchOffsetSet(mainMenuForm.ex.GetCurrentExcavatorName))
                    {
                        sPitchOffsetString = ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadPitchOffset(mainMenuForm.ex.GetCurrentExcavatorName) * 57.29577951308232);
                        // custom rounding - only want two decimals
                        sPitchOffsetString = UsefulStringMethods.ReturnStringWithTwoDecimals(sPitchOffsetString);
                    }
                    else
                    { sPitchOffsetString = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay; }

                    if (mainMenuForm.ex.ReadBoolRollOffsetSet(mainMenuForm.ex.GetCurrentExcavatorName))
                    {
                        sRollOffsetString = ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadRollOffset(mainMenuForm.ex.GetCurrentExcavatorName) * 57.29577951308232);
                        // custom rounding - only want two decimals
                        sRollOffsetString = UsefulStringMethods.ReturnStringWithTwoDecimals(sRollOffsetString);
                    }
                    else
                    { sRollOffsetString = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay; }

                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.PitchRollCompassSensorString) ==
                        mainMenuForm.ex.SensorDirectionNormal)
                    { sDirectionText = mainMenuForm.allTextStrings.Sensor_Normal; }
                    else
                    { sDirectionText = mainMenuForm.allTextStrings.Sensor_Reverse; }

                    break;

                // For angle sensors, the offset is shown only when the sensor's calibrated flag is
                // true. Unlike pitch and roll, they have no separate offset-set flag.
                case enumTypeOfSensor.BoomSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString))
                    {
                        sOffsetString = ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString) * 57.29577951308232);
                        sOffsetString = UsefulStringMethods.ReturnStringWithTwoDecimals(sOffsetString);
                    }
                    else
                    {
                        sOffsetString = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    // Boom direction: only an exact SensorDirectionReverse shows Reverse, and
                    // anything else shows Normal.
                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString) ==
                        mainMenuForm.ex.SensorDirectionReverse)
                    {
                        sDirectionText = mainMenuForm.allTextStrings.Sensor_Reverse;
                    }
                    else { sDirectionText = mainMenuForm.allTextStrings.Sensor_Normal; }

                    break;

                case enumTypeOfSensor.ArticBoomSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticBoomSensorString))
                    {
                        sOffsetString = ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticBoomSensorString) * 57.29577951308232);
                        // custom rounding - only want two decimals
                        sOffsetString = UsefulStringMethods.ReturnStringWithTwoDecimals(sOffsetString);
                    }
                    else
                    {
                        sOffsetString = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticBoomSensorString) ==
                        mainMenuForm.ex.SensorDirectionReverse)
                    {
                        sDirectionText = mainMenuForm.allTextStrings.Sensor_Reverse;
                    }
                    else { sDirectionText = mainMenuForm.allTextStrings.Sensor_Normal; }

                    break;

                case enumTypeOfSensor.ArmSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString))
                    {
                        sOffsetString = ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString) * 57.29577951308232);
                        // custom rounding - only want two decimals
                        sOffsetString = UsefulStringMethods.ReturnStringWithTwoDecimals(sOffsetString);
                    }
                    else
                    {
                        sOffsetString = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString) ==
                        mainMenuForm.ex.SensorDirectionReverse)
                    {
                        sDirectionText = mainMenuForm.allTextStrings.Sensor_Reverse;
                    }
                    else { sDirectionText = mainMenuForm.allTextStrings.Sensor_Normal; }

                    break;
                // Arm laser offset and direction are read under ArmLaserSensorString, separately
                // from the plain arm sensor, even though the Edit handler reuses the arm's enums
                // for this sensor.
                case enumTypeOfSensor.ArmLaserSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString))
                    {
                        sOffsetString = ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString) * 57.29577951308232);
                        // custom rounding - only want two decimals
                        sOffsetString = UsefulStringMethods.ReturnStringWithTwoDecimals(sOffsetString);
                    }
                    else
                    {
                        sOffsetString = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString) ==
                        mainMenuForm.ex.SensorDirectionReverse)
                    {
                        sDirectionText = mainMenuForm.allTextStrings.Sensor_Reverse;
                    }
                    else { sDirectionText = mainMenuForm.allTextStrings.Sensor_Normal; }

                    break;


                case enumTypeOfSensor.ArticArmSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticArmSensorString))
                    {
                        sOffsetString = ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticArmSensorString) * 57.29577951308232);
                        // custom rounding - only want two decimals
                        sOffsetString = UsefulStringMethods.ReturnStringWithTwoDecimals(sOffsetString);
                    }
                    else
                    {
                        sOffsetString = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticArmSensorString) ==
                        mainMenuForm.ex.SensorDirectionReverse)
                    {
                        sDirectionText = mainMenuForm.allTextStrings.Sensor_Reverse;
                    }
                    else { sDirectionText = mainMenuForm.allTextStrings.Sensor_Normal; }

                    break;


                // Bucket offset text. With no buckets defined there is nothing to show. With the
                // placement directly on the bucket, the value is the current bucket's calibration
                // angle, but only if that bucket is calibrated. Otherwise the machine-level offset
                // under BucketSensorString is used, if that sensor is calibrated.
                case enumTypeOfSensor.BucketSensor:

                    if (mainMenuForm.ex.NumberOfBuckets() != 0)
                    {
                        if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) ==
                            mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                        {
                            if (mainMenuForm.ex.ReadBoolBucketCalibrated(mainMenuForm.ex.ReadCurrentBucket()))
                            {
                                // The conversion here uses 180 / 3.1415927 in float arithmetic
                                // instead of the double constant. Example: a stored angle of 1.5
                                // gives about 85.94 before two-decimal formatting.
                                sOffsetString = ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadBucketCalibration_BucketAngle(mainMenuForm.ex.ReadCurrentBucket()) * 180f / 3.1415927f);
                                sOffsetString = UsefulStringMethods.ReturnStringWithTwoDecimals(sOffsetString);
                            }
                            else
                            {
                                sOffsetString = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                            }
                        }
                        else if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString))
                        {
                            sOffsetString = ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString) * 57.29577951308232);
                            // custom rounding - only want two decimals
                            sOffsetString = UsefulStringMethods.ReturnStringWithTwoDecimals(sOffsetString);
                        }
                        else
                        {
                            sOffsetString = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                        }
                    }
                    else
                    {
                        sOffsetString = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }


                    // Bucket direction is always read from the machine-level BucketSensorString,
                    // whatever the placement.
                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString) ==
                        mainMenuForm.ex.SensorDirectionReverse)
                    {
                        sDirectionText = mainMenuForm.allTextStrings.Sensor_Reverse;
                    }
                    else { sDirectionText = mainMenuForm.allTextStrings.Sensor_Normal; }

                    break;

                // Tilt bucket offset and direction follow the same rules as the other angle
                // sensors under TiltBucketSensorString. Its placement is read later, per bucket.
                case enumTypeOfSensor.TiltBucketSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString))
                    {
                        sOffsetString = ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString) * 57.29577951308232);
                        // custom rounding - only want two decimals
                        sOffsetString = UsefulStringMethods.ReturnStringWithTwoDecimals(sOffsetString);
                    }
                    else
                    {
                        sOffsetString = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString) ==
                        mainMenuForm.ex.SensorDirectionReverse)
                    { sDirectionText = mainMenuForm.allTextStrings.Sensor_Reverse; }
                    else { sDirectionText = mainMenuForm.allTextStrings.Sensor_Normal; }

                    break;
            }


            // Third pass: the rows. Every sensor except the two pitch/roll types starts with
            // Direction then Calibrated, matching indices 0 and 1 in EditButton_Pressed. The
            // harvester bucket page lists Calibrated, Pitch angle and Roll angle instead.
            if ((selectedTypeOfSensor != enumTypeOfSensor.PitchRollCompassSensor) &&
                (selectedTypeOfSensor != enumTypeOfSensor.PitchRollSensor))
            {
                // Harvester bucket: pitch and roll come from ReadHarvesterBucketSensorPitch and
                // ReadHarvesterBucketSensorRoll. They are shown with plain ToString, with no unit
                // and no two-decimal step.
                if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor &&
                UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
                {
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Calibrated);
                    SensorSettingsListBox.AddItemSecondColum(sCalibratedText);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchAngle);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadHarvesterBucketSensorPitch(mainMenuForm.ex.GetCurrentExcavatorName).ToString());

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollAngle);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadHarvesterBucketSensorRoll(mainMenuForm.ex.GetCurrentExcavatorName).ToString());
                }
                else
                {
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Direction);
                    SensorSettingsListBox.AddItemSecondColum(sDirectionText);

                    // With no buckets defined, the bucket page shows only the Direction row, so
                    // index 0 is the only row Edit can act on.
                    if (!((selectedTypeOfSensor == enumTypeOfSensor.BucketSensor) &&
                     (mainMenuForm.ex.NumberOfBuckets() == 0)))
                    {
                        SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Calibrated);
                        SensorSettingsListBox.AddItemSecondColum(sCalibratedText);
                    }


                }

            }


            // Compass page rows depend on ReadCompassIncluded and ReadPitchAndRollOn. The four
            // combinations below cover every case, and each fixes the order EditButton_Pressed
            // reads back. Example with both on: Compass(0), PitchRoll(1), Compass calibrated(2),
            // PitchRoll calibrated(3), Pitch offset(4), Roll offset(5).
            if (selectedTypeOfSensor == enumTypeOfSensor.PitchRollCompassSensor)
            {
                if ((mainMenuForm.ex.ReadCompassIncluded()) &&
                            (mainMenuForm.ex.ReadPitchAndRollOn()))
                {
                    // The on/off rows show the flags from mainMenuForm.ex as Digging_On or
                    // Digging_Off text. They are not taken from the calibration strings built
                    // above.
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Compass);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_On);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_On);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CompassCalibrated);
                    SensorSettingsListBox.AddItemSecondColum(sCompassCalibratedText);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRollCalibrated);
                    SensorSettingsListBox.AddItemSecondColum(sPitchRollCalibratedText);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchOffset);
                    // The degree suffix is appended only when a number was produced. The no-value
                    // text is shown as it is.
                    if (sPitchOffsetString != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                    {
                        SensorSettingsListBox.AddItemSecondColum(sPitchOffsetString + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                    }
                    else { SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay); }

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollOffset);
                    if (sRollOffsetString != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                    {
                        SensorSettingsListBox.AddItemSecondColum(sRollOffsetString + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                    }
                    else { SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay); }




                }
                else if (!(mainMenuForm.ex.ReadCompassIncluded()) &&
                        (mainMenuForm.ex.ReadPitchAndRollOn()))
                {
                    // Compass off, pitch/roll on: Compass(0), PitchRoll(1), PitchRoll
                    // calibrated(2), Pitch offset(3), Roll offset(4). With no compass calibration
                    // row, the later indices move down by one from the both-on case.
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Compass);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Off);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_On);


                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRollCalibrated);
                    SensorSettingsListBox.AddItemSecondColum(sPitchRollCalibratedText);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchOffset);
                    if (sPitchOffsetString != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                    {
                        SensorSettingsListBox.AddItemSecondColum(sPitchOffsetString + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                    }
                    else { SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay); }

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollOffset);
                    if (sRollOffsetString != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                    {
                        SensorSettingsListBox.AddItemSecondColum(sRollOffsetString + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                    }
                    else { SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay); }




                }
                else if ((mainMenuForm.ex.ReadCompassIncluded()) &&
                        !(mainMenuForm.ex.ReadPitchAndRollOn()))
                {
                    // Compass on, pitch/roll off: only Compass(0), PitchRoll(1) and Compass
                    // calibrated(2). Pitch/roll offsets were read but are not listed.
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Compass);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_On);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Off);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CompassCalibrated);
                    SensorSettingsListBox.AddItemSecondColum(sCompassCalibratedText);



                }
                else if (!(mainMenuForm.ex.ReadCompassIncluded()) &&
                       !(mainMenuForm.ex.ReadPitchAndRollOn()))
                {
                    // Both off: only the two on/off rows, so Edit can change nothing but these
                    // switches.
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Compass);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Off);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Off);
                }
            }
            else if (selectedTypeOfSensor == enumTypeOfSensor.PitchRollSensor)
            {
                // PitchRollSensor page: on/off(0), Calibrated(1), Pitch offset(2), Roll offset(3).
                // The order stays the same whatever the on/off state.
                if (mainMenuForm.ex.ReadPitchAndRollOn())
                {
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_On);

                }
                else
                {
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Off);
                }

                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Calibrated);
                SensorSettingsListBox.AddItemSecondColum(sPitchRollCalibratedText);


                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchOffset);
                if (sPitchOffsetString != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                {
                    SensorSettingsListBox.AddItemSecondColum(sPitchOffsetString + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                }
                else { SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay); }

                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollOffset);
                if (sRollOffsetString != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                {
                    SensorSettingsListBox.AddItemSecondColum(sRollOffsetString + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                }
                else { SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay); }


            }
            else if (selectedTypeOfSensor == enumTypeOfSensor.ArmLaserSensor)
            {
                // Arm laser rows after Direction and Calibrated: Offset(2), first distance(3),
                // second distance(4). The offset has a space before the degree abbreviation. Each
                // distance is shown with three decimals and the localized length unit, or with the
                // no-value text when its stored flag is false.
                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Offset);
                if (sOffsetString != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                {
                    SensorSettingsListBox.AddItemSecondColum(sOffsetString + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                }
                else { SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay); }
                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength_Short);

                if (mainMenuForm.ex.ReadLaserSensor_FirstDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName))
                {
                    SensorSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadLaserSensor_FirstDistance(mainMenuForm.ex.GetCurrentExcavatorName).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                }
                else
                {
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay);
                }

                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__SecondLength_Short);
                if (mainMenuForm.ex.ReadLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName))
                {
                    SensorSettingsListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                }
                else
                {
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay);
                }
            }

            else if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor)
            {
                // The bucket Offset row, index 2, appears only for non-harvesters with at least
                // one bucket and a calibrated current bucket. Its unit is the literal " Deg".
                if (!UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
                {
                    if (!((mainMenuForm.ex.NumberOfBuckets() == 0) ||
                        !(mainMenuForm.ex.ReadBoolBucketCalibrated(mainMenuForm.ex.ReadCurrentBucket()))))
                    {
                        SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Offset);
                        if (sOffsetString != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                        {
                            SensorSettingsListBox.AddItemSecondColum(sOffsetString + " Deg");
                        }
                        else { SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay); }
                    }
                }


            }
            else
            {
                // Boom, ArticBoom, Arm, ArticArm, TiltBucket and any other type reach this branch:
                // a single Offset row at index 2 with the literal " Deg" suffix.
                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Offset);
                if (sOffsetString != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                {
                    SensorSettingsListBox.AddItemSecondColum(sOffsetString + " Deg");
                }
                else { SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay); }

            }

            // Tilt bucket adds Placement as index 3, read for the current bucket. NotSet shows an
            // empty value, and a value outside the three listed cases adds no second-column text.
            if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor)
            {
                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PlacementTiltSensor);

                switch (mainMenuForm.ex.ReadPlacementTiltSensor(mainMenuForm.ex.ReadCurrentBucket()))
                {
                    case ZalriVia.Sensor.SerialPortIO.PlacementTiltSensor.NotSet:
                        SensorSettingsListBox.AddItemSecondColum("");
                        break;
                    case ZalriVia.Sensor.SerialPortIO.PlacementTiltSensor.Forward:
                        SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_Forward);
                        break;
                    case ZalriVia.Sensor.SerialPortIO.PlacementTiltSensor.Sideways:
                        SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_Sideways);
                        break;
                    default:
                        break;
                }
            }

            // Every path above adds at least one row, so index 0 exists. Starting at row 0 means
            // that pressing Edit without moving the selection edits the first setting.
            SensorSettingsListBox.SelectedIndex = 0;


        }

        /// <summary>
        /// Creates Edit and Back through mainMenuForm.gmc.buttonMet and subscribes their Pressed
        /// events. VerifyCompassButton is added only for a PitchRollCompassSensor page whose
        /// machine reports a compass. ReadCompassIncluded is read once here, at build time.
        /// </summary>
        private void ButtonSettings()
        {
            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            EditButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            EditButton.Pressed += new EventHandler(EditButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            if ((selectedTypeOfSensor == enumTypeOfSensor.PitchRollCompassSensor) &&
                (mainMenuForm.ex.ReadCompassIncluded()))
            {

                // The button shows Sensor_Control text with the compass certificate image. It is
                // placed by Rectangle_RegularButton_RightBottom relative to this form.
                VerifyCompassButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                                                                                        mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1),
                                                                                        CalriLio.PNGImageNamed.compass_certificate_128x128(),
                                                                                        mainMenuForm.allTextStrings.Sensor_Control);
                VerifyCompassButton.Pressed += new EventHandler(VerifyCompassButton_Pressed);
            }

        }


        /// <summary>
        /// Opens the editor for the selected row, chosen from selectedTypeOfSensor and
        /// SelectedIndex, which must follow the row order built in ListBoxSettings. Compass and
        /// pitch/roll on/off rows replace this page and close it. Calibration, direction, offset
        /// and placement editors receive this form as an argument and leave it open. An index with
        /// no branch does nothing.
        /// </summary>
        void EditButton_Pressed(object sender, EventArgs e)
        {
            // Flags the system as changed for backup before any check. A press that ends at the
            // no-machine warning or on an unhandled row still sets the flag.
            mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);

            // With no machines, a warning form opens and the press ends here, leaving this page
            // open.
            if (mainMenuForm.ex.NumberOfMachines() == 0)
            {
                new WarningNoExcavatorNoCalibration.WarningNoExcavatorSoNoCalibrationFrom(mainMenuForm) { Visible = true }.Activate();
                return;
            }

            switch (selectedTypeOfSensor)
            {
                case enumTypeOfSensor.PitchRollCompassSensor:

                    // The compass and pitch/roll flags are read again here rather than remembered
                    // from ListBoxSettings. If they changed in between, the index branches follow
                    // the new flags.
                    if ((mainMenuForm.ex.ReadCompassIncluded()) &&
                        (mainMenuForm.ex.ReadPitchAndRollOn()))
                    {

                        // 0    Compass               
                        // 1    PitchRoll
                        // 2    Compass Calibration   
                        // 3    PitchRoll Calibration
                        // 4    Offset Pitch
                        // 5    Offset Roll
                        if (SensorSettingsListBox.SelectedIndex == 0)
                        {
                            // The on/off editors replace this page: DisposeAndClose runs right
                            // after the new form is activated.
                            new ShowCompassYesNoForm(mainMenuForm, selectedTypeOfSensor) { Visible = true }.Activate();
                            this.DisposeAndClose();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 1)
                        {
                            new ShowPitchRollYesNoForm(mainMenuForm, selectedTypeOfSensor) { Visible = true }.Activate();
                            this.DisposeAndClose();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 2)
                        {
                            // 	Compass Calibration   


                            ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm test
                               = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm,
                                        enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY, this, false);
                            // Any exception thrown while showing the compass calibration form is
                            // caught and ignored, so this page stays in place with no message.
                            try
                            {
                                test.Visible = true;
                                test.Activate();
                            }
                            catch { };


                        }
                        else if (SensorSettingsListBox.SelectedIndex == 3)
                        {

                            // Pitch/roll calibration uses the PitchRoll_FOR_CALIBRATION_USE_ONLY
                            // type instead of selectedTypeOfSensor, so the wizard calibrates only
                            // that part.
                            ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm test
                               = new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm,
                                        enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY, this, false);
                            try
                            {
                                test.Visible = true;
                                test.Activate();
                            }
                            catch { };


                        }
                        else if (SensorSettingsListBox.SelectedIndex == 4)
                        {

                            // Records which offset is edited and passes it, with this page, to
                            // SensorOffsetForm.
                            currentSensorOffsetEnum = CurrentSensorOffset.PitchOffset;
                            new SensorOffset.SensorOffsetForm(mainMenuForm, selectedTypeOfSensor,
                                currentSensorOffsetEnum, this)
                            { Visible = true }.Activate();

                        }
                        else if (SensorSettingsListBox.SelectedIndex == 5)
                        {
                            currentSensorOffsetEnum = CurrentSensorOffset.RollOffset;
                            new SensorOffset.SensorOffsetForm(mainMenuForm, selectedTypeOfSensor,
                                currentSensorOffsetEnum, this)
                            { Visible = true }.Activate();


                        }
                        else { }
                    }
                    else if (!(mainMenuForm.ex.ReadCompassIncluded()) &&
                            (mainMenuForm.ex.ReadPitchAndRollOn()))
                    {
                        // 0    Compass               
                        // 1    PitchRoll
                        // 2    PitchRoll Calibration
                        // 3    Offset Pitch
                        // 4    Offset Roll
                        if (SensorSettingsListBox.SelectedIndex == 0)
                        {
                            new ShowCompassYesNoForm(mainMenuForm, selectedTypeOfSensor) { Visible = true }.Activate();
                            this.DisposeAndClose();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 1)
                        {
                            new ShowPitchRollYesNoForm(mainMenuForm, selectedTypeOfSensor) { Visible = true }.Activate();
                            this.DisposeAndClose();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 2)
                        {
                            // Index 2 here is pitch/roll calibration, not compass calibration,
                            // because the compass calibration row is not listed when the compass
                            // is off.
                            new NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm,
                                     enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY, this, false)
                            { Visible = true }.Activate();




                        }
                        else if (SensorSettingsListBox.SelectedIndex == 3)
                        {


                            currentSensorOffsetEnum = CurrentSensorOffset.PitchOffset;
                            new SensorOffset.SensorOffsetForm(mainMenuForm, selectedTypeOfSensor,
                                currentSensorOffsetEnum, this)
                            { Visible = true }.Activate();

                        }
                        else if (SensorSettingsListBox.SelectedIndex == 4)
                        {
                            currentSensorOffsetEnum = CurrentSensorOffset.RollOffset;
                            new SensorOffset.SensorOffsetForm(mainMenuForm, selectedTypeOfSensor,
                                currentSensorOffsetEnum, this)
                            { Visible = true }.Activate();
                        }
                        else { }
                    }
                    else if ((mainMenuForm.ex.ReadCompassIncluded()) &&
                            !(mainMenuForm.ex.ReadPitchAndRollOn()))
                    {

                        // 0    Compass               
                        // 1    PitchRoll
                        // 2    Compass Calibration
                        if (SensorSettingsListBox.SelectedIndex == 0)
                        {
                            new ShowCompassYesNoForm(mainMenuForm, selectedTypeOfSensor) { Visible = true }.Activate();
                            this.DisposeAndClose();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 1)
                        {
                            new ShowPitchRollYesNoForm(mainMenuForm, selectedTypeOfSensor) { Visible = true }.Activate();
                            this.DisposeAndClose();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 2)
                        {
                            // Compass calibration, passed as Compass_FOR_CALIBRATION_USE_ONLY. It
                            // is index 2 because the pitch/roll rows are not listed in this
                            // combination.
                            new ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm,
                                     enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY, this, false)
                            { Visible = true }.Activate();


                        }
                        else { }
                    }
                    else if (!(mainMenuForm.ex.ReadCompassIncluded()) &&
                        !(mainMenuForm.ex.ReadPitchAndRollOn()))
                    {

                        // 0    Compass               
                        // 1    PitchRoll
                        if (SensorSettingsListBox.SelectedIndex == 0)
                        {
                            // With both switches off, only the two on/off editors are reachable,
                            // and each closes this page.
                            new ShowCompassYesNoForm(mainMenuForm, selectedTypeOfSensor) { Visible = true }.Activate();

                            this.DisposeAndClose();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 1)
                        {
                            new ShowPitchRollYesNoForm(mainMenuForm, selectedTypeOfSensor) { Visible = true }.Activate();

                            this.DisposeAndClose();
                        }
                        else { }
                    }
                    else { } //dont show any prompt!

                    break;


                case enumTypeOfSensor.PitchRollSensor:

                    //PitchRollSensor
                    // 0    PitchRoll on/off
                    // 1    PitchRoll calibration
                    // 2    Pitch_SensorOffsetForm
                    // 3    Roll_SensorOffsetForm


                    if (SensorSettingsListBox.SelectedIndex == 0)
                    {
                        // PitchRollSensor on/off passes the mapped PitchRollSensor type, so the
                        // on/off form learns which page it came from.
                        new ShowPitchRollYesNoForm(mainMenuForm, selectedTypeOfSensor) { Visible = true }.Activate();

                        this.DisposeAndClose();
                    }
                    else if (SensorSettingsListBox.SelectedIndex == 1)
                    {
                        // Same pitch/roll-only calibration as on the compass page.
                        new NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm,
                                enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY, this, false)
                        { Visible = true }.Activate();

                    }
                    else if (SensorSettingsListBox.SelectedIndex == 2)
                    {
                        currentSensorOffsetEnum = CurrentSensorOffset.PitchOffset;
                        new SensorOffset.SensorOffsetForm(mainMenuForm, selectedTypeOfSensor,
                            currentSensorOffsetEnum, this)
                        { Visible = true }.Activate();

                    }
                    else if (SensorSettingsListBox.SelectedIndex == 3)
                    {
                        currentSensorOffsetEnum = CurrentSensorOffset.RollOffset;
                        new SensorOffset.SensorOffsetForm(mainMenuForm, selectedTypeOfSensor,
                            currentSensorOffsetEnum, this)
                        { Visible = true }.Activate();

                    }
                    else { }

                    break;
                // Boom, ArticBoom, ArticArm, Arm and TiltBucket all use Direction(0),
                // Calibrate(1), Offset(2), each with its own direction and offset enum value.
                case enumTypeOfSensor.BoomSensor:

                    // 0    DirectionForm
                    // 1    CalibrateForm
                    // 2    OffsetForm
                    if (SensorSettingsListBox.SelectedIndex == 0)
                    {
                        currentSensorDirectionEnum = CurrentSensorDirection.BoomDirection;
                        new SensorDirection.SensorDirectionForm(mainMenuForm, selectedTypeOfSensor, currentSensorDirectionEnum, this)
                        { Visible = true }.Activate();

                    }
                    else if (SensorSettingsListBox.SelectedIndex == 1)
                    {
                        // The boom calibration wizard gets selectedTypeOfSensor directly.
                        // Exceptions while showing it are caught and ignored, as for compass
                        // calibration.
                        NewSensorWizard.NewSensorWizard_Step4_CalibrateForm test
                            = new NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, selectedTypeOfSensor, this, false);

                        try
                        {
                            test.Visible = true;
                            test.Activate();
                        }
                        catch { };

                    }
                    else if (SensorSettingsListBox.SelectedIndex == 2)
                    {
                        currentSensorOffsetEnum = CurrentSensorOffset.BoomOffset;
                        new SensorOffset.SensorOffsetForm(mainMenuForm, selectedTypeOfSensor,
                            currentSensorOffsetEnum, this)
                        { Visible = true }.Activate();

                    }
                    else { }

                    break;

                case enumTypeOfSensor.ArticBoomSensor:

                    // 0    DirectionForm
                    // 1    CalibrateForm
                    // 2    OffsetForm
                    if (SensorSettingsListBox.SelectedIndex == 0)
                    {
                        currentSensorDirectionEnum = CurrentSensorDirection.ArticBoomDirection;
                        new SensorDirection.SensorDirectionForm(mainMenuForm, selectedTypeOfSensor, currentSensorDirectionEnum, this)
                        { Visible = true }.Activate();

                    }
                    else if (SensorSettingsListBox.SelectedIndex == 1)
                    {
                        new NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, selectedTypeOfSensor, this, false)
                        { Visible = true }.Activate();

                    }
                    else if (SensorSettingsListBox.SelectedIndex == 2)
                    {

                        currentSensorOffsetEnum = CurrentSensorOffset.ArticBoomOffset;
                        new SensorOffset.SensorOffsetForm(mainMenuForm, selectedTypeOfSensor,
                            currentSensorOffsetEnum, this)
                        { Visible = true }.Activate();

                    }
                    else { }

                    break;

                case enumTypeOfSensor.ArticArmSensor:
                    // 0    DirectionForm
                    // 1    CalibrateForm
                    // 2    OffsetForm
                    if (SensorSettingsListBox.SelectedIndex == 0)
                    {
                        currentSensorDirectionEnum = CurrentSensorDirection.ArticArmDirection;
                        new SensorDirection.SensorDirectionForm(mainMenuForm, selectedTypeOfSensor, currentSensorDirectionEnum, this)
                        { Visible = true }.Activate();

                    }
                    else if (SensorSettingsListBox.SelectedIndex == 1)
                    {
                        new NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, selectedTypeOfSensor, this, false)
                        { Visible = true }.Activate();

                    }
                    else if (SensorSettingsListBox.SelectedIndex == 2)
                    {

                        currentSensorOffsetEnum = CurrentSensorOffset.ArticArmOffset;
                        new SensorOffset.SensorOffsetForm(mainMenuForm, selectedTypeOfSensor,
                            currentSensorOffsetEnum, this)
                        { Visible = true }.Activate();

                    }
                    else { }

                    break;


                case enumTypeOfSensor.ArmSensor:

                    // 0    DirectionForm
                    // 1    CalibrateForm
                    // 2    OffsetForm
                    if (SensorSettingsListBox.SelectedIndex == 0)
                    {
                        currentSensorDirectionEnum = CurrentSensorDirection.ArmDirection;
                        new SensorDirection.SensorDirectionForm(mainMenuForm, selectedTypeOfSensor,
                            currentSensorDirectionEnum, this)
                        { Visible = true }.Activate();
                    }
                    else if (SensorSettingsListBox.SelectedIndex == 1)
                    {
                        new NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, selectedTypeOfSensor, this, false)
                        { Visible = true }.Activate();
                    }
                    else if (SensorSettingsListBox.SelectedIndex == 2)
                    {
                        currentSensorOffsetEnum = CurrentSensorOffset.ArmOffset;
                        new SensorOffset.SensorOffsetForm(mainMenuForm, selectedTypeOfSensor,
                            currentSensorOffsetEnum, this)
                        { Visible = true }.Activate();
                    }
                    else { }

                    break;
                // Arm laser passes ArmLaserSensor as the sensor type but reuses the arm's
                // ArmDirection and ArmOffset enums. Indices 3 and 4 open the two position forms,
                // which take only mainMenuForm.
                case enumTypeOfSensor.ArmLaserSensor:

                    // 0   DirectionForm
                    // 1   CalibrateForm
                    // 2    OffsetForm
                    // 3    First distance
                    // 4    Second distance

                    if (SensorSettingsListBox.SelectedIndex == 0)
                    {
                        currentSensorDirectionEnum = CurrentSensorDirection.ArmDirection;
                        new SensorDirection.SensorDirectionForm(mainMenuForm, selectedTypeOfSensor,
                            currentSensorDirectionEnum, this)
                        { Visible = true }.Activate();
                    }
                    else if (SensorSettingsListBox.SelectedIndex == 1)
                    {
                        new NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, selectedTypeOfSensor, this, false)
                        { Visible = true }.Activate();
                    }
                    else if (SensorSettingsListBox.SelectedIndex == 2)
                    {
                        currentSensorOffsetEnum = CurrentSensorOffset.ArmOffset;
                        new SensorOffset.SensorOffsetForm(mainMenuForm, selectedTypeOfSensor,
                            currentSensorOffsetEnum, this)
                        { Visible = true }.Activate();
                    }
                    else if (SensorSettingsListBox.SelectedIndex == 3)
                    {
                        new NewSensorWizard.NewSensorWizard_ArmLaserSensorPositionForm_X(mainMenuForm) { Visible = true }.Activate();

                    }
                    else if (SensorSettingsListBox.SelectedIndex == 4)
                    {
                        new NewSensorWizard.NewSensorWizard_ArmLaserSensorPositionForm_Y(mainMenuForm) { Visible = true }.Activate();
                    }



                    else { }

                    break;

                // A harvester bucket opens its own calibration form whatever row is selected, and
                // tells it the request came from EnterSensorForm.
                case enumTypeOfSensor.BucketSensor:

                    if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
                    {


                        new Digging.CalibrateBucketSensorHarvesterForm(mainMenuForm, Digging.CalibrateBucketSensorHarvesterForm.WindowComeFrom.EnterSensorForm) { Visible = true }.Activate();

                    }
                    else
                    {
                        // 0    DirectionForm
                        // 1    CalibrateForm
                        // 2    OffsetForm


                        if (SensorSettingsListBox.SelectedIndex == 0)
                        {
                            currentSensorDirectionEnum = CurrentSensorDirection.BucketDirection;
                            new SensorDirection.SensorDirectionForm(mainMenuForm, selectedTypeOfSensor,
                                currentSensorDirectionEnum, this)
                            { Visible = true }.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 1)
                        {


                            // Calibrate picks between two wizards using the same test
                            // ListBoxSettings uses for the Calibrated row. The flag plus a
                            // placement directly on the bucket selects
                            // BucketSensor_WhenDirectlyOnBucket; anything else selects the plain
                            // BucketSensor calibration.
                            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket &&
                                (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket))
                            {
                                NewSensorWizard.NewSensorWizard_Step4_CalibrateForm test
                                        = new NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm,
                                        enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this, false);
                                try
                                {
                                    test.Visible = true;
                                    test.Activate();
                                }
                                catch { };

                            }
                            else
                            {
                                new NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, selectedTypeOfSensor, this, false)
                                { Visible = true }.Activate();
                            }
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 2)
                        {

                            // Index 2 exists only when at least one bucket is defined and the
                            // current bucket is calibrated. Otherwise the list ends before it.
                            currentSensorOffsetEnum = CurrentSensorOffset.BucketOffset;
                            new SensorOffset.SensorOffsetForm(mainMenuForm, selectedTypeOfSensor,
                                currentSensorOffsetEnum, this)
                            { Visible = true }.Activate();

                        }
                        else { }

                    }


                    break;

                case enumTypeOfSensor.TiltBucketSensor:

                    // 0    DirectionForm
                    // 1    CalibrateForm
                    // 2    OffsetForm
                    // 3    PlacementTiltSensorForm           
                    if (SensorSettingsListBox.SelectedIndex == 0)
                    {
                        currentSensorDirectionEnum = CurrentSensorDirection.TiltBucketDirection;
                        new SensorDirection.SensorDirectionForm(mainMenuForm, selectedTypeOfSensor,
                            currentSensorDirectionEnum, this)
                        { Visible = true }.Activate();

                    }
                    else if (SensorSettingsListBox.SelectedIndex == 1)
                    {
                        new NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, selectedTypeOfSensor, this, false)
                        { Visible = true }.Activate();

                    }
                    else if (SensorSettingsListBox.SelectedIndex == 2)
                    {
                        currentSensorOffsetEnum = CurrentSensorOffset.TiltBucketOffset;
                        new SensorOffset.SensorOffsetForm(mainMenuForm, selectedTypeOfSensor,
                            currentSensorOffsetEnum, this)
                        { Visible = true }.Activate();

                    }
                    else if (SensorSettingsListBox.SelectedIndex == 3)
                    {
                        // The placement row opens SensorPlacementTiltForm, which gets this page
                        // but not the sensor type.
                        new SensorDirection.SensorPlacementTiltForm(mainMenuForm, this)
                        { Visible = true }.Activate();

                    }
                    else
                    {
                    }


                    break;
            }

        }

        /// <summary>
        /// Disabling the page first blocks further input while SensorSettingsForm is created and
        /// shown. This page is then closed.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            new SensorSettingsForm(mainMenuForm) { Visible = true }.Activate();
            this.DisposeAndClose();
        }





        /// <summary>
        /// Compass verification replaces this page. The handler is attached only where
        /// ButtonSettings created the button.
        /// </summary>
        void VerifyCompassButton_Pressed(object sender, EventArgs e)
        {
            new CompassVerification.PrepareCompassPerformanceTestForm(mainMenuForm) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer pattern: managed components are released only on an explicit
            // dispose, never from a finalizer, and the base class always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EnterSensorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "EnterSensorForm";
            this.Text = "EnterSensorForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
