/*
 * Lists the settings of one rotation sensor object given by the caller and opens a per-setting
 * form when Edit is pressed. The list shows calibration state, direction, turn mode and angle
 * scale factor. A COM port row is added only when the sensor is the serial-port subtype. Edit
 * routes pass the same sensor instance on and close this form without disposing it. Back disposes
 * the sensor before returning to the sensor settings menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.ExternalSensors.RoationSensors;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using ZalriVia;

namespace TorlaLin.Forms.Sensor.EnterSensor
{
	public class EnterRotationSensorForm : ZalriViaForm
	{
		/// <summary>
		/// The sensor is stored before AddControlsAndCreateObjects runs, because building the list
		/// reads the sensor's properties.
		/// </summary>
		public EnterRotationSensorForm(MainMenuForm mainMenuFormIncoming, RotationSensorClass rotationSensor)
		{
			this.InitializeComponent();
			this.rotationSensor = rotationSensor;
			this.mainMenuForm = mainMenuFormIncoming;
			this.AddControlsAndCreateObjects();
		}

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
				// On OutOfMemoryException, the user is told, the picture box is disposed,
				// collection and finalizers are forced, and the whole build is retried recursively
				// with no limit.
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
		/// Controls are null-checked so this can run even if building stopped partway. Handlers are
		/// detached before CloseAndDispose. The rotation sensor is not disposed here.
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
			Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
		}

		private void ListBoxSettings()
		{
			// The list header is the sensor's DisplayName, so each sensor gets its own title.
			this.listBox = new DrawingClasses.GraphicClasses.TwoColumnListBox(this, this.rotationSensor.DisplayName, "", this.mainMenuForm);
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Sensor_Calibrated);
			this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetYesNo(this.rotationSensor.Calibrated));
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Sensor_Direction);
			this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetDirection(this.rotationSensor.EncoderDirection));
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Sensor_TurnMode);
			this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetTurnMode(this.rotationSensor.EncoderTurnMode));
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Helmert_Scale);
			// The scale factor is formatted with two decimals in the current culture. For example,
			// 1.2345 shows as 1.23 with a period separator.
			this.listBox.AddItemSecondColum(this.rotationSensor.AngleScaleFactor.ToString("F2"));
			// The COM port row exists only for RotationSensorClassWithSerialPort. This is what
			// makes the cast in EditButton_Pressed valid, because that branch can only be selected
			// when the row was added.
			if (this.rotationSensor is RotationSensorClassWithSerialPort)
			{
				this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_ComPortsUsed);
				this.listBox.AddItemSecondColum(((RotationSensorClassWithSerialPort)this.rotationSensor).ComPortName);
			}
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
			// Each branch compares the selected row's text with the localized string that created
			// it. A row with no matching branch leaves the form open and unchanged.
			if (this.listBox.SelectedItemName == this.mainMenuForm.allTextStrings.GPS_ComPortsUsed)
			{
				new ComPortsUsedRotationSensor(this.mainMenuForm, ComPortsUsedRotationSensor.WindowComeFromEnum.EnterSensor, (RotationSensorClassWithSerialPort)this.rotationSensor)
				{
					Visible = true
				}.Activate();
				this.DisposeAndClose();
				return;
			}
			if (this.listBox.SelectedItemName == this.mainMenuForm.allTextStrings.Sensor_Calibrated)
			{
				// The Calibrated row opens the set-forward-direction form, not a yes/no toggle.
				new SetDirectionForwardRotationSensorForm(this.mainMenuForm, SetDirectionForwardRotationSensorForm.WindowComeFromEnum.EnterSensor, this.rotationSensor)
				{
					Visible = true
				}.Activate();
				this.DisposeAndClose();
				return;
			}
			if (this.listBox.SelectedItemName == this.mainMenuForm.allTextStrings.Sensor_TurnMode)
			{
				new TurnModeRotationSensorForm(this.mainMenuForm, TurnModeRotationSensorForm.WindowComeFromEnum.EnterSensor, this.rotationSensor)
				{
					Visible = true
				}.Activate();
				this.DisposeAndClose();
				return;
			}
			if (this.listBox.SelectedItemName == this.mainMenuForm.allTextStrings.Sensor_Direction)
			{
				new SensorDirectionRotationSensorForm(this.mainMenuForm, SensorDirectionRotationSensorForm.WindowComeFromEnum.EnterSensor, this.rotationSensor)
				{
					Visible = true
				}.Activate();
				this.DisposeAndClose();
				return;
			}
			// The Scale row opens the rotate-known-degrees form, which receives the same sensor
			// instance.
			if (this.listBox.SelectedItemName == this.mainMenuForm.allTextStrings.Helmert_Scale)
			{
				new RotateKnownNumberOfDegreesForm(this.mainMenuForm, RotateKnownNumberOfDegreesForm.WindowComeFromEnum.EnterSensor, this.rotationSensor)
				{
					Visible = true
				}.Activate();
				this.DisposeAndClose();
			}
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;
			// Back is the only path that disposes the sensor, so the sensor must not be used after
			// this point. The edit paths keep it alive by handing it to the next form.
			this.rotationSensor.Dispose();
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
			base.Name = "EnterRotationSensorForm";
			this.Text = "EnterRotationSensorForm";
			base.ResumeLayout(false);
		}

		private TorlaLin.Controls.PictureBoxButton EditButton;

		private TorlaLin.Controls.PictureBoxButton BackButton;

		private DrawingClasses.GraphicClasses.TwoColumnListBox listBox;

		/// <summary>
		/// This is the caller's sensor instance, not a copy. Values shown in the list are read from
		/// it once, when the list is built.
		/// </summary>
		private RotationSensorClass rotationSensor;

		private IContainer components;
	}
}
