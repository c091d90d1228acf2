/*
 * Shows the stored settings of one sensor type as a two-column list and, when the edit button is
 * pressed, opens the sub-form that belongs to the selected row. The constructor narrows the
 * incoming sensor type, and AddControlsAndCreateObjects then builds the buttons, draws the mode
 * label and fills the list. ListBoxSettings adds rows in a fixed order for each sensor type, and
 * EditButton_Pressed chooses its action by the same row index, so the two methods must be changed
 * together. A press held on the form background for longer than 3.0 timer units opens an offset
 * form, behind a password form unless mainMenuForm.bCodeForChanging is set. Every method reads
 * selectedTypeOfSensor and the inherited mainMenuForm, which must both be set before
 * AddControlsAndCreateObjects runs.
 */
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.CalibrationForms;
using TorlaLin.Forms.Sensor.EnterSensor.CompassVerification;
using TorlaLin.Forms.Sensor.EnterSensor.SensorDirection;
using TorlaLin.Forms.Sensor.EnterSensor.SensorOffset;
using TorlaLin.Forms.Sensor.EnterSensor.SensorPlacementTilt;
using TorlaLin.Forms.Sensor.EnterSensor.WarningNoExcavatorNoCalibration;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using TorlaLin.Sensor;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorlaLin.Forms.Sensor.EnterSensor
{
    /// <summary>
    /// Settings screen for a single sensor. Its rows, and the form each row opens, depend on
    /// selectedTypeOfSensor together with flags read through mainMenuForm.ex while the form is
    /// being built.
    /// </summary>
    public class EnterSensorForm : ZalriViaForm
    {
        #region Variables

        /// <summary>
        /// Measures how long the mouse button stays down on the form background. MouseDown resets
        /// it and MouseUp reads it, so it must be created before the first mouse event arrives.
        /// </summary>
        private ZalriVia.Common.ConfigurationManagement.HighPerformanceTimer _highPerformanceTimer;

        /// <summary>
        /// The sensor type after the constructor has narrowed it. Every switch in this form
        /// branches on this value rather than on the constructor argument.
        /// </summary>
        private enumTypeOfSensor selectedTypeOfSensor;
        /// <summary>
        /// Set just before a SensorDirectionForm is created and then passed to it. It tells that
        /// form which direction value to edit, for example BoomDirection for the boom sensor.
        /// </summary>
        private TorlaLin.Sensor.SensorDirection _sensorDirectionEnum;
        /// <summary>
        /// Set just before a SensorOffsetForm is created and then passed to it. For the pitch/roll
        /// types it is PitchOffset or RollOffset, chosen by the selected row.
        /// </summary>
        private TorlaLin.Sensor.SensorOffset _sensorOffsetEnum;

        #endregion

        #region String Variables

        //IMPORTANT!!! These are not pulled from the alltextstring class, but they do come from it!!!
        private string sAllTextStrings_SensorName;

        #endregion

        #region Controls

        /// <summary>
        /// Its Pressed event runs EditButton_Pressed, which acts on the currently selected list
        /// row.
        /// </summary>
        private Controls.PictureBoxButton EditButton;
        private Controls.PictureBoxButton BackButton;
        /// <summary>
        /// Created inside ListBoxSettings, not in ButtonSettings. It is titled with
        /// sAllTextStrings_SensorName, so that string must be loaded before the list is built.
        /// </summary>
        private TwoColumnListBox SensorSettingsListBox;
        /// <summary>
        /// Created only for PitchRollCompassSensor when ReadCompassIncluded returns true. In every
        /// other case it stays null, which is why DisposeAndClose checks it for null.
        /// </summary>
        private Controls.PictureBoxButton VerifyCompassButton;

        /// <summary>
        /// Container checked by Dispose(bool). Nothing in this form assigns it, so it stays null
        /// unless something outside sets it.
        /// </summary>
        private IContainer components;

        #endregion

        #region Constructor

        /// <summary>
        /// Stores the main menu form and the narrowed sensor type, then builds the whole screen.
        /// Both bucket calibration variants become BucketSensor. PitchRollCompassSensor becomes
        /// PitchRollSensor when the selected mode passes IsWheeloaderOrDoserOrDredgerOrDrainPlow.
        /// Every other type is kept as it is.
        /// </summary>
        public EnterSensorForm(MainMenuForm mainMenuFormIncoming, enumTypeOfSensor currentSensorEnumIncoming)
        {
            // Sets the size and scaling first, so that the controls added later are laid out on a
            // form that already has its final client size.
            InitializeComponent();

            // Folds the two bucket calibration variants into BucketSensor. The list and the edit
            // switch only have cases for the plain BucketSensor; they pick the directly-on-bucket
            // calibration themselves from the stored sensor placement.
            if ((currentSensorEnumIncoming == enumTypeOfSensor.BucketSensor_BucketCalibration) ||
                (currentSensorEnumIncoming == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket))
            {
                selectedTypeOfSensor = enumTypeOfSensor.BucketSensor;
            }
            else
            {
                selectedTypeOfSensor = currentSensorEnumIncoming;
            }

            // Must be assigned before the mode check below and before AddControlsAndCreateObjects,
            // because both read mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;

            // The mode check uses the selected mode but the original argument. A compass sensor in
            // one of those modes is therefore shown with the pitch/roll-only rows and actions.
            if ((UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode)) &&
                (currentSensorEnumIncoming == enumTypeOfSensor.PitchRollCompassSensor))
            {
                selectedTypeOfSensor = enumTypeOfSensor.PitchRollSensor;
            }

            // Runs last because it depends on both selectedTypeOfSensor and mainMenuForm being
            // final.
            AddControlsAndCreateObjects();
        }

        #endregion

        #region AddControlsAndCreateObjects 

        /// <summary>
        /// Loads the sensor name text, applies the standard window settings, creates the buttons,
        /// draws the label, fills the list, attaches the long-press handlers and creates the timer.
        /// The name has to be loaded before ListBoxSettings, which uses it as the list title. If
        /// OutOfMemoryException is thrown, the catch block disposes the background picture box,
        /// forces a garbage collection, waits for finalizers and calls this method again from the
        /// start.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                #region Calling AllTextStrings initialisation methods 

                // Fills sAllTextStrings_SensorName through the ref argument. This is the only
                // place where that field gets a value.
                mainMenuForm.GetAllTextStringsSensorName(selectedTypeOfSensor, false, ref sAllTextStrings_SensorName);

                #endregion

                #region Setup methods 

                // Applies the shared window settings before any control is added, so that the
                // buttons and the list are placed against the standard window.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                ListBoxSettings();

                // Clicks on the background picture box, not on the buttons, drive the long-press
                // gesture. MouseDown starts the timer and MouseUp checks how long the press
                // lasted.
                PictureBox_ZalriViaForm.MouseDown += new MouseEventHandler(EnterSensorForm_MouseDown);
                PictureBox_ZalriViaForm.MouseUp += new MouseEventHandler(EnterSensorForm_MouseUp);
                    
                #endregion

                #region Here we should refresh global parameters

                // Created after the handlers are attached, but before the form can receive input.
                // Each mouse handler then calls it without a null check.
                _highPerformanceTimer = new ZalriVia.Common.ConfigurationManagement.HighPerformanceTimer();

                #endregion

            }
            catch (OutOfMemoryException outOfMemoryExceptionError)
            {
                // Two message boxes block the thread before recovery starts. The second one
                // reports GC.GetTotalMemory(false), the managed heap size measured without first
                // forcing a collection.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                // Releases the large background picture box before collecting, so that its memory
                // can be reclaimed when the method runs again.
                PictureBox_ZalriViaForm.Dispose();

                // GC.Collect followed by WaitForPendingFinalizers lets finalizable objects release
                // their resources before the retry allocates again.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                outOfMemoryExceptionError.ToString();

                // The retry starts over from the beginning, so the text load, the buttons and the
                // list are all created again.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Completes the long-press gesture. If TimeElapsed since the last MouseDown is above 3.0,
        /// and the sensor is one of the five listed types, an AdjustSensorOffsetOnAllMachinesForm
        /// is created. A shorter press, or any other sensor type, does nothing.
        /// </summary>
        private void EnterSensorForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Compares the press duration with 3.0 in the units that TimeElapsed returns. The
            // timer was reset in EnterSensorForm_MouseDown, so the value covers only the current
            // press.
            if (_highPerformanceTimer.TimeElapsed() > 3.0)
            {
                AdjustSensorOffsetOnAllMachinesForm adjustSensorOffsetOnAllMachinesForm;

                #region If it is one of thes enumTypeOfSensor's then open "AdjustSensorOffsetOnAllMachinesForm"

                // Only PitchRoll, PitchRollCompass, Bucket, TiltBucket and ArticBoom sensors open
                // the all-machines offset form. Boom, arm and other types have no case here, so
                // the gesture is ignored for them.
                switch (selectedTypeOfSensor)
                {
                    case enumTypeOfSensor.PitchRollSensor:
                    case enumTypeOfSensor.PitchRollCompassSensor:
                    case enumTypeOfSensor.BucketSensor:
                    case enumTypeOfSensor.TiltBucketSensor:
                    case enumTypeOfSensor.ArticBoomSensor:
                        adjustSensorOffsetOnAllMachinesForm = new AdjustSensorOffsetOnAllMachinesForm(mainMenuForm, selectedTypeOfSensor);

                        // The target form is created in both branches. When bCodeForChanging is
                        // false, it is handed to a WritePasswordForm, which receives the form it
                        // is meant to lead to; otherwise it is shown at once.
                        if (mainMenuForm.bCodeForChanging == false)
                        {
                            // Receives this form, the prepared target form and PasswordOne, so the
                            // password step sits between the user and the offset form.
                            WritePasswordForm writePasswordForm = new WritePasswordForm(mainMenuForm, this, adjustSensorOffsetOnAllMachinesForm, WritePasswordForm.PasswordToUse.PasswordOne);
                            writePasswordForm.Visible = true;
                            writePasswordForm.Activate();
                        }
                        else
                        {
                            // This branch shows the target form directly and leaves this form open
                            // behind it.
                            adjustSensorOffsetOnAllMachinesForm.Visible = true;
                            adjustSensorOffsetOnAllMachinesForm.Activate();
                        }
                        break;
                }
                #endregion


            }
        }

        /// <summary>
        /// Starts timing a possible long press. Each MouseDown restarts the count, so only the most
        /// recent press is measured by MouseUp.
        /// </summary>
        private void EnterSensorForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            #region Setting start time for highperformance timer 

            // ResetStartTime sets the reference point that TimeElapsed is measured from in
            // EnterSensorForm_MouseUp.
            _highPerformanceTimer.ResetStartTime();

            #endregion
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases the background picture box and the four controls, detaches their Pressed
        /// handlers, runs the same disposals once more and finally hands the form to
        /// UseFulDisposeMethods.CloseAndDispose. Sub-forms that replace this screen call this
        /// method after showing themselves.
        /// </summary>
        public override void DisposeAndClose()
        {
            #region Dispose of Panels

            // Each control is checked for null because VerifyCompassButton exists only for the
            // compass sensor, and any control may be missing if construction stopped early.
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (EditButton != null) { EditButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (SensorSettingsListBox != null) { SensorSettingsListBox.Dispose(); }
            if (VerifyCompassButton != null) { VerifyCompassButton.Dispose(); }

            #endregion

            #region Unregister Events

            // Detaches with new delegates built from the same methods. Delegate equality compares
            // target and method, so these remove the handlers that ButtonSettings attached.
            if (EditButton != null) { EditButton.Pressed -= new EventHandler(EditButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (VerifyCompassButton != null) { VerifyCompassButton.Pressed -= new EventHandler(VerifyCompassButton_Pressed); }

            #endregion

            #region Seting standard dispose

            // Runs the same disposals again for the same controls.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (EditButton != null)
            {
                EditButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SensorSettingsListBox != null)
            {
                SensorSettingsListBox.Dispose();
            }
            if (VerifyCompassButton != null)
            {
                VerifyCompassButton.Dispose();
            }
            // Called last, after all the form's own controls have been released, to close and
            // dispose the form itself.
            UseFulDisposeMethods.CloseAndDispose(this);

            #endregion
        }

        /// <summary>
        /// Standard Windows Forms override. It disposes the components container only when
        /// disposing is true and the container exists, then lets the base class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Label Settings

        /// <summary>
        /// Draws the current machine mode text directly onto the form's graphics surface. Nothing
        /// is created as a label control, so there is nothing to dispose for it.
        /// </summary>
        private void LabelSettings()
        {

            #region ModeName that is displayed on all settings forms

            // The text position is the form's Location plus the tracking-label side and top
            // distances from graphicParameters, and the 10-point regular font is scaled to the
            // screen with AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
            (Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            #endregion

        }

        #endregion

        #region SensorSettingsListBox

        /// <summary>
        /// Builds every row of SensorSettingsListBox for the current sensor type in three steps.
        /// First the calibrated strings are resolved, then the offset and direction strings, and
        /// last the rows are added in a fixed order. Row N here is the SelectedIndex N that
        /// EditButton_Pressed acts on, so any added, removed or reordered row moves the meaning of
        /// every later index in that method.
        /// </summary>
        private void ListBoxSettings()
        {
            #region Declare all neccecary variables 

            // Left as an empty string for any sensor type that the switch below does not handle.
            // The row it feeds would then show nothing in its second column.
            string SensorCalibratedYesNoString = "";
            string sStringCompassCalibrated = "";
            string sStringPitchRollCalibrated = "";
            // Filled by ref through ReadBoolPitchRollCalibrated for the two pitch/roll types. For
            // every other type it stays false and is not used.
            bool bPitchRollCalibrated = false;
            
            #endregion

            #region Pitch And Roll Calibrated or SensorCalibrated Strings

            // Turns stored calibration flags into the localised Yes or No texts. The pitch/roll
            // types fill separate compass and pitch/roll strings, while the angle sensors fill
            // SensorCalibratedYesNoString.
            switch (selectedTypeOfSensor)
            {
                // The compass and pitch/roll calibration states are read separately, because the
                // compass version of the list can show both rows.
                case enumTypeOfSensor.PitchRollCompassSensor:
                    mainMenuForm.ex.ReadBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, ref bPitchRollCalibrated);

                    // The compass state comes from ReadCompassCalibratedNewMethod for the current
                    // machine name. Pitch/roll calibration is read through the ref call above.
                    if (mainMenuForm.ex.ReadCompassCalibratedNewMethod(mainMenuForm.ex.GetCurrentExcavatorName))
                    {
                        sStringCompassCalibrated = mainMenuForm.allTextStrings.Navigation_Yes;
                    }
                    else
                    {
                        sStringCompassCalibrated = mainMenuForm.allTextStrings.Navigation_No;
                    }

                    if (bPitchRollCalibrated)
                    {
                        sStringPitchRollCalibrated = mainMenuForm.allTextStrings.Navigation_Yes;

                    }
                    else
                    {
                        sStringPitchRollCalibrated = mainMenuForm.allTextStrings.Navigation_No;

                    }

                    break;
                // Same as the compass case, but without the compass calibration, since this type
                // has no compass rows.
                case enumTypeOfSensor.PitchRollSensor:
                    mainMenuForm.ex.ReadBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, ref bPitchRollCalibrated);
                    if (bPitchRollCalibrated)
                    {
                        sStringPitchRollCalibrated = mainMenuForm.allTextStrings.Navigation_Yes;

                    }
                    else
                    {
                        sStringPitchRollCalibrated = mainMenuForm.allTextStrings.Navigation_No;

                    }
                    break;
                // Boom, ArticBoom, ArticArm and TiltBucket each read the standard angle sensor
                // calibration under their own sensor string.
                case enumTypeOfSensor.BoomSensor:
                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString))
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_Yes;
                    }
                    else
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_No;
                    }
                    break;
                case enumTypeOfSensor.ArticBoomSensor:
                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticBoomSensorString))
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_Yes;
                    }
                    else
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_No;
                    }
                    break;
                // An arm sensor counts as calibrated if either the arm sensor or the arm laser
                // sensor string is marked calibrated. The arm sensor string is checked first.
                case enumTypeOfSensor.ArmSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString))
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_Yes;

                    }
                    else if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString))
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_Yes;
                    }
                    else
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_No;
                    }
                    break;
                // Mirror of the arm case, with the arm laser string checked first and the plain
                // arm string used as the fallback.
                case enumTypeOfSensor.ArmLaserSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString))
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_Yes;

                    }
                    else if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString))
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_Yes;
                    }
                    else
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_No;
                    }
                    break;
                case enumTypeOfSensor.ArticArmSensor:
                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticArmSensorString))
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_Yes;
                    }
                    else
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_No;
                    }
                    break;
                // For a bucket sensor, the source of the calibration state depends on where the
                // sensor sits.
                case enumTypeOfSensor.BucketSensor:
                    // Uses the per-bucket calibration of the current bucket only when both the
                    // static MainMenuForm flag is set and the stored placement equals
                    // BucketSensorPlacementDirectlyOnBucket. Otherwise the standard angle sensor
                    // calibration under BucketSensorString decides.
                    if ((MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket) && (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket))
                    {
                        if (mainMenuForm.ex.ReadBoolBucketCalibrated(mainMenuForm.ex.ReadCurrentBucket()))
                        {
                            SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_Yes;
                        }
                        else
                        {
                            SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_No;
                        }
                    }
                    else if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString))
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_Yes;
                    }
                    else
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_No;
                    }
                    break;
                case enumTypeOfSensor.TiltBucketSensor:
                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString))
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_Yes;
                    }
                    else
                    {
                        SensorCalibratedYesNoString = mainMenuForm.allTextStrings.Navigation_No;
                    }
                    break;

            }

            // The list is created only now, titled with the sensor name loaded in
            // AddControlsAndCreateObjects and with an empty second header. Rows are added to it
            // after the offset strings are resolved.
            SensorSettingsListBox = new TwoColumnListBox(this, sAllTextStrings_SensorName, "", mainMenuForm);

            #endregion

            #region Measured offset values

            // These strings end up holding either a number in degrees with two decimals or
            // Sensor_NoValueToDisplay. Later steps compare against that text to decide whether to
            // add a degree suffix.
            string sMeasuredOffset = "";
            string sRollOffsetSet = "";
            string sPitchOffsetSet = "";

            string sSensorDirection = ""; 

            // Stored offsets are in radians and are multiplied by 180/π for display. For example
            // 0.5 becomes about 28.648 before ReturnStringWithTwoDecimals shortens it to two
            // decimals.
            switch (selectedTypeOfSensor)
            {
                // Pitch and roll offsets are converted only when their own "offset set" flag is
                // true. Otherwise the no-value text is used, so an unset offset is never shown as
                // 0.
                case enumTypeOfSensor.PitchRollCompassSensor:
                    if (mainMenuForm.ex.ReadBoolPitchOffsetSet(mainMenuForm.ex.GetCurrentExcavatorName))
                    {
                        // Converts the pitch offset from radians to degrees with a
                        // double-precision factor, then the next line keeps two decimals.
                        sPitchOffsetSet = ZalriVia.ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadPitchOffset(mainMenuForm.ex.GetCurrentExcavatorName) * (180.0f / Math.PI));
                        sPitchOffsetSet = UsefulStringMethods.ReturnStringWithTwoDecimals(sPitchOffsetSet);
                    }
                    else
                    {
                        sPitchOffsetSet = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }
                    if (mainMenuForm.ex.ReadBoolRollOffsetSet(mainMenuForm.ex.GetCurrentExcavatorName))
                    {
                        sRollOffsetSet = ZalriVia.ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadRollOffset(mainMenuForm.ex.GetCurrentExcavatorName) * (180.0f / Math.PI));
                        sRollOffsetSet = UsefulStringMethods.ReturnStringWithTwoDecimals(sRollOffsetSet);
                    }
                    else
                    {
                        sRollOffsetSet = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    // For the pitch/roll types, only SensorDirectionNormal shows as Normal. Any
                    // other stored value shows as Reverse, which is the opposite default to the
                    // angle sensor cases below.
                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.PitchRollCompassSensorString) == mainMenuForm.ex.SensorDirectionNormal)
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Normal;

                    }
                    else
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Reverse;

                    }

                    break;
                case enumTypeOfSensor.PitchRollSensor:
                    if (mainMenuForm.ex.ReadBoolPitchOffsetSet(mainMenuForm.ex.GetCurrentExcavatorName))
                    {
                        sPitchOffsetSet = ZalriVia.ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadPitchOffset(mainMenuForm.ex.GetCurrentExcavatorName) * (180.0f / Math.PI));
                        sPitchOffsetSet = UsefulStringMethods.ReturnStringWithTwoDecimals(sPitchOffsetSet);
                    }
                    else
                    {
                        sPitchOffsetSet = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }
                    if (mainMenuForm.ex.ReadBoolRollOffsetSet(mainMenuForm.ex.GetCurrentExcavatorName))
                    {
                        sRollOffsetSet = ZalriVia.ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadRollOffset(mainMenuForm.ex.GetCurrentExcavatorName) * (180.0f / Math.PI));
                        sRollOffsetSet = UsefulStringMethods.ReturnStringWithTwoDecimals(sRollOffsetSet);
                    }
                    else
                    {
                        sRollOffsetSet = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    // Also uses PitchRollCompassSensorString, so a plain pitch/roll sensor shows
                    // the direction stored under the compass sensor's string.
                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.PitchRollCompassSensorString) == mainMenuForm.ex.SensorDirectionNormal)
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Normal;

                    }
                    else
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Reverse;

                    }


                    break;

                // Angle sensors show an offset only if the sensor is calibrated, so the
                // calibration flag and the offset value are read under the same sensor string.
                case enumTypeOfSensor.BoomSensor:



                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString))
                    {
                        sMeasuredOffset = ZalriVia.ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString) * (180.0f / Math.PI));
                        sMeasuredOffset = UsefulStringMethods.ReturnStringWithTwoDecimals(sMeasuredOffset);
                    }
                    else
                    {
                        sMeasuredOffset = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    // For angle sensors, only SensorDirectionReverse shows as Reverse. Any other
                    // stored value, including one that is neither Normal nor Reverse, shows as
                    // Normal.
                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString) == mainMenuForm.ex.SensorDirectionReverse)
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Reverse;
                    }
                    else
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Normal;
                    }

                    break;
                case enumTypeOfSensor.ArticBoomSensor:



                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticBoomSensorString))
                    {
                        sMeasuredOffset = ZalriVia.ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticBoomSensorString) * (180.0f / Math.PI));
                        sMeasuredOffset = UsefulStringMethods.ReturnStringWithTwoDecimals(sMeasuredOffset);
                    }
                    else
                    {
                        sMeasuredOffset = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticBoomSensorString) == mainMenuForm.ex.SensorDirectionReverse)
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Reverse;
                    }
                    else
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Normal;
                    }

                    break;
                // The offset is taken from whichever of the arm and arm laser strings is
                // calibrated first, in the same order as the calibration check above. The
                // direction, however, is always read from ArmSensorString.
                case enumTypeOfSensor.ArmSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString))
                    {
                        sMeasuredOffset = ZalriVia.ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString) * (180.0f / Math.PI));
                        sMeasuredOffset = UsefulStringMethods.ReturnStringWithTwoDecimals(sMeasuredOffset);

                    }
                    else if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString))
                    {
                        sMeasuredOffset = ZalriVia.ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString) * (180.0f / Math.PI));
                        sMeasuredOffset = UsefulStringMethods.ReturnStringWithTwoDecimals(sMeasuredOffset);
                    }
                    else
                    {
                        sMeasuredOffset = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString) == mainMenuForm.ex.SensorDirectionReverse)
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Reverse;
                    }
                    else
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Normal;
                    }

                    break;
                // Reversed priority: the laser string's offset is tried first and the arm string's
                // offset second. The direction is read from ArmLaserSensorString.
                case enumTypeOfSensor.ArmLaserSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString))
                    {
                        sMeasuredOffset = ZalriVia.ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString) * (180.0f / Math.PI));
                        sMeasuredOffset = UsefulStringMethods.ReturnStringWithTwoDecimals(sMeasuredOffset);

                    }
                    else if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString))
                    {
                        sMeasuredOffset = ZalriVia.ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString) * (180.0f / Math.PI));
                        sMeasuredOffset = UsefulStringMethods.ReturnStringWithTwoDecimals(sMeasuredOffset);
                    }

                    else
                    {
                        sMeasuredOffset = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString) == mainMenuForm.ex.SensorDirectionReverse)
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Reverse;
                    }
                    else
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Normal;
                    }

                    break;

                case enumTypeOfSensor.ArticArmSensor:

                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticArmSensorString))
                    {
                        sMeasuredOffset = ZalriVia.ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticArmSensorString) * (180.0f / Math.PI));
                        sMeasuredOffset = UsefulStringMethods.ReturnStringWithTwoDecimals(sMeasuredOffset);
                    }
                    else
                    {
                        sMeasuredOffset = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArticArmSensorString) == mainMenuForm.ex.SensorDirectionReverse)
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Reverse;
                    }
                    else
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Normal;
                    }

                    break;
                // With no buckets the no-value text is used, and no per-bucket read is made, since
                // there is no current bucket to read from.
                case enumTypeOfSensor.BucketSensor:
                    // Guards the ReadCurrentBucket calls below, which are made only when
                    // NumberOfBuckets is not 0.
                    if (mainMenuForm.ex.NumberOfBuckets() != 0)
                    {
                        // Unlike the calibration switch, this test uses only the stored placement
                        // and does not check the static MainMenuForm flag.
                        if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                        {
                            if (mainMenuForm.ex.ReadBoolBucketCalibrated(mainMenuForm.ex.ReadCurrentBucket()))
                            {
                                // The bucket's calibration angle is converted with 180 divided by
                                // a single-precision π. For example 1.0 gives about 57.296 before
                                // it is shortened to two decimals.
                                sMeasuredOffset = ZalriVia.ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadBucketCalibration_BucketAngle(mainMenuForm.ex.ReadCurrentBucket()) * 180.0f / Convert.ToSingle(Math.PI));
                                sMeasuredOffset = UsefulStringMethods.ReturnStringWithTwoDecimals(sMeasuredOffset);
                            }
                            else
                            {
                                sMeasuredOffset = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                            }
                        }
                        else if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString))
                        {
                            sMeasuredOffset = ZalriVia.ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString) * (180.0f / Math.PI));
                            sMeasuredOffset = UsefulStringMethods.ReturnStringWithTwoDecimals(sMeasuredOffset);
                        }
                        else
                        {
                            sMeasuredOffset = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                        }
                    }
                    else
                    {
                        sMeasuredOffset = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    // The direction is read under BucketSensorString no matter whether the offset
                    // came from the per-bucket calibration or from the standard sensor.
                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString) == mainMenuForm.ex.SensorDirectionReverse)
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Reverse;
                    }
                    else
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Normal;
                    }

                    break;
                case enumTypeOfSensor.TiltBucketSensor:
                    if (mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString))
                    {
                        sMeasuredOffset = ZalriVia.ZalriVia_ConvertClass.ToString(mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString) * (180.0f / Math.PI));
                        sMeasuredOffset = UsefulStringMethods.ReturnStringWithTwoDecimals(sMeasuredOffset);
                    }
                    else
                    {
                        sMeasuredOffset = mainMenuForm.allTextStrings.Sensor_NoValueToDisplay;
                    }

                    if (mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString) == mainMenuForm.ex.SensorDirectionReverse)
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Reverse;
                    }
                    else
                    {
                        sSensorDirection = mainMenuForm.allTextStrings.Sensor_Normal;
                    }
                    break;
            }

            #endregion

            #region Adding data to listbox

            // Everything except the two pitch/roll types starts with the same calibrated and
            // direction rows. The pitch/roll types get their own layouts further down.
            if (selectedTypeOfSensor != enumTypeOfSensor.PitchRollCompassSensor & selectedTypeOfSensor != enumTypeOfSensor.PitchRollSensor)
            {
                // A harvester bucket sensor shows three rows: Calibrated, then the pitch and roll
                // angles. The edit button ignores the selected row for it and always opens the
                // harvester calibration form.
                if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor&& UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
                {
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Calibrated);
                    SensorSettingsListBox.AddItemSecondColum(SensorCalibratedYesNoString);
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchAngle);
                    // The stored harvester pitch and roll are shown with their default ToString,
                    // without the two-decimal shortening or degree conversion used for the other
                    // offsets.
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadHarvesterBucketSensorPitch(mainMenuForm.ex.GetCurrentExcavatorName).ToString());
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollAngle);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadHarvesterBucketSensorRoll(mainMenuForm.ex.GetCurrentExcavatorName).ToString());
                }
                else
                {
                    // Row 0 is always the direction. It matches SelectedIndex 0 in
                    // EditButton_Pressed, which opens SensorDirectionForm.
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Direction);
                    SensorSettingsListBox.AddItemSecondColum(sSensorDirection);
                    // The calibrated row (index 1) is left out only for a bucket sensor when there
                    // are no buckets. In that case the list has just the direction row.
                    if (selectedTypeOfSensor != enumTypeOfSensor.BucketSensor || mainMenuForm.ex.NumberOfBuckets() != 0)
                    {
                        SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Calibrated);
                        SensorSettingsListBox.AddItemSecondColum(SensorCalibratedYesNoString);
                    }
                }
            }

            // The four branches cover every combination of the compass-included and pitch/roll-on
            // flags. Each combination gives a different row count: 6, 5, 3 or 2.
            // EditButton_Pressed tests the same flags in the same order, so it can map the indices
            // back to rows.
            if (selectedTypeOfSensor == enumTypeOfSensor.PitchRollCompassSensor)
            {
                // With both features on, the rows are: 0 Compass, 1 PitchRoll, 2
                // CompassCalibrated, 3 PitchRollCalibrated, 4 PitchOffset, 5 RollOffset.
                if (mainMenuForm.ex.ReadCompassIncluded() && mainMenuForm.ex.ReadPitchAndRollOn())
                {
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Compass);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_On);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_On);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CompassCalibrated);
                    SensorSettingsListBox.AddItemSecondColum(sStringCompassCalibrated);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRollCalibrated);
                    SensorSettingsListBox.AddItemSecondColum(sStringPitchRollCalibrated);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchOffset);
                    // The degree suffix is appended only when the string holds a number. If it is
                    // the no-value text, that text is shown alone.
                    if (sPitchOffsetSet != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                        SensorSettingsListBox.AddItemSecondColum(sPitchOffsetSet + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                    else
                        SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollOffset);
                    if (sRollOffsetSet != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                        SensorSettingsListBox.AddItemSecondColum(sRollOffsetSet + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                    else
                        SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay);
                }
                else if (!mainMenuForm.ex.ReadCompassIncluded() && mainMenuForm.ex.ReadPitchAndRollOn())
                {
                    // With the compass off and pitch/roll on, the compass-calibrated row is
                    // dropped and the later rows move up. Pitch/roll calibrated becomes index 2,
                    // the pitch offset 3 and the roll offset 4.
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Compass);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Off);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_On);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRollCalibrated);
                    SensorSettingsListBox.AddItemSecondColum(sStringPitchRollCalibrated);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchOffset);
                    if (sPitchOffsetSet != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                        SensorSettingsListBox.AddItemSecondColum(sPitchOffsetSet + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                    else
                        SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollOffset);
                    if (sRollOffsetSet != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                        SensorSettingsListBox.AddItemSecondColum(sRollOffsetSet + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                    else
                        SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay);
                }
                else if (mainMenuForm.ex.ReadCompassIncluded() && !mainMenuForm.ex.ReadPitchAndRollOn())
                {
                    // With only the compass on, the offset rows are omitted and index 2 is the
                    // compass calibration.
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Compass);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_On);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Off);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CompassCalibrated);
                    SensorSettingsListBox.AddItemSecondColum(sStringCompassCalibrated);
                }
                else if (!mainMenuForm.ex.ReadCompassIncluded() && !mainMenuForm.ex.ReadPitchAndRollOn())
                {
                    // With both off, only the two on/off rows remain. EditButton_Pressed handles
                    // just indices 0 and 1 in this case.
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Compass);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Off);

                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll);
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Off);
                }

            }
            else if (selectedTypeOfSensor == enumTypeOfSensor.PitchRollSensor)
            {
                // Pitch/roll sensor rows: 0 PitchRoll on/off, 1 Calibrated, 2 PitchOffset, 3
                // RollOffset, and, when wired sensors are connected, 4 arrow facing.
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
                SensorSettingsListBox.AddItemSecondColum(sStringPitchRollCalibrated);

                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchOffset);
                if (sPitchOffsetSet != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                    SensorSettingsListBox.AddItemSecondColum(sPitchOffsetSet + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                else
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay);

                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_RollOffset);
                if (sRollOffsetSet != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                    SensorSettingsListBox.AddItemSecondColum(sRollOffsetSet + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                else
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay);

                // Row 4 exists only when WiredSensorsConnected is true. EditButton_Pressed opens
                // the pitch/roll orientation settings form for index 4.
                if (mainMenuForm.WiredSensorsConnected)
                {
                    SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.WS17_Arrow_Facing);
                    string sezn;
                    // Turns the stored wired-sensor arrow direction into display text. If adding
                    // that text throws, the catch below shows "-" instead.
                    sezn = mainMenuForm.gmc.getStringsMethods.GetString(mainMenuForm.ex.ReadWiredSensorArrowDirection(mainMenuForm.ex.GetCurrentExcavatorName));
                    // Only the add is inside the try. An exception from reading or converting the
                    // direction is not caught here.
                    try
                    {
                        SensorSettingsListBox.AddItemSecondColum(sezn);
                    }
                    catch (Exception)
                    {
                        SensorSettingsListBox.AddItemSecondColum("-");
                    }
                }
            }
        
            else if (selectedTypeOfSensor == enumTypeOfSensor.ArmLaserSensor)
            {
                #region Measured arm values 

                // Arm laser rows after direction and calibrated: 2 Offset with a space before the
                // degree suffix, 3 first laser length, 4 second laser length.
                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Offset);
                if (sMeasuredOffset != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                    SensorSettingsListBox.AddItemSecondColum(sMeasuredOffset + " " + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
                else
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay);

                #endregion

                #region Laser sensor placements positions - length arm

                // Row 3. The edit button opens the X position form of the arm laser wizard for it.
                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength_Short);

                // Each length is shown only if its "values stored" flag is true. It gets three
                // decimals followed by the localised length unit; otherwise the no-value text is
                // shown.
                if (mainMenuForm.ex.ReadLaserSensor_FirstDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName))
                    SensorSettingsListBox.AddItemSecondColum((UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadLaserSensor_FirstDistance(mainMenuForm.ex.GetCurrentExcavatorName).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                else
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay);

                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__SecondLength_Short);

                if (mainMenuForm.ex.ReadLaserSensor_SecondDistanceValuesStored(mainMenuForm.ex.GetCurrentExcavatorName))
                    SensorSettingsListBox.AddItemSecondColum((UsefulStringMethods.ReturnStringWithThreeDecimals(mainMenuForm.ex.ReadLaserSensor_SecondDistance(mainMenuForm.ex.GetCurrentExcavatorName).ToString()) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                else
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay);

                #endregion

            }
            else if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor)
            {
                // A harvester bucket gets no offset row, since its three rows were already added
                // above.
                if (!UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode)) {
                    // The offset row (index 2) is added only when buckets exist and the current
                    // bucket is calibrated. This also protects ReadCurrentBucket when there are no
                    // buckets.
                    if (mainMenuForm.ex.NumberOfBuckets() != 0 && mainMenuForm.ex.ReadBoolBucketCalibrated(mainMenuForm.ex.ReadCurrentBucket()))
                    {
                        SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Offset);
                        // This row uses the literal " Deg" suffix rather than the localised short
                        // degree text used for the pitch/roll offsets.
                        if (sMeasuredOffset != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                            SensorSettingsListBox.AddItemSecondColum(sMeasuredOffset + " Deg");
                        else
                            SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay);
                    }
                } 
            }
            else
            {
                // Every remaining type (Boom, ArticBoom, Arm, ArticArm, TiltBucket) gets the
                // offset as row 2, right after direction and calibrated. EditButton_Pressed opens
                // SensorOffsetForm for that index.
                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Offset);

                if (sMeasuredOffset != mainMenuForm.allTextStrings.Sensor_NoValueToDisplay)
                    SensorSettingsListBox.AddItemSecondColum(sMeasuredOffset + " Deg");
                else
                    SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_NoValueToDisplay);
            }

            // TiltBucket adds its placement as row 3 after the offset row. The edit button opens
            // SensorPlacementTiltForm for it.
            if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor)
            {
                SensorSettingsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PlacementTiltSensor);

                // The placement is read for the current bucket. NotSet shows an empty second
                // column, and any value not listed adds a label without a second-column entry.
                switch (mainMenuForm.ex.ReadPlacementTiltSensor(mainMenuForm.ex.ReadCurrentBucket()))
                {
                    case PlacementTiltSensor.NotSet:
                        SensorSettingsListBox.AddItemSecondColum("");
                        break;
                    case PlacementTiltSensor.Forward:
                        SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_Forward);
                        break;
                    case PlacementTiltSensor.Sideways:
                        SensorSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_Sideways);
                        break;
                }
            }

            #endregion

            #region Set so the first item is selected

            // Starts with the first row selected, so pressing edit straight away acts on index 0.
            SensorSettingsListBox.SelectedIndex = 0;

            #endregion
        }

        #endregion

        #region Button Settings

        /// <summary>
        /// Creates the edit and back buttons through the shared button helpers and attaches their
        /// handlers. The compass verification button is added only for the compass sensor when a
        /// compass is included. DisposeAndClose detaches the same three handlers.
        /// </summary>
        private void ButtonSettings()
        {
            #region Edit 

            // The helper receives this form, so the button is created for this form.
            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            // Visibility comes from the shared graphic parameters. When it is hidden the button
            // exists and keeps its handler, but it cannot be clicked.
            EditButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            EditButton.Pressed += new EventHandler(EditButton_Pressed);

            #endregion

            #region Back Button

            // Pressing back returns to SensorSettingsForm through BackButton_Pressed.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);	
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            #endregion

            #region Verify Compass Button

            // Shown under the same condition that adds the compass rows to the list.
            // VerifyCompassButton stays null otherwise.
            if (selectedTypeOfSensor == enumTypeOfSensor.PitchRollCompassSensor && mainMenuForm.ex.ReadCompassIncluded())
            {
                // Placed in the right-bottom button rectangle computed by the helper from the
                // arguments 3 and 1, with the compass certificate image and the Sensor_Control
                // text.
                VerifyCompassButton = mainMenuForm.gmc.buttonMet.
                GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1), ImageFileRetriever.compass_certificate_128x128(), mainMenuForm.allTextStrings.Sensor_Control);
                VerifyCompassButton.Pressed += new EventHandler(VerifyCompassButton_Pressed);
            }

            #endregion
        }

        /// <summary>
        /// Before anything else, creates an "Auto" backup and marks the system changes as ones that
        /// should be backed up. With no machines it shows a warning form. Otherwise it opens the
        /// sub-form for the selected row of the current sensor type. Forms that replace the
        /// sensor's settings screen (the yes/no and orientation forms) are followed by
        /// DisposeAndClose. Calibration, direction and offset forms receive this form and leave it
        /// open.
        /// </summary>
        private void EditButton_Pressed(object sender, EventArgs e)
        {
            // Runs on every press, even when the selected row leads to no action or to the
            // no-machine warning.
            ZalriVia.Data.LocalStorage.BackupManager.CreateBackup("Auto");
            mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);

            #region If the selected excavator is empty

            // With zero machines there is nothing to calibrate, so a warning form is shown and the
            // sensor switch is skipped completely.
            if (mainMenuForm.ex.NumberOfMachines() == 0)
            {
                WarningNoExcavatorSoNoCalibrationFrom warningNoExcavatorSoNoCalibrationFrom = new WarningNoExcavatorSoNoCalibrationFrom(mainMenuForm);
                warningNoExcavatorSoNoCalibrationFrom.Visible = true;
                warningNoExcavatorSoNoCalibrationFrom.Activate();
            }

            #endregion

            else
            {
                // Each case reads SelectedIndex according to the row layout that ListBoxSettings
                // built for the same sensor type. An index without a matching branch does nothing.
                switch (selectedTypeOfSensor)
                {
                    #region enumTypeOfSensor = PitchRollCompassSensor

                    // The compass and pitch/roll flags are read again here, in the same order as
                    // in ListBoxSettings, to pick which index layout is in use.
                    case enumTypeOfSensor.PitchRollCompassSensor:

                        // Layout with six rows. Indices 0 and 1 switch the features and close this
                        // form. Index 2 calibrates the compass and index 3 the pitch/roll sensor.
                        // Indices 4 and 5 edit the pitch and roll offsets.
                        if (mainMenuForm.ex.ReadCompassIncluded() && mainMenuForm.ex.ReadPitchAndRollOn())
                        {
                            // Index 0 is the compass on/off row. The yes/no form replaces this
                            // screen, so this form is disposed right after showing it.
                            if (SensorSettingsListBox.SelectedIndex == 0)
                            {
                                ShowCompassYesNoForm showCompassYesNoForm = new ShowCompassYesNoForm(mainMenuForm, selectedTypeOfSensor);
                                showCompassYesNoForm.Visible = true;
                                showCompassYesNoForm.Activate();

                                DisposeAndClose();
                            }
                            else if (SensorSettingsListBox.SelectedIndex == 1)
                            {
                                ShowPitchRollYesNoForm showPitchRollYesNoForm = new ShowPitchRollYesNoForm(mainMenuForm, selectedTypeOfSensor);
                                showPitchRollYesNoForm.Visible = true;
                                showPitchRollYesNoForm.Activate();

                                DisposeAndClose();
                            }
                            else if (SensorSettingsListBox.SelectedIndex == 2)
                            {
                                // The calibration form gets the compass-only calibration type,
                                // this form as its caller, and false as its last argument.
                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                                new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY, this, false);

                                try
                                {
                                    newSensorWizard_Step4_CalibrateForm.Visible = true;
                                    newSensorWizard_Step4_CalibrateForm.Activate();
                                }
                                catch
                                {
                                }
                            }
                            else if (SensorSettingsListBox.SelectedIndex == 3)
                            {
                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                                new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY, this, false);

                                try
                                {
                                    newSensorWizard_Step4_CalibrateForm.Visible = true;
                                    newSensorWizard_Step4_CalibrateForm.Activate();
                                }
                                catch
                                {
                                }
                            }
                            else if (SensorSettingsListBox.SelectedIndex == 4)
                            {
                                // The pitch offset row. _sensorOffsetEnum tells SensorOffsetForm
                                // which value to edit, and this form stays open as its caller.
                                _sensorOffsetEnum = TorlaLin.Sensor.SensorOffset.PitchOffset;
                                SensorOffsetForm sensorOffsetForm = new SensorOffsetForm(mainMenuForm, selectedTypeOfSensor, _sensorOffsetEnum, this);
                                sensorOffsetForm.Visible = true;
                                sensorOffsetForm.Activate();
                            }
                            else if (SensorSettingsListBox.SelectedIndex == 5)
                            {
                                _sensorOffsetEnum = TorlaLin.Sensor.SensorOffset.RollOffset;
                                SensorOffsetForm sensorOffsetForm = new SensorOffsetForm(mainMenuForm, selectedTypeOfSensor, _sensorOffsetEnum, this);
                                sensorOffsetForm.Visible = true;
                                sensorOffsetForm.Activate();
                            }

                        }
                        else if (!mainMenuForm.ex.ReadCompassIncluded() && mainMenuForm.ex.ReadPitchAndRollOn())
                        {
                            // Five-row layout with no compass-calibrated row. Index 2 calibrates
                            // pitch/roll, and the offsets move to indices 3 and 4.
                            if (SensorSettingsListBox.SelectedIndex == 0)
                            {
                                ShowCompassYesNoForm showCompassYesNoForm = new ShowCompassYesNoForm(mainMenuForm, selectedTypeOfSensor);
                                showCompassYesNoForm.Visible = true;
                                showCompassYesNoForm.Activate();

                                DisposeAndClose();
                            }
                            else if (SensorSettingsListBox.SelectedIndex == 1)
                            {
                                ShowPitchRollYesNoForm showPitchRollYesNoForm = new ShowPitchRollYesNoForm(mainMenuForm, selectedTypeOfSensor);
                                showPitchRollYesNoForm.Visible = true;
                                showPitchRollYesNoForm.Activate();

                                DisposeAndClose();
                            }
                            else if (SensorSettingsListBox.SelectedIndex == 2)
                            {
                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                                new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY, this, false);

                                newSensorWizard_Step4_CalibrateForm.Visible = true;
                                newSensorWizard_Step4_CalibrateForm.Activate();
                            }
                            else if (SensorSettingsListBox.SelectedIndex == 3)
                            {
                                _sensorOffsetEnum = TorlaLin.Sensor.SensorOffset.PitchOffset;
                                SensorOffsetForm sensorOffsetForm = new SensorOffsetForm(mainMenuForm, selectedTypeOfSensor, _sensorOffsetEnum, this);
                                sensorOffsetForm.Visible = true;
                                sensorOffsetForm.Activate();
                            }
                            else if (SensorSettingsListBox.SelectedIndex == 4)
                            {
                                _sensorOffsetEnum = TorlaLin.Sensor.SensorOffset.RollOffset;
                                SensorOffsetForm sensorOffsetForm = new SensorOffsetForm(mainMenuForm, selectedTypeOfSensor, _sensorOffsetEnum, this);
                                sensorOffsetForm.Visible = true;
                                sensorOffsetForm.Activate();
                            }
                        }
                        else if (mainMenuForm.ex.ReadCompassIncluded() && !mainMenuForm.ex.ReadPitchAndRollOn())
                        {
                            // Three-row layout. Index 2 opens compass calibration, and there are
                            // no offset rows to handle.
                            if (SensorSettingsListBox.SelectedIndex == 0)
                            {
                                ShowCompassYesNoForm showCompassYesNoForm = new ShowCompassYesNoForm(mainMenuForm, selectedTypeOfSensor);
                                showCompassYesNoForm.Visible = true;
                                showCompassYesNoForm.Activate();

                                DisposeAndClose();
                            }
                            else if (SensorSettingsListBox.SelectedIndex == 1)
                            {
                                ShowPitchRollYesNoForm showPitchRollYesNoForm = new ShowPitchRollYesNoForm(mainMenuForm, selectedTypeOfSensor);
                                showPitchRollYesNoForm.Visible = true;
                                showPitchRollYesNoForm.Activate();

                                DisposeAndClose();
                            }
                            else if (SensorSettingsListBox.SelectedIndex == 2)
                            {
                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                                new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY, this, false);

                                newSensorWizard_Step4_CalibrateForm.Visible = true;
                                newSensorWizard_Step4_CalibrateForm.Activate();
                            }

                        }
                        else if (!mainMenuForm.ex.ReadCompassIncluded() && !mainMenuForm.ex.ReadPitchAndRollOn())
                        {
                            // Two-row layout. Only the on/off rows exist, and both replace this
                            // form.
                            if (SensorSettingsListBox.SelectedIndex == 0)
                            {
                                ShowCompassYesNoForm showCompassYesNoForm = new ShowCompassYesNoForm(mainMenuForm, selectedTypeOfSensor);
                                showCompassYesNoForm.Visible = true;
                                showCompassYesNoForm.Activate();

                                DisposeAndClose();
                            }
                            else if (SensorSettingsListBox.SelectedIndex == 1)
                            {
                                ShowPitchRollYesNoForm showPitchRollYesNoForm = new ShowPitchRollYesNoForm(mainMenuForm, selectedTypeOfSensor);
                                showPitchRollYesNoForm.Visible = true;
                                showPitchRollYesNoForm.Activate();

                                DisposeAndClose();
                            }
                        }
                        break;

                    #endregion

                    #region enumTypeOfSensor = PitchRollSensor

                    // Pitch/roll sensor: 0 on/off (closes this form), 1 calibration, 2 pitch
                    // offset, 3 roll offset, 4 wired-sensor orientation. Index 4 is reachable only
                    // when the arrow-facing row was added.
                    case enumTypeOfSensor.PitchRollSensor:
                        if (SensorSettingsListBox.SelectedIndex == 0)
                        {
                            ShowPitchRollYesNoForm showPitchRollYesNoForm = new ShowPitchRollYesNoForm(mainMenuForm, selectedTypeOfSensor);
                            showPitchRollYesNoForm.Visible = true;
                            showPitchRollYesNoForm.Activate();

                            DisposeAndClose();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 1)
                        {
                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                            new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.PitchRollSensor, this, false);

                            newSensorWizard_Step4_CalibrateForm.Visible = true;
                            newSensorWizard_Step4_CalibrateForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 2)
                        {
                            _sensorOffsetEnum = TorlaLin.Sensor.SensorOffset.PitchOffset;
                            SensorOffsetForm sensorOffsetForm = new SensorOffsetForm(mainMenuForm, selectedTypeOfSensor, _sensorOffsetEnum, this);
                            sensorOffsetForm.Visible = true;
                            sensorOffsetForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 3)
                        {
                            _sensorOffsetEnum = TorlaLin.Sensor.SensorOffset.RollOffset;
                            SensorOffsetForm sensorOffsetForm = new SensorOffsetForm(mainMenuForm, selectedTypeOfSensor, _sensorOffsetEnum, this);
                            sensorOffsetForm.Visible = true;
                            sensorOffsetForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 4)
                        {
                            // Opens the pitch/roll orientation settings with WindowComeFrom.Enter
                            // and 0 as its last argument, then closes this form.
                            ZalriVia.Forms.Settings.Hardware.GPS.NewPositionSystem.PitchRollOrientationSettingsForm pitchRollOrientationSettingsForm =
                            new ZalriVia.Forms.Settings.Hardware.GPS.NewPositionSystem.PitchRollOrientationSettingsForm(mainMenuForm, ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.Enter, 0);
                            pitchRollOrientationSettingsForm.Visible = true;
                            pitchRollOrientationSettingsForm.Activate();

                            DisposeAndClose();

                        }
                        break;

                    #endregion

                    #region enumTypeOfSensor = BoomSensor

                    // The standard three-row angle sensor layout: 0 direction, 1 calibration, 2
                    // offset. ArticBoom, ArticArm and Arm follow it as well, each with its own
                    // direction and offset enum values.
                    case enumTypeOfSensor.BoomSensor:
                        if (SensorSettingsListBox.SelectedIndex == 0)
                        {
                            // The enum value is set right before the form is created, because
                            // SensorDirectionForm receives the field's current value.
                            _sensorDirectionEnum = TorlaLin.Sensor.SensorDirection.BoomDirection;
                            SensorDirectionForm sensorDirectionForm = new SensorDirectionForm(mainMenuForm, selectedTypeOfSensor, _sensorDirectionEnum, this);
                            sensorDirectionForm.Visible = true;
                            sensorDirectionForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 1)
                        {
                            // The calibration form is created with the narrowed sensor type
                            // itself, unlike the pitch/roll cases, which pass dedicated
                            // calibration-only types.
                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                            new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, selectedTypeOfSensor, this, false);

                            try
                            {
                                newSensorWizard_Step4_CalibrateForm.Visible = true;
                                newSensorWizard_Step4_CalibrateForm.Activate();
                            }
                            catch
                            {
                            }
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 2)
                        {
                            _sensorOffsetEnum = TorlaLin.Sensor.SensorOffset.BoomOffset;
                            SensorOffsetForm sensorOffsetForm = new SensorOffsetForm(mainMenuForm, selectedTypeOfSensor, _sensorOffsetEnum, this);
                            sensorOffsetForm.Visible = true;
                            sensorOffsetForm.Activate();
                        }

                        break;
                    #endregion

                    #region enumTypeOfSensor = ArticBoomSensor

                    // Same layout as the boom sensor, using the ArticBoom direction and offset
                    // values.
                    case enumTypeOfSensor.ArticBoomSensor:
                        if (SensorSettingsListBox.SelectedIndex == 0)
                        {
                            _sensorDirectionEnum = TorlaLin.Sensor.SensorDirection.ArticBoomDirection;
                            SensorDirectionForm sensorDirectionForm = new SensorDirectionForm(mainMenuForm, selectedTypeOfSensor, _sensorDirectionEnum, this);
                            sensorDirectionForm.Visible = true;
                            sensorDirectionForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 1)
                        {
                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                                new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, selectedTypeOfSensor, this, false);

                            newSensorWizard_Step4_CalibrateForm.Visible = true;
                            newSensorWizard_Step4_CalibrateForm.Activate();

                        }
                        else if (SensorSettingsListBox.SelectedIndex == 2)
                        {
                            _sensorOffsetEnum = TorlaLin.Sensor.SensorOffset.ArticBoomOffset;
                            SensorOffsetForm sensorOffsetForm = new SensorOffsetForm(mainMenuForm, selectedTypeOfSensor, _sensorOffsetEnum, this);
                            sensorOffsetForm.Visible = true;
                            sensorOffsetForm.Activate();

                        }
                        break;
                    #endregion

                    #region enumTypeOfSensor = ArticArmSensor

                    // Same layout, using the ArticArm direction and offset values.
                    case enumTypeOfSensor.ArticArmSensor:
                        if (SensorSettingsListBox.SelectedIndex == 0)
                        {
                            _sensorDirectionEnum = TorlaLin.Sensor.SensorDirection.ArticArmDirection;
                            SensorDirectionForm sensorDirectionForm = new SensorDirectionForm(mainMenuForm, selectedTypeOfSensor, _sensorDirectionEnum, this);
                            sensorDirectionForm.Visible = true;
                            sensorDirectionForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 1)
                        {
                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                                new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, selectedTypeOfSensor, this, false);

                            newSensorWizard_Step4_CalibrateForm.Visible = true;
                            newSensorWizard_Step4_CalibrateForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 2)
                        {
                            _sensorOffsetEnum = TorlaLin.Sensor.SensorOffset.ArticArmOffset;
                            SensorOffsetForm sensorOffsetForm = new SensorOffsetForm(mainMenuForm, selectedTypeOfSensor, _sensorOffsetEnum, this);
                            sensorOffsetForm.Visible = true;
                            sensorOffsetForm.Activate();
                        }
                        break;
                    #endregion

                    #region enumTypeOfSensor = ArmSensor

                    // Same layout, using the Arm direction and offset values.
                    case enumTypeOfSensor.ArmSensor:
                        if (SensorSettingsListBox.SelectedIndex == 0)
                        {
                            _sensorDirectionEnum = TorlaLin.Sensor.SensorDirection.ArmDirection;
                            SensorDirectionForm sensorDirectionForm = new SensorDirectionForm(mainMenuForm, selectedTypeOfSensor, _sensorDirectionEnum, this);
                            sensorDirectionForm.Visible = true;
                            sensorDirectionForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 1)
                        {
                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                            new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, selectedTypeOfSensor, this, false);

                            newSensorWizard_Step4_CalibrateForm.Visible = true;
                            newSensorWizard_Step4_CalibrateForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 2)
                        {
                            _sensorOffsetEnum = TorlaLin.Sensor.SensorOffset.ArmOffset;
                            SensorOffsetForm sensorOffsetForm = new SensorOffsetForm(mainMenuForm, selectedTypeOfSensor, _sensorOffsetEnum, this);
                            sensorOffsetForm.Visible = true;
                            sensorOffsetForm.Activate();
                        }
                        break;
                    #endregion

                    #region enumTypeOfSensor = ArmLaserSensor

                    // Five rows: the standard three, then 3 and 4 for the first and second laser
                    // positions, which open the X and Y position forms of the arm laser wizard.
                    case enumTypeOfSensor.ArmLaserSensor:
                        if (SensorSettingsListBox.SelectedIndex == 0)
                        {
                            // The laser sensor edits ArmDirection and ArmOffset, the same enum
                            // values as the plain arm sensor.
                            _sensorDirectionEnum = TorlaLin.Sensor.SensorDirection.ArmDirection;
                            SensorDirectionForm sensorDirectionForm = new SensorDirectionForm(mainMenuForm, selectedTypeOfSensor, _sensorDirectionEnum, this);
                            sensorDirectionForm.Visible = true;
                            sensorDirectionForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 1)
                        {
                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                            new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, selectedTypeOfSensor, this, false);

                            newSensorWizard_Step4_CalibrateForm.Visible = true;
                            newSensorWizard_Step4_CalibrateForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 2)
                        {
                            _sensorOffsetEnum = TorlaLin.Sensor.SensorOffset.ArmOffset;
                            SensorOffsetForm sensorOffsetForm = new SensorOffsetForm(mainMenuForm, selectedTypeOfSensor, _sensorOffsetEnum, this);
                            sensorOffsetForm.Visible = true;
                            sensorOffsetForm.Activate();
                        }

                        else if (SensorSettingsListBox.SelectedIndex == 3)
                        {
                            // Only mainMenuForm is passed, so this form is not given to the
                            // position form as its caller.
                            NewSensorWizard_ArmLaserSensorPositionForm_X ArmLaserPX = new NewSensorWizard_ArmLaserSensorPositionForm_X(mainMenuForm);
                            ArmLaserPX.Visible = true;
                            ArmLaserPX.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 4)
                        {
                            NewSensorWizard_ArmLaserSensorPositionForm_Y ArmLaserPY = new NewSensorWizard_ArmLaserSensorPositionForm_Y(mainMenuForm);
                            ArmLaserPY.Visible = true;
                            ArmLaserPY.Activate();
                        }
                        break;
                    #endregion

                    #region enumTypeOfSensor = BucketSensor

                    // The bucket case either opens the harvester calibration for any row, or uses
                    // the standard three-row layout.
                    case enumTypeOfSensor.BucketSensor:
                        // For a harvester, the selected row does not matter. The break inside this
                        // block ends the case before any index check runs.
                        if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
                        {
                            CalibrateBucketSensorHarvesterForm calibrateBucketSensorHarvesterForm =
                                new CalibrateBucketSensorHarvesterForm(mainMenuForm, CalibrateBucketSensorHarvesterForm.WindowComeFrom.EnterSensorForm);
                            calibrateBucketSensorHarvesterForm.Visible = true;
                            calibrateBucketSensorHarvesterForm.Activate();
                            break;
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 0)
                        {
                            // Row 0 is the direction, present for every non-harvester bucket, even
                            // when there are no buckets.
                            _sensorDirectionEnum = TorlaLin.Sensor.SensorDirection.BucketDirection;
                            SensorDirectionForm sensorDirectionForm = new SensorDirectionForm(mainMenuForm, selectedTypeOfSensor, _sensorDirectionEnum, this);
                            sensorDirectionForm.Visible = true;
                            sensorDirectionForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 1)
                        {
                            // Uses the same static flag and placement test as the list's
                            // calibrated string. When both hold, the directly-on-bucket
                            // calibration type is passed instead of BucketSensor.
                            if ((MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket) && (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket))
                            {
                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                            new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this, false);

                                try
                                {
                                    newSensorWizard_Step4_CalibrateForm.Visible = true;
                                    newSensorWizard_Step4_CalibrateForm.Activate();
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                // Otherwise the bucket is calibrated as a standard angle sensor
                                // under the narrowed type.
                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                            new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, selectedTypeOfSensor, this, false);

                                newSensorWizard_Step4_CalibrateForm.Visible = true;
                                newSensorWizard_Step4_CalibrateForm.Activate();
                            }

                        }

                        else if (SensorSettingsListBox.SelectedIndex == 2)
                        {
                            // Row 2 exists only when buckets exist and the current bucket is
                            // calibrated. Otherwise the list is shorter and index 2 is never
                            // selected.
                            _sensorOffsetEnum = TorlaLin.Sensor.SensorOffset.BucketOffset;
                            SensorOffsetForm sensorOffsetForm = new SensorOffsetForm(mainMenuForm, selectedTypeOfSensor, _sensorOffsetEnum, this);
                            sensorOffsetForm.Visible = true;
                            sensorOffsetForm.Activate();
                        }
                        break;
                    #endregion

                    // Tilt bucket: the standard three rows, plus index 3 for the tilt sensor
                    // placement.
                    case enumTypeOfSensor.TiltBucketSensor:
                        if (SensorSettingsListBox.SelectedIndex == 0)
                        {
                            _sensorDirectionEnum = TorlaLin.Sensor.SensorDirection.TiltBucketDirection;
                            SensorDirectionForm sensorDirectionForm = new SensorDirectionForm(mainMenuForm, selectedTypeOfSensor, _sensorDirectionEnum, this);
                            sensorDirectionForm.Visible = true;
                            sensorDirectionForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 1)
                        {
                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                            new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, selectedTypeOfSensor, this, false);

                            newSensorWizard_Step4_CalibrateForm.Visible = true;
                            newSensorWizard_Step4_CalibrateForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 2)
                        {
                            _sensorOffsetEnum = TorlaLin.Sensor.SensorOffset.TiltBucketOffset;
                            SensorOffsetForm sensorOffsetForm = new SensorOffsetForm(mainMenuForm, selectedTypeOfSensor, _sensorOffsetEnum, this);
                            sensorOffsetForm.Visible = true;
                            sensorOffsetForm.Activate();
                        }
                        else if (SensorSettingsListBox.SelectedIndex == 3)
                        {
                            // The placement form receives this form, and the list is left open
                            // behind it.
                            SensorPlacementTiltForm sensorPlacementTiltForm = new SensorPlacementTiltForm(mainMenuForm, this);
                            sensorPlacementTiltForm.Visible = true;
                            sensorPlacementTiltForm.Activate();

                        }
                        break;
                }
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            #region Backbutton is clicked so we go back to sensorsettingsform

            // Disabling the form first blocks further input on it while the next screen is created
            // and this one is closed.
            Enabled = false;

            // The settings overview is shown before this form closes, so a screen stays visible
            // the whole time.
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
            sensorSettingsForm.Visible = true;
            sensorSettingsForm.Activate();

            // Closes and releases this form once the previous screen is showing.
            DisposeAndClose();

            #endregion
        }

        /// <summary>
        /// Opens the preparation screen for the compass performance test and closes this form. It
        /// is reachable only when ButtonSettings created the button.
        /// </summary>
        private void VerifyCompassButton_Pressed(object sender, EventArgs e)
        {
            // Only mainMenuForm is passed, so returning from the test does not come back to this
            // form instance.
            PrepareCompassPerformanceTestForm prepareCompassPerformanceTestForm = new PrepareCompassPerformanceTestForm(mainMenuForm);
            prepareCompassPerformanceTestForm.Visible = true;
            prepareCompassPerformanceTestForm.Activate();

            // This form is disposed right after the test preparation form is shown, and no
            // reference to it remains.
            DisposeAndClose();
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Sets DPI-based autoscaling at 96 dpi, scrolling, a 638 by 455 client size and the form
        /// name. Layout is suspended during these changes and resumed without forcing a layout
        /// pass.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(638, 455);
            Name = "EnterSensorForm";
            Text = "EnterSensorForm";

            ResumeLayout(false);
        }

        #endregion
    }
}
