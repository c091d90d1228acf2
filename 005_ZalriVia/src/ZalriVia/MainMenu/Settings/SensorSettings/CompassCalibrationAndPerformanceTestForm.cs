/*
 * Turns recorded compass X/Y readings into offset and scale-factor calibration values. Depending
 * on how the form was built, it then either stores them for the current excavator or draws the
 * readings with the fitted circle. Both constructors only copy their inputs into fields and then
 * call AddControlsAndCreateObjects, which sets up buttons and text and runs
 * ComputeCompassCalibrationValuesAndSaveOrPlot. That method first tries RunNLLSQCompassCalibration
 * (median start point, outlier removal, circle fit) and falls back to a min/max estimate when the
 * fit fails. ClassCreatedBy and CurrentlyDisplaying are read by every settings method, so they
 * must be set before those methods run.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.GraphicClasses;
using ZalriVia.Sensor.MathLibrary;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Sensor;

namespace ZalriVia.MainMenu.Settings.SensorSettings
{
    /*************************************************
    * 
    * Description: FORM INTENDED AS PART OF THE SENSOR CALIBRATION/SETUP PROCESS! 
    *              Lets the user calibrate and save calibration results or 
    *              verify compass calibration and plots results on screen.
    * 
    **************************************************/
    internal class CompassCalibrationAndPerformanceTestForm : TorlaLin.Forms.ZalriViaForm
    {
        #region Folder and file locations
        /// <summary>
        /// Folder and files written by DEBUG_SaveDataToHardDisk. Every file path lies inside this
        /// folder, so the folder is created first when it is missing. Scalar results are written as
        /// a single value without a line break, and arrays as one value per line.
        /// </summary>
        private const string sNLLSQdata_FolderPath = "\\Hard Disk2\\NLLSQ";
        private const string sNLLSQdata_X_FilePath = "\\Hard Disk2\\NLLSQ\\X.txt";
        private const string sNLLSQdata_Y_FilePath = "\\Hard Disk2\\NLLSQ\\Y.txt";
        private const string sNLLSQdata_X0_FilePath = "\\Hard Disk2\\NLLSQ\\X0.txt";
        private const string sNLLSQdata_Y0_FilePath = "\\Hard Disk2\\NLLSQ\\Y0.txt";
        private const string sNLLSQdata_Radius_FilePath = "\\Hard Disk2\\NLLSQ\\Radius.txt";
        private const string sNLLSQdata_XoutliersRem_FilePath = "\\Hard Disk2\\NLLSQ\\X_outliersRem.txt";
        private const string sNLLSQdata_YoutliersRem_FilePath = "\\Hard Disk2\\NLLSQ\\Y_outliersRem.txt";
        private const string sNLLSQdata_OutlierPointsRemoved_FilePath = "\\Hard Disk2\\NLLSQ\\OutlierPointsRemoved.txt";
        private const string sNLLSQdata_Success_FilePath = "\\Hard Disk2\\NLLSQ\\NLLSQsuccess.txt";
        #endregion Folder and file locations

        /// <summary>
        /// Designer container. Dispose releases it only when disposing is true and the field has
        /// been set.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Instance switch for console tracing in AddControlsAndCreateObjects, Plot2D, the file
        /// dump and the settings paths. When it is false, those paths swallow their exceptions
        /// without any output.
        /// </summary>
        bool bDEBUG = false;
        /// <summary>
        /// Static switch for tracing the calibration computation. Because it is static, it is
        /// shared by every instance of this form.
        /// </summary>
        static bool bDEBUG_NLLSQ = false;

        // Class created by either Constructor1_VerifyCompassCalibration or Constructor1_CalibrateCompass 
        private enum enumClassCreatedBy { Constructor1_VerifyCompassCalibration, Constructor1_CalibrateCompass, Constructor2_via_DiggingWarningsForm_CalibAll }

        // Currently displaying CalibrationResultWithText or CalibrationResultWithPlot 
        private enum enumCurrentlyDisplaying { CalibrationResultWithText, CalibrationResultWithPlot }

        /// <summary>
        /// Fixes the mode for the whole life of the form. Both store modes write the results and
        /// show a text view first, while the verify mode plots straight away. The constructors set
        /// it before AddControlsAndCreateObjects, which branches on it.
        /// </summary>
        enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// Starts as CalibrationResultWithText, because that is the enum's first member and so its
        /// default value. ViewResultsButton_Pressed switches it to the plot view before the
        /// settings methods run again.
        /// </summary>
        enumCurrentlyDisplaying CurrentlyDisplaying;



        /// <summary>
        /// Z readings. In this class they are read only when a store path writes a compass Z offset
        /// through UsefulMathMethods.ReturnSensibleValueCompassZ.
        /// </summary>
        private double[] daComp_Z = null;

        // Total compass offsets and scale factors
        private float fCompassOffset_X = 0f;
        private float fCompassOffset_Y = 0f;
        /// <summary>
        /// Radius of the fitted circle. It is set only when the fit succeeds, so after a fallback
        /// it stays 0 and Plot2D collapses the red circle onto its centre point.
        /// </summary>
        private float fRadiusLSfitCircle = 0f;
        /// <summary>
        /// Scale factors are fixed at 1 after a successful fit. The min/max fallback derives them
        /// from the X and Y ranges and never lets either drop below 1.
        /// </summary>
        private float fXsf = 0f;
        private float fYsf = 0f;
        //

        private bool bNLLSQCalibrationSuccessful;

        #region NLLSQdata. Setting input params.

        // Compass readings for Calibrate and save 
        private double[] daComp_X = null;
        private double[] daComp_Y = null;
        /// <summary>
        /// The float copies feed the plot and the file dump, and are also handed to the circle fit
        /// as the full, untrimmed point set. The double copies are the ones trimmed of outliers
        /// before fitting.
        /// </summary>
        private float[] faComp_X = null;
        private float[] faComp_Y = null;
        private float[] faComp_Z = null;


        // Use these if NLLSQ fails and "Simple approach" is used 
        private float fX_MIN = 0f;
        /// <summary>
        /// Range bounds from the caller, read only by the min/max fallback. Equal bounds on either
        /// axis make the fallback keep unit scale and zero offset instead of dividing by a zero
        /// range.
        /// </summary>
        private float fX_MAX = 0f;
        private float fY_MIN = 0f;
        private float fY_MAX = 0f;

        /// <summary>
        /// Coverage circle: the per-axis median of the readings as centre, and 2.45 standard
        /// deviations of (X−Y)/2 as radius. Points outside it are treated as outliers before the
        /// fit. These values are handed back even when the fit afterwards does not converge.
        /// </summary>
        private float f_x0_CoverageCircle = 0f;
        private float f_y0_CoverageCircle = 0f;
        private float fRadiusCoverageCircle = 0f;

        /// <summary>
        /// Count of points dropped as outliers. It is written only after a successful fit, whereas
        /// the two arrays below grow on every single removal.
        /// </summary>
        private int iNumberOfOutlierPointsRemoved = 0;
        
        // Points removed from calculations, data input will be [point index][X and Y]
        private float[] f_X_OutliersRemoved = new float[0];
        /// <summary>
        /// Both arrays start empty rather than null, so AddToFloatArray and Plot2D's outlier loop
        /// can use them immediately. They stay index-paired because each removal appends to both.
        /// </summary>
        private float[] f_Y_OutliersRemoved = new float[0];
        #endregion  NLLSQdata. Setting input params.


        // Buttons
        private PictureBoxButton CloseButton;
        /// <summary>
        /// In the store modes ViewResultsButton switches the text view to the plot. In verify mode
        /// DetailsButton is created, but its handler does nothing.
        /// </summary>
        private PictureBoxButton ViewResultsButton;
        private PictureBoxButton DetailsButton;


        // PictureBox
        PictureBox PlottingPictureBox;

        // Auxiliary 
        bool bRepaintingBackground = false;

        /// <summary>
        /// When true, the store path also writes pitch and roll offsets, a compass Z offset and the
        /// use-compass flag. Constructor 2 always sets it true; constructor 1 takes it from the
        /// caller.
        /// </summary>
        private bool bPitchRollCompassSensorNotAddedFromBeforeSoStoreWithAllParameters = false;
        private float fPitchOffset = 0f;
        private float fRollOffset = 0f;
        private string sDiggingWindowToEnter;



        //Objects for plotting
        System.Drawing.Bitmap PlotBitmap;
        /// <summary>
        /// Created by Plot2D and released by DisposeAndClose. The bitmap becomes the picture box
        /// image, so it has to stay alive for as long as the picture box shows it.
        /// </summary>
        System.Drawing.Graphics graphics;
        System.Drawing.Pen penMeasurements;
        System.Drawing.Pen penSecondaryMeasurements;
        System.Drawing.Pen penLSfitCircle;
        System.Drawing.Pen penCoverageCircle;
        System.Drawing.Pen penEncircleOutliers;


        /* Useful if a picture needs recreation Dispose() and InitializeComponent() used for example.
           Useful for debugging */
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base implementation always runs, so the form's own resources are released even
            // when no designer container exists.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets only DPI scaling, scrolling and a fixed client size. All visible content is added
        /// later by AddControlsAndCreateObjects. Both constructors call this first, so these
        /// settings are in place before any control is positioned.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CompassCalibrationAndVerificationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "CompassCalibrationAndVerificationForm";
            this.Text = "CompassCalibrationAndVerificationForm";
            this.ResumeLayout(false);
            

        }


        #region Constructors 
        /****************************************************
         * 
         * 
         *  VERIFY OR SAVE
         * 
         * 
         ***************************************************/
        /// <summary>
        /// ¨Constructor 1.1 called from Settings. 
        /// </summary>
        /// <param name="bCalibrateAndSave">Usually true but can be false from settings</param>
        /// <param name="fX_MIN_Incoming">Input for case if bCalibrateAndSave = true /usage. If sim.approach is used</param>
        /// <param name="fX_MAX_Incoming">Input for case if bCalibrateAndSave = true /usage. If sim.approach is used</param>
        /// <param name="fY_MIN_Incoming">Input for case if bCalibrateAndSave = true /usage. If sim.approach is used</param>
        /// <param name="fY_MAX_Incoming">Input for case if bCalibrateAndSave = true /usage. If sim.approach is used</param>
        internal CompassCalibrationAndPerformanceTestForm(bool bCalibrateAndSave, 
                                                          float fPitchOffset_Incoming, 
                                                          float fRollOffset_Incoming, 
                                                          bool bPitchRollCompassSensorNotAddedFromBeforeSoStoreWithAllParameters_Incoming,
                                                          MainMenuForm mainMenuFormIncoming,

                                                          double[] daComp_X_Incoming,
                                                          double[] daComp_Y_Incoming,
                                                          double[] daComp_Z_Incoming,
                                                          float[] faComp_X_Incoming,
                                                          float[] faComp_Y_Incoming,
                                                          float fX_MIN_Incoming,
                                                          float fX_MAX_Incoming,
                                                          float fY_MIN_Incoming,
                                                          float fY_MAX_Incoming)
        {
            InitializeComponent();


            // The flag selects between the store mode and the verify mode. It is kept only in the
            // form of ClassCreatedBy.
            if (bCalibrateAndSave)
            {
                #region Calibrate compass and store results
                ClassCreatedBy = enumClassCreatedBy.Constructor1_CalibrateCompass;
                #endregion Calibrate compass and store results
            }
            else
            {
                #region Calibrate compass and analyze results  (For Engineer to tune compass near excavator)
                ClassCreatedBy = enumClassCreatedBy.Constructor1_VerifyCompassCalibration;
                #endregion Calibrate compass and analyze results  (For Engineer to tune compass near excavator)
            }


            // mainMenuForm must be set before AddControlsAndCreateObjects runs. Every settings,
            // store and plot step reaches the graphic parameters, the text strings and the
            // excavator object through it.
            mainMenuForm = mainMenuFormIncoming;
            this.fPitchOffset = fPitchOffset_Incoming;
            this.fRollOffset = fRollOffset_Incoming;
            this.bPitchRollCompassSensorNotAddedFromBeforeSoStoreWithAllParameters = bPitchRollCompassSensorNotAddedFromBeforeSoStoreWithAllParameters_Incoming;



            // Only the array references are kept. The calibration trims outliers from new arrays
            // built by RemoveFromDoubleArray, so these fields keep every reading as passed in.
            this.daComp_X = daComp_X_Incoming;
            this.daComp_Y = daComp_Y_Incoming;
            this.daComp_Z = daComp_Z_Incoming;

            this.faComp_X = faComp_X_Incoming;
            this.faComp_Y = faComp_Y_Incoming;

            // faComp_Z is not taken from the caller; it is given a single zero element.
            this.faComp_Z = new float[1];


            // The min/max bounds are not checked here. They are only consulted by the fallback in
            // ComputeCompassCalibrationValuesAndSaveOrPlot when the fit fails.
            this.fX_MIN = fX_MIN_Incoming;
            this.fX_MAX = fX_MAX_Incoming;

            this.fY_MIN = fY_MIN_Incoming;
            this.fY_MAX = fY_MAX_Incoming;

            
            // Must stay the last statement. The setup and computation it starts read
            // ClassCreatedBy, mainMenuForm and all the readings assigned above.
            AddControlsAndCreateObjects();
        }




        /****************************************************
         * 
         * 
         *  SAVE (AND LATER MAYBE COMPUTE AS WELL) FROM DIGGING WINDOWS (EVENTUALLY CALIBRATE FORM FOR PILOTS) 
         *      WHO RUNS COMPASS TEST AT START AND IF CALIBRATION RESULSTS ARE NOT GOOD, PASSES 'OBTAIN
         *      PITCH ROLL AND COMPASS DATA' (FOR EXAMPLE) AN ANOTHER TEST IS RUN 
         *      AND ON RETURN NEW FORM (INSTANCE OF THIS CLASS) IS CREATED.
         *      
         ***************************************************/
        /// <summary>
        /// Called from DiggingWarningsForm
        /// </summary>
        /// <param name="bCalibrateAndSave">Usually true but can be false from settings</param>
        /// <param name="fX_MIN_Incoming">Input for case if bCalibrateAndSave = true /usage. If sim.approach is used</param>
        /// <param name="fX_MAX_Incoming">Input for case if bCalibrateAndSave = true /usage. If sim.approach is used</param>
        /// <param name="fY_MIN_Incoming">Input for case if bCalibrateAndSave = true /usage. If sim.approach is used</param>
        /// <param name="fY_MAX_Incoming">Input for case if bCalibrateAndSave = true /usage. If sim.approach is used</param>
        internal CompassCalibrationAndPerformanceTestForm(bool bCalibrateAndSave,
                                                          float fPitchOffset_Incoming,
                                                          float fRollOffset_Incoming,
                                                          MainMenuForm mainMenuFormIncoming,
                                                          double[] daComp_X_Incoming,
                                                          double[] daComp_Y_Incoming,
                                                          double[] daComp_Z_Incoming,
                                                          float[] faComp_X_Incoming,
                                                          float[] faComp_Y_Incoming,
                                                          float fX_MIN_Incoming,
                                                          float fX_MAX_Incoming,
                                                          float fY_MIN_Incoming,
                                                          float fY_MAX_Incoming,
                                                          string sDiggingWindowToEnterIncoming)
        {
            InitializeComponent();


            // The bCalibrateAndSave argument is not consulted on this path. The mode is fixed to
            // the digging-warnings variant, so results are always stored and closing returns to a
            // digging warnings form.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_via_DiggingWarningsForm_CalibAll;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            mainMenuForm = mainMenuFormIncoming;
            this.fPitchOffset = fPitchOffset_Incoming;
            this.fRollOffset = fRollOffset_Incoming;
            // Forced to true here, so this path always stores pitch, roll, the compass Z offset
            // and the use-compass flag along with the X/Y calibration.
            this.bPitchRollCompassSensorNotAddedFromBeforeSoStoreWithAllParameters = true;


            this.daComp_X = daComp_X_Incoming;
            this.daComp_Y = daComp_Y_Incoming;
            this.daComp_Z = daComp_Z_Incoming;

            this.faComp_X = faComp_X_Incoming;
            this.faComp_Y = faComp_Y_Incoming;

            this.faComp_Z = new float[1];


            this.fX_MIN = fX_MIN_Incoming;
            this.fX_MAX = fX_MAX_Incoming;

            this.fY_MIN = fY_MIN_Incoming;
            this.fY_MAX = fY_MAX_Incoming;


            AddControlsAndCreateObjects();
        }
        #endregion Constructors 





        #region AddControlsAndCallObjects, ButtonSettings, LabelSettings, CloseButton_Pressed, DisposeAndClose 
        /********************************************
         * 
         *          AddControlsAndCallObjects, ButtonSettings, LabelSettings, CloseButton_Pressed, DisposeAndClose 
         * 
         * 
         ********************************************/
        #region AddControlsAndCallObjects
        public override void AddControlsAndCreateObjects()
        {
            // The order matters. Window settings come first, then buttons and heading text, then
            // the computation. In verify mode the computation adds the plot picture box on top of
            // everything else.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();
                ComputeCompassCalibrationValuesAndSaveOrPlot();
            }
            catch (OutOfMemoryException ee)
            {
                // On OutOfMemoryException the base picture box and the close button are disposed
                // and a full garbage collection is run. The whole setup is then started again by
                // calling this method a second time.
                Console.WriteLine("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                Console.WriteLine("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                // Dispose and release memory 
                this.PictureBox_ZalriViaForm.Dispose();
                if (CloseButton != null)
                {
                    this.CloseButton.Dispose();
                }

                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                ee.ToString();

                AddControlsAndCreateObjects();
            }
            catch (Exception ee)
            {
                // Any other exception leaves the form partly built. Whatever ran before the
                // failure stays on screen, nothing is retried, and only bDEBUG prints the
                // exception.
                if (bDEBUG)
                {
                    Console.WriteLine("\nCompassCalibrationAndVerificationForm.AddControlsAndCreateObjects(): Exception");
                    Console.WriteLine(ee.ToString());
                }

                ee.ToString();
            }
        }


        /// <summary>
        /// Called every time the objects on the form need updating. Mainly used for language swap.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Each member is null-checked because which ones exist depends on the mode and on
            // whether the plot was opened. For example, a store mode closed without pressing View
            // results never creates the plot picture box, bitmap, graphics or pens.
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }


            if (this.CloseButton != null)
            {
                this.CloseButton.Dispose();
            }

            if (this.ViewResultsButton != null)
            {
                this.ViewResultsButton.Dispose();
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }

            if (this.PlottingPictureBox != null)
            {
                this.PlottingPictureBox.Dispose();
            }


            if (this.PlotBitmap != null)
            {
                this.PlotBitmap.Dispose();
            }


            if (this.graphics != null)
            {
                this.graphics.Dispose();
            }


            if (this.penMeasurements != null)
            {
                this.penMeasurements.Dispose();
            }
            if (this.penSecondaryMeasurements != null)
            {
                this.penSecondaryMeasurements.Dispose();
            }

            if (this.penLSfitCircle != null)
            {
                this.penLSfitCircle.Dispose();
            }
            if (this.penCoverageCircle != null)
            {
                this.penCoverageCircle.Dispose();
            }
            if (this.penEncircleOutliers != null)
            {
                this.penEncircleOutliers.Dispose();
            }

            //Increase performance of system so next run does not cause opennetcf software crashes
            System.GC.Collect();
            // A forced collection runs after the drawing objects are released. The helper then
            // closes and disposes the form itself, so nothing on this instance should be touched
            // after this call.
            System.GC.WaitForPendingFinalizers();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion AddControlsAndCallObjects

        /// <summary>
        /// Computes the calibration and then acts on the mode. The fit writes its results into the
        /// fields by ref; on failure the fallback overwrites offsets and scale factors. After this
        /// block, offsets and scale factors come from one of the two methods, while the radius is
        /// meaningful only after a successful fit.
        /// </summary>
        private void ComputeCompassCalibrationValuesAndSaveOrPlot()
        {
            #region Compute calibration values
            this.bNLLSQCalibrationSuccessful = RunNLLSQCompassCalibration(this.daComp_X,
                                                                          this.daComp_Y, 
                                                                          ref fXsf, 
                                                                          ref fYsf, 
                                                                          ref fCompassOffset_X,
                                                                          ref fCompassOffset_Y,
                                                                          ref fRadiusLSfitCircle,
                                                                          ref f_x0_CoverageCircle,
                                                                          ref f_y0_CoverageCircle,
                                                                          ref fRadiusCoverageCircle,
                                                                          ref f_X_OutliersRemoved,
                                                                          ref f_Y_OutliersRemoved,
                                                                         ref iNumberOfOutlierPointsRemoved);


            // Compute saved offset by min max approach if NLLSQ approach failed. 
            if (!bNLLSQCalibrationSuccessful)
            {
                // Avoid /0 when offsets and scale factors are set
                if (fX_MAX == fX_MIN || fY_MAX == fY_MIN)
                {
                    // A zero range on either axis would divide by zero, so unit scale and zero
                    // offset are used instead.
                    fXsf = 1f;
                    fYsf = 1f;
                    fCompassOffset_X = 0f;
                    fCompassOffset_Y = 0f;
                }
                else
                {
                    // Remove scale factor if only one of Fx and Fy is below 1
                    fXsf = (fY_MAX - fY_MIN) / (fX_MAX - fX_MIN);
                    // Each scale factor is the other axis's range divided by its own range,
                    // clamped to at least 1, so only the axis with the smaller range is stretched.
                    // Example: X from −20 to 40 (range 60) and Y from −10 to 20 (range 30) give
                    // fXsf = 30/60 = 0.5, which is clamped to 1, and fYsf = 60/30 = 2.
                    fYsf = (fX_MAX - fX_MIN) / (fY_MAX - fY_MIN);
                    if (fXsf < 1f)
                    {
                        fXsf = 1f;
                    }
                    if (fYsf < 1f)
                    {
                        fYsf = 1f;
                    }


                    // Different scale factors can be used in feature with this system
                    fCompassOffset_X = ((fX_MAX - fX_MIN) / 2f - fX_MAX) * fXsf;
                    // Each offset is (half range − maximum) times that axis's scale, which is the
                    // negated range midpoint, scaled. Continuing the example: X gives (30 − 40)·1
                    // = −10 and Y gives (15 − 20)·2 = −10.
                    fCompassOffset_Y = ((fY_MAX - fY_MIN) / 2f - fY_MAX) * fYsf;

                }
            }



            if (bDEBUG_NLLSQ)
            {
                // NLLSQ
                if (bNLLSQCalibrationSuccessful)
                {
                    Console.WriteLine("\nCompassCalibrationAndVerificationForm(): NLLSQ successful. Returning.");
                    Console.WriteLine("fCompassOffset_X = " + fCompassOffset_X.ToString());
                    Console.WriteLine("fCompassOffset_Y = " + fCompassOffset_Y.ToString());
                    Console.WriteLine("fXsf = " + fXsf.ToString());
                    Console.WriteLine("fYsf = " + fYsf.ToString());
                }
                else
                {

                    if (bDEBUG_NLLSQ)
                    {
                        Console.WriteLine("\nCalibrateForm(): NLLSQ failed. Using traditional Min Max approach instead.");
                        Console.WriteLine("X_MAX = " + fX_MAX);
                        Console.WriteLine("X_MIN = " + fX_MIN);

                        Console.WriteLine("Y_MAX = " + fY_MAX);
                        Console.WriteLine("Y_MIN = " + fY_MIN);

                        Console.WriteLine("fCompassOffset_X = " + fCompassOffset_X.ToString());
                        Console.WriteLine("fCompassOffset_Y = " + fCompassOffset_Y.ToString());
                        Console.WriteLine("fXsf = " + fXsf.ToString());
                        Console.WriteLine("fYsf = " + fYsf.ToString());
                    }
                }
            }
            #endregion Compute calibration values





            // Both store modes write through the excavator object held by mainMenuForm, addressed
            // by the current excavator name. The verify mode writes nothing and only plots.
            if (ClassCreatedBy == enumClassCreatedBy.Constructor1_CalibrateCompass || ClassCreatedBy == enumClassCreatedBy.Constructor2_via_DiggingWarningsForm_CalibAll)
            {
                // In this branch, the pitch and roll offsets handed to the constructor and the
                // current sensor direction are passed along with the compass values. The other
                // branch passes false, zeros and an empty string in those positions, and true only
                // ahead of the compass group.
                if (bPitchRollCompassSensorNotAddedFromBeforeSoStoreWithAllParameters)
                {
                    // Store also pitch and roll. They are the same as just read, so just store, 
                    // althought the pitch and roll offsets are not visible in GUI. 
                    mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName,
                                                                                      true,
                                                                                      fPitchOffset,
                                                                                      fRollOffset,

                                                                                      true,
                                                                                      fCompassOffset_X,
                                                                                      fCompassOffset_Y,
                                                                                      fXsf,
                                                                                      fYsf,

                                                                                      true,
                                                                                      mainMenuForm.ex.SensorDirectionNormal,

                                                                                      true);

                    // calc_z_offset is passed by ref to the Z helper. The value actually written
                    // as the compass Z offset is the helper's return value, not this variable.
                    double calc_z_offset = 0.0;
                    mainMenuForm.ex.WriteOffsetCompass_NewWay(mainMenuForm.ex.GetCurrentExcavatorName,
                        UsefulMathMethods.ReturnSensibleValueCompassZ(daComp_X, daComp_Y, daComp_Z, ref calc_z_offset));

                    // The use-compass flag is written as true only on this branch of the store
                    // path.
                    mainMenuForm.ex.WriteUseCompass(mainMenuForm.ex.GetCurrentExcavatorName,
                        true);
                }
                else
                {
                    // Dont store pitch and roll offsets. THey are already stored
                    mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName,
                                                                                      false,
                                                                                      0f,
                                                                                      0f,

                                                                                      true,
                                                                                      fCompassOffset_X,
                                                                                      fCompassOffset_Y,
                                                                                      fXsf,
                                                                                      fYsf,

                                                                                      false,
                                                                                      "",

                                                                                      true);
                }


            }
            /*****************************************
             * 
             * 
             *  VERIFY COMPASS CALIBRATION
             * 
             * 
             *****************************************/
            
            else if (ClassCreatedBy == enumClassCreatedBy.Constructor1_VerifyCompassCalibration)
            {
                #region Compass readings plot 

                // The verify mode builds its picture box here, placed 80 pixels down so the
                // heading text above stays visible. It is drawn into straight away, and Plot2D
                // sets its size.
                this.PlottingPictureBox = new System.Windows.Forms.PictureBox();
                Controls.Add(this.PlottingPictureBox);
                this.PlottingPictureBox.Visible = true;
                this.PlottingPictureBox.Enabled = true;
                this.PlottingPictureBox.Location = new Point(0, 80);
                this.PlottingPictureBox.BackColor = System.Drawing.Color.AntiqueWhite;
                this.PlottingPictureBox.BringToFront();

                // The plot is 400 by 400 pixels with 2-pixel point squares. Outlier marking and
                // the coverage circle are both switched off, so only readings, axes, legend and
                // the red fitted circle appear. In this mode Plot2D zeroes the offsets, so the red
                // circle is centred on the origin.
                Plot2D(this.faComp_X,
                       this.faComp_Y,
                       this.PlottingPictureBox,
                       400,
                       2,
                       fCompassOffset_X,        // Used to draw second circle with sensor values - fCompassOffset_X
                       fCompassOffset_Y,        // Used to draw second circle with sensor values - fCompassOffset_Y
                       fRadiusLSfitCircle,
                       false,
                       f_x0_CoverageCircle,
                       f_y0_CoverageCircle,
                       fRadiusCoverageCircle,
                       false);

                #endregion Compass readings plot 
            }
        }


        #region DEBUG_SaveDataToHardDisk
        /// <summary>
        /// Dumps readings and results to text files. Each file is created when missing, and
        /// File.CreateText then rewrites it from the start. Any exception ends the dump at that
        /// point, so files after the failing one keep whatever they held before.
        /// </summary>
        private void DEBUG_SaveDataToHardDisk()
        {
            try
            {
                if (!Directory.Exists(sNLLSQdata_FolderPath))
                {
                    Directory.CreateDirectory(sNLLSQdata_FolderPath);
                }
                else
                {
                    // directory exists already
                }

                ///////////////////////////////////////////////
                //X_.txt

                if (!File.Exists(sNLLSQdata_X_FilePath))
                {
                    File.Create(sNLLSQdata_X_FilePath).Close();
                }
                else
                {
                    // File exists already
                }


                // One reading per line, in array order, using the float's default ToString format.
                using (StreamWriter sw = File.CreateText(sNLLSQdata_X_FilePath))
                {
                    for (int i = 0; i < this.faComp_X.Length; i++)
                    {
                        sw.WriteLine(faComp_X[i].ToString());
                    }

                    sw.Flush();
                }


                //////////////////////////////////////////////
                //Y_.txt

                if (!File.Exists(sNLLSQdata_Y_FilePath))
                {
                    File.Create(sNLLSQdata_Y_FilePath).Close();
                }
                else
                {
                    // File exists already
                }


                using (StreamWriter sw = File.CreateText(sNLLSQdata_Y_FilePath))
                {
                    for (int i = 0; i < this.faComp_Y.Length; i++)
                    {
                        sw.WriteLine(faComp_Y[i].ToString());
                    }

                    sw.Flush();
                }


                ////////////////////////////////////////////
                //X0.txt

                if (!File.Exists(sNLLSQdata_X0_FilePath))
                {
                    File.Create(sNLLSQdata_X0_FilePath).Close();
                }
                else
                {
                    // File exists already
                }


                using (StreamWriter sw = File.CreateText(sNLLSQdata_X0_FilePath))
                {
                    sw.Write(fCompassOffset_X.ToString());

                    sw.Flush();
                }

                /////////////////////////////////////////////
                //Y0.txt

                if (!File.Exists(sNLLSQdata_Y0_FilePath))
                {
                    File.Create(sNLLSQdata_Y0_FilePath).Close();
                }
                else
                {
                    // File exists already
                }


                using (StreamWriter sw = File.CreateText(sNLLSQdata_Y0_FilePath))
                {
                    sw.Write(fCompassOffset_Y.ToString());

                    sw.Flush();
                }

                ////////////////////////////////////////////
                //Radius.txt

                if (!File.Exists(sNLLSQdata_Radius_FilePath))
                {
                    File.Create(sNLLSQdata_Radius_FilePath).Close();
                }
                else
                {
                    // File exists already
                }


                using (StreamWriter sw = File.CreateText(sNLLSQdata_Radius_FilePath))
                {
                    sw.Write(fRadiusLSfitCircle.ToString());

                    sw.Flush();
                }

                ////////////////////////////////////////////
                //NLLSQsuccess

                if (!File.Exists(sNLLSQdata_Success_FilePath))
                {
                    File.Create(sNLLSQdata_Success_FilePath).Close();
                }
                else
                {
                    // File exists already
                }


                using (StreamWriter sw = File.CreateText(sNLLSQdata_Success_FilePath))
                {
                    // The success flag is written through bool.ToString, so the file holds True or
                    // False.
                    sw.Write(bNLLSQCalibrationSuccessful.ToString());

                    sw.Flush();
                }


                ///////////////////////////////////////////////
                //X_outliersRem.txt

                if (!File.Exists(sNLLSQdata_XoutliersRem_FilePath))
                {
                    File.Create(sNLLSQdata_XoutliersRem_FilePath).Close();
                }
                else
                {
                    // File exists already
                }


                using (StreamWriter sw = File.CreateText(sNLLSQdata_XoutliersRem_FilePath))
                {
                    for (int i = 0; i < this.f_X_OutliersRemoved.Length; i++)
                    {
                        sw.WriteLine(f_X_OutliersRemoved[i].ToString());
                    }

                    sw.Flush();
                }

                //////////////////////////////////////////////
                //Y_removed_.txt

                if (!File.Exists(sNLLSQdata_YoutliersRem_FilePath))
                {
                    File.Create(sNLLSQdata_YoutliersRem_FilePath).Close();
                }
                else
                {
                    // File exists already
                }


                using (StreamWriter sw = File.CreateText(sNLLSQdata_YoutliersRem_FilePath))
                {
                    for (int i = 0; i < this.f_Y_OutliersRemoved.Length; i++)
                    {
                        sw.WriteLine(f_Y_OutliersRemoved[i].ToString());
                    }

                    sw.Flush();
                }

                //////////////////////////////////////////////
                //OutlierPointsRemoved.txt

                if (!File.Exists(sNLLSQdata_OutlierPointsRemoved_FilePath))
                {
                    File.Create(sNLLSQdata_OutlierPointsRemoved_FilePath).Close();
                }
                else
                {
                    // File exists already
                }


                using (StreamWriter sw = File.CreateText(sNLLSQdata_OutlierPointsRemoved_FilePath))
                {
                    // The outlier count is written last. Its value is set only by a successful
                    // fit, so after a failed fit it keeps its field default of 0.
                    sw.Write(iNumberOfOutlierPointsRemoved.ToString());

                    sw.Flush();
                }
            }

            catch (Exception ee)
            {
                ee.ToString();

                if (bDEBUG)
                {
                    Console.WriteLine("\nPlotSensorDataForm.SavaDataToHard Disk(): Exception");
                    Console.WriteLine(ee.ToString());
                }
            }
        }
        #endregion DEBUG_SaveDataToHardDisk 

        #region Plot2D and DEBUG_PrintResultsToConsole
        /// <summary>
        /// Draws the readings into a square bitmap and shows it in PlottingPB. The bitmap centre is
        /// the origin, X grows to the right and Y grows upward. A single scale factor is used for
        /// both axes so circles stay round. The bitmap, graphics and pens are kept in fields so
        /// DisposeAndClose can release them.
        /// </summary>
        private void Plot2D(float[] X, float[] Y, PictureBox PlottingPB, int iPlotWidthAndHeight, int iPonitWidthAndHeight,
                            float fCompassOffset_X_Incoming, float fCompassOffset_Y_Incoming, float fRadiusLSfitCircle_Incoming,
                            bool bEncircleOutliers, 
                            float f_x0_CoverageCircle_Incoming, float f_y0_CoverageCircle_Incoming, float fRadiusCoverageCircle_Incoming, bool bPlotCoverageCircle
                            )
        {

            this.PlotBitmap = new System.Drawing.Bitmap(iPlotWidthAndHeight, iPlotWidthAndHeight);
            this.graphics = System.Drawing.Graphics.FromImage(this.PlotBitmap);


            //Right now not much different in the graph plot itself between Sensor and Excavator GPS coordinates
            this.penMeasurements = new System.Drawing.Pen(mainMenuForm.graphicParameters.FormTrackingLabelForeColor, 1);
            // Measured points and axes use the form's label colour. The fitted circle is red, the
            // coverage circle cyan, and the outlier boxes yellow with a 2-pixel line.
            this.penSecondaryMeasurements = new System.Drawing.Pen(Color.LightGreen, 1);
            this.penLSfitCircle = new System.Drawing.Pen(Color.Red, 1);
            this.penCoverageCircle = new System.Drawing.Pen(Color.Cyan, 1);
            this.penEncircleOutliers = new System.Drawing.Pen(Color.Yellow, 2);



            int X1 = 0, Y1 = 0;


            int i_zero = 0;


            // Used to draw circle 
            int iCircleX1 = 0, iCircleY1 = 0;
            int iCircleX2 = 0, iCircleY2 = 0;
            //

            // Used to draw circle with sensor values
            int iCircleX1_sensor = 0, iCircleY1_sensor = 0;
            int iCircleX2_sensor = 0, iCircleY2_sensor = 0;
            //

            int iNumberOfPoints = 0;


            // Pixel coordinate of the origin on both axes: 200 for the 400-pixel plot used by both
            // callers.
            i_zero = iPlotWidthAndHeight / 2;

            float fXMaxAbsValue = 0f;
            float fYMaxAbsValue = 0f;

            float fXMaxValue = 0f;
            float fYMaxValue = 0f;

            float fXMinValue = 0f;
            float fYMinValue = 0f;


            try
            {
                // With null or empty input nothing is drawn and the picture box gets no image.
                // Only bDEBUG reports this case.
                if (X != null && X.Length > 0 && Y != null && Y.Length > 0)
                {
                    // In verify mode the fitted circle is drawn around the origin rather than
                    // around the fitted centre. In the store modes the offsets pass through
                    // unchanged, so the circle is drawn at the fitted centre.
                    if (ClassCreatedBy == enumClassCreatedBy.Constructor1_VerifyCompassCalibration)
                    {
                        // Dont show offsets as if they are already added or missed since just computed. Offsets in display
                        fCompassOffset_X_Incoming = 0f;
                        fCompassOffset_Y_Incoming = 0f;
                    }



                    #region Determine no of points
                    // The shorter of the two lengths is used so that indexing stays inside both
                    // arrays. For example, 120 X values and 118 Y values give 118 points.
                    if (X.Length > 0 && Y.Length > 0)
                    {
                        if (X.Length == Y.Length)
                        {
                            iNumberOfPoints = X.Length;
                        }
                        else if (X.Length > Y.Length)
                        {
                            iNumberOfPoints = Y.Length;
                        }
                        else if (X.Length < Y.Length)
                        {
                            iNumberOfPoints = X.Length;
                        }
                    }
                    #endregion Determine no of points





                    #region Draw X and Y axis

                    // Draw axes
                    this.graphics.DrawLine(this.penMeasurements, 0, i_zero, iPlotWidthAndHeight, i_zero);          // ---
                    this.graphics.DrawLine(this.penMeasurements, i_zero, 0, i_zero, iPlotWidthAndHeight);          // |

                    if (bDEBUG)
                    {
                        if (X != null && Y != null)
                        {
                            Console.WriteLine("Plot2D() iNumberOfPoints = " + iNumberOfPoints);

                            Console.WriteLine("Plot2D() X.Length = " + X.Length);

                            Console.WriteLine("Plot2D() Y.Length = " + Y.Length);
                        }
                        else
                        {
                            Console.WriteLine("Plot2D() X OR Y == null ");
                        }
                    }
                    #endregion Draw X and Y axis



                    #region Find min and max values 
                    // Include all x and y values in search
                    fXMaxValue = X[0];
                    // The extremes are seeded with the first element even when it is zero. The
                    // loop then skips values that are exactly zero, so zeros never widen the
                    // range.
                    fXMinValue = X[0];
                    fYMaxValue = Y[0];
                    fYMinValue = Y[0];

                    for (int iStep = 0; iStep < iNumberOfPoints; iStep++)
                    {
                        if (X[iStep] > fXMaxValue && X[iStep] != 0f)
                            fXMaxValue = X[iStep];

                        if (Y[iStep] > fYMaxValue && Y[iStep] != 0f)
                            fYMaxValue = Y[iStep];


                        if (X[iStep] < fXMinValue && X[iStep] != 0f)
                            fXMinValue = X[iStep];

                        if (Y[iStep] < fYMinValue && Y[iStep] != 0f)
                            fYMinValue = Y[iStep];
                    }

                    // Find abs max value
                    fXMaxAbsValue = Math.Max(fXMaxValue, fYMaxValue);
                    // This line keeps the larger magnitude of the two minima as a negative number,
                    // and the next line takes the largest magnitude overall. Example: X in [−30,
                    // 40] and Y in [−50, 20] give 40 here, then −50, then 50 as the common extent.
                    fYMaxAbsValue = Math.Max(Math.Abs(fXMinValue), Math.Abs(fYMinValue)) * -1f;

                    fXMaxAbsValue = Math.Max(Math.Abs(fXMaxAbsValue), Math.Abs(fYMaxAbsValue));
                    #endregion  Find min and max values 





                    #region Draw measured points
                    /*  The idea here is to put a rectangle on the plot with dimensions depending on the 
                     *  calculated values and the distance. This method is used 
                     *  to get some feeling for which zone you are currently in 
                     * 
                     * I */
                    int Xt1 = 0, Yt1 = 0, Wt1 = 0, Ht1 = 0;
                    float fScaleFactor = 1f;

                    // Scale all stuff on form depending on Height and Width
                    float fScaleOverFitScreenFactor = 1.1f;

                    // Maps the largest magnitude to i_zero/1.1 pixels, leaving a 10% margin.
                    // Example: an extent of 50 gives a scale of 200/55 ≈ 3.64, so 50 lands about
                    // 182 pixels from the centre. If every value is zero, the extent is 0 and the
                    // scale becomes infinity; 0·∞ is NaN, the checked cast below throws
                    // OverflowException, and nothing is shown.
                    fScaleFactor = i_zero / (fXMaxAbsValue * fScaleOverFitScreenFactor);

                    int iNumberOfPointsBelowZero = 0;

                    for (int iPoint = 0; iPoint < iNumberOfPoints; iPoint++)
                    {
                        // This branch is taken when a point would lie more than i_zero pixels
                        // below the centre. There the top edge is shifted by plus half the point
                        // size instead of minus half.
                        if (i_zero + (Y[iPoint] * fScaleFactor) < 0)
                        {
                            Xt1 = i_zero + checked((int)(X[iPoint] * fScaleFactor)) - (iPonitWidthAndHeight / 2);
                            Yt1 = i_zero - checked((int)(Y[iPoint] * fScaleFactor)) + (iPonitWidthAndHeight / 2);
                            Wt1 = iPonitWidthAndHeight;
                            Ht1 = iPonitWidthAndHeight;
                        }
                        else
                        {
                            // Correct value given that OK
                            Xt1 = i_zero + checked((int)(X[iPoint] * fScaleFactor)) - (iPonitWidthAndHeight / 2);
                            // Screen Y is flipped so that positive readings go up, and the casts
                            // truncate toward zero. Example with scale 3.64 and 2-pixel points: X
                            // = 40 gives 200 + 145 − 1 = 344, and Y = −50 gives 200 − (−181) − 1 =
                            // 380. Checked casts turn out-of-range or NaN results into
                            // OverflowException.
                            Yt1 = i_zero - checked((int)(Y[iPoint] * fScaleFactor)) - (iPonitWidthAndHeight / 2);
                            Wt1 = iPonitWidthAndHeight;
                            Ht1 = iPonitWidthAndHeight;
                        }

                        this.graphics.DrawRectangle(this.penMeasurements, Xt1, Yt1, Wt1, Ht1);


                        // Incremented once per drawn point, so it ends equal to iNumberOfPoints.
                        // It is used only by the debug print.
                        iNumberOfPointsBelowZero++;
                    }


                    // Draw another interior rectangle if necessary because it will otherwise overlap if exactly at [0,0] etc
                    int Xt1interior = 10, Yt1interior = 360, Wt1interior = iPonitWidthAndHeight, Ht1interior = iPonitWidthAndHeight;
                    // The legend sample squares sit at fixed pixel positions (10,360) and
                    // (10,384). These do not scale with iPlotWidthAndHeight, so they fit only a
                    // plot of about this size.
                    this.graphics.DrawRectangle(this.penMeasurements, Xt1interior, Yt1interior, Wt1interior, Ht1interior);
                    //

                    // Draw another interior rectangle if necessary because it will otherwise overlap if exactly at [0,0] etc
                    int Xt1interiorCircle = 10, Yt1interiorCircle = 360 + 24, Wt1interiorCircle = iPonitWidthAndHeight, Ht1interiorCircle = iPonitWidthAndHeight;
                    this.graphics.DrawRectangle(this.penLSfitCircle, Xt1interiorCircle, Yt1interiorCircle, Wt1interiorCircle, Ht1interiorCircle);
                    //





                    // Draw plot legend 
                    graphics.DrawString(mainMenuForm.allTextStrings.Sensor_Measurements, FontClass.GetZalriViaFont(System.Drawing.FontFamily.GenericSansSerif, 12f, System.Drawing.FontStyle.Regular), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Xt1interior + 10, Yt1interior - 10);
                    // Each legend label starts 10 pixels right of its sample square. A new font
                    // and brush are built for every call.
                    graphics.DrawString(mainMenuForm.allTextStrings.Sensor_ReferenceCircle, FontClass.GetZalriViaFont(System.Drawing.FontFamily.GenericSansSerif, 12f, System.Drawing.FontStyle.Regular), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Xt1interior + 10, Yt1interior + 14);




                    // Encircle outliers to see whats going on
                    if (bEncircleOutliers)
                    {
                        // Encironment of points determined to be outliers
                        int iEncirciledPointWidthAndHeight = 20;
                        // Loops over the X outlier array and reads the Y outlier array at the same
                        // index. This relies on both arrays being appended together in
                        // RunNLLSQCompassCalibration. Each outlier gets a 20-pixel yellow square,
                        // using the same below-centre rule as the points.
                        for (int i_OutlierIndex = 0; i_OutlierIndex < this.f_X_OutliersRemoved.Length; i_OutlierIndex++)
                        {
                            if (i_zero + (this.f_Y_OutliersRemoved[i_OutlierIndex] * fScaleFactor) < 0)
                            {
                                X1 = i_zero + checked((int)(f_X_OutliersRemoved[i_OutlierIndex] * fScaleFactor)) - (iEncirciledPointWidthAndHeight / 2);
                                Y1 = i_zero - checked((int)(f_Y_OutliersRemoved[i_OutlierIndex] * fScaleFactor)) + (iEncirciledPointWidthAndHeight / 2);
                                Wt1 = iEncirciledPointWidthAndHeight;
                                Ht1 = iEncirciledPointWidthAndHeight;
                            }
                            else
                            {
                                // Correct value given that OK
                                X1 = i_zero + checked((int)(f_X_OutliersRemoved[i_OutlierIndex] * fScaleFactor)) - (iEncirciledPointWidthAndHeight / 2);
                                Y1 = i_zero - checked((int)(f_Y_OutliersRemoved[i_OutlierIndex] * fScaleFactor)) - (iEncirciledPointWidthAndHeight / 2);
                                Wt1 = iEncirciledPointWidthAndHeight;
                                Ht1 = iEncirciledPointWidthAndHeight;
                            }

                            this.graphics.DrawRectangle(this.penEncircleOutliers, X1, Y1, Wt1, Ht1);
                        }
                    }
                    #endregion Draw measured points



                    #region Draw circle with rectangles to visualize LS fit results
                    // Each circle is drawn from 126 sample slots. The first loop fills the angles:
                    // slot k holds k·0.05 radians, running from 0.05 to 6.25, just short of a full
                    // turn. The second loop turns each angle into centre + radius·sin for X and
                    // centre + radius·cos for Y. Slot 0 is skipped by both loops and afterwards
                    // copied from slot 1.
                    float[] fSin_t = new float[126];
                    float[] fCos_t = new float[126];
                    float[] fSin_s = new float[126];
                    float[] fCos_s = new float[126];

                    int iFunktion = 0;
                    // The coverage arrays are filled only when bPlotCoverageCircle is true.
                    // Otherwise they stay all zero and are never read.
                    for (iFunktion = 1; iFunktion < 126; iFunktion++)
                    {
                        if (bPlotCoverageCircle)
                        {
                            fSin_t[iFunktion] = fSin_t[iFunktion - 1] + 0.05f;
                            fCos_t[iFunktion] = fCos_t[iFunktion - 1] + 0.05f;
                        }

                        fSin_s[iFunktion] = fSin_s[iFunktion - 1] + 0.05f;
                        fCos_s[iFunktion] = fCos_s[iFunktion - 1] + 0.05f;
                    }

                    for (iFunktion = 1; iFunktion < 126; iFunktion++)
                    {
                        if (bPlotCoverageCircle)
                        {
                            fSin_t[iFunktion] = f_x0_CoverageCircle_Incoming + fRadiusCoverageCircle_Incoming * (float)Math.Sin(fSin_t[iFunktion]);
                            fCos_t[iFunktion] = f_y0_CoverageCircle_Incoming + fRadiusCoverageCircle_Incoming * (float)Math.Cos(fCos_t[iFunktion]);
                        }

                        // Example with centre (0,0) and radius 30: slot 1 at 0.05 radians gives x
                        // ≈ 1.5 and y ≈ 29.96, just right of the circle's top. Because X uses sin
                        // and Y uses cos, the samples run clockwise on screen.
                        fSin_s[iFunktion] = fCompassOffset_X_Incoming + fRadiusLSfitCircle_Incoming * (float)Math.Sin(fSin_s[iFunktion]);
                        fCos_s[iFunktion] = fCompassOffset_Y_Incoming + fRadiusLSfitCircle_Incoming * (float)Math.Cos(fCos_s[iFunktion]);
                    }

                    if (bPlotCoverageCircle)
                    {
                        fSin_t[0] = fSin_t[1];
                        fCos_t[0] = fCos_t[1];
                    }

                    // Slot 0 still holds angle 0 rather than a position, so it is copied from slot
                    // 1. That square is drawn twice, and the circle shows 125 distinct positions.
                    fSin_s[0] = fSin_s[1];
                    fCos_s[0] = fCos_s[1];




                    // Every circle sample is drawn as a point-sized square, using the same
                    // below-centre rule as the measured points. These casts are not range-checked,
                    // unlike the checked casts used for the readings.
                    for (int i_t = 0; i_t < 126; i_t++)
                    {
                        if (bPlotCoverageCircle)
                        {
                            #region Get CoverageCircle coords
                            if (i_zero + (fCos_t[i_t] * fScaleFactor) < 0)
                            {
                                iCircleX1 = i_zero + (int)(fSin_t[i_t] * fScaleFactor) - (iPonitWidthAndHeight / 2);
                                iCircleY1 = i_zero - (int)(fCos_t[i_t] * fScaleFactor) + (iPonitWidthAndHeight / 2);
                                iCircleX2 = iPonitWidthAndHeight;
                                iCircleY2 = iPonitWidthAndHeight;
                            }
                            else
                            {
                                iCircleX1 = i_zero + (int)(fSin_t[i_t] * fScaleFactor) - (iPonitWidthAndHeight / 2);
                                iCircleY1 = i_zero - (int)(fCos_t[i_t] * fScaleFactor) - (iPonitWidthAndHeight / 2);
                                iCircleX2 = iPonitWidthAndHeight;
                                iCircleY2 = iPonitWidthAndHeight;
                            }

                            this.graphics.DrawRectangle(this.penCoverageCircle, iCircleX1, iCircleY1, iCircleX2, iCircleY2);
                            #endregion Get CoverageCircle coords
                        }

                        #region Get LSfitCircle coords
                        if (i_zero + (fCos_s[i_t] * fScaleFactor) < 0)
                        {
                            iCircleX1_sensor = i_zero + (int)(fSin_s[i_t] * fScaleFactor) - (iPonitWidthAndHeight / 2);
                            iCircleY1_sensor = i_zero - (int)(fCos_s[i_t] * fScaleFactor) + (iPonitWidthAndHeight / 2);
                            iCircleX2_sensor = iPonitWidthAndHeight;
                            iCircleY2_sensor = iPonitWidthAndHeight;
                        }
                        else
                        {
                            iCircleX1_sensor = i_zero + (int)(fSin_s[i_t] * fScaleFactor) - (iPonitWidthAndHeight / 2);
                            iCircleY1_sensor = i_zero - (int)(fCos_s[i_t] * fScaleFactor) - (iPonitWidthAndHeight / 2);
                            iCircleX2_sensor = iPonitWidthAndHeight;
                            iCircleY2_sensor = iPonitWidthAndHeight;
                        }

                        this.graphics.DrawRectangle(this.penLSfitCircle, iCircleX1_sensor, iCircleY1_sensor, iCircleX2_sensor, iCircleY2_sensor);
                        #endregion
                    }
                    #endregion Draw circle with rectangles to visualize LS fit results

                    // latestPB.Image is attached to Picturebox and it is shown/viewed only after passing the below statements for picturebox !!!
                    PlottingPB.Size = new System.Drawing.Size(iPlotWidthAndHeight, iPlotWidthAndHeight);
                    // The image is assigned only after all drawing has finished. An exception
                    // earlier in the method leaves the picture box without an image. The bitmap
                    // stays referenced by its field so DisposeAndClose can release it.
                    PlottingPB.Image = this.PlotBitmap;



                    if (bDEBUG)
                    {
                        #region Print results to console 
                        DEBUG_PrintResultsToConsole(iPlotWidthAndHeight, iNumberOfPointsBelowZero, bNLLSQCalibrationSuccessful, fCompassOffset_X_Incoming, fCompassOffset_Y_Incoming, fXsf, fYsf, fRadiusLSfitCircle_Incoming);
                        #endregion Print results to console
                    }
                }
                else
                {
                    if (bDEBUG)
                    {
                        Console.WriteLine("Plot2D(): No data to plot.");
                    }
                }

            }
            catch (System.OverflowException ee)
            {
                // Overflow from the checked casts ends the drawing. The partly drawn bitmap is
                // never attached to the picture box.
                ee.ToString();

                if (bDEBUG)
                {
                    Console.WriteLine("OverflowException in Plot2D()");
                }
            }
            catch (Exception ee)
            {
                ee.ToString();

                if (bDEBUG)
                {
                    Console.WriteLine("Exception in Plot2D()");
                    Console.WriteLine(ee.ToString());
                }
            }
        }

        /// <summary>
        /// Prints the scale factors, offsets, success flag and radius passed in. The plot size and
        /// point count are accepted but not printed.
        /// </summary>
        private void DEBUG_PrintResultsToConsole(int iPlotWidthAndHeight, int iNPoints, 
            bool bNLLSQCalibrationSuccessful_Incoming, float fCompassOffset_X_Incoming, float fCompassOffset_Y_Incoming, float fXsf_Incoming, float fYsf_Incoming, float fRadiusLSfitCircle_Incoming)
        {
            Console.WriteLine("ScaleFactor X = " + fXsf_Incoming);
            Console.WriteLine("ScaleFactor Y = " + fYsf_Incoming);
            Console.WriteLine("Offset X = " + fCompassOffset_X_Incoming);
            Console.WriteLine("Offset Y = " + fCompassOffset_Y_Incoming);

            if (bNLLSQCalibrationSuccessful_Incoming)
            {
                Console.WriteLine("NLLSQ succeded");
            }
            else
            {
                Console.WriteLine("NLLSQ failed");
            }

            Console.WriteLine("LS fit radius = " + fRadiusLSfitCircle_Incoming);
        }

        #endregion Plot2D and DEBUG_PrintResultsToConsole



        /********************************************
         * 
         *          Compass calibrations methods 
         *          NLLSQ and sample mean values used for converging starting values
         * 
         ********************************************/
        #region Compass calibration methods

        /* This method is similar to E_SampleMidpointRange_WithStdDev() */
        private bool RunNLLSQCompassCalibration(double[] daComp_X, double[] daComp_Y, 
                                                ref float fScaleFactor_X, ref float fScaleFactor_Y, 
                                                ref float fOffset_X, ref float fOffset_Y, ref float fRadiusLSfitCircle,
                                                ref float f_x0_CoverageCircle, ref float f_y0_CoverageCircle, ref float fRadiusCoverageCircle,
                                                ref float[] f_X_OutliersRemoved, ref float[] f_Y_OutliersRemoved,
                                                ref int iNumberOfOutlierPointsRemoved
            )
        {
            // The whole method is wrapped so that any exception returns false and the caller falls
            // back to min/max. Ref results set before the exception, such as the coverage circle
            // and the outlier arrays, keep their values.
            try
            {
                #region Compute starting values 
                // Unequal lengths return false before any ref value is touched.
                if (daComp_X.Length == daComp_Y.Length)
                {
                    double f_x_coverageCircle = 0.0, f_y_coverageCircle = 0.0, f_R_coverageCircle = 0.0;
                    double[] f_diffComp_XY = new double[daComp_X.Length];

                    for (int i_step = 0; i_step < daComp_X.Length; i_step++)
                    {
                        // The spread measure per point is half the difference of X and Y. Its
                        // standard deviation times 2.45 becomes the coverage radius. Example:
                        // differences of 10, 20 and 30 give a mean of 20, a population variance of
                        // (100 + 0 + 100)/3 ≈ 66.7, a standard deviation of ≈ 8.16 and a radius of
                        // ≈ 20.0.
                        f_diffComp_XY[i_step] = (daComp_X[i_step] - daComp_Y[i_step]) / 2;
                    }

                    double f_meanDiff_XY = SampleMean(f_diffComp_XY);


                    // Standard deviation
                    f_R_coverageCircle = Math.Sqrt((SampleVariance(f_meanDiff_XY, f_diffComp_XY))) * 2.45f;

                    // SampleMedian
                    f_x_coverageCircle = SampleMedian(daComp_X);
                    // Each axis's median is taken separately. The pair serves both as the
                    // coverage-circle centre and as the fit's starting point.
                    f_y_coverageCircle = SampleMedian(daComp_Y);

                    // Setting incoming values to feed back to calling Form
                    f_x0_CoverageCircle = (float)f_x_coverageCircle;
                    // Handed back to the form now, so the coverage values are available even when
                    // the fit below fails.
                    f_y0_CoverageCircle = (float)f_y_coverageCircle;
                    fRadiusCoverageCircle = (float)f_R_coverageCircle;
                    #endregion Compute starting values 




                    #region Exclude outliers 
                    // Define outlier zone is a circle with some radius, 
                    // start value of R is what I have 
                    int iOutlierCounter = 0;
                    double dDistanceToPoint = 0.0;
                    // The loop bound i shrinks along with the arrays. After a removal, both i_ix
                    // and i step back, so the element moved into the current slot is checked next.
                    // Example: with 5 points, removing index 2 leaves 4 points, i becomes 4, and
                    // i_ix returns to 1 and then 2, which now holds the former point 3.
                    for (int i = daComp_X.Length, i_ix = 0; i_ix < i; i_ix++)
                    {
                        // Pythagorean sats
                        dDistanceToPoint = Math.Sqrt((Math.Pow(daComp_X[i_ix] - f_x_coverageCircle, 2)) + (Math.Pow(daComp_Y[i_ix] - f_y_coverageCircle, 2)));

                        // The comparison is strict, so a point lying exactly on the coverage
                        // circle is kept. Distances are measured from the median centre, which is
                        // not updated as points are removed.
                        if (dDistanceToPoint > f_R_coverageCircle)
                        {
                            // Save previous values
                            f_X_OutliersRemoved = AddToFloatArray(f_X_OutliersRemoved, (float)daComp_X[i_ix]);
                            f_Y_OutliersRemoved = AddToFloatArray(f_Y_OutliersRemoved, (float)daComp_Y[i_ix]);

                            // Remove point from list 
                            daComp_X = RemoveFromDoubleArray(daComp_X, i_ix);
                            // Each removal builds new arrays and assigns them to the parameters,
                            // which hide the fields of the same name. The form's daComp_X and
                            // daComp_Y therefore still hold every reading afterwards.
                            daComp_Y = RemoveFromDoubleArray(daComp_Y, i_ix);

                            iOutlierCounter++;


                            // Dont miss the next value since I removed from list so just handled value with index i_ix has 
                            // been replaced by a new value. Subtract index for the same
                            i_ix--;
                            i--;
                        }
                    }
                    #endregion Exclude outliers





                    // NLLSQ calibration
                    bool bNLLSQ_HasConverged = NLLSQ_Circle.ComputeCircle(
                        daComp_X,                                           // Measured points already computed to minimum history points minus outliers
                        daComp_Y,                                           // Measured points already computed to minimum history points minus outliers
                        this.faComp_X,                                      // Measured points all
                        this.faComp_Y,                                      // Measured points all
                        new double[2] { f_x_coverageCircle, f_y_coverageCircle },      // Sample Median is better than sample Mean since the data has a geometric distribution
                        f_R_coverageCircle,
                        ref f_x_coverageCircle,                         // Computed value
                        ref f_y_coverageCircle,                         // Computed value
                        ref f_R_coverageCircle,                         // Computed value
                        100);


                    // Returns false if the fit does not converge. By this point the coverage
                    // values and outlier arrays have already been handed back, but offsets, scale
                    // factors, radius and outlier count are left unchanged.
                    if (!bNLLSQ_HasConverged)
                    {
                        return false;
                    }
                    else
                    {
                        // The fitted centre becomes the offsets and the fitted radius is kept. The
                        // scale factors are fixed at 1 because a circle, not an ellipse, is
                        // fitted.
                        fOffset_X = (float)f_x_coverageCircle;
                        fOffset_Y = (float)f_y_coverageCircle;
                        fRadiusLSfitCircle = (float)f_R_coverageCircle;

                        fScaleFactor_X = 1f;
                        fScaleFactor_Y = 1f;

                        iNumberOfOutlierPointsRemoved = iOutlierCounter;

                        // Any NaN among the eight outputs, including the coverage-circle values,
                        // returns false so the caller replaces offsets and scale factors with the
                        // min/max estimate. The NaN radius and coverage values stay in their
                        // fields.
                        if (float.IsNaN(fScaleFactor_X) || float.IsNaN(fScaleFactor_Y) || 
                            float.IsNaN(fOffset_X) || float.IsNaN(fOffset_Y) || float.IsNaN(fRadiusLSfitCircle) ||
                            float.IsNaN(f_x0_CoverageCircle) || float.IsNaN(f_y0_CoverageCircle) || float.IsNaN(fRadiusCoverageCircle))
                        {
                            if (bDEBUG_NLLSQ)
                            {
                                Console.WriteLine("\nComputeCompassCalibrationValues(): One or more ref values is NaN. NLLSQ failed. Returning 'false'.");
                            }

                            return false;
                        }

                        // Debug
                        if (bDEBUG_NLLSQ)
                        {
                            Console.WriteLine("\nComputeCompassCalibrationValues(): Successful, so returning 'true'");
                        }

                        return true;
                    }
                }
                else
                {
                    if (bDEBUG_NLLSQ)
                    {
                        Console.WriteLine("\nComputeCompassCalibrationValues(): Invalid input so returning false.");
                    }

                    return false;
                }
            }
            catch (Exception ee)
            {
                if (bDEBUG_NLLSQ)
                {
                    Console.WriteLine("\nComputeCompassCalibrationValues(): Exception.");
                    Console.WriteLine(ee.ToString());
                }

                ee.ToString();

                return false;
            }
        }



        #region SampleMean, SampleVariance, SampleMean and SampleVariance overload


        /// <summary>
        /// Sample mean
        /// </summary>
        /// <param name="X">Float values</param>
        /// <returns>The sample mean of passed values</returns>
        private float SampleMean(float[] X)
        {
            // Zeros are skipped as values not yet filled, and the sum is divided by the count of
            // non-zero entries. Example: [0, 2, 4] gives 6/2 = 3. A non-empty array of only zeros
            // divides 0 by 0 and returns NaN.
            float f_sum = 0f;

            int iValuesUsed = 0;

            for (int i_step = 0; i_step < X.Length; i_step++)
            {
                // Disregard values that have not been filled in properly yet
                if (X[i_step] != 0f)
                {
                    f_sum += X[i_step];
                    iValuesUsed++;
                }
            }


            if (X.Length > 0)
            {
                return f_sum / iValuesUsed;
            }
            else
            {
                return 0f;
            }
        }


        /// <summary>
        /// Sample variance
        /// </summary>
        /// <param name="Xi">Random variable</param>
        /// <returns>The variance of the random variable Xi</returns>
        private float SampleVariance(float fSampleMean, float[] X)
        {
            // Uses the same zero-skipping rule and divides by the count of non-zero entries,
            // giving a population variance around the given mean. Example: [0, 2, 4] with mean 3
            // gives ((2−3)² + (4−3)²)/2 = 1.
            float f_sum = 0f;
            int iValuesUsed = 0;

            for (int i_step = 0; i_step < X.Length; i_step++)
            {
                // Disregard values that have not been filled in properly yet
                if (X[i_step] != 0f)
                {
                    f_sum += (float)Math.Pow((X[i_step] - (double)fSampleMean), 2.0);
                    iValuesUsed++;
                }
            }

            if (X.Length > 0)
            {
                return f_sum / iValuesUsed;
            }
            else
            {
                return 0f;
            }
        }


        /// <summary>
        /// The double overload counts every entry, including zeros, and returns 0 for an empty
        /// array.
        /// </summary>
        private double SampleMean(double[] X)
        {
            double f_sum = 0f;


            for (int i_step = 0; i_step < X.Length; i_step++)
            {
                f_sum += X[i_step];
            }


            if (X.Length > 0)
            {
                return f_sum / X.Length;
            }
            else
            {
                return 0f;
            }
        }


        /// <summary>
        /// Sample variance
        /// </summary>
        /// <param name="Xi">Random variable</param>
        /// <returns>The variance of the random variable Xi</returns>
        private double SampleVariance(double fSampleMean, double[] X)
        {
            // Divides by N rather than N−1. Example: [1, 3] with mean 2 gives (1 + 1)/2 = 1. An
            // empty array returns 0.
            double dSum = 0f;

            for (int i_step = 0; i_step < X.Length; i_step++)
            {
                dSum += Math.Pow(X[i_step] - fSampleMean, 2.0);
            }

            if (X.Length > 0)
            {
                return dSum / X.Length;
            }
            else
            {
                return 0f;
            }
        }



        /// <summary>
        /// Works for any length of point buffer. Removal of CP-values must be handled by caller method
        /// </summary>
        /// <param name="fX_Incoming">Values to compute median from</param>
        /// <returns></returns>
        private double SampleMedian(double[] fX_Incoming)
        {
            // Works on a copy so that sorting never reorders the caller's readings.
            double[] fX_Temp = new double[fX_Incoming.Length];
            for (int j = 0; j < fX_Incoming.Length; j++)
            {
                fX_Temp[j] = fX_Incoming[j];
            }


            // Up to three values are handled without sorting. Two values are averaged, and three
            // return the entry at index 1 in the order given.
            if (fX_Temp.Length <= 3)
            {
                if (fX_Temp.Length == 0)
                {
                    return 0;
                }
                else if (fX_Temp.Length == 1)
                {
                    return fX_Temp[0];
                }
                else if (fX_Temp.Length == 2)
                {
                    return (fX_Temp[0] + fX_Temp[1]) / 2.0;
                }
                else if (fX_Temp.Length == 3)
                {
                    return fX_Temp[1];
                }
                else
                {
                    return 0;
                }
            }
            else
            {

                Array.Sort(fX_Temp);

                if (fX_Temp.Length % 2 == 0)
                {
                    // Even lengths average the two middle sorted values; for example, [1, 2, 3, 4]
                    // uses indices 1 and 2 and gives 2.5. Odd lengths take the middle index, so
                    // five values return index 2.
                    return ((fX_Temp[(fX_Temp.Length - 1) / 2] + fX_Temp[(fX_Temp.Length - 1) / 2 + 1]) / 2.0);
                }
                else
                {
                    return fX_Temp[(fX_Temp.Length / 2)];
                }
            }
        }
        #endregion SampleMean, SampleVariance, SampleMean and SampleVariance overload




        /// <summary>
        /// Add item to float array 
        /// </summary>
        /// <param name="fOldArray"></param>
        /// <param name="fNewItem"></param>
        /// <returns></returns>
        internal float[] AddToFloatArray(float[] fOldArray, float fNewItem)
        {
            // Returns a new array with the item appended and leaves the old array unchanged. Each
            // call copies the whole array.
            ArrayList OldArrayList = new System.Collections.ArrayList(fOldArray);
            OldArrayList.Add(fNewItem);
            return (float[])OldArrayList.ToArray(typeof(float));
        }




        /// <summary>
        /// Returns a new array without the element at the given index. An index outside the array
        /// makes RemoveAt throw ArgumentOutOfRangeException.
        /// </summary>
        private double[] RemoveFromDoubleArray(double[] dOldArray, int iRemoveAtIndex)
        {
            ArrayList OldArrayList = new System.Collections.ArrayList(dOldArray);
            OldArrayList.RemoveAt(iRemoveAtIndex);
            return (double[])OldArrayList.ToArray(typeof(double));
        }
        #endregion Compass calibration methods





        #region ButtonSettings, LabelSettings and events
        /// <summary>
        /// Places the buttons for the current mode. It runs from AddControlsAndCreateObjects and
        /// again from ViewResultsButton_Pressed. On the second run it reuses the existing close
        /// button and disposes the View results button, because CurrentlyDisplaying has changed by
        /// then.
        /// </summary>
        private void ButtonSettings()
        {
            // The manually built close button in verify mode uses this rectangle, and the View
            // results button in the store text view uses the next one.
            Rectangle rectangleCloseButton = new Rectangle(Location.X + mainMenuForm.ComputerScreenResolution.Height,
                                                           Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.OKButtonSize.Height - mainMenuForm.graphicParameters.OKButtonDistanceFromBottom,
                                                           mainMenuForm.graphicParameters.OKButtonSize.Width,
                                                           mainMenuForm.graphicParameters.OKButtonSize.Height);


            Rectangle rectangleViewReportButton = new Rectangle(Location.X + mainMenuForm.graphicParameters.OKButtonDistanceFromSide + 100,
                                                                Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.OKButtonSize.Height - mainMenuForm.graphicParameters.OKButtonDistanceFromBottom,
                                                                180,
                                                                mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle rectangleViewDetailsButton = new Rectangle(Location.X + 410,
                                                                Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.OKButtonSize.Height - mainMenuForm.graphicParameters.OKButtonDistanceFromBottom,
                                                                mainMenuForm.graphicParameters.SelectButtonWidth,
                                                                mainMenuForm.graphicParameters.SelectButtonHeight);


            if (this.ClassCreatedBy == enumClassCreatedBy.Constructor1_CalibrateCompass || this.ClassCreatedBy == enumClassCreatedBy.Constructor2_via_DiggingWarningsForm_CalibAll)
            {
                #region CloseButton
                // The close button is created only once, so a second call does not add another
                // button and another Pressed handler.
                if (this.CloseButton == null)
                {
                    this.CloseButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
                    this.CloseButton.Pressed += new EventHandler(CloseButton_Pressed);
                    this.CloseButton.BringToFront();
                }
                else
                {
                    this.CloseButton.Visible = true;
                    this.CloseButton.BringToFront();
                }
                #endregion CloseButton




                #region ViewReport, ViewDetails and Done button
                // The View results button exists only in the text view. In the plot view it is
                // hidden, sent behind, and disposed.
                if (this.CurrentlyDisplaying == enumCurrentlyDisplaying.CalibrationResultWithText)
                {
                    #region ViewResultsButton
                    // Created directly here for this class
                    this.ViewResultsButton = new PictureBoxButton(mainMenuForm, rectangleViewReportButton, mainMenuForm.graphicParameters.SelectButtonBackColor, mainMenuForm.graphicParameters.SelectButtonBackColorSelected, "View results", FontClass.Font_Regular_22f, mainMenuForm.graphicParameters.SelectButtonForeColor);

                    Controls.Add(this.ViewResultsButton);

                    this.ViewResultsButton.Anchor = mainMenuForm.graphicParameters.SelectButtonAnchorStylesGet;
                    this.ViewResultsButton.Enabled = mainMenuForm.graphicParameters.SelectButtonEnabled;
                    this.ViewResultsButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;

                    this.ViewResultsButton.Pressed += new EventHandler(ViewResultsButton_Pressed);
                    this.ViewResultsButton.BringToFront();
                    #endregion ViewResultsButton
                }
                else
                {// Reset visibility
                    if (this.ViewResultsButton != null)
                    {
                        this.ViewResultsButton.Visible = false;
                        this.ViewResultsButton.SendToBack();
                        this.ViewResultsButton.Dispose();
                    }
                }
                #endregion ViewReport, ViewDetails and Done button
            }
            else if (this.ClassCreatedBy == enumClassCreatedBy.Constructor1_VerifyCompassCalibration)
            {
                #region CloseButton
                // This button is just created "manually" (without a createor method in the GMC class 'buttonMet.' for buttons)
                this.CloseButton = new PictureBoxButton(mainMenuForm, rectangleCloseButton, mainMenuForm.graphicParameters.SelectButtonBackColor, mainMenuForm.graphicParameters.SelectButtonBackColorSelected, mainMenuForm.allTextStrings.Navigation_OK, FontClass.Font_Regular_22f, mainMenuForm.graphicParameters.SelectButtonForeColor);
                Controls.Add(this.CloseButton);
                this.CloseButton.Anchor = mainMenuForm.graphicParameters.SelectButtonAnchorStylesGet;
                this.CloseButton.Enabled = mainMenuForm.graphicParameters.SelectButtonEnabled;
                this.CloseButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
                this.CloseButton.Pressed += new EventHandler(CloseButton_Pressed);
                this.CloseButton.BringToFront();
                #endregion CloseButton


                #region Details button
                // The details button comes from the shared helper, and its handler,
                // DetailsButton_Pressed, is empty.
                this.DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
                this.DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
                #endregion Details button
            }
        }

        /// <summary>
        /// Draws the heading and message text directly on the base form's graphics rather than as
        /// label controls. A repaint therefore needs the clear to black first and the invalidate at
        /// the end.
        /// </summary>
        private void LabelSettings()
        {
            if (bRepaintingBackground)
            {
                Graphics_ZalriViaForm.Clear(Color.Black);
            }

            // Store modes show the machine line plus the success message in the text view, and
            // only the machine line in the plot view, where the plot covers the area below.
            if (ClassCreatedBy == enumClassCreatedBy.Constructor1_CalibrateCompass || ClassCreatedBy == enumClassCreatedBy.Constructor2_via_DiggingWarningsForm_CalibAll)
            {
                if (CurrentlyDisplaying == enumCurrentlyDisplaying.CalibrationResultWithText)
                {
                    #region dispay machine
                    switch (ClassCreatedBy)
                    {
                        case enumClassCreatedBy.Constructor1_CalibrateCompass:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


                            break;

                        case enumClassCreatedBy.Constructor1_VerifyCompassCalibration:

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;

                    }
                    #endregion display machine


                    // The success text is drawn at fixed position (20, 200). It appears whether
                    // the fit or the min/max fallback produced the values.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful,
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                  new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  20,
                                                                  200);
                }
                else if (CurrentlyDisplaying == enumCurrentlyDisplaying.CalibrationResultWithPlot)
                {
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                }
            }
            else if (ClassCreatedBy == enumClassCreatedBy.Constructor1_VerifyCompassCalibration)
            {
                #region dispay machine
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_VerifyCompassCalibration:
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        break;
                }
                #endregion display machine

                // The verify heading is drawn into a rectangle placed below the tracking label and
                // adjusted to the screen size, so long text wraps inside its width.
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_ResultCompassTest,
                              SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                              new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                              SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                     mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                                     mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                     100))
            );
            }


            // Without this line the current form is overwritten by the previous one (or even other forms as well!?)
            if (bRepaintingBackground)
            {
                PictureBox_ZalriViaForm.Invalidate();
            }
        }

        /// <summary>
        /// The next form is created and shown before this one disposes itself. The digging-warnings
        /// mode opens a DiggingWarningsForm with the result of the excavator settings check. Every
        /// other mode returns to the sensor entry form for the pitch/roll/compass sensor.
        /// </summary>
        private void CloseButton_Pressed(object sender, EventArgs e)
        {
            if (ClassCreatedBy == enumClassCreatedBy.Constructor2_via_DiggingWarningsForm_CalibAll)
            {
                TorlaLin.Forms.Digging.DiggingWarningsForm diggingWarningsForm = new TorlaLin.Forms.Digging.DiggingWarningsForm
                    (mainMenuForm,
                    mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm),
                    "");

                // Errors while showing the warnings form are ignored, so DisposeAndClose still
                // runs afterwards.
                try
                {
                    diggingWarningsForm.Visible = true;
                    diggingWarningsForm.Activate();
                }
                catch
                { }//Close by the designated close button


                DisposeAndClose();
            }
            else
            {

                TorlaLin.Forms.Sensor.EnterSensor.EnterSensorForm enterSensorForm = new TorlaLin.Forms.Sensor.EnterSensor.EnterSensorForm(mainMenuForm, enumTypeOfSensor.PitchRollCompassSensor);
                enterSensorForm.Visible = true;
                enterSensorForm.Activate();

                DisposeAndClose();
            }
        }

        private void ViewResultsButton_Pressed(object sender, EventArgs e)
        {
            // The mode is set first because both settings methods branch on it.
            // bRepaintingBackground makes LabelSettings clear the background and invalidate the
            // base picture box.
            this.CurrentlyDisplaying = enumCurrentlyDisplaying.CalibrationResultWithPlot;
            this.bRepaintingBackground = true;


            LabelSettings();
            ButtonSettings();

            #region Compass readings plot 

            // This runs once per form, since ButtonSettings has just disposed the View results
            // button. The picture box starts 80 pixels down so the machine line stays visible.
            PlottingPictureBox = new System.Windows.Forms.PictureBox();
            Controls.Add(PlottingPictureBox);
            PlottingPictureBox.Visible = true;
            PlottingPictureBox.Enabled = true;
            PlottingPictureBox.Location = new Point(0, 80);
            PlottingPictureBox.BackColor = System.Drawing.Color.AntiqueWhite;
            PlottingPictureBox.BringToFront();

            // Same plot arguments as in verify mode. Because a store mode is active, Plot2D does
            // not zero the offsets, so the red circle is drawn around the stored offsets. After a
            // fallback the radius is 0 and the circle shrinks to a point.
            Plot2D(this.faComp_X,
                   this.faComp_Y,
                   this.PlottingPictureBox,
                   400,
                   2,
                   fCompassOffset_X,
                   fCompassOffset_Y,           
                   fRadiusLSfitCircle,
                   false,
                   f_x0_CoverageCircle,
                   f_y0_CoverageCircle,
                   fRadiusCoverageCircle,
                   false);

            #endregion Compass readings plot 
        }

        /// <summary>
        /// Empty handler, so pressing the details button in verify mode has no effect.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
        }
        #endregion ButtonSettings and LabelSettings
        #endregion
    }
}
