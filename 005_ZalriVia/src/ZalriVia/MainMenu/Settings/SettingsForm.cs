/*
 * Shows the settings hub reached from the main menu. It draws a header with the current machine
 * mode and builds picture buttons for hardware, machine, bucket and project settings, plus a back
 * button. The constructor stores the main menu form, may refresh GPS transformation data, and then
 * calls AddControlsAndCreateObjects, which builds the buttons before drawing the label. The main
 * menu's mode enum decides whether the bucket and project buttons are visible and which image and
 * caption the machine button gets. Press handlers open the next form and then call
 * DisposeAndClose, except when the project import shows an error form over this one; Back re-shows
 * the main menu instead.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.BucketSettings;
using ZalriVia.MainMenu.Settings.Hardware;
using ZalriVia.MainMenu.Settings.Hardware.GPS.ImportProjects;
using ZalriVia.MainMenu.Settings.MachineSettings;
using ZalriVia.MainMenu.Settings.Mode;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethods;
using CalriLio;
using ZalriVia.MainMenu.Settings.ProgramSettings;

namespace ZalriVia.MainMenu.Settings
{
	/// <summary>
	/// Summary description for SettingsForm.
	/// </summary>
	/// 

	internal class SettingsForm : ZalriViaForm
	{
		#region Needed for compiler

		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null here; Dispose checks
		/// for null before disposing it.
		/// </summary>
		private System.ComponentModel.IContainer components;
	
		#endregion

		#region Control definitions

		/// <summary>
		/// Assigned by ButtonSettings; DisposeAndClose and the out-of-memory handler null-check
		/// them because ButtonSettings may not have run, or may have thrown before every button was
		/// assigned.
		/// </summary>
		private PictureBoxButton HardwareSettingsButton;
		private PictureBoxButton MachineSettingsButton;
		private PictureBoxButton BucketSettingsButton;
		private PictureBoxButton ProjectSettings;
		private PictureBoxButton BackButton;

		#endregion


		#region Dispose
		/// <summary>
		/// Standard Windows Forms dispose pattern: managed components are released only when
		/// disposing is true (an explicit Dispose call rather than finalization), and the base form
		/// then releases its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Sets DPI-based autoscaling and a scrollable 638 by 455 client area; SuspendLayout and
		/// ResumeLayout(false) bracket the changes so layout is not recomputed for each property.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SettingsForm";
            this.Text = "SettingsForm";
            this.ResumeLayout(false);

		}
		#endregion

		#region SettingsForm - Constructor
		/// <summary>
		/// The main menu form must not be null, since the GPS check and every later button call
		/// read state through it.
		/// </summary>
		internal SettingsForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();
			// Must be stored before AddControlsAndCreateObjects, which reads gmc, the mode enum
			// and the graphic parameters through this field.
			mainMenuForm = mainMenuFormIncoming;
		
			#region Needed for program state - do not remove !

            // The update runs only in a GPS mode and only when GetAllPositionSystemNames returns
            // at least one name; with an empty array it is skipped.
            if (mainMenuForm.gpsOrRegularModeEnum.IsGPSMode() && mainMenuForm.ex.GetAllPositionSystemNames().Length > 0) 
            {
                mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();
			}

			#endregion

			AddControlsAndCreateObjects();
		}

		#endregion

		#region AddControlsAndCreateObjects
		
		////////*********************************************
        internal override void AddControlsAndCreateObjects()
        {
            // Steps run in order: standard window settings first, then the buttons, then the mode
            // label drawn onto the form graphics, and finally the form is brought to the front.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                this.BringToFront();
                // With bBelrobexTestingOnly set, the bucket and project buttons are hidden after
                // ButtonSettings has run, overriding the visibility it chose.
                if (mainMenuForm.bBelrobexTestingOnly)
                {
                    BucketSettingsButton.Visible = false;
                    ProjectSettings.Visible = false;
                }
            }

            #region Catch OutOfMemoryException and try to dispose all unnecessary objects

            catch (System.OutOfMemoryException memoryException)
            {
                // The user is told of the failure and shown the current managed heap size before
                // anything is freed.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                
                // Releases the form picture box and the buttons built so far so the forced
                // collection can reclaim them; the buttons are null-checked because the exception
                // may occur before they are assigned.
                PictureBox_ZalriViaForm.Dispose();
				if (HardwareSettingsButton != null) { HardwareSettingsButton.Dispose(); }
				if (MachineSettingsButton != null) { MachineSettingsButton.Dispose(); }
				if (BucketSettingsButton != null) { BucketSettingsButton.Dispose(); }
				if (this.BackButton != null) { this.BackButton.Dispose(); }

                // WaitForPendingFinalizers blocks until the finalizers queued by Collect have run,
                // so memory held by finalizable objects is released before the retry.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                memoryException.ToString();
                // Rebuilds the form from the start; ButtonSettings then assigns new button
                // instances to the fields.
                AddControlsAndCreateObjects();
            }

            #endregion
        }

        #endregion

		////////*********************************************
        internal override void DisposeAndClose()
        {
            // Dispose objects that are part of ZalriViaForm_Graphics 
            if (PictureBox_ZalriViaForm != null)
            {
                // Every step is null-guarded, so calling this before ButtonSettings has assigned a
                // button does not throw for that button.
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

            // Press handlers are detached from each existing button, so later Pressed events no
            // longer reach this form's methods.
            if (BucketSettingsButton != null)
            {
                BucketSettingsButton.Pressed -= new EventHandler(BucketSettingsButton_Pressed);
            }
            if (MachineSettingsButton != null)
            {
                MachineSettingsButton.Pressed -= new EventHandler(MachineSettingsButton_Pressed);
            }
            if (HardwareSettingsButton != null)
            {
                HardwareSettingsButton.Pressed -= new EventHandler(HardwareSettingsButton_Pressed);
            }
            if (ProjectSettings != null)
            {
                ProjectSettings.Pressed -= new EventHandler(ProjectSettings_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            // This block disposes the picture box and every button, ProjectSettings included.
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

            // The form itself is closed and disposed last, after its child objects have been
            // handled.
            this.CloseAndDispose();

        }

        ////////*********************************************
        private void LabelSettings()
        {
            // Draws the mode text directly onto Graphics_ZalriViaForm at the form's location,
            // offset by the tracking-label distances from graphicParameters; AdjustToScreenSize
            // scales the font to the screen.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                  Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                  Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

		////////**************************************************
		private void ButtonSettings()
		{
            // The bucket button is always created and wired first; the switch below only hides it
            // when the machine type that matches the mode has no entries.
            BucketSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.UsefulBitmapMethods.GetBucketSeenFromAbove(mainMenuForm),
                ZalriVia.GraphicClasses.NewGraphicClasses.UsefulStringMethods.GetBucketText(mainMenuForm), ButtonSettingsMethods.TypeOfButtonSettingsButton.BucketButton);
            BucketSettingsButton.Pressed += new EventHandler(BucketSettingsButton_Pressed);

            // For example, in Dredger_GPS with NumberOfDredgers() returning 0 the button is
            // hidden; any mode not listed falls to the default case and is judged by
            // NumberOfExcavators().
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case GPS_Or_RegularMode.OneDTwoD_BackHoe:
                    if (mainMenuForm.ex.NumberOfBackhoes() == 0) { BucketSettingsButton.Visible = false; }
                    break;

                case GPS_Or_RegularMode.Wheelloader_GPS:
                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                    if (mainMenuForm.ex.NumberOfWheelLoaders() == 0) { BucketSettingsButton.Visible = false; }
                    break;

                case GPS_Or_RegularMode.Dredger_GPS:
                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                    if (mainMenuForm.ex.NumberOfDredgers() == 0) { BucketSettingsButton.Visible = false; }
                    break;

                case GPS_Or_RegularMode.HarvesterGPS:
                case GPS_Or_RegularMode.HarvesterGPSDemo:
                    if (mainMenuForm.ex.NumberOfHarvesters() == 0) { BucketSettingsButton.Visible = false; }
                    break;

                case GPS_Or_RegularMode.Demo_Doser_GPS:
                case GPS_Or_RegularMode.Doser_GPS:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                    if (mainMenuForm.ex.NumberOfDosers() == 0) { BucketSettingsButton.Visible = false; }
                    break;

                // Back-tool doser modes count drain plows rather than dosers.
                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    if (mainMenuForm.ex.NumberOfDrainPlows() == 0) { BucketSettingsButton.Visible = false; }
                    break;

                default:
                    if (mainMenuForm.ex.NumberOfExcavators() == 0) { BucketSettingsButton.Visible = false; }
                    break;
            }


            // Chooses the image and caption of the machine button for each mode; most images are
            // scaled to 193 by 128 with GetBitmaipInSize, while the backhoe and default cases pass
            // their images unscaled.
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case GPS_Or_RegularMode.OneDTwoD_BackHoe:
                    MachineSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.Backhoe_noBuckets_193x128(), mainMenuForm.allTextStrings.Machine_Backhoe, ButtonSettingsMethods.TypeOfButtonSettingsButton.MachineButton);
                    break;

                case GPS_Or_RegularMode.Wheelloader_GPS:
                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                    MachineSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.WL_SeenFromAbove().GetBitmaipInSize(new Size(193, 128)), mainMenuForm.allTextStrings.Machine_WheelLoader, ButtonSettingsMethods.TypeOfButtonSettingsButton.MachineButton);
                    break;

                case GPS_Or_RegularMode.Dredger_GPS:
                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                    MachineSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.Dredger_SeenFromAbove().GetBitmaipInSize(new Size(193, 128)), mainMenuForm.allTextStrings.Machine_Dredger, ButtonSettingsMethods.TypeOfButtonSettingsButton.MachineButton);
                    break;

                case GPS_Or_RegularMode.HarvesterGPS:
                case GPS_Or_RegularMode.HarvesterGPSDemo:
                    MachineSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.HarvesterFirstBodyPart().GetBitmaipInSize(new Size(193, 128)), mainMenuForm.allTextStrings.Machine_Harvester, ButtonSettingsMethods.TypeOfButtonSettingsButton.MachineButton);
                    break;
                case GPS_Or_RegularMode.Demo_Doser_GPS:
                case GPS_Or_RegularMode.Doser_GPS:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                    MachineSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.DZ_SeenFromAbove().GetBitmaipInSize(new Size(193, 128)), mainMenuForm.allTextStrings.Machine_Doser, ButtonSettingsMethods.TypeOfButtonSettingsButton.MachineButton);
                    break;

                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    // Back-tool doser modes reuse the doser image but get the drain plow caption.
                    MachineSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.DZ_SeenFromAbove().GetBitmaipInSize(new Size(193, 128)), mainMenuForm.allTextStrings.Machine_DrainPlow, ButtonSettingsMethods.TypeOfButtonSettingsButton.MachineButton);
                    break;

                default:
                    MachineSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.Machine_noBucket_194x128(), mainMenuForm.allTextStrings.Machine_Excavators, ButtonSettingsMethods.TypeOfButtonSettingsButton.MachineButton);
                    break;
            }
			// The switch has a default case, so MachineSettingsButton is assigned in every mode
			// before this handler is attached.
			MachineSettingsButton.Pressed += new EventHandler(MachineSettingsButton_Pressed);


            // The hardware and project buttons are built in every mode; only the project button's
            // visibility is decided afterwards.
            HardwareSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.Hardware_128x128(), mainMenuForm.allTextStrings.Navigation_Hardware, ButtonSettingsMethods.TypeOfButtonSettingsButton.HardWareButton);
			HardwareSettingsButton.Pressed += new EventHandler(HardwareSettingsButton_Pressed);

            ProjectSettings = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.scroll(), mainMenuForm.allTextStrings.Project_ProjectFiles, ButtonSettingsMethods.TypeOfButtonSettingsButton.ProjectButton);
            ProjectSettings.Pressed += new EventHandler(ProjectSettings_Pressed);

            // The project button is shown only when the GPS-and-Zaltetro setting is on and the
            // mode is either a GPS mode or the Zaltetro GPS excavator; in every other case it is
            // hidden.
            if (mainMenuForm.SETTINGS_bGPSAndZaltetroActivated && mainMenuForm.gpsOrRegularModeEnum.IsGPSMode())
			{
				ProjectSettings.Visible = true;
			}
			else if (mainMenuForm.SETTINGS_bGPSAndZaltetroActivated&&mainMenuForm.gpsOrRegularModeEnum==GPS_Or_RegularMode.Zaltetro_GPS_Excavator)
			{
                ProjectSettings.Visible = true;
			}
			else
			{
                ProjectSettings.Visible = false;
			}
            
            // The back button comes from a different factory method than the settings buttons and
            // returns to the main menu.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

		}

		#region HardwareSettingsButton_Pressed
		private void HardwareSettingsButton_Pressed(object sender, EventArgs e)
		{
            // Disabling the form first blocks further presses while the next form is created and
            // shown.
            Enabled = false;
			HardwareSettingsForm hardwareSettingsForm = new HardwareSettingsForm(mainMenuForm);
			hardwareSettingsForm.Visible = true;
			hardwareSettingsForm.Activate();
			
			#region Dispose
			// This form is disposed only after the hardware form is visible and active.
			DisposeAndClose();
			#endregion
		}

		#endregion

		#region MachineSettingsButton_Pressed
		private void MachineSettingsButton_Pressed(object sender, EventArgs e)
		{
            Enabled = false;

            // The machine settings form receives the same main menu form, which carries the shared
            // state between these screens.
            MachineSettingsForm machineSettingsForm = new MachineSettingsForm(mainMenuForm);
			machineSettingsForm.Visible = true;
			machineSettingsForm.Activate();
			
			#region Dispose
			DisposeAndClose();
			#endregion
		}
		#endregion

        #region BucketSettingsButton_Pressed
        private void BucketSettingsButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            
            BucketSettingsForm bucketSettingsForm = new BucketSettingsForm(mainMenuForm);
            bucketSettingsForm.Visible = true;
            bucketSettingsForm.Activate();
			
			#region Dispose
			DisposeAndClose();
			#endregion
		}
		
		#endregion

		#region ProjectSettings_Pressed
		private void ProjectSettings_Pressed(object sender, EventArgs e)
		{
			// Zaltetro_GPS_Excavator searches for projects to import; every other mode opens the
			// ordinary project file list.
			switch (mainMenuForm.gpsOrRegularModeEnum)
			{
				case GPS_Or_RegularMode.Zaltetro_GPS_Excavator:
					// The search fills these locals through ref; the empty array means the Length
					// check below never meets null if the search leaves it unchanged.
					bool bUSBAttached = false;
					string[] sProjectFilesOnUSB = new string[0];
					int numberOfProjectFilesOnUSB = 0;
					string outBackupFolder = "";

					BackupImportMethods.SearchForProjectsToImportToZaltetroPriderio(mainMenuForm, ref bUSBAttached, ref numberOfProjectFilesOnUSB, ref sProjectFilesOnUSB,
						ref outBackupFolder);
					// An empty result is reported first and ends the case, so when there is no USB
					// device and no files the user sees NoFilesFound rather than NoUSBAttached.
					if (sProjectFilesOnUSB.Length == 0)
					{
						GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.NoFilesFound);
						generalErrorForm.Visible = true;
						generalErrorForm.Activate();
						break;
					}
					// On both error paths this form stays open beneath the error form; only a
					// successful import path disposes it.
					if (bUSBAttached==false)
					{
						GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.NoUSBAttached);
						generalErrorForm.Visible = true;
						generalErrorForm.Activate();
					}
					else
					{
						// The file list and backup folder returned by the search are passed to the
						// import form.
						ImportZaltetroProjectFilesForm importZaltetroProjectFilesForm = new ImportZaltetroProjectFilesForm(mainMenuForm, sProjectFilesOnUSB, outBackupFolder);
						importZaltetroProjectFilesForm.Visible = true;
						importZaltetroProjectFilesForm.Activate();
						
						DisposeAndClose();
					}
					break;

				default:
					// Outside the Zaltetro excavator mode the project file form opens without any
					// search, and this form is then disposed.
					ProjectFilesForm projectFiles = new ProjectFilesForm(mainMenuForm);
					projectFiles.Visible = true;
					projectFiles.Activate();
					
					DisposeAndClose();
					break;
			}
		}
		#endregion

		#region ModeButton_Pressed

		/// <summary>
		/// Opens ChangeModeForm with the main menu form and the arguments 0 and true, then disposes
		/// this form in the same way as the other handlers.
		/// </summary>
		private void ModeButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            
            ChangeModeForm changeMode = new ChangeModeForm(mainMenuForm, 0, true);
			changeMode.Visible = true;
			changeMode.Activate();
			
			#region Dispose
			DisposeAndClose();
			#endregion
		}

        #endregion

        #region Back_Pressed

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            
            // The main menu layout is refreshed before the menu is shown and re-enabled, so it is
            // redrawn before the user sees it again.
            mainMenuForm.Refresh_MainMenuForm_Layout();
            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
            mainMenuForm.Enabled = true;

            #region Dispose
            // Disposal comes after the main menu is visible and active again, so closing this form
            // does not leave the user without a form.
            DisposeAndClose();
			#endregion
		}
        #endregion
	}
}
