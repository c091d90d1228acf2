/*
 * Stores background maps and string lines as separate settings in a project's settings file and
 * rebuilds them from it. Each property of a map is kept under its own key, built from a folder
 * constant, the per-map key that GetBackGroundMapKeyAndIDnumber writes into
 * sKEY_BackGroundMapName, and a per-property suffix. WriteBackGroundMapStruct and
 * ReadBackGroundMapStruct call the per-property writers and readers one after another. String
 * lines take a batched path instead: StoreStringLine queues its writes in a ToAddStruct, and
 * ReadStringLines queues keys and then fetches them all with one ReadMultipleSettings call. The
 * methods share the operationSuccessful field and sKEY_BackGroundMapName, so each key lookup has
 * to run right before the read or store that uses it, and most readers return a fixed fallback
 * value when a lookup, read or cast fails.
 */
namespace ZalriVia.ReadWriteClasses {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using ZalriVia.Business.Entities;
    using ZalriVia.Business.Kinematics;
    using ZalriVia.Data.RemoteStorage;
    using ZalriVia.Geodesy;
    using ZalriVia.Geodesy.Rtcm3;
    using ZalriVia.GnssPositioning;
    using TorlaLin;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Enums;
    using TorlaLin.Forms.MainMenu;
    using TorlaLin.HelpClasses;
    using TorlaLin.Mathematics;
    using TorlaLin.Structs;
    using Microsoft.DirectX;

    public partial class ZalriViaProjectSettingsIO {
        /// <summary>
        /// Reads the remark text stored for one documentation entry of a project. Unlike the
        /// background-map readers further down, it reads from the file name that the project lookup
        /// returns, not from currentProjectFileName. A failed lookup, a failed read or a value of
        /// another type all yield string.Empty, so callers cannot tell a missing remark from an
        /// empty one.
        /// </summary>
        public string ReadDocumentationRemark(string sProjectNameIncoming, string sDocumentationNameIncoming) {
            object obj1 = new object();
            string sProjectFileNameReply = "";
            operationSuccessful = this.GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref sProjectFileNameReply);
            // This second assignment replaces the project lookup's result, so only the
            // documentation key lookup decides the branch below. It also stores the key in
            // sKEY_DocumentationName, which the setting key is built from.
            operationSuccessful = this.GetDocumentationKeyAndIDnumber(sDocumentationNameIncoming, ref this.sKEY_DocumentationName);
            string str;
            if (operationSuccessful) {
                // The key is the documentation folder constant, then the documentation key, then
                // the remark file constant.
                this.ReadSingleSetting(
                    sDocumentationFolderName + this.sKEY_DocumentationName + sDocumentationRemarkFileName,
                    sProjectFileNameReply,
                    ref obj1,
                    ref operationSuccessful);
                if (operationSuccessful) {
                    try {
                        // A stored null passes this cast and is returned as null; only a value of
                        // a non-string type ends up in the catch.
                        str = (string)obj1;
                    }
                    catch (Exception exception) {
                        exception.ToString();
                        str = string.Empty;
                    }
                }
                else {
                    return string.Empty;
                }
            }
            else {
                return string.Empty;
            }

            return str;
        }

        /// <summary>
        /// Returns the background map names kept for the project as one string array under
        /// sAllBackGroundMapNames. Because the list is a single stored array, adding a map means
        /// reading, extending and rewriting the whole array, which is what
        /// AddBackGroundMapFileToArray does. A failed lookup, a failed read or a value that is not
        /// a string array all give an empty array; a stored null passes the cast and comes back as
        /// null.
        /// </summary>
        public string[] ReadAllBackGroundMapNames(string sProjectNameIncoming) {
            object obj1 = new object();
            string sProjectFileNameReply = "";
            operationSuccessful = this.GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sProjectFileNameReply);
            string[] strArray;
            if (operationSuccessful) {
                // This reads from the file name returned by the project lookup, where the per-map
                // readers use currentProjectFileName.
                this.ReadSingleSetting(sAllBackGroundMapNames, sProjectFileNameReply, ref obj1, ref operationSuccessful);
                if (operationSuccessful) {
                    try {
                        strArray = (string[])obj1;
                    }
                    catch (Exception exception) {
                        exception.ToString();
                        strArray = new string[0];
                    }
                }
                else {
                    return new string[0];
                }
            }
            else {
                return new string[0];
            }

            return strArray;
        }

        /// <summary>
        /// Follows the same pattern as ReadAllBackGroundMapNames, but for the string-line name list
        /// stored under sAllStringLineNames; every failure path gives an empty array.
        /// </summary>
        public string[] ReadAllStringLineNames(string sProjectNameIncoming) {
            object obj1 = new object();
            string sProjectFileNameReply = "";
            operationSuccessful = this.GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sProjectFileNameReply);
            string[] strArray;
            if (operationSuccessful) {
                this.ReadSingleSetting(sAllStringLineNames, sProjectFileNameReply, ref obj1, ref operationSuccessful);
                if (operationSuccessful) {
                    try {
                        strArray = (string[])obj1;
                    }
                    catch (Exception exception) {
                        exception.ToString();
                        strArray = new string[0];
                    }
                }
                else {
                    return new string[0];
                }
            }
            else {
                return new string[0];
            }

            return strArray;
        }

        /// <summary>
        /// Records which background map is current and tells the main menu form about it. It
        /// returns false without touching the form when the map key lookup or the store fails.
        /// </summary>
        public bool StoreCurrentBackGroundMap(
            string sProjectNameIncoming,
            string sBackGroundMapNameIncoming,
            MainMenuForm mainMenuFormIncoming) {
            string sProjectFileNameReply = "";
            operationSuccessful = this.GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sProjectFileNameReply);
            // Only this lookup's result gates the store, because it overwrites the flag from the
            // project lookup. It also refreshes sKEY_BackGroundMapName, although the current-map
            // key below does not include it.
            operationSuccessful = this.GetBackGroundMapKeyAndIDnumber(
                sBackGroundMapNameIncoming,
                ref this.sKEY_BackGroundMapName);
            if (operationSuccessful) {
                // The stored value is the map name itself, under one fixed key in
                // currentProjectFileName, so a project file holds at most one current-map entry.
                this.StoreSingleSetting(
                    (sBackGroundMapFolderName + sCurrentBackGroundMapFileName),
                    sBackGroundMapNameIncoming,
                    this.currentProjectFileName,
                    ref operationSuccessful);
                if (operationSuccessful) {
                    // The form is updated only after a successful store, so the map the form shows
                    // matches the stored one.
                    mainMenuFormIncoming.SetCurrentBackGroundMap(sBackGroundMapNameIncoming);
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Reads back the name written by StoreCurrentBackGroundMap. If no value can be read or
        /// anything throws, it returns sDoNotMeasureAgainstAnythingString, so callers get that
        /// marker instead of null or an empty string when no selection exists.
        /// </summary>
        public string ReadCurrentBackGroundMap(string sProjectNameIncoming) {
            try {
                object obj1 = new object();
                string sProjectFileNameReply = "";
                operationSuccessful = this.GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sProjectFileNameReply);
                // The read goes to currentProjectFileName; the name returned in
                // sProjectFileNameReply is not used here.
                this.ReadSingleSetting(
                    sBackGroundMapFolderName + sCurrentBackGroundMapFileName,
                    this.currentProjectFileName,
                    ref obj1,
                    ref operationSuccessful);
                if (operationSuccessful) {
                    if (bDEBUG) {
                        Console.WriteLine("\nReadCurrentBackGroundMap(): ReadSingleSetting() successful.");
                    }

                    // The stored object is converted with ZalriVia_ConvertClass.ToString rather
                    // than cast; anything it throws is caught below and also yields the marker
                    // string.
                    return ZalriVia_ConvertClass.ToString(obj1);
                }

                if (bDEBUG) {
                    Console.WriteLine(
                        "\nReadCurrentBackGroundMap(): ReadSingleSetting() failed => No BackGroundMap exists. Returning 'null'.");
                }

                return sDoNotMeasureAgainstAnythingString;
            }
            catch (Exception exception) {
                if (bDEBUG) {
                    Console.WriteLine("\nReadCurrentBackGroundMap(): Error casting value.");
                    Console.WriteLine(exception.ToString());
                }

                exception.ToString();
                return sDoNotMeasureAgainstAnythingString;
            }
        }

        /// <summary>
        /// Appends one map name to the project's stored name list. It reads the whole array,
        /// extends it with ExpandArray and stores it back under sAllBackGroundMapNames with the
        /// caller's bStore. No check for an existing name is made here, so whether a duplicate
        /// appears depends on ExpandArray.
        /// </summary>
        private bool AddBackGroundMapFileToArray(
            string sProjectNameIncoming,
            string sBackGroundMapNameIncoming,
            bool bStore) {
            // The flag is forced to true, so the branch below always runs and the result depends
            // only on the store.
            operationSuccessful = true;
            if (operationSuccessful) {
                // If the read fails, ReadAllBackGroundMapNames returns an empty array, so the
                // array stored back is built from that empty array and this one name, replacing
                // the earlier list.
                string[] stringArray = UsefulArrayMethods.ExpandArray(
                    this.ReadAllBackGroundMapNames(sProjectNameIncoming),
                    sBackGroundMapNameIncoming);
                this.StoreSingleSetting(
                    sAllBackGroundMapNames,
                    stringArray,
                    this.currentProjectFileName,
                    ref operationSuccessful,
                    bStore);
                if (operationSuccessful) {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Writes every property of one background map and then updates the in-memory copy held by
        /// the main menu form. Every key lookup uses the struct's sName. The writes up to and
        /// including the line start/stop pass false for bStore, and only the later ones pass the
        /// caller's value on to StoreSingleSetting. The individual writers' return values are
        /// ignored, so a failed property write does not stop the ones after it.
        /// </summary>
        public void WriteBackGroundMapStruct(
            string sProjectNameIncoming,
            ZalriViaBackGroundMapStruct backGroundMapStructIncoming,
            bool bNew,
            bool bStore,
            MainMenuForm mainMenuFormIncoming) {
            // Only new maps are appended to the stored name list, and that append passes false for
            // bStore; for an existing map the list is left as it is.
            if (bNew) {
                this.AddBackGroundMapFileToArray(sProjectNameIncoming, backGroundMapStructIncoming.sName, false);
            }

            this.WriteBackGroundMapType(
                sProjectNameIncoming,
                backGroundMapStructIncoming.sName,
                backGroundMapStructIncoming.typeOfBackGound,
                false);
            this.WriteBackGroundSingleCoordinateIndex(
                sProjectNameIncoming,
                backGroundMapStructIncoming.sName,
                backGroundMapStructIncoming.indexSingleCoordinates.ToArray(),
                false);
            this.WriteBackGroundHeightInformationPresent(
                sProjectNameIncoming,
                backGroundMapStructIncoming.sName,
                backGroundMapStructIncoming.bHeightInformationPresent,
                false);
            this.WriteBackGroundVectorArray(
                sProjectNameIncoming,
                backGroundMapStructIncoming.sName,
                backGroundMapStructIncoming.dVectorArray,
                false);
            this.WriteBackGroundMapMoved(
                sProjectNameIncoming,
                backGroundMapStructIncoming.sName,
                backGroundMapStructIncoming.fDistanceMoved,
                backGroundMapStructIncoming.vMoved,
                false);
            this.WriteBackGroundContainsProfileNumbers(
                sProjectNameIncoming,
                backGroundMapStructIncoming.sName,
                backGroundMapStructIncoming.ContainsProfileNumbers,
                false);
            this.WriteBackGroundContainsLines(
                sProjectNameIncoming,
                backGroundMapStructIncoming.sName,
                backGroundMapStructIncoming.WithLines,
                false);
            this.WriteBackGroundProfileNumbers(
                sProjectNameIncoming,
                backGroundMapStructIncoming.sName,
                backGroundMapStructIncoming.ProfileNumbers,
                false);
            // Start/stop indices are stored only for maps with lines. ReadBackGroundMapStruct
            // builds a single segment over all points when the first row it reads back is null.
            if (backGroundMapStructIncoming.WithLines) {
                this.WriteBackGroundLineStartStop(
                    sProjectNameIncoming,
                    backGroundMapStructIncoming.sName,
                    backGroundMapStructIncoming.iStart_StopLinesArray,
                    false);
            }

            this.WriteBackGroundMapNameOfPoints(
                sProjectNameIncoming,
                backGroundMapStructIncoming.sName,
                backGroundMapStructIncoming,
                bStore);
            this.WriteBackGroundWithDXFLayerIndex(
                sProjectNameIncoming,
                backGroundMapStructIncoming.sName,
                backGroundMapStructIncoming,
                bStore);
            this.WriteBackGroundWithDXFLayerIndexSinglePoints(
                sProjectNameIncoming,
                backGroundMapStructIncoming.sName,
                backGroundMapStructIncoming,
                bStore);
            this.WriteBackGroundWithDXFLayerIndexStartStop(
                sProjectNameIncoming,
                backGroundMapStructIncoming.sName,
                backGroundMapStructIncoming,
                bStore);
            // Each DXF layer index array is written only when its with-flag is set. The flags
            // themselves are written unconditionally just above, and ReadBackGroundMapStruct reads
            // an array only when its flag is true, so the flags and arrays have to stay
            // consistent.
            if (backGroundMapStructIncoming.withDXFLayerIndexStartStop) {
                this.WriteBackGroundDXFLayerIndexStartStop(
                    sProjectNameIncoming,
                    backGroundMapStructIncoming.sName,
                    backGroundMapStructIncoming,
                    bStore);
            }

            if (backGroundMapStructIncoming.withDXFLayerIndexSinglePoints) {
                this.WriteBackGroundDXFLayerIndexSinglePoints(
                    sProjectNameIncoming,
                    backGroundMapStructIncoming.sName,
                    backGroundMapStructIncoming,
                    bStore);
            }

            if (backGroundMapStructIncoming.withDXFLayerIndex) {
                this.WriteBackGroundDXFLayerIndex(
                    sProjectNameIncoming,
                    backGroundMapStructIncoming.sName,
                    backGroundMapStructIncoming,
                    bStore);
            }

            // Colours are the last setting written, and they use the caller's bStore.
            this.WriteBackGroundMapRGB(sProjectNameIncoming, backGroundMapStructIncoming.sName, backGroundMapStructIncoming, bStore);
            // For an existing map, every entry in the form's array with the same name is replaced
            // by the incoming struct, and nothing changes if no name matches. A new map is not
            // added to that array here; only bChangesMadeToBackGroundMap is raised.
            if (!bNew) {
                for (int i = 0; i < mainMenuFormIncoming.zalriViaBackGroundMapStruct.Length; i++) {
                    if (mainMenuFormIncoming.zalriViaBackGroundMapStruct[i].sName
                        == backGroundMapStructIncoming.sName) {
                        mainMenuFormIncoming.zalriViaBackGroundMapStruct[i] = backGroundMapStructIncoming;
                    }
                }
            }
            else {
                mainMenuFormIncoming.bChangesMadeToBackGroundMap = true;
            }
        }

        /// <summary>
        /// Queues the string line's properties into toAddStructIncoming instead of storing each one
        /// directly; nothing in this method writes the queued entries out. When a clothoid is
        /// present, it is written at once to sFileNameIncoming, outside that batch.
        /// </summary>
        public void StoreStringLine(
            string sProjectNameIncoming,
            StringLines stringLineIncoming,
            ref ToAddStruct toAddStructIncoming,
            string sFileNameIncoming) {
            this.WriteStringLineCenterLine(
                sProjectNameIncoming,
                stringLineIncoming.sName,
                stringLineIncoming.bCenterLine,
                ref toAddStructIncoming);
            this.WriteStringLineLength(
                sProjectNameIncoming,
                stringLineIncoming.sName,
                stringLineIncoming.dLength,
                ref toAddStructIncoming);
            this.WriteStringLineStart(
                sProjectNameIncoming,
                stringLineIncoming.sName,
                stringLineIncoming.dStart,
                ref toAddStructIncoming);
            this.WriteStringLineHeightInfo(
                sProjectNameIncoming,
                stringLineIncoming.sName,
                stringLineIncoming.bNoHeightInfo,
                ref toAddStructIncoming);
            this.WriteStringLineVectorArray(
                sProjectNameIncoming,
                stringLineIncoming.sName,
                stringLineIncoming.vVectorWithProfileNumber,
                ref toAddStructIncoming);
            // Only lines whose clothoid has parameters get a has-clothoid flag queued. No false
            // flag is queued for other lines, so ReadStringLineHasClothoidLine reports for them
            // whatever is already stored.
            if (stringLineIncoming.clothoidLine.clothoidParams != null) {
                this.WriteStringLineHasClothoidLine(
                    sProjectNameIncoming,
                    stringLineIncoming.sName,
                    true,
                    ref toAddStructIncoming);
                this.WriteClothoidLine(sFileNameIncoming, stringLineIncoming.sName, stringLineIncoming.clothoidLine);
            }
        }

        /// <summary>
        /// Rebuilds one background map from its stored settings and prepares it for drawing. The
        /// order matters. Geometry and the single-coordinate index come first, then the
        /// AddNewLinesIfDistanceToLongd step, the move offset, point names, DXF layer data,
        /// colours, flags and pens, start/stop segments, and last the float vectors shifted by the
        /// form's ValueToSubtractFromEverything. When bForChangeInSettings is true, the struct is
        /// not passed to AddNewLinesIfDistanceToLongd. Any exception yields a struct named Dummy of
        /// type LinesReadFromXMLFile instead of a partly built map.
        /// </summary>
        public ZalriViaBackGroundMapStruct ReadBackGroundMapStruct(
            string sProjectNameIncoming,
            string sBackGroundMapStructName,
            MainMenuForm mainMenuFormIcoming,
            bool bForChangeInSettings) {
            try {
                // The type is read here for the constructor and read again into typeOfBackGound
                // below, both from the same key.
                ZalriViaBackGroundMapStruct backGroundMapStruct = new ZalriViaBackGroundMapStruct(
                    sBackGroundMapStructName,
                    this.ReadBackGroundMapType(sProjectNameIncoming, sBackGroundMapStructName));
                backGroundMapStruct.typeOfBackGound = this.ReadBackGroundMapType(
                    sProjectNameIncoming,
                    sBackGroundMapStructName);
                backGroundMapStruct.dVectorArray = this.ReadBackGroundVectorArray(
                    sProjectNameIncoming,
                    sBackGroundMapStructName);
                backGroundMapStruct.indexSingleCoordinates.AddRange(
                    this.ReadBackGroundSingleCoordinateIndex(sProjectNameIncoming, sBackGroundMapStructName));
                // This step works on the struct by ref after dVectorArray is loaded and before
                // anything is derived from it. The start/stop default and the float arrays below
                // therefore use whatever array it leaves.
                if (!bForChangeInSettings && backGroundMapStruct.typeOfBackGound == TypeOfBackGround.LinesReadFromXMLFile) {
                    MathLibrary.AddNewLinesIfDistanceToLongd(ref backGroundMapStruct);
                }

                backGroundMapStruct.fDistanceMoved = this.ReadBackGroundMapMoved(
                    sProjectNameIncoming,
                    sBackGroundMapStructName,
                    ref backGroundMapStruct.vMoved);
                backGroundMapStruct.sNameOfPoints = this.ReadBackGroundNameOfPoints(
                    sProjectNameIncoming,
                    backGroundMapStruct);
                backGroundMapStruct.withDXFLayerIndex = this.ReadBackGroundWithDXFLayerIndex(
                    sProjectNameIncoming,
                    backGroundMapStruct);
                backGroundMapStruct.withDXFLayerIndexSinglePoints =
                    this.ReadBackGroundWithDXFLayerIndexSinglePoints(sProjectNameIncoming, backGroundMapStruct);
                backGroundMapStruct.withDXFLayerIndexStartStop =
                    this.ReadBackGroundWithDXFLayerIndexStartStop(sProjectNameIncoming, backGroundMapStruct);
                // Each index array is read only when its flag is true, matching the writer;
                // otherwise the field keeps what the constructor set.
                if (backGroundMapStruct.withDXFLayerIndex) {
                    backGroundMapStruct.indexDXFLayer =
                        this.ReadBackGroundDXFLayerIndex(sProjectNameIncoming, backGroundMapStruct);
                }

                if (backGroundMapStruct.withDXFLayerIndexSinglePoints) {
                    backGroundMapStruct.indexDXFLayerSinglePoints =
                        this.ReadBackGroundDXFLayerIndexSinglePoints(sProjectNameIncoming, backGroundMapStruct);
                }

                if (backGroundMapStruct.withDXFLayerIndexStartStop) {
                    backGroundMapStruct.indexDXFLayerStartStop =
                        this.ReadBackGroundDXFLayerIndexStartStop(sProjectNameIncoming, backGroundMapStruct);
                }

                byte[] valuesR = this.ReadBackGroundR(sProjectNameIncoming, backGroundMapStruct);
                byte[] valuesG = this.ReadBackGroundG(sProjectNameIncoming, backGroundMapStruct);
                byte[] valuesB = this.ReadBackGroundB(sProjectNameIncoming, backGroundMapStruct);
                // Stored colours are used only when the three channel arrays have the same length.
                // On a mismatch none are added, and the white fill further down applies if RValues
                // then holds fewer entries than there are segments.
                if (valuesR.Length == valuesG.Length && valuesG.Length == valuesB.Length) {
                    for (int i = 0; i < valuesR.Length; i++) {
                        backGroundMapStruct.AddRGB(valuesR[i], valuesG[i], valuesB[i]);
                    }
                }

                backGroundMapStruct.ContainsProfileNumbers =
                    this.ReadBackGroundContainsProfileNumbers(sProjectNameIncoming, sBackGroundMapStructName);
                backGroundMapStruct.WithLines =
                    this.ReadBackGroundContainsLines(sProjectNameIncoming, sBackGroundMapStructName);
                if (backGroundMapStruct.ContainsProfileNumbers) {
                    backGroundMapStruct.ProfileNumbers =
                        this.ReadBackGroundProfileNumbers(sProjectNameIncoming, sBackGroundMapStructName);
                }

                // The pen and brush colour depend on the digging mode, which is read through the
                // form's own settings object for its CurrentProject rather than for
                // sProjectNameIncoming. DifferentColorsPen is black in both cases.
                if (mainMenuFormIcoming.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(
                        mainMenuFormIcoming.zalriViaProjectSettingsIO.CurrentProject)
                    == DiggingModes_ZalriViaGPS.Land_XML_StringLines) {
                    backGroundMapStruct.brushToUse = new SolidBrush(ColorDP.ExcavatorColor);
                    backGroundMapStruct.pen = new Pen(ColorDP.ExcavatorColor, this.ReadLineThicknessBackGroundMap());
                    backGroundMapStruct.DifferentColorsPen = new Pen(
                        Color.Black,
                        this.ReadLineThicknessBackGroundMap());
                }
                else {
                    backGroundMapStruct.brushToUse = new SolidBrush(ColorDP.ZalriViaWhite);
                    backGroundMapStruct.pen = new Pen(ColorDP.ZalriViaWhite, this.ReadLineThicknessBackGroundMap());
                    backGroundMapStruct.DifferentColorsPen = new Pen(
                        Color.Black,
                        this.ReadLineThicknessBackGroundMap());
                }

                // currentPen is not replaced here; only its width is set to the configured line
                // thickness.
                backGroundMapStruct.currentPen.Width = this.ReadLineThicknessBackGroundMap();
                backGroundMapStruct.bHeightInformationPresent = this.ReadBackGroundHeightInformationPresent(
                    sProjectNameIncoming,
                    sBackGroundMapStructName);
                backGroundMapStruct.iStart_StopLinesArray = this.ReadBackGroundStartStopLine(
                    sProjectNameIncoming,
                    sBackGroundMapStructName);
                // When no start/stop data was stored, the map becomes one segment covering all
                // points. For ten points, the start row is {0} and the stop row is {9}; an empty
                // vector array gives a stop index of -1.
                if (backGroundMapStruct.iStart_StopLinesArray[0] == null) {
                    backGroundMapStruct.iStart_StopLinesArray[0] = new int[1];
                    backGroundMapStruct.iStart_StopLinesArray[1] = new int[1];
                    backGroundMapStruct.iStart_StopLinesArray[0][0] = 0;
                    backGroundMapStruct.iStart_StopLinesArray[1][0] = backGroundMapStruct.dVectorArray.Length - 1;
                }

                // Makes sure there is at least one colour per segment. With three segments and one
                // stored colour, the list is cleared and three white entries are added, so the
                // stored colour is dropped.
                if (backGroundMapStruct.RValues.Count < backGroundMapStruct.iStart_StopLinesArray[0].Length) {
                    backGroundMapStruct.ResetRGB();
                    for (int i = 0; i < backGroundMapStruct.iStart_StopLinesArray[0].Length; i++) {
                        backGroundMapStruct.AddRGB(
                            ColorDP.ZalriViaWhite.R,
                            ColorDP.ZalriViaWhite.G,
                            ColorDP.ZalriViaWhite.B);
                    }
                }

                // pointArray and vVectorArray are sized to dVectorArray as it stands after the
                // AddNewLinesIfDistanceToLongd step, one default Point and one vector per vertex.
                backGroundMapStruct.pointArray = new System.Drawing.Point[backGroundMapStruct.dVectorArray.Length];
                backGroundMapStruct.vVectorArray = new Microsoft.DirectX.Vector3[backGroundMapStruct.dVectorArray.Length];
                for (int i = 0; i < backGroundMapStruct.dVectorArray.Length; i++) {
                    backGroundMapStruct.pointArray[i] = new System.Drawing.Point();
                    backGroundMapStruct.vVectorArray[i] = new Vector3(0, 0, 0);
                    // The axes are rotated: stored Y becomes X, Z becomes Y and X becomes Z, each
                    // after the matching component of the form's offset is subtracted. For
                    // example, stored (X 100, Y 200, Z 5) with offset (90, 180, 0) gives (20, 5,
                    // 10). The subtraction happens before the float cast.
                    backGroundMapStruct.vVectorArray[i].X = (float)(backGroundMapStruct.dVectorArray[i].Y
                                                                    - mainMenuFormIcoming.ValueToSubtractFromEverything.Y);
                    backGroundMapStruct.vVectorArray[i].Y = (float)(backGroundMapStruct.dVectorArray[i].Z
                                                                    - mainMenuFormIcoming.ValueToSubtractFromEverything.Z);
                    backGroundMapStruct.vVectorArray[i].Z = (float)(backGroundMapStruct.dVectorArray[i].X
                                                                    - mainMenuFormIcoming.ValueToSubtractFromEverything.X);
                }

                // The start/stop block above has already filled a null first row, so under the
                // shown flow this condition only holds if that block is bypassed; it then re-types
                // XML-read lines as lines made in ZalriVia with a single segment covering all
                // points.
                if (backGroundMapStruct.iStart_StopLinesArray[0] == null
                    && backGroundMapStruct.typeOfBackGound == TypeOfBackGround.LinesReadFromXMLFile) {
                    backGroundMapStruct.typeOfBackGound = TypeOfBackGround.LinesMadeInZalriVia;
                    backGroundMapStruct.iStart_StopLinesArray[0] = new int[1];
                    backGroundMapStruct.iStart_StopLinesArray[1] = new[] { backGroundMapStruct.vVectorArray.Length - 1 };
                }

                return backGroundMapStruct;
            }
            catch (Exception exception) {
                exception.ToString();
                // A failure still returns a usable struct rather than null; the name Dummy is the
                // only sign of it.
                return new ZalriViaBackGroundMapStruct(
                    "Dummy",
                    TypeOfBackGround.LinesReadFromXMLFile);
            }
        }

        /// <summary>
        /// Loads all string-line layers from the given settings file. It reads the list of layer
        /// names first, then for each layer the names of its lines under sTringlinesInLayer plus
        /// the layer name, and then the lines themselves through ReadStringLines.
        /// operationSuccessful is not checked between reads, so a failure shows only as an
        /// exception. In that case the whole result becomes an empty array, even if earlier layers
        /// had loaded.
        /// </summary>
        public StringLineLayer[] ReadStringLineLayerArray(string sProjectNameIncoming, string sFileNameIncoming) {
            try {
                object obj1 = new object();
                StringLineLayer[] stringLineLayerArray = new StringLineLayer[0];
                // The layer list is read from sFileNameIncoming, not from the project file.
                this.ReadSingleSetting(sStringLineLayerArrayNames, sFileNameIncoming, ref obj1, ref operationSuccessful);
                string[] tringLineLayerArrayNamesReply = (string[])obj1;
                stringLineLayerArray = new StringLineLayer[tringLineLayerArrayNamesReply.Length];
                for (int i = 0; i < stringLineLayerArray.Length; i++) {
                    this.ReadSingleSetting(
                        sTringlinesInLayer + tringLineLayerArrayNamesReply[i],
                        sFileNameIncoming,
                        ref obj1,
                        ref operationSuccessful);
                    string[] stringLineNameArray = (string[])obj1;
                    stringLineLayerArray[i] = new StringLineLayer(tringLineLayerArrayNamesReply[i]);
                    // The array is sized from the name list before ReadStringLines runs, because
                    // ReadStringLines loops over stringLines.Length and fills the existing slots
                    // by index.
                    stringLineLayerArray[i].stringLinesInLayer = new StringLines[stringLineNameArray.Length];
                    this.ReadStringLines(
                        stringLineNameArray,
                        sFileNameIncoming,
                        ref stringLineLayerArray[i].stringLinesInLayer);
                }

                return stringLineLayerArray;
            }
            catch (Exception exception) {
                exception.ToString();
                return new StringLineLayer[0];
            }
        }

        /// <summary>
        /// Fills stringLines in two passes. In the first pass, the five ReadStringLine helpers
        /// queue keys for every line into one ToAddStruct. The second pass fetches all values with
        /// a single ReadMultipleSettings call and decodes them. Decoding expects exactly eight
        /// values per line, in this order: length, start, no-height flag, centre-line flag, the X,
        /// Y and Z float arrays, and the profile numbers as doubles. Changing the order or number
        /// of queued keys shifts every later line, and sStringLineName needs at least as many
        /// entries as stringLines.
        /// </summary>
        public void ReadStringLines(string[] sStringLineName, string sFileNameIncoming, ref StringLines[] stringLines) {
            object[] objArray = new object[0];
            try {
                ToAddStruct toAddStruct = new ToAddStruct(false);
                for (int i = 0; i < stringLines.Length; i++) {
                    this.ReadStringLineLength(sStringLineName[i], ref toAddStruct);
                    this.ReadStringLineStart(sStringLineName[i], ref toAddStruct);
                    this.ReadStringLineHeightInfo(sStringLineName[i], ref toAddStruct);
                    this.ReadStringLineCenterLine(sStringLineName[i], ref toAddStruct);
                    this.ReadStringLineVectorArray(sStringLineName[i], ref toAddStruct);
                }

                // If this batched read fails, none of the stringLines slots are touched.
                this.ReadMultipleSettings(toAddStruct.KeyArray, sFileNameIncoming, ref objArray, ref operationSuccessful);
                if (operationSuccessful) {
                    for (int i = 0; i < stringLines.Length; i++) {
                        stringLines[i]           = new StringLines();
                        stringLines[i].sName     = sStringLineName[i];
                        // sOriginalName is derived from sName by
                        // UsefulStringMethods.TrimEndFromRemove with a fixed marker string.
                        stringLines[i].sOriginalName = UsefulStringMethods.TrimEndFromRemove(
                            stringLines[i].sName,
                            "33Pippen");
                        // Line i uses slots i*8 to i*8+7. For i = 2 that is slots 16 to 23, with
                        // dLength at 16 and the profile numbers at 23.
                        stringLines[i].dLength = (double)objArray[i * 8];
                        stringLines[i].dStart  = (double)objArray[i * 8 + 1];

                        stringLines[i].bNoHeightInfo = (bool)objArray[i * 8 + 2];
                        stringLines[i].bCenterLine   = (bool)objArray[i * 8 + 3];

                        // The clothoid is read separately for each line from the same file,
                        // outside the batched read.
                        if (ReadStringLineHasClothoidLine(stringLines[i].sName, sFileNameIncoming)) {
                            stringLines[i].clothoidLine = ReadClothoidLine(sFileNameIncoming, stringLines[i].sName);
                        }

                        float[] vectorX = (float[])objArray[i * 8 + 4];
                        float[] vectorY = (float[])objArray[i * 8 + 5];
                        float[] vectorZ = (float[])objArray[i * 8 + 6];
                        double[] pNumber = (double[])objArray[i * 8 + 7];
                        // The vertex count comes from the Z array, and the X, Y and profile arrays
                        // are indexed with the same count. A shorter array throws, which ends the
                        // whole method through the catch.
                        Vector3_W_Profilenumber[] vector3_W_Profilenumbers =
                            new Vector3_W_Profilenumber[vectorZ.Length];
                        for (int ji = 0; ji < vectorZ.Length; ji++) {
                            vector3_W_Profilenumbers[ji].dCoordinate.X = vectorX[ji];
                            vector3_W_Profilenumbers[ji].dCoordinate.Y = vectorY[ji];
                            vector3_W_Profilenumbers[ji].dCoordinate.Z = vectorZ[ji];
                            vector3_W_Profilenumbers[ji].dProfileNumber = pNumber[ji];
                        }

                        stringLines[i].vVectorWithProfileNumber = vector3_W_Profilenumbers;
                        // pointArray gets one default Point per vertex, the same length as
                        // vVectorWithProfileNumber.
                        stringLines[i].pointArray = new Point[stringLines[i].vVectorWithProfileNumber.Length];
                        for (int ji = 0; ji < stringLines[i].vVectorWithProfileNumber.Length; ji++) {
                            stringLines[i].pointArray[ji] = new Point();
                        }
                    }
                }
            }
            catch (Exception exception) {
                // Any exception, such as a slot holding the wrong type, stops decoding. Lines
                // already built stay in the array, and later slots keep their previous contents.
                exception.ToString();
            }
        }

        /// <summary>
        /// Writes the map's moved distance and the three components of its move vector as four
        /// separate settings. The X, Y and Z keys use literal suffixes rather than file-name
        /// constants, and ReadBackGroundMapMoved has to build the same strings. All four stores
        /// share the ref flag, and the return value checks it after the last one.
        /// </summary>
        private bool WriteBackGroundMapMoved(
            string sProjectNameIncoming,
            string sBackGroundMapNameIncoming,
            float fBackGroundMapMovedIncoming,
            Vector3 vMovedIncoming,
            bool bStore) {
            operationSuccessful = this.GetBackGroundMapKeyAndIDnumber(
                sBackGroundMapNameIncoming,
                ref this.sKEY_BackGroundMapName);
            if (operationSuccessful) {
                this.StoreSingleSetting(
                    (sBackGroundMapFolderName + this.sKEY_BackGroundMapName + sBackGroundMapMovedFileName),
                    fBackGroundMapMovedIncoming,
                    this.currentProjectFileName,
                    ref operationSuccessful,
                    bStore);
                this.StoreSingleSetting(
                    (sBackGroundMapFolderName + this.sKEY_BackGroundMapName
                                                      + "sBackGroundMapMovedFileNamesXValue"),
                    vMovedIncoming.X,
                    this.currentProjectFileName,
                    ref operationSuccessful,
                    bStore);
                this.StoreSingleSetting(
                    (sBackGroundMapFolderName + this.sKEY_BackGroundMapName
                                                      + "sBackGroundMapMovedFileNamesYValue"),
                    vMovedIncoming.Y,
                    this.currentProjectFileName,
                    ref operationSuccessful,
                    bStore);
                this.StoreSingleSetting(
                    (sBackGroundMapFolderName + this.sKEY_BackGroundMapName
                                                      + "sBackGroundMapMovedFileNamesZValue"),
                    vMovedIncoming.Z,
                    this.currentProjectFileName,
                    ref operationSuccessful,
                    bStore);
                if (operationSuccessful) {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Returns the stored moved distance and writes the stored move vector into vIncoming.
        /// </summary>
        private float ReadBackGroundMapMoved(
            string sProjectNameIncoming,
            string sBackGroundMapNameIncoming,
            ref Vector3 vIncoming) {
            object obj1 = new object();
            // The vector is zeroed first, so every failure path leaves it at zero, except for
            // components read before the failure.
            vIncoming = new Vector3(0, 0, 0);
            string sProjectFileNameReply = "";
            operationSuccessful = this.GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sProjectFileNameReply);
            // The key lookup is assigned last and alone gates the read. It also sets
            // sKEY_BackGroundMapName, which every key below is built from.
            operationSuccessful = this.GetBackGroundMapKeyAndIDnumber(
                sBackGroundMapNameIncoming,
                ref this.sKEY_BackGroundMapName);
            float num;
            if (operationSuccessful) {
                this.ReadSingleSetting(
                    sBackGroundMapFolderName + this.sKEY_BackGroundMapName + sBackGroundMapMovedFileName,
                    this.currentProjectFileName,
                    ref obj1,
                    ref operationSuccessful);
                if (operationSuccessful) {
                    try {
                        // The distance is read first and held in fReply, then the X, Y and Z reads
                        // overwrite obj1 in turn. If a later cast throws, the method returns 0 but
                        // keeps the components already set: a failure on Z leaves the stored X and
                        // Y with Z at 0.
                        float fReply = (float)obj1;
                        this.ReadSingleSetting(
                            sBackGroundMapFolderName + this.sKEY_BackGroundMapName
                                                     + "sBackGroundMapMovedFileNamesXValue",
                            this.currentProjectFileName,
                            ref obj1,
                            ref operationSuccessful);
                        vIncoming.X = (float)obj1;
                        this.ReadSingleSetting(
                            sBackGroundMapFolderName + this.sKEY_BackGroundMapName
                                                     + "sBackGroundMapMovedFileNamesYValue",
                            this.currentProjectFileName,
                            ref obj1,
                            ref operationSuccessful);
                        vIncoming.Y = (float)obj1;
                        this.ReadSingleSetting(
                            sBackGroundMapFolderName + this.sKEY_BackGroundMapName
                                                     + "sBackGroundMapMovedFileNamesZValue",
                            this.currentProjectFileName,
                            ref obj1,
                            ref operationSuccessful);
                        vIncoming.Z = (float)obj1;
                        num = fReply;
                    }
                    catch (Exception exception) {
                        exception.ToString();
                        num = 0.0f;
                    }
                }
                else {
                    return 0.0f;
                }
            }
            else {
                return 0.0f;
            }

            return num;
        }

        /// <summary>
        /// Stores whether the map carries profile numbers. ReadBackGroundMapStruct reads the
        /// numbers only when this flag is true, while WriteBackGroundMapStruct writes them either
        /// way.
        /// </summary>
        private bool WriteBackGroundContainsProfileNumbers(
            string sProjectNameIncoming,
            string sBackGroundMapNameIncoming,
            bool containsProfileNumbers,
            bool bStore) {
            operationSuccessful = this.GetBackGroundMapKeyAndIDnumber(
                sBackGroundMapNameIncoming,
                ref this.sKEY_BackGroundMapName);
            if (operationSuccessful) {
                this.StoreSingleSetting(
                    (sBackGroundMapFolderName + this.sKEY_BackGroundMapName
                                                      + sBackGroundContainsProfileNumbersFileName),
                    containsProfileNumbers,
                    this.currentProjectFileName,
                    ref operationSuccessful,
                    bStore);
                if (operationSuccessful) {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// A missing or unreadable flag counts as false, so a map without this setting loads no
        /// profile numbers.
        /// </summary>
        private bool ReadBackGroundContainsProfileNumbers(string sProjectNameIncoming, string sBackGroundMapNameIncoming) {
            object obj1 = new object();
            string sProjectFileNameReply = "";
            operationSuccessful = this.GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sProjectFileNameReply);
            operationSuccessful = this.GetBackGroundMapKeyAndIDnumber(
                sBackGroundMapNameIncoming,
                ref this.sKEY_BackGroundMapName);
            bool flag;
            if (operationSuccessful) {
                this.ReadSingleSetting(
                    sBackGroundMapFolderName + this.sKEY_BackGroundMapName + sBackGroundContainsProfileNumbersFileName,
                    this.currentProjectFileName,
                    ref obj1,
                    ref operationSuccessful);
                if (operationSuccessful) {
                    try {
                        flag = (bool)obj1;
                    }
                    catch (Exception exception) {
                        exception.ToString();
                        flag = false;
                    }
                }
                else {
                    return false;
                }
            }
            else {
                return false;
            }

            return flag;
        }

        /// <summary>
        /// Stores the map's WithLines flag under the contains-lines key.
        /// </summary>
        private bool WriteBackGroundContainsLines(
            string sProjectNameIncoming,
            string sBackGroundMapNameIncoming,
            bool containsProfileNumbers,
            bool bStore) {
            operationSuccessful = this.GetBackGroundMapKeyAndIDnumber(
                sBackGroundMapNameIncoming,
                ref this.sKEY_BackGroundMapName);
            if (operationSuccessful) {
                this.StoreSingleSetting(
                    (sBackGroundMapFolderName + this.sKEY_BackGroundMapName + sBackGroundContainsLinesFileName),
                    containsProfileNumbers,
                    this.currentProjectFileName,
                    ref operationSuccessful,
                    bStore);
                if (operationSuccessful) {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Unlike the profile-number flag, every failure here yields true, so a map with no stored
        /// flag is treated as having lines.
        /// </summary>
        private bool ReadBackGroundContainsLines(string sProjectNameIncoming, string sBackGroundMapNameIncoming) {
            object obj1 = new object();
            string sProjectFileNameReply = "";
            operationSuccessful = this.GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sProjectFileNameReply);
            operationSuccessful = this.GetBackGroundMapKeyAndIDnumber(
                sBackGroundMapNameIncoming,
                ref this.sKEY_BackGroundMapName);
            bool flag;
            if (operationSuccessful) {
                this.ReadSingleSetting(
                    sBackGroundMapFolderName + this.sKEY_BackGroundMapName + sBackGroundContainsLinesFileName,
                    this.currentProjectFileName,
                    ref obj1,
                    ref operationSuccessful);
                if (operationSuccessful) {
                    try {
                        flag = (bool)obj1;
                    }
                    catch (Exception exception) {
                        exception.ToString();
                        flag = true;
                    }
                }
                else {
                    return true;
                }
            }
            else {
                return true;
            }

            return flag;
        }

        /// <summary>
        /// Stores the single-coordinate indices as one int array. WriteBackGroundMapStruct passes a
        /// new array made with ToArray from the struct's collection.
        /// </summary>
        private bool WriteBackGroundSingleCoordinateIndex(
            string sProjectNameIncoming,
            string sBackGroundMapNameIncoming,
            int[] sBackGroundSingleCoordinateIndexIncoming,
            bool bStore) {
            operationSuccessful = this.GetBackGroundMapKeyAndIDnumber(
                sBackGroundMapNameIncoming,
                ref this.sKEY_BackGroundMapName);
            if (operationSuccessful) {
                this.StoreSingleSetting(
                    (sBackGroundMapFolderName + this.sKEY_BackGroundMapName
                                                      + sBackGroundSingleCoordinateIndexFileName),
                    sBackGroundSingleCoordinateIndexIncoming,
                    this.currentProjectFileName,
                    ref operationSuccessful,
                    bStore);
                if (operationSuccessful) {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Every failure path gives an empty array, which ReadBackGroundMapStruct then adds to
        /// indexSingleCoordinates, adding nothing.
        /// </summary>
        private int[] ReadBackGroundSingleCoordinateIndex(string sProjectNameIncoming, string sBackGroundMapNameIncoming) {
            object obj1 = new object();
            string sProjectFileNameReply = "";
            operationSuccessful = this.GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sProjectFileNameReply);
            operationSuccessful = this.GetBackGroundMapKeyAndIDnumber(
                sBackGroundMapNameIncoming,
                ref this.sKEY_BackGroundMapName);
            int[] iArray2;
            if (operationSuccessful) {
                this.ReadSingleSetting(
                    sBackGroundMapFolderName + this.sKEY_BackGroundMapName + sBackGroundSingleCoordinateIndexFileName,
                    this.currentProjectFileName,
                    ref obj1,
                    ref operationSuccessful);
                if (operationSuccessful) {
                    try {
                        iArray2 = (int[])obj1;
                    }
                    catch (Exception exception) {
                        exception.ToString();
                        iArray2 = new int[0];
                    }
                }
                else {
                    return new int[0];
                }
            }
            else {
                return new int[0];
            }

            return iArray2;
        }

        /// <summary>
        /// Stores the profile numbers as a float array. WriteBackGroundMapStruct calls this whether
        /// or not ContainsProfileNumbers is set.
        /// </summary>
        private bool WriteBackGroundProfileNumbers(
            string sProjectNameIncoming,
            string sBackGroundMapNameIncoming,
            float[] ProfileNumbers,
            bool bStore) {
            operationSuccessful = this.GetBackGroundMapKeyAndIDnumber(
                sBackGroundMapNameIncoming,
                ref this.sKEY_BackGroundMapName);
            if (operationSuccessful) {
                this.StoreSingleSetting(
                    (sBackGroundMapFolderName + this.sKEY_BackGroundMapName + sBackGroundProfileNumbersFileName),
                    ProfileNumbers,
                    this.currentProjectFileName,
                    ref operationSuccessful,
                    bStore);
                if (operationSuccessful) {
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Every failure path gives an empty float array. ReadBackGroundMapStruct calls this only
        /// when ContainsProfileNumbers is true.
        /// </summary>
        private float[] ReadBackGroundProfileNumbers(string sProjectNameIncoming, string sBackGroundMapNameIncoming) {
            object obj1 = new object();
            string sProjectFileNameReply = "";
            operationSuccessful = this.GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref sProjectFileNameReply);
            operationSuccessful = this.GetBackGroundMapKeyAndIDnumber(
                sBackGroundMapNameIncoming,
                ref this.sKEY_BackGroundMapName);
            float[] numArray;
            if (operationSuccessful) {
                this.ReadSingleSetting(
                    sBackGroundMapFolderName + this.sKEY_BackGroundMapName + sBackGroundProfileNumbersFileName,
                    this.currentProjectFileName,
                    ref obj1,
                    ref operationSuccessful);
                if (operationSuccessful) {
                    try {
                        numArray = (float[])obj1;
                    }
                    catch (Exception exception) {
                        exception.ToString();
                        numArray = new float[0];
                    }
                }
                else {
                    return new float[0];
                }
            }
            else {
                return new float[0];
            }

            return numArray;
        }
    }
}
