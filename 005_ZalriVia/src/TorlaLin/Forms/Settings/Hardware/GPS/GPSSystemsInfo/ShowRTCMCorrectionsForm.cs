using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;
using ZalriVia.Common.Utilities;
using ZalriVia.GnssPositioning;
using ZalriVia.GnssPositioning.Rtcm3;
using ZalriVia.Geodesy;
using ZalriVia.Data.Components;
using ZalriVia.Presentation.Components;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.GNSS;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using File = System.IO.File;
using ZalriVia.GnssPositioning.DifferentialCorrections;


namespace TorlaLin.Forms.Settings.Hardware.GPS.GPSSystemsInfo
{
	public class ShowRTCMCorrectionsForm : ZalriViaForm
	{
        #region private vars
		/// <summary>
		/// One entry per distinct message key, grown by one element through ExpandArray whenever a
		/// new key arrives.
		/// </summary>
		private MessageReceived[] messageReceived = new MessageReceived[]{};
        private PictureBoxButton BackButton;
        private PictureBoxButton StartStopButton;
        private bool bStopDrawing = false;

        /// <summary>
        /// Held by the RTCM handler for its whole update of posInfo, rtcm3SystemParameters,
        /// numberOfSatellites and messageReceived.
        /// </summary>
        private object lockobject = new object();
        private bool bFinishedDrawing = true;
        private System.Windows.Forms.Timer windowsFormsTimer;
        private Font fontToUSe;
        private RectangleF recToDrawIn;        
        /// <summary>
        /// Set by the handler and cleared on every tick, so a redraw happens only if at least one
        /// message arrived since the previous tick.
        /// </summary>
        private bool dataReceived;
        /// <summary>
        /// Latest position message; no table entries are created until one has been received.
        /// </summary>
        private Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight posInfo;
        private Rtcm3SystemParameters rtcm3SystemParameters;
        /// <summary>
        /// Satellite count of the message being handled, or empty when that message carries no
        /// observables.
        /// </summary>
        private string numberOfSatellites = string.Empty;
        private bool bEndDrawing = false;
        /// <summary>
        /// Static because the static UploadCorrectionLog, run on the thread pool, reads it;
        /// DisposeAndClose sets it just before queuing that work.
        /// </summary>
        private static long coordinatorID;
        private System.ComponentModel.IContainer components;
		#endregion
		

		
		public ShowRTCMCorrectionsForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();
			
			mainMenuForm = mainMenuFormIncoming;
			AddControlsAndCreateObjects();
		}
		
		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Parsing is switched on for this window only; DisposeAndClose switches it off again.
            mainMenuForm.GnssController.rover.DifferentialCorrectionsMessageParsing = true;
            
            fontToUSe = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);
            StartStopButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1),
                ImageFileRetriever.media_pause(),
                mainMenuForm.allTextStrings.String_Stop);
            
            // Every access to the log is preceded by this check, which throws
            // InvalidEnumArgumentException unless the platform is Win32NT; the paths use backslash
            // separators.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) { throw new InvalidEnumArgumentException("Unexpected operating system detected."); }
            // Any old log is deleted and an empty one created, so each visit to the window starts
            // a fresh file that the ticks then append to.
            if (System.IO.File.Exists(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "\\ZalriVia\\CorrectionLog.txt"))
            {
                if (Environment.OSVersion.Platform != PlatformID.Win32NT) { throw new InvalidEnumArgumentException("Unexpected operating system detected."); }
                System.IO.File.Delete(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "\\ZalriVia\\CorrectionLog.txt");
            }

            if (Environment.OSVersion.Platform != PlatformID.Win32NT) { throw new InvalidEnumArgumentException("Unexpected operating system detected."); }
            using (System.IO.StreamWriter sw = System.IO.File.CreateText(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "\\ZalriVia\\CorrectionLog.txt")) { }
            DrawHeading();

            recToDrawIn = new RectangleF(5,
                SizeAndLocationClass.AdjustToScreenSize(100F, false),
                PictureBox_ZalriViaForm.Width - 10,
                PictureBox_ZalriViaForm.Height -
                     SizeAndLocationClass.AdjustToScreenSize(100F, false) - BackButton.Height - 30);

            StartStopButton.Pressed += new EventHandler(StartStopButton_Pressed);
            windowsFormsTimer = new System.Windows.Forms.Timer();
            // One-second ticks allow at most one redraw and one log block per second.
            windowsFormsTimer.Interval = 1000;
            windowsFormsTimer.Tick += new EventHandler(this.windowsFormsTimer_Tick);
            windowsFormsTimer.Enabled = true;

            // Subscribed last, once the timer, the buttons and the empty log exist.
            mainMenuForm.GnssController.rover.Rtcm3MessageReceived += rover_Rtcm3MessageReceived;
        }

        void rover_Rtcm3MessageReceived(object sender, Rtcm3MessageReceivedEventArgs e)
        {
			lock(this.lockobject)
			{
	        	this.dataReceived = true;
	        	
	        	// The message is cast to the reference-station type, and the cast throws if a
	        	// message number that passes this test carries another type.
	        	if(UsefulBoolMethods.IsMessageWithPosInfo(e.MessageNumber))
	        	{
		        	this.posInfo = (Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight)e.Message;
	        	}
	        	
	        	if(UsefulBoolMethods.IsSystemParametersMessage(e.MessageNumber))
	        	{
		        	this.rtcm3SystemParameters = (Rtcm3SystemParameters)e.Message;
	        	}
	        	
          		string stationID = string.Empty;
          		// Fills stationID through ref; it stays empty when the message has no base station
          		// ID.
          		UsefulBoolMethods.IsMessageWithBaseID(e.Message, ref stationID);
          		
	    		if (e.Message is Rtcm3GnssRtkObservables)
	    		{
	    			numberOfSatellites = ((Rtcm3GnssRtkObservables)e.Message).SatelliteIds.Count.ToString();
	    		}else                       
             	{
             		numberOfSatellites = string.Empty;
             	}
             	
			    // Messages arriving before any position message are not recorded in the table at
			    // all.
			    if(this.posInfo != null)
			    {
	        	    	
		    	    // A key matches on message number and station ID, and position messages must
		    	    // also match the ARP exactly. Two position messages from the same station with
		    	    // different coordinates therefore make two rows, while another message type
		    	    // from that station always reuses its single row.
		    	    if(!MessageReceived.Contains(this.messageReceived, e.MessageNumber, stationID, this.posInfo.AntennaReferencePoint))
				    {
	                    // A new entry shows "-" as its interval because there is no earlier
	                    // arrival, and its counter goes from 0 to 1.
	                    this.messageReceived = UsefulArrayMethods.ExpandArray(this.messageReceived, new MessageReceived());
        	            this.messageReceived[this.messageReceived.Length - 1].iMessageNumber = e.MessageNumber;
			    	    this.messageReceived[this.messageReceived.Length - 1].LastTimeReceived = DateTime.Now;
						this.messageReceived[this.messageReceived.Length - 1].TimeSinceLast = "-";
                		this.messageReceived[this.messageReceived.Length - 1].Message = e.MessageName;
						this.messageReceived[this.messageReceived.Length - 1].iReferenczenlaLorID = stationID;
                        this.messageReceived[this.messageReceived.Length - 1].ARP = this.posInfo.AntennaReferencePoint;
						this.messageReceived[this.messageReceived.Length - 1].iMessageCounter++;
						this.messageReceived[this.messageReceived.Length - 1].NumberOfSatellites = numberOfSatellites;
		   		    }
	   			    else
		    	    {
			    	DateTime currentTime = DateTime.Now;
			    	int numberToLookFor = MessageReceived.GetNumber(this.messageReceived, e.MessageNumber, stationID, this.posInfo.AntennaReferencePoint);
							// Interval since the previous arrival, rounded to one decimal: an
							// arrival 1.04 s after the last gives "1.0s"; the decimal separator
							// follows the current culture.
							this.messageReceived[numberToLookFor].TimeSinceLast = Math.Round(currentTime.Subtract(this.messageReceived[numberToLookFor].LastTimeReceived).TotalSeconds, 1).ToString("F1") + "s";
			    	this.messageReceived[numberToLookFor].LastTimeReceived = currentTime;
			    	this.messageReceived[numberToLookFor].Message = e.MessageName;
			    	this.messageReceived[numberToLookFor].ARP = this.posInfo.AntennaReferencePoint;
					this.messageReceived[numberToLookFor].iMessageCounter++;
					this.messageReceived[numberToLookFor].NumberOfSatellites = numberOfSatellites;
	    	   	}
	    	   }
	    	   
			}
        }

        private void DrawHeading()
        {
            mainMenuForm.gmc.drawStringMet.DrawHeadingNMEA(mainMenuForm.allTextStrings.GPS_CorrectionData + "(" + mainMenuForm.allTextStrings.GPS_LoggingToDiskWhileHere + ")", Graphics_ZalriViaForm);
        }

        /// <summary>
        /// The flag is cleared after every tick, whether or not the redraw ran because of a stop or
        /// a draw still in progress.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            if(this.dataReceived == true)
            {
                ToDoWhenDataReceived();
            }
            this.dataReceived = false;
        }

        /// <summary>
        /// Only toggles drawing, but because the log is written inside the drawing method, the log
        /// also pauses while stopped.
        /// </summary>
        private void StartStopButton_Pressed(object sender, EventArgs e)
        {
            if (bStopDrawing == true)
            {
                bStopDrawing = false;
                StartStopButton.Image = ImageFileRetriever.media_pause();
                StartStopButton.ChangeText(mainMenuForm.allTextStrings.String_Stop);
            }
            else
            {
                bStopDrawing = true;
                StartStopButton.Image = ImageFileRetriever.media_play();
                StartStopButton.ChangeText(mainMenuForm.allTextStrings.String_Start);
            }
        }


        private void ToDoWhenDataReceived()
        {
            if (bStopDrawing == false && bFinishedDrawing == true)
            {
                bFinishedDrawing = false;
	            // The tick handler is detached while this runs and re-attached at the end, so
	            // ticks that fire meanwhile do nothing; the timer itself keeps running.
	            windowsFormsTimer.Tick -= new EventHandler(this.windowsFormsTimer_Tick);
                Graphics_ZalriViaForm.Clear(ColorDP.ZalriViaGreen);
                DrawHeading();
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                string stringToUse = "";
                if (Environment.OSVersion.Platform != PlatformID.Win32NT) { throw new InvalidEnumArgumentException("Unexpected operating system detected."); }
                using (StreamWriter sw = File.AppendText(ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "\\ZalriVia\\CorrectionLog.txt"))
                {
					// Each block in the log begins with a line holding the current local time.
					sw.Write("\r\n" + DateTime.Now.ToString() + "\r\n");
                    for (int i = 0; i < this.messageReceived.Length; i++)
                    {
                        // Row format is "interval , message name , ID label = station", then
                        // optionally ", satellites label count ,", then " Nr: counter"; for
                        // example "1.0s , name , ID = 12 , Satellites 9 , Nr: 5".
                        string writeToFile = messageReceived[i].TimeSinceLast + " , " + messageReceived[i].Message + " , " + mainMenuForm.allTextStrings.GPS_ID + " = " + this.messageReceived[i].iReferenczenlaLorID;
                        if (messageReceived[i].NumberOfSatellites != string.Empty)
                        {
                                writeToFile = writeToFile + " , " + mainMenuForm.allTextStrings.GPS_NumberOfSatellites + " "
                                    + messageReceived[i].NumberOfSatellites + " ,";
                        }
                        
                        writeToFile = writeToFile + " Nr: " + messageReceived[i].iMessageCounter.ToString() + "\r\n";
                        
                        sw.Write(writeToFile);
                        stringToUse = stringToUse + writeToFile;

                        // Position entries get an extra indented line with the ARP's X, Y and Z
                        // rounded to three decimals.
                        if (UsefulBoolMethods.IsMessageWithPosInfo(messageReceived[i].iMessageNumber))
                        {
                            writeToFile = "    X = " 
                                + Math.Round(messageReceived[i].ARP.X, 3).ToString() + " ,"
                                + "Y = " 
                                + Math.Round(messageReceived[i].ARP.Y, 3).ToString() + " ,"
                                + "Z = " 
                                + Math.Round(messageReceived[i].ARP.Z, 3).ToString()
                                + "\r\n";

                            stringToUse = stringToUse + writeToFile;
                            sw.Write(writeToFile);
                        }
                        // The announcements listed come from the latest system parameters message
                        // overall, not from one stored in the entry, each written as ";number,
                        // interval".
                        if (UsefulBoolMethods.IsSystemParametersMessage(messageReceived[i].iMessageNumber))
                        {
                            writeToFile = string.Empty;
                            foreach(Rtcm3MessageAnnouncement announcement in this.rtcm3SystemParameters.MessageAnnouncements)
                            {
                                writeToFile = writeToFile + ";"
                                    + announcement.MessageNumber.ToString() + ", " +
                                    announcement.TransmissionInterval.ToString();
                            }
                            writeToFile = writeToFile + "\r\n";
                                 
                            stringToUse = stringToUse + writeToFile;
                            sw.Write(writeToFile);
                        }
                    }
                    sw.Flush();
                }
                // The text drawn on screen is exactly what was just appended to the log.
                mainMenuForm.gmc.drawStringMet.DrawNMEAString(stringToUse, Graphics_ZalriViaForm, recToDrawIn, fontToUSe);
                PictureBox_ZalriViaForm.Refresh();

                // Once closing has begun, the handler is not re-attached, so no further ticks
                // reach this form.
                if (bEndDrawing == false)
                {
                    windowsFormsTimer.Tick += new EventHandler(this.windowsFormsTimer_Tick);
                }
                bFinishedDrawing = true;
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            PositionSystemInfoForm receiverForm = new PositionSystemInfoForm(mainMenuForm);
            receiverForm.Visible = true;
            receiverForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Runs on a thread pool thread after the form closes, and uploads the log with the stored
        /// coordinator ID only when an internet connection is reported and the file exists.
        /// </summary>
        private static void UploadCorrectionLog(Object obj)
        {
            if (GNSSController.IsInternetConnected() == true)
            {
                if (Environment.OSVersion.Platform != PlatformID.Win32NT) { throw new InvalidEnumArgumentException("Unexpected operating system detected."); }
                string filename = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "\\ZalriVia\\CorrectionLog.txt";
                
                if (System.IO.File.Exists(filename) == true)
                {
                    SiteOperations.UpLoadCorrectionLog(filename, coordinatorID);
                }
            }
        }
        
        /// <summary>
        /// Order matters: parsing off, timer detached and disabled, and handler unsubscribed come
        /// first so nothing new is logged. The coordinator ID is read next, and the wait for any
        /// draw in progress comes before queuing the upload. Controls are disposed last.
        /// </summary>
        public override void DisposeAndClose()
		{
            mainMenuForm.GnssController.rover.DifferentialCorrectionsMessageParsing = false;

            bEndDrawing = true;
			if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Tick -= new EventHandler(this.windowsFormsTimer_Tick);
			}
			windowsFormsTimer.Enabled = false;

            mainMenuForm.GnssController.rover.Rtcm3MessageReceived -= rover_Rtcm3MessageReceived;

            // Read here on the form's thread and stored in the static field for the upload
            // callback.
            coordinatorID = mainMenuForm.GetCoordinatorIDlong();
            
			do
			{
				
			}while(bFinishedDrawing == false);
            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(UploadCorrectionLog));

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

        #region Windows Form Designer generated code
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
            // 
            // ShowCorrectionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ShowCorrectionsForm";
            this.Text = " ShowCorrectionsForm";
            this.ResumeLayout(false);

        }
		#endregion

        #endregion

        /// <summary>
        /// One row of the table. It is a struct kept in an array, and the handler changes fields
        /// through the array index, so edits land on the stored element and not on a copy.
        /// </summary>
        public struct MessageReceived
        {
            public int iMessageNumber;
            public DateTime LastTimeReceived;
            public string TimeSinceLast;
            public string Message;
            public string iReferenczenlaLorID;
            public GeocentricPoint ARP;
            public string NumberOfSatellites { get; set; }
            public int iMessageCounter;
            
           /// <summary>
           /// True when an entry has the same message number and station ID, and for position
           /// messages also exactly equal X, Y and Z; an empty array gives false.
           /// </summary>
           public static bool Contains(MessageReceived[] messageReceived, int iMessageNumber, string iReferenczenlaLorID, GeocentricPoint coordinates)
		   {
			for(int i=0; i < messageReceived.Length; i++)
				{
				if(messageReceived[i].iMessageNumber == iMessageNumber && 
				  messageReceived[i].iReferenczenlaLorID == iReferenczenlaLorID)
				{
                        if (UsefulBoolMethods.IsMessageWithPosInfo(iMessageNumber))
                        {
                            if (coordinates.Y == messageReceived[i].ARP.Y &&
                                coordinates.X == messageReceived[i].ARP.X &&
                                coordinates.Z == messageReceived[i].ARP.Z)
                            {
                                return true;
                            }
                        }else
                        {
					    return true;
                        }
				}
				}
				return false;
   		   }
			
		   /// <summary>
		   /// Uses the same matching rules as Contains and returns the index of the first match;
		   /// the handler calls it only after Contains has returned true, and it returns 0 when
		   /// nothing matches.
		   /// </summary>
		   public static int GetNumber(MessageReceived[] messageReceived, int iMessageNumber, string iReferenczenlaLorID, GeocentricPoint coordinates)
		   {
			for(int i=0; i < messageReceived.Length; i++)
				{
				if(messageReceived[i].iMessageNumber == iMessageNumber && 
				  messageReceived[i].iReferenczenlaLorID == iReferenczenlaLorID)
				{
                    if(UsefulBoolMethods.IsMessageWithPosInfo(iMessageNumber))
                    {
                        if (coordinates.Y == messageReceived[i].ARP.Y &&
                            coordinates.X == messageReceived[i].ARP.X &&
                            coordinates.Z == messageReceived[i].ARP.Z)
                        {
                            return i;
                        }
                    }else
                    {
					    return i;
                    }
				    
				}
				}
				return 0;
   		   }
        }
	}
}
