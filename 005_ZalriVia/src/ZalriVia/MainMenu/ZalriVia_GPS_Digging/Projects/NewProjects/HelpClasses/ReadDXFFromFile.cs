/*
 * Imports a DXF file into a project. ReadFileHandler parses the file into line strings, named
 * points, triangle vertices with their index triples, text and layer data, and ReadFile turns
 * these into an XML_Map_Info. GetTriangles groups the triangles by DXF layer into surfaces, and
 * DoNecessarySurfaceCalculations prepares each one; the first surface prepared fixes the shared
 * offset dValueToSubtractEverything, which later lines and text are shifted by. Lines and points
 * also become background map structures, either one per line or one combined map. The result is
 * written through the main form's project settings object, while readStatus reports each stage or
 * the failure.
 */
using ZalriVia.ShowWhenProgramStarting;
using IxraVo.Vector;
using Microsoft.WindowsMobile.DirectX;
using netDxf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using ClassDefinitions;
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses
{
    class ReadDXFFromFile
    {
        /// <summary>
        /// Only the first entry of SingleProjectToLoadStruct is read anywhere in this class, for
        /// both the file path and the AsBackGroundMap choice.
        /// </summary>
        ReadXMLFromFile.ProjectToLoadStruct projectToLoad;
        /// <summary>
        /// Set at each stage of ReadFile: SomethingWrongWithFIle on a parse error, Storing before
        /// writing, DoneStoring at the end, or NoTrianglesFoundNoLinesFound when the file held
        /// nothing usable.
        /// </summary>
        internal ShowWhenImportingProjectForm.ReadStatus readStatus;
        ReadFileHandler handler;
        MainMenuForm mainMenuForm;
        /// <summary>
        /// Shared vertex list from the file; GetTriangles copies entries out of it by the indices
        /// in coordinateIDsTriangles.
        /// </summary>
        netDxf.Vector3[] coordinatesIntriangles;
        /// <summary>
        /// One entry per triangle, each holding three indices into coordinatesIntriangles; its
        /// length is also tested to choose between the triangle and line/point project modes.
        /// </summary>
        int[][] coordinateIDsTriangles;

        ReadXMLCalculationClass readCalcClass = new ReadXMLCalculationClass();

        /// <summary>
        /// Offset taken off coordinates before storing. Once a surface sets it, the flag below
        /// stays true and every later surface, line and text uses the same value.
        /// </summary>
        dVector3 dValueToSubtractEverything = new dVector3();
        /// <summary>
        /// Becomes true only in DoNecessarySurfaceCalculations, so an import without triangles
        /// recomputes the offset from lines or points in ReadFile.
        /// </summary>
        bool bValueToSubtractEverythingSet = false;

        internal ReadDXFFromFile(ReadXMLFromFile.ProjectToLoadStruct projectToLoad)
        {
            mainMenuForm = projectToLoad.MainMenuForm;
            this.projectToLoad = projectToLoad;
            handler = new ReadFileHandler();
        }

        /// <summary>
        /// Reads the file and stores the result in this order: build surfaces from triangles,
        /// convert lines and points, settle the offset, shift lines and text, create the project,
        /// build background maps, then write map info, text, layers and, for background maps,
        /// triangle objects.
        /// </summary>
        internal void ReadFile(object obj)
        {
            netDxf.Vector3[][] stringLines;
            string[] layerText;
            netDxf.Vector3[] cgPoints;
            string[] cgNames;
            System.Drawing.Color[] colorFromStringlines;
            ClassDefinitions.TextInPlansClass[] textInPlanClass;
            string[] dxfLayers;
            int[] indexOfLayersStringLines;
            int[] indexOfLayersTextOfLines;
            int[] indexOfLayersTriangels;

            try
            {
                // Any netDxf.IO.DxfObjectException ends the import before anything is stored;
                // other exceptions are not caught here.
                handler.ReadFile(projectToLoad.SingleProjectToLoadStruct[0].Path,
                   out stringLines, out layerText, out cgPoints, out cgNames, out coordinatesIntriangles, out coordinateIDsTriangles, out colorFromStringlines, out textInPlanClass,out dxfLayers,
                   out indexOfLayersStringLines, out indexOfLayersTextOfLines, out indexOfLayersTriangels);
            }
            catch (netDxf.IO.DxfObjectException)
            {
                readStatus = ZalriVia.ShowWhenProgramStarting.ShowWhenImportingProjectForm.ReadStatus.SomethingWrongWithFIle;
                return;
            }



            // Turned false when this import builds surfaces itself and passed on to
            // WriteXMLMapInfo.
            bool bDidKalculateSurfaces = true;
            // The import goes ahead if there is at least one point, line or triangle; otherwise
            // only the status is set.
            if (cgPoints.Length > 0 || stringLines.GetLength(0) > 0 || coordinateIDsTriangles.GetLength(0) > 0)
            {
                XML_Map_Info newMapInfo = new XML_Map_Info();

                //Layers
                newMapInfo.dxfLayers = dxfLayers;
                
                // Surfaces are built first so that, when triangles exist, the first surface fixes
                // the offset before lines and text are shifted.
                if (coordinateIDsTriangles.GetLength(0) > 0)
                {
                    bDidKalculateSurfaces = false;
                    GetTriangles(ref newMapInfo, indexOfLayersTriangels);
                }

                newMapInfo.stringLinesTemp = new StringLines[stringLines.GetLength(0)];

                for (int i = 0; i < newMapInfo.stringLinesTemp.Length; i++)
                {
                    //Strings
                    newMapInfo.stringLinesTemp[i] = new StringLines();
                    newMapInfo.stringLinesTemp[i].dVectorWithProfileNumber = new dVector3_W_Profilenumber[stringLines[i].Length];
                    for (int j = 0; j < stringLines[i].Length; j++)
                    {
                        newMapInfo.stringLinesTemp[i].dVectorWithProfileNumber[j] = new dVector3_W_Profilenumber();
                        // The DXF Y goes into the first component and X into the second, so a DXF
                        // vertex (100, 200, 5) is stored as (200, 100, 5). Points below get the
                        // same swap.
                        newMapInfo.stringLinesTemp[i].dVectorWithProfileNumber[j].dCoordinate = new dVector3(stringLines[i][j].Y, stringLines[i][j].X, stringLines[i][j].Z);
                    }
                    // layerText and colorFromStringlines are parallel to stringLines, so index i
                    // names and colours line i.
                    newMapInfo.stringLinesTemp[i].sName = layerText[i];
                    newMapInfo.stringLinesTemp[i].R = colorFromStringlines[i].R;
                    newMapInfo.stringLinesTemp[i].G = colorFromStringlines[i].G;
                    newMapInfo.stringLinesTemp[i].B = colorFromStringlines[i].B;
                }

                //Points
                newMapInfo.CgPointsList = new List<XML_Map_Info.CgPoints>();
                for (int i = 0; i < cgPoints.Length; i++)
                {
                    XML_Map_Info.CgPoints cgPoint = new XML_Map_Info.CgPoints();
                    // Points are never passed to WithDrawValueToSubtract, so they keep the file's
                    // coordinates after the X/Y swap.
                    cgPoint.Coordinate = new dVector3(cgPoints[i].Y, cgPoints[i].X, cgPoints[i].Z);
                    cgPoint.Description = string.Empty;
                    cgPoint.Name = cgNames[i];
                    newMapInfo.CgPointsList.Add(cgPoint);
                }

                // Skipped when a triangle surface already set the offset. Otherwise it comes from
                // the lines, and a file with only points uses the first point's coordinate.
                if (!bValueToSubtractEverythingSet)
                {
                    readCalcClass.SetValueToSubtract(ref dValueToSubtractEverything, newMapInfo.stringLinesTemp);
                    //There is only Points in the dxf File
                    if (newMapInfo.stringLinesTemp.Length == 0 && newMapInfo.CgPointsList.Count > 0)
                        dValueToSubtractEverything = newMapInfo.CgPointsList[0].Coordinate;
                }

                readCalcClass.WithDrawValueToSubtract(ref newMapInfo.stringLinesTemp, dValueToSubtractEverything);

                // A background map is laid over an already loaded project, so its text uses the
                // main form's offset instead of the one computed here.
                if (projectToLoad.SingleProjectToLoadStruct[0].AsBackGroundMap)
                    readCalcClass.WithDrawValueToSubtract(ref textInPlanClass, mainMenuForm.ValueToSubtractFromEverything);
                else
                    readCalcClass.WithDrawValueToSubtract(ref textInPlanClass, dValueToSubtractEverything);


                readStatus = ShowWhenImportingProjectForm.ReadStatus.Storing;

                // A new project is created only for a normal import; a background map adds to the
                // current one. With no triangles the surface list is emptied so later code can
                // read its Length.
                if (!projectToLoad.SingleProjectToLoadStruct[0].AsBackGroundMap)
                {
                    // Uses Length of coordinateIDsTriangles, the same count as GetLength(0) above,
                    // to pick the triangle mode.
                    if (coordinateIDsTriangles.Length > 0)
                        mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(projectToLoad.Name, DiggingModes_ZalriViaGPS.LandXML_Triangles, dValueToSubtractEverything,
                                   mainMenuForm, true, projectToLoad.Source, projectToLoad.ID, projectToLoad.DateTimeAssociatedWithFile);
                    else
                    {
                        mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(projectToLoad.Name, DiggingModes_ZalriViaGPS.LandXML_LineAndPoints, dValueToSubtractEverything,
                                   mainMenuForm, true, projectToLoad.Source, projectToLoad.ID, projectToLoad.DateTimeAssociatedWithFile);
                        newMapInfo.surfaceArray = new Surfaces[0];
                    }
                }

                ZalriViaBackGroundMapStruct[] BackGroundMap = new ZalriViaBackGroundMapStruct[0];

                // With triangles, the first surface becomes the stored current layer and carries
                // the background structures for all lines and points.
                if (coordinateIDsTriangles.Length > 0)
                {
                    if (newMapInfo.surfaceArray.Length > 0)
                        mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentLayer(projectToLoad.Name, newMapInfo.surfaceArray[0].Name);

                    // surfaceArray comes from GetTriangles here, so index 0 must exist whenever
                    // lines or points are present.
                    if (newMapInfo.stringLinesTemp.Length > 0 || newMapInfo.CgPointsList.Count > 0)
                        newMapInfo.surfaceArray[0].backGroundMapStructArray = SetBackGroundMapWithTriangles(newMapInfo, indexOfLayersTextOfLines, indexOfLayersStringLines);
                }
                else
                {
                    // No triangles: a background import gets one structure per line plus one for
                    // points, while a normal import gets one combined structure.
                    newMapInfo.surfaceArray = new Surfaces[0];
                    if (projectToLoad.SingleProjectToLoadStruct[0].AsBackGroundMap)
                    {
                        if (newMapInfo.stringLinesTemp.Length > 0 || newMapInfo.CgPointsList.Count > 0)
                        {
                            BackGroundMap = SetBackGroundMapWithTriangles(newMapInfo, indexOfLayersTextOfLines, indexOfLayersStringLines);
                        }
                        else
                            BackGroundMap = new ZalriViaBackGroundMapStruct[0];
                    }
                    else
                        BackGroundMap = new ZalriViaBackGroundMapStruct[] { SetBackGroundMapWithoutTriangles(newMapInfo, indexOfLayersTextOfLines, indexOfLayersStringLines) };
                }

                // Both SetBackGroundMap methods add the offset back into newMapInfo's line
                // vertices in place, so the map info written here holds whatever those calls left
                // behind.
                mainMenuForm.zalriViaProjectSettingsIO.WriteXMLMapInfo(projectToLoad.Name, ref newMapInfo,
                    mainMenuForm, bDidKalculateSurfaces, dValueToSubtractEverything, projectToLoad.SingleProjectToLoadStruct[0].AsBackGroundMap, BackGroundMap, true);

                List<TextInPlansClass> storedTextInPlansList = mainMenuForm.zalriViaProjectSettingsIO.ReadTextInPlans(projectToLoad.Name);

                // New text from this file goes ahead of the stored entries; nothing is checked for
                // duplicates.
                List<TextInPlansClass> newTextInPlansClassListToStore = new List<TextInPlansClass>();
                newTextInPlansClassListToStore.AddRange(textInPlanClass);
                newTextInPlansClassListToStore.AddRange(storedTextInPlansList);

                mainMenuForm.zalriViaProjectSettingsIO.StoreTextInPlans(projectToLoad.Name, newTextInPlansClassListToStore);

                mainMenuForm.zalriViaProjectSettingsIO.StoreDXFLayer(projectToLoad.Name, dxfLayers);

                if (projectToLoad.SingleProjectToLoadStruct[0].AsBackGroundMap)
                    mainMenuForm.zalriViaProjectSettingsIO.StoreTriangleObjects(projectToLoad.Name, newMapInfo, dValueToSubtractEverything);

                readStatus = ShowWhenImportingProjectForm.ReadStatus.DoneStoring;

                // Releases the large intermediate arrays and forces a collection before the next
                // import.
                newMapInfo.Dispose();
                newMapInfo = null;
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            else
            {
                readStatus = ShowWhenImportingProjectForm.ReadStatus.NoTrianglesFoundNoLinesFound;
            }
        }

        /// <summary>
        /// Builds one background structure per line and, when there are at least two points, one
        /// more for all points. Each line vertex in mapInfo has dValueToSubtractEverything added in
        /// place, so calling this twice on the same map info would add it twice.
        /// </summary>
        private ZalriViaBackGroundMapStruct[] SetBackGroundMapWithTriangles(XML_Map_Info mapInfo,int[]dxfLayerIndexLines,int[]dxfLayerIndexPoints)
        {
            List<ZalriViaBackGroundMapStruct> backGroundMapList = new List<ZalriViaBackGroundMapStruct>();
            for (int k = 0; k < mapInfo.stringLinesTemp.Length; k++)
            {
                // The name joins the line name and its index, so line "Edge" at index 3 becomes
                // "Edge3".
                ZalriViaBackGroundMapStruct backGroundMap = new ZalriViaBackGroundMapStruct(mapInfo.stringLinesTemp[k].sName + k.ToString(), ZalriViaBackGroundMapStruct.TypeOfBackGround.LinesReadFromXMLFile);
                backGroundMap.WithLines = true;
                backGroundMap.iStart_StopLinesArray = new int[2][];
                backGroundMap.iStart_StopLinesArray[0] = new int[1];
                backGroundMap.iStart_StopLinesArray[1] = new int[1];

                List<string> sNamesOfPoints = new List<string>(mapInfo.stringLinesTemp[k].dVectorWithProfileNumber.Length);

                // Read before the vertices are added, so start and the stop set below bound this
                // line's vertices as an inclusive range.
                int start = backGroundMap.dVectorArray.Length;

                for (int j = 0; j < mapInfo.stringLinesTemp[k].dVectorWithProfileNumber.Length; j++)
                {
                    mapInfo.stringLinesTemp[k].dVectorWithProfileNumber[j].dCoordinate
                        = dVector3.Add(mapInfo.stringLinesTemp[k].dVectorWithProfileNumber[j], dValueToSubtractEverything);
                    sNamesOfPoints.Add(k.ToString() + j.ToString());
                }

                backGroundMap.AddRGB(mapInfo.stringLinesTemp[k].R, mapInfo.stringLinesTemp[k].G, mapInfo.stringLinesTemp[k].B);
                backGroundMap.AddCoordinate(mapInfo.stringLinesTemp[k].dVectorWithProfileNumber);
                backGroundMap.iStart_StopLinesArray[0][0] = start;
                backGroundMap.iStart_StopLinesArray[1][0] = backGroundMap.dVectorArray.Length - 1;
                backGroundMap.sNameOfPoints = sNamesOfPoints.ToArray();

                backGroundMap.withDXFLayerIndexStartStop = true;
                // dxfLayerIndexLines is parallel to the string lines, so entry k is line k's DXF
                // layer.
                backGroundMap.indexDXFLayerStartStop = new int[] { dxfLayerIndexLines[k] };
               
                backGroundMapList.Add(backGroundMap);
            }

            // A lone point is not turned into a background structure here.
            if (mapInfo.CgPointsList.Count > 1)
            {
                List<string> sNamesOfPoints = new List<string>(mapInfo.CgPointsList.Count);
                ZalriViaBackGroundMapStruct backGroundMap = new ZalriViaBackGroundMapStruct("Points", ZalriViaBackGroundMapStruct.TypeOfBackGround.LinesReadFromXMLFile);

                backGroundMap.WithLines = false;
                backGroundMap.iStart_StopLinesArray = new int[2][];
                backGroundMap.iStart_StopLinesArray[0] = new int[1];
                backGroundMap.iStart_StopLinesArray[1] = new int[1];
                // Both values are computed from dVectorArray.Length before the points are added;
                // with Length L and 5 points, they are L and L + 3.
                backGroundMap.iStart_StopLinesArray[0] = UsefulArrayMethods.ExpandArray(backGroundMap.iStart_StopLinesArray[0],
                    backGroundMap.dVectorArray.Length);

                backGroundMap.iStart_StopLinesArray[1] = UsefulArrayMethods.ExpandArray(backGroundMap.iStart_StopLinesArray[1],
                    backGroundMap.dVectorArray.Length + mapInfo.CgPointsList.Count - 2);
                for (int k = 0; k < mapInfo.CgPointsList.Count; k++)
                {
                    sNamesOfPoints.Add(mapInfo.CgPointsList[k].Name);
                }

                backGroundMap.withDXFLayerIndexSinglePoints = true;
                // The whole point-layer array is passed, parallel to CgPointsList.
                backGroundMap.indexDXFLayerSinglePoints = dxfLayerIndexPoints;

                backGroundMap.AddToSingleCoordinateList(mapInfo.CgPointsList);
                backGroundMap.AddCoordinate(mapInfo.CgPointsList);
                // Points are always drawn white, since the file gives no colour for them here.
                backGroundMap.AddRGB(255, 255, 255);
                backGroundMap.sNameOfPoints = sNamesOfPoints.ToArray();
                backGroundMapList.Add(backGroundMap);
            }

            return backGroundMapList.ToArray();
        }

        /// <summary>
        /// Puts all lines into one structure, with start/stop slot k holding line k's inclusive
        /// vertex range. Points, when there are at least two, are added to the same structure. Like
        /// the method above, it adds the offset back into mapInfo's line vertices in place.
        /// </summary>
        private ZalriViaBackGroundMapStruct SetBackGroundMapWithoutTriangles(XML_Map_Info mapInfo,int[]dxfLayerIndexLines,int[]dxfLayerIndexPoints)
        {
            ZalriViaBackGroundMapStruct newMap = new ZalriViaBackGroundMapStruct("Lines", ZalriViaBackGroundMapStruct.TypeOfBackGround.LinesReadFromXMLFile);
            newMap.WithLines = true;
            newMap.iStart_StopLinesArray = new int[2][];
            newMap.iStart_StopLinesArray[0] = new int[mapInfo.stringLinesTemp.Length];
            newMap.iStart_StopLinesArray[1] = new int[mapInfo.stringLinesTemp.Length];

            // Capacity only; the list grows past 20000 names if needed.
            List<string> sNamesOfPoints = new List<string>(20000);

            for (int k = 0; k < mapInfo.stringLinesTemp.Length; k++)
            {
                // Taken before this line's vertices are added, so each line's range starts where
                // the previous one ended.
                int start = newMap.dVectorArray.Length;
                for (int j = 0; j < mapInfo.stringLinesTemp[k].dVectorWithProfileNumber.Length; j++)
                {
                    mapInfo.stringLinesTemp[k].dVectorWithProfileNumber[j].dCoordinate
                        = dVector3.Add(mapInfo.stringLinesTemp[k].dVectorWithProfileNumber[j], dValueToSubtractEverything);
                    sNamesOfPoints.Add(k.ToString() + j.ToString());
                }

                newMap.AddRGB(mapInfo.stringLinesTemp[k].R, mapInfo.stringLinesTemp[k].G, mapInfo.stringLinesTemp[k].B);
                newMap.AddCoordinate(mapInfo.stringLinesTemp[k].dVectorWithProfileNumber);
                newMap.iStart_StopLinesArray[0][k] = start;
                newMap.iStart_StopLinesArray[1][k] = newMap.dVectorArray.Length - 1;
            }

            newMap.withDXFLayerIndexStartStop = true;
            newMap.indexDXFLayerStartStop = dxfLayerIndexLines;

            if (mapInfo.CgPointsList.Count > 1)
            {
                for (int k = 0; k < mapInfo.CgPointsList.Count; k++)
                {
                    // Point names follow all line names, matching the order in which coordinates
                    // are added below.
                    sNamesOfPoints.Add(mapInfo.CgPointsList[k].Name);
                }
                newMap.withDXFLayerIndexSinglePoints = true;
                newMap.indexDXFLayerSinglePoints = dxfLayerIndexPoints;
                newMap.AddToSingleCoordinateList(mapInfo.CgPointsList);
                newMap.AddCoordinate(mapInfo.CgPointsList);
                newMap.AddRGB(255, 255, 255);
            }

            newMap.sNameOfPoints = sNamesOfPoints.ToArray();

            return newMap;
        }

        /// <summary>
        /// Makes one surface for each DXF layer that holds at least one triangle, in layer order.
        /// Each triangle gets its own three vertex copies and local indices, so a vertex shared by
        /// two triangles appears twice until RemoveTriangleDuplicates merges it.
        /// </summary>
        private void GetTriangles(ref XML_Map_Info mapInfo, int[] indexOfLayersTriangels)
        {
            for (int i = 0; i < mapInfo.dxfLayers.Length; i++)
            {
                // The capacity is the triangle count, not the vertex count; the lists simply grow
                // past it.
                List<dVector3> pointsArrayList = new List<dVector3>(indexOfLayersTriangels.Length);
                List<netDxf.Vector3> coordinatesIntrianglesLocal = new List<netDxf.Vector3>(indexOfLayersTriangels.Length);
                List<int[]> coordinateIDsLocalTriangle = new List<int[]>();
                for (int j = 0; j < coordinateIDsTriangles.GetLength(0); j++)
                {
                    if (i == indexOfLayersTriangels[j])
                    {
                        // Three empty placeholders per triangle, filled later by
                        // SetPointsInTextToVectors from the matching entries of
                        // coordinatesIntrianglesLocal.
                        pointsArrayList.Add(new dVector3());
                        pointsArrayList.Add(new dVector3());
                        pointsArrayList.Add(new dVector3());

                        coordinatesIntrianglesLocal.Add(coordinatesIntriangles[coordinateIDsTriangles[j][0]]);
                        coordinatesIntrianglesLocal.Add(coordinatesIntriangles[coordinateIDsTriangles[j][1]]);
                        coordinatesIntrianglesLocal.Add(coordinatesIntriangles[coordinateIDsTriangles[j][2]]);

                        // Local indices of the three vertices just added; the second matching
                        // triangle of a layer gets {3, 4, 5}.
                        coordinateIDsLocalTriangle.Add(new int[] { coordinatesIntrianglesLocal.Count - 3, coordinatesIntrianglesLocal.Count - 2, coordinatesIntrianglesLocal.Count - 1 });
                    }
                }

                // More than two placeholders means at least one triangle landed on this layer.
                if (pointsArrayList.Count > 2)
                {
                    // surfaceArray starts null on a fresh XML_Map_Info, so it is set to an empty
                    // array before the first append.
                    if (mapInfo.surfaceArray == null)
                        mapInfo.surfaceArray = new Surfaces[0];

                    Surfaces newSurface = new Surfaces();
                    newSurface.Name = mapInfo.dxfLayers[i];
                    newSurface.dxfLayerIndex = i;
                    mapInfo.surfaceArray = UsefulArrayMethods.ExpandArray(mapInfo.surfaceArray, newSurface);

                    // The new surface is passed by ref as the last array element, so the
                    // calculations fill the stored element directly.
                    DoNecessarySurfaceCalculations(ref mapInfo.surfaceArray[mapInfo.surfaceArray.Length - 1],
                        mapInfo.surfaceArray[mapInfo.surfaceArray.Length - 1].Name,
                         pointsArrayList.ToArray(), coordinatesIntrianglesLocal.ToArray(), coordinateIDsLocalTriangle.ToArray());
                }
            }
        }

        /// <summary>
        /// Turns one layer's triangles into a drawable surface. It fills coordinates, finds the
        /// extents, fixes the shared offset if it is still unset, and stores float points relative
        /// to it. It then merges duplicate vertices before the chain of face numbers, neighbours,
        /// SENW, normals, light angle, colour and barycentre, which all use the merged indices.
        /// </summary>
        private void DoNecessarySurfaceCalculations(ref Surfaces surfaceIncoming,string sNameIncoming, dVector3[] dPointsArray,
            netDxf.Vector3[] coordinatesIntrianglesIncoming, int[][] coordinateIDsLocalTriangle)
        {
            bool bDidGetYAsZ=false;
            int []posAYoueZArray=new int[0];
          
            readCalcClass.SetPointsInTextToVectors(ref dPointsArray, coordinatesIntrianglesIncoming,ref posAYoueZArray, out bDidGetYAsZ);

            surfaceIncoming.vPointsArray = new Microsoft.WindowsMobile.DirectX.Vector3[dPointsArray.Length];
            surfaceIncoming.Name = sNameIncoming;

            readCalcClass.FindFarthestNESW(dPointsArray,
                                            ref surfaceIncoming.dNorthernMostPoint, ref surfaceIncoming.dSouthernMostPoint, ref surfaceIncoming.dEasternMostPoint, ref surfaceIncoming.dWesternMostPoint,
                                            ref surfaceIncoming.dLowestPoint, ref surfaceIncoming.dHighestPoint);

            // Only the first surface processed sets the offset, so every later surface and all
            // lines share one reference point.
            if (!bValueToSubtractEverythingSet)
            {
                readCalcClass.SetValueToSubtract(ref dValueToSubtractEverything, surfaceIncoming);
                bValueToSubtractEverythingSet = true;
            }

            // Taking off the offset before narrowing to float keeps values small, and small values
            // keep more of float's roughly seven significant digits than large absolute
            // coordinates would.
            readCalcClass.WithDrawValueToSubtractAndSetEverytingToFloat(ref surfaceIncoming.vPointsArray, dPointsArray, dValueToSubtractEverything);
            dPointsArray = null;

            surfaceIncoming.zalriViaTriangels = new ZalriViaTriangle[coordinateIDsLocalTriangle.GetLength(0)];
            for (int i = 0; i < surfaceIncoming.zalriViaTriangels.Length; i++)
            {
                surfaceIncoming.zalriViaTriangels[i] = new ZalriViaTriangle();

                // Triangle indices point into vPointsArray, which has the same order and length as
                // dPointsArray.
                surfaceIncoming.zalriViaTriangels[i].Number_First_Point = coordinateIDsLocalTriangle[i][0];
                surfaceIncoming.zalriViaTriangels[i].Number_Second_Point = coordinateIDsLocalTriangle[i][1];
                surfaceIncoming.zalriViaTriangels[i].Number_Third_Point = coordinateIDsLocalTriangle[i][2];
            }

            // Done before the neighbour search so that touching triangles refer to the same point
            // indices.
            RemoveTriangleDuplicates(ref surfaceIncoming);


            readCalcClass.SetNumberInSurfaceFaces(ref surfaceIncoming.zalriViaTriangels);
            readCalcClass.FindTriangleNeighbours(ref surfaceIncoming, ref surfaceIncoming.zalriViaTriangels);
            readCalcClass.SetSENW(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);
            readCalcClass.CalculateNormalOfTriangle(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);
            readCalcClass.CalculateAngleOfNormalOfTriangleVLightDirection(ref surfaceIncoming.zalriViaTriangels);
            readCalcClass.SetColorOfTriangle(ref surfaceIncoming.zalriViaTriangels, ZalriVia.DrawingClasses.CameraVariablesClass.InitialGammaValue,
                ZalriVia.DrawingClasses.CameraVariablesClass.InitialDifferenceScaleFactor);
            readCalcClass.SetBarryCenter(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);
        }

        /// <summary>
        /// Makes triangles that share equal vertices refer to the first occurrence of each vertex,
        /// so that neighbouring triangles in a digital surface model share point indices
        /// </summary>
        internal static void RemoveTriangleDuplicates(ref Surfaces surfaceIncoming)
        {
            // Parallel lists: removePos[n] is a duplicate vertex index and substitudePos[n] is the
            // earlier index it should become.
            int[] removePos = new int[0];
            ArrayList removePosArrayList = new ArrayList(removePos);

            int[] substitudePos = new int[0];
            ArrayList substitudePosArrayList = new ArrayList(substitudePos);

            //Find all vectors that are equal among different triangles
            for (int i = 0; i < surfaceIncoming.vPointsArray.Length; i++)
            {
                // Starting j at i and checking i != j visits each pair once with i < j, so the
                // earlier index is always the substitute. The cost grows with the square of the
                // point count.
                for (int j = i; j < surfaceIncoming.vPointsArray.Length; j++)
                {
                    // Float values must be exactly equal; points that differ by any amount stay
                    // separate.
                    if (surfaceIncoming.vPointsArray[i].X == surfaceIncoming.vPointsArray[j].X &&
                        surfaceIncoming.vPointsArray[i].Y == surfaceIncoming.vPointsArray[j].Y &&
                        surfaceIncoming.vPointsArray[i].Z == surfaceIncoming.vPointsArray[j].Z && i != j)
                    {
                        removePosArrayList.Add(j);
                        substitudePosArrayList.Add(i);
                    }
                }
            }

            removePos = (int[])removePosArrayList.ToArray(typeof(int));
            substitudePos = (int[])substitudePosArrayList.ToArray(typeof(int));

            //Replace the indices of duplicated vectors in the triangles by the index of the first equal vector
            for (int m = 0; m < surfaceIncoming.zalriViaTriangels.Length; m++)
            {
                // For a vertex found at 0, 3 and 6, the pairs are (3→0), (6→0), (6→3). Index 6 is
                // matched by (6→0) first and becomes 0; the later (6→3) no longer matches, so
                // every copy ends at the first occurrence. The duplicate points stay in
                // vPointsArray, just no longer referenced.
                for (int n = 0; n < removePos.Length; n++)
                {
                    if (surfaceIncoming.zalriViaTriangels[m].Number_First_Point == removePos[n])
                        surfaceIncoming.zalriViaTriangels[m].Number_First_Point = substitudePos[n];

                    if (surfaceIncoming.zalriViaTriangels[m].Number_Second_Point == removePos[n])
                        surfaceIncoming.zalriViaTriangels[m].Number_Second_Point = substitudePos[n];

                    if (surfaceIncoming.zalriViaTriangels[m].Number_Third_Point == removePos[n])
                        surfaceIncoming.zalriViaTriangels[m].Number_Third_Point = substitudePos[n];
                }
            }
        }
    }
}
