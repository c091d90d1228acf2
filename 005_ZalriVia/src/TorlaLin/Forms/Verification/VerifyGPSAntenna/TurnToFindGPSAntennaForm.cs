/*
 * Guides the operator through turning the machine while GPS positions are logged, then fits a
 * circle to those positions to check the antenna radius. The constructors store the main form and
 * the fromDigWarn flag, then AddControlsAndCreateObjects builds the buttons and a disabled timer
 * and draws the first screen. Pressing Start sets gpsInformation.LogForRadiusCheck and enables the
 * timer, which steps through five illustrations and finally shows Next. Next filters the logged
 * points with VerifyGPSAccuracyHelpClass; on success it shows WatchCircleForm modally, then opens
 * AdjustGPSAntennaForm with the fitted radius. DisposeAndClose turns logging off and stops the
 * timer before it releases the drawing resources.
 */
using ZalriVia;
using ZalriVia.Business.Kinematics;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.GPS_Classes;
using TorlaLin.Mathematics;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;

namespace TorlaLin.Forms.Verification.VerifyGPSAntenna
{
    public class TurnToFindGPSAntennaForm : ZalriViaForm
    {
        /// <summary>
        /// When true, the first constructor runs AnalyzeLogs and adds a list box and a button that
        /// replay a chosen stored radius-check log in WatchCircleForm.
        /// </summary>
        private bool debugThis = false;

        /// <summary>
        /// Cleared while a timer tick redraws the window; DisposeAndClose loops until it is true
        /// again before it disposes the bitmap and picture box.
        /// </summary>
        private bool bFinishedDrawing = true;

        private PictureBoxButton CalibrateButton;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;

        /// <summary>
        /// States of the illustration cycle driven by windowsFormsTimer_Tick; each tick loads the
        /// bitmap for the current state and moves to the next one.
        /// </summary>
        private enum enumIllustrationDisplayedIs
        {
            Illustration1,
            Illustration2,
            Illustration3,
            Illustration4,
            Illustration5
        }
        /// <summary>
        /// Illustration drawn by DrawWindow at the fixed position; it is replaced on each timer
        /// tick and disposed in DisposeAndClose.
        /// </summary>
        private Bitmap MessageBitMap;

        //Windows.Form.Timer

        private System.Windows.Forms.Timer windowsFormsTimer;
        /// <summary>
        /// Starts as Illustration1, so the first tick after Start loads step 1 and moves on to
        /// Illustration2.
        /// </summary>
        private enumIllustrationDisplayedIs IllustrationDisplayedIs;

        private System.ComponentModel.IContainer components;


        private enum enumClassCreatedBy
        {
            Constructor1_AdjustGPSAntennaForm,
            Constructor2_GPScoordCheck
        }

        PictureBoxButton WatchCircleButton;
        ListBox listBox;
        /// <summary>
        /// Colour key built in AddControlsAndCreateObjects so the background colour of
        /// gpsWarnBitmap is drawn transparent over the fix-quality badge.
        /// </summary>
        ImageAttributes gpsWarnImageAtt;
        Bitmap gpsWarnBitmap;
        Rectangle gpsWarnRectangle;

        /// <summary>
        /// Chooses where Back returns to: DiggingWarningsForm when true, VerifyGPSForm otherwise;
        /// it is also passed on to the next forms.
        /// </summary>
        bool fromDigWarn;
        /// <summary>
        /// Names of the stored radius-check logs, filled only by AnalyzeLogs in the debug path;
        /// only their count is used, to number the list box items.
        /// </summary>
        string[] names;

        public TurnToFindGPSAntennaForm(MainMenuForm mainMenuFormIncoming, bool fromDigWarn)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.fromDigWarn = fromDigWarn;
            AddControlsAndCreateObjects();

            if (debugThis)
            {
                AnalyzeLogs();

                listBox = new ListBox();
                Controls.Add(listBox);
                // Items are "1", "2", … so they match the 1-based log numbers that
                // GetRadiusCheckLog is given in AnalyzeLogs.
                for (int i = 0; i < names.Length; i++)
                {
                    listBox.Items.Add((i + 1).ToString());
                }
                // Places the list box at the top-right corner of the form.
                listBox.Location = new Point(Width - listBox.Width, 0);


                WatchCircleButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), ImageFileRetriever.Log(), "Circle");

                WatchCircleButton.Pressed += WatchCircleButton_Pressed;

                listBox.BringToFront();
            }
        }

        /// <summary>
        /// Reloads the log chosen in the list box, filters it and fits the circle again, then shows
        /// the result in WatchCircleForm. It expects an item to be selected, because SelectedIndex
        /// is used directly as an index.
        /// </summary>
        private void WatchCircleButton_Pressed(object sender, EventArgs e)
        {
            double[] x;
            double[] y;
            double[] z;
            FixQuality[] fixQuality;
            // The item text is parsed back into the log number, so selecting item "3" loads the
            // third stored log.
            mainMenuForm.ex.GetRadiusCheckLog(Convert.ToInt32(listBox.Items[listBox.SelectedIndex]), out x, out y, out z, out fixQuality);


            //Calculate circle
            double radiusFromCalculation;
            int numberSkippedWithoutRTK;



            dVector3 centre = new dVector3();

            // Pairs each sample with its fix quality, the input form that
            // FilterAndCheckvalidityOfValues takes.
            List<GNSSInitializationParameters.LogForRadiusCheckStruct> slistLogForRadiusCheckStruct = new List<GNSSInitializationParameters.LogForRadiusCheckStruct>();
            for (int i = 0; i < x.Length; i++)
            {
                GNSSInitializationParameters.LogForRadiusCheckStruct s = new GNSSInitializationParameters.LogForRadiusCheckStruct(new dVector3(x[i], y[i], z[i]), fixQuality[i]);
                slistLogForRadiusCheckStruct.Add(s);
            }


            // Only the out values are used here; the viewer opens whatever result the filter
            // returns.
            VerifyGPSAccuracyHelpClass.FilterAndCheckvalidityOfValues(mainMenuForm, out radiusFromCalculation, slistLogForRadiusCheckStruct, false, out numberSkippedWithoutRTK, out _, out centre);

            // Reads the main antenna roll length and pitch for the current excavator before the
            // viewer is opened.
            mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            WatchCircleForm watchCircleForm = new WatchCircleForm(mainMenuForm, x, y, z, fixQuality, radiusFromCalculation, centre, numberSkippedWithoutRTK);
            watchCircleForm.ShowDialog();
        }



        /// <summary>
        /// Loads every stored radius-check log and runs the same filter and circle fit on each one.
        /// The switch does nothing for any result, so the visible effect in this form is that names
        /// is filled for the list box.
        /// </summary>
        private void AnalyzeLogs()
        {
            double radius = 0;
            names = mainMenuForm.ex.GetAllRadiusCheckLogs();


            double[] PosXArray = new double[0];

            double[] PosYArray = new double[0];

            double[] PosZArray = new double[0];

            FixQuality[] fixQualityArray = new FixQuality[0];

            // Log numbers are 1-based: with three names, logs 1, 2 and 3 are loaded in turn.
            for (int i = 0; i < names.Length; i++)
            {
                mainMenuForm.ex.GetRadiusCheckLog(i + 1, out PosXArray, out PosYArray, out PosZArray, out fixQualityArray);


                List<GNSSInitializationParameters.LogForRadiusCheckStruct> slistLogForRadiusCheckStruct = new List<GNSSInitializationParameters.LogForRadiusCheckStruct>();
                for (int j = 0; j < PosXArray.Length; j++)
                {
                    GNSSInitializationParameters.LogForRadiusCheckStruct s = new GNSSInitializationParameters.LogForRadiusCheckStruct(new dVector3(PosXArray[j], PosYArray[j], PosZArray[j]), fixQualityArray[j]);
                    slistLogForRadiusCheckStruct.Add(s);
                }



                int numberSkippedWithoutRTK;
                int numberSkippedWithoutFixOrFloat;
                dVector3 centre;

                VerifyGPSAccuracyHelpClass.canWeContinueResult resultOfFiltering = VerifyGPSAccuracyHelpClass.FilterAndCheckvalidityOfValues(mainMenuForm, out radius, slistLogForRadiusCheckStruct, false, out numberSkippedWithoutRTK, out numberSkippedWithoutFixOrFloat, out centre);
                switch (resultOfFiltering)
                {
                    case VerifyGPSAccuracyHelpClass.canWeContinueResult.OK:
                        break;
                    case VerifyGPSAccuracyHelpClass.canWeContinueResult.TooFewValidPoints:
                        break;
                    case VerifyGPSAccuracyHelpClass.canWeContinueResult.CouldNotComputeCircle: //e.g. 3 samepoints results in division with 0, so no circle
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Same setup as the first constructor, but it also keeps a CoordCheck_TempStore and never
        /// takes the debug path.
        /// </summary>
        public TurnToFindGPSAntennaForm(MainMenuForm mainMenuFormIncoming, CoordCheck_TempStore coordCheck_TempStoreIncoming, bool fromDigWarn)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;
            coordCheck_TempStore = coordCheck_TempStoreIncoming;

            this.AddControlsAndCreateObjects();

        }

        /// <summary>
        /// Set only by the second constructor; it stays null when the first constructor is used.
        /// </summary>
        CoordCheck_TempStore coordCheck_TempStore;
        /// <summary>
        /// Builds the screen in a fixed order: it marks the radius check and applies the window
        /// settings, then creates Next, draws the header and text, prepares the badge and timer,
        /// draws the window and adds Back and Start. On OutOfMemoryException it shows the memory in
        /// use, forces a garbage collection and calls itself again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {

            try
            {
                // Marks the radius as checked for the current excavator as soon as the form is
                // built, before any positions have been logged.
                mainMenuForm.ex.WriteRadiusChecked(mainMenuForm.ex.GetCurrentExcavatorName, true);

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);



                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                // Hidden until the timer reaches the Illustration5 case.
                NextButton.Visible = false;

                NextButton.Pressed += NextButton_Pressed;


                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);


                // Draws the step 1 instructions once; DrawWindow later repaints the background and
                // draws the text again on every redraw.
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step1Text, FontClass.Font_Regular_20f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, //Then define and draw text instructions
                                        mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                                        mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                        mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                        mainMenuForm.graphicParameters.EntireScreenLabelHeight).AdjustToScreenSize());



                gpsWarnBitmap = ImageFileRetriever.GPS_128x128();
                gpsWarnImageAtt = new ImageAttributes();
                // Uses the top-left pixel colour, without its alpha, as the colour key, so pixels
                // of that colour in the GPS icon become transparent.
                Color b = Color.FromArgb(gpsWarnBitmap.GetPixel(0, 0).R, gpsWarnBitmap.GetPixel(0, 0).G, gpsWarnBitmap.GetPixel(0, 0).B);
                gpsWarnImageAtt.SetColorKey(b, b);

                // Badge area is 128×128 at (502, 5) in the base layout; only its location is
                // scaled to the screen.
                gpsWarnRectangle = new Rectangle(502, 5, 128, 128).AdjustToScreenSize(SizeAndLocationClass.AdjustMentType.Location);


                // Created disabled, so no tick fires until CalibrateButton_Pressed enables it.
                // With the 3000 ms interval, the illustration changes every three seconds.
                windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += windowsFormsTimer_Tick;
                windowsFormsTimer.Interval = 3000;
                MessageBitMap = UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm);
                // Runs while the timer is still disabled, so this first draw shows no GPS badge.
                DrawWindow();
                ButtonSettings();
            }
            catch (OutOfMemoryException exception)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();//Manually collect garbage
                GC.WaitForPendingFinalizers();
                exception.ToString(); //For debug purposes
                AddControlsAndCreateObjects();
            }
        }



        /// <summary>
        /// Advances the illustration and redraws. A tick that arrives while bFinishedDrawing is
        /// false skips the update. Trace after Start at 0 s: the 3 s tick loads step 1 and sets
        /// state 2, 6 s loads step 2, 9 s loads step 3, and 12 s loads step 4 and sets state 5.
        /// From 15 s on, every tick loads step 1 again and keeps Next visible, because the state no
        /// longer changes.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            if (bFinishedDrawing == true)
            {
                bFinishedDrawing = false;

                switch (IllustrationDisplayedIs)
                {
                    case enumIllustrationDisplayedIs.Illustration1:
                        MessageBitMap = UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm);
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration2;
                        break;
                    case enumIllustrationDisplayedIs.Illustration2:
                        MessageBitMap = ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_399x280();
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
                        break;
                    case enumIllustrationDisplayedIs.Illustration3:
                        MessageBitMap = UsefulBitmapMethods.GetPitchRollCallStep3(mainMenuForm);
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration4;
                        break;
                    case enumIllustrationDisplayedIs.Illustration4:
                        MessageBitMap = ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step4_399x280();
                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration5;
                        break;
                    case enumIllustrationDisplayedIs.Illustration5:
                        MessageBitMap = UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm);
                        NextButton.Visible = true;
                        break;
                    default:
                        break;
                }

                DrawWindow();

            }
            // Reset after every tick, including ticks that skipped the update.
            bFinishedDrawing = true;
        }

        /// <summary>
        /// Adds Back and Start; Start is an OK-style button labelled with String_Start.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm,this);


            BackButton.Pressed += BackButton_Pressed;



            // Start is created after Back.
            CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.String_Start);
            CalibrateButton.Pressed += CalibrateButton_Pressed;
        }

        /// <summary>
        /// Repaints the whole window in layers: background, header, instruction text, illustration,
        /// and the GPS badge while the timer runs. It then refreshes the picture box so the changes
        /// appear on screen.
        /// </summary>
        private void DrawWindow()
        {
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height).AdjustToScreenSize(SizeAndLocationClass.AdjustMentType.Regular), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);



            // The state becomes Illustration5 on the fourth tick, so from then on the Step5 "Next"
            // text replaces the step 1 text.
            if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration5) //then this is the last text for the macro routine
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step5Text_Next, FontClass.Font_Regular_20f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, //Then define and draw text instructions
                    mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                    mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                    mainMenuForm.graphicParameters.EntireScreenLabelHeight).AdjustToScreenSize());
            }
            else
            {
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.CalibrateSensor_Compass_Step1Text, FontClass.Font_Regular_20f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, //Then define and draw text instructions
                    mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                    mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                    mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                    mainMenuForm.graphicParameters.EntireScreenLabelHeight).AdjustToScreenSize());
            }


            // The illustration is drawn at (150, 100) in the base layout, at its own size scaled
            // to the screen.
            Graphics_ZalriViaForm.DrawImage(MessageBitMap, new Rectangle(150.AdjustToScreenSize(true),
                                                                         100.AdjustToScreenSize(false),
                                                                         MessageBitMap.Width.AdjustToScreenSize(false),
                                                                         MessageBitMap.Height.AdjustToScreenSize(false)),
                                                                   new Rectangle(0, 0, MessageBitMap.Width, MessageBitMap.Height),
                                                                   GraphicsUnit.Pixel);

            // The badge is drawn only while the timer is enabled, which means only after Start has
            // been pressed.
            if (windowsFormsTimer.Enabled)
            {
                // Invalid, DGPS and Float_RTK get the BelowGroundColor background and Standalone
                // gets ZalriViaGreen. Any other fix quality draws no badge, so the previous
                // repaint leaves that area showing the background.
                switch (mainMenuForm.gpsInformation.GetFixQuality)
                {
                    case FixQuality.Invalid:
                    case FixQuality.DGPS:
                    case FixQuality.Float_RTK:
                        Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.BelowGroundColor), gpsWarnRectangle);
                        Graphics_ZalriViaForm.DrawImage(gpsWarnBitmap, gpsWarnRectangle, 0, 0, gpsWarnBitmap.Width, gpsWarnBitmap.Height, GraphicsUnit.Pixel, gpsWarnImageAtt);
                        mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, gpsWarnRectangle, false);
                        break;
                    case FixQuality.Standalone:
                        Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.ZalriViaGreen), gpsWarnRectangle);
                        Graphics_ZalriViaForm.DrawImage(gpsWarnBitmap, gpsWarnRectangle, 0, 0, gpsWarnBitmap.Width, gpsWarnBitmap.Height, GraphicsUnit.Pixel, gpsWarnImageAtt);
                        mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, gpsWarnRectangle, false);
                        break;
                    default:
                        break;
                }
            }



            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Disables this form, opens the previous screen chosen by fromDigWarn, and then closes
        /// this form, which also turns GPS logging off.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            if (fromDigWarn == true)
            {
                // The warnings list is recomputed with CheckExcavatorSettingsOKBeforeDigging. Any
                // exception from showing the form is swallowed, so closing continues.
                DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), string.Empty);
                try
                {
                    diggingWarningsForm.Visible = true;
                    diggingWarningsForm.Activate();
                }
                catch
                {

                }
            }

            else
            {
                new VerifyGPSForm(mainMenuForm, fromDigWarn) { Visible = true }.Activate();
            }


            DisposeAndClose();
        }


        /// <summary>
        /// Turns on position logging, hides Start so it cannot be pressed twice, and starts the
        /// illustration timer.
        /// </summary>
        private void CalibrateButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.gpsInformation.LogForRadiusCheck = true;
            CalibrateButton.Visible = false;


            windowsFormsTimer.Enabled = true;
        }

        /// <summary>
        /// Filters every position logged since Start and fits a circle. On OK it shows the points
        /// in WatchCircleForm, then opens AdjustGPSAntennaForm with the radius and closes this
        /// form. On the other results it reports the problem and this form stays open.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            double radius = 0;


            ZalriVia.Business.Kinematics.dVector3 centreTemp = new ZalriVia.Business.Kinematics.dVector3();

            // Here the fourth argument is true, while the replay paths pass false.
            VerifyGPSAccuracyHelpClass.canWeContinueResult resultOfFiltering = VerifyGPSAccuracyHelpClass.FilterAndCheckvalidityOfValues(mainMenuForm, out radius, mainMenuForm.gpsInformation.logForRadiusCheckList, true, out int numberSkippedWithoutRTKTemp, out int numberSkippedWithoutFixOrFloat, out centreTemp);
            switch (resultOfFiltering)
            {
                case VerifyGPSAccuracyHelpClass.canWeContinueResult.OK:

                    // Splits the logged samples into parallel x, y, z and fix-quality arrays, the
                    // form WatchCircleForm takes.
                    GNSSInitializationParameters.LogForRadiusCheckStruct[] logForRadiusCheckStructArray = mainMenuForm.gpsInformation.logForRadiusCheckList.ToArray();
                    double[] x = new double[logForRadiusCheckStructArray.Length];
                    double[] y = new double[logForRadiusCheckStructArray.Length];
                    double[] z = new double[logForRadiusCheckStructArray.Length];
                    FixQuality[] fixQuality = new FixQuality[logForRadiusCheckStructArray.Length];


                    for (int i = 0; i < logForRadiusCheckStructArray.Length; i++)
                    {
                        x[i] = logForRadiusCheckStructArray[i].Position.X;
                        y[i] = logForRadiusCheckStructArray[i].Position.Y;
                        z[i] = logForRadiusCheckStructArray[i].Position.Z;
                        fixQuality[i] = logForRadiusCheckStructArray[i].FixQuality;
                    }




                    WatchCircleForm watchCircleForm = new WatchCircleForm(mainMenuForm, x, y, z, fixQuality, radius, centreTemp, numberSkippedWithoutRTKTemp);
                    // Blocks until the operator presses OK in the viewer.
                    watchCircleForm.ShowDialog();






                    // Hands the fitted radius to the next step; DisposeAndClose afterwards turns
                    // logging off.
                    new AdjustGPSAntennaForm(mainMenuForm, radius, fromDigWarn)
                    {
                        Visible = true
                    }.Activate();




                    DisposeAndClose();
                    break;
                case VerifyGPSAccuracyHelpClass.canWeContinueResult.TooFewValidPoints:
                    // LogForRadiusCheck stays true and the form stays open, so Next can be pressed
                    // again later.
                    MessageBoxDP messageBoxDP2 = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.GPS_ToFewCoordinatesWithRTKFix, MessageBoxDP.Buttons.OK);
                    messageBoxDP2.ShowDialog();
                    break;
                case VerifyGPSAccuracyHelpClass.canWeContinueResult.CouldNotComputeCircle: //e.g. 3 samepoints results in division with 0, so no circle
                    // For example, three identical points give a division by zero, so no centre
                    // can be found.
                    new GeneralErrorForm(this, ErrorState.CircleCenterNotFound)
                    {
                        Visible = true
                    }.Activate();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Turns logging off, disables the timer and unhooks its Tick handler, then loops until
        /// bFinishedDrawing is true so no redraw is still using the bitmap. After that it disposes
        /// the buttons, the illustration bitmap and the picture box, and finally closes the form
        /// with CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {

            this.mainMenuForm.gpsInformation.LogForRadiusCheck = false;

            this.windowsFormsTimer.Enabled = false;
            this.windowsFormsTimer.Tick -= windowsFormsTimer_Tick; //remove event-handler (to avoid memory leaks)
            do
            {
            }
            while (!this.bFinishedDrawing); //Wait for the latest picture to be drawn


            if (CalibrateButton != null)
            {
                CalibrateButton.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (this.MessageBitMap != null)
            {
                this.MessageBitMap.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }




            if (BackButton != null)
            {
                BackButton.Pressed -= this.BackButton_Pressed;    //Fjaerner eventhandlere.
            }



            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }



            UseFulDisposeMethods.CloseAndDispose(this);
        }
        /// <summary>
        /// Releases the designer components, then hands disposal to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            SuspendLayout();
            // 
            // TurnToFindGPSAntennaForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "TurnToFindGPSAntennaForm";
            this.Text = "TurnToFindGPSAntennaForm";
            ResumeLayout(false);
        }
        #endregion
    }
}
