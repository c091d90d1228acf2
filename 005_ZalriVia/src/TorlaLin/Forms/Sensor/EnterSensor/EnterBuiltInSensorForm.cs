/*
 * Shows a read-only summary of the built-in GNSS sensor settings for the current excavator and
 * sends the user to a separate form to change whichever row is selected. The constructor builds
 * the window, buttons, a mode label and a two-column list whose values are read from stored
 * machine settings, and while the screen is open the accelerometer is unhooked from its event.
 * Edit opens the form for the selected row, and Back hooks the accelerometer up again and reloads
 * its calibration before returning to the sensor settings menu. Every navigation shows and
 * activates the next form first, then calls DisposeAndClose on this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GnssPositioning;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Sensor.BuiltInSensor;
using ZalriVia;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Sensor.EnterSensor
{
	public class EnterBuiltInSensorForm : ZalriViaForm
	{
		/// <summary>
		/// The accelerometer stays unhooked until BackButton_Pressed hooks it up again. The edit
		/// routes close this form without rehooking, so the form they open takes over that state.
		/// </summary>
		public EnterBuiltInSensorForm(MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.mainMenuForm.GnssController.gnssAccelerometer.DeHookToEvent();
			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Order matters here. The buttons are created before the list, and the list gets a
		/// selected row before any Edit press can read SelectedItemName.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				this.ButtonSettings();
				this.LabelSettings();
				this.ListBoxSettings();
			}
			catch (OutOfMemoryException innerException)
			{
				// On OutOfMemoryException, two message boxes are shown, the picture box is
				// disposed, a full collection is forced, and the method calls itself again to
				// rebuild every control from the start. There is no retry limit.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				this.PictureBox_ZalriViaForm.Dispose();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				innerException.ToString();
				this.AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Each control is checked for null, so this also works when AddControlsAndCreateObjects
		/// failed before creating some controls. The Pressed handlers are detached before the
		/// closing call CloseAndDispose.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.EditButton != null)
			{
				this.EditButton.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.listBox != null)
			{
				this.listBox.Dispose();
			}
			if (this.EditButton != null)
			{
				this.EditButton.Pressed -= this.EditButton_Pressed;
			}
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= this.BackButton_Pressed;
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.EditButton != null)
			{
				this.EditButton.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.listBox != null)
			{
				this.listBox.Dispose();
			}
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

		private void LabelSettings()
		{
			// The current machine mode is drawn as text, offset from the form's location by the
			// tracking-label distances in graphicParameters.
			Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
		}

		private void ListBoxSettings()
		{
			this.listBox = new DrawingClasses.GraphicClasses.TwoColumnListBox(this, this.mainMenuForm.allTextStrings.GNSS_BuiltInSensor, "", this.mainMenuForm);
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Sensor_Fixed);
			// The Fixed row shows the inverse of the stored temporarily-mounted flag. A sensor
			// read as temporarily mounted shows GetYesNo(false).
			this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetYesNo(!this.mainMenuForm.ex.ReadGNSSTemporarilyMounted(this.mainMenuForm.ex.GetCurrentExcavatorName)));
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Sensor_Calibrated);
			// The calibrated flag is looked up by excavator name and by the serial number of the
			// rover's BuiltInSensor component. A different physical sensor can therefore show a
			// different value for the same excavator.
			this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetYesNo(this.mainMenuForm.ex.ReadBuiltInSensorCalibrated(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber)));
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.GNSS_GreenLidDirection);
			this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetString(this.mainMenuForm.ex.ReadLogoFacingInternalSensor(this.mainMenuForm.ex.GetCurrentExcavatorName)));
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.GNSS_ConnectorsDirection);
			this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetString(this.mainMenuForm.ex.ReadConnectorsFacingInternalSensor(this.mainMenuForm.ex.GetCurrentExcavatorName)));
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Sensor_UseBuiltInSensor);
			this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetYesNo(this.mainMenuForm.ex.ReadUseBuiltInPitchAndRoll(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm)));
			// Opening this screen also copies the stored use-built-in setting into the serial port
			// supervisor, so the supervisor matches what the list shows.
			this.mainMenuForm.serialPortSupervisor.useInternalPitchAndRoll = this.mainMenuForm.ex.ReadUseBuiltInPitchAndRoll(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm);
			this.listBox.SelectedIndex = 0;
		}

		private void ButtonSettings()
		{
			this.EditButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
			this.EditButton.Visible = this.mainMenuForm.graphicParameters.SelectButtonVisible;
			this.EditButton.Pressed += this.EditButton_Pressed;
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += this.BackButton_Pressed;
		}

		private void EditButton_Pressed(object sender, EventArgs e)
		{
			// Rows are matched by comparing the selected row's text with the localized strings
			// used to fill the list. A selection that matches no branch does nothing.
			if (this.listBox.SelectedItemName == this.mainMenuForm.allTextStrings.Sensor_Calibrated)
			{
				new CalibrateInternalSensorForm(this.mainMenuForm, CalibrateInternalSensorForm.WindowComeFrom.EnterSensor)
				{
					Visible = true
				}.Activate();
				this.DisposeAndClose();
				return;
			}
			if (this.listBox.SelectedItemName == this.mainMenuForm.allTextStrings.Sensor_UseBuiltInSensor)
			{
				// If the machine has no pitch/roll sensor, only a message box is shown, and this
				// form stays open.
				if (this.mainMenuForm.ex.PitchRollSensorIncluded())
				{
					new UseInternalSensorForm(this.mainMenuForm)
					{
						Visible = true
					}.Activate();
					this.DisposeAndClose();
					return;
				}
				new MessageBoxDP(this.mainMenuForm, this.mainMenuForm.allTextStrings.Navigation_None + "\r\n" + this.mainMenuForm.allTextStrings.Sensor_PitchRoll, MessageBoxDP.Buttons.OK).ShowDialog();
				return;
			}
			else
			{
				if (this.listBox.SelectedItemName == this.mainMenuForm.allTextStrings.GNSS_GreenLidDirection)
				{
					// The selected row index is passed to the next form along with the Enter
					// origin.
					new TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem.LogoFacingZalriViaGNSSForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, this.listBox.SelectedIndex)
					{
						Visible = true
					}.Activate();
					this.DisposeAndClose();
					return;
				}
				if (this.listBox.SelectedItemName == this.mainMenuForm.allTextStrings.GNSS_ConnectorsDirection)
				{
					new TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem.ConnectorsFacingZalriViaGNSSForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, this.listBox.SelectedIndex)
					{
						Visible = true
					}.Activate();
					this.DisposeAndClose();
					return;
				}
				if (this.listBox.SelectedItemName == this.mainMenuForm.allTextStrings.Sensor_Fixed)
				{
					new PermanentlyInstalledBuiltInSensorForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.Enter, this.listBox.SelectedIndex, this.mainMenuForm.gpsInformation.positionSystemStruct)
					{
						Visible = true
					}.Activate();
					this.DisposeAndClose();
				}
				return;
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// The form is disabled before the accelerometer is rehooked and the next screen is
			// built, so it takes no more input while closing.
			this.Enabled = false;
			this.mainMenuForm.GnssController.gnssAccelerometer.HookToEvent();
			// Calibration values are set after hooking, reversing the unhook done in the
			// constructor.
			this.mainMenuForm.GnssController.gnssAccelerometer.SetCalibrationValues();
			new SensorSettingsForm(this.mainMenuForm)
			{
				Visible = true
			}.Activate();
			this.DisposeAndClose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size(638, 455);
			base.Name = "EnterBuiltInSensorForm";
			this.Text = "EnterBuiltInSensorForm";
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Whether this button is visible depends on graphicParameters.SelectButtonVisible. When
		/// hidden, the Edit routes cannot be reached through it.
		/// </summary>
		private TorlaLin.Controls.PictureBoxButton EditButton;

		private TorlaLin.Controls.PictureBoxButton BackButton;

		private DrawingClasses.GraphicClasses.TwoColumnListBox listBox;

		private IContainer components;
	}
}
