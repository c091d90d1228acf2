/*
 * Guides the operator through measuring reference points with the excavator bucket tip and stores
 * them as a coordinate check. A 500 ms timer recomputes the bucket position from GPS on every tick
 * and, depending on whatToDraw, draws the live coordinate screen, a turn view until a circle
 * centre is found, or a sampling progress bar. When sampling finishes, the tick appends the point
 * to infoToStoreCoordinate.dCoordinates and a pose snapshot to excavatorPosStructArray, then shows
 * the result. Log starts a measurement, Next prepares the next point, Save persists everything and
 * opens CoordinateSetsForm, and Back either re-shows or removes the last point according to
 * lastButtonPushed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Enums;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Verification.GPSCoordinateCheck;
using TorlaLin.GPS_Classes;
using TorlaLin.Structs;
using Convert = System.Convert;
using Math = System.Math;

namespace TorlaLin.Forms.GNSS.StoreCoordinates
{
	public class StoreExcavatorCoodinatesForm : ZalriViaForm
	{
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		private PictureBoxButton SaveButton;
		/// <summary>
		/// Starts a measurement; created with the Digging_Measure caption and hidden while a result
		/// is on screen or sampling runs.
		/// </summary>
		private PictureBoxButton LogButton;
        /// <summary>
        /// Read once in the constructor; decides whether the displayed X and Y values are swapped.
        /// </summary>
        private AvailableCountrys availableCountry;
        
		/// <summary>
		/// Passed between the wizard forms; dCoordinates grows by one per finished measurement, and
		/// its Length + 1 is the number of the point the prompt asks for next.
		/// </summary>
		private InfoToStoreCoordinate infoToStoreCoordinate;
		/// <summary>
		/// Drives all drawing and sampling at 500 ms; it is stopped after a measurement so the
		/// result screen is not redrawn, and Next starts it again.
		/// </summary>
		private Timer windowsFormsTimer;
		/// <summary>
		/// Read by Back: Next means the last result may be shown again, Log means Back removes the
		/// last point. Starts as Next, so Back on a freshly opened form with stored points first
		/// shows the last result.
		/// </summary>
		private StoreExcavatorCoodinatesForm.LastButtonPushed lastButtonPushed = StoreExcavatorCoodinatesForm.LastButtonPushed.Next;
        /// <summary>
        /// State of the timer tick: Coordinates redraws the live values, Turn waits for
        /// CircleCentreFound, Logging counts samples.
        /// </summary>
        private StoreExcavatorCoodinatesForm.WhatToDraw whatToDraw = StoreExcavatorCoodinatesForm.WhatToDraw.Coordinates;
		/// <summary>
		/// Overwritten on every tick; the value held on the tick that completes sampling is the one
		/// stored, not an average of the samples.
		/// </summary>
		private ZalriVia.Business.Kinematics.dVector3 dVectorToStore;
		private int iSampleCounter;
		/// <summary>
		/// With the 500 ms interval, 10 Logging ticks make a measurement last about 5 seconds.
		/// </summary>
		private int iSampleLimit = 10;
		/// <summary>
		/// Built in the constructor in RefBucket mode; its updateExcavator provides the bucket
		/// coordinate and the AS value saved in each pose.
		/// </summary>
		private ZalriVia.DrawingClasses.DrawImageClass drawImageClass;
		/// <summary>
		/// Not used here except to be handed on to every form this one opens.
		/// </summary>
		private bool fromDigWarn;
		/// <summary>
		/// Starts empty, or with the poses handed over by Back, and gains one entry each time a
		/// point is appended to dCoordinates in this form.
		/// </summary>
		private ExcavatorPositionStruct[] excavatorPosStructArray = new ExcavatorPositionStruct[0];
		private System.ComponentModel.IContainer components;
		
		private enum LastButtonPushed
		{
			Log,
			Next
		}

		/// <summary>
		/// Turn waits for the circle centre, Logging runs the sample countdown, Coordinates shows
		/// live values between measurements.
		/// </summary>
		private enum WhatToDraw
		{
			Turn,
			Coordinates,
			Logging
		}
		/// <summary>
		/// The order matters: mainMenuForm, infoToStoreCoordinate, availableCountry and
		/// drawImageClass must all be set before AddControlsAndCreateObjects, which reads them and
		/// starts the timer.
		/// </summary>
		public StoreExcavatorCoodinatesForm(
			MainMenuForm mainMenuFormIncoming,
			InfoToStoreCoordinate infoToStoreCoordinateIncoming,
			bool fromDigWarn)
		{
			this.InitializeComponent();
			this.fromDigWarn = fromDigWarn;
			this.mainMenuForm = mainMenuFormIncoming;
			this.infoToStoreCoordinate = infoToStoreCoordinateIncoming;
            this.availableCountry = mainMenuForm.ex.ReadCountry();

            // Sized to the full screen resolution; the Turn state shows its bitmap in the picture
            // box.
            drawImageClass = new ZalriVia.DrawingClasses.DrawImageClass(
				new Size(
					this.mainMenuForm.ComputerScreenResolution.Width,
					this.mainMenuForm.ComputerScreenResolution.Height), 
				this.mainMenuForm, 
				Enums.enumReferenceMode.RefBucket);

			this.AddControlsAndCreateObjects();
		}

		/// <summary>
		/// Builds the wizard buttons, computes an initial bucket position, draws the live screen
		/// and starts the timer in the Coordinates state.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(
				this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(
					this.mainMenuForm), 
				this.Graphics_ZalriViaForm,
				this.mainMenuForm);

			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

			this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
			this.NextButton.Visible = false;
            this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);

			this.SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
			this.SaveButton.Visible = false;
            this.SaveButton.Pressed += new EventHandler(this.SaveButton_Pressed);

			this.LogButton = this.mainMenuForm.gmc.buttonMet.GetOKButton(this.mainMenuForm, this, this.mainMenuForm.allTextStrings.Digging_Measure);
            this.LogButton.Pressed += new EventHandler(this.LogButton_Pressed);

			// The same two calls the timer makes each tick, done once here so dVectorToStore has a
			// value before the first draw; the ref results are not used.
			float a = 0.0f;
			HeightOfBucket heightOfBucket = HeightOfBucket.BelowTarget;
			drawImageClass.updateExcavator.EquateExcavator(ref a, ref heightOfBucket, true);
			dVectorToStore = drawImageClass.updateExcavator.GetRealBucketCoordinate(
				this.mainMenuForm.gpsInformation.GPS_Position_Vector3, 5);

			this.DrawWhenCoordinates();

			// Enabled at once, so live coordinates refresh every 500 ms from the moment the form
			// opens.
			this.windowsFormsTimer = new Timer();
            this.windowsFormsTimer.Tick += new EventHandler(this.windowsFormsTimer_Tick);
			this.windowsFormsTimer.Interval = 500;
			this.windowsFormsTimer.Enabled = true;
		}

		/// <summary>
		/// Redraws the whole live screen: background, header, a prompt with the next point number,
		/// the bucket coordinate, fix quality, and HDOP and heading when the receiver setup
		/// supplies them. Called from the Coordinates tick, from Next and at start-up.
		/// </summary>
		private void DrawWhenCoordinates()
		{
			this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(
				this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(
					this.mainMenuForm), 
				this.Graphics_ZalriViaForm,
				this.mainMenuForm);

			// The number is dCoordinates.Length + 1; with two points stored the prompt names point
			// 3.
			this.Graphics_ZalriViaForm.DrawString(
				this.mainMenuForm.allTextStrings.GPS_PlaceBucketTipOnRefPointNr + " "
				+ Convert.ToString(this.infoToStoreCoordinate.dCoordinates.Length + 1),
				SizeAndLocationClass.AdjustToScreenSize(
					FontClass.Font_Regular_20f),
				new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
				SizeAndLocationClass.AdjustToScreenSize(
					new RectangleF(
						this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
						this.mainMenuForm.graphicParameters.FormTrackingLabelHeight +
						this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
						this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
						460.0F,
						this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
			
			// Passed by reference through every DrawStatusLine call below, so each call receives
			// whatever value the previous call left in it.
			int Format = 3;
			// When swapping applies, the X-axis label shows the Y component and the Y-axis label
			// the X component; Z is the same in both branches. Each value is rounded to 3 decimals
			// and then padded to 3 decimals for display.
			if (UsefulBoolMethods.SwapCoordinatesXY(this.availableCountry))
            {
                this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(
	                this.mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(), 
	                UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
		                Math.Round(this.dVectorToStore.Y, 3).ToString(), 3), 
	                ref Format, 
	                this.mainMenuForm, 
	                this.Graphics_ZalriViaForm,
	                StatusLineCondition.OK);
                this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(
	                this.mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), 
	                UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
		                Math.Round(this.dVectorToStore.X, 3).ToString(), 3), 
	                ref Format, 
	                this.mainMenuForm, 
	                this.Graphics_ZalriViaForm,
	                StatusLineCondition.OK);
                this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(
	                this.mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(), 
	                UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
		                Math.Round(this.dVectorToStore.Z, 3).ToString(), 3), 
	                ref Format, 
	                this.mainMenuForm, 
	                this.Graphics_ZalriViaForm,
	                StatusLineCondition.OK);
            }
            else
            {
                this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(
	                this.mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(), 
	                UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
		                Math.Round(this.dVectorToStore.X, 3).ToString(), 3), 
	                ref Format, 
	                this.mainMenuForm, 
	                this.Graphics_ZalriViaForm,
	                StatusLineCondition.OK);
                this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(
	                this.mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), 
	                UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
		                Math.Round(this.dVectorToStore.Y, 3).ToString(), 3), 
	                ref Format, 
	                this.mainMenuForm, 
	                this.Graphics_ZalriViaForm,
	                StatusLineCondition.OK);
                this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(
	                this.mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(), 
	                UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
		                Math.Round(this.dVectorToStore.Z, 3).ToString(), 3), 
	                ref Format, 
	                this.mainMenuForm, 
	                this.Graphics_ZalriViaForm,
	                StatusLineCondition.OK);

            }
			this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(
				this.mainMenuForm.allTextStrings.GPS_FixQuality, 
				this.mainMenuForm.gmc.getStringsMethods.GetFixQuality(
					this.mainMenuForm.gpsInformation.GetFixQuality), 
				ref Format, 
				this.mainMenuForm, 
				this.Graphics_ZalriViaForm, 
				UsefulGPSMethods.GetStatusLineConditionFixQuality(
					this.mainMenuForm.gpsInformation.GetFixQuality));

			// HDOP is drawn only for these four NMEA formats; the heading lines also require a
			// Double_GPS system.
			if (this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == 
				NMEAFormat.HRP_and_GGA ||
				this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat ==
				NMEAFormat.HDT_and_GGA ||
				this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat ==
				NMEAFormat.GGA ||
				this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat ==
				NMEAFormat.PTPSR_And_GGA)
			{
				this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(
					"HDOP",
					this.mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP.ToString(),
					ref Format, 
					this.mainMenuForm,
					this.Graphics_ZalriViaForm,
					UsefulGPSMethods.GetStatusLineConditionHDOP(
						this.mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP, 
						this.mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HDOP));

				if (this.mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem ==
					TypeOfPositionSystem.Double_GPS)
				{
					this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(
						this.mainMenuForm.allTextStrings.GPS_HeadingQuality, 
						this.mainMenuForm.gpsInformation.QualityOfDirection.ToString(), 
						ref Format, 
						this.mainMenuForm,
						this.Graphics_ZalriViaForm,
						StatusLineCondition.OK);
					this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(
						this.mainMenuForm.allTextStrings.GPS_Heading, 
						UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
							Math.Round(
								this.mainMenuForm.gpsInformation.Direction * 57.29577951308232,
								3).ToString(),
							3), 
						ref Format, 
						this.mainMenuForm,
						this.Graphics_ZalriViaForm,
						UsefulGPSMethods.GetStatusLineConditionHeading(
							this.mainMenuForm.gpsInformation.extractGPSInfoCOM1
								.HeadingStatus));
				}
			}
			// Pushes the drawing to the screen; without it the update stays in the bitmap.
			this.PictureBox_ZalriViaForm.Refresh();
		}

		/// <summary>
		/// Saves the coordinate check, then the poses under infoToStoreCoordinate.sName, and hands
		/// over to CoordinateSetsForm before this form closes.
		/// </summary>
		private void SaveButton_Pressed(object sender, EventArgs e)
		{
            this.mainMenuForm.ex.CreateNewCoordinateCheck(this.infoToStoreCoordinate);
			(this.excavatorPosStructArray.Length > 0 ? this.excavatorPosStructArray[0] : new ExcavatorPositionStruct(false)).StoreExcavatorPosStruct(this.excavatorPosStructArray, this.infoToStoreCoordinate.sName, this.mainMenuForm);
			CoordinateSetsForm coordinateSetsForm = new CoordinateSetsForm(this.mainMenuForm, this.fromDigWarn);
			coordinateSetsForm.Visible = true;
			coordinateSetsForm.Activate();
			this.DisposeAndClose();
		}

        /// <summary>
        /// False while a tick runs; DisposeAndClose waits on it before closing.
        /// </summary>
        private bool bFormTimerFInished = true;
		/// <summary>
		/// Recomputes the bucket position, then acts on whatToDraw; this is where a measurement is
		/// actually taken and stored.
		/// </summary>
		private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
	        bFormTimerFInished = false;
	        float heightOfOreToScrape = 0f;
	        HeightOfBucket heightOfBucket = HeightOfBucket.BelowTarget;
	        drawImageClass.updateExcavator.EquateExcavator(ref heightOfOreToScrape, ref heightOfBucket, true);
	        dVectorToStore = drawImageClass.updateExcavator.GetRealBucketCoordinate(
		        mainMenuForm.gpsInformation.GPS_Position_Vector3, 5);
	        switch (whatToDraw)
	        {
		        case StoreExcavatorCoodinatesForm.WhatToDraw.Turn:
                    this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = ZalriVia.DrawingClasses.DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.turn;
			        this.PictureBox_ZalriViaForm.Image = drawImageClass.ReturnScreenBitmap();
			        this.PictureBox_ZalriViaForm.Refresh();
			        // Once the circle centre is known, the form moves to Logging, disables input,
			        // clears the screen and hides every button; sampling begins on the next tick.
			        if (this.mainMenuForm.gpsInformation.CircleCentreFound)
			        {
                        iSampleCounter = 0;
				        this.whatToDraw = StoreExcavatorCoodinatesForm.WhatToDraw.Logging;
				        this.Enabled = false;
				        this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
				        this.NextButton.Visible = false;
				        this.SaveButton.Visible = false;
				        this.BackButton.Visible = false;
				        this.LogButton.Visible = false;
			        }
			        break;
		        case StoreExcavatorCoodinatesForm.WhatToDraw.Logging:
			        // Incremented before drawing, so with a limit of 10 the bar reaches 10%, 20%,
			        // … and is full on the tick that stores the point.
			        iSampleCounter++;
			        this.DrawProgressBar();
			        if (iSampleCounter >= iSampleLimit)
			        {
                        // Stopping the timer keeps the Coordinates state from painting over the
                        // result screen; NextButton_Pressed enables it again.
                        this.windowsFormsTimer.Enabled = false;
                        iSampleCounter = 0;
				        // A new dVector3 is built from the current components, so later ticks that
				        // reassign dVectorToStore do not touch the stored entry.
				        this.infoToStoreCoordinate.dCoordinates =
                            UsefulArrayMethods.ExpandArray(
					        this.infoToStoreCoordinate.dCoordinates,
					        new ZalriVia.Business.Kinematics.dVector3(
						        this.dVectorToStore.X, 
						        this.dVectorToStore.Y,
						        this.dVectorToStore.Z));

				        // Captures the machine and GPS state at the same tick as the stored point,
				        // so index n of excavatorPosStructArray pairs with the point appended just
				        // before.
				        ExcavatorPositionStruct excavatorPosStruct = new ExcavatorPositionStruct(false);
				        excavatorPosStruct.SetValues(
					        this.drawImageClass.updateExcavator.AS,
					        this.mainMenuForm.gpsInformation.CentreOfSphere,
					        new ZalriVia.Business.Kinematics.dVector3(
						        this.mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X, 
						        this.mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y,
						        this.mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z),
					        this.mainMenuForm,
					        this.mainMenuForm.gpsInformation.Direction,
					        this.mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2,
					        this.mainMenuForm.gpsInformation.Direction,
					        new ZalriVia.Business.Kinematics.dVector3(
						        this.mainMenuForm.gpsInformation.GPS_Position.X,
						        this.mainMenuForm.gpsInformation.GPS_Position.Y,
						        this.mainMenuForm.gpsInformation.GPS_Position.Z));

				        this.excavatorPosStructArray =
                            UsefulArrayMethods.ExpandArray(
					        this.excavatorPosStructArray,
					        excavatorPosStruct);

				        // Must run before whatToDraw is set back to Coordinates; the form is then
				        // enabled again after being disabled when sampling started.
				        this.ToDoWhenResult();
				        this.whatToDraw = StoreExcavatorCoodinatesForm.WhatToDraw.Coordinates;
				        this.Enabled = true;
			        }

			        break;
		        case StoreExcavatorCoodinatesForm.WhatToDraw.Coordinates:
			        this.DrawWhenCoordinates();
			        break;
	        }

	        bFormTimerFInished = true;
        }

		/// <summary>
		/// Shows the point just stored as "Result N:", where N is dCoordinates.Length, with the
		/// same X/Y swap rule as the live screen, then shows Next, Save and Back and hides Log. It
		/// reads the last element, so dCoordinates must not be empty; Back only calls it when at
		/// least one point exists.
		/// </summary>
		private void ToDoWhenResult()
        {
	        this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
	        this.Graphics_ZalriViaForm.DrawString(
		        this.mainMenuForm.allTextStrings.String_Result + " "
		        + (this.infoToStoreCoordinate.dCoordinates.Length).ToString() + ":",
		        SizeAndLocationClass.AdjustToScreenSize(
			        FontClass.Font_Regular_20f),
		        new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
		        SizeAndLocationClass.AdjustToScreenSize(
			        new RectangleF(
				        this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
				        40, 
				        this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
				        this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));

	        if (UsefulBoolMethods.SwapCoordinatesXY(this.availableCountry))
            {
                this.Graphics_ZalriViaForm.DrawString(
	                "X = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
		                this.infoToStoreCoordinate.dCoordinates[
			                this.infoToStoreCoordinate.dCoordinates.Length - 1].Y.ToString(), 3),
	                SizeAndLocationClass.AdjustToScreenSize(
		                FontClass.Font_Regular_16f), 
	                new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor)
	                , SizeAndLocationClass.AdjustToScreenSize(
		                new RectangleF(20.0F, 150.0F, 460.0F, 40.0F)));
                this.Graphics_ZalriViaForm.DrawString(
	                "Y = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
		                this.infoToStoreCoordinate.dCoordinates[
			                this.infoToStoreCoordinate.dCoordinates.Length - 1].X.ToString(), 3),
	                SizeAndLocationClass.AdjustToScreenSize(
		                FontClass.Font_Regular_16f), 
	                new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor)
	                , SizeAndLocationClass.AdjustToScreenSize(
		                new RectangleF(20.0F, 185.0F, 460.0F, 40.0F)));
            }
            else
            {
                this.Graphics_ZalriViaForm.DrawString(
	                "X = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
		                this.infoToStoreCoordinate.dCoordinates[
			                this.infoToStoreCoordinate.dCoordinates.Length - 1].X.ToString(), 3),
	                SizeAndLocationClass.AdjustToScreenSize(
		                FontClass.Font_Regular_16f), 
	                new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor)
	                , SizeAndLocationClass.AdjustToScreenSize(
		                new RectangleF(20.0F, 150.0F, 460.0F, 40.0F)));
                this.Graphics_ZalriViaForm.DrawString(
	                "Y = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
		                this.infoToStoreCoordinate.dCoordinates[
			                this.infoToStoreCoordinate.dCoordinates.Length - 1].Y.ToString(), 3),
	                SizeAndLocationClass.AdjustToScreenSize(
		                FontClass.Font_Regular_16f), 
	                new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor)
	                , SizeAndLocationClass.AdjustToScreenSize(
		                new RectangleF(20.0F, 185.0F, 460.0F, 40.0F)));
            }
            this.Graphics_ZalriViaForm.DrawString(
		        "Z = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(
			        this.infoToStoreCoordinate.dCoordinates[
				        this.infoToStoreCoordinate.dCoordinates.Length - 1].Z.ToString(), 3),
		        SizeAndLocationClass.AdjustToScreenSize(
			        FontClass.Font_Regular_16f), 
		        new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
		        SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20.0F, 220.0F, 460.0F, 40.0F)));

	        this.LogButton.Visible = false;
	        this.NextButton.Visible = true;
	        this.SaveButton.Visible = true;
	        this.BackButton.Visible = true;
	        // Puts the form bitmap back in the picture box, which the Turn state had replaced with
	        // the drawImageClass bitmap.
	        this.PictureBox_ZalriViaForm.Image = this.Bitmap_ZalriViaForm;
	        this.PictureBox_ZalriViaForm.Refresh();
        }

		/// <summary>
		/// Draws the sampling screen: a 500 by 100 outline at (30,170), filled in proportion to
		/// iSampleCounter / iSampleLimit, plus the hold-still message and the GPS quality figures.
		/// With counter 4 and limit 10 the fill is 40% of the scaled 500, i.e. 200 before scaling.
		/// </summary>
		private void DrawProgressBar()
        {
	        this.Graphics_ZalriViaForm.DrawRectangle(
		        new Pen(ColorDP.ZalriViaWhite),
		        SizeAndLocationClass.AdjustToScreenSize(
			        new Rectangle(30, 170, 500, 100),
			        SizeAndLocationClass.AdjustMentType.Width));

	        // Keeps the fill within the outline if the counter ever passes the limit.
	        if (this.iSampleCounter <= this.iSampleLimit)
            {
                this.Graphics_ZalriViaForm.FillRectangle(
	                new SolidBrush(ColorDP.ZalriViaWhite), 
	                new Rectangle(
		                SizeAndLocationClass.AdjustToScreenSize(30, false), 
		                SizeAndLocationClass.AdjustToScreenSize(170, false), 
                        (int)Math.Round(
			                SizeAndLocationClass.AdjustToScreenSize(500, true)
			                * (double) this.iSampleCounter / (double)(this.iSampleLimit)), 
		                SizeAndLocationClass.AdjustToScreenSize(100, false)));
            }
	        this.Graphics_ZalriViaForm.DrawString(
		        this.mainMenuForm.allTextStrings.GPS_DoNotMoveGPSantennaWhileMeasuring,
		        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
		        new SolidBrush(
			        ColorDP.ZalriViaWhite), 
		        SizeAndLocationClass.AdjustToScreenSize(30, false), 
		        SizeAndLocationClass.AdjustToScreenSize(70, false));
	        this.Graphics_ZalriViaForm.DrawString(
		        this.mainMenuForm.allTextStrings.GPS_FixQuality + " "
		        + this.mainMenuForm.gmc.getStringsMethods.GetFixQuality(
			        this.mainMenuForm.gpsInformation.GetFixQuality),
		        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
		        new SolidBrush(
			        ColorDP.ZalriViaWhite), 
		        SizeAndLocationClass.AdjustToScreenSize(30, false), 
		        SizeAndLocationClass.AdjustToScreenSize(300, false));
	        // Same format test as on the live screen, but only heading quality is drawn here, not
	        // the heading value.
	        if (this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == 
		        NMEAFormat.HRP_and_GGA ||
		        this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat ==
		        NMEAFormat.HDT_and_GGA ||
		        this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat ==
		        NMEAFormat.GGA ||
		        this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat ==
		        NMEAFormat.PTPSR_And_GGA)
	        {
		        this.Graphics_ZalriViaForm.DrawString(
			        "HDOP " + this.mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP.ToString(),
			        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
			        new SolidBrush(ColorDP.ZalriViaWhite),
			        SizeAndLocationClass.AdjustToScreenSize(30, false), 
			        SizeAndLocationClass.AdjustToScreenSize(350, false));
		        if (this.mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem ==
			        TypeOfPositionSystem.Double_GPS)
		        {
			        this.Graphics_ZalriViaForm.DrawString(
				        this.mainMenuForm.allTextStrings.GPS_HeadingQuality + " "
				        + this.mainMenuForm.gpsInformation.QualityOfDirection,
				        SizeAndLocationClass.AdjustToScreenSize(
					        FontClass.Font_Regular_20f),
				        new SolidBrush(ColorDP.ZalriViaWhite),
				        SizeAndLocationClass.AdjustToScreenSize(30, false), 
				        SizeAndLocationClass.AdjustToScreenSize(400, false));
		        }
	        }

	        // The background is not cleared between ticks; each tick draws a longer fill over the
	        // previous one.
	        this.PictureBox_ZalriViaForm.Image = this.Bitmap_ZalriViaForm;
	        this.PictureBox_ZalriViaForm.Refresh();
        }

		/// <summary>
		/// Prepares the next point: records Next, redraws the live screen, shows Log instead of
		/// Next and Save, and restarts the timer. whatToDraw is already Coordinates after a
		/// finished measurement.
		/// </summary>
		private void NextButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;
			this.lastButtonPushed = LastButtonPushed.Next;
			this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
			this.DrawWhenCoordinates();
			this.LogButton.Visible = true;
			this.NextButton.Visible = false;
			this.SaveButton.Visible = false;
			this.windowsFormsTimer.Enabled = true;
			this.Enabled = true;
		}

		/// <summary>
		/// Records Log and disables the form, then takes one of three paths depending on fix
		/// quality and whether the circle centre is known.
		/// </summary>
		private void LogButton_Pressed(object sender, EventArgs e)
		{
			this.whatToDraw = WhatToDraw.Logging;
			this.lastButtonPushed = LastButtonPushed.Log;
			this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
			this.Enabled = false;
			// Without an RTK fix no point is measured: the state returns to Coordinates and an
			// error form opens, given this form; the form is not re-enabled here.
			if (this.mainMenuForm.gpsInformation.GetFixQuality !=
			    FixQuality.RealTimeKineMatic)
			{
				this.whatToDraw = WhatToDraw.Coordinates;
				GeneralErrorForm generalErrorForm = new GeneralErrorForm(
					this,
					ErrorState.NoRTKFIX);
				generalErrorForm.Visible = true;
				generalErrorForm.Activate();
			}
			else if (!this.mainMenuForm.gpsInformation.CircleCentreFound)
			{
				this.whatToDraw = WhatToDraw.Turn;
				this.windowsFormsTimer.Enabled = true;
				this.Enabled = true;
			}
			else
			{
				// With both conditions met sampling starts straight away; the form stays disabled
				// until the tick that stores the point re-enables it.
				this.iSampleCounter = 0;
				this.windowsFormsTimer.Enabled = true;
				this.NextButton.Visible = false;
				this.SaveButton.Visible = false;
				this.BackButton.Visible = false;
				this.LogButton.Visible = false;
			}
		}

		/// <summary>
		/// Three cases: with no points it returns to ExcavatorOrRodForm; after Next it shows the
		/// last result again and sets lastButtonPushed to Log; otherwise it drops the last point
		/// and opens a new form. With 3 points, Next then Back shows Result 3, and a second Back
		/// removes point 3 so the new form asks for point 3.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;
			this.windowsFormsTimer.Enabled = false;
			if (this.infoToStoreCoordinate.dCoordinates.Length == 0)
			{
				ExcavatorOrRodForm excavatorOrRodForm1 = new ExcavatorOrRodForm(this.mainMenuForm, this.infoToStoreCoordinate, this.fromDigWarn);
				excavatorOrRodForm1.Visible = true;
				excavatorOrRodForm1.Activate();
				this.DisposeAndClose();
			}
			else if (this.lastButtonPushed == LastButtonPushed.Next)
			{
				this.windowsFormsTimer.Enabled = false;
				this.lastButtonPushed = LastButtonPushed.Log;
				this.ToDoWhenResult();
				this.Enabled = true;
			}
			else
			{
				// Only the last coordinate is removed. The new form gets the remaining poses
				// without the last one.
				this.infoToStoreCoordinate.dCoordinates =
                    UsefulArrayMethods.RemoveLastElement(this.infoToStoreCoordinate.dCoordinates);
				// The constructor does not touch excavatorPosStructArray, so setting it on the new
				// instance right after construction takes effect before the form is shown.
				StoreExcavatorCoodinatesForm coodinatesForm = new StoreExcavatorCoodinatesForm(this.mainMenuForm, this.infoToStoreCoordinate, this.fromDigWarn);
				ExcavatorPositionStruct[] keptPoses = this.excavatorPosStructArray;
				// Array.Resize creates a new array for the local variable, leaving this form's
				// array as it was; Math.Max keeps the length at 0 for an empty array rather than
				// letting it go negative.
				Array.Resize(ref keptPoses, Math.Max(0, keptPoses.Length - 1));
				coodinatesForm.excavatorPosStructArray = keptPoses;
				coodinatesForm.Visible = true;
				coodinatesForm.Activate();
				this.DisposeAndClose();
			}
		}

		/// <summary>
		/// Detaches the timer handler before anything is disposed so no new tick starts, unhooks
		/// and disposes the buttons and graphics, waits for a running tick, and then closes the
		/// form.
		/// </summary>
		public override void DisposeAndClose()
		{
			this.windowsFormsTimer.Tick -= windowsFormsTimer_Tick;
			this.windowsFormsTimer.Enabled = false;

			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= this.BackButton_Pressed;
			}

			if (this.NextButton != null)
			{
				this.NextButton.Pressed -= this.NextButton_Pressed;
			}

			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}

			if (this.LogButton != null)
			{
				this.LogButton.Pressed -= this.LogButton_Pressed;
			}

			if (this.LogButton != null)
			{
				this.LogButton.Dispose();
			}

			UseFulDisposeMethods.Dispose(this.drawImageClass);
			UseFulDisposeMethods.Dispose(this.SaveButton);
			UseFulDisposeMethods.Dispose(this.LogButton);

			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}

			if (this.NextButton != null)
			{
				this.NextButton.Dispose();
			}
			
			// Waits at most 20 × 500 ms, about 10 seconds, for bFormTimerFInished before closing
			// anyway.
			for (int i = 0; !bFormTimerFInished && i < 20; i++)
				System.Threading.Thread.Sleep(500);


			UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup: DPI-based scaling and a 638 by 455 client size; the visible content
		/// comes from AddControlsAndCreateObjects.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size(638, 455);
			this.Name = "StoreExcavatorCoodinatesForm";
			this.Text = "StoreExcavatorCoodinatesForm";
			this.ResumeLayout(false);
		}
	}
}
