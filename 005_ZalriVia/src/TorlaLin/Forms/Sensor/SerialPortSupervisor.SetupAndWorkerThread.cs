/*
 * Loads per-sensor calibration for the current machine into fields of this supervisor form. It
 * also starts a worker thread that polls the sensor chain over a serial port, and receives that
 * thread's progress, exception and exit callbacks. SetSensorOffsetsAndDirections switches on
 * currentExcavatorTypeEnum, so SetcurrentExcavatorType must run first for the right branch to be
 * taken. Each public callback re-posts itself with BeginInvoke when called off the UI thread, so
 * the per-sensor progress fields, workerThreadException and the sensor-type fields are written on
 * the UI thread. bWorkerThreadRunning stops a second worker from starting, and
 * WorkerThread_ExitConfirmed clears it.
 */
using TorlaLin.Enums;
using TorlaLin.Sensor;
using Microsoft.DirectX;
using netDxf;
using System;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Sensor.SerialPortIO;
namespace TorlaLin.Forms.Sensor {
	public partial class SerialPortSupervisor : ZalriViaForm {
		/// <summary>
		/// With bCalibrateSensor true, every offset is set to 0 and every direction and scale
		/// factor to 1, so calibration starts from neutral values. With false, the stored values
		/// for the current machine are read through mainMenuForm.ex, but only for the two machine
		/// types handled in the switch.
		/// </summary>
		private void SetSensorOffsetsAndDirections(bool bCalibrateSensor) {
			// Set on every call, in both branches, as the inverse of the stored pitch-and-roll
			// switch.
			bIgnorePitchAndRoll = !this.mainMenuForm.ex.ReadPitchAndRollOn();

			if (bDEBUG_SSOD) {
				Console.WriteLine("\nSerialPortSupervisor.SetSensorOffsetsAndDirections() entered. currentExcavatorTypeEnum = " + this.currentExcavatorTypeEnum.ToString());
			}

			// The built-in pitch and roll is used only when the device has an accelerometer/gyro
			// and the stored per-machine setting allows it.
			if (!ZalriVia.UsefulBoolMethods.HasBuiltInAccelrometerGyro(this.mainMenuForm)) {
				useInternalPitchAndRoll = false;
			} else {
				useInternalPitchAndRoll = this.mainMenuForm.ex.ReadUseBuiltInPitchAndRoll(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm);
			}

			// These locals are passed by ref to each read call. sSensorDirection is overwritten by
			// every read, so each direction must be derived right after its own read and before
			// the next read replaces the string.
			bool bDontDisplayMessageboxes = false;
			bool bMachineCurrentlyCalibrating = false;
			string sSensorDirection = "";

			// Read in both branches, using the currently selected bucket.
			this.tiltsensorPlacement                      = this.mainMenuForm.ex.ReadPlacementTiltSensor( this.mainMenuForm.ex.ReadCurrentBucket() );

			if (bCalibrateSensor) {
				if (bDEBUG_SSOD) {
					Console.WriteLine("\nSerialPortSupervisor.SetSensorOffsetsAndDirections(): bCalibrateSensor = true.");
				}
				this.fPitchOffset       = 0.0f;
				this.fRollOffset        = 0.0f;
				this.fCompassOffset_X   = 0.0f;
				this.fCompassOffset_Y   = 0.0f;
				this.fBoomOffset        = 0.0f;
				this.fArticBoomOffset   = 0.0f;
				this.fArmOffset         = 0.0f;
				this.fBucketOffset      = 0.0f;
				this.fTiltBucketOffset  = 0.0f;

				// Chained assignment sets all ten fields to 1.0f. Direction fields are only ever
				// +1 or -1 in this method, which the exact comparison further down depends on.
				this.fCompass_X_ScaleFactor =
				this.fCompass_Y_ScaleFactor =

				this.fPitchDirection =
				this.fRollDirection =

				this.fCompassDirection =
				this.fBoomDirection =
				this.fArticBoomDirection =
				this.fArmDirection =
				this.fBucketDirection =
				this.fTiltBucketDirection = 1.0f;

				// default the middle positions:
				this.bImpactActiveSensorOne = false;
				this.bImpactActiveSensorThree = false;
				this.bImpactActiveSensorFour = false;
				this.bImpactActiveSensorFive = false;

				// default sensor filters:
				this.regularAngleSensorFilterToUse = RegularAngleSensorFilter.Normal;

				// First reset middle compensation compass vector :
				this.fCompass_X_ScaleFactor = this.fCompass_Y_ScaleFactor = this.fCompass_Z_ScaleFactor = 1.0f;
				// The Z scale and offset and the middle-compensation vector are reset here too,
				// because the earlier lines cover only X and Y.
				this.fCompassOffset_X = this.fCompassOffset_Y = this.fCompassOffset_Z = 0.0f;
				this.vCompassMiddleCompensation = new Vector3(0.0f, 0.0f, 0.0f);
			} else {
				if (bDEBUG_SSOD) {
					Console.WriteLine("\nSerialPortSupervisor.SetSensorOffsetsAndDirections(): bCalibrateSensor = false.");
				}

				// bPitchRollSensorIncluded is refreshed only on this branch, so a calibrating call
				// keeps its previous value.
				this.bPitchRollSensorIncluded = this.mainMenuForm.ex.PitchRollSensorIncluded();
				this.regularAngleSensorFilterToUse = this.mainMenuForm.ex.ReadSensorFilterToUse(this.mainMenuForm.ex.GetCurrentExcavatorName);

				// Only NormalExcavator and ExcavatorWithArticBoom have cases. For
				// ExcavatorWithArticArm and ExcavatorWithArticBoomAndArm, no offsets or directions
				// are read and the fields keep their earlier values.
				switch (this.currentExcavatorTypeEnum) {
				case CurrentExcavatorType.NormalExcavator:
					if (bDEBUG_SSOD) {
						Console.WriteLine("\nSerialPortSupervisor.SetSensorOffsetsAndDirections():  case CurrentExcavatorType.NormalExcavator:");
					}

					this.mainMenuForm.ex.ReadStandardAngleSensorValues(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.BoomSensorString, ref bDontDisplayMessageboxes, ref this.fBoomOffset, ref sSensorDirection);
					// -1 only when the returned string equals SensorDirectionReverse. Any other
					// string, including one left unchanged by the read, gives +1.
					this.fBoomDirection = (sSensorDirection == this.mainMenuForm.ex.SensorDirectionReverse) ? -1.0f : 1.0f;

					if (this.bPitchRollSensorIncluded) {
						this.mainMenuForm.ex.ReadPitchRollCompassSensorValues(this.mainMenuForm.ex.GetCurrentExcavatorName, ref bDontDisplayMessageboxes, ref bMachineCurrentlyCalibrating, ref this.fPitchOffset, ref this.fRollOffset, ref this.bCompassCalibrated, ref this.fCompassOffset_X, ref this.fCompassOffset_Y, ref this.fCompass_X_ScaleFactor, ref this.fCompass_Y_ScaleFactor, ref sSensorDirection);
						// Roll and compass copy fPitchDirection, which is taken from the value in
						// sSensorDirection returned by the pitch/roll read.
						this.fPitchDirection = (sSensorDirection == this.mainMenuForm.ex.SensorDirectionReverse) ? -1.0f : 1.0f;
						this.fRollDirection = this.fPitchDirection;
						this.fCompassDirection = this.fPitchDirection;
						try {
							// Only in this case is the compass read wrapped. A failure is written
							// to the console, and the method carries on with the compass fields as
							// they stand after the call.
							this.mainMenuForm.ex.ReadNewCompassValues(this.mainMenuForm.ex.GetCurrentExcavatorName, ref this.fCompassOffset_X, ref this.fCompass_X_ScaleFactor, ref this.fCompassOffset_Y, ref this.fCompass_Y_ScaleFactor, ref this.fCompassOffset_Z, ref this.fCompass_Z_ScaleFactor, ref this.vCompassMiddleCompensation);
						} catch (Exception e) {
							Console.WriteLine(e);
						}
					}

					if (bDEBUG_SSOD) {
						Console.WriteLine("\nSerialPortSupervisor.SetSensorOffsetsAndDirections():  Reading values for SensorFourIs = " + this.SensorFourIs.ToString());
					}

					// When position four holds the arm laser sensor, the arm offset and direction
					// are read under the laser key instead of the plain arm key.
					if (this.SensorFourIs == enumTypeOfSensor.ArmLaserSensor) {
						this.mainMenuForm.ex.ReadStandardAngleSensorValues(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ArmLaserSensorString, ref bDontDisplayMessageboxes, ref this.fArmOffset, ref sSensorDirection);
					} else {
						this.mainMenuForm.ex.ReadStandardAngleSensorValues(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ArmSensorString, ref bDontDisplayMessageboxes, ref this.fArmOffset, ref sSensorDirection);
					}
					this.fArmDirection = (sSensorDirection == this.mainMenuForm.ex.SensorDirectionReverse) ? -1.0f : 1.0f;

					this.mainMenuForm.ex.ReadStandardAngleSensorValues(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.BucketSensorString, ref bDontDisplayMessageboxes, ref this.fBucketOffset, ref sSensorDirection);
					// With at least one bucket and the sensor mounted directly on it, the stored
					// offset is replaced by that bucket's calibrated angle. The direction below
					// still comes from the bucket read just before, because these calls do not
					// touch sSensorDirection.
					if (this.mainMenuForm.ex.NumberOfBuckets() > 0 &&
						this.mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, true) == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket) {
						this.fBucketOffset = this.mainMenuForm.ex.ReadBucketCalibration_BucketAngle(this.mainMenuForm.ex.ReadCurrentBucket());
					}
					this.fBucketDirection = (sSensorDirection == this.mainMenuForm.ex.SensorDirectionReverse) ? -1.0f : 1.0f;

					// The tilt bucket uses separate direction and offset reads instead of the
					// combined read used for the other sensors.
					sSensorDirection = this.mainMenuForm.ex.ReadSensorDirection(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.TiltBucketSensorString);
					this.fTiltBucketOffset = this.mainMenuForm.ex.ReadStandardAngleSensorOffset(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.TiltBucketSensorString);
					this.fTiltBucketDirection = (sSensorDirection == this.mainMenuForm.ex.SensorDirectionReverse) ? -1.0f : 1.0f;
					break;

				// Same sequence as the normal case, plus the articulated-boom sensor. The compass
				// read here is not wrapped in try, so a failure propagates to the caller.
				case CurrentExcavatorType.ExcavatorWithArticBoom:
					this.mainMenuForm.ex.ReadStandardAngleSensorValues(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.BoomSensorString, ref bDontDisplayMessageboxes, ref this.fBoomOffset, ref sSensorDirection);
					this.fBoomDirection = (sSensorDirection == this.mainMenuForm.ex.SensorDirectionReverse) ? -1.0f : 1.0f;

					if (this.bPitchRollSensorIncluded) {
						this.mainMenuForm.ex.ReadPitchRollCompassSensorValues(this.mainMenuForm.ex.GetCurrentExcavatorName, ref bDontDisplayMessageboxes, ref bMachineCurrentlyCalibrating, ref this.fPitchOffset, ref this.fRollOffset, ref this.bCompassCalibrated, ref this.fCompassOffset_X, ref this.fCompassOffset_Y, ref this.fCompass_X_ScaleFactor, ref this.fCompass_Y_ScaleFactor, ref sSensorDirection);
						this.fPitchDirection = (sSensorDirection == this.mainMenuForm.ex.SensorDirectionReverse) ? -1.0f : 1.0f;
						this.fRollDirection = this.fPitchDirection;
						this.fCompassDirection = this.fPitchDirection;
						this.mainMenuForm.ex.ReadNewCompassValues(this.mainMenuForm.ex.GetCurrentExcavatorName, ref this.fCompassOffset_X, ref this.fCompass_X_ScaleFactor, ref this.fCompassOffset_Y, ref this.fCompass_Y_ScaleFactor, ref this.fCompassOffset_Z, ref this.fCompass_Z_ScaleFactor, ref this.vCompassMiddleCompensation);
					}

					// Read after the pitch/roll block, so sSensorDirection now holds the
					// articulated-boom value and not the pitch value.
					this.mainMenuForm.ex.ReadStandardAngleSensorValues(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ArticBoomSensorString, ref bDontDisplayMessageboxes, ref this.fArticBoomOffset, ref sSensorDirection);
					this.fArticBoomDirection = (sSensorDirection == this.mainMenuForm.ex.SensorDirectionReverse) ? -1.0f : 1.0f;

					if (this.SensorFourIs == enumTypeOfSensor.ArmLaserSensor) {
						this.mainMenuForm.ex.ReadStandardAngleSensorValues(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ArmLaserSensorString, ref bDontDisplayMessageboxes, ref this.fArmOffset, ref sSensorDirection);
					} else {
						this.mainMenuForm.ex.ReadStandardAngleSensorValues(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ArmSensorString, ref bDontDisplayMessageboxes, ref this.fArmOffset, ref sSensorDirection);
					}
					this.fArmDirection = (sSensorDirection == this.mainMenuForm.ex.SensorDirectionReverse) ? -1.0f : 1.0f;

					this.mainMenuForm.ex.ReadStandardAngleSensorValues(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.BucketSensorString, ref bDontDisplayMessageboxes, ref this.fBucketOffset, ref sSensorDirection);
					if (this.mainMenuForm.ex.NumberOfBuckets() > 0 &&
						this.mainMenuForm.ex.ReadBucketSensorPlacement(this.mainMenuForm.ex.GetCurrentExcavatorName, true) == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket) {
						this.fBucketOffset = this.mainMenuForm.ex.ReadBucketCalibration_BucketAngle(this.mainMenuForm.ex.ReadCurrentBucket());
					}
					this.fBucketDirection = (sSensorDirection == this.mainMenuForm.ex.SensorDirectionReverse) ? -1.0f : 1.0f;

					sSensorDirection = this.mainMenuForm.ex.ReadSensorDirection(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.TiltBucketSensorString);
					this.fTiltBucketOffset = this.mainMenuForm.ex.ReadStandardAngleSensorOffset(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.TiltBucketSensorString);
					this.fTiltBucketDirection = (sSensorDirection == this.mainMenuForm.ex.SensorDirectionReverse) ? -1.0f : 1.0f;
					break;
				}

				// For an articulated-boom machine that is neither in doser-with-roof-antenna mode
				// nor in harvester mode, the boom offset is shifted by a quarter turn, π/2 ≈
				// 1.5708. For example, a stored offset of 0.1 with direction +1 becomes 0.1 −
				// 1.5708 = −1.4708.
				if (this.currentExcavatorTypeEnum == CurrentExcavatorType.ExcavatorWithArticBoom &&
					!ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(this.mainMenuForm.SelectedMode) &&
					!ZalriVia.UsefulBoolMethods.IsHarvester(this.mainMenuForm.SelectedMode)) {
					// An exact float comparison is sufficient because fBoomDirection was just
					// assigned exactly -1.0f or 1.0f above. A reversed boom moves the offset up,
					// and a normal one moves it down.
					if (this.fBoomDirection == -1.0f) {
						this.fBoomOffset += (float)(Math.PI / 2.0);
					} else {
						this.fBoomOffset -= (float)(Math.PI / 2.0);
					}
				}

				if (bDEBUG_SSOD) {
					Console.WriteLine("SerialPortSupervisor.SetSensorOffsetsAndDirections(): bCalibrateSensor = false. ");
					Console.WriteLine("Read fBoomOffset = " + this.fBoomOffset.ToString());
					Console.WriteLine("Read fBoomDirection = " + this.fBoomDirection.ToString());
					Console.WriteLine("Read fArmOffset = " + this.fArmOffset.ToString());
					Console.WriteLine("Read fArmDirection = " + this.fArmDirection.ToString());
					Console.WriteLine("Read fBucketOffset = " + this.fBucketOffset.ToString());
					Console.WriteLine("Read fBucketDirection = " + this.fBucketDirection.ToString());
					Console.WriteLine("Read fPitchOffset = " + this.fPitchOffset.ToString());
					Console.WriteLine("Read fRollOffset = " + this.fRollOffset.ToString());
					Console.WriteLine("bPitchRollSensorIncluded. fCompassOffset_X = " + this.fCompassOffset_X.ToString());
					Console.WriteLine("bPitchRollSensorIncluded. fCompassOffset_Y = " + this.fCompassOffset_Y.ToString());
					Console.WriteLine("bPitchRollSensorIncluded. fCompass_X_ScaleFactor = " + this.fCompass_X_ScaleFactor.ToString());
					Console.WriteLine("bPitchRollSensorIncluded. fCompass_Ysf = " + this.fCompass_Y_ScaleFactor.ToString());
					Console.WriteLine("bPitchRollSensorIncluded. fCompassDirection = " + this.fCompassDirection.ToString());
				}
			}
		}

		/// <summary>
		/// With no worker running, this picks the sensor mode, packs the chain description into a
		/// new DemandAllSensorData_Input and starts the polling thread. If a worker is already
		/// running, it only asks the sensor-one progress object to start auto-reconnect.
		/// </summary>
		private void StartDemandAllSensorData(bool bResetCoordinatorParserIncoming, bool bResetSensorsAndCoordinatorIncoming) {
			try {
				if (!bWorkerThreadRunning) {
					if (bDEBUG_SDASD) {
						Console.WriteLine("\nStartDemandAllSensorData(): bWorkerThreadRunning = " + bWorkerThreadRunning.ToString());
					}

					// The mode depends only on whether chain position two holds the
					// pitch/roll/compass sensor.
					if (this.SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor) {
						if (bDEBUG_SDASD) {
							Console.WriteLine("\nStartDemandAllSensorData(): PitchRollCompassSensor installed so starting DASD in 'CompassMode'.");
						}
						this.typeOfSensorMode = enumTypeOfSensorMode.OneSensorIn_CompassMode;
					} else {
						if (bDEBUG_SDASD) {
							Console.WriteLine("\nStartDemandAllSensorData(): PitchRollCompassSensor NOT installed so starting DASD in 'NormalMode'.");
						}
						this.typeOfSensorMode = enumTypeOfSensorMode.AllSensorsIn_NormalMode;
					}

					// The false flag and the 0 are passed as they stand. The sensor types and the
					// chain-altered flag are copied from the fields at this moment, so later
					// changes to those fields do not reach this input object.
					this.demandAllSensorData_Input = new DemandAllSensorData_Input(
					    this.mainMenuForm,
						false,
						this,
						this.typeOfSensorMode,
						bResetCoordinatorParserIncoming,
						bResetSensorsAndCoordinatorIncoming,
						0,
						6,          // finishAtSensorNumber
						this.AddressOfLastSensorInChain,
						this.SensorOneIs,
						this.SensorTwoIs,
						this.SensorThreeIs,
						this.SensorFourIs,
						this.SensorFiveIs,
						this.SensorSixIs,
						this.bSensorChainAlteredStreamMustBeReStarted);

					// These values and the two flags below are set before the thread starts, so
					// the worker sees them from its first read of the input.
					this.demandAllSensorData_Input.FW_Sensor1 = this.FW_Sensor1_ReadFromDisk;
					this.demandAllSensorData_Input.FW_Sensor2 = this.FW_Sensor2_ReadFromDisk;
					this.demandAllSensorData_Input.FW_Sensor3 = this.FW_Sensor3_ReadFromDisk;
					this.demandAllSensorData_Input.FW_Sensor4 = this.FW_Sensor4_ReadFromDisk;
					this.demandAllSensorData_Input.FW_Sensor5 = this.FW_Sensor5_ReadFromDisk;
					this.demandAllSensorData_Input.FW_Sensor6 = this.FW_Sensor6_ReadFromDisk;

					this.demandAllSensorData_Input.DontCall_RestoreEEPROM = false;
					if (bFailedToReadAccInterpFromDisk_SoReadFromEEPROM) {
						this.demandAllSensorData_Input.FailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;
					} else {
						this.demandAllSensorData_Input.FailedToReadAccInterpFromDisk_SoReadFromEEPROM = false;
					}

					if (bDEBUG_SDASD) {
						Console.WriteLine("= =ThreadPool.QueueUserWorkItem( DemandAllSensorData_ThreadEntryPoint )");
					}

					// A dedicated named Thread is created. Such a thread is a foreground thread by
					// default, so it keeps the process alive until
					// DemandAllSensorData_ThreadEntryPoint returns.
					sensorThread = new Thread(
						delegate () {
							SerialPortMethods.DemandAllSensorData_ThreadEntryPoint(this.demandAllSensorData_Input);
						}
					)
					{ Name = this.GetType().Name + ".sensorThread" };

					sensorThread.Start();
					// Set after Start. If Start throws, the flag stays false and a later call
					// tries again. The flag is cleared only by WorkerThread_ExitConfirmed.
					bWorkerThreadRunning = true;
				} else {
					if (bDEBUG_SDASD) {
						Console.WriteLine("\nStartDemandAllSensorData(): Worker thread already running. Setting workerThreadReadProgress_SensorOne.StartAutoReconnect = true");
					}
					workerThreadReadProgress_SensorOne.StartAutoReconnect = true;
				}
			} catch (Exception ex) {
				// Every exception from this method is swallowed. Its text is printed only when the
				// debug flag is on.
				string exMessage = ex.ToString();
				if (bDEBUG_SDASD) {
					Console.WriteLine("\nStartDemandAllSensorData(): Exception ");
					Console.WriteLine(ex.ToString());
				}
			}
		}

		/// <summary>
		/// Rebuilds demandAllSensorData_Input with the same arguments as StartDemandAllSensorData
		/// but does not start a thread. It then overrides one chain position with a fixed sensor
		/// type.
		/// </summary>
		private void ReadWiredSensorData(bool bResetCoordinatorParserIncoming, bool bResetSensorsAndCoordinatorIncoming) {
			this.demandAllSensorData_Input = new DemandAllSensorData_Input(
									 this.mainMenuForm,
									false,
									 this,
									 this.typeOfSensorMode,
									 bResetCoordinatorParserIncoming,
									 bResetSensorsAndCoordinatorIncoming,
									 0,
									 6,          // finishAtSensorNumber
									 this.AddressOfLastSensorInChain,        // AddressOfLastSensorInChain
									 this.SensorOneIs,
									 this.SensorTwoIs,
									 this.SensorThreeIs,
									 this.SensorFourIs,
									 this.SensorFiveIs,
									 this.SensorSixIs,
									 this.bSensorChainAlteredStreamMustBeReStarted);

			// SensorNumber_To_ADD comes from the object just built. Position one maps to boom, two
			// to pitch/roll/compass, three to articulated boom, four to arm laser, five to bucket
			// and six to tilt bucket. Any other value leaves every type as passed in.
			switch (this.demandAllSensorData_Input.SensorNumber_To_ADD) {
			case SerialPortMethods.enumSensorNumber.One:
				this.demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor.BoomSensor;
				break;
			case SerialPortMethods.enumSensorNumber.Two:
				this.demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.PitchRollCompassSensor;
				break;
			case SerialPortMethods.enumSensorNumber.Three:
				this.demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor.ArticBoomSensor;
				break;
			case SerialPortMethods.enumSensorNumber.Four:
				this.demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor.ArmLaserSensor;
				break;
			case SerialPortMethods.enumSensorNumber.Five:
				this.demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor.BucketSensor;
				break;
			case SerialPortMethods.enumSensorNumber.Six:
				this.demandAllSensorData_Input.GetSensorSixIs = enumTypeOfSensor.TiltBucketSensor;
				break;
			}
		}

		/// <summary>
		/// Bitwise reflected CRC-8 with polynomial 0x8C and initial value 0. For msg {0x01} and
		/// msgsize 1, the eight shifts give 0x8C, 0x46, 0x23, 0x9D, 0xC2, 0x61, 0xBC and 0x5E, so
		/// the result is 0x5E. msgsize 0 returns 0. A msgsize larger than msg.Length throws
		/// IndexOutOfRangeException.
		/// </summary>
		private byte HashCRC8(byte[] msg, byte msgsize) {
			byte i, j;
			byte crc = 0;
			// The loop counter is a byte, but msgsize is also a byte, so j never has to reach 256.
			// Every intermediate value fits in a byte, so Convert.ToByte never overflows here.
			for (j = 0; j < msgsize; j++) {
				crc = Convert.ToByte(crc ^ msg[j]);
				for (i = 0; i < 8; i++) {
					if ((crc & 1) == 1) {
						crc = Convert.ToByte((crc >> 1) ^ 0x8C);
					} else {
						crc >>= 1;
					}
				}
			}
			return crc;
		}

		#region Excavator type:
		/// <summary>
		/// This function sets the current excavator type based on reading in ar/ab checkbox info from the database via dal:.
		/// </summary>
		private void SetcurrentExcavatorType() {
			// The temporary machine name always counts as a normal excavator. Otherwise the four
			// branches cover every combination of the stored arm and boom flags. For example, arm
			// false and boom true gives ExcavatorWithArticBoom.
			if (this.mainMenuForm.ex.GetCurrentExcavatorName == this.mainMenuForm.ex.TemporaryExcavatorNameString) {
				this.currentExcavatorTypeEnum = CurrentExcavatorType.NormalExcavator;				
			} else if (this.mainMenuForm.ex.ReadArticArmBool(this.mainMenuForm.ex.GetCurrentExcavatorName) &&
				this.mainMenuForm.ex.ReadArticBoomBool(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm)) {
				this.currentExcavatorTypeEnum = CurrentExcavatorType.ExcavatorWithArticBoomAndArm;
			} else if (!this.mainMenuForm.ex.ReadArticArmBool(this.mainMenuForm.ex.GetCurrentExcavatorName) &&
				this.mainMenuForm.ex.ReadArticBoomBool(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm)) {
				this.currentExcavatorTypeEnum = CurrentExcavatorType.ExcavatorWithArticBoom;
			} else if (this.mainMenuForm.ex.ReadArticArmBool(this.mainMenuForm.ex.GetCurrentExcavatorName) &&
				!this.mainMenuForm.ex.ReadArticBoomBool(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm)) {
				this.currentExcavatorTypeEnum = CurrentExcavatorType.ExcavatorWithArticArm;
			} else if (!this.mainMenuForm.ex.ReadArticArmBool(this.mainMenuForm.ex.GetCurrentExcavatorName) &&
				!this.mainMenuForm.ex.ReadArticBoomBool(this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm)) {
				this.currentExcavatorTypeEnum = CurrentExcavatorType.NormalExcavator;
			}
		}
		#endregion
		/// <summary>
		/// Called from the worker. BeginInvoke queues the same call on the UI thread and returns at
		/// once. On the UI thread, the latest report replaces the stored one for sensor numbers 1
		/// to 6, and any other number is ignored.
		/// </summary>
		public void GetReadProgressArgs(object sender, WorkerThreadReadProgress workerThreadReadProgressIncoming) {
			if (this.InvokeRequired) {
				GetReadProgressArgsHandler progressHandler = new GetReadProgressArgsHandler(GetReadProgressArgs);
				this.BeginInvoke(progressHandler, new object[] { sender, workerThreadReadProgressIncoming });
			} else {
				if (workerThreadReadProgressIncoming.GetSetSensorNumber == 1) {
					workerThreadReadProgress_SensorOne = workerThreadReadProgressIncoming;
					if (bDEBUG_VoltageReading && workerThreadReadProgressIncoming.GetSetBattery == 4.0f) {
						Console.Write("\nGetReadProgressArgs: workerThreadReadProgress_SensorOne.GetSetBattery == 4");
					}
				} else if (workerThreadReadProgressIncoming.GetSetSensorNumber == 2) {
					workerThreadReadProgress_SensorTwo = workerThreadReadProgressIncoming;
					if (bDEBUG_VoltageReading && workerThreadReadProgressIncoming.GetSetBattery == 4.0f) {
						Console.Write("\nGetReadProgressArgs: workerThreadReadProgress_SensorTwo.GetSetBattery == 4");
					}
				} else if (workerThreadReadProgressIncoming.GetSetSensorNumber == 3) {
					workerThreadReadProgress_SensorThree = workerThreadReadProgressIncoming;
					if (bDEBUG_VoltageReading && workerThreadReadProgressIncoming.GetSetBattery == 4.0f) {
						Console.Write("\nGetReadProgressArgs: workerThreadReadProgress_SensorThree.GetSetBattery == 4");
					}
				} else if (workerThreadReadProgressIncoming.GetSetSensorNumber == 4) {
					workerThreadReadProgress_SensorFour = workerThreadReadProgressIncoming;
					if (bDEBUG_VoltageReading && workerThreadReadProgressIncoming.GetSetBattery == 4.0f) {
						Console.Write("\nGetReadProgressArgs: workerThreadReadProgress_SensorFour.GetSetBattery == 4");
					}
				} else if (workerThreadReadProgressIncoming.GetSetSensorNumber == 5) {
					workerThreadReadProgress_SensorFive = workerThreadReadProgressIncoming;
					if (bDEBUG_VoltageReading && workerThreadReadProgressIncoming.GetSetBattery == 4.0f) {
						Console.Write("\nGetReadProgressArgs: workerThreadReadProgress_SensorFive.GetSetBattery == 4");
					}
				} else if (workerThreadReadProgressIncoming.GetSetSensorNumber == 6) {
					workerThreadReadProgress_SensorSix = workerThreadReadProgressIncoming;
					if (bDEBUG_VoltageReading && workerThreadReadProgressIncoming.GetSetBattery == 4.0f) {
						Console.Write("\nGetReadProgressArgs: workerThreadReadProgress_SensorSix.GetSetBattery == 4");
					}
				}
			}
		}


		/// <summary>
		/// Stores the worker's latest exception report on the UI thread. DASD_ExitConfirmed reads
		/// it later.
		/// </summary>
		public void GetWrokerThreadExceptionArgs(object sender, WorkerThreadException workerThreadExceptionIncoming) {
			if (this.InvokeRequired) {
				GetWorkerThreadExceptionArgsHandler progressHandler = new GetWorkerThreadExceptionArgsHandler(GetWrokerThreadExceptionArgs);
				this.BeginInvoke(progressHandler, new object[] { sender, workerThreadExceptionIncoming });
			} else {
				this.workerThreadException = workerThreadExceptionIncoming;
			}
		}

		/// <summary>
		/// Does nothing unless a stored report has at least one of the six failure flags set. In
		/// that case it closes the serial port and raises exactly one event.
		/// SensorsNotRespondingException takes priority, and every other failure, including write
		/// and IO errors, is raised as SerialPortReadTimeOutException with a new TimeoutException.
		/// </summary>
		public void DASD_ExitConfirmed() {
			if (this.InvokeRequired) {
				DASD_ExitConfirmedHandler progressHandler = new DASD_ExitConfirmedHandler(DASD_ExitConfirmed);
				this.BeginInvoke(progressHandler);
			} else {
				if(workerThreadException != null) {
					if (this.workerThreadException.SerialPort_WriteException ||
						this.workerThreadException.SerialPort_ReadTimeOutException ||
						this.workerThreadException.SerialPort_ReadException ||
						this.workerThreadException.CoordinatorNotRespondingException ||
						this.workerThreadException.SerialPort_IOException ||
						this.workerThreadException.SensorsNotRespondingException) {
						if (bDEBUG_DASD_EC) {
							if (this.workerThreadException.SerialPort_WriteException) {
								Console.WriteLine("\nDASD_ExitConfirmed: SerialPort_WriteException");
							}

							if (this.workerThreadException.SerialPort_ReadTimeOutException) {
								Console.WriteLine("\nDASD_ExitConfirmed: SerialPort_ReadTimeOutException");
							}

							if (this.workerThreadException.SerialPort_ReadException) {
								Console.WriteLine("\nDASD_ExitConfirmed: SerialPort_ReadException");
							}

							if (this.workerThreadException.SerialPort_IOException) {
								Console.WriteLine("\nDASD_ExitConfirmed: SerialPort_IOException");
							}

							if (this.workerThreadException.SensorsNotRespondingException) {
								Console.WriteLine("\nDASD_ExitConfirmed: SensorsNotRespondingException");
							}
						}

						SerialPortMethods.CloseSerialPort();
						if (this.workerThreadException.SensorsNotRespondingException) {
							if (this.SensorsNotRespondingException != null) {
								this.SensorsNotRespondingException(this, EventArgs.Empty);
							}
						} else {
							if (this.SerialPortReadTimeOutException != null) {
								this.SerialPortReadTimeOutException(EventArgs.Empty, new TimeoutException());
							}
						}
						// The report is replaced with a new object built with all six boolean
						// arguments false.
						this.workerThreadException = new WorkerThreadException(0, new byte[1], new byte[1], new byte[1], new byte[1], -1, false, false, false, false, false, false);
					}
				}
			}
		}

		public void WorkerThread_ExitConfirmed() {
			// Cleared on whichever thread calls, before the InvokeRequired check, so
			// StartDemandAllSensorData can start a new worker right away. When the call is
			// re-posted, the UI-thread pass clears the flag again, closes the port and raises
			// SafeToDispose.
			this.bWorkerThreadRunning = false;

			if (this.InvokeRequired) {
				WorkerThread_ExitConfirmedHandler progressHandler = new WorkerThread_ExitConfirmedHandler(WorkerThread_ExitConfirmed);
				this.BeginInvoke(progressHandler);
			} else {
				if (bDEBUG_WT_EC) {
					Console.WriteLine("\nSerialPortSupervisor.WorkerThread_ExitConfirmed() fires SafeToDispose event.");
				}

				SerialPortMethods.CloseSerialPort();

				if (this.SafeToDispose != null) {
					this.SafeToDispose(this, EventArgs.Empty);
				}
			}
		}

		// **************** Event handling for SensorChainGotAltered ****************
		public void SensorChainDefinitionAltered(object sender, enumTypeOfSensor s1, enumTypeOfSensor s2, enumTypeOfSensor s3, enumTypeOfSensor s4, enumTypeOfSensor s5, enumTypeOfSensor s6) {
			// Positions one, two, four and five always take the new types. Positions three and six
			// take the new type only when the stored disabled flag, re-read into
			// bSensor3_isDisabled or bSensor6_isDisabled on each call, is false. A disabled
			// position keeps its previous type.
			if (this.InvokeRequired) {
				SensorChainDefinitionAlteredHandler progressHandler = new SensorChainDefinitionAlteredHandler(SensorChainDefinitionAltered);
				this.BeginInvoke(progressHandler, new object[] { sender, s1, s2, s3, s4, s5, s6 });
			} else {
				this.SensorOneIs = s1;
				this.SensorTwoIs = s2;

				this.mainMenuForm.ex.ReadSensorDisabledOrEnabled(3, ref this.bSensor3_isDisabled);
				if (!bSensor3_isDisabled) {
					this.SensorThreeIs = s3;
				}
				this.SensorFourIs = s4;
				this.SensorFiveIs = s5;

				this.mainMenuForm.ex.ReadSensorDisabledOrEnabled(6, ref this.bSensor6_isDisabled);
				if (!bSensor6_isDisabled) {
					this.SensorSixIs = s6;
				}
			}
		}
		// ************** End of Event handling for SensorChainGotAltered **************
	}
}
