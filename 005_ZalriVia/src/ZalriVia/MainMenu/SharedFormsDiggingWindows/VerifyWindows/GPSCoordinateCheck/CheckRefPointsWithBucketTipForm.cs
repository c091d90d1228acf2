/*
 * Guides the operator through measuring reference points with the excavator's bucket tip, and
 * stores one median-filtered measurement per point in the shared coordinate-check store. Pressing
 * the measure button starts a 500 ms timer. Each tick samples the bucket-tip coordinate, the
 * headings and the antenna positions into array lists, and advances a progress bar. After
 * iSampleLimit ticks the lists become arrays, each array is reduced to its median, and the medians
 * are packed into a position struct that is added to the store. When the store's number of
 * reference points has been measured, the comparison form opens and this one closes; otherwise the
 * samples are cleared and the prompt asks for the next point.
 */
using ZalriVia.DrawingClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using TorlaLin.Forms.Verification.GPSCoordinateCheck;
using TorlaLin.Forms.Verification.VerifyGPSAntenna;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck
{
    internal class CheckRefPointsWithBucketTipForm : ZalriViaForm
    {
        /// <summary>
        /// Also receives the bucket-tip median of each finished point, alongside the struct that
        /// goes into the store.
        /// </summary>
        private ExcavatorPositionStruct bjornsDebug = new ExcavatorPositionStruct(false);
        /// <summary>
        /// Gates the console trace output in ButtonSettings and the timer tick; with false nothing
        /// is written.
        /// </summary>
        bool bDEBUG = false;
        private DrawImageClass drawImageClass;

        private PictureBoxButton LogButton;
        private PictureBoxButton BackButton;
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;

        private System.Windows.Forms.Timer windowsFormsTimer;

        private double[] dMeasurements = new double[5];

        /// <summary>
        /// Lowest and highest X, Y and Z among the current point's samples; the first tick of each
        /// run seeds all six with that tick's values.
        /// </summary>
        private double X_MAX;
        private double X_MIN;

        private double Y_MIN;
        private double Y_MAX;

        private double Z_MIN;
        private double Z_MAX;

        /// <summary>
        /// Bucket-tip coordinate read on the current tick, used for both the min/max update and the
        /// sample lists.
        /// </summary>
        private double X_tmp;
        private double Y_tmp;
        private double Z_tmp;

        /// <summary>
        /// Passed on unchanged to every form this one opens.
        /// </summary>
        private bool fromDigWarn;
        /// <summary>
        /// Shared with the neighbouring forms of the check. This form reads NrOfReferencePoints,
        /// UsePreviousNMEAlog and LengthGPSrod from it and writes MeasurementStruct.
        /// </summary>
        private CoordCheck_TempStore coordCheck_TempStore;

        /// <summary>
        /// Starts at PressLogButton, the enum's first value, so the setup calls draw the measuring
        /// prompt and create the Back and measure buttons. The other layouts only toggle buttons
        /// that already exist.
        /// </summary>
        private CurrentWindowLayout currentWindowLayout;

        /// <summary>
        /// LabelSettings uses its counter to skip clearing and refreshing on its first call, which
        /// is made during setup.
        /// </summary>
        private int iLabelSettingsCounter;
        private int iButtonSettingsCounter;

	    // Variables used to measure bucket tip above refpoints.
	    private int iRefPointsMeasuredWithBucketCounter;

        /// <summary>
        /// Per-point sample arrays. They are empty between runs, are filled from the matching array
        /// lists once the sample limit is reached, and are then sorted in place by GetMedian.
        /// </summary>
        private double[] dCoordinateX = new double[0];
        private double[] dCoordinateY = new double[0];
        private double[] dCoordinateZ = new double[0];

        /// <summary>
        /// Growable sample buffers that receive one value per timer tick. They are cleared after
        /// each point, so a point's median never mixes in samples from another point.
        /// </summary>
        private System.Collections.ArrayList dCoordinateXArrayList;
        private System.Collections.ArrayList dCoordinateYArrayList;
        private System.Collections.ArrayList dCoordinateZArrayList;

        /// <summary>
        /// Medians of the last finished point; the SaveOrDiscardMeasurement layout displays these
        /// three.
        /// </summary>
        private double dCoordinateX_Median;
        private double dCoordinateY_Median;
        private double dCoordinateZ_Median;

        /// <summary>
        /// Heading samples. Which of the three carries real values depends on the positioning
        /// system; the others hold -1 for every sample.
        /// </summary>
        private float[] faHeadingBoom = new float[0];
        private float[] faHeadingAntenna2 = new float[0];
        private float[] faHeadingSlewCenter = new float[0];

        private System.Collections.ArrayList HeadingBoom_ArrayList;
        private System.Collections.ArrayList HeadingAntenna2_ArrayList;
        private System.Collections.ArrayList HeadingSlewCenter_ArrayList;

        /// <summary>
        /// Filtered raw antenna position, sampled once per tick.
        /// </summary>
        private double[] daGPS_Ant1_X = new double[0];
        private double[] daGPS_Ant1_Y = new double[0];
        private double[] daGPS_Ant1_Z = new double[0];

        private System.Collections.ArrayList GPS_Ant1_X_ArrayList;
        private System.Collections.ArrayList GPS_Ant1_Y_ArrayList;
        private System.Collections.ArrayList GPS_Ant1_Z_ArrayList;

        /// <summary>
        /// Samples of GPS_Position taken alongside the raw ones, so both medians go into the stored
        /// measurement.
        /// </summary>
        private double[] daGPS_Ant1_Xscaled = new double[0];
        private double[] daGPS_Ant1_Yscaled = new double[0];
        private double[] daGPS_Ant1_Zscaled = new double[0];

        private System.Collections.ArrayList GPS_Ant1_Xscaled_ArrayList;
        private System.Collections.ArrayList GPS_Ant1_Yscaled_ArrayList;
        private System.Collections.ArrayList GPS_Ant1_Zscaled_ArrayList;

        private float fHeadingBoom_Median;
        private float fHeadingAntenna2_Median;
        private float fHeadingSlewCenter_Median;

        private double dGPS_Ant1_X_Median;
        private double dGPS_Ant1_Y_Median;
        private double dGPS_Ant1_Z_Median;

        private double dGPS_Ant1_Xscaled_Median;
        private double dGPS_Ant1_Yscaled_Median;
        private double dGPS_Ant1_Zscaled_Median;

        /// <summary>
        /// Ticks taken for the current point. The run ends when this reaches iSampleLimit.
        /// </summary>
        private int iSampleCounter;
        private int iSampleLimit =10;
        /// <summary>
        /// Cleared before each progress-bar draw in the tick, so the background is repainted under
        /// every progress step.
        /// </summary>
        private bool bBackGroundDrawn;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The main menu form and the store are set before AddControlsAndCreateObjects, which needs
        /// mainMenuForm for the drawing class, window settings and buttons.
        /// </summary>
        internal CheckRefPointsWithBucketTipForm(MainMenuForm mainMenuFormIncoming, CoordCheck_TempStore coordCheck_TempStoreIncoming, bool fromDigWarn)
        {
            InitializeComponent();
            this.fromDigWarn = fromDigWarn;
            mainMenuForm = mainMenuFormIncoming;
            coordCheck_TempStore = coordCheck_TempStoreIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Creates the drawing class at screen size in bucket reference mode and wraps the empty
        /// sample arrays in empty array lists. It then applies the standard window settings, draws
        /// the first layout and builds the timer. The timer is left disabled; only the measure
        /// button starts it.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                drawImageClass =
                    new DrawImageClass(new Size(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height), mainMenuForm,
                    enumReferenceMode.RefBucket);

                dCoordinateXArrayList = new System.Collections.ArrayList(dCoordinateX);
                dCoordinateYArrayList = new System.Collections.ArrayList(dCoordinateY);
                dCoordinateZArrayList = new System.Collections.ArrayList(dCoordinateZ);

                HeadingBoom_ArrayList = new System.Collections.ArrayList(faHeadingBoom);
                HeadingAntenna2_ArrayList = new System.Collections.ArrayList(faHeadingAntenna2);
                HeadingSlewCenter_ArrayList = new System.Collections.ArrayList(faHeadingSlewCenter);

                GPS_Ant1_X_ArrayList = new System.Collections.ArrayList(daGPS_Ant1_X);
                GPS_Ant1_Y_ArrayList = new System.Collections.ArrayList(daGPS_Ant1_Y);
                GPS_Ant1_Z_ArrayList = new System.Collections.ArrayList(daGPS_Ant1_Z);

                GPS_Ant1_Xscaled_ArrayList = new System.Collections.ArrayList(daGPS_Ant1_Xscaled);
                GPS_Ant1_Yscaled_ArrayList = new System.Collections.ArrayList(daGPS_Ant1_Yscaled);
                GPS_Ant1_Zscaled_ArrayList = new System.Collections.ArrayList(daGPS_Ant1_Zscaled);

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // With the layout still at PressLogButton, these two calls draw the
                // place-the-bucket prompt and create the Back and measure buttons.
                LabelSettings();
                ButtonSettings();

                windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += new System.EventHandler(windowsFormsTimer_Tick);
                // With iSampleLimit at 10, one point takes ten ticks, which is about five seconds.
                windowsFormsTimer.Interval = 500;
            }
            catch (OutOfMemoryException eMemory)
            {
                // On OutOfMemoryException, the created controls are disposed, a full collection
                // runs, and the whole setup is retried by calling itself. Each further
                // OutOfMemoryException repeats the cleanup and the retry.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory( false).ToString());

                if (LogButton != null) LogButton.Dispose();
                if (BackButton != null) BackButton.Dispose();
                if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                string  sCatchException = eMemory.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Detaches the Back handler before disposing that button, disposes the measure button and
        /// the picture box, and then hands the form to CloseAndDispose. Every path that leaves this
        /// form calls this after showing the next form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (LogButton != null) LogButton.Dispose();
            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
                BackButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Redraws the prompt for the current layout. Later calls clear to white first so the old
        /// prompt does not remain, and refresh so the picture box shows the change.
        /// ProgressBarWhileMeasuring has no case here, because DrawProgressBar paints that state.
        /// </summary>
        private void LabelSettings()
        {
            if (iLabelSettingsCounter >= 1)
                Graphics_ZalriViaForm.Clear(System.Drawing.Color.White);


            // The form-tracking line with the current machine mode is drawn first on every call.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm,
                mainMenuForm);
			switch (currentWindowLayout)
			{
				case CurrentWindowLayout.PressLogButton:
                    Graphics_ZalriViaForm.DrawImage(
                         mainMenuForm.UnDisturbed_BackGroundBitmap,
                         new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                         new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                         GraphicsUnit.Pixel);

                    // The point number shown is one-based. For example, after two points have been
                    // stored the counter is 2 and the prompt reads point 3.
                    Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.allTextStrings.GPS_PlaceBucketTipOnRefPointNr + " " + Convert.ToString(iRefPointsMeasuredWithBucketCounter + 1),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                        new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                        SizeAndLocationClass.AdjustToScreenSize(
                            new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                            (mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                            mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                            mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel),
                            mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                            mainMenuForm.graphicParameters.EntireScreenLabelHeight)));


					break;
				case CurrentWindowLayout.SaveOrDiscardMeasurement:
                    // Asks whether to keep the measurement, then lists the bucket-tip medians of
                    // the last finished point at fixed heights of 90, 130 and 170.
                    Graphics_ZalriViaForm.DrawString(
			                mainMenuForm.allTextStrings.GPS_UseThisBucketMeasurementOfRefPoint,
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
			                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                            SizeAndLocationClass.AdjustToScreenSize(
                            new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                            40,
			                mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));


                    Graphics_ZalriViaForm.DrawString(
                           "X = " + dCoordinateX_Median.ToString(),
                           SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                           new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                           SizeAndLocationClass.AdjustToScreenSize(
                           new RectangleF(20,
                           90,
                           mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));

                    Graphics_ZalriViaForm.DrawString(
                           "Y = " + dCoordinateY_Median.ToString(),
                           SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                           new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                           SizeAndLocationClass.AdjustToScreenSize(
                           new RectangleF(20,
                           130,
                           mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));

                    Graphics_ZalriViaForm.DrawString(
                           "Z = " + dCoordinateZ_Median.ToString(),
                           SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                           new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                           SizeAndLocationClass.AdjustToScreenSize(
                           new RectangleF(20,
                           170,
                           mainMenuForm.graphicParameters.PrepareUpdateLabelWidth, mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));
                    break;
			}
            if (iLabelSettingsCounter >= 1) PictureBox_ZalriViaForm.Refresh();
			iLabelSettingsCounter++;
		}

		/// <summary>
		/// Creates the buttons for a layout once, and afterwards only toggles their visibility and
		/// enabled state. The null checks on BackButton and YesButton tell whether the set for that
		/// layout already exists. The ProgressBarWhileMeasuring and SaveOrDiscardMeasurement cases
		/// use LogButton and BackButton directly, so PressLogButton must have run first, which
		/// setup ensures.
		/// </summary>
		private void ButtonSettings()
		{
            if (bDEBUG) System.Console.WriteLine("\nCheckRefPointsWithBucketTipForm.ButtonSettings(): currentWindowLayout = " + currentWindowLayout);

			switch (currentWindowLayout)
			{
				case CurrentWindowLayout.PressLogButton:
                    // On the first pass the Back and measure buttons are created and wired; later
                    // passes only show and enable them again.
                    if (BackButton == null)
                    {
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
                        LogButton.Visible = true;
                        LogButton.Enabled = true;
                        BackButton.Visible = true;
                        BackButton.Enabled = true;
                        // Yes and No exist only after a SaveOrDiscardMeasurement layout, and are
                        // hidden when returning to the measuring prompt.
                        if (YesButton != null)
                        {
                            YesButton.Visible = false;
                            YesButton.Enabled = false;
                            NoButton.Visible = false;
                            NoButton.Enabled = false;
                        }
                    }
					break;
 				// The tick calls this on every sample, so both buttons stay hidden and disabled
 				// for the whole run.
 				case CurrentWindowLayout.ProgressBarWhileMeasuring:
                    LogButton.Visible = false;
                    LogButton.Enabled = false;
					BackButton.Visible = false;
                    BackButton.Enabled = false;
					break;
				case CurrentWindowLayout.SaveOrDiscardMeasurement:

                    // NoButton is created together with YesButton, so checking only YesButton
                    // covers both.
                    if (YesButton == null)
                    {
                        YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
                        YesButton.Pressed += new System.EventHandler(YesButton_Pressed);

                        NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
                        NoButton.Pressed += new System.EventHandler(NoButton_Pressed);

                        LogButton.Visible = false;
                        LogButton.Enabled = false;
                        BackButton.Visible = false;
                        BackButton.Enabled = false;
                    }
                    else
                    {
                        LogButton.Visible = false;
                        LogButton.Enabled = false;
                        BackButton.Visible = false;
                        BackButton.Enabled = false;

                        if (YesButton != null)
                        {
                            YesButton.Visible = true;
                            YesButton.Enabled = true;
                            NoButton.Visible = true;
                            NoButton.Enabled = true;
                        }
                    }
					break;
			}
			iButtonSettingsCounter++;
		}

        /// <summary>
        /// Goes back one step. When the store flag is set it opens the yes/no form about the
        /// previous NMEA log, otherwise the antenna-turning form. The next form is shown and
        /// activated before this one is disposed, and the store and flag go along unchanged.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            if (coordCheck_TempStore.UsePreviousNMEAlog)
            {
                new UsePreviousNMEAlogYesNoForm(mainMenuForm, coordCheck_TempStore, fromDigWarn) { Visible = true }.Activate();
                DisposeAndClose();
            }
            else
            {
                new TurnToFindGPSAntennaForm(mainMenuForm, coordCheck_TempStore, fromDigWarn) { Visible = true }.Activate();
                DisposeAndClose();
            }
        }

        /// <summary>
        /// Resetting the counter makes the first tick seed the min/max values and restarts the
        /// progress bar from zero; the timer then begins sampling.
        /// </summary>
        private void LogButton_Pressed(object sender, System.EventArgs e)
		{
            iSampleCounter = 0;
            windowsFormsTimer.Enabled = true; // start taking samples
		}

        /// <summary>
        /// Opens the comparison once the measured-point count reaches the store's number of
        /// reference points, stopping the slew-centre radius estimation first. Below that count it
        /// does nothing.
        /// </summary>
        private void NextButton_Pressed(object sender, System.EventArgs e)
		{
            if (iRefPointsMeasuredWithBucketCounter >= coordCheck_TempStore.NrOfReferencePoints)
            {
                mainMenuForm.gpsInformation.StopEstimSlewCenterRadius();
                new CompareCoordinatesForm(mainMenuForm, coordCheck_TempStore, fromDigWarn) { Visible = true }.Activate();
                DisposeAndClose();
            }
		}

		private void YesButton_Pressed(object sender, System.EventArgs e)
		{

		}

        /// <summary>
        /// Returns to the measuring prompt without changing the stored measurements or the point
        /// counter.
        /// </summary>
        private void NoButton_Pressed(object sender, System.EventArgs e)
		{
			currentWindowLayout = CurrentWindowLayout.PressLogButton;
			LabelSettings();
			ButtonSettings();
		}

        /// <summary>
        /// Takes one sample per tick and redraws the progress bar. On the tick that reaches
        /// iSampleLimit, it stops the timer, reduces every list to its median and stores the result
        /// as one point.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, System.EventArgs e)
		{
            float fFlyingHeight =0.0f;
            HeightOfBucket heightOfBucket;
            heightOfBucket = HeightOfBucket.BelowTarget;

            // Runs on updateExcavator on every tick before its bucket coordinate is read. The two
            // values passed by ref start as 0 and BelowTarget.
            drawImageClass.updateExcavator.EquateExcavator(ref fFlyingHeight, ref heightOfBucket, true);


			X_tmp=drawImageClass.updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 5).X;
			Y_tmp=drawImageClass.updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 5).Y;
			Z_tmp=drawImageClass.updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 5).Z;

            if (bDEBUG)
            {
                System.Console.WriteLine("Bucket tip measurement:");
                System.Console.WriteLine("GetRealBucketCoordinate.X = " + X_tmp);
                System.Console.WriteLine("GetRealBucketCoordinate.Y = " + Y_tmp);
                System.Console.WriteLine("GetRealBucketCoordinate.Z = " + Z_tmp);
            }
			// iSampleCounter is 0 only on the first tick after the measure button, so that sample
			// becomes both minimum and maximum, and later samples widen the range. For example, X
			// samples of 2.1, 2.3 and 2.0 give X_MIN 2.0 and X_MAX 2.3.
			if (iSampleCounter <= 0)
			{
				X_MAX = X_tmp;
				X_MIN = X_tmp;
				Y_MIN = Y_tmp;
				Y_MAX = Y_tmp;
				Z_MIN = Z_tmp;
				Z_MAX = Z_tmp;
			}
			if (X_tmp > X_MAX) X_MAX = X_tmp;
			if (Y_tmp > Y_MAX) Y_MAX = Y_tmp;
			if (Z_tmp > Z_MAX) Z_MAX = Z_tmp;
			if (X_tmp < X_MIN) X_MIN = X_tmp;
			if (Y_tmp < Y_MIN) Y_MIN = Y_tmp;
			if (Z_tmp < Z_MIN) Z_MIN = Z_tmp;

            dCoordinateXArrayList.Add(X_tmp);
            dCoordinateYArrayList.Add(Y_tmp);
            dCoordinateZArrayList.Add(Z_tmp);

            // In both handled cases each branch adds one value to all three heading lists, with -1
            // in the lists that setup does not fill, so they stay as long as the coordinate lists.
            // A single-antenna system fills only the slew-centre heading; a dual-antenna system
            // fills the boom and antenna-to-antenna headings. Any other system type adds no
            // headings.
            switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
            {
                case TypeOfPositionSystem.Single_GPS:
                    HeadingSlewCenter_ArrayList.Add(mainMenuForm.gpsInformation.Direction);

                    HeadingBoom_ArrayList.Add(-1); 
                    HeadingAntenna2_ArrayList.Add(-1);
                    break;
                case TypeOfPositionSystem.Double_GPS:
                    HeadingSlewCenter_ArrayList.Add(-1); 

                    HeadingBoom_ArrayList.Add(mainMenuForm.gpsInformation.Direction);
                    HeadingAntenna2_ArrayList.Add(mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2);
                    break;
                default:
                    break;
            }
            // The filtered raw position and GPS_Position are both sampled, so the stored
            // measurement carries the median of each.
            GPS_Ant1_X_ArrayList.Add(mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X);
            GPS_Ant1_Y_ArrayList.Add(mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y);
            GPS_Ant1_Z_ArrayList.Add(mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z);

            GPS_Ant1_Xscaled_ArrayList.Add(mainMenuForm.gpsInformation.GPS_Position.X);
            GPS_Ant1_Yscaled_ArrayList.Add(mainMenuForm.gpsInformation.GPS_Position.Y);
            GPS_Ant1_Zscaled_ArrayList.Add(mainMenuForm.gpsInformation.GPS_Position.Z);


            iSampleCounter++;

            // Setting the measuring layout on every tick keeps the Back and measure buttons hidden
            // while samples are taken.
            currentWindowLayout = CurrentWindowLayout.ProgressBarWhileMeasuring;
            ButtonSettings();

            // Forces DrawProgressBar to repaint the background before drawing the bar.
            bBackGroundDrawn = false;
            DrawProgressBar();

			// The timer is stopped first, so no further tick starts while the result is processed.
			if (iSampleCounter >= iSampleLimit)
			{
                windowsFormsTimer.Enabled = false;

                // ArrayList.ToArray builds new arrays, so GetMedian's in-place sort leaves the
                // lists untouched.
                dCoordinateX = (double[])dCoordinateXArrayList.ToArray(typeof(double));
                dCoordinateY = (double[])dCoordinateYArrayList.ToArray(typeof(double));
                dCoordinateZ = (double[])dCoordinateZArrayList.ToArray(typeof(double));

                dCoordinateX_Median = GetMedian(dCoordinateX);
                dCoordinateY_Median = GetMedian(dCoordinateY);
                dCoordinateZ_Median = GetMedian(dCoordinateZ);

                faHeadingBoom = (float[])HeadingBoom_ArrayList.ToArray(typeof(float));
                faHeadingAntenna2 = (float[])HeadingAntenna2_ArrayList.ToArray(typeof(float));
                faHeadingSlewCenter = (float[])HeadingSlewCenter_ArrayList.ToArray(typeof(float));

                // For a single-antenna system the boom and antenna-2 medians come out as -1, since
                // every sample in those lists is -1. For a dual-antenna system the slew-centre
                // median is -1.
                fHeadingBoom_Median = GetMedian(faHeadingBoom);
                fHeadingAntenna2_Median = GetMedian(faHeadingAntenna2);
                fHeadingSlewCenter_Median = GetMedian(faHeadingSlewCenter);

                daGPS_Ant1_X = (double[])GPS_Ant1_X_ArrayList.ToArray(typeof(double));
                daGPS_Ant1_Y = (double[])GPS_Ant1_Y_ArrayList.ToArray(typeof(double));
                daGPS_Ant1_Z = (double[])GPS_Ant1_Z_ArrayList.ToArray(typeof(double));

                daGPS_Ant1_Xscaled = (double[])GPS_Ant1_Xscaled_ArrayList.ToArray(typeof(double));
                daGPS_Ant1_Yscaled = (double[])GPS_Ant1_Yscaled_ArrayList.ToArray(typeof(double));
                daGPS_Ant1_Zscaled = (double[])GPS_Ant1_Zscaled_ArrayList.ToArray(typeof(double));

                dGPS_Ant1_X_Median = GetMedian(daGPS_Ant1_X);
                dGPS_Ant1_Y_Median = GetMedian(daGPS_Ant1_Y);
                dGPS_Ant1_Z_Median = GetMedian(daGPS_Ant1_Z);

                dGPS_Ant1_Xscaled_Median = GetMedian(daGPS_Ant1_Xscaled);
                dGPS_Ant1_Yscaled_Median = GetMedian(daGPS_Ant1_Yscaled);
                dGPS_Ant1_Zscaled_Median = GetMedian(daGPS_Ant1_Zscaled);

                if (bDEBUG)
                {
                    System.Console.WriteLine("");
                    System.Console.WriteLine("iSampleCounter = " + iSampleCounter);
                    System.Console.WriteLine("Bucket_X_Median = " + dCoordinateX_Median);
                    System.Console.WriteLine("Bucket_Y_Median = " + dCoordinateY_Median);
                    System.Console.WriteLine("Bucket_Z_Median = " + dCoordinateZ_Median);

                    System.Console.WriteLine("");
                    System.Console.WriteLine("CHK_BucketTipForm._Tick(): dGPS_Ant1_X_Median = " + dGPS_Ant1_X_Median);
                    System.Console.WriteLine("CHK_BucketTipForm._Tick(): dGPS_Ant1_Y_Median = " + dGPS_Ant1_Y_Median);
                    System.Console.WriteLine("CHK_BucketTipForm._Tick(): dGPS_Ant1_Z_Median = " + dGPS_Ant1_Z_Median);

                    System.Console.WriteLine("");
                    System.Console.WriteLine("CHK_BucketTipForm._Tick(): dGPS_Ant1_Xscaled_Median = " + dGPS_Ant1_Xscaled_Median);
                    System.Console.WriteLine("CHK_BucketTipForm._Tick(): dGPS_Ant1_Yscaled_Median = " + dGPS_Ant1_Yscaled_Median);
                    System.Console.WriteLine("CHK_BucketTipForm._Tick(): dGPS_Ant1_Zscaled_Median = " + dGPS_Ant1_Zscaled_Median);
                    System.Console.WriteLine("");
                }

                // Incremented before the reset check and the completion test, so both count this
                // point as already stored.
                iRefPointsMeasuredWithBucketCounter++;

				// The field-level debug struct also receives this point's bucket-tip median.
				bjornsDebug.vBucketPos.X =dCoordinateX_Median;
				bjornsDebug.vBucketPos.Y =dCoordinateY_Median;
				bjornsDebug.vBucketPos.Z =dCoordinateZ_Median;

                // The counter was incremented above, so it equals 1 for the first point, and any
                // earlier MeasurementStruct content is then dropped instead of extended.
                bool bReset = false;
                if (iRefPointsMeasuredWithBucketCounter <= 1) bReset = true;

                // The point's measurement is kept in the store, where the comparison reads the
                // fresh measurements; the first point starts a new set.
                ExcavatorPositionStruct measurement = new ExcavatorPositionStruct(false);
                // The struct takes the excavator model's AS value, the GPS centre of sphere, the
                // raw and scaled antenna medians and the three heading medians. The bucket-tip
                // median is set on it directly afterwards.
                measurement.SetValues(drawImageClass.updateExcavator.AS, mainMenuForm.gpsInformation.CentreOfSphere,
                                      new ZalriVia.Business.Kinematics.dVector3(dGPS_Ant1_X_Median, dGPS_Ant1_Y_Median, dGPS_Ant1_Z_Median), mainMenuForm,
                                      fHeadingBoom_Median, fHeadingAntenna2_Median, fHeadingSlewCenter_Median,
                                      new ZalriVia.Business.Kinematics.dVector3(dGPS_Ant1_Xscaled_Median, dGPS_Ant1_Yscaled_Median, dGPS_Ant1_Zscaled_Median));
                measurement.vBucketPos = new ZalriVia.Business.Kinematics.dVector3(dCoordinateX_Median, dCoordinateY_Median, dCoordinateZ_Median);
                coordCheck_TempStore.MeasurementStruct = UsefulArrayMethods.ExpandArray(bReset ? null : coordCheck_TempStore.MeasurementStruct, measurement);

                if (bDEBUG)
                {
                    System.Console.WriteLine("\nCheckRefPointsWithBucketTipForm._Tick():iNumberOfRefPointsZeroIndexeds = " + coordCheck_TempStore.NrOfReferencePoints);
                    System.Console.WriteLine("\nCheckRefPointsWithBucketTipForm._Tick():iRefPointsMeasuredWithBucketCounter = " + iRefPointsMeasuredWithBucketCounter);
                    System.Console.WriteLine("\nCheckRefPointsWithBucketTipForm._Tick(): bReset = " + bReset);
                    System.Console.WriteLine("\nCheckRefPointsWithBucketTipForm._Tick(): fLengthGPSrod = " + coordCheck_TempStore.LengthGPSrod);
                }

                // For example, with NrOfReferencePoints 3 the third finished point makes the
                // counter 3 and the comparison form opens. The return skips resetting the buffers
                // of the disposed form.
                if (iRefPointsMeasuredWithBucketCounter >= coordCheck_TempStore.NrOfReferencePoints)
                {
                    mainMenuForm.gpsInformation.StopEstimSlewCenterRadius();
                    new CompareCoordinatesForm(mainMenuForm, coordCheck_TempStore, fromDigWarn) { Visible = true }.Activate();
                    DisposeAndClose();
                    return;
                }

                // Clearing every array and list makes the next point's medians use only its own
                // samples.
                dCoordinateX = new double[0];
                dCoordinateY = new double[0];
                dCoordinateZ = new double[0];

                faHeadingBoom = new float[0];
                faHeadingAntenna2 = new float[0];
                faHeadingSlewCenter = new float[0];

                daGPS_Ant1_X = new double[0];
                daGPS_Ant1_Y = new double[0];
                daGPS_Ant1_Z = new double[0];

                daGPS_Ant1_Xscaled = new double[0];
                daGPS_Ant1_Yscaled = new double[0];
                daGPS_Ant1_Zscaled = new double[0];

                dCoordinateXArrayList.Clear();
                dCoordinateYArrayList.Clear();
                dCoordinateZArrayList.Clear();

                HeadingBoom_ArrayList.Clear();
                HeadingAntenna2_ArrayList.Clear();
                HeadingSlewCenter_ArrayList.Clear();

                GPS_Ant1_X_ArrayList.Clear();
                GPS_Ant1_Y_ArrayList.Clear();
                GPS_Ant1_Z_ArrayList.Clear();

                GPS_Ant1_Xscaled_ArrayList.Clear();
                GPS_Ant1_Yscaled_ArrayList.Clear();
                GPS_Ant1_Zscaled_ArrayList.Clear();

                // Back to the prompt for the next point: LabelSettings now shows counter + 1, and
                // ButtonSettings shows the Back and measure buttons again.
                currentWindowLayout = CurrentWindowLayout.PressLogButton;
                LabelSettings();
                ButtonSettings();
			}
		}

        /// <summary>
        /// Sorts the array in place and returns the element at Math.Round(Length / 2.0). With the
        /// default ten samples that is index 5, the upper of the two middle values. For nine
        /// samples, 4.5 rounds to even, which gives index 4, the middle. An empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        private double GetMedian(double[] dArrayIncoming)
        {
            Array.Sort(dArrayIncoming);
            return dArrayIncoming[(int)Math.Round(dArrayIncoming.Length / 2.0,0)];
        }

        /// <summary>
        /// Same selection for float samples, so ten headings give the sixth smallest, at index 5.
        /// </summary>
        private float GetMedian(float[] fArrayIncoming)
        {
            Array.Sort( fArrayIncoming);
            return fArrayIncoming[(int)Math.Round( fArrayIncoming.Length / 2.0f,0)];
        }

        /// <summary>
        /// Draws the outline of a 500 by 100 bar at (30, 170), fills it in proportion to the
        /// samples taken, writes the keep-still message above it, and refreshes the picture box.
        /// For example, after 3 of 10 samples the fill is 500 × 3 / 10 = 150 pixels wide.
        /// </summary>
        private void DrawProgressBar()
        {
            if (!bBackGroundDrawn)
            {
                bBackGroundDrawn = true;
                Graphics_ZalriViaForm.DrawImage(
                                          mainMenuForm.UnDisturbed_BackGroundBitmap,
                                          new System.Drawing.Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                                          new System.Drawing.Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                          GraphicsUnit.Pixel);
            }
            Graphics_ZalriViaForm.DrawRectangle(
                new Pen(ColorDP.ZalriViaWhite),
                new System.Drawing.Rectangle(30, 170, 500, 100));

            // Caps the fill at the full 500 pixels, which is reached when the counter equals the
            // limit.
            if (iSampleCounter <= iSampleLimit)
            {
                Graphics_ZalriViaForm.FillRectangle(
                    new SolidBrush(ColorDP.ZalriViaWhite),
                    new System.Drawing.Rectangle(30, 170, (int)Math.Round(500.0 * iSampleCounter / iSampleLimit), 100));
            }

            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.allTextStrings.GPS_DoNotMoveMachineWhileMeasuring,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(ColorDP.ZalriViaWhite),
                30,
                70
                );

            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Releases the components container, if there is one, then lets the base form dispose.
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
        /// Sets DPI-based scaling, auto-scroll, a 638 by 455 client size, and the form name and
        /// title.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            ((System.Windows.Forms.Control)this).ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "CheckRefPointsWithBucketTipForm";
            this.Text = "CheckRefPointsWithBucketTipForm";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Window states of this form: waiting for the measure button, sampling with the progress
        /// bar, and asking whether to keep a measurement. LabelSettings and ButtonSettings switch
        /// on it.
        /// </summary>
        enum CurrentWindowLayout
		{
			PressLogButton,
			ProgressBarWhileMeasuring,
			SaveOrDiscardMeasurement
		}
	}
}
