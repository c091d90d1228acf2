/*
 * Reads one or more LandXML files into an XML_Map_Info and passes the result to the project
 * settings store. ReadXMLInfo opens each file with an XmlTextReader and sends each element to an
 * Extract method by its name. Each Extract method reads forward to its own end tag, so the outer
 * loop resumes after that subtree. Surfaces become offset-relative point and triangle arrays.
 * Alignments and plan features become string lines, densified from lines, arcs and clothoids.
 * Features group those lines into layers, and CgPoints become a point list. The coordinate offset
 * and several flags are fields shared across all files of one import, so the first file read
 * decides the offset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ZalriVia;
using ZalriVia.Business.Kinematics;
using ZalriVia.DrawingClasses;
using TorlaLin.Enums;
using TorlaLin.Mathematics;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using Microsoft.DirectX;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;

namespace TorlaLin.HelpClasses
{
	public class ReadXMLFromFile
	{
		#region Private variables

		/// <summary>
		/// Set when a Spiral is read and cleared when an Alignment starts. At the alignment's end
		/// tag it triggers SortAndRemoveUnwantedStringLines, because clothoid points are appended
		/// out of station order.
		/// </summary>
		private bool bClothoid;
		/// <summary>
		/// Runs parallel to xmlMapInfo.surfaceArray. Each entry is the surface's name attribute
		/// with the surface count appended, and it is passed as the name in
		/// DoNecessarySurfaceCalculations.
		/// </summary>
		string[] sSurfaceNames = new string[0]; // Could have the same names 
		/// <summary>
		/// DoNecessarySurfaceCalculations sets this to NoTriangles and restores it only at its end,
		/// so an exception thrown inside it leaves NoTriangles. That value picks the error status
		/// reported after a failed retry.
		/// </summary>
		ExceptionReason exReason = ExceptionReason.NoKnownreason;
		/// <summary>
		/// Faces of the surface being read. It is recreated at each Surface element, filled by
		/// ExtractFaces, and turned into triangles at the surface's end tag.
		/// </summary>
		List<trianglePoints> tempTriangles;
		/// <summary>
		/// Point lines of the current surface, each "id x y z", collected by ExtractPoints and
		/// parsed in DoNecessarySurfaceCalculations.
		/// </summary>
		StructToAddText sCoordinatesText;
		XML_Map_Info xmlMapInfo;
		MainMenuForm mainMenuForm;
		ReadXMLCalculationClass readCalcClass;
		/// <summary>
		/// Offset subtracted from every surface point and string line coordinate, so stored values
		/// are small numbers relative to one origin. It is set at most once per import.
		/// </summary>
		dVector3 dValueToSubtractEverything;
		/// <summary>
		/// Once true, later surfaces, lines and files reuse dValueToSubtractEverything instead of
		/// computing their own.
		/// </summary>
		bool bValueToSubtractEverythingSet;
		public bool bContinue = true;
		ProjectToLoadStruct projectToLoad;
		/// <summary>
		/// Progress and result of the import: Storing while writing, DoneStoring after all files,
		/// or an error status when a file is rejected.
		/// </summary>
		public ShowWhenImportingProjectForm.ReadStatus readStatus;
		/// <summary>
		/// Index into projectToLoad.SingleProjectToLoadStruct of the file being read;
		/// StoreValuesToDisk uses it to look up AsBackGroundMap.
		/// </summary>
		int projectBeingRunCurrently;
		public const double dDuplicatePointLimit = 0.01;
		/// <summary>
		/// Passed with a radius to CalculateLengthOfEachSegment to get the step length used when
		/// arcs and clothoids are split into points.
		/// </summary>
		public const double dArrowHeightAllowed = 0.003;
		/// <summary>
		/// Set when a file has no triangle surface but has string lines or CgPoints. It selects the
		/// LandXML_LineAndPoints mode and is passed to WriteXMLMapInfo.
		/// </summary>
		bool bPointAndLineProject;
		int iTempCount;
		/// <summary>
		/// Counts Contour, Boundary, Breakline and Breaklines elements across the whole import. It
		/// gives unnamed lines a number as their name and is appended to repeated names.
		/// </summary>
		int iBreakLineCounter;
		/// <summary>
		/// Last elev attribute read on a contour-type element, used as Z for every following
		/// PntList2D point; a value that fails to parse keeps the previous height.
		/// </summary>
		double dCountourHeight;
		/// <summary>
		/// Set when a surface from an application whose name contains "Carlson" has no point text.
		/// The surface then skips all geometry calculations.
		/// </summary>
		bool bEmptySurfaceCarlsson;
		#endregion

		#region Construction
		/// <summary>
		/// Stores the load description and the form whose zalriViaProjectSettingsIO does all
		/// persisting.
		/// </summary>
		public ReadXMLFromFile(ProjectToLoadStruct projectToLoad)
		{
			this.mainMenuForm = projectToLoad.MainMenuForm;
			this.projectToLoad = projectToLoad;
			// A background map must line up with the current project, so it takes that project's
			// stored offset and marks it set. No new offset is chosen from this file's data.
			if (projectToLoad.ReadAsBackGroundMap)
			{
				dValueToSubtractEverything = mainMenuForm.zalriViaProjectSettingsIO.ReadValueToSubtractEverything(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
				bValueToSubtractEverythingSet = true;
			}
			readCalcClass = new ReadXMLCalculationClass();
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// The signature fits a WaitCallback, so it can be queued on a worker thread; the state
		/// argument is ignored and results are reported only through readStatus.
		/// </summary>
		public void ReadXMLFileNow(object stateInfo)
		{
			ReadXMLInfo();
		}

		#endregion

		#region private Methods

		/// <summary>
		/// Reads every file of the load in turn. It prunes surfaces without triangles, decides
		/// whether the file holds enough data and of what kind, and stores it. Any rejection
		/// returns at once and leaves the remaining files unread.
		/// </summary>
		private void ReadXMLInfo()
		{
			// Puts the file marked FirstFileToRun (the surface file) first, so its data fixes the
			// shared offset before the line files are read.
			projectToLoad.SortSingleProjectToLoad();
			for (int i = 0; i < projectToLoad.SingleProjectToLoadStruct.Length; i++)
			{
				// Each file gets a new XML_Map_Info; only the fields of this class carry over
				// between files.
				InstanciateXMLMapInfo();
				projectBeingRunCurrently = i;

				using (XmlTextReader reader = new XmlTextReader(projectToLoad.SingleProjectToLoadStruct[projectBeingRunCurrently].Path))
				{
					// With no resolver the reader does not fetch external DTDs or entities
					// referenced by the file.
					reader.XmlResolver = null;
					try
					{
						ReadXMLInfo_WhileLoop(reader);
					}
					catch (Exception e1)
					{
						// On any failure the whole file is read again through a StreamReader
						// decoded as code page 1252. An XmlTextReader over a TextReader uses that
						// decoding instead of the file's encoding declaration.
						try
						{
							e1.ToString();
							InstanciateXMLMapInfo();
							using (StreamReader textReader = new StreamReader(((SingleProjectToLoadStruct)projectToLoad.SingleProjectToLoadStruct[projectBeingRunCurrently]).Path, System.Text.Encoding.GetEncoding(1252)))
							using (XmlTextReader xmlTextReader = new XmlTextReader(textReader))
							{
								xmlTextReader.XmlResolver = null;
								// The retry reads into a fresh xmlMapInfo, so nothing added by
								// the failed first pass is kept.
								ReadXMLInfo_WhileLoop(xmlTextReader);
							}
						}
						catch (Exception e2)
						{
							e2.ToString();
							// exReason still being NoTriangles means the exception came from
							// DoNecessarySurfaceCalculations, which is reported as a
							// missing-triangles problem rather than a broken file.
							if (exReason == ExceptionReason.NoKnownreason)
							{
								readStatus = ShowWhenImportingProjectForm.ReadStatus.SomethingWrongWithFIle;
							}
							else
							{
								readStatus = ShowWhenImportingProjectForm.ReadStatus.NoTrianglesFoundOrNoLinesListed;

							}
							// The retry failed too, so the import stops here without DoneStoring
							// and without reading later files.
							return;
						}
					}

					if (reader != null)
						reader.Close();
				}

				//Controls all the layers which has triangles and sorts them correctly.
				List<int> iSaCount = new List<int>();
				// Keeps only surfaces that have triangles and renumbers their dxfLayerIndex to the
				// new positions. For example, with triangles in surfaces 0 and 2, surface 2
				// becomes index 1. dxfLayers is filtered by the same indices because each Surface
				// element added exactly one layer name.
				for (int k = 0; k < xmlMapInfo.surfaceArray.Length; k++)
				{
					if (xmlMapInfo.surfaceArray[k].zalriViaTriangels.Length != 0)
						iSaCount.Add(k);

				}
				List<Surfaces> sTemp = new List<Surfaces>();
				List<string> sTemp2 = new List<string>();
				for (int k = 0; k < iSaCount.Count; k++)
				{
					xmlMapInfo.surfaceArray[iSaCount[k]].dxfLayerIndex = k;
					sTemp.Add(xmlMapInfo.surfaceArray[iSaCount[k]]);
					sTemp2.Add(xmlMapInfo.dxfLayers[iSaCount[k]]);

				}
				xmlMapInfo.surfaceArray = sTemp.ToArray();
				xmlMapInfo.dxfLayers = sTemp2.ToArray();



				// The local bContinue below shadows the public field of the same name; only the
				// local is read in this method.
				readStatus = ShowWhenImportingProjectForm.ReadStatus.Storing;
				bool bContinue = true;
				int iTemp1 = -3, iTemp2 = -3;
				if (bEmptySurfaceCarlsson && xmlMapInfo.surfaceArray.Length > 1)
				{
					for (int j = 0; j < xmlMapInfo.surfaceArray.Length; j++)
					{
						if (xmlMapInfo.surfaceArray[j].zalriViaTriangels.Length == 0)
						{
							iTemp2 = j;
							if (iTemp1 != -3)
							{
								xmlMapInfo.surfaceArray[iTemp1].backGroundMapStructArray = xmlMapInfo.surfaceArray[j].backGroundMapStructArray;
								iTemp1 = -3;
								xmlMapInfo.surfaceArray = xmlMapInfo.surfaceArray.RemoveItem(j);
							}
						}
						else
						{
							iTemp1 = j;
							if (iTemp2 != -3)
							{
								xmlMapInfo.surfaceArray[j].backGroundMapStructArray = xmlMapInfo.surfaceArray[iTemp2].backGroundMapStructArray;
								xmlMapInfo.surfaceArray = xmlMapInfo.surfaceArray.RemoveItem(iTemp2);
								iTemp2 = -3;
							}
						}
					}
				}

				// A background-map file is accepted with surfaces and no string lines, with
				// non-empty string lines, or with CgPoints. The last two make it a point-and-line
				// import; anything else rejects it.
				if (((SingleProjectToLoadStruct)projectToLoad.SingleProjectToLoadStruct[projectBeingRunCurrently]).AsBackGroundMap)
				{
					if (xmlMapInfo.stringLinesTemp == null && xmlMapInfo.surfaceArray.Length != 0)
						bContinue = true;
					else if (xmlMapInfo.stringLinesTemp != null && xmlMapInfo.stringLinesTemp.Length != 0)
					{
						bContinue = true;
						bPointAndLineProject = true;
					}
					else if (xmlMapInfo.CgPointsList.Count > 0)
					{
						bContinue = true;
						bPointAndLineProject = true;
					}
					else
					{
						bContinue = false;
						readStatus = ShowWhenImportingProjectForm.ReadStatus.NoTrianglesFoundOrNoLinesListed;
						return;
					}
				}
				else if (xmlMapInfo.surfaceArray.Length < 1)
				{
					if (xmlMapInfo.stringLineLayerArray.GetLength(0) > 0)
					{ }
					else if (xmlMapInfo.CgPointsList.Count > 0)
						bPointAndLineProject = true;
					
					else
					{
						if (xmlMapInfo.stringLinesTemp == null)
						{
							bContinue = false;
							readStatus = ShowWhenImportingProjectForm.ReadStatus.NoTrianglesFoundNoLinesFound;
							return;
						}
						if (xmlMapInfo.stringLinesTemp.Length != 0)
						{
							bPointAndLineProject = true;
						}
						else
						{
							bContinue = false;
							readStatus = ShowWhenImportingProjectForm.ReadStatus.NoTrianglesFoundNoLinesFound;
							return;
						}
					}
				}
				else if (xmlMapInfo.surfaceArray.Length == 1)
				{
					// A single surface with no points and no line layers is rejected.
					if (xmlMapInfo.surfaceArray[0].vPointsArray.Length == 0 && xmlMapInfo.stringLineLayerArray.Length == 0)
					{
						readStatus = ShowWhenImportingProjectForm.ReadStatus.NoTrianglesFoundOrNoLinesListed;
						return;
					}
					if (xmlMapInfo.stringLineLayerArray.Length == 0 && xmlMapInfo.surfaceArray[0].zalriViaTriangels.Length == 0)
					{
						bPointAndLineProject = true;
					}
				}

				// StoreValuesToDisk runs before StoreDXFLayer and before the map is disposed,
				// because both read xmlMapInfo. The forced collection releases this file's point
				// and triangle arrays before the next file is read.
				if (bContinue)
				{
					StoreValuesToDisk();
					if (xmlMapInfo.dxfLayers.Length != 0)
						mainMenuForm.zalriViaProjectSettingsIO.StoreDXFLayer(projectToLoad.Name, xmlMapInfo.dxfLayers);





					xmlMapInfo.Dispose();
					xmlMapInfo = null;
					GC.Collect();
					GC.WaitForPendingFinalizers();

				}
				else return;
			}
			// Reached only when every file was stored without an early return.
			readStatus = ShowWhenImportingProjectForm.ReadStatus.DoneStoring;
		}

		/// <summary>
		/// Metadata starts as empty strings rather than null. The surface array starts empty so
		/// ExtractSurfaces can grow it from zero.
		/// </summary>
		private void InstanciateXMLMapInfo()
		{
			xmlMapInfo = new XML_Map_Info();
			xmlMapInfo.ApplicationName = "";
			xmlMapInfo.Author = "";
			xmlMapInfo.DateCreated = "";
			xmlMapInfo.ManufacturerName = "";
			xmlMapInfo.ManufacturerURL = "";
			xmlMapInfo.ManufacturerVersion = "";
			xmlMapInfo.ProjectDescription = "";
			xmlMapInfo.ProjectName = "";
			xmlMapInfo.TimeCreated = "";
			xmlMapInfo.XMLVersion = "";
			xmlMapInfo.surfaceArray = new Surfaces[0];
		}

		/// <summary>
		/// Only element nodes act at this level. Elements inside a subtree that an Extract method
		/// consumed never reach this loop, while elements of interest inside unhandled parents
		/// still do.
		/// </summary>
		private void ReadXMLInfo_WhileLoop(XmlTextReader reader)
		{
			while (reader.Read())
			{
				iTempCount++;
				switch (reader.NodeType)
				{
					case XmlNodeType.Element:
						ExtractInfoFromElement(reader.Name, reader);
						break;
					case XmlNodeType.Attribute:
						break;
					case XmlNodeType.Text:
						break;
					case XmlNodeType.EndElement:
						break;
				}
			}
		}

		/// <summary>
		/// Creates the project, unless the file is a background map, and writes the map info. It
		/// then records a current layer: the first surface, else the first line layer.
		/// </summary>
		private void StoreValuesToDisk()
		{
			// Falls back to the first CgPoint's coordinate as offset when no surface or earlier
			// file set one. With an empty point list the empty catch leaves the offset unchanged.
			if (!bValueToSubtractEverythingSet)
			{
				try
				{
					dValueToSubtractEverything = xmlMapInfo.CgPointsList[0].Coordinate;
				}
				catch { }
			}
			// The lines are processed first, because this step can still choose the offset from
			// the lines, and CreateNewProject below receives that offset.
			if (xmlMapInfo.stringLinesTemp != null && xmlMapInfo.stringLinesTemp.Length != 0)
				DoNecessaryStringLineCalculations(ref xmlMapInfo);
				

			// The mode is chosen as point-and-line if flagged, string lines if no surface
			// survived, and triangles otherwise.
			if (!((SingleProjectToLoadStruct)projectToLoad.SingleProjectToLoadStruct[projectBeingRunCurrently]).AsBackGroundMap)
			{
				if(bPointAndLineProject)
					mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(projectToLoad.Name, DiggingModes_ZalriViaGPS.LandXML_LineAndPoints, dValueToSubtractEverything, mainMenuForm, true, projectToLoad.Source, projectToLoad.ID, projectToLoad.DateTimeAssociatedWithFile);
				else if (xmlMapInfo.surfaceArray.Length < 1)
					mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(projectToLoad.Name, DiggingModes_ZalriViaGPS.Land_XML_StringLines, dValueToSubtractEverything, mainMenuForm, true, projectToLoad.Source, projectToLoad.ID, projectToLoad.DateTimeAssociatedWithFile);
				else
				{
					mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(projectToLoad.Name, DiggingModes_ZalriViaGPS.LandXML_Triangles, dValueToSubtractEverything, mainMenuForm, true, projectToLoad.Source, projectToLoad.ID, projectToLoad.DateTimeAssociatedWithFile);
					// In a triangle project, every alignment line is also appended to each
					// surface's background lines so it is drawn over every surface. Background
					// lines are stored in file coordinates, so the offset is added back.
					if (xmlMapInfo.stringLinesTemp != null)
					{
						for (int i = 0; i < xmlMapInfo.surfaceArray.Length; i++)
						{
							ZalriViaBackGroundMapStruct[] tempStructs = new ZalriViaBackGroundMapStruct[xmlMapInfo.stringLinesTemp.Length + xmlMapInfo.surfaceArray[i].backGroundMapStructArray.Length];
							for (int j = 0; j < xmlMapInfo.surfaceArray[i].backGroundMapStructArray.Length; j++)
								tempStructs[j] = xmlMapInfo.surfaceArray[i].backGroundMapStructArray[j];

							for (int j = 0; j < xmlMapInfo.stringLinesTemp.Length; j++)
							{
								ZalriViaBackGroundMapStruct temp = new ZalriViaBackGroundMapStruct(xmlMapInfo.stringLinesTemp[j].sName, TypeOfBackGround.LinesReadFromXMLFile);
								int iLength = temp.dVectorArray.Length;
								for (int k = 0; k < xmlMapInfo.stringLinesTemp[j].dVectorWithProfileNumber.Length; k++)
								{
									// A line is marked as having stations if any of its points has
									// a non-zero profile number.
									if (xmlMapInfo.stringLinesTemp[j].dVectorWithProfileNumber[k].dProfileNumber != 0)
										temp.ContainsProfileNumbers = true;

									temp.AddCoordinate(dVector3.Add(xmlMapInfo.stringLinesTemp[j].dVectorWithProfileNumber[k], dValueToSubtractEverything));
									temp.AddProfileNumber(xmlMapInfo.stringLinesTemp[j].dVectorWithProfileNumber[k].dProfileNumber);
								}
								tempStructs[j + xmlMapInfo.surfaceArray[i].backGroundMapStructArray.Length] = temp;
							}

							xmlMapInfo.surfaceArray[i].backGroundMapStructArray = tempStructs;
						}
					}
				}
			}

			// The empty background array and false flag are the last two arguments; the lines are
			// already attached to the surfaces above.
			mainMenuForm.zalriViaProjectSettingsIO.WriteXMLMapInfo(projectToLoad.Name, ref xmlMapInfo, mainMenuForm, bPointAndLineProject, dValueToSubtractEverything, ((SingleProjectToLoadStruct)projectToLoad.SingleProjectToLoadStruct[projectBeingRunCurrently]).AsBackGroundMap, new ZalriViaBackGroundMapStruct[0], false);

			if (xmlMapInfo.surfaceArray.Length != 0)
				mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentLayer(projectToLoad.Name, xmlMapInfo.surfaceArray[0].Name);
			else if (xmlMapInfo.stringLineLayerArray.Length != 0)
				mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentLayer(projectToLoad.Name, xmlMapInfo.stringLineLayerArray[0].sName);
		}

		/// <summary>
		/// Matching is case-sensitive and by local element name as the reader reports it. Unit data
		/// comes from either a Units or an Imperial element, and any other element is ignored here.
		/// </summary>
		private void ExtractInfoFromElement(string sElementNameIncoming, XmlTextReader xmlReaderIncoming)
		{

			switch (sElementNameIncoming)
			{
				case "Application":
					{
						ExtractApplicationInfo(xmlReaderIncoming);
						break;
					}
				case "Author":
					{
						ExtractAuthorInfo(xmlReaderIncoming);
						break;
					}
				case "Units":
				case "Imperial":
					{
						ExtractUnitInfo(xmlReaderIncoming);
						break;
					}
				case "Project":
					{
						ExtractProjectInfo(xmlReaderIncoming);
						break;
					}

				case "Surfaces":
					{
						ExtractSurfaces(xmlReaderIncoming);
						break;
					}
				case "Alignments":
					{
						ExtractAlignments(xmlReaderIncoming);
						break;
					}
				case "PlanFeature":
					{
						ExtractPlanFeature(xmlReaderIncoming);
						break;
					}
				case "LandXML":
					{
						ExtractLandXMLInfo(xmlReaderIncoming);
						break;
					}
				case "CgPoints":
					{
						ExtractCgPoints(xmlReaderIncoming);
						break;
					}

			}
		}

		/// <summary>
		/// Reads CgPoint elements until the end of CgPoints; each point is added to CgPointsList at
		/// its own end tag. A code attribute is appended after a space to whatever name is already
		/// set, so name "P1" then code "TOP" gives "P1 TOP".
		/// </summary>
		private void ExtractCgPoints(XmlTextReader xmlReaderIncoming)
		{
			var cgPoints = new XML_Map_Info.CgPoints();
			while (xmlReaderIncoming.Read())
			{
				switch (xmlReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						if (xmlReaderIncoming.Name == "CgPoint")
						{
							while (xmlReaderIncoming.MoveToNextAttribute())
							{
								switch (xmlReaderIncoming.Name)
								{
									case "desc":
										cgPoints.Description = xmlReaderIncoming.Value;
										break;
									case "name":
										cgPoints.Name = xmlReaderIncoming.Value;
										break;
									case "code":
										cgPoints.Name += " " + xmlReaderIncoming.Value;
										break;
								}
							}
						}
						break;
					case XmlNodeType.Text:
						// The point's element text is its coordinate string, parsed by
						// SetTextToCoordinate.
						cgPoints.Coordinate = readCalcClass.SetTextToCoordinate(xmlReaderIncoming.Value);
						break;
					case XmlNodeType.EndElement:

						if (xmlReaderIncoming.Name == "CgPoints") return;
						if (xmlReaderIncoming.Name == "CgPoint")
						{
							xmlMapInfo.CgPointsList.Add(cgPoints);
						}

						break;
				}
			}
		}



		/// <summary>
		/// Reads all surfaces until the end of Surfaces. Point lists are skipped inside DataPoints
		/// and hidden breaklines, and 2D lists also inside SourceData. Every later element writes
		/// to the last surface in surfaceArray, so the Surface element must come first.
		/// </summary>
		private void ExtractSurfaces(XmlTextReader xmlTextReaderIncoming)
		{
			bool bSourceData = false;
			bool bBreaklines = false;
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						switch (xmlTextReaderIncoming.Name)
						{
							case "Surface":
								{
									string temp = "";
									while (xmlTextReaderIncoming.MoveToNextAttribute())
									{
										if (xmlTextReaderIncoming.Name == "name")
										{
											temp = xmlTextReaderIncoming.Value;

										}
									}
									// One DXF layer name is added per surface; dxfLayerIndex then
									// points at it as the last entry.
									xmlMapInfo.dxfLayers = xmlMapInfo.dxfLayers.ExpandArray(temp);
									Surfaces[] tempSurfaceArray = new Surfaces[xmlMapInfo.surfaceArray.Length + 1];
									string[] sTemp = new string[xmlMapInfo.surfaceArray.Length + 1];
									for (int k = 0; k < xmlMapInfo.surfaceArray.Length; k++)
									{
										tempSurfaceArray[k] = xmlMapInfo.surfaceArray[k];
										sTemp[k] = sSurfaceNames[k];
									}
									tempSurfaceArray[xmlMapInfo.surfaceArray.Length] = new Surfaces();
									tempSurfaceArray[xmlMapInfo.surfaceArray.Length].dxfLayerIndex = xmlMapInfo.dxfLayers.Length - 1;

									// The count is the new surface total, so a first surface
									// "Ground" becomes "Ground1" and a second "Ground" becomes
									// "Ground2". This keeps equal names apart.
									temp += sTemp.Length.ToString();
									sTemp[xmlMapInfo.surfaceArray.Length] = temp;
									xmlMapInfo.surfaceArray = tempSurfaceArray;
									sSurfaceNames = sTemp;
									// Fresh collectors for this surface's faces and point text,
									// consumed when its end tag is reached.
									tempTriangles = new List<trianglePoints>();
									sCoordinatesText = new StructToAddText(false);

								}

								break;
							case "Pnts":
								ExtractPoints(xmlTextReaderIncoming);
								break;
							case "Faces":
								ExtractFaces(xmlTextReaderIncoming);
								break;
							case "SourceData":
								bSourceData = true;
								break;
							case "DataPoints":
								bBreaklines = true;
								break;
							// The points go into the last background line of the current surface,
							// so a Contour, Boundary or Breakline element must have created one
							// before.
							case "PntList3D":
								if (!bBreaklines)
									ExtractPointList3D(xmlTextReaderIncoming);
								break;
							case "PntList2D":
								if (!bBreaklines && !bSourceData)
									ExtractPointList2D(xmlTextReaderIncoming);
								break;
							// Each contour-type element increments the shared counter, whose value
							// is the default name. A name attribute overrides it, any hidden
							// attribute turns on skipping until the element ends, and elev sets
							// the height for 2D points.
							case "Contour":
							case "Boundary":
							case "Breakline":
							case "Breaklines":
								{
									iBreakLineCounter++;
									string sTemp2 = iBreakLineCounter.ToString();
									try
									{
										while (xmlTextReaderIncoming.MoveToNextAttribute())
										{
											switch (xmlTextReaderIncoming.Name)
											{
												case "name":
													sTemp2 = xmlTextReaderIncoming.Value;
													break;
												case "hidden":
													bBreaklines = true;
													break;
												case "elev":
													try
													{
														dCountourHeight = ZalriVia.ZalriVia_ConvertClass.ToDoubleFull(xmlTextReaderIncoming.Value);
													}
													catch
													{ }
													break;
											}
										}
									}
									catch (Exception e)
									{
										e.ToString();
									}
									// Appends a new background line to the current surface. If its
									// name is already used there, the counter is appended, so a
									// second "Edge" read when the counter is 7 becomes "Edge7".
									if (!bBreaklines)
									{
										ZalriViaBackGroundMapStruct[] tempBackGroundMapStructArray = new ZalriViaBackGroundMapStruct[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length + 1];
										int iTempCounter = 0;
										for (int k = 0; k < (xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length); k++)
										{
											if (xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[k].sName == sTemp2)
											{
												iTempCounter++;
											}
											tempBackGroundMapStructArray[k] = xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[k];
										}
										if (iTempCounter > 0)
											sTemp2 += iBreakLineCounter.ToString();
										tempBackGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length] = new ZalriViaBackGroundMapStruct(sTemp2, TypeOfBackGround.LinesReadFromXMLFile);
										xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray = tempBackGroundMapStructArray;
										xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].withDXFLayerIndexStartStop = true;
										xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].indexDXFLayerStartStop = new int[] { xmlMapInfo.dxfLayers.Length - 1 }; // since it is the surface it is the last dxf layer...
									}
								}
								break;
						}
						break;
					case XmlNodeType.EndElement:
						{
							switch (xmlTextReaderIncoming.Name)
							{
								case "SourceData":
									bSourceData = false;
									break;
								case "DataPoints":
								case "Breaklines":
									bBreaklines = false;
									break;
								case "Surface":
									// At the end of a surface, its collected point text and faces
									// are turned into final arrays under the counted name.
									DoNecessarySurfaceCalculations(ref xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1], sSurfaceNames[xmlMapInfo.surfaceArray.Length - 1]);
									break;
								case "Contour":
								case "Boundary":
								case "Breakline":
								case "Surfaces":
									// Breaklines also resets the flag in the case above; only the
									// end of Surfaces leaves the method.
									if (xmlTextReaderIncoming.Name == "Surfaces")
										return;
									bBreaklines = false;
									break;
							}
							break;
						}
				}
			}

		}

		/// <summary>
		/// Alignment and Feature children each consume their own subtree. Each alignment starts
		/// with the clothoid flag cleared.
		/// </summary>
		private void ExtractAlignments(XmlTextReader xmlTextReaderIncoming)
		{

			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						switch (xmlTextReaderIncoming.Name)
						{
							case "Alignment":
								bClothoid = false;
								ExtractAlignment(xmlTextReaderIncoming);
								break;
							case "Feature":
								ExtractFeature(xmlTextReaderIncoming);
								break;
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "Alignments")
							return;
						break;
				}
			}
		}

		/// <summary>
		/// Reads one nested Feature. Property elements labelled "name" give the layer name, and
		/// those labelled "centerline" or "centreline" add their value to sTempCenterLinesArray.
		/// The last text node is taken as a comma-separated list of string line names.
		/// </summary>
		private void ExtractFeature(XmlTextReader xmlTextReaderIncoming, string sCode)
		{
			string sName = "", sCoordText = "";

			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						switch (xmlTextReaderIncoming.Name)
						{
							case "Property":
								string sValue = "";
								bool bTempName = false, bCenterLine = false;
								while (xmlTextReaderIncoming.MoveToNextAttribute())
								{
									switch (xmlTextReaderIncoming.Name)
									{
										case "value":
											sValue = xmlTextReaderIncoming.Value;
											break;
										case "label":
											if (xmlTextReaderIncoming.Value == "name")
												bTempName = true;
											else if (xmlTextReaderIncoming.Value == "centerline" || xmlTextReaderIncoming.Value == "centreline")
												bCenterLine = true;
											break;
									}
								}
								if (bCenterLine)
									xmlMapInfo.sTempCenterLinesArray = xmlMapInfo.sTempCenterLinesArray.ExpandArray(sValue);
								if (bTempName)
									sName = sValue;

								break;
						}
						break;
					case XmlNodeType.EndElement:
						// Each listed name is compared with every string line name after
						// TrimEndFromRemove, so the alignments must already be read. Each match
						// raises that line's iNumberOfLayers and is added. A layer is stored only
						// for a list with more than one entry: "A,B" forms a layer, "A" alone does
						// not.
						if (xmlTextReaderIncoming.Name == "Feature")
						{
							sCoordText = sCoordText.Replace("\r\n", "");
							string[] sCodes = sCoordText.Split(',');
							StringLineLayer sLL = new StringLineLayer(sName);
							for (int i = 0; i < sCodes.Length; i++)
								sCodes[i] = sCodes[i].TrimBlanksFromEnd();
							if (sCodes.Length > 1)
							{
								for (int j = 0; j < sCodes.Length; j++)
								{
									for (int k = 0; k < xmlMapInfo.stringLinesTemp.Length; k++)
									{
										if (xmlMapInfo.stringLinesTemp[k].sName.TrimEndFromRemove("33Pippen") == sCodes[j])
										{
											xmlMapInfo.stringLinesTemp[k].iNumberOfLayers++;
											sLL.Add(xmlMapInfo.stringLinesTemp[k]);
										}
									}

								}
								xmlMapInfo.stringLineLayerArray = xmlMapInfo.stringLineLayerArray.ExpandArray(sLL);
							}
							return;
						}
						break;
					case XmlNodeType.Text:
						sCoordText = xmlTextReaderIncoming.Value;
						break;
				}
			}
		}

		/// <summary>
		/// Reads an outer Feature: each nested Feature is handled by the overload, which consumes
		/// its own end tag, so the first end tag seen here is the outer one.
		/// </summary>
		private void ExtractFeature(XmlTextReader xmlTextReaderIncoming)
		{
			string sCode = ToDoWithFeature(xmlTextReaderIncoming);
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						if (xmlTextReaderIncoming.Name == "Feature")
						{
							sCode = ToDoWithFeature(xmlTextReaderIncoming);
							ExtractFeature(xmlTextReaderIncoming, sCode);
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "Feature")
							return;
						break;
				}
			}
		}

		/// <summary>
		/// Appends a new string line, then fills it from CoordGeom (plan points) and Profile
		/// (vertical data). Stations are matched to the profile only at the end tag, after both
		/// parts are read, whatever their order.
		/// </summary>
		private void ExtractAlignment(XmlTextReader xmlTextReaderIncoming)
		{
			ToDoWithAlignement(xmlTextReaderIncoming);
			TempProfileAlignementArray tempProfileAlignementArray = new TempProfileAlignementArray(0);
			while (xmlTextReaderIncoming.Read())
			{

				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						switch (xmlTextReaderIncoming.Name)
						{

							case "CoordGeom":
								ExtractCoordGeometry(xmlTextReaderIncoming);
								break;
							case "Profile":

								ExtractProfile(xmlTextReaderIncoming, ref tempProfileAlignementArray);

								break;
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "Alignment")
						{
							// Irregular lines are handled across the whole string line array.
							// Otherwise clothoid points are sorted first, and the last line is
							// replaced by the result of SetVectorWithProfileNumber.
							if (xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].bIrregularLine)
							{
								readCalcClass.SetVectorWithProfileNumberIrregularLine(ref xmlMapInfo.stringLinesTemp, tempProfileAlignementArray);
							}
							else
							{
								if (bClothoid)
								{
									readCalcClass.SortAndRemoveUnwantedStringLines(ref xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1], true);

								}

								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1] = readCalcClass.SetVectorWithProfileNumber(xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1], tempProfileAlignementArray);
							}
							return;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Same shape as ExtractAlignment but with no profile: the array stays empty, and heights
		/// come from the plan feature's own XYZ points through
		/// SetVectorWithProfileNumberPlanFeature.
		/// </summary>
		private void ExtractPlanFeature(XmlTextReader xmlTextReaderIncoming)
		{
			ToDoWithAlignement(xmlTextReaderIncoming);
			TempProfileAlignementArray tempProfileAlignementArray = new TempProfileAlignementArray(0);
			while (xmlTextReaderIncoming.Read())
			{

				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						switch (xmlTextReaderIncoming.Name)
						{
							case "CoordGeom":
								ExtractCoordGeometryPlanFeature(xmlTextReaderIncoming);
								break;
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "PlanFeature")
						{
							if (xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].bIrregularLine)
							{
								readCalcClass.SetVectorWithProfileNumberIrregularLine(ref xmlMapInfo.stringLinesTemp, tempProfileAlignementArray);
							}
							else
							{
								if (bClothoid)
								{
									readCalcClass.SortAndRemoveUnwantedStringLines(ref xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1], true);

								}

								readCalcClass.SetVectorWithProfileNumberPlanFeature(ref xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1]);
							}
							return;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Turns each geometry element into plan points with stations, appended to the last string
		/// line. Station start and length are declared inside the loop, so they reset to zero for
		/// each node and never carry over between elements.
		/// </summary>
		private void ExtractCoordGeometry(XmlTextReader xmlTextReaderIncoming)
		{
			while (xmlTextReaderIncoming.Read())
			{
				double dProfileStart = 0, dProfileLength = 0;
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						switch (xmlTextReaderIncoming.Name)
						{
							case "Line":
								{

									bool bTemp = false;
									while (xmlTextReaderIncoming.MoveToNextAttribute())
									{
										switch (xmlTextReaderIncoming.Name)
										{
											case "staStart":
												dProfileStart = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
												break;
											case "length":
												dProfileLength = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
												bTemp = true;
												break;
										}
									}
									// With a length the end station is start plus length; without
									// one it is start plus the distance between the line's two
									// points.
									if (bTemp)
										ExtractLineInfo(xmlTextReaderIncoming, dProfileStart, dProfileLength);
									else
										ExtractLineInfo(xmlTextReaderIncoming, dProfileStart);

								}break;
						case "IrregularLine":
								{
								// Flags the current string line so the alignment end uses the
								// irregular-line path.
								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].bIrregularLine = true;
								bool bTemp = false;
									while (xmlTextReaderIncoming.MoveToNextAttribute())
									{
										switch (xmlTextReaderIncoming.Name)
										{
											case "staStart":
												dProfileStart = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
												break;
											case "length":
												bTemp = true;
												dProfileLength = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
												break;
										}
									}
									if (bTemp)
										ExtractIrregularLineInfo(xmlTextReaderIncoming, dProfileStart, dProfileLength);
									else
										ExtractIrregularLineInfo(xmlTextReaderIncoming, dProfileStart);
								}
								break;
							case "Curve":
								{
									ArcType enumArcType = ArcType.arc;
									bool bRotateClockWise = false;
									double dRadius = 0;
									double dChord = 0;
									while (xmlTextReaderIncoming.MoveToNextAttribute())
									{
										switch (xmlTextReaderIncoming.Name)
										{
											case "staStart":
												dProfileStart = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
												break;
											case "length":
												dProfileLength = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
												break;
											case "rot":
												// Only "cw" (any case) means clockwise; any other
												// rot value, or none, is taken as counter-clockwise.
												bRotateClockWise = (xmlTextReaderIncoming.Value.ToLower() == "cw") ? true : false;
												break;
											case "radius":
												dRadius = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
												break;
											case "chord":
												dChord = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
												// A chord attribute switches to chord mode, but a
												// crvType of "arc" read after it switches back, so
												// attribute order decides the mode.
												enumArcType = ArcType.chord;
												break;
											case "crvType":
												if (xmlTextReaderIncoming.Value == "arc")
													enumArcType = ArcType.arc;
												break;
										}
									}
									switch (enumArcType)
									{
										case ArcType.arc:
											{
												ExtractCircCurveArc(xmlTextReaderIncoming, dProfileStart, bRotateClockWise, dRadius);
											}
											break;
										case ArcType.chord:
											{
												ExtractCircCurveWChord(xmlTextReaderIncoming, dProfileStart, dProfileLength, bRotateClockWise, dRadius, dChord);
											}
											break;
									}
								} break;
							case "Spiral":
								{

									bClothoid = true;
									SpiType spiType = SpiType.Clothoid;
									bool bRotateClockWise = false;
									double dRadiusStart = 0;
									double dRadiusEnd = 0;
									while (xmlTextReaderIncoming.MoveToNextAttribute())
									{
										switch (xmlTextReaderIncoming.Name)
										{
											case "staStart":
												dProfileStart = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
												break;
											case "length":
												dProfileLength = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
												break;
											case "rot":
												bRotateClockWise = (xmlTextReaderIncoming.Value.ToLower() == "cw") ? true : false;
												break;
											case "radiusStart":
												// "INF" marks the straight end of a spiral and
												// becomes positive infinity.
												if (xmlTextReaderIncoming.Value == "INF")
													dRadiusStart = double.PositiveInfinity;
												else
													dRadiusStart = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
												break;
											case "radiusEnd":
												if (xmlTextReaderIncoming.Value == "INF")
													dRadiusEnd = double.PositiveInfinity;
												else
													dRadiusEnd = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
												break;
											case "spiType":
												if (xmlTextReaderIncoming.Value == "clothoid")
													spiType = SpiType.Clothoid;
												break;

										}
									}
									// spiType starts as Clothoid and is only ever set to Clothoid,
									// so every Spiral, whatever its spiType, is computed as a
									// clothoid.
									switch (spiType)
									{
										case SpiType.Clothoid:
											ExtractClothoid(xmlTextReaderIncoming, dProfileStart, dProfileLength, bRotateClockWise, dRadiusStart, dRadiusEnd);
											break;
									}
								} break;
							// Nothing is consumed here, so Line and Curve children of a
							// CompoundCurve reach this loop and are read as ordinary elements.
							case "CompoundCurve":
								break;
						}

						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "CoordGeom")
							return;
						break;
				}
			}
		}

		/// <summary>
		/// Reads Line elements of a plan feature. A line without staStart starts at a running total
		/// that grows by each line's length. For example, lengths 10 and 5 with no staStart give
		/// starts 0 and 10, and a third line would start at 15. The total keeps growing even past
		/// lines that had staStart.
		/// </summary>
		private void ExtractCoordGeometryPlanFeature(XmlTextReader xmlTextReaderIncoming)
		{
			double dProfileLength = 0;
			double dProfileStart = 0;
			while (xmlTextReaderIncoming.Read())
			{
				double dTempProfileStart = 0;
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						switch (xmlTextReaderIncoming.Name)
						{
							case "Line":
								{
									bool bTemp = false;
									while (xmlTextReaderIncoming.MoveToNextAttribute())
									{
										switch (xmlTextReaderIncoming.Name)
										{
											case "staStart":
												dTempProfileStart = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
												bTemp = true;
												break;
											case "length":
												dProfileLength = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
												break;
											case "code"://Not used
												string sValue = xmlTextReaderIncoming.Value;
												break;
										}
									}
									if (bTemp)
										ExtractLineInfoPlanFeature(xmlTextReaderIncoming, dTempProfileStart);
									else
										ExtractLineInfoPlanFeature(xmlTextReaderIncoming, dProfileStart);
									dProfileStart += dProfileLength;

								} break;
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "CoordGeom")
							return;
						break;
				}
			}
		}

		/// <summary>
		/// Appends a new empty string line with name, start station and length from the attributes;
		/// missing values give "" and 0. All later line extraction writes to this last entry, so
		/// this runs before anything else of the alignment or plan feature.
		/// </summary>
		private void ToDoWithAlignement(XmlTextReader xmlTextReaderIncoming)
		{
			string sName = "", dStart = "0", dLength = "0";
			while (xmlTextReaderIncoming.MoveToNextAttribute())
			{

				switch (xmlTextReaderIncoming.Name)
				{
					case "name":
						sName = xmlTextReaderIncoming.Value;
						break;
					case "staStart":
						dStart = xmlTextReaderIncoming.Value;
						break;
					case "length":
						dLength = xmlTextReaderIncoming.Value;
						break;
				}
			}
			if (xmlMapInfo.stringLinesTemp == null)
				xmlMapInfo.stringLinesTemp = new StringLines[0];
			StringLines[] stringLinesTemp = new StringLines[xmlMapInfo.stringLinesTemp.Length + 1];
			for (int i = 0; i < xmlMapInfo.stringLinesTemp.Length; i++)
				stringLinesTemp[i] = xmlMapInfo.stringLinesTemp[i];
			stringLinesTemp[xmlMapInfo.stringLinesTemp.Length] = new StringLines();
			xmlMapInfo.stringLinesTemp = stringLinesTemp;
			xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].sName = sName;
			xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].dStart = ZalriVia_ConvertClass.ToDouble(dStart);
			xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].dLength = ZalriVia_ConvertClass.ToDouble(dLength);
		}

		/// <summary>
		/// Returns the code attribute of the current element, or "" if absent.
		/// </summary>
		private string ToDoWithFeature(XmlTextReader xmlTextReaderIncoming)
		{
			string sCode = "";
			while (xmlTextReaderIncoming.MoveToNextAttribute())
			{

				if (xmlTextReaderIncoming.Name == "code")
				{
					sCode = xmlTextReaderIncoming.Value;
				}
			}
			return sCode;
		}

		#region Calculations that I can't do with the above

		/// <summary>
		/// Prepares all string lines: it drops zero coordinates, shifts by the offset, and marks
		/// centre lines. It also builds float copies for every line in a layer and finally lets
		/// DuplicateLinesIfNeeded adjust the map.
		/// </summary>
		private void DoNecessaryStringLineCalculations(ref XML_Map_Info xmlMapInfoIncoming)
		{
			readCalcClass.RemoveZeroCoordinates(ref xmlMapInfoIncoming.stringLinesTemp);
			// The offset is set only once per import. A surface read earlier, or a background map,
			// keeps the offset that was already chosen, so all layers share one origin, and the
			// lines are shifted by it as the surface points are.
			if (!bValueToSubtractEverythingSet)
			{
				readCalcClass.SetValueToSubtract(ref dValueToSubtractEverything, xmlMapInfoIncoming.stringLinesTemp);
				bValueToSubtractEverythingSet = true;
			}
			readCalcClass.WithDrawValueToSubtract(ref xmlMapInfoIncoming.stringLinesTemp, dValueToSubtractEverything);
			// For each layer, the first name in sTempCenterLinesArray that matches a line in it
			// marks that line and ends the search. At most one line per layer is marked as centre
			// line.
			for (int i = 0; i < xmlMapInfoIncoming.stringLineLayerArray.Length; i++)
			{
				for (int j = 0; j < xmlMapInfoIncoming.sTempCenterLinesArray.Length; j++)
				{
					bool bComplete = false;
					for (int k = 0; k < xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer.Length; k++)
					{
						if (xmlMapInfoIncoming.sTempCenterLinesArray[j] == xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].sName.TrimEndFromRemove("33Pippen"))
						{
							xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].bCenterLine = true;
							bComplete = true;
							break;
						}
						
					}
					if (bComplete)
						break;
				}
			}
			for (int i = 0; i < xmlMapInfoIncoming.stringLineLayerArray.Length; i++)
			{
				for (int k = 0; k < xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer.Length; k++)
				{
					// The float copies are built after the offset was subtracted, so they hold
					// offset-relative values. The double coordinate is passed in the order Y, Z,
					// X.
					xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].vVectorWithProfileNumber = new Vector3_W_Profilenumber[xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].dVectorWithProfileNumber.Length];
					for (int j = 0; j < xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].vVectorWithProfileNumber.Length; j++)
					{
						xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].vVectorWithProfileNumber[j] = new Vector3_W_Profilenumber((float)xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].dVectorWithProfileNumber[j].dCoordinate.Y, (float)xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].dVectorWithProfileNumber[j].dCoordinate.Z, (float)xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].dVectorWithProfileNumber[j].dCoordinate.X, xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].dVectorWithProfileNumber[j].dProfileNumber);
					}
				}
			}
			readCalcClass.DuplicateLinesIfNeeded(ref xmlMapInfoIncoming);
		}

		/// <summary>
		/// Builds the final geometry of one surface. It parses the point text, takes bounds in file
		/// coordinates, and sets the offset if this is the first data to do so. It then builds
		/// triangles from the collected faces, merges duplicate vertices, and derives neighbours,
		/// normals, shading colours and barycentres.
		/// </summary>
		private void DoNecessarySurfaceCalculations(ref Surfaces surfaceIncoming, string sNameIncoming)
		{
			exReason = ExceptionReason.NoTriangles;
			dVector3[] vTemp = new dVector3[sCoordinatesText.Length];
			int[] iSaIdOfTriangels;
			// A "Carlson" file with a surface that has no point text skips every step below and
			// only sets the flag; any other empty surface still goes through them.
			if (UsefulStringMethods.Contains(xmlMapInfo.ApplicationName, "Carlson") && vTemp.Length == 0)
			{
				bEmptySurfaceCarlsson = true;
			}
			else
			{
				bool bContainsXMLId = false;
				iSaIdOfTriangels = new int[0];
				readCalcClass.SetPointsInTextToVectors(ref vTemp, sCoordinatesText.TextArray, ref iSaIdOfTriangels, out bContainsXMLId);
				// The text is no longer needed; the next Surface element creates a new collector.
				sCoordinatesText.Dispose();

				surfaceIncoming.vPointsArray = new Vector3[vTemp.Length];
				surfaceIncoming.Name = sNameIncoming;
				// Bounds are taken from the double values before the offset is subtracted, so they
				// are in file coordinates.
				readCalcClass.FindFarthestNESW(vTemp, ref surfaceIncoming.dNorthernMostPoint, ref surfaceIncoming.dSouthernMostPoint, ref surfaceIncoming.dEasternMostPoint, ref surfaceIncoming.dWesternMostPoint, ref surfaceIncoming.dLowestPoint, ref surfaceIncoming.dHighestPoint);

				if (!bValueToSubtractEverythingSet)
				{
					readCalcClass.SetValueToSubtract(ref dValueToSubtractEverything, surfaceIncoming);
					bValueToSubtractEverythingSet = true;
				}

				// The offset is subtracted in double precision before the conversion to float, so
				// large survey coordinates keep their decimals.
				readCalcClass.WithDrawValueToSubtractAndSetEverytingToFloat(ref surfaceIncoming.vPointsArray, vTemp, dValueToSubtractEverything);

				vTemp = null;

				// One empty triangle per collected face; SetRightPointsForTrianles fills their
				// vertex indices.
				surfaceIncoming.zalriViaTriangels = new ZalriViaTriangle[tempTriangles.Count];
				for (int i = 0; i < surfaceIncoming.zalriViaTriangels.Length; i++)
				{
					surfaceIncoming.zalriViaTriangels[i] = new ZalriViaTriangle();
				}

				readCalcClass.SetRightPointsForTrianles(ref surfaceIncoming.zalriViaTriangels, tempTriangles.ToArray());
				//no need for triangles any more just show the new triangles
				tempTriangles.Clear();
				// When the points carried XML ids, triangle indices are remapped from those ids to
				// array positions.
				if (bContainsXMLId)
					readCalcClass.ResetIdsTriangels(ref surfaceIncoming.zalriViaTriangels, iSaIdOfTriangels);

				// Duplicates are merged before neighbours are searched, so triangles that meet at
				// repeated points share one index.
				RemoveTriangleDuplicates(ref surfaceIncoming);

				readCalcClass.SetNumberInSurfaceFaces(ref surfaceIncoming.zalriViaTriangels);

				readCalcClass.FindTriangleNeighbours(ref surfaceIncoming, ref surfaceIncoming.zalriViaTriangels);

				readCalcClass.SetSENW(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);

				readCalcClass.CalculateNormalOfTriangle(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);

				readCalcClass.CalculateAngleOfNormalOfTriangleVLightDirection(ref surfaceIncoming.zalriViaTriangels);

				readCalcClass.SetColorOfTriangle(ref surfaceIncoming.zalriViaTriangels, CameraVariablesClass.InitialGammaValue, CameraVariablesClass.InitialDifferenceScaleFactor);

				readCalcClass.SetBarryCenter(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);
			}
			
			// Reached only when the steps above did not throw.
			exReason = ExceptionReason.NoKnownreason;
		}


		/// <summary>
		/// Compares every pair of points for exact equal X, Y and Z and rewrites triangle indices
		/// so duplicates point to one vertex. Points stay in vPointsArray. With points 0, 3 and 5
		/// equal, the pairs are 3→0, 5→0 and 5→3. A vertex 5 takes the first matching pair and
		/// becomes 0, so each vertex ends at the lowest equal index.
		/// </summary>
		public static void RemoveTriangleDuplicates(ref Surfaces surfaceIncoming)
		{
			int[] iChangeArray = new int[0];
			ArrayList alChangeVectors = new ArrayList(iChangeArray);
			int[] iChangeToArray = new int[0];
			ArrayList alChangeToVectors = new ArrayList(iChangeToArray);
			for (int i = 0; i < surfaceIncoming.vPointsArray.Length; i++)
			{
				for (int j = i; j < surfaceIncoming.vPointsArray.Length; j++)
				{
					if (surfaceIncoming.vPointsArray[i].X == surfaceIncoming.vPointsArray[j].X
						&& surfaceIncoming.vPointsArray[i].Y == surfaceIncoming.vPointsArray[j].Y
						&& surfaceIncoming.vPointsArray[i].Z == surfaceIncoming.vPointsArray[j].Z
						&& i != j)
					{
						alChangeVectors.Add(j);
						alChangeToVectors.Add(i);

					}
				}
			}

			iChangeArray = (int[])alChangeVectors.ToArray(typeof(int));
			iChangeToArray = (int[])alChangeToVectors.ToArray(typeof(int));
			for (int i = 0; i < surfaceIncoming.zalriViaTriangels.Length; i++)
			{
				for (int j = 0; j < iChangeArray.Length; j++)
				{
					if (surfaceIncoming.zalriViaTriangels[i].Number_First_Point == iChangeArray[j])
					{
						surfaceIncoming.zalriViaTriangels[i].Number_First_Point = iChangeToArray[j];
					}
					if (surfaceIncoming.zalriViaTriangels[i].Number_Second_Point == iChangeArray[j])
					{
						surfaceIncoming.zalriViaTriangels[i].Number_Second_Point = iChangeToArray[j];
					}
					if (surfaceIncoming.zalriViaTriangels[i].Number_Third_Point == iChangeArray[j])
					{
						surfaceIncoming.zalriViaTriangels[i].Number_Third_Point = iChangeToArray[j];
					}
				}
			}
		}

		private enum ArcType
		{
			arc,
			chord
		}

		/// <summary>
		/// Reads an IrregularLine with a given length. Start gets staStart and End gets staStart
		/// plus length. SetProfileNumberFrom2DPointList gives the points in between their stations,
		/// and the list it returns is appended to the current string line.
		/// </summary>
		private void ExtractIrregularLineInfo(XmlTextReader xmlTextReaderIncoming, double dProfileStart, double dProfileLength)
		{
			dVector3_W_Profilenumber temp = new dVector3_W_Profilenumber();
			dVector3_W_Profilenumber temp2 = new dVector3_W_Profilenumber();
			dVector3_W_Profilenumber[] coords2d = new dVector3_W_Profilenumber[0];
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						switch (xmlTextReaderIncoming.Name)
						{
							case "Start":
								temp = SetStartCoordinate(xmlTextReaderIncoming);
								temp.dProfileNumber = dProfileStart;
								break;
							case "End":
								temp2 = SetEndCoordinate(xmlTextReaderIncoming);
								temp2.dProfileNumber = dProfileStart + dProfileLength;
								break;
							case "PntList2D":
								coords2d = SetCoordinates2d(xmlTextReaderIncoming);
								break;
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "IrregularLine")
						{
							coords2d = readCalcClass.SetProfileNumberFrom2DPointList(temp, temp2, coords2d);
							for (int i = 0; i < coords2d.Length; i++)
								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(coords2d[i]);
							return;
						}
						break;
					case XmlNodeType.Text:
						break;
				}
			}
		}
		/// <summary>
		/// Without a length, End's station is staStart plus the total polyline length through
		/// Start, the 2D points and End, as summed by MathLibrary.GetToTotalLength.
		/// </summary>
		private void ExtractIrregularLineInfo(XmlTextReader xmlTextReaderIncoming, double dProfileStart)
		{
			dVector3_W_Profilenumber temp = new dVector3_W_Profilenumber();
			dVector3_W_Profilenumber temp2 = new dVector3_W_Profilenumber();
			dVector3_W_Profilenumber[] coords2d = new dVector3_W_Profilenumber[0];

			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						switch (xmlTextReaderIncoming.Name)
						{
							case "Start":
								temp = SetStartCoordinate(xmlTextReaderIncoming);
								temp.dProfileNumber = dProfileStart;
								break;
							case "End":
								temp2 = SetEndCoordinate(xmlTextReaderIncoming);
								break;
							case "PntList2D":
								coords2d = SetCoordinates2d(xmlTextReaderIncoming);
								break;
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "IrregularLine")
						{
							double dTotalLength = MathLibrary.GetToTotalLength(temp, coords2d, temp2);
							temp2.dProfileNumber = dProfileStart + dTotalLength;
							coords2d = readCalcClass.SetProfileNumberFrom2DPointList(temp, temp2, coords2d);
							for (int i = 0; i < coords2d.Length; i++)
								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(coords2d[i]);
							return;
						}
						break;
					case XmlNodeType.Text:
						break;
				}
			}
		}
		/// <summary>
		/// Collects every text node inside the Line, which is the Start and End content, and parses
		/// them as XY. The first two points get staStart and staStart plus length, so staStart 100
		/// and length 25 give 100 and 125. With fewer than two points nothing is added.
		/// </summary>
		private void ExtractLineInfo(XmlTextReader xmlTextReaderIncoming, double dProfileStart, double dProfileLength)
		{
			string[] sTemp = new string[0];
			ArrayList alSTemp = new ArrayList(sTemp);
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Text:
						alSTemp.Add(xmlTextReaderIncoming.Value);
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "Line")
						{
							sTemp = (string[])alSTemp.ToArray(typeof(string));
							dVector3_W_Profilenumber[] v3Temp = new dVector3_W_Profilenumber[sTemp.Length];
							readCalcClass.SetPointsInTextToVectorXY(ref v3Temp, sTemp);
							if (v3Temp.Length > 1)
							{
								v3Temp[0].dProfileNumber = dProfileStart;
								v3Temp[1].dProfileNumber = dProfileStart + dProfileLength;
								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(v3Temp[0]);
								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(v3Temp[1]);

							}
							return;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Same as the overload above, but the end station is start plus the distance between the
		/// parsed points. For example, (0,0) to (3,4) with staStart 100 gives 105.
		/// </summary>
		private void ExtractLineInfo(XmlTextReader xmlTextReaderIncoming, double dProfileStart)
		{
			string[] sTemp = new string[0];
			ArrayList alSTemp = new ArrayList(sTemp);
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Text:
						alSTemp.Add(xmlTextReaderIncoming.Value);
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "Line")
						{
							sTemp = (string[])alSTemp.ToArray(typeof(string));
							dVector3_W_Profilenumber[] v3Temp = new dVector3_W_Profilenumber[sTemp.Length];
							readCalcClass.SetPointsInTextToVectorXY(ref v3Temp, sTemp);
							if (v3Temp.Length > 1)
							{
								v3Temp[0].dProfileNumber = dProfileStart;
								v3Temp[1].dProfileNumber = dProfileStart + dVector3.Subtract(v3Temp[1].dCoordinate, v3Temp[0].dCoordinate).Length();
								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(v3Temp[0]);
								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(v3Temp[1]);
							}
							return;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Parses the line's points as XYZ and adds them with stations from the given start and the
		/// point distance. Codes and names on Start and End are recorded. When any code was
		/// present, the points also go to OriginalCoordinates, and the start point is left out when
		/// it repeats the previous line's end.
		/// </summary>
		private void ExtractLineInfoPlanFeature(XmlTextReader xmlTextReaderIncoming, double dProfileStart)
		{
			string[] sTemp = new string[0];
			ArrayList alSTemp = new ArrayList(sTemp);
			bool bPlan = false;
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Text:
						alSTemp.Add(xmlTextReaderIncoming.Value);
						break;
					case XmlNodeType.Element:
						switch (xmlTextReaderIncoming.Name)
						{
							case "Start":
							case "End":
								while (xmlTextReaderIncoming.MoveToNextAttribute())
								{
									switch (xmlTextReaderIncoming.Name)
									{
										case "code":
											bPlan = true;
											xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Codes.Add(xmlTextReaderIncoming.Value);
											break;
										case "name":
											xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].CoordinateNames.Add(xmlTextReaderIncoming.Value);
											break;
									}

								}
								break;
						}
						break;

					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "Line")
						{
							sTemp = (string[])alSTemp.ToArray(typeof(string));
							dVector3_W_Profilenumber[] v3Temp = new dVector3_W_Profilenumber[sTemp.Length];
							readCalcClass.SetPointsInTextToVectorXYZ(ref v3Temp, sTemp);
							if (v3Temp.Length > 1)
							{
								v3Temp[0].dProfileNumber = dProfileStart;
								v3Temp[1].dProfileNumber = dProfileStart + dVector3.Subtract(v3Temp[1].dCoordinate, v3Temp[0].dCoordinate).Length();
								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(v3Temp[0]);
								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(v3Temp[1]);
								if (bPlan)
								{
									if (!CodeNameEqualAndRemove(ref xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1]))
										xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].OriginalCoordinates.Add(v3Temp[0]);
										
									xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].OriginalCoordinates.Add(v3Temp[1]);
								}
							}
							return;
						}
						break;
				}
			}
		}

		/// <summary>
		/// After a line adds its start and end codes, it compares the new start (Count-2) with the
		/// previous end (Count-3). With codes A,B,B,C and equal names at the middle two, one B is
		/// removed from both lists and true is returned. Codes and names are assumed to be added in
		/// pairs.
		/// </summary>
		private bool CodeNameEqualAndRemove(ref StringLines stringLine)
		{
			
			if (stringLine.Codes.Count > 2 && stringLine.Codes[stringLine.Codes.Count - 2] == stringLine.Codes[stringLine.Codes.Count - 3] && stringLine.CoordinateNames[stringLine.Codes.Count - 2] == stringLine.CoordinateNames[stringLine.Codes.Count - 3])
			{
				stringLine.Codes.RemoveAt(stringLine.Codes.Count - 2);
				stringLine.CoordinateNames.RemoveAt(stringLine.Codes.Count - 2);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Densifies a curve given by chord. The sweep is 2·asin(chord/2R), so R 100 and chord 10
		/// give about 0.1000 rad. Points are placed every asin(seg/R) radians from the start angle,
		/// each R times that angle further in station, while the angle stays below the sweep. The
		/// End point finally gets staStart plus length.
		/// </summary>
		private void ExtractCircCurveWChord(XmlTextReader xmlTextReaderIncoming, double dProfileStart, double dProfileLength, bool bRotateClockWise, double dRadius, double dChord)
		{
			dVector3_W_Profilenumber temp = new dVector3_W_Profilenumber();
			dVector3_W_Profilenumber temp2 = new dVector3_W_Profilenumber();
			dVector3_W_Profilenumber dCenter = new dVector3_W_Profilenumber();
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						switch (xmlTextReaderIncoming.Name)
						{
							case "Start":
								temp = SetStartCoordinate(xmlTextReaderIncoming);
								break;
							case "Center":
								dCenter = SetCenterCoordinate(xmlTextReaderIncoming);
								break;
							case "End":
								temp2 = SetEndCoordinate(xmlTextReaderIncoming);
								break;
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "Curve")
						{
							dVector3_W_Profilenumber temp3 = new dVector3_W_Profilenumber();
							// The curve's own start point is added only when the line is still
							// empty; otherwise the previous element's end already covers it.
							if (xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].dVectorWithProfileNumber.Length == 0)
							{
								temp3.dCoordinate.X = temp.dCoordinate.X;
								temp3.dCoordinate.Y = temp.dCoordinate.Y;
								temp3.dProfileNumber = dProfileStart;
								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(temp3);
							}

							double dAngle = Math.Atan2(temp.dCoordinate.Y - dCenter.dCoordinate.Y, temp.dCoordinate.X - dCenter.dCoordinate.X);
							double dChordDegree = 2 * Math.Asin(dChord / (2 * dRadius));

							double dDegreeInRad = Math.Asin(readCalcClass.CalculateLengthOfEachSegment(dRadius, dArrowHeightAllowed) / dRadius);
							double dRoundLength_Allowed = (2 * Math.PI * dRadius * dDegreeInRad) / (2 * Math.PI);

							// The angle step is positive for "cw" and negative otherwise.
							if (!bRotateClockWise)
								dDegreeInRad = -dDegreeInRad;

							double dActuallDegree = 0;
							for (int i = 1; dChordDegree > Math.Abs(dDegreeInRad * i); i++)
							{
								dActuallDegree = dAngle + dDegreeInRad * i;
								temp3.dCoordinate.X = dCenter.dCoordinate.X + dRadius * Math.Cos(dActuallDegree);
								temp3.dCoordinate.Y = dCenter.dCoordinate.Y + dRadius * Math.Sin(dActuallDegree);
								temp3.dProfileNumber = dProfileStart + dRoundLength_Allowed * i;
								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(temp3);
							}

							temp3.dCoordinate.X = temp2.dCoordinate.X;
							temp3.dCoordinate.Y = temp2.dCoordinate.Y;
							temp3.dProfileNumber = dProfileStart + dProfileLength;
							xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(temp3);
							return;
						}
						break;
					case XmlNodeType.Text:
						break;
				}
			}
		}
		/// <summary>
		/// Densifies a curve from Start, Center and End with no chord attribute. The sweep comes
		/// from the start-to-end distance, 2·asin(d/2R), which limits it to at most π. The end
		/// station is that sweep times R, and the length attribute is not used. For example, d 10
		/// and R 100 give a sweep of about 0.10004 rad and an end station 10.004 past the start.
		/// </summary>
		private void ExtractCircCurveArc(XmlTextReader xmlTextReaderIncoming, double dProfileStart, bool bRotateClockWise, double dRadius)
		{
			dVector3_W_Profilenumber temp = new dVector3_W_Profilenumber();
			dVector3_W_Profilenumber temp2 = new dVector3_W_Profilenumber();
			dVector3_W_Profilenumber dCenter = new dVector3_W_Profilenumber();
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						switch (xmlTextReaderIncoming.Name)
						{
							case "Start":
								temp = SetStartCoordinate(xmlTextReaderIncoming);
								break;
							case "Center":
								dCenter = SetCenterCoordinate(xmlTextReaderIncoming);
								break;
							case "End":
								temp2 = SetEndCoordinate(xmlTextReaderIncoming);
								break;
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "Curve")
						{
							dVector3_W_Profilenumber temp3 = new dVector3_W_Profilenumber();
							if (xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].dVectorWithProfileNumber.Length == 0)
							{
								temp3.dCoordinate.X = temp.dCoordinate.X;
								temp3.dCoordinate.Y = temp.dCoordinate.Y;
								temp3.dProfileNumber = dProfileStart;
								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(temp3);
							}

							double dAngle = Math.Atan2(temp.dCoordinate.Y - dCenter.dCoordinate.Y, temp.dCoordinate.X - dCenter.dCoordinate.X);
							double dDistance = dVector3.Subtract(temp2.dCoordinate, temp.dCoordinate).Length();
							double dChordDegree = 2 * Math.Asin(dDistance / (2 * dRadius));
							double dRoundLength = dChordDegree * dRadius;
							double dDegreeInRad = Math.Asin(readCalcClass.CalculateLengthOfEachSegment(dRadius, dArrowHeightAllowed) / dRadius);
							double dRoundLength_Allowed = (2 * Math.PI * dRadius * dDegreeInRad) / (2 * Math.PI);

							if (!bRotateClockWise)
								dDegreeInRad = -dDegreeInRad;

							double dActuallDegree = 0;
							int i;
							for (i = 1; dChordDegree > Math.Abs(dDegreeInRad * i); i++)
							{
								dActuallDegree = dAngle + dDegreeInRad * i;
								temp3.dCoordinate.X = dCenter.dCoordinate.X + dRadius * Math.Cos(dActuallDegree);
								temp3.dCoordinate.Y = dCenter.dCoordinate.Y + dRadius * Math.Sin(dActuallDegree);
								temp3.dProfileNumber = dProfileStart + dRoundLength_Allowed * i;
								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(temp3);
							}

							temp3.dCoordinate.X = temp2.dCoordinate.X;
							temp3.dCoordinate.Y = temp2.dCoordinate.Y;
							temp3.dProfileNumber = dProfileStart + dRoundLength;
							xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(temp3);
							return;
						}
						break;
					case XmlNodeType.Text:
						break;
				}
			}
		}

		//Clothoid, som ges dVector3[] dernas profilnummer läggs in
		private enum SpiType
		{
			Clothoid
		}
		/// <summary>
		/// Reads Start, PI and End of a clothoid. Start and End are appended first with their
		/// stations, then intermediate points follow, so the line is out of station order until the
		/// alignment end sorts it.
		/// </summary>
		private void ExtractClothoid(XmlTextReader xmlTextReaderIncoming, double dStartIncoming, double dLengthIncoming, bool bRotClockWiseIncoming, double dRadiusStartIncoming, double dRadiusEndIncoming)
		{
			dVector3_W_Profilenumber temp = new dVector3_W_Profilenumber();
			dVector3_W_Profilenumber temp2 = new dVector3_W_Profilenumber();
			dVector3_W_Profilenumber temp3 = new dVector3_W_Profilenumber();
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						switch (xmlTextReaderIncoming.Name)
						{
							case "Start":
								temp = SetStartCoordinate(xmlTextReaderIncoming);
								break;
							case "PI":
								temp3 = SetCenterCoordinate(xmlTextReaderIncoming);
								break;
							case "End":
								temp2 = SetEndCoordinate(xmlTextReaderIncoming);
								break;
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "Spiral")
						{
							temp.dProfileNumber = dStartIncoming;
							temp2.dProfileNumber = dStartIncoming + dLengthIncoming;
							xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(temp);
							xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(temp2);
							
							// The series is computed from the straight end: a spiral running from
							// radius 300 to INF swaps Start and End. The smaller radius is used as
							// R in both directions.
							bool bSwap = (dRadiusEndIncoming > dRadiusStartIncoming);

							double dRadius = 0;
							if (bSwap)
							{
								dRadius = dRadiusStartIncoming;
								dVector3_W_Profilenumber hold = temp;
								temp = temp2;
								temp2 = hold;
							}
							else
							{
								dRadius = dRadiusEndIncoming;
							}
							double dAngle = 0;

							// The direction from the straight end towards the PI is the tangent
							// the offsets are measured from.
							dAngle = Math.Atan2(temp3.dCoordinate.Y - temp.dCoordinate.Y, temp3.dCoordinate.X - temp.dCoordinate.X);
							int i = 1;
							double x = 0, y = 0;
							for (double dDistanceAllowed =  readCalcClass.CalculateLengthOfEachSegment(dRadius, dArrowHeightAllowed); dLengthIncoming > dDistanceAllowed * i; i++)
							{
								double dLength = dDistanceAllowed * i;
								// Clothoid series for arc distance l with A² = R·L. For L 60 and R
								// 300 at l = 60, x ≈ 60·(1 − 0.001) = 59.94 and y ≈ 60³/(6·60·300)
								// = 2.
								x = dLength * (1 - Math.Pow(dLength, 4) / (40 * Math.Pow(dRadius, 2) * Math.Pow(dLengthIncoming, 2)) + Math.Pow(dLength, 8) / (3456 * Math.Pow(dRadius, 4) * Math.Pow(dLengthIncoming, 4)));
								y = Math.Pow(dLength, 3) / (6 * dLengthIncoming * dRadius) * (1 - (Math.Pow(dLength, 4) / (56 * Math.Pow(dRadius, 2) * Math.Pow(dLengthIncoming, 2))) + Math.Pow(dLength, 8) / (7040 * Math.Pow(dRadius, 4) * Math.Pow(dLengthIncoming, 4)));
								double dAngleCos = Math.Atan(y / x);

								// The deflection atan(y/x) flips once for a swapped spiral and
								// once for clockwise rotation.
								if (bSwap)
									dAngleCos = -dAngleCos;
								if (bRotClockWiseIncoming)
									dAngleCos = -dAngleCos;
								double dAngleTot = dAngle - dAngleCos;

								double dRadius2 = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
								dVector3_W_Profilenumber dTempVector3 = new dVector3_W_Profilenumber();

								dTempVector3.dCoordinate.X = temp.dCoordinate.X + (Math.Cos(dAngleTot) * dRadius2);
								dTempVector3.dCoordinate.Y = temp.dCoordinate.Y + (Math.Sin(dAngleTot) * dRadius2);
								// For a swapped spiral distances run back from the end, so the
								// station is start plus length minus l.
								if (bSwap)
									dTempVector3.dProfileNumber = dStartIncoming + dLengthIncoming - dLength;
								else
									dTempVector3.dProfileNumber = dStartIncoming + dLength;
								xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dTempVector3);

							}
							
							return;
						}
						break;
					case XmlNodeType.Text:
						break;
				}
			}
		}
		/// <summary>
		/// Parses the element's text as XY and returns at the first end tag, which is the element's
		/// own since it holds only text; with no text the default value is returned.
		/// </summary>
		private dVector3_W_Profilenumber SetStartCoordinate(XmlTextReader xmlTextReaderIncoming)
		{
			dVector3_W_Profilenumber tempVector = new dVector3_W_Profilenumber();
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Text:
						string str = xmlTextReaderIncoming.Value;
						readCalcClass.SetPointsInTextToVectorXY(ref tempVector, str);

						break;

					case XmlNodeType.EndElement:
						return tempVector;
				}
			}
			return tempVector;
		}

		/// <summary>
		/// Same reading as SetStartCoordinate, used for End elements.
		/// </summary>
		private dVector3_W_Profilenumber SetEndCoordinate(XmlTextReader xmlTextReaderIncoming)
		{
			dVector3_W_Profilenumber tempVector = new dVector3_W_Profilenumber();
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Text:
						string str = xmlTextReaderIncoming.Value;
						readCalcClass.SetPointsInTextToVectorXY(ref tempVector, str);
						break;

					case XmlNodeType.EndElement:
						return tempVector;
				}
			}
			return tempVector;
		}

		/// <summary>
		/// Same reading as SetStartCoordinate, used for Center and for a spiral's PI.
		/// </summary>
		private dVector3_W_Profilenumber SetCenterCoordinate(XmlTextReader xmlTextReaderIncoming)
		{
			dVector3_W_Profilenumber tempVector = new dVector3_W_Profilenumber();
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Text:
						string str = xmlTextReaderIncoming.Value;
						readCalcClass.SetPointsInTextToVectorXY(ref tempVector, str);

						break;
					case XmlNodeType.EndElement:
						return tempVector;
				}
			}
			return tempVector;
		}

		/// <summary>
		/// Every ProfAlign first records the current entry count in iPVIStart, so one array holds
		/// several profiles and each one's first entry can be found. For example, with 4 entries
		/// already stored, the next profile starts at index 4.
		/// </summary>
		private void ExtractProfile(XmlTextReader xmlTextReaderIncoming, ref TempProfileAlignementArray tempProfileAlignementArrayIncoming)
		{
			bool bReadToEnd = false;
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						if (xmlTextReaderIncoming.Name == "ProfAlign")
						{
							tempProfileAlignementArrayIncoming.iPVIStart = tempProfileAlignementArrayIncoming.iPVIStart.ExpandArray(tempProfileAlignementArrayIncoming.tempProfileAllignmentArrays.Length);
							bReadToEnd = ExtractProfileAlignment(xmlTextReaderIncoming, ref tempProfileAlignementArrayIncoming);
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "Profile")
							return;
						break;
				}
				if(bReadToEnd)
					return;
			}
		}

		/// <summary>
		/// Returns false at the end of ProfAlign so the caller keeps reading. It returns true when
		/// it reaches the end of Profile or of the input, so the caller stops too.
		/// </summary>
		private bool ExtractProfileAlignment(XmlTextReader xmlTextReaderIncoming, ref TempProfileAlignementArray tempProfileAlignementArrayIncoming)
		{
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						switch (xmlTextReaderIncoming.Name)
						{
							case "PVI":
								ExtractPVI(xmlTextReaderIncoming, ref tempProfileAlignementArrayIncoming);
								break;
							case "CircCurve":
								ExtractCurveProfile(xmlTextReaderIncoming, ref tempProfileAlignementArrayIncoming);
								break;
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "ProfAlign")
						{
							return false;
						}
						else if (xmlTextReaderIncoming.Name == "Profile")
						{
							return true;

						}
						break;
				}
			}
			return true;
		}

		/// <summary>
		/// Each text node inside PVI becomes one vertical point without radius.
		/// </summary>
		private void ExtractPVI(XmlTextReader xmlTextReaderIncoming, ref TempProfileAlignementArray tempProfileAlignementArrayIncoming)
		{
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Text:
						TempProfileAllignment tempProfAlign = new TempProfileAllignment();
						readCalcClass.SetPointsInTextTotempProfileAlignement(ref tempProfAlign, xmlTextReaderIncoming.Value);
						tempProfAlign.bRadius = false;
						tempProfileAlignementArrayIncoming.Add(tempProfAlign);
					
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "PVI")
						{
							return;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Length and radius come from the attributes before the text is read; the text adds
		/// station and elevation, and the entry is marked as a radius curve.
		/// </summary>
		private void ExtractCurveProfile(XmlTextReader xmlTextReaderIncoming, ref TempProfileAlignementArray tempProfileAlignementArrayIncoming)
		{
			TempProfileAllignment tempProfAlign = new TempProfileAllignment();
			tempProfAlign.bRadius = true;
			while (xmlTextReaderIncoming.MoveToNextAttribute())
			{
				switch (xmlTextReaderIncoming.Name)
				{
					case "length":
						tempProfAlign.dLenght = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
						break;
					case "radius":
						tempProfAlign.dRadius = ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
						break;
				}
			}
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Text:
						readCalcClass.SetPointsInTextTotempProfileAlignement(ref tempProfAlign, xmlTextReaderIncoming.Value);
						tempProfileAlignementArrayIncoming.Add(tempProfAlign);
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "CircCurve")
						{
							return;
						}
						break;
				}
			}

		}



		/// <summary>
		/// A face element carrying i="1", which LandXML uses for hidden faces, has its text
		/// skipped. The flag is reset at every element, so it applies only to that face; all other
		/// faces go to AddFacesIfNotOmmited.
		/// </summary>
		private void ExtractFaces(XmlTextReader xmlTextReaderIncoming)
		{
			bool bContinue = false;
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						bContinue = false;
						if (xmlTextReaderIncoming.HasAttributes)
						{
							if (xmlTextReaderIncoming.Name.ToUpper() == "F")
							{
								string sTemp = xmlTextReaderIncoming.GetAttribute("i");
								if (sTemp != null)
								{
									if (sTemp == "1")
										bContinue = true;
								}
							}
						}
						break;

					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "Faces")
							return;
						break;
					case XmlNodeType.Text:
						if (!bContinue)
						{
							readCalcClass.AddFacesIfNotOmmited(xmlTextReaderIncoming, ref tempTriangles);
						}
						break;
				}
			}

		}

		/// <summary>
		/// Each point's text is cleaned and prefixed with its id and a space, so id "12" and text
		/// "100 200 3" become "12 100 200 3".
		/// </summary>
		private void ExtractPoints(XmlTextReader xmlTextReaderIncoming)
		{
			int iCounter = 0;

			string sIDString = "";
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Element:
						if (xmlTextReaderIncoming.Name == "P")
						{
							while (xmlTextReaderIncoming.MoveToNextAttribute())
							{
								if (xmlTextReaderIncoming.Name == "id")
								{
									sIDString = xmlTextReaderIncoming.Value + " ";
								}
							}
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "Pnts")
							return;
						break;
					case XmlNodeType.Text:


						string sTemp2 = UsefulStringMethods.RemoveUnwantedCharsFromXML(xmlTextReaderIncoming.Value);

						sCoordinatesText.Add(sIDString + sTemp2);

						iCounter++;
						break;
				}
			}
		}

		/// <summary>
		/// Splits the cleaned text on single spaces and deals values in turn to X, Y and Z. "1 2 3
		/// 4 5 6" gives (1,2,3) and (4,5,6). The result replaces the points of the current
		/// surface's last background line, and the count follows the Z values.
		/// </summary>
		private void ExtractPointList3D(XmlTextReader xmlTextReaderIncoming)
		{
			int iTemp = 0;

			string[] sX = new string[0];
			string[] sY = new string[0];
			string[] sZ = new string[0];
			ArrayList alTemp1 = new ArrayList(sX);
			ArrayList alTemp2 = new ArrayList(sY);
			ArrayList alTemp3 = new ArrayList(sZ);
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Text:

						string sTemp1 = UsefulStringMethods.RemoveUnwantedCharsFromXML(xmlTextReaderIncoming.Value);
						string[] sa = sTemp1.Split(' ');
						for (int i = 0; i < sa.Length; i++)
						{
							switch (iTemp)
							{
								case 0:
									alTemp1.Add(sa[i]);
									break;
								case 1:
									alTemp2.Add(sa[i]);
									break;
								case 2:
									alTemp3.Add(sa[i]);
									break;
							}
							iTemp++;
							if (iTemp > 2)
							{ iTemp = 0; }
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "PntList3D")
						{
							sX = (string[])alTemp1.ToArray(typeof(string));
							sY = (string[])alTemp2.ToArray(typeof(string));
							sZ = (string[])alTemp3.ToArray(typeof(string));

							xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray = new ZalriVia.Business.Kinematics.dVector3[sZ.Length];
							for (int i = 0; i < sZ.Length; i++)
							{
								xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray[i].X = ZalriVia.ZalriVia_ConvertClass.ToDouble(sX[i]);
								xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray[i].Y = ZalriVia.ZalriVia_ConvertClass.ToDouble(sY[i]);
								xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray[i].Z = ZalriVia.ZalriVia_ConvertClass.ToDouble(sZ[i]);
							}

							return;
						}
						break;
				}
			}

		}

		/// <summary>
		/// Splits on any whitespace and deals values to X and Y; every Z is the last elev read. "10
		/// 20 30 40" with elev 55 gives (10,20,55) and (30,40,55).
		/// </summary>
		private void ExtractPointList2D(XmlTextReader xmlTextReaderIncoming)
		{
			int iTemp = 0;

			string[] sX = new string[0];
			string[] sY = new string[0];
			ArrayList alTemp1 = new ArrayList(sX);
			ArrayList alTemp2 = new ArrayList(sY);
			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Text:

						string val = xmlTextReaderIncoming.Value;
						string[] split = val.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
						for (int i = 0; i < split.Length; i++)
						{
							switch (iTemp)
							{
								case 0:
									alTemp1.Add(split[i]);
									break;
								case 1:
									alTemp2.Add(split[i]);
									break;
							}
							iTemp++;
							if (iTemp > 1)
							{
								iTemp = 0;
							}
						}
						break;
					case XmlNodeType.EndElement:
						if (xmlTextReaderIncoming.Name == "PntList2D")
						{
							sX = (string[])alTemp1.ToArray(typeof(string));
							sY = (string[])alTemp2.ToArray(typeof(string));


							xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray = new dVector3[sX.Length];
							for (int i = 0; i < sX.Length; i++)
							{
								xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray[i].X = ZalriVia.ZalriVia_ConvertClass.ToDouble(sX[i]);
								xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray[i].Y = ZalriVia.ZalriVia_ConvertClass.ToDouble(sY[i]);
								xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray[i].Z = dCountourHeight;
							}

							return;
						}
						break;
				}
			}

		}
		/// <summary>
		/// Splits the text into alternating X and Y values and returns at the first end tag. The
		/// result has as many points as Y values, with Z and stations left at their defaults.
		/// </summary>
		private dVector3_W_Profilenumber[] SetCoordinates2d(XmlTextReader xmlTextReaderIncoming)
		{
			int iTempCounter = 0;
			string[] sX = new string[0];
			string[] sY = new string[0];
			ArrayList alsX = new ArrayList(sX);
			ArrayList alsY = new ArrayList(sY);

			while (xmlTextReaderIncoming.Read())
			{
				switch (xmlTextReaderIncoming.NodeType)
				{
					case XmlNodeType.Text:
						string val = xmlTextReaderIncoming.Value;
						string[] split = val.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
						for (int i = 0; i < split.Length; i++)
						{
							switch (iTempCounter)
							{
								case 0:
									alsX.Add(split[i]);
									break;
								case 1:
									alsY.Add(split[i]);
									break;
							}
							iTempCounter++;
							if (iTempCounter > 1)
							{
								iTempCounter = 0;
							}
						}
						break;
					case XmlNodeType.EndElement:
						sX = (string[])alsX.ToArray(typeof(string));
						sY = (string[])alsY.ToArray(typeof(string));
						dVector3_W_Profilenumber[] v3 = new dVector3_W_Profilenumber[sY.Length];
						for (int i = 0; i < sY.Length; i++)
						{
							v3[i].dCoordinate.X = ZalriVia.ZalriVia_ConvertClass.ToDouble(sX[i]);
							v3[i].dCoordinate.Y = ZalriVia.ZalriVia_ConvertClass.ToDouble(sY[i]);
						}
						return v3;
				}
			}
			return new dVector3_W_Profilenumber[0];
		}
		#endregion



		private void ExtractProjectInfo(XmlTextReader xmlReaderIncoming)
		{
			while (xmlReaderIncoming.MoveToNextAttribute())
			{
				switch (xmlReaderIncoming.Name)
				{
					case "name":
						xmlMapInfo.ProjectName = xmlReaderIncoming.Value;
						break;
					case "desc":
						xmlMapInfo.ProjectDescription = xmlReaderIncoming.Value;
						break;
				}
			}
		}

		/// <summary>
		/// The attribute name is matched without regard to case; both Units and Imperial elements
		/// come here.
		/// </summary>
		private void ExtractUnitInfo(XmlTextReader xmlReaderIncoming)
		{
			while (xmlReaderIncoming.MoveToNextAttribute())
			{
				if (xmlReaderIncoming.Name.ToLower() == "linearUnit".ToLower())
					ExtractMeasuringUnit(xmlReaderIncoming);
			}
		}

		private void ExtractLandXMLInfo(XmlTextReader xmlReaderIncoming)
		{
			while (xmlReaderIncoming.MoveToNextAttribute())
			{
				switch (xmlReaderIncoming.Name)
				{
					case "date":
						xmlMapInfo.DateCreated = xmlReaderIncoming.Value;
						break;
					case "time":
						xmlMapInfo.TimeCreated = xmlReaderIncoming.Value;
						break;
					case "version":
						xmlMapInfo.XMLVersion = xmlReaderIncoming.Value;
						break;
				}
			}
		}

		/// <summary>
		/// ApplicationName is read later by the "Carlson" check at each surface's end, so the
		/// Application element must precede the surfaces to count.
		/// </summary>
		private void ExtractApplicationInfo(XmlTextReader xmlReaderIncoming)
		{
			while (xmlReaderIncoming.MoveToNextAttribute())
			{
				switch (xmlReaderIncoming.Name)
				{
					case "manufacturer":
						xmlMapInfo.ManufacturerName = xmlReaderIncoming.Value;
						break;
					case "name":
						xmlMapInfo.ApplicationName = xmlReaderIncoming.Value;
						break;
					case "version":
						xmlMapInfo.ManufacturerVersion = xmlReaderIncoming.Value;
						break;
					case "manufacturerURL":
						xmlMapInfo.ManufacturerURL = xmlReaderIncoming.Value;
						break;
				}
			}
		}

		private void ExtractAuthorInfo(XmlTextReader xmlReaderIncoming)
		{
			while (xmlReaderIncoming.MoveToNextAttribute())
			{
				if (xmlReaderIncoming.Name == "createdBy")
				{
					xmlMapInfo.Author = xmlReaderIncoming.Value;
				}
			}
		}

		/// <summary>
		/// Only "foot" gives decimal feet; "meter" and every other value, for example
		/// "USSurveyFoot", give meters.
		/// </summary>
		private void ExtractMeasuringUnit(XmlTextReader xmlReaderIncoming)
		{

			switch (xmlReaderIncoming.Value)
			{
				case "meter":
					xmlMapInfo.MeasuringUnit_Length = MeasuringUnit.Meters;
					break;
				case "foot":
					xmlMapInfo.MeasuringUnit_Length = MeasuringUnit.Decimalfeet;
					break;
				default:
					xmlMapInfo.MeasuringUnit_Length = MeasuringUnit.Meters;
					break;
			}
		}
		#endregion
		private enum ExceptionReason
		{
			NoTriangles,
			NoKnownreason
		}

		#region static

		/// <summary>
		/// Builds the list of files for one import. The lower-cased project name is stripped of
		/// "surface" and "lines" to get a short name. For example, "SiteSurface" becomes "site",
		/// and paths "siteSurface.xml" and "siteLines.xml" both match it. When more than one file
		/// matches, the import is not a background map and comes from a USB pen: the surface file
		/// is read first as a project and the others as background maps. Otherwise only the given
		/// file is loaded.
		/// </summary>
		public static ProjectToLoadStruct SetProjectToLoad(string sFileNameWithEndingIncoming, string projectName, MainMenuForm mainMenuForm, string[] saProjectFilesOnUSBIncoming, ZalriViaProjectsValues zalriViaProjectsValues, SourceOfProjectFile sourceOfProject, long projectID, DateTime dateTimeAssociatedWithFile)
		{
			string sSurface = "surface", sLines = "lines";
			ProjectToLoadStruct projectToLoad = new ProjectToLoadStruct();
			projectToLoad.Source = sourceOfProject;
			projectToLoad.MainMenuForm = mainMenuForm;
			projectToLoad.ID = projectID;
			projectToLoad.DateTimeAssociatedWithFile = dateTimeAssociatedWithFile;
			projectToLoad.Name = projectName;


			//Short name
			string sLite = projectName.ToLower().Replace(sSurface, "").Replace(sLines, "");
			List<int> iaIndexArrayCounter = new List<int>();
			for (int i = 0; i < saProjectFilesOnUSBIncoming.Length; i++)
			{
				if (UsefulStringMethods.Contains(saProjectFilesOnUSBIncoming[i].ToLower().Replace(sSurface, "").Replace(sLines, ""), sLite))
				{
					// The match is on the whole lower-cased path; the surface test below looks
					// only at the file name without extension.
					if (UsefulStringMethods.Contains(saProjectFilesOnUSBIncoming[i].ToLower(), sSurface) || UsefulStringMethods.Contains(saProjectFilesOnUSBIncoming[i].ToLower(), sLines))
					{
						iaIndexArrayCounter.Add(i);
					}
				}
			}
			if (iaIndexArrayCounter.Count > 1 && !zalriViaProjectsValues.UseAsBackGroundMap && sourceOfProject == SourceOfProjectFile.USBPen)
			{
				projectToLoad.SingleProjectToLoadStruct = new SingleProjectToLoadStruct[iaIndexArrayCounter.Count];
				for (int i = 0; i < iaIndexArrayCounter.Count; i++)
				{
					projectToLoad.SingleProjectToLoadStruct[i] = new SingleProjectToLoadStruct();
					projectToLoad.SingleProjectToLoadStruct[i].Path = saProjectFilesOnUSBIncoming[iaIndexArrayCounter[i]];
					if (UsefulStringMethods.Contains(Path.GetFileNameWithoutExtension(saProjectFilesOnUSBIncoming[iaIndexArrayCounter[i]]).ToLower(), sSurface))
					{
						projectToLoad.SingleProjectToLoadStruct[i].FirstFileToRun = true;
						projectToLoad.SingleProjectToLoadStruct[i].AsBackGroundMap = false;
					}
					else
					{
						projectToLoad.SingleProjectToLoadStruct[i].FirstFileToRun = false;
						projectToLoad.SingleProjectToLoadStruct[i].AsBackGroundMap = true;
					}
				}
			}
			else
			{
				projectToLoad.SingleProjectToLoadStruct = new SingleProjectToLoadStruct[1];
				projectToLoad.SingleProjectToLoadStruct[0] = new SingleProjectToLoadStruct();
				projectToLoad.SingleProjectToLoadStruct[0].Path = sFileNameWithEndingIncoming;
				projectToLoad.SingleProjectToLoadStruct[0].FirstFileToRun = true;
				projectToLoad.SingleProjectToLoadStruct[0].AsBackGroundMap = zalriViaProjectsValues.UseAsBackGroundMap;
			}
			return projectToLoad;
		}

		#endregion

		/// <summary>
		/// A struct, so copies are independent: ReadXMLInfo sorts the copy stored in this reader's
		/// field, and the caller's value keeps its order.
		/// </summary>
		public struct ProjectToLoadStruct
		{
			private DateTime dateTimeAssociatedWithFile;
			private SourceOfProjectFile source;
			private long iD;
			private SingleProjectToLoadStruct[] singleProjectToLoadStruct;
			private MainMenuForm mainMenuForm;
			private bool readAsBackGroundMap;
			private string name;

			public DateTime DateTimeAssociatedWithFile
			{
				get { return dateTimeAssociatedWithFile; }
				set { dateTimeAssociatedWithFile = value; }
			}

			public long ID
			{
				get { return iD; }
				set { iD = value; }
			}

			public SourceOfProjectFile Source
			{
				get { return source; }
				set { source = value; }
			}

			public SingleProjectToLoadStruct[] SingleProjectToLoadStruct
			{
				get { return singleProjectToLoadStruct; }
				set { singleProjectToLoadStruct = value; }
			}

			public MainMenuForm MainMenuForm
			{
				get { return mainMenuForm; }
				set { mainMenuForm = value; }
			}

			public bool ReadAsBackGroundMap
			{
				get { return readAsBackGroundMap; }
				set { readAsBackGroundMap = value; }
			}
			public string Name
			{
				get { return name; }
				set
				{
					// Dots are removed, so "my.site" is stored as "mysite".
					value = value.Replace(".", "");
					name = value;
				}
			}

			/// <summary>
			/// Moves the file marked FirstFileToRun to the front by swapping it with the first
			/// entry. All other entries are kept.
			/// </summary>
			public void SortSingleProjectToLoad()
			{
				// When no entry is marked FirstFileToRun, iFirst stays 1 and the first two entries
				// are swapped anyway.
				if (singleProjectToLoadStruct.Length > 1)
				{
					if (!singleProjectToLoadStruct[0].FirstFileToRun)
					{
						SingleProjectToLoadStruct[] singleProjectToLoadStructTemp = new SingleProjectToLoadStruct[singleProjectToLoadStruct.Length];
						Array.Copy(singleProjectToLoadStruct, singleProjectToLoadStructTemp, singleProjectToLoadStruct.Length);
						int iFirst = 1;
						for (int i = 1; i < singleProjectToLoadStruct.Length; i++)
						{
							if (singleProjectToLoadStruct[i].FirstFileToRun)
							{
								iFirst = i;
								break;
							}
						}
						singleProjectToLoadStructTemp[0] = singleProjectToLoadStruct[iFirst];
						singleProjectToLoadStructTemp[iFirst] = singleProjectToLoadStruct[0];
						singleProjectToLoadStruct = singleProjectToLoadStructTemp;
					}
				}
			}


		}
		/// <summary>
		/// One file of an import: its path and whether it is read first and whether it is stored as
		/// a background map.
		/// </summary>
		public struct SingleProjectToLoadStruct
		{
			private string path;
			private bool asBackGroundMap;
			private bool firstFileToRun;


			public string Path
			{
				get { return path; }
				set { path = value; }
			}
			public bool AsBackGroundMap
			{
				get { return asBackGroundMap; }
				set { asBackGroundMap = value; }
			}

			public bool FirstFileToRun
			{
				get { return firstFileToRun; }
				set { firstFileToRun = value; }
			}
		}

		/// <summary>
		/// Vertex indices of one face, collected in tempTriangles and turned into triangles at the
		/// surface's end.
		/// </summary>
		public struct trianglePoints
		{
			private int firstPoint;
			private int secondPoint;
			private int thirdPoint;

			public int FirstPoint
			{
				get { return firstPoint; }
				set { firstPoint = value; }
			}

			public int SecondPoint
			{
				get { return secondPoint; }
				set { secondPoint = value; }
			}

			public int ThirdPoint
			{
				get { return thirdPoint; }
				set { thirdPoint = value; }
			}

			public trianglePoints(int firstPoint, int secondPoint, int thirdPoint)
			{
				this.firstPoint = firstPoint;
				this.secondPoint = secondPoint;
				this.thirdPoint = thirdPoint;
			}
		}
	}
}
