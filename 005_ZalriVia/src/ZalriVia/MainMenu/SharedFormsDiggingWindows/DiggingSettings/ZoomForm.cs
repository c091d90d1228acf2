/*
 * Draws a scaled side view of the currently selected excavator on the form's bitmap and lets the
 * user zoom in or out with two picture buttons. Construction reads the machine type, the focus
 * mode and the link lengths from the shared digging settings. DrawMachine then reads the stored
 * zoom level and applies any pending button step. It turns the level into a pixels-per-metre
 * scale, chains the pivot points of boom, optional articulated boom, arm and bucket from either
 * the machine base or the bucket, and paints every part over the background. The button handlers
 * and DrawMachine share the bDraw flag and the two pressed flags, and the back button reopens the
 * graphic settings form and tears this one down through DisposeAndClose.
 */
using System;
using System.Drawing;
using ZalriVia.GraphicClasses;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
    /// <summary>
    /// Form that holds its own drawing state in fields: link lengths, per-part angle/length arrays,
    /// the point arrays built from them and the pivot points that place each part. Every redraw
    /// rebuilds the arrays and pivots from scratch and then paints them.
    /// </summary>
    class ZoomForm : ZalriViaForm
    {

        #region Enums
        /// <summary>
        /// Chooses which point stays fixed on screen while zooming. FocusBucketTip is the first
        /// member, so it is also the value the field holds when the stored setting matches neither
        /// string.
        /// </summary>
        private enum FocusSetting
        {
            /// <summary>
            /// Keep the bucket pivot fixed and derive the arm, boom and machine base backwards from
            /// it.
            /// </summary>
            FocusBucketTip,
            /// <summary>
            /// Keep the machine base fixed and derive the boom, arm and bucket forwards from it.
            /// </summary>
            FocusExcavatorRotationPoint
        }
        #endregion


        #region Private Data

        /// <summary>
        /// Component container released in Dispose(bool); nothing in the shown code adds to it, so
        /// it may stay null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Cleared at the start of DrawMachine and set again at its end; the zoom handlers ignore
        /// presses while it is false.
        /// </summary>
        private bool bDraw = true;

        /// <summary>
        /// Steps the zoom level up by iPixelsToZoom on each press.
        /// </summary>
        private PictureBoxButton ZoomPlussButton;

        /// <summary>
        /// Steps the zoom level down by iPixelsToZoom on each press.
        /// </summary>
        private PictureBoxButton ZoomMinusButton;

        /// <summary>
        /// Amount the stored zoom level changes per button press, e.g. a level of 20 becomes 22 or
        /// 18.
        /// </summary>
        private int iPixelsToZoom = 2;

        /// <summary>
        /// Set by the plus handler and cleared only by the minus handler, so it stays true for
        /// every later DrawMachine call until the other button is pressed.
        /// </summary>
        private bool bZoomPlussButtonPressed;

        /// <summary>
        /// Mirror of the plus flag: set by the minus handler and cleared only by the plus handler.
        /// </summary>
        private bool bZoomMinusButtonPressed;

        /// <summary>
        /// Supplies the unscaled angle and length arrays for every part and the base or bucket
        /// pivot; DrawMachine creates a new one on each redraw.
        /// </summary>
        private DrawingClasses.GetOriginalExcavatorArrays getOriginalExcavatorArrays;

        /// <summary>
        /// Machine layout read in SetCurrentExcavatorType; the four handled values decide which
        /// lengths are read, which arrays are built and whether an articulated boom is drawn.
        /// </summary>
        private CurrentExcavatorType currentExcavatorTypeEnum;

        /// <summary>
        /// Fill for the arm, boom, articulated boom, slew wheel and body polygons.
        /// </summary>
        private SolidBrush ExcavatorBrush;

        /// <summary>
        /// Outline pen used by DrawPart for the excavator parts; the middle and outer pens are
        /// created alongside it.
        /// </summary>
        private Pen InnerExcavatorPen;

        private Pen OuterExcavatorPen;

        private Pen MiddleExcavatorPen;

        /// <summary>
        /// Fill for the bucket polygon, created with the same colour as the excavator fill.
        /// </summary>
        private SolidBrush BucketBrush;

        private Pen InnerBucketPen;

        private Pen MiddleBucketPen;

        private Pen OuterBucketPen;

        /// <summary>
        /// Fill for every belt polygon.
        /// </summary>
        private SolidBrush BeltBrush;

        private Pen MiddleBeltPen;

        /// <summary>
        /// Belt outline pen; its width starts at 5 and is scaled by fMeterEqualsPixels in
        /// SetPensAndBrushes.
        /// </summary>
        private Pen InnerBeltPen;

        private Pen OuterBeltPen;

        /// <summary>
        /// Current screen scale in pixels per metre; every pivot offset below is a length in metres
        /// multiplied by it and rounded to whole pixels.
        /// </summary>
        private float fMeterEqualsPixels;

        /// <summary>
        /// Fill for the ground polygon drawn under and to the right of the machine.
        /// </summary>
        private SolidBrush GroundBrush;

        /// <summary>
        /// Colour the bitmap is cleared to before the background image is drawn.
        /// </summary>
        private Color ScreenBitmapBackGroundColor;

        /// <summary>
        /// Mode passed in by the constructor and kept for this form's lifetime.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        /// <summary>
        /// Index received from the caller and handed back to TwoDGraphicSettingsForm when the back
        /// button is pressed.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;



        //Machine Length Variables
        private float fBoomLength;

        /// <summary>
        /// Arm length in metres; it spaces the arm pivot and the bucket pivot vertically.
        /// </summary>
        private float fArmLength;

        /// <summary>
        /// Articulated boom length in metres; it is read only for the two articulated boom types
        /// and separates the boom end from the arm pivot.
        /// </summary>
        private float fArticBoomLength;

        /// <summary>
        /// Vertical offset in metres between the machine base point and the boom pivot.
        /// </summary>
        private float fBoomOff_Y;

        /// <summary>
        /// Horizontal offset in metres between the machine base point and the boom pivot.
        /// </summary>
        private float fBoomOff_Z;



        //Max and Min Zoom level
        private float fMaxPixelsEqualsMeters = 100;
        /// <summary>
        /// Lowest zoom level the minus button can move toward; the check is strict, so with steps
        /// of 2 the level stops above this value, e.g. at 12 no further step is taken because 10 is
        /// not greater than 10.
        /// </summary>
        private float fMinPixelsEqualsMeters = 10;

        /// <summary>
        /// Focus mode read from the shared digging settings; it picks the anchor for the pivot
        /// chain in DrawMachine.
        /// </summary>
        private FocusSetting focusSettingEnum;


        //Point Arrays 
        private Point[][] pBeltPoints;

        /// <summary>
        /// Outer index is one belt polygon and inner index its vertices, matching the jagged
        /// pBeltPoints array built from it.
        /// </summary>
        private float[][] fBeltLengths;

        /// <summary>
        /// Angles paired element by element with fBeltLengths; each inner array fixes the size of
        /// the matching pBeltPoints inner array.
        /// </summary>
        private float[][] fBeltAngles;



        /// <summary>
        /// Outline of the machine's footprint; its first two points also anchor the ground polygon
        /// in DrawGroundUnderMachine.
        /// </summary>
        private Point[] pMachineGroundPoints;

        private float[] fMachineGroundLengths;

        private float[] fMachineGroundAngles;



        /// <summary>
        /// Body polygon, positioned around the machine base point like the belt, ground and slew
        /// wheel.
        /// </summary>
        private Point[] pBodyPoints;

        private float[] fBodyLengths;

        private float[] fBodyAngles;



        /// <summary>
        /// Slew wheel polygon, positioned around the machine base point.
        /// </summary>
        private Point[] pSlewWheelPoints;

        private float[] fSlewWheelLengths;

        private float[] fSlewWheelAngles;


        /// <summary>
        /// Arm polygon, positioned around pArmRotationPoint.
        /// </summary>
        private Point[] pArmPoints;

        private float[] fArmLengths;

        private float[] fArmAngles;


        /// <summary>
        /// Boom polygon, positioned around pBoomRotationPoint.
        /// </summary>
        private Point[] pBoomPoints;

        private float[] fBoomLengths;

        private float[] fBoomAngles;


        /// <summary>
        /// Bucket polygon, positioned around pBucketRotationPoint.
        /// </summary>
        private Point[] pBucketPoints;

        private float[] fBucketLengths;

        private float[] fBucketAngles;

        /// <summary>
        /// Articulated boom polygon; it is only built and drawn for the two articulated boom types.
        /// </summary>
        private Point[] pArticBoomPoints;

        private float[] fArticBoomLengths;

        private float[] fArticBoomAngles;





        //Rotationpoint Arrays 
        private Point pArmRotationPoint;

        /// <summary>
        /// Pivot the bucket polygon is placed around; under FocusBucketTip it is the fixed anchor
        /// of the chain.
        /// </summary>
        private Point pBucketRotationPoint;

        /// <summary>
        /// Pivot the boom polygon is placed around; offset from the machine base by fBoomOff_Z and
        /// fBoomOff_Y scaled to pixels.
        /// </summary>
        private Point pBoomRotationPoint;
        /// <summary>
        /// Pivot between the boom and the articulated boom, one scaled boom length from the boom
        /// pivot.
        /// </summary>
        private Point pArticBoomRotationPoint;

        #endregion


        #region ConstructorsAndDispose
        /// <summary>
        /// Stores the caller's menu form, mode and list index before AddControlsAndCreateObjects
        /// runs, because that method and the first DrawMachine call read mainMenuForm.
        /// </summary>
        internal ZoomForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            topLevelDiggingModeEnum = topLevelDiggingModeIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Standard dispose pattern: the component container is released only on an explicit
        /// dispose, then the base form finishes its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixes the base size and DPI autoscaling; the real layout and picture box are applied
        /// later by SetStandardWindowSettings.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "ZoomForm";
            this.Text = "ZoomForm";
            this.ResumeLayout(false);
        }
        #endregion




        #region AddControlsAndCreateGraphicsObjects
        /// <summary>
        /// Reads the machine type and then compares shared digging setting 4 against the two focus
        /// strings; if neither matches, focusSettingEnum keeps its previous value, which on first
        /// use is FocusBucketTip.
        /// </summary>
        private void SetCurrentExcavatorType()
        {
            // Must run before the length switch and DrawMachine, which both branch on this value.
            currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);

            // A match with the excavator-focus string fixes the machine base on screen and skips
            // the second comparison.
            if(mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsFocusExcavatorString)
            {
                focusSettingEnum = FocusSetting.FocusExcavatorRotationPoint;
                return;
            }

            // The same setting is read again here; a match with the bucket-focus string fixes the
            // bucket pivot instead.
            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsFocusBucketString)
            {
                    focusSettingEnum = FocusSetting.FocusBucketTip;
            }
        }
        
        /// <summary>
        /// Builds the whole form in a fixed order: standard window settings, buttons, pens and
        /// brushes, machine type and focus, link lengths, zoom upper bound, and finally the first
        /// drawing. On OutOfMemoryException it reports the managed memory size, forces a collection
        /// and calls itself again, so each repeated failure adds another nested call.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                //Make the Bitmap for the picturebox and get the actual picturebox from the MainMenu
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                //Set the buttons
                ButtonSettings();

                
                //Set the pens and brushes for the draw of the total excavator
                SetPensAndBrushes();

                //Set the current excavatortype
                SetCurrentExcavatorType();


                // The name is the key for every length read below.
                string CurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;


                //Set the length variables for the current excavator
                switch (currentExcavatorTypeEnum)
                {
                    // Both non-articulated-boom types read the same four lengths; fArticBoomLength
                    // stays 0 for them.
                    case CurrentExcavatorType.ExcavatorWithArticArm:
                    case CurrentExcavatorType.NormalExcavator:
                        //Boom length
                        fBoomLength = mainMenuForm.ex.ReadBoomLength(CurrentExcavatorName, false, mainMenuForm);
                        
                        //Arm length
                        fArmLength = mainMenuForm.ex.ReadArmLength(CurrentExcavatorName, false);

                        //Boom off_y length
                        fBoomOff_Y = mainMenuForm.ex.ReadBoomOff_YLength(CurrentExcavatorName); 

                        //Boom off_z length
                        fBoomOff_Z = mainMenuForm.ex.ReadBoomOff_ZLength(CurrentExcavatorName);
                        
                        break;
                    // Both articulated boom types also read the articulated boom length, which
                    // places the arm pivot further from the boom.
                    case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                    case CurrentExcavatorType.ExcavatorWithArticBoom:
                        //Boom length
                        fBoomLength = mainMenuForm.ex.ReadBoomLength(CurrentExcavatorName, false, mainMenuForm);
                        
                        //Artic Boom length
                        fArticBoomLength = mainMenuForm.ex.ReadArticBoomLength(CurrentExcavatorName, mainMenuForm);
                        
                        //Arm length
                        fArmLength = mainMenuForm.ex.ReadArmLength(CurrentExcavatorName, false);
                        
                        //Boom off_y length
                        fBoomOff_Y = mainMenuForm.ex.ReadBoomOff_YLength(CurrentExcavatorName);
                        
                        //Boom off_z length
                        fBoomOff_Z = mainMenuForm.ex.ReadBoomOff_ZLength(CurrentExcavatorName);
                        
                        // Upper zoom bound is the screen width divided by the boom length. With a
                        // width of 1920 and a boom of 6 m the bound is 320, replacing the field's
                        // start value of 100; a boom length of 0 makes float division return
                        // positive infinity.
                        break;
                }


                //Calculate the amount of pixels we can draw.
                fMaxPixelsEqualsMeters = mainMenuForm.ComputerScreenResolution.Width / fBoomLength;

                //Draw the machine when the class is instantiated
                DrawMachine();
            }
            catch (OutOfMemoryException)
            {
                // Only OutOfMemoryException is caught; any other exception leaves this method and
                // reaches the constructor's caller.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                // Collecting and then waiting for finalizers frees what it can before the retry.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Writes the current machine mode text onto the form bitmap at the form's location plus
        /// the configured side and top distances; DrawMachine calls it after the parts so the text
        /// sits on top.
        /// </summary>
        private void LabelSettings()
        {

            //Draw label containing the mode of the current machine.

            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                      new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                      this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                      this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
        
        /// <summary>
        /// Creates every brush and pen used by DrawPart and DrawGroundUnderMachine. The three belt
        /// pens are scaled from a base width of 5 as round(5 × fMeterEqualsPixels / 30), so a scale
        /// of 60 px/m gives width 10. When called from AddControlsAndCreateObjects, DrawMachine has
        /// not yet set fMeterEqualsPixels, so the field still holds 0 here.
        /// </summary>
        private void SetPensAndBrushes()
        {
            //Make brushes
            BucketBrush = new SolidBrush(ColorDP.ExcavatorColor);
            // Background colour for Graphics_ZalriViaForm.Clear in DrawMachine.
            ScreenBitmapBackGroundColor = ColorDP.ZalriViaWhite;
            ExcavatorBrush = new SolidBrush(ColorDP.ExcavatorColor);
            // The inner, middle and outer pens have widths 1, 2 and 3 with darkening shades of the
            // same hue.
            InnerExcavatorPen = new Pen(Color.FromArgb(227, 147, 0), 1);
            MiddleExcavatorPen = new Pen(Color.FromArgb(181, 117, 0), 2);
            OuterExcavatorPen = new Pen(Color.FromArgb(51, 33, 0), 3);

            InnerBucketPen = new Pen(Color.FromArgb(227, 147, 0), 1);
            OuterBucketPen = new Pen(Color.FromArgb(51, 33, 0), 3);
            MiddleBucketPen = new Pen(Color.FromArgb(181, 117, 0), 2);


            BeltBrush = new SolidBrush(ColorDP.ExcavatorColor);
            InnerBeltPen = new Pen(Color.Black, 5);
            OuterBeltPen = new Pen(Color.Black, 5);
            MiddleBeltPen = new Pen(Color.Black, 5);

            // Math.Round returns a double, so each result is cast back to float for Pen.Width.
            InnerBeltPen.Width = (float)Math.Round((InnerBeltPen.Width * (double)fMeterEqualsPixels)/30);
            OuterBeltPen.Width = (float)Math.Round((OuterBeltPen.Width * (double)fMeterEqualsPixels) / 30);
            MiddleBeltPen.Width = (float)Math.Round((MiddleBeltPen.Width * (double)fMeterEqualsPixels) / 30);

            GroundBrush = new SolidBrush(ColorDP.ZalriViaBrown);
        }

        #endregion

        #region Draw machine methods

        /// <summary>
        /// Redraws the whole scene. It reads the stored zoom level (setting 7) and applies a
        /// pending plus or minus step within the bounds. It re-reads the level and turns it into
        /// fMeterEqualsPixels, rebuilds every part's point array, chains the pivots from the chosen
        /// anchor, and paints background, ground, parts and label into the bitmap. Each redraw
        /// starts from the stored setting, so the zoom level persists between visits to this form.
        /// </summary>
        private void DrawMachine()
        {
            //Stop drawing untill method is finished
            bDraw = false;


            
            //Secondly we get the current zoomlevel
            float fZoomLevel = mainMenuForm.ex.DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false);



            #region Zoom Level Settings

            //Now since the user can manually zoom in our out with the plus and minus buttons we check if the zoom level
            //must change because of short-clicking on one of the buttons.

            if (bZoomPlussButtonPressed && (fZoomLevel + iPixelsToZoom) < fMaxPixelsEqualsMeters)
            {
                // The level is rounded before the step and the new value is stored; the check is
                // strict, so a level of 98 with a bound of 100 does not step to 100.
                mainMenuForm.ex.DigSet_StoreIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, (int)Math.Round(fZoomLevel, 0) + iPixelsToZoom);

            }

            // Strict lower check: a level of 13 steps to 11, but from 11 or 12 no further step is
            // made with the minimum at 10.
            if (bZoomMinusButtonPressed && (fZoomLevel - iPixelsToZoom) > fMinPixelsEqualsMeters)
            {
                mainMenuForm.ex.DigSet_StoreIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, (int)Math.Round(fZoomLevel, 0) - iPixelsToZoom);

            }

            #endregion


            #region Zoom Settings Affect points

            //One Meter Equals Pixels

            fMeterEqualsPixels = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage((float)mainMenuForm.ex.DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement)));

            // The stored level is read again so a step just stored is used; the unit conversion
            // and screen-size adjustment give the final pixels-per-metre scale.
            fMeterEqualsPixels = SizeAndLocationClass.AdjustToScreenSize(fMeterEqualsPixels, false);
            #endregion


            #region Set up Points for Excavator

            //Initialize the function that computes value for the different arrays.
            //We have to call it here because we now have the value for fZoomLevel
            getOriginalExcavatorArrays = new DrawingClasses.GetOriginalExcavatorArrays(currentExcavatorTypeEnum, mainMenuForm);



            //Initialize arrays depending on current excavator type
            switch (currentExcavatorTypeEnum)
            {

                #region NormalExcavator

                // Both non-articulated-boom types build the same seven part arrays;
                // pArticBoomPoints is left as it was.
                case CurrentExcavatorType.ExcavatorWithArticArm:
                case CurrentExcavatorType.NormalExcavator:

                    //Get belt arrays
                    getOriginalExcavatorArrays.GetBeltValues(out fBeltAngles, out fBeltLengths);

                    //Initialize pBeltPoint arrays
                    pBeltPoints = new Point[fBeltAngles.GetLength(0)][];
                    for (int i = 0; i < pBeltPoints.GetLength(0); i++)
                    {
                        pBeltPoints[i] = new Point[fBeltAngles[i].Length];
                    }


                    //Get machine ground array
                    getOriginalExcavatorArrays.GetMachineGroundValues(out fMachineGroundAngles, out fMachineGroundLengths);

                    //Initialize pMachineGround array
                    pMachineGroundPoints = new Point[fMachineGroundAngles.Length];


                    //Get arm arrays
                    getOriginalExcavatorArrays.GetArmValues(out fArmAngles, out fArmLengths);

                    //Initialize pArmPoints array
                    pArmPoints = new Point[fArmAngles.Length];


                    //Get boom arrays
                    getOriginalExcavatorArrays.GetBoomValues(out fBoomAngles, out fBoomLengths);

                    //Initialize pBoomPoints array
                    pBoomPoints = new Point[fBoomAngles.Length];


                    //Get bucket arrays
                    getOriginalExcavatorArrays.GetBucketValues(out fBucketAngles, out fBucketLengths, mainMenuForm.ex.ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(mainMenuForm.ex.ReadCurrentBucket()));

                    //Initialize pBucketPoints array
                    pBucketPoints = new Point[fBucketAngles.Length];


                    //Get SlewWheel arrays
                    getOriginalExcavatorArrays.GetSlewWheelValues(out fSlewWheelAngles, out fSlewWheelLengths);

                    //Initialize pSlewWheelPoints array
                    pSlewWheelPoints = new Point[fSlewWheelAngles.Length];


                    //Get Body arrays
                    getOriginalExcavatorArrays.GetBodyValues(out fBodyAngles, out fBodyLengths);

                    //Initialize pBodyPoints array
                    pBodyPoints = new Point[fBodyAngles.Length];

                    break;
                #endregion

                #region ExcavatorWithArticBoom
                // Both articulated boom types build the same seven arrays plus the articulated
                // boom array.
                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                case CurrentExcavatorType.ExcavatorWithArticBoom:

                    //Get belt arrays
                    getOriginalExcavatorArrays.GetBeltValues(out fBeltAngles, out fBeltLengths);

                    //Initialize pBeltPoint arrays
                    pBeltPoints = new Point[fBeltAngles.GetLength(0)][];
                    for (int i = 0; i < pBeltPoints.GetLength(0); i++)
                    {
                        pBeltPoints[i] = new Point[fBeltAngles[i].Length];
                    }


                    //Get machine ground array
                    getOriginalExcavatorArrays.GetMachineGroundValues(out fMachineGroundAngles, out fMachineGroundLengths);

                    //Initialize pMachineGroundWheel array
                    pMachineGroundPoints = new Point[fMachineGroundAngles.Length];


                    //Get arm arrays
                    getOriginalExcavatorArrays.GetArmValues(out fArmAngles, out fArmLengths);

                    //Initialize pArmPoints array
                    pArmPoints = new Point[fArmAngles.Length];


                    //Get boom arrays
                    getOriginalExcavatorArrays.GetBoomValues(out fBoomAngles, out fBoomLengths);

                    //Initialize pBoomPoints array
                    pBoomPoints = new Point[fBoomAngles.Length];


                    //Get bucket arrays
                    getOriginalExcavatorArrays.GetBucketValues(out fBucketAngles, out fBucketLengths, mainMenuForm.ex.ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(mainMenuForm.ex.ReadCurrentBucket()));

                    //Initialize pBucketPoints array
                    pBucketPoints = new Point[fBucketAngles.Length];


                    //Get SlewWheel arrays
                    getOriginalExcavatorArrays.GetSlewWheelValues(out fSlewWheelAngles, out fSlewWheelLengths);

                    //Initialize pSlewWheelPoints array
                    pSlewWheelPoints = new Point[fSlewWheelAngles.Length];


                    //Get Body arrays
                    getOriginalExcavatorArrays.GetBodyValues(out fBodyAngles, out fBodyLengths);

                    //Initialize pBodyPoints array
                    pBodyPoints = new Point[fBodyAngles.Length];



                    //Get articboom arrays
                    getOriginalExcavatorArrays.GetArticBoomValues(out fArticBoomAngles, out fArticBoomLengths);

                    //Initialize pArticBoomPoints array
                    pArticBoomPoints = new Point[fArticBoomLengths.Length];
                    break;

                #endregion

            }
            #endregion

            #region Set up RotationPoints for Excavator

            //Initialize rotationpoints depending on current excavator type
            switch (focusSettingEnum)
            {
                #region FocusExcavatorRotationPoint
                // Base-anchored chain: start at the machine base point and walk outward. Screen x
                // grows to the right and y grows downward, so the boom offsets and lengths are
                // subtracted to place links up and to the left.
                case FocusSetting.FocusExcavatorRotationPoint:

                    switch (currentExcavatorTypeEnum)
                    {
                        case CurrentExcavatorType.ExcavatorWithArticArm:
                        case CurrentExcavatorType.NormalExcavator:

                            //Now we calculate the rotation points and other neccessary rotationpoints to store back.
                            pBoomRotationPoint = new Point((int)-Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.X,
                                                                           (int)-Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.Y);

                            // With a 5 m boom at 20 px/m the arm pivot lands 100 px left of the
                            // boom pivot, e.g. (290,270); the boom is laid out horizontally.
                            pArmRotationPoint = new Point((int)-Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pBoomRotationPoint.X,
                                                            pBoomRotationPoint.Y);

                            // The arm hangs straight down: a 2.5 m arm at 20 px/m puts the bucket
                            // pivot 50 px lower, e.g. (290,320).
                            pBucketRotationPoint = new Point(pArmRotationPoint.X,
                                                            (int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pArmRotationPoint.Y);

                            // Each part's angle and length arrays are passed with the pivot it
                            // hangs from, and the part's point array is filled by ref; belt,
                            // ground, slew wheel and body all use the machine base point.
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBeltAngles, fBeltLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBeltPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pMachineGroundPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pSlewWheelPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBodyAngles, fBodyLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBodyPoints);

                            break;

                        case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                        case CurrentExcavatorType.ExcavatorWithArticBoom:

                            //Now we calculate the rotation points and other neccessary rotationpoints to store back.
                            pBoomRotationPoint = new Point((int)-Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.X,
                                                                           (int)-Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.Y);

                            // The articulated boom starts one scaled boom length left of the boom
                            // pivot at the same height.
                            pArticBoomRotationPoint = new Point((int)-Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pBoomRotationPoint.X,
                                                                            pBoomRotationPoint.Y);

                            // The arm pivot sits one scaled articulated boom length further left,
                            // so the horizontal reach is boom plus articulated boom.
                            pArmRotationPoint = new Point((int)-Math.Round(fArticBoomLength * fMeterEqualsPixels, 0) + pArticBoomRotationPoint.X,
                                                                            pArticBoomRotationPoint.Y);

                            pBucketRotationPoint = new Point(pArmRotationPoint.X,
                                                            (int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pArmRotationPoint.Y);

                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBeltAngles, fBeltLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBeltPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pMachineGroundPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fArticBoomAngles, fArticBoomLengths, pArticBoomRotationPoint, ref pArticBoomPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pSlewWheelPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBodyAngles, fBodyLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBodyPoints);

                            break;
                    }

                    break;

                #endregion

                #region FocusBucketTip
                // Bucket-anchored chain: the same geometry walked backwards with every sign
                // flipped. The computed base point is written back into getOriginalExcavatorArrays
                // so the base-anchored parts follow the bucket.
                case FocusSetting.FocusBucketTip:


                    switch (currentExcavatorTypeEnum)
                    {
                        case CurrentExcavatorType.ExcavatorWithArticArm:
                        case CurrentExcavatorType.NormalExcavator:


                            //Now we calculate the rotation points and other neccessary rotationpoints to store back.
                            pBucketRotationPoint = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;

                            // Reversing the base-anchored example: bucket (290,320) minus 50 px
                            // gives the arm pivot (290,270).
                            pArmRotationPoint = new Point(pBucketRotationPoint.X,
                                                                       -(int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pBucketRotationPoint.Y);

                            // Adding the scaled boom length moves right to the boom pivot, e.g.
                            // (390,270).
                            pBoomRotationPoint = new Point((int)Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pArmRotationPoint.X,
                                                                           pArmRotationPoint.Y);

                            // Adding the scaled offsets recovers the base point, e.g. (400,300),
                            // the same point the other focus mode starts from.
                            getOriginalExcavatorArrays.BeltRotationPoint = new Point((int)Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + pBoomRotationPoint.X,
                                                                           (int)Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + pBoomRotationPoint.Y);

                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBeltAngles, fBeltLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBeltPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pMachineGroundPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pSlewWheelPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBodyAngles, fBodyLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBodyPoints);

                            break;
                        case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                        case CurrentExcavatorType.ExcavatorWithArticBoom:

                            //Now we calculate the rotation points and other neccessary rotationpoints to store back.
                            pBucketRotationPoint = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;

                            // Same backward walk with the articulated boom inserted between arm
                            // and boom.
                            pArmRotationPoint = new Point(pBucketRotationPoint.X,
                                                                       -(int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pBucketRotationPoint.Y);

                            pArticBoomRotationPoint = new Point((int)Math.Round(fArticBoomLength * fMeterEqualsPixels, 0) + pArmRotationPoint.X,
                                                                           pArmRotationPoint.Y);

                            pBoomRotationPoint = new Point((int)Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pArticBoomRotationPoint.X,
                                                                           pArticBoomRotationPoint.Y);

                            getOriginalExcavatorArrays.BeltRotationPoint = new Point((int)Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + pBoomRotationPoint.X,
                                                                           (int)Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + pBoomRotationPoint.Y);

                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBeltAngles, fBeltLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBeltPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pMachineGroundPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fArticBoomAngles, fArticBoomLengths, pArticBoomRotationPoint, ref pArticBoomPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pSlewWheelPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBodyAngles, fBodyLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBodyPoints);

                            break;
                    }

                    break;
                #endregion

            }


            #endregion


            #region Drawings

            // The bitmap is cleared before the background image is drawn over the full bitmap
            // area.
            Graphics_ZalriViaForm.Clear(ScreenBitmapBackGroundColor);


            //We draw the background

            Rectangle cRectTo = new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height);
            // The whole undisturbed background is stretched or shrunk to the bitmap size, since
            // source and target rectangles can differ.
            Rectangle cRectFrom = new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height);


            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, cRectTo, cRectFrom, GraphicsUnit.Pixel);

            //We draw the digging object
            switch (currentExcavatorTypeEnum)
            {
                // Parts are painted in a fixed order and later ones cover earlier ones: ground,
                // arm, articulated boom when present, boom, bucket, slew wheel, body, then the
                // belts on top.
                case CurrentExcavatorType.NormalExcavator:


                    ////Draw ground under machine
                    DrawGroundUnderMachine(pMachineGroundPoints);
                    ////Draw Arm
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArmPoints);
                    ////Draw Boom
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBoomPoints);

                    ////Draw tooth or whatever it looks like
                    DrawPart(BucketBrush, InnerBucketPen, MiddleBucketPen, OuterBucketPen, pBucketPoints);

                    //Draw the SlewWheel
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pSlewWheelPoints);

                    ////Draw Body
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBodyPoints);


                    ////Draw The Belt
                    DrawPart(BeltBrush, InnerBeltPen, MiddleBeltPen, OuterBeltPen, pBeltPoints);

                    break;
                // Same order as the normal type with the articulated boom drawn between arm and
                // boom.
                case CurrentExcavatorType.ExcavatorWithArticBoom:

                    ////Draw ground under machine
                    DrawGroundUnderMachine(pMachineGroundPoints);
                    ////Draw Arm
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArmPoints);
                    ////Draw ArticBoom
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArticBoomPoints);
                    ////Draw Boom
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBoomPoints);

                    ////Draw tooth or whatever it looks like
                    DrawPart(BucketBrush, InnerBucketPen, MiddleBucketPen, OuterBucketPen, pBucketPoints);

                    ////Draw the SlewWheel
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pSlewWheelPoints);

                    ////Draw Body
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBodyPoints);


                    ////Draw The Belt
                    DrawPart(BeltBrush, InnerBeltPen, MiddleBeltPen, OuterBeltPen, pBeltPoints);

                    break;

                // Drawn exactly like the normal type; no articulated boom part is drawn.
                case CurrentExcavatorType.ExcavatorWithArticArm:

                    ////Draw ground under machine
                    DrawGroundUnderMachine(pMachineGroundPoints);
                    ////Draw Arm
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArmPoints);
                    ////Draw Boom
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBoomPoints);

                    ////Draw tooth or whatever it looks like
                    DrawPart(BucketBrush, InnerBucketPen, MiddleBucketPen, OuterBucketPen, pBucketPoints);

                    ////Draw the SlewWheel
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pSlewWheelPoints);


                    ////Draw Body
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBodyPoints);

                    
                    ////Draw The Belt
                    DrawPart(BeltBrush, InnerBeltPen, MiddleBeltPen, OuterBeltPen, pBeltPoints);

                    break;

                // Drawn exactly like the articulated boom type.
                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:

                    ////Draw ground under machine
                    DrawGroundUnderMachine(pMachineGroundPoints);
                    ////Draw Arm
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArmPoints);
                    ////Draw ArticBoom
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArticBoomPoints);
                    ////Draw Boom
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBoomPoints);

                    ////Draw tooth or whatever it looks like
                    DrawPart(BucketBrush, InnerBucketPen, MiddleBucketPen, OuterBucketPen, pBucketPoints);

                    ////Draw the SlewWheel
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pSlewWheelPoints);

                    ////Draw Body
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBodyPoints);


                    ////Draw The Belt
                    DrawPart(BeltBrush, InnerBeltPen, MiddleBeltPen, OuterBeltPen, pBeltPoints);

                    break;

            }




            //We draw the current machine mode label

            LabelSettings();


            // The bitmap is reassigned and Refresh forces an immediate repaint, so the new frame
            // appears before bDraw is set true again.
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();

            #endregion


            //Now we draw again
            bDraw = true;

        }

        /// <summary>
        /// Fills a four-corner ground region from the machine footprint to the right and bottom
        /// screen edges. Corners: footprint point 0, the right screen edge at point 1's height, the
        /// bottom-right screen corner, and the bottom edge under point 0. It reads index 1, so it
        /// needs at least two points; an empty array draws nothing.
        /// </summary>
        private void DrawGroundUnderMachine(Point[] DrawPoints)
        {
            if (DrawPoints.Length > 0)
            {
                Point[] GroundUnderMachine = new Point[4];

                GroundUnderMachine[0] = DrawPoints[0];
                GroundUnderMachine[1] = new Point(mainMenuForm.ComputerScreenResolution.Width, DrawPoints[1].Y);
                GroundUnderMachine[2] = new Point(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
                GroundUnderMachine[3] = new Point(DrawPoints[0].X, mainMenuForm.ComputerScreenResolution.Height);

                this.Graphics_ZalriViaForm.FillPolygon(GroundBrush, GroundUnderMachine);
            }
        }
        #endregion

        #region Draw Parts

        /// <summary>
        /// Outlines a polygon with the inner pen and then fills it, so the fill paints over the
        /// inner half of the outline. Arrays with fewer than two points are skipped.
        /// </summary>
        private void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[] PointsToDraw)
        {
            if (PointsToDraw.Length > 1)
            {
                this.Graphics_ZalriViaForm.DrawPolygon(InnerPen, PointsToDraw);
                this.Graphics_ZalriViaForm.FillPolygon(BrushToUse, PointsToDraw);
            }
        }

        /// <summary>
        /// Draws each sub-array of a jagged point array as its own polygon; an empty outer array
        /// draws nothing.
        /// </summary>
        private void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[][] PointsToDraw)
        {
            for (int i = 0; i < PointsToDraw.GetLength(0); i++)
            {
                DrawPart(BrushToUse, InnerPen, MiddlePen, OuterPen, PointsToDraw[i]);
            }
        }

        #endregion

        #region Button Methods

        /// <summary>
        /// Creates the back button and two zoom buttons and hooks their Pressed events. The zoom
        /// buttons use the bottom-right regular button grid (positions 3 and 2 in column 1) with
        /// images and empty text.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            ZoomPlussButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), CalriLio.PNGImageNamed.ZoomPluss(), "");
            ZoomPlussButton.Pressed += new EventHandler(ZoomPlussButton_Pressed);

            ZoomMinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), CalriLio.PNGImageNamed.ZoomMinus(), "");
            ZoomMinusButton.Pressed += new EventHandler(ZoomMinusButton_Pressed);
        }

        private PictureBoxButton BackButton;

        /// <summary>
        /// The form is disabled first so no further presses arrive while the settings form is
        /// created and this form is torn down.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // The list index received at construction is passed back to the settings form.
            TwoDGraphicSettingsForm TwoDGSettings = new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett);
            TwoDGSettings.Visible = true;
            TwoDGSettings.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Plus takes effect only when no redraw is running; it also clears the minus flag so
        /// DrawMachine applies a single direction.
        /// </summary>
        private void ZoomPlussButton_Pressed(object sender, EventArgs e)
        {
            //ZoomPluss

            if (bDraw)
            {
                bZoomPlussButtonPressed = true;
                bZoomMinusButtonPressed = false;
                //Draw the machine
                DrawMachine();
            }
        }

        /// <summary>
        /// Minus works like plus with the flags swapped, and DrawMachine enforces the lower bound.
        /// </summary>
        private void ZoomMinusButton_Pressed(object sender, EventArgs e)
        {
            //ZoomMinus
            if (bDraw)
            {
                bZoomPlussButtonPressed = false;
                bZoomMinusButtonPressed = true;
                //Draw the machine
                DrawMachine();
            }
        }
        #endregion

        #region DisposeAndClose

        /// <summary>
        /// Releases the buttons, pens and brushes, removes the three Pressed handlers, releases the
        /// same objects again, and finally closes and disposes the form. Every object is
        /// null-checked, so this can run after a partly finished AddControlsAndCreateObjects.
        /// </summary>
        internal override void DisposeAndClose()
        {

            //Dispose Theses Items
            if (ZoomPlussButton != null)
            {
                ZoomPlussButton.Dispose();
            }

            if (ZoomMinusButton != null)
            {
                ZoomMinusButton.Dispose();
            }

            if (ExcavatorBrush != null)
            {
                ExcavatorBrush.Dispose();
            }

            if (InnerExcavatorPen != null)
            {
                InnerExcavatorPen.Dispose();
            }

            if (OuterExcavatorPen != null)
            {
                OuterExcavatorPen.Dispose();
            }

            if (MiddleExcavatorPen != null)
            {
                MiddleExcavatorPen.Dispose();
            }

            if (BucketBrush != null)
            {
                BucketBrush.Dispose();
            }

            if (InnerBucketPen != null)
            {
                InnerBucketPen.Dispose();
            }

            if (MiddleBucketPen != null)
            {
                MiddleBucketPen.Dispose();
            }

            if (OuterBucketPen != null)
            {
                OuterBucketPen.Dispose();
            }

            if (BeltBrush != null)
            {
                BeltBrush.Dispose();
            }

            if (MiddleBeltPen != null)
            {
                MiddleBeltPen.Dispose();
            }

            if (InnerBeltPen != null)
            {
                InnerBeltPen.Dispose();
            }

            if (OuterBeltPen != null)
            {
                OuterBeltPen.Dispose();
            }

            if (GroundBrush != null)
            {
                GroundBrush.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            #region Dispose and remove eventhandlers

            //Remove eventhandlers
            if (BackButton != null)
            {
                // A new delegate for the same target method and instance compares equal, so -=
                // removes the handler added in ButtonSettings.
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (ZoomPlussButton != null)
            {
                ZoomPlussButton.Pressed -= new EventHandler(ZoomPlussButton_Pressed);
            }

            if (ZoomMinusButton != null)
            {
                ZoomMinusButton.Pressed -= new EventHandler(ZoomMinusButton_Pressed);
            }

            //Dispose all settings
            if (ZoomPlussButton != null)
            {
                ZoomPlussButton.Dispose();
            }

            if (ZoomMinusButton != null)
            {
                ZoomMinusButton.Dispose();
            }

            if (ExcavatorBrush != null)
            {
                ExcavatorBrush.Dispose();
            }

            if (InnerExcavatorPen != null)
            {
                InnerExcavatorPen.Dispose();
            }

            if (OuterExcavatorPen != null)
            {
                OuterExcavatorPen.Dispose();
            }

            if (MiddleExcavatorPen != null)
            {
                MiddleExcavatorPen.Dispose();
            }

            if (BucketBrush != null)
            {
                BucketBrush.Dispose();
            }

            if (InnerBucketPen != null)
            {
                InnerBucketPen.Dispose();
            }

            if (MiddleBucketPen != null)
            {
                MiddleBucketPen.Dispose();
            }

            if (OuterBucketPen != null)
            {
                OuterBucketPen.Dispose();
            }

            if (BeltBrush != null)
            {
                BeltBrush.Dispose();
            }

            if (MiddleBeltPen != null)
            {
                MiddleBeltPen.Dispose();
            }

            if (InnerBeltPen != null)
            {
                InnerBeltPen.Dispose();
            }

            if (OuterBeltPen != null)
            {
                OuterBeltPen.Dispose();
            }

            if (GroundBrush != null)
            {
                GroundBrush.Dispose();
            }

            #endregion

            #region Bitmap classes

            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            #endregion

            // Closing and disposing the form itself is the last step, after all owned resources
            // are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion
    }
}
