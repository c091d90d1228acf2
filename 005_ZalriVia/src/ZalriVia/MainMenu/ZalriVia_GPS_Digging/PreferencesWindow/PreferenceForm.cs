/*
 * Shows the digging preferences menu: a one-column list whose rows depend on the current machine
 * mode, the night-mode and one-touch settings and a hardware probe, plus a Back and a Select
 * button. The constructor builds everything through AddControlsAndCreateObjects. Select first
 * tries to match the chosen row by its text, then falls back to per-mode index tables that must
 * mirror the order in which the rows were added. Each Go method opens one settings form, shows it
 * and then closes this form through DisposeAndClose. Back hands control to the main menu form's
 * digging start and closes this form too.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin;
using TorlaLin.Forms.Digging.DiggingSettings;
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow
{
    using ZalriVia.GraphicClasses;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
    using ZalriVia.MainMenu.Settings.Mode;
    using ZalriVia.MainMenu.SharedFormsDiggingWindows;
    using ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Row order in AddControlsAndCreateObjects and the index tables in SelectButton_Pressed are
    /// coupled, so adding, removing or reordering a row in one place needs the same change in the
    /// other.
    /// </summary>
    internal class PreferenceForm : ZalriViaForm
    {
        #region New and Dispose methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the explicit dispose path releases the container; on the finalizer path
            // (disposing false) managed objects must not be touched, so only the base call runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PreferenceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "PreferenceForm";
            this.Text = "PreferenceForm";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Checked for null in Dispose, since InitializeComponent as shown does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Buttons

        /// <summary>
        /// Created in AddControlsAndCreateObjects and released in DisposeAndClose; their Pressed
        /// handlers are detached there before the buttons are disposed.
        /// </summary>
        private PictureBoxButton BackButton;
        private PictureBoxButton SelectButton;
        /// <summary>
        /// Holds the menu rows. SelectButton_Pressed compares the row text for the name-matched
        /// entries, and the selected index is also handed to the colour and dredge forms.
        /// </summary>
        private OneColumnListBox listBox;

        #endregion

        /// <summary>
        /// mainMenuForm must be set before AddControlsAndCreateObjects runs, because every step
        /// there reads shared services, settings and strings from it.
        /// </summary>
        internal PreferenceForm(MainMenuForm mainMenuFormIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // Applies the shared window setup before any drawing or controls are added to this
            // form.
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                this.Graphics_ZalriViaForm,
                mainMenuForm);

            // The list is created before the switch so rows are appended in display order, with
            // index 0 being the first row added.
            this.listBox = new OneColumnListBox(this, mainMenuForm);

            // Each mode group adds its rows in a fixed order that the index tables depend on. For
            // example, Excavator3D with night mode off gives 0 dredge/breaker, 1 measure, 2 2D
            // graphics, 3 3D graphics, 4 sound, 5 height alarm, 6 visible buttons.
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case TorlaLin.Enums.GNSSMode.Excavator2D:
                case TorlaLin.Enums.GNSSMode.BackHoe2D:
                    {
                        listBox.AddItem(mainMenuForm.allTextStrings.Navigation_Dredge + "/" + mainMenuForm.allTextStrings.Navigation_Breaker);
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_MeasureSettings);
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_Graphics2d);
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_SoundSettingsHeading);

                        // With night mode on, the colour row is inserted in the middle, shifting
                        // the height alarm from index 4 to 5 in this group; SelectButton_Pressed
                        // carries a table for each state.
                        if (MainMenuForm.SETTINGS_bNightModeEnabled)
                        {
                            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ColorDiggingWindow);
                        }

                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_HeightAlarm);

                        // One-touch referencing is optional, so SelectButton_Pressed matches
                        // this row and the laser row by name.
                        if (mainMenuForm.SETTINGS_bEnableOneTouchRefButtons)
                        {
                            listBox.AddItem(mainMenuForm.allTextStrings.Navigation_OneTouchReferencing);
                        }

                        // This text is rebuilt identically in SelectButton_Pressed, so both places
                        // must keep the same space separator and lower-casing, or the name match
                        // fails and the row falls through to the index table.
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_ReferenceLaser + " " + mainMenuForm.allTextStrings.Navigation_Settings.ToLower());
                        break;
                    }
                // Same rows as the 2D group but without the one-touch and laser rows.
                case TorlaLin.Enums.GNSSMode.Belrobex:
                    {
                        listBox.AddItem(mainMenuForm.allTextStrings.Navigation_Dredge + "/" + mainMenuForm.allTextStrings.Navigation_Breaker);
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_MeasureSettings);
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_Graphics2d);
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_SoundSettingsHeading);
                        
                        if (MainMenuForm.SETTINGS_bNightModeEnabled)
                        {
                            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ColorDiggingWindow);
                        }

                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_HeightAlarm);
                        break;
                    }
                case TorlaLin.Enums.GNSSMode.Excavator3D:
                case TorlaLin.Enums.GNSSMode.DemoExcavator3D:
                    {
                        listBox.AddItem(mainMenuForm.allTextStrings.Navigation_Dredge + "/" + mainMenuForm.allTextStrings.Navigation_Breaker);
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_MeasureSettings);
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_Graphics2d);
                        listBox.AddItem(mainMenuForm.allTextStrings.Project_Graphics3D);
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_SoundSettingsHeading);

                        if (MainMenuForm.SETTINGS_bNightModeEnabled)
                        {
                            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ColorDiggingWindow);
                        }

                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_HeightAlarm);
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_VisibleButtons);
                        break;
                    }
                // These modes add no dredge/breaker row, so measure settings sits at index 0 and
                // this group's index table starts one lower than the others.
                case TorlaLin.Enums.GNSSMode.WheelLoader:
                case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                case TorlaLin.Enums.GNSSMode.DemoDoser:
                case TorlaLin.Enums.GNSSMode.Doser:
                case TorlaLin.Enums.GNSSMode.Dredger:
                case TorlaLin.Enums.GNSSMode.DemoDredger:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    {
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_MeasureSettings);
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_Graphics2d);
                        listBox.AddItem(mainMenuForm.allTextStrings.Project_Graphics3D);
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_SoundSettingsHeading);
                        listBox.AddItem(mainMenuForm.allTextStrings.Digging_VisibleButtons);
                        break;
                    }
            }

            // Unless the screen is exactly 640 by 480, the hardware interface is probed and may
            // append a colour row after all mode rows; its index then lies past the mode tables,
            // so only the name match reaches it.
            if ((mainMenuForm.ComputerScreenResolution.Width != 640) || (mainMenuForm.ComputerScreenResolution.Height != 480))
            {
                // The library is written out from the embedded resource only when no file of that
                // name exists in the current directory, so an existing copy is never overwritten.
                if (!File.Exists("AW83627HWM.dll"))
                {
                    using (BinaryWriter bWr = new BinaryWriter(File.Create("AW83627HWM.dll")))
                    {
                        bWr.Write(Properties.Resources.AW83627HWM);
                    }
                }

                // The return values of GetDeviceID and GetLightLevel are discarded; only the two
                // temperature readings decide the outcome.
                W0805HWInterface test = new W0805HWInterface();
                test.GetDeviceID();
                int iTemp2 = test.getTemp2();
                int iTemp1 = test.getTemp1();
                test.GetLightLevel();

                // Both readings must differ from 255; if either equals 255, no colour row is
                // added.
                if ((iTemp2 != 255) && (iTemp1 != 255))
                {
                    listBox.AddItem(mainMenuForm.allTextStrings.Digging_ColorDiggingWindow);
                }
            }

            // Handlers attached here are detached in DisposeAndClose with the same handler
            // methods.
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.SelectButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);

            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

            // Starts on the first row; each mode group in the switch adds at least five rows, so
            // index 0 exists for all of them.
            listBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Resolves the chosen row to a target form in two stages: the text match first, then the
        /// current mode's index table.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first blocks further presses on it while the next form is created
            // and this one closes.
            this.Enabled = false;

            // The colour, visible-buttons, one-touch and laser rows are matched by name before the
            // index tables are used. This covers their varying positions, including the extra
            // colour row added by the hardware check and the optional one-touch row.
            if (listBox.ItemName(listBox.SelectedIndex) == mainMenuForm.allTextStrings.Digging_ColorDiggingWindow)
            {
                GoToChangeDiggingWindowColor();

                return;
            }
            else if (listBox.ItemName(listBox.SelectedIndex) == mainMenuForm.allTextStrings.Digging_VisibleButtons)
            {
                GoVisibleButtons();

                return;
            }
            else if (listBox.ItemName(listBox.SelectedIndex) == mainMenuForm.allTextStrings.Navigation_OneTouchReferencing)
            {
                GoToOneTouchMenuOptions();

                return;
            }
            else if (listBox.ItemName(listBox.SelectedIndex) == mainMenuForm.allTextStrings.Digging_ReferenceLaser + " " + mainMenuForm.allTextStrings.Navigation_Settings.ToLower())
            {
                GoToLaserSettings();

                return;
            }

            // Index tables for the remaining rows; each must list the rows in the exact order
            // AddControlsAndCreateObjects added them for the same mode and night-mode state.
            // Example: Excavator2D with night mode off and one-touch on gives 0 dredge, 1 measure,
            // 2 2D, 3 sound, 4 height alarm, while one-touch (5) and laser (6) have already been
            // handled by name.
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case TorlaLin.Enums.GNSSMode.Excavator2D:
                case TorlaLin.Enums.GNSSMode.BackHoe2D:
                    {
                        // Night mode moves the height alarm one row down, so the on and off tables
                        // differ only from index 4 onward.
                        if (MainMenuForm.SETTINGS_bNightModeEnabled)
                        {
                            switch (listBox.SelectedIndex)
                            {
                                case 0:
                                    GoToDredge();
                                    break;
                                case 1:
                                    GoTomeasure();
                                    break;
                                case 2:
                                    GoToTwoD();
                                    break;
                                case 3:
                                    GoToChangeSound();
                                    break;
                                case 4: GoToChangeDiggingWindowColor();
                                    break;
                                case 5: GoToHeightAlarm();
                                    break;
                            }
                        }
                        else
                        {
                            switch (listBox.SelectedIndex)
                            {
                                case 0:
                                    GoToDredge();
                                    break;
                                case 1:
                                    GoTomeasure();
                                    break;
                                case 2:
                                    GoToTwoD();
                                    break;
                                case 3:
                                    GoToChangeSound();
                                    break;
                                case 4: GoToHeightAlarm();
                                    break;
                            }
                        }
                        break;
                    }
                case TorlaLin.Enums.GNSSMode.Belrobex:
                    {
                        if (MainMenuForm.SETTINGS_bNightModeEnabled)
                        {
                            switch (listBox.SelectedIndex)
                            {
                                case 0:
                                    GoToDredge();
                                    break;
                                case 1:
                                    GoTomeasure();
                                    break;
                                case 2:
                                    GoToTwoD();
                                    break;
                                case 3:
                                    GoToChangeSound();
                                    break;
                                case 4: GoToChangeDiggingWindowColor();
                                    break;
                                case 5: GoToHeightAlarm();
                                    break;
                            }
                        }
                        else
                        {
                            switch (listBox.SelectedIndex)
                            {
                                case 0:
                                    GoToDredge();
                                    break;
                                case 1:
                                    GoTomeasure();
                                    break;
                                case 2:
                                    GoToTwoD();
                                    break;
                                case 3:
                                    GoToChangeSound();
                                    break;
                                case 4: GoToHeightAlarm();
                                    break;
                            }
                        }
                        break;
                    }
                case TorlaLin.Enums.GNSSMode.Excavator3D:
                case TorlaLin.Enums.GNSSMode.DemoExcavator3D:
                    {
                        // With night mode on, the 3D rows run 0 dredge, 1 measure, 2 2D, 3 3D, 4
                        // sound, 5 colour, 6 height alarm, 7 visible buttons.
                        if (MainMenuForm.SETTINGS_bNightModeEnabled)
                        {
                            switch (listBox.SelectedIndex)
                            {
                                case 0:
                                    GoToDredge();
                                    break;
                                case 1:
                                    GoTomeasure();
                                    break;
                                case 2:
                                    GoToTwoD();
                                    break;
                                case 3:
                                    GoToThreeDSettings();
                                    break;
                                case 4:
                                    GoToChangeSound();
                                    break;
                                case 5: 
                                    GoToChangeDiggingWindowColor();
                                    break;
                                case 6: GoToHeightAlarm();
                                    break;
                            }
                        }
                        else
                        {
                            switch (listBox.SelectedIndex)
                            {
                                case 0:
                                    GoToDredge();
                                    break;
                                case 1:
                                    GoTomeasure();
                                    break;
                                case 2:
                                    GoToTwoD();
                                    break;
                                case 3:
                                    GoToThreeDSettings();
                                    break;
                                case 4:
                                    GoToChangeSound();
                                    break;
                                case 5: GoToHeightAlarm();
                                    break;
                            }
                        }
                        break;
                    }
                case TorlaLin.Enums.GNSSMode.WheelLoader:
                case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
                case TorlaLin.Enums.GNSSMode.DemoDoser:
                case TorlaLin.Enums.GNSSMode.Doser:
                case TorlaLin.Enums.GNSSMode.Dredger:
                case TorlaLin.Enums.GNSSMode.DemoDredger:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    // Measure settings is row 0 here because these modes add no dredge/breaker
                    // row.
                    switch (listBox.SelectedIndex)
                    {
                        case 0:
                            GoTomeasure();
                            break;
                        case 1:
                            GoToTwoD();
                            break;
                        case 2:
                            GoToThreeDSettings();
                            break;
                        case 3:
                            GoToChangeSound();
                            break;
                        case 4: GoToHeightAlarm();
                            break;
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Each Go method follows the same order: build the target form with the shared main menu
        /// form, show and activate it, then dispose this form, so the new form is on screen before
        /// this one goes.
        /// </summary>
        private void GoToOneTouchMenuOptions()
        {
            OneTouchDiggingFormMenuOptions ots = new OneTouchDiggingFormMenuOptions(mainMenuForm);
            ots.Visible = true;
            ots.Activate();

            DisposeAndClose();
        }

        private void GoToLaserSettings()
        {
            LaserSettingsForm newform = new LaserSettingsForm(mainMenuForm);
            newform.Visible = true;
            newform.Activate();

            DisposeAndClose();
        }

        private void GoToThreeDSettings()
        {
            ThreeDSettingsForm newform = new ThreeDSettingsForm(mainMenuForm);
            newform.Visible = true;
            newform.Activate();

            DisposeAndClose();
        }
      
        private void GoToHeightAlarm()
        {
            HeightAlarmForm newform = new HeightAlarmForm(mainMenuForm, 0);
            newform.Visible = true;
            newform.Activate();

            DisposeAndClose();
        }

        private void GoToChangeDiggingWindowColor()
        {
            // Passes the current row position to the colour form; that position varies with the
            // mode, the night-mode setting and the hardware check.
            ChangeDiggingWindowColor form = new ChangeDiggingWindowColor(mainMenuForm, listBox.SelectedIndex);
            form.Visible = true;
            form.Activate();

            DisposeAndClose();
        }

        private void GoToChangeSound()
        {
            ChangeSoundForm newform = new ChangeSoundForm(mainMenuForm);
            newform.Visible = true;
            newform.Activate();

            DisposeAndClose();
        }

        private void GoToTwoD()
        {
            TwoDGraphicSettingsForm newform = new TwoDGraphicSettingsForm(mainMenuForm, 0);
            newform.Visible = true;
            newform.Activate();

            DisposeAndClose();
        }

        private void GoVisibleButtons()
        {
            // Activates before making the form visible and also sets Enabled explicitly.
            var form3 = new VisibleButtons3DForm(mainMenuForm);

            form3.Activate();
            form3.Visible = true;
            form3.Enabled = true;
           
            DisposeAndClose();
        }

        private void GoTomeasure()
        {
            MeasureSettingsForm newform = new MeasureSettingsForm(mainMenuForm);
            newform.Visible = true;
            newform.Activate();

            DisposeAndClose();
        }

        private void GoToDredge()
        {
            // GoToDredge is called only from case 0 of the index tables, so the selected index
            // passed here is 0 on every call.
            DredgeSettingsForm newform = new DredgeSettingsForm(mainMenuForm, 0, listBox.SelectedIndex);
            newform.Activate();
            newform.Visible = true;

            DisposeAndClose();
        }
       
        /// <summary>
        /// Back opens no settings form; it calls the main menu form's digging start with false and
        /// then closes this menu.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.StartRightDiggingFrom(false);

            DisposeAndClose();
        }

        /// <summary>
        /// Detaches both handlers, then disposes the form's picture box, both buttons and the list,
        /// and finally closes and disposes the form. Each field is null-checked, so this still runs
        /// if AddControlsAndCreateObjects stopped before creating them.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                // Removing a newly built EventHandler works because delegates compare equal when
                // they have the same target instance and method.
                BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (SelectButton != null)
            {
                SelectButton.Pressed -= new EventHandler(this.SelectButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
