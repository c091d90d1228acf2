/*
 * Shows and logs the differential-correction messages that the GNSS rover receives. Setup turns on
 * correction parsing, replaces the log file with an empty one, starts a one-second timer and
 * subscribes to CmrMessageReceived. Each incoming message updates or appends one entry in
 * messageReceived, keyed by message number, base ID and antenna phase center. Each timer tick,
 * unless paused, rebuilds the screen text from that array and appends the same text under a
 * timestamp to the log. DisposeAndClose reverses the parsing, timer and subscription, waits for
 * any redraw in progress, then disposes the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriViaIOMethodsCE;
using OpenNETCF.Net;
using ZalriViaEnums;
using ZalriVia.GnssPositioning.DifferentialCorrections;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class CMRShowCorrectionsForm : ZalriViaForm
    {
        /// <summary>
        /// This is empty whenever the latest message was not an observables message; the satellite
        /// part of that entry's line is then left out.
        /// </summary>
        private string numberOfSatellites = string.Empty;
        /// <summary>
        /// Starts as a new instance so its ReferenceAntennaPhaseCenter can be read before any
        /// position message arrives. After that it keeps the last position message, whose ARP is
        /// also attached to later messages of other kinds.
        /// </summary>
        private CmrReferenczenlaLorCoordinates posInfo = new CmrReferenczenlaLorCoordinates();

        /// <summary>
        /// Starts empty and grows by one element per new key combination; entries are updated but
        /// never removed.
        /// </summary>
        private ShowRTCMCorrectionsForm.MessageReceived[] messageReceived = new ShowRTCMCorrectionsForm.MessageReceived[0];

        // controls
        private PictureBoxButton BackButton;
        private PictureBoxButton StartStopButton;

        /// <summary>
        /// True while paused. Messages are still collected in this state; only the redraw and the
        /// log writing are skipped.
        /// </summary>
        private bool bStopDrawing;

        private System.Windows.Forms.Timer windowsFormsTimer;

        private System.Drawing.Font fontToUSe;

        private RectangleF recToDrawIn;

        /// <summary>
        /// False while a tick is redrawing. It starts true so the first tick can run, and
        /// DisposeAndClose waits for it to return to true.
        /// </summary>
        private bool bFinishedDrawing = true;
        /// <summary>
        /// Set by DisposeAndClose so that a redraw finishing afterwards does not re-attach the tick
        /// handler.
        /// </summary>
        private bool bEndDrawing;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        internal CMRShowCorrectionsForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            // mainMenuForm must be set before AddControlsAndCreateObjects, which reads it
            // throughout.
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        #region ZalriViaForm stuff

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Switched back off in DisposeAndClose.
            mainMenuForm.GnssController.rover.DifferentialCorrectionsMessageParsing = true;

            fontToUSe = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            StartStopButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1),
                                                        CalriLio.PNGImageNamed.media_pause(), mainMenuForm.allTextStrings.String_Stop);

            // delete Correction log if it exists
            if (System.IO.File.Exists(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + "ZalriVia\\CorrectionLog.txt"))
            {
                System.IO.File.Delete(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + "ZalriVia\\CorrectionLog.txt");
            }

            // CreateText makes a new, empty file, and the using block closes it at once. Each
            // visit therefore starts a fresh log, which the ticks then append to.
            using (System.IO.File.CreateText(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + "ZalriVia\\CorrectionLog.txt"))
            {
            }


            DrawHeading();

            // The drawing area starts 5 pixels in from the left and is 10 narrower than the
            // picture box, leaving 5 on each side. Its height leaves room for the heading, the
            // back button and 30 more pixels. For example, with a height of 455, a scaled 100 and
            // a 60-pixel button, the height is 455-100-60-30 = 265.
            recToDrawIn = new RectangleF(5, SizeAndLocationClass.AdjustToScreenSize(100, false), PictureBox_ZalriViaForm.Width - 10, PictureBox_ZalriViaForm.Height - SizeAndLocationClass.AdjustToScreenSize(100, false) - BackButton.Height - 30);

            StartStopButton.Pressed += new EventHandler(StartStopButton_Pressed);

            windowsFormsTimer = new System.Windows.Forms.Timer();
            windowsFormsTimer.Interval = 1000;
            windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
            // The timer ticks once a second, and each tick may redraw and log.
            windowsFormsTimer.Enabled = true;

            // Subscribing last means the array, the timer and the controls already exist when the
            // first message arrives.
            mainMenuForm.GnssController.rover.CmrMessageReceived += rover_CmrMessageReceived;
        }

        /// <summary>
        /// Runs for each CMR message. It records the satellite count and the latest position
        /// message, reads the base ID, then either appends a new entry or refreshes the existing
        /// one for this message number, base ID and ARP.
        /// </summary>
        void rover_CmrMessageReceived(object sender, CmrMessageReceivedEventArgs e)
        {
            if ((object) e.Message is CmrGnssObservables)
            {
                numberOfSatellites = ((CmrGnssObservables)((object) e.Message)).SatelliteIds.Count.ToString();
            }
            else
            {
                numberOfSatellites = string.Empty;
            }

            // Only messages that carry position information replace posInfo; other messages keep
            // the last ARP.
            if (UsefulBoolMethods.IsMessageWithPosInfo(e.MessageNumber))
            {
                posInfo = (CmrReferenczenlaLorCoordinates)((object)e.Message);
            }

            string iReferenczenlaLorID = string.Empty;
            // The base ID is filled in through ref and stays an empty string if the call leaves it
            // untouched.
            UsefulBoolMethods.IsMessageWithBaseID(e.Message, ref iReferenczenlaLorID);

            // The match uses message number, base ID and ARP together. The same message number
            // from two bases, or after the ARP changes, therefore gets a row of its own.
            bool containsMessage = ShowRTCMCorrectionsForm.MessageReceived.Contains(messageReceived, e.MessageNumber, iReferenczenlaLorID, posInfo.ReferenceAntennaPhaseCenter);
            // we do not already have the message so add it
            if (containsMessage == false)
            {
                // first we need to add the new MessageReceived
                messageReceived = UsefulArrayMethods.ExpandArray(messageReceived, new ShowRTCMCorrectionsForm.MessageReceived());
                // then we need to fill in its values
                messageReceived[messageReceived.Length - 1].iMessageNumber = e.MessageNumber;
                messageReceived[messageReceived.Length - 1].LastTimeReceived = System.DateTime.Now;
                // A first arrival has no earlier time to measure from, so it shows "-".
                messageReceived[messageReceived.Length - 1].TimeSinceLast = "-";
                messageReceived[messageReceived.Length - 1].Message = e.MessageName;
                messageReceived[messageReceived.Length - 1].iReferenczenlaLorID = iReferenczenlaLorID;
                messageReceived[messageReceived.Length - 1].ARP = posInfo.ReferenceAntennaPhaseCenter;
                // This counts the first arrival; later arrivals increment the same counter.
                messageReceived[messageReceived.Length - 1].iMessageCounter++;
                messageReceived[messageReceived.Length - 1].NumberOfSatellites = numberOfSatellites;
            }
            else
            {
                // GetNumber uses the same three keys as Contains, so it finds the row that
                // Contains matched.
                int iArrayNumber = ShowRTCMCorrectionsForm.MessageReceived.GetNumber(messageReceived, e.MessageNumber, iReferenczenlaLorID, posInfo.ReferenceAntennaPhaseCenter);
                System.DateTime now = System.DateTime.Now;
                // Computes the gap since the previous arrival. Example: if the last arrival was at
                // 10:00:00.00 and now is 10:00:02.47, Round gives 2.5, which is formatted to one
                // decimal and suffixed, giving "2.5s".
                messageReceived[iArrayNumber].TimeSinceLast = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(System.Math.Round(now.Subtract(messageReceived[iArrayNumber].LastTimeReceived).TotalSeconds, 1).ToString(), 1) + "s";
                // Stored only after the gap has been computed from the old value.
                messageReceived[iArrayNumber].LastTimeReceived = now;
                messageReceived[iArrayNumber].Message = e.MessageName;
                messageReceived[iArrayNumber].ARP = posInfo.ReferenceAntennaPhaseCenter;
                messageReceived[iArrayNumber].iMessageCounter++;
                messageReceived[iArrayNumber].NumberOfSatellites = numberOfSatellites;
            }
        }

        /// <summary>
        /// Redrawn on every tick because the screen clear also erases the heading.
        /// </summary>
        private void DrawHeading()
        {
	        mainMenuForm.gmc.drawStringMet.DrawHeadingNMEA(mainMenuForm.allTextStrings.GPS_CorrectionData + "(" + mainMenuForm.allTextStrings.GPS_LoggingToDiskWhileHere + ")", Graphics_ZalriViaForm);
        }

        private void windowsFormsTimer_Tick(object sender,EventArgs e)
        {
            ToDoWhenDataReceived();
        }

        /// <summary>
        /// Toggles the pause. While running, the button shows pause and Stop; while paused, it
        /// shows play and Start, which is the action the next press takes.
        /// </summary>
        void StartStopButton_Pressed(object sender,EventArgs e)
        {
            if (bStopDrawing == false)
            {
                bStopDrawing = true;
                StartStopButton.Image = CalriLio.PNGImageNamed.media_play();
                StartStopButton.ChangeText(mainMenuForm.allTextStrings.String_Start);
            }
            else
            {
                bStopDrawing = false;
                StartStopButton.Image = CalriLio.PNGImageNamed.media_pause();
                StartStopButton.ChangeText(mainMenuForm.allTextStrings.String_Stop);
            }
        }


        /// <summary>
        /// Called each tick. It builds one text block from every entry, appends it to the log under
        /// a timestamp and draws it, guarded so that two redraws cannot overlap.
        /// </summary>
        private void ToDoWhenDataReceived()
        {
            if (bStopDrawing == false)
            {
                if (bFinishedDrawing == true)
                {
                    bFinishedDrawing = false;

                    // The handler is detached during the redraw and re-attached at the end only if
                    // the form is not closing.
                    windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);

                    // Clearing the whole surface removes the previous tick's lines before the
                    // heading and tracking are drawn again.
                    Graphics_ZalriViaForm.Clear(ColorDP.ZalriViaGreen);

                    DrawHeading();
                    mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                    string sStringToShow = "";

                    // create an instance of the StreamWriter class to write on to the file
                    // pass the file path and file name to the StreamWriter constructor
                    using (System.IO.StreamWriter writer = System.IO.File.AppendText(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + "ZalriVia\\CorrectionLog.txt"))
                    {
                        // A blank line and the current time start each tick's block, so the log
                        // holds one block per tick.
                        writer.Write("\r\n" + System.DateTime.Now.ToString() + "\r\n");

                        // range is determined by the number of unique messages received
                        for (int i = 0; i < messageReceived.Length; i++)
                        {
                            // The line format is "<time since last> , <name> , <ID label> = <base
                            // ID>", then optionally " , <satellites label> <count> ,", then " Nr:
                            // <counter>".
                            string sMessageToWriteToFile = (messageReceived[i].TimeSinceLast + " , " + messageReceived[i].Message + " , " + mainMenuForm.allTextStrings.GPS_ID + " = " + messageReceived[i].iReferenczenlaLorID);

                            if (messageReceived[i].NumberOfSatellites != string.Empty)
                            {
                                sMessageToWriteToFile = sMessageToWriteToFile + " , " + mainMenuForm.allTextStrings.GPS_NumberOfSatellites + " " + messageReceived[i].NumberOfSatellites + " ,";
                            }

                            sMessageToWriteToFile = sMessageToWriteToFile + " Nr: " + messageReceived[i].iMessageCounter.ToString() + "\r\n";

                            writer.Write(sMessageToWriteToFile);
                            sStringToShow += sMessageToWriteToFile;

                            // A coordinate line follows only for messages with position
                            // information. Values are rounded to 3 decimals, so 1234.56789 becomes
                            // 1234.568.
                            if (UsefulBoolMethods.IsMessageWithPosInfo(messageReceived[i].iMessageNumber))
                            {
                                string ARPString = "    X = " + System.Math.Round(messageReceived[i].ARP.X, 3) + " ,Y = " + System.Math.Round(messageReceived[i].ARP.Y, 3) + " ,Z = " + System.Math.Round(messageReceived[i].ARP.Z, 3) + "\r\n";
                                sStringToShow += ARPString;
                                writer.Write(ARPString);
                            }
                        }
                        // Writes out buffered text before the using block closes the file.
                        writer.Flush();

                    }
                    
                    mainMenuForm.gmc.drawStringMet.DrawNMEAString(sStringToShow, Graphics_ZalriViaForm, recToDrawIn, fontToUSe);

                    // Refresh puts the newly drawn text on screen.
                    PictureBox_ZalriViaForm.Refresh();


                    if (bEndDrawing == false)
                    {
                        windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                    }

                    // Set last so that DisposeAndClose's wait ends only after the whole redraw is
                    // done.
                    bFinishedDrawing = true;
                }
            }
        }
        private void BackButton_Pressed(object sender,EventArgs e)
        {
            // The previous form is shown before this one closes.
            PositionSystemInfoForm positionSystemInfoForm = new PositionSystemInfoForm(mainMenuForm);
            positionSystemInfoForm.Visible = true;
            positionSystemInfoForm.Activate();
            DisposeAndClose();

        }

        /// <summary>
        /// Stops the inputs first (parsing, timer, message event), then waits out any redraw, then
        /// unhooks and disposes the controls.
        /// </summary>
        internal override void DisposeAndClose()
        {
            mainMenuForm.GnssController.rover.DifferentialCorrectionsMessageParsing = false;

            // Set before the tick handler is removed, so a redraw still running will not re-attach
            // it.
            bEndDrawing = true;

            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }

            windowsFormsTimer.Enabled = false;

            mainMenuForm.GnssController.rover.CmrMessageReceived -= rover_CmrMessageReceived;

            // Waits until any redraw in progress has set bFinishedDrawing, so its controls and
            // file are not disposed while it is still using them.
            do
            {
            } while (bFinishedDrawing != true) ;

            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (StartStopButton != null)
            {
                StartStopButton.Pressed -= StartStopButton_Pressed;
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (StartStopButton != null)
            {
                StartStopButton.Dispose();
            }

            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);


        }


        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.Name = "CMRShowCorrectionsForm";
            this.Text = " CMRShowCorrectionsForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
