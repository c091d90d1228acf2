/*
 * Loads and saves GNSS position-system settings, navigation-setup cellular and base-station
 * settings, and a few global values in the ZalriVia_Settings.dat store through ReadSingleSetting,
 * ReadMultipleSettings and StoreSingleSetting. Per-system keys are built by appending a suffix to
 * the system name and passing it through sGetKeyPositionSystem. Per-setup keys are built the same
 * way through sGetKeyNavigationSetup. The system list, the current system, the Zaltetro values and
 * the height grid use fixed key strings. Each store call here reports through the shared field
 * bOperationSuccessful, so every method tests that flag right after the call it depends on, before
 * a later call overwrites it. Reads fall back to fixed defaults when a key is missing or holds the
 * wrong type, and StoreCurrentPositionSystem and DeletePositionSystem also rebuild the main form's
 * GNSS connection.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GnssPositioning;
using TorlaLin.ReadWriteClasses;
using TorlaLin.Structs;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Enums;
using ZalriVia.Enums;
using Forms = TorlaLin.Forms;

namespace ZalriVia.ReadWriteClasses 
{
    public partial class ExcavatorSettingsIO
    {
        /// <summary>
        /// Reads the settings of a position system
        /// </summary>
        public TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct ReadPositionSystemStruct(string sPositionSystemNameIncoming, MainMenuForm mainMenuForm)
        {

            // One scratch object is passed by ref to every single-key read below, so each value
            // has to be cast and copied into the struct right after its own read, before the next
            // read reuses the variable.
            object objectForSettingsReading=new Object();

            // The struct built with false is the working copy filled in below. A fresh instance
            // built the same way is what the method returns whenever the base keys cannot be read
            // or cast.
            TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct positionSystemStruct = new TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct(false);
            // The casts below rely on the key order returned by GetPositionSystemkeys: 0 is brand,
            // 1 is name, 2 is NMEA format, 3 to 6 are baud rate, data bits, parity and stop bits,
            // and 7 is the system type.
            object[] objectStandardKeys = this.GetPositionSystemkeys(sPositionSystemNameIncoming);
            object[] rObj = new object[objectStandardKeys.Length];
            // One multi-key read fills rObj slot by slot and sets the shared flag. If it reports
            // failure, the method returns a default struct and none of the optional keys are read.
            ReadMultipleSettings(objectStandardKeys, "ZalriVia_Settings.dat", ref rObj, ref bOperationSuccessful);

            if (bOperationSuccessful == true)
            {	// Read GNSS settings
                try
                {
                    // These unboxing casts need each stored object to be of a compatible boxed
                    // type. A mismatch throws and lands in the outer catch, which drops everything
                    // read so far and returns a default struct.
                    positionSystemStruct.GNSSBrand = (TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand)rObj[0];
                    positionSystemStruct.Name = (string)rObj[1];
                    positionSystemStruct.NmeaFormat = (NMEAFormat)rObj[2];
                    positionSystemStruct.serialPortSettings.iBaudRate = ((int)rObj[3]);
                    positionSystemStruct.serialPortSettings.iDataBits = ((int)rObj[4]);
                    positionSystemStruct.serialPortSettings.parity = ((System.IO.Ports.Parity)rObj[5]);
                    positionSystemStruct.serialPortSettings.stopBits = ((System.IO.Ports.StopBits)rObj[6]);
                    positionSystemStruct.typeOfPositionSystem = (ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem)rObj[7];

                    // From here on, each optional key sits in its own try. A missing or mistyped
                    // value then resets only that one field to its default, and the remaining keys
                    // are still read.
                    try
                    {
                        // The GNSS source key is per system. Both the failed-read branch and the
                        // exception branch fall back to Glonass_and_GPS, so a system saved before
                        // this key existed uses both constellations.
                        ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sGlonassOrGPSFileName"), "ZalriVia_Settings.dat", ref objectForSettingsReading,
                            ref bOperationSuccessful);
                        if (bOperationSuccessful == true)
                        {
                            positionSystemStruct.gps_Or_Glonass = (GNSS_Source)objectForSettingsReading;
                        }
                        else
                        {
                            positionSystemStruct.gps_Or_Glonass = GNSS_Source.Glonass_and_GPS;
                        }
                    }
                    catch(Exception ex)
                    {
                        positionSystemStruct.gps_Or_Glonass = GNSS_Source.Glonass_and_GPS;

                        Console.WriteLine(ex.Message);
                        Console.WriteLine(ex.StackTrace);
                    }

                    try
                    {
                        // A missing or unreadable update rate becomes Five_Hertz. A stored rate is
                        // kept as it is unless ReadCountry reports a Benelux country and
                        // IsGreaterThanFiveHertz holds; only then is it lowered to Five_Hertz. A
                        // higher stored rate outside Benelux stays unchanged.
                        ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sGPSUpdateFrequencyFileName"), "ZalriVia_Settings.dat",
                            ref objectForSettingsReading, ref bOperationSuccessful);
                        if (bOperationSuccessful == true)
                        {
                            positionSystemStruct.frequency = (Frequency)objectForSettingsReading;

                            //when radio devices was introduced, radios could not do more than five hertz
                            if(UsefulBoolMethods.IsBenelux(ReadCountry())==true&&UsefulBoolMethods.IsGreaterThanFiveHertz(positionSystemStruct.frequency)==true)
                            {
                                positionSystemStruct.frequency = Frequency.Five_Hertz;
                            }
                        }
                        else
                        {
                            positionSystemStruct.frequency = Frequency.Five_Hertz;
                        }
                    }
                    catch (Exception)
                    {
                        positionSystemStruct.frequency = Frequency.Five_Hertz;
                    }


                    try
                    {
                        // The correction source depends on the brand. Trimble, CSLogic and Vexxis
                        // ignore the per-system key and take ReadCposOrBase of the current
                        // navigation setup. Every other brand reads its own sTypeOfCorrection key
                        // and falls back to Base.
                        switch(positionSystemStruct.GNSSBrand)
                        {
                            case TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.Trimble:
                            case TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.CSLogic:
                            case TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.Vexxis:
                                positionSystemStruct.CorrectionSignalSource = ReadCposOrBase(ReadCurrentNavigationSetup());
                                break;
                            default:
                                ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sTypeOfCorrection"), "ZalriVia_Settings.dat",
                                    ref objectForSettingsReading, ref bOperationSuccessful);
                                if (bOperationSuccessful == true)
                                {
                                    positionSystemStruct.CorrectionSignalSource = (CorrectionSignalSource)(objectForSettingsReading);
                                }
                                else
                                {
                                    positionSystemStruct.CorrectionSignalSource = CorrectionSignalSource.Base;
                                }
                                break;
                        }
                    }
                    catch(Exception ex)
                    {
                        // Any exception during the brand-specific lookup, including one from
                        // ReadCposOrBase, also leaves the source at Base.
                        positionSystemStruct.CorrectionSignalSource = CorrectionSignalSource.Base;

                        Console.WriteLine(ex.Message);
                        Console.WriteLine(ex.StackTrace);
                    }
                    try
                    {
                        // The HDOP limit falls back to 5. The float cast succeeds only for a boxed
                        // float, so a value stored as another numeric type also ends up at the
                        // default through the catch.
                        ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sMaxAcceptable_HDOP"), "ZalriVia_Settings.dat",
                            ref objectForSettingsReading, ref bOperationSuccessful);
                        if (bOperationSuccessful == true)
                        {
                            positionSystemStruct.fMaxAcceptable_HDOP = (float)(objectForSettingsReading);
                        }
                        else
                        {
                            positionSystemStruct.fMaxAcceptable_HDOP = 5;
                        }
                    }
                    catch(Exception ex)
                    {
                        positionSystemStruct.fMaxAcceptable_HDOP = 5;

                        Console.WriteLine(ex.Message);
                        Console.WriteLine(ex.StackTrace);
                    }
                    try
                    {
                        // The heading quality limit follows the same pattern as the HDOP limit: a
                        // boxed float is required, and 5 is used when the key is missing or the
                        // cast throws.
                        ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sMaxAcceptable_HeadingQualSec"), "ZalriVia_Settings.dat",
                            ref objectForSettingsReading, ref bOperationSuccessful);
                        if (bOperationSuccessful == true)
                        {
                            positionSystemStruct.fMaxAcceptable_HeadingQualSec = (float)(objectForSettingsReading);
                        }
                        else
                        {
                            positionSystemStruct.fMaxAcceptable_HeadingQualSec = 5;
                        }
                    }
                    catch(Exception ex)
                    {
                        positionSystemStruct.fMaxAcceptable_HeadingQualSec = 5;

                        Console.WriteLine(ex.Message);
                        Console.WriteLine(ex.StackTrace);
                    }
                    try
                    {
                        // The position quality limit falls back to 0.05 under the same rules. This
                        // catch takes no exception variable and writes nothing to the console.
                        ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sMaxAcceptable_PositionQuality"), "ZalriVia_Settings.dat",
                            ref objectForSettingsReading, ref bOperationSuccessful);
                        if (bOperationSuccessful == true)
                        {
                            positionSystemStruct.fMaxAcceptable_PositionQuality = (float)(objectForSettingsReading);
                        }
                        else
                        {
                            positionSystemStruct.fMaxAcceptable_PositionQuality = (float)0.05;
                        }
                    }
                    catch
                    {
                        positionSystemStruct.fMaxAcceptable_PositionQuality = (float)0.05;
                    }
                    try
                    {
                        // The geoid name is stored as a plain string. When it is absent or not a
                        // string, the marker "sNone" is stored in its place.
                        ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sGeoid"), "ZalriVia_Settings.dat",
                            ref objectForSettingsReading, ref bOperationSuccessful);
                        if (bOperationSuccessful == true)
                        {
                            positionSystemStruct.sGeoid = (string)(objectForSettingsReading);
                        }
                        else
                        {
                            positionSystemStruct.sGeoid = "sNone";
                        }
                    }
                    catch
                    {
                        positionSystemStruct.sGeoid = "sNone";
                    }

                    // Connector and logo orientation come from mainMenuForm.ex for its current
                    // excavator, not from this system's keys. They share this try with the antenna
                    // read, so an exception there skips the antenna lookup and leaves
                    // AntennaDatabaseName empty.
                    try
                    {
                        positionSystemStruct.ConnectorForward = mainMenuForm.ex.ReadConnectorsFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName);
                        positionSystemStruct.LogoForward = mainMenuForm.ex.ReadLogoFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName);

                        // The antenna is resolved in two steps. First the stored enum value is
                        // looked up in GnssRover.GnssAntennaCalibrationDatabase to get its
                        // database name. If that key is absent, the stored database name is read
                        // instead, and the dictionary is searched for an entry with that name to
                        // recover the enum.
                        ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + sAntennaTypeEnum), "ZalriVia_Settings.dat", ref objectForSettingsReading,
                            ref bOperationSuccessful);
                        if (bOperationSuccessful == true)
                        {
                            // The antenna is stored as an int and converted to the enum. The
                            // dictionary indexer throws for an antenna that has no entry, and the
                            // catch below then sets an empty database name.
                            positionSystemStruct.GnssAntenna = (GnssAntenna)((int)objectForSettingsReading);
                            var antennaData = GnssRover.GnssAntennaCalibrationDatabase[positionSystemStruct.GnssAntenna];
                            positionSystemStruct.AntennaDatabaseName = antennaData.DatabaseName;
                        }
                        else
                        {
                            ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sAntennaTypeDatabasename"), "ZalriVia_Settings.dat", ref objectForSettingsReading,
                                ref bOperationSuccessful);
                            if(bOperationSuccessful==true)
                            {
                                positionSystemStruct.AntennaDatabaseName = (string)objectForSettingsReading;

                                // The loop does not stop at a match. If several entries share the
                                // stored name, the last one enumerated wins; with no match,
                                // GnssAntenna keeps its earlier value.
                                foreach(var item in GnssRover.GnssAntennaCalibrationDatabase)
                                {
                                    var antennaInformation = item.Value;

                                    if(antennaInformation.DatabaseName==positionSystemStruct.AntennaDatabaseName)
                                    {
                                        positionSystemStruct.GnssAntenna = item.Key;
                                    }
                                }
                            }
                            else
                            {
                                // Neither antenna key could be read, so only the database name is
                                // cleared and the enum keeps its earlier value.
                                positionSystemStruct.AntennaDatabaseName = string.Empty;
                            }
                        }
                    }
                    catch
                    {
                        positionSystemStruct.AntennaDatabaseName = string.Empty;
                    }

                    // The XYZ value comes from ReadCurrentXYZ rather than from a per-system key,
                    // so it is the same for every position system.
                    positionSystemStruct.sXYZ = ReadCurrentXYZ();

                    try
                    {
                        // The Belgian X and Y strings fall back to "sNone" when missing or not
                        // strings, the same marker used for the geoid.
                        ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sBelgianX"), "ZalriVia_Settings.dat",
                            ref objectForSettingsReading, ref bOperationSuccessful);
                        if (bOperationSuccessful == true)
                        {
                            positionSystemStruct.sBelgianX = (string)(objectForSettingsReading);
                        }
                        else
                        {
                            positionSystemStruct.sBelgianX = "sNone";
                        }
                    }
                    catch
                    {
                        positionSystemStruct.sBelgianX = "sNone";
                    }
                    try
                    {
                        ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sBelgianY"), "ZalriVia_Settings.dat",
                            ref objectForSettingsReading, ref bOperationSuccessful);
                        if (bOperationSuccessful == true)
                        {
                            positionSystemStruct.sBelgianY = (string)(objectForSettingsReading);
                        }
                        else
                        {
                            positionSystemStruct.sBelgianY = "sNone";
                        }
                    }
                    catch
                    {
                        positionSystemStruct.sBelgianY = "sNone";
                    }
                    try
                    {
                        // The local transformation string is kept in the sHelmert field and also
                        // falls back to "sNone".
                        ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sLocalTransformation"), "ZalriVia_Settings.dat",
                            ref objectForSettingsReading, ref bOperationSuccessful);
                        if (bOperationSuccessful == true)
                        {
                            positionSystemStruct.sHelmert = (string)(objectForSettingsReading);
                        }
                        else
                        {
                            positionSystemStruct.sHelmert = "sNone";
                        }
                    }
                    catch(Exception ex)
                    {
                        ex.ToString();
                        positionSystemStruct.sHelmert = "sNone";
                    }
                    // Cellular and base settings are read for ReadCurrentNavigationSetup, not for
                    // the system named in the argument, so both follow whichever navigation setup
                    // is current. These calls outside any inner try send their exceptions to the
                    // outer catch.
                    positionSystemStruct.cellSettings = this.ReadCelluarSettings(ReadCurrentNavigationSetup());
                    positionSystemStruct.baseSettings = this.ReadBaszenlaLorSettings(ReadCurrentNavigationSetup());
                    try
                    {
                        // The COM port name is read separately from the base serial keys in rObj,
                        // so a system without this key still loads and connects on COM1.
                        ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sComPortName"), "ZalriVia_Settings.dat",
                            ref objectForSettingsReading, ref bOperationSuccessful);
                        if (bOperationSuccessful == true)
                        {
                            positionSystemStruct.serialPortSettings.sComPortName = (string)(objectForSettingsReading);
                        }
                        else
                        {
                            positionSystemStruct.serialPortSettings.sComPortName = "COM1";
                        }
                    }
                    catch(Exception ex)
                    {
                        ex.ToString();
                        positionSystemStruct.serialPortSettings.sComPortName = "COM1";
                    }
                    try
                    {
                        // The elevation mask must be a boxed int; a missing key or any other type
                        // gives 10.
                        ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sElevationMask"), "ZalriVia_Settings.dat",
                            ref objectForSettingsReading, ref bOperationSuccessful);
                        if (bOperationSuccessful == true)
                        {
                            positionSystemStruct.iElevationMask = (int)(objectForSettingsReading);
                        }
                        else
                        {
                            positionSystemStruct.iElevationMask = 10;
                        }
                    }
                    catch(Exception ex)
                    {
                        ex.ToString();
                        positionSystemStruct.iElevationMask = 10;
                    }
                    try
                    {
                        // AutoDial is converted through GetBooleanFromObject and falls back to
                        // true when the key is missing or the conversion throws.
                        ReadSingleSetting(sGetKeyPositionSystem(sPositionSystemNameIncoming + "sAutoDial"), "ZalriVia_Settings.dat",
                            ref objectForSettingsReading, ref bOperationSuccessful);
                        if (bOperationSuccessful == true)
                        {
                            positionSystemStruct.AutoDial = GetBooleanFromObject(objectForSettingsReading);
                        }
                        else
                        {
                            positionSystemStruct.AutoDial = true;
                        }
                    }
                    catch(Exception e)
                    {
                        e.ToString();
                        positionSystemStruct.AutoDial = true;
                    }
                    // APN, password and user name are read for ReadCurrentPositioningSystem, the
                    // stored current system, not for sPositionSystemNameIncoming. The SIM PIN has
                    // no per-system key at all, and an exception from any of these four calls
                    // reaches the outer catch.
                    positionSystemStruct.cellConnection.Apn = ReadApn(ReadCurrentPositioningSystem());
                    positionSystemStruct.cellConnection.ApnPassword = ReadApnPassword(ReadCurrentPositioningSystem());
                    positionSystemStruct.cellConnection.ApnUserName = ReadAPNUserName(ReadCurrentPositioningSystem());
                    positionSystemStruct.cellConnection.PinCode = ReadSimPin();
                    return positionSystemStruct;
                }
                catch (Exception e)
                {
                    // The outer catch covers the base casts and every unguarded call above. It
                    // logs the message and stack trace and returns a default struct, discarding
                    // the fields already filled.
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                    e.ToString();
                    // The extra console output appears only when DebuggingToggler.bDEBUG_ExOnly is
                    // set.
                    if (DebuggingToggler.bDEBUG_ExOnly == true) { Console.WriteLine("\nPositionSystemSettingsIO: Exception."); Console.WriteLine(e.ToString()); }
                    return new TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct(false);
                }
            }
            else
            {
                return new TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct(false);
            }
        }

        /// <summary>
        /// Reads the stored IP address of a navigation setup
        /// </summary>
        /// <param name="sNavigationSetupNameIncoming"></param>
        public string GetPreviousIpAdress(string sNavigationSetupNameIncoming)
        {
            object obj = new object();
            // The IP address is read under the per-setup key ending in sIpAdress. An empty string
            // is returned when the read reports failure.
            this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sIpAdress"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
            if (bOperationSuccessful == true)
            {
                return (string)obj;
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Reads the stored port number of a navigation setup
        /// </summary>
        /// <param name="sNavigationSetupNameIncoming"></param>
        public string GetPreviousPortNumber(string sNavigationSetupNameIncoming)
        {
            object obj = new object();
            // The port number is stored as a string under the per-setup key ending in sPortName,
            // and it also comes back empty on failure.
            this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sPortName"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
            if (bOperationSuccessful == true)
            {
                return (string)obj;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Reads the cellular correction settings of a navigation setup
        /// </summary>
        /// <param name="sNavigationSetupNameIncoming"></param>
        public CellularSettingsStruct ReadCelluarSettings(string sNavigationSetupNameIncoming)
        {
            // Each string field below is set only when its read succeeds and yields a string.
            // Otherwise it keeps the value it had in a new CellularSettingsStruct.
            Object obj = new object();
            try
            {
                CellularSettingsStruct res = new CellularSettingsStruct();

                this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sMountPoint"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    if (obj is string)
                    {
                        res.MountPoint = (string)obj;
                    }
                }

                this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sMountPointDescription"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    if (obj is string)
                    {
                        res.MountPointDesription = (string)obj;
                    }
                }

                try
                {
                    this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sIgnoreGNSSReceiver"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                    // Here the success flag is not checked. The value is used only when it is a
                    // boxed bool and is false otherwise, so any other stored type counts as false.
                    if (obj is bool)
                        res.IgnoreGNSSReceiver = GetBooleanFromObject(obj);
                    else
                        res.IgnoreGNSSReceiver = false;
                }
                catch
                {
                    res.IgnoreGNSSReceiver = false;
                }


                this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sPassword"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    if (obj is string)
                    {
                        res.Mountpoint_Password = (string)obj;
                    }
                }

                this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sUserName"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    if (obj is string)
                    {
                        res.Mountpoint_UserName = (string)obj;
                    }
                }

                // get casters struct
                NTRIPCasterStruct cas = this.ReadCurrentCasterStruct(this.ReadCurrentCaster(sNavigationSetupNameIncoming));
                // Port, caster name and address come from the caster struct read just above for
                // the caster assigned to this setup, not from per-setup keys. The port number is
                // turned into text, and an exception from the caster read returns an empty struct
                // through the outer catch.
                res.Port = cas.portNumber.ToString();
                res.CasterName = cas.sName;
                res.IpAdress = cas.sIpOrWebAddress;

                try
                {
                    this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sCorrectionFormat"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                    if (bOperationSuccessful == true)
                    {
                        // The correction format is stored under the same key as the base station
                        // format in ReadBaszenlaLorSettings. Cellular and radio settings of one
                        // setup therefore share it.
                        res.correctionSignal = (CorrectionSignal)obj;
                    }
                    else
                    {
                        // A missing correction format falls back to RTCM_V3, the same default
                        // ReadBaszenlaLorSettings uses for this shared key.
                        res.correctionSignal = CorrectionSignal.RTCM_V3;
                    }
                }
                catch
                {
                    res.correctionSignal = CorrectionSignal.RTCM_V3;
                }

                return res;
            }
            catch
            {
                // Any unguarded exception returns an empty struct, dropping the fields already
                // read.
                return new CellularSettingsStruct();
            }
        }

        /// <summary>
        /// Writes the cellular correction settings of a navigation setup
        /// </summary>
        /// <param name="sNavigationSetupNameIncoming"></param>
        public void WriteCelluarSettings(string sNavigationSetupNameIncoming, CellularSettingsStruct cell)
        {
            try
            {
                // Mount point, description, password, user name, correction format and the ignore
                // flag are written under per-setup keys. Port and address are not stored because
                // the read side rebuilds them from the caster, whose name WriteCurrentCaster
                // records. Exceptions are swallowed, and the method reports nothing.
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sMountPoint"), cell.MountPoint, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sMountPointDescription"), cell.MountPointDesription, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sPassword"), cell.Mountpoint_Password, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sUserName"), cell.Mountpoint_UserName, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                // sCorrectionFormat and sIgnoreGNSSReceiver are the same keys WriteBaseSettings
                // writes. Whichever write runs later for a setup decides both values for the
                // cellular and the base view.
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sCorrectionFormat"), cell.correctionSignal, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sIgnoreGNSSReceiver"), cell.IgnoreGNSSReceiver, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                this.WriteCurrentCaster(sNavigationSetupNameIncoming, cell.CasterName);
            }
            catch
            {
            }
        }


        /// <summary>
        /// Reads the base station settings of a navigation setup
        /// </summary>
        /// <param name="sNavigationSetupNameIncoming"></param>
        public BaszenlaLorSettingsStruct ReadBaszenlaLorSettings(string sNavigationSetupNameIncoming)
        {
            Object obj = new object();
            try
            {
                // Fields without a fallback below keep the defaults of a new
                // BaszenlaLorSettingsStruct when their key is missing or malformed.
                BaszenlaLorSettingsStruct res = new BaszenlaLorSettingsStruct();

                try
                {
                    // The forward flag, channel number, radio protocol and channel frequency are
                    // set only when their read succeeds. A failure or bad cast is swallowed, and
                    // the field keeps its new-struct value.
                    this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sForwardMessage"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                    if (bOperationSuccessful == true)
                    {
                        res.bForwardMessage = GetBooleanFromObject(obj);
                    }
                }
                catch { }

                try
                {
                    this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sChannelNumber"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                    if (bOperationSuccessful == true)
                    {
                        res.iChannelNumber = ((int)obj);
                    }
                }
                catch { }

                try
                {
                    // This is the same per-setup ignore key that ReadCelluarSettings reads, so
                    // both structs see one shared value. A throw here sets it to false.
                    this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sIgnoreGNSSReceiver"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                    if (bOperationSuccessful == true)
                    {
                        res.IgnoreGNSSReceiver = GetBooleanFromObject(obj);
                    }
                }
                catch
                {
                    res.IgnoreGNSSReceiver = false;
                }

                try
                {
                    this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sradioProtocol"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                    if (bOperationSuccessful == true)
                    {
                        res.radioProtocol = ((RadioProtocol)obj);
                    }
                }
                catch { }

                try
                {
                    this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sChannelFrequency"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                    if (bOperationSuccessful == true)
                    {
                        res.sChannelFrequency = ((string)obj);
                    }
                }
                catch { }

                try
                {
                    // Channel spacing falls back to TwentyFivekHz both when the key is missing and
                    // when its value cannot be cast.
                    this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sChannelSpacing"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                    if (bOperationSuccessful == true)
                    {
                        res.enumChannelSpacing = ((ChannelSpacing)obj);
                    }
                    else
                    {
                        res.enumChannelSpacing = ChannelSpacing.TwentyFivekHz;
                    }
                }
                catch {
                    res.enumChannelSpacing = ChannelSpacing.TwentyFivekHz;
                }

                try
                {
                    // The ID must be a boxed int; a missing or mistyped value gives 0.
                    this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sID"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                    if (bOperationSuccessful == true)
                    {
                        res.ID = ((int)obj);
                    }
                    else
                    {
                        res.ID = 0;
                    }
                }
                catch
                {
                    res.ID = 0;
                }

                try
                {
                    this.ReadSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sCorrectionFormat"), "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                    if (bOperationSuccessful == true)
                    {
                        res.correctionSignal = (CorrectionSignal)obj;
                    }
                    else
                    {
                        res.correctionSignal = CorrectionSignal.RTCM_V3;
                    }
                }
                catch
                {
                    res.correctionSignal = CorrectionSignal.RTCM_V3;
                }
                // The struct is returned with every field that could be read. Fields without an
                // explicit fallback keep their new-struct defaults.
                return res;
            }
            catch
            {
                return new BaszenlaLorSettingsStruct();
            }
        }

        /// <summary>
        /// Writes the base station settings of a navigation setup
        /// </summary>
        /// <param name="sNavigationSetupNameIncoming"></param>
        /// <param name="baszenlaLor"></param>
        public void WriteBaseSettings(string sNavigationSetupNameIncoming, BaszenlaLorSettingsStruct baszenlaLor)
        {
            try
            {

                // The store order has no effect on the result. Any exception ends the remaining
                // writes silently, and the shared flag holds only the last store's outcome.
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sForwardMessage"), baszenlaLor.bForwardMessage, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sCorrectionFormat"), baszenlaLor.correctionSignal, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sChannelNumber"), baszenlaLor.iChannelNumber, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sradioProtocol"), baszenlaLor.radioProtocol, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sChannelFrequency"), baszenlaLor.sChannelFrequency, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sChannelSpacing"), baszenlaLor.enumChannelSpacing, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sID"), baszenlaLor.ID, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                this.StoreSingleSetting(sGetKeyNavigationSetup(sNavigationSetupNameIncoming + "sIgnoreGNSSReceiver"), baszenlaLor.IgnoreGNSSReceiver, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the fallback GNSS system
        /// </summary>
        /// <returns>safe fallback GNSS pos system</returns>
        public TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct ReadBelrobexStruct()
        {
            TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct returnedStruct = new TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct(false);
            // The fixed system name is used with the same key layout as ReadPositionSystemStruct.
            // Only the base keys are read, and none of the optional per-system keys.
            Object[] keys = this.GetPositionSystemkeys("123_ebeddgeggeg_xyzas");
            Object[] rObj = new Object[keys.Length];

            this.ReadMultipleSettings(keys, "ZalriVia_Settings.dat", ref rObj, ref bOperationSuccessful);
            if (bOperationSuccessful == true)
            {	// Read GNSS settings
                try
                {
                    returnedStruct.GNSSBrand = (TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand)rObj[0];
                    // Name is set to the fixed string rather than taken from rObj[1], so the
                    // stored name value never affects the result.
                    returnedStruct.Name = "123_ebeddgeggeg_xyzas";
                    returnedStruct.NmeaFormat = (NMEAFormat)(rObj[2]);
                    returnedStruct.serialPortSettings.iBaudRate = ((int)rObj[3]);
                    returnedStruct.serialPortSettings.iDataBits = ((int)rObj[4]);
                    returnedStruct.serialPortSettings.parity = ((System.IO.Ports.Parity)rObj[5]);
                    returnedStruct.serialPortSettings.stopBits = ((System.IO.Ports.StopBits)rObj[6]);
                    returnedStruct.typeOfPositionSystem = (ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem)(rObj[7]);
                    return returnedStruct;
                }
                catch
                {
                    // A failed cast writes the standard settings back over the stored ones and
                    // returns them. If even that throws, a bare default struct is returned.
                    try
                    {
                        return this.ReturnStandardBelrobexSettings(ref returnedStruct);
                    }
                    catch
                    {
                        return new TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct(false);
                    }
                }
            }
            else
            {
                // Reading was not possible, use the standard settings
                try
                {
                    // The base keys could not be read at all, so the same standard settings are
                    // written and returned, with the same final fallback.
                    return this.ReturnStandardBelrobexSettings(ref returnedStruct);
                }
                catch
                {
                    return new TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct(false);
                }
            }
        }

        /// <summary>
        /// Writes a basic, fallback GNSS system
        /// </summary>
        /// <param name="posStruct"></param>
        /// <returns>safe fallback GNSS pos system</returns>
        private TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct ReturnStandardBelrobexSettings(ref TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStruct)
        {
            // The struct passed by ref is filled with brand Other, NMEA LLQ and COM1 at 38400
            // baud, 8 data bits, no parity and one stop bit. Fields set from rObj before a cast
            // failure, such as typeOfPositionSystem, are kept. WriteBelrobexStruct persists the
            // result, so the next ReadBelrobexStruct finds readable keys.
            posStruct.GNSSBrand = TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.Other;
            posStruct.Name = "123_ebeddgeggeg_xyzas";
            posStruct.NmeaFormat = NMEAFormat.LLQ;
            posStruct.serialPortSettings.sComPortName = "COM1";
            posStruct.serialPortSettings.iBaudRate = 38400;
            posStruct.serialPortSettings.iDataBits = 8;
            posStruct.serialPortSettings.parity = System.IO.Ports.Parity.None;
            posStruct.serialPortSettings.stopBits = System.IO.Ports.StopBits.One;
            this.WriteBelrobexStruct(posStruct);

            return posStruct;
        }

        /// <summary>
        /// Gets the names of all positioning systems
        /// </summary>
        public String[] GetAllPositionSystemNames()
        {
            Object obj = new object();

            try
            {
                // The system list lives under one fixed global key, not a per-system key. It must
                // cast to string[], and a missing or mistyped value gives an empty array.
                this.ReadSingleSetting("sAllPositionSystemsFileName", "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    return (string[])obj;
                }
                else
                {
                    return new String[0];
                }
            }
            catch (Exception e)
            {
                e.ToString();
                return new String[0];
            }
        }

        /// <summary>
        /// Writes position system names
        /// </summary>
        public bool WriteAllPositionSystemNames(String[] sIncoming)
        {
            try
            {
                // The whole stored list is replaced by the given array. The result is the store
                // flag, or false when the store throws.
                StoreSingleSetting("sAllPositionSystemsFileName", sIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                return bOperationSuccessful;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Stores the current position system and reinitializes the GNSS connection
        /// </summary>
        /// <param name="sPositionSystemNameIncoming"></param>
        /// <param name="mainMenuForm">the form that called this method</param>
        public bool StoreCurrentPositionSystem(string sPositionSystemNameIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            try
            {
                // The order matters here. The name is saved first because the rebuild below reads
                // CurrentPositionSystem back from the store. The old connection's serial ports are
                // released before a new GNSSInitializationParameters is built from the freshly
                // read struct.
                StoreSingleSetting("sCurrentPositionSystemFileName", sPositionSystemNameIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);

                if (mainMenuForm.gpsInformation != null)
                {
                    mainMenuForm.gpsInformation.ReleaseSerialPorts();
                }

                mainMenuForm.gpsInformation = new TorlaLin.GPS_Classes.GNSSInitializationParameters(mainMenuForm, mainMenuForm.ex.ReadPositionSystemStruct(mainMenuForm.ex.CurrentPositionSystem, mainMenuForm));

                return bOperationSuccessful;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Gets the name of the current positioning system
        /// </summary>
        public String ReadCurrentPositioningSystem()
        {
            Object obj = new object();
            try
            {
                // A missing or unreadable value gives sErrorEventTriggered instead of a system
                // name.
                this.ReadSingleSetting("sCurrentPositionSystemFileName", "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                if (bOperationSuccessful == true)
                {
                    return (string)obj;
                }
                else
                {
                    return ExcavatorSettingsIO.sErrorEventTriggered;
                }
            }
            catch (Exception e)
            {
                e.ToString();
                return ExcavatorSettingsIO.sErrorEventTriggered;
            }
        }
        /// <summary>
        /// This property re-reads the store on each access and caches nothing, so every use costs a
        /// settings read.
        /// </summary>
        public String CurrentPositionSystem
        {
            get
            {
                return this.ReadCurrentPositioningSystem();
            }
        }

        /// <summary>
        /// Removes a position system from the list of position systems
        /// </summary>
        /// <param name="sPositionSystemNameIncoming"></param>
        public bool DeletePositionSystem(string sPositionSystemNameIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            try
            {
                // The list is copied without the given name by shifting later items one slot left.
                // For example, deleting "B" from A, B, C puts A in slot 0 and C in slot 1 of a
                // two-item array.
                String[] originalAllPositionSystemStrings = this.GetAllPositionSystemNames();
                // The result is one item shorter. An empty list gives a negative size, and a name
                // missing from the list makes the last copy land one past the end. Both throw,
                // return false and write nothing.
                String[] returnStrings = new string[originalAllPositionSystemStrings.Length - 1];

                bool flag = false;
                for (int i = 0; i < originalAllPositionSystemStrings.Length; i++)
                {
                    if (originalAllPositionSystemStrings[i] == sPositionSystemNameIncoming)
                    {
                        flag = true;
                    }
                    else
                    {
                        if (flag == true)
                        {
                            returnStrings[i - 1] = originalAllPositionSystemStrings[i];
                        }
                        else
                        {
                            returnStrings[i] = originalAllPositionSystemStrings[i];
                        }
                    }
                }
                // If the deleted system was current and at least one system remains, the first
                // remaining one becomes current, which also rebuilds the GNSS connection before
                // the shortened list is stored. With none left, the stored current name is not
                // changed.
                if (sPositionSystemNameIncoming == this.CurrentPositionSystem && returnStrings.Length != 0)
                {	// If this is the current name, then change the main setting
                    this.StoreCurrentPositionSystem(returnStrings[0], mainMenuForm);
                }
                this.WriteAllPositionSystemNames(returnStrings);
                return true;
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }

        /// <summary>
        /// Stores the Zaltetro address and port under fixed ZalriVia keys.
        /// </summary>
        public bool StoreZaltetroStruct(ZalriVia.MainMenu.Settings.Mode.sZaltetroSettingsStruct ZaltetroStructIncoming)
        {
            try
            {
                // These two fixed keys are shared with ReadZaltetroStruct. The result depends only
                // on the flag left by the second store.
                string datapath = @"\ZalriVia\sIpAdressZaltetro";
                this.StoreSingleSetting(datapath, ZaltetroStructIncoming.sIpAdress, "ZalriVia_Settings.dat", ref bOperationSuccessful);
                datapath = @"\ZalriVia\sPortZaltetro";
                this.StoreSingleSetting(datapath, ZaltetroStructIncoming.sPort, "ZalriVia_Settings.dat", ref bOperationSuccessful);

                if (bOperationSuccessful == true)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                e.ToString();
                return false;
            }
        }


        /// <summary>
        /// Reads the Zaltetro address and port from the same fixed keys used by
        /// StoreZaltetroStruct.
        /// </summary>
        public ZalriVia.MainMenu.Settings.Mode.sZaltetroSettingsStruct ReadZaltetroStruct()
        {
            Object obj = new object();

            try
            {
                ZalriVia.MainMenu.Settings.Mode.sZaltetroSettingsStruct zaltetroStruct = new ZalriVia.MainMenu.Settings.Mode.sZaltetroSettingsStruct();

                string datapath = @"\ZalriVia\sIpAdressZaltetro";
                // Each value is cast right after its read without checking the flag. Only the port
                // read's flag decides whether both fields are replaced with "0".
                this.ReadSingleSetting(datapath, "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                zaltetroStruct.sIpAdress = (string)obj;
                datapath = @"\ZalriVia\sPortZaltetro";
                this.ReadSingleSetting(datapath, "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                zaltetroStruct.sPort = (string)obj;

                if (bOperationSuccessful == true)
                {
                    return zaltetroStruct;
                }
                else
                {
                    zaltetroStruct.sIpAdress = "0";
                    zaltetroStruct.sPort = "0";
                    return zaltetroStruct;
                }

            }
            catch (Exception e)
            {
                // Any exception, such as a stored value that is not a string, returns a new struct
                // instead of the "0" values.
                e.ToString();
                return new ZalriVia.MainMenu.Settings.Mode.sZaltetroSettingsStruct();
            }
        }


        /// <summary>
        /// The fixed key is shared with WriteHeightDataGrid. The result is the unboxed float, and a
        /// value that is not a boxed float throws and yields 0.
        /// </summary>
        public float ReadHeightDataGrid()
        {
            Object obj = new object();
            try
            {
                string datapath = @"\ZalriVia\sReadHeightDataGrid";
                this.ReadSingleSetting(datapath, "ZalriVia_Settings.dat", ref obj, ref bOperationSuccessful);
                return (float)obj;
            }
            catch (Exception e)
            {
                e.ToString();
                return 0f;
            }
        }
        /// <summary>
        /// The value is written under the same fixed key ReadHeightDataGrid reads. Exceptions are
        /// swallowed, and the caller gets no result.
        /// </summary>
        public void WriteHeightDataGrid(float fValueIncoming)
        {
            try
            {
                string datapath = @"\ZalriVia\sReadHeightDataGrid";
                this.StoreSingleSetting(datapath, fValueIncoming, "ZalriVia_Settings.dat", ref bOperationSuccessful);
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }
    }
}
