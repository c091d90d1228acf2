/*
 * Measures reference points with the bucket tip and stores them, with the machine pose at each
 * one, as a coordinate check. A 500 ms Windows Forms timer drives a state held in whatToDraw.
 * Coordinates redraws the live bucket position and GPS quality. Turn waits for a found circle
 * centre. Logging counts ten ticks, then appends the current bucket coordinate and pose. Button
 * handlers switch that state and the buttons' visibility. Back uses lastButtonPushed to choose
 * between redisplaying and discarding the last point. Save writes the check and poses and returns
 * to the coordinate-sets list.
 */
using NMEAFormat = ZalriVia.Enums.NMEAFormat;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.DrawingClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Verification.GPSCoordinateCheck;
using TorlaLin.Structs;
using ZalriVia.Business.Kinematics;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.GNSS;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
    internal class StoreExcavatorCoodinatesForm : ZalriViaForm
    {
        #region OwnEnum
        /// <summary>
        /// This is the state the timer tick acts on. Coordinates redraws the live readout. Turn
        /// shows the turn view until a circle centre is found. Logging counts samples toward a
        /// stored point.
        /// </summary>
        enum WhatToDraw
        {
            Turn,
            Coordinates,
            Logging,
        };

        /// <summary>
        /// Records whether the last step was a measurement or Next. BackButton_Pressed uses it to
        /// choose between redisplaying and discarding the newest point.
        /// </summary>
        enum LastButtonPushed
        {
            Log,
            Next,
        }
        #endregion;

        private IContainer components;

        #region Buttons
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton SaveButton;
        private PictureBoxButton LogButton;
        #endregion

        #region OwnVariables
        /// <summary>
        /// Starts in Coordinates, so the first ticks show the live bucket position.
        /// </summary>
        private WhatToDraw whatToDraw = WhatToDraw.Coordinates;
        /// <summary>
        /// Starts as Next. On a form that already holds points, the first Back press therefore
        /// redisplays the newest one rather than removing it.
        /// </summary>
        private LastButtonPushed lastButtonPushed = LastButtonPushed.Next;
        /// <summary>
        /// Read once in the constructor. It decides whether X and Y values are swapped on screen.
        /// </summary>
        private AvailableCountrys availableCountry;
        /// <summary>
        /// Passed in by the caller and handed on to whichever form opens next. Its dCoordinates
        /// array grows by one per finished measurement and shrinks by one on Back.
        /// </summary>
        private InfoToStoreCoordinate infoToStoreCoordinate;
        /// <summary>
        /// Number of timer ticks counted in Logging. With the 500 ms interval, 10 ticks take about
        /// five seconds.
        /// </summary>
        private int iSampleLimit = 10;
        private System.Windows.Forms.Timer windowsFormsTimer;
        /// <summary>
        /// Latest bucket-tip coordinate, recomputed on every tick. The value from the last logging
        /// tick is the one that gets stored.
        /// </summary>
        private dVector3 dVectorToStore;
        private int iSampleCounter = 0;
        /// <summary>
        /// False while a tick is running. DisposeAndClose polls it before closing the form.
        /// </summary>
        private bool bFormTimerFInished = true;
        private DrawImageClass drawImageClass;
        /// <summary>
        /// One pose is appended for each point measured on this form. Back passes all but the last
        /// pose to the replacement form.
        /// </summary>
        private ExcavatorPositionStruct[] excavatorPosStructArray = new ExcavatorPositionStruct[0];
        private bool fromDigWarn = false;
        #endregion

        #region Form
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "StoreExcavatorCoodinatesForm";
            this.Text = "StoreExcavatorCoodinatesForm";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Fields are assigned before AddControlsAndCreateObjects because that call reads
        /// mainMenuForm, infoToStoreCoordinate, availableCountry and drawImageClass.
        /// </summary>
        internal StoreExcavatorCoodinatesForm( MainMenuForm mainMenuFormIncoming, InfoToStoreCoordinate infoToStoreCoordinateIncoming, bool fromDigWarn )
        {
            this.InitializeComponent();
            this.fromDigWarn = fromDigWarn;
            this.mainMenuForm = mainMenuFormIncoming;
            this.infoToStoreCoordinate = infoToStoreCoordinateIncoming;
            availableCountry = this.mainMenuForm.ex.ReadCountry();
            // The drawing helper is sized to the full screen resolution and uses bucket reference
            // mode. Both the first reading and every tick go through its updateExcavator.
            drawImageClass = new DrawImageClass( new Size(this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height), this.mainMenuForm, enumReferenceMode.RefBucket );
            this.AddControlsAndCreateObjects();

           
        }

        /// <summary>
        /// Builds the buttons, takes a first bucket reading and starts the timer. Only Back and Log
        /// are visible at first; Next and Save appear once a result exists.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {

            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings( this ); 
            // The form-tracking header is drawn here and again on every DrawWhenCoordinates call.
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking( this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine( this.mainMenuForm ), this.Graphics_ZalriViaForm, this.mainMenuForm );
            
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton( this.mainMenuForm, this );
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator( this.mainMenuForm, this );
            this.NextButton.Visible = false;
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);

            this.SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton( this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular );
            this.SaveButton.Visible = false;
            this.SaveButton.Pressed += new EventHandler(SaveButton_Pressed);

            // Log uses the OK-button style with the measure text.
            this.LogButton = this.mainMenuForm.gmc.buttonMet.GetOKButton( this.mainMenuForm, this, this.mainMenuForm.allTextStrings.Digging_Measure );
            this.LogButton.Pressed += new EventHandler(LogButton_Pressed);

            float fFremmedRodHeight = 0;
            HeightOfBucket heightOfBucket = HeightOfBucket.BelowTarget;
            // Updating the excavator and computing the bucket coordinate once here gives
            // dVectorToStore a value before the first draw and before the first tick.
            this.drawImageClass.updateExcavator.EquateExcavator(ref fFremmedRodHeight, ref heightOfBucket, true);
            this.dVectorToStore = this.drawImageClass.updateExcavator.GetRealBucketCoordinate(this.mainMenuForm.gpsInformation.GPS_Position_Vector3, 5);

            this.DrawWhenCoordinates();

            // The timer starts enabled, so in the Coordinates state the readout refreshes every
            // 500 ms until a measurement finishes.
            this.windowsFormsTimer = new System.Windows.Forms.Timer();
            this.windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
            this.windowsFormsTimer.Interval = 500;
            this.windowsFormsTimer.Enabled = true;
        }

        /// <summary>
        /// Redraws the instruction and status lines on the form bitmap from the current
        /// dVectorToStore and GPS state.
        /// </summary>
        private void DrawWhenCoordinates()
        {
            // The background is drawn first, so each tick's text replaces the previous tick's
            // instead of overlapping it.
            this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture( this.Graphics_ZalriViaForm );
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking( this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine( this.mainMenuForm ), this.Graphics_ZalriViaForm, this.mainMenuForm );

            // The point number is one more than the points stored so far. With two stored
            // coordinates, the prompt ends in 3.
            this.Graphics_ZalriViaForm.DrawString(  this.mainMenuForm.allTextStrings.GPS_PlaceBucketTipOnRefPointNr + " " + Convert.ToString(this.infoToStoreCoordinate.dCoordinates.Length + 1),
                                                    SizeAndLocationClass.AdjustToScreenSize( FontClass.Font_Regular_20f ),
                                                    new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                    SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                                                        this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                         this.mainMenuForm.graphicParameters.FormTrackingLabelHeight + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                         460,
                                                         this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

            // Passed by ref to every DrawStatusLine call, so each line can be placed after the one
            // before.
            int statusLineDistance = 3;

            // When SwapCoordinatesXY is true for the country, the Y value is shown under the X
            // label and X under the Y label; Z is unaffected. Each value is rounded to three
            // decimals first, so 12.34567 becomes 12.346.
            if (UsefulBoolMethods.SwapCoordinatesXY(this.availableCountry))
            {
                this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(this.mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dVectorToStore.Y, 3).ToString(), 3), ref statusLineDistance, this.mainMenuForm, this.Graphics_ZalriViaForm, StatusLineCondition.OK);
                this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(this.mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals( Math.Round(this.dVectorToStore.X, 3).ToString(),3), ref statusLineDistance, this.mainMenuForm, this.Graphics_ZalriViaForm, StatusLineCondition.OK);
                this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(this.mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals( Math.Round(this.dVectorToStore.Z, 3).ToString(),3), ref statusLineDistance, this.mainMenuForm, this.Graphics_ZalriViaForm, StatusLineCondition.OK);
            }
            else
            {
                this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(this.mainMenuForm.gmc.getStringsMethods.GetXAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dVectorToStore.X, 3).ToString(), 3), ref statusLineDistance, this.mainMenuForm, this.Graphics_ZalriViaForm, StatusLineCondition.OK);
                this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(this.mainMenuForm.gmc.getStringsMethods.GetYAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dVectorToStore.Y, 3).ToString(), 3), ref statusLineDistance, this.mainMenuForm, this.Graphics_ZalriViaForm, StatusLineCondition.OK);
                this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(this.mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.dVectorToStore.Z, 3).ToString(), 3), ref statusLineDistance, this.mainMenuForm, this.Graphics_ZalriViaForm, StatusLineCondition.OK);
            }
            // The fix quality line is always shown. Its condition comes from
            // GetStatusLineConditionFixQuality.
            this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(this.mainMenuForm.allTextStrings.GPS_FixQuality, this.mainMenuForm.gmc.getStringsMethods.GetFixQuality( this.mainMenuForm.gpsInformation.GetFixQuality), ref statusLineDistance, this.mainMenuForm, this.Graphics_ZalriViaForm, UsefulGPSMethods.GetStatusLineConditionFixQuality( this.mainMenuForm.gpsInformation.GetFixQuality) );

            // HDOP is drawn only for these four NMEA formats. The heading lines additionally
            // require a Double_GPS system.
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.HRP_and_GGA ||
                this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.HDT_and_GGA ||
                this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.GGA ||
                this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.PTPSR_And_GGA)
            {
                this.mainMenuForm.gmc.drawStringMet.DrawStatusLine("HDOP", this.mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP.ToString(), ref statusLineDistance, this.mainMenuForm, this.Graphics_ZalriViaForm, UsefulGPSMethods.GetStatusLineConditionHDOP( this.mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP, this.mainMenuForm.gpsInformation.positionSystemStruct.fMaxAcceptable_HDOP) );

                if (this.mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
                {
                    this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(this.mainMenuForm.allTextStrings.GPS_HeadingQuality, this.mainMenuForm.gpsInformation.QualityOfDirection.ToString(), ref statusLineDistance, this.mainMenuForm, this.Graphics_ZalriViaForm, StatusLineCondition.OK);
                    // Direction is multiplied by 180/π, converting radians to degrees before
                    // rounding. For example, π/2 shows as 90.
                    this.mainMenuForm.gmc.drawStringMet.DrawStatusLine(this.mainMenuForm.allTextStrings.GPS_Heading, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(this.mainMenuForm.gpsInformation.Direction * (180 / Math.PI), 3).ToString(),3), ref statusLineDistance, this.mainMenuForm, this.Graphics_ZalriViaForm, UsefulGPSMethods.GetStatusLineConditionHeading(this.mainMenuForm.gpsInformation.extractGPSInfoCOM1.HeadingStatus));
                }
            }

            PictureBox_ZalriViaForm.Refresh();
        } 

        /// <summary>
        /// Writes the coordinate check, then the poses, then returns to the list and closes this
        /// form.
        /// </summary>
        private void SaveButton_Pressed( object sender, EventArgs e)
        {
            // StoreExcavatorPosStruct is called on the first pose only as a receiver and is given
            // the whole array with the set name. When no pose was measured on this form, a new
            // ExcavatorPositionStruct(false) takes that role, so the call still runs with an empty
            // array.
            this.mainMenuForm.ex.CreateNewCoordinateCheck(this.infoToStoreCoordinate);
            (this.excavatorPosStructArray.Length > 0 ? this.excavatorPosStructArray[0] : new ExcavatorPositionStruct(false)).StoreExcavatorPosStruct( this.excavatorPosStructArray, this.infoToStoreCoordinate.sName, this.mainMenuForm );
            new CoordinateSetsForm( this.mainMenuForm, fromDigWarn ) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Runs every 500 ms on the UI thread. Each tick first recomputes the bucket coordinate,
        /// then acts on whatToDraw.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            {
                bFormTimerFInished = false;
                
                float fFremmedRodHeight = 0;
                HeightOfBucket heightOfBucket = HeightOfBucket.BelowTarget;               
                
                this.drawImageClass.updateExcavator.EquateExcavator(ref fFremmedRodHeight, ref heightOfBucket, true );
                this.dVectorToStore = this.drawImageClass.updateExcavator.GetRealBucketCoordinate(this.mainMenuForm.gpsInformation.GPS_Position_Vector3, 5);

                switch (whatToDraw)
                {
                    case WhatToDraw.Turn:
                        this.drawImageClass.typeOfViewEnumZalriViaGPSEnum = DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.turn;
                        // The bitmap returned by drawImageClass replaces the picture box image for
                        // the turn view.
                        this.PictureBox_ZalriViaForm.Image = this.drawImageClass.ReturnScreenBitmap();
                        this.PictureBox_ZalriViaForm.Refresh();
                        // Once the circle centre is found, the tick moves straight to Logging. It
                        // resets the counter, disables the form and hides every button, so nothing
                        // can be pressed during sampling.
                        if (this.mainMenuForm.gpsInformation.CircleCentreFound == true)
                        {
                            this.iSampleCounter = 0;
                            this.whatToDraw = WhatToDraw.Logging;
                            this.Enabled = false;
                            this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture( this.Graphics_ZalriViaForm );
                            this.NextButton.Visible = false;
                            this.SaveButton.Visible = false;
                            this.BackButton.Visible = false;
                            this.LogButton.Visible = false;
                        }
                        break;
                    case WhatToDraw.Logging:
                        // The counter is raised before drawing. The first logging tick therefore
                        // already shows one tenth of the bar, and the tenth tick completes it.
                        this.iSampleCounter += 1;
                        this.DrawProgressBar();
                        if (this.iSampleCounter >= iSampleLimit)
                        {
                            // The timer stops here and stays off, leaving the result on screen
                            // until Next, Log or Back changes state.
                            this.windowsFormsTimer.Enabled = false;
                            this.iSampleCounter = 0;

                            // The stored point is a new dVector3 built from this last tick's
                            // coordinate and appended after the existing points.
                            this.infoToStoreCoordinate.dCoordinates = UsefulArrayMethods.ExpandArray( this.infoToStoreCoordinate.dCoordinates,new dVector3(this.dVectorToStore.X, this.dVectorToStore.Y, this.dVectorToStore.Z ) );

                            // The pose is captured at the same moment as the point. It takes the
                            // direction values and both the filtered raw and the plain GPS
                            // positions as read now.
                            ExcavatorPositionStruct excavatorPosStruct = new ExcavatorPositionStruct(false);
                            excavatorPosStruct.SetValues(this.drawImageClass.updateExcavator.AS,
                                                         this.mainMenuForm.gpsInformation.CentreOfSphere,
                                                         new dVector3(this.mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X, this.mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y, this.mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z),
                                                         this.mainMenuForm,
                                                         this.mainMenuForm.gpsInformation.Direction,
                                                         this.mainMenuForm.gpsInformation.DirectionAntenna1toAntenna2,
                                                         this.mainMenuForm.gpsInformation.Direction,
                                                         new dVector3(this.mainMenuForm.gpsInformation.GPS_Position.X, this.mainMenuForm.gpsInformation.GPS_Position.Y, this.mainMenuForm.gpsInformation.GPS_Position.Z));

                            // Appended in the same step as the coordinate, so points measured on
                            // this form and their poses grow together.
                            this.excavatorPosStructArray = UsefulArrayMethods.ExpandArray(this.excavatorPosStructArray, excavatorPosStruct);

                            this.ToDoWhenResult();
                            // Returns to Coordinates with the form enabled. Because the timer is
                            // off, the Coordinates case does not run until the timer is
                            // re-enabled, so the result stays visible.
                            this.whatToDraw = WhatToDraw.Coordinates;
                            this.Enabled = true;
                        }
                        break;
                    case WhatToDraw.Coordinates:
                        this.DrawWhenCoordinates();
                        break;
                }

                bFormTimerFInished = true;
            }
        }

        /// <summary>
        /// Shows the newest stored point under the result heading and the point count, for example
        /// 3 after the third point. Then it shows Next, Save and Back and hides Log.
        /// </summary>
        private void ToDoWhenResult()
        {
            this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture( this.Graphics_ZalriViaForm );
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.String_Result + " " + this.infoToStoreCoordinate.dCoordinates.Length.ToString() + ":",
                                                                                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                                               new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                                               SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                                                                                                    this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                                    40,
                                                                                                    this.mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
                                                                                                    this.mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));


            // Uses the same swap rule as DrawWhenCoordinates, so the result uses the same axis
            // labels as the live readout.
            if (UsefulBoolMethods.SwapCoordinatesXY( this.availableCountry))
            {
                this.Graphics_ZalriViaForm.DrawString("X = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.infoToStoreCoordinate.dCoordinates[this.infoToStoreCoordinate.dCoordinates.Length - 1].Y.ToString(),3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 150, 460, 40)));
                this.Graphics_ZalriViaForm.DrawString("Y = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.infoToStoreCoordinate.dCoordinates[this.infoToStoreCoordinate.dCoordinates.Length - 1].X.ToString(),3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 185, 460, 40)));
            }
            else
            {
                this.Graphics_ZalriViaForm.DrawString("X = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.infoToStoreCoordinate.dCoordinates[this.infoToStoreCoordinate.dCoordinates.Length - 1].X.ToString(),3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 150, 460, 40)));
                this.Graphics_ZalriViaForm.DrawString("Y = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.infoToStoreCoordinate.dCoordinates[this.infoToStoreCoordinate.dCoordinates.Length - 1].Y.ToString(),3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 185, 460, 40)));
            }

            this.Graphics_ZalriViaForm.DrawString("Z = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.infoToStoreCoordinate.dCoordinates[this.infoToStoreCoordinate.dCoordinates.Length - 1].Z.ToString(),3), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(20, 220, 460, 40)));

            this.LogButton.Visible = false;
            this.NextButton.Visible = true;
            this.SaveButton.Visible = true;
            this.BackButton.Visible = true;

            // Puts the form bitmap back into the picture box, replacing any turn view bitmap the
            // Turn case left there.
            this.PictureBox_ZalriViaForm.Image = this.Bitmap_ZalriViaForm;
            this.PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Draws the logging screen: an outline, a fill proportional to iSampleCounter /
        /// iSampleLimit, the do-not-move message and fix quality. For the same formats as the
        /// readout, it also draws HDOP and heading quality.
        /// </summary>
        private void DrawProgressBar()
        {
            this.Graphics_ZalriViaForm.DrawRectangle(new Pen( ColorDP.ZalriViaWhite ), SizeAndLocationClass.AdjustToScreenSize( new Rectangle( 30, 170, 500, 100 ), 
                                                                                                                                                SizeAndLocationClass.AdjustMentType.Width));

            // The fill width is the scaled 500 units times counter/limit, rounded. At 4 of 10 it
            // is 40 percent, 200 units before scaling. The fill is drawn only while the counter
            // has not passed the limit, so it never exceeds the outline.
            if (this.iSampleCounter <= iSampleLimit)
            {
                this.Graphics_ZalriViaForm.FillRectangle(new SolidBrush( ColorDP.ZalriViaWhite ), new Rectangle( SizeAndLocationClass.AdjustToScreenSize(30,false ),
                                                                                                                 SizeAndLocationClass.AdjustToScreenSize(170,false ),
                                                                                                                 (int)Math.Round(SizeAndLocationClass.AdjustToScreenSize(500,true ) * (double)iSampleCounter / this.iSampleLimit),
                                                                                                                 SizeAndLocationClass.AdjustToScreenSize(100,false )));
            }

            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.GPS_DoNotMoveGPSantennaWhileMeasuring,
                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                      new SolidBrush(ColorDP.ZalriViaWhite),
                                                      SizeAndLocationClass.AdjustToScreenSize(30, false),
                                                      SizeAndLocationClass.AdjustToScreenSize(70, false));

            this.Graphics_ZalriViaForm.DrawString(  this.mainMenuForm.allTextStrings.GPS_FixQuality + " " + this.mainMenuForm.gmc.getStringsMethods.GetFixQuality( this.mainMenuForm.gpsInformation.GetFixQuality ),
                                                    SizeAndLocationClass.AdjustToScreenSize( FontClass.Font_Regular_20f ),
                                                    new SolidBrush(ColorDP.ZalriViaWhite),
                                                    SizeAndLocationClass.AdjustToScreenSize(30, false),
                                                    SizeAndLocationClass.AdjustToScreenSize(300, false));

           
            if(  this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.HRP_and_GGA ||
                this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.HDT_and_GGA ||
                this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.GGA ||
                this.mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat == NMEAFormat.PTPSR_And_GGA)
            {
                this.Graphics_ZalriViaForm.DrawString("HDOP " + this.mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHDOP.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(30, false), SizeAndLocationClass.AdjustToScreenSize(350, false));
                if (this.mainMenuForm.gpsInformation.positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
                {
                    this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.GPS_HeadingQuality + " " + this.mainMenuForm.gpsInformation.QualityOfDirection.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(30, false), SizeAndLocationClass.AdjustToScreenSize(400, false));
                }
            }

            this.PictureBox_ZalriViaForm.Image = this.Bitmap_ZalriViaForm ;
            this.PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Prepares the next point. It returns to the live readout with Log visible, Next and Save
        /// hidden, and the timer re-enabled. After a result whatToDraw is already Coordinates, so
        /// each tick keeps the readout current.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.lastButtonPushed = LastButtonPushed.Next;
            this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture( this.Graphics_ZalriViaForm );
            this.DrawWhenCoordinates();
            this.LogButton.Visible = true;
            this.NextButton.Visible = false;
            this.SaveButton.Visible = false;
            this.windowsFormsTimer.Enabled = true;
            this.Enabled = true;
        }

        /// <summary>
        /// Starts a measurement. Without an RTK fix, the state reverts to Coordinates and an error
        /// form is opened. Without a circle centre, the Turn state runs first and switches to
        /// Logging by itself.
        /// </summary>
        private void LogButton_Pressed(object sender, EventArgs e)
        {
            // Set first; both early returns below overwrite it.
            this.whatToDraw = WhatToDraw.Logging;

            this.lastButtonPushed = LastButtonPushed.Log;
            this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture( this.Graphics_ZalriViaForm );
            this.Enabled = false;

            // On this return the form is left disabled, and the error form is given this form.
            if (this.mainMenuForm.gpsInformation.GetFixQuality != FixQuality.RealTimeKineMatic)
            {                
                this.whatToDraw = WhatToDraw.Coordinates;
                new GeneralErrorForm( this, ErrorState.NoRTKFIX ) { Visible = true }.Activate();
                return;
            }

            if (this.mainMenuForm.gpsInformation.CircleCentreFound == false)
            {
                this.whatToDraw = WhatToDraw.Turn;
                this.windowsFormsTimer.Enabled = true;
                this.Enabled = true;
                return;
            }

            // With a fix and a circle centre, logging starts from zero with every button hidden.
            // The form stays disabled until the tenth tick re-enables it.
            this.iSampleCounter = 0;
            this.windowsFormsTimer.Enabled = true;
            this.NextButton.Visible = false;
            this.SaveButton.Visible = false;
            this.BackButton.Visible = false;
            this.LogButton.Visible = false;
        }
       

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.windowsFormsTimer.Enabled = false;

            // With no stored points, Back leaves for ExcavatorOrRodForm with the same info object.
            if (this.infoToStoreCoordinate.dCoordinates.Length <= 0)
            {
                new ExcavatorOrRodForm( this.mainMenuForm, this.infoToStoreCoordinate, fromDigWarn ) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
            else
            {
                // After Next, Back only redisplays the last result. After a measurement, Back
                // drops that point and reopens a fresh form, which gets the remaining poses
                // without the last one.
                if (this.lastButtonPushed == LastButtonPushed.Next)
                {
                    this.windowsFormsTimer.Enabled = false;
                    // Switching to Log means the next Back press discards this point instead of
                    // redisplaying it.
                    this.lastButtonPushed = LastButtonPushed.Log;
                    this.ToDoWhenResult();
                    this.Enabled = true;
                }
                else
                {
                    // Removes the newest coordinate. The pose array is shortened by one just
                    // below.
                    this.infoToStoreCoordinate.dCoordinates = UsefulArrayMethods.RemoveLastElement(this.infoToStoreCoordinate.dCoordinates);
                    ExcavatorPositionStruct[] keptPoses = this.excavatorPosStructArray;
                    // Math.Max keeps the new length at zero when no pose was measured on this
                    // form. Array.Resize assigns a new array to the local when the length changes,
                    // so this form's field keeps its old array.
                    Array.Resize(ref keptPoses, Math.Max(0, keptPoses.Length - 1));
                    // The object initializer runs after the constructor, so keptPoses replaces the
                    // empty array the new form starts with.
                    new StoreExcavatorCoodinatesForm(this.mainMenuForm, this.infoToStoreCoordinate, fromDigWarn) { Visible = true, excavatorPosStructArray = keptPoses }.Activate();
                    this.DisposeAndClose();
                }
            }
        }

        public override void DisposeAndClose()
        {
            // The timer is unsubscribed and stopped first, so no further tick draws while the
            // controls below are disposed. Removing with a new EventHandler works because
            // delegates compare by target and method.
            this.windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            this.windowsFormsTimer.Enabled = false;

            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.LogButton != null)
            {
                this.LogButton.Pressed -= new EventHandler(LogButton_Pressed);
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
            // While a tick is marked as running, waits 500 ms per try for at most 20 tries, about
            // 10 seconds, before closing.
            for (int waitCount = 0; bFormTimerFInished == false && waitCount < 20; waitCount++)
            {
                Thread.Sleep(500);
            }
            UseFulDisposeMethods.CloseAndDispose( this);
        }
      

    }
}
