/*
 * The first step of a three-step wizard for adding a sensor, as the "1/3" label shows, where the
 * user picks which sensor type to add. Setup asks the main menu form for sensor identifiers that
 * are not yet installed and drops the ones this step does not offer. It maps each remaining
 * identifier to a localized display name and fills the list box in the same order. The shared
 * invariant is that list row N matches sSensorNamesNotInSystem[N]; NextButton_Pressed depends on
 * it to turn the selected row back into an identifier and an enumTypeOfSensor before opening the
 * serial-number step. In dredger mode one extra cutter-head row is added after the sensor rows and
 * is routed to a separate rotation-sensor form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;

namespace TorlaLin.Forms.Sensor.NewSensorWizard;

public class NewSensorWizard_Step1_SensorTypeForm : ZalriViaForm
{
	/// <summary>
	/// Created fresh during setup and passed to the serial-number step; this form fills only
	/// SensorName and SensorType on it.
	/// </summary>
	private NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;

	/// <summary>
	/// Holds sensor identifier strings, not display text. ListBoxSettings replaces it with the
	/// filtered list, and from then on its indexes line up with the list box rows.
	/// </summary>
	private string[] sSensorNamesNotInSystem;

	/// <summary>
	/// This and the following name fields are display-name slots by position: slot one is for
	/// filtered index 0, and so on. "0" is the value a slot keeps when the identifier at that
	/// position matches none of the known sensor strings.
	/// </summary>
	private string sSensorOneName = "0";

	private string sSensorTwoName = "0";

	private string sSensorThreeName = "0";

	private string sSensorFourName = "0";

	private string sSensorFiveName = "0";

	private string sSensorSixName = "0";

	private string sSensorSevenName = "0";

	private OneColumnListBox SensorTypeListBox;

	private PictureBoxButton NextButton;

	private PictureBoxButton BackButton;

	/// <summary>
	/// Taken from element 0 of the array returned by NumberOfPossibleSensors; the next field takes
	/// element 1.
	/// </summary>
	private int iNumberOfPossibleSensors;

	private int iMaxNumberOfSensorsInChain;

	private System.ComponentModel.IContainer components;

	/// <summary>
	/// InitializeComponent runs first so the form has its base size. mainMenuForm must be assigned
	/// before AddControlsAndCreateObjects, because every setup step reads from it.
	/// </summary>
	public NewSensorWizard_Step1_SensorTypeForm(MainMenuForm mainMenuFormIncoming)
	{
		InitializeComponent();
		mainMenuForm = mainMenuFormIncoming;
		AddControlsAndCreateObjects();
	}

	/// <summary>
	/// The order matters: the identifier list must be loaded before ListBoxSettings filters it, and
	/// the list box must exist before SelectedIndex is set.
	/// </summary>
	public override void AddControlsAndCreateObjects()
	{
		try
		{
			int[] array = mainMenuForm.ex.NumberOfPossibleSensors();
			iNumberOfPossibleSensors = array[0];
			iMaxNumberOfSensorsInChain = array[1];
			// The field's current value is passed in, which is null on a first run, and the
			// returned array replaces it.
			sSensorNamesNotInSystem = mainMenuForm.GetSensorsNotAlreadyInstalled(sSensorNamesNotInSystem);
			newSensorWizard_TemporaryStore = new NewSensorWizard_TemporaryStore();
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			ButtonSettings();
			LabelSettings();
			ListBoxSettings();
			// Selects the first row so that a Next press without any user selection still has an
			// index to read.
			SensorTypeListBox.SelectedIndex = 0;
		}
		catch (OutOfMemoryException ex)
		{
			MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
			MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false));
			PictureBox_ZalriViaForm.Dispose();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			ex.ToString();
			AddControlsAndCreateObjects();
		}
	}

	/// <summary>
	/// Each control is null-checked, so closing also works when setup stopped before a control was
	/// created. Cleanup ends with the shared CloseAndDispose helper.
	/// </summary>
	public override void DisposeAndClose()
	{
		if (PictureBox_ZalriViaForm != null)
		{
			PictureBox_ZalriViaForm.Dispose();
		}
		if (SensorTypeListBox != null)
		{
			SensorTypeListBox.Dispose();
		}
		if (NextButton != null)
		{
			NextButton.Dispose();
		}
		if (BackButton != null)
		{
			BackButton.Dispose();
		}
		// Detaches the Pressed handlers that ButtonSettings attached, so the buttons no longer
		// call back into this form.
		if (BackButton != null)
		{
			BackButton.Pressed -= BackButton_Pressed;
		}
		if (NextButton != null)
		{
			NextButton.Pressed -= NextButton_Pressed;
		}
		if (PictureBox_ZalriViaForm != null)
		{
			PictureBox_ZalriViaForm.Dispose();
		}
		if (SensorTypeListBox != null)
		{
			SensorTypeListBox.Dispose();
		}
		if (NextButton != null)
		{
			NextButton.Dispose();
		}
		if (BackButton != null)
		{
			BackButton.Dispose();
		}
		global::ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
	}

	private void LabelSettings()
	{
		// Draws the current mode text at the tracking-label offset from the form's top-left
		// corner, using the screen-adjusted 10pt regular font.
		Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
		// The step counter's x position is the screen width minus the scaled sum of the side
		// distance and the label width, which places it inside the right edge.
		Graphics_ZalriViaForm.DrawString("1/3", SizeAndLocationClass.AdjustToScreenSize(DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
	}

	private void ListBoxSettings()
	{
		// The list box is created with the prompt asking the user to enter a sensor type; the rows
		// are added below.
		SensorTypeListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_TellToEnterSensorTypeText, "", mainMenuForm);
		// Filtering comes before name mapping so that display names and list rows are built from
		// the same reduced array.
		sSensorNamesNotInSystem = Remove_UnsupportedSensors();
		// With an empty filtered list no sensor rows are added, but the dredger check further down
		// still runs.
		if (sSensorNamesNotInSystem.Length != 0)
		{
			// The loop index chooses which name slot to fill, and the identifier chooses which
			// localized string goes into it. Only indexes 0 to 5 are mapped here. For example, a
			// filtered array of [BoomSensorString, BucketSensorString] gives sSensorOneName =
			// Sensor_Boom and sSensorTwoName = Sensor_Bucket.
			for (int i = 0; i < sSensorNamesNotInSystem.Length; i++)
			{
				if (i == 0)
				{
					if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BoomSensorString)
					{
						sSensorOneName = mainMenuForm.allTextStrings.Sensor_Boom;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollCompassSensorString)
					{
						sSensorOneName = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollSensorString)
					{
						sSensorOneName = mainMenuForm.allTextStrings.Sensor_PitchRoll;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArticBoomSensorString)
					{
						sSensorOneName = mainMenuForm.allTextStrings.Sensor_ArticBoom;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmSensorString)
					{
						sSensorOneName = mainMenuForm.allTextStrings.Sensor_Arm;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmLaserSensorString)
					{
						sSensorOneName = mainMenuForm.allTextStrings.Sensor_ArmLaser;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BucketSensorString)
					{
						sSensorOneName = mainMenuForm.allTextStrings.Sensor_Bucket;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.TiltBucketSensorString)
					{
						sSensorOneName = mainMenuForm.allTextStrings.Sensor_TiltBucket;
					}
				}
				else if (i == 1)
				{
					if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BoomSensorString)
					{
						sSensorTwoName = mainMenuForm.allTextStrings.Sensor_Boom;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollCompassSensorString)
					{
						sSensorTwoName = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollSensorString)
					{
						sSensorTwoName = mainMenuForm.allTextStrings.Sensor_PitchRoll;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArticBoomSensorString)
					{
						sSensorTwoName = mainMenuForm.allTextStrings.Sensor_ArticBoom;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmSensorString)
					{
						sSensorTwoName = mainMenuForm.allTextStrings.Sensor_Arm;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmLaserSensorString)
					{
						sSensorTwoName = mainMenuForm.allTextStrings.Sensor_ArmLaser;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BucketSensorString)
					{
						sSensorTwoName = mainMenuForm.allTextStrings.Sensor_Bucket;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.TiltBucketSensorString)
					{
						sSensorTwoName = mainMenuForm.allTextStrings.Sensor_TiltBucket;
					}
				}
				else if (i == 2)
				{
					if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BoomSensorString)
					{
						sSensorThreeName = mainMenuForm.allTextStrings.Sensor_Boom;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollCompassSensorString)
					{
						sSensorThreeName = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollSensorString)
					{
						sSensorThreeName = mainMenuForm.allTextStrings.Sensor_PitchRoll;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArticBoomSensorString)
					{
						sSensorThreeName = mainMenuForm.allTextStrings.Sensor_ArticBoom;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmSensorString)
					{
						sSensorThreeName = mainMenuForm.allTextStrings.Sensor_Arm;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmLaserSensorString)
					{
						sSensorThreeName = mainMenuForm.allTextStrings.Sensor_ArmLaser;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BucketSensorString)
					{
						sSensorThreeName = mainMenuForm.allTextStrings.Sensor_Bucket;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.TiltBucketSensorString)
					{
						sSensorThreeName = mainMenuForm.allTextStrings.Sensor_TiltBucket;
					}
				}
				else if (i == 3)
				{
					if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BoomSensorString)
					{
						sSensorFourName = mainMenuForm.allTextStrings.Sensor_Boom;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollCompassSensorString)
					{
						sSensorFourName = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollSensorString)
					{
						sSensorFourName = mainMenuForm.allTextStrings.Sensor_PitchRoll;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArticBoomSensorString)
					{
						sSensorFourName = mainMenuForm.allTextStrings.Sensor_ArticBoom;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmSensorString)
					{
						sSensorFourName = mainMenuForm.allTextStrings.Sensor_Arm;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmLaserSensorString)
					{
						sSensorFourName = mainMenuForm.allTextStrings.Sensor_ArmLaser;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BucketSensorString)
					{
						sSensorFourName = mainMenuForm.allTextStrings.Sensor_Bucket;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.TiltBucketSensorString)
					{
						sSensorFourName = mainMenuForm.allTextStrings.Sensor_TiltBucket;
					}
				}
				else if (i == 4)
				{
					if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BoomSensorString)
					{
						sSensorFiveName = mainMenuForm.allTextStrings.Sensor_Boom;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollCompassSensorString)
					{
						sSensorFiveName = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollSensorString)
					{
						sSensorFiveName = mainMenuForm.allTextStrings.Sensor_PitchRoll;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArticBoomSensorString)
					{
						sSensorFiveName = mainMenuForm.allTextStrings.Sensor_ArticBoom;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmSensorString)
					{
						sSensorFiveName = mainMenuForm.allTextStrings.Sensor_Arm;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmLaserSensorString)
					{
						sSensorFiveName = mainMenuForm.allTextStrings.Sensor_ArmLaser;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BucketSensorString)
					{
						sSensorFiveName = mainMenuForm.allTextStrings.Sensor_Bucket;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.TiltBucketSensorString)
					{
						sSensorFiveName = mainMenuForm.allTextStrings.Sensor_TiltBucket;
					}
				}
				else if (i == 5)
				{
					if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BoomSensorString)
					{
						sSensorSixName = mainMenuForm.allTextStrings.Sensor_Boom;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollCompassSensorString)
					{
						sSensorSixName = mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.PitchRollSensorString)
					{
						sSensorSixName = mainMenuForm.allTextStrings.Sensor_PitchRoll;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArticBoomSensorString)
					{
						sSensorSixName = mainMenuForm.allTextStrings.Sensor_ArticBoom;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmSensorString)
					{
						sSensorSixName = mainMenuForm.allTextStrings.Sensor_Arm;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.ArmLaserSensorString)
					{
						sSensorSixName = mainMenuForm.allTextStrings.Sensor_ArmLaser;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.BucketSensorString)
					{
						sSensorSixName = mainMenuForm.allTextStrings.Sensor_Bucket;
					}
					else if (sSensorNamesNotInSystem[i] == mainMenuForm.ex.TiltBucketSensorString)
					{
						sSensorSixName = mainMenuForm.allTextStrings.Sensor_TiltBucket;
					}
				}
			}
			if (sSensorNamesNotInSystem.Length != 0)
			{
				// Rows are added in index order, one per filtered identifier, which keeps row N
				// matched to sSensorNamesNotInSystem[N]. Identifiers at index 7 or above get no
				// row.
				for (int j = 0; j < sSensorNamesNotInSystem.Length; j++)
				{
					if (j == 0)
					{
						SensorTypeListBox.AddItem(sSensorOneName);
					}
					if (j == 1)
					{
						SensorTypeListBox.AddItem(sSensorTwoName);
					}
					if (j == 2)
					{
						SensorTypeListBox.AddItem(sSensorThreeName);
					}
					if (j == 3)
					{
						SensorTypeListBox.AddItem(sSensorFourName);
					}
					if (j == 4)
					{
						SensorTypeListBox.AddItem(sSensorFiveName);
					}
					if (j == 5)
					{
						SensorTypeListBox.AddItem(sSensorSixName);
					}
					if (j == 6)
					{
						SensorTypeListBox.AddItem(sSensorSevenName);
					}
				}
			}
		}
		// The cutter-head row is added last, so its row index equals the length of the filtered
		// array. NextButton_Pressed therefore matches it by its text before indexing the array.
		if (global::ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
		{
			SensorTypeListBox.AddItem(mainMenuForm.allTextStrings.Sensor_CutterHeadRotation);
		}
	}

	/// <summary>
	/// Keeps the order of the installed-check list but always leaves out ArmSensorString and
	/// PitchRollSensorString. ArticBoomSensorString stays only when ReadArticBoomBool returns true
	/// for the current excavator, and that check is made once for each entry that passes the first
	/// test. For example, [Boom, Arm, ArticBoom, Bucket] with the check returning false gives
	/// [Boom, Bucket].
	/// </summary>
	private string[] Remove_UnsupportedSensors()
	{
		string[] array = new string[0];
		for (int i = 0; sSensorNamesNotInSystem.Length > i; i++)
		{
			if (sSensorNamesNotInSystem[i] != mainMenuForm.ex.ArmSensorString && sSensorNamesNotInSystem[i] != mainMenuForm.ex.PitchRollSensorString)
			{
				if (!mainMenuForm.ex.ReadArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm))
				{
					if (sSensorNamesNotInSystem[i] != mainMenuForm.ex.ArticBoomSensorString)
					{
						array = ReturnSensorsToAddStringArray(array, i);
					}
				}
				else
				{
					array = ReturnSensorsToAddStringArray(array, i);
				}
			}
		}
		return array;
	}

	/// <summary>
	/// Appends sSensorNamesNotInSystem[i] to a copy of the incoming array that is one element
	/// longer. For example, an incoming length of 2 gives a new array of length 3 whose last slot,
	/// index 2, holds the identifier. It reads the field, which still holds the unfiltered list
	/// while Remove_UnsupportedSensors runs.
	/// </summary>
	private string[] ReturnSensorsToAddStringArray(string[] BebsTemporary, int i)
	{
		string[] array = new string[BebsTemporary.Length + 1];
		for (int j = 0; j < BebsTemporary.Length; j++)
		{
			array[j] = BebsTemporary[j];
		}
		array[BebsTemporary.Length] = sSensorNamesNotInSystem[i];
		BebsTemporary = array;
		return BebsTemporary;
	}

	private void ButtonSettings()
	{
		new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
		new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
		// Both buttons come from the shared button factory for wizard windows, and each has its
		// Pressed event wired to a handler in this form.
		BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
		BackButton.Pressed += BackButton_Pressed;
		NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
		NextButton.Pressed += NextButton_Pressed;
	}

	/// <summary>
	/// Opens the sensor settings form and makes it active before this form is disposed.
	/// </summary>
	private void BackButton_Pressed(object sender, EventArgs e)
	{
		SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
		sensorSettingsForm.Visible = true;
		sensorSettingsForm.Activate();
		DisposeAndClose();
	}

	/// <summary>
	/// The cutter-head test comes first because that row has no matching entry in
	/// sSensorNamesNotInSystem. Every other case needs at least one row before the selected index
	/// is used to look up the identifier.
	/// </summary>
	private void NextButton_Pressed(object sender, EventArgs e)
	{
		if (global::ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode) && SensorTypeListBox.ItemName(SensorTypeListBox.SelectedIndex) == mainMenuForm.allTextStrings.Sensor_CutterHeadRotation)
		{
			TypeOfRotationSensorForm typeOfRotationSensorForm = new TypeOfRotationSensorForm(mainMenuForm, ComPortsUsedRotationSensor.WindowComeFromEnum.Wizard);
			typeOfRotationSensorForm.Visible = true;
			typeOfRotationSensorForm.Activate();
			DisposeAndClose();
		}
		else if (SensorTypeListBox.NumberOfItems >= 1)
		{
			// The selected row index is used directly as an index into the filtered identifier
			// array, which relies on the row order set up in ListBoxSettings.
			newSensorWizard_TemporaryStore.SensorName = sSensorNamesNotInSystem[SensorTypeListBox.SelectedIndex];
			newSensorWizard_TemporaryStore.SensorType = SetSensorTypeAndName(SensorTypeListBox.SelectedIndex);
			_ = newSensorWizard_TemporaryStore.SensorType;
			// The filled store is handed to the serial-number step, which is shown before this
			// form closes itself.
			NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber = new NewSensorWizard_SensorSerialNumber(mainMenuForm, newSensorWizard_TemporaryStore);
			newSensorWizard_SensorSerialNumber.Visible = true;
			newSensorWizard_SensorSerialNumber.Activate();
			DisposeAndClose();
		}
	}

	/// <summary>
	/// Compares the identifier at the given index with each known sensor string in turn and returns
	/// the first match. An identifier that matches none of them gives NOT_INSTALLED_SO_EXIT. It
	/// returns only the type; the name is stored by the caller.
	/// </summary>
	private enumTypeOfSensor SetSensorTypeAndName(int iListBoxSelectedIndex)
	{
		if (sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.PitchRollCompassSensorString)
		{
			return enumTypeOfSensor.PitchRollCompassSensor;
		}
		if (sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.PitchRollSensorString)
		{
			return enumTypeOfSensor.PitchRollSensor;
		}
		if (sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.BoomSensorString)
		{
			return enumTypeOfSensor.BoomSensor;
		}
		if (sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.ArmSensorString)
		{
			return enumTypeOfSensor.ArmSensor;
		}
		if (sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.ArmLaserSensorString)
		{
			return enumTypeOfSensor.ArmLaserSensor;
		}
		if (sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.BucketSensorString)
		{
			return enumTypeOfSensor.BucketSensor;
		}
		if (sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.TiltBucketSensorString)
		{
			return enumTypeOfSensor.TiltBucketSensor;
		}
		if (sSensorNamesNotInSystem[iListBoxSelectedIndex] == mainMenuForm.ex.ArticBoomSensorString)
		{
			return enumTypeOfSensor.ArticBoomSensor;
		}
		return enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
	}

	/// <summary>
	/// Disposes the designer container when disposing is true, then always passes the call on to
	/// the base form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Sets a 638 by 455 client size with DPI-based autoscaling; layout is suspended while these
	/// properties are assigned.
	/// </summary>
	private void InitializeComponent()
	{
		SuspendLayout();
		base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		base.AutoScaleMode = AutoScaleMode.Dpi;
		base.AutoScroll = true;
		base.ClientSize = new System.Drawing.Size(638, 455);
		base.Name = "NewSensorWizard_Step1_SensorTypeForm";
		Text = "EnterSensorTypeForm";
		ResumeLayout(false);
	}
}
