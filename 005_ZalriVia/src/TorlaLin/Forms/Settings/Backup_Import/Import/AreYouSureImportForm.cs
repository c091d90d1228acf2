/*
 * Confirmation screen shown before a system import from the folder in sToCopyFrom. The text is
 * drawn once, during construction, onto the form's graphics. Yes opens ShowWhenImportingSystemForm
 * with the same path, No opens a new BackupImportForm, and both then close this form through
 * DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities.FileUtilities;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia;

namespace TorlaLin.Forms.Settings.Backup_Import.Import
{
	/// <summary>
	/// Copies nothing itself; it only passes sToCopyFrom on when the operator presses Yes.
	/// </summary>
	public class AreYouSureImportForm : ZalriViaForm
	{
		private PictureBoxButton YesButton;
		private PictureBoxButton NoButton;

		/// <summary>
		/// Stored without any check and handed unchanged to ShowWhenImportingSystemForm.
		/// </summary>
		private String sToCopyFrom;

		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// mainMenuForm must be assigned before AddControlsAndCreateObjects runs, because every
		/// step in that method reads it.
		/// </summary>
		public AreYouSureImportForm(MainMenuForm mainMenuFormIncoming, String sToCopyFromIncoming)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;

			sToCopyFrom = sToCopyFromIncoming;

			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Applies window settings, then creates the buttons, then draws the text. On
		/// OutOfMemoryException it shows two message boxes, disposes the picture box and any
		/// buttons already made, forces a collection and calls itself again. If the error happens
		/// again, it goes through the same path again.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				ButtonSettings();

				LabelSettings();
			}
			catch (OutOfMemoryException om)
			{
				MessageBox.Show(
					"OutOfMemoryException caught! " +
					"Attempting to collect garbage and restart AddControlsAndCreateObjects().");

				MessageBox.Show(
					"TotalMemory usage [bytes] prior to GC.Collect() =" +
					GC.GetTotalMemory(false));

				PictureBox_ZalriViaForm.Dispose();

				if (YesButton != null)
				{
					YesButton.Dispose();
				}

				if (NoButton != null)
				{
					NoButton.Dispose();
				}

				GC.Collect();
				GC.WaitForPendingFinalizers();

				om.ToString();

				AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// Removes the Pressed handlers and disposes the picture box and buttons, then hands the
		/// form to CloseAndDispose.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			if (YesButton != null)
			{
				YesButton.Dispose();
			}

			if (NoButton != null)
			{
				NoButton.Dispose();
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

			if (YesButton != null)
			{
				YesButton.Dispose();
			}

			if (NoButton != null)
			{
				NoButton.Dispose();
			}

			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Draws three strings scaled by AdjustToScreenSize: the current machine mode, offset from
		/// the form's Location, then the prompt in a rectangle at y 80, then the overwrite warning
		/// at y 350.
		/// </summary>
		private void LabelSettings()
		{
			Graphics_ZalriViaForm.DrawString(
				mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
				new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.
					FormTrackingLabelForeColor),
				Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
				Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

			Graphics_ZalriViaForm.DrawString(
				mainMenuForm.allTextStrings.ProgramSettings_ImportYesNoText,
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
				new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.
					TellWhatToDoLabelForeColor),
				SizeAndLocationClass.AdjustToScreenSize(
					new System.Drawing.RectangleF(
						mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
						80,
						mainMenuForm.graphicParameters.AreYouSureLabelWidth,
						mainMenuForm.graphicParameters.AreYouSureLabelHeight)));

			Graphics_ZalriViaForm.DrawString(
				mainMenuForm.allTextStrings.ProgramSettings_WarningCurrentSettingsWillBeOverwrittenText,
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
				new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.
					TellWhatToDoLabelForeColor),
				SizeAndLocationClass.AdjustToScreenSize(
					new System.Drawing.RectangleF(
						mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
						350,
						mainMenuForm.graphicParameters.AreYouSureLabelWidth,
						mainMenuForm.graphicParameters.AreYouSureLabelHeight)));

		}

		/// <summary>
		/// Gets both buttons from the shared button factory. The handlers attached here are
		/// detached again in DisposeAndClose.
		/// </summary>
		private void ButtonSettings()
		{
			YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);

			YesButton.Pressed += YesButton_Pressed;

			NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);

			NoButton.Pressed += NoButton_Pressed;
		}

		/// <summary>
		/// The next form is made visible and activated before this one is closed, so a form is
		/// still on screen while this one goes away.
		/// </summary>
		private void YesButton_Pressed(object sender, EventArgs e)
		{
			ShowWhenImportingSystemForm showForm =
				new ShowWhenImportingSystemForm(mainMenuForm, sToCopyFrom);

			showForm.Visible = true;

			(showForm).Activate();

			DisposeAndClose();
		}

		/// <summary>
		/// Goes back to the backup/import screen without starting anything.
		/// </summary>
		private void NoButton_Pressed(object sender, EventArgs e)
		{
			BackupImportForm backupImportForm = new BackupImportForm(mainMenuForm);

			backupImportForm.Visible = true;

			backupImportForm.Activate();

			DisposeAndClose();
		}
		#region Windows Form Designer generated code
		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// AreYouSureImportForm
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "AreYouSureImportForm";
			this.Text = "AreYouSureImportForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
