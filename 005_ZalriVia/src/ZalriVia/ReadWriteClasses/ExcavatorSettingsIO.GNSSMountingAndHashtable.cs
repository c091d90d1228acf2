/*
 * Persists per-machine and global settings as keyed entries in binary-serialized Hashtable files,
 * and supplies the Hashtable load and save routines used for such files. Each Read/Store pair
 * either resolves the selected machine's settings file with GetExcavatorFileNameAndIDnumber or
 * uses the shared ZalriVia_Settings.dat, then calls ReadSingleSetting or StoreSingleSetting with a
 * fixed key. Outcomes are reported through the static bOperationSuccessful flag, which the
 * settings methods assign or pass by ref to the calls they make, so a caller must check it
 * straight after the call it cares about. HashtableSerializationSurrogate is a Hashtable subclass
 * that rebuilds its entries from saved Keys and Values arrays after deserialization.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using ZalriVia.Business;
using ZalriVia.Business.Entities;
using TorlaLin;
using TorlaLin.ReadWriteClasses;
using Microsoft.DirectX;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        public static readonly object readWriteLock = new object();

        /// <summary>
        /// Static, so one flag is shared by every instance and every settings method. It holds the
        /// outcome of the latest lookup, read or store, and is passed by ref into ReadSingleSetting
        /// and StoreSingleSetting so they can update it.
        /// </summary>
        private static bool bOperationSuccessful = false;

        private static string sFileName_SensorLog = "SensorLog.txt";

        /// <summary>
        /// Returns false both when the flag is stored as false and when the file lookup or the read
        /// fails. Check bOperationSuccessful to tell "not set" apart from "failed".
        /// </summary>
        public bool ReadGNSSConnectorDirectionSet(string machineName)
        {
            // Placeholder passed by ref to ReadSingleSetting. It is converted only when the read
            // reports success.
            object oRes = new object();
            string currentExcavatorFileName = "";
            // Resolves the per-machine settings file name and, through the ref argument, also
            // refreshes iExcavatorIDnumber.
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref currentExcavatorFileName,
                                                              ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadGNSSConnectorDirectionSet", currentExcavatorFileName, ref oRes,
                                  ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return GetBooleanFromObject(oRes);
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the same key that ReadGNSSConnectorDirectionSet reads. If the machine's file name
        /// cannot be resolved, nothing is written and bOperationSuccessful stays false.
        /// </summary>
        public void StoreGNSSConnectorDirectionSet(string machineName, bool calibrated)
        {
            // Store the calibration data to disk
            string currentExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref currentExcavatorFileName,
                                                              ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sReadGNSSConnectorDirectionSet", calibrated, currentExcavatorFileName, ref bOperationSuccessful);
            }
        }

        /// <summary>
        /// Same pattern as ReadGNSSConnectorDirectionSet, on its own key in the machine's file.
        /// False covers both a stored false and a failed lookup or read.
        /// </summary>
        public bool ReadGNSSTemporarilyMounted(string machineName)
        {
            object oRes = new object();
            string currentExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref currentExcavatorFileName,
                                                              ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadGNSSTemporarilyMounted", currentExcavatorFileName, ref oRes,
                                  ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return GetBooleanFromObject(oRes);
                }
            }
            return false;
        }

        /// <summary>
        /// Only writes when the machine's file name resolves.
        /// </summary>
        public void StoreGNSSTemporarilyMounted(string machineName, bool calibrated)
        {
            // Store the calibration data to disk
            string currentExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref currentExcavatorFileName,
                                                              ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sReadGNSSTemporarilyMounted", calibrated, currentExcavatorFileName, ref bOperationSuccessful);
            }
        }

        /// <summary>
        /// Maps each sensor type to its own key and reads it from the shared ZalriVia_Settings.dat
        /// rather than a per-machine file, so the position is the same whichever machine is
        /// selected. Returns null when the read fails.
        /// </summary>
        public string ReadWiredSensorPositionType(TorlaLin.Sensor.enumTypeOfSensor type)
        {
            string sFileName = "";
            switch (type)
            {
                case TorlaLin.Sensor.enumTypeOfSensor.PitchRollSensor:
                    sFileName = "PitchRollPosition";
                    break;
                case TorlaLin.Sensor.enumTypeOfSensor.BoomSensor:
                    sFileName = "BoomPosition";
                    break;
                case TorlaLin.Sensor.enumTypeOfSensor.ArmSensor:
                    sFileName = "ArmPosition";
                    break;
                case TorlaLin.Sensor.enumTypeOfSensor.BucketSensor:
                    sFileName = "BucketPosition";
                    break;
                case TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor:
                    sFileName = "TiltBucketPosition";
                    break;
                case TorlaLin.Sensor.enumTypeOfSensor.ArticBoomSensor:
                    sFileName = "ArticBoomPosition";
                    break;
                default:
                    // Any other sensor type throws before any settings file is touched.
                    throw new ArgumentOutOfRangeException("type", type, null);
            }

            object oRes = new object();
            ReadSingleSetting(sFileName, "ZalriVia_Settings.dat", ref oRes, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                // The stored value must be a string, otherwise this cast throws
                // InvalidCastException.
                return ((string)(oRes));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same type-to-key table as ReadWiredSensorPositionType. Both switches must stay
        /// in step, or a stored position will not be found when it is read back.
        /// </summary>
        public void StoreWiredSensorPositionType(TorlaLin.Sensor.enumTypeOfSensor type, string position)
        {
            string sFileName = "";
            switch (type)
            {
                case TorlaLin.Sensor.enumTypeOfSensor.PitchRollSensor:
                    sFileName = "PitchRollPosition";
                    break;
                case TorlaLin.Sensor.enumTypeOfSensor.BoomSensor:
                    sFileName = "BoomPosition";
                    break;
                case TorlaLin.Sensor.enumTypeOfSensor.ArmSensor:
                    sFileName = "ArmPosition";
                    break;
                case TorlaLin.Sensor.enumTypeOfSensor.BucketSensor:
                    sFileName = "BucketPosition";
                    break;
                case TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor:
                    sFileName = "TiltBucketPosition";
                    break;
                case TorlaLin.Sensor.enumTypeOfSensor.ArticBoomSensor:
                    sFileName = "ArticBoomPosition";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
            StoreSingleSetting(sFileName, position, "ZalriVia_Settings.dat", ref bOperationSuccessful);
        }

        /// <summary>
        /// A third mounting flag with its own key in the machine's file. False is returned on a
        /// stored false or on any failure.
        /// </summary>
        public bool ReadGNSSTemporarilyMountedSet(string machineName)
        {
            object oRes = new object();
            string currentExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref currentExcavatorFileName,
                                                              ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadGNSSTemporarilyMountedSet", currentExcavatorFileName, ref oRes,
                                  ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return GetBooleanFromObject(oRes);
                }
            }
            return false;
        }

        /// <summary>
        /// Only writes when the machine's file name resolves.
        /// </summary>
        public void StoreGNSSTemporarilyMountedSet(string machineName, bool calibrated)
        {
            // Store the calibration data to disk
            string currentExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref currentExcavatorFileName,
                                                              ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sReadGNSSTemporarilyMountedSet", calibrated, currentExcavatorFileName, ref bOperationSuccessful);
            }
        }

        /// <summary>
        /// Global setting read from ZalriVia_Settings.dat, independent of the selected machine.
        /// </summary>
        public bool ReadGNSSAutoDialNtripSet()
        {
            object oRes = new object();
            ReadSingleSetting("sReadGNSSAutoDialNtripSet", "ZalriVia_Settings.dat", ref oRes, ref bOperationSuccessful);
            // The && short-circuit keeps GetBooleanFromObject from being handed the placeholder
            // object when the read failed.
            return bOperationSuccessful && GetBooleanFromObject(oRes);
        }

        /// <summary>
        /// Stored in the shared settings file, unlike the GNSS mounting flags, so the value is not
        /// tied to a machine.
        /// </summary>
        public void StoreGNSSAutoDialNtripSet(bool calibrated)
        {
            // Store the calibration data to disk
            StoreSingleSetting("sReadGNSSAutoDialNtripSet", calibrated, "ZalriVia_Settings.dat",
                               ref bOperationSuccessful);
        }

        /// <summary>
        /// The key is a fixed prefix followed by the rover serial number, so each rover gets its
        /// own entry in the machine's file. For example, serial "A12" gives key
        /// "sReadDirectionNormalpublicSensorPitchA12".
        /// </summary>
        public bool ReadDirectionNormalInternalSensorPitch(string machineName, string roverSerialNumber)
        {
            object oRes = new object();
            string currentExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref currentExcavatorFileName,
                                                              ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadDirectionNormalpublicSensorPitch" + roverSerialNumber, currentExcavatorFileName, ref oRes, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    return GetBooleanFromObject(oRes);
                }
            }
            return false;
        }

        /// <summary>
        /// Must build exactly the same prefix-plus-serial key as the reader, or the stored flag
        /// will never be read back.
        /// </summary>
        public void StoreDirectionNormalInternalSensorPitch(string machineName, string roverSerialNumber, bool calibrated)
        {
            // Store the calibration data to disk
            string currentExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref currentExcavatorFileName,
                                                              ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sReadDirectionNormalpublicSensorPitch" + roverSerialNumber, calibrated, currentExcavatorFileName, ref bOperationSuccessful);
            }
        }

        /// <summary>
        /// Roll counterpart of the pitch reader, with its own prefix followed by the rover serial
        /// number.
        /// </summary>
        public bool ReadDirectionNormalInternalSensorRoll(string machineName, string roverSerialNumber)
        {
            object oRes = new object();
            string currentExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref currentExcavatorFileName,
                                                              ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sReadDirectionNormalpublicSensorRoll" + roverSerialNumber, currentExcavatorFileName, ref oRes, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    return GetBooleanFromObject(oRes);
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the key read by ReadDirectionNormalInternalSensorRoll for the same machine and
        /// serial.
        /// </summary>
        public void StoreDirectionNormalInternalSensorRoll(string machineName, string roverSerialNumber, bool calibrated)
        {
            // Store the calibration data to disk
            string currentExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref currentExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sReadDirectionNormalpublicSensorRoll" + roverSerialNumber, calibrated, 
                    currentExcavatorFileName, ref bOperationSuccessful);
            }
        }

        /// <summary>
        /// Per-rover key built as a prefix plus the serial number. Returns false on a stored false
        /// or on any failure.
        /// </summary>
        public bool ReadBuiltInSensorDirectionCalibrated(string machineName, string roverSerialNumber)
        {
            object oRes = new object();
            string currentExcavatorFileName = "";
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(machineName, ref currentExcavatorFileName, ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sBuiltInSensorDirectionCalibrated" + roverSerialNumber, currentExcavatorFileName, ref oRes, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return GetBooleanFromObject(oRes);
                }
            }
            return false;
        }

        /// <summary>
        /// Read-modify-write that appends one time to the stored list. If {12.5, 40.0} is stored
        /// and 55.0 is passed, {12.5, 40.0, 55.0} is written back. When nothing can be read, the
        /// read yields an empty array, so the first call stores a one-element array.
        /// </summary>
        public void StoreNewNoNMEATimeSinceComputer(double timeSinceComputerStarted)
        {
            List<double> toBeStored = new List<double>();
            toBeStored.AddRange(ReadNoNMEATimeSinceComputer());
            toBeStored.Add(timeSinceComputerStarted);

            // The whole array replaces the previous entry. This store, not the preceding read,
            // decides the final value of bOperationSuccessful.
            StoreSingleSetting("sKEY_DPS_DiggingNoNMEATimeSinceComputerFileName", toBeStored.ToArray(), "ZalriVia_Settings.dat", ref bOperationSuccessful);
        }

        public void DeleteNoNMEATimeSinceComputer()
        {
            // Clears the list by storing an empty array rather than removing the key, so later
            // reads return length 0 just as when the key is missing.
            StoreSingleSetting("sKEY_DPS_DiggingNoNMEATimeSinceComputerFileName", new double[] { }, "ZalriVia_Settings.dat",
                               ref bOperationSuccessful);
        }

        /// <summary>
        /// Always returns an array, never null: length 0 when the read fails.
        /// </summary>
        public double[] ReadNoNMEATimeSinceComputer()
        {
            object oRes = new object();
            ReadSingleSetting("sKEY_DPS_DiggingNoNMEATimeSinceComputerFileName", "ZalriVia_Settings.dat", ref oRes, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                // The stored object must be a double[], otherwise this cast throws.
                return (double[])oRes;
            }
            else
            {
                return new double[0];
            }
        }


        // ------------------------------
        //
        // START of Hashtable section
        //
        // ------------------------------

        public Hashtable GetHashtable(string fileName, ref bool bOperationSuccessful)
        {
            // The ref parameter shadows the static field of the same name, so this method reports
            // only to its caller and leaves the class-wide flag alone.
            try
            {
                bOperationSuccessful = true;
                Hashtable ht = new Hashtable();
                // The folder path and file name are joined by plain concatenation, so the folder
                // path must already end with a separator.
                if (File.Exists(HashTableHandler.ZalriViaFolderPath + fileName))
                {
                    using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + fileName, FileMode.Open))
                    {
                        BinaryFormatter bf = new BinaryFormatter();

                        // The binder lets files written by other assembly versions still be
                        // deserialized.
                        bf.Binder = new ZalriVia.DataMigration.Serialization.AllowAllAssemblyVersionsDeserializationBinder();
                        object o = bf.Deserialize(fs);
                        ht = (Hashtable)o;
                        bOperationSuccessful = true;
                    }
                }
                else
                {
                    if (DebuggingToggler.bDEBUG)
                    {
                        Console.WriteLine("\nGetHashtable(): FileMetaData does not exist: " +
                                          HashTableHandler.ZalriViaFolderPath + fileName);
                    }
                    // A missing file is not an exception: the caller gets an empty Hashtable with
                    // the flag set to false.
                    bOperationSuccessful = false;
                }
                return ht;
            }
            catch (System.OutOfMemoryException)
            {
                // An out-of-memory failure while deserializing is treated as a legacy-format file.
                // Memory is reclaimed first so that the dialog and the migration can run.
                bOperationSuccessful = false;
                GC.Collect();
                GC.WaitForPendingFinalizers();

                string message = "The application failed to load : "+fileName+". " + 
                    "This is probably a legacy file, which we will attempt to convert. " + 
                    "Please contact your dealer if you think this message is being shown erronously.";
                string caption = "Legacy file detected";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(message, caption, buttons, MessageBoxIcon.Warning);
                // Migration runs only when the dialog returns OK.
                if(result == DialogResult.OK)
                {
                    var migrator = new ZalriVia.DataMigration.Serialization.TalraZoDataMigration();

                    var failedFile = HashTableHandler.ZalriViaFolderPath + fileName;
                    var dataPath = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder;

                    // Converts the file that failed to load first, then imports from the
                    // application's data folder.
                    migrator.Migrate(failedFile);
                    migrator.Import(dataPath);
                }
            }
            catch (Exception e)
            {
                if (DebuggingToggler.bDEBUG)
                {
                    Console.WriteLine("\nGetHashtable(): Exception");
                    Console.WriteLine(e.ToString());
                }
                e.ToString();
                bOperationSuccessful = false;
                // Any other failure returns null, unlike the missing-file case, so callers must
                // handle both null and an empty table.
                return null;
            }

            
            // Reached only after the out-of-memory branch. The caller then gets null with the flag
            // false, even if migration ran.
            return null;
        }

        public void StoreHashtable(Hashtable hashTable, string fileName, ref bool bOperationSuccessful)
        {
            try
            {
                bOperationSuccessful = true;
                // Serializing into memory first means a SerializationException returns before
                // FileMode.Create is used, so an existing file is not truncated by a failed save.
                using (MemoryStream ms = new MemoryStream())
                {
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    try
                    {
                        binaryFormatter.Serialize(ms, hashTable);
                    }

                    catch (SerializationException e)
                    {
                        if (DebuggingToggler.bDEBUG)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO.StoreHashtable(): SerializationException.");
                            Console.WriteLine(e.ToString());
                        }
                        e.ToString();
                        bOperationSuccessful = false;
                        return;
                    }
                    // FileMode.Create overwrites any previous file with the complete serialized
                    // bytes.
                    using (FileStream fs = new FileStream(HashTableHandler.ZalriViaFolderPath + fileName, FileMode.Create))
                    {
                        ms.WriteTo(fs);
                        // Passing true flushes the operating system buffers to disk as well, not
                        // just the stream's own buffer.
                        fs.Flush(true);
                    }
                }
                // Confirms the file is present after writing. Content is not re-read or verified.
                if (File.Exists(HashTableHandler.ZalriViaFolderPath + fileName))
                {
                    bOperationSuccessful = true;
                }
                else
                {
                    if (DebuggingToggler.bDEBUG)
                    {
                        Console.WriteLine("\nExcavatorSettingsIO.StoreHashtable(): FileMetaData copy failed.");
                    }
                    bOperationSuccessful = false;
                }
            }
            catch (Exception e)
            {
                if (DebuggingToggler.bDEBUG)
                {
                    Console.WriteLine("\nExcavatorSettingsIO.StoreHashtable(): Exception.");
                    Console.WriteLine(e.ToString());
                }
                e.ToString();
                bOperationSuccessful = false;
            }
        }

        // -----------------------------
        //
        // END of Hashtable part
        //
        // -----------------------------    
    }
    /// <summary>
    /// Serializable Hashtable subclass. On save it stashes its SerializationInfo, and on
    /// deserialization completion it re-adds entries from the saved Keys and Values arrays instead
    /// of relying on the base rebuild.
    /// </summary>
    [Serializable]
    public class HashtableSerializationSurrogate : Hashtable
    {
        /// <summary>
        /// Static, so one slot is shared by all instances and threads. It holds only the info from
        /// the most recent GetObjectData call until OnDeserialization consumes it.
        /// </summary>
        static SerializationInfo serializationInfo = null;

        /// <summary>
        /// Looked up once when the type initializes. GetField yields null if the runtime's
        /// Hashtable has no such private field.
        /// </summary>
        static System.Reflection.FieldInfo fieldinfo = typeof (Hashtable).GetField("buckets",
                                                                                   System.Reflection.BindingFlags.
                                                                                       NonPublic |
                                                                                   System.Reflection.BindingFlags.
                                                                                       Instance);

        /// <summary>
        /// Deserialization constructor. It hands info to Hashtable so the base can read its own
        /// stored data.
        /// </summary>
        protected HashtableSerializationSurrogate(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public HashtableSerializationSurrogate()
        {
        }


        /// <summary>
        /// The base writes the table's data, including its Keys and Values arrays. This override
        /// adds a version marker and keeps info for OnDeserialization.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Version marker stored alongside the table data, with value 0.
            info.AddValue("SurrogateVersion", 0, typeof (Int32));

            serializationInfo = info;
        }

        public override void OnDeserialization(object sender)
        {
            // With no stashed info, the standard Hashtable rebuild is used.
            if (serializationInfo == null)
            {
                base.OnDeserialization(sender);
                return;
            }

            Hashtable hashtable = (Hashtable) sender;

            Object[] keys = (Object[]) serializationInfo.GetValue("Keys", typeof (Object[]));

            Object[] values = (Object[]) serializationInfo.GetValue("Values", typeof (Object[]));

            // Keys and values are paired by index. Hashtable.Add throws ArgumentException if the
            // target already holds one of the keys.
            for (int i = 0; i < keys.Length; ++i)
            {
                hashtable.Add(keys[i], values[i]);
            }

            // Cleared so that a later OnDeserialization without a fresh GetObjectData falls back
            // to the base rebuild.
            serializationInfo = null;
        }
    }
}
