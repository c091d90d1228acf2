/*
 * Builds a hardware settings menu of picture buttons that lead to the sensor, GPS or Belrobex,
 * computer and message screens, plus a back button to the general settings screen. The constructor
 * stores the shared main menu form, tries a message sync with the office, then creates the buttons
 * and draws the mode label. Each button's visibility is chosen from the selected mode, machine
 * counts, licence-style flags and the GPS flag held on the main menu form. Every press handler
 * opens the next form with the same main menu form and then tears this one down through
 * DisposeAndClose, so only one menu screen stays alive at a time.
 */
using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.Settings.ProgramSettings;
namespace TorlaLin.Forms.Settings.Hardware
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Enums;
    using DrawingClasses.GraphicClasses.NewGraphicClasses;
    using ZalriVia.Presentation.Components;
    using Controls;
    using GPS;
    using Forms.MainMenu;
    using Forms.Messages;
    using Sensor;
    using BucketSettings;
    using ZalriVia;
    using MinoNix;
    using System.Threading;

    public class HardwareSettingsForm : TorlaLin.Forms.ZalriViaForm
    {
        /// <summary>
        /// Buttons stay null until ButtonSettings creates them, which is why every teardown path
        /// checks each one for null first.
        /// </summary>
        private PictureBoxButton SensorSettingsButton;
        private PictureBoxButton GPSSettingsButton;
        private PictureBoxButton ComputerSettingsButton;
        private PictureBoxButton MessageButton;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Disposed in Dispose(bool) only when non-null; InitializeComponent does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run first, and mainMenuForm must be set before
        /// AddControlsAndCreateObjects, because button creation and label drawing read every
        /// setting through that inherited field.
        /// </summary>
        public HardwareSettingsForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            try
            {
                // Any exception from the sync is swallowed so the form still opens offline; the
                // message button later checks messagesSynced to decide whether to show the
                // connecting wait.
                mainMenuForm.syncWithOffice.SyncMessages();
            }
            catch
            {
            }
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Applies the standard window settings, then creates the buttons, then draws the label. On
        /// OutOfMemoryException it shows two message boxes, disposes the base picture box and
        /// whichever buttons already exist, forces a collection and finalizer pass, and calls
        /// itself again; each further OutOfMemoryException repeats that cycle.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                // Runs after ButtonSettings so it overrides the mode-based visibility chosen
                // there: in this testing flag the sensor button is always hidden.
                if (mainMenuForm.bBelrobexTestingOnly)
                {
                    SensorSettingsButton.Visible = false;
                }
            }
            catch (OutOfMemoryException o)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() ="  + System.GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (SensorSettingsButton != null) { SensorSettingsButton.Dispose(); }
                if (GPSSettingsButton != null) { GPSSettingsButton.Dispose(); }
                if (ComputerSettingsButton != null) { ComputerSettingsButton.Dispose(); }
                if (MessageButton != null) { MessageButton.Dispose(); }
                if (BackButton != null) { BackButton.Dispose(); }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                o.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Each button is disposed, its Pressed handler is removed, and it is disposed again before
        /// the base CloseAndDispose closes the form. The null checks let this run even if
        /// ButtonSettings stopped partway through.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (SensorSettingsButton != null) { SensorSettingsButton.Dispose(); }
            if (GPSSettingsButton != null) { GPSSettingsButton.Dispose(); }
            if (ComputerSettingsButton != null) { ComputerSettingsButton.Dispose(); }
            if (MessageButton != null) { MessageButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            // Removing with a new EventHandler works because delegate removal matches on target
            // and method, not on the delegate instance that was added.
            if (SensorSettingsButton != null) { SensorSettingsButton.Pressed -= new EventHandler(SensorSettingsButton_Pressed); }
            if (ComputerSettingsButton != null) { ComputerSettingsButton.Pressed -= new EventHandler(ComputerSettingsButton_Pressed); }
            if (MessageButton != null) { MessageButton.Pressed -= new EventHandler(MessageButton_Pressed); }
            if (GPSSettingsButton != null) { GPSSettingsButton.Pressed -= new EventHandler(GPSSettingsButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (SensorSettingsButton != null) { SensorSettingsButton.Dispose(); }
            if (GPSSettingsButton != null) { GPSSettingsButton.Dispose(); }
            if (ComputerSettingsButton != null) { ComputerSettingsButton.Dispose(); }
            if (MessageButton != null) { MessageButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            this.CloseAndDispose();
        }

        /// <summary>
        /// Draws the current machine mode text straight onto the form's shared Graphics object
        /// rather than into a label control. The position is the form location plus the side and
        /// top offsets from graphicParameters, and the font is scaled to the screen size.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Each button comes from the shared buttonMet factory, which places it on this form by
        /// button type; its Pressed event is hooked here and unhooked in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            SensorSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(
                mainMenuForm, this, ImageFileRetriever.Sensor_ComponentsShowing_195x128(), mainMenuForm.allTextStrings.Sensor_Sensors,
                ButtonSettingsMethods.TypeOfButtonSettingsButton.SensorButton);
            SensorSettingsButton.Pressed += new EventHandler(SensorSettingsButton_Pressed);
            // Hides the sensor button when no machine of the kind matching the mode is configured.
            // For example, in mode Dredger with NumberOfDredgers() returning 0 the button is
            // hidden, while with 1 it keeps the visibility the factory gave it. Every mode not
            // listed, Excavator3D and Belrobex included, falls to the excavator count.
            switch (mainMenuForm.SelectedMode)
            {
                case GNSSMode.BackHoe2D:
                    if (mainMenuForm.ex.NumberOfBackhoes() == 0) { SensorSettingsButton.Visible = false; }
                    break;
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    if (mainMenuForm.ex.NumberOfWheelLoaders() == 0) { SensorSettingsButton.Visible = false; }
                    break;
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                    if (mainMenuForm.ex.NumberOfDredgers() == 0) { SensorSettingsButton.Visible = false; }
                    break;
                case GNSSMode.Harvester:
                case GNSSMode.DemoHarvester:
                    if (mainMenuForm.ex.NumberOfHarvesters() == 0) { SensorSettingsButton.Visible = false; }
                    break;
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                    if (mainMenuForm.ex.NumberOfDosers() == 0) { SensorSettingsButton.Visible = false; }
                    break;
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    if (mainMenuForm.ex.NumberOfDrainPlows() == 0) { SensorSettingsButton.Visible = false; }
                    break;
                default:
                    if (mainMenuForm.ex.NumberOfExcavators() == 0) { SensorSettingsButton.Visible = false; }
                    break;
            }

            ComputerSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(
                mainMenuForm, this, ImageFileRetriever.ZalriVia_Computer_106x97(), mainMenuForm.allTextStrings.Navigation_Computer,
                ButtonSettingsMethods.TypeOfButtonSettingsButton.ComputerButton);
            ComputerSettingsButton.Pressed += new EventHandler(ComputerSettingsButton_Pressed);

            MessageButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(
                mainMenuForm, this, ImageFileRetriever.Message(), mainMenuForm.allTextStrings.Navigation_Messages,
                ButtonSettingsMethods.TypeOfButtonSettingsButton.MessageButton);
            MessageButton.Pressed += new EventHandler(MessageButton_Pressed);
            // Shown only for a valid office user; otherwise the message screen cannot be reached
            // from here.
            if (mainMenuForm.ZalriViaOfficeUserOK)
            {
                MessageButton.Visible = true;
            }
            else
            {
                MessageButton.Visible = false;
            }



            GPSSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, ImageFileRetriever.GPS_128x128(),
    mainMenuForm.allTextStrings.GPS_GPS, ButtonSettingsMethods.TypeOfButtonSettingsButton.GPSButton);
            GPSSettingsButton.Pressed += new EventHandler(GPSSettingsButton_Pressed);
            // Visible only when the GPS flag is on and the mode counts as a GPS mode; with the
            // flag on but a non-GPS mode, or with the flag off, it is hidden.
            if (mainMenuForm.SETTINGS_bGPSAndZaltetroActivated && UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
            {
                GPSSettingsButton.Visible = true;
            }
            else if (mainMenuForm.SETTINGS_bGPSAndZaltetroActivated)
            {
                GPSSettingsButton.Visible = false;
            }
            else
            {
                GPSSettingsButton.Visible = false;
            }
            // Belrobex mode overrides the block above. The button is renamed and shown even when
            // the GPS flag is off, so this must stay after that block.
            if (mainMenuForm.SelectedMode == GNSSMode.Belrobex)
            {
                GPSSettingsButton.ChangeText("Belrobex");
                GPSSettingsButton.Visible = true;
            }

            // Uses the separate regular back-button factory rather than the settings-button one,
            // so its placement follows the common back-button layout.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// Runs on a thread-pool thread. The loop body is empty and has no delay, so at most ten
        /// checks of messagesSynced run back to back before StopWait clears the wait display.
        /// </summary>
        private void WaitUntilMessages(Object obj)
        {
            for (int i = 0; mainMenuForm.syncWithOffice.messagesSynced == false && i < 10; i++)
            {
            }
            StopWait(true, string.Empty);
        }

        /// <summary>
        /// Checks the messages licence first. If messages are not yet synced, it starts the
        /// connecting wait and queues WaitUntilMessages. The messages form is then created at once,
        /// without waiting, using whatever list syncWithOffice holds at that moment, and this form
        /// is closed.
        /// </summary>
        private void MessageButton_Pressed(object sender, EventArgs e)
        {
            if (UsefulBoolMethods.LicensedForMessages(mainMenuForm) == true)
            {
                if (mainMenuForm.syncWithOffice.messagesSynced == false)
                {
                    StartWait(mainMenuForm.allTextStrings.Cellular_Connecting);
                    ThreadPool.QueueUserWorkItem(new WaitCallback(WaitUntilMessages), null);
                }
                MessagesForm messagesForm = new MessagesForm(mainMenuForm, mainMenuForm.syncWithOffice.messagesWithSubjectsOnly);
                messagesForm.Visible = true;
                messagesForm.Activate();
                DisposeAndClose();
            }
            else
            {
                // The unlicensed path shows the notice and leaves this form open and enabled.
                CommonMessageMethods.NotLicensed(mainMenuForm, this);
            }
        }

        /// <summary>
        /// Disabling first makes further taps on this form do nothing while the next form is built;
        /// the form is then closed through DisposeAndClose.
        /// </summary>
        private void SensorSettingsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
            sensorSettingsForm.Visible = true;
            sensorSettingsForm.Activate();
            this.DisposeAndClose();
        }

        private void GPSSettingsButton_Pressed(object sender, EventArgs e)
        {
            // Disabled before the switch so a second tap cannot open a second form while the first
            // is being built.
            this.Enabled = false;
            // The listed modes open the position systems form, and Belrobex opens its own systems
            // form. Any other mode opens nothing and stays on this form.
            switch (mainMenuForm.SelectedMode)
            {
                case GNSSMode.Excavator3D:
                case GNSSMode.DemoExcavator3D:
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                case GNSSMode.Harvester:
                case GNSSMode.DemoHarvester:
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:   
                    PositionSystemsForm positionSystemsForm = new PositionSystemsForm(mainMenuForm);
                    positionSystemsForm.Visible = true;
                    positionSystemsForm.Activate();
                    this.DisposeAndClose();
                    break;
                case GNSSMode.Belrobex:
                    BelrobexSystemsForm belrobexSystemsForm = new BelrobexSystemsForm(mainMenuForm, 0, mainMenuForm.ex.ReadBelrobexStruct());
                    belrobexSystemsForm.Visible = true;
                    belrobexSystemsForm.Activate();
                    this.DisposeAndClose();
                    break; 
                default:
                    // No form was opened, so Enabled must be restored here, or the screen would
                    // stay frozen.
                    this.Enabled = true;
                    break;
            }
        }

        private void BucketSettingsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            BucketSettingsForm bucketSettingsForm = new BucketSettingsForm(mainMenuForm);
            bucketSettingsForm.Visible = true;
            bucketSettingsForm.Activate();
            this.DisposeAndClose();
        }

        private void ComputerSettingsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            ProgramSettingsForm programSettingsForm = new ProgramSettingsForm(mainMenuForm);
            programSettingsForm.Visible = true;
            programSettingsForm.Activate();
            this.DisposeAndClose();
        }

        private void AdminButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            AdminForm adminForm = new AdminForm(mainMenuForm);
            WritePasswordForm writePasswordForm = new WritePasswordForm(mainMenuForm, this, adminForm, TorlaLin.Forms.WritePasswordForm.PasswordToUse.PasswordOne);
            writePasswordForm.Visible = true;
            writePasswordForm.Activate();
        }

        /// <summary>
        /// Always builds a new SettingsForm instead of returning to an existing one, matching the
        /// open-next-then-close pattern used by the other handlers.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            SettingsForm settingsForm = new SettingsForm(mainMenuForm);
            settingsForm.Visible = true;
            settingsForm.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Standard dispose pattern: when called with true, it releases the components container
        /// and then defers to the base form.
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
        /// Sets only the form itself: DPI auto-scaling, scrolling, and a 638 by 455 client size.
        /// The buttons are not added here but at run time by ButtonSettings.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // HardwareSettingsForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "HardwareSettingsForm";
            this.Text = "HardwareSettingsForm";
            this.ResumeLayout(false);
        }
    }
}
