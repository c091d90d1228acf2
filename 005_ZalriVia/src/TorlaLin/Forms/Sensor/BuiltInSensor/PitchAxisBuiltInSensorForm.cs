#region

using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.GnssPositioning;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.EnterSensor;
using Button = TorlaLin.Controls.PictureBoxButton;

#endregion

namespace TorlaLin.Forms.Sensor.BuiltInSensor {
	/// <summary>
	///     Lets the user choose the pitch axis of the built-in sensor.
	/// </summary>
	public class PitchAxisBuiltInSensorForm : ZalriViaForm {
		private OneColumnListBox listBox;
		private Button BackButtonButton;
		private Button SaveButton;
		private System.ComponentModel.IContainer components;

		/// <summary>
		///     Initializes a new instance of the PitchAxisBuiltInSensorForm class.
		/// </summary>
		/// <param name="mainMenuFormIncoming"></param>
		public PitchAxisBuiltInSensorForm(MainMenuForm mainMenuFormIncoming) {
			InitializeComponent();

			// mainMenuForm is assigned before AddControlsAndCreateObjects because every setup step
			// reads it.
			mainMenuForm = mainMenuFormIncoming;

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
					new OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_PitchAxis, string.Empty,
						mainMenuForm);
				// Item order X, Y, Z gives indexes 0, 1 and 2. The preselection below and
				// SaveButton_Pressed both depend on that mapping.
				listBox.AddItem("X");
				listBox.AddItem("Y");
				listBox.AddItem("Z");
				// Read with the current excavator name and the built-in sensor's serial number,
				// the same two keys SaveButton_Pressed stores with. A stored value other than X, Y
				// or Z preselects nothing.
				switch (mainMenuForm.ex.ReadPitchAxisInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName,
					mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber)) {
					case AxisEnum.X:
						listBox.ChosenItem = 0;
						listBox.SelectedIndex = 0;
						break;
					case AxisEnum.Y:
						listBox.ChosenItem = 1;
						listBox.SelectedIndex = 1;
						break;
					case AxisEnum.Z:
						listBox.ChosenItem = 2;
						listBox.SelectedIndex = 2;
						break;
				}
			}
			catch (OutOfMemoryException) {
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
				// Frees the drawing surface and any buttons already created, collects garbage,
				// then runs the whole setup again.
				PictureBox_ZalriViaForm.Dispose();
				if (SaveButton != null) {SaveButton.Dispose();}
				if (BackButtonButton != null) {BackButtonButton.Dispose();}
				GC.Collect();
				GC.WaitForPendingFinalizers();
				AddControlsAndCreateObjects();
			}
		}

		public override void DisposeAndClose() {
			// Null checks cover a setup that stopped before the buttons were created.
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

			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_SelectSensorDirectionText,
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
				new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
				mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80
				);
		}

		/// <summary>
		///     Create the buttons.
		/// </summary>
		private void ButtonSettings() {
			// Uses the regular save button, since this form takes no origin and has no wizard
			// variant.
			SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
			SaveButton.Pressed += SaveButton_Pressed;

			BackButtonButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButtonButton.Pressed += BackButtonButton_Pressed;
		}

		/// <summary>
		/// Back returns without storing anything.
		/// </summary>
		private void BackButtonButton_Pressed(object sender, EventArgs e) {
			new EnterBuiltInSensorForm(mainMenuForm) {Visible = true}.Activate();
			DisposeAndClose();
		}

		/// <summary>
		///     The SaveButton was pressed.
		///     Stores the chosen axis and goes back to EnterBuiltInSensorForm.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SaveButton_Pressed(object sender, EventArgs e) {
			// Index 0, and any index other than 1 or 2, stores X.
			AxisEnum axis = AxisEnum.X;
			switch (listBox.SelectedIndex) {
				case 1:
					axis = AxisEnum.Y;
					break;
				case 2:
					axis = AxisEnum.Z;
					break;
			}
			// Saving always returns to EnterBuiltInSensorForm, whatever form opened this one.
			mainMenuForm.ex.StorePitchAxisInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber, axis);
			new EnterBuiltInSensorForm(mainMenuForm) {Visible = true}.Activate();
			DisposeAndClose();
			return;
		}

		/// <summary>
		///     The CancelButton was pressed. Quit and go back to EnterBuiltInSensorForm.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CancelButton_Pressed(object sender, EventArgs e) {
			new EnterBuiltInSensorForm(mainMenuForm) {Visible = true}.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) { components.Dispose(); }
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			SuspendLayout();
			// 
			// PitchAxisBuiltInSensorForm
			// 
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new Size(638, 455);
			Name = "PitchAxisBuiltInSensorForm";
			Text = "PitchAxisBuiltInSensorForm";
			ResumeLayout(false);
		}
	}
}
