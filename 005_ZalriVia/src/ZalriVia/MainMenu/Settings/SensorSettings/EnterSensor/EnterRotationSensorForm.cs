/*
 * Shows one rotation sensor's settings as label/value rows and acts as the hub for editing them.
 * The rows cover calibrated, direction, turn mode and angle scale, plus the COM port for serial
 * sensors. Edit opens the editor form that matches the selected row's label, passing the same
 * sensor object, and closes this form. Each editor shown in this document returns by creating a
 * new EnterRotationSensorForm with that object. Back disposes the sensor and returns to
 * SensorSettingsForm.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor
{
	internal class EnterRotationSensorForm : ZalriViaForm
	{
		#region Class variables
		//Buttons
		private PictureBoxButton EditButton,BackButton;
		
		//List boxes
		private TwoColumnListBox listBox;

		//device
		private RotationSensorClass rotationSensor;
		#endregion
		#region Private standard methods
		private IContainer components;
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// EnterRotationSensorForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;			
			this.ClientSize = new System.Drawing.Size(638, 455);			
			this.Name = "EnterRotationSensorForm";
			this.Text = "EnterRotationSensorForm";
			this.ResumeLayout(false);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Constructor
		/// <summary>
		/// The sensor and mainMenuForm must be set before AddControlsAndCreateObjects, because the
		/// list rows read the sensor's properties.
		/// </summary>
		internal EnterRotationSensorForm(MainMenuForm mainMenuFormIncoming, RotationSensorClass rotationSensor)
		{
			this.InitializeComponent();	
			this.rotationSensor = rotationSensor;		
			this.mainMenuForm = mainMenuFormIncoming;
			this.AddControlsAndCreateObjects();
		}
		#endregion
		#region Internal standard methods
		/// <summary>
		/// If the setup runs out of memory, the form bitmap is released, a full collection is
		/// forced, and the whole setup is run again from the start.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				this.ButtonSettings();
				this.LabelSettings();	
				this.ListBoxSettings();
			}
			catch(OutOfMemoryException oome)
			{
				System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() ="+System.GC.GetTotalMemory(false));
				PictureBox_ZalriViaForm.Dispose();
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				oome.ToString();
				AddControlsAndCreateObjects();
			}
		}
		internal override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm!=null)
				this.PictureBox_ZalriViaForm.Dispose();
			if (this.EditButton!=null)
				this.EditButton.Dispose();
			if (this.BackButton!=null)
				this.BackButton.Dispose();
			if (this.listBox!=null)
				this.listBox.Dispose();
			if (this.EditButton!=null)
				this.EditButton.Pressed -= new EventHandler(this.EditButton_Pressed);
			if (this.BackButton!=null)
				this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
			if (PictureBox_ZalriViaForm!=null)
				this.PictureBox_ZalriViaForm.Dispose();
			if (this.EditButton!=null)
				this.EditButton.Dispose();
			if (this.BackButton!=null)
				this.BackButton.Dispose();
			if (this.listBox!=null)
				this.listBox.Dispose();
			UseFulDisposeMethods.CloseAndDispose(this);
		}
		private void LabelSettings()
		{
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
		}
		private void ListBoxSettings()
		{
			// Each row label added here is later matched by text in EditButton_Pressed, so the
			// labels must be distinct for the dispatch to choose the right editor.
			this.listBox = new TwoColumnListBox(this, this.rotationSensor.DisplayName,"",mainMenuForm);
			this.listBox.AddItem(mainMenuForm.allTextStrings.Sensor_Calibrated);
			this.listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetYesNo(this.rotationSensor.Calibrated));
			this.listBox.AddItem(mainMenuForm.allTextStrings.Sensor_Direction);
			this.listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetDirection(this.rotationSensor.EncoderDirection));
            this.listBox.AddItem(mainMenuForm.allTextStrings.Sensor_TurnMode);
			this.listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetTurnMode(this.rotationSensor.EncoderTurnMode));
			this.listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Scale);
			// Shown with two decimals; for example, 0.98765 is displayed as "0.99".
			this.listBox.AddItemSecondColum(this.rotationSensor.AngleScaleFactor.ToString("F2"));
			// The COM port row exists only for serial sensors, so the cast in EditButton_Pressed
			// is reached only for that type.
			if (this.rotationSensor is RotationSensorClassWithSerialPort)
			{
				this.listBox.AddItem(mainMenuForm.allTextStrings.GPS_ComPortsUsed);	
				this.listBox.AddItemSecondColum(((RotationSensorClassWithSerialPort)this.rotationSensor).ComPortName);	
			}
			
			// Starts with the first row, the calibrated state, selected.
			this.listBox.SelectedIndex=0;
		}
		private void ButtonSettings()
		{
			this.EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
			// Whether Edit is shown follows the global graphic setting; the handler is attached
			// either way.
			this.EditButton.Visible = this.mainMenuForm.graphicParameters.SelectButtonVisible;
			this.EditButton.Pressed += new EventHandler(this.EditButton_Pressed);
			this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
		}
		/// <summary>
		/// Chooses the editor by comparing the selected row's text with the localized labels. A row
		/// matching none of them does nothing.
		/// </summary>
		private void EditButton_Pressed(object sender, EventArgs e)
		{
			if (this.listBox.SelectedItemName==mainMenuForm.allTextStrings.GPS_ComPortsUsed)
			{
				ComPortsUsedRotationSensor comPortsUsedRotationSensorForm = new ComPortsUsedRotationSensor(mainMenuForm, ComPortsUsedRotationSensor.WindowComeFromEnum.EnterSensor, (RotationSensorClassWithSerialPort)this.rotationSensor);
				comPortsUsedRotationSensorForm.Visible = true;
				comPortsUsedRotationSensorForm.Activate();
				this.DisposeAndClose();
			}
			else if (this.listBox.SelectedItemName==mainMenuForm.allTextStrings.Sensor_Calibrated)
			{
				SetDirectionForwardRotationSensorForm calibrateRotationSensorForm = new SetDirectionForwardRotationSensorForm(mainMenuForm, SetDirectionForwardRotationSensorForm.WindowComeFromEnum.EnterSensor, this.rotationSensor);
				calibrateRotationSensorForm.Visible = true;
				calibrateRotationSensorForm.Activate();
				this.DisposeAndClose();
			}
			else if (this.listBox.SelectedItemName==mainMenuForm.allTextStrings.Sensor_TurnMode)
			{
				TurnModeRotationSensorForm turnModeRotationSensorForm = new TurnModeRotationSensorForm(mainMenuForm, TurnModeRotationSensorForm.WindowComeFromEnum.EnterSensor, this.rotationSensor);
				turnModeRotationSensorForm.Visible = true;
				turnModeRotationSensorForm.Activate();
				this.DisposeAndClose();
			}
			else if (this.listBox.SelectedItemName==mainMenuForm.allTextStrings.Sensor_Direction)
			{
				SensorDirectionRotationSensorForm sensorDirectionRotationSensorForm = new SensorDirectionRotationSensorForm(mainMenuForm, SensorDirectionRotationSensorForm.WindowComeFromEnum.EnterSensor, this.rotationSensor);
				sensorDirectionRotationSensorForm.Visible = true;
				sensorDirectionRotationSensorForm.Activate();
				this.DisposeAndClose();
			}
			else if (this.listBox.SelectedItemName==mainMenuForm.allTextStrings.Helmert_Scale)
			{
				RotateKnownNumberOfDegreesForm rotateKnownNumberOfDegreesForm = new RotateKnownNumberOfDegreesForm(this.mainMenuForm, RotateKnownNumberOfDegreesForm.WindowComeFromEnum.EnterSensor, this.rotationSensor);
				rotateKnownNumberOfDegreesForm.Visible = true;
				rotateKnownNumberOfDegreesForm.Activate();
				this.DisposeAndClose();
			}
		}
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Input is disabled before the sensor is disposed and the next screen is built, so no
			// further presses reach this form.
			this.Enabled =false;
			this.rotationSensor.Dispose();
			SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
			sensorSettingsForm.Visible = true;
			sensorSettingsForm.Activate();
			this.DisposeAndClose();
		}
		#endregion 
	}
}
