/*
 * Shows the RTCM3 differential correction messages the GNSS rover receives as a live list, and
 * logs them to CorrectionLog.txt on the root drive. Setup turns on correction parsing, recreates
 * the log file empty, starts a one-second Windows Forms timer and subscribes to the rover's
 * Rtcm3MessageReceived event. The event handler folds each message into messageReceived and sets
 * dataReceived. There is one row per message number and reference ID, and for position messages
 * also per antenna reference point. The next timer tick redraws all rows and appends them to the
 * log. Closing stops parsing and the timer, unsubscribes, and queues the log for upload on the
 * thread pool.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GnssPositioning;
using System.Threading;
using CalriLio;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using System.IO;
using Microsoft.WindowsCE.Forms;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    class ShowRTCMCorrectionsForm : ZalriViaForm
    {
        PictureBoxButton BackButton, StartStopButton;
        private System.ComponentModel.IContainer components = null; // Required designer variable.
        /// <summary>
        /// While true, timer ticks skip both drawing and log writing, because both happen inside
        /// the same guarded block.
        /// </summary>
        private bool bStopDrawing = false;

        internal ShowRTCMCorrectionsForm(MainMenuForm mainMenuFormIncoming)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Paired with the reset to false at the start of DisposeAndClose.
            mainMenuForm.GnssController.rover.DifferentialCorrectionsMessageParsing = true;

            fontToUSe = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // Starts with the pause image and Stop text because drawing is active from the start
            // (bStopDrawing is false).
            StartStopButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1), PNGImageNamed.media_pause(), mainMenuForm.allTextStrings.String_Stop);

            // files exists, so delete it
            if (File.Exists(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"ZalriVia\CorrectionLog.txt") == true)
            {
                File.Delete(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"ZalriVia\CorrectionLog.txt");
            }

            // create new file
            using (StreamWriter sw = File.CreateText(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"ZalriVia\CorrectionLog.txt"))
            {

            }

            DrawHeading();
            // The drawing area has 5 px side margins. It starts below the scaled 100 px heading
            // band and ends above the back button's height plus 30 px.
            recToDrawIn = new RectangleF(5f, SizeAndLocationClass.AdjustToScreenSize(100f, false), PictureBox_ZalriViaForm.Width - 10f, PictureBox_ZalriViaForm.Height - SizeAndLocationClass.AdjustToScreenSize(100f, false) - BackButton.Height - 30f);




            StartStopButton.Pressed += new EventHandler(StartStopButton_Pressed);


            // Ticks once per second, but a tick does work only if a message has arrived since the
            // previous tick.
            windowsFormsTimer = new System.Windows.Forms.Timer();
            windowsFormsTimer.Interval = 1000;
            windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
            windowsFormsTimer.Enabled = true;

            // Subscribed last, after the timer and the drawing area exist.
            mainMenuForm.GnssController.rover.Rtcm3MessageReceived += new System.EventHandler<ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3MessageReceivedEventArgs>(rover_Rtcm3MessageReceived);

        }

        /// <summary>
        /// Set by the message handler and cleared by every tick, so the screen redraws at most once
        /// per second however many messages arrive.
        /// </summary>
        private bool dataReceived = false;
        /// <summary>
        /// Serializes runs of rover_Rtcm3MessageReceived, so two messages cannot grow or update
        /// messageReceived at the same time.
        /// </summary>
        private object lockobject = new object();
        /// <summary>
        /// Static so that the static UploadCorrectionLog, which runs on a thread pool thread, can
        /// read the ID set in DisposeAndClose.
        /// </summary>
        static long coordinatorID;

        /// <summary>
        /// The last position message received. Its antenna reference point tags every later row,
        /// and it stays null until the first such message arrives.
        /// </summary>
        private ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight posInfo;
        /// <summary>
        /// The last system parameters message received. Its announcements are printed under every
        /// system parameters row.
        /// </summary>
        private ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3SystemParameters rtcm3SystemParameters;

        /// <summary>
        /// One table row: the count and timing for one message number from one reference ID, plus
        /// the ARP that matters for position messages.
        /// </summary>
        internal struct MessageReceived
        {
            internal int iMessageNumber;
            internal DateTime LastTimeReceived;
            internal string TimeSinceLast;
            internal string Message;

            internal string iReferenczenlaLorID;
            internal CoordinatesCartesian ARP;
            internal int iMessageCounter;
            internal string NumberOfSatellites { get; set; } 


            /// <summary>
            /// A row matches when its message number and reference ID equal the given ones. For
            /// position messages, X, Y and Z must also match exactly, so a changed ARP gives a new
            /// row. An empty array returns false.
            /// </summary>
            internal static bool Contains(MessageReceived[] messageReceived, int iMessageNumber, string iReferenczenlaLorID, CoordinatesCartesian coordinates)
            {
                for (int i = 0; i < messageReceived.Length; i++)
                {
                    if (messageReceived[i].iMessageNumber == iMessageNumber && messageReceived[i].iReferenczenlaLorID == iReferenczenlaLorID)
                    {
                        if (UsefulBoolMethods.IsMessageWithPosInfo(iMessageNumber)) //posinfo
                        {
                            if (coordinates.Y == messageReceived[i].ARP.Y && coordinates.X == messageReceived[i].ARP.X && coordinates.Z == messageReceived[i].ARP.Z)
                            {
                                return true;
                            }

                        }
                        else
                        {
                            return true;
                        }
                    }

                }
                return false;
            }

            /// <summary>
            /// Uses the same match rules as Contains but returns the row index. It returns 0 when
            /// nothing matches, so it is called only after Contains has returned true.
            /// </summary>
            internal static int GetNumber(MessageReceived[] messageReceived, int iMessageNumber, string iReferenczenlaLorID, CoordinatesCartesian coordinates)
            {
                for (int i = 0; i < messageReceived.Length; i++)
                {
                    if (messageReceived[i].iMessageNumber == iMessageNumber && messageReceived[i].iReferenczenlaLorID == iReferenczenlaLorID)
                    {
                        if (UsefulBoolMethods.IsMessageWithPosInfo(iMessageNumber)) //posinfo
                        {
                            if (coordinates.Y == messageReceived[i].ARP.Y && coordinates.X == messageReceived[i].ARP.X && coordinates.Z == messageReceived[i].ARP.Z)
                            {
                                return i;
                            }
                        }
                        else
                        {
                            return i;
                        }
                    }

                }
                return 0;
            }


        }

        /// <summary>
        /// Starts empty and grows by one row for each new combination of number, ID and (for
        /// position messages) ARP. Rows are never removed while the form is open.
        /// </summary>
        private MessageReceived[] messageReceived = new MessageReceived[0];



        private string numberOfSatellites = string.Empty;
        void rover_Rtcm3MessageReceived(object sender, ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3MessageReceivedEventArgs e)
        {

            lock (lockobject)
            {

                dataReceived = true;
                // Position and system parameter messages are kept whole so their details can be
                // printed with their rows.
                if (UsefulBoolMethods.IsMessageWithPosInfo(e.MessageNumber)) //posinfo
                {
                    posInfo = (ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight)e.Message;
                }

                if (UsefulBoolMethods.IsSystemParametersMessage(e.MessageNumber))// System prameters
                {
                    rtcm3SystemParameters = (ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3SystemParameters)e.Message;
                }

                string sReferenczenlaLorID = string.Empty;
                // The helper fills the ID through the ref parameter, starting from an empty
                // string.
                UsefulBoolMethods.IsMessageWithBaseID(e.Message, ref sReferenczenlaLorID);

                // Only observables messages carry a satellite count. For any other message the
                // count is set to empty, so no count is printed for that row.
                if (e.Message is ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3GnssRtkObservables)
                {
                    numberOfSatellites = ((ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3GnssRtkObservables)e.Message).SatelliteIds.Count.ToString();
                }
                else
                {
                    numberOfSatellites = string.Empty;
                }
                // Every message is tagged with the last known ARP, or a default value before any
                // position message has arrived. The ARP only affects matching for position
                // messages.
                CoordinatesCartesian arp = posInfo != null ? posInfo.AntennaReferencePoint : default(CoordinatesCartesian);
                // it not already contains this message
                if (MessageReceived.Contains(messageReceived, e.MessageNumber, sReferenczenlaLorID, arp) == false)
                {
                    // A new row's counter goes from 0 to 1, and TimeSinceLast shows "-" until a
                    // repeat of the message arrives.
                    messageReceived = UsefulArrayMethods.ExpandArray(messageReceived, new MessageReceived());
                    // Array elements of a struct type are variables, so assigning fields through
                    // messageReceived[...] changes the stored row, not a copy.
                    messageReceived[messageReceived.Length - 1].iMessageNumber = e.MessageNumber;
                    messageReceived[messageReceived.Length - 1].LastTimeReceived = DateTime.Now;
                    messageReceived[messageReceived.Length - 1].TimeSinceLast = "-";
                    messageReceived[messageReceived.Length - 1].Message = e.MessageName;
                    messageReceived[messageReceived.Length - 1].iReferenczenlaLorID = sReferenczenlaLorID;
                    messageReceived[messageReceived.Length - 1].ARP = arp;
                    messageReceived[messageReceived.Length - 1].iMessageCounter++;
                    messageReceived[messageReceived.Length - 1].NumberOfSatellites = numberOfSatellites;
                }
                else // contains existing message
                {
                    int i = MessageReceived.GetNumber(messageReceived, e.MessageNumber, sReferenczenlaLorID, arp);
                    DateTime dateTimeNow = DateTime.Now;
                    // For example, a message last seen 1.26 s ago is rounded to 1.3 and shown as
                    // "1.3s".
                    messageReceived[i].TimeSinceLast = Math.Round(dateTimeNow.Subtract(messageReceived[i].LastTimeReceived).TotalSeconds, 1).ToString("F1") + "s";
                    // Updated after the interval is computed, so the next repeat is measured from
                    // this one.
                    messageReceived[i].LastTimeReceived = dateTimeNow;
                    messageReceived[i].Message = e.MessageName;
                    messageReceived[i].ARP = arp;
                    messageReceived[i].iMessageCounter++;
                    messageReceived[i].NumberOfSatellites = numberOfSatellites;
                }
            }
        }

        private bool bEndDrawing = false;

        private void DrawHeading()
        {
            mainMenuForm.gmc.drawStringMet.DrawHeadingNMEA(mainMenuForm.allTextStrings.GPS_CorrectionData + "(" + mainMenuForm.allTextStrings.GPS_LoggingToDiskWhileHere + ")", Graphics_ZalriViaForm);

        }

        /// <summary>
        /// dataReceived is cleared even when Stop or a running pass skips the drawing. Those
        /// messages then appear only after new data triggers a redraw.
        /// </summary>
        void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            if (dataReceived)
            {
                ToDoWhenDataReceived();
            }
            dataReceived = false;
        }

        /// <summary>
        /// False for the duration of a drawing pass. DisposeAndClose spins on it before queueing
        /// the upload.
        /// </summary>
        private bool bFinishedDrawing = true;
        void StartStopButton_Pressed(object sender, EventArgs e)
        {
            if (bStopDrawing == true)
            {
                bStopDrawing = false;
                StartStopButton.Image = PNGImageNamed.media_pause();
                StartStopButton.ChangeText(mainMenuForm.allTextStrings.String_Stop);

            }
            else
            {
                bStopDrawing = true;
                StartStopButton.Image = PNGImageNamed.media_play();
                StartStopButton.ChangeText(mainMenuForm.allTextStrings.String_Start);
            }
        }

        private void ToDoWhenDataReceived()
        {
            // Draws only when the display is not stopped and no earlier pass is still running.
            if (bStopDrawing == false && bFinishedDrawing == true)
            {

                bFinishedDrawing = false;
                // The tick handler is detached while the pass runs and reattached at its end,
                // unless bEndDrawing has been set.
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);

                // The whole picture is cleared, so the heading and tracking text are drawn again
                // on each pass.
                Graphics_ZalriViaForm.Clear(ColorDP.ZalriViaGreen);

                // draw heading
                DrawHeading();
                // tracking
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);
                
                string nmeaLine = "";
                using (StreamWriter sw = File.AppendText(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"ZalriVia\CorrectionLog.txt"))
                {
                    // Each pass appends a block headed by the current time that lists every row in
                    // table order. The log therefore holds one snapshot per redraw, not one line
                    // per message.
                    sw.Write("\r\n" + DateTime.Now.ToString() + "\r\n");
                    for (int i = 0; i < messageReceived.Length; i++)
                    {
                        // For example, a row with TimeSinceLast "1.3s", 9 satellites and a counter
                        // of 12 ends with the satellites label, 9, and " Nr: 12".
                        string correctionData = messageReceived[i].TimeSinceLast + " , " + messageReceived[i].Message + " , " + mainMenuForm.allTextStrings.GPS_ID + " = " + messageReceived[i].iReferenczenlaLorID;

                        if (messageReceived[i].NumberOfSatellites != string.Empty)
                        {
                            correctionData = correctionData + " , " + mainMenuForm.allTextStrings.GPS_NumberOfSatellites + " " + messageReceived[i].NumberOfSatellites + " ,";
                        }

                        correctionData = correctionData + " Nr: " + messageReceived[i].iMessageCounter.ToString() + "\r\n";

                        sw.Write(correctionData);
                        nmeaLine = nmeaLine + correctionData;
                        if (UsefulBoolMethods.IsMessageWithPosInfo(messageReceived[i].iMessageNumber)) //posinfo
                        {
                            // Position rows get a second, indented line with X, Y and Z rounded to
                            // 3 decimals.
                            correctionData = "    X = " + Math.Round(messageReceived[i].ARP.X, 3) + " ,Y = " + Math.Round(messageReceived[i].ARP.Y, 3) + " ,Z = " + Math.Round(messageReceived[i].ARP.Z, 3) + "\r\n";
                            nmeaLine = nmeaLine + correctionData;
                            sw.Write(correctionData);
                        }

                        if (UsefulBoolMethods.IsSystemParametersMessage(messageReceived[i].iMessageNumber))// System prameters
                        {
                            correctionData = string.Empty;
                            // System parameter rows get a line of ";number, interval" pairs. These
                            // come from the latest stored system parameters message, not from the
                            // row itself.
                            foreach (ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3MessageAnnouncement messageAnnouncement in rtcm3SystemParameters.MessageAnnouncements)
                            {
                                correctionData = correctionData + ";" + messageAnnouncement.MessageNumber + ", " + messageAnnouncement.TransmissionInterval;
                            }
                            correctionData = correctionData + "\r\n";
                            nmeaLine = nmeaLine + correctionData;
                            sw.Write(correctionData);
                        }
                    }
                    sw.Flush();
                }

                // The same text that was written to the log is drawn into recToDrawIn.
                mainMenuForm.gmc.drawStringMet.DrawNMEAString(nmeaLine, this.Graphics_ZalriViaForm, recToDrawIn, fontToUSe);

                PictureBox_ZalriViaForm.Refresh();

                if (bEndDrawing == false)
                {
                    windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                }
                bFinishedDrawing = true;

            }
        }
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back always returns to PositionSystemInfoForm.
            new PositionSystemInfoForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        // Timer for issuing drawing actions every second
        private System.Windows.Forms.Timer windowsFormsTimer;

        private Font fontToUSe;
        private RectangleF recToDrawIn;

        /// <summary>
        /// Runs on a thread pool thread. It uploads only when an internet connection is reported
        /// and the log file exists, using the coordinatorID stored at close.
        /// </summary>
        private static void UploadCorrectionLog(object obj)
        {
            // Check if connection is available
            if (ZalriVia.GNSS.GNSSController.IsInternetConnected())
            {
                string logName = BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"ZalriVia\CorrectionLog.txt";
                if (File.Exists(logName))
                {
                    SiteOperations.UpLoadCorrectionLog(logName, coordinatorID);
                }
            }
        }


        /// <summary> unregister for the events, clean up and close </summary>
        internal override void DisposeAndClose()
        {
            // stop message parsing for rtcm
            mainMenuForm.GnssController.rover.DifferentialCorrectionsMessageParsing = false;

            // Stops a drawing pass from reattaching the tick handler.
            bEndDrawing = true;

            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }
            windowsFormsTimer.Enabled = false;

            mainMenuForm.GnssController.rover.Rtcm3MessageReceived -= new System.EventHandler<ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3MessageReceivedEventArgs>(rover_Rtcm3MessageReceived);
            
            // Stored in the static field before the upload is queued, so the background work reads
            // the current ID.
            coordinatorID = mainMenuForm.GetCoordinatorIDlong();

            // Spins until bFinishedDrawing is true again before the upload is queued.
            while (bFinishedDrawing == false) { }
            // upload 
            ThreadPool.QueueUserWorkItem(UploadCorrectionLog);

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (StartStopButton != null)
            {
                StartStopButton.Pressed -= new EventHandler(StartStopButton_Pressed);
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

        /// <summary> Clean up any resources being used </summary>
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
            this.Name = "ShowCorrectionsForm";
            this.Text = " ShowCorrectionsForm";
            this.ResumeLayout(false);
        }
    }
}
