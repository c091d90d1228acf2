/*
 * Lets the operator pick whether the tilt sensor sits forward or sideways on the current bucket,
 * and stores that choice. The form is reached either from the sensor-entry form, which the first
 * constructor disposes, or from the digging warnings, which the second constructor records in
 * bFromDigWarnForm. That flag sets the initial selection and decides where Cancel and Next lead.
 * Setup applies the window settings, then builds the buttons, the mode label and the list box in
 * that order. DisposeAndClose releases the buttons, handlers and list box before closing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;

namespace TorlaLin.Forms.Sensor.EnterSensor.SensorPlacementTilt;

public class SensorPlacementTiltForm : ZalriViaForm
{
	private OneColumnListBox TilSensorPlacementListBox;

	private PictureBoxButton NextButton;

	private PictureBoxButton CancelationButton;

	private PictureBoxButton DetailsButton;

	/// <summary>
	/// Form opened by Cancel, or by Next on the sensor-entry path; it is shown before this form is
	/// closed.
	/// </summary>
	private ZalriViaForm NextForm;

	/// <summary>
	/// True only when the one-argument constructor is used. Forward is then preselected, and Cancel
	/// and Next return to a fresh digging warnings form.
	/// </summary>
	private bool bFromDigWarnForm;

	private System.ComponentModel.IContainer components;

	public SensorPlacementTiltForm(MainMenuForm mainMenuFormIncoming, EnterSensorForm enterSensorFormIncoming)
	{
		InitializeComponent();
		// mainMenuForm must be set before AddControlsAndCreateObjects, because every setup step
		// reads it.
		mainMenuForm = mainMenuFormIncoming;
		// The calling sensor-entry form is disposed here, so this form replaces it rather than
		// sitting on top of it.
		if (enterSensorFormIncoming != null)
		{
			enterSensorFormIncoming.Dispose();
		}
		AddControlsAndCreateObjects();
	}

	public SensorPlacementTiltForm(MainMenuForm mainMenuFormIncoming)
	{
		InitializeComponent();
		mainMenuForm = mainMenuFormIncoming;
		bFromDigWarnForm = true;
		AddControlsAndCreateObjects();
	}

	public override void AddControlsAndCreateObjects()
	{
		// The list box comes last because its preselection reads the stored placement through
		// mainMenuForm.
		try
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			ButtonSettings();
			LabelSettings();
			TilSensorPlacementListBoxSettings();
		}
		catch (OutOfMemoryException ex)
		{
			// On OutOfMemoryException, the picture box and any buttons already created are
			// disposed and a full collection with finalizers is forced. The whole setup then runs
			// again by recursion, repeating for as long as the exception recurs.
			MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
			MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false));
			PictureBox_ZalriViaForm.Dispose();
			if (CancelationButton != null)
			{
				CancelationButton.Dispose();
			}
			if (DetailsButton != null)
			{
				DetailsButton.Dispose();
			}
			GC.Collect();
			GC.WaitForPendingFinalizers();
			ex.ToString();
			AddControlsAndCreateObjects();
		}
	}

	public override void DisposeAndClose()
	{
		// Every disposal and unsubscription is null-guarded, so this also works if setup stopped
		// before some controls were created. After the controls are released, CloseAndDispose
		// closes the form itself.
		if (PictureBox_ZalriViaForm != null)
		{
			PictureBox_ZalriViaForm.Dispose();
		}
		if (NextButton != null)
		{
			NextButton.Dispose();
		}
		if (DetailsButton != null)
		{
			DetailsButton.Dispose();
		}
		if (CancelationButton != null)
		{
			CancelationButton.Dispose();
		}
		if (CancelationButton != null)
		{
			CancelationButton.Pressed -= CancelButton_Pressed;
		}
		if (NextButton != null)
		{
			NextButton.Pressed -= NextButton_Pressed;
		}
		if (DetailsButton != null)
		{
			DetailsButton.Pressed -= DetailsButton_Pressed;
		}
		if (TilSensorPlacementListBox != null)
		{
			TilSensorPlacementListBox.Dispose();
		}
		if (NextButton != null)
		{
			NextButton.Dispose();
		}
		if (PictureBox_ZalriViaForm != null)
		{
			PictureBox_ZalriViaForm.Dispose();
		}
		if (CancelationButton != null)
		{
			CancelationButton.Dispose();
		}
		if (DetailsButton != null)
		{
			DetailsButton.Dispose();
		}
		UseFulDisposeMethods.CloseAndDispose(this);
	}

	private void LabelSettings()
	{
		// Draws the current machine mode text at the tracking-label offsets, measured from the
		// form's Location, in a regular 10 pt font scaled to the screen.
		Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
	}

	private void TilSensorPlacementListBoxSettings()
	{
		// The item order fixes the index meaning used by NextButton_Pressed and CheckRightBox: 0
		// is Forward and 1 is Sideways. CheckRightBox must run after both items are added.
		TilSensorPlacementListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_PlacementTiltSensor, mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);
		TilSensorPlacementListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Forward);
		TilSensorPlacementListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Sideways);
		CheckRightBox();
	}

	private void ButtonSettings()
	{
		// Each button comes from the shared button factory with its Pressed handler attached;
		// DisposeAndClose detaches the same three handlers.
		CancelationButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
		CancelationButton.Pressed += CancelButton_Pressed;
		Rectangle rect = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
		Rectangle rect2 = new Rectangle(200, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
		NextButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
		NextButton.Pressed += NextButton_Pressed;
		DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
		DetailsButton.Pressed += DetailsButton_Pressed;
	}

	private void CancelButton_Pressed(object sender, EventArgs e)
	{
		// Cancel stores nothing; it only goes back to where the form came from.
		if (bFromDigWarnForm)
		{
			NextForm = new Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
		}
		else
		{
			NextForm = new EnterSensorForm(mainMenuForm, enumTypeOfSensor.TiltBucketSensor);
		}
		// The next form is made visible before this one is closed; any exception from showing it
		// or from closing is caught and ignored.
		try
		{
			NextForm.Visible = true;
			NextForm.Activate();
			DisposeAndClose();
		}
		catch
		{
		}
	}

	private void NextButton_Pressed(object sender, EventArgs e)
	{
		// Writes the chosen placement for the current bucket. An index other than 0 or 1 writes
		// nothing, but the steps below still run.
		switch (TilSensorPlacementListBox.SelectedIndex)
		{
		case 0:
			mainMenuForm.ex.WritePlacementTiltSensor(mainMenuForm.ex.ReadCurrentBucket(), PlacementTiltSensor.Forward);
			break;
		case 1:
			mainMenuForm.ex.WritePlacementTiltSensor(mainMenuForm.ex.ReadCurrentBucket(), PlacementTiltSensor.Sideways);
			break;
		}
		// Sensor calibration is stopped on both paths once the choice is stored.
		mainMenuForm.serialPortSupervisor.StopSensorCalibration();
		if (bFromDigWarnForm)
		{
			// The settings check runs after the placement is written, so the new warnings form
			// sees the stored choice.
			TorlaLin.Forms.Digging.DiggingWarningsForm diggingWarningsForm = new TorlaLin.Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
			try
			{
				diggingWarningsForm.Visible = true;
				diggingWarningsForm.Activate();
			}
			catch
			{
			}
			DisposeAndClose();
		}
		else
		{
			// On the sensor-entry path this form is not closed here. It is handed to
			// TellThingsHaveBeenChosenForm together with the new EnterSensorForm and the chosen
			// item name.
			NextForm = new EnterSensorForm(mainMenuForm, enumTypeOfSensor.TiltBucketSensor);
			new TellThingsHaveBeenChosenForm(this, NextForm, mainMenuForm, TilSensorPlacementListBox.ItemName(TilSensorPlacementListBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose)
			{
				Visible = true
			}.Activate();
		}
	}

	private void DetailsButton_Pressed(object sender, EventArgs e)
	{
		// This form stays open and is passed to the details form.
		new TorlaLin.Forms.Sensor.DetailWindows.TiltSensorPlacementDetailsForm(mainMenuForm, this, "")
		{
			Visible = true
		}.Activate();
	}

	private void CheckRightBox()
	{
		// Preselects the stored placement: Sideways maps to item 1 and any other value to item 0,
		// and SelectedIndex is set equal to ChosenItem.
		if (!bFromDigWarnForm)
		{
			if (mainMenuForm.ex.ReadPlacementTiltSensor(mainMenuForm.ex.ReadCurrentBucket()) == PlacementTiltSensor.Sideways)
			{
				TilSensorPlacementListBox.ChosenItem = 1;
			}
			else
			{
				TilSensorPlacementListBox.ChosenItem = 0;
			}
			TilSensorPlacementListBox.SelectedIndex = TilSensorPlacementListBox.ChosenItem;
		}
		else
		{
			// Coming from the digging warnings, Forward is preselected whatever is stored.
			TilSensorPlacementListBox.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// Releases designer components only when called with disposing true; controls made at runtime
	/// are released in DisposeAndClose.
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
	/// Designer layout: a 638 by 455 client area, DPI scaling relative to 96 dpi, with scrolling
	/// enabled.
	/// </summary>
	private void InitializeComponent()
	{
		SuspendLayout();
		base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		AutoScroll = true;
		base.ClientSize = new System.Drawing.Size(638, 455);
		base.Name = "SensorPlacementTiltForm";
		Text = "SensorPlacementTiltForm";
		ResumeLayout(false);
	}
}
