using System;
using System.Windows.Forms;
using System.Drawing;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using ZalriVia;
using ZalriVia.Presentation.Components;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
	public class TrenchOffsetHeightForm : ZalriViaForm
	{
		private PictureBoxButton BackButton, SaveButton;
		private Calculator calculator;
		private PreviousForm previousForm;
		private Possible_Projects_OneDTwoD possible_Projects_OneDTwoD;
		private SetParametersTemporarilyClass setParametersTemporarilyClass;
		private System.ComponentModel.IContainer components = null;

		#region Constructor  and Methodes using Constructor
		public TrenchOffsetHeightForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTemporarilyClassIncoming, PreviousForm previousFormEnumIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			previousForm = previousFormEnumIncoming;
			possible_Projects_OneDTwoD = topLevelDiggingModeEnumIncoming;
			setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;

			AddControlsAndCreateObjects();
		}

		public TrenchOffsetHeightForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, PreviousForm previousFormEnumIncoming)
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

			calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
			mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor, Graphics_ZalriViaForm);
			
			mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.Profile_LowVertDist_Illustration_340x250(), Graphics_ZalriViaForm);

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

			BackButton.Pressed += new EventHandler(BackButton_Pressed);
			SaveButton.Pressed += new EventHandler(SaveButton_Pressed);
		}
		#endregion

		private void SaveButton_Pressed(object sender, EventArgs e)
		{
			if (calculator.EnteredNumberIsZero == true)
				calculator.Text = "0";

			switch (previousForm)
			{
				case PreviousForm.MainMenuFormWizard:
				case PreviousForm.DiggingSettingsWizard:
				case PreviousForm.newDiggingsSettingsWizard:
					setParametersTemporarilyClass.DistanceProfileStartToProfileFloor = calculator.Text;
					TrenchOffsetOffsetForm trenchOffsetOffsetForm = new TrenchOffsetOffsetForm(mainMenuForm,possible_Projects_OneDTwoD, setParametersTemporarilyClass, previousForm);
					trenchOffsetOffsetForm.Visible = true;
					trenchOffsetOffsetForm.Activate();
					DisposeAndClose();
					break;

				default:
					if (calculator.EnteredNumberIsZero == true)
						calculator.Text = "0";

					mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(15, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);

					DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(mainMenuForm, 0, possible_Projects_OneDTwoD);
					diggingSettingsForm.Visible = true;
					diggingSettingsForm.Activate();
					DisposeAndClose();
					break;
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			switch (previousForm)
			{
				case PreviousForm.MainMenuFormWizard:
				case PreviousForm.DiggingSettingsWizard:
				case PreviousForm.newDiggingsSettingsWizard:
					CompassDirection compassDirection = new CompassDirection(mainMenuForm, possible_Projects_OneDTwoD, setParametersTemporarilyClass, previousForm);
					compassDirection.Visible = true;
					compassDirection.Activate();
					break;

				default:
					DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(mainMenuForm, 0, previousForm, possible_Projects_OneDTwoD);
					diggingSettingsForm.Visible = true;
					diggingSettingsForm.Activate();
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
			Name = "TrenchOffsetHeightForm";
			Text = "TrenchOffsetHeightForm";
			ResumeLayout(false);
		}
	}
}
