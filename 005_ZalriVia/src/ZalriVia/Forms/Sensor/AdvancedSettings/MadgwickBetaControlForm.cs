/*
 * Lets the user step the Madgwick filter beta up or down by 10 and pushes each new value to the
 * wired sensors. The constructor reads the stored beta through mainMenuForm.ex and caches the
 * sensor tree. Each plus or minus press is serialized by one semaphore. A press changes Beta,
 * sends it to every sensor in that tree, saves it, and then replaces this form with a fresh
 * instance that rereads the saved value. The back button returns to the advanced sensor settings
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.MachineSensors.Models;
using System.Threading;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings;
using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.Forms.Sensor.AdvancedSettings
{
    public class MadgwickBetaControlForm : ZalriViaForm
    {
        readonly TorlaLin.Text.AllTextStrings allTextStrings;

        /// <summary>
        /// Held scaled by ten, so a value of 150 here is drawn on screen as 15.
        /// </summary>
        private int Beta { get; set; }

        private PictureBoxButton BackButton;

        private PictureBoxButton PlusButton;

        private PictureBoxButton MinusButton;

        /// <summary>
        /// Created with an initial and maximum count of 1, so only one handler holds it at a time.
        /// </summary>
        private readonly SemaphoreSlim semaphorePlusButton = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Taken once from the wired sensor logic at construction; SendMadgwickBetaToSensorsAsync
        /// walks its Sensors.
        /// </summary>
        private readonly ISensorTree _sensorTree;

        private System.ComponentModel.IContainer components;

        public MadgwickBetaControlForm(MainMenuForm mainMenuFormIncoming)
            : base()
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            // Intialize allTextStrings
            allTextStrings = new TorlaLin.Text.AllTextStrings(mainMenuForm.LanguageOfAvailable, mainMenuForm);

            // Every new instance, including the one RefreshPage creates, rereads the value saved
            // by the last send.
            Beta = mainMenuForm.ex.ReadMadgwickBeta();
            _sensorTree = mainMenuForm.serialPortSupervisor.WiredSensorLogic.SensorTree;

            // A stored value below 100 is replaced by 150, the default the on-screen text calls
            // 15. It is not written back until a button press sends a value.
            if (Beta < 100)
            {
                Beta = 150;
            }

            // Runs only after Beta is settled, because ButtonSettings and LabelSettings both read
            // it.
            AddControlsAndCreateObjects();
        }

        override public void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            ButtonSettings();
            LabelSettings();
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            PlusButton = mainMenuForm.gmc.buttonMet.GetRegularPlusButton(mainMenuForm, this);
            PlusButton.Pressed += new EventHandler(PlusButton_Pressed);
            MinusButton = mainMenuForm.gmc.buttonMet.GetRegularMinusButton(mainMenuForm, this);
            MinusButton.Pressed += new EventHandler(MinusButton_Pressed);
            // Only the exact limits disable a button. The form is rebuilt after each step, so
            // these checks run again with the new value: 110 minus 10 gives 100, and the new form
            // disables minus.
            if (Beta == 100)
            {
                MinusButton.Enabled = false;
            }
            if (Beta == 200)
            {
                PlusButton.Enabled = false;
            }
        }

        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString("Adjust sensitivity between 10 and 20 using + and - (Default value 15)",
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_18f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.LabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.LabelDistanceFromTop);

            Graphics_ZalriViaForm.DrawString("Warning: Factory value is recommended. Tuning can be unpredictable.\nHigher values give faster correction, \nbut increases sensitivity to lateral acceleration (noise).",
               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_18f),
               new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
               Location.X + mainMenuForm.graphicParameters.LabelDistanceFromSide, Location.Y + 600);

            // Integer division drops the last digit, so 150 draws as 15 and 160 as 16.
            Graphics_ZalriViaForm.DrawString(Convert.ToString(Beta/10),
            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f),
            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
            Location.X + 450,
            Location.Y + 250);

            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first so no further press reaches this form while the next form is built
            // and this one is closed.
            this.Enabled = false;
            AdvancedSensorSettingsForm advancedSensorSettingsForm = new AdvancedSensorSettingsForm(mainMenuForm, 0);
            advancedSensorSettingsForm.Visible = true;
            advancedSensorSettingsForm.Activate();
            DisposeAndClose();
        }

        private async void PlusButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                // Both buttons share one semaphore, so any further press waits until the previous
                // send has finished.
                await semaphorePlusButton.WaitAsync();
                // A press queued behind an earlier one can resume after that press has replaced
                // and disposed this form. It then returns without touching Beta, and finally still
                // releases the semaphore.
                if (IsDisposed)
                {
                    return;
                }
                Beta += 10;

                // Awaited before RefreshPage so the new value is saved before the new form reads
                // it in its constructor.
                await SendMadgwickBetaToSensorsAsync();

                RefreshPage();
            }
            finally
            {
                semaphorePlusButton.Release();
            }
        }

        private async Task SendMadgwickBetaToSensorsAsync()
        {
            // Sensors are sent one after another, each awaited before the next. If one throws,
            // later sensors get nothing, the save below is skipped, and the handler skips
            // RefreshPage.
            foreach (ISensor sensor in _sensorTree.Sensors)
            {
                await sensor.SetMadgwickBetaAsync(Beta);
            }
            // Saved last, so the stored value only changes after every sensor call has returned.
            mainMenuForm.ex.WriteMadgwickBeta(Beta);
        }

        private async void MinusButton_Pressed(object sender, EventArgs e)
        {
            try
            {

                await semaphorePlusButton.WaitAsync();
                if (IsDisposed)
                {
                    return;
                }

                // Mirrors the plus handler: step down by 10, send, save, then rebuild the form.
                Beta -= 10;

                await SendMadgwickBetaToSensorsAsync();

                mainMenuForm.ex.WriteMadgwickBeta(Beta);

                RefreshPage();

            }
            finally
            {
                semaphorePlusButton.Release();
            }
        }

        private void RefreshPage()
        {
            // The page is redrawn by building a new form rather than repainting this one. The new
            // instance reads Beta from storage and recomputes which buttons are enabled.
            MadgwickBetaControlForm madgwickBetaControlForm = new MadgwickBetaControlForm(mainMenuForm);
            madgwickBetaControlForm.Visible = true;
            madgwickBetaControlForm.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            // Each control is checked for null before disposal; then the form itself is closed and
            // disposed through the shared helper.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (PlusButton != null)
            {
                PlusButton.Dispose();
            }
            if (MinusButton != null)
            {
                MinusButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);

        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            this.Text = "MadgwickBetaControlForm";
        }
    }
}
