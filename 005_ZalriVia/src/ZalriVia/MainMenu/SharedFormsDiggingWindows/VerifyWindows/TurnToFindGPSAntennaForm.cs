/*
 * Runs a wizard step that shows a cycling set of illustrations while GPS positions are logged,
 * then fits a circle to the logged positions and hands its radius on. Pressing Start turns on
 * gpsInformation's radius-check logging flag and starts a 3-second timer; each tick swaps the
 * illustration and redraws the whole form bitmap, and Next appears once the cycle reaches its last
 * state. Next runs FilterAndCheckvalidityOfValues on the logged list; on success it shows
 * WatchCircleForm modally and opens AdjustGPSAntennaForm with the radius, otherwise it shows a
 * message and stays open. Back returns to DiggingWarningsForm or VerifyGPSForm depending on
 * fromDigWarn. DisposeAndClose clears the logging flag and stops the timer before the form is torn
 * down.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;

using ZalriVia.GraphicClasses;
using ZalriVia.Loc;
using ZalriVia.GraphicClasses.NewGraphicClasses;

using ZalriVia.MainMenu;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck;
using IxraVoCE;
using IxraVoCE.AngleNameSpace;
using IxraVoCE.Geometry;
using ZalriViaGraphicsMath;
using ZalriViaOSMethodsCE;
using ZalriViaUtilities.UtilityMethods;
using ZalriViaDebugCE;
using RentaDex;
using ZalriViaXYMathCE;
using Vector = IxraVo.Vector;
using GPS_Classes = ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows
{
    /// <summary>
    /// Draws everything onto the base form's Graphics_ZalriViaForm bitmap and shows it through
    /// PictureBox_ZalriViaForm, rather than laying out child controls for text and images.
    /// </summary>
    internal class TurnToFindGPSAntennaForm : ZalriViaForm
    {
        /// <summary>
        /// Timer states, advanced one step per tick from Illustration1 to Illustration5;
        /// Illustration5 is the only state that switches the instruction text and the last one
        /// before Next is shown.
        /// </summary>
        enum enumIllustrationDisplayedIs
        {
            Illustration1,
            Illustration2,
            Illustration3,
            Illustration4,
            Illustration5
        }

        enum enumClassCreatedBy
        {
            Constructor1_AdjustGPSAntennaForm,
            Constructor2_GPScoordCheck,
        }

        /// <summary>
        /// Designer container; it stays null unless something assigns it, in which case Dispose
        /// skips it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// When true, the first constructor adds a list of stored radius-check logs and a Circle
        /// button that replays the selected log in WatchCircleForm.
        /// </summary>
        private bool debugThis = false;


        /// <summary>
        /// Start button, labelled with String_Start and hidden after its first press so logging and
        /// the timer are started once.
        /// </summary>
        private PictureBoxButton CalibrateButton;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;

        /// <summary>
        /// Disposes the designer container, if any, before the base form.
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
        /// Base layout is 638x455 at 96 DPI; AutoScaleMode.Dpi rescales it on screens with other
        /// DPI settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "TurnToFindGPSAntennaForm";
            this.Text = "TurnToFindGPSAntennaForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// mainMenuForm and fromDigWarn must be set before AddControlsAndCreateObjects, which reads
        /// mainMenuForm throughout.
        /// </summary>
        internal TurnToFindGPSAntennaForm(MainMenuForm mainMenuFormIncoming, bool fromDigWarn)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;

            AddControlsAndCreateObjects();
            if (debugThis)
            {
                // Fills names first, since the loop below sizes the list box from it.
                AnalyzeLogs();
                listBox = new ListBox();
                this.Controls.Add(listBox);
                // Items hold the 1-based log numbers, the same numbering AnalyzeLogs passes to
                // GetRadiusCheckLog; three stored logs give items "1", "2" and "3".
                for (int i = 0; i < names.Length; i++)
                {
                    listBox.Items.Add((i+1).ToString());
                }

                // Pins the list box to the form's top-right corner.
                listBox.Location = new Point(this.Width - listBox.Width, 0);

                WatchCircleButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), CalriLio.PNGImageNamed.Log(), "Circle");
                WatchCircleButton.Pressed += new EventHandler(WatchCircleButton_Pressed);
                listBox.BringToFront();
            }
        }

        /// <summary>
        /// Cleared while a timer tick redraws; DisposeAndClose waits until it is true before
        /// freeing the bitmaps the drawing uses.
        /// </summary>
        bool bFinishedDrawing = true;

        /// <summary>
        /// Illustration currently drawn at base position (150, 100); each tick replaces it.
        /// </summary>
        private Bitmap MessageBitMap = null;
        private System.Windows.Forms.Timer windowsFormsTimer = null;
        /// <summary>
        /// Starts at Illustration1 to match the step-1 bitmap AddControlsAndCreateObjects loads
        /// before the timer runs.
        /// </summary>
        private enumIllustrationDisplayedIs IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration1;
        private PictureBoxButton WatchCircleButton;
        private ListBox listBox;

        /// <summary>
        /// GPS status badge, drawn only while the timer is enabled; the image attributes make the
        /// bitmap's corner colour transparent.
        /// </summary>
        private ImageAttributes gpsWarnImageAtt;
        private Bitmap gpsWarnBitmap;
        private Rectangle gpsWarnRectangle;

        /// <summary>
        /// Chooses where Back goes and is passed on to VerifyGPSForm and AdjustGPSAntennaForm.
        /// </summary>
        private bool fromDigWarn;


        /// <summary>
        /// Stored log names from AnalyzeLogs; only their count is used, to fill the list box.
        /// </summary>
        string[] names;

        /// <summary>
        /// Set only by the second constructor.
        /// </summary>
        private CoordCheck_TempStore coordCheck_TempStore;
        

        /// <summary>
        /// Replays one stored log: reads its number from the selected item's text, rebuilds the
        /// position list, filters it and shows the circle. It expects an item to be selected.
        /// </summary>
        void WatchCircleButton_Pressed(object sender, EventArgs e)
        {

            double[] xArray;
            double[] yArray;
            double[] zArray;
            GPS_Classes.FixQuality[] fixQualityArray;
            // The four arrays are filled in parallel, one entry per logged position.
            mainMenuForm.ex.GetRadiusCheckLog(Convert.ToInt32(listBox.Items[listBox.SelectedIndex]), out xArray, out yArray, out zArray, out fixQualityArray);
            double radius; int tooFewValidRTKCoordinates; int tooFewValidDGPSCoordinates; Vector.dVector3 circleCenter;

            List<GPS_InformationClass.LogForRadiusCheckStruct> newLogForRadiusCheckList = new List<GPS_InformationClass.LogForRadiusCheckStruct>();
            // Loop bound is xArray's length; y, z and fix quality are indexed the same way.
            for (int i = 0; i < xArray.Length; i++)
            {
                GPS_InformationClass.LogForRadiusCheckStruct newStruct = new GPS_InformationClass.LogForRadiusCheckStruct(new IxraVo.Vector.dVector3(xArray[i], yArray[i], zArray[i]), fixQualityArray[i]);
                newLogForRadiusCheckList.Add(newStruct);
            }

            // The outcome is not checked here, so WatchCircleForm receives whatever radius and
            // centre the filter produced, even for a log that failed.
            VerifyGPSAntenna.VerifyGPSAccuracyHelpClass.FilterAndCheckvalidityOfValues(mainMenuForm, out radius,
                                                                                       newLogForRadiusCheckList, false,
                                                                                       out tooFewValidRTKCoordinates,
                                                                                       out tooFewValidDGPSCoordinates,
                                                                                       out circleCenter);

            mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);


            // ShowDialog blocks until the circle view is closed.
            WatchCircleForm watchCircleForm = new WatchCircleForm(mainMenuForm, xArray, yArray, zArray, fixQualityArray, radius, circleCenter, tooFewValidRTKCoordinates);
            watchCircleForm.ShowDialog();

           
        }

        /// <summary>
        /// Reads all stored radius-check logs and runs each through the same filter as Next, with
        /// false as the fourth argument as in the replay path; the lasting result is names.
        /// </summary>
        private void AnalyzeLogs()
        {
            double temp = 0.0d;

            names = mainMenuForm.ex.GetAllRadiusCheckLogs();
            double[] xArray = new double[0];
            double[] yArray = new double[0];
            double[] zArray = new double[0];
            GPS_Classes.FixQuality[] fixQualityArray = new GPS_Classes.FixQuality[0];
            // Log numbers are 1-based, so pass i reads log i+1: with three names it reads logs 1,
            // 2 and 3.
            for (int i = 0; i < names.Length; i++)
            {
                mainMenuForm.ex.GetRadiusCheckLog(i+1, out xArray, out yArray, out zArray, out fixQualityArray);
                List<GPS_InformationClass.LogForRadiusCheckStruct> newLogForRadiusCheckList = new List<GPS_InformationClass.LogForRadiusCheckStruct>();
                for (int j = 0; j < xArray.Length; j++)
                {
                    GPS_InformationClass.LogForRadiusCheckStruct newStruct = new GPS_InformationClass.LogForRadiusCheckStruct(new IxraVo.Vector.dVector3(xArray[j], yArray[j], zArray[j]), fixQualityArray[j]);
                    newLogForRadiusCheckList.Add(newStruct);
                }
                int tooFewValidRTKCoordinates; int tooFewValidDGPSCoordinates;  Vector.dVector3 circleCenter;
                // Each log gets its own list, so results from one log never mix with another.
                switch (VerifyGPSAntenna.VerifyGPSAccuracyHelpClass.FilterAndCheckvalidityOfValues(mainMenuForm, out temp, newLogForRadiusCheckList, false, out tooFewValidRTKCoordinates, out tooFewValidDGPSCoordinates, out circleCenter))
                {
                    case VerifyGPSAntenna.VerifyGPSAccuracyHelpClass.canWeContinueResult.OK:
                        break;
                    case VerifyGPSAntenna.VerifyGPSAccuracyHelpClass.canWeContinueResult.TooFewValidPoints:
                        break;
                    case VerifyGPSAntenna.VerifyGPSAccuracyHelpClass.canWeContinueResult.CouldNotComputeCircle:
                        break;
                }

            }
        }

        /// <summary>
        /// Same setup as the first constructor plus the coordinate-check store; it never builds the
        /// debug controls.
        /// </summary>
        internal TurnToFindGPSAntennaForm(MainMenuForm mainMenuFormIncoming, CoordCheck_TempStore coordCheck_TempStoreIncoming, bool fromDigWarn)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming; this.fromDigWarn = fromDigWarn;

            coordCheck_TempStore = coordCheck_TempStoreIncoming;
            AddControlsAndCreateObjects();
        }



        /// <summary>
        /// Builds the step: marks the radius as checked for the current machine, sets up the hidden
        /// Next button, header and step-1 text, the GPS badge, the idle timer and the first
        /// illustration, then draws and adds Back and Start.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The machine is marked as radius-checked as soon as this step opens, before any
                // logging.
                mainMenuForm.ex.WriteRadiusChecked(mainMenuForm.ex.GetCurrentExcavatorName, true);
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                // Stays hidden until the timer reaches Illustration5, about 15 seconds after
                // Start.
                NextButton.Visible = false;
                NextButton.Pressed += new EventHandler(NextButton_Pressed);

                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step1Text,
                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                SizeAndLocationClass.AdjustToScreenSize(
                                                new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                               mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                                                               mainMenuForm.graphicParameters.
                                                                   FormTrackingLabelDistanceFromTop +
                                                               mainMenuForm.graphicParameters.
                                                                   TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                               mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                               mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                // The badge bitmap's top-left pixel defines the colour treated as transparent.
                gpsWarnBitmap = CalriLio.PNGImageNamed.GPS_128x128();
                gpsWarnImageAtt = new ImageAttributes();
                // FromArgb with three components gives an opaque colour, so the key matches that
                // RGB regardless of the pixel's alpha.
                Color gpsTransparentColor = Color.FromArgb(
                    gpsWarnBitmap.GetPixel(0, 0).R,
                    gpsWarnBitmap.GetPixel(0, 0).G,
                    gpsWarnBitmap.GetPixel(0, 0).B);
                // Low and high key are equal, so only that exact colour is dropped.
                gpsWarnImageAtt.SetColorKey(gpsTransparentColor, gpsTransparentColor);

                // 128x128 box at (502, 5) in base coordinates; only its location is adapted to the
                // screen.
                gpsWarnRectangle = (new Rectangle(502, 5, 128, 128)).AdjustToScreenSize(SizeAndLocationClass.AdjustMentType.Location);


                // Created disabled; CalibrateButton_Pressed enables it, so the illustrations do
                // not cycle before Start.
                windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                windowsFormsTimer.Interval = 3000;

                // Step-1 illustration shown before the timer starts.
                MessageBitMap = UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm);

                // DrawWindow reads windowsFormsTimer.Enabled and MessageBitMap, so both must exist
                // before this call.
                DrawWindow();

                ButtonSettings();
            }
            catch (OutOfMemoryException oom)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                oom.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Each tick loads the bitmap for the current state and moves to the next state, so the
        /// text drawn lags the bitmap by one step. Trace from Start: 3 s loads step 1 and moves to
        /// 2; 6 s step 2 to 3; 9 s step 3 to 4; 12 s loads step 4 and moves to 5, so step 4 appears
        /// with the step-5 text; 15 s loads step 1 again and shows Next.
        /// </summary>
        void windowsFormsTimer_Tick(Object sender, EventArgs e)
        {
            // A tick that arrives while a redraw is still marked in progress is skipped.
            if (bFinishedDrawing)
            {
                bFinishedDrawing = false;

                switch (IllustrationDisplayedIs)
                {
                    case enumIllustrationDisplayedIs.Illustration1:
                        MessageBitMap = UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm);
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration2;
                        break;

                    case enumIllustrationDisplayedIs.Illustration2:
                        MessageBitMap = CalriLio.PNGImageNamed.PitchRollCompass_Calibration_Illustration_Step2_399x280();
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
                        break;

                    case enumIllustrationDisplayedIs.Illustration3:
                        MessageBitMap = UsefulBitmapMethods.GetPitchRollCallStep3(mainMenuForm);
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration4;
                        break;

                    case enumIllustrationDisplayedIs.Illustration4:
                        MessageBitMap = CalriLio.PNGImageNamed.PitchRollCompass_Calibration_Illustration_Step4_399x280();
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration5;
                        break;

                    // Illustration5 does not advance, so every later tick redraws step 1 with the
                    // step-5 text and leaves Next visible.
                    case enumIllustrationDisplayedIs.Illustration5:
                        MessageBitMap = UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm);
                        NextButton.Visible = true;
                        break;

                    default:
                        break;
                }

                DrawWindow();
            }

            bFinishedDrawing = true;
        }

        /// <summary>
        /// Back and Start are placed by the shared wizard button helpers; Start reuses the OK
        /// button with the String_Start label.
        /// </summary>
        void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.String_Start);
            CalibrateButton.Pressed += new EventHandler(CalibrateButton_Pressed);
        }

        /// <summary>
        /// Rebuilds the whole frame each call: background, header, instruction text, illustration,
        /// GPS badge while the timer runs, then a refresh.
        /// </summary>
        private void DrawWindow()
        {
            // Copying the untouched background over the full form bitmap erases the previous frame
            // before anything is drawn.
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                                            (new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height)).AdjustToScreenSize(SizeAndLocationClass.AdjustMentType.Regular),
                                            new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                            GraphicsUnit.Pixel);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // Only Illustration5 shows the text that tells the operator to press Next; every other
            // state keeps the step-1 text.
            switch (IllustrationDisplayedIs)
            {
                case enumIllustrationDisplayedIs.Illustration5:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step5Text_Next,
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                     new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                     SizeAndLocationClass.AdjustToScreenSize(
                                                     new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                    mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                                                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                                                                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                    mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                    mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    break;
                default:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step1Text,
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                     new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                     SizeAndLocationClass.AdjustToScreenSize(
                                                     new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                    mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                                                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                                                                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                    mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                    mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    break;
            }

            // Position and size are both scaled, so a 399x280 illustration keeps its proportions
            // at (150, 100) on any screen.
            Graphics_ZalriViaForm.DrawImage(MessageBitMap,
                                            new Rectangle(SizeAndLocationClass.AdjustToScreenSize(150, true),
                                                          SizeAndLocationClass.AdjustToScreenSize(100, false),
                                                          SizeAndLocationClass.AdjustToScreenSize(MessageBitMap.Width,
                                                                                                  false),
                                                          SizeAndLocationClass.AdjustToScreenSize(MessageBitMap.Height,
                                                                                                  false)),
                                            new Rectangle(0, 0, MessageBitMap.Width, MessageBitMap.Height),
                                            GraphicsUnit.Pixel);

            // Only while logging is running: Invalid, DGPS and Float_RTK fix draw the badge on
            // BelowGroundColor, Standalone on ZalriViaGreen, and any other fix quality draws no
            // badge.
            if (windowsFormsTimer.Enabled)
            {
                switch (mainMenuForm.gpsInformation.GetFixQuality)
                {
                    case GPS_Classes.FixQuality.Invalid:
                    case GPS_Classes.FixQuality.DGPS:
                    case GPS_Classes.FixQuality.Float_RTK:
                        Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.BelowGroundColor),
                                                            gpsWarnRectangle);
                        Graphics_ZalriViaForm.DrawImage(gpsWarnBitmap,
                                                        gpsWarnRectangle,
                                                        0,
                                                        0,
                                                        gpsWarnBitmap.Width,
                                                        gpsWarnBitmap.Height,
                                                        GraphicsUnit.Pixel,
                                                        gpsWarnImageAtt);
                        mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, gpsWarnRectangle, false);
                        break;

                    case GPS_Classes.FixQuality.Standalone:
                        Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.ZalriViaGreen), gpsWarnRectangle);
                        Graphics_ZalriViaForm.DrawImage(gpsWarnBitmap,
                                                        gpsWarnRectangle,
                                                        0,
                                                        0,
                                                        gpsWarnBitmap.Width,
                                                        gpsWarnBitmap.Height,
                                                        GraphicsUnit.Pixel,
                                                        gpsWarnImageAtt);
                        mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, gpsWarnRectangle, false);
                        break;

                    default:
                        break;
                }
            }

            // Pushes the finished form bitmap to the screen.
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Disables this form against further clicks, opens the previous step and then closes this
        /// one.
        /// </summary>
        void BackButton_Pressed(Object sender, EventArgs e)
        {
            this.Enabled = false;
            if (this.fromDigWarn)
            {
                // The warnings form receives a fresh settings check for the current machine.
                DiggingWarningsForm warn = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), string.Empty);
                try
                {
                    warn.Visible = true;
                    warn.Activate();
                }
                catch { }
            }
            else
            {
                VerifyGPSForm gpsform = new VerifyGPSForm(mainMenuForm, fromDigWarn);
                gpsform.Visible = true;
                gpsform.Activate();
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Sets gpsInformation's radius-check logging flag, which stays on until DisposeAndClose
        /// clears it, hides Start and starts the illustration cycle.
        /// </summary>
        void CalibrateButton_Pressed(Object sender, EventArgs e)
        {
            mainMenuForm.gpsInformation.LogForRadiusCheck = true;
            CalibrateButton.Visible = false;
            windowsFormsTimer.Enabled = true;
        }

        /// <summary>
        /// Checks the positions logged since Start, passing true as the fourth argument, unlike the
        /// replay paths. On failure the form stays open with logging still on, so Next can be
        /// pressed again later.
        /// </summary>
        void NextButton_Pressed(Object sender, EventArgs e)
        {
            double radius;
            int tooFewValidRTKCoordinates; int tooFewValidDGPSCoordinates; Vector.dVector3 circleCenter;
            switch (VerifyGPSAntenna.VerifyGPSAccuracyHelpClass.FilterAndCheckvalidityOfValues(mainMenuForm, out radius, mainMenuForm.gpsInformation.logForRadiusCheckList, true, out tooFewValidRTKCoordinates, out tooFewValidDGPSCoordinates, out circleCenter))
            {
                case VerifyGPSAntenna.VerifyGPSAccuracyHelpClass.canWeContinueResult.OK:
                    {
                        // Works on an array copy of the shared list so all four arrays below get
                        // the same length.
                        GPS_InformationClass.LogForRadiusCheckStruct[] logForRadiusCheckStructArrayTemp =
                            mainMenuForm.gpsInformation.logForRadiusCheckList.ToArray();

                        double[] xArray = new double[logForRadiusCheckStructArrayTemp.Length];
                        double[] yArray = new double[logForRadiusCheckStructArrayTemp.Length];
                        double[] zArray = new double[logForRadiusCheckStructArrayTemp.Length];
                        GPS_Classes.FixQuality[] fixQualityArray = new GPS_Classes.FixQuality[logForRadiusCheckStructArrayTemp.Length];
                        for (int i = 0; i < logForRadiusCheckStructArrayTemp.Length; i++)
                        {
                            xArray[i] = logForRadiusCheckStructArrayTemp[i].Position.X;
                            yArray[i] = logForRadiusCheckStructArrayTemp[i].Position.Y;
                            zArray[i] = logForRadiusCheckStructArrayTemp[i].Position.Z;
                            fixQualityArray[i] = logForRadiusCheckStructArrayTemp[i].FixQuality;
                        }

                        // Modal circle view first; the next step opens only after it is closed.
                        WatchCircleForm watchCircleForm = new WatchCircleForm(mainMenuForm, xArray, yArray, zArray, fixQualityArray, radius, circleCenter, tooFewValidRTKCoordinates);
                        watchCircleForm.ShowDialog();


                        // Hands the fitted radius to the adjustment step before this form closes.
                        AdjustGPSAntennaForm adjustGPSAntennaForm = new AdjustGPSAntennaForm(mainMenuForm, radius, fromDigWarn);
                        adjustGPSAntennaForm.Visible = true;
                        adjustGPSAntennaForm.Activate();

                        DisposeAndClose();
                    }
                    break;

                // Too few usable positions: shows the RTK-fix message and stays on this step.
                case VerifyGPSAntenna.VerifyGPSAccuracyHelpClass.canWeContinueResult.TooFewValidPoints:
                    MessageBoxDP messageBoxDP2 = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.GPS_ToFewCoordinatesWithRTKFix, MessageBoxDP.Buttons.OK);
                    messageBoxDP2.ShowDialog();
                    break;

                case VerifyGPSAntenna.VerifyGPSAccuracyHelpClass.canWeContinueResult.CouldNotComputeCircle:
                    // The error form is shown without blocking, with this form as its owner.
                    GeneralErrorForm generalErrorForm = new GeneralErrorForm(this, ErrorState.CircleCenterNotFound);
                    generalErrorForm.Visible = true;
                    generalErrorForm.Activate();
                    break;
            }
        }



        /// <summary>
        /// Teardown order: clear the logging flag, stop and unhook the timer so no new tick starts,
        /// wait for any redraw in progress, free buttons, bitmap and picture box, then close the
        /// form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            mainMenuForm.gpsInformation.LogForRadiusCheck = false;
            windowsFormsTimer.Enabled = false;
            windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            // Spins until bFinishedDrawing is true, which the tick handler sets when it finishes.
            do
            {
                // Wait for anything that has been drawn but not yet printed to finish
            } while (!bFinishedDrawing);

            if (CalibrateButton != null) { CalibrateButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (MessageBitMap != null) { MessageBitMap.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }


            // Detaches the Back handler before the final close.
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (BackButton != null) { BackButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            // Shared helper that closes and disposes this form.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
