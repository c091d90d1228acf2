/*
 * HardwareSettingsForm is a menu with Sensor, Computer, Messages and GPS buttons plus Back.
 * Building it first tries to sync messages with the office, and any failure there is ignored.
 * Whether each button is visible depends on the current machine mode, the number of configured
 * machines, the office login and GPS activation. Each handler opens its target screen and then
 * closes this menu through DisposeAndClose. If building the controls runs out of memory, the
 * partly built controls are disposed, memory is collected and the build runs again.
 */
using Microsoft.WindowsCE.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using IxraVoCE;
using ClassDefinitionsCE;
using HardwareMethods;
using ZalriViaIOMethodsCE;
using OpenNETCF;
using TalraZo.Serialization;
using RasConnectionNamespace;
using CyrerexClient;
using CyrerexClient.Types;
using System.ComponentModel;
using System.Threading;
using System.Drawing.Imaging;
using CalriLio;
using ZalriViaDataBaseMethodsCE;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Messages;
using ZalriVia.MainMenu.Belrobex;

namespace ZalriVia.MainMenu.Settings
{
    /// <summary>
    /// Hardware settings menu; the screen it leads to is chosen from
    /// mainMenuForm.gpsOrRegularModeEnum.
    /// </summary>
    class HardwareSettingsForm : ZalriViaForm
    {
        #region Variables

        private PictureBoxButton SensorSettingsButton, GPSSettingsButton, ComputerSettingsButton, MessageButton, BackButton;
        private System.ComponentModel.IContainer components;
        #endregion variables

        internal HardwareSettingsForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            try
            {
                // Messages are synced before the buttons are built. An exception is swallowed, so
                // the menu still opens when no connection is available.
                mainMenuForm.syncWithOffice.SyncMessages();
            }
            catch
            {
            }

            AddControlsAndCreateObjects();
        }

        #region AddControlsAndCreateObjects
        /// <summary>
        /// Builds the buttons and then draws the label; ButtonSettings must run first, because the
        /// Belrobex check below changes a button that it creates.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings((ZalriViaForm)this);

                ButtonSettings();

                LabelSettings();

                // In Belrobex testing mode the sensor button is hidden even when ButtonSettings
                // made it visible, so this check has to run after ButtonSettings.
                if (mainMenuForm.bBelrobexTestingOnly)
                {
                    SensorSettingsButton.Visible = false;
                }
            }
            catch (OutOfMemoryException outOfMemoryException)
            {
                // The first message shows memory use measured before any collection, so the figure
                // reflects the state at the moment of failure.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                // The background picture and any buttons already created are disposed before
                // collecting, so their memory can be reclaimed.
                PictureBox_ZalriViaForm.Dispose();

                if (SensorSettingsButton != null)
                    SensorSettingsButton.Dispose();

                if (GPSSettingsButton != null)
                    GPSSettingsButton.Dispose();

                if (ComputerSettingsButton != null)
                    ComputerSettingsButton.Dispose();

                if (MessageButton != null)
                    MessageButton.Dispose();

                if (BackButton != null)
                    BackButton.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                string blah = outOfMemoryException.ToString();

                // The build is run again from the start; any further OutOfMemoryException goes
                // through the same dispose, collect and retry cycle.
                AddControlsAndCreateObjects();
            }
        }
        #endregion AddControlsAndCreateObjectss

        #region DisposeAndClose

        /// <summary>
        /// Releases the background picture and the five buttons, detaches their handlers, and
        /// closes the form through UseFulDisposeMethods.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (SensorSettingsButton != null)
                SensorSettingsButton.Dispose();

            if (GPSSettingsButton != null)
                GPSSettingsButton.Dispose();

            if (ComputerSettingsButton != null)
                ComputerSettingsButton.Dispose();

            if (MessageButton != null)
                MessageButton.Dispose();

            if (BackButton != null)
                BackButton.Dispose();

            if (SensorSettingsButton != null)
                SensorSettingsButton.Pressed -= new System.EventHandler(SensorSettingsButton_Pressed);

            if (ComputerSettingsButton != null)
                ComputerSettingsButton.Pressed -= new System.EventHandler(ComputerSettingsButton_Pressed);

            if (MessageButton != null)
                MessageButton.Pressed -= new System.EventHandler(MessageButton_Pressed);

            if (GPSSettingsButton != null)
                GPSSettingsButton.Pressed -= new System.EventHandler(GPSSettingsButton_Pressed);

            if (BackButton != null)
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (SensorSettingsButton != null)
                SensorSettingsButton.Dispose();

            if (GPSSettingsButton != null)
                GPSSettingsButton.Dispose();

            if (ComputerSettingsButton != null)
                ComputerSettingsButton.Dispose();

            if (MessageButton != null)
                MessageButton.Dispose();

            if (BackButton != null)
                BackButton.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion DisposeAndClose

        #region Label / Button Settings

        /// <summary>
        /// Draws the current machine mode text onto the form's graphics, with the font scaled to
        /// the screen. It is placed at the form's location, moved in by the tracking-label
        /// distances from the side and the top.
        /// </summary>
        void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)((((Control)this).Location.X) + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(((Control)this).Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        void ButtonSettings()
        {
            SensorSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, CalriLio.PNGImageNamed.Sensor_ComponentsShowing_195x128(), mainMenuForm.allTextStrings.Sensor_Sensors, ButtonSettingsMethods.TypeOfButtonSettingsButton.SensorButton);
            SensorSettingsButton.Pressed += new EventHandler(SensorSettingsButton_Pressed);

            // The sensor button is hidden when no machine of the mode's type is configured. For
            // example, Doser_GPS with zero dosers hides it, the back-tool doser modes count drain
            // plows instead, and any mode not listed counts excavators.
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                case GPS_Or_RegularMode.OneDTwoD_BackHoe:
                    if (mainMenuForm.ex.NumberOfBackhoes() == 0)
                        SensorSettingsButton.Visible = false;
                    break;

                case GPS_Or_RegularMode.Wheelloader_GPS:
                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                    if (mainMenuForm.ex.NumberOfWheelLoaders() == 0)
                        SensorSettingsButton.Visible = false;
                    break;
                case GPS_Or_RegularMode.Dredger_GPS:
                case GPS_Or_RegularMode.Demo_GPS_Dredger:

                    if (mainMenuForm.ex.NumberOfDredgers() == 0)
                        SensorSettingsButton.Visible = false;
                    break;
                case GPS_Or_RegularMode.HarvesterGPS:
                case GPS_Or_RegularMode.HarvesterGPSDemo:
                    if (mainMenuForm.ex.NumberOfHarvesters() == 0)
                        SensorSettingsButton.Visible = false;
                    break;
                case GPS_Or_RegularMode.Demo_Doser_GPS:
                case GPS_Or_RegularMode.Doser_GPS:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                    if (mainMenuForm.ex.NumberOfDosers() == 0)
                        SensorSettingsButton.Visible = false;
                    break;
                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    if (mainMenuForm.ex.NumberOfDrainPlows() == 0)
                        SensorSettingsButton.Visible = false;
                    break;
                default:
                    if (mainMenuForm.ex.NumberOfExcavators() == 0)
                        SensorSettingsButton.Visible = false;
                    break;
            }

            ComputerSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, CalriLio.PNGImageNamed.ZalriVia_Computer_106x97(), mainMenuForm.allTextStrings.Navigation_Computer, ButtonSettingsMethods.TypeOfButtonSettingsButton.ComputerButton);
            ComputerSettingsButton.Pressed += new EventHandler(ComputerSettingsButton_Pressed);

            MessageButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, CalriLio.PNGImageNamed.Message(), mainMenuForm.allTextStrings.Navigation_Messages, ButtonSettingsMethods.TypeOfButtonSettingsButton.MessageButton);
            MessageButton.Pressed += new EventHandler(MessageButton_Pressed);
            // Messages is shown only when mainMenuForm.ZalriViaOfficeUserOK is set.
            if (mainMenuForm.ZalriViaOfficeUserOK)
            {
                MessageButton.Visible = true;
            }
            else
                MessageButton.Visible = false;

            GPSSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, CalriLio.PNGImageNamed.GPS_128x128(), mainMenuForm.allTextStrings.GPS_GPS, ButtonSettingsMethods.TypeOfButtonSettingsButton.GPSButton);
            GPSSettingsButton.Pressed += new EventHandler(GPSSettingsButton_Pressed);

            // GPS is shown only when GPS is activated and IsGPSMode accepts the mode; the
            // Zaltetro_GPS_Excavator branch hides it, just as the final else does.
            if (mainMenuForm.SETTINGS_bGPSAndZaltetroActivated && UsefulBoolMethods.IsGPSMode(mainMenuForm.gpsOrRegularModeEnum))
            {
                GPSSettingsButton.Visible = true;
            }
            else if (mainMenuForm.SETTINGS_bGPSAndZaltetroActivated && mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Zaltetro_GPS_Excavator)
            {
                GPSSettingsButton.Visible = false;
            }
            else
                GPSSettingsButton.Visible = false;

            // The Belrobex excavator overrides the previous choice: the button is relabelled and
            // always shown, and GPSSettingsButton_Pressed opens the Belrobex screen for this mode.
            if (mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.Belrobex_Excavator)
            {
                GPSSettingsButton.ChangeText("Belrobex");
                GPSSettingsButton.Visible = true;
            }

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// Runs on a thread-pool thread. It checks messagesSynced up to 10 times with no pause
        /// between checks, and always finishes by calling StopWait(true, string.Empty).
        /// </summary>
        private void WaitUntilMessages(object obj)
        {
            int i = 0;
            while (!mainMenuForm.syncWithOffice.messagesSynced && i < 10)
            {
                i++;
            }

            StopWait(true, string.Empty);

        }


        /// <summary>
        /// Without a messages licence, a notice is shown and this menu stays open. With one, the
        /// messages screen opens and this menu closes.
        /// </summary>
        void MessageButton_Pressed(object sender, System.EventArgs e)
        {
            if (UsefulBoolMethods.LicensedForMessages(mainMenuForm))
            {
                // The wait indicator and the background check start only when messages are not yet
                // synced.
                if (!mainMenuForm.syncWithOffice.messagesSynced)
                {
                    StartWait(mainMenuForm.allTextStrings.Cellular_Connecting);
                    
                    ThreadPool.QueueUserWorkItem(new WaitCallback(WaitUntilMessages));
                }
                // The messages screen opens at once with messagesWithSubjectsOnly as it stands
                // now; it does not wait for WaitUntilMessages to finish.
                MessagesForm messagesForm = new MessagesForm(mainMenuForm, mainMenuForm.syncWithOffice.messagesWithSubjectsOnly);
                messagesForm.Visible = true;
                messagesForm.Activate();
                DisposeAndClose();
            }
            else
            {
                CommonMessageMethods.NotLicensed(mainMenuForm, this);
            }
        }
        #endregion Label / Button Settings

        #region Button Events

        void SensorSettingsButton_Pressed(object sender, System.EventArgs e)
        {
            // Disabling the form blocks a second press while the sensor settings screen is being
            // built.
            Enabled = false;
            SensorSettings.SensorSettingsForm myForm = new SensorSettings.SensorSettingsForm(mainMenuForm);
            myForm.Visible = true;
            myForm.Activate();
            DisposeAndClose();
        }

        void GPSSettingsButton_Pressed(object sender, System.EventArgs e)
        {
            Enabled = false;
            // Only the GPS and Belrobex modes open a screen; any other mode turns the form back on
            // so the menu does not stay locked.
            switch (mainMenuForm.gpsOrRegularModeEnum)
            {
                // Every GPS machine mode, demo variants included, opens the same position systems
                // list.
                case GPS_Or_RegularMode.ZalriVia_GPS_Excavator:
                case GPS_Or_RegularMode.Demo_GPS_Excavator:
                case GPS_Or_RegularMode.Wheelloader_GPS:
                case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                case GPS_Or_RegularMode.Demo_Doser_GPS:
                case GPS_Or_RegularMode.Doser_GPS:
                case GPS_Or_RegularMode.Dredger_GPS:
                case GPS_Or_RegularMode.Demo_GPS_Dredger:
                case GPS_Or_RegularMode.HarvesterGPS:
                case GPS_Or_RegularMode.HarvesterGPSDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    {
                        Hardware.GPS.PositionSystemsForm positionSystemsForm = new Hardware.GPS.PositionSystemsForm(mainMenuForm);
                        positionSystemsForm.Visible = true;
                        positionSystemsForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                case GPS_Or_RegularMode.Belrobex_Excavator:
                    {
                        // In Belrobex mode the stored Belrobex settings are read and passed in
                        // with 0 to the Belrobex screen.
                        BelrobexSystemsForm gpsSystemsForm = new BelrobexSystemsForm(mainMenuForm, 0, mainMenuForm.ex.ReadBelrobexStruct());
                        gpsSystemsForm.Visible = true;
                        gpsSystemsForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                default:
                    Enabled = true;
                    break;
            }
        }

        void BucketSettingsButton_Pressed(object sender, System.EventArgs e)
        {
            Enabled = false;
            BucketSettings.BucketSettingsForm myForm = new BucketSettings.BucketSettingsForm(mainMenuForm);
            myForm.Visible = true;
            myForm.Activate();
            DisposeAndClose();
        }

        void ComputerSettingsButton_Pressed(object sender, System.EventArgs e)
        {
            Enabled = false;
            ProgramSettings.ProgramSettingsForm myForm = new ProgramSettings.ProgramSettingsForm(mainMenuForm);
            myForm.Visible = true;
            myForm.Activate();
            DisposeAndClose();
        }

        void AdminButton_Pressed(object sender, System.EventArgs e)
        {
            Enabled = false;
            ProgramSettings.AdminForm adminForm = new ProgramSettings.AdminForm(mainMenuForm);
            WritePasswordForm passwordFrom = new WritePasswordForm(mainMenuForm, this, adminForm, WritePasswordForm.PasswordToUse.PasswordOne);
            passwordFrom.Visible = true;
            passwordFrom.Activate();
        }
        
        void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Back returns to the general settings menu.
            Enabled = false;
            SettingsForm settingsForm = new SettingsForm(mainMenuForm);
            settingsForm.Visible = true;
            settingsForm.Activate();
            DisposeAndClose();
        }

        #endregion Button Events

        #region Dispose

        /// <summary>
        /// Disposes the designer container, if one exists, before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HardwareSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "HardwareSettingsForm";
            this.Text = "HardwareSettingsForm";
            this.ResumeLayout(false);

        }
        #endregion Dispose
    }
}
