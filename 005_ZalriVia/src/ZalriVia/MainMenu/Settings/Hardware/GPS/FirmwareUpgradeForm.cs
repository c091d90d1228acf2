/*
 * Runs a GNSS rover firmware update and shows its progress until the user acknowledges the result.
 * The constructor stores the update file metadata and target component, and
 * AddControlsAndCreateObjects starts the update at once. Before starting, it draws a wait message,
 * collects the full file paths and turns NTRIP off if it was not Disconnected. Progress events are
 * marshalled onto the form's thread with Invoke and redraw a progress bar until a Completed or
 * Failed stage shows a final message and the hidden OK button. The completion callback ends the
 * asynchronous call, shows failure for three exception types and turns NTRIP back on under the
 * same condition; OK then deletes the update files.
 */
#region Using Directives

using System;

using System.Windows.Forms;
using System.Drawing;

using ZalriVia.GraphicClasses;
using ZalriVia.GnssPositioning;
using ZalriViaIOMethods;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using BribeNia;
using FileMethods = ZalriViaIOMethods.FileMethods;
#endregion

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class FirmwareUpgradeForm : ZalriViaForm
    {
        #region Define variables



        /// <summary>
        /// Stays hidden while the update runs and is made visible only by the Completed branch or
        /// by CallWhenFailed.
        /// </summary>
        PictureBoxButton OkButton;



        /// <summary>
        /// Metadata for the firmware files; their FullPath values are sent to the rover, and the
        /// same array is deleted when OK is pressed.
        /// </summary>
        ZalriVia.Common.Utilities.Files.FileMetaData[] files;
        GnssRoverComponent gnssRoverComponent;

        string[] fileNames;

        /// <summary>
        /// NTRIP status captured before the update; both ConnectOrDisconnectNTRIP calls are gated
        /// by the same non-Disconnected test, so they happen as a pair or not at all.
        /// </summary>
        NtripClientStatus clientStatus;

        /// <summary>
        /// Handle returned by BeginFirmwareUpdate, which the callback passes to EndFirmwareUpdate.
        /// </summary>
        IAsyncResult result;
        #endregion

        #region Form event methods

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DeletePositionSystemYesNoForm";
            this.Text = "DeletePositionSystemYesNoForm";
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Building the form starts the firmware update, because AddControlsAndCreateObjects calls
        /// BeginFirmwareUpdate before the constructor returns.
        /// </summary>
        internal FirmwareUpgradeForm(
            MainMenuForm mainMenuFormIncoming,
            ZalriVia.Common.Utilities.Files.FileMetaData[] files, GnssRoverComponent gnssRoverComponent)
            : base()
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            this.files = files;
            this.gnssRoverComponent = gnssRoverComponent;


            AddControlsAndCreateObjects();

        }

        #region Update screen

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(
                mainMenuForm.allTextStrings.Sensor_PleaseWait,
                Graphics_ZalriViaForm);
            // Forces the picture box to repaint so the wait text is visible before the update is
            // started.
            PictureBox_ZalriViaForm.Refresh();

            // fileNames[i] holds the full path of files[i], in the same order.
            fileNames = new string[files.Length];

            for (int i = 0; i < files.Length; i++)
            {
                fileNames[i] = files[i].FullPath;
            }

            // Read before any toggle so the callback knows whether NTRIP has to be turned back on.
            clientStatus = mainMenuForm.GnssController.ntripClientStatus;
            if (clientStatus != NtripClientStatus.Disconnected)
            {
                mainMenuForm.GnssController.ConnectOrDisconnectNTRIP();
            }

            //
            //Ok button
            //
            OkButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, 
                mainMenuForm.allTextStrings.Navigation_OK);
            // Created now but hidden, so the user cannot leave while files are being transferred
            // or programmed.
            OkButton.Pressed += new EventHandler(OkButton_Pressed);
            OkButton.Visible = false;

            // Subscribed before BeginFirmwareUpdate so no early progress event is missed;
            // DisposeAndClose removes this handler.
            mainMenuForm.GnssController.rover.FirmwareUpdateProgressChanged += new EventHandler<FirmwareUpdateProgressChangedEventArgs>(rover_FirmwareUpdateProgressChanged);
            result = mainMenuForm.GnssController.rover.BeginFirmwareUpdate(gnssRoverComponent, fileNames,UpdateFinishedCallback, null);

        }

        /// <summary>
        /// EndFirmwareUpdate reports the outcome by throwing; ArgumentException, GnssRoverException
        /// and NotSupportedException show the failure screen on the form's thread, and any other
        /// exception propagates out of the callback.
        /// </summary>
        private void UpdateFinishedCallback(IAsyncResult ar)
        {
            try
            {
                this.mainMenuForm.GnssController.rover.EndFirmwareUpdate(result);
            }
            catch (ArgumentException)
            {
                this.Invoke(new System.Threading.ThreadStart(() => CallWhenFailed()));
            }
            catch (GnssRoverException)
            {
                this.Invoke(new System.Threading.ThreadStart(() => CallWhenFailed()));
            }
            catch (NotSupportedException)
            {
                this.Invoke(new System.Threading.ThreadStart(() => CallWhenFailed()));
            }

            // Runs after success and after the three caught exceptions, but is skipped if another
            // exception leaves EndFirmwareUpdate.
            if (clientStatus != NtripClientStatus.Disconnected)
            {
                mainMenuForm.GnssController.ConnectOrDisconnectNTRIP();
            }
        }


        /// <summary>
        /// Set to false by Completed and by CallWhenFailed, after which progress events no longer
        /// draw over the final message.
        /// </summary>
        private bool continueUserInterface= true;
        /// <summary>
        /// False only while a progress frame is being drawn; the default branch skips an event that
        /// arrives in that window.
        /// </summary>
        private bool finishedDrawing = true;
        /// <summary>
        /// Handles every progress event: Failed and Completed end the progress display, and any
        /// other stage redraws the bar if drawing is still allowed.
        /// </summary>
        private void rover_FirmwareUpdateProgressChanged(object sender, FirmwareUpdateProgressChangedEventArgs e)
        {
            this.Invoke(new System.Threading.ThreadStart(() => 
                {

                    switch (e.Stage)
                    {
                        case FirmwareUpdateStage.Failed:
                            {
                                CallWhenFailed();
                                break;
                            }
                        case FirmwareUpdateStage.Completed:
                            {
                                continueUserInterface = false;
                                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                                mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(
                                    mainMenuForm.allTextStrings.GPS_Firmware + " " + mainMenuForm.allTextStrings.Navigation_OK,
                                    this.Graphics_ZalriViaForm);

                                // Reports the upgrade together with the motherboard's serial
                                // number and the rover's full component collection.
                                ZalriVia.DatabaseOperationsZalriViaCloud.AdministratorOperations.FirmwareUpgraded(
                                    mainMenuForm.GnssController.rover.Components[GnssRoverComponent.Motherboard].SerialNumber,
                                    mainMenuForm.GnssController.rover.Components);

                                PictureBox_ZalriViaForm.Refresh();
                                OkButton.Visible = true;
                                finishedDrawing = true;
                                break;
                            }
                        default:
                            {
                                // After Completed or Failed, continueUserInterface is false, so
                                // any later progress event is ignored here.
                                if (continueUserInterface && finishedDrawing)
                                {
                                    finishedDrawing = false;
                                    string sTopText = string.Empty;
                                    string sBottomText = string.Empty;
                                    bool bShowProgressBar = true;
                                    // Programming, Rebooting and Transferring each set a stage
                                    // label plus the component; any other stage draws the bar with
                                    // both texts empty.
                                    switch (e.Stage)
                                    {
                                        case FirmwareUpdateStage.Programming:
                                            {
                                                sTopText = mainMenuForm.allTextStrings.GPS_Programming + " " + e.Component;
                                                sBottomText = mainMenuForm.allTextStrings.GPSDoNotTurnSystemOff;
                                                break;
                                            }
                                        case FirmwareUpdateStage.Rebooting:
                                            {
                                                sTopText = mainMenuForm.allTextStrings.GPS_Rebooting + " " + e.Component;
                                                sBottomText = mainMenuForm.allTextStrings.GPSDoNotTurnSystemOff;
                                                // Rebooting is the only stage drawn without the
                                                // progress bar.
                                                bShowProgressBar = false;
                                                break;
                                            }
                                        case FirmwareUpdateStage.Transferring:
                                            {
                                                sTopText = mainMenuForm.allTextStrings.GPS_Transfering + " " + e.Component;
                                                sBottomText = mainMenuForm.allTextStrings.GPSDoNotTurnSystemOff;
                                                break;
                                            }
                                    }
                                    // Draws e.Progress together with the file counter, e.g.
                                    // FileNumber 2 of FileCount 3, and the two text lines.
                                    mainMenuForm.gmc.graphBitmapMet.DrawProgressBar(
                                        Graphics_ZalriViaForm, e.Progress, sTopText, sBottomText, e.FileNumber, e.FileCount, bShowProgressBar, false);
                                    PictureBox_ZalriViaForm.Refresh();

                                    finishedDrawing = true;
                                }
                                break;
                            }
                    }
                    
                }

                ));
        }

        /// <summary>
        /// Can run from the Failed progress stage and from the callback's exception handlers; a
        /// second call just redraws the same failure message.
        /// </summary>
        private void CallWhenFailed()
        {
            continueUserInterface = false;
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(
                mainMenuForm.allTextStrings.Cellular_ThisFailed + " " + mainMenuForm.allTextStrings.GPS_Firmware,
                this.Graphics_ZalriViaForm);

            PictureBox_ZalriViaForm.Refresh();
            finishedDrawing = true;
            OkButton.Visible = true;
        }

        /// <summary>
        /// Deletes the update files on every outcome, then setting DialogResult closes the form
        /// when it was opened with ShowDialog.
        /// </summary>
        private void OkButton_Pressed(object sender, EventArgs e)
        {
            ZalriVia.Common.Utilities.File.DeleteFiles(files);
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region Dispose

        public override void DisposeAndClose()
        {
            // Unsubscribing with a new delegate works because delegates are equal when their
            // target and method match.
            mainMenuForm.GnssController.rover.FirmwareUpdateProgressChanged -= new EventHandler<FirmwareUpdateProgressChangedEventArgs>(rover_FirmwareUpdateProgressChanged);

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }


            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion




    }
}
