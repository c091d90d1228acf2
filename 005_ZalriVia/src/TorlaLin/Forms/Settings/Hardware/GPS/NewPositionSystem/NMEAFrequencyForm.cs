using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Controls;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
    /// <summary>
    /// Chooses the NMEA output rate of the current position system (the "NMEA frequency" row of
    /// EnterPositionSystemForm). Save stores it with the position system and, for a ZalriVia GNSS
    /// rover, sets the rover's NMEA output to it; both buttons return to EnterPositionSystemForm.
    /// </summary>
    public class NMEAFrequencyForm : PositionSystemSetupForm
    {
        // The list rows, in this order.
        private static readonly Frequency[] frequencies =
            { Frequency.One_Hertz, Frequency.Two_Hertz, Frequency.Five_Hertz, Frequency.Ten_Hertz, Frequency.Twenty_Hertz };
        private static readonly string[] frequencyTexts = { "1 Hz", "2 Hz", "5 Hz", "10 Hz", "20 Hz" };

        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;
        private OneColumnListBox listbox;
        private IContainer components;

        public NMEAFrequencyForm(MainMenuForm mainMenuFormIncoming, int iSummaryEnterSelectedIndexIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            windowComeFrom = WindowComeFrom.Enter;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            SaveButton.Pressed += SaveButton_Pressed;
            BackButton.Pressed += BackButton_Pressed;

            listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_NMEA + " " + mainMenuForm.allTextStrings.GPS_Frequency, "", mainMenuForm);
            foreach (string text in frequencyTexts)
                listbox.AddItem(text);
            int stored = Array.IndexOf(frequencies, mainMenuForm.gpsInformation.positionSystemStruct.frequency);
            listbox.ChosenItem = Math.Max(stored, 0);
            listbox.SelectedIndex = Math.Max(stored, 0);
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            mainMenuForm.gpsInformation.positionSystemStruct.frequency = frequencies[listbox.SelectedIndex];
            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
            if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS && mainMenuForm.GnssController != null)
            {
                mainMenuForm.GnssController.EnableNMEAOutput();
            }
            GoBack();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            GoBack();
        }

        private void GoBack()
        {
            NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
            try
            {
                NextForm.Visible = true;
                NextForm.Activate();
            }
            catch
            {
            }
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
                BackButton.Dispose();
            }
            if (SaveButton != null)
            {
                SaveButton.Pressed -= SaveButton_Pressed;
                SaveButton.Dispose();
            }
            if (listbox != null)
            {
                listbox.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "NMEAFrequencyForm";
            this.Text = "NMEAFrequencyForm";
            this.ResumeLayout(false);
        }
    }
}
