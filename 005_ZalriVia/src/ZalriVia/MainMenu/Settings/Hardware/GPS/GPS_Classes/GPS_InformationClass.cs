using System;
using System.Collections;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using ClassDefinitions;
using ZalriVia.GnssPositioning;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.Business.Kinematics;
using RentaDex;
using Microsoft.WindowsMobile.DirectX;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using System.Reflection;
using System.Collections.Generic;
using System.Security.Cryptography;
using ZalriVia.Sensor;
using System.Xml.Serialization;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.GPS_Classes;
using TorlaLin.Mathematics;
using ZalriVia.Business.Kinematics;
using TorlaLin.Enums;
using ZalriVia.Enums;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
	/// <summary>
	/// Holds a MainMenuForm and subscribes to its serialPortSupervisor and, in demo modes, to its
	/// simulator timer, so those events keep calling this instance until ReleaseSerialPorts removes
	/// the handlers.
	/// </summary>
	internal class GPS_InformationClass
	{
        /// <summary>
        /// Selects how OnDataReceived treats incoming text. Regular parses NMEA. The two Waiting
        /// values collect text until a list terminator appears. All other values collect modem
        /// replies and advance cellStatus.
        /// </summary>
        [Obfuscation(ApplyToMembers = true, Feature = "renaming")]
		internal enum TypeOfOperation
		{
			Regular,
			ConnectingCellular,
			GettingMountPoints,
			/// <summary>
			/// Set while a mount point list is awaited; OnDataReceived switches to
			/// GettingMountPoints once "ENDSOURCETAB" has arrived.
			/// </summary>
			WaitingForMpuntPointsList,
			GettingBaszenlaLorList,
			WaitingBaszenlaLorList,
			SavingBaszenlaLorSettings,
			ConnectingBase,
            DisConnectingCellular
		}

        [Obfuscation(ApplyToMembers = true, Feature = "renaming")]
		internal enum TypeOfNMEAMessageToSend
		{
			/// <summary>
			/// The only message type; SendGPSMessage turns it into text with GPSMessages.GetMessage
			/// and appends the checksum.
			/// </summary>
			CallCPOSAlrinor
		}

		/// <summary>
		/// Raised by ReadThread, with this instance as sender, whenever bytes are waiting in the
		/// port buffer; the handler does the actual reading.
		/// </summary>
		internal delegate void SerialDataReceivedEventHandler(object sender);

        // For log for radius check.
        internal struct LogForRadiusCheckStruct
        {
            private dVector3 position;
            internal dVector3 Position
            {
                get { return position; }
                set { position = value; }
            }

            private FixQuality fixQuality;
            internal FixQuality FixQuality
            {
                get { return fixQuality; }
                set { fixQuality = value; }
            }

            internal LogForRadiusCheckStruct(dVector3 positionIncoming, FixQuality fixQuality)
            {
                position = positionIncoming;
                this.fixQuality = fixQuality;
            }
        }

        /// <summary>
        /// Minimum 3D distance the machine must move before the driving-heading reference points
        /// advance. From a reference at (0,0,0), a fix at (0.3,0.3,0) is 0.42 away, so the
        /// reference stays and the heading is measured from the older point.
        /// </summary>
        private const double dLimitBeforeChangingPrevPint = 0.5;

        /// <summary>
        /// Allowed gap between a fix's distance to the estimated centre and dKnownRadius before the
        /// estimate is dropped. StartEstimSlewCenterRadius widens it to 50 and
        /// StopEstimSlewCenterRadius sets it back to 0.25.
        /// </summary>
        private double dLimitOffRadiusDifference = .25;
        internal bool bConnectedToRadioVeltebex;
        internal bool bScriptSuccesful;
		internal TypeOfOperation typeOfOperation;
		internal ExtractGPSInformationClass.ParseResultNMEA parseResultNMEA;
		internal TransformationClass transClass;
		internal bool bCouldNotParse;
		internal float fHeightAdjustedDataGrid;
		/// <summary>
		/// Once ReleaseSerialPorts or UnHookEventsForDebug sets this, neither the serial handler
		/// nor the simulator tick re-adds itself after running; HookEventsAfterDebug clears it.
		/// </summary>
		bool bDoNotRehook;

		internal PositionSystemStruct positionSystemStruct;

		/// <summary>
		/// Horizontal distance from the main antenna to the slew centre: the square root of roll
		/// length squared plus pitch length squared, so roll 3 and pitch 4 give 5.
		/// </summary>
		internal double dKnownRadius;
		/// <summary>
		/// Copy of calcCentreOfCircle.bCircleCentreFound, taken at the end of each
		/// DoCircleCentreCalculations pass; CircleCentreFound and the demo branch read it.
		/// </summary>
		bool bCircleCentreFound;

		/// <summary>
		/// Modem dialogue state. OnDataReceived moves it to ReturnValueInPlace when the reply
		/// expected for the current state has arrived.
		/// </summary>
		internal CellularConnectionStatus cellStatus = CellularConnectionStatus.ConnectingToCellChip;


		internal System.IO.Ports.SerialPort serialPort1;
		internal System.IO.Ports.SerialPort serialPort2;

		internal CalculateCentreOfCircle calcCentreOfCircle;

		/// <summary>
		/// Set true by the first text handled in the operation branch of OnDataReceived or by a
		/// demo fix. Nothing in this class sets it back; while it is true, Update does not redial.
		/// </summary>
		bool bInContactWithCOM1;

		//Fakta fra GPS

		internal ExtractGPSInformationClass extractGPSInfoCOM1;
		internal bool bValuesReceivedCom1;

		// Resultat av beregninger...

		dVector3 dFinalCalculationsToReturn = new dVector3();
		bool bLatestMessageOK;
		/// <summary>
		/// Recent accepted sentences, exposed through lastTwentyNMEAs; DoEverythingIfStringSeemsOK
		/// adds to it only while ShowLogButtonInDiggingWindow is set.
		/// </summary>
		stringArrayStruct stringArray = new stringArrayStruct(20);

		/// <summary>
		/// Demo offset, added with swapped axes to simulated fixes; set through DemoModeToAdd.
		/// </summary>
		dVector3 demoModeToAdd = new dVector3();
		internal string sLatestIncomingMessageCom1 = "";

		/// <summary>
		/// Working position of the main antenna. Each fix overwrites it in SetGPSPosCom1, then the
		/// transformation, offset-subtraction and demo steps change it in place.
		/// </summary>
		dVector3 gpsPosition = new dVector3();

		/// <summary>
		/// Previous smoothed receiver position: the state of the low-pass filter in SetGPSPosCom1.
		/// </summary>
		dVector3 dIncomingGPSPosCom1 = new dVector3();

        string[] sTempFaultyGPS;
        /// <summary>
        /// Separator used to cut LLQ input into single sentences.
        /// </summary>
        char[] sSplitGPSChar = new char[] { '$' };

		private MainMenuForm mainMenuForm;

		/// <summary>
		/// Copies of the supervisor's pitch and roll, refreshed on every NewSensorData event.
		/// </summary>
		double dPitchAngleInRad;

		double dRollAngleInRad;

		/// <summary>
		/// WithDrawHeightAdjusted adds this to gpsPosition.Z; Update sets it to 0.
		/// </summary>
		internal double dBucketHeightAdjusted;

		/// <summary>
		/// Simulated single-antenna position built from the machine settings: X from the pitch
		/// length, Y from the roll length, Z from the height.
		/// </summary>
		dVector3 dDemoOneAntennaPos = new dVector3();

		bool bLogGPSData;
		string[] sGPSData;

		/// <summary>
		/// Heading in radians, written by CalculateDirection. For one antenna it is the angle from
		/// the position towards the circle centre, or the driving heading while no centre is known.
		/// For two antennas it is the filtered yaw.
		/// </summary>
		internal float fDirection;

		internal TypeOfPositionSystem typeOfPositionSystem;

		DiggingModes_ZalriViaGPS digModesZalriViaGPS;

		/// <summary>
		/// While set, every chunk counts as a complete message, but the brand parsing is skipped,
		/// so script replies do not move the position.
		/// </summary>
		internal bool bSendingScript;

		internal bool bConnectedToInternet;

		int iCounter_DataReceivedCom1;

		/// <summary>
		/// Diagnostic sizes from the last split of a multi-sentence message: total length, number
		/// of pieces and the lengths of the first three pieces, with zero where a piece is missing.
		/// </summary>
		internal int iDEBUG_NMEA_InBufferStringLength;
		internal int iDEBUG_NMEA_SplittedStringLength;
		internal int iDEBUG_NMEA_LengthSplittedArrayElement0;
		internal int iDEBUG_NMEA_LengthSplittedArrayElement1;
		internal int iDEBUG_NMEA_LengthSplittedArrayElement2;

		/// <summary>
		/// Keeps the simulator tick from being hooked twice when Update runs more than once.
		/// </summary>
		bool bHookedToSimulator;

		/// <summary>
		/// Height after unit conversion but before any datum step; it is restored when
		/// ContinueToUseWGS84EllipsoidHeightAfterHelmert is set.
		/// </summary>
		double ellipsoidalHeightBeforeHelmert;

		internal bool bNewSendt;
		internal bool bScriptFinished;

		internal string sMountpointList = "";

		/// <summary>
		/// Result of the last newline split, reused by every brand branch.
		/// </summary>
		string[] sMultipleSentencesNMEA = new string[0];

		/// <summary>
		/// Projected position at the last recalculation of AngleDifference. TransFormCoordinates
		/// repeats the recalculation once the raw position has moved more than 50 units from it
		/// horizontally.
		/// </summary>
		dVector3 positionLastRecalced = new dVector3();

		/// <summary>
		/// The two reference points for the driving heading: the latest point at which the machine
		/// had moved past dLimitBeforeChangingPrevPint, and the point before that.
		/// </summary>
		dVector3 dPreviousBeforeLimit = new dVector3();
		dVector3 dPreviousPreviousBeforeLimit = new dVector3();

		/// <summary>
		/// Previous output of the transformed path: the filter state for the smoothing inside
		/// TransFormCoordinates.
		/// </summary>
		dVector3 dPreviousWhenNotDirectlyInGPS = new dVector3();

		internal string sNewestOut = "";

		/// <summary>
		/// Raw log of incoming text and outgoing commands; LogGPSData replaces it with an empty
		/// list each time logging is switched on.
		/// </summary>
		internal ArrayList gpsDataArrayList = new ArrayList();

		internal dVector3 DemoModeToAdd
		{
			get { return demoModeToAdd; }
			// NaN components are replaced by 0, so a NaN coordinate taken from map data never
			// spreads into the demo positions; (NaN, 2, 3) is stored as (0, 2, 3).
			set
			{
				if (double.IsNaN(value.X))
				{
					value.X = 0;
				}
				if (double.IsNaN(value.Y))
				{
					value.Y = 0;
				}
				if (double.IsNaN(value.Z))
				{
					value.Z = 0;
				}
				demoModeToAdd = value;
			}
		}

		/// <summary>
		/// Re-reads machine and project settings and rebuilds derived state. This covers the
		/// two-antenna vectors, dKnownRadius, the demo antenna position and offset, the site
		/// offset, the digging mode, the DataGrid height and a fresh TransformationClass. The
		/// constructor calls it before typeOfPositionSystem is copied from the struct and before
		/// bAutoDialGPS is read. During construction, therefore, the two-antenna block depends on
		/// the field's earlier value and the redial sees bAutoDialGPS as false. The constructor
		/// repeats the antenna setup and dials by itself afterwards.
		/// </summary>
		internal void UpdateTransformationAndHeightAdjustedAndValueToSubtract()
		{
			if (typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
			{
                mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

				SetBodyAntennaOneToTwo();

                // Body-frame vector from antenna 1 to the slew centre, laid out like the antenna
                // baseline (X roll, Y height, Z pitch); roll 1.2 and pitch 0.8 give (-1.2, 0,
                // 0.8).
                vBody_Ant1SlewCenter = new Vector3(-mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName), 0, mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName));
			}

			//Height adjusted bucket

			try
			{
				dBucketHeightAdjusted = 0;
			}
			catch
			{ }

			dKnownRadius = Math.Sqrt(Math.Pow(mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName), 2) + Math.Pow(mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName), 2));

			dDemoOneAntennaPos.X = mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
			dDemoOneAntennaPos.Y = mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
			dDemoOneAntennaPos.Z = mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

			// Value to Subtract

			try
			{
				// Exceptions from this and the following settings read are swallowed, so a failed
				// read keeps the previous value.
				mainMenuForm.ValueToSubtractFromEverything = mainMenuForm.zalriViaProjectSettingsIO.ReadValueToSubtractEverything(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
			}
			catch
			{ }

			// Diggingmode

			try
			{
				digModesZalriViaGPS = mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
			}
			catch
			{ }

			// Demo-mode to add...

			if(UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
			{
				// In demo or 2D mode with map data loaded, the demo offset is taken from the
				// middle element of that data.
				if(mainMenuForm.xmlMapInfo != null && !mainMenuForm.SETTINGS_DEBUG_UseRegularCoordinates)
				{
					// Take a corner in middle...
					try
					{
						if(digModesZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_Triangles)
						{
							if(mainMenuForm.xmlMapInfo.surfaceArray.Length > 0)
							{
								if(mainMenuForm.xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels.Length > 1)
								{
									// Uses the barycentre of the middle triangle of the first
									// surface; with 7 triangles the index is floor(3.5) = 3. At
									// least two triangles are required.
									DemoModeToAdd = UsefulMathMethods.ConvertFromVector3TodVector3(mainMenuForm.xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels[(int)Math.Floor((double)mainMenuForm.xmlMapInfo.surfaceArray[0].UnsortedZalriViaTriangels.Length / 2)].vBarryCenter);
								}
							}
						}
						else if(digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
						{
							if(mainMenuForm.xmlMapInfo.stringLineLayerArray.Length > 0)
							{
								// Walks to the middle layer, then to that layer's middle string
								// line, then to that line's middle vertex, and uses its
								// coordinate; with 5 layers the layer index is 2. An empty line or
								// vertex array throws, and the catch leaves DemoModeToAdd
								// unchanged.
								DemoModeToAdd = UsefulMathMethods.ConvertFromVector3TodVector3(mainMenuForm.xmlMapInfo.stringLineLayerArray[(int)Math.Floor((double)mainMenuForm.xmlMapInfo.stringLineLayerArray.Length / 2)].stringLinesInLayer[(int)Math.Floor((double)mainMenuForm.xmlMapInfo.stringLineLayerArray[(int)Math.Floor((double)mainMenuForm.xmlMapInfo.stringLineLayerArray.Length / 2)].stringLinesInLayer.Length / 2)].vVectorWithProfileNumber[(int)Math.Floor((double)mainMenuForm.xmlMapInfo.stringLineLayerArray[(int)Math.Floor((double)mainMenuForm.xmlMapInfo.stringLineLayerArray.Length / 2)].stringLinesInLayer[(int)Math.Floor((double)mainMenuForm.xmlMapInfo.stringLineLayerArray[(int)Math.Floor((double)mainMenuForm.xmlMapInfo.stringLineLayerArray.Length / 2)].stringLinesInLayer.Length / 2)].vVectorWithProfileNumber.Length / 2)].dCoordinate);
							}

						}

					}
					catch
					{ }
				}
			}
			// Adjust height on datagrid.

			if (positionSystemStruct.GNSSBrand == GNSSBrand.DataGrid)
			{
				// Only the DataGrid brand gets a height correction. TransFormCoordinates adds it
				// after the transformation chain, and only when a transformation is active.
				fHeightAdjustedDataGrid = mainMenuForm.ex.ReadHeightDataGrid();
			}
			else
			{
				fHeightAdjustedDataGrid = 0;
			}

			// A new TransformationClass is built from the current position system on every call;
			// its flags choose which steps TransFormCoordinates and SetGPSPosCom1 take.
			transClass = new TransformationClass(mainMenuForm, mainMenuForm.ex.ReadPositionSystemStruct(mainMenuForm.ex.CurrentPositionSystem, mainMenuForm));

			if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum) && !bHookedToSimulator && mainMenuForm != null)
			{
				bHookedToSimulator = true;
				mainMenuForm.gps_simulator.windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
			}

			if (positionSystemStruct.GNSSBrand == GNSSBrand.Veltebex || positionSystemStruct.GNSSBrand == GNSSBrand.Veltebex_v1)
			{
				// Redials only when auto-dial is on, no earlier dial is still running and no text
				// has been handled yet.
				if (bAutoDialGPS)
				{
					if (bDialVeltebexFinished)
					{
						if (!bInContactWithCOM1)
						{
							DialVeltebex();
						}
					}
				}
			}
		}

		/// <summary>
		/// Estimates how the local frame is rotated against the latitude/longitude grid at the
		/// current fix, and stores the result as AngleDifference. The current latitude and
		/// longitude, and a point 0.000001 degree further in latitude (about 0.11 m), are both sent
		/// through the transformation chain. GetAngleX of the two projected points gives the angle.
		/// This runs only outside demo modes, with a parser, when the receiver is not projecting
		/// and the fix has a position. Passing true for fromRecalcDirection stops
		/// TransFormCoordinates from calling back here.
		/// </summary>
		void DoRecalcOfCoordinateSystemDirection()
		{
			if (!UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
			{
				if (extractGPSInfoCOM1 != null)
				{
					if (!UsefulBoolMethods.ProjectionToBeDoneInGPS(positionSystemStruct))
					{
						if (UsefulBoolMethods.HasPosition(GetFixQuality))
						{
							double dLongitudeCalcCOM1 = extractGPSInfoCOM1.dLongitude;
							double dLatitudeCalcCOM1 = extractGPSInfoCOM1.dLatitude;

							double dLongitudeExtraCalcCOM1 = extractGPSInfoCOM1.dLongitude;
							double dLatitudeExtraCalcCOM1 = extractGPSInfoCOM1.dLatitude + 0.000001;

							// Both seeds start from gpsPosition, because TransFormCoordinates
							// takes the input height from the Z of this argument.
							dVector3 dReturnedUTM_Pos = gpsPosition;
							dVector3 dReturnedUTM_PosExtra = gpsPosition;

							dVector3 dRawGPSPosCOM1;
							dRawGPSPosCOM1 = new dVector3();

							dVector3 dRawGPSPosCOM1Extra;
							dRawGPSPosCOM1Extra = new dVector3();

							TransFormCoordinates(dLatitudeCalcCOM1, dLongitudeCalcCOM1, ref dRawGPSPosCOM1, ref dReturnedUTM_Pos, false, true);
							TransFormCoordinates(dLatitudeExtraCalcCOM1, dLongitudeExtraCalcCOM1, ref dRawGPSPosCOM1Extra, ref dReturnedUTM_PosExtra, false, true);

							double dAngleFromPositionsCalculated = UsefulMathMethods.GetAngleX(dRawGPSPosCOM1, dRawGPSPosCOM1Extra);

							SetAngleDifferenceLocalCoordinatSystemLongitudeLatitude(dAngleFromPositionsCalculated);

							// Stored so that TransFormCoordinates can tell when the machine has
							// moved more than 50 units and the angle needs recomputing.
							positionLastRecalced = dRawGPSPosCOM1;
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores the frame angle in the position system struct. The first time for the current
		/// machine, as recorded by the persisted AngleDifferenceSet flag, it also derives and
		/// writes a pitch length for the auxiliary antenna. The antenna baseline gives an angle,
		/// the frame angle is added to it, and the pitch is solved from the roll difference and the
		/// tangent of that combined angle. The persisted flag is written before the value.
		/// </summary>
		private void SetAngleDifferenceLocalCoordinatSystemLongitudeLatitude(double angleDifference)
		{
			positionSystemStruct.AngleDifference = Convert.ToSingle(angleDifference);
			positionSystemStruct.AngleDifferenceSet = true;

			if (!mainMenuForm.ex.ReadAngleDifferenceSet(mainMenuForm.ex.GetCurrentExcavatorName))
			{
				mainMenuForm.ex.WriteAngleDifferenceSet(mainMenuForm.ex.GetCurrentExcavatorName, true);

                float fLengthRoll = mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                float fHeightLength = mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                float fPitchLength = mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

                float fRollOther = mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                float fHeightOther = mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
                float fPitchOther = mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

				Vector3 dDiffMain1ToMain2LocalStruct = new Vector3(0, 0, 0);

				if (fLengthRoll > 0 && fRollOther < 0)
				{
					dDiffMain1ToMain2LocalStruct = new Vector3(fRollOther - fLengthRoll, fHeightOther - fHeightLength, fPitchLength - fPitchOther);
				}
				else if (fRollOther > 0 && fLengthRoll < 0)
				{
					dDiffMain1ToMain2LocalStruct = new Vector3(fLengthRoll - fRollOther, fHeightOther - fHeightLength, fPitchLength - fPitchOther);
				}
				else
				{
                    dDiffMain1ToMain2LocalStruct = new Vector3(fRollOther - fLengthRoll, fHeightOther - fHeightLength, fPitchLength - fPitchOther);
				}

				float fAngleBetweenAntennas = UsefulMathMethods.DirectionAngleGarvivan(dDiffMain1ToMain2LocalStruct);

				float fAngleOfMain1StickWrtCoordinateSystem = fAngleBetweenAntennas + Convert.ToSingle(angleDifference);

				float fPitchValue = 0;

				// When the main antenna is on the negative roll side and the auxiliary antenna on
				// the positive side, the roll difference is negated to match the flipped baseline
				// above.
				if (fRollOther > 0 && fLengthRoll < 0)
				{
					fPitchValue = (-fRollOther + fLengthRoll - fPitchLength * Convert.ToSingle(Math.Tan(fAngleOfMain1StickWrtCoordinateSystem))) / -Convert.ToSingle(Math.Tan(fAngleOfMain1StickWrtCoordinateSystem));
				}
				else
				{
					// Equals fPitchLength minus the roll difference divided by tan θ. With main
					// roll 1, auxiliary roll -1, main pitch 0.5 and tan θ = 2, this gives (-1 - 1
					// - 0.5·2) / -2 = 1.5.
					fPitchValue = (fRollOther - fLengthRoll - fPitchLength * Convert.ToSingle(Math.Tan(fAngleOfMain1StickWrtCoordinateSystem))) / -Convert.ToSingle(Math.Tan(fAngleOfMain1StickWrtCoordinateSystem));
				}
                mainMenuForm.ex.WritePitchLengthAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName, fPitchValue.ToString());
			}
		}

		/// <summary>
		/// ReadThread restarts this whenever bytes are waiting, and every simulator tick restarts
		/// it too; DataReceivedLastFiveSeconds reads it. All access goes through timerLock.
		/// </summary>
		TimerClass noContactWithGPSTimer = new TimerClass();

        /// <summary>
        /// Object timerLock is a simple lock to protect noContactWithGPSTimer from 
        /// race conditions. Timer1_Tick and ReadThread are running in different threads and
        /// hogs the noContactWithGPSTimer in GPS_InformationClass.
        /// </summary>
		object timerLock = new object();
		
		/// <summary>
		/// Extra displacement added to both the demo position and the demo centre, so changing it
		/// shifts the whole simulated machine.
		/// </summary>
		internal ZalriVia.Business.Kinematics.dVector3 demoMoveGps = new dVector3();

		internal string[] lastTwentyNMEAs
		{
			get { return stringArray.AllValues; }
		}
		object lockserialPort = new object();

		/// <summary>
		/// False only while DialVeltebex is running its script, which runs on the calling thread;
		/// Update checks it before redialling.
		/// </summary>
		bool bDialVeltebexFinished = true;

		/// <summary>
		/// Collects modem replies across chunks until a line end; in the waiting-for-list states it
		/// collects the whole list.
		/// </summary>
		string sReceivedCellSetup = "";

		internal bool VeltebexTypeAnswerReceived
		{
			get { return veltebexTypeAnswerReceived; }
			set { veltebexTypeAnswerReceived = value; }
		}

		bool veltebexTypeAnswerReceived;

		/// <summary>
		/// Set from the model reply: H24 sets it and G24 clears it. When set, any reply completes
		/// ConnectingIP, and an "OK" line completes ConnectingAPN.
		/// </summary>
		internal bool newModem;

		volatile Thread readThread;

		/// <summary>
		/// Loop flag for ReadThread, set by ReleaseSerialPorts; the thread leaves its loop at its
		/// next check, including while suspended.
		/// </summary>
		volatile bool bStopReadThread;

		/// <summary>
		/// While set, ReadThread sleeps in 50 ms steps and does not touch the port.
		/// </summary>
		internal bool suspendRead;

		internal GPS_InformationClass(MainMenuForm mainMenuFormIncoming, PositionSystemStruct posStructIncoming)
		{
			mainMenuForm = mainMenuFormIncoming;

			positionSystemStruct = posStructIncoming;

            if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
            {
                // Demo and 2D modes use the GPS constellation, so LLQ input is matched by its
                // $GPLLQ prefix.
                positionSystemStruct.gps_Or_Glonass = GNSS_Source.GPS;
            }

            // ReleaseSerialPorts removes this subscription again; until then the supervisor keeps
            // calling this instance.
            mainMenuForm.serialPortSupervisor.NewSensorData += new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);

			dKnownRadius = Math.Sqrt(Math.Pow(mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName), 2) + Math.Pow(mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName), 2));

			UpdateTransformationAndHeightAdjustedAndValueToSubtract();


			// Value to Subtract

			try
			{
				mainMenuForm.ValueToSubtractFromEverything = mainMenuForm.zalriViaProjectSettingsIO.ReadValueToSubtractEverything(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
			}
			catch
			{ }

			typeOfPositionSystem = posStructIncoming.typeOfPositionSystem;

			// Repeated here because Update ran before typeOfPositionSystem was set; the baseline
			// length becomes DistanceBetweenAntennas.
			if (typeOfPositionSystem == TypeOfPositionSystem.Double_GPS)
			{
                SetBodyAntennaOneToTwo();

                vBody_Ant1SlewCenter = new Vector3(-mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName), 0, mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName));
				distanceBetweenAntennas = vBody_Ant1Ant2.Length();
			}

            if (positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                // The first ZalriVia_GNSS instance creates the controller and passes itself to it.
                // Later instances attach to the existing controller and reuse its rover output
                // port once it reports bInitialOK.
                if (!mainMenuForm.bZalriViaGNNSInitialiesed)
                {
                    mainMenuForm.bZalriViaGNNSInitialiesed = true;
                    mainMenuForm.zalriViaGNSSController = new ZalriVia_GNSS_Controller(this, mainMenuForm);
                }
                else
                {
                    mainMenuForm.zalriViaGNSSController.gpsInformationClass = this;
                    if (mainMenuForm.zalriViaGNSSController.bInitialOK)
                    {
                        SetupSerialPort(mainMenuForm.zalriViaGNSSController.rover.GnssDataOutputPort);
                    }
                }
            }
            else
            {
                // For other brands, any controller created earlier is disposed and the configured
                // port is opened directly.
                if (mainMenuForm.bZalriViaGNNSInitialiesed)
                {
                    mainMenuForm.zalriViaGNSSController.Dispose();
                }
                SetupSerialPort(posStructIncoming.serialPortSettings.iBaudRate, posStructIncoming.serialPortSettings.iDataBits, posStructIncoming.serialPortSettings.parity, posStructIncoming.serialPortSettings.sComPortName, posStructIncoming.serialPortSettings.stopBits);
            }

			extractGPSInfoCOM1 = new ExtractGPSInformationClass(posStructIncoming.NmeaFormat, this, mainMenuForm);

			// The estimator starts with the fixed radius; StartEstimSlewCenterRadius can later
			// mark the radius as unknown.
			calcCentreOfCircle = new CalculateCentreOfCircle(dKnownRadius, mainMenuForm);

			bAutoDialGPS = mainMenuForm.ex.Read_bAutoDialGPS();

			if (positionSystemStruct.GNSSBrand == GNSSBrand.Veltebex || positionSystemStruct.GNSSBrand == GNSSBrand.Veltebex_v1)
			{
				if (bAutoDialGPS)
				{
					DialVeltebex();
				}
			}
		}

        /// <summary>
        /// Builds the body-frame baseline from antenna 1 to antenna 2 as (roll difference, height
        /// difference, pitch difference). vBody_Ant1Ant2Correct always uses auxiliary minus main
        /// roll; vBody_Ant1Ant2 flips that sign only when main roll is negative and auxiliary roll
        /// positive. For example, main roll -1 and auxiliary roll 1 give X = 2 in the first vector
        /// and -2 in the second; all other cases give equal vectors. The first vector feeds the yaw
        /// calculation, the second feeds DistanceBetweenAntennas.
        /// </summary>
        private void SetBodyAntennaOneToTwo()
        {
            float fLengthRoll = mainMenuForm.ex.ReadRollLengthMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            float fHeightLength = mainMenuForm.ex.ReadHeightMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            float fPitchLength = mainMenuForm.ex.ReadPitchMainAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

            float fRollOther = mainMenuForm.ex.ReadRollAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            float fHeightOther = mainMenuForm.ex.ReadHeightAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);
            float fPitchOther = mainMenuForm.ex.ReadPitchAuxAntenna(mainMenuForm.ex.GetCurrentExcavatorName);

            vBody_Ant1Ant2Correct = new Vector3(fRollOther - fLengthRoll, fHeightOther - fHeightLength, fPitchLength - fPitchOther);

            if (fLengthRoll > 0 && fRollOther < 0)
            {
                vBody_Ant1Ant2 = new Vector3(fRollOther - fLengthRoll, fHeightOther - fHeightLength, fPitchLength - fPitchOther);
            }
            else if (fRollOther > 0 && fLengthRoll < 0)
            {
                vBody_Ant1Ant2 = new Vector3(fLengthRoll - fRollOther, fHeightOther - fHeightLength, fPitchLength - fPitchOther);
            }
            else
            {
                vBody_Ant1Ant2 = new Vector3(fRollOther - fLengthRoll, fHeightOther - fHeightLength, fPitchLength - fPitchOther);
            }
        }

		internal bool bAutoDialGPS;

		/// <summary>
		/// Runs the connection script only for the listed machine modes, on the calling thread;
		/// bDialVeltebexFinished stays false for the duration.
		/// </summary>
		private void DialVeltebex()
		{
			if (mainMenuForm.gpsOrRegularModeEnum == GNSSMode.Excavator3D ||
				mainMenuForm.gpsOrRegularModeEnum == GNSSMode.WheelLoader ||
				mainMenuForm.gpsOrRegularModeEnum == GNSSMode.Dredger ||
                mainMenuForm.gpsOrRegularModeEnum == GNSSMode.Doser ||
                mainMenuForm.gpsOrRegularModeEnum == GNSSMode.DoserWithAntennasOnBackToolDemo ||
                mainMenuForm.gpsOrRegularModeEnum == GNSSMode.DoserWithAntennasOnRoof ||
                mainMenuForm.gpsOrRegularModeEnum == GNSSMode.DoserWithAntennasOnRoofDemo ||
                mainMenuForm.gpsOrRegularModeEnum == GNSSMode.DoserWithAntennasOnRoofWithBackTool ||
                mainMenuForm.gpsOrRegularModeEnum == GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo)
			{
				bDialVeltebexFinished = false;

				GPSScripts.ConnectNtripVeltebex(this, mainMenuForm.ex.ReadCelluarSettings(mainMenuForm.ex.ReadCurrentNavigationSetup()), mainMenuForm);

				bDialVeltebexFinished = true;
			}
		}

		/// <summary>
		/// Used with the port owned by the ZalriVia GNSS controller. The read thread is started and
		/// the handler hooked only when this call is the one that opens the port; a port that is
		/// already open gets neither.
		/// </summary>
		internal void SetupSerialPort(System.IO.Ports.SerialPort serportIncoming)
		{
			serialPort1 = serportIncoming;

			if (!UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
			{
				if (!serialPort1.IsOpen)
				{
					serialPort1.Open();
					readThread = new Thread(ReadThread);
					readThread.Name = this.GetType().Name + ".ReadThread";
					readThread.Priority = ThreadPriority.AboveNormal;
					readThread.Start();
					SerialDataReceived += new SerialDataReceivedEventHandler(GPS_InformationClass_SerialDataReceived);
				}
			}
		}

        /// <summary>
        /// Returns true if data has been received from the GPS within the last five seconds.
        /// </summary>
        internal bool DataReceivedLastFiveSeconds()
        {
            bool dataReceived;

            // use locking on timer to avoid race conditions
            lock (timerLock)
            {
                dataReceived = noContactWithGPSTimer.TimeElapsed() < 5;
            }
            return dataReceived;
        }

		/// <summary>
		/// Polls the port every 20 ms. When bytes are waiting, it restarts the no-contact timer and
		/// raises SerialDataReceived; the handler then reads them with ReadExisting on this same
		/// thread. If no handler is hooked, the bytes stay in the buffer but the timer is still
		/// reset. I/O, access, invalid-state and null exceptions are swallowed, so the loop keeps
		/// running when the port is closed or removed.
		/// </summary>
		private void ReadThread()
		{
			while (!bStopReadThread)
			{
				if (suspendRead)
				{
					while (suspendRead && !bStopReadThread)
					{
						Thread.Sleep(50);
					}
				}
				try
				{

					// A closed port is reopened and its stale input is discarded, so processing
					// restarts on fresh text.
					if (!serialPort1.IsOpen)
					{
						serialPort1.Open();
						serialPort1.DiscardInBuffer();
					}

					if (serialPort1.BytesToRead > 0)
					{
						lock (timerLock)
						{
							noContactWithGPSTimer.ResetStartTime();
						}

						if (SerialDataReceived != null)
						{
							OnSerialDataReceived();
						}
					}
				}
				catch (System.IO.IOException)
				{
				}
				catch (System.UnauthorizedAccessException)
				{
				}
				catch (System.InvalidOperationException)
				{
				}
				catch (System.NullReferenceException)
				{
				}

				System.Threading.Thread.Sleep(20);
			}
		}

		/// <summary>
		/// Builds and configures a new port from the settings. An Open failure is ignored; outside
		/// demo mode the read thread starts anyway and retries Open on each pass. RTS and DTR are
		/// raised after opening.
		/// </summary>
		internal void SetupSerialPort(int iBaudrateIncoming, int iDataBitsIncoming, Parity parityIncoming, string sComNameIncoming, StopBits StopBitsIncoming)
		{
			serialPort1 = new System.IO.Ports.SerialPort();
			serialPort1.BaudRate = iBaudrateIncoming;

			serialPort1.DataBits = iDataBitsIncoming;

			serialPort1.Parity = parityIncoming;
			if (positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
			{
				// ZalriVia GNSS always uses COM2, whatever port name is configured.
				serialPort1.PortName = "COM2";
			}
			else
			{
				serialPort1.PortName = sComNameIncoming; 
			}
			serialPort1.StopBits = StopBitsIncoming;

			try
			{
				if (!serialPort1.IsOpen)
				{
					serialPort1.Open();
				}
			}
			catch{}

			if (!UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
			{
				readThread = new Thread(ReadThread);
				readThread.Name = this.GetType().Name + ".ReadThread";
				readThread.Priority = ThreadPriority.AboveNormal;
				readThread.Start();
				SerialDataReceived += new SerialDataReceivedEventHandler(GPS_InformationClass_SerialDataReceived);
			}
			serialPort1.RtsEnable = true; 
			serialPort1.DtrEnable = true;
		}

		void GPS_InformationClass_SerialDataReceived(object sender)
		{
			OnDataReceived();
		}

		/// <summary>
		/// Each tick counts as contact. If the simulator already produces the configured NMEA
		/// format, the tick feeds its sentence through the same path as serial text; otherwise it
		/// only asks the simulator to switch format. The handler removes itself while it runs and
		/// re-adds itself at the end unless bDoNotRehook is set. This keeps exactly one
		/// subscription and lets bDoNotRehook end the cycle.
		/// </summary>
		void windowsFormsTimer_Tick(object sender, EventArgs e)
		{
			lock (timerLock)
			{
				noContactWithGPSTimer.ResetStartTime();
			}
			mainMenuForm.gps_simulator.windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);

			if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum) && mainMenuForm != null)
			{
				if (mainMenuForm.gps_simulator.nmeaType != positionSystemStruct.NmeaFormat)
				{
					mainMenuForm.gps_simulator.ChangeNMEA(positionSystemStruct.NmeaFormat);
				}
				else
				{
					if (bInNMEAWindow)
					{
						ToDoWhenInNMEAWindow();
					}
					else
					{
						OnDataReceived();
					}
				}
			}

			if (!bDoNotRehook)
			{
				mainMenuForm.gps_simulator.windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
			}
		}

		/// <summary>
		/// The flags are set first, so the serial handler and the simulator tick do not re-add
		/// themselves, and the read thread leaves its loop at its next check. This method does not
		/// wait for the thread to finish.
		/// </summary>
		internal void ReleaseSerialPorts()
		{
			bDoNotRehook = true;
			bStopReadThread = true;

			if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum) && mainMenuForm != null && mainMenuForm.gps_simulator != null)
			{
				bHookedToSimulator = false;
				mainMenuForm.gps_simulator.windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
			}


			if (serialPort1 != null)
			{
				SerialDataReceived -= new SerialDataReceivedEventHandler(GPS_InformationClass_SerialDataReceived);
				// The port belonging to the ZalriVia GNSS controller is not disposed here.
				if (positionSystemStruct.GNSSBrand != GNSSBrand.ZalriVia_GNSS)
				{
					serialPort1.Dispose();
				}
			}

			if (mainMenuForm != null)
			{
				mainMenuForm.serialPortSupervisor.NewSensorData -= new ZalriVia.Sensor.SerialPortIO.SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			}
		}

		/// <summary>
		/// Only stores pitch and roll; the two-antenna yaw reads the supervisor values directly.
		/// </summary>
		void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
		{
			dPitchAngleInRad = mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
			dRollAngleInRad = mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;
		}

		internal event SerialDataReceivedEventHandler SerialDataReceived;

		/// <summary>
		/// Drops unread input; any error, such as the one a closed port raises, is ignored.
		/// </summary>
		internal void EmptyInBuffer()
		{
			try
			{
				if (serialPort1 != null)
				{
					serialPort1.DiscardInBuffer();
				}
			}
			catch{}
		}

		private void OnSerialDataReceived()
		{
			if (SerialDataReceived != null)
			{
				SerialDataReceived(this);
			}
		}

		string sDataReceivedOnLastEvent = "";

		/// <summary>
		/// Picks the text source in priority order (log replay, then simulator, then the port) and
		/// routes the text. The NMEA window takes everything while it is open, and the two Waiting
		/// operations collect a list. All other cases run the operation switch with the handler
		/// unhooked and re-add it in the finally block. A handler removed meanwhile by
		/// ReleaseSerialPorts therefore stays removed.
		/// </summary>
		private void OnDataReceived()
		{
			if (mainMenuForm.RunLog)
			{
				sDataReceivedOnLastEvent = mainMenuForm.LogRunningClass.GetNMEA();
			}
			else
			{
				if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
				{
					sDataReceivedOnLastEvent = mainMenuForm.gps_simulator.sSendtNMEA;
				}
				else
				{
					sDataReceivedOnLastEvent = serialPort1.ReadExisting();
				}
			}

			if (bInNMEAWindow)
			{
				ToDoWhenInNMEAWindow();
			}
			else if (typeOfOperation == TypeOfOperation.WaitingForMpuntPointsList || typeOfOperation == TypeOfOperation.WaitingBaszenlaLorList)
			{
				// Text is appended until the terminator appears, so a list split across many
				// chunks is stored whole. A mount point table ends with "ENDSOURCETAB", and a
				// radio channel list contains "@00"; both go into sMountpointList.
				sReceivedCellSetup += sDataReceivedOnLastEvent;

				if (UsefulStringMethods.Contains(sReceivedCellSetup, "ENDSOURCETAB"))
				{
					sMountpointList = sReceivedCellSetup;
					cellStatus = CellularConnectionStatus.ListOfMountPointsOK;
					typeOfOperation = TypeOfOperation.GettingMountPoints;
				}
				else if (UsefulStringMethods.Contains(sReceivedCellSetup, "@00"))
				{
					sMountpointList = sReceivedCellSetup;
					cellStatus = CellularConnectionStatus.ListOfRadioChannelsOK;
					typeOfOperation = TypeOfOperation.GettingBaszenlaLorList;
				}
			}
			else
			{
				if (serialPort1 != null)
				{
					SerialDataReceived -= new SerialDataReceivedEventHandler(GPS_InformationClass_SerialDataReceived);
				}

				// Any text counts as contact, even text that later fails to parse.
				bInContactWithCOM1 = true;

				try
				{
				switch (typeOfOperation)
				{
					case TypeOfOperation.Regular:

						ToDoWhenDataReceivedCom1(false, "");

						break;

					case TypeOfOperation.ConnectingCellular:
					case TypeOfOperation.GettingMountPoints:
					case TypeOfOperation.GettingBaszenlaLorList:
					case TypeOfOperation.SavingBaszenlaLorSettings:
					case TypeOfOperation.ConnectingBase:
                    case TypeOfOperation.DisConnectingCellular:

						// Replies are appended across chunks. The matching below runs only for the
						// Veltebex brands, but the buffer is trimmed for every brand.
						sReceivedCellSetup += sDataReceivedOnLastEvent;

						if (positionSystemStruct.GNSSBrand == GNSSBrand.Veltebex || positionSystemStruct.GNSSBrand == GNSSBrand.Veltebex_v1)
						{
							switch (cellStatus)
							{
								case CellularConnectionStatus.ConnectingToCellChip:
									break;
								case CellularConnectionStatus.ConnectingToGPSBoard:
									break;
								case CellularConnectionStatus.Disconnection:
									break;
								// The model reply identifies the modem generation, which decides
								// which later replies count as success.
								case CellularConnectionStatus.FindingVersionForRadio:

									if (UsefulStringMethods.Contains(sReceivedCellSetup, "MODEL=G24"))
									{
										VeltebexTypeAnswerReceived = true;
										newModem = false;
										cellStatus = CellularConnectionStatus.ReturnValueInPlace;
									}
									else if (UsefulStringMethods.Contains(sReceivedCellSetup, "MODEL=H24"))
									{
										newModem = true;
										VeltebexTypeAnswerReceived = true;
										cellStatus = CellularConnectionStatus.ReturnValueInPlace;
									}

									break;
								case CellularConnectionStatus.ConnectingAPN:
									// An APN reply counts when it starts with "\r\n+", when a new
									// modem sends an "OK" line, or when a model answer arrives
									// here.
									if (sReceivedCellSetup.StartsWith("\r\n+"))
									{
										cellStatus = CellularConnectionStatus.ReturnValueInPlace;
									}

									if (newModem)
									{
										if (UsefulStringMethods.Contains(sReceivedCellSetup, "OK\r\n"))
										{
											cellStatus = CellularConnectionStatus.ReturnValueInPlace;
										}
									}

									if (UsefulStringMethods.Contains(sReceivedCellSetup, "MODEL=G24"))
									{
										VeltebexTypeAnswerReceived = true;
										newModem = false;
										cellStatus = CellularConnectionStatus.ReturnValueInPlace;
									}
									else if (UsefulStringMethods.Contains(sReceivedCellSetup, "MODEL=H24"))
									{
										VeltebexTypeAnswerReceived = true;
										newModem = true;
										cellStatus = CellularConnectionStatus.ReturnValueInPlace;
									}

									break;
								case CellularConnectionStatus.ConnectingIP:

									// A new modem completes this step on any reply; an older one
									// needs a reply starting with "\r\n+" or containing "CONNECT".
									if (newModem)
									{
										cellStatus = CellularConnectionStatus.ReturnValueInPlace;
									}

									if (sReceivedCellSetup.StartsWith("\r\n+") || UsefulStringMethods.Contains(sReceivedCellSetup, "CONNECT"))
									{
										cellStatus = CellularConnectionStatus.ReturnValueInPlace;
									}

									break;
								case CellularConnectionStatus.SavingBaszenlaLor:

									if (sReceivedCellSetup.StartsWith("@00"))
									{
										cellStatus = CellularConnectionStatus.ReturnValueInPlace;
									}

									break;
								case CellularConnectionStatus.FailedNoContact:

                                    // Maps the running operation to the state its retry starts
                                    // from.
                                    switch (typeOfOperation)
                                    {
										case TypeOfOperation.ConnectingCellular:
											cellStatus = CellularConnectionStatus.RoverSettings;
											break;
                                        case TypeOfOperation.GettingMountPoints:
                                            cellStatus = CellularConnectionStatus.ConnectingToCellChip;
                                            break;
                                        case TypeOfOperation.GettingBaszenlaLorList:
                                        case TypeOfOperation.SavingBaszenlaLorSettings:
										case TypeOfOperation.ConnectingBase:
                                            cellStatus = CellularConnectionStatus.ConnectingToRadio;
                                            break;
										case TypeOfOperation.DisConnectingCellular:
											cellStatus = CellularConnectionStatus.Disconnection;
											break;
									}
									
									break;
								case CellularConnectionStatus.ConnectingMountPoint:

									// The mount point connection succeeds only when both "ICY" and
									// "OK" have been seen in the buffer.
									if (UsefulStringMethods.Contains(sReceivedCellSetup, "ICY") && UsefulStringMethods.Contains(sReceivedCellSetup, "OK"))
									{
										cellStatus = CellularConnectionStatus.ReturnValueInPlace;
									}
									
									break;
								default:
									break;
							}
						}

						// A chunk that ends a line clears the buffer, whether or not it matched; a
						// reply cut mid-line is kept and matched again when the rest arrives. For
						// example, "MODEL=H2" stays in the buffer, then "4\r\n" completes it, the
						// match fires and the buffer is emptied.
						if (sReceivedCellSetup.EndsWith("\r\n"))
						{
							sReceivedCellSetup = "";
						}

						break;
				}
				}
				finally
				{
					if (!bDoNotRehook && !UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
					{
						SerialDataReceived += new SerialDataReceivedEventHandler(GPS_InformationClass_SerialDataReceived);
					}
				}
			}
		}

		string[] sNMEAWindow = new string[0];

		internal delegate void GetRawInputSerialport(System.Collections.ArrayList s);

		internal event GetRawInputSerialport RawInputEvent;

		ArrayList NMEAWindowArrayList;

		internal bool bInNMEAWindow;

		internal bool bResetNMEAWindow = true;

		/// <summary>
		/// Collects raw chunks for the NMEA window, and bResetNMEAWindow starts a new empty list.
		/// Each call adds the chunk, logs it while LogGPSData is on, and raises RawInputEvent with
		/// the whole list, which grows until the next reset.
		/// </summary>
		private void ToDoWhenInNMEAWindow()
		{
			if (bResetNMEAWindow)
			{
				sNMEAWindow = new string[0];
				NMEAWindowArrayList = new ArrayList((ICollection)this.sNMEAWindow);
				this.bResetNMEAWindow = false;
			}


			if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
			{
				NMEAWindowArrayList.Add(sDataReceivedOnLastEvent);
			}
			else
			{
				NMEAWindowArrayList.Add(sDataReceivedOnLastEvent);
			}

			if (LogGPSData)
			{
				gpsDataArrayList.Add(sDataReceivedOnLastEvent);
			}

			if (RawInputEvent != null)
			{
				RawInputEvent(NMEAWindowArrayList);
			}
		}

		/// <summary>
		/// Stops the serial handler and the simulator tick and blocks them from re-adding
		/// themselves; HookEventsAfterDebug reverses this.
		/// </summary>
		internal void UnHookEventsForDebug()
		{
			bDoNotRehook = true;
			SerialDataReceived -= new SerialDataReceivedEventHandler(GPS_InformationClass_SerialDataReceived);

			if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
			{
				if (mainMenuForm != null)
				{
					if (mainMenuForm.gps_simulator != null)
					{
						mainMenuForm.gps_simulator.windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
						bHookedToSimulator = false;
					}
				}

			}
		}

		/// <summary>
		/// Reverses UnHookEventsForDebug, creating the simulator first if it is missing. Each call
		/// adds one more subscription, so it belongs after exactly one unhook.
		/// </summary>
		internal void HookEventsAfterDebug()
		{
			bDoNotRehook = false;
			if (!UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
			{
				SerialDataReceived += new SerialDataReceivedEventHandler(GPS_InformationClass_SerialDataReceived);
			}

			if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
			{
				if(mainMenuForm.gps_simulator == null)
				{
					mainMenuForm.gps_simulator = new GPS_simulatorClass(mainMenuForm, positionSystemStruct.NmeaFormat);
				}
				mainMenuForm.gps_simulator.windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
				bHookedToSimulator = true;
			}
		}

		/// <summary>
		/// Reassembles complete messages from chunks, trims them per brand and format, parses them
		/// and publishes the result. With bForDebuging, the given string replaces the last received
		/// text. A chunk that passes NMEAOK on its own replaces the pending text; otherwise it is
		/// appended and the result is tested again. For example, "$GPGGA,1,2" fails and stays
		/// pending; ",3*4F\r\n" then fails alone, but the joined "$GPGGA,1,2,3*4F\r\n" passes for a
		/// single antenna. An incomplete message returns early and keeps its partial text; every
		/// other path clears it.
		/// </summary>
		internal void ToDoWhenDataReceivedCom1(bool bForDebuging, string sIncoming)
		{
			if (bForDebuging)
			{
				sDataReceivedOnLastEvent = sIncoming;
			}
			if (extractGPSInfoCOM1 != null)
			{
				if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum))
				{
					bInContactWithCOM1 = true;
				}
				bool bGGAsuccess = false;

				if (NMEAOK(sDataReceivedOnLastEvent) || bSendingScript)
				{
					sLatestIncomingMessageCom1 = sDataReceivedOnLastEvent;
					bGGAsuccess = true;
				}
				else
				{
					sLatestIncomingMessageCom1 += sDataReceivedOnLastEvent;
					if (NMEAOK(sLatestIncomingMessageCom1))
					{
						bGGAsuccess = true;
					}
				}

				if (!bGGAsuccess)
				{
					return;
				}
				else
				{
					if (!bSendingScript)
					{
						if (positionSystemStruct.GNSSBrand == GNSSBrand.Alrinor)
						{
							// The 101st assembled message takes the count past 100. With auto-dial
							// on, a correction call is then sent unless the fix is already RTK,
							// and the count restarts at 0.
							iCounter_DataReceivedCom1++;
							if (bAutoDialGPS)
							{
								if (iCounter_DataReceivedCom1 > 100)
								{
									if (GetFixQuality != FixQuality.RealTimeKineMatic)
									{
										SendGPSMessage(TypeOfNMEAMessageToSend.CallCPOSAlrinor);
									}
									iCounter_DataReceivedCom1 = 0;
								}
							}
							// LLQ input can hold several sentences. It is cut at every '$', each
							// piece gets its '$' back, and the first piece whose prefix matches
							// the configured constellation is parsed. For example,
							// "$GPGGA…\r\n$GPLLQ…\r\n" gives "$", "$GPGGA…" and "$GPLLQ…", and
							// only the third is used for GPS. If no piece matches, nothing is
							// parsed.
							if (extractGPSInfoCOM1.nmea_Type == NMEAFormat.LLQ)
							{
								sTempFaultyGPS = sLatestIncomingMessageCom1.Split(sSplitGPSChar);

								bool bFoundMatch = false;

								for (int i = 0; i < sTempFaultyGPS.Length; i++)
								{
									sLatestIncomingMessageCom1 = "$" + sTempFaultyGPS[i];

									switch (positionSystemStruct.gps_Or_Glonass)
									{
										case GNSS_Source.Glonass_and_GPS:

											// All in the same chip ONLY!!!

											if (sLatestIncomingMessageCom1.StartsWith("$GNLLQ"))
											{
												bFoundMatch = true;
												DoEverythingIfStringSeemsOK();
											}

											break;
										case GNSS_Source.Glonass:

											if (sLatestIncomingMessageCom1.StartsWith("$GLLLQ"))
											{
												bFoundMatch = true;
												DoEverythingIfStringSeemsOK();
											}

											break;
										case GNSS_Source.GPS:

											if (sLatestIncomingMessageCom1.StartsWith("$GPLLQ"))
											{
												bFoundMatch = true;
												DoEverythingIfStringSeemsOK();
											}

											break;

										default:
											break;
									}
									if (bFoundMatch)
									{
										break;
									}
								}
							}
							else
							{
								DoEverythingIfStringSeemsOK();
							}
						}
						else if (positionSystemStruct.GNSSBrand == GNSSBrand.SelvaTro)
						{
							if (extractGPSInfoCOM1.nmea_Type == NMEAFormat.NP_and_MP)
							{
								iDEBUG_NMEA_InBufferStringLength = sLatestIncomingMessageCom1.Length;
								// Splitting on '\n' leaves a trailing empty piece when the text
								// ends with a newline, so the pieces at Length-3 and Length-2 are
								// the last two complete sentences. "A\r\nB\r\nC\r\n" splits into
								// "A\r", "B\r", "C\r" and "", and "B\r\nC\r" is kept. "A\r\n"
								// splits into "A\r" and "" and is rejoined as "A\r\n". A single
								// piece is passed on unchanged.
								sMultipleSentencesNMEA = sLatestIncomingMessageCom1.Split('\n');
								iDEBUG_NMEA_SplittedStringLength = sMultipleSentencesNMEA.GetLength(0);
								if (sMultipleSentencesNMEA.GetLength(0) >= 3)
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = sMultipleSentencesNMEA[2].Length;
								}
								else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
								}
								else
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = 0;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = 0;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
								}
								if (sMultipleSentencesNMEA.GetLength(0) >= 3)
								{
									sLatestIncomingMessageCom1 = sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 3] + '\n' + sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2];
								}
								else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
								{
									sLatestIncomingMessageCom1 = sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2] + '\n' + sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 1];
								}


							}
							DoEverythingIfStringSeemsOK();
						}
						else if (positionSystemStruct.GNSSBrand == GNSSBrand.Septentrio || positionSystemStruct.GNSSBrand == GNSSBrand.Veltebex || positionSystemStruct.GNSSBrand == GNSSBrand.Veltebex_v1)
						{
							// Same last-two-sentences trimming as the NP_and_MP branch, applied to
							// the HRP formats of these brands.
							if (extractGPSInfoCOM1.nmea_Type == NMEAFormat.HRP_and_GGA || extractGPSInfoCOM1.nmea_Type == NMEAFormat.HRP_and_LLQ)
							{
								iDEBUG_NMEA_InBufferStringLength = sLatestIncomingMessageCom1.Length;
								sMultipleSentencesNMEA = sLatestIncomingMessageCom1.Split('\n');
								iDEBUG_NMEA_SplittedStringLength = sMultipleSentencesNMEA.GetLength(0);
								if (sMultipleSentencesNMEA.GetLength(0) >= 3)
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = sMultipleSentencesNMEA[2].Length;
								}
								else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
								}
								else
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = 0;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = 0;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
								}
								if (sMultipleSentencesNMEA.GetLength(0) >= 3)
								{
									sLatestIncomingMessageCom1 = sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 3] + '\n' + sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2];
								}
								else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
								{
									sLatestIncomingMessageCom1 = sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2] + '\n' + sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 1];
								}
							}
							DoEverythingIfStringSeemsOK();
						}
						else if (positionSystemStruct.GNSSBrand == GNSSBrand.Trimble)
						{
							// Same trimming, for the PJK_and_HDT format.
							if (extractGPSInfoCOM1.nmea_Type == NMEAFormat.PJK_and_HDT)
							{
								iDEBUG_NMEA_InBufferStringLength = sLatestIncomingMessageCom1.Length;
								sMultipleSentencesNMEA = sLatestIncomingMessageCom1.Split('\n');
								iDEBUG_NMEA_SplittedStringLength = sMultipleSentencesNMEA.GetLength(0);
								if (sMultipleSentencesNMEA.GetLength(0) >= 3)
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = sMultipleSentencesNMEA[2].Length;
								}
								else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
								}
								else
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = 0;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = 0;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
								}
								if (sMultipleSentencesNMEA.GetLength(0) >= 3)
								{
									sLatestIncomingMessageCom1 = sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 3] + '\n' + sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2];
								}
								else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
								{
									sLatestIncomingMessageCom1 = sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2] + '\n' + sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 1];
								}


							}
							DoEverythingIfStringSeemsOK();
						}
						else
						{
							// For any other brand, the three paired formats below are trimmed the
							// same way; all other formats reach the parser untrimmed.
							if (extractGPSInfoCOM1.nmea_Type == NMEAFormat.HDT_and_GGA)
							{
								iDEBUG_NMEA_InBufferStringLength = sLatestIncomingMessageCom1.Length;
								sMultipleSentencesNMEA = sLatestIncomingMessageCom1.Split('\n');
								iDEBUG_NMEA_SplittedStringLength = sMultipleSentencesNMEA.GetLength(0);
								if (sMultipleSentencesNMEA.GetLength(0) >= 3)
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = sMultipleSentencesNMEA[2].Length;
								}
								else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
								}
								else
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = 0;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = 0;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
								}
								if (sMultipleSentencesNMEA.GetLength(0) >= 3)
								{
									sLatestIncomingMessageCom1 = sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 3] + '\n' + sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2];
								}
								else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
								{
									sLatestIncomingMessageCom1 = sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2] + '\n' + sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 1];
								}


							}
							else if (extractGPSInfoCOM1.nmea_Type == NMEAFormat.HRP_and_GGA || extractGPSInfoCOM1.nmea_Type == NMEAFormat.HRP_and_LLQ)
							{
								iDEBUG_NMEA_InBufferStringLength = sLatestIncomingMessageCom1.Length;
								sMultipleSentencesNMEA = sLatestIncomingMessageCom1.Split('\n');
								iDEBUG_NMEA_SplittedStringLength = sMultipleSentencesNMEA.GetLength(0);
								if (sMultipleSentencesNMEA.GetLength(0) >= 3)
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = sMultipleSentencesNMEA[2].Length;
								}
								else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
								}
								else
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = 0;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = 0;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
								}
								if (sMultipleSentencesNMEA.GetLength(0) >= 3)
								{
									sLatestIncomingMessageCom1 = sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 3] + '\n' + sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2];
								}
								else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
								{
									sLatestIncomingMessageCom1 = sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2] + '\n' + sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 1];
								}


							}
							else if (extractGPSInfoCOM1.nmea_Type == NMEAFormat.PTPSR_And_GGA)
							{
								iDEBUG_NMEA_InBufferStringLength = sLatestIncomingMessageCom1.Length;
								sMultipleSentencesNMEA = sLatestIncomingMessageCom1.Split('\n');
								iDEBUG_NMEA_SplittedStringLength = sMultipleSentencesNMEA.GetLength(0);
								if (sMultipleSentencesNMEA.GetLength(0) >= 3)
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = sMultipleSentencesNMEA[2].Length;
								}
								else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = sMultipleSentencesNMEA[0].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = sMultipleSentencesNMEA[1].Length;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
								}
								else
								{
									iDEBUG_NMEA_LengthSplittedArrayElement0 = 0;
									iDEBUG_NMEA_LengthSplittedArrayElement1 = 0;
									iDEBUG_NMEA_LengthSplittedArrayElement2 = 0;
								}
								if (sMultipleSentencesNMEA.GetLength(0) >= 3)
								{
									sLatestIncomingMessageCom1 = sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 3] + '\n' + sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2];
								}
								else if (sMultipleSentencesNMEA.GetLength(0) >= 2)
								{
									sLatestIncomingMessageCom1 = sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 2] + '\n' + sMultipleSentencesNMEA[sMultipleSentencesNMEA.GetLength(0) - 1];
								}


							}

							DoEverythingIfStringSeemsOK();
						}
					}
				}
			}
			// Cleared after use, so the next chunk starts a new message.
			sLatestIncomingMessageCom1 = "";

			// GPS_Position reads this copy, which is updated after every handled message; after a
			// failed parse it repeats the previous gpsPosition.
			dFinalCalculationsToReturn.X = gpsPosition.X;
			dFinalCalculationsToReturn.Y = gpsPosition.Y;
			dFinalCalculationsToReturn.Z = gpsPosition.Z;

			if (LogForRadiusCheck)
			{
				// Appends one entry per handled message while logging is on, including repeated
				// positions after a failed parse.
				logForRadiusCheckList.Add(new LogForRadiusCheckStruct(dFinalCalculationsToReturn, GetFixQuality));
			}
		}

		internal List<LogForRadiusCheckStruct> LogForRadiusCheckList
		{
			get { return logForRadiusCheckList; }
		}

		// for log for radius check
		internal List<LogForRadiusCheckStruct> logForRadiusCheckList = new List<LogForRadiusCheckStruct>();

		bool logForRadiusCheck;

		/// <summary>
		/// Splits a radius log into X, Y and Z arrays of the RTK-fixed entries and counts the rest.
		/// Five entries, three of them RTK, give arrays of length 3 and numberWithOutRTKFix = 2; an
		/// empty log gives empty arrays and 0. The list is first copied into an array.
		/// </summary>
		internal void GetArraysWhichHaveFixRadiusCheck(ref double[] xArray, ref double[] yArray, ref double[] zArray, List<LogForRadiusCheckStruct> logForRadiusCheckStruct , out int numberWithOutRTKFix)
		{
			LogForRadiusCheckStruct[] logForRadiusChecks = logForRadiusCheckStruct.ToArray();

			numberWithOutRTKFix = 0;

			ArrayList dxArray = new ArrayList();
			ArrayList dyArray = new ArrayList();
			ArrayList dzArray = new ArrayList();

			for (int i = 0; i < logForRadiusChecks.Length; i++)
			{
				if (logForRadiusChecks[i].FixQuality == FixQuality.RealTimeKineMatic)
				{
					dxArray.Add(logForRadiusChecks[i].Position.X);
					dyArray.Add(logForRadiusChecks[i].Position.Y);
					dzArray.Add(logForRadiusChecks[i].Position.Z);
				}
				else
				{
					numberWithOutRTKFix = numberWithOutRTKFix + 1;
				}
			}

			xArray = (double[])dxArray.ToArray(typeof(double));
			yArray = (double[])dyArray.ToArray(typeof(double));
			zArray = (double[])dzArray.ToArray(typeof(double));

		}

		/// <summary>
		/// Switching on clears earlier entries; switching off keeps them for
		/// GetArraysWhichHaveFixRadiusCheck.
		/// </summary>
		internal bool LogForRadiusCheck
		{
			get { return logForRadiusCheck; }
			set 
			{
				if (value)
				{
					logForRadiusCheckList.Clear();
				}
				logForRadiusCheck = value;
			}
		}

		/// <summary>
		/// A message is complete when it starts with "$", "MP" or "NP" and ends with '\n'. A single
		/// antenna and the ORP and NP_and_MP formats need one sentence; other setups need at least
		/// two "$". For two antennas, "$GPHDT…\r\n" alone fails, while "$GPGGA…\r\n$GPHDT…\r\n"
		/// passes.
		/// </summary>
		private bool NMEAOK(string sNMEAIncoming)
		{
			if ((sNMEAIncoming.StartsWith("$")) || (sNMEAIncoming.StartsWith("MP")) || (sNMEAIncoming.StartsWith("NP")))
			{
				if (sNMEAIncoming.EndsWith("\n"))
				{
					if (positionSystemStruct.typeOfPositionSystem == TypeOfPositionSystem.Single_GPS || positionSystemStruct.NmeaFormat == NMEAFormat.ORP || positionSystemStruct.NmeaFormat == NMEAFormat.NP_and_MP)
					{
						return true;
					}
					else if (UsefulStringMethods.NumberOfTimesContainedMaxTwo(sNMEAIncoming, "$") > 1)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Counts consecutive wrong-length parses; a good parse resets it.
		/// </summary>
		int iToLongCounter;

		/// <summary>
		/// Parses the pending message and, on success, runs the position pipeline and the demo
		/// adjustments. Successful results are not acted on while bInGPSInfo is set. A wrong length
		/// adds one to iToLongCounter, and an unhandled exception sets it to 11. Once the counter
		/// passes 10, bCouldNotParse is raised. So eleven wrong-length messages in a row set the
		/// flag, and the next good parse clears it.
		/// </summary>
		private void DoEverythingIfStringSeemsOK()
		{
			if (mainMenuForm.ShowLogButtonInDiggingWindow)
			{
				stringArray.Add(sLatestIncomingMessageCom1);
			}
			parseResultNMEA = extractGPSInfoCOM1.GetInfo(sLatestIncomingMessageCom1);

			if ((parseResultNMEA == TorlaLin.GPS_Classes.ExtractGPSInformationClass.ParseResultNMEA.OK && !mainMenuForm.bInGPSInfo)
				|| (parseResultNMEA == ExtractGPSInformationClass.ParseResultNMEA.OK_ButSomeEmptyElements && !mainMenuForm.bInGPSInfo))
			{
                iToLongCounter = 0;
				bCouldNotParse = false;

				this.SetPropertysTheRightWay();
				if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum) && !mainMenuForm.SETTINGS_DEBUG_UseRegularCoordinates)
				{
					// In demo mode with a known centre, the position is taken relative to that
					// centre; without a centre it starts from the demo antenna position.
					if (bCircleCentreFound)
					{
						gpsPosition = dVector3.Subtract(gpsPosition, calcCentreOfCircle.vPreviousCentreOfSpehere);
					}
					else
					{
						gpsPosition.X = dDemoOneAntennaPos.X;
						gpsPosition.Y = dDemoOneAntennaPos.Y;
						gpsPosition.Z = dDemoOneAntennaPos.Z;
						calcCentreOfCircle.vPreviousCentreOfSpehere.Z = gpsPosition.Z + dDemoOneAntennaPos.Z;
					}

					// The demo offset's axes are swapped: X gains offset Z, Y gains offset X, and
					// Z gains offset Y plus 4 in the map modes or plus 1 otherwise. For example,
					// offset (10, 20, 30) in a map mode adds 30 to X, 10 to Y and 24 to Z.
					if (digModesZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_Triangles || digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines || digModesZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_LineAndPoints || digModesZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
					{
						gpsPosition.X += demoModeToAdd.Z;
						gpsPosition.Z += demoModeToAdd.Y + 4;
						gpsPosition.Y += demoModeToAdd.X;
					}
					else
					{
						gpsPosition.X += demoModeToAdd.Z;
						gpsPosition.Z += demoModeToAdd.Y + 1;
						gpsPosition.Y += demoModeToAdd.X;
					}
					gpsPosition = dVector3.Add(gpsPosition, demoMoveGps);
					// The demo centre is set from the same swapped offset plus demoMoveGps.
					calcCentreOfCircle.vPreviousCentreOfSpehere.X = demoModeToAdd.Z;
					calcCentreOfCircle.vPreviousCentreOfSpehere.Z = demoModeToAdd.Y;
					calcCentreOfCircle.vPreviousCentreOfSpehere.Y = demoModeToAdd.X;
					calcCentreOfCircle.vPreviousCentreOfSpehere = dVector3.Add(calcCentreOfCircle.vPreviousCentreOfSpehere, demoMoveGps);
				}

				// When CircleCentreFound is false, a provisional centre is placed dKnownRadius
				// from the position along fDirection, since sin(π/2 - d) = cos d and cos(π/2 - d)
				// = sin d. With r = 5 and d = 0, the centre lies 5 units along +X.
				if (!CircleCentreFound)
				{
					calcCentreOfCircle.vPreviousCentreOfSpehere.X = gpsPosition.X + dKnownRadius * (float)Math.Sin((Math.PI / 2) - fDirection);
					calcCentreOfCircle.vPreviousCentreOfSpehere.Y = gpsPosition.Y + dKnownRadius * (float)Math.Cos((Math.PI / 2) - fDirection);
				}
			}
			else if (parseResultNMEA == TorlaLin.GPS_Classes.ExtractGPSInformationClass.ParseResultNMEA.UnhandeledException || parseResultNMEA == TorlaLin.GPS_Classes.ExtractGPSInformationClass.ParseResultNMEA.wrongstringLength)
			{
				try
				{
					if (parseResultNMEA == ExtractGPSInformationClass.ParseResultNMEA.wrongstringLength)
					{
						iToLongCounter += 1;
					}
					else
					{
						iToLongCounter = 11;
					}
					if (iToLongCounter > 10)
					{
						iToLongCounter = 11;
						bCouldNotParse = true;
					}
				}
				catch (System.Exception eNumberOFVolatile)
				{
					eNumberOFVolatile.ToString();
				}
			}

		}

		internal dVector3 dDebugCircleCentre = new dVector3();

		internal dVector3 dDebugGPSPosition = new dVector3();

		bool bFinishedCalculating = true;

		/// <summary>
		/// Runs the fix pipeline in order: smoothing, transformation, site offset, circle centre,
		/// direction, driving heading. The circle and heading steps need the position already in
		/// the offset project frame. The centre update must come before the direction step, which
		/// reads the centre.
		/// </summary>
		private void SetPropertysTheRightWay()
		{
			this.SetGPSPosition();

			TransFormCoordinates(
				extractGPSInfoCOM1.dLatitude,
				extractGPSInfoCOM1.dLongitude,
				ref extractGPSInfoCOM1.dRawGPSPos,
				ref gpsPosition,
				true, false);

			WithDrawValueToSubtract();

			switch (typeOfPositionSystem)
			{
				case TypeOfPositionSystem.Single_GPS:
					CirclecentreCalc();
					break;
				case TypeOfPositionSystem.Double_GPS:
					if (bEstimRadiusWithAntenna1of2)
					{
						CirclecentreCalc();
					}
					break;
				default:
					break;
			}

			CalculateDirection();

			SetDirectionIfNotFoundOneAntenna();

            if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.gpsOrRegularModeEnum) || UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.gpsOrRegularModeEnum))
			{
				// For dozer modes, the driving heading is updated the same way as in
				// SetDirectionIfNotFoundOneAntenna. For a single-antenna dozer both updates run;
				// the second finds the reference already equal to gpsPosition, so it only
				// recomputes the same heading.
				if (dVector3.Subtract(dPreviousBeforeLimit, gpsPosition).Length() > dLimitBeforeChangingPrevPint)
				{
					dPreviousPreviousBeforeLimit.X = dPreviousBeforeLimit.X;
					dPreviousPreviousBeforeLimit.Y = dPreviousBeforeLimit.Y;
					dPreviousPreviousBeforeLimit.Z = dPreviousBeforeLimit.Z;

					dPreviousBeforeLimit.X = gpsPosition.X;
					dPreviousBeforeLimit.Y = gpsPosition.Y;
					dPreviousBeforeLimit.Z = gpsPosition.Z;

					dHeadingWhenCircleCentreNotFound = Math.Atan2(gpsPosition.Y - dPreviousPreviousBeforeLimit.Y, gpsPosition.X - dPreviousPreviousBeforeLimit.X);
				}
				else
				{
					dHeadingWhenCircleCentreNotFound = Math.Atan2(gpsPosition.Y - dPreviousPreviousBeforeLimit.Y, gpsPosition.X - dPreviousPreviousBeforeLimit.X);
				}
			}
		}

		/// <summary>
		/// Driving heading for one antenna. The reference point moves on only after more than
		/// dLimitBeforeChangingPrevPint of travel, and the heading is the atan2 angle from the
		/// older reference to the current position. From (0,0,0), a fix at (0.6,0,0) moves the
		/// references and gives 0. A later fix at (0.8,0.2,0) is 0.28 from the reference, so the
		/// heading is atan2(0.2, 0.8) ≈ 0.245 rad, measured from (0,0,0).
		/// </summary>
		private void SetDirectionIfNotFoundOneAntenna()
		{
			switch (typeOfPositionSystem)
			{
				case TypeOfPositionSystem.Single_GPS:

					if (dVector3.Subtract(dPreviousBeforeLimit, gpsPosition).Length() > dLimitBeforeChangingPrevPint)
					{
						dPreviousPreviousBeforeLimit.X = dPreviousBeforeLimit.X;
						dPreviousPreviousBeforeLimit.Y = dPreviousBeforeLimit.Y;
						dPreviousPreviousBeforeLimit.Z = dPreviousBeforeLimit.Z;

						dPreviousBeforeLimit.X = gpsPosition.X;
						dPreviousBeforeLimit.Y = gpsPosition.Y;
						dPreviousBeforeLimit.Z = gpsPosition.Z;

						dHeadingWhenCircleCentreNotFound = Math.Atan2(gpsPosition.Y - dPreviousPreviousBeforeLimit.Y, gpsPosition.X - dPreviousPreviousBeforeLimit.X);
					}
					else
					{
						dHeadingWhenCircleCentreNotFound = Math.Atan2(gpsPosition.Y - dPreviousPreviousBeforeLimit.Y, gpsPosition.X - dPreviousPreviousBeforeLimit.X);
					}

					break;

				default:
					break;
			}
		}

		private void SetGPSPosition()
		{
			SetGPSPosCom1();
		}

		/// <summary>
		/// Low-pass filter on receiver positions. If the new value is within dLimitGPSStillRadius
		/// horizontally of the last output and no transformation is active, the result is 0.8 old
		/// plus 0.2 new; otherwise the new value is taken as is. For example, old (100, 200, 10)
		/// and new (100.04, 200, 10.1) are 0.04 apart and give (100.008, 200, 10.02). With
		/// transformations on, the smoothing happens in TransFormCoordinates instead.
		/// </summary>
		private void SetGPSPosCom1()
		{
			if (dVector3.Subtract(dIncomingGPSPosCom1, extractGPSInfoCOM1.vGPS_Position).LengthXY() < dLimitGPSStillRadius)
			{
				if (!transClass.bDoGeoid && !transClass.bDoLocalTrans && !transClass.bDoProjection && !transClass.bDoXYZShift)
				{
					dIncomingGPSPosCom1.X = dOldValueValGPS * dIncomingGPSPosCom1.X + dNewValueValGPS * extractGPSInfoCOM1.vGPS_Position.X;
					dIncomingGPSPosCom1.Y = dOldValueValGPS * dIncomingGPSPosCom1.Y + dNewValueValGPS * extractGPSInfoCOM1.vGPS_Position.Y;
					dIncomingGPSPosCom1.Z = dOldValueValGPS * dIncomingGPSPosCom1.Z + dNewValueValGPS * extractGPSInfoCOM1.vGPS_Position.Z;
				}
				else
				{
					dIncomingGPSPosCom1.X = extractGPSInfoCOM1.vGPS_Position.X;
					dIncomingGPSPosCom1.Y = extractGPSInfoCOM1.vGPS_Position.Y;
					dIncomingGPSPosCom1.Z = extractGPSInfoCOM1.vGPS_Position.Z;
				}
			}
			else
			{
				dIncomingGPSPosCom1.X = extractGPSInfoCOM1.vGPS_Position.X;
				dIncomingGPSPosCom1.Y = extractGPSInfoCOM1.vGPS_Position.Y;
				dIncomingGPSPosCom1.Z = extractGPSInfoCOM1.vGPS_Position.Z;
			}

			gpsPosition.X = dIncomingGPSPosCom1.X;
			gpsPosition.Y = dIncomingGPSPosCom1.Y;
			gpsPosition.Z = dIncomingGPSPosCom1.Z;

			if (!transClass.bDoGeoid && !transClass.bDoLocalTrans && !transClass.bDoProjection && !transClass.bDoXYZShift)
			{
				SetRawPositionFiltered();
			}
		}

		/// <summary>
		/// Publishes the current gpsPosition as the parser's filtered raw position.
		/// </summary>
		private void SetRawPositionFiltered()
		{
			extractGPSInfoCOM1.dRawGPSPossFiltered.X = gpsPosition.X;
			extractGPSInfoCOM1.dRawGPSPossFiltered.Y = gpsPosition.Y;
			extractGPSInfoCOM1.dRawGPSPossFiltered.Z = gpsPosition.Z;
		}

		/// <summary>
		/// Both branches write fDirection in radians; other position system types leave the
		/// previous value in place.
		/// </summary>
		private void CalculateDirection()
		{
			switch (typeOfPositionSystem)
			{
				case TypeOfPositionSystem.Single_GPS:
					fDirection = GetDirectionOneAntenna();
					if (!CircleCentreFound)
					{
						fDirection = (float)dHeadingWhenCircleCentreNotFound;
					}
					break;
				case TypeOfPositionSystem.Double_GPS:
					fDirection = BoomDirectionWithTwoAntennas_and_CircleCenter();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Body-frame antenna geometry from SetBodyAntennaOneToTwo and the settings; the fields
		/// below are working copies rotated on each fix.
		/// </summary>
		Vector3 vBody_Ant1Ant2;
		Vector3 vBody_Ant1Ant2Correct;
		Vector3 vBody_Ant1SlewCenter;


		Vector3 vAnt1Ant2;
		Vector3 vAnt1SlewCenter;

		float distanceBetweenAntennas;

		internal float DistanceBetweenAntennas
		{
			get { return distanceBetweenAntennas; }
			set { distanceBetweenAntennas = value; }
		}

		double dHeadingWhenCircleCentreNotFound;

		float fAbsAngle_Ant1Ant2_wrt_Zaxis;
		float fAbsAngle_Ant1SlewCenter_wrt_Zaxis;

		float fYawAngleBoomDualAntenna;

		float fYawAngleBoomDualAntenna_FILTERED;
		float fHeading_Ant1SlewCenter_FILTERED;

        /// <summary>
        /// One degree in radians, about 0.01745: the largest step the yaw filter smooths before it
        /// jumps straight to the new value.
        /// </summary>
        float fMaxVariation_Heading = Convert.ToSingle(2 * Math.PI / 360);

		double fRadiusSlewCenter_HorizontalPlane;

        /// <summary>
        /// Yaw from two antennas. The body baseline is levelled by the given pitch and roll, and
        /// its angle is subtracted from the receiver's antenna direction converted from degrees.
        /// AngleDifference is then added before wrapping. For example, 90° is 1.5708 rad; with a
        /// baseline angle of 0.5 and AngleDifference 0.01, the result before wrapping is 1.0808.
        /// </summary>
        private float SetYawAngleBoomDualAntennaBEB(float pitchAngle, float rollAngle)
        {
            // Makes the direction between the antennas independent of the roll and pitch of the machine
            Vector3 vAnt1Ant2Levelled = vBody_Ant1Ant2Correct;
            vAnt1Ant2Levelled.TransformCoordinate(Matrix.RotationYawPitchRoll(0, -pitchAngle, -rollAngle));

            float fAbsAngleMainWrtZAxis = UsefulMathMethods.DirectionAngleGarvivan(vAnt1Ant2Levelled);

            // The remaining part is to figure out the heading with regards to the machine
            float fTemp = extractGPSInfoCOM1.GetDirectionTwoAntenna(transClass) * Convert.ToSingle(2 * Math.PI / 360) - fAbsAngleMainWrtZAxis;

            float fYawAngleToVerifyDeg = UsefulMathMethods.GetAngleInRadToBetweenZeroAndTreeSixty(fTemp + positionSystemStruct.AngleDifference);
            return fYawAngleToVerifyDeg;
        }

        /// <summary>
        /// Alternative yaw calculation: it rotates the vAnt1Ant2 field in place with positive pitch
        /// and adds 2π when the raw difference is negative.
        /// </summary>
        private float SetYawAngleBoomDualAntennaGT(float pitchAngle, float rollAngle)
        {
            vAnt1Ant2.TransformCoordinate(Matrix.RotationYawPitchRoll(0, pitchAngle, -rollAngle));

            fAbsAngle_Ant1Ant2_wrt_Zaxis = UsefulMathMethods.DirectionAngleGarvivan(vAnt1Ant2);

            float fYawAngleBoomDualAntenna = 0;

            if (extractGPSInfoCOM1.GetDirectionTwoAntenna(transClass) * Convert.ToSingle(2 * Math.PI / 360) - fAbsAngle_Ant1Ant2_wrt_Zaxis < 0)
            {
                fYawAngleBoomDualAntenna =
                    Convert.ToSingle(2 * Math.PI)
                    + extractGPSInfoCOM1.GetDirectionTwoAntenna(transClass) * Convert.ToSingle(2 * Math.PI / 360)
                    + positionSystemStruct.AngleDifference - fAbsAngle_Ant1Ant2_wrt_Zaxis;
            }
            else
            {
                fYawAngleBoomDualAntenna =
                    extractGPSInfoCOM1.GetDirectionTwoAntenna(transClass) * Convert.ToSingle(2 * Math.PI / 360)
                    + positionSystemStruct.AngleDifference
                    - fAbsAngle_Ant1Ant2_wrt_Zaxis;
            }

            return fYawAngleBoomDualAntenna;
        }

		/// <summary>
		/// Heading for two antennas. The levelled yaw is filtered, then the slew centre is placed
		/// from antenna 1 along a heading derived from that yaw and the body angle of the
		/// slew-centre vector. Pitch and roll come straight from the supervisor. The method returns
		/// the filtered yaw and overwrites calcCentreOfCircle.vPreviousCentreOfSpehere as a side
		/// effect.
		/// </summary>
		private float BoomDirectionWithTwoAntennas_and_CircleCenter()
		{
            // Calculation for Yaw angle

            vAnt1Ant2 = vBody_Ant1Ant2;
			vAnt1SlewCenter = vBody_Ant1SlewCenter;
            vAnt1SlewCenter.TransformCoordinate(Matrix.RotationYawPitchRoll(0, -mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle, -mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle));

            ExtractGPSInformationClass.fDirectionTwoAntenna_Is directionTwoAntennaIs = extractGPSInfoCOM1.DirectionTwoAntenna_Is();

            fAbsAngle_Ant1SlewCenter_wrt_Zaxis = UsefulMathMethods.DirectionAngleGarvivan(vAnt1SlewCenter);

            fYawAngleBoomDualAntenna = SetYawAngleBoomDualAntennaBEB(mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle, mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle);

		    // Want to filter this also, but also want to take hit for not taking the gyro in account...
		    if (Math.Abs(fYawAngleBoomDualAntenna_FILTERED - fYawAngleBoomDualAntenna) < fMaxVariation_Heading)
		    {
		        // Within one degree, the yaw is blended 0.8 old and 0.2 new; the next two branches
		        // handle the wrap at 2π by first shifting the filtered value a full turn. For
		        // example, filtered 6.28 and new 0.002 match only after subtracting 2π, which
		        // gives -0.003185, and the blend then gives about -0.00215. The filtered value can
		        // therefore leave 0 to 2π slightly. Larger jumps replace it outright.
		        fYawAngleBoomDualAntenna_FILTERED = Convert.ToSingle(dOldValueValGPS) * fYawAngleBoomDualAntenna_FILTERED + Convert.ToSingle(dNewValueValGPS) * fYawAngleBoomDualAntenna;
		    }
            else if (Math.Abs(fYawAngleBoomDualAntenna_FILTERED + Math.PI*2 - fYawAngleBoomDualAntenna) < fMaxVariation_Heading)
            {
                fYawAngleBoomDualAntenna_FILTERED += Convert.ToSingle(Math.PI * 2);

                fYawAngleBoomDualAntenna_FILTERED = Convert.ToSingle(dOldValueValGPS) * fYawAngleBoomDualAntenna_FILTERED + Convert.ToSingle(dNewValueValGPS) * fYawAngleBoomDualAntenna;
            }
            else if (Math.Abs(fYawAngleBoomDualAntenna_FILTERED - Math.PI * 2 - fYawAngleBoomDualAntenna) < fMaxVariation_Heading)
            {
                fYawAngleBoomDualAntenna_FILTERED -= Convert.ToSingle(Math.PI * 2);

                fYawAngleBoomDualAntenna_FILTERED = Convert.ToSingle(dOldValueValGPS) * fYawAngleBoomDualAntenna_FILTERED + Convert.ToSingle(dNewValueValGPS) * fYawAngleBoomDualAntenna;
            }
            else
            {
                fYawAngleBoomDualAntenna_FILTERED = fYawAngleBoomDualAntenna;
            }


            // Calculation for main tool slewcenter

            fHeading_Ant1SlewCenter_FILTERED = fYawAngleBoomDualAntenna_FILTERED - (Convert.ToSingle(Math.PI * 2) - fAbsAngle_Ant1SlewCenter_wrt_Zaxis);

            // The slew-centre heading is yaw - (2π - body angle), wrapped once into the positive
            // range: yaw 1.0 and body angle 5.0 give -0.283, which becomes 6.0.
            if (fHeading_Ant1SlewCenter_FILTERED < 0)
            {
                fHeading_Ant1SlewCenter_FILTERED = Convert.ToSingle(Math.PI * 2) + fHeading_Ant1SlewCenter_FILTERED;
            }
            //Calculation for radius of slewcenter to main tool slewcenter

            fRadiusSlewCenter_HorizontalPlane = Convert.ToSingle(Math.Sqrt(Math.Pow(vAnt1SlewCenter.X, 2) + Math.Pow(vAnt1SlewCenter.Z, 2))); 

            // The horizontal radius is the length of the levelled vector in X and Z, Y being
            // height: (-1.2, 0.3, 0.8) gives 1.442. The centre lies that far along the heading,
            // offset vertically from the antenna by the vector's Y.
            calcCentreOfCircle.vPreviousCentreOfSpehere.X = gpsPosition.X + fRadiusSlewCenter_HorizontalPlane * (float)Math.Sin((Math.PI / 2) - fHeading_Ant1SlewCenter_FILTERED);
			calcCentreOfCircle.vPreviousCentreOfSpehere.Y = gpsPosition.Y + fRadiusSlewCenter_HorizontalPlane * (float)Math.Cos((Math.PI / 2) - fHeading_Ant1SlewCenter_FILTERED);
            calcCentreOfCircle.vPreviousCentreOfSpehere.Z = gpsPosition.Z + vAnt1SlewCenter.Y;

		    return fYawAngleBoomDualAntenna_FILTERED;
		}

		/// <summary>
		/// Angle from the antenna position towards the current centre estimate; the two debug
		/// fields keep copies of the inputs.
		/// </summary>
		private float GetDirectionOneAntenna()
		{
			dDebugGPSPosition = gpsPosition;
			dDebugCircleCentre = calcCentreOfCircle.vPreviousCentreOfSpehere;

			return (float)Math.Atan2(
				calcCentreOfCircle.vPreviousCentreOfSpehere.Y - gpsPosition.Y,
				calcCentreOfCircle.vPreviousCentreOfSpehere.X - gpsPosition.X);
		}

		private void CirclecentreCalc()
		{
			DoCircleCentreCalculations(gpsPosition);
		}

		/// <summary>
		/// Feeds the newest position to the estimator and maintains its centre. A found centre is
		/// dropped when the position no longer lies within dLimitOffRadiusDifference of
		/// dKnownRadius from it; with radius 5 and limit 0.25, a point 5.4 away resets it.
		/// bFinishedCalculating stops a second entry from starting while a calculation is running.
		/// A new candidate outside the limit is discarded. The first accepted centre is copied;
		/// later ones are blended 5 % new (10 and 10.4 give 10.02), or copied while bExpand is set.
		/// </summary>
		private void DoCircleCentreCalculations(dVector3 dNewestGPSPositionIncoming)
		{
			calcCentreOfCircle.SetArraysToCalculateCentreWithNewestGPSPosition(dNewestGPSPositionIncoming);
			if (calcCentreOfCircle.bCircleCentreFound)
			{
				IfMacineHasMoved_ResetValues(dNewestGPSPositionIncoming, false);
			}

			if (bFinishedCalculating)
			{
				bFinishedCalculating = false;

				if (calcCentreOfCircle.bReasonToCalculate)
				{
					calcCentreOfCircle.CalculateCircleCentre();
					if (Math.Abs(dVector3.Subtract(dNewestGPSPositionIncoming, calcCentreOfCircle.vCentreOfSpehere).Length() - dKnownRadius) > dLimitOffRadiusDifference)
					{
						if (calcCentreOfCircle.bCircleCentreFound)
						{
							calcCentreOfCircle.ResetVectorsToCalculate();
							calcCentreOfCircle.bCircleCentreFound = false;
						}
					}
					else
					{
						if (calcCentreOfCircle.bCircleCentreFound)
						{

							if (mainMenuForm.bExpand)
							{
								calcCentreOfCircle.vPreviousCentreOfSpehere.X = calcCentreOfCircle.vCentreOfSpehere.X;
								calcCentreOfCircle.vPreviousCentreOfSpehere.Y = calcCentreOfCircle.vCentreOfSpehere.Y;
								calcCentreOfCircle.vPreviousCentreOfSpehere.Z = calcCentreOfCircle.vCentreOfSpehere.Z;
							}
							else
							{
								calcCentreOfCircle.vPreviousCentreOfSpehere.X = 0.05 * calcCentreOfCircle.vCentreOfSpehere.X + 0.95 * calcCentreOfCircle.vPreviousCentreOfSpehere.X;
								calcCentreOfCircle.vPreviousCentreOfSpehere.Y = 0.05 * calcCentreOfCircle.vCentreOfSpehere.Y + 0.95 * calcCentreOfCircle.vPreviousCentreOfSpehere.Y;
								calcCentreOfCircle.vPreviousCentreOfSpehere.Z = 0.05 * calcCentreOfCircle.vCentreOfSpehere.Z + 0.95 * calcCentreOfCircle.vPreviousCentreOfSpehere.Z;
							}
						}
						else
						{
							calcCentreOfCircle.bCircleCentreFound = true;
							calcCentreOfCircle.vPreviousCentreOfSpehere.X = calcCentreOfCircle.vCentreOfSpehere.X;
							calcCentreOfCircle.vPreviousCentreOfSpehere.Y = calcCentreOfCircle.vCentreOfSpehere.Y;
							calcCentreOfCircle.vPreviousCentreOfSpehere.Z = calcCentreOfCircle.vCentreOfSpehere.Z;
						}
					}
				}
				bCircleCentreFound = calcCentreOfCircle.bCircleCentreFound;
				bFinishedCalculating = true;
			}
		}

		internal double DirectionDrivingDoser
		{
			get { return dHeadingWhenCircleCentreNotFound; }
		}

		/// <summary>
		/// Resets the estimator when the position is off the known radius by more than the limit,
		/// or when a reset is forced. The forced calls from Start and Stop pass a zero vector,
		/// whose distance test then no longer matters.
		/// </summary>
		private void IfMacineHasMoved_ResetValues(dVector3 dNewestGPSValue, bool bForceReset)
		{
			if (Math.Abs(dVector3.Subtract(dNewestGPSValue, calcCentreOfCircle.vCentreOfSpehere).Length() - dKnownRadius) > dLimitOffRadiusDifference || bForceReset)
			{
				calcCentreOfCircle.ResetVectorsToCalculate();
				calcCentreOfCircle.bCircleCentreFound = false;
				calcCentreOfCircle.bReasonToCalculate = false;
			}
		}

		/// <summary>
		/// Acts on gpsPosition, whatever vector TransFormCoordinates was given; with
		/// dBucketHeightAdjusted at 0 it changes nothing.
		/// </summary>
		private void WithDrawHeightAdjusted()
		{
			gpsPosition.Z += dBucketHeightAdjusted;
		}

		private void WithDrawValueToSubtract()
		{
			WithDrawValueToSubtractCom1();
		}

		/// <summary>
		/// Moves the position into the site frame by subtracting ValueToSubtractFromEverything;
		/// (6600123.4, 500045.6, 120) minus (6600000, 500000, 100) gives (123.4, 45.6, 20).
		/// </summary>
		private void WithDrawValueToSubtractCom1()
		{
			gpsPosition.X -= mainMenuForm.ValueToSubtractFromEverything.X;
			gpsPosition.Y -= mainMenuForm.ValueToSubtractFromEverything.Y;
            gpsPosition.Z -= mainMenuForm.ValueToSubtractFromEverything.Z;
		}

		/// <summary>
		/// Runs the configured transformation chain in a fixed order. The steps are height unit
		/// conversion, then local transformation or datum shift before projection, then an optional
		/// restore of the original height. Projection follows, then local transformation after
		/// projection, the polynomial correction, the geoid, horizontal and vertical adjustment,
		/// and the XYZ shift. The height enters through the Z of the second vector, which in the
		/// main call is gpsPosition itself, so the results land there. When one of the main steps
		/// is active, the result is also stored as the raw position and, in the main call, smoothed
		/// against the previous output.
		/// </summary>
		private void TransFormCoordinates(double latitudeIncoming, double longitudeIncoming, ref dVector3 rawPositionGNSS, ref dVector3 mainAntennaPositionLocalCoordinates, bool setAllVariables, bool fromRecalcDirection)
		{
			// The steps before projection can change latitude and longitude through ref, so the
			// original values are kept here for the geoid lookup.
			double a = latitudeIncoming;
			double b = longitudeIncoming;


			mainAntennaPositionLocalCoordinates.Z = mainMenuForm.ex.Return_Right_MeasUnit(mainAntennaPositionLocalCoordinates.Z);

			ellipsoidalHeightBeforeHelmert = mainAntennaPositionLocalCoordinates.Z;


			if (transClass.bDoLocalTrans)
			{
                if (!transClass.doLocalTransAfterProjection)
                {
                    // Done before projection

                    mainAntennaPositionLocalCoordinates = transClass.LocalTransFormation(ref latitudeIncoming, ref longitudeIncoming, mainAntennaPositionLocalCoordinates.Z);
                }
			}
			if (transClass.doDatumTransformation)
			{
                // The datum transformation runs only when no local transformation is configured.
                if (!transClass.bDoLocalTrans)
                {
                    // Done before projection

                    mainAntennaPositionLocalCoordinates = transClass.GermanLocalTrans(ref latitudeIncoming, ref longitudeIncoming, mainAntennaPositionLocalCoordinates.Z, transClass.OnlyShiftHeight);
                }
            }

            // Puts back the converted height from before the datum steps when the ellipsoidal
            // height is to be kept.
            if (transClass.ContinueToUseWGS84EllipsoidHeightAfterHelmert)
            {
                mainAntennaPositionLocalCoordinates.Z = ellipsoidalHeightBeforeHelmert;
            }

			if (transClass.bDoProjection)
			{
				mainAntennaPositionLocalCoordinates = transClass.GetXYZFromLatLongEllips(latitudeIncoming, longitudeIncoming, mainAntennaPositionLocalCoordinates.Z);
			}

			if (transClass.bDoLocalTrans)
			{
                if (transClass.doLocalTransAfterProjection)
                {
                    // Done after projection

                    mainAntennaPositionLocalCoordinates = transClass.LocalTransFormation(mainAntennaPositionLocalCoordinates);
                }
			}

			if (transClass.doDanishPolynomial)
			{
                mainAntennaPositionLocalCoordinates = transClass.danishSystem34.GetCorrectedPosition(mainAntennaPositionLocalCoordinates);

                // The Y of the polynomial result is negated when reverseDanishForAlrinor is set.
                if (transClass.reverseDanishForAlrinor)
                {
                    mainAntennaPositionLocalCoordinates.Y = -mainAntennaPositionLocalCoordinates.Y;
                }
            }
			if (transClass.bDoGeoid)
			{
				transClass.GetGeoidHeight(a, b, ref mainAntennaPositionLocalCoordinates);
			}
			if (transClass.DoHorizontalAdjustment)
			{
				transClass.GetHorizontalAdjustement(ref mainAntennaPositionLocalCoordinates);
			}
			if (transClass.DoVerticalAdjustment)
			{
				transClass.GetVerticalAdjustement(ref mainAntennaPositionLocalCoordinates);
			}
			if (transClass.bDoXYZShift)
			{
				mainAntennaPositionLocalCoordinates = transClass.DoXYZShift(mainAntennaPositionLocalCoordinates);
			}



			WithDrawHeightAdjusted();

			// Only the geoid, local, projection and XYZ shift flags count here; the datum,
			// polynomial and adjustment steps on their own leave the raw position and the filter
			// untouched.
			if (transClass.bDoGeoid || transClass.bDoLocalTrans || transClass.bDoProjection || transClass.bDoXYZShift)
			{
				rawPositionGNSS.X = mainAntennaPositionLocalCoordinates.X;
				rawPositionGNSS.Y = mainAntennaPositionLocalCoordinates.Y;
				rawPositionGNSS.Z = mainAntennaPositionLocalCoordinates.Z;

				// setAllVariables is true only for the main fix path. The DataGrid height is
				// added, the 0.05/0.8/0.2 filter runs against the previous output, and the result
				// becomes the new filter state.
				if (setAllVariables)
				{
					mainAntennaPositionLocalCoordinates.Z += fHeightAdjustedDataGrid;

					dVector3 dDiff = dVector3.Subtract(mainAntennaPositionLocalCoordinates, dPreviousWhenNotDirectlyInGPS);
					if (dDiff.LengthXY() < dLimitGPSStillRadius)
					{
						mainAntennaPositionLocalCoordinates.X = dOldValueValGPS * dPreviousWhenNotDirectlyInGPS.X + dNewValueValGPS * mainAntennaPositionLocalCoordinates.X;
						mainAntennaPositionLocalCoordinates.Y = dOldValueValGPS * dPreviousWhenNotDirectlyInGPS.Y + dNewValueValGPS * mainAntennaPositionLocalCoordinates.Y;
						mainAntennaPositionLocalCoordinates.Z = dOldValueValGPS * dPreviousWhenNotDirectlyInGPS.Z + dNewValueValGPS * mainAntennaPositionLocalCoordinates.Z;
					}
					SetRawPositionFiltered();

					dPreviousWhenNotDirectlyInGPS.X = mainAntennaPositionLocalCoordinates.X;
					dPreviousWhenNotDirectlyInGPS.Y = mainAntennaPositionLocalCoordinates.Y;
					dPreviousWhenNotDirectlyInGPS.Z = mainAntennaPositionLocalCoordinates.Z;
				}
			}

			if (!fromRecalcDirection)
			{
				// Recalculates the frame angle when it has never been set, or after more than 50
				// units of horizontal travel since the last recalculation.
				if (!positionSystemStruct.AngleDifferenceSet || dVector3.Subtract(positionLastRecalced, rawPositionGNSS).LengthXY() > 50)
				{
					DoRecalcOfCoordinateSystemDirection();
				}
			}
		}

		/// <summary>
		/// These getters pass through fields of the parser from the latest parse and need the
		/// constructor to have finished.
		/// </summary>
		internal int DEBUG_NPsplittedStringLength
		{
			get { return extractGPSInfoCOM1.iDEBUG_NPsplittedStringLength; }
		}

		internal bool DEBUG_NPchecksumOK
		{
			get { return extractGPSInfoCOM1.bDEBUG_NPchecksumOK; }
		}

		internal int DEBUG_MPsplittedStringLength
		{
			get { return extractGPSInfoCOM1.iDEBUG_MPsplittedStringLength; }
		}

		internal bool DEBUG_MPchecksumOK
		{
			get { return extractGPSInfoCOM1.bDEBUG_MPchecksumOK; }
		}

		internal string PositionComputationIndicator
		{
			get { return extractGPSInfoCOM1.sPositionComputationIndicator; }
		}

		internal string ReferenceGeodeticDatum
		{
			get { return extractGPSInfoCOM1.sReferenceGeodeticDatum; }
		}

		internal string Altitude
		{
			get { return extractGPSInfoCOM1.sAltitude; }
		}

		internal string Longitude
		{
			get { return extractGPSInfoCOM1.sLongitude; }
		}

		internal string Latitude
		{
			get { return extractGPSInfoCOM1.sLatitude; }
		}

		internal double dLatitude
		{
			get { return extractGPSInfoCOM1.dLatitude; }
		}

		internal double dLongitude
		{
			get { return extractGPSInfoCOM1.dLongitude; }
		}

		internal float VerticalPosRMSerror
		{
			get { return extractGPSInfoCOM1.fVerticalPosRMSerror; }
		}

		internal float HorizontalPosRMSerror
		{
			get { return extractGPSInfoCOM1.fHorizontalPosRMSerror; }
		}

		internal float DualGPS_PitchAngleDeg
		{
			get { return extractGPSInfoCOM1.fPitchAngle; }
		}

		internal float DualGPS_RollAngleDeg
		{
			get { return extractGPSInfoCOM1.fRollAngle; }
		}

		internal float PositionQualityAnt1
		{
			get { return extractGPSInfoCOM1.PositionQuality; }
		}

		internal float GDOPAnt1
		{
			get { return extractGPSInfoCOM1.fGDOPAnt1; }
		}

		internal float QualityNorthingXAnt1
		{
			get { return extractGPSInfoCOM1.fQualityNorthingAnt1; }
		}

		internal float QualityEastingYAnt1
		{
			get { return extractGPSInfoCOM1.fQualityEastingAnt1; }
		}

		internal float QualityHeightZAnt1
		{
			get { return extractGPSInfoCOM1.fQualityHeightAnt1; }
		}

		internal float QualityNorthingXAnt2
		{
			get { return extractGPSInfoCOM1.fQualityNorthingAnt2; }
		}

		internal float QualityEastingYAnt2
		{
			get { return extractGPSInfoCOM1.fQualityEastingAnt2; }
		}

		internal float QualityHeightZAnt2
		{
			get { return extractGPSInfoCOM1.fQualityHeightAnt2; }
		}

		internal EnumORPsolutionTypeFlag ORPsolutionTypeFlagAnt1
		{
			get { return extractGPSInfoCOM1.ORPsolTypeFlagAnt1(); }
		}

		internal EnumORPsolutionTypeFlag ORPsolutionTypeFlagAnt2
		{
			get { return extractGPSInfoCOM1.ORPsolTypeFlagAnt2(); }
		}

		internal float QualityOfDirection
		{
			get { return extractGPSInfoCOM1.fQualityOrientation; }
		}

		internal float Direction
		{
			get { return fDirection; }
		}

		internal float DirectionAntenna1toAntenna2
		{
			// Adds AngleDifference converted to degrees with 57.2957795 (180/π): 0.01 rad adds
			// 0.573°.
			get { return extractGPSInfoCOM1.GetDirectionTwoAntenna(transClass) + 57.2957795f * positionSystemStruct.AngleDifference; }
		}

		/// <summary>
		/// Two-antenna systems report a centre as found unless the slew-centre estimation is
		/// running; other types always report true.
		/// </summary>
		internal bool CircleCentreFound
		{
			get
			{
				switch (typeOfPositionSystem)
				{
					case TypeOfPositionSystem.Single_GPS:
						return bCircleCentreFound;
					case TypeOfPositionSystem.Double_GPS:
						if (bEstimRadiusWithAntenna1of2)
						{
							return this.bCircleCentreFound;
						}
						else
						{
							return true;
						}
					default:
						return true;
				}

			}
		}

		internal dVector3 GPS_Position
		{
			get { return dFinalCalculationsToReturn; }
		}

		internal dVector3 RawGPS_Positionsd
		{
			get { return extractGPSInfoCOM1.dRawGPSPos; }
		}

		internal dVector3 RawGPS_Position_Filtered
		{
			get { return extractGPSInfoCOM1.dRawGPSPossFiltered; }
		}

		internal dVector3 RawGPS_PositionAnt2
		{
			get { return extractGPSInfoCOM1.dRawGPSPosAnt2; }
		}

		dVector3 vPosToReturn = new dVector3();

		/// <summary>
		/// Reorders the axes: X from Y, Y from Z and Z from X, so (1, 2, 3) becomes (2, 3, 1). The
		/// same field is filled on each read.
		/// </summary>
		internal dVector3 GPS_Position_Vector3
		{
			get
			{
				vPosToReturn.X = dFinalCalculationsToReturn.Y;
				vPosToReturn.Y = dFinalCalculationsToReturn.Z;
				vPosToReturn.Z = dFinalCalculationsToReturn.X;

				return vPosToReturn;
			}
		}

		internal bool LatestMessageOK
		{
			get { return bLatestMessageOK; }
		}

		/// <summary>
		/// True once any text has been handled; nothing in this class sets it back to false.
		/// </summary>
		internal bool GPSStringStatus
		{
			get { return bInContactWithCOM1; }
		}

		internal bool InsufficientAccuracy
		{
			get { return extractGPSInfoCOM1.InsufficientAccuracy; }
		}

		internal FixQuality GetFixQuality
		{
			get { return extractGPSInfoCOM1.fixQuality; }
		}

		internal FixQuality GetFixQuality_Ant1
		{
			get { return extractGPSInfoCOM1.fixQualityAnt1; }
		}

		internal FixQuality GetFixQuality_Ant2
		{
			get { return extractGPSInfoCOM1.fixQualityAnt2; }
		}

		internal NMEAFormat GetNMEA_Type
		{
			get { return extractGPSInfoCOM1.nmea_Type; }
		}

		internal string UTCtimeOfPosition
		{
			get { return extractGPSInfoCOM1.sUTCtimeOfPosition; }
		}

		internal int NumberOfSatellites
		{
			get { return extractGPSInfoCOM1.iNumberOfSatellites; }
		}

        internal int NumberOfSatellites_GPS
        {
            get { return extractGPSInfoCOM1.iNumberOfSatellitesGPS; }
        }

        internal int NumberOfSatellites_GLONASS
        {
            get { return extractGPSInfoCOM1.iNumberOfSatellitesGLONASS; }
        }

		internal string HorizontalDilution
		{
			get { return extractGPSInfoCOM1.sHorizontalDilution; }
		}

		internal float HeightAboveWGS84
		{
			get { return extractGPSInfoCOM1.fHeightAboveVGS84; }
		}

		internal string TimeInSecondsSinceLastDGPSUpdate
		{
			get { return extractGPSInfoCOM1.TimeInSecondsSinceLastDGPSUpdate; }
		}

		internal string StationIdNumber
		{
			get { return extractGPSInfoCOM1.StationIdNumber; }
		}

		internal double Radius
		{
			get { return calcCentreOfCircle.radius; }
		}

		internal string DOPValue
		{
			get { return extractGPSInfoCOM1.sPositionQuality; }
		}


		internal dVector3 CentreOfSphere
		{
			get
			{
				dVector3 dVector3 = new dVector3();

				dVector3.X = calcCentreOfCircle.vPreviousCentreOfSpehere.X;
				dVector3.Y = calcCentreOfCircle.vPreviousCentreOfSpehere.Y;
				dVector3.Z = calcCentreOfCircle.vPreviousCentreOfSpehere.Z;

				return dVector3;
			}
		}

		/// <summary>
		/// Same axis order as GPS_Position_Vector3, applied to the centre estimate.
		/// </summary>
		internal dVector3 vCentreOfSphere
		{
			get
			{
				return new dVector3(calcCentreOfCircle.vPreviousCentreOfSpehere.Y, calcCentreOfCircle.vPreviousCentreOfSpehere.Z, calcCentreOfCircle.vPreviousCentreOfSpehere.X);
			}
		}

		/// <summary>
		/// Shared by every instance: the still radius for smoothing and the two blend weights,
		/// which sum to 1.
		/// </summary>
		static double dLimitGPSStillRadius = 0.05;
		static double dOldValueValGPS = 0.8;
		static double dNewValueValGPS = 0.2;

		/// <summary>
		/// Sends the command text plus its checksum and "\r\n", after which WriteLine adds the
		/// port's NewLine. While logging is on, the same text also goes to sNewestOut and to the
		/// log with an "Out:" prefix.
		/// </summary>
		internal void SendGPSMessage(TypeOfNMEAMessageToSend typeToSend)
		{
			if (LogGPSData)
			{
				sNewestOut = GPSMessages.GetMessage(typeToSend) + ExtractGPSInformationClass.getChecksum(GPSMessages.GetMessage(typeToSend));
				bNewSendt = true;

				gpsDataArrayList.Add("Out:" + GPSMessages.GetMessage(typeToSend) + ExtractGPSInformationClass.getChecksum(GPSMessages.GetMessage(typeToSend)) + "\r\n");
			}

			serialPort1.WriteLine(GPSMessages.GetMessage(typeToSend) + ExtractGPSInformationClass.getChecksum(GPSMessages.GetMessage(typeToSend)) + "\r\n");
		}

		/// <summary>
		/// Writes raw text, logs it between "*U*" and "**" even when logging is off, then blocks
		/// the caller for the given number of milliseconds.
		/// </summary>
		internal void Write(string sIncoming, int iMilliSecondsToWait)
		{
			gpsDataArrayList.Add("*U*" + sIncoming + "**");

			this.serialPort1.Write(sIncoming);

			Thread.Sleep(iMilliSecondsToWait);
		}

		bool bEstimRadiusWithAntenna1of2;

		/// <summary>
		/// Switches the estimator into radius search. Two-antenna systems use antenna 1, the
		/// tolerance rises to 50 and the radius is marked unknown. bExpand makes each accepted
		/// centre replace the old one, and the estimator and its counters are reset.
		/// </summary>
		internal void StartEstimSlewCenterRadius()
		{
			switch (typeOfPositionSystem)
			{
				case TypeOfPositionSystem.Single_GPS:
					bEstimRadiusWithAntenna1of2 = false;
					break;
				case TypeOfPositionSystem.Double_GPS:
					bEstimRadiusWithAntenna1of2 = true;
					break;
				default:
					break;
			}

			dLimitOffRadiusDifference = 50;

			calcCentreOfCircle.bRadiusKnown = false;

			mainMenuForm.bExpand = true;

			IfMacineHasMoved_ResetValues(new dVector3(), true);

			calcCentreOfCircle.iCounterResetWhenMiddleFound = 0;
			calcCentreOfCircle.iVectorToSwap = 0;
		}

		/// <summary>
		/// Returns to a known radius with the 0.25 tolerance and resets the estimator; bExpand is
		/// left as it is.
		/// </summary>
		internal void StopEstimSlewCenterRadius()
		{
			bEstimRadiusWithAntenna1of2 = false;
			dLimitOffRadiusDifference = 0.25;

			calcCentreOfCircle.bRadiusKnown = true;

			IfMacineHasMoved_ResetValues(new dVector3(), true);

			calcCentreOfCircle.iCounterResetWhenMiddleFound = 0;
			calcCentreOfCircle.iVectorToSwap = 0;
		}

		internal bool LogGPSData
		{
			get
			{
				return bLogGPSData;
			}
			// Switching on starts a new empty log; switching off keeps the log for the Stop
			// methods.
			set
			{
				if (value == true)
				{
					sGPSData = new string[0];

					gpsDataArrayList = new ArrayList((ICollection)this.sGPSData);
				}

				bLogGPSData = value;
			}
		}

		/// <summary>
		/// sGPSData is non-null only after logging has been switched on at least once, so these
		/// methods return false if it never was; otherwise the log is written and kept.
		/// </summary>
		internal bool StopLoggingAndStoreGPSData()
		{
			LogGPSData = false;

			if (sGPSData != null)
			{
				mainMenuForm.ex.WriteGPSLog(mainMenuForm.ex.GetCurrentExcavatorName, (string[])gpsDataArrayList.ToArray(typeof(string)));
				return true;
			}

			return false;
		}

		internal bool StopLoggingAndStoreGPSDataToTextFile()
		{
			LogGPSData = false;

			if (sGPSData != null)
			{
				mainMenuForm.ex.WriteGPSLog_ToTxtFile((string[])gpsDataArrayList.ToArray(typeof(string)));
				return true;
			}

			return false;
		}

		internal bool StopLoggingAndStoreVeltebexDataToTextFile()
		{
			LogGPSData = false;

			if (sGPSData != null)
			{
				mainMenuForm.ex.WriteVeltebexLog_ToTxtFile((string[])gpsDataArrayList.ToArray(typeof(string)));
				return true;
			}

			return false;
		}

		/// <summary>
		/// Passes north and east straight to transClass, without undoing
		/// ValueToSubtractFromEverything or any other step of this class.
		/// </summary>
		internal void GetLatLongFromXY(double north, double east, out double latitude, out double longitude)
		{
			transClass.GetLatLongFromNorthEast(north, east, out latitude, out longitude);
		}
	}
}
