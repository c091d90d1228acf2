/*
 * Shows the screen for a failed system import: a failure message and an OK button that returns to
 * the program settings screen. Setup runs from the constructor after mainMenuForm is stored. An
 * OutOfMemoryException during setup releases the picture box, button and illustration, forces a
 * collection and repeats setup. Pressing OK opens the settings form first and then disposes this
 * one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;

namespace TorlaLin.Forms.Settings.Backup_Import.Import
{
	public class SystemImportFailedForm : ZalriViaForm
	{
		private PictureBoxButton OKButton;

		private PictureBox IllustrationPB;

		private System.ComponentModel.IContainer components;

		public SystemImportFailedForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();
			// Needed before setup, which takes window settings, the OK button and all text from
			// the main menu form.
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
				// OKButton and IllustrationPB are each null-checked, since setup may have stopped
				// before either was assigned.
				PictureBox_ZalriViaForm.Dispose();
				if (OKButton != null)
				{
					OKButton.Dispose();
				}
				if (IllustrationPB != null)
				{
					IllustrationPB.Dispose();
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
			if (OKButton != null)
			{
				OKButton.Dispose();
			}
			if (IllustrationPB != null)
			{
				IllustrationPB.Dispose();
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
			if (IllustrationPB != null)
			{
				IllustrationPB.Dispose();
			}
			this.CloseAndDispose();
		}

		private void LabelSettings()
		{
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
			// Unlike the other import screens, this message rectangle starts at a fixed x = 150, y
			// = 150 before scaling, in a 16 pt font, rather than at the side offset.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_SystemImportFailedText, ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(150f, 150f, mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
		}

		private void PictureBoxSettings()
		{
			if (Controls.Contains(IllustrationPB))
			{
				IllustrationPB.Visible = true;
				IllustrationPB.BringToFront();
				return;
			}
			IllustrationPB = new PictureBox();
			IllustrationPB.Image = ImageFileRetriever.memorystick_error_128x128();
			IllustrationPB.Size = new Size(128, 128);
			IllustrationPB.Location = new Point(5, 120);
			IllustrationPB.Visible = true;
			Controls.Add(IllustrationPB);
			IllustrationPB.BringToFront();
		}

		private void OKButton_Pressed(object sender, EventArgs e)
		{
			// Activating the new form before DisposeAndClose keeps a window on screen during the
			// switch.
			new ProgramSettingsForm(this.mainMenuForm)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		private void ButtonSettings()
		{
			OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
			// Subscribed once here; DisposeAndClose removes this handler when the button exists.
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
			this.Name = "SystemImportFailedForm";
			this.Text = "SystemImportFailedForm";
			this.ResumeLayout(false);
		}
	}
}
