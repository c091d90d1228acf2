/*
 * Shows the receiver's raw GPS input as live text and logs it to disk while the window is open.
 * The constructor marks the GPS object as being in the NMEA window, requests a reset and
 * subscribes to RawInputEvent, whose handler stores the newest ArrayList under NMEALock. A 20 ms
 * Windows Forms timer takes a string snapshot of that list under the same lock. It then redraws
 * the screen, joins the strings into recToDrawIn, and sets bResetNMEAWindow again once the text
 * fills the rectangle. Start/stop pauses drawing and saves the log, and Back unsubscribes, ends
 * logging and opens PositionSystemInfoForm before disposing this form.
 */
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.GPS_Classes;
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace TorlaLin.Forms.Settings.Hardware.GPS.GPSSystemsInfo
{
    public class ShowNMEAForm : ZalriViaForm
    {
        #region private vars
        private bool bEndDrawing = false;
        /// <summary>
        /// Toggled by the start/stop button and checked on every tick; while true the screen is
        /// left as last drawn.
        /// </summary>
        private bool bStopDrawing = false;
        /// <summary>
        /// Nothing in this form sets it to false, so the wait loop in DisposeAndClose finds it true
        /// on its first check.
        /// </summary>
        private bool bFinishedDrawing = true;
        private Font fontToUSe;
        private PictureBoxButton BackButton;
        private RectangleF recToDrawIn;
        private PictureBoxButton StartStopButton;
        /// <summary>
        /// Guards ToUseArrayList, which the GPS event handler replaces and the timer tick reads.
        /// </summary>
        private object NMEALock = new object();
        /// <summary>
        /// Starts empty and is replaced by a fresh snapshot on each tick that draws.
        /// </summary>
        private string[] NMEAStrings = new string[0];
        private ArrayList ToUseArrayList;

        private System.Windows.Forms.Timer windowsFormsTimer;
        private System.ComponentModel.IContainer components;
        #endregion



        public ShowNMEAForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            mainMenuForm.gpsInformation.bInNMEAWindow = true;
            mainMenuForm.gpsInformation.bResetNMEAWindow = true;
            mainMenuForm.gpsInformation.RawInputEvent += gpsInformation_RawInputEvent;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Only swaps the reference to the list the event supplies; the list's contents are read
        /// later by the tick inside the same lock.
        /// </summary>
        private void gpsInformation_RawInputEvent(ArrayList s)
        {
            lock (NMEALock)
            {
                ToUseArrayList = s;
            }
        }
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode);

            fontToUSe = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_12f);

            string[] arrayToFillWithNMEAStrings = new string[] { };
            // Starts with an empty list so the first tick has something to snapshot before any GPS
            // input arrives.
            ToUseArrayList = new ArrayList(arrayToFillWithNMEAStrings);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            StartStopButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1),
                ImageFileRetriever.media_pause(),
                mainMenuForm.allTextStrings.String_Stop);
            DrawHeader();

            // Text area below the header: 5 px in from the left, starting at the screen-adjusted
            // 100 px, 10 px narrower than the picture box, and its height leaves room for the
            // header, the back button and a 30 px margin; a 638 px wide box gives a 628 px wide
            // area.
            recToDrawIn = new RectangleF(5,
                SizeAndLocationClass.AdjustToScreenSize(100F, false),
                PictureBox_ZalriViaForm.Width - 10,
                PictureBox_ZalriViaForm.Height -
                     SizeAndLocationClass.AdjustToScreenSize(100F, false) - BackButton.Height - 30);

            StartStopButton.Pressed += new EventHandler(StartStopButton_Pressed);
            windowsFormsTimer = new System.Windows.Forms.Timer();
            // A 20 ms interval asks for up to about 50 redraws a second.
            windowsFormsTimer.Interval = 20;
            windowsFormsTimer.Tick += new EventHandler(this.windowsFormsTimer_Tick);
            windowsFormsTimer.Enabled = true;
            // Logging starts with the window, as the header text announces.
            mainMenuForm.gpsInformation.LogGPSData = true;
        }
        private void DrawHeader()
        {
            mainMenuForm.gmc.drawStringMet.DrawHeadingNMEA(mainMenuForm.allTextStrings.GPS_NMEA + "(" + mainMenuForm.allTextStrings.GPS_LoggingToDiskWhileHere + ")", Graphics_ZalriViaForm);
        }
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {            
            ToDoWhenDataReceived();
        }

        /// <summary>
        /// Stopping saves the logged GPS data to a text file through
        /// StopLoggingAndStoreGPSDataToTextFile; starting again only sets LogGPSData back to true.
        /// </summary>
        private void StartStopButton_Pressed(object sender, EventArgs e)
        {
            if (bStopDrawing == true)
            {
                bStopDrawing = false;
                StartStopButton.Image = ImageFileRetriever.media_pause();
                StartStopButton.ChangeText(mainMenuForm.allTextStrings.String_Stop);
                mainMenuForm.gpsInformation.LogGPSData = true;
            }
            else
            {
                bStopDrawing = true;
                StartStopButton.Image = ImageFileRetriever.media_play();
                StartStopButton.ChangeText(mainMenuForm.allTextStrings.String_Start);
                mainMenuForm.gpsInformation.StopLoggingAndStoreGPSDataToTextFile();
            }
        }


        private void ToDoWhenDataReceived()
        {
            if (bStopDrawing == false)
            {
                lock (NMEALock)
                {
                    // Copies under the lock so the handler can swap in a new list while this draw
                    // uses its own array; ArrayList.ToArray(typeof(string)) throws
                    // InvalidCastException if the list holds a non-string element.
                    NMEAStrings = (string[])ToUseArrayList.ToArray(typeof(string));
                }
                Graphics_ZalriViaForm.Clear(ColorDP.ZalriViaGreen);
                DrawHeader();
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                string stringToUse = "";
                // Strings are joined with no separator added between them.
                foreach (string s in NMEAStrings)
                {
                    stringToUse = stringToUse + s;
                }

                mainMenuForm.gmc.drawStringMet.DrawNMEAString(stringToUse, Graphics_ZalriViaForm, recToDrawIn, fontToUSe);
                // Estimates the drawn height as one line's height (measured with "f") times the
                // line count; with 20 px lines and 15 lines that is 300, which is at least a 290
                // px tall area, so the reset flag is set.
                if((Graphics_ZalriViaForm.MeasureString("f", fontToUSe).Height *
                     UsefulStringMethods.GetNumberOfLineChanges(Graphics_ZalriViaForm, stringToUse, recToDrawIn, fontToUSe)) >=
                     recToDrawIn.Height)
                {
                  mainMenuForm.gpsInformation.bResetNMEAWindow = true;  
                }
                
                PictureBox_ZalriViaForm.Refresh();
            }
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Unsubscribes first so no more input is stored while the form is closing.
            mainMenuForm.gpsInformation.RawInputEvent -= new GPS_Classes.GNSSInitializationParameters.GetRawInputSerialport(gpsInformation_RawInputEvent);
            // Saves only if logging is still on, because the stop button may already have saved
            // and ended it.
            if (mainMenuForm.gpsInformation.LogGPSData)
            {
                mainMenuForm.gpsInformation.StopLoggingAndStoreGPSDataToTextFile();
            }

            mainMenuForm.gpsInformation.bInNMEAWindow = false;

            PositionSystemInfoForm receiverForm = new PositionSystemInfoForm(mainMenuForm);
            receiverForm.Visible = true;
            receiverForm.Activate();
            DisposeAndClose();
        }
        /// <summary>
        /// Detaches and disables the timer so no more redraws start, then waits on
        /// bFinishedDrawing, unhooks the button handlers, disposes the picture box, buttons and
        /// timer, and closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            bEndDrawing = true;
            
            if (windowsFormsTimer != null)
            {
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }
            windowsFormsTimer.Enabled = false;
            do
            {

            } while (!bFinishedDrawing);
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ShowNMEAForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ShowNMEAForm";
            this.Text = " ShowNMEAForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
