/*
 * Asks for confirmation before the settings file is replaced, and does the copy itself when Yes is
 * pressed. It uses the same layout, text keys and button handling as AreYouSureImportForm. After a
 * successful copy it opens SystemImportSuccessfulForm; No returns to BackupImportForm, and both
 * paths close this form through DisposeAndClose.
 */
using System;
using System.IO;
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
	/// Asks the operator before ZalriVia_Settings.dat in the program folder is overwritten by the
	/// copy in sToCopyFrom. Only that one file is replaced.
	/// </summary>
	public class AreYouSureSettingsDatForm : ZalriViaForm
	{
		private PictureBoxButton YesButton;
		private PictureBoxButton NoButton;

		/// <summary>
		/// A folder prefix that is combined with the file name only when Yes is pressed; nothing
		/// checks it earlier.
		/// </summary>
		private String sToCopyFrom;

		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// mainMenuForm must be set before AddControlsAndCreateObjects, which reads it for window
		/// settings, buttons and text.
		/// </summary>
		public AreYouSureSettingsDatForm(MainMenuForm mainMenuFormIncoming,
			String sToCopyFromIncoming)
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
		/// The order is window settings, then buttons, then text. On OutOfMemoryException it
		/// releases the picture box and buttons, forces a collection and calls itself again.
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
		/// Detaches both Pressed handlers and disposes the controls before CloseAndDispose closes
		/// the form.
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
		/// Draws the same prompt and overwrite-warning strings, at the same y positions of 80 and
		/// 350, as the import confirmation form.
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
		/// Handlers attached here are removed in DisposeAndClose.
		/// </summary>
		private void ButtonSettings()
		{
			YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);

			YesButton.Pressed += YesButton_Pressed;

			NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);

			NoButton.Pressed += NoButton_Pressed;
		}

		private void YesButton_Pressed(object sender, EventArgs e)
		{
			// Plain concatenation, so sToCopyFrom must end with a path separator. A folder given
			// as "...\Backup" without the trailing backslash would produce
			// "...\BackupZalriVia_Settings.dat".
			String sFileToReplace = sToCopyFrom + "ZalriVia_Settings.dat";

			// StartupPaths.ZalriViaFolder is joined by the same plain concatenation, so it too
			// must end with a separator.
			String sFileTo_Destination = StartupPaths.ZalriViaFolder +
				"ZalriVia_Settings.dat";

			// Overwrite is true, so an existing file at the destination is replaced. If the source
			// file is missing, File.Copy throws; the message is shown and neither the
			// success form nor the close is reached.
			try
			{
				File.Copy(sFileToReplace, sFileTo_Destination, true);
			}
			catch (IOException ex)
			{
				MessageBox.Show(ex.Message);
				// Returning here keeps this form open, so the operator can still press No. Only
				// IOException and its subclasses are caught; UnauthorizedAccessException and
				// ArgumentException are not IOException and pass out of the handler.
				return;
			}

			// Reached only after File.Copy returns, so this form appears only when the copy
			// succeeded.
			SystemImportSuccessfulForm systemImportSuccessfulForm
				= new SystemImportSuccessfulForm(mainMenuForm);

			systemImportSuccessfulForm.Visible = true;

			(systemImportSuccessfulForm).Activate();

			DisposeAndClose();
		}

		/// <summary>
		/// Leaves the settings file untouched and returns to the backup/import screen.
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
			// AreYouSureSettingsDatForm
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "AreYouSureSettingsDatForm";
			this.Text = "AreYouSureSettingsDatForm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
