/*
 * Prepares and starts the worker thread that polls six wireless sensors over the serial port. The
 * entry point first resets boot-up detection. It then builds one progress record per sensor from
 * the static readings and registers those records and an exception record with the supervisor.
 * Next it loads RF states, the radio channel, firmware values and the address confirmation flag
 * into static fields. CONFIG_SW then applies the stored software settings, before the sensor-log
 * flag is tested, and control finally passes into DemandAllSensorData on this same thread.
 */
namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods {
	using System;
	using System.Threading;
	using System.Windows.Forms;
	using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData;
	using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;

	internal static partial class SerialPortMethods {

		/// <summary>
		/// Applies stored software settings to the static CONFIG flags. The flags change only when
		/// the read succeeds and returns exactly three values. In every other case they keep
		/// whatever they held before the call, and only a debug line is written.
		/// </summary>
		static void CONFIG_SW(ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
			ref object sender) {

			bool[] myArrayOfBools = new bool[3];
			// Because the argument is an out parameter, the callee assigns the array, so the
			// three-element array created above is replaced by whatever comes back. Its length is
			// therefore checked below rather than assumed. bCommandSuccessful is a static field,
			// so the result stays visible to other methods of this class.
			bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSoftwareSettings(out myArrayOfBools);
			if (bCommandSuccessful) {
				if (bDEBUG_SW_Settings) {
					Console.WriteLine("\nSerialPortMethods.CONFIGURE_SW(): Settings read from disk.");
				}
				if (myArrayOfBools.GetLength(0) == 3) {
					// On a good read, packet-loss detection and the boot-up sensor check are
					// forced on and the sensor log is forced off, whatever is on disk. Only the
					// LQI flag comes from the stored values.
					bCONFIG_EnablePacketLossDetection = true; //always on by default
					bCONFIG_EnableSensorCheckAtBootup = true; //always on by default
					bCONFIG_TurnONsensorLog = false; //always off by default
					// For example, stored values {true, false, false} turn LQI reading on and
					// leave the other three flags at the fixed values set just above.
					bCONFIG_GetLQI = myArrayOfBools[0];
					if (bDEBUG_SW_Settings) {
						Console.WriteLine("\nSerialPortMethods.CONFIGURE_SW(): New configuration:");
						Console.WriteLine("\nSerialPortMethods.CONFIGURE_SW(): bCONFIG_EnableSensorCheckAtBootup = " +
							bCONFIG_EnableSensorCheckAtBootup);
						Console.WriteLine("\nSerialPortMethods.CONFIGURE_SW(): bCONFIG_EnablePacketLossDetectione = "
							+ bCONFIG_EnablePacketLossDetection);
						Console.WriteLine("\nSerialPortMethods.CONFIGURE_SW():bCONFIG_TurnONsensorLogg = " +
						   bCONFIG_TurnONsensorLog);
					}
				} else {
					// A read that succeeds but returns, say, two values lands here and leaves
					// every CONFIG flag untouched.
					if (bDEBUG_SW_Settings) {
						Console.WriteLine("\nSerialPortMethods.CONFIGURE_SW(): Wrong length of bool array. Using default values.");
					}
				}
			} else {
				if (bDEBUG_SW_Settings) {
					Console.WriteLine("\nSerialPortMethods.CONFIGURE_SW(): ReadSensorSoftwareSettings() failed. No settings on disk. Using default values.");
				}
			}
		}

		/// <summary>
		/// Thread start routine. obj must be the DemandAllSensorData_Input passed when the thread
		/// was started, since the cast below throws for any other type. All setup here runs before
		/// DemandAllSensorData, and much of it writes static fields of this class.
		/// </summary>
		internal static void DemandAllSensorData_ThreadEntryPoint(object obj) {
			if (bDEBUG_VERSION) {
				// The debug switches are set only when bDEBUG_VERSION is on, and before any of the
				// debug prints below can run.
				SetDEBUGbooleans();
			}

			//Reset boot up flag so that the first time up detects that the coordinator has just intitialized
			//RADIO_CHANNEL will be read from disk and coordinator sent the stored valued.
			iBootupDetector = 0;

			//Get the current worker thread object	
			object CurrentWorkerThread = Thread.CurrentThread;
			// Cast the object parameter to the DemandAllSensorData_Input Structure
			DemandAllSensorData_Input demandAllSensorData_Input = (DemandAllSensorData_Input)obj;
			// Each progress record gets its sensor number, 1 to 6, and that sensor's current
			// static readings, including LQI. Only sensor one's record carries the Continue_DASD
			// flag and the reset request copied from the input.
			WorkerThreadReadProgress workerThreadReadProgress_SensorOne = new WorkerThreadReadProgress(1, fAcc_X_SensorOne, fAcc_Y_SensorOne, fAcc_Z_SensorOne,
				fComp_X_SensorOne, fComp_Y_SensorOne, fComp_Z_SensorOne, fTemperature_SensorOne, fBattery_SensorOne, fLaser_SensorOne, LQI_SensorOne);
			workerThreadReadProgress_SensorOne.Continue_DASD = true;
			workerThreadReadProgress_SensorOne.ResetSensorsAndCoordinator = demandAllSensorData_Input.GetResetSensorsAndCoordinator;

			WorkerThreadReadProgress workerThreadReadProgress_SensorTwo = new WorkerThreadReadProgress(2, fAcc_X_SensorTwo, fAcc_Y_SensorTwo, fAcc_Z_SensorTwo,
				fComp_X_SensorTwo, fComp_Y_SensorTwo, fComp_Z_SensorTwo, fTemperature_SensorTwo, fBattery_SensorTwo, fLaser_SensorTwo, LQI_SensorTwo);
			WorkerThreadReadProgress workerThreadReadProgress_SensorThree = new WorkerThreadReadProgress(3, fAcc_X_SensorThree, fAcc_Y_SensorThree, fAcc_Z_SensorThree,
				fComp_X_SensorThree, fComp_Y_SensorThree, fComp_Z_SensorThree, fTemperature_SensorThree, fBattery_SensorThree, fLaser_SensorThree, LQI_SensorThree);
			WorkerThreadReadProgress workerThreadReadProgress_SensorFour = new WorkerThreadReadProgress(4, fAcc_X_SensorFour, fAcc_Y_SensorFour, fAcc_Z_SensorFour,
				fComp_X_SensorFour, fComp_Y_SensorFour, fComp_Z_SensorFour, fTemperature_SensorFour, fBattery_SensorFour, fLaser_SensorFour, LQI_SensorFour);
			WorkerThreadReadProgress workerThreadReadProgress_SensorFive = new WorkerThreadReadProgress(5, fAcc_X_SensorFive, fAcc_Y_SensorFive, fAcc_Z_SensorFive,
				fComp_X_SensorFive, fComp_Y_SensorFive, fComp_Z_SensorFive, fTemperature_SensorFive, fBattery_SensorFive, fLaser_SensorFive, LQI_SensorFive);
			WorkerThreadReadProgress workerThreadReadProgress_SensorSix = new WorkerThreadReadProgress(6, fAcc_X_SensorSix, fAcc_Y_SensorSix, fAcc_Z_SensorSix,
				fComp_X_SensorSix, fComp_Y_SensorSix, fComp_Z_SensorSix, fTemperature_SensorSix, fBattery_SensorSix, fLaser_SensorSix, LQI_SensorSix);

			// Every record starts with a battery value of 4 before any reading arrives.
			workerThreadReadProgress_SensorOne.GetSetBattery = 4f;
			workerThreadReadProgress_SensorTwo.GetSetBattery = 4f;
			workerThreadReadProgress_SensorThree.GetSetBattery = 4f;
			workerThreadReadProgress_SensorFour.GetSetBattery = 4f;
			workerThreadReadProgress_SensorFive.GetSetBattery = 4f;
			workerThreadReadProgress_SensorSix.GetSetBattery = 4f;

			// Each record is handed to the supervisor together with the current thread object, in
			// sensor order one to six.
			demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(CurrentWorkerThread, workerThreadReadProgress_SensorOne);
			demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(CurrentWorkerThread, workerThreadReadProgress_SensorTwo);
			demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(CurrentWorkerThread, workerThreadReadProgress_SensorThree);
			demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(CurrentWorkerThread, workerThreadReadProgress_SensorFour);
			demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(CurrentWorkerThread, workerThreadReadProgress_SensorFive);
			demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(CurrentWorkerThread, workerThreadReadProgress_SensorSix);


			WorkerThreadException workerThreadException;
			// The exception record starts with the current byte count, the four dummy buffers, -1
			// and all six flags false. It is registered with the supervisor against the same
			// thread object.
			workerThreadException = new WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1,
				  DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4, -1, false, false, false, false, false, false);
			demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(CurrentWorkerThread, workerThreadException);


			//Request all coordinator sequences
			ComputeCoordinatorGetRegMessages();


			// Each array receives two stored RF state values for one sensor. A pair of -1 values
			// is treated as storage with no data, and defaults are written for that sensor only.
			// For example, if sensor 3 reads {-1, -1} and the others hold data, only
			// Store_RF_States(3, true, 1, true, 1) runs.
			int[] iaRF_State_Sensor1 = new int[2];
			int[] iaRF_State_Sensor2 = new int[2];
			int[] iaRF_State_Sensor3 = new int[2];
			int[] iaRF_State_Sensor4 = new int[2];
			int[] iaRF_State_Sensor5 = new int[2];
			int[] iaRF_State_Sensor6 = new int[2];
			//Read last saved status and store defaults if storage locations do not contain any data
			demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(1, ref iaRF_State_Sensor1);
			if (iaRF_State_Sensor1[0] == -1 &&
				iaRF_State_Sensor1[1] == -1) {
				if (bDEBUG_RC) {
					Console.WriteLine("\nDASD_ThreadEntryPoint() stores default RF channel 0x1A sensor#1");
				}
				// The local array is not read again after storing, so the debug prints further
				// down still show -1 for a sensor that has just received defaults.
				demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(1, true, 1, true, 1);
			}

			demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(2, ref iaRF_State_Sensor2);
			if (iaRF_State_Sensor2[0] == -1 &&
				iaRF_State_Sensor2[1] == -1) {
				if (bDEBUG_RC) {
					Console.WriteLine("\nDASD_ThreadEntryPoint() stores default RF channel 0x1A sensor#2");
				}
				demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(2, true, 1, true, 1);
			}

			demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(3, ref iaRF_State_Sensor3);
			if (iaRF_State_Sensor3[0] == -1 &&
				iaRF_State_Sensor3[1] == -1) {
				if (bDEBUG_RC) {
					Console.WriteLine("\nDASD_ThreadEntryPoint() stores default RF channel 0x1A sensor#3");
				}
				demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(3, true, 1, true, 1);
			}

			demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(4, ref iaRF_State_Sensor4);
			if (iaRF_State_Sensor4[0] == -1 &&
				iaRF_State_Sensor4[1] == -1) {
				if (bDEBUG_RC) {
					Console.WriteLine("\nDASD_ThreadEntryPoint() stores default RF channel 0x1A sensor#4");
				}
				demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(4, true, 1, true, 1);
			}

			demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(5, ref iaRF_State_Sensor5);
			if (iaRF_State_Sensor5[0] == -1 &&
				iaRF_State_Sensor5[1] == -1) {
				if (bDEBUG_RC) {
					Console.WriteLine("\nDASD_ThreadEntryPoint() stores default RF channel 0x1A sensor#5");
				}
				demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(5, true, 1, true, 1);
			}

			demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(6, ref iaRF_State_Sensor6);
			if (iaRF_State_Sensor6[0] == -1 &&
				iaRF_State_Sensor6[1] == -1) {
				if (bDEBUG_RC) {
					Console.WriteLine("\nDASD_ThreadEntryPoint() stores default RF channel 0x1A sensor#6");
				}
				demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(6, true, 1, true, 1);
			}


			//Read RF_CHANNEL value from disk
			RADIO_CHANNEL =
				demandAllSensorData_Input.mainMenuForm.ex.ReadCurrentRFchannel(demandAllSensorData_Input.GetSensorOneIs,
				demandAllSensorData_Input.GetSensorTwoIs, demandAllSensorData_Input.GetSensorThreeIs,
				demandAllSensorData_Input.GetSensorFourIs, demandAllSensorData_Input.GetSensorFiveIs,
				demandAllSensorData_Input.GetSensorSixIs);

			// RADIO_CHANNEL was just read using the six sensor presence flags from the input, and
			// that read comes after the default RF states above have been stored. The dump below
			// lists the RF states from sensor six down to sensor one.
			if (bDEBUG_RC) {
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint() just set RADIO_CHANNEL = " +
					RADIO_CHANNEL.ToString());
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor6[0] = " +
					iaRF_State_Sensor6[0]);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor6[1] = " +
					iaRF_State_Sensor6[1]);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor5[0] = " +
					iaRF_State_Sensor5[0]);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor5[1] = " +
					iaRF_State_Sensor5[1]);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor4[0] = " +
					iaRF_State_Sensor4[0]);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor4[1] = " +
					iaRF_State_Sensor4[1]);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor3[0] = " +
					iaRF_State_Sensor3[0]);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor3[1] = " +
					iaRF_State_Sensor3[1]);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor2[0] = " +
					iaRF_State_Sensor2[0]);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor2[1] = " +
					iaRF_State_Sensor2[1]);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor1[0] = " +
					iaRF_State_Sensor1[0]);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor1[1] = " +
					iaRF_State_Sensor1[1]);
			}

			//Read updated FW_Sensor values
			FW_Sensor1 = demandAllSensorData_Input.FW_Sensor1;
			FW_Sensor2 = demandAllSensorData_Input.FW_Sensor2;
			FW_Sensor3 = demandAllSensorData_Input.FW_Sensor3;
			FW_Sensor4 = demandAllSensorData_Input.FW_Sensor4;
			FW_Sensor5 = demandAllSensorData_Input.FW_Sensor5;
			FW_Sensor6 = demandAllSensorData_Input.FW_Sensor6;
			// The six firmware values copied from the input are printed in hexadecimal, so a value
			// of 26 shows as 1A.
			if (bDEBUG_CheckFIRMW) {
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): Updated  FW_Sensor1 = {0:X} ",
				FW_Sensor1);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): Updated  FW_Sensor2 = {0:X} ",
				FW_Sensor2);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): Updated  FW_Sensor3 = {0:X} ",
				FW_Sensor3);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): Updated  FW_Sensor4 = {0:X} ",
				FW_Sensor4);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): Updated  FW_Sensor5 = {0:X} ",
				FW_Sensor5);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): Updated  FW_Sensor6 = {0:X} ",
				FW_Sensor6);
			}

			//Read updated bool bAllOriginalSensorAdrOK
			bAllOriginalSensorAdrPreviouslyConfirmedOK = demandAllSensorData_Input.mainMenuForm.ex.Read_bAllOriginalSensorAdrPreviouslyConfirmedOK();
			// The confirmation flag read from storage replaces the previous static value before
			// polling begins.
			if (bDEBUG_RestEEP) {
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): Updated bAllOriginalSensorAdrPreviouslyConfirmedOK = " + bAllOriginalSensorAdrPreviouslyConfirmedOK);
			}

			//Call CONFIG_SW
			CONFIG_SW(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref CurrentWorkerThread);

			
			// CONFIG_SW sets bCONFIG_TurnONsensorLog to false whenever it reads a valid
			// three-value array. So this start-up entry is written only when that read failed or
			// had the wrong length and the flag was already true.
			if (bCONFIG_TurnONsensorLog) {
				demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("DASD_ThreadEntryPoint() entered. Program has just started.",
					demandAllSensorData_Input.mainMenuForm.VersionNumber,
					true);
			}
        	// DemandAllSensorData receives the input, sensor one's progress record and the thread
        	// object by reference. This entry point returns only once that call returns.
        	DemandAllSensorData(ref demandAllSensorData_Input, 
			    ref workerThreadReadProgress_SensorOne, ref CurrentWorkerThread);

		} //DASD_ThreadEntryPoint

	} //SerialPortMethods
} //ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
