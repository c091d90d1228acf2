/*
 * Persists project settings to a project's storage file through key-based store and read helpers:
 * an offset vector, a waypoint, and the pit, trench and profile definitions. Most operations
 * report through the shared operationSuccessful field, which each helper receives by ref, so a
 * method's outcome is whatever that field holds after its last helper call. Multi-value records
 * pair a key array from GetBaugrubekeys, GetTrenchkeys or GetProfilekeys with an object array by
 * index, so the writer, the reader and the key list must keep the same order. Most readers unbox
 * each stored object to its expected type and fall back to defaults or fresh objects on failure.
 * Saving a trench or profile also sets the project offset to its first point, writes reference
 * lines as background maps, and then makes the main form rebuild its map.
 */
using System;
using System.Deployment.Application;
using System.Management;
using System.Windows.Forms;
using ZalriVia.Business.Kinematics;
using ZalriVia.Data.LocalStorage;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Mathematics;
using TorlaLin.Structs;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using MathLibrary = TorlaLin.Mathematics.MathLibrary;

namespace ZalriVia.ReadWriteClasses
{
	public partial class ZalriViaProjectSettingsIO
	{
		/// <summary>
		/// Returns the stored flag, falling back to true when the read leaves operationSuccessful
		/// false or when the stored object is not a boxed bool, since the (bool) unboxing throws
		/// for any other type.
		/// </summary>
		public bool ReadFillRectangles()
		{
			var o = new object();
			ReadSingleSetting(sFillRectanglesFileName, projectSettingsFileName, ref o, ref operationSuccessful);
			bool value;
			if (operationSuccessful)
				try
				{
					value = (bool) o;
				}
				catch (Exception e)
				{
					e.ToString();
					value = true;
				}
			else
				return true;

			return value;
		}

		/// <summary>
		/// Stores the flag under its own key in the project settings file and returns the outcome
		/// that the store left in operationSuccessful.
		/// </summary>
		public bool WriteDrawOutlinesRectangle(bool sDrawOutlinesRectangleIncoming)
		{
			StoreSingleSetting(sDrawOutlinesRectangleFileName, sDrawOutlinesRectangleIncoming, projectSettingsFileName,
				ref operationSuccessful);
			if (operationSuccessful)
				return true;
			return false;
		}


		/// <summary>
		/// Same pattern as ReadFillRectangles, but every failure path yields false instead of true,
		/// so a missing or mistyped setting reads as false.
		/// </summary>
		public bool ReadDrawOutlinesRectangle()
		{
			var o = new object();
			ReadSingleSetting(sDrawOutlinesRectangleFileName, projectSettingsFileName, ref o, ref operationSuccessful);
			bool value;
			if (operationSuccessful)
				try
				{
					value = (bool) o;
				}
				catch (Exception e)
				{
					e.ToString();
					value = false;
				}
			else
				return false;

			return value;
		}

		/// <summary>
		/// Saves the offset vector for the named project as three separate X, Y and Z keys in that
		/// project's storage file.
		/// </summary>
		public bool WriteValueToSubtractEverything(string sProjectNameIncoming,
			dVector3 dValueToSubtractEverythingIncoming, MainMenuForm mainMenuForm)
		{
			// When the project is the one currently open, the form gets the new offset at once,
			// before the file write and whatever its outcome.
			if (sProjectNameIncoming == CurrentProject)
				mainMenuForm.ValueToSubtractFromEverything = dValueToSubtractEverythingIncoming;

			var pathToStorageFile = "";
			// GetProjectFileNameAndIDnumber fills pathToStorageFile through ref, and its return
			// value decides whether any store is attempted.
			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref pathToStorageFile);
			if (operationSuccessful)
			{
				StoreSingleSetting(sValueToSubtractEverythingFileNameX, dValueToSubtractEverythingIncoming.X,
					pathToStorageFile, ref operationSuccessful);
				StoreSingleSetting(sValueToSubtractEverythingFileNameY, dValueToSubtractEverythingIncoming.Y,
					pathToStorageFile, ref operationSuccessful);
				StoreSingleSetting(sValueToSubtractEverythingFileNameZ, dValueToSubtractEverythingIncoming.Z,
					pathToStorageFile, ref operationSuccessful);
				// All three stores receive the same shared field by ref, and it is tested only
				// after the Z store.
				if (operationSuccessful)
					return true;
				return false;
			}

			return false;
		}


		/// <summary>
		/// Reads the three offset components back; any failure returns a default-constructed
		/// dVector3 instead of a partly filled one.
		/// </summary>
		public dVector3 ReadValueToSubtractEverything(string sProjectNameIncoming)
		{
			var pathToStorageFile = "";
			var storageLocation = new object();
			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref pathToStorageFile);
			if (operationSuccessful)
			{
				var dValueToSubtractEverything = new dVector3();
				ReadSingleSetting(sValueToSubtractEverythingFileNameX, pathToStorageFile, ref storageLocation,
					ref operationSuccessful);
				// Only the X read is checked. The Y and Z reads go straight to their casts, so a
				// bad type there is what reaches the catch.
				if (operationSuccessful)
					try
					{
						// Unboxing with (double) needs the stored object to be exactly a boxed
						// double; a boxed float or int throws InvalidCastException.
						dValueToSubtractEverything.X = (double) storageLocation;
						ReadSingleSetting(sValueToSubtractEverythingFileNameY, pathToStorageFile, ref storageLocation,
							ref operationSuccessful);
						dValueToSubtractEverything.Y = (double) storageLocation;
						ReadSingleSetting(sValueToSubtractEverythingFileNameZ, pathToStorageFile, ref storageLocation,
							ref operationSuccessful);
						dValueToSubtractEverything.Z = (double) storageLocation;
						MathLibrary.SetToZeroIfNaN(ref dValueToSubtractEverything);
						return dValueToSubtractEverything;
					}
					catch (Exception e)
					{
						e.ToString();
						return new dVector3();
					}

				return new dVector3();
			}

			return new dVector3();
		}


		/// <summary>
		/// Uses the same three-key layout as WriteValueToSubtractEverything, but writes the
		/// waypoint keys and leaves the form untouched.
		/// </summary>
		public bool WriteWayPoint(string sProjectNameIncoming, dVector3 dWayPointIncoming)
		{
			var pathToStorageFile = "";
			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref pathToStorageFile);
			if (operationSuccessful)
			{
				StoreSingleSetting(sWayPointFileNameX, dWayPointIncoming.X, pathToStorageFile, ref operationSuccessful);
				StoreSingleSetting(sWayPointFileNameY, dWayPointIncoming.Y, pathToStorageFile, ref operationSuccessful);
				StoreSingleSetting(sWayPointFileNameZ, dWayPointIncoming.Z, pathToStorageFile, ref operationSuccessful);
				if (operationSuccessful)
					return true;
				return false;
			}

			return false;
		}


		/// <summary>
		/// Same read pattern as ReadValueToSubtractEverything, except that the vector is returned
		/// without the SetToZeroIfNaN pass.
		/// </summary>
		public dVector3 ReadWayPoint(string sProjectNameIncoming)
		{
			var pathToStorageFile = "";
			var storageLocation = new object();
			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref pathToStorageFile);
			if (operationSuccessful)
			{
				var dWayPoint = new dVector3();
				ReadSingleSetting(sWayPointFileNameX, pathToStorageFile, ref storageLocation, ref operationSuccessful);
				if (operationSuccessful)
					try
					{
						dWayPoint.X = (double) storageLocation;
						ReadSingleSetting(sWayPointFileNameY, pathToStorageFile, ref storageLocation,
							ref operationSuccessful);
						dWayPoint.Y = (double) storageLocation;
						ReadSingleSetting(sWayPointFileNameZ, pathToStorageFile, ref storageLocation,
							ref operationSuccessful);
						dWayPoint.Z = (double) storageLocation;
						return dWayPoint;
					}
					catch (Exception e)
					{
						e.ToString();
						return new dVector3();
					}

				return new dVector3();
			}

			return new dVector3();
		}


		/// <summary>
		/// Compares sName against the names from ReadAllBackGroundMapNames through
		/// UsefulBoolMethods.stringEqualLowerCase. The trench and profile writers use the answer to
		/// pick the third argument of WriteBackGroundMapStruct.
		/// </summary>
		public bool DoesBackGroundMapAlreadyExist(string sName, string sProjectName)
		{
			return UsefulBoolMethods.stringEqualLowerCase(ReadAllBackGroundMapNames(sProjectName), sName);
		}


		/// <summary>
		/// Saves a pit outline. The first coordinate becomes the project's offset vector, then the
		/// outline and its parameters go out in one StoreMultipleSettings call whose value slots
		/// follow GetBaugrubekeys by index.
		/// </summary>
		public void WriteBaugrubeStruct(string sProjectNameIncoming, BaugrubeClass baugrubeClass,
			MainMenuForm mainMenuForm)
		{
			var pathToStorageFile = "";
			// Coordinates[0] is read before anything else, so the outline must hold at least one
			// point.
			WriteValueToSubtractEverything(sProjectNameIncoming, baugrubeClass.Coordinates[0], mainMenuForm);
			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref pathToStorageFile);
			var pGetBaugrubekeys = GetBaugrubekeys();
			var pGetBaugrubevalues = new object[pGetBaugrubekeys.Length];
			var pointX = new double[baugrubeClass.Coordinates.Count];
			var pointY = new double[baugrubeClass.Coordinates.Count];
			var pointZ = new double[baugrubeClass.Coordinates.Count];
			for (var i = 0; i < pointX.Length; i++)
			{
				pointX[i] = baugrubeClass.Coordinates[i].X;
				pointY[i] = baugrubeClass.Coordinates[i].Y;
				// Each stored Z is HeightOfCoordinates, not the point's own Z. For example, point
				// (10, 20, 5) with HeightOfCoordinates 3 is saved as (10, 20, 3).
				pointZ[i] = baugrubeClass.HeightOfCoordinates;
			}

			// Slots 0 to 6 must stay aligned with the seven keys of GetBaugrubekeys; reordering
			// either side swaps values in the file.
			pGetBaugrubevalues[0] = pointX;
			pGetBaugrubevalues[1] = pointY;
			pGetBaugrubevalues[2] = pointZ;
			pGetBaugrubevalues[3] = baugrubeClass.PitGrade;
			pGetBaugrubevalues[4] = baugrubeClass.PitHeight;
			pGetBaugrubevalues[5] = baugrubeClass.SafetyMargin;
			pGetBaugrubevalues[6] = baugrubeClass.HeightOfCoordinates;
			StoreMultipleSettings(pGetBaugrubekeys, pGetBaugrubevalues, pathToStorageFile, ref operationSuccessful);
		}

		/// <summary>
		/// This key order is the layout shared by WriteBaugrubeStruct and ReadBaugrubeStruct.
		/// </summary>
		private static object[] GetBaugrubekeys()
		{
			return new object[]
			{
				sPointArrayPointX,
				sPointArrayPointY,
				sPointArrayPointZ,
				sPitGrade,
				sPitHeight,
				sSafetyMargin,
				sHeightOfCoordinates
			};
		}

		/// <summary>
		/// Rebuilds the pit from the seven keys. When the path lookup or the read fails, this
		/// method adds no coordinates and returns the BaugrubeClass as its constructor left it.
		/// </summary>
		public BaugrubeClass ReadBaugrubeStruct(string sProjectNameIncoming, MainMenuForm mainMenuForm)
		{
			var pathToStorageFile = "";
			var baugrubeClass = new BaugrubeClass(mainMenuForm);
			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref pathToStorageFile);
			if (operationSuccessful)
			{
				var pGetBaugrubekeys = GetBaugrubekeys();
				var values = new object[pGetBaugrubekeys.Length];
				ReadMultipleSettings(pGetBaugrubekeys, pathToStorageFile, ref values, ref operationSuccessful);
				if (operationSuccessful)
				{
					// No catch surrounds these casts, so a slot holding a wrong boxed type, or
					// null, throws to the caller. SafetyMargin is unboxed as float and the others
					// as double.
					var pointX = (double[]) values[0];
					var pointY = (double[]) values[1];
					var pointZ = (double[]) values[2];
					// pointX sets the count; pointY and pointZ must be at least as long, or
					// indexing throws.
					for (var i = 0; i < pointX.Length; i++)
						baugrubeClass.Coordinates.Add(new dVector3(pointX[i], pointY[i], pointZ[i]));

					baugrubeClass.PitGrade = (double) values[3];
					baugrubeClass.PitHeight = (double) values[4];
					baugrubeClass.SafetyMargin = (float) values[5];
					baugrubeClass.HeightOfCoordinates = (double) values[6];
				}
			}

			// Every coordinate is flattened to HeightOfCoordinates, matching how
			// WriteBaugrubeStruct stored Z. This also runs when the read failed.
			for (var i = 0; i < baugrubeClass.Coordinates.Count; i++)
				baugrubeClass.Coordinates[i] = new dVector3(baugrubeClass.Coordinates[i].X,
					baugrubeClass.Coordinates[i].Y, baugrubeClass.HeightOfCoordinates);

			return baugrubeClass;
		}


		/// <summary>
		/// Saves a trench definition, then builds up to five reference lines and writes each one as
		/// a background map. The lines are the centre line, two side lines at half the bottom width
		/// and two back lines, and the form refreshes only on the success path.
		/// </summary>
		public bool WriteTrenchStruct(string sProjectNameIncoming, TrenchStruct sTrenchStructIncoming,
			MainMenuForm mainMenuForm, bool isWall)
		{
			var pathToStorageFile = "";
			// FirstPoint becomes the project's offset vector before the trench keys are stored.
			WriteValueToSubtractEverything(sProjectNameIncoming, sTrenchStructIncoming.FirstPoint, mainMenuForm);
			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref pathToStorageFile);
			if (operationSuccessful)
			{
				// typeOfVectorSetup is written here and again as slot 0 of the multiple store,
				// under the same key.
				StoreSingleSetting(stypeOfVectorSetupZalriViaProjects, sTrenchStructIncoming.typeOfVectorSetup,
					pathToStorageFile, ref operationSuccessful);
				var pGetTrenchkeys = GetTrenchkeys();
				var pGetTrenchvalues = new object[pGetTrenchkeys.Length];
				pGetTrenchvalues[0] = sTrenchStructIncoming.typeOfVectorSetup;
				pGetTrenchvalues[1] = sTrenchStructIncoming.FirstPoint.X;
				pGetTrenchvalues[2] = sTrenchStructIncoming.FirstPoint.Y;
				pGetTrenchvalues[3] = sTrenchStructIncoming.FirstPoint.Z;
				pGetTrenchvalues[4] = sTrenchStructIncoming.SecondCoordinate.X;
				pGetTrenchvalues[5] = sTrenchStructIncoming.SecondCoordinate.Y;
				pGetTrenchvalues[6] = sTrenchStructIncoming.SecondCoordinate.Z;
				pGetTrenchvalues[7] = sTrenchStructIncoming.BottomWidth;
				pGetTrenchvalues[8] = sTrenchStructIncoming.WallGrade;
				pGetTrenchvalues[9] = sTrenchStructIncoming.Grade;
				pGetTrenchvalues[10] = sTrenchStructIncoming.Direction;
				StoreMultipleSettings(pGetTrenchkeys, pGetTrenchvalues, pathToStorageFile, ref operationSuccessful);
				// HeightToBottom and fMetersToAddEachEnd are kept under their own keys outside
				// GetTrenchkeys, which is why ReadTrenchStruct reads them separately with
				// defaults.
				StoreSingleSetting(sHeightToBottom, sTrenchStructIncoming.HeightToBottom, pathToStorageFile,
					ref operationSuccessful);
				StoreSingleSetting(sToAddEachEnd, sTrenchStructIncoming.fMetersToAddEachEnd, pathToStorageFile,
					ref operationSuccessful);
				// Recalculation happens after storing, so the file keeps the points as given while
				// the lines below use the recalculated ones.
				sTrenchStructIncoming = MathLibrary.RecalculateTrenchStartAndEndPoint(sTrenchStructIncoming);
				// The negation also comes after storing, so the file keeps the height as given
				// while the line building sees the negated value for a wall.
				if (isWall) sTrenchStructIncoming.HeightToBottom = -sTrenchStructIncoming.HeightToBottom;

				if (operationSuccessful)
				{
					// Each pass builds one line and writes it through the settings instance held
					// by mainMenuForm. A vector setup other than the two handled cases leaves that
					// line with only its first coordinate.
					for (var i = 0; i < 5; i++)
						if (i == 0)
						{
							// Centre line. With TwoPoints it joins FirstPoint to SecondCoordinate.
							// With Point_Direction_AndGrade its end comes from
							// GetCoordinateGradeInPercentDirectionInGrades applied to FirstPoint
							// with Grade, Direction and 1000.
							var diggingReflineBackGroundMapStruct =
								new ZalriViaBackGroundMapStruct(mainMenuForm.allTextStrings.Digging_Refline,
									TypeOfBackGround.LinesMadeInZalriVia);
							diggingReflineBackGroundMapStruct.AddCoordinate(sTrenchStructIncoming.FirstPoint);
							switch (sTrenchStructIncoming.typeOfVectorSetup)
							{
								case TypeOfVectorSetup.TwoPoints:
									diggingReflineBackGroundMapStruct.AddCoordinate(sTrenchStructIncoming
										.SecondCoordinate);
									break;
								case TypeOfVectorSetup.Point_Direction_AndGrade:
									diggingReflineBackGroundMapStruct.AddCoordinate(
										MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(
											sTrenchStructIncoming.FirstPoint,
											sTrenchStructIncoming.Grade, sTrenchStructIncoming.Direction, 1000));
									break;
							}

							// Only the third argument differs between the two branches: false when
							// the name already exists, true for a new one.
							if (DoesBackGroundMapAlreadyExist(diggingReflineBackGroundMapStruct.sName,
								sProjectNameIncoming))
							{
								mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectNameIncoming,
									diggingReflineBackGroundMapStruct, false, true, mainMenuForm);
							}
							else
							{
								mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectNameIncoming,
									diggingReflineBackGroundMapStruct, true, true, mainMenuForm);
							}
						}
						else if (i == 1)
						{
							// Side line at Direction + 90 with grade 0 and BottomWidth / 2. For
							// Point_Direction_AndGrade its end is projected from its own first
							// point, dVectorArray[0], not from FirstPoint.
							var trenchReflineLeft = new ZalriViaBackGroundMapStruct(" 1.1",
								TypeOfBackGround.LinesMadeInZalriVia);
							trenchReflineLeft.AddCoordinate(MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(
								sTrenchStructIncoming.FirstPoint, 0,
								sTrenchStructIncoming.Direction + 90, sTrenchStructIncoming.BottomWidth / 2));
							switch (sTrenchStructIncoming.typeOfVectorSetup)
							{
								case TypeOfVectorSetup.TwoPoints:
									trenchReflineLeft.AddCoordinate(
										MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(
											sTrenchStructIncoming.SecondCoordinate, 0,
											sTrenchStructIncoming.Direction + 90,
											sTrenchStructIncoming.BottomWidth / 2));
									break;
								case TypeOfVectorSetup.Point_Direction_AndGrade:
									trenchReflineLeft.AddCoordinate(
										MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(
											trenchReflineLeft.dVectorArray[0],
											sTrenchStructIncoming.Grade, sTrenchStructIncoming.Direction, 1000));
									break;
							}

							if (DoesBackGroundMapAlreadyExist(trenchReflineLeft.sName, sProjectNameIncoming))
							{
								mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectNameIncoming,
									trenchReflineLeft, false, true, mainMenuForm);
							}
							else
							{
								mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectNameIncoming,
									trenchReflineLeft, true, true, mainMenuForm);
							}
						}
						else if (i == 2)
						{
							// Mirror of the previous line at Direction - 90, placing it on the
							// opposite side of the centre line.
							var trenchReflineRight = new ZalriViaBackGroundMapStruct(" -1.1",
								TypeOfBackGround.LinesMadeInZalriVia);
							trenchReflineRight.AddCoordinate(MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(
								sTrenchStructIncoming.FirstPoint, 0,
								sTrenchStructIncoming.Direction - 90, sTrenchStructIncoming.BottomWidth / 2));
							switch (sTrenchStructIncoming.typeOfVectorSetup)
							{
								case TypeOfVectorSetup.TwoPoints:
									trenchReflineRight.AddCoordinate(
										MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(
											sTrenchStructIncoming.SecondCoordinate, 0,
											sTrenchStructIncoming.Direction - 90,
											sTrenchStructIncoming.BottomWidth / 2));
									break;
								case TypeOfVectorSetup.Point_Direction_AndGrade:
									trenchReflineRight.AddCoordinate(
										MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(
											trenchReflineRight.dVectorArray[0],
											sTrenchStructIncoming.Grade, sTrenchStructIncoming.Direction, 1000));
									break;
							}

							if (DoesBackGroundMapAlreadyExist(trenchReflineRight.sName, sProjectNameIncoming))
							{
								mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectNameIncoming,
									trenchReflineRight, false, true, mainMenuForm);
							}
							else
							{
								mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectNameIncoming,
									trenchReflineRight, true, true, mainMenuForm);
							}
						}
						else if (i == 3)
						{
							// For a wall, HeightToBottom was already negated above, so this second
							// negation restores the given value for the offset, while
							// GetCoordinateStartPoint still receives the negated height. Example:
							// height 2, WallGrade 45 and BottomWidth 1 give 2 / tan(45°) + 0.5 =
							// 2.5, with -2 passed as the height for a wall.
							double heightToBottom = sTrenchStructIncoming.HeightToBottom;
							if (isWall) heightToBottom = -heightToBottom;
							// Math.Tan takes radians, hence the deg2rad factor. A WallGrade of 0
							// makes the tangent 0, and the double division then yields infinity.
							var horizontalDifference =
								heightToBottom / Math.Tan(UseFul_Constants.deg2rad * sTrenchStructIncoming.WallGrade) +
								sTrenchStructIncoming.BottomWidth / 2;
							var trenchReflineLeftbackWall = new ZalriViaBackGroundMapStruct(" 2.1",
								TypeOfBackGround.LinesMadeInZalriVia);
							trenchReflineLeftbackWall.AddCoordinate(MathLibrary.GetCoordinateStartPoint(
								sTrenchStructIncoming.FirstPoint,
								sTrenchStructIncoming.Grade, sTrenchStructIncoming.Direction,
								horizontalDifference,
								sTrenchStructIncoming.HeightToBottom));
							switch (sTrenchStructIncoming.typeOfVectorSetup)
							{
								case TypeOfVectorSetup.TwoPoints:
									trenchReflineLeftbackWall.AddCoordinate(MathLibrary.GetCoordinateStartPoint(
										sTrenchStructIncoming.SecondCoordinate,
										sTrenchStructIncoming.Grade, sTrenchStructIncoming.Direction,
										horizontalDifference,
										sTrenchStructIncoming.HeightToBottom));
									break;
								case TypeOfVectorSetup.Point_Direction_AndGrade:
									trenchReflineLeftbackWall.AddCoordinate(
										MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(
											trenchReflineLeftbackWall.dVectorArray[0],
											sTrenchStructIncoming.Grade, sTrenchStructIncoming.Direction, 1000));
									break;
							}

							if (DoesBackGroundMapAlreadyExist(trenchReflineLeftbackWall.sName, sProjectNameIncoming))
							{
								mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectNameIncoming,
									trenchReflineLeftbackWall, false, true, mainMenuForm);
							}
							else
							{
								mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectNameIncoming,
									trenchReflineLeftbackWall, true, true, mainMenuForm);
							}
						}
						else if (i == 4)
						{
							// Uses the same offset as the previous branch, passed with the
							// opposite sign so the second back line lies on the other side.
							double heightToBottom = sTrenchStructIncoming.HeightToBottom;
							if (isWall) heightToBottom = -heightToBottom;
							var horizontalDifference =
								heightToBottom / Math.Tan(UseFul_Constants.deg2rad * sTrenchStructIncoming.WallGrade) +
								sTrenchStructIncoming.BottomWidth / 2;
							var trenchReflineRightbackWall = new ZalriViaBackGroundMapStruct(" -2.1",
								TypeOfBackGround.LinesMadeInZalriVia);
							trenchReflineRightbackWall.AddCoordinate(MathLibrary.GetCoordinateStartPoint(
								sTrenchStructIncoming.FirstPoint,
								sTrenchStructIncoming.Grade, sTrenchStructIncoming.Direction,
								-horizontalDifference,
								sTrenchStructIncoming.HeightToBottom));
							switch (sTrenchStructIncoming.typeOfVectorSetup)
							{
								case TypeOfVectorSetup.TwoPoints:
									trenchReflineRightbackWall.AddCoordinate(MathLibrary.GetCoordinateStartPoint(
										sTrenchStructIncoming.SecondCoordinate,
										sTrenchStructIncoming.Grade, sTrenchStructIncoming.Direction,
										-horizontalDifference,
										sTrenchStructIncoming.HeightToBottom));
									break;
								case TypeOfVectorSetup.Point_Direction_AndGrade:
									trenchReflineRightbackWall.AddCoordinate(
										MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(
											trenchReflineRightbackWall.dVectorArray[0], sTrenchStructIncoming.Grade,
											sTrenchStructIncoming.Direction, 1000));
									break;
							}

							if (DoesBackGroundMapAlreadyExist(trenchReflineRightbackWall.sName, sProjectNameIncoming))
							{
								mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectNameIncoming,
									trenchReflineRightbackWall, false, true, mainMenuForm);
							}
							else
							{
								mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectNameIncoming,
									trenchReflineRightbackWall, true, true, mainMenuForm);
							}
						}


					// Once all lines are written, the centre line's name is stored as the current
					// map and the form is flagged and rebuilt.
					mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(sProjectNameIncoming,
						mainMenuForm.allTextStrings.Digging_Refline, mainMenuForm);
					mainMenuForm.bChangesMadeToBackGroundMap = true;
					mainMenuForm.InstanciateZalriViaMapStruct();
					return true;
				}

				return false;
			}

			return false;
		}

		/// <summary>
		/// Eleven keys whose order fixes the slot indexes used by WriteTrenchStruct and
		/// ReadTrenchStruct.
		/// </summary>
		private static object[] GetTrenchkeys()
		{
			return new object[]
			{
				stypeOfVectorSetupZalriViaProjects,
				sFirstPointX,
				sFirstPointY,
				sFirstPointZ,
				sSecondPointX,
				sSecondPointY,
				sSecondPointZ,
				sBottomWidth,
				sWallGrade,
				sGrade,
				sDirection
			};
		}

		/// <summary>
		/// Rebuilds a trench from the eleven keys plus the two separately stored values. A failure
		/// in the main block returns a fresh TrenchStruct and discards the fields already filled.
		/// </summary>
		public TrenchStruct ReadTrenchStruct(string sProjectNameIncoming)
		{
			var pathToStorageFile = "";
			var storageLocation = new object();
			var sTrenchStructOutgoing = new TrenchStruct();
			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref pathToStorageFile);
			if (operationSuccessful)
			{
				var pGetTrenchkeys = GetTrenchkeys();
				var pGetTrenchvalues = new object[pGetTrenchkeys.Length];
				ReadMultipleSettings(pGetTrenchkeys, pathToStorageFile, ref pGetTrenchvalues, ref operationSuccessful);
				if (operationSuccessful)
					try
					{
						// Each unboxing cast must match what was boxed on write: the enum, doubles
						// for the point components, and floats for width, wall grade, grade and
						// direction.
						sTrenchStructOutgoing.typeOfVectorSetup = (TypeOfVectorSetup) pGetTrenchvalues[0];

						sTrenchStructOutgoing.FirstPoint.X = (double) pGetTrenchvalues[1];
						sTrenchStructOutgoing.FirstPoint.Y = (double) pGetTrenchvalues[2];
						sTrenchStructOutgoing.FirstPoint.Z = (double) pGetTrenchvalues[3];

						sTrenchStructOutgoing.SecondCoordinate.X = (double) pGetTrenchvalues[4];
						sTrenchStructOutgoing.SecondCoordinate.Y = (double) pGetTrenchvalues[5];
						sTrenchStructOutgoing.SecondCoordinate.Z = (double) pGetTrenchvalues[6];

						sTrenchStructOutgoing.BottomWidth = (float) pGetTrenchvalues[7];
						sTrenchStructOutgoing.WallGrade = (float) pGetTrenchvalues[8];
						sTrenchStructOutgoing.Grade = (float) pGetTrenchvalues[9];
						sTrenchStructOutgoing.Direction = (float) pGetTrenchvalues[10];
						// Both points pass through SetToZeroIfNaN by ref before the optional
						// values are read.
						MathLibrary.SetToZeroIfNaN(ref sTrenchStructOutgoing.FirstPoint);
						MathLibrary.SetToZeroIfNaN(ref sTrenchStructOutgoing.SecondCoordinate);

						// Each optional value has its own try. A missing or mistyped
						// HeightToBottom falls back to 2 and fMetersToAddEachEnd to 0, and the
						// trench already read is kept.
						try
						{
							ReadSingleSetting(sHeightToBottom, pathToStorageFile, ref storageLocation,
								ref operationSuccessful);
							if (operationSuccessful)
								sTrenchStructOutgoing.HeightToBottom = (float) storageLocation;
							else
								sTrenchStructOutgoing.HeightToBottom = 2;
						}
						catch
						{
							sTrenchStructOutgoing.HeightToBottom = 2;
						}

						try
						{
							ReadSingleSetting(sToAddEachEnd, pathToStorageFile, ref storageLocation,
								ref operationSuccessful);
							if (operationSuccessful)
								sTrenchStructOutgoing.fMetersToAddEachEnd = (float) storageLocation;
							else
								sTrenchStructOutgoing.fMetersToAddEachEnd = 0;
						}
						catch
						{
							sTrenchStructOutgoing.fMetersToAddEachEnd = 0;
						}

						return sTrenchStructOutgoing;
					}
					catch (Exception e)
					{
						e.ToString();
						return new TrenchStruct();
					}

				return new TrenchStruct();
			}

			return new TrenchStruct();
		}


		/// <summary>
		/// Profile counterpart of WriteTrenchStruct: it stores no BottomWidth, uses ten keys, and
		/// builds two lines, the centre line and one back line, instead of five.
		/// </summary>
		public bool WriteProfileStruct(string sProjectNameIncoming, ProfileStruct sProfileStructIncoming,
			MainMenuForm mainMenuForm)
		{
			var pathToStorageFile = "";
			WriteValueToSubtractEverything(sProjectNameIncoming, sProfileStructIncoming.FirstPoint, mainMenuForm);
			operationSuccessful = GetProjectFileNameAndIDnumber(sProjectNameIncoming, ref pathToStorageFile);
			if (operationSuccessful)
			{
				StoreSingleSetting(stypeOfVectorSetupZalriViaProjects, sProfileStructIncoming.typeOfVectorSetup,
					pathToStorageFile, ref operationSuccessful);
				var pGetProfilekeys = GetProfilekeys();
				var pGetProfilevalues = new object[pGetProfilekeys.Length];
				pGetProfilevalues[0] = sProfileStructIncoming.typeOfVectorSetup;
				pGetProfilevalues[1] = sProfileStructIncoming.FirstPoint.X;
				pGetProfilevalues[2] = sProfileStructIncoming.FirstPoint.Y;
				pGetProfilevalues[3] = sProfileStructIncoming.FirstPoint.Z;
				pGetProfilevalues[4] = sProfileStructIncoming.SecondCoordinate.X;
				pGetProfilevalues[5] = sProfileStructIncoming.SecondCoordinate.Y;
				pGetProfilevalues[6] = sProfileStructIncoming.SecondCoordinate.Z;
				pGetProfilevalues[7] = sProfileStructIncoming.WallGrade;
				pGetProfilevalues[8] = sProfileStructIncoming.Grade;
				pGetProfilevalues[9] = sProfileStructIncoming.Direction;
				StoreMultipleSettings(pGetProfilekeys, pGetProfilevalues, pathToStorageFile, ref operationSuccessful);
				StoreSingleSetting(sHeightToBottom, sProfileStructIncoming.HeightToBottom, pathToStorageFile,
					ref operationSuccessful);
				StoreSingleSetting(sToAddEachEnd, sProfileStructIncoming.fMetersToAddEachEnd, pathToStorageFile,
					ref operationSuccessful);
				sProfileStructIncoming = MathLibrary.RecalculateProfileStartAndEndPoint(sProfileStructIncoming);
				// The test is written as !(>= 0), so a negative or NaN WallGrade negates the
				// height used for the lines.
				if (!(sProfileStructIncoming.WallGrade >= 0))
					sProfileStructIncoming.HeightToBottom = -sProfileStructIncoming.HeightToBottom;

				if (operationSuccessful)
				{
					for (var i = 0; i < 2; i++)
						if (i == 0)
						{
							var diggingReflineBackGroundMapStruct =
								new ZalriViaBackGroundMapStruct(mainMenuForm.allTextStrings.Digging_Refline,
									TypeOfBackGround.LinesMadeInZalriVia);
							diggingReflineBackGroundMapStruct.AddCoordinate(sProfileStructIncoming.FirstPoint);
							switch (sProfileStructIncoming.typeOfVectorSetup)
							{
								case TypeOfVectorSetup.TwoPoints:
									diggingReflineBackGroundMapStruct.AddCoordinate(sProfileStructIncoming
										.SecondCoordinate);
									break;
								case TypeOfVectorSetup.Point_Direction_AndGrade:
									diggingReflineBackGroundMapStruct.AddCoordinate(
										MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(
											sProfileStructIncoming.FirstPoint,
											sProfileStructIncoming.Grade, sProfileStructIncoming.Direction, 1000));
									break;
							}

							if (DoesBackGroundMapAlreadyExist(diggingReflineBackGroundMapStruct.sName,
								sProjectNameIncoming))
							{
								mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectNameIncoming,
									diggingReflineBackGroundMapStruct, false, true, mainMenuForm);
							}
							else
							{
								mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectNameIncoming,
									diggingReflineBackGroundMapStruct, true, true, mainMenuForm);
							}
						}
						else if (i == 1)
						{
							// Math.Abs keeps the offset non-negative whatever the signs. Height 2
							// with WallGrade 60 gives 2 / 1.732 ≈ 1.155; with WallGrade -60 the
							// height becomes -2 and the tangent -1.732, and the result is again
							// 1.155.
							var horizontalDifference =
								Math.Abs(sProfileStructIncoming.HeightToBottom /
								         Math.Tan(UseFul_Constants.deg2rad * sProfileStructIncoming.WallGrade));
							var profileReflineBack = new ZalriViaBackGroundMapStruct(" 1.1",
								TypeOfBackGround.LinesMadeInZalriVia);
							profileReflineBack.AddCoordinate(MathLibrary.GetCoordinateStartPoint(
								sProfileStructIncoming.FirstPoint,
								sProfileStructIncoming.Grade, sProfileStructIncoming.Direction,
								horizontalDifference,
								sProfileStructIncoming.HeightToBottom));
							switch (sProfileStructIncoming.typeOfVectorSetup)
							{
								case TypeOfVectorSetup.TwoPoints:
									profileReflineBack.AddCoordinate(MathLibrary.GetCoordinateStartPoint(
										sProfileStructIncoming.SecondCoordinate,
										sProfileStructIncoming.Grade, sProfileStructIncoming.Direction,
										horizontalDifference,
										sProfileStructIncoming.HeightToBottom));
									break;
								case TypeOfVectorSetup.Point_Direction_AndGrade:
									profileReflineBack.AddCoordinate(
										MathLibrary.GetCoordinateGradeInPercentDirectionInGrades(
											profileReflineBack.dVectorArray[0],
											sProfileStructIncoming.Grade, sProfileStructIncoming.Direction, 1000));
									break;
							}

							if (DoesBackGroundMapAlreadyExist(profileReflineBack.sName, sProjectNameIncoming))
							{
								mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectNameIncoming,
									profileReflineBack, false, true, mainMenuForm);
							}
							else
							{
								mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sProjectNameIncoming,
									profileReflineBack, true, true, mainMenuForm);
							}
						}
				}

				// Unlike WriteTrenchStruct, the current-map store and form refresh run even when
				// operationSuccessful is false; the flag only decides the return value.
				mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(sProjectNameIncoming,
					mainMenuForm.allTextStrings.Digging_Refline, mainMenuForm);
				mainMenuForm.bChangesMadeToBackGroundMap = true;
				mainMenuForm.InstanciateZalriViaMapStruct();
				if (operationSuccessful)
					return true;
				return false;
			}

			return false;
		}

		/// <summary>
		/// Ten keys, the trench set without sBottomWidth; the slot indexes in WriteProfileStruct
		/// follow this order.
		/// </summary>
		private static object[] GetProfilekeys()
		{
			return new object[]
			{
				stypeOfVectorSetupZalriViaProjects,
				sFirstPointX,
				sFirstPointY,
				sFirstPointZ,
				sSecondPointX,
				sSecondPointY,
				sSecondPointZ,
				sWallGrade,
				sGrade,
				sDirection
			};
		}
	}
}
