/*
 * Prepares a worker thread for sensor polling and then hands control to DemandAllSensorData. It
 * unpacks the input object given to the thread and builds six progress records, one per sensor. It
 * registers each record, plus an exception record, with the serial port supervisor so progress
 * from this thread can reach the form. It then flushes pending coordinator messages and makes sure
 * every sensor slot has a stored RF state. Next it derives the current radio channel, copies
 * firmware revisions and an EEPROM flag into static fields, and loads the software settings
 * through CONFIG_SW. Those static fields are shared across the partial class, so they are all set
 * before the final call, which receives only sensor one's record and the current thread.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

using ZalriVia.Business.Entities;
using ZalriVia.MachineSensors;

using ZalriVia.Common.Utilities;

namespace TorlaLin.Sensor
{
	public static partial class SerialPortMethods
	{
		/// <summary>
		/// Loads the stored software settings as a bool array. When the read succeeds and the array
		/// has exactly three entries, it assigns four static CONFIG flags: three get fixed values
		/// and GetLQI is taken from element 0. In every other case no CONFIG flag is touched here,
		/// so the flags keep whatever values they held before the call, and the outcome is written
		/// to the console only when bDEBUG_SW_Settings is on.
		/// </summary>
		private static void CONFIG_SW(ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref System.Object sender)
		{
			bool[] baoSensorModuleConfig = { false, false, false }; // 0=Is GetLQI ON/OFF,


			// Read configuration setting from ROM
			bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSoftwareSettings(out baoSensorModuleConfig);
			// bCommandSuccessful is a static field of the class, so the result of this read stays
			// visible to other methods after CONFIG_SW returns.
			if (bCommandSuccessful == true)
			{
				if (bDEBUG_SW_Settings == true)
				{
					Console.WriteLine("\nSerialPortMethods.CONFIGURE_SW(): Settings read from disk.");
				}

				// Should only be true -size 3 == true if we have the correct amount of states. May also be false but present. Then defaults are already in place
				if (baoSensorModuleConfig.GetLength(0) == 3)
				{
					// Setup defaults first
					bCONFIG_EnablePacketLossDetection = true;
					bCONFIG_EnableSensorCheckAtBootup = true;
					bCONFIG_TurnONsensorLog = false;
					// Only element 0 of the stored array affects the configuration. Elements 1 and
					// 2 must exist to pass the length check but are not read, and the other three
					// flags get the same values whatever was stored.
					bCONFIG_GetLQI = baoSensorModuleConfig[0];

					if (bDEBUG_SW_Settings == true)
					{
						Console.WriteLine("\nSerialPortMethods.CONFIGURE_SW(): New configuration:");
						Console.WriteLine("\nSerialPortMethods.CONFIGURE_SW(): bCONFIG_EnableSensorCheckAtBootup = " + bCONFIG_EnableSensorCheckAtBootup.ToString());
						Console.WriteLine("\nSerialPortMethods.CONFIGURE_SW(): bCONFIG_EnablePacketLossDetectione = " + bCONFIG_EnablePacketLossDetection.ToString());
						Console.WriteLine("\nSerialPortMethods.CONFIGURE_SW():bCONFIG_TurnONsensorLogg = " + bCONFIG_TurnONsensorLog.ToString());
					}
				} // if (baoSensorModuleConfig.GetLength(0) == 3)
				else
				if (bDEBUG_SW_Settings == true)
				{
					// With any length other than three, none of the four CONFIG flags is assigned,
					// so the earlier values stay in effect.
					Console.WriteLine("\nSerialPortMethods.CONFIGURE_SW(): Wrong length of bool array. Using default values.");
				}
			} // if ( bCommandSucceded == true)
			else
			if (bDEBUG_SW_Settings == true)
			{
				// A failed read leaves bCommandSuccessful false and all CONFIG flags unchanged.
				Console.WriteLine("\nSerialPortMethods.CONFIGURE_SW(): ReadSensorSoftwareSettings() failed. No settings on disk. Using default values.");
			} // if ( bCommandSucceded == false)
		} // CONFIGURE_SW(  ....)




		/// <summary>
		/// Thread start routine. obj must be a DemandAllSensorData_Input, or the cast below throws
		/// InvalidCastException. The steps run in a fixed order: register the records, flush
		/// messages, set up RF state, read the channel, copy firmware values, load settings, then
		/// hand off.
		/// </summary>
		public static void DemandAllSensorData_ThreadEntryPoint(
			Object obj)
		{
			// Public output on EXE-file
			if (bDEBUG_VERSION == true)
			{
				// The debug switches are set only in a debug build; otherwise they keep their
				// current values for this run.
				SetDEBUGbooleans();
			}

			// Needed for initializing. Must be = 0.
			iBootupDetector = 0;


			// Declared as Object rather than Thread because a ref argument must match the
			// parameter type exactly, and CONFIG_SW and DemandAllSensorData take it by ref.
			Object thisThread = Thread.CurrentThread;
			DemandAllSensorData_Input demandAllSensorData_Input = (DemandAllSensorData_Input)obj;
			// Each record gets its sensor number (1 to 6) and that sensor's static reading fields.
			// Only sensor one's record also gets Continue_DASD and the reset flag from the input,
			// and it is the one record passed to DemandAllSensorData at the end.
			WorkerThreadReadProgress workerThreadReadProgressSensorOne = new WorkerThreadReadProgress(1, fAcc_X_SensorOne, fAcc_Y_SensorOne, fAcc_Z_SensorOne, fComp_X_SensorOne, fComp_Y_SensorOne, fComp_Z_SensorOne, fTemperature_SensorOne, fBattery_SensorOne, fLaser_SensorOne, LQI_SensorOne);
			workerThreadReadProgressSensorOne.Continue_DASD = true;
			workerThreadReadProgressSensorOne.ResetSensorsAndCoordinator = demandAllSensorData_Input.GetResetSensorsAndCoordinator;
			WorkerThreadReadProgress workerThreadReadProgressSensorTwo = new WorkerThreadReadProgress
			(2, fAcc_X_SensorTwo, fAcc_Y_SensorTwo, fAcc_Z_SensorTwo, fComp_X_SensorTwo,
			fComp_Y_SensorTwo, fComp_Z_SensorTwo, fTemperature_SensorTwo, fBattery_SensorTwo, fLaser_SensorTwo, LQI_SensorTwo);
			WorkerThreadReadProgress workerThreadReadProgressSensorThree = new WorkerThreadReadProgress(3, fAcc_X_SensorThree, fAcc_Y_SensorThree, fAcc_Z_SensorThree, fComp_X_SensorThree, fComp_Y_SensorThree, fComp_Z_SensorThree, fTemperature_SensorThree, fBattery_SensorThree, fLaser_SensorThree, LQI_SensorThree);
			WorkerThreadReadProgress workerThreadReadProgressSensorFour = new WorkerThreadReadProgress(4, fAcc_X_SensorFour, fAcc_Y_SensorFour, fAcc_Z_SensorFour, fComp_X_SensorFour, fComp_Y_SensorFour, fComp_Z_SensorFour, fTemperature_SensorFour, fBattery_SensorFour, fLaser_SensorFour, LQI_SensorFour);
			WorkerThreadReadProgress workerThreadReadProgressSensorFive = new WorkerThreadReadProgress(5, fAcc_X_SensorFive, fAcc_Y_SensorFive, fAcc_Z_SensorFive, fComp_X_SensorFive, fComp_Y_SensorFive, fComp_Z_SensorFive, fTemperature_SensorFive, fBattery_SensorFive, fLaser_SensorFive, LQI_SensorFive);
			WorkerThreadReadProgress workerThreadReadProgressSensorSix = new WorkerThreadReadProgress(6, fAcc_X_SensorSix, fAcc_Y_SensorSix, fAcc_Z_SensorSix, fComp_X_SensorSix, fComp_Y_SensorSix, fComp_Z_SensorSix, fTemperature_SensorSix, fBattery_SensorSix, fLaser_SensorSix, LQI_SensorSix);
			// For initializing the LED sensor state -- otherwise we get erroneous red sensor
			workerThreadReadProgressSensorOne.GetSetBattery = 4.0f;
			workerThreadReadProgressSensorTwo.GetSetBattery = 4.0f;
			workerThreadReadProgressSensorThree.GetSetBattery = 4.0f;
			workerThreadReadProgressSensorFour.GetSetBattery = 4.0f;
			workerThreadReadProgressSensorFive.GetSetBattery = 4.0f;
			workerThreadReadProgressSensorSix.GetSetBattery = 4.0f;
			// To write progress back to form2
			demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(thisThread, workerThreadReadProgressSensorOne);
			// All six records are registered with the supervisor against this thread, so the
			// supervisor holds sensors two to six even though the hand-off below passes only
			// sensor one.
			demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(thisThread, workerThreadReadProgressSensorTwo);
			demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(thisThread, workerThreadReadProgressSensorThree);
			demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(thisThread, workerThreadReadProgressSensorFour);
			demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(thisThread, workerThreadReadProgressSensorFive);
			demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(thisThread, workerThreadReadProgressSensorSix);
			// To write progress bak to form2
			WorkerThreadException workerThreadException = new WorkerThreadException
			(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3,
			DummyReadArrayByte4, -1, false, false, false, false, false, false);
			// The exception record starts from the current byte count and the four dummy buffers,
			// and is registered against the same thread as the progress records.
			demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(thisThread, workerThreadException);


			// Firstly invoke throw-away messages, if any, to have a clean startup
			ComputeCoordinatorGetRegMessages();
			// Ask for RF_Channel. Sensoe will only respond if RF_Channel is correct or= 0x01X
			// (Note: X = current seeting)
			int[] iaRF_State_Sensor6 = new int[2];
			int[] iaRF_State_Sensor5 = new int[2];
			int[] iaRF_State_Sensor4 = new int[2];
			int[] iaRF_State_Sensor3 = new int[2];
			int[] iaRF_State_Sensor2 = new int[2];
			int[] iaRF_State_Sensor1 = new int[2];
			// This block repeats for slots 1 to 6. Default RF state is stored only when the
			// read-back pair is exactly -1, -1. A slot holding any other pair, such as -1, 0, is
			// left as it is, because both entries must be -1.
			demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(1, ref iaRF_State_Sensor1);
			if ((iaRF_State_Sensor1[0] == -1) && (iaRF_State_Sensor1[1] == -1))
			{
				if (bDEBUG_RC == true)
				{
					Console.WriteLine("\nDASD_ThreadEntryPoint() stores default RF channel 0x1A sensor#1");
				}
				// The local array is not read again after this store, so it still holds -1, -1.
				// The debug dump further down therefore prints the values as they were before any
				// default was written.
				demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(1, true, 1, true, 1);
			} // if ((  (iaRF_State_Sensor1[0] == -1) && (iaRF_State_Sensor1[1] == -1) )
			demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(2, ref iaRF_State_Sensor2);
			if ((iaRF_State_Sensor2[0] == -1) && (iaRF_State_Sensor2[1] == -1))
			{
				if (bDEBUG_RC == true)
				{
					Console.WriteLine("\nDASD_ThreadEntryPoint() stores default RF channel 0x1A sensor#2");
				}
				demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(2, true, 1, true, 1);
			} // if ((  (iaRF_State_Sensor2[0] == -1) && (iaRF_State_Sensor2[1] == -1) )
			demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(3, ref iaRF_State_Sensor3);
			if ((iaRF_State_Sensor3[0] == -1) && (iaRF_State_Sensor3[1] == -1))
			{
				if (bDEBUG_RC == true)
				{
					Console.WriteLine("\nDASD_ThreadEntryPoint() stores default RF channel 0x1A sensor#3");
				}
				demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(3, true, 1, true, 1);
			} // if ((  (iaRF_State_Sensor3[0] == -1) && (iaRF_State_Sensor3[1] == -1) )
			demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(4, ref iaRF_State_Sensor4);
			if ((iaRF_State_Sensor4[0] == -1) && (iaRF_State_Sensor4[1] == -1))
			{
				if (bDEBUG_RC == true)
				{
					Console.WriteLine("\nDASD_ThreadEntryPoint() stores default RF channel 0x1A sensor#4");
				}
				demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(4, true, 1, true, 1);
			} // if ((  (iaRF_State_Sensor4[0] == -1) && (iaRF_State_Sensor4[1] == -1) )
			demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(5, ref iaRF_State_Sensor5);
			if ((iaRF_State_Sensor5[0] == -1) && (iaRF_State_Sensor5[1] == -1))
			{
				if (bDEBUG_RC == true)
				{
					Console.WriteLine("\nDASD_ThreadEntryPoint() stores default RF channel 0x1A sensor#5");
				}
				demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(5, true, 1, true, 1);
			} // if ((  (iaRF_State_Sensor5[0] == -1) && (iaRF_State_Sensor5[1] == -1) )
			demandAllSensorData_Input.mainMenuForm.ex.Read_RF_States(6, ref iaRF_State_Sensor6);
			if ((iaRF_State_Sensor6[0] == -1) && (iaRF_State_Sensor6[1] == -1))
			{
				if (bDEBUG_RC == true)
				{
					Console.WriteLine("\nDASD_ThreadEntryPoint() stores default RF channel 0x1A sensor#6");
				}
				demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(6, true, 1, true, 1);
			} // if ((  (iaRF_State_Sensor6[0] == -1) && (iaRF_State_Sensor6[1] == -1) )
			// This call runs only after every slot with no stored state has received defaults, so
			// the channel is derived with all six slots filled. The six sensor presence flags from
			// the input are passed through unchanged.
			RADIO_CHANNEL = demandAllSensorData_Input.mainMenuForm.ex.ReadCurrentRFchannel(
			demandAllSensorData_Input.GetSensorOneIs, demandAllSensorData_Input.GetSensorTwoIs,
			demandAllSensorData_Input.GetSensorThreeIs, demandAllSensorData_Input.GetSensorFourIs,
			demandAllSensorData_Input.GetSensorFiveIs, demandAllSensorData_Input.GetSensorSixIs);
			if (bDEBUG_RC == true)
			{
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint() just set RADIO_CHANNEL = " + RADIO_CHANNEL.ToString());
				// Debug
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor6[0] = " + iaRF_State_Sensor6[0].ToString());
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor6[1] = " + iaRF_State_Sensor6[1].ToString());
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor5[0] = " + iaRF_State_Sensor5[0].ToString());
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor5[1] = " + iaRF_State_Sensor5[1].ToString());
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor4[0] = " + iaRF_State_Sensor4[0].ToString());
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor4[1] = " + iaRF_State_Sensor4[1].ToString());
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor3[0] = " + iaRF_State_Sensor3[0].ToString());
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor3[1] = " + iaRF_State_Sensor3[1].ToString());
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor2[0] = " + iaRF_State_Sensor2[0].ToString());
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor2[1] = " + iaRF_State_Sensor2[1].ToString());
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor1[0] = " + iaRF_State_Sensor1[0].ToString());
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): iaRF_State_Sensor1[1] = " + iaRF_State_Sensor1[1].ToString());
			}
			  // To get the firmware revisions
			FW_Sensor1 = demandAllSensorData_Input.FW_Sensor1;
			// The six firmware revisions are copied from the input into static fields before the
			// hand-off, so the rest of the class reads this run's values. In debug mode they are
			// printed in hexadecimal through the {0:X} format.
			FW_Sensor2 = demandAllSensorData_Input.FW_Sensor2;
			FW_Sensor3 = demandAllSensorData_Input.FW_Sensor3;
			FW_Sensor4 = demandAllSensorData_Input.FW_Sensor4;
			FW_Sensor5 = demandAllSensorData_Input.FW_Sensor5;
			FW_Sensor6 = demandAllSensorData_Input.FW_Sensor6;
			if (bDEBUG_CheckFIRMW == true)
			{
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): Updated  FW_Sensor1 = {0:X} ", FW_Sensor1);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): Updated  FW_Sensor2 = {0:X} ", FW_Sensor2);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): Updated  FW_Sensor3 = {0:X} ", FW_Sensor3);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): Updated  FW_Sensor4 = {0:X} ", FW_Sensor4);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): Updated  FW_Sensor5 = {0:X} ", FW_Sensor5);
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): Updated  FW_Sensor6 = {0:X} ", FW_Sensor6);
			}
			// Read EEPROM values to avid multiple EEPROM writes
			bAllOriginalSensorAdrPreviouslyConfirmedOK = demandAllSensorData_Input.mainMenuForm.ex.Read_bAllOriginalSensorAdrPreviouslyConfirmedOK();
			// DEBUG
			if (bDEBUG_RestEEP == true)
			{
				Console.WriteLine("\nDemandAllSensorData_ThreadEntryPoint(): Updated bAllOriginalSensorAdrPreviouslyConfirmedOK = " + bAllOriginalSensorAdrPreviouslyConfirmedOK.ToString());
			}
			  // To fetch sensor conig from ROM
			  // Sets bool's accordingly
			CONFIG_SW(ref demandAllSensorData_Input, ref workerThreadReadProgressSensorOne, ref thisThread);

			// CONFIG_SW must run before this check, because it is where bCONFIG_TurnONsensorLog
			// may be set. If the settings could not be read, the flag keeps its earlier value.
			// After the optional startup log entry, DemandAllSensorData receives the input, sensor
			// one's record and this thread by ref. This method returns only when that call
			// returns.
			if (bCONFIG_TurnONsensorLog == true)
			{
				demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk
				("DASD_ThreadEntryPoint() entered. Program has just started.",
				demandAllSensorData_Input.mainMenuForm.VersionNumber,
				bTurnONsensorLog: true);
			} // if(bCONFIG_TurnONsensorLog==true)
			// Now we are ready to start asking for sensor data
			DemandAllSensorData(ref demandAllSensorData_Input,
			ref workerThreadReadProgressSensorOne,
			ref thisThread);
		} // DemandAllSensorData_ThreadEntryPoint(Object obj)
	} // public static class SerialPortMethods
} // namespace TorlaLin.Sensor
