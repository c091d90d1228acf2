/*
 * Runs a step-by-step check of the machine's angle sensors. On every sensor update it redraws a
 * side view of the excavator from the latest boom, arm, bucket and pitch readings, and asks
 * whether the drawing moves the same way as the real machine. Each NewSensorData event from the
 * serial port supervisor reaches DrawScreen through serialPortSupervisor_NewSensorData. DrawScreen
 * calls EquateExcavator, which first calls GetNewAngles and then chains the joint pivots into
 * screen points; each part's polygon template is then rotated about its pivot and painted. The
 * sensorToCheckEnum field is the wizard step shared by the labels, the buttons and the three press
 * handlers: Yes moves on, No first flips the stored direction of that sensor, and Back steps back
 * or returns to the troubleshooting menu. AddControlsAndCreateObjects must run before any event
 * arrives, because it sets the type, scale and arrays every drawing step reads, and it subscribes
 * to the event only as its last step.
 */
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.SensorDirectionWizard;
using ZalriVia.Sensor.SerialPortIO;
namespace TorlaLin.Forms.Troubleshooting.SensorDirectionWizard
{
    using ZalriVia;
    using ZalriVia.Common.ConfigurationManagement;
    using ZalriVia.DrawingClasses;
    using TorlaLin;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Enums;
    using TorlaLin.Forms.MainMenu;
    using TorlaLin.Forms.Sensor;
    using Microsoft.DirectX;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Matrix = Microsoft.DirectX.Matrix;

    /// <summary>
    /// A full-screen wizard form that draws onto the inherited Graphics_ZalriViaForm /
    /// Bitmap_ZalriViaForm pair and shows the result in PictureBox_ZalriViaForm. The form only
    /// draws while it is subscribed to the supervisor's NewSensorData event.
    /// </summary>
    public class SensorDirectionWizardForm : ZalriViaForm
    {
        // Fields
        private CurrentExcavatorType currentExcavatorTypeEnum;
        /// <summary>
        /// The Yes, No and Back buttons are created anew by ButtonSettings on every step change, so
        /// these fields always point at the buttons of the current step.
        /// </summary>
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Set only by the first constructor and kept for the form's lifetime; the second
        /// constructor leaves this and bDisconnectSensors at false.
        /// </summary>
        private bool bResetCoordinatorParser;
        private bool bDisconnectSensors;
        /// <summary>
        /// The current wizard step. LabelSettings picks the instruction text and the step counter
        /// from it, ButtonSettings picks the kind of Back button, and each press handler switches
        /// on it to decide which sensor to act on and which step comes next.
        /// </summary>
        private SensorToCheck sensorToCheckEnum;
        /// <summary>
        /// Chooses the step count (five steps or four) and whether the articulated-boom step is
        /// visited at all.
        /// </summary>
        private bool bExcavatorHasArticBoom;
        private Color colTextColor;
        /// <summary>
        /// Yaw used in the final rotation of the bucket tip vectors. GetNewAngles resets it to zero
        /// on every refresh for both handled machine types.
        /// </summary>
        public float fCompassAngle;
        /// <summary>
        /// Machine pitch from the supervisor, or zero when no pitch/roll sensor is configured. It
        /// is the rotation applied to the ground, belts, slew wheel, body and the boom pivot
        /// offset.
        /// </summary>
        private float fPitchAngle;
        private float fRollAngle;
        public float fBoomAngle;
        private float fArticBoomAngle;
        public float fArmAngle;
        private float fBucketAngle;
        /// <summary>
        /// Zero when a tilt sensor is configured; otherwise it copies the roll angle.
        /// </summary>
        private float fBucketTiltAngle;
        private Color ScreenBitmapBackGroundColor;
        private SolidBrush GroundBrush;
        /// <summary>
        /// Read once from settings in InititialiseVectorsAndValues and then used by GetNewAngles on
        /// every frame.
        /// </summary>
        private bool bTiltSensorIncluded;
        private bool bPitchRollIncluded;
        /// <summary>
        /// Joint positions in machine space, recomputed every frame by EquateExcavator. Each starts
        /// as its constant offset, is rotated by the previous joint's angle and then has the
        /// previous joint's position added, so by the end of EquateExcavator every vector is an
        /// absolute position measured from the belt rotation point.
        /// </summary>
        public Vector3 vPosBoomBolt;
        private Vector3 vPosArticBoomBolt;
        private Vector3 vPosArmBolt;
        private Vector3 vPosArticArmBolt;
        public Vector3 vPosBucketBolt;
        private Vector3 vPosBucketTip;
        private Vector3 vPosLeftBucketTip;
        private Vector3 vPosRightBucketTip;
        /// <summary>
        /// Unrotated link offsets read from the excavator and bucket settings in
        /// InititialiseVectorsAndValues. Each is relative to the joint before it. They are copied
        /// into the matching vPos field before every rotation, so rotations never pile up from
        /// frame to frame.
        /// </summary>
        private Vector3 vPosBoomBolt_ConstantStartPoint;
        private Vector3 vPosArticBoomBolt_ConstantStartPoint;
        private Vector3 vPosArmBolt_ConstantStartPoint;
        private Vector3 vPosArticArmBolt_ConstantStartPoint;
        private Vector3 vPosBucketBolt_ConstantStartPoint;
        private Vector3 vPosBucketTip_ConstantStartPoint;
        private Vector3 vPosLeftBucketTip_ConstantStartPoint;
        private Vector3 vPosRightBucketTip_ConstantStartPoint;
        /// <summary>
        /// One rotation about X by the bucket angle, built once per frame and shared by the three
        /// bucket tip vectors so all of them turn by the same amount.
        /// </summary>
        private Matrix BucketRotationMatrix;
        /// <summary>
        /// Ground template rotated by pitch about the belt point; only its first two entries are
        /// used to build the five-point ground polygon below.
        /// </summary>
        private Point[] pRotatedMachineGroundPointsUnderBelt;
        /// <summary>
        /// Five-point ground polygon reaching to the right and bottom screen edges. It is rebuilt
        /// in place on every call and returned by reference.
        /// </summary>
        private Point[] pRotatedMachineGroundPoints;
        /// <summary>
        /// Each part is stored as polar data about a pivot: an original angle and a length per
        /// corner. The matching Current array is the same size and is filled each frame from the
        /// original angles and a sensor angle, and UpdateFigures turns it into the rotated points.
        /// </summary>
        private float[] fMachineGroundOriginalAngles;
        private float[] fMachineGroundCurrentAngles;
        private float[] fLengthOriginalMachineGroundPointsToStartPoint;
        /// <summary>
        /// Belt rotation point as given by GetOriginalExcavatorArrays. Every joint position from
        /// EquateExcavator is offset from this point when it is converted to screen pixels.
        /// </summary>
        private Point pOriginalBeltRotationPoint;
        private Point pBeltRotationPoint;
        /// <summary>
        /// Jagged: one inner array per belt polygon. InititialiseVectorsAndValues sizes each inner
        /// array from fBeltOriginalAngles[i].Length.
        /// </summary>
        private Point[][] pRotatedBeltPoints;
        private float[][] fBeltOriginalAngles;
        private float[][] fBeltCurrentAngles;
        private float[][] fLengthOriginalBeltPointsToStartPoint;
        private Point[] pRotatedSlewWheelPoints;
        private float[] fSlewWheelOriginalAngles;
        private float[] fSlewWheelCurrentAngles;
        private float[] fLengthOriginalSlewWheelPointsToStartPoint;
        private Point[] pRotatedBodyPoints;
        private float[] fBodyOriginalAngles;
        private float[] fBodyCurrentAngles;
        private float[] fLengthOriginalBodyPointsToStartPoint;
        /// <summary>
        /// Filled by GetOriginalBoomRotationPointValues together with the length and angle to the
        /// belt point. The drawing pivot used each frame is pBoomRotationPoint, which
        /// EquateExcavator computes instead.
        /// </summary>
        private Point pOriginalBoomRotationPoint;
        private Point pBoomRotationPoint;
        private float fOriginalAngleBoomRotationPointToBeltRotationPoint;
        private float fLengthBoomRotationPointToBeltRotationPoint;
        private Point[] pRotatedBoomPoints;
        private float[] fBoomOriginalAngles;
        private float[] fBoomCurrentAngles;
        private float[] fLengthOriginalBoomPointsToBoomRotationPoint;
        /// <summary>
        /// Pivot and polygon data for the articulated boom. The arrays are allocated only for the
        /// two articulated-boom machine types, so ReturnUpdatedArticBoomArrays may only be called
        /// for those.
        /// </summary>
        private Point pArticBoomRotationPoint;
        private Point[] pRotatedArticBoomPoints;
        private float[] fArticBoomOriginalAngles;
        private float[] fArticBoomCurrentAngles;
        private float[] fLengthOriginalArticBoomPointsToArticBoomRotationPoint;
        private Point pArmRotationPoint;
        private Point[] pRotatedArmPoints;
        private float[] fArmOriginalAngles;
        private float[] fArmCurrentAngles;
        private float[] fLengthOriginalArmPointsToArmRotationPoint;
        /// <summary>
        /// Screen pivots of the moving parts, written by EquateExcavator before the matching
        /// ReturnUpdated method reads them in the same DrawScreen call.
        /// </summary>
        private Point pBucketRotationPoint;
        private Point pBucketTipPoint;
        private Point[] pRotatedBucketPoints;
        private float[] fBucketOriginalAngles;
        private float[] fBucketCurrentAngles;
        private float[] fLengthOriginalBucketPointsToBucketRotationPoint;
        /// <summary>
        /// Pixels per unit of length. It multiplies every vector component in EquateExcavator; for
        /// example a Z of 4.33 at a scale of 20 becomes 86.6, which rounds to 87 pixels.
        /// </summary>
        private float fMeterEqualsPixels;
        /// <summary>
        /// Excavator and bucket names read once in AddControlsAndCreateObjects. They are the keys
        /// for every length, sensor direction and calibration read or written by this form.
        /// </summary>
        private string sCurrentExcavator;
        private string sCurrentBucket;
        /// <summary>
        /// GDI+ objects created in SetColorsAndBrushes and released in DisposeAndClose.
        /// </summary>
        private SolidBrush ExcavatorBrush;
        private Pen InnerExcavatorPen;
        private Pen OuterExcavatorPen;
        private Pen MiddleExcavatorPen;
        private SolidBrush BeltBrush;
        private Pen MiddleBeltPen;
        private Pen InnerBeltPen;
        private Pen OuterBeltPen;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Re-entrancy guard for drawing. It starts true so the first sensor event draws. It is
        /// cleared while a frame is drawn and while the step and buttons are being swapped, and any
        /// event that arrives during that time skips its redraw.
        /// </summary>
        private bool bFinishedDrawing = true;
        // Methods
        public SensorDirectionWizardForm(MainMenuForm mainMenuFormIncoming, bool bDisconnectSensorsIncoming, bool bResetCoordinatorParserIncoming)
        {
            // The designer setup runs first, so the form exists before the shared window settings
            // are applied to it in AddControlsAndCreateObjects.
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            // The first constructor starts the wizard at the boom step, where Back leads out to
            // the troubleshooting menu.
            this.sensorToCheckEnum = SensorToCheck.boom;
            this.bDisconnectSensors = bDisconnectSensorsIncoming;
            this.bResetCoordinatorParser = bResetCoordinatorParserIncoming;
            // Needs mainMenuForm to be set already, because every setting read and the event
            // subscription go through it.
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The second constructor starts straight at the bucket step. fToSepConst is not read, and
        /// both flags keep their default of false.
        /// </summary>
        public SensorDirectionWizardForm(MainMenuForm mainMenuFormIncoming, float fToSepConst)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sensorToCheckEnum = SensorToCheck.bucket;
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Copies the latest angles the serial port supervisor has stored into this form's fields.
        /// Only the normal and articulated-boom types are handled; for any other type every angle
        /// field keeps its previous value, which is zero on a fresh form.
        /// </summary>
        private void GetNewAngles()
        {
            switch (this.currentExcavatorTypeEnum)
            {
                case CurrentExcavatorType.NormalExcavator:
                    {
                        // Without a pitch/roll sensor both angles are forced to zero, so the
                        // ground, body and belts are drawn level.
                        if (this.bPitchRollIncluded)
                        {
                            this.fPitchAngle = this.mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
                            this.fRollAngle = this.mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;
                        }
                        else
                        {
                            this.fPitchAngle = 0f;
                            this.fRollAngle = 0f;
                        }
                        this.fCompassAngle = 0f;
                        this.fBoomAngle = this.mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle;
                        this.fArmAngle = this.mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle;
                        this.fBucketAngle = this.mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle;
                        // With a tilt sensor, tilt is zeroed; without one, roll is used for it.
                        if (this.bTiltSensorIncluded)
                        {
                            this.fBucketTiltAngle = 0f;
                        }
                        else
                        {
                            this.fBucketTiltAngle = this.fRollAngle;
                        }
                        // Wraps the compass angle into the range 0 to 6.28318548 (one full turn in
                        // radians) by adding or removing whole turns. For example, -0.5 becomes
                        // about 5.78.
                        while (this.fCompassAngle > 6.28318548f)
                        {
                            this.fCompassAngle -= 6.28318548f;
                        }
                        while (this.fCompassAngle < 0f)
                        {
                            this.fCompassAngle += 6.28318548f;
                        }
                        return;
                    }
                // Same as the normal case, plus the articulated-boom angle, which rotates the link
                // from the articulated-boom bolt to the arm bolt in EquateExcavator.
                case CurrentExcavatorType.ExcavatorWithArticBoom:
                    {
                        if (this.bPitchRollIncluded)
                        {
                            this.fPitchAngle = this.mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
                            this.fRollAngle = this.mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;
                        }
                        else
                        {
                            this.fPitchAngle = 0f;
                            this.fRollAngle = 0f;
                        }
                        this.fCompassAngle = 0f;
                        this.fBoomAngle = this.mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle;
                        this.fArticBoomAngle = this.mainMenuForm.serialPortSupervisor.fArticBoomAngle_UpdatedFromGetArticBoomAngle;
                        this.fArmAngle = this.mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle;
                        this.fBucketAngle = this.mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle;
                        if (this.bTiltSensorIncluded)
                        {
                            this.fBucketTiltAngle = 0f;
                        }
                        else
                        {
                            this.fBucketTiltAngle = this.fRollAngle;
                        }
                        while (this.fCompassAngle > 6.28318548f)
                        {
                            this.fCompassAngle -= 6.28318548f;
                        }
                        while (this.fCompassAngle < 0f)
                        {
                            this.fCompassAngle += 6.28318548f;
                        }
                        return;
                    }
                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Forward kinematics for the side view. It refreshes the angles, rotates each constant
        /// link offset about X by the negated angle of the joint before it, sums the links from the
        /// boom bolt outward, and converts each joint to a screen point. Only the normal and
        /// articulated-boom types are computed here.
        /// </summary>
        public void EquateExcavator()
        {
            this.GetNewAngles();
            if (this.currentExcavatorTypeEnum != CurrentExcavatorType.ExcavatorWithArticBoom)
            {
                if (this.currentExcavatorTypeEnum == CurrentExcavatorType.NormalExcavator)
                {
                    // Each vector is reset from its constant start point before it is rotated.
                    // Rotating the previous frame's result instead would add this frame's angle on
                    // top of the last one.
                    this.vPosBoomBolt = this.vPosBoomBolt_ConstantStartPoint;
                    this.vPosBoomBolt.TransformCoordinate(Matrix.RotationX(-this.fPitchAngle));
                    this.vPosArmBolt = this.vPosArmBolt_ConstantStartPoint;
                    // The arm-bolt offset is the boom length along +Z. Rotating it about X by
                    // -fBoomAngle lifts it; for example (0,0,5) at a boom angle of 0.5236 rad
                    // becomes about (0, 2.5, 4.33).
                    this.vPosArmBolt.TransformCoordinate(Matrix.RotationX(-this.fBoomAngle));
                    this.vPosBucketBolt = this.vPosBucketBolt_ConstantStartPoint;
                    this.vPosBucketBolt.TransformCoordinate(Matrix.RotationX(-this.fArmAngle));
                    // The bucket tip and both side tips share one matrix, so the bucket's front
                    // and its width turn together.
                    this.BucketRotationMatrix = Matrix.RotationX(-this.fBucketAngle);
                    this.vPosBucketTip = this.vPosBucketTip_ConstantStartPoint;
                    this.vPosBucketTip.TransformCoordinate(this.BucketRotationMatrix);
                    this.vPosRightBucketTip = this.vPosRightBucketTip_ConstantStartPoint;
                    this.vPosRightBucketTip.TransformCoordinate(this.BucketRotationMatrix);
                    this.vPosLeftBucketTip = this.vPosLeftBucketTip_ConstantStartPoint;
                    this.vPosLeftBucketTip.TransformCoordinate(this.BucketRotationMatrix);
                    // Chains the links: each bolt becomes the previous bolt plus its own rotated
                    // offset. The order matters, because the bucket bolt must be added to the
                    // finished arm bolt and the tip to the finished bucket bolt.
                    this.vPosArmBolt = this.vPosBoomBolt + this.vPosArmBolt;
                    this.vPosBucketBolt += this.vPosArmBolt;
                    this.vPosBucketTip += this.vPosBucketBolt;
                    // Machine Z maps to screen X and machine Y to screen Y, both negated and
                    // scaled, then offset by the belt point. For example, Y=2.5 and Z=4.33 at
                    // scale 20 with the belt point at (400,300) give (400-87, 300-50) = (313,
                    // 250), so higher joints move up the screen and forward reach moves left.
                    this.pBoomRotationPoint = new Point(-((int)Math.Round((double)(this.vPosBoomBolt.Z * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.X, -((int)Math.Round((double)(this.vPosBoomBolt.Y * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.Y);
                    this.pArmRotationPoint = new Point(-((int)Math.Round((double)(this.vPosArmBolt.Z * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.X, -((int)Math.Round((double)(this.vPosArmBolt.Y * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.Y);
                    this.pBucketRotationPoint = new Point(-((int)Math.Round((double)(this.vPosBucketBolt.Z * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.X, -((int)Math.Round((double)(this.vPosBucketBolt.Y * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.Y);
                    this.pBucketTipPoint = new Point(-((int)Math.Round((double)(this.vPosBucketTip.Z * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.X, -((int)Math.Round((double)(this.vPosBucketTip.Y * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.Y);
                    // The side tips only hold their bucket-relative offsets up to this point;
                    // adding the finished tip position makes them absolute.
                    this.vPosLeftBucketTip = this.vPosBucketTip + this.vPosLeftBucketTip;
                    this.vPosRightBucketTip = this.vPosBucketTip + this.vPosRightBucketTip;
                    // The yaw and roll rotation runs after the screen points were taken, so it
                    // changes only the three 3D tip vectors and not what is drawn.
                    this.vPosBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(this.fCompassAngle, 0f, -this.fRollAngle));
                    this.vPosLeftBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(this.fCompassAngle, 0f, -this.fRollAngle));
                    this.vPosRightBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(this.fCompassAngle, 0f, -this.fRollAngle));
                    return;
                }
            }
            else
            {
                // The articulated-boom chain adds one more link: the boom length runs from the
                // boom bolt to the articulated-boom bolt and is rotated by the boom angle. The
                // articulated-boom length then runs from there to the arm bolt and is rotated by
                // fArticBoomAngle.
                this.vPosBoomBolt = this.vPosBoomBolt_ConstantStartPoint;
                this.vPosBoomBolt.TransformCoordinate(Matrix.RotationX(-this.fPitchAngle));
                this.vPosArticBoomBolt = this.vPosArticBoomBolt_ConstantStartPoint;
                this.vPosArticBoomBolt.TransformCoordinate(Matrix.RotationX(-this.fBoomAngle));
                this.vPosArmBolt = this.vPosArmBolt_ConstantStartPoint;
                this.vPosArmBolt.TransformCoordinate(Matrix.RotationX(-this.fArticBoomAngle));
                this.vPosBucketBolt = this.vPosBucketBolt_ConstantStartPoint;
                this.vPosBucketBolt.TransformCoordinate(Matrix.RotationX(-this.fArmAngle));
                this.BucketRotationMatrix = Matrix.RotationX(-this.fBucketAngle);
                this.vPosBucketTip = this.vPosBucketTip_ConstantStartPoint;
                this.vPosBucketTip.TransformCoordinate(this.BucketRotationMatrix);
                this.vPosRightBucketTip = this.vPosRightBucketTip_ConstantStartPoint;
                this.vPosRightBucketTip.TransformCoordinate(this.BucketRotationMatrix);
                this.vPosLeftBucketTip = this.vPosLeftBucketTip_ConstantStartPoint;
                this.vPosLeftBucketTip.TransformCoordinate(this.BucketRotationMatrix);
                // Sums the chain from the boom bolt outward, so each joint is absolute before it
                // is used by the next one.
                this.vPosArticBoomBolt = this.vPosBoomBolt + this.vPosArticBoomBolt;
                this.vPosArmBolt = this.vPosArticBoomBolt + this.vPosArmBolt;
                this.vPosBucketBolt += this.vPosArmBolt;
                this.vPosBucketTip += this.vPosBucketBolt;
                this.pBoomRotationPoint = new Point(-((int)Math.Round((double)(this.vPosBoomBolt.Z * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.X, -((int)Math.Round((double)(this.vPosBoomBolt.Y * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.Y);
                // The extra pivot is the one used to rotate the articulated-boom polygon in
                // ReturnUpdatedArticBoomArrays.
                this.pArticBoomRotationPoint = new Point(-((int)Math.Round((double)(this.vPosArticBoomBolt.Z * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.X, -((int)Math.Round((double)(this.vPosArticBoomBolt.Y * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.Y);
                this.pArmRotationPoint = new Point(-((int)Math.Round((double)(this.vPosArmBolt.Z * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.X, -((int)Math.Round((double)(this.vPosArmBolt.Y * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.Y);
                this.pBucketRotationPoint = new Point(-((int)Math.Round((double)(this.vPosBucketBolt.Z * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.X, -((int)Math.Round((double)(this.vPosBucketBolt.Y * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.Y);
                this.pBucketTipPoint = new Point(-((int)Math.Round((double)(this.vPosBucketTip.Z * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.X, -((int)Math.Round((double)(this.vPosBucketTip.Y * this.fMeterEqualsPixels), 0)) + this.pOriginalBeltRotationPoint.Y);
                this.vPosLeftBucketTip = this.vPosBucketTip + this.vPosLeftBucketTip;
                this.vPosRightBucketTip = this.vPosBucketTip + this.vPosRightBucketTip;
                this.vPosBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(this.fCompassAngle, 0f, -this.fRollAngle));
                this.vPosLeftBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(this.fCompassAngle, 0f, -this.fRollAngle));
                this.vPosRightBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(this.fCompassAngle, 0f, -this.fRollAngle));
                return;
            }
        }

        /// <summary>
        /// Releases the buttons and GDI+ objects, then detaches this form from the supervisor's
        /// NewSensorData event and from the button events, and finally closes the form through
        /// UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.YesButton != null)
            {
                this.YesButton.Dispose();
            }
            if (this.NoButton != null)
            {
                this.NoButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.GroundBrush != null)
            {
                this.GroundBrush.Dispose();
            }
            if (this.ExcavatorBrush != null)
            {
                this.ExcavatorBrush.Dispose();
            }
            if (this.InnerExcavatorPen != null)
            {
                this.InnerExcavatorPen.Dispose();
            }
            if (this.OuterExcavatorPen != null)
            {
                this.OuterExcavatorPen.Dispose();
            }
            if (this.MiddleExcavatorPen != null)
            {
                this.MiddleExcavatorPen.Dispose();
            }
            if (this.BeltBrush != null)
            {
                this.BeltBrush.Dispose();
            }
            if (this.MiddleBeltPen != null)
            {
                this.MiddleBeltPen.Dispose();
            }
            if (this.InnerBeltPen != null)
            {
                this.InnerBeltPen.Dispose();
            }
            if (this.OuterBeltPen != null)
            {
                this.OuterBeltPen.Dispose();
            }
            // Detaching the handler stops the supervisor from calling DrawScreen on a form that is
            // being torn down.
            if (this.mainMenuForm != null)
            {
                this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
            }
            if (this.YesButton != null)
            {
                this.YesButton.Pressed -= new EventHandler(this.YesButton_Pressed);
            }
            if (this.NoButton != null)
            {
                this.NoButton.Pressed -= new EventHandler(this.NoButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.YesButton != null)
            {
                this.YesButton.Dispose();
            }
            if (this.NoButton != null)
            {
                this.NoButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.GroundBrush != null)
            {
                this.GroundBrush.Dispose();
            }
            if (this.ExcavatorBrush != null)
            {
                this.ExcavatorBrush.Dispose();
            }
            if (this.InnerExcavatorPen != null)
            {
                this.InnerExcavatorPen.Dispose();
            }
            if (this.OuterExcavatorPen != null)
            {
                this.OuterExcavatorPen.Dispose();
            }
            if (this.MiddleExcavatorPen != null)
            {
                this.MiddleExcavatorPen.Dispose();
            }
            if (this.BeltBrush != null)
            {
                this.BeltBrush.Dispose();
            }
            if (this.MiddleBeltPen != null)
            {
                this.MiddleBeltPen.Dispose();
            }
            if (this.InnerBeltPen != null)
            {
                this.InnerBeltPen.Dispose();
            }
            if (this.OuterBeltPen != null)
            {
                this.OuterBeltPen.Dispose();
            }
            // The closing call comes last, after every handler is detached and every drawing
            // object has been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Loads everything the per-frame drawing needs: the sensor-presence flags, the polygon
        /// templates for each part, the belt rotation point and the constant link offsets for the
        /// current machine type. It then sizes the Current/Rotated working arrays to match. It
        /// depends on currentExcavatorTypeEnum, sCurrentExcavator, sCurrentBucket and mainMenuForm
        /// being set already.
        /// </summary>
        private void InititialiseVectorsAndValues()
        {
            this.bTiltSensorIncluded = this.mainMenuForm.ex.ReadTiltSensorIncluded();
            this.bPitchRollIncluded = this.mainMenuForm.ex.PitchRollSensorIncluded();
            // GetOriginalExcavatorArrays supplies each part's corners as angle/length pairs about
            // its pivot, read for the given machine type.
            GetOriginalExcavatorArrays arrays = new GetOriginalExcavatorArrays(this.currentExcavatorTypeEnum, this.mainMenuForm);
            arrays.GetBoomValues(out this.fBoomOriginalAngles, out this.fLengthOriginalBoomPointsToBoomRotationPoint);
            arrays.GetArmValues(out this.fArmOriginalAngles, out this.fLengthOriginalArmPointsToArmRotationPoint);
            // The bucket template also takes the stored offset between bucket bottom and bucket
            // front for the current bucket.
            arrays.GetBucketValues(out this.fBucketOriginalAngles, out this.fLengthOriginalBucketPointsToBucketRotationPoint, this.mainMenuForm.ex.ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(this.mainMenuForm.ex.ReadCurrentBucket()));
            arrays.GetOriginalBoomRotationPointValues(out this.pOriginalBoomRotationPoint, out this.fLengthBoomRotationPointToBeltRotationPoint, out this.fOriginalAngleBoomRotationPointToBeltRotationPoint);
            arrays.GetBeltValues(out this.fBeltOriginalAngles, out this.fLengthOriginalBeltPointsToStartPoint);
            arrays.GetMachineGroundValues(out this.fMachineGroundOriginalAngles, out this.fLengthOriginalMachineGroundPointsToStartPoint);
            arrays.GetBodyValues(out this.fBodyOriginalAngles, out this.fLengthOriginalBodyPointsToStartPoint);
            arrays.GetSlewWheelValues(out this.fSlewWheelOriginalAngles, out this.fLengthOriginalSlewWheelPointsToStartPoint);
            // The belt rotation point is copied into both fields. pBeltRotationPoint is the pivot
            // for the ground, slew wheel, belts and body, and pOriginalBeltRotationPoint is the
            // origin for the joint screen points.
            this.pBeltRotationPoint = arrays.BeltRotationPoint;
            this.pRotatedMachineGroundPoints = new Point[5];
            this.pOriginalBeltRotationPoint = arrays.BeltRotationPoint;
            CurrentExcavatorType currentExcavatorTypeEnum = this.currentExcavatorTypeEnum;
            switch (currentExcavatorTypeEnum)
            {
                case CurrentExcavatorType.NormalExcavator:
                    // The boom bolt offset comes from the three boom offset lengths after they
                    // pass through the GetBommXZIfErrorValue / GetBommYIfErrorValue helpers. Each
                    // one is read for the current excavator.
                    this.vPosBoomBolt_ConstantStartPoint = new Vector3(UsefulBitmapMethods.GetBommXZIfErrorValue(this.mainMenuForm.ex.ReadBoomOff_XLength(this.sCurrentExcavator)), UsefulBitmapMethods.GetBommYIfErrorValue(this.mainMenuForm.ex.ReadBoomOff_YLength(this.sCurrentExcavator), this.mainMenuForm), UsefulBitmapMethods.GetBommXZIfErrorValue(this.mainMenuForm.ex.ReadBoomOff_ZLength(this.sCurrentExcavator)));
                    // The arm bolt sits at boom length along +Z, so at zero boom angle the boom
                    // points straight forward.
                    this.vPosArmBolt_ConstantStartPoint = new Vector3(0f, 0f, this.mainMenuForm.ex.ReadBoomLength(this.sCurrentExcavator, false, this.mainMenuForm));
                    // The bucket bolt and bucket tip hang along -Y, so at zero angle the arm and
                    // bucket point straight down.
                    this.vPosBucketBolt_ConstantStartPoint = new Vector3(0f, -this.mainMenuForm.ex.ReadArmLength(this.sCurrentExcavator, false), 0f);
                    this.vPosBucketTip_ConstantStartPoint = new Vector3(0f, -this.mainMenuForm.ex.ReadBuFrontLength(this.sCurrentBucket), 0f);
                    // The side tips sit at half the bucket width on either side along X. For
                    // example, a width of 1.2 gives (-0.6,0,0) and (0.6,0,0).
                    this.vPosLeftBucketTip_ConstantStartPoint = new Vector3(-this.mainMenuForm.ex.ReadBuWidthLength(this.sCurrentBucket) / 2f, 0f, 0f);
                    this.vPosRightBucketTip_ConstantStartPoint = new Vector3(this.mainMenuForm.ex.ReadBuWidthLength(this.sCurrentBucket) / 2f, 0f, 0f);
                    this.vPosBoomBolt = new Vector3(0f, 0f, 0f);
                    this.vPosArmBolt = new Vector3(0f, 0f, 0f);
                    this.vPosBucketBolt = new Vector3(0f, 0f, 0f);
                    this.vPosBucketTip = new Vector3(0f, 0f, 0f);
                    this.vPosLeftBucketTip = new Vector3(0f, 0f, 0f);
                    this.vPosRightBucketTip = new Vector3(0f, 0f, 0f);
                    break;

                case CurrentExcavatorType.ExcavatorWithArticBoom:
                    this.vPosBoomBolt_ConstantStartPoint = new Vector3(UsefulBitmapMethods.GetBommXZIfErrorValue(this.mainMenuForm.ex.ReadBoomOff_XLength(this.sCurrentExcavator)), UsefulBitmapMethods.GetBommYIfErrorValue(this.mainMenuForm.ex.ReadBoomOff_YLength(this.sCurrentExcavator), this.mainMenuForm), UsefulBitmapMethods.GetBommXZIfErrorValue(this.mainMenuForm.ex.ReadBoomOff_ZLength(this.sCurrentExcavator)));
                    this.vPosArticBoomBolt_ConstantStartPoint = new Vector3(0f, 0f, this.mainMenuForm.ex.ReadBoomLength(this.sCurrentExcavator, false, this.mainMenuForm));
                    this.vPosArmBolt_ConstantStartPoint = new Vector3(0f, 0f, this.mainMenuForm.ex.ReadArticBoomLength(this.sCurrentExcavator, this.mainMenuForm));
                    this.vPosBucketBolt_ConstantStartPoint = new Vector3(0f, -this.mainMenuForm.ex.ReadArmLength(this.sCurrentExcavator, false), 0f);
                    this.vPosBucketTip_ConstantStartPoint = new Vector3(0f, -this.mainMenuForm.ex.ReadBuFrontLength(this.sCurrentBucket), 0f);
                    this.vPosLeftBucketTip_ConstantStartPoint = new Vector3(-this.mainMenuForm.ex.ReadBuWidthLength(this.sCurrentBucket) / 2f, 0f, 0f);
                    this.vPosRightBucketTip_ConstantStartPoint = new Vector3(this.mainMenuForm.ex.ReadBuWidthLength(this.sCurrentBucket) / 2f, 0f, 0f);
                    this.vPosBoomBolt = new Vector3(0f, 0f, 0f);
                    this.vPosArticBoomBolt = new Vector3(0f, 0f, 0f);
                    this.vPosArmBolt = new Vector3(0f, 0f, 0f);
                    this.vPosBucketBolt = new Vector3(0f, 0f, 0f);
                    this.vPosBucketTip = new Vector3(0f, 0f, 0f);
                    this.vPosLeftBucketTip = new Vector3(0f, 0f, 0f);
                    this.vPosRightBucketTip = new Vector3(0f, 0f, 0f);
                    // Only the articulated-boom types get the extra template; its working arrays
                    // are sized right here, from its own original-angle count.
                    arrays.GetArticBoomValues(out this.fArticBoomOriginalAngles, out this.fLengthOriginalArticBoomPointsToArticBoomRotationPoint);
                    this.fArticBoomCurrentAngles = new float[this.fArticBoomOriginalAngles.Length];
                    this.pRotatedArticBoomPoints = new Point[this.fArticBoomOriginalAngles.Length];
                    break;

                case CurrentExcavatorType.ExcavatorWithArticArm:
                    this.vPosBoomBolt_ConstantStartPoint = new Vector3(UsefulBitmapMethods.GetBommXZIfErrorValue(this.mainMenuForm.ex.ReadBoomOff_XLength(this.sCurrentExcavator)), UsefulBitmapMethods.GetBommYIfErrorValue(this.mainMenuForm.ex.ReadBoomOff_YLength(this.sCurrentExcavator), this.mainMenuForm), UsefulBitmapMethods.GetBommXZIfErrorValue(this.mainMenuForm.ex.ReadBoomOff_ZLength(this.sCurrentExcavator)));
                    this.vPosArmBolt_ConstantStartPoint = new Vector3(0f, 0f, this.mainMenuForm.ex.ReadBoomLength(this.sCurrentExcavator, false, this.mainMenuForm));
                    // Types with an articulated arm add an extra link along -Y between the arm
                    // bolt and the bucket bolt.
                    this.vPosArticArmBolt_ConstantStartPoint = new Vector3(0f, -this.mainMenuForm.ex.ReadArmLength(this.sCurrentExcavator, false), 0f);
                    this.vPosBucketBolt_ConstantStartPoint = new Vector3(0f, -this.mainMenuForm.ex.ReadArticArmLength(this.sCurrentExcavator), 0f);
                    this.vPosBucketTip_ConstantStartPoint = new Vector3(0f, -this.mainMenuForm.ex.ReadBuFrontLength(this.sCurrentBucket), 0f);
                    this.vPosLeftBucketTip_ConstantStartPoint = new Vector3(-this.mainMenuForm.ex.ReadBuWidthLength(this.sCurrentBucket) / 2f, 0f, 0f);
                    this.vPosRightBucketTip_ConstantStartPoint = new Vector3(this.mainMenuForm.ex.ReadBuWidthLength(this.sCurrentBucket) / 2f, 0f, 0f);
                    this.vPosBoomBolt = new Vector3(0f, 0f, 0f);
                    this.vPosArmBolt = new Vector3(0f, 0f, 0f);
                    this.vPosArticArmBolt = new Vector3(0f, 0f, 0f);
                    this.vPosBucketBolt = new Vector3(0f, 0f, 0f);
                    this.vPosBucketTip = new Vector3(0f, 0f, 0f);
                    this.vPosLeftBucketTip = new Vector3(0f, 0f, 0f);
                    this.vPosRightBucketTip = new Vector3(0f, 0f, 0f);
                    break;

                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                    this.vPosBoomBolt_ConstantStartPoint = new Vector3(UsefulBitmapMethods.GetBommXZIfErrorValue(this.mainMenuForm.ex.ReadBoomOff_XLength(this.sCurrentExcavator)), UsefulBitmapMethods.GetBommYIfErrorValue(this.mainMenuForm.ex.ReadBoomOff_YLength(this.sCurrentExcavator), this.mainMenuForm), UsefulBitmapMethods.GetBommXZIfErrorValue(this.mainMenuForm.ex.ReadBoomOff_ZLength(this.sCurrentExcavator)));
                    this.vPosArticBoomBolt_ConstantStartPoint = new Vector3(0f, 0f, this.mainMenuForm.ex.ReadBoomLength(this.sCurrentExcavator, false, this.mainMenuForm));
                    this.vPosArmBolt_ConstantStartPoint = new Vector3(0f, 0f, this.mainMenuForm.ex.ReadArticBoomLength(this.sCurrentExcavator, this.mainMenuForm));
                    this.vPosArticArmBolt_ConstantStartPoint = new Vector3(0f, -this.mainMenuForm.ex.ReadArmLength(this.sCurrentExcavator, false), 0f);
                    this.vPosBucketBolt_ConstantStartPoint = new Vector3(0f, -this.mainMenuForm.ex.ReadArticArmLength(this.sCurrentExcavator), 0f);
                    this.vPosBucketTip_ConstantStartPoint = new Vector3(0f, -this.mainMenuForm.ex.ReadBuFrontLength(this.sCurrentBucket), 0f);
                    this.vPosLeftBucketTip_ConstantStartPoint = new Vector3(-this.mainMenuForm.ex.ReadBuWidthLength(this.sCurrentBucket) / 2f, 0f, 0f);
                    this.vPosRightBucketTip_ConstantStartPoint = new Vector3(this.mainMenuForm.ex.ReadBuWidthLength(this.sCurrentBucket) / 2f, 0f, 0f);
                    this.vPosBoomBolt = new Vector3(0f, 0f, 0f);
                    this.vPosArticBoomBolt = new Vector3(0f, 0f, 0f);
                    this.vPosArmBolt = new Vector3(0f, 0f, 0f);
                    this.vPosArticArmBolt = new Vector3(0f, 0f, 0f);
                    this.vPosBucketBolt = new Vector3(0f, 0f, 0f);
                    this.vPosBucketTip = new Vector3(0f, 0f, 0f);
                    this.vPosLeftBucketTip = new Vector3(0f, 0f, 0f);
                    this.vPosRightBucketTip = new Vector3(0f, 0f, 0f);
                    arrays.GetArticBoomValues(out this.fArticBoomOriginalAngles, out this.fLengthOriginalArticBoomPointsToArticBoomRotationPoint);
                    this.fArticBoomCurrentAngles = new float[this.fArticBoomOriginalAngles.Length];
                    this.pRotatedArticBoomPoints = new Point[this.fArticBoomOriginalAngles.Length];
                    break;
            }
            // Every working array has the same length as its template, because UpdateAngles and
            // UpdateFigures fill them index by index through ref.
            this.fMachineGroundCurrentAngles = new float[this.fMachineGroundOriginalAngles.Length];
            this.pRotatedMachineGroundPointsUnderBelt = new Point[this.fMachineGroundOriginalAngles.Length];
            this.pRotatedMachineGroundPoints = new Point[5];
            this.fSlewWheelCurrentAngles = new float[this.fSlewWheelOriginalAngles.Length];
            this.pRotatedSlewWheelPoints = new Point[this.fSlewWheelOriginalAngles.Length];
            this.fBodyCurrentAngles = new float[this.fBodyOriginalAngles.Length];
            this.pRotatedBodyPoints = new Point[this.fBodyOriginalAngles.Length];
            this.fBoomCurrentAngles = new float[this.fBoomOriginalAngles.Length];
            this.pRotatedBoomPoints = new Point[this.fBoomOriginalAngles.Length];
            this.fArmCurrentAngles = new float[this.fArmOriginalAngles.Length];
            this.pRotatedArmPoints = new Point[this.fArmOriginalAngles.Length];
            this.fBucketCurrentAngles = new float[this.fBucketOriginalAngles.Length];
            this.pRotatedBucketPoints = new Point[this.fBucketOriginalAngles.Length];
            this.fBodyCurrentAngles = new float[this.fBodyOriginalAngles.Length];
            this.pRotatedBodyPoints = new Point[this.fBodyOriginalAngles.Length];
            // The belts are jagged, so the outer arrays are sized by the number of belt polygons
            // and each inner array gets its own corner count in the loop.
            this.fBeltCurrentAngles = new float[this.fBeltOriginalAngles.GetLength(0)][];
            this.pRotatedBeltPoints = new Point[this.fBeltOriginalAngles.GetLength(0)][];
            for (int i = 0; i < this.fBeltOriginalAngles.GetLength(0); i++)
            {
                this.fBeltCurrentAngles[i] = new float[this.fBeltOriginalAngles[i].Length];
                this.pRotatedBeltPoints[i] = new Point[this.fBeltOriginalAngles[i].Length];
            }
        }

        /// <summary>
        /// Sets up the form in dependency order: window settings, the names and scale, the machine
        /// type, the drawing objects, the kinematic data, then the buttons and the first labels.
        /// The supervisor event is attached last, so no frame can be drawn before all of this
        /// exists.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.sCurrentExcavator = this.mainMenuForm.ex.GetCurrentExcavatorName;
            this.sCurrentBucket = this.mainMenuForm.ex.ReadCurrentBucket();
            // The scale comes from shared digging setting 7: its path is resolved, the stored
            // integer is read using the length-measurement flag returned with the path, and the
            // value is passed through Return_Meter_From_All_MeasUnit_Before_Storage twice.
            this.fMeterEqualsPixels = this.mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(this.mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(this.mainMenuForm.ex.DigSet_ReturnIntValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement)));
            this.bExcavatorHasArticBoom = this.mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(this.mainMenuForm);
            // The type must be set before InititialiseVectorsAndValues, because that method
            // switches on it to choose the link chain and the extra arrays.
            this.currentExcavatorTypeEnum = this.mainMenuForm.ex.GetCurrentExcavatorType(this.mainMenuForm);
            this.SetColorsAndBrushes();
            this.InititialiseVectorsAndValues();
            this.ButtonSettings();
            this.LabelSettings();
            this.mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
        }

        /// <summary>
        /// Creates the brushes and pens kept for the form's lifetime; DisposeAndClose releases
        /// them.
        /// </summary>
        private void SetColorsAndBrushes()
        {
            this.colTextColor = ColorDP.ZalriViaWhite;
            this.ExcavatorBrush = new SolidBrush(ColorDP.ExcavatorColor);
            this.InnerExcavatorPen = new Pen(Color.FromArgb(0xe3, 0x93, 0), 1f);
            this.MiddleExcavatorPen = new Pen(Color.FromArgb(0xb5, 0x75, 0), 2f);
            this.OuterExcavatorPen = new Pen(Color.FromArgb(0x33, 0x21, 0), 3f);
            this.BeltBrush = new SolidBrush(ColorDP.ExcavatorColor);
            this.InnerBeltPen = new Pen(Color.Black, 5f);
            this.OuterBeltPen = new Pen(Color.Black, 5f);
            this.MiddleBeltPen = new Pen(Color.Black, 5f);
            this.GroundBrush = new SolidBrush(ColorDP.ZalriViaBrown);
            this.ScreenBitmapBackGroundColor = ColorDP.ZalriViaWhite;
        }

        /// <summary>
        /// Runs on every supervisor update. The bNewSensorData_ActionsFinished flag on mainMenuForm
        /// is false while this runs; the button handlers poll it before leaving the form. A frame
        /// is drawn only when no other frame or step change is in progress. If DrawScreen throws,
        /// both flags stay false.
        /// </summary>
        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            this.mainMenuForm.bNewSensorData_ActionsFinished = false;
            if (this.bFinishedDrawing)
            {
                this.bFinishedDrawing = false;
                // The same bitmap object is assigned on every frame, because DrawScreen always
                // returns Bitmap_ZalriViaForm.
                this.PictureBox_ZalriViaForm.Image = this.DrawScreen();
                this.bFinishedDrawing = true;
            }
            this.mainMenuForm.bNewSensorData_ActionsFinished = true;
        }

        /// <summary>
        /// Paints one frame into the form's bitmap: the background stretched to the bitmap size,
        /// the recomputed machine, then the labels on top. The arm is drawn first and the body
        /// last, so later parts cover earlier ones where they overlap.
        /// </summary>
        private Bitmap DrawScreen()
        {
            this.Graphics_ZalriViaForm.Clear(this.ScreenBitmapBackGroundColor);
            this.Graphics_ZalriViaForm.DrawImage(this.mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, this.Bitmap_ZalriViaForm.Width, this.Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, this.mainMenuForm.UnDisturbed_BackGroundBitmap.Width, this.mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
            // EquateExcavator must run before any ReturnUpdated call, because those calls rotate
            // about the pivots it has just written.
            this.EquateExcavator();
            if (this.currentExcavatorTypeEnum != CurrentExcavatorType.ExcavatorWithArticBoom)
            {
                if (this.currentExcavatorTypeEnum == CurrentExcavatorType.NormalExcavator)
                {
                    // The ground goes down first so the machine is painted over it.
                    this.DrawGroundUnderMachine(this.ReturnUpdatedMachineGroundArrays());
                    this.DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, this.ReturnUpdatedArmArrays());
                    this.DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, this.ReturnUpdatedBoomArrays());
                    this.DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, this.ReturnUpdatedBucketArrays());
                    this.DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, this.ReturnUpdatedSlewWheelArrays());
                    this.DrawPart(this.BeltBrush, this.InnerBeltPen, this.MiddleBeltPen, this.OuterBeltPen, this.ReturnUpdatedBeltArrays());
                    this.DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, this.ReturnUpdatedBodyArrays());
                }
            }
            else
            {
                this.DrawGroundUnderMachine(this.ReturnUpdatedMachineGroundArrays());
                this.DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, this.ReturnUpdatedArmArrays());
                this.DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, this.ReturnUpdatedArticBoomArrays());
                this.DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, this.ReturnUpdatedBoomArrays());
                this.DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, this.ReturnUpdatedBucketArrays());
                this.DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, this.ReturnUpdatedSlewWheelArrays());
                this.DrawPart(this.BeltBrush, this.InnerBeltPen, this.MiddleBeltPen, this.OuterBeltPen, this.ReturnUpdatedBeltArrays());
                this.DrawPart(this.ExcavatorBrush, this.InnerExcavatorPen, this.MiddleExcavatorPen, this.OuterExcavatorPen, this.ReturnUpdatedBodyArrays());
            }
            // Labels are redrawn every frame because the clear and the background drawing above
            // erase them.
            this.LabelSettings();
            return this.Bitmap_ZalriViaForm;
        }

        /// <summary>
        /// Draws the instruction for the current step, the current machine mode text and a step
        /// counter in the top right. With an articulated boom the counter runs 1/5 to 4/5; without
        /// one it runs 1/4 to 3/4, and the articulated-boom step draws no counter.
        /// </summary>
        private void LabelSettings()
        {
            switch (this.sensorToCheckEnum)
            {
                case SensorToCheck.boom:
                    this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.TroubleShoot_CheckBoomSensorDirection, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f, (float)this.mainMenuForm.graphicParameters.SensorDirectionLabelWidth, (float)this.mainMenuForm.graphicParameters.SensorDirectionLabelHeight)));
                    break;

                case SensorToCheck.articboom:
                    this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.TroubleShoot_CheckArticBoomSensorDirection, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f, (float)this.mainMenuForm.graphicParameters.SensorDirectionLabelWidth, (float)this.mainMenuForm.graphicParameters.SensorDirectionLabelHeight)));
                    break;

                case SensorToCheck.arm:
                    this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.TroubleShoot_CheckArmSensorDirection, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f, (float)this.mainMenuForm.graphicParameters.SensorDirectionLabelWidth, (float)this.mainMenuForm.graphicParameters.SensorDirectionLabelHeight)));
                    break;

                case SensorToCheck.bucket:
                    this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.TroubleShoot_CheckBucketSensorDirection, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f, (float)this.mainMenuForm.graphicParameters.SensorDirectionLabelWidth, (float)this.mainMenuForm.graphicParameters.SensorDirectionLabelHeight)));
                    break;
            }
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
            if (this.bExcavatorHasArticBoom)
            {
                switch (this.sensorToCheckEnum)
                {
                    case SensorToCheck.boom:
                        // The x position is the screen width minus the scaled sum of the label's
                        // side distance and width, which right-aligns the counter.
                        this.Graphics_ZalriViaForm.DrawString("1/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        break;

                    case SensorToCheck.articboom:
                        this.Graphics_ZalriViaForm.DrawString("2/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        break;

                    case SensorToCheck.arm:
                        this.Graphics_ZalriViaForm.DrawString("3/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        break;

                    case SensorToCheck.bucket:
                        this.Graphics_ZalriViaForm.DrawString("4/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        break;
                }
            }
            else
            {
                switch (this.sensorToCheckEnum)
                {
                    case SensorToCheck.boom:
                        this.Graphics_ZalriViaForm.DrawString("1/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        break;

                    case SensorToCheck.articboom:
                        break;

                    case SensorToCheck.arm:
                        this.Graphics_ZalriViaForm.DrawString("2/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        break;

                    case SensorToCheck.bucket:
                        this.Graphics_ZalriViaForm.DrawString("3/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        break;
                }
            }
        }

        /// <summary>
        /// Outlines the polygon with the inner pen and then fills it. An array with fewer than two
        /// points is skipped, so an empty template draws nothing.
        /// </summary>
        private void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[] PointsToDraw)
        {
            if (PointsToDraw.Length > 1)
            {
                this.Graphics_ZalriViaForm.DrawPolygon(InnerPen, PointsToDraw);
                this.Graphics_ZalriViaForm.FillPolygon(BrushToUse, PointsToDraw);
            }
        }

        /// <summary>
        /// Draws each inner polygon of a jagged array in turn, as the belts need.
        /// </summary>
        private void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[][] PointsToDraw)
        {
            for (int i = 0; i < PointsToDraw.GetLength(0); i++)
            {
                this.DrawPart(BrushToUse, InnerPen, MiddlePen, OuterPen, PointsToDraw[i]);
            }
        }

        /// <summary>
        /// Builds the buttons for the current step. On the boom step Back is the regular back
        /// button, which leaves the wizard; on the other steps it is the wizard back button. The
        /// handlers call this after every step change so the Back button matches the new step.
        /// </summary>
        private void ButtonSettings()
        {
            this.YesButton = this.mainMenuForm.gmc.buttonMet.GetLowYesButton(this.mainMenuForm, this);
            this.YesButton.Pressed += new EventHandler(this.YesButton_Pressed);
            // Brought to the front so the buttons stay above the picture box the frames are drawn
            // into.
            this.YesButton.BringToFront();
            this.NoButton = this.mainMenuForm.gmc.buttonMet.GetLowNoButton(this.mainMenuForm, this);
            this.NoButton.Pressed += new EventHandler(this.NoButton_Pressed);
            this.NoButton.BringToFront();
            switch (this.sensorToCheckEnum)
            {
                case SensorToCheck.boom:
                    {
                        this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
                        this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
                        break;
                    }
                case SensorToCheck.articboom:
                case SensorToCheck.arm:
                case SensorToCheck.bucket:
                    {
                        this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
                        this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
                        break;
                    }
            }
            this.BackButton.BringToFront();
        }

        /// <summary>
        /// Moves one step back through the wizard; on the boom step it leaves to the
        /// troubleshooting menu. The form is disabled at once so repeated presses are ignored while
        /// the step changes, and the back-step branches enable it again.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            switch (this.sensorToCheckEnum)
            {
                case SensorToCheck.boom:
                    {
                        if (this.mainMenuForm != null)
                        {
                            // Detaches from the sensor event before opening the menu, so no new
                            // frames start on this form.
                            this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
                        }
                        new MainTroubleshoot_form(this.mainMenuForm) { Visible = true }.Activate();
                        HighPerformanceTimer timer = new HighPerformanceTimer();
                        // Busy-waits until any frame already in progress sets
                        // bNewSensorData_ActionsFinished, giving up once TimeElapsed exceeds 10.0,
                        // so the form is not torn down mid-draw.
                        while (!this.mainMenuForm.bNewSensorData_ActionsFinished && (timer.TimeElapsed() <= 10.0))
                        {
                        }
                        this.DisposeAndClose();
                        return;
                    }
                case SensorToCheck.articboom:
                    {
                        // The guard is cleared while the step and buttons are swapped, so a sensor
                        // event arriving at that moment skips its redraw.
                        this.bFinishedDrawing = false;
                        this.sensorToCheckEnum = SensorToCheck.boom;
                        this.ButtonSettings();
                        this.bFinishedDrawing = true;
                        this.Enabled = true;
                        return;
                    }
                case SensorToCheck.arm:
                    {
                        // From the arm step, Back goes to the articulated-boom step only on
                        // machines that have one; otherwise it returns to boom.
                        if (this.bExcavatorHasArticBoom)
                        {
                            this.bFinishedDrawing = false;
                            this.sensorToCheckEnum = SensorToCheck.articboom;
                            this.ButtonSettings();
                            this.bFinishedDrawing = true;
                        }
                        else
                        {
                            this.bFinishedDrawing = false;
                            this.sensorToCheckEnum = SensorToCheck.boom;
                            this.ButtonSettings();
                            this.bFinishedDrawing = true;
                        }
                        this.Enabled = true;
                        return;
                    }
                case SensorToCheck.bucket:
                    {
                        this.bFinishedDrawing = false;
                        this.sensorToCheckEnum = SensorToCheck.arm;
                        this.ButtonSettings();
                        this.bFinishedDrawing = true;
                        this.Enabled = true;
                        return;
                    }
            }
        }

        /// <summary>
        /// "No" means the drawing moved the wrong way. The handler flips the stored direction of
        /// the current sensor, shows a confirmation form and moves to the next step. On the bucket
        /// step it hands over to the success form instead.
        /// </summary>
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            switch (this.sensorToCheckEnum)
            {
                case SensorToCheck.boom:
                    {
                        new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_BoomDirectionChosen, this.mainMenuForm.allTextStrings.TroubleShoot_Changed) { Visible = true }.Activate();
                        // The flip is a toggle: a stored normal becomes reverse, and any other
                        // stored value becomes normal.
                        if (this.mainMenuForm.ex.ReadSensorDirection(this.sCurrentExcavator, this.mainMenuForm.ex.BoomSensorString) == this.mainMenuForm.ex.SensorDirectionNormal)
                        {
                            this.mainMenuForm.ex.WriteSensorDirection(this.sCurrentExcavator, this.mainMenuForm.ex.BoomSensorString, this.mainMenuForm.ex.SensorDirectionReverse);
                        }
                        else
                        {
                            this.mainMenuForm.ex.WriteSensorDirection(this.sCurrentExcavator, this.mainMenuForm.ex.BoomSensorString, this.mainMenuForm.ex.SensorDirectionNormal);
                        }
                        // Called after each direction write.
                        this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();
                        // The next step after boom depends on whether the machine has an
                        // articulated boom.
                        if (this.bExcavatorHasArticBoom)
                        {
                            this.bFinishedDrawing = false;
                            this.sensorToCheckEnum = SensorToCheck.articboom;
                            this.ButtonSettings();
                            this.bFinishedDrawing = true;
                        }
                        else
                        {
                            this.bFinishedDrawing = false;
                            this.sensorToCheckEnum = SensorToCheck.arm;
                            this.ButtonSettings();
                            this.bFinishedDrawing = true;
                        }
                        return;
                    }
                case SensorToCheck.articboom:
                    {
                        new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_ArticBoomDirectionChosen, this.mainMenuForm.allTextStrings.TroubleShoot_Changed) { Visible = true }.Activate();
                        if (this.mainMenuForm.ex.ReadSensorDirection(this.sCurrentExcavator, this.mainMenuForm.ex.ArticBoomSensorString) == this.mainMenuForm.ex.SensorDirectionNormal)
                        {
                            this.mainMenuForm.ex.WriteSensorDirection(this.sCurrentExcavator, this.mainMenuForm.ex.ArticBoomSensorString, this.mainMenuForm.ex.SensorDirectionReverse);
                        }
                        else
                        {
                            this.mainMenuForm.ex.WriteSensorDirection(this.sCurrentExcavator, this.mainMenuForm.ex.ArticBoomSensorString, this.mainMenuForm.ex.SensorDirectionNormal);
                        }
                        this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();
                        this.bFinishedDrawing = false;
                        this.sensorToCheckEnum = SensorToCheck.arm;
                        this.ButtonSettings();
                        this.bFinishedDrawing = true;
                        return;
                    }
                case SensorToCheck.arm:
                    {
                        new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_ArmDirectionChosen, this.mainMenuForm.allTextStrings.TroubleShoot_Changed) { Visible = true }.Activate();
                        string sensorName = this.mainMenuForm.ex.ArmSensorString;
                        // With a laser configured, the direction is stored under the laser arm
                        // sensor's name instead of the plain arm sensor's name.
                        if (this.mainMenuForm.ex.ReadLaserIncluded())
                        {
                            sensorName = this.mainMenuForm.ex.ArmLaserSensorString;
                        }
                        if (this.mainMenuForm.ex.ReadSensorDirection(this.sCurrentExcavator, sensorName) == this.mainMenuForm.ex.SensorDirectionNormal)
                        {
                            this.mainMenuForm.ex.WriteSensorDirection(this.sCurrentExcavator, sensorName, this.mainMenuForm.ex.SensorDirectionReverse);
                        }
                        else
                        {
                            this.mainMenuForm.ex.WriteSensorDirection(this.sCurrentExcavator, sensorName, this.mainMenuForm.ex.SensorDirectionNormal);
                        }
                        // If the bucket has been calibrated, the stored arm angle for the current
                        // bucket is negated to follow the flipped direction; for example 0.3
                        // becomes -0.3.
                        if (this.mainMenuForm.ex.ReadBoolBucketCalibrated(this.mainMenuForm.ex.GetCurrentExcavatorName))
                        {
                            this.mainMenuForm.ex.WriteBucketCalibration_ArmAngle(this.mainMenuForm.ex.ReadCurrentBucket(), -this.mainMenuForm.ex.ReadBucketCalibration_ArmAngle(this.mainMenuForm.ex.ReadCurrentBucket()));
                        }
                        this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();
                        this.bFinishedDrawing = false;
                        this.sensorToCheckEnum = SensorToCheck.bucket;
                        this.ButtonSettings();
                        this.bFinishedDrawing = true;
                        return;
                    }
                case SensorToCheck.bucket:
                    {
                        // On the last step the handler detaches from the sensor event before
                        // touching settings, so no new frame starts while the wizard ends.
                        if (this.mainMenuForm != null)
                        {
                            this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
                        }
                        if (this.mainMenuForm.ex.ReadSensorDirection(this.sCurrentExcavator, this.mainMenuForm.ex.BucketSensorString) == this.mainMenuForm.ex.SensorDirectionNormal)
                        {
                            this.mainMenuForm.ex.WriteSensorDirection(this.sCurrentExcavator, this.mainMenuForm.ex.BucketSensorString, this.mainMenuForm.ex.SensorDirectionReverse);
                        }
                        else
                        {
                            this.mainMenuForm.ex.WriteSensorDirection(this.sCurrentExcavator, this.mainMenuForm.ex.BucketSensorString, this.mainMenuForm.ex.SensorDirectionNormal);
                        }
                        // The stored bucket angle is negated in the same way as the arm angle in
                        // the arm step.
                        if (this.mainMenuForm.ex.ReadBoolBucketCalibrated(this.mainMenuForm.ex.GetCurrentExcavatorName))
                        {
                            this.mainMenuForm.ex.WriteBucketCalibration_BucketAngle(this.mainMenuForm.ex.ReadCurrentBucket(), -this.mainMenuForm.ex.ReadBucketCalibration_BucketAngle(this.mainMenuForm.ex.ReadCurrentBucket()));
                        }
                        this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();
                        // The success form is created here and passed to the confirmation form,
                        // which is shown next.
                        SensorDirectionSuccesfulForm newfulseForm = new SensorDirectionSuccesfulForm(this.mainMenuForm);
                        new TellThingsHaveBeenChosenForm(this, newfulseForm, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_BucketDirectionChosen, this.mainMenuForm.allTextStrings.TroubleShoot_Changed) { Visible = true }.Activate();
                        HighPerformanceTimer timer = new HighPerformanceTimer();
                        // Waits for a frame already in progress to finish, giving up once
                        // TimeElapsed exceeds 10.0.
                        while (!this.mainMenuForm.bNewSensorData_ActionsFinished && (timer.TimeElapsed() <= 10.0))
                        {
                        }
                        return;
                    }
            }
        }

        /// <summary>
        /// "Yes" confirms that the drawing moved the same way as the machine. Nothing is written;
        /// the handler shows a confirmation for the current sensor and moves to the next step, or
        /// ends the wizard through the success form on the bucket step.
        /// </summary>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            switch (this.sensorToCheckEnum)
            {
                case SensorToCheck.boom:
                    {
                        new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_BoomDirectionChosen, this.mainMenuForm.allTextStrings.Navigation_OK) { Visible = true }.Activate();
                        // Same branch on the articulated boom as in NoButton_Pressed, so Yes and
                        // No lead to the same next step.
                        if (this.bExcavatorHasArticBoom)
                        {
                            this.bFinishedDrawing = false;
                            this.sensorToCheckEnum = SensorToCheck.articboom;
                            this.ButtonSettings();
                            this.bFinishedDrawing = true;
                        }
                        else
                        {
                            this.bFinishedDrawing = false;
                            this.sensorToCheckEnum = SensorToCheck.arm;
                            this.ButtonSettings();
                            this.bFinishedDrawing = true;
                        }
                        return;
                    }
                case SensorToCheck.articboom:
                    {
                        new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_ArticBoomDirectionChosen, this.mainMenuForm.allTextStrings.Navigation_OK) { Visible = true }.Activate();
                        this.bFinishedDrawing = false;
                        this.sensorToCheckEnum = SensorToCheck.arm;
                        this.ButtonSettings();
                        this.bFinishedDrawing = true;
                        return;
                    }
                case SensorToCheck.arm:
                    {
                        new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_ArmDirectionChosen, this.mainMenuForm.allTextStrings.Navigation_OK) { Visible = true }.Activate();
                        this.bFinishedDrawing = false;
                        this.sensorToCheckEnum = SensorToCheck.bucket;
                        this.ButtonSettings();
                        this.bFinishedDrawing = true;
                        return;
                    }
                case SensorToCheck.bucket:
                    {
                        // Ends the wizard the same way as the No branch, except that no setting is
                        // changed.
                        if (this.mainMenuForm != null)
                        {
                            this.mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(this.serialPortSupervisor_NewSensorData);
                        }
                        SensorDirectionSuccesfulForm newfulseForm = new SensorDirectionSuccesfulForm(this.mainMenuForm);
                        new TellThingsHaveBeenChosenForm(this, newfulseForm, this.mainMenuForm, this.mainMenuForm.allTextStrings.Sensor_BucketDirectionChosen, this.mainMenuForm.allTextStrings.Navigation_OK) { Visible = true }.Activate();
                        HighPerformanceTimer timer = new HighPerformanceTimer();
                        while (!this.mainMenuForm.bNewSensorData_ActionsFinished && (timer.TimeElapsed() <= 10.0))
                        {
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Fills the ground from the first two ground points to the right and bottom screen edges.
        /// Only DrawPoints[0] and [1] are read, so the array needs at least two entries. For
        /// example, on an 800x600 screen with points (100,400) and (500,380), the fill covers
        /// (100,400), (800,380), (800,600) and (100,600).
        /// </summary>
        private void DrawGroundUnderMachine(Point[] DrawPoints)
        {
            Point[] pointArray = new Point[4];
            pointArray[0] = DrawPoints[0];
            pointArray[1] = new Point(this.mainMenuForm.ComputerScreenResolution.Width, DrawPoints[1].Y);
            pointArray[2] = new Point(this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height);
            pointArray[3] = new Point(DrawPoints[0].X, this.mainMenuForm.ComputerScreenResolution.Height);
            this.Graphics_ZalriViaForm.FillPolygon(this.GroundBrush, pointArray);
        }

        /// <summary>
        /// Rotates the ground template by pitch about the belt point, then builds a five-point
        /// polygon that closes against the right and bottom screen edges.
        /// </summary>
        public Point[] ReturnUpdatedMachineGroundArrays()
        {
            UpdateExcavatorArrays.UpdateAngles(this.fMachineGroundOriginalAngles, this.fPitchAngle, ref this.fMachineGroundCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fMachineGroundCurrentAngles, this.fLengthOriginalMachineGroundPointsToStartPoint, this.pBeltRotationPoint, ref this.pRotatedMachineGroundPointsUnderBelt);
            this.pRotatedMachineGroundPoints[0] = this.pRotatedMachineGroundPointsUnderBelt[0];
            this.pRotatedMachineGroundPoints[1] = this.pRotatedMachineGroundPointsUnderBelt[1];
            // If the second ground point already lies past the right edge, it is repeated;
            // otherwise the edge is reached by a horizontal run at that point's Y. For example, on
            // an 800-wide screen (500,380) adds (800,380).
            if (this.pRotatedMachineGroundPointsUnderBelt[1].X > this.mainMenuForm.ComputerScreenResolution.Width)
            {
                this.pRotatedMachineGroundPoints[2] = this.pRotatedMachineGroundPoints[1];
            }
            else
            {
                this.pRotatedMachineGroundPoints[2] = new Point(this.mainMenuForm.ComputerScreenResolution.Width, this.pRotatedMachineGroundPointsUnderBelt[1].Y);
            }
            this.pRotatedMachineGroundPoints[3] = new Point(this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height);
            this.pRotatedMachineGroundPoints[4] = new Point(this.pRotatedMachineGroundPointsUnderBelt[0].X, this.mainMenuForm.ComputerScreenResolution.Height);
            // The same array is returned each call and overwritten on the next one, so callers
            // must not keep it across frames.
            return this.pRotatedMachineGroundPoints;
        }

        /// <summary>
        /// The arm, articulated boom, bucket and boom rotate by their own sensor angles about the
        /// pivots EquateExcavator has just computed.
        /// </summary>
        public Point[] ReturnUpdatedArmArrays()
        {
            UpdateExcavatorArrays.UpdateAngles(this.fArmOriginalAngles, this.fArmAngle, ref this.fArmCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fArmCurrentAngles, this.fLengthOriginalArmPointsToArmRotationPoint, this.pArmRotationPoint, ref this.pRotatedArmPoints);
            return this.pRotatedArmPoints;
        }

        public Point[] ReturnUpdatedArticBoomArrays()
        {
            // Reads arrays that only the two articulated-boom types allocate.
            UpdateExcavatorArrays.UpdateAngles(this.fArticBoomOriginalAngles, this.fArticBoomAngle, ref this.fArticBoomCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fArticBoomCurrentAngles, this.fLengthOriginalArticBoomPointsToArticBoomRotationPoint, this.pArticBoomRotationPoint, ref this.pRotatedArticBoomPoints);
            return this.pRotatedArticBoomPoints;
        }

        public Point[] ReturnUpdatedBucketArrays()
        {
            UpdateExcavatorArrays.UpdateAngles(this.fBucketOriginalAngles, this.fBucketAngle, ref this.fBucketCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fBucketCurrentAngles, this.fLengthOriginalBucketPointsToBucketRotationPoint, this.pBucketRotationPoint, ref this.pRotatedBucketPoints);
            return this.pRotatedBucketPoints;
        }

        public Point[] ReturnUpdatedBoomArrays()
        {
            UpdateExcavatorArrays.UpdateAngles(this.fBoomOriginalAngles, this.fBoomAngle, ref this.fBoomCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fBoomCurrentAngles, this.fLengthOriginalBoomPointsToBoomRotationPoint, this.pBoomRotationPoint, ref this.pRotatedBoomPoints);
            return this.pRotatedBoomPoints;
        }

        /// <summary>
        /// The slew wheel, belts and body turn only with pitch, about the fixed belt rotation
        /// point.
        /// </summary>
        public Point[] ReturnUpdatedSlewWheelArrays()
        {
            UpdateExcavatorArrays.UpdateAngles(this.fSlewWheelOriginalAngles, this.fPitchAngle, ref this.fSlewWheelCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fSlewWheelCurrentAngles, this.fLengthOriginalSlewWheelPointsToStartPoint, this.pBeltRotationPoint, ref this.pRotatedSlewWheelPoints);
            return this.pRotatedSlewWheelPoints;
        }

        public Point[][] ReturnUpdatedBeltArrays()
        {
            UpdateExcavatorArrays.UpdateAngles(this.fBeltOriginalAngles, this.fPitchAngle, ref this.fBeltCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fBeltCurrentAngles, this.fLengthOriginalBeltPointsToStartPoint, this.pBeltRotationPoint, ref this.pRotatedBeltPoints);
            return this.pRotatedBeltPoints;
        }

        public Point[] ReturnUpdatedBodyArrays()
        {
            UpdateExcavatorArrays.UpdateAngles(this.fBodyOriginalAngles, this.fPitchAngle, ref this.fBodyCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fBodyCurrentAngles, this.fLengthOriginalBodyPointsToStartPoint, this.pBeltRotationPoint, ref this.pRotatedBodyPoints);
            return this.pRotatedBodyPoints;
        }

        /// <summary>
        /// Standard dispose override: it releases the designer's component container, which stays
        /// null here since no components are added.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup with DPI scaling and a fixed starting client size;
        /// SetStandardWindowSettings later replaces the window settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new Size(0x27e, 0x1c7);
            this.Name = "SensorDirectionWizardForm";
            this.Text = "SensorDirectionWizardForm";
            this.ResumeLayout(false);
        }

        // Nested Types
        private enum enumTypeOfButtonPressed
        {
            BackButton,
            YesButton,
            NoButton
        }

        /// <summary>
        /// The wizard steps. The declared order is not the order the wizard visits them: the steps
        /// change only by explicit assignments in the button handlers, so the numeric values must
        /// not be used for sequencing.
        /// </summary>
        private enum SensorToCheck
        {
            boom,
            arm,
            bucket,
            articboom
        }
    }
}
