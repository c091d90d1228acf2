/*
 * Shows the current excavator drawn over the stored background picture and lets the user shift it
 * on screen in fixed pixel steps with four arrow buttons. A stored focus setting picks which
 * anchor the arrows move: the bucket rotation point or the belt rotation point, both kept on one
 * GetOriginalExcavatorArrays instance. Each press that passes its stop check changes that anchor
 * and calls DrawMachine. DrawMachine rebuilds the chain of joint positions from the anchor, turns
 * each part's angle and length arrays into screen points and repaints the form bitmap. The back
 * button scales the anchor down with SizeAndLocationClass.DownSize, stores its X and Y in the
 * shared digging settings, opens TwoDGraphicSettingsForm and closes this form.
 */
using ZalriVia;
using ZalriVia.DrawingClasses;
using ZalriVia.Presentation.Components;
using System;
using System.Drawing;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using System.Windows.Forms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    /// <summary>
    /// A form whose buttons, excavator data and pens are all built in the constructor through
    /// AddControlsAndCreateObjects. mainMenuForm must be set before that call, since nearly every
    /// step reads from it.
    /// </summary>
    public class MoveMachineForm: ZalriViaForm
    {
        /// <summary>
        /// Which anchor the arrow buttons move. FocusBucketTip moves the bucket rotation point and
        /// derives the rest of the machine from it. FocusExcavatorRotationPoint moves the belt
        /// rotation point and derives boom, arm and bucket backwards from it.
        /// </summary>
        private enum FocusSetting
        {
            FocusBucketTip,
            FocusExcavatorRotationPoint
        }
        /// <summary>
        /// Set by SetCurrentExcavatorType. If the stored focus string matches neither known value,
        /// the field keeps its default of zero, which is FocusBucketTip, the first enum member.
        /// </summary>
        private FocusSetting focusSettingEnum;

        /// <summary>
        /// Distance in pixels of one arrow press. The initial 5 is passed through
        /// AdjustToScreenSize in the constructor before any press can use it.
        /// </summary>
        int iNumberOfPixelsToMove = 5;
        /// <summary>
        /// Smallest Y the belt rotation point may reach when moving up. It is used as a raw pixel
        /// value with no screen adjustment.
        /// </summary>
        int iUpWardStop = 50;

        /// <summary>
        /// Largest Y for the belt rotation point. It is set to the screen height in the
        /// constructor, so the point moves down only while it stays within the screen height.
        /// </summary>
        int iDownWardStop;
        /// <summary>
        /// Smallest X for the belt rotation point, in raw pixels like iUpWardStop. iRightStop is
        /// set to the screen width in the constructor.
        /// </summary>
        int iLeftStop = 300;
        int iRightStop;

        /// <summary>
        /// Limits for the bucket rotation point in FocusBucketTip mode. The constructor scales the
        /// right and downward stops with AdjustToScreenSize, while the upward and left stops stay
        /// in raw pixels. Each check is inclusive, so a point may land exactly on a stop.
        /// </summary>
        int iUpWardStopFocusBucketTip = 50;
        int iDownWardStopFocusBucketTip = 400;
        int iRightStopFocusBucketTip = 500;
        int iLeftStopFocusBucketTip = 200;

        private PictureBoxButton RightButton;
        private PictureBoxButton LeftButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton UpButton;

        /// <summary>
        /// Holds the two movable anchors, BucketRotationPointWhenFocusBucket and BeltRotationPoint,
        /// and hands out each part's angle and length arrays. Arrow handlers, DrawMachine and the
        /// back button all read and write the anchors on this one instance.
        /// </summary>
        private GetOriginalExcavatorArrays getOriginalExcavatorArrays;

        private CurrentExcavatorType currentExcavatorTypeEnum;

        /// <summary>
        /// Brushes and pens are created in SetPensAndBrushes and released in DisposeAndClose.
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
        /// Pixels per meter for the drawing, computed in AddControlsAndCreateObjects. Every machine
        /// length and offset is multiplied by it and rounded to whole pixels.
        /// </summary>
        private float fMeterEqualsPixels;

        private SolidBrush GroundBrush;

        /// <summary>
        /// Part lengths read for the current machine. fArticBoomLength is read only for the two
        /// articulated-boom types and otherwise keeps its default of zero.
        /// </summary>
        private float fBoomLength;
        private float fArmLength;
        private float fArticBoomLength;

        /// <summary>
        /// Offset from the boom rotation point to the belt rotation point. DrawMachine applies
        /// fBoomOff_Z along the screen X axis and fBoomOff_Y along the screen Y axis.
        /// </summary>
        private float fBoomOff_Y;
        private float fBoomOff_Z;


        /// <summary>
        /// One point array per belt shape, each sized to its row in fBeltAngles. These are drawn by
        /// the jagged DrawPart overload.
        /// </summary>
        private Point[][] pBeltPoints;

        private float[][] fBeltLengths;
        private float[][] fBeltAngles;




        /// <summary>
        /// Outline under the machine. DrawGroundUnderMachine uses only its first two points to
        /// build the filled ground area.
        /// </summary>
        private Point[] pMachineGroundPoints;

        private float[] fMachineGroundLengths;
        private float[] fMachineGroundAngles;


        /// <summary>
        /// Each part follows the same pattern: an angle array, a length array, and a point array
        /// allocated to the angle count. UpdateFigures fills the point array around the part's
        /// rotation point on each redraw.
        /// </summary>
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
        /// Filled only for ExcavatorWithArticBoom and ExcavatorWithArticBoomAndArm. For the other
        /// types these stay null and are never passed to UpdateFigures or DrawPart.
        /// </summary>
        private Point[] pArticBoomPoints;

        private float[] fArticBoomLengths;
        private float[] fArticBoomAngles;

        

        /// <summary>
        /// Screen positions of the joints. DrawMachine recomputes them from the anchor chosen by
        /// the focus setting before every use.
        /// </summary>
        private Point pArmRotationPoint;
        private Point pBucketRotationPoint;
        private Point pBoomRotationPoint;
        private Point pArticBoomRotationPoint;


        /// <summary>
        /// Color the form bitmap is cleared to before the background image is drawn over it.
        /// </summary>
        private Color ScreenBitmapBackGroundColor;

        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        private PictureBoxButton BackButton;

        /// <summary>
        /// Passed back unchanged to TwoDGraphicSettingsForm when the back button is pressed.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here. mainMenuForm must be assigned before the stops are read from its
        /// screen resolution. The step size and stops must be final before
        /// AddControlsAndCreateObjects draws the first frame.
        /// </summary>
        public MoveMachineForm(MainMenuForm mainMenuFormIncoming,
            Possible_Projects_OneDTwoD topLevelDiggingModeIncoming,
            int iFirstSelectedIndexDiggSettIncoming) : base()
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            // The belt rotation point may move right and down as far as the screen width and
            // height. A 1920 by 1080 resolution gives iRightStop 1920 and iDownWardStop 1080.
            iRightStop = mainMenuForm.ComputerScreenResolution.Width;
            iDownWardStop = mainMenuForm.ComputerScreenResolution.Height;

            // Only the right and downward bucket stops are passed through AdjustToScreenSize, with
            // true for the horizontal value and false for the vertical one.
            iRightStopFocusBucketTip =
                SizeAndLocationClass.AdjustToScreenSize(iRightStopFocusBucketTip, true);
            iDownWardStopFocusBucketTip =
                SizeAndLocationClass.AdjustToScreenSize(iDownWardStopFocusBucketTip, false);

            topLevelDiggingModeEnum = 
                topLevelDiggingModeIncoming;

            iFirstSelectedIndexDiggSett = 
                iFirstSelectedIndexDiggSettIncoming;

            // The step is scaled with the false flag, as the downward stop is, and is then used
            // for moves along both axes.
            iNumberOfPixelsToMove =
                SizeAndLocationClass.AdjustToScreenSize(iNumberOfPixelsToMove, false);

            // Runs last because it needs mainMenuForm, the stops and the step already in place. It
            // also draws the first frame.
            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Reads the machine type and the stored focus area. When the first comparison fails, the
        /// focus string is read a second time for the other comparison, again through
        /// ReturnPath_SharedDiggingSettings.
        /// </summary>
        private void SetCurrentExcavatorType()
        {
            currentExcavatorTypeEnum =
                mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);

            // C# evaluates arguments left to right. So ReturnPath_SharedDiggingSettings sets
            // bLengthMeasurement through its out parameter before the same field is read as the
            // second argument of DigSet_ReturnStringValue.
            if (mainMenuForm.ex.DigSet_ReturnStringValue(
                    mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                        (int)Enums.DiggingSettingsFilesEnum.FocusArea,
                        out mainMenuForm.ex.sStringThatHasNoUse,
                        out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement) ==
                mainMenuForm.ex.DiggingSettingsFocusExcavatorString)
            {
                focusSettingEnum = FocusSetting.FocusExcavatorRotationPoint;
            }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(
                         mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                             (int)Enums.DiggingSettingsFilesEnum.FocusArea,
                             out mainMenuForm.ex.sStringThatHasNoUse,
                             out mainMenuForm.ex.bLengthMeasurement),
                         mainMenuForm.ex.bLengthMeasurement) ==
                     mainMenuForm.ex.DiggingSettingsFocusBucketString)
            {
                focusSettingEnum = FocusSetting.FocusBucketTip;
            }
        }


        /// <summary>
        /// Builds everything the form needs in a fixed order: window settings, buttons, pens and
        /// brushes, focus and machine type, part lengths, pixel scale, part arrays, and finally the
        /// first drawing. The lengths and the scale must exist before DrawMachine runs, since every
        /// joint position is derived from them.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Applies the shared window settings before any control is placed on the form.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                SetPensAndBrushes();

                // Must run before the type switches below, since both switches and DrawMachine
                // branch on currentExcavatorTypeEnum and focusSettingEnum.
                SetCurrentExcavatorType();
                string currentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;

                

                // The articulated-arm types read the lengths of the type without the articulated arm,
                // whose parts they are drawn with. The artic boom length is needed only
                // when an extra link sits between arm and boom.
                switch (currentExcavatorTypeEnum)
                {
                    case CurrentExcavatorType.ExcavatorWithArticArm:
                    case CurrentExcavatorType.NormalExcavator:

                        fBoomLength = mainMenuForm.ex.ReadBoomLength(currentExcavatorName, false, mainMenuForm);
                        fArmLength = mainMenuForm.ex.ReadArmLength(currentExcavatorName, false);

                        fBoomOff_Y = mainMenuForm.ex.ReadBoomOff_YLength(currentExcavatorName);

                        fBoomOff_Z = mainMenuForm.ex.ReadBoomOff_ZLength(currentExcavatorName);

                        break;
                    case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                    case CurrentExcavatorType.ExcavatorWithArticBoom:

                        fBoomLength =
                            mainMenuForm.ex.ReadBoomLength(currentExcavatorName, false, mainMenuForm);

                        fArticBoomLength =
                            mainMenuForm.ex.ReadArticBoomLength(currentExcavatorName, mainMenuForm);

                        fArmLength = mainMenuForm.ex.ReadArmLength(currentExcavatorName, false);

                        fBoomOff_Y =
                            mainMenuForm.ex.ReadBoomOff_YLength(currentExcavatorName);

                        fBoomOff_Z =
                            mainMenuForm.ex.ReadBoomOff_ZLength(currentExcavatorName);

                        break;
                }


                // The integer from the graphic display settings passes twice through
                // Return_Meter_From_All_MeasUnit_Before_Storage and then through
                // AdjustToScreenSize with the false flag, giving the pixels-per-meter factor. The
                // left-to-right argument order again sets bLengthMeasurement before it is read.
                fMeterEqualsPixels =
                    SizeAndLocationClass.
                        AdjustToScreenSize(
                            mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(
                                mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(
                                    mainMenuForm.ex.
                                        DigSet_ReturnIntValue(
                                            mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                                                (int)DiggingSettingsFilesEnum.GraphicDisplayParams,
                                                out mainMenuForm.ex.sStringThatHasNoUse,
                                                out mainMenuForm.ex.bLengthMeasurement),
                                            mainMenuForm.ex.bLengthMeasurement))),
                            false);

                // Created only once the type is known, because the constructor receives
                // currentExcavatorTypeEnum. The arrays it hands out below belong to that type.
                getOriginalExcavatorArrays = 
                    new GetOriginalExcavatorArrays(currentExcavatorTypeEnum, mainMenuForm);

                // For each part, the out calls fill the angle and length arrays, then a point
                // array of matching size is allocated as the target for UpdateFigures. The two
                // branches differ only in that the articulated-boom types also fetch the artic
                // boom arrays.
                switch (currentExcavatorTypeEnum)
                {
                    case CurrentExcavatorType.ExcavatorWithArticArm:
                    case CurrentExcavatorType.NormalExcavator:

                        getOriginalExcavatorArrays.
                            GetBeltValues(out fBeltAngles, out fBeltLengths);
                        // The belt is jagged: one inner point array per row of fBeltAngles, each
                        // as long as that row. A belt made of three shapes therefore gets three
                        // separate point arrays.
                        pBeltPoints =
                            new Point[fBeltAngles.GetLength(0)][];
                        for (int i = 0; i < pBeltPoints.GetLength(0); i++)
                        {
                            pBeltPoints[i] =
                                new Point[fBeltAngles[i].Length];
                        }



                        getOriginalExcavatorArrays.
                            GetMachineGroundValues(out fMachineGroundAngles,
                                out fMachineGroundLengths);
                        pMachineGroundPoints =
                            new Point[fMachineGroundAngles.Length];



                        getOriginalExcavatorArrays.
                            GetArmValues(out fArmAngles, out fArmLengths);
                        pArmPoints =
                            new Point[fArmAngles.Length];



                        getOriginalExcavatorArrays.
                            GetBoomValues(out fBoomAngles, out fBoomLengths);
                        pBoomPoints =
                            new Point[fBoomAngles.Length];



                        // The bucket outline depends on the current bucket, whose calibration
                        // offset is read and passed in here.
                        getOriginalExcavatorArrays.
                            GetBucketValues(out fBucketAngles, out fBucketLengths, 
                                mainMenuForm.ex.ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(
                                    mainMenuForm.ex.ReadCurrentBucket()));
                        pBucketPoints =
                            new Point[fBucketAngles.Length];


                        getOriginalExcavatorArrays.
                            GetSlewWheelValues(out fSlewWheelAngles, out fSlewWheelLengths);
                        pSlewWheelPoints =
                            new Point[fSlewWheelAngles.Length];



                        getOriginalExcavatorArrays.
                            GetBodyValues(out fBodyAngles, out fBodyLengths);
                        pBodyPoints =
                            new Point[fBodyAngles.Length];

                        break;

                    case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                    case CurrentExcavatorType.ExcavatorWithArticBoom:

                        getOriginalExcavatorArrays.
                            GetBeltValues(out fBeltAngles, out fBeltLengths);
                        pBeltPoints =
                            new Point[fBeltAngles.GetLength(0)][];
                        for (int i = 0; i < pBeltPoints.GetLength(0); i++)
                        {
                            pBeltPoints[i] =
                                new Point[fBeltAngles[i].Length];
                        }



                        getOriginalExcavatorArrays.
                            GetMachineGroundValues(out fMachineGroundAngles,
                                out fMachineGroundLengths);
                        pMachineGroundPoints =
                            new Point[fMachineGroundAngles.Length];



                        getOriginalExcavatorArrays.
                            GetArmValues(out fArmAngles, out fArmLengths);
                        pArmPoints =
                            new Point[fArmAngles.Length];



                        getOriginalExcavatorArrays.
                            GetBoomValues(out fBoomAngles, out fBoomLengths);
                        pBoomPoints =
                            new Point[fBoomAngles.Length];



                        getOriginalExcavatorArrays.
                            GetBucketValues(out fBucketAngles, out fBucketLengths,
                                mainMenuForm.ex.ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(
                                    mainMenuForm.ex.ReadCurrentBucket()));
                        pBucketPoints =
                            new Point[fBucketAngles.Length];

                        getOriginalExcavatorArrays.
                            GetSlewWheelValues(out fSlewWheelAngles, out fSlewWheelLengths);
                        pSlewWheelPoints =
                            new Point[fSlewWheelAngles.Length];



                        getOriginalExcavatorArrays.
                            GetBodyValues(out fBodyAngles, out fBodyLengths);
                        pBodyPoints =
                            new Point[fBodyAngles.Length];

                        // pArticBoomPoints is sized from the lengths array, while the other parts
                        // are sized from their angle arrays.
                        getOriginalExcavatorArrays.
                            GetArticBoomValues(out fArticBoomAngles, out fArticBoomLengths);
                        pArticBoomPoints =
                            new Point[fArticBoomLengths.Length];

                        break;
                }

                // Draws the first frame, so the form opens with the machine already shown at the
                // stored anchor.
                DrawMachine();
            }
            catch (OutOfMemoryException exception)
            {
                // On OutOfMemoryException, two message boxes report the error and the current
                // total memory. A full collection then runs and waits for finalizers before the
                // whole setup is tried again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                GC.Collect();
                GC.WaitForPendingFinalizers();

                exception.ToString();

                // The retry starts from the top, so ButtonSettings and SetPensAndBrushes create
                // new buttons, pens and brushes again. Each repeat of the exception calls the
                // method once more.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Writes the mode and current machine text onto the form bitmap, offset from the form's
        /// location by the tracking label distances.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Builds the drawing tools used by DrawPart and DrawGroundUnderMachine. Excavator and
        /// bucket share one fill color and the same three pen colors; the belt pens start black and
        /// 5 wide.
        /// </summary>
        private void SetPensAndBrushes()
        {
            BucketBrush = new SolidBrush(ColorDP.ExcavatorColor);
            ScreenBitmapBackGroundColor = ColorDP.ZalriViaWhite;
            ExcavatorBrush = new SolidBrush(ColorDP.ExcavatorColor);

            InnerExcavatorPen = new Pen(Color.FromArgb(227, 147, 0), 1.0f);
            MiddleExcavatorPen = new Pen(Color.FromArgb(181, 117, 0), 2.0f);
            OuterExcavatorPen = new Pen(Color.FromArgb(51, 33, 0), 3.0f);



            InnerBucketPen = new Pen(Color.FromArgb(227, 147, 0), 1.0f);
            OuterBucketPen = new Pen(Color.FromArgb(51, 33, 0), 3.0f);
            MiddleBucketPen = new Pen(Color.FromArgb(181, 117, 0), 2.0f);


            BeltBrush = new SolidBrush(ColorDP.ExcavatorColor);

            InnerBeltPen = new Pen(Color.Black, 5.0f);
            OuterBeltPen = new Pen(Color.Black, 5.0f);
            MiddleBeltPen = new Pen(Color.Black, 5.0f);

            // Each belt pen width becomes Math.Round(5 × fMeterEqualsPixels / 30), cast to int.
            // With 60 pixels per meter that is 10. With 45 it is Math.Round(7.5), which gives 8.
            InnerBeltPen.Width = (int)
                (Math.Round((double)InnerBeltPen.Width * fMeterEqualsPixels / 30.0));
            OuterBeltPen.Width = (int)
                (Math.Round((double)OuterBeltPen.Width * fMeterEqualsPixels / 30.0));
            MiddleBeltPen.Width = (int)
                (Math.Round((double)MiddleBeltPen.Width * fMeterEqualsPixels / 30.0));


            GroundBrush = new SolidBrush(ColorDP.ZalriViaBrown);
        }

        /// <summary>
        /// Rebuilds all joint positions from the anchor chosen by the focus setting, recomputes
        /// every part's points, then repaints the whole form bitmap from the background up. Each
        /// arrow press that moves the anchor ends here.
        /// </summary>
        private void DrawMachine()
        {
            switch (focusSettingEnum)
            {
                case FocusSetting.FocusBucketTip:

                    switch (currentExcavatorTypeEnum)
                    {
                        case CurrentExcavatorType.ExcavatorWithArticArm:
                        case CurrentExcavatorType.NormalExcavator:

                            // Bucket focus: the chain starts at the stored bucket rotation point
                            // and works toward the belt.
                            pBucketRotationPoint = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;

                            // The arm rotation point sits straight above the bucket point by the
                            // arm length. With the bucket point at (300, 400), an arm of 2.5 and
                            // 40 pixels per meter, it is (300, 300).
                            pArmRotationPoint = new Point(
                                pBucketRotationPoint.X,
                                -(int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pBucketRotationPoint.Y);

                            // The boom rotation point lies to the right by the boom length. A boom
                            // of 5 at 40 pixels per meter moves it 200, to (500, 300).
                            pBoomRotationPoint = new Point(
                                (int)Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pArmRotationPoint.X,
                                pArmRotationPoint.Y);

                            // This overwrites the shared BeltRotationPoint on every redraw in this
                            // mode. With offsets Z 1 and Y 1.5 at 40 pixels per meter, the example
                            // gives (540, 360). In this mode the back button stores only the
                            // bucket point.
                            getOriginalExcavatorArrays.BeltRotationPoint = new Point(
                                (int)Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + pBoomRotationPoint.X,
                                (int)Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + pBoomRotationPoint.Y);

                            // Belt, ground, slew wheel and body all turn around the belt rotation
                            // point, while arm, bucket and boom each turn around their own joint.
                            UpdateExcavatorArrays.UpdateFigures(fBeltAngles, fBeltLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint, ref pBeltPoints);

                            UpdateExcavatorArrays.UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint, ref pMachineGroundPoints);

                            UpdateExcavatorArrays.UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);

                            UpdateExcavatorArrays.UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);

                            UpdateExcavatorArrays.UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);

                            UpdateExcavatorArrays.UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint, ref pSlewWheelPoints);

                            UpdateExcavatorArrays.UpdateFigures(fBodyAngles, fBodyLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint, ref pBodyPoints);

                            break;
                        case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                        case CurrentExcavatorType.ExcavatorWithArticBoom:

                            pBucketRotationPoint = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;

                            pArmRotationPoint = new Point(
                                pBucketRotationPoint.X,
                                -(int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pBucketRotationPoint.Y);

                            // With an articulated boom, the extra link is placed between arm and
                            // boom. The boom rotation point is therefore shifted right by the
                            // artic boom length plus the boom length.
                            pArticBoomRotationPoint =
                                new Point(
                                    (int)Math.Round(fArticBoomLength * fMeterEqualsPixels, 0) + pArmRotationPoint.X,
                                    pArmRotationPoint.Y);

                            pBoomRotationPoint = new Point(
                                (int)Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pArticBoomRotationPoint.X,
                                pArticBoomRotationPoint.Y);

                            getOriginalExcavatorArrays.BeltRotationPoint = new Point(
                                (int)Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + pBoomRotationPoint.X,
                                (int)Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + pBoomRotationPoint.Y);

                            UpdateExcavatorArrays.UpdateFigures(fBeltAngles, fBeltLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint, ref pBeltPoints);

                            UpdateExcavatorArrays.UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint, ref pMachineGroundPoints);

                            UpdateExcavatorArrays.UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);

                            UpdateExcavatorArrays.UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);

                            UpdateExcavatorArrays.UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);

                            UpdateExcavatorArrays.UpdateFigures(
                                fArticBoomAngles, fArticBoomLengths, pArticBoomRotationPoint, ref pArticBoomPoints);

                            UpdateExcavatorArrays.UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint, ref pSlewWheelPoints);

                            UpdateExcavatorArrays.UpdateFigures(fBodyAngles, fBodyLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint, ref pBodyPoints);

                            break;
                    }

                    break;
                case FocusSetting.FocusExcavatorRotationPoint:

                    switch (currentExcavatorTypeEnum)
                    {
                        case CurrentExcavatorType.ExcavatorWithArticArm:
                        case CurrentExcavatorType.NormalExcavator:

                            // Rotation-point focus runs the same chain backwards from the stored
                            // belt point: subtract the offsets, then the boom length. Each term is
                            // rounded as in the bucket branch, so from belt point (540, 360) the
                            // example values give boom (500, 300), arm (300, 300) and bucket (300,
                            // 400) again.
                            pBoomRotationPoint = new Point(
                                -(int)Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) +
                                getOriginalExcavatorArrays.BeltRotationPoint.X,
                                -(int)Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) +
                                getOriginalExcavatorArrays.BeltRotationPoint.Y);

                            pArmRotationPoint = new Point(
                                -(int)Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pBoomRotationPoint.X,
                                pBoomRotationPoint.Y);

                            // The bucket rotation point lies below the arm joint by the arm
                            // length, the reverse of the bucket-focus step.
                            pBucketRotationPoint = new Point(
                                pArmRotationPoint.X,
                                (int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pArmRotationPoint.Y);


                            UpdateExcavatorArrays.UpdateFigures(fBeltAngles, fBeltLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint,
                                    ref pBeltPoints);

                            UpdateExcavatorArrays.UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint,
                                    ref pMachineGroundPoints);

                            UpdateExcavatorArrays.UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint,
                                    ref pArmPoints);

                            UpdateExcavatorArrays.UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint,
                                    ref pBucketPoints);

                            UpdateExcavatorArrays.UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, 
                                    ref pBoomPoints);

                            UpdateExcavatorArrays.UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint,
                                    ref pSlewWheelPoints);

                            UpdateExcavatorArrays.UpdateFigures(fBodyAngles, fBodyLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint,
                                    ref pBodyPoints);

                            break;
                        case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                        case CurrentExcavatorType.ExcavatorWithArticBoom:

                            pBoomRotationPoint = new Point(
                                -(int)Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) +
                                getOriginalExcavatorArrays.BeltRotationPoint.X,
                                -(int)Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) +
                                getOriginalExcavatorArrays.BeltRotationPoint.Y);

                            // Going backwards, the artic boom joint comes first, one boom length
                            // left of the boom joint. The arm joint lies one artic boom length
                            // further left.
                            pArticBoomRotationPoint = new Point(
                                -(int)Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pBoomRotationPoint.X,
                                pBoomRotationPoint.Y);

                            pArmRotationPoint = new Point(
                                -(int)Math.Round(fArticBoomLength * fMeterEqualsPixels, 0) + pArticBoomRotationPoint.X,
                                pArticBoomRotationPoint.Y);

                            pBucketRotationPoint = new Point(
                                pArmRotationPoint.X,
                                (int)Math.Round(fArmLength * fMeterEqualsPixels, 0) + pArmRotationPoint.Y);


                            UpdateExcavatorArrays.UpdateFigures(fBeltAngles, fBeltLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint,
                                    ref pBeltPoints);

                            UpdateExcavatorArrays.UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint,
                                    ref pMachineGroundPoints);

                            UpdateExcavatorArrays.UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint,
                                    ref pArmPoints);

                            UpdateExcavatorArrays.UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint,
                                    ref pBucketPoints);

                            UpdateExcavatorArrays.UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint,
                                    ref pBoomPoints);

                            UpdateExcavatorArrays.UpdateFigures(
                                fArticBoomAngles, fArticBoomLengths, pArticBoomRotationPoint, ref pArticBoomPoints);

                            UpdateExcavatorArrays.UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint,
                                    ref pSlewWheelPoints);

                            UpdateExcavatorArrays.UpdateFigures(fBodyAngles, fBodyLengths, 
                                getOriginalExcavatorArrays.BeltRotationPoint,
                                    ref pBodyPoints);

                            break;
                    }

                    break;
            }


            // The bitmap is cleared and the stored background image is stretched over its full
            // size, so nothing of the previous frame remains before the parts are drawn.
            Graphics_ZalriViaForm.Clear(ScreenBitmapBackGroundColor);

            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
            new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
            GraphicsUnit.Pixel);

            // Parts are painted in list order, each over the ones before it: ground first, then
            // arm, boom parts, bucket, slew wheel and body, with the belt last on top.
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
                // ExcavatorWithArticArm draws the same parts as NormalExcavator; no artic boom
                // outline is drawn for it.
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




            // The label is drawn after the machine, so the text stays above it.
            LabelSettings();



            // Assigning the bitmap and calling Refresh makes the picture box repaint at once.
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Fills the area under the machine out to the right edge and bottom of the screen. An
        /// empty array draws nothing; any other array needs at least two points, since the second
        /// point's Y is read.
        /// </summary>
        private void DrawGroundUnderMachine(Point[] DrawPoints)
        {
            if (DrawPoints.Length != 0)
            {
                Point[] MachinePoints = new Point[4];

                MachinePoints[0] = DrawPoints[0];
                // Example: ground points (400, 500) and (600, 505) on a 1920 by 1080 screen give
                // the polygon (400, 500), (1920, 505), (1920, 1080), (400, 1080).
                MachinePoints[1] = new Point(mainMenuForm.ComputerScreenResolution.Width, DrawPoints[1].Y);
                MachinePoints[2] = new Point(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
                MachinePoints[3] = new Point(DrawPoints[0].X, mainMenuForm.ComputerScreenResolution.Height);

                Graphics_ZalriViaForm.FillPolygon(GroundBrush, MachinePoints);
            }
        }

        /// <summary>
        /// Draws one part as a closed polygon. Arrays with zero or one point are skipped.
        /// </summary>
        private void DrawPart(SolidBrush BrushToUse, Pen InnerPen, 
            Pen MiddlePen, Pen OuterPen, Point[] PointsToDraw)
        {
            if (PointsToDraw.Length > 1)
            {
                // The outline comes first and the fill second, so the fill paints over the part of
                // the outline that lies inside the shape.
                Graphics_ZalriViaForm.DrawPolygon(InnerPen, PointsToDraw);
                Graphics_ZalriViaForm.FillPolygon(BrushToUse, PointsToDraw);
            }
        }

        /// <summary>
        /// Draws each shape of a jagged array, as the belt uses, by passing every inner array to
        /// the single-array overload. That overload applies its own skip rule to each shape.
        /// </summary>
        private void DrawPart(SolidBrush BrushToUse, Pen InnerPen, 
            Pen MiddlePen, Pen OuterPen, Point[][] PointsToDraw)
        {
            for (int i = 0; i < PointsToDraw.Length; i++)
            {
                DrawPart(BrushToUse, InnerPen, MiddlePen, OuterPen, PointsToDraw[i]);
            }
        }

        /// <summary>
        /// Creates the back button and the four arrow buttons and hooks their Pressed events;
        /// DisposeAndClose detaches the same five handlers. Up and down share the second position
        /// argument 3, and left and right share 4.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            UpButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 3),
                ImageFileRetriever.arrow_up_blue_128x128(), "");
            UpButton.Pressed += UpButton_Pressed;

            LeftButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 1, 4),
                ImageFileRetriever.arrow_left_blue_128x128(), "");
            LeftButton.Pressed += LeftButton_Pressed;
            
            RightButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 4),
                ImageFileRetriever.arrow_right_blue_128x128(), "");
            RightButton.Pressed += RightButton_Pressed;
            
            DownButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 3),
                ImageFileRetriever.arrow_down_blue_128x128(), "");
            DownButton.Pressed += DownButton_Pressed;
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first keeps further presses from moving or storing the anchor
            // while the next form is built.
            Enabled = false;

            switch (focusSettingEnum)
            {
                case FocusSetting.FocusBucketTip:

                    // Only the anchor of the current focus is scaled down and stored. DownSize
                    // replaces the field itself, so from here on the in-memory point holds the
                    // scaled-down values.
                    getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket =
                        SizeAndLocationClass.DownSize(getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket, true);

                    // X and Y go to two separate settings files. As elsewhere, the out argument
                    // sets bLengthMeasurement before the next argument reads it.
                    mainMenuForm.ex.DigSet_StoreIntValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)DiggingSettingsFilesEnum.PositionOf_BucketRotationPoint,
                            out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement, getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.X);
                    mainMenuForm.ex.DigSet_StoreIntValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)DiggingSettingsFilesEnum.PositionOf_BucketRotationPoint_Y,
                            out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement, getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.Y);

                    break;
                case FocusSetting.FocusExcavatorRotationPoint:

                    getOriginalExcavatorArrays.BeltRotationPoint =
                        SizeAndLocationClass.DownSize(getOriginalExcavatorArrays.BeltRotationPoint, true);

                    mainMenuForm.ex.DigSet_StoreIntValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)DiggingSettingsFilesEnum.PositionOf_ExcavatorRotationPoint,
                            out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement, getOriginalExcavatorArrays.BeltRotationPoint.X);
                    mainMenuForm.ex.DigSet_StoreIntValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)DiggingSettingsFilesEnum.PositionOf_ExcavatorRotationPoint_Y,
                            out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement, getOriginalExcavatorArrays.BeltRotationPoint.Y);

                    break;
            }



            // The next form is created visible and activated before this one is disposed, so a
            // window stays on screen throughout.
            TwoDGraphicSettingsForm TempForm = new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett)
            {
                Visible = true
            };
            TempForm.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Moves the active anchor one step right if the new X stays at or below the stop for the
        /// current focus. The form is redrawn only after a move.
        /// </summary>
        private void RightButton_Pressed(object sender, EventArgs e)
        {
            switch (focusSettingEnum)
            {
                case FocusSetting.FocusBucketTip:

                    // With a step of 5 and a stop of 500, X 495 moves to 500. X 497 would give
                    // 502, so that press is ignored.
                    if (getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.X + iNumberOfPixelsToMove 
                        <= iRightStopFocusBucketTip)
                    {
                        getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket =
                            new Point
                            (
                                getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.X + iNumberOfPixelsToMove,
                                getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.Y
                            );

                        DrawMachine();
                    }

                    break;
                case FocusSetting.FocusExcavatorRotationPoint:

                    // Here the stop is iRightStop, the screen width set in the constructor.
                    if (getOriginalExcavatorArrays.BeltRotationPoint.X + iNumberOfPixelsToMove <= iRightStop)
                    {
                        getOriginalExcavatorArrays.BeltRotationPoint =
                            new Point(
                                getOriginalExcavatorArrays.BeltRotationPoint.X + iNumberOfPixelsToMove,
                                getOriginalExcavatorArrays.BeltRotationPoint.Y);

                        DrawMachine();
                    }

                    break;
            }
        }

        /// <summary>
        /// Moving up lowers Y, since screen Y grows downward. The move is taken only if the new Y
        /// is still at or above the upward stop.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            switch (focusSettingEnum)
            {
                case FocusSetting.FocusBucketTip:

                    // With the bucket stop 50 and a step of 5, Y 55 moves to 50. Y 52 stays put,
                    // because 47 is below the stop.
                    if (iUpWardStopFocusBucketTip <= getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.Y 
                        - iNumberOfPixelsToMove)
                    {
                        getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket =
                            new Point(
                                getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.X,
                                getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.Y - iNumberOfPixelsToMove);

                        DrawMachine();
                    }

                    break;
                case FocusSetting.FocusExcavatorRotationPoint:

                    if (iUpWardStop <= getOriginalExcavatorArrays.BeltRotationPoint.Y - iNumberOfPixelsToMove)
                    {
                        getOriginalExcavatorArrays.BeltRotationPoint =
                            new Point(
                                getOriginalExcavatorArrays.BeltRotationPoint.X,
                                getOriginalExcavatorArrays.BeltRotationPoint.Y - iNumberOfPixelsToMove);

                        DrawMachine();
                    }

                    break;
            }
        }

        /// <summary>
        /// Moves the anchor one step left while the new X stays at or above the left stop of the
        /// current focus.
        /// </summary>
        private void LeftButton_Pressed(object sender, EventArgs e)
        {
            switch (focusSettingEnum)
            {
                case FocusSetting.FocusBucketTip:

                    if (getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.X - iNumberOfPixelsToMove 
                        >= iLeftStopFocusBucketTip)
                    {
                        getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket =
                            new Point(
                                getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.X - iNumberOfPixelsToMove,
                                getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.Y);

                        DrawMachine();
                    }

                    break;
                case FocusSetting.FocusExcavatorRotationPoint:

                    // iLeftStop is 300 raw pixels, so these presses never move the belt rotation
                    // point to an X below 300.
                    if (getOriginalExcavatorArrays.BeltRotationPoint.X - iNumberOfPixelsToMove >= iLeftStop)
                    {
                        getOriginalExcavatorArrays.BeltRotationPoint =
                            new Point(getOriginalExcavatorArrays.BeltRotationPoint.X - iNumberOfPixelsToMove,
                                getOriginalExcavatorArrays.BeltRotationPoint.Y);

                        DrawMachine();
                    }

                    break;
            }
        }

        /// <summary>
        /// Moves the anchor one step down, raising Y, while the new Y stays at or below the
        /// downward stop of the current focus.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            switch (focusSettingEnum)
            {
                case FocusSetting.FocusBucketTip:

                    if (iDownWardStopFocusBucketTip
                        >= getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.Y + iNumberOfPixelsToMove)
                    {
                        getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket =
                            new Point(
                                getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.X,
                                getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket.Y + iNumberOfPixelsToMove);

                        DrawMachine();
                    }

                    break;
                case FocusSetting.FocusExcavatorRotationPoint:

                    // iDownWardStop is the screen height, so the belt point's Y may reach that
                    // height itself.
                    if (iDownWardStop >= getOriginalExcavatorArrays.BeltRotationPoint.Y + iNumberOfPixelsToMove)
                    {
                        getOriginalExcavatorArrays.BeltRotationPoint =
                            new Point(
                                getOriginalExcavatorArrays.BeltRotationPoint.X,
                                getOriginalExcavatorArrays.BeltRotationPoint.Y + iNumberOfPixelsToMove);

                        DrawMachine();
                    }

                    break;
            }
        }

        /// <summary>
        /// Releases the buttons, pens and brushes, detaches the button handlers and closes the form
        /// through UseFulDisposeMethods.CloseAndDispose. Each release is guarded by a null check,
        /// so fields never created are skipped.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (RightButton != null) {  RightButton.Dispose(); }
            if (LeftButton != null) { LeftButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (UpButton != null) { UpButton.Dispose(); }
            if (ExcavatorBrush != null) { ExcavatorBrush.Dispose(); }
            if (InnerExcavatorPen != null) { InnerExcavatorPen.Dispose(); }
            if (OuterExcavatorPen != null) { OuterExcavatorPen.Dispose(); }
            if (MiddleExcavatorPen != null) { MiddleExcavatorPen.Dispose(); }
            if (BucketBrush != null) { BucketBrush.Dispose(); }
            if (InnerBucketPen != null) { InnerBucketPen.Dispose(); }
            if (MiddleBucketPen != null) { MiddleBucketPen.Dispose(); }
            if (OuterBucketPen != null) { OuterBucketPen.Dispose(); }
            if (BeltBrush != null) { BeltBrush.Dispose(); }
            if (MiddleBeltPen != null) { MiddleBeltPen.Dispose(); }
            if (InnerBeltPen != null) { InnerBeltPen.Dispose(); }
            if (OuterBeltPen != null) { OuterBeltPen.Dispose(); }
            if (GroundBrush != null) { GroundBrush.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            // Detaches the five Pressed handlers attached in ButtonSettings.
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (UpButton != null)
            {
                UpButton.Pressed -= UpButton_Pressed;
            }

            if (LeftButton != null)
            {
                LeftButton.Pressed -= LeftButton_Pressed;
            }

            if (RightButton != null)
            {
                RightButton.Pressed -= RightButton_Pressed;
            }

            if (DownButton != null)
            {
                DownButton.Pressed -= DownButton_Pressed;
            }

            // The same disposals run a second time, after the handlers are detached.
            if (RightButton != null) { RightButton.Dispose(); }
            if (LeftButton != null) { LeftButton.Dispose(); }
            if (DownButton != null) { DownButton.Dispose(); }
            if (UpButton != null) { UpButton.Dispose(); }
            if (ExcavatorBrush != null) { ExcavatorBrush.Dispose(); }
            if (InnerExcavatorPen != null) { InnerExcavatorPen.Dispose(); }
            if (OuterExcavatorPen != null) { OuterExcavatorPen.Dispose(); }
            if (MiddleExcavatorPen != null) { MiddleExcavatorPen.Dispose(); }
            if (BucketBrush != null) { BucketBrush.Dispose(); }
            if (InnerBucketPen != null) { InnerBucketPen.Dispose(); }
            if (MiddleBucketPen != null) { MiddleBucketPen.Dispose(); }
            if (OuterBucketPen != null) { OuterBucketPen.Dispose(); }
            if (BeltBrush != null) { BeltBrush.Dispose(); }
            if (MiddleBeltPen != null) { MiddleBeltPen.Dispose(); }
            if (InnerBeltPen != null) { InnerBeltPen.Dispose(); }
            if (OuterBeltPen != null) { OuterBeltPen.Dispose(); }
            if (GroundBrush != null) { GroundBrush.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            // Closing and disposing the form itself comes last, after every owned resource has
            // been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// When disposing, releases the designer container if one exists, then lets the base form
        /// release the rest.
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
        /// Designer layout: DPI autoscaling at 96 dpi and a 638 by 455 client area.
        /// AddControlsAndCreateObjects later applies the standard window settings through
        /// SetStandardWindowSettings.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "MoveMachineForm";
            Text = "MoveMachineForm";
            ResumeLayout(false);
        }
    }
}
