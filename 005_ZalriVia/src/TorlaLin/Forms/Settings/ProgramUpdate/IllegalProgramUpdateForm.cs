/*
 * Shows the ProgramSettings_IllegalProgramUpdate message drawn across the form's surface, together
 * with a single OK button. Pressing OK opens a new PrepareProgramUpdateForm and then closes this
 * form through DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Forms.Settings.ProgramUpdate
{
	public class IllegalProgramUpdateForm : ZalriViaForm
	{
		private PictureBoxButton OkButton;

		private IContainer components;

		public IllegalProgramUpdateForm(MainMenuForm mainMenuFormIncoming)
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
				LabelSettings();
				ButtonSettings();
			}
			catch (OutOfMemoryException value)
			{
				// On OutOfMemoryException the partly built button and picture box are disposed,
				// and a full collection runs and waits for finalizers. The whole setup then runs
				// again by calling this method, starting over from SetStandardWindowSettings.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false));
				if (OkButton != null)
				{
					OkButton.Dispose();
				}
				if (PictureBox_ZalriViaForm != null)
				{
					PictureBox_ZalriViaForm.Dispose();
				}
				GC.Collect();
				GC.WaitForPendingFinalizers();
				value.ToString();
				AddControlsAndCreateObjects();
			}
		}

		public override void DisposeAndClose()
		{
			if (OkButton != null)
			{
				OkButton.Dispose();
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		private void LabelSettings()
		{
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			// DrawString wraps text inside its layout rectangle, so the message can span
			// EntireScreenLabelWidth by EntireScreenLabelHeight starting at y 80 in base units.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_IllegalProgramUpdate, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80f, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
		}

		private void ButtonSettings()
		{
			OkButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
			// The button is made visible and enabled, then moved to the front of the z-order so no
			// other control covers it.
			OkButton.Visible = true;
			OkButton.Enabled = true;
			OkButton.BringToFront();
			OkButton.Pressed += OkButton_Pressed;
		}

		private void OkButton_Pressed(object sender, EventArgs e)
		{
			// The next form is built and activated before this one is disposed.
			PrepareProgramUpdateForm prepareProgramUpdateForm = new PrepareProgramUpdateForm(mainMenuForm);
			prepareProgramUpdateForm.Visible = true;
			prepareProgramUpdateForm.Activate();
			DisposeAndClose();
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
			base.AutoScroll = true;
			base.ClientSize = new System.Drawing.Size(638, 455);
			base.Name = "IllegalProgramUpdateForm";
			base.Text = "IllegalProgramUpdateForm";
			ResumeLayout(false);
		}
	}
}
