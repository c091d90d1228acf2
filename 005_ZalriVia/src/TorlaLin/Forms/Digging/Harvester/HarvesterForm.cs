/*
 * Shows a harvester work screen that, on every NewSensorData tick from the serial port supervisor,
 * turns tilt, heading and joint readings into the chain-saw end position. It converts that
 * position to latitude and longitude, publishes it on mainMenuForm as a checksummed $GPGGA
 * sentence and draws one of eight status pages. Two thread-pool loops poll an ADC port for the
 * cylinder length between the two bodies and a scanned port for arm extension. A DataReceived
 * handler parses boom slew and cut count, and all of these write fields that the tick reads.
 * DisposeAndClose sets leaveWindow to end the loops and unsubscribes before disposing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using Microsoft.DirectX;

using ZalriVia;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using ZalriVia.Presentation.Components;
using ZalriVia.Business.Kinematics;
using ZalriVia.DrawingClasses;

using TorlaLin.Mathematics;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses;
using TorlaLin.Controls;
using TorlaLin.Forms.Sensor;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.GPS_Classes;
using TorlaLin.Enums;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.Digging.Harvester
{
	/// <summary>
	/// Holds all state in fields shared between the UI tick, the two polling loops and the serial
	/// DataReceived thread. Setup happens once in AddControlsAndCreateObjects. Every tick then runs
	/// EquateHarvester before drawing, and DisposeAndClose must run to stop the loops and release
	/// the ports.
	/// </summary>
	public class HarvesterForm : ZalriViaForm
	{				
		#region Variables

			/// <summary>
			/// Owned by this form: created in SetUpSerialPortADC, polled by RunReadSensorADC and
			/// closed in DisposeAndClose.
			/// </summary>
			SerialPort serialportADC = null;
			/// <summary>
			/// Assigned during the port scan in SetUpSerialPortNewArmSensor. It stays null only
			/// when no candidate port name is found, and both RunNewArmSensor and DisposeAndClose
			/// check for that.
			/// </summary>
			SerialPort serialPortNewArmSensor = null;

			PictureBoxButton MainMenuButton;

			PictureBoxButton logButton;
			
			PictureBoxButton settingsButton;
			/// <summary>
			/// Up and down step through the WhatToDraw pages in opposite orders; see their
			/// handlers.
			/// </summary>
			PictureBoxButton upButton;
			PictureBoxButton downButton;

			//Angles the is used to equate forward kinematics
			private HarvesterAngleStruct harvesterAngleStruct;

			//Points that are constant throughout the forward kinematics and is used
			//to calculate where different links endpoints are in straight ahead orientation (pitch, roll and direction of main antenna = 0)
			Vector3 posBodyTurnRotatingBetweenTwoBodies_ConstantStartPoint_GPS;
			/// <summary>
			/// Set in AddControlsAndCreateObjects as a fixed vector rather than read from the
			/// database like the other links.
			/// </summary>
			Vector3 posRotatingCentreBetweenTwoBodies2_ConstantStartPoint_GPS;
			Vector3 posRotatingBoomPlatform_ConstantStartPoint_GPS;
			Vector3 posRotationCentreBoom_ConstantStartPoint_GPS;
			Vector3 posBoomBolt_ConstantStartPoint_GPS;
			/// <summary>
			/// Arm link in straight-ahead orientation; only its Z, the boom length, is non-zero.
			/// </summary>
			Vector3 posArmBolt_ConstantStartPoint;
			/// <summary>
			/// Replaced by ReadValueOK on every successful arm-sensor reading, so unlike the other
			/// links it changes while the form runs; its length lies along negative Y.
			/// </summary>
			Vector3 posCutterheadBolt_ConstantStartPoint;
			/// <summary>
			/// Chain-saw link along negative Y, with its length read for the bucket that is current
			/// at setup.
			/// </summary>
			Vector3 posChainSaw_ConstantStartPoint;
	
			//Points that update throughout the forward kinematics and is used
			//to calculate where different links endpoints are in straight ahead orientation (pitch, roll and direction of main antenna = 0)
			Vector3 posBodyTurnRotatingBetweenTwoBodies = new Vector3(0, 0, 0);
			Vector3 posRotatingCentreBetweenTwoBodies2 = new Vector3(0, 0, 0);
			/// <summary>
			/// Running point of the chain: EquateHarvester starts it at the body rotation point and
			/// AddRotatedJoint adds each rotated link until it ends at the chain saw.
			/// </summary>
			Vector3 posChainSawEndInBodyCoordinates = new Vector3(0, 0, 0);

			Vector3 help = new Vector3(0, 0, 0);

			/// <summary>
			/// Screen points for the TopView page. AddRotatedJoint rebuilds them each tick, but
			/// only while that page is shown, and EquateHarvester clears them first.
			/// </summary>
			List<Point> pointsToDraw = new List<Point>();

			/// <summary>
			/// Machine name read once from mainMenuForm.ex and used as the key for every setting
			/// read at setup.
			/// </summary>
			string currentHarvester;

			//The offset between the sensorboard and the chain saw. Noted when the angles was calibrated
			float hutPitchOffset;
			/// <summary>
			/// Both offsets are subtracted from the accelerometer angles in GetHutPitchAngle and
			/// GetHutRollAngle.
			/// </summary>
			float hutRollOffset;

			#region Calculates position of tool

				/// <summary>
				/// Chain-saw end in the local grid: X north, Y east, Z height. Set_dBucketPosition
				/// builds it from body coordinates plus the filtered antenna position.
				/// </summary>
				dVector3 chainSawBucketPostionGPSNorthXEastYHeightZ;
				/// <summary>
				/// Same point after GetLatLongFromXY: X latitude, Y longitude, and Z copied
				/// unchanged from the grid height. The GGA sentence and the first page read it.
				/// </summary>
				dVector3 chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ;

			#endregion

			#region Draw variabler

				Rectangle statusRectangle;
				/// <summary>
				/// Camera for the top-view projection, centred on the origin at setup; both
				/// antennaPointTopView and the link points are projected through it.
				/// </summary>
				CameraVariablesClass cam;

			#endregion

			#region Variables to harvester settings

				/// <summary>
				/// Arm length read with the arm in; base value for fArmLength and for the arm
				/// vector.
				/// </summary>
				float fArmLengthIn;

				/// <summary>
				/// Cylinder length and ADC reading at straight-ahead; these are the anchor point of
				/// the linear ADC-to-length map in RunReadSensorADC.
				/// </summary>
				float sylinderLengthStraight;

				float sylinderADCStraight;

				/// <summary>
				/// Cylinder length span between the straight and sideways calibrations. Together
				/// with sylinderAdcDiff it forms the slope of the length map.
				/// </summary>
				float sylinderLengthDiff;

				/// <summary>
				/// Arm angle offset from calibration, in radians, since setup passes it to Math.Cos
				/// and Math.Sin.
				/// </summary>
				float differenceArmAnglecal;

				float fArmLengthDiff;

				ushort adc0Distance;

				ushort adcAngleSideways;

				float fNumberOfDegCalDistMeter;

				/// <summary>
				/// Sideways minus forward ADC reading; it must be non-zero for the length map to
				/// give a finite result.
				/// </summary>
				float sylinderAdcDiff;

				/// <summary>
				/// Cosine-rule angle at straight-ahead. The angle between bodies is measured from
				/// it, so a cylinder at sylinderLengthStraight gives 0.
				/// </summary>
				float sylinderAngleWhenStraight;

				/// <summary>
				/// These two bolt distances and the cylinder length form the triangle solved by
				/// MathLibrary.GetAngleFromCosinusSentence.
				/// </summary>
				float lengthFromCenterToBoltForwardWagon;

				float lengthFromCenterToSylinderBoltBackWagon;

				/// <summary>
				/// Arm-sensor value at calibration; ReadValueOK subtracts it so that the calibrated
				/// reading maps back to fArmLengthIn.
				/// </summary>
				float armLengthCalibrated;

				/// <summary>
				/// Side and forward components of fArmLengthIn at the calibration angle. They are
				/// set once in setup and used by the arm-angle correction in GetNewAngles.
				/// </summary>
				float lengthArmStraightSideWhileCal;

				float lengthArmStraightWhileCal;

				/// <summary>
				/// Current arm length from ReadValueOK, shown on the hardware page.
				/// </summary>
				float fArmLength;
		
				/// <summary>
				/// Current cylinder length from RunReadSensorADC, linearly interpolated from the
				/// ADC reading.
				/// </summary>
				float sylinderLength;

			#endregion

			#region Bools

				/// <summary>
				/// Stop flag for both polling loops; set only by DisposeAndClose.
				/// </summary>
				bool leaveWindow = false;

				/// <summary>
				/// Guard against overlapping ticks: a tick that finds it false is dropped.
				/// DisposeAndClose also waits on it before disposing drawing objects.
				/// </summary>
				bool finishedDrawing = true;

				/// <summary>
				/// When true, GetNewAngles uses heading 0 instead of the GPS direction;
				/// SaveButton_Pressed toggles it.
				/// </summary>
				bool direction0;

			#endregion

			#region New Sensor

				object lockFromArmSensor = new object();

				/// <summary>
				/// Text gathered from the arm sensor until ReadValueOK finds a value; also shown
				/// raw on the hardware page.
				/// </summary>
				string fromArmSensor = string.Empty;

			#endregion

			#region Sylinder-distance

				/// <summary>
				/// Taken when writing distanceMeterValue and when the hardware page reads the arm
				/// and cylinder lengths.
				/// </summary>
				object lockADC = new object();

				string adcstring = string.Empty;

				ushort distanceMeterValue = 32598;

				float fArmCurrentDiff = 0;

				/// <summary>
				/// Angle between the two bodies in radians, written by the ADC loop and copied into
				/// the angle struct each tick. It is 0 when the cylinder is at its straight length.
				/// </summary>
				float fAngleBetweenBodies;

			#endregion	

			#region JohnDeere

				/// <summary>
				/// Receive buffer for the data-received handler, cleared after each chunk that
				/// holds a line break.
				/// </summary>
				string s = string.Empty;

				/// <summary>
				/// Last complete received chunk, shown raw on the hardware page.
				/// </summary>
				string toDraw = string.Empty;

				object lockGGA = new object();
				/// <summary>
				/// Label and value pairs separated by ';'. EquateHarvester fills it when showInfo
				/// or collectAllInfo is set, and the detail pages read it.
				/// </summary>
				StringBuilder allInfo = new StringBuilder();
				
				/// <summary>
				/// Ticks since data last arrived, capped at 50; above 40 the screen turns orange.
				/// </summary>
				int numberSinceJohnWarning = 0;

				/// <summary>
				/// Last parsed cut count and the value it is compared against; a change sets
				/// justCut.
				/// </summary>
				int numberOfCutsJohnDeere = 0;
				int previousNumberOfCutsJohnDeere = 0;

				/// <summary>
				/// Set on the receive thread when the cut count changes, and cleared by the tick
				/// that queues SendLog, so at most one log entry is queued per tick.
				/// </summary>
				bool justCut = false;

				/// <summary>
				/// Lets only the first complete chunk be written to the log.
				/// </summary>
				bool johnDeereLogged = false;
								
				/// <summary>
				/// Ticks since data last arrived. Past 50 it wraps to 0 and the port's input buffer
				/// is discarded.
				/// </summary>
				int numberSinceJohn = 0;
				
				/// <summary>
				/// Copy of the last GGA sentence, written under lockGGA.
				/// </summary>
				string ggaSendt = string.Empty;

				/// <summary>
				/// Boom slew relative to the hut, in radians and negated from the received degrees;
				/// it also drives DirectionBoom.
				/// </summary>
				float fAngleBoomJohnDeere;

			#endregion

			#region Logging

				/// <summary>
				/// Guards toSendAllInfo between the tick that fills it and the SendLog thread that
				/// writes it.
				/// </summary>
				object lockAllInfo = new object();

				/// <summary>
				/// Page shown by the tick. It starts on the main summary and only the up and down
				/// handlers change it.
				/// </summary>
				WhatToDraw whatToDraw = WhatToDraw.mostImportantInfo;
		
				/// <summary>
				/// When true, every tick appends the full kinematics to allInfo and moves them into
				/// toSendAllInfo. It starts from mainMenuForm.LogAllHarvesterData, and the log
				/// button sets it.
				/// </summary>
				bool collectAllInfo = false;

				/// <summary>
				/// True exactly on the three detail pages, as kept by the up and down handlers. It
				/// makes EquateHarvester append joint positions and makes the tick clear allInfo
				/// after drawing.
				/// </summary>
				bool showInfo = false;

				Pen excavatorPen = new Pen(ColorDP.ExcavatorColor, 5.0f);
				SolidBrush pointBrush = new SolidBrush(ColorDP.ZalriViaWhite);

				/// <summary>
				/// Screen point of the origin, computed once in setup; it is the first point of the
				/// top view.
				/// </summary>
				Point antennaPointTopView;

				/// <summary>
				/// Snapshot of allInfo from the latest tick with collectAllInfo set, appended to
				/// each log entry.
				/// </summary>
				string toSendAllInfo = string.Empty;

				long Id;
			#endregion

			private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructors

			/// <summary>
			/// mainMenuForm must be set before InitializeComponent and AddControlsAndCreateObjects,
			/// which read it throughout. collectAllInfo is assigned only after setup has already
			/// subscribed to NewSensorData, so any tick arriving in between runs with it false.
			/// </summary>
			public HarvesterForm(MainMenuForm mainMenuFormIncoming)
			{
				mainMenuForm = mainMenuFormIncoming;
				currentHarvester = mainMenuForm.ex.GetCurrentExcavatorName;

				InitializeComponent();
				AddControlsAndCreateObjects();

				collectAllInfo = mainMenuForm.LogAllHarvesterData;
			}

		#endregion			

		#region AddControlsAndCreateObjects

			/// <summary>
			/// Runs once from the constructor. It reads geometry and calibration from
			/// mainMenuForm.ex into the link vectors and interpolation fields, then starts the
			/// three sensor inputs and subscribes to NewSensorData. The ADC and arm loops start as
			/// soon as their setup methods run, so the fields they read are filled earlier in this
			/// method.
			/// </summary>
			public override void AddControlsAndCreateObjects()
			{
				cam = new CameraVariablesClass(mainMenuForm, false);
				cam.MeterEqualsPixelsMapView = SizeAndLocationClass.AdjustToScreenSize(24f);
				cam.SetCameraVectors(new Vector3(0, 0, 0));

				// The origin's screen point is computed once here and reused as the first top-view
				// point.
				Map_Functions_Class.ConvertToPointsOnScreen(new Vector3(0, 0, 0), ref antennaPointTopView, cam);

				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
					
				mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();

				ButtonSettings();
				
				statusRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(new Point(40, 40), new Size(560, 355)), SizeAndLocationClass.AdjustMentType.Width);

				#region Read data from database into memory

				hutPitchOffset = mainMenuForm.ex.ReadHarvesterBucketSensorPitch(mainMenuForm.ex.GetCurrentExcavatorName);
				hutRollOffset = mainMenuForm.ex.ReadHarvesterBucketSensorRoll(mainMenuForm.ex.GetCurrentExcavatorName);
				
				#region posRotatingCentreBetweenTwoBodies2_ConstantStartPoint

					 posRotatingCentreBetweenTwoBodies2_ConstantStartPoint_GPS = new Vector3(0, 0, 0.228f);

				#endregion

				#region posBodyTurnRotatingBetweenTwoBodies_ConstantStartPoint_GPS

					// Body link runs from the antenna back to the rotation point, negating the
					// antenna's sideways and height offsets. Its Z is the antenna's forward offset
					// less the second-body Z, so adding the second-body link in straight-ahead
					// orientation restores the full forward offset.
					posBodyTurnRotatingBetweenTwoBodies_ConstantStartPoint_GPS = 
									new Vector3(- mainMenuForm.ex.ReadRollLengthMainAntenna(currentHarvester),
												- mainMenuForm.ex.ReadHeightMainAntenna(currentHarvester),
												mainMenuForm.ex.ReadPitchMainAntenna(currentHarvester) - posRotatingCentreBetweenTwoBodies2_ConstantStartPoint_GPS.Z);

				#endregion

				#region posRotatingBoomPlatform_ConstantStartPoint

					// One setting per axis; X, Y and Z become east, height and north in
					// Set_dBucketPosition.
					posRotatingBoomPlatform_ConstantStartPoint_GPS = new Vector3(mainMenuForm.ex.ReadControl_X(currentHarvester),
												mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(currentHarvester),
												mainMenuForm.ex.ReadCtrlLength(currentHarvester));

				#endregion

				#region posRotationCentreBoom_ConstantStartPoint

					// The boom centre link has no sideways component.
					posRotationCentreBoom_ConstantStartPoint_GPS = new Vector3(0, 
												mainMenuForm.ex.ReadLinkLength(currentHarvester),
										mainMenuForm.ex.ReadBoomOff_XLength(currentHarvester));

				#endregion

				#region posBoomBolt_ConstantStartPoint

					posBoomBolt_ConstantStartPoint_GPS = new Vector3(0,
												mainMenuForm.ex.ReadBoomOff_ZLength(currentHarvester),
										mainMenuForm.ex.ReadBoomOff_YLength(currentHarvester));

				#endregion

				#region posArmBolt_ConstantStartPoint

					posArmBolt_ConstantStartPoint = new Vector3(0,
											0,
											mainMenuForm.ex.ReadBoomLength(currentHarvester, false, mainMenuForm));

				#endregion

				#region ADC-sensor sylinder data

						adc0Distance = mainMenuForm.ex.ReadHarvesterForwardAdc(currentHarvester);
						adcAngleSideways = mainMenuForm.ex.ReadHarvesterSidewaysAdc(currentHarvester);

						// Example: forward 1000 and sideways 2000 give a span of 1000, matched by
						// sylinderLengthDiff on the length side.
						sylinderAdcDiff = mainMenuForm.ex.ReadHarvesterSidewaysAdc(currentHarvester) - mainMenuForm.ex.ReadHarvesterForwardAdc(currentHarvester);

						sylinderLengthStraight = mainMenuForm.ex.ReadHarvesterSylinderLengthStraightForward(currentHarvester);

							lengthFromCenterToBoltForwardWagon = mainMenuForm.ex.ReadHarvesterLengthCenterToBoltForwardWagon(currentHarvester); 
							lengthFromCenterToSylinderBoltBackWagon = mainMenuForm.ex.ReadHarvesterLengthCenterToBoltBackWagon(currentHarvester);
						// Cosine-rule angle of the bolt triangle at straight-ahead; this is the
						// zero reference for fAngleBetweenBodies.
						sylinderAngleWhenStraight =
							MathLibrary.GetAngleFromCosinusSentence(lengthFromCenterToBoltForwardWagon,
																	lengthFromCenterToSylinderBoltBackWagon,
																	sylinderLengthStraight);

						sylinderLengthDiff = mainMenuForm.ex.ReadHarvesterSylinderLengthToTheSide(currentHarvester)
												- sylinderLengthStraight;

					#region ADC_number

							sylinderADCStraight = mainMenuForm.ex.ReadHarvesterForwardAdc(currentHarvester);

							fNumberOfDegCalDistMeter = mainMenuForm.ex.ReadHarvesterAngleWrittenAdc(currentHarvester);

					#endregion

				#endregion

				#region ADC-sensor arm data

							fArmLengthIn = mainMenuForm.ex.ReadArmLength(currentHarvester, false);

							differenceArmAnglecal = mainMenuForm.ex.ReadHarvesterAngleArmOut(currentHarvester); 

							armLengthCalibrated = mainMenuForm.ex.ReadHarvesterArmLengthWhenCalibrating(mainMenuForm.ex.GetCurrentExcavatorName);

				fArmLengthDiff = mainMenuForm.ex.ReadHarvesterLengthArmOut(currentHarvester) - fArmLengthIn;

				#endregion

				#region posCutterheadBolt_ConstantStartPoint

					// The arm link starts at the arm-in length; ReadValueOK replaces it once
					// sensor readings arrive.
					posCutterheadBolt_ConstantStartPoint = new Vector3(0, 
												-fArmLengthIn,
										0);
				
				#endregion
				
				#region posChainSaw_ConstantStartPoint

					// The chain-saw length is read for ReadCurrentBucket only here, so a later
					// bucket change is not seen until the form is created again.
					posChainSaw_ConstantStartPoint = new Vector3(0, -mainMenuForm.ex.ReadBuFrontLength(mainMenuForm.ex.ReadCurrentBucket()), 0);

				#endregion

				#endregion

				#region COM- ports
				
						// These three calls start the data inputs. The ADC and arm setups queue
						// their polling loops immediately.
						SetUpSerialPortJohnDeere(mainMenuForm.ex.ReadHarvesterComPortSettingsJohnDeere(currentHarvester));
						SetUpSerialPortADC(mainMenuForm.ex.ReadHarvesterComPortSettingsADC(currentHarvester));
						SetUpSerialPortNewArmSensor(mainMenuForm.ex.ReadHarvesterComPortSettingsNewArmSensor(currentHarvester));

				#endregion

					#region settingsButton

						settingsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(	
															this,
															mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 4, 1),
															ImageFileRetriever.preferences(),
															mainMenuForm.allTextStrings.Navigation_Settings);
						settingsButton.Pressed += new EventHandler(settingsButton_Pressed);
						
					#endregion

					// From here on, every supervisor tick calls the handler that computes,
					// publishes and draws, until DisposeAndClose removes it.
					mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

	
					// Arm components at calibration. While fArmCurrentDiff is 0, the atan term in
					// GetNewAngles returns differenceArmAnglecal for angles within ±90°, so the
					// correction is 0. Example: a 4 m arm at 0.1 rad gives 3.980 forward and 0.399
					// sideways.
					lengthArmStraightWhileCal = fArmLengthIn * (float)Math.Cos(differenceArmAnglecal);
					lengthArmStraightSideWhileCal = fArmLengthIn * (float)Math.Sin(differenceArmAnglecal);

				upButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
				upButton.Pressed += new EventHandler(upButton_Pressed);

				downButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
				downButton.Pressed += new EventHandler(downButton_Pressed);
			}

		#endregion

			#region downButton_Pressed

				/// <summary>
				/// Moves forward through the pages: main, GGA, hardware, position, the three detail
				/// pages, top view, then back to main. showInfo is cleared first and set again only
				/// when the new page is a detail page, so EquateHarvester collects joint lines only
				/// while they are shown.
				/// </summary>
				void downButton_Pressed(object sender, EventArgs e)
				{
					showInfo = false;
					switch(whatToDraw)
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
					}
				}
				
			#endregion

			#region upButton_Pressed

				/// <summary>
				/// Reverse of downButton: main goes to the top view and each other page to the one
				/// before it, with the same showInfo rule.
				/// </summary>
				void upButton_Pressed(object sender, EventArgs e)
				{
					showInfo = false;
					switch (whatToDraw)
					{
						case WhatToDraw.mostImportantInfo:

							whatToDraw = WhatToDraw.TopView;
							
							break;
						case WhatToDraw.GGAInfo:

							whatToDraw = WhatToDraw.mostImportantInfo;
							
							break;
                        case WhatToDraw.IncomingDataHardware:
							
							whatToDraw = WhatToDraw.GGAInfo;

							break;
						case WhatToDraw.PositionInfo:

							whatToDraw = WhatToDraw.IncomingDataHardware;
							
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
					}
				}

			#endregion

			#region reduceSizeByHundred

				 /// <summary>
				 /// Returns the array it is given, unchanged.
				 /// </summary>
				 ushort[] TakeOutUnecesaryVal(ushort[] adcAngleDist)
				{
					return adcAngleDist;
				}

			#endregion
            
            #region settingsButton_Pressed

				 /// <summary>
				 /// Opens the settings form first, then DisposeAndClose stops the loops, releases
				 /// the ports and closes this form.
				 /// </summary>
				 void settingsButton_Pressed(object sender, EventArgs e)
				{
					Form frm = new HarvesterSettingsForm(mainMenuForm) { Visible = true } ;
                    frm.Activate();

					DisposeAndClose();
				}

			#endregion

			#region SetUpSerialPort

					/// <summary>
					/// Attaches the handler to the port held by mainMenuForm and empties its input
					/// buffer, so parsing starts on fresh data. If the port is closed,
					/// DiscardInBuffer throws InvalidOperationException. The empty catch keeps the
					/// form running, with the handler still attached if that step succeeded.
					/// </summary>
					void SetUpSerialPortJohnDeere(SerialPortSettings serialPortSettings)
					{
						try
						{
							mainMenuForm.serialportJohnDeere.DataReceived += new SerialDataReceivedEventHandler(serialportJohnDeere_DataReceived);
							mainMenuForm.serialportJohnDeere.DiscardInBuffer();
						}
						catch { }
					}

					/// <summary>
					/// Builds the ADC port from stored settings and tries to open it. An open
					/// failure is swallowed and the polling loop is queued anyway; that loop only
					/// sleeps while the port is closed.
					/// </summary>
					void SetUpSerialPortADC(SerialPortSettings serialPortSettings)
					{
						serialportADC = new SerialPort();

						serialportADC.BaudRate = serialPortSettings.iBaudRate;
						serialportADC.DataBits = serialPortSettings.iDataBits;
						serialportADC.Parity = serialPortSettings.parity;
						serialportADC.PortName = serialPortSettings.sComPortName;
						serialportADC.StopBits = serialPortSettings.stopBits;

						try
						{
							if (!serialportADC.IsOpen)
							{
							serialportADC.Open();
							}
						}
						catch { }

						ThreadPool.QueueUserWorkItem(new WaitCallback(RunReadSensorADC));
					}

					/// <summary>
					/// Scans the machine's port names, skipping COM1, COM2 and the supervisor's
					/// coordinator port. Each remaining port is tried at 9600 baud without
					/// handshake. A failed open moves on to the next name, and the first port that
					/// opens is kept and ends the scan. The arm loop is queued whether or not any
					/// port opened.
					/// </summary>
					void SetUpSerialPortNewArmSensor(SerialPortSettings serialPortSettings)
					{
					string[] ports = SerialPort.GetPortNames();
					for (int i = 0; i < ports.Length; i++)
					{
						if (ports[i] != "COM1" && ports[i] != "COM2" && ports[i] != mainMenuForm.serialPortSupervisor.CoordinatorComport)
						{
							serialPortNewArmSensor = new SerialPort();

							serialPortNewArmSensor.PortName = ports[i];

							if (!serialPortNewArmSensor.IsOpen)
							{
								serialPortNewArmSensor.BaudRate = 9600;
								serialPortNewArmSensor.Handshake = Handshake.None;

								try
								{
									serialPortNewArmSensor.Open();
								}
								catch (Exception e)
								{
									string s = e.Message.ToString();
									continue;
								}
								break;
							}
						}
					}
					ThreadPool.QueueUserWorkItem(new WaitCallback(RunNewArmSensor));
					}

					/// <summary>
					/// Parses the arm length sensor buffer. Both "R0" and "R" become separators,
					/// and the first non-empty field after the first is divided by 100. It is added
					/// to the base arm length, less the length at calibration. Example: "R0150"
					/// becomes ";150", so with a base of 4.0 and a calibration length of 1.2 the
					/// arm is 4.0 + 1.50 - 1.2 = 4.3. On success the cutter-head vector is
					/// replaced, and the next kinematics pass uses it. On a parse failure the error
					/// is logged and the buffer is dropped, so later readings can be parsed.
					/// </summary>
					bool ReadValueOK(string toCheck)
					{
						try
						{
							string[] sAngleDist = toCheck.Replace("R0", ";").Replace("R", ";").Split(new char[] { ';' });
							for (int i = 1; i < sAngleDist.Length; i++)
							{
								if (sAngleDist[i] != string.Empty)
								{
									Convert.ToSingle(sAngleDist[i]);
									fArmLength = fArmLengthIn + Convert.ToSingle(sAngleDist[i]) / 100 - armLengthCalibrated;

									posCutterheadBolt_ConstantStartPoint = new Vector3(0, - fArmLength, 0);

									return true;
								}
							}
						}
						catch (Exception e)
						{
							ExceptionLogger.LogToFile(e);
							fromArmSensor = string.Empty;
						}
						return false;
					}

					/// <summary>
					/// Reads only when more than 2 bytes are waiting, adds them to the buffer and
					/// clears the buffer after a value was parsed or failed to parse. Polls every 100 ms until
					/// leaveWindow is set.
					/// </summary>
					void RunNewArmSensor(object obj)
					{
					while (!leaveWindow)
					{
						try
						{
						// More than 2 bytes must be waiting, so shorter fragments stay in the port
						// until a later 100 ms poll.
						if (serialPortNewArmSensor != null && serialPortNewArmSensor.IsOpen && serialPortNewArmSensor.BytesToRead > 2)
						{
							fromArmSensor += serialPortNewArmSensor.ReadExisting();
							// A false result without an exception means no field after a separator
							// has arrived yet. The buffer is then kept and the next read is
							// appended to it.
							if (ReadValueOK(fromArmSensor))
							{
								fromArmSensor = string.Empty;
							}
						}				

						}
						catch { }

						Thread.Sleep(100);
					}
					}

					/// <summary>
					/// Polls the cylinder ADC until leaveWindow is set. Each pass writes a request
					/// line and collects the reply, turns the reading into a cylinder length by
					/// linear interpolation, then turns that into the angle between bodies with the
					/// cosine rule. Any exception, such as a short reply or a failed write, is
					/// caught and the next pass starts.
					/// </summary>
					void RunReadSensorADC(object obj)
					{
						while (serialportADC != null && !leaveWindow)
						{
							try
							{
								if (serialportADC.IsOpen)
								{
									string returnSerialstring = string.Empty;

									int numberSincestarted = 0;

									// The request is written unchanged on each pass; the reply is
									// expected to end in a line break.
									serialportADC.WriteLine(":0400050001..");

									returnSerialstring = string.Empty;
									numberSincestarted = 0;

									// Collects up to 20 reads 10 ms apart, about 200 ms, and stops
									// early once a line break arrives.
									while (numberSincestarted < 20 && !UsefulStringMethods.Contains(returnSerialstring, "\r\n"))
									{
										returnSerialstring += serialportADC.ReadExisting();
										numberSincestarted++;
										Thread.Sleep(10);
									}

									lock (lockADC)
									{
										// No reply at all sets the reading to 0, which still goes
										// through the length map below.
										if (returnSerialstring == string.Empty)
										{
											distanceMeterValue = 0;
										}
										else
										{
											// Four hex characters from position 5 give the
											// reading; for example "03E8" there gives 1000. A
											// reply shorter than 9 characters throws, and the pass
											// is skipped.
											distanceMeterValue = Convert.ToUInt16(returnSerialstring.Substring(5, 4), 16);
										}
									}

									// Linear map through the straight-ahead point. With straight
									// 1.00 m at ADC 1000 and sideways 1.30 m at 2000, a reading of
									// 1500 gives 1.00 + 0.30 × 500 / 1000 = 1.15 m.
									sylinderLength = sylinderLengthStraight + sylinderLengthDiff *
																(distanceMeterValue - sylinderADCStraight) / sylinderAdcDiff;

									// The straight-ahead triangle angle minus the current one: 0
									// at the straight length, growing as the cylinder length moves
									// away from it.
									fAngleBetweenBodies = sylinderAngleWhenStraight - MathLibrary.GetAngleFromCosinusSentence(lengthFromCenterToBoltForwardWagon,
															lengthFromCenterToSylinderBoltBackWagon,
															sylinderLength);

									// A NaN result becomes 0, so the kinematics keep a finite
									// heading.
									if (float.IsNaN(fAngleBetweenBodies))
									{
										fAngleBetweenBodies = 0;
									}

									Thread.Sleep(50);
								}
								else
								{
									Thread.Sleep(50);
								}
							}

							catch
							{

							}
						}
					}

			#endregion

			#region DataReceived	

					/// <summary>
					/// Runs on the serial port's event thread, not the UI thread. It appends
					/// incoming text until a line break is present, then parses the whole buffer as
					/// one comma-separated record. Field 2, with "S=" and spaces removed, is a boom
					/// slew in degrees; field 5, with "F=" removed, is the cut count. The buffer is
					/// cleared after every such chunk, whether it parsed or not.
					/// </summary>
					void serialportJohnDeere_DataReceived(object sender, SerialDataReceivedEventArgs e)
					{
						// Any received data resets both staleness counters that the tick
						// increments.
						numberSinceJohn = 0;
						numberSinceJohnWarning = 0;
						s += mainMenuForm.serialportJohnDeere.ReadExisting();
								
						if (UsefulStringMethods.Contains(s, "\r\n"))
						{
							try
							{
								toDraw = s;
								if (!johnDeereLogged)
								{
									johnDeereLogged = true;
									ExceptionLogger.LogToFile(new Exception(toDraw));
								}

								string[] sAngleDist = s.Split(new char[] { ',' });

								// Degrees to radians, negated; for example "S= 12.5" gives -0.2182
								// rad. Invariant culture keeps the dot as decimal separator
								// whatever the system locale.
								fAngleBoomJohnDeere = - 0.0174532925f * Convert.ToSingle(sAngleDist[2].Replace("S=", string.Empty).Replace(" ", string.Empty), System.Globalization.CultureInfo.InvariantCulture);

								// The cut count is optional: records with five or fewer fields
								// leave the count and justCut unchanged.
								if (sAngleDist.Length > 5)
								{
									numberOfCutsJohnDeere = Convert.ToInt32(sAngleDist[5].Replace("F=", string.Empty).Replace(" ", string.Empty));
								
									// Only a change sets justCut; a repeated count queues nothing.
									if (numberOfCutsJohnDeere != previousNumberOfCutsJohnDeere)
									{
										previousNumberOfCutsJohnDeere = numberOfCutsJohnDeere;
										justCut = true;
									}
								}
							}
							catch(Exception ex)
							{
								ExceptionLogger.LogToFile(ex);
							}
							s = string.Empty;
						}
					}

				/// <summary>
				/// Per-tick handler. It drops the tick if the previous one has not finished, then
				/// updates the staleness counters and runs EquateHarvester. Next it builds a GGA
				/// sentence for the chain-saw position with the antenna's GPS quality fields and
				/// stores it on mainMenuForm under the shared lock. Finally it queues a log after a
				/// new cut and redraws the selected page. The order matters: the sentence and the
				/// pages read positions that EquateHarvester has just set.
				/// </summary>
				void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
				{
					if (finishedDrawing)
					{
						finishedDrawing = false;
				
						numberSinceJohn++;
						numberSinceJohnWarning++;

						// Capped at 50, so it stays above the orange threshold of 40 without
						// growing further.
						if (numberSinceJohnWarning > 50)
						{
							numberSinceJohnWarning = 50;
						}

						// After 51 ticks without data the counter wraps and the input buffer is
						// discarded; this repeats every 51 silent ticks.
						if (numberSinceJohn > 50)
						{
							numberSinceJohn = 0;
							try
							{
								mainMenuForm.serialportJohnDeere.DiscardInBuffer();
							}
							catch { }
						}

						string canToGGA = string.Empty;

						EquateHarvester();
						#region GGA- add time

						// The antenna's UTC time is used as the first GGA field and also shown as
						// the timestamp on the main page.
						canToGGA = mainMenuForm.gpsInformation.UTCtimeOfPosition;

						#endregion

						#region LatLong

						StringBuilder sb = new StringBuilder();
						sb.Append("$GPGGA,");
						sb.Append(canToGGA + ",");
						// Replace turns a decimal comma from the local culture into a dot, so the
						// number cannot add an extra field separator.
						sb.Append(ConvertDeegres_Minutstec.deegreminutesdecimalggaformat_radlatitude(chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.X).ToString().Replace(",", ".") + ",");
						// The hemisphere letter follows the sign: zero or positive gives N,
						// negative gives S. Longitude below gives E or W the same way.
						sb.Append(chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.X >= 0 ? "N," : "S,");
						sb.Append(ConvertDeegres_Minutstec.deegreminutesdecimalggaformat_radlongitude(chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Y).ToString().Replace(",", ".") + ",");
						sb.Append(chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Y >= 0 ? "E," : "W,");

						#endregion

						#region More GGA

						// The remaining fields come straight from the antenna's GPS data: fix
						// quality as its byte value, satellites, dilution, two heights with M
						// units, correction age and station id.
						sb.Append((byte)mainMenuForm.gpsInformation.GetFixQuality + ",");
						sb.Append(mainMenuForm.gpsInformation.NumberOfSatellites + ",");
						sb.Append(mainMenuForm.gpsInformation.extractGPSInfoCOM1.HorizontalDilutionMultipliedByTen + ",");
						sb.Append(mainMenuForm.gpsInformation.extractGPSInfoCOM1.dEllipsoidalHeight.ToString("F5", System.Globalization.CultureInfo.InvariantCulture) + ",M,");
						sb.Append(mainMenuForm.gpsInformation.extractGPSInfoCOM1.fHeightAboveVGS84.ToString("F5", System.Globalization.CultureInfo.InvariantCulture) + ",M,");
						sb.Append(mainMenuForm.gpsInformation.TimeInSecondsSinceLastDGPSUpdate + ",");
						sb.Append(mainMenuForm.gpsInformation.StationIdNumber);

						// NMEA checksum: XOR of every character after the '$', written as two
						// upper-case hex digits after '*'. Example: a body of just "AB" gives 0x41
						// ^ 0x42 = 0x03, written as "*03".
						Byte NMEAchecksum = 0x00;
						string NMEAsentance = sb.ToString().Remove(0, 1);
						for (int i = 0; i < NMEAsentance.Length; i++)
						{
							char sentenceChar = NMEAsentance[i];
							NMEAchecksum = (byte)(NMEAchecksum ^ Convert.ToByte(sentenceChar));
						}

						sb.Append("*" + NMEAchecksum.ToString("X2", System.Globalization.CultureInfo.InvariantCulture.NumberFormat));

						// The static lock on MainMenuForm guards the shared sentence field.
						// lockGGA, nested inside it, guards ggaSendt, which SendLog also locks.
						lock (MainMenuForm.lockGGAJohnDeere)
						{
							mainMenuForm.ggaToSendToJohnDeere = sb.ToString();

							lock (lockGGA)
							{
								ggaSendt = mainMenuForm.ggaToSendToJohnDeere;
							}
						}

						#region Loggings

						// The log entry is written on the thread pool, off the tick.
						if (justCut)
						{
							justCut = false;
							ThreadPool.QueueUserWorkItem(new WaitCallback(SendLog));
						}
						#endregion

						#endregion

						#region Draw

						// Background and frame are drawn first; any warning colour below clears
						// the whole surface over them.
						Graphics_ZalriViaForm.Clear(Color.Black);
						mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

						mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, statusRectangle, true);

						int counter = 0;

						// Priority: float RTK gives yellow, then no data for over 40 ticks gives
						// orange, then any fix other than RTK gives red. Only a fixed RTK with
						// fresh data keeps the normal background.
						if (mainMenuForm.gpsInformation.GetFixQuality == FixQuality.Float_RTK)
						{
							Graphics_ZalriViaForm.Clear(Color.Yellow);
						}
						else if (numberSinceJohnWarning > 40)
						{
							Graphics_ZalriViaForm.Clear(Color.Orange);
						}
						else if (mainMenuForm.gpsInformation.GetFixQuality != FixQuality.RealTimeKineMatic)
						{
							Graphics_ZalriViaForm.Clear(Color.Red);
						}

						string[] help;

						switch (whatToDraw)
						{
							case WhatToDraw.mostImportantInfo:

							mainMenuForm.gmc.drawStringMet.DrawStatusLine("Cuts", numberOfCutsJohnDeere.ToString(),
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
                            // Radians are shown as degrees by multiplying by 57.29578.
                            mainMenuForm.gmc.drawStringMet.DrawStatusLine("Angle boom", (fAngleBoomJohnDeere * 57.29578f).ToString(),
	                            ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
							mainMenuForm.gmc.drawStringMet.DrawStatusLine("Fix", mainMenuForm.gmc.getStringsMethods.GetFixQuality(mainMenuForm.gpsInformation.GetFixQuality),
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
							mainMenuForm.gmc.drawStringMet.DrawStatusLine("Timestamp", canToGGA,
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
							mainMenuForm.gmc.drawStringMet.DrawStatusLine("Log ID", Id.ToString(),
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);

							mainMenuForm.gmc.drawStringMet.DrawStatusLine("Bucket X", chainSawBucketPostionGPSNorthXEastYHeightZ.X.ToString(),
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
							mainMenuForm.gmc.drawStringMet.DrawStatusLine("Bucket Y", chainSawBucketPostionGPSNorthXEastYHeightZ.Y.ToString(),
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
							mainMenuForm.gmc.drawStringMet.DrawStatusLine("Bucket Z", chainSawBucketPostionGPSNorthXEastYHeightZ.Z.ToString(),
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
							mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_Longitude, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(ConvertDeegres_Minutstec.deegreminutesdecimalggaformat_radlongitude(chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Y).ToString(), 5),
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
							mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.GPS_Latitude, UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(ConvertDeegres_Minutstec.deegreminutesdecimalggaformat_radlatitude(chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.X), 5).ToString(),
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
							mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.allTextStrings.Projection_Ellipsoide + " " + mainMenuForm.allTextStrings.Digging_Height.ToLower(), UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Z.ToString(), 2),
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);

								break;
							case WhatToDraw.GGAInfo:

								// Read under the static lock that guards the sentence fields on
								// mainMenuForm.
								lock (MainMenuForm.lockGGAJohnDeere)
								{
									mainMenuForm.gmc.drawStringMet.DrawStatusLine(mainMenuForm.lastSentToJohnDeere,
																					ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
								}
						
							break;
							case WhatToDraw.IncomingDataHardware:

							mainMenuForm.gmc.drawStringMet.DrawStatusLine(toDraw,
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);

								mainMenuForm.gmc.drawStringMet.DrawStatusLine("Angle boom", (fAngleBoomJohnDeere * 57.29578f).ToString(),
													ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
							mainMenuForm.gmc.drawStringMet.DrawStatusLine("Antall kutt", numberOfCutsJohnDeere.ToString(),
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);

								lock (lockADC)
								{
							mainMenuForm.gmc.drawStringMet.DrawStatusLine("Lengde stikke", fArmLength.ToString(),
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
							mainMenuForm.gmc.drawStringMet.DrawStatusLine("Lengde sylinder", sylinderLength.ToString(),
									ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
								}

						 	mainMenuForm.gmc.drawStringMet.DrawStatusLine("Vinkel mellom maskin", (57.29578f * fAngleBetweenBodies).ToString(),
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
							mainMenuForm.gmc.drawStringMet.DrawStatusLine("Vinkel stikke", (57.29578f * harvesterAngleStruct.ArmAngle).ToString(),
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
							mainMenuForm.gmc.drawStringMet.DrawStatusLine("Rått stikke", fromArmSensor,
								ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
							
								break;
							case WhatToDraw.PositionInfo:

								mainMenuForm.gmc.drawStringMet.DrawStatusLine("Bucket X", chainSawBucketPostionGPSNorthXEastYHeightZ.X.ToString(),
									ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
								mainMenuForm.gmc.drawStringMet.DrawStatusLine("Bucket Y", chainSawBucketPostionGPSNorthXEastYHeightZ.Y.ToString(),
									ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
								mainMenuForm.gmc.drawStringMet.DrawStatusLine("Bucket Z", chainSawBucketPostionGPSNorthXEastYHeightZ.Z.ToString(),
									ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
								mainMenuForm.gmc.drawStringMet.DrawStatusLine("Ant X", mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X.ToString(),
									ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
								mainMenuForm.gmc.drawStringMet.DrawStatusLine("Ant Y", mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y.ToString(),
									ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
								mainMenuForm.gmc.drawStringMet.DrawStatusLine("Ant Z", mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z.ToString(),
									ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);


							break;
							case WhatToDraw.FirstPartOfOther:

							// The detail pages read allInfo as "label ;value;" pairs split on ';'.
							// Page one shows entries 0 to 17, page two 18 to 35 and page three 36
							// to 47, each read as label then value. They are complete only with at
							// least 48 entries from one tick.
							help = allInfo.ToString().Replace("\\r\\n", ";").Split(new char[] { ';' });
							if (help.Length > 1)
							{
								// With showInfo alone, each tick adds 8 joints × 3 pairs = 48
								// entries. Page one holds the body turn, second-body and platform
								// centres; page two the boom centre, boom bolt and arm bolt; page
								// three the cutter-head bolt and chain-saw end.
								for (int i = 0; i < 18 && i + 1 < help.Length; i += 2)
								{
									mainMenuForm.gmc.drawStringMet.DrawStatusLine(help[i], help[i + 1],
										ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
								}
							}
					
							break;
							case WhatToDraw.SecondPartOfOther:
							help = allInfo.ToString().Replace("\\r\\n", ";").Split(new char[] { ';' });
							if (help.Length > 1)
							{
								for (int i = 18; i < 36 && i + 1 < help.Length; i += 2)
								{
									mainMenuForm.gmc.drawStringMet.DrawStatusLine(help[i], help[i + 1],
										ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
								}
							}

							break;
							case WhatToDraw.ThirdPartOfOther:
							help = allInfo.ToString().Replace("\\r\\n", ";").Split(new char[] { ';' });
							if (help.Length > 1)
							{
								for (int i = 36; i < 48 && i + 1 < help.Length; i += 2)
								{
									mainMenuForm.gmc.drawStringMet.DrawStatusLine(help[i], help[i + 1],
										ref counter, mainMenuForm, Graphics_ZalriViaForm, StatusLineCondition.OK);
								}
							}
							break;
							case WhatToDraw.TopView:
							// Joins the points in order and marks each one except the last with a
							// 6-pixel square.
							for (int i = 0; i < pointsToDraw.Count - 1; i++)
							{
								Graphics_ZalriViaForm.DrawLine(excavatorPen,
									pointsToDraw[i].X, pointsToDraw[i].Y,
									pointsToDraw[i + 1].X, pointsToDraw[i + 1].Y);

								Graphics_ZalriViaForm.FillRectangle(pointBrush, new Rectangle(pointsToDraw[i].X - 3, pointsToDraw[i].Y - 3, 6, 6));
							}
								break;
						}

						// Cleared after drawing, so the next tick's joint lines start again at
						// entry 0.
						if (showInfo)
						{
							allInfo = new StringBuilder();
						}

						PictureBox_ZalriViaForm.Refresh();
						// Set only at the very end, so the wait in DisposeAndClose also covers
						// drawing to the surface.
						finishedDrawing = true;

						#endregion
					}

				}


				/// <summary>
				/// Writes one debug-log entry: the current GGA sentence, cut count, boom slew in
				/// degrees and the latest full kinematics snapshot. It takes lockGGA and then
				/// lockAllInfo; any other code that takes both must use the same order. Write
				/// failures are swallowed.
				/// </summary>
				void SendLog(object obj)
				{
					try
					{
						lock (lockGGA)
						{
							lock (lockAllInfo)
							{
						UseFulIOMethods.WriteDebugLogToDisk(
							mainMenuForm.ggaToSendToJohnDeere +
							" Cuts: " + numberOfCutsJohnDeere.ToString() + "\r\nAngle boom JohnDeere " + (fAngleBoomJohnDeere * 57.29578f).ToString()

							+ ";"
							+ toSendAllInfo + "\r\n\r\n");
							}
						}
					}
					catch (Exception)
					{ }
				}

				#region Update Angles By Calculation

					/// <summary>
					/// Updates the angles by calculating them, based on sensor data
					/// </summary>
					void GetNewAngles()
					{

						#region Sensor

							harvesterAngleStruct.PitchAngleGNSSAntennaPlatForm = mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
							harvesterAngleStruct.RollAngleGNSSAntennaPlatForm = mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;

						#endregion


						#region Sensor- Gyro

							// direction0 replaces the GPS heading with 0, putting the machine in
							// its straight-ahead orientation.
							if (direction0)
							{
							harvesterAngleStruct.DirectionGNSSAntennaPlatform = 0;
							}
							else
							{
								harvesterAngleStruct.DirectionGNSSAntennaPlatform = mainMenuForm.gpsInformation.Direction;
							}

						#endregion

						harvesterAngleStruct.DirectionChangeBetweenFirstAndSecondPlatform = fAngleBetweenBodies;
						// Headings chain: hut = antenna heading + angle between bodies, and below,
						// boom = hut + slew.
						harvesterAngleStruct.DirectionHutPlatform = harvesterAngleStruct.DirectionGNSSAntennaPlatform
															+ harvesterAngleStruct.DirectionChangeBetweenFirstAndSecondPlatform;

						// Hut pitch and roll come from the accelerometer, not from the antenna
						// platform values read above.
						harvesterAngleStruct.PitchAngleHutPlatForm = GetHutPitchAngle();
						harvesterAngleStruct.RollAngleHutPlatForm = GetHutRollAngle();
					
						harvesterAngleStruct.BoomWithRotatorAngle = mainMenuForm.serialPortSupervisor.fArticBoomAngle_UpdatedFromGetArticBoomAngle;

						harvesterAngleStruct.DirectionChangeBoomAndHutPlatform = fAngleBoomJohnDeere;
						harvesterAngleStruct.DirectionBoom = harvesterAngleStruct.DirectionHutPlatform + harvesterAngleStruct.DirectionChangeBoomAndHutPlatform;
		
						// Blends hut roll and boom tilt by the slew angle. At slew 0 it equals the
						// hut roll, at 90° the boom-with-rotator angle, and at 30° it is 0.866 ×
						// roll + 0.5 × boom tilt.
						harvesterAngleStruct.RollAngleBoomRotated = harvesterAngleStruct.RollAngleHutPlatForm * (float)Math.Cos(harvesterAngleStruct.DirectionChangeBoomAndHutPlatform) +
															harvesterAngleStruct.BoomWithRotatorAngle * (float)Math.Sin(harvesterAngleStruct.DirectionChangeBoomAndHutPlatform);

						harvesterAngleStruct.BoomAngle = mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle;
						// A 0/0 inside the atan term makes ArmAngle NaN, which the next check
						// replaces with 0.
						harvesterAngleStruct.ArmAngle = mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle
																				- (differenceArmAnglecal - (float)Math.Atan(lengthArmStraightSideWhileCal / (lengthArmStraightWhileCal + fArmCurrentDiff)));
																
						if (float.IsNaN(harvesterAngleStruct.ArmAngle))
						{
							harvesterAngleStruct.ArmAngle = 0;
						}

						// Chain-saw pitch and roll are set to 0 each tick, so the chain-saw link
						// turns with the boom heading only.
						harvesterAngleStruct.ChainSawPitchAngle = 0;
						harvesterAngleStruct.ChainSawRollAngle = 0;
					}

                
					/// <summary>
					/// Hut tilt from one accelerometer axis: asin of the acceleration over the
					/// sensitivity, minus the calibration offset. A reading larger in size than the
					/// sensitivity is limited to the sensitivity, so Math.Asin stays within its
					/// range.
					/// </summary>
					float GetHutPitchAngle()
					{
						return - (float)Math.Asin(
									Math.Max(-1f, Math.Min(1f, mainMenuForm.serialPortSupervisor.GetAccX(5) / 
																SerialPortSupervisor.fSensorSensitivity))
																) - hutPitchOffset;
					}

					/// <summary>
					/// Same as GetHutPitchAngle, but on the Y axis and with hutRollOffset. Example:
					/// a reading of half the sensitivity gives -asin(0.5) = -0.5236 rad before the
					/// offset.
					/// </summary>
					float GetHutRollAngle()
					{
						return  - (float)Math.Asin(
									Math.Max(-1f, Math.Min(1f, mainMenuForm.serialPortSupervisor.GetAccY(5) / 
																SerialPortSupervisor.fSensorSensitivity))
																) -
									hutRollOffset;
					}
                
				#endregion

					#region EquateHarvester

						#region Equates harvester

							/// <summary>
							/// Computes the chain-saw end for this tick. Each link vector is
							/// defined for pitch, roll and heading of 0. It is copied, pitched
							/// about X, turned by RotationYawPitchRoll(heading, 0, roll) and added
							/// to the running point, starting from the body link. The first three
							/// links use the antenna or hut angles, the boom centre uses the
							/// boom-with-rotator pitch, and the last four use the boom heading. The
							/// result is shifted by the filtered antenna position and converted to
							/// latitude and longitude.
							/// </summary>
							public void EquateHarvester()
							{
								// Cleared first so that AddRotatedJoint finds an empty list and
								// adds the start points.
								pointsToDraw.Clear();

								// Angles are read once per tick, so all links use one consistent
								// set.
								GetNewAngles();

								if (collectAllInfo)
								{
									allInfo.Append("Long X ;" + mainMenuForm.gpsInformation.dLongitude.ToString("F10") + ";");
									allInfo.Append("Lat X ;" + mainMenuForm.gpsInformation.dLatitude.ToString("F10") + ";");
									allInfo.Append("Ant Height ;" + mainMenuForm.gpsInformation.HeightAboveWGS84.ToString("F10") + ";");
									allInfo.Append("Ant X ;" + mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X.ToString("F3") + ";");
									allInfo.Append("Ant Y ;" + mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y.ToString("F3") + ";");
									allInfo.Append("Ant Z ;" + mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z.ToString("F3") + ";");
								}

								#region Body

									// Vector3 is a value type, so this copies the constant and the
									// transforms below leave the constant untouched.
									posBodyTurnRotatingBetweenTwoBodies = posBodyTurnRotatingBetweenTwoBodies_ConstantStartPoint_GPS;

									#region Pitch

										// Pitch comes first, then heading and roll; swapping the
										// two steps would tilt the link about a different axis.
										posBodyTurnRotatingBetweenTwoBodies.TransformCoordinate(Matrix.RotationX(-harvesterAngleStruct.PitchAngleGNSSAntennaPlatForm));

									#endregion

									#region Roll and Direction

										posBodyTurnRotatingBetweenTwoBodies.TransformCoordinate(Matrix.RotationYawPitchRoll(harvesterAngleStruct.DirectionGNSSAntennaPlatform,
																													0,
																						-harvesterAngleStruct.RollAngleGNSSAntennaPlatForm));

									#endregion

										// The first link is assigned, not added, so the running
										// point starts at the body rotation point relative to the
										// antenna.
										posChainSawEndInBodyCoordinates = posBodyTurnRotatingBetweenTwoBodies;

										if (collectAllInfo)
										{
									allInfo.Append("RotCentre turn X ;" + posChainSawEndInBodyCoordinates.X.ToString("F3") + ";");
									allInfo.Append("RotCentre turn Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F3") + ";");
									allInfo.Append("RotCentre turn Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F3") + ";");
									allInfo.Append("Pitch ;" + (-harvesterAngleStruct.PitchAngleGNSSAntennaPlatForm * 57.29578f).ToString("F3") + ";");
									allInfo.Append("Roll ;" + (-harvesterAngleStruct.RollAngleGNSSAntennaPlatForm * 57.29578f).ToString("F3") + ";");
									allInfo.Append("Direction ;" + (-harvesterAngleStruct.DirectionGNSSAntennaPlatform * 57.29578f).ToString("F3") + ";");
								}
								if (showInfo)
								{
									allInfo.Append("RotCentre turn X ;" + posChainSawEndInBodyCoordinates.X.ToString("F3") + ";");
									allInfo.Append("RotCentre turn Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F3") + ";");
									allInfo.Append("RotCentre turn Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F3") + ";"); 
								}
							
								#endregion

								#region Second body - not to be used?

									// The second-body link uses the hut pitch, heading and roll.
									posRotatingCentreBetweenTwoBodies2 = posRotatingCentreBetweenTwoBodies2_ConstantStartPoint_GPS;

									#region Pitch

										posRotatingCentreBetweenTwoBodies2.TransformCoordinate(Matrix.RotationX(-harvesterAngleStruct.PitchAngleHutPlatForm));

									#endregion

									#region Roll and Direction

										posRotatingCentreBetweenTwoBodies2.TransformCoordinate(Matrix.RotationYawPitchRoll(harvesterAngleStruct.DirectionHutPlatform,
														0,
														-harvesterAngleStruct.RollAngleHutPlatForm));

									#endregion

									AddRotatedJoint(ref posChainSawEndInBodyCoordinates, posRotatingCentreBetweenTwoBodies2);

										if (collectAllInfo)
										{
									allInfo.Append("RotCentre X ;" + posChainSawEndInBodyCoordinates.X.ToString("F3") + ";");
									allInfo.Append("RotCentre Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F3") + ";");
									allInfo.Append("RotCentre Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F3") + ";");
									allInfo.Append("Pitch ;" + (-harvesterAngleStruct.PitchAngleGNSSAntennaPlatForm * 57.29578f).ToString("F3") + ";");
									allInfo.Append("Roll ;" + (-harvesterAngleStruct.RollAngleGNSSAntennaPlatForm * 57.29578f).ToString("F3") + ";");
									allInfo.Append("Direction ;" + (-harvesterAngleStruct.DirectionGNSSAntennaPlatform * 57.29578f).ToString("F3") + ";");
							}
									if (showInfo)
									{
									allInfo.Append("RotCentre X ;" + posChainSawEndInBodyCoordinates.X.ToString("F3") + ";");
									allInfo.Append("RotCentre Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F3") + ";");
									allInfo.Append("RotCentre Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F3") + ";");
								} 
							
								#endregion

								#region Platform

										//Platform ROTATION CENTRE
									Vector3 a = posRotatingBoomPlatform_ConstantStartPoint_GPS;

									//Platform ROTATION CENTRE
									#region Pitch

										a.TransformCoordinate(Matrix.RotationX(-harvesterAngleStruct.PitchAngleHutPlatForm));

									#endregion

									#region Roll and Direction

										// The platform link takes the hut heading and roll after
										// the hut pitch.
										a.TransformCoordinate(Matrix.RotationYawPitchRoll(harvesterAngleStruct.DirectionHutPlatform,
																											0,
																											- harvesterAngleStruct.RollAngleHutPlatForm));
									#endregion

									AddRotatedJoint(ref posChainSawEndInBodyCoordinates, a);
							
										if (collectAllInfo)
										{
									allInfo.Append("RotBoomPlatCentre X ;" + posChainSawEndInBodyCoordinates.X.ToString("F3") + ";");
									allInfo.Append("RotBoomPlatCentre Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F3") + ";");
									allInfo.Append("RotBoomPlatCentre Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F3") + ";");
									allInfo.Append("Pitch ;" + (-harvesterAngleStruct.PitchAngleHutPlatForm * 57.29578f).ToString("F3") + ";");
									allInfo.Append("Roll ;" + (-harvesterAngleStruct.RollAngleHutPlatForm * 57.29578f).ToString("F3") + ";");
									allInfo.Append("Direction ;" + (-harvesterAngleStruct.DirectionHutPlatform * 57.29578f).ToString("F3") + ";");
								}
								if (showInfo)
								{
									allInfo.Append("RotBoomPlatCentre X ;" + posChainSawEndInBodyCoordinates.X.ToString("F3") + ";");
									allInfo.Append("RotBoomPlatCentre Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F3") + ";");
									allInfo.Append("RotBoomPlatCentre Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F3") + ";");
								}	

								#endregion

								#region RotCentre Boom

								//RotCentre Boom
								Vector3 b = posRotationCentreBoom_ConstantStartPoint_GPS;

								//RotCentre Boom
								#region Pitch - BoomWithRotatorAngle

									b.TransformCoordinate(Matrix.RotationX(-harvesterAngleStruct.BoomWithRotatorAngle));

								#endregion

								#region Roll and Direction

									// The boom centre link is pitched by the boom-with-rotator
									// angle but still turned with the hut heading and roll.
									b.TransformCoordinate(Matrix.RotationYawPitchRoll(harvesterAngleStruct.DirectionHutPlatform,
																		0,
														    -harvesterAngleStruct.RollAngleHutPlatForm));

								#endregion

								AddRotatedJoint(ref posChainSawEndInBodyCoordinates, b);

									if (collectAllInfo)
									{
								allInfo.Append("RotBoomCentre X ;" + posChainSawEndInBodyCoordinates.X.ToString("F3") + ";");
								allInfo.Append("RotBoomCentre Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F3") + ";");
								allInfo.Append("RotBoomCentre Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F3") + ";");
								allInfo.Append("Boom rot angle ;" + (-harvesterAngleStruct.BoomWithRotatorAngle * 57.29578f).ToString("F3") + ";");
								allInfo.Append("Roll ;" + (-harvesterAngleStruct.RollAngleHutPlatForm * 57.29578f).ToString("F3") + ";");
								allInfo.Append("Direction ;" + (-harvesterAngleStruct.DirectionHutPlatform * 57.29578f).ToString("F3") + ";");
							}
								if (showInfo)
								{
									allInfo.Append("RotBoomCentre X ;" + posChainSawEndInBodyCoordinates.X.ToString("F3") + ";");
									allInfo.Append("RotBoomCentre Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F3") + ";");
									allInfo.Append("RotBoomCentre Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F3") + ";");
								}

								#endregion

								#region Boom "boltStart"

									//Boom "bold start"
									Vector3 c = posBoomBolt_ConstantStartPoint_GPS;

									//Boom "bold start"
									#region Pitch

										c.TransformCoordinate(Matrix.RotationX(-harvesterAngleStruct.BoomWithRotatorAngle));

									#endregion

									#region Roll and Direction

										// From the boom bolt onwards, links turn with the boom
										// heading and the slew-blended roll.
										c.TransformCoordinate(Matrix.RotationYawPitchRoll(harvesterAngleStruct.DirectionBoom,
																	0,
																	- harvesterAngleStruct.RollAngleBoomRotated));

									#endregion

									AddRotatedJoint(ref posChainSawEndInBodyCoordinates, c);

										if (collectAllInfo)
										{
									allInfo.Append("BoomBolt X ;" + posChainSawEndInBodyCoordinates.X.ToString("F3") + ";");
									allInfo.Append("BoomBolt Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F3") + ";");
									allInfo.Append("BoomBolt Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F3") + ";");
									allInfo.Append("Boom rot angle ;" + (-harvesterAngleStruct.BoomWithRotatorAngle * 57.29578f).ToString("F3") + ";");
									allInfo.Append("Roll ;" + (-harvesterAngleStruct.RollAngleBoomRotated * 57.29578f).ToString("F3") + ";");
									allInfo.Append("Direction ;" + (-harvesterAngleStruct.DirectionBoom * 57.29578f).ToString("F3") + ";");
								}
								if (showInfo)
								{
									allInfo.Append("BoomBolt X ;" + posChainSawEndInBodyCoordinates.X.ToString("F3") + ";");
									allInfo.Append("BoomBolt Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F3") + ";");
									allInfo.Append("BoomBolt Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F3") + ";");
								} 
								#endregion

								#region Arm

									//Arm
									Vector3 d = posArmBolt_ConstantStartPoint;

									//Arm
									#region Pitch

										d.TransformCoordinate(Matrix.RotationX(-harvesterAngleStruct.BoomAngle));

									#endregion

									#region Roll and Direction

										d.TransformCoordinate(Matrix.RotationYawPitchRoll(harvesterAngleStruct.DirectionBoom,
																	0,
																	-harvesterAngleStruct.RollAngleBoomRotated));

									#endregion

									AddRotatedJoint(ref posChainSawEndInBodyCoordinates, d);

										if (collectAllInfo)
										{
									allInfo.Append("ArmBolt X ;" + posChainSawEndInBodyCoordinates.X.ToString("F1") + ";");
									allInfo.Append("ArmBolt Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F1") + ";");
									allInfo.Append("ArmBolt Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F1") + ";");
									allInfo.Append("Boom angle ;" + (-harvesterAngleStruct.BoomAngle * 57.29578f).ToString("F1") + ";");
									allInfo.Append("Roll ;" + (-harvesterAngleStruct.RollAngleBoomRotated * 57.29578f).ToString("F1") + ";");
									allInfo.Append("Direction ;" + (-harvesterAngleStruct.DirectionBoom * 57.29578f).ToString("F1") + ";");
								}
								if (showInfo)
								{
									allInfo.Append("ArmBolt X ;" + posChainSawEndInBodyCoordinates.X.ToString("F3") + ";");
									allInfo.Append("ArmBolt Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F3") + ";");
									allInfo.Append("ArmBolt Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F3") + ";");
								}

								#endregion

								#region CutterHead

									//CutterHead
									Vector3 e = posCutterheadBolt_ConstantStartPoint;

								//CutterHead
								#region Pitch

									e.TransformCoordinate(Matrix.RotationX(-harvesterAngleStruct.ArmAngle));

								#endregion

								#region Roll and Direction

									e.TransformCoordinate(Matrix.RotationYawPitchRoll(harvesterAngleStruct.DirectionBoom,
																	0,
																	- harvesterAngleStruct.RollAngleBoomRotated));
															
								#endregion

									AddRotatedJoint(ref posChainSawEndInBodyCoordinates, e);

										if (collectAllInfo)
										{
									allInfo.Append("CutterHeadBolt X ;" + posChainSawEndInBodyCoordinates.X.ToString("F1") + ";");
									allInfo.Append("CutterHeadBolt Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F1") + ";");
									allInfo.Append("CutterHeadBolt Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F1") + ";");
									allInfo.Append("Arm angle ;" + (-harvesterAngleStruct.ArmAngle * 57.29578f).ToString("F1") + ";");
								}
									if (showInfo)
									{
									allInfo.Append("CutterHeadBolt X ;" + posChainSawEndInBodyCoordinates.X.ToString("F3") + ";");
									allInfo.Append("CutterHeadBolt Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F3") + ";");
									allInfo.Append("CutterHeadBolt Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F3") + ";");
								}

								#endregion

								#region ChainSaw
								//Chain saw
								Vector3 f = posChainSaw_ConstantStartPoint;

								//Chain saw
								#region Pitch

									f.TransformCoordinate(Matrix.RotationX(-harvesterAngleStruct.ChainSawPitchAngle));

								#endregion

								#region Roll and Direction
									// The chain saw uses its own roll, 0 from GetNewAngles,
									// instead of the blended boom roll.
									f.TransformCoordinate(Matrix.RotationYawPitchRoll(harvesterAngleStruct.DirectionBoom,
																				0,
																				-harvesterAngleStruct.ChainSawRollAngle));
								#endregion

								AddRotatedJoint(ref posChainSawEndInBodyCoordinates, f);

									if (collectAllInfo)
									{
								allInfo.Append("ChainSawEnd X ;" + posChainSawEndInBodyCoordinates.X.ToString("F1") + ";");
								allInfo.Append("ChainSawEnd Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F1") + ";");
								allInfo.Append("ChainSawEnd Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F1") + ";");
								allInfo.Append("ChainSawPitch ;" + (-harvesterAngleStruct.ChainSawPitchAngle * 57.29578f).ToString("F1") + ";");
								}
									if (showInfo)
									{
									allInfo.Append("ChainSawEnd X ;" + posChainSawEndInBodyCoordinates.X.ToString("F3") + ";");
									allInfo.Append("ChainSawEnd Y ;" + posChainSawEndInBodyCoordinates.Y.ToString("F3") + ";");
									allInfo.Append("ChainSawEnd Z ;" + posChainSawEndInBodyCoordinates.Z.ToString("F3") + ";");
								}	

								#endregion

								#region Convert to LatLong

								chainSawBucketPostionGPSNorthXEastYHeightZ = Set_dBucketPosition();

								if (collectAllInfo)
								{
									allInfo.Append("ChainSaw X ;" + chainSawBucketPostionGPSNorthXEastYHeightZ.X.ToString("F1") + ";");
									allInfo.Append("ChainSaw Y ;" + chainSawBucketPostionGPSNorthXEastYHeightZ.Y.ToString("F1") + ";");
									allInfo.Append("ChainSaw Z ;" + chainSawBucketPostionGPSNorthXEastYHeightZ.Z.ToString("F1") + ";");
								}

								// Grid north and east go through the GPS transformation on
								// mainMenuForm; height is not transformed.
								mainMenuForm.gpsInformation.GetLatLongFromXY(chainSawBucketPostionGPSNorthXEastYHeightZ.X,
																			chainSawBucketPostionGPSNorthXEastYHeightZ.Y,
																			out chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.X,
																			out chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Y);
						
								chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Z = chainSawBucketPostionGPSNorthXEastYHeightZ.Z;

								if (collectAllInfo)
								{
									allInfo.Append("ChainSawLat X ;" + chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.X.ToString("F10") + ";");
									allInfo.Append("ChainSawLong Y ;" + chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Y.ToString("F10") + ";");
									allInfo.Append("ChainSawHeight Z ;" + chainSawBucketPostionGPSLatitudeXLongitudeYHeightZ.Z.ToString("F10") + ";");
								} 
								#endregion

								// Hands this tick's entries to SendLog under lockAllInfo and
								// starts a new builder, so each log entry holds only the latest
								// tick.
								if (collectAllInfo)
								{
									lock (lockAllInfo)
									{
										toSendAllInfo = allInfo.ToString();
										allInfo = new StringBuilder();
									}
								}
							}

							#region AddRotatedJoint

								/// <summary>
								/// Adds one rotated link to the running point. While the top view
								/// is shown it also records screen points: on the first call of a
								/// tick, the antenna point and the point before this link, then the
								/// new end after every call. The seven calls per tick give 9 points
								/// and 8 drawn segments. Every point is moved by minus half of
								/// MainMenuForm.MiddleOfDownwardScreen.Y. The second parameter is
								/// the link vector to add.
								/// </summary>
								void AddRotatedJoint(ref Vector3 posChainSawEndInBodyCoordinates, Vector3 posRotatingCentreBetweenTwoBodies2)
								{
									if (whatToDraw == WhatToDraw.TopView && pointsToDraw.Count == 0)
									{
										Point p = new Point();
										Map_Functions_Class.ConvertToPointsOnScreen(posChainSawEndInBodyCoordinates, ref p, cam);
										pointsToDraw.Add(MathLibrary.Add(new Point(0, - (int)Math.Round(MainMenuForm.MiddleOfDownwardScreen.Y / 2d)), antennaPointTopView));
										pointsToDraw.Add(MathLibrary.Add(new Point(0, - (int)Math.Round(MainMenuForm.MiddleOfDownwardScreen.Y / 2d)), p));
									}
									posChainSawEndInBodyCoordinates.Add(posRotatingCentreBetweenTwoBodies2);
									if (whatToDraw == WhatToDraw.TopView)
									{
										Point p = new Point();
										Map_Functions_Class.ConvertToPointsOnScreen(posChainSawEndInBodyCoordinates, ref p, cam);
										pointsToDraw.Add(MathLibrary.Add(new Point(0, - (int)Math.Round(MainMenuForm.MiddleOfDownwardScreen.Y / 2d)), p));
									}
								}

							#endregion

							#region Set_dBucketPosition

								/// <summary>
								/// Turns the body-frame point into grid coordinates by swapping
								/// axes: body Z goes to north (X), body X to east (Y) and body Y to
								/// height (Z), each added to the filtered antenna position.
								/// Example: body (2, -1, 5) with antenna (100, 200, 50) gives north
								/// 105, east 202 and height 49.
								/// </summary>
								public dVector3 Set_dBucketPosition()
								{
									return new dVector3()
									{
										//this do be opposite not to ruin all variables.
										Y = posChainSawEndInBodyCoordinates.X + mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Y,
										Z = posChainSawEndInBodyCoordinates.Y + mainMenuForm.gpsInformation.RawGPS_Position_Filtered.Z,
										X = posChainSawEndInBodyCoordinates.Z + mainMenuForm.gpsInformation.RawGPS_Position_Filtered.X
									};
								}

								#endregion

						#endregion

					#endregion

			#endregion
        
		#region Buttons

			#region Button Settings

				/// <summary>
				/// Creates the log button hidden, plus the back button; the settings, up and down
				/// buttons are created in AddControlsAndCreateObjects.
				/// </summary>
				private void ButtonSettings()
				{
					#region Instansierer knapper

					logButton = mainMenuForm.gmc.buttonMet.GetLogSystemButton(mainMenuForm, this, false);
					logButton.Visible = false;

					#endregion
					#region Legger til på knappene

					logButton.Pressed += new EventHandler(logButton_Pressed);

					#endregion

					#region Tilbake-knapp

					MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
					MainMenuButton.Pressed += new EventHandler(MainMenuButton_Pressed);

					#endregion
				}

			#endregion

		#region logButton_Pressed

				/// <summary>
				/// Only turns full logging on; nothing in this form turns it off again.
				/// </summary>
				void logButton_Pressed(object sender, EventArgs e)
				{
					collectAllInfo = true;
				}

			#endregion

			#region saveButton_Pressed

				/// <summary>
				/// Toggles direction0, which makes GetNewAngles use heading 0.
				/// </summary>
				void SaveButton_Pressed(object sender, EventArgs e)
				{
					if (direction0)
					{
						direction0 = false;
					}
					else
					{
						direction0 = true;
					}
				}

			#endregion

			#region MainMenuButton_Pressed

				/// <summary>
				/// Re-enables and shows the main menu before closing this form.
				/// </summary>
				void MainMenuButton_Pressed(object sender, EventArgs e)
				{
					mainMenuForm.Enabled = true;
					mainMenuForm.Visible = true;
					mainMenuForm.Activate();
					DisposeAndClose();
				}

			#endregion

		#endregion

		#region Dispose and close

			/// <summary>
			/// Tears down in this order: set the stop flag for the loops, detach the data-received
			/// handler, close the ports, and detach the tick handler. It then waits up to five 100
			/// ms steps for a running tick to finish before disposing the drawing objects, the
			/// controls and the form. Removing a handler with a new delegate works because
			/// delegates compare equal by target and method.
			/// </summary>
			public override void DisposeAndClose()
			{
				leaveWindow = true;

				try
				{
				mainMenuForm.serialportJohnDeere.DataReceived -= new SerialDataReceivedEventHandler(serialportJohnDeere_DataReceived);
				}
				catch
				{ }

				// Closing the port can make a pending read in the ADC loop throw
				// InvalidOperationException; the loop's catch absorbs it, and the stop flag then
				// ends the loop.
				serialportADC.Close();
				serialportADC.Dispose();

				if (serialPortNewArmSensor != null)
				{
					serialPortNewArmSensor.Close();
					serialPortNewArmSensor.Dispose();
				}

				#region Events

					if (mainMenuForm != null)
					{
					mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
					}

				#endregion

				int counter = 0;
				// Gives an in-progress tick up to about 500 ms before the pen and brush it draws
				// with are disposed.
				while (!finishedDrawing && counter < 5)
				{
					counter++;
					Thread.Sleep(100);
				}

				UseFulDisposeMethods.Dispose(excavatorPen);
				UseFulDisposeMethods.Dispose(pointBrush);

				#region Åpen rutine

					if (MainMenuButton != null)
					{
						MainMenuButton.Pressed -= new EventHandler(MainMenuButton_Pressed);
					}

				#endregion

				#region Dispose

					if (MainMenuButton != null)
					{
						MainMenuButton.Dispose();
					}

					for (int i = 0; i < Controls.Count; i++)
					{
						UseFulDisposeMethods.Dispose(Controls[i]);
					}

					UseFulDisposeMethods.CloseAndDispose(this);

				#endregion
			}

			/// <summary>
			/// Releases the designer components when disposing, then disposes the base form.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}

		#endregion

		#region Designer

			/// <summary>
			/// Designer layout: a 638 × 455 client area with DPI auto-scaling and key preview.
			/// </summary>
			private void InitializeComponent()
			{
				this.SuspendLayout();
				this.AutoScaleDimensions = new SizeF(96F, 96F);
				this.AutoScaleMode = AutoScaleMode.Dpi;
				this.AutoScroll = true;
				this.ClientSize = new Size(638, 455);
				this.KeyPreview = true;
				this.Name = "HarvesterForm";
				this.Text = "HarvesterForm";
				this.ResumeLayout(false);
			}

		#endregion

			#region Nested

				/// <summary>
				/// Page selector for the tick's switch; the button handlers, not these numeric
				/// values, set the page order.
				/// </summary>
				private enum WhatToDraw
				{
					mostImportantInfo = 1,
					IncomingDataHardware = 2,
					PositionInfo = 3,
					FirstPartOfOther = 4,
					SecondPartOfOther = 5,
					ThirdPartOfOther = 6,
					TopView = 7,
					GGAInfo = 8,

				}

				/// <summary>
				/// Mutable struct holding one tick's angles in radians, filled by GetNewAngles and
				/// read by EquateHarvester. It is held in a field, and setting its properties
				/// through that field changes the stored value; setting them on a copy returned
				/// from a property or method would not.
				/// </summary>
				struct HarvesterAngleStruct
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

					public float ChainSawRollAngle
					{
						get
						{
							return chainSawRollAngle;
						}
						set
						{
							chainSawRollAngle = value;
						}
					}

					public float ChainSawPitchAngle
					{
						get
						{
							return chainSawPitchAngle;
						}
						set
						{
							chainSawPitchAngle = value;
						}
					}

					public float RollAngleBoomRotated
					{
						get
						{
							return rollAngleBoomRotated;
						}
						set
						{
							rollAngleBoomRotated = value;
						}
					}

					public float BoomAngle
					{
						get
						{
							return boomAngle;
						}
						set
						{
							boomAngle = value;
						}
					}

					public float ArmAngle
					{
						get
						{
							return amAngle;
						}
						set
						{
							amAngle = value;
						}
					}

					public float CutterHeadAngle
					{
						get
						{
							return cutterHeadAngle;
						}
						set
						{
							cutterHeadAngle = value;
						}
					}

					public float PitchAngleGNSSAntennaPlatForm
					{
						get
						{
							return pitchAngleGNSSAntennaPlatForm;
						}
						set
						{
							pitchAngleGNSSAntennaPlatForm = value;
						}
					}

					public float RollAngleGNSSAntennaPlatForm
					{
						get
						{
							return rollAngleGNSSAntennaPlatForm;
						}
						set
						{
							rollAngleGNSSAntennaPlatForm = value;
						}
					}

					public float DirectionGNSSAntennaPlatform
					{
						get
						{
							return gNSSAntennaPlatformDirection;
						}
						set
						{
							gNSSAntennaPlatformDirection = value;
						}
					}

					public float PitchAngleHutPlatForm
					{
						get
						{
							return pitchAngleHutPlatForm;
						}
						set
						{
							pitchAngleHutPlatForm = value;
						}
					}

					public float RollAngleHutPlatForm
					{
						get
						{
							return rollAngleHutPlatForm;
						}
						set
						{
							rollAngleHutPlatForm = value;
						}
					}

					public float DirectionChangeBoomAndHutPlatform
					{
						get
						{
							return directionChangeBoomAndHutPlatform;
						}
						set
						{
							directionChangeBoomAndHutPlatform = value;
						}
					}

					public float DirectionBoom
					{
						get
						{
							return directionBoom;
						}
						set
						{
							directionBoom = value;
						}
					}

					public float BoomWithRotatorAngle
					{
						get
						{
							return boomWithRotatorAngle;
						}
						set
						{
							boomWithRotatorAngle = value;
						}
					}

					public float DirectionHutPlatform
					{
						get
						{
							return directionHutPlatform;
						}
						set
						{
							directionHutPlatform = value;
						}
					}

					public float DirectionChangeBetweenFirstAndSecondPlatform
					{
						get
						{
							return directionChangeBetweenFirstAndSecondPlatform;
						}
						set
						{
							directionChangeBetweenFirstAndSecondPlatform = value;
						}
					}

					public float ArticBoomAngle
					{
						get
						{
							return articBoomAngle;
						}
						set
						{
							articBoomAngle = value;
						}
					}
				}
			#endregion
	}
}
