/*
 * Shows the success screen with a request to restart, and an OK button that restarts the machine.
 * The importing screen opens it once the worker reports completion. It draws its two messages onto
 * the form bitmap during setup. If setup runs out of memory, it releases the picture box, forces a
 * collection and runs setup again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Forms.Settings.Backup_Import.Import
{
	public class SystemImportSuccessfulForm : ZalriViaForm
	{
		private PictureBoxButton OKButton;

		private System.ComponentModel.IContainer components;

		public SystemImportSuccessfulForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();
			// Set before setup, which reads the main menu form's helpers and strings.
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
			catch (OutOfMemoryException e)
			{
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false));
				PictureBox_ZalriViaForm.Dispose();

				GC.Collect();
				GC.WaitForPendingFinalizers();
				e.ToString();
				AddControlsAndCreateObjects();
			}
		}

		public override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			this.CloseAndDispose();
		}

		private void LabelSettings()
		{
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
			// Both messages share the side offset and the full-screen label size. The success text
			// starts at y = 150 and the restart request at y = 350, both before scaling.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_SystemSuccessfullyImportedText, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 150f, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_RestartSystem, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 350f, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
		}

		private void OKButton_Pressed(object sender, EventArgs e)
		{
			// Runs the Windows shutdown command with /r and a zero-second delay, so the machine
			// restarts at once; this form is not closed first.
			Process.Start("ShutDown", "/r -t 0");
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
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size(638, 455);
			this.Name = "SystemImportSuccessfulForm";
			this.Text = "SystemImportSuccessfulForm";
			this.ResumeLayout(false);
		}
	}
}
