/*
 * Shows a one-column list for choosing whether a rotation sensor encoder runs single-turn or
 * multiturn. The mode held on entry is kept in turnModeOnEnter. Save writes the chosen mode into
 * the shared sensor object and returns to EnterRotationSensorForm. Only when the mode really
 * changed is the sensor marked uncalibrated and its stored entry for the current machine replaced.
 * Back returns without writing anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using System.Reflection;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
	internal class TurnModeRotationSensorForm : ZalriViaForm
	{
		#region Enumerations
		[Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		internal enum WindowComeFromEnum
		{
			EnterSensor,
		}
		#endregion

		#region Class variables
		//buttons
		private PictureBoxButton BackButton, SaveButton;

		//list Box
		private OneColumnListBox listBox;
		
		/// <summary>
		/// Specifies where the form has been fetched from
		/// </summary>
		private WindowComeFromEnum windowComeFrom;

		/// <summary>
		/// The sensor which settings the form shall change on okay
		/// </summary>
		private RotationSensorClass rotationSensor;

		/// <summary>
		/// A snapshot taken in the constructor, before any edit. SaveButton_Pressed compares
		/// against it to decide whether the stored sensor must be rewritten.
		/// </summary>
		private RotationSensorClass.EncoderTurnModeEnum turnModeOnEnter;
		#endregion
		#region Private standard methods
		private IContainer components;
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ChooseTypeOfZalriViaWorkForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;			
			this.ClientSize = new System.Drawing.Size(638, 455);		
			this.Name = "ChooseTypeOfZalriViaWorkForm";
			this.Text = "ChooseTypeOfZalriViaWorkForm";
			this.ResumeLayout(false);
		}
		#endregion
		#region Constructor
		/// <summary>
		/// turnModeOnEnter is captured before AddControlsAndCreateObjects, which reads the sensor's
		/// mode to preselect a row.
		/// </summary>
		internal TurnModeRotationSensorForm(MainMenuForm mainMenuFormIncoming, WindowComeFromEnum windowComeFromIncoming, RotationSensorClass rotationSensor)
		{
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.windowComeFrom = windowComeFromIncoming;
			this.rotationSensor = rotationSensor;
			this.turnModeOnEnter = rotationSensor.EncoderTurnMode;
			this.AddControlsAndCreateObjects();
		}
		#endregion
		#region Internal standard methods
		internal override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
			this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
			this.SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm,this,GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
			this.SaveButton.Pressed += new EventHandler(SaveButton_Pressed);
            // The order of the added rows fixes the index mapping used by SaveButton_Pressed: 0 is
            // SingleTurn and 1 is Multiturn.
            this.listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_TurnMode,string.Empty, mainMenuForm);
			this.listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetTurnMode(RotationSensorClass.EncoderTurnModeEnum.SingleTurn));
			this.listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetTurnMode(RotationSensorClass.EncoderTurnModeEnum.Multiturn));
			// Any mode other than SingleTurn preselects row 1.
			if (this.rotationSensor.EncoderTurnMode==RotationSensorClass.EncoderTurnModeEnum.SingleTurn)
			{
				this.listBox.SelectedIndex=0;
				this.listBox.ChosenItem = 0;
			}
			else
			{
				this.listBox.SelectedIndex=1;
				this.listBox.ChosenItem =1;
			}
		}
		private void SaveButton_Pressed(object sender, EventArgs e)
		{
			// Maps the row back to a mode; any other index leaves EncoderTurnMode as it was.
			switch (this.listBox.SelectedIndex)
			{
				case 0:
					this.rotationSensor.EncoderTurnMode = RotationSensorClass.EncoderTurnModeEnum.SingleTurn;
					break;
				case 1:
					this.rotationSensor.EncoderTurnMode = RotationSensorClass.EncoderTurnModeEnum.Multiturn;
					break;
			}

			// only delete settings if calibration data is changed
			if(this.turnModeOnEnter!= this.rotationSensor.EncoderTurnMode)
			{
				// Changing the turn mode invalidates the previous calibration, so the sensor is
				// flagged as uncalibrated before it is stored again.
				this.rotationSensor.Calibrated=false; 
				// The stored sensor is replaced by deleting the entry with its serial number and
				// adding the edited object to the current machine.
				this.mainMenuForm.ex.DeleteRotationSensor(Array.FindIndex(this.mainMenuForm.ex.GetAllRotationSensors(this.mainMenuForm,this.mainMenuForm.ex.GetCurrentExcavatorName), stored => stored.SerialNumber == this.rotationSensor.SerialNumber), this.mainMenuForm,this.mainMenuForm.ex.GetCurrentExcavatorName);
				this.mainMenuForm.ex.AddNewRotationSensor(this.rotationSensor, this.mainMenuForm,this.mainMenuForm.ex.GetCurrentExcavatorName);
			}			
			// Whether or not anything changed, the same sensor object goes back to
			// EnterRotationSensorForm, which shows its current values.
			EnterRotationSensorForm enterRotationSensorForm = new EnterRotationSensorForm(this.mainMenuForm, this.rotationSensor);
			enterRotationSensorForm.Visible = true;
			enterRotationSensorForm.Activate();
			this.DisposeAndClose();
		}
		/// <summary>
		/// Nothing is written here, because the mode is only assigned in SaveButton_Pressed, so the
		/// sensor keeps its entry values.
		/// </summary>
		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
			switch (this.windowComeFrom)
			{
				case WindowComeFromEnum.EnterSensor:
				{
					EnterRotationSensorForm enterRotationSensorForm = new EnterRotationSensorForm(this.mainMenuForm, this.rotationSensor);
					enterRotationSensorForm.Visible = true;
					enterRotationSensorForm.Activate();
					this.DisposeAndClose();
					break;
				}
			}
			 
		}
		#endregion
		#region Dispose
		internal override void DisposeAndClose()
		{
			if (BackButton!=null)
			{
				this.BackButton.Pressed -=new EventHandler(BackButton_Pressed);
			}
			if (this.SaveButton!=null)
			{
				this.SaveButton.Pressed-= new EventHandler(SaveButton_Pressed);
			}
			if (PictureBox_ZalriViaForm!=null)
				this.PictureBox_ZalriViaForm.Dispose();
			if (BackButton!=null)
				this.BackButton.Dispose();
			if (SaveButton!=null)
				this.SaveButton.Dispose();
			UseFulDisposeMethods.CloseAndDispose(this);
		}
		#endregion
	}
}
