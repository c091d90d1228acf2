/*
 * Runs a step-by-step wizard that defines a profile digging job, either as a new project or by
 * editing a project that is already saved. The formToGoToEnum field is the shared cursor:
 * SetUpForwardWindowToGoTO or SetUpBackWardWindowToGoTO moves it, InitializeWindowToGoTo builds
 * the form for the new step, and GoToRightWindow swaps that form in for the old one. The
 * calculator, picture, header text, validation and value-setting methods all read the same cursor,
 * so they always act on the current step. Entered values collect in the gps_Profile struct,
 * summary rows map back to single edit steps by row index, and the struct is written to disk
 * either from the Summary step or on the way into the project screen.
 */
using System;
using ZalriVia;
using ZalriVia.Business.Kinematics;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using TorlaLin.Text;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;

namespace TorlaLin.HelpClasses
{
	/// <summary>
	/// Wizard state for a profile project. Callers must move the cursor through GoToRightForm
	/// before calling any per-step method, because those methods switch on formToGoToEnum alone.
	/// </summary>
	public class ProfileValues : NewZalriViaProjectInterface
	{
		/// <summary>
		/// Wizard steps. The _1 and _2 variants address the first and second point. The Enter*
		/// steps are reached only by picking a summary row to edit one value. The forward and
		/// backward switches have no case for them, so leaving them lands on Summary through the
		/// default case.
		/// </summary>
		enum PossibleForms
		{
			ChooseVectorSetup,
			ChooseHowToGetCoordinate_1,
			ChooseHowToGetCoordinate_2,
			Use_BucketForm_1,Use_BucketForm_2,
			CoordinateForm_1,CoordinateForm_2,
			DiggingHeightForm_1,DiggingHeightForm_2,
			ChooseTypeOfWork,
			ProfileSideGrade,
			ProfileGrade,
			ProfileDirection,
			EnterCoordinateForm_1_X,EnterCoordinateForm_2_X,
			EnterCoordinateForm_1_Y,EnterCoordinateForm_2_Y,
			EnterCoordinateForm_1_Z,EnterCoordinateForm_2_Z,
			EnterProfileSideGrade,
			EnterProfileGrade,
			EnterProfileDirection,
			Summary,
			Name,
			EnterProject,
			ProfileHeightProfileBottom,
			EnterTrenchHeightTrenchBottom,
			EnterAddLength
		}

		/// <summary>
		/// Values being edited. It is read from the saved project when opened from an existing
		/// project; otherwise it starts as a new ProfileStruct.
		/// </summary>
		ProfileStruct gps_Profile;
		ZalriViaProjectsValues zalriViaProjectValues;
		MainMenuForm mainMenuForm;

		/// <summary>
		/// Current step. It starts at ChooseTypeOfWork, so the first forward move goes to Name.
		/// </summary>
		PossibleForms formToGoToEnum;

		/// <summary>
		/// Row last picked in the summary list. It is written back as SelectedIndex so the list
		/// reopens on that row, and it stays 0 (the first row) until a row is picked.
		/// </summary>
		int iLastWindowGoneTO;
		/// <summary>
		/// Z of the first point as last set by a coordinate or bucket step. DiggingHeightForm_1
		/// subtracts the entered height from this base instead of from FirstPoint.Z, so entering
		/// the height again does not stack on the earlier result.
		/// </summary>
		double dBaseZ_1;
		/// <summary>
		/// Same base Z, for the second point and DiggingHeightForm_2.
		/// </summary>
		double dBaseZ_2;

		/// <summary>
		/// Returns false only in the two digging height steps, and true in every other step.
		/// </summary>
		public bool UpdateValuesCalculator()
		{
			switch (formToGoToEnum)
			{
				case PossibleForms.DiggingHeightForm_1:
				case PossibleForms.DiggingHeightForm_2:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Returns false in the direction steps, where the calculator is not shown, and true
		/// everywhere else.
		/// </summary>
		public bool GetCalcVisible()
		{
			switch (formToGoToEnum)
			{
				case PossibleForms.EnterProfileDirection:
				case PossibleForms.ProfileDirection:
					return false;
			}
			return true;
		}

		/// <summary>
		/// True when the wizard edits a saved project. GoToRightForm then sends the user to the
		/// EnterProject step instead of Summary, and the profile is loaded from disk.
		/// </summary>
		private bool bFromEnterProject;

		public ProfileValues(ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool bFromEnterProjectIncoming)
		{
			bFromEnterProject = bFromEnterProjectIncoming;
			zalriViaProjectValues = zalriViaProjectValuesIncoming;
			mainMenuForm = zalriViaProjectValues.mainMenuForm;

			// The first forward call moves this on to Name, so ChooseTypeOfWork acts as the
			// starting point.
			formToGoToEnum = PossibleForms.ChooseTypeOfWork;

			if (bFromEnterProjectIncoming)
			{
				// Loads the stored profile by project name, so summary rows and edit steps show
				// the saved values.
				gps_Profile = mainMenuForm.zalriViaProjectSettingsIO.ReadProfileStruct(zalriViaProjectValues.sProjectName);
			}
			else
				gps_Profile = new ProfileStruct();
		}

		/// <summary>
		/// Moves to the next or previous step and opens its form. bSendThingsChosen and sChosenText
		/// are passed through to GoToRightWindow.
		/// </summary>
		public override void GoToRightForm(
			ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, String sChosenText)
		{
			// The cursor must move before the form is built, because InitializeWindowToGoTo
			// switches on the new value.
			SetRightWindowToGoToEnum(bForward);

			// When editing a saved project, any move that would reach Summary goes to EnterProject
			// instead. This includes leaving an Enter* step, since the default cases map those to
			// Summary.
			if (bFromEnterProject && formToGoToEnum == PossibleForms.Summary)
			{
				formToGoToEnum = PossibleForms.EnterProject;
			}

			InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, bForward, bSendThingsChosen, sChosenText);
		}

		/// <summary>
		/// Opens the edit step for the summary row the user picked. The row index is turned into a
		/// step using the same row order that the summary builders add rows in.
		/// </summary>
		public override void GoToRightForm(
			int iSelectedIndexIncming, ProjectSetupForm zalriViaGPSSetupFormIncoming)
		{
			// Stored so the summary list reselects this row when it is shown again.
			iLastWindowGoneTO = iSelectedIndexIncming;

			ProjectSetupForm newFormToOpen = new ProjectSetupForm();

			// If the setup type has neither case, or the index is past the last row,
			// formToGoToEnum keeps its old value and that step's form opens again.
			switch (gps_Profile.typeOfVectorSetup)
			{
				// Nine rows, indices 0 to 8: first X, Y, Z, second X, Y, Z, wall grade, height to
				// bottom, added length. This matches the rows that GetTwoPointsSummayListBox adds.
				case TypeOfVectorSetup.TwoPoints:
					switch (iSelectedIndexIncming)
					{
						case 0: formToGoToEnum = PossibleForms.EnterCoordinateForm_1_X; break;
						case 1: formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Y; break;
						case 2: formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Z; break;
						case 3: formToGoToEnum = PossibleForms.EnterCoordinateForm_2_X; break;
						case 4: formToGoToEnum = PossibleForms.EnterCoordinateForm_2_Y; break;
						case 5: formToGoToEnum = PossibleForms.EnterCoordinateForm_2_Z; break;
						case 6: formToGoToEnum = PossibleForms.EnterProfileSideGrade; break;
						case 7: formToGoToEnum = PossibleForms.ProfileHeightProfileBottom; break;
						case 8: formToGoToEnum = PossibleForms.EnterAddLength; break;
					}

					break;
				// Eight rows, indices 0 to 7: first X, Y, Z, grade, heading, wall grade, height to
				// bottom, added length. For example, index 4 maps to EnterProfileDirection.
				case TypeOfVectorSetup.Point_Direction_AndGrade:
					switch (iSelectedIndexIncming)
					{
						case 0: formToGoToEnum = PossibleForms.EnterCoordinateForm_1_X; break;
						case 1: formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Y; break;
						case 2: formToGoToEnum = PossibleForms.EnterCoordinateForm_1_Z; break;
						case 3: formToGoToEnum = PossibleForms.EnterProfileGrade; break;
						case 4: formToGoToEnum = PossibleForms.EnterProfileDirection; break;
						case 5: formToGoToEnum = PossibleForms.EnterProfileSideGrade; break;
						case 6: formToGoToEnum = PossibleForms.ProfileHeightProfileBottom; break;
						case 7: formToGoToEnum = PossibleForms.EnterAddLength; break;
					}

					break;
			}

			// Passed as a backward move, so if the step became EnterProject,
			// InitializeWindowToGoTo does not write to disk here.
			InitializeWindowToGoTo(zalriViaGPSSetupFormIncoming, false, false, "");
		}

		/// <summary>
		/// Picks the calculator for the current step: an angle calculator for wall grade and
		/// direction, a signed meter calculator for digging height, a percent calculator for grade,
		/// and a plain meter calculator for everything else.
		/// </summary>
		public override Calculator GetRightCalculator(ZalriViaForm zalriViaFormIncoming)
		{
			switch (formToGoToEnum)
			{
				case PossibleForms.ProfileSideGrade:
				case PossibleForms.EnterProfileSideGrade:
					return mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(zalriViaFormIncoming);
				case PossibleForms.DiggingHeightForm_1:
				case PossibleForms.DiggingHeightForm_2:
					return mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(zalriViaFormIncoming);
				case PossibleForms.ProfileGrade:
				case PossibleForms.EnterProfileGrade:
					return mainMenuForm.gmc.calculatorMet.GetPlussMinusPercentCalculator(zalriViaFormIncoming);
				case PossibleForms.ProfileDirection:
				case PossibleForms.EnterProfileDirection:
					return mainMenuForm.gmc.calculatorMet.GetRegularPlussMinusAngleCalculator(zalriViaFormIncoming);
				case PossibleForms.ProfileHeightProfileBottom:
				case PossibleForms.EnterTrenchHeightTrenchBottom:
				case PossibleForms.EnterAddLength:
					return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
				// Covers every step without an entry above, coordinate steps included.
				default:
					return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaFormIncoming);
			}
		}

		/// <summary>
		/// Checks one calculator entry for the current step. Text that cannot be converted is
		/// reported as CouldNotConvertToNumber through the catch.
		/// </summary>
		public override ErrorState IsValueOk(String sCalculatorText)
		{
			try
			{
				double temp = Con_W_tryca_ret0.ToDouble(sCalculatorText);
				switch (formToGoToEnum)
				{
					case PossibleForms.ProfileSideGrade:
					case PossibleForms.EnterProfileSideGrade:
						// Only the wall grade steps have a range check. Values up to and including
						// 90 pass, and negative values are not rejected here.
						if (temp > 90)
							return ErrorState.BiggerThan90Deegres;
						else
							return ErrorState.OK;
					default:
						return ErrorState.OK;
				}
			}
			catch
			{
				// Any exception, not only a format error, lands here and is reported as a
				// conversion failure.
				return ErrorState.CouldNotConvertToNumber;
			}
		}

		/// <summary>
		/// Checks a three-part coordinate entry against the other point already held in
		/// gps_Profile. A parse failure anywhere in TodVector3 is caught and reported as
		/// CouldNotConvertToNumber.
		/// </summary>
		public ErrorState IsValueOk(String sCalculatorText_X, String sCalculatorText_Y, String sCalculatorText_Z)
		{
			try
			{
				dVector3 temp = ZalriViaProjectsValues.TodVector3(sCalculatorText_X, sCalculatorText_Y, sCalculatorText_Z);

				switch (formToGoToEnum)
				{
					case PossibleForms.CoordinateForm_2:
					case PossibleForms.EnterCoordinateForm_2_X:
					case PossibleForms.EnterCoordinateForm_2_Y:
					case PossibleForms.EnterCoordinateForm_2_Z:
						// The comparison is exact on all three axes, so a point that differs from
						// the first only slightly still passes.
						if (gps_Profile.FirstPoint.X == temp.X &&
			gps_Profile.FirstPoint.Y == temp.Y &&
				gps_Profile.FirstPoint.Z == temp.Z)
						{
							return ErrorState.CoordinateCanNotBeTheSame;
						}

						// Only the horizontal distance from the first point counts. A second point
						// exactly 10000 away is still accepted.
						if (dVector3.DistanceFromXY(temp, gps_Profile.FirstPoint) > 10000)
						{
							return ErrorState.DistanceTooLong;
						}
						else
							return ErrorState.OK;
					case PossibleForms.EnterCoordinateForm_1_X:
					case PossibleForms.EnterCoordinateForm_1_Y:
					case PossibleForms.EnterCoordinateForm_1_Z:
						// The new first point is compared with the stored second point in the same
						// exact way.
						if (gps_Profile.SecondCoordinate.X == temp.X &&
			gps_Profile.SecondCoordinate.Y == temp.Y &&
				gps_Profile.SecondCoordinate.Z == temp.Z)
						{
							return ErrorState.CoordinateCanNotBeTheSame;
						}

						if (dVector3.DistanceFromXY(temp, gps_Profile.FirstPoint) > 10000)
						{
							return ErrorState.DistanceTooLong;
						}
						else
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
		/// Builds the form for the current step and hands it to GoToRightWindow. Each value step is
		/// seeded with the stored value so the user sees what is already set.
		/// </summary>
		void InitializeWindowToGoTo(
			ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, String sChosenText)
		{
			// Steps without a case here, such as ChooseVectorSetup edits or File choices, keep
			// this plain form.
			ProjectSetupForm zalriViaGPSSetupFormToOpen = new ProjectSetupForm();

			switch (formToGoToEnum)
			{
				case PossibleForms.Name:
					zalriViaGPSSetupFormToOpen = new ProjectNameForm(zalriViaProjectValues);
					break;
				case PossibleForms.ChooseVectorSetup:
					zalriViaGPSSetupFormToOpen = new ChooseVectorSetUpForm(zalriViaProjectValues);
					break;
				case PossibleForms.ChooseHowToGetCoordinate_1:
				case PossibleForms.ChooseHowToGetCoordinate_2:
					zalriViaGPSSetupFormToOpen = new ChooseHowToGetCoordinateForm(zalriViaProjectValues);
					break;
				case PossibleForms.ChooseTypeOfWork:
					zalriViaGPSSetupFormToOpen = new ChooseTypeOfZalriViaWorkForm(zalriViaProjectValues);
					break;
				// Full coordinate entry during the wizard. Unlike the Enter* cases below, it
				// passes no TextBoxFocus.
				case PossibleForms.CoordinateForm_1:
					zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
						Convert.ToString(gps_Profile.FirstPoint.X),
					Convert.ToString(gps_Profile.FirstPoint.Y),
					Convert.ToString(gps_Profile.FirstPoint.Z),
					CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.CoordinateForm_2:
					zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
						Convert.ToString(gps_Profile.SecondCoordinate.X),
					Convert.ToString(gps_Profile.SecondCoordinate.Y),
					Convert.ToString(gps_Profile.SecondCoordinate.Z),
					CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.Use_BucketForm_1:
				case PossibleForms.Use_BucketForm_2:
					zalriViaGPSSetupFormToOpen = new UseBucketForm(zalriViaProjectValues);
					break;
				case PossibleForms.DiggingHeightForm_1:
				case PossibleForms.DiggingHeightForm_2:
				case PossibleForms.ProfileSideGrade:
				case PossibleForms.ProfileGrade:
					zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues, false);
					break;
				case PossibleForms.ProfileDirection:
					zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues, true);
					break;
				case PossibleForms.Summary:
					zalriViaGPSSetupFormToOpen = new TorlaLin.Forms.Digging.Projects.SummaryForm(zalriViaProjectValues);
					break;
				// The Enter* coordinate steps come from summary rows. Each one shows all three
				// values and puts focus on the axis of the picked row.
				case PossibleForms.EnterCoordinateForm_1_X:
					zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
						gps_Profile.FirstPoint.X.ToString(),
						gps_Profile.FirstPoint.Y.ToString(),
						gps_Profile.FirstPoint.Z.ToString(),
						CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.EnterCoordinateForm_1_Y:
					zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
						gps_Profile.FirstPoint.X.ToString(),
						gps_Profile.FirstPoint.Y.ToString(),
						gps_Profile.FirstPoint.Z.ToString(),
						CoordinateCalculatorForm.TextBoxFocus.YTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.EnterCoordinateForm_1_Z:
					zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
						gps_Profile.FirstPoint.X.ToString(),
						gps_Profile.FirstPoint.Y.ToString(),
						gps_Profile.FirstPoint.Z.ToString(),
					CoordinateCalculatorForm.TextBoxFocus.ZTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.EnterCoordinateForm_2_X:
					zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
						gps_Profile.SecondCoordinate.X.ToString(),
						gps_Profile.SecondCoordinate.Y.ToString(),
						gps_Profile.SecondCoordinate.Z.ToString(),
						CoordinateCalculatorForm.TextBoxFocus.XTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.EnterCoordinateForm_2_Y:
					zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
						gps_Profile.SecondCoordinate.X.ToString(),
						gps_Profile.SecondCoordinate.Y.ToString(),
						gps_Profile.SecondCoordinate.Z.ToString(),
						CoordinateCalculatorForm.TextBoxFocus.YTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				case PossibleForms.EnterCoordinateForm_2_Z:
					zalriViaGPSSetupFormToOpen = new CoordinateForm(mainMenuForm, zalriViaProjectValues,
						gps_Profile.SecondCoordinate.X.ToString(),
					gps_Profile.SecondCoordinate.Y.ToString(),
						gps_Profile.SecondCoordinate.Z.ToString(),
					  CoordinateCalculatorForm.TextBoxFocus.ZTextBox, CoordinateCalculatorForm.CoordinateCalcFormMode.RegCoordinate);
					break;
				// Stored values are formatted to three decimals before being shown in the
				// calculator. The true flag matches the one given to ProfileDirection in the
				// wizard path.
				case PossibleForms.EnterProfileDirection:
					zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues,
					UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(gps_Profile.Direction.ToString(), 3), true);
					break;
				case PossibleForms.ProfileHeightProfileBottom:
				case PossibleForms.EnterTrenchHeightTrenchBottom:
					// Formats with three fixed decimals in the current culture, so the decimal
					// separator follows the user's settings.
					zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues,
						gps_Profile.HeightToBottom.ToString("F3", System.Globalization.CultureInfo.CurrentCulture), false);
					break;
				case PossibleForms.EnterAddLength:
					zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues,
						UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(gps_Profile.fMetersToAddEachEnd.ToString(), 3), false);
					break;
				case PossibleForms.EnterProfileGrade:
					zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues,
					UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Profile.Grade.ToString()), false);
					break;
				case PossibleForms.EnterProfileSideGrade:
					zalriViaGPSSetupFormToOpen = new AnyTypeOfCalculatorForm(zalriViaProjectValues,
					UsefulStringMethods.ReturnStringWithThreeDecimals(gps_Profile.WallGrade.ToString()), false);
					break;
				case PossibleForms.EnterProject:
					// The profile is saved before the project screen opens, and only on forward
					// moves. Going back, or arriving from a summary-row pick, opens that screen
					// without writing.
					if (bForward)
					{
						StoreValuesToDisk();
					}
					zalriViaGPSSetupFormToOpen = new EnterMadeInZalriViaProjectsForm(
					   mainMenuForm, zalriViaProjectValues.toGoToWhenBackPushed,
					   zalriViaProjectValues.sProjectName, zalriViaProjectValues.toReturnTo);
					break;
			}

			// The form is built before the old one is closed, so GoToRightWindow always has both
			// forms.
			GoToRightWindow(zalriViaGPSSetupFormIncoming, bSendThingsChosen, sChosenText, zalriViaGPSSetupFormToOpen);
		}

		/// <summary>
		/// Builds the summary list for a new project. It uses the rows for the chosen setup type
		/// and keeps the row highlight from the last pick.
		/// </summary>
		public override void GetRightSummaryListBox(
			out TwoColumnListBox summaryListBoxToReturn,
			ZalriViaForm zalriViaFormIncoming)
		{
			String sTitle = mainMenuForm.allTextStrings.Digging_JustMode + " " +
				mainMenuForm.allTextStrings.Digging_ModeProfile;
			summaryListBoxToReturn =
				new TwoColumnListBox(zalriViaFormIncoming, sTitle, "", mainMenuForm);

			switch (gps_Profile.typeOfVectorSetup)
			{
				case TypeOfVectorSetup.TwoPoints:
					GetTwoPointsSummayListBox(summaryListBoxToReturn, zalriViaFormIncoming);
					break;
				case TypeOfVectorSetup.Point_Direction_AndGrade:
					GetPointDirectionAndGradeSummaryListBox(summaryListBoxToReturn, zalriViaFormIncoming);
					break;
				// An unknown setup type replaces the titled list with an empty, untitled one.
				// Setting SelectedIndex below still runs on that list.
				default:
					summaryListBoxToReturn =
				new TwoColumnListBox(zalriViaFormIncoming, "", "", mainMenuForm);
					break;
			}
			summaryListBoxToReturn.SelectedIndex = iLastWindowGoneTO;
		}

		/// <summary>
		/// Same list as the summary, but titled with the project name. It has no default case, so
		/// an unknown setup type leaves a titled list with no rows.
		/// </summary>
		public override void GetRightEnterZalriViaSettingListBox(
out TwoColumnListBox summaryListBoxToReturn,
ZalriViaForm zalriViaFormIncoming)
		{
			String sTitle = mainMenuForm.allTextStrings.Digging_ModeProfile + " " +
				zalriViaProjectValues.sProjectName;
			summaryListBoxToReturn =
				new TwoColumnListBox(zalriViaFormIncoming, sTitle, "", mainMenuForm);

			switch (gps_Profile.typeOfVectorSetup)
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
		/// Adds eight rows in a fixed order. The order must match the index mapping for
		/// Point_Direction_AndGrade in GoToRightForm, or picking a row would open the wrong edit
		/// step.
		/// </summary>
		void GetPointDirectionAndGradeSummaryListBox(
			TwoColumnListBox summaryListBoxToReturn,
			ZalriViaForm zalriViaFormIncoming)
		{
			// X is shown under the north label and Y under the east label. The same holds in the
			// two-points list.
			summaryListBoxToReturn.AddItem(
	mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertLengthToString(gps_Profile.FirstPoint.X) +
				mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

			summaryListBoxToReturn.AddItem(
				mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertLengthToString(gps_Profile.FirstPoint.Y) +
				mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

			summaryListBoxToReturn.AddItem(
				mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertLengthToString(gps_Profile.FirstPoint.Z) +
				mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);


			// Grade is formatted with ConvertAngleToString but carries the percent suffix.
			summaryListBoxToReturn.AddItem(
										mainMenuForm.allTextStrings.Digging_ShowGradeInfo);
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertAngleToString(gps_Profile.Grade) +
				AllTextStrings_NotNeedingTranslation.Digging_ShortForPercent);

			summaryListBoxToReturn.AddItem(
				mainMenuForm.allTextStrings.Project_Heading);
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertAngleToString(gps_Profile.Direction) +
				AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

			summaryListBoxToReturn.AddItem(
				mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertAngleToString(gps_Profile.WallGrade) +
				AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);


			summaryListBoxToReturn.AddItem(
									mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertLengthToString(gps_Profile.HeightToBottom) +
				mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);


			summaryListBoxToReturn.AddItem(
				mainMenuForm.allTextStrings.Digging_AddLengthEachSide);
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertLengthToString(gps_Profile.fMetersToAddEachEnd) +
				mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
		}

		/// <summary>
		/// Adds nine rows in a fixed order. The order must match the index mapping for TwoPoints in
		/// GoToRightForm.
		/// </summary>
		void GetTwoPointsSummayListBox(
			TwoColumnListBox summaryListBoxToReturn,
			ZalriViaForm zalriViaFormIncoming)
		{
			summaryListBoxToReturn.AddItem(
						mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertLengthToString(gps_Profile.FirstPoint.X) +
				mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

			summaryListBoxToReturn.AddItem(
				mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertLengthToString(gps_Profile.FirstPoint.Y) +
				mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

			summaryListBoxToReturn.AddItem(
				mainMenuForm.allTextStrings.Project_FirstCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertLengthToString(gps_Profile.FirstPoint.Z) +
				mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

			// Rows 3 to 5 show the second point, and they map to EnterCoordinateForm_2_X through
			// _Z.
			summaryListBoxToReturn.AddItem(
				mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.allTextStrings.Project_North);
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertLengthToString(gps_Profile.SecondCoordinate.X) +
				mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

			summaryListBoxToReturn.AddItem(
				mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.allTextStrings.Project_East);
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertLengthToString(gps_Profile.SecondCoordinate.Y) +
				mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

			summaryListBoxToReturn.AddItem(
				mainMenuForm.allTextStrings.Project_SecondCoordinateProject + " " + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertLengthToString(gps_Profile.SecondCoordinate.Z) +
				mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

			summaryListBoxToReturn.AddItem(
				mainMenuForm.allTextStrings.Digging_TrenchWallGrade);
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertAngleToString(gps_Profile.WallGrade) +
				AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);


			summaryListBoxToReturn.AddItem(
									mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor);
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertLengthToString(gps_Profile.HeightToBottom) +
				mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

			summaryListBoxToReturn.AddItem(
				mainMenuForm.allTextStrings.Digging_AddLengthEachSide);
			summaryListBoxToReturn.AddItemSecondColum(
				mainMenuForm.ConvertLengthToString(gps_Profile.fMetersToAddEachEnd) +
				mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

		}

		/// <summary>
		/// Swaps the current form for the next one. With bSendThingsChosen it shows a
		/// TellThingsHaveBeenChosenForm given both forms and the chosen text; otherwise it switches
		/// the forms directly.
		/// </summary>
		static void GoToRightWindow(
ZalriViaForm zalriViaGPSSetupFormToClose, bool bSendThingsChosen,
				String sChosenText, ProjectSetupForm zalriViaGPSSetupFormToOpen)
		{
			if (bSendThingsChosen)
			{
				new TellThingsHaveBeenChosenForm(zalriViaGPSSetupFormToClose,
					zalriViaGPSSetupFormToOpen, zalriViaGPSSetupFormToClose.mainMenuForm,
					sChosenText, zalriViaGPSSetupFormToClose.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
			}
			else
			{
				// The new form is shown and activated before the old one is disposed, so the
				// screen is never left without an active form.
				zalriViaGPSSetupFormToOpen.Visible = true;
				zalriViaGPSSetupFormToOpen.Activate();
				zalriViaGPSSetupFormToClose.DisposeAndClose();
			}
		}

		/// <summary>
		/// Chooses which of the two transition tables moves the cursor.
		/// </summary>
		void SetRightWindowToGoToEnum(bool bForward)
		{
			if (bForward)
				SetUpForwardWindowToGoTO();
			else
				SetUpBackWardWindowToGoTO();
		}

		/// <summary>
		/// Forward order: ChooseTypeOfWork, Name, ChooseVectorSetup, first point, then either the
		/// second point for TwoPoints or grade and direction for Point_Direction_AndGrade. Both
		/// paths then go through wall grade and height to bottom before reaching Summary.
		/// </summary>
		void SetUpForwardWindowToGoTO()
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
					// For File nothing is set, so the cursor stays on ChooseHowToGetCoordinate_1
					// and that form opens again.
					switch (gps_Profile.wayToChooseFirstPoint)
					{
						case WayToChoosePoint.File:
							break;
						case WayToChoosePoint.Type:
							formToGoToEnum = PossibleForms.CoordinateForm_1;
							break;
						case WayToChoosePoint.Bucket:
							formToGoToEnum = PossibleForms.Use_BucketForm_1;
							break;
					}
					break;
				// A bucket point always goes on to a height entry, which lowers the bucket Z to
				// the profile point.
				case PossibleForms.Use_BucketForm_1:
					formToGoToEnum = PossibleForms.DiggingHeightForm_1;
					break;
				// Typed coordinates and bucket-plus-height end at the same place. Which way comes
				// next depends only on the setup type.
				case PossibleForms.CoordinateForm_1:
				case PossibleForms.DiggingHeightForm_1:
					switch (gps_Profile.typeOfVectorSetup)
					{
						case TypeOfVectorSetup.TwoPoints:
							formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
							break;
						case TypeOfVectorSetup.Point_Direction_AndGrade:
							formToGoToEnum = PossibleForms.ProfileGrade;
							break;
					}
					break;
				case PossibleForms.ChooseHowToGetCoordinate_2:
					switch (gps_Profile.wayTooChooseSecondPoint)
					{
						case WayToChoosePoint.File:
							break;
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
				// After the second point the two-points path joins the shared tail at wall grade.
				case PossibleForms.CoordinateForm_2:
				case PossibleForms.DiggingHeightForm_2:
					formToGoToEnum = PossibleForms.ProfileSideGrade;
					break;
				case PossibleForms.ProfileGrade:
					formToGoToEnum = PossibleForms.ProfileDirection;
					break;
				case PossibleForms.ProfileDirection:
					formToGoToEnum = PossibleForms.ProfileSideGrade;
					break;
				case PossibleForms.ProfileSideGrade:
					formToGoToEnum = PossibleForms.ProfileHeightProfileBottom;
					break;
				case PossibleForms.ProfileHeightProfileBottom:
					formToGoToEnum = PossibleForms.Summary;
					break;
				// Covers Summary and all Enter* steps. After editing a single value the user goes
				// straight back to Summary, and GoToRightForm turns that into EnterProject for a
				// saved project.
				default:
					formToGoToEnum = PossibleForms.Summary;
					break;
			}
		}

		/// <summary>
		/// Draws the illustration for the current step. bPluss chooses between the positive and
		/// negative picture, except for direction, which has a single picture. Other steps draw
		/// nothing.
		/// </summary>
		public override void DrawRightPicture(System.Drawing.Graphics gIncoming, bool bPluss, ZalriViaProjectsValues proval)
		{
			switch (formToGoToEnum)
			{
				case PossibleForms.ProfileSideGrade:
				case PossibleForms.EnterProfileSideGrade:
					if (bPluss)
						mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.Profile_PosAngle_Illustration_340x250(),
						gIncoming);
					else
						mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.Profile_NegAngle_Illustration_340x250(),
						gIncoming);
					break;
				case PossibleForms.DiggingHeightForm_1:
				case PossibleForms.DiggingHeightForm_2:
					if (bPluss)
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_DepthBucketTip_Illustration_280x250(),
						gIncoming);
					else
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.HorizontalPlane_HeightBucket_Illustration_280x250(),
						gIncoming);
					break;
				case PossibleForms.ProfileHeightProfileBottom:
				case PossibleForms.EnterTrenchHeightTrenchBottom:
					if (bPluss)
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.Profile_UpperVertDist_Illustration_340x250(),
						gIncoming);
					else
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.Profile_LowVertDist_Illustration_340x250(),
						gIncoming);
					break;
				case PossibleForms.ProfileGrade:
				case PossibleForms.EnterProfileGrade:
					if (bPluss)
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_PitchPluss_Illustration_280x250(),
						gIncoming);
					else
						mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_PitchMinus_Illustration_280x250(),
						gIncoming);
					break;
				case PossibleForms.ProfileDirection:
				case PossibleForms.EnterProfileDirection:
					mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.TrenchDirection_640x277(),
					gIncoming);
					break;
			}
		}

		/// <summary>
		/// Header text for the current step. Steps without a case get an empty string.
		/// </summary>
		public override string GetRightText()
		{
			switch (formToGoToEnum)
			{
				case PossibleForms.ChooseHowToGetCoordinate_1:
					return mainMenuForm.allTextStrings.Project_GetFirstcoordinateBy;
				// This step reuses the second-coordinate label as its prompt.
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
				case PossibleForms.ProfileSideGrade:
				case PossibleForms.EnterProfileSideGrade:
					return mainMenuForm.allTextStrings.Digging_GradeZValue;
				case PossibleForms.ProfileDirection:
				case PossibleForms.EnterProfileDirection:
					return mainMenuForm.allTextStrings.Project_Heading;
				case PossibleForms.ProfileGrade:
				case PossibleForms.EnterProfileGrade:
					return mainMenuForm.allTextStrings.Digging_ShowGradeInfo;
				case PossibleForms.ProfileHeightProfileBottom:
				case PossibleForms.EnterTrenchHeightTrenchBottom:
					return mainMenuForm.allTextStrings.Digging_HeightToProfileFloor;
				case PossibleForms.EnterAddLength:
					return mainMenuForm.allTextStrings.Digging_AddLengthEachSide;
			}
			return "";
		}

		/// <summary>
		/// Opens the helper calculator window that fits the current step's unit: signed length,
		/// degrees or percent. Other steps open nothing.
		/// </summary>
		public override void GoToRightCalculator(
			ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming)
		{
			switch (formToGoToEnum)
			{
				case PossibleForms.DiggingHeightForm_1:
				case PossibleForms.DiggingHeightForm_2:
				case PossibleForms.ProfileHeightProfileBottom:
				case PossibleForms.EnterTrenchHeightTrenchBottom:
				case PossibleForms.EnterAddLength:
					// Digging height, height to bottom and added length all use the signed-length
					// calculator with the same value type.
					new PlussMinusCalculatorForm(mainMenuForm, zalriViaFormIncoming,
						calculatorIncoming, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth) { Visible = true }.Activate();
					break;
				case PossibleForms.ProfileSideGrade:
				case PossibleForms.ProfileDirection:
				case PossibleForms.EnterProfileSideGrade:
				case PossibleForms.EnterProfileDirection:
					new ConvertToDegreesCalculatorForm(mainMenuForm,
						zalriViaFormIncoming, calculatorIncoming, false,
						ConvertToDegreesCalculatorForm.TypeOfValue.Direction) { Visible = true }.Activate();
					break;
				// Grade is entered through the percent converter.
				case PossibleForms.ProfileGrade:
				case PossibleForms.EnterProfileGrade:
					new ConvertToPercentCalculator(mainMenuForm,
							   zalriViaFormIncoming, calculatorIncoming, false,
							   ConvertToPercentCalculator.TypeOfValue.SlopeZ) { Visible = true }.Activate();
					break;
			}
		}

		/// <summary>
		/// Returns the mode text for the current machine. It does not depend on the step.
		/// </summary>
		public override string GetRightTracking()
		{
			return mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
		}

		#region BackWardDoing
		/// <summary>
		/// Reverse of the forward table. A few moves depend on how each point was chosen, so the
		/// stored WayToChoosePoint values must already be set when going back.
		/// </summary>
		void SetUpBackWardWindowToGoTO()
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
				// From the first bucket step, Back goes to ChooseVectorSetup.
				case PossibleForms.Use_BucketForm_1:
					formToGoToEnum = PossibleForms.ChooseVectorSetup;
					break;
				case PossibleForms.CoordinateForm_1:
					switch (gps_Profile.wayToChooseFirstPoint)
					{
						case WayToChoosePoint.File:
							break;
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
				// Back from the second point choice uses how the first point was chosen. Bucket
				// returns to its height step, and Type returns to coordinate entry. For File no
				// case matches, so the cursor stays put.
				case PossibleForms.ChooseHowToGetCoordinate_2:
					switch (gps_Profile.wayToChooseFirstPoint)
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
					switch (gps_Profile.wayTooChooseSecondPoint)
					{
						case WayToChoosePoint.File:
							break;
						case WayToChoosePoint.Bucket:
							formToGoToEnum = PossibleForms.Use_BucketForm_2;
							break;
						case WayToChoosePoint.Type:
							formToGoToEnum = PossibleForms.ChooseHowToGetCoordinate_2;
							break;
					}
					break;
				// Wall grade goes back to whichever step came before it: the second point entry
				// for TwoPoints, or direction for Point_Direction_AndGrade.
				case PossibleForms.ProfileSideGrade:
					switch (gps_Profile.typeOfVectorSetup)
					{
						case TypeOfVectorSetup.TwoPoints:
							switch (gps_Profile.wayTooChooseSecondPoint)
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
							formToGoToEnum = PossibleForms.ProfileDirection;
							break;
					}
					break;
				case PossibleForms.ProfileDirection:
					formToGoToEnum = PossibleForms.ProfileGrade;
					break;
				// Grade always goes back to CoordinateForm_1, whatever way the first point was
				// chosen.
				case PossibleForms.ProfileGrade:
					formToGoToEnum = PossibleForms.CoordinateForm_1;
					break;
				case PossibleForms.ProfileHeightProfileBottom:
					formToGoToEnum = PossibleForms.ProfileSideGrade;
					break;
				// Summary, the Enter* steps and ChooseTypeOfWork all go to Summary when moving
				// back.
				default:
					formToGoToEnum = PossibleForms.Summary;
					break;
			}
		}

		#endregion

		/// <summary>
		/// Stores a calculator value in the field for the current step. Steps without a case ignore
		/// it.
		/// </summary>
		public override void TemporarySetRightValue(double ValueIncoming)
		{
			// Most fields are stored as float. The digging height cases below use the double value
			// directly.
			float fValueIncoming = Convert.ToSingle(ValueIncoming);

			switch (formToGoToEnum)
			{
				case PossibleForms.ProfileDirection:
				case PossibleForms.EnterProfileDirection:
					gps_Profile.Direction = fValueIncoming;
					return;
				case PossibleForms.ProfileGrade:
				case PossibleForms.EnterProfileGrade:
					gps_Profile.Grade = fValueIncoming;
					return;
				case PossibleForms.ProfileSideGrade:
				case PossibleForms.EnterProfileSideGrade:
					gps_Profile.WallGrade = fValueIncoming;
					return;
				// The entered height is taken off the base Z. For example, a base Z of 12.5 with
				// 1.2 entered gives FirstPoint.Z = 11.3, and entering 1.0 later gives 11.5, not
				// 10.3.
				case PossibleForms.DiggingHeightForm_1:
					gps_Profile.FirstPoint.Z = dBaseZ_1 -
						ValueIncoming;
					return;
				case PossibleForms.DiggingHeightForm_2:
					gps_Profile.SecondCoordinate.Z = dBaseZ_2 -
						ValueIncoming;
					return;
				case PossibleForms.ProfileHeightProfileBottom:
				case PossibleForms.EnterTrenchHeightTrenchBottom:
					gps_Profile.HeightToBottom = fValueIncoming;
					return;
				case PossibleForms.EnterAddLength:
					gps_Profile.fMetersToAddEachEnd = fValueIncoming;
					return;
			}
		}

		/// <summary>
		/// Records how a point will be chosen, but only in the two choose steps. The forward and
		/// backward tables branch on these fields.
		/// </summary>
		public override void TemporarySetRightValue(WayToChoosePoint ValueIncoming)
		{
			switch (formToGoToEnum)
			{
				case PossibleForms.ChooseHowToGetCoordinate_1:
					gps_Profile.wayToChooseFirstPoint = ValueIncoming;
					return;
				case PossibleForms.ChooseHowToGetCoordinate_2:
					gps_Profile.wayTooChooseSecondPoint = ValueIncoming;
					return;
			}
		}

		/// <summary>
		/// Sets the setup type in any step. The summary row mapping, list building and transition
		/// tables all branch on it.
		/// </summary>
		public override void TemporarySetRightValue(TypeOfVectorSetup ValueIncoming)
		{
			gps_Profile.typeOfVectorSetup = ValueIncoming;
		}

		/// <summary>
		/// Stores a whole point for the current first-point or second-point step. It also resets
		/// that point's base Z, so later height entries measure from this new point.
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
					gps_Profile.FirstPoint = ValueIncoming;
					dBaseZ_1 = ValueIncoming.Z;
					return;
				case PossibleForms.Use_BucketForm_2:
				case PossibleForms.CoordinateForm_2:
				case PossibleForms.EnterCoordinateForm_2_X:
				case PossibleForms.EnterCoordinateForm_2_Y:
				case PossibleForms.EnterCoordinateForm_2_Z:
					gps_Profile.SecondCoordinate = ValueIncoming;
					dBaseZ_2 = ValueIncoming.Z;
					return;
			}
		}

		/// <summary>
		/// Creates and saves a new project, but only from the Summary step. In any other step it
		/// returns false and writes nothing.
		/// </summary>
		public override bool StoreValuesToDisk(ZalriViaForm zalriViaFormIncoming)
		{
			if (formToGoToEnum == PossibleForms.Summary)
			{
				// An existing name is rejected with an error form, and nothing is written.
				if (mainMenuForm.zalriViaProjectSettingsIO.DoesProjectAlreadyExist(
					  zalriViaProjectValues.sProjectName))
				{
					new GeneralErrorForm(zalriViaFormIncoming,
						ErrorState.ProjectNameAlreadyExists) { Visible = true }.Activate();
					return false;
				}
				else
				{
					// The project entry is created first, then the digging mode is set to Profile,
					// then the profile values are written under the same name. The final write
					// needs the project to exist.
					mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(zalriViaProjectValues.sProjectName,
						zalriViaProjectValues.diggingModes_ZalriViaGPS,
						gps_Profile.FirstPoint, mainMenuForm, false,
						SourceOfProjectFile.MadeInZalriVia, 0L, DateTime.Now);
					mainMenuForm.zalriViaProjectSettingsIO.WriteDiggingModeZalriViaGPS(zalriViaProjectValues.sProjectName,
				DiggingModes_ZalriViaGPS.Profile);
					mainMenuForm.zalriViaProjectSettingsIO.WriteProfileStruct(
						zalriViaProjectValues.sProjectName, gps_Profile, mainMenuForm);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Writes the profile over the project stored under the current name without checking
		/// whether the name exists, and returns the result of the write. InitializeWindowToGoTo
		/// calls it on a forward move into EnterProject.
		/// </summary>
		public bool StoreValuesToDisk()
		{
			return mainMenuForm.zalriViaProjectSettingsIO.WriteProfileStruct(
				zalriViaProjectValues.sProjectName, gps_Profile, mainMenuForm);
		}


	}

}
