/*
 * Reads and writes project data held as keyed settings: string line and clothoid alignments,
 * background map points and their start/stop line indices, the code list and its update time,
 * per-project display flags, and the parsed lines of a documentation text file. Most methods first
 * resolve a key or a settings file name through a Get...KeyAndIDnumber helper. They then build
 * setting keys by joining a folder name, that key and a fixed suffix, and pass them to
 * ReadSingleSetting, StoreSingleSetting, ReadMultipleSettings or StoreMultipleSettings. Several
 * methods share the fields operationSuccessful, sKEY_StringLineName and sKEY_BackGroundMapName, so
 * each call overwrites what the previous call left there. Readers return a fixed default or an
 * empty result when a lookup or read fails, and a reader finds a value only if it builds the same
 * key string its writer used.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System.Collections;
using System.Windows.Forms;
using netDxf;
using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using ZalriVia.Common.Utilities;
using ZalriVia.Geodesy;
using ZalriVia.Common.Logging;
using ZalriVia.MachineSensors;
using TorlaLin.Forms.MainMenu;
using ZalriVia.GnssPositioning;
using ZalriVia.DrawingClasses;
using HelpClasses = TorlaLin.HelpClasses;
using Vector3 = Microsoft.DirectX.Vector3;
using File = System.IO.File;
using DocumentationClass = ClassDefinitions.DocumentationClass;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ZalriViaProjectSettingsIO
    {
        #region string line
        /// <summary>
        /// Writes nothing to disk itself. It appends four keyed arrays (X, Y and Z as float,
        /// profile number as double) to the caller's ToAddStruct, so the caller must store that
        /// struct afterwards. Returns false when the string line key cannot be resolved, and in
        /// that case it adds nothing.
        /// </summary>
        private bool WriteStringLineVectorArray(string sProjectNameIncoming, string sStringLineNameIncoming, Vector3_W_Profilenumber[] sStringLineVectorArrayIncoming, ref ToAddStruct toAddStructIncoming)
        {
            // Fills the shared sKEY_StringLineName field that the four keys below are built from;
            // a later call to any key lookup replaces it.
            operationSuccessful = GetStringLineKeyAndIDnumber(sStringLineNameIncoming, ref sKEY_StringLineName);
            if (operationSuccessful)
            {
                // The point is split into parallel arrays of equal length, so index i in all four
                // arrays describes the same input point; the reader must keep that pairing when it
                // rebuilds points.
                float[] pointX = new float[sStringLineVectorArrayIncoming.Length];
                float[] pointY = new float[sStringLineVectorArrayIncoming.Length];
                float[] pointZ = new float[sStringLineVectorArrayIncoming.Length];
                double[] pointProfileNumber = new double[sStringLineVectorArrayIncoming.Length];

                for (int i = 0; i < pointX.Length; i++)
                {
                    pointX[i] = sStringLineVectorArrayIncoming[i].dCoordinate.X;
                    pointY[i] = sStringLineVectorArrayIncoming[i].dCoordinate.Y;
                    pointZ[i] = sStringLineVectorArrayIncoming[i].dCoordinate.Z;
                    pointProfileNumber[i] = sStringLineVectorArrayIncoming[i].dProfileNumber;
                }


                // Each key is folder name + string line key + fixed suffix.
                // ReadStringLineVectorArray builds the same four suffixes, so renaming one here
                // without changing it there would leave that array unreadable.
                toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + @"sStringLineVectorArrayFileNamesPointArrayPointX", pointX);
                toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + @"sStringLineVectorArrayFileNamesPointArrayPointY", pointY);
                toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + @"sStringLineVectorArrayFileNamesPointArrayPointZ", pointZ);
                toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + @"sStringLineVectorArrayFileNamesPointArrayPointProfileNumber", pointProfileNumber);

                if (operationSuccessful)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Stores one clothoid alignment into sFileNameIncoming with a single StoreMultipleSettings
        /// call: nine horizontal arrays (X, Y, parameter, end radius, length, profile number,
        /// radius, bearing, line type) and five vertical arrays, fourteen keys in all. Returns
        /// false without storing anything when there are no horizontal elements or the key lookup
        /// fails; otherwise it returns the store result.
        /// </summary>
        private bool WriteClothoidLine(string sFileNameIncoming, string sStringLineNameIncoming, HelpClasses.ClothoidLine clothoidLineIncoming)
        {
           // An alignment with no horizontal elements is not written at all, even if it has
           // vertical elements.
           if (clothoidLineIncoming.clothoidParams.Length != 0)
            {
                // Fills the shared sKEY_StringLineName field with the clothoid key, the same field
                // string lines use, so its previous value is lost.
                operationSuccessful = GetClothoidLineKeyAndIDnumber(sStringLineNameIncoming, ref sKEY_StringLineName);
                if (operationSuccessful)
                {
                    double[] pointX = new double[clothoidLineIncoming.clothoidParams.Length];
                    double[] pointY = new double[clothoidLineIncoming.clothoidParams.Length];
                    double[] pointBearing = new double[clothoidLineIncoming.clothoidParams.Length];
                    double[] pointClothoidParam = new double[clothoidLineIncoming.clothoidParams.Length];
                    double[] pointEndRadius = new double[clothoidLineIncoming.clothoidParams.Length];
                    double[] pointLength = new double[clothoidLineIncoming.clothoidParams.Length];
                    double[] pointProfileNumber = new double[clothoidLineIncoming.clothoidParams.Length];
                    double[] pointRadius = new double[clothoidLineIncoming.clothoidParams.Length];
                    // The line type is kept as an int produced by
                    // UsefulEnumConverter.ConvertLineType; ReadClothoidLine calls ConvertLineType
                    // with that int to get the line type back.
                    int[] clothoidLine = new int[clothoidLineIncoming.clothoidParams.Length];

                    for (int i = 0; i < pointX.Length; i++)
                    {
                        pointX[i] = clothoidLineIncoming.clothoidParams[i].X;
                        pointY[i] = clothoidLineIncoming.clothoidParams[i].Y;
                        pointBearing[i] = clothoidLineIncoming.clothoidParams[i].dBearing;
                        pointClothoidParam[i] = clothoidLineIncoming.clothoidParams[i].dClothoidParam;
                        pointEndRadius[i] = clothoidLineIncoming.clothoidParams[i].dEndRadius;
                        pointLength[i] = clothoidLineIncoming.clothoidParams[i].dLength;
                        pointProfileNumber[i] = clothoidLineIncoming.clothoidParams[i].dProfileNumber;
                        pointRadius[i] = clothoidLineIncoming.clothoidParams[i].dRadius;
                        clothoidLine[i] = UsefulEnumConverter.ConvertLineType(clothoidLineIncoming.clothoidParams[i].lineType);
                    }

                   // A local struct, not the caller's, so this method collects and stores its own
                   // key set independently of WriteStringLineVectorArray.
                   var  toAddStruct = new ToAddStruct(false);

                    toAddStruct.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointX", pointX);
                    toAddStruct.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointY", pointY);
                    toAddStruct.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdClothoidParam", pointClothoidParam);
                    toAddStruct.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdEndRadius", pointEndRadius);
                    toAddStruct.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdLength", pointLength);
                    toAddStruct.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdProfileNumber", pointProfileNumber);
                    toAddStruct.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdRadius", pointRadius);
                    toAddStruct.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdBearing", pointBearing);
                    toAddStruct.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayLineType", clothoidLine);

                    // The vertical arrays are sized from verticalParams, independent of the
                    // horizontal count, so the two profiles can have different lengths; an empty
                    // vertical profile is stored as empty arrays.
                    double[] pointDistance = new double[clothoidLineIncoming.verticalParams.Length];
                    double[] pointElevation = new double[clothoidLineIncoming.verticalParams.Length];
                    double[] pointSlope = new double[clothoidLineIncoming.verticalParams.Length];
                    double[] pointVProfileNumber = new double[clothoidLineIncoming.verticalParams.Length];
                    double[] pointVRadius = new double[clothoidLineIncoming.verticalParams.Length];

                    for (int i = 0; i < pointDistance.Length; i++)
                    {
                        pointDistance[i] = clothoidLineIncoming.verticalParams[i].dDistance;
                        pointElevation[i] = clothoidLineIncoming.verticalParams[i].dElevation;
                        pointSlope[i] = clothoidLineIncoming.verticalParams[i].dSlope;
                        pointVProfileNumber[i] = clothoidLineIncoming.verticalParams[i].dProfileNumber;
                        pointVRadius[i] = clothoidLineIncoming.verticalParams[i].dRadius;
                    }

                    toAddStruct.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdDistance", pointDistance);
                    toAddStruct.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdElevation", pointElevation);
                    toAddStruct.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdSlope", pointSlope);
                    toAddStruct.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdVerProfileNumber", pointVProfileNumber);
                    toAddStruct.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdVerRadius", pointVRadius);

                    // All fourteen keys go out in one call, and operationSuccessful afterwards
                    // carries the store result that decides the return value.
                    StoreMultipleSettings(toAddStruct.KeyArray, toAddStruct.ValueArray, sFileNameIncoming, ref operationSuccessful);
                    if (operationSuccessful)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds a ClothoidLine from the fourteen keys written by WriteClothoidLine. The values
        /// come back in objArray by position, so the order in which keys are added below fixes
        /// every index used later. For example, LineType is the fourteenth key added, which is why
        /// it is read from objArray[13]. On failure the returned line carries only the name given
        /// to its constructor.
        /// </summary>
        private HelpClasses.ClothoidLine ReadClothoidLine(string sFileNameIncoming, string sStringLineNameIncoming)
        {
                // The lookup result is not tested before reading; operationSuccessful is next
                // passed by ref to ReadMultipleSettings, and the value it has after that call
                // decides the branch at 182.
                operationSuccessful = GetClothoidLineKeyAndIDnumber(sStringLineNameIncoming, ref sKEY_StringLineName);

                // An empty string array seeds the ArrayList; ToArray(typeof(string)) at 175 turns
                // the list back into the string[] that ReadMultipleSettings expects.
                string[] sSettingString = new string[0];
                ArrayList settingList = new ArrayList(sSettingString);
                settingList.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdBearing");
                settingList.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdClothoidParam");
                settingList.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdEndRadius");
                settingList.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdLength");
                settingList.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdProfileNumber");
                settingList.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdRadius");
                settingList.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointX");
                settingList.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointY");



                // The vertical keys follow the eight horizontal ones, so they occupy indices 8 to
                // 12 in objArray, with LineType last at 13.
                settingList.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdDistance");
                settingList.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdElevation");
                settingList.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdVerProfileNumber");
                settingList.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdVerRadius");
                settingList.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayPointdSlope");
                settingList.Add(sStringLineFolderName + sKEY_StringLineName + @"sClothoidLineArrayFileNamesPointArrayLineType");
                sSettingString = (string[])settingList.ToArray(typeof(string));

                object[] objArray = new object[0];
                // objArray is replaced with the values read, in the same order as sSettingString.
                ReadMultipleSettings(sSettingString, sFileNameIncoming, ref objArray, ref operationSuccessful);

            HelpClasses.ClothoidLine clothoidLine = new HelpClasses.ClothoidLine(sStringLineNameIncoming);

            if (operationSuccessful)
            {
                // Each cast expects the element type that WriteClothoidLine stored: double[] for
                // the measured values and int[] for the line type.
                double[] pointdBearing = (double[])objArray[0];
                double[] pointdClothoidParam = (double[])objArray[1];
                double[] pointdEndRadius = (double[])objArray[2];
                double[] pointdLength = (double[])objArray[3];
                double[] pointdProfileNumber = (double[])objArray[4];
                double[] pointdRadius = (double[])objArray[5];
                double[] pointX = (double[])objArray[6];
                double[] pointY = (double[])objArray[7];
                int[] pointLineType = (int[])objArray[13];

                // The horizontal array is sized by the bearing count while the loop runs to the X
                // count; both come from the same write, so they are expected to be equal.
                clothoidLine.clothoidParams = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses.ClothoidParams[pointdBearing.Length];
                for (int k = 0; k < pointX.Length; k++)
                {
                    clothoidLine.clothoidParams[k].dBearing = pointdBearing[k];
                    clothoidLine.clothoidParams[k].dClothoidParam = pointdClothoidParam[k];
                    clothoidLine.clothoidParams[k].dEndRadius = pointdEndRadius[k];
                    clothoidLine.clothoidParams[k].dLength = pointdLength[k];
                    clothoidLine.clothoidParams[k].dProfileNumber = pointdProfileNumber[k];
                    clothoidLine.clothoidParams[k].dRadius = pointdRadius[k];
                    clothoidLine.clothoidParams[k].X = pointX[k];
                    clothoidLine.clothoidParams[k].Y = pointY[k];
                    // Turns the stored int back into a line type, the reverse of the conversion
                    // made when writing.
                    clothoidLine.clothoidParams[k].lineType = UsefulEnumConverter.ConvertLineType(pointLineType[k]);
                }

                double[] pointdDistance = (double[])objArray[8];
                double[] pointdElevation = (double[])objArray[9];
                double[] pointdVerticalProfileNumber = (double[])objArray[10];
                double[] pointdVerticalRadius = (double[])objArray[11];
                double[] pointSlope = (double[])objArray[12];

                // The vertical array length comes from the stored distance array, matching the
                // sizing used in WriteClothoidLine.
                clothoidLine.verticalParams = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses.VerticalParams[pointdDistance.Length];

                for (int i = 0; i < pointdDistance.Length; i++)
                {
                    clothoidLine.verticalParams[i].dDistance = pointdDistance[i];
                    clothoidLine.verticalParams[i].dElevation = pointdElevation[i];
                    clothoidLine.verticalParams[i].dProfileNumber = pointdVerticalProfileNumber[i];
                    clothoidLine.verticalParams[i].dRadius = pointdVerticalRadius[i];
                    clothoidLine.verticalParams[i].dSlope = pointSlope[i];
                }

                return clothoidLine;
            }
            else
            {
                return clothoidLine;
            }
        }


        /// <summary>
        /// Returns the background map points read from the current project file, or an empty array
        /// when the lookup or a read fails or any exception is thrown. Points are rebuilt by
        /// pairing X[i], Y[i] and Z[i] from three separately stored arrays.
        /// </summary>
        private dVector3[] ReadBackGroundVectorArray(string sProjectNameIncoming, string sBackGroundMapNameIncoming)
        {
            object objectSettingReadFrom = new object();

            try
            {
                string sTemp = "";
                // The project lookup result is overwritten at 243, so only the background map
                // lookup decides the branch; the reads below use the currentProjectFileName field
                // rather than sTemp.
                operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sTemp);

                operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);

                if (operationSuccessful)
                {
                    // All three reads share objectSettingReadFrom and operationSuccessful, and the
                    // flag tested at 265 is the value left after the Z read.
                    ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + @"sBackGroundVectorArrayFileNamesPointArrayPointX", currentProjectFileName, ref objectSettingReadFrom, ref operationSuccessful);
                    double[] pointX = (double[])objectSettingReadFrom;

                    ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + @"sBackGroundVectorArrayFileNamesPointArrayPointY", currentProjectFileName, ref objectSettingReadFrom, ref operationSuccessful);
                    double[] pointY = (double[])objectSettingReadFrom;

                    ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + @"sBackGroundVectorArrayFileNamesPointArrayPointZ", currentProjectFileName, ref objectSettingReadFrom, ref operationSuccessful);
                    double[] pointZ = (double[])objectSettingReadFrom;

                    // The output length comes from the Z array; if X or Y were shorter, indexing
                    // would throw and the catch would turn that into an empty result.
                    dVector3[] vector3s = new dVector3[pointZ.Length];

                    for (int i = 0; i < pointZ.Length; i++)
                    {
                        vector3s[i].X = pointX[i];
                        vector3s[i].Y = pointY[i];
                        vector3s[i].Z = pointZ[i];
                    }

                    if (operationSuccessful)
                    {
                        return vector3s;
                    }
                    else
                    {
                        dVector3[] x = new dVector3[0];
                        return x;
                    }
                }
                else
                {
                    dVector3[] x = new dVector3[0];
                    return x;
                }

            }
            catch (Exception eX)
            {
                // The exception is discarded, so callers cannot tell a failed read from a map that
                // has no points.
                eX.ToString();
                dVector3[] x = new dVector3[0];
                return x;
            }
        }

        /// <summary>
        /// Returns a two-element jagged array: [0] holds the start line indices and [1] the stop
        /// line indices of one background map. Every failure path returns a new int[2][] whose two
        /// entries are null, so callers must check the inner arrays before use.
        /// </summary>
        private int[][] ReadBackGroundStartStopLine(string sProjectNameIncoming, string sBackGroundMapNameIncoming)
        {
            object objectSettingReadFrom = new object();

            int[][] integers = new int[2][];

            try
            {
                string sTemp = "";
                operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sTemp);

                // As in ReadBackGroundVectorArray, this assignment replaces the project lookup
                // result, and the reads use the currentProjectFileName field.
                operationSuccessful = GetBackGroundMapKeyAndIDnumber(sBackGroundMapNameIncoming, ref sKEY_BackGroundMapName);


                if (operationSuccessful)
                {
                    ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sStartLineBackGround, currentProjectFileName, ref objectSettingReadFrom, ref operationSuccessful);
                    // The stop array is read only after the start read succeeded; the stop read's
                    // own result is tested at 317.
                    if (operationSuccessful)
                    {
                        int[] startArray = (int[])objectSettingReadFrom;

                        ReadSingleSetting(sBackGroundMapFolderName + sKEY_BackGroundMapName + sStopLineBackGround, currentProjectFileName, ref objectSettingReadFrom, ref operationSuccessful);
                        int[] stopArray = (int[])objectSettingReadFrom;

                        // Both halves are placed before the final check, but a failure at 317
                        // returns a fresh empty array, not this partially filled one.
                        integers[0] = startArray;
                        integers[1] = stopArray;

                        if (operationSuccessful)
                        {
                            return integers;
                        }
                        else
                        {

                            return new int[2][];
                        }
                    }
                    else
                    {
                        return new int[2][];
                    }

                }
                else
                {
                    return new int[2][];
                }

            }
            catch (Exception eX)
            {
                eX.ToString();
                return new int[2][];
            }
        }


        /// <summary>
        /// Does not read values itself. It registers the four string line point keys in the
        /// caller's ToAddStruct, each with 0 as its value. These are the same keys
        /// WriteStringLineVectorArray adds. If the key lookup fails, nothing is added and the
        /// caller gets no signal, because the method returns nothing and swallows exceptions.
        /// </summary>
        private void ReadStringLineVectorArray(string sStringLineNameIncoming, ref ToAddStruct toAddStructIncoming)
        {
            try
            {
                operationSuccessful = GetStringLineKeyAndIDnumber(sStringLineNameIncoming, ref sKEY_StringLineName);

                if (operationSuccessful)
                {
                    toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + @"sStringLineVectorArrayFileNamesPointArrayPointX", 0);
                    toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + @"sStringLineVectorArrayFileNamesPointArrayPointY", 0);
                    toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + @"sStringLineVectorArrayFileNamesPointArrayPointZ", 0);
                    toAddStructIncoming.Add(sStringLineFolderName + sKEY_StringLineName + @"sStringLineVectorArrayFileNamesPointArrayPointProfileNumber", 0);
                   
                }
            }
            catch (Exception eX)
            {
                eX.ToString();
            }
        }
        #endregion

        #region Codelist and Documentation Codelist

        /// <summary>
        /// The key is lastUpdatedCodeList followed by the site ID in decimal, so each site has its
        /// own timestamp; for site 42 the key ends in "42". A local success flag is used, so the
        /// shared operationSuccessful is not touched. When the read fails, new DateTime(), which
        /// equals DateTime.MinValue, is returned.
        /// </summary>
        public DateTime ReadLastUpdatedCodeList(long siteID)
        {
            object objectSettingReadFrom = new object();
            bool success = false;
            ReadSingleSetting(lastUpdatedCodeList+siteID.ToString(), projectSettingsFileName, ref objectSettingReadFrom, ref success);
            if (success)
            {
                return (DateTime)objectSettingReadFrom;          
          
            }
            else
            {
                return new DateTime();
            }
        }

        public void StoreLastUpdatedCodeList(DateTime dateTimeUpdated,long siteID)
        {
            // Uses the same key scheme as the reader; the result is left only in the shared
            // operationSuccessful field.
            StoreSingleSetting(lastUpdatedCodeList + siteID.ToString(), dateTimeUpdated, projectSettingsFileName, ref operationSuccessful);
        }


        /// <summary>
        /// Flattens the code list entries into five parallel arrays (category, description, code,
        /// documentation type, comment) and stores them, together with the list name and ID, as
        /// seven separate settings in the project settings file. Index i in each array belongs to
        /// the same entry, which ReadCodeList relies on.
        /// </summary>
        public void StoreCodeList(CodeList codeListClass)
        {
            string[] codeListCategory = new string[codeListClass.CodeLists.Count];
            string[] codeListDescription = new string[codeListClass.CodeLists.Count];
            string[] codeListCode = new string[codeListClass.CodeLists.Count];
            short[] codeListTypeOfDoc = new short[codeListClass.CodeLists.Count];
            string[] codeListComment = new string[codeListClass.CodeLists.Count];


            for (int i = 0; i < codeListClass.CodeLists.Count; i++)
            {
                codeListCategory[i] = codeListClass.CodeLists[i].Category;
                codeListDescription[i] = codeListClass.CodeLists[i].Description;
                codeListCode[i] = codeListClass.CodeLists[i].Code;           
                // The documentation type enum goes through Int32 to Int16; Convert.ToInt16 throws
                // OverflowException for a value outside the short range.
                codeListTypeOfDoc[i] = Convert.ToInt16(Convert.ToInt32(codeListClass.CodeLists[i].TypeOfDocumentation));
                codeListComment[i] = codeListClass.CodeLists[i].UserComments;
            }

            // Each store passes the same operationSuccessful by ref, so after the method the flag
            // reflects only what the final store left.
            StoreSingleSetting(codeListCategories, codeListCategory, projectSettingsFileName, ref operationSuccessful);
            StoreSingleSetting(codeListDescriptions, codeListDescription, projectSettingsFileName, ref operationSuccessful);
            StoreSingleSetting(codeListCodes, codeListCode, projectSettingsFileName, ref operationSuccessful);
            StoreSingleSetting(codeListTypeOfDocumentation, codeListTypeOfDoc, projectSettingsFileName, ref operationSuccessful);
            StoreSingleSetting(codeListName, codeListClass.Name, projectSettingsFileName, ref operationSuccessful);
            StoreSingleSetting(codeListID, codeListClass.ID, projectSettingsFileName, ref operationSuccessful);
            StoreSingleSetting(codeListComments, codeListComment, projectSettingsFileName, ref operationSuccessful);
        }

        /// <summary>
        /// Read the Codelist
        /// </summary>
        public CodeList ReadCodeList()
        {
            // Reads the list ID first and treats its absence as "no code list stored", returning
            // an empty list built with CodeList(-3). Later reads reuse the local success flag
            // without checking it. The loop is driven by the code array length, and the other four
            // arrays are indexed in step with it, as StoreCodeList wrote them.
            object objectSettingReadFrom = new object();

            bool success = false;
            string[] codeListCategory = new string[0];
            string[] codeListDescription = new string[0];
            string[] codeListCode = new string[0];
            short[] codeListTypeOfDoc = new short[0];
            string[] codeListComment = new string[0];

            // The shared operationSuccessful is not used here, so reading the code list does not
            // disturb other methods' state.
            ReadSingleSetting(codeListID, projectSettingsFileName, ref objectSettingReadFrom, ref success);

            CodeList tempCodeList = new CodeList(-3);
            if (success)
            {
                // Convert.ToInt64 accepts the ID in any numeric form the setting returns.
                tempCodeList.ID = Convert.ToInt64(objectSettingReadFrom);
                ReadSingleSetting(codeListName, projectSettingsFileName, ref objectSettingReadFrom, ref success);
                tempCodeList.Name = Convert.ToString(objectSettingReadFrom);
                
                // Each read replaces objectSettingReadFrom before it is cast, so the reads must
                // stay paired with their casts in this order.
                ReadSingleSetting(codeListDescriptions, projectSettingsFileName, ref objectSettingReadFrom, ref success);
                codeListDescription = (string[])objectSettingReadFrom;
                ReadSingleSetting(codeListCodes, projectSettingsFileName, ref objectSettingReadFrom, ref success);
                codeListCode = (string[])objectSettingReadFrom;
                ReadSingleSetting(codeListTypeOfDocumentation, projectSettingsFileName, ref objectSettingReadFrom, ref success);
                codeListTypeOfDoc = (short[])objectSettingReadFrom;
                ReadSingleSetting(codeListCategories, projectSettingsFileName, ref objectSettingReadFrom, ref success);
                codeListCategory = (string[])objectSettingReadFrom;
                ReadSingleSetting(codeListComments, projectSettingsFileName, ref objectSettingReadFrom, ref success);
                codeListComment = (string[])objectSettingReadFrom;


                for (int i = 0; i < codeListCode.Length; i++)
                {
                    CodeList.SingleCodeList singleCodeList = new CodeList.SingleCodeList();
                    singleCodeList.Category = codeListCategory[i];
                    singleCodeList.Code = codeListCode[i];
                    singleCodeList.Description = codeListDescription[i];
                    // Reverses the short storage from StoreCodeList by widening to Int32 before
                    // casting to the enum.
                    singleCodeList.TypeOfDocumentation = (CodeList.TypeOfDocumentation)Convert.ToInt32(codeListTypeOfDoc[i]);
                    singleCodeList.UserComments = codeListComment[i];

                    tempCodeList.Add(singleCodeList);
                }
                return tempCodeList;
            }
            else
            {
                return tempCodeList;
            }
        }

        /// <summary>
        /// Fills the form's documentation display list from a text file. The file name is resolved
        /// from the documentation name, and each line that GetShortDocStruct can parse is counted.
        /// Only lines whose count reaches the ignore value are added. For example, with an ignore
        /// value of 3 the first two parsed lines are skipped and the third onward are added; with 0
        /// or 1 every parsed line is added. Lines that fail to parse are not counted.
        /// </summary>
        public void GetAllInfoFromDocumentationIntoMainMenuFormDocStruct(string sDocumentationNameIncoming, MainMenuForm mainMenuForm)
        {
            string sTemp = "";

            GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref sTemp);

            string tempString = sTemp;
            // The list is cleared before the existence check, so a missing file leaves the display
            // empty rather than showing stale entries.
            mainMenuForm.DocumentationStructForDisplaying.Clear();

            if (File.Exists(sDocumentationFolderPath + tempString))
            {
                using (StreamReader reader = new StreamReader(sDocumentationFolderPath + tempString))
                {

                    shortDocumentationStruct tempStruct = new shortDocumentationStruct();

                    // The ignore count comes from the form's own settings IO instance, using its
                    // current project and current documentation, not from
                    // sDocumentationNameIncoming.
                    int numberOfLinesToIgnore = ReadIgnoreBeforeLineNumberDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
                    string content;
                    // indexInserted counts parsed lines, not file lines, and is incremented before
                    // the comparison, so the first parsed line has count 1.
                    int indexInserted = 0;

                    while ((content = reader.ReadLine()) != null)
                    {
                        if (GetShortDocStruct(out tempStruct, content, mainMenuForm))
                        {
                            indexInserted++;

                            if (indexInserted >= numberOfLinesToIgnore)
                            {
                                mainMenuForm.DocumentationStructForDisplaying.Add(tempStruct);

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses one semicolon-separated documentation line. It needs at least sixteen fields and
        /// a first field that parses as a double; otherwise it returns false with a default struct.
        /// Fields 1, 2 and 0, each minus the form's offset Y, Z and X, become the position's X, Y
        /// and Z. For example, fields 100;200;5 with offset (90,190,4) give position (10,1,10). The
        /// subtraction is done in double before the cast to float. The bucket height comes from
        /// field 15.
        /// </summary>
        bool GetShortDocStruct(out shortDocumentationStruct docStruct, string content, MainMenuForm mainMenuForm)
        {
            docStruct = new shortDocumentationStruct();

            if (content.Contains(";"))
            {
                string[] temp = new string[0];
                char[] splitter = { ';' };
                temp = content.Split(splitter);

                // A line with fifteen or fewer fields is rejected, which keeps the index 15 read
                // below in range.
                if (temp.Length > 15)
                {
                    double docDouble;
                    // Only field 0 is checked with TryParse; fields 1, 2 and 15 use Convert, which
                    // throws on text that does not parse, and nothing here or in the caller
                    // catches that.
                    if (double.TryParse(temp[0], out docDouble))
                    {
                        int lineNumber = 0;
                        

                            // GetTypeOfDocumentation receives the whole line and fills lineNumber
                            // by ref; Line is true only when the type is Line.
                            docStruct.Line = DocumentationClass.GetTypeOfDocumentation(content, ref lineNumber) == ClassDefinitions.CodeListClass.TypeOfDocumentation.Line;
                            docStruct.LineNumber = lineNumber;
                            docStruct.HeightOfBucket = Convert.ToSingle(temp[15]);
                            docStruct.Position = new Vector3(
                                            (float)(Convert.ToDouble(temp[1]) - mainMenuForm.ValueToSubtractFromEverything.Y),
                                            (float)(Convert.ToDouble(temp[2]) - mainMenuForm.ValueToSubtractFromEverything.Z),
                                            (float)(Convert.ToDouble(temp[0]) - mainMenuForm.ValueToSubtractFromEverything.X)
                                            );
                            return true;
                                        

                       
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion Codelist

        #region different values

        /// <summary>
        /// Returns the constant 0.75 for every project; no setting is read.
        /// </summary>
        public float ReadGammaValue(string projectName)
        {
            return 0.75f;
        }

        /// <summary>
        /// Reads the difference scale from the project's XML map info file and falls back to
        /// CameraVariablesClass.InitialDifferenceScaleFactor when the file lookup or the read
        /// fails. The unboxing cast requires the stored object to be a float, which
        /// WriteDifferenceScale stores.
        /// </summary>
        public float ReadDifferenceScale(string projectName)
        {
            object objectSettingReadFrom = new object();
            string xmlMapInfoFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(projectName, ref xmlMapInfoFileName);

            if (operationSuccessful)
            {
                ReadSingleSetting(sDifferenceScale, xmlMapInfoFileName, ref objectSettingReadFrom, ref operationSuccessful);

                if (operationSuccessful)
                {
                    return (float)objectSettingReadFrom;
                }
                else
                {
                    return CameraVariablesClass.InitialDifferenceScaleFactor;
                }
            }
            else
            {
                return CameraVariablesClass.InitialDifferenceScaleFactor;
            }
        }

        /// <summary>
        /// When the file lookup fails nothing is stored, and the outcome is visible only in the
        /// shared operationSuccessful field.
        /// </summary>
        public void WriteDifferenceScale(string sProjectNameIncoming, float difference)
        {
            string xmlMapInfoFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref xmlMapInfoFileName);

            if (operationSuccessful)
            {
                StoreSingleSetting(sDifferenceScale, difference, xmlMapInfoFileName, ref operationSuccessful);
            }
        }

        /// <summary>
        /// Missing or unreadable settings default to true, so cut lines are shown unless a false
        /// value was stored.
        /// </summary>
        public bool ReadShowCutlines3D(string projectName)
        {
            object objectSettingReadFrom = new object();
            string xmlMapInfoFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(projectName, ref xmlMapInfoFileName);

            if (operationSuccessful)
            {
                ReadSingleSetting(sShowCutlines3D, xmlMapInfoFileName, ref objectSettingReadFrom, ref operationSuccessful);


                if (operationSuccessful)
                {
                    return (bool)objectSettingReadFrom;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Stores into the same XML map info file and key that ReadShowCutlines3D reads.
        /// </summary>
        public void WriteShowCutlines3D(string sProjectNameIncoming, bool show)
        {
            string xmlMapInfoFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref xmlMapInfoFileName);

            if (operationSuccessful)
            {
                StoreSingleSetting(sShowCutlines3D, show, xmlMapInfoFileName, ref operationSuccessful);
            }
        }

        /// <summary>
        /// Same pattern as ReadShowCutlines3D: defaults to true when the file lookup or the read
        /// fails.
        /// </summary>
        public bool ReadFillLineModel(string projectName)
        {
            object objectSettingReadFrom = new object();
            string xmlMapInfoFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(projectName, ref xmlMapInfoFileName);

            if (operationSuccessful)
            {
                ReadSingleSetting(sFillLineModel, xmlMapInfoFileName, ref objectSettingReadFrom, ref operationSuccessful);
               

                if (operationSuccessful)
                {
                    return (bool)objectSettingReadFrom;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Pairs with ReadFillLineModel through the sFillLineModel key in the XML map info file.
        /// </summary>
        public void WriteFillLineModel(string sProjectNameIncoming, bool show)
        {
            string xmlMapInfoFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref xmlMapInfoFileName);

            if (operationSuccessful)
            {
                StoreSingleSetting(sFillLineModel, show, xmlMapInfoFileName, ref operationSuccessful);
            }
        }

        /// <summary>
        /// Defaults to true, so the excavator arrow is shown until false is stored.
        /// </summary>
        public bool ReadShowArrowExcavator(string projectName)
        {
            object objectSettingReadFrom = new object();
            string xmlMapInfoFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(projectName, ref xmlMapInfoFileName);

            if (operationSuccessful)
            {
                ReadSingleSetting(sShowArrowExcavator, xmlMapInfoFileName, ref objectSettingReadFrom, ref operationSuccessful);

                if (operationSuccessful)
                {
                    return (bool)objectSettingReadFrom;
                }
                else
                {
                    return true;

                }
            }
            else
            {
                return true;
            }
        }

        public void WriteShowArrowExcavator(string sProjectNameIncoming, bool show)
        {
            string xmlMapInfoFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref xmlMapInfoFileName);

            if (operationSuccessful)
            {
                StoreSingleSetting(sShowArrowExcavator, show, xmlMapInfoFileName, ref operationSuccessful);
            }
        }

        /// <summary>
        /// Unlike the display flags above, this one defaults to false when the file lookup or the
        /// read fails, so a secondary layer project is off unless enabled.
        /// </summary>
        public bool ReadUseSecondaryLayerProject(string projectName)
        {
            object objectSettingReadFrom = new object();
            string xmlMapInfoFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(projectName, ref xmlMapInfoFileName);

            if (operationSuccessful)
            {
                ReadSingleSetting(sUseSecondaryLayerProject, xmlMapInfoFileName, ref objectSettingReadFrom, ref operationSuccessful);

                if (operationSuccessful)
                {
                    return (bool)objectSettingReadFrom;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public void WriteUseSecondaryLayerProject(string sProjectNameIncoming, bool show)
        {
            string xmlMapInfoFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref xmlMapInfoFileName);

            if (operationSuccessful)
            {
                StoreSingleSetting(sUseSecondaryLayerProject, show, xmlMapInfoFileName, ref operationSuccessful);
            }
        }

        /// <summary>
        /// Returns string.Empty when the file lookup or the read fails; if the stored object is not
        /// a string, the cast throws.
        /// </summary>
        public string ReadUseSecondaryLayerProjectName(string projectName)
        {
            object objectSettingReadFrom = new object();
            string xmlMapInfoFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(projectName, ref xmlMapInfoFileName);

            if (operationSuccessful)
            {
                ReadSingleSetting(sUseSecondaryLayerProjectName, xmlMapInfoFileName, ref objectSettingReadFrom, ref operationSuccessful);

                if (operationSuccessful)
                {
                    return (string)objectSettingReadFrom;
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Stores the secondary layer project name under its own key, separate from the on/off flag
        /// written by WriteUseSecondaryLayerProject.
        /// </summary>
        public void WriteUseSecondaryLayerProjectName(string sProjectNameIncoming, string show)
        {
            string xmlMapInfoFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref xmlMapInfoFileName);

            if (operationSuccessful)
            {
                StoreSingleSetting(sUseSecondaryLayerProjectName, show, xmlMapInfoFileName, ref operationSuccessful);
            }
        }

        /// <summary>
        /// Read the number of objects to export
        /// </summary>
        /// <param name="projectName">Name of the Project</param>
        public int ReadNumberOfObjectsDXF(string projectName)
        {
            // Uses GetProjectFileNameAndIDnumber rather than the XML map info lookup, so this
            // count lives in a different file from the display flags. It returns 0 when the lookup
            // or the read fails, and the unboxing cast requires an int as stored by
            // WriteNumberOfObjectsDXF.
            object objectSettingReadFrom = new object();
            string bitmapInfoFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(projectName, ref bitmapInfoFileName);

            if (operationSuccessful)
            {
                ReadSingleSetting(sNumberOfObjectsDXF, bitmapInfoFileName, ref objectSettingReadFrom, ref operationSuccessful);

                if (operationSuccessful)
                {
                    return (int)objectSettingReadFrom;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Saves the number of objects to export
        /// </summary>
        /// <param name="sProjectNameIncoming">Name of the Project</param>
        /// <param name="numberOfObjects">number of objects to export</param>
        public void WriteNumberOfObjectsDXF(string sProjectNameIncoming, int numberOfObjects)
        {

            // Resolves the file with the same lookup as ReadNumberOfObjectsDXF, so the stored
            // count is found there; nothing is stored when the lookup fails.
            string bitmapInfoFileName = "";
            operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref bitmapInfoFileName);

            if (operationSuccessful)
            {
                StoreSingleSetting(sNumberOfObjectsDXF, numberOfObjects, bitmapInfoFileName, ref operationSuccessful);
            }

        }
        #endregion
    }
}
