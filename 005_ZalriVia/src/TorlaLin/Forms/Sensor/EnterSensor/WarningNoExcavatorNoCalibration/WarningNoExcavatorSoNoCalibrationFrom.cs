/*
 * Shows a warning that an excavator must be installed before calibration, together with the
 * current mode line and a single OK button that closes the form. Setup applies the standard window
 * settings, creates the button, then draws both texts onto the form graphics.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Forms.Sensor.EnterSensor.WarningNoExcavatorNoCalibration;

public class WarningNoExcavatorSoNoCalibrationFrom : ZalriViaForm
{
	private PictureBoxButton OKButton;

	private System.ComponentModel.IContainer components;

	public WarningNoExcavatorSoNoCalibrationFrom(MainMenuForm mainMenuFormIncoming)
	{
		InitializeComponent();
		mainMenuForm = mainMenuFormIncoming;
		AddControlsAndCreateObjects();
	}

	public override void AddControlsAndCreateObjects()
	{
		try
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			ButtonSettings();
			LabelSettings();
		}
		catch (OutOfMemoryException ex)
		{
			// On OutOfMemoryException, the picture box and button are disposed, a full collection
			// is forced, and setup runs again by recursion.
			MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
			MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false));
			PictureBox_ZalriViaForm.Dispose();
			OKButton.Dispose();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			ex.ToString();
			AddControlsAndCreateObjects();
		}
	}

	public override void DisposeAndClose()
	{
		// Null guards cover a form whose setup stopped early; the handler is detached before
		// CloseAndDispose closes the form.
		if (PictureBox_ZalriViaForm != null)
		{
			PictureBox_ZalriViaForm.Dispose();
		}
		if (OKButton != null)
		{
			OKButton.Dispose();
		}
		if (OKButton != null)
		{
			OKButton.Pressed -= OKButton_Pressed;
		}
		if (PictureBox_ZalriViaForm != null)
		{
			PictureBox_ZalriViaForm.Dispose();
		}
		if (OKButton != null)
		{
			OKButton.Dispose();
		}
		UseFulDisposeMethods.CloseAndDispose(this);
	}

	private void LabelSettings()
	{
		Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
		// The instruction text wraps inside a rectangle placed 40 units from the top and sized 500
		// by 600, scaled to the screen along with its font.
		Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_ExcavatorMustBeInstalled, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f, 500f, 600f)));
	}

	private void OKButton_Pressed(object sender, EventArgs e)
	{
		// OK only closes the form; no result is set for the caller.
		DisposeAndClose();
	}

	private void ButtonSettings()
	{
		OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
		OKButton.Pressed += OKButton_Pressed;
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
		base.Name = "WarningNoExcavatorSoNoCalibrationFrom";
		Text = "WarningNoExcavatorSoNoCalibrationFrom";
		ResumeLayout(false);
	}
}
