/*
 * Applies one angle correction, given in degrees, to the same sensor on every stored machine, then
 * lists the machines that were changed. The constructor runs the whole adjustment before the OK
 * button exists. AdjustAllMachines makes each machine current in turn, because AdjustSensorOffsets
 * reads and writes through the current excavator name, and afterwards it restores the original
 * machine and mode. A machine already adjusted for this sensor is changed only if the user answers
 * Yes. The adusted array records, per machine, whether the change was applied, and it drives the
 * status lines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Mathematics;
using TorlaLin.Sensor;

namespace TorlaLin.Forms.Sensor.EnterSensor;

public class ShowWhenAdjustingAllMachinesForm : ZalriViaForm
{
	private enumTypeOfSensor currentSensorEnum;

	private string sSensorName;

	/// <summary>
	/// Holds degrees as passed in until AdjustAllMachines converts it to radians in place.
	/// </summary>
	private float valueToAdjust;

	private PictureBoxButton OKButton;

	/// <summary>
	/// One flag per entry of AllMachinesOnTap, at the same index.
	/// </summary>
	private bool[] adusted;

	private string[] AllMachinesOnTap;

	private System.ComponentModel.IContainer components;

	public ShowWhenAdjustingAllMachinesForm(MainMenuForm mainMenuFormIncoming, enumTypeOfSensor currentSensorEnumIncoming, float valueToAdjust)
	{
		InitializeComponent();
		this.valueToAdjust = valueToAdjust;
		mainMenuForm = mainMenuFormIncoming;
		currentSensorEnum = currentSensorEnumIncoming;
		AddControlsAndCreateObjects();
		AdjustAllMachines();
		OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, "OK");
		OKButton.Pressed += OKButton_Pressed;
		for (int i = 0; i < AllMachinesOnTap.Length; i++)
		{
			// height starts at the machine's index, so each line is drawn in its machine's row and
			// a skipped machine leaves its row empty.
			int height = i;
			if (adusted[i])
			{
				mainMenuForm.gmc.drawStringMet.DrawStatusLine(UsefulStringMethods.GetOnlyMachineNames(AllMachinesOnTap[i]) + " " + mainMenuForm.gmc.getStringsMethods.GetSensorString(currentSensorEnum) + " adjusted", string.Empty, ref height, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
			}
		}
		// Redraws the picture box once all status lines are drawn.
		PictureBox_ZalriViaForm.Refresh();
	}

	private void OKButton_Pressed(object sender, EventArgs e)
	{
		// Setting DialogResult ends the dialog when the form is shown with ShowDialog; the handler
		// does nothing else.
		base.DialogResult = DialogResult.OK;
	}

	public override void AddControlsAndCreateObjects()
	{
		try
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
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

	private void AdjustAllMachines()
	{
		// GetAllMachinesNames fills the array by ref; with no machines, the loop and the status
		// lines do nothing.
		AllMachinesOnTap = new string[0];
		mainMenuForm.ex.GetAllMachinesNames(ref AllMachinesOnTap);
		adusted = new bool[AllMachinesOnTap.Length];
		// Converted once, before the loop, so every machine gets the same radian value; for
		// example, 5 degrees becomes about 0.0873.
		valueToAdjust *= (float)Math.PI / 180f;
		// The current machine and mode are saved so they can be restored after the loop switches
		// machines.
		string getCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
		GNSSMode selectedMode = mainMenuForm.SelectedMode;
		mainMenuForm.Convert_enumTypeOfSensor_to_SensorCheckString(currentSensorEnum, ref sSensorName);
		for (int i = 0; i < AllMachinesOnTap.Length; i++)
		{
			// Makes this machine current in 2D mode, since AdjustSensorOffsets addresses the
			// current excavator.
			mainMenuForm.ex.StoreCurrentExcavator(AllMachinesOnTap[i], GNSSMode.Excavator2D);
			// A machine already flagged as adjusted for this sensor asks for confirmation;
			// answering No leaves it unchanged.
			if (mainMenuForm.ex.ReadStandardAngleAdjustedBecauseOfSlewWheel(AllMachinesOnTap[i], sSensorName))
			{
				MessageBoxDP messageBoxDP = new MessageBoxDP(mainMenuForm, mainMenuForm.gmc.getStringsMethods.GetSensorString(currentSensorEnum) + " have already been adjusted on " + UsefulStringMethods.GetOnlyMachineNames(AllMachinesOnTap[i]) + ". Do you still want to adjust? ", MessageBoxDP.Buttons.YesAndNo);
				if (DialogResult.Yes == messageBoxDP.ShowDialog())
				{
					messageBoxDP.DisposeAndClose();
					AdjustSensorOffsets(sSensorName);
					adusted[i] = true;
				}
				else
				{
					adusted[i] = false;
				}
			}
			else
			{
				adusted[i] = true;
				AdjustSensorOffsets(sSensorName);
			}
		}
		// Restoring must follow the loop; without it, the last machine in the list would stay
		// current.
		mainMenuForm.ex.StoreCurrentExcavator(getCurrentExcavatorName, selectedMode);
		mainMenuForm.serialPortSupervisor.StopSensorCalibration();
	}

	private void AdjustSensorOffsets(string sSensorName)
	{
		// The adjusted flag is set for every sensor type, including the types whose offset is left
		// untouched below.
		mainMenuForm.ex.WriteStandardAngleAdjustedBecauseOfSlewWheel(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, adjusted: true);
		switch (currentSensorEnum)
		{
		case enumTypeOfSensor.BoomSensor:
		case enumTypeOfSensor.ArmSensor:
		case enumTypeOfSensor.ArmLaserSensor:
		case enumTypeOfSensor.ArticBoomSensor:
		{
			// The correction is added to the offset, the sum is wrapped by MathLibrary and stored.
			// The calibrated flag is read before and written back after, so it keeps its prior
			// value.
			float num2 = mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName);
			num2 += valueToAdjust;
			num2 = MathLibrary.GetAngleInRadToBetweenZeroAndTreeSixty(num2);
			bool sensorCalibrated2 = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName);
			mainMenuForm.ex.WriteStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, num2);
			mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, sensorCalibrated2);
			return;
		}
		default:
			return;
		// The bucket calibration variants and any unlisted type change no offset.
		case enumTypeOfSensor.BucketSensor_BucketCalibration:
		case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
			return;
		case enumTypeOfSensor.BucketSensor:
			break;
		}
		// Bucket sensor: the same offset shift as above, after which the bucket angles may follow.
		float num = mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName);
		num += valueToAdjust;
		num = MathLibrary.GetAngleInRadToBetweenZeroAndTreeSixty(num);
		bool sensorCalibrated = mainMenuForm.ex.ReadStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName);
		mainMenuForm.ex.WriteStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, num);
		mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, sSensorName, sensorCalibrated);
		string[] array = new string[0];
		mainMenuForm.ex.GetAllBucketNames(ref array);
		if (array == null)
		{
			return;
		}
		string[] array2 = array;
		foreach (string bucketName in array2)
		{
			// The condition does not depend on bucketName, so either every bucket's calibration
			// angle is shifted by the correction or none is. This happens only when the feature
			// flag is on and the current machine's bucket sensor sits directly on the bucket.
			if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
			{
				float num3 = mainMenuForm.ex.ReadBucketCalibration_BucketAngle(bucketName);
				num3 += valueToAdjust;
				num3 = MathLibrary.GetAngleInRadToBetweenZeroAndTreeSixty(num3);
				mainMenuForm.ex.WriteBucketCalibration_BucketAngle(bucketName, num3);
			}
		}
	}

	public override void DisposeAndClose()
	{
		// Releases the picture box and closes the form through CloseAndDispose.
		if (PictureBox_ZalriViaForm != null)
		{
			PictureBox_ZalriViaForm.Dispose();
		}
		if (PictureBox_ZalriViaForm != null)
		{
			PictureBox_ZalriViaForm.Dispose();
		}
		UseFulDisposeMethods.CloseAndDispose(this);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		SuspendLayout();
		base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		AutoScroll = true;
		base.ClientSize = new System.Drawing.Size(638, 455);
		base.Name = "ShowWhenAdjustingAllMachinesForm";
		Text = "ShowWhenAdjustingAllMachinesForm";
		ResumeLayout(false);
	}
}
