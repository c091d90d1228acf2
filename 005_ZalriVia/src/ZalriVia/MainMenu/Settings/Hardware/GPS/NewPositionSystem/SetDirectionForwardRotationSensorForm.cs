/*
 * Shows the screen that sets the "straight forward" reference of a rotation sensor and then stores
 * the calibrated sensor. Pressing Calibrate starts a 200 ms UI timer and queues CalibrateSensor on
 * the thread pool. The background call writes calibrationSuccessful and then calibrationFinished.
 * Each timer tick either redraws the progress bar or, once the finished flag is set, handles the
 * result once. That handling either saves the sensor and returns to the screen named by
 * windowComeFrom, or shows an error form. The Back button is ignored while a calibration is
 * running.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
	internal class SetDirectionForwardRotationSensorForm : ZalriViaForm
	{
		#region Class variables
		private IContainer components;
		
		//buttons
		private PictureBoxButton BackButton,CalibrateButton;
		private System.Windows.Forms.Timer timer;
		/// <summary>
		/// Guard for timer_Tick. It is cleared while a tick draws or handles the result and set
		/// again at the end, so a tick that arrives meanwhile does nothing. Such a tick can arrive,
		/// for example, while the success dialog is pumping messages.
		/// </summary>
		private bool finishedDrawing = true;

		/// <summary>
		/// Specifies where the form has been fetched from
		/// </summary>
		WindowComeFromEnum windowComeFrom;

		/// <summary>
		/// The sensor being calibrated. On the EnterSensor path it is handed on to the next screen;
		/// on the DiggingWarining path this form disposes it.
		/// </summary>
		private RotationSensorClass rotationSensor;

		/// <summary>
		/// These flags are written by CalibrateSensor on a thread-pool thread and read by
		/// timer_Tick on the UI thread. calibrationFinished is set after calibrationSuccessful, so
		/// a tick that sees the finished flag also sees the result.
		/// </summary>
		private bool calibrationSuccessful;
		private bool calibrationFinished;
		#endregion
		#region Enumerations
		[Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		internal enum WindowComeFromEnum
		{
			EnterSensor, DiggingWarining,
		}
		#endregion

		#region Private standard methods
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
		/// The fields are assigned before AddControlsAndCreateObjects, because that method draws
		/// through mainMenuForm.
		/// </summary>
		internal SetDirectionForwardRotationSensorForm(MainMenuForm mainMenuFormIncoming, WindowComeFromEnum windowComeFromIncoming, RotationSensorClass rotationSensor)
		{
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.windowComeFrom = windowComeFromIncoming;
			this.rotationSensor = rotationSensor;	
			this.AddControlsAndCreateObjects();						
		}
		#endregion
		#region Internal standard methods
		internal override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
			mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.CalibrateSensor_RotationSensorDredge, Graphics_ZalriViaForm);

			mainMenuForm.gmc.graphBitmapMet.DrawCalibratePicture(CalriLio.PNGImageNamed.DredgerPosAntRoll(), Graphics_ZalriViaForm);
			this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
			this.CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Sensor_Calibrate);
			this.CalibrateButton.Pressed += new EventHandler(CalibrateButton_Pressed);					
			// A new WinForms timer starts disabled, so nothing is polled until
			// CalibrateButton_Pressed enables it; at 200 ms it ticks about five times a second.
			this.timer = new Timer();
			this.timer.Interval = 200;
			this.timer.Tick += new EventHandler(timer_Tick);
			
		}
		
		/// <summary>
		/// Inputs for the progress bar, which is drawn at counter/maxCounts; for example, 25 of 100
		/// gives 0.25.
		/// </summary>
		private int counter = 0;
		private int maxCounts = 100;
		
		private void timer_Tick(object sender, EventArgs e)
		{			
			if (this.finishedDrawing)
			{
				finishedDrawing = false;
				if (this.calibrationFinished)
				{		
					// The form is hidden and the Tick handler removed before any dialog opens, so
					// the result is processed at most once even if the timer keeps running.
					this.Visible = false;
					timer.Tick -= new EventHandler(timer_Tick);
					if (this.calibrationSuccessful)
					{
						MessageBoxDP mbp= new MessageBoxDP(this.mainMenuForm,this.mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful, MessageBoxDP.Buttons.OK);
						mbp.ShowDialog();
						// Marks the sensor calibrated, then rewrites the stored copy: the entry at
						// index 0 of the current machine's rotation sensors is deleted and this
						// object is added in its place.
						this.rotationSensor.Calibrated=true;
						this.mainMenuForm.ex.DeleteRotationSensor(0, this.mainMenuForm,this.mainMenuForm.ex.GetCurrentExcavatorName);
						this.mainMenuForm.ex.AddNewRotationSensor(this.rotationSensor, this.mainMenuForm,this.mainMenuForm.ex.GetCurrentExcavatorName);
						switch(this.windowComeFrom)
						{
							case WindowComeFromEnum.EnterSensor:
								EnterRotationSensorForm enterRotationSensorForm = new EnterRotationSensorForm(this.mainMenuForm, this.rotationSensor);
								enterRotationSensorForm.Visible = true;
								enterRotationSensorForm.Activate();
								this.DisposeAndClose();
								break;
							case WindowComeFromEnum.DiggingWarining:
							{
								// The sensor is disposed here because the digging warnings screen
								// does not receive it.
								this.rotationSensor.Dispose();								
								MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm diggingWarningsForm = new MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm),string.Empty);
								try
								{
									diggingWarningsForm.Visible = true;
									diggingWarningsForm.Activate();
								}
								catch
								{}
								this.DisposeAndClose();
								break;
							}
						}
					}
					else
					{
						// On failure an error form is opened for this form; this form stays hidden
						// and is not closed here.
						GeneralErrorForm frm = new GeneralErrorForm(this, ErrorState.UnknownError);
						frm.Visible = true;
						frm.Activate();
					}
				}
				else
				{
					mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
					// The float cast matters: integer division of counter by maxCounts would give
					// 0 for any counter below 100.
					this.mainMenuForm.gmc.graphBitmapMet.DrawProgressBar(
						Graphics_ZalriViaForm,(float)this.counter/this.maxCounts, 
						this.mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, 
						this.mainMenuForm.allTextStrings.Sensor_Status + " " + this.mainMenuForm.gmc.getStringsMethods.GetString(this.rotationSensor.ConnectionStatus), counter, maxCounts, true,false);   
				}
				finishedDrawing = true;
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread through the WaitCallback queued in
		/// CalibrateSensor_Pressed's caller; the obj parameter only satisfies that delegate
		/// signature and is not used.
		/// </summary>
		private void CalibrateSensor(object obj)
		{			
			this.calibrationSuccessful =this.rotationSensor.CalibrateStraightForward();
			this.calibrationFinished = true;
		}

		private void CalibrateButton_Pressed(object sender, System.EventArgs e)
		{	
			// timer.Enabled doubles as the "calibration started" flag, so repeated presses do not
			// queue a second calibration.
			if (this.timer.Enabled)
			{
				return;
			}
			this.timer.Enabled=true;
			// The calibration runs in the background so the UI thread stays free for the timer to
			// redraw the progress bar.
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.CalibrateSensor));	
		}
		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
			// While a calibration is running the timer handles leaving this screen.
			if (this.timer.Enabled && !this.calibrationFinished)
			{
				return;
			}
			// Reached before any calibration or after one has finished; the target screen depends
			// on where this form was opened from.
			switch (this.windowComeFrom)
			{
				case WindowComeFromEnum.EnterSensor:
					EnterRotationSensorForm enterRotationSensorForm = new EnterRotationSensorForm(this.mainMenuForm, this.rotationSensor);
					enterRotationSensorForm.Visible = true;
					enterRotationSensorForm.Activate();
					this.DisposeAndClose();
					break;
				case WindowComeFromEnum.DiggingWarining:
					this.rotationSensor.Dispose();
					MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm diggingWarningsForm = new MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm),string.Empty);
					diggingWarningsForm.Visible = true;
					diggingWarningsForm.Activate();
					this.DisposeAndClose();
					break;
			}
		}

		#endregion
		#region Dispose
		/// <summary>
		/// The Pressed handlers are detached before the buttons are disposed, so a late press
		/// cannot call back into a form that is closing.
		/// </summary>
		internal override void DisposeAndClose()
		{
			if (BackButton!=null)
			{
				this.BackButton.Pressed -=new EventHandler(BackButton_Pressed);
			}
			if (this.CalibrateButton!=null)
			{
				this.CalibrateButton.Pressed-= new EventHandler(CalibrateButton_Pressed);
			}
			if (PictureBox_ZalriViaForm!=null)
				this.PictureBox_ZalriViaForm.Dispose();
			if (BackButton!=null)
				this.BackButton.Dispose();
			if (CalibrateButton!=null)
				this.CalibrateButton.Dispose();
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#endregion
	}
}
