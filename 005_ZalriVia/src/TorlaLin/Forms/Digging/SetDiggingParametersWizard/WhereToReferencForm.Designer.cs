using System;using System.Windows.Forms;using System.Drawing;using TorlaLin.Forms.MainMenu;using TorlaLin.ApplicationHelpers;using TorlaLin.DrawingClasses.GraphicClasses;using TorlaLin.Controls;using TorlaLin.Configs;using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;using TorlaLin.ApplicationHelpers.StaticMethods;using TorlaLin.DrawingClasses.MathClasses;using TorlaLin.Enums;
using ZalriVia;

namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
	public class WhereToReferencForm : ZalriViaForm
	{
		#region  Variables
		PictureBoxButton BackButton, NextButton, InfoButton;
		private bool bLaserSensorInSystem;

		OneColumnListBox listBox;

		SetParametersTemporarilyClass setParametersTempClass;
		Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
		PreviousForm previousFormEnum;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor  and Methodes using Constructor
		public WhereToReferencForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTempClassIncoming, PreviousForm previousFormIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
			setParametersTempClass = setParametersTempClassIncoming;
			previousFormEnum = previousFormIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();

			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

			NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
			NextButton.Pressed += new EventHandler(NextButton_Pressed);

			InfoButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
			InfoButton.Pressed += new EventHandler(InfoButton_Pressed);
			listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_Reference, "", mainMenuForm);
			listBox.AddItem(mainMenuForm.allTextStrings.Digging_ExcavatorSideOfCanal);
			listBox.AddItem(mainMenuForm.allTextStrings.Digging_OtherSideOfCanal);
			listBox.SelectedIndex = 0;
		}
		#endregion

		private void InfoButton_Pressed(object sender, EventArgs e)
		{
			Visible = false;

			bool thereIsHeighOnReferenceSide = false;

			if (setParametersTempClass.ReferenceMode == mainMenuForm.ex.DiggingReferenceModeLaser)
				thereIsHeighOnReferenceSide = true;

			Standard_InfoWPictureForm InfoForm = new Standard_InfoWPictureForm(mainMenuForm, this, topLevelDiggingModeEnum, listBox.SelectedIndex, listBox, thereIsHeighOnReferenceSide);
			InfoForm.Visible = true;
			InfoForm.Activate();
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;

			int whichItemWasChosen = listBox.SelectedIndex;

			switch (whichItemWasChosen)
			{
				case 0:
					setParametersTempClass.ReferenceOnExcavatorSide = true;
					break;
				case 1:
					setParametersTempClass.ReferenceOnExcavatorSide = false;
					break;

				default:
					break;
			}

			if (setParametersTempClass.UseHeights == true)
			{
				ReferenceHeightWhenJustHeightsForm referenceHeightWhenJustHeightsForm = new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTempClass, previousFormEnum);
				TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, referenceHeightWhenJustHeightsForm, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
				tellThingsHaveBeenChosenForm.Visible = true;
				tellThingsHaveBeenChosenForm.Activate();
				DisposeAndClose();
			}
			else
			{
				SetDiggingHeightForm setDiggingHeightForm = new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTempClass, previousFormEnum);
				TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, setDiggingHeightForm, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
				tellThingsHaveBeenChosenForm.Visible = true;
				tellThingsHaveBeenChosenForm.Activate();
				DisposeAndClose();
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			switch (previousFormEnum)
			{
				case PreviousForm.mainMenu:
				case PreviousForm.diggingPreparationForm:
				case PreviousForm.newDiggingsSettingsWizard:
					Enabled = false;
					if (bLaserSensorInSystem == true)
					{
						ChangeReferenceModeForm prevForm = new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTempClass, previousFormEnum);
						prevForm.Visible = true;
						prevForm.Activate();
					}
					else
					{
						ChangeDiggingModeForm prevForm = new ChangeDiggingModeForm(mainMenuForm, topLevelDiggingModeEnum, 0, previousFormEnum, "");
						prevForm.Visible = true;
						prevForm.Activate();
					}
					DisposeAndClose();
					break;
			}
		}
		
		public override void DisposeAndClose()
		{
			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);

			if (NextButton != null)
				NextButton.Pressed -= new EventHandler(NextButton_Pressed);

			if (InfoButton != null)
				InfoButton.Pressed -= new EventHandler(InfoButton_Pressed);


			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();

			if (BackButton != null)
				BackButton.Dispose();

			if (NextButton != null)
				NextButton.Dispose();

			if (listBox != null)
				listBox.Dispose();

			if (InfoButton != null)
				InfoButton.Dispose();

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
			Name = "WhereToReferencForm";
			Text = "WhereToReferencForm";
			ResumeLayout(false);
		}
	}
}
