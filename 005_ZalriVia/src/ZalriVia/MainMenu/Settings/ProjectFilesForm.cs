/*
 * Builds a settings submenu with buttons that open the project list, documentation, localisation
 * and project preferences screens, plus a back button to the settings screen. The constructor
 * stores the shared main menu form and makes sure its project settings IO object exists before
 * AddControlsAndCreateObjects applies window settings, creates the buttons and draws the machine
 * label. Whether the project and localisation buttons are shown depends on machine counts and
 * position system names read through mainMenuForm.ex. Each button handler creates the next form,
 * shows and activates it, then calls DisposeAndClose on this one.
 */
namespace ZalriVia.MainMenu.Settings
{
    using TalraZo.Graphics;
    using TalraZo.Serialization;
    using ZalriVia.GnssPositioning;
    using ZalriVia.GraphicClasses;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
    using ZalriVia.MainMenu.Settings.Hardware.GPS;
    using ZalriVia.ReadWriteClasses;
    using CalriLio;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    internal class ProjectFilesForm : ZalriViaForm
    {
        /// <summary>
        /// The button fields stay null until ButtonSettings runs, which is why the disposal and
        /// memory recovery paths check each one for null before touching it.
        /// </summary>
        private PictureBoxButton BackButton;
        private PictureBoxButton DocumentationSettingsButton;
        private PictureBoxButton LocalisationButton;
        private PictureBoxButton PreferencesButton;
        private IContainer components;
        private PictureBoxButton ProjectSettingsButton;

        /// <summary>
        /// Releases the designer component container only on an explicit dispose, then lets the
        /// base form release its own resources.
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
        /// Sets DPI scaling against 96 dpi, scrolling and a 638 by 455 client area; layout is
        /// suspended around these assignments and resumed without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ProjectFilesForm";
            this.Text = "ProjectFilesForm";
            this.ResumeLayout(false);
        }

        internal ProjectFilesForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            // Creates the project settings IO object only when no earlier screen has created it,
            // so an existing instance and its loaded state are reused.
            if (mainMenuForm.zalriViaProjectSettingsIO == null)
            {
                mainMenuForm.InitialiseGPSSettingsIO();
            }

            // Must follow the assignment of mainMenuForm, because every step inside reads window
            // settings, fonts, strings and machine data from it.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the screen in a fixed order: standard window settings first, then the buttons,
        /// then the tracking label drawn onto the form graphics.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                LabelSettings();
            }

            catch (OutOfMemoryException e)
            {
                // On running out of memory, shows the message and current memory use, disposes the
                // background picture box and the buttons created so far, forces a collection,
                // waits for finalizers, and then runs the whole build again.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();

                if (this.ProjectSettingsButton != null)
                {
                    this.ProjectSettingsButton.Dispose();
                }

                if (this.DocumentationSettingsButton != null)
                {
                    this.DocumentationSettingsButton.Dispose();
                }

                if (this.LocalisationButton != null)
                {
                    this.LocalisationButton.Dispose();
                }

                if (this.BackButton != null)
                {
                    this.BackButton.Dispose();
                }

                // Releases the resources.

                GC.Collect();

                // Waits for all the pending finalizers to run and calls GC.Collect() again - helps to collect more memory

                GC.WaitForPendingFinalizers();

                e.ToString();

                // Starts the build again from the top, so the buttons are recreated and their
                // Pressed handlers attached again.
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes the background picture box and the buttons, detaches the Pressed handlers, and
        /// finally passes the form to UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.ProjectSettingsButton != null)
            {
                this.ProjectSettingsButton.Dispose();
            }

            if (this.DocumentationSettingsButton != null)
            {
                this.DocumentationSettingsButton.Dispose();
            }

            if (this.LocalisationButton != null)
            {
                this.LocalisationButton.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.ProjectSettingsButton != null)
            {
                // Removing with a newly created delegate works because delegate equality compares
                // target and method, so it matches the handler attached in ButtonSettings.
                this.ProjectSettingsButton.Pressed -= new System.EventHandler(this.ProjectSettingsButton_Pressed);
            }

            if (this.DocumentationSettingsButton != null)
            {
                this.DocumentationSettingsButton.Pressed -= new System.EventHandler(this.DocumentationSettingsButton_Pressed);
            }

            if (this.LocalisationButton != null)
            {
                this.LocalisationButton.Pressed -= new System.EventHandler(this.LocalisationButton_Pressed);
            }

            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.ProjectSettingsButton != null)
            {
                this.ProjectSettingsButton.Dispose();
            }

            if (this.DocumentationSettingsButton != null)
            {
                this.DocumentationSettingsButton.Dispose();
            }

            if (this.LocalisationButton != null)
            {
                this.LocalisationButton.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            // Closing comes last, after the child controls and their handlers have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws the current machine mode in the regular 10-point font scaled to the screen, placed
        /// at the form location plus the configured side and top offsets.
        /// </summary>
        private void LabelSettings()
        {
            // machineType

            //left
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        /// <summary>
        /// Creates each button through the shared button factory from an image, a caption and a
        /// button type, and attaches its Pressed handler right after creation.
        /// </summary>
        private void ButtonSettings()
        {
            ProjectSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.scroll(), mainMenuForm.allTextStrings.Project_Project, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.ProjectPrWButton);
            ProjectSettingsButton.Pressed += new System.EventHandler(ProjectSettingsButton_Pressed);

            // Hides the project button when the machine kind of the current mode has no stored
            // machines; for example, in Dredger_GPS mode a dredger count of 0 hides it, while a
            // count of 1 leaves it visible.
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case GPS_Or_RegularMode.OneDTwoD_BackHoe:
                    if (mainMenuForm.ex.NumberOfBackhoes() == 0)
                    {
                        ProjectSettingsButton.Visible = false;
                    }
                    break;

                case GPS_Or_RegularMode.Wheelloader_GPS:
                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                    if (mainMenuForm.ex.NumberOfWheelLoaders() == 0)
                    {
                        ProjectSettingsButton.Visible = false;
                    }
                    break;

                case GPS_Or_RegularMode.Dredger_GPS:
                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                    if (mainMenuForm.ex.NumberOfDredgers() == 0)
                    {
                        ProjectSettingsButton.Visible = false;
                    }
                    break;

                case GPS_Or_RegularMode.HarvesterGPS:
                case GPS_Or_RegularMode.HarvesterGPSDemo:
                    if (mainMenuForm.ex.NumberOfHarvesters() == 0)
                    {
                        ProjectSettingsButton.Visible = false;
                    }
                    break;

                case GPS_Or_RegularMode.Demo_Doser_GPS:
                case GPS_Or_RegularMode.Doser_GPS:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                    if (mainMenuForm.ex.NumberOfDosers() == 0)
                    {
                        ProjectSettingsButton.Visible = false;
                    }
                    break;

                // The back-tool doser modes are checked against the drain plow count, not the
                // doser count.
                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    if (mainMenuForm.ex.NumberOfDrainPlows() == 0)
                    {
                        ProjectSettingsButton.Visible = false;
                    }
                    break;

                // Any mode not listed above falls back to the excavator count.
                default:
                    if (mainMenuForm.ex.NumberOfExcavators() == 0)
                    {
                        ProjectSettingsButton.Visible = false;
                    }
                    break;
            }

            DocumentationSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.history(), mainMenuForm.allTextStrings.Documentation_Documentation, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.DocumentationButton);
            DocumentationSettingsButton.Pressed += new System.EventHandler(DocumentationSettingsButton_Pressed);

            LocalisationButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.compass(), mainMenuForm.allTextStrings.GPS_Localization, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.LocalisationButton);
            LocalisationButton.Pressed += new System.EventHandler(LocalisationButton_Pressed);

            PreferencesButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, PNGImageNamed.preferences(), mainMenuForm.allTextStrings.Navigation_Settings, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.SettingsButtonProjectForm);
            PreferencesButton.Pressed += new System.EventHandler(PreferencesButton_Pressed);

            // A zero-length array of position system names hides the localisation button; the
            // button is still created and keeps its handler.
            var allPositionSystemNames = mainMenuForm.ex.GetAllPositionSystemNames();

            if (allPositionSystemNames.Length <= 0)
            {
                LocalisationButton.Visible = false;
            }

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
        }

        private void PreferencesButton_Pressed(object sender, EventArgs e)
        {
            // Opens project preferences; the new form is shown before this one is disposed.
            var projectPreferencesForm = new ProjectPreferencesForm(mainMenuForm);

            projectPreferencesForm.Visible = true;
            projectPreferencesForm.Activate();

            DisposeAndClose();
        }

        private void ProjectSettingsButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first blocks further presses while the next screen is built and
            // shown.
            Enabled = false;

            var projectsForm = new ProjectsForm(mainMenuForm, ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu);

            projectsForm.Visible = true;
            projectsForm.Activate();

            DisposeAndClose();
        }

        private void DocumentationSettingsButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            var allDocumenationsForm = new AllDocumenationsForm(mainMenuForm);

            allDocumenationsForm.Visible = true;
            allDocumenationsForm.Activate();

            DisposeAndClose();
        }

        private void LocalisationButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            // Resets the shared entry flag on the main menu form before the localisation screen is
            // created.
            mainMenuForm.bLocalisationFormEnteredFromEnterGPS = false;

            LocalisationForm localisationForm = new LocalisationForm(mainMenuForm, LocalisationForm.ToReturnTo.mainMenuForm);

            // Any exception while showing the localisation form is swallowed, so this form is
            // still disposed and closed afterwards.
            try
            {
                localisationForm.Visible = true;
                localisationForm.Activate();
            }

            catch
            {
            }

            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disables input, opens the main settings screen, then disposes this form.
            Enabled = false;

            var settingsForm = new SettingsForm(mainMenuForm);

            settingsForm.Visible = true;
            settingsForm.Activate();

            DisposeAndClose();
        }
    }
}
