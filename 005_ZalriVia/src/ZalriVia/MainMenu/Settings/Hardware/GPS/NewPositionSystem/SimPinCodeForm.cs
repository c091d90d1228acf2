/*
 * Prompts for the rover modem's SIM PIN or PUK on an on-screen calculator and sends the entered
 * code to the rover. The sequence has two steps. In FirstPart the prompt follows the rover's
 * current authentication state. When that state asks for a PUK, Next opens a new instance in the
 * SimWhenPuk step, carrying the PUK in pukString, and that step asks for a PIN. Sending runs on
 * the thread pool in CheckPinOrPuk while StartWait and StopWait bracket the wait, and pinCodeStat
 * is the state that the UI thread and that worker share. winComeFrom decides the exit: the
 * position systems screens, the main menu, or the wizard's nextForm.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.GnssPositioning;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.Settings.Hardware.GPS;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    internal class SimPinCodeForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;

        private PictureBoxButton SaveButton;
        private Calculator calculator;

        /// <summary>
        /// Origin of this form; both Back and a successful entry use it to decide where to go.
        /// </summary>
        private WindowComeFrom winComeFrom;
        /// <summary>
        /// PUK carried over from the FirstPart step; CheckPinOrPuk sends it together with the new
        /// PIN.
        /// </summary>
        private string pukString;
        private WhereInSequence whereInSequence;
        /// <summary>
        /// Form shown for the wizard origin, and passed on unchanged to the SimWhenPuk instance.
        /// </summary>
        private ZalriViaForm nextForm;

        /// <summary>
        /// Read from the rover in DrawText and read again after each send in CheckPinOrPuk;
        /// NextButton_Pressed branches on it.
        /// </summary>
        private SimPinAuthentication pinCodeStat;

        private IContainer components;

        /// <summary>
        /// The three screens that can open this form.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum WindowComeFrom { PosSystemsForm, MainMenuForm, PosSysWizard }

        /// <summary>
        /// FirstPart enters the code the SIM currently asks for; SimWhenPuk enters the PIN that
        /// goes with a PUK entered before.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum WhereInSequence { FirstPart, SimWhenPuk }


        /// <summary>
        /// Everything that the setup and DrawText read is stored before AddControlsAndCreateObjects
        /// runs.
        /// </summary>
        internal SimPinCodeForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom winComeFromIncoming, WhereInSequence whereInSequence,
            string pukString, ZalriViaForm nextForm)
        {
            InitializeComponent();
            this.nextForm = nextForm;
            this.whereInSequence = whereInSequence;
            this.pukString = pukString;
            mainMenuForm = mainMenuFormIncoming;
            winComeFrom = winComeFromIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            DrawText();
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            BackButton.Pressed += BackButton_Pressed;
            SaveButton.Pressed += NextButton_Pressed;
            calculator = mainMenuForm.gmc.calculatorMet.GetSerialCalculator(this);
        }

        private void DrawText()
        {
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // Refreshed on each draw, so after ResetWindow the prompt matches the state the rover
            // now reports.
            pinCodeStat = mainMenuForm.GnssController.rover.SimPinAuthentication;
            SimPinAuthenticationCounters remaining = new SimPinAuthenticationCounters();
            // If the attempts query throws, the newly constructed counters are shown instead and
            // the prompt is still drawn.
            try
            {
                remaining = mainMenuForm.GnssController.rover.GetSimPinAuthenticationRemainingAttempts();
            }
            catch
            {
            }
            string simNumber = mainMenuForm.GnssController.rover.SimNumber;

            switch (whereInSequence)
            {
                case WhereInSequence.FirstPart:

                    // Any other state (Ready, Unknown) draws no prompt text in this
                    // pass.
                    if (pinCodeStat == SimPinAuthentication.SimPin)
                    {
                        // Builds the label, a newline, the remaining count and then the SIM
                        // number, e.g. "<SIM PIN>\n<Remaining attempts> 3\n\n<SIM number>:
                        // <number>". The PIN2 and PUK2 variants append "2" to the label, and the
                        // PUK variants show the Puk counter.
                        mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Cellular_SIMPin + "\n" + mainMenuForm.allTextStrings.Cellular_RemainingAttempts + " " + remaining.Pin.ToString() + "\n\n" + mainMenuForm.allTextStrings.Cellular_SIMNumber + ": " + simNumber, Graphics_ZalriViaForm);
                    }
                    else if (pinCodeStat == SimPinAuthentication.SimPin2)
                        mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Cellular_SIMPin + "2\n" + mainMenuForm.allTextStrings.Cellular_RemainingAttempts + " " + remaining.Pin.ToString() + "\n\n" + mainMenuForm.allTextStrings.Cellular_SIMNumber + ": " + simNumber, Graphics_ZalriViaForm);
                    else if (pinCodeStat == SimPinAuthentication.SimPuk)
                        mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Cellular_SIMPuk + "\n" + mainMenuForm.allTextStrings.Cellular_RemainingAttempts + " " + remaining.Puk.ToString() + "\n\n" + mainMenuForm.allTextStrings.Cellular_SIMNumber + ": " + simNumber, Graphics_ZalriViaForm);
                    else if (pinCodeStat == SimPinAuthentication.SimPuk2)
                        mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Cellular_SIMPuk + "2\n" + mainMenuForm.allTextStrings.Cellular_RemainingAttempts + " " + remaining.Puk.ToString() + "\n\n" + mainMenuForm.allTextStrings.Cellular_SIMNumber + ": " + simNumber, Graphics_ZalriViaForm);

                    break;
                // Shows only the PIN label and the SIM number; no attempt count is given in this
                // step.
                case WhereInSequence.SimWhenPuk:
                    mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Cellular_SIMPin + "\n\n" + mainMenuForm.allTextStrings.Cellular_SIMNumber + ": " + simNumber, Graphics_ZalriViaForm);
                    break;
            }
        }

        /// <summary>
        /// Runs on a thread pool thread; stateInfo is there only to match the WaitCallback
        /// signature.
        /// </summary>
        internal void CheckPinOrPuk(object stateInfo)
        {
            if (UsefulBoolMethods.SendPin(pinCodeStat))
            {
                try
                {
                    // A rejected code raises SimPinAuthenticationException, which is swallowed
                    // here. The re-read state below is the only result that is used.
                    mainMenuForm.GnssController.rover.SetSimPinAuthentication(calculator.Text);
                }
                catch (SimPinAuthenticationException)
                {
                }
            }
            else
            {
                try
                {
                    // PIN/PUK path: the calculator text, which is the PIN from this step, goes
                    // first and the PUK from the first step second.
                    mainMenuForm.GnssController.rover.SetSimPinAuthentication(calculator.Text, pukString);
                }
                catch (SimPinAuthenticationException)
                {
                }
            }

            // This re-read state decides the outcome, whether the call above threw or not.
            pinCodeStat = mainMenuForm.GnssController.rover.SimPinAuthentication;

            if (pinCodeStat == SimPinAuthentication.Ready)
            {
                // Reapplies the GPS settings once the SIM is unlocked.
                mainMenuForm.GnssController.SetSettingsGPS(false, true);
            }

            // Always called, on success or failure, so the wait started in NextButton_Pressed
            // always ends.
            StopWait(true, mainMenuForm.allTextStrings.Navigation_Setup + " " + mainMenuForm.allTextStrings.Navigation_OK);
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Keeps further presses from starting a second check while this one is handled.
            Enabled = false;
            bool bInputOk = false;
            
            // FirstPart with a PUK request checks PUK format only. Any other FirstPart state apart
            // from SimPin (SimPin2, SimPuk2, Ready, Unknown) leaves bInputOk false and ends at the
            // PINWRONG error form.
            if (pinCodeStat == SimPinAuthentication.SimPuk && whereInSequence == WhereInSequence.FirstPart)
            {
                bInputOk = UsefulBoolMethods.IsPUKOK(calculator.Text);
            }
            else if (pinCodeStat == SimPinAuthentication.SimPin || whereInSequence == WhereInSequence.SimWhenPuk)
            {
                // The SimWhenPuk step always takes this branch, whatever the SIM state.
                bInputOk = UsefulBoolMethods.IsPinOK(calculator.Text);
                // The entered PIN is kept in memory and written for the currently selected
                // positioning system.
                mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.PinCode = calculator.Text;
                mainMenuForm.ex.WriteSimPin(mainMenuForm.ex.ReadCurrentPositioningSystem(), calculator.Text);
            }
            if (bInputOk)
            {
                // Empty text skips sending but still reaches the state check below.
                if (calculator.Text != "")
                {
                    // PIN states are sent at once. Any other state sends at once only in the
                    // SimWhenPuk step; in FirstPart a second step is opened instead.
                    switch (pinCodeStat)
                    {
                        case SimPinAuthentication.SimPin:
                        case SimPinAuthentication.SimPin2:
                            ThreadPool.QueueUserWorkItem(CheckPinOrPuk);
                            StartWait(mainMenuForm.allTextStrings.Navigation_Setup + " " + mainMenuForm.allTextStrings.GPS_GPS);
                            break;
                        default:
                            if (whereInSequence == WhereInSequence.FirstPart)
                            {
                                // The calculator text becomes pukString of the new instance, and
                                // nextForm is carried over so the wizard exit still works.
                                SimPinCodeForm fireWall = new SimPinCodeForm(mainMenuForm, winComeFrom, WhereInSequence.SimWhenPuk, calculator.Text, nextForm);
                                fireWall.Visible = true;
                                fireWall.Activate();
                                DisposeAndClose();
                                // Returns at once because this form is already disposed and must
                                // not reach the state check below.
                                return;
                            }
                            else
                            {
                                ThreadPool.QueueUserWorkItem(CheckPinOrPuk);
                                StartWait(mainMenuForm.allTextStrings.Navigation_Setup + " " + mainMenuForm.allTextStrings.GPS_GPS);
                            }
                            break;
                    }
                }

                // Checks pinCodeStat as it is held at this point to decide whether to leave or to
                // report an error.
                if (UsefulBoolMethods.IsPinOK(pinCodeStat))
                {
                    switch (winComeFrom)
                    {
                        case WindowComeFrom.PosSystemsForm:

                            // A successful entry from the position systems list goes on to
                            // EnterPositionSystemForm with 0; Back goes to PositionSystemsForm
                            // instead.
                            EnterPositionSystemForm positionSystemsFormFireWall = new EnterPositionSystemForm(mainMenuForm, 0);
                            positionSystemsFormFireWall.Visible = true;
                            positionSystemsFormFireWall.Activate();
                            DisposeAndClose();
                            break;
                        case WindowComeFrom.MainMenuForm:
                            mainMenuForm.Visible = true;
                            mainMenuForm.Enabled = true;
                            DisposeAndClose();
                            break;
                        case WindowComeFrom.PosSysWizard:
                            nextForm.Visible = true;
                            nextForm.Activate();
                            DisposeAndClose();
                            break;
                    }
                }
                else
                {
                    // Maps the current SIM state to the matching error; any state not listed keeps
                    // PINWRONG.
                    ErrorState err = ErrorState.PINWRONG;
                    switch (pinCodeStat)
                    {
                        case SimPinAuthentication.Unknown:
                        case SimPinAuthentication.SimPin:
                            err = ErrorState.PINWRONG;
                            break;
                        case SimPinAuthentication.SimPin2:
                            err = ErrorState.PIN2WRONG;
                            break;
                        case SimPinAuthentication.SimPuk:
                            err = ErrorState.PUKWRONG;
                            break;
                        case SimPinAuthentication.SimPuk2:
                            err = ErrorState.PUK2WRONG;
                            break;
                    }
                    GeneralErrorForm generalFireWall = new GeneralErrorForm(this, err);
                    generalFireWall.Visible = true;
                    generalFireWall.Activate();
                    Visible = false;
                    // Redraws the form for another try; the form stays hidden while the error form
                    // is shown.
                    ResetWindow();
                }
            }
            else
            {
                GeneralErrorForm generalFireWall = new GeneralErrorForm(this, ErrorState.PINWRONG);
                generalFireWall.Visible = true;
                generalFireWall.Activate();
                Visible = false;
            }
        }



        /// <summary>
        /// Redraws the background before the text so the old prompt is painted over.
        /// </summary>
        private void ResetWindow()
        {
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            DrawText();
            // Set after DrawText, so the prompt just drawn still follows the old step, while the
            // next press is handled as FirstPart.
            whereInSequence = WhereInSequence.FirstPart;
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Returns to the origin without sending anything to the rover.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (winComeFrom)
            {
                case WindowComeFrom.PosSystemsForm:
                    PositionSystemsForm positionSystemsFormFireWall = new PositionSystemsForm(mainMenuForm);
                    positionSystemsFormFireWall.Visible = true;
                    positionSystemsFormFireWall.Activate();
                    DisposeAndClose();
                    break;
                case WindowComeFrom.MainMenuForm:
                    mainMenuForm.Visible = true;
                    mainMenuForm.Enabled = true;
                    DisposeAndClose();
                    break;
                case WindowComeFrom.PosSysWizard:
                    nextForm.Visible = true;
                    nextForm.Activate();
                    DisposeAndClose();
                    break;
            }
        }

        /// <summary>
        /// Handlers are removed before the buttons are disposed; the calculator is disposed before
        /// the form closes.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (SaveButton != null)
            {
                SaveButton.Pressed -= new EventHandler(NextButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (SaveButton != null)
            {
                SaveButton.Dispose();
            }

            if (calculator != null)
            {
                calculator.Dispose();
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

        /// <summary>
        /// Lays the form out at a 96 dpi baseline with a 638x455 client area and scales it by DPI.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "ChooseTypeOfZalriViaWorkForm";
            Text = "ChooseTypeOfZalriViaWorkForm";
            ResumeLayout(false);
        }
    }
}
