using System;
using System.Collections;
using System.IO;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Mathematics;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.EnterSensor;
using TorlaLin.Forms.Digging;

namespace TorlaLin.Forms.Sensor
{
    /// <summary>
    /// Summary description for CompassCalibrationAndVerificationForm.
    /// </summary>
    public class CompassCalibrationAndPerformanceTestForm : ZalriViaForm
	{
	    /// <summary>
	    /// Initialization of parameters we cannot use in .Designer.cs.
	    /// </summary>
	    private bool bDEBUG = false;
	    private static bool bDEBUG_NLLSQ = false;
        private enum enumClassCreatedBy
        {
            Constructor1_VerifyCompassCalibration,
            Constructor1_CalibrateCompass,
            Constructor2_via_DiggingWarningsForm_CalibAll,
        }
        private enumClassCreatedBy ClassCreatedBy;
        private enum enumCurrentlyDisplaying
        {
            CalibrationResultWithText,
            CalibrationResultWithPlot,
        }
        private float[]     f_X_OutliersRemoved = new float[0], 
                            f_Y_OutliersRemoved = new float[0]; // only used by NLLSQ
	    /// <summary>
	    /// Initialization of controls and variables specific for this Form.
	    /// </summary>
	    #region InitializationOfControlsAndVariables
        private enumCurrentlyDisplaying CurrentlyDisplaying;
        private double[]   daComp_Z;
        private float      fCompassOffset_X, 
                            fCompassOffset_Y,
                            fRadiusLSfitCircle,
                            fXsf, 
                            fYsf;
	    private bool       bNLLSQCalibrationSuccessful;
        private double[] daComp_X;
        private double[]     daComp_Y;
        private float[]     faComp_X, 
                            faComp_Y, 
                            faComp_Z; // only used to fill in parameters for NLLSQ
	    private float       fX_MIN,
                            fX_MAX,
                            fY_MIN,
                            fY_MAX;
        private float       f_x0_CoverageCircle,
                            f_y0_CoverageCircle,
                            fRadiusCoverageCircle;
        private int         iNumberOfOutlierPointsRemoved;

        private TorlaLin.Controls.PictureBoxButton CloseButton;
	    private TorlaLin.Controls.PictureBoxButton ViewResultsButton;
	    private TorlaLin.Controls.PictureBoxButton DetailsButton;
	    private PictureBox PlottingPictureBox;
	    private bool bRepaintingBackground;

	    private bool bPitchRollCompassSensorNotAddedFromBeforeSoStoreWithAllParameters;
        private float fPitchOffset;
	    private float fRollOffset;
	    #endregion


		/// <summary>
		/// Variables specific for this Form.
        /// For the NLLSQ circular approximation in this form I implemented a way to store input, so you can choose
        /// to store data. Then you can move the data-storage to the folder with the Matlab files and run
        /// them to reproduce the fit.
		/// </summary>
		#region VariablesSpecificForThisForm
        private const string sNLLSQdata_FolderPath                      = "\\Hard Disk2\\NLLSQ";
        private const string sNLLSQdata_X_FilePath                      = "\\Hard Disk2\\NLLSQ\\X.txt";
        private const string sNLLSQdata_Y_FilePath                      = "\\Hard Disk2\\NLLSQ\\Y.txt";
        private const string sNLLSQdata_X0_FilePath                     = "\\Hard Disk2\\NLLSQ\\X0.txt";
        private const string sNLLSQdata_Y0_FilePath                     = "\\Hard Disk2\\NLLSQ\\Y0.txt";
        private const string sNLLSQdata_Radius_FilePath                 = "\\Hard Disk2\\NLLSQ\\Radius.txt";
        private const string sNLLSQdata_XoutliersRem_FilePath           = "\\Hard Disk2\\NLLSQ\\X_outliersRem.txt";
        private const string sNLLSQdata_YoutliersRem_FilePath           = "\\Hard Disk2\\NLLSQ\\Y_outliersRem.txt";
        private const string sNLLSQdata_OutlierPointsRemoved_FilePath   = "\\Hard Disk2\\NLLSQ\\OutlierPointsRemoved.txt";
        private const string sNLLSQdata_Success_FilePath                = "\\Hard Disk2\\NLLSQ\\NLLSQsuccess.txt";

	    private string sDiggingWindowToEnter;
		private Bitmap PlotBitmap;
		private Graphics graphics;
		private Pen penMeasurements, 
                    penSecondaryMeasurements,
                    penLSfitCircle,
                    penCoverageCircle,
                    penEncircleOutliers;
        private IContainer components;
        #endregion


        /// <summary>
        /// Constructors and LoadForm.
        /// </summary>
        #region ConstructorsAndLoadForm
        public CompassCalibrationAndPerformanceTestForm(bool bCalibrateAndSave,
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
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();

            if (bCalibrateAndSave)
            {
                ClassCreatedBy = enumClassCreatedBy.Constructor1_CalibrateCompass;
            }
            else
            {
                ClassCreatedBy = enumClassCreatedBy.Constructor1_VerifyCompassCalibration;
            }

            mainMenuForm = mainMenuFormIncoming;

	        this.fPitchOffset = fPitchOffset_Incoming;
	        this.fRollOffset = fRollOffset_Incoming;
	        this.bPitchRollCompassSensorNotAddedFromBeforeSoStoreWithAllParameters = bPitchRollCompassSensorNotAddedFromBeforeSoStoreWithAllParameters_Incoming;
	        this.daComp_X = daComp_X_Incoming;
	        this.daComp_Y = daComp_Y_Incoming;
	        this.daComp_Z = daComp_Z_Incoming;
	        this.faComp_X = faComp_X_Incoming;
	        this.faComp_Y = faComp_Y_Incoming;
            this.faComp_Z = new float[1]; // just used to fill in empty parameter for NLLSQ
	        this.fX_MIN = fX_MIN_Incoming;
	        this.fX_MAX = fX_MAX_Incoming;
	        this.fY_MIN = fY_MIN_Incoming;
	        this.fY_MAX = fY_MAX_Incoming;

            AddControlsAndCreateObjects();
        }

        public CompassCalibrationAndPerformanceTestForm(bool bCalibrateAndSave,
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
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            ClassCreatedBy = enumClassCreatedBy.Constructor2_via_DiggingWarningsForm_CalibAll;

            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            mainMenuForm = mainMenuFormIncoming;

	        this.fPitchOffset = fPitchOffset_Incoming;
	        this.fRollOffset = fRollOffset_Incoming;
	        this.bPitchRollCompassSensorNotAddedFromBeforeSoStoreWithAllParameters = true;
	        this.daComp_X = daComp_X_Incoming;
	        this.daComp_Y = daComp_Y_Incoming;
	        this.daComp_Z = daComp_Z_Incoming;
	        this.faComp_X = faComp_X_Incoming;
	        this.faComp_Y = faComp_Y_Incoming;
            this.faComp_Z = new float[1]; // just used to fill in empty parameter for NLLSQ
	        this.fX_MIN = fX_MIN_Incoming;
	        this.fX_MAX = fX_MAX_Incoming;
	        this.fY_MIN = fY_MIN_Incoming;
	        this.fY_MAX = fY_MAX_Incoming;

            AddControlsAndCreateObjects();
        }
        #endregion


	    /// <summary>
	    /// Creates all objects (labels, pictureboxes, buttons)
	    /// </summary>
	    /// <remarks></remarks>
	    public override void AddControlsAndCreateObjects()
	    {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                ComputeCompassCalibrationValuesAndSaveOrPlot();
            }
            catch (OutOfMemoryException ome)
            {
                Console.WriteLine("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                Console.WriteLine("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                // dispose all that is "heavy"
                this.PictureBox_ZalriViaForm.Dispose();
                if (CloseButton != null) CloseButton.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                ome.ToString();

                this.AddControlsAndCreateObjects();
            }
            catch (Exception ex)
            {
                if (bDEBUG)
                {
                    Console.WriteLine("\nCompassCalibrationAndVerificationForm.AddControlsAndCreateObjects(): Exception");
                    Console.WriteLine(ex.ToString());
                }

                ex.ToString();
            }
	    }


	    public override void DisposeAndClose()
	    {
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
	        if (CloseButton != null) CloseButton.Dispose();
	        if (ViewResultsButton != null) ViewResultsButton.Dispose();
	        if (DetailsButton != null) DetailsButton.Dispose();
            if (PlottingPictureBox != null) PlottingPictureBox.Dispose();

            if (this.PlotBitmap != null) PlotBitmap.Dispose();
            if (this.graphics != null) graphics.Dispose();
            if (this.penMeasurements != null) penMeasurements.Dispose();
            if (this.penSecondaryMeasurements != null) penSecondaryMeasurements.Dispose();
            if (this.penLSfitCircle != null) penLSfitCircle.Dispose();
            if (this.penCoverageCircle != null) penCoverageCircle.Dispose();
            if (this.penEncircleOutliers != null) penEncircleOutliers.Dispose();

            GC.Collect();
            GC.WaitForPendingFinalizers();

            UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary>
        /// Form methods.
        /// 
        /// ComputeCompassCalibrationValuesAndSaveOrPlot() is what calls the NLLSQ method, and alsoperforms min-max approach if NLLSQ fails. It can either save or plot.
        /// 
        /// </summary>
        #region FormMethods
        private void ComputeCompassCalibrationValuesAndSaveOrPlot()
        {
            //
            // compute
            //
            bNLLSQCalibrationSuccessful = RunNLLSQCompassCalibration(daComp_X, 
                                                                     daComp_Y, 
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

            if (bNLLSQCalibrationSuccessful == false)
            {
                if (fX_MAX == fX_MIN || fY_MAX == fY_MIN)
                {
                    fXsf = 1;
                    fYsf = 1;

                    fCompassOffset_X = 0;
                    fCompassOffset_Y = 0;
                }
                else
                {
                    fXsf = ( fY_MAX - fY_MIN ) / ( fX_MAX - fX_MIN );
                    fYsf = ( fX_MAX - fX_MIN ) / ( fY_MAX - fY_MIN );

                    if (fXsf < 1)
                    {
                        fXsf = 1;                       //ensure that scaling factor is equal to or greater than 1
                    }
                    if (fYsf < 1)
                    {
                        fYsf = 1;
                    }

                    fCompassOffset_X = ( ( fX_MAX - fX_MIN ) / 2 - fX_MAX )  * fXsf;              //calculate offset 
                    fCompassOffset_Y = ( ( fY_MAX - fY_MIN ) / 2 - fY_MAX )  * fYsf;
                }
            }

	        if (bDEBUG_NLLSQ)
	        {
	            if (bNLLSQCalibrationSuccessful)
	            {
                    Console.WriteLine("\nCompassCalibrationAndVerificationForm(): NLLSQ successful. Returning.");
	                Console.WriteLine("fCompassOffset_X = " + fCompassOffset_X);
	                Console.WriteLine("fCompassOffset_Y = " + fCompassOffset_Y);
	                Console.WriteLine("fXsf = " + fXsf);
	                Console.WriteLine("fYsf = " + fYsf);
                }
	            else if (bDEBUG_NLLSQ)
	            {
                    Console.WriteLine("\nCalibrateForm(): NLLSQ failed. Using traditional Min Max approach instead.");
	                Console.WriteLine("X_MAX = " + fX_MAX);
	                Console.WriteLine("X_MIN = " + fX_MIN);
	                Console.WriteLine("Y_MAX = " + fY_MAX);
	                Console.WriteLine("Y_MIN = " + fY_MIN);
	                Console.WriteLine("fCompassOffset_X = " + fCompassOffset_X);
	                Console.WriteLine("fCompassOffset_Y = " + fCompassOffset_Y);
	                Console.WriteLine("fXsf = " + fXsf);
	                Console.WriteLine("fYsf = " + fYsf);
	            }
	        }

	        //
	        // now save or plot result
	        //
	        if (ClassCreatedBy == enumClassCreatedBy.Constructor1_CalibrateCompass 
                || ClassCreatedBy == enumClassCreatedBy.Constructor2_via_DiggingWarningsForm_CalibAll)
	        {
	            if (bPitchRollCompassSensorNotAddedFromBeforeSoStoreWithAllParameters)
	            {
	                //
                    // save computed values to hard disk
                    //
	                ((MainMenu.MainMenuForm)mainMenuForm).ex.StorePitchRollCompassSensorValues(((MainMenu.MainMenuForm)mainMenuForm).ex.GetCurrentExcavatorName,
                                                                                                bPitchRollCompassSensorNotAddedFromBeforeSoStoreWithAllParameters,
                                                                                                fPitchOffset,
                                                                                                fRollOffset,
                                                                                                true,
                                                                                                fCompassOffset_X,
                                                                                                fCompassOffset_Y,
                                                                                                fXsf,
                                                                                                fYsf,
                                                                                                bPitchRollCompassSensorNotAddedFromBeforeSoStoreWithAllParameters,
                                                                                                ((MainMenu.MainMenuForm)mainMenuForm).ex.SensorDirectionNormal,
                                                                                                bPitchRollCompassSensorNotAddedFromBeforeSoStoreWithAllParameters);

	                // Because of the way the new compass algorithm works, there is one more steo left to do.
                    // You need to go to the new tilt-compensated filter algorithm and estimate the offset for given inclinations.
                    // the filter yaw value goes from [-180; 180]. When atan2-ing X and Y with zero offsets, the angle goes
                    // from [-180; 180] jumps a little more when compared to the filter yaw, that only goes from [-180; 180] because it has
                    // an offset. This is an offset whose value we need to estimate now. We estimate this through a statistical approach.
                    // We will find C in, Z = atan(Y,X) + C     where Z is the filter yaw and atan(Y,X) is the raw data heading after applying fOffset_X etc.
                    double dMeanFilterHeadingMinusRawDataAngle = 0;
                    ((MainMenu.MainMenuForm)mainMenuForm).ex.WriteOffsetCompass_NewWay(((MainMenu.MainMenuForm)mainMenuForm).ex.GetCurrentExcavatorName, MathLibrary.ReturnSensibleValueCompassZ(daComp_X_Incoming:   daComp_X, 
                                                                                                                                                                                            daComp_Y_Incoming:   daComp_Y, 
                                                                                                                                                                                            daComp_Z_Incoming:   daComp_Z, 
                                                                                                                                                                                            dMeanDiff_Incoming: ref dMeanFilterHeadingMinusRawDataAngle));
                    
                    // write UseCompass to true
                    ((MainMenu.MainMenuForm)mainMenuForm).ex.WriteUseCompass(((MainMenu.MainMenuForm)mainMenuForm).ex.GetCurrentExcavatorName, true);
	            }
	            else
	            {
	                //
	                // store the compass values only
	                //
	                ((MainMenu.MainMenuForm)mainMenuForm).ex.StorePitchRollCompassSensorValues(((MainMenu.MainMenuForm)mainMenuForm).ex.GetCurrentExcavatorName,
                                                                                                false,
                                                                                                0,
                                                                                                0,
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
            else if (ClassCreatedBy == enumClassCreatedBy.Constructor1_VerifyCompassCalibration)
	        {
	            //
	            // plot computed/saved values
	            //
	            PlottingPictureBox = new PictureBox();

	            this.Controls.Add(this.PlottingPictureBox);

	            PlottingPictureBox.Visible = true;
	            PlottingPictureBox.Enabled = true;
	            PlottingPictureBox.Location = new Point(0, 80);
	            PlottingPictureBox.BackColor = Color.AntiqueWhite;
	            PlottingPictureBox.BringToFront();

	            Plot2D(faComp_X, 
                       faComp_Y, 
                       PlottingPictureBox, 
                       400, // no. of x-pixels
                       2, 
                       fCompassOffset_X, 
                       fCompassOffset_Y, 
                       fRadiusLSfitCircle, 
                       false, // encircle outliers
                       f_x0_CoverageCircle,
                       f_y0_CoverageCircle,
                       fRadiusCoverageCircle,
                       false // plot coverage circle
                       );
	        }
        }
        #endregion


        /// <summary>
        /// DEBUG functions for NLLSQ and old compass calibration/heading/algorithm.
        /// </summary>
        #region DebugFunctions
        /// <summary>
        /// save all NLLSQ relevant data to disk so this can easily be run again in c# without any instruments.
        /// You will need to "import" it through MatlabTestbed.m thoug.
        /// </summary>
        private void DEBUG_SaveDataToHardDisk()
        {
            try
            {
                //
                // raw data xi
                //
                if (!Directory.Exists(sNLLSQdata_FolderPath)) 
                    Directory.CreateDirectory(sNLLSQdata_FolderPath);

                if (!File.Exists(sNLLSQdata_X_FilePath)) 
                    File.Create(sNLLSQdata_X_FilePath).Dispose();

                using (StreamWriter sw = File.CreateText(sNLLSQdata_X_FilePath))
                {
                    for (int j = 0; j < faComp_X.Length; j++)
                    {
                        sw.WriteLine(faComp_X[j]);
                    }
                    sw.Flush();
                }

                //
                // raw data yi
                //
                if (!File.Exists(sNLLSQdata_Y_FilePath)) File.Create(sNLLSQdata_Y_FilePath).Dispose();
                using (StreamWriter sw = File.CreateText(sNLLSQdata_Y_FilePath))
                {
                    for (int j = 0; j < faComp_Y.Length; j++)
                    {
                        sw.WriteLine(faComp_Y[j]);
                    }
                    sw.Flush();
                }

                //
                // x0
                //
                if (!File.Exists(sNLLSQdata_X0_FilePath)) 
                    File.Create(sNLLSQdata_X0_FilePath).Dispose();

                using (StreamWriter sw = File.CreateText(sNLLSQdata_X0_FilePath))
                {
                    sw.Write(fCompassOffset_X);
                    sw.Flush();
                }

                //
                // y0
                //
                if (!File.Exists(sNLLSQdata_Y0_FilePath)) 
                    File.Create(sNLLSQdata_Y0_FilePath).Dispose();

                using (StreamWriter sw = File.CreateText(sNLLSQdata_Y0_FilePath))
                {
                    sw.Write(fCompassOffset_Y);
                    sw.Flush();
                }

                //
                // radius
                //
                if (!File.Exists(sNLLSQdata_Radius_FilePath)) 
                    File.Create(sNLLSQdata_Radius_FilePath).Dispose();
                using (StreamWriter sw = File.CreateText(sNLLSQdata_Radius_FilePath))
                {
                    sw.Write(fRadiusLSfitCircle);
                    sw.Flush();
                }

                //
                // success
                //
                if (!File.Exists(sNLLSQdata_Success_FilePath)) File.Create(sNLLSQdata_Success_FilePath).Dispose();
                using (StreamWriter sw = File.CreateText(sNLLSQdata_Success_FilePath))
                { 
                    sw.Write(bNLLSQCalibrationSuccessful);
                    sw.Flush();
                } 

                //
                // outliers removed x-vector
                //
                if (!File.Exists(sNLLSQdata_XoutliersRem_FilePath))
                    File.Create(sNLLSQdata_XoutliersRem_FilePath).Dispose();

                using (StreamWriter sw = File.CreateText(sNLLSQdata_XoutliersRem_FilePath))
                {
                    for (int j = 0; j < f_X_OutliersRemoved.Length; j++)
                    {
                        sw.WriteLine(f_X_OutliersRemoved[j]);
                    }
                    sw.Flush();
                }
                
                //
                // outliers removed y-vector
                //
                if (!File.Exists(sNLLSQdata_YoutliersRem_FilePath))
                    File.Create(sNLLSQdata_YoutliersRem_FilePath).Dispose();

                using (StreamWriter sw = File.CreateText(sNLLSQdata_YoutliersRem_FilePath))
                {
                    for (int j = 0; j < f_Y_OutliersRemoved.Length; j++)
                    {
                        sw.WriteLine(f_Y_OutliersRemoved[j]);
                    }
                    sw.Flush();
                }


                //
                // no. of outliers points removed; equal to X_outliersRemoved.Length and Y_outliersRemoved.Length, but it's an int, not a vector
                //
                if (!File.Exists(sNLLSQdata_OutlierPointsRemoved_FilePath))
                    File.Create(sNLLSQdata_OutlierPointsRemoved_FilePath).Dispose();

                using (StreamWriter sw = File.CreateText(sNLLSQdata_OutlierPointsRemoved_FilePath))
                {
                    sw.Write(iNumberOfOutlierPointsRemoved);
                    sw.Flush();
                }
            }
            catch (Exception ex)
            {
                ex.ToString();

                if (bDEBUG)
                {
                    Console.WriteLine("\nPlotSensorDataForm.SavaDataToHard Disk(): Exception");
                    Console.WriteLine(ex.ToString());
                }
            }
        }
        /// <summary>
        /// Plot or print method(s)
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="PlottingPB"></param>
        /// <param name="iPlotWidthAndHeight"></param>
        /// <param name="iPonitWidthAndHeight"></param>
        /// <param name="fCompassOffset_X_Incoming"></param>
        /// <param name="fCompassOffset_Y_Incoming"></param>
        /// <param name="fRadiusLSfitCircle_Incoming"></param>
        /// <param name="bEncircleOutliers"></param>
        /// <param name="f_x0_CoverageCircle_Incoming"></param>
        /// <param name="f_y0_CoverageCircle_Incoming"></param>
        /// <param name="fRadiusCoverageCircle_Incoming"></param>
        /// <param name="bPlotCoverageCircle"></param>
        private void Plot2D(float[] X,
                            float[] Y,
                            PictureBox PlottingPB,
                            int iPlotWidthAndHeight,
                            int iPonitWidthAndHeight,
                            float fCompassOffset_X_Incoming,
                            float fCompassOffset_Y_Incoming,
                            float fRadiusLSfitCircle_Incoming,
                            bool bEncircleOutliers,
                            float f_x0_CoverageCircle_Incoming,
                            float f_y0_CoverageCircle_Incoming,
                            float fRadiusCoverageCircle_Incoming,
                            bool bPlotCoverageCircle)
        {
            PlotBitmap = new Bitmap(iPlotWidthAndHeight, iPlotWidthAndHeight);            //200 pixels
            graphics = Graphics.FromImage(PlotBitmap);
            penMeasurements = new Pen(mainMenuForm.graphicParameters.FormTrackingLabelForeColor);
            penSecondaryMeasurements = new Pen(Color.LightGreen);
            penLSfitCircle = new Pen(Color.Red);
            penCoverageCircle = new Pen(Color.Cyan);
            penEncircleOutliers = new Pen(Color.Yellow, 2);

            int iMeasurement_X_pixel, iMeasurement_Y_pixel;

            int iNumberOfPoints = 0;
            int iMiddle = 0;

            iMiddle = iPlotWidthAndHeight / 2;

            float fMax_x = 0, 
                  fMax_y = 0, 
                  fMin_x = 0, 
                  fMin_y = 0, 
                  fMax_total = 0;

            float fMin_total = 0;

            try
            {
                if (X != null && X.Length > 0 && Y != null && Y.Length > 0 )
                {
                    if (ClassCreatedBy == enumClassCreatedBy.Constructor1_VerifyCompassCalibration)
                    {
                        fCompassOffset_X_Incoming = 0;                  // offset = 0
                        fCompassOffset_Y_Incoming = 0;
                    }

                    if (X.Length > 0 && Y.Length > 0)
                    {
                        if (X.Length == Y.Length) iNumberOfPoints = X.Length;
                        else if (X.Length > Y.Length) iNumberOfPoints = Y.Length;
                        else if (X.Length < Y.Length) iNumberOfPoints = X.Length;
                    }

                    //
                    // draw X and Y axes
                    //
                    graphics.DrawLine(penMeasurements, new Point(0, iMiddle), new Point(iPlotWidthAndHeight, iMiddle));          // horizontal line
                    graphics.DrawLine(penMeasurements, new Point(iMiddle, 0), new Point(iMiddle, iPlotWidthAndHeight));          // vertical line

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

                    fMax_x = X[0];
                    fMin_x = X[0];
                    fMax_y = Y[0];
                    fMin_y = Y[0];

                    //
                    // find min and max
                    //
                    for (int i = 0; i < iNumberOfPoints; i++)
                    {
                        if (X[i] > fMax_x && X[i] != 0) fMax_x = X[i];
                        if (Y[i] > fMax_y && Y[i] != 0) fMax_y = Y[i];

                        if (X[i] < fMin_x && X[i] != 0) fMin_x = X[i];
                        if (Y[i] < fMin_y && Y[i] != 0) fMin_y = Y[i];
                    }

                    fMax_total = Math.Max(fMax_x, fMax_y);
                    fMin_total = Math.Max(Math.Abs(fMin_x), Math.Abs(fMin_y)) * -1;                 // take the maximum absolute value
                    fMax_total = Math.Max(Math.Abs(fMax_total), Math.Abs(fMin_total));              // then make it positive

                    float fScaleFactor = 1.0f;
                    float fSafety = 1.1f;       // 110% of expected measurements

                    fScaleFactor = iMiddle / (fMax_total * fSafety);          // x-values are half middle because only positive values. Scale factor = pixels / max value

                    //
                    // now plot
                    //
                    int iCounter = 0;
                    for (int i = 0; i < iNumberOfPoints; i++)
                    {
                        if (iMiddle + Y[i] * fScaleFactor < 0)
                        {
                            iMeasurement_X_pixel = iMiddle + checked((int)(X[i] * fScaleFactor)) - iPonitWidthAndHeight / 2;
                            iMeasurement_Y_pixel = iMiddle - checked((int)(Y[i] * fScaleFactor)) + iPonitWidthAndHeight / 2;
                        }
                        else
                        {
                            iMeasurement_X_pixel = iMiddle + checked((int)(X[i] * fScaleFactor)) - iPonitWidthAndHeight / 2;
                            iMeasurement_Y_pixel = iMiddle - checked((int)(Y[i] * fScaleFactor)) - iPonitWidthAndHeight / 2;
                        }

                        graphics.DrawRectangle(penMeasurements, 
                                               iMeasurement_X_pixel, 
                                               iMeasurement_Y_pixel, 
                                               iPonitWidthAndHeight, 
                                               iPonitWidthAndHeight);

                        iCounter++;
                    }


                    //
                    // legend
                    //
                    int iLegendX,
                        iLegendY;

                    iLegendX = 10;
                    iLegendY = 360;

                    graphics.DrawRectangle(penMeasurements, 
                                           iLegendX, 
                                           iLegendY, 
                                           iPonitWidthAndHeight, 
                                           iPonitWidthAndHeight);

                    graphics.DrawRectangle(penLSfitCircle,
                                           iLegendX, 
                                           iLegendY + 24, 
                                           iPonitWidthAndHeight, 
                                           iPonitWidthAndHeight);

                    graphics.DrawString(mainMenuForm.allTextStrings.Sensor_Measurements, 
                                        FontClass.GetZalriViaFont(FontFamily.GenericSansSerif, 12, FontStyle.Regular), 
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
                                        iLegendX + 10, 
                                        iLegendY - 10);

                    graphics.DrawString(mainMenuForm.allTextStrings.Sensor_ReferenceCircle, 
                                        FontClass.GetZalriViaFont(FontFamily.GenericSansSerif, 12, FontStyle.Regular), 
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
                                        iLegendX + 10,
                                        iLegendY + 14);

                    //
                    // encircle outliers
                    //
                    if (bEncircleOutliers)
                    {
                        int iEllipseWidthAndHeight = 20;

                        for (int i = 0; i < f_X_OutliersRemoved.Length; i++)
                        {
                            if (iMiddle + f_Y_OutliersRemoved[i] * fScaleFactor < 0)
                            {
                                iMeasurement_X_pixel = iMiddle + checked((int)(f_X_OutliersRemoved[i] * fScaleFactor)) - iEllipseWidthAndHeight / 2;
                                iMeasurement_Y_pixel = iMiddle - checked((int)(f_Y_OutliersRemoved[i] * fScaleFactor)) + iEllipseWidthAndHeight / 2;
                            }
                            else
                            {
                                iMeasurement_X_pixel = iMiddle + checked((int)(f_X_OutliersRemoved[i] * fScaleFactor)) - iEllipseWidthAndHeight / 2;
                                iMeasurement_Y_pixel = iMiddle - checked((int)(f_Y_OutliersRemoved[i] * fScaleFactor)) - iEllipseWidthAndHeight / 2;
                            }

                            graphics.DrawRectangle(penEncircleOutliers,
                                                   iMeasurement_X_pixel,
                                                   iMeasurement_Y_pixel,
                                                   iEllipseWidthAndHeight,
                                                   iEllipseWidthAndHeight);
                        }
                    }

                    //
                    // now perform same for circle
                    //
                    int    iNumberOfPointsInCircle = 126; // finer circle
                    float[] faCircleX = new float[iNumberOfPointsInCircle],
                            faCircleY = new float[iNumberOfPointsInCircle],
                            faCircleX_CoverageCircle = new float[iNumberOfPointsInCircle],
                            faCircleY_CoverageCircle = new float[iNumberOfPointsInCircle];

                    for (int i = 1; i < iNumberOfPointsInCircle; i++)
                    {
                        if (bPlotCoverageCircle)
                        {
                            faCircleX_CoverageCircle[i] = faCircleX_CoverageCircle[i - 1] + 0.05f;
                            faCircleY_CoverageCircle[i] = faCircleY_CoverageCircle[i - 1] + 0.05f;
                        }

                        faCircleX[i] = faCircleX[i - 1] + 0.05f;
                        faCircleY[i] = faCircleY[i - 1] + 0.05f;
                    }

                    for (int i = 1; i < iNumberOfPointsInCircle; i++)
                    {
                        if (bPlotCoverageCircle)
                        {
                            faCircleX_CoverageCircle[i] = fRadiusCoverageCircle_Incoming * (float)Math.Sin(faCircleX_CoverageCircle[i]) + f_x0_CoverageCircle_Incoming;
                            faCircleY_CoverageCircle[i] = fRadiusCoverageCircle_Incoming * (float)Math.Cos(faCircleY_CoverageCircle[i]) + f_y0_CoverageCircle_Incoming;
                        }

                        faCircleX[i] = fRadiusLSfitCircle_Incoming * (float)Math.Sin(faCircleX[i]) + fCompassOffset_X_Incoming;
                        faCircleY[i] = fRadiusLSfitCircle_Incoming * (float)Math.Cos(faCircleY[i]) + fCompassOffset_Y_Incoming;
                    }

                    if (bPlotCoverageCircle)
                    {
                        faCircleX_CoverageCircle[0] = faCircleX_CoverageCircle[1];
                        faCircleY_CoverageCircle[0] = faCircleY_CoverageCircle[1];
                    }

                    faCircleX[0] = faCircleX[1];
                    faCircleY[0] = faCircleY[1];

                    for (int i = 0; i < iNumberOfPointsInCircle; i++)
                    {
                        if (bPlotCoverageCircle)
                        {
                            if (iMiddle + faCircleY_CoverageCircle[i] * fScaleFactor < 0)
                            {
                                iMeasurement_X_pixel = iMiddle + (int)(faCircleX_CoverageCircle[i] * fScaleFactor) - iPonitWidthAndHeight / 2;
                                iMeasurement_Y_pixel = iMiddle - (int)(faCircleY_CoverageCircle[i] * fScaleFactor) + iPonitWidthAndHeight / 2;
                            }
                            else
                            {
                                iMeasurement_X_pixel = iMiddle + (int)(faCircleX_CoverageCircle[i] * fScaleFactor) - iPonitWidthAndHeight / 2;
                                iMeasurement_Y_pixel = iMiddle - (int)(faCircleY_CoverageCircle[i] * fScaleFactor) - iPonitWidthAndHeight / 2;
                            }

                            graphics.DrawRectangle(penCoverageCircle,
                                                   iMeasurement_X_pixel,
                                                   iMeasurement_Y_pixel,
                                                   iPonitWidthAndHeight,
                                                   iPonitWidthAndHeight);
                        }

                        if (iMiddle + faCircleY[i] * fScaleFactor < 0)
                        {
                            iMeasurement_X_pixel = iMiddle + (int)(faCircleX[i] * fScaleFactor) - iPonitWidthAndHeight / 2;
                            iMeasurement_Y_pixel = iMiddle - (int)(faCircleY[i] * fScaleFactor) + iPonitWidthAndHeight / 2;
                        }
                        else
                        {
                            iMeasurement_X_pixel = iMiddle + (int)(faCircleX[i] * fScaleFactor) - iPonitWidthAndHeight / 2;
                            iMeasurement_Y_pixel = iMiddle - (int)(faCircleY[i] * fScaleFactor) - iPonitWidthAndHeight / 2;
                        }

                        graphics.DrawRectangle(penLSfitCircle,
                                               iMeasurement_X_pixel,
                                               iMeasurement_Y_pixel,
                                               iPonitWidthAndHeight,
                                               iPonitWidthAndHeight);
                    }

                    PlottingPB.Size = new Size(iPlotWidthAndHeight, iPlotWidthAndHeight);   // to fit the above dimensions of the rectangle
                    PlottingPB.Image = PlotBitmap;

                    if (bDEBUG)
                    {
                        DEBUG_PrintResultsToConsole(iPlotWidthAndHeight,
                                                    iCounter,
                                                    bNLLSQCalibrationSuccessful,
                                                    fCompassOffset_X_Incoming,
                                                    fCompassOffset_Y_Incoming,
                                                    fXsf,
                                                    fYsf,
                                                    fRadiusLSfitCircle_Incoming);
                    }
	            }
                else if (bDEBUG)
                {
                    Console.WriteLine("Plot2D(): No data to plot.");
                }
            }
            catch (OverflowException eoe)
            {
                eoe.ToString();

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


        private void DEBUG_PrintResultsToConsole(int iPlotWidthAndHeight, 
                                                  int iNPoints, 
                                                  bool bNLLSQCalibrationSuccessful_Incoming,
                                                  float fCompassOffset_X_Incoming,
                                                  float fCompassOffset_Y_Incoming,
                                                  float fXsf_Incoming,
                                                  float fYsf_Incoming,
                                                  float fRadiusLSfitCircle_Incoming)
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
        #endregion


        /// <summary>
        /// NLLSQ calibration
        /// </summary>
        #region NLLSQ_Calibration
        private bool RunNLLSQCompassCalibration(double[] daComp_X,
                                                double[] daComp_Y,
                                                ref float fScaleFactor_X,
                                                ref float fScaleFactor_Y,
                                                ref float fOffset_X,
                                                ref float fOffset_Y,
                                                ref float fRadiusLSfitCircle,
                                                ref float f_x0_CoverageCircle,
                                                ref float f_y0_CoverageCircle,
                                                ref float fRadiusCoverageCircle,
                                                ref float[] f_X_OutliersRemoved,
                                                ref float[] f_Y_OutliersRemoved,
                                                ref int iNumberOfOutlierPointsRemoved)
        {
            try
            {
                if (daComp_X.Length == daComp_Y.Length)
                {
                    double dVar_X_minus_Y = 0, fMedian_X = 0, fMedian_Y = 0;
                    double[,] XYci_To_NLLSQ_input = new double[daComp_X.Length, 2];             // x centered

                    double[] X_minus_Y = new double[daComp_X.Length];
                    for (int i = 0; i < daComp_X.Length; i++)
                    {
                        X_minus_Y[i] = (daComp_X[i] - daComp_Y[i]) / 2;                     // I have a hunch x - y explains the coverage circle better than x/y (motivation: no need to divide by zero)
                    }

                    dVar_X_minus_Y = Math.Sqrt(SampleVariance(SampleMean(X_minus_Y), X_minus_Y)) * 2.45f;
                    fMedian_X = SampleMedian(daComp_X);
                    fMedian_Y = SampleMedian(daComp_Y);
                    f_x0_CoverageCircle = (float)fMedian_X;
                    f_y0_CoverageCircle = (float)fMedian_Y;
                    fRadiusCoverageCircle = (float)dVar_X_minus_Y;

                    //
                    // Now remove all outliers, which I here define as any value not inside the coverage circle
                    //
                    int iCounter = 0;
                    {
                        for (int k = 0, jMax = daComp_X.Length; k < jMax; k++)
                        {
                            if (Math.Sqrt(Math.Pow(daComp_X[k] - fMedian_X, 2) + Math.Pow(daComp_Y[k] - fMedian_Y, 2)) > dVar_X_minus_Y)
                            {
                                //
                                // increase size of outliers removed vector
                                //
                                f_X_OutliersRemoved = AddToFloatArray(f_X_OutliersRemoved, (float)daComp_X[k]);
                                f_Y_OutliersRemoved = AddToFloatArray(f_Y_OutliersRemoved, (float)daComp_Y[k]);

                                //
                                // now pop point in question
                                //
                                daComp_X = RemoveFromDoubleArray(daComp_X, k);
                                daComp_Y = RemoveFromDoubleArray(daComp_Y, k);
                                iCounter++;
                                jMax--;
                                k--;
                            }
                        }
                    }

                    //
                    // run NLLSQ
                    //
                    if (NLLSQ_Circle.ComputeCircle(daComp_X,
                                                   daComp_Y,
                                                   faComp_X,
                                                   faComp_Y,
                                                   new double[] // judicious start guess, better results
                                                   {
                                                        fMedian_X,
                                                        fMedian_Y
                                                   },
                                                   dVar_X_minus_Y,      // same, judicious start guess
                                                   ref fMedian_X,
                                                   ref fMedian_Y,
                                                   ref dVar_X_minus_Y,
                                                   100) == false)
                    {
                        return false;
                    }
                    else
                    {
                        //
                        // Not nescessary to do any more post-processing based on the centers and radius of the circle, just return the scaling factors and offsets that are nescessary.
                        // The offsets are equal to the centers of the circle
                        //
                        fOffset_X = (float)fMedian_X;
                        fOffset_Y = (float)fMedian_Y;
                        fRadiusLSfitCircle = (float)dVar_X_minus_Y;
                        //
                        // I am setting these to constant values with this code (I do know they should be one this way). However, it turns out that the code could not estimate the scaling factor
                        // when the data was scattered this way, so we are returning an NLLSQ_success = false in such cases. Worth discussing why we don't follow the matematecally correct approach.
                        //
                        fScaleFactor_X = 1.0f;
                        fScaleFactor_Y = 1.0f;
                        //
                        // Also return the number of outliers that were removed (iCounter) from daComp_X and daComp_Y, and f_X_OutliersOutliersRemoved and f_Y_OutliersRemoved.
                        // These were removed prior to calling NLLSQ since otherwise to outliers will throw off the coverage circle measurement (and the NLLSQ result if a start guess was not provided).
                        //
                        iNumberOfOutlierPointsRemoved = iCounter;
                    }

                    //
                    // Return true if all goes well
                    //
                    if (float.IsNaN(fScaleFactor_X)
                        || float.IsNaN(fScaleFactor_Y)
                        || float.IsNaN(fOffset_X)
                        || float.IsNaN(fOffset_Y)
                        || float.IsNaN(fRadiusLSfitCircle)
                        || float.IsNaN(f_x0_CoverageCircle)
                        || float.IsNaN(f_y0_CoverageCircle)
                        || float.IsNaN(fRadiusCoverageCircle))
                    {
                        if (bDEBUG_NLLSQ)
                        {
                            Console.WriteLine("\nComputeCompassCalibrationValues(): One or more ref values is NaN. NLLSQ failed. Returning 'false'.");
                        }

                        return false;
                    }
                    else
                    {
                        if (bDEBUG_NLLSQ)
                        {
                            Console.WriteLine("\nComputeCompassCalibrationValues(): Successful, so returning 'true'");
                        }

                        return true;
                    }
                }
                else
                {
                    //
                    // if you plug in wrong values, return false
                    //
                    if (bDEBUG_NLLSQ)
                    {
                        Console.WriteLine("\nComputeCompassCalibrationValues(): Invalid input so returning false.");
                    }

                    return false;
                }
            }
            catch (Exception e)
            {
                if (bDEBUG_NLLSQ)
                {
                    Console.WriteLine("\nComputeCompassCalibrationValues(): Exception.");
                    Console.WriteLine(e.ToString());
                }

                e.ToString();

                return false;
            }
        }

        #region statisticsMethods
        /// <summary>
        /// Statistical methods NLLSQ
        /// </summary>
        /// <param name="X"></param>
        /// <returns></returns>
        float SampleMean(float[] X)
        {
            float fMean = 0;
            int sampleSize = 0;
            for (int i = 0; i < X.Length; i++)
            {
                if (X[i] != 0)
                {
                    fMean += X[i];
                    sampleSize++;
                }
            }
            if (X.Length == 0)
                return 0;
            else
                return (fMean / sampleSize);
        }

        float SampleVariance(float fSampleMean, float[] X)
        {
            float fSumOfSquares = 0;
            int sampleSize = 0;
            for (int i = 0; i < X.Length; i++)
            {
                if (X[i] != 0)
                {
                    fSumOfSquares += (float)Math.Pow(((double)X[i] - fSampleMean), 2);
                    sampleSize++;
                }
            }
            if (X.Length == 0)
                return 0;
            else
                return (float)(fSumOfSquares / sampleSize);
        }

        double SampleMean(double[] X)
        {
            double dMean = 0;
            for (int i = 0; i < X.Length; i++)
            {
                dMean += X[i];
            }
            if (X.Length == 0)
                return 0;
            else
                return (dMean / X.Length);
        }

        double SampleVariance(double fSampleMean, double[] X)
        {
            double fSumOfSquares = 0;
            for (int i = 0; i < X.Length; i++)
            {
                fSumOfSquares += Math.Pow((X[i] - fSampleMean), 2);
            }
            if (X.Length == 0)
                return 0;
            else
                return (fSumOfSquares / X.Length);
        }

        double SampleMedian(double[] fX_Incoming)
        {
            //
            // you need one extra vector entry since you would have one if you did not erase all else
            //
            double[] fX = new double[fX_Incoming.Length];

            for (int i = 0; i < fX_Incoming.Length; i++)
            {
                fX[i] = fX_Incoming[i];
            }

            if (fX.Length <= 3)
            {
                if (fX.Length == 0)
                {
                    return 0;
                }
                else if (fX.Length == 1)
                {
                    return fX[0];
                }
                else if (fX.Length == 2)
                {
                    return ((fX[0] + fX[1]) / 2);
                }
                else if (fX.Length == 3)
                {
                    return fX[1];
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                Array.Sort(fX);

                if (fX.Length % 2 == 0)
                    return ((fX[(fX.Length - 1 - 1) / 2] + (fX[((fX.Length - 1 - 1) / 2) + 1])) / 2);
                else
                    return fX[fX.Length / 2];
            }
        }
        #endregion statisticsMethods

        /// <summary>
        /// simply a method to increment float arrays.
        /// </summary>
        /// <param name="fOldArray"></param>
        /// <returns></returns>
        public float[] AddToFloatArray(float[] fOldArray,
                                       float fNewItem)
        {
            float[] fTemp = new float[fOldArray.Length + 1];

            for (int i = 0; i < fOldArray.Length; i++)
            {
                fTemp[i] = fOldArray[i];
            }

            fTemp[fTemp.Length - 1] = fNewItem;

            return fTemp;
        }

        private double[] RemoveFromDoubleArray(double[] dOldArray,
                                               int iRemoveAtIndex)
        {
            //
            // I am removing one particular point and adjusting the array size to fit this
            //
            ArrayList temp = new ArrayList(dOldArray);
            temp.RemoveAt(iRemoveAtIndex);

            return (double[])temp.ToArray(typeof(double));
        }
        #endregion NLLSQ_Calibration


	    /// <summary>
	    /// Special object settings
        /// LabelSettings() simply puts text on the screen
	    /// </summary>
	    #region Control_Settings
        private void ButtonSettings()
        {   
            //
            // rectangles
            //
            Rectangle CloseButtonRect = new Rectangle(Location.X +
                                                      mainMenuForm.ComputerScreenResolution.Height,
                                                      Location.Y +
                                                      mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                                                      mainMenuForm.graphicParameters.OKButtonSize.Height -
                                                      mainMenuForm.graphicParameters.OKButtonDistanceFromBottom,
                                                      mainMenuForm.graphicParameters.OKButtonSize.Width,
                                                      mainMenuForm.graphicParameters.OKButtonSize.Height);

            Rectangle ViewResultsButtonRect = new Rectangle(Location.X +
                                                            mainMenuForm.graphicParameters.OKButtonDistanceFromSide +
                                                            100,
                                                            Location.Y +
                                                            mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                                                            mainMenuForm.graphicParameters.OKButtonSize.Height -
                                                            mainMenuForm.graphicParameters.OKButtonDistanceFromBottom,
                                                            180,
                                                            mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle DetailsButtonRect = new Rectangle(Location.X +
                                                        410,
                                                        Location.Y +
                                                        mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
                                                        mainMenuForm.graphicParameters.OKButtonSize.Height -
                                                        mainMenuForm.graphicParameters.OKButtonDistanceFromBottom,
                                                        mainMenuForm.graphicParameters.SelectButtonWidth,
                                                        mainMenuForm.graphicParameters.SelectButtonHeight);

            if (ClassCreatedBy == enumClassCreatedBy.Constructor1_CalibrateCompass 
                || ClassCreatedBy == enumClassCreatedBy.Constructor2_via_DiggingWarningsForm_CalibAll)
            {
                //
                // OK-button
                //
                if (CloseButton == null)
                {
          	        CloseButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
					CloseButton.Pressed += CloseButton_Pressed;
					CloseButton.BringToFront();
				}
				else
				{
					CloseButton.Visible = true;
					CloseButton.BringToFront();
				}

                if (this.CurrentlyDisplaying == enumCurrentlyDisplaying.CalibrationResultWithText)
                {
                    //
                    // ViewResults button
                    //
                    ViewResultsButton = new TorlaLin.Controls.PictureBoxButton(mainMenuForm,
                                                                                   ViewResultsButtonRect,
                                                                                   mainMenuForm.graphicParameters.SelectButtonBackColor,
                                                                                   mainMenuForm.graphicParameters.SelectButtonBackColorSelected,
                                                                                   "View results",
                                                                                   TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_22f, 
                                                                                   mainMenuForm.graphicParameters.SelectButtonForeColor);

                    this.Controls.Add(ViewResultsButton);

                    ViewResultsButton.Anchor = this.mainMenuForm.graphicParameters.SelectButtonAnchorStylesGet;
                    ViewResultsButton.Enabled = this.mainMenuForm.graphicParameters.SelectButtonEnabled;
                    ViewResultsButton.Visible = this.mainMenuForm.graphicParameters.SelectButtonVisible;
                    ViewResultsButton.Pressed += ViewResultsButton_Pressed;
                    ViewResultsButton.BringToFront();
                }
                else
                {
                    if (ViewResultsButton != null)
                    {
                        ViewResultsButton.Visible = false;
                        ViewResultsButton.SendToBack();
                        ViewResultsButton.Dispose();
                    }
                }
            }
            else if (ClassCreatedBy == enumClassCreatedBy.Constructor1_VerifyCompassCalibration)
            {
   	            //
	            // Close
				// 
				CloseButton = new TorlaLin.Controls.PictureBoxButton(mainMenuForm,
																		   CloseButtonRect,
																		   mainMenuForm.graphicParameters.SelectButtonBackColor,
																		   mainMenuForm.graphicParameters.SelectButtonBackColorSelected,
																		   mainMenuForm.allTextStrings.Navigation_OK,
                                                                           TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_22f, 
                                                                           mainMenuForm.graphicParameters.SelectButtonForeColor);

				this.Controls.Add(CloseButton);

				CloseButton.Anchor = this.mainMenuForm.graphicParameters.SelectButtonAnchorStylesGet;
				CloseButton.Enabled = this.mainMenuForm.graphicParameters.SelectButtonEnabled;
				CloseButton.Visible = this.mainMenuForm.graphicParameters.SelectButtonVisible;
	            CloseButton.Pressed += CloseButton_Pressed;
	            CloseButton.BringToFront();

	            //
	            // Details button
	            //
	            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);

	            DetailsButton.Pressed += DetailsButton_Pressed;
	        }
	    }

		private void LabelSettings()
		{
	        //
			// repainting or not
			//
			if (bRepaintingBackground)
			{
                this.Graphics_ZalriViaForm.Clear(Color.Black);
			}

            if (ClassCreatedBy == enumClassCreatedBy.Constructor1_CalibrateCompass 
                || ClassCreatedBy == enumClassCreatedBy.Constructor2_via_DiggingWarningsForm_CalibAll)
            {
                switch (CurrentlyDisplaying)
                {
                        case enumCurrentlyDisplaying.CalibrationResultWithText:
                            switch (ClassCreatedBy)
                            {
                                case enumClassCreatedBy.Constructor2_via_DiggingWarningsForm_CalibAll:
                                    // don't show mode
                                    break;
                                case enumClassCreatedBy.Constructor1_CalibrateCompass:
                                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                          SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                          new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                          this.Location.X +
                                                                          mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                          this.Location.Y +
                                                                          mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                    break;
                            }

                            // calibration successful label
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful,
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                  new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  20,
                                                                  200);

                            break;

                        case enumCurrentlyDisplaying.CalibrationResultWithPlot:
                            // mode label
                            this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X +
                                                                  mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y +
                                                                  mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


                            break;

                        default:
                            break;
                }
            }
            else if (ClassCreatedBy == enumClassCreatedBy.Constructor1_VerifyCompassCalibration)
            {
                //
                // mode label
                //
                this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                      new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                      this.Location.X +
                                                      mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                      this.Location.Y +
                                                      mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                //
                // result label
                //
                this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_ResultCompassTest,
                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                      new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                      SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                                             mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                                                                                                             mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
                                                                                                             mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                                                                                             mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                                             100)));
            }

			if (bRepaintingBackground)
				this.PictureBox_ZalriViaForm.Invalidate();
		}
		#endregion


        /// <summary>
        /// Button click events
        /// </summary>
        #region ButtonClickEvents
        private void CloseButton_Pressed(object sender, EventArgs e)
        {
            if (ClassCreatedBy == enumClassCreatedBy.Constructor2_via_DiggingWarningsForm_CalibAll)
            {
                DiggingWarningsForm DiggingWarningsFormToShow = new DiggingWarningsForm(mainMenuForm,
                                                                          ((MainMenu.MainMenuForm)mainMenuForm).ex.CheckExcavatorSettingsOKBeforeDigging((MainMenu.MainMenuForm)mainMenuForm),
                                                                          "");
                try
                {
                    DiggingWarningsFormToShow.Visible = true;
                    DiggingWarningsFormToShow.Activate();
                }
                catch{}

                DisposeAndClose();
                return;
            }
            else
            {
                EnterSensorForm entersensorform = new EnterSensorForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.PitchRollCompassSensor);

                entersensorform.Visible = true;
                entersensorform.Activate();
                DisposeAndClose();
            }
        }
        private void ViewResultsButton_Pressed(object sender, EventArgs e)
        {
            CurrentlyDisplaying = enumCurrentlyDisplaying.CalibrationResultWithPlot;

            //
            // remove old controls
            //
            bRepaintingBackground = true;

            LabelSettings();
            ButtonSettings();

            //
            // plot
            //
            PlottingPictureBox = new PictureBox();

            this.Controls.Add(this.PlottingPictureBox);

            PlottingPictureBox.Visible = true;
            PlottingPictureBox.Enabled = true;
            PlottingPictureBox.Location = new Point(0, 80);
            PlottingPictureBox.BackColor = Color.AntiqueWhite;
            PlottingPictureBox.BringToFront();

            Plot2D(faComp_X, 
                   faComp_Y, 
                   PlottingPictureBox, 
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
        }
        private void DetailsButton_Pressed(object sender, EventArgs e) { }
        #endregion


        /// <summary>
        /// Designer code. Do not edit manually!
        /// </summary>
        #region DesignerCode
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        #endregion
        #endregion
	}
}
