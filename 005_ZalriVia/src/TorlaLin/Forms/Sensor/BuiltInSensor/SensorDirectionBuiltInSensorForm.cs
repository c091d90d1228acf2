/*
 * Asks whether one axis of the rover's built-in sensor reads in the normal or the reversed
 * direction, for the axis passed to the constructor. Normal and Reverse each compare that axis
 * with the pitch axis stored for the current excavator and sensor serial number. On a match the
 * answer is stored as the pitch direction; otherwise it is stored as the roll direction. Every
 * button, Cancel included, opens EnterBuiltInSensorForm and then disposes this form through
 * DisposeAndClose. Cancel stores nothing.
 */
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
	///     Lets the user choose the direction of a built-in sensor axis.
	/// </summary>
	public class SensorDirectionBuiltInSensorForm : ZalriViaForm {
		private Button NormalButton;
		private Button ReverseButton;
		private Button CancelationButton;
		/// <summary>
		/// The axis this form asks about; it is only compared with the stored pitch axis and is
		/// never stored itself.
		/// </summary>
		private AxisEnum axis;
		private System.ComponentModel.IContainer components;

		/// <summary>
		///     Initializes a new instance of the SensorDirectionBuiltInSensorForm class for
		///     the specified axis.
		/// </summary>
		/// <param name="mainMenuFormIncoming"></param>
		/// <param name="axis"></param>
		public SensorDirectionBuiltInSensorForm(MainMenuForm mainMenuFormIncoming, AxisEnum axis) {
			InitializeComponent();

			this.axis = axis;
			mainMenuForm = mainMenuFormIncoming;

			// mainMenuForm must already be set here, since the window settings, buttons and labels
			// all read from it.
			AddControlsAndCreateObjects();
		}

		/// <summary>
		///     Sets up the window, the buttons and the labels.
		/// </summary>
		public override void AddControlsAndCreateObjects() {
			try {
				// There is no list on this form; the choice is made by which of the three buttons
				// is pressed.
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				LabelSettings();
			}
			catch (OutOfMemoryException) {
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
				// Disposes the picture box and whichever buttons were created before the failure,
				// collects garbage and runs the setup again from the start.
				PictureBox_ZalriViaForm.Dispose();
				if (NormalButton != null) {NormalButton.Dispose();}
				if (ReverseButton != null) {ReverseButton.Dispose();}
				if (CancelationButton != null) {CancelationButton.Dispose();}
				GC.Collect();
				GC.WaitForPendingFinalizers();
				AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Detaches the three Pressed handlers, disposes the picture box and buttons, then closes
		/// the form through UseFulDisposeMethods. The null checks allow teardown after a partial
		/// setup.
		/// </summary>
		public override void DisposeAndClose() {
			if (PictureBox_ZalriViaForm != null) {PictureBox_ZalriViaForm.Dispose();}
			if (NormalButton != null) {NormalButton.Dispose();}
			if (ReverseButton != null) {ReverseButton.Dispose();}
			if (CancelationButton != null) {CancelationButton.Dispose();}

			if (NormalButton != null) {NormalButton.Pressed -= NormalButton_Pressed;}
			if (ReverseButton != null) {ReverseButton.Pressed -= ReverseButton_Pressed;}
			if (CancelationButton != null) {CancelationButton.Pressed -= CancelButton_Pressed;}
			if (PictureBox_ZalriViaForm != null) {PictureBox_ZalriViaForm.Dispose();}
			if (NormalButton != null) {NormalButton.Dispose();}
			if (ReverseButton != null) {ReverseButton.Dispose();}
			if (CancelationButton != null) {CancelationButton.Dispose();}

			UseFulDisposeMethods.CloseAndDispose(this);
		}

		private void LabelSettings() {
			Graphics_ZalriViaForm.DrawString(
				mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
				new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
				Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
				Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


			// The prompt is drawn at a fixed y of 80, without the location offset that the mode
			// label above uses.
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
			// Normal takes the yes-button style and Reverse takes the no-button style, each with
			// its own caption text.
			NormalButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this,
				mainMenuForm.allTextStrings.Sensor_Normal);
			NormalButton.Pressed += NormalButton_Pressed;

			ReverseButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this,
				mainMenuForm.allTextStrings.Sensor_Reverse);
			ReverseButton.Pressed += ReverseButton_Pressed;

			// Wired to CancelButton_Pressed, which leaves both stored directions untouched.
			CancelationButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
			CancelationButton.Pressed += CancelButton_Pressed;
		}

		/// <summary>
		///     The NormalButton was pressed.
		///     Stores the normal direction and goes back to EnterBuiltInSensorForm.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void NormalButton_Pressed(object sender, EventArgs e) {
			// Any axis other than the stored pitch axis is treated as roll; for example, with
			// pitch stored as Y, axis Y saves the pitch direction and axis X or Z saves the roll
			// direction.
			if (mainMenuForm.ex.ReadPitchAxisInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName,
					mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber)
				== axis) {
				// true records the normal direction.
				mainMenuForm.ex.StoreDirectionNormalInternalSensorPitch(mainMenuForm.ex.GetCurrentExcavatorName,
					mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber,
					true);
			} else {
				mainMenuForm.ex.StoreDirectionNormalInternalSensorRoll(mainMenuForm.ex.GetCurrentExcavatorName,
					mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber,
					true);
			}
			// The next form is activated before DisposeAndClose tears this one down.
			new EnterBuiltInSensorForm(mainMenuForm) {Visible = true}.Activate();
			DisposeAndClose();
			return;
		}

		/// <summary>
		///     The ReverseButton was pressed.
		///     Stores the reversed direction and goes back to EnterBuiltInSensorForm.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ReverseButton_Pressed(object sender, EventArgs e) {
			// This is the same pitch-or-roll test as in NormalButton_Pressed, so for a given axis
			// both buttons write the same setting.
			if (mainMenuForm.ex.ReadPitchAxisInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName,
					mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber)
				== axis) {
				// false records the reversed direction.
				mainMenuForm.ex.StoreDirectionNormalInternalSensorPitch(mainMenuForm.ex.GetCurrentExcavatorName,
					mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber,
					false);
			} else {
				mainMenuForm.ex.StoreDirectionNormalInternalSensorRoll(mainMenuForm.ex.GetCurrentExcavatorName,
					mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber,
					false);
			}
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
				// Returns without reading or storing any direction.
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

		/// <summary>
		/// Sets up 96 dpi autoscaling, scrolling and a 638 by 455 client area while layout is
		/// suspended.
		/// </summary>
		private void InitializeComponent() {
			SuspendLayout();
			// 
			// SensorDirectionBuiltInSensorForm
			// 
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoScroll = true;
			ClientSize = new Size(638, 455);
			Name = "SensorDirectionBuiltInSensorForm";
			Text = "SensorDirectionBuiltInSensorForm";
			ResumeLayout(false);
		}
	}
}
