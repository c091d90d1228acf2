/*
 * Persists per-background-map and per-string-line settings of a project under setting keys built
 * from a folder prefix, an object key and a field suffix. Each background writer first resolves
 * the map name into the shared sKEY_BackGroundMapName field and then passes the value to
 * StoreSingleSetting. Each background reader resolves the same key, casts the object that
 * ReadSingleSetting returns, and answers a fixed default when the lookup, the read or the cast
 * fails. String-line writers and most string-line readers store nothing themselves; they append
 * key/value pairs to a ToAddStruct supplied by the caller. The key field and the
 * operationSuccessful flag are instance state that every call rewrites, so within a method the key
 * lookup must run before the store or read that uses it.
 */
using System;
using ZalriVia.Common.Utilities;
using TorlaLin.Structs;
using ZalriVia.Business.Kinematics;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ZalriViaProjectSettingsIO
    {       
        /// <summary>
        /// Stores the map's TypeOfBackGround under the type suffix, the same key
        /// ReadBackGroundMapType reads. It returns false without storing when the map name cannot
        /// be resolved to a key. Otherwise it returns whatever flag StoreSingleSetting leaves in
        /// operationSuccessful. The value is written to currentProjectFileName.
        /// </summary>
        private bool WriteBackGroundMapType(String sProjectNameIncoming, String sBackGroundMapNameIncoming, TypeOfBackGround sBackGroundMapTypeIncoming, bool bStore)
        {
            // Fills the shared sKEY_BackGroundMapName field that the key on the next line is built
            // from, so this lookup has to run first.
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                // The setting name is a plain concatenation of folder prefix, map key and suffix
                // with no separator, so only the suffix fields keep the keys of different fields
                // apart.
                StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundMapTypeFileName, sBackGroundMapTypeIncoming, currentProjectFileName, ref operationSuccessful, bStore);
                if (operationSuccessful)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Stores the map's point names only when there is exactly one name per vector, so a reader
        /// can pair names with points by index. If the lengths differ, it returns false and stores
        /// nothing.
        /// </summary>
        private bool WriteBackGroundMapNameOfPoints(String sProjectNameIncoming, String sBackGroundMapNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapTypeIncoming, bool bStore)
        {
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                if (sBackGroundMapTypeIncoming.dVectorArray.Length == sBackGroundMapTypeIncoming.sNameOfPoints.Length)
                {
                    StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundMapNameOfPoints, sBackGroundMapTypeIncoming.sNameOfPoints, currentProjectFileName, ref operationSuccessful, bStore);
                    if (operationSuccessful)
                    {
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Reads the DXF layer index that WriteBackGroundDXFLayerIndex stored, keyed by the
        /// struct's sName. A failed lookup, a failed read or a stored object that does not unbox to
        /// int all give 0, so a caller cannot tell a stored 0 from a failure.
        /// </summary>
        private int ReadBackGroundDXFLayerIndex(String sProjectNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapNameIncoming)
        {
            Object sVegetationNameOfPoints = new Object();
            string sFileName = "";
            // Only the map-key lookup's result reaches the if below, because the next line
            // replaces the flag set here.
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming.sName, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                // ReadSingleSetting fills the object and overwrites operationSuccessful, and the
                // next if tests that read result.
                ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundDXFLayerIndex, currentProjectFileName, ref sVegetationNameOfPoints, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        // Unboxing needs the stored object to be a boxed int exactly. A boxed long
                        // or any other type throws InvalidCastException, and the catch turns that
                        // into 0.
                        return (int)sVegetationNameOfPoints;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return 0;
                    }
                }
                else return 0;
            }
            else return 0;
        }

        /// <summary>
        /// Stores indexDXFLayer under the suffix that ReadBackGroundDXFLayerIndex reads. Like the
        /// point-name writer, it stores nothing and returns false unless dVectorArray and
        /// sNameOfPoints have equal lengths, even though the stored value is a single index.
        /// </summary>
        private bool WriteBackGroundDXFLayerIndex(String sProjectNameIncoming, String sBackGroundMapNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapTypeIncoming, bool bStore)
        {
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                if (sBackGroundMapTypeIncoming.dVectorArray.Length == sBackGroundMapTypeIncoming.sNameOfPoints.Length)
                {
                    StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundDXFLayerIndex, sBackGroundMapTypeIncoming.indexDXFLayer, currentProjectFileName, ref operationSuccessful, bStore);
                    if (operationSuccessful)
                    {
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Reads the start/stop index array written by WriteBackGroundDXFLayerIndexStartStop. Each
        /// failure path gives an empty array. If the read leaves a null object, the reference cast
        /// yields null without throwing, so null can also reach the caller.
        /// </summary>
        private int[] ReadBackGroundDXFLayerIndexStartStop(String sProjectNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapNameIncoming)
        {
            Object sVegetationNameOfPoints = new Object();
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming.sName, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundDXFLayerIndexStartStop, currentProjectFileName, ref sVegetationNameOfPoints, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        return (int[])sVegetationNameOfPoints;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return new int[0];
                    }
                }
                else return new int[0];
            }
            else return new int[0];
        }

        /// <summary>
        /// Stores indexDXFLayerStartStop. Unlike the neighbouring DXF writers, it has no check that
        /// vectors and point names match in length, so it stores whenever the map key resolves.
        /// </summary>
        private bool WriteBackGroundDXFLayerIndexStartStop(String sProjectNameIncoming, String sBackGroundMapNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapTypeIncoming, bool bStore)
        {
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundDXFLayerIndexStartStop, sBackGroundMapTypeIncoming.indexDXFLayerStartStop, currentProjectFileName, ref operationSuccessful, bStore);
                if (operationSuccessful)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Reads the single-point index array stored by WriteBackGroundDXFLayerIndexSinglePoints,
        /// with the same empty-array fallback and the same null pass-through as the start/stop
        /// reader.
        /// </summary>
        private int[] ReadBackGroundDXFLayerIndexSinglePoints(String sProjectNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapNameIncoming)
        {
            Object sVegetationNameOfPoints = new Object();
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming.sName, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundDXFLayerIndexSinglePoints, currentProjectFileName, ref sVegetationNameOfPoints, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        return (int[])sVegetationNameOfPoints;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return new int[0];
                    }
                }
                else return new int[0];
            }
            else return new int[0];
        }

        /// <summary>
        /// Stores indexSingleCoordinates converted by ToArray, so the stored value is a new array
        /// and later changes to the collection stay unstored until the next write. The reader casts
        /// the value back to int[], which matches only if the elements are int. The equal-length
        /// guard applies here too.
        /// </summary>
        private bool WriteBackGroundDXFLayerIndexSinglePoints(String sProjectNameIncoming, String sBackGroundMapNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapTypeIncoming, bool bStore)
        {
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                if (sBackGroundMapTypeIncoming.dVectorArray.Length == sBackGroundMapTypeIncoming.sNameOfPoints.Length)
                {
                    StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundDXFLayerIndexSinglePoints, sBackGroundMapTypeIncoming.indexSingleCoordinates.ToArray(), currentProjectFileName, ref operationSuccessful, bStore);
                    if (operationSuccessful)
                    {
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Reads the withDXFLayerIndex flag. A missing, unreadable or non-bool setting returns
        /// false, so false is both a stored value and the default.
        /// </summary>
        private bool ReadBackGroundWithDXFLayerIndex(String sProjectNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapNameIncoming)
        {
            Object sVegetationNameOfPoints = new Object();
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming.sName, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundWithDXFLayerIndex, currentProjectFileName, ref sVegetationNameOfPoints, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        return (bool)sVegetationNameOfPoints;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return false;
                    }
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Stores withDXFLayerIndex, but only after the vector/name length check passes; on a
        /// mismatch it returns false and stores nothing.
        /// </summary>
        private bool WriteBackGroundWithDXFLayerIndex(String sProjectNameIncoming, String sBackGroundMapNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapTypeIncoming, bool bStore)
        {
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                if (sBackGroundMapTypeIncoming.dVectorArray.Length == sBackGroundMapTypeIncoming.sNameOfPoints.Length)
                {
                    StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundWithDXFLayerIndex, sBackGroundMapTypeIncoming.withDXFLayerIndex, currentProjectFileName, ref operationSuccessful, bStore);
                    if (operationSuccessful)
                    {
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Reads withDXFLayerIndexSinglePoints. As in the other flag readers, any failure returns
        /// false.
        /// </summary>
        private bool ReadBackGroundWithDXFLayerIndexSinglePoints(String sProjectNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapNameIncoming)
        {
            Object sVegetationNameOfPoints = new Object();
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming.sName, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundWithDXFLayerIndexSinglePoints, currentProjectFileName, ref sVegetationNameOfPoints, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        return (bool)sVegetationNameOfPoints;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return false;
                    }
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Stores withDXFLayerIndexSinglePoints behind the same vector/name length guard as the
        /// other DXF flag writers.
        /// </summary>
        private bool WriteBackGroundWithDXFLayerIndexSinglePoints(String sProjectNameIncoming, String sBackGroundMapNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapTypeIncoming, bool bStore)
        {
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                if (sBackGroundMapTypeIncoming.dVectorArray.Length == sBackGroundMapTypeIncoming.sNameOfPoints.Length)
                {
                    StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundWithDXFLayerIndexSinglePoints, sBackGroundMapTypeIncoming.withDXFLayerIndexSinglePoints, currentProjectFileName, ref operationSuccessful, bStore);
                    if (operationSuccessful)
                    {
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Reads withDXFLayerIndexStartStop, falling back to false when the lookup, the read or the
        /// cast to bool fails.
        /// </summary>
        private bool ReadBackGroundWithDXFLayerIndexStartStop(String sProjectNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapNameIncoming)
        {
            Object sVegetationNameOfPoints = new Object();
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming.sName, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundWithDXFLayerIndexStartStop, currentProjectFileName, ref sVegetationNameOfPoints, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        return (bool)sVegetationNameOfPoints;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return false;
                    }
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Stores withDXFLayerIndexStartStop without the length guard, matching
        /// WriteBackGroundDXFLayerIndexStartStop.
        /// </summary>
        private bool WriteBackGroundWithDXFLayerIndexStartStop(String sProjectNameIncoming, String sBackGroundMapNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapTypeIncoming, bool bStore)
        {
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundWithDXFLayerIndexStartStop, sBackGroundMapTypeIncoming.withDXFLayerIndexStartStop, currentProjectFileName, ref operationSuccessful, bStore);
                if (operationSuccessful)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Writes the colour channels as three separate settings under the R, G and B suffixes,
        /// each converted with ToArray. ReadBackGroundR, ReadBackGroundG and ReadBackGroundB cast
        /// them back to byte[], so any other element type ends in their empty-array default.
        /// </summary>
        private bool WriteBackGroundMapRGB(String sProjectNameIncoming, String sBackGroundMapNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapTypeIncoming, bool bStore)
        {
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundMapR, sBackGroundMapTypeIncoming.RValues.ToArray(), currentProjectFileName, ref operationSuccessful, bStore);
                StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundMapG, sBackGroundMapTypeIncoming.GValues.ToArray(), currentProjectFileName, ref operationSuccessful, bStore);
                StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundMapB, sBackGroundMapTypeIncoming.BValues.ToArray(), currentProjectFileName, ref operationSuccessful, bStore);
                // All three stores share operationSuccessful by ref, and only the value left after
                // the B store is tested here.
                if (operationSuccessful)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Stores the height-information flag. ReadBackGroundHeightInformationPresent reads it back
        /// and treats a missing value as true.
        /// </summary>
        private bool WriteBackGroundHeightInformationPresent(String sProjectNameIncoming, String sBackGroundMapNameIncoming, bool sBackGroundHeightInformationPresentIncoming, bool bStore)
        {
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundHeightInformationPresentFileName, sBackGroundHeightInformationPresentIncoming, currentProjectFileName, ref operationSuccessful, bStore);
                if (operationSuccessful)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Queues the clothoid flag for the string line in toAddStructIncoming instead of storing
        /// it. The key is the string-line folder, the line key from GetStringLineKeyAndIDnumber and
        /// the clothoid suffix. Because the parameter is ref, the entry is added to the caller's
        /// own variable and is still there after return. Returns false when the line name cannot be
        /// resolved.
        /// </summary>
        private bool WriteStringLineHasClothoidLine(String sProjectNameIncoming, String sStringLineNameIncoming, bool dLengthIncoming, ref ToAddStruct toAddStructIncoming)
        {
            operationSuccessful = GetStringLineKeyAndIDnumber(sStringLineNameIncoming, ref sKEY_StringLineName);
            if (operationSuccessful)
            {
                toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + sStringHasClothoidLineFileName, dLengthIncoming);
                if (operationSuccessful)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Queues the line length as a double under the length suffix, following the same
        /// resolve-then-Add flow as the clothoid writer.
        /// </summary>
        private bool WriteStringLineLength(String sProjectNameIncoming, String sStringLineNameIncoming, double dLengthIncoming, ref ToAddStruct toAddStructIncoming)
        {
            operationSuccessful = GetStringLineKeyAndIDnumber(sStringLineNameIncoming, ref sKEY_StringLineName);
            if (operationSuccessful)
            {
                toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + sStringLineLengthFileName, dLengthIncoming);
                if (operationSuccessful)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Queues the center-line flag under the center-line suffix; nothing is added when the line
        /// key lookup fails.
        /// </summary>
        private bool WriteStringLineCenterLine(String sProjectNameIncoming, String sStringLineNameIncoming, bool bCenterLineIncoming, ref ToAddStruct toAddStructIncoming)
        {
            operationSuccessful = GetStringLineKeyAndIDnumber(sStringLineNameIncoming, ref sKEY_StringLineName);
            if (operationSuccessful)
            {
                toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + sStringLineCenterLineFileName, bCenterLineIncoming);
                if (operationSuccessful)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Queues the start value as a double under the start suffix, in the same batch that the
        /// other string-line writers fill.
        /// </summary>
        private bool WriteStringLineStart(String sProjectNameIncoming, String sStringLineNameIncoming, double dStartIncoming, ref ToAddStruct toAddStructIncoming)
        {
            operationSuccessful = GetStringLineKeyAndIDnumber(sStringLineNameIncoming, ref sKEY_StringLineName);
            if (operationSuccessful)
            {
                toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + sStringLineStartFileName, dStartIncoming);
                if (operationSuccessful)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Queues the height-info flag, passed in as the bool dStartIncoming, under the height-info
        /// suffix.
        /// </summary>
        private bool WriteStringLineHeightInfo(String sProjectNameIncoming, String sStringLineNameIncoming, bool dStartIncoming, ref ToAddStruct toAddStructIncoming)
        {
            operationSuccessful = GetStringLineKeyAndIDnumber(sStringLineNameIncoming, ref sKEY_StringLineName);
            if (operationSuccessful)
            {
                toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + sStringLineHeightInfoFileName, dStartIncoming);
                if (operationSuccessful)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }
        
        /// <summary>
        /// Removes one name from the project's stored list of background map names and stores the
        /// shortened list. It returns false without storing when the name is absent; otherwise it
        /// returns the result of the project lookup and the store. Only the name list is rewritten;
        /// nothing is stored under the map's own keys.
        /// </summary>
        public bool DeleteBackGroundMap(String sProjectNameIncoming, String sBackGroundMapNameIncoming, bool storeToDisk)
        {            
            string sFileName = "";                        
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);

            // The removal builds a new array from this list and writes that array back as a whole.
            string[] oldString = ReadAllBackGroundMapNames(sProjectNameIncoming);

            // The new list is always one shorter than the stored list; an empty list or an absent
            // name returns false before it is built.
            if (Array.IndexOf(oldString, sBackGroundMapNameIncoming) < 0)
            {
                return false;
            }
            // Entries before the match keep their index and entries after it move down by one.
            // Example: removing B from {A, B, C}: at i=0 A goes to slot 0, at i=1 found is set, at
            // i=2 C goes to slot 1, giving {A, C}.
            string[] newString = new string[oldString.Length-1];

            bool found = false;
            for (int i = 0; i < oldString.Length; i++)
            {
                // String == compares ordinally, so the case must match. If the name occurs twice,
                // every copy is skipped and the last slot of newString stays null.
                if (oldString[i] == sBackGroundMapNameIncoming)
                {
                    found = true;
                }
                else if (!found)
                {
                    newString[i] = oldString[i];
                }
                else
                {
                    newString[i-1] = oldString[i];
                }
            }
            // The project file name is looked up again just before storing. The list goes into
            // that file under sAllBackGroundMapNames, not into currentProjectFileName as in the
            // per-map writers.
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            if (operationSuccessful)
            {
                StoreSingleSetting(sAllBackGroundMapNames, newString, sFileName, ref operationSuccessful, storeToDisk);
            }
            // When the project lookup fails, nothing is stored and the false flag is returned.
            return operationSuccessful;            
        }

        /// <summary>
        /// Any failure falls back to LinesMadeInZalriVia, so a caller cannot tell a stored value
        /// from a missing one.
        /// </summary>
        private TypeOfBackGround ReadBackGroundMapType(String sProjectNameIncoming, String sBackGroundMapNameIncoming)
        {
            Object sBackGroundMapType = new Object();
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                // The value is read from currentProjectFileName rather than from the sFileName
                // found above.
                ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundMapTypeFileName, currentProjectFileName, ref sBackGroundMapType, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        // Unboxing to the enum works for a boxed TypeOfBackGround or a boxed value
                        // of its underlying type; anything else throws and is caught below.
                        return (TypeOfBackGround)sBackGroundMapType;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return TypeOfBackGround.LinesMadeInZalriVia;
                    }
                }
                else return TypeOfBackGround.LinesMadeInZalriVia;
            }
            else return TypeOfBackGround.LinesMadeInZalriVia;
        }

        /// <summary>
        /// Reads the point names stored by WriteBackGroundMapNameOfPoints. When the lookup, read or
        /// cast fails, it returns one numeric name per vector from ReturnNameStringIfFailed instead
        /// of an empty array, so the result still lines up with dVectorArray.
        /// </summary>
        private string[] ReadBackGroundNameOfPoints(String sProjectNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapNameIncoming)
        {
            Object sVegetationNameOfPoints = new Object();
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming.sName, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundMapNameOfPoints, currentProjectFileName, ref sVegetationNameOfPoints, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        return (string[])sVegetationNameOfPoints;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return ReturnNameStringIfFailed(sBackGroundMapNameIncoming);
                    }
                }
                else return ReturnNameStringIfFailed(sBackGroundMapNameIncoming);
            }
            else return ReturnNameStringIfFailed(sBackGroundMapNameIncoming);
        }

        /// <summary>
        /// Reads the red channel bytes written by WriteBackGroundMapRGB. The G and B readers follow
        /// the same pattern, and each falls back to an empty array on its own, so one missing
        /// channel leaves the others unaffected.
        /// </summary>
        private byte[] ReadBackGroundR(String sProjectNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapNameIncoming)
        {
            Object sVegetationNameOfPoints = new Object();
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming.sName, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundMapR, currentProjectFileName, ref sVegetationNameOfPoints, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        return (byte[])sVegetationNameOfPoints;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return new byte[0];
                    }
                }
                else return new byte[0];
            }
            else return new byte[0];
        }

        /// <summary>
        /// Blue-channel counterpart of ReadBackGroundR, keyed by the sBackGroundMapB suffix, with
        /// the same empty-array fallback.
        /// </summary>
        private byte[] ReadBackGroundB(String sProjectNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapNameIncoming)
        {
            Object sVegetationNameOfPoints = new Object();
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming.sName, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundMapB, currentProjectFileName, ref sVegetationNameOfPoints, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        return (byte[])sVegetationNameOfPoints;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return new byte[0];
                    }
                }
                else return new byte[0];
            }
            else return new byte[0];
        }

        /// <summary>
        /// Green-channel counterpart of ReadBackGroundR, keyed by the sBackGroundMapG suffix.
        /// </summary>
        private byte[] ReadBackGroundG(String sProjectNameIncoming, ZalriViaBackGroundMapStruct sBackGroundMapNameIncoming)
        {
            Object sVegetationNameOfPoints = new Object();
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming.sName, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundMapG, currentProjectFileName, ref sVegetationNameOfPoints, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        return (byte[])sVegetationNameOfPoints;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return new byte[0];
                    }
                }
                else return new byte[0];
            }
            else return new byte[0];
        }

        /// <summary>
        /// Builds fallback point names from positions alone. For a map with three vectors it
        /// returns {"0", "1", "2"}, and for zero vectors an empty array. The map's stored names are
        /// not read.
        /// </summary>
        private string[] ReturnNameStringIfFailed(ZalriViaBackGroundMapStruct digMap)
        {
            string[] sstring = new string[digMap.dVectorArray.Length];
            for (int i = 0; i < sstring.Length; i++)
            {
                sstring[i] = i.ToString();
            }
            return sstring;
        }

        /// <summary>
        /// Reads the height-information flag. Unlike the other flag readers, every failure path
        /// returns true, so a map with no stored flag counts as having height information.
        /// </summary>
        private bool ReadBackGroundHeightInformationPresent(String sProjectNameIncoming, String sBackGroundMapNameIncoming)
        {
            Object sVegetationNameOfPoints = new Object();
            string sFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sFileName);
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sBackGroundHeightInformationPresentFileName, currentProjectFileName, ref sVegetationNameOfPoints, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        return (bool)sVegetationNameOfPoints;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return true;
                    }
                }
                else return true;
            }
            else return true;
        }

        /// <summary>
        /// Queues the line-length key with 0 as its value into toAddIncoming and reads no value
        /// itself. Nothing is added when the line name cannot be resolved.
        /// </summary>
        private void ReadStringLineLength(String sStringLineNameIncoming, ref ToAddStruct toAddIncoming)
        {
            operationSuccessful = GetStringLineKeyAndIDnumber(sStringLineNameIncoming, ref sKEY_StringLineName);
            if (operationSuccessful)
            {
                toAddIncoming.Add(sStringLineFolderName + sKEY_StringLineName + sStringLineLengthFileName, 0);

                if (operationSuccessful)
                {
                    try
                    {
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();

                        return;
                    }
                }
                else
                    return;
            }
            else
                return;
        }

        /// <summary>
        /// Unlike the other string-line readers, this one calls ReadSingleSetting directly, on the
        /// file the caller names, and returns the stored flag. It falls back to false on a failed
        /// key lookup, a failed read or a non-bool value.
        /// </summary>
        private bool ReadStringLineHasClothoidLine(String sStringLineNameIncoming, String sFileNameIncoming)
        {
            Object dClothoidLineExists = new Object();
            operationSuccessful = GetStringLineKeyAndIDnumber(sStringLineNameIncoming, ref sKEY_StringLineName);
            if (operationSuccessful)
            {
                ReadSingleSetting(sStringLineFolderName + sKEY_StringLineName + sStringHasClothoidLineFileName, sFileNameIncoming, ref dClothoidLineExists, ref operationSuccessful);
                if (operationSuccessful)
                {
                    try
                    {
                        return (bool)dClothoidLineExists;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return false;
                    }
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Queues the center-line key with 0 as its value, in the same way ReadStringLineLength
        /// queues the length key.
        /// </summary>
        private void ReadStringLineCenterLine(String sStringLineNameIncoming, ref ToAddStruct toAddStructIncoming)
        {
            operationSuccessful = GetStringLineKeyAndIDnumber(sStringLineNameIncoming, ref sKEY_StringLineName);
            if (operationSuccessful)
            {
                toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + sStringLineCenterLineFileName, 0);

                if (operationSuccessful)
                {
                    try
                    {
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return;
                    }
                }
                else return;
            }
            else return;
        }

        /// <summary>
        /// Queues the height-info key with 0 as its value; nothing is added when the line key
        /// lookup fails.
        /// </summary>
        private void ReadStringLineHeightInfo(String sStringLineNameIncoming, ref ToAddStruct toAddStructIncoming)
        {
            operationSuccessful = GetStringLineKeyAndIDnumber(sStringLineNameIncoming, ref sKEY_StringLineName);
            if (operationSuccessful)
            {
                toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + sStringLineHeightInfoFileName, 0);

                if (operationSuccessful)
                {
                    try
                    {
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                        return;
                    }
                }
                else return;
            }
            else return;
        }

        /// <summary>
        /// Queues the start key with 0 as its value, in the shortest form of the pattern, with no
        /// follow-up flag check.
        /// </summary>
        private void ReadStringLineStart(String sStringLineNameIncoming, ref ToAddStruct toAddStructIncoming)
        {
            operationSuccessful = GetStringLineKeyAndIDnumber(sStringLineNameIncoming, ref sKEY_StringLineName);
            if (operationSuccessful)
            {
                toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + sStringLineStartFileName, 0);
            }
        }

        #region BackGround

        /// <summary>
        /// Stores the map's points as three parallel coordinate arrays instead of one array of
        /// vectors. Example: points (1,2,3) and (4,5,6) become X {1,4}, Y {2,5} and Z {3,6}; an
        /// empty input stores three empty arrays. Rebuilding the points means pairing the three
        /// arrays by index.
        /// </summary>
        private bool WriteBackGroundVectorArray(String sProjectNameIncoming, String sBackGroundMapNameIncoming, dVector3[] sBackGroundVectorArrayIncoming, bool bStore)
        {
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);
            if (operationSuccessful)
            {
                double[] sVectorXArray = new double[sBackGroundVectorArrayIncoming.Length];
                double[] sVectorYArray = new double[sBackGroundVectorArrayIncoming.Length];
                double[] sVectorZArray = new double[sBackGroundVectorArrayIncoming.Length];
                for (int i = 0; sVectorXArray.Length > i; i++)
                {
                    sVectorXArray[i] = sBackGroundVectorArrayIncoming[i].X;
                    sVectorYArray[i] = sBackGroundVectorArrayIncoming[i].Y;
                    sVectorZArray[i] = sBackGroundVectorArrayIncoming[i].Z;
                }
                // These suffixes are literal strings, not the field-held suffixes used elsewhere,
                // so any reader has to use exactly this text.
                StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + "sBackGroundVectorArrayFileNamesPointArrayPointX", sVectorXArray, currentProjectFileName, ref operationSuccessful, bStore);
                StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + "sBackGroundVectorArrayFileNamesPointArrayPointY", sVectorYArray, currentProjectFileName, ref operationSuccessful, bStore);
                StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + "sBackGroundVectorArrayFileNamesPointArrayPointZ", sVectorZArray, currentProjectFileName, ref operationSuccessful, bStore);
                // As in the RGB writer, only the flag left by the Z store is tested.
                if (operationSuccessful)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Stores line start and stop indices from a jagged array whose row 0 holds the starts and
        /// row 1 the stops. The input needs at least two rows, or indexing row 1 throws
        /// IndexOutOfRangeException. Any rows after the second are ignored.
        /// </summary>
        private bool WriteBackGroundLineStartStop(String sProjectNameIncoming, String sBackGroundMapNameIncoming, int[][] sBackGroundVectorArrayIncoming, bool bStore)
        {
            operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);

            if (operationSuccessful)
            {
                // The rows are array references taken from the jagged array and passed to
                // StoreSingleSetting as they are.
                int[] sStartOfLine = sBackGroundVectorArrayIncoming[0];
                int[] SStopOfline = sBackGroundVectorArrayIncoming[1];
                StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sStartLineBackGround, sStartOfLine, currentProjectFileName, ref operationSuccessful, bStore);
                StoreSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sStopLineBackGround, SStopOfline, currentProjectFileName, ref operationSuccessful, bStore);
                if (operationSuccessful)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }
        #endregion BackGround
    }
}
