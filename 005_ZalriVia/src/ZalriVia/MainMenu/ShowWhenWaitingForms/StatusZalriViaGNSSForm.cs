/*
 * Shows a waiting screen while the GNSS controller starts up, polling its status on each timer
 * tick and drawing the inherited sText lines with a trailing run of dots held in sTextToAdd. When
 * the status changes, the line for the step that just ended gets a result suffix and a line for
 * the new step is appended. While the status stays the same, dots are added. Error statuses
 * replace the lines with an error message and call SetOkButtonVisibleAndStopTimer. After success
 * the form closes itself a few ticks later, and the OK button opens SimPinCodeForm when the status
 * is PinError.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.MainMenu.ShowWhenWaitingForms
{       
    /// <summary>
    ///    A StatusZalriViaGNSSForm form.
    /// </summary>
    internal class StatusZalriViaGNSSForm : StatusForm
    {
        /// <summary>
        /// Status seen on the previous tick, compared with the controller's current status to tell
        /// a step change from a repeat; starts at the enum's default value.
        /// </summary>
        private ZalriVia.GNSS.GNSSController.Status previousStatus;
        /// <summary>
        /// Counts unchanged ticks spent in FinishedSuccesfully; once it passes 10 the form closes.
        /// </summary>
        private int iOkCOunter;
        /// <summary>
        /// Ticks since the last status change or the last dot reset; drives how long the dot run
        /// grows before it wraps.
        /// </summary>
        private int iSameCounter = 0;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Adds nothing to StatusForm's construction; the text lines are set up later in
        /// InitaliseAdditionalHere.
        /// </summary>
        internal StatusZalriViaGNSSForm(MainMenuForm mainMenuFormIncoming, TorlaLin.Forms.ZalriViaForm formToGoToIncoming)
            : base(mainMenuFormIncoming, formToGoToIncoming)
        {
        }

        /// <summary>
        /// Appends the first line, Cellular_Connecting plus GPS_GPS, and draws it with no dots; the
        /// first status change later adds a result suffix to this line.
        /// </summary>
        internal override void InitaliseAdditionalHere()
        {
            sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.GPS_GPS);
            mainMenuForm.gmc.drawStringMet.DrawStatusUpdateText(sText, "", Graphics_ZalriViaForm);
        }

        internal override void OnTimerTick()
        {
            // Set only in the success branch, and acted on after _bDrawingFinished is restored and
            // the picture refreshed.
            bool bShouldCloseForm = false;
            if (_bDrawingFinished && !bShouldCloseForm)
            { 
                // Cleared while this tick draws so that a tick arriving mid-draw skips all work;
                // restored at the end of the block.
                _bDrawingFinished = false;
                if (previousStatus == mainMenuForm.GnssController.status)
                {
                    if (previousStatus == ZalriVia.GNSS.GNSSController.Status.FinishedSuccesfully)
                    {
                        // Background is redrawn first so the previous text and dots are painted
                        // over rather than overlaid.
                        mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        iOkCOunter = iOkCOunter + 1;
                        mainMenuForm.gmc.drawStringMet.DrawStatusUpdateText(sText, sTextToAdd, Graphics_ZalriViaForm);
                        iOkCOunter = iOkCOunter + 1;
                        // The counter rises by two per tick, so from 0 it reads 2, 4, … 12 and
                        // passes 10 on the sixth unchanged success tick.
                        if (iOkCOunter > 10)
                        {
                         bShouldCloseForm=true;
                        }
                    }
                    else
                    {
                        iSameCounter = iSameCounter + 1;
                        // Trace after a change, starting from 0 and "": ticks 1 to 25 each add one
                        // dot, giving 1 to 25 dots; on tick 26 the counter resets, the dots are
                        // removed and one dot is added, so the run cycles from 1 to 25 dots.
                        if (iSameCounter > 25)
                        {
                            iSameCounter = 0;
                            // Background is only redrawn on the wrap, since a growing dot run
                            // otherwise just paints over itself.
                            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                            sTextToAdd = sTextToAdd.Replace(".", "");
                        }
                        sTextToAdd += ".";
                        mainMenuForm.gmc.drawStringMet.DrawStatusUpdateText(sText, sTextToAdd, Graphics_ZalriViaForm);
                        // For an error status CheckIfSettingsValid empties sText and returns
                        // false; UpdateStrings then adds the error lines again, so repeated error
                        // ticks rebuild one message instead of stacking copies.
                        if (CheckIfSettingsValid() == false)
                        {
                            UpdateStrings();
                            PictureBox_ZalriViaForm.Refresh();
                        }
                    }
                }
                else
                {
                    // A new step restarts the dot animation from nothing.
                    iSameCounter = 0;
                    sTextToAdd = "";                   
                    // sText can be empty after CheckIfSettingsValid cleared it, and indexing
                    // Length - 1 on an empty array would throw.
                    if (sText.Length > 0)
                    {
                        // The last line belongs to the step that just ended, previousStatus, so
                        // that step's outcome is appended to it.
                        if (previousStatus == ZalriVia.GNSS.GNSSController.Status.ConnectingDPOffice)
                        {
                            if (mainMenuForm.GnssController.IsConnectedToZalriViaOffice)
                            {                      
                                sText[sText.Length - 1] += " " + mainMenuForm.allTextStrings.Navigation_OK;
                            }
                            else
                            {
                                // When not connected, the line gets Digging_DoNotChangeColor
                                // followed by Navigation_No.
                                sText[sText.Length - 1] += " " + mainMenuForm.allTextStrings.Digging_DoNotChangeColor+" "+mainMenuForm.allTextStrings.Navigation_No;
                            }
                        }
                        else if (previousStatus == ZalriVia.GNSS.GNSSController.Status.EstablishingInternet)
                        {                   
                            // Internet access is checked again now instead of being inferred from
                            // the new status.
                            if (UsefulBoolMethods.IsInternetConnected())
                            {                        
                                sText[sText.Length - 1] += " " + mainMenuForm.allTextStrings.Navigation_OK;
                            }
                            else
                            {
                                sText[sText.Length - 1] += " " + mainMenuForm.allTextStrings.Sensor_NoContactSensor;
                            }
                        }
                        else
                        {                 
                            // Any other step is marked OK just because the controller moved past
                            // it.
                            sText[sText.Length - 1] += " " + mainMenuForm.allTextStrings.Navigation_OK;
                        }
                    }                    
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

                    // The return value is ignored; the call matters for its side effects. On an
                    // error it clears sText and calls SetOkButtonVisibleAndStopTimer, and on
                    // FinishedSuccesfully it appends the setup-OK line. UpdateStrings then appends
                    // the new status's line, for example Connecting plus Cellular_Caster for
                    // ContactingNtrip.
                    CheckIfSettingsValid();
                    UpdateStrings();
                }
                // Recorded after both branches so the next tick compares against the status
                // handled here.
                previousStatus = mainMenuForm.GnssController.status;

                PictureBox_ZalriViaForm.Refresh();
                _bDrawingFinished = true;
                if (bShouldCloseForm)
                {
                    // Closing comes last, after the final frame has been drawn and the flag
                    // restored.
                    DisposeAndClose();
                }
            }
        }
        /// <summary>
        /// Appends the line or lines for the current status to sText and redraws without dots.
        /// RoverNotFound adds three lines, and the other listed statuses add one each.
        /// FinishedSuccesfully and any unlisted status add nothing and only redraw.
        /// </summary>
        private void UpdateStrings()
        {
            switch (mainMenuForm.GnssController.status)
            {
                case ZalriVia.GNSS.GNSSController.Status.RoverNotFound:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.GPS_NoContact);
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.GPS_CheckCableConnection);
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.GPS_RestartGNSS);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.SimError:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.GPS_SimMalfuction);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.SimRemoved:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.GPS_SimMissing);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.UnknownFirmware:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.GNSS_UpgradeZalriViaSoftwareNeeded);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.UmtsSimNotLocked:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.GPS_SimReaderNotLocked);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.CasterAutenthicationNotSuccesful:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.Cellular_MountpointUserNameOrPasswordWrong);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.FailedToStartNtrip:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.Cellular_ThisFailed + ": " +
                        mainMenuForm.allTextStrings.Cellular_Caster);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.StartupFailed:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.GPS_DPGNSS_HardwareFailure);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.RoverBoardFailed:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.GPS_GPS +" "+mainMenuForm.allTextStrings.GPS_DPGNSS_HardwareFailure);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.CellPhoneFailed:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.Cellular_CellPhone + " " + mainMenuForm.allTextStrings.GPS_DPGNSS_HardwareFailure);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.ApnFailed:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.Cellular_APN + " " + mainMenuForm.allTextStrings.GPS_DPGNSS_HardwareFailure);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.Default:
                    // For Default, shows the controller's InitializationResult key and value on
                    // two lines separated by a newline.
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.GnssController.InitializationResult.Key.ToString() + "\n" + mainMenuForm.GnssController.InitializationResult.Value.ToString());
                    break;
                case ZalriVia.GNSS.GNSSController.Status.RadioFailed:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.GPS_Radio+" "+mainMenuForm.allTextStrings.GPS_DPGNSS_HardwareFailure);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.PinError:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.Cellular_SIMPinWrong);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.NoInternetConnection:   
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.Navigation_None + " " + mainMenuForm.allTextStrings.Cellular_Internet);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.SearchingForNetworkAfterFinish:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, 
                        mainMenuForm.allTextStrings.Project_Searching + " " + mainMenuForm.allTextStrings.Cellular_NetworkOperator);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.NotRegistredOnNetwork:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.Navigation_None + " " +
                        mainMenuForm.allTextStrings.Cellular_NetworkOperator);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.NetworkRegistrationDenied:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.Cellular_Network + " " +
                        mainMenuForm.allTextStrings.Cellular_Denied);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.DriverError:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.GPS_DriversMissing);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.ContactingNtrip:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_Caster);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.ConnectingDPOffice:
                    // The office name is written in as a literal rather than taken from
                    // allTextStrings.
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.Cellular_Connecting + " " + "ZalriViaOffice");
                    break;
                case ZalriVia.GNSS.GNSSController.Status.ContactWithGPSSettingSetting:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.GPS_GPSSetup);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.EstalishingBaszenlaLorSettings:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.GPS_BaszenlaLor + " "+mainMenuForm.allTextStrings.Navigation_Setup);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.EstablishingInternet:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_Internet);
                    break;
                case ZalriVia.GNSS.GNSSController.Status.SearchingForNetwork:
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_NetworkOperator);
                    break;
            }
            mainMenuForm.gmc.drawStringMet.DrawStatusUpdateText(sText, "", Graphics_ZalriViaForm);
        }

        /// <summary>
        /// Returns false for the listed error statuses and true for FinishedSuccesfully and every
        /// other status. In-progress statuses fall through to the final return with no side effect.
        /// </summary>
        private bool CheckIfSettingsValid()
        {
            switch (mainMenuForm.GnssController.status)
            {
                case ZalriVia.GNSS.GNSSController.Status.NoInternetConnection:              
                case ZalriVia.GNSS.GNSSController.Status.StartupFailed:
                case ZalriVia.GNSS.GNSSController.Status.SimError:
                case ZalriVia.GNSS.GNSSController.Status.PinError:
                case ZalriVia.GNSS.GNSSController.Status.DriverError:
                case ZalriVia.GNSS.GNSSController.Status.RoverNotFound:
                case ZalriVia.GNSS.GNSSController.Status.CasterAutenthicationNotSuccesful:
                case ZalriVia.GNSS.GNSSController.Status.FailedToStartNtrip:
                case ZalriVia.GNSS.GNSSController.Status.RoverBoardFailed:
                case ZalriVia.GNSS.GNSSController.Status.RadioFailed:
                case ZalriVia.GNSS.GNSSController.Status.CellPhoneFailed:

                case ZalriVia.GNSS.GNSSController.Status.SearchingForNetworkAfterFinish:
                case ZalriVia.GNSS.GNSSController.Status.NotRegistredOnNetwork:
                case ZalriVia.GNSS.GNSSController.Status.NetworkRegistrationDenied:

                case ZalriVia.GNSS.GNSSController.Status.UmtsSimNotLocked:
                case ZalriVia.GNSS.GNSSController.Status.Default:
                case ZalriVia.GNSS.GNSSController.Status.UnknownFirmware:
                case ZalriVia.GNSS.GNSSController.Status.SimRemoved:
                case ZalriVia.GNSS.GNSSController.Status.ApnFailed:
                    // Listed error statuses share one path: the OK button and timer call, then an
                    // emptied sText so the error message from UpdateStrings replaces the step
                    // lines.
                    SetOkButtonVisibleAndStopTimer();
                    sText = new string[] { };                   
                    return false;

                case ZalriVia.GNSS.GNSSController.Status.FinishedSuccesfully:                
                    // Adds the success line to the existing step list. OnTimerTick only reaches
                    // this once per success, through the status-change branch.
                    sText = ZalriVia.UsefulArrayMethods.ExpandArray(sText, mainMenuForm.allTextStrings.Navigation_Setup +" "+
                            mainMenuForm.allTextStrings.Navigation_OK);
                    return true;
            }

            return true;
        }

        /// <summary>
        /// Handles the OK button, which is reached after an error status; for PinError it also
        /// opens the SIM PIN entry before closing.
        /// </summary>
        internal override void OnOkButtonPressed()
        {
            if (mainMenuForm.GnssController.status == ZalriVia.GNSS.GNSSController.Status.PinError)
            {
                // Set before DisposeAndClose so the close sees it, and then it is SimPinCodeForm
                // rather than the usual next form that gets shown.
                bSkipActivatingNewForm = true;
                mainMenuForm.Visible = false;
                // Opened at the FirstPart step with an empty string argument, and with
                // mainMenuForm passed twice.
                SimPinCodeForm newSimPin = new SimPinCodeForm(mainMenuForm, SimPinCodeForm.WindowComeFrom.MainMenuForm, SimPinCodeForm.WhereInSequence.FirstPart, string.Empty, mainMenuForm);
                newSimPin.Visible = true;
                newSimPin.Activate();
            }
            DisposeAndClose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, then always lets
            // StatusForm dispose its own resources.
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Creates the container that Dispose releases and sets the window title.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Text = "StatusZalriViaGNSSForm";
        }
        #endregion
    }
}
