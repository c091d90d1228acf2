/*
 * Provides a settings window where the operator enters the bucket angle used for dredging in
 * degrees, sees it previewed as a drawn arm and bucket, and saves it in radians to the shared
 * digging settings. The constructor builds an UpdateExcavator helper and then calls
 * AddControlsAndCreateObjects. That method fills the calculator from the stored radian value,
 * creates the buttons, pens and brushes, and builds an outline table for each machine part
 * (points, their distances and their angles from a pivot) through the Get...Values methods.
 * DrawMachine turns those tables into screen polygons at the typed angle and reruns on every
 * calculator text change. Next validates and stores the value, Back returns without writing, and
 * both reopen DredgeSettingsForm and dispose this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxraVoCE;
using System.Data.SqlClient;
using ClassDefinitionsCE;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.Mode
{
    /// <summary>
    /// This form enables the setting of the bucket angle used when dredging.
    /// It reads the value from and stores the value in the shared digging settings.
    /// </summary>
    internal class BucketAngleDredgingForm : ZalriViaForm
    {
        /// <summary>
        /// Designer container, released in Dispose when it is not null; InitializeComponent here
        /// adds nothing to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region DrawingArrays

        #region DrawingArrayStuff
        /// <summary>
        /// Part lengths in metres. AddControlsAndCreateObjects sets them per excavator type, and
        /// they are multiplied by fMeterEqualsPixels wherever a screen distance is needed. For
        /// example, a 1.54 m arm at 150 pixels per metre spans 231 pixels.
        /// </summary>
        internal float fBoomLength, fArmLength, fArticBoomLength;
        /// <summary>
        /// Per-part scale factors, set inside GetArmValues (2.0) and GetArticBoomValues (1.3) from
        /// fBoomOff_YLength. They stretch one axis of the outline independently of the part's
        /// length.
        /// </summary>
        float fArmWidthAdjusted, fArticBoomHeightAdjusted;
        /// <summary>
        /// Offset of the belt pivot from the boom pivot, in metres: Z is added to X and Y is added
        /// to Y in DrawMachine. With Y = 1 and 150 pixels per metre, the belt pivot sits 150 pixels
        /// below the boom pivot on screen.
        /// </summary>
        internal float fBoomOff_Y,fBoomOff_Z;
        /// <summary>
        /// Pixels per metre, obtained from SizeAndLocationClass.AdjustToScreenSize(150, false).
        /// Every outline coordinate and rotation-point offset is multiplied by it, so it must be
        /// set before any Get...Values method runs.
        /// </summary>
        internal float fMeterEqualsPixels;
        /// <summary>
        /// Boom outline in its own coordinates, with origin at the boom pivot. GetBoomValues fills
        /// the original array and sizes the rotated one to match.
        /// </summary>
        Point[] pOriginalBoomDrawingPoints, pRotatedBoomPoints;
        float[] fBoomCurrentAngles;
        float fBoomHeightAdjusted;
        Point[] pOriginalArticBoomDrawingPoints, pRotatedArticBoomPoints;
        float[] fArticBoomCurrentAngles;
        Point[] pOriginalArmDrawingPoints, pRotatedArmPoints;
        float[] fArmCurrentAngles;
        Point[] pOriginalBucketDrawingPoints, pRotatedBucketPoints;
        float[] fBucketCurrentAngles;
        Point[] pOriginalBodyDrawingPoints, pRotatedBodyPoints;
        float[] fBodyCurrentAngles;
        Point[] pOriginalSlewWheelDrawingPoints, pRotatedSlewWheelPoints;
        float[] fSlewWheelCurrentAngles;
        /// <summary>
        /// BeltRotationPoint is recomputed in each DrawMachine call as the pivot for belt, ground,
        /// slew wheel and body. pBeltRotationPoint is only read, as the comparison X in
        /// GetSlewWheelValues and GetBodyValues.
        /// </summary>
        Point BeltRotationPoint, pBeltRotationPoint;
        Point[] pOriginalBeltDrawingPoints, pRotatedBeltPoints;
        float[] fBeltCurrentAngles;
        Point[] pOriginalMachineGroundDrawingPoints, pRotatedMachineGroundPoints;
        float[] fMachineGroundCurrentAngles;
        #region DrawingArraysAndAngles
        /// <summary>
        /// Drawing tools created in SetPensAndBrushes and released in DisposeAndClose; the colour
        /// values come from ColorDP and from fixed ARGB triples.
        /// </summary>
        SolidBrush BucketBrush;
        Pen InnerBucketPen, OuterBucketPen, MiddleBucketPen;
        SolidBrush ExcavatorBrush;
        Pen InnerExcavatorPen, OuterExcavatorPen, MiddleExcavatorPen;
        SolidBrush BeltBrush;
        Pen MiddleBeltPen, InnerBeltPen, OuterBeltPen;
        Pen GroundPen;
        SolidBrush GroundBrush;

        /// <summary>
        /// Screen-space polygons, one per part. Each is allocated in AddControlsAndCreateObjects
        /// with the same length as that part's angle table and then written by UpdateFigures in
        /// DrawMachine.
        /// </summary>
        Point[] pBeltPoints, pMachineGroundPoints, pBodyPoints, pSlewWheelPoints, pArmPoints, pBoomPoints, pBucketPoints, pArticBoomPoints;
        /// <summary>
        /// Distance in pixels from each outline point to its part's pivot, as computed by the
        /// Get...Values loops. Together with the matching angle this fully describes a point in
        /// polar form.
        /// </summary>
        float[] fBeltLengths, fMachineGroundLengths, fBodyLengths, fSlewWheelLengths, fArmLengths, fBoomLengths, fBucketLengths, fArticBoomLengths;
        /// <summary>
        /// Angle of each outline point, in radians, measured clockwise on screen from straight up.
        /// fOriginalBucketAngles holds the unrotated bucket and fBucketAngles the bucket rotated by
        /// the typed angle.
        /// </summary>
        float[] fBeltAngles, fMachineGroundAngles, fBodyAngles, fSlewWheelAngles, fArmAngles, fBoomAngles, fBucketAngles, fOriginalBucketAngles, fArticBoomAngles;
        /// <summary>
        /// Pivots placed by DrawMachine: the bucket pivot at the fixed tip point, the arm pivot
        /// fArmLength above it, and the boom pivot fBoomLength to the right of the arm pivot.
        /// </summary>
        Point pArmRotationPoint, pBucketRotationPoint, pBoomRotationPoint;
        /// <summary>
        /// Length of pPosY, which is 100 for (0, -100); it is the reference vector's norm in every
        /// angle formula.
        /// </summary>
        float fLengthPosY;

        /// <summary>
        /// Screen position of the bucket pivot before scaling. AddControlsAndCreateObjects passes
        /// it through AdjustToScreenSize, and DrawMachine anchors the whole chain on it.
        /// </summary>
        Point pBucketTipPointOnScreen = new Point(200, 200);

        /// <summary>
        /// Uniform scale for both axes of the bucket outline. Point 47 at (0, 1) lands 1.12 ×
        /// fMeterEqualsPixels below the bucket pivot, which is 168 pixels at 150 pixels per metre.
        /// </summary>
        float fBucketFront = 1.12f;

        /// <summary>
        /// Largest magnitude in degrees that NextButton_Pressed accepts. Values with an absolute
        /// value up to and including 360 are saved, and larger ones bring up the warning form.
        /// </summary>
        double dMaxValueBeforeWarning = 360d;

        private enum FocusSetting
        {
            FocusBucketTip,
            FocusExcavatorRotationPoint
        }
        #endregion DrawingArraysAndAngles
        /// <summary>
        /// Common multiplier for the belt, ground, slew wheel, body and boom height coordinates; at
        /// 1.0 it leaves them at their table values.
        /// </summary>
        float fBoomOff_YLength = 1.0f;
        /// <summary>
        /// Reference direction for all outline angles. In screen coordinates negative Y points up,
        /// so (0, -100) means straight up, and angles are measured from it.
        /// </summary>
        Point pPosY = new Point(0, -100);

        #endregion DrawingArrayStuff
        #endregion DrawingArrays

        Color ScreenBitmapBackGroundColor;

        /// <summary>
        /// Numeric entry control holding the angle in degrees. Its Text is the single source for
        /// the preview (DrawMachine) and for the stored value (NextButton_Pressed).
        /// </summary>
        Calculator calculator;

        PictureBoxButton BackButton;
        PictureBoxButton NextButton;


        /// <summary>
        /// Indices received from the caller and handed back unchanged to DredgeSettingsForm when
        /// this form closes by either button.
        /// </summary>
        int iFirstSelectedIndexDiggSett;
        int iModeListBoxSelectedIndex;

        /// <summary>
        /// Chooses which outline set AddControlsAndCreateObjects builds; it is assigned by
        /// SetCurrentExcavatorType.
        /// </summary>
        private CurrentExcavatorType currentExcavatorTypeEnum;

        /// <summary>
        /// Helper built in the constructor and queried by getBucketAngle_Pressed. Its
        /// AS.fBucketAngle value is read in radians.
        /// </summary>
        DrawingClasses.UpdateExcavator updateExcavator;

        /// <summary>
        /// Standard WinForms disposal: releases the designer container only on explicit disposal,
        /// then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) { if (components != null) { components.Dispose(); } 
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
            //
            // BucketAngleDredgingForm
            //
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BucketAngleDredgingForm";
            this.Text = "BucketAngleDredgingForm";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Order matters here. mainMenuForm must be assigned before UpdateExcavator is built
        /// because the type lookup reads mainMenuForm.ex, and the indices are stored before
        /// AddControlsAndCreateObjects so that they exist when the buttons are wired.
        /// </summary>
        internal BucketAngleDredgingForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming, int iModeListBoxSelectedIndexIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            // The helper is set up for the bucket tip focus, plane digging and the bucket as
            // reference; the form only uses it when the sensor button is pressed.
            updateExcavator = new DrawingClasses.UpdateExcavator(mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm),
                DrawingClasses.FocusSetting.FocusBucketTip, Possible_Projects_OneDTwoD.PlaneDigging, mainMenuForm, enumReferenceMode.RefBucket);
            // The helper's surface check is switched off for every EquateExcavator call made from
            // this form.
            updateExcavator.bSkipSurfaceCheck = true;

            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            iModeListBoxSelectedIndex = iModeListBoxSelectedIndexIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Sets the type to NormalExcavator unconditionally, so the NormalExcavator cases in
        /// AddControlsAndCreateObjects are the ones that run.
        /// </summary>
        private void SetCurrentExcavatorType()
        {
            currentExcavatorTypeEnum = CurrentExcavatorType.NormalExcavator;
        }

        /// <summary>
        /// Builds the whole form state in a fixed order. First the calculator, because
        /// ButtonSettings reads its Location. Then buttons, pens, the part lengths, and the pixel
        /// scale. Then the outline tables, before DrawMachine, which consumes them. An
        /// OutOfMemoryException anywhere in the block shows diagnostics, forces a collection and
        /// runs the entire method again from the start.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            #region TryToMakeFormAppear
            try
            {
                // The calculator must exist before ButtonSettings, which positions relative to
                // calculator.Location, and before DrawMachine, which parses calculator.Text.
                calculator = new Calculator(this, 2, 2, mainMenuForm);
                // The setting is stored in radians and shown in degrees. The stored float is
                // multiplied by 180 and divided by π, then formatted with two decimals, so a
                // stored 0.5236 appears as 30.00. The same ReturnPath_SharedDiggingSettings(25,
                // ...) call is used when saving, so reading and writing address one setting.
                calculator.Text = (UsefulStringMethods.ReturnStringWithTwoDecimals(ZalriVia_ConvertClass.ToString(180f *
                    mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(25, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), 
                    mainMenuForm.ex.bLengthMeasurement) / (float)Math.PI)));

                // Each text change redraws the preview, so typing updates the drawn bucket
                // immediately. DisposeAndClose removes this subscription.
                calculator.TextChanged += new Calculator.TextChangedEventHandler(calculator_TextChanged);

                // Euclidean length of pPosY: √(0² + (-100)²) = 100. The angle loops in the
                // Get...Values methods divide by it, so it must be set before they run.
                fLengthPosY = (float)Math.Sqrt((float)(pPosY.X * pPosY.X + pPosY.Y * pPosY.Y));

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // ButtonSettings reads this.calculator.Location, so it has to follow the
                // calculator's creation above.
                ButtonSettings();

                SetPensAndBrushes();

                SetCurrentExcavatorType();

                string sCurrentExcavatorType = mainMenuForm.ex.GetCurrentExcavatorName;

                // Sets part lengths in metres; the articulated case additionally sets
                // fArticBoomLength. With the type fixed by SetCurrentExcavatorType, the
                // NormalExcavator case is taken.
                switch (currentExcavatorTypeEnum)
                {
                    case CurrentExcavatorType.NormalExcavator:
                        fBoomLength = 2.54f;
                        fArmLength = 1.54f;
                        fBoomOff_Y = 1f;
                        fBoomOff_Z = 0f;
                        break;
                    case CurrentExcavatorType.ExcavatorWithArticBoom:
                        fArticBoomLength = 1f;
                        fBoomLength = 2.54f;
                        fArmLength = 1.54f;
                        fBoomOff_Y = 1f;
                        fBoomOff_Z = 0f;
                        break;
                    default:
                        break;
                }
                // Pixels per metre for the current screen. All outline tables below are built in
                // pixels from this value, so it must be set before the Get...Values calls.
                fMeterEqualsPixels = SizeAndLocationClass.AdjustToScreenSize(150, false);
                // The bucket pivot is scaled to the screen in the same way as the other sizes, so
                // the drawing keeps its place on different resolutions.
                pBucketTipPointOnScreen = SizeAndLocationClass.AdjustToScreenSize(pBucketTipPointOnScreen, false);

                // Builds each part's polar table and a same-length point array for UpdateFigures
                // to fill. The ArticBoom case adds one more part; otherwise the two cases make the
                // same calls in the same order.
                switch (currentExcavatorTypeEnum)
                {
                    case CurrentExcavatorType.NormalExcavator:
                        // GetBeltValues must run before GetMachineGroundValues, because the ground
                        // line's width is taken from the leftmost belt point in
                        // pOriginalBeltDrawingPoints.
                        GetBeltValues(out fBeltAngles, out fBeltLengths);
                        pBeltPoints = new Point[fBeltAngles.Length];
                        GetMachineGroundValues(out fMachineGroundAngles, out fMachineGroundLengths);
                        pMachineGroundPoints = new Point[fMachineGroundAngles.Length];
                        GetArmValues(out fArmAngles, out fArmLengths);
                        pArmPoints = new Point[fArmAngles.Length];
                        // GetBoomValues chooses its outline from GetCurrentExcavatorArticBoomBool,
                        // not from currentExcavatorTypeEnum.
                        GetBoomValues(out fBoomAngles, out fBoomLengths);
                        pBoomPoints = new Point[fBoomAngles.Length];
                        // The bucket table goes to fOriginalBucketAngles rather than
                        // fBucketAngles, so the unrotated angles stay separate from the per-redraw
                        // rotated copy.
                        GetBucketValues(out fOriginalBucketAngles, out fBucketLengths);
                        pBucketPoints = new Point[fOriginalBucketAngles.Length];
                        GetSlewWheelValues(out fSlewWheelAngles, out fSlewWheelLengths);
                        pSlewWheelPoints = new Point[fSlewWheelAngles.Length];
                        GetBodyValues(out fBodyAngles, out fBodyLengths);
                        pBodyPoints = new Point[fBodyAngles.Length];
                        break;
                    case CurrentExcavatorType.ExcavatorWithArticBoom:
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
                        // The point array is sized from the lengths table, which
                        // GetArticBoomValues creates with the same length as its angles table.
                        GetArticBoomValues(out fArticBoomAngles, out fArticBoomLengths);
                        pArticBoomPoints = new Point[fArticBoomLengths.Length];
                        break;
                    default:
                        break;
                }

                // Output buffer for UpdateAngles in DrawMachine, one entry per bucket outline
                // point (56).
                fBucketAngles = new float[fOriginalBucketAngles.Length];

                // First paint of the preview; from here on, calculator_TextChanged triggers the
                // later repaints.
                DrawMachine();
            }
            catch (OutOfMemoryException excep)
            {
                // Tells the user about the failure and reports GC.GetTotalMemory(false) in bytes
                // before the collection.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                // Now, make a collection.
                GC.Collect();
                // Waits for finalizers queued by GC.Collect, so that memory they hold is released
                // before the retry.
                GC.WaitForPendingFinalizers();

                excep.ToString();
                // Reruns the whole setup from the start. Objects already created on the failed
                // pass are replaced by new ones.
                AddControlsAndCreateObjects();
            }
            #endregion TryToMakeFormAppear
        }
        /// <summary>
        /// Redraws the preview from the calculator's current text.
        /// </summary>
        void calculator_TextChanged(object sender, EventArgs e)
        {
            DrawMachine();
        }
        /// <summary>
        /// Paints the header over the preview bitmap. DrawMachine calls it after the parts are
        /// drawn, so the text sits on top of them.
        /// </summary>
        private void LabelSettings()
        {
            // A 400 × 100 pixel source region of the background picture is drawn to a target
            // region scaled by screen width, giving a clean backdrop for the two labels.
            Rectangle rSource = new Rectangle(0, 0, 400, 100); float fDistX, fDistY;
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm,
                SizeAndLocationClass.AdjustToScreenSize(rSource, SizeAndLocationClass.AdjustMentType.Width), rSource, GraphicsUnit.Pixel);
            
            // The current-machine text uses a size-adjusted font and offsets from
            // graphicParameters, each scaled with AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (float)SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, false),
                (float)SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop, false));
            // The instruction label is placed at a fixed (10, 40) pixels that is not
            // screen-adjusted, unlike the label above it.
            fDistX = 10;
            
            fDistY = 40;
            // Draws the instruction text for this setting in the 20 pt regular font.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_BucketAngleDredging, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                fDistX, fDistY);
        }


        /// <summary>
        /// Creates every pen and brush that DisposeAndClose later releases. The excavator and
        /// bucket sets share the same colours.
        /// </summary>
        private void SetPensAndBrushes()
        {
            BucketBrush = new SolidBrush(GraphicClasses.NewGraphicClasses.ColorDP.ExcavatorColor);
            ScreenBitmapBackGroundColor = GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite;


            ExcavatorBrush = new SolidBrush(GraphicClasses.NewGraphicClasses.ColorDP.ExcavatorColor);
            // Three widths (1, 2, 3) in progressively darker shades of one hue.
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

            // Scales the belt pen width with the pixel scale: width = round(5 × fMeterEqualsPixels
            // / 30), truncated to an integer. A scale of 60 pixels per metre gives 10; a scale of
            // 0 gives 0.
            InnerBeltPen.Width = (float)((int)(Math.Round(InnerBeltPen.Width * fMeterEqualsPixels / 30, 0)));
            OuterBeltPen.Width = (float)((int)(Math.Round(OuterBeltPen.Width * fMeterEqualsPixels / 30, 0)));
            MiddleBeltPen.Width = (float)((int)(Math.Round(MiddleBeltPen.Width * fMeterEqualsPixels / 30, 0)));

            // Brush for the filled ground area used by DrawGroundUnderMachine.
            GroundBrush = new SolidBrush(GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaBrown);
        }

        /// <summary>
        /// Repaints the preview. It wipes the bitmap with the background, places the pivot chain
        /// from the bucket tip, rotates the bucket by the calculator angle, rebuilds every part
        /// polygon, paints arm and bucket, draws the labels, and pushes the bitmap to the picture
        /// box. The rotation arrays and point buffers must already be allocated by
        /// AddControlsAndCreateObjects.
        /// </summary>
        private void DrawMachine()
        {
            // Stretches the untouched background over the whole form bitmap; without this, each
            // redraw would paint over the previous one.
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);

            // Builds the pivot chain from the bucket tip. At 150 pixels per metre with the tip at
            // (200, 200), the arm pivot is 1.54 × 150 = 231 pixels higher at (200, -31), and the
            // boom pivot is 2.54 × 150 = 381 pixels right at (581, -31).
            pBucketRotationPoint = pBucketTipPointOnScreen;
            // Negative Y moves up on screen, so the arm pivot lies directly above the bucket pivot
            // at arm length.
            pArmRotationPoint = new Point(pBucketRotationPoint.X, -(int)(Math.Round((fArmLength * fMeterEqualsPixels), 0)) + pBucketRotationPoint.Y);
            pBoomRotationPoint = new Point((int)(Math.Round((fBoomLength * fMeterEqualsPixels), 0)) + pArmRotationPoint.X, pArmRotationPoint.Y);

            // The belt pivot is offset from the boom pivot by fBoomOff_Z in X and fBoomOff_Y in Y.
            // In the example that is (581 + 0, -31 + 150) = (581, 119).
            BeltRotationPoint = new Point((int)(Math.Round((fBoomOff_Z * fMeterEqualsPixels), 0)) + pBoomRotationPoint.X, +(int)(Math.Round((fBoomOff_Y * fMeterEqualsPixels), 0)) + pBoomRotationPoint.Y);

            // Stays 0 radians if the calculator text cannot be parsed, so the bucket is then drawn
            // unrotated.
            float fMachineBucketAngle = 0;
            try
            {
                // Degrees to radians: 90 becomes π/2 ≈ 1.5708.
                fMachineBucketAngle = (float)(Math.PI * ZalriVia_ConvertClass.ToSingle(calculator.Text) / 180); //To rad
            }
            catch
            {

            }

            // Combines the unrotated bucket angles with the typed angle into the separate
            // fBucketAngles buffer, so the unrotated table is not used as the output.
            DrawingClasses.UpdateExcavatorArrays.UpdateAngles(fOriginalBucketAngles, fMachineBucketAngle, ref fBucketAngles);

            // Each call turns a part's polar table (angles, lengths) into screen points around the
            // given pivot. Belt, ground, slew wheel and body all share BeltRotationPoint.
            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBeltAngles, fBeltLengths, BeltRotationPoint, ref pBeltPoints);
            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fMachineGroundAngles, fMachineGroundLengths, BeltRotationPoint, ref pMachineGroundPoints);
            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fArmAngles, fArmLengths, pArmRotationPoint, ref pArmPoints);
            // The bucket uses the rotated angles and pivots at the bucket tip point.
            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBucketAngles, fBucketLengths, pBucketRotationPoint, ref pBucketPoints);
            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBoomAngles, fBoomLengths, pBoomRotationPoint, ref pBoomPoints);
            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fSlewWheelAngles, fSlewWheelLengths, BeltRotationPoint, ref pSlewWheelPoints);
            DrawingClasses.UpdateExcavatorArrays.UpdateFigures(fBodyAngles, fBodyLengths, BeltRotationPoint, ref pBodyPoints);

            // The arm is painted before the bucket, so the bucket covers the arm wherever they
            // overlap.
            DrawPart(ExcavatorBrush, InnerExcavatorPen, MiddleExcavatorPen, OuterExcavatorPen, pArmPoints);
            DrawPart(BucketBrush, InnerBucketPen, MiddleBucketPen, OuterBucketPen, pBucketPoints);
            // Labels are drawn last so that they appear over the machine.
            LabelSettings();

            // Showing and refreshing the image makes the new frame visible at once instead of
            // waiting for the next paint.
            PictureBox_ZalriViaForm.Image = Bitmap_ZalriViaForm;
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Fills a quadrilateral from the given outline's first point to the right and bottom edges
        /// of the screen resolution. DrawPoints needs at least two entries.
        /// </summary>
        private void DrawGroundUnderMachine(Point[] DrawPoints)
        {
            Point[] GroundPoints = new Point[4];

            // The top edge runs from DrawPoints[0] to the screen's right edge at DrawPoints[1].Y;
            // the lower corners lie on the screen's bottom edge.
            GroundPoints[0] = DrawPoints[0];
            GroundPoints[1] = new Point(this.mainMenuForm.ComputerScreenResolution.Width, DrawPoints[1].Y);
            GroundPoints[2] = new Point(this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height);
            GroundPoints[3] = new Point(DrawPoints[0].X, this.mainMenuForm.ComputerScreenResolution.Height);

            Graphics_ZalriViaForm.FillPolygon(GroundBrush, GroundPoints);
        }

        /// <summary>
        /// Draws one part as an outline in InnerPen and then fills it with BrushToUse. Because the
        /// fill comes after the outline, it covers the inner half of the stroke.
        /// </summary>
        private void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[] PointsToDraw)
        {
            // Polygons with fewer than two points are skipped; a single point gives no shape.
            if (PointsToDraw.Length > 1)
            {
                Graphics_ZalriViaForm.DrawPolygon(InnerPen, PointsToDraw);
                Graphics_ZalriViaForm.FillPolygon(BrushToUse, PointsToDraw);
            }
        }

        /// <summary>
        /// Set all buttons on this form.
        /// </summary>
        private void ButtonSettings()
        {
            // rRectToDrawTitle and rRectToDrawDepth are computed from the form location and
            // graphicParameters sizes, measured up from the bottom of the menu window.
            Point pFormLocation = this.Location;

            Rectangle rRectToDrawTitle = new Rectangle(
                pFormLocation.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            // Needs calculator to be non-null, which AddControlsAndCreateObjects ensures by
            // creating it before calling ButtonSettings.
            Point pCalculatorLocation = this.calculator.Location;
            Rectangle rRectToDrawDepth = new Rectangle(pCalculatorLocation.X - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromCalculator,
                this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);


            // The Next button is a save button of the calculator variety; its handler validates
            // and stores the angle.
            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // Sensor button placed in the bottom-left button grid at (3, 1), with a 128 × 128 crop
            // of the bucket picture and the Sensor_Bucket label. Pressing it fills the calculator
            // from the machine reading.
            getBucketAngle = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1),
                mainMenuForm.gmc.graphBitmapMet.DrawImageSizeAndPlace(CalriLio.PNGImageNamed.Digging_Bucket_167x128(), new Rectangle(0, 0, 128, 128), 0, 0),
                mainMenuForm.allTextStrings.Sensor_Bucket);
            getBucketAngle.Pressed += new EventHandler(getBucketAngle_Pressed);

            // Keeps Next and Back above any control added later in the same area.
            NextButton.BringToFront();
            BackButton.BringToFront();
        }

        /// <summary>
        /// Sensor button, created in ButtonSettings and released in DisposeAndClose.
        /// </summary>
        PictureBoxButton getBucketAngle;

        /// <summary>
        /// Reads the live bucket angle from UpdateExcavator and writes it into the calculator,
        /// which in turn redraws the preview through TextChanged.
        /// </summary>
        void getBucketAngle_Pressed(object sender, EventArgs e)
        {
            float fPicNr = 0f;
            HeightOfBucket heightOfBucketEnum = HeightOfBucket.BelowTarget;

            // fPicNr and heightOfBucketEnum are only here to satisfy the ref parameters; the form
            // reads just AS.fBucketAngle afterwards.
            updateExcavator.EquateExcavator(ref fPicNr, ref heightOfBucketEnum, true);

            // Multiplying by 57.29577951308232, the 180/π used elsewhere in this form, turns
            // radians into degrees, and the result is rounded to two places. A reading of 0.5 rad
            // becomes 28.65.
            calculator.Text = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(57.29577951308232d *
                updateExcavator.AS.fBucketAngle, 2).ToString(), 2);
        }

        /// <summary>
        /// Leaves without storing: it opens the previous settings form with the saved indices and
        /// then tears this one down.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling first stops further clicks from reaching this form while the next form
            // opens.
            this.Enabled = false;
            new DredgeSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, iModeListBoxSelectedIndex) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Saves the angle if its magnitude is at most 360 degrees and returns to
        /// DredgeSettingsForm. Otherwise it keeps this form open and shows a two-line warning.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Blocks repeated presses while the handler runs.
            this.Enabled = false;
            // When the calculator reports a zero entry, its text is normalised to "0" so that the
            // parsing below gets a plain number.
            if (calculator.EnteredNumberIsZero)
            {
                calculator.Text = "0";
            }

            double dWarningValue = ZalriVia_ConvertClass.ToDouble(calculator.Text);

            // The comparison is inclusive and sign-blind: -360 and 360 are accepted, while 360.01
            // is not.
            if (Math.Abs(dWarningValue) <= Math.Abs(dMaxValueBeforeWarning))
            {
                // Stores the degrees as radians through the same settings path used to load them.
                // For example, 45 becomes 45 × π / 180 ≈ 0.7854.
                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(25, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement,
                                                ZalriVia_ConvertClass.ToString((ZalriVia_ConvertClass.ToSingle(calculator.Text) * (float)Math.PI / 180)));

                // After a successful store, control returns to the list form with the original
                // indices.
                new DredgeSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, iModeListBoxSelectedIndex) { Visible = true }.Activate();
                DisposeAndClose();
            }
            else
            {
                // The warning text is split in two for the warning form's two lines.
                string new_Title_Label = mainMenuForm.allTextStrings.Digging_TellAngleBetween_0_and_360;

                // Midpoint by Math.Round, which rounds halves to even. A 31-character text gives
                // 15.5 → 16, so the parts have 16 and 15 characters; an empty text gives two empty
                // parts.
                int iHalf = (int)Math.Round((double)new_Title_Label.Length / 2.0);
                string sPartOne = new_Title_Label.Substring(0, iHalf);
                string sPartTwo = new_Title_Label.Substring(iHalf, new_Title_Label.Length - iHalf);


                // The warning form gets this form as owner and the two halves.
                new TellThingsHaveBeenChosenForm(this, mainMenuForm, sPartOne, sPartTwo) { Visible = true }.Activate();
            }
        }

        /// <summary>
        /// Releases the buttons, pens and brushes, removes the calculator and button event
        /// handlers, disposes the calculator, then closes the form through UseFulDisposeMethods.
        /// Each member is null-checked, so it can run even if setup stopped early.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (NextButton != null) { NextButton.Dispose(); }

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

            // Handlers are removed by building new delegates for the same methods, which matches
            // the subscriptions made in AddControlsAndCreateObjects and ButtonSettings.
            if (calculator != null) { calculator.TextChanged -= new Calculator.TextChangedEventHandler(calculator_TextChanged); }

            if (NextButton != null) { NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed); }

            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }

            if (getBucketAngle != null) { getBucketAngle.Pressed -= new EventHandler(getBucketAngle_Pressed); }

            if (NextButton != null) { NextButton.Dispose(); }
            if (getBucketAngle != null) { getBucketAngle.Dispose(); }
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
            // The calculator is disposed after its TextChanged handler has been removed above, so
            // it no longer refers to this form.
            if (calculator != null) { calculator.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            // Final close and disposal of the form itself; nothing on this instance should be used
            // after this call.
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        #region DrawingValues

        /// <summary>
        /// Builds the belt outline, 23 points in pixels with origin at the belt pivot, and returns
        /// each point's polar form. The outline is a rounded band from Y = 0 up to about -0.458
        /// units, with both ends curved. It also fills pOriginalBeltDrawingPoints, which
        /// GetMachineGroundValues reads afterwards.
        /// </summary>
        internal void GetBeltValues(out float[] fBeltOriginalAngles, out float[] fLengthOriginalBeltPointsToBeltRotationPoint)
        {
            // Empty arrays make the out parameters definitely assigned before they are replaced by
            // full-size ones below.
            fLengthOriginalBeltPointsToBeltRotationPoint = new float[0];
            fBeltOriginalAngles = new float[0];

            #region Belt
            //First Set all the values of the part that is to be drawn, including it's draw points with origo where the wheels meet the ground.
            #region Originaldrawingsvalues
            pOriginalBeltDrawingPoints = new Point[23];
            // All per-point arrays are sized from the outline, so the loop can index them
            // together.
            pRotatedBeltPoints = new Point[pOriginalBeltDrawingPoints.Length];
            fLengthOriginalBeltPointsToBeltRotationPoint = new float[pOriginalBeltDrawingPoints.Length];
            fBeltCurrentAngles = new float[pOriginalBeltDrawingPoints.Length];
            fBeltOriginalAngles = new float[pOriginalBeltDrawingPoints.Length];


            // Coordinates are in metres times fBoomOff_YLength and fMeterEqualsPixels, rounded to
            // whole pixels. At 150 pixels per metre this first point is (153, 0).
            pOriginalBeltDrawingPoints[0] = new Point(
                (int)Math.Round(1.020833f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(0f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[1] = new Point(
                (int)Math.Round(-0.9375f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(0f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[2] = new Point(
                (int)Math.Round(-1.006944f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.01388889f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[3] = new Point(
                (int)Math.Round(-1.069444f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.04166667f * fBoomOff_YLength * fMeterEqualsPixels));
                
            pOriginalBeltDrawingPoints[4] = new Point(
                (int)Math.Round(-1.125f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.09722222f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[5] = new Point(
                (int)Math.Round(-1.152778f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.1597222f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[6] = new Point(
                (int)Math.Round(-1.166667f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.2291667f * fBoomOff_YLength * fMeterEqualsPixels));
                
            pOriginalBeltDrawingPoints[7] = new Point(
                (int)Math.Round(-1.152778f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[8] = new Point(
                (int)Math.Round(-1.125f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.3611111f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[9] = new Point(
                (int)Math.Round(-1.069444f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.4166667f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[10] = new Point(
                (int)Math.Round(-1.006944f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.4444444f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[11] = new Point(
                (int)Math.Round(-0.9375f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.4583333f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[12] = new Point(
                (int)Math.Round(1.020833f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.4583333f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[13] = new Point(
                (int)Math.Round(1.090278f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.4444444f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[14] = new Point(
                (int)Math.Round(1.152778f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.4166667f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[15] = new Point(
                (int)Math.Round(1.208333f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.3611111f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[16] = new Point(
                (int)Math.Round(1.236111f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[17] = new Point(
                (int)Math.Round(1.25f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.2291667f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[18] = new Point(
                (int)Math.Round(1.236111f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.1597222f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[19] = new Point(
                (int)Math.Round(1.208333f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.09722222f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[20] = new Point(
                (int)Math.Round(1.152778f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.04166667f * fBoomOff_YLength * fMeterEqualsPixels));

            pOriginalBeltDrawingPoints[21] = new Point(
                (int)Math.Round(1.090278f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(-0.01388889f * fBoomOff_YLength * fMeterEqualsPixels));

            // Repeats point 0, so the outline closes back on itself.
            pOriginalBeltDrawingPoints[22] = new Point(
                (int)Math.Round(1.020833f * fBoomOff_YLength * fMeterEqualsPixels),
                (int)Math.Round(0f * fBoomOff_YLength * fMeterEqualsPixels));
            #endregion
            // Converts each point to polar form around the origin: its distance, and its angle
            // clockwise from straight up on screen. The other Get...Values methods use the same
            // formula.
            for (int iRunWheelPointsLengthAndAngle = 0; iRunWheelPointsLengthAndAngle < pOriginalBeltDrawingPoints.Length; iRunWheelPointsLengthAndAngle++)
            {
                // Distance to the pivot: √(X² + Y²). For (153, 0) that is 153.
                fLengthOriginalBeltPointsToBeltRotationPoint[iRunWheelPointsLengthAndAngle] = (float)Math.Sqrt((double)(
                    pOriginalBeltDrawingPoints[iRunWheelPointsLengthAndAngle].X * pOriginalBeltDrawingPoints[iRunWheelPointsLengthAndAngle].X +
                    pOriginalBeltDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pOriginalBeltDrawingPoints[iRunWheelPointsLengthAndAngle].Y));

                // Math.Acos only returns 0..π, which cannot tell left from right. Points with
                // negative X are mirrored to 2π − angle, so angles run through the full circle
                // clockwise.
                if (pOriginalBeltDrawingPoints[iRunWheelPointsLengthAndAngle].X < 0)
                {
                    // The ratio is the cosine to straight up: (X·0 + Y·(-100)) / (100 · length) =
                    // -Y / length. Rounding to five decimals pulls values a hair past ±1 back to
                    // ±1, which Math.Acos would otherwise turn into NaN. For example, (-175, 0)
                    // gives acos(0) = π/2, mirrored to 3π/2.
                    fBeltOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(2 * Math.PI) - (float)Math.Acos(Math.Round((float)(pOriginalBeltDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalBeltDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                        (fLengthPosY * fLengthOriginalBeltPointsToBeltRotationPoint[iRunWheelPointsLengthAndAngle]), 5));
                }
                else
                {
                    // Right-hand and centred points keep the plain arccosine. Straight up gives 0,
                    // (153, 0) gives π/2, and straight down gives π.
                    fBeltOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(Math.Acos(Math.Round((float)(pOriginalBeltDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalBeltDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                        (fLengthPosY * fLengthOriginalBeltPointsToBeltRotationPoint[iRunWheelPointsLengthAndAngle]), 5)));
                }
            }
            #endregion
        }
        /// <summary>
        /// Builds the two-point ground line under the belt, symmetric about the pivot, with a
        /// half-width equal to the leftmost belt X. GetBeltValues must have run first.
        /// </summary>
        internal void GetMachineGroundValues(out float[] fMachineGroundOriginalAngles, out float[] fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint)
        {
            #region MachineGround
            //First Set all the values of the part that is to be drawn, including it's draw points with origo where the wheels meet the ground.
            #region Originaldrawingsvalues
            pOriginalMachineGroundDrawingPoints = new Point[2];
            pRotatedMachineGroundPoints = new Point[pOriginalMachineGroundDrawingPoints.Length];
            fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint = new float[pOriginalMachineGroundDrawingPoints.Length];
            fMachineGroundCurrentAngles = new float[pOriginalMachineGroundDrawingPoints.Length];
            fMachineGroundOriginalAngles = new float[pOriginalMachineGroundDrawingPoints.Length];


            #region BeltMostMostTurnedValue
            // Minimum search over belt X starting at 100. If no belt point had X below 100, the
            // result would stay 100.
            int iMostTurnedBeltValue = 100;
            for (int iBeltRunValue = 0; iBeltRunValue < pOriginalBeltDrawingPoints.Length; iBeltRunValue++)
            {
                if (pOriginalBeltDrawingPoints[iBeltRunValue].X < iMostTurnedBeltValue)
                {
                    iMostTurnedBeltValue = pOriginalBeltDrawingPoints[iBeltRunValue].X;
                }
            }
            #endregion

            // At 150 pixels per metre the leftmost belt point is -1.166667 × 150 ≈ -175, so the
            // line runs from (-175, 0) to (175, 0).
            pOriginalMachineGroundDrawingPoints[0] = new Point(iMostTurnedBeltValue, 0);

            pOriginalMachineGroundDrawingPoints[1] = new Point(-iMostTurnedBeltValue, 0);
            #endregion

            // Same polar conversion as in GetBeltValues. The two points come out at 3π/2 and π/2,
            // both 175 pixels from the pivot.
            for (int iRunWheelPointsLengthAndAngle = 0; iRunWheelPointsLengthAndAngle < pOriginalMachineGroundDrawingPoints.Length; iRunWheelPointsLengthAndAngle++)
            {
                fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint[iRunWheelPointsLengthAndAngle] = (float)Math.Sqrt((double)(
                    pOriginalMachineGroundDrawingPoints[iRunWheelPointsLengthAndAngle].X * pOriginalMachineGroundDrawingPoints[iRunWheelPointsLengthAndAngle].X +
                    pOriginalMachineGroundDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pOriginalMachineGroundDrawingPoints[iRunWheelPointsLengthAndAngle].Y));

                if (pOriginalMachineGroundDrawingPoints[iRunWheelPointsLengthAndAngle].X < 0)
                {
                    fMachineGroundOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(2 * Math.PI) - (float)Math.Acos(Math.Round((float)(pOriginalMachineGroundDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalMachineGroundDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                        (fLengthPosY * fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint[iRunWheelPointsLengthAndAngle]), 5));
                }
                else
                {
                    fMachineGroundOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(Math.Acos(Math.Round((float)(pOriginalMachineGroundDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalMachineGroundDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                        (fLengthPosY * fLengthOriginalMachineGroundPointsToMachineGroundRotationPoint[iRunWheelPointsLengthAndAngle]), 5)));
                }
            }
            #endregion
        }
        /// <summary>
        /// Builds the slew wheel as a closed five-point rectangle above the belt. At 150 pixels per
        /// metre its corners are (-45, -84), (-45, -70), (60, -70) and (60, -84), with point 4
        /// repeating point 0.
        /// </summary>
        internal void GetSlewWheelValues(out float[] fSlewWheelOriginalAngles, out float[] fLengthOriginalSlewWheelPointsToBeltRotationPoint)
        {
            fSlewWheelOriginalAngles = new float[0];
            fLengthOriginalSlewWheelPointsToBeltRotationPoint = new float[0];
            #region SlewWheel
            //First Set all the values of the part that is to be drawn, including it's draw points with origo where the wheels meet the ground.
            #region Originaldrawingsvalues
            pOriginalSlewWheelDrawingPoints = new Point[5];
            pRotatedSlewWheelPoints = new Point[pOriginalSlewWheelDrawingPoints.Length];
            fLengthOriginalSlewWheelPointsToBeltRotationPoint = new float[pOriginalSlewWheelDrawingPoints.Length];
            fSlewWheelCurrentAngles = new float[pOriginalSlewWheelDrawingPoints.Length];
            fSlewWheelOriginalAngles = new float[pOriginalSlewWheelDrawingPoints.Length];


            // X spans -0.2986..0.4028 and Y spans -0.5625..-0.4653 metres, negative Y being upward
            // on screen.
            pOriginalSlewWheelDrawingPoints[0] = new Point(
                (int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalSlewWheelDrawingPoints[1] = new Point(
                (int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-0.4652778f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalSlewWheelDrawingPoints[2] = new Point(
                (int)Math.Round(0.4027778f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-0.4652778f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalSlewWheelDrawingPoints[3] = new Point(
                (int)Math.Round(0.4027778f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalSlewWheelDrawingPoints[4] = new Point(
                (int)Math.Round(-0.2986111f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-0.5625f * fBoomOff_YLength * fMeterEqualsPixels));

            #endregion

            // Like the belt loop, except that points whose X equals pBeltRotationPoint.X get zero
            // length and angle instead of the Acos formula.
            for (int iRunWheelPointsLengthAndAngle = 0; iRunWheelPointsLengthAndAngle < pOriginalSlewWheelDrawingPoints.Length; iRunWheelPointsLengthAndAngle++)
            {
                // Compares the part-local X with the X of pBeltRotationPoint.
                if (pOriginalSlewWheelDrawingPoints[iRunWheelPointsLengthAndAngle].X == pBeltRotationPoint.X)
                {
                    fSlewWheelOriginalAngles[iRunWheelPointsLengthAndAngle] = 0;
                    fLengthOriginalSlewWheelPointsToBeltRotationPoint[iRunWheelPointsLengthAndAngle] = 0;
                }
                else
                {
                    // Ordinary case: distance from the origin and the mirrored arccosine angle, as
                    // in GetBeltValues.
                    fLengthOriginalSlewWheelPointsToBeltRotationPoint[iRunWheelPointsLengthAndAngle] = (float)Math.Sqrt((double)(
                        pOriginalSlewWheelDrawingPoints[iRunWheelPointsLengthAndAngle].X * pOriginalSlewWheelDrawingPoints[iRunWheelPointsLengthAndAngle].X +
                        pOriginalSlewWheelDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pOriginalSlewWheelDrawingPoints[iRunWheelPointsLengthAndAngle].Y));

                    if (pOriginalSlewWheelDrawingPoints[iRunWheelPointsLengthAndAngle].X < 0)
                    {
                        fSlewWheelOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(2 * Math.PI) - (float)Math.Acos(Math.Round((float)(pOriginalSlewWheelDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalSlewWheelDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                            (fLengthPosY * fLengthOriginalSlewWheelPointsToBeltRotationPoint[iRunWheelPointsLengthAndAngle]), 5));
                    }
                    else
                    {
                        fSlewWheelOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(Math.Acos(Math.Round((float)(pOriginalSlewWheelDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalSlewWheelDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                            (fLengthPosY * fLengthOriginalSlewWheelPointsToBeltRotationPoint[iRunWheelPointsLengthAndAngle]), 5)));
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Builds the upper body as a closed ten-point outline above the slew wheel, from Y ≈
        /// -0.569 up to -1.4375 metres, with point 9 repeating point 0.
        /// </summary>
        internal void GetBodyValues(out float[] fBodyOriginalAngles, out float[] fLengthOriginalBodyPointsToBeltRotationPoint)
        {
            fBodyOriginalAngles = new float[0];
            fLengthOriginalBodyPointsToBeltRotationPoint = new float[0];
            #region Body
            //First Set all the values of the part that is to be drawn, including it's draw points with origo where the wheels meet the ground.
            #region Originaldrawingsvalues
            pOriginalBodyDrawingPoints = new Point[10];
            pRotatedBodyPoints = new Point[pOriginalBodyDrawingPoints.Length];
            fLengthOriginalBodyPointsToBeltRotationPoint = new float[pOriginalBodyDrawingPoints.Length];
            fBodyCurrentAngles = new float[pOriginalBodyDrawingPoints.Length];
            fBodyOriginalAngles = new float[pOriginalBodyDrawingPoints.Length];


            // The body extends further right (up to 1.674) than left (-0.451), and the raised
            // section between X 0.125 and -0.285 reaches the top at -1.4375.
            pOriginalBodyDrawingPoints[0] = new Point(
                (int)Math.Round(-0.4513889f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-0.5694444f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[1] = new Point(
                (int)Math.Round(1.652778f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-0.5694444f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[2] = new Point(
                (int)Math.Round(1.673611f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-0.6041667f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[3] = new Point(
                (int)Math.Round(1.631944f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-0.9861111f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[4] = new Point(
                (int)Math.Round(1.597222f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-1.083333f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[5] = new Point(
                (int)Math.Round(0.1458333f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-1.083333f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[6] = new Point(
                (int)Math.Round(0.125f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-1.4375f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[7] = new Point(
                (int)Math.Round(-0.2847222f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-1.4375f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[8] = new Point(
                (int)Math.Round(-0.4513889f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-0.9652778f * fBoomOff_YLength * fMeterEqualsPixels));
            pOriginalBodyDrawingPoints[9] = new Point(
                (int)Math.Round(-0.4513889f * fBoomOff_YLength * fMeterEqualsPixels), 
                (int)Math.Round(-0.5694444f * fBoomOff_YLength * fMeterEqualsPixels));

            #endregion
            // Same guarded conversion as in GetSlewWheelValues: an X match with pBeltRotationPoint
            // gives zero length and angle.
            for (int iRunWheelPointsLengthAndAngle = 0; iRunWheelPointsLengthAndAngle < pOriginalBodyDrawingPoints.Length; iRunWheelPointsLengthAndAngle++)
            {
                if (pOriginalBodyDrawingPoints[iRunWheelPointsLengthAndAngle].X == pBeltRotationPoint.X)
                {
                    fBodyOriginalAngles[iRunWheelPointsLengthAndAngle] = 0;
                    fLengthOriginalBodyPointsToBeltRotationPoint[iRunWheelPointsLengthAndAngle] = 0;
                }
                else
                {
                    fLengthOriginalBodyPointsToBeltRotationPoint[iRunWheelPointsLengthAndAngle] = (float)Math.Sqrt((double)(
                        pOriginalBodyDrawingPoints[iRunWheelPointsLengthAndAngle].X * pOriginalBodyDrawingPoints[iRunWheelPointsLengthAndAngle].X +
                        pOriginalBodyDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pOriginalBodyDrawingPoints[iRunWheelPointsLengthAndAngle].Y));

                    if (pOriginalBodyDrawingPoints[iRunWheelPointsLengthAndAngle].X < 0)
                    {
                        fBodyOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(2 * Math.PI) - (float)Math.Acos(Math.Round((float)(pOriginalBodyDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalBodyDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                            (fLengthPosY * fLengthOriginalBodyPointsToBeltRotationPoint[iRunWheelPointsLengthAndAngle]), 5));
                    }
                    else
                    {
                        fBodyOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(Math.Acos(Math.Round((float)(pOriginalBodyDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalBodyDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                            (fLengthPosY * fLengthOriginalBodyPointsToBeltRotationPoint[iRunWheelPointsLengthAndAngle]), 5)));
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Builds the boom outline around the boom pivot. X is scaled by fBoomLength and Y by a
        /// height factor. The far end sits near X = -1 × fBoomLength, which is where DrawMachine
        /// places the arm pivot relative to the boom pivot.
        /// </summary>
        internal void GetBoomValues(out float[] fBoomOriginalAngles, out float[] fLengthOriginalBoomPointsToBoomRotationPoint)
        {
            // The outline depends on the excavator's articulated-boom flag from mainMenuForm.ex,
            // independently of currentExcavatorTypeEnum.
            if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
            {
                // Articulated variant: a closed six-point shape with an unscaled height factor of
                // 1.0.
                pOriginalBoomDrawingPoints = new Point[6];
                fBoomHeightAdjusted = fBoomOff_YLength * 1.0f;
                #region Boom
                //First Set all the values of the part that is to be drawn, including it's draw points with origo where the wheels meet the ground.
                #region Originaldrawingsvalues

                pRotatedBoomPoints = new Point[pOriginalBoomDrawingPoints.Length];
                fLengthOriginalBoomPointsToBoomRotationPoint = new float[pOriginalBoomDrawingPoints.Length];
                fBoomCurrentAngles = new float[pOriginalBoomDrawingPoints.Length];
                fBoomOriginalAngles = new float[pOriginalBoomDrawingPoints.Length];



                // Example at 150 pixels per metre and 2.54 m: X = -1.087149 × 2.54 × 150 ≈ -414, Y
                // = 0.05096 × 150 ≈ 8.
                pOriginalBoomDrawingPoints[0] = new Point(
                    (int)Math.Round((-1.087149f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.05096012f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[1] = new Point(
                    (int)Math.Round((-0.04459011f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.2781573f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[2] = new Point(
                    (int)Math.Round((0.2123338f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.04034343f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[3] = new Point(
                    (int)Math.Round((0.1082903f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.1167836f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[4] = new Point(
                    (int)Math.Round((-1.078656f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.0552068f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[5] = new Point(
                    (int)Math.Round((-1.087149f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.05096012f * fBoomHeightAdjusted * fMeterEqualsPixels));

                #endregion
            }
            else
            {
                // Standard variant: a closed 68-point curved boom whose height is stretched 3.5
                // times, making the thin Y table visually thicker.
                pOriginalBoomDrawingPoints = new Point[68];
                fBoomHeightAdjusted = fBoomOff_YLength * 3.5f;
                #region Boom
                //First Set all the values of the part that is to be drawn, including it's draw points with origo where the wheels meet the ground.
                #region Originaldrawingsvalues

                pRotatedBoomPoints = new Point[pOriginalBoomDrawingPoints.Length];
                fLengthOriginalBoomPointsToBoomRotationPoint = new float[pOriginalBoomDrawingPoints.Length];
                fBoomCurrentAngles = new float[pOriginalBoomDrawingPoints.Length];
                fBoomOriginalAngles = new float[pOriginalBoomDrawingPoints.Length];



                // Example at 2.54 m and 150 pixels per metre: X = -1.00026 × 381 ≈ -381, so from a
                // boom pivot at X 581 this point lands at 200, the arm pivot's X.
                pOriginalBoomDrawingPoints[0] = new Point(
                    (int)Math.Round((-1.0002593103687020818727931027486f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.020381450449325876812275911755837f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[1] = new Point(
                    (int)Math.Round((-0.98301312762801810511030630215573f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.021949258257780252237999518023575f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[2] = new Point(
                    (int)Math.Round((-0.967335f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.020381450449325876812275911755837f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[3] = new Point(
                    (int)Math.Round((-0.96106388908785935527153410459845f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.021165354353553064525137715032237f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[4] = new Point(
                    (int)Math.Round((-0.93205947175956083847994635033397f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.00940682364883023665050964276988f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[5] = new Point(
                    (int)Math.Round((-0.57381622023348562884208468978482f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.072902893782505459254126225112307f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[6] = new Point(
                    (int)Math.Round((-0.56362549613904007337482470959383f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.074470702614033681136668980594277f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[7] = new Point(
                    (int)Math.Round((-0.551867f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.0776063f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[8] = new Point(
                    (int)Math.Round((-0.5393246f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.07995801f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[9] = new Point(
                    (int)Math.Round((-0.5267822f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.08230971f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[10] = new Point(
                    (int)Math.Round((-0.5158075f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.08387751f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[11] = new Point(
                    (int)Math.Round((-0.5009134f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.08622922f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[12] = new Point(
                    (int)Math.Round((-0.488371f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.08779702f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[13] = new Point(
                    (int)Math.Round((-0.4758285f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.08936483f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[14] = new Point(
                    (int)Math.Round((-0.4601505f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.09093263f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[15] = new Point(
                    (int)Math.Round((-0.4452563f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.09171654f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[16] = new Point(
                    (int)Math.Round((-0.4311461f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.09171654f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[17] = new Point(
                    (int)Math.Round((-0.4139003f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.09250043f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[18] = new Point(
                    (int)Math.Round((-0.3950866f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.09171654f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[19] = new Point(
                    (int)Math.Round((-0.3786246f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.09093263f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[20] = new Point(
                    (int)Math.Round((-0.3582432f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.09014873f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[21] = new Point(
                    (int)Math.Round((-0.3370779f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.08701312f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[22] = new Point(
                    (int)Math.Round((-0.3174803f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.08230971f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[23] = new Point(
                    (int)Math.Round((-0.2970988f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.0783902f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[24] = new Point(
                    (int)Math.Round((-0.279853f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.07368679f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[25] = new Point(
                    (int)Math.Round((-0.2586876f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.06663167f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[26] = new Point(
                    (int)Math.Round((-0.239874f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.05957655f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[27] = new Point(
                    (int)Math.Round((-0.03292388f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.02038145f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[28] = new Point(
                    (int)Math.Round((-0.01724584f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.03135608f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[29] = new Point(
                    (int)Math.Round((-0.005487314f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.03605949f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[30] = new Point(
                    (int)Math.Round(0.004703412f * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.03684339f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[31] = new Point(
                    (int)Math.Round(0.01802975f * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.03135608f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[32] = new Point(
                    (int)Math.Round(0.02978828f * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.02194926f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[33] = new Point(
                    (int)Math.Round(0.03449169f * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.01175853f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[34] = new Point(
                    (int)Math.Round(0.03449169f * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.002351706f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[35] = new Point(
                    (int)Math.Round(0.02508486f * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.02116535f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[36] = new Point(
                    (int)Math.Round(0.01254243f * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.03135608f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[37] = new Point(
                    (int)Math.Round((-0.001567804f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.0384112f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[38] = new Point(
                    (int)Math.Round((-0.2414418f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.1897043f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[39] = new Point(
                    (int)Math.Round((-0.2626072f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.199895f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[40] = new Point(
                    (int)Math.Round((-0.2829886f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2100857f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[41] = new Point(
                    (int)Math.Round((-0.3002345f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2179248f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[42] = new Point(
                    (int)Math.Round((-0.3143447f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.224196f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[43] = new Point(
                    (int)Math.Round((-0.3253193f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2273316f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[44] = new Point(
                    (int)Math.Round((-0.3409974f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2328189f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[45] = new Point(
                    (int)Math.Round((-0.3582432f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2375223f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[46] = new Point(
                    (int)Math.Round((-0.3809764f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2422257f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[47] = new Point(
                    (int)Math.Round((-0.3982222f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2445774f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[48] = new Point(
                    (int)Math.Round((-0.4154681f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2461452f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[49] = new Point(
                    (int)Math.Round((-0.4374173f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2461452f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[50] = new Point(
                    (int)Math.Round((-0.4609344f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2453613f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[51] = new Point(
                    (int)Math.Round((-0.4805319f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2437935f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[52] = new Point(
                    (int)Math.Round((-0.4985617f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2406579f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[53] = new Point(
                    (int)Math.Round((-0.519727f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2367384f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[54] = new Point(
                    (int)Math.Round((-0.5416763f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2304672f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[55] = new Point(
                    (int)Math.Round((-0.5659772f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2234121f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[56] = new Point(
                    (int)Math.Round((-0.5855748f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.2171409f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[57] = new Point(
                    (int)Math.Round((-0.6130114f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.207734f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[58] = new Point(
                    (int)Math.Round((-0.6349606f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.1991111f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[59] = new Point(
                    (int)Math.Round((-0.656126f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.1904882f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[60] = new Point(
                    (int)Math.Round((-0.6812108f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.1787297f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[61] = new Point(
                    (int)Math.Round((-0.9485214f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.04625022f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[62] = new Point(
                    (int)Math.Round((-0.9806614f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.03684339f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[63] = new Point(
                    (int)Math.Round((-1.01045f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.01411024f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[64] = new Point(
                    (int)Math.Round((-1.013585f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round((-0.00783902f) * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[65] = new Point(
                    (int)Math.Round((-1.015153f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.003135608f * fBoomHeightAdjusted * fMeterEqualsPixels));

                pOriginalBoomDrawingPoints[66] = new Point(
                    (int)Math.Round((-1.009666f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.01332633f * fBoomHeightAdjusted * fMeterEqualsPixels));

                // Repeats the first point to close the outline.
                pOriginalBoomDrawingPoints[67] = new Point(
                    (int)Math.Round((-1.000259f) * fBoomLength * fMeterEqualsPixels),
                    (int)Math.Round(0.02038145f * fBoomHeightAdjusted * fMeterEqualsPixels));
                #endregion
                #endregion
            }
            // Same polar conversion as in GetBeltValues, run over whichever outline was built
            // above.
            for (int iRunWheelPointsLengthAndAngle = 0; iRunWheelPointsLengthAndAngle < pOriginalBoomDrawingPoints.Length; iRunWheelPointsLengthAndAngle++)
            {
                fLengthOriginalBoomPointsToBoomRotationPoint[iRunWheelPointsLengthAndAngle] = (float)Math.Sqrt((double)(
                    pOriginalBoomDrawingPoints[iRunWheelPointsLengthAndAngle].X * pOriginalBoomDrawingPoints[iRunWheelPointsLengthAndAngle].X +
                    pOriginalBoomDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pOriginalBoomDrawingPoints[iRunWheelPointsLengthAndAngle].Y));

                if (pOriginalBoomDrawingPoints[iRunWheelPointsLengthAndAngle].X < 0)
                {
                    fBoomOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(2 * Math.PI) - (float)Math.Acos(Math.Round((float)(pOriginalBoomDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalBoomDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                        (fLengthPosY * fLengthOriginalBoomPointsToBoomRotationPoint[iRunWheelPointsLengthAndAngle]), 5));
                }
                else
                {
                    fBoomOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(Math.Acos(Math.Round((float)(pOriginalBoomDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalBoomDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                        (fLengthPosY * fLengthOriginalBoomPointsToBoomRotationPoint[iRunWheelPointsLengthAndAngle]), 5)));
                }
            }
            #endregion
        }
        /// <summary>
        /// Builds the articulated boom segment as a closed eleven-point outline. X is scaled by
        /// fArticBoomLength and Y by fArticBoomHeightAdjusted (1.3).
        /// </summary>
        internal void GetArticBoomValues(out float[] fArticBoomOriginalAngles, out float[] fLengthOriginalArticBoomPointsToArticBoomRotationPoint)
        {
            #region ArticBoom
            //First Set all the values of the part that is to be drawn, including it's draw points with origo where the wheels meet the ground.
            #region Originaldrawingsvalues
            pOriginalArticBoomDrawingPoints = new Point[11];
            // Stretches the height 1.3 times; it is set here, so it is only valid after this
            // method has run.
            fArticBoomHeightAdjusted = fBoomOff_YLength * 1.3f;
            pRotatedArticBoomPoints = new Point[pOriginalArticBoomDrawingPoints.Length];
            fLengthOriginalArticBoomPointsToArticBoomRotationPoint = new float[pOriginalArticBoomDrawingPoints.Length];
            fArticBoomCurrentAngles = new float[pOriginalArticBoomDrawingPoints.Length];
            fArticBoomOriginalAngles = new float[pOriginalArticBoomDrawingPoints.Length];



            // Example with fArticBoomLength 1 at 150 pixels per metre: X = -1.030529 × 150 ≈ -155,
            // Y = -0.0039 × 1.3 × 150 ≈ -1.
            pOriginalArticBoomDrawingPoints[0] = new Point(
                (int)Math.Round((-1.030529f) * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(-0.003923336f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[1] = new Point(
                (int)Math.Round((-1.020067f) * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(0.02877113f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[2] = new Point(
                (int)Math.Round((-0.9259072f) * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(0.05361892f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[3] = new Point(
                (int)Math.Round((-0.8801349f) * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(0.05231114f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[4] = new Point(
                (int)Math.Round((-0.08762116f) * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(0.1974746f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[5] = new Point(
                (int)Math.Round(0.06931226f * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round(0.01177001f * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[6] = new Point(
                (int)Math.Round((-0.03923336f) * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round((-0.09546784f) * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[7] = new Point(
                (int)Math.Round((-0.8199772f) * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round((-0.04315669f) * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[8] = new Point(
                (int)Math.Round((-0.9402928f) * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round((-0.0549267f) * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[9] = new Point(
                (int)Math.Round((-1.022683f) * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round((-0.02223223f) * fArticBoomHeightAdjusted * fMeterEqualsPixels));

            pOriginalArticBoomDrawingPoints[10] = new Point(
                (int)Math.Round((-1.030529f) * fArticBoomLength * fMeterEqualsPixels),
                (int)Math.Round((-0.003923336f) * fArticBoomHeightAdjusted * fMeterEqualsPixels));
            #endregion
            // Same polar conversion as in GetBeltValues.
            for (int iRunWheelPointsLengthAndAngle = 0; iRunWheelPointsLengthAndAngle < pOriginalArticBoomDrawingPoints.Length; iRunWheelPointsLengthAndAngle++)
            {
                fLengthOriginalArticBoomPointsToArticBoomRotationPoint[iRunWheelPointsLengthAndAngle] = (float)Math.Sqrt((double)(
                    pOriginalArticBoomDrawingPoints[iRunWheelPointsLengthAndAngle].X * pOriginalArticBoomDrawingPoints[iRunWheelPointsLengthAndAngle].X +
                    pOriginalArticBoomDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pOriginalArticBoomDrawingPoints[iRunWheelPointsLengthAndAngle].Y));

                if (pOriginalArticBoomDrawingPoints[iRunWheelPointsLengthAndAngle].X < 0)
                {
                    fArticBoomOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(2 * Math.PI) - (float)Math.Acos(Math.Round((float)(pOriginalArticBoomDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalArticBoomDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                        (fLengthPosY * fLengthOriginalArticBoomPointsToArticBoomRotationPoint[iRunWheelPointsLengthAndAngle]), 5));
                }
                else
                {
                    fArticBoomOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(Math.Acos(Math.Round((float)(pOriginalArticBoomDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalArticBoomDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                        (fLengthPosY * fLengthOriginalArticBoomPointsToArticBoomRotationPoint[iRunWheelPointsLengthAndAngle]), 5)));
                }
            }
            #endregion
        }
        /// <summary>
        /// Builds the arm as a closed sixteen-point outline around the arm pivot. Its width is
        /// scaled by fArmWidthAdjusted and its length by fArmLength, and it points downward on
        /// screen toward the bucket pivot.
        /// </summary>
        internal void GetArmValues(out float[] fArmOriginalAngles, out float[] fLengthOriginalArmPointsToArmRotationPoint)
        {
            #region Arm
            //First Set all the values of the part that is to be drawn, including it's draw points with origo where the wheels meet the ground.
            #region Originaldrawingsvalues
            pOriginalArmDrawingPoints = new Point[16];
            // Doubles the arm's width without changing its length.
            fArmWidthAdjusted = fBoomOff_YLength * 2.0f;
            pRotatedArmPoints = new Point[pOriginalArmDrawingPoints.Length];
            fLengthOriginalArmPointsToArmRotationPoint = new float[pOriginalArmDrawingPoints.Length];
            fArmCurrentAngles = new float[pOriginalArmDrawingPoints.Length];
            fArmOriginalAngles = new float[pOriginalArmDrawingPoints.Length];



            // The first nine points form the short upper end above the pivot (negative Y); the
            // shaft runs down from point 8.
            pOriginalArmDrawingPoints[0] = new Point(
                (int)Math.Round((-0.1569176f) * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round((-0.1706823f) * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[1] = new Point(
                (int)Math.Round((-0.1348941f) * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round((-0.1651765f) * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[2] = new Point(
                (int)Math.Round((-0.1266353f) * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round((-0.1706823f) * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[3] = new Point(
                (int)Math.Round((-0.1238823f) * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round((-0.1844471f) * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[4] = new Point(
                (int)Math.Round((-0.1128706f) * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round((-0.1899529f) * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[5] = new Point(
                (int)Math.Round((-0.09910587f) * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round((-0.1872f) * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[6] = new Point(
                (int)Math.Round((-0.08534117f) * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round((-0.1734353f) * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[7] = new Point(
                (int)Math.Round((-0.01101176f) * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round((-0.04955294f) * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[8] = new Point(
                (int)Math.Round(0.02752941f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round((-0.01651764f) * fArmLength * fMeterEqualsPixels));

            // Points 9–13 sit about fArmLength below the origin, the gap DrawMachine leaves
            // between the arm and bucket pivots. At 1.54 m and 150 pixels per metre, point 9 is
            // (9, 230), against a 231-pixel gap.
            pOriginalArmDrawingPoints[9] = new Point(
                (int)Math.Round(0.03028235f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(0.9965646f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[10] = new Point(
                (int)Math.Round(0.01651764f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(1.007576f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[11] = new Point(
                (int)Math.Round(0.002752941f * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(1.015835f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[12] = new Point(
                (int)Math.Round((-0.0137647f) * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(1.013082f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[13] = new Point(
                (int)Math.Round((-0.02752941f) * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round(1.002071f * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[14] = new Point(
                (int)Math.Round((-0.2422588f) * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round((-0.02752941f) * fArmLength * fMeterEqualsPixels));

            pOriginalArmDrawingPoints[15] = new Point(
                (int)Math.Round((-0.1569176f) * fArmWidthAdjusted * fMeterEqualsPixels),
                (int)Math.Round((-0.1706823f) * fArmLength * fMeterEqualsPixels));
            #endregion
            // Same polar conversion as in GetBeltValues; points below the pivot come out near π.
            for (int iRunWheelPointsLengthAndAngle = 0; iRunWheelPointsLengthAndAngle < pOriginalArmDrawingPoints.Length; iRunWheelPointsLengthAndAngle++)
            {
                fLengthOriginalArmPointsToArmRotationPoint[iRunWheelPointsLengthAndAngle] = (float)Math.Sqrt((double)(
                    pOriginalArmDrawingPoints[iRunWheelPointsLengthAndAngle].X * pOriginalArmDrawingPoints[iRunWheelPointsLengthAndAngle].X +
                    pOriginalArmDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pOriginalArmDrawingPoints[iRunWheelPointsLengthAndAngle].Y));

                if (pOriginalArmDrawingPoints[iRunWheelPointsLengthAndAngle].X < 0)
                {
                    fArmOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(2 * Math.PI) - (float)Math.Acos(Math.Round((float)(pOriginalArmDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalArmDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                        (fLengthPosY * fLengthOriginalArmPointsToArmRotationPoint[iRunWheelPointsLengthAndAngle]), 5));
                }
                else
                {
                    fArmOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(Math.Acos(Math.Round((float)(pOriginalArmDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalArmDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                        (fLengthPosY * fLengthOriginalArmPointsToArmRotationPoint[iRunWheelPointsLengthAndAngle]), 5)));
                }
            }
            #endregion
        }
        internal void GetBucketValues(out float[] fBucketOriginalAngles, out float[] fLengthOriginalBucketPointsToBucketRotationPoint)
        {
            #region Bucket
            //First Set all the values of the part that is to be drawn, including it's draw points with origo where the wheels meet the ground.
            #region Originaldrawingsvalues
            pOriginalBucketDrawingPoints = new Point[56];
            // The bucket table has 56 entries, and every per-point array, including fBucketAngles
            // later, must share that length.
            pRotatedBucketPoints = new Point[pOriginalBucketDrawingPoints.Length];
            fLengthOriginalBucketPointsToBucketRotationPoint = new float[pOriginalBucketDrawingPoints.Length];
            fBucketCurrentAngles = new float[pOriginalBucketDrawingPoints.Length];
            fBucketOriginalAngles = new float[pOriginalBucketDrawingPoints.Length];


            // Both axes are scaled by fBucketFront. At 150 pixels per metre this point is
            // (-0.00958 × 168, 0.0694 × 168) ≈ (-2, 12).
            pOriginalBucketDrawingPoints[0] = new Point(
                (int)Math.Round((-0.0095766982333131108195160910039977f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.069431060065402912340731478651882f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[1] = new Point(
                (int)Math.Round(0.014365047349969666229275448647636f * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(.0598543590628369001554796982916f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[2] = new Point(
                (int)Math.Round(.035912618374924165573186121572861f * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(.043095141429311685130681118987672f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[3] = new Point(
                (int)Math.Round(0.0526718386589969901714005052029334f * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.009576698244440318122113604601206f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[4] = new Point(
                (int)Math.Round(0.047883491221317422753538476198403f * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round((-0.016759222428825830799990642903222f) * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[5] = new Point(
                (int)Math.Round(0.033518444857651660363007007720094f * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round((-0.033518444857651660363007007720094f) * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[6] = new Point(
                (int)Math.Round(0.014365047333311092213669120100166f * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round((-0.045489309785556369598786990043493f) * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[7] = new Point(
                (int)Math.Round ((-0.0071825235892927066432849171399671f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round((-0.047883491221317422753538476198403f) * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[8] = new Point(
                (int)Math.Round((-0.031124273808470373002353407766477f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round((-0.043095141429311685130681118987672f) * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[9] = new Point(
                (int)Math.Round((-0.05985436790616589108933045157164f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round((-0.035912618374924165573186121572861f) * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[10] = new Point(
                (int)Math.Round((-0.081401929554728488643966897917572f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round((-0.028730094802686254415515037919927f) * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[11] = new Point(
                (int)Math.Round((-0.11731450993941820443179385613638f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round((-0.019153395948305848339514558970497f) * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[12] = new Point(
                (int)Math.Round((-0.16040971003574273655803068051488f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round((-0.009576698244440318122113604601206f) * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[13] = new Point(
                (int)Math.Round((-0.19871646812288005588715957978815f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.0071825233336555461108345600500832f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[14] = new Point(
                (int)Math.Round((-0.24420578866418546649246267446483f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.028730094802686254415515037919927f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[15] = new Point(
                (int)Math.Round((-0.28490663076009407389487980910918f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.045489309785556369598786990043493f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[16] = new Point(
                (int)Math.Round((-0.32560771779448474939130052721684f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.062248547617402008800589656354548f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[17] = new Point(
                (int)Math.Round((-0.34715528804102580416212734440342f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.069431060065402912340731478651882f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[18] = new Point(
                (int)Math.Round((-0.37349119373468483527228144209217f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.062248547617402008800589656354548f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[19] = new Point(
                (int)Math.Round((-0.41179803019913071751256006977905f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.05506601f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[20] = new Point(
                (int)Math.Round((-0.44531640408405193407629553061795f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.05027766f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[21] = new Point(
                (int)Math.Round((-0.50038247399757921942466930803303f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.047883491221317422753538476198403f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[22] = new Point(
                (int)Math.Round((-0.53868933046397993148802206035703f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.05267184f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[23] = new Point(
                (int)Math.Round((-0.58896695496502941309359521474853f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.05985436790616589108933045157164f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[24] = new Point(
                (int)Math.Round((-0.64403297059533156110986848676166f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.08619028f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[25] = new Point(
                (int)Math.Round((-0.68712807732027546815789727135948f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.12689120259127713010558140516476f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[26] = new Point(
                (int)Math.Round((-0.72304070421283441974401359208301f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.16998638993412318812490548236484f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[27] = new Point(
                (int)Math.Round((-0.74698242528142270102044721800042f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.20350476681490661871572108192487f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[28] = new Point(
                (int)Math.Round((-0.76613579474083352240808637056942f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.23941743341137937435259555610956f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[29] = new Point(
                (int)Math.Round((-0.77810672543557184946924688202027f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.29208925863816358942079389584218f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[30] = new Point(
                (int)Math.Round((-0.7852892f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.33997278875958369170430824731312f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[31] = new Point(
                (int)Math.Round((-0.78050098621777746846475227497053f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.397433f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[32] = new Point(
                (int)Math.Round((-0.76853003860481113188436690963293f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.4357397593593468168260258051461f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[33] = new Point(
                (int)Math.Round((-0.74937655313326951093397845987998f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.47883491221317422753538476198403f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[34] = new Point(
                (int)Math.Round((-0.7182523389398931462330206793305f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.51953576721576760708345637107917f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[35] = new Point(
                (int)Math.Round((-0.6895222309369298898832182146916f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.55066016861755577012473511658558f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[36] = new Point(
                (int)Math.Round((-0.64642714077270594669443701378875f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.58657270452381048582977819804135f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[37] = new Point(
                (int)Math.Round((-0.59375522576516287134320009912853f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.62009124013849807176042320211113f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[38] = new Point(
                (int)Math.Round((-0.53629513394014857681121408021878f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.66079224760090784223237934370932f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[39] = new Point(
                (int)Math.Round((-0.48362318713547835464979435934103f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.69909883828107203828446312042049f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[40] = new Point(
                (int)Math.Round((-0.411797964847673805332635116349f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.74219408410497579860721730375478f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[41] = new Point(
                (int)Math.Round((-0.34476113150166181274656841684352f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.7852892f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[42] = new Point(
                (int)Math.Round((-0.29208926070495003533661498119351f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.81880774194799899094979734742872f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[43] = new Point(
                (int)Math.Round((-0.22984071635640682927498953612242f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.864297f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[44] = new Point(
                (int)Math.Round((-0.17238062531041894024417111227179f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.9049978776335260423897657078163f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[45] = new Point(
                (int)Math.Round((-0.1173145082683412232333360624545f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.93851642418537279516819620557177f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[46] = new Point(
                (int)Math.Round((-0.055066016573260686039230115143573f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.98400568731086023832126912269437f * fBucketFront * fMeterEqualsPixels));

            // The deepest point of the bucket, directly below the pivot at 1 × fBucketFront, or
            // 168 pixels at 150 pixels per metre.
            pOriginalBucketDrawingPoints[47] = new Point(
                (int)Math.Round(0f * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(1f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[48] = new Point(
                (int)Math.Round(0.0071825233336555461108345600500832f * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.998370702252442178160572321016f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[49] = new Point(
                (int)Math.Round((-0.04070096477736423328103121756733f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.9385164241853728508565339594153f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[50] = new Point(
                (int)Math.Round((-0.088584447502467365606618623079818f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.90499788820848419631830079467073f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[51] = new Point(
                (int)Math.Round((-0.18674559394915648166768105186189f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.83077843433153529611317291381303f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[52] = new Point(
                (int)Math.Round((-0.16519793156099541962015229228027f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.727829f * fBucketFront * fMeterEqualsPixels));

            pOriginalBucketDrawingPoints[53] = new Point(
                (int)Math.Round((-0.13886205974127830201839782845546f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.63206209995187282859132600194546f * fBucketFront * fMeterEqualsPixels));


            pOriginalBucketDrawingPoints[54] = new Point(
                (int)Math.Round((-0.011970872389258920726390595020139f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.088584447501462232933498438232911f * fBucketFront * fMeterEqualsPixels));

            // Repeats point 0 to close the bucket outline.
            pOriginalBucketDrawingPoints[55] = new Point(
                (int)Math.Round((-0.0095766982333131108195160910039977f) * fBucketFront * fMeterEqualsPixels),
                (int)Math.Round(0.069431060065402912340731478651882f * fBucketFront * fMeterEqualsPixels));
            #endregion
            // Same polar conversion as in GetBeltValues. These angles are the unrotated base that
            // DrawMachine's UpdateAngles combines with the typed angle.
            for (int iRunWheelPointsLengthAndAngle = 0; iRunWheelPointsLengthAndAngle < pOriginalBucketDrawingPoints.Length; iRunWheelPointsLengthAndAngle++)
            {
                fLengthOriginalBucketPointsToBucketRotationPoint[iRunWheelPointsLengthAndAngle] = (float)Math.Sqrt((double)(
                    pOriginalBucketDrawingPoints[iRunWheelPointsLengthAndAngle].X * pOriginalBucketDrawingPoints[iRunWheelPointsLengthAndAngle].X +
                    pOriginalBucketDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pOriginalBucketDrawingPoints[iRunWheelPointsLengthAndAngle].Y));

                if (pOriginalBucketDrawingPoints[iRunWheelPointsLengthAndAngle].X < 0)
                {
                    fBucketOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(2 * Math.PI) - (float)Math.Acos(Math.Round((float)(pOriginalBucketDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalBucketDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                        (fLengthPosY * fLengthOriginalBucketPointsToBucketRotationPoint[iRunWheelPointsLengthAndAngle]), 5));
                }
                else
                {
                    fBucketOriginalAngles[iRunWheelPointsLengthAndAngle] = (float)(Math.Acos(Math.Round((float)(pOriginalBucketDrawingPoints[iRunWheelPointsLengthAndAngle].X * pPosY.X + pOriginalBucketDrawingPoints[iRunWheelPointsLengthAndAngle].Y * pPosY.Y) /
                        (fLengthPosY * fLengthOriginalBucketPointsToBucketRotationPoint[iRunWheelPointsLengthAndAngle]), 5)));
                }
            }
            #endregion
        }

        #endregion


    }
}
