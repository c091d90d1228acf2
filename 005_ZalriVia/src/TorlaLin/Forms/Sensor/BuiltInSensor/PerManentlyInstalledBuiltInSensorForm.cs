#region

using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.EnterSensor;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem;
using Button = TorlaLin.Controls.PictureBoxButton;
using ZalriVia.GraphicClasses.VariousForms;

#endregion

namespace TorlaLin.Forms.Sensor.BuiltInSensor {
	/// <summary>
	///     Asks whether the GNSS is permanently installed on the current machine.
	/// </summary>
	public class PermanentlyInstalledBuiltInSensorForm : PositionSystemSetupForm {
		private OneColumnListBox listBox;
		private Button BackButtonButton;
		private Button SaveButton;
		private PositionSystemStruct positionSystemStruct;
		private System.ComponentModel.IContainer components;

		/// <summary>
		///     Initializes a new instance of the PermanentlyInstalledBuiltInSensorForm class.
		/// </summary>
		/// <param name="mainMenuFormIncoming"></param>
		/// <param name="iSummaryEnterSelectedIndexIncoming"></param>
		/// <param name="windowComeFromIncoming"></param>
		/// <param name="posStructIncoming"></param>
		public PermanentlyInstalledBuiltInSensorForm(MainMenuForm mainMenuFormIncoming,
			WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming,
			PositionSystemStruct posStructIncoming) {
			InitializeComponent();

			// All four fields are set before AddControlsAndCreateObjects runs, because
			// ButtonSettings switches on windowComeFrom and every setup step reads mainMenuForm.
			windowComeFrom = windowComeFromIncoming;
			positionSystemStruct = posStructIncoming;
			mainMenuForm = mainMenuFormIncoming;
			iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

			AddControlsAndCreateObjects();
		}

		/// <summary>
		///     Sets up the window, the buttons, the labels and the list box.
		/// </summary>
		public override void AddControlsAndCreateObjects() {
			try {
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				LabelSettings();

				listBox =
					new OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_FixedQuestion, string.Empty,
						mainMenuForm);
				// Item order is fixed: index 0 is Yes and index 1 is No. The preselection below
				// and SaveButton_Pressed both treat index 1 as a temporarily mounted antenna.
				listBox.AddItem(mainMenuForm.allTextStrings.Navigation_Yes);
				listBox.AddItem(mainMenuForm.allTextStrings.Navigation_No);
				// A stored temporarily mounted antenna opens the list on No; any other stored
				// value opens it on Yes.
				if (mainMenuForm.ex.ReadGNSSTemporarilyMounted(mainMenuForm.ex.GetCurrentExcavatorName)) {
					listBox.ChosenItem = 1;
					listBox.SelectedIndex = 1;
				} else {
					listBox.ChosenItem = 0;
					listBox.SelectedIndex = 0;
				}
			}
			catch (OutOfMemoryException) {
				// Frees the drawing surface and any buttons already created, forces a full
				// collection and waits for finalizers, then runs the whole setup again from the
				// start.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
				PictureBox_ZalriViaForm.Dispose();
				if (SaveButton != null) {SaveButton.Dispose();}
				if (BackButtonButton != null) {BackButtonButton.Dispose();}
				GC.Collect();
				GC.WaitForPendingFinalizers();
				AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Each release is guarded by a null check because setup may have stopped before a button
		/// was created.
		/// </summary>
		public override void DisposeAndClose() {
			if (PictureBox_ZalriViaForm != null) {PictureBox_ZalriViaForm.Dispose();}
			if (SaveButton != null) {SaveButton.Dispose();}
			if (BackButtonButton != null) {BackButtonButton.Dispose();}

			if (SaveButton != null) {SaveButton.Pressed -= SaveButton_Pressed;}
			if (BackButtonButton != null) {BackButtonButton.Pressed -= BackButtonButton_Pressed;}
			if (PictureBox_ZalriViaForm != null) {PictureBox_ZalriViaForm.Dispose();}
			if (SaveButton != null) {SaveButton.Dispose();}
			if (BackButtonButton != null) {BackButtonButton.Dispose();}

			UseFulDisposeMethods.CloseAndDispose(this);
		}

		private void LabelSettings() {
			Graphics_ZalriViaForm.DrawString(
				mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
				new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
				Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
				Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
		}

		/// <summary>
		///     Create the buttons.
		/// </summary>
		private void ButtonSettings() {
			// Wizard entries get the wizard back and next buttons. Summary, enter and
			// digging-warning summary entries get a calculator-style save button and the regular
			// back button.
			switch (windowComeFrom) {
					case WindowComeFrom.RegularWizard:
				case WindowComeFrom.DiggingWarningWizard:
				BackButtonButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
				SaveButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
					break;
					case WindowComeFrom.Summary:
					case WindowComeFrom.Enter:
					case WindowComeFrom.DiggingWarningSummary:
				SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this,
					ButtonSettingsMethods.SaveButtonTypes.Calculator);
				BackButtonButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
					break;
			}

			SaveButton.Pressed += SaveButton_Pressed;
			BackButtonButton.Pressed += BackButtonButton_Pressed;
		}

		/// <summary>
		/// Back goes to the same form as Save but stores nothing.
		/// </summary>
		private void BackButtonButton_Pressed(object sender, EventArgs e) {
			GoToRightForm();
		}

		/// <summary>
		///     Opens the next form depending on which form called this one.
		/// </summary>
		private void GoToRightForm() {
			// Go to the right form based in which form called this one
			switch (windowComeFrom) {
				// Both digging-warning entries return to DiggingWarningsForm, which re-runs the
				// excavator settings check at that moment. Every other entry, including the
				// regular wizard, returns to EnterBuiltInSensorForm.
				case WindowComeFrom.DiggingWarningWizard:
				case WindowComeFrom.DiggingWarningSummary:
					// OPEN: DiggingWarningsForm (Digging -> DiggingWarningsForm)
					try {
						// If constructing DiggingWarningsForm throws, DisposeAndClose is not
						// reached and this form stays open.
						new DiggingWarningsForm(mainMenuForm,
							mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), string.Empty)
							{Visible = true}.Activate();
						DisposeAndClose();
					}
					catch {
					}
					return;

				default:
					// OPEN: EnterBuiltInSensorForm
					new EnterBuiltInSensorForm(mainMenuForm) {Visible = true}.Activate();
					DisposeAndClose();
					return;
			}
		}

		/// <summary>
		///     The SaveButton was pressed.
		///     Stores the choice and goes to the right form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SaveButton_Pressed(object sender, EventArgs e) {
			// Answering No (index 1) stores the antenna as temporarily mounted; Yes stores it as
			// fixed.
			mainMenuForm.ex.StoreGNSSTemporarilyMounted(mainMenuForm.ex.GetCurrentExcavatorName, listBox.SelectedIndex == 1);
			// Marks the question as answered for this machine, whichever answer was given.
			mainMenuForm.ex.StoreGNSSTemporarilyMountedSet(mainMenuForm.ex.GetCurrentExcavatorName, true);
			GoToRightForm();
		}

		/// <summary>
		///     The CancelButton was pressed. Quit and go back to the calling form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CancelButton_Pressed(object sender, EventArgs e) {
			// Go to the right form based in which form called this one
			if (windowComeFrom == WindowComeFrom.RegularWizard ||
			    windowComeFrom == WindowComeFrom.DiggingWarningWizard) {
				// OPEN: SelectSimcardToUseForm
				new SelectSimcardToUseForm(mainMenuForm, windowComeFrom, 0, positionSystemStruct)
					{Visible = true}.Activate();
				DisposeAndClose();
				return;
			}

			// OPEN: EnterBuiltInSensorForm
			new EnterBuiltInSensorForm(mainMenuForm) {Visible = true}.Activate();
			DisposeAndClose();
		}

		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {components.Dispose();}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			SuspendLayout();
			// 
			// PermanentlyInstalledBuiltInSensorForm
			// 
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new Size(638, 455);
			Name = "PermanentlyInstalledBuiltInSensorForm";
			Text = "PermanentlyInstalledBuiltInSensorForm";
			ResumeLayout(false);
		}
	}
}
