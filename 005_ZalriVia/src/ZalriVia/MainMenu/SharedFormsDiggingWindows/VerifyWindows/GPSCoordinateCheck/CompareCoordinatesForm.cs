/*
 * Compares surveyed reference-point coordinates with the bucket-tip positions that a single- or
 * dual-antenna GNSS excavator setup recorded at them. It shows the errors over result pages where
 * antenna and boom offsets can be nudged and the errors recomputed. The constructor copies
 * settings from the shared CoordCheck_TempStore, picks the first page and calls
 * AddControlsAndCreateObjects, which reads the stored offsets and runs the first pass of
 * AnalyzeMeasurements before drawing. Plus, Minus and Undo change only the New offset fields,
 * raise a re-estimate flag, then rerun AnalyzeMeasurements, ListBoxSettings and ButtonSettings in
 * that order. Next and Back step a counter through the pages; going past the last page offers to
 * save or opens the digging form.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;

using Microsoft.WindowsMobile.DirectX;

using ZalriVia.GraphicClasses;
using ZalriVia.DrawingClasses;
using ZalriVia.GNSSpositioning;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

using IxraVo.Vector;
using CalriLio;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck
{
    #region class CompareCoordinatesForm
    /// <summary>
    /// Wizard form on ZalriViaForm. Every result lives in the fields below: AnalyzeMeasurements
    /// rebuilds them and every page draw reads them. Arrays sized to iNumberOfRefPoints are indexed
    /// in step, so element i of every error, heading and reach array belongs to reference point i
    /// and to measurement i.
    /// </summary>
    internal class CompareCoordinatesForm : ZalriViaForm
    {
        #region enum enumWindowState
        /// <summary>
        /// Pages of the two wizards: four for a single antenna and three for two antennas.
        /// windowState picks the case in ListBoxSettings, LabelSettings and ButtonSettings, so a
        /// new page needs a case in each. EXIT_NotSet is the starting value; it stays when the
        /// constructor meets any other position system, and then no page case matches.
        /// </summary>
        private enum enumWindowState { SingleAntenna_Page1_CoordinateError, 
                                       SingleAntenna_Page2_AntOffsets,
                                       SingleAntenna_Page3_BoomOffset,
                                       SingleAntenna_Page4_NewEstimates,
                                       DualAntenna_Page1_CoordinateError,
                                       DualAntenna_Page2_HeadingError,
                                       DualAntenna_Page3_Estimated,
                                       QuitWithoutSavingChanges,
                                       EXIT_NotSet };
        #endregion
        /// <summary>
        /// Current page. Only the constructor and the Next and Back handlers change it, and they
        /// always do so before ListBoxSettings redraws.
        /// </summary>
        private CompareCoordinatesForm.enumWindowState windowState = enumWindowState.EXIT_NotSet;
        #region delta's
        /// <summary>
        /// Slew centres for single-antenna results, one belonging to the estimated radius and one
        /// to the known radius. The first pass of AnalyzeMeasurements fills both, taking one from
        /// the store or from measurement 0 and recomputing the other by replaying the NMEA log.
        /// CalculateBucketTipMeasurementOfRefPoints reads them directly.
        /// </summary>
        private IxraVo.Vector.dVector3 dvSlewCenterBasedOnEstimatedRadius = new dVector3();
        private IxraVo.Vector.dVector3 dvSlewCenterBasedOnKnownRadius = new dVector3();
        /// <summary>
        /// Largest accepted horizontal spread between the circle centres of any two measurements. A
        /// greater spread sets bWARNING_SlewCenterMovedWhileMeasuring. It uses the same units as
        /// the coordinates it is compared with.
        /// </summary>
        private const double dMaxAcceptableHorizontalMovementOfCircleCenter = 0.005d;

        /// <summary>
        /// Heading error per point, in radians: the bearing to the bucket tip minus the bearing to
        /// the reference point, both seen from the slew centre. For two antennas it is first
        /// measured, and later overwritten with the baseline plus the change caused by the edited
        /// antenna 2 offset.
        /// </summary>
        private float[] fHeadingError = new float[0];
        /// <summary>
        /// Dual-antenna baseline copy of fHeadingError taken on the first pass, so that
        /// re-estimates add their change to the measured value and not to an earlier estimate.
        /// </summary>
        private float[] fHeadingError_Currently = new float[0];
        /// <summary>
        /// Heading change per point caused by the edited antenna 2 lengthwise offset, in radians.
        /// It is reallocated on every dual-antenna re-estimate.
        /// </summary>
        private float[] fCalcChangeInHeadingErrorDualAntenna = new float[0];
        /// <summary>
        /// Dual-antenna reach error: the horizontal distance from slew centre to bucket tip minus
        /// the distance from slew centre to reference point. A positive value means the bucket tip
        /// was measured farther out.
        /// </summary>
        private float[] fHorizontalReachError = new float[0];

        /// <summary>
        /// Single-antenna results measured against the known-radius slew centre (labelled current
        /// radius) and against the estimated one. Page 1 lists one set or the other depending on
        /// bResultsBasedOnEstimatedRadius, and the Recalculate button switches between them.
        /// </summary>
        private float[] fHeadingError_SCwithCurrentRadius = new float[0];
        private float[] fHorReachError_SCwithCurrentRadius = new float[0];
        private float[] fHeadingError_SCwithEstimRadius = new float[0];
        private float[] fHorReachError_SCwithEstimRadius  = new float[0];
        /// <summary>
        /// Results after the operator's offset edits. Only the single-antenna re-estimate branch
        /// fills them, and pages 2, 3 and 4 read them. They stay empty arrays until
        /// NextButton_Pressed first triggers that branch.
        /// </summary>
        private float[] fHeadingError_NewEstimates = new float[0];
        private float[] fHorReachError_NewEstimates = new float[0];

        /// <summary>
        /// Dual-antenna value per point, shown on page 2 as the ideal antenna 2 pitch offset. It is
        /// computed on the first pass only, so it stays fixed while the operator edits.
        /// </summary>
        private float[] IdealAntenna2OffZ = new float[0];
        /// <summary>
        /// Reference-point coordinates, read by index from the excavator settings on the first
        /// pass. Every error in this form is the reference point minus a bucket position.
        /// </summary>
        private IxraVo.Vector.dVector3[] vaRefPoint;
        /// <summary>
        /// Antenna 1 to antenna 2 body vector per point, rotated by that measurement's pitch and
        /// roll and rebuilt on every dual-antenna pass. The _CurrentAnt2PitchOffset copy keeps the
        /// first-pass rotation made with the stored offsets, and later passes measure the change in
        /// direction against it.
        /// </summary>
        private Microsoft.WindowsMobile.DirectX.Vector3[] Ant1Ant2 = new Microsoft.WindowsMobile.DirectX.Vector3[0];
        private Microsoft.WindowsMobile.DirectX.Vector3[] Ant1Ant2_CurrentAnt2PitchOffset = new Microsoft.WindowsMobile.DirectX.Vector3[0];
        /// <summary>
        /// Dual-antenna horizontal distance per point from the slew centre to the measured bucket
        /// tip. It scales the X/Y shift applied to the estimated errors.
        /// </summary>
        private float[] fHorizontalDist_SlewCenter_BucketTip = new float[0];
        /// <summary>
        /// Dual-antenna vectors per point from the slew centre to the bucket tip and to the
        /// reference point, and the reference-minus-bucket error.
        /// </summary>
        private IxraVo.Vector.dVector3[] vaSlewCenter_BucketTip;
        private IxraVo.Vector.dVector3[] vaSlewCenter_RefPoint;
        private IxraVo.Vector.dVector3[] vaErrorXYZ;
        /// <summary>
        /// Dual-antenna errors after the bucket tip is turned about the slew centre by the heading
        /// change. They are seeded from vaErrorXYZ on the first pass.
        /// </summary>
        private IxraVo.Vector.dVector3[] vaErrorXYZ_Estimated;
        /// <summary>
        /// Single-antenna reference-minus-bucket errors against each slew centre. Whether an array
        /// holds the recorded bucket tip or the recomputed one depends on whether the radius was
        /// estimated.
        /// </summary>
        private IxraVo.Vector.dVector3[] vaErrorXYZ_SCwithCurrentRadius;
        private IxraVo.Vector.dVector3[] vaErrorXYZ_SCwithEstimRadius;
        /// <summary>
        /// Reference point minus the bucket tip recomputed with the edited offsets.
        /// </summary>
        private IxraVo.Vector.dVector3[] vaErrorXYZ_NewEstimates;
        /// <summary>
        /// Measurement records from the store, one per reference point, with bucket, antenna and
        /// circle-centre positions and the angle set. CalculateBucketTipMeasurementOfRefPoints
        /// overwrites the compass angle of each record.
        /// </summary>
        private ExcavatorPositionStruct[] zalriviaMeasurementStruct;
        /// <summary>
        /// Antenna 1 to antenna 2 offset in the body frame: X sideways, Y height, Z lengthwise.
        /// </summary>
        private Microsoft.WindowsMobile.DirectX.Vector3 vBody_Ant1Ant2;
        /// <summary>
        /// Capital delta, code point 916, put in front of every result label.
        /// </summary>
        private string sGreekCapitalDelta = Convert.ToChar(916).ToString();
        /// <summary>
        /// Re-estimate flags. While both are false, AnalyzeMeasurements runs its first pass, which
        /// reads the positions and allocates the shared arrays. Once either flag is true, that
        /// block is skipped and only the edited offsets are recomputed. Next, Plus, Minus and Undo
        /// set these flags, and nothing in this class clears them.
        /// </summary>
        private bool bReEstimateHeadingErrorDualAntenna= false;
        private bool bReEstimateHeadingErrorSingleAntenna= false;
        /// <summary>
        /// Offsets come in pairs. The Current value is read from storage in
        /// AddControlsAndCreateObjects, and the New value is the one the operator edits. Change
        /// detection and Undo compare the two, and SaveChangesToDisk writes the New values.
        /// </summary>
        private float fAnt1_BodyOff_Lengthw_CurrentValue;
        private float fAnt1_BodyOff_Lengthw_NewValue;
        private float fAnt1_BodyOff_Sidew_CurrentValue;
        private float fAnt1_BodyOff_Sidew_NewValue;
        /// <summary>
        /// Read from storage and never edited here. The antenna 1 height is used only in the
        /// dual-antenna body vector.
        /// </summary>
        private float fAnt1_BodyOff_Height;
        private float fAnt2_BodyOff_Lengthw_CurrentValue;
        private float fAnt2_BodyOff_Lengthw_NewValue;
        /// <summary>
        /// Antenna 2 sideways offset and height, read only for dual-antenna systems.
        /// </summary>
        private float fAnt2_BodyOff_Sidew;
        private float fAnt2_BodyOff_Height;
        /// <summary>
        /// Boom offset, edited on single-antenna page 3. CalculateBucketTipMeasurementOfRefPoints
        /// writes it into the boom bolt start point of the excavator model.
        /// </summary>
        private float fBoomOffset_CurrentValue;
        private float fBoomOffset_NewValue;
        /// <summary>
        /// Bucket tips recomputed from antenna positions and offsets, one per reference point. Each
        /// recomputation replaces this array.
        /// </summary>
        private IxraVo.Vector.dVector3[] vaNewEstimateOfBucketPos;

        /// <summary>
        /// Per-point copies of slew centres and recorded bucket tips passed to
        /// CalculateHeadingAndReachError. That method shifts the centre array in place, so the
        /// copies are refilled before each call and never shared with the source fields.
        /// </summary>
        private IxraVo.Vector.dVector3[] SC_EstimRadiusTmp;
        private IxraVo.Vector.dVector3[] SC_KnownRadiusTmp;
        private IxraVo.Vector.dVector3[] BT_Tmp;
        #endregion
        #region defs

        /// <summary>
        /// Row y positions and column x starts, in design pixels passed through AdjustToScreenSize,
        /// for the five-row grid on the editing pages.
        /// </summary>
        private const float fRow1 = 60f, fRow2 = 100f, fRow3 = 140f, fRow4 = 180f, fRow5= 220f;
        private const float fCol1_Start = 10f, fCol2_Start = 195f, fCol3_Start = 290f, fCol4_Start = 530f;
        /// <summary>
        /// Column widths, computed in ListBoxSettings from the gaps between column starts. The last
        /// column reaches the right edge of the screen.
        /// </summary>
        private float fCol1_Width;
        private float fCol2_Width;
        private float fCol3_Width;
        private float fCol4_Width;
        /// <summary>
        /// Switches for the console trace output in the matching methods.
        /// </summary>
        private bool bDEBUG = false;
        private bool bDEBUG_OOM = false;
        private bool bDEBUG_SCmovement = false;
        private bool bDEBUG_Exceptions = false;
        private bool bDEBUG_ListBox = false;

        /// <summary>
        /// Set on the first single-antenna pass when two measurements' circle centres lie farther
        /// apart horizontally than dMaxAcceptableHorizontalMovementOfCircleCenter.
        /// </summary>
        private bool bWARNING_SlewCenterMovedWhileMeasuring = false;
        /// <summary>
        /// Result of the latest storage write in SaveChangesToDisk. Each write overwrites it.
        /// </summary>
        private bool bCommandSuccessful = false;
        /// <summary>
        /// Number of reference points, taken from the store. It sizes every per-point array and
        /// bounds every loop.
        /// </summary>
        private int iNumberOfRefPoints;
        private float fLengthGPSrod;
        private bool bPreviousMeasurementsUsed;
        /// <summary>
        /// True when the single-antenna check estimated the slew centre radius. Page 1 then lists
        /// the estimated radius and the measured one.
        /// </summary>
        private bool bRadiusEstimated;
        /// <summary>
        /// Estimated slew centre radius, or −1 when the constructor does not copy one, that is when
        /// a previous NMEA log is reused or no radius was estimated.
        /// </summary>
        private float fEstimatedRadius = -1f;
        /// <summary>
        /// Shared state of the coordinate check wizard. It is also passed on to the earlier forms
        /// when Back leaves this one.
        /// </summary>
        private CoordCheck_TempStore coordCheck_TempStore;
        private PictureBoxButton ReCalcButton;
        /// <summary>
        /// Selects which single-antenna result set page 1 lists. It starts equal to
        /// bRadiusEstimated and the Recalculate button flips it.
        /// </summary>
        private bool bResultsBasedOnEstimatedRadius;
        /// <summary>
        /// Passed on unchanged to the earlier wizard form when Back leaves page 1.
        /// </summary>
        private bool fromDigWarn;
        /// <summary>
        /// Excavator model used only to recompute bucket tips. Its start points are overwritten
        /// with the offsets under test on every recomputation.
        /// </summary>
        private ZalriVia.DrawingClasses.UpdateExcavator updateExcavator;
        private PictureBoxButton UndoButton;

        /// <summary>
        /// Values smaller than this in magnitude are shown as 0 by RoundDouble and RoundFloat.
        /// </summary>
        private double dEpsilon = 0.001d;
        /// <summary>
        /// Scratch values reused by every page draw.
        /// </summary>
        private double dTemp;
        private float fTemp;
        /// <summary>
        /// Visit counters. The value box of a page is created on its first visit and reused
        /// afterwards.
        /// </summary>
        private int iCounterAnt1;
        private int iCounterAnt2;
        private int iCounterBoomOffset;
        /// <summary>
        /// Set when ListBoxSettings catches an OutOfMemoryException. It switches on the OOM trace
        /// lines in later calls.
        /// </summary>
        private bool bOutOfMemoryException;
        /// <summary>
        /// Set when an edit makes an offset differ from its stored value, and recomputed by Undo.
        /// It sets the Undo icon and decides whether leaving the last page asks to save.
        /// </summary>
        private bool bChangesHaveBeenMade;
        /// <summary>
        /// Edited offsets formatted to three decimals for their value boxes.
        /// </summary>
        private string sAntenna2_PitchOffset = "";
        private string sAnt1_RollOffset_NewValue = "";
        private string sAnt1_PitchOffset_NewValue = "";
        private string sBoomOffset = "";
        #endregion
        /// <summary>
        /// One picture box, bitmap and graphics for each editable value. ListBoxSettings draws
        /// them, and InitializeCoordinateCalculator creates them on the first visit of their page.
        /// </summary>
        private PictureBox PB_Ant2_PitchOffset;
        private System.Drawing.Bitmap Bitmap_Ant2_PitchOffset;
        private System.Drawing.Graphics Graphics_Ant2_PitchOffset;
        private PictureBox PB_Ant1_PitchOffset;
        private System.Drawing.Bitmap Bitmap_Ant1_PitchOffset;
        private System.Drawing.Graphics Graphics_Ant1_PitchOffset;
        private PictureBox PB_Ant1_RollOffset;
        private System.Drawing.Bitmap Bitmap_Ant1_RollOffset;
        private System.Drawing.Graphics Graphics_Ant1_RollOffset;
        private PictureBox PB_BoomOffset;
        private System.Drawing.Bitmap Bitmap_BoomOffset;
        private System.Drawing.Graphics Graphics_BoomOffset;

        /// <summary>
        /// Colours for the value boxes, taken from the calculator text box colours.
        /// </summary>
        private System.Drawing.Brush TextBrush;
        private System.Drawing.Color TextBackGroundColor;
        /// <summary>
        /// Wizard navigation buttons, created once in ButtonSettings with their handlers attached.
        /// </summary>
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        #region Constructors
        /// <summary>
        /// Copies the check settings, builds an excavator model focused on the bucket tip for plane
        /// digging, picks the first page for the position system, then builds everything through
        /// AddControlsAndCreateObjects. The store must already hold the measurements and the
        /// reference point count, because that call runs the first analysis.
        /// </summary>
        internal CompareCoordinatesForm(MainMenuForm mainMenuFormIncoming, 
                                        CoordCheck_TempStore coordCheck_TempStoreIncoming,
                                        bool fromDigWarn)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;
            this.coordCheck_TempStore = coordCheck_TempStoreIncoming;

            // Uses the current excavator type. CalculateBucketTipMeasurementOfRefPoints later
            // overwrites this model's boom and antenna start points with the offsets under test.
            updateExcavator = new DrawingClasses.UpdateExcavator(enumExcavatorTypes: base.mainMenuForm.ex.GetCurrentExcavatorType(_mainMenuForm: base.mainMenuForm),
                                                                 focusSetting: FocusSetting.FocusBucketTip,
                                                                 possibleProjects: Possible_Projects_OneDTwoD.PlaneDigging,
                                                                 referenceMode: enumReferenceMode.RefBucket, _mainMenuForm: mainMenuForm);

            fLengthGPSrod = coordCheck_TempStore.LengthGPSrod;
            iNumberOfRefPoints = coordCheck_TempStore.NrOfReferencePoints;
            bPreviousMeasurementsUsed = coordCheck_TempStore.UsePreviousReferencePoints;

            // The estimated radius is copied only when the radius was estimated and no previous
            // log is reused. Otherwise fEstimatedRadius stays −1, which later blocks the pitch
            // offset from being derived.
            if (coordCheck_TempStore.UsePreviousNMEAlog == false &&
                coordCheck_TempStore.EstimateRadius == true)
            {
                 fEstimatedRadius = coordCheck_TempStore.EstimatedRadiusOfCircle;
            }

            if (bDEBUG)
            {
                Console.WriteLine("");
                Console.WriteLine("==== CompareCoordinatesForm: ==================================== START");
                Console.WriteLine("iNumberOfRefPoints = " + this.iNumberOfRefPoints);
                Console.WriteLine("bUsePrevious_ReferencePoints = " + this.coordCheck_TempStore.UsePreviousReferencePoints);
                Console.WriteLine("bUsePrevious_NMEAlog = " + this.coordCheck_TempStore.UsePreviousNMEAlog);
                Console.WriteLine("bUsePrevious_BucketMeasurements = " + this.coordCheck_TempStore.UsePreviousBucketMeasurements);
                Console.WriteLine("bRadiusEstimated = " + this.coordCheck_TempStore.EstimateRadius);
                Console.WriteLine("");
                Console.WriteLine("");
            }

            // A single-antenna system shows the estimated-radius results first when a radius was
            // estimated. A dual-antenna system never estimates a radius and starts on its own page
            // 1.
            switch (base.mainMenuForm.gpsInformation.typeOfPositionSystem)
            {
                #region case TypeOfPositionSystem.Single_GPS:
                case TypeOfPositionSystem.Single_GPS:
                    if (coordCheck_TempStore.EstimateRadius)
	                {
                        bRadiusEstimated = true;
                        bResultsBasedOnEstimatedRadius = true;
	                }
                    else
	                {
                        bRadiusEstimated = false;
                        bResultsBasedOnEstimatedRadius = false;
	                }

                    windowState = enumWindowState.SingleAntenna_Page1_CoordinateError;
                    break;
                #endregion
                #region case TypeOfPositionSystem.Double_GPS:
                case TypeOfPositionSystem.Double_GPS:
                    bRadiusEstimated = false;
                    bResultsBasedOnEstimatedRadius = false;
                    windowState = enumWindowState.DualAntenna_Page1_CoordinateError;
                    break;
                #endregion
            }

            // Runs last, so the flags and the page chosen above are in place before the first
            // analysis and draw.
            AddControlsAndCreateObjects();
        }
        #endregion
        #region void AnalyzeMeasurements()
        /// <summary>
        /// Builds every result array. The first pass, with both re-estimate flags false, reads the
        /// reference points, takes the measurements from the store, finds the slew centres and
        /// computes the measured errors. Later passes reuse that state and only recompute with the
        /// New offsets. Callers then redraw with ListBoxSettings, which reads only what this method
        /// filled.
        /// </summary>
        private void AnalyzeMeasurements()
        {
            try
            {
                if (bDEBUG)
                {
                    Console.WriteLine("");
                    Console.WriteLine("____________________________________________________");
                    Console.WriteLine("AnalyzeMeasurements(): Position system = " + base.mainMenuForm.gpsInformation.typeOfPositionSystem.ToString());
                    Console.WriteLine("");
                }

                // First pass only. Later passes rely on vaRefPoint, zalriviaMeasurementStruct and
                // the Tmp arrays allocated here, so a re-estimate must never run before this block
                // has completed once.
                if (!bReEstimateHeadingErrorDualAntenna &&
                    !bReEstimateHeadingErrorSingleAntenna)
                {
                    // The store holds the earlier measurements when the operator chose them, and
                    // the fresh bucket measurements otherwise. It is indexed 0..iNumberOfRefPoints-1 below.
                    zalriviaMeasurementStruct = coordCheck_TempStore.MeasurementStruct;

                    #region if (bReEstimateErrorAntenna1 == false && bReEstimateErrorAntenna2 == false)

                    // Allocated on the first pass only, so every later pass finds arrays sized to
                    // iNumberOfRefPoints.
                    fHeadingError = new float[iNumberOfRefPoints];
                    vaRefPoint = new IxraVo.Vector.dVector3[iNumberOfRefPoints];
                    IxraVo.Vector.dVector3 vRefPoint;
                    // Index i is both the reference point and the measurement index, so the stored
                    // measurements must be in the same order as the stored coordinates.
                    for (int i = 0; i < iNumberOfRefPoints; i++)
                    {
                        base.mainMenuForm.ex.ReadGNSSAntennaCoordinates(iAntennaIndex: i, vPosition: out vRefPoint);
                        vaRefPoint[i] = vRefPoint;
                    }

                    fHorizontalDist_SlewCenter_BucketTip = new float[iNumberOfRefPoints];
                    fHorizontalReachError = new float[iNumberOfRefPoints];
                    vaSlewCenter_BucketTip = new IxraVo.Vector.dVector3[iNumberOfRefPoints];
                    vaSlewCenter_RefPoint = new IxraVo.Vector.dVector3[iNumberOfRefPoints];
                    vaErrorXYZ = new IxraVo.Vector.dVector3[iNumberOfRefPoints];

                    vaNewEstimateOfBucketPos = new IxraVo.Vector.dVector3[iNumberOfRefPoints];
                    vaErrorXYZ_NewEstimates = new IxraVo.Vector.dVector3[iNumberOfRefPoints];

                    // A single antenna needs two slew centres, one for the estimated radius and
                    // one for the known radius. The centre the measurements were taken with is
                    // reused, and the other one is recomputed by replaying the NMEA log.
                    if (base.mainMenuForm.gpsInformation.typeOfPositionSystem == TypeOfPositionSystem.Single_GPS)
                    {
                        if (coordCheck_TempStore.EstimateRadius)
                        {
                            // With a reused log, the estimated centre comes from measurement 0 and
                            // is also written back to the store.
                            if (coordCheck_TempStore.UsePreviousNMEAlog)
                            {
                                dvSlewCenterBasedOnEstimatedRadius = zalriviaMeasurementStruct[0].vCircleCentrePos;
                                coordCheck_TempStore.CircleCenterBasedOnEstimatedRadius = dvSlewCenterBasedOnEstimatedRadius;
                            }
                            else
                            {
                                dvSlewCenterBasedOnEstimatedRadius = coordCheck_TempStore.CircleCenterBasedOnEstimatedRadius;
                            }
                            
                            // Replays the log with the known radius to get the second centre.
                            dvSlewCenterBasedOnKnownRadius = CalculateSlewCenterFromNMEAlog(true);
                        }
                        else
                        {
                            // Writes the current estimated-centre field to the store before that
                            // field is replaced below.
                            coordCheck_TempStore.CircleCenterBasedOnEstimatedRadius = dvSlewCenterBasedOnEstimatedRadius;
                            if (coordCheck_TempStore.UsePreviousNMEAlog)
                            {
                                dvSlewCenterBasedOnKnownRadius = zalriviaMeasurementStruct[0].vCircleCentrePos;
                            }
                            else
                            {
                                dvSlewCenterBasedOnKnownRadius = coordCheck_TempStore.CircleCenterBasedOnKnownRadius;
                            }

                            // Replays the log with radius estimation switched on to get the
                            // estimated-radius centre.
                            dvSlewCenterBasedOnEstimatedRadius = CalculateSlewCenterFromNMEAlog(false);
                        }

                    }

                    if (bDEBUG)
                    {
                        Console.WriteLine("");
                        Console.WriteLine("AnalyzeMeasurements(): Proceding with");
                        Console.WriteLine("dvSlewCenterBasedOnEstimatedRadius.X = " + dvSlewCenterBasedOnEstimatedRadius.X);
                        Console.WriteLine("dvSlewCenterBasedOnEstimatedRadius.Y = " + dvSlewCenterBasedOnEstimatedRadius.Y);
                        Console.WriteLine("dvSlewCenterBasedOnEstimatedRadius.Z = " + dvSlewCenterBasedOnEstimatedRadius.Z);
                        Console.WriteLine("");
                        Console.WriteLine("dvSlewCenterBasedOnKnownRadius.X = " + dvSlewCenterBasedOnKnownRadius.X);
                        Console.WriteLine("dvSlewCenterBasedOnKnownRadius.Y = " + dvSlewCenterBasedOnKnownRadius.Y);
                        Console.WriteLine("dvSlewCenterBasedOnKnownRadius.Z = " + dvSlewCenterBasedOnKnownRadius.Z);
                        Console.WriteLine("");
                    }

                    switch (base.mainMenuForm.gpsInformation.typeOfPositionSystem)
                    {
                        #region case TypeOfPositionSystem.Single_GPS:
                        case TypeOfPositionSystem.Single_GPS:
                                // Sizes both result sets and the three scratch arrays here.
                                // Re-estimates reuse SC_EstimRadiusTmp.
                                vaErrorXYZ_SCwithCurrentRadius = new IxraVo.Vector.dVector3[iNumberOfRefPoints];
                                fHeadingError_SCwithCurrentRadius = new float[iNumberOfRefPoints];
                                fHorReachError_SCwithCurrentRadius = new float[iNumberOfRefPoints];

                                vaErrorXYZ_SCwithEstimRadius = new IxraVo.Vector.dVector3[iNumberOfRefPoints];
                                fHeadingError_SCwithEstimRadius = new float[iNumberOfRefPoints];
                                fHorReachError_SCwithEstimRadius = new float[iNumberOfRefPoints];

                                SC_EstimRadiusTmp = new IxraVo.Vector.dVector3[iNumberOfRefPoints];
                                SC_KnownRadiusTmp = new IxraVo.Vector.dVector3[iNumberOfRefPoints];
                                BT_Tmp = new IxraVo.Vector.dVector3[iNumberOfRefPoints];

                                // Radius estimated: the recorded bucket tips belong to the
                                // estimated radius, so their errors go straight into the estimated
                                // set. A second set of tips, recomputed with the known-radius
                                // centre, fills the current set.
                                if (coordCheck_TempStore.EstimateRadius)
                                {
                                    // Each error is reference point minus bucket tip. For example,
                                    // reference (10.00, 5.00, 2.00) and bucket (9.98, 5.01, 2.03)
                                    // give (0.02, −0.01, −0.03).
                                    for (int i = 0; i < iNumberOfRefPoints; i++)
                                    {
                                        vaErrorXYZ_SCwithEstimRadius[i] = IxraVo.Vector.dVector3.Subtract(vaRefPoint[i],
                                                                               zalriviaMeasurementStruct[i].vBucketPos);
                                    }

                                    // true selects the known-radius centre for the
                                    // antenna-to-centre bearing. The stored offsets are used, not
                                    // the edited ones.
                                    CalculateBucketTipMeasurementOfRefPoints(zalriviaMeasurementStruct, true, ref vaNewEstimateOfBucketPos, 
                                                                             fAnt1_BodyOff_Sidew_CurrentValue, 
                                                                             fAnt1_BodyOff_Lengthw_CurrentValue,
                                                                             fBoomOffset_CurrentValue);

                                    for (int i = 0; i < iNumberOfRefPoints; i++)
                                    {
                                        vaErrorXYZ_SCwithCurrentRadius[i] = IxraVo.Vector.dVector3.Subtract(vaRefPoint[i],
                                                                                vaNewEstimateOfBucketPos[i]);
                                        // Recorded tips are measured from each measurement's own
                                        // circle centre. Recomputed tips are measured from the
                                        // single known centre, repeated for every point.
                                        SC_EstimRadiusTmp[i] = zalriviaMeasurementStruct[i].vCircleCentrePos;
                                        SC_KnownRadiusTmp[i] = dvSlewCenterBasedOnKnownRadius;
                                        BT_Tmp[i] = zalriviaMeasurementStruct[i].vBucketPos;
                                    }

                                    if (bDEBUG)
                                    {
                                        Console.WriteLine("");
                                        Console.WriteLine("AnalyzeMeasurements(): bReEst == false && coordCheck_TempStore.EstimateRadius == true");
                                        Console.WriteLine("zalriviaMeasurementStruct[0].vBucketPos.X " + zalriviaMeasurementStruct[0].vBucketPos.X);
                                        Console.WriteLine("zalriviaMeasurementStruct[0].vBucketPos.Y " + zalriviaMeasurementStruct[0].vBucketPos.Y);
                                        Console.WriteLine("zalriviaMeasurementStruct[0].vBucketPos.Z " + zalriviaMeasurementStruct[0].vBucketPos.Z);
                                        Console.WriteLine("vs");
                                        Console.WriteLine("vaNewEstimateOfBucketPos[0].X " + vaNewEstimateOfBucketPos[0].X);
                                        Console.WriteLine("vaNewEstimateOfBucketPos[0].Y " + vaNewEstimateOfBucketPos[0].Y);
                                        Console.WriteLine("vaNewEstimateOfBucketPos[0].Z " + vaNewEstimateOfBucketPos[0].Z);
                                        Console.WriteLine("");
                                    }

                                    // Heading and reach for the recorded tips, each from its own
                                    // centre.
                                    CalculateHeadingAndReachError(BT_Tmp, vaRefPoint, SC_EstimRadiusTmp,
                                                                  ref fHeadingError_SCwithEstimRadius, 
                                                                  ref fHorReachError_SCwithEstimRadius);

                                    // Heading and reach for the recomputed tips, from the known
                                    // centre.
                                    CalculateHeadingAndReachError(vaNewEstimateOfBucketPos, vaRefPoint, SC_KnownRadiusTmp,
                                                                  ref fHeadingError_SCwithCurrentRadius, 
                                                                  ref fHorReachError_SCwithCurrentRadius);
                                }
                                else
                                {
                                    // Radius not estimated: the recorded tips belong to the known
                                    // radius, and the tips recomputed from the estimated centre
                                    // fill the estimated set.
                                    for (int i = 0; i < iNumberOfRefPoints; i++)
                                    {
                                        vaErrorXYZ_SCwithCurrentRadius[i] = IxraVo.Vector.dVector3.Subtract(vaRefPoint[i],
                                                                                zalriviaMeasurementStruct[i].vBucketPos);
                                    }

                                    CalculateBucketTipMeasurementOfRefPoints(zalriviaMeasurementStruct, false, ref vaNewEstimateOfBucketPos,
                                                                             fAnt1_BodyOff_Sidew_CurrentValue,
                                                                             fAnt1_BodyOff_Lengthw_CurrentValue,
                                                                             fBoomOffset_CurrentValue);

                                    for (int i = 0; i < iNumberOfRefPoints; i++)
                                    {
                                        vaErrorXYZ_SCwithEstimRadius[i] = IxraVo.Vector.dVector3.Subtract(vaRefPoint[i],
                                                                                vaNewEstimateOfBucketPos[i]);

                                        // Same as the branch above with the roles of the two
                                        // centres swapped. Here the recorded tips use their own
                                        // centres and the recomputed ones use the single estimated
                                        // centre.
                                        SC_EstimRadiusTmp[i] = dvSlewCenterBasedOnEstimatedRadius;
                                        SC_KnownRadiusTmp[i] = zalriviaMeasurementStruct[i].vCircleCentrePos;
                                        BT_Tmp[i] = zalriviaMeasurementStruct[i].vBucketPos;
                                    }

                                    CalculateHeadingAndReachError(vaNewEstimateOfBucketPos, vaRefPoint, SC_EstimRadiusTmp,
                                                                  ref fHeadingError_SCwithEstimRadius,
                                                                  ref fHorReachError_SCwithEstimRadius);

                                    CalculateHeadingAndReachError(BT_Tmp, vaRefPoint, SC_KnownRadiusTmp,
                                                                  ref fHeadingError_SCwithCurrentRadius,
                                                                  ref fHorReachError_SCwithCurrentRadius);
                                }

                            break; 
                        #endregion
                        #region case TypeOfPositionSystem.Double_GPS:
                        // Dual antenna: errors come straight from the recorded tips and each
                        // measurement's own circle centre. No bucket tip is recomputed.
                        case TypeOfPositionSystem.Double_GPS:

                            IxraVo.Vector.dVector3 dCircleCenter = new IxraVo.Vector.dVector3();
                            dCircleCenter = new dVector3();

                            for (int i = 0; i < iNumberOfRefPoints; i++)
                            {
                                vaErrorXYZ[i] = IxraVo.Vector.dVector3.Subtract(vaRefPoint[i],
                                                                                      zalriviaMeasurementStruct[i].vBucketPos);

                                // Adds ValueToSubtractFromEverything to the centre, the same shift
                                // that CalculateHeadingAndReachError applies, before taking
                                // vectors to the reference point and the bucket tip.
                                dCircleCenter = IxraVo.Vector.dVector3.Add(zalriviaMeasurementStruct[i].vCircleCentrePos,
					              	                                                 base.mainMenuForm.ValueToSubtractFromEverything);

                                vaSlewCenter_RefPoint[i] = IxraVo.Vector.dVector3.Subtract(vaRefPoint[i],dCircleCenter);

                                vaSlewCenter_BucketTip[i] = IxraVo.Vector.dVector3.Subtract(zalriviaMeasurementStruct[i].vBucketPos,
                                                                                                  dCircleCenter);

                                // Bearing to the bucket tip minus bearing to the reference point,
                                // both from the centre. The difference is not wrapped, so it lies
                                // between −2π and 2π. For example, bearings of 0.50 and 0.48 rad
                                // give 0.02 rad.
                                fHeadingError[i] = Convert.ToSingle(Math.Atan2(vaSlewCenter_BucketTip[i].Y, vaSlewCenter_BucketTip[i].X) -
                                                       Math.Atan2(vaSlewCenter_RefPoint[i].Y, vaSlewCenter_RefPoint[i].X));

                                fHorizontalDist_SlewCenter_BucketTip[i] = (float)(Math.Sqrt(Math.Pow(vaSlewCenter_BucketTip[i].X, 2) +
                                                                                            Math.Pow(vaSlewCenter_BucketTip[i].Y, 2)));

                                // Horizontal centre-to-tip distance minus centre-to-reference
                                // distance. For example, 5.05 − 5.00 gives 0.05, meaning the tip
                                // was measured 0.05 farther out.
                                fHorizontalReachError[i] = fHorizontalDist_SlewCenter_BucketTip[i] -
                                                           (float)(Math.Sqrt(Math.Pow(vaSlewCenter_RefPoint[i].X, 2) +
                                                                             Math.Pow(vaSlewCenter_RefPoint[i].Y, 2)));
                            }
                            break; 
                        #endregion
                    }
                    #endregion
                }

                // Second stage, run on every pass.
                switch (base.mainMenuForm.gpsInformation.typeOfPositionSystem)
                {
                    #region case TypeOfPositionSystem.Single_GPS:
                    case TypeOfPositionSystem.Single_GPS:
                        // First single-antenna pass: checks whether the circle centre moved
                        // between measurements.
                        if (!bReEstimateHeadingErrorSingleAntenna)
                        {
                            #region if (bReEstimateErrorAntenna2 == false)

                            #region else estimate change in radius
                            IxraVo.Vector.dVector3 result2 = new IxraVo.Vector.dVector3();
                            result2 = new dVector3();
                            IxraVo.Vector.dVector3 result3 = new IxraVo.Vector.dVector3();
                            result3 = new dVector3();
                            // Largest spread between the circle centres of any two measurements.
                            double dMAX_SCmovementXYZ = 0d;
                            double dMAX_SCmovementXY = 0d;
                            if (bDEBUG_SCmovement)
                            {
                                Console.WriteLine("\nChecking if estim slew center moved while the measuring:");
                            }

                            // Compares every ordered pair, including each point with itself, and
                            // keeps the difference vector with the greatest 3-D length.
                            for (int k = 0; k < iNumberOfRefPoints; k++)
                            {
                                for (int l = 0; l < iNumberOfRefPoints; l++)
                                {

                                    result2 = IxraVo.Vector.dVector3.Subtract(zalriviaMeasurementStruct[k].vCircleCentrePos,
                                                                                       zalriviaMeasurementStruct[l].vCircleCentrePos);

                                    // The pair (0, 1) seeds the running maximum. With a single
                                    // point that pair never occurs and the self-comparison is
                                    // zero, so the spread stays 0 and no warning is raised.
                                    if (k == 0 && l == 1)
                                    {
                                        result3 = result2;
                                    }
                                    else if (result2.Length() > result3.Length())
                                    {
                                        result3 = result2;
                                    }

                                    if (bDEBUG_SCmovement)
                                    {
                                        Console.WriteLine("  dvNorm2ErrorSC.Length() = " + result2.Length());
                                    }
                                }
                            }   
                
                            dMAX_SCmovementXYZ = result3.Length();

                            // Z is zeroed on the pair with the largest 3-D spread, so the
                            // horizontal figure is that pair's horizontal spread. For example,
                            // centres differing by (0.004, 0.003, 0.1) give 0.1001 in 3-D and
                            // 0.005 horizontally, which is not above the 0.005 limit.
                            result3.Z = 0;
                            dMAX_SCmovementXY = result3.Length();

                            if (dMAX_SCmovementXY > dMaxAcceptableHorizontalMovementOfCircleCenter)
                            {
                                bWARNING_SlewCenterMovedWhileMeasuring = true;
                            }

                            #region DEBUG
                            if (bDEBUG_SCmovement)
                            {
                                Console.WriteLine("");
                                Console.WriteLine("AnalyzeMeasurements(): dMaxAcceptableHorizontalMovementOfCircleCenter = " + 
                                                                         dMaxAcceptableHorizontalMovementOfCircleCenter);
                                Console.WriteLine("AnalyzeMeasurements(): dMAX_SCmovementXY = " + dMAX_SCmovementXY);
                                Console.WriteLine("AnalyzeMeasurements(): dMAX_SCmovementXYZ = " + dMAX_SCmovementXYZ);
                                Console.WriteLine("AnalyzeMeasurements(): bWARNING_SlewCenterMovedWhileMeasuring = " +
                                                                            bWARNING_SlewCenterMovedWhileMeasuring);
                            }
                            #endregion
                            #endregion

                            #endregion
                        }
                        else
                        {
                            #region Recalculate everything
                            if (bDEBUG)
                            {
                                Console.WriteLine("");
                                Console.WriteLine("_  _  _  _  _  ");
                                Console.WriteLine("AnalyzeMeasurements(): RECALCULATING single antenna.");
                                Console.WriteLine("");
                            }

							 // The horizontal distance from the antenna to the slew centre equals
							 // the estimated radius, so the lengthwise offset follows from the
							 // sideways one: sqrt(R² − roll²). Example: R = 1.000, roll 0.600
							 // gives 0.800. When |roll| ≥ R there is no real root, and the offset
							 // keeps its current stored value.
							 if (fEstimatedRadius > Math.Abs(fAnt1_BodyOff_Sidew_NewValue) ) {
								fAnt1_BodyOff_Lengthw_NewValue = (float)Math.Sqrt(Math.Pow(fEstimatedRadius,2) - 
                                                                                      Math.Pow(fAnt1_BodyOff_Sidew_NewValue,2));

                                sAnt1_PitchOffset_NewValue = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fAnt1_BodyOff_Lengthw_NewValue.ToString(), 3);	
							}
							else {
								// While fEstimatedRadius is still −1, because the constructor
								// copied no radius, the test above always fails and the stored
								// pitch offset is kept.
								fAnt1_BodyOff_Lengthw_NewValue = fAnt1_BodyOff_Lengthw_CurrentValue;
								sAnt1_PitchOffset_NewValue = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fAnt1_BodyOff_Lengthw_NewValue.ToString(), 3);
							}
				

                            // Passing false uses the estimated-radius centre for the
                            // antenna-to-centre bearing, the same centre the errors below are
                            // measured from, together with the edited roll, pitch and boom offsets.
                            CalculateBucketTipMeasurementOfRefPoints(zalriviaMeasurementStruct, false, 
                                                                     ref vaNewEstimateOfBucketPos,
                                                                     fAnt1_BodyOff_Sidew_NewValue, 
                                                                     fAnt1_BodyOff_Lengthw_NewValue,
                                                                     fBoomOffset_NewValue);

                            // Errors and headings for the edited offsets are all measured against
                            // the estimated-radius centre.
                            for (int i = 0; i < iNumberOfRefPoints; i++)
                            {
                                vaErrorXYZ_NewEstimates[i] = IxraVo.Vector.dVector3.Subtract(vaRefPoint[i],
                                                                                       vaNewEstimateOfBucketPos[i]);
                                // Refilled on every pass because CalculateHeadingAndReachError
                                // shifts this array in place.
                                SC_EstimRadiusTmp[i] = dvSlewCenterBasedOnEstimatedRadius;
                            }

                            // Reallocated here. This is the step that first gives the arrays read
                            // by pages 2 to 4 their entries.
                            fHeadingError_NewEstimates = new float[iNumberOfRefPoints];
                            fHorReachError_NewEstimates = new float[iNumberOfRefPoints];
 
                            CalculateHeadingAndReachError(vaNewEstimateOfBucketPos, vaRefPoint, SC_EstimRadiusTmp,
                                                          ref fHeadingError_NewEstimates,
                                                          ref fHorReachError_NewEstimates);
                            #endregion
                        }
                        break; 
                    #endregion
                    #region case TypeOfPositionSystem.Double_GPS:
                    case TypeOfPositionSystem.Double_GPS:
                        // Body vector from antenna 1 to antenna 2, using the edited antenna 2
                        // lengthwise offset: X sideways, Y height, Z lengthwise. On the first pass
                        // the New value still equals the stored one.
                        this.vBody_Ant1Ant2 = new Vector3(this.fAnt2_BodyOff_Sidew - this.fAnt1_BodyOff_Sidew_CurrentValue,
                                                          this.fAnt2_BodyOff_Height - this.fAnt1_BodyOff_Height, 
                                                          this.fAnt2_BodyOff_Lengthw_NewValue - this.fAnt1_BodyOff_Lengthw_CurrentValue);

                        this.Ant1Ant2 = new Vector3[this.iNumberOfRefPoints];

                        // The first pass allocates the baseline arrays. Re-estimates allocate only
                        // the change array and rely on the baseline already existing.
                        if (!this.bReEstimateHeadingErrorDualAntenna)
                        {
                            this.Ant1Ant2_CurrentAnt2PitchOffset = new Vector3[this.iNumberOfRefPoints];
                            this.IdealAntenna2OffZ = new float[this.iNumberOfRefPoints];
                            this.fHeadingError_Currently = new float[this.iNumberOfRefPoints];
                            this.vaErrorXYZ_Estimated = new IxraVo.Vector.dVector3[this.iNumberOfRefPoints];
                        }
                        else
                        {
                            this.fCalcChangeInHeadingErrorDualAntenna = new float[this.iNumberOfRefPoints];
                        }

                        for (int i = 0; i < this.iNumberOfRefPoints; i++)
                        {
                            if (!this.bReEstimateHeadingErrorDualAntenna)
                            {           
                                // The baseline heading and error are copied before anything is
                                // re-estimated.
                                this.fHeadingError_Currently[i] = this.fHeadingError[i];
                                this.vaErrorXYZ_Estimated[i] = this.vaErrorXYZ[i];
                            }

                            this.Ant1Ant2[i] = vBody_Ant1Ant2;

                            // Rotates the body vector by the negated pitch and roll of that
                            // measurement, with zero yaw, so only the machine's tilt is applied.
                            this.Ant1Ant2[i].TransformCoordinate(Matrix.RotationYawPitchRoll(yaw: 0f,
                                                           pitch: -zalriviaMeasurementStruct[i].angleStruct.fPitchAngle,
                                                           roll: -zalriviaMeasurementStruct[i].angleStruct.fRollAngle));

                            if (!this.bReEstimateHeadingErrorDualAntenna)
                            {
                                // The first-pass rotation, made with the stored offset, becomes
                                // the reference direction for later changes.
                                this.Ant1Ant2_CurrentAnt2PitchOffset[i] = this.Ant1Ant2[i];

                                // Stored antenna 2 lengthwise offset minus the value
                                // FindDeltaYGivenTwoPointsAndAngleOfTriangle returns for the
                                // rotated vector's (X, Z) and the measured heading error. Page 2
                                // shows the result.
                                this.IdealAntenna2OffZ[i] = this.fAnt2_BodyOff_Lengthw_CurrentValue - 
                                                                UsefulMathMethods.FindDeltaYGivenTwoPointsAndAngleOfTriangle(
                                                                        point1_X: 0f, point1_Y: 0f, 
                                                                        point2_X: Ant1Ant2_CurrentAnt2PitchOffset[i].X, 
                                                                        point2_Y: Ant1Ant2_CurrentAnt2PitchOffset[i].Z, 
                                                                        angleOfPoint1: fHeadingError[i]);
                            }
                            else
                            {
                                // Signed angle from SignedAngleGivenThreePointsOfTriangle between
                                // the first-pass vector and the vector rotated with the edited
                                // offset, both in the X/Z plane. For example, with a 0.5 sideways
                                // gap, moving the lengthwise offset from 1.000 to 1.003 turns the
                                // vector's direction by about 0.0012 rad.
                                this.fCalcChangeInHeadingErrorDualAntenna[i] = (float)UsefulMathMethods.SignedAngleGivenThreePointsOfTriangle(
                                                                                    point1_X: 0d,  point1_Y: 0d,
                                                                                    point2_X: this.Ant1Ant2_CurrentAnt2PitchOffset[i].X,
                                                                                    point2_Y: this.Ant1Ant2_CurrentAnt2PitchOffset[i].Z,
                                                                                    point3_X: this.Ant1Ant2[i].X, 
                                                                                    point3_Y: this.Ant1Ant2[i].Z);


                                // The new heading error is always the measured one plus the
                                // change, so repeated edits never stack on an earlier estimate.
                                this.fHeadingError[i] = (float)this.fHeadingError_Currently[i] + this.fCalcChangeInHeadingErrorDualAntenna[i];
                    
                                /***************************************
                                  * DERIVATION:
                                  * cos(angle)=Xa/c   <=> Xa = cos(angle)*c
                                  *         sin(angle)=Yb/c   <=> Yb = sin(angle)*c
                                  *         
                                  *         90-heading+angle=oldangle
                                  * 
                                  *          c
                                  *          |\_____ (x,y)
                                  *      b   |a \    |     oldangle-angle 
                                  *       \  |    \  |   x
                                  *        \ |     \ |
                                  *         \______oo_________________
                                  *      
                                  * 
                                  *         newx-x=0;
                                  *         newy-y=c*sin(90+angle-heading)-c*sin(90-heading);
                                  * 
                                  * HOWEVER X & Y aren't the same at new angle so the next corrections are valid.
                                */
      
     						        #region     
                                this.vaErrorXYZ_Estimated[i].X = this.vaErrorXYZ[i].X +
                                                                 this.fHorizontalDist_SlewCenter_BucketTip[i] * 
                                                                 (float)Math.Sin((Math.PI / 2) -
                                                                 this.zalriviaMeasurementStruct[i].fHeading_Boom + this.fCalcChangeInHeadingErrorDualAntenna[i]) -
                                                                 this.fHorizontalDist_SlewCenter_BucketTip[i] *
                                                                 (float)Math.Sin((Math.PI / 2) - this.zalriviaMeasurementStruct[i].fHeading_Boom);

                                // Each component shifts by d·(trig(π/2 − h + δ) − trig(π/2 − h)),
                                // where d is the horizontal tip distance, h the boom heading and δ
                                // the heading change; X uses sine and Y uses cosine. δ = 0 leaves
                                // the error unchanged. For example, d = 5, h = 0, δ = 0.01 gives
                                // an X shift of −0.00025 and a Y shift of about −0.05.
                                this.vaErrorXYZ_Estimated[i].Y = this.vaErrorXYZ[i].Y +
                                    this.fHorizontalDist_SlewCenter_BucketTip[i] *
                                    (float)Math.Cos((Math.PI / 2) -this.zalriviaMeasurementStruct[i].fHeading_Boom + this.fCalcChangeInHeadingErrorDualAntenna[i]) -
                                    this.fHorizontalDist_SlewCenter_BucketTip[i] *
                                    (float)Math.Cos((Math.PI / 2) - zalriviaMeasurementStruct[i].fHeading_Boom);

                                // The heading change moves the tip only horizontally, so Z keeps
                                // the measured error.
                                this.vaErrorXYZ_Estimated[i].Z = this.vaErrorXYZ[i].Z;
 			                    #endregion
                            }
                        }
                        break; 
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the pass without rethrowing. The arrays keep whatever was
                // filled so far, and the page then draws those values.
                ex.ToString();
                if (bDEBUG)
                {            
                    Console.WriteLine("Exception in AnalyzeMeasurements():");
                    Console.WriteLine(ex.ToString());
                }
            }
        }
        #endregion
        #region void AddControlsAndCreateObjects()
        /// <summary>
        /// Reads the stored offsets, runs AnalyzeMeasurements, then sets up the window, the page
        /// and the buttons. The offsets must be read first because the analysis uses them. This
        /// method is also re-entered after an out-of-memory error, and that reread resets every New
        /// offset to its stored value.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                if (bDEBUG_OOM && bOutOfMemoryException)
                {
                    Console.WriteLine("OOM.AddControlsAndCreateObjects(): Check_01");
                }

                // Current and New start equal, so no change is flagged until the operator edits.
                fAnt1_BodyOff_Lengthw_CurrentValue = mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                fAnt1_BodyOff_Lengthw_NewValue = fAnt1_BodyOff_Lengthw_CurrentValue;

                fAnt1_BodyOff_Sidew_CurrentValue = mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                fAnt1_BodyOff_Sidew_NewValue = fAnt1_BodyOff_Sidew_CurrentValue;

                fAnt1_BodyOff_Height = mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

                fBoomOffset_CurrentValue = mainMenuForm.ex.ReadBoomOff_XLength(mainMenuForm.ex.GetCurrentExcavatorName);
                fBoomOffset_NewValue = fBoomOffset_CurrentValue;

                if (bDEBUG_OOM && bOutOfMemoryException)
                {
                    Console.WriteLine("OOM.AddControlsAndCreateObjects(): Check_02");
                }

                this.TextBrush = new SolidBrush(color: base.mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
                this.TextBackGroundColor = base.mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;


                // Antenna 2 offsets exist only for dual-antenna systems.
                if (base.mainMenuForm.gpsInformation.typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
                {
                    fAnt2_BodyOff_Lengthw_CurrentValue = mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                    fAnt2_BodyOff_Lengthw_NewValue = fAnt2_BodyOff_Lengthw_CurrentValue;

                    fAnt2_BodyOff_Sidew = mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

                    fAnt2_BodyOff_Height = mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                }

                // Uses the re-estimate flags as they stand, so on a retry after edits the
                // first-pass block is skipped.
                AnalyzeMeasurements();

                if (bDEBUG_OOM && bOutOfMemoryException)
                {
                    Console.WriteLine("OOM.AddControlsAndCreateObjects(): Check_03");
                }

                base.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(zalriViaFormIncoming: this); //WindowMethods

                if (bDEBUG_OOM && bOutOfMemoryException)
                {
                    Console.WriteLine("OOM.AddControlsAndCreateObjects(): Check_04");
                }

                if (bDEBUG_OOM && bOutOfMemoryException)
                {
                    Console.WriteLine("OOM.AddControlsAndCreateObjects(): Check_05");
                }

                // Draws the page for windowState, then ButtonSettings shows the controls that page
                // needs.
                ListBoxSettings();

                if (bDEBUG_OOM && bOutOfMemoryException)
                {
                    Console.WriteLine("OOM.AddControlsAndCreateObjects(): Check_06");
                }

                ButtonSettings();

            }
            catch (System.OutOfMemoryException memEx)
            {
                // Out of memory: reports usage, frees the form's picture box, buttons and list,
                // forces a collection, waits for finalizers, then calls itself again to rebuild
                // the page.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                this.PictureBox_ZalriViaForm.Dispose();

                if (this.BackButton != null)
                {
                    this.BackButton.Dispose();
                }

                if (this.NextButton != null)
                {
                    this.NextButton.Dispose();
                }

                if (this.UndoButton != null)
                {
                    this.UndoButton.Dispose();
                }

                if (ReCalcButton != null)
                {
                    ReCalcButton.Dispose();
                }

                if (this.ResultListBox != null)
                {
                    this.ResultListBox.Dispose();
                }
             
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                memEx.ToString();
                AddControlsAndCreateObjects();
            }
        }
        #endregion
        /// <summary>
        /// Disposes the form picture box and whichever of the Back, Next, Undo and Recalculate
        /// buttons exist, then closes the form through CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }

            if (this.UndoButton != null)
            {
                this.UndoButton.Dispose();
            }

            if (ReCalcButton != null)
            {
                ReCalcButton.Dispose();
            }
            
            UseFulDisposeMethods.CloseAndDispose(frmToClose: this);
        }
        /// <summary>
        /// Two-column results list used on the list pages.
        /// </summary>
        private TwoColumnListBox ResultListBox;
        #region void ListBoxSettings()
        /// <summary>
        /// Draws the page named by windowState. List pages (single 1 and 4, dual 1 and 3) fill a
        /// TwoColumnListBox with six rows per point. Editing pages (single 2 and 3, dual 2) draw a
        /// grid of up to five points and a value box for the edited offset. This method only reads
        /// results, so AnalyzeMeasurements must run first whenever the offsets have changed.
        /// </summary>
        private void ListBoxSettings()
        {
            try
            {
                // With column starts 10, 195, 290 and 530, the first three widths are 185, 95 and
                // 240. On a screen 640 pixels wide the last width is 110.
                fCol1_Width = fCol2_Start - fCol1_Start;
                fCol2_Width = fCol3_Start - fCol2_Start;
                fCol3_Width = fCol4_Start - fCol3_Start;
                fCol4_Width = (float)mainMenuForm.ComputerScreenResolution.Width - fCol4_Start;

                if (bDEBUG_ListBox)
                {
                    Console.WriteLine("\nCompareCoord.ListBoxS(): windowState = " + this.windowState.ToString());
                }

                switch (windowState)
                {
                    #region case WindowState.Antenna1_CoordinateError:
                    // Hides the boxes of the editing pages so they do not cover the list.
                    case enumWindowState.SingleAntenna_Page1_CoordinateError:
                        if (this.PB_Ant1_PitchOffset != null)
                        {
                            this.PB_Ant1_PitchOffset.Visible = false;
                            this.PB_Ant1_PitchOffset.Enabled = false;
                            this.PB_Ant1_PitchOffset.SendToBack();
                        }

                        if (this.PB_Ant1_RollOffset != null)
                        {
                            this.PB_Ant1_RollOffset.Visible = false;
                            this.PB_Ant1_RollOffset.Enabled = false;
                            this.PB_Ant1_RollOffset.SendToBack();
                        }

                        if (this.PB_BoomOffset != null)
                        {
                            this.PB_BoomOffset.Visible = false;
                            this.PB_BoomOffset.Enabled = false;
                            this.PB_BoomOffset.SendToBack();
                        }

                        // On a later visit the previous list is disposed and the standard window
                        // set again before the labels and a fresh list are drawn.
                        if (this.ResultListBox == null)
                        {
                            LabelSettings();
                            this.ResultListBox = new TwoColumnListBox(zalriViaFormIncoming: this, sColumn1_Header: "", sColumn2_Header: "",mainMenuForm: mainMenuForm);
                        }
                        else
                        {
                            this.ResultListBox.Dispose();
                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(zalriViaFormIncoming: this); //WindowMethods
                            LabelSettings();
                            this.ResultListBox = new TwoColumnListBox(zalriViaFormIncoming: this, sColumn1_Header: "", sColumn2_Header: "",mainMenuForm: mainMenuForm);
                        }


                        // Six rows per point: reach, heading in degrees, horizontal distance, then
                        // X, Y and Z. Each value comes from the set chosen by
                        // bResultsBasedOnEstimatedRadius and is rounded by RoundDouble.
                        for (int i = 0; i < iNumberOfRefPoints; i++)
                        {
                            this.ResultListBox.AddItem("P" +
                                System.Convert.ToString((i + 1)) + ": " + sGreekCapitalDelta + " reach");

                            if (this.bResultsBasedOnEstimatedRadius)
                            {
                                dTemp = this.fHorReachError_SCwithEstimRadius[i];
                            }
                            else
                            {
                                dTemp = this.fHorReachError_SCwithCurrentRadius[i];
                            }
                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));

                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + " heading º");

                            if (this.bResultsBasedOnEstimatedRadius)
                            {
                                // 57.29577951308232 is 180/π and converts radians to degrees. For
                                // example, 0.02 rad shows as 1.146.
                                dTemp = this.fHeadingError_SCwithEstimRadius[i] * Convert.ToSingle(57.29577951308232);
                            }
                            else
                            {
                                dTemp = this.fHeadingError_SCwithCurrentRadius[i] * Convert.ToSingle(57.29577951308232);
                            }
                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));

                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + " horizontal");

                            if (this.bResultsBasedOnEstimatedRadius)
                            {
                                // The horizontal error is the length of the X/Y part. For example,
                                // (0.03, 0.04) gives 0.05.
                                dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_SCwithEstimRadius[i].X, 2) +
                                                       Math.Pow(vaErrorXYZ_SCwithEstimRadius[i].Y, 2));
                            }
                            else
                            {
                                dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_SCwithCurrentRadius[i].X, 2) +
                                                       Math.Pow(vaErrorXYZ_SCwithCurrentRadius[i].Y, 2));
                            }
                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));


                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1)
                                             + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetXAxisProperly());


                            if (this.bResultsBasedOnEstimatedRadius)
                            {
                                dTemp = vaErrorXYZ_SCwithEstimRadius[i].X;
                            }
                            else
                            {
                                dTemp = vaErrorXYZ_SCwithCurrentRadius[i].X;
                            }
                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));


                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) 
                                           + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetYAxisProperly());

                            if (this.bResultsBasedOnEstimatedRadius)
                            {
                                dTemp = vaErrorXYZ_SCwithEstimRadius[i].Y;
                            }
                            else
                            {
                                dTemp = vaErrorXYZ_SCwithCurrentRadius[i].Y;
                            }
                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));


                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());

                            if (this.bResultsBasedOnEstimatedRadius)
                            {
                                dTemp = vaErrorXYZ_SCwithEstimRadius[i].Z;
                            }
                            else
                            {
                                dTemp = vaErrorXYZ_SCwithCurrentRadius[i].Z;
                            }
                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));
                        }

                        // Lists the estimated radius beside the radius implied by the stored
                        // antenna offsets, sqrt(pitch² + roll²). For example, offsets 0.8 and 0.6
                        // give 1.000.
                        if (bRadiusEstimated)
                        {
                            this.ResultListBox.AddItem("Estimated SC radius:");
                            fTemp = this.fEstimatedRadius;

                            this.ResultListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fTemp.ToString(), 3));

                            this.ResultListBox.AddItem("Measured SC radius:");
                            fTemp = (float)Math.Sqrt(Math.Pow(fAnt1_BodyOff_Lengthw_CurrentValue, 2) + Math.Pow(fAnt1_BodyOff_Sidew_CurrentValue, 2));

                            this.ResultListBox.AddItemSecondColum(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fTemp.ToString(), 3));
                        }

                        // The list draws itself, then the form picture box is refreshed to show
                        // it.
                        this.ResultListBox.DrawListBox();
                        PictureBox_ZalriViaForm.Refresh();
                        break;
                    #endregion
                    #region case WindowState.Antenna1_OffSets:
                    // Single page 2: repaints the background, then draws the edited-offset results
                    // for up to five points and the roll and pitch boxes. The rows come from
                    // fHeadingError_NewEstimates and vaErrorXYZ_NewEstimates, which have entries
                    // only after a re-estimate pass.
                    case enumWindowState.SingleAntenna_Page2_AntOffsets:
                        // Copies the untouched background over the whole form bitmap, so text from
                        // the previous page disappears.
                        this.Graphics_ZalriViaForm.DrawImage(this.mainMenuForm.UnDisturbed_BackGroundBitmap,
                                                             new Rectangle(0, 0, this.Bitmap_ZalriViaForm.Width, this.Bitmap_ZalriViaForm.Height),
                                                             new Rectangle(0, 0, this.mainMenuForm.UnDisturbed_BackGroundBitmap.Width, this.mainMenuForm.UnDisturbed_BackGroundBitmap.Height),
                                                             GraphicsUnit.Pixel);

                        if (this.PB_BoomOffset != null)
                        {
                            this.PB_BoomOffset.Visible = false;
                            this.PB_BoomOffset.Enabled = false;
                            this.PB_BoomOffset.SendToBack();
                        }

                        // Detaches the list's mouse handler while the grid is shown. Single page 4
                        // and dual page 3 hook it back on.
                        ResultListBox.Unhook_BackGroundPictureBox_MouseUp();
                        LabelSettings();

                        #region Draw strings

                        // One block per grid row, each guarded by the point count. Points beyond
                        // the fifth are not shown on this page.
                        if (iNumberOfRefPoints > 0)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P1: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow1, widthIn: fCol1_Width, heightIn: 40)));
                            // Heading error in degrees, then the length of the horizontal error,
                            // each to three decimals.
                            dTemp = fHeadingError_NewEstimates[0] * Convert.ToSingle(57.29577951308232);

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow1, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + " horizontal:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow1, widthIn: fCol3_Width, heightIn: 40)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[0].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[0].Y, 2));

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow1, widthIn: fCol4_Width, heightIn: 40)));

                        }

                        if (iNumberOfRefPoints > 1)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P2: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow2, widthIn: fCol1_Width, heightIn: 40)));
                            dTemp = fHeadingError_NewEstimates[1] * Convert.ToSingle(57.29577951308232);

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow2, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + " horizontal:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow2, widthIn: fCol3_Width, heightIn: 40)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[1].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[1].Y, 2));

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow2, widthIn: fCol4_Width, heightIn: 40)));
                        }

                        if (iNumberOfRefPoints > 2)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P3: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow3, widthIn: fCol1_Width, heightIn: 40)));
                            dTemp = fHeadingError_NewEstimates[2] * Convert.ToSingle(57.29577951308232);

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow3, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + " horizontal:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow3, widthIn: fCol3_Width, heightIn: 40)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[2].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[2].Y, 2));

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow3, widthIn: fCol4_Width, heightIn: 40)));



                        }

                        if (iNumberOfRefPoints > 3)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P4: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow4, widthIn: fCol1_Width, heightIn: 40)));
                            dTemp = fHeadingError_NewEstimates[3] * Convert.ToSingle(57.29577951308232);

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow4, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + " horizontal:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow4, widthIn: fCol3_Width, heightIn: 40)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[3].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[3].Y, 2));

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow4, widthIn: fCol4_Width, heightIn: 40)));



                        }

                        if (iNumberOfRefPoints > 4)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P5: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow5, widthIn: fCol1_Width, heightIn: 40)));
                            dTemp = fHeadingError_NewEstimates[4] * Convert.ToSingle(57.29577951308232);

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow5, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + " horizontal:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow5, widthIn: fCol3_Width, heightIn: 40)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[4].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[4].Y, 2));

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow5, widthIn: fCol4_Width, heightIn: 40)));
                        }

                        // Labels for the two antenna 1 offsets. Only the roll is edited on this
                        // page; the pitch follows from the estimated radius in
                        // AnalyzeMeasurements.
                        this.Graphics_ZalriViaForm.DrawString("Roll offset Ant1:",
                                                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                              new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                              rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: 250, yIn: 280, widthIn: 360, heightIn: 30)));

                        this.Graphics_ZalriViaForm.DrawString("Pitch offset Ant1:",
                                                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                              new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                              rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: 250, yIn: 310, widthIn: 360, heightIn: 30)));


                        if (bDEBUG_ListBox)
                        {
                            Console.WriteLine("\nListBoxS(): Calling DrawString() for  fEstimatedRadius = " + fEstimatedRadius);
                        }
                        this.Graphics_ZalriViaForm.DrawString("= Estim slew center radius:     " +
                                                              UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fEstimatedRadius.ToString(), 3),
                                                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                              new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                              rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: 230, yIn: 340, widthIn: 360, heightIn: 30)));

                        #endregion
                        // The roll text is rebuilt on every draw, so Plus and Minus presses show
                        // at once.
                        this.sAnt1_RollOffset_NewValue = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fAnt1_BodyOff_Sidew_NewValue.ToString(), 3);
                        
                        iCounterAnt1++;

                        // The two value boxes are created on the first visit only. Later visits
                        // redraw into the same bitmaps.
                        if (iCounterAnt1 <=1)
                        {
                            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out Graphics_Ant1_RollOffset, this, out Bitmap_Ant1_RollOffset, out PB_Ant1_RollOffset,
                                                                  rectangle: new Rectangle(x: 520, y: 280, width: 100, height: 28));
                            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out Graphics_Ant1_PitchOffset, this, out Bitmap_Ant1_PitchOffset, out PB_Ant1_PitchOffset,
                                                                    rectangle: new Rectangle(x: 520, y: 310, width: 100, height: 28));
                        }

                        // Clears the box bitmap, writes the value, then shows the box in front of
                        // the form picture.
                        Graphics_Ant1_RollOffset.Clear(this.TextBackGroundColor);
                        Graphics_Ant1_RollOffset.DrawString(this.sAnt1_RollOffset_NewValue, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                           this.TextBrush, 1, 1);

                        this.PB_Ant1_RollOffset.Image = Bitmap_Ant1_RollOffset;
                        this.PB_Ant1_RollOffset.Location = new Point(520, 280);
                        this.PB_Ant1_RollOffset.Visible = true;
                        this.PB_Ant1_RollOffset.Enabled = true;
                        this.PB_Ant1_RollOffset.BringToFront();
                        this.PB_Ant1_RollOffset.Refresh();

                        Graphics_Ant1_PitchOffset.Clear(this.TextBackGroundColor);
                        Graphics_Ant1_PitchOffset.DrawString(this.sAnt1_PitchOffset_NewValue, FontClass.Font_Regular_18f,
                                                             this.TextBrush, 1, 1);

                        this.PB_Ant1_PitchOffset.Image = Bitmap_Ant1_PitchOffset;
                        this.PB_Ant1_PitchOffset.Location = new Point(520, 310);
                        this.PB_Ant1_PitchOffset.Visible = true;
                        this.PB_Ant1_PitchOffset.Enabled = true;
                        this.PB_Ant1_PitchOffset.BringToFront();
                        this.PB_Ant1_PitchOffset.Refresh();

                        PictureBox_ZalriViaForm.Refresh();
                        break;
                    #endregion
                    #region case WindowState.Antenna1_BoomOffset:
                    // Single page 3: hides the page 2 boxes, then draws the same grid and a box
                    // for the boom offset.
                    case enumWindowState.SingleAntenna_Page3_BoomOffset:
                            if (this.PB_Ant1_PitchOffset != null)
                            {
                                this.PB_Ant1_PitchOffset.Visible = false;
                                this.PB_Ant1_PitchOffset.Enabled = false;
                                this.PB_Ant1_PitchOffset.SendToBack();
                            }

                            if (this.PB_Ant1_RollOffset != null)
                            {
                                this.PB_Ant1_RollOffset.Visible = false;
                                this.PB_Ant1_RollOffset.Enabled = false;
                                this.PB_Ant1_RollOffset.SendToBack();
                            }

                        ResultListBox.Unhook_BackGroundPictureBox_MouseUp();
                        LabelSettings();

                        #region Draw strings
                        if (iNumberOfRefPoints > 0)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P1: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow1, widthIn: fCol1_Width, heightIn: 40)));
                            dTemp = fHeadingError_NewEstimates[0] * Convert.ToSingle(57.29577951308232);

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow1, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + " horizontal:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow1, widthIn: fCol3_Width, heightIn: 40)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[0].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[0].Y, 2));

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow1, widthIn: fCol4_Width, heightIn: 40)));

                        }

                        if (iNumberOfRefPoints > 1)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P2: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow2, widthIn: fCol1_Width, heightIn: 40)));
                            dTemp = fHeadingError_NewEstimates[1] * Convert.ToSingle(57.29577951308232);

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow2, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + " horizontal:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow2, widthIn: fCol3_Width, heightIn: 40)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[1].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[1].Y, 2));

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow2, widthIn: fCol4_Width, heightIn: 40)));
                        }

                        if (iNumberOfRefPoints > 2)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P3: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow3, widthIn: fCol1_Width, heightIn: 40)));
                            dTemp = fHeadingError_NewEstimates[2] * Convert.ToSingle(57.29577951308232);

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow3, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + " horizontal:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow3, widthIn: fCol3_Width, heightIn: 40)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[2].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[2].Y, 2));

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow3, widthIn: fCol4_Width, heightIn: 40)));



                        }

                        if (iNumberOfRefPoints > 3)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P4: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow4, widthIn: fCol1_Width, heightIn: 40)));
                            dTemp = fHeadingError_NewEstimates[3] * Convert.ToSingle(57.29577951308232);

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow4, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + " horizontal:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow4, widthIn: fCol3_Width, heightIn: 40)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[3].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[3].Y, 2));
                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow4, widthIn: fCol4_Width, heightIn: 40)));


                        }

                        if (iNumberOfRefPoints > 4)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P5: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow5, widthIn: fCol1_Width, heightIn: 40)));
                            dTemp = fHeadingError_NewEstimates[4] * Convert.ToSingle(57.29577951308232);

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow5, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString(sGreekCapitalDelta + " horizontal:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow5, widthIn: fCol3_Width, heightIn: 40)));
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[4].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[4].Y, 2));

                            this.Graphics_ZalriViaForm.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(dTemp.ToString(), 3),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow5, widthIn: fCol4_Width, heightIn: 40)));
                        }

                        this.Graphics_ZalriViaForm.DrawString("Boom offset:",
                                                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                              new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                              rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: 280, yIn: 280, widthIn: 360, heightIn: 40)));

                        #endregion
                        // The boom offset text is rebuilt on every draw, so edits show at once.
                        sBoomOffset = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.fBoomOffset_NewValue.ToString(), 3);

                        iCounterBoomOffset++;

                        // The boom value box is created on the first visit only.
                        if (iCounterBoomOffset <= 1)
                        {
                            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out Graphics_BoomOffset, this, out Bitmap_BoomOffset, out PB_BoomOffset,
                                                                    rectangle: new Rectangle(x: 520, y: 280, width: 100, height: 40));
                        }

                        Graphics_BoomOffset.Clear(this.TextBackGroundColor);
                        Graphics_BoomOffset.DrawString(sBoomOffset, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                       this.TextBrush, 1, 1);

                        this.PB_BoomOffset.Image = Bitmap_BoomOffset;
                        this.PB_BoomOffset.Location = new Point(520, 280);
                        this.PB_BoomOffset.Visible = true;
                        this.PB_BoomOffset.Enabled = true;
                        this.PB_BoomOffset.BringToFront();
                        this.PB_BoomOffset.Refresh();

                        PictureBox_ZalriViaForm.Refresh();
                        break;
                    #endregion
                    #region case WindowState.Antenna1_Estimated:
                    // Single page 4: hides every value box and lists the edited-offset results for
                    // every point, with no five-point limit.
                    case enumWindowState.SingleAntenna_Page4_NewEstimates:
                        if (this.PB_Ant1_PitchOffset != null)
                        {
                            this.PB_Ant1_PitchOffset.Visible = false;
                            this.PB_Ant1_PitchOffset.Enabled = false;
                            this.PB_Ant1_PitchOffset.SendToBack();
                        }

                        if (this.PB_Ant1_RollOffset != null)
                        {
                            this.PB_Ant1_RollOffset.Visible = false;
                            this.PB_Ant1_RollOffset.Enabled = false;
                            this.PB_Ant1_RollOffset.SendToBack();
                        }

                        if (this.PB_BoomOffset != null)
                        {
                            this.PB_BoomOffset.Visible = false;
                            this.PB_BoomOffset.Enabled = false;
                            this.PB_BoomOffset.SendToBack();
                        }

                        // Reattaches the list's mouse handler that the editing pages removed.
                        ResultListBox.HookOn_BackGroundPictureBox_MouseUp();

                        if (this.PB_Ant1_PitchOffset != null)
                        {
                            this.PB_Ant1_PitchOffset.Visible = false;
                            this.PB_Ant1_PitchOffset.Enabled = false;
                            this.PB_Ant1_PitchOffset.SendToBack();
                        }

                        if (this.PB_Ant1_RollOffset != null)
                        {
                            this.PB_Ant1_RollOffset.Visible = false;
                            this.PB_Ant1_RollOffset.Enabled = false;
                            this.PB_Ant1_RollOffset.SendToBack();
                        }

                        if (this.ResultListBox == null)
                        {
                            LabelSettings();
                            this.ResultListBox = new TwoColumnListBox(zalriViaFormIncoming: this, sColumn1_Header: "", sColumn2_Header: "", mainMenuForm: mainMenuForm);
                        }
                        else
                        {
                            this.ResultListBox.Dispose();
                            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(zalriViaFormIncoming: this); //WindowMethods
                            LabelSettings();
                            this.ResultListBox = new TwoColumnListBox(zalriViaFormIncoming: this, sColumn1_Header: "", sColumn2_Header: "", mainMenuForm: mainMenuForm);
                        }

                        for (int i = 0; i < iNumberOfRefPoints; i++)
                        {
                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + " reach");

                            // Every value on this page comes from the re-estimate arrays.
                            dTemp = fHorReachError_NewEstimates[i];

                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));

                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + " heading º");

                            dTemp = fHeadingError_NewEstimates[i] * Convert.ToSingle(57.29577951308232);

                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));

                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + " horizontal");

                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_NewEstimates[i].X, 2) + Math.Pow(vaErrorXYZ_NewEstimates[i].Y, 2));

                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));


                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetXAxisProperly());

                            dTemp = vaErrorXYZ_NewEstimates[i].X;

                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));


                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetYAxisProperly());

                            dTemp = vaErrorXYZ_NewEstimates[i].Y;

                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));


                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());

                            dTemp = vaErrorXYZ_NewEstimates[i].Z;

                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));
                        }

                        this.ResultListBox.DrawListBox();
                        PictureBox_ZalriViaForm.Refresh();
                        break;
                    #endregion                  
                    #region case DualAntenna_Page1_CoordinateError:
                    // Dual page 1: measured errors before any edit, shown with the baseline
                    // heading error.
                    case enumWindowState.DualAntenna_Page1_CoordinateError:
                        if (this.PB_Ant2_PitchOffset != null)
                        {
                            this.PB_Ant2_PitchOffset.Visible = false;
                            this.PB_Ant2_PitchOffset.Enabled = false;
                            this.PB_Ant2_PitchOffset.SendToBack();
                        }

                        LabelSettings();
                        // Built on every visit with a "Measured:" header.
                        this.ResultListBox = new TwoColumnListBox(zalriViaFormIncoming: this, sColumn1_Header: "Measured:", sColumn2_Header: "",mainMenuForm: mainMenuForm);

                        for (int i = 0; i < iNumberOfRefPoints; i++)
                        {
                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + " reach");

                            dTemp = this.fHorizontalReachError[i];
                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));


                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + " heading º");

                            // Baseline heading, unchanged by later edits of the antenna 2 offset.
                            dTemp = this.fHeadingError_Currently[i] * Convert.ToSingle(57.29577951308232);
                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));

                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + " horizontal");
                            dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ[i].X, 2) + Math.Pow(vaErrorXYZ[i].Y, 2));
                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));

                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetXAxisProperly());
                            dTemp = vaErrorXYZ[i].X;
                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));


                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetYAxisProperly());
                            dTemp = vaErrorXYZ[i].Y;
                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));


                            this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
                            dTemp = vaErrorXYZ[i].Z;
                            RoundDouble(ref dTemp, dEpsilon);
                            this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));
                        }

                        this.ResultListBox.DrawListBox();
                        break;
                    #endregion
                    #region case WindowState.DualAntenna_Page2_HeadingError:
                    // Dual page 2: the current heading error per point beside the fixed ideal
                    // antenna 2 pitch offset, and the editable antenna 2 offset box.
                    case enumWindowState.DualAntenna_Page2_HeadingError:
                            if (bDEBUG_ListBox)
                            {
                                Console.WriteLine("\nCompareCoordinatesForm.ListBoxSettings(): WindowState = DualAntenna_Page2_HeadingError.");
                            }

                            ResultListBox.Unhook_BackGroundPictureBox_MouseUp();

                        LabelSettings();

                        #region Draw strings
                        if (iNumberOfRefPoints > 0)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P1: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow1, widthIn: fCol1_Width, heightIn: 40)));

                            // fHeadingError carries the edits, so this column moves as Plus and
                            // Minus are pressed.
                            dTemp = fHeadingError[0] * Convert.ToSingle(57.29577951308232);
                            RoundDouble(ref dTemp, dEpsilon);
                            this.Graphics_ZalriViaForm.DrawString(dTemp.ToString(),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow1, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString("Ideal PitchOffset Ant2:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow1, widthIn: fCol3_Width, heightIn:40)));

                            // Fixed first-pass value. RoundFloat shows it as 0 when its magnitude
                            // is below 0.001.
                            fTemp = this.IdealAntenna2OffZ[0];
                            RoundFloat(ref fTemp, dEpsilon);
                            this.Graphics_ZalriViaForm.DrawString(fTemp.ToString(),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow1, widthIn: fCol4_Width, heightIn: 40)));


                        }

                        if (iNumberOfRefPoints > 1)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P2: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow2, widthIn: fCol1_Width, heightIn: 40)));

                            dTemp = fHeadingError[1] * Convert.ToSingle(57.29577951308232);
                            RoundDouble(ref dTemp, dEpsilon);
                            this.Graphics_ZalriViaForm.DrawString(dTemp.ToString(),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow2, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString("Ideal PitchOffset Ant2:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow2, widthIn: fCol3_Width, heightIn: 40)));

                            fTemp = this.IdealAntenna2OffZ[1];
                            RoundFloat(ref fTemp, dEpsilon);
                            this.Graphics_ZalriViaForm.DrawString(fTemp.ToString(),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow2, widthIn: fCol4_Width, heightIn: 40)));
                        }

                        if (iNumberOfRefPoints > 2)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P3: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow3, widthIn: fCol1_Width, heightIn: 40)));

                            dTemp = fHeadingError[2] * Convert.ToSingle(57.29577951308232);
                            RoundDouble(ref dTemp, dEpsilon);
                            this.Graphics_ZalriViaForm.DrawString(dTemp.ToString(),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow3, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString("Ideal PitchOffset Ant2:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow3, widthIn: fCol3_Width, heightIn: 40)));

                            fTemp = this.IdealAntenna2OffZ[2];
                            RoundFloat(ref fTemp, dEpsilon);
                            this.Graphics_ZalriViaForm.DrawString(fTemp.ToString(),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow3, widthIn: fCol4_Width, heightIn: 40)));

                        }

                        if (iNumberOfRefPoints > 3)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P4: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow4, widthIn: fCol1_Width, heightIn: 40)));

                            dTemp = fHeadingError[3] * Convert.ToSingle(57.29577951308232);
                            RoundDouble(ref dTemp, dEpsilon);
                            this.Graphics_ZalriViaForm.DrawString(dTemp.ToString(),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow4, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString("Ideal PitchOffset Ant2:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow4, widthIn: fCol3_Width, heightIn:40)));

                            fTemp = this.IdealAntenna2OffZ[3];
                            RoundFloat(ref fTemp, dEpsilon);
                            this.Graphics_ZalriViaForm.DrawString(fTemp.ToString(),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow4, widthIn: fCol4_Width, heightIn: 40)));
                        }

                        if (iNumberOfRefPoints > 4)
                        {
                            this.Graphics_ZalriViaForm.DrawString("P5: " + sGreekCapitalDelta + " headingº",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol1_Start, yIn: fRow5, widthIn: fCol1_Width, heightIn: 40)));

                            dTemp = fHeadingError[4] * Convert.ToSingle(57.29577951308232);
                            RoundDouble(ref dTemp, dEpsilon);
                            this.Graphics_ZalriViaForm.DrawString(dTemp.ToString(),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol2_Start, yIn: fRow5, widthIn: fCol2_Width, heightIn: 40)));

                            this.Graphics_ZalriViaForm.DrawString("Ideal PitchOffset Ant2:",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol3_Start, yIn: fRow5, widthIn: fCol3_Width, heightIn: 40)));

                            fTemp = this.IdealAntenna2OffZ[4];
                            RoundFloat(ref fTemp, dEpsilon);
                            this.Graphics_ZalriViaForm.DrawString(fTemp.ToString(),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                  new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                  rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: fCol4_Start, yIn: fRow5, widthIn: fCol4_Width, heightIn: 40)));


                        }

                        this.Graphics_ZalriViaForm.DrawString("Pitch offset Ant2:",
                                                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                              new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                              rect: SizeAndLocationClass.AdjustToScreenSize(rectF: new RectangleF(xIn: 280, yIn: 280, widthIn: 360, heightIn: 40)));

                        #endregion
                        // Antenna 2 lengthwise offset text for the box, rebuilt on every draw.
                        sAntenna2_PitchOffset = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(fAnt2_BodyOff_Lengthw_NewValue.ToString(), 3);
                        iCounterAnt2++;

                        // The antenna 2 value box is created on the first visit only.
                        if (iCounterAnt2 <= 1)
                        {
                            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out Graphics_Ant2_PitchOffset, this, out Bitmap_Ant2_PitchOffset, out PB_Ant2_PitchOffset,
                                                                    rectangle: new Rectangle(x: 520, y: 280, width: 100, height: 40));
                        }
                        Graphics_Ant2_PitchOffset.Clear(this.TextBackGroundColor);
                        Graphics_Ant2_PitchOffset.DrawString(sAntenna2_PitchOffset, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), this.TextBrush, 1, 1);

                        this.PB_Ant2_PitchOffset.Image = Bitmap_Ant2_PitchOffset;
                        this.PB_Ant2_PitchOffset.Location = new Point(520, 280);
                        this.PB_Ant2_PitchOffset.Visible = true;
                        this.PB_Ant2_PitchOffset.Enabled = true;
                        this.PB_Ant2_PitchOffset.BringToFront();
                        this.PB_Ant2_PitchOffset.Refresh();

                        PictureBox_ZalriViaForm.Refresh();
                        break;
                    #endregion
                    #region case enumWindowState.DualAntenna_Page3_Estimated:
                    // Dual page 3: estimated errors after the edited antenna 2 offset, under an
                    // "Estimated:" header.
                    case enumWindowState.DualAntenna_Page3_Estimated:
                            ResultListBox.HookOn_BackGroundPictureBox_MouseUp();

                            if (this.PB_Ant2_PitchOffset != null)
                            {
                                this.PB_Ant2_PitchOffset.Visible = false;
                                this.PB_Ant2_PitchOffset.Enabled = false;
                                this.PB_Ant2_PitchOffset.SendToBack();
                            }

                            LabelSettings();
                            this.ResultListBox = new TwoColumnListBox(zalriViaFormIncoming: this, sColumn1_Header: "Estimated:", sColumn2_Header: "",mainMenuForm: mainMenuForm);

                            for (int i = 0; i < iNumberOfRefPoints; i++)
                            {
                                // A label row with an empty value separates the points.
                                this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + " " + 
                                                           (string)mainMenuForm.allTextStrings.String_Deviations + ":");
                                this.ResultListBox.AddItemSecondColum("");

                                this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + " heading º");
                                // After a re-estimate, this is the baseline heading plus the
                                // change from the edit.
                                dTemp = this.fHeadingError[i] * Convert.ToSingle(57.29577951308232);
                                RoundDouble(ref dTemp, dEpsilon);
                                this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));

                                this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + " horizontal");
                                // Horizontal error of the rotated estimate. Without any edit it
                                // equals the measured value from page 1.
                                dTemp = Math.Sqrt(Math.Pow(vaErrorXYZ_Estimated[i].X, 2) + Math.Pow(vaErrorXYZ_Estimated[i].Y, 2));
                                RoundDouble(ref dTemp, dEpsilon);
                                this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));

                                this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetXAxisProperly());
                                dTemp = this.vaErrorXYZ_Estimated[i].X;
                                RoundDouble(ref dTemp, dEpsilon);
                                this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));

                                this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetYAxisProperly());
                                dTemp = vaErrorXYZ_Estimated[i].Y;
                                RoundDouble(ref dTemp, dEpsilon);
                                this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));

                                this.ResultListBox.AddItem("P" + Convert.ToString(i + 1) + ": " + sGreekCapitalDelta + mainMenuForm.gmc.getStringsMethods.GetZAxisProperly());
                                dTemp = vaErrorXYZ_Estimated[i].Z;
                                RoundDouble(ref dTemp, dEpsilon);
                                this.ResultListBox.AddItemSecondColum(Convert.ToString(dTemp));
                            }

                            this.ResultListBox.DrawListBox();
                        break;
                    #endregion
                }
            }
            catch (OutOfMemoryException OOMEx)
            {
                // Out of memory while drawing: sets the flag, collects, then rebuilds the whole
                // form through AddControlsAndCreateObjects, which calls this method again.
                bOutOfMemoryException = true;

                if (bDEBUG_Exceptions || bDEBUG_ListBox || bDEBUG_OOM)
                {
                    Console.WriteLine("OutOfMemoryException in ListBoxSettings(). Calling AddControlsAndCreateObjects() again...");
                    Console.WriteLine(OOMEx.ToString());
                }

                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                OOMEx.ToString();
                AddControlsAndCreateObjects();
            }
            catch (Exception ex)
            {
                // Any other exception ends the draw without rethrowing.
                ex.ToString();
                if (bDEBUG_Exceptions || bDEBUG_ListBox)
                {
                    Console.WriteLine("Exception in ListBoxSettings():");
                    Console.WriteLine(ex.ToString());
                }
            }
        }
        #endregion
        #region void LabelSettings()
        /// <summary>
        /// Draws the page indicator at the top right and, on single pages 1 and 4, a two-line
        /// title. The single wizard writes its page as a fraction of 5 and the dual wizard as a
        /// fraction of 4.
        /// </summary>
        private void LabelSettings()
        {
            switch (windowState)
            {
                #region case enumWindowState.SingleAntenna_Page1_CoordinateError:
                case enumWindowState.SingleAntenna_Page1_CoordinateError:

                        // The x position is the screen width minus the scaled side distance and
                        // label width, so the text stays right-aligned on any resolution.
                        Graphics_ZalriViaForm.DrawString("1/5",
                                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                               new SolidBrush(color: mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                               x: mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                                                                                                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                               y: mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                        // The second title line says whether page 1 shows estimated-radius or
                        // measured-radius results, so it follows the Recalculate toggle.
                        if (bResultsBasedOnEstimatedRadius)
                        {
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_MeasurementErrorsWith,
                                                  FontClass.Font_Regular_24f,
                                                 new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                 x: 20, y: 10);
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_SlewCenterRadiusEstimated,
                                                  FontClass.Font_Regular_24f,
                                                 new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                 x: 20, y: 52);
                        }
                        else
                        {
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_MeasurementErrorsWith,
                                                  FontClass.Font_Regular_24f,
                                                 new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                 x: 20, y: 10);
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_SlewCenterRadiusMeasured,
                                                  FontClass.Font_Regular_24f,
                                                 new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                 x: 20, y: 52);
                        }
                        break;
                    #endregion
                    #region case enumWindowState.SingleAntenna_Page2_AntOffsets:
                    case enumWindowState.SingleAntenna_Page2_AntOffsets:
                        Graphics_ZalriViaForm.DrawString("2/5",
                                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                               new SolidBrush(color: mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                               x: mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                                                                                                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                               y: mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        break;
                    #endregion
                    #region case enumWindowState.SingleAntenna_Page3_BoomOffset:
                    case enumWindowState.SingleAntenna_Page3_BoomOffset:
                        Graphics_ZalriViaForm.DrawString("3/5",
                                              SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                              new SolidBrush(color: mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                              x: mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                                                                                                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                              y: mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        break;
                    #endregion
                    #region case enumWindowState.SingleAntenna_Page4_NewEstimates:
                    case enumWindowState.SingleAntenna_Page4_NewEstimates:
                            Graphics_ZalriViaForm.DrawString("4/5",
                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                  new SolidBrush(color: mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                  x: mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                                                                                                                           mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                  y: mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_NewEstimatesBasedOn,
                                                FontClass.Font_Regular_24f,
                                               new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                               x: 20, y: 10);

                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.GPS_currentChanges,
                                                  FontClass.Font_Regular_24f,
                                                 new SolidBrush(color: mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                 x: 20, y: 52);
                        break;
                    #endregion
                    #region case enumWindowState.DualAntenna_Page1_CoordinateError:
                    case enumWindowState.DualAntenna_Page1_CoordinateError:
                        Graphics_ZalriViaForm.DrawString("1/4",
                                              SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                              new SolidBrush(color: mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                              x: mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                                                                                                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                              y: mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        break;
                    #endregion
                    #region case enumWindowState.DualAntenna_Page2_HeadingError:
                    case enumWindowState.DualAntenna_Page2_HeadingError:
                            Graphics_ZalriViaForm.DrawString("2/4",
                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                  new SolidBrush(color: mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                  x: mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                                                                                                                           mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                  y: mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        break;
                    #endregion
                    #region case enumWindowState.DualAntenna_Page3_Estimated:
                    case enumWindowState.DualAntenna_Page3_Estimated:
                            Graphics_ZalriViaForm.DrawString("3/4",
                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                  new SolidBrush(color: mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                  x: mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                                                                                                                           mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                  y: mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        break;
                    #endregion
            }
        }
        #endregion
        private PictureBoxButton MinusButton;
        private PictureBoxButton PlusButton;
        #region void ButtonSettings()
        /// <summary>
        /// Shows the buttons the current page needs and hides the rest. Each button is created the
        /// first time it is needed, with its handler attached then. Later calls only make it
        /// visible, enable it and bring it forward, so handlers are never attached twice.
        /// </summary>
        private void ButtonSettings()
        {
            if (bDEBUG_OOM && bOutOfMemoryException)
            {
                Console.WriteLine("OOM.ButtonBoxSettings(): Check#1");
            }

            // Recalculate appears only on single page 1, where it switches the result set.
            if (windowState == enumWindowState.SingleAntenna_Page1_CoordinateError)
            {
                if (ReCalcButton == null)
                {
                    ReCalcButton = base.mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(zalriViaFormIncoming: this,
                                                                                                       location: base.mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(zalriViaFormIncoming: this, 
                                                                                                                                                                                    rightOnScreenToPlacateButtonRelativeToScreenEdge: 2, 
                                                                                                                                                                                    heightOnScreenToPlacateButtonToDivideScreenInto: 1),
                                                                                                       imageIncoming: CalriLio.PNGImageNamed.redo_128x128(), text: "Recalculate");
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
                if (ReCalcButton != null)
                {
                    ReCalcButton.Visible = false;
                    ReCalcButton.Enabled = false;
                    ReCalcButton.SendToBack();
                }
            }


            if (bDEBUG_OOM && bOutOfMemoryException)
            {
                Console.WriteLine("OOM.ButtonBoxSettings(): Check#2");
            }

            // Next and Back appear on every page.
            if (NextButton == null)
            {
                NextButton = base.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuFormIncoming: base.mainMenuForm,
                                                                                           zalriViaFormIncoming: this);
                NextButton.Pressed += new EventHandler(NextButton_Pressed);
            }
            else
            {
                if (bDEBUG_OOM && bOutOfMemoryException)
                {
                    Console.WriteLine("OOM.ButtonBoxSettings(): Check#3a");
                }

                NextButton.Visible = true;
                NextButton.Enabled = true;
                NextButton.BringToFront();

                if (bDEBUG_OOM && bOutOfMemoryException)
                {
                    Console.WriteLine("OOM.ButtonBoxSettings(): Check#3b");
                }
            }
               if (BackButton == null)
            {
                   BackButton = base.mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuFormIncoming: base.mainMenuForm, zalriViaFormIncoming: this);
                   BackButton.Pressed += new EventHandler(BackButton_Pressed);
            }
               else
            {
                   if (bDEBUG_OOM && bOutOfMemoryException)
                   {
                       Console.WriteLine("OOM.ButtonBoxSettings(): Check#4a");
                   }

                   BackButton.Visible = true;
                   BackButton.Enabled = true;
                   BackButton.BringToFront();

                   if (bDEBUG_OOM && bOutOfMemoryException)
                   {
                       Console.WriteLine("OOM.ButtonBoxSettings(): Check#4b");
                   }
               }

               if (bDEBUG_OOM && bOutOfMemoryException)
               {
                   Console.WriteLine("OOM.ButtonBoxSettings(): Check#5");
               }



               // Plus, Minus and Undo appear only on the three editing pages.
               switch (windowState)
                {
                    #region case enumWindowState.SingleAntenna_Page2_AntOffsets:
                    case enumWindowState.SingleAntenna_Page2_AntOffsets:
                    case enumWindowState.SingleAntenna_Page3_BoomOffset:
                    case enumWindowState.DualAntenna_Page2_HeadingError:
                        #region Plus Button
                        if (PlusButton == null)
                        {
                            // Plus sits at y 280, beside the value box. Minus is placed 100 pixels
                            // to its right.
                            Rectangle rectPlusButton = new Rectangle((int)mainMenuForm.graphicParameters.SelectButtonDistanceFromSide,
                                                                     280,
                                                                     (int)mainMenuForm.graphicParameters.SelectButtonWidth,
                                                                     (int)mainMenuForm.graphicParameters.SelectButtonHeight);
                            PlusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(zalriViaFormIncoming: this,
                                                                                                         location: rectPlusButton,
                                                                                                         imageIncoming: PNGImageNamed.Navigate_plus128x128(),
                                                                                                         text: "");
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
                        #endregion
                        break;
                    default:
                        if (PlusButton != null)
                        {
                            PlusButton.Visible = false;
                            PlusButton.Enabled = false;
                            PlusButton.SendToBack();
                        }
                        break;
                #endregion
                }
                switch (windowState)
                {
                    #region case enumWindowState.SingleAntenna_Page2_AntOffsets:
                    case enumWindowState.SingleAntenna_Page2_AntOffsets:
                    case enumWindowState.SingleAntenna_Page3_BoomOffset:
                    case enumWindowState.DualAntenna_Page2_HeadingError:
                        #region Minus Button
                        if (MinusButton == null)
                        {
                            Rectangle rectMinusButton = new Rectangle((int)mainMenuForm.graphicParameters.SelectButtonDistanceFromSide + 100,
                                                                     280,
                                                                     (int)mainMenuForm.graphicParameters.SelectButtonWidth,
                                                                     (int)mainMenuForm.graphicParameters.SelectButtonHeight);
                            MinusButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(zalriViaFormIncoming:  this,
                                                                                                         location:  rectMinusButton,
                                                                                                         imageIncoming:  PNGImageNamed.Navigate_minus_128x128(),
                                                                                                         text: "");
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
                        #endregion
                        break;
                    default:
                        if (MinusButton != null)
                        {
                            MinusButton.Visible = false;
                            MinusButton.Enabled = false;
                            MinusButton.SendToBack();
                        }
                        break;
                #endregion
                }
                    switch (windowState)
                    {
                        #region case enumWindowState.SingleAntenna_Page2_AntOffsets:
                        case enumWindowState.SingleAntenna_Page2_AntOffsets:
                        case enumWindowState.SingleAntenna_Page3_BoomOffset:
                        case enumWindowState.DualAntenna_Page2_HeadingError:
                        #region UndoButton
                            if (UndoButton == null)
                            {
                                // Undo shows a faded image while nothing has changed, but it stays
                                // enabled.
                                if (this.bChangesHaveBeenMade)
                                {
                                    UndoButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(zalriViaFormIncoming: this,
                                                                                                                location: mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(zalriViaFormIncoming: this,
                                                                                                                                                                                         rightOnScreenToPlacateButtonRelativeToScreenEdge: 3, 
                                                                                                                                                                                         heightOnScreenToPlacateButtonToDivideScreenInto: 1),
                                                                                                                imageIncoming: PNGImageNamed.undo_128x128(),
                                                                                                                text: mainMenuForm.allTextStrings.Navigation_Undo);
                                }
                                else
                                {
                                    UndoButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(zalriViaFormIncoming: this,
                                                                                                                location: mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(zalriViaFormIncoming: this,
                                                                                                                                                                                         rightOnScreenToPlacateButtonRelativeToScreenEdge: 3, 
                                                                                                                                                                                         heightOnScreenToPlacateButtonToDivideScreenInto: 1),
                                                                                                                imageIncoming: PNGImageNamed.undo_Faded_128x128(),
                                                                                                                text: mainMenuForm.allTextStrings.Navigation_Undo);
                                }
                                UndoButton.Visible = true;
                                UndoButton.Enabled = true;
                                UndoButton.BringToFront();
                                UndoButton.Pressed += new EventHandler(UndoButton_Pressed);
                            }
                            else
                            {
                                // Later calls only swap the image to match bChangesHaveBeenMade.
                                if (this.bChangesHaveBeenMade)
                                {
                                    UndoButton.Image = PNGImageNamed.undo_128x128();
                                    UndoButton.Refresh();
                                }
                                else
                                {
                                    UndoButton.Image = PNGImageNamed.undo_Faded_128x128();
                                    UndoButton.Refresh();
                                }

                                UndoButton.Visible = true;
                                UndoButton.Enabled = true;
                                UndoButton.BringToFront();
                            }
                            #endregion
                            break;
                        default:
                            if (UndoButton != null)
                            {
                                UndoButton.Visible = false;
                                UndoButton.Enabled = false;
                                UndoButton.SendToBack();
                            }
                            break;
                        #endregion
                    }

                switch (windowState)
                {
                    case CompareCoordinatesForm.enumWindowState.SingleAntenna_Page2_AntOffsets:
                        break;
                    case CompareCoordinatesForm.enumWindowState.SingleAntenna_Page3_BoomOffset:
                        break;
                }
        }
        #endregion
        #region UndoButton_Pressed
        /// <summary>
        /// Resets the offsets of the current page to their stored values and recomputes. Other
        /// pages keep their edits, and bChangesHaveBeenMade stays set while any edit remains.
        /// </summary>
        private void UndoButton_Pressed(object sender, EventArgs e)
        {
            // Only the values edited on the current page are reset.
            switch (windowState)
            {
                // Antenna1Offsets
                case CompareCoordinatesForm.enumWindowState.SingleAntenna_Page2_AntOffsets:
                    // The pitch value is reset here, but AnalyzeMeasurements derives it again from
                    // the estimated radius whenever that radius exceeds the roll.
                    this.fAnt1_BodyOff_Lengthw_NewValue = fAnt1_BodyOff_Lengthw_CurrentValue;
                    this.fAnt1_BodyOff_Sidew_NewValue = fAnt1_BodyOff_Sidew_CurrentValue;
                    break;
                // Antenna1BoomOffset
                case CompareCoordinatesForm.enumWindowState.SingleAntenna_Page3_BoomOffset:
                    this.fBoomOffset_NewValue = fBoomOffset_CurrentValue;
                    break;
                // Antenna2Offsets
                case CompareCoordinatesForm.enumWindowState.DualAntenna_Page2_HeadingError:
                    this.fAnt2_BodyOff_Lengthw_NewValue = this.fAnt2_BodyOff_Lengthw_CurrentValue;
                    this.bReEstimateHeadingErrorDualAntenna = true;
                    break;
            }

            // Antenna 1 pitch is left out of this test because it is derived, not edited.
            bChangesHaveBeenMade = this.fAnt1_BodyOff_Sidew_NewValue != this.fAnt1_BodyOff_Sidew_CurrentValue ||
                                   this.fBoomOffset_NewValue != this.fBoomOffset_CurrentValue ||
                                   this.fAnt2_BodyOff_Lengthw_NewValue != this.fAnt2_BodyOff_Lengthw_CurrentValue;
            // Set on dual systems too, where it still keeps the first-pass block from running
            // again.
            bReEstimateHeadingErrorSingleAntenna = true;
            AnalyzeMeasurements();
            ListBoxSettings();
            ButtonSettings();
        }
        #endregion

        #region ReCalcButton_Pressed
        /// <summary>
        /// Flips page 1 between the estimated-radius and known-radius result sets and redraws. No
        /// new analysis runs, because both sets were filled on the first pass.
        /// </summary>
        private void ReCalcButton_Pressed(object sender, EventArgs e)
        {
            if (windowState == CompareCoordinatesForm.enumWindowState.SingleAntenna_Page1_CoordinateError)
            {
                if (bResultsBasedOnEstimatedRadius)
                {
                    bResultsBasedOnEstimatedRadius = false;
                }
                else
                {
                    bResultsBasedOnEstimatedRadius = true;
                }

                ListBoxSettings();
                ButtonSettings();
            }
        }
        #endregion

        #region MinusButton_Pressed
        /// <summary>
        /// Lowers the offset edited on the current page by 0.003, flags a change when it differs
        /// from the stored value, then reruns the analysis and redraws. Single pages 2 and 3 edit
        /// the antenna 1 roll and the boom offset; dual systems always edit the antenna 2
        /// lengthwise offset.
        /// </summary>
        private void MinusButton_Pressed(object sender, EventArgs e)
        {
            switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
            {
                #region case TypeOfPositionSystem.Single_GPS:
                case TypeOfPositionSystem.Single_GPS:
                    switch (windowState)
                    {
                        #region case enumWindowState.SingleAntenna_Page2_AntOffsets:
                        case enumWindowState.SingleAntenna_Page2_AntOffsets:
                            this.fAnt1_BodyOff_Sidew_NewValue = this.fAnt1_BodyOff_Sidew_NewValue - 0.003f;

                            // The flag is only ever set here, so it stays true even if later
                            // presses bring the value back. Undo is the path that recomputes it.
                            if (this.fAnt1_BodyOff_Sidew_NewValue != this.fAnt1_BodyOff_Sidew_CurrentValue)
                            {
                                this.bChangesHaveBeenMade = true;
                            }
                            break; 
                        #endregion
                        #region case enumWindowState.SingleAntenna_Page3_BoomOffset:
                        case enumWindowState.SingleAntenna_Page3_BoomOffset:
                            this.fBoomOffset_NewValue = this.fBoomOffset_NewValue - 0.003f;

                            if (this.fBoomOffset_NewValue != this.fBoomOffset_CurrentValue)
                            {
                                this.bChangesHaveBeenMade = true;
                            }
                            break; 
                        #endregion
                    }

                    // Set on every press, so the next analysis recomputes from the New values
                    // instead of running the first pass again.
                    this.bReEstimateHeadingErrorSingleAntenna = true;
                    AnalyzeMeasurements();
                    ListBoxSettings();
                    ButtonSettings();
                    break; 
                #endregion
                #region case TypeOfPositionSystem.Double_GPS:
                case TypeOfPositionSystem.Double_GPS:
                    this.fAnt2_BodyOff_Lengthw_NewValue = this.fAnt2_BodyOff_Lengthw_NewValue - 0.003f;

                    if (this.fAnt2_BodyOff_Lengthw_NewValue != this.fAnt2_BodyOff_Lengthw_CurrentValue)
                    {
                        this.bChangesHaveBeenMade = true;
                    }

                    // The rerun rebuilds the antenna 2 body vector and the heading change from the
                    // edited offset.
                    this.bReEstimateHeadingErrorDualAntenna = true;
                    AnalyzeMeasurements();
                    ListBoxSettings();
                    ButtonSettings();
                    break; 
                #endregion
            }
        }      
        #endregion

        #region PlusButton_Pressed
        /// <summary>
        /// Same as MinusButton_Pressed with +0.003. For example, three presses move a roll offset
        /// of 0.600 to 0.609.
        /// </summary>
        private void PlusButton_Pressed(object sender, EventArgs e)
        {
            switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
            {
                #region case TypeOfPositionSystem.Single_GPS:
                case TypeOfPositionSystem.Single_GPS:

                    switch (windowState)
                    {
                        #region case enumWindowState.SingleAntenna_Page2_AntOffsets:
                        case enumWindowState.SingleAntenna_Page2_AntOffsets:
                            fAnt1_BodyOff_Sidew_NewValue = fAnt1_BodyOff_Sidew_NewValue + 0.003f;

                            if (this.fAnt1_BodyOff_Sidew_NewValue != this.fAnt1_BodyOff_Sidew_CurrentValue)
                            {
                                this.bChangesHaveBeenMade = true;
                            }
                            break; 
                        #endregion
                        #region case enumWindowState.SingleAntenna_Page3_BoomOffset:
                        case enumWindowState.SingleAntenna_Page3_BoomOffset:
                            fBoomOffset_NewValue = fBoomOffset_NewValue + 0.003f;

                            if (this.fBoomOffset_NewValue != this.fBoomOffset_CurrentValue)
                            {
                                this.bChangesHaveBeenMade = true;
                            }
                            break; 
                        #endregion
                    }

                    bReEstimateHeadingErrorSingleAntenna = true;
                    AnalyzeMeasurements();
                    ListBoxSettings();
                    ButtonSettings();
                    break; 
                #endregion
                #region case TypeOfPositionSystem.Double_GPS:
                case TypeOfPositionSystem.Double_GPS:
                    fAnt2_BodyOff_Lengthw_NewValue = fAnt2_BodyOff_Lengthw_NewValue + 0.003f;

                    if (this.fAnt2_BodyOff_Lengthw_NewValue != this.fAnt2_BodyOff_Lengthw_CurrentValue)
                    {
                        this.bChangesHaveBeenMade = true;
                    }

                    bReEstimateHeadingErrorDualAntenna = true;
                    AnalyzeMeasurements();
                    ListBoxSettings();
                    ButtonSettings();
                    break; 
                #endregion
            }
        }
        #endregion

        #region NextButton_Pressed
        /// <summary>
        /// Page counter shared by both wizards. 0 is page 1, each Next adds one, and Back subtracts
        /// one and maps the value back to a page.
        /// </summary>
        private int iNextButtonCounter = 0;
        /// <summary>
        /// Advances one page. Past the last page it opens the save dialog when an offset was
        /// edited; otherwise it starts the digging form and closes this one.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
            {
                #region case TypeOfPositionSystem.Double_GPS:
                case TypeOfPositionSystem.Double_GPS:
                    iNextButtonCounter++;

                    // The dual wizard reaches pages 2 and 3 without rerunning the analysis. The
                    // heading page shows first-pass values until an edit is made.
                    if (iNextButtonCounter == 1)
                    {
                        windowState = enumWindowState.DualAntenna_Page2_HeadingError;
                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else if (iNextButtonCounter == 2)
                    {
                        windowState = enumWindowState.DualAntenna_Page3_Estimated;
                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else
                    {
                        // Past dual page 3 the counter is 3 or more, and the wizard either asks to
                        // save or ends.
                        if (bChangesHaveBeenMade)
                        {
                            Form savechangesyesnoform = new SaveChangesYesNoForm(zalriViaForm: this,
                                                                                 mainMenuForm: base.mainMenuForm) { Visible = true };
                            savechangesyesnoform.Activate();
                        }
                        else
                        {
                            // Without edits the wizard ends here: the digging form opens and this
                            // form is disposed.
                            mainMenuForm.StartGPSDiggingForm(false);
                            this.DisposeAndClose();
                        }
                    }
                    break; 
                #endregion
                #region case TypeOfPositionSystem.Single_GPS:
                case TypeOfPositionSystem.Single_GPS:
                default:
                    iNextButtonCounter++;

                    if (iNextButtonCounter == 1)
                    {
                        // Single page 2 reads the re-estimate arrays, so the flag is set and the
                        // analysis rerun before the page is drawn.
                        windowState = enumWindowState.SingleAntenna_Page2_AntOffsets;
                        bReEstimateHeadingErrorSingleAntenna = true;
                        AnalyzeMeasurements();
                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else if (iNextButtonCounter == 2)
                    {
                        windowState = enumWindowState.SingleAntenna_Page3_BoomOffset;
                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else if (iNextButtonCounter == 3)
                    {
                        windowState = enumWindowState.SingleAntenna_Page4_NewEstimates;
                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else
                    {
                        // Past single page 4 the counter is 4 or more.
                        if (bChangesHaveBeenMade)
                        {
                            Form savechangesyesnoform = new SaveChangesYesNoForm(zalriViaForm: this,
                                                                                 mainMenuForm: base.mainMenuForm) { Visible = true };
                            savechangesyesnoform.Activate();
                        }
                        else
                        {
                            mainMenuForm.StartGPSDiggingForm(false);
                            this.DisposeAndClose();
                        }
                    }
                    break; 
                #endregion
            }
        }
        #endregion

        #region BackButton_Pressed
        /// <summary>
        /// Steps back one page. On page 1 the counter drops below zero; the store is then passed to
        /// the earlier form, chosen by whether previous bucket measurements were used, and this
        /// form closes.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
            {
                #region case TypeOfPositionSystem.Double_GPS:
                case TypeOfPositionSystem.Double_GPS:
                    iNextButtonCounter = iNextButtonCounter - 1;

                    if (iNextButtonCounter == 0)
                    {
                        windowState = enumWindowState.DualAntenna_Page1_CoordinateError;
                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else if (iNextButtonCounter == 1)
                    {
                        windowState = enumWindowState.DualAntenna_Page2_HeadingError;
                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else if (iNextButtonCounter == 2)
                    {
                        windowState = enumWindowState.DualAntenna_Page3_Estimated;
                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else
                    {
                        // The earlier form is reopened with the same store and fromDigWarn value.
                        if (coordCheck_TempStore.UsePreviousBucketMeasurements)
                        {
                            Form usePreviousBucketTipMeasYesNoForm = new UsePreviousBucketTipMeasYesNoForm(base.mainMenuForm, coordCheck_TempStore, fromDigWarn) { Visible = true };
                            usePreviousBucketTipMeasYesNoForm.Activate();
                            DisposeAndClose();
                        }
                        else
                        {
                            Form checkRefPointsForm = new CheckRefPointsWithBucketTipForm(base.mainMenuForm, coordCheck_TempStore, fromDigWarn) { Visible = true };
                            checkRefPointsForm.Activate();
                            DisposeAndClose();
                        }
                    }
                    break; 
                #endregion
                #region case TypeOfPositionSystem.Single_GPS:
                case TypeOfPositionSystem.Single_GPS:
                default:
                    iNextButtonCounter = iNextButtonCounter - 1;

                    if (iNextButtonCounter == 0)
                    {
                        windowState = enumWindowState.SingleAntenna_Page1_CoordinateError;
                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else if (iNextButtonCounter == 1)
                    {
                        windowState = enumWindowState.SingleAntenna_Page2_AntOffsets;
                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else if (iNextButtonCounter == 2 || iNextButtonCounter == 3)
                    {
                        // Counter 2 follows Back from page 4. Counter 3 follows Back after a Next
                        // past page 4 left the counter at 4. Both values show page 3.
                        windowState = enumWindowState.SingleAntenna_Page3_BoomOffset;

                        ListBoxSettings();
                        ButtonSettings();
                    }
                    else
                    {
                        if (coordCheck_TempStore.UsePreviousBucketMeasurements)
                        {
                            Form usePreviousBucketTipMeasYesNoForm = new UsePreviousBucketTipMeasYesNoForm(base.mainMenuForm, coordCheck_TempStore, fromDigWarn) { Visible = true };
                            usePreviousBucketTipMeasYesNoForm.Activate();
                            DisposeAndClose();
                        }
                        else
                        {
                            Form checkRefPointsForm = new CheckRefPointsWithBucketTipForm(base.mainMenuForm, coordCheck_TempStore, fromDigWarn) { Visible = true };
                            checkRefPointsForm.Activate();
                            DisposeAndClose();
                        }
                    }
                    break; 
                #endregion
            }
        }
        #endregion

        #region RoundDouble()
        /// <summary>
        /// Sets values below eps in magnitude to 0 and rounds all others to three decimals, using
        /// Math.Round's default to-even rule at midpoints. With eps 0.001, 0.0004 becomes 0,
        /// 0.01234 becomes 0.012, and −0.0009 becomes 0.
        /// </summary>
        private void RoundDouble(ref double dValueToRound, double eps)
        {
            if (Math.Abs(dValueToRound) < eps)
            {
                dValueToRound = 0;
            }
            else
            {
                dValueToRound = Math.Round(dValueToRound, 3);
            }
        }
        #endregion

        #region RoundFloat()
        /// <summary>
        /// Same rule as RoundDouble for floats. The value is widened to double for Math.Round and
        /// narrowed back to float.
        /// </summary>
        private void RoundFloat(ref float fValueToRound, double eps)
        {
            if (Math.Abs(fValueToRound) < eps)
            {
                fValueToRound = 0f;
            }
            else
            {
                fValueToRound = (float)Math.Round(fValueToRound, 3);
            }
        }
        #endregion

        #region void SaveChanges()
        /// <summary>
        /// Writes the New offsets of the current position system to storage when an edit was made,
        /// and writes nothing otherwise. A single antenna writes the antenna 1 roll, the antenna 1
        /// pitch and the boom offset; dual antennas write the antenna 2 lengthwise offset. Each
        /// value is written as float.ToString, which formats with the current culture.
        /// </summary>
        internal void SaveChangesToDisk()
        {
            if (bDEBUG)
            {
                Console.WriteLine("\nCompCoordForm.SaveChanges(): bChangesHaveBeenMade = " + bChangesHaveBeenMade);
            }

            if (bChangesHaveBeenMade)
            {
                #region case TypeOfPositionSystem.Single_GPS:
                switch (mainMenuForm.gpsInformation.typeOfPositionSystem)
                {
                    case TypeOfPositionSystem.Single_GPS:
                        // Every value of the system is written even if only one changed. The
                        // result of each write reaches only the trace output.
                        bCommandSuccessful = mainMenuForm.ex.WriteBoomOff_XLength_Antenna1(excavatorName: mainMenuForm.ex.GetCurrentExcavatorName,
                                                                                   value: this.fAnt1_BodyOff_Sidew_NewValue.ToString());
                                if (bDEBUG)
                                {
                                    if (bCommandSuccessful)
                                    {
                                        Console.WriteLine("\nCompCoordForm.SaveChanges(): Antenna1_Off_X successfully saved to disk.");
                                    }
                                    else
                                    {
                                        Console.WriteLine("\nCompCoordForm.SaveChanges(): Failed to store Antenna1_Off_X to disk.");
                                    }
                                }

                        bCommandSuccessful = mainMenuForm.ex.WriteBoomOff_ZLength_Antenna1(excavatorName: mainMenuForm.ex.GetCurrentExcavatorName,
                                                                                   value: this.fAnt1_BodyOff_Lengthw_NewValue.ToString());

                        if (bDEBUG)
                                {
                                    if (bCommandSuccessful)
                                    {
                                        Console.WriteLine("\nCompCoordForm.SaveChanges(): Antenna1_Off_Z successfully saved to disk.");
                                    }
                                    else
                                    {
                                        Console.WriteLine("\nCompCoordForm.SaveChanges(): Failed to store Antenna1_Off_Z to disk.");
                                    }
                                }

                        bCommandSuccessful = mainMenuForm.ex.WriteBoomOff_XLength(excavatorName: mainMenuForm.ex.GetCurrentExcavatorName,
                                                                          value: this.fBoomOffset_NewValue.ToString());
                        if (bDEBUG)
                                {
                                    if (bCommandSuccessful)
                                    {
                                        Console.WriteLine("\nCompCoordForm.SaveChanges(): BoomOffset_X successfully saved to disk.");
                                    }
                                    else
                                    {
                                        Console.WriteLine("\nCompCoordForm.SaveChanges(): Failed to store BoomOffset_X to disk.");
                                    }
                                }
                 
                        break;
                #endregion
                    #region case TypeOfPositionSystem.Double_GPS:
                    case TypeOfPositionSystem.Double_GPS:

                        bCommandSuccessful = mainMenuForm.ex.WritePitchLengthAuxAntenna(excavatorName: mainMenuForm.ex.GetCurrentExcavatorName,
                                                                                 value: this.fAnt2_BodyOff_Lengthw_NewValue.ToString());

                        if (bDEBUG)
                                {
                                    if (bCommandSuccessful)
                                    {
                                        Console.WriteLine("\nCompCoordForm.SaveChanges(): 'Antenna2_Off_Z' successfully saved to disk.");
                                    }
                                    else
                                    {
                                        Console.WriteLine("\nCompCoordForm.SaveChanges(): Failed to store 'Antenna2_Off_Z' to disk.");
                                    }
                                }

                        break; 
                    #endregion
                }
            }
        }
        #endregion

        /// <summary>
        /// For each point, computes the heading and reach error of the bucket tip against the
        /// reference point, both seen from that point's slew centre in vaP0. Returns false without
        /// touching the outputs when the bucket and reference arrays differ in length. vaP0 must
        /// have at least as many entries. The output arrays are reallocated, so the arrays passed
        /// by ref are replaced.
        /// </summary>
        private bool CalculateHeadingAndReachError(IxraVo.Vector.dVector3[] vaP1_BucketTip,
			                                       IxraVo.Vector.dVector3[] vaP2_RefPoints,
                                                   IxraVo.Vector.dVector3[] vaP0, ref float[] faNewHeadingError, 
                                                   ref float[] faNewHorReachError)
        {
            if (vaP1_BucketTip.GetLength(0) != vaP2_RefPoints.GetLength(0))
            {
                return false;
            }

            IxraVo.Vector.dVector3 d1;
            d1 = new dVector3();

            IxraVo.Vector.dVector3 d2;
            d2 = new dVector3();

            float horizontalDistance = 0;

            faNewHeadingError = new float[vaP2_RefPoints.GetLength(0)];
            faNewHorReachError = new float[vaP2_RefPoints.GetLength(0)];
            for (int i = 0; i < vaP2_RefPoints.GetLength(0); i++)
            {
                // Shifts the caller's centre array in place by ValueToSubtractFromEverything.
                // Passing the same array twice would shift it twice, which is why callers refill
                // their Tmp arrays before each call.
                vaP0[i] = IxraVo.Vector.dVector3.Add(vaP0[i], base.mainMenuForm.ValueToSubtractFromEverything);

                d1 =  IxraVo.Vector.dVector3.Subtract(vaP2_RefPoints[i], vaP0[i]);
                d2 =  IxraVo.Vector.dVector3.Subtract(vaP1_BucketTip[i], vaP0[i]); 

                // Example: with the centre at the origin, reference (3, 4) and tip (3.03, 4.04)
                // lie on the same bearing, so the heading error is 0.
                faNewHeadingError[i] = Convert.ToSingle(Math.Atan2(d2.Y, d2.X) - Math.Atan2(d1.Y, d1.X));

                horizontalDistance = (float)(Math.Sqrt(Math.Pow(d2.X, 2) + Math.Pow(d2.Y, 2)));

                // Same example: 5.05 − 5.00 gives a reach error of 0.05.
                faNewHorReachError[i] = horizontalDistance - (float)(Math.Sqrt(Math.Pow(d1.X, 2) + Math.Pow(d1.Y, 2)));
            }
            // Always true once the lengths match.
            return true;
        }

        /// <summary>
        /// Recomputes each bucket tip from its measurement and the given offsets. It loads the
        /// offsets into the excavator model, derives a compass angle from the bearing to the chosen
        /// slew centre, runs the model, then adds the model's bucket tip offset to the antenna
        /// position. bRadiusIsKnown selects the known-radius centre, otherwise the estimated one.
        /// Any exception returns false, leaving vaBucketTipPosition filled only up to that point.
        /// </summary>
        private bool CalculateBucketTipMeasurementOfRefPoints(ExcavatorPositionStruct[] ZalriViaMeasurements, bool bRadiusIsKnown, ref IxraVo.Vector.dVector3[] vaBucketTipPosition,
                                                              float fAnt1_Roll_Offset, float fAnt1_Pitch_Offset, float fBoomOffset)
        {
            try
            {
                if (bDEBUG)
                {
                    Console.WriteLine("");
                    Console.WriteLine("____________________");
                    Console.WriteLine("XYZErrorWrtRefPoints() entered with 'bRadiusIsKnown' = " + bRadiusIsKnown);
                    Console.WriteLine("");
                }

                // The roll enters negated as the X of the antenna start point, and the pitch as
                // its Z.
                this.updateExcavator.vPosBoomBolt_ConstantStartPoint.X = fBoomOffset;
                this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.X = -fAnt1_Roll_Offset;
                this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS.Z = fAnt1_Pitch_Offset;

                // Replaces the caller's array with one entry per measurement.
                vaBucketTipPosition = new IxraVo.Vector.dVector3[ZalriViaMeasurements.GetLength(0)];
                float HEIGHT_OF_BUCKET_VARIABLE_NOT_USED_IN_THIS_ANALYSIS = 0;
                HeightOfBucket HEIGHT_OF_BUCKET_ENUM_NOT_USED_IN_THIS_ANALYSIS = HeightOfBucket.BelowTarget;


                // The model runs with surface checks off, and its bucket height outputs are
                // discarded.
                this.updateExcavator.bSkipSurfaceCheck = true;
                IxraVo.Vector.dVector3 RealBucketCoord, BucketPos;
                float[] fHeading_Ant1SlewCenter = new float[ZalriViaMeasurements.GetLength(0)];

                if (bDEBUG)
                {
                    Console.WriteLine("");
                    Console.WriteLine("(SC_Estim.X -SC_Known.X) =" + (dvSlewCenterBasedOnEstimatedRadius.X - dvSlewCenterBasedOnKnownRadius.X));
                    Console.WriteLine("(SC_Estim.Y -SC_Known.Y) =" + (dvSlewCenterBasedOnEstimatedRadius.Y - dvSlewCenterBasedOnKnownRadius.Y));
                    Console.WriteLine("");
                    Console.WriteLine("==== Using 'zalriviaMeasurementStruct[i].vCircleCentrePos': =====");
                    Console.WriteLine("");
                }

                for (int i = 0; i < ZalriViaMeasurements.GetLength(0); i++)
                {
                    // Bearing in the X/Y plane from the antenna to the slew centre.
                    if (!bRadiusIsKnown)
                    {
                        fHeading_Ant1SlewCenter[i] = (float)Math.Atan2(dvSlewCenterBasedOnEstimatedRadius.Y - ZalriViaMeasurements[i].vAntennaPos_ToReturn.Y,
                                                                       dvSlewCenterBasedOnEstimatedRadius.X - ZalriViaMeasurements[i].vAntennaPos_ToReturn.X);
                    }
                    else
                    {
                        fHeading_Ant1SlewCenter[i] = (float)Math.Atan2(dvSlewCenterBasedOnKnownRadius.Y - ZalriViaMeasurements[i].vAntennaPos_ToReturn.Y,
                                                                       dvSlewCenterBasedOnKnownRadius.X - ZalriViaMeasurements[i].vAntennaPos_ToReturn.X);
                    }


                    if (bDEBUG)
                    {
                        Console.WriteLine("");
                        Console.WriteLine("fHeading_Ant1SlewCenter[" + i + "] = " + fHeading_Ant1SlewCenter[i] * 180f / 3.1415927f);
                        Console.WriteLine("fHeadingOneAntenna[" + i + "] = " + ZalriViaMeasurements[i].fHeadingOneAntenna * 180f / 3.1415927f);
                        Console.WriteLine("");
                        Console.WriteLine("vAntennaPos_ToReturn.X[" + i + "] = " + ZalriViaMeasurements[i].vAntennaPos_ToReturn.X);
                        Console.WriteLine("vAntennaPos_ToReturn.Y[" + i + "] = " + ZalriViaMeasurements[i].vAntennaPos_ToReturn.Y);
                        Console.WriteLine("");
                    }


                    #region Microsoft.WindowsMobile.DirectX.Vector3 v3 = updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;
                    Microsoft.WindowsMobile.DirectX.Vector3 v3 = this.updateExcavator.vAnt1SwingCenter_ConstantStartPoint_GPS;

                    // Drops the height component before tilting, so only the horizontal lever arm
                    // is rotated.
                    v3.Y = 0;

                    v3.TransformCoordinate(Microsoft.WindowsMobile.DirectX.Matrix.RotationYawPitchRoll(yaw: 0,
                                                                                                      pitch: -ZalriViaMeasurements[i].angleStruct.fPitchAngle,
                                                                                                      roll: -ZalriViaMeasurements[i].angleStruct.fRollAngle));
                    #endregion

                    // The compass angle is the bearing to the centre minus the lever-arm angle
                    // atan(X/Z). For example, roll 0.6 and pitch 0.8 with no tilt give X −0.6 and
                    // Z 0.8, an angle of −0.6435 rad, and a bearing of 1.0 rad then yields 1.6435.
                    // A zero Z makes the ratio infinite and the angle ±π/2; 0/0 gives NaN. The
                    // result is written into the measurement record.
                    ZalriViaMeasurements[i].angleStruct.fCompassAngle = (fHeading_Ant1SlewCenter[i] - (float)(Math.Atan(v3.X / v3.Z)));

                    // The model takes the whole angle set, including the new compass angle.
                    this.updateExcavator.AS = ZalriViaMeasurements[i].angleStruct;
                    this.updateExcavator.EquateExcavator(ref HEIGHT_OF_BUCKET_VARIABLE_NOT_USED_IN_THIS_ANALYSIS,
                                                         ref HEIGHT_OF_BUCKET_ENUM_NOT_USED_IN_THIS_ANALYSIS,
                                                         bUpdateEquatedCoordinates: false);
                    RealBucketCoord = new dVector3();
                    // Passes the antenna position to the model with its axes reordered (Y, Z, X).
                    // The returned value is used only in the trace output below.
                    RealBucketCoord = this.updateExcavator.GetRealBucketCoordinate(new dVector3((float)ZalriViaMeasurements[i].vAntennaPos_ToReturn.Y,
                                                                                                (float)ZalriViaMeasurements[i].vAntennaPos_ToReturn.Z,
                                                                                                (float)ZalriViaMeasurements[i].vAntennaPos_ToReturn.X), 5);

                    BucketPos = new IxraVo.Vector.dVector3();
                    // The bucket tip is the antenna position plus the model's bucket tip offset,
                    // with the axes mapped X from Z, Y from X and Z from Y.
                    BucketPos.X = ZalriViaMeasurements[i].vAntennaPos.X + this.updateExcavator.vPartOfBucketTipInUse.Z;
                    BucketPos.Y = ZalriViaMeasurements[i].vAntennaPos.Y + this.updateExcavator.vPartOfBucketTipInUse.X;
                    BucketPos.Z = ZalriViaMeasurements[i].vAntennaPos.Z + this.updateExcavator.vPartOfBucketTipInUse.Y;

                    vaBucketTipPosition[i].X = BucketPos.X;
                    vaBucketTipPosition[i].Y = BucketPos.Y;
                    vaBucketTipPosition[i].Z = BucketPos.Z;

                    if (bDEBUG)
                    {
                        Console.WriteLine("");
                        Console.WriteLine("(RealBucketCoord.X - BucketPos.X) = " + (RealBucketCoord.X - BucketPos.X));
                        Console.WriteLine("(RealBucketCoord.Y - BucketPos.Y) = " + (RealBucketCoord.Y - BucketPos.Y));
                        Console.WriteLine("(RealBucketCoord.Z - BucketPos.Z) = " + (RealBucketCoord.Z - BucketPos.Z));
                        Console.WriteLine("");
                    }

                }


                return true;
            }

            catch (Exception bpEx)
            {
                bpEx.ToString();
                if (bDEBUG)
                {
                    Console.WriteLine("Exception in XYZErrorWrtRefPoints():");
                    Console.WriteLine(bpEx.ToString());
                }
                return false;
            }
        }

        /// <summary>
        /// Finds a slew centre by feeding every stored NMEA sentence through the GPS handler and
        /// reading the circle calculator's centre afterwards. With bRadiusIsKnown false, the replay
        /// is wrapped in StartEstimSlewCenterRadius and StopEstimSlewCenterRadius. Live GPS events
        /// are unhooked for the replay and hooked back before returning. An empty log returns
        /// whatever centre the calculator already held.
        /// </summary>
        private dVector3 CalculateSlewCenterFromNMEAlog(bool bRadiusIsKnown)
        {
                if (bDEBUG)
                {
                    Console.WriteLine("");
                    Console.WriteLine("--------------------------------------------------------START");
                    Console.WriteLine("CalculateSlewCenterFromNMEAlog() entered.");
                    Console.WriteLine("coordCheck_TempStore.NMEAlog.GetLength(0) = " + coordCheck_TempStore.NMEAlog.GetLength(0));
                    Console.WriteLine("...");
                }

                dVector3 dCircleCenterFromNMEAlog = new dVector3();

                base.mainMenuForm.gpsInformation.UnHookEventsForDebug();

                if (!bRadiusIsKnown)
                {
                    base.mainMenuForm.gpsInformation.StartEstimSlewCenterRadius();
                }

                for (int i = 0; i < coordCheck_TempStore.NMEAlog.GetLength(0); i++)
                {
                    // Each logged sentence goes through the same handler as data received on the
                    // port.
                    base.mainMenuForm.gpsInformation.ToDoWhenDataReceivedCom1(bTimerCallForEverySentence:true,
                                                                       sNMEAlogSentence: coordCheck_TempStore.NMEAlog[i]);
                }

                // Read before estimation is stopped and the events are hooked back.
                dCircleCenterFromNMEAlog = base.mainMenuForm.gpsInformation.calcCentreOfCircle.vPreviousCentreOfSpehere;

                if (!bRadiusIsKnown)
                {
                    base.mainMenuForm.gpsInformation.StopEstimSlewCenterRadius();
                }

                base.mainMenuForm.gpsInformation.HookEventsAfterDebug();

                if (bDEBUG)
                {
                    Console.WriteLine("'dCircleCenter' for 'bRadiusIsKnown' = " + bRadiusIsKnown);
                    Console.WriteLine("dCircleCenter.X = " + dCircleCenterFromNMEAlog.X);
                    Console.WriteLine("dCircleCenter.Y = " + dCircleCenterFromNMEAlog.Y);
                    Console.WriteLine("dCircleCenter.Z = " + dCircleCenterFromNMEAlog.Z);

                    Console.WriteLine("");
                    Console.WriteLine("  vs estimate with unknown radius made while turning round:");
                    Console.WriteLine("             .X = " + coordCheck_TempStore.CircleCenterBasedOnEstimatedRadius.X);
                    Console.WriteLine("             .Y = " + coordCheck_TempStore.CircleCenterBasedOnEstimatedRadius.Y);
                    Console.WriteLine("             .Z = " + coordCheck_TempStore.CircleCenterBasedOnEstimatedRadius.Z);

                    Console.WriteLine("");
                    IxraVo.Vector.dVector3 result = new IxraVo.Vector.dVector3();
                    result = IxraVo.Vector.dVector3.Subtract(dCircleCenterFromNMEAlog,
                                                                       coordCheck_TempStore.CircleCenterBasedOnEstimatedRadius);

                    Console.WriteLine("=> Norm2_XYZ error = " + result.Length());
                    result.Z = 0;
                    Console.WriteLine("=> Norm2_XY error = " + result.Length());
                    Console.WriteLine("");
                    Console.WriteLine("--------------------------------------------------------END");
                    Console.WriteLine("");
                }

                return dCircleCenterFromNMEAlog;
        }


        #region protected override void Dispose(bool disposing)
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Designer container. It stays null unless the designer adds components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Component Designer generated code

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

    #endregion
}
