/*
 * Converts geoid grids from several text and binary layouts into one binary grid format, reads
 * height blocks back from it, and reads header and body records of files tagged DSBB. The common
 * output is a 64-byte header followed by 32-bit float heights. The header holds an Int32 777, six
 * doubles (start latitude, latitude max, start longitude, longitude max, latitude step, longitude
 * step) and three more Int32 777. Each Create method returns the extent, steps and counts it found
 * through its ref parameters. GetNorwegianGridInformation reads the same header back to derive the
 * counts and padding that GetGridHeight needs to seek into the body. Several converters write a
 * placeholder header and overwrite it only after the body pass has closed the file, so the scan
 * must finish before the header is written.
 */
using System;
using System.IO;
using TorlaLin;
using TorlaLin.Mathematics;
using ZalriVia.MainMenu.Settings.Hardware.GPS.Geoid;

namespace ZalriVia
{
	/// <summary>
	/// All members are static and share no fields; every call opens and closes its own files, so
	/// the only ordering between calls is that a grid file must exist before it is read.
	/// </summary>
	public static class UseFulBinaryMethods
	{
		/// <summary>
		/// Reads only the 64-byte header of a converted grid and derives the counts from it.
		/// Returns false when the first Int32 is not 777 or when anything throws, including a
		/// missing file; in that case some ref values may already be overwritten.
		/// </summary>
		public static bool GetNorwegianGridInformation(string sPath, ref int iNumberOfColumnsGeoid, ref int iNumberOfRowGeoid,
																	ref double dStartLat, ref double dStartLon, ref double dDeltaLat, ref double dDeltaLon, 
																	ref double dLatMax, ref double dLonMax, ref int valuesToIgnore)
		{
			try
			{
					using(BinaryReader binReader = new BinaryReader(File.Open(sPath, FileMode.Open)) )
				{
					if(binReader.ReadInt32() == 777)
					{
						dStartLat = binReader.ReadDouble();
						dLatMax = binReader.ReadDouble();
						dStartLon = binReader.ReadDouble();
						dLonMax = binReader.ReadDouble();
						dDeltaLat = binReader.ReadDouble();
						dDeltaLon = binReader.ReadDouble();

						// Columns follow latitude and rows follow longitude: start 58, max 72 and
						// step 0.5 give round(28) + 1 = 29 columns. Rounding absorbs floating
						// error in the division.
						iNumberOfColumnsGeoid = (int)Math.Round((dLatMax - dStartLat) / dDeltaLat, 0) + 1;
						iNumberOfRowGeoid = (int)Math.Round((dLonMax - dStartLon) / dDeltaLon, 0) + 1;
						// Pads the row count up to a multiple of 16 for GetGridHeight's column
						// stride: 30 rows gives 30 - 16*1 = 14, so 2 values to skip and a stride
						// of 32. When the count is already a multiple of 16 the result is 16, so a
						// full block of 16 is skipped.
						valuesToIgnore = 16 - (iNumberOfRowGeoid - 16 * (int)Math.Floor(((double)(iNumberOfRowGeoid) / 16)));
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			catch(System.Exception ex)
			{
				ex.ToString();
				return false;
			}
		}

		/// <summary>
		/// Streams one float height per text line straight into the output in file order, learning
		/// the extent and steps along the way, and then rewrites the header. Returns false only
		/// when the input file is missing; this method catches no exceptions.
		/// </summary>
		public static bool CreateBinaryGridFileFromTextFile(string sPathToReadFrom, string sPathToWriteTo, ref int iNumberOfColumnsGeoid, ref int iNumberOfRowGeoid, 
															ref double dStartLat, ref double dStartLon, ref double dDeltaLat, ref double dDeltaLon, 
															ref double dLatMax, ref double dLonMax)
		{
			string sNextLine = "";
			
			dGeoideHeightGridStruct dGeideheightgridstruct=new dGeoideHeightGridStruct();
			dGeoideHeightGridStruct dGeoDataStartGeoidHeightGridStruct = new dGeoideHeightGridStruct();
			dGeoideHeightGridStruct dGeoDataLastGeoidHeightGridStruct = new dGeoideHeightGridStruct();
			
			bool bFirst = false;

			float height = 0;

			int iMagicNumber = 777;

			// All six outputs are reset, so values the caller passed in never reach the result.
			dStartLat = 0;
			dStartLon = 0;
			dDeltaLat = 0;
			dDeltaLon = 0;
			dLatMax = 0;
			dLonMax = 0;
			double dDataLon = 0;
			double dDataLat = 0;

			bool bDeltaLon = false;
			bool bDeltaLat = false;
			if(File.Exists(sPathToReadFrom))
			{
				using (StreamReader sr = new StreamReader(sPathToReadFrom))
				{
					using (BinaryWriter binWriter = new BinaryWriter(File.Open(sPathToWriteTo, FileMode.Create)) )
					{
						// Reserves the 64 header bytes. dLatMax is 0 here, so six zero doubles
						// stand in until the real header is written after the scan.
						binWriter.Write(iMagicNumber);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(iMagicNumber);
						binWriter.Write(iMagicNumber);
						binWriter.Write(iMagicNumber);
						while ((sNextLine = sr.ReadLine()) != null)
						{
							dGeideheightgridstruct = ReadGeoidClass.Get_GeoideStruct_From_StringWithLatLonHei(sNextLine);
							height = Convert.ToSingle(dGeideheightgridstruct.dHeight);

							// The first line fixes the start point and the reference that both
							// steps are measured from.
							if(!bFirst)
							{
								dGeoDataStartGeoidHeightGridStruct.dHeight = dGeideheightgridstruct.dHeight;
								dGeoDataStartGeoidHeightGridStruct.dLatitude = dGeideheightgridstruct.dLatitude;
								dGeoDataStartGeoidHeightGridStruct.dLongitude = dGeideheightgridstruct.dLongitude;
								dDataLat = dGeoDataStartGeoidHeightGridStruct.dLatitude;
								dDataLon = dGeoDataStartGeoidHeightGridStruct.dLongitude;
								bFirst = true;
							}
							// Each step is the distance from the first point to the first line
							// whose longitude (or latitude) differs, rounded to 5 decimals; lon
							// 2.0 followed by 2.25 gives 0.25. If a coordinate never changes, its
							// step stays 0.
							if(!bDeltaLon && dDataLon != dGeideheightgridstruct.dLongitude)
							{
								dDeltaLon = Math.Round(Math.Abs(dDataLon - dGeideheightgridstruct.dLongitude), 5);
								bDeltaLon = true;
							}
							if(!bDeltaLat && dDataLat != dGeideheightgridstruct.dLatitude)
							{
								dDeltaLat = Math.Round(Math.Abs(dDataLat - dGeideheightgridstruct.dLatitude), 5);
								bDeltaLat = true;
							}
							// Overwritten on every line, so after the loop it holds the last line,
							// which sets the max corner.
							dGeoDataLastGeoidHeightGridStruct.dHeight = dGeideheightgridstruct.dHeight;
							dGeoDataLastGeoidHeightGridStruct.dLatitude = dGeideheightgridstruct.dLatitude;
							dGeoDataLastGeoidHeightGridStruct.dLongitude = dGeideheightgridstruct.dLongitude;

							binWriter.Write(height);

						
						}
						dStartLat = dGeoDataStartGeoidHeightGridStruct.dLatitude;
						dStartLon = dGeoDataStartGeoidHeightGridStruct.dLongitude;
						dLatMax = dGeoDataLastGeoidHeightGridStruct.dLatitude;
						dLonMax = dGeoDataLastGeoidHeightGridStruct.dLongitude;
						// Math.Abs makes the count independent of direction: first lat 52, last
						// lat 50 and step 0.25 give |-8| + 1 = 9.
						iNumberOfColumnsGeoid = Math.Abs((int)Math.Round((dLatMax - dStartLat) / dDeltaLat, 0)) + 1;
						iNumberOfRowGeoid = Math.Abs((int)Math.Round((dLonMax - dStartLon) / dDeltaLon, 0)) + 1;
					
					}
					// Runs after the first writer is disposed. FileMode.Open keeps the floats
					// already written, and these writes replace only the first 64 bytes.
					using (BinaryWriter binWriter = new BinaryWriter(File.Open(sPathToWriteTo, FileMode.Open)) )
					{
					    binWriter.Write(iMagicNumber);
						binWriter.Write(dStartLat);
						binWriter.Write(dLatMax);
						binWriter.Write(dStartLon);
						binWriter.Write(dLonMax);
						binWriter.Write(dDeltaLat);
						binWriter.Write(dDeltaLon);
						binWriter.Write(iMagicNumber);
						binWriter.Write(iMagicNumber);
						binWriter.Write(iMagicNumber);
					}
					return true;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Reads the same text twice. The first pass only measures extent, steps and counts and
		/// writes the placeholder header. The second places each height into an in-memory grid,
		/// which is written after the real header. Unlike CreateBinaryGridFileFromTextFile, it
		/// returns dStartLat and dLatMax to the caller swapped.
		/// </summary>
		public static bool CreateBinaryGridFileFromTextFileBelgium(string sPathToReadFrom, string sPathToWriteTo, ref int iNumberOfColumnsGeoid, ref int iNumberOfRowGeoid, 
															ref double dStartLat, ref double dStartLon, ref double dDeltaLat, ref double dDeltaLon, 
																	ref double dLatMax, ref double dLonMax)
		{
			string sNextLine = "";
			
			dGeoideHeightGridStruct dGeideheightgridstruct=new dGeoideHeightGridStruct();
			dGeoideHeightGridStruct dGeoDataStartGeoidHeightGridStruct = new dGeoideHeightGridStruct();
			dGeoideHeightGridStruct dGeoDataLastGeoidHeightGridStruct = new dGeoideHeightGridStruct();
			
			bool bFirst = false;

			float height = 0;

			int iMagicNumber = 777;

			dStartLat = 0;
			dStartLon = 0;
			dDeltaLat = 0;
			dDeltaLon = 0;
			dLatMax = 0;
			dLonMax = 0;
			double dDataLon = 0;
			double dDataLat = 0;

			bool bDeltaLon = false;
			bool bDeltaLat = false;
			float[][] grid = new float[0][];

			if(File.Exists(sPathToReadFrom))
			{
				using (StreamReader sr = new StreamReader(sPathToReadFrom))
				{
					using (BinaryWriter binWriter = new BinaryWriter(File.Open(sPathToWriteTo, FileMode.Create)) )
					{
						binWriter.Write(iMagicNumber);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(iMagicNumber);
						binWriter.Write(iMagicNumber);
						binWriter.Write(iMagicNumber);
						// This pass writes no heights; it only tracks the first and last points
						// and the two steps.
						while ((sNextLine = sr.ReadLine()) != null)
						{
							dGeideheightgridstruct = ReadGeoidClass.Get_GeoideStruct_From_StringWithLatLonHei(sNextLine);
							height = Convert.ToSingle(dGeideheightgridstruct.dHeight);

							if(!bFirst)
							{
								dGeoDataStartGeoidHeightGridStruct.dHeight = dGeideheightgridstruct.dHeight;
								dGeoDataStartGeoidHeightGridStruct.dLatitude = dGeideheightgridstruct.dLatitude;
								dGeoDataStartGeoidHeightGridStruct.dLongitude = dGeideheightgridstruct.dLongitude;
								dDataLat = dGeoDataStartGeoidHeightGridStruct.dLatitude;
								dDataLon = dGeoDataStartGeoidHeightGridStruct.dLongitude;
								bFirst = true;
							}
							if(!bDeltaLon && dDataLon != dGeideheightgridstruct.dLongitude)
							{
								dDeltaLon = Math.Round(Math.Abs(dDataLon - dGeideheightgridstruct.dLongitude), 5);
								bDeltaLon = true;
							}
							if(!bDeltaLat && dDataLat != dGeideheightgridstruct.dLatitude)
							{
								dDeltaLat = Math.Round(Math.Abs(dDataLat - dGeideheightgridstruct.dLatitude), 5);
								bDeltaLat = true;
							}
							dGeoDataLastGeoidHeightGridStruct.dHeight = dGeideheightgridstruct.dHeight;
							dGeoDataLastGeoidHeightGridStruct.dLatitude = dGeideheightgridstruct.dLatitude;
							dGeoDataLastGeoidHeightGridStruct.dLongitude = dGeideheightgridstruct.dLongitude;
						}
						dStartLat = dGeoDataStartGeoidHeightGridStruct.dLatitude;
						dStartLon = dGeoDataStartGeoidHeightGridStruct.dLongitude;
						dLatMax = dGeoDataLastGeoidHeightGridStruct.dLatitude;
						dLonMax = dGeoDataLastGeoidHeightGridStruct.dLongitude;
						iNumberOfColumnsGeoid = Math.Abs((int)Math.Round((dLatMax - dStartLat) / dDeltaLat, 0)) + 1;
						iNumberOfRowGeoid = Math.Abs((int)Math.Round((dLonMax - dStartLon) / dDeltaLon, 0)) + 1;
					}
				}
				#region new way saving in grid.
				// The counts from the first pass size the grid, so this second read cannot start
				// until the first has finished.
				using (StreamReader sr1 = new StreamReader(sPathToReadFrom))
				{
					grid = new float[iNumberOfColumnsGeoid][];
					for(int columnNr = 0; columnNr < iNumberOfColumnsGeoid ; columnNr++)
					{
						grid[columnNr] = new float[iNumberOfRowGeoid];
					}
				
					int linenr = 0;
					while ((sNextLine = sr1.ReadLine()) != null)
					{
						dGeideheightgridstruct = ReadGeoidClass.Get_GeoideStruct_From_StringWithLatLonHei(sNextLine);
						height = Convert.ToSingle(dGeideheightgridstruct.dHeight);
						int curNrcol = (int)Math.Floor((linenr / (double)(iNumberOfRowGeoid)));
						int curNrrow = linenr - curNrcol * iNumberOfRowGeoid;
						if(curNrcol < iNumberOfColumnsGeoid && curNrrow < iNumberOfRowGeoid)
						{
							grid[curNrcol][curNrrow] = height;
						}
						linenr++;
					}
				}
				// Opens the file that still holds the placeholder header. These writes replace the
				// header, and the grid is appended after it.
				using (BinaryWriter binWriter = new BinaryWriter(File.Open(sPathToWriteTo, FileMode.Open)) )
				{
					binWriter.Write(iMagicNumber);
					binWriter.Write(dStartLat);
					binWriter.Write(dLatMax);
					binWriter.Write(dStartLon);
					binWriter.Write(dLonMax);
					binWriter.Write(dDeltaLat);
					binWriter.Write(dDeltaLon);
					binWriter.Write(iMagicNumber);
					binWriter.Write(iMagicNumber);
					binWriter.Write(iMagicNumber);
					double temporaryDouble = 0;
					// The swap happens after the header is written, so the file keeps the scanned
					// order while the caller receives start and max latitude exchanged.
					temporaryDouble = dStartLat;
					dStartLat = dLatMax;
					dLatMax = temporaryDouble;
					// The grid is passed through UsefulArrayMethods.ReverseColumnsArrayArray, and
					// its result is what gets written.
					grid = UsefulArrayMethods.ReverseColumnsArrayArray(grid);
			
					// Written column by column with each column's rows in order and no padding,
					// which is the layout the non-Norway branch of GetGridHeight walks.
					for(int colNr = 0; colNr < grid.GetLength(0); colNr++)
					{
						for(int rowNr = 0; rowNr < grid[0].Length; rowNr++)
						{
							binWriter.Write(grid[colNr][rowNr]);
						}
					}						
				}
				#endregion
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Parses each line into X, Y and Z values and writes three grid files in three passes over
		/// the input. Positions, steps and extent come only from the X struct. Each file gets its
		/// floats streamed in text order, and its six header doubles are patched in place after the
		/// scan.
		/// </summary>
		public static bool CreateGridFileFromTextFileGreatBritain(string sPathToReadFrom, string sPathToWriteTo, ref int iNumberOfColumnsGeoid, ref int iNumberOfRowGeoid, 
															ref double dStartLat, ref double dStartLon, ref double dDeltaLat, ref double dDeltaLon, 
																		ref double dLatMax, ref double dLonMax)
		{
			string sNextLine = "";

			dGeoideHeightGridStruct dGeoideHeightgridstructX = new dGeoideHeightGridStruct();
			dGeoideHeightGridStruct dGeoideHeightgridstructY = new dGeoideHeightGridStruct();
			dGeoideHeightGridStruct dGeoideHeightgridstructZ = new dGeoideHeightGridStruct();

			dGeoideHeightGridStruct dGeoDataStartGeoidHeightGridStruct = new dGeoideHeightGridStruct();
			dGeoideHeightGridStruct dGeoDataLastGeoidHeightGridStruct = new dGeoideHeightGridStruct();
			bool bFirst = false;

			float height = 0;

			int iMagicNumber = 777;

			dStartLat = 0;
			dStartLon = 0;
			dDeltaLat = 0;
			dDeltaLon = 0;
			dLatMax = 0;
			dLonMax = 0;
			double dDataLon = 0;
			double dDataLat = 0;  

			bool bDeltaLon = false;
			bool bDeltaLat = false;
			if(File.Exists(sPathToReadFrom))
			{
				// Pass 0 writes the X file, pass 1 the Y file, and pass 2 writes Z to
				// sPathToWriteTo itself with no suffix.
				for(int fileNr = 0; fileNr < 3; fileNr++)
				{
					using (StreamReader sr = new StreamReader(sPathToReadFrom))
					{
						string sFilename = sPathToWriteTo;
						if(fileNr == 0)
						{
							sFilename += "X";
						}
						else if(fileNr == 1)
						{
							sFilename += "Y";
						}

						using( BinaryWriter binWriter = new BinaryWriter(File.Open(sFilename, FileMode.Create)))
						{
							// The header is written before this pass's scan, so it carries the
							// extent computed in the previous pass until it is rewritten after
							// the scan. bFirst stays true after the first pass, so later
							// passes keep the first pass's start point.
							binWriter.Write(iMagicNumber);
							binWriter.Write(dStartLat);
							binWriter.Write(dLatMax);
							binWriter.Write(dStartLon);
							binWriter.Write(dLonMax);
							binWriter.Write(dDeltaLat);
							binWriter.Write(dDeltaLon);
							binWriter.Write(iMagicNumber);
							binWriter.Write(iMagicNumber);
							binWriter.Write(iMagicNumber);
							while ((sNextLine = sr.ReadLine()) != null)
							{
								ReadGeoidClass.Get_GeoideStruct_From_StringWithLatLonXYZBritain(sNextLine, out dGeoideHeightgridstructX, out dGeoideHeightgridstructY, out dGeoideHeightgridstructZ);
						
								if(fileNr == 0)
								{
									height = Convert.ToSingle(dGeoideHeightgridstructX.dHeight);
								}
								else if(fileNr == 1)
								{
									height = Convert.ToSingle(dGeoideHeightgridstructY.dHeight);
								}
								else
								{
									height = Convert.ToSingle(dGeoideHeightgridstructZ.dHeight);
								}

								if(!bFirst)
								{
									dGeoDataStartGeoidHeightGridStruct.dHeight = dGeoideHeightgridstructX.dHeight;
									dGeoDataStartGeoidHeightGridStruct.dLatitude = dGeoideHeightgridstructX.dLatitude;
									dGeoDataStartGeoidHeightGridStruct.dLongitude = dGeoideHeightgridstructX.dLongitude;
									dDataLat = dGeoDataStartGeoidHeightGridStruct.dLatitude;
									dDataLon = dGeoDataStartGeoidHeightGridStruct.dLongitude;
									bFirst = true;
								}
								// The steps are found once, in the first pass, and reused. Later
								// passes recompute the same extent and counts from the same X
								// positions.
								if(!bDeltaLon && dDataLon != dGeoideHeightgridstructX.dLongitude)
								{
									dDeltaLon = Math.Round(Math.Abs(dDataLon - dGeoideHeightgridstructX.dLongitude), 5);
									bDeltaLon = true;
								}
								if(!bDeltaLat && dDataLat != dGeoideHeightgridstructX.dLatitude)
								{
									dDeltaLat = Math.Round(Math.Abs(dDataLat - dGeoideHeightgridstructX.dLatitude), 5);
									bDeltaLat = true;
								}
								dGeoDataLastGeoidHeightGridStruct.dHeight = dGeoideHeightgridstructX.dHeight;
								dGeoDataLastGeoidHeightGridStruct.dLatitude = dGeoideHeightgridstructX.dLatitude;
								dGeoDataLastGeoidHeightGridStruct.dLongitude = dGeoideHeightgridstructX.dLongitude;

								binWriter.Write(height);

						
							}
							dStartLat = dGeoDataStartGeoidHeightGridStruct.dLatitude;
							dStartLon = dGeoDataStartGeoidHeightGridStruct.dLongitude;
							dLatMax = dGeoDataLastGeoidHeightGridStruct.dLatitude;
							dLonMax = dGeoDataLastGeoidHeightGridStruct.dLongitude;
							iNumberOfColumnsGeoid = Math.Abs((int)Math.Round((dLatMax - dStartLat) / dDeltaLat, 0)) + 1;
							iNumberOfRowGeoid = Math.Abs((int)Math.Round((dLonMax - dStartLon) / dDeltaLon, 0)) + 1;
							// Offset 4 skips the leading Int32 777, so only the six doubles are
							// replaced and the body floats after byte 64 stay untouched.
							binWriter.Seek(4, SeekOrigin.Begin);
							binWriter.Write(dStartLat);
							binWriter.Write(dLatMax);
							binWriter.Write(dStartLon);
							binWriter.Write(dLonMax);
							binWriter.Write(dDeltaLat);
							binWriter.Write(dDeltaLon);
					
						}
					}
				}
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Uses the same two-pass grid build as the Belgium converter, but for lines holding X and
		/// Y values. bXGrid picks which value becomes the stored float, while positions always come
		/// from the X struct. One call writes one file, and start and max latitude are returned in
		/// scanned order without a swap.
		/// </summary>
		public static bool CreateTwoBinaryGridFileFromTextFile(string sPathToReadFrom, string sPathToWriteTo, ref int iNumberOfColumnsGeoid, ref int iNumberOfRowGeoid, 
																ref double dStartLat, ref double dStartLon, ref double dDeltaLat, ref double dDeltaLon, 
																ref double dLatMax, ref double dLonMax, bool bXGrid)
		{
			string sNextLine = "";

			dGeoideHeightGridStruct dGeoideHeightgridstructX = new dGeoideHeightGridStruct();
			dGeoideHeightGridStruct dGeoideHeightgridstructY = new dGeoideHeightGridStruct();

			dGeoideHeightGridStruct dGeoDataStartGeoidHeightGridStruct = new dGeoideHeightGridStruct();
			dGeoideHeightGridStruct dGeoDataLastGeoidHeightGridStruct = new dGeoideHeightGridStruct();
			bool bFirst = false;

			float height = 0;

			int iMagicNumber = 777;

			dStartLat = 0;
			dStartLon = 0;
			dDeltaLat = 0;
			dDeltaLon = 0;
			dLatMax = 0;
			dLonMax = 0;
			double dDataLon = 0;
			double dDataLat = 0;  

			bool bDeltaLon = false;
			bool bDeltaLat = false;
			float[][] grid = new float[0][];

			if(File.Exists(sPathToReadFrom))
			{
				using (StreamReader sr = new StreamReader(sPathToReadFrom))
				{
					using (BinaryWriter binWriter = new BinaryWriter(File.Open(sPathToWriteTo, FileMode.Create)) )
					{
						binWriter.Write(iMagicNumber);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(dLatMax);
						binWriter.Write(iMagicNumber);
						binWriter.Write(iMagicNumber);
						binWriter.Write(iMagicNumber);
						while ((sNextLine = sr.ReadLine()) != null)
						{
							ReadGeoidClass.Get_GeoideStruct_From_StringWithLatLonXY(sNextLine, out dGeoideHeightgridstructX, out dGeoideHeightgridstructY);

							if(bXGrid)
							{
								height = Convert.ToSingle(dGeoideHeightgridstructX.dHeight);
							}
							else
							{
								height = Convert.ToSingle(dGeoideHeightgridstructY.dHeight);
							}

							if(!bFirst)
							{
								dGeoDataStartGeoidHeightGridStruct.dHeight = dGeoideHeightgridstructX.dHeight;
								dGeoDataStartGeoidHeightGridStruct.dLatitude = dGeoideHeightgridstructX.dLatitude;
								dGeoDataStartGeoidHeightGridStruct.dLongitude = dGeoideHeightgridstructX.dLongitude;
								dDataLat = dGeoDataStartGeoidHeightGridStruct.dLatitude;
								dDataLon = dGeoDataStartGeoidHeightGridStruct.dLongitude;
								bFirst = true;
							}
							if(!bDeltaLon && dDataLon != dGeoideHeightgridstructX.dLongitude)
							{
								dDeltaLon = Math.Round(Math.Abs(dDataLon - dGeoideHeightgridstructX.dLongitude), 5);
								bDeltaLon = true;
							}
							if(!bDeltaLat && dDataLat != dGeoideHeightgridstructX.dLatitude)
							{
								dDeltaLat = Math.Round(Math.Abs(dDataLat - dGeoideHeightgridstructX.dLatitude), 5);
								bDeltaLat = true;
							}
							dGeoDataLastGeoidHeightGridStruct.dHeight = dGeoideHeightgridstructX.dHeight;
							dGeoDataLastGeoidHeightGridStruct.dLatitude = dGeoideHeightgridstructX.dLatitude;
							dGeoDataLastGeoidHeightGridStruct.dLongitude = dGeoideHeightgridstructX.dLongitude;

						}
						dStartLat = dGeoDataStartGeoidHeightGridStruct.dLatitude;
						dStartLon = dGeoDataStartGeoidHeightGridStruct.dLongitude;
						dLatMax = dGeoDataLastGeoidHeightGridStruct.dLatitude;
						dLonMax = dGeoDataLastGeoidHeightGridStruct.dLongitude;
						iNumberOfColumnsGeoid = Math.Abs((int)Math.Round((dLatMax - dStartLat) / dDeltaLat, 0)) + 1;
						iNumberOfRowGeoid = Math.Abs((int)Math.Round((dLonMax - dStartLon) / dDeltaLon, 0)) + 1;
					}
				}
				#region new way saving in grid.
				using (StreamReader sr1 = new StreamReader(sPathToReadFrom))
				{
					grid = new float[iNumberOfColumnsGeoid][];
					for(int columnNr = 0; columnNr < iNumberOfColumnsGeoid ; columnNr++)
					{
						grid[columnNr] = new float[iNumberOfRowGeoid];
					}
				
					int linenr = 0;
					while ((sNextLine = sr1.ReadLine()) != null)
					{
						ReadGeoidClass.Get_GeoideStruct_From_StringWithLatLonXY(sNextLine, out dGeoideHeightgridstructX, out dGeoideHeightgridstructY);

						if(bXGrid)
						{
							height = Convert.ToSingle(dGeoideHeightgridstructX.dHeight);
						}
						else
						{
							height = Convert.ToSingle(dGeoideHeightgridstructY.dHeight);
						}

						// Same line-to-cell mapping as the Belgium converter: column = line /
						// rows, row = remainder, with lines beyond the grid dropped.
						int curNrcol = (int)Math.Floor((linenr / (double)(iNumberOfRowGeoid)));
						int curNrrow = linenr - curNrcol * iNumberOfRowGeoid;
						if(curNrcol < iNumberOfColumnsGeoid && curNrrow < iNumberOfRowGeoid)
						{
							grid[curNrcol][curNrrow] = height;
						}
						linenr++;
					}
				}
				using (BinaryWriter binWriter = new BinaryWriter(File.Open(sPathToWriteTo, FileMode.Open)) )
				{
					binWriter.Write(iMagicNumber);
					binWriter.Write(dStartLat);
					binWriter.Write(dLatMax);
					binWriter.Write(dStartLon);
					binWriter.Write(dLonMax);
					binWriter.Write(dDeltaLat);
					binWriter.Write(dDeltaLon);
					binWriter.Write(iMagicNumber);
					binWriter.Write(iMagicNumber);
					binWriter.Write(iMagicNumber);
					grid = UsefulArrayMethods.ReverseColumnsArrayArray(grid);
			
					for(int colNr = 0; colNr < grid.GetLength(0); colNr++)
					{
						for(int rowNr = 0; rowNr < grid[0].Length; rowNr++)
						{
							binWriter.Write(grid[colNr][rowNr]);
						}
					}
				}
				#endregion
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Reads a line-oriented text grid with six header lines followed by one value per line.
		/// The header lines hold start lat, start lon, lat max and lon max, then two counts that
		/// the code increments by one to get rows (longitude) and columns (latitude).
		/// </summary>
		public static bool CreateBinaryGridFileFromGSFFile(string sPathToReadFrom, string sPathToWriteTo, ref int iNumberOfColumnsGeoid, ref int iNumberOfRowGeoid, 
															ref double dStartLat, ref double dStartLon, ref double dDeltaLat, ref double dDeltaLon, 
															ref double dLatMax, ref double dLonMax)
		{
			float[][] grid = new float[0][];

			string sNextLine = "";

			int iMagicNumber = 777;

			dStartLat = 0;
			dStartLon = 0;
			dDeltaLat = 0;
			dDeltaLon = 0;
			dLatMax = 0;
			dLonMax = 0;
			int nr = 0;

			if(File.Exists(sPathToReadFrom))
			{
				using (StreamReader sr = new StreamReader(sPathToReadFrom))
				{
					nr = 0;
					while ((sNextLine = sr.ReadLine()) != null)
					{
						switch(nr)
						{
							case  0:
								dStartLat = ZalriVia_ConvertClass.ToDoubleFull(sNextLine);
								break;
							case  1:
								dStartLon = ZalriVia_ConvertClass.ToDoubleFull(sNextLine);
								break;
							case  2:
								dLatMax = ZalriVia_ConvertClass.ToDoubleFull(sNextLine);
								break;
							case  3:
								dLonMax = ZalriVia_ConvertClass.ToDoubleFull(sNextLine);
								break;
							case  4:
								iNumberOfRowGeoid = ZalriVia_ConvertClass.ToInt32(sNextLine) + 1;
								break;
							case  5:
								iNumberOfColumnsGeoid = ZalriVia_ConvertClass.ToInt32(sNextLine) + 1;
								break;
							default:
								// The first value line is the earliest point at which both counts
								// are known, so the steps and the grid are set up here. Start lat
								// 49, lat max 61 and 25 columns give |12 / 24| = 0.5.
								if(nr == 6)
								{
									dDeltaLat = Math.Abs((dLatMax - dStartLat) / (iNumberOfColumnsGeoid - 1));
									dDeltaLon = Math.Abs((dLonMax - dStartLon) / (iNumberOfRowGeoid - 1));
									grid = new float[iNumberOfColumnsGeoid][];
									for(int columnNr = 0; columnNr < iNumberOfColumnsGeoid ; columnNr ++ )
									{
										grid[columnNr] = new float[iNumberOfRowGeoid];
									}
								}
								// Value lines are numbered from 6, so value line k goes to column
								// (k-6) / rows and row (k-6) mod rows. Values beyond columns*rows
								// are ignored.
								int curNrcol = (int)Math.Floor(((nr - 6) / (double)(iNumberOfRowGeoid)));
								int curNrrow = nr - 6 - curNrcol * iNumberOfRowGeoid;
								if(curNrcol < iNumberOfColumnsGeoid && curNrrow < iNumberOfRowGeoid)
								{
									// Any value starting with N is stored as height 0.
									if(sNextLine.StartsWith("N"))
									{
										grid[curNrcol][curNrrow] = 0;
									}
									else
									{
										grid[curNrcol][curNrrow] = ZalriVia_ConvertClass.ToSingle(sNextLine);
									}
								}
								break;
						}
						nr++;
					}
					// FileMode.Open below requires an existing file, so an empty one is created
					// first.
					if(!File.Exists(sPathToWriteTo))
					{
						using (BinaryWriter binWriter = new BinaryWriter(File.Create(sPathToWriteTo)) )
						{
						}
					}
					using (BinaryWriter binWriter = new BinaryWriter(File.Open(sPathToWriteTo, FileMode.Open)) )
					{
						binWriter.Write(iMagicNumber);
						binWriter.Write(dStartLat);
						binWriter.Write(dLatMax);
						binWriter.Write(dStartLon);
						binWriter.Write(dLonMax);
						binWriter.Write(dDeltaLat);
						binWriter.Write(dDeltaLon);
						binWriter.Write(iMagicNumber);
						binWriter.Write(iMagicNumber);
						binWriter.Write(iMagicNumber);
						// As in the text converters, the grid passes through
						// ReverseColumnsArrayArray before it is written.
						grid = UsefulArrayMethods.ReverseColumnsArrayArray(grid);
						
						// With fewer than seven input lines the grid is still empty, the outer
						// loop runs zero times, and only the header is written.
						for(int colNr = 0; colNr < grid.GetLength(0); colNr++)
						{
							for(int rowNr = 0; rowNr < grid[0].Length; rowNr++)
							{
								binWriter.Write(grid[colNr][rowNr]);
							}
						}
					}
					return true;
				}
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Copies an iGridSize by iGridSize block of heights into the caller's array, starting at
		/// column iStartColumnNumber and row iStartRowNumber. It skips bytes through a file laid
		/// out as the 64-byte header plus column-major floats. Only dHeight of each struct is set,
		/// and the array must already hold at least iGridSize by iGridSize structs. Any exception
		/// is caught, and the method returns with whatever heights were already stored.
		/// </summary>
		public static void GetGridHeight(string sPath, int iStartColumnNumber, int iStartRowNumber, int iGridSize, ref dGeoideHeightGridStruct[][] dGeoideHeightGridStructArrayArrayIncoming, int iNumberOfColumns, int iNumberOfRows, AvailableCountrys availableCountrys, int valuesToIgnoreNorway)
		{
			try
			{
			// Norway files pad every column with valuesToIgnoreNorway extra floats, as computed by
			// GetNorwegianGridInformation, so the column stride is iNumberOfRows +
			// valuesToIgnoreNorway.
			if(availableCountrys == AvailableCountrys.Norway)
				using( BinaryReader binreader = new BinaryReader(File.Open(sPath, FileMode.Open)) )
				{
					binreader.ReadBytes(64);							//Removing the first 64 bytes in the file, containing magic number and the geoide information.
					// With start column 3 and a stride of 32 floats, this skips 4*3*32 = 384
					// bytes.
					binreader.ReadBytes(4 * iStartColumnNumber * (iNumberOfRows + valuesToIgnoreNorway)); //Read to element number.

					binreader.ReadBytes(4 * iStartRowNumber); //# .read to iStartrowNumber.
					for (int i = 0; i < iGridSize; i++)
					{
						for(int j = 0; j < iGridSize; j++)
						{
							dGeoideHeightGridStructArrayArrayIncoming[i][j].dHeight = binreader.ReadSingle();
						}
						
						// With rows 30, padding 2, start row 5 and size 4, this skips 92 bytes and
						// the next line skips 20, so each column consumes 20 + 16 + 92 = 128
						// bytes, exactly 32 floats. Start row plus size must not exceed the
						// stride, because a negative count makes ReadBytes throw and the catch
						// ends the copy.
						binreader.ReadBytes(4 * (iNumberOfRows + valuesToIgnoreNorway - (iStartRowNumber + iGridSize))); //#.read to next row, add 16 bytes if norway...
						binreader.ReadBytes(4 * iStartRowNumber); //#.read to iStartrowNumber
					}
		
				}
			else
			{
				using( BinaryReader binreader = new BinaryReader(File.Open(sPath, FileMode.Open)) )
				{
					binreader.ReadBytes(64);							//Removing the first 64 bytes in the file, containing magic number and the geoide information.
					binreader.ReadBytes(4 * iStartColumnNumber * iNumberOfRows); //Read to element number.

					binreader.ReadBytes(4 * iStartRowNumber); //# .read to iStartrowNumber.
					for (int i = 0; i < iGridSize; i++)
					{
						for(int j = 0; j < iGridSize; j++)
						{
							dGeoideHeightGridStructArrayArrayIncoming[i][j].dHeight = binreader.ReadSingle();
							
						}
						
						// Same walk without padding: the stride is iNumberOfRows floats per
						// column.
						binreader.ReadBytes(4 * (iNumberOfRows - (iStartRowNumber + iGridSize))); //#.read to next row
						binreader.ReadBytes(4 * iStartRowNumber); //#.read to iStartrowNumber
					}
		
				}
			}
			}
			catch(System.Exception ex)
			{
				ex.ToString();
			}
		}
		
		/// <summary>
		/// Reads the header of a file whose first four characters are DSBB: two Int16 sizes, then
		/// the x range, y range and value range as doubles. A missing file, a different tag or any
		/// exception yields CouldNotReadFile. After an exception, the ref values read so far stay
		/// set.
		/// </summary>
		public static TorlaLin.Mathematics.Projections.DutchProjections.ErrorSituation GetGridHeaderInformationSurfer(string sPath, ref int size_x, ref int size_y, ref double min_x, ref double max_x, 
			ref double min_y, ref double max_y, ref double min_value, ref double max_value)
		{

			try
			{
				if(File.Exists(sPath))
					using( BinaryReader binreader = new BinaryReader(File.Open(sPath, FileMode.Open)) )
					{
						char[] readchar = binreader.ReadChars(4);
						// On a file shorter than four characters, ReadChars returns fewer chars,
						// the index throws, and the catch turns that into CouldNotReadFile.
						string sCheck = readchar[0].ToString() + readchar[1].ToString() + readchar[2].ToString() + readchar[3].ToString();
						if(sCheck == "DSBB")
						{
							size_x = binreader.ReadInt16();
							size_y = binreader.ReadInt16();
							min_x = binreader.ReadDouble();
							max_x = binreader.ReadDouble();
							min_y = binreader.ReadDouble();
							max_y = binreader.ReadDouble();
							min_value = binreader.ReadDouble();
							max_value = binreader.ReadDouble();
						
							return TorlaLin.Mathematics.Projections.DutchProjections.ErrorSituation.OK;
						}
						else
						{
							return TorlaLin.Mathematics.Projections.DutchProjections.ErrorSituation.CouldNotReadFile;
						}
					}
				else
				{
					return TorlaLin.Mathematics.Projections.DutchProjections.ErrorSituation.CouldNotReadFile;
				}
			}
			catch
			{
				return TorlaLin.Mathematics.Projections.DutchProjections.ErrorSituation.CouldNotReadFile;
			}
		}
		
		/// <summary>
		/// Converts a grid already in the 64-byte header format whose body stores each column with
		/// a fixed stride of floats. It drops the entries beyond the real row count and writes an
		/// unpadded copy. Returns false if the input is missing or its first Int32 is not 777.
		/// </summary>
		public static bool CreateBinaryGridFileFromDanishBinary(string sPathToReadFrom, string sPathToWriteTo, ref int iNumberOfColumnsGeoid, ref int iNumberOfRowGeoid, 
															ref double dStartLat, ref double dStartLon, ref double dDeltaLat, ref double dDeltaLon, 
																	ref double dLatMax, ref double dLonMax)
		{
			float[][] grid = new float[0][];

			int iMagicNumber = 777;

			dStartLat = 0;
			dStartLon = 0;
			dDeltaLat = 0;
			dDeltaLon = 0;
			dLatMax = 0;
			dLonMax = 0;
			
			if(File.Exists(sPathToReadFrom))
			{
				using (BinaryReader binreader = new BinaryReader(File.Open(sPathToReadFrom, FileMode.Open)))
				{
					if(binreader.ReadInt32() == 777)
					{
						dStartLat = binreader.ReadDouble();
						dLatMax = binreader.ReadDouble();
						dStartLon = binreader.ReadDouble();
						dLonMax = binreader.ReadDouble();
						dDeltaLat = binreader.ReadDouble();
						dDeltaLon = binreader.ReadDouble();
						binreader.ReadInt32();
						binreader.ReadInt32();
						binreader.ReadInt32();
						
						// (max - start + step) / step equals the +1 form used elsewhere: start 54,
						// max 58 and step 0.25 give 4.25 / 0.25 = 17.
						iNumberOfColumnsGeoid = (int)Math.Round((dLatMax - dStartLat +dDeltaLat) / dDeltaLat, 0);
						iNumberOfRowGeoid = (int)Math.Round((dLonMax - dStartLon +dDeltaLon) / dDeltaLon, 0);
						int columns = (int)((dLatMax - dStartLat)/dDeltaLat + 1.1);
						int rows = (int)((dLonMax - dStartLon)/dDeltaLon + 1.1);
						float sections = 16.0f;
						int dShowRow = Convert.ToInt32(((Convert.ToSingle(rows) + sections -1)/ sections) * sections);
						dShowRow = 608;
						float iSize = sections * 4;
						float sec = dShowRow / sections * iSize;
						grid = new float[iNumberOfColumnsGeoid][];
						for(int i = 0; i < iNumberOfColumnsGeoid; i++)
						{
							grid[i] = new float[iNumberOfRowGeoid];
						}
						int Curnumberrow = 0;
						// The input stride is dShowRow, fixed to 608 above, not iNumberOfRowGeoid.
						// Index k maps to column k / 608 and row k mod 608. Rows at or beyond
						// iNumberOfRowGeoid are still read and discarded so the reader stays
						// aligned, and exactly 608 floats are consumed per column.
						float show_row = dShowRow;
						for(int k = 0; k < show_row * iNumberOfColumnsGeoid; k++)
						{
							int curNrcol = (int)Math.Floor((Curnumberrow / (double)(show_row)));
							int curNrrow = Curnumberrow - curNrcol * Convert.ToInt32(show_row);
							if(curNrcol < iNumberOfColumnsGeoid && curNrrow < iNumberOfRowGeoid)
							{
								grid[curNrcol][curNrrow] = binreader.ReadSingle();
							}
							else
							{
								binreader.ReadSingle();
							}
							Curnumberrow = Curnumberrow + 1;
						}

						// FileMode.Open below requires the file to exist, hence the empty create.
						if(!File.Exists(sPathToWriteTo))
						{
							using (BinaryWriter binWriter = new BinaryWriter(File.Create(sPathToWriteTo)) )
							{
							}
						}
						using (BinaryWriter binWriter = new BinaryWriter(File.Open(sPathToWriteTo, FileMode.Open)) )
						{
							binWriter.Write(iMagicNumber);
							binWriter.Write(dStartLat);
							binWriter.Write(dLatMax);
							binWriter.Write(dStartLon);
							binWriter.Write(dLonMax);
							binWriter.Write(dDeltaLat);
							binWriter.Write(dDeltaLon);
							binWriter.Write(iMagicNumber);
							binWriter.Write(iMagicNumber);
							binWriter.Write(iMagicNumber);
							// No column reversal here, unlike the text and GSF converters; columns
							// are written in input order.
							for(int colNr = 0; colNr < grid.GetLength(0); colNr++)
							{
								for(int rowNr = 0; rowNr < grid[0].Length; rowNr++)
								{
									binWriter.Write(grid[colNr][rowNr]);
								}
							}
						}
						return true;
					}
				}
				
			}
			return false;
		}
		
		/// <summary>
		/// Same conversion as the Danish one, except that the input stride equals
		/// iNumberOfRowGeoid, so every float read lands in the grid.
		/// </summary>
		public static bool CreateBinaryGridFileFromFaroeIslandsBinary(string sPathToReadFrom, string sPathToWriteTo, ref int iNumberOfColumnsGeoid, ref int iNumberOfRowGeoid, 
															ref double dStartLat, ref double dStartLon, ref double dDeltaLat, ref double dDeltaLon, 
																	ref double dLatMax, ref double dLonMax)
		{
			float[][] grid = new float[0][];

			int iMagicNumber = 777;

			dStartLat = 0;
			dStartLon = 0;
			dDeltaLat = 0;
			dDeltaLon = 0;
			dLatMax = 0;
			dLonMax = 0;
			
			if(File.Exists(sPathToReadFrom))
			{
				using (BinaryReader binreader = new BinaryReader(File.Open(sPathToReadFrom, FileMode.Open)))
				{
					if(binreader.ReadInt32() == 777)
					{
						dStartLat = binreader.ReadDouble();
						dLatMax = binreader.ReadDouble();
						dStartLon = binreader.ReadDouble();
						dLonMax = binreader.ReadDouble();
						dDeltaLat = binreader.ReadDouble();
						dDeltaLon = binreader.ReadDouble();
						binreader.ReadInt32();
						binreader.ReadInt32();
						binreader.ReadInt32();
						
						iNumberOfColumnsGeoid = (int)Math.Round((dLatMax - dStartLat +dDeltaLat) / dDeltaLat, 0);
						iNumberOfRowGeoid = (int)Math.Round((dLonMax - dStartLon +dDeltaLon) / dDeltaLon, 0);
						int columns = (int)((dLatMax - dStartLat)/dDeltaLat + 1.1);
						int rows = (int)((dLonMax - dStartLon)/dDeltaLon + 1.1);
						float sections = 16.0f;
						int dShowRow = Convert.ToInt32(((Convert.ToSingle(rows) + sections -1)/ sections) * sections);
						dShowRow = 608;
						float iSize = sections * 4;
						float sec = dShowRow / sections * iSize;
						grid = new float[iNumberOfColumnsGeoid][];
						for(int i = 0; i < iNumberOfColumnsGeoid; i++)
						{
							grid[i] = new float[iNumberOfRowGeoid];
						}
						int Curnumberrow = 0;
						// With the real row count as stride, column k / rows stays below the
						// column count and the row below the row count for every k in the loop, so
						// the else branch below is never taken.
						float show_row = iNumberOfRowGeoid;
						for(int k = 0; k < show_row * iNumberOfColumnsGeoid; k++)
						{
							int curNrcol = (int)Math.Floor((Curnumberrow / (double)(show_row)));
							int curNrrow = Curnumberrow - curNrcol * Convert.ToInt32(show_row);
							if(curNrcol < iNumberOfColumnsGeoid && curNrrow < iNumberOfRowGeoid)
							{
								grid[curNrcol][curNrrow] = binreader.ReadSingle();
							}
							else
							{
								binreader.ReadSingle();
							}
							Curnumberrow = Curnumberrow + 1;
						}

						if(!File.Exists(sPathToWriteTo))
						{
							using (BinaryWriter binWriter = new BinaryWriter(File.Create(sPathToWriteTo)) )
							{
							}
						}
						using (BinaryWriter binWriter = new BinaryWriter(File.Open(sPathToWriteTo, FileMode.Open)) )
						{
							binWriter.Write(iMagicNumber);
							binWriter.Write(dStartLat);
							binWriter.Write(dLatMax);
							binWriter.Write(dStartLon);
							binWriter.Write(dLonMax);
							binWriter.Write(dDeltaLat);
							binWriter.Write(dDeltaLon);
							binWriter.Write(iMagicNumber);
							binWriter.Write(iMagicNumber);
							binWriter.Write(iMagicNumber);
							for(int colNr = 0; colNr < grid.GetLength(0); colNr++)
							{
								for(int rowNr = 0; rowNr < grid[0].Length; rowNr++)
								{
									binWriter.Write(grid[colNr][rowNr]);
								}
							}
						}
						return true;
					}
				}
				
			}
			return false;
		}
		
		/// <summary>
		/// Reads a text grid whose first line holds six numbers: start lat, lat max, start lon, lon
		/// max, lat step and lon step. The remaining lines hold heights, any number per line, which
		/// are filled column by column in reading order and written without reversal.
		/// </summary>
		public static bool CreateBinaryGridFileFromFinlandGri(string sPathToReadFrom, string sPathToWriteTo, ref int iNumberOfColumnsGeoid, ref int iNumberOfRowGeoid, 
															ref double dStartLat, ref double dStartLon, ref double dDeltaLat, ref double dDeltaLon, 
																	ref double dLatMax, ref double dLonMax)
		{
			float[][] grid = new float[0][];

			int iMagicNumber = 777;

			dStartLat = 0;
			dStartLon = 0;
			dDeltaLat = 0;
			dDeltaLon = 0;
			dLatMax = 0;
			dLonMax = 0;
			
			if(File.Exists(sPathToReadFrom))
			{
				using (StreamReader sr = new StreamReader(sPathToReadFrom))
				{
					string sData = sr.ReadLine();
					string[] SplitString = UsefulStringMethods.SplitStringOnWhiteSpaceAndRemoveRestOfWhiteSpace(sData);
					// If the first line does not split into six fields, the doubles stay 0 and the
					// counts keep whatever values the caller passed in, and those values then size
					// the grid.
					if(SplitString.Length == 6)
					{
						dStartLat = ZalriVia_ConvertClass.ToDoubleFull(SplitString[0]);
						dLatMax = ZalriVia_ConvertClass.ToDoubleFull(SplitString[1]);
						dStartLon = ZalriVia_ConvertClass.ToDoubleFull(SplitString[2]);
						dLonMax = ZalriVia_ConvertClass.ToDoubleFull(SplitString[3]);
						dDeltaLat = ZalriVia_ConvertClass.ToDoubleFull(SplitString[4]);
						dDeltaLon = ZalriVia_ConvertClass.ToDoubleFull(SplitString[5]);
						// Start 59.5, max 70.5 and step 0.25 give (11 + 0.25) / 0.25 = 45 columns.
						iNumberOfColumnsGeoid = (int)Math.Round((dLatMax - dStartLat + dDeltaLat) / dDeltaLat, 0);
						iNumberOfRowGeoid = (int)Math.Round((dLonMax - dStartLon + dDeltaLon) / dDeltaLon, 0);
					}
					grid = new float[iNumberOfColumnsGeoid][];
					for(int i = 0; i < iNumberOfColumnsGeoid; i++)
					{
						grid[i] = new float[iNumberOfRowGeoid];
					}
					int Curnumberrow = 0;
					while ((sData = sr.ReadLine()) != null)
					{
						SplitString = UsefulStringMethods.SplitStringOnWhiteSpaceAndRemoveRestOfWhiteSpace(sData);
						for(int k = 0; k < SplitString.Length; k++)
						{
							// The body must hold at most columns*rows values. There is no bounds
							// check here and this method catches nothing, so an extra value
							// indexes past the grid and throws out to the caller.
							int curNrcol = (int)Math.Floor((Curnumberrow / (double)(iNumberOfRowGeoid)));
							int curNrrow = Curnumberrow - curNrcol * Convert.ToInt32(iNumberOfRowGeoid);
							grid[curNrcol][curNrrow] = ZalriVia_ConvertClass.ToSingle(SplitString[k]);
							Curnumberrow = Curnumberrow + 1;
						}
					}
					if(!File.Exists(sPathToWriteTo))
					{
						using (BinaryWriter binWriter = new BinaryWriter(File.Create(sPathToWriteTo)) )
						{
						}
					}
					using (BinaryWriter binWriter = new BinaryWriter(File.Open(sPathToWriteTo, FileMode.Open)) )
					{
						binWriter.Write(iMagicNumber);
						binWriter.Write(dStartLat);
						binWriter.Write(dLatMax);
						binWriter.Write(dStartLon);
						binWriter.Write(dLonMax);
						binWriter.Write(dDeltaLat);
						binWriter.Write(dDeltaLon);
						binWriter.Write(iMagicNumber);
						binWriter.Write(iMagicNumber);
						binWriter.Write(iMagicNumber);
						for(int colNr = 0; colNr < grid.GetLength(0); colNr++)
						{
							for(int rowNr = 0; rowNr < grid[0].Length; rowNr++)
							{
								binWriter.Write(grid[colNr][rowNr]);
							}
						}
					}
					return true;
				}
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Fetches float records at the given indices from a DSBB file, reading forward only after
		/// the 56-byte header. Results go into record_value at the same positions, so record_value
		/// must be at least as long as record_number.
		/// </summary>
		public static TorlaLin.Mathematics.Projections.DutchProjections.ErrorSituation GetGridBodyInformationSurfer(string sPath, int[] record_number, ref float[] record_value)
		{
			try
			{
				using( BinaryReader binreader = new BinaryReader(File.Open(sPath, FileMode.Open)) )
				{
				
					// Index is the last record read. Starting at -1 makes the first request for
					// record r skip exactly r floats.
					int Index = -1;
					binreader.ReadBytes(56);//We've read magic word and header info, 4+6*8+4 = 56. 

				
					for (int i = 0; i < record_number.Length; i++)
					{
						// A negative index is not read and gets -9999. Index is left unchanged, so
						// the stream position still matches it.
						if(record_number[i] < 0)
						{
							record_value[i] = -9999;
						}
						else
						{
							try
							{
								// Skips the floats between the last record and this one: requests
								// 0, 3, 4 read record 0, skip 8 bytes to read record 3, then read
								// record 4 directly. Indices must ascend. Math.Abs turns a
								// backward step into a forward skip, and a repeated index gives
								// inc 0 and reads the following record.
								int inc = Math.Abs(Index - record_number[i]);
								if(inc > 1)
								{
									binreader.ReadBytes((inc - 1) * 4);
								}
								record_value[i] = binreader.ReadSingle();
								Index = record_number[i];
							}
							catch
							{
								// A read past the end marks only this entry -9999 and the loop
								// goes on; once the stream is exhausted, every later request also
								// gets -9999.
								record_value[i] = -9999;
							}
						}
					}
				}
				return TorlaLin.Mathematics.Projections.DutchProjections.ErrorSituation.OK;
			}
			catch
			{
				// Failures outside the per-record reads, such as opening a missing file, end here
				// with CouldNotReadFile.
				return TorlaLin.Mathematics.Projections.DutchProjections.ErrorSituation.CouldNotReadFile;
			}
		}
	}
}
