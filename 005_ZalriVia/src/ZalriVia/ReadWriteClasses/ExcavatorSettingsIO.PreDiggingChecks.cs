/*
 * Checks the stored configuration of the current machine before digging and returns every problem
 * found as an array of message strings. An empty array means no check found a problem. The public
 * entry method starts with an empty array and passes it by reference through the machine, sensor,
 * bucket and antenna checks. Each check appends messages and none removes any, so the order of the
 * calls fixes the order of the messages. Which later checks run depends on the GNSS mode read for
 * the machine, on whether earlier checks already added messages, and on the position system, NMEA
 * format, GNSS brand and country settings. Many reads are compared with the fErrorEventTriggered
 * sentinel, and a match leads to a "not set" message.
 */
using TorlaLin.Forms.MainMenu;
using System;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        #region Methods
        /// <summary>
        /// Returns the collected messages for the machine named by sVALUE_DPS_CurrentExcavator. The
        /// mainMenuForm argument is passed on to the machine and sensor checks, and it also
        /// supplies the GPS information and selected mode used further down. The mode switch reads
        /// Read_Mode(GetCurrentExcavatorName), while the final dredger check uses
        /// mainMenuForm.SelectedMode instead.
        /// </summary>
        public string[] CheckExcavatorSettingsOKBeforeDigging(MainMenuForm mainMenuForm)
        {
            // sErrorMessages er en string array for å ha muligheten se alle mulige feil på en gang.
            string[] sErrorMessages = new string[0];
            // Runs first because its result decides whether the sensor and bucket checks below are
            // run at all.
            CheckExcavatorValues(sVALUE_DPS_CurrentExcavator, ref sErrorMessages, mainMenuForm);
            // Hvis CheckExcavatorValues har en feil burde man ikke sjekke Sensor- og BucketValues, siden
            // de vil være feil uansett siden det ikke har noen gravemaskin å sjekke mot.
            if (sErrorMessages.Length != 0)
            {
                // CheckExcavatorValues returns straight after appending sNoExcavatorInstalled, and
                // the array starts empty, so in that case it is the only message and sits at index
                // 0. Any other first message means a machine exists, so the sensor and bucket
                // checks still run and add to the list.
                if (sErrorMessages[0] != sNoExcavatorInstalled)
                {
                    CheckSensorValues(sVALUE_DPS_CurrentExcavator, ref sErrorMessages, mainMenuForm);
                    // ReadCurrentBucket() supplies the bucket name, but CheckBucketValues uses
                    // that name only for its web length read.
                    CheckBucketValues(sVALUE_DPS_CurrentExcavator, ReadCurrentBucket(), ref sErrorMessages);
                }
            }
            else
            {
                // No machine problems were found, so the same sensor and bucket checks run on a
                // clean list.
                CheckSensorValues(sVALUE_DPS_CurrentExcavator, ref sErrorMessages, mainMenuForm);
                CheckBucketValues(sVALUE_DPS_CurrentExcavator, ReadCurrentBucket(), ref sErrorMessages);
            }
            // Følgende tilfeller skal kun sjekkes hvis det inkluderes i systemet og resultatene som kommer
            // fram av sjekkene skal være true.
            switch (Read_Mode(GetCurrentExcavatorName))
            {
                // Belrobex skips the position system, NTRIP, date-time, radius and
                // coordinate-controlled checks entirely.
                case TorlaLin.Enums.GNSSMode.Belrobex:
                    {
                        // In Belrobex mode the antenna 1 offsets are checked only when the machine,
                        // sensor and bucket checks found nothing. Antenna 2 is never checked in
                        // this mode.
                        if (sErrorMessages.Length == 0)
                        {
                            CheckAntenna1Lengths(sVALUE_DPS_CurrentExcavator, ref sErrorMessages);
                        }
                        break;
                    }
                // Every mode in this group shares one path. Position system checks run only on a
                // clean list. The NTRIP auto-dial question and the date-time check run regardless
                // of earlier messages. The radius and coordinate-controlled checks run only if the
                // list is still empty. Dredger, wheel loader, harvester and doser modes take this
                // path too, although the radius check further limits itself to excavator modes.
                case TorlaLin.Enums.GNSSMode.DemoExcavator3D:
                case TorlaLin.Enums.GNSSMode.Excavator3D:
                case TorlaLin.Enums.GNSSMode.WheelLoader:
                case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                case TorlaLin.Enums.GNSSMode.Dredger:
                case TorlaLin.Enums.GNSSMode.DemoDredger:
                case TorlaLin.Enums.GNSSMode.Harvester:
                case TorlaLin.Enums.GNSSMode.DemoHarvester:
                case TorlaLin.Enums.GNSSMode.DemoDoser:
                case TorlaLin.Enums.GNSSMode.Doser:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    {
                        // Open Position Systems and check them IF they exist.
                        if (sErrorMessages.Length == 0)
                        {
                            // With no position system at all, the else branch appends
                            // sNoPositionSystemInstalled, and none of the antenna, projection or
                            // correction checks run.
                            if (GetAllPositionSystemNames().Length != 0)
                            {
                                // Only the typeOfPositionSystem field of the struct read for
                                // CurrentPositionSystem is kept; it decides how many antennas need
                                // offsets.
                                ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem positionSystemType = ReadPositionSystemStruct(
                                    CurrentPositionSystem, mainMenuForm).typeOfPositionSystem;
                                // Single_GPS checks the main antenna's roll, height and pitch
                                // values, and Double_GPS also checks the auxiliary antenna. Any
                                // other type matches no case and skips the antenna checks.
                                switch (positionSystemType)
                                {
                                    case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS:
                                        CheckAntenna1Lengths(sVALUE_DPS_CurrentExcavator, ref sErrorMessages);
                                        break;
                                    case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS:
                                        CheckAntenna1Lengths(sVALUE_DPS_CurrentExcavator, ref sErrorMessages);
                                        CheckAntenna2Lengths(sVALUE_DPS_CurrentExcavator, ref sErrorMessages);
                                        break;
                                }
                                // The NMEA format comes from the form's gpsInformation struct, not
                                // from the struct read above. The four formats listed require a
                                // spatial reference id; for any other format no projection check
                                // is made.
                                ZalriVia.Enums.NMEAFormat sNMEAFormat = mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat;
                                if (sNMEAFormat == ZalriVia.Enums.NMEAFormat.HRP_and_GGA
                                    || sNMEAFormat == ZalriVia.Enums.NMEAFormat.Ublox
                                    || sNMEAFormat == ZalriVia.Enums.NMEAFormat.HRP_as_RTK_Stream
                                    || sNMEAFormat == ZalriVia.Enums.NMEAFormat.Ublox_and_Ublox)
                                {
                                    // If selected brand does not need any type of projection OR geoid file, [else fail]
                                    if (string.IsNullOrWhiteSpace(this.mainMenuForm.localization.SpatialReferenceId))
                                    {
                                        // Appends by copying into an array one element longer.
                                        // With two messages, a three-element array gets indices 0
                                        // and 1 copied in order and sNoProjectionSet placed at
                                        // index 2. The same copy-and-append pattern recurs below
                                        // for each message.
                                        string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                                        for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                                        {
                                            sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                                        }
                                        sNewErrorMessages[sErrorMessages.Length] = sNoProjectionSet;
                                        sErrorMessages = sNewErrorMessages;
                                    }
                                }
                                // A correction setup is required only for brands that
                                // HasNtripConnectDisconnectCapabilities accepts, and only when a
                                // localizer country code is stored. A null or empty code skips the
                                // check.
                                if (UsefulBoolMethods.HasNtripConnectDisconnectCapabilities(mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand) == true)
                                {
                                    if (string.IsNullOrEmpty(ReadLocalizerCountryCode()) == false)
                                    {
                                        // An empty list of navigation setup names means no
                                        // correction setup exists, which is reported as
                                        // sNoCorrectionSetupSet.
                                        object[] sNavigationSetupSettingsNames = GetAllNavigationSetupNames();
                                        if (sNavigationSetupSettingsNames.Length < 1)
                                        {
                                            string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                                            for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                                            {
                                                sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                                            }
                                            sNewErrorMessages[sErrorMessages.Length] = sNoCorrectionSetupSet;
                                            sErrorMessages = sNewErrorMessages;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                                for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                                {
                                    sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                                }
                                sNewErrorMessages[sErrorMessages.Length] = sNoPositionSystemInstalled;
                                sErrorMessages = sNewErrorMessages;
                            }
                        }

                        // Read Location Setup and check AutoDialNTRIP bool. If it is not enabled, check if country
                        // is someplace where automatic NTRIP connect/disconnect is common. 
                        if (ReadGNSSAutoDialNtripSet() == false
                            && UsefulBoolMethods.AskAutoDialNtrip(ReadCountry()) == true
                            && UsefulBoolMethods.HasNtripConnectDisconnectCapabilities(mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand))
                        {
                            // This check sits outside the clean-list test, so it runs even when
                            // earlier checks added messages. It fires when auto-dial is off, the
                            // stored country is one for which AskAutoDialNtrip answers true, and
                            // the brand supports NTRIP connect and disconnect. sAskIfAutoDialNtrip
                            // is then appended last and the method returns at once, skipping the
                            // date-time, radius, coordinate-controlled and dredger rotation sensor
                            // checks.
                            sErrorMessages = UsefulArrayMethods.ExpandArray(sErrorMessages, sAskIfAutoDialNtrip);
                            return sErrorMessages;
                        }
                        // Find out if DateTime is set. If it is not, give error message.
                        if (ReadDateTimeSet() == false)
                        {
                            // Also runs regardless of earlier messages, so an unset date and time
                            // is reported alongside any position system messages.
                            string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                            for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                            {
                                sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                            }
                            sNewErrorMessages[sErrorMessages.Length] = sDateTimeNotSet;
                            sErrorMessages = sNewErrorMessages;
                        }
                        // Hvis det fortsatt ikke finnes feil, fordi ingen av de foerste feilsjekkene
                        // returnerte true, ... 
                        if (sErrorMessages.Length == 0)
                        {
                            // Hvis ikke Radius har blitt sjekket, men hvis Radius-funksjonaliteten
                            // inkluderes i programmet, slik at noen etterhvert skal kunne sjekke den, finn ut 
                            // om Radius finnes i denne typen gravemaskin og gi melding hvis dette er tilfelle.
                            if (ReadRadiusChecked(sVALUE_DPS_CurrentExcavator) == false
                                && UsefulBoolMethods.IsExcavator(Read_Mode(GetCurrentExcavatorName)) == true)
                            {
                                // Arguments are evaluated left to right, so
                                // ReturnPath_Verification_And_TroubleShoot writes its out value
                                // into the bLengthMeasurement field before that field is read as
                                // the second argument. A false result appends TwoDNotChecked and
                                // returns immediately, skipping the coordinate-controlled and
                                // dredger checks. A true result falls through to
                                // sRadiusCheckedNotSet below.
                                if (DigSet_ReturnBoolValue(ReturnPath_Verification_And_TroubleShoot(
                                    3, out sStringThatHasNoUse, out bLengthMeasurement), bLengthMeasurement) == false)
                                {
                                    sErrorMessages = UsefulArrayMethods.ExpandArray(sErrorMessages, TwoDNotChecked);
                                    return sErrorMessages;
                                }
                                // Hvis ikke radius har blitt kontrollert av brukeren, meld feil.
                                string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                                for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                                {
                                    sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                                }
                                sNewErrorMessages[sErrorMessages.Length] = sRadiusCheckedNotSet;
                                sErrorMessages = sNewErrorMessages;
                            }
                            // Hvis Coordinate Controlled-funksjonaliteten er slått på og den enda ikke er kalibrert, 
                            // gi melding.
                            if (ReadCoordinateControlledSet(sVALUE_DPS_CurrentExcavator) == false)
                            {
                                // The clean-list test was made once, before the radius check, so
                                // this check still runs after sRadiusCheckedNotSet was appended,
                                // and both messages can appear together.
                                string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                                for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                                {
                                    sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                                }
                                sNewErrorMessages[sErrorMessages.Length] = sCoordinateControlledNotSet;
                                sErrorMessages = sNewErrorMessages;
                            }
                        }
                        break;
                    }
                // Excavator2D adds nothing here. Modes not named in this switch, BackHoe2D among
                // them, also skip every mode-specific check.
                case TorlaLin.Enums.GNSSMode.Excavator2D:
                    break;
            }
            // Followoing checks being declared for all Excavator Modes.
            // HeavyDredger: Make sure that rotation sensor is calibrated if used.
            if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
            {
                // Runs for every mode that reaches this point, using the form's SelectedMode
                // rather than the mode read for the machine. An empty sensor array adds nothing.
                TorlaLin.RotationSensorClass[] rotationSensorClassArray = GetAllRotationSensors(mainMenuForm, GetCurrentExcavatorName);
                if (rotationSensorClassArray.Length > 0)
                {
                    // Only the first rotation sensor returned is inspected for calibration.
                    if (rotationSensorClassArray[0].Calibrated == false)
                    {
                        string[] newErrorMessages = new string[sErrorMessages.Length + 1];
                        for (int currentMessage = 0; currentMessage < sErrorMessages.Length; currentMessage++)
                        {
                            newErrorMessages[currentMessage] = sErrorMessages[currentMessage];
                        }
                        newErrorMessages[sErrorMessages.Length] = sRotationSensorNotCalibrated;
                        sErrorMessages = newErrorMessages;
                    }
                    // Dispose is called on the first sensor once its Calibrated flag has been
                    // read, whether or not a message was added.
                    rotationSensorClassArray[0].Dispose();
                }
            }
            // An empty array here means no check found a problem.
            return sErrorMessages;
        }

        /// <summary>
        /// Checks the three main antenna offsets in a fixed order: roll, height, then pitch. Each
        /// read that equals fErrorEventTriggered appends its own message, so if all three are
        /// missing, sFirst-, sSecond- and sThirdAntenna1LengthNotSet are added in that order. The
        /// test is an exact equality with the sentinel value.
        /// </summary>
        private void CheckAntenna1Lengths(string sExcavatorNameIncoming, ref string[] sErrorMessages)
        {
            if (ReadRollLengthMainAntenna(sExcavatorNameIncoming) == fErrorEventTriggered)
            {
                string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                {
                    sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                }
                sNewErrorMessages[sErrorMessages.Length] = sFirstAntenna1LengthNotSet;
                sErrorMessages = sNewErrorMessages;
            }
            if (ReadHeightMainAntenna(sExcavatorNameIncoming) == fErrorEventTriggered)
            {
                string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                {
                    sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                }
                sNewErrorMessages[sErrorMessages.Length] = sSecondAntenna1LengthNotSet;
                sErrorMessages = sNewErrorMessages;
            }
            if (ReadPitchMainAntenna(sExcavatorNameIncoming) == fErrorEventTriggered)
            {
                string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                {
                    sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                }
                sNewErrorMessages[sErrorMessages.Length] = sThirdAntenna1LengthNotSet;
                sErrorMessages = sNewErrorMessages;
            }
        }

        /// <summary>
        /// Performs the same three checks as CheckAntenna1Lengths for the auxiliary antenna and
        /// appends the Antenna2 messages. Here it is called only for Double_GPS position systems.
        /// </summary>
        private void CheckAntenna2Lengths(string sExcavatorNameIncoming, ref string[] sErrorMessages)
        {
            if (ReadRollAuxAntenna(sExcavatorNameIncoming) == fErrorEventTriggered)
            {
                string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                {
                    sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                }
                sNewErrorMessages[sErrorMessages.Length] = sFirstAntenna2LengthNotSet;
                sErrorMessages = sNewErrorMessages;
            }
            if (ReadHeightAuxAntenna(sExcavatorNameIncoming) == fErrorEventTriggered)
            {
                string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                {
                    sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                }
                sNewErrorMessages[sErrorMessages.Length] = sSecondAntenna2LengthNotSet;
                sErrorMessages = sNewErrorMessages;
            }
            if (ReadPitchAuxAntenna(sExcavatorNameIncoming) == fErrorEventTriggered)
            {
                string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                {
                    sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                }
                sNewErrorMessages[sErrorMessages.Length] = sThirdAntenna2LengthNotSet;
                sErrorMessages = sNewErrorMessages;
            }
        }

        /// <summary>
        /// Checks that a machine exists for the selected mode and that its geometry and height
        /// alarm settings are stored, appending messages to sErrorMessages. Both no-machine cases
        /// append sNoExcavatorInstalled and return before any measurement is read. The entry method
        /// relies on this to skip the sensor and bucket checks.
        /// </summary>
        public void CheckExcavatorValues(string sExcavatorNameIncoming, ref string[] sErrorMessages, MainMenuForm mainMenuForm)
        {
            // A name equal to sTemporaryExcavatorNameString counts as no machine installed.
            if (sExcavatorNameIncoming == sTemporaryExcavatorNameString)
            {
                string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                {
                    sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                }

                sNewErrorMessages[sErrorMessages.Length] = sNoExcavatorInstalled;
                sErrorMessages = sNewErrorMessages;
                return;
            }
            int numberOfExcavators = 0;
            // The count comes from the store matching the selected mode's machine family. The four
            // back-tool doser modes use NumberOfDrainPlows rather than NumberOfDosers.
            switch (mainMenuForm.SelectedMode)
            {
                case TorlaLin.Enums.GNSSMode.BackHoe2D:
                    numberOfExcavators = NumberOfBackhoes();
                    break;
                case TorlaLin.Enums.GNSSMode.WheelLoader:
                case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                    numberOfExcavators = NumberOfWheelLoaders();
                    break;
                case TorlaLin.Enums.GNSSMode.Dredger:
                case TorlaLin.Enums.GNSSMode.DemoDredger:
                    numberOfExcavators = NumberOfDredgers();
                    break;
                case TorlaLin.Enums.GNSSMode.Harvester:
                case TorlaLin.Enums.GNSSMode.DemoHarvester:
                    numberOfExcavators = NumberOfHarvesters();
                    break;
                case TorlaLin.Enums.GNSSMode.DemoDoser:
                case TorlaLin.Enums.GNSSMode.Doser:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                    numberOfExcavators = NumberOfDosers();
                    break;
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    numberOfExcavators = NumberOfDrainPlows();
                    break;
                // Every mode not listed above, including the excavator modes and Belrobex, is
                // counted with NumberOfExcavators.
                default:
                    numberOfExcavators = NumberOfExcavators();
                    break;
            }
            // A count of zero or less means no machine of this family exists.
            if (numberOfExcavators < 1)
            {
                string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                {
                    sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                }
                sNewErrorMessages[sErrorMessages.Length] = sNoExcavatorInstalled;
                sErrorMessages = sNewErrorMessages;
                return;
            }
            //Only need Control Arm measurements if placement of Sensor is in the control arm
            if (ReadBucketSensorPlacement(GetCurrentExcavatorName, false) == BucketSensorPlacementControlArm)
            {
                // These four reads happen only when the bucket sensor sits on the control arm. The
                // messages appended here are string literals passed through
                // UsefulArrayMethods.ExpandArray.
                if (ReadCtrlLength(GetCurrentExcavatorName) == fErrorEventTriggered)
                {
                    sErrorMessages = UsefulArrayMethods.ExpandArray(sErrorMessages, "sCtrlNotSet");
                }
                if (ReadControl_X(GetCurrentExcavatorName) == fErrorEventTriggered)
                {
                    sErrorMessages = UsefulArrayMethods.ExpandArray(sErrorMessages, "sControl_XNotSet");
                }
                if (ReadLowerArmBoltToCtrlArm_Length(GetCurrentExcavatorName) == fErrorEventTriggered)
                {
                    sErrorMessages = UsefulArrayMethods.ExpandArray(sErrorMessages, "sControl_YNotSet");
                }
                if (ReadLinkLength(GetCurrentExcavatorName) == fErrorEventTriggered)
                {
                    sErrorMessages = UsefulArrayMethods.ExpandArray(sErrorMessages, "sLinkNotSet");
                }
            }
            // Boom offsets X, Y and Z are needed only when a pitch-roll-compass sensor is present
            // in the system.
            if (DoesSensorAlreadyExistInSystem(PitchRollCompassSensorString) == true)
            {
                if (ReadBoomOff_XLength(GetCurrentExcavatorName) == fErrorEventTriggered)
                {
                    sErrorMessages = UsefulArrayMethods.ExpandArray(sErrorMessages, "sBoomOff_XNotSet");
                }
                if (ReadBoomOff_YLength(GetCurrentExcavatorName) == fErrorEventTriggered)
                {
                    sErrorMessages = UsefulArrayMethods.ExpandArray(sErrorMessages, "sBoomOff_YNotSet");
                }
                if (ReadBoomOff_ZLength(GetCurrentExcavatorName) == fErrorEventTriggered)
                {
                    sErrorMessages = UsefulArrayMethods.ExpandArray(sErrorMessages, "sBoomOff_ZNotSet");
                }
            }
            // Height Alarm checks
            object stringThatHasNoUse = new object();
            float readValueHAHF = 0.0f;
            bool booleanReadFromMethod = false;
            // Shared digging setting 20, marked as height alarm, gates all the height alarm checks
            // below. The local booleanReadFromMethod is false when passed as the second argument,
            // since nothing changes it after it is set above. The out values go to
            // stringThatHasNoUse and to the bLengthMeasurement field.
            if (DigSet_ReturnBoolValue(ReturnPath_SharedDiggingSettings(
                                   20 /* height alarm */, out stringThatHasNoUse, out bLengthMeasurement),
                               booleanReadFromMethod))
            {
                // Read Height Alarm setting from ConfigurationEditForm and check if correct.
                if (HeightAlarmReadHeightAlarmHeightLength(GetCurrentExcavatorName, out readValueHAHF) == false)
                {
                    // Each failed height alarm read appends two messages: the specific one, then
                    // sTurnHeightAlarmOff. If both reads fail, four messages are added and
                    // sTurnHeightAlarmOff appears twice. readValueHAHF only receives the out value
                    // and is not read afterwards.
                    string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                    for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                    {
                        sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                    }
                    sNewErrorMessages[sErrorMessages.Length] = sHeightAlarmHeight;
                    sErrorMessages = sNewErrorMessages;

                    sNewErrorMessages = new string[sErrorMessages.Length + 1];
                    for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                    {
                        sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                    }
                    sNewErrorMessages[sErrorMessages.Length] = sTurnHeightAlarmOff;
                    sErrorMessages = sNewErrorMessages;
                }
                // Read Height Alarm from bucket arm setting from ConfigurationEditForm and check if correct.
                if (HeightAlarmReadHeightFromArmHeightAlarmLength(GetCurrentExcavatorName, out readValueHAHF) == false)
                {
                    string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                    for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                    {
                        sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                    }
                    sNewErrorMessages[sErrorMessages.Length] = sHeightAlarmHeightFromArm;
                    sErrorMessages = sNewErrorMessages;

                    sNewErrorMessages = new string[sErrorMessages.Length + 1];
                    for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                    {
                        sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                    }
                    sNewErrorMessages[sErrorMessages.Length] = sTurnHeightAlarmOff;
                    sErrorMessages = sNewErrorMessages;
                }
                //Check for artic boom
                if (ReadArticBoomBool(GetCurrentExcavatorName, mainMenuForm))
                {
                    // The ArticBoom height alarm length is checked only when ReadArticBoomBool is
                    // true for the machine, which can add a third message pair.
                    if (HeightAlarmReadHeightFromArticBoomHeightAlarmLength(GetCurrentExcavatorName, out readValueHAHF) == false)
                    {
                        string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                        for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                        {
                            sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                        }
                        sNewErrorMessages[sErrorMessages.Length] = sHeightAlarmArticBoomLength;
                        sErrorMessages = sNewErrorMessages;

                        sNewErrorMessages = new string[sErrorMessages.Length + 1];
                        for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                        {
                            sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                        }
                        sNewErrorMessages[sErrorMessages.Length] = sTurnHeightAlarmOff;
                        sErrorMessages = sNewErrorMessages;
                    }
                }
            }
        }

        /// <summary>
        /// Checks that a bucket exists and that the measurements and calibrations its type needs
        /// are stored. Only the web length read uses sBucketNameIncoming; every other bucket read
        /// calls ReadCurrentBucket() again. The mode test uses sExcavatorNameIncoming.
        /// </summary>
        public void CheckBucketValues(string sExcavatorNameIncoming, string sBucketNameIncoming, ref string[] sErrorMessages)
        {
            // With no bucket at all, only sNoBucketExists is appended, and the method returns
            // before any bucket read.
            if (NumberOfBuckets() < 1)
            {
                string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                {
                    sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                }
                sNewErrorMessages[sErrorMessages.Length] = sNoBucketExists;
                sErrorMessages = sNewErrorMessages;
                return;
            }
            //Only need web length if placement of Sensor is in the control arm
            if (ReadBucketSensorPlacement(GetCurrentExcavatorName, false) == BucketSensorPlacementControlArm)
            {
                // Web length is needed only when the bucket sensor is on the control arm, matching
                // the control arm checks in CheckExcavatorValues.
                if (ReadWebLength(sBucketNameIncoming) == fErrorEventTriggered)
                {
                    sErrorMessages = UsefulArrayMethods.ExpandArray(sErrorMessages, "sWebLengthNotSet");
                }
            }
            object stringThatHasNoUse = new object();
            float readValueDFBHAL = 0.0f;
            bool booleanReadFromMethod = false;
            // The && short-circuits, so the distance from the bucket back is read only when the
            // height alarm setting is on. A failed read appends sSetDistanceFromBucketBack
            // followed by sTurnHeightAlarmOff.
            if (DigSet_ReturnBoolValue(ReturnPath_SharedDiggingSettings(
                            20 /* height alarm */, out stringThatHasNoUse, out bLengthMeasurement),
                         booleanReadFromMethod)
                  && ReadDistanceFromBucketHeightAlarmLength(ReadCurrentBucket(), out readValueDFBHAL) == false)
            {
                string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                {
                    sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                }
                sNewErrorMessages[sErrorMessages.Length] = sSetDistanceFromBucketBack;
                sErrorMessages = sNewErrorMessages;

                sNewErrorMessages = new string[sErrorMessages.Length + 1];
                for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                {
                    sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                }
                sNewErrorMessages[sErrorMessages.Length] = sTurnHeightAlarmOff;
                sErrorMessages = sNewErrorMessages;
            }
            // Tilt bucket checks require the tilt sensor to be included, and each condition inside
            // adds its own message independently of the others. A Regular bucket gets no tilt
            // sensor messages here.
            if (ReadTiltSensorIncluded() == true)
            {
                if (ReadTypeOfBucket(ReadCurrentBucket()) == ZalriVia.TypeOfBucketEnum.tilt)
                {
                    // An unset placement is reported here, and it also suppresses the direction
                    // message further down.
                    if (ReadPlacementTiltSensor(ReadCurrentBucket()) == ZalriVia.PlacementTiltSensor.NotSet)
                    {
                        string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                        for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                        {
                            sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                        }
                        sNewErrorMessages[sErrorMessages.Length] = sSetPlacementTiltSensor;
                        sErrorMessages = sNewErrorMessages;
                    }
                    // Hvis ikke gravemaskinen er kalibrert og en vippebøtte er inkludert i systemet,
                    // settes meldingen til sjakk.
                    if (ReadStandardAngleSensorCalibrated(sExcavatorNameIncoming, TiltBucketSensorString) == false)
                    {
                        string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                        for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                        {
                            sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                        }
                        sNewErrorMessages[sErrorMessages.Length] = sTiltBucketSensorNotCalibrated;
                        sErrorMessages = sNewErrorMessages;
                    }
                    // Hvis ikke LengthBucketTiltToBucketBolt er satt fra før, gi melding.
                    if (ReadLengthBucketTiltToBucketBolt(ReadCurrentBucket()) == fErrorEventTriggered)
                    {
                        string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                        for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                        {
                            sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                        }
                        sNewErrorMessages[sErrorMessages.Length] = sSetLengthBucketTiltToBucketBolt;
                        sErrorMessages = sNewErrorMessages;
                    }
                    // Hvis ikke LengthBucketTiltToBucketTip er satt fra før, gi melding.
                    if (ReadLengthBucketTiltToBucketTip(ReadCurrentBucket()) == fErrorEventTriggered)
                    {
                        string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                        for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                        {
                            sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                        }
                        sNewErrorMessages[sErrorMessages.Length] = sSetLengthBucketTiltToBucketTip;
                        sErrorMessages = sNewErrorMessages;
                    }
                    // hvis vippebolten ikke er kalibrert, gi melding.
                    if (ReadTiltAxisCalibrated(ReadCurrentBucket()) == false)
                    {
                        string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                        for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                        {
                            sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                        }
                        sNewErrorMessages[sErrorMessages.Length] = sSetLengthBucketSensorAngleBucketTilt;
                        sErrorMessages = sNewErrorMessages;
                    }
                    // Hvis forventet retning av vinkelmåleren ikke er definert.
                    if (ReadTiltSensorDirectionSet(ReadCurrentBucket()) == false)
                    {
                        // A missing direction is reported only when a placement is set. An unset
                        // placement therefore yields sSetPlacementTiltSensor alone, not
                        // sSetTiltSensorDirectionSet as well.
                        if (ReadPlacementTiltSensor(ReadCurrentBucket()) != ZalriVia.PlacementTiltSensor.NotSet)
                        {
                            string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                            for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                            {
                                sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                            }

                            sNewErrorMessages[sErrorMessages.Length] = sSetTiltSensorDirectionSet;
                            sErrorMessages = sNewErrorMessages;
                        }
                    }
                }
            }
            // Hvis bøtta er av typen tilt eller standard.
            if (ReadTypeOfBucket(ReadCurrentBucket()) == ZalriVia.TypeOfBucketEnum.tilt
                || ReadTypeOfBucket(ReadCurrentBucket()) == ZalriVia.TypeOfBucketEnum.Regular)
            {
                // Kun Excavator-type gravemaskiner for å utvide kompatibiliteten av sensorer.
                bool IsExcavator = UsefulBoolMethods.IsExcavator(Read_Mode(sExcavatorNameIncoming));
                // Bottom calibration is required for tilt and Regular buckets only in modes that
                // UsefulBoolMethods.IsExcavator accepts. A tilt bucket reaches this check whether
                // or not the tilt sensor is included.
                if (IsExcavator == true)
                {
                    if (ReadBoolBucketBottomCalibrated(ReadCurrentBucket()) == false)
                    {
                        string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                        for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                        {
                            sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                        }
                        sNewErrorMessages[sErrorMessages.Length] = sSetBucketBottomCalibrated;
                        sErrorMessages = sNewErrorMessages;
                    }
                }
            }
            if (ReadTiltSensorIncluded() == true)
            {
                // Drill buckets get the tilt bucket checks without the two tilt-to-bolt and
                // tilt-to-tip length checks, and they are not covered by the bottom calibration
                // check above.
                if (ReadTypeOfBucket(ReadCurrentBucket()) == ZalriVia.TypeOfBucketEnum.drill)
                {
                    if (ReadPlacementTiltSensor(ReadCurrentBucket()) == ZalriVia.PlacementTiltSensor.NotSet)
                    {
                        string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                        for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                        {
                            sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                        }
                        sNewErrorMessages[sErrorMessages.Length] = sSetPlacementTiltSensor;
                        sErrorMessages = sNewErrorMessages;
                    }
                    // Hvis ikke vipbøtte-sensoren er kalibrert, gi melding.
                    if (ReadStandardAngleSensorCalibrated(sExcavatorNameIncoming, TiltBucketSensorString) == false)
                    {
                        string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                        for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                        {
                            sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                        }
                        sNewErrorMessages[sErrorMessages.Length] = sTiltBucketSensorNotCalibrated;
                        sErrorMessages = sNewErrorMessages;
                    }
                    // Hvis ikke vippeaksen har blitt kalibrert, gi melding.
                    if (ReadTiltAxisCalibrated(ReadCurrentBucket()) == false)
                    {
                        string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                        for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                        {
                            sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                        }
                        sNewErrorMessages[sErrorMessages.Length] = sSetLengthBucketSensorAngleBucketTilt;
                        sErrorMessages = sNewErrorMessages;
                    }
                    // Hvis forventet retning av vinkelmåleren ikke er definert.
                    if (ReadTiltSensorDirectionSet(ReadCurrentBucket()) == false)
                    {
                        // As for tilt buckets, an unset placement suppresses the direction
                        // message, so only the placement message is shown.
                        if (ReadPlacementTiltSensor(ReadCurrentBucket()) != ZalriVia.PlacementTiltSensor.NotSet)
                        {
                            string[] sNewErrorMessages = new string[sErrorMessages.Length + 1];
                            for (int sCurrentMessage = 0; sCurrentMessage < sErrorMessages.Length; sCurrentMessage++)
                            {
                                sNewErrorMessages[sCurrentMessage] = sErrorMessages[sCurrentMessage];
                            }
                            sNewErrorMessages[sErrorMessages.Length] = sSetTiltSensorDirectionSet;
                            sErrorMessages = sNewErrorMessages;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
