using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClassDefinitions;
using ZalriVia.DrawingClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot;
using ZalriVia.Sensor.SerialPortIO;
using Microsoft.WindowsMobile.DirectX;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.SensorDirectionWizard
{
	/// <summary>
	/// Draws onto Graphics_ZalriViaForm and shows the result by handing Bitmap_ZalriViaForm to
	/// PictureBox_ZalriViaForm after each sensor event.
	/// </summary>
	internal class SensorDirectionWizardForm : ZalriViaForm
	{
		#region Enums

		/// <summary>
		/// The current wizard step. The button handlers move through boom, then articboom when
		/// bExcavatorHasArticBoom is set, then arm, then bucket. That path does not follow the
		/// declaration order, which puts articboom last.
		/// </summary>
		private enum SensorToCheck
		{
			boom,arm,bucket,articboom
		}
		private enum enumTypeOfButtonPressed
		{
			BackButton,
			YesButton,
			NoButton
		}

		#endregion

		#region Variables

		/// <summary>
		/// Chooses which switch branch runs in GetNewAngles, EquateExcavator,
		/// InititialiseVectorsAndValues and DrawScreen. It is read once from the settings in
		/// AddControlsAndCreateObjects.
		/// </summary>
		private CurrentExcavatorType currentExcavatorTypeEnum;

		/// <summary>
		/// Yes, No and Back are replaced with fresh instances by ButtonSettings whenever the step
		/// changes.
		/// </summary>
		private PictureBoxButton YesButton;
		private PictureBoxButton NoButton;
		private PictureBoxButton BackButton;

		/// <summary>
		/// Only the first constructor sets these flags; the second constructor leaves both at their
		/// default of false.
		/// </summary>
		private bool bResetCoordinatorParser;
		private bool bDisconnectSensors;

		/// <summary>
		/// Read by LabelSettings for the prompt and counter, by ButtonSettings for the kind of Back
		/// button, and by the three button handlers to decide what the current press means.
		/// </summary>
		private SensorToCheck sensorToCheckEnum;

		/// <summary>
		/// Decides whether the articboom step is part of the path and whether the step counter
		/// shows out of 5 or out of 4.
		/// </summary>
		private bool bExcavatorHasArticBoom;

		private Color colTextColor;

		/// <summary>
		/// Angles are in radians, because they go straight into Matrix.RotationX and the compass is
		/// wrapped by 2π. GetNewAngles refreshes them on every redraw.
		/// </summary>
		internal float fCompassAngle;
		private float fPitchAngle;
		private float fRollAngle;
		internal float fBoomAngle;
		private float fArticBoomAngle;
		internal float fArmAngle;
		private float fBucketAngle;
		/// <summary>
		/// Set by GetNewAngles: zero when a tilt sensor is included, otherwise a copy of the roll
		/// angle.
		/// </summary>
		private float fBucketTiltAngle;
		private Color ScreenBitmapBackGroundColor;

		private SolidBrush GroundBrush;
		/// <summary>
		/// Both flags are read from the settings in InititialiseVectorsAndValues. When
		/// bPitchRollIncluded is false, pitch and roll are forced to zero, so the undercarriage is
		/// drawn level.
		/// </summary>
		private bool bTiltSensorIncluded;
		private bool bPitchRollIncluded;

		//------Create Excavator Purely with vectors

		internal Vector3 vPosBoomBolt;
		private Vector3 vPosArticBoomBolt; //----Applied only if excavator has articboom
		private Vector3 vPosArmBolt;
		private Vector3 vPosArticArmBolt; //----Applied only if excavator has articarm
		/// <summary>
		/// The working joint positions are rebuilt on every frame by EquateExcavator. After the
		/// chaining step each one holds an absolute position relative to the boom base rather than
		/// an offset from its parent.
		/// </summary>
		internal Vector3 vPosBucketBolt;
		private Vector3 vPosBucketTip;
		private Vector3 vPosLeftBucketTip;
		private Vector3 vPosRightBucketTip;
		
		/// <summary>
		/// Each joint's fixed offset from its parent joint, built from lengths in the settings.
		/// Vector3 is a struct, so EquateExcavator assigns a copy to the working vector before
		/// rotating it, and these values stay unchanged between frames.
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
		/// Built once per frame from the bucket angle and applied to the tip and to both side tips,
		/// so all three turn about the bucket bolt by the same amount.
		/// </summary>
		private Matrix BucketRotationMatrix;

		//-----GraphicValues and Arrays

		private Point[] pRotatedMachineGroundPointsUnderBelt;
		/// <summary>
		/// The five-point ground polygon filled by ReturnUpdatedMachineGroundArrays; its size is
		/// fixed no matter how many ground outline points exist.
		/// </summary>
		private Point[] pRotatedMachineGroundPoints;
		/// <summary>
		/// Each part is stored as parallel arrays: one angle and one length per outline point,
		/// measured around the part's rotation point. The ReturnUpdated methods pass these arrays
		/// with a sensor angle to UpdateExcavatorArrays, which fills the matching Current and
		/// Rotated arrays by reference.
		/// </summary>
		private float[] fMachineGroundOriginalAngles;
		private float[] fMachineGroundCurrentAngles; //--Calculated
		private float[] fLengthOriginalMachineGroundPointsToStartPoint;

		/// <summary>
		/// Both points are set from the same BeltRotationPoint. The original copy is the screen
		/// origin for the EquateExcavator projection, and pBeltRotationPoint is the pivot for the
		/// ground, belt, slew wheel and body outlines.
		/// </summary>
		private Point pOriginalBeltRotationPoint;
		private Point pBeltRotationPoint;
		/// <summary>
		/// Jagged arrays, because the belt is made of several polygons, each with its own number of
		/// points.
		/// </summary>
		private Point[][] pRotatedBeltPoints;
		private float[][] fBeltOriginalAngles;
		private float[][] fBeltCurrentAngles; //--Calculated
		private float[][] fLengthOriginalBeltPointsToStartPoint;

		private Point[] pRotatedSlewWheelPoints;
		private float[] fSlewWheelOriginalAngles;
		private float[] fSlewWheelCurrentAngles; //--Calculated
		private float[] fLengthOriginalSlewWheelPointsToStartPoint;

		private Point[] pRotatedBodyPoints;
		private float[] fBodyOriginalAngles;
		private float[] fBodyCurrentAngles; //--Calculated
		private float[] fLengthOriginalBodyPointsToStartPoint;

		/// <summary>
		/// pBoomRotationPoint is recomputed on every frame by EquateExcavator from the projected
		/// boom bolt; the original value comes from GetOriginalBoomRotationPointValues.
		/// </summary>
		private Point pOriginalBoomRotationPoint;
		private Point pBoomRotationPoint;
		private float fOriginalAngleBoomRotationPointToBeltRotationPoint;
		private float fLengthBoomRotationPointToBeltRotationPoint;
		private Point[] pRotatedBoomPoints;
		private float[] fBoomOriginalAngles;
		private float[] fBoomCurrentAngles; //--Calculated
		private float[] fLengthOriginalBoomPointsToBoomRotationPoint;

		private Point pArticBoomRotationPoint;
		private Point[] pRotatedArticBoomPoints;
		private float[] fArticBoomOriginalAngles;
		private float[] fArticBoomCurrentAngles; //--Calculated
		private float[] fLengthOriginalArticBoomPointsToArticBoomRotationPoint;

		private Point pArmRotationPoint; 
		private Point[] pRotatedArmPoints;
		private float[] fArmOriginalAngles;
		private float[] fArmCurrentAngles; //--Calculated
		private float[] fLengthOriginalArmPointsToArmRotationPoint;

		private Point pBucketRotationPoint;
		private Point pBucketTipPoint;
		private Point[] pRotatedBucketPoints;
		private float[] fBucketOriginalAngles;
		private float[] fBucketCurrentAngles; //--Calculated
		private float[] fLengthOriginalBucketPointsToBucketRotationPoint;

		/// <summary>
		/// Pixels per metre, used by EquateExcavator to turn joint positions into screen offsets.
		/// For example, at 40 a 3 m forward offset becomes 120 px.
		/// </summary>
		private float fMeterEqualsPixels;

		/// <summary>
		/// Used as keys for every settings read and write in this form, including the sensor
		/// direction flips in NoButton_Pressed.
		/// </summary>
		private string sCurrentExcavator;
		private string sCurrentBucket;

		/// <summary>
		/// Created in SetColorsAndBrushes and disposed in DisposeAndClose. DrawPart only uses the
		/// brush and the inner pen of each set.
		/// </summary>
		private SolidBrush ExcavatorBrush;
		private Pen InnerExcavatorPen;
		private Pen OuterExcavatorPen;
		private Pen MiddleExcavatorPen;

		private SolidBrush BeltBrush;
		private Pen MiddleBeltPen;
		private Pen InnerBeltPen;
		private Pen OuterBeltPen;


		#endregion

		#region Constructor

		/// <summary>
		/// Follows the designer dispose pattern. components is disposed only when disposing is true
		/// and it has been set, and InitializeComponent here never sets it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// SensorDirectionWizardForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "SensorDirectionWizardForm";
			this.Text = "SensorDirectionWizardForm";
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// True when no redraw or step change is running. The sensor handler skips a frame while it
		/// is false, and the button handlers clear it around a step change so that no frame is
		/// drawn halfway through the change.
		/// </summary>
		private bool bFinishedDrawing = true;

		/// <summary>
		/// Starts the wizard at the boom step. AddControlsAndCreateObjects must run last, because
		/// it reads settings through mainMenuForm and builds buttons and labels that depend on
		/// sensorToCheckEnum.
		/// </summary>
		internal SensorDirectionWizardForm(MainMenuForm mainMenuFormIncoming, bool bDisconnectSensorsIncoming, bool bResetCoordinatorParserIncoming) : base()
		{
			InitializeComponent();
			mainMenuForm= mainMenuFormIncoming;
			sensorToCheckEnum=SensorToCheck.boom;
			bDisconnectSensors=bDisconnectSensorsIncoming;
			bResetCoordinatorParser=bResetCoordinatorParserIncoming;
			AddControlsAndCreateObjects();
		}//-OK!

		/// <summary>
		/// Starts directly at the bucket step, so Back from here walks back to arm and on toward
		/// boom. The float parameter is not read in this constructor.
		/// </summary>
		internal SensorDirectionWizardForm(MainMenuForm mainMenuFormIncoming, float fToSepConst) : base()
		{
			InitializeComponent();
			mainMenuForm= mainMenuFormIncoming;
			sensorToCheckEnum=SensorToCheck.bucket;
			AddControlsAndCreateObjects();
		}//-OK!

		#endregion

		#region Methods
		/// <summary>
		/// Copies the latest sensor angles from serialPortSupervisor into the angle fields.
		/// EquateExcavator calls it at the start of each frame, so every redraw uses one consistent
		/// set of readings.
		/// </summary>
		private void GetNewAngles()
		{
			switch (currentExcavatorTypeEnum)
			{
				case CurrentExcavatorType.NormalExcavator :

					// Without a pitch and roll sensor both angles are zero, which leaves the
					// ground, belt, body and slew wheel unrotated and the boom base offset
					// unrotated in EquateExcavator.
					if (bPitchRollIncluded)
					{
						fPitchAngle=mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
						fRollAngle=mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;
					}
					else
					{
						fPitchAngle=0f;
						fRollAngle=0f;
					}
					// The compass is forced to zero, so the side view never turns with machine
					// heading.
					fCompassAngle=0f;
					fBoomAngle=mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle;
					fArmAngle=mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle;
					fBucketAngle=mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle;

					if (bTiltSensorIncluded) //-Including Pitch-
					{
						fBucketTiltAngle=0;
					}
					else // If bucket tilt sensor is excluded
					{
						fBucketTiltAngle=fRollAngle;
					}
					// Because fCompassAngle is set to zero just above, these loops leave it at
					// zero. For any other value they bring it into 0 to 2π; for example, 7.0
					// becomes about 0.717 and -1.0 becomes about 5.283.
					while (fCompassAngle>(2*(float)Math.PI))
					{
						fCompassAngle-=(float)((float)2*Math.PI);
					}
					while (fCompassAngle<0)
					{
						fCompassAngle+=(float)((float)2*Math.PI);
					}
					break;
				case CurrentExcavatorType.ExcavatorWithArticBoom :

					// Same as the normal case, except that the articulated boom angle is also
					// read, for use by EquateExcavator when it rotates the arm bolt offset.
					if (bPitchRollIncluded)
					{
						fPitchAngle=mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
						fRollAngle=mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;
					}
					else
					{
						fPitchAngle=0f;
						fRollAngle=0f;
					}
					fCompassAngle=0f;
					fBoomAngle=mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle;
					fArticBoomAngle=mainMenuForm.serialPortSupervisor.fArticBoomAngle_UpdatedFromGetArticBoomAngle;
					fArmAngle=mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle;
					fBucketAngle=mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle;

					if (bTiltSensorIncluded) //-Including Pitch-
					{
						fBucketTiltAngle=0;
					}
					else // If bucket tilt sensor is excluded
					{
						fBucketTiltAngle=fRollAngle;
					}
					while (fCompassAngle>(2*(float)Math.PI))
					{
						fCompassAngle-=(float)((float)2*Math.PI);
					}
					while (fCompassAngle<0)
					{
						fCompassAngle+=(float)((float)2*Math.PI);
					}
					break;
			}
		}//-OK!
		/// <summary>
		/// Forward kinematics for one frame. Each segment offset is rotated about X by the negated
		/// angle of the part it spans, the results are chained by adding each one to its parent's
		/// absolute position, and the joints are projected into screen points. The ReturnUpdated
		/// methods use those points as pivots, so this must run before them in every frame.
		/// </summary>
		internal void EquateExcavator()
		{
			GetNewAngles();
			switch (currentExcavatorTypeEnum)
			{
				case CurrentExcavatorType.NormalExcavator :
		
					vPosBoomBolt=vPosBoomBolt_ConstantStartPoint;
					// The boom base offset tilts with machine pitch, so the whole arm chain moves
					// when the machine pitches.
					vPosBoomBolt.TransformCoordinate(Matrix.RotationX(-fPitchAngle)); 

		
					vPosArmBolt=vPosArmBolt_ConstantStartPoint;
					// The boom-length vector is turned by the boom angle. For example, a boom
					// angle of 0 leaves it pointing along +Z, straight out in front.
					vPosArmBolt.TransformCoordinate(Matrix.RotationX(-fBoomAngle));
		
					vPosBucketBolt=vPosBucketBolt_ConstantStartPoint;
					vPosBucketBolt.TransformCoordinate(Matrix.RotationX(-fArmAngle));
		
					BucketRotationMatrix=Matrix.RotationX(-fBucketAngle);
					vPosBucketTip=vPosBucketTip_ConstantStartPoint;
					vPosBucketTip.TransformCoordinate(BucketRotationMatrix);
		
					vPosRightBucketTip=vPosRightBucketTip_ConstantStartPoint;
					vPosRightBucketTip.TransformCoordinate(BucketRotationMatrix); 
		
					vPosLeftBucketTip=vPosLeftBucketTip_ConstantStartPoint;
					vPosLeftBucketTip.TransformCoordinate(BucketRotationMatrix); 
					
					
					// The order matters: each sum needs its parent to be absolute already, so the
					// arm bolt becomes boom bolt plus arm offset, then the bucket bolt and the tip
					// follow in turn.
					vPosArmBolt=vPosBoomBolt+vPosArmBolt;
					vPosBucketBolt+=vPosArmBolt;
					vPosBucketTip+=vPosBucketBolt;
					

					// The projection keeps only Z and Y: screen X = origin.X − round(Z·scale) and
					// screen Y = origin.Y − round(Y·scale). For example, with Z=3, Y=1.5, a scale
					// of 40 and origin (300,250), the point is (180,190). Math.Round with 0 digits
					// rounds halves to even.
					pBoomRotationPoint=new Point((-(int)System.Math.Round(vPosBoomBolt.Z*fMeterEqualsPixels,0))+pOriginalBeltRotationPoint.X,(-(int)System.Math.Round(vPosBoomBolt.Y*fMeterEqualsPixels,0))+ pOriginalBeltRotationPoint.Y);
					pArmRotationPoint=new Point((-(int)System.Math.Round(vPosArmBolt.Z*fMeterEqualsPixels,0))+pOriginalBeltRotationPoint.X,(-(int)System.Math.Round(vPosArmBolt.Y*fMeterEqualsPixels,0))+ pOriginalBeltRotationPoint.Y);
					pBucketRotationPoint=new Point((-(int)System.Math.Round(vPosBucketBolt.Z*fMeterEqualsPixels,0))+pOriginalBeltRotationPoint.X,(-(int)System.Math.Round(vPosBucketBolt.Y*fMeterEqualsPixels,0))+ pOriginalBeltRotationPoint.Y);
					pBucketTipPoint=new Point((-(int)System.Math.Round(vPosBucketTip.Z*fMeterEqualsPixels,0))+pOriginalBeltRotationPoint.X,(-(int)System.Math.Round(vPosBucketTip.Y*fMeterEqualsPixels,0))+ pOriginalBeltRotationPoint.Y);
					
					
					// The side tips become absolute only after the screen points are computed, so
					// they play no part in the drawn pivots.
					vPosLeftBucketTip=vPosBucketTip+vPosLeftBucketTip;
					vPosRightBucketTip=vPosBucketTip+vPosRightBucketTip;
					
					// Compass yaw and negative roll are applied last and only to the three tip
					// vectors, so the screen points above are not affected by roll.
					vPosBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(fCompassAngle,0,-fRollAngle));
					vPosLeftBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(fCompassAngle,0,-fRollAngle));
					vPosRightBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(fCompassAngle,0,-fRollAngle));

					break;
				// Adds the articulated boom joint between boom and arm. The boom angle now turns
				// the articulated boom bolt offset, and fArticBoomAngle turns the arm bolt offset.
				case CurrentExcavatorType.ExcavatorWithArticBoom :
					vPosBoomBolt=vPosBoomBolt_ConstantStartPoint;
					vPosBoomBolt.TransformCoordinate(Matrix.RotationX(-fPitchAngle));
		
					vPosArticBoomBolt=vPosArticBoomBolt_ConstantStartPoint;
					vPosArticBoomBolt.TransformCoordinate(Matrix.RotationX(-fBoomAngle));

					vPosArmBolt=vPosArmBolt_ConstantStartPoint;
					vPosArmBolt.TransformCoordinate(Matrix.RotationX(-fArticBoomAngle));
		
					vPosBucketBolt=vPosBucketBolt_ConstantStartPoint;
					vPosBucketBolt.TransformCoordinate(Matrix.RotationX(-fArmAngle));
		
					BucketRotationMatrix=Matrix.RotationX(-fBucketAngle);
					vPosBucketTip=vPosBucketTip_ConstantStartPoint;
					vPosBucketTip.TransformCoordinate(BucketRotationMatrix);
		
					vPosRightBucketTip=vPosRightBucketTip_ConstantStartPoint;
					vPosRightBucketTip.TransformCoordinate(BucketRotationMatrix); 
		
					vPosLeftBucketTip=vPosLeftBucketTip_ConstantStartPoint;
					vPosLeftBucketTip.TransformCoordinate(BucketRotationMatrix); 
					
					
					// Same chaining rule with one more link: boom bolt, articulated boom bolt, arm
					// bolt, bucket bolt and tip, each one added to the absolute position just
					// computed.
					vPosArticBoomBolt+=vPosBoomBolt;
					vPosArmBolt+=vPosArticBoomBolt;
					vPosBucketBolt+=vPosArmBolt;
					vPosBucketTip+=vPosBucketBolt;
					

					pBoomRotationPoint=new Point((-(int)System.Math.Round(vPosBoomBolt.Z*fMeterEqualsPixels,0))+pOriginalBeltRotationPoint.X,(-(int)System.Math.Round(vPosBoomBolt.Y*fMeterEqualsPixels,0))+ pOriginalBeltRotationPoint.Y);
					// The articulated boom pivot is projected like the other joints and used by
					// ReturnUpdatedArticBoomArrays.
					pArticBoomRotationPoint=new Point((-(int)System.Math.Round(vPosArticBoomBolt.Z*fMeterEqualsPixels,0))+pOriginalBeltRotationPoint.X,(-(int)System.Math.Round(vPosArticBoomBolt.Y*fMeterEqualsPixels,0))+ pOriginalBeltRotationPoint.Y);
					pArmRotationPoint=new Point((-(int)System.Math.Round(vPosArmBolt.Z*fMeterEqualsPixels,0))+pOriginalBeltRotationPoint.X,(-(int)System.Math.Round(vPosArmBolt.Y*fMeterEqualsPixels,0))+ pOriginalBeltRotationPoint.Y);
					pBucketRotationPoint=new Point((-(int)System.Math.Round(vPosBucketBolt.Z*fMeterEqualsPixels,0))+pOriginalBeltRotationPoint.X,(-(int)System.Math.Round(vPosBucketBolt.Y*fMeterEqualsPixels,0))+ pOriginalBeltRotationPoint.Y);
					pBucketTipPoint=new Point((-(int)System.Math.Round(vPosBucketTip.Z*fMeterEqualsPixels,0))+pOriginalBeltRotationPoint.X,(-(int)System.Math.Round(vPosBucketTip.Y*fMeterEqualsPixels,0))+ pOriginalBeltRotationPoint.Y);
					
					
					vPosLeftBucketTip=vPosBucketTip+vPosLeftBucketTip;
					vPosRightBucketTip=vPosBucketTip+vPosRightBucketTip;
					
					vPosBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(fCompassAngle,0,-fRollAngle));
					vPosLeftBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(fCompassAngle,0,-fRollAngle));
					vPosRightBucketTip.TransformCoordinate(Matrix.RotationYawPitchRoll(fCompassAngle,0,-fRollAngle));
					break;

			}
		}

		/// <summary>
		/// Releases the buttons and the GDI brushes and pens, removes this form's handlers from
		/// NewSensorData and from the buttons, and closes through
		/// UseFulDisposeMethods.CloseAndDispose. The sensor handler is removed before closing, so
		/// the supervisor no longer calls into a form whose pens are disposed.
		/// </summary>
		internal override void DisposeAndClose()
		{
			if (YesButton != null) {YesButton.Dispose();}
			if (NoButton != null) {NoButton.Dispose();}
			if (BackButton != null) {BackButton.Dispose();}
			if (GroundBrush != null) {GroundBrush.Dispose();}

			if (ExcavatorBrush != null){ExcavatorBrush.Dispose();}
			if (InnerExcavatorPen != null){InnerExcavatorPen.Dispose();}
			if (OuterExcavatorPen != null){OuterExcavatorPen.Dispose();}
			if (MiddleExcavatorPen != null){MiddleExcavatorPen.Dispose();}
			if (BeltBrush != null){BeltBrush.Dispose();}
			if (MiddleBeltPen != null){MiddleBeltPen.Dispose();}
			if (InnerBeltPen != null){InnerBeltPen.Dispose();}
			if (OuterBeltPen != null){OuterBeltPen.Dispose();}

			//--Unsubscribe from events
			if (mainMenuForm!=null) {mainMenuForm.serialPortSupervisor.NewSensorData-=new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);}
			if (YesButton!=null) {YesButton.Pressed-=new EventHandler(YesButton_Pressed);}
			if (NoButton!=null) {NoButton.Pressed-=new EventHandler(NoButton_Pressed);}
			if (BackButton!=null) {BackButton.Pressed-=new EventHandler(BackButton_Pressed);}
			if (BackButton!=null) {BackButton.Pressed-=new EventHandler(BackButton_Pressed);}
			
			if (YesButton!=null) {YesButton.Dispose();}
			if (NoButton!=null) {NoButton.Dispose();}
			if (BackButton!=null) {BackButton.Dispose();}
			if (GroundBrush!=null) {GroundBrush.Dispose();}

			if (ExcavatorBrush!=null){ExcavatorBrush.Dispose();}
			if (InnerExcavatorPen!=null){InnerExcavatorPen.Dispose();}
			if (OuterExcavatorPen!=null){OuterExcavatorPen.Dispose();}
			if (MiddleExcavatorPen!=null){MiddleExcavatorPen.Dispose();}
			if (BeltBrush!=null){BeltBrush.Dispose();}
			if (MiddleBeltPen!=null){MiddleBeltPen.Dispose();}
			if (InnerBeltPen!=null){InnerBeltPen.Dispose();}
			if (OuterBeltPen!=null){OuterBeltPen.Dispose();}

			// Called last, after all handlers are detached.
			UseFulDisposeMethods.CloseAndDispose(this);
		}//-OK!

		/// <summary>
		/// Loads sensor-inclusion flags and part outlines, builds the joint start vectors for the
		/// current excavator type, and allocates the Current and Rotated arrays. It needs
		/// sCurrentExcavator, sCurrentBucket and currentExcavatorTypeEnum to be set, which
		/// AddControlsAndCreateObjects does first.
		/// </summary>
		private void InititialiseVectorsAndValues()
		{
			bTiltSensorIncluded=mainMenuForm.ex.ReadTiltSensorIncluded();
			bPitchRollIncluded=mainMenuForm.ex.PitchRollSensorIncluded();

			GetOriginalExcavatorArrays getOriginalExcavatorArrays=new GetOriginalExcavatorArrays(currentExcavatorTypeEnum, mainMenuForm);
			getOriginalExcavatorArrays.GetBoomValues(out fBoomOriginalAngles, out fLengthOriginalBoomPointsToBoomRotationPoint);
			getOriginalExcavatorArrays.GetArmValues(out fArmOriginalAngles, out fLengthOriginalArmPointsToArmRotationPoint);
			// The bucket outline depends on the bucket-bottom calibration offset stored for the
			// current bucket, so changing that calibration changes the drawn bucket shape.
			getOriginalExcavatorArrays.GetBucketValues(out fBucketOriginalAngles, out fLengthOriginalBucketPointsToBucketRotationPoint,mainMenuForm.ex.ReadBucketBottomCalibration_OffsetBetweenBuBotBuFront(mainMenuForm.ex.ReadCurrentBucket()));
			getOriginalExcavatorArrays.GetOriginalBoomRotationPointValues(out pOriginalBoomRotationPoint, out fLengthBoomRotationPointToBeltRotationPoint, out fOriginalAngleBoomRotationPointToBeltRotationPoint);
			getOriginalExcavatorArrays.GetBeltValues(out fBeltOriginalAngles, out fLengthOriginalBeltPointsToStartPoint);
			getOriginalExcavatorArrays.GetMachineGroundValues(out fMachineGroundOriginalAngles, out fLengthOriginalMachineGroundPointsToStartPoint);
			getOriginalExcavatorArrays.GetBodyValues(out fBodyOriginalAngles, out fLengthOriginalBodyPointsToStartPoint);
			getOriginalExcavatorArrays.GetSlewWheelValues(out fSlewWheelOriginalAngles, out fLengthOriginalSlewWheelPointsToStartPoint);

			// The belt pivot used when rotating the ground, belt, body and slew wheel outlines.
			pBeltRotationPoint=getOriginalExcavatorArrays.BeltRotationPoint;
			
			pRotatedMachineGroundPoints=new Point[5];
			
			pOriginalBeltRotationPoint=getOriginalExcavatorArrays.BeltRotationPoint;

			switch (currentExcavatorTypeEnum)
			{
				case CurrentExcavatorType.NormalExcavator :
					// Boom base offset, with X, Y and Z read from the settings and passed through
					// GetBommXZIfErrorValue and GetBommYIfErrorValue. The arm bolt lies along +Z
					// by the boom length, the bucket bolt and the tip lie along −Y, and the side
					// tips lie at ± half the bucket width on X; for example, a width of 1.2 gives
					// (−0.6,0,0) and (0.6,0,0).
					vPosBoomBolt_ConstantStartPoint=new Vector3(UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_XLength(sCurrentExcavator)), UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(sCurrentExcavator),mainMenuForm), UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_ZLength(sCurrentExcavator)));
					vPosArmBolt_ConstantStartPoint=new Vector3(0,0, mainMenuForm.ex.ReadBoomLength(sCurrentExcavator,false,mainMenuForm));
					vPosBucketBolt_ConstantStartPoint=new Vector3(0,-mainMenuForm.ex.ReadArmLength(sCurrentExcavator,false),0);
					vPosBucketTip_ConstantStartPoint=new Vector3(0,-mainMenuForm.ex.ReadBuFrontLength(sCurrentBucket),0);
					vPosLeftBucketTip_ConstantStartPoint=new Vector3((-mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket)/2),0,0);
					vPosRightBucketTip_ConstantStartPoint=new Vector3((mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket)/2),0,0);
		
					// The working vectors start at zero and are overwritten by the first
					// EquateExcavator call.
					vPosBoomBolt=new Vector3(0,0,0);
					vPosArmBolt=new Vector3(0,0,0);
					vPosBucketBolt=new Vector3(0,0,0);
					vPosBucketTip=new Vector3(0,0,0);
					vPosLeftBucketTip=new Vector3(0,0,0);
					vPosRightBucketTip=new Vector3(0,0,0);
		
					break;
				// Inserts the articulated boom, with its bolt at boom length along +Z and the arm
				// bolt at the articulated boom length. Only this case and the next one fetch the
				// articulated boom outline, so for other types those arrays stay null.
				case CurrentExcavatorType.ExcavatorWithArticBoom :
					vPosBoomBolt_ConstantStartPoint=new Vector3(UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_XLength(sCurrentExcavator)), UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(sCurrentExcavator),mainMenuForm), UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_ZLength(sCurrentExcavator)));
					vPosArticBoomBolt_ConstantStartPoint=new Vector3(0,0, mainMenuForm.ex.ReadBoomLength(sCurrentExcavator,false,mainMenuForm));
					vPosArmBolt_ConstantStartPoint=new Vector3(0,0, mainMenuForm.ex.ReadArticBoomLength(sCurrentExcavator,mainMenuForm));
					vPosBucketBolt_ConstantStartPoint=new Vector3(0,-mainMenuForm.ex.ReadArmLength(sCurrentExcavator,false),0);
					vPosBucketTip_ConstantStartPoint=new Vector3(0,-mainMenuForm.ex.ReadBuFrontLength(sCurrentBucket),0);
					vPosLeftBucketTip_ConstantStartPoint=new Vector3((-mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket)/2),0,0);
					vPosRightBucketTip_ConstantStartPoint=new Vector3((mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket)/2),0,0);
					
					vPosBoomBolt=new Vector3(0,0,0);
					vPosArticBoomBolt=new Vector3(0,0,0);
					vPosArmBolt=new Vector3(0,0,0);
					vPosBucketBolt=new Vector3(0,0,0);
					vPosBucketTip=new Vector3(0,0,0);
					vPosLeftBucketTip=new Vector3(0,0,0);
					vPosRightBucketTip=new Vector3(0,0,0);

					getOriginalExcavatorArrays.GetArticBoomValues(out fArticBoomOriginalAngles, out fLengthOriginalArticBoomPointsToArticBoomRotationPoint);
					fArticBoomCurrentAngles=new float[fArticBoomOriginalAngles.Length];
					pRotatedArticBoomPoints=new Point[fArticBoomOriginalAngles.Length];
					break;
				// Adds both an articulated boom and an articulated arm. Arm length now reaches the
				// articulated arm bolt, and the articulated arm length reaches the bucket bolt.
				case CurrentExcavatorType.ExcavatorWithArticBoomAndArm :
					vPosBoomBolt_ConstantStartPoint=new Vector3(UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_XLength(sCurrentExcavator)), UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(sCurrentExcavator),mainMenuForm), UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_ZLength(sCurrentExcavator)));
					vPosArticBoomBolt_ConstantStartPoint=new Vector3(0,0, mainMenuForm.ex.ReadBoomLength(sCurrentExcavator,false,mainMenuForm));
					vPosArmBolt_ConstantStartPoint=new Vector3(0,0, mainMenuForm.ex.ReadArticBoomLength(sCurrentExcavator,mainMenuForm));
					vPosArticArmBolt_ConstantStartPoint=new Vector3(0,-mainMenuForm.ex.ReadArmLength(sCurrentExcavator,false),0);
					vPosBucketBolt_ConstantStartPoint=new Vector3(0,-mainMenuForm.ex.ReadArticArmLength(sCurrentExcavator),0);
					vPosBucketTip_ConstantStartPoint=new Vector3(0,-mainMenuForm.ex.ReadBuFrontLength(sCurrentBucket),0);
					vPosLeftBucketTip_ConstantStartPoint=new Vector3((-mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket)/2),0,0);
					vPosRightBucketTip_ConstantStartPoint=new Vector3((mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket)/2),0,0);
					
					vPosBoomBolt=new Vector3(0,0,0);
					vPosArticBoomBolt=new Vector3(0,0,0);
					vPosArmBolt=new Vector3(0,0,0);
					vPosArticArmBolt=new Vector3(0,0,0);
					vPosBucketBolt=new Vector3(0,0,0);
					vPosBucketTip=new Vector3(0,0,0);
					vPosLeftBucketTip=new Vector3(0,0,0);
					vPosRightBucketTip=new Vector3(0,0,0);

					getOriginalExcavatorArrays.GetArticBoomValues(out fArticBoomOriginalAngles, out fLengthOriginalArticBoomPointsToArticBoomRotationPoint);
					fArticBoomCurrentAngles=new float[fArticBoomOriginalAngles.Length];
					pRotatedArticBoomPoints=new Point[fArticBoomOriginalAngles.Length];
					break;
				// Adds an articulated arm without an articulated boom. Boom length reaches the arm
				// bolt, then arm length and articulated arm length follow along −Y.
				case CurrentExcavatorType.ExcavatorWithArticArm :
					vPosBoomBolt_ConstantStartPoint=new Vector3(UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_XLength(sCurrentExcavator)), UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(sCurrentExcavator),mainMenuForm), UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_ZLength(sCurrentExcavator)));
					vPosArmBolt_ConstantStartPoint=new Vector3(0,0, mainMenuForm.ex.ReadBoomLength(sCurrentExcavator,false,mainMenuForm));
					vPosArticArmBolt_ConstantStartPoint=new Vector3(0,-mainMenuForm.ex.ReadArmLength(sCurrentExcavator,false),0);
					vPosBucketBolt_ConstantStartPoint=new Vector3(0,-mainMenuForm.ex.ReadArticArmLength(sCurrentExcavator),0);
					vPosBucketTip_ConstantStartPoint=new Vector3(0,-mainMenuForm.ex.ReadBuFrontLength(sCurrentBucket),0);
					vPosLeftBucketTip_ConstantStartPoint=new Vector3((-mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket)/2),0,0);
					vPosRightBucketTip_ConstantStartPoint=new Vector3((mainMenuForm.ex.ReadBuWidthLength(sCurrentBucket)/2),0,0);
					
					vPosBoomBolt=new Vector3(0,0,0);
					vPosArmBolt=new Vector3(0,0,0);
					vPosArticArmBolt=new Vector3(0,0,0);
					vPosBucketBolt=new Vector3(0,0,0);
					vPosBucketTip=new Vector3(0,0,0);
					vPosLeftBucketTip=new Vector3(0,0,0);
					vPosRightBucketTip=new Vector3(0,0,0);
					break;
			}

			//--------DemandArrays Below
			fMachineGroundCurrentAngles=new float[fMachineGroundOriginalAngles.Length];
			// Each Current and Rotated array is sized to match its original outline, so
			// UpdateExcavatorArrays can fill it by index. They are allocated here and reused on
			// every frame.
			pRotatedMachineGroundPointsUnderBelt=new Point[fMachineGroundOriginalAngles.Length];
			pRotatedMachineGroundPoints=new Point[5];

			fSlewWheelCurrentAngles=new float[fSlewWheelOriginalAngles.Length];
			pRotatedSlewWheelPoints=new Point[fSlewWheelOriginalAngles.Length];

			fBodyCurrentAngles=new float[fBodyOriginalAngles.Length];
			pRotatedBodyPoints=new Point[fBodyOriginalAngles.Length];

			fBoomCurrentAngles=new float[fBoomOriginalAngles.Length];
			pRotatedBoomPoints=new Point[fBoomOriginalAngles.Length];

			fArmCurrentAngles=new float[fArmOriginalAngles.Length];
			pRotatedArmPoints=new Point[fArmOriginalAngles.Length];

			fBucketCurrentAngles=new float[fBucketOriginalAngles.Length];
			pRotatedBucketPoints=new Point[fBucketOriginalAngles.Length];

			fBodyCurrentAngles=new float[fBodyOriginalAngles.Length];
			pRotatedBodyPoints=new Point[fBodyOriginalAngles.Length];

			// One inner array per belt polygon, each sized to that polygon's point count.
			fBeltCurrentAngles=new float[fBeltOriginalAngles.GetLength(0)][];
			pRotatedBeltPoints=new Point[fBeltOriginalAngles.GetLength(0)][];

			
			for (int Index=0 ; Index < fBeltOriginalAngles.GetLength(0); Index++)
			{
				fBeltCurrentAngles[Index]=new float[fBeltOriginalAngles[Index].Length];
				pRotatedBeltPoints[Index]=new Point[fBeltOriginalAngles[Index].Length];
			}
		}//-OK!
		/// <summary>
		/// Sets up the form in a fixed order: names and scale first, because
		/// InititialiseVectorsAndValues reads them; then brushes, vectors, buttons and labels. The
		/// NewSensorData subscription comes last, so the first redraw finds every array and pen
		/// already built.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			sCurrentExcavator=mainMenuForm.ex.GetCurrentExcavatorName;
			sCurrentBucket=mainMenuForm.ex.ReadCurrentBucket();
			
			
			// Reads shared digging setting number 7 as an integer, passes it through the
			// measurement unit conversion as written, and keeps the result as the pixels-per-metre
			// scale.
			fMeterEqualsPixels=mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage((mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage((Single)mainMenuForm.ex.DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(7,out mainMenuForm.ex.sStringThatHasNoUse,out mainMenuForm.ex.bLengthMeasurement),mainMenuForm.ex.bLengthMeasurement))));

			// Both values come from the settings once; a later change to the machine type is not
			// seen by this form.
			bExcavatorHasArticBoom=mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm);
			currentExcavatorTypeEnum=mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);

			SetColorsAndBrushes();
			InititialiseVectorsAndValues();
			
			ButtonSettings();
			LabelSettings();
			
			mainMenuForm.serialPortSupervisor.NewSensorData+=new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
		}//-OK!
		/// <summary>
		/// Creates the GDI objects this form owns; DisposeAndClose releases them.
		/// </summary>
		private void SetColorsAndBrushes()
		{
			colTextColor=ColorDP.ZalriViaWhite;

			ExcavatorBrush= new SolidBrush(ColorDP.ExcavatorColor);
			InnerExcavatorPen=new Pen(Color.FromArgb(227,147,0),1);
			MiddleExcavatorPen=new Pen(Color.FromArgb(181,117,0),2);
			OuterExcavatorPen=new Pen(Color.FromArgb(51,33,0),3);
			BeltBrush = new SolidBrush(ColorDP.ExcavatorColor);
			InnerBeltPen=new Pen(Color.Black ,5);
			OuterBeltPen= new Pen(Color.Black ,5);
			MiddleBeltPen=new Pen(Color.Black ,5);
			GroundBrush=new SolidBrush(ColorDP.ZalriViaBrown);

			ScreenBitmapBackGroundColor=ColorDP.ZalriViaWhite;
		}//-OK!
		/// <summary>
		/// Draw current screen from current angles For Hardware
		/// </summary>
		private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
		{
			// Cleared while this handler runs, so that button handlers about to close the form can
			// wait until any redraw in progress has finished.
			mainMenuForm.bNewSensorData_ActionsFinished=false;
			// A frame that arrives while drawing or a step change is in progress is dropped, not
			// queued.
			if ( bFinishedDrawing==true)
			{
				bFinishedDrawing=false;
				// The same bitmap instance is assigned on every frame, so the picture box shows
				// whatever was last drawn into it.
				this.PictureBox_ZalriViaForm.Image= DrawScreen();
				bFinishedDrawing=true;		
			}
			mainMenuForm.bNewSensorData_ActionsFinished=true;
		}//-OK!
		/// <summary>
		/// Redraws the whole frame into the shared bitmap: it clears, draws the background,
		/// computes joints, draws the parts and then the labels. Parts are painted back to front
		/// (ground, arm, articulated boom, boom, bucket, slew wheel, belt, body), so later parts
		/// cover earlier ones.
		/// </summary>
		private Bitmap DrawScreen()
		{
		
			Graphics_ZalriViaForm.Clear(ScreenBitmapBackGroundColor);

			// The stored background is scaled to the full bitmap by mapping its whole source
			// rectangle onto the destination rectangle.
			Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0,0,Bitmap_ZalriViaForm.Width,Bitmap_ZalriViaForm.Height),new Rectangle(0,0,mainMenuForm.UnDisturbed_BackGroundBitmap.Width,mainMenuForm.UnDisturbed_BackGroundBitmap.Height),GraphicsUnit.Pixel);
			
			//---Start of Different stuff

			EquateExcavator();

			switch (currentExcavatorTypeEnum)
			{
				case CurrentExcavatorType.NormalExcavator :
						
					DrawGroundUnderMachine(ReturnUpdatedMachineGroundArrays());
					//-Draw Back
					DrawPart(ExcavatorBrush,InnerExcavatorPen,MiddleExcavatorPen,OuterExcavatorPen, ReturnUpdatedArmArrays()); 
					DrawPart(ExcavatorBrush,InnerExcavatorPen,MiddleExcavatorPen,OuterExcavatorPen, ReturnUpdatedBoomArrays());
					DrawPart(ExcavatorBrush,InnerExcavatorPen,MiddleExcavatorPen,OuterExcavatorPen, ReturnUpdatedBucketArrays());
					DrawPart(ExcavatorBrush,InnerExcavatorPen,MiddleExcavatorPen,OuterExcavatorPen, ReturnUpdatedSlewWheelArrays());
					DrawPart(BeltBrush,InnerBeltPen,MiddleBeltPen,OuterBeltPen, ReturnUpdatedBeltArrays());
					DrawPart(ExcavatorBrush,InnerExcavatorPen,MiddleExcavatorPen,OuterExcavatorPen, ReturnUpdatedBodyArrays());
					
					break;
				case CurrentExcavatorType.ExcavatorWithArticBoom : 
					
					DrawGroundUnderMachine(ReturnUpdatedMachineGroundArrays());
					DrawPart(ExcavatorBrush,InnerExcavatorPen,MiddleExcavatorPen,OuterExcavatorPen, ReturnUpdatedArmArrays());
					DrawPart(ExcavatorBrush,InnerExcavatorPen,MiddleExcavatorPen,OuterExcavatorPen, ReturnUpdatedArticBoomArrays());
					DrawPart(ExcavatorBrush,InnerExcavatorPen,MiddleExcavatorPen,OuterExcavatorPen, ReturnUpdatedBoomArrays());
					DrawPart(ExcavatorBrush,InnerExcavatorPen,MiddleExcavatorPen,OuterExcavatorPen, ReturnUpdatedBucketArrays());
					DrawPart(ExcavatorBrush,InnerExcavatorPen,MiddleExcavatorPen,OuterExcavatorPen, ReturnUpdatedSlewWheelArrays());
					DrawPart(BeltBrush,InnerBeltPen,MiddleBeltPen,OuterBeltPen, ReturnUpdatedBeltArrays());
					DrawPart(ExcavatorBrush,InnerExcavatorPen,MiddleExcavatorPen,OuterExcavatorPen, ReturnUpdatedBodyArrays());
					break;
			}
			
			// Labels are drawn again on every frame because Clear erased them, and drawing them
			// last keeps the text above the machine.
			LabelSettings();

			return Bitmap_ZalriViaForm;
		}//-OK!
		/// <summary>
		/// Draws the prompt for the current sensor, the current machine mode line and a step
		/// counter. With an articulated boom the counter reads 1/5 to 4/5; without one it reads 1/4
		/// to 3/4, and the articboom step has no case there because it is skipped.
		/// </summary>
		private void LabelSettings()
		{
			switch (sensorToCheckEnum)
			{
				case SensorToCheck.boom :
					// The prompt rectangle is scaled by AdjustToScreenSize from a base position of
					// (10,40).
					Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_CheckBoomSensorDirection,SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10,40,mainMenuForm.graphicParameters.SensorDirectionLabelWidth,mainMenuForm.graphicParameters.SensorDirectionLabelHeight)));
					break;
				case SensorToCheck.articboom :
					Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_CheckArticBoomSensorDirection,SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10,40,mainMenuForm.graphicParameters.SensorDirectionLabelWidth,mainMenuForm.graphicParameters.SensorDirectionLabelHeight)));
					break;
				case SensorToCheck.arm :
					Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_CheckArmSensorDirection,SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10,40,mainMenuForm.graphicParameters.SensorDirectionLabelWidth,mainMenuForm.graphicParameters.SensorDirectionLabelHeight)));
					break;
				case SensorToCheck.bucket :
					Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_CheckBucketSensorDirection,SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10,40,mainMenuForm.graphicParameters.SensorDirectionLabelWidth,mainMenuForm.graphicParameters.SensorDirectionLabelHeight)));
					break;
			}

			// The mode line's position is offset from the form's own Location by fixed distances
			// from graphicParameters.
			Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

			if (bExcavatorHasArticBoom)
			{
				switch (sensorToCheckEnum)
				{
					case SensorToCheck.boom :
						// The counter is right-aligned: X is the screen width minus the scaled
						// side distance plus label width, and Y is taken unscaled from
						// graphicParameters.
						Graphics_ZalriViaForm.DrawString("1/5",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false),mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
						break;
					case SensorToCheck.articboom :
						Graphics_ZalriViaForm.DrawString("2/5",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false),mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
						break;
					case SensorToCheck.arm :
						Graphics_ZalriViaForm.DrawString("3/5",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false),mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
						break;
					case SensorToCheck.bucket :
						Graphics_ZalriViaForm.DrawString("4/5",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false),mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
						break;
				}
			}
			else
			{
				switch (sensorToCheckEnum)
				{
					case SensorToCheck.boom :
						Graphics_ZalriViaForm.DrawString("1/4",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false),mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
						break;
					case SensorToCheck.arm :
						Graphics_ZalriViaForm.DrawString("2/4",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false),mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
						break;
					case SensorToCheck.bucket :
						Graphics_ZalriViaForm.DrawString("3/4",SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth,false),mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
						break;
				}
			}
		}//-OK!
		/// <summary>
		/// Fills one polygon after stroking it with InnerPen, so the fill covers the inner half of
		/// the stroke. Arrays of zero or one point are skipped, since they form no polygon.
		/// </summary>
		private void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[] PointsToDraw)
		{
			if (PointsToDraw.Length>1)
			{
				Graphics_ZalriViaForm.DrawPolygon(InnerPen, PointsToDraw);
				Graphics_ZalriViaForm.FillPolygon(BrushToUse, PointsToDraw);
			}
		}
		/// <summary>
		/// Draws each sub-polygon in turn; used for the belt, whose outline is jagged.
		/// </summary>
		private void DrawPart(SolidBrush BrushToUse, Pen InnerPen, Pen MiddlePen, Pen OuterPen, Point[][] PointsToDraw)
		{
			for (int Index=0 ; Index<PointsToDraw.GetLength(0) ; Index++)
			{
				DrawPart(BrushToUse, InnerPen, MiddlePen, OuterPen, PointsToDraw[Index]);
			}
		}
		/// <summary>
		/// Creates fresh Yes and No buttons and the Back button and hooks their handlers. It runs
		/// at start-up and after every step change. The boom step gets the regular Back button,
		/// which leaves the wizard, and every later step gets the wizard Back button.
		/// </summary>
		private void ButtonSettings()
		{
			YesButton=mainMenuForm.gmc.buttonMet.GetLowYesButton(mainMenuForm, this);
			YesButton.Pressed+=new EventHandler(YesButton_Pressed);
			YesButton.BringToFront();
			NoButton=mainMenuForm.gmc.buttonMet.GetLowNoButton(mainMenuForm,this);
			NoButton.Pressed+=new EventHandler(NoButton_Pressed);
			NoButton.BringToFront();

			switch (sensorToCheckEnum)
			{
				case SensorToCheck.boom :
					BackButton=mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
					BackButton.Pressed+=new EventHandler(BackButton_Pressed);
					break;
				case SensorToCheck.arm :
				case SensorToCheck.bucket :
				case SensorToCheck.articboom :
					BackButton=mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm,this);
					BackButton.Pressed+=new EventHandler(BackButton_Pressed);
					break;
			}
			// Every enum value assigns BackButton above, so it is set before BringToFront is
			// called.
			BackButton.BringToFront();
		}//-OK!
		/// <summary>
		/// Disables the form while the press is handled. From boom it leaves for the troubleshoot
		/// menu; from any other step it moves one step back, rebuilds the buttons and enables the
		/// form again.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled=false;
			switch (sensorToCheckEnum)
			{
				case SensorToCheck.boom :

					// Unsubscribes first, so that no new redraw starts while the form is closing.
					if (mainMenuForm!=null) {mainMenuForm.serialPortSupervisor.NewSensorData-=new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);}

					Form TroubleShoot_MainTroubleShootMenuForm=new MainTroubleshoot_form(mainMenuForm);
					TroubleShoot_MainTroubleShootMenuForm.Visible=true;
					TroubleShoot_MainTroubleShootMenuForm.Activate();

					// Busy-waits until the current sensor handler reports it has finished, or
					// until TimeElapsed() exceeds 10, before disposing the pens and brushes a
					// redraw might still be using.
					TimerClass myTimer3=new TimerClass();
					while (mainMenuForm.bNewSensorData_ActionsFinished==false)
					{ 
						if(myTimer3.TimeElapsed()>10)
						{
							break;
						}
					}

					DisposeAndClose();
					break;
				case SensorToCheck.articboom :
					bFinishedDrawing=false;
					sensorToCheckEnum=SensorToCheck.boom;
					ButtonSettings();
					bFinishedDrawing=true;
					this.Enabled=true;
					break;
				case SensorToCheck.arm :
					// Back from arm returns to articboom only on machines that have one; otherwise
					// it goes back to boom.
					if (bExcavatorHasArticBoom)
					{
						bFinishedDrawing=false;
						sensorToCheckEnum=SensorToCheck.articboom;
						ButtonSettings();
						bFinishedDrawing=true;
					}
					else
					{
						bFinishedDrawing=false;
						sensorToCheckEnum=SensorToCheck.boom;
						ButtonSettings();
						bFinishedDrawing=true;
					}
					this.Enabled=true;
					break;
				case SensorToCheck.bucket :
					bFinishedDrawing=false;
					sensorToCheckEnum=SensorToCheck.arm;
					ButtonSettings();
					bFinishedDrawing=true;
					this.Enabled=true;
					break;
			}
		}//-OK!
		/// <summary>
		/// No means the drawing moved the wrong way. It flips the stored direction of the current
		/// sensor, calls StopSensorCalibration, shows a confirmation form and moves to the next
		/// step. At the bucket step it ends the wizard instead.
		/// </summary>
		private void NoButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled=false;
			switch (sensorToCheckEnum)
			{
				case SensorToCheck.boom :
					Form TroubleShoot_TellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_BoomDirectionChosen, mainMenuForm.allTextStrings.TroubleShoot_Changed);
					TroubleShoot_TellThingsHaveBeenChosenForm.Visible=true;
					TroubleShoot_TellThingsHaveBeenChosenForm.Activate();

					// Toggle rule: a stored Normal becomes Reverse, and any other stored value
					// becomes Normal.
					if (mainMenuForm.ex.ReadSensorDirection( sCurrentExcavator,mainMenuForm.ex.BoomSensorString)== mainMenuForm.ex.SensorDirectionNormal)
					{
						mainMenuForm.ex.WriteSensorDirection(sCurrentExcavator,mainMenuForm.ex.BoomSensorString,mainMenuForm.ex.SensorDirectionReverse);
					}
					else
					{
						mainMenuForm.ex.WriteSensorDirection(sCurrentExcavator,mainMenuForm.ex.BoomSensorString,mainMenuForm.ex.SensorDirectionNormal);
					}
					mainMenuForm.serialPortSupervisor.StopSensorCalibration();

					if (bExcavatorHasArticBoom)
					{
						bFinishedDrawing=false;
						sensorToCheckEnum=SensorToCheck.articboom;
						ButtonSettings();
						bFinishedDrawing=true;
					}
					else
					{
						bFinishedDrawing=false;
						sensorToCheckEnum=SensorToCheck.arm;
						ButtonSettings();
						bFinishedDrawing=true;
					}
					break;
				case SensorToCheck.articboom :
					Form TroubleShoot_TellThingsHaveBeenChosenForm2 = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_ArticBoomDirectionChosen, mainMenuForm.allTextStrings.TroubleShoot_Changed);
					TroubleShoot_TellThingsHaveBeenChosenForm2.Visible=true;
					TroubleShoot_TellThingsHaveBeenChosenForm2.Activate();
					
					if (mainMenuForm.ex.ReadSensorDirection( sCurrentExcavator,mainMenuForm.ex.ArticBoomSensorString)== mainMenuForm.ex.SensorDirectionNormal)
					{
						mainMenuForm.ex.WriteSensorDirection(sCurrentExcavator,mainMenuForm.ex.ArticBoomSensorString,mainMenuForm.ex.SensorDirectionReverse);
					}
					else
					{
						mainMenuForm.ex.WriteSensorDirection(sCurrentExcavator,mainMenuForm.ex.ArticBoomSensorString,mainMenuForm.ex.SensorDirectionNormal);
					}
					mainMenuForm.serialPortSupervisor.StopSensorCalibration();

					bFinishedDrawing=false;
					sensorToCheckEnum=SensorToCheck.arm;
					ButtonSettings();
					bFinishedDrawing=true;
					break;
				case SensorToCheck.arm :
				   Form TroubleShoot_TellThingsHaveBeenChosenForm3 = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_ArmDirectionChosen, mainMenuForm.allTextStrings.TroubleShoot_Changed);
					TroubleShoot_TellThingsHaveBeenChosenForm3.Visible=true;
					TroubleShoot_TellThingsHaveBeenChosenForm3.Activate();

					// When a laser is included, the arm direction is stored under the laser sensor
					// key instead of the plain arm key.
					string sSensorString=mainMenuForm.ex.ArmSensorString;
					if (mainMenuForm.ex.ReadLaserIncluded())
					{
						sSensorString=mainMenuForm.ex.ArmLaserSensorString;
					}

					if (mainMenuForm.ex.ReadSensorDirection( sCurrentExcavator,sSensorString)== mainMenuForm.ex.SensorDirectionNormal)
					{
						mainMenuForm.ex.WriteSensorDirection(sCurrentExcavator,sSensorString,mainMenuForm.ex.SensorDirectionReverse);
					}
					else
					{
						mainMenuForm.ex.WriteSensorDirection(sCurrentExcavator,sSensorString,mainMenuForm.ex.SensorDirectionNormal);
					}

					// If the bucket has been calibrated, the stored arm angle of that calibration
					// changes sign along with the direction; for example, 0.35 becomes −0.35.
					if(mainMenuForm.ex.ReadBoolBucketCalibrated(mainMenuForm.ex.GetCurrentExcavatorName))
					{
						mainMenuForm.ex.WriteBucketCalibration_ArmAngle(mainMenuForm.ex.ReadCurrentBucket(),-(mainMenuForm.ex.ReadBucketCalibration_ArmAngle(mainMenuForm.ex.ReadCurrentBucket())));
					}

					mainMenuForm.serialPortSupervisor.StopSensorCalibration();
					
					bFinishedDrawing=false;
					sensorToCheckEnum=SensorToCheck.bucket;
					ButtonSettings();
					bFinishedDrawing=true;
					break;
				// Last step: unsubscribe, flip the bucket direction, change the sign of the bucket
				// calibration angle if calibrated, then open the success form through the
				// confirmation form.
				case SensorToCheck.bucket :
				   Form TroubleShoot_TellThingsHaveBeenChosenForm4;

					if (mainMenuForm!=null) {mainMenuForm.serialPortSupervisor.NewSensorData-=new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);}

					if (mainMenuForm.ex.ReadSensorDirection( sCurrentExcavator,mainMenuForm.ex.BucketSensorString)==mainMenuForm.ex.SensorDirectionNormal)
					{
						mainMenuForm.ex.WriteSensorDirection(sCurrentExcavator,mainMenuForm.ex.BucketSensorString,mainMenuForm.ex.SensorDirectionReverse);
					}
					else
					{
						mainMenuForm.ex.WriteSensorDirection(sCurrentExcavator,mainMenuForm.ex.BucketSensorString,mainMenuForm.ex.SensorDirectionNormal);
					}

					if(mainMenuForm.ex.ReadBoolBucketCalibrated(mainMenuForm.ex.GetCurrentExcavatorName))
					{
						mainMenuForm.ex.WriteBucketCalibration_BucketAngle(mainMenuForm.ex.ReadCurrentBucket(),-(mainMenuForm.ex.ReadBucketCalibration_BucketAngle(mainMenuForm.ex.ReadCurrentBucket())));
					}

					mainMenuForm.serialPortSupervisor.StopSensorCalibration();
					
					Form TroubleShoot_SensorDirectionSuccesfulForm = new SensorDirectionSuccesfulForm(mainMenuForm);
					// This confirmation form is given the success form as well as this form and
					// mainMenuForm.
					TroubleShoot_TellThingsHaveBeenChosenForm4 = new TellThingsHaveBeenChosenForm(this,TroubleShoot_SensorDirectionSuccesfulForm, mainMenuForm, mainMenuForm.allTextStrings.Sensor_BucketDirectionChosen, mainMenuForm.allTextStrings.TroubleShoot_Changed);
					TroubleShoot_TellThingsHaveBeenChosenForm4.Visible=true;
					TroubleShoot_TellThingsHaveBeenChosenForm4.Activate();
					
					// Same bounded wait as in BackButton_Pressed, so an in-flight redraw can
					// finish.
					TimerClass myTimer=new TimerClass();
					while (mainMenuForm.bNewSensorData_ActionsFinished==false)
					{ 
						if(myTimer.TimeElapsed()>10)
						{
							break;
						}
					}
					break;
			}
		}//-OK!
		/// <summary>
		/// Yes confirms the direction without changing any setting. It shows a confirmation form
		/// and advances the step. From bucket it unsubscribes and opens the success form.
		/// </summary>
		private void YesButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled=false;
			switch (sensorToCheckEnum)
			{
				case SensorToCheck.boom :

					Form TroubleShoot_TellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_BoomDirectionChosen, mainMenuForm.allTextStrings.Navigation_OK);
					TroubleShoot_TellThingsHaveBeenChosenForm.Visible=true;
					TroubleShoot_TellThingsHaveBeenChosenForm.Activate();

					// After boom the next step is articboom only on machines that have one;
					// otherwise it is arm.
					if (bExcavatorHasArticBoom)
					{
						bFinishedDrawing=false;
						sensorToCheckEnum=SensorToCheck.articboom;
						ButtonSettings();
						bFinishedDrawing=true;
					}
					else
					{
						bFinishedDrawing=false;
						sensorToCheckEnum=SensorToCheck.arm;
						ButtonSettings();
						bFinishedDrawing=true;
					}
					break;
				case SensorToCheck.articboom :
					Form TroubleShoot_TellThingsHaveBeenChosenForm2 = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_ArticBoomDirectionChosen, mainMenuForm.allTextStrings.Navigation_OK);
					TroubleShoot_TellThingsHaveBeenChosenForm2.Visible=true;
					TroubleShoot_TellThingsHaveBeenChosenForm2.Activate();
					
					bFinishedDrawing=false;
					sensorToCheckEnum=SensorToCheck.arm;
					ButtonSettings();
					bFinishedDrawing=true;
					break;
				case SensorToCheck.arm :
					Form TroubleShoot_TellThingsHaveBeenChosenForm3 = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_ArmDirectionChosen, mainMenuForm.allTextStrings.Navigation_OK);
					TroubleShoot_TellThingsHaveBeenChosenForm3.Visible=true;
					TroubleShoot_TellThingsHaveBeenChosenForm3.Activate();

					bFinishedDrawing=false;
					sensorToCheckEnum=SensorToCheck.bucket;
					ButtonSettings();
					bFinishedDrawing=true;
					break;
				case SensorToCheck.bucket :
				   Form TroubleShoot_TellThingsHaveBeenChosenForm4;

					if (mainMenuForm!=null) {mainMenuForm.serialPortSupervisor.NewSensorData-=new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);}

					Form TroubleShoot_SensorDirectionSuccesfulForm = new SensorDirectionSuccesfulForm(mainMenuForm);
					TroubleShoot_TellThingsHaveBeenChosenForm4 = new TellThingsHaveBeenChosenForm(this,TroubleShoot_SensorDirectionSuccesfulForm, mainMenuForm, mainMenuForm.allTextStrings.Sensor_BucketDirectionChosen, mainMenuForm.allTextStrings.Navigation_OK);
					TroubleShoot_TellThingsHaveBeenChosenForm4.Visible=true;
					TroubleShoot_TellThingsHaveBeenChosenForm4.Activate();
					
					
					// Waits for the current sensor handler to finish, or for TimeElapsed() to
					// exceed 10.
					TimerClass myTimer=new TimerClass();
					while (mainMenuForm.bNewSensorData_ActionsFinished==false)
					{ 
						if(myTimer.TimeElapsed()>10)
						{
							break;
						}
					}
					break;
			}

		}//-OK!

		/// <summary>
		/// Fills the ground from the first ground point to the right and bottom screen edges. Only
		/// element 0 and the Y of element 1 are read; for example, (100,300) and (400,320) on a
		/// 640×480 screen give (100,300), (640,320), (640,480), (100,480).
		/// </summary>
		private void DrawGroundUnderMachine(Point[] DrawPoints)
		{
			Point[] SendToSub=new Point[4];

			SendToSub[0]=DrawPoints[0];
			SendToSub[1]=new Point(mainMenuForm.ComputerScreenResolution.Width, DrawPoints[1].Y);
			SendToSub[2]=new Point(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
			SendToSub[3]=new Point(DrawPoints[0].X, mainMenuForm.ComputerScreenResolution.Height);

			Graphics_ZalriViaForm.FillPolygon(GroundBrush, SendToSub);
		}
		/// <summary>
		/// Rotates the ground outline by pitch around the belt pivot, then builds a five-point
		/// polygon that reaches the right and bottom screen edges. The outline needs at least two
		/// points.
		/// </summary>
		internal Point[] ReturnUpdatedMachineGroundArrays()
		{
			UpdateExcavatorArrays.UpdateAngles(				fMachineGroundOriginalAngles,				fPitchAngle,				ref fMachineGroundCurrentAngles); //--Calculating currentAngles for Sensor Values

			UpdateExcavatorArrays.UpdateFigures(				fMachineGroundCurrentAngles,				fLengthOriginalMachineGroundPointsToStartPoint,				pBeltRotationPoint,				ref pRotatedMachineGroundPointsUnderBelt); //--Calculating currentCoordinats for Sensor Values

			pRotatedMachineGroundPoints[0]=pRotatedMachineGroundPointsUnderBelt[0];
			pRotatedMachineGroundPoints[1]=pRotatedMachineGroundPointsUnderBelt[1];

			// If the second ground point is already past the right edge it is repeated; otherwise
			// a point at the right edge with the same Y is added.
			if (pRotatedMachineGroundPointsUnderBelt[1].X > mainMenuForm.ComputerScreenResolution.Width)
			{
				pRotatedMachineGroundPoints[2]=pRotatedMachineGroundPoints[1];
			}
			else
			{
				pRotatedMachineGroundPoints[2]=new Point(mainMenuForm.ComputerScreenResolution.Width, pRotatedMachineGroundPointsUnderBelt[1].Y);
			}
			pRotatedMachineGroundPoints[3]=new Point(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
			pRotatedMachineGroundPoints[4]=new Point(pRotatedMachineGroundPointsUnderBelt[0].X, mainMenuForm.ComputerScreenResolution.Height);

			return pRotatedMachineGroundPoints;
		}
		/// <summary>
		/// Rotates the arm outline by fArmAngle around the pArmRotationPoint that EquateExcavator
		/// set this frame, so the result follows the current joint position.
		/// </summary>
		internal Point[] ReturnUpdatedArmArrays()
		{
			UpdateExcavatorArrays.UpdateAngles(				fArmOriginalAngles,				fArmAngle,				ref fArmCurrentAngles); //--Calculating currentAngles for Sensor Values
			
			UpdateExcavatorArrays.UpdateFigures(				fArmCurrentAngles,				fLengthOriginalArmPointsToArmRotationPoint,				pArmRotationPoint,				ref pRotatedArmPoints); //--Calculating currentCoordinats for Sensor Values
			return pRotatedArmPoints;
		}
		/// <summary>
		/// Used only in the articulated boom branch of DrawScreen, where the articulated boom
		/// outline arrays have been allocated.
		/// </summary>
		internal Point[] ReturnUpdatedArticBoomArrays()
		{
			UpdateExcavatorArrays.UpdateAngles(				fArticBoomOriginalAngles,				fArticBoomAngle,				ref fArticBoomCurrentAngles); //--Calculating currentAngles for Sensor Values
			
			UpdateExcavatorArrays.UpdateFigures(				fArticBoomCurrentAngles,				fLengthOriginalArticBoomPointsToArticBoomRotationPoint,				pArticBoomRotationPoint,				ref pRotatedArticBoomPoints); //--Calculating currentCoordinats for Sensor Values
			return pRotatedArticBoomPoints;
		}
		/// <summary>
		/// The bucket turns by fBucketAngle around the projected bucket bolt.
		/// </summary>
		internal Point[] ReturnUpdatedBucketArrays()
		{
			UpdateExcavatorArrays.UpdateAngles(				fBucketOriginalAngles,				fBucketAngle,				ref fBucketCurrentAngles); //--Calculating currentAngles for Sensor Values
			
			UpdateExcavatorArrays.UpdateFigures(				fBucketCurrentAngles,				fLengthOriginalBucketPointsToBucketRotationPoint,				pBucketRotationPoint,				ref pRotatedBucketPoints); //--Calculating currentCoordinats for Sensor Values
			return pRotatedBucketPoints;
		}
		/// <summary>
		/// The boom turns by fBoomAngle around the projected boom bolt, which itself moves with
		/// pitch.
		/// </summary>
		internal Point[] ReturnUpdatedBoomArrays()
		{
			UpdateExcavatorArrays.UpdateAngles(				fBoomOriginalAngles,				fBoomAngle,				ref fBoomCurrentAngles); //--Calculating currentAngles for Sensor Values
			
			UpdateExcavatorArrays.UpdateFigures(				fBoomCurrentAngles,				fLengthOriginalBoomPointsToBoomRotationPoint,				pBoomRotationPoint,				ref pRotatedBoomPoints); //--Calculating currentCoordinats for Sensor Values
			return pRotatedBoomPoints;
		}
		/// <summary>
		/// The slew wheel, belt and body rotate by pitch around the same belt pivot as the ground,
		/// so the undercarriage tilts as one piece.
		/// </summary>
		internal Point[] ReturnUpdatedSlewWheelArrays()
		{
			UpdateExcavatorArrays.UpdateAngles(				fSlewWheelOriginalAngles,				fPitchAngle,				ref fSlewWheelCurrentAngles); //--Calculating currentAngles for Sensor Values
			
			UpdateExcavatorArrays.UpdateFigures(				fSlewWheelCurrentAngles,				fLengthOriginalSlewWheelPointsToStartPoint,				pBeltRotationPoint,				ref pRotatedSlewWheelPoints); //--Calculating currentCoordinats for Sensor Values
			return pRotatedSlewWheelPoints;
		
		}
		/// <summary>
		/// Jagged version of the same update, filling each belt polygon from its own angle and
		/// length arrays.
		/// </summary>
		internal Point[][] ReturnUpdatedBeltArrays()
		{
			UpdateExcavatorArrays.UpdateAngles(				fBeltOriginalAngles,				fPitchAngle,				ref fBeltCurrentAngles); //--Calculating currentAngles for Sensor Values
			
			UpdateExcavatorArrays.UpdateFigures(				fBeltCurrentAngles,				fLengthOriginalBeltPointsToStartPoint,				pBeltRotationPoint,				ref pRotatedBeltPoints); //--Calculating currentCoordinats for Sensor Values
			return pRotatedBeltPoints;
		}
		internal Point[] ReturnUpdatedBodyArrays()
		{
			UpdateExcavatorArrays.UpdateAngles(				fBodyOriginalAngles,				fPitchAngle,				ref fBodyCurrentAngles); //--Calculating currentAngles for Sensor Values
			
			UpdateExcavatorArrays.UpdateFigures(				fBodyCurrentAngles,				fLengthOriginalBodyPointsToStartPoint,				pBeltRotationPoint,				ref pRotatedBodyPoints); //--Calculating currentCoordinats for Sensor Values
			return pRotatedBodyPoints;
		}


		#endregion
	}
}
