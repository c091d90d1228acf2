using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.LanguageTextStrings;
using ZalriVia.MainMenu.Digging;

namespace ZalriVia.MainMenu.Settings.Mode
{
    /// <summary>
    /// Displays the ZaltetroGPS settings form.
    /// </summary>
    internal class ZaltetroSettingsForm : ZalriViaForm
    {
        #region Internal and private fields

        private System.ComponentModel.IContainer components;

        private PictureBoxButton SelectButton;
        private PictureBoxButton BackButton;

        private TwoColumnListBox SettingsListBox;

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingSettingsForm";
            this.Text = "DiggingSettingsForm";
            this.ResumeLayout(false);
        }

        #endregion

        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        private int iModeSelectedIndex;

        /// <summary>
        /// iFirstSelectedIndexDiggSett is accepted but not stored here; only the mode index is
        /// kept.
        /// </summary>
        internal ZaltetroSettingsForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSett,
                                          int iModeSelectedIndexIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.iModeSelectedIndex = iModeSelectedIndexIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.AddControlsAndCreateObjects();
        }

        internal override void DisposeAndClose()
        {
            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.SettingsListBox != null)
            {
                this.SettingsListBox.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            // Handlers are removed after the controls are disposed, which still works because the
            // fields keep their references. The controls are disposed once more below before the
            // form itself is closed.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (this.SelectButton != null)
            {
                this.SelectButton.Pressed -= this.SelectButton_Pressed;
            }


            //Disposes user controls and pictureboxes
            if (this.SelectButton != null)
            {
                this.SelectButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.SettingsListBox != null)
            {
                this.SettingsListBox.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        internal override void AddControlsAndCreateObjects()
        {
            // 27 Dec. 2007 - Repetedly caught memory exceptions during testing with Trimble Geo XH 
            // (PocketPC 2003), possily related to creating the ImportLocalisationFromXMLForm recursively 
            // (maybe will show up in Trimble Nomad as well).
            try
            {
                // The digging settings are checked before the mode is read, because the mode and
                // the controls built below depend on them.
                this.mainMenuForm.ex.DiggingSettingsCheck();

                this.topLevelDiggingModeEnum = this.mainMenuForm.ex.GetDiggingMode;

                // Buttons are created before the list box, and SelectButton_Pressed reads
                // SettingsListBox. The list box gets its items before SelectedIndex is set to 0,
                // so the first press edits the Zaltetro address by default.
                ButtonSettings();
                LabelSettings();
                ListBoxSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // Shown before collection so that the byte count in the next message reflects
                // memory use before GC.Collect.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();

                // The retry calls this method again without any limit, so repeated out-of-memory
                // failures recurse until one attempt succeeds or the stack runs out.
                this.AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;

            this.SelectButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            this.SelectButton.Visible = this.mainMenuForm.graphicParameters.SelectButtonVisible;
            this.SelectButton.Pressed += this.SelectButton_Pressed;
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Disabling first keeps a second press from opening another form before this one has
            // closed.
            this.Enabled = false;

            WriteIPAndPortsForm.TypeOfSetting typeOfSetting = WriteIPAndPortsForm.TypeOfSetting.IP;

            // The row indexes follow the order in which ListBoxSettings adds items: 0 and 1 are
            // the editable Zaltetro address and port, and 2 and 3 are the device's own address and
            // port. Reordering the AddItem calls without changing these cases would open the wrong
            // editor.
            switch (SettingsListBox.SelectedIndex)
            {
                case 0:
                    //ip address
                    typeOfSetting = WriteIPAndPortsForm.TypeOfSetting.IP;
                    new WriteIPAndPortsForm(mainMenuForm, SettingsListBox.ItemName(SettingsListBox.SelectedIndex),
                                    typeOfSetting) { Visible = true }.Activate();

                    // This form is closed only after the editor has been created, so the main menu
                    // form never lacks a visible window. The read-only rows keep this form open
                    // and pass it to ShowInfoForm instead.
                    this.DisposeAndClose();
                    break;
                case 1:
                    typeOfSetting = WriteIPAndPortsForm.TypeOfSetting.Port;
                    new WriteIPAndPortsForm(mainMenuForm, SettingsListBox.ItemName(SettingsListBox.SelectedIndex),
                                       typeOfSetting) { Visible = true }.Activate();

                    this.DisposeAndClose();
                    break;
                case 2:
                    new ShowInfoForm(this.mainMenuForm, this, SettingsListBox.ItemName(SettingsListBox.SelectedIndex),
                       SettingsListBox.GetItemNameSecondColumn(SettingsListBox.SelectedIndex)) { Visible = true }.Activate();
                    break;
                case 3:
                    new ShowInfoForm(this.mainMenuForm, this, SettingsListBox.ItemName(SettingsListBox.SelectedIndex),
                       SettingsListBox.GetItemNameSecondColumn(SettingsListBox.SelectedIndex)) { Visible = true }.Activate();
                    break;
                default:
                    // With no valid selection, nothing is opened, so the form must be re-enabled
                    // here or it would stay unusable.
                    this.Enabled = true;
                    break;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // Back always returns to the digging settings form, which is made visible before this
            // form is closed.
            Priderio_DiggingForm DiggSett = new Priderio_DiggingForm(this.mainMenuForm);
            DiggSett.Visible = true; DiggSett.Activate();

            this.DisposeAndClose();
        }

        private void LabelSettings()
        {
            // The mode label is drawn straight onto the form's graphics at an offset from the
            // form's location, not added as a control, so it has nothing to dispose.
            Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                         new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                         this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                         this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ListBoxSettings()
        {
            SettingsListBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Digging_ZaltetroSettingsHeading, "", this.mainMenuForm);

            // The Zaltetro address and port are stored as strings and shown as stored, without any
            // parsing or validation here.
            sZaltetroSettingsStruct zaltetroStruct = this.mainMenuForm.ex.ReadZaltetroStruct();

            SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Cellular_IP + " " + AllTextStrings_NotNeedingTranslation.Navigation_ZaltetroGPS);
            SettingsListBox.AddItemSecondColum(zaltetroStruct.sIpAdress);

            SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Zaltetro_Port + " " + AllTextStrings_NotNeedingTranslation.Navigation_ZaltetroGPS);
            SettingsListBox.AddItemSecondColum(zaltetroStruct.sPort);

            SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Cellular_IP + " " + AllTextStrings_NotNeedingTranslation.Navigation_ZalriVia);
            // Shows only the last address that name resolution returns, whatever its family, so on
            // a device with several adapters or with both IPv4 and IPv6 the row may not show the
            // address the positioning service should use. If resolution returns no addresses, the
            // row shows the IPAddress.Any text.
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            IPAddress localIP = IPAddress.Any;
            foreach (IPAddress ip in host.AddressList)
            {
                localIP = ip;
            }

            SettingsListBox.AddItemSecondColum(localIP.ToString());

            SettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Zaltetro_Port + " " + AllTextStrings_NotNeedingTranslation.Navigation_ZalriVia);
            // The listening port is a fixed literal and not read from the stored Zaltetro
            // settings, so this row has no editor and only opens the read-only view.
            SettingsListBox.AddItemSecondColum("3051");

            SettingsListBox.SelectedIndex = 0;
        }
    }
}
