using ZalriVia.DrawingClasses.GPS_Classes;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Mathematics;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System;
using System.Linq;

namespace ZalriVia
{
    /// <summary>
    /// As the name says, these are the cameravariables.
    /// This camera can be moved around the excavator, with moving mouse on ECV while left mouse button is held down
    /// The excavator can be raised and onwards with the mouse wheel.
    /// </summary>
    public class CameraVariablesClass
    {
        #region variables
        MainMenuForm mainMenuForm;
        // Vectors to look at and to set camera (set camera are derived, only look at vector is set)
        public static float fScalingFactorTopView = 5f;
        public float fLengtLookAtWithoutY = 0f;
        /// <summary>
        /// Bool to show text
        /// </summary>
        public bool ShowText = false;
        float meterEqualsPixelsMapView = 0f;
        /// <summary>
        /// Main viewport of the excavator and bucketview
        /// </summary>
        public Viewport MyViewPort;
        /// <summary>
        /// This is the main(threed screen) view matrix needed in direct3d
        /// </summary>
        public Matrix ViewMatrix;
        /// <summary>
        /// This is the main(threed screen) projection matrix needed in direct3d
        /// </summary>
        public Matrix ProjectionMatrix;
        /// <summary>
        /// Angle of the excavator camera on your display
        /// </summary>
        public float fCameraAngle;
        /// <summary>
        /// These are the static zoom step multipliers: 1.1 zooms in by 10%, and 0.9 zooms out by
        /// 10%.
        /// </summary>
        public static float fScalingFactorUp = 1.1f;
        public static float fScalingFactorDown = 0.9f;
        float distanceTopView;
        /// <summary>
        /// The vector of look at vector
        /// </summary>
        public Vector3 vLookAtVector;
        /// <summary>
        /// Height of the viewport)
        /// </summary>
        int iDrawingAreaHeight;
        /// <summary>
        /// Width of the viewport
        /// </summary>
        int iDrawingAreaWidth;
        float fThreedDirection = 0f;
        public float fTopViewRotation = 0f;

        public float CameraOrientationMapView
        {
            get
            {
                // This turns the top-view rotation into a map orientation, offset by a quarter
                // turn. For example, a rotation of 0 gives π/2, and a rotation of π/2 gives 0.
                return -fTopViewRotation + (float)Math.PI * 1 / 2;
            }
        }
        public float MeterEqualsPixelsMapView
        {
            get
            {
                return meterEqualsPixelsMapView;
            }
            set { meterEqualsPixelsMapView = value; }
        }
        public float DistanceTopView
        {
            get
            {
                return distanceTopView;
            }
            set
            {
                // Setting the distance also sets the map scale. A closer camera (smaller distance)
                // gives more pixels per meter, and the +5 keeps the scale at 5 or more as long as
                // the distance does not exceed MaxDistance.
                distanceTopView = value;
                //Set MeterEqualsPixelsMapView to set distance
                MeterEqualsPixelsMapView = ((CompassAndCameraDirectionClass.MaxDistance - value) * MainMenuForm.ScreenAdjustMentFactor) / 2 + 5;
            }
        }
        /// <summary>
        /// Light vector
        /// </summary>
        public static Vector3 vLightDirection = new Vector3(50, -100, 50);
        /// <summary>
        /// Set position of camera
        /// </summary>
        public Vector3 cameraPosPlussNintyDeegreToLookAt = new Vector3(0, 0, 0);
        /// <summary>
        /// Initial Vector for set vCameraPos
        /// </summary>
        public Vector3 vCameraPos = new Vector3(110, 15, 40);
        /// <summary>
        /// Initial position of the target
        /// </summary>
        public Vector3 vCameraTarget = new Vector3(80, 0, 60);
        public static float InitialDifferenceScaleFactor = 1f;
        public Vector3 vCameraOrientation = new Vector3(0, 1, 0);
        public readonly Vector3 originalLookAt = new Vector3(0, 25, -40);
        /// <summary>
        /// Gamma value, if we want different light intensities (migf not be used)
        /// </summary>
        public static float InitialGammaValue = 1;
        float arrowWidth = 0.1f;
        public Vector3 vToAddTopView = new Vector3(0, 0, 0);
        public Vector3 vToAddThreeD = new Vector3(0, 0, 0);
        public bool isTopView;
        #endregion

        #region Constructor
        public CameraVariablesClass(MainMenuForm mainMenuFormIncoming, bool showBucketView)
        {
            mainMenuForm = mainMenuFormIncoming;
            iDrawingAreaWidth = mainMenuForm.ComputerScreenResolution.Width;
            iDrawingAreaHeight = mainMenuForm.ComputerScreenResolution.Height;
            // SetCameraVariables runs first. DistanceTopView is then set through its property, so
            // the map scale is derived from the stored distance.
            SetCameraVariables(showBucketView);
            DistanceTopView = mainMenuForm.ex.ReadDistanceTopView3D(mainMenuForm.ex.GetCurrentExcavatorName);
            fTopViewRotation = mainMenuForm.ex.ReadTopViewRotation(mainMenuForm.ex.GetCurrentExcavatorName);
        }
        #endregion

        #region Set camera variables for wayPoint
        /// <summary>
        /// The camera is initially set in this function
        /// Aslo read from Excavator.sdf
        /// </summary>
        /// <param name="showBucketView">Should bucketView be shown. If yes. make viewport higher</param>
        /// 
        void SetCameraVariablesWayPoint(bool showBucketView)
        {
            isTopView = true;
            DistanceTopView = mainMenuForm.ex.ReadDistanceTopView3D(mainMenuForm.ex.GetCurrentExcavatorName);
            vCameraTarget = new Vector3(0.0f, 0.0f, 0.0f);
            vLookAtVector = new Vector3(0, 10, -10);
            SetLengthLookAt();
            vCameraPos = Vector3.Add(vCameraTarget, vLookAtVector);
            ViewMatrix = Matrix.LookAtLH(vCameraPos, vCameraTarget, vCameraOrientation);
            fCameraAngle = (float)Math.Round(Math.Atan2((vCameraTarget.X - vCameraPos.X), (vCameraTarget.Z - vCameraPos.Z)), 3);
            MyViewPort = new Viewport();

            if (showBucketView)
            {
                // With the bucket view shown, the viewport is 2/5 taller than the drawing area.
                // For example, 600 becomes 600 + 240 = 840.
                MyViewPort.Height = iDrawingAreaHeight + (int)Math.Round(2 * iDrawingAreaHeight / 5.0, 0);
            }
            else
            {
                MyViewPort.Height = iDrawingAreaHeight;
            }
            MyViewPort.Width = iDrawingAreaWidth;
            MyViewPort.X = 0;
            MyViewPort.Y = 0;
            // Min and max Z
            MyViewPort.MinZ = 0.0f;
            MyViewPort.MaxZ = 1.0f;
            // The aspect ratio comes from the viewport, so a projection built before the height
            // changes keeps the old ratio. Geometry closer than 1 or farther than 100 units is
            // clipped.
            ProjectionMatrix = Matrix.PerspectiveFovLH((float)Math.PI / 4,
            MyViewPort.Width / (float)MyViewPort.Height, 1.0f, 100.0f);
            vCameraOrientation = new Vector3(0, 1.0f, 0);
            // The look-at vector is normalized only after the camera position has been computed
            // from it. It is used only to aim the light, and Y is forced negative so the light
            // points downward.
            vLookAtVector.Normalize();
            vLightDirection = new Vector3(vLookAtVector.X, -(float)Math.Abs((vLookAtVector.Z + vLookAtVector.X) * 7.0f), vLookAtVector.Z);
            vLightDirection.Normalize();
        }

        void SetLengthLookAt()
        {
            fLengtLookAtWithoutY = (float)Math.Sqrt(vLookAtVector.X * vLookAtVector.X + vLookAtVector.Z * vLookAtVector.Z);
        }
        #endregion

        #region Set camera variables
        /// <summary>
        /// This is used to set camera variables as lookAt and cameraangle. And also the angle it should be rotated
        /// </summary>
        /// <param name="showBucketView"></param>
        void SetCameraVariables(bool showBucketView)
        {
            vCameraOrientation = new Vector3(0, 1.0f, 0);
            if (mainMenuForm.SelectedMode != TorlaLin.Enums.GNSSMode.Excavator2D)
            {
                // In Excavator2D mode the look-at vector is zero, so the camera position equals
                // the target.
                vLookAtVector = mainMenuForm.ex.ReadLookAtVector(mainMenuForm.ex.GetCurrentExcavatorName);
            }
            else
            {
                vLookAtVector = new Vector3(0, 0, 0);
            }
            SetLengthLookAt();
            // The camera sits at the target plus the look-at offset. It is derived and never set
            // on its own.
            vCameraPos = Vector3.Add(vCameraTarget, vLookAtVector);
            cameraPosPlussNintyDeegreToLookAt = Vector3.Add(vCameraPos, MathLibrary.ChangeDirectionOfVectorNintyDeegres(vLookAtVector));
            ViewMatrix = Matrix.LookAtLH(vCameraPos, vCameraTarget, vCameraOrientation);
            // This is the compass heading from camera to target, rounded to 3 decimals. It is
            // measured with atan2(dx, dz), so 0 means looking along +Z.
            fCameraAngle = (float)Math.Round(Math.Atan2((vCameraTarget.X - vCameraPos.X), (vCameraTarget.Z - vCameraPos.Z)), 3);
            MyViewPort = new Viewport();

            if (showBucketView)
            {
                MyViewPort.Height = iDrawingAreaHeight + (int)Math.Round(2 * iDrawingAreaHeight / 5.0, 0);
            }
            else
            {
                MyViewPort.Height = iDrawingAreaHeight;
            }

            MyViewPort.Width = iDrawingAreaWidth;
            MyViewPort.X = 0;
            MyViewPort.Y = 0;
            // Min and max Z
            MyViewPort.MinZ = 0.0f;
            MyViewPort.MaxZ = 1.0f;
            ProjectionMatrix = Matrix.PerspectiveFovLH((float)Math.PI / 4,
            MyViewPort.Width / (float)MyViewPort.Height, 1.0f, 100.0f);
        }
        #endregion

        #region Vector3 LookAt On angle around excavator
        /// <summary>
        /// Used to change the camera angle around the excavator
        /// </summary>
        /// <param name="fDirection">Angle around the excavator</param>
        public void SetLookAtVector3D(float fDirection)
        {
            fThreedDirection = fDirection;
            // The horizontal length is measured before X and Z are overwritten, so orbiting keeps
            // the same distance and the Y component stays unchanged. Both ends of the cycle only
            // take effect on the next SetCameraVectors call.
            SetLengthLookAt();
            vLookAtVector.X = fLengtLookAtWithoutY * (float)Math.Sin(fDirection);
            vLookAtVector.Z = fLengtLookAtWithoutY * (float)Math.Cos(fDirection);
        }
        #endregion

        #region Changing arrowwidth according to zoom
        /// <summary>
        /// This function is used to change arrowwidth while using zoom on ECV
        /// </summary>
        public float ArrowWidth
        {
            get
            {
                return arrowWidth;
            }
            set
            {
                arrowWidth = value;
            }
        }
        #endregion

        #region Camera Vectors
        /// <summary>
        /// This function adjust depending of the bucketview is on or off (or height has changed. A lot of things can change the height of the viewport)
        /// </summary>
        public void SetCameraVectors(Vector3 vCameraTargetIncoming)
        {
            isTopView = false;
            vCameraOrientation = new Vector3(0, 1.0f, 0);
            // The pan offset is added to the incoming target, so a user pan stays in place as the
            // machine moves.
            vCameraTarget = Vector3.Add(vCameraTargetIncoming, vToAddThreeD);
            vCameraPos = Vector3.Add(vCameraTarget, vLookAtVector);
            ViewMatrix = Matrix.LookAtLH(vCameraPos, vCameraTarget, vCameraOrientation);
            fCameraAngle = (float)Math.Round(Math.Atan2((vCameraTarget.X - vCameraPos.X), (vCameraTarget.Z - vCameraPos.Z)), 3);
        }

        public void SetCameraVectorsTopView(Vector3 vCameraTargetIncoming)
        {
            isTopView = true;
            vCameraTarget = Vector3.Add(vCameraTargetIncoming, vToAddTopView);

            // In the top view the camera looks straight down, so the up vector cannot be +Y.
            // Instead it is +Z rotated by the top-view rotation, and this turns the map.
            vCameraOrientation = new Vector3(0, 0, 1);
            vCameraOrientation.TransformCoordinate(Matrix.RotationY(fTopViewRotation));

            // The height above the target equals DistanceTopView, the same value that drives
            // MeterEqualsPixelsMapView.
            vCameraPos = Vector3.Add(vCameraTarget, new Vector3(0, DistanceTopView, 0));
            ViewMatrix = Matrix.LookAtLH(vCameraPos, vCameraTarget, vCameraOrientation);
            fCameraAngle = (float)Math.Round(Math.Atan2((vCameraTarget.X - vCameraPos.X), (vCameraTarget.Z - vCameraPos.Z)), 3);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Dispose vars
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        public void MoveTopView(float fScreenDirection, float fPercentageOfScreen)
        {
            // The pan step is a percentage of the camera distance, so the map moves by the same
            // screen fraction at any zoom. The screen direction is corrected by the top-view
            // rotation.
            vToAddTopView.X = vToAddTopView.X - DistanceTopView * (float)Math.Sin((fScreenDirection - fTopViewRotation)) * fPercentageOfScreen / 100;
            vToAddTopView.Z = vToAddTopView.Z + DistanceTopView * (float)Math.Cos((fScreenDirection - fTopViewRotation)) * fPercentageOfScreen / 100;
        }

        public void MoveThreeD(float fScreenDirection, float fPercentageOfScreen)
        {
            // The pan step is scaled by the camera distance. The screen direction is rotated into
            // world axes by the camera's heading around the target.
            float fLengthOfVlook = vLookAtVector.Length();
            float rotation = (float)Math.Atan2(vLookAtVector.X, vLookAtVector.Z);
            float fUnitX = fLengthOfVlook * (float)Math.Sin(fScreenDirection);
            float fUnitZ = fLengthOfVlook * (float)Math.Cos(fScreenDirection);
            float fUnitTXRotated = -fUnitX * (float)Math.Cos(rotation) + fUnitZ * (float)Math.Sin(rotation);      //The x axel in the rotated system
            float fUnitTZRotated = fUnitX * (float)Math.Sin(rotation) + fUnitZ * (float)Math.Cos(rotation);      //The z axel in the rotated system

            vToAddThreeD.X = vToAddThreeD.X - fUnitTXRotated * fPercentageOfScreen / 100;                       //Yes - because it is the negative camera angle that should be used here.
            vToAddThreeD.Z = vToAddThreeD.Z - fUnitTZRotated * fPercentageOfScreen / 100;
        }

        public void SetHeightViewPort(bool showBucketView)
        {
            if (showBucketView)
            {
                // This uses the same 2/5 extra height as the setup methods. The projection matrix
                // is not rebuilt here.
                MyViewPort.Height = iDrawingAreaHeight + (int)Math.Round(2 * iDrawingAreaHeight / 5.0, 0);
            }
            else
            {
                MyViewPort.Height = iDrawingAreaHeight;
            }
        }
    }
}
