/*
 * Measures a ground coordinate with a GPS rod. The screen shows the live filtered GPS position
 * with the rod length taken off the height. On request it samples for a fixed number of timer
 * ticks and then appends the final reading to the coordinate list it shares with the other forms.
 * A 500 ms Windows Forms timer drives the screen, and whatToDraw decides whether a tick only
 * redraws the live values or advances the progress bar toward a stored result. The Log, Next, Back
 * and Save buttons move between live view, measuring and result, and lastButtonPushed tells Back
 * whether to show the last result again or discard it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using ZalriVia.MainMenu.Logics.GPS;
using IxraVo.Vector;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.GeneralDataEntry.GlobalDataEntry;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings;
using ZalriVia.MainMenu.Settings.Hardware;
using ZalriVia.MainMenu.Settings.Hardware.IO_settings;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using ZalriVia.Shared.Methods;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
    /// <summary>
    /// One step of the rod measuring sequence; infoToStoreCoordinate is passed in and handed on, so
    /// points appended or removed here are seen by whichever form next receives the same object.
    /// </summary>
    class StoreRodCoodinatesForm : ZalriViaForm
    {
        #region variablesandobjects

        /// <summary>
        /// Not used by this form's own logic; it is passed unchanged to every form opened from here
        /// (rod length entry, coordinate sets, a fresh copy of this form).
        /// </summary>
        Boolean fromDigWarn;

        /// <summary>
        /// Records whether the last action was a measurement or a request for a new one;
        /// BackButton_Pressed uses it to choose between showing the last result again and
        /// discarding that result.
        /// </summary>
        private enum LastButtonPushed
        {
            Log,
            Next
        }

        /// <summary>
        /// Selects what each timer tick does: Coordinates redraws the live position, while Logging
        /// counts samples and draws the progress bar.
        /// </summary>
        private enum WhatToDraw
        {
            Coordinates,
            Logging
        }

        /// <summary>
        /// This enum, was added since the onthly time  we kneed the GPS rod was whan digging and when the onthly coordinates we want vere put in was when we 
        /// move to a diffrent country, but we dident want to enter it right away.
        /// </summary>
        private AvailableCountrys availableCountry;

        /// <summary>
        /// Starts in Coordinates, so ticks after construction only refresh the live readout.
        /// </summary>
        private WhatToDraw whatToDraw = WhatToDraw.Coordinates;

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton SaveButton;
        /// <summary>
        /// Starts a sampling run; it is hidden during a run and on the result screen, and shown
        /// again by Next.
        /// </summary>
        private PictureBoxButton LogButton;

        /// <summary>
        /// The Info to Store a coordinates, will be where we record all the data and results sent betwenn the forms, it works kind of like a Class.
        /// </summary>
        private InfoToStoreCoordinate infoToStoreCoordinate;

        /// <summary>
        /// Every new instance starts as Next. With points already stored, a first Back therefore
        /// shows the newest point as a result, and a second Back removes it.
        /// </summary>
        private LastButtonPushed lastButtonPushed = LastButtonPushed.Next;

        /// <summary>
        /// Created in AddControlsAndCreateObjects and left running in live view, so it ticks on the
        /// UI thread even before Log is pressed.
        /// </summary>
        private System.Windows.Forms.Timer windowsFormsTimer;

        /// <summary>
        /// Ticks counted in the current Logging run; it is reset to 0 when Log starts a run and
        /// when the run completes.
        /// </summary>
        private int iSampleCounter = 0;

        /// <summary>
        /// With 500 ms ticks, 10 samples make a run of about 5 seconds.
        /// </summary>
        private int iSampleLimit = 10;

        /// <summary>
        /// False only while windowsFormsTimer_Tick is running; DisposeAndClose polls it before
        /// closing.
        /// </summary>
        private Boolean bFormTimerFinished = true;

        /// <summary>
        /// This is a member variable that is used to aproces maintain readability as we need that aproch to two diffrent types of measures
        /// without duplicating source code.
        /// </summary>
        dVector3 dVectorToStore = new dVector3();

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region construction

        internal StoreRodCoodinatesForm(MainMenuForm mainMenuFormIncoming, InfoToStoreCoordinate infoToStoreCoordinateIncoming, Boolean fromDigWarn)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;

            this.infoToStoreCoordinate = infoToStoreCoordinateIncoming;

            availableCountry = mainMenuForm.ex.ReadCountry();

            // Must follow the assignments above, because it reads the GPS data and the rod length
            // through mainMenuForm and infoToStoreCoordinate.
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the buttons and takes a first reading so the screen has values before the first
        /// tick. It then draws that reading and starts the timer.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Visible = false;
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            SaveButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            SaveButton.Visible = false;
            SaveButton.Pressed += new EventHandler(SaveButton_Pressed);


            // An OK button carrying the measure caption serves as the Log button.
            LogButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Digging_Measure);
            LogButton.Pressed += new EventHandler(LogButton_Pressed);

            // Same derivation as in the tick handler: X and Y are copied, and Z is the filtered
            // height minus the rod length. For example, 105.250 with a 2.000 rod gives 103.250.
            this.dVectorToStore.X = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X;
            this.dVectorToStore.Y = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y;
            this.dVectorToStore.Z = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z - Convert.ToDouble(infoToStoreCoordinate.fLengthGPSRod);

            // Drawn before the timer starts, so the screen is filled without waiting for the first
            // 500 ms tick.
            DrawWhenFindingCoordinate();

            /// Window Timer is added to sample the GPS position whithin the mesurement eperiode.
            windowsFormsTimer = new System.Windows.Forms.Timer();
            windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);

            // This sets the time between ticks to 500ms.
            // It means that WE logg the samples each 500ms.
            windowsFormsTimer.Interval = 500;

            windowsFormsTimer.Enabled = true;//This enables/starts the timer

        }

        /// <summary>
        /// Repaints the whole live view: background, mode label, instruction, the three coordinates
        /// and the fix quality line, then refreshes the picture box.
        /// </summary>
        private void DrawWhenFindingCoordinate()
        {
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

            //This is the top labe as to be transparent.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_PressMeasureRefPointButton, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
            new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
            mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
            460f, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

            // Status line position, passed by ref so each DrawStatusLine call can leave the next
            // call its place.
            Int32 iStatlineStart = 3;

            // For countries where SwapCoordinatesXY is true, the X label shows the Y component and
            // the Y label shows the X component; Z is never swapped.
            if (UsefulBoolMethods.SwapCoordinatesXY(availableCountry))
            {
                // Rounded to three decimals and padded to three places, so 6543210.12345 is shown
                // as 6543210.123.
                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dVectorToStore.Y, 3).ToString(), 3),
                            ref iStatlineStart, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);

                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dVectorToStore.X, 3).ToString(), 3),
                               ref iStatlineStart, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);

                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dVectorToStore.Z, 3).ToString(), 3),
                               ref iStatlineStart, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
            }
            else
            {
                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dVectorToStore.X, 3).ToString(), 3),
                               ref iStatlineStart, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);

                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dVectorToStore.Y, 3).ToString(), 3),
                               ref iStatlineStart, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);

                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dVectorToStore.Z, 3).ToString(), 3),
                               ref iStatlineStart, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
            }

            // The line's condition colour follows the fix quality, which matches the check in
            // LogButton_Pressed: only a RealTimeKineMatic fix starts a run.
            mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_FixQuality,
                                  mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality),
                                 ref iStatlineStart, mainMenuForm, Graphics_ZalriViaForm, UsefulGPSMethods.GetStatusLineConditionFixQuality(mainMenuForm.gpsInformation.GetFixQuality));

            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// CreateNewCoordinateCheck receives the whole shared info with every appended point. The
        /// coordinate set screen is opened before this form is disposed.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.ex.CreateNewCoordinateCheck(this.infoToStoreCoordinate);

            new CoordinateSetsForm(mainMenuForm, fromDigWarn) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Every tick re-reads the position. The point stored at the end of a run is therefore the
        /// reading from the final tick, and earlier ticks in the run only advance the bar.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            // Marks the tick as running so DisposeAndClose can wait for it to end.
            bFormTimerFinished = false;

            this.dVectorToStore.X = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X;
            this.dVectorToStore.Y = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y;
            this.dVectorToStore.Z = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z - Convert.ToDouble(infoToStoreCoordinate.fLengthGPSRod);

            switch (this.whatToDraw)
            {
                case WhatToDraw.Coordinates:
                    DrawWhenFindingCoordinate();
                    break;

                case WhatToDraw.Logging:

                    // On the 4th tick of a run the counter is 4, so the bar is filled to 4/10 of
                    // its width.
                    iSampleCounter++;
                    DrawProgressBar();

                    // Reached on the 10th tick of a run.
                    if (iSampleCounter >= iSampleLimit)
                    {
                        // Stops the timer so nothing overwrites the result screen; Next turns it
                        // on again.
                        windowsFormsTimer.Enabled = false;
                        iSampleCounter = 0;

                        infoToStoreCoordinate.dCoordinates = UsefulArrayMethods.ExpandArray(infoToStoreCoordinate.dCoordinates, dVectorToStore);
                        ToDoWhenResult();
                        // Re-enables the form that LogButton_Pressed disabled for the run.
                        this.Enabled = true;
                        // Leaves the mode ready for live view; the timer stays off until Next
                        // enables it.
                        this.whatToDraw = WhatToDraw.Coordinates;
                        break;
                    }
                    break;
            }

            // Cleared here at the end of the tick.
            bFormTimerFinished = true;
        }

        /// <summary>
        /// Shows the newest stored point and the number of points, then switches the buttons to the
        /// result state. It reads the last array element, so at least one point must exist. The
        /// tick handler calls it right after appending, and Back calls it only after checking
        /// Length.
        /// </summary>
        private void ToDoWhenResult()
        {
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

            // With three stored points the label reads the result text followed by " 3:".
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.String_Result + " " + infoToStoreCoordinate.dCoordinates.Length.ToString() + ":", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
            new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
            40f, mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));

            // Same X/Y swap rule as the live view, but the country is read again here instead of
            // using availableCountry.
            if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
            {
                Graphics_ZalriViaForm.DrawString("X = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(infoToStoreCoordinate.dCoordinates[infoToStoreCoordinate.dCoordinates.Length - 1].Y.ToString(), 3),
                              SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                              SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 150f, 460f, 40f)));

                Graphics_ZalriViaForm.DrawString("Y = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(infoToStoreCoordinate.dCoordinates[infoToStoreCoordinate.dCoordinates.Length - 1].X.ToString(), 3),
                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 185f, 460f, 40f)));

            }
            else
            {
                Graphics_ZalriViaForm.DrawString("X = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(infoToStoreCoordinate.dCoordinates[infoToStoreCoordinate.dCoordinates.Length - 1].X.ToString(), 3),
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 150f, 460f, 40f)));

                Graphics_ZalriViaForm.DrawString("Y = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(infoToStoreCoordinate.dCoordinates[infoToStoreCoordinate.dCoordinates.Length - 1].Y.ToString(), 3),
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                 SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 185f, 460f, 40f)));
            }

            // Z is drawn the same way whatever the country.
            Graphics_ZalriViaForm.DrawString("Z = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(infoToStoreCoordinate.dCoordinates[infoToStoreCoordinate.dCoordinates.Length - 1].Z.ToString(), 3),
                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20f, 220f, 460f, 40f)));

            // Result state: a new point needs Next, while Save and Back act on what is stored.
            LogButton.Visible = false;
            NextButton.Visible = true;
            SaveButton.Visible = true;
            BackButton.Visible = true;

            // Reassigns the bitmap to the picture box before refreshing, so the drawn result is
            // displayed.
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();
        }


        /// <summary>
        /// Draws over the current bitmap without clearing it first, so each tick's wider fill
        /// covers the previous one. The fill width is the scaled 500 times counter/limit, for
        /// example 7 of 10 gives 70 % of it.
        /// </summary>
        private void DrawProgressBar()
        {
            Graphics_ZalriViaForm.DrawRectangle(new Pen(ColorDP.ZalriViaWhite),
                                                 SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, 500, 100), SizeAndLocationClass.AdjustMentType.Width));

            // Keeps the fill inside the outline if the counter ever passes the limit.
            if (iSampleCounter <= iSampleLimit)
            {
                Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.ZalriViaWhite),
                                                     new Rectangle(SizeAndLocationClass.AdjustToScreenSize(30), SizeAndLocationClass.AdjustToScreenSize(170),
                                                     (Int32)Math.Round((Double)SizeAndLocationClass.AdjustToScreenSize(500, true) * (Double)iSampleCounter / (Double)iSampleLimit), SizeAndLocationClass.AdjustToScreenSize(100)));
            }

            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_DoNotMoveGPSantennaWhileMeasuring, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(ColorDP.ZalriViaWhite),
                                                 SizeAndLocationClass.AdjustToScreenSize(30), SizeAndLocationClass.AdjustToScreenSize(70));


            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_FixQuality + " " + mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality),
                                              SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                               new SolidBrush(ColorDP.ZalriViaWhite),
                                             SizeAndLocationClass.AdjustToScreenSize(30), SizeAndLocationClass.AdjustToScreenSize(300));

            // HDOP is drawn only for these NMEA types, and its value is taken from the COM1
            // extract.
            if (mainMenuForm.gpsInformation.positionSystemStruct.nmea_Type == NMEA_Type.HRP_and_GGA
                || mainMenuForm.gpsInformation.positionSystemStruct.nmea_Type == NMEA_Type.HDT_and_GGA
                || mainMenuForm.gpsInformation.positionSystemStruct.nmea_Type == NMEA_Type.GGA
                || mainMenuForm.gpsInformation.positionSystemStruct.nmea_Type == NMEA_Type.PTPSR_And_GGA)
            {
                Graphics_ZalriViaForm.DrawString("HDOP " + mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(ColorDP.ZalriViaWhite),
                                                 SizeAndLocationClass.AdjustToScreenSize(30), SizeAndLocationClass.AdjustToScreenSize(350));
            }

            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Returns to live view for another point. The timer is restarted with whatToDraw already
        /// Coordinates, so ticks refresh the readout until Log is pressed.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // Lets Back cancel this new measurement and show the previous result without removing
            // it.
            this.lastButtonPushed = LastButtonPushed.Next;

            // DrawWhenFindingCoordinate draws the background again itself; together they replace
            // the result screen with the live view.
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

            DrawWhenFindingCoordinate();

            windowsFormsTimer.Enabled = true;

            PictureBox_ZalriViaForm.Refresh();
            // Back stays visible from the result screen, so the user can leave without measuring.
            LogButton.Visible = true;
            NextButton.Visible = false;
            SaveButton.Visible = false;
            this.Enabled = true;
        }

        private void LogButton_Pressed(object sender, EventArgs e)
        {
            // The mode and the last button are set before the fix check; without a fix the mode
            // goes back to Coordinates when the error form opens.
            this.whatToDraw = WhatToDraw.Logging;

            this.lastButtonPushed = LastButtonPushed.Log;

            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

            // The form stays disabled for the run; the tick handler re-enables it when the 10th
            // sample is stored.
            Enabled = false;

            // A run is started only with a RealTimeKineMatic fix.
            if (mainMenuForm.gpsInformation.GetFixQuality == FixQuality.RealTimeKineMatic)
            {
                // Counting restarts from zero. Setting Enabled to true keeps an already running
                // timer going, and the run's first sample is taken on the next tick.
                iSampleCounter = 0;
                windowsFormsTimer.Enabled = true;
                NextButton.Visible = false;//Whe dont want to run the calibration again unless we press Back.
                SaveButton.Visible = false;
                BackButton.Visible = false;
                LogButton.Visible = false;

            } else
            {
                this.whatToDraw = WhatToDraw.Coordinates;
                new GeneralErrorForm(this, ErrorState.NoRTKFIX) { Visible = true }.Activate();
            }
        }


        /// <summary>
        /// This is a bit complex becuse in the case where we are in the mode dig, we have a special situation that do
        /// not comply with the title of the forms and therefor we need a special handling the idee is that we cant
        /// go back to the two forms  from which we come and also remain in the ability to logg diffrent coordinates.
        /// In dig mode we can log a couple of GPS rods.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // With no points stored, Back leaves for rod length entry and passes the shared info
            // along.
            if (infoToStoreCoordinate.dCoordinates.Length <= 0)
            {
                new EnterLengthGPSrod(mainMenuForm, infoToStoreCoordinate, fromDigWarn) { Visible = true }.Activate();
                this.DisposeAndClose();
                return;
            }

            // After Next no new point exists, so Back cancels that request: it stops the live
            // timer and shows the last stored point again. Marking Log means a further Back
            // removes that point.
            if (this.lastButtonPushed == LastButtonPushed.Next)
            {
                windowsFormsTimer.Enabled = false;
                this.lastButtonPushed = LastButtonPushed.Log;
                ToDoWhenResult();
                this.Enabled = true;
                return;
            }
            else
            {
                // After a measurement, Back drops the newest point and opens a fresh instance so
                // it can be measured again; the earlier points stay in the shared info.
                infoToStoreCoordinate.dCoordinates = UsefulArrayMethods.RemoveLastElement(infoToStoreCoordinate.dCoordinates);
                new StoreRodCoodinatesForm(mainMenuForm, infoToStoreCoordinate, fromDigWarn) { Visible = true }.Activate();
                DisposeAndClose();
                return;
            }
        }


        /// <summary>
        /// Clean up any Designer resources being used.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Stopped first so no new tick starts while the form is torn down.
            this.windowsFormsTimer.Enabled = false;
            // Delegate equality compares target and method, so removing a newly built delegate for
            // the same method detaches the one added earlier.
            windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);

            if (this.BackButton != null) this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (this.NextButton != null) this.NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            if (this.LogButton != null) this.LogButton.Pressed -= new EventHandler(LogButton_Pressed);

            // The picture box and buttons are disposed here, before the wait below.
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (NextButton != null) NextButton.Dispose();
            if (LogButton != null) LogButton.Dispose();

            // Waits at most 20 × 500 ms = 10 seconds while a tick is still marked unfinished.
            for (Int32 i = 0; bFormTimerFinished == false && i < 20; i++)
            {
                Thread.Sleep(500);
            }

            // Closing and final disposal are left to the shared helper once the wait is over.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer-added components set it, so normally only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base form releases its own resources whatever the flag.
            base.Dispose(disposing);
        }

        /// <summary>
        /// For Forms
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StoreRodCoodinatesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "StoreRodCoodinatesForm";
            this.Text = "StoreRodCoodinatesForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
