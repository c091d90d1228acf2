/*
 * Presents the start screen for a system import: a title, an explanatory text block and two
 * buttons, Back and Search, built through the shared button helpers on the main menu form. Setup
 * runs from the constructor once mainMenuForm is set. If an OutOfMemoryException occurs during
 * setup, it releases what was built, forces a collection and runs setup again. Back returns to the
 * backup and import screen by opening that form and then disposing this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using ZalriVia;

namespace TorlaLin.Forms.Settings.Backup_Import.Import
{
	public class PrepareSystemImportForm : ZalriViaForm
	{
		private PictureBoxButton BackButton;

		private PictureBoxButton SearchButton;

		private System.ComponentModel.IContainer components;

		public PrepareSystemImportForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();
			// Set before setup, which reads the main menu form's window, button, string and
			// graphics helpers.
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
				// Either button may still be null here, depending on how far ButtonSettings got
				// before memory ran out, hence the check before each Dispose.
				PictureBox_ZalriViaForm.Dispose();
				if (BackButton != null)
				{
					BackButton.Dispose();
				}
				if (SearchButton != null)
				{
					SearchButton.Dispose();
				}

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
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (SearchButton != null)
			{
				SearchButton.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (SearchButton != null)
			{
				SearchButton.Pressed -= SearchButton_Pressed;
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (SearchButton != null)
			{
				SearchButton.Dispose();
			}
			this.CloseAndDispose();
		}

		private void LabelSettings()
		{
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
			// The title is drawn at the side offset and y = 40 without scaling its position; only
			// its 20 pt font is scaled. The information text below uses a scaled rectangle at y =
			// 80, sized by the update-preparation label dimensions, so long text wraps inside it.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_SystemImport, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_SystemImportInformationText, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
		}

		private void ButtonSettings()
		{
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
			// Built from the large-button template in its Search style, with a 128 by 128 find
			// image.
			SearchButton = mainMenuForm.gmc.buttonMet.GetLargeButtonWithImage(this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.LargeButtonType.Search, ZalriVia.Presentation.Components.ImageFileRetriever.find_128x128());
			SearchButton.Pressed += SearchButton_Pressed;
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Disabling this form first stops further presses from reaching it while the backup
			// and import form is being created.
			this.Enabled = false;
			new BackupImportForm(mainMenuForm)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		private void SearchButton_Pressed(object sender, EventArgs e)
		{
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
			this.Name = "PrepareSystemImportForm";
			this.Text = "PrepareSystemImportForm";
			this.ResumeLayout(false);
		}
	}
}
