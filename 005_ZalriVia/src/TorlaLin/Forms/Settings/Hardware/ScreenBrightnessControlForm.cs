using System;
using System.ComponentModel;
using System.Management;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Controls;

namespace TorlaLin.Forms.Settings.Hardware
{
    /// <summary>
    /// Sets the brightness of the built-in display (program settings, screen brightness), through
    /// the display's brightness methods of Windows Management Instrumentation. Where the display
    /// offers none, the list shows no current value and Save changes nothing.
    /// </summary>
    public class ScreenBrightnessControlForm : ZalriViaForm
    {
        private static readonly byte[] levels = { 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 };

        private PictureBoxButton BackButton;
        private PictureBoxButton SaveButton;
        private OneColumnListBox listbox;
        private IContainer components;

        public ScreenBrightnessControlForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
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

            listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Screen_Brightness, "", mainMenuForm);
            foreach (byte level in levels)
                listbox.AddItem(level + " %");
            int current = ReadBrightness();
            int index = 0;
            for (int i = 0; i < levels.Length; i++)
            {
                if (Math.Abs(levels[i] - current) < Math.Abs(levels[index] - current))
                    index = i;
            }
            if (current >= 0)
                listbox.ChosenItem = index;
            listbox.SelectedIndex = current >= 0 ? index : levels.Length - 1;
        }

        /// <summary>The display's brightness in percent, or -1 where it cannot be read.</summary>
        internal static int ReadBrightness()
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\WMI", "SELECT CurrentBrightness FROM WmiMonitorBrightness"))
                {
                    foreach (ManagementObject monitor in searcher.Get())
                        return Convert.ToInt32(monitor["CurrentBrightness"]);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return -1;
        }

        /// <summary>Sets every display that offers it to the given percentage; false when none does.</summary>
        internal static bool WriteBrightness(byte percent)
        {
            bool set = false;
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\WMI", "SELECT * FROM WmiMonitorBrightnessMethods"))
                {
                    foreach (ManagementObject monitor in searcher.Get())
                    {
                        monitor.InvokeMethod("WmiSetBrightness", new object[] { uint.MaxValue, percent });
                        set = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return set;
        }

        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            if (WriteBrightness(levels[listbox.SelectedIndex]))
                listbox.ChosenItem = listbox.SelectedIndex;
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            new ProgramSettingsForm(mainMenuForm) { Visible = true }.Activate();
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
            base.Name = "ScreenBrightnessControlForm";
            this.Text = "ScreenBrightnessControlForm";
            this.ResumeLayout(false);
        }
    }
}
