/*
 * Lets the user choose which direction the GNSS unit's green lid faces, from six DirectionsFacing
 * values, with the saved value for the current excavator preselected. The details button opens
 * DirectionInfoForm as a modal picture view of the same list and copies its choice back on OK.
 * Next saves the direction, marks it as set, clears the built-in sensor's calibrated flag for the
 * receiver's serial number, and updates positionSystemStruct.LogoForward. GoToRightForm then
 * checks whether the stored connector direction still fits the new logo direction. If it fits, the
 * form moves on; if not, it sends the user to choose the connector direction again. Back also
 * routes through GoToRightForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Enums;
using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.EnterSensor;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
	public class LogoFacingZalriViaGNSSForm : PositionSystemSetupForm
	{
		private PictureBoxButton BackButton;

		private PictureBoxButton InfoButton;

		private OneColumnListBox listbox;

		private PictureBoxButton NextButton;

		private IContainer components;

		public LogoFacingZalriViaGNSSForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming)
		{
			InitializeComponent();
			windowComeFrom = windowComeFromIncoming;
			mainMenuForm = mainMenuFormIncoming;
			iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			switch (windowComeFrom)
			{
				case WindowComeFrom.RegularWizard:
				case WindowComeFrom.DiggingWarningWizard:
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
					NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
					break;
				case WindowComeFrom.Summary:
				case WindowComeFrom.Enter:
				case WindowComeFrom.DiggingWarningSummary:
					NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
					BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
					break;
			}
			BackButton.Pressed += BackButton_Pressed;
			InfoButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
			InfoButton.Pressed += InfoButton_Pressed;
			NextButton.Pressed += NextButton_Pressed;
			listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GNSS_GreenLidDirection, "", mainMenuForm);
			// The DirectionsFacing values 1 to 6 are added in this order, so list index i holds
			// value i + 1. The handlers below turn a selected index back into a direction through
			// ItemsAdded.
			listbox.AddItem((DirectionsFacing)1);
			listbox.AddItem((DirectionsFacing)2);
			listbox.AddItem((DirectionsFacing)3);
			listbox.AddItem((DirectionsFacing)4);
			listbox.AddItem((DirectionsFacing)5);
			listbox.AddItem((DirectionsFacing)6);
			int num = 0;
			// The preselected row is the direction stored for the current excavator, so the screen
			// opens on the saved setting.
			num = UsefulArrayMethods.GetSelectedIndex(listbox.ItemsAdded, mainMenuForm.ex.ReadLogoFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName));
			listbox.ChosenItem = num;
			listbox.SelectedIndex = num;
		}

		private void InfoButton_Pressed(object sender, EventArgs e)
		{
			// DirectionInfoForm gets an array built from the same ItemsAdded, so its
			// numberSelected is a valid row index here. It starts on the row currently selected in
			// this list.
			DirectionInfoForm directionInfoForm = new DirectionInfoForm(mainMenuForm, UsefulEnumConverter.GetDirectionsFacing(listbox.ItemsAdded), (DirectionsFacing)listbox.ItemsAdded[listbox.SelectedIndex], mainMenuForm.allTextStrings.GNSS_GreenLidDirectionQuestion);
			// Only OK copies the index back, and Cancel leaves the list unchanged. The dialog is
			// disposed in both cases.
			if (directionInfoForm.ShowDialog() == DialogResult.OK)
			{
				listbox.SelectedIndex = directionInfoForm.numberSelected;
				listbox.ChosenItem = directionInfoForm.numberSelected;
			}
			directionInfoForm.DisposeAndClose();
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// Each save marks the built-in sensor as not calibrated for the receiver with this
			// serial number.
			mainMenuForm.ex.StoreLogoFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName, (DirectionsFacing)listbox.ItemsAdded[listbox.SelectedIndex]);
			mainMenuForm.ex.StoreGNSSLogoDirectionSet(mainMenuForm.ex.GetCurrentExcavatorName, true);
			mainMenuForm.ex.StoreBuiltInSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.GnssReceiver].SerialNumber, false);
			// LogoForward is set before GoToRightForm because that method reads it.
			mainMenuForm.gpsInformation.positionSystemStruct.LogoForward = (DirectionsFacing)listbox.ItemsAdded[listbox.SelectedIndex];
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

		private void GoToRightForm()
		{
			// If the stored connector direction is one of those possible for the new logo
			// direction, the connector step is skipped. Digging-warning paths go to
			// DiggingWarningsForm, and every other path goes to EnterBuiltInSensorForm.
			if (UsefulArrayMethods.Exists(mainMenuForm.GnssController.GetPossibleDirectionsConnectors(mainMenuForm.gpsInformation.positionSystemStruct.LogoForward), mainMenuForm.ex.ReadConnectorsFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName)))
			{
				switch (windowComeFrom)
				{
					case WindowComeFrom.DiggingWarningWizard:
					case WindowComeFrom.DiggingWarningSummary:
						NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), string.Empty);
						break;
					default:
						NextForm = new EnterBuiltInSensorForm(mainMenuForm);
						break;
				}
				return;
			}
			// Otherwise the connector direction is marked as not set, and the user is sent to
			// choose it.
			mainMenuForm.ex.StoreGNSSConnectorDirectionSet(mainMenuForm.ex.GetCurrentExcavatorName, false);
			NextForm = new ConnectorsFacingZalriViaGNSSForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex);
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Back stores nothing. It still routes through GoToRightForm, which uses the
			// LogoForward already in positionSystemStruct.
			GoToRightForm();
			// Exceptions from showing the next form are swallowed, so DisposeAndClose still runs.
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
			if (InfoButton != null)
			{
				InfoButton.Pressed -= InfoButton_Pressed;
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
			if (InfoButton != null)
			{
				InfoButton.Dispose();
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
			this.SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new System.Drawing.Size(638, 455);
			base.Name = "ChooseTypeOfZalriViaWorkForm";
			this.Text = "ChooseTypeOfZalriViaWorkForm";
			this.ResumeLayout(false);
		}
	}
}
