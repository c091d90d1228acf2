/*
 * Builds and runs the installed-sensors screen: it reads the stored sensor names, sorts them into
 * a fixed order, fills a two-column list with each sensor's type and serial number, places a
 * battery icon beside each row that has one, and creates the buttons whose visibility depends on
 * which sensors are present. AddControlsAndCreateObjects runs GetSensors, then ListBoxSettings,
 * then ButtonSettings, because each later step reads the flags, count and name array that the
 * earlier ones leave in fields. While the screen is open it listens to the serial port
 * supervisor's data and read-timeout events, caches battery voltage, temperature and link values,
 * and redraws the list at intervals. Handlers that leave the screen open the next form and call
 * DisposeAndClose, which removes those subscriptions and releases the controls; most of them also
 * remove the subscriptions themselves beforehand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using ZalriVia;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.Forms.MainMenu;
using ZalriVia.Forms.Sensor;
using ZalriVia.GnssPositioning;
using ZalriVia.MachineSensors;
using ZalriVia.Presentation.Components;
using ZalriVia.SensorService.Models;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.DeleteSensor;
using TorlaLin.Forms.Sensor.EnterSensor;
using TorlaLin.Forms.Sensor.ImportSensorChain;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using TorlaLin.Forms.Sensor.SensorInfo;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Sensor;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings;
using ZalriVia.MainMenu.Settings.SensorSettings.SensorInfo;
using InternalSensorInfoForm = TorlaLin.Forms.Sensor.SensorInfo.InternalSensorInfoForm;

namespace TorlaLin.Forms.Sensor
{
    /// <summary>
    /// Summary description for SensorSettingsForm.
    /// </summary>
    public class SensorSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// Number of data samples between list redraws in serialPortSupervisor_NewSensorData. The
        /// sample counter restarts at 2 rather than 0, so with 10 the list redraws on samples 1,
        /// 10, 18, 26 and so on, every 8 samples after the tenth.
        /// </summary>
        private const int iListBoxUpdateSensorDataSampleInterval = 10;
        private const bool bEnableRadioFrequencyChange = false;

        /// <summary>
        /// Link quality returned through the out parameter of GetArmSensorBatteryVoltage on every
        /// sample; the other LQI fields are filled the same way by the matching
        /// Get...BatteryVoltage calls.
        /// </summary>
        private short ArmLQI;

        //BatteryPower added and used to replace LB_SensorInfo.
        private float fBatteryVoltage_Arm = -500;

        /// <summary>
        /// -500 means no sample has been received yet. RefreshListBox skips any icon whose voltage
        /// still holds it, and the first data event that passes the bFinished guard overwrites all
        /// six voltages and temperatures, installed or not.
        /// </summary>
        private float fBatteryVoltage_ArticBoom = -500;
        private float fBatteryVoltage_Boom = -500;
        private float fBatteryVoltage_Bucket = -500;
        private float fBatteryVoltage_PRC = -500;
        private float fBatteryVoltage_Tilt = -500;
        private short ArticBoomLQI;

        /// <summary>
        /// Installed-type flags, set by GetSensors from the sorted names. ListBoxSettings,
        /// RefreshListBox, ButtonSettings and the button handlers all read them, so they have to
        /// match the sorted array before any of those runs.
        /// </summary>
        private bool bArmLaserSensor;

        private bool bArmSensor;

        /// <summary>
        /// The Included flags are set only in ButtonSettings. bArmSensorIncluded is true for either
        /// an arm or an arm laser sensor, and the three flags together decide whether the Sensor
        /// Info and Advanced buttons are shown.
        /// </summary>
        private bool bArmSensorIncluded;
        private bool bArticBoomSensor;

        private bool bBoomSensor;

        private bool bBoomSensorIncluded;
        private bool bBucketSensor;

        private bool bBucketSensorIncluded;

        /// <summary>
        /// Gates all battery-icon and "..." drawing in RefreshListBox and ListBoxSettings. Because
        /// it is readonly, only a field initializer or a constructor can set it.
        /// </summary>
        private readonly bool bDRAW_BatteryIcon;
        /// <summary>
        /// Guard for serialPortSupervisor_NewSensorData: the handler body clears it on entry and
        /// sets it again at the end. The timing loop in DisposeAndClose also tests it.
        /// </summary>
        private bool bFinished = true;

        /// <summary>
        /// Set at the top of ListBoxSettings, which creates InstalledSensorsListBox. RefreshListBox
        /// does nothing until it is true, so a redraw never touches a list box that has not been
        /// built yet.
        /// </summary>
        private bool bListBoxSettings_called;
        private short BoomLQI;
        private bool bPitchRollCompassSensor;
        private bool bPitchRollSensor;
        private bool bTiltBucketSensor;
        private short BucketLQI;

        /// <summary>
        /// Last raw X acceleration seen on each sensor channel. Each new sample is compared with it
        /// to drive the matching NotRuning counter.
        /// </summary>
        private float fPreviousAccXArm;
        private float fPreviousAccXArticBoom;
        private float fPreviousAccXBoom;
        private float fPreviousAccXBucket;
        private float fPreviousAccXPitchRoll;
        private float fPreviousAccXTilt;
        /// <summary>
        /// Number of consecutive samples in which that channel's raw X acceleration did not change.
        /// It goes back to 0 as soon as the value differs from the one stored before.
        /// </summary>
        private int iArmSensorNotRuningCounter;
        private int iArticBoomSensorNotRuningCounter;
        private int iBoomSensorNotRuningCounter;
        private int iBucketSensorNotRuningCounter;
        /// <summary>
        /// Counts the data events that got past the bFinished guard; nothing resets it.
        /// </summary>
        private int iNewSensorDataReceived;
        /// <summary>
        /// Read-timeout count that paces redraws in
        /// serialPortSupervisor_SerialPortReadTimeOutException. Incoming data never resets it, so
        /// the immediate redraw on the first timeout happens once per form instance.
        /// </summary>
        private int iNumberOfReadTimeOutExceptions;
        /// <summary>
        /// Sample counter that paces the periodic redraw; iListBoxUpdateSensorDataSampleInterval
        /// sets the cycle.
        /// </summary>
        private int iNumberOfSensorDataSamplesReceived;
        private int iPitchRollSensorNotRuningCounter;
        private int iTiltSensorNotRuningCounter;
        private short PitchRollCompassLQI;
        private short TiltBucketLQI;
        /// <summary>
        /// Temperatures start at the same -500 as the voltages and are passed with them to
        /// ReturnBatteryPowerStatus to choose the icon's status.
        /// </summary>
        private float fTemperatureCelcius_Arm = -500;
        private float fTemperatureCelcius_ArticBoom = -500;
        private float fTemperatureCelcius_Boom = -500;
        private float fTemperatureCelcius_Bucket = -500;
        private float fTemperatureCelcius_PRC = -500;
        private float fTemperatureCelcius_Tilt = -500;

        /// <summary>
        /// Holds the firmware update form that UpdateButton_Pressed opens after the user confirms.
        /// </summary>
        public WiredSensorFirmwareUpdateForm WiredSensorFirmwareUpdateForm { get; internal set; }

        public SensorSettingsForm(MainMenuForm mainMenuFormIncoming)
        {
            // InitializeComponent runs first, and mainMenuForm is stored before
            // AddControlsAndCreateObjects, because every setup step reads settings, text strings
            // and the serial port supervisor through mainMenuForm.
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // The order matters. GetSensors fills sSensorNames and the flags; ListBoxSettings
                // builds the rows from them and may append the built-in sensor; ButtonSettings
                // then reads both the list box and the installed count.
                GetSensors();

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                LabelSettings();

                ListBoxSettings();

                ButtonSettings();

                // Attached only after ButtonSettings, because the handler tests
                // WiredSensorPositionButton, which ButtonSettings may create. It is attached
                // before row 0 is selected, so if setting SelectedIndex raises the event, the
                // button's visibility already matches the first row.
                InstalledSensorsListBox.SelectedIndexChanged += SelectedIndexChanged;

                // With no installed sensors there is no row 0, so no selection is set.
                if (iNumberOfInstalledSensors > 0)
                {
                    InstalledSensorsListBox.SelectedIndex = 0;
                }

                // Turns sensor data logging on while this screen is open. Every handler that
                // leaves the screen sets it back to bLogSensorDataInSoftwareSettings.
                mainMenuForm.LogSensorData = true;
                // Subscribed last, once the list box and icons exist, so the first data or timeout
                // event has something to redraw. Every path that leaves the screen removes both
                // handlers through DisposeAndClose.
                mainMenuForm.serialPortSupervisor.NewSensorData +=
                    serialPortSupervisor_NewSensorData;
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException +=
                    serialPortSupervisor_SerialPortReadTimeOutException;
            }
            catch (OutOfMemoryException OEX)
            {
                // On running out of memory, the handler shows how much memory is in use, disposes
                // the picture box and the buttons created so far, forces a garbage collection and
                // waits for finalizers. It then runs the whole setup again.
                MessageBox.Show(
                    "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" +
                                 System.GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                if (SelectButton != null)
                {
                    SelectButton.Dispose();
                }
                if (NewSensorButton != null)
                {
                    NewSensorButton.Dispose();
                }
                if (DeleteSensorButton != null)
                {
                    DeleteSensorButton.Dispose();
                }
                if (SensorInfoButton != null)
                {
                    SensorInfoButton.Dispose();
                }
                if (BackButton != null)
                {
                    BackButton.Dispose();
                }

                GC.Collect();
                GC.WaitForPendingFinalizers();
                OEX.ToString();
                // Starts the setup over from GetSensors, so the names are read and sorted again
                // and the list box and buttons are created anew.
                AddControlsAndCreateObjects();
            }
            catch (Exception EX)
            {
                // Any other exception is swallowed, which leaves the form with whatever controls
                // were created before the failure.
                EX.ToString();
            }
        }

        #region Selectindexchanged methods

        /// <summary>
        /// Shows the wired sensor position button only while a bucket or tilt bucket row is
        /// selected.
        /// </summary>
        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            // The button exists only when wired sensors are connected and a tilt bucket sensor is
            // installed (see ButtonSettings); otherwise there is nothing to show or hide.
            if (WiredSensorPositionButton == null)
            {
                return;
            }

            // GetSelectedItem maps the row's display text to a sensor type. Rows it does not
            // recognise return NOT_INSTALLED_SO_EXIT, which hides the button.
            var selectedType = GetSelectedItem();

            if (selectedType == enumTypeOfSensor.BucketSensor ||
                selectedType == enumTypeOfSensor.TiltBucketSensor)
            {
                WiredSensorPositionButton.Show();
            }
            else
            {
                WiredSensorPositionButton.Hide();
            }
        }

        #endregion

        /// <summary>
        /// The data subscriptions are removed first, so no handler starts a redraw while the
        /// controls below are being disposed.
        /// </summary>
        public override void DisposeAndClose()
        {
            mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;

            mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -=
                serialPortSupervisor_SerialPortReadTimeOutException;

            var HPT = new HighPerformanceTimer();

            // The empty body repeats only while the timer reads more than 10 and bFinished is
            // false; as soon as either test fails, the loop ends.
            do
            {
            }
            while (HPT.TimeElapsed() > 10 && !bFinished);

            // Each control is disposed only if it was created. ButtonSettings leaves
            // WiredSensorPositionButton null unless wired sensors and a tilt bucket sensor are
            // both present.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (AdvancedSettingsButton != null)
            {
                AdvancedSettingsButton.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (NewSensorButton != null)
            {
                NewSensorButton.Dispose();
            }
            if (WiredSensorPositionButton != null)
            {
                WiredSensorPositionButton.Dispose();
            }
            if (DeleteSensorButton != null)
            {
                DeleteSensorButton.Dispose();
            }
            if (SensorInfoButton != null)
            {
                SensorInfoButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (InstalledSensorsListBox != null)
            {
                InstalledSensorsListBox.Dispose();
            }

            // Detaches this form's Pressed handlers from each button that was created.
            if (SelectButton != null)
            {
                SelectButton.Pressed -= SelectButton_Pressed;
            }
            if (NewSensorButton != null)
            {
                NewSensorButton.Pressed -= NewButton_Pressed;
            }
            if (DeleteSensorButton != null)
            {
                DeleteSensorButton.Pressed -= DeleteButton_Pressed;
            }
            if (SensorInfoButton != null)
            {
                SensorInfoButton.Pressed -= SensorInfoButton_Pressed;
            }
            if (AdvancedSettingsButton != null)
            {
                AdvancedSettingsButton.Pressed -= AdvancedSettingsButton_Pressed;
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (AdvancedSettingsButton != null)
            {
                AdvancedSettingsButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (NewSensorButton != null)
            {
                NewSensorButton.Dispose();
            }
            if (DeleteSensorButton != null)
            {
                DeleteSensorButton.Dispose();
            }
            if (SensorInfoButton != null)
            {
                SensorInfoButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (InstalledSensorsListBox != null)
            {
                InstalledSensorsListBox.Dispose();
            }

            // The form itself is handed to UseFulDisposeMethods.CloseAndDispose last, after its
            // controls and event subscriptions have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Sensor com.

        /// <summary>
        /// Each read timeout marks the radio signal as bad, so the next RefreshListBox draws the
        /// list without battery icons. Redraws happen on the 1st timeout and on the 100th. Because
        /// the counter then restarts at 2, they come every 98 timeouts after that: at 1, 100, 198,
        /// 296 and so on.
        /// </summary>
        private void serialPortSupervisor_SerialPortReadTimeOutException(EventArgs eventArgs, Exception e)
        {
            iNumberOfReadTimeOutExceptions++;

            bRadioSignalOK = false;

            if (iNumberOfReadTimeOutExceptions == 1)
            {
                RefreshListBox();
            }
            else if (iNumberOfReadTimeOutExceptions >= 100)
            {
                // Restarting at 2 rather than 0 keeps the == 1 branch from firing again.
                iNumberOfReadTimeOutExceptions = 2;

                RefreshListBox();
            }
        }

        #endregion

        #region Initialization methods.

        /// <summary>
        /// Refreshes which serial ports have sensors from file.
        /// </summary>
        private void GetSensors()
        {
            // Reads the stored sensor names for the current system. The array is overwritten in
            // place below, so afterwards sSensorNames holds display order, not stored order.
            sSensorNames = mainMenuForm.ex.GetAllSensorNamesSystem();

            if (sSensorNames == null)
            {
                // iNumberOfInstalledSensors is static, so every SensorSettingsForm shares it. This
                // method resets it before counting, and ListBoxSettings and ButtonSettings adjust
                // it afterwards for the built-in sensor.
                iNumberOfInstalledSensors = 0;
            }
            else
            {
                iNumberOfInstalledSensors = 0;

                // Only non-null slots count, including names that match no known type. For
                // example, {Bucket, null, Boom} gives 2.
                for (var i = 0; i < sSensorNames.Length; i++)
                {
                    if (sSensorNames[i] != null)
                    {
                        iNumberOfInstalledSensors++;
                    }
                }
            }

            //We need the sSensorNames String{}, so we can put the information from it into bPitchRollCompass.. etc.
            if (sSensorNames != null)
            {
                // ArticArm is tracked only in this local because no field holds it. It is needed
                // only to place the ArticArm name in the sorted array.
                var bArticArmSensor = false;
                // This first pass turns the stored names into one flag per known type. A duplicate
                // name sets the same flag again, so a type listed twice ends up in a single slot
                // after sorting.
                for (var i = 0; i < sSensorNames.Length; i++)
                {
                    if (sSensorNames[i] == mainMenuForm.ex.PitchRollCompassSensorString)
                    {
                        bPitchRollCompassSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.PitchRollSensorString)
                    {
                        bPitchRollSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.BoomSensorString)
                    {
                        bBoomSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.ArmSensorString)
                    {
                        bArmSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.ArmLaserSensorString)
                    {
                        bArmLaserSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.BucketSensorString)
                    {
                        bBucketSensor = true;
                    }

                    else if (sSensorNames[i] == mainMenuForm.ex.ArticBoomSensorString)
                    {
                        bArticBoomSensor = true;
                    }

                    else if (sSensorNames[i] == mainMenuForm.ex.TiltBucketSensorString)
                    {
                        bTiltBucketSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.ArticArmSensorString)
                    {
                        bArticArmSensor = true;
                    }
                }

                // GetSensors orders this array, and ListBoxSettings places the battery icons by
                // that order, so the two must stay in step. Whatever order the stored names came
                // in, this loop writes the installed types to the front in one fixed order: Boom,
                // PitchRollCompass, PitchRoll, ArticBoom, Arm, ArmLaser, Bucket, TiltBucket,
                // ArticArm, and sets the remaining slots to null. Rows
                // are added to the list box in array order, and each icon's row is computed
                // assuming this same sequence. Changing the order here without changing the icon
                // point logic puts icons beside the wrong rows.
                var boomno = 0;
                //If we don't have a masterslave sensor chain we sort the string{} so the sensors,
                //who are installed, are placed at start of the array.
                for (var i = 0; i < sSensorNames.Length; i++)
                {
                    // Each pass writes the first type in the fixed order whose flag is still set,
                    // then clears that flag, so each installed type fills exactly one slot. For
                    // example, stored {Bucket, null, Boom, Arm} becomes {Boom, Arm, Bucket, null}.
                    // A name matching no known type was counted above but is dropped here.
                    if (bBoomSensor)
                    {
                        sSensorNames[i] = mainMenuForm.ex.BoomSensorString;
                        boomno++;
                        bBoomSensor = false;
                    }
                    else if (bPitchRollCompassSensor)
                    {
                        sSensorNames[i] = mainMenuForm.ex.PitchRollCompassSensorString;
                        boomno++;
                        bPitchRollCompassSensor = false;
                    }
                    else if (bPitchRollSensor)
                    {
                        sSensorNames[i] = mainMenuForm.ex.PitchRollSensorString;
                        boomno++;
                        bPitchRollSensor = false;
                    }

                    else if (bArticBoomSensor)
                    {
                        sSensorNames[i] = mainMenuForm.ex.ArticBoomSensorString;
                        boomno++;
                        bArticBoomSensor = false;
                    }
                    else if (bArmSensor)
                    {
                        sSensorNames[i] = mainMenuForm.ex.ArmSensorString;
                        boomno++;
                        bArmSensor = false;
                    }
                    else if (bArmLaserSensor)
                    {
                        sSensorNames[i] = mainMenuForm.ex.ArmLaserSensorString;
                        boomno++;
                        bArmLaserSensor = false;
                    }
                    else if (bBucketSensor)
                    {
                        sSensorNames[i] = mainMenuForm.ex.BucketSensorString;
                        boomno++;
                        bBucketSensor = false;
                    }

                    else if (bTiltBucketSensor)
                    {
                        sSensorNames[i] = mainMenuForm.ex.TiltBucketSensorString;
                        boomno++;
                        bTiltBucketSensor = false;
                    }
                    else if (bArticArmSensor)
                    {
                        sSensorNames[i] = mainMenuForm.ex.ArticArmSensorString;
                        boomno++;
                        bArticArmSensor = false;
                    }
                    else
                    {
                        // Once every flag is used up, the remaining slots are set to null, which
                        // also removes duplicate and unrecognised names.
                        sSensorNames[i] = null;
                    }
                }

                // The sorting pass cleared every flag, so this pass sets the fields again from the
                // sorted array. ListBoxSettings, RefreshListBox, ButtonSettings and the handlers
                // rely on them afterwards.
                for (var i = 0; i < sSensorNames.Length; i++)
                {
                    if (sSensorNames[i] == mainMenuForm.ex.PitchRollCompassSensorString)
                    {
                        bPitchRollCompassSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.PitchRollSensorString)
                    {
                        bPitchRollSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.BoomSensorString)
                    {
                        bBoomSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.ArmSensorString)
                    {
                        bArmSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.ArmLaserSensorString)
                    {
                        bArmLaserSensor = true;
                    }
                    else if (sSensorNames[i] == mainMenuForm.ex.BucketSensorString)
                    {
                        bBucketSensor = true;
                    }

                    else if (sSensorNames[i] == mainMenuForm.ex.ArticBoomSensorString)
                    {
                        bArticBoomSensor = true;
                    }

                    else if (sSensorNames[i] == mainMenuForm.ex.TiltBucketSensorString)
                    {
                        bTiltBucketSensor = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the Label's for this form.
        /// </summary>
        private void LabelSettings()
        {
            // Draws the current machine mode text directly on the form's graphics, offset from the
            // form's own Location by the tracking label's side and top distances.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Redraws the ListBox and the battery icons of the installed sensors.
        /// </summary>
        private void RefreshListBox()
        {
            // Both guards are needed: without bListBoxSettings_called the list box has not been
            // created, and without bDRAW_BatteryIcon no icons exist to draw.
            if (bDRAW_BatteryIcon && bListBoxSettings_called)
            {
                // The list is redrawn first so the icons are painted on top of it.
                InstalledSensorsListBox.DrawListBox();

                // An icon is drawn only for an installed type that has received a sample (its
                // voltage is no longer -500) while the radio signal is good. After a timeout the
                // list is redrawn with no icons until data arrives again.
                if (bBoomSensor && fBatteryVoltage_Boom != -500 && bRadioSignalOK)
                {
                    BPIcon_Boom.DrawBatteryIcon(
                        mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Boom,
                            fTemperatureCelcius_Boom));
                }

                // Pitch-roll and pitch-roll-compass share one icon and one cached voltage, and arm
                // and arm laser do the same below. ListBoxSettings places these shared icons on
                // the same rows.
                if (bPitchRollCompassSensor || bPitchRollSensor)
                {
                    if (fBatteryVoltage_PRC != -500 && bRadioSignalOK)
                    {
                        BPIcon_PRC.DrawBatteryIcon(
                            mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_PRC,
                                fTemperatureCelcius_PRC));
                    }
                }

                if (bArticBoomSensor && fBatteryVoltage_ArticBoom != -500 && bRadioSignalOK)
                {
                    BPIcon_ArticBoom.DrawBatteryIcon(
                        mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_ArticBoom,
                            fTemperatureCelcius_ArticBoom));
                }

                if (bArmSensor || bArmLaserSensor)
                {
                    if (fBatteryVoltage_Arm != -500 && bRadioSignalOK)
                    {
                        BPIcon_Arm.DrawBatteryIcon(
                            mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Arm,
                                fTemperatureCelcius_Arm));
                    }
                }

                if (bBucketSensor && fBatteryVoltage_Bucket != -500 && bRadioSignalOK)
                {
                    BPIcon_Bucket.DrawBatteryIcon(
                        mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Bucket,
                            fTemperatureCelcius_Bucket));
                }

                if (bTiltBucketSensor && fBatteryVoltage_Tilt != -500 && bRadioSignalOK)
                {
                    BPIcon_Tilt.DrawBatteryIcon(
                        mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Tilt,
                            fTemperatureCelcius_Tilt));
                }
            }
        }

        /// <summary>
        /// True after any data event and false after any read timeout. RefreshListBox and
        /// ListBoxSettings use it to decide whether battery icons are drawn; when it is false,
        /// ListBoxSettings draws a "..." placeholder instead.
        /// </summary>
        private bool bRadioSignalOK;

        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            // The body runs only when bFinished is true. It clears bFinished while it works, and
            // bFinished is set to true again at the end whether or not the body ran.
            if (bFinished == true)
            {
                bFinished = false;

                iNewSensorDataReceived++;

                // Stall detection per channel: GetRawAccX indexes 1 to 6 pair with the Boom,
                // PitchRoll, ArticBoom, Arm, Bucket and Tilt counters. For example, readings of
                // 0.12, 0.12, 0.12 on channel 1 give a Boom counter of 0, 1, 2, because the first
                // reading differs from the starting 0.
                if (fPreviousAccXBoom !=
                    mainMenuForm.serialPortSupervisor.GetRawAccX(1))
                {
                    iBoomSensorNotRuningCounter = 0;
                }
                else
                {
                    iBoomSensorNotRuningCounter++;
                }
                // Reads the value again and stores it for the next sample's comparison.
                fPreviousAccXBoom = mainMenuForm.serialPortSupervisor.GetRawAccX(1);

                if (fPreviousAccXPitchRoll !=
                    mainMenuForm.serialPortSupervisor.GetRawAccX(2))
                {
                    iPitchRollSensorNotRuningCounter = 0;
                }
                else
                {
                    iPitchRollSensorNotRuningCounter++;
                }
                fPreviousAccXPitchRoll =
                    mainMenuForm.serialPortSupervisor.GetRawAccX(2);

                if (fPreviousAccXArticBoom !=
                    mainMenuForm.serialPortSupervisor.GetRawAccX(3))
                {
                    iArticBoomSensorNotRuningCounter = 0;
                }
                else
                {
                    iArticBoomSensorNotRuningCounter++;
                }
                fPreviousAccXArticBoom =
                    mainMenuForm.serialPortSupervisor.GetRawAccX(3);

                if (fPreviousAccXArm !=
                    mainMenuForm.serialPortSupervisor.GetRawAccX(4))
                {
                    iArmSensorNotRuningCounter = 0;
                }
                else
                {
                    iArmSensorNotRuningCounter++;
                }
                fPreviousAccXArm = mainMenuForm.serialPortSupervisor.GetRawAccX(4);

                if (fPreviousAccXBucket !=
                    mainMenuForm.serialPortSupervisor.GetRawAccX(5))
                {
                    iBucketSensorNotRuningCounter = 0;
                }
                else
                {
                    iBucketSensorNotRuningCounter++;
                }
                fPreviousAccXBucket = mainMenuForm.serialPortSupervisor.GetRawAccX(5);

                if (fPreviousAccXTilt !=
                    mainMenuForm.serialPortSupervisor.GetRawAccX(6))
                {
                    iTiltSensorNotRuningCounter = 0;
                }
                else
                {
                    iTiltSensorNotRuningCounter++;
                }
                fPreviousAccXTilt =
                    mainMenuForm.serialPortSupervisor.GetRawAccX(6);


                // Any received sample marks the radio link as good again after earlier timeouts,
                // so the next redraw shows icons.
                bRadioSignalOK = true;

                iNumberOfSensorDataSamplesReceived++;

                // The temperature and battery voltage of all six sensors are refreshed on every
                // sample, installed or not; the link quality comes back through the out argument.
                fTemperatureCelcius_Boom = mainMenuForm.serialPortSupervisor.GetBoomSensorTemperature();
                fBatteryVoltage_Boom = mainMenuForm.serialPortSupervisor.GetBoomSensorBatteryVoltage(out BoomLQI);

                fTemperatureCelcius_Arm = mainMenuForm.serialPortSupervisor.GetArmSensorTemperature();
                fBatteryVoltage_Arm = mainMenuForm.serialPortSupervisor.GetArmSensorBatteryVoltage(out ArmLQI);

                fTemperatureCelcius_Bucket = mainMenuForm.serialPortSupervisor.GetBucketSensorTemperature();
                fBatteryVoltage_Bucket = mainMenuForm.serialPortSupervisor.GetBucketSensorBatteryVoltage(out BucketLQI);

                fTemperatureCelcius_ArticBoom = mainMenuForm.serialPortSupervisor.GetArticBoomSensorTemperature();
                fBatteryVoltage_ArticBoom =
                    mainMenuForm.serialPortSupervisor.GetArticBoomSensorBatteryVoltage(out ArticBoomLQI);

                fTemperatureCelcius_PRC = mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorTemperature();
                fBatteryVoltage_PRC =
                    mainMenuForm.serialPortSupervisor.GetPitchRollCompassSensorBatteryVoltage(out PitchRollCompassLQI);

                fTemperatureCelcius_Tilt = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorTemperature();
                fBatteryVoltage_Tilt = mainMenuForm.serialPortSupervisor.GetTiltBucketSensorBatteryVoltage(out TiltBucketLQI);

                //Refresh the ListBox immediately after the new info has arrived - 
                //..so we get a fast user response.

                if (iNumberOfSensorDataSamplesReceived == 1)
                {
                    RefreshListBox();
                }

                //Refreshes the ListBox if we have received 10 samples.

                if (iNumberOfSensorDataSamplesReceived >= iListBoxUpdateSensorDataSampleInterval)
                {
                    iNumberOfSensorDataSamplesReceived = 2; //Reset the counter to 2.

                    // Because the counter restarts at 2 and never returns to 1, every later redraw
                    // comes from this branch, once every 8 samples with an interval of 10.
                    RefreshListBox();
                }
            }

            bFinished = true;
        }

        /// <summary>
        /// Sets up the ListBox for this form.
        /// </summary>
        private void ListBoxSettings()
        {
            bListBoxSettings_called = true;

            var text = mainMenuForm.allTextStrings.Sensor_InstalledSensors;

            // For radio sensors the heading gets the current radio channel appended, read using
            // the six sensor slots the supervisor reports; wired sensors keep the plain heading.
            if (mainMenuForm.WiredSensorsConnected == false)
            {
                var radioChannel =
                    UsefulStringMethods.GetSensorRadioChannel(
                        mainMenuForm.ex.ReadCurrentRFchannel(mainMenuForm.serialPortSupervisor._SensorOneIs,
                            mainMenuForm.serialPortSupervisor._SensorTwoIs,
                            mainMenuForm.serialPortSupervisor._SensorThreeIs,
                            mainMenuForm.serialPortSupervisor._SensorFourIs,
                            mainMenuForm.serialPortSupervisor._SensorFiveIs,
                            mainMenuForm.serialPortSupervisor._SensorSixIs), mainMenuForm);

                text = text + "(" + radioChannel + "):";
            }

            // A new list box is built on every call, so each visit to the screen shows the stored
            // names as they are now. The second text is shown when the list has no rows.
            InstalledSensorsListBox = new TwoColumnListBox(this, text, mainMenuForm.allTextStrings.Sensor_NoSensorsText,
                mainMenuForm);

            //Built-in sensor
            if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm))
            {
                // The built-in accelerometer/gyro counts as an installed sensor for the list.
                // ButtonSettings subtracts it again while deciding on the New button, then adds it
                // back.
                iNumberOfInstalledSensors = iNumberOfInstalledSensors + 1;
            }


            if (iNumberOfInstalledSensors == 0)
            {
                InstalledSensorsListBox.DrawListBox(); //Just draws the listbox with the None available text.
            }
            else if (iNumberOfInstalledSensors > 0)
            {
                // Icon layout. X is VerticalDistance, since Point takes x first. Each icon's Y is
                // Offset plus offsetY times its row, and the row is the number of installed types
                // ahead of it in the order Boom, pitch-roll (either kind), ArticBoom, Arm (either
                // kind), Bucket, Tilt, which is the order GetSensors sorts the rows into.
                var Offset = SizeAndLocationClass.AdjustToScreenSize(136);
                var VerticalDistance = SizeAndLocationClass.AdjustToScreenSize(510, true);

                var offsetY = SizeAndLocationClass.AdjustToScreenSize(38);

                // Boom sorts first, so its icon is always on row 0.
                var BPIcon_Boom_Point = new Point(VerticalDistance, Offset); //.. normal position
                Point BPIcon_PRC_Point;

                //Indsat p.g.a. boom er sikr givet når PitchRoll skal bruges.
                if (bBoomSensor)
                {
                    BPIcon_PRC_Point = new Point(VerticalDistance, Offset + offsetY);
                }
                else
                {
                    BPIcon_PRC_Point = new Point(VerticalDistance, Offset);
                }

                Point BPIcon_ArticBoom_Point;
                // The ArticBoom row counts Boom and pitch-roll above it: both installed gives row
                // 2, either one gives row 1, neither gives row 0.
                if (bBoomSensor)
                {
                    if (bPitchRollCompassSensor || bPitchRollSensor)
                    {
                        BPIcon_ArticBoom_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                    }
                    else
                    {
                        BPIcon_ArticBoom_Point = new Point(VerticalDistance, Offset + offsetY);
                    }
                }
                else if (bPitchRollCompassSensor || bPitchRollSensor)
                {
                    BPIcon_ArticBoom_Point = new Point(VerticalDistance, Offset + offsetY);
                }
                else
                {
                    BPIcon_ArticBoom_Point = new Point(VerticalDistance, Offset);
                }

                Point BPIcon_Arm_Point;
                // The Arm row is the number of Boom, pitch-roll and ArticBoom installed, from 0 to
                // 3. For example, Boom and ArticBoom without pitch-roll give Offset + 2 * offsetY.
                if (bBoomSensor)
                {
                    if (bPitchRollCompassSensor || bPitchRollSensor)
                    {
                        if (bArticBoomSensor)
                        {
                            BPIcon_Arm_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                        }
                        else
                        {
                            BPIcon_Arm_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                        }
                    }
                    else if (bArticBoomSensor)
                    {
                        BPIcon_Arm_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                    }
                    else
                    {
                        BPIcon_Arm_Point = new Point(VerticalDistance, Offset + offsetY);
                    }
                }
                else if (bPitchRollCompassSensor || bPitchRollSensor)
                {
                    if (bArticBoomSensor)
                    {
                        BPIcon_Arm_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                    }
                    else
                    {
                        BPIcon_Arm_Point = new Point(VerticalDistance, Offset + offsetY);
                    }
                }
                else if (bArticBoomSensor)
                {
                    BPIcon_Arm_Point = new Point(VerticalDistance, Offset + offsetY);
                }
                else
                {
                    BPIcon_Arm_Point = new Point(VerticalDistance, Offset);
                }


                Point BPIcon_Bucket_Point;
                // The Bucket row counts Boom, pitch-roll, ArticBoom and Arm above it. Example at a
                // scale where AdjustToScreenSize returns its input: with Boom, Arm and Bucket
                // installed the Bucket is on row 2, so Y = 136 + 2 * 38 = 212.
                if (bBoomSensor)
                {
                    if (bPitchRollCompassSensor || bPitchRollSensor)
                    {
                        if (bArticBoomSensor)
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY * 4);
                            }
                            else
                            {
                                BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                            }
                        }
                        else if (bArmSensor || bArmLaserSensor)
                        {
                            BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                        }
                        else
                        {
                            BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                        }
                    }
                    else if (bArticBoomSensor)
                    {
                        if (bArmSensor || bArmLaserSensor)
                        {
                            BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                        }
                        else
                        {
                            BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                        }
                    }
                    else if (bArmSensor || bArmLaserSensor)
                    {
                        BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                    }
                    else
                    {
                        BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY);
                    }
                }
                else if (bPitchRollCompassSensor || bPitchRollSensor)
                {
                    if (bArticBoomSensor)
                    {
                        if (bArmSensor || bArmLaserSensor)
                        {
                            BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                        }
                        else
                        {
                            BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                        }
                    }
                    else if (bArmSensor || bArmLaserSensor)
                    {
                        BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                    }
                    else
                    {
                        BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY);
                    }
                }
                else if (bArticBoomSensor)
                {
                    if (bArmSensor || bArmLaserSensor)
                    {
                        BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                    }
                    else
                    {
                        BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY);
                    }
                }
                else if (bArmSensor || bArmLaserSensor)
                {
                    BPIcon_Bucket_Point = new Point(VerticalDistance, Offset + offsetY);
                }
                else
                {
                    BPIcon_Bucket_Point = new Point(VerticalDistance, Offset);
                }

                Point BPIcon_Tilt_Point;
                // The Tilt row counts Boom, pitch-roll, ArticBoom, Arm and Bucket above it, from 0
                // to 5; with all five installed it sits at Offset + 5 * offsetY.
                if (bBoomSensor)
                {
                    if (bPitchRollCompassSensor || bPitchRollSensor)
                    {
                        if (bArticBoomSensor)
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                if (bBucketSensor)
                                {
                                    BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 5);
                                }
                                else
                                {
                                    BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 4);
                                }
                            }
                            else if (bBucketSensor)
                            {
                                BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 4);
                            }
                            else
                            {
                                BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                            }
                        }
                        else if (bArmSensor || bArmLaserSensor)
                        {
                            if (bBucketSensor)
                            {
                                BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 4);
                            }
                            else
                            {
                                BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                            }
                        }
                        else if (bBucketSensor)
                        {
                            BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                        }
                        else
                        {
                            BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                        }
                    }
                    else if (bArticBoomSensor)
                    {
                        if (bArmSensor || bArmLaserSensor)
                        {
                            if (bBucketSensor)
                            {
                                BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 4);
                            }
                            else
                            {
                                BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                            }
                        }
                        else if (bBucketSensor)
                        {
                            BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                        }
                        else
                        {
                            BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                        }
                    }
                    else if (bArmSensor || bArmLaserSensor)
                    {
                        if (bBucketSensor)
                        {
                            BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                        }
                        else
                        {
                            BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                        }
                    }
                    else if (bBucketSensor)
                    {
                        BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                    }
                    else
                    {
                        BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY);
                    }
                }
                else if (bPitchRollCompassSensor || bPitchRollSensor)
                {
                    if (bArticBoomSensor)
                    {
                        if (bArmSensor || bArmLaserSensor)
                        {
                            if (bBucketSensor)
                            {
                                BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 4);
                            }
                            else
                            {
                                BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                            }
                        }
                        else if (bBucketSensor)
                        {
                            BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                        }
                        else
                        {
                            BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                        }
                    }
                    else if (bArmSensor || bArmLaserSensor)
                    {
                        if (bBucketSensor)
                        {
                            BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                        }
                        else
                        {
                            BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                        }
                    }
                    else if (bBucketSensor)
                    {
                        BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                    }
                    else
                    {
                        BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY);
                    }
                }
                else if (bArticBoomSensor)
                {
                    if (bArmSensor || bArmLaserSensor)
                    {
                        if (bBucketSensor)
                        {
                            BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 3);
                        }
                        else
                        {
                            BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                        }
                    }
                    else if (bBucketSensor)
                    {
                        BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                    }
                    else
                    {
                        BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY);
                    }
                }
                else if (bArmSensor || bArmLaserSensor)
                {
                    if (bBucketSensor)
                    {
                        BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY * 2);
                    }
                    else
                    {
                        BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY);
                    }
                }
                else if (bBucketSensor)
                {
                    BPIcon_Tilt_Point = new Point(VerticalDistance, Offset + offsetY);
                }
                else
                {
                    BPIcon_Tilt_Point = new Point(VerticalDistance, Offset);
                }


//Add built in sensor to the sensor name array
                if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm))
                {
                    // The built-in sensor is appended after the sorted stored names, so its row
                    // comes last and moves no icon rows. A null array becomes a one-item list.
                    var list = sSensorNames == null ? new List<string>() : new List<string>(sSensorNames);
                    list.Add(mainMenuForm.allTextStrings.GNSS_BuiltInSensor);
                    sSensorNames = list.ToArray();
                }


//Ifs and Elses which draws the nessessary info on the listbox.
                foreach (var iSensorCode in sSensorNames)
                {
                    // Rows are added in array order, each with the type text in the first column
                    // and the serial number in the second, so row positions match the icon rows
                    // worked out above.
                    if (iSensorCode == mainMenuForm.ex.PitchRollCompassSensorString)
                    {
                        if (bDRAW_BatteryIcon)
                        {
                            // Each icon starts at status Low_1. When a good radio signal is
                            // already known, it is drawn at once with the status from the cached
                            // voltage and temperature; otherwise "..." is drawn 8 pixels above the
                            // icon point as a placeholder.
                            BPIcon_PRC = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1,
                                Graphics_ZalriViaForm, BPIcon_PRC_Point);

                            if (bRadioSignalOK)
                            {
                                BPIcon_PRC.DrawBatteryIcon(
                                    mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_PRC,
                                        fTemperatureCelcius_PRC));
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f,
                                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                    BPIcon_PRC_Point.X, BPIcon_PRC_Point.Y - 8);
                            }
                        }

                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRollCompass);

                        InstalledSensorsListBox.AddItemSecondColum(
                            ReturnSerial(mainMenuForm.allTextStrings.Sensor_PitchRollCompass));
                    }
                    else if (iSensorCode == mainMenuForm.ex.PitchRollSensorString)
                    {
                        // Shares BPIcon_PRC and its point with the pitch-roll-compass row, which
                        // is why RefreshListBox draws that icon for either type.
                        if (bDRAW_BatteryIcon)
                        {
                            BPIcon_PRC = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1,
                                Graphics_ZalriViaForm, BPIcon_PRC_Point);

                            if (bRadioSignalOK)
                            {
                                BPIcon_PRC.DrawBatteryIcon(
                                    mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_PRC,
                                        fTemperatureCelcius_PRC));
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f,
                                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                    BPIcon_PRC_Point.X, BPIcon_PRC_Point.Y - 8);
                            }
                        }

                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll);

                        InstalledSensorsListBox.AddItemSecondColum(
                            ReturnSerial(mainMenuForm.allTextStrings.Sensor_PitchRoll));
                    }
                    else if (iSensorCode == mainMenuForm.ex.BoomSensorString)
                    {
                        if (bDRAW_BatteryIcon)
                        {
                            BPIcon_Boom = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1,
                                Graphics_ZalriViaForm, BPIcon_Boom_Point);

                            if (bRadioSignalOK)
                            {
                                BPIcon_Boom.DrawBatteryIcon(
                                    mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Boom,
                                        fTemperatureCelcius_Boom));
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f,
                                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                    BPIcon_Boom_Point.X, BPIcon_Boom_Point.Y - 8);
                            }
                        }

                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Boom);

                        InstalledSensorsListBox.AddItemSecondColum(
                            ReturnSerial(mainMenuForm.allTextStrings.Sensor_Boom));
                    }
                    else if (iSensorCode == mainMenuForm.ex.ArticBoomSensorString)
                    {
                        if (bDRAW_BatteryIcon)
                        {
                            BPIcon_ArticBoom = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1,
                                Graphics_ZalriViaForm, BPIcon_ArticBoom_Point);

                            if (bRadioSignalOK)
                            {
                                BPIcon_ArticBoom.DrawBatteryIcon(
                                    mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(
                                        fBatteryVoltage_ArticBoom, fTemperatureCelcius_ArticBoom));
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f,
                                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                    BPIcon_ArticBoom_Point.X, BPIcon_ArticBoom_Point.Y - 8);
                            }
                        }

                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_ArticBoom);

                        InstalledSensorsListBox.AddItemSecondColum(
                            ReturnSerial(mainMenuForm.allTextStrings.Sensor_ArticBoom));
                    }

                    else if (iSensorCode == mainMenuForm.ex.ArmSensorString)
                    {
                        if (bDRAW_BatteryIcon)
                        {
                            BPIcon_Arm = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1,
                                Graphics_ZalriViaForm, BPIcon_Arm_Point);

                            if (bRadioSignalOK)
                            {
                                BPIcon_Arm.DrawBatteryIcon(
                                    mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Arm,
                                        fTemperatureCelcius_Arm));
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f,
                                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                    BPIcon_Arm_Point.X, BPIcon_Arm_Point.Y - 8);
                            }
                        }

                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Arm);

                        InstalledSensorsListBox.AddItemSecondColum(
                            ReturnSerial(mainMenuForm.allTextStrings.Sensor_Arm));
                    }

                    //Built-in sensor
                    else if (iSensorCode == mainMenuForm.allTextStrings.GNSS_BuiltInSensor)
                    {
                        // The built-in row takes its serial number from the GNSS rover's built-in
                        // sensor component, not from stored sensor settings, and gets no battery
                        // icon.
                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.GNSS_BuiltInSensor);
                        InstalledSensorsListBox.AddItemSecondColum(mainMenuForm.GnssController.rover
                            .Components[GnssRoverComponent.BuiltInSensor].SerialNumber);
                    }

                    else if (iSensorCode == mainMenuForm.ex.ArmLaserSensorString)
                    {
                        // Arm laser reuses BPIcon_Arm and the arm point, matching RefreshListBox,
                        // which draws the arm icon for either type.
                        if (bDRAW_BatteryIcon)
                        {
                            BPIcon_Arm = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1,
                                Graphics_ZalriViaForm, BPIcon_Arm_Point);

                            if (bRadioSignalOK)
                            {
                                BPIcon_Arm.DrawBatteryIcon(
                                    mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Arm,
                                        fTemperatureCelcius_Arm));
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f,
                                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                    BPIcon_Arm_Point.X, BPIcon_Arm_Point.Y - 8);
                            }
                        }

                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_ArmLaser);

                        InstalledSensorsListBox.AddItemSecondColum(
                            ReturnSerial(mainMenuForm.allTextStrings.Sensor_ArmLaser));
                    }
                    else if (iSensorCode == mainMenuForm.ex.ArticArmSensorString)
                    {
                        // ArticArm rows get no battery icon. Their serial comes from ReturnSerial,
                        // whose switch has no ArticArm case.
                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_ArticArm);

                        InstalledSensorsListBox.AddItemSecondColum(
                            ReturnSerial(mainMenuForm.allTextStrings.Sensor_ArticArm));
                    }
                    else if (iSensorCode == mainMenuForm.ex.BucketSensorString)
                    {
                        if (bDRAW_BatteryIcon)
                        {
                            BPIcon_Bucket = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1,
                                Graphics_ZalriViaForm, BPIcon_Bucket_Point);

                            if (bRadioSignalOK)
                            {
                                BPIcon_Bucket.DrawBatteryIcon(
                                    mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Bucket,
                                        fTemperatureCelcius_Bucket));
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f,
                                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                    BPIcon_Bucket_Point.X, BPIcon_Bucket_Point.Y - 8);
                            }
                        }

                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Bucket);

                        InstalledSensorsListBox.AddItemSecondColum(
                            ReturnSerial(mainMenuForm.allTextStrings.Sensor_Bucket));
                    }
                    else if (iSensorCode == mainMenuForm.ex.TiltBucketSensorString)
                    {
                        if (bDRAW_BatteryIcon)
                        {
                            BPIcon_Tilt = new BatteryPowerIcon(true, enumBatteryPowerStatus.Low_1,
                                Graphics_ZalriViaForm, BPIcon_Tilt_Point);

                            if (bRadioSignalOK)
                            {
                                BPIcon_Tilt.DrawBatteryIcon(
                                    mainMenuForm.serialPortSupervisor.ReturnBatteryPowerStatus(fBatteryVoltage_Tilt,
                                        fTemperatureCelcius_Tilt));
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("...", FontClass.Font_Regular_22f,
                                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                    BPIcon_Tilt_Point.X, BPIcon_Tilt_Point.Y - 8);
                            }
                        }

                        InstalledSensorsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_TiltBucket);

                        InstalledSensorsListBox.AddItemSecondColum(
                            ReturnSerial(mainMenuForm.allTextStrings.Sensor_TiltBucket));
                    }
                }
            }
            // In dredger modes the current excavator's rotation sensors are added after all other
            // rows. This happens outside the installed-count check, so they appear even with no
            // stored sensors. Select and Info treat rows whose item tag is a
            // USDigitalAbsoluteEncoderClass as rotation sensors.
            if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
            {
                var rtk_sensors = mainMenuForm.ex.GetAllRotationSensors(mainMenuForm,
                    mainMenuForm.ex.GetCurrentExcavatorName);
                InstalledSensorsListBox.AddItems(rtk_sensors);
            }

            InstalledSensorsListBox.FirstSmallHeading = mainMenuForm.allTextStrings.String_Type + ":";
            InstalledSensorsListBox.SecondSmallHeading = mainMenuForm.allTextStrings.Sensor_SerialNumber + ":";

            if (bDRAW_BatteryIcon)
            {
                InstalledSensorsListBox.ThirdSmallHeading = mainMenuForm.allTextStrings.String_Type + ":";
            }


            //Built-in sensor
            if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm))
            {
                // When the built-in pitch and roll are in use, the external pitch-roll rows are
                // shown faded; otherwise the built-in row is faded. Fading works by row index, so
                // it has to run after every row has been added.
                if (mainMenuForm.ex.ReadUseBuiltInPitchAndRoll(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
                {
                    for (var i = 0; i < InstalledSensorsListBox.NumberOfItems; i++)
                    {
                        if (InstalledSensorsListBox.ItemName(i) == mainMenuForm.allTextStrings.Sensor_PitchRoll ||
                            InstalledSensorsListBox.ItemName(i) ==
                            mainMenuForm.allTextStrings.Sensor_PitchRollCompass)
                        {
                            InstalledSensorsListBox.fadedItems.Add(i);
                        }
                    }
                }
                else
                {
                    for (var i = 0; i < InstalledSensorsListBox.NumberOfItems; i++)
                    {
                        if (InstalledSensorsListBox.ItemName(i) == mainMenuForm.allTextStrings.GNSS_BuiltInSensor)
                        {
                            InstalledSensorsListBox.fadedItems.Add(i);
                        }
                    }
                }
            }

            // Tilt bucket rows are faded when tilt is not active for the current setup.
            if (!UsefulBoolMethods.TiltSensorActive(mainMenuForm))
            {
                for (var i = 0; i < InstalledSensorsListBox.NumberOfItems; i++)
                {
                    if (InstalledSensorsListBox.ItemName(i) == mainMenuForm.allTextStrings.Sensor_TiltBucket)
                    {
                        InstalledSensorsListBox.fadedItems.Add(i);
                    }
                }
            }
        }

        /// <summary>
        /// Returns serial number of selected sensor type.
        /// </summary>
        /// <param name="sensorName"></param>
        /// <returns></returns>
        private string ReturnSerial(string sensorName)
        {
            // Converts the display name back to a sensor type, then reads the stored serial number
            // under that type's storage key. Any type without a case in the switch returns an
            // empty string.
            var sensor = UsefulEnumConverter.GetTypeOfSensor(sensorName, mainMenuForm);

            switch (sensor)
            {
                case enumTypeOfSensor.BoomSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.BoomSensorString);
                case enumTypeOfSensor.ArticBoomSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArticBoomSensorString);
                case enumTypeOfSensor.ArmSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArmSensorString);
                case enumTypeOfSensor.ArmLaserSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.ArmLaserSensorString);
                case enumTypeOfSensor.BucketSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.BucketSensorString);
                case enumTypeOfSensor.PitchRollSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.PitchRollSensorString);
                case enumTypeOfSensor.PitchRollCompassSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.PitchRollCompassSensorString);
                case enumTypeOfSensor.TiltBucketSensor:
                    return mainMenuForm.ex.ReadSensorSerialNumber(mainMenuForm.ex.TiltBucketSensorString);
                default:
                    return "";
            }
        }


        /// <summary>
        /// Sets up the Button's for this form.
        /// </summary>
        private void ButtonSettings()
        {
            // A null name array becomes an empty one, so the Length checks below and in the button
            // handlers need no null test.
            if (sSensorNames == null)
            {
                sSensorNames = new string[0];
            }

            //Used in starting SensorInfo button.
            for (var i = 0; i < sSensorNames.Length; i++)
            {
                // Sets the Included flags from the sorted names. An arm laser counts as an arm, so
                // the Info and Advanced buttons accept either kind.
                if (sSensorNames[i] == mainMenuForm.ex.BoomSensorString)
                {
                    bBoomSensorIncluded = true;
                }
                else if (sSensorNames[i] == mainMenuForm.ex.ArmSensorString)
                {
                    bArmSensorIncluded = true;
                }
                else if (sSensorNames[i] == mainMenuForm.ex.ArmLaserSensorString)
                {
                    bArmSensorIncluded = true;
                }
                else if (sSensorNames[i] == mainMenuForm.ex.BucketSensorString)
                {
                    bBucketSensorIncluded = true;
                }
            }

            //Select sensor button.
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            SelectButton.Pressed += SelectButton_Pressed;
            SelectButton.BringToFront();

            //New sensor button.
            NewSensorButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);

            // The built-in sensor is taken out of the count only for the New button decision, so
            // the limits below count stored sensors. It is added back further down.
            if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm))
            {
                iNumberOfInstalledSensors--;
            }
            // Up to 5 stored sensors: this block hides New only on a machine without an artic boom
            // or artic arm, in dredger mode, when pitch-roll, boom without ArticBoom, arm, bucket
            // and tilt bucket are all installed, which is the full five-sensor set. Any other
            // combination leaves it visible here.
            if (iNumberOfInstalledSensors <= 5)
            {
                // (machine types with an artic boom or artic arm still take a sensor more)
                CurrentExcavatorType currentExcavatorType = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);
                if (currentExcavatorType != CurrentExcavatorType.ExcavatorWithArticBoom &&
                    currentExcavatorType != CurrentExcavatorType.ExcavatorWithArticArm &&
                    currentExcavatorType != CurrentExcavatorType.ExcavatorWithArticBoomAndArm)
                {
                    if (bPitchRollCompassSensor || bPitchRollSensor)
                    {
                        if (bBoomSensor && !bArticBoomSensor) //else no new sensors can be made
                        {
                            if (bArmSensor || bArmLaserSensor)
                            {
                                if (bBucketSensor &&
                                    bTiltBucketSensor)
                                {
                                    if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                                    {
                                        // Both branches hide the button, so in dredger mode it is
                                        // hidden as soon as the list has at least one row. With no
                                        // rows it stays visible.
                                        for (var i = 0; i < InstalledSensorsListBox.NumberOfItems; i++)
                                        {
                                            if (InstalledSensorsListBox.ItemName(i) ==
                                                mainMenuForm.allTextStrings.Sensor_CutterHeadRotation)
                                            {
                                                NewSensorButton.Visible = false;
                                            }
                                            else
                                            {
                                                NewSensorButton.Visible = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (iNumberOfInstalledSensors >= 6)
            {
                // With 6 or more stored sensors, New is hidden only in dredger mode and only when
                // the list has rows, through the same loop as above.
                if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                {
                    for (var i = 0; i < InstalledSensorsListBox.NumberOfItems; i++)
                    {
                        if (InstalledSensorsListBox.ItemName(i) ==
                            mainMenuForm.allTextStrings.Sensor_CutterHeadRotation)
                        {
                            NewSensorButton.Visible = false;
                        }
                        else
                        {
                            NewSensorButton.Visible = false;
                        }
                    }
                }
            }

            // With wired sensors New is always hidden. The position button is created only when a
            // tilt bucket sensor is installed, and SelectedIndexChanged then shows it for bucket
            // and tilt rows.
            if (mainMenuForm.WiredSensorsConnected)
            {
                NewSensorButton.Visible = false;

                if (bTiltBucketSensor)
                {
                    WiredSensorPositionButton =
                        mainMenuForm.gmc.buttonMet.GetWiredSensorPositionButton(mainMenuForm, this);

                    WiredSensorPositionButton.Pressed += WiredSensorPositionButtonOnPressed;
                }
            }

            //Built-in sensor
            if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm))
            {
                // Adds the built-in sensor back, so the shared count again matches the list rows.
                iNumberOfInstalledSensors++;
            }


            NewSensorButton.Pressed += NewButton_Pressed;

            //Delete sensor button.
            DeleteSensorButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            DeleteSensorButton.Pressed += DeleteButton_Pressed;

            //SENSOR INFO BUTTON
            SensorInfoButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1),
                ImageFileRetriever.information1_128x128(), mainMenuForm.allTextStrings.Sensor_Status);

            // An empty name array, which means not even the built-in sensor, hides Sensor Info.
            // The check below also hides it unless boom, bucket and arm are all present.
            if (sSensorNames.Length < 1) //no data availatble
            {
                SensorInfoButton.Visible = false;
            }

            SensorInfoButton.Pressed += SensorInfoButton_Pressed;
            SensorInfoButton.BringToFront();

            if (bBoomSensorIncluded == false || bBucketSensorIncluded == false || bArmSensorIncluded == false)
            {
                SensorInfoButton.Visible = false;
            }

            //ADVANCED SENSOR SETTINGS BUTTON
            AdvancedSettingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1),
                ImageFileRetriever.gear_preferences_128x128(), mainMenuForm.allTextStrings.Sensor_Advanced);

            // Advanced settings need boom, bucket and arm, plus an empty result from
            // CheckExcavatorSettingsOKBeforeDigging. Any returned entry hides the button.
            if (bBoomSensorIncluded && bBucketSensorIncluded && bArmSensorIncluded)
            {
                if (mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm).Length == 0)
                {
                    AdvancedSettingsButton.Visible = true;
                }
                else
                {
                    AdvancedSettingsButton.Visible = false;
                }
            }
            else
            {
                AdvancedSettingsButton.Visible = false;
            }

            AdvancedSettingsButton.Pressed += AdvancedSettingsButton_Pressed;

            //UPDATE
            if (mainMenuForm.WiredSensorsConnected && mainMenuForm.bjornsSensorStartupStatus ==
                BjornsSensorStartupStatusEnum.StartupverificationFinished)
            {
                // The update button exists only for wired sensors after startup verification has
                // finished. It is created before the check and hidden when no newer firmware is
                // found; a newer version also sets the main menu's update flag.
                UpdateButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                    mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 6, 1),
                    ImageFileRetriever.Chip(), mainMenuForm.allTextStrings.Sensor_Update);

                // Checks the sensors in the wired sensor tree for newer firmware now, while the
                // screen is being built.
                firmwareUpdate = new WiredSensorFirmwareUpdate(mainMenuForm.serialPortSupervisor.WiredSensorLogic.SensorTree.Sensors);
                firmwareUpdate.CheckForUpdate();

                if (firmwareUpdate.IsNewVersionAvailable)
                {
                    mainMenuForm.IsFirmWareUpdateavailable = true;
                }
                else
                {
                    UpdateButton.Visible = false;
                }

                UpdateButton.Pressed += UpdateButton_Pressed;
            }

            //return
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            //..Import sensor chain button
            ImportButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1),
                ImageFileRetriever.import1(), "Import");
            ImportButton.Pressed += ImportButton_Pressed;

            // Import is shown only when no names are present and the current excavator is named
            // "Test".
            if (!(sSensorNames.Length == 0 && mainMenuForm.ex.GetCurrentExcavatorName == "Test"))
            {
                ImportButton.Visible = false;
            }

            // With no names, Delete and Select are hidden, since their handlers read the selected
            // row.
            if (sSensorNames.Length < 1)
            {
                DeleteSensorButton.Visible = false;

                SelectButton.Visible = false;
            }
        }

        #region Get sensor No/Select

        private enumTypeOfSensor GetSelectedItem()
        {
            // Default for rows that match no known display name, such as the built-in sensor,
            // ArticArm or a rotation sensor.
            var returnValue = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

            if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_PitchRollCompass)
            {
                returnValue = enumTypeOfSensor.PitchRollCompassSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_PitchRoll)
            {
                returnValue = enumTypeOfSensor.PitchRollSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Boom)
            {
                returnValue = enumTypeOfSensor.BoomSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Arm)
            {
                // In wheel loader, doser, dredger or drain plow mode an arm row is treated as the
                // pitch-roll sensor. GetTypeOfSensor and SensorInfoButton_Pressed repeat this
                // mapping, so all three must stay in step.
                returnValue = UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode)
                    ? enumTypeOfSensor.PitchRollSensor
                    : enumTypeOfSensor.ArmSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_ArmLaser)
            {
                returnValue = UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode)
                    ? enumTypeOfSensor.PitchRollSensor
                    : enumTypeOfSensor.ArmLaserSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Bucket)
            {
                returnValue = enumTypeOfSensor.BucketSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_TiltBucket)
            {
                returnValue = enumTypeOfSensor.TiltBucketSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_ArticBoom)
            {
                returnValue = enumTypeOfSensor.ArticBoomSensor;
            }

            return returnValue;
        }

        private void WiredSensorPositionButtonOnPressed(object sender, EventArgs e)
        {
            // Sets logging back to the software setting before leaving, as every navigation
            // handler does.
            mainMenuForm.LogSensorData = mainMenuForm.bLogSensorDataInSoftwareSettings;

            Enabled = false;

            // While startup verification is running, no position form opens: the
            // StartupCheckSensors error prompt is shown and this form stays disabled.
            if (mainMenuForm.bjornsSensorStartupStatus !=
                BjornsSensorStartupStatusEnum.StartupVerificationRunning)
            {
                var type = GetSelectedItem();

                // Pitch-roll types have no position mapping, so the NotValid error is shown and
                // both the form and the button are enabled again.
                if (type == enumTypeOfSensor.PitchRollCompassSensor || type == enumTypeOfSensor.PitchRollSensor)
                {
                    WiredSensorPositionButton.Enabled = false;
                    var errorPrompt = new GeneralErrorForm(this, ErrorState.NotValid);
                    errorPrompt.Visible = true;
                    errorPrompt.Activate();
                    Enabled = true;
                    WiredSensorPositionButton.Enabled = true;
                }
                else
                {
                    // Other types open PositionTypeMapping for the selected type; DisposeAndClose
                    // then removes the data subscriptions.
                    var sensorPositionForm = new PositionTypeMapping(mainMenuForm, type);
                    sensorPositionForm.Visible = true;
                    sensorPositionForm.Activate();
                    DisposeAndClose();
                }
            }
            else
            {
                var errorPrompt = new GeneralErrorForm(this, ErrorState.StartupCheckSensors);
                errorPrompt.Visible = true;
                errorPrompt.Activate();
            }
        }

        #endregion

        #region Button_Pressed methods.

        private void AllSensorInfoButton_Pressed(object sender, EventArgs e)
        {
            // Builds the list in the same top-to-bottom order as the rows. Either pitch-roll kind
            // is passed as PitchRollCompassSensor, and either arm kind as ArmLaserSensor.
            var types = new ArrayList();

            if (bBoomSensorIncluded)
            {
                types.Add(enumTypeOfSensor.BoomSensor);
            }

            if (bPitchRollCompassSensor || bPitchRollSensor)
            {
                types.Add(enumTypeOfSensor.PitchRollCompassSensor);
            }

            if (bArticBoomSensor)
            {
                types.Add(enumTypeOfSensor.ArticBoomSensor);
            }

            if (bArmSensorIncluded)
            {
                types.Add(enumTypeOfSensor.ArmLaserSensor);
            }

            if (bBucketSensorIncluded)
            {
                types.Add(enumTypeOfSensor.BucketSensor);
            }

            if (bTiltBucketSensor)
            {
                types.Add(enumTypeOfSensor.TiltBucketSensor);
            }

            // ArrayList.ToArray(Type) returns an Array of that element type, which lets the cast
            // to enumTypeOfSensor[] succeed.
            var allSensorInfoForm =
                new AllSensorsInfoForm(mainMenuForm, (enumTypeOfSensor[])types.ToArray(typeof(enumTypeOfSensor)));
            allSensorInfoForm.Visible = true;
            allSensorInfoForm.Activate();

            DisposeAndClose();
        }

        #region Select button

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // The sensor chain is restarted on every press, before the selected row is examined,
            // even when the press ends up staying on this screen.
            mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN(); //..restart sensor chain)
            mainMenuForm.LogSensorData = mainMenuForm.bLogSensorDataInSoftwareSettings;

            if (sSensorNames.Length != 0)
            {
                // Rotation sensor rows carry their encoder object as item tag, and it is passed on
                // to EnterRotationSensorForm.
                if (InstalledSensorsListBox.itemTag[InstalledSensorsListBox.SelectedIndex] is
                    USDigitalAbsoluteEncoderClass)
                {
                    var enterRotationSensor =
                        new EnterRotationSensorForm(mainMenuForm,
                            (USDigitalAbsoluteEncoderClass)InstalledSensorsListBox.itemTag[
                                InstalledSensorsListBox.SelectedIndex]);
                    enterRotationSensor.Visible = true;
                    enterRotationSensor.Activate();

                    DisposeAndClose();
                }

                //Built-in sensor
                else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.GNSS_BuiltInSensor)
                {
                    var enterBuiltInSensor =
                        new EnterBuiltInSensorForm(mainMenuForm);
                    enterBuiltInSensor.Visible = true;
                    enterBuiltInSensor.Activate();

                    DisposeAndClose();
                }

                else
                {
                    // For other rows the form is disabled and stops listening to sensor data
                    // before the type is worked out. A branch that stays on this screen must
                    // subscribe again and re-enable it.
                    var bOriginPitchRoll = false;

                    Enabled = false;

                    if (mainMenuForm != null)
                    {
                        mainMenuForm.serialPortSupervisor.NewSensorData -=
                            serialPortSupervisor_NewSensorData;
                    }

                    if (mainMenuForm != null)
                    {
                        mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -=
                            serialPortSupervisor_SerialPortReadTimeOutException;
                    }

                    // Also sets currentSensorEnum. bOriginPitchRoll comes back true only for the
                    // two pitch-roll rows; arm rows remapped to PitchRollSensor leave it false.
                    bOriginPitchRoll = GetTypeOfSensor(bOriginPitchRoll);

                    if (currentSensorEnum == enumTypeOfSensor.TiltBucketSensor)
                    {
                        // For tilt buckets the bucket type decides the outcome. Rotortilt stays
                        // here and restores the subscriptions. Tilt and drill open
                        // EnterSensorForm. Regular shows the Sensor_NoTiltBucket message, and this
                        // form is left disabled and unsubscribed.
                        switch (mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()))
                        {
                            case TypeOfBucketEnum.rotortilt:
                                Enabled = true;
                                mainMenuForm.serialPortSupervisor.NewSensorData +=
                                    serialPortSupervisor_NewSensorData;
                                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException +=
                                    serialPortSupervisor_SerialPortReadTimeOutException;
                                break;

                            case TypeOfBucketEnum.tilt:
                            case TypeOfBucketEnum.drill:

                                var enterTiltSensor =
                                    new EnterSensorForm(mainMenuForm, currentSensorEnum);
                                enterTiltSensor.Visible = true;
                                enterTiltSensor.Activate();
                                DisposeAndClose();
                                break;

                            case TypeOfBucketEnum.Regular:
                                var tooLate = new TellThingsHaveBeenChosenForm(this, mainMenuForm,
                                    mainMenuForm.allTextStrings.Sensor_NoTiltBucketFirstPart,
                                    mainMenuForm.allTextStrings.Sensor_NoTiltBucketSecondPart);
                                tooLate.Visible = true;
                                tooLate.Activate();
                                break;
                        }
                    }
                    else
                    {
                        // A real pitch-roll row in wheel loader, doser, dredger or drain plow mode
                        // only re-enables the form, and the data handlers stay removed. Every
                        // other type opens EnterSensorForm.
                        if (bOriginPitchRoll == true &&
                            UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                        {
                            Enabled = true;
                        }
                        else
                        {
                            var enterSensor = new EnterSensorForm(mainMenuForm, currentSensorEnum);
                            enterSensor.Visible = true;
                            enterSensor.Activate();
                            DisposeAndClose();
                        }
                    }
                }
            }
        }

        private bool GetTypeOfSensor(bool bOriginPitchRoll)
        {
            // Returns the passed flag, set to true for the two pitch-roll rows. Rows that match
            // nothing, such as ArticArm, leave currentSensorEnum at its previous value.
            if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_PitchRollCompass)
            {
                bOriginPitchRoll = true;
                currentSensorEnum = enumTypeOfSensor.PitchRollCompassSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_PitchRoll)
            {
                bOriginPitchRoll = true;
                currentSensorEnum = enumTypeOfSensor.PitchRollSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Boom)
            {
                currentSensorEnum = enumTypeOfSensor.BoomSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Arm)
            {
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                    currentSensorEnum = enumTypeOfSensor.PitchRollSensor;
                else
                    currentSensorEnum = enumTypeOfSensor.ArmSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_ArmLaser)
            {
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                    currentSensorEnum = enumTypeOfSensor.PitchRollSensor;
                else
                    currentSensorEnum = enumTypeOfSensor.ArmLaserSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Bucket)
            {
                currentSensorEnum = enumTypeOfSensor.BucketSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_TiltBucket)
            {
                currentSensorEnum = enumTypeOfSensor.TiltBucketSensor;
            }
            else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_ArticBoom)
            {
                currentSensorEnum = enumTypeOfSensor.ArticBoomSensor;
            }
            return bOriginPitchRoll;
        }

        #endregion

        #region New button

        private void NewButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.LogSensorData = mainMenuForm.bLogSensorDataInSoftwareSettings;

            Enabled = false;

            // New, Delete and Advanced all refuse to leave while startup verification is running
            // and show the StartupCheckSensors error instead; in that case this form stays
            // disabled.
            if (mainMenuForm.bjornsSensorStartupStatus !=
                BjornsSensorStartupStatusEnum.StartupVerificationRunning)
            {
                if (mainMenuForm != null)
                {
                    mainMenuForm.serialPortSupervisor.NewSensorData -=
                        serialPortSupervisor_NewSensorData;
                }

                if (mainMenuForm != null)
                {
                    mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -=
                        serialPortSupervisor_SerialPortReadTimeOutException;
                }

                var newOneSensor = new NewSensorWizard_Step1_SensorTypeForm(mainMenuForm);
                newOneSensor.Visible = true;
                newOneSensor.Activate();

                DisposeAndClose();
            }
            else
            {
                var errorPrompt = new GeneralErrorForm(this, ErrorState.StartupCheckSensors);
                errorPrompt.Visible = true;
                errorPrompt.Activate();
            }
        }

        #endregion

        #region Delete button

        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.LogSensorData = mainMenuForm.bLogSensorDataInSoftwareSettings;

            // Acts only when names exist; the selected row's display name is then translated to
            // its storage key for DeleteSensorYesNoForm.
            if (sSensorNames.Length != 0)
            {
                Enabled = false;

                if (mainMenuForm.bjornsSensorStartupStatus !=
                    BjornsSensorStartupStatusEnum.StartupVerificationRunning)
                {
                    if (mainMenuForm != null)
                    {
                        mainMenuForm.serialPortSupervisor.NewSensorData -=
                            serialPortSupervisor_NewSensorData;
                    }

                    if (mainMenuForm != null)
                    {
                        mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -=
                            serialPortSupervisor_SerialPortReadTimeOutException;
                    }

                    // Starts from the display name itself, which is kept unchanged for rows that
                    // match none of the names below, such as the built-in sensor or a rotation
                    // sensor.
                    var sensorName = InstalledSensorsListBox.ItemName(InstalledSensorsListBox.SelectedIndex);

                    if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_PitchRollCompass)
                    {
                        sensorName = mainMenuForm.ex.PitchRollCompassSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_PitchRoll)
                    {
                        sensorName = mainMenuForm.ex.PitchRollSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Boom)
                    {
                        sensorName = mainMenuForm.ex.BoomSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Arm)
                    {
                        sensorName = mainMenuForm.ex.ArmSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_ArmLaser)
                    {
                        sensorName = mainMenuForm.ex.ArmLaserSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Bucket)
                    {
                        sensorName = mainMenuForm.ex.BucketSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_TiltBucket)
                    {
                        sensorName = mainMenuForm.ex.TiltBucketSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_ArticArm)
                    {
                        sensorName = mainMenuForm.ex.ArticArmSensorString;
                    }
                    else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_ArticBoom)
                    {
                        sensorName = mainMenuForm.ex.ArticBoomSensorString;
                    }

                    var deleteOneForm = new DeleteSensorYesNoForm(mainMenuForm, sensorName);
                    deleteOneForm.Visible = true;
                    deleteOneForm.Activate();

                    DisposeAndClose();
                }
                else
                {
                    var errorPrompt = new GeneralErrorForm(this, ErrorState.StartupCheckSensors);
                    errorPrompt.Visible = true;
                    errorPrompt.Activate();
                }
            }
        }

        #endregion

        #region Sensor info button

        /// <summary>
        /// Opens the information form of the selected sensor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SensorInfoButton_Pressed(object sender, EventArgs e)
        {
            //if built in
            if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm) &&
                InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.GNSS_BuiltInSensor)
            {
                // The built-in sensor gets its own info form, without the startup verification
                // check used below.
                var builtInInfoForm = new InternalSensorInfoForm(mainMenuForm);

                builtInInfoForm.Visible = true;
                builtInInfoForm.Activate();

                DisposeAndClose();
            }
            else
            {
                if (mainMenuForm.WiredSensorsConnected)
                {
                    // For wired sensors, if environment preparation is complete, startup
                    // verification is marked finished first, so the status test below can pass on
                    // this press. Comparing the null-conditional chain with true treats a missing
                    // supervisor or wired logic as not finished.
                    var finish = (mainMenuForm.serialPortSupervisor?.WiredSensorLogic
                        ?.IsEnvironmentPreparationComplete == true);

                    if (finish)
                    {
                        mainMenuForm.serialPortSupervisor.WiredSensorLogic.CheckAndSetStartupVerificationFinished();
                    }
                }

                if (mainMenuForm.bjornsSensorStartupStatus !=
                    BjornsSensorStartupStatusEnum.StartupVerificationRunning)
                {
                    if (mainMenuForm?.serialPortSupervisor != null)
                    {
                        mainMenuForm.serialPortSupervisor.NewSensorData -=
                            serialPortSupervisor_NewSensorData;

                        mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -=
                            serialPortSupervisor_SerialPortReadTimeOutException;
                    }

                    // With no rows or no names, nothing opens and the form stays enabled, although
                    // the data subscriptions have already been removed by this point.
                    if (InstalledSensorsListBox.NumberOfItems > 0 && sSensorNames.Length != 0)
                    {
                        Enabled = false;

                        if (InstalledSensorsListBox.SelectedItemName ==
                            mainMenuForm.allTextStrings.Sensor_PitchRollCompass)
                        {
                            currentSensorEnum = enumTypeOfSensor.PitchRollCompassSensor;
                        }
                        else if (InstalledSensorsListBox.SelectedItemName ==
                                 mainMenuForm.allTextStrings.Sensor_PitchRoll)
                        {
                            currentSensorEnum = enumTypeOfSensor.PitchRollSensor;
                        }
                        else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Boom)
                        {
                            currentSensorEnum = enumTypeOfSensor.BoomSensor;
                        }
                        else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Arm)
                        {
                            if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                                currentSensorEnum = enumTypeOfSensor.PitchRollSensor;
                            else
                                currentSensorEnum = enumTypeOfSensor.ArmSensor;
                        }
                        else if (InstalledSensorsListBox.SelectedItemName ==
                                 mainMenuForm.allTextStrings.Sensor_ArmLaser)
                        {
                            if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                                currentSensorEnum =
                                    enumTypeOfSensor.PitchRollSensor;
                            else
                                currentSensorEnum = enumTypeOfSensor.ArmLaserSensor;
                        }
                        else if (InstalledSensorsListBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Bucket)
                        {
                            currentSensorEnum = enumTypeOfSensor.BucketSensor;
                        }
                        else if (InstalledSensorsListBox.SelectedItemName ==
                                 mainMenuForm.allTextStrings.Sensor_TiltBucket)
                        {
                            currentSensorEnum =
                                enumTypeOfSensor
                                    .TiltBucketSensor;
                        }
                        else if (InstalledSensorsListBox.SelectedItemName ==
                                 mainMenuForm.allTextStrings.Sensor_ArticBoom)
                        {
                            currentSensorEnum = enumTypeOfSensor.ArticBoomSensor;
                        }

                        // In wheel loader, doser, dredger or drain plow mode, a pitch-roll-compass
                        // row opens nothing and the form is re-enabled.
                        if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode) &&
                            currentSensorEnum == enumTypeOfSensor.PitchRollCompassSensor)
                        {
                            Enabled = true;
                        }
                        else
                        {
                            // Rotation sensor rows open their own info form with the encoder
                            // object and the row name; all others open SensorInfoForm for the
                            // resolved type.
                            if (InstalledSensorsListBox.itemTag[InstalledSensorsListBox.SelectedIndex] is
                                USDigitalAbsoluteEncoderClass)
                            {
                                var RTKinfo =
                                    new RotationSensorInfoForm(mainMenuForm,
                                        (USDigitalAbsoluteEncoderClass)
                                        InstalledSensorsListBox.itemTag[InstalledSensorsListBox.SelectedIndex],
                                        InstalledSensorsListBox.SelectedItemName);

                                RTKinfo.Visible = true;
                                RTKinfo.Activate();

                                DisposeAndClose();
                            }
                            else
                            {
                                var sensorInfo = new SensorInfoForm(mainMenuForm, currentSensorEnum, false,
                                    false);
                                sensorInfo.Visible = true;
                                sensorInfo.Activate();
                                DisposeAndClose();
                            }
                        }
                    }
                }
                else
                {
                    var errorPrompt = new GeneralErrorForm(this, ErrorState.StartupCheckSensors);
                    errorPrompt.Visible = true;
                    errorPrompt.Activate();
                }
            }
        }

        #endregion

        private void AdvancedSettingsButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.LogSensorData = mainMenuForm.bLogSensorDataInSoftwareSettings;

            Enabled = false;

            if (mainMenuForm.bjornsSensorStartupStatus !=
                BjornsSensorStartupStatusEnum.StartupVerificationRunning)
            {
                if (mainMenuForm != null)
                {
                    mainMenuForm.serialPortSupervisor.NewSensorData -=
                        serialPortSupervisor_NewSensorData;
                }

                if (mainMenuForm != null)
                {
                    mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -=
                        serialPortSupervisor_SerialPortReadTimeOutException;
                }
                // The chain restart happens after this form has stopped listening to the
                // supervisor's data and timeout events.
                mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN(); //..restart sensor chain)

                var advancedSettings = new AdvancedSensorSettingsForm(mainMenuForm, 0);
                advancedSettings.Visible = true;
                advancedSettings.Activate();

                DisposeAndClose();
            }
            else
            {
                var errorPrompt = new GeneralErrorForm(this, ErrorState.StartupCheckSensors);
                errorPrompt.Visible = true;
                errorPrompt.Activate();
            }
        }

//Back button.
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.LogSensorData = mainMenuForm.bLogSensorDataInSoftwareSettings;

            Enabled = false;

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }

            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.SerialPortReadTimeOutException -=
                    serialPortSupervisor_SerialPortReadTimeOutException;
            }

            // Back returns to the hardware settings screen; like Import, it leaves without
            // checking the startup verification status.
            var hardware = new HardwareSettingsForm(mainMenuForm);
            hardware.Visible = true;
            hardware.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Go to import sensor page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.LogSensorData = mainMenuForm.bLogSensorDataInSoftwareSettings;

            // Import opens the sensor chain import form; the button is visible only with no names
            // on the "Test" excavator.
            var importForm = new ImportSensorChainForm(mainMenuForm);
            importForm.Visible = true;
            importForm.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Asks for confirmation and opens the wired sensor firmware update.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateButton_Pressed(object sender, EventArgs e)
        {
            var updatePrompt = new YesOrNoForm(mainMenuForm, mainMenuForm.allTextStrings.Update_Firmware_Warning);
            // ShowDialog blocks until the user answers. Yes opens the firmware update form with
            // the update object prepared in ButtonSettings. Any other answer builds a fresh
            // SensorSettingsForm, which reads the sensors and subscribes again, before this one
            // closes.
            if (updatePrompt.ShowDialog() == DialogResult.Yes)
            {
                WiredSensorFirmwareUpdateForm =
                    new WiredSensorFirmwareUpdateForm(firmwareUpdate, mainMenuForm) { Visible = true };
                WiredSensorFirmwareUpdateForm.Activate();
                DisposeAndClose();
            }
            else
            {
                var sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
                sensorSettingsForm.Visible = true;
                sensorSettingsForm.Activate();
                DisposeAndClose();
            }
        }

        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private readonly IContainer components = null;

        /// <summary>
        /// Created in ButtonSettings only when the update button is, and passed on by
        /// UpdateButton_Pressed.
        /// </summary>
        private ISoftwareUpdate firmwareUpdate;

        //BatteryPower added and used to replace LB_SensorInfo.
        private BatteryPowerIcon BPIcon_Boom;

        /// <summary>
        /// ListBoxSettings creates the icons for installed rows and RefreshListBox redraws them;
        /// BPIcon_PRC serves both pitch-roll kinds and BPIcon_Arm both arm kinds.
        /// </summary>
        private BatteryPowerIcon BPIcon_PRC;
        private BatteryPowerIcon BPIcon_ArticBoom;
        private BatteryPowerIcon BPIcon_Arm;
        private BatteryPowerIcon BPIcon_Bucket;
        private BatteryPowerIcon BPIcon_Tilt;

        #region Buttons

        /// <summary>
        /// ButtonSettings creates the buttons. WiredSensorPositionButton stays null unless wired
        /// sensors and a tilt bucket are present, which is why SelectedIndexChanged and
        /// DisposeAndClose test it for null.
        /// </summary>
        private PictureBoxButton AdvancedSettingsButton;

        private PictureBoxButton ImportButton;
        private PictureBoxButton SelectButton;
        private PictureBoxButton NewSensorButton;
        private PictureBoxButton DeleteSensorButton;
        private PictureBoxButton SensorInfoButton;
        private PictureBoxButton BackButton;
        private PictureBoxButton WiredSensorPositionButton;
        private PictureBoxButton UpdateButton;

        #endregion

        #region Listboxes

        //Used by the list box.
        private string[] sSensorNames;

        /// <summary>
        /// Type resolved from the selected row by GetTypeOfSensor or SensorInfoButton_Pressed and
        /// passed to the next form. It keeps its last value when no row name matches.
        /// </summary>
        private enumTypeOfSensor currentSensorEnum;

        //Used by the list box methods.
        private static int iNumberOfInstalledSensors;

        /// <summary>
        /// Created anew in ListBoxSettings. Its rows follow the sorted sSensorNames, then the
        /// built-in sensor, then any dredger rotation sensors.
        /// </summary>
        private TwoColumnListBox InstalledSensorsListBox;

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; DisposeAndClose releases the buttons
            // and the list box.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();

            // 
            // SensorSettingsForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "SensorSettingsForm";
            Text = "SensorSettingsForm";
            ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
