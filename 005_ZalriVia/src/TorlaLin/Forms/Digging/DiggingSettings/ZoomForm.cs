/*
 * Shows a scaled side view of the current excavator and lets the user change the stored drawing
 * scale with two zoom buttons. The constructor builds the form, then AddControlsAndCreateObjects
 * creates the buttons and pens, reads the excavator type, the focus choice and the part lengths,
 * sets the upper zoom bound and calls DrawMachine. DrawMachine does the rendering: it applies any
 * pending zoom step to the stored setting and rereads it as the pixel scale. It then rebuilds the
 * part polygons around joint points chained from the chosen focus point and paints the background,
 * ground and parts into the form bitmap. The zoom handlers only set a direction flag and call
 * DrawMachine, guarded by bDraw, and the back button opens the graphic settings form and disposes
 * this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Enums;
using ZalriVia.DrawingClasses;
using ZalriVia.Presentation.Components;
using TorlaLin.Forms.Digging;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    /// <summary>
    /// State carried between DrawMachine calls lives in these fields: the focus and excavator type
    /// set once at startup, the zoom direction flags set by the handlers, and the part arrays and
    /// joint points rebuilt on every draw.
    /// </summary>
    public class ZoomForm : ZalriViaForm
    {
        //Values
        enum FocusSetting
        {
            /// <summary>
            /// Being the first member, this is the value the focus field holds when
            /// SetCurrentExcavatorType matches neither stored focus string.
            /// </summary>
            FocusBucketTip,
            FocusExcavatorRotationPoint
        };

        /// <summary>
        /// Chooses which joint DrawMachine anchors the layout at; it is assigned only in
        /// SetCurrentExcavatorType.
        /// </summary>
        FocusSetting focusSettingEnum;

        /// <summary>
        /// False while DrawMachine runs and true again at its end; the zoom handlers ignore presses
        /// while it is false.
        /// </summary>
        bool bDraw = true;
        /// <summary>
        /// Step added to or taken from the stored zoom value per press; with 2, a stored 40 becomes
        /// 42 or 38.
        /// </summary>
        int iPixelsToZoom = 2;
        /// <summary>
        /// Direction of the pending zoom step, read by DrawMachine; each handler sets one flag true
        /// and the other false before redrawing. Both are false on the first draw, so that draw
        /// changes no setting.
        /// </summary>
        bool bZoomPlussButtonPressed = false;
        bool bZoomMinusButtonPressed = false;
        /// <summary>
        /// Upper bound for the stored zoom value; AddControlsAndCreateObjects replaces this 100
        /// with screen width over boom length before the first draw.
        /// </summary>
        float fMaxPixelsEqualsMeters = 100.0f;
        /// <summary>
        /// Lower bound: a minus step is stored only if the result stays above 10. From 13 the value
        /// goes to 11, and from 11 it stays at 11 because 9 is not above 10.
        /// </summary>
        float fMinPixelsEqualsMeters = 10.0f;

        //Forms
        private PictureBoxButton ZoomPlussButton;
        private PictureBoxButton ZoomMinusButton;

        //Classes
        GetOriginalExcavatorArrays getOriginalExcavatorArrays;
        /// <summary>
        /// Set in SetCurrentExcavatorType; it picks which lengths are read, which arrays are built,
        /// how the joints are chained and which parts are drawn.
        /// </summary>
        CurrentExcavatorType currentExcavatorTypeEnum;

        //Brushes
        SolidBrush ExcavatorBrush;
        /// <summary>
        /// Each part kind has a fill brush and three outline pens; DrawPart outlines with the inner
        /// pen of the set and then fills with the brush.
        /// </summary>
        Pen InnerExcavatorPen;
        Pen OuterExcavatorPen;
        Pen MiddleExcavatorPen;
        SolidBrush BucketBrush;
        Pen InnerBucketPen;
        Pen MiddleBucketPen;
        Pen OuterBucketPen;
        SolidBrush BeltBrush;
        Pen MiddleBeltPen;
        Pen InnerBeltPen;
        Pen OuterBeltPen;
        /// <summary>
        /// Pixels per meter used to turn part lengths into joint offsets; it is 0 until DrawMachine
        /// first sets it from the stored zoom value.
        /// </summary>
        float fMeterEqualsPixels = 0;
        SolidBrush GroundBrush;

        /// <summary>
        /// Part lengths read at startup; the articulated-boom length is read only for the two
        /// articulated-boom types.
        /// </summary>
        float fBoomLength, fArmLength, fArticBoomLength, fBoomOff_Y, fBoomOff_Z;

        /// <summary>
        /// Belts are a jagged array with one polygon per row, each point row sized to its own angle
        /// row.
        /// </summary>
        Point[][] pBeltPoints;
        float[][] fBeltLengths;
        float[][] fBeltAngles;

        /// <summary>
        /// Each part keeps three parallel arrays: angles and lengths from
        /// GetOriginalExcavatorArrays, and the screen points UpdateFigures computes from them.
        /// </summary>
        Point[] pMachineGroundPoints;
        float[] fMachineGroundLengths;
        float[] fMachineGroundAngles;

        Point[] pBodyPoints;
        float[] fBodyLengths;
        float[] fBodyAngles;

        Point[] pSlewWheelPoints;
        float[] fSlewWheelLengths;
        float[] fSlewWheelAngles;

        Point[] pArmPoints;
        float[] fArmLengths;
        float[] fArmAngles;

        Point[] pBoomPoints;
        float[] fBoomLengths;
        float[] fBoomAngles;

        Point[] pBucketPoints;
        float[] fBucketLengths;
        float[] fBucketAngles;

        Point[] pArticBoomPoints;
        float[] fArticBoomLengths;
        float[] fArticBoomAngles;

        /// <summary>
        /// Joint points in form pixels, derived on each draw from the focus point by adding or
        /// subtracting part lengths times fMeterEqualsPixels.
        /// </summary>
        Point pArmRotationPoint;
        Point pBucketRotationPoint;
        Point pBoomRotationPoint;
        Point pArticBoomRotationPoint;

        //Others
        private Color ScreenBitmapBackGroundColor;
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Kept only to hand back to TwoDGraphicSettingsForm when the back button is pressed.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        private System.ComponentModel.IContainer components;

        //Methods
        public ZoomForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeIncoming;
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            // mainMenuForm must be assigned before this call, because every setup step reads
            // settings and helpers through it.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Reads the excavator type, then compares the stored focus string at settings path 4
        /// against the two known focus strings. C# evaluates arguments left to right, so the path
        /// call sets bLengthMeasurement through its out argument before the following argument
        /// reads that same flag.
        /// </summary>
        void SetCurrentExcavatorType()
        {
            currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);

            // The excavator-focus string is checked first. If the stored string matches neither,
            // focusSettingEnum keeps its previous value, which on a new form is FocusBucketTip.
            if (mainMenuForm.ex.DigSet_ReturnStringValue(
                mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                4,
                out mainMenuForm.ex.sStringThatHasNoUse,
                out mainMenuForm.ex.bLengthMeasurement),
                mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsFocusExcavatorString)
            {
                focusSettingEnum = FocusSetting.FocusExcavatorRotationPoint;
            }

            else if (mainMenuForm.ex.DigSet_ReturnStringValue(
                mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                4,
                out mainMenuForm.ex.sStringThatHasNoUse,
                out mainMenuForm.ex.bLengthMeasurement),
                mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingSettingsFocusBucketString)
            {
                focusSettingEnum = FocusSetting.FocusBucketTip;
            }
        }

        /// <summary>
        /// Runs from the constructor, and again after an OutOfMemoryException. The order matters:
        /// the type and focus must be known before the length switch and DrawMachine branch on
        /// them, and the boom length must be read before the zoom bound divides by it.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                //Set initial form settings
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                //Define Buttons
                ButtonSettings();

                //Define Pens and Brushes
                SetPensAndBrushes();

                //Set current excavator
                SetCurrentExcavatorType();

                string sCurrentExcavator = mainMenuForm.ex.GetCurrentExcavatorName;
                // The articulated-arm types load the lengths of the type without the articulated
                // arm, whose parts they are drawn with. For any other type the length fields keep
                // their previous values, which are 0 on the first run.
                switch (currentExcavatorTypeEnum)
                {
                    case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                    case CurrentExcavatorType.ExcavatorWithArticBoom:
                        fBoomLength = mainMenuForm.ex.ReadBoomLength(sCurrentExcavator, false, mainMenuForm);
                        fArticBoomLength = mainMenuForm.ex.ReadArticBoomLength(sCurrentExcavator, mainMenuForm);
                        fArmLength = mainMenuForm.ex.ReadArmLength(sCurrentExcavator, false);
                        fBoomOff_Y = mainMenuForm.ex.ReadBoomOff_YLength(sCurrentExcavator);
                        fBoomOff_Z = mainMenuForm.ex.ReadBoomOff_ZLength(sCurrentExcavator);
                        break;
                    case CurrentExcavatorType.ExcavatorWithArticArm:
                    case CurrentExcavatorType.NormalExcavator:
                        fBoomLength = mainMenuForm.ex.ReadBoomLength(sCurrentExcavator, false, mainMenuForm);
                        fArmLength = mainMenuForm.ex.ReadArmLength(sCurrentExcavator, false);
                        fBoomOff_Y = mainMenuForm.ex.ReadBoomOff_YLength(sCurrentExcavator);
                        fBoomOff_Z = mainMenuForm.ex.ReadBoomOff_ZLength(sCurrentExcavator);
                        break;
                }

                // Caps the stored zoom value at screen width over boom length, for example 1920 /
                // 6.0 = 320. With a boom length of 0 the float division gives positive infinity,
                // so plus steps then have no upper bound.
                fMaxPixelsEqualsMeters = mainMenuForm.ComputerScreenResolution.Width / fBoomLength;

                //Draw machine
                DrawMachine();
            }
            catch (System.OutOfMemoryException e)
            {
                // Shows the failure and the managed heap size, forces a full collection and waits
                // for finalizers. It then reruns the whole setup from the top.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                GC.Collect();
                GC.WaitForPendingFinalizers();

                string errorMessages = e.ToString();

                // The retry repeats every setup step, including button and pen creation and the
                // initial draw.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Writes the current machine mode text onto the form bitmap at the tracking-label offsets
        /// added to the form's own location. DrawMachine calls it after the parts, so the text lies
        /// on top of them.
        /// </summary>
        void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(
                   mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                   new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Creates the GDI+ pens and brushes that the drawing methods use and that DisposeAndClose
        /// releases. It runs once during setup, before the first DrawMachine call.
        /// </summary>
        void SetPensAndBrushes()
        {
            //Set bucket
            BucketBrush = new SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ExcavatorColor);

            ScreenBitmapBackGroundColor = TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite;

            //Set excavator
            ExcavatorBrush = new SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ExcavatorColor);

            // The excavator and bucket pen sets use the same colours with widths 1, 2 and 3; the
            // width-1 pen is the one DrawPart strokes with.
            InnerExcavatorPen = new Pen(System.Drawing.Color.FromArgb(227, 147, 0), 1);
            MiddleExcavatorPen = new Pen(System.Drawing.Color.FromArgb(181, 117, 0), 2);
            OuterExcavatorPen = new Pen(System.Drawing.Color.FromArgb(51, 33, 0), 3);

            InnerBucketPen = new Pen(System.Drawing.Color.FromArgb(227, 147, 0), 1);
            OuterBucketPen = new Pen(System.Drawing.Color.FromArgb(51, 33, 0), 3);
            MiddleBucketPen = new Pen(System.Drawing.Color.FromArgb(181, 117, 0), 2);

            //Set belt
            BeltBrush = new SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ExcavatorColor);

            // Belt pens start at 5 pixels and are then scaled by fMeterEqualsPixels / 30 and
            // rounded, so at 60 pixels per meter they become 10. The scale used is whatever
            // fMeterEqualsPixels holds when this runs, and the zoom handlers do not call this
            // method again.
            InnerBeltPen = new Pen(System.Drawing.Color.Black, 5);
            OuterBeltPen = new Pen(System.Drawing.Color.Black, 5);
            MiddleBeltPen = new Pen(System.Drawing.Color.Black, 5);

            //Adjust to scale
            InnerBeltPen.Width = (int)Math.Round(InnerBeltPen.Width * fMeterEqualsPixels / 30, 0);
            OuterBeltPen.Width = (int)Math.Round(OuterBeltPen.Width * fMeterEqualsPixels / 30, 0);
            MiddleBeltPen.Width = (int)Math.Round(MiddleBeltPen.Width * fMeterEqualsPixels / 30, 0);

            GroundBrush = new SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaBrown);
        }

        /// <summary>
        /// Applies a pending zoom step, sets the pixel scale, rebuilds the part polygons around the
        /// focus point, and renders background, ground, parts and label into Bitmap_ZalriViaForm
        /// before showing it.
        /// </summary>
        void DrawMachine()
        {
            // Cleared first and set again at the end, so zoom presses that arrive mid-draw are
            // dropped.
            bDraw = false;
            // Stored zoom value from settings path 7, read before any step so both bound checks
            // compare the value as it was.
            float fDigSett_ReturnIntValue = mainMenuForm.ex.DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false);

            // A plus step is stored only while the result stays below fMaxPixelsEqualsMeters. With
            // a cap of 320, a stored 318 stays 318 because 320 is not below the cap.
            if (bZoomPlussButtonPressed == true && fDigSett_ReturnIntValue + iPixelsToZoom < fMaxPixelsEqualsMeters)
            {
                mainMenuForm.ex.DigSet_StoreIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, (int)Math.Round(fDigSett_ReturnIntValue, 0) + iPixelsToZoom);
            }

            // A minus step mirrors this against fMinPixelsEqualsMeters. In both branches the value
            // read back as a float is rounded before the step is added or taken away.
            if (bZoomMinusButtonPressed == true && fDigSett_ReturnIntValue - iPixelsToZoom > fMinPixelsEqualsMeters)
            {
                mainMenuForm.ex.DigSet_StoreIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, (int)Math.Round(fDigSett_ReturnIntValue, 0) - iPixelsToZoom);
            }

            // The scale is read from path 7 again, so a step just stored takes effect in this same
            // draw. The value passes through the two unit conversion calls and the screen-size
            // adjustment before it is used as pixels per meter.
            fMeterEqualsPixels = SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(mainMenuForm.ex.DigSet_ReturnIntValue(
                mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                7,
                out mainMenuForm.ex.sStringThatHasNoUse,
                out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))), false);
            // A new arrays object is created on every draw. Its BeltRotationPoint is either
            // overwritten below under bucket focus or used as the starting anchor under
            // rotation-point focus.
            getOriginalExcavatorArrays = new GetOriginalExcavatorArrays(currentExcavatorTypeEnum, mainMenuForm);

            // Each point array is sized to match its angle array, because UpdateFigures fills
            // points in step with the angles and lengths. The articulated-arm types build the
            // arrays of the type without the articulated arm.
            switch (currentExcavatorTypeEnum)
            {
                case CurrentExcavatorType.ExcavatorWithArticArm:
                case CurrentExcavatorType.NormalExcavator:
                    getOriginalExcavatorArrays.GetBeltValues(out fBeltAngles, out fBeltLengths);
                    // GetLength(0) on a jagged array is its row count, so one point row is created
                    // per belt polygon.
                    pBeltPoints = new Point[fBeltAngles.GetLength(0)][];

                    for (int i = 0; i < pBeltPoints.GetLength(0); i++)
                    {
                        pBeltPoints[i] = new Point[fBeltAngles[i].Length];
                    }

                    getOriginalExcavatorArrays.GetMachineGroundValues(out fMachineGroundAngles, out fMachineGroundLengths);
                    pMachineGroundPoints = new Point[fMachineGroundAngles.Length];

                    getOriginalExcavatorArrays.GetArmValues(out fArmAngles, out fArmLengths);
                    pArmPoints = new Point[fArmAngles.Length];

                    getOriginalExcavatorArrays.GetBoomValues(out fBoomAngles, out fBoomLengths);
                    pBoomPoints = new Point[fBoomAngles.Length];

                    // The bucket values take the current bucket's front-bottom calibration offset
                    // as input, so the bucket outline depends on which bucket is selected.
                    getOriginalExcavatorArrays.GetBucketValues(out fBucketAngles, out fBucketLengths, mainMenuForm.ex.ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(mainMenuForm.ex.ReadCurrentBucket()));
                    pBucketPoints = new Point[fBucketAngles.Length];

                    getOriginalExcavatorArrays.GetSlewWheelValues(out fSlewWheelAngles, out fSlewWheelLengths);
                    pSlewWheelPoints = new Point[fSlewWheelAngles.Length];

                    getOriginalExcavatorArrays.GetBodyValues(out fBodyAngles, out fBodyLengths);
                    pBodyPoints = new Point[fBodyAngles.Length];

                    break;

                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                case CurrentExcavatorType.ExcavatorWithArticBoom:
                    getOriginalExcavatorArrays.GetBeltValues(out fBeltAngles, out fBeltLengths);
                    pBeltPoints = new Point[fBeltAngles.GetLength(0)][];

                    for (int i = 0; i < pBeltPoints.GetLength(0); i++)
                    {
                        pBeltPoints[i] = new Point[fBeltAngles[i].Length];
                    }

                    getOriginalExcavatorArrays.GetMachineGroundValues(out fMachineGroundAngles, out fMachineGroundLengths);
                    pMachineGroundPoints = new Point[fMachineGroundAngles.Length];

                    getOriginalExcavatorArrays.GetArmValues(out fArmAngles, out fArmLengths);
                    pArmPoints = new Point[fArmAngles.Length];

                    getOriginalExcavatorArrays.GetBoomValues(out fBoomAngles, out fBoomLengths);
                    pBoomPoints = new Point[fBoomAngles.Length];

                    getOriginalExcavatorArrays.GetBucketValues(out fBucketAngles, out fBucketLengths, mainMenuForm.ex.ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(mainMenuForm.ex.ReadCurrentBucket()));
                    pBucketPoints = new Point[fBucketAngles.Length];

                    getOriginalExcavatorArrays.GetSlewWheelValues(out fSlewWheelAngles, out fSlewWheelLengths);
                    pSlewWheelPoints = new Point[fSlewWheelAngles.Length];

                    getOriginalExcavatorArrays.GetBodyValues(out fBodyAngles, out fBodyLengths);
                    pBodyPoints = new Point[fBodyAngles.Length];

                    getOriginalExcavatorArrays.GetArticBoomValues(out fArticBoomAngles, out fArticBoomLengths);
                    pArticBoomPoints = new Point[fArticBoomLengths.Length];
                    break;
            }

            // Bucket focus starts at a fixed bucket joint and walks toward the belt anchor, while
            // rotation-point focus starts at the belt anchor and walks back to the bucket. Both
            // place the joints as if the boom lay horizontal and the arm hung straight down.
            switch (focusSettingEnum)
            {
                case FocusSetting.FocusBucketTip:
                    switch (currentExcavatorTypeEnum)
                    {
                        case CurrentExcavatorType.ExcavatorWithArticArm:
                        case CurrentExcavatorType.NormalExcavator:
                            // Example at 40 pixels per meter with arm 3 m, boom 5 m, offsets Z 0.5
                            // m and Y 1.2 m, and bucket joint (200, 300): the arm joint is (200,
                            // 180), the boom joint (400, 180) and the belt anchor (420, 228).
                            // Screen Y grows downward, so subtracting the arm length puts the arm
                            // joint above the bucket.
                            pBucketRotationPoint = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;
                            pArmRotationPoint = new Point(pBucketRotationPoint.X, -(int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pBucketRotationPoint.Y);
                            // Each length is rounded on its own with Math.Round's default
                            // round-half-to-even, so the sum of the rounded steps can differ by a
                            // pixel from rounding the total.
                            pBoomRotationPoint = new Point((int)Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pArmRotationPoint.X, pArmRotationPoint.Y);
                            // The belt anchor is stored on the arrays object, so belt, ground,
                            // slew wheel and body all follow from this derived point.
                            getOriginalExcavatorArrays.BeltRotationPoint = new Point((int)Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + pBoomRotationPoint.X, (int)Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + pBoomRotationPoint.Y);

                            //Draw
                            UpdateExcavatorArrays.UpdateFigures(fBeltAngles, fBeltLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBeltPoints);
                            // Arm, bucket and boom polygons are placed around their own joints,
                            // while belt, ground, slew wheel and body share the belt anchor.
                            UpdateExcavatorArrays.UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pMachineGroundPoints);
                            UpdateExcavatorArrays.UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);
                            UpdateExcavatorArrays.UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);
                            UpdateExcavatorArrays.UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);
                            UpdateExcavatorArrays.UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pSlewWheelPoints);
                            UpdateExcavatorArrays.UpdateFigures(fBodyAngles, fBodyLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBodyPoints);

                            break;

                        case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                        case CurrentExcavatorType.ExcavatorWithArticBoom:
                            pBucketRotationPoint = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;
                            pArmRotationPoint = new Point(pBucketRotationPoint.X, -(int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pBucketRotationPoint.Y);
                            // The articulated boom sits between arm and boom: its joint is
                            // fArticBoomLength to the right of the arm joint, and the boom joint
                            // lies a further fBoomLength to the right.
                            pArticBoomRotationPoint = new Point((int)Math.Round(fArticBoomLength * fMeterEqualsPixels, 0) + pArmRotationPoint.X, pArmRotationPoint.Y);
                            pBoomRotationPoint = new Point((int)Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pArticBoomRotationPoint.X, pArticBoomRotationPoint.Y);
                            getOriginalExcavatorArrays.BeltRotationPoint = new Point((int)Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + pBoomRotationPoint.X, (int)Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + pBoomRotationPoint.Y);

                            //Draw
                            UpdateExcavatorArrays.UpdateFigures(fBeltAngles, fBeltLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBeltPoints);
                            UpdateExcavatorArrays.UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pMachineGroundPoints);
                            UpdateExcavatorArrays.UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);
                            UpdateExcavatorArrays.UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);
                            UpdateExcavatorArrays.UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);
                            UpdateExcavatorArrays.UpdateFigures(fArticBoomAngles, fArticBoomLengths, pArticBoomRotationPoint, ref pArticBoomPoints);
                            UpdateExcavatorArrays.UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pSlewWheelPoints);
                            UpdateExcavatorArrays.UpdateFigures(fBodyAngles, fBodyLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBodyPoints);
                            break;
                    }
                    break;

                case FocusSetting.FocusExcavatorRotationPoint:
                    switch (currentExcavatorTypeEnum)
                    {
                        case CurrentExcavatorType.ExcavatorWithArticArm:
                        case CurrentExcavatorType.NormalExcavator:
                            // This is the inverse of the bucket-focus chain, starting from the
                            // arrays object's own BeltRotationPoint. With the same numbers and a
                            // belt anchor of (420, 228), it gives boom joint (400, 180), arm joint
                            // (200, 180) and bucket joint (200, 300).
                            pBoomRotationPoint = new Point(-(int)Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.X, -(int)Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.Y);
                            pArmRotationPoint = new Point(-(int)Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pBoomRotationPoint.X, pBoomRotationPoint.Y);
                            pBucketRotationPoint = new Point(pArmRotationPoint.X, (int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pArmRotationPoint.Y);

                            //Draw
                            UpdateExcavatorArrays.UpdateFigures(fBeltAngles, fBeltLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBeltPoints);
                            UpdateExcavatorArrays.UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pMachineGroundPoints);
                            UpdateExcavatorArrays.UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);
                            UpdateExcavatorArrays.UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);
                            UpdateExcavatorArrays.UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);
                            UpdateExcavatorArrays.UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pSlewWheelPoints);
                            UpdateExcavatorArrays.UpdateFigures(fBodyAngles, fBodyLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBodyPoints);

                            break;

                        case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                        case CurrentExcavatorType.ExcavatorWithArticBoom:
                            pBoomRotationPoint = new Point(-(int)Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.X, -(int)Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.Y);
                            // Two horizontal steps to the left, boom and then articulated boom,
                            // come before the arm drops down to the bucket.
                            pArticBoomRotationPoint = new Point(-(int)Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pBoomRotationPoint.X, pBoomRotationPoint.Y);
                            pArmRotationPoint = new Point(-(int)Math.Round(fArticBoomLength * fMeterEqualsPixels, 0) + pArticBoomRotationPoint.X, pArticBoomRotationPoint.Y);
                            pBucketRotationPoint = new Point(pArmRotationPoint.X, (int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pArmRotationPoint.Y);

                            //Draw
                            UpdateExcavatorArrays.UpdateFigures(fBeltAngles, fBeltLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBeltPoints);
                            UpdateExcavatorArrays.UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pMachineGroundPoints);
                            UpdateExcavatorArrays.UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);
                            UpdateExcavatorArrays.UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);
                            UpdateExcavatorArrays.UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);
                            UpdateExcavatorArrays.UpdateFigures(fArticBoomAngles, fArticBoomLengths, pArticBoomRotationPoint, ref pArticBoomPoints);
                            UpdateExcavatorArrays.UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pSlewWheelPoints);
                            UpdateExcavatorArrays.UpdateFigures(fBodyAngles, fBodyLengths, getOriginalExcavatorArrays.BeltRotationPoint, ref pBodyPoints);
                            break;
                    }
                    break;
            }

            // Clearing first means the background colour shows wherever the stretched background
            // bitmap drawn next is transparent.
            Graphics_ZalriViaForm.Clear(ScreenBitmapBackGroundColor);

            // The whole stored background bitmap is scaled to the size of the form bitmap.
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);

            // Draw order decides what covers what: ground first, then arm, any articulated boom,
            // boom and bucket, then slew wheel and body, and belts last on top.
            switch (currentExcavatorTypeEnum)
            {
                case CurrentExcavatorType.NormalExcavator:

                    DrawGroundUnderMachine(pMachineGroundPoints);

                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArmPoints);
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBoomPoints);
                    DrawPart(BucketBrush, InnerBucketPen, MiddleBucketPen, OuterBucketPen, pBucketPoints);

                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pSlewWheelPoints);
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBodyPoints);

                    DrawPart(BeltBrush, InnerBeltPen, MiddleBeltPen, OuterBeltPen, pBeltPoints);

                    break;

                case CurrentExcavatorType.ExcavatorWithArticBoom:

                    DrawGroundUnderMachine(pMachineGroundPoints);

                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArmPoints);
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArticBoomPoints);
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBoomPoints);

                    DrawPart(BucketBrush, InnerBucketPen, MiddleBucketPen, OuterBucketPen, pBucketPoints);

                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pSlewWheelPoints);
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBodyPoints);

                    DrawPart(BeltBrush, InnerBeltPen, MiddleBeltPen, OuterBeltPen, pBeltPoints);

                    break;

                case CurrentExcavatorType.ExcavatorWithArticArm:

                    DrawGroundUnderMachine(pMachineGroundPoints);

                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArmPoints);
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBoomPoints);
                    DrawPart(BucketBrush, InnerBucketPen, MiddleBucketPen, OuterBucketPen, pBucketPoints);

                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pSlewWheelPoints);
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBodyPoints);

                    DrawPart(BeltBrush, InnerBeltPen, MiddleBeltPen, OuterBeltPen, pBeltPoints);

                    break;

                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:

                    DrawGroundUnderMachine(pMachineGroundPoints);

                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArmPoints);
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArticBoomPoints);
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBoomPoints);
                    DrawPart(BucketBrush, InnerBucketPen, MiddleBucketPen, OuterBucketPen, pBucketPoints);

                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pSlewWheelPoints);
                    DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pBodyPoints);

                    DrawPart(BeltBrush, InnerBeltPen, MiddleBeltPen, OuterBeltPen, pBeltPoints);

                    break;

            }

            //Draw label
            LabelSettings();

            // Assigning the bitmap and calling Refresh shows the finished frame at once.
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();

            bDraw = true;
        }

        /// <summary>
        /// Fills a ground block from the machine's first ground point to the right and bottom
        /// screen edges. Its corners are the first point, the right edge at the second point's
        /// height, the bottom-right corner, and the bottom edge below the first point. Screen
        /// resolution, not bitmap size, fixes those edges.
        /// </summary>
        void DrawGroundUnderMachine(Point[] DrawPoints)
        {
            if (DrawPoints.Length > 0)
            {
                Point[] groundPoints = new Point[4];
                groundPoints[0] = DrawPoints[0];
                groundPoints[1] = new Point(mainMenuForm.ComputerScreenResolution.Width, DrawPoints[1].Y);
                groundPoints[2] = new Point(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
                groundPoints[3] = new Point(DrawPoints[0].X, mainMenuForm.ComputerScreenResolution.Height);

                Graphics_ZalriViaForm.FillPolygon(GroundBrush, groundPoints);
            }
        }

        /// <summary>
        /// Strokes the outline with InnerPen and then fills the same polygon with the brush, so the
        /// fill is painted over the inner side of the stroke. Arrays with fewer than two points are
        /// skipped.
        /// </summary>
        void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[] PointsToDraw)
        {
            if (PointsToDraw.Length > 1)
            {
                Graphics_ZalriViaForm.DrawPolygon(InnerPen, PointsToDraw);
                Graphics_ZalriViaForm.FillPolygon(BrushToUse, PointsToDraw);
            }
        }

        /// <summary>
        /// Sends each belt row through the single-polygon overload, so empty or one-point rows are
        /// skipped there.
        /// </summary>
        void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[][] PointsToDraw)
        {
            for (int i = 0; i < PointsToDraw.GetLength(0); i++)
            {
                DrawPart(BrushToUse, InnerPen, MiddlePen, OuterPen, PointsToDraw[i]);
            }
        }

        /// <summary>
        /// Creates the back button and the two zoom buttons and wires their Pressed events;
        /// DisposeAndClose removes these same handlers.
        /// </summary>
        void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //Zoom
            ZoomPlussButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 3), ImageFileRetriever.ZoomPluss(), "");
            ZoomPlussButton.Pressed += new EventHandler(ZoomPlussButton_Pressed);

            ZoomMinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 2), ImageFileRetriever.ZoomMinus(), "");
            ZoomMinusButton.Pressed += new EventHandler(ZoomMinusButton_Pressed);
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling first stops further presses on this form while the settings form opens and
            // this one is torn down.
            this.Enabled = false;

            TwoDGraphicSettingsForm twoDGraphicSettings = new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett);
            twoDGraphicSettings.Visible = true;
            twoDGraphicSettings.Activate();

            // Runs after the settings form is made visible, so the next form is already showing
            // when this one closes.
            DisposeAndClose();
        }

        void ZoomPlussButton_Pressed(object sender, EventArgs e)
        {
            // A press is ignored while bDraw is false, so one step is applied per finished draw.
            if (bDraw == true)
            {
                // Only the plus flag is left true, so DrawMachine applies a single upward step.
                bZoomPlussButtonPressed = true;
                bZoomMinusButtonPressed = false;
                DrawMachine();
            }
        }

        void ZoomMinusButton_Pressed(object sender, EventArgs e)
        {
            if (bDraw == true)
            {
                // Mirror of the plus handler: only the minus flag is left true, so DrawMachine
                // applies one downward step.
                bZoomPlussButtonPressed = false;
                bZoomMinusButtonPressed = true;
                DrawMachine();
            }
        }

        /// <summary>
        /// Releases the zoom and back buttons and all thirteen pens and brushes created in
        /// SetPensAndBrushes, and detaches the three button handlers. CloseAndDispose runs last.
        /// </summary>
        public override void DisposeAndClose()
        {
            //Buttons
            if (ZoomPlussButton != null)
            {
                ZoomPlussButton.Dispose();
            }

            if (ZoomMinusButton != null)
            {
                ZoomMinusButton.Dispose();
            }

            //Brushes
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

            if (BackButton != null)
            {
                // A new EventHandler for the same method and target compares equal to the one that
                // was added, so -= removes the original subscription.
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

            // Runs last, after this form's own buttons, pens and brushes have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Standard designer dispose pattern: the components container is disposed only on an
        /// explicit dispose, and then the base class runs.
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
        /// Designer layout: a 638 by 455 client area with AutoScroll on, scaled by DPI from a 96
        /// DPI base.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ZoomForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ZoomForm";
            this.Text = "ZoomForm";
            this.ResumeLayout(false);

        }
    }
}
