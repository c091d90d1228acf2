/*
 * Drives the step-by-step setup and later editing of a wall digging project, holding every entered
 * value in one TrenchStruct. A single step value records which screen is current. The navigation
 * methods first move that step forward or back, then build the matching form and hand over from
 * the old window to the new one. The shared forms call back into the query methods (prompt text,
 * calculator, picture, value check) and into the TemporarySetRightValue overloads, all of which
 * branch on that same step value. The struct is written through the project settings store at the
 * summary step, or when an edit session moves forward to the project entry screen.
 */
using System;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using CalriLio;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
	/// <summary>
	/// Implements the project-interface callbacks for the wall mode. Values set through the setter
	/// overloads go straight into gps_Wall. Nothing reaches disk until one of the StoreValuesToDisk
	/// methods runs.
	/// </summary>
	internal class WallValues : NewZalriViaProjectInterface
	{
		#region local variables

		/// <summary>
		/// Every value the user enters lands here: both points, the vector setup type, how each
		/// point is obtained, bottom width, side grade, grade, direction, height to bottom and
		/// extra length per end. It is read from the project store when editing and freshly
		/// constructed for a new project.
		/// </summary>
		private TrenchStruct gps_Wall;
		/// <summary>
		/// Shared project context. It supplies the main form, the project name and the
		/// back-navigation targets used when leaving for the project entry screen.
		/// </summary>
		private ZalriViaProjectsValues zalriViaProjectValues;
		/// <summary>
		/// Taken from the project context in the constructor. It gives access to text strings,
		/// calculators, drawing helpers and the settings store.
		/// </summary>
		private MainMenuForm mainMenuForm;
		/// <summary>
		/// Current step. Every query and setter branches on it, so it must already name the screen
		/// being shown before that screen calls back.
		/// </summary>
		private PossibleForms formToGoToEnum;
		/// <summary>
		/// Row index last picked in the summary or settings list. It is restored as SelectedIndex
		/// when the list is rebuilt, so returning to the list highlights the row just edited.
		/// </summary>
		private int iLastWindowGoneTO;
		/// <summary>
		/// Z of the first point as read through the bucket. It is kept so that the digging height
		/// entered next is applied to this base and not to an already adjusted Z.
		/// </summary>
		private double dBaseZ_1;
		/// <summary>
		/// Same base Z, for the second point.
		/// </summary>
		private double dBaseZ_2;
		/// <summary>
		/// True when an existing project is being edited; reaching the Summary step is then
		/// redirected to the project entry screen.
		/// </summary>
		private bool bFromEnterProject;
		#endregion

		#region public types

		/// <summary>
		/// Screens this class can lead to. Members without the Enter prefix form the new-project
		/// wizard. Enter members each edit one value and are reached by picking a row in the
		/// summary or settings list. The suffixes _1 and _2 refer to the first and second point.
		/// </summary>
		private enum PossibleForms
		{
			ChooseVectorSetup,
			ChooseHowToGetCoordinate_1,
			ChooseHowToGetCoordinate_2,
			Use_BucketForm_1,
			Use_BucketForm_2,
			CoordinateForm_1,
			CoordinateForm_2,
			DiggingHeightForm_1,
			DiggingHeightForm_2,
			ChooseTypeOfWork,
			WallWidth,
			WallSideGrade,
			WallGrade,
			WallDirection,
			EnterCoordinateForm_1_X,
			EnterCoordinateForm_2_X,
			EnterCoordinateForm_1_Y,
			EnterCoordinateForm_2_Y,
			EnterCoordinateForm_1_Z,
			EnterCoordinateForm_2_Z,
			EnterWallWidth,
			EnterWallSideGrade,
			EnterWallGrade,
			EnterWallDirection,
			Summary,
			Name,
			EnterProject,
			WallHeightWallBottom,
            EnterWallHeightWallBottom,
            EnterWallAddLengthEachEnd,

		}
		#endregion public types

		#region public methods

		/// <summary>
		/// Hides the calculator only on the two direction steps; every other step reports it
		/// visible.
		/// </summary>
		internal bool GetCalcVisible()
		{
			switch (formToGoToEnum)
			{
				case PossibleForms.WallDirection:
					return false;
				case PossibleForms.EnterWallDirection:
					return false;
			}
			return true;
		}
		/// <summary>
		/// Reports false only on the two digging-height steps; all other steps return true.
		/// </summary>
		internal bool UpdateValuesCalculator()
		{
			switch (formToGoToEnum)
			{
				case PossibleForms.DiggingHeightForm_1:
					return false;
				case PossibleForms.DiggingHeightForm_2:
					return false;
			}
			return true;
		}

		#endregion public methods

		#region Constructors+
		/// <summary>
		/// Starts at ChooseTypeOfWork, so the first forward move leads to Name. When editing, the
		/// wall values are read from the store under the project name. Otherwise all values start
		/// at the TrenchStruct defaults.
		/// </summary>
		internal WallValues(ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool bFromEnterProjectIncoming)
		{
            bFromEnterProject = bFromEnterProjectIncoming;
			zalriViaProjectValues = zalriViaProjectValuesIncoming;
			mainMenuForm = zalriViaProjectValues.mainMenuForm;
			formToGoToEnum = PossibleForms.ChooseTypeOfWork;

			if (bFromEnterProjectIncoming==true)
			{
				gps_Wall=mainMenuForm.zalriViaProjectSettingsIO.ReadTrenchStruct(zalriViaProjectValues.sProjectName);
			}
			else
			{

				gps_Wall= new TrenchStruct();
                			
			}
		}
		#endregion Constructors+

		#region Get
		/// <summary>
		/// Moves one step in the given direction, then opens that step's form. Example: while
		/// editing the wall width the step is EnterWallWidth. Forward falls to the default branch
		/// and becomes Summary, which the edit redirect turns into EnterProject. Because bForward
		/// is true, the values are written before the project entry screen opens. Going back takes
		/// the same path but skips the write.
		/// </summary>
		internal override void GoToRightForm(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward,bool bSendThingsChosen,string sChosenText)
		{
			SetRightWindowToGoToEnum(bForward);
			if (bFromEnterProject==true)
			{
				// The redirect must run after the step has moved and before the form is built,
				// because InitializeWindowToGoTo reads the step to pick both the form and whether
				// to save.
				if (formToGoToEnum==PossibleForms.Summary)
				{
					formToGoToEnum=PossibleForms.EnterProject;
				}
			}
			InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, bForward,bSendThingsChosen,sChosenText);
		}
		/// <summary>
		/// Opens the single-value editor for a row picked in the summary list. The index-to-step
		/// mapping must follow the row order built by GetTwoPointsSummayListBox and
		/// GetPointDirectionAndGradeSummaryListBox. For example, for two points row 3 is the second
		/// point's north value, while for point, direction and grade row 3 is the grade. An index
		/// outside the known rows leaves the step unchanged.
		/// </summary>
		internal override void GoToRightForm(int iSelectedIndexIncming, ProjectSetupForm zalriViaGPSSetupFormIncoming)
		{
			ProjectSetupForm temporaryForm = new ProjectSetupForm();
			// Remembered so the rebuilt list selects this row again.
			this.iLastWindowGoneTO = iSelectedIndexIncming;
			switch (gps_Wall.typeOfVectorSetup)
			{
				case TypeOfVectorSetup.TwoPoints:
					switch (iSelectedIndexIncming)
					{
						case 0:
							this.formToGoToEnum = PossibleForms.EnterCoordinateForm_1_X;
							break;
						case 1:
							this.formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Y;
							break;
						case 2:
							this.formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Z;
							break;
						case 3:
							this.formToGoToEnum = PossibleForms.EnterCoordinateForm_2_X;
							break;
						case 4:
							this.formToGoToEnum = PossibleForms.EnterCoordinateForm_2_Y;
							break;
						case 5:
							this.formToGoToEnum = PossibleForms.EnterCoordinateForm_2_Z;
							break;
						case 6:
							this.formToGoToEnum = PossibleForms.EnterWallWidth;
							break;
						case 7:
							this.formToGoToEnum = PossibleForms.EnterWallSideGrade;
							break;
						case 8:
							this.formToGoToEnum = PossibleForms.EnterWallHeightWallBottom;
							break;
                        case 9:
                            this.formToGoToEnum = PossibleForms.EnterWallAddLengthEachEnd;
                            break;
					}
					break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:
					switch (iSelectedIndexIncming)
					{
						case 0:
							this.formToGoToEnum = PossibleForms.EnterCoordinateForm_1_X;
							break;
						case 1:
							this.formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Y;
							break;
						case 2:
							this.formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Z;
							break;
						case 3:
							this.formToGoToEnum = PossibleForms.EnterWallGrade;
							break;
						case 4:
							this.formToGoToEnum = PossibleForms.EnterWallDirection;
							break;
						case 5:
							this.formToGoToEnum = PossibleForms.EnterWallWidth;
							break;
						case 6:
							this.formToGoToEnum = PossibleForms.EnterWallSideGrade;
							break;
						case 7:
							this.formToGoToEnum = PossibleForms.EnterWallHeightWallBottom;
							break;
                        case 8:
                            this.formToGoToEnum = PossibleForms.EnterWallAddLengthEachEnd;
                            break;
					}
					break;
			}

			// Passed as a backward move with no confirmation text, so this path opens the editor
			// directly and never triggers the save in InitializeWindowToGoTo.
			InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, false,false,"");

		}
		/// <summary>
		/// Chooses the input pad for each step. Side grade uses the angle pad and direction the
		/// plus-minus angle pad. Grade uses the plus-minus percent pad and digging height the
		/// plus-minus meter pad. Widths, heights, extra length and any step not listed get the
		/// plain meter pad.
		/// </summary>
		internal override ZalriVia.GraphicClasses.Calculator GetRightCalculator(ZalriVia.GraphicClasses.ZalriViaForm zalriViaFormIncoming)
		{
			switch (formToGoToEnum)
			{
				case PossibleForms.WallSideGrade:
					return this.mainMenuForm.gmc.calculatorMet.GetRegularAngleCalculator(zalriViaFormIncoming);
                case PossibleForms.WallWidth:
					return this.mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
				case PossibleForms.EnterWallSideGrade:
					return this.mainMenuForm.gmc.calculatorMet.GetRegularAngleCalculator(zalriViaFormIncoming);
                case PossibleForms.EnterWallWidth:
					return this.mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
                case PossibleForms.DiggingHeightForm_1:
					return this.mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(zalriViaFormIncoming);
				case PossibleForms.DiggingHeightForm_2:
					return this.mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(zalriViaFormIncoming);
				case PossibleForms.WallGrade:
					return this.mainMenuForm.gmc.calculatorMet.GetPlussMinusPercentCalculator(zalriViaFormIncoming);
				case PossibleForms.EnterWallGrade:
					return this.mainMenuForm.gmc.calculatorMet.GetPlussMinusPercentCalculator(zalriViaFormIncoming);
				case PossibleForms.WallDirection:
					return this.mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(zalriViaFormIncoming);
				case PossibleForms.EnterWallDirection:
					return this.mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(zalriViaFormIncoming);
				case PossibleForms.WallHeightWallBottom:
					return this.mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
                case PossibleForms.EnterWallAddLengthEachEnd:
					return this.mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
                case PossibleForms.EnterWallHeightWallBottom:
                    return this.mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
			}
			return this.mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);

		}
		/// <summary>
		/// Validates a single calculator entry for the current step. Widths and heights to bottom
		/// must be strictly positive, so 0 or -1 returns ZeroNotOK. Side grades must lie within -90
		/// to 90, so 91 or -91 fails. Any other step accepts any number. A conversion failure, or
		/// any other exception, is reported as CouldNotConvertToNumber.
		/// </summary>
		internal override ErrorState IsValueOk(string sCalculatorText)
		{

			try
			{

				// Any exception raised while converting the text ends in the catch below.
				double valueToTest = Con_W_tryca_ret0.ToDouble(sCalculatorText);

				switch (this.formToGoToEnum)
				{
               
					case PossibleForms.WallWidth:
					case PossibleForms.EnterWallWidth:
					case PossibleForms.WallHeightWallBottom:
					case PossibleForms.EnterWallHeightWallBottom:
						// Written as a negated comparison, so a NaN result, which fails every
						// comparison, is rejected as well.
						if (!(valueToTest > 0))
						{

							return ErrorState.ZeroNotOK;

						}
						return ErrorState.OK;

					case PossibleForms.WallSideGrade:
						// Math.Abs makes the bound symmetric: 90 and -90 pass, while 90.001 fails.
						if (Math.Abs(valueToTest)>90)
						{
							return ErrorState.BiggerThan90Deegres;
						}
						return ErrorState.OK;

					case PossibleForms.EnterWallSideGrade:
						if (Math.Abs(valueToTest)>90)
						{
							return ErrorState.BiggerThan90Deegres;
						}
						return ErrorState.OK;
					
					default:
						break;
				}
				return ErrorState.OK;
			}
			catch (Exception)
			{
				return ErrorState.CouldNotConvertToNumber;
			}
		}

		/// <summary>
		/// Validates a full coordinate triplet. A point equal in all three axes to the other stored
		/// point returns CoordinateCanNotBeTheSame. A DistanceFromXY result above 10000 from the
		/// first point returns DistanceTooLong. A conversion failure returns
		/// CouldNotConvertToNumber.
		/// </summary>
		internal ErrorState IsValueOk(string sCalculatorText_X, string sCalculatorText_Y, string sCalculatorText_Z)
		{

			try
			{
				// All three texts are converted into one vector, so a single bad axis fails the
				// whole check.
				IxraVo.Vector.dVector3 valueToTest = ZalriViaProjectsValues.TodVector3(sCalculatorText_X,sCalculatorText_Y,sCalculatorText_Z);
				switch (this.formToGoToEnum)
				{
					// Second-point steps compare against the first point. For example, (100, 200,
					// 5) entered for both points is rejected, while (100, 200, 6) passes because
					// one axis differs.
					case PossibleForms.CoordinateForm_2:
						if ((gps_Wall.FirstPoint.X == valueToTest.X) && (gps_Wall.FirstPoint.Y == valueToTest.Y) && (gps_Wall.FirstPoint.Z == valueToTest.Z))
						{
							return ErrorState.CoordinateCanNotBeTheSame;
						}
						if (IxraVo.Vector.dVector3.DistanceFromXY(valueToTest, gps_Wall.FirstPoint) > 10000)
						{
							return ErrorState.DistanceTooLong;
						}
						return ErrorState.OK;
					case PossibleForms.EnterCoordinateForm_2_X:
						if ((gps_Wall.FirstPoint.X == valueToTest.X) && (gps_Wall.FirstPoint.Y == valueToTest.Y) && (gps_Wall.FirstPoint.Z == valueToTest.Z))
						{
							return ErrorState.CoordinateCanNotBeTheSame;
						}
						if (IxraVo.Vector.dVector3.DistanceFromXY(valueToTest, gps_Wall.FirstPoint) > 10000)
						{
							return ErrorState.DistanceTooLong;
						}
						return ErrorState.OK;
					case PossibleForms.EnterCoordinateForm_2_Y:
						if ((gps_Wall.FirstPoint.X == valueToTest.X) && (gps_Wall.FirstPoint.Y == valueToTest.Y) && (gps_Wall.FirstPoint.Z == valueToTest.Z))
						{
							return ErrorState.CoordinateCanNotBeTheSame;
						}
						if (IxraVo.Vector.dVector3.DistanceFromXY(valueToTest, gps_Wall.FirstPoint) > 10000)
						{
							return ErrorState.DistanceTooLong;
						}
						return ErrorState.OK;
					case PossibleForms.EnterCoordinateForm_2_Z:
						if ((gps_Wall.FirstPoint.X == valueToTest.X) && (gps_Wall.FirstPoint.Y == valueToTest.Y) && (gps_Wall.FirstPoint.Z == valueToTest.Z))
						{
							return ErrorState.CoordinateCanNotBeTheSame;
						}
						if (IxraVo.Vector.dVector3.DistanceFromXY(valueToTest, gps_Wall.FirstPoint) > 10000)
						{
							return ErrorState.DistanceTooLong;
						}
						return ErrorState.OK;
					// First-point edit steps compare their equality against the stored second
					// point.
					case PossibleForms.EnterCoordinateForm_1_X:
						if ((gps_Wall.SecondCoordinate.X == valueToTest.X) && (gps_Wall.SecondCoordinate.Y == valueToTest.Y) && (gps_Wall.SecondCoordinate.Z == valueToTest.Z))
						{
							return ErrorState.CoordinateCanNotBeTheSame;
						}
						if (IxraVo.Vector.dVector3.DistanceFromXY(valueToTest, gps_Wall.FirstPoint) > 10000)
						{
							return ErrorState.DistanceTooLong;
						}
						return ErrorState.OK;
					case PossibleForms.EnterCoordinateForm_1_Y:
						if ((gps_Wall.SecondCoordinate.X == valueToTest.X) && (gps_Wall.SecondCoordinate.Y == valueToTest.Y) && (gps_Wall.SecondCoordinate.Z == valueToTest.Z))
						{
							return ErrorState.CoordinateCanNotBeTheSame;
						}
						if (IxraVo.Vector.dVector3.DistanceFromXY(valueToTest, gps_Wall.FirstPoint) > 10000)
						{
							return ErrorState.DistanceTooLong;
						}
						return ErrorState.OK;
					case PossibleForms.EnterCoordinateForm_1_Z:
						if ((gps_Wall.SecondCoordinate.X == valueToTest.X) && (gps_Wall.SecondCoordinate.Y == valueToTest.Y) && (gps_Wall.SecondCoordinate.Z == valueToTest.Z))
						{
							return ErrorState.CoordinateCanNotBeTheSame;
						}
						if (IxraVo.Vector.dVector3.DistanceFromXY(valueToTest, gps_Wall.FirstPoint) > 10000)
						{
							return ErrorState.DistanceTooLong;
						}
						return ErrorState.OK;
					// Steps that are not coordinate screens skip these checks and accept the
					// vector.
					default:
						break;
				}
				return ErrorState.OK;
			}
			catch (Exception)
			{
				return ErrorState.CouldNotConvertToNumber;
			}
		}
		/// <summary>
		/// Builds the form for the current step and passes it to GoToRightWindow to replace the
		/// calling form. Wizard steps open calculator forms without a preset value. Enter steps
		/// open them prefilled with the stored value formatted to three decimals, so the user edits
		/// the current number. Coordinate forms receive all three axes and, on Enter steps, which
		/// text box gets focus.
		/// </summary>
		private void InitializeWindowToGoTo(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText)
		{
			// Default instance, replaced by the case that matches the current step.
			ProjectSetupForm temporaryForm = new ProjectSetupForm();
			switch (this.formToGoToEnum)
			{
				case PossibleForms.Name:
					temporaryForm = new ProjectNameForm(zalriViaProjectValues);
					break;
				case PossibleForms.ChooseVectorSetup:
					temporaryForm = new ChooseVectorSetUpForm(zalriViaProjectValues);
					break;
				case PossibleForms.ChooseHowToGetCoordinate_1:
					temporaryForm = new ChooseHowToGetCoordinateForm(zalriViaProjectValues);
					break;
				case PossibleForms.ChooseHowToGetCoordinate_2:
					temporaryForm = new ChooseHowToGetCoordinateForm(zalriViaProjectValues);
					break;
				case PossibleForms.ChooseTypeOfWork:
                    temporaryForm = new ChooseTypeOfZalriViaWorkForm(zalriViaProjectValues);
					break;
				case PossibleForms.CoordinateForm_1:
					// The wizard coordinate forms pass the stored axes through Convert.ToString
					// and set no focused text box.
					temporaryForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, Convert.ToString(gps_Wall.FirstPoint.X), Convert.ToString(gps_Wall.FirstPoint.Y), Convert.ToString(gps_Wall.FirstPoint.Z), ZalriVia.GraphicClasses.CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.CoordinateForm_2:
					temporaryForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, Convert.ToString(gps_Wall.SecondCoordinate.X), Convert.ToString(gps_Wall.SecondCoordinate.Y), Convert.ToString(gps_Wall.SecondCoordinate.Z), ZalriVia.GraphicClasses.CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.Use_BucketForm_1:
					temporaryForm = new UseBucketForm(zalriViaProjectValues);
					break;
				case PossibleForms.Use_BucketForm_2:
					temporaryForm = new UseBucketForm(zalriViaProjectValues);
					break;
				case PossibleForms.DiggingHeightForm_1:
					temporaryForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues,false);
					break;
				case PossibleForms.DiggingHeightForm_2:
					temporaryForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, false);
					break;
				case PossibleForms.WallWidth:
					temporaryForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, false);
					break;
				case PossibleForms.WallSideGrade:
					temporaryForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, false);
					break;
				case PossibleForms.WallGrade:
					temporaryForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, false);
					break;
				case PossibleForms.WallDirection:
					// The direction forms are the only calculator forms built with true as the
					// last argument. These are the same two steps for which GetCalcVisible reports
					// false.
					temporaryForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, true);
					break;
				case PossibleForms.WallHeightWallBottom:
					temporaryForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, false);
					break;
				case PossibleForms.Summary:
					temporaryForm = new SummaryForm(zalriViaProjectValues);
					break;
				case PossibleForms.EnterCoordinateForm_1_X:
					temporaryForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Wall.FirstPoint.X.ToString(), gps_Wall.FirstPoint.Y.ToString(), gps_Wall.FirstPoint.Z.ToString(),ZalriVia.GraphicClasses.CoordinateCalculatorForm.TextBoxFocus.XTextBox, ZalriVia.GraphicClasses.CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.EnterCoordinateForm_1_Y:
					temporaryForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Wall.FirstPoint.X.ToString(), gps_Wall.FirstPoint.Y.ToString(), gps_Wall.FirstPoint.Z.ToString(),ZalriVia.GraphicClasses.CoordinateCalculatorForm.TextBoxFocus.YTextBox, ZalriVia.GraphicClasses.CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.EnterCoordinateForm_1_Z:
					temporaryForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Wall.FirstPoint.X.ToString(), gps_Wall.FirstPoint.Y.ToString(), gps_Wall.FirstPoint.Z.ToString(),ZalriVia.GraphicClasses.CoordinateCalculatorForm.TextBoxFocus.ZTextBox, ZalriVia.GraphicClasses.CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.EnterCoordinateForm_2_X:
					temporaryForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Wall.SecondCoordinate.X.ToString(), gps_Wall.SecondCoordinate.Y.ToString(), gps_Wall.SecondCoordinate.Z.ToString(),ZalriVia.GraphicClasses.CoordinateCalculatorForm.TextBoxFocus.XTextBox, ZalriVia.GraphicClasses.CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.EnterCoordinateForm_2_Y:
					temporaryForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Wall.SecondCoordinate.X.ToString(), gps_Wall.SecondCoordinate.Y.ToString(), gps_Wall.SecondCoordinate.Z.ToString(), ZalriVia.GraphicClasses.CoordinateCalculatorForm.TextBoxFocus.YTextBox, ZalriVia.GraphicClasses.CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.EnterCoordinateForm_2_Z:
					temporaryForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Wall.SecondCoordinate.X.ToString(), gps_Wall.SecondCoordinate.Y.ToString(), gps_Wall.SecondCoordinate.Z.ToString(), ZalriVia.GraphicClasses.CoordinateCalculatorForm.TextBoxFocus.ZTextBox, ZalriVia.GraphicClasses.CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.EnterWallDirection:
					// Direction goes through the helper with an explicit decimal count of 3; the
					// other Enter forms use the three-decimal helper.
					temporaryForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(gps_Wall.Direction.ToString(),3),true);
					break;
				case PossibleForms.EnterWallGrade:
					temporaryForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Wall.Grade.ToString()), false);
					break;
				case PossibleForms.EnterWallSideGrade:
					temporaryForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Wall.WallGrade.ToString()), false);
					break;
                case PossibleForms.EnterWallAddLengthEachEnd:
					temporaryForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Wall.fMetersToAddEachEnd.ToString()), false);
					break;
                case PossibleForms.EnterWallWidth:
                    temporaryForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Wall.BottomWidth.ToString()), false);
					break;
				case PossibleForms.EnterWallHeightWallBottom:
					temporaryForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Wall.HeightToBottom.ToString()), false);
					break;
				// Only a forward arrival saves, rewriting the wall values under the current
				// project name. A backward arrival just shows the entry screen, so this path
				// writes nothing.
				case PossibleForms.EnterProject:
					if (bForward == true)
					{
						this.StoreValuesToDisk();
					}
					temporaryForm = new EnterMadeInZalriViaProjectsForm(mainMenuForm, zalriViaProjectValues.toGoToWhenBackPushed, zalriViaProjectValues.sProjectName, zalriViaProjectValues.toReturnTo);

					break;

			}
			GoToRightWindow(zalriViaGPSSetupFormIncoming, bSendThingsChosen, sChosenText, temporaryForm);
		}

		/// <summary>
		/// Builds the summary list, titled with the mode text, for the wizard's summary screen. The
		/// rows depend on the vector setup, and any other setup swaps the list for an empty,
		/// untitled one.
		/// </summary>
		internal override void GetRightSummaryListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
		{
			string sMode= mainMenuForm.allTextStrings.Digging_JustMode+" "+ mainMenuForm.allTextStrings.Digging_ModeWall;
			
			
			summaryListBoxToReturn=new TwoColumnListBox(zalriViaFormIncoming,sMode,"",mainMenuForm);
			// The setup chosen earlier in the wizard selects which row set is shown.
			switch (gps_Wall.typeOfVectorSetup)
			{
				case TypeOfVectorSetup.TwoPoints:
					GetTwoPointsSummayListBox(summaryListBoxToReturn, zalriViaFormIncoming);

					break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:

					GetPointDirectionAndGradeSummaryListBox(summaryListBoxToReturn, zalriViaFormIncoming);
					break;
				default:
					summaryListBoxToReturn=new TwoColumnListBox(zalriViaFormIncoming,"","",mainMenuForm);
					break;
			}

			summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;

		}
		/// <summary>
		/// Builds the same rows as the summary, titled with the mode and project name, for the
		/// settings screen of an existing project. With no default branch, any other setup type
		/// gives a titled list with no rows.
		/// </summary>
		internal override void GetRightEnterZalriViaSettingListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
		{
            string sSettingsFor = mainMenuForm.allTextStrings.Digging_ModeWall + " " + zalriViaProjectValues.sProjectName;
			summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sSettingsFor, "", mainMenuForm);
			switch (gps_Wall.typeOfVectorSetup)
			{
				case TypeOfVectorSetup.TwoPoints:
					GetTwoPointsSummayListBox(summaryListBoxToReturn, zalriViaFormIncoming);

					break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:

					GetPointDirectionAndGradeSummaryListBox(summaryListBoxToReturn, zalriViaFormIncoming);
					break;
			}

			summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;

		}
		/// <summary>
		/// Adds nine rows in a fixed order: first point north (X), east (Y) and Z, then grade,
		/// heading, bottom width, side grade, height to bottom and extra length per end. Rows 0 to
		/// 8 must line up with the Point_Direction_AndGrade switch in GoToRightForm(int, ...). Each
		/// AddItem label is followed by its AddItemSecondColum value, so each pair must stay
		/// together.
		/// </summary>
		private void GetPointDirectionAndGradeSummaryListBox(TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
		{
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.FirstPoint.X) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.FirstPoint.Y) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.FirstPoint.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_ShowGradeInfo);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Wall.Grade) + LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Digging_ShortForPercent);

			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_Heading);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Wall.Direction) + LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
			
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterLengthWallFloor);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.BottomWidth) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Wall.WallGrade) + LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterHeightWallFloor);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.HeightToBottom) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
		    summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_AddLengthEachSide);
		    summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.fMetersToAddEachEnd) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
		}
		/// <summary>
		/// Adds ten rows: both points as north (X), east (Y) and Z, then bottom width, side grade,
		/// height to bottom and extra length per end. Rows 0 to 9 line up with the TwoPoints switch
		/// in GoToRightForm(int, ...). Direction and grade are not listed, because for two points
		/// StoreValuesToDisk derives them from the coordinates.
		/// </summary>
		private void GetTwoPointsSummayListBox(TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
		{

			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.FirstPoint.X) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.FirstPoint.Y) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.FirstPoint.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.SecondCoordinate.X) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.SecondCoordinate.Y) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject+" "+ mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.SecondCoordinate.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterLengthWallFloor);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.BottomWidth) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Wall.WallGrade) + LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
			
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterHeightWallFloor);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.HeightToBottom) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			
            summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_AddLengthEachSide);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.fMetersToAddEachEnd) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			
		}
		/// <summary>
		/// Hands over between windows, using the main form reachable from the closing form. With
		/// bSendThingsChosen set, a confirmation form receives the old form, the new form and the
		/// chosen text, and is shown instead of the new form. Otherwise the new form is shown and
		/// activated before the old one is disposed and closed.
		/// </summary>
		private static void GoToRightWindow(ZalriViaForm zalriViaGPSSetupFormToClose, bool bSendThingsChosen, string sChosenText, ProjectSetupForm zalriViaGPSSetupFormToOpen)
		{

			if (bSendThingsChosen==true)
			{
				new TellThingsHaveBeenChosenForm(zalriViaGPSSetupFormToClose, zalriViaGPSSetupFormToOpen, zalriViaGPSSetupFormToClose.mainMenuForm, sChosenText, zalriViaGPSSetupFormToClose.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
			}
			else
			{
				zalriViaGPSSetupFormToOpen.Visible = true;
					zalriViaGPSSetupFormToOpen.Activate();
					zalriViaGPSSetupFormToClose.DisposeAndClose();
			}
		}
		/// <summary>
		/// Dispatches to the forward or backward transition table; both only change the step value.
		/// </summary>
		private void SetRightWindowToGoToEnum(bool bForward)
		{
			if (bForward == true)
			{
				SetUpForwardWindowToGoTO();

			}
			else
			{
				SetUpBackWardWindowToGoTO();
			}
		}
		/// <summary>
		/// Forward transitions. The two-point route runs ChooseTypeOfWork, Name, ChooseVectorSetup
		/// and ChooseHowToGetCoordinate_1. The first point then takes either CoordinateForm_1 or
		/// Use_BucketForm_1 followed by DiggingHeightForm_1, and the second point takes the same
		/// pair. After that come WallWidth, WallSideGrade, WallHeightWallBottom and Summary. With
		/// point, direction and grade, WallGrade and WallDirection follow the first point instead.
		/// Any step not listed, including every Enter step, moves to Summary.
		/// </summary>
		private void SetUpForwardWindowToGoTO()
		{

			switch (formToGoToEnum)
			{
				case PossibleForms.Name:
					formToGoToEnum = PossibleForms.ChooseVectorSetup;
					break;
				case PossibleForms.ChooseTypeOfWork:
					formToGoToEnum = PossibleForms.Name;
					break;
				case PossibleForms.ChooseVectorSetup:
					formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_1;
					break;
				case PossibleForms.ChooseHowToGetCoordinate_1:
					// The next screen depends on how the first point is obtained. File has no
					// assignment, so the step stays where it is.
					switch (gps_Wall.wayToChooseFirstPoint)
					{
						case WayToChoosePoint.File:
							break;
						case WayToChoosePoint.Type:
							formToGoToEnum = PossibleForms.CoordinateForm_1;
							break;
						case WayToChoosePoint.Bucket:
							formToGoToEnum = PossibleForms.Use_BucketForm_1;
							break;
						default:
							break;
					}
					break;
				case PossibleForms.Use_BucketForm_1:
					formToGoToEnum = PossibleForms.DiggingHeightForm_1;
					break;
				// Typed and bucket routes meet again here, and the vector setup decides whether a
				// second point is needed.
				case PossibleForms.CoordinateForm_1:
					switch (gps_Wall.typeOfVectorSetup)
					{
						case TypeOfVectorSetup.TwoPoints:
							formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
							break;
						case TypeOfVectorSetup.Point_Direction_AndGrade:
							formToGoToEnum = PossibleForms.WallGrade;
							break;
					}
					break;
				case PossibleForms.DiggingHeightForm_1:
					switch (gps_Wall.typeOfVectorSetup)
					{
						case TypeOfVectorSetup.TwoPoints:
							formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
							break;
						case TypeOfVectorSetup.Point_Direction_AndGrade:
							formToGoToEnum = PossibleForms.WallGrade;
							break;
					}
					break;
				case PossibleForms.ChooseHowToGetCoordinate_2:
					switch (gps_Wall.wayTooChooseSecondPoint)
					{
						case WayToChoosePoint.File:
							break;
						case WayToChoosePoint.Type:
							formToGoToEnum = PossibleForms.CoordinateForm_2;
							break;
						case WayToChoosePoint.Bucket:
							formToGoToEnum = PossibleForms.Use_BucketForm_2;
							break;
						default:
							break;
					}
					break;
				case PossibleForms.Use_BucketForm_2:
					formToGoToEnum = PossibleForms.DiggingHeightForm_2;
					break;
				case PossibleForms.CoordinateForm_2:
					formToGoToEnum = PossibleForms.WallWidth;
					break;
				case PossibleForms.DiggingHeightForm_2:
					formToGoToEnum = PossibleForms.WallWidth;
					break;
				case PossibleForms.WallWidth:
					formToGoToEnum = PossibleForms.WallSideGrade;
					break;
				case PossibleForms.WallGrade:
					formToGoToEnum = PossibleForms.WallDirection;
					break;
				// In the point-direction route, width follows direction and joins the tail shared
				// with the two-point route.
				case PossibleForms.WallDirection:
					formToGoToEnum = PossibleForms.WallWidth;
					break;
                case PossibleForms.WallSideGrade:
					formToGoToEnum = PossibleForms.WallHeightWallBottom;
					break;
				case PossibleForms.WallHeightWallBottom:
                    formToGoToEnum = PossibleForms.Summary;
					break;
				
				default:
                    formToGoToEnum = PossibleForms.Summary;
					break;
			}
		}


		/// <summary>
		/// Draws the illustration for the current step. Width, side-grade and height steps show
		/// fixed images. The digging-height steps switch image on bPluss. Grade and direction steps
		/// draw from the live values, with grade turned from percent to a fraction, so 2.5 becomes
		/// 0.025. Steps not listed draw nothing.
		/// </summary>
		internal override void DrawRightPicture(System.Drawing.Graphics gIncoming, bool bPluss, ZalriViaProjectsValues proval)
		{
			switch (this.formToGoToEnum)
			{
				case PossibleForms.WallWidth:
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(PNGImageNamed.Canal_Upper_Illustration_480x360(), gIncoming);
					break;
				case PossibleForms.WallSideGrade:
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(PNGImageNamed.Profile_PosAngle_Illustration_340x250(), gIncoming);
					break;
				case PossibleForms.WallHeightWallBottom:
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(PNGImageNamed.Profile_UpperVertDist_Illustration_340x250(), gIncoming);
					break;
                case PossibleForms.EnterWallWidth:
					mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(PNGImageNamed.Canal_Upper_Illustration_480x360(), gIncoming);
					break;
				case PossibleForms.EnterWallSideGrade:
					mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(PNGImageNamed.Profile_PosAngle_Illustration_340x250(), gIncoming);
					break;
				case PossibleForms.EnterWallHeightWallBottom:
					mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(PNGImageNamed.Profile_UpperVertDist_Illustration_340x250(), gIncoming);
					break;
				case PossibleForms.DiggingHeightForm_1:
					if (bPluss == true)
					{
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(PNGImageNamed.HorizontalPlane_DepthBucketTip_Illustration_280x250(), gIncoming);
					}
					else
					{
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(PNGImageNamed.HorizontalPlane_HeightBucket_Illustration_280x250(), gIncoming);
					}

					break;
				case PossibleForms.DiggingHeightForm_2:
					if (bPluss == true)
					{
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(PNGImageNamed.HorizontalPlane_DepthBucketTip_Illustration_280x250(), gIncoming);
					}
					else
					{
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(PNGImageNamed.HorizontalPlane_HeightBucket_Illustration_280x250(), gIncoming);
					}
					break;
				case PossibleForms.WallGrade:
					mainMenuForm.gmc.graphBitmapMet.DrawGrade(gIncoming, gps_Wall.Grade / 100f, SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
					break;
				case PossibleForms.EnterWallGrade:
					mainMenuForm.gmc.graphBitmapMet.DrawGrade(gIncoming, gps_Wall.Grade / 100f, SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
					break;
				// The direction drawing also receives the grade, and the axes are drawn over it
				// afterwards.
				case PossibleForms.WallDirection:
					mainMenuForm.gmc.graphBitmapMet.DrawDirection(gIncoming, gps_Wall.Grade / 100f, gps_Wall.Direction, SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
					mainMenuForm.gmc.graphBitmapMet.DrawXYAxis(gIncoming, SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));

					break;
				case PossibleForms.EnterWallDirection:
					mainMenuForm.gmc.graphBitmapMet.DrawDirection(gIncoming, gps_Wall.Grade / 100f, gps_Wall.Direction, SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
					mainMenuForm.gmc.graphBitmapMet.DrawXYAxis(gIncoming, SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));

					break;
				
			}

		}
		/// <summary>
		/// Prompt text for each step. Steps without a case, such as ChooseTypeOfWork, Name, Summary
		/// and EnterProject, get an empty string.
		/// </summary>
		internal override string GetRightText()
		{
			switch (this.formToGoToEnum)
			{
				case PossibleForms.ChooseHowToGetCoordinate_1:
                    return mainMenuForm.allTextStrings.Project_GetFirstcoordinateBy;
				
				case PossibleForms.ChooseHowToGetCoordinate_2:
                    return mainMenuForm.allTextStrings.Project_SecondCoordinateProject;
				
				case PossibleForms.ChooseVectorSetup:
                    return mainMenuForm.allTextStrings.Project_DefineWith;
				
				case PossibleForms.CoordinateForm_1:
					return mainMenuForm.allTextStrings.Project_FirstCoordinateProject;
				case PossibleForms.EnterCoordinateForm_1_X:
					return mainMenuForm.allTextStrings.Project_FirstCoordinateProject;
				case PossibleForms.EnterCoordinateForm_1_Y:
					return mainMenuForm.allTextStrings.Project_FirstCoordinateProject;
				case PossibleForms.EnterCoordinateForm_1_Z:
					return mainMenuForm.allTextStrings.Project_FirstCoordinateProject;
				case PossibleForms.CoordinateForm_2:
                    return mainMenuForm.allTextStrings.Project_SecondCoordinateProject;
				case PossibleForms.EnterCoordinateForm_2_X:
                    return mainMenuForm.allTextStrings.Project_SecondCoordinateProject;
				case PossibleForms.EnterCoordinateForm_2_Y:
                    return mainMenuForm.allTextStrings.Project_SecondCoordinateProject;
				case PossibleForms.EnterCoordinateForm_2_Z:
                    return mainMenuForm.allTextStrings.Project_SecondCoordinateProject;
				case PossibleForms.Use_BucketForm_1:
                    return mainMenuForm.allTextStrings.Digging_TellToReferenceWithBucket;
				case PossibleForms.Use_BucketForm_2:
                    return mainMenuForm.allTextStrings.Digging_TellToReferenceWithBucket;
				case PossibleForms.DiggingHeightForm_1:
                    return mainMenuForm.allTextStrings.Digging_Height;
				case PossibleForms.DiggingHeightForm_2:
                    return mainMenuForm.allTextStrings.Digging_Height;
				case PossibleForms.WallWidth:
                    return mainMenuForm.allTextStrings.Digging_EnterLengthWallFloor;
				case PossibleForms.WallSideGrade:
                    return mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;
				case PossibleForms.WallDirection:
                    return mainMenuForm.allTextStrings.Project_Heading;
				case PossibleForms.WallGrade:
                    return mainMenuForm.allTextStrings.Digging_ShowGradeInfo;
				case PossibleForms.WallHeightWallBottom:
                    return mainMenuForm.allTextStrings.Digging_EnterHeightWallFloor;
				case PossibleForms.EnterWallWidth:
                    return mainMenuForm.allTextStrings.Digging_EnterLengthWallFloor;
				case PossibleForms.EnterWallSideGrade:
                    return mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;
				case PossibleForms.EnterWallDirection:
                    return mainMenuForm.allTextStrings.Project_Heading;
				case PossibleForms.EnterWallGrade:
                    return mainMenuForm.allTextStrings.Digging_ShowGradeInfo;
				case PossibleForms.EnterWallHeightWallBottom:
                    return mainMenuForm.allTextStrings.Digging_EnterHeightWallFloor;
                case PossibleForms.EnterWallAddLengthEachEnd:
                    return mainMenuForm.allTextStrings.Digging_AddLengthEachSide;
				default:
					return "";
			}
		}
		/// <summary>
		/// Opens the helper calculator for the current step over the calling form. Side grade and
		/// direction get degree converters, grade gets the percent converter, and every length or
		/// height step gets the plus-minus form. Steps not listed open nothing.
		/// </summary>
		internal override void GoToRightCalculator(ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming)
		{
			switch (formToGoToEnum)
			{
				case PossibleForms.WallWidth:
					new PlussMinusCalculatorForm(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth) { Visible = true }.Activate();
					break;
				case PossibleForms.WallSideGrade:
					new ConvertToDegreesCalculatorForm(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, ConvertToDegreesCalculatorForm.TypeOfValue.TrenchSideGrade) { Visible = true }.Activate();
					break;
				case PossibleForms.EnterWallWidth:
					new PlussMinusCalculatorForm(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth) { Visible = true }.Activate();
					break;
				case PossibleForms.EnterWallSideGrade:
					new ConvertToDegreesCalculatorForm(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, ConvertToDegreesCalculatorForm.TypeOfValue.TrenchSideGrade) { Visible = true }.Activate();
					break;
				case PossibleForms.DiggingHeightForm_1:
					new PlussMinusCalculatorForm(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth) { Visible = true }.Activate();
					break;
				case PossibleForms.DiggingHeightForm_2:
					new PlussMinusCalculatorForm(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth) { Visible = true }.Activate();
					break;
				case PossibleForms.WallGrade:
					new ConvertToPercentCalculator(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false, ConvertToPercentCalculator.TypeOfValue.SlopeZ) { Visible = true }.Activate();
					break;
				case PossibleForms.EnterWallGrade:
					new ConvertToPercentCalculator(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false, ConvertToPercentCalculator.TypeOfValue.SlopeZ) { Visible = true }.Activate();
					break;
				case PossibleForms.WallDirection:
					new ConvertToDegreesCalculatorForm(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false, ConvertToDegreesCalculatorForm.TypeOfValue.Direction) { Visible = true }.Activate();
					break;
				case PossibleForms.EnterWallDirection:
					new ConvertToDegreesCalculatorForm(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false, ConvertToDegreesCalculatorForm.TypeOfValue.Direction) { Visible = true }.Activate();
					break;
				case PossibleForms.WallHeightWallBottom:
					new PlussMinusCalculatorForm(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth) { Visible = true }.Activate();
					break;

				case PossibleForms.EnterWallHeightWallBottom:
					new PlussMinusCalculatorForm(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth) { Visible = true }.Activate();
					break;


                case PossibleForms.EnterWallAddLengthEachEnd:
                    new PlussMinusCalculatorForm(this.mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth) { Visible = true }.Activate();
					break;

			}
		}

		/// <summary>
		/// Returns the current machine mode text, whatever the step.
		/// </summary>
		internal override string GetRightTracking()
		{
			return mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
						
		}
		/// <summary>
		/// Backward transitions, mostly the reverse of the forward table. Steps not listed,
		/// including Summary and every Enter step, map to Summary.
		/// </summary>
		private void SetUpBackWardWindowToGoTO()
		{

			switch (formToGoToEnum)
			{
				case PossibleForms.Name:
					formToGoToEnum = PossibleForms.ChooseTypeOfWork;
					break;
				case PossibleForms.ChooseVectorSetup:
					formToGoToEnum = PossibleForms.Name;
					break;
				case PossibleForms.ChooseHowToGetCoordinate_1:
					formToGoToEnum = PossibleForms.ChooseVectorSetup;
					break;
				case PossibleForms.Use_BucketForm_1:
					formToGoToEnum = PossibleForms.ChooseVectorSetup;
					break;
				case PossibleForms.CoordinateForm_1:
					switch (gps_Wall.wayToChooseFirstPoint)
					{
						case WayToChoosePoint.File:
							break;
						case WayToChoosePoint.Bucket:
							formToGoToEnum = PossibleForms.Use_BucketForm_1;
							break;
						case WayToChoosePoint.Type:
							formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_1;
							break;
						default:
							break;
					}
					break;
				case PossibleForms.DiggingHeightForm_1:
					formToGoToEnum = PossibleForms.Use_BucketForm_1;
					break;
				case PossibleForms.DiggingHeightForm_2:
					formToGoToEnum = PossibleForms.Use_BucketForm_2;
					break;
				// Back from the second point's choice returns to the last screen of the first
				// point, chosen by how that point was obtained: DiggingHeightForm_1 after the
				// bucket, CoordinateForm_1 after typing.
				case PossibleForms.ChooseHowToGetCoordinate_2:
					switch (gps_Wall.wayToChooseFirstPoint)
					{
						case WayToChoosePoint.File:
							break;
						case WayToChoosePoint.Bucket:
							formToGoToEnum = PossibleForms.DiggingHeightForm_1;
							break;
						case WayToChoosePoint.Type:
							formToGoToEnum = PossibleForms.CoordinateForm_1;
							break;
						default:
							break;
					}
					break;
				case PossibleForms.Use_BucketForm_2:
					formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
					break;
				case PossibleForms.CoordinateForm_2:
					switch (gps_Wall.wayTooChooseSecondPoint)
					{
						case WayToChoosePoint.File:
							break;
						case WayToChoosePoint.Bucket:
							formToGoToEnum = PossibleForms.Use_BucketForm_2;
							break;
						case WayToChoosePoint.Type:
							formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
							break;
						default:
							break;
					}
					break;
				// Back from width depends on the route: the second point's last screen for two
				// points, or WallDirection for point, direction and grade.
				case PossibleForms.WallWidth:
					switch (gps_Wall.typeOfVectorSetup)
					{
						case TypeOfVectorSetup.TwoPoints:
							switch (gps_Wall.wayTooChooseSecondPoint)
							{
								case WayToChoosePoint.File:
									break;
								case WayToChoosePoint.Bucket:
									formToGoToEnum = PossibleForms.DiggingHeightForm_2;
									break;
								case WayToChoosePoint.Type:
									formToGoToEnum = PossibleForms.CoordinateForm_2;
									break;
								default:
									break;
							}
							break;
						case TypeOfVectorSetup.Point_Direction_AndGrade:
							formToGoToEnum = PossibleForms.WallDirection;
							break;

					}
					break;
			
				case PossibleForms.WallSideGrade:
					formToGoToEnum = PossibleForms.WallWidth;
					break;
			
				case PossibleForms.WallDirection:
					formToGoToEnum = PossibleForms.WallGrade;
					break;
				case PossibleForms.WallGrade:
					formToGoToEnum = PossibleForms.CoordinateForm_1;
					break;
				case PossibleForms.WallHeightWallBottom:
					formToGoToEnum = PossibleForms.WallSideGrade;
					break;
				default:
					formToGoToEnum = PossibleForms.Summary;
					break;
			}
		}
		/// <summary>
		/// Stores a numeric calculator value in the field for the current step. Most values are
		/// narrowed to float first, while digging heights use the double as given. Steps without a
		/// numeric field are ignored.
		/// </summary>
		internal override void TemporarySetRightValue(double ValueIncoming)
		{
			float fValue = Convert.ToSingle(ValueIncoming);
			switch (this.formToGoToEnum)
			{
				
				case PossibleForms.WallDirection:
					gps_Wall.Direction = fValue;
					break;
				
				case PossibleForms.EnterWallDirection:
					gps_Wall.Direction = fValue;
					break;
				
				case PossibleForms.WallGrade:
					gps_Wall.Grade = fValue;
					break;
				
				case PossibleForms.EnterWallGrade:
					gps_Wall.Grade = fValue;
					break;
				
				case PossibleForms.WallSideGrade:
					gps_Wall.WallGrade = fValue;
					break;
				
				case PossibleForms.WallWidth:
					gps_Wall.BottomWidth = fValue;
					break;
				
				case PossibleForms.EnterWallSideGrade:
					gps_Wall.WallGrade = fValue;
					break;
				
				case PossibleForms.EnterWallWidth:
					gps_Wall.BottomWidth = fValue;
					break;
				
				case PossibleForms.DiggingHeightForm_1:
                    // The entered height is subtracted from the bucket-measured Z. For example, a
                    // Z of 12.0 and an entry of 1.5 give 10.5. Each call starts from the Z the
                    // point was last set with, so repeated calls do not accumulate.
                    this.gps_Wall.FirstPoint.Z = dBaseZ_1 - ValueIncoming;
					break;
				
				// The second point mirrors the first: a base Z of 8.25 and an entry of -0.5 give
				// 8.75.
				case PossibleForms.DiggingHeightForm_2:
                    this.gps_Wall.SecondCoordinate.Z = dBaseZ_2 - ValueIncoming;
					break;
				
				case PossibleForms.WallHeightWallBottom:
					gps_Wall.HeightToBottom = fValue;
					break;
				
				case PossibleForms.EnterWallAddLengthEachEnd:
					gps_Wall.fMetersToAddEachEnd=fValue;
					break;
				
				case PossibleForms.EnterWallHeightWallBottom:
					gps_Wall.HeightToBottom = fValue;
					break;

			}

		}
		/// <summary>
		/// Records how a point will be obtained. The forward and backward tables read these fields
		/// to choose bucket or typed screens.
		/// </summary>
		internal override void TemporarySetRightValue(WayToChoosePoint ValueIncoming)
		{
			switch (this.formToGoToEnum)
			{
			
				case PossibleForms.ChooseHowToGetCoordinate_1:
					gps_Wall.wayToChooseFirstPoint = ValueIncoming;
					break;
				case PossibleForms.ChooseHowToGetCoordinate_2:
					gps_Wall.wayTooChooseSecondPoint = ValueIncoming;
					break;

			}
		}
		/// <summary>
		/// Applies at any step. The vector setup decides the wizard route, the summary rows and
		/// whether direction and grade are derived when saving.
		/// </summary>
		internal override void TemporarySetRightValue(TypeOfVectorSetup ValueIncoming)
		{
			gps_Wall.typeOfVectorSetup = ValueIncoming;

		}
		/// <summary>
		/// Stores a whole point. Only the bucket steps also record the base Z that the following
		/// digging-height step subtracts from. Typed and Enter steps replace the point without
		/// touching that base, which stays at its default of 0 until a bucket point is read.
		/// </summary>
		internal void TemporarySetRightValue(IxraVo.Vector.dVector3 ValueIncoming)
		{
			switch (this.formToGoToEnum)
			{
			
				case PossibleForms.Use_BucketForm_1:
					gps_Wall.FirstPoint = ValueIncoming;
					dBaseZ_1 = ValueIncoming.Z;
					break;
				case PossibleForms.CoordinateForm_1:
					gps_Wall.FirstPoint = ValueIncoming;
					break;
				case PossibleForms.EnterCoordinateForm_1_X:
					gps_Wall.FirstPoint = ValueIncoming;
					break;
				case PossibleForms.EnterCoordinateForm_1_Y:
					gps_Wall.FirstPoint = ValueIncoming;
					break;
				case PossibleForms.EnterCoordinateForm_1_Z:
					gps_Wall.FirstPoint = ValueIncoming;
					break;
				case PossibleForms.Use_BucketForm_2:
					gps_Wall.SecondCoordinate = ValueIncoming;
					dBaseZ_2 = ValueIncoming.Z;
					break;
				case PossibleForms.CoordinateForm_2:
					gps_Wall.SecondCoordinate = ValueIncoming;
					break;
				case PossibleForms.EnterCoordinateForm_2_X:
					gps_Wall.SecondCoordinate = ValueIncoming;
					break;
				case PossibleForms.EnterCoordinateForm_2_Y:
					gps_Wall.SecondCoordinate = ValueIncoming;
					break;
				case PossibleForms.EnterCoordinateForm_2_Z:
					gps_Wall.SecondCoordinate = ValueIncoming;
					break;

			}

		}

		/// <summary>
		/// Saves a new project, but only when the current step is Summary; otherwise it returns
		/// false. If the name already exists in the store, it shows ProjectNameAlreadyExists and
		/// returns false without writing. For two points, direction and grade are derived from the
		/// coordinates first, while the point-direction route keeps the values the user entered.
		/// The project is then created with the first point and the current time, its mode is set
		/// to wall, and the wall values are written.
		/// </summary>
		internal override bool StoreValuesToDisk(ZalriViaForm zalriViaFormIncoming)
		{
			if (formToGoToEnum == PossibleForms.Summary)
			{
				if (mainMenuForm.zalriViaProjectSettingsIO.DoesProjectAlreadyExist(zalriViaProjectValues.sProjectName) == true)
				{
					new GeneralErrorForm(zalriViaFormIncoming, ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
					return false;
				}

				if (gps_Wall.typeOfVectorSetup == TypeOfVectorSetup.TwoPoints)
				{
					// The direction result is multiplied by 57.29578, the number of degrees per
					// radian, so 0.5 becomes about 28.65 degrees.
					gps_Wall.Direction = UsefulMathMethods.GetDirectionFromCoordinates(gps_Wall.FirstPoint, gps_Wall.SecondCoordinate) * 57.29578f;
					// Scaled by 100 to percent, so a helper result of 0.02 is stored as 2,
					// matching the percent suffix in the summary.
					gps_Wall.Grade = UsefulMathMethods.GetGradeFromCoordinates(gps_Wall.FirstPoint, gps_Wall.SecondCoordinate) * 100f;
				}

				mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(zalriViaProjectValues.sProjectName, zalriViaProjectValues.diggingModes_ZalriViaGPS, gps_Wall.FirstPoint, mainMenuForm, false, SourceOfProjectFile.MadeInZalriVia, 0, System.DateTime.Now);
				mainMenuForm.zalriViaProjectSettingsIO.WriteDiggingModeZalriViaGPS(zalriViaProjectValues.sProjectName, DiggingModes_ZalriViaGPS.Wall);
				mainMenuForm.zalriViaProjectSettingsIO.WriteTrenchStruct(zalriViaProjectValues.sProjectName, gps_Wall, mainMenuForm, true);
				return true;

			}
			return false;
		}
		/// <summary>
		/// Rewrites only the wall values of an existing project and returns the store's success
		/// flag. It is called when an edit session moves forward to the project entry screen.
		/// </summary>
		internal bool StoreValuesToDisk()
		{
			bool bAllWentWell = mainMenuForm.zalriViaProjectSettingsIO.WriteTrenchStruct(zalriViaProjectValues.sProjectName, gps_Wall,mainMenuForm,true);
			return bAllWentWell;
		}
		#endregion Get




	}
}
