/*
 * Runs the result pages of a coordinate-check wizard. It compares surveyed reference-point
 * coordinates with the bucket-tip positions the machine measured at those points, shows per-point
 * reach, heading and X/Y/Z errors, and lets the user step antenna or boom offsets and see
 * re-estimated errors before they are saved. The constructor picks single- or dual-antenna pages
 * from the configured position system and calls AddControlsAndCreateObjects, which loads the
 * stored offsets, runs AnalyzeMeasurements and then draws the page through ListBoxSettings,
 * LabelSettings and ButtonSettings. AnalyzeMeasurements computes baseline error arrays on its
 * first run; once a button handler sets a re-estimate flag, it recomputes only the estimates from
 * the stepped _NewValue offsets and reuses the stored baselines. The Next and Back handlers derive
 * windowState from iNextButtonCounter, and SaveChangesToDisk writes the stepped values back when
 * bChangesHaveBeenMade is set.
 */
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.DirectX;
using ZalriVia;
using ZalriVia.Business.Kinematics;
using TorlaLin.DrawingClasses;
using TorlaLin.Controls;
using TorlaLin.Structs;

namespace TorlaLin.Forms.Verification.GPSCoordinateCheck
{
    /// <summary>
    /// Form that keeps all wizard state in fields. Per-point arrays are indexed by reference point
    /// 0 to iNumberOfRefPoints − 1 and are sized by AnalyzeMeasurements, so the drawing code
    /// expects that method to have run for the current mode. Each steppable offset exists as a
    /// _CurrentValue read from the machine configuration and a _NewValue that the user changes.
    /// Only the _NewValue side is written by SaveChangesToDisk.
    /// </summary>
    public class CompareCoordinatesForm : ZalriViaForm
    {
        /// <summary>
        /// Debug switches, all false here. They only gate Console output and never change a
        /// computed value. bDEBUG covers the constructor, the analysis, the bucket-tip rebuild, the
        /// NMEA replay and the save path.
        /// </summary>
        private bool bDEBUG = false;
        /// <summary>
        /// Enables the out-of-memory traces. Each of those prints also needs bOutOfMemoryException,
        /// so they appear only after the catch in ListBoxSettings has run once.
        /// </summary>
        private bool bDEBUG_OOM = false;
        /// <summary>
        /// Prints every pairwise circle-centre distance and the result of the slew-centre movement
        /// check in AnalyzeMeasurements.
        /// </summary>
        private bool bDEBUG_SCmovement = false;
        /// <summary>
        /// Lets the catch blocks of ListBoxSettings print the exception text they otherwise drop.
        /// </summary>
        private bool bDEBUG_Exceptions = false;
        /// <summary>
        /// Traces which page ListBoxSettings draws and the radius value drawn on the single-antenna
        /// offset page.
        /// </summary>
        private bool bDEBUG_ListBox = false;

        /// <summary>
        /// Limit on the horizontal length of the largest difference between any two per-measurement
        /// circle centres, in the same units as those coordinates. Example: a largest difference of
        /// (0.003, 0.004, 0.02) has a horizontal length of exactly 0.005, which is not greater than
        /// the limit, so no warning is raised.
        /// </summary>
        private const double dMaxAcceptableHorizontalMovementOfCircleCenter = 0.005;
        /// <summary>
        /// Set to true by AnalyzeMeasurements when the limit above is exceeded. Nothing in this
        /// class sets it back to false, so it keeps that value for the life of the form.
        /// </summary>
        private bool bWARNING_SlewCenterMovedWhileMeasuring = false;

        /// <summary>
        /// Receives the result of each configuration write in SaveChangesToDisk. Every write
        /// overwrites it, so after a save it holds only the outcome of the last write, and it is
        /// read only for debug output.
        /// </summary>
        private bool bCommandSuccessful;
        private PictureBoxButton ReCalcButton, UndoButton;
        /// <summary>
        /// Wizard pages. Single-antenna mode uses the four SingleAntenna pages, which LabelSettings
        /// numbers 1/5 to 4/5. Dual-antenna mode uses the three DualAntenna pages, numbered 1/4 to
        /// 3/4. EXIT_NotSet is the starting value before the constructor picks a mode.
        /// </summary>
        private enum enumWindowState { SingleAntenna_Page1_CoordinateError, SingleAntenna_Page2_AntOffsets, SingleAntenna_Page3_BoomOffset, SingleAntenna_Page4_NewEstimates, 
                                       DualAntenna_Page1_CoordinateError, DualAntenna_Page2_HeadingError, DualAntenna_Page3_Estimated, 
                                       QuitWithoutSavingChanges, EXIT_NotSet};
        /// <summary>
        /// Set by the constructor and then by the Next and Back handlers. If the position system is
        /// neither single nor dual GPS it stays EXIT_NotSet, and ListBoxSettings and LabelSettings
        /// then match no case and draw nothing.
        /// </summary>
        private enumWindowState windowState = enumWindowState.EXIT_NotSet;
        /// <summary>
        /// Each value box is a picture box with its own bitmap and graphics. All three parts are
        /// created together by InitializeCoordinateCalculator on the first visit to the page that
        /// shows the box, and later visits only redraw into them.
        /// </summary>
        private System.Windows.Forms.PictureBox PB_Ant2_PitchOffset; Bitmap Bitmap_Ant2_PitchOffset; Graphics Graphics_Ant2_PitchOffset;
        private System.Windows.Forms.PictureBox PB_Ant1_PitchOffset; Bitmap Bitmap_Ant1_PitchOffset; Graphics Graphics_Ant1_PitchOffset;
        private System.Windows.Forms.PictureBox PB_Ant1_RollOffset; Bitmap Bitmap_Ant1_RollOffset; Graphics Graphics_Ant1_RollOffset;
        private System.Windows.Forms.PictureBox PB_BoomOffset; Bitmap Bitmap_BoomOffset; Graphics Graphics_BoomOffset;
        /// <summary>
        /// Foreground brush and background colour for the value boxes. AddControlsAndCreateObjects
        /// takes them from the calculator text-box colours and makes a new brush on each call.
        /// </summary>
        private System.Drawing.Brush TextBrush; Color TextBackGroundColor;
        private PictureBoxButton BackButton, NextButton;
        /// <summary>
        /// Number of reference points, copied from the store. It sizes every per-point array in
        /// AnalyzeMeasurements and bounds every per-point loop, and the store's measurement array
        /// must hold at least this many entries.
        /// </summary>
        private int iNumberOfRefPoints = 0;
        private float fLengthGPSrod = 0f;
        /// <summary>
        /// Slew-centre radius, where −1 means none was taken. It is replaced only when the store
        /// asks for radius estimation without reusing a previous NMEA log. The −1 is still drawn as
        /// it stands on the antenna-offset page, and it fails the radius test in the re-estimate.
        /// </summary>
        private float fEstimatedRadius = ( -1);
        private PictureBoxButton PlusButton, MinusButton;
        private bool bPreviousMeasurementsUsed = false;
        /// <summary>
        /// When true, page 1 of the single-antenna wizard adds the estimated and measured radius
        /// rows under the per-point errors.
        /// </summary>
        private bool bRadiusEstimated = false;
        /// <summary>
        /// Store shared with the previous and next forms of the wizard. The Back handler passes
        /// this same object on, so circle centres that AnalyzeMeasurements writes into it travel
        /// with it.
        /// </summary>
        private CoordCheck_TempStore coordCheck_TempStore;
        /// <summary>
        /// Kinematic model used to rebuild bucket-tip positions.
        /// CalculateBucketTipMeasurementOfRefPoints overwrites its start points and angles on every
        /// call, so its state reflects the last call only.
        /// </summary>
        private ZalriVia.DrawingClasses.UpdateExcavator updateExcavator;
        /// <summary>
        /// Selects which of the two single-antenna error sets page 1 shows. It starts equal to the
        /// store's radius-estimation choice and is flipped by the Recalculate button.
        /// </summary>
        private bool bResultsBasedOnEstimatedRadius = false;
        /// <summary>
        /// Slew centres found with the radius estimated and with the radius known. In
        /// single-antenna mode AnalyzeMeasurements takes one from the store or the first
        /// measurement and recomputes the other by replaying the NMEA log.
        /// </summary>
        private ZalriVia.Business.Kinematics.dVector3 dvSlewCenterBasedOnEstimatedRadius;
        private ZalriVia.Business.Kinematics.dVector3 dvSlewCenterBasedOnKnownRadius;
        /// <summary>
        /// Passed unchanged to the form that opens when Back leaves the wizard.
        /// </summary>
        private bool fromDigWarn;
        /// <summary>
        /// Surveyed reference coordinates, read once per point by index from the machine
        /// configuration in the baseline block of AnalyzeMeasurements.
        /// </summary>
        private ZalriVia.Business.Kinematics.dVector3 [] vaRefPoint;

        /// <summary>
        /// Vectors from the shifted slew centre to the measured bucket tip and to the reference
        /// point, one per point. Only dual-antenna mode fills them.
        /// </summary>
        private ZalriVia.Business.Kinematics.dVector3 [] vaSlewCenter_BucketTip, vaSlewCenter_RefPoint;
        /// <summary>
        /// Reference point minus measured bucket tip, per point, in dual-antenna mode. This is the
        /// baseline the dual re-estimate starts from each time.
        /// </summary>
        private ZalriVia.Business.Kinematics.dVector3 [] vaErrorXYZ;
        /// <summary>
        /// Copy of vaErrorXYZ that the dual re-estimate moves by the heading change. Dual page 3
        /// lists it.
        /// </summary>
        private ZalriVia.Business.Kinematics.dVector3 [] vaErrorXYZ_Estimated;
        /// <summary>
        /// Single-antenna error vectors, reference minus bucket tip: once with the current-radius
        /// slew centre, once with the estimated-radius centre, and once for tips rebuilt from the
        /// stepped offsets.
        /// </summary>
        private ZalriVia.Business.Kinematics.dVector3 [] vaErrorXYZ_SCwithCurrentRadius, vaErrorXYZ_SCwithEstimRadius, vaErrorXYZ_NewEstimates;
        /// <summary>
        /// The float arrays start empty and are replaced by AnalyzeMeasurements. Heading errors are
        /// in radians and reach errors in position units; the pages convert headings to degrees
        /// only when drawing.
        /// </summary>
        private float[] fHeadingError = new float[0];
        private float[] fHeadingError_Currently = new float[0];
        /// <summary>
        /// Per-point change in heading that the stepped aux-antenna lengthwise offset produces
        /// relative to the baseline, filled only on dual re-estimates.
        /// </summary>
        private float[] fCalcChangeInHeadingErrorDualAntenna = new float[0];
        private float[] fHorizontalReachError = new float[0];
        private float[] fHeadingError_SCwithCurrentRadius = new float[0];
        private float[] fHorReachError_SCwithCurrentRadius = new float[0];
        private float[] fHeadingError_SCwithEstimRadius = new float[0];
        private float[] fHorReachError_SCwithEstimRadius = new float[0];
        private float[] fHeadingError_NewEstimates = new float[0];
        private float[] fHorReachError_NewEstimates = new float[0];
        /// <summary>
        /// Per-point aux-antenna lengthwise offset that the code derives from that point's heading
        /// error; dual page 2 shows it next to the heading error.
        /// </summary>
        private float[] IdealAntenna2OffZ = new float[0];
        /// <summary>
        /// Horizontal distance from the shifted slew centre to the measured bucket tip. The dual
        /// re-estimate uses it as the radius of the circle on which it turns the error.
        /// </summary>
        private float[] fHorizontalDist_SlewCenter_BucketTip = new float[0];
        /// <summary>
        /// Main-to-aux antenna vector after pitch and roll rotation, once for the stepped offset
        /// and once for the offset read at start, which is kept as the baseline.
        /// </summary>
        private Microsoft.DirectX.Vector3 [] Ant1Ant2 = new Microsoft.DirectX.Vector3 [0];
        private Microsoft.DirectX.Vector3 [] Ant1Ant2_CurrentAnt2PitchOffset = new Microsoft.DirectX.Vector3 [0];
        /// <summary>
        /// One measurement per reference point, taken from the store.
        /// CalculateBucketTipMeasurementOfRefPoints writes compass angles back into its elements.
        /// </summary>
        private ExcavatorPositionStruct[] zalriviaMeasurementStruct;
        /// <summary>
        /// Body-frame vector from main to aux antenna: X from the sideways offsets, Y from the
        /// heights, Z from the lengthwise offsets.
        /// </summary>
        private Microsoft.DirectX.Vector3 vBody_Ant1Ant2;
        /// <summary>
        /// Both start false. While either is true AnalyzeMeasurements skips its baseline block, and
        /// no code sets them back to false, so the baseline is computed on the first call only.
        /// </summary>
        private bool bReEstimateHeadingErrorDualAntenna, bReEstimateHeadingErrorSingleAntenna;
        /// <summary>
        /// Offsets kept as _CurrentValue/_NewValue pairs. The current value is read from the
        /// configuration; the new value starts equal and is the one stepped, undone and saved. The
        /// main lengthwise value is not stepped directly but derived from the radius and the
        /// sideways value.
        /// </summary>
        private float fAnt1_BodyOff_Lengthw_CurrentValue, fAnt1_BodyOff_Lengthw_NewValue;
        private float fAnt1_BodyOff_Sidew_CurrentValue, fAnt1_BodyOff_Sidew_NewValue, fAnt1_BodyOff_Height;
        private float fAnt2_BodyOff_Lengthw_CurrentValue, fAnt2_BodyOff_Lengthw_NewValue;
        /// <summary>
        /// Aux sideways offset and height are read in dual mode but never stepped.
        /// </summary>
        private float fAnt2_BodyOff_Sidew, fAnt2_BodyOff_Height;
        private float fBoomOffset_CurrentValue, fBoomOffset_NewValue;
        /// <summary>
        /// Bucket tips rebuilt by CalculateBucketTipMeasurementOfRefPoints; each call replaces the
        /// whole array.
        /// </summary>
        private ZalriVia.Business.Kinematics.dVector3[] vaNewEstimateOfBucketPos;
        /// <summary>
        /// Per-point slew-centre and bucket-tip arrays fed to CalculateHeadingAndReachError. That
        /// method shifts the centre array in place, so these entries are refilled before each use
        /// to keep the shift from adding up.
        /// </summary>
        private ZalriVia.Business.Kinematics.dVector3[] SC_EstimRadiusTmp, SC_KnownRadiusTmp, BT_Tmp;
        /// <summary>
        /// Four-column text layout for the row pages. Widths are the gaps between column starts:
        /// 185, 95 and 240. The last column runs to the screen width, so an 800-wide screen gives
        /// it 270.
        /// </summary>
        private float fCol1_Width, fCol2_Width, fCol3_Width, fCol4_Width;
        /// <summary>
        /// Five fixed rows 40 apart, so the row pages can show at most five reference points.
        /// </summary>
        private float fRow1 = 60f, fRow2 = 100f, fRow3 = 140f, fRow4 = 180f, fRow5 = 220f;
        private float fCol1_Start = 10f, fCol2_Start = 195f, fCol3_Start = 290f, fCol4_Start = 530f;
        /// <summary>
        /// Character prefixed to every error label on all pages.
        /// </summary>
        private string sGreekCapitalDelta = Convert.ToChar(916).ToString();
        /// <summary>
        /// Two-column result list for the list pages. It is rebuilt whenever one of those pages is
        /// drawn.
        /// </summary>
        private TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox ResultListBox;
        /// <summary>
        /// dTemp is the shared scratch value for drawing. dEpsilon is the magnitude below which
        /// RoundDouble and RoundFloat show zero.
        /// </summary>
        private double dTemp, dEpsilon = 0.001;
        private float fTemp;
        /// <summary>
        /// Text last drawn into each value box.
        /// </summary>
        private string sAntenna2_PitchOffset = "", sAnt1_RollOffset_NewValue = "", sAnt1_PitchOffset_NewValue = "", sBoomOffset = "";
        /// <summary>
        /// Visit counters for the value-box pages. A box is created when its counter first reaches
        /// 1; every later visit reuses it.
        /// </summary>
        private int iCounterAnt2 = 0, iCounterAnt1 = 0, iCounterBoomOffset = 0;
        /// <summary>
        /// Set by the out-of-memory catch in ListBoxSettings. It only enables the OOM traces.
        /// </summary>
        private bool bOutOfMemoryException;
        /// <summary>
        /// Decides whether leaving forward opens the save prompt, and whether the Undo icon is
        /// drawn normal or faded.
        /// </summary>
        private bool bChangesHaveBeenMade = false;
        /// <summary>
        /// Page index: 0 on page 1, raised by Next and lowered by Back. Values past the last page
        /// mean the wizard is being left.
        /// </summary>
        private int iNextButtonCounter = 0;
        /// <summary>
        /// Designer container. It stays null in this class, so Dispose only reaches the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // ---------------------- constructor -------------------------
        public CompareCoordinatesForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, CoordCheck_TempStore coordCheck_TempStoreIncoming, bool fromDigWarn)
        {
            // Designer setup runs first so the form exists before any control is added to it.
            InitializeComponent();

            // mainMenuForm is an inherited field. It must be set before anything below reads GPS
            // settings, the machine configuration or graphic parameters through it.
            mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;

            // The store object itself is kept, so later writes of circle centres go straight into
            // it.
            coordCheck_TempStore = coordCheck_TempStoreIncoming;
            // Model set up for bucket-tip focus, plane digging and bucket reference mode with the
            // current machine type. Only its bucket-tip rebuild is used by this form.
            updateExcavator = new ZalriVia.DrawingClasses.UpdateExcavator(mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm),
                                                                    ZalriVia.DrawingClasses.FocusSetting.FocusBucketTip,
                                                                    ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging, mainMenuForm,
                                                                    ZalriVia.enumReferenceMode.RefBucket);
            // Copied from the store but not read again in this class.
            fLengthGPSrod           = coordCheck_TempStore.LengthGPSrod;
            iNumberOfRefPoints      = coordCheck_TempStore.NrOfReferencePoints;
            bPreviousMeasurementsUsed = coordCheck_TempStore.UsePreviousReferencePoints;
            // The radius is taken only for a fresh estimation run. With a reused NMEA log, or
            // without estimation, fEstimatedRadius stays −1.
            if ((!coordCheck_TempStore.UsePreviousNMEAlog) && (coordCheck_TempStore.EstimateRadius == true))
                fEstimatedRadius    = coordCheck_TempStore.EstimatedRadiusOfCircle;

            if (bDEBUG)
            {
                Console.WriteLine("");
                Console.WriteLine("==== CompareCoordinatesForm: ==================================== START");
                Console.WriteLine("iNumberOfRefPoints = " + iNumberOfRefPoints.ToString());
                Console.WriteLine("bUsePrevious_ReferencePoints = " + coordCheck_TempStore.UsePreviousReferencePoints.ToString());
                Console.WriteLine("bUsePrevious_NMEAlog = " + coordCheck_TempStore.UsePreviousNMEAlog.ToString());
                Console.WriteLine("bUsePrevious_BucketMeasurements = " + coordCheck_TempStore.UsePreviousBucketMeasurements.ToString());
                Console.WriteLine("bRadiusEstimated = " + coordCheck_TempStore.EstimateRadius.ToString());
                Console.WriteLine("");
                Console.WriteLine("");
            }

            // Fixes the mode for the whole form. Dual antenna never uses the estimated-radius
            // results.
            switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
            {
                case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS:
                    if (coordCheck_TempStore.EstimateRadius == true)
                    {
                        bRadiusEstimated        = true;
                        bResultsBasedOnEstimatedRadius = true;
                    }
                    else
                    {
                        bRadiusEstimated        = false;
                        bResultsBasedOnEstimatedRadius = false;
                    }
                    // Single-antenna wizard starts on its coordinate-error page.
                    windowState = enumWindowState.SingleAntenna_Page1_CoordinateError;
                    break;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS:
                    bRadiusEstimated        = false;
                    bResultsBasedOnEstimatedRadius = false;
                    // Dual-antenna wizard starts on its coordinate-error page.
                    windowState = enumWindowState.DualAntenna_Page1_CoordinateError;
                    break;
            }

            // Must come after windowState is set, because it draws the page chosen here.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Fills the error arrays for the current mode in up to three steps: a baseline block on
        /// the first call, a slew-centre movement check in single mode, and a re-estimate from the
        /// _NewValue offsets. Any exception is caught and dropped, so arrays filled before the
        /// fault keep their new values and the rest keep their old ones.
        /// </summary>
        private void AnalyzeMeasurements()
        {
            try
            {
                if (bDEBUG)
                {
                    Console.WriteLine("");
                    Console.WriteLine("____________________________________________________");
                    Console.WriteLine("AnalyzeMeasurements(): Position system = " + mainMenuForm.gpsInformation.typeOfPositionSystem.ToString());
                    Console.WriteLine("");
                }

                // Baseline block. No handler clears the re-estimate flags, so it runs on the first
                // call only, from AddControlsAndCreateObjects.
                if (!bReEstimateHeadingErrorDualAntenna && !bReEstimateHeadingErrorSingleAntenna)
                {
                    // Every later step indexes zalriviaMeasurementStruct by reference point, so it
                    // must hold at least iNumberOfRefPoints entries. The store holds the earlier
                    // measurements when they were chosen, and the fresh bucket measurements otherwise.
                    zalriviaMeasurementStruct = coordCheck_TempStore.MeasurementStruct;

                    int iTmp;
                    ZalriVia.Business.Kinematics.dVector3 vTmp;

                    // Initialize variables:
                    fHeadingError                   = new float[iNumberOfRefPoints];
                    vaRefPoint      = new ZalriVia.Business.Kinematics.dVector3 [iNumberOfRefPoints];
                    // Reference index iTmp is paired with measurement iTmp everywhere below, so
                    // both lists must use the same point order.
                    for (iTmp = 0; iTmp < iNumberOfRefPoints; iTmp++)
                    {
                        // Get 'RefPoint'(s):
                        mainMenuForm.ex.ReadGNSSAntennaCoordinates(iTmp, out vTmp);
                        vaRefPoint[iTmp] = vTmp;
                    }

                    // Initialize variables for 'Currently':
                    fHorizontalDist_SlewCenter_BucketTip = new float[iNumberOfRefPoints];
                    fHorizontalReachError           = new float[iNumberOfRefPoints];
                    vaSlewCenter_BucketTip          = new ZalriVia.Business.Kinematics.dVector3 [iNumberOfRefPoints];
                    vaSlewCenter_RefPoint           = new ZalriVia.Business.Kinematics.dVector3 [iNumberOfRefPoints];
                    vaErrorXYZ                      = new ZalriVia.Business.Kinematics.dVector3 [iNumberOfRefPoints];
                    // vaNewEstimateOfBucketPos is replaced again by
                    // CalculateBucketTipMeasurementOfRefPoints; vaErrorXYZ_NewEstimates is filled
                    // only by the single-antenna re-estimate.
                    vaNewEstimateOfBucketPos        = new ZalriVia.Business.Kinematics.dVector3 [iNumberOfRefPoints];
                    vaErrorXYZ_NewEstimates         = new ZalriVia.Business.Kinematics.dVector3 [iNumberOfRefPoints];

                    // Single mode needs both slew centres. One comes from data already at hand;
                    // the other is rebuilt by replaying the NMEA log with the other radius
                    // setting.
                    if (mainMenuForm.gpsInformation.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS)
                    {
                        if (coordCheck_TempStore.EstimateRadius == true)
                        {
                            // With a reused log the estimated centre is the one stored in the
                            // first measurement, and it is written back into the store so later
                            // forms see the same value.
                            if (coordCheck_TempStore.UsePreviousNMEAlog == true)
                            {
                                dvSlewCenterBasedOnEstimatedRadius = zalriviaMeasurementStruct[0].vCircleCentrePos;
                                coordCheck_TempStore.CircleCenterBasedOnEstimatedRadius = dvSlewCenterBasedOnEstimatedRadius;
                            }
                            else
                                dvSlewCenterBasedOnEstimatedRadius = coordCheck_TempStore.CircleCenterBasedOnEstimatedRadius;
                            // Replays the log with the radius known to get the other centre.
                            dvSlewCenterBasedOnKnownRadius         = CalculateSlewCenterFromNMEAlog(true);
                        }
                        else    // if (coordCheck_TempStore.EstimateRadius == false)
                        {
                            // Stores the field's value as it stands before the recomputation a few
                            // lines below.
                            coordCheck_TempStore.CircleCenterBasedOnEstimatedRadius = dvSlewCenterBasedOnEstimatedRadius;
                            // The known-radius centre comes from the first measurement for a
                            // reused log, otherwise from the store.
                            if (coordCheck_TempStore.UsePreviousNMEAlog == true)
                                dvSlewCenterBasedOnKnownRadius  = zalriviaMeasurementStruct[0].vCircleCentrePos;
                            else
                                dvSlewCenterBasedOnKnownRadius  = coordCheck_TempStore.CircleCenterBasedOnKnownRadius;
                            // Replays the log with the radius unknown, so the estimated centre is
                            // rebuilt from it.
                            dvSlewCenterBasedOnEstimatedRadius  = CalculateSlewCenterFromNMEAlog(false);
                        }
                    }
                    if (bDEBUG)
                    {
                        Console.WriteLine("");
                        Console.WriteLine("AnalyzeMeasurements(): Proceding with");
                        Console.WriteLine("dvSlewCenterBasedOnEstimatedRadius.X = " + dvSlewCenterBasedOnEstimatedRadius.X.ToString());
                        Console.WriteLine("dvSlewCenterBasedOnEstimatedRadius.Y = " + dvSlewCenterBasedOnEstimatedRadius.Y.ToString());
                        Console.WriteLine("dvSlewCenterBasedOnEstimatedRadius.Z = " + dvSlewCenterBasedOnEstimatedRadius.Z.ToString());
                        Console.WriteLine("");
                        Console.WriteLine("dvSlewCenterBasedOnKnownRadius.X = " + dvSlewCenterBasedOnKnownRadius.X.ToString());
                        Console.WriteLine("dvSlewCenterBasedOnKnownRadius.Y = " + dvSlewCenterBasedOnKnownRadius.Y.ToString());
                        Console.WriteLine("dvSlewCenterBasedOnKnownRadius.Z = " + dvSlewCenterBasedOnKnownRadius.Z.ToString());
                        Console.WriteLine("");
                    }

                    switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
                    {
                        // -----------------------------------------------------------
                        case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS:
                            // Both single-antenna sets are always allocated and filled, so the
                            // Recalculate button can switch between them without recomputing.
                            vaErrorXYZ_SCwithCurrentRadius = new ZalriVia.Business.Kinematics.dVector3 [iNumberOfRefPoints];
                            fHeadingError_SCwithCurrentRadius = new float[iNumberOfRefPoints];
                            fHorReachError_SCwithCurrentRadius = new float[iNumberOfRefPoints];
                            vaErrorXYZ_SCwithEstimRadius  = new ZalriVia.Business.Kinematics.dVector3 [iNumberOfRefPoints];
                            fHeadingError_SCwithEstimRadius  = new float[iNumberOfRefPoints];
                            fHorReachError_SCwithEstimRadius = new float[iNumberOfRefPoints];
                            SC_EstimRadiusTmp        = new ZalriVia.Business.Kinematics.dVector3 [iNumberOfRefPoints];
                            SC_KnownRadiusTmp        = new ZalriVia.Business.Kinematics.dVector3 [iNumberOfRefPoints];
                            BT_Tmp                   = new ZalriVia.Business.Kinematics.dVector3 [iNumberOfRefPoints];
                            // The measured bucket tips were produced with the centre that matches
                            // the chosen radius mode, so they give that mode's error directly. The
                            // other mode's set comes from tips rebuilt with the other centre.
                            if (coordCheck_TempStore.EstimateRadius == true)
                            {
                                // Estimated-radius error taken straight from the measured bucket
                                // tips.
                                for (iTmp = 0; iTmp < iNumberOfRefPoints; iTmp++)
                                    vaErrorXYZ_SCwithEstimRadius[iTmp] = dVector3.Subtract(vaRefPoint[iTmp], zalriviaMeasurementStruct[iTmp].vBucketPos);
                                // Rebuilds the tips with the current offsets and, through true,
                                // the known-radius centre.
                                CalculateBucketTipMeasurementOfRefPoints(zalriviaMeasurementStruct, true, ref vaNewEstimateOfBucketPos,
                                                     fAnt1_BodyOff_Sidew_CurrentValue, fAnt1_BodyOff_Lengthw_CurrentValue, fBoomOffset_CurrentValue);
                                for (iTmp = 0; iTmp < iNumberOfRefPoints; iTmp++)
                                {
                                    vaErrorXYZ_SCwithCurrentRadius[iTmp]  = dVector3.Subtract(vaRefPoint[iTmp], vaNewEstimateOfBucketPos[iTmp]);
                                    // Each measurement's own circle centre, used as the centre for
                                    // the measured tips.
                                    SC_EstimRadiusTmp[iTmp]     = zalriviaMeasurementStruct[iTmp].vCircleCentrePos;
                                    // The single known-radius centre is repeated per point because
                                    // CalculateHeadingAndReachError expects one centre per point.
                                    SC_KnownRadiusTmp[iTmp]     = dvSlewCenterBasedOnKnownRadius;
                                    BT_Tmp[iTmp]                = zalriviaMeasurementStruct[iTmp].vBucketPos;
                                }
                                if (bDEBUG)
                                {
                                    Console.WriteLine("");
                                    Console.WriteLine("AnalyzeMeasurements(): bReEst == false && coordCheck_TempStore.EstimateRadius == true");
                                    Console.WriteLine("zalriviaMeasurementStruct[0].vBucketPos.X " + zalriviaMeasurementStruct[0].vBucketPos.X.ToString());
                                    Console.WriteLine("zalriviaMeasurementStruct[0].vBucketPos.Y " + zalriviaMeasurementStruct[0].vBucketPos.Y.ToString());
                                    Console.WriteLine("zalriviaMeasurementStruct[0].vBucketPos.Z " + zalriviaMeasurementStruct[0].vBucketPos.Z.ToString());
                                    Console.WriteLine("vs");
                                    Console.WriteLine("vaNewEstimateOfBucketPos[0].X " + vaNewEstimateOfBucketPos[0].X.ToString());
                                    Console.WriteLine("vaNewEstimateOfBucketPos[0].Y " + vaNewEstimateOfBucketPos[0].Y.ToString());
                                    Console.WriteLine("vaNewEstimateOfBucketPos[0].Z " + vaNewEstimateOfBucketPos[0].Z.ToString());
                                    Console.WriteLine("");
                                }
                                // Heading and reach error of the measured tips against each
                                // measurement's own circle centre.
                                CalculateHeadingAndReachError(BT_Tmp, vaRefPoint, SC_EstimRadiusTmp, 
                                                              ref fHeadingError_SCwithEstimRadius, ref fHorReachError_SCwithEstimRadius);
                                // Heading and reach error of the rebuilt tips against the
                                // known-radius centre.
                                CalculateHeadingAndReachError( vaNewEstimateOfBucketPos, vaRefPoint, SC_KnownRadiusTmp, 
                                                              ref fHeadingError_SCwithCurrentRadius, ref fHorReachError_SCwithCurrentRadius);
                            }
                            else
                            {
                                // Mirror case: here the measured tips give the current-radius set.
                                for (iTmp = 0; iTmp < iNumberOfRefPoints; iTmp++)
                                    vaErrorXYZ_SCwithCurrentRadius[iTmp] = dVector3.Subtract(vaRefPoint[iTmp], zalriviaMeasurementStruct[iTmp].vBucketPos);
                                // false selects the estimated-radius centre for the rebuild.
                                CalculateBucketTipMeasurementOfRefPoints(zalriviaMeasurementStruct, false, ref vaNewEstimateOfBucketPos,
                                                     fAnt1_BodyOff_Sidew_CurrentValue, fAnt1_BodyOff_Lengthw_CurrentValue, fBoomOffset_CurrentValue);
                                for (iTmp = 0; iTmp < iNumberOfRefPoints; iTmp++)
                                {
                                    vaErrorXYZ_SCwithEstimRadius[iTmp]  = dVector3.Subtract(vaRefPoint[iTmp], vaNewEstimateOfBucketPos[iTmp]);
                                    SC_EstimRadiusTmp[iTmp]     = dvSlewCenterBasedOnEstimatedRadius;
                                    SC_KnownRadiusTmp[iTmp]     = zalriviaMeasurementStruct[iTmp].vCircleCentrePos;
                                    BT_Tmp[iTmp]                = zalriviaMeasurementStruct[iTmp].vBucketPos;
                                }
                                // Rebuilt tips against the estimated-radius centre.
                                CalculateHeadingAndReachError(vaNewEstimateOfBucketPos, vaRefPoint, SC_EstimRadiusTmp,
                                                              ref fHeadingError_SCwithEstimRadius, ref fHorReachError_SCwithEstimRadius);
                                // Measured tips against each measurement's own circle centre.
                                CalculateHeadingAndReachError(BT_Tmp, vaRefPoint, SC_KnownRadiusTmp,
                                                              ref fHeadingError_SCwithCurrentRadius, ref fHorReachError_SCwithCurrentRadius);
                            }
                            break;
                        // -----------------------------------------------------------
                        case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS:
                            // Dual antenna needs no rebuild: heading and reach errors come
                            // straight from the measured tips and their circle centres.
                            ZalriVia.Business.Kinematics.dVector3 vTmpSlewCenter_BucketTip = new ZalriVia.Business.Kinematics.dVector3();
                            for (iTmp = 0; iTmp < iNumberOfRefPoints; iTmp++)
                            {
                                // Setup variables:
                                vaErrorXYZ[iTmp] = dVector3.Subtract(vaRefPoint[iTmp], zalriviaMeasurementStruct[iTmp].vBucketPos);
                                // The stored circle centre is shifted by
                                // ValueToSubtractFromEverything into the frame of the bucket and
                                // reference coordinates. CalculateHeadingAndReachError applies the
                                // same shift.
                                vTmpSlewCenter_BucketTip = dVector3.Add(zalriviaMeasurementStruct[iTmp].vCircleCentrePos, mainMenuForm.ValueToSubtractFromEverything);
                                vaSlewCenter_RefPoint[iTmp] = dVector3.Subtract(vaRefPoint[iTmp], vTmpSlewCenter_BucketTip);
                                vaSlewCenter_BucketTip[iTmp] = dVector3.Subtract(zalriviaMeasurementStruct[iTmp].vBucketPos, vTmpSlewCenter_BucketTip);

                                // Calculate heading errors:
                                fHeadingError[iTmp] =   Convert.ToSingle(Math.Atan2(vaSlewCenter_BucketTip[iTmp].Y, vaSlewCenter_BucketTip[iTmp].X) -
                                                                         Math.Atan2(vaSlewCenter_RefPoint[iTmp].Y, vaSlewCenter_RefPoint[iTmp].X) );

                                // Calculate horizontal error (1/2):
                                fHorizontalDist_SlewCenter_BucketTip[iTmp] =    (float)Math.Sqrt( Math.Pow(  vaSlewCenter_BucketTip[iTmp].X, 2) +
                                                                                                              Math.Pow(  vaSlewCenter_BucketTip[iTmp].Y, 2) );

                                // Calculate horizontal error (2/2):
                                fHorizontalReachError[iTmp] =   fHorizontalDist_SlewCenter_BucketTip[iTmp] - (float)Math.Sqrt( Math.Pow(  vaSlewCenter_RefPoint[iTmp].X, 2) +
                                                                                                                                         Math.Pow(  vaSlewCenter_RefPoint[iTmp].Y, 2) );
                            }
                            break;
                    }
                }

                // Checks whether the per-measurement circle centres agree. In single mode every
                // handler sets bReEstimateHeadingErrorSingleAntenna before calling, so this check
                // runs on the first call only.
                if (mainMenuForm.gpsInformation.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS && !bReEstimateHeadingErrorSingleAntenna)
                {
                    double dMAX_SCmovementXY, dMAX_SCmovementXYZ; ZalriVia.Business.Kinematics.dVector3 dvNorm2ErrorSC = new ZalriVia.Business.Kinematics.dVector3(), dvMaxNorm2Error = new ZalriVia.Business.Kinematics.dVector3();
                    if (bDEBUG_SCmovement)
                        Console.WriteLine("\nChecking if estim slew center moved while the measuring:");
                    // Compares every ordered pair, including each point with itself at length
                    // zero, so each unordered pair is tested twice.
                    for (int iTmp = 0; iTmp < iNumberOfRefPoints; iTmp++)
                    {
                        for (int jTmp = 0; jTmp < iNumberOfRefPoints; jTmp++)
                        {
                            dvNorm2ErrorSC = dVector3.Subtract(zalriviaMeasurementStruct[iTmp].vCircleCentrePos, zalriviaMeasurementStruct[jTmp].vCircleCentrePos);
                            // The pair (0, 1) seeds the maximum. With a single point that pair
                            // never occurs and the maximum stays the vector created above.
                            if (iTmp == 0 && jTmp == 1)
                                dvMaxNorm2Error = dvNorm2ErrorSC;
                            else
                            {
                                if (dvNorm2ErrorSC.Length() > dvMaxNorm2Error.Length())
                                    dvMaxNorm2Error = dvNorm2ErrorSC;
                            }
                            if (bDEBUG_SCmovement)
                                Console.WriteLine("  dvNorm2ErrorSC.Length() = " + dvNorm2ErrorSC.Length().ToString());
                        }
                    }
                    // Full 3D length first, then Z is zeroed to get the horizontal length from the
                    // same vector. Example: (0.003, 0.004, 0.012) gives 0.013 and then 0.005.
                    dMAX_SCmovementXYZ = dvMaxNorm2Error.Length();
                    dvMaxNorm2Error.Z = 0;
                    dMAX_SCmovementXY  = dvMaxNorm2Error.Length();

                    // Strictly greater: a horizontal movement exactly at the limit raises no
                    // warning.
                    if (dMAX_SCmovementXY > dMaxAcceptableHorizontalMovementOfCircleCenter)
                        bWARNING_SlewCenterMovedWhileMeasuring = true;

                    if (bDEBUG_SCmovement)
                    {
                        Console.WriteLine("");
                        Console.WriteLine("AnalyzeMeasurements(): dMaxAcceptableHorizontalMovementOfCircleCenter = " + dMaxAcceptableHorizontalMovementOfCircleCenter.ToString());
                        Console.WriteLine("AnalyzeMeasurements(): dMAX_SCmovementXY = " + dMAX_SCmovementXY.ToString());
                        Console.WriteLine("AnalyzeMeasurements(): dMAX_SCmovementXYZ = " + dMAX_SCmovementXYZ.ToString());
                        Console.WriteLine("AnalyzeMeasurements(): bWARNING_SlewCenterMovedWhileMeasuring = " + bWARNING_SlewCenterMovedWhileMeasuring.ToString());
                    }
                }

                // Single-antenna re-estimate, run on every handler call after the first.
                if (mainMenuForm.gpsInformation.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS && bReEstimateHeadingErrorSingleAntenna == true)
                {
                    if (bDEBUG == true)
                    {
                        Console.WriteLine("");
                        Console.WriteLine("_  _  _  _  _  ");
                        Console.WriteLine("AnalyzeMeasurements(): RECALCULATING single antenna.");
                        Console.WriteLine("");
                    }

                    // Update roll and pitch offsets of antenna:
                    if (fEstimatedRadius > Math.Abs(fAnt1_BodyOff_Sidew_NewValue))
                    {
                        fAnt1_BodyOff_Lengthw_NewValue = (float)Math.Sqrt(Math.Pow(fEstimatedRadius, 2) - Math.Pow(fAnt1_BodyOff_Sidew_NewValue, 2));
                        // Kept as a three-decimal string for the pitch box on page 2.
                        sAnt1_PitchOffset_NewValue = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fAnt1_BodyOff_Lengthw_NewValue.ToString(), 3);
                    }
                    else
                    {
                        // A radius not larger than the absolute sideways offset has no real root.
                        // This includes the −1 default used when no radius was estimated. In that
                        // case the lengthwise offset keeps its current stored value.
                        fAnt1_BodyOff_Lengthw_NewValue = fAnt1_BodyOff_Lengthw_CurrentValue;
                        sAnt1_PitchOffset_NewValue = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fAnt1_BodyOff_Lengthw_NewValue.ToString(), 3);
                    }
                    
                    // Rebuilds the tips with the stepped sideways, the derived lengthwise and the
                    // stepped boom offset, using the estimated-radius centre through false.
                    CalculateBucketTipMeasurementOfRefPoints(zalriviaMeasurementStruct, false, ref vaNewEstimateOfBucketPos,
                                         fAnt1_BodyOff_Sidew_NewValue, fAnt1_BodyOff_Lengthw_NewValue, fBoomOffset_NewValue);
                    
                    for (int iTmp = 0; iTmp < iNumberOfRefPoints; iTmp++)
                    {
                        vaErrorXYZ_NewEstimates[iTmp]  = dVector3.Subtract(vaRefPoint[iTmp], vaNewEstimateOfBucketPos[iTmp]);
                        // Refilled on each run because the previous CalculateHeadingAndReachError
                        // call shifted these entries in place.
                        SC_EstimRadiusTmp[iTmp] = dvSlewCenterBasedOnEstimatedRadius;
                    }

                    // New arrays each run; CalculateHeadingAndReachError replaces them again
                    // through its ref parameters.
                    fHeadingError_NewEstimates = new float[iNumberOfRefPoints];
                    fHorReachError_NewEstimates = new float[iNumberOfRefPoints];
                    // These arrays feed pages 2 to 4 of the single-antenna wizard.
                    CalculateHeadingAndReachError(vaNewEstimateOfBucketPos, vaRefPoint, SC_EstimRadiusTmp, 
                                                  ref fHeadingError_NewEstimates, ref fHorReachError_NewEstimates);
                }
                else if (mainMenuForm.gpsInformation.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
                {
                    // Example: aux lengthwise 1.0 and main lengthwise 0.4 give Z = 0.6. Only the
                    // aux lengthwise uses the stepped value.
                    vBody_Ant1Ant2 = new Microsoft.DirectX.Vector3((fAnt2_BodyOff_Sidew - fAnt1_BodyOff_Sidew_CurrentValue),
                                                                   (fAnt2_BodyOff_Height - fAnt1_BodyOff_Height), 
                                                                   (fAnt2_BodyOff_Lengthw_NewValue - fAnt1_BodyOff_Lengthw_CurrentValue));

                    // Initialization:
                    Ant1Ant2 = new Microsoft.DirectX.Vector3 [iNumberOfRefPoints];

                    // Calculations:
                    if (!bReEstimateHeadingErrorDualAntenna)
                    {
                        // Baseline arrays are allocated only when not re-estimating, so later runs
                        // read the values from the first run.
                        Ant1Ant2_CurrentAnt2PitchOffset = new Microsoft.DirectX.Vector3 [iNumberOfRefPoints];
                        IdealAntenna2OffZ = new float[iNumberOfRefPoints];
                        fHeadingError_Currently = new float[iNumberOfRefPoints];
                        vaErrorXYZ_Estimated = new ZalriVia.Business.Kinematics.dVector3 [iNumberOfRefPoints];
                    }
                    else
                        fCalcChangeInHeadingErrorDualAntenna = new float[iNumberOfRefPoints];

                    for (int iTmp = 0; iTmp < iNumberOfRefPoints; iTmp++)
                    {
                        if (!bReEstimateHeadingErrorDualAntenna)
                        {
                            // Save what we have:
                            fHeadingError_Currently[iTmp] = fHeadingError[iTmp];
                            // Starts the estimated error from the baseline error.
                            vaErrorXYZ_Estimated[iTmp] = vaErrorXYZ[iTmp];
                        }

                        // Vector3 is a value type, so each entry starts as its own copy of the
                        // body vector and is then rotated in place.
                        Ant1Ant2[iTmp] = vBody_Ant1Ant2;
                        // Rotation with yaw 0 and the measurement's pitch and roll negated. Only
                        // the X and Z of the result are used below.
                        Ant1Ant2[iTmp].TransformCoordinate(Microsoft.DirectX.Matrix.RotationYawPitchRoll(0, -zalriviaMeasurementStruct[iTmp].angleStruct.fPitchAngle, -zalriviaMeasurementStruct[iTmp].angleStruct.fRollAngle));

                        if (!bReEstimateHeadingErrorDualAntenna)
                        {
                            // Calculate various variables
                            Ant1Ant2_CurrentAnt2PitchOffset[iTmp] = Ant1Ant2[iTmp];
                            // Ideal offset: the aux lengthwise value read at start minus what the
                            // helper returns for the baseline vector's X and Z and this point's
                            // heading error.
                            IdealAntenna2OffZ[iTmp] = (fAnt2_BodyOff_Lengthw_CurrentValue -
                                                       TorlaLin.Mathematics.MathLibrary.FindDeltaYGivenTwoPointsAndAngleOfTriangle(0, 0, Ant1Ant2_CurrentAnt2PitchOffset[iTmp].X, Ant1Ant2_CurrentAnt2PitchOffset[iTmp].Z, fHeadingError[iTmp]));
                        }
                        else
                        {
                            // Measure the change in heading error based on change in Ant2_Off_Z:
                            fCalcChangeInHeadingErrorDualAntenna[iTmp] =    
                                (float)TorlaLin.Mathematics.MathLibrary.SignedAngleGivenThreePointsOfTriangle(0, 0, Ant1Ant2_CurrentAnt2PitchOffset[iTmp].X, Ant1Ant2_CurrentAnt2PitchOffset[iTmp].Z, Ant1Ant2[iTmp].X, Ant1Ant2[iTmp].Z);

                            // "Calculate" the 'new' heading error:
                            fHeadingError[iTmp] = fHeadingError_Currently[iTmp] + fCalcChangeInHeadingErrorDualAntenna[iTmp];

                            // Calculate the new 'vaErrorXYZ_Estimated':
                            vaErrorXYZ_Estimated[iTmp].X =  vaErrorXYZ[iTmp].X + fHorizontalDist_SlewCenter_BucketTip[iTmp] * (float)Math.Sin(Math.PI/2 - zalriviaMeasurementStruct[iTmp].fHeading_Boom + fCalcChangeInHeadingErrorDualAntenna[iTmp]) -
                                                                                 fHorizontalDist_SlewCenter_BucketTip[iTmp] * (float)Math.Sin(Math.PI/2 - zalriviaMeasurementStruct[iTmp].fHeading_Boom);
                            vaErrorXYZ_Estimated[iTmp].Y =  vaErrorXYZ[iTmp].Y + fHorizontalDist_SlewCenter_BucketTip[iTmp] * (float)Math.Cos(Math.PI/2 - zalriviaMeasurementStruct[iTmp].fHeading_Boom + fCalcChangeInHeadingErrorDualAntenna[iTmp]) -
                                                                                 fHorizontalDist_SlewCenter_BucketTip[iTmp] * (float)Math.Cos(Math.PI/2 - zalriviaMeasurementStruct[iTmp].fHeading_Boom);
                            // Height error does not depend on heading, so it stays the baseline
                            // value.
                            vaErrorXYZ_Estimated[iTmp].Z =  vaErrorXYZ[iTmp].Z;
                        }
                    }
                }
            }
            catch(Exception myEx)
            {
                // The exception is dropped; only the debug switch prints it.
                myEx.ToString();
                if (bDEBUG == true)
                {
                    Console.WriteLine("Exception in AnalyzeMeasurements():");
                    Console.WriteLine(myEx.ToString());
                }
            }
        }

        /// <summary>
        /// Loads the current offsets for the current machine, resets every _NewValue to them, runs
        /// AnalyzeMeasurements and draws the current page with its buttons. It is also the recovery
        /// step after an out-of-memory error, so a retry discards any stepped values.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Trace points like this one print only after an out-of-memory error has been
                // caught.
                if (bDEBUG_OOM && bOutOfMemoryException)
                    Console.WriteLine("OOM.AddControlsAndCreateObjects(): Check_01");
                #region '-------- Determen 'Ant-Pitch1/2', 'Ant-Roll1/2' 'BoomOffset' ---------------'

                // Determine 'Ant-Pitch1/2':
                fAnt1_BodyOff_Lengthw_CurrentValue = mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                // New starts equal to Current, so no change is recorded until a step is made.
                fAnt1_BodyOff_Lengthw_NewValue = fAnt1_BodyOff_Lengthw_CurrentValue;

                // Determine 'Ant-Roll1/2':
                fAnt1_BodyOff_Sidew_CurrentValue = mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                fAnt1_BodyOff_Sidew_NewValue = fAnt1_BodyOff_Sidew_CurrentValue;
                // Height is used only in the dual body vector.
                fAnt1_BodyOff_Height = mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

                // Determine 'BoomOffset':
                fBoomOffset_CurrentValue = mainMenuForm.ex.ReadBoomOff_XLength(mainMenuForm.ex.GetCurrentExcavatorName);
                // Boom offset stepped on single page 3.
                fBoomOffset_NewValue = fBoomOffset_CurrentValue;

                if (bDEBUG_OOM && bOutOfMemoryException)
                    Console.WriteLine("OOM.AddControlsAndCreateObjects(): Check_02");
                #endregion

                // The brush is rebuilt on every call, including retries.
                TextBrush = new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
                TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;

                // Aux offsets are read only in dual mode; in single mode they keep their default
                // of zero.
                if (mainMenuForm.gpsInformation.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS)
                {
                    fAnt2_BodyOff_Lengthw_CurrentValue = mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                    fAnt2_BodyOff_Lengthw_NewValue = fAnt2_BodyOff_Lengthw_CurrentValue;
                    fAnt2_BodyOff_Sidew = mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                    fAnt2_BodyOff_Height = mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                }

                // Analysis must finish before drawing, because each page reads the arrays it
                // fills.
                AnalyzeMeasurements();
                if (bDEBUG_OOM && bOutOfMemoryException)
                    Console.WriteLine("OOM.AddControlsAndCreateObjects(): Check_03");
                //********************************************************************
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                if (bDEBUG_OOM && bOutOfMemoryException)
                    Console.WriteLine("OOM.AddControlsAndCreateObjects(): Check_04");

                if (bDEBUG_OOM && bOutOfMemoryException)
                    Console.WriteLine("OOM.AddControlsAndCreateObjects(): Check_05");
                // Draws the page for windowState.
                ListBoxSettings();
                if (bDEBUG_OOM && bOutOfMemoryException)
                    Console.WriteLine("OOM.AddControlsAndCreateObjects(): Check_06");
                // Shows the buttons for windowState; each button is created on its first use only.
                ButtonSettings();
            }
            catch (System.OutOfMemoryException ex)
            {
                // Recovery: tells the user, disposes the picture box and the controls that exist,
                // collects garbage and then runs the whole setup again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null)             BackButton.Dispose();
                if (NextButton != null)             NextButton.Dispose();
                if (UndoButton != null)             UndoButton.Dispose();
                if (ReCalcButton != null)           ReCalcButton.Dispose();
                if (ResultListBox != null)          ResultListBox.Dispose();
                // WaitForPendingFinalizers lets finalizers of the disposed objects run before the
                // retry starts.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                ex.ToString();
                // Recursive retry with the same windowState.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes the main picture box and whichever navigation, undo and recalc buttons exist,
        /// then closes and disposes the form through the shared helper. The Next and Back handlers
        /// call it after opening the following screen.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)    PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)                 BackButton.Dispose();
            if (NextButton != null)                 NextButton.Dispose();
            if (UndoButton != null)                 UndoButton.Dispose();
            if (ReCalcButton != null)               ReCalcButton.Dispose();
            // Closing and disposing the form itself comes last, after its controls.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws the page selected by windowState: the list pages build a two-column list, the row
        /// pages draw text directly plus one value box. An out-of-memory error triggers a full
        /// rebuild; any other exception is dropped, leaving the page as far as it got.
        /// </summary>
        private void ListBoxSettings()
        {
            try
            {
                // Widths are recomputed on every call from the fixed starts and the current screen
                // width.
                fCol1_Width = fCol2_Start - fCol1_Start;
                fCol2_Width = fCol3_Start - fCol2_Start;
                fCol3_Width = fCol4_Start - fCol3_Start;
                // Example: a 1024-wide screen gives the last column 494.
                fCol4_Width = mainMenuForm.ComputerScreenResolution.Width - fCol4_Start;

                if (bDEBUG_ListBox == true)
                    Console.WriteLine("\nCompareCoord.ListBoxS(): windowState = " + windowState.ToString());
                switch (windowState)
                {
                    // Single page 1 hides the value boxes left by other pages, then rebuilds the
                    // list.
                    case enumWindowState.SingleAntenna_Page1_CoordinateError:
                        if (PB_Ant1_PitchOffset != null)
                        {
                            PB_Ant1_PitchOffset.Visible = false;
                            PB_Ant1_PitchOffset.Enabled = false;
                            PB_Ant1_PitchOffset.SendToBack();
                        }
                        if (PB_Ant1_RollOffset != null)
                        {
                            PB_Ant1_RollOffset.Visible = false;
                            PB_Ant1_RollOffset.Enabled = false;
                            PB_Ant1_RollOffset.SendToBack();
                        }
                        if (PB_BoomOffset != null)
                        {
                            PB_BoomOffset.Visible = false;
                            PB_BoomOffset.Enabled = false;
                            PB_BoomOffset.SendToBack();
                        }

                        // The first visit only builds the list. Later visits dispose the old list,
                        // reapply the standard window settings and redraw the labels before
                        // building a new one.
                        if (ResultListBox == null)
                        {
                            LabelSettings();
                            ResultListBox = new TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox(  this, "", "", mainMenuForm);
                        }
                        else
                        {
                            ResultListBox.Dispose();
                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                            LabelSettings();
                            ResultListBox = new TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox(  this, "", "", mainMenuForm);
                        }
                        // Six rows per point: reach, heading, horizontal, X, Y and Z errors, each
                        // taken from the set chosen by bResultsBasedOnEstimatedRadius.
                        for (int iTmp = 0; iTmp < iNumberOfRefPoints; iTmp++)
                        {
                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + " reach");
                            if (bResultsBasedOnEstimatedRadius == true)
                                dTemp = fHorReachError_SCwithEstimRadius[iTmp];
                            else
                                dTemp = fHorReachError_SCwithCurrentRadius[iTmp];
                            // Under 0.001 in magnitude shows 0, otherwise three decimals.
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + " heading º");
                            if (bResultsBasedOnEstimatedRadius == true)
                                dTemp = fHeadingError_SCwithEstimRadius[iTmp] * Convert.ToSingle(180 / Math.PI);
                            else
                                dTemp = fHeadingError_SCwithCurrentRadius[iTmp] * Convert.ToSingle(180 / Math.PI);
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + " horizontal");
                            // Horizontal error is the XY length. Example: (0.03, 0.04) gives 0.05.
                            if (bResultsBasedOnEstimatedRadius == true)
                                dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_SCwithEstimRadius[iTmp].X, 2) + Math.Pow(vaErrorXYZ_SCwithEstimRadius[iTmp].Y, 2));
                            else
                                dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_SCwithCurrentRadius[iTmp].X, 2) + Math.Pow(vaErrorXYZ_SCwithCurrentRadius[iTmp].Y, 2));
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            // Axis labels come from the shared string helpers, so their text may
                            // differ from plain X, Y and Z.
                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetXAxisProperly());
                            if (bResultsBasedOnEstimatedRadius == true)
                                dTemp = vaErrorXYZ_SCwithEstimRadius[iTmp].X;
                            else
                                dTemp = vaErrorXYZ_SCwithCurrentRadius[iTmp].X;
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetYAxisProperly());
                            if (bResultsBasedOnEstimatedRadius == true)
                                dTemp = vaErrorXYZ_SCwithEstimRadius[iTmp].Y;
                            else
                                dTemp = vaErrorXYZ_SCwithCurrentRadius[iTmp].Y;
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
                            if (bResultsBasedOnEstimatedRadius == true)
                                dTemp = vaErrorXYZ_SCwithEstimRadius[iTmp].Z;
                            else
                                dTemp = vaErrorXYZ_SCwithCurrentRadius[iTmp].Z;
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));
                        }
                        // Radius rows appear only when the store asked for radius estimation.
                        if (bRadiusEstimated)
                        {
                            ResultListBox.AddItem("Estimated SC radius:"); fTemp = fEstimatedRadius;
                            ResultListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fTemp.ToString(), 3));
                            // The measured radius is the length of the current main-antenna
                            // offsets. Example: lengthwise 1.2 and sideways 0.9 give 1.5.
                            ResultListBox.AddItem("Measured SC radius:"); fTemp = (float)Math.Sqrt(Math.Pow(fAnt1_BodyOff_Lengthw_CurrentValue, 2) + Math.Pow(fAnt1_BodyOff_Sidew_CurrentValue, 2));
                            ResultListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fTemp.ToString(), 3));
                        }
                        // The list draws itself, then the form's picture box is refreshed so the
                        // page appears.
                        ResultListBox.DrawListBox();
                        PictureBox_ZalriViaForm.Refresh();
                        break;
                    // -----------------------------------------------------------------
                    case enumWindowState.SingleAntenna_Page2_AntOffsets:
                        // Single page 2 first paints the background bitmap over the form bitmap,
                        // clearing text from the previous page before the rows are drawn again.
                        Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                                                        new System.Drawing.Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                                                        new System.Drawing.Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), 
                                                        System.Drawing.GraphicsUnit.Pixel);

                        // Hides the boom-offset box left from page 3.
                        if (PB_BoomOffset != null)
                        {
                            PB_BoomOffset.Visible = false;
                            PB_BoomOffset.Enabled = false;
                            PB_BoomOffset.SendToBack();
                        }
                        // Unhooks the list's mouse-up handler while the list is not the page
                        // content; page 4 hooks it again.
                        ResultListBox.Unhook_BackGroundPictureBox_MouseUp();
                        LabelSettings();
                        // Rows are drawn directly for up to five points from the re-estimated
                        // arrays; points past five are not shown on this page.
                        if (iNumberOfRefPoints > 0)
                        {
                            // Write 'First Row':
                            Graphics_ZalriViaForm.DrawString("P1: " + sGreekCapitalDelta + " headingº",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow1, fCol1_Width, 40f)));
                            dTemp = fHeadingError_NewEstimates[0] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow1, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString(           sGreekCapitalDelta + " horizontal:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow1, fCol3_Width, 40f)));
                            // Horizontal length of the re-estimated error for the first point.
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[0].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[0].Y, 2));
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow1, fCol4_Width, 40f)));
                        }
                        // Same layout for the second point on row fRow2; the third to fifth points
                        // below repeat it on their own rows.
                        if (iNumberOfRefPoints > 1)
                        {
                            // Write 'Second Row':
                            Graphics_ZalriViaForm.DrawString("P2: " + sGreekCapitalDelta + " headingº",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow2, fCol1_Width, 40f)));
                            dTemp = fHeadingError_NewEstimates[1] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow2, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString(           sGreekCapitalDelta + " horizontal:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow2, fCol3_Width, 40f)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[1].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[1].Y, 2));
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow2, fCol4_Width, 40f)));
                        }
                        if (iNumberOfRefPoints > 2)
                        {
                            // Write 'Third Row':
                            Graphics_ZalriViaForm.DrawString("P3: " + sGreekCapitalDelta + " headingº",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow3, fCol1_Width, 40f)));
                            dTemp = fHeadingError_NewEstimates[2] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow3, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString(           sGreekCapitalDelta + " horizontal:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow3, fCol3_Width, 40f)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[2].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[2].Y, 2));
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow3, fCol4_Width, 40f)));
                        }
                        if (iNumberOfRefPoints > 3)
                        {
                            // Write 'Fourth Row':
                            Graphics_ZalriViaForm.DrawString("P4: " + sGreekCapitalDelta + " headingº",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow4, fCol1_Width, 40f)));
                            dTemp = fHeadingError_NewEstimates[3] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow4, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString(           sGreekCapitalDelta + " horizontal:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow4, fCol3_Width, 40f)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[3].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[3].Y, 2));
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow4, fCol4_Width, 40f)));
                        }
                        if (iNumberOfRefPoints > 4)
                        {
                            // Write 'Fifth Row':
                            Graphics_ZalriViaForm.DrawString("P5: " + sGreekCapitalDelta + " headingº",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow5, fCol1_Width, 40f)));
                            dTemp = fHeadingError_NewEstimates[4] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow5, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString(           sGreekCapitalDelta + " horizontal:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow5, fCol3_Width, 40f)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[4].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[4].Y, 2));
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow5, fCol4_Width, 40f)));
                        }

                        // Write ' Pitch-Offset & Roll-Offset' row 1/2:
                        Graphics_ZalriViaForm.DrawString("Roll offset Ant1:",
                                                         ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                         new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                         ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(250, 280, 360, 30)));

                        // Write ' Pitch-Offset & Roll-Offset' row 2/2:
                        Graphics_ZalriViaForm.DrawString("Pitch offset Ant1:",
                                                         ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                         new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                         ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(250, 310, 360, 30)));

                        // Write 'SC estim radius' additional row 1/:
                        if (bDEBUG_ListBox == true)
                            Console.WriteLine("\nListBoxS(): Calling DrawString() for  fEstimatedRadius = " + fEstimatedRadius.ToString());
                        // Shows −1 when no radius was estimated.
                        Graphics_ZalriViaForm.DrawString("= Estim slew center radius:     " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fEstimatedRadius.ToString(), 3),
                                                         ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                         new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                         ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(230, 340, 360, 30)));

                        // Stepped sideways offset, three decimals.
                        sAnt1_RollOffset_NewValue = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fAnt1_BodyOff_Sidew_NewValue.ToString(), 3);
                        iCounterAnt1++;
                        // The counter check creates the two boxes once; every visit still redraws
                        // their text below.
                        if (iCounterAnt1 <= 1)
                        {
                            // Both boxes sit at fixed positions, one above the other.
                            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out Graphics_Ant1_RollOffset, this, out Bitmap_Ant1_RollOffset, out PB_Ant1_RollOffset,
                                                                                      new System.Drawing.Rectangle(520, 280, 100, 28));
                            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out Graphics_Ant1_PitchOffset, this, out Bitmap_Ant1_PitchOffset, out PB_Ant1_PitchOffset,
                                                                                      new System.Drawing.Rectangle(520, 310, 100, 28));
                        }
                        // Clearing first stops the previous value from showing through.
                        Graphics_Ant1_RollOffset.Clear(TextBackGroundColor);
                        Graphics_Ant1_RollOffset.DrawString(sAnt1_RollOffset_NewValue,
                                                            ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                            TextBrush, 1, 1);
                        // Assigning the bitmap again and bringing the box to the front makes the
                        // new text visible above the form picture.
                        PB_Ant1_RollOffset.Image = Bitmap_Ant1_RollOffset;
                        PB_Ant1_RollOffset.Location = new Point(520, 280);
                        PB_Ant1_RollOffset.Visible = true;
                        PB_Ant1_RollOffset.Enabled = true;
                        PB_Ant1_RollOffset.BringToFront();
                        PB_Ant1_RollOffset.Refresh();

                        // The pitch box shows the lengthwise value derived from the radius in
                        // AnalyzeMeasurements.
                        Graphics_Ant1_PitchOffset.Clear(TextBackGroundColor);
                        Graphics_Ant1_PitchOffset.DrawString(sAnt1_PitchOffset_NewValue,
                                                             TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_18f,
                                                             TextBrush, 1, 1);
                        PB_Ant1_PitchOffset.Image = Bitmap_Ant1_PitchOffset;
                        PB_Ant1_PitchOffset.Location = new Point(520, 310);
                        PB_Ant1_PitchOffset.Visible = true;
                        PB_Ant1_PitchOffset.Enabled = true;
                        PB_Ant1_PitchOffset.BringToFront();
                        PB_Ant1_PitchOffset.Refresh();
                        PictureBox_ZalriViaForm.Refresh();
                        break;
                    // -----------------------------------------------------------------
                    case enumWindowState.SingleAntenna_Page3_BoomOffset:
                        // Single page 3 hides the page-2 boxes, redraws the same re-estimated
                        // rows, then shows the boom-offset box.
                        if (PB_Ant1_PitchOffset != null)
                        {
                            PB_Ant1_PitchOffset.Visible = false;
                            PB_Ant1_PitchOffset.Enabled = false;
                            PB_Ant1_PitchOffset.SendToBack();
                        }
                        if (PB_Ant1_RollOffset != null)
                        {
                            PB_Ant1_RollOffset.Visible = false;
                            PB_Ant1_RollOffset.Enabled = false;
                            PB_Ant1_RollOffset.SendToBack();
                        }
                        // The list stays hidden on this page, so its mouse-up handler is unhooked
                        // again.
                        ResultListBox.Unhook_BackGroundPictureBox_MouseUp();
                        LabelSettings();
                        if (iNumberOfRefPoints > 0)
                        {
                            // Write 'First Row':
                            Graphics_ZalriViaForm.DrawString("P1: " + sGreekCapitalDelta + " headingº",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow1, fCol1_Width, 40f)));
                            dTemp = fHeadingError_NewEstimates[0] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow1, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString(           sGreekCapitalDelta + " horizontal:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow1, fCol3_Width, 40f)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[0].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[0].Y, 2));
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow1, fCol4_Width, 40f)));
                        }
                        if (iNumberOfRefPoints > 1)
                        {
                            // Write 'Second Row':
                            Graphics_ZalriViaForm.DrawString("P2: " + sGreekCapitalDelta + " headingº",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow2, fCol1_Width, 40f)));
                            dTemp = fHeadingError_NewEstimates[1] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow2, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString(           sGreekCapitalDelta + " horizontal:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow2, fCol3_Width, 40f)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[1].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[1].Y, 2));
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow2, fCol4_Width, 40f)));
                        }
                        if (iNumberOfRefPoints > 2)
                        {
                            // Write 'Third Row':
                            Graphics_ZalriViaForm.DrawString("P3: " + sGreekCapitalDelta + " headingº",
                                                            ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow3, fCol1_Width, 40f)));
                            dTemp = fHeadingError_NewEstimates[2] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow3, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString(           sGreekCapitalDelta + " horizontal:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow3, fCol3_Width, 40f)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[2].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[2].Y, 2));
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow3, fCol4_Width, 40f)));
                        }
                        if (iNumberOfRefPoints > 3)
                        {
                            // Write 'Fourth Row':
                            Graphics_ZalriViaForm.DrawString("P4: " + sGreekCapitalDelta + " headingº",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow4, fCol1_Width, 40f)));
                            dTemp = fHeadingError_NewEstimates[3] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow4, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString(           sGreekCapitalDelta + " horizontal:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow4, fCol3_Width, 40f)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[3].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[3].Y, 2));
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow4, fCol4_Width, 40f)));
                        }
                        if (iNumberOfRefPoints > 4)
                        {
                            // Write 'Fifth Row':
                            Graphics_ZalriViaForm.DrawString("P5: " + sGreekCapitalDelta + " headingº",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow5, fCol1_Width, 40f)));
                            dTemp = fHeadingError_NewEstimates[4] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow5, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString(           sGreekCapitalDelta + " horizontal:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow5, fCol3_Width, 40f)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[4].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[4].Y, 2));
                            Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow5, fCol4_Width, 40f)));
                        }

                        // Write 'boom offset':
                        Graphics_ZalriViaForm.DrawString("Boom offset:",
                                                         ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f),
                                                         new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                         ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(280, 280, 360, 40)));
                        // Stepped boom offset, three decimals.
                        sBoomOffset = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fBoomOffset_NewValue.ToString(), 3);
                        iCounterBoomOffset++;
                        // Box created on the first visit only.
                        if (iCounterBoomOffset <= 1)
                        {
                            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out Graphics_BoomOffset, this, out Bitmap_BoomOffset, out PB_BoomOffset,
                                                                                      new System.Drawing.Rectangle(520, 280, 100, 40));
                        }
                        // Cleared before the new value is drawn.
                        Graphics_BoomOffset.Clear(TextBackGroundColor);
                        Graphics_BoomOffset.DrawString(sBoomOffset, 
                                                       ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f),
                                                       TextBrush, 1, 1);
                        PB_BoomOffset.Image = Bitmap_BoomOffset;
                        PB_BoomOffset.Location = new Point(520, 280);
                        PB_BoomOffset.Visible = true;
                        PB_BoomOffset.Enabled = true;
                        PB_BoomOffset.BringToFront();
                        PB_BoomOffset.Refresh();
                        PictureBox_ZalriViaForm.Refresh();
                        break;
                    // -----------------------------------------------------------------
                    case enumWindowState.SingleAntenna_Page4_NewEstimates:
                        // Single page 4 hides every value box, hooks the list's mouse-up again and
                        // lists all points from the re-estimated arrays in the page-1 layout.
                        if (PB_Ant1_PitchOffset != null)
                        {
                            PB_Ant1_PitchOffset.Visible = false;
                            PB_Ant1_PitchOffset.Enabled = false;
                            PB_Ant1_PitchOffset.SendToBack();
                        }
                        if (PB_Ant1_RollOffset != null)
                        {
                            PB_Ant1_RollOffset.Visible = false;
                            PB_Ant1_RollOffset.Enabled = false;
                            PB_Ant1_RollOffset.SendToBack();
                        }
                        if (PB_BoomOffset != null)
                        {
                            PB_BoomOffset.Visible = false;
                            PB_BoomOffset.Enabled = false;
                            PB_BoomOffset.SendToBack();
                        }

                        ResultListBox.HookOn_BackGroundPictureBox_MouseUp();
                        if (PB_Ant1_PitchOffset != null)
                        {
                            PB_Ant1_PitchOffset.Visible = false;
                            PB_Ant1_PitchOffset.Enabled = false;
                            PB_Ant1_PitchOffset.SendToBack();
                        }
                        if (PB_Ant1_RollOffset != null)
                        {
                            PB_Ant1_RollOffset.Visible = false;
                            PB_Ant1_RollOffset.Enabled = false;
                            PB_Ant1_RollOffset.SendToBack();
                        }

                        // The list is rebuilt on each visit so it reflects the latest re-estimate.
                        if (ResultListBox == null)
                        {
                            LabelSettings();
                            ResultListBox = new TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox(  this, "", "", mainMenuForm);
                        }
                        else
                        {
                            ResultListBox.Dispose();
                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                            LabelSettings();
                            ResultListBox = new TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox(  this, "", "", mainMenuForm);
                        }
                        // Unlike the row pages, this list covers every reference point, not just
                        // five.
                        for (int iTmp = 0; iTmp < iNumberOfRefPoints; iTmp++)
                        {
                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + " reach");
                            dTemp = fHorReachError_NewEstimates[iTmp];
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + " heading º");
                            dTemp = fHeadingError_NewEstimates[iTmp] * Convert.ToSingle(180 / Math.PI);
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + " horizontal");
                            dTemp = Math.Sqrt(Math.Pow(  vaErrorXYZ_NewEstimates[iTmp].X, 2) + Math.Pow(  vaErrorXYZ_NewEstimates[iTmp].Y, 2));
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetXAxisProperly());
                            dTemp = vaErrorXYZ_NewEstimates[iTmp].X;
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetYAxisProperly());
                            dTemp = vaErrorXYZ_NewEstimates[iTmp].Y;
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
                            dTemp = vaErrorXYZ_NewEstimates[iTmp].Z;
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));
                        }
                        ResultListBox.DrawListBox();
                        PictureBox_ZalriViaForm.Refresh();
                        break;
                    // -----------------------------------------------------------------
                    case enumWindowState.DualAntenna_Page1_CoordinateError:
                        // Dual page 1 hides the aux-offset box and lists the baseline errors under
                        // a "Measured:" header.
                        if (PB_Ant2_PitchOffset != null)
                        {
                            PB_Ant2_PitchOffset.Visible = false;
                            PB_Ant2_PitchOffset.Enabled = false;
                            PB_Ant2_PitchOffset.SendToBack();
                        }

                        LabelSettings();
                        ResultListBox = new TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox(this, "Measured:", "", mainMenuForm);
                        for (int iTmp = 0; iTmp < iNumberOfRefPoints; iTmp++)
                        {
                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + " reach");
                            dTemp = fHorizontalReachError[iTmp];
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + " heading º");
                            // Uses the baseline copy, so stepping on page 2 never changes this
                            // page.
                            dTemp = fHeadingError_Currently[iTmp] * Convert.ToSingle(180 / Math.PI);
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + " horizontal");
                            // Horizontal length of the baseline error.
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ[iTmp].X, 2) + Math.Pow(vaErrorXYZ[iTmp].Y, 2));
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetXAxisProperly());
                            dTemp = vaErrorXYZ[iTmp].X;
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetYAxisProperly());
                            dTemp = vaErrorXYZ[iTmp].Y;
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
                            dTemp = vaErrorXYZ[iTmp].Z;
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));
                        }
                        ResultListBox.DrawListBox();
                        break;
                    // -----------------------------------------------------------------
                    case enumWindowState.DualAntenna_Page2_HeadingError:
                        // Dual page 2 shows the heading error per point, the ideal aux offset per
                        // point and the stepped aux offset in a value box.
                        if (bDEBUG_ListBox == true)
                            Console.WriteLine("\nCompareCoordinatesForm.ListBoxSettings(): WindowState = DualAntenna_Page2_HeadingError.");
                        ResultListBox.Unhook_BackGroundPictureBox_MouseUp();
                        LabelSettings();
                        if (iNumberOfRefPoints > 0)
                        {
                            // Write 'First Row':
                            Graphics_ZalriViaForm.DrawString("P1: " + sGreekCapitalDelta + " headingº",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow1, fCol1_Width, 40f)));
                            // fHeadingError holds the baseline until the first Plus or Minus, then
                            // the re-estimated value.
                            dTemp = fHeadingError[0] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            RoundDouble(ref dTemp, dEpsilon);
                            Graphics_ZalriViaForm.DrawString(dTemp.ToString(),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow1, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString("Ideal PitchOffset Ant2:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow1, fCol3_Width, 40f)));
                            // The ideal offset is computed once, in the first analysis run, and
                            // does not change with steps.
                            fTemp = IdealAntenna2OffZ[0];
                            RoundFloat(ref fTemp, dEpsilon);
                            Graphics_ZalriViaForm.DrawString(fTemp.ToString(),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow1, fCol4_Width, 40f)));
                        }
                        if (iNumberOfRefPoints > 1)
                        {
                            // Write 'Second Row':
                            Graphics_ZalriViaForm.DrawString("P2: " + sGreekCapitalDelta + " headingº",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow2, fCol1_Width, 40f)));
                            dTemp = fHeadingError[1] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            RoundDouble(ref dTemp, dEpsilon);
                            Graphics_ZalriViaForm.DrawString(dTemp.ToString(),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow2, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString("Ideal PitchOffset Ant2:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow2, fCol3_Width, 40f)));
                            fTemp = IdealAntenna2OffZ[1];
                            RoundFloat(ref fTemp, dEpsilon);
                            Graphics_ZalriViaForm.DrawString(fTemp.ToString(),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow2, fCol4_Width, 40f)));
                        }
                        if (iNumberOfRefPoints > 2)
                        {
                            // Write 'Third Row':
                            Graphics_ZalriViaForm.DrawString("P3: " + sGreekCapitalDelta + " headingº",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow3, fCol1_Width, 40f)));
                            dTemp = fHeadingError[2] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            RoundDouble(ref dTemp, dEpsilon);
                            Graphics_ZalriViaForm.DrawString(dTemp.ToString(),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow3, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString("Ideal PitchOffset Ant2:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow3, fCol3_Width, 40f)));
                            fTemp = IdealAntenna2OffZ[2];
                            RoundFloat(ref fTemp, dEpsilon);
                            Graphics_ZalriViaForm.DrawString(fTemp.ToString(),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow3, fCol4_Width, 40f)));
                        }
                        if (iNumberOfRefPoints > 3)
                        {
                            // Write 'Fourth Row':
                            Graphics_ZalriViaForm.DrawString("P4: " + sGreekCapitalDelta + " headingº",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow4, fCol1_Width, 40f)));
                            dTemp = fHeadingError[3] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            RoundDouble(ref dTemp, dEpsilon);
                            Graphics_ZalriViaForm.DrawString(dTemp.ToString(),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow4, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString("Ideal PitchOffset Ant2:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow4, fCol3_Width, 40f)));
                            fTemp = IdealAntenna2OffZ[3];
                            RoundFloat(ref fTemp, dEpsilon);
                            Graphics_ZalriViaForm.DrawString(fTemp.ToString(),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow4, fCol4_Width, 40f)));
                        }
                        if (iNumberOfRefPoints > 4)
                        {
                            // Write 'Fifth Row':
                            Graphics_ZalriViaForm.DrawString("P5: " + sGreekCapitalDelta + " headingº",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol1_Start, fRow5, fCol1_Width, 40f)));
                            dTemp = fHeadingError[4] * Convert.ToSingle(180 / Math.PI);        // converts 'radians' into 'degree'
                            RoundDouble(ref dTemp, dEpsilon);
                            Graphics_ZalriViaForm.DrawString(dTemp.ToString(),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol2_Start, fRow5, fCol2_Width, 40f)));
                            Graphics_ZalriViaForm.DrawString("Ideal PitchOffset Ant2:",
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol3_Start, fRow5, fCol3_Width, 40f)));
                            fTemp = IdealAntenna2OffZ[4];
                            RoundFloat(ref fTemp, dEpsilon);
                            Graphics_ZalriViaForm.DrawString(fTemp.ToString(),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                             new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                             ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(fCol4_Start, fRow5, fCol4_Width, 40f)));
                        }

                        // Write 'Pitch-Offset' row 1/1:
                        Graphics_ZalriViaForm.DrawString("Pitch offset Ant2:",
                                                         ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f),
                                                         new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                         ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new RectangleF(280, 280, 360, 40)));

                        // Stepped aux lengthwise offset, three decimals.
                        sAntenna2_PitchOffset = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fAnt2_BodyOff_Lengthw_NewValue.ToString(), 3);
                        iCounterAnt2++;
                        // Box created on the first visit only.
                        if (iCounterAnt2 <= 1)
                        {
                            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out Graphics_Ant2_PitchOffset, this, out Bitmap_Ant2_PitchOffset, out PB_Ant2_PitchOffset,
                                                                                      new System.Drawing.Rectangle(520, 280, 100, 40));
                        }
                        Graphics_Ant2_PitchOffset.Clear(TextBackGroundColor);
                        Graphics_Ant2_PitchOffset.DrawString(sAntenna2_PitchOffset,
                                                            ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_20f),
                                                            TextBrush, 1, 1);
                        PB_Ant2_PitchOffset.Image = Bitmap_Ant2_PitchOffset;
                        PB_Ant2_PitchOffset.Location = new Point(520, 280);
                        PB_Ant2_PitchOffset.Visible = true;
                        PB_Ant2_PitchOffset.Enabled = true;
                        PB_Ant2_PitchOffset.BringToFront();
                        PB_Ant2_PitchOffset.Refresh();
                        PictureBox_ZalriViaForm.Refresh();
                        break;
                    // -----------------------------------------------------------------
                    case enumWindowState.DualAntenna_Page3_Estimated:
                        // Dual page 3 lists the re-estimated errors under an "Estimated:" header.
                        ResultListBox.HookOn_BackGroundPictureBox_MouseUp();
                        if (PB_Ant2_PitchOffset != null)
                        {
                            PB_Ant2_PitchOffset.Visible = false;
                            PB_Ant2_PitchOffset.Enabled = false;
                            PB_Ant2_PitchOffset.SendToBack();
                        }

                        LabelSettings();
                        ResultListBox = new TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox(this, "Estimated:", "", mainMenuForm);
                        for (int iTmp = 0; iTmp < iNumberOfRefPoints; iTmp++)
                        {
                            // Section header row per point with an empty value column.
                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + " " + mainMenuForm.allTextStrings.String_Deviations + ":");
                            ResultListBox.AddItemSecondColum("");

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + " heading º");
                            // Heading error after the latest step.
                            dTemp = fHeadingError[iTmp] * Convert.ToSingle(180 / Math.PI);
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + " horizontal");
                            // Horizontal length of the error moved by the heading change.
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_Estimated[iTmp].X, 2) + Math.Pow(vaErrorXYZ_Estimated[iTmp].Y, 2));
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetXAxisProperly());
                            dTemp = vaErrorXYZ_Estimated[iTmp].X;
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetYAxisProperly());
                            dTemp = vaErrorXYZ_Estimated[iTmp].Y;
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));

                            ResultListBox.AddItem("P" + System.Convert.ToString(iTmp + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
                            dTemp = vaErrorXYZ_Estimated[iTmp].Z;
                            RoundDouble(ref dTemp, dEpsilon);
                            ResultListBox.AddItemSecondColum(System.Convert.ToString(dTemp));
                        }
                        ResultListBox.DrawListBox();
                        break;
                }
            }
            catch (System.OutOfMemoryException ex)
            {
                // Marks the error so the OOM traces start printing, then rebuilds the whole page
                // after a garbage collection.
                bOutOfMemoryException = true;
                if (bDEBUG_Exceptions || bDEBUG_ListBox || bDEBUG_OOM)
                {
                    Console.WriteLine("OutOfMemoryException in ListBoxSettings(). Calling AddControlsAndCreateObjects() again...");
                    Console.WriteLine(ex.ToString());
                }
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                ex.ToString();
                // Full rebuild, which also resets the stepped values from the configuration.
                AddControlsAndCreateObjects();
            }
            catch (Exception myEx)
            {
                // Other exceptions are dropped; only the debug switches print them.
                myEx.ToString();
                if (bDEBUG_Exceptions || bDEBUG_ListBox)
                {
                    Console.WriteLine("Exception in ListBoxSettings():");
                    Console.WriteLine(myEx.ToString());
                }
            }
        }

        /// <summary>
        /// Draws the page counter at the top right and, on single pages 1 and 4, two heading lines.
        /// It draws onto the form bitmap and adds to what is already there.
        /// </summary>
        private void LabelSettings()
        {
            switch (windowState)
            {
                case enumWindowState.SingleAntenna_Page1_CoordinateError:
                    // x is the screen width minus the scaled side distance plus label width; y is
                    // the configured distance from the top.
                    Graphics_ZalriViaForm.DrawString("1/5",
                                                     ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                     new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                     mainMenuForm.ComputerScreenResolution.Width -
                                                     ZalriVia.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                                     mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    // The second heading line names the radius basis, so toggling with Recalculate
                    // changes it.
                    if (bResultsBasedOnEstimatedRadius)
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_MeasurementErrorsWith,
                                                         TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_24f,
                                                         new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                         20, 10);
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_SlewCenterRadiusEstimated,
                                                         TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_24f,
                                                         new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                         20, 52);
                    }
                    else
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_MeasurementErrorsWith,
                                                         TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_24f,
                                                         new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                         20, 10);
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_SlewCenterRadiusMeasured,
                                                         TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_24f,
                                                         new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                         20, 52);
                    }
                    break;

                case enumWindowState.SingleAntenna_Page2_AntOffsets:
                    Graphics_ZalriViaForm.DrawString("2/5",
                                                     ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                     new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                     mainMenuForm.ComputerScreenResolution.Width -
                                                     ZalriVia.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                                     mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;

                case enumWindowState.SingleAntenna_Page3_BoomOffset:
                    Graphics_ZalriViaForm.DrawString("3/5",
                                                     ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                     new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                     mainMenuForm.ComputerScreenResolution.Width -
                                                     ZalriVia.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                                     mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;

                case enumWindowState.SingleAntenna_Page4_NewEstimates:
                    Graphics_ZalriViaForm.DrawString("4/5",
                                                     ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                     new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                     mainMenuForm.ComputerScreenResolution.Width -
                                                     ZalriVia.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                                     mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    // Page 4 headings describe new estimates based on the current changes.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_NewEstimatesBasedOn,
                                                     TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_24f,
                                                     new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                     20, 10);
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_currentChanges,
                                                     TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_24f,
                                                     new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                     20, 52);
                    break;

                case enumWindowState.DualAntenna_Page1_CoordinateError:
                    // Dual pages are numbered out of four.
                    Graphics_ZalriViaForm.DrawString("1/4",
                                                     ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                     new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                     mainMenuForm.ComputerScreenResolution.Width -
                                                     ZalriVia.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                                     mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;

                case enumWindowState.DualAntenna_Page2_HeadingError:
                    Graphics_ZalriViaForm.DrawString("2/4",
                                                     ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                     new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                     mainMenuForm.ComputerScreenResolution.Width -
                                                     ZalriVia.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                                     mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;

                case enumWindowState.DualAntenna_Page3_Estimated:
                    Graphics_ZalriViaForm.DrawString("3/4",
                                                     ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                     new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                     mainMenuForm.ComputerScreenResolution.Width -
                                                     ZalriVia.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                                     mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
            }
        }

        /// <summary>
        /// Creates each button on first need and shows or hides it for windowState. Handlers are
        /// attached only when a button is created, so repeated calls never attach a second handler.
        /// </summary>
        private void ButtonSettings()
        {
            if (bDEBUG_OOM && bOutOfMemoryException)
                Console.WriteLine("OOM.ButtonBoxSettings(): Check#1");
            #region '------------ ReCalc button -------------'

            // Recalculate appears only on single page 1, the only page with two result sets to
            // switch between.
            if (windowState == enumWindowState.SingleAntenna_Page1_CoordinateError)
            {
                if (ReCalcButton == null)
                {
                    ReCalcButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 2, 1), ZalriVia.Presentation.Components.ImageFileRetriever.redo_128x128(), "Recalculate");
                    ReCalcButton.Visible = true;
                    ReCalcButton.Enabled = true;
                    ReCalcButton.BringToFront();
                    ReCalcButton.Pressed += new EventHandler(ReCalcButton_Pressed);
                }
                else
                {
                    ReCalcButton.Visible = true;
                    ReCalcButton.Enabled = true;
                    ReCalcButton.BringToFront();
                }
            }
            else
            {
                // On other pages the existing button is hidden and disabled, not disposed.
                if (ReCalcButton != null)
                {
                    ReCalcButton.Visible = false;
                    ReCalcButton.Enabled = false;
                    ReCalcButton.SendToBack();
                }
            }
            #endregion

            if (bDEBUG_OOM && bOutOfMemoryException)
                Console.WriteLine("OOM.ButtonBoxSettings(): Check#2");
            #region '------------ Next button -------------'

            // Next and Back appear on every page.
            if (NextButton == null)
            {
                NextButton              = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                NextButton.Pressed      += new EventHandler(NextButton_Pressed);
            }
            else
            {
                if (bDEBUG_OOM && bOutOfMemoryException)
                    Console.WriteLine("OOM.ButtonBoxSettings(): Check#3a");
                NextButton.Visible      = true;
                NextButton.Enabled      = true;
                NextButton.BringToFront();
                if (bDEBUG_OOM && bOutOfMemoryException)
                    Console.WriteLine("OOM.ButtonBoxSettings(): Check#3b");
            }
            #endregion

            #region '------------ Back button -------------'

            if (BackButton == null)
            {
                BackButton              = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                BackButton.Pressed      += new EventHandler(BackButton_Pressed);
            }
            else
            {
                if (bDEBUG_OOM && bOutOfMemoryException)
                    Console.WriteLine("OOM.ButtonBoxSettings(): Check#4a");
                BackButton.Visible      = true;
                BackButton.Enabled      = true;
                BackButton.BringToFront();
                if (bDEBUG_OOM && bOutOfMemoryException)
                    Console.WriteLine("OOM.ButtonBoxSettings(): Check#4b");
            }
            #endregion

            if (bDEBUG_OOM && bOutOfMemoryException)
                Console.WriteLine("OOM.ButtonBoxSettings(): Check#5");
            #region '------------ 'Plus' & 'Minus' -------------'

            // Plus and Minus appear only on pages that have a steppable value.
            if (windowState == enumWindowState.SingleAntenna_Page2_AntOffsets || windowState == enumWindowState.SingleAntenna_Page3_BoomOffset || windowState == enumWindowState.DualAntenna_Page2_HeadingError)
            {
                if (PlusButton == null)
                {
                    // y = 280 puts Plus on the value-box row; Minus sits 100 to its right.
                    System.Drawing.Rectangle PlusButton_Rectangle = new Rectangle(
                                                                            mainMenuForm.graphicParameters.SelectButtonDistanceFromSide,
                                                                            280,
                                                                            mainMenuForm.graphicParameters.SelectButtonWidth,
                                                                            mainMenuForm.graphicParameters.SelectButtonHeight);
                    PlusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, PlusButton_Rectangle, ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_plus128x128(), "");
                    PlusButton.Visible = true;
                    PlusButton.Enabled = true;
                    PlusButton.BringToFront();
                    PlusButton.Pressed += new EventHandler(PlusButton_Pressed);
                }
                else
                {
                    PlusButton.Visible = true;
                    PlusButton.Enabled = true;
                    PlusButton.BringToFront();
                }
            }
            else
            {
                if (PlusButton != null)
                {
                    PlusButton.Visible = false;
                    PlusButton.Enabled = false;
                    PlusButton.SendToBack();
                }
            }

            if (windowState == enumWindowState.SingleAntenna_Page2_AntOffsets || windowState == enumWindowState.SingleAntenna_Page3_BoomOffset || windowState == enumWindowState.DualAntenna_Page2_HeadingError)
            {
                if (MinusButton == null)
                {
                    System.Drawing.Rectangle MinusButton_Rectangle = new Rectangle(
                                                                            mainMenuForm.graphicParameters.SelectButtonDistanceFromSide + 100,
                                                                            280,
                                                                            mainMenuForm.graphicParameters.SelectButtonWidth,
                                                                            mainMenuForm.graphicParameters.SelectButtonHeight);
                    MinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, MinusButton_Rectangle, ZalriVia.Presentation.Components.ImageFileRetriever.Navigate_minus_128x128(), "");
                    MinusButton.Visible = true;
                    MinusButton.Enabled = true;
                    MinusButton.BringToFront();
                    MinusButton.Pressed += new EventHandler(MinusButton_Pressed);
                }
                else
                {
                    MinusButton.Visible = true;
                    MinusButton.Enabled = true;
                    MinusButton.BringToFront();
                }
            }
            else
            {
                if (MinusButton != null)
                {
                    MinusButton.Visible = false;
                    MinusButton.Enabled = false;
                    MinusButton.SendToBack();
                }
            }
            #endregion

            #region '------------ 'Undo' -------------'

            // Undo appears on the same pages as Plus and Minus.
            if (windowState == enumWindowState.SingleAntenna_Page2_AntOffsets || windowState == enumWindowState.SingleAntenna_Page3_BoomOffset || windowState == enumWindowState.DualAntenna_Page2_HeadingError)
            {
                if (UndoButton == null)
                {
                    // Full icon when changes exist, faded icon otherwise.
                    if (bChangesHaveBeenMade == true)
                        UndoButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                                                                  this,
                                                                  mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1),
                                                                  ZalriVia.Presentation.Components.ImageFileRetriever.undo_128x128(),
                                                                  mainMenuForm.allTextStrings.Navigation_Undo);
                    else
                        UndoButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                                                                  this,
                                                                  mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 3, 1),
                                                                  ZalriVia.Presentation.Components.ImageFileRetriever.undo_Faded_128x128(),
                                                                  mainMenuForm.allTextStrings.Navigation_Undo);
                    UndoButton.Visible = true;
                    UndoButton.Enabled = true;
                    UndoButton.BringToFront();
                    UndoButton.Pressed += new EventHandler(UndoButton_Pressed);
                }
                else
                {
                    // An existing button only swaps its image to match the change flag.
                    if (bChangesHaveBeenMade == true)
                    {
                        UndoButton.Image = ZalriVia.Presentation.Components.ImageFileRetriever.undo_128x128();
                        UndoButton.Refresh();
                    }
                    else
                    {
                        UndoButton.Image = ZalriVia.Presentation.Components.ImageFileRetriever.undo_Faded_128x128();
                        UndoButton.Refresh();
                    }
                    UndoButton.Visible = true;
                    UndoButton.Enabled = true;
                    UndoButton.BringToFront();
                }
            }
            else
            {
                if (UndoButton != null)
                {
                    UndoButton.Visible = false;
                    UndoButton.Enabled = false;
                    UndoButton.SendToBack();
                }
            }
            #endregion
        }

        /// <summary>
        /// Restores the values stepped on the current page to those read at start, then recomputes
        /// and redraws. Values stepped on another page are kept.
        /// </summary>
        private void UndoButton_Pressed(object sender, EventArgs e)
        {
            switch (windowState)
            {
                case enumWindowState.SingleAntenna_Page2_AntOffsets:
                    // The lengthwise value is derived again from the radius on the next analysis
                    // anyway.
                    fAnt1_BodyOff_Lengthw_NewValue = fAnt1_BodyOff_Lengthw_CurrentValue;
                    fAnt1_BodyOff_Sidew_NewValue = fAnt1_BodyOff_Sidew_CurrentValue;
                    break;
                case enumWindowState.SingleAntenna_Page3_BoomOffset:
                    fBoomOffset_NewValue = fBoomOffset_CurrentValue;
                    break;
                case enumWindowState.DualAntenna_Page2_HeadingError:
                    fAnt2_BodyOff_Lengthw_NewValue = fAnt2_BodyOff_Lengthw_CurrentValue;
                    break;
            }

            // The change flag stays set while another page still holds a stepped value. The
            // single-antenna re-estimate flag is set in both modes.
            bChangesHaveBeenMade = fAnt1_BodyOff_Sidew_NewValue != fAnt1_BodyOff_Sidew_CurrentValue ||
                                   fBoomOffset_NewValue != fBoomOffset_CurrentValue ||
                                   fAnt2_BodyOff_Lengthw_NewValue != fAnt2_BodyOff_Lengthw_CurrentValue;
            bReEstimateHeadingErrorSingleAntenna = true;
            // In dual mode the re-estimate runs if bReEstimateHeadingErrorDualAntenna is set; with
            // the aux offset restored, the stepped vector equals the baseline one again. If
            // nothing was stepped yet, the dual branch repeats its baseline path.
            AnalyzeMeasurements();

            // Redraw and button refresh pick up the restored values and the new Undo icon state.
            ListBoxSettings();
            ButtonSettings();
        }

        /// <summary>
        /// Toggles which radius basis page 1 shows. Both sets were computed in the baseline, so
        /// only a redraw is needed.
        /// </summary>
        private void ReCalcButton_Pressed(object sender, EventArgs e)
        {
            if (windowState == enumWindowState.SingleAntenna_Page1_CoordinateError)
            {
                if (bResultsBasedOnEstimatedRadius)
                    bResultsBasedOnEstimatedRadius = false;
                else
                    bResultsBasedOnEstimatedRadius = true;

                ListBoxSettings();
                ButtonSettings();
            }
        }

        /// <summary>
        /// Steps the current page's value down by 0.003, records a change, recomputes and redraws.
        /// In single mode the sideways offset is stepped on page 2 and the boom offset on page 3;
        /// on other pages only the recompute runs. In dual mode the aux lengthwise offset is
        /// stepped.
        /// </summary>
        private void MinusButton_Pressed(object sender, EventArgs e)
        {
            switch(mainMenuForm.gpsInformation.typeOfPositionSystem)
            {
                case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS:
                    switch (windowState)
                    {
                        case enumWindowState.SingleAntenna_Page2_AntOffsets:
                            // Example: sideways 0.900 becomes 0.897; with radius 1.5 the derived
                            // lengthwise becomes √(2.25 − 0.804609), about 1.2022.
                            fAnt1_BodyOff_Sidew_NewValue -= 0.003f;
                            // These handlers only set the flag; only Undo recomputes it, so
                            // stepping back to the read value with Plus leaves it set.
                            if (fAnt1_BodyOff_Sidew_NewValue != fAnt1_BodyOff_Sidew_CurrentValue)
                                bChangesHaveBeenMade = true;
                            break;
                        case enumWindowState.SingleAntenna_Page3_BoomOffset:
                            fBoomOffset_NewValue -= 0.003f;
                            if (fBoomOffset_NewValue != fBoomOffset_CurrentValue)
                                bChangesHaveBeenMade = true;
                            break;
                    }
                    // Always set in single mode, even on a page with no steppable value.
                    bReEstimateHeadingErrorSingleAntenna = true;
                    AnalyzeMeasurements();

                    ListBoxSettings();
                    ButtonSettings();
                    break;
                // -----------------------------------
                case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS:
                    // Example: aux lengthwise 1.000 becomes 0.997, changing body vector Z by
                    // −0.003.
                    fAnt2_BodyOff_Lengthw_NewValue -= 0.003f;
                    if (fAnt2_BodyOff_Lengthw_NewValue != fAnt2_BodyOff_Lengthw_CurrentValue)
                        bChangesHaveBeenMade = true;

                    // The dual flag makes later analyses re-estimate from the stored baseline.
                    bReEstimateHeadingErrorDualAntenna = true;
                    AnalyzeMeasurements();

                    ListBoxSettings();
                    ButtonSettings();
                    break;
            }
        }

        /// <summary>
        /// Same as MinusButton_Pressed with the step added instead of subtracted.
        /// </summary>
        private void PlusButton_Pressed(object sender, EventArgs e)
        {
            switch(mainMenuForm.gpsInformation.typeOfPositionSystem)
            {
                case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS:
                    switch (windowState)
                    {
                        case enumWindowState.SingleAntenna_Page2_AntOffsets:
                            // Example: sideways 0.900 becomes 0.903, and the derived lengthwise
                            // shrinks with it for a fixed radius.
                            fAnt1_BodyOff_Sidew_NewValue += 0.003f;
                            if (fAnt1_BodyOff_Sidew_NewValue != fAnt1_BodyOff_Sidew_CurrentValue)
                                bChangesHaveBeenMade = true;
                            break;
                        case enumWindowState.SingleAntenna_Page3_BoomOffset:
                            fBoomOffset_NewValue += 0.003f;
                            if (fBoomOffset_NewValue != fBoomOffset_CurrentValue)
                                bChangesHaveBeenMade = true;
                            break;
                    }
                    bReEstimateHeadingErrorSingleAntenna = true;
                    AnalyzeMeasurements();

                    ListBoxSettings();
                    ButtonSettings();
                    break;
                // -----------------------------------
                case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS:
                    // Example: aux lengthwise 1.000 becomes 1.003.
                    fAnt2_BodyOff_Lengthw_NewValue += 0.003f;
                    if (fAnt2_BodyOff_Lengthw_NewValue != fAnt2_BodyOff_Lengthw_CurrentValue)
                        bChangesHaveBeenMade = true;

                    bReEstimateHeadingErrorDualAntenna = true;
                    AnalyzeMeasurements();

                    ListBoxSettings();
                    ButtonSettings();
                    break;
            }
        }

        /// <summary>
        /// Raises the page counter and shows the page for its new value. Past the last page it
        /// either opens the save prompt or returns to the digging screen.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
            {
                // ------------------------------------------------------
                case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS:
                    iNextButtonCounter ++;
                    if (iNextButtonCounter == 1)
                    {
                        windowState = enumWindowState.SingleAntenna_Page2_AntOffsets;
                        // Page 2 reads the re-estimated arrays, so the first single-antenna
                        // re-estimate runs here before the page is drawn.
                        bReEstimateHeadingErrorSingleAntenna = true;
                        AnalyzeMeasurements();

                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else
                    {
                        if (iNextButtonCounter == 2)
                        {
                            // Page 3 reuses the arrays from the last re-estimate.
                            windowState = enumWindowState.SingleAntenna_Page3_BoomOffset;
                            ListBoxSettings();
                            ButtonSettings();
                        }
                        else
                        {
                            if (iNextButtonCounter == 3)
                            {
                                windowState = enumWindowState.SingleAntenna_Page4_NewEstimates;

                                ListBoxSettings();
                                ButtonSettings();
                            }
                            else
                            {
                                // Past page 4: with changes, a save prompt receives this form and
                                // this form stays open; without changes, the digging screen opens
                                // and this form closes. The counter keeps its raised value either
                                // way.
                                if (bChangesHaveBeenMade)
                                {
                                    SaveChangesYesNoForm SaveChangesYesNoForm = new SaveChangesYesNoForm(mainMenuForm, this);
                                    SaveChangesYesNoForm.Visible = true;
                                    SaveChangesYesNoForm.Activate();
                                }
                                else
                                {
                                    mainMenuForm.EnterDiggingForm(false);
                                    this.DisposeAndClose();
                                }
                            }
                        }
                    }
                    break;

                // ------------------------------------------------------
                case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS:
                    iNextButtonCounter++;
                    if (iNextButtonCounter == 1)
                    {
                        // Dual page 2 uses fHeadingError, which equals the baseline until a step
                        // is made, so no recompute is needed here.
                        windowState = enumWindowState.DualAntenna_Page2_HeadingError;
                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else
                    {
                        if (iNextButtonCounter == 2)
                        { 
                            windowState = enumWindowState.DualAntenna_Page3_Estimated;
                            ListBoxSettings();
                            ButtonSettings();
                        }
                        else
                        {
                            // Past dual page 3: same choice between save prompt and digging
                            // screen.
                            if (bChangesHaveBeenMade)
                            {
                                SaveChangesYesNoForm SaveChangesYesNoForm = new SaveChangesYesNoForm(mainMenuForm, this);
                                SaveChangesYesNoForm.Visible = true;
                                SaveChangesYesNoForm.Activate();
                            }
                            else
                            {
                                mainMenuForm.EnterDiggingForm(false);
                                this.DisposeAndClose();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Lowers the page counter and shows the page for its new value. Values outside the page
        /// range leave the wizard for the previous form, chosen by whether earlier bucket
        /// measurements were reused.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
            {
                // ------------------------------------------------------
                case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS:
                    iNextButtonCounter--;
                    // Counter 0 is page 1 of the mode.
                    if (iNextButtonCounter == 0)
                    {
                        windowState = enumWindowState.SingleAntenna_Page1_CoordinateError;
                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else
                    {
                        if (iNextButtonCounter == 1)
                        {
                            windowState = enumWindowState.SingleAntenna_Page2_AntOffsets;
                            ListBoxSettings();
                            ButtonSettings();
                        }
                        else
                        {
                            // Counter 3 is reached by Back after Next went past page 4, and it
                            // shows page 3, not page 4.
                            if (iNextButtonCounter == 2 || iNextButtonCounter == 3)
                            {
                                windowState = enumWindowState.SingleAntenna_Page3_BoomOffset;
                                ListBoxSettings();
                                ButtonSettings();
                            }
                            else
                            {
                                // Any other value, such as −1 from Back on page 1, leaves the
                                // wizard with the same store and fromDigWarn passed on.
                                if (coordCheck_TempStore.UsePreviousBucketMeasurements == true)
                                {
                                    UsePreviousBucketTipMeasYesNoForm UsePreviousBucketTipMeasYesNoForm = new UsePreviousBucketTipMeasYesNoForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                                    UsePreviousBucketTipMeasYesNoForm.Visible = true;
                                    UsePreviousBucketTipMeasYesNoForm.Activate();
                                    this.DisposeAndClose();
                                }
                                else
                                {
                                    CheckRefPointsWithBucketTipForm CheckRefPointsWithBucketTipForm = new CheckRefPointsWithBucketTipForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                                    CheckRefPointsWithBucketTipForm.Visible = true;
                                    CheckRefPointsWithBucketTipForm.Activate();
                                    this.DisposeAndClose();
                                }
                            }
                        }
                    }
                    break;

                // ------------------------------------------------------
                case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS:
                    iNextButtonCounter--;
                    // Counter 0 is dual page 1.
                    if (iNextButtonCounter == 0)
                    {
                        windowState = enumWindowState.DualAntenna_Page1_CoordinateError;
                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else
                    {
                        if (iNextButtonCounter == 1)
                        { 
                            windowState = enumWindowState.DualAntenna_Page2_HeadingError;
                            ListBoxSettings();
                            ButtonSettings();
                        }
                        else if (iNextButtonCounter == 2)
                        {
                            // Back from the save prompt after the last page shows that page again.
                            windowState = enumWindowState.DualAntenna_Page3_Estimated;
                            ListBoxSettings();
                            ButtonSettings();
                        }
                        else
                        {
                            // Any other value leaves the wizard.
                            if (coordCheck_TempStore.UsePreviousBucketMeasurements == true)
                            {
                                UsePreviousBucketTipMeasYesNoForm UsePreviousBucketTipMeasYesNoForm = new UsePreviousBucketTipMeasYesNoForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                                UsePreviousBucketTipMeasYesNoForm.Visible = true;
                                UsePreviousBucketTipMeasYesNoForm.Activate();
                                this.DisposeAndClose();
                            }
                            else
                            {
                                CheckRefPointsWithBucketTipForm CheckRefPointsWithBucketTipForm = new CheckRefPointsWithBucketTipForm(mainMenuForm, coordCheck_TempStore, fromDigWarn);
                                CheckRefPointsWithBucketTipForm.Visible = true;
                                CheckRefPointsWithBucketTipForm.Activate();
                                this.DisposeAndClose();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Zeroes values whose magnitude is below eps and rounds the rest to three decimals with
        /// Math.Round's default round-half-to-even. Example: −0.0008 becomes 0 and 1.23456 becomes
        /// 1.235. eps is only the zero threshold; the decimal count is fixed at three.
        /// </summary>
        private void RoundDouble(ref System.Double dValueToRound, double eps)
        {
            if (Math.Abs(dValueToRound) < eps)
                dValueToRound = 0f;
            else
                dValueToRound = Math.Round(dValueToRound, 3);
        }

        /// <summary>
        /// Float version of RoundDouble. The value is widened to double for rounding and narrowed
        /// back, so it holds the nearest float to the three-decimal result.
        /// </summary>
        private void RoundFloat(ref System.Single fValueToRound, double eps)
        {
            if (Math.Abs(fValueToRound) < eps)
                fValueToRound = 0f;
            else
                fValueToRound = (float)Math.Round(fValueToRound, 3);
        }

        /// <summary>
        /// Writes the stepped offsets to the current machine's configuration when a change was
        /// recorded. In single mode all three values are written even if only one changed; in dual
        /// mode only the aux lengthwise offset. Values are converted with Convert.ToString, which
        /// formats with the current culture.
        /// </summary>
        public void SaveChangesToDisk()
        {
            if (bDEBUG)
                Console.WriteLine("\nCompCoordForm.SaveChanges(): bChangesHaveBeenMade = " + bChangesHaveBeenMade.ToString());
            if (bChangesHaveBeenMade)
            {
                switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
                {
                    case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS:
                        // Stepped sideways offset written through the Antenna1 X-length write.
                        bCommandSuccessful = mainMenuForm.ex.WriteBoomOff_XLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(fAnt1_BodyOff_Sidew_NewValue));
                        if (bDEBUG)
                        {
                            if (bCommandSuccessful)
                                Console.WriteLine("\nCompCoordForm.SaveChanges(): Antenna1_Off_X successfully saved to disk.");
                            else
                                Console.WriteLine("\nCompCoordForm.SaveChanges(): Failed to store Antenna1_Off_X to disk.");
                        }
                        // Derived lengthwise offset written through the Antenna1 Z-length write.
                        bCommandSuccessful = mainMenuForm.ex.WriteBoomOff_ZLength_Antenna1(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(fAnt1_BodyOff_Lengthw_NewValue));
                        if (bDEBUG)
                        {
                            if (bCommandSuccessful)
                                Console.WriteLine("\nCompCoordForm.SaveChanges(): Antenna1_Off_Z successfully saved to disk.");
                            else
                                Console.WriteLine("\nCompCoordForm.SaveChanges(): Failed to store Antenna1_Off_Z to disk.");
                        }
                        // Stepped boom offset written through the boom X-length write.
                        bCommandSuccessful = mainMenuForm.ex.WriteBoomOff_XLength(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(fBoomOffset_NewValue));
                        if (bDEBUG)
                        {
                            if (bCommandSuccessful)
                                Console.WriteLine("\nCompCoordForm.SaveChanges(): BoomOffset_X successfully saved to disk.");
                            else
                                Console.WriteLine("\nCompCoordForm.SaveChanges(): Failed to store BoomOffset_X to disk.");
                        }
                        break;

                    case ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS:
                        // Stepped aux lengthwise offset written through the aux pitch-length
                        // write.
                        bCommandSuccessful = mainMenuForm.ex.WritePitchLengthAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToString(fAnt2_BodyOff_Lengthw_NewValue));
                        if (bDEBUG)
                        {
                            if (bCommandSuccessful)
                                Console.WriteLine("\nCompCoordForm.SaveChanges(): 'Antenna2_Off_Z' successfully saved to disk.");
                            else
                                Console.WriteLine("\nCompCoordForm.SaveChanges(): Failed to store 'Antenna2_Off_Z' to disk.");
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// For each point, shifts that point's centre and then returns the bearing difference and
        /// the horizontal distance difference of bucket tip versus reference as seen from that
        /// centre. It returns false with the outputs unchanged if tip and reference counts differ,
        /// and vaP0 must be at least as long. Callers ignore the result.
        /// </summary>
        private bool CalculateHeadingAndReachError( ZalriVia.Business.Kinematics.dVector3[] vaP1_BucketTip, ZalriVia.Business.Kinematics.dVector3[] vaP2_RefPoints, ZalriVia.Business.Kinematics.dVector3[] vaP0,
                                                    ref float[] faNewHeadingError,
                                                    ref float[] faNewHorReachError)
        {
            if (vaP1_BucketTip.GetLength(0) != vaP2_RefPoints.GetLength(0))
                return false;

            ZalriVia.Business.Kinematics.dVector3 vDirBT0_RP = new ZalriVia.Business.Kinematics.dVector3(), vDirBT0_BT = new ZalriVia.Business.Kinematics.dVector3();
            float fCurrentHorDist = 0f;

            // New arrays are assigned through ref, so the caller's fields now point to them.
            faNewHeadingError = new float[vaP2_RefPoints.GetLength(0)];
            faNewHorReachError = new float[vaP2_RefPoints.GetLength(0)];
            for (int iTmp = 0; iTmp < vaP2_RefPoints.GetLength(0); iTmp++)
            {
                // Changes the caller's array entries in place; a second call with the same array
                // adds the shift again.
                vaP0[iTmp] = ZalriVia.Business.Kinematics.dVector3.Add(vaP0[iTmp], mainMenuForm.ValueToSubtractFromEverything);
                vDirBT0_RP = ZalriVia.Business.Kinematics.dVector3.Subtract(vaP2_RefPoints[iTmp], vaP0[iTmp]);
                vDirBT0_BT = ZalriVia.Business.Kinematics.dVector3.Subtract(vaP1_BucketTip[iTmp], vaP0[iTmp]);

                // Calculate heading error:
                faNewHeadingError[iTmp] = Convert.ToSingle(Math.Atan2( vDirBT0_BT.Y, vDirBT0_BT.X ) -
                                                           Math.Atan2( vDirBT0_RP.Y, vDirBT0_RP.X ) );

                // Calculate horizontal reach error:
                fCurrentHorDist = (float)Math.Sqrt( Math.Pow(vDirBT0_BT.X, 2) + Math.Pow(vDirBT0_BT.Y, 2) );
                // Positive when the tip lies farther from the centre than the reference.
                faNewHorReachError[iTmp] = fCurrentHorDist - (float)Math.Sqrt( Math.Pow(vDirBT0_RP.X, 2) + Math.Pow(vDirBT0_RP.Y, 2) );
            }

            return true;
        }

        /// <summary>
        /// Rebuilds one bucket-tip position per measurement from the given offsets, using the
        /// chosen slew centre to fix each measurement's compass angle. It returns false on an
        /// exception; by then the output array has already been replaced, so entries not yet
        /// reached keep default values. Callers ignore the result.
        /// </summary>
        private bool CalculateBucketTipMeasurementOfRefPoints(  TorlaLin.Structs.ExcavatorPositionStruct[] ZalriViaMeasurements, bool bRadiusIsKnown,
                                            ref ZalriVia.Business.Kinematics.dVector3[] vaBucketTipPosition,
                                            float fAnt1_Roll_Offset, float fAnt1_Pitch_Offset, float fBoomOffset)
        {
            try
            {
                if (bDEBUG)
                {
                    Console.WriteLine("");
                    Console.WriteLine("____________________");
                    Console.WriteLine("XYZErrorWrtRefPoints() entered with 'bRadiusIsKnown' = " + bRadiusIsKnown.ToString());
                    Console.WriteLine("");
                }

                ZalriVia.Business.Kinematics.dVector3 vTempRealBucketCoordinate, tempCircleCenter2;
                             
                // Offsets go into the model's constant start points before the loop and stay set
                // after the call.
                updateExcavator.vPosBoomBolt_ConstantStartPoint.X = fBoomOffset;
                // The sideways offset is negated for the model's X; the lengthwise offset becomes
                // Z.
                updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X = -fAnt1_Roll_Offset;
                updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z =  fAnt1_Pitch_Offset;

                // The output array is replaced here, before any entry is filled.
                vaBucketTipPosition = new ZalriVia.Business.Kinematics.dVector3[ZalriViaMeasurements.GetLength(0)];
                float[] fHeading_Ant1SlewCenter = new float[ZalriViaMeasurements.GetLength(0)];

                // Scratch values that EquateExcavator needs by ref; they are not read afterwards.
                float fTempBoomLength = 0f;
                ZalriVia.HeightOfBucket tempHeightBucket = ZalriVia.HeightOfBucket.BelowTarget;

                updateExcavator.bSkipSurfaceCheck = true;       // if true, bucket shall not be dug into the ground.
                if (bDEBUG)
                {
                    Console.WriteLine("");
                    Console.WriteLine("(SC_Estim.X -SC_Known.X) =" + (dvSlewCenterBasedOnEstimatedRadius.X - dvSlewCenterBasedOnKnownRadius.X).ToString());
                    Console.WriteLine("(SC_Estim.Y -SC_Known.Y) =" + (dvSlewCenterBasedOnEstimatedRadius.Y - dvSlewCenterBasedOnKnownRadius.Y).ToString());
                    Console.WriteLine("");
                    Console.WriteLine("==== Using 'zalriviaMeasurementStruct[i].vCircleCentrePos': =====");
                    Console.WriteLine("");
                }
                for (int iTmp = 0; iTmp < ZalriViaMeasurements.GetLength(0); iTmp++)
                {
                    // Bearing from the antenna toward the slew centre: the estimated-radius centre
                    // when bRadiusIsKnown is false, the known-radius one when true.
                    if (!bRadiusIsKnown)
                        fHeading_Ant1SlewCenter[iTmp] = (float)Math.Atan2( dvSlewCenterBasedOnEstimatedRadius.Y - ZalriViaMeasurements[iTmp].vAntennaPos_ToReturn.Y,
                                                                                dvSlewCenterBasedOnEstimatedRadius.X - ZalriViaMeasurements[iTmp].vAntennaPos_ToReturn.X );
                    else
                    {
                        fHeading_Ant1SlewCenter[iTmp] = (float)Math.Atan2( dvSlewCenterBasedOnKnownRadius.Y - ZalriViaMeasurements[iTmp].vAntennaPos_ToReturn.Y,
                                                                                dvSlewCenterBasedOnKnownRadius.X - ZalriViaMeasurements[iTmp].vAntennaPos_ToReturn.X );
                    }
                                       
                    if (bDEBUG)
                    {
                        Console.WriteLine("");
                        Console.WriteLine("fHeading_Ant1SlewCenter[" + iTmp.ToString() + "] = " + (fHeading_Ant1SlewCenter[iTmp] * 180 / (float)Math.PI).ToString());
                        Console.WriteLine("fHeadingOneAntenna[" + iTmp.ToString() + "] = " + (ZalriViaMeasurements[iTmp].fHeadingOneAntenna * 180 / (float)Math.PI).ToString());
                        Console.WriteLine("");
                        Console.WriteLine("vAntennaPos_ToReturn.X[" + iTmp.ToString() + "] = " + ZalriViaMeasurements[iTmp].vAntennaPos_ToReturn.X.ToString());
                        Console.WriteLine("vAntennaPos_ToReturn.Y[" + iTmp.ToString() + "] = " + ZalriViaMeasurements[iTmp].vAntennaPos_ToReturn.Y.ToString());
                        Console.WriteLine("");
                    }
                    
                    Microsoft.DirectX.Vector3 vAux = new Microsoft.DirectX.Vector3();

                    // Vector3 is a value type, so zeroing Y and rotating change only this copy,
                    // not the model's start point.
                    vAux = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
                    vAux.Y = 0;
                    vAux.TransformCoordinate(Microsoft.DirectX.Matrix.RotationYawPitchRoll(0, -ZalriViaMeasurements[iTmp].angleStruct.fPitchAngle, -ZalriViaMeasurements[iTmp].angleStruct.fRollAngle));
                    // Compass angle is the bearing to the slew centre minus the angle atan(X/Z) of
                    // the tilted antenna offset. It is written into the element of the passed
                    // array, so the caller's measurement array keeps it. If X and Z are both zero,
                    // X/Z is NaN.
                    ZalriViaMeasurements[iTmp].angleStruct.fCompassAngle = fHeading_Ant1SlewCenter[iTmp] - (float)Math.Atan(vAux.X / vAux.Z);

                    // The model takes the updated angles, including the new compass angle.
                    updateExcavator.AS = ZalriViaMeasurements[iTmp].angleStruct;
                    // Evaluating the model fills vPartOfBucketTipInUse, read below.
                    updateExcavator.EquateExcavator(ref fTempBoomLength, ref tempHeightBucket, false);

                    // Slew center, bucket tooth, bucket middle, bucket pitch angle and bucket heading:
                    vTempRealBucketCoordinate = updateExcavator.GetRealBucketCoordinate(new ZalriVia.Business.Kinematics.dVector3(
                                                (float)ZalriViaMeasurements[iTmp].vAntennaPos_ToReturn.Y,  // x = y    <-----------------
                                                (float)ZalriViaMeasurements[iTmp].vAntennaPos_ToReturn.Z,  // y = z    <-----------------
                                                (float)ZalriViaMeasurements[iTmp].vAntennaPos_ToReturn.X), // z = x    <-----------------
                                                5);

                    // Bucket tip is the antenna position plus the model's tip offset with axes
                    // mapped X←Z, Y←X, Z←Y; it uses vAntennaPos, not vAntennaPos_ToReturn.
                    tempCircleCenter2.X = ZalriViaMeasurements[iTmp].vAntennaPos.X + updateExcavator.vPartOfBucketTipInUse.Z;
                    tempCircleCenter2.Y = ZalriViaMeasurements[iTmp].vAntennaPos.Y + updateExcavator.vPartOfBucketTipInUse.X;
                    tempCircleCenter2.Z = ZalriViaMeasurements[iTmp].vAntennaPos.Z + updateExcavator.vPartOfBucketTipInUse.Y;

                    // The tip is copied field by field into the output entry.
                    vaBucketTipPosition[iTmp].X = tempCircleCenter2.X;
                    vaBucketTipPosition[iTmp].Y = tempCircleCenter2.Y;
                    vaBucketTipPosition[iTmp].Z = tempCircleCenter2.Z;
                    if (bDEBUG == true)
                    {
                        Console.WriteLine("");
                        Console.WriteLine("(RealBucketCoord.X - BucketPos.X) = " + (vTempRealBucketCoordinate.X - tempCircleCenter2.X).ToString());
                        Console.WriteLine("(RealBucketCoord.Y - BucketPos.Y) = " + (vTempRealBucketCoordinate.Y - tempCircleCenter2.Y).ToString());
                        Console.WriteLine("(RealBucketCoord.Z - BucketPos.Z) = " + (vTempRealBucketCoordinate.Z - tempCircleCenter2.Z).ToString());
                        Console.WriteLine("");
                    }
                }

                return true;
            }
            catch (Exception myEx)
            {
                myEx.ToString();
                if (bDEBUG)
                {
                    Console.WriteLine("Exception in XYZErrorWrtRefPoints():");
                    Console.WriteLine(myEx.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// Rebuilds a slew centre by replaying the stored NMEA sentences through the GPS handler
        /// with its live events unhooked. For an unknown radius, estimation is started before the
        /// replay and stopped after the centre is read; the handler's live events are hooked again
        /// at the end.
        /// </summary>
        private ZalriVia.Business.Kinematics.dVector3 CalculateSlewCenterFromNMEAlog(bool bRadiusIsKnown)
        {
            if (bDEBUG == true)
            {
                Console.WriteLine("");
                Console.WriteLine("--------------------------------------------------------START");
                Console.WriteLine("CalculateSlewCenterFromNMEAlog() entered.");
                Console.WriteLine("coordCheck_TempStore.NMEAlog.GetLength(0) = " + coordCheck_TempStore.NMEAlog.GetLength(0).ToString());
                Console.WriteLine("...");
            }
            
            ZalriVia.Business.Kinematics.dVector3 dCircleCenter = new ZalriVia.Business.Kinematics.dVector3();

            // Live event handlers are unhooked for the replay and hooked again after it.
            mainMenuForm.gpsInformation.UnHookEventsForDebug();
            // Radius estimation runs only for an unknown radius; with a known radius the handler
            // works with its own radius setting.
            if (!bRadiusIsKnown)
                mainMenuForm.gpsInformation.StartEstimSlewCenterRadius();
            // Each logged sentence is fed in order through the COM1 receive path with true as the
            // first argument.
            for (int iTmp = 0; iTmp < coordCheck_TempStore.NMEAlog.GetLength(0); iTmp++)
               mainMenuForm.gpsInformation.ToDoWhenDataReceivedCom1(true, coordCheck_TempStore.NMEAlog[iTmp]);
            // The centre is whatever vPreviousCentreOfSpehere holds after the last sentence, read
            // before estimation stops.
            dCircleCenter = mainMenuForm.gpsInformation.calcCentreOfCircle.vPreviousCentreOfSpehere;
            if (!bRadiusIsKnown)
                mainMenuForm.gpsInformation.StopEstimSlewCenterRadius();
            // Hooking back restores the normal live handling.
            mainMenuForm.gpsInformation.HookEventsAfterDebug();
            if (bDEBUG)
            {
                Console.WriteLine("'dCircleCenter' for 'bRadiusIsKnown' = " + bRadiusIsKnown.ToString());
                Console.WriteLine("dCircleCenter.X = " + dCircleCenter.X.ToString());
                Console.WriteLine("dCircleCenter.Y = " + dCircleCenter.Y.ToString());
                Console.WriteLine("dCircleCenter.Z = " + dCircleCenter.Z.ToString());
                Console.WriteLine("");
                Console.WriteLine("  vs estimate with unknown radius made while turning round:");
                Console.WriteLine("             .X = " + coordCheck_TempStore.CircleCenterBasedOnEstimatedRadius.X.ToString());
                Console.WriteLine("             .Y = " + coordCheck_TempStore.CircleCenterBasedOnEstimatedRadius.Y.ToString());
                Console.WriteLine("             .Z = " + coordCheck_TempStore.CircleCenterBasedOnEstimatedRadius.Z.ToString());
                Console.WriteLine("");
                ZalriVia.Business.Kinematics.dVector3 dvTmp = ZalriVia.Business.Kinematics.dVector3.Subtract(dCircleCenter, coordCheck_TempStore.CircleCenterBasedOnEstimatedRadius);
                Console.WriteLine("=> Norm2_XYZ error = " + dvTmp.Length().ToString());
                dvTmp.Z = 0;
                Console.WriteLine("=> Norm2_XY error = " + dvTmp.Length().ToString());
                Console.WriteLine("");
                Console.WriteLine("--------------------------------------------------------END");
                Console.WriteLine("");
            }
            // Returned to AnalyzeMeasurements, which keeps it as one of the two slew centres.
            return dCircleCenter;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer dispose pattern: managed components are released only when disposing is true,
        /// then the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            // CompareCoordinatesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "CompareCoordinatesForm";
            this.Text = "CompareCoordinatesForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
