/*
 * Shows the built-in GNSS sensor's settings as a two-column list and opens the matching edit
 * screen for the selected row. The constructor unhooks the GNSS accelerometer from its event, and
 * the Back button hooks it again and applies its calibration values before returning to sensor
 * settings. Setup creates the buttons, draws the tracking label and fills the list. The Edit
 * handler picks its target screen by comparing the selected row name with the same text strings
 * used to fill the list. Each navigation opens the next form before DisposeAndClose closes this
 * one.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using System.Drawing;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.GnssPositioning;

namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor
{
    /// <summary>
    /// Shows and edits the settings of the built-in sensor
    /// </summary>
    internal class EnterBuiltInSensorForm : ZalriViaForm
    {
        private PictureBoxButton EditButton;
        private PictureBoxButton BackButton;
        private TwoColumnListBox listBox;
        private System.ComponentModel.IContainer components;

        //_________________________________________________________
        // INFO SCREEN 64
        internal EnterBuiltInSensorForm(MainMenuForm mainMenuFormIncoming)
        {
            // Calls sub InitializeComponent()
            InitializeComponent();

            // sets the variable mainMenuForm from other forms, to this current form
            mainMenuForm = mainMenuFormIncoming;
            // The accelerometer is unhooked before the list is built and stays unhooked while this
            // screen is open. BackButton_Pressed hooks it again.
            mainMenuForm.GnssController.gnssAccelerometer.DeHookToEvent();
            AddControlsAndCreateObjects();
        }
        //_________________________________________________________
        // INFO SCREEN 65
        /// <summary>
        /// Initial Settings
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Standard window settings come first, so the location and drawing surface used by
                // the label and buttons exist.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // Settings to all buttons on the form (see sub ButtonSettings() below)
                ButtonSettings();

                // Settings to all label on the form (see sub LabelSettings() below)
                LabelSettings();

                // sets the variables of the list box and adds controls
                ListBoxSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // On out-of-memory, the picture box is disposed and garbage is collected. Setup is
                // then retried by calling this method again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();

                AddControlsAndCreateObjects();
            }
        }
        //_________________________________________________________
        // INFO SCREEN 66
        /// <summary>
        /// Closes this window and disposes of its controls
        /// </summary>
        internal override void DisposeAndClose()
        {
            // The null checks let this run even when a control was never created.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (EditButton != null)
            {
                EditButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }

            // Handlers are removed by delegate equality, so a new EventHandler for the same method
            // detaches the original subscription.
            if (EditButton != null)
            {
                EditButton.Pressed -= new EventHandler(EditButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (EditButton != null)
            {
                EditButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }

            // The shared helper closes and disposes the form itself after its controls.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        //_________________________________________________________
        private void LabelSettings()
        {
            // Draws the current machine mode text at the tracking label offsets, measured from the
            // form's location.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                             Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                             Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
        //_________________________________________________________
        // INFO SCREEN 83
        /// <summary>
        /// Settings to listbox and adds controls. 
        /// </summary>
        private void ListBoxSettings()
        {
            // Each AddItem row is followed by the AddItemSecondColum call that supplies its value.
            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.GNSS_BuiltInSensor, "", mainMenuForm);
            
            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_Fixed);
            // The Fixed row shows the negation of the temporarily mounted setting. For example, a
            // temporarily mounted sensor reads No.
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetYesNo(!mainMenuForm.ex.ReadGNSSTemporarilyMounted(mainMenuForm.ex.GetCurrentExcavatorName)));

            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_Calibrated);
            // The calibration state is looked up by the serial number of the rover's built-in
            // sensor component.
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetYesNo(mainMenuForm.ex.ReadBuiltInSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName,
                mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber)));
            
            listBox.AddItem(mainMenuForm.allTextStrings.GNSS_GreenLidDirection);
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetString(mainMenuForm.ex.ReadLogoFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName)));
            
            listBox.AddItem(mainMenuForm.allTextStrings.GNSS_ConnectorsDirection);
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetString(mainMenuForm.ex.ReadConnectorsFacingInternalSensor(mainMenuForm.ex.GetCurrentExcavatorName)));
            
            listBox.AddItem(mainMenuForm.allTextStrings.Sensor_UseBuiltInSensor);
            // The stored use-built-in setting is read for the current excavator together with
            // mainMenuForm.
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetYesNo(mainMenuForm.ex.ReadUseBuiltInPitchAndRoll(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm)));
            
            // The supervisor's pitch-and-roll flag is refreshed from the same stored setting that
            // the row above displays.
            mainMenuForm.serialPortSupervisor.useInternalPitchAndRoll = mainMenuForm.ex.ReadUseBuiltInPitchAndRoll(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm);


            // Selects the first row, Fixed, so Edit always has a selected row when the screen
            // opens.
            listBox.SelectedIndex = 0;
        }
        //_________________________________________________________
        // INFO SCREEN 141
        /// <summary>
        /// Settings to all buttons on this form that can be pressed to generate events
        /// </summary>
        private void ButtonSettings()
        {
            EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            // The Edit button's visibility follows a shared graphics setting.
            EditButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            EditButton.Pressed += new EventHandler(EditButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }
        //_________________________________________________________
        // INFO SCREEN 152
        private void EditButton_Pressed(object sender, System.EventArgs e)
        {
            // Rows are matched by their display text, which is the same strings used in
            // ListBoxSettings. A row added there needs a matching branch here to open anything.
            if (listBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Calibrated)
            {
                CalibrateInternalSensorForm calSensorForm = new CalibrateInternalSensorForm(mainMenuForm, CalibrateInternalSensorForm.WindowComeFrom.EnterSensor);
                calSensorForm.Visible = true;
                calSensorForm.Activate();
                DisposeAndClose();
            }
            else if (listBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_UseBuiltInSensor)
            {
                // The use-built-in screen opens only when a pitch/roll sensor is included.
                // Otherwise a message is shown and this form stays open.
                if (mainMenuForm.ex.PitchRollSensorIncluded())
                {
                    UseInternalSensorForm UseInternalSensor = new UseInternalSensorForm(mainMenuForm);
                    UseInternalSensor.Visible = true;
                    UseInternalSensor.Activate();
                    DisposeAndClose();
                }
                else
                {
                    MessageBoxDP messageBoxDP3 = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.Navigation_None + "\r\n" + mainMenuForm.allTextStrings.Sensor_PitchRoll, MessageBoxDP.Buttons.OK);
                    messageBoxDP3.ShowDialog();
                }
            }

            else if (listBox.SelectedItemName == mainMenuForm.allTextStrings.GNSS_GreenLidDirection)
            {
                // The direction screens receive Enter as their come-from value and the selected
                // row index.
                LogoFacingZalriViaGNSSForm logoLidFacingForground = new LogoFacingZalriViaGNSSForm(mainMenuForm, ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex);
                logoLidFacingForground.Visible = true;
                logoLidFacingForground.Activate();
                DisposeAndClose();
            }
            else if (listBox.SelectedItemName == mainMenuForm.allTextStrings.GNSS_ConnectorsDirection)
            {
                ConnectorsFacingZalriViaGNSSForm connectorsFacingForground = new ConnectorsFacingZalriViaGNSSForm(mainMenuForm, ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex);
                connectorsFacingForground.Visible = true;
                connectorsFacingForground.Activate();
                DisposeAndClose();
            }
            else if (listBox.SelectedItemName == mainMenuForm.allTextStrings.Sensor_Fixed)
            {
                // The fixed-mount screen also receives the current position system data from the
                // GPS information.
                ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.SensorDirection.PermanentlyInstalledBuiltInSensorForm permanentlyInstalledBuiltInSensorForm = new ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.SensorDirection.PermanentlyInstalledBuiltInSensorForm(mainMenuForm, ZalriVia.GraphicClasses.VariousForms.PositionSystemSetupForm.WindowComeFrom.Enter, listBox.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
                permanentlyInstalledBuiltInSensorForm.Visible = true;
                permanentlyInstalledBuiltInSensorForm.Activate();
                DisposeAndClose();
            }
        }
        //_________________________________________________________
        // INFO SCREEN 67...
        /// <summary>
        /// Restores the accelerometer and returns to the sensor settings window
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // The form is disabled first to block further presses while navigating back.
            this.Enabled = false;
            mainMenuForm.GnssController.gnssAccelerometer.HookToEvent();
            // Calibration values are applied after the accelerometer is hooked again.
            mainMenuForm.GnssController.gnssAccelerometer.SetCalibrationValues();
            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
            sensorSettingsForm.Visible = true;
            sensorSettingsForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// The component container is disposed only during explicit disposal and only when it
        /// exists.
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
        /// The form is designed at 96 dpi with Dpi scaling, so the 638 by 455 client area scales
        /// with the screen's dpi.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "EnterBuiltInSensorForm";
            this.Text = "EnterBuiltInSensorForm";
            this.ResumeLayout(false);
        }
    }
}
