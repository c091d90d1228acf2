/*
 * Draws a side view of the current excavator on a wizard page and lets the user switch between two
 * models with a pair of arrow buttons. The constructor reads the stored model number.
 * AddControlsAndCreateObjects then reads the machine type, its lengths in meters and a
 * pixels-per-meter scale, creates the pens, and calls DrawMachine. DrawMachine rereads the part
 * outlines through ReadArrays and places a pivot for each part, chaining the lengths either out
 * from the belt rotation point or back from the bucket pivot. It paints ground, parts and labels
 * onto the form bitmap and shows it. The arrow buttons write the other model number into shared
 * setting 10 and redraw; the back button opens TwoDGraphicSettingsForm and closes this page
 * through DisposeAndClose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
    /// <summary>
    /// A wizard page that paints everything onto the form's Graphics_ZalriViaForm and
    /// Bitmap_ZalriViaForm, and hands the finished bitmap to PictureBox_ZalriViaForm at the end of
    /// each DrawMachine.
    /// </summary>
    internal class SelectModelForm : GraphicClasses.ZalriViaForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Enums

        /// <summary>
        /// Model index that mirrors the integer stored in shared digging setting 10: zero stands
        /// for a stored 0 and is labelled 1/2, one stands for a stored 1 and is labelled 2/2.
        /// </summary>
        private enum ModelNumber
        {
            zero,
            one,
        }

        /// <summary>
        /// Set in the constructor from setting 10 and flipped by either arrow button. When the
        /// stored value is neither 0 nor 1, no case matches and the field keeps its default, zero.
        /// </summary>
        private ModelNumber modelNumberEnum;

        /// <summary>
        /// Chooses the point that anchors the drawing. With the belt rotation point, the pivots are
        /// built outward along the boom; with the bucket pivot, they are built back toward the
        /// belt.
        /// </summary>
        private enum FocusSetting
        {
            FocusBucketTip,
            FocusExcavatorRotationPoint,
        }

        /// <summary>
        /// Taken from shared setting 4 by SetCurrentExcavatorType. Its default value is
        /// FocusBucketTip, so if the stored string matches neither focus string on the first build,
        /// the bucket anchor is used.
        /// </summary>
        private FocusSetting focusSettingEnum;

        #endregion

        #region buttons

        /// <summary>
        /// Both arrow buttons toggle the model; with only two models, either direction reaches the
        /// other one.
        /// </summary>
        private ZalriVia.GraphicClasses.PictureBoxButton RightButton;
        private ZalriVia.GraphicClasses.PictureBoxButton LeftButton;
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;

        #endregion

        #region Devolopment

        /// <summary>
        /// Source of the original part angles and lengths and of the base rotation points.
        /// ReadArrays replaces it with a new instance at the start of every draw.
        /// </summary>
        ZalriVia.DrawingClasses.GetOriginalExcavatorArrays getOriginalExcavatorArrays;
        /// <summary>
        /// Machine type from GetCurrentExcavatorType. It decides which lengths are read, which
        /// arrays are allocated, which pivot chain is used and which parts are painted.
        /// </summary>
        CurrentExcavatorType currentExcavatorTypeEnum;
        Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        #endregion

        #region Pen & Brush

        /// <summary>
        /// Each part kind gets one fill brush and three pens. The excavator and bucket pens have
        /// widths 1, 2 and 3; the belt pens start at 5 and are rescaled in SetPensAndBrushes.
        /// </summary>
        SolidBrush ExcavatorBrush;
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
        /// Pixels per meter. Every length in meters is multiplied by it and rounded before it
        /// becomes a pixel offset, and the belt pen widths scale with it, so it must be set before
        /// SetPensAndBrushes and DrawMachine run.
        /// </summary>
        float fMeterEqualsPixels;
        SolidBrush GroundBrush;

        #endregion

        #region Variables presented to the user

        /// <summary>
        /// Machine lengths in meters, read in AddControlsAndCreateObjects for the current
        /// excavator. fArticBoomLength is read only for the two articulated boom types, and only
        /// their pivot chains use it.
        /// </summary>
        float fBoomLength;
        float fArmLength;
        float fArticBoomLength;
        float fBoomOff_Y;
        float fBoomOff_Z;

        #endregion

        #region Drawing arrays

        /// <summary>
        /// Each part is a triple of points, lengths and angles. ReadArrays fills the lengths and
        /// angles and allocates a point array of matching size. DrawMachine then passes each triple
        /// with a pivot to UpdateFigures, which updates the points through a ref argument. The belt
        /// uses jagged arrays, one inner array per belt outline.
        /// </summary>
        Point[][] pBeltPoints; float[][] fBeltLengths; float[][] fBeltAngles;
        Point[] pMachineGroundPoints; float[] fMachineGroundLengths; float[] fMachineGroundAngles;
        Point[] pBodyPoints; float[] fBodyLengths; float[] fBodyAngles;
        Point[] pSlewWheelPoints; float[] fSlewWheelLengths; float[] fSlewWheelAngles;
        Point[] pArmPoints; float[] fArmLengths; float[] fArmAngles;
        Point[] pBoomPoints; float[] fBoomLengths; float[] fBoomAngles;
        Point[] pBucketPoints; float[] fBucketLengths; float[] fBucketAngles;
        Point[] pArticBoomPoints; float[] fArticBoomLengths; float[] fArticBoomAngles;

        /// <summary>
        /// Pivots in form pixels, recomputed on every DrawMachine. The articulated boom pivot is
        /// set only for the two articulated boom types.
        /// </summary>
        Point pArmRotationPoint, pBucketRotationPoint, pBoomRotationPoint, pArticBoomRotationPoint;

        /// <summary>
        /// Colour used to clear the bitmap before the background image is drawn over it.
        /// </summary>
        Color ScreenBitmapBackGroundColor;

        #endregion

        #region construction and destruction of SelectModelForm

        /// <summary>
        /// Order matters here. InitializeComponent runs first, then mainMenuForm is set, because
        /// the setting read below and every step of AddControlsAndCreateObjects go through
        /// mainMenuForm. The digging mode and the index are only stored.
        /// </summary>
        internal SelectModelForm(MainMenuForm mainMenuFormIncoming,
            Possible_Projects_OneDTwoD topLevelDiggingModeIncoming,
                int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeIncoming;

            // C# evaluates arguments left to right. ReturnPath_SharedDiggingSettings therefore
            // writes bLengthMeasurement through its out parameter before the same field is read as
            // the second argument of DigSet_ReturnIntValue. Every setting read and write in this
            // file follows the same pattern.
            switch (mainMenuForm.ex.DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(10,
                                                            out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
            {
                case 0:
                    modelNumberEnum = ModelNumber.zero;
                    break;
                // For example, a stored 1 selects ModelNumber.one, so LabelSettings draws 2/2 on
                // this page.
                case 1:
                    modelNumberEnum = ModelNumber.one;
                    break;
            }

            // Kept for BackButton_Pressed, which passes it to the TwoDGraphicSettingsForm it
            // opens.
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            // Builds and draws the page at once, so the form is fully painted before the
            // constructor returns.
            AddControlsAndCreateObjects();
        }

        #region Dispose

        /// <summary>
        /// Standard Windows Forms disposal: the components container is released only on an
        /// explicit dispose, and then the base class finishes its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Sets DPI-based auto scaling, scrolling and a 638 by 455 client size between
        /// SuspendLayout and ResumeLayout(false), so no layout pass runs while these properties
        /// change.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SelectModelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SelectModelForm";
            this.Text = "SelectModelForm";
            this.ResumeLayout(false);

        }

        #endregion 

        #region AddControlsAndCreateObjects

        /// <summary>
        /// Reads the machine type and the focus mode. The focus string from shared setting 4 is
        /// compared with the two known focus strings using ordinal string equality. When neither
        /// matches, focusSettingEnum keeps its current value.
        /// </summary>
        void SetCurrentExcavatorType()
        {
            currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);

            // Setting 4 is read again for each comparison, so both branches test the value as
            // stored at that moment.
            if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4,
                out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement)
                            == mainMenuForm.ex.DiggingSettingsFocusExcavatorString)
            {
                focusSettingEnum = FocusSetting.FocusExcavatorRotationPoint;
            }
            else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(4,
                out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement)
                            == mainMenuForm.ex.DiggingSettingsFocusBucketString)
            {
                focusSettingEnum = FocusSetting.FocusBucketTip;
            }
        }

        /// <summary>
        /// Builds the screen. The steps are window settings, buttons, the machine type, the
        /// lengths for that type, the scale, pens, the arrays, and finally the first draw. The lengths
        /// and the scale must be set before DrawMachine runs.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // Only OutOfMemoryException is handled here. Any other exception leaves this method,
            // and during construction it leaves the constructor as well.
            try
            {
                // The window frame and the buttons come first, so the page has its controls before
                // anything is drawn.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                // The type must be known before the switch below chooses which lengths to read.
                SetCurrentExcavatorType();
                // This name is the key for every length read below.
                string excavatorNameToSearchFor = mainMenuForm.ex.GetCurrentExcavatorName;

                // Read variables
                switch (currentExcavatorTypeEnum)
                {
                    // Normal and artic-arm machines have one boom section, so they read the boom
                    // and arm lengths plus the two boom offsets. For a type outside the four
                    // listed cases nothing is read, and the length fields keep their earlier
                    // values, 0 on the first build.
                    case CurrentExcavatorType.ExcavatorWithArticArm:
                    case CurrentExcavatorType.NormalExcavator:

                        //Get digging variabels
                        fBoomLength = mainMenuForm.ex.ReadBoomLength(excavatorNameToSearchFor, false, mainMenuForm);
                        fArmLength = mainMenuForm.ex.ReadArmLength(excavatorNameToSearchFor, false);
                        fBoomOff_Y = mainMenuForm.ex.ReadBoomOff_YLength(excavatorNameToSearchFor);
                        fBoomOff_Z = mainMenuForm.ex.ReadBoomOff_ZLength(excavatorNameToSearchFor);

                        break;
                    // Articulated boom machines also read the artic boom length, which DrawMachine
                    // places between the boom and the arm.
                    case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                    case CurrentExcavatorType.ExcavatorWithArticBoom:

                        //Get digging variabels
                        fBoomLength = mainMenuForm.ex.ReadBoomLength(excavatorNameToSearchFor, false, mainMenuForm);
                        fArticBoomLength = mainMenuForm.ex.ReadArticBoomLength(excavatorNameToSearchFor, mainMenuForm);
                        fArmLength = mainMenuForm.ex.ReadArmLength(excavatorNameToSearchFor, false);
                        fBoomOff_Y = mainMenuForm.ex.ReadBoomOff_YLength(excavatorNameToSearchFor);
                        fBoomOff_Z = mainMenuForm.ex.ReadBoomOff_ZLength(excavatorNameToSearchFor);

                        break;
                }

                // Retrieve the scale in pixels per meter
                fMeterEqualsPixels = SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(mainMenuForm.ex
                    .Return_Meter_From_All_MeasUnit_Before_Storage((float)mainMenuForm.ex
                        .DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(7,
                        out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.bLengthMeasurement))), false);

                // Must follow the scale computed above, because the belt pen widths are derived
                // from fMeterEqualsPixels.
                SetPensAndBrushes();

                // Read the arrays
                ReadArrays();

                // Draw the excavator
                DrawMachine();
            }
            catch (OutOfMemoryException ex)
            {
                // The user first sees the problem, then the managed heap size before collection.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                // GC.Collect followed by WaitForPendingFinalizers lets finalizers release what
                // they hold before the build is tried again.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString(); // Use so you do not get a warning.
                // The whole build runs again from its first step. Another OutOfMemoryException
                // lands in this same handler.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws two strings onto the form bitmap. The current mode and machine text goes at fixed
        /// offsets from the form's Location; the page number 1/2 or 2/2 goes near the right edge of
        /// the screen.
        /// </summary>
        void LabelSettings()
        {
            string sTemporaryString = mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
            Font fFont;
            SolidBrush sbBrush;

            fFont = FontClass.Font_Regular_10f;
            sbBrush = new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor);

            Graphics_ZalriViaForm.DrawString(sTemporaryString, SizeAndLocationClass.AdjustToScreenSize(fFont),
                sbBrush,
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The number's X is the screen width minus the scaled sum of the side distance and the
            // label width. For example, on a 1920 pixel wide screen with a scaled sum of 150, the
            // number is drawn at X = 1770.
            switch (modelNumberEnum)
            {
                case ModelNumber.zero:
                    // Label that numbers the current window
                    fFont = FontClass.Font_Regular_16f;
                    Graphics_ZalriViaForm.DrawString("1/2", SizeAndLocationClass.AdjustToScreenSize(fFont),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                        + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                case ModelNumber.one:
                    // Label that numbers the current window
                    fFont = FontClass.Font_Regular_16f;
                    Graphics_ZalriViaForm.DrawString("2/2", SizeAndLocationClass.AdjustToScreenSize(fFont),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide
                        + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }
        }

        /// <summary>
        /// Creates a fresh source object for the current type. For each part, it takes the angles
        /// and lengths as out values and allocates an empty point array with one slot per angle.
        /// The articulated types read the same parts plus the artic boom. For any other type only
        /// the source object is replaced, and the arrays keep their earlier contents.
        /// </summary>
        void ReadArrays()
        {
            // A new instance on every call, so nothing written into the previous source object
            // carries over into the next draw.
            getOriginalExcavatorArrays = new ZalriVia.DrawingClasses.GetOriginalExcavatorArrays(this.currentExcavatorTypeEnum, mainMenuForm);

            switch (currentExcavatorTypeEnum)
            {
                case CurrentExcavatorType.ExcavatorWithArticArm:
                case CurrentExcavatorType.NormalExcavator:
                    // Read the length of the objects
                    getOriginalExcavatorArrays.GetBeltValues(out fBeltAngles, out fBeltLengths);
                    // The belt data is jagged: the outer length gives the number of belt outlines,
                    // and each inner point array matches its own angle array. For example, angle
                    // arrays of 12 and 8 entries give point arrays of 12 and 8 slots.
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

                    // The bucket outline also depends on the calibration offset of the bucket
                    // selected at this moment, so selecting another bucket changes the drawn
                    // bucket on the next draw.
                    getOriginalExcavatorArrays.GetBucketValues(out fBucketAngles, out fBucketLengths,
                        mainMenuForm.ex.ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(
                            mainMenuForm.ex.ReadCurrentBucket()));
                    pBucketPoints = new Point[fBucketAngles.Length];

                    getOriginalExcavatorArrays.GetSlewWheelValues(out fSlewWheelAngles, out fSlewWheelLengths);
                    pSlewWheelPoints = new Point[fSlewWheelAngles.Length];

                    getOriginalExcavatorArrays.GetBodyValues(out fBodyAngles, out fBodyLengths);
                    pBodyPoints = new Point[fBodyAngles.Length];

                    break;
                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                case CurrentExcavatorType.ExcavatorWithArticBoom:
                    // Read the length of the objects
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

                    getOriginalExcavatorArrays.GetBucketValues(out fBucketAngles, out fBucketLengths,
                        mainMenuForm.ex.ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(
                            mainMenuForm.ex.ReadCurrentBucket()));
                    pBucketPoints = new Point[fBucketAngles.Length];

                    getOriginalExcavatorArrays.GetSlewWheelValues(out fSlewWheelAngles, out fSlewWheelLengths);
                    pSlewWheelPoints = new Point[fSlewWheelAngles.Length];

                    getOriginalExcavatorArrays.GetBodyValues(out fBodyAngles, out fBodyLengths);
                    pBodyPoints = new Point[fBodyAngles.Length];

                    // Only these two types read artic boom data. The other types never allocate
                    // pArticBoomPoints, and their draw cases never use it.
                    getOriginalExcavatorArrays.GetArticBoomValues(out fArticBoomAngles, out fArticBoomLengths);
                    pArticBoomPoints = new Point[fArticBoomLengths.Length];

                    break;
            }
        }

        /// <summary>
        /// Creates every brush and pen used by DrawPart and DrawGroundUnderMachine; DisposeAndClose
        /// releases them.
        /// </summary>
        void SetPensAndBrushes()
        {
            // Draw colored piece
            BucketBrush = new SolidBrush
                (GraphicClasses.NewGraphicClasses.ColorDP.ExcavatorColor);
            // Background colour for the Clear call in DrawMachine.
            ScreenBitmapBackGroundColor
                = GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite;

            ExcavatorBrush = new SolidBrush(GraphicClasses.NewGraphicClasses.ColorDP.ExcavatorColor);
            // The excavator and bucket outlines use the same three colours, with widths 1, 2 and
            // 3.
            InnerExcavatorPen = new Pen(Color.FromArgb(227, 147, 0), 1);
            MiddleExcavatorPen = new Pen(Color.FromArgb(181, 117, 0), 2);
            OuterExcavatorPen = new Pen(Color.FromArgb(51, 33, 0), 3);

            InnerBucketPen = new Pen(Color.FromArgb(227, 147, 0), 1);
            OuterBucketPen = new Pen(Color.FromArgb(51, 33, 0), 3);
            MiddleBucketPen = new Pen(Color.FromArgb(181, 117, 0), 2);

            BeltBrush = new SolidBrush(GraphicClasses.NewGraphicClasses.ColorDP.ExcavatorColor);
            InnerBeltPen = new Pen(Color.Black, 5);
            OuterBeltPen = new Pen(Color.Black, 5);
            MiddleBeltPen = new Pen(Color.Black, 5);
            // Belt widths scale with the scale factor: width = round(5 × pixels per meter / 30),
            // cut to an integer. At 60 pixels per meter this gives 10; at 20 it gives round(3.33)
            // = 3.
            InnerBeltPen.Width = (int)System.Math.Round((double)InnerBeltPen.Width * fMeterEqualsPixels / 30);
            OuterBeltPen.Width = (int)System.Math.Round((double)OuterBeltPen.Width * fMeterEqualsPixels / 30);
            MiddleBeltPen.Width = (int)System.Math.Round((double)MiddleBeltPen.Width * fMeterEqualsPixels / 30);

            GroundBrush = new SolidBrush
                (GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaBrown);
        }

        /// <summary>
        /// Rebuilds all outlines and repaints the page. ReadArrays comes first, so the angles,
        /// lengths and base rotation points come fresh from a new source object. Then the pivots
        /// are computed, the point arrays filled, and the background, ground, parts and labels
        /// painted before the bitmap is shown. It runs once during the build and again on each
        /// arrow press.
        /// </summary>
        void DrawMachine()
        {
            ReadArrays();
            switch (focusSettingEnum)
            {
                // Anchors on the belt rotation point and works outward: the boom pivot comes from
                // the two offsets, each section then lies further left by its length, and the
                // bucket pivot sits below the arm pivot.
                case FocusSetting.FocusExcavatorRotationPoint:
                    //Find initial point of the arm
                    switch (currentExcavatorTypeEnum)
                    {
                        case CurrentExcavatorType.ExcavatorWithArticArm:
                        case CurrentExcavatorType.NormalExcavator:

                            // Example at 40 pixels per meter, with the belt rotation point at
                            // (400, 300), BoomOff_Z 0.5 m and BoomOff_Y 1.2 m: the boom pivot is
                            // (400 − 20, 300 − 48) = (380, 252). Math.Round with 0 digits rounds
                            // halves to even, so an offset of exactly 2.5 pixels becomes 2.
                            this.pBoomRotationPoint = new Point(
                                -(int)System.Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0)
                                    + getOriginalExcavatorArrays.BeltRotationPoint.X,
                                -(int)System.Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0)
                                    + getOriginalExcavatorArrays.BeltRotationPoint.Y);

                            // Continuing the example with a 5 m boom: 5 × 40 = 200 pixels, so the
                            // arm pivot is (180, 252), level with the boom pivot.
                            pArmRotationPoint = new Point(
                                -(int)System.Math.Round(fBoomLength * fMeterEqualsPixels, 0)
                                    + pBoomRotationPoint.X, pBoomRotationPoint.Y);

                            // With a 2.5 m arm, the bucket pivot lies 100 pixels lower, at (180,
                            // 352).
                            pBucketRotationPoint = new Point(
                                pArmRotationPoint.X,
                                (int)System.Math.Round(fArmLength * fMeterEqualsPixels, 0) + pArmRotationPoint.Y);

                            // The belt, ground, slew wheel and body share the belt rotation point
                            // as their pivot; the arm, bucket and boom each use their own pivot
                            // computed above.
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBeltAngles, this.fBeltLengths, this.getOriginalExcavatorArrays.BeltRotationPoint,
                                   ref this.pBeltPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fMachineGroundAngles, this.fMachineGroundLengths, this.getOriginalExcavatorArrays.BeltRotationPoint,
                                   ref this.pMachineGroundPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fArmAngles, this.fArmLengths, this.pArmRotationPoint,
                                   ref this.pArmPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBucketAngles, this.fBucketLengths, this.pBucketRotationPoint,
                                   ref this.pBucketPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBoomAngles, this.fBoomLengths, this.pBoomRotationPoint,
                                   ref this.pBoomPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fSlewWheelAngles, this.fSlewWheelLengths, this.getOriginalExcavatorArrays.BeltRotationPoint,
                                   ref this.pSlewWheelPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBodyAngles, this.fBodyLengths, this.getOriginalExcavatorArrays.BeltRotationPoint,
                                   ref this.pBodyPoints);

                            break;
                        case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                        case CurrentExcavatorType.ExcavatorWithArticBoom:

                            this.pBoomRotationPoint = new Point(
                                -(int)System.Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0)
                                    + getOriginalExcavatorArrays.BeltRotationPoint.X,
                                -(int)System.Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0)
                                    + getOriginalExcavatorArrays.BeltRotationPoint.Y);

                            // The artic boom pivot lies BoomLength to the left of the boom pivot,
                            // and the arm pivot lies ArticBoomLength further left. For example, a
                            // 5 m boom and a 2 m artic boom at 40 pixels per meter put the arm
                            // pivot 280 pixels left of the boom pivot.
                            pArticBoomRotationPoint = new Point(
                                -(int)System.Math.Round(fBoomLength * fMeterEqualsPixels, 0)
                                + pBoomRotationPoint.X, pBoomRotationPoint.Y);

                            pArmRotationPoint = new Point(
                                -(int)System.Math.Round(fArticBoomLength * fMeterEqualsPixels, 0)
                                + pArticBoomRotationPoint.X,
                                pArticBoomRotationPoint.Y);

                            pBucketRotationPoint = new Point(
                                pArmRotationPoint.X,
                                (int)System.Math.Round(fArmLength * fMeterEqualsPixels, 0) + pArmRotationPoint.Y);

                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBeltAngles, this.fBeltLengths, this.getOriginalExcavatorArrays.BeltRotationPoint,
                                   ref this.pBeltPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fMachineGroundAngles, this.fMachineGroundLengths, this.getOriginalExcavatorArrays.BeltRotationPoint,
                                   ref this.pMachineGroundPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fArmAngles, this.fArmLengths, this.pArmRotationPoint,
                                   ref this.pArmPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBucketAngles, this.fBucketLengths, this.pBucketRotationPoint,
                                   ref this.pBucketPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBoomAngles, this.fBoomLengths, this.pBoomRotationPoint,
                                   ref this.pBoomPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fArticBoomAngles, this.fArticBoomLengths, this.pArticBoomRotationPoint,
                                   ref this.pArticBoomPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fSlewWheelAngles, this.fSlewWheelLengths, this.getOriginalExcavatorArrays.BeltRotationPoint,
                                   ref this.pSlewWheelPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBodyAngles, this.fBodyLengths, this.getOriginalExcavatorArrays.BeltRotationPoint,
                                   ref this.pBodyPoints);

                            break;
                        // Only the machine types above get pivots here. For any other type the
                        // pivots keep their earlier values.
                        default:
                            break;
                    }

                    break;
                // Anchors on the bucket pivot given by the source object and works back to the
                // machine: the arm pivot is above it, the boom pivot to its right, and the belt
                // rotation point follows from the two offsets. This is the inverse of the chain
                // used for the rotation-point focus.
                case FocusSetting.FocusBucketTip:

                    //Find initial point of the arm
                    switch (this.currentExcavatorTypeEnum)
                    {
                        case CurrentExcavatorType.ExcavatorWithArticArm:
                        case CurrentExcavatorType.NormalExcavator:

                            this.pBucketRotationPoint = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;

                            // Reversing the earlier example: a bucket pivot of (180, 352) with a
                            // 2.5 m arm at 40 pixels per meter gives an arm pivot of (180, 252). A
                            // 5 m boom then gives a boom pivot of (380, 252), and the offsets give
                            // a belt rotation point of (400, 300).
                            pArmRotationPoint = new Point(
                                pBucketRotationPoint.X,
                                -(int)System.Math.Round(fArmLength * fMeterEqualsPixels, 0) + pBucketRotationPoint.Y);

                            pBoomRotationPoint = new Point(
                                (int)System.Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pArmRotationPoint.X, pArmRotationPoint.Y);

                            // The belt rotation point is written back into the source object
                            // because the belt, ground, slew wheel and body below are placed from
                            // it. The next ReadArrays replaces that object.
                            getOriginalExcavatorArrays.BeltRotationPoint = new Point(
                                (int)System.Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + pBoomRotationPoint.X,
                                (int)System.Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + pBoomRotationPoint.Y);

                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBeltAngles, this.fBeltLengths, this.getOriginalExcavatorArrays.BeltRotationPoint, ref this.pBeltPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fMachineGroundAngles, this.fMachineGroundLengths, this.getOriginalExcavatorArrays.BeltRotationPoint,
                                   ref this.pMachineGroundPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fArmAngles, this.fArmLengths, this.pArmRotationPoint, ref this.pArmPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBucketAngles, this.fBucketLengths, this.pBucketRotationPoint, ref this.pBucketPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBoomAngles, this.fBoomLengths, this.pBoomRotationPoint, ref this.pBoomPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fSlewWheelAngles, this.fSlewWheelLengths, this.getOriginalExcavatorArrays.BeltRotationPoint, ref this.pSlewWheelPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBodyAngles, this.fBodyLengths, this.getOriginalExcavatorArrays.BeltRotationPoint, ref this.pBodyPoints);

                            break;
                        case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                        case CurrentExcavatorType.ExcavatorWithArticBoom:

                            this.pBucketRotationPoint = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;

                            pArmRotationPoint = new Point(
                                pBucketRotationPoint.X,
                                -(int)System.Math.Round(fArmLength * fMeterEqualsPixels, 0) + pBucketRotationPoint.Y);

                            // The artic boom pivot lies ArticBoomLength to the right of the arm
                            // pivot, and the boom pivot lies BoomLength further right. This
                            // mirrors the order used for the rotation-point focus.
                            pArticBoomRotationPoint = new Point(
                                (int)System.Math.Round(fArticBoomLength * fMeterEqualsPixels, 0) + pArmRotationPoint.X, pArmRotationPoint.Y);

                            pBoomRotationPoint = new Point(
                                (int)System.Math.Round(fBoomLength * fMeterEqualsPixels, 0) + pArticBoomRotationPoint.X, pArticBoomRotationPoint.Y);

                            getOriginalExcavatorArrays.BeltRotationPoint = new Point(
                                (int)System.Math.Round(fBoomOff_Z * fMeterEqualsPixels, 0) + pBoomRotationPoint.X,
                                (int)System.Math.Round(fBoomOff_Y * fMeterEqualsPixels, 0) + pBoomRotationPoint.Y);

                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBeltAngles, this.fBeltLengths, this.getOriginalExcavatorArrays.BeltRotationPoint, ref this.pBeltPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fMachineGroundAngles, this.fMachineGroundLengths, this.getOriginalExcavatorArrays.BeltRotationPoint,
                                   ref this.pMachineGroundPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fArmAngles, this.fArmLengths, this.pArmRotationPoint, ref this.pArmPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBucketAngles, this.fBucketLengths, this.pBucketRotationPoint, ref this.pBucketPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBoomAngles, this.fBoomLengths, this.pBoomRotationPoint, ref this.pBoomPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fArticBoomAngles, this.fArticBoomLengths, this.pArticBoomRotationPoint, ref this.pArticBoomPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fSlewWheelAngles, this.fSlewWheelLengths, this.getOriginalExcavatorArrays.BeltRotationPoint, ref this.pSlewWheelPoints);
                            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(this.fBodyAngles, this.fBodyLengths, this.getOriginalExcavatorArrays.BeltRotationPoint, ref this.pBodyPoints);

                            break;
                        // Other types get no new pivots or points in this branch.
                        default:
                            break;
                    }

                    break;
            }

            // Clear the bitmap
            Graphics_ZalriViaForm.Clear(ScreenBitmapBackGroundColor);
            // The shared background bitmap is stretched from its own full size onto the whole form
            // bitmap, covering the cleared colour wherever the image is opaque.
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);

            // The painting order decides what shows on top: the ground first, then the arm, any
            // artic boom, the boom, bucket, slew wheel, body and belts, each painted over the ones
            // before. A type not listed here paints only the background and labels.
            switch (this.currentExcavatorTypeEnum)
            {
                case CurrentExcavatorType.NormalExcavator:

                    // Draw the ground
                    DrawGroundUnderMachine(this.pMachineGroundPoints);

                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pArmPoints);
                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pBoomPoints);
                    DrawPart(this.BucketBrush, this.InnerBucketPen, this.MiddleBucketPen, this.OuterBucketPen, pBucketPoints);
                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pSlewWheelPoints);
                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pBodyPoints);
                    DrawPart(this.BeltBrush, this.InnerBeltPen, this.MiddleBeltPen, this.OuterBeltPen, pBeltPoints);
                    break;

                case CurrentExcavatorType.ExcavatorWithArticBoom:

                    // Draw the ground
                    DrawGroundUnderMachine(this.pMachineGroundPoints);

                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pArmPoints);
                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pArticBoomPoints);
                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pBoomPoints);
                    DrawPart(this.BucketBrush, this.InnerBucketPen, this.MiddleBucketPen, this.OuterBucketPen, pBucketPoints);
                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pSlewWheelPoints);
                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pBodyPoints);
                    DrawPart(this.BeltBrush, this.InnerBeltPen, this.MiddleBeltPen, this.OuterBeltPen, pBeltPoints);
                    break;

                // These two types are painted with the parts of the normal and artic-boom types,
                // whose point arrays and pivots ReadArrays and the pivot switches give them.
                case CurrentExcavatorType.ExcavatorWithArticArm:

                    // Draw the ground
                    DrawGroundUnderMachine(this.pMachineGroundPoints);

                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pArmPoints);
                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pBoomPoints);
                    DrawPart(this.BucketBrush, this.InnerBucketPen, this.MiddleBucketPen, this.OuterBucketPen, pBucketPoints);
                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pSlewWheelPoints);
                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pBodyPoints);
                    DrawPart(this.BeltBrush, this.InnerBeltPen, this.MiddleBeltPen, this.OuterBeltPen, pBeltPoints);
                    break;

                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:

                    // Draw the ground
                    DrawGroundUnderMachine(this.pMachineGroundPoints);

                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pArmPoints);
                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pArticBoomPoints);
                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pBoomPoints);
                    DrawPart(this.BucketBrush, this.InnerBucketPen, this.MiddleBucketPen, this.OuterBucketPen, pBucketPoints);
                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pSlewWheelPoints);
                    DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, pBodyPoints);
                    DrawPart(this.BeltBrush, this.InnerBeltPen, this.MiddleBeltPen, this.OuterBeltPen, pBeltPoints);
                    break;
            }

            // Labels are drawn last, so they sit over the machine and the ground.
            LabelSettings();
            
            // Assigning the bitmap and calling Refresh makes the picture box repaint at once, so a
            // new drawing shows right after an arrow press.
            this.PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            this.PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Fills the ground from the first outline point to the right and bottom screen edges. The
        /// top-right corner takes the Y of the second point, so the ground top can slope. An empty
        /// array (a dredger has no ground) draws nothing; otherwise it needs at least two points.
        /// </summary>
        void DrawGroundUnderMachine(Point[] DrawPoints)
        {
            if (DrawPoints.Length > 0)
            {
                // Find sequens of points that are to be filled in
                Point[] TerrainPointsToFillIn = new Point[4];

                //Draw the ground
                TerrainPointsToFillIn[0] = DrawPoints[0];
                // The right and bottom edges come from the screen resolution, not from the bitmap
                // size. For example, ground points (100, 400) and (300, 420) on a 1920 by 1080
                // screen give the polygon (100, 400), (1920, 420), (1920, 1080), (100, 1080).
                TerrainPointsToFillIn[1] = new Point(mainMenuForm.ComputerScreenResolution.Width, DrawPoints[1].Y);
                TerrainPointsToFillIn[2] = new Point(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
                TerrainPointsToFillIn[3] = new Point(DrawPoints[0].X, mainMenuForm.ComputerScreenResolution.Height);

                Graphics_ZalriViaForm.FillPolygon(GroundBrush, TerrainPointsToFillIn);
            }
        }

        /// <summary>
        /// Draws one closed outline with InnerPen and fills it with BrushToUse. Arrays of zero or
        /// one point are skipped, so a part without an outline paints nothing. The fill is painted
        /// after the outline, so the fill shows wherever the two overlap.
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
        /// Draws each belt outline in turn through the single-array overload, which skips any inner
        /// array with fewer than two points.
        /// </summary>
        void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[][] PointsToDraw)
        {
            for (int iGroup = 0; iGroup < PointsToDraw.GetLength(0); iGroup++)
            {
                DrawPart(BrushToUse, InnerPen, MiddlePen, OuterPen, PointsToDraw[iGroup]);
            }
        }

        #endregion

        #region Buttons

        /// <summary>
        /// Creates the three buttons and hooks up their Pressed events. The arrow buttons carry
        /// only an image and empty text. Their rectangles differ only in the first position
        /// argument: 3 for left and 4 for right.
        /// </summary>
        void ButtonSettings()
        {
            // Back button
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // Buttons that cycle through the models
            this.LeftButton =
                (ZalriVia.GraphicClasses.PictureBoxButton)
                mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1),
                CalriLio.PNGImageNamed.arrow_left_blue_128x128(), "");
            this.LeftButton.Pressed += new EventHandler(LeftButton_Pressed);

            this.RightButton =
                (ZalriVia.GraphicClasses.PictureBoxButton)
                mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 4, 1),
                CalriLio.PNGImageNamed.arrow_right_blue_128x128(), "");
            this.RightButton.Pressed += new EventHandler(RightButton_Pressed);
        }

        // Called when the back button is pressed
        int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// Disables this form first so no further presses reach it. It then opens
        /// TwoDGraphicSettingsForm with the stored index and activates it, and only after that
        /// closes and disposes this page.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            new TwoDGraphicSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// The new number is stored in setting 10 before the enum changes, so the constructor reads
        /// the choice the next time the page opens. DrawMachine then repaints with the new 1/2 or
        /// 2/2 label.
        /// </summary>
        private void RightButton_Pressed(object sender, EventArgs e)
        {
            // Cycle through the models
            switch (modelNumberEnum)
            {
                case ModelNumber.zero:
                    mainMenuForm.ex.DigSet_StoreIntValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(10,
                        out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, 1);
                    modelNumberEnum = ModelNumber.one;
                    break;
                case ModelNumber.one:
                    mainMenuForm.ex.DigSet_StoreIntValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(10,
                        out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, 0);
                    modelNumberEnum = ModelNumber.zero;
                    break;
            }

            DrawMachine();
        }

        /// <summary>
        /// Same toggle as RightButton_Pressed. For example, pressing left on model zero stores 1
        /// and shows 2/2.
        /// </summary>
        private void LeftButton_Pressed(object sender, EventArgs e)
        {
            // Cycle through the models
            switch (modelNumberEnum)
            {
                case ModelNumber.zero:
                    mainMenuForm.ex.DigSet_StoreIntValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(10,
                        out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, 1);
                    modelNumberEnum = ModelNumber.one;
                    break;
                case ModelNumber.one:
                    mainMenuForm.ex.DigSet_StoreIntValue(
                        mainMenuForm.ex.ReturnPath_SharedDiggingSettings(10,
                        out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, 0);
                    modelNumberEnum = ModelNumber.zero;
                    break;
            }

            DrawMachine();
        }

        /// <summary>
        /// Releases the buttons, brushes and pens made for this page, detaches the three Pressed
        /// handlers, then closes and disposes the form through UseFulDisposeMethods. The null
        /// checks let it run even when the build stopped before an object was created.
        /// </summary>
        internal override void DisposeAndClose()
        {
            #region Dispose buttons set to null before calling ZalriViaForm.DisposeAndClose

            // Dispose of all the buttons
            if (RightButton != null) { RightButton.Dispose(); }
            if (LeftButton != null) { LeftButton.Dispose(); }

            // These brushes and pens come from SetPensAndBrushes.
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

            #endregion

            // Remove the event handlers of the buttons
            if (BackButton != null) { BackButton.Pressed -= BackButton_Pressed; }
            // Detaching drops the references that the buttons' events hold to this form's handler
            // methods.
            if (LeftButton != null) { LeftButton.Pressed -= LeftButton_Pressed; }
            if (RightButton != null) { RightButton.Pressed -= RightButton_Pressed; }

            if (RightButton != null) { RightButton.Dispose(); }
            if (LeftButton != null) { LeftButton.Dispose(); }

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



            // Dispose of all this
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion
    }
}
