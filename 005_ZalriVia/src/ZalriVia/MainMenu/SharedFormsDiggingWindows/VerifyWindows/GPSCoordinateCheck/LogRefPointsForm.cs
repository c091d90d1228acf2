/*
 * Guides the operator through logging GNSS reference points: a Log press starts a run of 10
 * filtered position samples, one per 500 ms tick, with the rod length subtracted from Z. The
 * per-axis medians of a finished run are shown for the operator to save or discard, and a saved
 * point goes to mainMenuForm.ex under a zero-based index. Two timers share the form bitmap: one
 * wipes it, samples and draws the progress bar, the other redraws the text while the form waits
 * for a Log press. Next, available once one point is saved, or reaching five saved points stores
 * the count and the GPS log in the shared CoordCheck_TempStore and opens one of two follow-up
 * forms, chosen by the log's row count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck.Helpers;
using ZalriVia.MainMenu.Settings.Machine;
using CalriLio;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck
{
    internal class LogRefPointsForm : ZalriViaForm 
    {
        /// <summary>
        /// When true, the button handlers and the tick that finishes a run write their intermediate
        /// values to the console.
        /// </summary>
        bool bDEBUG = false;
        /// <summary>
        /// Hold the finished run as plain arrays, filled from the ArrayLists once the sample limit
        /// is reached; GetMedian sorts them in place, so after a run they are in ascending order.
        /// </summary>
        double[] dCoordinateX = new double[0];
        double[] dCoordinateY = new double[0];
        double[] dCoordinateZ = new double[0];
        /// <summary>
        /// Accumulate one boxed double per tick while a run is in progress; seeded from the empty
        /// arrays above and cleared after each Yes or No.
        /// </summary>
        System.Collections.ArrayList dCoordinateXArrayList; 
        System.Collections.ArrayList dCoordinateYArrayList;
        System.Collections.ArrayList dCoordinateZArrayList;
        /// <summary>
        /// Per-axis results of the last completed run; the save prompt displays them and
        /// YesButton_Pressed stores them as one vector.
        /// </summary>
        double dCoordinateX_Median;
        double dCoordinateY_Median;
        double dCoordinateZ_Median;
        /// <summary>
        /// Running extremes of the current run, reset to the first sample of each run and widened
        /// by every later one.
        /// </summary>
        double X_MAX;
        double X_MIN;
        double Y_MIN;
        double Y_MAX;
        double Z_MIN;
        double Z_MAX;
        /// <summary>
        /// Number of samples per run; with both timers at 500 ms, 10 samples take roughly five
        /// seconds after the Log press.
        /// </summary>
        int iSampleLimit = 10;
        /// <summary>
        /// Latest position read on each tick, with the rod length already taken off Z; shown live
        /// in the PressLogButton layout and appended to the ArrayLists during a run.
        /// </summary>
        double X_tmp, Y_tmp, Z_tmp;
        /// <summary>
        /// Result of the last StoreGNSSAntennaCoordinates call; a false result undoes the increment
        /// of the saved-point count.
        /// </summary>
        bool bCommandSuccessful = false;

        /// <summary>
        /// State shared with the follow-up forms: it supplies the rod length here and receives the
        /// point count and the GPS log before this form hands over.
        /// </summary>
        CoordCheck_TempStore coordCheck_TempStore;
        /// <summary>
        /// Passed unchanged to whichever follow-up form this one opens.
        /// </summary>
        bool fromDigWarn;

        /// <summary>
        /// Replaced and redrawn on every PressLogButton label pass; the previous bitmap is disposed
        /// first.
        /// </summary>
        Bitmap MessageBitMap;
        PictureBoxButton LogButton;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        PictureBoxButton YesButton;
        PictureBoxButton NoButton;

        /// <summary>
        /// Drives sampling: every tick repaints the background (except at the save prompt) and,
        /// during a run, records one sample and advances the progress bar.
        /// </summary>
        Timer windowsFormsTimer;
        /// <summary>
        /// Redraws the text and the image over the background only while the layout is
        /// PressLogButton.
        /// </summary>
        Timer windowsFormsTimer2; 

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Screen states in the order they occur: PressLogButton, then ProgressBarWhileMeasuring on
        /// the first tick after Log, then SaveOrDiscardMeasurement after the last sample, then back
        /// to PressLogButton on No or on Yes with fewer than five points saved.
        /// </summary>
        enum CurrentWindowLayout
        {
            PressLogButton,
            ProgressBarWhileMeasuring,
            SaveOrDiscardMeasurement
        }
   
        CurrentWindowLayout currentWindowLayout;

        /// <summary>
        /// Incremented on each call; LabelSettings wraps its counter and ButtonSettings does not,
        /// and neither value limits what is drawn or shown.
        /// </summary>
        int iLabelSettingsCounter = 0;
        int iButtonSettingsCounter = 0;
        /// <summary>
        /// Number of points saved so far; it drives Next visibility (at least 1), the number
        /// offered in the save prompt, the storage index, and the hand-over at 5.
        /// </summary>
        int iRefPointCounter = 0;

        /// <summary>
        /// Set by the Log button and cleared by the tick that takes the last sample; while it is
        /// false the tick only refreshes the live coordinates.
        /// </summary>
        bool bMeasurementOnGoing = false;
        /// <summary>
        /// Samples taken in the current run; reset to 0 by the Log button, so the first tick of a
        /// run also resets the min/max values.
        /// </summary>
        int iSampleCounter = 0;
        /// <summary>
        /// Cleared before each DrawProgressBar call, so each call repaints the background before
        /// drawing the bar.
        /// </summary>
        bool bBackGroundDrawn = false;
       

        /// <summary>
        /// mainMenuForm and the temp store must be assigned before AddControlsAndCreateObjects,
        /// because the drawing, the buttons and the timers it starts all read them, and the first
        /// tick reads LengthGPSrod from the store.
        /// </summary>
        internal LogRefPointsForm(MainMenuForm mainMenuFormIncoming, CoordCheck_TempStore coordCheck_TempStoreIncoming, bool fromDigWarn)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            this.fromDigWarn = fromDigWarn;
            this.coordCheck_TempStore = coordCheck_TempStoreIncoming;

            AddControlsAndCreateObjects();
        }



        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Built from the empty arrays, so every run starts with empty lists.
                dCoordinateXArrayList = new System.Collections.ArrayList(dCoordinateX);
                dCoordinateYArrayList = new System.Collections.ArrayList(dCoordinateY);
                dCoordinateZArrayList = new System.Collections.ArrayList(dCoordinateZ);

                // Runs before the first drawing and before any button is created.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // The layout is still PressLogButton, its default value, so this draws the waiting
                // screen and creates Next, Back and Log.
                LabelSettings();
                ButtonSettings();

                // Both timers start at once, so live coordinates update even before Log is
                // pressed.
                windowsFormsTimer = new Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
		        windowsFormsTimer.Interval = 500;
		        windowsFormsTimer.Enabled = true;

                windowsFormsTimer2 = new Timer();
                windowsFormsTimer2.Tick += new EventHandler(windowsFormsTimer2_Tick);
                windowsFormsTimer2.Interval = 500;
                windowsFormsTimer2.Enabled = true;
            }
            catch (OutOfMemoryException out_Of_Memory_Exception)
            {
                // On OutOfMemoryException the objects created so far are disposed, a full
                // collection with finalizers is forced, and setup is called again from the start.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                // Dispose old objects
                if (LogButton != null)
                {
                    LogButton.Dispose();
                }

                if (BackButton != null)
                {
                    BackButton.Dispose();
                }

                if (PictureBox_ZalriViaForm != null)
                {
                    PictureBox_ZalriViaForm.Dispose();
                }

                if (MessageBitMap != null)
                {
                    MessageBitMap.Dispose();
                }

                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                out_Of_Memory_Exception.ToString();

                // Repeats the whole setup, including creating new timers and attaching their
                // handlers.
                AddControlsAndCreateObjects();
            }
        }


        /// <summary>
        /// Leaves the form: detaches both tick handlers so sampling and redrawing stop reaching
        /// this form, releases the Back/Next handlers and the buttons and bitmaps, then closes
        /// through the shared helper.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // A new delegate with the same target and method equals the one attached earlier, so
            // -= removes that subscription.
            windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            windowsFormsTimer2.Tick -= new EventHandler(windowsFormsTimer2_Tick);

            if (LogButton != null)
            {
                LogButton.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
                BackButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new System.EventHandler(NextButton_Pressed);
                NextButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (MessageBitMap != null)
            {
                MessageBitMap.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary>
        /// Refreshes the live text only while waiting for a Log press; during a run and at the save
        /// prompt, the progress bar and the prompt stay as drawn.
        /// </summary>
        void windowsFormsTimer2_Tick(object sender, System.EventArgs e)
        {
            if (currentWindowLayout == CurrentWindowLayout.PressLogButton)
            {
                LabelSettings();
            }
        }


        /// <summary>
        /// Draws the text for the current layout into the form bitmap: live fix quality, position
        /// and stored-point count while waiting, or the median result and the save question at the
        /// prompt. Nothing is drawn for ProgressBarWhileMeasuring.
        /// </summary>
        void LabelSettings()
        {
            if (iLabelSettingsCounter >= 1 || true)
            {
                // DisplayGenerallWindowSettings  
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                switch(currentWindowLayout)
                {
                    // Draws over whatever background the last timer tick left; this layout does
                    // not repaint the background itself.
                    case CurrentWindowLayout.PressLogButton:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_PressMeasureRefPointButton,
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),  
                                                        SizeAndLocationClass.AdjustToScreenSize(  
                                                            new RectangleF((float) mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                            (float) mainMenuForm.graphicParameters.FormTrackingLabelHeight
                                                                            + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                                                                            + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                            460,
                                                                            mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                    // The quality line shown next depends on the NMEA type: position quality for
                    // LLQ, PJK and PJK_and_HDT, northing quality for ORP, and none for any other
                    // type.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_FixQuality + ": " + mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality),
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                     SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(20, 150, 460, 40)));

                    if (mainMenuForm.gpsInformation.GetNMEA_Type == NMEA_Type.LLQ
                        || mainMenuForm.gpsInformation.GetNMEA_Type == NMEA_Type.PJK
                        || mainMenuForm.gpsInformation.GetNMEA_Type == NMEA_Type.PJK_and_HDT)
                    {
                        Graphics_ZalriViaForm.DrawString("Position quality: " + IxraVo.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.PositionQualityAnt1.ToString(), 3),
                                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                        SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(20, 185, 460, 40)));
                    }
                    else if (mainMenuForm.gpsInformation.GetNMEA_Type == NMEA_Type.ORP)
                    {
                        Graphics_ZalriViaForm.DrawString("Quality X (Northing): " + IxraVo.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(mainMenuForm.gpsInformation.QualityNorthingXAnt1.ToString(), 3),
                                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                        SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(20, 185, 460, 40)));
                    }

                    // Live values read by the most recent windowsFormsTimer tick, shown to three
                    // decimals.
                    Graphics_ZalriViaForm.DrawString("X = " + IxraVo.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(X_tmp.ToString(),3),
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                     SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(20, 220, 460, 40)));

                    Graphics_ZalriViaForm.DrawString("Y = " + IxraVo.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Y_tmp.ToString(), 3),
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                                                     SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(20, 255, 460, 40)));
                                         
                    Graphics_ZalriViaForm.DrawString("Z = " + IxraVo.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Z_tmp.ToString(),3),
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                                                     SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(20, 290, 460, 40)));




                    // Count of points saved so far; Next becomes usable once this reaches 1.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_NrOfRefPointsStored + " " + iRefPointCounter.ToString(),
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                                                        SizeAndLocationClass.AdjustToScreenSize(new RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 
                                                                                                                         330, 
                                                                                                                         mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                            mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                    // Disposing the old image before loading a new one keeps one bitmap alive per
                    // redraw instead of one per timer tick.
                    if (MessageBitMap != null)
                    {
                        MessageBitMap.Dispose();
                    }
                    MessageBitMap = CalriLio.PNGImageNamed.Worker_wGNSSantenna_151x322();
                    // x comes from ComputerScreenResolution.Height; y matches the instruction
                    // text's top offset plus 10.
                    Graphics_ZalriViaForm.DrawImage(MessageBitMap, mainMenuForm.ComputerScreenResolution.Height, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                                                                                     + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel + 10);
                    break;

                    case CurrentWindowLayout.SaveOrDiscardMeasurement:
                    // The timer skips its repaint in this layout, so the prompt clears the bitmap
                    // itself once and then stays on screen until Yes or No.
                    Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                                                        new System.Drawing.Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                                                        new System.Drawing.Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                                        System.Drawing.GraphicsUnit.Pixel);  //Usefull to avoid drawing over previous drawings

                    // Offers the number the point will get if saved: with 2 points stored, the
                    // prompt asks to save it as 3.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_SaveThisRefPointMeasurementAs + " " + (iRefPointCounter + 1).ToString() + " ?",
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                     SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF((float)mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40,
                                                                                            mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
                                                                                            mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));

                    // Medians of the last run, not the live position.
                    Graphics_ZalriViaForm.DrawString("X = " + IxraVo.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dCoordinateX_Median.ToString(), 3),
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                     SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(20, 120, 
                                                                                                                           mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, 
                                                                                                                           mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));

                    Graphics_ZalriViaForm.DrawString("Y = " + IxraVo.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dCoordinateY_Median.ToString(), 3),
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                     SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(20, 160,
                                                                                                                           mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
                                                                                                                           mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
                                         
                    Graphics_ZalriViaForm.DrawString("Z = " + IxraVo.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dCoordinateZ_Median.ToString(), 3),
                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                                                     SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(20, 200,
                                                                                                                           mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
                                                                                                                           mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
                    break;
                }
            
          
                // Bounds the counter: at 10000 it is reset to 1, and the increment below makes it
                // 2.
                if (iLabelSettingsCounter >= 10000)
                {
                    iLabelSettingsCounter = 1;
                }
                iLabelSettingsCounter++;     
            }
        }


        /// <summary>
        /// Creates or shows the buttons for the current layout. Next, Back and Log are created on
        /// the first PressLogButton call, and Yes/No on the first SaveOrDiscardMeasurement call.
        /// Later calls only toggle Visible and Enabled.
        /// </summary>
        void ButtonSettings()
        {
            if (iButtonSettingsCounter >= 1 || true)
            {
                switch(currentWindowLayout)
                {
                    case CurrentWindowLayout.PressLogButton:
                    // NextButton is null only during setup, so this branch runs once from
                    // AddControlsAndCreateObjects.
                    if(NextButton == null)
                    {
                        NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                        NextButton.Pressed += new System.EventHandler(NextButton_Pressed);

                        BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                        BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

                        LogButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Digging_Measure);
                        LogButton.Visible = true;
                        LogButton.Enabled = true;
                        LogButton.BringToFront();
                        LogButton.Pressed += new System.EventHandler(LogButton_Pressed);
                    }
                    else
                    {
                        // Next is offered only after at least one point has been saved, so an
                        // empty set is never handed on.
                        if(iRefPointCounter >= 1)
                        {
                            NextButton.Visible = true;
                            NextButton.Enabled = true;
                        }
                        else
                        {
                            NextButton.Visible = false;
                            NextButton.Enabled = false;
                        }
                        LogButton.Visible = true;
                        LogButton.Enabled = true;
                        BackButton.Visible = true;
                        BackButton.Enabled = true;

                        // Yes and No already exist here: this branch runs only after a save
                        // prompt, because Yes or No is the only way back to PressLogButton.
                        YesButton.Visible = false;
                        YesButton.Enabled = false;
                        NoButton.Visible = false;
                        NoButton.Enabled = false;
                    }
                    break;

                    // Called on every sampling tick, so nothing can be pressed until the run ends.
                    case CurrentWindowLayout.ProgressBarWhileMeasuring:
                    NextButton.Visible = false;
                    NextButton.Enabled = false;
                    LogButton.Visible = false;
                    LogButton.Enabled = false;
                    BackButton.Visible = false;
                    BackButton.Enabled = false;
                    break;

                    case CurrentWindowLayout.SaveOrDiscardMeasurement:
                    // The first prompt creates Yes and No; their initial visibility is whatever
                    // the button helper returns.
                    if(YesButton == null)
                    {
                        YesButton = mainMenuForm.gmc.buttonMet.GetLowYesButton(mainMenuForm, this);
                        YesButton.Pressed += new System.EventHandler(YesButton_Pressed);
                        NoButton = mainMenuForm.gmc.buttonMet.GetLowNoButton(mainMenuForm, this);
                        NoButton.Pressed += new System.EventHandler(NoButton_Pressed);

                        NextButton.Visible = false;
                        NextButton.Enabled = false;
                        LogButton.Visible = false;
                        LogButton.Enabled = false;
                        BackButton.Visible = false;
                        BackButton.Enabled = false;
                    }
                    else
                    {
                        NextButton.Visible = false;
                        NextButton.Enabled = false;
                        LogButton.Visible = false;
                        LogButton.Enabled = false;
                        BackButton.Visible = false;
                        BackButton.Enabled = false;

                        YesButton.Visible = true;
                        YesButton.Enabled = true;
                        NoButton.Visible = true;
                        NoButton.Enabled = true;
                    }
                    break;
                }

                iButtonSettingsCounter++;
            }
        }
        

        /// <summary>
        /// Back discards any unsaved run and leaves without storing a count or opening another
        /// form.
        /// </summary>
        void BackButton_Pressed(object sender, System.EventArgs e)
        {
            DisposeAndClose();
        }


        /// <summary>
        /// Only arms the measurement; the next windowsFormsTimer tick takes the first sample and
        /// switches the layout.
        /// </summary>
        void LogButton_Pressed(object sender, System.EventArgs e)
        {
            LogButton.Enabled = false;
            iSampleCounter = 0;
            bMeasurementOnGoing = true;      
        }


        /// <summary>
        /// Hands over with the points saved so far (1 to 4, since Next is hidden at 0 and five
        /// saves hand over automatically).
        /// </summary>
        void NextButton_Pressed(object sender, System.EventArgs e)
        {
            if (bDEBUG)
            {
                System.Console.WriteLine("\nLogRefPointsForm.NextButton_Pressed():iRefPointsMeasuredWithBucketCounterr = " + iRefPointCounter);
            }

            // The count goes both to storage through ex and to the temp store that the next form
            // receives.
            mainMenuForm.ex.StoreNrOfRefPoints(iRefPointCounter);
            coordCheck_TempStore.NrOfReferencePoints = iRefPointCounter;
            // The log for the current excavator is read from disk; the next form is chosen by its
            // row count.
            coordCheck_TempStore.NMEAlog = mainMenuForm.ex.ReadGPSLog(mainMenuForm.ex.GetCurrentExcavatorName);
            // GetLength(0) is the row count of the returned log; 10 or more rows selects the form
            // that offers reuse of the earlier log, fewer selects the antenna-finding form.
            if (coordCheck_TempStore.NMEAlog.GetLength(0) >= 10)
            {
                coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches = true;
            }
            else
            {
                coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches = false;
            }


            if (coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches)
            {
                UsePreviousNMEAlogYesNoForm formUsePreviousNMEAlogYesNoForm = new UsePreviousNMEAlogYesNoForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                formUsePreviousNMEAlogYesNoForm.Visible = true;
                formUsePreviousNMEAlogYesNoForm.Activate();
                DisposeAndClose();
            }
            else
            {
                TurnToFindGPSAntennaForm formTurnToFindGPSAntennaForm = new TurnToFindGPSAntennaForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                formTurnToFindGPSAntennaForm.Visible = true;
                formTurnToFindGPSAntennaForm.Activate();
                DisposeAndClose();
            }           
        }


        /// <summary>
        /// Saves the shown medians as the next reference point, then either hands over at five
        /// points or resets for another run.
        /// </summary>
        void YesButton_Pressed(object sender, System.EventArgs e)
        {
            // Incremented before storing, so the point is written at the zero-based index
            // iRefPointCounter - 1: the first save goes to index 0.
            iRefPointCounter++;

            if (bDEBUG)
            {
                System.Console.WriteLine("\nLogRefPointsForm.YesButton_Pressed():iRefPointsMeasuredWithBucketCounterr = " + iRefPointCounter);
            }

            {
                bCommandSuccessful = mainMenuForm.ex.StoreGNSSAntennaCoordinates(iRefPointCounter - 1, new IxraVo.Vector.dVector3(dCoordinateX_Median, dCoordinateY_Median, dCoordinateZ_Median));
                // A point that was not stored is not counted, so it is logged again.
                if (!bCommandSuccessful)
                {
                    iRefPointCounter--;
                }

                if (bDEBUG)
                {
                    if (bCommandSuccessful)
                    {
                        System.Console.WriteLine("\nLogRefPointsForm.YesButton_Pressed(): StoreGNSSAntennaCoordinates() successful.");
                    }
                    else
                    {
                        System.Console.WriteLine("\nLogRefPointsForm.YesButton_Pressed(): StoreGNSSAntennaCoordinates() failed!");
                    }
                }
            }

            // Reaching five saved points hands over exactly as NextButton_Pressed does, without
            // waiting for Next.
            if (iRefPointCounter >= 5)
            {
                mainMenuForm.ex.StoreNrOfRefPoints(iRefPointCounter);
                coordCheck_TempStore.NrOfReferencePoints = iRefPointCounter;
                coordCheck_TempStore.NMEAlog = mainMenuForm.ex.ReadGPSLog(mainMenuForm.ex.GetCurrentExcavatorName);
                if (coordCheck_TempStore.NMEAlog.GetLength(0) >= 10)
                {
                    coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches = true;
                }
                else
                {
                    coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches = false;
                }


                if (coordCheck_TempStore.NMEAlogOnDiskAndGPSantennaPositionMatches)
                {
                    UsePreviousNMEAlogYesNoForm formUsePreviousNMEAlogYesNoForm = new UsePreviousNMEAlogYesNoForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                    formUsePreviousNMEAlogYesNoForm.Visible = true;
                    formUsePreviousNMEAlogYesNoForm.Activate();
                    DisposeAndClose();
                }
                else
                {
                    TurnToFindGPSAntennaForm formTurnToFindGPSAntennaForm = new TurnToFindGPSAntennaForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                    formTurnToFindGPSAntennaForm.Visible = true;
                    formTurnToFindGPSAntennaForm.Activate();
                    DisposeAndClose();
                }
            }
            else
            {
                // Discards the finished run so the next Log press starts from empty lists.
                dCoordinateX = new double[0];
                dCoordinateY = new double[0];
                dCoordinateZ = new double[0];
                dCoordinateXArrayList.Clear();
                dCoordinateYArrayList.Clear();
                dCoordinateZArrayList.Clear();
                currentWindowLayout = CurrentWindowLayout.PressLogButton;

                // Clears the prompt before redrawing, because this layout draws its text on top of
                // the current bitmap.
                Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                                    new System.Drawing.Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                                    new System.Drawing.Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                    System.Drawing.GraphicsUnit.Pixel);  //Usefull to avoid drawing over previous drawings
                LabelSettings();
                ButtonSettings();
            }
        }


        /// <summary>
        /// Discards the run without storing anything or changing the count and returns to waiting
        /// for Log; the background is left to the next timer tick.
        /// </summary>
        void NoButton_Pressed(object sender, System.EventArgs e)
        {
            dCoordinateX = new double[0];
            dCoordinateY = new double[0];
            dCoordinateZ = new double[0];
            dCoordinateXArrayList.Clear();
            dCoordinateYArrayList.Clear();
            dCoordinateZArrayList.Clear();
            currentWindowLayout = CurrentWindowLayout.PressLogButton;

            LabelSettings();
            ButtonSettings();
        }


        /// <summary>
        /// Runs every 500 ms: reads the filtered position each time and, while a run is armed,
        /// records the sample, updates the progress bar and, on the last sample, computes the
        /// medians and shows the save prompt.
        /// </summary>
        void windowsFormsTimer_Tick(object sender, System.EventArgs e)
        {
            {
                // DisplayGenerallWindowSettings, except while the save prompt is shown
                if (currentWindowLayout != CurrentWindowLayout.SaveOrDiscardMeasurement)
                {
                    Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                                            new System.Drawing.Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                                            new System.Drawing.Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                            System.Drawing.GraphicsUnit.Pixel);  //Usefull to avoid drawing over previous drawings
                }

                if (bMeasurementOnGoing == false)
                {
                    // Outside a run the position is only read, so the waiting screen shows current
                    // values.
                    X_tmp = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X;
                    Y_tmp = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y;
                    Z_tmp = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z - Convert.ToDouble(coordCheck_TempStore.LengthGPSrod);
                }
                else
                {
                    X_tmp = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X;
                    Y_tmp = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y;
                    Z_tmp = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z - Convert.ToDouble(coordCheck_TempStore.LengthGPSrod);

                    // The first sample of a run (counter still 0 from the Log press) becomes both
                    // the minimum and the maximum on every axis.
                    if (iSampleCounter <= 0)
                    {
                        X_MAX = X_tmp;
                        X_MIN = X_tmp;
                        Y_MIN = Y_tmp;
                        Y_MAX = Y_tmp;
                        Z_MIN = Z_tmp;
                        Z_MAX = Z_tmp;
                    }
                    // Each comparison widens the range: samples 3.2, 3.5 and 3.1 on X leave X_MIN
                    // 3.1 and X_MAX 3.5.
                    if (X_tmp > X_MAX)
                    {
                        X_MAX = X_tmp;
                    }
                    if (Y_tmp > Y_MAX)
                    {
                        Y_MAX = Y_tmp;
                    }
                    if (Z_tmp > Z_MAX)
                    {
                        Z_MAX = Z_tmp;
                    }
                    if (X_tmp < X_MIN)
                    {
                        X_MIN = X_tmp;
                    }
                    if (Y_tmp < Y_MIN)
                    {
                        Y_MIN = Y_tmp;
                    }
                    if (Z_tmp < Z_MIN)
                    {
                        Z_MIN = Z_tmp;
                    }


                    // The counter is incremented after the add, so it always equals the list
                    // length.
                    dCoordinateXArrayList.Add(X_tmp);
                    dCoordinateYArrayList.Add(Y_tmp);
                    dCoordinateZArrayList.Add(Z_tmp);
                    iSampleCounter++;

                    // Set on every sampling tick; from now on timer 2 stops drawing labels and
                    // ButtonSettings hides the buttons.
                    currentWindowLayout = CurrentWindowLayout.ProgressBarWhileMeasuring;

                    ButtonSettings();
                    // Forces DrawProgressBar to repaint the background before the bar, so the bar
                    // is redrawn on a clean bitmap.
                    bBackGroundDrawn = false;
                    DrawProgressBar();

                    // After the 10th sample the run ends; the flag is cleared first so later ticks
                    // only read the live position.
                    if (iSampleCounter >= iSampleLimit)
                    {
                        bMeasurementOnGoing = false;
                        // ToArray with typeof(double) unboxes the list contents into a typed array
                        // for GetMedian.
                        dCoordinateX = (double[])dCoordinateXArrayList.ToArray(typeof(double));
                        dCoordinateY = (double[])dCoordinateYArrayList.ToArray(typeof(double));
                        dCoordinateZ = (double[])dCoordinateZArrayList.ToArray(typeof(double));

                        // Each call sorts its array in place before picking the value.
                        dCoordinateX_Median = GetMedian(dCoordinateX);
                        dCoordinateY_Median = GetMedian(dCoordinateY);
                        dCoordinateZ_Median = GetMedian(dCoordinateZ);


                        if (bDEBUG)
                        {
                            System.Console.WriteLine("");
                            System.Console.WriteLine("LogRefPointsForm._Tick(): dCoordinateX_Median = " + dCoordinateX_Median);
                            System.Console.WriteLine("LogRefPointsForm._Tick(): dCoordinateY_Median = " + dCoordinateY_Median);
                            System.Console.WriteLine("LogRefPointsForm._Tick(): dCoordinateZ_Median = " + dCoordinateZ_Median);

                        }

                        // The prompt layout is set before LabelSettings so it draws the medians,
                        // and before ButtonSettings so it shows Yes and No.
                        currentWindowLayout = CurrentWindowLayout.SaveOrDiscardMeasurement;

                        LabelSettings();
                        ButtonSettings();

                        // Puts the finished prompt on screen; the timer leaves this layout's
                        // bitmap alone afterwards.
                        PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
                        PictureBox_ZalriViaForm.Refresh();
                    }
                }
            }
        }


        /// <summary>
        /// Sorts the array in place and returns the element at Round(Length / 2.0), using
        /// Math.Round's default to-even rounding. For the 10 samples of a run this is index 5, the
        /// upper of the two middle values. For 9 values, 4.5 rounds to 4, the middle one. An empty
        /// array has no element at index 0.
        /// </summary>
        double GetMedian(double[] dArrayIncoming)
        {
            Array.Sort(dArrayIncoming);
            return dArrayIncoming[(int)Math.Round((double)(dArrayIncoming.Length / 2.0), 0)];
        }


        /// <summary>
        /// Shows run progress as a white outline 500 px wide with a fill proportional to samples
        /// taken, plus the keep-still message, then refreshes the picture box.
        /// </summary>
        void DrawProgressBar()
        {
            // The flag is cleared right before every call from the tick, so this repaint runs each
            // time.
            if (bBackGroundDrawn == false)
            {
                bBackGroundDrawn = true;

                Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                                                new System.Drawing.Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                                                new System.Drawing.Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                                System.Drawing.GraphicsUnit.Pixel);  //Usefull to avoid drawing over previous drawings
            }

            // Draw progressBar.
            Graphics_ZalriViaForm.DrawRectangle(new System.Drawing.Pen(ZalriVia.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite), new System.Drawing.Rectangle(30, 170, 500, 100));

            // Fill width is 500 * iSampleCounter / iSampleLimit, rounded: after 3 of 10 samples it
            // is 150 px, after 10 it fills the outline.
            if (iSampleCounter <= iSampleLimit)
            {
                Graphics_ZalriViaForm.FillRectangle(new System.Drawing.SolidBrush(ZalriVia.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite), new System.Drawing.Rectangle(30, 170, (int)Math.Round((500 * (double)iSampleCounter) / (double)iSampleLimit, 0), 100));
            }

            //Write message above ProgressBar.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_DoNotMoveGPSantennaWhileMeasuring,
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(ZalriVia.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite), 30.0f, 70.0f);

            // Pushes the updated bitmap to the screen immediately rather than waiting for the next
            // tick.
            PictureBox_ZalriViaForm.Refresh();
        }


        /// <summary>
        /// Disposes the designer container when disposing explicitly and always calls the base.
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
        /// Sets DPI-based auto-scaling at 96 dpi and the initial client size before the form's own
        /// controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            ((System.Windows.Forms.Control)this).ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LogReferencePointsForm";
            this.Text = "LogReferencePointsForm";
            this.ResumeLayout(false);
        }
    }
}
