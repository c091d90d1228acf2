/*
 * Shows the first page of the add-sensor wizard: sensor types the main menu form reports as not
 * installed are filtered, turned into display text and listed in a one-column list. The filtered
 * raw names stay in sSensorNamesNotInSystem in list order, so one list index yields both the raw
 * name and, through SetSensorTypeAndName, the sensor enum. Next stores that pair in a
 * NewSensorWizard_TemporaryStore and opens the serial number step. Back reopens the sensor
 * settings form, and both close this form through DisposeAndClose. In dredger mode a cutter head
 * rotation entry is appended last and opens a rotation sensor form instead.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
	/// <summary>
	/// First step of the new sensor wizard: choose the type of sensor to add.
	/// </summary>
	internal class NewSensorWizard_Step1_SensorTypeForm : ZalriVia.GraphicClasses.ZalriViaForm
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Carries the chosen raw sensor name and sensor enum forward; it is created in
		/// AddControlsAndCreateObjects and handed to the serial number form by NextButton_Pressed.
		/// </summary>
		private NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;
		/// <summary>
		/// Raw sensor type strings as returned by the main menu form. ListBoxSettings replaces them
		/// with the filtered list, after which index i matches list item i, which
		/// NextButton_Pressed and SetSensorTypeAndName rely on.
		/// </summary>
		private string[] sSensorNamesNotInSystem = null;

		/// <summary>
		/// Created in ListBoxSettings, so it is null until AddControlsAndCreateObjects reaches that
		/// step.
		/// </summary>
		private ZalriVia.GraphicClasses.OneColumnListBox SensorTypeListBox;

		private ZalriVia.GraphicClasses.PictureBoxButton NextButton;

		private ZalriVia.GraphicClasses.PictureBoxButton BackButton;

		/// <summary>
		/// Set from element 0 and element 1 of the array returned by NumberOfPossibleSensors.
		/// </summary>
		private int iNumberOfPossibleSensors;
		private int iMaxNumberOfSensorsInChain;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			//
			// NewSensorWizard_Step1_SensorTypeForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "NewSensorWizard_Step1_SensorTypeForm";
			this.Text = "EnterSensorTypeForm";
			this.ResumeLayout(false);
		}
		#endregion

		#region Global variables and constants
		/// <summary>
		/// Display text for the list positions, assigned in ListBoxSettings by position from the
		/// filtered raw names; a position whose raw name matches none of the compared sensor
		/// strings keeps its initial value.
		/// </summary>
		private string sSensorOneName = "0";
		private string sSensorTwoName = "0";
		private string sSensorThreeName = "0";
		private string sSensorFourName = "0";
		private string sSensorFiveName = "0";
		private string sSensorSixName = "0";
		private string sSensorSevenName = "0";

		#endregion

		#region Constructor and Destructor

		internal NewSensorWizard_Step1_SensorTypeForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();

			// Stored before setup because every step of AddControlsAndCreateObjects reads sensor
			// data, text strings and graphic helpers through mainMenuForm.
			mainMenuForm = mainMenuFormIncoming;

			AddControlsAndCreateObjects();
		}

		#endregion

		internal override void AddControlsAndCreateObjects() {
			try {
				// Element 0 is taken as the number of possible sensors and element 1 as the
				// maximum chain length, so the returned array needs at least two elements.
				int[] iNumberOfPossibleSensors_MaxNumberOfSensorsInChain = mainMenuForm.ex.NumberOfPossibleSensors();
				iNumberOfPossibleSensors = iNumberOfPossibleSensors_MaxNumberOfSensorsInChain[0];
				iMaxNumberOfSensorsInChain = iNumberOfPossibleSensors_MaxNumberOfSensorsInChain[1];
				// The list fetched here is later filtered and overwritten by ListBoxSettings.
				sSensorNamesNotInSystem = mainMenuForm.GetSensorsNotAlreadyInstalled(sSensorNamesNotInSystem);
				this.newSensorWizard_TemporaryStore = new NewSensorWizard_TemporaryStore();

				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				ButtonSettings();

				LabelSettings();

				// ListBoxSettings creates SensorTypeListBox, so it has to run before the selection
				// is set to the first item.
				ListBoxSettings();
				this.SensorTypeListBox.SelectedIndex = 0;
			} catch (OutOfMemoryException OOM) {
				// On OutOfMemoryException, reports memory use, disposes the form's picture box,
				// forces a full collection and waits for finalizers, then reruns the whole setup
				// from the start, which recreates the store and the controls.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
				this.PictureBox_ZalriViaForm.Dispose();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				OOM.ToString();
				this.AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Disposes the picture box, list box and both buttons, detaches the Pressed handlers, then
		/// closes and disposes the form through UseFulDisposeMethods; both button handlers show the
		/// next form before calling this.
		/// </summary>
		internal override void DisposeAndClose() {
			if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
			if (this.SensorTypeListBox != null) { this.SensorTypeListBox.Dispose(); }
			if (this.NextButton != null) { this.NextButton.Dispose(); }
			if (this.BackButton != null) { this.BackButton.Dispose(); }

			if (this.BackButton != null) { this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed); }
			if (this.NextButton != null) { this.NextButton.Pressed-= new EventHandler(this.NextButton_Pressed); }

			if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
			if (this.SensorTypeListBox != null) { this.SensorTypeListBox.Dispose(); }
			if (this.NextButton != null) { this.NextButton.Dispose(); }
			if (this.BackButton != null) { this.BackButton.Dispose(); }
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		#region Labels and list boxes settings method

		/// <summary>
		/// Draws the machine mode text and the step marker straight onto the form's
		/// Graphics_ZalriViaForm surface instead of adding label controls.
		/// </summary>
		private void LabelSettings() {
			this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
				new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
				this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
				this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

			// Step marker for a three-step wizard. Its X is the screen width minus the scaled sum
			// of side distance and label width, so the text stays that far from the right edge;
			// with a width of 1920 and a scaled sum of 120 it is drawn at X 1800.
			this.Graphics_ZalriViaForm.DrawString("1/3",
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
				new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
				mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(
				mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
				mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
				mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
		}

		private void ListBoxSettings()
		{
			// The caption comes from Sensor_TellToEnterSensorTypeText; items are added below in
			// the order of the filtered raw names.
			this.SensorTypeListBox = new ZalriVia.GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_TellToEnterSensorTypeText, "", mainMenuForm);

			string[] sSensorNamesToAdd;
			// Filtering runs first and reads the unfiltered field, so the field may only be
			// overwritten after it returns.
			sSensorNamesToAdd = this.Remove_UnsupportedSensors();
			// From here on sSensorNamesNotInSystem holds only the offered types, keeping list
			// index and raw name aligned.
			this.sSensorNamesNotInSystem = sSensorNamesToAdd;
			if (this.sSensorNamesNotInSystem.Length>0) {
				// Translates the raw name at each position into display text for the matching
				// position field. A raw name that matches no comparison leaves that field at its
				// initial value. For example, filtered [Boom, Bucket] sets sSensorOneName to
				// Sensor_Boom and sSensorTwoName to Sensor_Bucket.
				for (int i= 0;i<sSensorNamesNotInSystem.Length;i++) {
					if (i==0) {
						if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BoomSensorString) {
							sSensorOneName = mainMenuForm.allTextStrings.Sensor_Boom;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollCompassSensorString) {
							sSensorOneName = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollSensorString) {
							sSensorOneName = mainMenuForm.allTextStrings.Sensor_PitchRoll;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArticBoomSensorString) {
							sSensorOneName = mainMenuForm.allTextStrings.Sensor_ArticBoom;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmSensorString) {
							sSensorOneName = mainMenuForm.allTextStrings.Sensor_Arm;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmLaserSensorString) {
							sSensorOneName = mainMenuForm.allTextStrings.Sensor_ArmLaser;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BucketSensorString) {
							sSensorOneName = mainMenuForm.allTextStrings.Sensor_Bucket;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.TiltBucketSensorString) {
							sSensorOneName = mainMenuForm.allTextStrings.Sensor_TiltBucket;
						}
					} else if (i==1) {
						if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BoomSensorString) {
							sSensorTwoName = mainMenuForm.allTextStrings.Sensor_Boom;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollCompassSensorString) {
							sSensorTwoName = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollSensorString) {
							sSensorTwoName = mainMenuForm.allTextStrings.Sensor_PitchRoll;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArticBoomSensorString) {
							sSensorTwoName = mainMenuForm.allTextStrings.Sensor_ArticBoom;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmSensorString) {
							sSensorTwoName = mainMenuForm.allTextStrings.Sensor_Arm;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmLaserSensorString) {
							sSensorTwoName = mainMenuForm.allTextStrings.Sensor_ArmLaser;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BucketSensorString) {
							sSensorTwoName = mainMenuForm.allTextStrings.Sensor_Bucket;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.TiltBucketSensorString) {
							sSensorTwoName = mainMenuForm.allTextStrings.Sensor_TiltBucket;
						}
					} else if (i==2) {
						if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BoomSensorString) {
							sSensorThreeName = mainMenuForm.allTextStrings.Sensor_Boom;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollCompassSensorString) {
							sSensorThreeName = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollSensorString) {
							sSensorThreeName = mainMenuForm.allTextStrings.Sensor_PitchRoll;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArticBoomSensorString) {
							sSensorThreeName = mainMenuForm.allTextStrings.Sensor_ArticBoom;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmSensorString) {
							sSensorThreeName = mainMenuForm.allTextStrings.Sensor_Arm;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmLaserSensorString) {
							sSensorThreeName = mainMenuForm.allTextStrings.Sensor_ArmLaser;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BucketSensorString) {
							sSensorThreeName = mainMenuForm.allTextStrings.Sensor_Bucket;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.TiltBucketSensorString) {
							sSensorThreeName = mainMenuForm.allTextStrings.Sensor_TiltBucket;
						}
					} else if (i==3) {
						if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BoomSensorString) {
							sSensorFourName = mainMenuForm.allTextStrings.Sensor_Boom;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollCompassSensorString) {
							sSensorFourName = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollSensorString) {
							sSensorFourName = mainMenuForm.allTextStrings.Sensor_PitchRoll;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArticBoomSensorString) {
							sSensorFourName = mainMenuForm.allTextStrings.Sensor_ArticBoom;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmSensorString) {
							sSensorFourName = mainMenuForm.allTextStrings.Sensor_Arm;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmLaserSensorString) {
							sSensorFourName = mainMenuForm.allTextStrings.Sensor_ArmLaser;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BucketSensorString) {
							sSensorFourName = mainMenuForm.allTextStrings.Sensor_Bucket;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.TiltBucketSensorString) {
							sSensorFourName = mainMenuForm.allTextStrings.Sensor_TiltBucket;
						}
					} else if (i==4) {
						if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BoomSensorString) {
							sSensorFiveName = mainMenuForm.allTextStrings.Sensor_Boom;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollCompassSensorString) {
							sSensorFiveName = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollSensorString) {
							sSensorFiveName = mainMenuForm.allTextStrings.Sensor_PitchRoll;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArticBoomSensorString) {
							sSensorFiveName = mainMenuForm.allTextStrings.Sensor_ArticBoom;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmSensorString) {
							sSensorFiveName = mainMenuForm.allTextStrings.Sensor_Arm;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmLaserSensorString) {
							sSensorFiveName = mainMenuForm.allTextStrings.Sensor_ArmLaser;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BucketSensorString) {
							sSensorFiveName = mainMenuForm.allTextStrings.Sensor_Bucket;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.TiltBucketSensorString) {
							sSensorFiveName = mainMenuForm.allTextStrings.Sensor_TiltBucket;
						}
					} else if (i==5) {
						if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BoomSensorString) {
							sSensorSixName = mainMenuForm.allTextStrings.Sensor_Boom;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollCompassSensorString) {
							sSensorSixName = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollSensorString) {
							sSensorSixName = mainMenuForm.allTextStrings.Sensor_PitchRoll;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArticBoomSensorString) {
							sSensorSixName = mainMenuForm.allTextStrings.Sensor_ArticBoom;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmSensorString) {
							sSensorSixName = mainMenuForm.allTextStrings.Sensor_Arm;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmLaserSensorString) {
							sSensorSixName = mainMenuForm.allTextStrings.Sensor_ArmLaser;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BucketSensorString) {
							sSensorSixName = mainMenuForm.allTextStrings.Sensor_Bucket;
						} else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.TiltBucketSensorString) {
							sSensorSixName = mainMenuForm.allTextStrings.Sensor_TiltBucket;
						}
					}
				}
				if (sSensorNamesNotInSystem.Length>0) {
					// Adds one item per filtered name in the same order, so list index i shows the
					// text for sSensorNamesNotInSystem[i].
					for (int i=0;i<sSensorNamesNotInSystem.Length;i++) {
						if (i==0) {
							this.SensorTypeListBox.AddItem(sSensorOneName);
						}
						if (i==1) {
							this.SensorTypeListBox.AddItem(sSensorTwoName);
						}
						if (i==2) {
							this.SensorTypeListBox.AddItem(sSensorThreeName);
						}
						if (i==3) {
							this.SensorTypeListBox.AddItem(sSensorFourName);
						}
						if (i==4) {
							this.SensorTypeListBox.AddItem(sSensorFiveName);
						}
						if (i==5) {
							this.SensorTypeListBox.AddItem(sSensorSixName);
						}
						if (i==6) {
							this.SensorTypeListBox.AddItem(sSensorSevenName);
						}
					}
				}
			}
			// The cutter head entry is appended after all sensor items, so its index lies past the
			// end of sSensorNamesNotInSystem; NextButton_Pressed therefore matches it by text
			// before using the index.
			if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum)) {
				this.SensorTypeListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CutterHeadRotation);
			}
		}

		/// <summary>
		/// Builds a new array of the raw names this page offers, keeping their order. Arm and
		/// PitchRoll strings are always dropped, and the ArticBoom string is dropped when
		/// ReadArticBoomBool is false for the current excavator. For example, [Boom, Arm,
		/// ArticBoom, Bucket] gives [Boom, Bucket] with that flag false and [Boom, ArticBoom,
		/// Bucket] with it true.
		/// </summary>
		private string[] Remove_UnsupportedSensors() {
			string[] JalnovelTemporary = new string[0];
			// Reads the field directly, so it must already be non-null, as set by
			// AddControlsAndCreateObjects, before this runs.
			for (int i = 0; this.sSensorNamesNotInSystem.Length > i; i++ ) {
				if (!(sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmSensorString) && !(sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollSensorString)) { //Those should not be added due to imcompatibility with software
					// The articulated boom flag is read again for each name that passed the first
					// test.
					if (!mainMenuForm.ex.ReadArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm)) { //If Articulated boom is not chosen for excavator then Articulated boom sensor itself should not be added to this list
						if (!(sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArticBoomSensorString)) {
							JalnovelTemporary = ReturnSensorsToAddStringArray(JalnovelTemporary, i);
						}
					} else {
						JalnovelTemporary = ReturnSensorsToAddStringArray(JalnovelTemporary, i);
					}
				}
			}
			return JalnovelTemporary;
		}

		/// <summary>
		/// Returns a copy of the array one element longer, with sSensorNamesNotInSystem[i] at the
		/// end. For example, with JalnovelTemporary of length 2 and i = 4, the result has length 3,
		/// and element 2 is sSensorNamesNotInSystem[4].
		/// </summary>
		private string[] ReturnSensorsToAddStringArray(string[] JalnovelTemporary, int i) {
			// The value appended comes from the field sSensorNamesNotInSystem, not from a
			// parameter, so index i refers to the unfiltered list while filtering runs.
			string[] sSensorNamesDoubles = new string[JalnovelTemporary.Length + 1];
			for (int j = 0; j < JalnovelTemporary.Length; j++) {
				sSensorNamesDoubles[j] = JalnovelTemporary[j];
			}
			sSensorNamesDoubles[JalnovelTemporary.Length] = sSensorNamesNotInSystem[i];
			JalnovelTemporary = sSensorNamesDoubles;
			return JalnovelTemporary;
		} // called by Remove_UnsupportedSensors

		/// <summary>
		/// Back and Next buttons come from the shared button helpers; their Pressed events drive
		/// the page change, and DisposeAndClose detaches both handlers.
		/// </summary>
		private void ButtonSettings() {
			this.BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);

			this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

			this.NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm,this);
			this.NextButton.Pressed+=new EventHandler(this.NextButton_Pressed);
		}

		#endregion

		#region Button Click String

		/// <summary>
		/// Opens and activates the sensor settings form first, then closes this page, so the new
		/// form is visible before this one goes away.
		/// </summary>
		private void BackButton_Pressed(object sender, System.EventArgs e) {
			SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
			sensorSettingsForm.Visible = true;
			sensorSettingsForm.Activate();
			this.DisposeAndClose();
		}

		private void NextButton_Pressed(object sender, System.EventArgs e) {
			// The cutter head check comes first because that item has no entry in
			// sSensorNamesNotInSystem; it leads to the rotation sensor form opened in wizard mode.
			if (UsefulBoolMethods.IsDredger(mainMenuForm.gpsOrRegularModeEnum) && this.SensorTypeListBox.ItemName(this.SensorTypeListBox.SelectedIndex) == mainMenuForm.allTextStrings.Sensor_CutterHeadRotation) {
				ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.TypeOfRotationSensorForm typeOfRotationSensorForm = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.TypeOfRotationSensorForm(mainMenuForm, ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.ComPortsUsedRotationSensor.WindowComeFromEnum.Wizard);
				typeOfRotationSensorForm.Visible = true;
				typeOfRotationSensorForm.Activate();
				this.DisposeAndClose();
			} else if (this.SensorTypeListBox.NumberOfItems >= 1) {
				// Any other selection needs at least one item, and with an empty list the press
				// does nothing. The raw name, not the display text, is stored together with its
				// sensor enum, and the store object moves on to the serial number form.
				this.newSensorWizard_TemporaryStore.SensorName = this.sSensorNamesNotInSystem[this.SensorTypeListBox.SelectedIndex];
				this.newSensorWizard_TemporaryStore.SensorType = this.SetSensorTypeAndName(this.SensorTypeListBox.SelectedIndex);
				NewSensorWizard_SensorSerialNumber serialNumberForm = new NewSensorWizard_SensorSerialNumber(mainMenuForm, this.newSensorWizard_TemporaryStore);
				serialNumberForm.Visible = true;
				serialNumberForm.Activate();
				this.DisposeAndClose();
			}
		}

		/// <summary>
		/// Maps the raw name at the given list index to the sensor enum by comparing it against
		/// each sensor string from mainMenuForm.ex; a name matching none of them returns
		/// NOT_INSTALLED_SO_EXIT. The index must lie within sSensorNamesNotInSystem, which
		/// NextButton_Pressed ensures by handling the cutter head entry separately.
		/// </summary>
		private ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor SetSensorTypeAndName(int iListBoxSelectedIndex) {
			if (this.sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.PitchRollCompassSensorString) {
				return ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor;
			} else if (this.sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.PitchRollSensorString) {
				return ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollSensor;
			} else if (this.sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.BoomSensorString) {
				return ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BoomSensor;
			} else if (this.sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.ArmSensorString) {
				return ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmSensor;
			} else if (this.sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.ArmLaserSensorString) {
				return ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmLaserSensor;
			} else if (this.sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.BucketSensorString) {
				return ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor;
			} else if (this.sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.TiltBucketSensorString) {
				return ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor;
			} else if (this.sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.ArticBoomSensorString) {
				return ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArticBoomSensor;
			} else {
				return ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
			}
		}
		#endregion
	}
}
