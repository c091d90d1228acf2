/*
 * Shows a four-row settings list for the Cyrerex client: on/off state, client status, coordinator
 * ID and time zone. The View button opens an editor for the rows that have one. The Log button
 * stops the client, uploads its output file when online, deletes its working folders and starts it
 * again with the coordinator ID and cyrerexPath. Back returns to the project preferences screen.
 * Each navigation opens the next form before this one releases its buttons, list and drawing
 * surface.
 */
using ZalriVia;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.ProgramSettings.Regional.SystemTime;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects
{
    /// <summary>
    /// Settings screen for the Cyrerex client: on/off state, client status, machine ID and time
    /// zone, plus a button that uploads the client log.
    /// </summary>
    internal class CyrerexSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// This is the root folder handed to the client when the log handler starts it again.
        /// </summary>
        public const string cyrerexPath = "\\Hard Disk\\Cyrerex\\";
        private PictureBoxButton BackButton;
        private PictureBoxButton EditButton;
        private PictureBoxButton LogButton;
        private TwoColumnListBox listBox;
        private IContainer components;

        internal CyrerexSettingsForm(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Rows are built as name/value pairs: each AddItem is followed by AddItemSecondColum
            // for the same row. The order here is the index order EditButton_Pressed switches on:
            // 0 Cyrerex, 1 status, 2 machine ID, 3 time zone.
            this.listBox = new TwoColumnListBox(this, mainMenuForm);
            this.listBox.AddItem("Cyrerex");
            if (this.mainMenuForm.CyrerexClient)
            {
                this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_On);
            }
            else
            {
                this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Digging_Off);
            }

            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Sensor_Status);
            // The status is read from the client once during setup. The row does not update while
            // the form stays open.
            this.listBox.AddItemSecondColum(UsefulStringMethods.GetCyrerexStatus(Cyrerex.CyrerexClient.GetStatus(), this.mainMenuForm));

            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Machine_Machine + " " + this.mainMenuForm.allTextStrings.GPS_ID);
            this.listBox.AddItemSecondColum(this.mainMenuForm.CoordinatorId);

            this.listBox.AddItem("Timezone");
            this.listBox.AddItemSecondColum(TimeZoneClass.GetDisplayNameCurrentTimeSone());

            // Selecting the first row gives the View button a valid target from the start.
            this.listBox.SelectedIndex = 0;

            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), base.Graphics_ZalriViaForm, this.mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.EditButton = this.mainMenuForm.gmc.buttonMet.GetRegularViewButton(this.mainMenuForm, this);
            this.EditButton.Pressed += new EventHandler(this.EditButton_Pressed);
            this.LogButton = this.mainMenuForm.gmc.buttonMet.GetLogSystemButton(this.mainMenuForm, this, false);
            this.LogButton.Pressed += new EventHandler(this.LogButton_Pressed);
        }

        /// <summary>
        /// Stops the client, tries to send the log, deletes its folders and the models folder, then
        /// starts the client again whatever the outcome.
        /// </summary>
        private void LogButton_Pressed(object sender, EventArgs e)
        {
            // The client is disposed before its output file is read and its folders are removed.
            // The Run call at the end starts it again.
            Cyrerex.CyrerexClient.Dispose();

            // Without a connection no upload is tried, but the folder deletion below still runs.
            if (UsefulBoolMethods.IsInternetConnected())
            {
                string sPathCyrerexClientOutput = @"\hard disk\cyrerex\shared\cyrerexclient_output.txt";

                if (File.Exists(sPathCyrerexClientOutput))
                {
                    // The whole output file is read into memory and sent together with the
                    // coordinator ID and the hardware ID.
                    ZalriVia.DatabaseOperationsZalriViaCloud.HardwareOperations.SendCyrerexLog(ZalriViaIOMethods.FileMethods.ReadAllBytes(sPathCyrerexClientOutput), this.mainMenuForm.GetCoordinatorID(), this.mainMenuForm.syncWithOffice.HardwareID);

                    MessageBoxDP messageBoxDP = new MessageBoxDP(this.mainMenuForm, this.mainMenuForm.allTextStrings.Navigation_OK, MessageBoxDP.Buttons.OK);

                    // ShowDialog is modal, so the folder deletion below waits until the message
                    // box is dismissed.
                    messageBoxDP.ShowDialog();
                }
                else
                {
                    new GeneralErrorForm(this, ErrorState.NoFilesFound) { Visible = true }.Activate();
                }
            }
            else
            {
                new GeneralErrorForm(this, ErrorState.NoInternetConnection) { Visible = true }.Activate();
            }

            // The deletions are recursive and run on every path through this method, after the
            // upload attempt. An offline press or a missing log file therefore still clears these
            // folders.
            string sPath = @"\hard disk\cyrerex\shared\";

            if (Directory.Exists(sPath))
            {
                Directory.Delete(sPath, true);
            }

            sPath = @"\hard disk\models\ ";

            if (Directory.Exists(sPath))
            {
                Directory.Delete(sPath, true);
            }

            sPath = @"\hard disk\CYREREX\";

            if (Directory.Exists(sPath))
            {
                Directory.Delete(sPath, true);
            }

            Cyrerex.CyrerexClient.Run(this.mainMenuForm.CoordinatorId, cyrerexPath);
        }


        private void EditButton_Pressed(object sender, EventArgs e)
        {
            // Only rows 0 and 3 have an editor. Pressing View on the status row (1) or the machine
            // ID row (2) does nothing and leaves this form open.
            switch (this.listBox.SelectedIndex)
            {
                case 0:
                    new CyrerexOnOffForm(this.mainMenuForm) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    return;
                case 3:
                    new TimeZonesForm(this.mainMenuForm) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    return;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            new ProjectPreferencesForm(this.mainMenuForm) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Handlers are detached before the three buttons are disposed. Then the drawing surface
        /// and list are released and the form closes.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.EditButton != null)
            {
                this.EditButton.Pressed -= new EventHandler(this.EditButton_Pressed);
            }
            if (this.LogButton != null)
            {
                this.LogButton.Pressed -= new EventHandler(this.LogButton_Pressed);
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.EditButton != null)
            {
                this.EditButton.Dispose();
            }
            if (this.LogButton != null)
            {
                this.LogButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new Size(0x27e, 0x1c7);
            this.Name = "CyrerexSettingsForm";
            this.Text = "CyrerexSettingsForm";
            base.ResumeLayout(false);
        }
    }
}
