/*
 * Imports a DXF file into a project. ReadFileHandler yields polylines, single points, indexed
 * triangles, layer colours and text, and ReadFile turns them into an XML_Map_Info. GetTriangles
 * splits triangles per layer into surfaces, and DoNecessarySurfaceCalculations gives each surface
 * merged vertices, neighbours, normals and colours. Lines and points become background maps
 * through one of the two SetBackGroundMap methods, chosen by whether triangles exist and whether
 * the file is loaded as a background map. All geometry shares one offset in
 * dValueToSubtractEverything, fixed by the first surface or else by the lines or first point, and
 * results are stored through the main form's project settings IO while readStatus reports
 * progress.
 */
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using ZalriVia.DrawingClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using Microsoft.DirectX;
using Newtonsoft.Json.Serialization;
using netDxf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using static System.Windows.Forms.LinkLabel;
using ClassDefinitions;

namespace TorlaLin.HelpClasses
{
    /// <summary>
    /// The offset and its flag are instance state that nothing here resets, so a reused instance
    /// keeps the offset it fixed first.
    /// </summary>
    internal class ReadDXFFromFile
    {
        private ReadXMLCalculationClass readCalcClass = new ReadXMLCalculationClass();

        private ReadXMLFromFile.ProjectToLoadStruct projectToLoad;
        /// <summary>
        /// Result of ReadFile: set to Storing and DoneStoring on success, or to an error state when
        /// reading fails or nothing usable is found; internal so code outside this class can read
        /// it.
        /// </summary>
        internal TorlaLin.Forms.Digging.Projects.ShowWhenImportingProjectForm.ReadStatus readStatus;

        private ReadFileHandler handler;
        private MainMenuForm mainMenuForm;

        /// <summary>
        /// Shared vertex list from the DXF reader; coordinateIDsTriangles holds one row of three
        /// indices into it per triangle. ReadFile fills both and GetTriangles reads them.
        /// </summary>
        private netDxf.Vector3[] coordinatesIntriangles;
        private Int32[][] coordinateIDsTriangles;
        /// <summary>
        /// Offset subtracted from lines, text and surface vertices; bValueToSubtractEverythingSet
        /// becomes true only in DoNecessarySurfaceCalculations, so the first triangle surface fixes
        /// it and later surfaces and lines reuse it.
        /// </summary>
        private dVector3 dValueToSubtractEverything;
        private bool bValueToSubtractEverythingSet = false;

        /// <summary>
        /// The main form gives access to project storage and to the existing project's offset,
        /// which is used for background-map text.
        /// </summary>
        internal ReadDXFFromFile(ReadXMLFromFile.ProjectToLoadStruct projectToLoad)
        {
            this.mainMenuForm = projectToLoad.MainMenuForm;
            this.projectToLoad = projectToLoad;

            handler = new ReadFileHandler();
        }

        /// <summary>
        /// Parameter obj is not read; the path and the AsBackGroundMap flag come from the first
        /// entry of SingleProjectToLoadStruct only.
        /// </summary>
        internal void ReadFile(object obj)
        {
            
            netDxf.Vector3[][] coordinatesInPolylines;
            string[] namesOfLayers;
            netDxf.Vector3[] coordinatesInPoints;
            string[] namesOfPoints;
            Color[] rgbOfLayers;
            TextInPlansClass[] tipInplansClass;
            string[] dxfLayerNames;
            int[] indexOfLayersPolylines, indexOfLayersPoints, indexOfLayersTriangels;

            // A DxfObjectException from the reader sets SomethingWrongWithFIle and ends the import
            // before anything is stored; other exceptions are not caught here.
            try
            {
                handler.ReadFile(
                projectToLoad.SingleProjectToLoadStruct[0].Path, out coordinatesInPolylines, out namesOfLayers,
                out coordinatesInPoints, out namesOfPoints, out coordinatesIntriangles, out coordinateIDsTriangles,
                out rgbOfLayers, out tipInplansClass, out dxfLayerNames,
                out indexOfLayersPolylines, out indexOfLayersPoints, out indexOfLayersTriangels);
            }
            catch (netDxf.IO.DxfObjectException)
            {
                this.readStatus = TorlaLin.Forms.Digging.Projects.ShowWhenImportingProjectForm.ReadStatus.SomethingWrongWithFIle;
                return;
            }

            // Stays true unless triangles are found, and is passed on to WriteXMLMapInfo.
            bool createEmptyMap = true;

            // Any points, polylines or triangles start an import; a file with none of them falls
            // through to NoTrianglesFoundNoLinesFound.
            if (coordinatesInPoints.Length != 0 || coordinatesInPolylines.GetLength(0) > 0 || coordinateIDsTriangles.GetLength(0) > 0)
            {

                XML_Map_Info mapInfo = new XML_Map_Info();


                mapInfo.dxfLayers = dxfLayerNames;



                // Surfaces are built before the lines because the first surface fixes the shared
                // offset, which the check further down then leaves alone.
                if (coordinateIDsTriangles.GetLength(0) > 0)
                {
                    createEmptyMap = false;

                    GetTriangles(ref mapInfo, indexOfLayersTriangels);
                }


                // One StringLines per polyline; name and colour come from namesOfLayers[i] and
                // rgbOfLayers[i], so those arrays are indexed per polyline, not per layer.
                mapInfo.stringLinesTemp = new StringLines[coordinatesInPolylines.GetLength(0)];

                for (int i = 0; i < mapInfo.stringLinesTemp.Length; i++)
                {

                    mapInfo.stringLinesTemp[i] = new StringLines();
                    mapInfo.stringLinesTemp[i].dVectorWithProfileNumber = new dVector3_W_Profilenumber[coordinatesInPolylines[i].Length];



                    for (int j = 0; j < coordinatesInPolylines[i].Length; j++)
                    {
                        mapInfo.stringLinesTemp[i].dVectorWithProfileNumber[j] = default(dVector3_W_Profilenumber);
                        // The first two components are swapped: a DXF vertex (X=10, Y=20, Z=3) is
                        // stored as dVector3(20, 10, 3). Points get the same swap below.
                        mapInfo.stringLinesTemp[i].dVectorWithProfileNumber[j].dCoordinate = new dVector3(coordinatesInPolylines[i][j].Y, coordinatesInPolylines[i][j].X, coordinatesInPolylines[i][j].Z);
                    }

                    mapInfo.stringLinesTemp[i].sName = namesOfLayers[i];
                    mapInfo.stringLinesTemp[i].R = rgbOfLayers[i].R;
                    mapInfo.stringLinesTemp[i].G = rgbOfLayers[i].G;
                    mapInfo.stringLinesTemp[i].B = rgbOfLayers[i].B;
                }




                mapInfo.CgPointsList = new List<XML_Map_Info.CgPoints>();



                for (int i = 0; i < coordinatesInPoints.Length; i++)
                {
                    XML_Map_Info.CgPoints cgPointsTemp;

                    cgPointsTemp = default(XML_Map_Info.CgPoints);
                    cgPointsTemp.Coordinate = new dVector3(coordinatesInPoints[i].Y, coordinatesInPoints[i].X, coordinatesInPoints[i].Z);
                    cgPointsTemp.Description = string.Empty;
                    cgPointsTemp.Name = namesOfPoints[i];

                    mapInfo.CgPointsList.Add(cgPointsTemp);
                }

                // Runs only when no triangle surface fixed the offset: it is taken from the lines,
                // or from the first point when there are no lines but points exist.
                if (!this.bValueToSubtractEverythingSet)
                {
                    readCalcClass.SetValueToSubtract(ref dValueToSubtractEverything, mapInfo.stringLinesTemp);
                    if (mapInfo.stringLinesTemp.Length == 0 && mapInfo.CgPointsList.Count > 0)
                    {
                        dValueToSubtractEverything = mapInfo.CgPointsList[0].Coordinate;
                    }
                }



                // Lines are shifted into the offset frame here; the points in CgPointsList are not
                // shifted.
                readCalcClass.WithDrawValueToSubtract(ref mapInfo.stringLinesTemp, dValueToSubtractEverything);


                // As a background map, text is shifted by the main form's existing offset so it
                // lines up with the loaded project; otherwise by this file's offset.
                if (projectToLoad.SingleProjectToLoadStruct[0].AsBackGroundMap)
                {
                    readCalcClass.WithDrawValueToSubtract(ref tipInplansClass, this.mainMenuForm.ValueToSubtractFromEverything);
                }
                else
                {
                    readCalcClass.WithDrawValueToSubtract(ref tipInplansClass, dValueToSubtractEverything);
                }





                readStatus = TorlaLin.Forms.Digging.Projects.ShowWhenImportingProjectForm.ReadStatus.Storing;


                // Only a stand-alone import creates a project, and its mode depends on whether any
                // triangle indices were read.
                if (!projectToLoad.SingleProjectToLoadStruct[0].AsBackGroundMap)
                {
                    if (coordinateIDsTriangles.Length != 0)
                    {
                        this.mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(projectToLoad.Name, DiggingModes_ZalriViaGPS.LandXML_Triangles, dValueToSubtractEverything, mainMenuForm, true, projectToLoad.Source, projectToLoad.ID, projectToLoad.DateTimeAssociatedWithFile);
                    }
                    else
                    {
                        this.mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(projectToLoad.Name, DiggingModes_ZalriViaGPS.LandXML_LineAndPoints, dValueToSubtractEverything, mainMenuForm, true, projectToLoad.Source, projectToLoad.ID, projectToLoad.DateTimeAssociatedWithFile);
                        // Lines-only projects get an empty surface list so the Length checks below
                        // do not meet null.
                        mapInfo.surfaceArray = new Surfaces[0];
                    }
                }

                TorlaLin.Structs.ZalriViaBackGroundMapStruct[] backgroundmaparray = new ZalriViaBackGroundMapStruct[0];


                // With triangles, maps built from lines and points are attached to the first
                // surface only, and backgroundmaparray stays empty.
                if (coordinateIDsTriangles.Length != 0)
                {
                    if (mapInfo.surfaceArray.Length != 0)
                    {
                        // The first surface's layer name is stored as the project's current layer.
                        this.mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentLayer(projectToLoad.Name, mapInfo.surfaceArray[0].Name);
                    }


                    if (mapInfo.stringLinesTemp.Length != 0 || mapInfo.CgPointsList.Count > 0)
                    {
                        mapInfo.surfaceArray[0].backGroundMapStructArray = SetBackGroundMapWithTriangles(mapInfo, indexOfLayersPoints, indexOfLayersPolylines);
                    }


                }
                else
                {
                    // Without triangles, a stand-alone import gets one combined map of all lines,
                    // while a background-map import gets one map per line plus a points map.
                    mapInfo.surfaceArray = new Surfaces[0];
                    if (!projectToLoad.SingleProjectToLoadStruct[0].AsBackGroundMap)
                    {
                        backgroundmaparray = new[] { SetBackGroundMapWithoutTriangles(mapInfo, indexOfLayersPoints, indexOfLayersPolylines) };
                    }
                    else
                    {


                        if (mapInfo.stringLinesTemp.Length != 0 || mapInfo.CgPointsList.Count > 0)
                        {
                            backgroundmaparray = SetBackGroundMapWithTriangles(mapInfo, indexOfLayersPoints, indexOfLayersPolylines);
                        }
                        else
                        {
                            backgroundmaparray = new ZalriViaBackGroundMapStruct[0];
                        }
                    }
                }




                // mapInfo goes by ref; both background-map builders above have already rewritten
                // its line coordinates in place through dVector3.Add with the offset.
                this.mainMenuForm.zalriViaProjectSettingsIO.WriteXMLMapInfo(projectToLoad.Name, ref mapInfo, mainMenuForm, createEmptyMap, dValueToSubtractEverything, projectToLoad.SingleProjectToLoadStruct[0].AsBackGroundMap, backgroundmaparray, true);





                //store existing text together with the new text
                List<TextInPlansClass> textIP = new List<TextInPlansClass>();
                // New text comes first, then the text already stored under the project name, and
                // the combined list is stored back.
                textIP.AddRange(tipInplansClass);
                textIP.AddRange(this.mainMenuForm.zalriViaProjectSettingsIO.ReadTextInPlans(projectToLoad.Name));

                this.mainMenuForm.zalriViaProjectSettingsIO.StoreTextInPlans(projectToLoad.Name, textIP);

                this.mainMenuForm.zalriViaProjectSettingsIO.StoreDXFLayer(projectToLoad.Name, dxfLayerNames);


                // Background-map imports also store the triangle objects together with the current
                // offset.
                if (this.projectToLoad.SingleProjectToLoadStruct[0].AsBackGroundMap)
                {
                    this.mainMenuForm.zalriViaProjectSettingsIO.StoreTriangleObjects(projectToLoad.Name, mapInfo, dValueToSubtractEverything);
                }


                readStatus = TorlaLin.Forms.Digging.Projects.ShowWhenImportingProjectForm.ReadStatus.DoneStoring;

                // Dispose, a forced collection and the finalizer wait release the large arrays
                // held by mapInfo before the import returns.
                mapInfo.Dispose();
                mapInfo = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();

              
                return;
            }


            this.readStatus = TorlaLin.Forms.Digging.Projects.ShowWhenImportingProjectForm.ReadStatus.NoTrianglesFoundNoLinesFound;

            return;


        }

        /// <summary>
        /// Builds one background map per line, named sName plus the line index, e.g. "Road" with i
        /// = 2 gives "Road2". Each map's start/stop pair spans that line's vertices in
        /// dVectorArray: if the array starts empty and the line has 5 vertices, the pair is (0, 4).
        /// Vertices are passed with the offset to dVector3.Add and written back into mapInfo in
        /// place, so the caller sees the changed coordinates. Points form one extra map only when
        /// there are at least two.
        /// </summary>
        private ZalriViaBackGroundMapStruct[] SetBackGroundMapWithTriangles(XML_Map_Info mapInfo, int[] dxfLayerIndexLines, int[] dxfLayerIndexPoints)
        {

            List<ZalriViaBackGroundMapStruct> backGroundMapList = new List<ZalriViaBackGroundMapStruct>();

            for (int i = 0; i < mapInfo.stringLinesTemp.Length; i++)
            {
                ZalriViaBackGroundMapStruct backGroundMap = new ZalriViaBackGroundMapStruct(mapInfo.stringLinesTemp[i].sName + i.ToString(), TypeOfBackGround.LinesReadFromXMLFile);
                backGroundMap.WithLines = true;

                backGroundMap.iStart_StopLinesArray = new int[2][];
                backGroundMap.iStart_StopLinesArray[0] = new int[1];
                backGroundMap.iStart_StopLinesArray[1] = new int[1];


                List<string> temp = new List<string>(mapInfo.stringLinesTemp[i].dVectorWithProfileNumber.Length);

                // Length of dVectorArray before this line's vertices are added, which becomes the
                // line's start index.
                int index = backGroundMap.dVectorArray.Length;

                for (int j = 0; j < mapInfo.stringLinesTemp[i].dVectorWithProfileNumber.Length; j++)
                {
                    mapInfo.stringLinesTemp[i].dVectorWithProfileNumber[j].dCoordinate = dVector3.Add(mapInfo.stringLinesTemp[i].dVectorWithProfileNumber[j], dValueToSubtractEverything);
                    temp.Add(i.ToString() + j.ToString());
                }

                backGroundMap.AddRGB(mapInfo.stringLinesTemp[i].R, mapInfo.stringLinesTemp[i].G, mapInfo.stringLinesTemp[i].B);
                backGroundMap.AddCoordinate(mapInfo.stringLinesTemp[i].dVectorWithProfileNumber);





                backGroundMap.iStart_StopLinesArray[0][0] = index;
                backGroundMap.iStart_StopLinesArray[1][0] = backGroundMap.dVectorArray.Length - 1;
                backGroundMap.sNameOfPoints = temp.ToArray();
                backGroundMap.withDXFLayerIndexStartStop = true;
                // The layer index of line i is taken from dxfLayerIndexLines[i], so that array
                // needs at least as many entries as there are lines.
                backGroundMap.indexDXFLayerStartStop = new int[] { dxfLayerIndexLines[i] };
                backGroundMapList.Add(backGroundMap);
            }


            // A single point is not added to any map; Count must be at least 2.
            if (mapInfo.CgPointsList.Count > 1)
            {
                List<string> temp = new List<string>(mapInfo.CgPointsList.Count);
                ZalriViaBackGroundMapStruct backGroundMap = new ZalriViaBackGroundMapStruct("Points", TypeOfBackGround.LinesReadFromXMLFile);
                backGroundMap.WithLines = false;

                backGroundMap.iStart_StopLinesArray = new int[2][];
                backGroundMap.iStart_StopLinesArray[0] = new int[1];
                backGroundMap.iStart_StopLinesArray[1] = new int[1];

                backGroundMap.iStart_StopLinesArray[0] = UsefulArrayMethods.ExpandArray(backGroundMap.iStart_StopLinesArray[0], backGroundMap.dVectorArray.Length);
                backGroundMap.iStart_StopLinesArray[1] = UsefulArrayMethods.ExpandArray(backGroundMap.iStart_StopLinesArray[1], (backGroundMap.dVectorArray.Length + mapInfo.CgPointsList.Count - 2));


                for (int i = 0; i < mapInfo.CgPointsList.Count; i++)
                {
                    temp.Add(mapInfo.CgPointsList[i].Name);
                }


                backGroundMap.withDXFLayerIndexSinglePoints = true;
                backGroundMap.indexDXFLayerSinglePoints = dxfLayerIndexPoints;
               
                backGroundMap.AddToSingleCoordinateList(mapInfo.CgPointsList);
                backGroundMap.AddCoordinate(mapInfo.CgPointsList);
                // Point maps are always drawn white.
                backGroundMap.AddRGB(255, 255, 255);
                backGroundMap.sNameOfPoints = temp.ToArray();
                
                backGroundMapList.Add(backGroundMap);
            }


            return backGroundMapList.ToArray();
        }

        /// <summary>
        /// Builds a single map named "Lines" holding all lines; entry i of the start/stop arrays
        /// holds the first and last dVectorArray index of line i. Example, starting from an empty
        /// array: lines with 3 and 4 vertices give (0, 2) and (3, 6). Like the other builder, it
        /// rewrites mapInfo's line coordinates in place.
        /// </summary>
        private ZalriViaBackGroundMapStruct SetBackGroundMapWithoutTriangles(XML_Map_Info mapInfo, int[] dxfLayerIndexLines, int[] dxfLayerIndexPoints)
        {

            ZalriViaBackGroundMapStruct backGroundMap = new ZalriViaBackGroundMapStruct("Lines", TypeOfBackGround.LinesReadFromXMLFile);
            backGroundMap.WithLines = true;

            backGroundMap.iStart_StopLinesArray = new int[2][];
            backGroundMap.iStart_StopLinesArray[0] = new int[mapInfo.stringLinesTemp.Length];
            backGroundMap.iStart_StopLinesArray[1] = new int[mapInfo.stringLinesTemp.Length];


            // Collects vertex names first, then point names when there are at least two points;
            // 20000 is only the initial capacity.
            List<string> temp = new List<string>(20000);

            for (int i = 0; i < mapInfo.stringLinesTemp.Length; i++)
            {
                int index = backGroundMap.dVectorArray.Length;

                for (int j = 0; j < mapInfo.stringLinesTemp[i].dVectorWithProfileNumber.Length; j++)
                {
                    mapInfo.stringLinesTemp[i].dVectorWithProfileNumber[j].dCoordinate = dVector3.Add(mapInfo.stringLinesTemp[i].dVectorWithProfileNumber[j], dValueToSubtractEverything);
                    temp.Add(i.ToString() + j.ToString());


                }

                backGroundMap.AddRGB(mapInfo.stringLinesTemp[i].R, mapInfo.stringLinesTemp[i].G, mapInfo.stringLinesTemp[i].B);
                backGroundMap.AddCoordinate(mapInfo.stringLinesTemp[i].dVectorWithProfileNumber);

                backGroundMap.iStart_StopLinesArray[0][i] = index;
                backGroundMap.iStart_StopLinesArray[1][i] = backGroundMap.dVectorArray.Length - 1;
            }

            backGroundMap.withDXFLayerIndexStartStop = true;
            // The whole line layer index array is stored, one entry per line.
            backGroundMap.indexDXFLayerStartStop = dxfLayerIndexLines;

            if (mapInfo.CgPointsList.Count > 1)
            {
                for (int i = 0; i < mapInfo.CgPointsList.Count; i++)
                {
                    temp.Add(mapInfo.CgPointsList[i].Name);
                }

                backGroundMap.withDXFLayerIndexSinglePoints = true;
                backGroundMap.indexDXFLayerSinglePoints = dxfLayerIndexPoints;
                backGroundMap.AddToSingleCoordinateList(mapInfo.CgPointsList);
                backGroundMap.AddCoordinate(mapInfo.CgPointsList);
                backGroundMap.AddRGB(255, 255, 255);
            }
            backGroundMap.sNameOfPoints = temp.ToArray();




            return backGroundMap;
        }


        /// <summary>
        /// For each DXF layer index i, collects the triangles whose entry in indexOfLayersTriangels
        /// equals i and builds one surface from them. Every triangle gets its own three vertex
        /// copies, so shared corners are duplicated: the second triangle on a layer gets local
        /// indices {3, 4, 5}. RemoveTriangleDuplicates later joins coincident copies. Layers
        /// without triangles produce no surface.
        /// </summary>
        private void GetTriangles(ref XML_Map_Info mapInfo, int[] indexOfLayersTriangels)
        {


            for (int i = 0; i < mapInfo.dxfLayers.Length; i++)
            {

                // Zero placeholders, one per vertex, later passed by ref together with the meter
                // list to SetPointsInTextToVectors.
                List<dVector3> tempTriangleCoordinateInNSEW = new List<dVector3>(indexOfLayersTriangels.Length);
                List<netDxf.Vector3> tempTriangleCoordinateInMeter = new List<netDxf.Vector3>(indexOfLayersTriangels.Length);
                List<Int32[]> tempIndexedCoordinatesOfTriangles = new List<Int32[]>();

                for (int j = 0; j < coordinateIDsTriangles.GetLength(0); j++)
                {
                    if (i == indexOfLayersTriangels[j])
                    {
                        tempTriangleCoordinateInNSEW.Add(new dVector3());
                        tempTriangleCoordinateInNSEW.Add(new dVector3());
                        tempTriangleCoordinateInNSEW.Add(new dVector3());

                        tempTriangleCoordinateInMeter.Add(coordinatesIntriangles[coordinateIDsTriangles[j][0]]);
                        tempTriangleCoordinateInMeter.Add(coordinatesIntriangles[coordinateIDsTriangles[j][1]]);
                        tempTriangleCoordinateInMeter.Add(coordinatesIntriangles[coordinateIDsTriangles[j][2]]);

                        tempIndexedCoordinatesOfTriangles.Add(new[] { tempTriangleCoordinateInMeter.Count - 3, tempTriangleCoordinateInMeter.Count - 2, tempTriangleCoordinateInMeter.Count - 1 });


                    }
                }

                // Each matching triangle adds three entries, so this holds whenever the layer has
                // at least one triangle.
                if (tempTriangleCoordinateInNSEW.Count > 2)
                {

                    if (mapInfo.surfaceArray == null)
                    {
                        mapInfo.surfaceArray = new Surfaces[0];
                    }
                    Surfaces tempSurface = new Surfaces();
                    tempSurface.Name = mapInfo.dxfLayers[i];
                    tempSurface.dxfLayerIndex = i;
                    // The surface is appended first and then processed through its array slot by
                    // ref, so the results land in mapInfo.surfaceArray.
                    mapInfo.surfaceArray = UsefulArrayMethods.ExpandArray(mapInfo.surfaceArray, tempSurface);
                    DoNecessarySurfaceCalculations(ref mapInfo.surfaceArray[mapInfo.surfaceArray.Length - 1], mapInfo.surfaceArray[mapInfo.surfaceArray.Length - 1].Name, tempTriangleCoordinateInNSEW.ToArray(), tempTriangleCoordinateInMeter.ToArray(), tempIndexedCoordinatesOfTriangles.ToArray());
                }


            }

        }

        /// <summary>
        /// Turns one layer's triangles into a surface: the vertices are converted, the extreme
        /// points found, the shared offset fixed if not yet set, and float vertices stored with the
        /// offset removed. Triangles are then built from the local indices, duplicate vertices
        /// merged, and the per-triangle data computed.
        /// </summary>
        private void DoNecessarySurfaceCalculations(ref Surfaces surface, string sNameIncoming, dVector3[] dPointsArray, netDxf.Vector3[] coordinatesIntrianglesIncoming, int[][] coordinateIDsLocalTriangle)
        {

            bool notInRGBList;
            int[] temp = new int[0];
            // Only the filled dPointsArray is used afterwards; temp and notInRGBList are ignored.
            readCalcClass.SetPointsInTextToVectors(ref dPointsArray, coordinatesIntrianglesIncoming, ref temp, out notInRGBList);






            surface.vPointsArray = new Microsoft.DirectX.Vector3[dPointsArray.Length];
            surface.Name = sNameIncoming;
            readCalcClass.FindFarthestNESW(dPointsArray, ref surface.dNorthernMostPoint, ref surface.dSouthernMostPoint, ref surface.dEasternMostPoint, ref surface.dWesternMostPoint, ref surface.dLowestPoint, ref surface.dHighestPoint);

            // The first surface processed fixes the offset for all later surfaces, lines and text
            // in this instance.
            if (!bValueToSubtractEverythingSet)
            {
                readCalcClass.SetValueToSubtract(ref dValueToSubtractEverything, surface);
                bValueToSubtractEverythingSet = true;
            }


            // vPointsArray was sized to match dPointsArray, one float vertex per converted point.
            readCalcClass.WithDrawValueToSubtractAndSetEverytingToFloat(ref surface.vPointsArray, dPointsArray, dValueToSubtractEverything);

            dPointsArray = null;


            surface.zalriViaTriangels = new ZalriViaTriangle[coordinateIDsLocalTriangle.GetLength(0)];

            for (int i = 0; i < surface.zalriViaTriangels.Length; i++)
            {

                surface.zalriViaTriangels[i] = new ZalriViaTriangle();
                surface.zalriViaTriangels[i].Number_First_Point = coordinateIDsLocalTriangle[i][0];
                surface.zalriViaTriangels[i].Number_Second_Point = coordinateIDsLocalTriangle[i][1];
                surface.zalriViaTriangels[i].Number_Third_Point = coordinateIDsLocalTriangle[i][2];
            }

            // Runs before FindTriangleNeighbours, so the neighbour search sees merged corner
            // indices rather than separate copies of a shared corner.
            RemoveTriangleDuplicates(ref surface);


            readCalcClass.SetNumberInSurfaceFaces(ref surface.zalriViaTriangels);
            readCalcClass.FindTriangleNeighbours(ref surface, ref surface.zalriViaTriangels);
            readCalcClass.SetSENW(surface.vPointsArray, ref surface.zalriViaTriangels);
            readCalcClass.CalculateNormalOfTriangle(surface.vPointsArray, ref surface.zalriViaTriangels);
            readCalcClass.CalculateAngleOfNormalOfTriangleVLightDirection(ref surface.zalriViaTriangels);
            // Triangle colours start from the initial gamma value and scale factor in
            // CameraVariablesClass.
            readCalcClass.SetColorOfTriangle(ref surface.zalriViaTriangels, CameraVariablesClass.InitialGammaValue, CameraVariablesClass.InitialDifferenceScaleFactor);
            readCalcClass.SetBarryCenter(surface.vPointsArray, ref surface.zalriViaTriangels);




        }


        /// <summary>
        /// Merges vertices with exactly equal X, Y and Z by pointing triangle corners at the lowest
        /// matching index. vPointsArray itself is not shortened, so unused duplicates stay in it.
        /// Every pair of vertices is compared, so the cost grows with the square of the vertex
        /// count.
        /// </summary>
        internal static void RemoveTriangleDuplicates(ref Surfaces surface)
        {
            int[] tempArray1 = new int[0];

            ArrayList tempAL1 = new ArrayList(tempArray1);

            int[] tempArray2 = new int[0];

            ArrayList tempAL2 = new ArrayList(tempArray2);


            // Each pair j < k with equal coordinates is recorded as k -> j, in ascending order of
            // j.
            for (int j = 0; j < surface.vPointsArray.Length; j++)
            {
                for (int k = j; k < surface.vPointsArray.Length; k++)
                {
                    if (surface.vPointsArray[j].X == surface.vPointsArray[k].X && surface.vPointsArray[j].Y == surface.vPointsArray[k].Y && surface.vPointsArray[j].Z == surface.vPointsArray[k].Z && j != k)
                    {
                        tempAL1.Add(k);
                        tempAL2.Add(j);
                    }
                }
            }

            tempArray1 = (int[])tempAL1.ToArray(typeof(int));
            tempArray2 = (int[])tempAL2.ToArray(typeof(int));
            // Example: vertices 0, 3 and 5 are equal, giving the pairs 3->0, 5->0 and 5->3. A
            // corner 5 first matches 5->0 and becomes 0; the later 5->3 no longer matches, so
            // every copy ends at 0.
            for (int j = 0; j < surface.zalriViaTriangels.Length; j++)
            {
                for (int k = 0; k < tempArray1.Length; k++)
                {
                    if (surface.zalriViaTriangels[j].Number_First_Point == tempArray1[k])
                    {
                        surface.zalriViaTriangels[j].Number_First_Point = tempArray2[k];
                    }

                    if (surface.zalriViaTriangels[j].Number_Second_Point == tempArray1[k])
                    {
                        surface.zalriViaTriangels[j].Number_Second_Point = tempArray2[k];
                    }

                    if (surface.zalriViaTriangels[j].Number_Third_Point == tempArray1[k])
                    {
                        surface.zalriViaTriangels[j].Number_Third_Point = tempArray2[k];
                    }
                }
            }
        }
    }
}
