/*
 * Stores and retrieves per-excavator settings: benchmark and documentation-sync timestamps, arm
 * extensions, boom and arm lengths, harvester bucket sensor angles, harvester serial-port names,
 * and height-alarm distances. Every public method first resolves the excavator name to its
 * settings file through GetExcavatorFileNameAndIDnumber, then reads or writes a single keyed value
 * with ReadSingleSetting or StoreSingleSetting. Each call overwrites the instance fields
 * bOperationSuccessful and iExcavatorIDnumber, so those fields describe only the latest call.
 * Reads never throw on missing or malformed data: they return a fixed default, the sentinel
 * fErrorEventTriggered, or false with a zero out value. Length writes pass the value through
 * Return_Meter_From_All_MeasUnit_Before_Storage, and the matching reads pass it through
 * Return_Right_MeasUnit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TorlaLin.Forms.Settings.Hardware.GPS;
using System.IO.Ports;

using TorlaLin.Forms.Digging.DiggingSettings.ExtendableARm;
using TorlaLin.Forms.MainMenu;
using TorlaLin.ReadWriteClasses;
using ZalriVia.Common.Logging;
using ZalriVia.Business.Entities;
using RentaDex.TimeDP;
using DateTimeDP = RentaDex.TimeDP.DateTimeDP;



namespace ZalriVia.ReadWriteClasses
{
    public partial class ExcavatorSettingsIO
    {
        #region public methods

        /// <summary>
        /// Returns the stored benchmark-reminder time as UTC, or a DateTimeDP wrapping
        /// default(DateTime) when the excavator can't be resolved, the key can't be read, or the
        /// text doesn't parse. Callers can treat that minimum DateTime value as "never reminded".
        /// </summary>
        public DateTimeDP ReadLastTimeBenchmarkReminded(String sExcavatorNameIncoming)
        {
            Object         oTimeFromFileObject                                    = new Object();
            String         sFileName                                              = "";

            // Resolves the name to a settings file. The ID comes back through the shared field
            // iExcavatorIDnumber, which this method never reads.
            bOperationSuccessful                                                  = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                                                                    ref sFileName, ref  iExcavatorIDnumber   );
            if (bOperationSuccessful)
            {
                // The value is read under the key "sLastTimeBenchmarkRemindedFileName" from the
                // resolved file. The same flag reports both the resolve step and the read step.
                ReadSingleSetting(  "sLastTimeBenchmarkRemindedFileName", sFileName, ref oTimeFromFileObject, ref bOperationSuccessful    );
                    if (bOperationSuccessful)
                    {
                        try
                        {
                            // Parsing uses the current culture, matching the plain ToString() in
                            // WriteLastTimeBenchmarkReminded. A string with no offset parses with
                            // Kind Unspecified, and ToUniversalTime then treats it as local time.
                            // For example, "14:00" written on a UTC+2 machine comes back as 12:00
                            // UTC.
                            var lastTimeBenchmarkReminded = DateTime.Parse((String)oTimeFromFileObject);
                            return new DateTimeDP(lastTimeBenchmarkReminded.ToUniversalTime());
                        }
                        catch (Exception E)
                        {
                            E.ToString();
                            // A parse failure or a non-string value (InvalidCastException) falls
                            // back to the same minimum date as the other failure branches, so
                            // callers see one result for every kind of failure.
                            var temp = default(DateTime);
                            return new DateTimeDP(temp);
                        }
                    }
                    else
                    {
                        var temp = default(DateTime);
                        return new DateTimeDP(temp);
                    }
            }
            else
            {
                var temp = default(DateTime);
                return new DateTimeDP(temp);
            }
        }



        



        /// <summary>
        /// Stores the reminder time as text and returns true only when both the file lookup and the
        /// store succeed. The time is not converted to UTC first, so the reader's ToUniversalTime
        /// is what shifts a local time.
        /// </summary>
        public bool WriteLastTimeBenchmarkReminded( String sExcavatorNameIncoming, DateTime time )
        {
            Object         oTimeFromFileObject                                    = new Object();
            String         sFileName                                              = "";

            bOperationSuccessful                                                  = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                                                                    ref sFileName, ref  iExcavatorIDnumber   );
            if (bOperationSuccessful)
            {
                // time.ToString() uses the current culture's general format, which has no
                // fractional seconds, so sub-second precision is lost on the round trip. A culture
                // change between write and read can also make the later parse fail.
                StoreSingleSetting( "sLastTimeBenchmarkRemindedFileName", time.ToString(), 
                                                                                sFileName, ref bOperationSuccessful            );

                return (bOperationSuccessful);
                
            }

            else
            {
                return (false);
            }
        }




        /// <summary>
        /// Returns the last documentation-sync time as UTC. On any failure it records the current
        /// UTC time as the new sync time and returns now. A first read on an excavator with no
        /// stored value therefore initialises the value rather than reporting "never synced".
        /// </summary>
        public DateTimeDP ReadLastTimeDocumentationSynced( string sExcavatorNameIncoming )
        {
            DateTime temp;
            Object oTimeFromFileObject = new Object();
            string sFileName = "";

            bOperationSuccessful = this.GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileName, ref this.iExcavatorIDnumber);

            if (bOperationSuccessful)
            {
                this.ReadSingleSetting("sLastTimeDocumentationSyncedFileName", sFileName, ref oTimeFromFileObject, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        // SpecifyKind(Utc) declares the parsed text to be UTC already, matching
                        // WriteLastTimeDocumentationSynced, which stores UTC. This makes the
                        // following ToUniversalTime a no-op. For example, a stored "08:30" is
                        // returned as 08:30 UTC, not shifted by the local offset.
                        temp = DateTime.SpecifyKind(DateTime.Parse((string)oTimeFromFileObject), DateTimeKind.Utc);

                        return new DateTimeDP(temp.ToUniversalTime());
                    }
                    catch (Exception exception)
                    {
                        exception.ToString();
                        // The value in the file is unreadable, so it is replaced with the current
                        // UTC time. The method still returns a usable timestamp, and the next read
                        // finds parseable text.
                        this.WriteLastTimeDocumentationSynced(sExcavatorNameIncoming, DateTime.Now.ToUniversalTime());
                        temp = DateTime.Now;
                        return new DateTimeDP(temp.ToUniversalTime());
                    }
                }

                else
                {
                    this.WriteLastTimeDocumentationSynced(sExcavatorNameIncoming, DateTime.Now.ToUniversalTime());
                    temp = DateTime.Now;
                    return new DateTimeDP(temp.ToUniversalTime());
                }
            }

            else
            {
                // The excavator name didn't resolve. The write below resolves the same name again,
                // so it will normally fail too. Its bool result is ignored, and only the returned
                // now-time reaches the caller.
                this.WriteLastTimeDocumentationSynced(sExcavatorNameIncoming, DateTime.Now.ToUniversalTime());
                temp = DateTime.Now;
                return new DateTimeDP(temp.ToUniversalTime());
            }
        }

        /// <summary>
        /// Stores the given time as UTC text under "sLastTimeDocumentationSyncedFileName". It
        /// returns false if the excavator can't be resolved; otherwise it returns the store result.
        /// </summary>
        public bool WriteLastTimeDocumentationSynced(string sExcavatorNameIncoming, DateTime time)
        {
            Object oTimeFromFileObject = new Object();
            string sFileName = "";

            bOperationSuccessful = this.GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming, ref sFileName, ref this.iExcavatorIDnumber);

            if (bOperationSuccessful)
            {
                // ToUniversalTime converts Local and Unspecified kinds from local time and leaves
                // Utc unchanged. For example, a Local 10:00 on a UTC+1 machine is written as
                // 09:00, and the reader then tags that text as UTC.
                this.StoreSingleSetting("sLastTimeDocumentationSyncedFileName", time.ToUniversalTime().ToString(), sFileName, ref bOperationSuccessful);
                return bOperationSuccessful;
            }

            return false;
        }






        /// <summary>
        /// Builds the extension list. The first entry is always a freshly made
        /// "AsMeasuredArmExtension" holding the unextended arm length. The stored name and length
        /// arrays follow, paired by index. Any read, cast or mismatch problem leaves just that
        /// first entry before the final pass through
        /// UsefulArrayMethods.RemoveItemsThatEqualsPrevious.
        /// </summary>
        public ArmExtensionStruct[] ReadArmExtensions(String sExcavatorNameIncoming)
        {
            List<ArmExtensionStruct> tmpArmExtensions = new List<ArmExtensionStruct>();
            ArmExtensionStruct tmp = new ArmExtensionStruct();
            tmp.ExtensionName = "AsMeasuredArmExtension";
            // Passing true makes ReadArmLength skip its extendable-arm branch. That branch itself
            // calls ReadArmExtensions, so passing false here would recurse without end. The value
            // can be fErrorEventTriggered if ArmLength.txt can't be read.
            tmp.ExtensionLength = ReadArmLength( sExcavatorNameIncoming, true );
            tmpArmExtensions.Add(tmp);

            Object         oCurrentArmExtensionsFromFile              = new Object();            
            String         sCurrentArmExtensionsFileName              = "";

            bOperationSuccessful                                      = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                                                        ref sCurrentArmExtensionsFileName, ref  iExcavatorIDnumber   );
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sArmExtensionNames", sCurrentArmExtensionsFileName, ref oCurrentArmExtensionsFromFile, ref bOperationSuccessful);
                    if (bOperationSuccessful)
                    {
                        try
                        {
                            // Both casts must succeed: the names key must hold a string array and
                            // the lengths key a float array. Any InvalidCastException or null
                            // dereference lands in the catch below and keeps only the base entry.
                            String[] sCurrentArmExtensionNames = (String[])oCurrentArmExtensionsFromFile;
                            float[] fCurrentArmExtensionLengths = new float[sCurrentArmExtensionNames.Length];
                            ReadSingleSetting("sArmExtensionLengths", sCurrentArmExtensionsFileName, ref oCurrentArmExtensionsFromFile, ref bOperationSuccessful);
                            if (bOperationSuccessful) 
                            {
                                fCurrentArmExtensionLengths = (float[])oCurrentArmExtensionsFromFile;
                                // Names and lengths are kept as two parallel arrays, so they pair
                                // only when their counts agree. For example, 3 names with 2
                                // lengths add nothing, and the result is just the base entry.
                                if ( sCurrentArmExtensionNames.Length == fCurrentArmExtensionLengths.Length )
                                {
                                    for ( int i = 0; i < sCurrentArmExtensionNames.Length; i++ )
                                    {
                                        ArmExtensionStruct tmp2 = new ArmExtensionStruct();
                                        tmp2.ExtensionName = sCurrentArmExtensionNames[i];
                                        tmp2.ExtensionLength = fCurrentArmExtensionLengths[i];
                                        tmpArmExtensions.Add(tmp2);
                                    }
                                }
                            }
                        }
                        catch (Exception E)
                        {
                            E.ToString();                            
                        }
                    }                
            }
            // The helper receives the whole list with the base entry first. Its result, not
            // tmpArmExtensions, is what every caller of this method sees.
            return UsefulArrayMethods.RemoveItemsThatEqualsPrevious(tmpArmExtensions.ToArray());
        }

        /// <summary>
        /// Appends one extension to the list from ReadArmExtensions and rewrites both parallel
        /// arrays. There is no check for an existing entry with the same name, and the outcome is
        /// visible only through the shared bOperationSuccessful field.
        /// </summary>
        public void AddArmExtension(String sExcavatorNameIncoming, ArmExtensionStruct armExtenstion)
        {
            List<ArmExtensionStruct> lst = new List<ArmExtensionStruct>();
            // The list read here already contains the base "AsMeasuredArmExtension" entry, so the
            // base entry is written into the stored arrays too. For example, adding Ext1 at 2.5
            // with a 3.0 arm stores names [AsMeasuredArmExtension, Ext1] and lengths [3.0, 2.5].
            // The next read then yields the fresh base entry, the stored base entry, then Ext1,
            // before the helper runs.
            lst.AddRange( ReadArmExtensions( sExcavatorNameIncoming ) );
            lst.Add(armExtenstion);
            Object oCurrentArmExtensionsToFile = new Object();
            String sCurrentArmExtensionsFileName = "";                

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                ref sCurrentArmExtensionsFileName, ref  iExcavatorIDnumber);
            if ( bOperationSuccessful )
            {
                ArmExtensionStruct[] tmp = lst.ToArray();
                String[] names = new string[tmp.Length];
                float[] lengths = new float[tmp.Length];
                // names[i] and lengths[i] come from the same entry, which keeps the index pairing
                // that ReadArmExtensions relies on.
                for (int i = 0; i < lengths.Length; i++)
                {
                    names[i] = tmp[i].ExtensionName;
                    lengths[i] = tmp[i].ExtensionLength;
                }
                // Names are stored before lengths in two separate calls, and both use the same
                // success flag by ref. If only the first store takes effect, the counts differ and
                // ReadArmExtensions will ignore every stored entry.
                StoreSingleSetting( "sArmExtensionNames", names, sCurrentArmExtensionsFileName, ref bOperationSuccessful);
                StoreSingleSetting( "sArmExtensionLengths", lengths, sCurrentArmExtensionsFileName, ref bOperationSuccessful);
            }
        }

        /// <summary>
        /// Replaces every entry whose name equals armExtenstion.ExtensionName, then rewrites both
        /// arrays. If no name matches, the list is still written back unchanged, including the base
        /// entry that ReadArmExtensions prepends.
        /// </summary>
        public void ChangeLengthArmExtension(String sExcavatorNameIncoming, ArmExtensionStruct armExtenstion)
        {
            ArmExtensionStruct[] lst = ReadArmExtensions(sExcavatorNameIncoming);
            
            for ( int i = 0; i < lst.Length; i++ )
            {
                // String == compares ordinally and is case-sensitive, so "ext1" does not replace
                // "Ext1". The whole struct is replaced, not just the length.
                if ( lst[i].ExtensionName == armExtenstion.ExtensionName )
                {
                    lst[i] = armExtenstion;
                }
            }
            Object oCurrentArmExtensionsToFile = new Object();
            String sCurrentArmExtensionsFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                ref sCurrentArmExtensionsFileName, ref  iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                String[] names = new string[lst.Length];
                float[] lengths = new float[lst.Length];
                for (int i = 0; i < lengths.Length; i++)
                {
                    names[i] = lst[i].ExtensionName;
                    lengths[i] = lst[i].ExtensionLength;
                }
                StoreSingleSetting("sArmExtensionNames", names, sCurrentArmExtensionsFileName, ref bOperationSuccessful);
                StoreSingleSetting("sArmExtensionLengths", lengths, sCurrentArmExtensionsFileName, ref bOperationSuccessful);
            }
        }

        /// <summary>
        /// Returns the stored name of the selected extension, or "AsMeasuredArmExtension" on any
        /// failure. That default is the name ReadArmExtensions gives its base entry, so the default
        /// selection is the unextended arm.
        /// </summary>
        public String ReadCurrentArmExtensionName(String sExcavatorNameIncoming)
        {
            Object oCurrentArmExtensionFromFile = new Object();

            String sCurrentArmExtensionFileName = "";            
          
            
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                ref sCurrentArmExtensionFileName, ref  iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sCurrentArmExtensionFileName", sCurrentArmExtensionFileName, ref oCurrentArmExtensionFromFile, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        // A stored value that isn't a string throws InvalidCastException and falls
                        // to the default. A stored null passes the cast and is returned as null.
                        return (String)oCurrentArmExtensionFromFile;
                    }
                    catch (Exception E)
                    {
                        E.ToString();                        
                        return "AsMeasuredArmExtension";
                    }
                }
                else
                {
                    return "AsMeasuredArmExtension";
                }
            }
            
            else
            {
                return "AsMeasuredArmExtension";
            }
        }
        /// <summary>
        /// Stores the selected extension name without checking it against the stored list. If the
        /// name isn't in the list, ReadArmLength falls back to the original arm length.
        /// </summary>
        public void WriteCurrentArmExtensionName(String sExcavatorNameIncoming, String armExtenstionName)
        {
            Object oCurrentArmExtensionToFile = new Object();

            String sCurrentArmExtensionFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                ref sCurrentArmExtensionFileName, ref  iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sCurrentArmExtensionFileName", armExtenstionName, sCurrentArmExtensionFileName, ref bOperationSuccessful);
            }
        }




        /// <summary>
        /// Writes the boom length under the key "BoomLength.txt". The input text is turned into a
        /// float and passed through Return_Meter_From_All_MeasUnit_Before_Storage first. It returns
        /// true only when both the lookup and the store succeed.
        /// </summary>
        public bool WriteBoomLength(String sExcavatorNameIncoming, String sBoomLengthIncoming)
        {
            String sBoomLengthFileName = "";

            // This conversion is outside any try block, so an exception from ToSingle on
            // non-numeric text reaches the caller, and nothing is stored. The float is turned back
            // into text with the current culture.
            sBoomLengthIncoming = Return_Meter_From_All_MeasUnit_Before_Storage(sBoomLengthIncoming.ToSingle()).ToString();

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                ref sBoomLengthFileName, ref  iExcavatorIDnumber);
            
            if (bOperationSuccessful)
            {                
                    StoreSingleSetting(@"BoomLength.txt", sBoomLengthIncoming, sBoomLengthFileName, ref bOperationSuccessful);
                    if (bOperationSuccessful) 
                    {
                        return (true);
                    }
                    else
                    {
                        return (false);
                    }                
            }
            else
            {
                return (false);
            }
        }

        

        /// <summary>
        /// Returns the boom length after Return_Right_MeasUnit, or fErrorEventTriggered on any
        /// failure. When doNotGetNegativeIfDoserOnRoffWithTool is false, the sign depends on the
        /// form's selected mode, so mainMenuForm is needed only in that case.
        /// </summary>
        public float ReadBoomLength(String sExcavatorNameIncoming, bool doNotGetNegativeIfDoserOnRoffWithTool, MainMenuForm mainMenuForm)
        {
            Object oBoomLengthFromFile                                              = new Object();          
            String sBoomLengthFileName                                              = "";

            // Extra console tracing of the name lookup appears only when the IO debug flag is set.
            // It does not change the result.
            if (DebuggingToggler.bDEBUG_IO_Bug_2010_11_25)
            {
                Console.WriteLine("\nReadBoomLength() calls GetExcavatorFileNameAndIDnumber() with sExcavatorNameIncoming = " 
                                                                                        + sExcavatorNameIncoming);                                                                                                      
            }
            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                    ref sBoomLengthFileName, ref  iExcavatorIDnumber);            
            if (bOperationSuccessful)
            {
                if (DebuggingToggler.bDEBUG_IO_Bug_2010_11_25)
                {
                    Console.WriteLine("\nReadBoomLength(): GetExcavatorFileNameAndIDnumber() returned sFileName = "+ sBoomLengthFileName);
                    Console.WriteLine("\nReadBoomLength(): GetExcavatorFileNameAndIDnumber() returned iExcavatorIDnumber = " 
                                                                                    +  iExcavatorIDnumber.ToString()                        );
                    

                }
                ReadSingleSetting(@"BoomLength.txt", sBoomLengthFileName, ref oBoomLengthFromFile, ref bOperationSuccessful);                
                    if (bOperationSuccessful)
                    {
                        try
                        {
                            // With the flag true, the converted value is returned as is. With it
                            // false and IsDoserWithAntennaOnRoofWithBackTool true for the selected
                            // mode, the converted value is negated. For example, a stored 5.2
                            // whose conversion gives 5.2 comes back as -5.2. A null mainMenuForm
                            // on that path throws inside the try and returns the sentinel.
                            if (doNotGetNegativeIfDoserOnRoffWithTool)
                            {
                                return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oBoomLengthFromFile));
                            }
                            else
                            {
                                if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
                                {
                                    return -Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oBoomLengthFromFile));
                                }
                                else
                                {
                                    return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oBoomLengthFromFile));
                                }
                            }
                        }
                        catch (Exception E)
                        {
                            E.ToString();
                            if (DebuggingToggler.bDEBUG_ExOnly)
                            {
                                Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                                Console.WriteLine(E.ToString());
                            }
                            // fErrorEventTriggered is a float like a real length, so callers can
                            // detect failure only by comparing against it.
                            return fErrorEventTriggered;                            
                        }                         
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

        /// <summary>
        /// Stores the bucket sensor pitch as a float, with no unit conversion. It returns false if
        /// the excavator can't be resolved or the store fails.
        /// </summary>
        public bool WriteHarvesterBucketSensorPitch(String sExcavatorNameIncoming, float sHarvesterBucketSensorPitchIncoming)
        {
            String sHarvesterBucketSensorPitchFileName = "";                       

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                ref sHarvesterBucketSensorPitchFileName, ref  iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sHarvesterBucketSensorPitchFileName", sHarvesterBucketSensorPitchIncoming, sHarvesterBucketSensorPitchFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }               
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Reads the pitch through ZalriVia_ConvertClass.ToSingle, with no unit conversion,
        /// matching the writer. A missing key, a failed lookup or a conversion error all return
        /// fErrorEventTriggered.
        /// </summary>
        public float ReadHarvesterBucketSensorPitch(String sExcavatorNameIncoming)
        {
            String sHarvesterBucketSensorPitchFileName = "";
            Object oHarvesterBucketSensorPitchFromFile = new Object();

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                ref sHarvesterBucketSensorPitchFileName, ref  iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sHarvesterBucketSensorPitchFileName", sHarvesterBucketSensorPitchFileName, ref oHarvesterBucketSensorPitchFromFile, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return (ZalriVia_ConvertClass.ToSingle(oHarvesterBucketSensorPitchFromFile));
                    }
                    catch (Exception E)
                    {
                        E.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(E.ToString());
                        }
                        return fErrorEventTriggered;
                    }                   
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



        /// <summary>
        /// Same pattern as the pitch writer, under the separate key
        /// "sHarvesterBucketSensorRollFileName".
        /// </summary>
        public bool WriteHarvesterBucketSensorRoll(String sExcavatorNameIncoming, float sHarvesterBucketSensorRollIncoming)
        {
            String sHarvesterBucketSensorRollFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                ref sHarvesterBucketSensorRollFileName, ref  iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sHarvesterBucketSensorRollFileName", sHarvesterBucketSensorRollIncoming, sHarvesterBucketSensorRollFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Reads the roll angle with the same conversion and sentinel rules as
        /// ReadHarvesterBucketSensorPitch. The two readers differ only in key.
        /// </summary>
        public float ReadHarvesterBucketSensorRoll(String sExcavatorNameIncoming)
        {
            Object oHarvesterBucketSensorRollFromFile = new Object();

            String sHarvesterBucketSensorRollFileName = "";


            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                ref sHarvesterBucketSensorRollFileName, ref  iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sHarvesterBucketSensorRollFileName", sHarvesterBucketSensorRollFileName, ref oHarvesterBucketSensorRollFromFile, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        return (ZalriVia_ConvertClass.ToSingle(oHarvesterBucketSensorRollFromFile));
                    }
                    catch (Exception E)
                    {
                        E.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(E.ToString());
                        }
                        return fErrorEventTriggered;
                    }                    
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




        /// <summary>
        /// Stores only the port name under "sHarvesterComPortSettingsFileName". Baud rate, data
        /// bits, parity and stop bits are never written, so the matching reader always supplies its
        /// fixed defaults for them.
        /// </summary>
        public bool WriteHarvesterComPortSettingsJohnDeere( String sExcavatorNameIncoming, String comportName )
        {
            String sHarvesterComPortSettingsFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                ref sHarvesterComPortSettingsFileName, ref  iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sHarvesterComPortSettingsFileName", comportName, sHarvesterComPortSettingsFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
            else
            {
                return (false);
            }
            
        }


        /// <summary>
        /// Returns a new SerialPortSettings each call. Only sComPortName comes from the file, and
        /// every failure path returns the defaults unchanged.
        /// </summary>
        public SerialPortSettings ReadHarvesterComPortSettingsJohnDeere(String sExcavatorNameIncoming)
        {
            Object oHarvesterComPortSettingsFromFile = new Object();

            String sHarvesterComPortSettingsFileName = "";

            SerialPortSettings toReturn = new SerialPortSettings();
            // The fallback is 115200 baud, 8 data bits, no parity, one stop bit on COM1. These
            // values are also the final values for every field except the port name, even on
            // success.
            toReturn.iBaudRate = 115200;
            toReturn.iDataBits = 8;
            toReturn.parity = System.IO.Ports.Parity.None;
            toReturn.sComPortName = "COM1";
            toReturn.stopBits = System.IO.Ports.StopBits.One;

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                ref sHarvesterComPortSettingsFileName, ref  iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sHarvesterComPortSettingsFileName", sHarvesterComPortSettingsFileName, ref oHarvesterComPortSettingsFromFile, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        // A non-string stored value throws InvalidCastException. The catch then
                        // returns the object with the name still "COM1", because the assignment
                        // didn't happen.
                        toReturn.sComPortName = (String)oHarvesterComPortSettingsFromFile;
                        
                        return (toReturn);
                    }
                    catch (Exception E)
                    {
                        E.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(E.ToString());
                        }
                        return toReturn;
                    }                    
                }
                else
                {
                    return toReturn;
                }
            }
            else
            {
                 return toReturn;
            }
            
        }

        /// <summary>
        /// Same as the other port writers, but under the key
        /// "sHarvesterComPortSettingsADCFileName". The reader must use exactly this key to find the
        /// value.
        /// </summary>
        public bool WriteHarvesterComPortSettingsADC(String sExcavatorNameIncoming, String comportName)
        {
            String sHarvesterComPortSettingsFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                ref sHarvesterComPortSettingsFileName, ref  iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sHarvesterComPortSettingsADCFileName", comportName, sHarvesterComPortSettingsFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
            else
            {
                return (false);
            }

        }


        /// <summary>
        /// Reads the port name stored by WriteHarvesterComPortSettingsADC, with the same
        /// 115200/8/None/One/COM1 defaults and fallbacks as the other port readers.
        /// </summary>
        public SerialPortSettings ReadHarvesterComPortSettingsADC(String sExcavatorNameIncoming)
        {
            Object oHarvesterComPortSettingsFromFile = new Object();

            String sHarvesterComPortSettingsFileName = "";

            SerialPortSettings toReturn = new SerialPortSettings();
            toReturn.iBaudRate = 115200;
            toReturn.iDataBits = 8;
            toReturn.parity = System.IO.Ports.Parity.None;
            toReturn.sComPortName = "COM1";
            toReturn.stopBits = System.IO.Ports.StopBits.One;

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                ref sHarvesterComPortSettingsFileName, ref  iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sHarvesterComPortSettingsADCFileName", sHarvesterComPortSettingsFileName, ref oHarvesterComPortSettingsFromFile, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        toReturn.sComPortName = (String)oHarvesterComPortSettingsFromFile;

                        return (toReturn);
                    }
                    catch (Exception E)
                    {
                        E.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(E.ToString());
                        }
                        return toReturn;
                    }
                }
                else
                {
                    return toReturn;
                }
            }
            else
            {
                return toReturn;
            }

        }


        /// <summary>
        /// Stores the port name under "sHarvesterComPortSettingsNewArmSensorFileName". This key is
        /// separate from the other two harvester port keys, so all three ports can differ.
        /// </summary>
        public bool WriteHarvesterComPortSettingsNewArmSensor(String sExcavatorNameIncoming, String comportName)
        {
            String sHarvesterComPortSettingsFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                ref sHarvesterComPortSettingsFileName, ref  iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                StoreSingleSetting("sHarvesterComPortSettingsNewArmSensorFileName", comportName, sHarvesterComPortSettingsFileName, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
            else
            {
                return (false);
            }

        }


        /// <summary>
        /// Reads the port name for the new arm sensor. The other serial settings are always the
        /// fixed defaults.
        /// </summary>
        public SerialPortSettings ReadHarvesterComPortSettingsNewArmSensor(String sExcavatorNameIncoming)
        {
            Object oHarvesterComPortSettingsFromFile = new Object();

            String sHarvesterComPortSettingsFileName = "";

            SerialPortSettings toReturn = new SerialPortSettings();
            toReturn.iBaudRate = 115200;
            toReturn.iDataBits = 8;
            toReturn.parity = System.IO.Ports.Parity.None;
            toReturn.sComPortName = "COM1";
            toReturn.stopBits = System.IO.Ports.StopBits.One;

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                ref sHarvesterComPortSettingsFileName, ref  iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting("sHarvesterComPortSettingsNewArmSensorFileName", sHarvesterComPortSettingsFileName, ref oHarvesterComPortSettingsFromFile, ref bOperationSuccessful);
                if (bOperationSuccessful)
                {
                    try
                    {
                        toReturn.sComPortName = (String)oHarvesterComPortSettingsFromFile;

                        return (toReturn);
                    }
                    catch (Exception E)
                    {
                        E.ToString();
                        if (DebuggingToggler.bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                            Console.WriteLine(E.ToString());
                        }
                        return toReturn;
                    }
                }
                else
                {
                    return toReturn;
                }
            }
            else
            {
                return toReturn;
            }

        }






        /// <summary>
        /// Writes the unextended arm length under "ArmLength.txt" after the same string-to-float
        /// and unit conversion as WriteBoomLength. Parse exceptions are not caught here.
        /// </summary>
        public bool WriteArmLength(String sExcavatorNameIncoming, String sArmLengthIncoming)
        {           
            String sArmLengthFileName = "";

            sArmLengthIncoming = Return_Meter_From_All_MeasUnit_Before_Storage(sArmLengthIncoming.ToSingle()).ToString();

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                ref sArmLengthFileName, ref  iExcavatorIDnumber);
            
            if (bOperationSuccessful)
            {                
                    StoreSingleSetting(@"ArmLength.txt", sArmLengthIncoming, sArmLengthFileName, ref bOperationSuccessful);
                    if (bOperationSuccessful) 
                    {
                        return (true);
                    }
                    else
                    {
                        return (false);
                    }
                                    
            }
            else
            {
                return (false);
            }
        }


        /// <summary>
        /// Returns the effective arm length. If the extendable arm is active and getOriginalLength
        /// is false, it returns the length of the selected extension. Otherwise, or if no extension
        /// matches, it returns the stored arm length after Return_Right_MeasUnit. Failures return
        /// fErrorEventTriggered.
        /// </summary>
        public float ReadArmLength(String sExcavatorNameIncoming, bool getOriginalLength)
        {
            // getOriginalLength true forces the stored length and is what ReadArmExtensions uses
            // to avoid recursing back into this branch.
            if ( ReadExtendableArmActive( sExcavatorNameIncoming ) && !getOriginalLength )
            {
                var lst = ReadArmExtensions(sExcavatorNameIncoming);
                for (int i = 0; i < lst.Length; i++)
                {
                    // The first name match wins. With no current name stored, the default
                    // "AsMeasuredArmExtension" matches the base entry, which holds the original
                    // arm length. The current name is re-read from the file on every loop
                    // iteration.
                    if (lst[i].ExtensionName == ReadCurrentArmExtensionName(sExcavatorNameIncoming))
                    {
                        return lst[i].ExtensionLength;
                    }
                }
                // The selected name isn't in the list, for example after ChangeLengthArmExtension
                // or WriteCurrentArmExtensionName used a name never added, so the original length
                // is used.
                return ReadArmLength(sExcavatorNameIncoming, true);
            }


            Object oArmLengthFromFile                                                           = new Object();

            String sArmLengthFileName                                                                   = "";

            bOperationSuccessful                                                        = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                                ref sArmLengthFileName, ref  iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                // This key must match the "ArmLength.txt" key in WriteArmLength exactly.
                ReadSingleSetting(@"ArmLength.txt", sArmLengthFileName, ref oArmLengthFromFile, ref bOperationSuccessful);      
                      
                    if (bOperationSuccessful)
                    {
                        try
                        {
                            return Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oArmLengthFromFile));                            
                        }
                        catch (Exception E)
                        {
                            E.ToString();
                            if (DebuggingToggler.bDEBUG_ExOnly)
                            {
                                Console.WriteLine("\nExcavatorSettingsIO: Exception.");
                                Console.WriteLine(E.ToString());
                            }
                            return fErrorEventTriggered;                            
                        }                        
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

        /// <summary>
        /// Stores the arm height-alarm distance after converting the input text with
        /// Return_Meter_From_All_MeasUnit_Before_Storage. The key ends in ".txt", and the reader
        /// must use exactly the same key.
        /// </summary>
        public bool HeightAlarmWriteHeightFromArmHeightAlarmLength(String sExcavatorNameIncoming, String sHeightFromArmHeightAlarmLengthIncoming)
        {
            String sHeightFromArmHeightAlarmLengthFileName                                = "";

            sHeightFromArmHeightAlarmLengthIncoming = Return_Meter_From_All_MeasUnit_Before_Storage(sHeightFromArmHeightAlarmLengthIncoming.ToSingle()).ToString();
            bOperationSuccessful                                                        = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                                ref sHeightFromArmHeightAlarmLengthFileName, ref  iExcavatorIDnumber);
            
            if (bOperationSuccessful)
            {                
                    StoreSingleSetting( @"sHeightFromArmHeightAlarmLengthFileName.txt", 
                                            sHeightFromArmHeightAlarmLengthIncoming, 
                                                sHeightFromArmHeightAlarmLengthFileName, ref bOperationSuccessful);
                    
                    if (bOperationSuccessful) 
                    {
                        return (true);
                    }
                    else
                    {
                        return (false);
                    }                     
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Returns true and the converted distance in the out parameter on success. On any failure
        /// it returns false, with the out value set to 0 so the parameter is always assigned.
        /// </summary>
        public bool HeightAlarmReadHeightFromArmHeightAlarmLength(String sExcavatorNameIncoming, out float fHeightAlarmLengthIncoming)
        {            
            Object oHeightFromArmHeightAlarmLengthFromFile                                     = new Object();

            String sHeightFromArmHeightAlarmLengthFileName                                     = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                    ref sHeightFromArmHeightAlarmLengthFileName,
                                                                                    ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting(@"sHeightFromArmHeightAlarmLengthFileName.txt", 
                                            sHeightFromArmHeightAlarmLengthFileName,
                                                ref oHeightFromArmHeightAlarmLengthFromFile, ref bOperationSuccessful);      
                      
                    if (bOperationSuccessful)
                    {
                        try
                        {
                            fHeightAlarmLengthIncoming = Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oHeightFromArmHeightAlarmLengthFromFile));                            
                            return (true);
                        }
                        catch (Exception E)
                        {
                            E.ToString();                            
                            // A value of 0 alongside false means "no value". Callers should check
                            // the bool, because 0 is also a possible stored distance.
                            fHeightAlarmLengthIncoming = 0;
                            return (false);
                        }                        
                    }
                    else
                    {                        
                        fHeightAlarmLengthIncoming = 0;
                        return (false);
                    }                 
            }
            else
            {                
                fHeightAlarmLengthIncoming = 0;
                return (false);
            }            
        }

        /// <summary>
        /// Stores the articulated-boom height-alarm distance under its own key, with the same
        /// conversion and uncaught-parse behaviour as the arm variant.
        /// </summary>
        public bool HeightAlarmWriteHeightFromArticBoomHeightAlarmLength(String sExcavatorNameIncoming, String sHeightFromArticBoomHeightAlarmLengthIncoming)
        {
            String sHeightFromArticBoomHeightAlarmLengthFileName                                = "";

            sHeightFromArticBoomHeightAlarmLengthIncoming = Return_Meter_From_All_MeasUnit_Before_Storage(sHeightFromArticBoomHeightAlarmLengthIncoming.ToSingle()).ToString();
            bOperationSuccessful                                                        = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                                ref sHeightFromArticBoomHeightAlarmLengthFileName, ref  iExcavatorIDnumber);

            if (bOperationSuccessful)
            {
                StoreSingleSetting(@"sHeightFromArticBoomHeightAlarmLengthFileName.txt",
                                        sHeightFromArticBoomHeightAlarmLengthIncoming,
                                            sHeightFromArticBoomHeightAlarmLengthFileName, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Reads the articulated-boom distance. On failure it returns false with 0 in the out
        /// parameter, as the arm variant does.
        /// </summary>
        public bool HeightAlarmReadHeightFromArticBoomHeightAlarmLength(String sExcavatorNameIncoming, out float fHeightAlarmLengthIncoming)
        {
            Object oHeightFromArticBoomHeightAlarmLengthFromFile = new Object();

            String sHeightFromArticBoomHeightAlarmLengthFileName = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                    ref sHeightFromArticBoomHeightAlarmLengthFileName,
                                                                                    ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting(@"sHeightFromArticBoomHeightAlarmLengthFileName.txt",
                                            sHeightFromArticBoomHeightAlarmLengthFileName,
                                                ref oHeightFromArticBoomHeightAlarmLengthFromFile, ref bOperationSuccessful);

                if (bOperationSuccessful)
                {
                    try
                    {
                        fHeightAlarmLengthIncoming = Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oHeightFromArticBoomHeightAlarmLengthFromFile));
                        return (true);
                    }
                    catch (Exception E)
                    {
                        E.ToString();
                        fHeightAlarmLengthIncoming = 0;
                        return (false);
                    }
                }
                else
                {
                    fHeightAlarmLengthIncoming = 0;
                    return (false);
                }
            }
            else
            {
                fHeightAlarmLengthIncoming = 0;
                return (false);
            }            
        }

        /// <summary>
        /// Stores the alarm height itself under "sHeightAlarmHeightLengthFileName.txt" after the
        /// same unit conversion as the other height-alarm writers.
        /// </summary>
        public bool HeightAlarmWriteHeightAlarmHeightLength(String sExcavatorNameIncoming, String sHeightAlarmHeightLengthIncoming)
        {
            String sHeightAlarmHeightLengthFileName                               = "";

            sHeightAlarmHeightLengthIncoming = Return_Meter_From_All_MeasUnit_Before_Storage(sHeightAlarmHeightLengthIncoming.ToSingle()).ToString();
            bOperationSuccessful                                                        = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                                ref sHeightAlarmHeightLengthFileName, ref  iExcavatorIDnumber);
            
            if (bOperationSuccessful)
            {                
                    StoreSingleSetting( @"sHeightAlarmHeightLengthFileName.txt", sHeightAlarmHeightLengthIncoming, 
                                                                                            sHeightAlarmHeightLengthFileName, ref bOperationSuccessful);
                    
                    if (bOperationSuccessful) 
                    {
                        return (true);
                    }
                    else
                    {
                        return (false);
                    }                     
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Reads the alarm height. It returns true with the converted value, or false with 0 on any
        /// failure.
        /// </summary>
        public bool HeightAlarmReadHeightAlarmHeightLength(String sExcavatorNameIncoming, out float fHeightAlarmLengthIncoming)
        {            
            Object oHeightAlarmHeightLengthFromFile                                     = new Object();            
            
            String sHeightAlarmHeightLengthFileName                                     = "";

            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sExcavatorNameIncoming,
                                                                    ref sHeightAlarmHeightLengthFileName,
                                                                                    ref iExcavatorIDnumber);
            if (bOperationSuccessful)
            {
                ReadSingleSetting(@"sHeightAlarmHeightLengthFileName.txt", 
                                                            sHeightAlarmHeightLengthFileName, 
                                                                ref oHeightAlarmHeightLengthFromFile, ref bOperationSuccessful);      
                      
                    if (bOperationSuccessful)
                    {
                        try
                        {
                            fHeightAlarmLengthIncoming = Return_Right_MeasUnit(ZalriVia_ConvertClass.ToSingle(oHeightAlarmHeightLengthFromFile));                            
                            return (true);
                        }
                        catch (Exception E)
                        {
                            E.ToString();                            
                            fHeightAlarmLengthIncoming = 0;
                            return (false);
                        }                        
                    }
                    else
                    {                        
                        fHeightAlarmLengthIncoming = 0;
                        return (false);
                    }                 
            }
            else
            {                
                fHeightAlarmLengthIncoming = 0;
                return (false);
            }            
        }





        /// <summary>
        /// Stores a per-bucket alarm distance. The first argument is a bucket name, not an
        /// excavator name, and the target file is the current excavator file held in
        /// sVALUE_DPS_CurrentExcavatorFileName. That field must already point at the right
        /// excavator before this call.
        /// </summary>
        public bool WriteDistanceFromBucketHeightAlarmLength(String sBucketNameIncoming, String sDistanceFromBucketHeightAlarmLengthIncoming)
        {            


            sDistanceFromBucketHeightAlarmLengthIncoming = Return_Meter_From_All_MeasUnit_Before_Storage( sDistanceFromBucketHeightAlarmLengthIncoming.ToSingle() ).ToString();
            // Resolves the bucket name into the shared fields sKEY_BucketName and iBucketIDnumber.
            // The key built below depends on that field value, so nothing may change it between
            // this call and the store.
            bOperationSuccessful          = GetBucketKeyAndIDnumber( sBucketNameIncoming, ref sKEY_BucketName, ref iBucketIDnumber);
            
            if (bOperationSuccessful) 
            {
                // The key joins the "Buckets\" prefix, the bucket key and a fixed suffix with no
                // separator before the suffix. For example, bucket key B3 yields
                // "Buckets\B3DistanceFromBucketHeightAlarmLength.txt".
                StoreSingleSetting(@"Buckets\" + sKEY_BucketName + "DistanceFromBucketHeightAlarmLength.txt", 
                                        sDistanceFromBucketHeightAlarmLengthIncoming, sVALUE_DPS_CurrentExcavatorFileName, ref bOperationSuccessful);
                    
                    if (bOperationSuccessful)
                    {
                        return (true);
                    }
                    else
                    {
                        return (false);
                    }                
            }
            else
            {
                return (false);
            }
        }       
        #endregion public methods


    }//END of class ExcavatorSettingsIO
}//END of namespace ZalriVia.ReadWriteClasses
