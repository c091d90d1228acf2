/*
 * Shows a side view of the current excavator over the saved background image, lets the user shift
 * it with four arrow buttons, then stores the chosen position in the shared digging settings. The
 * constructor fixes the movement limits and step size. AddControlsAndCreateObjects then builds the
 * buttons and pens, reads the machine's dimensions and part shapes, and draws once. A digging
 * setting picks the anchor, either the belt rotation point or the bucket point; both live on
 * getOriginalExcavatorArrays, where the arrow handlers change them and DrawMachine reads them.
 * Back writes the anchor point, opens TwoDGraphicSettingsForm and disposes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

using ZalriVia.DrawingClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
    /// <summary>
    /// mainMenuForm, Bitmap_ZalriViaForm, Graphics_ZalriViaForm and PictureBox_ZalriViaForm come
    /// from the base classes. All drawing here goes to the bitmap through Graphics_ZalriViaForm,
    /// and the picture box shows that bitmap at the end of DrawMachine.
    /// </summary>
    internal class MoveMachineForm : ZalriViaForm
    {
        /// <summary>
        /// Step of one arrow press in pixels. It starts at 5 and is rescaled for the screen in the
        /// constructor, so on another resolution one press moves a different pixel count.
        /// </summary>
        private int iNumberOfPixelsToMove = 5;
        private PictureBoxButton RightButton;
        private PictureBoxButton LeftButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton UpButton;

        /// <summary>
        /// Supplies each part's angle and length arrays and holds the two anchor points the arrows
        /// move. BeltRotationPoint is the anchor in rotation-point focus and
        /// BucketRotationPointWhenFocusBucket in bucket-tip focus.
        /// </summary>
        private GetOriginalExcavatorArrays getOriginalExcavatorArrays;

        /// <summary>
        /// Chooses which dimensions are read and which parts are allocated and drawn. The two
        /// articulated-boom types add a boom section between the boom and the arm.
        /// </summary>
        private CurrentExcavatorType currentExcavatorTypeEnum;
                
        /// <summary>
        /// All pens and brushes are created in SetPensAndBrushes and released in DisposeAndClose.
        /// </summary>
        private SolidBrush ExcavatorBrush;
        private Pen InnerExcavatorPen;
        private Pen OuterExcavatorPen;
        private Pen MiddleExcavatorPen;

        private SolidBrush BucketBrush;
        private Pen InnerBucketPen;
        private Pen MiddleBucketPen;
        private Pen OuterBucketPen;
        
        private SolidBrush BeltBrush;
        private Pen MiddleBeltPen;
        private Pen InnerBeltPen;
        private Pen OuterBeltPen;

        /// <summary>
        /// Pixels per unit of machine length. Every length and offset below is multiplied by it and
        /// rounded to a whole pixel before it is used as a screen offset.
        /// </summary>
        private float fMeterEqualsPixels;

        private SolidBrush GroundBrush;
        
        /// <summary>
        /// Machine dimensions read in AddControlsAndCreateObjects. fArticBoomLength is read only
        /// for the two articulated-boom types and keeps its default 0 for the others.
        /// </summary>
        private float fBoomLength;
        private float fArmLength;
        private float fArticBoomLength;
        /// <summary>
        /// Offsets between the belt rotation point and the boom pivot: the _Z value is applied
        /// along X and the _Y value along Y in DrawMachine.
        /// </summary>
        private float fBoomOff_Y;
        private float fBoomOff_Z;

        /// <summary>
        /// Belts are held as several polygons, one inner array per polygon, which is why they are
        /// drawn with the jagged DrawPart overload.
        /// </summary>
        private Point[][] pBeltPoints;
        private float[][] fBeltLengths;
        private float[][] fBeltAngles;

        /// <summary>
        /// Each part keeps three parallel arrays: angles and lengths from
        /// getOriginalExcavatorArrays, plus the screen points that UpdateFigures recomputes from
        /// them around a pivot on every redraw.
        /// </summary>
        private Point[] pMachineGroundPoints;
        private float[] fMachineGroundLengths;
        private float[] fMachineGroundAngles;

        private Point[] pBodyPoints;
        private float[] fBodyLengths;
        private float[] fBodyAngles;

        private Point[] pSlewWheelPoints;
        private float[] fSlewWheelLengths;
        private float[] fSlewWheelAngles;

        private Point[] pArmPoints;
        private float[] fArmLengths;
        private float[] fArmAngles;

        private Point[] pBoomPoints;
        private float[] fBoomLengths;
        private float[] fBoomAngles;

        private Point[] pBucketPoints;
        private float[] fBucketLengths;
        private float[] fBucketAngles;

        /// <summary>
        /// These stay null for the normal and articulated-arm types, which never update or draw
        /// them.
        /// </summary>
        private Point[] pArticBoomPoints;
        private float[] fArticBoomLengths;
        private float[] fArticBoomAngles;
        
        /// <summary>
        /// Pivots that DrawMachine rebuilds from the current anchor on every redraw. These fields
        /// themselves are not written to the settings.
        /// </summary>
        private Point pArmRotationPoint;
        private Point pBucketRotationPoint;
        private Point pBoomRotationPoint;
        private Point pArticBoomRotationPoint;

        private Color ScreenBitmapBackGroundColor;

        /// <summary>
        /// Decides which point the arrows move and is set from a digging setting in
        /// SetCurrentExcavatorType. If that setting matches neither focus string, the field keeps
        /// its default 0, which is FocusBucketTip.
        /// </summary>
        private FocusSetting focusSettingEnum;

        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        private PictureBoxButton BackButton;

        /// <summary>
        /// Limits checked before each arrow move in rotation-point focus. The right and lower
        /// limits come from the screen resolution in the constructor; the upper and left limits are
        /// fixed pixel values.
        /// </summary>
        private int iDownWardStop;
        private int iRightStop;
        private int iUpWardStop = 50;
        private int iLeftStop = 300;
        /// <summary>
        /// Limits for the bucket point in bucket-tip focus. Only the right and lower ones are
        /// rescaled for the screen in the constructor.
        /// </summary>
        private int iUpWardStopFocusBucketTip = 50;
        private int iDownWardStopFocusBucketTip = 400;
        private int iRightStopFocusBucketTip = 500;
        private int iLeftStopFocusBucketTip = 200;
        /// <summary>
        /// Handed back to TwoDGraphicSettingsForm when Back is pressed.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Order matters here. mainMenuForm must be set before the screen-based limits are read and
        /// before AddControlsAndCreateObjects runs, because that method reads settings through it
        /// and draws the first frame.
        /// </summary>
        internal MoveMachineForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            // A rotation point may move right up to the screen width and down to the screen
            // height, for example X up to 1920 and Y up to 1080 on a 1920x1080 display.
            iRightStop = mainMenuForm.ComputerScreenResolution.Width;
            iDownWardStop = mainMenuForm.ComputerScreenResolution.Height;
            

            // The horizontal bucket limit is scaled with the true flag and the vertical one with
            // false; the same false flag is used for the step below and for the meter scale.
            iRightStopFocusBucketTip = SizeAndLocationClass.AdjustToScreenSize(iRightStopFocusBucketTip, true);
            iDownWardStopFocusBucketTip = SizeAndLocationClass.AdjustToScreenSize(iDownWardStopFocusBucketTip, false);

            topLevelDiggingModeEnum = topLevelDiggingModeIncoming;

            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            iNumberOfPixelsToMove = SizeAndLocationClass.AdjustToScreenSize(iNumberOfPixelsToMove, false);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Reads the machine type, then the focus string stored under shared digging settings index
        /// 4. That string is compared with the bucket-rotation-point focus string first and the
        /// bucket-tip string second, and the setting is read again for the second comparison. With
        /// no match, focusSettingEnum is left unchanged.
        /// </summary>
        private void SetCurrentExcavatorType()
        {
            currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);            
            if (mainMenuForm.ex.DigSet_ReturnStringValue(
                mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                4, out mainMenuForm.ex.sStringThatHasNoUse , out mainMenuForm.ex.bLengthMeasurement), 
                mainMenuForm.ex.bLengthMeasurement) == 
                mainMenuForm.ex.DiggingSettingsFocusExcavatorString) focusSettingEnum = FocusSetting.FocusExcavatorRotationPoint; 
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(
                mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                4, out mainMenuForm.ex.sStringThatHasNoUse , out mainMenuForm.ex.bLengthMeasurement), 
                mainMenuForm.ex.bLengthMeasurement) == 
                mainMenuForm.ex.DiggingSettingsFocusBucketString) focusSettingEnum = FocusSetting.FocusBucketTip;
        }

        /// <summary>
        /// Builds the window, buttons and pens, then reads the machine type, focus mode, dimensions
        /// and pixel scale. It fetches the part shapes and draws the first frame last, because
        /// DrawMachine needs all of these set.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();

                SetPensAndBrushes();
                SetCurrentExcavatorType();

                string mNamn = mainMenuForm.ex.GetCurrentExcavatorName;
                // A type outside the four listed cases reads no dimensions, so they stay 0.
                switch (currentExcavatorTypeEnum)
                {
                    case CurrentExcavatorType.ExcavatorWithArticArm:
                    case CurrentExcavatorType.NormalExcavator:
                        fBoomLength = mainMenuForm.ex.ReadBoomLength(mNamn, false, mainMenuForm);
                        fArmLength = mainMenuForm.ex.ReadArmLength(mNamn, false);
                        fBoomOff_Y = mainMenuForm.ex.ReadBoomOff_YLength(mNamn);
                        fBoomOff_Z = mainMenuForm.ex.ReadBoomOff_ZLength(mNamn);
                        break;
                    case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                    case CurrentExcavatorType.ExcavatorWithArticBoom:
                        fBoomLength = mainMenuForm.ex.ReadBoomLength(mNamn, false, mainMenuForm);
                        fArticBoomLength = mainMenuForm.ex.ReadArticBoomLength(mNamn, mainMenuForm);
                        fArmLength = mainMenuForm.ex.ReadArmLength(mNamn, false);
                        fBoomOff_Y = mainMenuForm.ex.ReadBoomOff_YLength(mNamn);
                        fBoomOff_Z = mainMenuForm.ex.ReadBoomOff_ZLength(mNamn);
                        break;
                }
                // Pixel scale: the integer stored under shared digging settings index 7 goes
                // through Return_Meter_From_All_MeasUnit_Before_Storage and then
                // AdjustToScreenSize with the false flag. The same stored setting therefore yields
                // a different scale on a different screen.
                fMeterEqualsPixels = SizeAndLocationClass.AdjustToScreenSize(
                    mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage((float)(mainMenuForm.ex.DigSet_ReturnIntValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                        7, out mainMenuForm.ex.sStringThatHasNoUse , out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement)))), 
                    false);
                // Created only after the type is known, since the type is passed in and decides
                // which part shapes are available.
                getOriginalExcavatorArrays = new GetOriginalExcavatorArrays(currentExcavatorTypeEnum, mainMenuForm); 

                // Point arrays are sized to match their angle arrays, because UpdateFigures fills
                // them through ref. The articulated-arm types share the allocation of the
                // matching boom type, so DrawMachine never meets a null array.
                switch (currentExcavatorTypeEnum)
                {
                    case CurrentExcavatorType.ExcavatorWithArticArm:
                    case CurrentExcavatorType.NormalExcavator:
                        // For the jagged belt arrays, GetLength(0) is the number of belt polygons,
                        // and each inner point array gets the length of its own angle array.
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
                        // The bucket shape is built with an extra value read for the current
                        // bucket through mainMenuForm.ex, passed as the third argument.
                        getOriginalExcavatorArrays.GetBucketValues(out fBucketAngles, out fBucketLengths, mainMenuForm.ex.ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(mainMenuForm.ex.ReadCurrentBucket()));
                        pBucketPoints = new Point[fBucketAngles.Length];
                        getOriginalExcavatorArrays.GetSlewWheelValues(out fSlewWheelAngles, out fSlewWheelLengths);
                        pSlewWheelPoints= new Point[fSlewWheelAngles.Length];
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
                // The first frame uses whatever anchor point getOriginalExcavatorArrays holds
                // right after construction.
                DrawMachine();
            }
            catch (OutOfMemoryException exc)
            {
                // On out-of-memory the user is told the memory in use, a full collection runs and
                // waits for finalizers, and the whole method runs again from the window settings
                // onward, creating buttons and pens anew.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exc.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws the current machine's mode text onto the bitmap at the form's location plus the
        /// tracking-label margins. DrawMachine calls it after the parts, so no part covers the
        /// text.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, 
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// The excavator and bucket use inner, middle and outer pens of widths 1, 2 and 3; the belt
        /// pens are derived from the pixel scale.
        /// </summary>
        private void SetPensAndBrushes()
        {
            BucketBrush = new SolidBrush(ColorDP.ExcavatorColor);
            ScreenBitmapBackGroundColor = ColorDP.ZalriViaWhite;
            ExcavatorBrush = new SolidBrush(ColorDP.ExcavatorColor);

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
            // Belt pens start at width 5, are scaled by fMeterEqualsPixels / 30 and rounded to
            // whole pixels: with a scale of 60, 5 * 60 / 30 gives a width of 10.
            InnerBeltPen.Width = (float)(int)System.Math.Round((double)InnerBeltPen.Width * fMeterEqualsPixels / 30);
            OuterBeltPen.Width = (float)(int)System.Math.Round((double)OuterBeltPen.Width * fMeterEqualsPixels / 30);
            MiddleBeltPen.Width = (float)(int)System.Math.Round((double)MiddleBeltPen.Width * fMeterEqualsPixels / 30);

            GroundBrush = new SolidBrush(ColorDP.ZalriViaBrown);
        }

        /// <summary>
        /// Rebuilds every pivot from the current anchor, turns each part's angles and lengths into
        /// screen points, and repaints the whole bitmap. Every arrow press that moves the anchor
        /// calls it again.
        /// </summary>
        private void DrawMachine()
        {
            switch (focusSettingEnum)
            {
                // Rotation-point focus keeps the belt rotation point fixed and builds the chain
                // outward: the boom pivot, then the extra boom pivot for articulated-boom types,
                // then the arm pivot, then the bucket pivot.
                case FocusSetting.FocusExcavatorRotationPoint:
                    switch (currentExcavatorTypeEnum)
                    {
                        case CurrentExcavatorType.ExcavatorWithArticArm:
                        case CurrentExcavatorType.NormalExcavator:
                            // Example: scale 20, BeltRotationPoint (800, 400), fBoomOff_Z 1 and
                            // fBoomOff_Y 0.5 give a boom pivot at (800 - 20, 400 - 10) = (780,
                            // 390).
                            pBoomRotationPoint = new Point(
                                - (int)System.Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.X,
                                - (int)System.Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.Y);
                                                        
                            // The boom is laid horizontally to the left and the arm straight down.
                            // With boom length 5 and arm length 3 at scale 20, the arm pivot is
                            // (680, 390) and the bucket pivot is (680, 450).
                            pArmRotationPoint = new Point(-(int)System.Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pBoomRotationPoint.X, pBoomRotationPoint.Y);
                            pBucketRotationPoint = new Point(pArmRotationPoint.X, (int)System.Math.Round(fArmLength * fMeterEqualsPixels, 0) + pArmRotationPoint.Y);

                            // Belt, ground, slew wheel and body turn about the belt rotation
                            // point; arm, bucket and boom each turn about their own pivot computed
                            // above.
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
                            // Same chain with the articulated boom inserted: its pivot lies one
                            // boom length left of the boom pivot, and the arm pivot lies one
                            // articulated-boom length further left.
                            pBoomRotationPoint = new Point(
                                -(int)System.Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.X,
                                -(int)System.Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + getOriginalExcavatorArrays.BeltRotationPoint.Y);
                            pArticBoomRotationPoint = new Point(
                                -(int)System.Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pBoomRotationPoint.X,
                                pBoomRotationPoint.Y);
                            pArmRotationPoint = new Point(
                                -(int)System.Math.Round(fArticBoomLength * fMeterEqualsPixels, 0) + pArticBoomRotationPoint.X,
                                pArticBoomRotationPoint.Y);
                            pBucketRotationPoint = new Point(
                                pArmRotationPoint.X,
                                (int)System.Math.Round(fArmLength * fMeterEqualsPixels, 0) + pArmRotationPoint.Y);
                            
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
                // Bucket-tip focus runs the chain the other way: the bucket point is fixed and
                // each pivot is found by stepping back toward the machine, ending at the belt
                // rotation point.
                case FocusSetting.FocusBucketTip:
                    switch (currentExcavatorTypeEnum)
                    {
                        case CurrentExcavatorType.ExcavatorWithArticArm:
                        case CurrentExcavatorType.NormalExcavator:
                            // Each step adds back the same rounded amount the other focus
                            // subtracts. With the numbers above, a bucket pivot of (680, 450)
                            // gives arm (680, 390), boom (780, 390) and belt point (800, 400), the
                            // same machine as before.
                            pBucketRotationPoint = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;
                            pArmRotationPoint = new Point(pBucketRotationPoint.X, -(int)System.Math.Round(fArmLength * fMeterEqualsPixels, 0) + pBucketRotationPoint.Y);
                            pBoomRotationPoint = new Point((int)System.Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pArmRotationPoint.X, pArmRotationPoint.Y);
                            // BeltRotationPoint is overwritten here, so after any redraw in this
                            // focus it follows the bucket point. Back saves only the bucket point
                            // in this focus.
                            getOriginalExcavatorArrays.BeltRotationPoint = new Point((int)System.Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + pBoomRotationPoint.X, (int)System.Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + pBoomRotationPoint.Y);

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
                            pBucketRotationPoint = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;
                            // Same reversed chain with the articulated-boom step between the arm
                            // pivot and the boom pivot.
                            pArmRotationPoint = new Point(pBucketRotationPoint.X, -(int)System.Math.Round(fArmLength * fMeterEqualsPixels, 0) + pBucketRotationPoint.Y);
                            pArticBoomRotationPoint = new Point((int)System.Math.Round(fArticBoomLength * fMeterEqualsPixels, 0) + pArmRotationPoint.X, pArmRotationPoint.Y);
                            pBoomRotationPoint = new Point((int)System.Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pArticBoomRotationPoint.X, pArticBoomRotationPoint.Y);
                            getOriginalExcavatorArrays.BeltRotationPoint = new Point((int)System.Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + pBoomRotationPoint.X, (int)System.Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + pBoomRotationPoint.Y);
                            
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

            // The bitmap is cleared and the stored background is stretched over its full size, so
            // each frame starts from the unchanged background and keeps no trace of the previous
            // machine position.
            Graphics_ZalriViaForm.Clear(ScreenBitmapBackGroundColor);
            Graphics_ZalriViaForm.DrawImage(
                mainMenuForm.UnDisturbed_BackGroundBitmap, 
                new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                GraphicsUnit.Pixel);
                        
            // Draw order sets the overlap: ground first, then arm, boom (and the articulated
            // boom), bucket, slew wheel, body and belts, each later part painted over earlier
            // ones. Normal and articulated-arm types draw the same parts; the articulated-boom
            // types add the extra boom section.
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
            // The label goes on last. Assigning the bitmap and calling Refresh shows the new frame
            // at once rather than at the next paint.
            LabelSettings();
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();            
        }

        /// <summary>
        /// Fills a quadrilateral from the first ground point across to the right screen edge at the
        /// second point's height, then down to the bottom edge. Points (300, 500) and (700, 500) on
        /// a 1920x1080 screen give corners (300, 500), (1920, 500), (1920, 1080) and (300, 1080).
        /// An empty array draws nothing.
        /// </summary>
        private void DrawGroundUnderMachine(Point[] DrawPoints)
        {
            if (DrawPoints.Length > 0)
            {
                Point[] pGroundUnderMachine = new Point[4];
                pGroundUnderMachine[0] = DrawPoints[0];
                pGroundUnderMachine[1] = new Point(mainMenuForm.ComputerScreenResolution.Width, DrawPoints[1].Y);
                pGroundUnderMachine[2] = new Point(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
                pGroundUnderMachine[3] = new Point(DrawPoints[0].X, mainMenuForm.ComputerScreenResolution.Height);
                Graphics_ZalriViaForm.FillPolygon(GroundBrush, pGroundUnderMachine);
            }
        }

        /// <summary>
        /// Draws one part as its outline with InnerPen, then the fill painted afterward, so the
        /// fill shows wherever the two overlap. Parts with fewer than two points are skipped.
        /// </summary>
        private void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[] PointsToDraw)
        {
            if (PointsToDraw.Length > 1)
            {
                Graphics_ZalriViaForm.DrawPolygon(InnerPen, PointsToDraw);
                Graphics_ZalriViaForm.FillPolygon(BrushToUse, PointsToDraw);
            }
        }

        /// <summary>
        /// Belt overload: draws each belt polygon in turn with the same brush and pens.
        /// </summary>
        private void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[][] PointsToDraw)
        {
            for (int i = 0; i < PointsToDraw.Length; i++) DrawPart(BrushToUse, InnerPen, MiddlePen, OuterPen, PointsToDraw[i]);
        }

        /// <summary>
        /// Creates the Back button and four arrow buttons with images and empty text, each placed
        /// by Rectangle_RegularButton_LeftBottom with the two numbers shown, and wires each to its
        /// handler; DisposeAndClose removes these handlers.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UpButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(
                this, 1, 3),
                CalriLio.PNGImageNamed.arrow_up_blue_128x128(),
                "");
            UpButton.Pressed += new EventHandler(UpButton_Pressed);

            LeftButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(
                this, 1, 4),
                CalriLio.PNGImageNamed.arrow_left_blue_128x128(),
                "");
            LeftButton.Pressed += new EventHandler(LeftButton_Pressed);

            RightButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(
                this, 2, 4),
                CalriLio.PNGImageNamed.arrow_right_blue_128x128(),
                "");
            RightButton.Pressed += new EventHandler(RightButton_Pressed);

            DownButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(
                this, 2, 3),
                CalriLio.PNGImageNamed.arrow_down_blue_128x128(),
                "");
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
        }

        /// <summary>
        /// Saves the anchor of the current focus and returns to TwoDGraphicSettingsForm. The form
        /// is disabled first so further presses cannot fire while it closes.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {            
            Enabled = false;
            switch (focusSettingEnum)
            {
                case FocusSetting.FocusExcavatorRotationPoint:
                    // In rotation-point focus the belt point is converted with DownSize and
                    // written under shared digging settings indexes 8 (X) and 9 (Y). The converted
                    // point also replaces the one held in memory.
                    getOriginalExcavatorArrays.BeltRotationPoint = SizeAndLocationClass.DownSize(getOriginalExcavatorArrays.BeltRotationPoint, true);
                    mainMenuForm.ex.DigSet_StoreIntValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                        8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement,
                        getOriginalExcavatorArrays.BeltRotationPoint.X);
                    mainMenuForm.ex.DigSet_StoreIntValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                        9, out mainMenuForm.ex.sStringThatHasNoUse , out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement,
                        getOriginalExcavatorArrays.BeltRotationPoint.Y);                    
                    break;
                case FocusSetting.FocusBucketTip:
                    // In bucket-tip focus only the bucket point is converted and saved, under
                    // indexes 11 (X) and 12 (Y).
                    getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket = SizeAndLocationClass.DownSize(getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket, true);
                    mainMenuForm.ex.DigSet_StoreIntValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                        11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement,
                        getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.X);
                    mainMenuForm.ex.DigSet_StoreIntValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                        12, out mainMenuForm.ex.sStringThatHasNoUse , out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement, 
                        getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.Y);
                    break;
            }

            (new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett) { Visible = true }).Activate();
            // Runs after the next form is made visible. It releases pens, brushes and buttons and
            // closes this form.
            DisposeAndClose();    
        }

        /// <summary>
        /// Each arrow handler moves the current anchor by one step only if the whole step stays
        /// within the limit; there is no partial move. With a step of 5 and X at 1918 against a
        /// limit of 1920, a right press does nothing. A successful move redraws the machine.
        /// </summary>
        private void RightButton_Pressed(object sender, EventArgs e)
        {
            switch (focusSettingEnum)
            {
                case FocusSetting.FocusExcavatorRotationPoint:
                    Point pPoint = getOriginalExcavatorArrays.BeltRotationPoint;
                    // The limit is inclusive: X may reach exactly iRightStop.
                    if (pPoint.X + iNumberOfPixelsToMove <= iRightStop)
                    {
                        getOriginalExcavatorArrays.BeltRotationPoint =
                            new Point(getOriginalExcavatorArrays.BeltRotationPoint.X + iNumberOfPixelsToMove,
                            getOriginalExcavatorArrays.BeltRotationPoint.Y);
                        DrawMachine();
                    }
                    break;
                case FocusSetting.FocusBucketTip:
                    Point pPoint1 = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;
                    // The bucket point is checked against its own screen-scaled right limit
                    // instead of the screen width.
                    if (pPoint1.X + iNumberOfPixelsToMove <= iRightStopFocusBucketTip)
                    {
                        getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket =
                            new Point(getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.X + iNumberOfPixelsToMove,
                            getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.Y);
                        DrawMachine();
                    }
                    break;
            }           
        }

        /// <summary>
        /// Screen Y grows downward, so moving up subtracts the step. The move is allowed while the
        /// new Y is at least the upper limit, which is 50 pixels in both focus modes.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            switch (focusSettingEnum)
            {
                case FocusSetting.FocusExcavatorRotationPoint:
                    if (iUpWardStop <= getOriginalExcavatorArrays.BeltRotationPoint.Y - iNumberOfPixelsToMove)
                    {
                        getOriginalExcavatorArrays.BeltRotationPoint =
                            new Point(getOriginalExcavatorArrays.BeltRotationPoint.X,
                            getOriginalExcavatorArrays.BeltRotationPoint.Y - iNumberOfPixelsToMove);
                        DrawMachine();
                    }
                    break;
                case FocusSetting.FocusBucketTip:
                    if (iUpWardStopFocusBucketTip <= getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.Y - iNumberOfPixelsToMove)
                    {
                        getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket =
                            new Point(getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.X,
                            getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.Y - iNumberOfPixelsToMove);
                        DrawMachine();
                    }
                    break;
            }            
        }

        /// <summary>
        /// Left moves stop at fixed X limits of 300 for the rotation point and 200 for the bucket
        /// point. With a step of 5 and X at 302, the press is rejected and the last 2 pixels stay
        /// unused.
        /// </summary>
        private void LeftButton_Pressed(object sender, EventArgs e)
        {
            switch (focusSettingEnum)
            {
                case FocusSetting.FocusExcavatorRotationPoint:
                    Point pPoint = getOriginalExcavatorArrays.BeltRotationPoint;
                    if (pPoint.X  - iNumberOfPixelsToMove >= iLeftStop)
                    {
                        getOriginalExcavatorArrays.BeltRotationPoint =
                            new Point(getOriginalExcavatorArrays.BeltRotationPoint.X - iNumberOfPixelsToMove,
                            getOriginalExcavatorArrays.BeltRotationPoint.Y);
                        DrawMachine();
                    }
                    break;
                case FocusSetting.FocusBucketTip:
                    Point pPoint1 = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;
                    if (pPoint1.X - iNumberOfPixelsToMove >=
                        iLeftStopFocusBucketTip)
                    {
                        getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket =
                            new Point(getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.X - iNumberOfPixelsToMove,
                            getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.Y);
                        DrawMachine();
                    }
                    break;
            }
        }

        /// <summary>
        /// Down moves are allowed while the new Y is at most the lower limit: the screen height for
        /// the rotation point, or the scaled bucket limit in bucket-tip focus.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            switch (focusSettingEnum)
            {
                case FocusSetting.FocusExcavatorRotationPoint:
                    if (iDownWardStop >= getOriginalExcavatorArrays.BeltRotationPoint.Y + iNumberOfPixelsToMove)
                    {
                        getOriginalExcavatorArrays.BeltRotationPoint =
                            new Point(getOriginalExcavatorArrays.BeltRotationPoint.X,
                            getOriginalExcavatorArrays.BeltRotationPoint.Y + iNumberOfPixelsToMove);
                        DrawMachine();
                    }
                    break;
                case FocusSetting.FocusBucketTip:
                    if (iDownWardStopFocusBucketTip >= getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.Y + iNumberOfPixelsToMove)
                    {
                        getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket =
                            new Point(getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.X,
                            getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.Y + iNumberOfPixelsToMove);
                        DrawMachine();
                    }
                    break;
            }            
        }

        /// <summary>
        /// Releases buttons, pens and brushes, detaches the button handlers and closes the form
        /// through UseFulDisposeMethods.CloseAndDispose. The null checks cover objects that were
        /// never created, for example when setup stopped before making them.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (RightButton != null) RightButton.Dispose();
            if (LeftButton != null) LeftButton.Dispose();
            if (DownButton != null) DownButton.Dispose();
            if (UpButton != null) UpButton.Dispose();

            if (ExcavatorBrush != null) ExcavatorBrush.Dispose();
            if (InnerExcavatorPen != null) InnerExcavatorPen.Dispose();
            if (OuterExcavatorPen != null) OuterExcavatorPen.Dispose();
            if (MiddleExcavatorPen != null) MiddleExcavatorPen.Dispose();
                        
            if (BucketBrush != null) BucketBrush.Dispose();
            if (InnerBucketPen != null) InnerBucketPen.Dispose();
            if (MiddleBucketPen != null) MiddleBucketPen.Dispose();
            if (OuterBucketPen != null) OuterBucketPen.Dispose();
                        
            if (BeltBrush != null) BeltBrush.Dispose();
            if (MiddleBeltPen != null) MiddleBeltPen.Dispose();
            if (InnerBeltPen != null) InnerBeltPen.Dispose();
            if (OuterBeltPen != null) OuterBeltPen.Dispose();

            if (GroundBrush != null) GroundBrush.Dispose();

            if (BackButton != null) BackButton.Dispose();
            // Removing with a new EventHandler works because delegates compare equal when they
            // wrap the same method on the same instance.
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (UpButton != null) UpButton.Pressed -= new EventHandler(UpButton_Pressed);
            if (LeftButton != null) LeftButton.Pressed -= new EventHandler(LeftButton_Pressed);
            if (RightButton != null) RightButton.Pressed -= new EventHandler(RightButton_Pressed);
            if (DownButton != null) DownButton.Pressed -= new EventHandler(DownButton_Pressed);

            if (RightButton != null) RightButton.Dispose();
            if (LeftButton != null) LeftButton.Dispose();
            if (DownButton != null) DownButton.Dispose();
            if (UpButton != null) UpButton.Dispose();

            if (ExcavatorBrush != null) ExcavatorBrush.Dispose();
            if (InnerExcavatorPen != null) InnerExcavatorPen.Dispose();
            if (OuterExcavatorPen != null) OuterExcavatorPen.Dispose();
            if (MiddleExcavatorPen != null) MiddleExcavatorPen.Dispose();

            if (BucketBrush != null) BucketBrush.Dispose();
            if (InnerBucketPen != null) InnerBucketPen.Dispose();
            if (MiddleBucketPen != null) MiddleBucketPen.Dispose();
            if (OuterBucketPen != null) OuterBucketPen.Dispose();

            if (BeltBrush != null) BeltBrush.Dispose();
            if (MiddleBeltPen != null) MiddleBeltPen.Dispose();
            if (InnerBeltPen != null) InnerBeltPen.Dispose();
            if (OuterBeltPen != null) OuterBeltPen.Dispose();

            if (GroundBrush != null) GroundBrush.Dispose();

            if (BackButton != null) BackButton.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }
                
        /// <summary>
        /// The two anchors the arrows can move. The values are explicit, and 0 (FocusBucketTip) is
        /// what an unassigned field of this type holds.
        /// </summary>
        private enum FocusSetting
        {
            FocusBucketTip=0,
            FocusExcavatorRotationPoint=1
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Releases the designer container only on explicit disposal, then lets the base form
        /// release its own resources.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MoveMachineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "MoveMachineForm";
            this.Text = "MoveMachineForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
