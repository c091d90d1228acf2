/*
 * Drives a step-by-step wizard that collects the geometry of a wall project and then saves it. A
 * single PossibleForms value records the current step. GoToRightForm moves it forward or back
 * through the two transition tables, then InitializeWindowToGoTo builds the matching form and
 * GoToRightWindow shows it. While a step is current, the other members (calculator choice,
 * validation, picture, prompt text and the TemporarySetRightValue setters) switch on that same
 * value, so they only act correctly once the step has been set. Entered values build up in
 * gps_Wall, which is written to disk as a new project from Summary or over an existing project
 * from EnterProject.
 */
using System;
using System.Drawing;
using ZalriVia;
using ZalriVia.Business.Kinematics;
using ZalriVia.Presentation.Components;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Mathematics;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Structs;
using TorlaLin.Text;
using TorlaLin.Forms.MainMenu;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;

namespace TorlaLin.HelpClasses
{
	/// <summary>
	/// Holds the wall being set up or edited together with the current wizard step. One instance
	/// serves either one new-project setup or one edit session, as chosen by the constructor flag.
	/// </summary>
	public class WallValues : NewZalriViaProjectInterface
	{
		/// <summary>
		/// Steps of the wizard. Names without the Enter prefix form the linear setup flow reached
		/// by forward and back navigation. Enter names are reached only by picking a row in a
		/// summary list through the index-based GoToRightForm. EnterProject is the edit-session
		/// counterpart of Summary.
		/// </summary>
		private enum PossibleForms
		{
			ChooseVectorSetup,
			/// <summary>
			/// Steps ending in _1 concern the first point and those ending in _2 the second point.
			/// The _2 steps are only visited when the vector setup is TwoPoints.
			/// </summary>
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
			/// <summary>
			/// Coordinate entry is split by axis so that the coordinate form opens with focus on
			/// the X, Y or Z text box belonging to the summary row that was picked.
			/// </summary>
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
			/// <summary>
			/// Takes the place of Summary in an edit session; reaching it while moving forward
			/// writes the struct to disk.
			/// </summary>
			EnterProject,
			WallHeightWallBottom,
			EnterWallHeightWallBottom,
			/// <summary>
			/// Only reachable from a summary list row. The linear flow never visits this step, so
			/// during setup fMetersToAddEachEnd keeps whatever value the struct already had.
			/// </summary>
			EnterWallAddLengthEachEnd
		}

		/// <summary>
		/// The wall being built. Every setter writes into it, and both summary lists and both disk
		/// writes read from it.
		/// </summary>
		private TrenchStruct gps_Wall;
		/// <summary>
		/// Shared project values: the source of the main menu form, the project name and the forms
		/// to return to.
		/// </summary>
		private ZalriViaProjectsValues zalriViaProjectValues;
		private MainMenuForm mainMenuForm;
		/// <summary>
		/// Current wizard step; every switch in the class reads it, and only the navigation methods
		/// change it.
		/// </summary>
		private PossibleForms formToGoToEnum;
		/// <summary>
		/// Index of the summary row last picked. Both list builders reselect it so the list reopens
		/// on the same row; it starts at 0.
		/// </summary>
		private int iLastWindowGoneTO;
		/// <summary>
		/// Z of the first and second point as captured when a whole point was last set. The
		/// digging-height steps use these as their base.
		/// </summary>
		private double dBaseZ_1;
		private double dBaseZ_2;
		/// <summary>
		/// True when editing an existing project. In that case the struct was read from disk and
		/// Summary is swapped for EnterProject.
		/// </summary>
		private bool bFromEnterProject;

		/// <summary>
		/// Returns false only for the two direction steps. Every other step returns true, including
		/// steps that have no number to enter.
		/// </summary>
		public bool GetCalcVisible()
		{
			switch (formToGoToEnum)
			{
			case PossibleForms.WallDirection:
			case PossibleForms.EnterWallDirection:
				return false;
			default:
				return true;
			}
		}

		/// <summary>
		/// Returns false only for the two digging-height steps and true for every other step.
		/// </summary>
		public bool UpdateValuesCalculator()
		{
			switch (formToGoToEnum)
			{
			case PossibleForms.DiggingHeightForm_1:
			case PossibleForms.DiggingHeightForm_2:
				return false;
			default:
				return true;
			}
		}

		/// <summary>
		/// Every session starts at ChooseTypeOfWork. zalriViaProjectValues.mainMenuForm must
		/// already be set, because it is cached here and used by nearly every other member.
		/// </summary>
		public WallValues(ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool bFromEnterProjectIncoming)
		{
			bFromEnterProject = bFromEnterProjectIncoming;
			zalriViaProjectValues = zalriViaProjectValuesIncoming;
			mainMenuForm = zalriViaProjectValues.mainMenuForm;
			formToGoToEnum = PossibleForms.ChooseTypeOfWork;
			if (bFromEnterProjectIncoming)
			{
				// Edit session: the stored struct is loaded by project name, so the Enter forms
				// open showing the saved values.
				gps_Wall = mainMenuForm.zalriViaProjectSettingsIO.ReadTrenchStruct(zalriViaProjectValues.sProjectName);
			}
			else
			{
				// New project: all fields of the wall start at their default values.
				gps_Wall = default(TrenchStruct);
			}
		}

		/// <summary>
		/// Moves the step forward or back, then shows the form for the new step. The transition
		/// tables end on Summary. For example, going back from EnterWallWidth falls to the default
		/// branch and gives Summary. In an edit session that Summary is then replaced by
		/// EnterProject.
		/// </summary>
		public override void GoToRightForm(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText)
		{
			SetRightWindowToGoToEnum(bForward);
			// This swap is what makes forward navigation in an edit session save through
			// StoreValuesToDisk() rather than the new-project path, which needs the Summary step.
			if (bFromEnterProject && formToGoToEnum == PossibleForms.Summary)
			{
				formToGoToEnum = PossibleForms.EnterProject;
			}
			InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, bForward, bSendThingsChosen, sChosenText);
		}

		/// <summary>
		/// Jumps straight to the edit step for the summary row that was picked. Row indexes follow
		/// the order in which the two summary helpers add rows. For TwoPoints, index 3 is the
		/// second point's north value; for Point_Direction_AndGrade, index 3 is the grade.
		/// Reordering either list requires matching changes here. An index or setup with no case
		/// leaves the step unchanged.
		/// </summary>
		public override void GoToRightForm(int iSelectedIndexIncming, ProjectSetupForm zalriViaGPSSetupFormIncoming)
		{
			// Remembered so that the summary list reselects this row when it is rebuilt.
			iLastWindowGoneTO = iSelectedIndexIncming;
			ProjectSetupForm right = new ProjectSetupForm();
			switch (gps_Wall.typeOfVectorSetup)
			{
			case TypeOfVectorSetup.TwoPoints:
				switch (iSelectedIndexIncming)
				{
				case 0:
					formToGoToEnum = PossibleForms.EnterCoordinateForm_1_X;
					break;
				case 1:
					formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Y;
					break;
				case 2:
					formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Z;
					break;
				case 3:
					formToGoToEnum = PossibleForms.EnterCoordinateForm_2_X;
					break;
				case 4:
					formToGoToEnum = PossibleForms.EnterCoordinateForm_2_Y;
					break;
				case 5:
					formToGoToEnum = PossibleForms.EnterCoordinateForm_2_Z;
					break;
				case 6:
					formToGoToEnum = PossibleForms.EnterWallWidth;
					break;
				case 7:
					formToGoToEnum = PossibleForms.EnterWallSideGrade;
					break;
				case 8:
					formToGoToEnum = PossibleForms.EnterWallHeightWallBottom;
					break;
				case 9:
					formToGoToEnum = PossibleForms.EnterWallAddLengthEachEnd;
					break;
				}
				break;
			case TypeOfVectorSetup.Point_Direction_AndGrade:
				switch (iSelectedIndexIncming)
				{
				case 0:
					formToGoToEnum = PossibleForms.EnterCoordinateForm_1_X;
					break;
				case 1:
					formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Y;
					break;
				case 2:
					formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Z;
					break;
				case 3:
					formToGoToEnum = PossibleForms.EnterWallGrade;
					break;
				case 4:
					formToGoToEnum = PossibleForms.EnterWallDirection;
					break;
				case 5:
					formToGoToEnum = PossibleForms.EnterWallWidth;
					break;
				case 6:
					formToGoToEnum = PossibleForms.EnterWallSideGrade;
					break;
				case 7:
					formToGoToEnum = PossibleForms.EnterWallHeightWallBottom;
					break;
				case 8:
					formToGoToEnum = PossibleForms.EnterWallAddLengthEachEnd;
					break;
				}
				break;
			}
			// The form opens directly and the current form is closed, without the chosen-things
			// notice. Because bForward is false, EnterProject reached here would not save.
			InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, false, false, "");
		}

		/// <summary>
		/// Chooses the calculator keyboard for the current step. Side grade uses the angle
		/// calculator. Width, height and added length use plain meters. Digging height uses signed
		/// meters, grade uses signed percent and direction uses a signed angle. Steps without a
		/// number fall back to the meter calculator.
		/// </summary>
		public override Calculator GetRightCalculator(ZalriViaForm zalriViaFormIncoming)
		{
			switch (formToGoToEnum)
			{
			case PossibleForms.WallSideGrade:
			case PossibleForms.EnterWallSideGrade:
				return mainMenuForm.gmc.calculatorMet.GetRegularAngleCalculator(zalriViaFormIncoming);
			case PossibleForms.WallWidth:
			case PossibleForms.EnterWallWidth:
			case PossibleForms.WallHeightWallBottom:
			case PossibleForms.EnterWallHeightWallBottom:
			case PossibleForms.EnterWallAddLengthEachEnd:
				return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
			case PossibleForms.DiggingHeightForm_1:
			case PossibleForms.DiggingHeightForm_2:
				return mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(zalriViaFormIncoming);
			case PossibleForms.WallGrade:
			case PossibleForms.EnterWallGrade:
				return mainMenuForm.gmc.calculatorMet.GetPlussMinusPercentCalculator(zalriViaFormIncoming);
			case PossibleForms.WallDirection:
			case PossibleForms.EnterWallDirection:
				return mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(zalriViaFormIncoming);
			default:
				return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
			}
		}

		/// <summary>
		/// Parses the calculator text and checks it against the rule for the current step. Any
		/// exception raised while parsing is reported as CouldNotConvertToNumber. Steps not listed
		/// accept any parsed number.
		/// </summary>
		public override ErrorState IsValueOk(string sCalculatorText)
		{
			try
			{
				double num = sCalculatorText.ToDouble();
				switch (formToGoToEnum)
				{
				case PossibleForms.WallWidth:
				case PossibleForms.EnterWallWidth:
				case PossibleForms.WallHeightWallBottom:
				case PossibleForms.EnterWallHeightWallBottom:
					// Strictly positive is required, so 0 and -0.5 both give ZeroNotOK while 0.001
					// passes.
					if (num > 0.0)
					{
						return ErrorState.OK;
					}
					return ErrorState.ZeroNotOK;
				case PossibleForms.WallSideGrade:
				case PossibleForms.EnterWallSideGrade:
					// The limit is inclusive: 90 and -90 pass, while 90.5 gives
					// BiggerThan90Deegres.
					if (Math.Abs(num) > 90.0)
					{
						return ErrorState.BiggerThan90Deegres;
					}
					return ErrorState.OK;
				default:
					return ErrorState.OK;
				}
			}
			catch
			{
				return ErrorState.CouldNotConvertToNumber;
			}
		}

		/// <summary>
		/// Validates a whole coordinate from the three text boxes of a coordinate form. Steps not
		/// listed, CoordinateForm_1 among them, return OK once the text parses. Any exception
		/// during parsing gives CouldNotConvertToNumber.
		/// </summary>
		public ErrorState IsValueOk(string sCalculatorText_X, string sCalculatorText_Y, string sCalculatorText_Z)
		{
			try
			{
				dVector3 value = ZalriViaProjectsValues.TodVector3(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);
				switch (formToGoToEnum)
				{
				case PossibleForms.CoordinateForm_2:
				case PossibleForms.EnterCoordinateForm_2_X:
				case PossibleForms.EnterCoordinateForm_2_Y:
				case PossibleForms.EnterCoordinateForm_2_Z:
					// Exact equality on all three axes is required. A second point that differs
					// from the first only by 0.001 in Z is accepted.
					if (gps_Wall.FirstPoint.X == value.X && gps_Wall.FirstPoint.Y == value.Y && gps_Wall.FirstPoint.Z == value.Z)
					{
						return ErrorState.CoordinateCanNotBeTheSame;
					}
					// A second point more than 10000 from the first, measured by
					// dVector3.DistanceFromXY, gives DistanceTooLong.
					if (dVector3.DistanceFromXY(value, gps_Wall.FirstPoint) > 10000.0)
					{
						return ErrorState.DistanceTooLong;
					}
					return ErrorState.OK;
				case PossibleForms.EnterCoordinateForm_1_X:
				case PossibleForms.EnterCoordinateForm_1_Y:
				case PossibleForms.EnterCoordinateForm_1_Z:
					// A first-point entry is rejected when it equals the stored second point on
					// all three axes.
					if (gps_Wall.SecondCoordinate.X == value.X && gps_Wall.SecondCoordinate.Y == value.Y && gps_Wall.SecondCoordinate.Z == value.Z)
					{
						return ErrorState.CoordinateCanNotBeTheSame;
					}
					if (dVector3.DistanceFromXY(value, gps_Wall.FirstPoint) > 10000.0)
					{
						return ErrorState.DistanceTooLong;
					}
					return ErrorState.OK;
				default:
					return ErrorState.OK;
				}
			}
			catch
			{
				return ErrorState.CouldNotConvertToNumber;
			}
		}

		/// <summary>
		/// Builds the form for the current step and seeds it with the values currently in the
		/// struct, so an edit shows what is stored. The linear-flow calculator steps open without a
		/// starting value. The Enter steps pass the stored number through the three-decimal string
		/// helpers. Only the two direction steps allow the direction to be taken from the
		/// excavator.
		/// </summary>
		private void InitializeWindowToGoTo(ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText)
		{
			ProjectSetupForm projectSetupForm = new ProjectSetupForm();
			switch (formToGoToEnum)
			{
			case PossibleForms.Name:
				projectSetupForm = new ProjectNameForm(zalriViaProjectValues);
				break;
			case PossibleForms.ChooseVectorSetup:
				projectSetupForm = new ChooseVectorSetUpForm(zalriViaProjectValues);
				break;
			case PossibleForms.ChooseHowToGetCoordinate_1:
			case PossibleForms.ChooseHowToGetCoordinate_2:
				projectSetupForm = new ChooseHowToGetCoordinateForm(zalriViaProjectValues);
				break;
			case PossibleForms.ChooseTypeOfWork:
				projectSetupForm = new ChooseTypeOfZalriViaWorkForm(zalriViaProjectValues);
				break;
			case PossibleForms.CoordinateForm_1:
				// The setup-flow coordinate forms use the constructor without a focus argument.
				// The Enter variants below also pass which text box gets focus.
				projectSetupForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, Convert.ToString(gps_Wall.FirstPoint.X), Convert.ToString(gps_Wall.FirstPoint.Y), Convert.ToString(gps_Wall.FirstPoint.Z), CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
				break;
			case PossibleForms.CoordinateForm_2:
				projectSetupForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, Convert.ToString(gps_Wall.SecondCoordinate.X), Convert.ToString(gps_Wall.SecondCoordinate.Y), Convert.ToString(gps_Wall.SecondCoordinate.Z), CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
				break;
			case PossibleForms.Use_BucketForm_1:
			case PossibleForms.Use_BucketForm_2:
				projectSetupForm = new UseBucketForm(zalriViaProjectValues);
				break;
			case PossibleForms.DiggingHeightForm_1:
			case PossibleForms.DiggingHeightForm_2:
			case PossibleForms.WallWidth:
			case PossibleForms.WallSideGrade:
			case PossibleForms.WallGrade:
			case PossibleForms.WallHeightWallBottom:
				projectSetupForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, getDirectionFromExcavatorPossible: false);
				break;
			case PossibleForms.WallDirection:
				projectSetupForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, getDirectionFromExcavatorPossible: true);
				break;
			case PossibleForms.Summary:
				projectSetupForm = new TorlaLin.Forms.Digging.Projects.SummaryForm(zalriViaProjectValues);
				break;
			case PossibleForms.EnterCoordinateForm_1_X:
				projectSetupForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Wall.FirstPoint.X.ToString(), gps_Wall.FirstPoint.Y.ToString(), gps_Wall.FirstPoint.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
				break;
			case PossibleForms.EnterCoordinateForm_1_Y:
				projectSetupForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Wall.FirstPoint.X.ToString(), gps_Wall.FirstPoint.Y.ToString(), gps_Wall.FirstPoint.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.YTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
				break;
			case PossibleForms.EnterCoordinateForm_1_Z:
				projectSetupForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Wall.FirstPoint.X.ToString(), gps_Wall.FirstPoint.Y.ToString(), gps_Wall.FirstPoint.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.ZTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
				break;
			case PossibleForms.EnterCoordinateForm_2_X:
				projectSetupForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Wall.SecondCoordinate.X.ToString(), gps_Wall.SecondCoordinate.Y.ToString(), gps_Wall.SecondCoordinate.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
				break;
			case PossibleForms.EnterCoordinateForm_2_Y:
				projectSetupForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Wall.SecondCoordinate.X.ToString(), gps_Wall.SecondCoordinate.Y.ToString(), gps_Wall.SecondCoordinate.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.YTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
				break;
			case PossibleForms.EnterCoordinateForm_2_Z:
				projectSetupForm = new CoordinateForm(mainMenuForm, zalriViaProjectValues, gps_Wall.SecondCoordinate.X.ToString(), gps_Wall.SecondCoordinate.Y.ToString(), gps_Wall.SecondCoordinate.Z.ToString(), CoordinateCalculatorForm.TextBoxFocus.ZTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
				break;
			case PossibleForms.EnterWallDirection:
				// Direction is formatted through ReturnStringWithRightAmountOfDesimals with 3; the
				// other numeric fields use ReturnStringWithThreeDecimals.
				projectSetupForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(gps_Wall.Direction.ToString(), 3), getDirectionFromExcavatorPossible: true);
				break;
			case PossibleForms.EnterWallGrade:
				projectSetupForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Wall.Grade.ToString()), getDirectionFromExcavatorPossible: false);
				break;
			case PossibleForms.EnterWallSideGrade:
				projectSetupForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Wall.WallGrade.ToString()), getDirectionFromExcavatorPossible: false);
				break;
			case PossibleForms.EnterWallAddLengthEachEnd:
				projectSetupForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Wall.fMetersToAddEachEnd.ToString()), getDirectionFromExcavatorPossible: false);
				break;
			case PossibleForms.EnterWallWidth:
				projectSetupForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Wall.BottomWidth.ToString()), getDirectionFromExcavatorPossible: false);
				break;
			case PossibleForms.EnterWallHeightWallBottom:
				projectSetupForm = new AnyTypeOfCalculatorForm(zalriViaProjectValues, UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Wall.HeightToBottom.ToString()), getDirectionFromExcavatorPossible: false);
				break;
			// Only forward arrival writes the struct over the existing project. Arriving here by
			// going back opens the project's form without saving.
			case PossibleForms.EnterProject:
				if (bForward)
				{
					StoreValuesToDisk();
				}
				projectSetupForm = new EnterMadeInZalriViaProjectsForm(mainMenuForm, zalriViaProjectValues.toGoToWhenBackPushed, zalriViaProjectValues.sProjectName, zalriViaProjectValues.toReturnTo);
				break;
			}
			// The hand-off runs for every step, so a step with no case above passes the plain
			// ProjectSetupForm created at the start.
			GoToRightWindow(zalriViaGPSSetupFormIncoming, bSendThingsChosen, sChosenText, projectSetupForm);
		}

		/// <summary>
		/// Builds the review list for a new-project setup, titled with the mode and wall texts. Its
		/// rows come from the helper that matches the vector setup.
		/// </summary>
		public override void GetRightSummaryListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
		{
			string sColumnOneName = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeWall;
			summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sColumnOneName, "", mainMenuForm);
			switch (gps_Wall.typeOfVectorSetup)
			{
			case TypeOfVectorSetup.TwoPoints:
				GetTwoPointsSummayListBox(summaryListBoxToReturn, zalriViaFormIncoming);
				break;
			case TypeOfVectorSetup.Point_Direction_AndGrade:
				GetPointDirectionAndGradeSummaryListBox(summaryListBoxToReturn, zalriViaFormIncoming);
				break;
			default:
				// For an unknown setup, the titled list is replaced by one with blank headers and
				// no rows.
				summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, "", "", mainMenuForm);
				break;
			}
			// Reselects the row picked last, so returning from an edit step lands on the same
			// entry.
			summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;
		}

		/// <summary>
		/// Same rows as the summary list, but titled with the wall text and the project name, for
		/// editing a stored project. An unknown setup leaves the titled list with no rows.
		/// </summary>
		public override void GetRightEnterZalriViaSettingListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming)
		{
			string sColumnOneName = mainMenuForm.allTextStrings.Digging_ModeWall + " " + zalriViaProjectValues.sProjectName;
			summaryListBoxToReturn = new TwoColumnListBox(zalriViaFormIncoming, sColumnOneName, "", mainMenuForm);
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
		/// Adds nine label/value pairs in the order the index-based GoToRightForm expects for
		/// Point_Direction_AndGrade. The rows are: first point X labelled north, Y labelled east,
		/// then Z, grade with a percent sign, heading in degrees, bottom width, side grade in
		/// degrees, height to bottom and the length added at each end. Each label call is followed
		/// directly by its value call; keep them paired when adding rows.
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
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Wall.Grade) + AllTextStrings_NotNeedingTranslation.Digging_ShortForPercent);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_Heading);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Wall.Direction) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterLengthWallFloor);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.BottomWidth) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Wall.WallGrade) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterHeightWallFloor);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.HeightToBottom) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_AddLengthEachSide);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.fMetersToAddEachEnd) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
		}

		/// <summary>
		/// Adds ten rows for TwoPoints in the order the index-based GoToRightForm expects: the
		/// three axes of each point, then bottom width, side grade, height to bottom and added
		/// length. Grade and direction are not listed here. For this setup,
		/// StoreValuesToDisk(ZalriViaForm) computes them from the two points.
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
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.SecondCoordinate.Z) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterLengthWallFloor);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.BottomWidth) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertAngleToString(gps_Wall.WallGrade) + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_EnterHeightWallFloor);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.HeightToBottom) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			summaryListBoxToReturn.AddItem(mainMenuForm.allTextStrings.Digging_AddLengthEachSide);
			summaryListBoxToReturn.AddItemSecondColum(mainMenuForm.ConvertLengthToString(gps_Wall.fMetersToAddEachEnd) + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
		}

		/// <summary>
		/// With bSendThingsChosen set, a notice form receives both the closing form and the opening
		/// form, and this method returns without showing or closing either of them. Otherwise the
		/// new form is shown and activated before the old one is disposed.
		/// </summary>
		private static void GoToRightWindow(ZalriViaForm zalriViaGPSSetupFormToClose, bool bSendThingsChosen, string sChosenText, ProjectSetupForm zalriViaGPSSetupFormToOpen)
		{
			if (bSendThingsChosen)
			{
				TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(zalriViaGPSSetupFormToClose, zalriViaGPSSetupFormToOpen, zalriViaGPSSetupFormToClose.mainMenuForm, sChosenText, zalriViaGPSSetupFormToClose.mainMenuForm.allTextStrings.Navigation_Choose);
				tellThingsHaveBeenChosenForm.Visible = true;
				tellThingsHaveBeenChosenForm.Activate();
				return;
			}
			zalriViaGPSSetupFormToOpen.Visible = true;
			zalriViaGPSSetupFormToOpen.Activate();
			zalriViaGPSSetupFormToClose.DisposeAndClose();
		}

		/// <summary>
		/// Picks the forward or backward table. Neither table knows about edit sessions;
		/// GoToRightForm handles that afterwards.
		/// </summary>
		private void SetRightWindowToGoToEnum(bool bForward)
		{
			if (bForward)
			{
				SetUpForwardWindowToGoTO();
			}
			else
			{
				SetUpBackWardWindowToGoTO();
			}
		}

		/// <summary>
		/// Forward path: ChooseTypeOfWork, Name, ChooseVectorSetup, ChooseHowToGetCoordinate_1. A
		/// typed point then goes to CoordinateForm_1, and a bucket point goes to Use_BucketForm_1
		/// and then DiggingHeightForm_1. TwoPoints repeats that choice for the second point, while
		/// Point_Direction_AndGrade passes through WallGrade and WallDirection. Both paths continue
		/// to WallWidth, WallSideGrade, WallHeightWallBottom and Summary. Any unlisted step,
		/// including every Enter step, moves to Summary.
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
				// If the stored way matches neither Type nor Bucket, the step stays where it is.
				switch (gps_Wall.wayToChooseFirstPoint)
				{
				case WayToChoosePoint.Type:
					formToGoToEnum = PossibleForms.CoordinateForm_1;
					break;
				case WayToChoosePoint.Bucket:
					formToGoToEnum = PossibleForms.Use_BucketForm_1;
					break;
				}
				break;
			case PossibleForms.Use_BucketForm_1:
				formToGoToEnum = PossibleForms.DiggingHeightForm_1;
				break;
			case PossibleForms.CoordinateForm_1:
			case PossibleForms.DiggingHeightForm_1:
				// After the first point, the vector setup decides the next step. An unknown setup
				// leaves the step unchanged.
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
				case WayToChoosePoint.Type:
					formToGoToEnum = PossibleForms.CoordinateForm_2;
					break;
				case WayToChoosePoint.Bucket:
					formToGoToEnum = PossibleForms.Use_BucketForm_2;
					break;
				}
				break;
			case PossibleForms.Use_BucketForm_2:
				formToGoToEnum = PossibleForms.DiggingHeightForm_2;
				break;
			case PossibleForms.CoordinateForm_2:
			case PossibleForms.DiggingHeightForm_2:
				formToGoToEnum = PossibleForms.WallWidth;
				break;
			case PossibleForms.WallWidth:
				formToGoToEnum = PossibleForms.WallSideGrade;
				break;
			case PossibleForms.WallGrade:
				formToGoToEnum = PossibleForms.WallDirection;
				break;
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
		/// Draws the illustration for the current step; steps without a case draw nothing. For the
		/// digging height, bPluss selects the bucket-tip depth image when true and the bucket
		/// height image when false.
		/// </summary>
		public override void DrawRightPicture(Graphics gIncoming, bool bPluss, ZalriViaProjectsValues proval)
		{
			switch (formToGoToEnum)
			{
			case PossibleForms.WallWidth:
			case PossibleForms.EnterWallWidth:
				mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.Canal_Upper_Illustration_480x360(), gIncoming);
				break;
			case PossibleForms.WallSideGrade:
			case PossibleForms.EnterWallSideGrade:
				mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.Profile_PosAngle_Illustration_340x250(), gIncoming);
				break;
			case PossibleForms.WallHeightWallBottom:
			case PossibleForms.EnterWallHeightWallBottom:
				mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.Profile_UpperVertDist_Illustration_340x250(), gIncoming);
				break;
			case PossibleForms.DiggingHeightForm_1:
			case PossibleForms.DiggingHeightForm_2:
				if (bPluss)
				{
					mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.HorizontalPlane_DepthBucketTip_Illustration_280x250(), gIncoming);
				}
				else
				{
					mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.HorizontalPlane_HeightBucket_Illustration_280x250(), gIncoming);
				}
				break;
			case PossibleForms.WallGrade:
			case PossibleForms.EnterWallGrade:
				// Grade is held in percent, so it is divided by 100 before drawing: a grade of 2.5
				// is drawn as 0.025.
				mainMenuForm.gmc.graphBitmapMet.DrawGrade(gIncoming, gps_Wall.Grade / 100f, SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
				break;
			case PossibleForms.WallDirection:
			case PossibleForms.EnterWallDirection:
				// The direction picture uses the current grade as well as the direction, and the
				// XY axes are drawn after it.
				mainMenuForm.gmc.graphBitmapMet.DrawDirection(gIncoming, gps_Wall.Grade / 100f, gps_Wall.Direction, SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
				mainMenuForm.gmc.graphBitmapMet.DrawXYAxis(gIncoming, SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.PlussMinus_Calculator_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width));
				break;
			}
		}

		/// <summary>
		/// Returns the translated prompt for the current step. Unlisted steps, such as Name,
		/// Summary and EnterProject, get an empty string.
		/// </summary>
		public override string GetRightText()
		{
			switch (formToGoToEnum)
			{
			case PossibleForms.ChooseHowToGetCoordinate_1:
				return mainMenuForm.allTextStrings.Project_GetFirstcoordinateBy;
			case PossibleForms.ChooseHowToGetCoordinate_2:
				return mainMenuForm.allTextStrings.Project_SecondCoordinateProject;
			case PossibleForms.ChooseVectorSetup:
				return mainMenuForm.allTextStrings.Project_DefineWith;
			case PossibleForms.CoordinateForm_1:
			case PossibleForms.EnterCoordinateForm_1_X:
			case PossibleForms.EnterCoordinateForm_1_Y:
			case PossibleForms.EnterCoordinateForm_1_Z:
				return mainMenuForm.allTextStrings.Project_FirstCoordinateProject;
			case PossibleForms.CoordinateForm_2:
			case PossibleForms.EnterCoordinateForm_2_X:
			case PossibleForms.EnterCoordinateForm_2_Y:
			case PossibleForms.EnterCoordinateForm_2_Z:
				return mainMenuForm.allTextStrings.Project_SecondCoordinateProject;
			case PossibleForms.Use_BucketForm_1:
			case PossibleForms.Use_BucketForm_2:
				return mainMenuForm.allTextStrings.Digging_TellToReferenceWithBucket;
			case PossibleForms.DiggingHeightForm_1:
			case PossibleForms.DiggingHeightForm_2:
				return mainMenuForm.allTextStrings.Digging_Height;
			case PossibleForms.WallWidth:
			case PossibleForms.EnterWallWidth:
				return mainMenuForm.allTextStrings.Digging_EnterLengthWallFloor;
			case PossibleForms.WallSideGrade:
			case PossibleForms.EnterWallSideGrade:
				return mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;
			case PossibleForms.WallDirection:
			case PossibleForms.EnterWallDirection:
				return mainMenuForm.allTextStrings.Project_Heading;
			case PossibleForms.WallGrade:
			case PossibleForms.EnterWallGrade:
				return mainMenuForm.allTextStrings.Digging_ShowGradeInfo;
			case PossibleForms.WallHeightWallBottom:
			case PossibleForms.EnterWallHeightWallBottom:
				return mainMenuForm.allTextStrings.Digging_EnterHeightWallFloor;
			case PossibleForms.EnterWallAddLengthEachEnd:
				return mainMenuForm.allTextStrings.Digging_AddLengthEachSide;
			default:
				return "";
			}
		}

		/// <summary>
		/// Opens the conversion calculator for the current step on the given calculator. All length
		/// steps share PlussMinusCalculatorForm with DitchWidth. Side grade and direction share
		/// ConvertToDegreesCalculatorForm with different value types, and grade uses
		/// ConvertToPercentCalculator with SlopeZ. The boolean argument is true for the length and
		/// side-grade steps and false for direction and grade. Other steps open nothing.
		/// </summary>
		public override void GoToRightCalculator(ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming)
		{
			switch (formToGoToEnum)
			{
			case PossibleForms.DiggingHeightForm_1:
			case PossibleForms.DiggingHeightForm_2:
			case PossibleForms.WallWidth:
			case PossibleForms.EnterWallWidth:
			case PossibleForms.WallHeightWallBottom:
			case PossibleForms.EnterWallHeightWallBottom:
			case PossibleForms.EnterWallAddLengthEachEnd:
			{
				PlussMinusCalculatorForm plussMinusCalculatorForm = new PlussMinusCalculatorForm(mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth);
				plussMinusCalculatorForm.Visible = true;
				plussMinusCalculatorForm.Activate();
				break;
			}
			case PossibleForms.WallSideGrade:
			case PossibleForms.EnterWallSideGrade:
			{
				ConvertToDegreesCalculatorForm sideGradeCalculatorForm = new ConvertToDegreesCalculatorForm(mainMenuForm, zalriViaFormIncoming, calculatorIncoming, true, ConvertToDegreesCalculatorForm.TypeOfValue.TrenchSideGrade);
				sideGradeCalculatorForm.Visible = true;
				sideGradeCalculatorForm.Activate();
				break;
			}
			case PossibleForms.WallDirection:
			case PossibleForms.EnterWallDirection:
			{
				ConvertToDegreesCalculatorForm convertToDegreesCalculatorForm = new ConvertToDegreesCalculatorForm(mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false, ConvertToDegreesCalculatorForm.TypeOfValue.Direction);
				convertToDegreesCalculatorForm.Visible = true;
				convertToDegreesCalculatorForm.Activate();
				break;
			}
			case PossibleForms.WallGrade:
			case PossibleForms.EnterWallGrade:
			{
				ConvertToPercentCalculator convertToPercentCalculator = new ConvertToPercentCalculator(mainMenuForm, zalriViaFormIncoming, calculatorIncoming, false, ConvertToPercentCalculator.TypeOfValue.SlopeZ);
				convertToPercentCalculator.Visible = true;
				convertToPercentCalculator.Activate();
				break;
			}
			}
		}

		/// <summary>
		/// The tracking text depends on the current machine mode, not on the wizard step.
		/// </summary>
		public override string GetRightTracking()
		{
			return mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
		}

		/// <summary>
		/// Backward transitions. Where the previous step depends on how a point was obtained, the
		/// stored way is read; an unmatched way leaves the step unchanged. Unlisted steps,
		/// including every Enter step, go to Summary, which in an edit session becomes
		/// EnterProject.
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
				case WayToChoosePoint.Bucket:
					formToGoToEnum = PossibleForms.Use_BucketForm_1;
					break;
				case WayToChoosePoint.Type:
					formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_1;
					break;
				}
				break;
			case PossibleForms.DiggingHeightForm_1:
				formToGoToEnum = PossibleForms.Use_BucketForm_1;
				break;
			case PossibleForms.DiggingHeightForm_2:
				formToGoToEnum = PossibleForms.Use_BucketForm_2;
				break;
			case PossibleForms.ChooseHowToGetCoordinate_2:
				switch (gps_Wall.wayToChooseFirstPoint)
				{
				case WayToChoosePoint.Bucket:
					formToGoToEnum = PossibleForms.DiggingHeightForm_1;
					break;
				case WayToChoosePoint.Type:
					formToGoToEnum = PossibleForms.CoordinateForm_1;
					break;
				}
				break;
			case PossibleForms.Use_BucketForm_2:
				formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
				break;
			case PossibleForms.CoordinateForm_2:
				switch (gps_Wall.wayTooChooseSecondPoint)
				{
				case WayToChoosePoint.Bucket:
					formToGoToEnum = PossibleForms.Use_BucketForm_2;
					break;
				case WayToChoosePoint.Type:
					formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
					break;
				}
				break;
			// For Point_Direction_AndGrade, WallWidth returns to WallDirection. For TwoPoints,
			// wayToChooseFirstPoint selects DiggingHeightForm_2 for Bucket and CoordinateForm_2
			// for Type.
			case PossibleForms.WallWidth:
				switch (gps_Wall.typeOfVectorSetup)
				{
				case TypeOfVectorSetup.TwoPoints:
					switch (gps_Wall.wayToChooseFirstPoint)
					{
					case WayToChoosePoint.Bucket:
						formToGoToEnum = PossibleForms.DiggingHeightForm_2;
						break;
					case WayToChoosePoint.Type:
						formToGoToEnum = PossibleForms.CoordinateForm_2;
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
		/// Stores a calculator value in the field the current step edits; steps without a case
		/// ignore it. Most fields are float, so the value is converted with Convert.ToSingle and
		/// precision beyond float is lost. The digging heights use the double directly.
		/// </summary>
		public override void TemporarySetRightValue(double ValueIncoming)
		{
			float num = Convert.ToSingle(ValueIncoming);
			switch (formToGoToEnum)
			{
			case PossibleForms.WallDirection:
			case PossibleForms.EnterWallDirection:
				gps_Wall.Direction = num;
				break;
			case PossibleForms.WallGrade:
			case PossibleForms.EnterWallGrade:
				gps_Wall.Grade = num;
				break;
			case PossibleForms.WallSideGrade:
			case PossibleForms.EnterWallSideGrade:
				gps_Wall.WallGrade = num;
				break;
			case PossibleForms.WallWidth:
			case PossibleForms.EnterWallWidth:
				gps_Wall.BottomWidth = num;
				break;
			case PossibleForms.DiggingHeightForm_1:
				// The entered digging height is subtracted from the Z the bucket reported, so a
				// bucket Z of 10.0 with a height of 1.5 leaves a point at 8.5. Each call starts
				// from the Z the point was last set with, so the height is taken off only once.
				gps_Wall.FirstPoint.Z = dBaseZ_1 - ValueIncoming;
				break;
			case PossibleForms.DiggingHeightForm_2:
				// Same rule for the second point, starting from dBaseZ_2.
				gps_Wall.SecondCoordinate.Z = dBaseZ_2 - ValueIncoming;
				break;
			case PossibleForms.WallHeightWallBottom:
			case PossibleForms.EnterWallHeightWallBottom:
				gps_Wall.HeightToBottom = num;
				break;
			case PossibleForms.EnterWallAddLengthEachEnd:
				gps_Wall.fMetersToAddEachEnd = num;
				break;
			}
		}

		/// <summary>
		/// Records how a point will be obtained. Only the two ChooseHowToGetCoordinate steps store
		/// it, and both transition tables branch on the stored value.
		/// </summary>
		public override void TemporarySetRightValue(WayToChoosePoint ValueIncoming)
		{
			switch (formToGoToEnum)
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
		/// Set regardless of the step. It decides which transitions, summary rows and row-index
		/// mappings apply.
		/// </summary>
		public override void TemporarySetRightValue(TypeOfVectorSetup ValueIncoming)
		{
			gps_Wall.typeOfVectorSetup = ValueIncoming;
		}

		/// <summary>
		/// Stores a whole point from bucket or coordinate entry and records its Z as the base for
		/// the digging-height step. Setting a fresh point resets that base: a bucket Z of 9.0
		/// followed by a height of 2.0 gives 7.0, even if an earlier point had a different Z.
		/// </summary>
		public void TemporarySetRightValue(dVector3 ValueIncoming)
		{
			switch (formToGoToEnum)
			{
			case PossibleForms.Use_BucketForm_1:
			case PossibleForms.CoordinateForm_1:
			case PossibleForms.EnterCoordinateForm_1_X:
			case PossibleForms.EnterCoordinateForm_1_Y:
			case PossibleForms.EnterCoordinateForm_1_Z:
				gps_Wall.FirstPoint = ValueIncoming;
				dBaseZ_1 = ValueIncoming.Z;
				break;
			case PossibleForms.Use_BucketForm_2:
			case PossibleForms.CoordinateForm_2:
			case PossibleForms.EnterCoordinateForm_2_X:
			case PossibleForms.EnterCoordinateForm_2_Y:
			case PossibleForms.EnterCoordinateForm_2_Z:
				gps_Wall.SecondCoordinate = ValueIncoming;
				dBaseZ_2 = ValueIncoming.Z;
				break;
			}
		}

		/// <summary>
		/// Saves a new project, but only from the Summary step; any other step returns false
		/// without writing anything.
		/// </summary>
		public override bool StoreValuesToDisk(ZalriViaForm zalriViaFormIncoming)
		{
			if (formToGoToEnum == PossibleForms.Summary)
			{
				// A name that is already taken shows ProjectNameAlreadyExists and returns false
				// before anything is written.
				if (mainMenuForm.zalriViaProjectSettingsIO.DoesProjectAlreadyExist(zalriViaProjectValues.sProjectName))
				{
					GeneralErrorForm generalErrorForm = new GeneralErrorForm(zalriViaFormIncoming, ErrorState.ProjectNameAlreadyExists);
					generalErrorForm.Visible = true;
					generalErrorForm.Activate();
					return false;
				}
				// For TwoPoints, direction and grade are derived from the two points. For
				// Point_Direction_AndGrade, the entered values are kept.
				if (gps_Wall.typeOfVectorSetup == TypeOfVectorSetup.TwoPoints)
				{
					// 57.29578 is 180/π, which turns a radian result into degrees, so 0.7854
					// becomes about 45. Grade is multiplied by 100 to store percent, so 0.02
					// becomes 2, matching the division by 100 in DrawRightPicture.
					gps_Wall.Direction = MathLibrary.GetDirectionFromCoordinates(gps_Wall.FirstPoint, gps_Wall.SecondCoordinate) * 57.29578f;
					gps_Wall.Grade = MathLibrary.GetGradeFromCoordinates(gps_Wall.FirstPoint, gps_Wall.SecondCoordinate) * 100f;
				}
				// The project is created first. The digging mode and the struct are then written
				// under the same project name, with isWall true, and true is returned.
				mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(zalriViaProjectValues.sProjectName, zalriViaProjectValues.diggingModes_ZalriViaGPS, gps_Wall.FirstPoint, mainMenuForm, false, SourceOfProjectFile.MadeInZalriVia, 0L, DateTime.Now);
				mainMenuForm.zalriViaProjectSettingsIO.WriteDiggingModeZalriViaGPS(zalriViaProjectValues.sProjectName, DiggingModes_ZalriViaGPS.Wall);
				mainMenuForm.zalriViaProjectSettingsIO.WriteTrenchStruct(zalriViaProjectValues.sProjectName, gps_Wall, mainMenuForm, isWall: true);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Overwrites the stored struct of the current project, with no name check and no
		/// recomputation of direction or grade from two points. It runs when an edit session moves
		/// forward to EnterProject and returns the result of the write.
		/// </summary>
		public bool StoreValuesToDisk()
		{
			return mainMenuForm.zalriViaProjectSettingsIO.WriteTrenchStruct(zalriViaProjectValues.sProjectName, gps_Wall, mainMenuForm, isWall: true);
		}
	}
}
