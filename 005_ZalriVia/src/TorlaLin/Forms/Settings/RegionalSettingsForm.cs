/*
 * Builds a regional-settings menu with language, measuring-unit and time buttons plus a back
 * button, all driven by the shared main-menu form. The constructor stores that form and then
 * builds the window, the buttons and a mode label through AddControlsAndCreateObjects. Each button
 * handler opens the next form with the same main-menu form and then calls DisposeAndClose.
 * DisposeAndClose disposes the picture box and buttons, detaches their Pressed handlers and closes
 * this form.
 */
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.ProgramSettings.Regional.MeasuringUnit;

namespace TorlaLin.Forms.Settings
{
	public class RegionalSettingsForm : ZalriViaForm
	{
		private Controls.PictureBoxButton LanguageButton;

		private Controls.PictureBoxButton MeasuringUnit;

		private Controls.PictureBoxButton TimeButton;

		private Controls.PictureBoxButton BackButton;

		private IContainer components;

		public RegionalSettingsForm(MainMenu.MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();
			// Must come before AddControlsAndCreateObjects, because that call and every helper it
			// runs read mainMenuForm; swapping the two would dereference null.
			mainMenuForm = mainMenuFormIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			try
			{
				// On OutOfMemoryException the catch block shows two message boxes, disposes the
				// picture box and any buttons already created, and forces a full collection with
				// finalizers. It then calls this method again to rebuild from scratch; another
				// failure takes the same path again.
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				LabelSettings();
			}
			catch (OutOfMemoryException ex)
			{
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false));
				PictureBox_ZalriViaForm.Dispose();
				if (LanguageButton != null)
				{
					LanguageButton.Dispose();
				}
				if (MeasuringUnit != null)
				{
					MeasuringUnit.Dispose();
				}
				if (TimeButton != null)
				{
					TimeButton.Dispose();
				}
				if (BackButton != null)
				{
					BackButton.Dispose();
				}
				GC.Collect();
				GC.WaitForPendingFinalizers();
				ex.ToString();
				AddControlsAndCreateObjects();
			}
		}

		/// <summary>
		/// The null checks let this run even when ButtonSettings stopped partway. Controls are
		/// disposed, their Pressed handlers are detached, a second dispose pass runs, and then the
		/// form itself is closed and disposed.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (LanguageButton != null)
			{
				LanguageButton.Dispose();
			}
			if (MeasuringUnit != null)
			{
				MeasuringUnit.Dispose();
			}
			if (TimeButton != null)
			{
				TimeButton.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (LanguageButton != null)
			{
				LanguageButton.Pressed -= LanguageButton_Pressed;
			}
			if (MeasuringUnit != null)
			{
				MeasuringUnit.Pressed -= MeasuringUnit_Pressed;
			}
			if (TimeButton != null)
			{
				TimeButton.Pressed -= TimeButton_Pressed;
			}
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (LanguageButton != null)
			{
				LanguageButton.Dispose();
			}
			if (MeasuringUnit != null)
			{
				MeasuringUnit.Dispose();
			}
			if (TimeButton != null)
			{
				TimeButton.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		private void LabelSettings()
		{
			// Draws the current machine-mode text once, in a screen-scaled 10 pt regular font. Its
			// position is the form's Location offset by the side and top distances from
			// graphicParameters.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
		}

		private void ButtonSettings()
		{
			LanguageButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, ImageFileRetriever.user1_message_128x128(), mainMenuForm.allTextStrings.Navigation_Language, ButtonSettingsMethods.TypeOfButtonSettingsButton.LanguageButton);
			LanguageButton.Pressed += LanguageButton_Pressed;
			MeasuringUnit = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, ImageFileRetriever.tapemeasure2_128x128(), mainMenuForm.allTextStrings.ProgramSettings_MeasuringUnit, ButtonSettingsMethods.TypeOfButtonSettingsButton.MeasuringUnit);
			MeasuringUnit.Pressed += MeasuringUnit_Pressed;
			TimeButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, ImageFileRetriever.Clock_128x128(), mainMenuForm.allTextStrings.ProgramSettings_SystemTime, ButtonSettingsMethods.TypeOfButtonSettingsButton.TimeButton);
			TimeButton.Pressed += TimeButton_Pressed;
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
			Enums.GNSSMode selectedMode = mainMenuForm.SelectedMode;
			// The time button shows only for Excavator3D or when the mode's integer value is
			// between 104 and 118 inclusive. For example, 104 and 118 show it, while 103 and 119
			// hide it.
			if (selectedMode == Enums.GNSSMode.Excavator3D || ((int)selectedMode >= 104 && (int)selectedMode <= 118))
			{
				TimeButton.Visible = true;
			}
			else
			{
				TimeButton.Visible = false;
			}
		}

		private void LanguageButton_Pressed(object sender, EventArgs e)
		{
			// This form is disabled before the next form opens, so it can take no further presses.
			// The new form receives the same mainMenuForm, and this form is then disposed and
			// closed.
			base.Enabled = false;
			new LanguageForm(mainMenuForm)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		private void MeasuringUnit_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			new MeasuringUnitForm(mainMenuForm)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		private void TimeButton_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			new SystemTimeForm(mainMenuForm, SystemTimeForm.ComeFrom.RegionalSet)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Back goes to ProgramSettingsForm, not to the main menu, and passes along the same
			// mainMenuForm.
			new Hardware.ProgramSettingsForm(mainMenuForm)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		/// <summary>
		/// The designer container is released only when disposing is true; the base class handles
		/// the rest.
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
		/// Sets only the form's size and DPI scaling, with a 638 by 455 client area at 96 DPI. All
		/// buttons are created later at runtime in ButtonSettings.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			base.Name = "RegionalSettingsForm";
			Text = "RegionalSettingsForm";
			ResumeLayout(performLayout: false);
		}
	}
}
