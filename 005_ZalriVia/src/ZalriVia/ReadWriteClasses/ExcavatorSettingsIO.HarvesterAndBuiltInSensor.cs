/*
 * Reads and writes per-machine settings: harvester geometry, built-in sensor calibration, and axis
 * and facing choices, plus lists of rotation sensors and coordinate checks. Most methods first
 * resolve the machine's settings file through GetExcavatorFileNameAndIDnumber. Only then do they
 * call ReadSingleSetting or StoreSingleSetting with a fixed key, so a failed lookup skips the file
 * access. Each read method returns a fixed default (0, false, X, forward or up) when either step
 * fails. The rotation-sensor and coordinate-check lists are kept in ZalriVia_Settings.dat as
 * arrays of semicolon-separated records, and each change rewrites the whole array. The methods
 * here overwrite the shared bOperationSuccessful field, and the per-machine ones also overwrite
 * iExcavatorIDnumber.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZalriVia.Business.Entities;
using TorlaLin;
using TorlaLin.Forms.MainMenu;
using CoordinateControlClass = ClassDefinitions.CoordinateControlClass;
using UserClass = ClassDefinitions.UserClass;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        /// <summary>
        /// Looks up the machine's settings file, then reads key sHarvesterLengthArmOut from it, and
        /// returns 0 when the lookup or the read fails. The (float) cast is an unboxing, so the
        /// stored object must be a boxed float, matching the float that StoreHarvesterLengthArmOut
        /// passes in.
        /// </summary>
        public float ReadHarvesterLengthArmOut(string machineName)
        {
            // ReadSingleSetting receives this by ref, and it is cast only after that call reports
            // success.
            object readValue = new object();
            var existingFileName = string.Empty;

            // The lookup result goes into the shared bOperationSuccessful field. The read then
            // reuses that field as its own ref status, so after return it reflects the last step
            // attempted.
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sHarvesterLengthArmOut", existingFileName, ref readValue, ref bOperationSuccessful);
                if (bOperationSuccessful)
                    return (float) readValue;
            }

            // Reached when the file lookup fails or the key cannot be read, so callers cannot tell
            // a stored 0 from a missing value.
            return 0.0f;
        }

        /// <summary>
        /// Writes the float passed as machineSystemID under sHarvesterLengthArmOut. If the
        /// machine's file cannot be resolved, nothing is written and bOperationSuccessful is left
        /// false.
        /// </summary>
        public void StoreHarvesterLengthArmOut(string machineName, float machineSystemID)
        {
            var existingFileName = string.Empty;

            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sHarvesterLengthArmOut", machineSystemID, existingFileName, ref bOperationSuccessful);
        }

        /// <summary>
        /// Same two-step read for key sHarvesterSylinderLengthToTheSide, paired with
        /// StoreHarvesterSylinderLengthToTheSide. A missing file or key gives 0.
        /// </summary>
        public float ReadHarvesterSylinderLengthToTheSide(string machineName)
        {
            object readValue = new object();
            var existingFileName = string.Empty;

            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sHarvesterSylinderLengthToTheSide", existingFileName, ref readValue,
                    ref bOperationSuccessful);
                if (bOperationSuccessful) return (float) readValue;
            }

            return 0.0f;
        }

        /// <summary>
        /// Writes under sHarvesterSylinderLengthToTheSide, the key
        /// ReadHarvesterSylinderLengthToTheSide reads back.
        /// </summary>
        public void StoreHarvesterSylinderLengthToTheSide(string machineName, float machineSystemID)
        {
            var existingFileName = string.Empty;

            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sHarvesterSylinderLengthToTheSide", machineSystemID, existingFileName,
                    ref bOperationSuccessful);
        }

        /// <summary>
        /// Reads sHarvesterSylinderLengthStraightForward. Among the methods here, the one that
        /// writes this key is StoreHarvesterLengthCenterToBoltForwardWagon, so those two form the
        /// read/write pair.
        /// </summary>
        public float ReadHarvesterSylinderLengthStraightForward(string machineName)
        {
            object readValue = new object();
            var existingFileName = string.Empty;

            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sHarvesterSylinderLengthStraightForward", existingFileName, ref readValue,
                    ref bOperationSuccessful);
                if (bOperationSuccessful) return (float) readValue;
            }

            return 0.0f;
        }

        /// <summary>
        /// Stores the value under sHarvesterSylinderLengthStraightForward, the key
        /// ReadHarvesterSylinderLengthStraightForward reads. Changing either key string would
        /// separate the pair and leave values already saved unreachable.
        /// </summary>
        public void StoreHarvesterLengthCenterToBoltForwardWagon(string machineName, float machineSystemID)
        {
            var existingFileName = string.Empty;

            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sHarvesterSylinderLengthStraightForward", machineSystemID, existingFileName,
                    ref bOperationSuccessful);
        }

        /// <summary>
        /// Reads key sHarvesterDistanceToSylinderLengthToTheSide, which
        /// StoreHarvesterLengthCenterToBoltBackWagon writes, and returns 0 when the lookup or the
        /// read fails.
        /// </summary>
        public float ReadHarvesterLengthCenterToBoltForwardWagon(string machineName)
        {
            object readValue = new object();
            var existingFileName = string.Empty;

            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sHarvesterDistanceToSylinderLengthToTheSide", existingFileName, ref readValue,
                    ref bOperationSuccessful);
                if (bOperationSuccessful) return (float) readValue;
            }

            return 0.0f;
        }

        /// <summary>
        /// Stores under sHarvesterDistanceToSylinderLengthToTheSide, which
        /// ReadHarvesterLengthCenterToBoltForwardWagon reads back.
        /// </summary>
        public void StoreHarvesterLengthCenterToBoltBackWagon(string machineName, float machineSystemID)
        {
            string existingFileName = string.Empty;

            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sHarvesterDistanceToSylinderLengthToTheSide", machineSystemID, existingFileName,
                    ref bOperationSuccessful);
        }

        /// <summary>
        /// Reads sHarvesterDistanceToSylinderLengthStraightForward, the key written by
        /// StoreHarvesterDistanceToSylinderLengthStraightForward, and returns 0 if the lookup or
        /// the read fails.
        /// </summary>
        public float ReadHarvesterLengthCenterToBoltBackWagon(string machineName)
        {
            object readValue = new object();
            string existingFileName = string.Empty;

            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sHarvesterDistanceToSylinderLengthStraightForward", existingFileName, ref readValue,
                    ref bOperationSuccessful);
                if (bOperationSuccessful) return (float) readValue;
            }

            return 0.0f;
        }

        /// <summary>
        /// Writes under sHarvesterDistanceToSylinderLengthStraightForward, the key
        /// ReadHarvesterLengthCenterToBoltBackWagon reads.
        /// </summary>
        public void StoreHarvesterDistanceToSylinderLengthStraightForward(string machineName, float machineSystemID)
        {
            var existingFileName = string.Empty;

            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sHarvesterDistanceToSylinderLengthStraightForward", machineSystemID,
                    existingFileName, ref bOperationSuccessful);
        }

        /// <summary>
        /// Reads sHarvesterAngleWrittenAdc, unboxed as a float, and returns 0 when the file or key
        /// is missing.
        /// </summary>
        public float ReadHarvesterAngleWrittenAdc(string machineName)
        {
            object readValue = new object();
            string existingFileName = string.Empty;

            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sHarvesterAngleWrittenAdc", existingFileName, ref readValue,
                    ref bOperationSuccessful);
                if (bOperationSuccessful) return (float) readValue;
            }

            return 0.0f;
        }

        /// <summary>
        /// Stores the float under sHarvesterAngleWrittenAdc in the machine's own settings file.
        /// </summary>
        public void StoreHarvesterAngleWrittenAdc(string machineName, float machineSystemID)
        {
            var existingFileName = string.Empty;

            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sHarvesterAngleWrittenAdc", machineSystemID, existingFileName,
                    ref bOperationSuccessful);
        }

        /// <summary>
        /// Returns the settings file name resolved for the machine. The name starts empty and is
        /// returned whatever the lookup reports.
        /// </summary>
        public string GetFileName(string sNameOfSelectedMachine)
        {
            string existingFileName = string.Empty;
            // This local shadows the field of the same name. Unlike the other lookups here, this
            // method leaves the field untouched, though it still overwrites bOperationSuccessful.
            int iExcavatorIDnumber = 0;

            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(sNameOfSelectedMachine, ref existingFileName, ref iExcavatorIDnumber);
            return existingFileName;
        }

        // RotationSensor
        public void AddNewRotationSensor(RotationSensorClass rotationSensorClass, MainMenuForm mainMenuForm,
            string machineName)
        {
            // Copies the current array into a list, appends the new sensor at the end and writes
            // the whole list back. If the read fails, GetAllRotationSensors gives an empty array,
            // so only the new sensor ends up stored.
            List<RotationSensorClass> list =
                new List<RotationSensorClass>(GetAllRotationSensors(mainMenuForm, machineName));
            list.Add(rotationSensorClass);
            StoreRotationSensors(list.ToArray(), machineName);
        }

        /// <summary>
        /// Rebuilds the list without the entry at numberInList and stores it. With three sensors
        /// and numberInList 1, entries 0 and 2 remain. A negative index, or one past the end,
        /// matches no i, so the same sensors are written back.
        /// </summary>
        public void DeleteRotationSensor(int numberInList, MainMenuForm mainMenuForm, string machineName)
        {
            RotationSensorClass[] rotationSensors = GetAllRotationSensors(mainMenuForm, machineName);
            List<RotationSensorClass> list = new List<RotationSensorClass>();
            for (int i = 0; i < rotationSensors.Length; i++)
            {
                if (i != numberInList) list.Add(rotationSensors[i]);
            }

            StoreRotationSensors(list.ToArray(), machineName);
        }

        /// <summary>
        /// Encodes each sensor as one semicolon-separated record, then saves the array in
        /// ZalriVia_Settings.dat under "RotationSensors" plus the machine name. Each machine
        /// therefore has its own list in that shared file, not in its own settings file.
        /// </summary>
        private void StoreRotationSensors(RotationSensorClass[] rotationSensors, string machineName)
        {
            string[] rotationSensorsString = new string[rotationSensors.Length];
            for (int i = 0; i < rotationSensorsString.Length; i++)
            {
                // Only USDigitalAbsoluteEncoderClass entries are encoded. Other entries leave
                // their slot in the string array unset.
                if (rotationSensors[i] is USDigitalAbsoluteEncoderClass)
                {
                    USDigitalAbsoluteEncoderClass encoder = (USDigitalAbsoluteEncoderClass) rotationSensors[i];

                    // The field order is fixed and must match GetAllRotationSensors: 0 serial, 1
                    // brand as int, 2 model, 3 version, 4 COM port, 5 address, 6 direction, 7 turn
                    // mode, 8 calibrated, 9 angle scale factor. Inserting a field shifts every
                    // later index on the read side.
                    StringBuilder sb = new StringBuilder();
                    sb.Append(encoder.SerialNumber);
                    sb.Append(";");
                    sb.Append((int) encoder.RotationSensorBrand);
                    sb.Append(";");
                    sb.Append(encoder.Model);
                    sb.Append(";");
                    sb.Append(encoder.Version);
                    sb.Append(";");
                    sb.Append(encoder.ComPortName);
                    sb.Append(";");
                    // The address, direction and turn-mode enums are written as numeric byte
                    // values, which the reader turns back with Convert.ToByte and an enum cast.
                    sb.Append(Convert.ToByte(encoder.Address).ToString());
                    sb.Append(";");
                    sb.Append(Convert.ToByte(encoder.EncoderDirection).ToString());
                    sb.Append(";");
                    sb.Append(Convert.ToByte(encoder.EncoderTurnMode).ToString());
                    sb.Append(";");
                    // bool.ToString gives "True" or "False", and the reader passes that text to
                    // GetBooleanFromObject.
                    sb.Append(encoder.Calibrated.ToString());
                    sb.Append(";");
                    sb.Append(encoder.AngleScaleFactor.ToString());
                    rotationSensorsString[i] = sb.ToString();
                }
            }

            // One array holds the whole list for the machine, so each store replaces any earlier
            // list under that key.
            StoreSingleSetting("RotationSensors" + machineName, rotationSensorsString, "ZalriVia_Settings.dat",
                ref bOperationSuccessful);
        }


        /// <summary>
        /// Reads the string array from ZalriVia_Settings.dat and rebuilds one sensor per record,
        /// returning an empty array when the read fails.
        /// </summary>
        public RotationSensorClass[] GetAllRotationSensors(MainMenuForm mainMenuForm, string machineName)
        {
            object readValue = new object();

            ReadSingleSetting("RotationSensors" + machineName, "ZalriVia_Settings.dat", ref readValue,
                ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                string[] readText = (string[]) readValue;

                // The result has exactly one slot per stored record, including records that are
                // not turned into a sensor.
                RotationSensorClass[] listReadValue = new RotationSensorClass[readText.Length];
                for (int i = 0; i < readText.Length; i++)
                {
                    // Field 1 holds the brand as an integer and decides which class to build. Only
                    // USDigital is handled, so a record of any other brand leaves a null slot in
                    // the returned array.
                    string[] splittedText = readText[i].Split(';');
                    RotationSensorClass.RotationSensorBrandEnum manufacturer =
                        (RotationSensorClass.RotationSensorBrandEnum) Convert.ToInt32(splittedText[1]);

                    if (manufacturer == RotationSensorClass.RotationSensorBrandEnum.USDigital)
                    {
                        // Every loaded encoder is constructed with mainMenuForm's
                        // Sensor_CutterHeadRotation text.
                        USDigitalAbsoluteEncoderClass encoder =
                            new USDigitalAbsoluteEncoderClass(mainMenuForm, manufacturer,
                                mainMenuForm.allTextStrings.Sensor_CutterHeadRotation);
                        encoder.SerialNumber = splittedText[0];
                        encoder.Version = splittedText[3];
                        encoder.Model = splittedText[2];
                        // A record with more than six fields is read as the full ten-field layout
                        // StoreRotationSensors writes. A shorter record sets only serial number,
                        // model and version, and the other properties keep what the constructor
                        // gave them.
                        if (splittedText.Length > 6)
                        {
                            encoder.ComPortName = splittedText[4];
                            encoder.Address = (USDigitalAbsoluteEncoderClass.AddressEnum) Convert.ToByte(splittedText[5]);
                            encoder.EncoderDirection =
                                (RotationSensorClass.EncoderDirectionEnum) Convert.ToByte(splittedText[6]);
                            encoder.EncoderTurnMode =
                                (RotationSensorClass.EncoderTurnModeEnum) Convert.ToByte(splittedText[7]);
                            encoder.Calibrated = GetBooleanFromObject(splittedText[8]);
                            encoder.AngleScaleFactor = Convert.ToDouble(splittedText[9]);
                        }

                        listReadValue[i] = encoder;
                    }
                }

                return listReadValue;
            }

            return new RotationSensorClass[] { };
        }

        /// <summary>
        /// Loads every stored coordinate check from ZalriVia_Settings.dat under the single key
        /// CoordinateChecks. That key is shared by all machines, and each record carries its own
        /// machine name.
        /// </summary>
        public CoordinateControlClass[] GetAllCoordinateChecks()
        {
            object readValue = new object();

            ReadSingleSetting("CoordinateChecks", "ZalriVia_Settings.dat", ref readValue, ref bOperationSuccessful);
            // On a failed read, the empty array at the end is returned instead.
            if (bOperationSuccessful)
            {
                string[] readText = (string[]) readValue;

                CoordinateControlClass[] listReadValue = new CoordinateControlClass[readText.Length];

                for (int i = 0; i < listReadValue.Length; i++)
                {
                    listReadValue[i] = new CoordinateControlClass();

                    // Record layout written by AddToCoordinateCheck: 0 machine name, 1 file time,
                    // 2 user ID, 3 username, 4 company ID, then X;Y;Z triples from field 5 on.
                    string[] splittedText = readText[i].Split(';');
                    listReadValue[i].MachineName = splittedText[0];
                    // FromFileTime yields a local DateTime, which ToUniversalTime converts to UTC
                    // before it is wrapped in DateTimeDP.
                    listReadValue[i].TimeTaken = new RentaDex.TimeDP.DateTimeDP(DateTime.FromFileTime(Convert.ToInt64(splittedText[1])).ToUniversalTime());
                    // UserClass is built from field 4 and then field 2, in that order. The
                    // username from field 3 is set afterwards.
                    listReadValue[i].User = new UserClass(Convert.ToInt64(splittedText[4]), Convert.ToInt64(splittedText[2]));
                    listReadValue[i].User.Username = splittedText[3];
                    // The triple count is (fields − 5) / 3, rounded. For example, a record with 11
                    // fields gives round(6 / 3) = 2, filled from fields 5–7 and 8–10. The Y and Z
                    // arrays take the same length.
                    listReadValue[i].XDifference = new double[(int) Math.Round((splittedText.Length - 5) / 3d)];
                    listReadValue[i].YDifference = new double[listReadValue[i].XDifference.Length];
                    listReadValue[i].ZDifference = new double[listReadValue[i].XDifference.Length];
                    int r = 0;
                    // j steps by three from field 5, and r counts triples. double.Parse uses the
                    // current culture, as ToString does on the writing side.
                    for (int j = 5; j < splittedText.Length; j = j + 3)
                    {
                        listReadValue[i].XDifference[r] = double.Parse(splittedText[j]);
                        listReadValue[i].YDifference[r] = double.Parse(splittedText[j + 1]);
                        listReadValue[i].ZDifference[r] = double.Parse(splittedText[j + 2]);
                        r++;
                    }
                }

                return listReadValue;
            }
            return new CoordinateControlClass[] { };
        }

        /// <summary>
        /// Appends one check record to the CoordinateChecks array and writes the whole array back,
        /// keeping the existing records. If the read fails, the array starts empty, so the stored
        /// list becomes just this record.
        /// </summary>
        public void AddToCoordinateCheck(CoordinateControlClass coordinateControl)
        {
            string[] existing = new string[] { };
            object readValue = new object();

            ReadSingleSetting("CoordinateChecks", "ZalriVia_Settings.dat", ref readValue, ref bOperationSuccessful);
            // Only on success is the read value used; otherwise the empty starting array stands.
            if (bOperationSuccessful)
            {
                existing = (string[]) readValue;
            }

            List<string> list = new List<string>(existing);
            // Fields are joined with semicolons and split on them when read, so no field may
            // itself contain one.
            StringBuilder sb = new StringBuilder();
            sb.Append(coordinateControl.MachineName);
            sb.Append(";");
            // The time is stored as a Windows file time taken from TimeTaken's LocalDateTime.
            // GetAllCoordinateChecks reads it back with DateTime.FromFileTime.
            sb.Append(coordinateControl.TimeTaken.LocalDateTime.ToFileTime());
            sb.Append(";");
            // ID, username and company ID go to fields 2, 3 and 4, matching the indices the reader
            // uses.
            sb.Append(coordinateControl.User.ID.ToString());
            sb.Append(";");
            sb.Append(coordinateControl.User.Username);
            sb.Append(";");
            sb.Append(coordinateControl.User.CompanyID);
            // Writes one X;Y;Z triple per XDifference entry. YDifference and ZDifference are
            // indexed with the same i, so they need at least as many entries as XDifference.
            for (int i = 0; i < coordinateControl.XDifference.Length; i++)
            {
                sb.Append(";");
                sb.Append(coordinateControl.XDifference[i].ToString());
                sb.Append(";");
                sb.Append(coordinateControl.YDifference[i].ToString());
                sb.Append(";");
                sb.Append(coordinateControl.ZDifference[i].ToString());
            }

            list.Add(sb.ToString());
            StoreSingleSetting("CoordinateChecks", list.ToArray(), "ZalriVia_Settings.dat", ref bOperationSuccessful);
        }


        //Calibrate build in sensor
        public bool ReadBuiltInSensorCalibrated(string machineName, string roverSerialNumber)
        {
            // The key appends the rover serial number, so each rover keeps its own flag in the
            // machine's file; for example, serial 123 gives sReadBuiltInSensorCalibrated123. A
            // failed lookup or read returns false.
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadBuiltInSensorCalibrated" + roverSerialNumber, existingFileName, ref readValue,
                    ref bOperationSuccessful);
                if (bOperationSuccessful) return GetBooleanFromObject(readValue);
            }

            return false;
        }

        /// <summary>
        /// Stores the flag under the same serial-suffixed key that ReadBuiltInSensorCalibrated
        /// reads.
        /// </summary>
        public void StoreBuiltInSensorCalibrated(string machineName, string roverSerialNumber, bool calibrated)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadBuiltInSensorCalibrated" + roverSerialNumber, calibrated, existingFileName,
                    ref bOperationSuccessful);
        }


        /// <summary>
        /// Reads this rover's first X accelerometer calibration value as a boxed float, or 0 on
        /// failure. The key says "public" where the method name says "Internal". The key string
        /// alone links this method to its store method and to values already saved.
        /// </summary>
        public float ReadFirstAccXInternalSensorCalibration(string machineName, string roverSerialNumber)
        {
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadFirstAccXpublicSensorCalibration" + roverSerialNumber, existingFileName,
                    ref readValue, ref bOperationSuccessful);
                if (bOperationSuccessful) return (float) readValue;
            }

            return 0.0f;
        }

        /// <summary>
        /// Writes under the key ReadFirstAccXInternalSensorCalibration reads, suffixed with the
        /// rover serial.
        /// </summary>
        public void StoreFirstAccXInternalSensorCalibration(string machineName, string roverSerialNumber,
            float calibrationValue)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadFirstAccXpublicSensorCalibration" + roverSerialNumber, calibrationValue,
                    existingFileName, ref bOperationSuccessful);
        }

        /// <summary>
        /// Second X accelerometer value for the rover, read from its serial-suffixed key; 0 when
        /// the file or key is missing.
        /// </summary>
        public float ReadSecondAccXInternalSensorCalibration(string machineName, string roverSerialNumber)
        {
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadSecondAccXpublicSensorCalibration" + roverSerialNumber, existingFileName,
                    ref readValue, ref bOperationSuccessful);
                if (bOperationSuccessful) return (float) readValue;
            }

            return 0.0f;
        }

        /// <summary>
        /// Stores the second X value under the key its read counterpart uses.
        /// </summary>
        public void StoreSecondAccXInternalSensorCalibration(string machineName, string roverSerialNumber,
            float calibrationValue)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadSecondAccXpublicSensorCalibration" + roverSerialNumber, calibrationValue,
                    existingFileName, ref bOperationSuccessful);
        }

        /// <summary>
        /// First Y accelerometer value, read per rover serial and unboxed as a float, with 0 on
        /// failure.
        /// </summary>
        public float ReadFirstAccYInternalSensorCalibration(string machineName, string roverSerialNumber)
        {
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadFirstAccYpublicSensorCalibration" + roverSerialNumber, existingFileName,
                    ref readValue, ref bOperationSuccessful);
                if (bOperationSuccessful) return (float) readValue;
            }

            return 0.0f;
        }

        /// <summary>
        /// Stores the first Y value under the serial-suffixed key.
        /// </summary>
        public void StoreFirstAccYInternalSensorCalibration(string machineName, string roverSerialNumber,
            float calibrationValue)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadFirstAccYpublicSensorCalibration" + roverSerialNumber, calibrationValue,
                    existingFileName, ref bOperationSuccessful);
        }

        /// <summary>
        /// Second Y accelerometer value; same key pattern and 0 default.
        /// </summary>
        public float ReadSecondAccYInternalSensorCalibration(string machineName, string roverSerialNumber)
        {
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadSecondAccYpublicSensorCalibration" + roverSerialNumber, existingFileName,
                    ref readValue, ref bOperationSuccessful);
                if (bOperationSuccessful) return (float) readValue;
            }

            return 0.0f;
        }

        /// <summary>
        /// Stores the second Y value per rover serial.
        /// </summary>
        public void StoreSecondAccYInternalSensorCalibration(string machineName, string roverSerialNumber,
            float calibrationValue)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadSecondAccYpublicSensorCalibration" + roverSerialNumber, calibrationValue,
                    existingFileName, ref bOperationSuccessful);
        }

        /// <summary>
        /// First Z accelerometer value; 0 when the lookup or the read fails.
        /// </summary>
        public float ReadFirstAccZInternalSensorCalibration(string machineName, string roverSerialNumber)
        {
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadFirstAccZpublicSensorCalibration" + roverSerialNumber, existingFileName,
                    ref readValue, ref bOperationSuccessful);
                if (bOperationSuccessful) return (float) readValue;
            }

            return 0.0f;
        }

        /// <summary>
        /// Stores the first Z value under its serial-suffixed key.
        /// </summary>
        public void StoreFirstAccZInternalSensorCalibration(string machineName, string roverSerialNumber,
            float calibrationValue)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadFirstAccZpublicSensorCalibration" + roverSerialNumber, calibrationValue,
                    existingFileName, ref bOperationSuccessful);
        }

        /// <summary>
        /// Second Z accelerometer value, keyed by rover serial.
        /// </summary>
        public float ReadSecondAccZInternalSensorCalibration(string machineName, string roverSerialNumber)
        {
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadSecondAccZpublicSensorCalibration" + roverSerialNumber, existingFileName,
                    ref readValue, ref bOperationSuccessful);
                if (bOperationSuccessful) return (float) readValue;
            }

            return 0.0f;
        }

        /// <summary>
        /// Stores the second Z value.
        /// </summary>
        public void StoreSecondAccZInternalSensorCalibration(string machineName, string roverSerialNumber,
            float calibrationValue)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadSecondAccZpublicSensorCalibration" + roverSerialNumber, calibrationValue,
                    existingFileName, ref bOperationSuccessful);
        }

        /// <summary>
        /// Gyro X calibration, one value per rover serial in the machine's file, with 0 on failure.
        /// </summary>
        public float ReadGyroXInternalSensorCalibration(string machineName, string roverSerialNumber)
        {
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadGyroXpublicSensorCalibration" + roverSerialNumber, existingFileName,
                    ref readValue, ref bOperationSuccessful);
                if (bOperationSuccessful) return (float) readValue;
            }

            return 0.0f;
        }

        /// <summary>
        /// Stores the gyro X value under the key ReadGyroXInternalSensorCalibration reads.
        /// </summary>
        public void StoreGyroXInternalSensorCalibration(string machineName, string roverSerialNumber,
            float calibrationValue)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadGyroXpublicSensorCalibration" + roverSerialNumber, calibrationValue,
                    existingFileName, ref bOperationSuccessful);
        }

        /// <summary>
        /// Gyro Y calibration, same pattern and default.
        /// </summary>
        public float ReadGyroYInternalSensorCalibration(string machineName, string roverSerialNumber)
        {
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadGyroYpublicSensorCalibration" + roverSerialNumber, existingFileName,
                    ref readValue, ref bOperationSuccessful);
                if (bOperationSuccessful) return (float) readValue;
            }

            return 0.0f;
        }

        /// <summary>
        /// Stores the gyro Y value per rover serial.
        /// </summary>
        public void StoreGyroYInternalSensorCalibration(string machineName, string roverSerialNumber,
            float calibrationValue)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadGyroYpublicSensorCalibration" + roverSerialNumber, calibrationValue,
                    existingFileName, ref bOperationSuccessful);
        }

        /// <summary>
        /// Gyro Z calibration, with 0 when the file or key is missing.
        /// </summary>
        public float ReadGyroZInternalSensorCalibration(string machineName, string roverSerialNumber)
        {
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadGyroZpublicSensorCalibration" + roverSerialNumber, existingFileName,
                    ref readValue, ref bOperationSuccessful);
                if (bOperationSuccessful) return (float) readValue;
            }

            return 0.0f;
        }

        /// <summary>
        /// Stores the gyro Z value per rover serial.
        /// </summary>
        public void StoreGyroZInternalSensorCalibration(string machineName, string roverSerialNumber,
            float calibrationValue)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadGyroZpublicSensorCalibration" + roverSerialNumber, calibrationValue,
                    existingFileName, ref bOperationSuccessful);
        }


        //Gyro Axis setting
        public ZalriVia.AxisEnum ReadPitchAxisInternalSensor(string machineName, string roverSerialNumber)
        {
            // The axis is stored as a byte, and (byte) readValue is an unboxing, so the stored
            // object must be the boxed byte that StorePitchAxisInternalSensor passes in. Failure
            // yields AxisEnum.X.
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadPitchAxispublicSensor" + roverSerialNumber, existingFileName, ref readValue,
                    ref bOperationSuccessful);
                if (bOperationSuccessful)
                    return (ZalriVia.AxisEnum) (byte) readValue;
            }

            return ZalriVia.AxisEnum.X;
        }

        /// <summary>
        /// Casts the enum to byte before storing, the form the pitch-axis reader unboxes.
        /// </summary>
        public void StorePitchAxisInternalSensor(string machineName, string roverSerialNumber, ZalriVia.AxisEnum axis)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadPitchAxispublicSensor" + roverSerialNumber, (byte) axis, existingFileName,
                    ref bOperationSuccessful);
        }

        /// <summary>
        /// The logo facing is one value per machine file, not keyed by rover serial as the pitch
        /// and roll axes are. It defaults to forward.
        /// </summary>
        public ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing ReadLogoFacingInternalSensor(string machineName)
        {
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadLogoFacingpublicSensor", existingFileName, ref readValue,
                    ref bOperationSuccessful);
                if (bOperationSuccessful)
                    return (ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing) (byte) readValue;
            }

            return ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.forward;
        }

        /// <summary>
        /// Stores the facing as a byte under sReadLogoFacingpublicSensor.
        /// </summary>
        public void StoreLogoFacingInternalSensor(string machineName, ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing axis)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadLogoFacingpublicSensor", (byte) axis, existingFileName, ref bOperationSuccessful);
        }

        /// <summary>
        /// Reads sReadConnectorsFacingpublicSensor as a byte. The default on failure is up, not
        /// forward as it is for the logo.
        /// </summary>
        public ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing ReadConnectorsFacingInternalSensor(string machineName)
        {
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                string name = "sReadConnectorsFacingpublicSensor";
                ReadSingleSetting(name, existingFileName, ref readValue, ref bOperationSuccessful);
                if (bOperationSuccessful)
                    return (ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing) (byte) readValue;
            }

            return ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.up;
        }

        /// <summary>
        /// Stores the connectors' facing as a byte, one value per machine.
        /// </summary>
        public void StoreConnectorsFacingInternalSensor(string machineName, ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing axis)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadConnectorsFacingpublicSensor", (byte) axis, existingFileName,
                    ref bOperationSuccessful);
        }

        /// <summary>
        /// Uses key WS17ArrowDirection in the machine's file, unboxed as a byte, with forward as
        /// the default.
        /// </summary>
        public ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing ReadWiredSensorArrowDirection(string machineName)
        {
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                string name = "WS17ArrowDirection";
                ReadSingleSetting(name, existingFileName, ref readValue, ref bOperationSuccessful);
                if (bOperationSuccessful)
                    return (ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing) (byte) readValue;
            }

            return ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.forward;
        }

        /// <summary>
        /// Stores the arrow direction as a byte under WS17ArrowDirection.
        /// </summary>
        public void StoreWiredSensorArrowDirection(string machineName, ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing axis)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("WS17ArrowDirection", (byte) axis, existingFileName,
                    ref bOperationSuccessful);
        }

        /// <summary>
        /// Roll counterpart of ReadPitchAxisInternalSensor, keyed by rover serial, with AxisEnum.X
        /// as the default.
        /// </summary>
        public ZalriVia.AxisEnum ReadRollAxisPublicSensor(string machineName, string roverSerialNumber)
        {
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadRollAxispublicSensor" + roverSerialNumber, existingFileName, ref readValue,
                    ref bOperationSuccessful);
                if (bOperationSuccessful)
                    return (ZalriVia.AxisEnum) (byte) readValue;
            }

            return ZalriVia.AxisEnum.X;
        }

        /// <summary>
        /// Stores the roll axis as a byte under the serial-suffixed key.
        /// </summary>
        public void StoreRollAxisPublicSensor(string machineName, string roverSerialNumber, ZalriVia.AxisEnum axis)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadRollAxispublicSensor" + roverSerialNumber, (byte) axis, existingFileName,
                    ref bOperationSuccessful);
        }


        //Use bulitin sensor
        public bool ReadUseBuiltInPitchAndRoll(string machineName, MainMenuForm mainMenuForm)
        {
            // When both lookup and read succeed, the answer depends on built-in accelerometer/gyro
            // hardware. With it, the stored flag counts only if a PitchRollCompass or PitchRoll
            // sensor also exists in the system, and the result is otherwise true. Without it, the
            // result is false.
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sUseBuiltInPitchAndRoll", existingFileName, ref readValue, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    // The else binds to the inner if. So with built-in hardware and neither of
                    // those sensors present, the result is true whatever flag was stored.
                    if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm))
                        if (DoesSensorAlreadyExistInSystem(PitchRollCompassSensorString) ||
                            DoesSensorAlreadyExistInSystem(PitchRollSensorString))
                            return GetBooleanFromObject(readValue);
                        else
                            return true;
                    if (!UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm))
                        return false;

                    return true;
                }
            }
            // When the file or key is missing, the result is true only for hardware with a
            // built-in accelerometer/gyro in a SelectedMode that IsWheelLoader rejects. Every
            // other case gives false.
            if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm) &&
                !UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
                return true;
            return false;
        }


        /// <summary>
        /// Stores the bool passed as calibrated under sUseBuiltInPitchAndRoll in the machine's
        /// file.
        /// </summary>
        public void StoreUseBuiltInPitchAndRoll(string machineName, bool calibrated)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sUseBuiltInPitchAndRoll", calibrated, existingFileName, ref bOperationSuccessful);
        }


        //Is GNSS Logo_Direction set
        public bool ReadGNSSLogoDirectionSet(string machineName)
        {
            // Reads sReadGNSSLogoDirectionSet through GetBooleanFromObject. A failed lookup or
            // read gives false, so callers see an unset flag and a stored false the same way.
            object readValue = new object();
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadGNSSLogoDirectionSet", existingFileName, ref readValue,
                    ref bOperationSuccessful);
                if (bOperationSuccessful) return GetBooleanFromObject(readValue);
            }

            return false;
        }

        /// <summary>
        /// Stores the bool passed as calibrated under sReadGNSSLogoDirectionSet.
        /// </summary>
        public void StoreGNSSLogoDirectionSet(string machineName, bool calibrated)
        {
            string existingFileName = string.Empty;
            bOperationSuccessful =
                GetExcavatorFileNameAndIDnumber(machineName, ref existingFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
                StoreSingleSetting("sReadGNSSLogoDirectionSet", calibrated, existingFileName, ref bOperationSuccessful);
        }
    }
}
