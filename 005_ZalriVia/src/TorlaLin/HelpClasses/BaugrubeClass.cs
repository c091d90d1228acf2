/*
 * Holds the state of a pit-digging project while it is entered in a step-by-step wizard or edited
 * afterwards. The field whereInSequence names the current step. StepForward and
 * StepBackWardAndRemove move it, and the calculator and coordinate forms read it back through the
 * Get/Set helper methods to choose their heading, text, picture, calculator and where an entered
 * value is stored. Persistence goes through mainMenuForm's project settings IO, which receives
 * this object itself. Forms share one instance, so they must set the step before asking for
 * step-dependent values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ZalriVia;
using ZalriVia.Business.Kinematics;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Text;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.HelpClasses
{
	/// <summary>
	/// Editable values for one pit: a safety margin, pit height, pit grade, one shared height and a
	/// list of corner coordinates.
	/// </summary>
	public class BaugrubeClass
	{
		/// <summary>
		/// Supplies text strings, calculators, drawing helpers and project IO to every method
		/// below.
		/// </summary>
		private MainMenuForm mainMenuForm;

		private List<dVector3> coordinates = new List<dVector3>();

		/// <summary>
		/// Zero-based index of the coordinate edited outside the wizard; used for the heading and
		/// the displayed coordinate.
		/// </summary>
		private int coordinateChosen = 0;

		private float safetyMargin;

		private double pitHeight;

		private double pitGrade;

		/// <summary>
		/// Starts at 15 until set through TopExtension.
		/// </summary>
		private float topExtension = 15f;

		/// <summary>
		/// Single height entered in the HeightCoordinates step, kept apart from the Coordinates
		/// list.
		/// </summary>
		private double heightOfCoordinates;

		/// <summary>
		/// Starts at the first step, so the wizard's first StepForward moves straight to PitGrade.
		/// </summary>
		private WhereInSequenceEnum whereInSequence = WhereInSequenceEnum.SafetyMargin;

		public float TopExtension
		{
			get
			{
				return topExtension;
			}
			set
			{
				topExtension = value;
			}
		}

		public int CoordinateChosen
		{
			get
			{
				return coordinateChosen;
			}
			set
			{
				coordinateChosen = value;
			}
		}

		public WhereInSequenceEnum WhereInSequence
		{
			get
			{
				return whereInSequence;
			}
			set
			{
				whereInSequence = value;
			}
		}

		public List<dVector3> Coordinates
		{
			get
			{
				return coordinates;
			}
			set
			{
				coordinates = value;
			}
		}

		public BaugrubeClass(MainMenuForm mainMenuForm)
		{
			this.mainMenuForm = mainMenuForm;
		}

		public bool IsWizardFinished()
		{
			return false;
		}

		/// <summary>
		/// Advances the wizard one step and opens the form for the new step. Outside the wizard it
		/// saves and returns to the overview form.
		/// </summary>
		public void StepForward(ZalriViaProjectsValues zalriViaProjectsValues, bool forward, bool wizard)
		{
			if (wizard)
			{
				// The increment stops at Coordinates, so repeated forward steps keep asking for
				// more coordinates. Finished is reached only by setting WhereInSequence to it.
				if ((whereInSequence != WhereInSequenceEnum.Coordinates) && (whereInSequence != WhereInSequenceEnum.Finished))
				{
					// Relies on the enum's numeric order: SafetyMargin(1) becomes PitGrade(2),
					// then PitHeight(3), HeightCoordinates(4) and Coordinates(5).
					whereInSequence++;
				}
				switch (whereInSequence)
				{
					case WhereInSequenceEnum.PitGrade:
					case WhereInSequenceEnum.PitHeight:
					case WhereInSequenceEnum.SafetyMargin:
						new BaugrubeCalculatorForm(zalriViaProjectsValues, this, true) { Visible = true }.Activate();
						break;
					case WhereInSequenceEnum.Finished:
						SaveBaugrube(zalriViaProjectsValues, wizard);
						new EnterBaugrubeForm(mainMenuForm, ToGoToWhenBackPushed.ProjectsForm, zalriViaProjectsValues.sProjectName, zalriViaProjectsValues.toReturnTo, wizard) { Visible = true }.Activate();
						break;
					// Covers HeightCoordinates and Coordinates, which both use the coordinate
					// entry form.
					default:
						new SetCoordinatesBaugrubeForm(mainMenuForm, zalriViaProjectsValues, this, forward, wizard) { Visible = true }.Activate();
						break;
				}
			}
			else
			{
				SaveBaugrube(zalriViaProjectsValues, wizard);
				new EnterBaugrubeForm(mainMenuForm, ToGoToWhenBackPushed.ProjectsForm, zalriViaProjectsValues.sProjectName, zalriViaProjectsValues.toReturnTo, wizard) { Visible = true }.Activate();
			}
		}

		/// <summary>
		/// Steps the wizard back. While on Coordinates, it first removes entered coordinates one at
		/// a time, newest first.
		/// </summary>
		public void StepBackWardAndRemove(ZalriViaProjectsValues zalriViaProjectsValues, bool forward, bool wizard)
		{
			if (wizard)
			{
				// With two coordinates on the Coordinates step, the step stays and one coordinate
				// is removed per call. Once the list is empty, the step drops to
				// HeightCoordinates.
				if ((whereInSequence != WhereInSequenceEnum.Coordinates) || (Coordinates.Count <= 0))
				{
					whereInSequence--;
				}
				// This also holds when stepping back from Finished to Coordinates, so the last
				// coordinate is removed then as well.
				if (whereInSequence == WhereInSequenceEnum.Coordinates)
				{
					Coordinates.RemoveAt(Coordinates.Count - 1);
				}
				switch (whereInSequence)
				{
					case WhereInSequenceEnum.PitGrade:
					case WhereInSequenceEnum.PitHeight:
					case WhereInSequenceEnum.SafetyMargin:
						new BaugrubeCalculatorForm(zalriViaProjectsValues, this, wizard) { Visible = true }.Activate();
						break;
					case WhereInSequenceEnum.Coordinates:
					case WhereInSequenceEnum.HeightCoordinates:
						new SetCoordinatesBaugrubeForm(mainMenuForm, zalriViaProjectsValues, this, false, wizard) { Visible = true }.Activate();
						break;
					// Reached after stepping back from SafetyMargin(1) to 0, which has no named
					// member, so the wizard returns to the project name form.
					default:
						new ProjectNameForm(zalriViaProjectsValues) { Visible = true }.Activate();
						break;
				}
			}
			else
			{
				new EnterBaugrubeForm(mainMenuForm, ToGoToWhenBackPushed.ProjectsForm, zalriViaProjectsValues.sProjectName, zalriViaProjectsValues.toReturnTo, wizard) { Visible = true }.Activate();
			}
		}

		/// <summary>
		/// Only the height step asks for Z; every other step takes X and Y.
		/// </summary>
		public CoordinateCalculatorForm.CoordinateCalcFormMode SetCoordinateCalcMode()
		{
			if (whereInSequence == WhereInSequenceEnum.HeightCoordinates)
			{
				return CoordinateCalculatorForm.CoordinateCalcFormMode.OnlyZ;
			}
			return CoordinateCalculatorForm.CoordinateCalcFormMode.OnlyXY;
		}

		/// <summary>
		/// In the wizard the number shown is the next coordinate to add: with 2 entered it reads 3.
		/// Otherwise CoordinateChosen is shown one-based.
		/// </summary>
		public string SetHeading(bool wizard)
		{
			if (whereInSequence == WhereInSequenceEnum.HeightCoordinates)
			{
				return mainMenuForm.allTextStrings.Digging_Height;
			}
			if (wizard)
			{
				return mainMenuForm.allTextStrings.Project_Coordinate + " " + Convert.ToString(Coordinates.Count + 1);
			}
			return mainMenuForm.allTextStrings.Project_Coordinate + " " + Convert.ToString(CoordinateChosen + 1);
		}

		public string GetCalculatorHeadingText()
		{
			switch (whereInSequence)
			{
				case WhereInSequenceEnum.SafetyMargin:
					return mainMenuForm.allTextStrings.Digging_Margin;
				case WhereInSequenceEnum.PitHeight:
					return mainMenuForm.allTextStrings.Digging_Height;
				case WhereInSequenceEnum.PitGrade:
					return mainMenuForm.allTextStrings.Digging_ShowGradeInfo;
			}
			return mainMenuForm.allTextStrings.Digging_Margin;
		}

		/// <summary>
		/// Lengths are formatted with three decimals and the grade with two. Any other step falls
		/// back to the safety margin.
		/// </summary>
		public string GetCalculatorText()
		{
			switch (whereInSequence)
			{
				case WhereInSequenceEnum.SafetyMargin:
					return SafetyMargin.ToString("F3");
				case WhereInSequenceEnum.PitHeight:
					return PitHeight.ToString("F3");
				case WhereInSequenceEnum.PitGrade:
					return PitGrade.ToString("F2");
			}
			return SafetyMargin.ToString("F3");
		}

		public double PitHeight
		{
			get
			{
				return pitHeight;
			}
			set
			{
				pitHeight = value;
			}
		}

		public double PitGrade
		{
			get
			{
				return pitGrade;
			}
			set
			{
				pitGrade = value;
			}
		}

		public double HeightOfCoordinates
		{
			get
			{
				return heightOfCoordinates;
			}
			set
			{
				heightOfCoordinates = value;
			}
		}

		public float SafetyMargin
		{
			get
			{
				return safetyMargin;
			}
			set
			{
				safetyMargin = value;
			}
		}

		/// <summary>
		/// Steps without a calculator value leave all fields unchanged.
		/// </summary>
		public void SetCalculatorValue(string valueToStore)
		{
			switch (whereInSequence)
			{
				case WhereInSequenceEnum.SafetyMargin:
					SafetyMargin = valueToStore.ToSingle();
					break;
				case WhereInSequenceEnum.PitHeight:
					PitHeight = valueToStore.ToDoubleFull();
					break;
				case WhereInSequenceEnum.PitGrade:
					PitGrade = valueToStore.ToDoubleFull();
					break;
			}
		}

		/// <summary>
		/// Margin and height are lengths and use the meter calculator; the grade uses the angle
		/// calculator.
		/// </summary>
		public Calculator GetRightCalculator(ZalriViaForm zalriViaForm)
		{
			switch (whereInSequence)
			{
				case WhereInSequenceEnum.SafetyMargin:
				case WhereInSequenceEnum.PitHeight:
					return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaForm);
				case WhereInSequenceEnum.PitGrade:
					return mainMenuForm.gmc.calculatorMet.GetRegularAngleCalculator(zalriViaForm);
			}
			return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaForm);
		}

		public Bitmap GetCalculatorPicture()
		{
			switch (whereInSequence)
			{
				case WhereInSequenceEnum.SafetyMargin:
					{
						// Marks the margin on the reference picture with a red arrow between x=140
						// and x=240 at y=380, plus a 40 px tall red bar at each end (y 360 to
						// 400).
						var drawnImager = ImageFileRetriever.Profile_Ref_DistanceToEdge_540x395();
						var drawHere = Graphics.FromImage(drawnImager);
						var point = new Point(240, 380);
						var pointX = new Point(140, 380);
						mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(point, pointX, drawHere);
						drawHere.DrawLine(new Pen(Color.Red), point.X, point.Y - 20, point.X, point.Y + 20);
						drawHere.DrawLine(new Pen(Color.Red), pointX.X, pointX.Y - 20, pointX.X, pointX.Y + 20);
						// Only the Graphics is released; the caller gets the bitmap.
						drawHere.Dispose();
						return drawnImager;
					}
				case WhereInSequenceEnum.PitHeight:
					return ImageFileRetriever.Canal_Low_Illustration_480x360();
				case WhereInSequenceEnum.PitGrade:
					return ImageFileRetriever.Profile_PosAngle_Illustration_340x250();
			}
			return ImageFileRetriever.Canal_Low_Illustration_480x360();
		}

		/// <summary>
		/// In wizard mode the project is created first, positioned by Coordinates[0], so at least
		/// one coordinate must exist. The pit data and mode are then written and the project is
		/// stored.
		/// </summary>
		public void SaveBaugrube(ZalriViaProjectsValues zalriViaProjectsValues, bool wizard)
		{
			if (wizard)
			{
				mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(zalriViaProjectsValues.sProjectName, DiggingModes_ZalriViaGPS.Baugrube, Coordinates[0], mainMenuForm, true, SourceOfProjectFile.MadeInZalriVia, 0L, DateTime.Now);
			}
			mainMenuForm.zalriViaProjectSettingsIO.WriteDiggingModeZalriViaGPS(zalriViaProjectsValues.sProjectName, DiggingModes_ZalriViaGPS.Baugrube);
			mainMenuForm.zalriViaProjectSettingsIO.WriteBaugrubeStruct(zalriViaProjectsValues.sProjectName, this, mainMenuForm);
			mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentProject(zalriViaProjectsValues.sProjectName, mainMenuForm, false);
		}

		public bool SetCalculatorButtonVisible()
		{
			if (whereInSequence == WhereInSequenceEnum.PitGrade)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Replaces every coordinate with dVector3.Subtract of it and the given vector, in place.
		/// HeightOfCoordinates is not touched.
		/// </summary>
		public void WithDrawValueToSubtract(dVector3 dVector3)
		{
			for (int i = 0; i < coordinates.Count; i++)
			{
				coordinates[i] = dVector3.Subtract(coordinates[i], dVector3);
			}
		}

		/// <summary>
		/// The row order (coordinate count, margin, height, grade) matches the indexes that
		/// GoToRightForm handles.
		/// </summary>
		public void PopulateEnterListBox(ref TwoColumnListBox listBox)
		{
			listBox.AddItem(mainMenuForm.allTextStrings.Project_Coordinate);
			listBox.AddItemSecondColum(Convert.ToString(coordinates.Count));
			listBox.AddItem(mainMenuForm.allTextStrings.Digging_Margin);
			listBox.AddItemSecondColum(SafetyMargin.ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			listBox.AddItem(mainMenuForm.allTextStrings.Digging_Height);
			listBox.AddItemSecondColum(PitHeight.ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
			listBox.AddItem(mainMenuForm.allTextStrings.Digging_ShowGradeInfo);
			listBox.AddItemSecondColum(PitGrade.ToString("F2") + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
			listBox.SelectedIndex = 0;
		}

		public void GoToRightForm(int selectedIndex, EnterBaugrubeForm enterBaugrubeForm)
		{
			switch (selectedIndex)
			{
				// The coordinate row opens the coordinate list of the current project rather than
				// a calculator.
				case 0:
					{
						new BaugrubeCoordinatesForm(mainMenuForm, ToGoToWhenBackPushed.DiggingWindow, mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, ZalriViaProjectsValues.ToReturnTo.EnterProject) { Visible = true }.Activate();
						break;
					}
				case 1:
					{
						// Sets the step before building the form, because the calculator form
						// reads its heading, text and picture from the step.
						whereInSequence = WhereInSequenceEnum.SafetyMargin;
						var baugrubeCalculatorForm =
							   new BaugrubeCalculatorForm(
								   new ZalriViaProjectsValues(ZalriViaProjectsValues.ToReturnTo.EnterProject, ToGoToWhenBackPushed.ProjectsForm, mainMenuForm)
								   {
									   sProjectName = mainMenuForm.zalriViaProjectSettingsIO.CurrentProject
								   }, this, false);
						baugrubeCalculatorForm.Visible = true;
						baugrubeCalculatorForm.Activate();
						break;
					}
				case 2:
					{
						whereInSequence = WhereInSequenceEnum.PitHeight;
						var baugrubeCalculatorForm1 =
							   new BaugrubeCalculatorForm(
								   new ZalriViaProjectsValues(ZalriViaProjectsValues.ToReturnTo.EnterProject, ToGoToWhenBackPushed.ProjectsForm, mainMenuForm)
								   {
									   sProjectName = mainMenuForm.zalriViaProjectSettingsIO.CurrentProject
								   }, this, false);
						baugrubeCalculatorForm1.Visible = true;
						baugrubeCalculatorForm1.Activate();
						break;
					}
				case 3:
					{
						whereInSequence = WhereInSequenceEnum.PitGrade;
						var baugrubeCalculatorForm2 =
							   new BaugrubeCalculatorForm(
								   new ZalriViaProjectsValues(ZalriViaProjectsValues.ToReturnTo.EnterProject, ToGoToWhenBackPushed.ProjectsForm, mainMenuForm)
								   {
									   sProjectName = mainMenuForm.zalriViaProjectSettingsIO.CurrentProject
								   }, this, false);
						baugrubeCalculatorForm2.Visible = true;
						baugrubeCalculatorForm2.Activate();
						break;
					}
				// Leaves the step unchanged, so the calculator opens for whichever step was last
				// set.
				default:
					{
						var baugrubeCalculatorForm3 =
							   new BaugrubeCalculatorForm(
								   new ZalriViaProjectsValues(ZalriViaProjectsValues.ToReturnTo.EnterProject, ToGoToWhenBackPushed.ProjectsForm, mainMenuForm)
								   {
									   sProjectName = mainMenuForm.zalriViaProjectSettingsIO.CurrentProject
								   }, this, false);
						baugrubeCalculatorForm3.Visible = true;
						baugrubeCalculatorForm3.Activate();
						break;
					}
			}
		}

		/// <summary>
		/// On the height step only Z is kept, as the shared height. On any other step the whole
		/// vector is appended.
		/// </summary>
		public void AddCoordinate(dVector3 newVector)
		{
			if (whereInSequence == WhereInSequenceEnum.HeightCoordinates)
			{
				HeightOfCoordinates = newVector.Z;
			}
			else
			{
				Coordinates.Add(newVector);
			}
		}

		/// <summary>
		/// The height is shown as (0, 0, height). Otherwise coordinateChosen must be a valid index
		/// into the list.
		/// </summary>
		public dVector3 GetCoordinateToDisplayInWizard()
		{
			if (whereInSequence == WhereInSequenceEnum.HeightCoordinates)
			{
				return new dVector3(0, 0, HeightOfCoordinates);
			}
			return coordinates[coordinateChosen];
		}

		/// <summary>
		/// Writes only the pit data of the current project, without the mode or store calls that
		/// SaveBaugrube makes.
		/// </summary>
		public void SaveAndContinue()
		{
			mainMenuForm.zalriViaProjectSettingsIO.WriteBaugrubeStruct(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, this, mainMenuForm);
		}

		/// <summary>
		/// Editing a coordinate replaces X and Y but keeps its stored Z. On the height step only
		/// the shared height changes; other steps do nothing.
		/// </summary>
		public void ChangeRightCoordinate(dVector3 newVector, int coordinateToChange)
		{
			switch (whereInSequence)
			{
				case WhereInSequenceEnum.Coordinates:
					coordinates[coordinateToChange] = new dVector3(newVector.X, newVector.Y, coordinates[coordinateToChange].Z);
					break;
				case WhereInSequenceEnum.HeightCoordinates:
					HeightOfCoordinates = newVector.Z;
					break;
			}
		}

		/// <summary>
		/// The numeric values set the wizard order, because StepForward and StepBackWardAndRemove
		/// add or subtract one.
		/// </summary>
		public enum WhereInSequenceEnum
		{
			SafetyMargin = 1,
			PitGrade = 2,
			PitHeight = 3,
			HeightCoordinates = 4,
			Coordinates = 5,
			Finished = 6
		}
	}
}
