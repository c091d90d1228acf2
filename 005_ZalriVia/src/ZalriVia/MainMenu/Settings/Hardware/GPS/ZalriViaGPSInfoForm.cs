/*
 * Shows a live status page for the GNSS rover as a two-column list: the left column holds fixed
 * labels and the right column is refilled from the rover every two seconds. A Windows Forms timer
 * tick detaches its own handler and queues work on the thread pool. That work marshals back to the
 * UI thread with Invoke, refills the right column through SetItemsSecond, redraws the list and
 * reattaches the tick handler unless closing has begun. The row order built in
 * AddControlsAndCreateObjects must match the fixed indexes SetItemsSecond writes to. Closing sets
 * bEndDrawing, stops the timer and waits for bFinishedDrawing before disposing controls.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.GnssPositioning;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Settings.Hardware.GPS.GPSSystemsInfo;
using TorlaLin.Text;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class ZalriViaGPSInfoForm : ZalriViaForm
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ZalriViaGPSInfoForm" /> class.
        /// </summary>
        /// <param name="mainMenuFormIncoming">The main menu form incoming.</param>
        /// <param name="posStructIncoming">struct for position system</param>
        internal ZalriViaGPSInfoForm(MainMenuForm mainMenuFormIncoming, PositionSystemStruct posStructIncoming)
        {
            // The designer setup runs first, and mainMenuForm and posStruct are assigned before
            // AddControlsAndCreateObjects because that method reads mainMenuForm at once.
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.posStruct = posStructIncoming;
            //add controls and create objects
            this.AddControlsAndCreateObjects();
        }
        #endregion

        #region access variables

        private PictureBoxButton BackButton;

        private PositionSystemStruct posStruct;
        private bool bFinished = true;
        /// <summary>
        /// False only while upDateListBox is refilling and redrawing; DisposeAndClose waits for it
        /// to be true again before disposing controls.
        /// </summary>
        private bool bFinishedDrawing = true;

        private System.Windows.Forms.Timer windowsFormsTimer;

        /// <summary>
        /// The list box
        /// </summary>
        private TwoColumnListBox listBox; // Create listbox control
        /// <summary>
        /// Last result of the internet and RAS check, shown in row 3. It starts true, but the first
        /// SetItemsSecond call replaces it.
        /// </summary>
        private bool bConnected = true;

        /// <summary>
        /// The counter that determines if the connection to internet is checked.
        /// </summary>
        private int iConnectedCounter;

        /// <summary>
        /// Set by DisposeAndClose so that a refresh finishing afterwards does not reattach the tick
        /// handler.
        /// </summary>
        private bool bEndDrawing;
        #endregion

        #region AddControlsAndCreateObjects
        public override void AddControlsAndCreateObjects()
        {
            // ReSharper disable once PossibleNullReferenceException
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Rows are addressed by index later, so the order below fixes the layout: 0 provider,
            // 1 signal, 2 network technology, 3 internet, 4 power, 5 UPS battery, 6 operator, 7
            // temperature, 8 serial number, 9 UHF or NTRIP, 10 phone number, 11 and 12 SIM number,
            // 13 processor load, 14 uptime. Each AddItem is paired with an AddItemSecondColum so
            // both columns keep the same length.
            this.listBox = new TwoColumnListBox(this, this.mainMenuForm);
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Cellular_ServiceProvider);
            this.listBox.AddItemSecondColum("");
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Cellular_PhoneSignal);
            this.listBox.AddItemSecondColum("");
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_Cellular_Network);
            this.listBox.AddItemSecondColum("");
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Cellular_Internet);
            this.listBox.AddItemSecondColum("");
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_PowerSupply);
            this.listBox.AddItemSecondColum("");
            this.listBox.AddItem("UPS " + this.mainMenuForm.allTextStrings.Sensor_Battery);
            this.listBox.AddItemSecondColum("");
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Cellular_NetworkOperator);
            this.listBox.AddItemSecondColum("");
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Sensor_Temperature);
            this.listBox.AddItemSecondColum("");
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Sensor_SerialNumber);
            this.listBox.AddItemSecondColum("");
            // Row 9 depends on the correction source. A value of 0 shows UHF radio strength, which
            // SetItemsSecond refreshes; any other value shows the current NTRIP caster, read once
            // here from the current navigation setup and not refreshed later.
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == 0) // only cpos
            {
                this.listBox.AddItem("UHF " + this.mainMenuForm.allTextStrings.Sensor_SignalStrength);
                this.listBox.AddItemSecondColum("");
            }
            else
            {
                this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_NTRIP + " " + this.mainMenuForm.allTextStrings.Cellular_Caster.ToLower());
                this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadCurrentCaster(this.mainMenuForm.ex.ReadCurrentNavigationSetup()));

            }
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Cellular_PhoneNumber);
            this.listBox.AddItemSecondColum("");
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Cellular_SIMNumber);
            this.listBox.AddItemSecondColum("");
            // This label-less row 12 takes the part of the SIM number past its tenth character.
            this.listBox.AddItem("");
            this.listBox.AddItemSecondColum("");
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_ProcessorLoad);
            this.listBox.AddItemSecondColum("");
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_UpTime);
            this.listBox.AddItemSecondColum("");
            // Fills the right column once before the first draw, so the page does not open blank
            // for two seconds; this also runs the first internet check.
            this.SetItemsSecond();
            // The SIM-choice row is appended last, as row 15, when the rover supports two SIM
            // cards. It is filled only here and is not touched by SetItemsSecond.
            if (UsefulBoolMethods.HasTwoSimcardOpportunities(mainMenuForm.GnssController.rover))
            {
                listBox.AddItem(AllTextStrings_NotNeedingTranslation.SIM);
                listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetString(mainMenuForm.GnssController.rover.SimActive));
            }
            this.listBox.DrawListBox();
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
            //Back Button 
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;


            // The timer is started only after every control it updates has been created.
            this.windowsFormsTimer = new System.Windows.Forms.Timer { Interval = 2000 };
            this.windowsFormsTimer.Tick += this.windowsFormsTimer_Tick;
            this.windowsFormsTimer.Enabled = true;
            this.mainMenuForm.gpsInformation.LogGPSData = true;
        }

        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            // Detaching here stops further ticks from queueing more work until this refresh ends;
            // the timer itself keeps running.
            this.windowsFormsTimer.Tick -= this.windowsFormsTimer_Tick;
            ThreadPool.QueueUserWorkItem(this.ToDoWhenDrawing);
        }

        /// <summary>
        /// Runs on a thread pool thread and blocks in Invoke until the UI thread has done the
        /// refresh. Invoke throws ObjectDisposedException if the form was disposed after the work
        /// was queued, and that case is ignored.
        /// </summary>
        private void ToDoWhenDrawing(object obj)
        {
            try
            {
                this.Invoke((ThreadStart) (() =>
                {
                    if (this.bFinished)
                    {
                        this.bFinished = false;
                        this.ToDoWhenDataReceived();
                        this.bFinished = true;
                    }
                }));
            }
            catch (ObjectDisposedException)
            {
            }

        }

        /// <summary>
        /// Refreshes the list and, unless closing has begun, reattaches the tick handler so the
        /// next tick two seconds later starts another cycle.
        /// </summary>
        private void ToDoWhenDataReceived()
        {
            this.upDateListBox();
            if (!this.bEndDrawing)
            {
                this.windowsFormsTimer.Tick += this.windowsFormsTimer_Tick;
            }
        }
        /// <summary>
        /// Called from code already on the UI thread, where Invoke runs the delegate straight away.
        /// The flag is cleared around the update so DisposeAndClose can wait on it.
        /// </summary>
        private void upDateListBox()
        {
            if (this.bFinishedDrawing)
            {
                this.bFinishedDrawing = false;
                this.Invoke((ThreadStart) (() =>
                {
                    this.SetItemsSecond();
                    this.listBox.DrawListBox();
                    this.bFinishedDrawing = true;
                }));
            }
        }
        #endregion

        #region Get Methods

        /// <summary>
        /// Sets the items second.
        /// </summary>
        private void SetItemsSecond()
        {
            // Each index below must match the row order built in AddControlsAndCreateObjects;
            // writing to a different index fills the wrong label.
            this.listBox.ChangeItemSecondColumn(0,
                this.mainMenuForm.GnssController.rover.GetCellularServiceProviderName());
            // The raw received strength is converted to double, turned into a percentage by a
            // helper, then shown with a percent sign.
            this.listBox.ChangeItemSecondColumn(1,
                UsefulMathMethods.GetPercentageSignalStrengthBatteryZalriViaGNSS(
                    Convert.ToDouble(this.mainMenuForm.GnssController.rover
                    .GetCellularReceivedSignalStrength())) + @"%");
            CellularPacketSwitchedStatusIndication umtsPacket = 
                this.mainMenuForm.GnssController.rover.GetCellularPacketSwitchedStatusIndication();
            string sNetworkTechnology = GnssRover.MobileNetworkTechnologyName[umtsPacket];
            this.listBox.ChangeItemSecondColumn(2, sNetworkTechnology);
            // The internet check runs only when the counter is 0. The counter then climbs from 1
            // to 21 and is reset to 0 on passing 20, so the check runs on every 21st refresh,
            // about every 42 seconds at the 2000 ms interval. Row 3 shows the cached result in
            // between.
            if (this.iConnectedCounter == 0)
            {
                this.bConnected = mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS();
                this.iConnectedCounter++;
            }
            else
            {
                this.iConnectedCounter++;
                if (this.iConnectedCounter > 20)
                {
                    this.iConnectedCounter = 0;
                }
            }
            if (this.bConnected == true)
            {
                this.listBox.ChangeItemSecondColumn(3, this.mainMenuForm.allTextStrings.Navigation_Yes);
            }
            else
            {
                this.listBox.ChangeItemSecondColumn(3, this.mainMenuForm.allTextStrings.Navigation_No);
            }
            if (this.mainMenuForm.GnssController.rover.GetPowerGood())
            {
                this.listBox.ChangeItemSecondColumn(4, this.mainMenuForm.allTextStrings.Navigation_OK);
            }
            else
            {
                this.listBox.ChangeItemSecondColumn(4, this.mainMenuForm.allTextStrings.Digging_Off);
            }

            // Voltage is rounded to one decimal, so 12.46 becomes 12.5 and is shown as 12.5V, with
            // the full-battery text in front when BatteryFull is set.
            GnssRoverBatteryStatus batteryStatus = this.mainMenuForm.GnssController.rover.GetBatteryStatus();
            if (batteryStatus.BatteryFull)
            {
                this.listBox.ChangeItemSecondColumn(5, this.mainMenuForm.allTextStrings.GPS_Full + "(" +
                    Math.Round((double)this.mainMenuForm.GnssController.rover.GetBatteryStatus().BatteryVoltage, 1) + "V)");
            }
            else
            {
                this.listBox.ChangeItemSecondColumn(5,
                    Math.Round((double)this.mainMenuForm.GnssController.rover.GetBatteryStatus().BatteryVoltage, 1) + "V");
            }
            this.listBox.ChangeItemSecondColumn(6, this.mainMenuForm.GnssController.rover.GetCellularOperatorName());
            // F0 drops the decimals, so 41.6 shows as 42, followed by the degree text and C.
            this.listBox.ChangeItemSecondColumn(7,
                this.mainMenuForm.GnssController.rover.GetTemperatures().GnssReceiver.ToString("F0") +
                AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres + @" C");
            this.listBox.ChangeItemSecondColumn(8,
                this.mainMenuForm.GnssController.rover.Components[GnssRoverComponent.Motherboard].SerialNumber);
            // With correction source 0, row 9 gets the UHF strength in dBm. Otherwise row 9 keeps
            // the caster text and row 10 gets the first own phone number. First requires
            // SimOwnPhoneNumbers to hold at least one entry.
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == 0) // only cpos
            {
                this.listBox.ChangeItemSecondColumn(9,
                    this.mainMenuForm.GnssController.rover.GetUhfRadioReceivedSignalStrength() + @" dBm");

            }
            else
            {
                this.listBox.ChangeItemSecondColumn(10,
                    System.Linq.Enumerable.First(this.mainMenuForm.GnssController.rover.SimOwnPhoneNumbers));
            }
            string sRoverCardNumber = this.mainMenuForm.GnssController.rover.SimNumber;
            string sRoverCardNumberPart1 = "";
            string sRoverCardNumberPart2 = "";
            // The SIM number is split across rows 11 and 12 at ten characters. A 19-character
            // number gives 10 characters in row 11 and 9 in row 12, while a number of 10 or fewer
            // characters goes wholly into row 11 and row 12 is blanked.
            if (sRoverCardNumber.Length > 10)
            {
                sRoverCardNumberPart1 = sRoverCardNumber.Substring(0, 10);
                sRoverCardNumberPart2 = sRoverCardNumber.Substring(10, sRoverCardNumber.Length - 10);
            }
            else
            {
                sRoverCardNumberPart1 = sRoverCardNumber;
                sRoverCardNumberPart2 = "";
            }
            // Both correction-source branches, here and in the next block, end with the phone
            // number in row 10 and the SIM halves in rows 11 and 12.
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == 0)
            {
                this.listBox.ChangeItemSecondColumn(10,
                    System.Linq.Enumerable.First(this.mainMenuForm.GnssController.rover.SimOwnPhoneNumbers));
            }
            else
            {
                this.listBox.ChangeItemSecondColumn(11, sRoverCardNumberPart1);
                this.listBox.ChangeItemSecondColumn(12, sRoverCardNumberPart2);
            }
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == 0)
            {
                this.listBox.ChangeItemSecondColumn(11, sRoverCardNumberPart1);
                this.listBox.ChangeItemSecondColumn(12, sRoverCardNumberPart2);
            }
            // p0 formats the load fraction as a whole percent, so 0.374 shows as about 37 %, with
            // spacing following the current culture.
            this.listBox.ChangeItemSecondColumn(13,
                this.mainMenuForm.GnssController.rover.GetGnssProcessorLoad().ToString("p0"));
            this.listBox.ChangeItemSecondColumn(14,
                this.mainMenuForm.GnssController.rover.GetGnssUptime().ToString());
        }
        #endregion

        #region button methods

        /// <summary>
        /// Handles the Pressed event of the BackButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The info form is shown before this form closes, so a window is always visible.
            PositionSystemInfoForm positionSystemInfoForm = new PositionSystemInfoForm(this.mainMenuForm);
            positionSystemInfoForm.Visible = true;
            positionSystemInfoForm.Activate();
            this.DisposeAndClose();
        }
        #endregion

        #region Clean up

        /// <summary>
        /// Disposes and closes this instance.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Set first so that a refresh still in flight does not reattach the tick handler after
            // it is removed below.
            this.bEndDrawing = true;
            if (this.windowsFormsTimer != null)
            {
                this.windowsFormsTimer.Tick -= this.windowsFormsTimer_Tick;
            }

            this.windowsFormsTimer.Enabled = false;

            // Busy-waits on the UI thread until the flag shows that no list refresh is in
            // progress, so controls are not disposed mid-draw.
            do
            {
                //wait to dispose until it is finished drawing.
            } while (!this.bFinishedDrawing);

            // Handlers are detached before the buttons are disposed.
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.windowsFormsTimer != null)
            {
                this.windowsFormsTimer.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Dispose()

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the form's own controls are released
            // in DisposeAndClose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ZalriViaGPSInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ZalriViaGPSInfoForm";
            this.Text = " ZalriViaGPSInfoForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
