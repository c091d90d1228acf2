/*
 * Lets the user choose which of four directions the wired pitch/roll sensor's arrow faces,
 * preselecting the value stored for the current excavator. The caller's WindowComeFrom value
 * decides the buttons. Wizard entries get a wizard Back and Next, while summary, enter and
 * digging-warning-summary entries get a regular Back and a Save. Saving stores the direction,
 * applies it to the live wired sensor logic and clears the pitch/roll calibrated flag, then opens
 * the next form. Back opens the same next form without saving, and both paths end in
 * DisposeAndClose.
 */
using System;
using System.ComponentModel;

using ZalriVia.Enums;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem;
using TorlaLin.Forms.Sensor.EnterSensor;
using TorlaLin.Sensor;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
namespace ZalriVia.Forms.Settings.Hardware.GPS.NewPositionSystem
{
	public class PitchRollOrientationSettingsForm : ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm
	{
		private TorlaLin.Controls.PictureBoxButton BackButton;

		private TorlaLin.Controls.PictureBoxButton NextButton;

		private OneColumnListBox listbox;

		private System.ComponentModel.IContainer components;

		public PitchRollOrientationSettingsForm(MainMenuForm mainMenuFormIncoming, ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming)
		{
			InitializeComponent();
			windowComeFrom = windowComeFromIncoming;
			mainMenuForm = mainMenuFormIncoming;
			iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
			// Needs windowComeFrom and mainMenuForm assigned first, since it reads both.
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			// Only the five listed sources assign buttons, and the subscriptions below use both of
			// them.
			switch (windowComeFrom)
			{
			case ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.RegularWizard:
			case ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.DiggingWarningWizard:
				BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
				NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
				break;
			case ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.Summary:
			case ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.Enter:
			case ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary:
				NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
				BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
				break;
			}
			BackButton.Pressed += BackButton_Pressed;
			NextButton.Pressed += NextButton_Pressed;
			listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.WS17_Arrow_Facing, "", mainMenuForm);
			DirectionsFacing[] directions = new DirectionsFacing[4]
			{
				DirectionsFacing.forward,
				DirectionsFacing.backward,
				DirectionsFacing.left,
				DirectionsFacing.right
			};
			listbox.AddItems(directions);
			int selectedIndex = 0;
			// ChosenItem is set only when the stored direction is one of the four listed;
			// SelectedIndex gets the looked-up index either way.
			bool directionExists = UsefulArrayMethods.Exists(directions, mainMenuForm.ex.ReadWiredSensorArrowDirection(mainMenuForm.ex.GetCurrentExcavatorName));
			selectedIndex = UsefulArrayMethods.GetSelectedIndex(listbox.ItemsAdded, mainMenuForm.ex.ReadWiredSensorArrowDirection(mainMenuForm.ex.GetCurrentExcavatorName));
			if (directionExists)
			{
				listbox.ChosenItem = selectedIndex;
			}
			listbox.SelectedIndex = selectedIndex;
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// The items are the DirectionsFacing values added in AddControlsAndCreateObjects, so
			// the selected item casts straight back.
			DirectionsFacing directionsFacing = (DirectionsFacing)listbox.ItemsAdded[listbox.SelectedIndex];
			mainMenuForm.ex.StoreWiredSensorArrowDirection(mainMenuForm.ex.GetCurrentExcavatorName, directionsFacing);
			mainMenuForm.serialPortSupervisor.WiredSensorLogic.PitchRollOrientation = directionsFacing;
			// A new orientation marks pitch/roll as not calibrated for this excavator.
			mainMenuForm.ex.WriteBoolPitchRollCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, false);
			GoToRightForm();
			// If showing the next form throws, the error is ignored and this form still closes.
			try
			{
				NextForm.Visible = true;
				NextForm.Activate();
			}
			catch
			{
			}
			DisposeAndClose();
		}

		/// <summary>
		/// Both digging-warning sources go to DiggingWarningsForm with a fresh settings check.
		/// Every other source goes to EnterSensorForm for the pitch/roll sensor.
		/// </summary>
		private void GoToRightForm()
		{
			switch (windowComeFrom)
			{
			case ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.DiggingWarningWizard:
			case ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary:
				NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), string.Empty);
				break;
			default:
				NextForm = new EnterSensorForm(mainMenuForm, enumTypeOfSensor.PitchRollSensor);
				break;
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			GoToRightForm();
			try
			{
				NextForm.Visible = true;
				NextForm.Activate();
			}
			catch
			{
			}
			DisposeAndClose();
		}

		/// <summary>
		/// Handlers are detached before the controls are disposed, and each member is checked for
		/// null first; the form then closes itself.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (NextButton != null)
			{
				NextButton.Pressed -= NextButton_Pressed;
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (NextButton != null)
			{
				NextButton.Dispose();
			}
			if (listbox != null)
			{
				listbox.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(800, 450);
			base.Text = "PitchRollOrientationSettingsForm";
		}
	}
}
