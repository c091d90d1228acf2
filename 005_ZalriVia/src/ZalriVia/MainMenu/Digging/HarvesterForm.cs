/*
 * Computes where a harvester's cutting end is from the GNSS antenna position, the machine's tilt
 * and several joint sensors, shows it on screen, and hands it to the main form as an NMEA GGA
 * sentence. Three sources feed shared fields in the background: a polled ADC port sets the angle
 * between the two bodies, an arm-length port sets the live arm length, and DataReceived on the
 * main form's machine port sets the boom direction and a cut count. Each NewSensorData event runs
 * EquateHarvester, which adds rotated joint offsets from the antenna out to the cutting end, then
 * builds the GGA sentence, queues a log write after a new cut and redraws the selected page. The
 * constructor must run AddControlsAndCreateObjects first, because it reads every length and offset
 * and starts the ports. DisposeAndClose stops the loops, unhooks the handlers and releases the
 * ports.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;
using Microsoft.WindowsMobile.DirectX;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using System.Drawing;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.Settings;
using System.Globalization;
using ZalriVia.DrawingClasses;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MathFunctions;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using ZalriVia.Sensor.SerialPortIO;
using System.ComponentModel;
using IxraVo.Vector;
using IxraVo.Transformation_Classes;

namespace ZalriVia.MainMenu.Digging
{
    /// <summary>
    /// Fields here are written by pool threads, by the serial DataReceived thread and by the sensor
    /// event, and are read in the draw handler. Only the fields guarded by the lock objects below
    /// are read and written under a lock.
    /// </summary>
    class HarvesterForm : ZalriViaForm
    {
        #region Variables

        private IContainer components;
        private PictureBoxButton MainMenuButton;
        private PictureBoxButton logButton;
        private PictureBoxButton settingsButton;
        private PictureBoxButton upButton;
        private PictureBoxButton downButton;
        /// <summary>
        /// The pen draws the top-view polyline and the brush draws its joint squares.
        /// DisposeAndClose disposes both.
        /// </summary>
        private Pen excavatorPen = new Pen( ColorDP.ExcavatorColor, 5f );
        private SolidBrush pointBrush = new SolidBrush( ColorDP.ZalriViaWhite );

        /// <summary>
        /// GetNewAngles rebuilds this every cycle. It is a struct held in a field, so its property
        /// setters change the field in place rather than a copy.
        /// </summary>
        private HarvesterAngleStruct harvesterAngleStruct = new HarvesterAngleStruct( );
        /// <summary>
        /// Running sum of joint offsets, relative to the antenna. Set_dBucketPosition reads its X
        /// as east, Y as height and Z as north.
        /// </summary>
        private Vector3 posChainSawEndInBodyCoordinates = new Vector3( 0f, 0f, 0f );
        /// <summary>
        /// Map position of the cutting end: X north, Y east, Z height, taken from the running sum
        /// plus the filtered antenna position.
        /// </summary>
        private dVector3 chainSawBucketPostionGPSNorthXEastYHeightZ = new dVector3( );
        /// <summary>
        /// Latitude in X and longitude in Y from GetLatLongFromXY. Z is copied from the height of
        /// the map position.
        /// </summary>
        private dVector3 chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ = new dVector3( );


        /// <summary>
        /// False while a draw cycle runs. serialPortSupervisor_NewSensorData drops events that
        /// arrive in that time, and DisposeAndClose waits on this flag before disposing controls.
        /// </summary>
        private bool finishedDrawing = true;

        Vector3 help = new Vector3( 0f, 0f, 0f );

        object lockFromArmSensor = new object();
        /// <summary>
        /// Raw text from the arm-length port. It accumulates across reads until ReadValueOK parses
        /// a value from it or rejects it.
        /// </summary>
        string fromArmSensor = string.Empty;
        /// <summary>
        /// Page shown by the draw handler. It starts on the summary page, and the up and down
        /// buttons step through the pages in a fixed cycle.
        /// </summary>
        WhatToDraw whatToDraw = WhatToDraw.mostImportantInfo;


        /// <summary>
        /// The *_ConstantStartPoint fields are joint offsets in the body frame, read from the
        /// settings once. EquateHarvester copies and rotates them every cycle and never writes them
        /// back; only ReadValueOK replaces the cutter-head offset.
        /// </summary>
        Vector3 posBodyTurnRotatingBetweenTwoBodies_ConstantStartPoint_GPS;
        Vector3 posRotatingCentreBetweenTwoBodies2_ConstantStartPoint_GPS;

        Vector3 posRotatingBoomPlatform_ConstantStartPoint_GPS;
        Vector3 posRotationCentreBoom_ConstantStartPoint_GPS;
        Vector3 posBoomBolt_ConstantStartPoint_GPS;
        Vector3 posArmBolt_ConstantStartPoint;
        Vector3 posCutterheadBolt_ConstantStartPoint;
        Vector3 posChainSaw_ConstantStartPoint;

        /// <summary>
        /// Name used as the key for every settings lookup in AddControlsAndCreateObjects.
        /// </summary>
        string currentHarvester;

        /// <summary>
        /// Stored offsets that GetHutPitchAngle and GetHutRollAngle subtract from the angles
        /// computed from the accelerometer.
        /// </summary>
        float hutPitchOffset;
        float hutRollOffset;

        /// <summary>
        /// lockADC guards distanceMeterValue between the ADC loop and the draw handler. The initial
        /// value stays until the first reply is parsed.
        /// </summary>
        object lockADC = new object();
        string adcstring = string.Empty;
        ushort distanceMeterValue = 32598;

        /// <summary>
        /// Buffer for text from the machine port. It fills across DataReceived events until a CR LF
        /// pair arrives.
        /// </summary>
        string s = string.Empty;

        /// <summary>
        /// Last complete text from the machine port. The hardware page shows it, and it is logged
        /// when parsing fails.
        /// </summary>
        string toDraw = string.Empty;

        Rectangle statusRectangle;

        /// <summary>
        /// Guards ggaSendt. SendLog also takes this lock, as the outer one, before lockAllInfo.
        /// </summary>
        object lockGGA = new object( );
        /// <summary>
        /// Label;value; pairs added during EquateHarvester. When collectAllInfo is set it is
        /// snapshotted into toSendAllInfo each cycle; otherwise the info pages read it and the draw
        /// handler clears it.
        /// </summary>
        StringBuilder allInfo = new StringBuilder( );
        string ggaSendt = string.Empty;
        /// <summary>
        /// Camera used only to turn body-frame positions into screen points for the top view. It is
        /// set to the origin with a fixed scale in AddControlsAndCreateObjects.
        /// </summary>
        CameraVariablesClass cam;
        /// <summary>
        /// Guards the swap of allInfo into toSendAllInfo against SendLog reading it on a pool
        /// thread.
        /// </summary>
        object lockAllInfo = new object( );
        Vector3 posBodyTurnRotatingBetweenTwoBodies = new Vector3( 0f, 0f, 0f );
        Vector3 posRotatingCentreBetweenTwoBodies2 = new Vector3( 0f, 0f, 0f );
        /// <summary>
        /// Screen points of the top-view polyline. EquateHarvester clears it and AddRotatedJoint
        /// refills it each cycle.
        /// </summary>
        List<Point> pointsToDraw = new List<Point>( );
        /// <summary>
        /// Pairs from the most recent finished cycle, written to the debug log by SendLog.
        /// </summary>
        string toSendAllInfo = string.Empty;

        /// <summary>
        /// Screen point of the antenna, which is the body-frame origin. It is computed once because
        /// the camera does not move.
        /// </summary>
        Point antennaPointTopView = new Point( );
        /// <summary>
        /// Arm length from the settings. The live arm length is this value plus the sensor reading
        /// minus armLengthCalibrated.
        /// </summary>
        float fArmLengthIn;
        /// <summary>
        /// sylinderLengthStraight, sylinderADCStraight, sylinderLengthDiff and sylinderAdcDiff
        /// define a straight line from an ADC reading to a cylinder length through the forward and
        /// sideways calibration points.
        /// </summary>
        float sylinderLengthStraight;
        float sylinderADCStraight;
        float sylinderLengthDiff;
        /// <summary>
        /// Angle read from the settings. Its cosine and sine split fArmLengthIn into
        /// lengthArmStraightWhileCal and lengthArmStraightSideWhileCal, and GetNewAngles subtracts
        /// it when correcting the arm angle.
        /// </summary>
        float differenceArmAnglecal;
        float fArmLengthDiff;
        ushort adc0Distance;
        ushort adcAngleSideways;
        float fNumberOfDegCalDistMeter;
        /// <summary>
        /// Sideways ADC reading minus forward ADC reading, used as the divisor in the
        /// cylinder-length interpolation. If the two readings are equal the quotient is infinite or
        /// NaN, and a NaN angle is then replaced by 0.
        /// </summary>
        float sylinderAdcDiff;
        /// <summary>
        /// Angle from the law of cosines for the two fixed sides and the straight cylinder length.
        /// The live angle between the bodies is this minus the same angle at the current cylinder
        /// length.
        /// </summary>
        float sylinderAngleWhenStraight;
        /// <summary>
        /// The two fixed sides of the triangle whose third side is the cylinder.
        /// </summary>
        float lengthFromCenterToBoltForwardWagon;
        float lengthFromCenterToSylinderBoltBackWagon;

        /// <summary>
        /// Arm-sensor reading at calibration time. It is subtracted so that a live reading equal to
        /// it gives back fArmLengthIn.
        /// </summary>
        float armLengthCalibrated;
        float lengthArmStraightSideWhileCal;
        float lengthArmStraightWhileCal;
        #endregion

        /// <summary>
        /// Live arm length from ReadValueOK, shown on the hardware page.
        /// </summary>
        float fArmLength;
        /// <summary>
        /// Live cylinder length from the ADC loop, shown on the hardware page.
        /// </summary>
        float sylinderLength;
        /// <summary>
        /// Set by DisposeAndClose. Both background read loops test it on every pass and exit once
        /// it is true.
        /// </summary>
        bool leaveWindow = false;
        float fArmCurrentDiff;
        /// <summary>
        /// Draw cycles since the last machine-port data. It is capped at 50 and reset on each
        /// DataReceived, and a value above 40 turns the background orange.
        /// </summary>
        int numberSinceJohnWarning = 0;

        /// <summary>
        /// The cut count from the machine port and the last count seen. A change sets justCut, and
        /// the draw handler then queues one SendLog.
        /// </summary>
        int numberOfCutsJohnDeere = 0, previousNumberOfCutsJohnDeere = 0;
        /// <summary>
        /// johnDeereLogged makes sure only the first complete machine sentence is written to the
        /// exception log.
        /// </summary>
        bool justCut = false, johnDeereLogged = false;
        /// <summary>
        /// Draw cycles since the last machine-port data. Above 50 the port's input buffer is
        /// discarded and this counter starts again from 0.
        /// </summary>
        int numberSinceJohn = 0;
        SerialPort serialportADC;
        SerialPort serialPortNewArmSensor;
        /// <summary>
        /// Starts as the main form's log setting. When set, every cycle's intermediate positions
        /// are snapshotted into toSendAllInfo.
        /// </summary>
        bool collectAllInfo = false;
        /// <summary>
        /// True only while one of the three paged info screens is shown; both button handlers set
        /// it that way. It makes EquateHarvester add pairs and the draw handler clear them each
        /// cycle.
        /// </summary>
        bool showInfo = false;
        /// <summary>
        /// Radians. Written by the ADC loop and read by GetNewAngles as the turn from the antenna
        /// platform to the hut platform.
        /// </summary>
        float fAngleBetweenBodies;
        /// <summary>
        /// Boom direction relative to the hut, in radians, negated from the degrees sent on the
        /// machine port.
        /// </summary>
        float fAngleBoomJohnDeere;

        long Id;
        /// <summary>
        /// When true, GetNewAngles uses a heading of 0 instead of the GPS direction.
        /// </summary>
        bool direction0 = false;
        /// <summary>
        /// Standard designer disposal. Ports, pen and brush are released in DisposeAndClose, not
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout only. Controls are created afterwards in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HarvesterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "HarvesterForm";
            this.Text = "HarvesterForm";
            this.ResumeLayout(false);

        }
        #region Constructor
        /// <summary>
        /// The order matters: mainMenuForm must be set before currentHarvester is read from it, and
        /// both before AddControlsAndCreateObjects uses them. collectAllInfo is read last, so
        /// sensor events that arrive during setup run with it false.
        /// </summary>
        internal HarvesterForm( MainMenuForm mainMenuFormIncoming )
        {
            mainMenuForm = mainMenuFormIncoming;
            currentHarvester = mainMenuForm.ex.GetCurrentExcavatorName;
            InitializeComponent( );
            
            AddControlsAndCreateObjects( );
            collectAllInfo = mainMenuForm.LogAllHarvesterData;
        }
        #endregion

        #region AddControlsAndCreateObjects
        /// <summary>
        /// Reads every geometry and calibration value for the current harvester, starts the three
        /// serial sources, creates the buttons and subscribes to NewSensorData. The fields below
        /// must be set before EquateHarvester first runs.
        /// </summary>
        internal override void AddControlsAndCreateObjects( )
        {
            cam = new CameraVariablesClass( mainMenuForm, false );
            // 24 metres-to-pixels before screen adjustment. Changing it rescales the whole top
            // view.
            cam.MeterEqualsPixelsMapView = SizeAndLocationClass.AdjustToScreenSize( 24f );
            cam.SetCameraVectors( new Vector3( 0f, 0f, 0f ) );

            Map_Functions_Class.ConvertToPointsOnScreen( new Vector3( 0f, 0f, 0f ), ref antennaPointTopView, cam );
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings( this );

            // Refreshes the GPS transformation before any map position is computed in this form.
            mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract( );

            ButtonSettings( );

            // Green frame for the status pages, scaled to the screen width.
            statusRectangle = SizeAndLocationClass.AdjustToScreenSize( new Rectangle( 40, 40, 560, 355 ), SizeAndLocationClass.AdjustMentType.Width );

            hutPitchOffset = mainMenuForm.ex.ReadHarvesterBucketSensorPitch( mainMenuForm.ex.GetCurrentExcavatorName );
            hutRollOffset = mainMenuForm.ex.ReadHarvesterBucketSensorRoll( mainMenuForm.ex.GetCurrentExcavatorName );

            posRotatingCentreBetweenTwoBodies2_ConstantStartPoint_GPS = new Vector3( 0f, 0f, 228e-3f );
            // First joint offset, measured from the antenna. Its Z takes away the hinge's Z, so
            // the unrotated sum of the two equals the stored pitch value: a setting of 1.5 gives Z
            // = 1.272, and adding 0.228 back gives 1.5.
            posBodyTurnRotatingBetweenTwoBodies_ConstantStartPoint_GPS = new Vector3( -mainMenuForm.ex.ReadRollLengthMainAntenna( currentHarvester ), -mainMenuForm.ex.ReadHeightMainAntenna( currentHarvester ), mainMenuForm.ex.ReadPitchMainAntenna( currentHarvester ) - posRotatingCentreBetweenTwoBodies2_ConstantStartPoint_GPS.Z );
            // Offsets use X sideways, Y up and Z forward in the body frame, matching the axis
            // mapping in Set_dBucketPosition.
            posRotatingBoomPlatform_ConstantStartPoint_GPS = new Vector3( mainMenuForm.ex.ReadControl_X( currentHarvester ), mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length( currentHarvester ), mainMenuForm.ex.ReadCtrlLength( currentHarvester ) );
            posRotationCentreBoom_ConstantStartPoint_GPS = new Vector3( 0f, mainMenuForm.ex.ReadLinkLength( currentHarvester ), mainMenuForm.ex.ReadBoomOff_XLength( currentHarvester ) );
            posBoomBolt_ConstantStartPoint_GPS = new Vector3( 0f, mainMenuForm.ex.ReadBoomOff_ZLength( currentHarvester ), mainMenuForm.ex.ReadBoomOff_YLength( currentHarvester ) );
            posArmBolt_ConstantStartPoint = new Vector3( 0f, 0f, mainMenuForm.ex.ReadBoomLength( currentHarvester, false, mainMenuForm ) );

            adc0Distance = mainMenuForm.ex.ReadHarvesterForwardAdc( currentHarvester );
            adcAngleSideways = mainMenuForm.ex.ReadHarvesterSidewaysAdc( currentHarvester );
            // Used as the divisor in the cylinder interpolation. For example, forward 1000 and
            // sideways 3000 give 2000.
            sylinderAdcDiff = (float)mainMenuForm.ex.ReadHarvesterSidewaysAdc( currentHarvester) - mainMenuForm.ex.ReadHarvesterForwardAdc( currentHarvester );
            sylinderLengthStraight = mainMenuForm.ex.ReadHarvesterSylinderLengthStraightForward( currentHarvester );
            lengthFromCenterToBoltForwardWagon = mainMenuForm.ex.ReadHarvesterLengthCenterToBoltForwardWagon(currentHarvester );
            lengthFromCenterToSylinderBoltBackWagon = mainMenuForm.ex.ReadHarvesterLengthCenterToBoltBackWagon( currentHarvester );
            // The straight-position angle between the two fixed sides. RunReadSensorADC subtracts
            // the live angle from it, so the angle between the bodies is 0 when the cylinder has
            // its straight length.
            sylinderAngleWhenStraight = UsefulMathMethods.GetAngleFromCosinusSentence( lengthFromCenterToBoltForwardWagon, lengthFromCenterToSylinderBoltBackWagon, sylinderLengthStraight );
            sylinderLengthDiff = mainMenuForm.ex.ReadHarvesterSylinderLengthToTheSide( currentHarvester ) - sylinderLengthStraight;

            sylinderADCStraight = mainMenuForm.ex.ReadHarvesterForwardAdc( currentHarvester );

            fNumberOfDegCalDistMeter = mainMenuForm.ex.ReadHarvesterAngleWrittenAdc( currentHarvester );

            fArmLengthIn = mainMenuForm.ex.ReadArmLength( currentHarvester, false );
            differenceArmAnglecal = mainMenuForm.ex.ReadHarvesterAngleArmOut( currentHarvester );
            armLengthCalibrated = mainMenuForm.ex.ReadHarvesterArmLengthWhenCalibrating( mainMenuForm.ex.GetCurrentExcavatorName );
            
            // Difference between the arm length measured outward and the arm length from the
            // settings.
            fArmLengthDiff = mainMenuForm.ex.ReadHarvesterLengthArmOut( currentHarvester ) - fArmLengthIn;

            // Default cutter-head offset, pointing down the body Y axis by the arm length.
            // ReadValueOK replaces it once the arm sensor reports.
            posCutterheadBolt_ConstantStartPoint = new Vector3( 0f, -fArmLengthIn, 0f );
            // Last offset in the chain, taken from the front length of the bucket that is
            // currently selected.
            posChainSaw_ConstantStartPoint = new Vector3( 0f, -mainMenuForm.ex.ReadBuFrontLength( mainMenuForm.ex.ReadCurrentBucket( ) ), 0f );
            // The ADC and arm-sensor setups each queue a pool-thread loop that runs until
            // leaveWindow is set.
            SetUpSerialPortJohnDeere( mainMenuForm.ex.ReadHarvesterComPortSettingsJohnDeere( currentHarvester ) );
            SetUpSerialPortADC( mainMenuForm.ex.ReadHarvesterComPortSettingsADC( currentHarvester ) );
            SetUpSerialPortNewArmSensor( mainMenuForm.ex.ReadHarvesterComPortSettingsNewArmSensor( currentHarvester ) );

            settingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage( this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom( this,4, 1 ), CalriLio.PNGImageNamed.preferences( ), mainMenuForm.allTextStrings.Navigation_Settings );
            settingsButton.Pressed += new EventHandler( settingsButton_Pressed );


            // From here on, every sensor event runs the full compute-and-draw cycle on this form.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler( serialPortSupervisor_NewSensorData );
            // Splits the arm length at the calibration angle. For example, length 3 and angle 0.2
            // rad give 2.94 along the arm and 0.596 to the side, and atan(0.596 / 2.94) gives back
            // 0.2.
            lengthArmStraightWhileCal = fArmLengthIn * (float)Math.Cos( differenceArmAnglecal );
            lengthArmStraightSideWhileCal = fArmLengthIn * (float)Math.Sin( differenceArmAnglecal );
            upButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton( mainMenuForm, this );
            upButton.Pressed += new EventHandler( upButton_Pressed );
            downButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton( mainMenuForm, this );
            downButton.Pressed += new EventHandler( downButton_Pressed ); 
        }
        #endregion

        #region downButton_Pressed
        /// <summary>
        /// Steps forward through the pages: summary, GGA, hardware, position, info 1, info 2, info
        /// 3, top view, then back to the summary. showInfo becomes true only when the new page is
        /// one of the three info pages.
        /// </summary>
        void downButton_Pressed( object sender, EventArgs e )
        {
            showInfo = false;
            switch ( whatToDraw ) 
            {
                case WhatToDraw.mostImportantInfo:
                    whatToDraw = WhatToDraw.GGAInfo;
                    break;
                case WhatToDraw.GGAInfo:
                    whatToDraw = WhatToDraw.IncomingDataHardware;
                    break;
                case WhatToDraw.IncomingDataHardware:
                    whatToDraw = WhatToDraw.PositionInfo;
                    break;
                case WhatToDraw.PositionInfo:
                    showInfo = true;
                    whatToDraw = WhatToDraw.FirstPartOfOther;
                    break;
                case WhatToDraw.SecondPartOfOther:
                    showInfo = true;
                    whatToDraw = WhatToDraw.ThirdPartOfOther;
                    break;
                case WhatToDraw.ThirdPartOfOther:
                    whatToDraw = WhatToDraw.TopView;
                    break;
                case WhatToDraw.TopView:
                    whatToDraw = WhatToDraw.mostImportantInfo;
                    break;
                case WhatToDraw.FirstPartOfOther:
                    showInfo = true;
                    whatToDraw = WhatToDraw.SecondPartOfOther;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region upButton_Pressed
        /// <summary>
        /// Steps through the same cycle as downButton_Pressed in reverse. It sets showInfo again
        /// for the page it lands on.
        /// </summary>
        void upButton_Pressed( object sender, EventArgs e )
        {
            showInfo = false;
            switch ( whatToDraw )
            {
                case WhatToDraw.mostImportantInfo:
                    whatToDraw = WhatToDraw.TopView;
                    break;
                case WhatToDraw.PositionInfo:
                    whatToDraw = WhatToDraw.IncomingDataHardware;
                    break;
                case WhatToDraw.GGAInfo:
                    whatToDraw = WhatToDraw.mostImportantInfo;
                    break;
                case WhatToDraw.IncomingDataHardware:
                    whatToDraw = WhatToDraw.GGAInfo;
                    break;
                case WhatToDraw.SecondPartOfOther:
                    showInfo = true;
                    whatToDraw = WhatToDraw.FirstPartOfOther;
                    break;
                case WhatToDraw.ThirdPartOfOther:
                    showInfo = true;
                    whatToDraw = WhatToDraw.SecondPartOfOther;
                    break;
                case WhatToDraw.TopView:
                    showInfo = true;
                    whatToDraw = WhatToDraw.ThirdPartOfOther;
                    break;
                case WhatToDraw.FirstPartOfOther:
                    whatToDraw = WhatToDraw.PositionInfo;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region TakeOutUnecesaryVal
        private ushort[] TakeOutUnecesaryVal( ushort[] adcAngleDist )
        {
            return adcAngleDist;
        }
        #endregion

        #region settingsButton_Pressed
        /// <summary>
        /// Opens the settings form and then closes this one. The close stops the read loops and
        /// releases the ports before the settings are edited.
        /// </summary>
        void settingsButton_Pressed( object sender, EventArgs e )
        {
            new HarvesterSettingsForm( mainMenuForm ){Visible=true}.Activate( );
            DisposeAndClose( );
        }
        #endregion

        #region SetUpSerialPortOpCenter

        /// <summary>
        /// Uses the main form's shared port rather than the passed settings. Stale input is
        /// discarded so the first buffered sentence starts clean. Any failure is swallowed, and the
        /// form then runs without boom direction or cut data.
        /// </summary>
        private void SetUpSerialPortJohnDeere( SerialPortSettings serialPortSettings )
        {
            try
            {
                mainMenuForm.serialportJohnDeere.DataReceived += new SerialDataReceivedEventHandler( serialportJohnDeere_DataReceived );
                mainMenuForm.serialportJohnDeere.DiscardInBuffer( );
            }
            catch
            {

            }
        }
        #endregion

        #region SetUpSerialPortADC
        /// <summary>
        /// Configures and tries to open the ADC port. A failed open is swallowed, and the loop is
        /// queued anyway; it then sleeps 50 ms per pass while the port is closed.
        /// </summary>
        private void SetUpSerialPortADC(SerialPortSettings serialPortSettings)
        {
            serialportADC = new SerialPort( );
            serialportADC.BaudRate = serialPortSettings.iBaudRate;
            serialportADC.DataBits = serialPortSettings.iDataBits;
            serialportADC.Parity = serialPortSettings.parity;
            serialportADC.PortName = serialPortSettings.sComPortName;
            serialportADC.StopBits = serialPortSettings.stopBits;
            try
            {
                if (!serialportADC.IsOpen)
                {
                  serialportADC.Open( );
                }
            }
            catch
            {

            }

            System.Threading.ThreadPool.QueueUserWorkItem( new System.Threading.WaitCallback( RunReadSensorADC ) );
        }

        /// <summary>
        /// Tries each system port that is not one of the two excluded names or the coordinator
        /// port. It opens the first one that succeeds at 9600 baud with no handshake, and a failed
        /// open moves on to the next port.
        /// </summary>
        private void SetUpSerialPortNewArmSensor( SerialPortSettings serialPortSettings )
        {
            string[] ports = SerialPort.GetPortNames( );
            for ( int i = 0; i < ports.Length; i++ )
            {
                if ( ports[i] != "COM1" && ports[i] != "COM2" && ports[i] != mainMenuForm.serialPortSupervisor.CoordinatorComport )
                {
                    serialPortNewArmSensor = new SerialPort( );
                    serialPortNewArmSensor.PortName = ports[i];
                    if ( !serialPortNewArmSensor.IsOpen )
                    {
                        serialPortNewArmSensor.BaudRate = 9600;
                        serialPortNewArmSensor.Handshake = Handshake.None;
                        try
                        {
                            serialPortNewArmSensor.Open( );
                        }
                        catch ( Exception ex )
                        {
                            string sHelp = ex.Message.ToString( );
                            continue;
                        }
                        break;

                    }
                }
            }
            // The loop is queued even if no port opened, and it then only sleeps until the window
            // closes.
            System.Threading.ThreadPool.QueueUserWorkItem( new System.Threading.WaitCallback( RunNewArmSensor ) ); 
        }



        /// <summary>
        /// Returns true and updates the arm length from the first non-empty field after the first R
        /// marker. For example, "R0350" becomes ";350", the field 350 gives 3.5, and with
        /// fArmLengthIn 4 and a calibration of 3.2 fArmLength is 4.3. Returns false when only empty
        /// fields follow, as for "R0" alone.
        /// </summary>
        bool ReadValueOK( string toCheck )
        {
            try
            {
                // "R0" is replaced before "R", so a leading zero after the marker is dropped. Text
                // before the first marker lands in field 0 and is skipped.
                string[] sValue = toCheck.Replace( "R0", ";" ).Replace( "R", ";" ).Split( ';' );

                for ( int i = 1; i < sValue.Length; i++ )
                {
                    if ( sValue[i] != string.Empty )
                    {
                        // Converts once before any field is written, so text that cannot be parsed
                        // throws before fArmLength or the offset change.
                        Convert.ToSingle( sValue[i] );
                        fArmLength = fArmLengthIn + (Convert.ToSingle( sValue[i] ) / 100f) - armLengthCalibrated;

                        // The next EquateHarvester picks up the new length through this offset.
                        posCutterheadBolt_ConstantStartPoint = new Vector3( 0f, -fArmLength, 0f );
                        
                        return true;
                    }
                }
            }
            catch ( Exception )
            {
                // Only the raw text is logged, so the failing sentence can be read from the
                // exception log. The method then returns false, and the buffered text is dropped
                // so later readings can be parsed.
                Exception ex = new Exception( toCheck );
                UseFulIOMethods.WriteExceptionLogToDisk( ex, mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId );
                fromArmSensor = string.Empty;
            }

            return false;
        }
        /// <summary>
        /// Polls every 100 ms until leaveWindow is set. Data is read only when more than two bytes
        /// are waiting, and any error on a pass is ignored.
        /// </summary>
        private void RunNewArmSensor( object obj )
        {
            while ( !leaveWindow )
            {
                try
                {
                if ( serialPortNewArmSensor != null && serialPortNewArmSensor.IsOpen && serialPortNewArmSensor.BytesToRead > 2 )
                {
                    fromArmSensor += serialPortNewArmSensor.ReadExisting( );
                    // The buffer is cleared after a parse, or by ReadValueOK when a field fails. A partial reading stays
                    // and is completed by the next ReadExisting.
                    if ( ReadValueOK( fromArmSensor ) )
                        fromArmSensor = string.Empty;

                }
                }
                catch
                {
                }
                System.Threading.Thread.Sleep( 100 );
            }
        }




        /// <summary>
        /// Each pass sends the request, collects the reply, parses the reading, and turns it into a
        /// cylinder length and an angle between the bodies. The loop ends when leaveWindow is set.
        /// An exception skips the rest of the pass, including its sleep.
        /// </summary>
        private void RunReadSensorADC(object obj)
        {
            while ( serialportADC != null && !leaveWindow )
            {
                try
                {

                    if (serialportADC.IsOpen)
                    {
                      
                        string returnVal = string.Empty;
                        int iNumberOfTrues = 0;

                        serialportADC.WriteLine( ":0400050001.." );

                        returnVal = string.Empty;
                        iNumberOfTrues = 0;

                        // Waits for CR LF for at most 20 reads spaced 10 ms apart, about 200 ms. A
                        // late reply can therefore arrive in pieces or be left in the buffer.
                        while ( iNumberOfTrues < 20 && !UsefulStringMethods.Contains( returnVal, "\r\n" ) )
                        {
                            returnVal += serialportADC.ReadExisting( );
                            iNumberOfTrues++;
                            System.Threading.Thread.Sleep( 10 );
                        }

                        


                        lock ( lockADC )
                        {
                            
                            if ( returnVal == string.Empty )
                                distanceMeterValue = 0;
                            else
                            {
                                // Four hex digits starting at index 5. For example, "0FA0" gives
                                // 4000. A reply shorter than 9 characters throws, and the catch
                                // below skips the pass.
                                distanceMeterValue = Convert.ToUInt16( returnVal.Substring( 5, 4 ), 16 );
                            }
                        }


                        // Linear interpolation between the two calibration points. For example,
                        // straight 1.0 at ADC 1000 and sideways 1.2 at ADC 3000 give 1.0 + 0.2 ×
                        // 1000 / 2000 = 1.1 for a reading of 2000.
                        sylinderLength = sylinderLengthStraight + sylinderLengthDiff * ( distanceMeterValue - sylinderADCStraight ) / sylinderAdcDiff;

                        // NaN appears when the three lengths cannot form a triangle, and 0 is used
                        // instead so that the rotation matrices stay finite.
                        fAngleBetweenBodies = sylinderAngleWhenStraight - UsefulMathMethods.GetAngleFromCosinusSentence( lengthFromCenterToBoltForwardWagon, lengthFromCenterToSylinderBoltBackWagon, sylinderLength );
                        if ( float.IsNaN( fAngleBetweenBodies ) )
                            fAngleBetweenBodies = 0f;

                        System.Threading.Thread.Sleep( 50 );
                    }
                    else
                    {
                        System.Threading.Thread.Sleep( 50 );
                    }
                }
                catch
                {

                }

            }

        }
        #endregion

        #region serialportJohnDeere_DataReceived
        /// <summary>
        /// Runs on the serial port's event thread. Any data resets both staleness counters.
        /// Everything buffered up to a CR LF is parsed as one comma-separated sentence, and the
        /// buffer is cleared whether or not parsing succeeds.
        /// </summary>
        void serialportJohnDeere_DataReceived( object sender, SerialDataReceivedEventArgs e )
        {
            numberSinceJohn = 0;
            numberSinceJohnWarning = 0;
            s += mainMenuForm.serialportJohnDeere.ReadExisting( );
            if ( UsefulStringMethods.Contains( s, "\r\n" ) )
            {
                try
                {
                    toDraw = s;
                    if ( !johnDeereLogged )
                    {
                        johnDeereLogged = true;
                        Exception ex = new Exception( toDraw );
                        UseFulIOMethods.WriteExceptionLogToDisk( ex, mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId );
                    }
                    
                    string[] test = s.Split( new char[] { ',' } );
                    // Field 2 holds degrees after "S=" and the spaces are removed. It is negated
                    // and converted to radians, so "S= 90" gives about -1.5708.
                    fAngleBoomJohnDeere = -0.017453292f * Convert.ToSingle( test[2].Replace( "S=", string.Empty ).Replace( " ", string.Empty ), CultureInfo.InvariantCulture );
                    if ( test.Length > 5 )
                    {
                        // Field 5 holds the cut count after "F=". A count that differs from the
                        // previous one marks a new cut once.
                        numberOfCutsJohnDeere = Convert.ToInt32( test[5].Replace( "F=", string.Empty ).Replace( " ", string.Empty ) );

                        if (numberOfCutsJohnDeere != previousNumberOfCutsJohnDeere)
                        {
                            previousNumberOfCutsJohnDeere = numberOfCutsJohnDeere;
                            justCut = true;
                        }
                    }
                }
                catch
                {
                    // The failing sentence is logged, and the values from the last good sentence
                    // stay in use.
                    Exception ex = new Exception( toDraw );
                    UseFulIOMethods.WriteExceptionLogToDisk( ex, mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId );
                }
                s = string.Empty;
            }
        }
        #endregion

        #region serialPortSupervisor_NewSensorData
        /// <summary>
        /// One full cycle per accepted sensor event: staleness bookkeeping, position calculation,
        /// GGA build, optional log queueing, then drawing the selected page.
        /// </summary>
        void serialPortSupervisor_NewSensorData( object sender, EventArgs e )
        {
            if ( finishedDrawing )
            {
                finishedDrawing = false;
                numberSinceJohn++;

                numberSinceJohnWarning++;
                // Capped so the counter cannot overflow. The orange warning stays on until the
                // machine port sends data again.
                if ( numberSinceJohnWarning > 50 )
                    numberSinceJohnWarning = 50;

                // After 51 events without machine data, the port's input is discarded and the
                // count restarts. This repeats every 51 events while the port is silent.
                if ( numberSinceJohn > 50 )
                {

                    numberSinceJohn = 0;
                    try
                    {
                        mainMenuForm.serialportJohnDeere.DiscardInBuffer( );
                    }
                    catch
                    {
                    }
                }
                string timeToWrite = string.Empty;
                // Must run before the sentence is built, because the GGA fields use the latitude
                // and longitude it writes.
                EquateHarvester( );
                timeToWrite = mainMenuForm.gpsInformation.UTCtimeOfPosition;
                StringBuilder toSendFromHere = new StringBuilder( );

                toSendFromHere.Append( "$GPGGA," );
                toSendFromHere.Append( timeToWrite + "," );

                // ToString uses the current culture, so any decimal comma is swapped for a dot as
                // NMEA expects.
                toSendFromHere.Append( ConvertDeegres_Minutstec.deegreminutesdecimalggaformat_radlatitude( chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.X ).ToString( ).Replace( ",", "." ) + "," );
                toSendFromHere.Append( chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.X >= 0 ? "N," : "S," );
                toSendFromHere.Append( ConvertDeegres_Minutstec.deegreminutesdecimalggaformat_radlongitude( chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Y ).ToString( ).Replace( ",", "." ) + "," );
                toSendFromHere.Append( chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Y >= 0 ? "E," : "W," );
                // Writes the numeric value of the fix-quality enum. Only the position fields
                // describe the cutting end; the satellite, dilution, height and age fields come
                // from the antenna data.
                toSendFromHere.Append( (byte)mainMenuForm.gpsInformation.GetFixQuality + "," );

                toSendFromHere.Append( mainMenuForm.gpsInformation.NumberOfSatellites + "," );
                toSendFromHere.Append( mainMenuForm.gpsInformation.extractGPSInfoCOM1.HorizontalDilutionMultipliedByTen + "," );
                toSendFromHere.Append( mainMenuForm.gpsInformation.extractGPSInfoCOM1.dEllipsoidalHeight.ToString( "F5", CultureInfo.InvariantCulture ) + ",M," );
                toSendFromHere.Append( mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHeightAboveVGS84.ToString( "F5", CultureInfo.InvariantCulture ) + ",M," );
                toSendFromHere.Append( mainMenuForm.gpsInformation.TimeInSecondsSinceLastDGPSUpdate + "," );
                toSendFromHere.Append( mainMenuForm.gpsInformation.StationIdNumber );

                // Add checksum the old fashioned way
                byte bCheckSumOfSentenceStartingWithTheCharacterAfterDollarTillAfterAstrix = 0;
                string tempString = toSendFromHere.ToString( ).Remove( 0, 1 ); // Remove the '$'-character
                foreach ( char cTemp in tempString )
                {
                    // XOR of every character between '$' and '*'. For example, "AB" gives 0x41 ^
                    // 0x42 = 0x03, appended as "*03". Convert.ToByte throws on characters above
                    // 255.
                    bCheckSumOfSentenceStartingWithTheCharacterAfterDollarTillAfterAstrix ^= Convert.ToByte( cTemp );
                }

                toSendFromHere.Append( "*" + bCheckSumOfSentenceStartingWithTheCharacterAfterDollarTillAfterAstrix.ToString( "X2", System.Globalization.CultureInfo.InvariantCulture ) );

                
                // The main form's lock is taken before lockGGA. Other code here takes lockGGA
                // before lockAllInfo, so new code that takes several of these locks should keep
                // the same order.
                lock ( MainMenuForm.lockGGAJohnDeere )
                {
                    mainMenuForm.ggaToSendToJohnDeere = toSendFromHere.ToString( );
                    lock ( lockGGA )
                    {
                        ggaSendt = mainMenuForm.ggaToSendToJohnDeere;
                    }
                }

                // Consumed once per cut. The disk write runs on a pool thread so it does not hold
                // up drawing.
                if ( justCut )
                {
                    justCut = false;
                    System.Threading.ThreadPool.QueueUserWorkItem( new System.Threading.WaitCallback( SendLog ) );
                }

                Graphics_ZalriViaForm.Clear( Color.Black );
                mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture( Graphics_ZalriViaForm );

                mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame( Graphics_ZalriViaForm, statusRectangle, true );

                int Top = 0;
                // Clear fills the whole surface, covering the background picture and the frame.
                // Float RTK wins over the orange stale-data warning, which wins over red for any
                // other non-RTK fix. An RTK fix with fresh data keeps the picture.
                if ( mainMenuForm.gpsInformation.GetFixQuality == GPS_Classes.FixQuality.Float_RTK )
                    Graphics_ZalriViaForm.Clear( Color.Yellow );
                else if ( numberSinceJohnWarning > 40 )
                    Graphics_ZalriViaForm.Clear( Color.Orange );
                else if ( mainMenuForm.gpsInformation.GetFixQuality != GPS_Classes.FixQuality.RealTimeKineMatic )
                    Graphics_ZalriViaForm.Clear( Color.Red );

                switch ( whatToDraw ) 
                { 
                    case WhatToDraw.mostImportantInfo:
                     // Top is passed by ref, so each status line is drawn below the one before it.
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Cuts", numberOfCutsJohnDeere.ToString(),ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Angle boom", (fAngleBoomJohnDeere * ConstantsAndDefinitions.RadiansTodeegrees).ToString(), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
     
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Fix", mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Timestamp", timeToWrite, ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Log ID", Id.ToString(), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Bucket X", chainSawBucketPostionGPSNorthXEastYHeightZ.X.ToString(), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Bucket Y", chainSawBucketPostionGPSNorthXEastYHeightZ.Y.ToString(), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Bucket Z", chainSawBucketPostionGPSNorthXEastYHeightZ.Z.ToString(), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( mainMenuForm.allTextStrings.GPS_Longitude, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals( ConvertDeegres_Minutstec.deegreminutesdecimalggaformat_radlongitude( chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Y ).ToString( ), 5 ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( mainMenuForm.allTextStrings.GPS_Latitude, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals( ConvertDeegres_Minutstec.deegreminutesdecimalggaformat_radlatitude( chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.X ), 5 ).ToString( ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( mainMenuForm.allTextStrings.Projection_Ellipsoide + " " + mainMenuForm.allTextStrings.Digging_Height.ToLower( ), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals( chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Z.ToString( ), 2 ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                        break;
                    case WhatToDraw.GGAInfo:
                        lock ( MainMenuForm.lockGGAJohnDeere )
                        {
                            mainMenuForm.gmc.drawStringMet.DrawStatusLine( mainMenuForm.lastSentToJohnDeere, ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                        }
                     break;
                    case WhatToDraw.IncomingDataHardware:
                     mainMenuForm.gmc.drawStringMet. DrawStatusLine( toDraw, ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Angle boom", (fAngleBoomJohnDeere * ConstantsAndDefinitions.RadiansTodeegrees).ToString( ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Antall kutt", numberOfCutsJohnDeere.ToString( ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                        lock ( lockADC )
                        {
                            mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Lengde stikke", fArmLength.ToString( ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                            mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Lengde sylinder", sylinderLength.ToString( ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                        }
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Vinkel mellom maskin", (ConstantsAndDefinitions.RadiansTodeegrees * fAngleBetweenBodies).ToString( ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                     mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Vinkel stikke", (ConstantsAndDefinitions.RadiansTodeegrees * harvesterAngleStruct.ArmAngle).ToString( ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                        mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Rått stikke", fromArmSensor, ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                        break;
                    case WhatToDraw.PositionInfo:
                        mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Bucket X", chainSawBucketPostionGPSNorthXEastYHeightZ.X.ToString( ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                        mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Bucket Y", chainSawBucketPostionGPSNorthXEastYHeightZ.Y.ToString( ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                        mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Bucket Z", chainSawBucketPostionGPSNorthXEastYHeightZ.Z.ToString( ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                        mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Ant X", mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X.ToString( ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                        mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Ant Y", mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y.ToString( ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                        mainMenuForm.gmc.drawStringMet.DrawStatusLine( "Ant Z", mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z.ToString( ), ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                     
                     break;
                    case WhatToDraw.FirstPartOfOther:
                        // Replaces the literal four-character text backslash-r-backslash-n, not a
                        // CR LF pair. Entries alternate label and value, so each line draws
                        // entries i and i + 1.
                        string[] valToDraw = allInfo.ToString( ).Replace( "\\r\\n",";" ).Split( ';' );
                        if ( valToDraw.Length > 1 )
                        {
                            // This page shows entries 0 to 17 and is complete only with at least 18
                            // entries in the buffer. The second and third pages continue from 18 to 35 and 36
                            // to 47.
                            for ( int i = 0; i < (18) && i + 1 < valToDraw.Length; i += 2 )
                            {
                                mainMenuForm.gmc.drawStringMet.DrawStatusLine( valToDraw[i], valToDraw[i + 1], ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                            }
                        }
                        break;
                    case WhatToDraw.SecondPartOfOther:
                        string[] valToDrawSecond = allInfo.ToString( ).Replace( "\\r\\n", ";" ).Split( ';' );
                        if ( valToDrawSecond.Length > 1 )
                        {
                            for ( int i = (18); i < (36) && i + 1 < valToDrawSecond.Length; i += 2 )
                            {
                                mainMenuForm.gmc.drawStringMet.DrawStatusLine( valToDrawSecond[i], valToDrawSecond[i + 1], ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                            }
                        }
                        break;
                    case WhatToDraw.ThirdPartOfOther:
                        string[] valToDrawThird = allInfo.ToString( ).Replace( "\\r\\n", ";" ).Split( ';' );
                        if ( valToDrawThird.Length > 1 )
                        {
                            for ( int i = (36); i < (48) && i + 1 < valToDrawThird.Length; i += 2 )
                            {
                                mainMenuForm.gmc.drawStringMet.DrawStatusLine( valToDrawThird[i], valToDrawThird[i + 1], ref Top, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK );
                            }
                        }
                        break;
                    case WhatToDraw.TopView:
                        // Draws a segment between each pair of neighbouring points and a 6 by 6
                        // square at the start of each segment. With the 9 points AddRotatedJoint
                        // produces, that makes 8 segments, and the last point gets no square.
                        for ( int i = 0; i < pointsToDraw.Count - 1; i++ )
                        {
                            Graphics_ZalriViaForm.DrawLine( excavatorPen, pointsToDraw[i].X, pointsToDraw[i].Y, pointsToDraw[i + 1].X, pointsToDraw[i + 1].Y );
                            Graphics_ZalriViaForm.FillRectangle( pointBrush, new Rectangle( pointsToDraw[i].X - 3, pointsToDraw[i].Y - 3, 6, 6 ) );
                        }
                        break;
                    default:
                     break;

                 }
                // Clears the pairs so each info page shows only the next cycle's values. When
                // collectAllInfo is set, EquateHarvester has already swapped the builder out.
                if ( showInfo )
                    allInfo = new StringBuilder( );

                PictureBox_ZalriViaForm.Refresh( );
                // Set only after Refresh, so an exception before this point leaves the flag false
                // and later events are then dropped.
                finishedDrawing = true;
            }
        }

        /// <summary>
        /// Runs on a pool thread. It writes the current GGA sentence, the cut count, the boom
        /// direction in degrees and the last snapshot of pairs to the debug log. Any failure is
        /// swallowed.
        /// </summary>
        private void SendLog( object obj )
        {
            try
            {
                lock ( lockGGA )
                {
                    lock ( lockAllInfo )
                    {
                        UseFulIOMethods.WriteDebugLogToDisk( mainMenuForm.ggaToSendToJohnDeere + " Cuts: " + numberOfCutsJohnDeere.ToString() + "\r\nAngle boom JohnDeere " + ( fAngleBoomJohnDeere * ConstantsAndDefinitions.RadiansTodeegrees).ToString() + ";" +toSendAllInfo + "\r\n\r\n" );                        
                    }
                }
            }
            catch ( Exception )
            {
            }
        }
        #endregion

        #region GetNewAngles
        /// <summary>
        /// Fills the angle struct for one cycle. The directions add up along the chain: for
        /// example, heading 1.0, angle between bodies 0.2 and boom -0.5 give hut direction 1.2 and
        /// boom direction 0.7.
        /// </summary>
        private void GetNewAngles( )
        {
            harvesterAngleStruct.PitchAngleGNSSAntennaPlatForm = mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
            harvesterAngleStruct.RollAngleGNSSAntennaPlatForm = mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;
            if ( direction0 == true )
                harvesterAngleStruct.DirectionGNSSAntennaPlatform = 0;
            else
                harvesterAngleStruct.DirectionGNSSAntennaPlatform = mainMenuForm.gpsInformation.Direction;
            harvesterAngleStruct.DirectionChangeBetweenFirstAndSecondPlatform = fAngleBetweenBodies;
            harvesterAngleStruct.DirectionHutPlatform = harvesterAngleStruct.DirectionGNSSAntennaPlatform + harvesterAngleStruct.DirectionChangeBetweenFirstAndSecondPlatform;
            harvesterAngleStruct.PitchAngleHutPlatForm = GetHutPitchAngle( );
            harvesterAngleStruct.RollAngleHutPlatForm = GetHutRollAngle( );
            harvesterAngleStruct.BoomWithRotatorAngle = mainMenuForm.serialPortSupervisor.fArticBoomAngle_UpdatedFromGetArticBoomAngle;
            harvesterAngleStruct.DirectionChangeBoomAndHutPlatform = fAngleBoomJohnDeere;
            harvesterAngleStruct.DirectionBoom = harvesterAngleStruct.DirectionHutPlatform + harvesterAngleStruct.DirectionChangeBoomAndHutPlatform;

            // Splits the tilt between hut roll and the boom rotator angle by the boom's turn. At a
            // turn of 0 the result is the hut roll; at π/2 it is the rotator angle.
            harvesterAngleStruct.RollAngleBoomRotated = harvesterAngleStruct.RollAngleHutPlatForm * (float)Math.Cos( harvesterAngleStruct.DirectionChangeBoomAndHutPlatform ) + harvesterAngleStruct.BoomWithRotatorAngle * (float)Math.Sin( harvesterAngleStruct.DirectionChangeBoomAndHutPlatform );
            
            harvesterAngleStruct.BoomAngle = mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle;
            // With fArmCurrentDiff at 0, the atan gives back the calibration angle exactly (for
            // example atan(0.596 / 2.94) = 0.2), so the correction is 0 and the sensor angle is
            // used unchanged.
            harvesterAngleStruct.ArmAngle = mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle - ( differenceArmAnglecal - (float)Math.Atan( lengthArmStraightSideWhileCal / ( lengthArmStraightWhileCal + fArmCurrentDiff ) ) );
            if ( float.IsNaN( harvesterAngleStruct.ArmAngle ) )
                harvesterAngleStruct.ArmAngle = 0f;
            // Both zero, so the chain-saw offset is turned only by the boom direction.
            harvesterAngleStruct.ChainSawPitchAngle = 0f;
            harvesterAngleStruct.ChainSawRollAngle = 0f;
        }


        private float GetHutPitchAngle()
        {
            // The pitch is the arcsine of the accelerometer reading divided by the sensitivity,
            // negated and corrected by the stored offset. A reading of half the sensitivity gives
            // -0.524 rad before the offset. A ratio beyond ±1 is limited to ±1.
            return (-(float)Math.Asin(Math.Max(-1f, Math.Min(1f, mainMenuForm.serialPortSupervisor.GetAccX(5) / SerialPortSupervisor.fSensorSensitivity)))) - hutPitchOffset;
        }

        /// <summary>
        /// Same form as GetHutPitchAngle, but built from the Y acceleration and hutRollOffset.
        /// </summary>
        private float GetHutRollAngle()
        {
            return (-(float)Math.Asin(Math.Max(-1f, Math.Min(1f, mainMenuForm.serialPortSupervisor.GetAccY(5) / SerialPortSupervisor.fSensorSensitivity)))) - hutRollOffset;
        }
        #endregion

        #region EquateHarvester
        /// <summary>
        /// Sums the joint offsets from the antenna to the cutting end. Each offset is copied,
        /// rotated about X by its own angle, then rotated by its direction and roll, and added.
        /// Each joint uses only its own angles, not the sum of the earlier ones. Afterwards it
        /// converts the sum to map and geographic positions and, when logging, snapshots the pairs.
        /// </summary>
        internal void EquateHarvester( )
        {
            // Cleared first because AddRotatedJoint adds the two starting points only while the
            // list is empty.
            pointsToDraw.Clear( );
            GetNewAngles( );

            if ( collectAllInfo )
            {
                allInfo.Append( "Long X ;" + mainMenuForm.gpsInformation.dLongitude.ToString( "F10" ) + ";" );
                allInfo.Append( "Lat X ;" + mainMenuForm.gpsInformation.dLatitude.ToString( "F10" ) + ";" );
                allInfo.Append( "Ant Height ;" + mainMenuForm.gpsInformation.HeightAboveWGS84.ToString( "F10" ) + ";" );
                allInfo.Append( "Ant X ;" + mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X.ToString( "F3" ) + ";" );
                allInfo.Append( "Ant Y ;" + mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y.ToString( "F3" ) + ";" );
                allInfo.Append( "Ant Z ;" + mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z.ToString( "F3" ) + ";" );
            }
            // The first offset starts the sum directly rather than going through AddRotatedJoint,
            // so no top-view point is added for it. It uses the antenna platform's angles, while
            // the hinge and boom platform that follow use the hut's.
            posBodyTurnRotatingBetweenTwoBodies = posBodyTurnRotatingBetweenTwoBodies_ConstantStartPoint_GPS; 
            posBodyTurnRotatingBetweenTwoBodies.TransformCoordinate( Matrix.RotationX( -harvesterAngleStruct.PitchAngleGNSSAntennaPlatForm ) );
            posBodyTurnRotatingBetweenTwoBodies.TransformCoordinate( Matrix.RotationYawPitchRoll( harvesterAngleStruct.DirectionGNSSAntennaPlatform, 0, -harvesterAngleStruct.RollAngleGNSSAntennaPlatForm ) );
            posChainSawEndInBodyCoordinates = posBodyTurnRotatingBetweenTwoBodies;

            if ( collectAllInfo )
            {

                allInfo.Append( "RotCentre turn X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F3" ) + ";" );
                allInfo.Append( "RotCentre turn Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F3" ) + ";" );
                allInfo.Append( "RotCentre turn Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F3" ) + ";" );
                allInfo.Append( "Pitch ;" + (-harvesterAngleStruct.PitchAngleGNSSAntennaPlatForm * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
                allInfo.Append( "Roll ;" + (-harvesterAngleStruct.RollAngleGNSSAntennaPlatForm * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
                allInfo.Append( "Direction ;" + (-harvesterAngleStruct.DirectionGNSSAntennaPlatform * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
            }

            // Shares the builder with logging, so when both flags are set each position is added
            // twice, at different precision.
            if ( showInfo )
            {
                allInfo.Append( "RotCentre turn X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F3" ) + ";" );
                allInfo.Append( "RotCentre turn Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F3" ) + ";" );
                allInfo.Append( "RotCentre turn Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F3" ) + ";" );
            }
            posRotatingCentreBetweenTwoBodies2 = posRotatingCentreBetweenTwoBodies2_ConstantStartPoint_GPS;
            posRotatingCentreBetweenTwoBodies2.TransformCoordinate( Matrix.RotationX( -harvesterAngleStruct.PitchAngleHutPlatForm ) );
            posRotatingCentreBetweenTwoBodies2.TransformCoordinate( Matrix.RotationYawPitchRoll( harvesterAngleStruct.DirectionHutPlatform, 0, -harvesterAngleStruct.RollAngleHutPlatForm ) );
            AddRotatedJoint( ref posChainSawEndInBodyCoordinates, posRotatingCentreBetweenTwoBodies2 );
            if ( collectAllInfo )
            {
                allInfo.Append( "RotCentre X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F3" ) + ";" );
                allInfo.Append( "RotCentre Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F3" ) + ";" );
                allInfo.Append( "RotCentre Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F3" ) + ";" );
                allInfo.Append( "Pitch ;" + (-harvesterAngleStruct.PitchAngleGNSSAntennaPlatForm * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
                allInfo.Append( "Roll ;" + (-harvesterAngleStruct.RollAngleGNSSAntennaPlatForm * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
                allInfo.Append( "Direction ;" + (-harvesterAngleStruct.DirectionGNSSAntennaPlatform * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
            }

            if ( showInfo )
            {
                allInfo.Append( "RotCentre X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F3" ) + ";" );
                allInfo.Append( "RotCentre Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F3" ) + ";" );
                allInfo.Append( "RotCentre Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F3" ) + ";" );
            }
            Vector3 posRotatingBoomPlatform = posRotatingBoomPlatform_ConstantStartPoint_GPS;
            posRotatingBoomPlatform.TransformCoordinate( Matrix.RotationX( -harvesterAngleStruct.PitchAngleHutPlatForm ) );
            posRotatingBoomPlatform.TransformCoordinate( Matrix.RotationYawPitchRoll( harvesterAngleStruct.DirectionHutPlatform, 0, -harvesterAngleStruct.RollAngleHutPlatForm ) );
            AddRotatedJoint( ref posChainSawEndInBodyCoordinates, posRotatingBoomPlatform );
            if ( collectAllInfo )
            {
                allInfo.Append( "RotBoomPlatCentre X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F3" ) + ";" );
                allInfo.Append( "RotBoomPlatCentre Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F3" ) + ";" );
                allInfo.Append( "RotBoomPlatCentre Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F3" ) + ";" );
                allInfo.Append( "Pitch ;" + (-harvesterAngleStruct.PitchAngleHutPlatForm * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
                allInfo.Append( "Roll ;" + (-harvesterAngleStruct.RollAngleHutPlatForm * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
                allInfo.Append( "Direction ;" + (-harvesterAngleStruct.DirectionHutPlatform * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
            }
            if ( showInfo )
            {
                allInfo.Append( "RotBoomPlatCentre X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F3" ) + ";" );
                allInfo.Append( "RotBoomPlatCentre Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F3" ) + ";" );
                allInfo.Append( "RotBoomPlatCentre Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F3" ) + ";" );
            }
            Vector3 posRotationCentreBoom = posRotationCentreBoom_ConstantStartPoint_GPS;
            // Turned about X by the boom rotator angle, but yawed and rolled with the hut
            // platform's direction and roll.
            posRotationCentreBoom.TransformCoordinate( Matrix.RotationX( -harvesterAngleStruct.BoomWithRotatorAngle ) );
            posRotationCentreBoom.TransformCoordinate( Matrix.RotationYawPitchRoll( harvesterAngleStruct.DirectionHutPlatform, 0, -harvesterAngleStruct.RollAngleHutPlatForm ) );
            AddRotatedJoint( ref posChainSawEndInBodyCoordinates, posRotationCentreBoom );
            if ( collectAllInfo )
            {
                allInfo.Append( "RotBoomCentre X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F3" ) + ";" );
                allInfo.Append( "RotBoomCentre Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F3" ) + ";" );
                allInfo.Append( "RotBoomCentre Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F3" ) + ";" );
                allInfo.Append( "Boom rot angle ;" + (-harvesterAngleStruct.BoomWithRotatorAngle * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
                allInfo.Append( "Roll ;" + (-harvesterAngleStruct.RollAngleHutPlatForm * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
                allInfo.Append( "Direction ;" + (-harvesterAngleStruct.DirectionHutPlatform * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
            }
            if ( showInfo )
            {
                allInfo.Append( "RotBoomCentre X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F3" ) + ";" );
                allInfo.Append( "RotBoomCentre Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F3" ) + ";" );
                allInfo.Append( "RotBoomCentre Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F3" ) + ";" );
            }
            Vector3 posBoomBolt = posBoomBolt_ConstantStartPoint_GPS;
            posBoomBolt.TransformCoordinate( Matrix.RotationX( -harvesterAngleStruct.BoomWithRotatorAngle ) );
            // From here on the boom's direction and roll are used, so the turn from the machine
            // port affects only the remaining joints.
            posBoomBolt.TransformCoordinate( Matrix.RotationYawPitchRoll( harvesterAngleStruct.DirectionBoom, 0, -harvesterAngleStruct.RollAngleBoomRotated ) );
            AddRotatedJoint( ref posChainSawEndInBodyCoordinates, posBoomBolt );
            if ( collectAllInfo )
            {
                allInfo.Append( "BoomBolt X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F3" ) + ";" );
                allInfo.Append( "BoomBolt Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F3" ) + ";" );
                allInfo.Append( "BoomBolt Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F3" ) + ";" );
                allInfo.Append( "Boom rot angle ;" + (-harvesterAngleStruct.BoomWithRotatorAngle * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
                allInfo.Append( "Roll ;" + (-harvesterAngleStruct.RollAngleBoomRotated * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
                allInfo.Append( "Direction ;" + (-harvesterAngleStruct.DirectionBoom * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F3" ) + ";" );
            }
            if ( showInfo )
            {
                allInfo.Append( "BoomBolt X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F3" ) + ";" );
                allInfo.Append( "BoomBolt Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F3" ) + ";" );
                allInfo.Append( "BoomBolt Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F3" ) + ";" );
            }
            Vector3 posArmBolt = posArmBolt_ConstantStartPoint;
            posArmBolt.TransformCoordinate( Matrix.RotationX( -harvesterAngleStruct.BoomAngle ) );
            posArmBolt.TransformCoordinate( Matrix.RotationYawPitchRoll( harvesterAngleStruct.DirectionBoom, 0, -harvesterAngleStruct.RollAngleBoomRotated ) );
            AddRotatedJoint( ref posChainSawEndInBodyCoordinates, posArmBolt );
            if ( collectAllInfo )
            {
                allInfo.Append( "ArmBolt X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F1" ) + ";" );
                allInfo.Append( "ArmBolt Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F1" ) + ";" );
                allInfo.Append( "ArmBolt Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F1" ) + ";" );
                allInfo.Append( "Boom angle ;" + (-harvesterAngleStruct.BoomAngle * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F1" ) + ";" );
                allInfo.Append( "Roll ;" + (-harvesterAngleStruct.RollAngleBoomRotated * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F1" ) + ";" );
                allInfo.Append( "Direction ;" + (-harvesterAngleStruct.DirectionBoom * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F1" ) + ";" );
            }
            if ( showInfo )
            {
                allInfo.Append( "ArmBolt X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F3" ) + ";" );
                allInfo.Append( "ArmBolt Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F3" ) + ";" );
                allInfo.Append( "ArmBolt Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F3" ) + ";" );
            }
            Vector3 posCutterheadBolt = posCutterheadBolt_ConstantStartPoint;
            posCutterheadBolt.TransformCoordinate( Matrix.RotationX( -harvesterAngleStruct.ArmAngle ) );
            posCutterheadBolt.TransformCoordinate( Matrix.RotationYawPitchRoll( harvesterAngleStruct.DirectionBoom, 0, -harvesterAngleStruct.RollAngleBoomRotated ) );
            AddRotatedJoint( ref posChainSawEndInBodyCoordinates, posCutterheadBolt );
            if ( collectAllInfo )
            {
                allInfo.Append( "CutterHeadBolt X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F1" ) + ";" );
                allInfo.Append( "CutterHeadBolt Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F1" ) + ";" );
                allInfo.Append( "CutterHeadBolt Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F1" ) + ";" );
                allInfo.Append( "Arm angle ;" + (-harvesterAngleStruct.ArmAngle * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F1" ) + ";" );
            }
            if ( showInfo )
            {
                allInfo.Append( "CutterHeadBolt X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F3" ) + ";" );
                allInfo.Append( "CutterHeadBolt Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F3" ) + ";" );
                allInfo.Append( "CutterHeadBolt Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F3" ) + ";" );
            }
            Vector3 posChainSaw = posChainSaw_ConstantStartPoint;
            posChainSaw.TransformCoordinate( Matrix.RotationX( -harvesterAngleStruct.ChainSawPitchAngle ) );
            posChainSaw.TransformCoordinate( Matrix.RotationYawPitchRoll( harvesterAngleStruct.DirectionBoom, 0, -harvesterAngleStruct.ChainSawRollAngle ) );
            AddRotatedJoint( ref posChainSawEndInBodyCoordinates, posChainSaw );
            if ( collectAllInfo )
            {
                allInfo.Append( "ChainSawEnd X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F1" ) + ";" );
                allInfo.Append( "ChainSawEnd Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F1" ) + ";" );
                allInfo.Append( "ChainSawEnd Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F1" ) + ";" );
                allInfo.Append( "ChainSawPitch ;" + (-harvesterAngleStruct.ChainSawPitchAngle * ConstantsAndDefinitions.RadiansTodeegrees).ToString( "F1" ) + ";" );
            }
            if ( showInfo )
            {
                allInfo.Append( "ChainSawEnd X ;" + posChainSawEndInBodyCoordinates.X.ToString( "F3" ) + ";" );
                allInfo.Append( "ChainSawEnd Y ;" + posChainSawEndInBodyCoordinates.Y.ToString( "F3" ) + ";" );
                allInfo.Append( "ChainSawEnd Z ;" + posChainSawEndInBodyCoordinates.Z.ToString( "F3" ) + ";" );
            }
            // Adds the filtered antenna position with the axes remapped into north, east and
            // height.
            chainSawBucketPostionGPSNorthXEastYHeightZ = Set_dBucketPosition( );
            if ( collectAllInfo )
            {
                allInfo.Append( "ChainSaw X ;" + chainSawBucketPostionGPSNorthXEastYHeightZ.X.ToString( "F1" ) + ";" );
                allInfo.Append( "ChainSaw Y ;" + chainSawBucketPostionGPSNorthXEastYHeightZ.Y.ToString( "F1" ) + ";" );
                allInfo.Append( "ChainSaw Z ;" + chainSawBucketPostionGPSNorthXEastYHeightZ.Z.ToString( "F1" ) + ";" );
            }
            mainMenuForm.gpsInformation.GetLatLongFromXY( chainSawBucketPostionGPSNorthXEastYHeightZ.X, chainSawBucketPostionGPSNorthXEastYHeightZ.Y, out chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.X, out chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Y );
            chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Z = chainSawBucketPostionGPSNorthXEastYHeightZ.Z;
            if ( collectAllInfo )
            {
                allInfo.Append( "ChainSawLat X ;" + chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.X.ToString( "F10" ) + ";" );
                allInfo.Append( "ChainSawLong Y ;" + chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Y.ToString( "F10" ) + ";" );
                allInfo.Append( "ChainSawHeight Z ;" + chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Z.ToString( "F10" ) + ";" );
            }
            // Swaps the builder out under lockAllInfo so SendLog never reads it half-built. When
            // only showInfo is set, the pairs build up until the draw handler clears them.
            if ( collectAllInfo )
            {
                lock ( lockAllInfo )
                {
                    toSendAllInfo = allInfo.ToString( );
                    allInfo = new StringBuilder( );
                }
            }
        }

        /// <summary>
        /// Adds the given offset to the running sum passed by ref. On the top-view page, the first
        /// call also adds the antenna point and the sum before adding, then each call adds the sum
        /// after adding. The 7 calls from EquateHarvester give 9 points, all shifted up by half of
        /// MiddleOfDownwardScreen.Y, for example 120 pixels when it is 240.
        /// </summary>
        private void AddRotatedJoint( ref Vector3 posChainSawEndInBodyCoordinates, Vector3 posRotatingCentreBetweenTwoBodies2 )
        {
            if ( whatToDraw == WhatToDraw.TopView && pointsToDraw.Count == 0 )
            {
                Point pointChainSawTopView = new Point( );
                Map_Functions_Class.ConvertToPointsOnScreen( posChainSawEndInBodyCoordinates, ref pointChainSawTopView, cam );
                pointsToDraw.Add( UsefulMathMethods.Add( new Point( 0, -(int)Math.Round( MainMenuForm.MiddleOfDownwardScreen.Y / 2d, 0 ) ), antennaPointTopView ) );
                pointsToDraw.Add( UsefulMathMethods.Add( new Point( 0, -(int)Math.Round( MainMenuForm.MiddleOfDownwardScreen.Y / 2d, 0 ) ), pointChainSawTopView ) );

            }
            posChainSawEndInBodyCoordinates.Add( posRotatingCentreBetweenTwoBodies2 );
            if ( whatToDraw == WhatToDraw.TopView )
            {
                Point pointChainSawTopView = new Point( );
                Map_Functions_Class.ConvertToPointsOnScreen( posChainSawEndInBodyCoordinates, ref pointChainSawTopView, cam );
                pointsToDraw.Add( UsefulMathMethods.Add( new Point( 0, -(int)Math.Round( MainMenuForm.MiddleOfDownwardScreen.Y / 2d, 0 ) ), pointChainSawTopView ) );

            }
        }
        #endregion

        /// <summary>
        /// Body X goes to east, Y to height and Z to north. For example, a sum of (1, 2, 3) plus an
        /// antenna at north 100, east 200, height 50 gives X 103, Y 201, Z 52.
        /// </summary>
        internal dVector3 Set_dBucketPosition( )
        {
            dVector3 curPos = new dVector3( );

            curPos.Y = ( posChainSawEndInBodyCoordinates.X ) + mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y;
            curPos.Z = ( posChainSawEndInBodyCoordinates.Y ) + mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z;
            curPos.X = ( posChainSawEndInBodyCoordinates.Z ) + mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X;
            return curPos;
        }
        #region ButtonSettings
        /// <summary>
        /// The log button is created but hidden, so collectAllInfo normally comes only from the
        /// main form's setting.
        /// </summary>
        private void ButtonSettings( )
        {
            logButton = mainMenuForm.gmc.buttonMet.GetLogSystemButton( mainMenuForm, this, false );
            logButton.Visible = false;
            logButton.Pressed += new EventHandler( logButton_Pressed );
            MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton( mainMenuForm, this );
            MainMenuButton.Pressed += new EventHandler( MainMenuButton_Pressed ); 
        }

        private void logButton_Pressed( object sender, EventArgs e )
        {
            collectAllInfo = true;
        }

        private void SaveButton_Pressed( object sender, EventArgs e )
        {
            if (direction0 == true)
            {
                direction0 = false;
            }
            else
            {
                direction0 = true;
            }
        }

        /// <summary>
        /// Shows and activates the main form before this form is disposed, so the app always has a
        /// visible window.
        /// </summary>
        private void MainMenuButton_Pressed( object sender, EventArgs e )
        {
            mainMenuForm.Enabled = true;
            mainMenuForm.Visible = true;
            mainMenuForm.Activate( );
            DisposeAndClose( );
        }
        #endregion

        #region DisposeAndClose
        /// <summary>
        /// leaveWindow ends both read loops before their ports are closed. The handlers are removed
        /// with new delegates, which works because delegate equality compares the target and the
        /// method. It then waits up to 5 × 100 ms for a draw in progress to finish before controls
        /// are disposed.
        /// </summary>
        internal override void DisposeAndClose( )
        {
            UseFulDisposeMethods.Dispose( excavatorPen );
            UseFulDisposeMethods.Dispose( pointBrush );
            leaveWindow = true;
            try
            {
                mainMenuForm.serialportJohnDeere.DataReceived -= new SerialDataReceivedEventHandler( serialportJohnDeere_DataReceived );
            }
            catch
            {
            }
            // No null check is needed here, because SetUpSerialPortADC always creates this port,
            // even when opening fails.
            serialportADC.Close( );
            serialportADC.Dispose( );
            if ( serialPortNewArmSensor != null )
            {
                serialPortNewArmSensor.Close( );
                serialPortNewArmSensor.Dispose( );
            }

            if ( mainMenuForm != null )
            {
                
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler( serialPortSupervisor_NewSensorData );
            }
            int i = 0;
            while ( !finishedDrawing && i < 5 )
            {
                i++;
                System.Threading.Thread.Sleep( 100 );
            }
            if(MainMenuButton != null)
                MainMenuButton.Pressed -= new EventHandler( MainMenuButton_Pressed );
            
            if ( MainMenuButton != null )
                MainMenuButton.Dispose( );
            for ( int j = 0; j < Controls.Count; j++ )
            {
                UseFulDisposeMethods.Dispose( Controls[j] );
            }
            UseFulDisposeMethods.CloseAndDispose( this );

        }
        #endregion

        /// <summary>
        /// The numeric values do not follow the page order used by the buttons. GGAInfo is 8 but is
        /// the second page in the cycle.
        /// </summary>
        enum WhatToDraw
        {
            mostImportantInfo = 1,
            IncomingDataHardware = 2,
            PositionInfo = 3,
            FirstPartOfOther = 4,
            SecondPartOfOther = 5,
            ThirdPartOfOther = 6,
            TopView = 7,
            GGAInfo = 8
        }

        /// <summary>
        /// Angles for one cycle, in radians, which the log converts with RadiansTodeegrees.
        /// ArmAngle is stored in amAngle. GetNewAngles sets the fields it uses every cycle, so
        /// nothing carries over between cycles except what it leaves unset.
        /// </summary>
        private struct HarvesterAngleStruct
        {

            float chainSawRollAngle;
            float chainSawPitchAngle;
            float rollAngleBoomRotated;
            float boomAngle;
            float amAngle;
            float cutterHeadAngle;
            float pitchAngleGNSSAntennaPlatForm;
            float rollAngleGNSSAntennaPlatForm;
            float pitchAngleHutPlatForm;
            float gNSSAntennaPlatformDirection;
            float rollAngleHutPlatForm;
            float directionChangeBetweenFirstAndSecondPlatform;
            float directionHutPlatform;
            float boomWithRotatorAngle;
            float directionBoom;
            float directionChangeBoomAndHutPlatform;
            float articBoomAngle;
            #region Properties

            internal float ChainSawRollAngle
            {
                get { return chainSawRollAngle; }
                set { chainSawRollAngle = value; }
            }
            internal float ChainSawPitchAngle
            {
                get { return chainSawPitchAngle; }
                set { chainSawPitchAngle = value; }
            }
            internal float RollAngleBoomRotated
            {
                get { return rollAngleBoomRotated; }
                set { rollAngleBoomRotated = value; }
            }
            internal float BoomAngle
            {
                get { return boomAngle; }
                set { boomAngle = value; }
            }
            internal float ArmAngle
            {
                get { return amAngle; }
                set { amAngle = value; }
            }
            internal float CutterHeadAngle
            {
                get { return cutterHeadAngle; }
                set { cutterHeadAngle = value; }
            }
            internal float PitchAngleGNSSAntennaPlatForm
            {
                get { return pitchAngleGNSSAntennaPlatForm; }
                set { pitchAngleGNSSAntennaPlatForm = value; }
            }
            internal float RollAngleGNSSAntennaPlatForm
            {
                get { return rollAngleGNSSAntennaPlatForm; }
                set { rollAngleGNSSAntennaPlatForm = value ; }
            }
            internal float DirectionGNSSAntennaPlatform
            {
                get { return gNSSAntennaPlatformDirection; }
                set { gNSSAntennaPlatformDirection = value; }
            }
            internal float PitchAngleHutPlatForm
            {
                get { return pitchAngleHutPlatForm; }
                set { pitchAngleHutPlatForm = value; }
            }
            internal float RollAngleHutPlatForm
            {
                get { return rollAngleHutPlatForm; }
                set { rollAngleHutPlatForm = value; }
            }
            internal float DirectionChangeBoomAndHutPlatform
            {
                get { return directionChangeBoomAndHutPlatform; }
                set { directionChangeBoomAndHutPlatform = value; }
            }
            internal float DirectionBoom
            {
                get { return directionBoom; }
                set { directionBoom = value; }
            }
            internal float BoomWithRotatorAngle
            {
                get { return boomWithRotatorAngle; }
                set { boomWithRotatorAngle = value; }
            }
            internal float DirectionHutPlatform
            {
                get { return directionHutPlatform; }
                set { directionHutPlatform = value; }
            }
            internal float DirectionChangeBetweenFirstAndSecondPlatform
            {
                get { return directionChangeBetweenFirstAndSecondPlatform; }
                set { directionChangeBetweenFirstAndSecondPlatform = value; }
            }
            internal float ArticBoomAngle
            {
                get { return articBoomAngle; }
                set { articBoomAngle = value; }
            }
            #endregion
        }
    }
}
