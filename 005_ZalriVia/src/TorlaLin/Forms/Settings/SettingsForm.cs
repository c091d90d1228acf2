/*
 * Builds the top-level settings menu with bucket, machine, hardware and project buttons plus a
 * back button. Their images, labels and visibility depend on mainMenuForm.SelectedMode and on the
 * machine counts reported by mainMenuForm.ex. The constructor first refreshes GPS transformation
 * data in some cases and then builds the controls. Each button handler opens its sub-form with the
 * same main-menu form and then calls DisposeAndClose. Back instead refreshes and re-shows the main
 * menu itself. DisposeAndClose disposes the controls, detaches the handlers and closes this form.
 */
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.BucketSettings;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings.MachineSettings;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Forms.Settings
{
	public class SettingsForm : ZalriViaForm
	{
		private Controls.PictureBoxButton HardwareSettingsButton;

		private Controls.PictureBoxButton MachineSettingsButton;

		private Controls.PictureBoxButton BucketSettingsButton;

		private Controls.PictureBoxButton ProjectSettings;

		private Controls.PictureBoxButton BackButton;

		private IContainer components;

		public SettingsForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			// The refresh runs only in a GPS mode with at least one position-system name; a
			// zero-length name array skips it. It happens before AddControlsAndCreateObjects, so
			// the controls are built after the update.
			if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode) && mainMenuForm.ex.GetAllPositionSystemNames().Length != 0)
			{
				mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();
			}
			// Must follow the assignment of mainMenuForm, because every helper reached from here
			// reads that field.
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
				ButtonSettings();
				LabelSettings();
				BringToFront();
				// This check runs after ButtonSettings because ButtonSettings sets
				// ProjectSettings.Visible itself. If the order were reversed, the flag's hiding of
				// the bucket and project buttons would be overwritten.
				if (mainMenuForm.bBelrobexTestingOnly)
				{
					BucketSettingsButton.Visible = false;
					ProjectSettings.Visible = false;
				}
			}
			catch (OutOfMemoryException ex)
			{
				// On OutOfMemoryException the catch block reports memory use, disposes the picture
				// box and the hardware, machine, bucket and back buttons, and forces a collection
				// with finalizers. It then reruns this method from the start.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false));
				PictureBox_ZalriViaForm.Dispose();
				if (HardwareSettingsButton != null)
				{
					HardwareSettingsButton.Dispose();
				}
				if (MachineSettingsButton != null)
				{
					MachineSettingsButton.Dispose();
				}
				if (BucketSettingsButton != null)
				{
					BucketSettingsButton.Dispose();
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
		/// Every step is null-checked so that a partly built form can still be torn down. Controls
		/// are disposed, all five Pressed handlers are detached, a second dispose pass runs, and
		/// the form is then closed and disposed.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (HardwareSettingsButton != null)
			{
				HardwareSettingsButton.Dispose();
			}
			if (MachineSettingsButton != null)
			{
				MachineSettingsButton.Dispose();
			}
			if (BucketSettingsButton != null)
			{
				BucketSettingsButton.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			if (BucketSettingsButton != null)
			{
				BucketSettingsButton.Pressed -= BucketSettingsButton_Pressed;
			}
			if (MachineSettingsButton != null)
			{
				MachineSettingsButton.Pressed -= MachineSettingsButton_Pressed;
			}
			if (HardwareSettingsButton != null)
			{
				HardwareSettingsButton.Pressed -= HardwareSettingsButton_Pressed;
			}
			if (ProjectSettings != null)
			{
				ProjectSettings.Pressed -= ProjectSettings_Pressed;
			}
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (HardwareSettingsButton != null)
			{
				HardwareSettingsButton.Dispose();
			}
			if (MachineSettingsButton != null)
			{
				MachineSettingsButton.Dispose();
			}
			if (BucketSettingsButton != null)
			{
				BucketSettingsButton.Dispose();
			}
			if (ProjectSettings != null)
			{
				ProjectSettings.Dispose();
			}
			if (BackButton != null)
			{
				BackButton.Dispose();
			}
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		private void LabelSettings()
		{
			// Draws the current machine-mode label once, in a screen-scaled font, at the form's
			// Location offset by the side and top distances in graphicParameters.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
		}

		private void ButtonSettings()
		{
			// The bucket button's image and text come from helpers that read mainMenuForm. The
			// switch below can hide the button for the current mode.
			BucketSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, UsefulBitmapMethods.GetBucketSeenFromAbove(mainMenuForm), UsefulStringMethods.GetBucketText(mainMenuForm), ButtonSettingsMethods.TypeOfButtonSettingsButton.BucketButton);
			BucketSettingsButton.Pressed += BucketSettingsButton_Pressed;
			// The bucket button is hidden when no machine of the mode's type is configured. For
			// example, WheelLoader or DemoWheelLoader with NumberOfWheelLoaders() equal to 0 hides
			// it. The back-tool doser modes check NumberOfDrainPlows() rather than
			// NumberOfDosers(). Every mode not listed falls to the default branch, which checks
			// NumberOfExcavators().
			switch (mainMenuForm.SelectedMode)
			{
			case Enums.GNSSMode.BackHoe2D:
				if (mainMenuForm.ex.NumberOfBackhoes() == 0)
				{
					BucketSettingsButton.Visible = false;
				}
				break;
			case Enums.GNSSMode.WheelLoader:
			case Enums.GNSSMode.DemoWheelLoader:
				if (mainMenuForm.ex.NumberOfWheelLoaders() == 0)
				{
					BucketSettingsButton.Visible = false;
				}
				break;
			case Enums.GNSSMode.Dredger:
			case Enums.GNSSMode.DemoDredger:
				if (mainMenuForm.ex.NumberOfDredgers() == 0)
				{
					BucketSettingsButton.Visible = false;
				}
				break;
			case Enums.GNSSMode.Harvester:
			case Enums.GNSSMode.DemoHarvester:
				if (mainMenuForm.ex.NumberOfHarvesters() == 0)
				{
					BucketSettingsButton.Visible = false;
				}
				break;
			case Enums.GNSSMode.DemoDoser:
			case Enums.GNSSMode.Doser:
			case Enums.GNSSMode.DoserWithAntennasOnRoof:
			case Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
				if (mainMenuForm.ex.NumberOfDosers() == 0)
				{
					BucketSettingsButton.Visible = false;
				}
				break;
			case Enums.GNSSMode.DoserWithAntennasOnBackTool:
			case Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
			case Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
			case Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
				if (mainMenuForm.ex.NumberOfDrainPlows() == 0)
				{
					BucketSettingsButton.Visible = false;
				}
				break;
			default:
				if (mainMenuForm.ex.NumberOfExcavators() == 0)
				{
					BucketSettingsButton.Visible = false;
				}
				break;
			}
			// This switch uses the same mode groups as the visibility switch above, so the machine
			// label matches the machine type counted there. Both doser groups use the same
			// top-view image, but one is labelled Doser and the other DrainPlow. Most images are
			// rescaled to 193 by 128; the backhoe and default cases use images that are already
			// sized.
			switch (mainMenuForm.SelectedMode)
			{
			case Enums.GNSSMode.BackHoe2D:
				MachineSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, ImageFileRetriever.Backhoe_noBuckets_193x128(), mainMenuForm.allTextStrings.Machine_Backhoe, ButtonSettingsMethods.TypeOfButtonSettingsButton.MachineButton);
				break;
			case Enums.GNSSMode.WheelLoader:
			case Enums.GNSSMode.DemoWheelLoader:
				MachineSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, UsefulBitmapMethods.GetBitmaipInSize(ImageFileRetriever.WL_SeenFromAbove(), new Size(193, 128)), mainMenuForm.allTextStrings.Machine_WheelLoader, ButtonSettingsMethods.TypeOfButtonSettingsButton.MachineButton);
				break;
			case Enums.GNSSMode.Dredger:
			case Enums.GNSSMode.DemoDredger:
				MachineSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, UsefulBitmapMethods.GetBitmaipInSize(ImageFileRetriever.Dredger_SeenFromAbove(), new Size(193, 128)), mainMenuForm.allTextStrings.Machine_Dredger, ButtonSettingsMethods.TypeOfButtonSettingsButton.MachineButton);
				break;
			case Enums.GNSSMode.Harvester:
			case Enums.GNSSMode.DemoHarvester:
				MachineSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, UsefulBitmapMethods.GetBitmaipInSize(ImageFileRetriever.HarvesterFirstBodyPart(), new Size(193, 128)), mainMenuForm.allTextStrings.Machine_Harvester, ButtonSettingsMethods.TypeOfButtonSettingsButton.MachineButton);
				break;
			case Enums.GNSSMode.DemoDoser:
			case Enums.GNSSMode.Doser:
			case Enums.GNSSMode.DoserWithAntennasOnRoof:
			case Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
				MachineSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, UsefulBitmapMethods.GetBitmaipInSize(ImageFileRetriever.DZ_SeenFromAbove(), new Size(193, 128)), mainMenuForm.allTextStrings.Machine_Doser, ButtonSettingsMethods.TypeOfButtonSettingsButton.MachineButton);
				break;
			case Enums.GNSSMode.DoserWithAntennasOnBackTool:
			case Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
			case Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
			case Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
				MachineSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, UsefulBitmapMethods.GetBitmaipInSize(ImageFileRetriever.DZ_SeenFromAbove(), new Size(193, 128)), mainMenuForm.allTextStrings.Machine_DrainPlow, ButtonSettingsMethods.TypeOfButtonSettingsButton.MachineButton);
				break;
			default:
				MachineSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, ImageFileRetriever.Machine_noBucket_194x128(), mainMenuForm.allTextStrings.Machine_Excavators, ButtonSettingsMethods.TypeOfButtonSettingsButton.MachineButton);
				break;
			}
			// Safe to subscribe here without a null check because every branch of the switch,
			// including default, assigns MachineSettingsButton.
			MachineSettingsButton.Pressed += MachineSettingsButton_Pressed;
			HardwareSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, ImageFileRetriever.Hardware_128x128(), mainMenuForm.allTextStrings.Navigation_Hardware, ButtonSettingsMethods.TypeOfButtonSettingsButton.HardWareButton);
			HardwareSettingsButton.Pressed += HardwareSettingsButton_Pressed;
			ProjectSettings = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, ImageFileRetriever.scroll(), mainMenuForm.allTextStrings.Project_ProjectFiles, ButtonSettingsMethods.TypeOfButtonSettingsButton.ProjectButton);
			ProjectSettings.Pressed += ProjectSettings_Pressed;
			// Project files appear only when SETTINGS_bGPSAndZaltetroActivated is set and the mode
			// is a GPS mode.
			if (mainMenuForm.SETTINGS_bGPSAndZaltetroActivated && UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
			{
				ProjectSettings.Visible = true;
			}
			else
			{
				ProjectSettings.Visible = false;
			}
			// The back button is created last and uses the shared regular back-button factory
			// rather than GetSettingsButton.
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
		}

		private void HardwareSettingsButton_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			// As in the other handlers, disabling this form first blocks further presses while
			// HardwareSettingsForm opens with the same mainMenuForm.
			new HardwareSettingsForm(mainMenuForm)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		private void MachineSettingsButton_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			new MachineSettingsForm(mainMenuForm)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		private void BucketSettingsButton_Pressed(object sender, EventArgs e)
		{
			base.Enabled = false;
			// BucketSettingsForm receives the same mainMenuForm, so it works on whichever machine
			// type selected this button's image and text.
			new BucketSettingsForm(mainMenuForm)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		private void ProjectSettings_Pressed(object sender, EventArgs e)
		{
			// Opens the project-files form with the shared mainMenuForm; this handler can fire
			// only when ButtonSettings left ProjectSettings visible.
			new ProjectFilesForm(mainMenuForm)
			{
				Visible = true
			}.Activate();
			DisposeAndClose();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// No new form is created on Back. The main menu's layout is refreshed, the menu is
			// made visible, activated and enabled, and then this form is disposed and closed.
			base.Enabled = false;
			mainMenuForm.Refresh_MainMenuForm_Layout();
			mainMenuForm.Visible = true;
			mainMenuForm.Activate();
			mainMenuForm.Enabled = true;
			DisposeAndClose();
		}

		/// <summary>
		/// The designer container is released only when disposing is true; the base class disposes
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
		/// buttons are built at runtime by ButtonSettings.
		/// </summary>
		private void InitializeComponent()
		{
			SuspendLayout();
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			base.Name = "SettingsForm";
			Text = "SettingsForm";
			ResumeLayout(performLayout: false);
		}
	}
}
