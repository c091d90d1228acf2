/*
 * Identifies which attached joystick the user means by waiting for one to be moved. Setup opens
 * every attached DirectInput game controller in non-exclusive background mode and starts a 10 ms
 * polling timer. The first device whose stick leaves the centre far enough is taken. Its instance
 * id is stored on the main menu form as sLeftJoystick, right-side digging is started, and this
 * form closes. Back returns to the main menu.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.DirectInput;
using System.Threading;

using ZalriVia;

namespace TorlaLin.Forms.Joystick
{
    public class MoveJoystickForm : ZalriViaForm
    {
        #region variables

        private PictureBoxButton BackButton;

        private System.ComponentModel.IContainer components = null;

        private string[] sAllJoysticks = new string[0];
        #endregion

        #region constructor

        public MoveJoystickForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion
        
        #region voids

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                // The prompt is drawn straight onto the form's graphics.
                mainMenuForm.gmc.drawStringMet.DrawYesNoText(Graphics_ZalriViaForm, mainMenuForm.allTextStrings.Navigation_MoveJoystick, mainMenuForm);

                // devices and deviceInstance are filled in parallel, so index i in both refers to
                // the same controller.
                DeviceList devicelist = Manager.GetDevices(DeviceClass.GameControl, EnumDevicesFlags.AttachedOnly);
                devices = new Device[devicelist.Count];
                deviceInstance = new DeviceInstance[devicelist.Count];

                for (int i = 0; i < devices.Length; i++)
                {
                    devicelist.MoveNext();
                    deviceInstance[i] = (DeviceInstance)devicelist.Current;
                    devices[i] = new Device(deviceInstance[i].InstanceGuid);
                    devices[i].SetDataFormat(DeviceDataFormat.Joystick);
                    // Non-exclusive background access lets the devices be read while this form is
                    // not in front, without blocking other applications from them.
                    devices[i].SetCooperativeLevel(this, CooperativeLevelFlags.NonExclusive | CooperativeLevelFlags.Background);
                    devices[i].Acquire();
                }

                // The timer is created only after every device is acquired, so ticks never meet a
                // half-filled array.
                windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                windowsFormsTimer.Enabled = true;
                windowsFormsTimer.Interval = 10;
            }
            catch (System.OutOfMemoryException ex)
            {
                // Out-of-memory recovery that reruns setup from the start.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null)
                { BackButton.Dispose(); }
                GC.Collect(); GC.WaitForPendingFinalizers();
                string sPrint = ex.ToString();
                AddControlsAndCreateObjects();
            }
            catch (Exception ex)
            {
                // Other failures are swallowed; if one happens before the timer is created, no
                // polling ever starts.
                string sPrint = ex.ToString();
            }

        }

        private Device[] devices;
        private DeviceInstance[] deviceInstance;
        private System.Windows.Forms.Timer windowsFormsTimer;
        /// <summary>
        /// Set once a device has moved, so only the first moving device is handled.
        /// </summary>
        private bool bFound = false;
        /// <summary>
        /// Index of the device that moved first.
        /// </summary>
        private int iNumberFound = 0;
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {

            // Any exception while polling is swallowed, so that tick is skipped and the timer
            // keeps running.
            try
            {
                for (int i = 0; i < devices.Length; i++)
                {
                    devices[i].Poll();
                    // 32767 is the midpoint of DirectInput's default 0 to 65535 axis range, so
                    // this checks whether X or Y is more than 4000 off centre. Example: X at 40000
                    // differs by 7233 and counts; Y at 30000 differs by 2767 and does not.
                    if (Math.Abs(devices[i].CurrentJoystickState.X - 32767) > 4000 ||
                        Math.Abs(devices[i].CurrentJoystickState.Y - 32767) > 4000)
                    {
                        // Polling stops on the first hit, and the loop breaks so later devices are
                        // not checked.
                        windowsFormsTimer.Enabled = false;
                        if (!bFound)
                        {
                            bFound = true;
                            iNumberFound = i;
                            break;
                        }
                    }
                }
                
                if (bFound)
                {
                        mainMenuForm.sLeftJoystick = deviceInstance[iNumberFound].InstanceGuid.ToString();
                        mainMenuForm.StartRightDiggingFrom(false);
                        // Closing this form also stops and releases the timer.
                        DisposeAndClose();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The timer is stopped and its handler removed first, so no tick fires on a form being
        /// torn down.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Enabled = false;
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
                windowsFormsTimer.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }

            if (BackButton != null)
            { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// Returns to the main menu without recording a joystick.
        /// </summary>
        private void BackButton_Pressed(Object sender, EventArgs e)
        {
            this.Enabled = false;
            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
            DisposeAndClose();
        }
        #endregion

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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "MoveJoystickForm";
            this.Text = "MoveJoystickForm";
            this.ResumeLayout(false);
        }
    }
}
