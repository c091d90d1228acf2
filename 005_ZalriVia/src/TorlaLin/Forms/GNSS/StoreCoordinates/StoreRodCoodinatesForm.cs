/*
 * Shows the live position of a GPS rod's tip and stores measured tip points in
 * infoToStoreCoordinate.dCoordinates. The tip position is the filtered antenna position with Z
 * lowered by the rod length. A 500 ms timer refreshes that position, and whatToDraw decides
 * whether each tick redraws the live readout or advances a sampling run. The Log button starts a
 * run only with an RTK fixed solution; after iSampleLimit ticks the current point is appended and
 * shown, and Next returns to the live view for another point. Back first redisplays the last
 * stored point, then removes it and reopens a fresh form, and with no points it returns to rod
 * length entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using TorlaLin.Controls;
using ZalriVia;
using ZalriVia.Enums;
using TorlaLin.Forms.GNSS;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.Business.Kinematics;
using TorlaLin.Forms.Verification.GPSCoordinateCheck;
using TorlaLin.Forms.Verification;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.GPS_Classes;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;

namespace TorlaLin.Forms.GNSS.StoreCoordinates
{
    public class StoreRodCoodinatesForm : ZalriViaForm
    {
        /// <summary>
        /// Chooses what each timer tick does: Coordinates redraws the live readout, while Logging
        /// counts one sample and redraws the progress bar.
        /// </summary>
        private enum WhatToDraw
        {
            Coordinates, Logging
        }

        /// <summary>
        /// Steers the Back button: after Next, Back redisplays the last stored point; after Log,
        /// Back removes that point and reopens the form.
        /// </summary>
        private enum LastButtonPushed
        {
            Log, Next
        }
        /// <summary>
        /// Next is the start value, so on a form reopened with stored points the first Back press
        /// redisplays the last point instead of removing it.
        /// </summary>
        private LastButtonPushed lastButtonPushed = LastButtonPushed.Next;
        /// <summary>
        /// Read once in the constructor and used by the live readout to decide whether the X and Y
        /// values are shown swapped.
        /// </summary>
        private AvailableCountrys availableCountry;
        private WhatToDraw whatToDraw;

        private PictureBoxButton BackButton, NextButton;
        private PictureBoxButton SaveButton;
        private PictureBoxButton LogButton;
        private InfoToStoreCoordinate infoToStoreCoordinate;
        private System.Windows.Forms.Timer windowsFormsTimer;
        /// <summary>
        /// A sampling run lasts iSampleLimit ticks; at 500 ms per tick, 10 ticks take about 5
        /// seconds. iSampleCounter is set to 0 when a run starts and again when it ends.
        /// </summary>
        private int iSampleLimit = 10, iSampleCounter;
        /// <summary>
        /// Not used here except to be passed on unchanged to every form this one opens.
        /// </summary>
        private bool fromDigWarn;
        /// <summary>
        /// Tip position: X and Y come straight from the filtered antenna position, and Z is lowered
        /// by the rod length; it is rewritten on every tick.
        /// </summary>
        dVector3 dVectorToStore;
        /// <summary>
        /// False only while a tick handler is running; DisposeAndClose waits on it before closing
        /// the form.
        /// </summary>
        private bool bFormTimerFinished = true;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The components container is disposed only when disposing is true; the base class is
		/// always called.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// The country must be read before AddControlsAndCreateObjects runs, because that method
        /// already draws the live readout, which depends on availableCountry.
        /// </summary>
        public StoreRodCoodinatesForm(
            MainMenuForm mainMenuFormIncoming, InfoToStoreCoordinate infoToStoreCoordinateIncoming,
            bool fromDigWarn)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;
            infoToStoreCoordinate = infoToStoreCoordinateIncoming;
            availableCountry = mainMenuForm.ex.ReadCountry();

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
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

            LogButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Digging_Measure);
            LogButton.Pressed += new EventHandler(LogButton_Pressed);

            // Computed here as well as in the tick so the first screen shows a position without
            // waiting 500 ms for the first tick. Example: antenna Z 105.400 with a rod length of
            // 2.000 gives tip Z 103.400.
            dVectorToStore.X = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X;
            dVectorToStore.Y = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y;
            dVectorToStore.Z = (mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z -
                System.Convert.ToDouble(infoToStoreCoordinate.fLengthGPSRod));

            DrawWhenFindingCoordinate();

            // The timer starts last, once the buttons exist and the first frame has been drawn.
            windowsFormsTimer = new System.Windows.Forms.Timer();
            windowsFormsTimer.Tick += new System.EventHandler(windowsFormsTimer_Tick);
            windowsFormsTimer.Interval = 500;
            windowsFormsTimer.Enabled = true;
        }

        /// <summary>
        /// Redraws the live screen onto the form bitmap: background, header, instruction text, then
        /// X, Y and Z rounded to 3 decimals, and finally the fix quality.
        /// </summary>
        private void DrawWhenFindingCoordinate()
        {
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking((mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm)), Graphics_ZalriViaForm, mainMenuForm);

            this.Graphics_ZalriViaForm.DrawString(
                mainMenuForm.allTextStrings.GPS_PressMeasureRefPointButton,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                460,
                mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
            // i is passed by reference to every DrawStatusLine call, so each call receives
            // whatever value the previous call left in it; it starts at 3.
            int i = 3;
            // When the country swaps axes, the X line shows dVectorToStore.Y and the Y line shows
            // dVectorToStore.X; Z is never swapped.
            if (UsefulBoolMethods.SwapCoordinatesXY(availableCountry))
            {
                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((Math.Round(dVectorToStore.Y, 3)).ToString(), 3), ref i, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((Math.Round(dVectorToStore.X, 3)).ToString(), 3), ref i, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((Math.Round(dVectorToStore.Z, 3)).ToString(), 3), ref i, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
            }
            else
            {
                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((Math.Round(dVectorToStore.X, 3)).ToString(), 3), ref i, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((Math.Round(dVectorToStore.Y, 3)).ToString(), 3), ref i, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
                mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals((Math.Round(dVectorToStore.Z, 3)).ToString(), 3), ref i, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
            }
            // Unlike the coordinate lines, which are always drawn as OK, this line takes its
            // condition from the current fix quality.
            mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_FixQuality, mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality), ref i, mainMenuForm, Graphics_ZalriViaForm, UsefulGPSMethods.GetStatusLineConditionFixQuality(mainMenuForm.gpsInformation.GetFixQuality));

            this.PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Stores the collected points through CreateNewCoordinateCheck before opening the
        /// coordinate sets form, then closes this form.
        /// </summary>
        private void SaveButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.ex.CreateNewCoordinateCheck(infoToStoreCoordinate);
            new CoordinateSetsForm(mainMenuForm, fromDigWarn) { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            // Marks a tick as running so DisposeAndClose can wait for it to finish.
            bFormTimerFinished = false;
            // The position is refreshed on every tick in both modes, so the point stored at the
            // end of a run is the reading from the final tick; earlier readings are neither kept
            // nor averaged.
            dVectorToStore.X = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X;
            dVectorToStore.Y = mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y;
            dVectorToStore.Z = (mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z -
                System.Convert.ToDouble(infoToStoreCoordinate.fLengthGPSRod));

            if (whatToDraw == WhatToDraw.Coordinates)
            {
                DrawWhenFindingCoordinate();
            }
            else
            {
                // The counter is incremented before drawing, so after the first tick the bar shows
                // 1 of iSampleLimit.
                iSampleCounter++;
                DrawProgressBar();
                if (iSampleCounter >= iSampleLimit)
                {
                    // Once the run ends, only NextButton_Pressed turns the timer back on.
                    windowsFormsTimer.Enabled = false;
                    iSampleCounter = 0;

                    infoToStoreCoordinate.dCoordinates = UsefulArrayMethods.ExpandArray(
                        infoToStoreCoordinate.dCoordinates, dVectorToStore);

                    ToDoWhenResult();

                    // Turns input back on and returns to Coordinates mode, so later ticks would
                    // redraw the live view.
                    this.Enabled = true;
                    whatToDraw = WhatToDraw.Coordinates;
                }
            }
            bFormTimerFinished = true;
        }

        /// <summary>
        /// Draws the last stored point on a fresh background, under a header that carries the point
        /// count, for example "… 3:" after the third point. It indexes Length - 1, so at least one
        /// point must be stored; both callers ensure this, one right after appending and the other
        /// only when Length is not 0.
        /// </summary>
        private void ToDoWhenResult()
        {
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);

            this.Graphics_ZalriViaForm.DrawString(
                mainMenuForm.allTextStrings.String_Result + " " + infoToStoreCoordinate.dCoordinates.Length.ToString() + ":",
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                40,
                mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
                mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));

            // Reads the country again instead of using availableCountry, and applies the same X/Y
            // swap rule as the live readout.
            if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
            {
                this.Graphics_ZalriViaForm.DrawString(
                    "X = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                    (infoToStoreCoordinate.dCoordinates[infoToStoreCoordinate.dCoordinates.Length - 1].Y).ToString(), 3),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                    20, 150, 460, 40)));
                this.Graphics_ZalriViaForm.DrawString(
                    "Y = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                    (infoToStoreCoordinate.dCoordinates[infoToStoreCoordinate.dCoordinates.Length - 1].X).ToString(), 3),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                    20, 185, 460, 40)));
            }
            else
            {
                this.Graphics_ZalriViaForm.DrawString(
                    "X = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                    (infoToStoreCoordinate.dCoordinates[infoToStoreCoordinate.dCoordinates.Length - 1].X).ToString(), 3),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                    20, 150, 460, 40)));
                this.Graphics_ZalriViaForm.DrawString(
                    "Y = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                    (infoToStoreCoordinate.dCoordinates[infoToStoreCoordinate.dCoordinates.Length - 1].Y).ToString(), 3),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                    20, 185, 460, 40)));
            }
            // Z is drawn the same way in both branches.
            this.Graphics_ZalriViaForm.DrawString(
                    "Z = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
                    (infoToStoreCoordinate.dCoordinates[infoToStoreCoordinate.dCoordinates.Length - 1].Z).ToString(), 3),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                20, 220, 460, 40)));
            // Puts the form in result state: Log is hidden, while Next, Save and Back are shown.
            this.LogButton.Visible = false;
            this.NextButton.Visible = true;
            this.SaveButton.Visible = true;
            this.BackButton.Visible = true;
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Draws an outlined box with a fill proportional to the run's progress, then the
        /// do-not-move text and the fix quality. Example: with a scaled width of 500 and 4 of 10
        /// samples done, the fill is 200 pixels wide.
        /// </summary>
        private void DrawProgressBar()
        {
            this.Graphics_ZalriViaForm.DrawRectangle(
                new Pen(ColorDP.ZalriViaWhite),
                SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, 500, 100),
                SizeAndLocationClass.AdjustMentType.Width));
            // The fill is drawn only while the counter does not exceed the limit, so it never
            // grows past the outline.
            if (iSampleCounter <= iSampleLimit)
            {
                this.Graphics_ZalriViaForm.FillRectangle(
                    new SolidBrush(ColorDP.ZalriViaWhite),
                    new Rectangle(SizeAndLocationClass.AdjustToScreenSize(30, false),
                    SizeAndLocationClass.AdjustToScreenSize(170, false),
                    (int)System.Math.Round(SizeAndLocationClass.AdjustToScreenSize(500, true) * (double)iSampleCounter / iSampleLimit),
                    SizeAndLocationClass.AdjustToScreenSize(100, false)));
            }

            this.Graphics_ZalriViaForm.DrawString(
                mainMenuForm.allTextStrings.GPS_DoNotMoveGPSantennaWhileMeasuring,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(ColorDP.ZalriViaWhite),
                SizeAndLocationClass.AdjustToScreenSize(30, false),
                SizeAndLocationClass.AdjustToScreenSize(70, false));

            this.Graphics_ZalriViaForm.DrawString(
                mainMenuForm.allTextStrings.GPS_FixQuality  + " " + mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(ColorDP.ZalriViaWhite),
                SizeAndLocationClass.AdjustToScreenSize(30, false),
                SizeAndLocationClass.AdjustToScreenSize(300, false));

            // HDOP is shown only for these four NMEA formats, and it is read from
            // extractGPSInfoCOM1.
            if (mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.HRP_and_GGA ||
                mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.HDT_and_GGA ||
                mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.GGA ||
                mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.PTPSR_And_GGA)
            {
                this.Graphics_ZalriViaForm.DrawString(
                    "HDOP " + mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP.ToString(),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                    new SolidBrush(ColorDP.ZalriViaWhite),
                    SizeAndLocationClass.AdjustToScreenSize(30, false),
                    SizeAndLocationClass.AdjustToScreenSize(350, false));
            }
            PictureBox_ZalriViaForm.Refresh();
        }


        /// <summary>
        /// Returns to the live view so a further point can be measured: the timer restarts, Log is
        /// shown, and Next and Save are hidden. Because lastButtonPushed becomes Next, a Back press
        /// from here redisplays the last point.
        /// </summary>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;

            lastButtonPushed = LastButtonPushed.Next;
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
            DrawWhenFindingCoordinate();
            windowsFormsTimer.Enabled = true;
            PictureBox_ZalriViaForm.Refresh();
            LogButton.Visible = true;
            NextButton.Visible = false;
            SaveButton.Visible = false;
            this.Enabled = true;
        }

        private void LogButton_Pressed(object sender, System.EventArgs e)
        {
            // The mode is set before the fix is checked, and the else branch puts it back to
            // Coordinates.
            whatToDraw = WhatToDraw.Logging;

            lastButtonPushed = LastButtonPushed.Log;

            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);

            this.Enabled = false;

                // Only an RTK fixed solution starts a run. The counter is reset and all four
                // buttons are hidden, so none of them can be pressed while samples are taken.
                if (mainMenuForm.gpsInformation.GetFixQuality == FixQuality.RealTimeKineMatic)
                {
                    iSampleCounter = 0;
                    windowsFormsTimer.Enabled = true;
                    NextButton.Visible = false;
                    SaveButton.Visible = false;
                    BackButton.Visible = false;
                    LogButton.Visible = false;
                }
                else
                {
                    whatToDraw = WhatToDraw.Coordinates;
                    // Opens the NoRTKFIX error form with this form as its owner; the timer keeps
                    // running in Coordinates mode.
                    new TorlaLin.Forms.Digging.Projects.GeneralErrorForm(this, ErrorState.NoRTKFIX) { Visible = true }.Activate();
                }
        }

        /// <summary>
        /// Back has three outcomes, depending on the stored points and on lastButtonPushed.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;

            // With no stored points, Back leaves for the rod length entry form and closes this
            // one.
            if (infoToStoreCoordinate.dCoordinates.Length == 0)
            {
                new EnterLengthGPSrod(mainMenuForm, infoToStoreCoordinate, fromDigWarn) { Visible = true }.Activate();
                DisposeAndClose();
            }
            else
            {

                if (lastButtonPushed == LastButtonPushed.Next)
                {
                    // Stops the live view and redisplays the last stored point. lastButtonPushed
                    // switches to Log, so the next Back press removes that point.
                    windowsFormsTimer.Enabled = false;
                    lastButtonPushed = LastButtonPushed.Log;
                    ToDoWhenResult();
                    this.Enabled = true;
                }
                else 
                {
                    // Drops the last point and reopens a new instance with the shortened list;
                    // that instance starts in live mode with lastButtonPushed set to Next.
                    infoToStoreCoordinate.dCoordinates = UsefulArrayMethods.RemoveLastElement(infoToStoreCoordinate.dCoordinates);
                    new StoreRodCoodinatesForm(mainMenuForm, infoToStoreCoordinate, fromDigWarn) { Visible = true }.Activate();
                    DisposeAndClose();
                }
               
            }
        }


        /// <summary>
        /// Stops the timer, detaches handlers, disposes the picture box and buttons, waits for any
        /// running tick to finish, and then closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            windowsFormsTimer.Enabled = false;
            // Removing a newly created delegate works because delegates compare equal by target
            // and method.
            windowsFormsTimer.Tick -= new System.EventHandler(windowsFormsTimer_Tick);

            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new System.EventHandler(NextButton_Pressed);
            }
            if (LogButton != null)
            {
                LogButton.Pressed -= new System.EventHandler(LogButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (LogButton != null)
            {
                LogButton.Dispose();
            }

            // Waits at most 20 sleeps of 500 ms, about 10 seconds, while the flag shows that a
            // tick is still running.
            for (int i = 0; !bFormTimerFinished && i < 20; i++)
            {
                Thread.Sleep(500);
            }
            UseFulDisposeMethods.CloseAndDispose(this);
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
			// StoreRodCoodinatesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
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
