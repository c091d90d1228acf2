/*
 * Lets the user enter a bucket angle in degrees in a Calculator, draws it as an excavator arm and
 * bucket, and stores it as digging setting 25 in radians. Setup converts the stored radians to
 * degrees for the Calculator. It then builds the machine parts as outline points in polar form: an
 * angle from screen-up plus a pixel length around the part's pivot. On each text change
 * DrawMachine places the pivots from the bucket tip, turns the bucket by the entered angle and
 * hands the polar data to UpdateFigures for screen points. A sensor button copies in the live
 * angle. NextButton saves values within ±360 and returns to DredgeSettingsForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using System.Drawing.Drawing2D;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.Mode;

namespace TorlaLin.Forms.Settings.DredgeSettings
{
    /// <summary>
    /// Derives from ZalriViaForm. mainMenuForm, Graphics_ZalriViaForm, Bitmap_ZalriViaForm and
    /// PictureBox_ZalriViaForm are used here without being declared in this class, so they come
    /// from the base form. All drawing goes onto that bitmap, which DrawMachine then assigns to the
    /// picture box.
    /// </summary>
    public class BucketAngleDredgingForm : ZalriViaForm
    {
        /// <summary>
        /// Horizontal scale for the arm outline and vertical scale for the articulated-boom
        /// outline. GetArmValues sets fArmWidthAdjusted to 2 × fBoomOff_YLength, and
        /// GetArticBoomValues sets fArticBoomHeightAdjusted to 1.3 × fBoomOff_YLength.
        /// </summary>
        private float fArmWidthAdjusted, fArticBoomHeightAdjusted;
        /// <summary>
        /// Boom outline in pixels relative to the boom pivot, plus a same-length companion array.
        /// GetBoomValues allocates both with 6 or 68 entries, depending on the articulated-boom
        /// flag it reads.
        /// </summary>
        private Point[] pOriginalBoomDrawingPoints, pRotatedBoomPoints;
        private float[] fBoomCurrentAngles;
        /// <summary>
        /// Vertical scale for the boom outline: 1.0 or 3.5 times fBoomOff_YLength. GetBoomValues
        /// picks it by the same flag that decides the point count.
        /// </summary>
        private float fBoomHeightAdjusted;
        private Point[] pOriginalArticBoomDrawingPoints, pRotatedArticBoomPoints;
        private float[] fArticBoomCurrentAngles;
        private Point[] pOriginalArmDrawingPoints, pRotatedArmPoints;
        private float[] fArmCurrentAngles;
        private Point[] pOriginalBucketDrawingPoints, pRotatedBucketPoints;
        private float[] fBucketCurrentAngles;
        /// <summary>
        /// Scale applied to both axes of the bucket outline points in GetBucketValues, on top of
        /// fMeterEqualsPixels. With 150 pixels per metre, the point listed at (0, 1.0) lands at (0,
        /// 168).
        /// </summary>
        private float fBucketFront = 1.12f;
        /// <summary>
        /// Largest absolute angle in degrees that NextButton_Pressed stores. 360 and -360 pass;
        /// 360.5 opens the warning form instead.
        /// </summary>
        private double dMaxValueBeforeWarning = 360f;
        private Point[] pOriginalBodyDrawingPoints, pRotatedBodyPoints;
        private float[] fBodyCurrentAngles;
        private Point[] pOriginalSlewWheelDrawingPoints, pRotatedSlewWheelPoints;
        private float[] fSlewWheelCurrentAngles;

        /// <summary>
        /// Belt pivot computed in DrawMachine and shared as the rotation point for the belt, the
        /// ground line, the slew wheel and the body. pBeltRotationPoint on the next line is a
        /// separate field; GetSlewWheelValues and GetBodyValues compare point X values against it.
        /// </summary>
        private Point BeltRotationPoint;
        private Point pBeltRotationPoint;
        /// <summary>
        /// Belt outline relative to its pivot, set up by GetBeltValues with 23 entries.
        /// pRotatedBeltPoints and fBeltCurrentAngles are allocated there to the same length.
        /// </summary>
        private Point[] pOriginalBeltDrawingPoints, pRotatedBeltPoints;
        private float[] fBeltCurrentAngles;

        /// <summary>
        /// Bucket tip position in unscaled screen units. AddControlsAndCreateObjects passes it
        /// through AdjustToScreenSize once, and DrawMachine builds the whole pivot chain from the
        /// result.
        /// </summary>
        private Point pBucketTipPointOnScreen = new Point(200, 200);
        private Point[] pOriginalMachineGroundDrawingPoints, pRotatedMachineGroundPoints;
        private float[] fMachineGroundCurrentAngles;
        /// <summary>
        /// Reference vector pointing straight up on screen, where Y grows downward. Every
        /// Get…Values method measures its outline angles from this vector; its length, 100, is
        /// cached in fLengthPosY.
        /// </summary>
        private Point pPosY = new Point(0, -100);
        private PictureBoxButton NextButton;

        /// <summary>
        /// Decides which segment lengths and which outline sets AddControlsAndCreateObjects builds.
        /// SetCurrentExcavatorType assigns it before either switch reads it.
        /// </summary>
        private CurrentExcavatorType currentExcavatorTypeEnum = CurrentExcavatorType.NormalExcavator;
        private SolidBrush ExcavatorBrush;
        private Pen InnerExcavatorPen, OuterExcavatorPen, MiddleExcavatorPen;
        private SolidBrush BucketBrush;
        private Pen InnerBucketPen, MiddleBucketPen, OuterBucketPen;
        /// <summary>
        /// Belt fill and three belt pens. SetPensAndBrushes creates each pen at width 5 and then
        /// rescales it by fMeterEqualsPixels.
        /// </summary>
        private SolidBrush BeltBrush;
        private Pen MiddleBeltPen, InnerBeltPen, OuterBeltPen;
        /// <summary>
        /// Pixels per metre, from AdjustToScreenSize(150). Every outline coordinate and pivot
        /// offset is a metre value multiplied by this and rounded to whole pixels.
        /// </summary>
        private float fMeterEqualsPixels;
        private SolidBrush GroundBrush;

        /// <summary>
        /// Segment lengths and pivot offsets in metres, set by the type switch in
        /// AddControlsAndCreateObjects. fArticBoomLength is assigned only in the articulated case.
        /// </summary>
        private float fBoomLength, fArmLength, fArticBoomLength, fBoomOff_Y, fBoomOff_Z;

        /// <summary>
        /// The array groups below follow one pattern. The angle and length arrays hold the polar
        /// outline returned by the matching Get…Values method, index-aligned with their Point
        /// array. Most Point arrays receive screen positions from UpdateFigures in DrawMachine.
        /// </summary>
        private Point[] pBeltPoints;
        private float[] fBeltLengths, fBeltAngles;
        private Point[] pMachineGroundPoints;
        private float[] fMachineGroundLengths, fMachineGroundAngles;
        private Point[] pBodyPoints;
        private float[] fBodyLengths, fBodyAngles;
        private Point[] pSlewWheelPoints;
        private float[] fSlewWheelLengths, fSlewWheelAngles;
        private Point[] pArmPoints;
        private float[] fArmLengths, fArmAngles;
        private Point[] pBoomPoints;
        private float[] fBoomLengths, fBoomAngles;
        private Point[] pBucketPoints;
        private float[] fBucketLengths, fBucketAngles;
        /// <summary>
        /// Bucket angles as built by GetBucketValues, passed to UpdateAngles as the input on every
        /// redraw. fBucketAngles receives the result, and the bucket figure is built from that.
        /// </summary>
        private float[] fOriginalBucketAngles;
        private Point[] pArticBoomPoints;
        private float[] fArticBoomLengths, fArticBoomAngles;

        /// <summary>
        /// Pivots placed by DrawMachine. The bucket pivot is the tip point itself, the arm pivot
        /// sits fArmLength above it, and the boom pivot sits fBoomLength to the right of the arm
        /// pivot.
        /// </summary>
        private Point pArmRotationPoint, pBucketRotationPoint, pBoomRotationPoint;

        /// <summary>
        /// Length of pPosY, which is 100 for (0, -100). It is computed in
        /// AddControlsAndCreateObjects before any Get…Values call divides by it.
        /// </summary>
        private float fLengthPosY;

        private Color ScreenBitmapBackGroundColor;

        private PictureBoxButton BackButton;
        /// <summary>
        /// Number entry holding the angle in degrees as text. Its TextChanged event drives redraws,
        /// and its Text is what NextButton saves.
        /// </summary>
        private Calculator calculator;

        /// <summary>
        /// Selections handed in by the caller and passed unchanged to the DredgeSettingsForm that
        /// either button opens.
        /// </summary>
        int iFirstSelectedIndexDiggSett;
        int iModeListBoxSelectedIndex;
        /// <summary>
        /// Excavator model created in the constructor. getBucketAngle_Pressed runs EquateExcavator
        /// on it and reads AS.fBucketAngle.
        /// </summary>
        private ZalriVia.DrawingClasses.UpdateExcavator updateExcavator;
        /// <summary>
        /// Sensor button. DisposeAndClose detaches its Pressed handler and disposes it.
        /// </summary>
        private PictureBoxButton getBucketAngle;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Common scale for the belt, slew wheel and body outlines, and the base of the arm, boom
        /// and articulated-boom scale factors. At 1, those outlines use their listed metre
        /// coordinates directly.
        /// </summary>
        Single fBoomOff_YLength = 1f;
        private enum FocusSetting { FocusBucketTip, FocusExcavatorRotationPoint };

        /// <summary>
        /// Stores the main menu form and the navigation indices, builds the UpdateExcavator used by
        /// the sensor button, then runs the full setup, so the first drawing happens within the
        /// constructor.
        /// </summary>
        public BucketAngleDredgingForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming, int iModeListBoxSelectedIndexIncoming)
        {
            InitializeComponent();

            // Must come before the UpdateExcavator creation and AddControlsAndCreateObjects,
            // because both read mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;

            // The excavator type passed here comes from mainMenuForm.ex, not from
            // currentExcavatorTypeEnum. The sensor calculation therefore follows the configured
            // machine, while the drawing follows the enum.
            updateExcavator = new ZalriVia.DrawingClasses.UpdateExcavator(mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm),
                ZalriVia.DrawingClasses.FocusSetting.FocusBucketTip, ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging, mainMenuForm, ZalriVia.enumReferenceMode.RefBucket);
            // Set right after construction, so the flag is in place before the first
            // EquateExcavator call from getBucketAngle_Pressed.
            updateExcavator.bSkipSurfaceCheck = true;
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            this.iModeListBoxSelectedIndex = iModeListBoxSelectedIndexIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Sets NormalExcavator unconditionally. Both switch statements in
        /// AddControlsAndCreateObjects take their branch from this value.
        /// </summary>
        private void SetCurrentExcavatorType()
        {
            currentExcavatorTypeEnum = CurrentExcavatorType.NormalExcavator;
        }

        /// <summary>
        /// Builds the Calculator, buttons, pens and outline data, then draws once. Order matters
        /// here. The Calculator must exist before ButtonSettings reads its Location. fLengthPosY
        /// and fMeterEqualsPixels must be set before any Get…Values call. GetBeltValues must
        /// precede GetMachineGroundValues. fBucketAngles must be allocated before DrawMachine hands
        /// it to UpdateAngles.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Created first because ButtonSettings positions a rectangle from
                // calculator.Location.
                calculator = new Calculator(this, 2, 2, mainMenuForm);
                // Loads setting 25, stored in radians, and shows it in degrees with two decimals.
                // A stored 0.7853982 becomes 180 × 0.7853982 / π = 45.00.
                calculator.Text = ZalriVia.ZalriVia_ConvertClass.ToString(180f * mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(25, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) / (float)Math.PI).ReturnStringWithTwoDecimals();

                // Attached after the initial Text assignment, so loading the stored value cannot
                // trigger DrawMachine before the outline arrays below exist.
                calculator.TextChanged += new Calculator.TextChangedEventHandler(calculator_TextChanged);

                // sqrt(0² + (-100)²) = 100. The Get…Values methods divide by it, so it has to be
                // set before them.
                fLengthPosY = (float)Math.Sqrt(pPosY.X * pPosY.X + pPosY.Y * pPosY.Y);

                // Runs before ButtonSettings, which reads this form's Location when placing its
                // rectangles.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                SetPensAndBrushes();

                // Fixes the enum before both switches below read it.
                SetCurrentExcavatorType();

                String sExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
                // Sets segment lengths in metres for the chosen type. Both cases set the same
                // boom, arm and offset values; the articulated case also sets fArticBoomLength.
                switch (currentExcavatorTypeEnum)
                {
                    case CurrentExcavatorType.ExcavatorWithArticBoom:

                        fArticBoomLength = 1.0f;
                        fBoomLength = 2.54f;
                        fArmLength = 1.54f;
                        fBoomOff_Y = 1.0f;
                        fBoomOff_Z = 0.0f;


                        break;
                    case CurrentExcavatorType.NormalExcavator:

                        fBoomLength = 2.54f;
                        fArmLength = 1.54f;
                        fBoomOff_Y = 1.0f;
                        fBoomOff_Z = 0.0f;


                        break;
                }

                // Pixels per metre for this screen, with 150 as the base value passed to
                // AdjustToScreenSize.
                fMeterEqualsPixels = SizeAndLocationClass.AdjustToScreenSize(150, false);
                // Scales the tip position once; DrawMachine reuses the result on each redraw.
                pBucketTipPointOnScreen = SizeAndLocationClass.AdjustToScreenSize(pBucketTipPointOnScreen, false);

                // Builds the polar outlines for the parts of the chosen type. Each Point array is
                // sized to its angle array, so it lines up index for index with its angles and
                // lengths.
                switch (currentExcavatorTypeEnum)
                {
                    case CurrentExcavatorType.ExcavatorWithArticBoom:

                        // Belt comes first because GetMachineGroundValues reads
                        // pOriginalBeltDrawingPoints to find its width.
                        GetBeltValues(out fBeltAngles, out fBeltLengths);
                        pBeltPoints = new Point[fBeltAngles.Length];

                        GetMachineGroundValues(out fMachineGroundAngles, out fMachineGroundLengths);
                        pMachineGroundPoints = new Point[fMachineGroundAngles.Length];

                        GetArmValues(out fArmAngles, out fArmLengths);
                        pArmPoints = new Point[fArmAngles.Length];

                        GetBoomValues(out fBoomAngles, out fBoomLengths);
                        pBoomPoints = new Point[fBoomAngles.Length];

                        // The bucket angles go into fOriginalBucketAngles, not fBucketAngles,
                        // because DrawMachine derives the turned bucket from them on every redraw.
                        GetBucketValues(out fOriginalBucketAngles, out fBucketLengths);
                        pBucketPoints = new Point[fOriginalBucketAngles.Length];

                        GetSlewWheelValues(out fSlewWheelAngles, out fSlewWheelLengths);
                        pSlewWheelPoints = new Point[fSlewWheelAngles.Length];

                        GetBodyValues(out fBodyAngles, out fBodyLengths);
                        pBodyPoints = new Point[fBodyAngles.Length];

                        GetArticBoomValues(out fArticBoomAngles, out fArticBoomLengths);
                        // Only the articulated case builds the articulated boom. pArticBoomPoints
                        // is sized from the length array, which has the same 11 entries as the
                        // angle array.
                        pArticBoomPoints = new Point[fArticBoomLengths.Length];

                        break;
                    case CurrentExcavatorType.NormalExcavator:
                        // Repeats the articulated list in the same order, minus
                        // GetArticBoomValues, keeping the belt-before-ground order.
                        GetBeltValues(out fBeltAngles, out fBeltLengths);
                        pBeltPoints = new Point[fBeltAngles.Length];

                        GetMachineGroundValues(out fMachineGroundAngles, out fMachineGroundLengths);
                        pMachineGroundPoints = new Point[fMachineGroundAngles.Length];

                        GetArmValues(out fArmAngles, out fArmLengths);
                        pArmPoints = new Point[fArmAngles.Length];

                        GetBoomValues(out fBoomAngles, out fBoomLengths);
                        pBoomPoints = new Point[fBoomAngles.Length];

                        GetBucketValues(out fOriginalBucketAngles, out fBucketLengths);
                        pBucketPoints = new Point[fOriginalBucketAngles.Length];

                        GetSlewWheelValues(out fSlewWheelAngles, out fSlewWheelLengths);
                        pSlewWheelPoints = new Point[fSlewWheelAngles.Length];

                        GetBodyValues(out fBodyAngles, out fBodyLengths);
                        pBodyPoints = new Point[fBodyAngles.Length];

                        break;
                }

                // Must come after GetBucketValues, whose array length it copies, so UpdateAngles
                // gets an output array matching the bucket outline.
                fBucketAngles = new float[fOriginalBucketAngles.Length];

                // First drawing, using the angle just loaded into the Calculator.
                DrawMachine();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException it shows two messages, the second with the current
                // managed memory total. It then forces a full collection and runs the whole setup
                // again from the top, which creates a new Calculator and subscribes its handler
                // again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                // Collect is followed by WaitForPendingFinalizers so objects released by
                // finalizers are gone before the setup runs again.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Redraws on each Calculator text change, so the bucket follows the typed angle.
        /// </summary>
        void calculator_TextChanged(object sender, EventArgs e)
        {
            DrawMachine();
        }

        #region Labels and labels text
        /// <summary>
        /// Paints the two header texts over a redrawn patch of background. DrawMachine calls it
        /// after the machine, so the text lies on top.
        /// </summary>
        private void LabelSettings()
        {
            int iLocationX = 0, iLocationY = 0, iWidth = 400, iHeight = 100;

            Rectangle ModeLabelRectangle = new Rectangle(iLocationX, iLocationY, iWidth, iHeight);

            Rectangle PartOfBackGroundRetangle = SizeAndLocationClass.AdjustToScreenSize(ModeLabelRectangle, SizeAndLocationClass.AdjustMentType.Width);

            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm, PartOfBackGroundRetangle, ModeLabelRectangle,
                        GraphicsUnit.Pixel);

            // First line: the mode and machine text from GetModeCurrentMachine, placed at the
            // tracking-label side and top offsets scaled to the screen.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                     SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, false),
                                     SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop, false));

            // Second line: the bucket-angle instruction in a larger font, at the fixed unscaled
            // position (10, 40).
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_BucketAngleDredging,
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                   10, 40);

        }

        #endregion

        /// <summary>
        /// Creates the brushes and pens that DrawMachine and DrawPart use; DisposeAndClose releases
        /// them.
        /// </summary>
        private void SetPensAndBrushes()
        {
            BucketBrush = new SolidBrush(ColorDP.ExcavatorColor);

            ScreenBitmapBackGroundColor = ColorDP.ZalriViaWhite;

            ExcavatorBrush = new SolidBrush(ColorDP.ExcavatorColor);
            // Arm pens at widths 1, 2 and 3; the bucket pens below repeat the same colours and
            // widths.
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
            // Each belt pen width becomes 5 × fMeterEqualsPixels / 30, rounded to an integer,
            // using whatever fMeterEqualsPixels holds when this method runs. At 150 pixels per
            // metre that is 25.
            InnerBeltPen.Width =  (int)Math.Round((double)InnerBeltPen.Width * fMeterEqualsPixels / 30);
            OuterBeltPen.Width = (int)Math.Round((double)OuterBeltPen.Width * fMeterEqualsPixels / 30); ;
            MiddleBeltPen.Width = (int)Math.Round((double)MiddleBeltPen.Width * fMeterEqualsPixels / 30); ;
            GroundBrush = new SolidBrush(ColorDP.ZalriViaBrown);
        }

        /// <summary>
        /// Redraws the whole picture on each call. It paints the background, places the pivot
        /// chain, turns the bucket by the Calculator angle, fills the arm and bucket polygons and
        /// adds the labels. It then pushes the bitmap to the picture box.
        /// </summary>
        private void DrawMachine()
        {
            // Copies the undisturbed background, stretched to the form bitmap, over the previous
            // frame, so nothing drawn for an earlier angle remains.
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);

            // The bucket turns about the tip point itself, so changing the angle swings the bucket
            // around a fixed screen position.
            pBucketRotationPoint = pBucketTipPointOnScreen;

            // Arm pivot directly above the bucket pivot by the arm length, with a minus because
            // screen Y grows downward. With tip (200, 200) and 150 pixels per metre, 1.54 × 150 =
            // 231 gives (200, -31).
            pArmRotationPoint = new Point(pBucketRotationPoint.X,
                                          -(int)Math.Round(fArmLength * fMeterEqualsPixels,0)+pBucketRotationPoint.Y);
            // Boom pivot to the right by the boom length, at the same height: 2.54 × 150 = 381
            // moves (200, -31) to (581, -31).
            pBoomRotationPoint = new Point(
                                           (int)Math.Round(fBoomLength * fMeterEqualsPixels,0)+pArmRotationPoint.X,
                                           pArmRotationPoint.Y);

            // Belt pivot offset from the boom pivot by fBoomOff_Z across and fBoomOff_Y down. With
            // 0 and 1.0 at 150 pixels per metre, (581, -31) becomes (581, 119).
            BeltRotationPoint = new Point(
                                           (int)Math.Round(fBoomOff_Z * fMeterEqualsPixels,0)+pBoomRotationPoint.X,
                                           (int)Math.Round(fBoomOff_Y * fMeterEqualsPixels,0)+pBoomRotationPoint.Y);

            // Starts at 0 radians. If the Calculator text does not convert, the empty catch leaves
            // it at 0 and the bucket is drawn unturned.
            float angle = 0f;
            try
            {
                // Degrees to radians: 30 becomes π × 30 / 180 ≈ 0.5236.
                angle = (float)Math.PI * ZalriVia.ZalriVia_ConvertClass.ToSingle(calculator.Text) / 180;
            }
            catch
            {
            }

            // The turned bucket angles are derived from the originals and the entered angle. They
            // land in fBucketAngles, which the bucket figure below is built from.
            ZalriVia.DrawingClasses.UpdateExcavatorArrays.UpdateAngles(fOriginalBucketAngles, angle, ref fBucketAngles);

            // Each call turns one polar outline into screen points around a pivot. The belt,
            // ground, slew wheel and body share BeltRotationPoint; the arm, bucket and boom use
            // their own pivots.
            ZalriVia.DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBeltAngles, fBeltLengths, BeltRotationPoint, ref pBeltPoints);
            ZalriVia.DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, BeltRotationPoint, ref pMachineGroundPoints);
            ZalriVia.DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);
            ZalriVia.DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);
            ZalriVia.DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);
            ZalriVia.DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, BeltRotationPoint, ref pSlewWheelPoints);
            ZalriVia.DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBodyAngles, fBodyLengths, BeltRotationPoint, ref pBodyPoints);

            // Only the arm and bucket are painted here. The arm goes first, so the bucket covers
            // it where they overlap.
            DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArmPoints);
            DrawPart(BucketBrush, InnerBucketPen, MiddleBucketPen, OuterBucketPen, pBucketPoints);
            // Labels are drawn after the machine so the text sits on top of it.
            LabelSettings();

            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;

            // Refresh repaints the picture box immediately, so the new angle shows while the user
            // is still typing.
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Fills a quadrilateral in the ground brush. It runs from the first given point to the
        /// right screen edge at the second point's height, then down to the bottom edge. DrawPoints
        /// needs at least two entries.
        /// </summary>
        private void DrawGroundUnderMachine(Point[] DrawPoints)
        {
            Point[] DrawPoints2 = new Point[4];
            DrawPoints2[0] = DrawPoints[0];
            // Example: with points (-175, 119) and (175, 119) on a 1920×1080 screen, the corners
            // are (-175, 119), (1920, 119), (1920, 1080) and (-175, 1080).
            DrawPoints2[1] = new Point(mainMenuForm.ComputerScreenResolution.Width, DrawPoints[1].Y);
            DrawPoints2[2] = new Point(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
            DrawPoints2[3] = new Point(DrawPoints[0].X, mainMenuForm.ComputerScreenResolution.Height);

            Graphics_ZalriViaForm.FillPolygon(GroundBrush, DrawPoints2);
        }

        /// <summary>
        /// Outlines a closed polygon with InnerPen, then fills it with BrushToUse. An array with
        /// one point or none draws nothing.
        /// </summary>
        private void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[] PointsToDraw)
        {
            if (PointsToDraw.Length > 1)
            {
                Graphics_ZalriViaForm.DrawPolygon(InnerPen, PointsToDraw);
                Graphics_ZalriViaForm.FillPolygon(BrushToUse, PointsToDraw);
            }
        }

        #region Buttons and button events

        /// <summary>
        /// Creates the save, back and sensor buttons and hooks their Pressed events. It reads
        /// calculator.Location, so the Calculator must already exist.
        /// </summary>
        private void ButtonSettings()
        {
            // A back-button-sized box at the form's bottom left. X is the form's X plus the side
            // margin; Y is the form's Y plus the window height, minus the button height and the
            // bottom margin.
            var calculatorRectangle = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                                    Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                                    mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

            // Ends one select-button width plus a gap to the left of the Calculator. It uses the
            // same bottom-margin rule with select-button sizes.
            var backButtonRectangle = new Rectangle(calculator.Location.X - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromCalculator,
                                                    Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                                                    mainMenuForm.graphicParameters.SelectButtonWidth,
                                                    mainMenuForm.graphicParameters.SelectButtonHeight);

            // The save button comes from the shared button methods in its Calculator variant;
            // pressing it stores the angle.
            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);

            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);

            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            
            // Sensor button placed by Rectangle_RegularButton_LeftBottom(this, 3, 1), with a
            // 128×128 bucket image and the sensor label. Pressing it copies the live bucket angle
            // into the Calculator.
            getBucketAngle = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this,3, 1),
                mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlace(ZalriVia.Presentation.Components.ImageFileRetriever.Digging_Bucket_167x128(), new Rectangle(0, 0, 128, 128), 0, 0),
                mainMenuForm.allTextStrings.Sensor_Bucket);
            getBucketAngle.Pressed += new EventHandler(getBucketAngle_Pressed);

            // Raised last, so the save and back buttons sit above the controls created before
            // them.
            NextButton.BringToFront();
            BackButton.BringToFront();
        }

        /// <summary>
        /// Runs the excavator calculation once and shows its bucket angle in degrees. For example,
        /// 0.5 radians × 180/π = 28.6479, which is rounded to 28.65 and formatted with two
        /// decimals.
        /// </summary>
        void getBucketAngle_Pressed(object sender, EventArgs e)
        {
            // Both ref values receive results from EquateExcavator; afterwards, only the bucket
            // angle from updateExcavator.AS is read.
            Single fReferenceAboveTargetInMetres = new float();
            ZalriVia.HeightOfBucket enumHeightOfBucket = ZalriVia.HeightOfBucket.BelowTarget;
            updateExcavator.EquateExcavator(ref fReferenceAboveTargetInMetres, ref enumHeightOfBucket, true);
            calculator.Text = (Math.Round(updateExcavator.AS.fBucketAngle * (180 / Math.PI), 2)).ToString().ReturnStringWithRightAmountOfDesimals(2);
        }

        /// <summary>
        /// Returns to DredgeSettingsForm without saving the angle.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first so further presses are ignored while the next form opens and this one
            // closes.
            Enabled = false;

            // Opens a new DredgeSettingsForm with the indices this form received; this form then
            // releases its resources and closes.
            new DredgeSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, iModeListBoxSelectedIndex) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Saves the angle and returns, or shows a warning if the value lies outside
        /// ±dMaxValueBeforeWarning.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            // Replaces an entry the Calculator reports as zero with the plain text 0 before it is
            // parsed and stored.
            if (calculator.EnteredNumberIsZero)
            {
                calculator.Text = "0";
            }
            
            // Both sides use absolute values, so negative angles are checked by magnitude: -45 and
            // 360 pass, while -361 goes to the warning.
            if (Math.Abs(calculator.Text.ToDouble()) <= Math.Abs(dMaxValueBeforeWarning))
            {
                // fdeg2rad is π/180, so the entry is stored in radians: 90 becomes about
                // 1.5707963, and -45 keeps its sign as about -0.7853982. As when loading, the path
                // call sets bLengthMeasurement through its out argument before the following
                // argument reads it.
                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings
                (25,
                out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                    mainMenuForm.ex.bLengthMeasurement, ZalriVia.ZalriVia_ConvertClass.ToString(calculator.Text.ToSingle() * ZalriVia.UseFul_Constants.fdeg2rad));

                // Only after storing does it open DredgeSettingsForm with the carried indices and
                // close this form.
                new DredgeSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, iModeListBoxSelectedIndex) { Visible = true }.Activate();

                DisposeAndClose();
            }
            else
            {
                // On the warning branch, this form stays disabled from the first line of the
                // handler and passes itself to TellThingsHaveBeenChosenForm.
                String stringToTranslate = mainMenuForm.allTextStrings.Digging_TellAngleBetween_0_and_360;

                // Splits the message at half its length, rounded with Math.Round's default to-even
                // rule. 25 characters give 12.5 → 12, so Line1 holds 12 characters and Line2 13;
                // 27 characters give 13.5 → 14, splitting 14 and 13.
                int iHalfNumberOfChars = (int)Math.Round(((double)(stringToTranslate.Length) / 2));

                String Line1 = stringToTranslate.Substring(0, iHalfNumberOfChars);
                String Line2 = stringToTranslate.Substring(iHalfNumberOfChars, stringToTranslate.Length - iHalfNumberOfChars);

                new TellThingsHaveBeenChosenForm(this, mainMenuForm, Line1, Line2) { Visible = true }.Activate();
            }
        }
        #endregion

        /// <summary>
        /// Releases the pens, brushes, buttons and Calculator, detaches this form's handlers, then
        /// closes through CloseAndDispose. Each release is null-checked because setup can stop
        /// partway through an exception, leaving later members unset.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (NextButton != null)
            {
                NextButton.Dispose();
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

            // The TextChanged handler is removed before the Calculator is disposed further down,
            // so a text change during teardown cannot run DrawMachine with released pens.
            if (calculator != null)
            {
                calculator.TextChanged -= new Calculator.TextChangedEventHandler(calculator_TextChanged);
            }
            

            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (getBucketAngle != null)
            {
                getBucketAngle.Pressed -= new EventHandler(getBucketAngle_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (getBucketAngle != null)
            {
                getBucketAngle.Dispose();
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
            if (calculator != null)
            {
                calculator.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            
            // Called last, once the members this form created have been released.
            this.CloseAndDispose();
        }

        /// <summary>
        /// Builds the belt outline relative to the belt pivot and returns its polar form. For each
        /// point it stores the pixel distance from the pivot and the angle from screen-up, measured
        /// clockwise from 0 to 2π.
        /// </summary>
        public void GetBeltValues(out float[] fBeltOriginalAngles, out float[] fLengthOriginalBeltPointsToBeltRotationPoint)
        {
            fLengthOriginalBeltPointsToBeltRotationPoint = new float[0];
            fBeltOriginalAngles = new float[0];

            // 23 points, with the first and last equal, so the outline closes on itself.
            pOriginalBeltDrawingPoints = new Point[23];

            pRotatedBeltPoints = new Point[pOriginalBeltDrawingPoints.Length];

            fLengthOriginalBeltPointsToBeltRotationPoint = new float[pOriginalBeltDrawingPoints.Length];                      //array adjusted to match the pPoint-array

            fBeltCurrentAngles = new float[pOriginalBeltDrawingPoints.Length];
            fBeltOriginalAngles = new float[pOriginalBeltDrawingPoints.Length];                                                       //array adjusted to match the pPoint-array

            // Each coordinate is metres × fBoomOff_YLength × fMeterEqualsPixels, rounded to whole
            // pixels. At 150 pixels per metre, point 0 is (153, 0) and point 1 is (-141, 0).
            pOriginalBeltDrawingPoints[0] = new Point((int)Math.Round(+1.020833f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(+0.000000f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[1] = new Point((int)Math.Round(-0.9375000f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(+0.000000f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[2] = new Point((int)Math.Round(-1.006944f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.01388889f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[3] = new Point((int)Math.Round(-1.069444f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.04166667f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[4] = new Point((int)Math.Round(-1.1250000f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.09722222f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[5] = new Point((int)Math.Round(-1.152778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.1597222f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[6] = new Point((int)Math.Round(-1.166667f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.2291667f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[7] = new Point((int)Math.Round(-1.152778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[8] = new Point((int)Math.Round(-1.1250000f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.3611111f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[9] = new Point((int)Math.Round(-1.069444f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4166667f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[10] = new Point((int)Math.Round(-1.006944f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4444444f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[11] = new Point((int)Math.Round(-0.9375000f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4583333f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[12] = new Point((int)Math.Round(+1.020833f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4583333f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[13] = new Point((int)Math.Round(+1.090278f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4444444f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[14] = new Point((int)Math.Round(+1.152778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4166667f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[15] = new Point((int)Math.Round(+1.208333f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.3611111f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[16] = new Point((int)Math.Round(+1.236111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[17] = new Point((int)Math.Round(+1.2500000f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.2291667f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[18] = new Point((int)Math.Round(+1.236111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.1597222f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[19] = new Point((int)Math.Round(+1.208333f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.09722222f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[20] = new Point((int)Math.Round(+1.152778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.04166667f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[21] = new Point((int)Math.Round(+1.090278f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.01388889f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBeltDrawingPoints[22] = new Point((int)Math.Round(+1.020833f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(+0.0000000f * fBoomOff_YLength * fMeterEqualsPixels));


            // Converts each point to polar form around the pivot at (0, 0).
            for (int i = 0; i < pOriginalBeltDrawingPoints.Length; i++)
            {
                // Distance from the pivot; point 0 at (153, 0) gives 153.
                fLengthOriginalBeltPointsToBeltRotationPoint[i] = (float)Math.Sqrt(pOriginalBeltDrawingPoints[i].X * pOriginalBeltDrawingPoints[i].X + pOriginalBeltDrawingPoints[i].Y * pOriginalBeltDrawingPoints[i].Y);
                // acos alone spans only 0 to π. Points left of the pivot, with negative X, take 2π
                // minus it, giving a full 0 to 2π sweep.
                if (pOriginalBeltDrawingPoints[i].X < 0)
                {
                    // The ratio is the cosine between the point and pPosY: (x·0 + y·(-100)) / (100
                    // × length) = -y / length. Point 1 at (-141, 0) gives acos(0) = π/2, then 2π -
                    // π/2 ≈ 4.712. Rounding to five places pulls a ratio that float error pushed
                    // just past ±1 back inside the range; outside it, Math.Acos returns NaN.
                    fBeltOriginalAngles[i] =
                                                   (float)(2 * Math.PI) -
                                                           (float)Math.Acos(Math.Round((pOriginalBeltDrawingPoints[i].X * pPosY.X +
                                                                      pOriginalBeltDrawingPoints[i].Y * pPosY.Y) /
                                                                     (double)(fLengthPosY * fLengthOriginalBeltPointsToBeltRotationPoint[i]), 5));
                }
                else
                {
                    // For points on or right of the vertical through the pivot: point 0 at (153,
                    // 0) gives acos(0) = π/2 ≈ 1.571, and a point straight below would give
                    // acos(-1) = π.
                    fBeltOriginalAngles[i] =
                                                   (float)
                                                   (Math.Acos(Math.Round(
                                                       (pOriginalBeltDrawingPoints[i].X * pPosY.X +
                                                        pOriginalBeltDrawingPoints[i].Y * pPosY.Y) /
                                                       (double)(fLengthPosY * fLengthOriginalBeltPointsToBeltRotationPoint[i]), 5)));
                }
            }
        }

        /// <summary>
        /// Builds a two-point ground line as wide as the belt, centred on the belt pivot, in the
        /// same polar form. It reads pOriginalBeltDrawingPoints, so GetBeltValues must run first.
        /// </summary>
        public void GetMachineGroundValues(out float[] fMachineGroundOriginalAngles, out float[] fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint)
        {
            pOriginalMachineGroundDrawingPoints = new Point[2];

            pRotatedMachineGroundPoints = new Point[pOriginalMachineGroundDrawingPoints.Length];

            fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint = new float[pOriginalMachineGroundDrawingPoints.Length];                      //array adjusted to match the pPoint-array

            fMachineGroundCurrentAngles = new float[pOriginalMachineGroundDrawingPoints.Length];
            fMachineGroundOriginalAngles = new float[pOriginalMachineGroundDrawingPoints.Length];                                                       //array adjusted to match the pPoint-array
            // Finds the smallest belt X, starting from 100. At 150 pixels per metre the leftmost
            // belt point is (-175, -34), so xmin becomes -175; if no belt X were below 100, the
            // line would run from (100, 0) to (-100, 0).
            int xmin = 100;
            for (int i = 0; i < pOriginalBeltDrawingPoints.Length; i++)
            {
                if (pOriginalBeltDrawingPoints[i].X < xmin)
                {
                    xmin = pOriginalBeltDrawingPoints[i].X;
                }
            }

            // Mirrors xmin across the pivot: -175 gives (-175, 0) and (175, 0), at angles 3π/2 and
            // π/2.
            pOriginalMachineGroundDrawingPoints[0] = new Point(xmin, 0);
            pOriginalMachineGroundDrawingPoints[1] = new Point(-xmin, 0);

            for (int i = 0; i < pOriginalMachineGroundDrawingPoints.Length; i++)
            {
                fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint[i] = (float)Math.Sqrt(pOriginalMachineGroundDrawingPoints[i].X * pOriginalMachineGroundDrawingPoints[i].X + pOriginalMachineGroundDrawingPoints[i].Y * pOriginalMachineGroundDrawingPoints[i].Y);
                if (pOriginalMachineGroundDrawingPoints[i].X < 0)
                {
                    fMachineGroundOriginalAngles[i] =
                                                   (float)(2 * Math.PI) -
                                                           (float)Math.Acos(Math.Round((pOriginalMachineGroundDrawingPoints[i].X * pPosY.X +
                                                                      pOriginalMachineGroundDrawingPoints[i].Y * pPosY.Y) /
                                                                     (double)(fLengthPosY * fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint[i]), 5));
                }
                else
                {
                    fMachineGroundOriginalAngles[i] =
                                                   (float)
                                                   (Math.Acos(Math.Round(
                                                       (pOriginalMachineGroundDrawingPoints[i].X * pPosY.X +
                                                        pOriginalMachineGroundDrawingPoints[i].Y * pPosY.Y) /
                                                       (double)(fLengthPosY * fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint[i]), 5)));
                }
            }
        }

        /// <summary>
        /// Builds the five-point closed slew-wheel rectangle around the belt pivot and returns its
        /// polar form, in the same way as GetBeltValues.
        /// </summary>
        public void GetSlewWheelValues(out float[] fSlewWheelOriginalAngles, out float[] fLengthOriginalSlewWheelPointsToBeltRotationPoint)
        {
            fSlewWheelOriginalAngles = new float[0];
            fLengthOriginalSlewWheelPointsToBeltRotationPoint = new float[0];

            pOriginalSlewWheelDrawingPoints = new Point[5];

            pRotatedSlewWheelPoints = new Point[pOriginalSlewWheelDrawingPoints.Length];

            fLengthOriginalSlewWheelPointsToBeltRotationPoint = new float[pOriginalSlewWheelDrawingPoints.Length];                      //array adjusted to match the pPoint-array

            fSlewWheelCurrentAngles = new float[pOriginalSlewWheelDrawingPoints.Length];
            fSlewWheelOriginalAngles = new float[pOriginalSlewWheelDrawingPoints.Length];                                                       //array adjusted to match the pPoint-array


            // At 150 pixels per metre the corners are (-45, -84), (-45, -70), (60, -70) and (60,
            // -84). This is just above the belt, whose outline reaches up to about -69.
            pOriginalSlewWheelDrawingPoints[0] = new Point((int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalSlewWheelDrawingPoints[1] = new Point((int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4652778f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalSlewWheelDrawingPoints[2] = new Point((int)Math.Round(+0.4027778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.4652778f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalSlewWheelDrawingPoints[3] = new Point((int)Math.Round(+0.4027778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalSlewWheelDrawingPoints[4] = new Point((int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));

            for (int i = 0; i < pOriginalSlewWheelDrawingPoints.Length; i++)
            {
                // Points whose X equals pBeltRotationPoint.X are stored with angle 0 and length 0
                // instead of going through acos.
                if (pOriginalSlewWheelDrawingPoints[i].X == pBeltRotationPoint.X)
                {
                    fSlewWheelOriginalAngles[i] = 0;
                    fLengthOriginalSlewWheelPointsToBeltRotationPoint[i] = 0;
                }
                else
                {
                    // Otherwise it uses the same polar conversion as the belt. (60, -70) has
                    // length √8500 ≈ 92.2 and cosine 7000 / 9219.5 ≈ 0.75926, so its angle is
                    // about 0.709 radians.
                    fLengthOriginalSlewWheelPointsToBeltRotationPoint[i] = (float)Math.Sqrt(pOriginalSlewWheelDrawingPoints[i].X * pOriginalSlewWheelDrawingPoints[i].X + pOriginalSlewWheelDrawingPoints[i].Y * pOriginalSlewWheelDrawingPoints[i].Y);
                    if (pOriginalSlewWheelDrawingPoints[i].X < 0)
                    {
                        fSlewWheelOriginalAngles[i] =
                                                       (float)(2 * Math.PI) -
                                                               (float)Math.Acos(Math.Round((pOriginalSlewWheelDrawingPoints[i].X * pPosY.X +
                                                                          pOriginalSlewWheelDrawingPoints[i].Y * pPosY.Y) /
                                                                         (double)(fLengthPosY * fLengthOriginalSlewWheelPointsToBeltRotationPoint[i]), 5));
                    }
                    else
                    {
                        fSlewWheelOriginalAngles[i] =
                                                       (float)
                                                       (Math.Acos(Math.Round(
                                                           (pOriginalSlewWheelDrawingPoints[i].X * pPosY.X +
                                                            pOriginalSlewWheelDrawingPoints[i].Y * pPosY.Y) /
                                                           (double)(fLengthPosY * fLengthOriginalSlewWheelPointsToBeltRotationPoint[i]), 5)));
                    }
                }
            }
        }

        /// <summary>
        /// Builds the ten-point closed body outline around the belt pivot in the same way as
        /// GetSlewWheelValues, including the same pBeltRotationPoint check.
        /// </summary>
        public void GetBodyValues(out float[] fBodyOriginalAngles, out float[] fLengthOriginalBodyPointsToBeltRotationPoint)
        {
            fBodyOriginalAngles = new float[0];
            fLengthOriginalBodyPointsToBeltRotationPoint = new float[0];

            pOriginalBodyDrawingPoints = new Point[10];

            pRotatedBodyPoints = new Point[pOriginalBodyDrawingPoints.Length];

            fLengthOriginalBodyPointsToBeltRotationPoint = new float[pOriginalBodyDrawingPoints.Length];                      //array adjusted to match the pPoint-array

            fBodyCurrentAngles = new float[pOriginalBodyDrawingPoints.Length];
            fBodyOriginalAngles = new float[pOriginalBodyDrawingPoints.Length];                                                       //array adjusted to match the pPoint-array


            // Y runs from -0.5694444 to -1.4375 times the scale. At 150 pixels per metre the body
            // spans about -85 to -216 pixels, directly above the slew wheel's top at -84.
            pOriginalBodyDrawingPoints[0] = new Point((int)Math.Round(-0.4513889f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5694444f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[1] = new Point((int)Math.Round(+1.652778f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5694444f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[2] = new Point((int)Math.Round(+1.673611f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.6041667f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[3] = new Point((int)Math.Round(+1.631944f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.9861111f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[4] = new Point((int)Math.Round(+1.597222f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-1.083333f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[5] = new Point((int)Math.Round(+0.1458333f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-1.083333f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[6] = new Point((int)Math.Round(+0.1250000f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-1.4375000f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[7] = new Point((int)Math.Round(-0.2847222f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-1.4375000f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[8] = new Point((int)Math.Round(-0.4513889f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.9652778f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[9] = new Point((int)Math.Round(-0.4513889f * fBoomOff_YLength * fMeterEqualsPixels), (int)Math.Round(-0.5694444f * fBoomOff_YLength * fMeterEqualsPixels));

            for (int i = 0; i < pOriginalBodyDrawingPoints.Length; i++)
            {
                if (pOriginalBodyDrawingPoints[i].X == pBeltRotationPoint.X)
                {
                    fBodyOriginalAngles[i] = 0;
                    fLengthOriginalBodyPointsToBeltRotationPoint[i] = 0;
                }
                else
                {
                    fLengthOriginalBodyPointsToBeltRotationPoint[i] = (float)Math.Sqrt(pOriginalBodyDrawingPoints[i].X * pOriginalBodyDrawingPoints[i].X + pOriginalBodyDrawingPoints[i].Y * pOriginalBodyDrawingPoints[i].Y);
                    if (pOriginalBodyDrawingPoints[i].X < 0)
                    {
                        fBodyOriginalAngles[i] =
                                                       (float)(2 * Math.PI) -
                                                               (float)Math.Acos(Math.Round((pOriginalBodyDrawingPoints[i].X * pPosY.X +
                                                                          pOriginalBodyDrawingPoints[i].Y * pPosY.Y) /
                                                                         (double)(fLengthPosY * fLengthOriginalBodyPointsToBeltRotationPoint[i]), 5));
                    }
                    else
                    {
                        fBodyOriginalAngles[i] =
                                                       (float)
                                                       (Math.Acos(Math.Round(
                                                           (pOriginalBodyDrawingPoints[i].X * pPosY.X +
                                                            pOriginalBodyDrawingPoints[i].Y * pPosY.Y) /
                                                           (double)(fLengthPosY * fLengthOriginalBodyPointsToBeltRotationPoint[i]), 5)));
                    }

                }
            }
        }

        /// <summary>
        /// Builds the boom outline relative to the boom pivot and returns its polar form. The point
        /// set depends on mainMenuForm.ex.GetCurrentExcavatorArticBoomBool, not on
        /// currentExcavatorTypeEnum.
        /// </summary>
        public void GetBoomValues(out float[] fBoomOriginalAngles, out float[] fLengthOriginalBoomPointsToBoomRotationPoint)
        {
            if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
            {
                pOriginalBoomDrawingPoints = new Point[6];
                // Articulated variant: six points with a vertical scale of 1.0 × fBoomOff_YLength.
                fBoomHeightAdjusted = fBoomOff_YLength * 1.0f;
                pRotatedBoomPoints = new Point[pOriginalBoomDrawingPoints.Length];

                fLengthOriginalBoomPointsToBoomRotationPoint = new float[pOriginalBoomDrawingPoints.Length];                      //array adjusted to match the pPoint-array

                fBoomCurrentAngles = new float[pOriginalBoomDrawingPoints.Length];
                fBoomOriginalAngles = new float[pOriginalBoomDrawingPoints.Length];                                                       //array adjusted to match the pPoint-array


                // At 2.54 m and 150 pixels per metre, point 0 is X = round(-1.087149 × 381) = -414
                // and Y = round(0.05096012 × 150) = 8.
                pOriginalBoomDrawingPoints[0] = new Point((int)Math.Round(-1.087149f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(+0.05096012f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[1] = new Point((int)Math.Round(-0.04459011f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(+0.2781573f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[2] = new Point((int)Math.Round(+0.2123338f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(+0.04034343f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[3] = new Point((int)Math.Round(+0.1082903f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(-0.1167836f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[4] = new Point((int)Math.Round(-1.078656f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(-0.0552068f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[5] = new Point((int)Math.Round(-1.087149f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(+0.05096012f * fBoomHeightAdjusted * fMeterEqualsPixels));
            }
            else
            {
                pOriginalBoomDrawingPoints = new Point[68];
                // Standard variant: 68 points with a vertical scale of 3.5 × fBoomOff_YLength,
                // while X is scaled by fBoomLength.
                fBoomHeightAdjusted = fBoomOff_YLength * 3.5f;
                pRotatedBoomPoints = new Point[pOriginalBoomDrawingPoints.Length];

                fLengthOriginalBoomPointsToBoomRotationPoint = new float[pOriginalBoomDrawingPoints.Length];                      //array adjusted to match the pPoint-array

                fBoomCurrentAngles = new float[pOriginalBoomDrawingPoints.Length];
                fBoomOriginalAngles = new float[pOriginalBoomDrawingPoints.Length];                                                       //array adjusted to match the pPoint-array


                // At 2.54 m and 150 pixels per metre, point 0 has X = round(-1.000259 × 381) =
                // -381, matching the 381-pixel gap DrawMachine puts between the arm and boom
                // pivots. Its Y is round(0.02038145 × 3.5 × 150) = 11.
                pOriginalBoomDrawingPoints[0] = new Point((int)Math.Round(-1.000259f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(+0.02038145f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[1] = new Point((int)Math.Round(-0.9830131f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(+0.02194926f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[2] = new Point((int)Math.Round(-0.967335f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(+0.02038145f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[3] = new Point((int)Math.Round(-0.9610639f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(+0.02116535f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[4] = new Point((int)Math.Round(-0.9320595f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(+0.009406824f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[5] = new Point((int)Math.Round(-0.5738162f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(-0.07290289f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[6] = new Point((int)Math.Round(-0.5636255f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(-0.07447069f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[7] = new Point((int)Math.Round(-0.551867f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(-0.0776063f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[8] = new Point((int)Math.Round(-0.5393246f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(-0.07995801f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[9] = new Point((int)Math.Round(-0.5267822f * fBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(-0.08230971f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[10] = new Point((int)Math.Round(-0.5158075f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.08387751f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[11] = new Point((int)Math.Round(-0.5009134f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.08622922f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[12] = new Point((int)Math.Round(-0.488371f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.08779702f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[13] = new Point((int)Math.Round(-0.4758285f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.08936483f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[14] = new Point((int)Math.Round(-0.4601505f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.09093263f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[15] = new Point((int)Math.Round(-0.4452563f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.09171654f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[16] = new Point((int)Math.Round(-0.4311461f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.09171654f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[17] = new Point((int)Math.Round(-0.4139003f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.09250043f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[18] = new Point((int)Math.Round(-0.3950866f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.09171654f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[19] = new Point((int)Math.Round(-0.3786246f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.09093263f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[20] = new Point((int)Math.Round(-0.3582432f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.09014873f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[21] = new Point((int)Math.Round(-0.3370779f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.08701312f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[22] = new Point((int)Math.Round(-0.3174803f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.08230971f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[23] = new Point((int)Math.Round(-0.2970988f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.0783902f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[24] = new Point((int)Math.Round(-0.279853f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.07368679f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[25] = new Point((int)Math.Round(-0.2586876f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.06663167f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[26] = new Point((int)Math.Round(-0.239874f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.05957655f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[27] = new Point((int)Math.Round(-0.03292388f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(+0.02038145f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[28] = new Point((int)Math.Round(-0.01724584f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(+0.03135608f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[29] = new Point((int)Math.Round(-0.005487314f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(+0.03605949f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[30] = new Point((int)Math.Round(+0.004703412f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(+0.03684339f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[31] = new Point((int)Math.Round(+0.01802975f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(+0.03135608f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[32] = new Point((int)Math.Round(+0.02978828f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(+0.02194926f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[33] = new Point((int)Math.Round(+0.03449169f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(+0.01175853f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[34] = new Point((int)Math.Round(+0.03449169f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.002351706f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[35] = new Point((int)Math.Round(+0.02508486f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.02116535f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[36] = new Point((int)Math.Round(+0.01254243f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.03135608f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[37] = new Point((int)Math.Round(-0.001567804f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.0384112f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[38] = new Point((int)Math.Round(-0.2414418f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.1897043f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[39] = new Point((int)Math.Round(-0.2626072f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.199895f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[40] = new Point((int)Math.Round(-0.2829886f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2100857f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[41] = new Point((int)Math.Round(-0.3002345f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2179248f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[42] = new Point((int)Math.Round(-0.3143447f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.224196f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[43] = new Point((int)Math.Round(-0.3253193f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2273316f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[44] = new Point((int)Math.Round(-0.3409974f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2328189f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[45] = new Point((int)Math.Round(-0.3582432f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2375223f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[46] = new Point((int)Math.Round(-0.3809764f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2422257f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[47] = new Point((int)Math.Round(-0.3982222f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2445774f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[48] = new Point((int)Math.Round(-0.4154681f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2461452f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[49] = new Point((int)Math.Round(-0.4374173f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2461452f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[50] = new Point((int)Math.Round(-0.4609344f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2453613f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[51] = new Point((int)Math.Round(-0.4805319f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2437935f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[52] = new Point((int)Math.Round(-0.4985617f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2406579f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[53] = new Point((int)Math.Round(-0.519727f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2367384f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[54] = new Point((int)Math.Round(-0.5416763f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2304672f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[55] = new Point((int)Math.Round(-0.5659772f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2234121f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[56] = new Point((int)Math.Round(-0.5855748f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.2171409f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[57] = new Point((int)Math.Round(-0.6130114f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.207734f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[58] = new Point((int)Math.Round(-0.6349606f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.1991111f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[59] = new Point((int)Math.Round(-0.656126f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.1904882f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[60] = new Point((int)Math.Round(-0.6812108f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.1787297f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[61] = new Point((int)Math.Round(-0.9485214f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.04625022f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[62] = new Point((int)Math.Round(-0.9806614f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.03684339f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[63] = new Point((int)Math.Round(-1.01045f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.01411024f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[64] = new Point((int)Math.Round(-1.013585f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(-0.00783902f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[65] = new Point((int)Math.Round(-1.015153f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(+0.003135608f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[66] = new Point((int)Math.Round(-1.009666f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(+0.01332633f * fBoomHeightAdjusted * fMeterEqualsPixels));
                pOriginalBoomDrawingPoints[67] = new Point((int)Math.Round(-1.000259f * fBoomLength * fMeterEqualsPixels),
                                                            (int)Math.Round(+0.02038145f * fBoomHeightAdjusted * fMeterEqualsPixels));
            }

            // Same polar conversion as the other parts, around the boom pivot at (0, 0).
            for (int i = 0; i < pOriginalBoomDrawingPoints.Length; i++)
            {
                fLengthOriginalBoomPointsToBoomRotationPoint[i] = (float)Math.Sqrt(pOriginalBoomDrawingPoints[i].X * pOriginalBoomDrawingPoints[i].X + pOriginalBoomDrawingPoints[i].Y * pOriginalBoomDrawingPoints[i].Y);
                if (pOriginalBoomDrawingPoints[i].X < 0)
                {
                    fBoomOriginalAngles[i] =
                                               (float)(2 * Math.PI) -
                                                       (float)Math.Acos(Math.Round((pOriginalBoomDrawingPoints[i].X * pPosY.X +
                                                                  pOriginalBoomDrawingPoints[i].Y * pPosY.Y) /
                                                                 (double)(fLengthPosY * fLengthOriginalBoomPointsToBoomRotationPoint[i]), 5));
                }
                else
                {
                    fBoomOriginalAngles[i] =
                                               (float)
                                               (Math.Acos(Math.Round((pOriginalBoomDrawingPoints[i].X * pPosY.X +
                                                                      pOriginalBoomDrawingPoints[i].Y * pPosY.Y) /
                                                                     (double)(fLengthPosY * fLengthOriginalBoomPointsToBoomRotationPoint[i]), 5)));
                }
            }
        }

        /// <summary>
        /// Builds the eleven-point closed articulated-boom outline in the same polar form, with X
        /// scaled by fArticBoomLength and Y by fArticBoomHeightAdjusted.
        /// </summary>
        public void GetArticBoomValues(out float[] fArticBoomOriginalAngles, out float[] fLengthOriginalArticBoomPointsToArticBoomRotationPoint)
        {
            pOriginalArticBoomDrawingPoints = new Point[11];
            // 1.3 × fBoomOff_YLength, so the outline's height does not follow the segment length.
            fArticBoomHeightAdjusted = fBoomOff_YLength * 1.3f;
            pRotatedArticBoomPoints = new Point[pOriginalArticBoomDrawingPoints.Length];

            fLengthOriginalArticBoomPointsToArticBoomRotationPoint = new float[pOriginalArticBoomDrawingPoints.Length];                      //array adjusted to match the pPoint-array

            fArticBoomCurrentAngles = new float[pOriginalArticBoomDrawingPoints.Length];
            fArticBoomOriginalAngles = new float[pOriginalArticBoomDrawingPoints.Length];                                                       //array adjusted to match the pPoint-array


            // At 1.0 m and 150 pixels per metre, point 0 is (round(-154.58), round(-0.765)) =
            // (-155, -1).
            pOriginalArticBoomDrawingPoints[0] = new Point((int)Math.Round(-1.030529f * fArticBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(-0.003923336f * fArticBoomHeightAdjusted * fMeterEqualsPixels));
            pOriginalArticBoomDrawingPoints[1] = new Point((int)Math.Round(-1.020067f * fArticBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(+0.02877113f * fArticBoomHeightAdjusted * fMeterEqualsPixels));
            pOriginalArticBoomDrawingPoints[2] = new Point((int)Math.Round(-0.9259072f * fArticBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(+0.05361892f * fArticBoomHeightAdjusted * fMeterEqualsPixels));
            pOriginalArticBoomDrawingPoints[3] = new Point((int)Math.Round(-0.8801349f * fArticBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(+0.05231114f * fArticBoomHeightAdjusted * fMeterEqualsPixels));
            pOriginalArticBoomDrawingPoints[4] = new Point((int)Math.Round(-0.08762116f * fArticBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(+0.1974746f * fArticBoomHeightAdjusted * fMeterEqualsPixels));
            pOriginalArticBoomDrawingPoints[5] = new Point((int)Math.Round(+0.06931226f * fArticBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(+0.01177001f * fArticBoomHeightAdjusted * fMeterEqualsPixels));
            pOriginalArticBoomDrawingPoints[6] = new Point((int)Math.Round(-0.03923336f * fArticBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(-0.09546784f * fArticBoomHeightAdjusted * fMeterEqualsPixels));
            pOriginalArticBoomDrawingPoints[7] = new Point((int)Math.Round(-0.8199772f * fArticBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(-0.04315669f * fArticBoomHeightAdjusted * fMeterEqualsPixels));
            pOriginalArticBoomDrawingPoints[8] = new Point((int)Math.Round(-0.9402928f * fArticBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(-0.0549267f * fArticBoomHeightAdjusted * fMeterEqualsPixels));
            pOriginalArticBoomDrawingPoints[9] = new Point((int)Math.Round(-1.022683f * fArticBoomLength * fMeterEqualsPixels),
                                                           (int)Math.Round(-0.02223223f * fArticBoomHeightAdjusted * fMeterEqualsPixels));
            pOriginalArticBoomDrawingPoints[10] = new Point((int)Math.Round(-1.030529f * fArticBoomLength * fMeterEqualsPixels), (int)Math.Round(-0.003923336f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            for (int i = 0; i < pOriginalArticBoomDrawingPoints.Length; i++)
            {
                fLengthOriginalArticBoomPointsToArticBoomRotationPoint[i] = (float)Math.Sqrt(pOriginalArticBoomDrawingPoints[i].X * pOriginalArticBoomDrawingPoints[i].X + pOriginalArticBoomDrawingPoints[i].Y * pOriginalArticBoomDrawingPoints[i].Y);
                if (pOriginalArticBoomDrawingPoints[i].X < 0)
                {
                    fArticBoomOriginalAngles[i] =
                                               (float)(2 * Math.PI) -
                                                       (float)Math.Acos(Math.Round((pOriginalArticBoomDrawingPoints[i].X * pPosY.X +
                                                                  pOriginalArticBoomDrawingPoints[i].Y * pPosY.Y) /
                                                                 (double)(fLengthPosY * fLengthOriginalArticBoomPointsToArticBoomRotationPoint[i]), 5));
                }
                else
                {
                    fArticBoomOriginalAngles[i] =
                                               (float)
                                               (Math.Acos(Math.Round((pOriginalArticBoomDrawingPoints[i].X * pPosY.X +
                                                                      pOriginalArticBoomDrawingPoints[i].Y * pPosY.Y) /
                                                                     (double)(fLengthPosY * fLengthOriginalArticBoomPointsToArticBoomRotationPoint[i]), 5)));
                }
            }
        }

        /// <summary>
        /// Builds the 16-point closed arm outline around the arm pivot and returns its polar form.
        /// X is scaled by fArmWidthAdjusted and Y by the arm length, so most of the outline lies
        /// below the pivot.
        /// </summary>
        public void GetArmValues(out float[] fArmOriginalAngles, out float[] fLengthOriginalArmPointsToArmRotationPoint)
        {
            pOriginalArmDrawingPoints = new Point[16];
            // Arm X scale is 2 × fBoomOff_YLength, independent of fArmLength.
            fArmWidthAdjusted = fBoomOff_YLength * 2.0f;
            pRotatedArmPoints = new Point[pOriginalArmDrawingPoints.Length];

            fLengthOriginalArmPointsToArmRotationPoint = new float[pOriginalArmDrawingPoints.Length];                      //array adjusted to match the pPoint-array

            fArmCurrentAngles = new float[pOriginalArmDrawingPoints.Length];
            fArmOriginalAngles = new float[pOriginalArmDrawingPoints.Length];                                                       //array adjusted to match the pPoint-array


            // Point 0 has X = round(-0.1569176 × 2 × 150) = -47 and Y = round(-0.1706823 × 231) =
            // -39, a little above the pivot.
            pOriginalArmDrawingPoints[0] = new Point((int)Math.Round(-0.1569176f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                     (int)Math.Round(-0.1706823f * fArmLength * fMeterEqualsPixels));
            pOriginalArmDrawingPoints[1] = new Point((int)Math.Round(-0.1348941f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                     (int)Math.Round(-0.1651765f * fArmLength * fMeterEqualsPixels));
            pOriginalArmDrawingPoints[2] = new Point((int)Math.Round(-0.1266353f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                     (int)Math.Round(-0.1706823f * fArmLength * fMeterEqualsPixels));
            pOriginalArmDrawingPoints[3] = new Point((int)Math.Round(-0.1238823f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                     (int)Math.Round(-0.1844471f * fArmLength * fMeterEqualsPixels));
            pOriginalArmDrawingPoints[4] = new Point((int)Math.Round(-0.1128706f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                     (int)Math.Round(-0.1899529f * fArmLength * fMeterEqualsPixels));
            pOriginalArmDrawingPoints[5] = new Point((int)Math.Round(-0.09910587f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                     (int)Math.Round(-0.1872000f * fArmLength * fMeterEqualsPixels));
            pOriginalArmDrawingPoints[6] = new Point((int)Math.Round(-0.08534117f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                     (int)Math.Round(-0.1734353f * fArmLength * fMeterEqualsPixels));
            pOriginalArmDrawingPoints[7] = new Point((int)Math.Round(-0.01101176f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                     (int)Math.Round(-0.04955294f * fArmLength * fMeterEqualsPixels));
            pOriginalArmDrawingPoints[8] = new Point((int)Math.Round(+0.02752941f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                     (int)Math.Round(-0.01651764f * fArmLength * fMeterEqualsPixels));
            pOriginalArmDrawingPoints[9] = new Point((int)Math.Round(+0.03028235f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                     (int)Math.Round(+0.9965646f * fArmLength * fMeterEqualsPixels));
            pOriginalArmDrawingPoints[10] = new Point((int)Math.Round(+0.01651764f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                      (int)Math.Round(+1.007576f * fArmLength * fMeterEqualsPixels));
            // Point 11 has Y = round(1.015835 × 231) = 235 and X = round(0.83) = 1. That is just
            // past the 231 pixels DrawMachine leaves between the arm pivot and the bucket pivot.
            pOriginalArmDrawingPoints[11] = new Point((int)Math.Round(+0.002752941f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                      (int)Math.Round(+1.015835f * fArmLength * fMeterEqualsPixels));
            pOriginalArmDrawingPoints[12] = new Point((int)Math.Round(-0.0137647f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                      (int)Math.Round(+1.013082f * fArmLength * fMeterEqualsPixels));
            pOriginalArmDrawingPoints[13] = new Point((int)Math.Round(-0.02752941f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                      (int)Math.Round(+1.002071f * fArmLength * fMeterEqualsPixels));
            pOriginalArmDrawingPoints[14] = new Point((int)Math.Round(-0.2422588f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                      (int)Math.Round(-0.02752941f * fArmLength * fMeterEqualsPixels));
            pOriginalArmDrawingPoints[15] = new Point((int)Math.Round(-0.1569176f * fArmWidthAdjusted * fMeterEqualsPixels),
                                                      (int)Math.Round(-0.1706823f * fArmLength * fMeterEqualsPixels));

            // Same polar conversion. For (1, 235) the ratio is -235 / 235.002, which rounds to
            // -0.99999, giving acos ≈ 3.137, just short of π.
            for (int i = 0; i < pOriginalArmDrawingPoints.Length; i++)
            {
                fLengthOriginalArmPointsToArmRotationPoint[i] = (float)Math.Sqrt(pOriginalArmDrawingPoints[i].X * pOriginalArmDrawingPoints[i].X + pOriginalArmDrawingPoints[i].Y * pOriginalArmDrawingPoints[i].Y);
                if (pOriginalArmDrawingPoints[i].X < 0)
                {
                    fArmOriginalAngles[i] =
                                               (float)(2 * Math.PI) -
                                                       (float)Math.Acos(Math.Round((pOriginalArmDrawingPoints[i].X * pPosY.X +
                                                                  pOriginalArmDrawingPoints[i].Y * pPosY.Y) /
                                                                 (double)(fLengthPosY * fLengthOriginalArmPointsToArmRotationPoint[i]), 5));
                }
                else
                {
                    fArmOriginalAngles[i] =
                                               (float)
                                               (Math.Acos(Math.Round((pOriginalArmDrawingPoints[i].X * pPosY.X +
                                                                      pOriginalArmDrawingPoints[i].Y * pPosY.Y) /
                                                                     (double)(fLengthPosY * fLengthOriginalArmPointsToArmRotationPoint[i]), 5)));
                }
            }
        }

        /// <summary>
        /// Builds the 56-point closed bucket outline around the bucket pivot, with both axes scaled
        /// by fBucketFront. DrawMachine turns these angles by the entered value before drawing.
        /// </summary>
        public void GetBucketValues(out float[] fBucketOriginalAngles, out float[] fLengthOriginalBucketPointsToBucketRotationPoint)
        {
            pOriginalBucketDrawingPoints = new Point[56];

            pRotatedBucketPoints = new Point[pOriginalBucketDrawingPoints.Length];

            fLengthOriginalBucketPointsToBucketRotationPoint = new float[pOriginalBucketDrawingPoints.Length];                      //array adjusted to match the pPoint-array

            fBucketCurrentAngles = new float[pOriginalBucketDrawingPoints.Length];
            fBucketOriginalAngles = new float[pOriginalBucketDrawingPoints.Length];                                                       //array adjusted to match the pPoint-array

            // At 150 pixels per metre the scale is 1.12 × 150 = 168, so point 0 is (round(-1.61),
            // round(11.66)) = (-2, 12).
            pOriginalBucketDrawingPoints[0] = new Point((int)Math.Round(-0.009576698f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.06943106f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[1] = new Point((int)Math.Round(+0.01436505f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.05985436f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[2] = new Point((int)Math.Round(+0.03591262f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.04309514f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[3] = new Point((int)Math.Round(+0.05267184f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.009576698f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[4] = new Point((int)Math.Round(+0.04788349f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(-0.01675922f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[5] = new Point((int)Math.Round(+0.03351844f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(-0.03351844f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[6] = new Point((int)Math.Round(+0.01436505f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(-0.04548931f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[7] = new Point((int)Math.Round(-0.007182523f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(-0.04788349f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[8] = new Point((int)Math.Round(-0.03112427f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(-0.04309514f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[9] = new Point((int)Math.Round(-0.05985436f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(-0.03591262f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[10] = new Point((int)Math.Round(-0.08140193f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(-0.02873009f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[11] = new Point((int)Math.Round(-0.1173145f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(-0.0191534f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[12] = new Point((int)Math.Round(-0.1604097f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(-0.009576698f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[13] = new Point((int)Math.Round(-0.1987165f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.007182523f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[14] = new Point((int)Math.Round(-0.2442058f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.02873009f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[15] = new Point((int)Math.Round(-0.2849067f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.04548931f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[16] = new Point((int)Math.Round(-0.3256077f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.06224854f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[17] = new Point((int)Math.Round(-0.3471553f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.06943106f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[18] = new Point((int)Math.Round(-0.3734912f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.06224854f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[19] = new Point((int)Math.Round(-0.411798f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.05506601f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[20] = new Point((int)Math.Round(-0.4453164f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.05027766f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[21] = new Point((int)Math.Round(-0.5003825f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.04788349f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[22] = new Point((int)Math.Round(-0.5386893f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.05267184f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[23] = new Point((int)Math.Round(-0.5889669f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.05985436f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[24] = new Point((int)Math.Round(-0.6440329f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.08619028f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[25] = new Point((int)Math.Round(-0.6871281f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.1268912f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[26] = new Point((int)Math.Round(-0.7230407f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.1699864f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[27] = new Point((int)Math.Round(-0.7469824f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.2035048f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[28] = new Point((int)Math.Round(-0.7661358f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.2394174f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[29] = new Point((int)Math.Round(-0.7781067f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.2920893f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[30] = new Point((int)Math.Round(-0.7852892f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.3399728f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[31] = new Point((int)Math.Round(-0.7805009f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.397433f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[32] = new Point((int)Math.Round(-0.76853f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.4357398f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[33] = new Point((int)Math.Round(-0.7493766f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.4788349f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[34] = new Point((int)Math.Round(-0.7182523f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.5195358f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[35] = new Point((int)Math.Round(-0.6895222f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.5506601f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[36] = new Point((int)Math.Round(-0.6464271f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.5865727f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[37] = new Point((int)Math.Round(-0.5937552f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.6200912f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[38] = new Point((int)Math.Round(-0.5362951f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.6607922f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[39] = new Point((int)Math.Round(-0.4836232f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.6990989f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[40] = new Point((int)Math.Round(-0.411798f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.7421941f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[41] = new Point((int)Math.Round(-0.3447611f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.7852892f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[42] = new Point((int)Math.Round(-0.2920893f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.8188077f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[43] = new Point((int)Math.Round(-0.2298407f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.864297f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[44] = new Point((int)Math.Round(-0.1723806f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.9049979f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[45] = new Point((int)Math.Round(-0.1173145f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.9385164f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[46] = new Point((int)Math.Round(-0.05506601f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(+0.9840057f * fBucketFront * fMeterEqualsPixels));
            // Point 47 at (0, 1.0) becomes (0, 168). With X = 0 it takes the non-negative branch,
            // where -168 / 168 = -1 gives angle π, straight below the pivot.
            pOriginalBucketDrawingPoints[47] = new Point((int)Math.Round(0.0000000f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(1.0000000f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[48] = new Point((int)Math.Round(0.007182523f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(0.9983707f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[49] = new Point((int)Math.Round(-0.04070096f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(0.9385164f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[50] = new Point((int)Math.Round(-0.08858445f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(0.9049979f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[51] = new Point((int)Math.Round(-0.1867456f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(0.8307785f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[52] = new Point((int)Math.Round(-0.165198f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(0.727829f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[53] = new Point((int)Math.Round(-0.1388621f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(0.6320621f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[54] = new Point((int)Math.Round(-0.01197087f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(0.08858445f * fBucketFront * fMeterEqualsPixels));
            pOriginalBucketDrawingPoints[55] = new Point((int)Math.Round(-0.009576698f * fBucketFront * fMeterEqualsPixels),
                                                        (int)Math.Round(0.06943106f * fBucketFront * fMeterEqualsPixels));

            // Same polar conversion as the other parts, stored in fBucketOriginalAngles, which the
            // caller keeps as fOriginalBucketAngles.
            for (int i = 0; i < pOriginalBucketDrawingPoints.Length; i++)
            {
                fLengthOriginalBucketPointsToBucketRotationPoint[i] = (float)Math.Sqrt(pOriginalBucketDrawingPoints[i].X * pOriginalBucketDrawingPoints[i].X + pOriginalBucketDrawingPoints[i].Y * pOriginalBucketDrawingPoints[i].Y);
                if (pOriginalBucketDrawingPoints[i].X < 0)
                {
                    fBucketOriginalAngles[i] =
                                               (float)(2 * Math.PI) -
                                                       (float)Math.Acos(Math.Round((pOriginalBucketDrawingPoints[i].X * pPosY.X +
                                                                  pOriginalBucketDrawingPoints[i].Y * pPosY.Y) /
                                                                 (double)(fLengthPosY * fLengthOriginalBucketPointsToBucketRotationPoint[i]), 5));
                }
                else
                {

                    fBucketOriginalAngles[i] =
                                               (float)
                                               (Math.Acos(Math.Round((pOriginalBucketDrawingPoints[i].X * pPosY.X +
                                                                      pOriginalBucketDrawingPoints[i].Y * pPosY.Y) /
                                                                     (double)(fLengthPosY * fLengthOriginalBucketPointsToBucketRotationPoint[i]), 5)));
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when disposing is true and the container
            // exists, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            // BucketAngleDredgingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BucketAngleDredgingForm";
            this.Text = "BucketAngleDredgingForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
