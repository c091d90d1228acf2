/*
 * Shows a read-only summary of the Cyrerex client in four fixed rows: whether it is switched on,
 * its status text, the machine's GPS id and the current time zone. The View button opens an editor
 * for the selected row, but only row 0 (on/off) and row 3 (time zone) have one. Back returns to
 * ProjectPreferencesForm, and every navigation opens the next form before closing this one.
 * LogButton_Pressed stops the client, sends its output file when online, clears the client's
 * folders and starts it again.
 */
using ZalriVia;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Common.Utilities;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.GNSS;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using File = System.IO.File;
using HardwareOperations = ZalriVia.DatabaseOperationsZalriViaCloud.HardwareOperations;

namespace TorlaLin.Forms.Digging.Projects
{
    public class CyrerexSettingsForm : ZalriViaForm
    {
        public CyrerexSettingsForm(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.listBox = new TwoColumnListBox(this, this.mainMenuForm);
            this.listBox.AddItem("Cyrerex");
            // The on/off text comes from mainMenuForm.CyrerexClient, which CyrerexOnOffForm sets
            // before it opens this form.
            this.listBox.AddItemSecondColum(this.mainMenuForm.CyrerexClient ? this.mainMenuForm.allTextStrings.Digging_On : this.mainMenuForm.allTextStrings.Digging_Off);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Sensor_Status);
            // Status is queried from the client once, at build time, and no code in this form
            // refreshes it while the form is open.
            this.listBox.AddItemSecondColum(UsefulStringMethods.GetCyrerexStatus(Cyrerex.CyrerexClient.GetStatus(), this.mainMenuForm));
            // With wired sensors connected the id is this computer's MAC address, otherwise the
            // coordinator id. This row puts the value in the first column and the label in the
            // second, the other way round from the rows above.
            string text = this.mainMenuForm.WiredSensorsConnected ? Computer.MacAddress : this.mainMenuForm.CoordinatorId;
            this.listBox.AddItem(text);
            this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Machine_Machine + " " + this.mainMenuForm.allTextStrings.GPS_ID);
            this.listBox.AddItem("Timezone");
            this.listBox.AddItemSecondColum(TimeZoneClass.GetDisplayNameCurrentTimeSone());
            // Row 0 is preselected, so pressing View straight away opens the on/off editor.
            this.listBox.SelectedIndex = 0;
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;
            this.EditButton = this.mainMenuForm.gmc.buttonMet.GetRegularViewButton(this.mainMenuForm, this);
            this.EditButton.Pressed += this.EditButton_Pressed;
        }

        /// <summary>
        /// The client is disposed before anything is read or deleted. When online and the output
        /// file exists, its bytes are sent with the coordinator id and hardware id, and an OK box
        /// is shown. A missing file or no connection opens an error form instead.
        /// </summary>
        private void LogButton_Pressed(object sender, EventArgs e)
        {
            Cyrerex.CyrerexClient.Dispose();
            if (GNSSController.IsInternetConnected())
            {
                string path2 = "\\hard disk\\cyrerex\\shared\\infrakitclient_output.txt";
                if (File.Exists(path2))
                {
                    HardwareOperations.SendCyrerexLog(File.ReadAllBytes(path2), this.mainMenuForm.GetCoordinatorIDlong(), this.mainMenuForm.syncWithOffice.HardwareID);
                    MessageBoxDP messageBoxDP = new MessageBoxDP(this.mainMenuForm, this.mainMenuForm.allTextStrings.Navigation_OK, MessageBoxDP.Buttons.OK);
                    messageBoxDP.ShowDialog();
                }
                else
                {
                    GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.NoFilesFound);
                    generalErrorForm.Visible = true;
                    generalErrorForm.Activate();
                }
            }
            else
            {
                GeneralErrorForm generalErrorForm2 = new GeneralErrorForm(this, ErrorState.NoInternetConnection);
                generalErrorForm2.Visible = true;
                generalErrorForm2.Activate();
            }
            // After either branch the three folders are deleted recursively, including the one the
            // log was just read from. The client is restarted last.
            string path = "\\hard disk\\cyrerex\\shared\\";
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            path = "\\hard disk\\models\\ ";
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            path = "\\hard disk\\CYREREX\\";
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            this.mainMenuForm.StartCyrerexClient();
        }

        /// <summary>
        /// Only rows 0 and 3 lead to an editor; on rows 1 and 2 the press does nothing. These
        /// indexes depend on the row order built in AddControlsAndCreateObjects.
        /// </summary>
        private void EditButton_Pressed(object sender, EventArgs e)
        {
            if (this.listBox.SelectedIndex == 0)
            {
                CyrerexOnOffForm cyrerexOnOffForm = new CyrerexOnOffForm(this.mainMenuForm);
                cyrerexOnOffForm.Visible = true;
                cyrerexOnOffForm.Activate();
                this.DisposeAndClose();
                return;
            }
            if (this.listBox.SelectedIndex != 3)
            {
                return;
            }
            TimeZonesForm timeZonesForm = new TimeZonesForm(this.mainMenuForm);
            timeZonesForm.Visible = true;
            timeZonesForm.Activate();
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            ProjectPreferencesForm projectPreferencesForm = new ProjectPreferencesForm(this.mainMenuForm);
            projectPreferencesForm.Visible = true;
            projectPreferencesForm.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Both button events are unhooked before any control is disposed, and each step is
        /// null-checked.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (this.EditButton != null)
            {
                this.EditButton.Pressed -= this.EditButton_Pressed;
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.EditButton != null)
            {
                this.EditButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new Size(638, 455);
            base.Name = "CyrerexSettingsForm";
            base.Text = "CyrerexSettingsForm";
            base.ResumeLayout(false);
        }

        private PictureBoxButton BackButton;

        private PictureBoxButton EditButton;

        private PictureBoxButton LogButton;

        /// <summary>
        /// Rows: 0 on/off, 1 sensor status, 2 GPS id, 3 time zone.
        /// </summary>
        private TwoColumnListBox listBox;

        private IContainer components;
    }
}
