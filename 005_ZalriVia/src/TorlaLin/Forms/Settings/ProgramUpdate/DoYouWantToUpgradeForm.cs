/*
 * Shows a prompt offering to replace the installed program with a newer version. It draws the
 * heading, an explanation and both version numbers onto the form's surface, then adds Back, Yes
 * and No buttons. Yes and No record the choice in DialogResult and close the form. Back opens the
 * program settings form and closes without recording a choice. DisposeAndClose detaches every
 * button handler before disposing the buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;

namespace TorlaLin.Forms.Settings.ProgramUpdate
{
	public class DoYouWantToUpgradeForm : ZalriViaForm
	{
		private PictureBoxButton BackButton;

		private PictureBoxButton YesButton;

		private PictureBoxButton NoButton;

		private Version existingVersion;

		private Version newVersion;

		private bool fromUSB;

		private IContainer components;

		public DoYouWantToUpgradeForm(MainMenuForm mainMenuFormIncoming, Version existingVersion, Version newVersion, bool fromUSB)
		{
			InitializeComponent();
			// mainMenuForm and both versions must be stored before AddControlsAndCreateObjects,
			// which reads the helpers, strings and layout parameters on every line.
			mainMenuForm = mainMenuFormIncoming;
			this.existingVersion = existingVersion;
			this.newVersion = newVersion;
			this.fromUSB = fromUSB;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			// Each rectangle is given in base-screen units and scaled by AdjustToScreenSize. The
			// rows sit at y 40, 80, 145 and 175, and each version number shares its caption's row
			// at x 200 so the value lines up beside the caption.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_NewVersionFound, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_ReplaceWithNewVersionText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_CurrentVersion + ":", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 145f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
			Graphics_ZalriViaForm.DrawString(existingVersion.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(200f, 145f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_NewVersion + ":", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 175f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
			Graphics_ZalriViaForm.DrawString(newVersion.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(200f, 175f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
			// The button helpers receive this form to place the buttons on it; each handler
			// attached here is detached again in DisposeAndClose.
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
			YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
			YesButton.Pressed += YesButton_Pressed;
			NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
			NoButton.Pressed += NoButton_Pressed;
		}

		private void NoButton_Pressed(object sender, EventArgs e)
		{
			// In WinForms, setting DialogResult on a form shown with ShowDialog ends the dialog,
			// and ShowDialog returns this value; the Yes handler does the same with Yes.
			base.DialogResult = DialogResult.No;
			DisposeAndClose();
		}

		private void YesButton_Pressed(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Yes;
			DisposeAndClose();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Back records neither Yes nor No; it builds a fresh program settings form and shows
			// it before this form is closed.
			ProgramSettingsForm programSettingsForm = new ProgramSettingsForm(mainMenuForm);
			programSettingsForm.Visible = true;
			programSettingsForm.Activate();
			DisposeAndClose();
		}

		public override void DisposeAndClose()
		{
			// Handlers are removed before their buttons are disposed, and each step checks for
			// null so closing still works if setup stopped before a button was created.
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (YesButton != null)
			{
				YesButton.Pressed -= YesButton_Pressed;
			}
			if (NoButton != null)
			{
				NoButton.Pressed -= NoButton_Pressed;
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (YesButton != null)
			{
				YesButton.Dispose();
			}
			if (NoButton != null)
			{
				NoButton.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			// disposing is false when called from a finalizer, where other managed objects must
			// not be touched.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets a 638 by 455 client area with DPI scaling from a 96 DPI design; the standard window
		/// settings are applied later in AddControlsAndCreateObjects.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.AutoScroll = true;
			base.ClientSize = new System.Drawing.Size(638, 455);
			base.Name = " DoYouWantToUpgradeForm";
			base.Text = " DoYouWantToUpgradeForm";
			ResumeLayout(false);
		}
	}
}
