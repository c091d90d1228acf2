/*
 * Holds the outward events of the SerialPortSupervisor form and the entry points that start and
 * stop the calibration of a single sensor. Each event is raised through a small On… helper that
 * checks for subscribers and calls them on the caller's thread. Fire_CoordinatorNowConnected is
 * different: it first moves itself onto the form's UI thread. Requests to the reading worker are
 * made by writing fields on workerThreadReadProgress_SensorOne, which is the state shared with the
 * worker, and setting the target values before the boolean flag. GetInstalledAndEnabledSensors
 * combines the installed sensor types with the stored disabled flags for sensors Three and Six.
 * StartSensorCalibration selects one sensor slot and reconfigures the supervisor, and
 * StopSensorCalibration returns it to normal reading.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;



using ZalriVia.GraphicClasses;//ZalriViaForm
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;

namespace ZalriVia.Sensor.SerialPortIO
{
    public partial class SerialPortSupervisor : ZalriViaForm
    {

        #region START OF INTERNAL  INTERFACE AREA

        #region EVENTS (THE ONLY INCOMING ITEMS OF THIS MODULE IS IN THE FORM OF EVENTS HANDLING)

        #region NEW IMPROVED EVENT SYSTEM

        /// <summary>
        /// Can be called from any thread. Off the UI thread it queues a call to itself with the raw
        /// serial bytes and returns at once, so the hex-to-decimal conversion and the
        /// CoordinatorNowConnected handlers only run on the form's own thread.
        /// </summary>
        internal void Fire_CoordinatorNowConnected(object sender, byte[] SN_CoordinatorIncoming)
        {
            if (!this.InvokeRequired)
            {
                // The decimal text that subscribers receive is produced by the out parameter of
                // ConvertHexSerialNumberToDecimal, not by this initial value.
                string sSN_CoordinatorDecimalStyle = "";

                //Convert:
                mainMenuForm.ConvertHexSerialNumberToDecimal(SN_CoordinatorIncoming, out sSN_CoordinatorDecimalStyle);

                // Subscribers get the converted decimal text, never the incoming byte array. With
                // no subscribers the conversion still runs and its result is dropped.
                if (CoordinatorNowConnected != null)
                {
                    this.CoordinatorNowConnected.Invoke(this, sSN_CoordinatorDecimalStyle);
                }
            }
            else
            {
                // The delegate wraps this same method, so the queued call re-enters here on the UI
                // thread, where InvokeRequired is false and the first branch runs.
                SerialPortSupervisor.Fire_CoordinatorNowConnectedHandler fireHandler = new
                    Fire_CoordinatorNowConnectedHandler(Fire_CoordinatorNowConnected);

                // BeginInvoke does not wait for the handlers. Because the array is a reference
                // type, any change the caller makes to SN_CoordinatorIncoming before the queued
                // call runs is seen by the conversion.
                this.BeginInvoke(fireHandler, new object[] { sender, SN_CoordinatorIncoming });
            }
        }

        #endregion NEW IMPROVED EVENT SYSTEM

        //COORDINATOR ALTERATION
        internal event NewSensorDataEventHandler NewSensorData;
        /// <summary>
        /// The only raiser in this group that is internal, so other parts of the program can raise
        /// NewSensorData with this supervisor as sender. With no handler attached, nothing happens.
        /// </summary>
        internal void OnNewSensorData(System.EventArgs e)
        {
            if (NewSensorData != null)
            {
                NewSensorData(this, e);
            }
        }

        internal event SafeToDisposeEventHandler SafeToDispose;
        /// <summary>
        /// Each On… method in this group follows the same rule: a null event means no subscribers
        /// and the call does nothing; otherwise all handlers run synchronously on the calling
        /// thread before the method returns.
        /// </summary>
        private void OnSafeToDispose(System.EventArgs e)
        {
            if (SafeToDispose != null)
            {
                SafeToDispose(this, e);
            }
        }

        internal event IdentifyNonRespondingSensorsCompleteEventHandler IdentifyNonRespondingSensorsComplete;
        /// <summary>
        /// Handlers receive only the sender, with no result arguments, when the non-responding
        /// sensor check ends.
        /// </summary>
        private void OnIdentifyNonRespondingSensorsComplete()
        {
            if (IdentifyNonRespondingSensorsComplete != null)
            {
                IdentifyNonRespondingSensorsComplete(this);
            }
        }

        internal event ChangeRFChannelCompleteEventHandler ChangeRFChannelComplete;
        /// <summary>
        /// Carries one overall success flag. The per-sensor outcome goes through
        /// OnChangeRFChannelProgress, which also passes the sensor number.
        /// </summary>
        private void OnChangeRFChannelComplete(bool bRFchangeSuccessful)
        {
            if (ChangeRFChannelComplete != null)
            {
                ChangeRFChannelComplete(this, bRFchangeSuccessful);
            }
        }

        internal event ChangeRFChannelProgressEventHandler ChangeRFChannelProgress;
        /// <summary>
        /// Reports one sensor's result during an RF channel change. iSensorNumber is passed through
        /// unchanged, with no range check here.
        /// </summary>
        private void OnChangeRFChannelProgress(int iSensorNumber, bool bRFchangeSuccessful)
        {
            if (ChangeRFChannelProgress != null)
            {
                ChangeRFChannelProgress(this, iSensorNumber, bRFchangeSuccessful);
            }
        }

        internal event RadioErrorEventHandler RadioError;
        /// <summary>
        /// RadioError handlers receive only the supervisor as sender, with no detail about the
        /// error.
        /// </summary>
        private void OnRadioError()
        {
            if (RadioError != null)
            {
                RadioError(this);
            }
        }

        internal event CoordinatorNowConnectedEventHandler CoordinatorNowConnected;
        /// <summary>
        /// A second way to raise CoordinatorNowConnected. It takes text that is already converted
        /// and raises on the current thread with no marshalling, unlike
        /// Fire_CoordinatorNowConnected.
        /// </summary>
        private void OnCoordinatorNowConnected(string sSN_CoordinatorDecimalStyle)
        {
            if (CoordinatorNowConnected != null)
            {
                CoordinatorNowConnected(this, sSN_CoordinatorDecimalStyle);
            }
        }

        internal event KillCoordinatorWarningFormEventHandler KillCoordinatorWarningForm;
        /// <summary>
        /// Asks subscribers to close the coordinator warning form. It only raises the event and
        /// does nothing to any form itself.
        /// </summary>
        private void OnKillCoordinatorWarningForm()
        {
            if (KillCoordinatorWarningForm != null)
            {
                KillCoordinatorWarningForm(this);
            }
        }

        internal event KillDiagnosingFormEventHandler KillDiagnosingForm;
        private void OnKillDiagnosingForm()
        {
            if (KillDiagnosingForm != null)
            {
                KillDiagnosingForm(this);
            }
        }

        internal event VerifyingRadioConnectionEventHandler VerifyingRadioConnection;
        /// <summary>
        /// Passes the reason for verifying or reconfiguring the sensor chain to the handlers
        /// unchanged.
        /// </summary>
        private void OnVerifyingRadioConnection(enumReasonForReconfiguringOrVerifyingSensorChain reason)
        {
            if (VerifyingRadioConnection != null)
            {
                VerifyingRadioConnection(this, reason);
            }
        }

        internal event ResultOfAddingSensorEventHandler ResultOfAddingSensor;
        /// <summary>
        /// Reports whether adding a sensor succeeded. ResultOfImportingSensorChainEvent below
        /// follows the same single-flag pattern for a whole chain.
        /// </summary>
        private void OnResultOfAddingSensor(bool bSensorSuccessfullyAdded)
        {
            if (ResultOfAddingSensor != null)
            {
                ResultOfAddingSensor(this, bSensorSuccessfullyAdded);
            }
        }

        internal event ResultOfImportingSensorChainEventHandler ResultOfImportingSensorChainEvent;
        private void OnResultOfImportingSensorChainEvent(bool bSensorChainSuccessfullyImported)
        {
            if (ResultOfImportingSensorChainEvent != null)
            {
                ResultOfImportingSensorChainEvent(this, bSensorChainSuccessfullyImported);
            }
        }

        internal event CloseVerifyingRadioFormEventHandler CloseVerifyingRadioForm;
        /// <summary>
        /// Forwards the given EventArgs with the supervisor as sender.
        /// </summary>
        private void OnCloseVerifyingRadioForm(System.EventArgs e)
        {
            if (CloseVerifyingRadioForm != null)
            {
                CloseVerifyingRadioForm(this, e);
            }
        }

        //NOT INTENDED TO BE ACCESSES FROM OUTSIDE, INSIDE EVENT ANALYSIS OF EVENT FROM WorkerThread
        private event WorkerThreadReadProgressExceptionEventHandler WorkerThreadReadProgressException;
        /// <summary>
        /// Handlers receive the EventArgs in the sender position plus the exception, with no
        /// reference to the supervisor. The event is private, so only code inside this class can
        /// subscribe.
        /// </summary>
        private void OnWorkerThreadReadProgressException(System.EventArgs eventArgs, System.Exception e)
        {
            if (WorkerThreadReadProgressException != null)
            {
                WorkerThreadReadProgressException(eventArgs, e);
            }
        }

        internal event SensorsNotRespondingExceptionEventHandler SensorsNotRespondingException;
        /// <summary>
        /// Unlike the two exception raisers with an exception argument, this one passes the
        /// supervisor as sender and no exception object.
        /// </summary>
        private void OnSensorsNotRespondingException(System.EventArgs e)
        {
            if (SensorsNotRespondingException != null)
            {
                SensorsNotRespondingException(this, e);
            }
        }

        internal event SerialPortReadTimeOutExceptionEventHandler SerialPortReadTimeOutException;
        /// <summary>
        /// Same shape as the worker exception raiser: EventArgs first, then the exception, and no
        /// supervisor reference.
        /// </summary>
        private void OnSerialPortReadTimeOutException(System.EventArgs eventArgs, System.Exception e)
        {
            if (SerialPortReadTimeOutException != null)
            {
                SerialPortReadTimeOutException(eventArgs, e);
            }
        }

        internal event LowBatteryWarningEventHandler LowBatteryWarning;
        /// <summary>
        /// LowBatteryWarning and NewCoordinatorWarning handlers receive only the EventArgs, without
        /// a sender.
        /// </summary>
        private void OnLowBatteryWarning(System.EventArgs eventArgs)
        {
            if (LowBatteryWarning != null)
            {
                LowBatteryWarning(eventArgs);
            }
        }

        internal event NewCoordinatorWarningEventHandler NewCoordinatorWarning;
        private void OnNewCoordinatorWarning(System.EventArgs eventArgs)
        {
            if (NewCoordinatorWarning != null)
            {
                NewCoordinatorWarning(eventArgs);
            }
        }

        internal event NewSensorCheckedEventHandler NewSensorChecked;

        /// <summary>
        /// Raised on each data update and after the coordinator is connected again: the sensor
        /// link is up.
        /// </summary>
        internal event EventHandler SensorCommunicationConnected;
        /// <summary>
        /// Reports one sensor's type together with whether it was found dead, with the supervisor
        /// as sender.
        /// </summary>
        private void OnNewSensorChecked(enumTypeOfSensor sensor, bool bSensorIsDead)
        {
            if (NewSensorChecked != null)
            {
                NewSensorChecked(this, sensor, bSensorIsDead);
            }
        }

        #endregion EVENTS (THE ONLY INCOMING ITEMS OF THIS MODULE IS IN THE FORM OF EVENTS HANDLING)

        #region ENUMERATORS, PROPERTIES AND METHODS

        #region INTERNAL PROPERTIES: INTENDED AS A COMMUNICATIVE TUNNEL WITH PERIPHERAL HARDWARE DEVICES:

        /// <summary>
        /// These six read-only properties pass through the sensor type stored for slots One to Six,
        /// so callers outside the class can read but not change them.
        /// </summary>
        internal enumTypeOfSensor _SensorOneIs
        {
            get { return SensorOneIs; }
        }
        internal enumTypeOfSensor _SensorTwoIs
        {
            get { return SensorTwoIs; }
        }
        internal enumTypeOfSensor _SensorThreeIs
        {
            get { return SensorThreeIs; }
        }
        internal enumTypeOfSensor _SensorFourIs
        {
            get { return SensorFourIs; }
        }
        internal enumTypeOfSensor _SensorFiveIs
        {
            get { return SensorFiveIs; }
        }
        internal enumTypeOfSensor _SensorSixIs
        {
            get { return SensorSixIs; }
        }
        #endregion INTERNAL PROPERTIES: INTENDED AS A COMMUNICATIVE TUNNEL WITH PERIPHERAL HARDWARE DEVICES:

        //TAKES 2 ENUMERATORS IN ORDER TO DISABLE TWO BECAUSE THE CHECKSUM ROUTINE -AS IT WORKS NOW-
        //CANNOT HANDLE A SYSTEM THAT DISABLES TWO IF ONLY FIRST ENUMERATOR IS SUPPLIED-
        internal void DisableInstalledSensors(
            SerialPortMethods.enumSensorNumber FirstSensorToDisable,
            SerialPortMethods.enumSensorNumber SecondSensorToDisable)
        {
            // The request is handed to the reading worker through its fields. Both target sensors
            // are written first and the DisableInstalledSensors flag last, so when the flag turns
            // true the targets it refers to are already in place. Unlike EnableDisabledSensors, no
            // installation check is made here.
            workerThreadReadProgress_SensorOne.FirstSensor_To_DISABLE = FirstSensorToDisable;
            workerThreadReadProgress_SensorOne.SecondSensor_To_DISABLE = SecondSensorToDisable;
            workerThreadReadProgress_SensorOne.DisableInstalledSensors = true;
        }
        
        /// <summary>
        /// Forwards an enable request for up to two sensors to the reading worker. Sensor Three is
        /// dropped unless the system's sensor list contains the artic boom sensor name, and sensor
        /// Six unless it contains the tilt bucket sensor name. Any other sensor number passes
        /// unchecked.
        /// </summary>
        internal void EnableDisabledSensors(
            SerialPortMethods.enumSensorNumber FirstSensorToEnable, 
            SerialPortMethods.enumSensorNumber SecondSensorToEnable)
        {
            if (bDEBUG_DisableSensors)
            {
                System.Console.WriteLine("________________________________________________________________________________");
                System.Console.WriteLine("");
                System.Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): FirstSensorToEnable = " + FirstSensorToEnable);
                System.Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): SecondSensorToEnable = " + SecondSensorToEnable);
            }

            // Each flag is set true when the matching requested sensor is not installed and must
            // be left out of the request.
            bool bFirstExit = false;
            bool bSecondExit = false;

            string[] sSensorArray;

            bool bArticBoomSensor = false;
            bool bTiltBucketSensor = false;

            // Fetches every sensor name configured for the system. A null result leaves both
            // installation flags false, so any request for Three or Six is then dropped.
            sSensorArray = mainMenuForm.ex.GetAllSensorNamesSystem();

            if (sSensorArray != null)
            {
                // Uses exact string comparison against the two names from mainMenuForm.ex. Other
                // entries are ignored, and duplicates just set the same flag again.
                for (int i = 0; i < sSensorArray.Length; i++)
                {
                    if (sSensorArray[i] == mainMenuForm.ex.ArticBoomSensorString)
                    {
                        bArticBoomSensor = true;
                    }
                    else if (sSensorArray[i] == mainMenuForm.ex.TiltBucketSensorString)
                    {
                        bTiltBucketSensor = true;
                    }
                }
            }

            if (bDEBUG_DisableSensors)
            {
                System.Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): bArticBoomSensor = " + bArticBoomSensor);
                System.Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): bTiltBucketSensor = " + bTiltBucketSensor);
                
            }


            // There is no default case: sensor numbers other than Three and Six, including
            // NONE_SO_EXIT, leave bFirstExit false.
            switch (FirstSensorToEnable)
            {
                case SerialPortMethods.enumSensorNumber.Three:
                    {
                        if (!bArticBoomSensor)
                        {
                            bFirstExit = true;

                            if (bDEBUG_DisableSensors)
                            {
                                System.Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): Sensor#3 NOT installed, so enabling aborted");
                            }
                        }

                        break;
                    }
                case SerialPortMethods.enumSensorNumber.Six:
                    {
                        if (!bTiltBucketSensor)
                        {
                            bFirstExit = true;

                            if (bDEBUG_DisableSensors)
                            {
                                System.Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): Sensor#6 NOT installed, so enabling aborted");
                            }
                        }

                        break;
                    }
            }
            
            // Same check for the second requested sensor, setting bSecondExit instead.
            switch (SecondSensorToEnable)
            {
                case SerialPortMethods.enumSensorNumber.Three:
                    {
                        if (!bArticBoomSensor)
                        {
                            bSecondExit = true;

                            if (bDEBUG_DisableSensors)
                            {
                                System.Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): Sensor#3 NOT installed, so enabling aborted");
                            }
                        }

                        break;
                    }
                case SerialPortMethods.enumSensorNumber.Six:
                    {
                        if (!bTiltBucketSensor)
                        {
                            bSecondExit = true;

                            if (bDEBUG_DisableSensors)
                            {
                                System.Console.WriteLine("\nSerialPortSupervisor.EnableDisabledSensors(): Sensor#6 NOT installed, so enabling aborted");
                            }
                        }

                        break;
                    }
            }
           
            // When the first sensor is dropped, the second moves into the first slot and the
            // second slot then carries NONE_SO_EXIT. Example: (Three, Six) with only the tilt
            // bucket sensor listed gives FirstSensor_To_ENABLE = Six and SecondSensor_To_ENABLE =
            // NONE_SO_EXIT. When both are dropped, no field is written and no request is made.
            if(!bFirstExit && !bSecondExit)
            {
                // As in DisableInstalledSensors, both targets are written before the request flag.
                workerThreadReadProgress_SensorOne.FirstSensor_To_ENABLE = FirstSensorToEnable;
                workerThreadReadProgress_SensorOne.SecondSensor_To_ENABLE = SecondSensorToEnable;
                workerThreadReadProgress_SensorOne.EnableDisabledSensors = true;
            }
            else if(bFirstExit && !bSecondExit)
            {
                // Edge case: a call such as (Three, NONE_SO_EXIT) without the artic boom sensor
                // lands here, because NONE_SO_EXIT never sets bSecondExit. The worker then still
                // gets the request flag, with NONE_SO_EXIT in both slots.
                workerThreadReadProgress_SensorOne.FirstSensor_To_ENABLE = SecondSensorToEnable;
                workerThreadReadProgress_SensorOne.SecondSensor_To_ENABLE = SerialPortMethods.enumSensorNumber.NONE_SO_EXIT;
                workerThreadReadProgress_SensorOne.EnableDisabledSensors = true;
            }
            else if(!bFirstExit && bSecondExit)
            {
                workerThreadReadProgress_SensorOne.FirstSensor_To_ENABLE = FirstSensorToEnable;
                workerThreadReadProgress_SensorOne.SecondSensor_To_ENABLE = SerialPortMethods.enumSensorNumber.NONE_SO_EXIT;
                workerThreadReadProgress_SensorOne.EnableDisabledSensors = true;
            }
        }

        /// <summary>
        /// Builds the list of sensor types that are installed and not disabled, in slot order One
        /// to Six, with a length from 3 to 6. The array holds types, not slot numbers, so an index
        /// is not a slot: with sensor Two absent, index 1 holds sensor Four's type.
        /// </summary>
        internal enumTypeOfSensor[] GetInstalledAndEnabledSensors()
        {
            // Length 3 is used as-is only when sensors Two, Three and Six are all absent. Every
            // other branch replaces it with an array of its own length.
            enumTypeOfSensor[] arrSensors_Enabled = new enumTypeOfSensor[3];

            // Reloads bSensor3_isDisabled and bSensor6_isDisabled through
            // ReadSensorDisabledOrEnabled before the branches test them. Because the fields are
            // passed by ref, whatever values it writes stay in them after this method returns.
            mainMenuForm.ex.ReadSensorDisabledOrEnabled(3, ref bSensor3_isDisabled);
            mainMenuForm.ex.ReadSensorDisabledOrEnabled(6, ref bSensor6_isDisabled);

            #region 6 MEGASTRUCTURES

            // The branches test whether sensors Two, Three and Six are installed and, for Three
            // and Six, their disabled flags. Together they cover every combination, so exactly one
            // array is chosen. One, Four and Five appear in every branch without any check, Two
            // whenever it is installed, and Three and Six only when installed and not disabled. A
            // disabled flag on a sensor that is not installed has no effect.
            if //1/6
            (
                (SensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (SensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 1/6

                arrSensors_Enabled[0] = SensorOneIs;
                arrSensors_Enabled[1] = SensorFourIs;
                arrSensors_Enabled[2] = SensorFiveIs;


                #endregion 1/6
            }
            else if //2/6
            (
                (SensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (bSensor6_isDisabled == true) && (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 2/6

                // Six is installed but disabled, so the result is the same three slots as when Six
                // is absent.
                arrSensors_Enabled = new enumTypeOfSensor[3];

                arrSensors_Enabled[0] = SensorOneIs;
                arrSensors_Enabled[1] = SensorFourIs;
                arrSensors_Enabled[2] = SensorFiveIs;

                #endregion 2/6
            }
            else if //3/6
            (
                (SensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (bSensor6_isDisabled == false) && (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 3/6

                // Example: Two and Three absent, Six installed and enabled gives [One, Four, Five,
                // Six], length 4.
                arrSensors_Enabled = new enumTypeOfSensor[4];

                arrSensors_Enabled[0] = SensorOneIs;
                arrSensors_Enabled[1] = SensorFourIs;
                arrSensors_Enabled[2] = SensorFiveIs;
                arrSensors_Enabled[3] = SensorSixIs;

                #endregion 3/6
            }
            else if //4/6
            (
                (SensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (SensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 4/6

                // Two is installed and Three and Six are absent, so Two sits at index 1, between
                // One and Four.
                arrSensors_Enabled = new enumTypeOfSensor[4];

                arrSensors_Enabled[0] = SensorOneIs;
                arrSensors_Enabled[1] = SensorTwoIs;
                arrSensors_Enabled[2] = SensorFourIs;
                arrSensors_Enabled[3] = SensorFiveIs;

                #endregion 4/6
            }
            else if //5/6
            (
                (SensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (bSensor6_isDisabled == true) && (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 5/6

                arrSensors_Enabled = new enumTypeOfSensor[4];

                arrSensors_Enabled[0] = SensorOneIs;
                arrSensors_Enabled[1] = SensorTwoIs;
                arrSensors_Enabled[2] = SensorFourIs;
                arrSensors_Enabled[3] = SensorFiveIs;

                #endregion 5/6
            }
            else if //6/6
            (
                (SensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (bSensor6_isDisabled == false) && (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 6/6

                // Example: Two installed, Three absent, Six enabled gives [One, Two, Four, Five,
                // Six], length 5.
                arrSensors_Enabled = new enumTypeOfSensor[5];

                arrSensors_Enabled[0] = SensorOneIs;
                arrSensors_Enabled[1] = SensorTwoIs;
                arrSensors_Enabled[2] = SensorFourIs;
                arrSensors_Enabled[3] = SensorFiveIs;
                arrSensors_Enabled[4] = SensorSixIs;

                #endregion 6/6
            }
            else if //7/6
            (
                (SensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (SensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                //=========================MEGASTRUCTURE#7/6=====================================

                if (bSensor3_isDisabled == true)
                {
                    // Six is absent here, so only Three's disabled flag decides between length 3
                    // and length 4.
                    arrSensors_Enabled = new enumTypeOfSensor[3];

                    arrSensors_Enabled[0] = SensorOneIs;
                    arrSensors_Enabled[1] = SensorFourIs;
                    arrSensors_Enabled[2] = SensorFiveIs;
                }
                else if (bSensor3_isDisabled == false)
                {
                    arrSensors_Enabled = new enumTypeOfSensor[4];

                    arrSensors_Enabled[0] = SensorOneIs;
                    arrSensors_Enabled[1] = SensorThreeIs;
                    arrSensors_Enabled[2] = SensorFourIs;
                    arrSensors_Enabled[3] = SensorFiveIs;
                }
                    //=====================END OF MEGASTRUCTURE#7/6==================================

                    
            }
            else if //8/6
            (
                (SensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (bSensor3_isDisabled == true) && (bSensor6_isDisabled == true) && (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 8/6 

                // Both Three and Six are installed but disabled, which leaves only the three fixed
                // slots.
                arrSensors_Enabled = new enumTypeOfSensor[3];

                arrSensors_Enabled[0] = SensorOneIs;
                arrSensors_Enabled[1] = SensorFourIs;
                arrSensors_Enabled[2] = SensorFiveIs;

                #endregion 8/6
            }
            else if //9/6
            (
                (SensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (bSensor3_isDisabled == false) && (bSensor6_isDisabled == false) && (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 9/6

                // Three and Six are both installed and enabled, but Two is absent: [One, Three,
                // Four, Five, Six].
                arrSensors_Enabled = new enumTypeOfSensor[5];

                arrSensors_Enabled[0] = SensorOneIs;
                arrSensors_Enabled[1] = SensorThreeIs;
                arrSensors_Enabled[2] = SensorFourIs;
                arrSensors_Enabled[3] = SensorFiveIs;
                arrSensors_Enabled[4] = SensorSixIs;

                #endregion 9/6
            }
            else if //10/6
            (
                (SensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (bSensor3_isDisabled == false) && (bSensor6_isDisabled == true) && (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 10/6

                arrSensors_Enabled = new enumTypeOfSensor[4];

                arrSensors_Enabled[0] = SensorOneIs;
                arrSensors_Enabled[1] = SensorThreeIs;
                arrSensors_Enabled[2] = SensorFourIs;
                arrSensors_Enabled[3] = SensorFiveIs;

                #endregion 10/6
            }
            else if //11/6
            (
                (SensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (bSensor3_isDisabled == true) && (bSensor6_isDisabled == false) && (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 11/6

                arrSensors_Enabled = new enumTypeOfSensor[4];

                arrSensors_Enabled[0] = SensorOneIs;
                arrSensors_Enabled[1] = SensorFourIs;
                arrSensors_Enabled[2] = SensorFiveIs;
                arrSensors_Enabled[3] = SensorSixIs;

                #endregion 11/6
            }
            else if //12/6
            (
                (SensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (SensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 12/6
                if (bSensor3_isDisabled == true)
                {
                    // Six is absent here, so Three's disabled flag alone decides between length 4
                    // and length 5.
                    arrSensors_Enabled = new enumTypeOfSensor[4];

                    arrSensors_Enabled[0] = SensorOneIs;
                    arrSensors_Enabled[1] = SensorTwoIs;
                    arrSensors_Enabled[2] = SensorFourIs;
                    arrSensors_Enabled[3] = SensorFiveIs;
                }
                else if (bSensor3_isDisabled == false)
                {
                    arrSensors_Enabled = new enumTypeOfSensor[5];

                    arrSensors_Enabled[0] = SensorOneIs;
                    arrSensors_Enabled[1] = SensorTwoIs;
                    arrSensors_Enabled[2] = SensorThreeIs;
                    arrSensors_Enabled[3] = SensorFourIs;
                    arrSensors_Enabled[4] = SensorFiveIs;
                }

                #endregion 12/6
            }
            else if //13/6
            (
                (SensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (bSensor3_isDisabled == true) && (bSensor6_isDisabled == true) && (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 13/6

                arrSensors_Enabled = new enumTypeOfSensor[4];

                arrSensors_Enabled[0] = SensorOneIs;
                arrSensors_Enabled[1] = SensorTwoIs;
                arrSensors_Enabled[2] = SensorFourIs;
                arrSensors_Enabled[3] = SensorFiveIs;

                #endregion 13/6
            }
            else if //14/6
            (
                (SensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (bSensor3_isDisabled == false) && (bSensor6_isDisabled == false) && (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 14/6

                // Everything installed and nothing disabled: the only branch that returns all six
                // slots.
                arrSensors_Enabled = new enumTypeOfSensor[6];

                arrSensors_Enabled[0] = SensorOneIs;
                arrSensors_Enabled[1] = SensorTwoIs;
                arrSensors_Enabled[2] = SensorThreeIs;
                arrSensors_Enabled[3] = SensorFourIs;
                arrSensors_Enabled[4] = SensorFiveIs;
                arrSensors_Enabled[5] = SensorSixIs;

                #endregion 14/6
            }
            else if //15/6
            (
                (SensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (bSensor3_isDisabled == false) && (bSensor6_isDisabled == true) && (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 15/6

                // Example: Six installed but disabled drops only Six, leaving five types in slot
                // order with Three at index 2.
                arrSensors_Enabled = new enumTypeOfSensor[5];

                arrSensors_Enabled[0] = SensorOneIs;
                arrSensors_Enabled[1] = SensorTwoIs;
                arrSensors_Enabled[2] = SensorThreeIs;
                arrSensors_Enabled[3] = SensorFourIs;
                arrSensors_Enabled[4] = SensorFiveIs;

                #endregion 15/6
            }
            else if //16/6
            (
                (SensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) && (SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                && (bSensor3_isDisabled == true) && (bSensor6_isDisabled == false) && (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            )
            {
                #region 16/6

                // Three is disabled and Six is enabled, so Six follows Five directly at index 4.
                arrSensors_Enabled = new enumTypeOfSensor[5];

                arrSensors_Enabled[0] = SensorOneIs;
                arrSensors_Enabled[1] = SensorTwoIs;
                arrSensors_Enabled[2] = SensorFourIs;
                arrSensors_Enabled[3] = SensorFiveIs;
                arrSensors_Enabled[4] = SensorSixIs;

                #endregion 16/6
            }

            #endregion 6 MEGASTRUCTURES

            // A new array is built on every call, so callers can keep or change it without
            // touching the supervisor's state.
            return arrSensors_Enabled;
            
        }

        internal void NewCoordinator_UserDecides(TorlaLin.Sensor.enumNewCoordinator_UserDecidedTo UserDecidedTo)
        {
            // Only stores the user's decision about a new coordinator on the reading worker. No
            // flag is set and no event is raised here.
            workerThreadReadProgress_SensorOne.NewCoordinator_UserDecidedTo = UserDecidedTo;
        }
        #endregion ENUMERATORS, PROPERTIES AND METHODS

        #region EXTERNAL PORT METHODS
        /// <summary>
        /// Switches the reading worker to a single sensor for calibration. It clears the sample
        /// buffers, swaps in the calibration filter constant and picks the sensor slot from the
        /// requested type. It then reconfigures offsets, or starts the sensor chain for the
        /// chain-test cases. Any exception is swallowed, so the steps that already ran stay applied
        /// and the caller is not told.
        /// </summary>
        internal void StartSensorCalibration(enumTypeOfSensor SensorToCalibrateIncoming)
        {
            try
            {
                // Each buffer is replaced by a new floatArrayStruct(1), dropping the references to
                // the previous buffers. Sensor Two's accelerometer buffers are not among those
                // reset.
                compassXStruct = new floatArrayStruct(1);
                compassYStruct = new floatArrayStruct(1);
                compassZStruct = new floatArrayStruct(1);

                fAcc_XSensorOne = new floatArrayStruct(1);
                fAcc_YSensorOne = new floatArrayStruct(1);
                fAcc_XSensorThree = new floatArrayStruct(1);
                fAcc_YSensorThree = new floatArrayStruct(1);
                fAcc_XSensorFour = new floatArrayStruct(1);
                fAcc_YSensorFour = new floatArrayStruct(1);
                fAcc_XSensorFive = new floatArrayStruct(1);
                fAcc_YSensorFive = new floatArrayStruct(1);
                fAcc_XSensorSix = new floatArrayStruct(1);
                fAcc_YSensorSix = new floatArrayStruct(1);


                // The pitch-roll filter constant takes the calibration value held by
                // mainMenuForm.ex. StopSensorCalibration calls SetVariationAndFilterConstants as
                // its first step.
                fFilterConstant_PitchRoll
                    = mainMenuForm.ex.fFilterConstantCalibration;

                // Set for every sensor type, including the chain-test cases that do not pick a
                // single slot.
                workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser = true;

                // When this turns true, the end of the method starts the whole sensor chain
                // instead of calling SetSensorOffsetsAndDirections.
                bool bSensorBoomChainTest = false;

                // Maps the requested type to the slot the worker reads. Types not listed leave
                // SingleSensorOfWhichDataRequestedByUser at its previous value and still go on to
                // SetSensorOffsetsAndDirections(true).
                switch (SensorToCalibrateIncoming)
                {
                    #region SWITCH STATEMENT
                    case enumTypeOfSensor.BoomSensor:
                        {
                            workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser
                                = SerialPortMethods.enumSensorNumber.One;

                            break;
                        }
                    case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:
                    case enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY:
                    case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
                    case enumTypeOfSensor.PitchRollCompassSensor:
                    case enumTypeOfSensor.PitchRollSensor:
                        {
                            #region CASE COMPASS

                            // The compass and pitch-roll types read slot Four when the current
                            // mode passes
                            // UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow, and slot
                            // Two otherwise.
                            if(UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.gpsOrRegularModeEnum))
                            {
                                workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser
                                   = SerialPortMethods.enumSensorNumber.Four;
                            }
                            else
                            {
                                workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser
                                   = SerialPortMethods.enumSensorNumber.Two;
 
                            }

                           
                            #endregion
                                  
                            break;
                        }
                    case enumTypeOfSensor.ArticBoomSensor:
                        {
                            // Sensor Three is asked to be enabled before it is selected.
                            // EnableDisabledSensors drops that request when the artic boom sensor
                            // is not in the system list, but slot Three is selected either way.
                            EnableDisabledSensors(SerialPortMethods.enumSensorNumber.Three, SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);

                            workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser
                                = SerialPortMethods.enumSensorNumber.Three;

                            break;
                        }
                    case enumTypeOfSensor.ArmSensor:
                    case enumTypeOfSensor.ArmLaserSensor:
                        {
                            // Both arm types share slot Four, the same slot the compass types use
                            // in some modes.
                            workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser
                                = SerialPortMethods.enumSensorNumber.Four;

                            break;
                        }
                    case enumTypeOfSensor.BucketSensor:
                    case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
                        {
                            workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser
                                = SerialPortMethods.enumSensorNumber.Five;

                            break;
                        }
                    case enumTypeOfSensor.BucketSensor_BucketCalibration:
                        {
                            // No slot is chosen for bucket calibration. The worker keeps its
                            // previous single-sensor slot and the chain is started at the end.
                            bSensorBoomChainTest = true;
                            break;
                        }
                    case enumTypeOfSensor.TiltBucketSensor:
                        {
                            // Same as the artic boom case, for slot Six and the tilt bucket
                            // sensor.
                            EnableDisabledSensors(SerialPortMethods.enumSensorNumber.Six, SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);

                            workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser
                                = SerialPortMethods.enumSensorNumber.Six;

                            break;
                        }
                    case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                        {
                            //DIRECTLY ON BUCKET
                            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket &&
                               mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) ==
                               mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                            {
                                // Taken only when
                                // MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket is
                                // set and the stored placement for the current excavator equals
                                // BucketSensorPlacementDirectlyOnBucket. The sensor is then read
                                // as slot Five.
                                workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser
                                    = SerialPortMethods.enumSensorNumber.Five;
                            }
                            else //ON TILTPLATE
                            {
                                // Otherwise the chain path is used.
                                // SetSensorOffsetsAndDirections(true) is called here because the
                                // chain path at the end skips it, which makes this the only such
                                // call on this path, and it comes before SetcurrentExcavatorType.
                                bSensorBoomChainTest = true;

                                SetSensorOffsetsAndDirections(true);
                            }

                            break;
                        }
                    #endregion SWITCH STATEMENT
                }

                // Debug output shows which slot the worker was finally told to read, including a
                // value left over from before for types that set none.
                if (bDEBUG_SSC)
                {
                    System.Console.WriteLine("\nSerialPortSupervisor.StartSensorCalibration(): _SensorOne.SingleSensorOfWhichDataRequestedByUser = "
                    + workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser.ToString());
                }
               
                // SetcurrentExcavatorType runs on every path, ahead of the offsets call that
                // depends on it.
                SetcurrentExcavatorType();
                if (!bSensorBoomChainTest)
                {
                    SetSensorOffsetsAndDirections(true); //ALWAYS CALL THIS AFTER SetcurrentExcavatorType();
                }
                else
                {
                    // Chain-test path: the sensor chain is started instead of reconfiguring
                    // offsets here.
                    START_SENSOR_CHAIN();
                }
            }
            catch (Exception ex)
            {
                // The exception is printed only when bDEBUG is set. The ToString result is
                // discarded, so no failure reaches the caller.
                if (bDEBUG)
                {
                    System.Console.WriteLine("\nSerialPortSupervisor.StartSensorCalibration(): Exception.");
                    System.Console.WriteLine(ex.ToString());
                }
                ex.ToString();
            }
        }

        /// <summary>
        /// Ends single-sensor mode and reconfigures for normal reading, swallowing exceptions in
        /// the same way as the start method. Nothing here undoes the enable requests
        /// StartSensorCalibration made for sensors Three or Six, nor resets the buffers it
        /// replaced.
        /// </summary>
        internal void StopSensorCalibration()
        {
            try
            {
                // Runs first, before the single-sensor flag is cleared and before the excavator
                // type and offsets are set again.
                SetVariationAndFilterConstants();

                workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser = false;
                // bSensorChainAlteredStreamMustBeReStarted is cleared together with the
                // single-sensor request.
                bSensorChainAlteredStreamMustBeReStarted = false;

                if (bDEBUG)
                {
                    System.Console.WriteLine("\nSerialPortSupervisor.StopSensorCalibration()");
                }

                SetcurrentExcavatorType();
                // Passes false here, against true in StartSensorCalibration, and keeps the same
                // order after SetcurrentExcavatorType.
                SetSensorOffsetsAndDirections(false); //ALWAYS CALL THIS AFTER SetcurrentExcavatorType();
            }
            catch (Exception ex)
            {
                // As in the start method, the exception is printed only under bDEBUG and is
                // otherwise lost.
                if (bDEBUG)
                {
                    System.Console.WriteLine("\nSerialPortSupervisor.StopSensorCalibration(): Exception.");
                    System.Console.WriteLine(ex.ToString());
                }  
                ex.ToString();
            }
        }
        #endregion EXTERNAL PORT METHODS

        #endregion END OF INTERNAL  INTERFACE AREA


    }
}
