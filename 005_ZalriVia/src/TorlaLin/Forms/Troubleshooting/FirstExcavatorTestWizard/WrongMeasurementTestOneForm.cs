/*
 * Lets the operator choose which setting to check after a wrong measurement: boom length, arm
 * length, boom calibration or arm calibration, listed in that order in a one-column list box. The
 * constructor takes the index to preselect. Select opens the editor or calibration wizard for the
 * chosen row, and Next passes the chosen index to a form that explains what to do; both then close
 * this page through DisposeAndClose. Setup runs the buttons, then the tracking label, then the
 * list box, all inside the constructor, so the list exists before any press can read it.
 */
using ZalriVia;
using ZalriVia.DrawingClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorlaLin.Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard;

namespace TorlaLin.Forms.Troubleshooting.FirstExcavatorTestWizard
{
	public class WrongMeasurementTestOneForm : ZalriViaForm
	{
		#region Variable declarations

		#region Buttons

		PictureBoxButton NextButton;
		PictureBoxButton SelectButton;

		#endregion

		#region List Boxes

		OneColumnListBox ValuesToCheckListBox;
		#endregion

		/// <summary>
		/// Set from the constructor and applied once as the list's SelectedIndex in
		/// ListBoxSettings.
		/// </summary>
		private Int32 iListBoxNumberToSelect; 
		#endregion

		#region constructor

		public WrongMeasurementTestOneForm( MainMenuForm mainMenuFormIncoming, Int32 iListBoxNumberToSelctIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			iListBoxNumberToSelect = iListBoxNumberToSelctIncoming;
			AddControlsAndCreateObjects();
		}

		#endregion

		#region Public Functions
		/// <summary>
		/// On OutOfMemoryException it shows the heap size, forces a collection and waits for
		/// finalizers, then calls itself again to rebuild the page.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				LabelSettings();
				ListBoxSettings();
			}
			catch (OutOfMemoryException exception)
			{
				System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				GC.Collect();
				GC.WaitForPendingFinalizers();
				exception.ToString();
				AddControlsAndCreateObjects();
			}
		}

		#endregion

		#region Private Functions

		#region Label Settings

		/// <summary>
		/// Only the machine mode line is drawn here; the list box carries the page's content.
		/// </summary>
		private void LabelSettings()
		{
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
				Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
		}

		/// <summary>
		/// Releases both buttons, the picture box and the list box, detaching the button handlers,
		/// before the form itself is closed.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (NextButton != null)
				NextButton.Dispose();

			if (SelectButton != null)
				SelectButton.Dispose();

			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();

			if (ValuesToCheckListBox != null)
				ValuesToCheckListBox.Dispose();

			if (NextButton != null)
				NextButton.Pressed -= new EventHandler(NextButton_Pressed);

			if (SelectButton != null)
				SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);

			if (NextButton != null)
				NextButton.Dispose();

			if (SelectButton != null)
				SelectButton.Dispose();

			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();

			if (ValuesToCheckListBox != null)
				ValuesToCheckListBox.Dispose();

			UseFulDisposeMethods.CloseAndDispose(this);
		}
		#endregion

		private void ButtonSettings()
		{
			// Next and Select come from the shared button factory; Select uses the edit button and
			// is raised above the controls that exist at that point.
			NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
			NextButton.Pressed += new EventHandler(NextButton_Pressed);


			SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
			SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
			SelectButton.BringToFront(); 
		}

		/// <summary>
		/// Passes the list's current SelectedIndex unchanged to the follow-up form, then closes
		/// this page.
		/// </summary>
		private void NextButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;
			TellWhatToDoWhenWrongTestTwo tellWhatToDoWhenWrongTestTwo = new TellWhatToDoWhenWrongTestTwo(mainMenuForm, ValuesToCheckListBox.SelectedIndex);
			tellWhatToDoWhenWrongTestTwo.Visible = true;
			tellWhatToDoWhenWrongTestTwo.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// Opens the tool for the selected row: 0 the boom length step and 1 the arm length step,
		/// each with the current excavator name; 2 boom sensor calibration; 3 arm calibration. Any
		/// other index opens nothing, but the page still closes.
		/// </summary>
		private void SelectButton_Pressed(object sender, EventArgs e)
		{

			switch (ValuesToCheckListBox.SelectedIndex)
			{
				case 0:
					Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step3a_TypeBoomLengthForm step3aForm = 
						new Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName);
					step3aForm.Visible = true;
					step3aForm.Activate();
					break;
				case 1:
					Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step4a_TypeArmLengthForm step4aForm = new Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName);
					step4aForm.Visible = true;
					step4aForm.Activate();
					break;

				case 2:
					TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(
						mainMenuForm, ValuesToCheckListBox.SelectedIndex, TorlaLin.Sensor.enumTypeOfSensor.BoomSensor, false, 2);
					newSensorWizard_Step4_CalibrateForm.Visible = true;
					newSensorWizard_Step4_CalibrateForm.Activate();
					break;

				case 3:
					// Row 3 chooses the sensor type by whether a laser is included: the arm laser
					// sensor if so, the plain arm sensor otherwise; the other arguments match row
					// 2.
					if (mainMenuForm.ex.ReadLaserIncluded() == true)
					{
						TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm2 = new Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(
							mainMenuForm, ValuesToCheckListBox.SelectedIndex, TorlaLin.Sensor.enumTypeOfSensor.ArmLaserSensor, false, 2);
						newSensorWizard_Step4_CalibrateForm2.Visible = true;
						newSensorWizard_Step4_CalibrateForm2.Activate();
					}
					else
					{
						TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm2 = new Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(
							mainMenuForm, ValuesToCheckListBox.SelectedIndex, TorlaLin.Sensor.enumTypeOfSensor.ArmSensor, false, 2);
						newSensorWizard_Step4_CalibrateForm2.Visible = true;
						newSensorWizard_Step4_CalibrateForm2.Activate();
					}
					break;
			}

			DisposeAndClose();
		}

		/// <summary>
		/// Row order must match the cases in SelectButton_Pressed, since the selected index alone
		/// decides which form opens.
		/// </summary>
		private void ListBoxSettings()
		{
			ValuesToCheckListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.TroubleShoot_ValuesToCheck, "", mainMenuForm);

			ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoom);
			ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthArm);
			ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_BoomCalibration);
			ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_ArmCalibration);
			ValuesToCheckListBox.SelectedIndex = iListBoxNumberToSelect;
		}

		#endregion

		#region Windows Disposing

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Designer dispose pattern: the container is released only on explicit disposal, and the
		/// base form is always disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout with DPI autoscaling at 96 dpi, scrolling and a 638 by 455 client area.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "WrongMeasurementTest1Form";
			this.Text = "WrongMeasurementTest1Form";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
