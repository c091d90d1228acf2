/*
 * Stores and reads per-excavator antenna offsets and 3D-view camera settings, plus shared
 * position-system and calibration-point settings, as key/value pairs through StoreSingleSetting,
 * StoreMultipleSettings and ReadSingleSetting. Per-excavator methods first resolve the excavator
 * name to a file name with GetExcavatorFileNameAndIDnumber, then store or read one key in that
 * file. The position-system and reference-point methods use the shared ZalriVia_Settings.dat
 * instead. Every step reports through the bOperationSuccessful field and each lookup writes
 * iExcavatorIDnumber, so both fields hold only the latest outcome. Offset writers convert with
 * Return_Meter_From_All_MeasUnit_Before_Storage and the matching readers with
 * Return_Right_MeasUnit, so unit conversion happens only at this boundary.
 */
using System;

using TorlaLin.ReadWriteClasses;
using TorlaLin.Forms.Settings.Hardware.GPS;
using ZalriVia.Business.Kinematics;

using TorlaLin.Forms.MainMenu;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        /* General list of keys for options:
         * 1) CONECTIONS
         *    Positioning System type: has prefix string 'sPositionSystemFileName'
         * 2) EQUIPMENT
         *    GPS, IMU, Tilt Sensors: Belong to prefix string 'sPositionSystemFileName'
         *    NAVIGATION SETUP: Has prefix string 'sNavigationSetupFileName'
         *    Each one of these options has a suffix string identifier with the name of the option
         */

        // ======================================= public section


        //***********************************************************************************************************
        //                                              ABSOLUTE POSITIONING SOURCE
        //***********************************************************************************************************


        public bool WriteBoomOff_YLength_Antenna1(string sExcavatorNameIncoming, string sBoomOff_YLength_Antenna1_Incoming)
        {
            string sExcavatorFileName = "";
            // The text is parsed to a float and converted before the name lookup, so the stored
            // value is the converted number's ToString form, not the caller's text.
            sBoomOff_YLength_Antenna1_Incoming = Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sBoomOff_YLength_Antenna1_Incoming)).ToString();
            // Resolves the excavator name to the file that holds its settings; the ID written into
            // iExcavatorIDnumber is not used further in this method.
            bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
            if (bOperationSuccessful)
            {
                // The third argument is the target file, so this key lives in the excavator's own
                // file. ReadHeightMainAntenna reads the same key back.
                StoreSingleSetting("BoomOff_YLength_GPS.txt", sBoomOff_YLength_Antenna1_Incoming, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    // True only when both the name lookup and the store succeeded; any other path
                    // falls through to false.
                    return true;
                }    
            }
            return false;
        }
        /// <summary>
        /// Returns the value stored by WriteBoomOff_YLength_Antenna1, passed through
        /// Return_Right_MeasUnit. A failed lookup, a failed read or any exception returns
        /// fErrorEventTriggered instead, so callers must compare against that value rather than
        /// expect an exception.
        /// </summary>
        public float ReadHeightMainAntenna(string sExcavatorNameIncoming)
        {
            // Filled by ReadSingleSetting through its ref parameter.
            object objHeightGPS = new object();
            try
            {
                string sExcavatorFileName = "";
                bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
                if (bOperationSuccessful)
                {
                    // The read result replaces bOperationSuccessful, so the check below tests the
                    // read and not the earlier lookup.
                    ReadSingleSetting("BoomOff_YLength_GPS.txt", sExcavatorFileName, ref objHeightGPS, ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(objHeightGPS));
                    }
                    else
                    {
                        return fErrorEventTriggered;
                    }
                }
                else
                {
                    return fErrorEventTriggered;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return fErrorEventTriggered;
            }
        }

        /// <summary>
        /// Same flow as WriteBoomOff_YLength_Antenna1 but for key BoomOff_ZLength_GPS.txt, which
        /// ReadPitchMainAntenna reads back.
        /// </summary>
        public bool WriteBoomOff_ZLength_Antenna1(string sExcavatorNameIncoming, string sBoomOff_ZLength_Antenna1_Incoming)
        {
            string sExcavatorFileName = "";
            sBoomOff_ZLength_Antenna1_Incoming = Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sBoomOff_ZLength_Antenna1_Incoming)).ToString();
            bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
            if (bOperationSuccessful)
            {
                StoreSingleSetting("BoomOff_ZLength_GPS.txt", sBoomOff_ZLength_Antenna1_Incoming, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reads key BoomOff_ZLength_GPS.txt, the value WriteBoomOff_ZLength_Antenna1 stores, with
        /// the same fErrorEventTriggered fallbacks as ReadHeightMainAntenna.
        /// </summary>
        public float ReadPitchMainAntenna(string sExcavatorNameIncoming)
        {
            try
            {
                object objGrootheidGPS = new object();
                string sExcavatorFileName = "";
                bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
                if (bOperationSuccessful)
                {
                    ReadSingleSetting("BoomOff_ZLength_GPS.txt", sExcavatorFileName, ref objGrootheidGPS, ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(objGrootheidGPS));
                    }
                    else
                    {
                        return fErrorEventTriggered;
                    }
                }
                else
                {
                    return fErrorEventTriggered;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return fErrorEventTriggered;
            }
        }

        /// <summary>
        /// Stores the second antenna's X offset under BoomOff_XLength_Antenna2.txt after the same
        /// parse and unit conversion as the other offset writers; ReadRollAuxAntenna is the
        /// matching reader.
        /// </summary>
        public bool WriteBoomOff_XLength_Antenna2(string sExcavatorNameIncoming, string sBoomOff_XLength_Antenna2_Incoming)
        {
            string sExcavatorFileName = "";
            sBoomOff_XLength_Antenna2_Incoming = Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sBoomOff_XLength_Antenna2_Incoming)).ToString();
            bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
            if (bOperationSuccessful)
            {
                StoreSingleSetting("BoomOff_XLength_Antenna2.txt", sBoomOff_XLength_Antenna2_Incoming, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reads key BoomOff_XLength_Antenna2.txt, written by WriteBoomOff_XLength_Antenna2, and
        /// converts it with Return_Right_MeasUnit. Every failure path returns fErrorEventTriggered.
        /// </summary>
        public float ReadRollAuxAntenna(string sExcavatorNameIncoming)
        {
            try
            {
                string sExcavatorFileName = "";
                object objNaaldlengteAntenna2 = new object();
                bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
                if (bOperationSuccessful)
                {
                    ReadSingleSetting("BoomOff_XLength_Antenna2.txt", sExcavatorFileName, ref objNaaldlengteAntenna2, ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(objNaaldlengteAntenna2));
                    }
                    else
                    {
                        return fErrorEventTriggered;
                    }
                }
                else
                {
                    return fErrorEventTriggered;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return fErrorEventTriggered;
            }
        }

        /// <summary>
        /// Stores the second antenna's Y offset under BoomOff_YLength_Antenna2.txt;
        /// ReadHeightAuxAntenna is the matching reader.
        /// </summary>
        public bool WriteBoomOff_YLength_Antenna2(string sExcavatorNameIncoming, string sBoomOff_YLength_Antenna2_Incoming)
        {
            string sExcavatorFileName = "";
            sBoomOff_YLength_Antenna2_Incoming = Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sBoomOff_YLength_Antenna2_Incoming)).ToString();
            bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
            if (bOperationSuccessful)
            {
                StoreSingleSetting("BoomOff_YLength_Antenna2.txt", sBoomOff_YLength_Antenna2_Incoming, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reads key BoomOff_YLength_Antenna2.txt, written by WriteBoomOff_YLength_Antenna2. Every
        /// failure path returns fErrorEventTriggered.
        /// </summary>
        public float ReadHeightAuxAntenna(string sExcavatorNameIncoming)
        {
            object objLuchtgewichtAntenna2 = new object();
            try
            {
                string sExcavatorFileName = "";
                bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
                if (bOperationSuccessful)
                {
                    ReadSingleSetting("BoomOff_YLength_Antenna2.txt", sExcavatorFileName, ref objLuchtgewichtAntenna2, ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(objLuchtgewichtAntenna2));
                    }
                    else
                    {
                        return fErrorEventTriggered;
                    }
                }
                else
                {
                    return fErrorEventTriggered;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return fErrorEventTriggered;
            }
        }

        /// <summary>
        /// Stores the second antenna's Z offset under BoomOff_ZLength_Antenna2.txt;
        /// ReadPitchAuxAntenna is the matching reader.
        /// </summary>
        public bool WritePitchLengthAuxAntenna(string sExcavatorNameIncoming, string sBoomOff_ZLength_Antenna2_Incoming)
        {
            string sExcavatorFileName = "";
            sBoomOff_ZLength_Antenna2_Incoming = Return_Meter_From_All_MeasUnit_Before_Storage(ZalriVia_ConvertClass.ToSingle(sBoomOff_ZLength_Antenna2_Incoming)).ToString();
            bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
            if (bOperationSuccessful)
            {
                StoreSingleSetting("BoomOff_ZLength_Antenna2.txt", sBoomOff_ZLength_Antenna2_Incoming, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reads key BoomOff_ZLength_Antenna2.txt, written by WritePitchLengthAuxAntenna. Every
        /// failure path returns fErrorEventTriggered.
        /// </summary>
        public float ReadPitchAuxAntenna(string sExcavatorNameIncoming)
        {
            try
            {
                object objVolgnummerAntenna2 = new object();
                string sExcavatorFileName = "";
                bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
                if (bOperationSuccessful)
                {
                    ReadSingleSetting("BoomOff_ZLength_Antenna2.txt", sExcavatorFileName, ref objVolgnummerAntenna2, ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(objVolgnummerAntenna2));
                    }
                    else
                    {
                        return fErrorEventTriggered;
                    }
                }
                else
                {
                    return fErrorEventTriggered;
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                return fErrorEventTriggered;
            }
        }


        /// <summary>
        /// Writes every setting of one position system into ZalriVia_Settings.dat under keys built
        /// from its Name, so storing the same Name again overwrites that system's values in place.
        /// With bCreateNew the name is also appended to the system list and made current; without
        /// it the list and the current selection are left as they are.
        /// </summary>
        public void CreateNewPositionSystemOrStoreExisting(PositionSystemStruct posStructIncoming, MainMenuForm mainMenuForm, bool bCreateNew)
        {
            // The system name is the only thing that separates one system's keys from another's,
            // so renaming a system means its old keys stay under the old name.
            string sSpecificExcavatorKey = posStructIncoming.Name;
            object[] objSpecificExcavatorGPSkeys = GetPositionSystemkeys(sSpecificExcavatorKey);
            // The array is sized from the key count, and slot k must hold the value for key k of
            // GetPositionSystemkeys. Reordering either side without the other would store values
            // under the wrong keys.
            object[] objSpecificExcavatorGPSvalue = new object[objSpecificExcavatorGPSkeys.Length];
            objSpecificExcavatorGPSvalue[0] = posStructIncoming.GNSSBrand;
            objSpecificExcavatorGPSvalue[1] = posStructIncoming.Name;
            objSpecificExcavatorGPSvalue[2] = posStructIncoming.NmeaFormat;
            objSpecificExcavatorGPSvalue[3] = posStructIncoming.serialPortSettings.iBaudRate;
            objSpecificExcavatorGPSvalue[4] = posStructIncoming.serialPortSettings.iDataBits;
            objSpecificExcavatorGPSvalue[5] = posStructIncoming.serialPortSettings.parity;
            objSpecificExcavatorGPSvalue[6] = posStructIncoming.serialPortSettings.stopBits;
            objSpecificExcavatorGPSvalue[7] = posStructIncoming.typeOfPositionSystem;
            // Writes the eight base keys in one call; for Name "R1", slot 3 lands under
            // "sPositionSystemFileNameR1sBaudRate".
            StoreMultipleSettings(objSpecificExcavatorGPSkeys, objSpecificExcavatorGPSvalue, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            // The remaining options use the same key shape, prefix plus Name plus suffix, but are
            // stored one by one; for Name "R1" the geoid lands under
            // "sPositionSystemFileNameR1sGeoid". Each call passes the same bOperationSuccessful
            // field, so after this block it holds only the last call's result.
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sGlonassOrGPSFileName"), posStructIncoming.gps_Or_Glonass, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sGPSUpdateFrequencyFileName"), posStructIncoming.frequency, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sTypeOfCorrection"), posStructIncoming.CorrectionSignalSource, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sMaxAcceptable_HDOP"), posStructIncoming.fMaxAcceptable_HDOP, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sMaxAcceptable_HeadingQualSec"), posStructIncoming.fMaxAcceptable_HeadingQualSec, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sMaxAcceptable_PositionQuality"), posStructIncoming.fMaxAcceptable_PositionQuality, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sProjection"), posStructIncoming.sProjection, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sGeoid"), posStructIncoming.sGeoid, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sAntennaTypeDatabasename"), posStructIncoming.AntennaDatabaseName, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            // The suffix comes from the sAntennaTypeEnum member rather than a literal. The antenna
            // enum is stored as its int value, so a reader must cast it back to the enum.
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + sAntennaTypeEnum), (int)posStructIncoming.GnssAntenna, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sBelgianX"), posStructIncoming.sBelgianX, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sBelgianY"), posStructIncoming.sBelgianY, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sLocalTransformation"), posStructIncoming.sHelmert, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sComPortName"), posStructIncoming.serialPortSettings.sComPortName, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sElevationMask"), posStructIncoming.iElevationMask, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            StoreSingleSetting(sGetKeyPositionSystem(posStructIncoming.Name + "sAutoDial"), posStructIncoming.AutoDial, "ZalriVia_Settings.dat", ref bOperationSuccessful);

            // Cellular connection details go through their own writer methods, keyed by the system
            // name, instead of through the key list above.
            WriteApn(posStructIncoming.Name, posStructIncoming.cellConnection.Apn);
            WriteApnPassword(posStructIncoming.Name, posStructIncoming.cellConnection.ApnPassword);
            WriteAPNUserName(posStructIncoming.Name, posStructIncoming.cellConnection.ApnUserName);
            WriteSimPin(posStructIncoming.Name, posStructIncoming.cellConnection.PinCode);

            // Only this branch touches the system list, the current system and the auto-dial
            // setting.
            if (bCreateNew)
            {
                // Copies the existing names into an array one slot longer and puts the new name
                // last; for example {"A","B"} becomes {"A","B","R1"}. The list is not searched
                // first, so a Name already present would then be listed twice.
                string[] arrayIncomingString = GetAllPositionSystemNames();
                string[] saveNamesAsArray = new string[arrayIncomingString.Length + 1];
                for (int k = 0; k < arrayIncomingString.Length; k++)
                {
                    saveNamesAsArray[k] = arrayIncomingString[k];
                }
                saveNamesAsArray[arrayIncomingString.Length] = posStructIncoming.Name;
                WriteAllPositionSystemNames(saveNamesAsArray);
                // Only a newly created system is made current here and gets
                // StoreGNSSAutoDialNtripSet(false); re-saving an existing system changes neither.
                StoreCurrentPositionSystem(posStructIncoming.Name, mainMenuForm);
                StoreGNSSAutoDialNtripSet(false);
            }
        }


        /// <summary>
        /// Stores X, Y and Z as three separate keys in the excavator's file. The flag is checked
        /// only after the Z write, so the result reflects that last write.
        /// </summary>
        public bool WriteLookAtVector(string sExcavatorNameIncoming, Microsoft.DirectX.Vector3 sLookAtVectorIncoming)
        {
            string sExcavatorFileName = "";
            bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
            if (bOperationSuccessful)
            {
                StoreSingleSetting("LookAtVectorX.txt", sLookAtVectorIncoming.X, sExcavatorFileName, ref bOperationSuccessful);
                StoreSingleSetting("LookAtVectorY.txt", sLookAtVectorIncoming.Y, sExcavatorFileName, ref bOperationSuccessful);
                StoreSingleSetting("LookAtVectorZ.txt", sLookAtVectorIncoming.Z, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reads back the three keys written by WriteLookAtVector. A failed name lookup or a failed
        /// X read returns the default (0, 25, -40) without reading Y or Z.
        /// </summary>
        public Microsoft.DirectX.Vector3 ReadLookAtVector(string sExcavatorNameIncoming)
        {
            object objLookAtVector = new object();
            string sExcavatorFileName = "";
            Microsoft.DirectX.Vector3 sLookAtVector = new Microsoft.DirectX.Vector3(0, 0, 0);
            bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
            if (bOperationSuccessful)
            {
                ReadSingleSetting("LookAtVectorX.txt", sExcavatorFileName, ref objLookAtVector, ref bOperationSuccessful);
                // Only the X read gets its own success check before conversion.
                if (bOperationSuccessful) { sLookAtVector.X = Convert.ToSingle(objLookAtVector); }
                else { return new Microsoft.DirectX.Vector3(0, 25, -40); }
                // Y and Z are converted without their own check; the test below sees the flag as
                // left by the Z read.
                ReadSingleSetting("LookAtVectorY.txt", sExcavatorFileName, ref objLookAtVector, ref bOperationSuccessful);
                sLookAtVector.Y = Convert.ToSingle(objLookAtVector);
                ReadSingleSetting("LookAtVectorZ.txt", sExcavatorFileName, ref objLookAtVector, ref bOperationSuccessful);
                sLookAtVector.Z = Convert.ToSingle(objLookAtVector);
                if (bOperationSuccessful) 
                {
                    try
                    {
                        return sLookAtVector;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly) 
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(ex.ToString());
                        }
                        // return standard/default
                        return new Microsoft.DirectX.Vector3(0, 25, -40);
                    }
                }
                else { return new Microsoft.DirectX.Vector3(0, 25, -40); }
            }
            else
            {
                return new Microsoft.DirectX.Vector3(0, 25, -40);
            }
        }

        /// <summary>
        /// Stores the distance under key sDistanceTopViewThreeD in the excavator's file. Unlike the
        /// antenna offset keys, this key has no .txt suffix and the value is stored as given, with
        /// no unit conversion.
        /// </summary>
        public bool WriteDistanceTopView3D(string sExcavatorNameIncoming, float fDistanceIncoming)
        {
            string sExcavatorFileName = "";
            bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sDistanceTopViewThreeD", fDistanceIncoming, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the stored distance, or 150 when the name lookup or the read fails. The catch
        /// also covers Convert.ToSingle, so a stored value that cannot be converted also yields
        /// 150.
        /// </summary>
        public float ReadDistanceTopView3D(string sExcavatorNameIncoming)
        {
            string sExcavatorFileName = "";
            object fDistance = new object();

            try
            {
                bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
                if (bOperationSuccessful)
                {
                    ReadSingleSetting("sDistanceTopViewThreeD", sExcavatorFileName, ref fDistance, ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        return Convert.ToSingle(fDistance);
                    }
                    else
                    {
                        return 150f;
                    }
                }
                else
                {
                    return 150f;
                }
            }
            catch 
            {
                return 150f;
            }
        }

        /// <summary>
        /// Stores the float under key sTopViewRotation in the excavator's file, unconverted;
        /// ReadTopViewRotation reads it back.
        /// </summary>
        public bool WriteTopViewRotation(string sExcavatorNameIncoming, float fDistanceIncoming)
        {
            string sExcavatorFileName = "";
            bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sTopViewRotation", fDistanceIncoming, sExcavatorFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the stored rotation, or 0 on a failed lookup, a failed read or a value that
        /// Convert.ToSingle rejects, so 0 is both a valid setting and the fallback.
        /// </summary>
        public float ReadTopViewRotation(string sExcavatorNameIncoming)
        {
            string sExcavatorFileName = "";
            object fDistance = new object();

            try
            {
                bOperationSuccessful = (GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sExcavatorFileName, ref iExcavatorIDnumber));
                if (bOperationSuccessful)
                {
                    ReadSingleSetting("sTopViewRotation", sExcavatorFileName, ref fDistance, ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        return Convert.ToSingle(fDistance);
                    }
                    else
                    {
                        return 0f;
                    }
                }
                else
                {
                    return 0f;
                }
            }
            catch
            {
                return 0f;
            }
        }



        // ======================================= private section

        #region keynames


        private string sGetKeyPositionSystem(string sNameIncoming)
        {
            // Prefix shared by every position-system key: "R1" becomes
            // "sPositionSystemFileNameR1", and option suffixes are appended after it.
            return "sPositionSystemFileName" + sNameIncoming;
        }
        private string sGetKeyNavigationSetup(string sNameIncoming)
        {
            // Same scheme with the navigation-setup prefix: "N1" becomes
            // "sNavigationSetupFileNameN1".
            return "sNavigationSetupFileName" + sNameIncoming;
        }


        #endregion

        #region storing methods for sensor setup


        /// <summary>
        /// Maps point index 0 to 4 onto keys GNSSAntennaP01 to GNSSAntennaP05 in
        /// ZalriVia_Settings.dat. Any other index returns false before anything is written.
        /// </summary>
        public bool StoreGNSSAntennaCoordinates(int iPointNumber, dVector3 vGNSSAntenna)
        {
            string sSettingKeyName = "";
            if (iPointNumber == 0) { sSettingKeyName = "GNSSAntennaP01"; }
            else if (iPointNumber == 1) { sSettingKeyName = "GNSSAntennaP02"; }
            else if (iPointNumber == 2) { sSettingKeyName = "GNSSAntennaP03"; }
            else if (iPointNumber == 3) { sSettingKeyName = "GNSSAntennaP04"; }
            else if (iPointNumber == 4) { sSettingKeyName = "GNSSAntennaP05"; }
            else { return false; }
            // The point is stored as a double[3] in X, Y, Z order, which
            // ReadGNSSAntennaCoordinates unpacks by position.
            double[] dArray = new double[3];
            dArray[0] = vGNSSAntenna.X;
            dArray[1] = vGNSSAntenna.Y;
            dArray[2] = vGNSSAntenna.Z;
            StoreSingleSetting(sSettingKeyName, dArray, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            if (bOperationSuccessful) { return true; }
            else { return false; }
        }
        /// <summary>
        /// Reverses StoreGNSSAntennaCoordinates with the same index-to-key map. Every failure path
        /// sets the out vector to all NaN and returns false: a bad index, a failed read, a stored
        /// value that is not a double[], or one shorter than three elements. A missing point
        /// therefore never reads as the origin.
        /// </summary>
        public bool ReadGNSSAntennaCoordinates(int iPointNumber, out dVector3 vGNSSAntenna)
        {
            object obj = new object();
            string sSettingKeyName = "";
            if (iPointNumber == 0) { sSettingKeyName = "GNSSAntennaP01"; }
            else if (iPointNumber == 1) { sSettingKeyName = "GNSSAntennaP02"; }
            else if (iPointNumber == 2) { sSettingKeyName = "GNSSAntennaP03"; }
            else if (iPointNumber == 3) { sSettingKeyName = "GNSSAntennaP04"; }
            else if (iPointNumber == 4) { sSettingKeyName = "GNSSAntennaP05"; }
            else { vGNSSAntenna = new dVector3(double.NaN, double.NaN, double.NaN); return false; }
            // The key is read from the shared settings file, not from an excavator file, so these
            // points are not per excavator.
            ReadSingleSetting(sSettingKeyName, "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                try
                {
                    // A stored value of any other type fails this cast and lands in the catch; an
                    // array shorter than three fails on indexing below, also caught.
                    double[] dArray = (double[])obj;
                    vGNSSAntenna = new dVector3(dArray[0], dArray[1], dArray[2]);
                    return true;
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    vGNSSAntenna = new dVector3(double.NaN, double.NaN, double.NaN);
                    return false;
                }
            }
            else { vGNSSAntenna = new dVector3(double.NaN, double.NaN, double.NaN); return false; }
        }

        /// <summary>
        /// Stores the count under GNSSAntennaNr in the shared file as given, with no check against
        /// the five slots the point methods accept.
        /// </summary>
        public bool StoreNrOfRefPoints(int iNrOfRefPointsOnDisk)
        {
            StoreSingleSetting("GNSSAntennaNr", iNrOfRefPointsOnDisk, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            if (bOperationSuccessful) { return true; }
            else { return false; }
        }
        /// <summary>
        /// Returns the stored count, or 0 when the read fails.
        /// </summary>
        public int ReadNrOfRefPoints()
        {
            object obj = new object();
            ReadSingleSetting("GNSSAntennaNr", "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                try
                {
                    // Unboxing with (int) succeeds only for a boxed int, so a value read back as
                    // another numeric type or as text also yields 0.
                    int i = (int)obj;
                    return i;
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    return 0;
                }
            }
            else { return 0; }
        }

        /// <summary>
        /// Accepts only an array of exactly five doubles, checked before the index; index 0 to 4
        /// then selects BucketTipP01 to BucketTipP05. A null array is not caught and throws on
        /// GetLength.
        /// </summary>
        public bool StoreBucketTipCoordinates(int iPointNumber, double[] dArray)
        {
            // A wrong length returns false before any key is chosen or written.
            if (dArray.GetLength(0) == 5)
            {
                string sSettingKeyName = "";
                if (iPointNumber == 0) { sSettingKeyName = "BucketTipP01"; }
                else if (iPointNumber == 1) { sSettingKeyName = "BucketTipP02"; }
                else if (iPointNumber == 2) { sSettingKeyName = "BucketTipP03"; }
                else if (iPointNumber == 3) { sSettingKeyName = "BucketTipP04"; }
                else if (iPointNumber == 4) { sSettingKeyName = "BucketTipP05"; }
                else { return false; }
                StoreSingleSetting(sSettingKeyName, dArray, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                if (bOperationSuccessful) { return true; }
                else { return false; }
            }
            else { return false; }
        }
        /// <summary>
        /// Reverses StoreBucketTipCoordinates with the same index-to-key map. Every failure path
        /// returns a new zero-filled double[5] with false, so the false result, not the contents,
        /// marks a missing point.
        /// </summary>
        public bool ReadBucketTipCoordinates(int iPointNumber, out double[] dArray)
        {
            object obj = new object();
            string sSettingKeyName = "";
            if (iPointNumber == 0) { sSettingKeyName = "BucketTipP01"; }
            else if (iPointNumber == 1) { sSettingKeyName = "BucketTipP02"; }
            else if (iPointNumber == 2) { sSettingKeyName = "BucketTipP03"; }
            else if (iPointNumber == 3) { sSettingKeyName = "BucketTipP04"; }
            else if (iPointNumber == 4) { sSettingKeyName = "BucketTipP05"; }
            else { dArray = new double[5]; return false; }
            ReadSingleSetting(sSettingKeyName, "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
            if (bOperationSuccessful)
            {
                try
                {
                    // The cast returns the stored array without a length check, so its length is
                    // whatever was stored; callers indexing five elements rely on the writer's
                    // length rule.
                    dArray = (double[])obj;
                    return true;
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    dArray = new double[5];
                    return false;
                }
            }
            else { dArray = new double[5]; return false; }
        }
        
        /// <summary>
        /// Builds the eight per-system keys as "sPositionSystemFileName" + system name + option
        /// suffix. For a system named "R1", the baud rate key is
        /// "sPositionSystemFileNameR1sBaudRate". The index order here fixes which value slot each
        /// key gets in CreateNewPositionSystemOrStoreExisting and WriteBelrobexStruct.
        /// </summary>
        private object[] GetPositionSystemkeys(string sNameIncoming)
        {
            object[] objArray = new object[8];
            objArray[0] = sGetKeyPositionSystem(sNameIncoming) + "sBrandPositionSystem";
            objArray[1] = sGetKeyPositionSystem(sNameIncoming) + "sPositionSystemName";
            objArray[2] = sGetKeyPositionSystem(sNameIncoming) + "sTypeOfNMEA";
            objArray[3] = sGetKeyPositionSystem(sNameIncoming) + "sBaudRate";
            objArray[4] = sGetKeyPositionSystem(sNameIncoming) + "sDataBits";
            objArray[5] = sGetKeyPositionSystem(sNameIncoming) + "sParity";
            objArray[6] = sGetKeyPositionSystem(sNameIncoming) + "sStopBits";
            objArray[7] = sGetKeyPositionSystem(sNameIncoming) + "sTypeOfPositionSystem";
            return objArray;
        }
        #endregion
       

        /// <summary>
        /// Writes only the eight base keys, under the fixed name in sSpecificExcavatorKey rather
        /// than posStructIncoming.Name; slot 1 stores that fixed name. Unlike
        /// CreateNewPositionSystemOrStoreExisting, it writes no per-option keys and no cell
        /// settings, and it does not add the name to the system list.
        /// </summary>
        public void WriteBelrobexStruct(PositionSystemStruct posStructIncoming)
        {
            string sSpecificExcavatorKey = "123_ebeddgeggeg_xyzas";
            object[] objSpecificExcavatorGPSkeys = GetPositionSystemkeys(sSpecificExcavatorKey);
            object[] objSpecificExcavatorGPSvalue = new object[objSpecificExcavatorGPSkeys.Length];
            objSpecificExcavatorGPSvalue[0] = posStructIncoming.GNSSBrand;
            objSpecificExcavatorGPSvalue[1] = sSpecificExcavatorKey;
            objSpecificExcavatorGPSvalue[2] = posStructIncoming.NmeaFormat;
            objSpecificExcavatorGPSvalue[3] = posStructIncoming.serialPortSettings.iBaudRate;
            objSpecificExcavatorGPSvalue[4] = posStructIncoming.serialPortSettings.iDataBits;
            objSpecificExcavatorGPSvalue[5] = posStructIncoming.serialPortSettings.parity;
            objSpecificExcavatorGPSvalue[6] = posStructIncoming.serialPortSettings.stopBits;
            objSpecificExcavatorGPSvalue[7] = posStructIncoming.typeOfPositionSystem;
            StoreMultipleSettings(objSpecificExcavatorGPSkeys, objSpecificExcavatorGPSvalue, "ZalriVia_Settings.dat", ref bOperationSuccessful);
        }
    }
}
