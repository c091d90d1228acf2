using System;using System.Windows.Forms;using System.Drawing;using TorlaLin.Forms.MainMenu;using TorlaLin.DrawingClasses.GraphicClasses;using TorlaLin.Controls;using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;using TorlaLin.Enums;
using ZalriVia;
using ZalriVia.Presentation.Components;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
	public class TrenchOffsetOffsetForm : ZalriViaForm
	{
		#region  Variables
		PictureBoxButton BackButton, SaveButton;
		Calculator calculator;
		PreviousForm previousForm;
		Possible_Projects_OneDTwoD possible_Projects_OneDTwoD;
		SetParametersTemporarilyClass setParametersTemporarilyClass;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor  and Methodes using Constructor
		public TrenchOffsetOffsetForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTemporarilyClassIncoming, PreviousForm previousFormEnumIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			previousForm = previousFormEnumIncoming;
			possible_Projects_OneDTwoD = topLevelDiggingModeEnumIncoming;
			setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;

			AddControlsAndCreateObjects();
		}

		public TrenchOffsetOffsetForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, PreviousForm previousFormEnumIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			previousForm = previousFormEnumIncoming;
			possible_Projects_OneDTwoD = topLevelDiggingModeEnumIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			calculator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
			mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_SidewaysOffsetFromReferencePoint, Graphics_ZalriViaForm);
			DrawPicture(true);

			if (previousForm == PreviousForm.MainMenuFormWizard || previousForm == PreviousForm.DiggingSettingsWizard || previousForm == PreviousForm.newDiggingsSettingsWizard)
			{
				SaveButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
				BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
			}
			else
			{
				SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
				BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
			}

			SaveButton.Pressed += new EventHandler(SaveButton_Pressed);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			calculator.PlussButtonPressed += calculator_PlussButtonPressed;
			calculator.MinusButtonPressed += calculator_MinusButtonPressed;
		}

		private void calculator_MinusButtonPressed(object sender, EventArgs e)
		{
			DrawPicture(false);
		}

		private void calculator_PlussButtonPressed(object sender, EventArgs e)
		{
			DrawPicture(true);
		}


		private void DrawPicture(bool positive)
		{
			var trenchDirection = new Bitmap (width: 640, height: 277);
			var pictureTrenchGraphicsThenDrawPict = Graphics.FromImage(image: trenchDirection);
			pictureTrenchGraphicsThenDrawPict.DrawImage(image: ImageFileRetriever.TrenchDirection_640x277(), x: 0, y: 0);


			int y_Value = 130;

			#region Draw Red Line Across Screen
			Point point1 = new Point(0, y_Value);
			Point point2 = new Point(640, y_Value);
			pictureTrenchGraphicsThenDrawPict.DrawLine(new Pen(Color.Red, 2f), point1.X, point1.Y, point2.X, point2.Y);
			#endregion

			if (positive == true)
			{
				pictureTrenchGraphicsThenDrawPict.DrawLine(new Pen(Color.Red, 2f), 0, 25, 640, 25);

				mainMenuForm.gmc.graphBitmapMet.DrawStandingRedArrow(new Point (x: 100, y: 25), new Point (x: 100, y: point1.Y), pictureTrenchGraphicsThenDrawPict);
			}
			else
			{
				pictureTrenchGraphicsThenDrawPict.DrawLine(new Pen(Color.Red, 2f), 0, 250, 640, 250);

				mainMenuForm.gmc.graphBitmapMet.DrawStandingRedArrow(new Point (x: 100, y: point1.Y), new Point (x: 100, y: 250), pictureTrenchGraphicsThenDrawPict);
			}


			mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(trenchDirection, Graphics_ZalriViaForm);

			PictureBox_ZalriViaForm.Refresh();
			pictureTrenchGraphicsThenDrawPict.Dispose();
			trenchDirection.Dispose();
		}

		#endregion

		private void SaveButton_Pressed(object sender, EventArgs e)
		{
			switch (previousForm)
			{
				case PreviousForm.MainMenuFormWizard:
				case PreviousForm.DiggingSettingsWizard:
				case PreviousForm.newDiggingsSettingsWizard:
					if (calculator.EnteredNumberIsZero == true)
						calculator.Text = "0";

					setParametersTemporarilyClass.OffsetToMiddleOfTrenchTrenchWithOffset = calculator.Text;

					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue);
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.TrenchWidthValue);
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.TrenchSideGradeValue);
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.CompassDirectionValue);
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);

					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(15, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DistanceProfileStartToProfileFloor);
					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(16, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.OffsetToMiddleOfTrenchTrenchWithOffset);

					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

					DiggingSettingsForm mainFormLast = new DiggingSettingsForm(mainMenuForm, 0,previousForm, possible_Projects_OneDTwoD);
					mainFormLast.Visible = true;
					mainFormLast.Activate();
					break;

				default:
					if (calculator.EnteredNumberIsZero == true)
						calculator.Text = "0";

					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(16, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);

					DiggingSettingsForm mainForm = new DiggingSettingsForm(mainMenuForm, 0, possible_Projects_OneDTwoD);
					mainForm.Visible = true;
					mainForm.Activate();
					DisposeAndClose();
					break;
			}
			DisposeAndClose();
		}


		private void BackButton_Pressed(object sender, EventArgs e)
		{
			switch (previousForm)
			{
				case PreviousForm.MainMenuFormWizard:
				case PreviousForm.DiggingSettingsWizard:
				case PreviousForm.newDiggingsSettingsWizard:
					TrenchOffsetHeightForm mainForm = new TrenchOffsetHeightForm(mainMenuForm, possible_Projects_OneDTwoD, setParametersTemporarilyClass, previousForm);
					mainForm.Visible = true;
					mainForm.Activate();
					break;

				default:
					DiggingSettingsForm digSetCont = new DiggingSettingsForm(mainMenuForm, 0, previousForm, possible_Projects_OneDTwoD);
					digSetCont.Visible = true;
					digSetCont.Activate();
					break;
			}
			DisposeAndClose();
		}

		public override void DisposeAndClose()
		{
			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);

			if (SaveButton != null)
				SaveButton.Pressed -= new EventHandler(SaveButton_Pressed);

			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();

			if (BackButton != null)
				BackButton.Dispose();

			if (SaveButton != null)
				SaveButton.Dispose();

			if (calculator != null)
				calculator.Dispose();

			UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new Size(638, 455);
			Name = "TrenchOffsetOffsetForm";
			Text = "TrenchOffsetOffsetForm";
			ResumeLayout(false);
		}
	}
}
