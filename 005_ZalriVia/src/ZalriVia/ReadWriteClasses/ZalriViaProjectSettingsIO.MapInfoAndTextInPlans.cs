/*
 * Writes a project's map data and reads back text labels and a DXF layer list, all through
 * key/value settings in the project file. WriteXMLMapInfo gathers the header fields, string-line
 * layer names and per-surface triangle and point data into one ToAddStruct. Along the way it
 * writes string lines and background-map groups, built from string lines, surfaces and CG points,
 * through StoreStringLine and WriteBackGroundMapStruct. It then saves the gathered pairs with
 * StoreMultipleSettings, except when the map is written as a background map. Every public method
 * first resolves the project file with GetProjectFileNameAndIDnumberXMLMapInfo and records the
 * outcome in the shared static operationSuccessful. Store and read methods must use the same key
 * constants and value types.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using TorlaLin.Forms.MainMenu;
using Microsoft.DirectX;
using System.Windows.Forms.PropertyGridInternal;

using TorlaLin.HelpClasses;
using System.Drawing;
using ZalriVia.Business.Kinematics;
using ZalriVia.Business.Entities;
using ClassDefinitions;

namespace ZalriVia.ReadWriteClasses
{
    public partial class ZalriViaProjectSettingsIO
    {
        #region Write XML Map Info
        /// <summary>
        /// Storea singel instance of XMLMapInfo
        /// </summary>
        /// <param name="XMLMapInfoIncoming"></param>
        /// <returns></returns>
        public bool WriteXMLMapInfo(string sProjectNameIncoming, ref XML_Map_Info XMLMapInfoIncoming,TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, bool bPointAndLine,dVector3 dValueToSubtractFromEverything, bool asBackGroundMap, TorlaLin.Structs.ZalriViaBackGroundMapStruct[] mapStruct,bool mapStructAlreadySet)
        {
            // Any exception thrown anywhere below, including an out-of-range index when a key
            // array is shorter than the values placed in it, ends in the catch block and makes the
            // method return false without rethrowing.
            try
            {
                //Creates a struct containing key/value pairs within it. This feature is given in place to ease the task of the coder so that
                //he/she don't have to open a stream from a file and parse all the values one by one.
                ToAddStruct toAddStruct = new ToAddStruct(false);

                //Array storing all the string-line names
                AllstringLines = new string[0];

                //Getting the id of the project xml file and passing that to sProjectFilenameXMLMapInfo [ref]
                string sProjectFilenameXMLMapInfo = "";
                // The lookup fills sProjectFilenameXMLMapInfo by reference and stores its success
                // in the static operationSuccessful, which every public method in this class
                // overwrites. The return value at the end of the method is read from this same
                // field.
                ZalriViaProjectSettingsIO.operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref sProjectFilenameXMLMapInfo);

                if (ZalriViaProjectSettingsIO.operationSuccessful) // only carry on if the user has selected a file instead of cancelled
                {
                    
                    //Names of keys in keyValuePair-struct XMLMapInfo
                    object[] keyValuePairNames_XMLMapInfo = GetXMLmapInfoKeys();

                    //Values of XMLMapInfoIncoming
                    object[] keyValuePairValues_XMLMapInfo = new object[keyValuePairNames_XMLMapInfo.Length];
                    // Values are placed by position, so index 0 to 12 must line up with the order
                    // of the keys returned by GetXMLmapInfoKeys. That array must hold at least 13
                    // keys. If it holds fewer, the assignment throws and the catch block returns
                    // false.
                    keyValuePairValues_XMLMapInfo[0] = XMLMapInfoIncoming.ApplicationName;
                    keyValuePairValues_XMLMapInfo[1] = XMLMapInfoIncoming.Author;
                    keyValuePairValues_XMLMapInfo[2] = XMLMapInfoIncoming.DateCreated;
                    keyValuePairValues_XMLMapInfo[3] = XMLMapInfoIncoming.ManufacturerName;
                    keyValuePairValues_XMLMapInfo[4] = XMLMapInfoIncoming.ManufacturerURL;
                    keyValuePairValues_XMLMapInfo[5] = XMLMapInfoIncoming.ManufacturerVersion;
                    keyValuePairValues_XMLMapInfo[6] = XMLMapInfoIncoming.MeasuringUnit_Angle;
                    keyValuePairValues_XMLMapInfo[7] = XMLMapInfoIncoming.MeasuringUnit_Direction;
                    keyValuePairValues_XMLMapInfo[8] = XMLMapInfoIncoming.MeasuringUnit_Length;
                    keyValuePairValues_XMLMapInfo[9] = XMLMapInfoIncoming.ProjectDescription;
                    keyValuePairValues_XMLMapInfo[10] = XMLMapInfoIncoming.ProjectName;
                    keyValuePairValues_XMLMapInfo[11] = XMLMapInfoIncoming.TimeCreated;
                    keyValuePairValues_XMLMapInfo[12] = XMLMapInfoIncoming.XMLVersion;
                    
                    //Making the array that keeps track of the names of the line segement layers.
                    string[] stringLineLayerNames = new string[XMLMapInfoIncoming.stringLineLayerArray.Length];

                    // For each layer, the layer name, the names of its string lines and every
                    // string line itself are recorded. Each line name is added twice, once to the
                    // per-layer array stored under a key built from the layer name, and once to
                    // the running AllstringLines field that is reset at the top of the method.
                    for (int stringLineLayerArrayIndex = 0; stringLineLayerArrayIndex < XMLMapInfoIncoming.stringLineLayerArray.Length; stringLineLayerArrayIndex++)
                    {
                        //The above mentioned array is given the name of each individual line segment layer.
                        stringLineLayerNames[stringLineLayerArrayIndex] = XMLMapInfoIncoming.stringLineLayerArray[stringLineLayerArrayIndex].sName;
                        

                        //Creating an array that concerns the line segments within a specific layer
                        //It is then filled with the name of each line segment
                        string[] stringLineNamesInLayer = new string[XMLMapInfoIncoming.stringLineLayerArray[stringLineLayerArrayIndex].stringLinesInLayer.Length];
                        // StoreStringLine receives the same toAddStruct by reference, so anything
                        // it adds ends up in the single StoreMultipleSettings call at the end.
                        for (int stringLinesInLayerIndex = 0; stringLinesInLayerIndex < XMLMapInfoIncoming.stringLineLayerArray[stringLineLayerArrayIndex].stringLinesInLayer.Length; stringLinesInLayerIndex++)
                        {
                            //Adding the name of a line segment to that array
                            stringLineNamesInLayer[stringLinesInLayerIndex] = XMLMapInfoIncoming.stringLineLayerArray[stringLineLayerArrayIndex].stringLinesInLayer[stringLinesInLayerIndex].sName;

                            //Sending the current line segment to be stored in its own file.
                            StoreStringLine(sProjectNameIncoming, XMLMapInfoIncoming.stringLineLayerArray[stringLineLayerArrayIndex].stringLinesInLayer[stringLinesInLayerIndex], ref toAddStruct, sProjectFilenameXMLMapInfo);

                            //adding the name of the line segment to the main array of all names
                            AllstringLines = UsefulArrayMethods.ExpandArray(AllstringLines, XMLMapInfoIncoming.stringLineLayerArray[stringLineLayerArrayIndex].stringLinesInLayer[stringLinesInLayerIndex].sName);
                        }

                        //Bundling the line segement names of the current line segment layer into the keyvaluepairs
                        toAddStruct.Add(sTringlinesInLayer + stringLineLayerNames[stringLineLayerArrayIndex], stringLineNamesInLayer);
                    }


                    //Adding the newly created arrays of containing line segment layer names and all line segment names to the keyvalue pairs
                    toAddStruct.Add(sAllStringLineNames, AllstringLines);
                    // The layer-name array is saved as its own key so that a reader can rebuild
                    // each per-layer key by joining the layer prefix with each stored name.
                    toAddStruct.Add(sStringLineLayerArrayNames, stringLineLayerNames);

                    //Adding remaining data to the keyvaluepairs
                    toAddStruct.Add(keyValuePairNames_XMLMapInfo, keyValuePairValues_XMLMapInfo);
                    
                    //Making an array that stores all surface data that needs to be loaded via the keyvaluepairs
                    string[] sSurfacesNames = new string[XMLMapInfoIncoming.surfaceArray.Length];


                    // Exactly one of three paths runs. With bPointAndLine and not asBackGroundMap,
                    // all lines and CG points go into a single combined group. With bPointAndLine
                    // and asBackGroundMap, each string line gets its own group and the CG points
                    // get a separate one. With neither, only a CG-point group is written, and only
                    // when there are more than one CG point.
                    if (bPointAndLine && !asBackGroundMap)
                    {
                        // With mapStructAlreadySet, the prepared mapStruct entries are written as
                        // they are. The string lines and CG points in XMLMapInfoIncoming are not
                        // used in this branch.
                        if (mapStructAlreadySet)
                        {
                            for (int i = 0; i < mapStruct.Length; i++)
                            {
                                // Entries without coordinates are skipped. The final true argument
                                // goes only to the last array index, and only if that entry has
                                // points. Example with three entries where entry 1 is empty: entry
                                // 0 is written with false, entry 1 is skipped, and entry 2 is
                                // written with true.
                                if (mapStruct[i].dVectorArray.Length != 0)
                                {
                                    if (i == mapStruct.Length-1)
                                    {
                                        WriteBackGroundMapStruct(sProjectNameIncoming, mapStruct[i], true, true,  mainMenuFormIncoming);
                                    }
                                    else
                                    {
                                        WriteBackGroundMapStruct(sProjectNameIncoming, mapStruct[i], true, false, mainMenuFormIncoming);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This is only the initial capacity. The list grows past 20000 names
                            // when more line points and CG points are collected.
                            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>(20000);
                            // The group is named after the project with "Lines" appended. All
                            // string lines and CG points from this path are gathered into it and
                            // written at most once.
                            TorlaLin.Structs.ZalriViaBackGroundMapStruct group = new TorlaLin.Structs.ZalriViaBackGroundMapStruct(sProjectNameIncoming + "Lines", TorlaLin.Structs.TypeOfBackGround.LinesReadFromXMLFile);
                            group.WithLines = true;
                            // The jagged array has two rows. Row 0 holds the first point index of
                            // each string line in the group's dVectorArray, and row 1 holds the
                            // last point index. Both rows are sized once the number of string
                            // lines is known.
                            group.iStart_StopLinesArray = new int[2][];

                            //if theres no string lines and theres a surface
                            if (XMLMapInfoIncoming.stringLinesTemp == null && XMLMapInfoIncoming.surfaceArray.Length != 0)
                            {
                                //theres a surface but no string lines. we need to make a string line.
                                XMLMapInfoIncoming.stringLinesTemp = new TorlaLin.HelpClasses.StringLines[1];
                                // When a surface exists but no string lines do, a single string
                                // line is made from the points of surfaceArray[0] only. Any
                                // further surfaces do not contribute points here.
                                XMLMapInfoIncoming.stringLinesTemp[0] = new TorlaLin.HelpClasses.StringLines();
                                XMLMapInfoIncoming.stringLinesTemp[0].dVectorWithProfileNumber = new ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[XMLMapInfoIncoming.surfaceArray[0].vPointsArray.Length];

                                for (int i = 0; i < XMLMapInfoIncoming.surfaceArray[0].vPointsArray.Length; i++)
                                {
                                    XMLMapInfoIncoming.stringLinesTemp[0].dVectorWithProfileNumber[i] = new dVector3_W_Profilenumber();
                                    // The axes are rotated while copying: X takes the surface Z, Y
                                    // takes the surface X and Z takes the surface Y. A surface
                                    // point (X=1, Y=2, Z=3) becomes the coordinate (3, 1, 2).
                                    XMLMapInfoIncoming.stringLinesTemp[0].dVectorWithProfileNumber[i].dCoordinate.X = XMLMapInfoIncoming.surfaceArray[0].vPointsArray[i].Z;
                                    XMLMapInfoIncoming.stringLinesTemp[0].dVectorWithProfileNumber[i].dCoordinate.Y = XMLMapInfoIncoming.surfaceArray[0].vPointsArray[i].X;
                                    XMLMapInfoIncoming.stringLinesTemp[0].dVectorWithProfileNumber[i].dCoordinate.Z = XMLMapInfoIncoming.surfaceArray[0].vPointsArray[i].Y;
                                }
                            }

                            //theres string lines. create group from string lines.
                            if (XMLMapInfoIncoming.stringLinesTemp != null)
                            {
                                // There is one start/stop slot per string line, so index i in both
                                // rows refers to stringLinesTemp[i].
                                group.iStart_StopLinesArray[0] = new int[XMLMapInfoIncoming.stringLinesTemp.Length];
                                group.iStart_StopLinesArray[1] = new int[XMLMapInfoIncoming.stringLinesTemp.Length];

                                //for each string line
                                for (int i = 0; i < XMLMapInfoIncoming.stringLinesTemp.Length; i++)
                                {
                                    //this is the first index where the points for this string line are available
                                    int idx = group.dVectorArray.Length;

                                    //theres cg points for this string line
                                    if (XMLMapInfoIncoming.stringLinesTemp[i].OriginalCoordinates.Count == XMLMapInfoIncoming.stringLinesTemp[i].Codes.Count &&
                                        XMLMapInfoIncoming.stringLinesTemp[i].OriginalCoordinates.Count == XMLMapInfoIncoming.stringLinesTemp[i].CoordinateNames.Count &&
                                        XMLMapInfoIncoming.stringLinesTemp[i].Codes.Count > 0)
                                    {
                                        // This branch runs only when OriginalCoordinates, Codes
                                        // and CoordinateNames all have the same non-zero count,
                                        // which keeps the three lists index-aligned. Otherwise the
                                        // profile-number points in the else branch are used
                                        // instead.
                                        for (int j = 0; j < XMLMapInfoIncoming.stringLinesTemp[i].Codes.Count; j++)
                                        {
                                            // Each point name joins the coordinate name and its
                                            // code with one space, so a name "A" with code "B"
                                            // gives "A B". The names list grows in the same order
                                            // as the coordinates added to the group.
                                            names.Add(XMLMapInfoIncoming.stringLinesTemp[i].CoordinateNames[j] + " " + XMLMapInfoIncoming.stringLinesTemp[i].Codes[j]);
                                            // These original coordinates are added without
                                            // dValueToSubtractFromEverything, unlike the points in
                                            // the else branch.
                                            group.AddCoordinate(XMLMapInfoIncoming.stringLinesTemp[i].OriginalCoordinates[j]);
                                        }
                                        // The range is read from dVectorArray's length before and
                                        // after this line's points are added. For a first line of
                                        // 4 points the range is 0 to 3. A following line of 2
                                        // points then gets 4 to 5.
                                        group.iStart_StopLinesArray[0][i] = idx;
                                        group.iStart_StopLinesArray[1][i] = group.dVectorArray.Length - 1;
                                    }
                                    else //only string line points
                                    {
                                        for (int j = 0; j < XMLMapInfoIncoming.stringLinesTemp[i].dVectorWithProfileNumber.Length; j++)
                                        {
                                            // The offset is combined into each point through
                                            // dVector3.Add and written back into stringLinesTemp,
                                            // so the caller's XMLMapInfo holds the shifted
                                            // coordinates afterwards.
                                            XMLMapInfoIncoming.stringLinesTemp[i].dVectorWithProfileNumber[j].dCoordinate = dVector3.Add(XMLMapInfoIncoming.stringLinesTemp[i].dVectorWithProfileNumber[j],dValueToSubtractFromEverything);
                                        }
                                        group.AddCoordinate(XMLMapInfoIncoming.stringLinesTemp[i].dVectorWithProfileNumber);
                                        // Only this branch records a colour per string line. The
                                        // CG-code branch above adds coordinates and names but no
                                        // RGB values.
                                        group.AddRGB(XMLMapInfoIncoming.stringLinesTemp[i].R, XMLMapInfoIncoming.stringLinesTemp[i].G, XMLMapInfoIncoming.stringLinesTemp[i].B);
                                        group.iStart_StopLinesArray[0][i] = idx;
                                        group.iStart_StopLinesArray[1][i] = group.dVectorArray.Length - 1;
                                    }
                                }
                            }



                            //theres CG points.
                            if (XMLMapInfoIncoming.CgPointsList.Count == 1)
                                XMLMapInfoIncoming.CgPointsList.Add(XMLMapInfoIncoming.CgPointsList[0]);
                            // The duplication just above turns a single CG point into two entries,
                            // so a list of one reaches this block with a count of 2.
                            if (XMLMapInfoIncoming.CgPointsList.Count > 1)
                            {
                                //theres no lines, so CG-points only.
                                if (group.dVectorArray.Length == 0)
                                    group.WithLines = false;

                                // CG point names are appended after any line point names, in the
                                // same order their coordinates are added just below.
                                for (int i = 0; i < XMLMapInfoIncoming.CgPointsList.Count; i++)
                                    names.Add(XMLMapInfoIncoming.CgPointsList[i].Name);

                                // CG points are added both to the single-coordinate list and to
                                // the coordinate array. AddRGB(255, 255, 255) gives them white.
                                group.AddToSingleCoordinateList(XMLMapInfoIncoming.CgPointsList);
                                group.AddCoordinate(XMLMapInfoIncoming.CgPointsList);
                                group.AddRGB(255, 255, 255);
                            }

                            // The name array is built only after lines and CG points have both
                            // been added, so it covers every point gathered in this branch.
                            group.sNameOfPoints = names.ToArray();

                            // Nothing is written when neither string lines nor CG points added any
                            // coordinate.
                            if (group.dVectorArray.Length != 0) //else: no lines read && no CG-points read
                                WriteBackGroundMapStruct(sProjectNameIncoming, group, true, true,  mainMenuFormIncoming);
                        }
                    }
                    else if (bPointAndLine & asBackGroundMap)
                    {
                        // Unlike the first path, every mapStruct entry is written here, including
                        // entries without coordinates. The last index gets true. Each entry is
                        // disposed right after it is written, so the caller must not use the
                        // array's structs afterwards.
                        if (mapStructAlreadySet)
                        {
                            for (int i = 0; i < mapStruct.Length; i++)
                            {
                                if (mapStruct.Length - 1 == i)
                                {
                                    WriteBackGroundMapStruct(sProjectNameIncoming, mapStruct[i], true, true,  mainMenuFormIncoming);
                                }
                                else
                                {
                                    WriteBackGroundMapStruct(sProjectNameIncoming, mapStruct[i], true, false, mainMenuFormIncoming);

                                }
                                mapStruct[i].Dispose();
                            }
                        }
                        else
                        {
                            TorlaLin.Structs.ZalriViaBackGroundMapStruct group = new TorlaLin.Structs.ZalriViaBackGroundMapStruct("dummy", TorlaLin.Structs.TypeOfBackGround.LinesMadeInZalriVia);

                            //theres no string lines at all, but a surface.
                            if (XMLMapInfoIncoming.stringLinesTemp == null && XMLMapInfoIncoming.surfaceArray.Length != 0)
                            {
                                //theres a surface but no string lines. we need to make a string line.
                                XMLMapInfoIncoming.stringLinesTemp = new TorlaLin.HelpClasses.StringLines[1];
                                // This is the same surface-to-string-line conversion as in the
                                // first path, with the same axis rotation. Only surfaceArray[0] is
                                // used.
                                XMLMapInfoIncoming.stringLinesTemp[0] = new TorlaLin.HelpClasses.StringLines();
                                XMLMapInfoIncoming.stringLinesTemp[0].dVectorWithProfileNumber = new ZalriVia.Business.Kinematics.dVector3_W_Profilenumber[XMLMapInfoIncoming.surfaceArray[0].vPointsArray.Length];

                                for (int i = 0; i < XMLMapInfoIncoming.surfaceArray[0].vPointsArray.Length; i++)
                                {
                                    XMLMapInfoIncoming.stringLinesTemp[0].dVectorWithProfileNumber[i] = new dVector3_W_Profilenumber();
                                    XMLMapInfoIncoming.stringLinesTemp[0].dVectorWithProfileNumber[i].dCoordinate.X = XMLMapInfoIncoming.surfaceArray[0].vPointsArray[i].Z;
                                    XMLMapInfoIncoming.stringLinesTemp[0].dVectorWithProfileNumber[i].dCoordinate.Y = XMLMapInfoIncoming.surfaceArray[0].vPointsArray[i].X;
                                    XMLMapInfoIncoming.stringLinesTemp[0].dVectorWithProfileNumber[i].dCoordinate.Z = XMLMapInfoIncoming.surfaceArray[0].vPointsArray[i].Y;
                                }
                            }


                            // A fresh group object is reused for every string line in the loop
                            // below. Its name, type and line range are set again on each pass.
                            group = new TorlaLin.Structs.ZalriViaBackGroundMapStruct("Dummy", TorlaLin.Structs.TypeOfBackGround.LinesMadeInZalriVia);

                            //theres string lines.
                            if (XMLMapInfoIncoming.stringLinesTemp != null)
                            {
                                for (int i = 0; i < XMLMapInfoIncoming.stringLinesTemp.Length; i++)
                                {
                                    // Once line i-1 has been written, its slot in stringLinesTemp
                                    // is set to null, so after the loop only the last string line
                                    // is still referenced there.
                                    if (i > 0)
                                        XMLMapInfoIncoming.stringLinesTemp[i - 1] = null;

                                    // Each string line becomes its own background map named after
                                    // the line. DoesBackGroundMapAlreadyExist and
                                    // DeleteBackGroundMap use that name as the key.
                                    group.sName = XMLMapInfoIncoming.stringLinesTemp[i].sName;
                                    group.typeOfBackGound = TorlaLin.Structs.TypeOfBackGround.LinesReadFromXMLFile;
                                    group.WithLines = true;
                                    // There is a single start/stop pair because each group here
                                    // holds exactly one line. It is filled once the coordinates
                                    // have been added.
                                    group.iStart_StopLinesArray = new int[2][];
                                    group.iStart_StopLinesArray[0] = new int[1];
                                    group.iStart_StopLinesArray[1] = new int[1];



                                    //the lines contains profile numbers..
                                    for (int j = 0; j < XMLMapInfoIncoming.stringLinesTemp[i].dVectorWithProfileNumber.Length; j++)
                                    {
                                        // The scan stops at the first non-zero profile number. A
                                        // line whose profile numbers are all 0 leaves
                                        // ContainsProfileNumbers as it was and adds no profile
                                        // numbers below.
                                        if (XMLMapInfoIncoming.stringLinesTemp[i].dVectorWithProfileNumber[j].dProfileNumber != 0)
                                        {
                                            group.ContainsProfileNumbers = true;
                                            break;
                                        }
                                    }
                                    List<string> names = new List<string>(XMLMapInfoIncoming.stringLinesTemp[i].dVectorWithProfileNumber.Length);
                                    for (int j = 0; j < XMLMapInfoIncoming.stringLinesTemp[i].dVectorWithProfileNumber.Length; j++)
                                    {
                                       
                                        // Points in a per-line group are named by their index
                                        // within the line, so a line of 3 points gets the names
                                        // "0", "1" and "2".
                                        names.Add(j.ToString());
                                        // The offset is applied in place here too, so the line's
                                        // points in XMLMapInfoIncoming are changed before
                                        // AddCoordinate copies them into the group.
                                        XMLMapInfoIncoming.stringLinesTemp[i].dVectorWithProfileNumber[j].dCoordinate = dVector3.Add(XMLMapInfoIncoming.stringLinesTemp[i].dVectorWithProfileNumber[j], dValueToSubtractFromEverything);
                                        
                                        if (group.ContainsProfileNumbers)
                                        {
                                            group.AddProfileNumber(XMLMapInfoIncoming.stringLinesTemp[i].dVectorWithProfileNumber[j].dProfileNumber);
                                        }
                                    }
                                    group.sNameOfPoints = names.ToArray();

                                    // The coordinates are added only after the offset loop, so the
                                    // group receives the shifted points. The line's own R, G and B
                                    // become the group colour.
                                    group.AddCoordinate(XMLMapInfoIncoming.stringLinesTemp[i].dVectorWithProfileNumber);
                                    group.AddRGB(XMLMapInfoIncoming.stringLinesTemp[i].R, XMLMapInfoIncoming.stringLinesTemp[i].G, XMLMapInfoIncoming.stringLinesTemp[i].B);
                                    // The line range starts at 0 and ends at the last index of
                                    // dVectorArray. A line of 5 points therefore gets the range 0
                                    // to 4.
                                    group.iStart_StopLinesArray[0][0] = 0;
                                    group.iStart_StopLinesArray[1][0] = group.dVectorArray.Length - 1;

                                    // An existing background map with the same name is deleted
                                    // first, so writing the map again replaces the earlier copy
                                    // instead of adding a second one.
                                    if (DoesBackGroundMapAlreadyExist(group.sName, sProjectNameIncoming))
                                    {
                                        DeleteBackGroundMap(sProjectNameIncoming, group.sName, false);
                                    }
                                    // True is passed only on the last string line, and only when
                                    // no CG-point group will follow. When CG points exist, the
                                    // final true comes from the points group written further down.
                                    if (i >= XMLMapInfoIncoming.stringLinesTemp.Length-1 && XMLMapInfoIncoming.CgPointsList.Count < 1)
                                    {
                                        //If no CG-points need to be added and this is the last loop -> write with zoompan
                                        WriteBackGroundMapStruct(sProjectNameIncoming, group, true, true,  mainMenuFormIncoming);
                                    }
                                    else
                                    {
                                        //If more loops are upcoming (because there are CG-points to be added), dont set zoompan.
                                        WriteBackGroundMapStruct(sProjectNameIncoming, group, true, false,  mainMenuFormIncoming);
                                    }
                                    // The group is disposed and its resources reset before the
                                    // next pass fills the same object with the next line.
                                    group.Dispose();
                                    group.ResetResources();
                                }
                            }


                            //theres CG points.
                            group = new TorlaLin.Structs.ZalriViaBackGroundMapStruct("Points", TorlaLin.Structs.TypeOfBackGround.PointsReadFromFile);
                            // CG points get their own group named "Points", without lines. It is
                            // written only when the list is non-empty, so a single CG point is
                            // enough on this path, while the first path needs two after
                            // duplication.
                            group.WithLines = false;
                            
                            if (XMLMapInfoIncoming.CgPointsList.Count > 0)
                            {
                                // On this freshly constructed group the names are taken from
                                // CgPointsList in list order. The else branch appends them to
                                // names already present.
                                if (group.sNameOfPoints == null)
                                {
                                    group.sNameOfPoints = new string[XMLMapInfoIncoming.CgPointsList.Count];
                                    for (int i = 0; i < XMLMapInfoIncoming.CgPointsList.Count; i++)
                                    {
                                        group.sNameOfPoints[i] = XMLMapInfoIncoming.CgPointsList[i].Name;
                                    }
                                }
                                else
                                {
                                    string[] addNames = new string[XMLMapInfoIncoming.CgPointsList.Count];
                                    for (int i = 0; i < addNames.Length; i++)
                                    {
                                        addNames[i] = XMLMapInfoIncoming.CgPointsList[i].Name;
                                    }
                                    group.sNameOfPoints = UsefulArrayMethods.ExpandArray(group.sNameOfPoints, addNames);
                                }
                                // The points go into both the single-coordinate list and the
                                // coordinate array, matching the order of sNameOfPoints. Unlike
                                // the other CG-point groups, no colour is added here.
                                group.AddToSingleCoordinateList(XMLMapInfoIncoming.CgPointsList);
                                group.AddCoordinate(XMLMapInfoIncoming.CgPointsList);
                                WriteBackGroundMapStruct(sProjectNameIncoming, group, true, true, mainMenuFormIncoming);
                            }

                            // Dispose runs whether or not the points group was written.
                            group.Dispose();

                            // The caller's CgPointsList is emptied once this path has used it.
                            XMLMapInfoIncoming.CgPointsList.Clear();

                        }

                    }

                    else if (XMLMapInfoIncoming.CgPointsList.Count > 1)
                    {
                        //theres CG points.
                        TorlaLin.Structs.ZalriViaBackGroundMapStruct group = new TorlaLin.Structs.ZalriViaBackGroundMapStruct("Points", TorlaLin.Structs.TypeOfBackGround.LinesReadFromXMLFile);
                        // This runs only when bPointAndLine is false and there are at least two CG
                        // points. The group is named "Points", is always written with the final
                        // true argument, and its point names come from CgPointsList in list order.
                        if (group.sNameOfPoints == null)
                        {
                            group.sNameOfPoints = new string[XMLMapInfoIncoming.CgPointsList.Count];
                            for (int i = 0; i < XMLMapInfoIncoming.CgPointsList.Count; i++)
                            {
                                group.sNameOfPoints[i] = XMLMapInfoIncoming.CgPointsList[i].Name;
                            }
                        }
                        else
                        {
                            string[] addnames = new string[XMLMapInfoIncoming.CgPointsList.Count];
                            for (int i = 0; i < addnames.Length; i++)
                            {
                                addnames[i] = XMLMapInfoIncoming.CgPointsList[i].Name;
                            }

                            group.sNameOfPoints = UsefulArrayMethods.ExpandArray(group.sNameOfPoints, addnames);
                        }
                        // As in the other CG-point paths, coordinates are added to both lists in
                        // the order of their names. The colour is white.
                        group.AddToSingleCoordinateList(XMLMapInfoIncoming.CgPointsList);
                        group.AddCoordinate(XMLMapInfoIncoming.CgPointsList);
                        group.AddRGB(255, 255, 255);
                        WriteBackGroundMapStruct(sProjectNameIncoming, group, true, true,  mainMenuFormIncoming);
                    }

                    //For loop adding all information about all surfaces in the keyvaluepairs
                    for (int surfacesIndex = 0; surfacesIndex < XMLMapInfoIncoming.surfaceArray.Length; surfacesIndex++)
                    {
                        //Getting the name of the surface for later use in file name creation
                        sSurfacesNames[surfacesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].Name;

                        //Names of keys in keyValuePair-struct surface with corresponding id
                        keyValuePairNames_XMLMapInfo = GetSurfaceInfoKeys(XMLMapInfoIncoming.surfaceArray[surfacesIndex].Name);

                        // Each surface's own background-map structs are written in order. Only the
                        // last one gets true. For three structs, j = 0 and 1 satisfy Length > j +
                        // 1 and get false, and j = 2 gets true.
                        for (int j = 0; j < XMLMapInfoIncoming.surfaceArray[surfacesIndex].backGroundMapStructArray.Length; j++)
                        {
                            if (XMLMapInfoIncoming.surfaceArray[surfacesIndex].backGroundMapStructArray.Length > j + 1)
                            {
                                WriteBackGroundMapStruct(sProjectNameIncoming, XMLMapInfoIncoming.surfaceArray[surfacesIndex].backGroundMapStructArray[j], true, false, mainMenuFormIncoming);
                            }
                            else
                            {
                                WriteBackGroundMapStruct(sProjectNameIncoming, XMLMapInfoIncoming.surfaceArray[surfacesIndex].backGroundMapStructArray[j], true, true, mainMenuFormIncoming);
                            }
                        }

                        #region Convert struct into TorlaLin.HelpClasses.arrays for faster storing, ie storing in primary format (int,float,string etc...)

                        //Array storing the data from SurfaceArray[i].zalriViaTriangels[]
                        int[] zalriViaTriangels_brushToDrawR = new int[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        int[] zalriViaTriangels_brushToDrawG = new int[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        int[] zalriViaTriangels_brushToDrawB = new int[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        float[] zalriViaTriangels_fAngleFromLightDirection = new float[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        float[] zalriViaTriangels_fBarryCenterDistanceFromCamera = new float[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        int[] zalriViaTriangels_iEasternMostPoint = new int[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        int[] zalriViaTriangels_iNorthernMostPoint = new int[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        int[] zalriViaTriangels_iSouthernMostPoint = new int[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        int[] zalriViaTriangels_iWesternMostPoint = new int[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        int[] zalriViaTriangels_Number_First_Point = new int[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        int[] zalriViaTriangels_Number_Second_Point = new int[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        int[] zalriViaTriangels_Number_Third_Point = new int[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        float[] zalriViaTriangels_vBarryCenter_X = new float[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        float[] zalriViaTriangels_vBarryCenter_Y = new float[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        float[] zalriViaTriangels_vBarryCenter_Z = new float[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        float[] zalriViaTriangels_vNormal_X = new float[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        float[] zalriViaTriangels_vNormal_Y = new float[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        float[] zalriViaTriangels_vNormal_Z = new float[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        int[] zalriViaTriangels_iNumberInSurfaceFaces = new int[XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length];
                        // Each triangle field is split into its own primitive array indexed by
                        // triangle number. For one surface, entry k of every array describes
                        // triangle k, so all twenty arrays must keep the same length and order.
                        for (int zalriViaTrianglesIndex = 0; zalriViaTrianglesIndex < XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels.Length; zalriViaTrianglesIndex++)
                        {
                            // The brush colour is saved as three separate int arrays for R, G and
                            // B. The brush itself is not stored.
                            zalriViaTriangels_brushToDrawR[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].brushToDraw.Color.R;
                            zalriViaTriangels_brushToDrawG[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].brushToDraw.Color.G;
                            zalriViaTriangels_brushToDrawB[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].brushToDraw.Color.B;
                            zalriViaTriangels_fAngleFromLightDirection[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].fAngleFromLightDirection;
                            zalriViaTriangels_fBarryCenterDistanceFromCamera[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].fBarryCenterDistanceFromCamera;
                            zalriViaTriangels_iEasternMostPoint[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].iEasternMostPoint;
                            zalriViaTriangels_iNorthernMostPoint[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].iNorthernMostPoint;
                            zalriViaTriangels_iSouthernMostPoint[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].iSouthernMostPoint;
                            zalriViaTriangels_iWesternMostPoint[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].iWesternMostPoint;
                            zalriViaTriangels_Number_First_Point[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].Number_First_Point;
                            zalriViaTriangels_Number_Second_Point[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].Number_Second_Point;
                            zalriViaTriangels_Number_Third_Point[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].Number_Third_Point;
                            // Barycentre and normal vectors are split into separate X, Y and Z
                            // float arrays so they can be stored as primitive arrays.
                            zalriViaTriangels_vBarryCenter_X[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].vBarryCenter.X;
                            zalriViaTriangels_vBarryCenter_Y[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].vBarryCenter.Y;
                            zalriViaTriangels_vBarryCenter_Z[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].vBarryCenter.Z;
                            zalriViaTriangels_vNormal_X[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].vNormal.X;
                            zalriViaTriangels_vNormal_Y[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].vNormal.Y;
                            zalriViaTriangels_vNormal_Z[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].vNormal.Z;
                            zalriViaTriangels_iNumberInSurfaceFaces[zalriViaTrianglesIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].zalriViaTriangels[zalriViaTrianglesIndex].iNumberInSurfaceFaces;
                        }

                        //Array storing the data from SurfaceArray[i].vPointsArray[]
                        float[] vPointsArray_X = new float[XMLMapInfoIncoming.surfaceArray[surfacesIndex].vPointsArray.Length];
                        float[] vPointsArray_Y = new float[XMLMapInfoIncoming.surfaceArray[surfacesIndex].vPointsArray.Length];
                        float[] vPointsArray_Z = new float[XMLMapInfoIncoming.surfaceArray[surfacesIndex].vPointsArray.Length];
                        // Surface points are copied axis for axis here. There is no rotation,
                        // unlike the surface-to-string-line conversion used for background maps.
                        for (int vPointsArrayIndex = 0; vPointsArrayIndex < XMLMapInfoIncoming.surfaceArray[surfacesIndex].vPointsArray.Length; vPointsArrayIndex++)
                        {
                            vPointsArray_X[vPointsArrayIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].vPointsArray[vPointsArrayIndex].X;
                            vPointsArray_Y[vPointsArrayIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].vPointsArray[vPointsArrayIndex].Y;
                            vPointsArray_Z[vPointsArrayIndex] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].vPointsArray[vPointsArrayIndex].Z;
                        }


                        #endregion

                        //Array storing all keyvaluepairvalues for a particular surface (With ID appended)
                        keyValuePairValues_XMLMapInfo = new Object[keyValuePairNames_XMLMapInfo.Length];
                        // Positions 0 to 29 must match the key order returned by
                        // GetSurfaceInfoKeys for this surface name. That call must return at least
                        // 30 keys, or the assignment throws and the method returns false.
                        keyValuePairValues_XMLMapInfo[0] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].dEasternMostPoint;
                        keyValuePairValues_XMLMapInfo[1] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].dHighestPoint;
                        keyValuePairValues_XMLMapInfo[2] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].dLowestPoint;
                        keyValuePairValues_XMLMapInfo[3] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].dNorthernMostPoint;
                        keyValuePairValues_XMLMapInfo[4] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].dSouthernMostPoint;
                        keyValuePairValues_XMLMapInfo[5] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].dWesternMostPoint;
                        // Positions 6 to 23 hold the per-triangle arrays built above, and
                        // positions 24 to 26 hold the point coordinates split by axis.
                        keyValuePairValues_XMLMapInfo[6] = zalriViaTriangels_brushToDrawR;
                        keyValuePairValues_XMLMapInfo[7] = zalriViaTriangels_brushToDrawG;
                        keyValuePairValues_XMLMapInfo[8] = zalriViaTriangels_brushToDrawB;
                        keyValuePairValues_XMLMapInfo[9] = zalriViaTriangels_fAngleFromLightDirection;
                        keyValuePairValues_XMLMapInfo[10] = zalriViaTriangels_fBarryCenterDistanceFromCamera;
                        keyValuePairValues_XMLMapInfo[11] = zalriViaTriangels_iEasternMostPoint;
                        keyValuePairValues_XMLMapInfo[12] = zalriViaTriangels_iNorthernMostPoint;
                        keyValuePairValues_XMLMapInfo[13] = zalriViaTriangels_iSouthernMostPoint;
                        keyValuePairValues_XMLMapInfo[14] = zalriViaTriangels_iWesternMostPoint;
                        keyValuePairValues_XMLMapInfo[15] = zalriViaTriangels_Number_First_Point;
                        keyValuePairValues_XMLMapInfo[16] = zalriViaTriangels_Number_Second_Point;
                        keyValuePairValues_XMLMapInfo[17] = zalriViaTriangels_Number_Third_Point;
                        keyValuePairValues_XMLMapInfo[18] = zalriViaTriangels_vBarryCenter_X;
                        keyValuePairValues_XMLMapInfo[19] = zalriViaTriangels_vBarryCenter_Y;
                        keyValuePairValues_XMLMapInfo[20] = zalriViaTriangels_vBarryCenter_Z;
                        keyValuePairValues_XMLMapInfo[21] = zalriViaTriangels_vNormal_X;
                        keyValuePairValues_XMLMapInfo[22] = zalriViaTriangels_vNormal_Y;
                        keyValuePairValues_XMLMapInfo[23] = zalriViaTriangels_vNormal_Z;
                        keyValuePairValues_XMLMapInfo[24] = vPointsArray_X;
                        keyValuePairValues_XMLMapInfo[25] = vPointsArray_Y;
                        keyValuePairValues_XMLMapInfo[26] = vPointsArray_Z;
                        // The surface's face and neighbour arrays are stored as they are, without
                        // being split like the triangle fields.
                        keyValuePairValues_XMLMapInfo[27] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].iSurfaceFaces;
                        keyValuePairValues_XMLMapInfo[28] = XMLMapInfoIncoming.surfaceArray[surfacesIndex].iSurfaceFacesNeighbours;
                        keyValuePairValues_XMLMapInfo[29] = zalriViaTriangels_iNumberInSurfaceFaces;

                        //Both adding the key values and making the keyvalues ready for when the file is saved. 
                        toAddStruct.Add(keyValuePairNames_XMLMapInfo, keyValuePairValues_XMLMapInfo);

                        // The DXF layer index is saved separately under a key made of the
                        // dxfLayerIndex prefix and the surface name, so each surface name must be
                        // unique to keep its key distinct.
                        int dxf = XMLMapInfoIncoming.surfaceArray[surfacesIndex].dxfLayerIndex;
                        toAddStruct.Add(dxfLayerIndex + XMLMapInfoIncoming.surfaceArray[surfacesIndex].Name, dxf);
                        
                    }

                    //Adding the keyvaluepair containing the the names of the surfaces that have been created
                    toAddStruct.Add(sSurfacesNamesFileName, sSurfacesNames);

                    //Store all multiple settings 
                    if (!(asBackGroundMap))
                    {
                        // Header, string-line, surface and DXF pairs are written to the project
                        // file only when not writing as a background map. StoreMultipleSettings
                        // updates operationSuccessful by reference, which then becomes the return
                        // value.
                        StoreMultipleSettings(toAddStruct.KeyArray, toAddStruct.ValueArray, sProjectFilenameXMLMapInfo, ref operationSuccessful);
                    }
                    // The main menu is told to refresh its map info after every successful lookup,
                    // whether or not the key/value pairs were stored.
                    mainMenuFormIncoming.SetXMLMapInfo();


                    return ZalriViaProjectSettingsIO.operationSuccessful;
                }
                // Reached only when the project file lookup failed, before anything was written.
                return false;

            }
            catch (Exception e)
            {
                e.ToString();
                System.GC.GetTotalMemory(false).ToString();
                // Any failure inside the try block is reported only as false.
                return false;
            }
		   
        }

        #endregion


        #region TextInPlans
        /// <summary>
        /// Read and return List<TextInPlansClass> from xml file.
        /// Method is used in the form "TorlaLin.Forms.MainMenu.InitFromPC" for reading TextInPlansClasses.
        /// </summary>
        /// <returns>List<TextInPlansClass></returns>
        public List<TextInPlansClass> ReadTextInPlans(string sProjectNameIncoming)
        {
            //filename of XML file
            string filename = "";
            // The file name comes from the same lookup that the write methods use, so text labels
            // are read from the file that StoreTextInPlans wrote to.
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filename);

            //create object for storing data
            object outputObject = new object();
            // settingFound is reused for each key read below. The count key decides whether a list
            // is built at all.
            bool settingFound = false;

            //try to read data from XML file
            ReadSingleSetting(textInPlansClassLength, filename, ref outputObject, ref settingFound);
            // A missing count gives an empty list. A stored count of 0 also gives an empty list,
            // but through the loop running zero times.
            if (settingFound)
            {
                //assign correct datatype
                int size = (int)outputObject;
                //create List
                List<TextInPlansClass> plans = new List<TextInPlansClass>(size);

                //fill up list with TextInPlansClasses
                for (int i = 0; i < size; ++i)
                {
                    //prepar new class
                    TextInPlansClass newTextInPlansClass = new TextInPlansClass();

                    //read and set values into newTextInPlansClass
                    //index to look for in xml layer
                    ReadSingleSetting(indexLayerText + i.ToString(), filename, ref outputObject, ref settingFound);
                    // Only the layer index is checked for presence. Every other field is unboxed
                    // straight from outputObject, so its stored type must match the cast used
                    // here.
                    if (settingFound)
                    {
                        newTextInPlansClass.IndexDXFLayer = (int)outputObject;
                    }

                    //color of text
                    //color red
                    ReadSingleSetting(textInPlansColorR + i.ToString(), filename, ref outputObject, ref settingFound);
                    // StoreTextInPlans stores Color.R, G and B as bytes, and a boxed value can
                    // only be unboxed to its exact type, so it is read back as byte and then
                    // widened to int for Color.FromArgb.
                    int r = (byte)outputObject;
                    //color green
                    ReadSingleSetting(textInPlansColorG + i.ToString(), filename, ref outputObject, ref settingFound);
                    int g = (byte)outputObject;
                    //color blue
                    ReadSingleSetting(textInPlansColorB + i.ToString(), filename, ref outputObject, ref settingFound);
                    int b = (byte)outputObject;
                    newTextInPlansClass.Color = Color.FromArgb(r, g, b);

                    //Font of text. Using size 1, because this is only for saving. We save and use the original's font size
                    ReadSingleSetting(textInPlansFontFamilyAsText + i.ToString(), filename, ref outputObject, ref settingFound);
                    // Only the font family name is stored. Style is always Regular on reading, and
                    // the displayed size comes from the separately stored Height.
                    newTextInPlansClass.Font = new Font((string)outputObject, 1, FontStyle.Regular);

                    //Font height of text
                    ReadSingleSetting(textInPlansFontHeight + i.ToString(), filename, ref outputObject, ref settingFound);
                    // Height and Rotation are unboxed as double, so the values that
                    // StoreTextInPlans saved for them must be boxed doubles.
                    newTextInPlansClass.Height = (double)outputObject;

                    //Position of text
                    //position X
                    ReadSingleSetting(textInPlansPostitionX + i.ToString(), filename, ref outputObject, ref settingFound);
                    // Position components are unboxed as float, matching the float X, Y and Z of
                    // the Vector3 that StoreTextInPlans stores.
                    float px = (float)((float)outputObject);
                    //position Y
                    ReadSingleSetting(textInPlansPostitionY + i.ToString(), filename, ref outputObject, ref settingFound);
                    float py = (float)((float)outputObject);
                    //position Z
                    ReadSingleSetting(textInPlansPostitionZ + i.ToString(), filename, ref outputObject, ref settingFound);
                    float pz = (float)((float)outputObject);
                    
                    newTextInPlansClass.Position = new Vector3(px, py, pz);

                    //Rotation of text
                    ReadSingleSetting(textInPlansRotation + i.ToString(), filename, ref outputObject, ref settingFound);
                    newTextInPlansClass.Rotation = (double)outputObject;

                    //The text
                    ReadSingleSetting(textInPlansText + i.ToString(), filename, ref outputObject, ref settingFound);
                    // Each key is the field prefix followed by the entry index, so for entry 2 the
                    // text is read from the textInPlansText key with "2" appended. This must match
                    // the keys built in StoreTextInPlans.
                    newTextInPlansClass.Text = (string)outputObject;

                    //add class to list
                    plans.Add(newTextInPlansClass);
                }

                //return expanded data
                return plans;

            }
            
            //nothing found. Return empty list
            //NOTICE: Return empty list instand of null because of invocation of CLR-exception later
            return new List<TextInPlansClass>();
        }

        /// <summary>
        /// Stores List<TextInPlansClass> to xml file.
        /// Method is used in the form "TorlaLin.Forms.MainMenu.InitFromPC" for storing TextInPlansClasses.
        /// </summary>
        /// <param name="list">List<TextInPlansClass> input data to store in xml file.</param>
        public void StoreTextInPlans(string sProjectNameIncoming, List<TextInPlansClass> list)
        {
            //filename of XML file
            string filename = "";
            // The count key is added before the entries so that ReadTextInPlans can size its list
            // and know how many indexed keys to read.
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filename);
            ZalriViaProjectSettingsIO.ToAddStruct toAddStruct = new ZalriViaProjectSettingsIO.ToAddStruct(false);
            //Add amount of TextInPlansClasses to file
            toAddStruct.Add(textInPlansClassLength, list.Count);

            //for each entry
            for (int i = 0; i < list.Count; ++i)
            {
                // Every entry writes eleven keys suffixed with its list index. Entry 0 writes the
                // eleven prefixes with "0" appended, entry 1 with "1", and so on. Changing a value
                // type here means changing the matching cast in ReadTextInPlans.
                toAddStruct.Add(indexLayerText + i.ToString(), list[i].IndexDXFLayer);
                toAddStruct.Add(textInPlansColorR + i.ToString(), list[i].Color.R);
                toAddStruct.Add(textInPlansColorG + i.ToString(), list[i].Color.G);
                toAddStruct.Add(textInPlansColorB + i.ToString(), list[i].Color.B);
                // Only the font name is kept. Style and size are lost, and ReadTextInPlans
                // rebuilds the font as Regular with size 1.
                toAddStruct.Add(textInPlansFontFamilyAsText + i.ToString(), list[i].Font.Name.ToString());
                toAddStruct.Add(textInPlansFontHeight + i.ToString(), list[i].Height);
                toAddStruct.Add(textInPlansPostitionX + i.ToString(), list[i].Position.X);
                toAddStruct.Add(textInPlansPostitionY + i.ToString(), list[i].Position.Y);
                toAddStruct.Add(textInPlansPostitionZ + i.ToString(), list[i].Position.Z);
                toAddStruct.Add(textInPlansRotation + i.ToString(), list[i].Rotation);
                toAddStruct.Add(textInPlansText + i.ToString(), list[i].Text);
            }

            //Store
            StoreMultipleSettings(toAddStruct.KeyArray, toAddStruct.ValueArray, filename, ref operationSuccessful);
        }


        #endregion

        #region DXFLayer

        /// <summary>
        /// Store the string-array containing the list of layer that needs the text-in-plans written on teh layer. Saved in the projet xml file.
        /// Method is called when the user have chosen which layer he/she wants displayed in plans.
        /// </summary>
        /// <param name="array">string[] -> contains all layers that needs text in plans.</param>
        public void StoreDXFLayer(string sProjectNameIncoming, string[] array)
        {
            //filename of XML file
            string filename = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filename);
            // The whole layer-name array is stored under one dxfLayers key, replacing whatever
            // array was saved under that key before.
            StoreSingleSetting(dxfLayers, array, filename, ref operationSuccessful);
        }

        /// <summary>
        /// Read the string from saved xmlfile and return a string array with the layer-names.
        /// Method is called when Main Form is loaded.
        /// </summary>
        /// <returns>string[] -> all layer that needs text-in-plans.</returns>
        public string[] ReadDXFLayer(string sProjectNameIncoming)
        {
            //Get the project file
            string filename = "";
            operationSuccessful = GetProjectFileNameAndIDnumberXMLMapInfo(sProjectNameIncoming, ref filename);

            //read the 1D-array.
            object outputObject = new object();
            // operationSuccessful is overwritten here by whether the dxfLayers key was found, so
            // the lookup result above no longer decides the branch below.
            ReadSingleSetting(dxfLayers, filename, ref outputObject, ref operationSuccessful);

            //cast it as a 1D string array and return.
            if (operationSuccessful)
            {
                // Returns the stored array when the key was found, and otherwise an empty array
                // rather than null.
                return (string[])outputObject;
            }

            //If notting is found -> return empty array
            return new string[0];
        }


        #endregion DXFlayer
    }
}
