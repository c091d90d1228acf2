/*
 * Lets the user pick the serial port of a rotation sensor, either while adding one through the
 * wizard or while editing an existing one. The list shows the machine's port names, and Next
 * records the chosen name on the shared rotationSensor object. In the wizard, the contact test
 * runs on a thread-pool worker behind a wait message and the sensor is then added. When editing,
 * contact is assumed and the sensor at index 0 is replaced. windowComeFrom selects the buttons,
 * the save path, and the window that Back and Next open.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors;
using ZalriVia.MainMenu.Settings.SensorSettings;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
	internal class ComPortsUsedRotationSensor : ZalriViaForm
	{
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		private OneColumnListBox listbox;
		private WindowComeFromEnum windowComeFrom;
		private RotationSensorClassWithSerialPort rotationSensor;
		/// <summary>
		/// Set by the worker in the wizard path and directly in the edit path; NextButton_Pressed
		/// reads it to choose between saving and the error form.
		/// </summary>
		private bool succesfulContact;
		private System.ComponentModel.IContainer components;

		internal ComPortsUsedRotationSensor(MainMenuForm mainMenuFormIncoming, WindowComeFromEnum windowComeFromIncoming, RotationSensorClassWithSerialPort rotationSensor)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			windowComeFrom = windowComeFromIncoming;
			this.rotationSensor = rotationSensor;
			AddControlsAndCreateObjects();
		}

		#region AddControlsAndCreateObjects()
		internal override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

			// Both enum values are handled, so both buttons are assigned before their handlers are
			// attached.
			switch (windowComeFrom)
			{
				case WindowComeFromEnum.Wizard:
					BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
					NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
					break;
				case WindowComeFromEnum.EnterSensor:
					NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
					BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
					break;
			}
			BackButton.Pressed += new EventHandler(BackButton_Pressed);
			NextButton.Pressed += new EventHandler(NextButton_Pressed);

			listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_ComPortsUsed, "", mainMenuForm);
			string[] portNames = SerialPort.GetPortNames();
			// When no ports are found, COM1 is offered so the list is never empty.
			if (portNames.Length == 0)
			{
				portNames = new string[] { "COM1" };
			}
			for (int i = 0; i < portNames.Length; i++)
			{
				listbox.AddItem(portNames[i]);
			}
			// The fallback guarantees at least one entry, so this branch always runs: the first
			// port is preselected and the method returns here.
			if (portNames.Length > 0)
			{
				listbox.SelectedIndex = 0;
				return;
			}
			listbox.DrawListBox();
		}
		#endregion

		#region ConnectingToSensorAndGettingInfo(), NextButton_Pressed(), BackButton_Pressed()
		/// <summary>
		/// Runs on a thread-pool thread. It copies the selected port into the sensor, tests
		/// contact, and passes the result to StopWait to end the wait message started by
		/// NextButton_Pressed.
		/// </summary>
		private void ConnectingToSensorAndGettingInfo(object obj)
		{
			rotationSensor.ComPortName = listbox.ItemName(listbox.SelectedIndex);
			succesfulContact = rotationSensor.CheckIfContactCanBeMadeOnComAndGetRelevantParameters();
			StopWait(succesfulContact, mainMenuForm.allTextStrings.Sensor_SensorSuccesfullyAdded);
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			if (windowComeFrom == WindowComeFromEnum.Wizard)
			{
				// The contact test is queued before StartWait shows the connecting message; the
				// worker reports back through StopWait.
				ThreadPool.QueueUserWorkItem(new WaitCallback(ConnectingToSensorAndGettingInfo));
				StartWait(mainMenuForm.allTextStrings.Cellular_Connecting);
			}
			else
			{
				// Editing: contact is taken as given, and the selected port name is stored without
				// a test.
				succesfulContact = true;
				rotationSensor.ComPortName = listbox.SelectedItemName;
			}

			if (succesfulContact)
			{
				if (windowComeFrom == WindowComeFromEnum.Wizard)
				{
					mainMenuForm.ex.AddNewRotationSensor(rotationSensor, mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName);
				}
				else
				{
					// Editing replaces the sensor at index 0 by deleting it and then adding the
					// updated object.
					mainMenuForm.ex.DeleteRotationSensor(0, mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName);
					mainMenuForm.ex.AddNewRotationSensor(rotationSensor, mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName);
				}

				switch (windowComeFrom)
				{
					case WindowComeFromEnum.Wizard:
						// The wizard disposes its sensor object once it is stored; the edit path
						// instead hands the same object to EnterRotationSensorForm.
						rotationSensor.Dispose();
						new SensorSettingsForm(mainMenuForm) { Visible = true }.Activate();
						DisposeAndClose();
						return;
					case WindowComeFromEnum.EnterSensor:
						new EnterRotationSensorForm(mainMenuForm, rotationSensor) { Visible = true }.Activate();
						DisposeAndClose();
						return;
					default:
						return;
				}
			}
			// Reached only when there is no contact; the error form opens over this one, which
			// stays open for another attempt.
			new GeneralErrorForm(this, ErrorState.UnknownError) { Visible = true }.Activate();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			GoToRightForm();
		}
		#endregion

		#region GoToRightForm()
		/// <summary>
		/// Back goes to the sensor-type choice in the wizard, or to the sensor's edit form when
		/// editing.
		/// </summary>
		private void GoToRightForm()
		{
			switch (windowComeFrom)
			{
				case WindowComeFromEnum.Wizard:
					new TypeOfRotationSensorForm(mainMenuForm, windowComeFrom) { Visible = true }.Activate();
					DisposeAndClose();
					break;
				case WindowComeFromEnum.EnterSensor:
					new EnterRotationSensorForm(mainMenuForm, rotationSensor) { Visible = true }.Activate();
					DisposeAndClose();
					break;
			}
		}
		#endregion

		#region DisposeAndClose(), Dispose()
		/// <summary>
		/// Unhooks both button handlers, then disposes the picture box, buttons and list before
		/// closing.
		/// </summary>
		internal override void DisposeAndClose()
		{
			if (BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}
			if (NextButton != null)
			{
				NextButton.Pressed -= new EventHandler(NextButton_Pressed);
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (NextButton != null)
			{
				NextButton.Dispose();
			}
			if (listbox != null)
			{
				listbox.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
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

		#region InitializeComponent()
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size(638, 455);
			this.Name = "ChooseTypeOfZalriViaWorkForm";
			this.Text = "ChooseTypeOfZalriViaWorkForm";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Origin of this form: EnterSensor when editing an existing sensor, Wizard when adding a
		/// new one.
		/// </summary>
		[Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		internal enum WindowComeFromEnum
		{
			EnterSensor = 0,
			Wizard = 1,
		}
	}
}
