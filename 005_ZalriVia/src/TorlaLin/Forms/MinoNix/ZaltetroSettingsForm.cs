/*
 * Shows the Zaltetro connection settings and this machine's own address and port in a two-column
 * list, and routes the Edit button by the selected row. The Zaltetro values come from the stored
 * struct, and the local address is looked up through DNS each time the list is built. Editing a
 * Zaltetro IP or port opens WriteIPAndPortsForm and closes this form. The local rows open
 * ShowInfoForm and leave this form open. Before any control is built, the current excavator's
 * digging settings are checked, and the whole setup is retried after a forced collection if memory
 * runs out.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.MainMenu;
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using static TorlaLin.Forms.Calculators.WriteIPAndPortsForm;
using static TorlaLin.Text.AllTextStrings_NotNeedingTranslation;
using ZalriVia;
using ZalriVia.MainMenu.Settings.Mode;

namespace TorlaLin.Forms.MinoNix
{
    /// <summary>
    /// Four-row list. Rows 0 and 1 hold the Zaltetro IP and port and open an editor. Rows 2 and 3
    /// hold this machine's IP and port and are shown read-only.
    /// </summary>
    public class ZaltetroSettingsForm : ZalriViaForm
    {
        private PictureBoxButton SelectButton;

        private PictureBoxButton BackButton;

        private TwoColumnListBox SettingsListBox;

        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        private int iModeSelectedIndex;
        private System.ComponentModel.IContainer components;

        public ZaltetroSettingsForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSett, int iModeSelectedIndexIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iModeSelectedIndex = iModeSelectedIndexIncoming;
            // mainMenuForm must be set first, because it supplies the window settings. These
            // settings are applied before any control is built.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        public override void DisposeAndClose()
        {
            if (SelectButton != null)
                SelectButton.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (SettingsListBox != null)
                SettingsListBox.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null)
                BackButton.Pressed -= BackButton_Pressed;
            if (SelectButton != null)
                SelectButton.Pressed -= SelectButton_Pressed;
            if (SelectButton != null)
                SelectButton.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (SettingsListBox != null)
                SettingsListBox.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            // Called last, after this form's own buttons, list and picture box are released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Runs before the digging mode is read and before any control exists. Any
                // exception other than OutOfMemoryException propagates out of the constructor.
                mainMenuForm.ex.DiggingSettingsCheck();
                topLevelDiggingModeEnum = mainMenuForm.ex.GetDiggingMode;

                ButtonSettings();
                LabelSettings();
                ListBoxSettings();
            }
            catch (OutOfMemoryException e)
            {
                // Forces a full collection and finalization, then rebuilds every control from the
                // start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            // Whether the Edit button shows is decided by the shared graphic parameters, so the
            // list may offer no way to edit.
            SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            SelectButton.Pressed += SelectButton_Pressed;
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled while the chosen row is handled. Only the default branch
            // re-enables it within this method.
            this.Enabled = false;
            TypeOfSetting typeOfSetting = TypeOfSetting.IP;
            switch (SettingsListBox.SelectedIndex)
            {
                // Rows 0 and 1 pass the row's label and the matching TypeOfSetting to the editor.
                // The editor opens before this form closes.
                case 0:
                    {
                        typeOfSetting = TypeOfSetting.IP;
                        new WriteIPAndPortsForm(mainMenuForm, SettingsListBox.ItemName(SettingsListBox.SelectedIndex), typeOfSetting) { Visible = true }.Activate();
                        DisposeAndClose();
                        break;
                    }
                case 1:
                    {
                        typeOfSetting = TypeOfSetting.Port;
                        new WriteIPAndPortsForm(mainMenuForm, SettingsListBox.ItemName(SettingsListBox.SelectedIndex), typeOfSetting) { Visible = true }.Activate();
                        DisposeAndClose();
                        break;
                    }
                case 2:
                    {
                        // Rows 2 and 3 pass this form, the row's label and its second-column value
                        // to ShowInfoForm. This form is not closed, and Enabled is left false
                        // here.
                        new ShowInfoForm(mainMenuForm, this, SettingsListBox.ItemName(SettingsListBox.SelectedIndex), SettingsListBox.GetItemNameSecondColumn(SettingsListBox.SelectedIndex)) { Visible = true }.Activate();
                        break;
                    }
                case 3:
                    {
                        new ShowInfoForm(mainMenuForm, this, SettingsListBox.ItemName(SettingsListBox.SelectedIndex), SettingsListBox.GetItemNameSecondColumn(SettingsListBox.SelectedIndex)) { Visible = true }.Activate();
                        break;
                    }
                default:
                    // Any other index only re-enables the form.
                    this.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Back always leads to Priderio_DiggingForm.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled so that no second press is handled before the form closes.
            this.Enabled = false;
            new Priderio_DiggingForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void LabelSettings()
        {
            // The mode text is drawn straight onto the form's graphics, offset from the form's
            // Location by the tracking-label distances in graphicParameters.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor)
                , this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ListBoxSettings()
        {
            SettingsListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Digging_ZaltetroSettingsHeading, "", mainMenuForm);
            // Read once while the list is built; the list is not refreshed afterwards.
            sZaltetroSettingsStruct zaltetroSettings = mainMenuForm.ex.ReadZaltetroStruct();

            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Cellular_IP + " " + Navigation_ZaltetroGPS);
            SettingsListBox.AddItemSecondColum(zaltetroSettings.sIpAdress);

            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Zaltetro_Port + " " + Navigation_ZaltetroGPS);
            SettingsListBox.AddItemSecondColum(zaltetroSettings.sPort);

            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Cellular_IP + " " + Navigation_ZalriVia);
            IPHostEntry host;
            // Starts as IPAddress.Any, so a host with no addresses shows 0.0.0.0.
            IPAddress localIP = IPAddress.Any;
            host = Dns.GetHostEntry(Dns.GetHostName());
            // Each address overwrites the one before, so the row shows the last entry of
            // AddressList, which can be IPv4 or IPv6.
            foreach (IPAddress ip in host.AddressList)
            {
                localIP = ip;
            }
            SettingsListBox.AddItemSecondColum(localIP.ToString());

            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Zaltetro_Port + " " + Navigation_ZalriVia);
            // The local port is the fixed text 3051 and is not read from the stored Zaltetro
            // settings.
            SettingsListBox.AddItemSecondColum("3051");

            // The first row is preselected, so Edit opens the Zaltetro IP editor unless another
            // row is chosen.
            SettingsListBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The buttons and the list are released
            // in DisposeAndClose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // DiggingSettingsForm
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "DiggingSettingsForm";
            this.Text = "DiggingSettingsForm";
            this.ResumeLayout(false);
        }
    }
}
