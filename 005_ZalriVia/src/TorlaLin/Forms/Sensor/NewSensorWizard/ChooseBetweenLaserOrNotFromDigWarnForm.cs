/*
 * Shows the first of three steps in a wizard for adding a sensor, where the user picks either an
 * arm laser sensor or an arm sensor from a two-item list. Setup creates a fresh temporary store,
 * applies the standard window settings, creates the buttons, draws the labels and fills the list
 * with the first item preselected. Next writes the chosen type and name into the store and opens a
 * confirmation form that carries the store on to the serial-number step. Back opens the digging
 * warnings form and closes this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Sensor;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia;

namespace TorlaLin.Forms.Sensor.NewSensorWizard
{
	public class ChooseBetweenLaserOrNotFromDigWarnForm : ZalriViaForm
	{
		private PictureBoxButton BackButton;

		private PictureBoxButton NextButton;

		private OneColumnListBox SensorTypeListBox;

		/// <summary>
		/// Holds the sensor type, name and calibration flag gathered by the wizard. It is handed to
		/// the serial-number step when Next is pressed.
		/// </summary>
		private NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;

		private System.ComponentModel.IContainer components;

		public ChooseBetweenLaserOrNotFromDigWarnForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();
			// Must be set before AddControlsAndCreateObjects, because every setup step reads
			// mainMenuForm.
			mainMenuForm = mainMenuFormIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			try
			{
				newSensorWizard_TemporaryStore = new NewSensorWizard_TemporaryStore();
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				LabelSettings();
				ListBoxSettings();
				// Runs after ListBoxSettings has added the items. With index 0 preselected, Next
				// without any user choice stores the arm laser sensor.
				SensorTypeListBox.SelectedIndex = 0;
			}
			catch (System.OutOfMemoryException e)
			{
				// On running out of memory, the form's picture box is disposed and a full
				// collection is forced. The whole setup then runs again, so a new store and new
				// controls are created.
				System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));
				PictureBox_ZalriViaForm.Dispose();
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				e.ToString();
				AddControlsAndCreateObjects();
			}
		}

		public override void DisposeAndClose()
		{
			// Each release is guarded by a null check, so closing still works if setup stopped
			// before a control was created.
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (SensorTypeListBox != null)
			{
				SensorTypeListBox.Dispose();
			}
			if (NextButton != null)
			{
				NextButton.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
			}
			if (NextButton != null)
			{
				NextButton.Pressed -= new System.EventHandler(NextButton_Pressed);
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (SensorTypeListBox != null)
			{
				SensorTypeListBox.Dispose();
			}
			if (NextButton != null)
			{
				NextButton.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			// The Pressed handlers are removed and the controls are released before the form
			// itself closes.
			Close();
		}

		private void LabelSettings()
		{
			// Draws the current machine mode at the top-left, offset from the form's location by
			// the tracking-label distances.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm) , SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
			
			// Draws the step counter right-aligned: x equals the window width minus the side
			// distance minus the label width.
			Graphics_ZalriViaForm.DrawString("1/3", SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide - mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
		}

		private void ListBoxSettings()
		{
			SensorTypeListBox = new TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_TellToEnterSensorTypeText, "", mainMenuForm);
			// The item order must match the cases in NextButton_Pressed: index 0 maps to the arm
			// laser sensor and index 1 to the arm sensor.
			SensorTypeListBox.AddItem(mainMenuForm.allTextStrings.Sensor_ArmLaser);
			SensorTypeListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Arm);
		}

		private void ButtonSettings()
		{
			Rectangle BacktButtonRectangle = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
			Rectangle NextButtonRectangle = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
			NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
			NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
		}

		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
			// Disabling the form blocks further presses while the next form opens.
			base.Enabled = false;
			// The warnings form is given the result of the excavator settings check. Any error
			// while showing it is swallowed, and this form closes either way.
			DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
			try
			{
				diggingWarningsForm.Visible = true;
				diggingWarningsForm.Activate();
			}
			catch
			{
			}
			DisposeAndClose();
		}

		private void NextButton_Pressed(object sender, System.EventArgs e)
		{
			base.Enabled = false;
			// A newly chosen sensor enters the serial-number step marked as not calibrated.
			newSensorWizard_TemporaryStore.SensorCalibrated = false;
			// An index other than 0 or 1 leaves the type and name as they were.
			switch (SensorTypeListBox.SelectedIndex)
			{
			
			case 0:
				newSensorWizard_TemporaryStore.SensorType = TorlaLin.Sensor.enumTypeOfSensor.ArmLaserSensor;
				newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.ArmLaserSensorString;
				break;
			case 1:
				newSensorWizard_TemporaryStore.SensorType = TorlaLin.Sensor.enumTypeOfSensor.ArmSensor;
				newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.ArmSensorString;
				break;
			}
			// The same store instance goes forward, so the later steps add to the values set here.
			NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber = new NewSensorWizard_SensorSerialNumber(mainMenuForm, newSensorWizard_TemporaryStore, "");
			// The confirmation form receives this form, the next step, the selected item's text
			// and the navigation "choose" text. This form is left open here.
			TellThingsHaveBeenChosenForm obj = new TellThingsHaveBeenChosenForm(this, newSensorWizard_SensorSerialNumber, mainMenuForm, SensorTypeListBox.ItemName(SensorTypeListBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose)
			{
				Visible = true
			};
			obj.Activate();
		}

		protected override void Dispose(bool disposing)
		{
			// Only designer-created components are released here. The drawn controls are released
			// in DisposeAndClose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "ChooseBetweenLaserOrNotFromDigWarnForm";
			this.Text = "EnterSensorTypeForm";
			this.ResumeLayout(false);
		}
	}
}
