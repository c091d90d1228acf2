/*
 * Moves every installed wireless sensor, up to six, and the local coordinator from the channel
 * each sensor was last recorded on to one new radio channel. Sensors are handled one at a time,
 * from six down to one. For each sensor still unconfirmed, the stored channel index is mapped to a
 * channel byte, and for sensors five to one the coordinator is first put back on that old channel.
 * The sensor is then contacted directly, both sides are switched, and the sensor's serial-number
 * byte is read back to prove the link. Results are persisted through the main form's
 * update-procedure object and announced per sensor through the serial port supervisor. On a
 * failure, the worker thread blocks until a user decision appears on the shared progress object,
 * and a retry re-enters the method recursively with already-finished sensors marked confirmed.
 */
using ZalriVia.Business.Entities;
using ZalriVia.GnssPositioning;
using System;
using System.IO;
using System.Threading;

namespace TorlaLin.Sensor
{
	public static partial class SerialPortMethods
	{
		/// <summary>
		/// Processes sensors in the fixed order six, five, four, three, two, one. Each block runs
		/// only when that sensor is installed and its bNEW_RF_SensorN_Confirmed argument is false,
		/// so a recursive retry can skip sensors handled earlier. bRetryOnGoing selects the longer
		/// recovery sequence instead of the plain switch, and it lets a block go ahead even when
		/// direct contact on the old channel failed. The flag is a value parameter cleared after
		/// the first sensor that succeeds, so later sensors in the same call use the normal
		/// sequence. Results leave only through bMethodSuccessful, the shared class fields and the
		/// update-procedure object.
		/// </summary>
		private static void ChangeRadioChannel(
			ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber NewRadioChannelIncoming,
			bool bRetryOnGoing,
			ref DemandAllSensorData_Input demandAllSensorData_Input,
			ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
			bool bNEW_RF_Sensor1_Confirmed,
			bool bNEW_RF_Sensor2_Confirmed,
			bool bNEW_RF_Sensor3_Confirmed,
			bool bNEW_RF_Sensor4_Confirmed,
			bool bNEW_RF_Sensor5_Confirmed,
			bool bNEW_RF_Sensor6_Confirmed,
			ref object sender,
			ref bool bMethodSuccessful
			)

		{
			// The whole pass runs inside one try block. An exception from any serial-port helper
			// or from a nested retry call ends the pass at once. The remaining sensors and the
			// final channel read are then skipped, and the catch clauses report the failure as
			// bMethodSuccessful = false. Sensors already stored or written before the exception
			// keep that state.
			try
			{
				// All console tracing depends on class-level debug flags and never changes the
				// radio sequence. Right after this trace, the user's decision on the progress
				// object is reset to NONE_EXIT. A choice left over from an earlier prompt
				// therefore cannot end one of the wait loops below immediately, and each recursive
				// retry resets it again on entry.
				if (bDEBUG_RC)
				{
					Console.WriteLine("\n + + Entering ChangeRadioChannel() with NewRadioChannelIncoming = " + NewRadioChannelIncoming.ToString());
				}

				//First exit "Radio Channel Fail Prompt Message..."
				workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo = ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT;

				// Success is assumed from the start. Only an abort choice or a caught exception
				// lowers the flag. A nested retry call sets it back to true through the same
				// reference, so the caller sees the outcome of the last attempt rather than of the
				// first.
				bMethodSuccessful = true;

				//Values to store later the old/original RF value
				byte OldRF_Sensor1 = 0x00;
				// These hold each sensor's previous channel byte for the revert steps and the
				// debug output. Each one is filled only inside its own sensor's block, so a
				// skipped or uninstalled sensor leaves its byte at 0x00. No other block ever reads
				// that 0x00 value.
				byte OldRF_Sensor2 = 0x00;
				byte OldRF_Sensor3 = 0x00;
				byte OldRF_Sensor4 = 0x00;
				byte OldRF_Sensor5 = 0x00;
				byte OldRF_Sensor6 = 0x00;

				// These are the enum forms of the same old channels, which
				// Change_Sensor_Value_Temporarily expects. NONE_EXIT is only the starting value;
				// every block that uses one of these variables assigns it first, through its
				// mapping switch.
				ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.NONE_EXIT;
				ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.NONE_EXIT;
				ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.NONE_EXIT;
				ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.NONE_EXIT;
				ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.NONE_EXIT;
				ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.NONE_EXIT;


				//each array has two values: X = [0] represents RF and Y = [1] represents sensor panID

				//incoming RFindexList - need to read so as to check later if we need to change them
				int[] RFindexList_Sensor1 = new int[2];
				// These are two-element buffers that Read_RF_States fills for one sensor each.
				// Only element [0], the stored channel index, is read in this method. A buffer for
				// a sensor that is not installed keeps the zeros from array creation, but that
				// sensor's block below is skipped, so the zeros are never mapped.
				int[] RFindexList_Sensor2 = new int[2];
				int[] RFindexList_Sensor3 = new int[2];
				int[] RFindexList_Sensor4 = new int[2];
				int[] RFindexList_Sensor5 = new int[2];
				int[] RFindexList_Sensor6 = new int[2];

				// Stored indices are captured for every installed sensor before any radio command
				// is sent in this call. Later blocks therefore work from the state as it was on
				// entry, even though Store_RF_States is called between sensors. On a recursive
				// retry these reads run again and pick up whatever was stored by then.
				if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
				{
					// The first argument is the one-based sensor number. The same numbering is
					// used later for Store_RF_States and for Fire_ChangeRFChannelProgress, so
					// sensor 1 here and sensor 1 in the progress events are the same device.
					demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Read_RF_States(1, ref RFindexList_Sensor1);
				}

				if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
				{
					demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Read_RF_States(2, ref RFindexList_Sensor2);

				}

				if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
				{
					demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Read_RF_States(3, ref RFindexList_Sensor3);
				}

				if (demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
				{
					demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Read_RF_States(4, ref RFindexList_Sensor4);
				}

				if (demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
				{
					demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Read_RF_States(5, ref RFindexList_Sensor5);
				}

				if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
				{
					demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Read_RF_States(6, ref RFindexList_Sensor6);
				}


				// Two forms of the target channel are kept. NEW_RF is the byte written to the
				// coordinator and sensors by Write_Original_RF, and NewRF_raw is the channel
				// number handed to Store_RF_States. In every case below they add up to 0x1B (27).
				// For example, CH11_0x10 yields NEW_RF = 0x10 (16) and NewRF_raw = 11, and 16 + 11
				// = 27.
				int NewRF_raw = 0;
				byte NEW_RF = 0x00;

				// Each case gives one enum member its byte and its number. The order is inverted:
				// CH1 has the highest byte, 0x1A, and CH16 the lowest, 0x0B. A new channel member
				// needs a case here and a matching case in all six old-channel switches below, or
				// it falls to their defaults.
				switch (NewRadioChannelIncoming)
				{
					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH16_0x0B:
						NEW_RF = 0x0B;
						NewRF_raw = 16;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH15_0x0C:
						NEW_RF = 0x0C;
						NewRF_raw = 15;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH14_0x0D:
						NEW_RF = 0x0D;
						NewRF_raw = 14;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH13_0x0E:
						NEW_RF = 0x0E;
						NewRF_raw = 13;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH12_0x0F:
						NEW_RF = 0x0F;
						NewRF_raw = 12;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH11_0x10:
						NEW_RF = 0x10;
						NewRF_raw = 11;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH10_0x11:
						NEW_RF = 0x11;
						NewRF_raw = 10;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH9_0x12:
						NEW_RF = 0x12;
						NewRF_raw = 9;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH8_0x13:
						NEW_RF = 0x13;
						NewRF_raw = 8;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH7_0x14:
						NEW_RF = 0x14;
						NewRF_raw = 7;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH6_0x15:
						NEW_RF = 0x15;
						NewRF_raw = 6;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH5_0x16:
						NEW_RF = 0x16;
						NewRF_raw = 5;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH4_0x17:
						NEW_RF = 0x17;
						NewRF_raw = 4;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH3_0x18:
						NEW_RF = 0x18;
						NewRF_raw = 3;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH2_0x19:
						NEW_RF = 0x19;
						NewRF_raw = 2;
						break;

					case ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A:
						NEW_RF = 0x1A;
						NewRF_raw = 1;
						break;

					// An enum value outside the sixteen listed channels does not abort the method.
					// It falls back to channel 1 with byte 0x1A, and the only sign of this is a
					// debug line when either debug flag is set. The enum itself,
					// NewRadioChannelIncoming, is still passed unchanged to the
					// Change_Sensor_Value_Temporarily calls below.
					default:
						if (bDEBUG_RC || bDEBUG_ExOnly)
						{
							Console.WriteLine("\nChangeRadioChannel(): Exception. 'RadioChannelIncoming' unknown. Using 0x1A.");
						}
						NEW_RF = 0x1A;
						NewRF_raw = 1;
						break;
				}


				// This holds the user's choice, copied from the progress object after a wait loop
				// ends. It is declared once and reused by every failure branch in all six sensor
				// blocks, each time right after a fresh read, so no value carries over between
				// branches.
				ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo queryResult;


				//sensor six
				if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && bNEW_RF_Sensor6_Confirmed == false)
				{
					// Sensor six comes first, and unlike sensors five to one, its block does not
					// first return the coordinator to the sensor's old channel. In a fresh call
					// nothing in this method has moved the coordinator yet. In a retry call, the
					// recovery sequence below performs that revert itself.
					byte OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x00;

					// The stored index is mapped to the old channel byte by the same rule as
					// NEW_RF: byte = 0x1B - index. For example, index 3 gives 0x18 and CH3_0x18,
					// and index 16 gives 0x0B and CH16_0x0B. The enum form feeds
					// Change_Sensor_Value_Temporarily, and the byte feeds Write_Original_RF.
					switch (RFindexList_Sensor6[0])
					{
						case 1:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x1A;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;
							break;

						case 2:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x19;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH2_0x19;
							break;

						case 3:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x18;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH3_0x18;
							break;

						case 4:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x17;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH4_0x17;
							break;

						case 5:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x16;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH5_0x16;
							break;

						case 6:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x15;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH6_0x15;
							break;

						case 7:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x14;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH7_0x14;
							break;

						case 8:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x13;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH8_0x13;
							break;

						case 9:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x12;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH9_0x12;
							break;

						case 10:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x11;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH10_0x11;
							break;

						case 11:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x10;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH11_0x10;
							break;

						case 12:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x0F;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH12_0x0F;
							break;

						case 13:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x0E;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH13_0x0E;
							break;

						case 14:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x0D;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH14_0x0D;
							break;

						case 15:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x0C;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH15_0x0C;
							break;

						case 16:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x0B;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH16_0x0B;
							break;

						// An index of 0, meaning nothing was stored, or any value above 16 is
						// treated as channel 1 (0x1A). Any later revert for this sensor then
						// targets channel 1, whatever channel the sensor is really on.
						default:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x1A;
							OldRadioChannel_Sensor6 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;

							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): Original RF of sensor is unknown. Assuming CH1_0x1A..");
							}
							break;

					}

					//store old RF to local variable
					OldRF_Sensor6 = OldRFandPanIndiciesToEEPROMByte_RF_Sensor6;

					// The direct contact below addresses sensor six by its serial number,
					// SN_Sensor6, on whatever channel the coordinator currently uses. It reports
					// back through the class-level bCommandSuccessful field, which the following
					// condition tests. That field is shared with every helper called in this
					// method.
					if (bDEBUG_RC)
					{
						Console.WriteLine("\nChangeRadioChannel() calls 'ContactKnownSensorDirectly(SN_Sensor6)'");
					}

					//FIRST COMMUNICATE WITH SENSOR 6 DIRECTLY SO THAT WE CAN CHANGE IT'S RF
					ContactKnownSensorDirectly(SN_Sensor6, true, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
					//END


					//directly change RF channels FROM X to NEW and back

					if (bCommandSuccessful == true || bRetryOnGoing == true)
					{
						// The block is entered when direct contact worked, or unconditionally
						// during a retry, where the contact result is not consulted. In the normal
						// path the sensor is sent the new channel first, while the coordinator
						// still shares its current channel with it. Only after that is the
						// coordinator moved to the new channel and given NEW_RF as its stored RF
						// byte.
						if (bRetryOnGoing == false)
						{
							//DIRECTLY issue command so as to change RF channel and check for success
							Change_Sensor_Value_Temporarily(enumSensorNumber.Six, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							// bCommandSuccessful passes by reference through each helper in turn.
							// The branch below therefore tests whatever the last call, the
							// serial-number read-back on the new channel, leaves in it.
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//Read back SN value - this includes the RF channel value - and compare with the one written before (which is SN_Sensor6)
							Read_SN_LastByte_AndCompare(enumSensorNumber.Six, 6, ref demandAllSensorData_Input, ref bCommandSuccessful);
						}
						else
						{
							// This is the recovery sequence used on retries. The coordinator goes
							// back to the sensor's old channel, the sensor is sent the new channel
							// and reset, and the coordinator moves to the new channel. The sensor
							// is then sent the new channel and reset a second time before the
							// read-back. The sensor command is issued once on each channel, so it
							// can reach the sensor whether it is still on the old channel or has
							// already switched.
							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): bRetryOnGoing == true ");
								Console.WriteLine("\nChangeRadioChannel(): NEW_RF = {0:X}", NEW_RF);
								Console.WriteLine("\nChangeRadioChannel(): OldRadioChannel_Sensor6 =  " +
									OldRadioChannel_Sensor6.ToString()
									);
								Console.WriteLine("\nChangeRadioChannel(): Old_RF_Sensor6 = {0:X}", OldRF_Sensor6);
							}

							//revert local sensor to prev values
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, OldRadioChannel_Sensor6, ref demandAllSensorData_Input, ref bCommandSuccessful);
							// The coordinator's live channel and its stored RF byte are both set
							// to sensor six's old values before any command goes to the sensor.
							// The first sensor command in this sequence therefore goes out on the
							// channel the sensor was last recorded on.
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OldRF_Sensor6, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//change to NEW values - assume PreVar on sensor - We assume SN_Coordinator: Prevar == X => SRAMvar == X
							Change_Sensor_Value_Temporarily(enumSensorNumber.Six, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);

							//only prevar gets changed
							Write_PREV_and_RESET(false, enumSensorNumber.Six, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

							//and also local COORD values and write to EEPROM - this changes also prevar values properly - coordinator prevar gets changed to NEW too - WHEN THE SENSOR WAS NOT ACTUALLY CHOSEN TO CHANGE ANOTHER RF CHANNEL - THE NORMAL WAY 
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							// The coordinator now moves to the new channel, and NEW_RF becomes its
							// stored RF byte. The second sensor command and reset that follow are
							// sent on the new channel, so they reach the sensor only if it has
							// already left the old channel.
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//Change only sensor prevar to check radio channel change.
							Change_Sensor_Value_Temporarily(enumSensorNumber.Six, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);

							//Resetr4l of sensor and only sensor prevars get changed
							Write_PREV_and_RESET(false, enumSensorNumber.Six, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

							//Read back SN value - this includes the RF channel value - and compare with the one written before (which is SN_Sensor6)
							Read_SN_LastByte_AndCompare(enumSensorNumber.Six, 6, ref demandAllSensorData_Input, ref bCommandSuccessful);

						}

						//sensor six returned bCommandSuccessful = true => it is now on the NEW RF => update it
						if (bCommandSuccessful == true)
						{
							// Success is recorded in two stages. This first Store_RF_States call
							// runs before the sensor-side Write_Original_RF. It therefore stays in
							// effect even if that write fails and the user is prompted below.
							demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Store_RF_States(6, false, -1, true, NewRF_raw);

							// NEW_RF is written as sensor six's stored RF byte. The result
							// replaces bCommandSuccessful and decides between confirming the
							// sensor and prompting the user.
							Write_Original_RF(enumSensorNumber.Six, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							if (bCommandSuccessful == true)
							{
								// This second stage runs only after the sensor accepted the RF
								// write. It passes NewRF_raw in the other argument slot than the
								// first call, with -1 and false in the slots that call had filled.
								demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Store_RF_States(6, true, NewRF_raw, false, -1);

								// A progress event with true tells the supervisor's listeners that
								// sensor six is done. The same event with false is what opens the
								// retry-or-abort prompt in the failure branches.
								demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 6, true);

								// Clearing the retry flag makes sensors five to one in this same
								// call use the normal switch sequence. They also regain the
								// requirement that direct contact on the old channel succeeds
								// before any switch command is sent.
								bRetryOnGoing = false;

								if (bDEBUG_RC)
								{
									Console.WriteLine("\nChangeRadioChannel(): Sensor#6 OK. Proceding to next sensor...");
								}

							}

							else
							{
								//sensor#6 didn't respond to the write_original_rf => prompt user
								if (bDEBUG_RC)
								{
									Console.WriteLine("\nChangeRadioChannel(): Failed to confirm original RF sensor#6. Prompting user to retry...");
								}

								//prompt user
								demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 6, false);
								// This is a polling wait. The worker thread sleeps for
								// iMaxNumberOfToleratedReceiveFails milliseconds per pass until
								// another thread sets RF_Switch_Failed_UserDecidedTo to something
								// other than NONE_EXIT or clears ContinueWorkerThreadExecution.
								// Nothing else in this loop ends it, so the thread stays here for
								// as long as neither value changes.
								while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
								{
									if (bDEBUG_RC)
									{
										iDEBUG_Counter = iDEBUG_Counter + 1;
										// Debug output is throttled through the shared
										// iDEBUG_Counter. If the counter starts at 0, the first
										// pass logs a message. Each message resets the counter to
										// 5, so the next message appears only when it reaches
										// 1000, which is 995 passes later.
										if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
										{
											Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
											iDEBUG_Counter = 5;
										}
									}
									Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

								}

								// If the worker has been told to stop, no decision is acted on.
								// bMethodSuccessful is left as it was, and execution falls through
								// to sensor five's block.
								if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
								{
									queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;

									// Only NONE_EXIT, which starts a retry, and Abort are handled.
									// Any other decision value leaves the switch without action,
									// and processing moves on to the next sensor without a retry
									// and without lowering bMethodSuccessful.
									switch (queryResult)
									{

										case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:

											if (bDEBUG_RC)
											{
												Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#6. Calling this method again.");
											}

											// On retry the method calls itself with bRetryOnGoing
											// true. The channel is re-read from the progress
											// object's RadioChannelValue instead of reusing
											// NewRadioChannelIncoming. All six confirmed flags are
											// false because sensor six is processed first, so no
											// sensor has been confirmed in this pass. The
											// references are passed on unchanged, so the nested
											// call's bMethodSuccessful becomes this call's result.
											ChangeRadioChannel(
												workerThreadReadProgress_SensorOne.RadioChannelValue,
												true,
												ref demandAllSensorData_Input,
												ref workerThreadReadProgress_SensorOne,
												false,
												false,
												false,
												false,
												false,
												false,
												ref sender,
												ref bMethodSuccessful);

											// Returning here keeps this call from also processing
											// sensors five to one, because the nested call
											// processes them. It also skips this call's final
											// RADIO_CHANNEL read, which the nested call performs
											// instead.
											return;


										case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
											//end the process
											if (bDEBUG_RC)
											{
												Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
											}
											// An abort only clears bMethodSuccessful; there is no
											// return. The remaining sensor blocks still run, so
											// lower-numbered sensors can still be moved after
											// sensor six was given up.
											bMethodSuccessful = false;
											break;

									}
								}
							}

						}

						else
						{
							// This branch is reached when the read-back on the new channel failed,
							// after the switch commands had been sent. The prompt, the wait and
							// the decision handling mirror the other failure branches, with sensor
							// number 6 in the progress event.
							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): Sensor#6 NOT responding on new RF. Prompting user to retry...");
							}

							//prompt user
							demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 6, false);
							while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
							{
								if (bDEBUG_RC)
								{
									iDEBUG_Counter = iDEBUG_Counter + 1;
									if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
									{
										Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
										iDEBUG_Counter = 5;
									}
								}
								Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

							}

							if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
							{
								queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;
								switch (queryResult)
								{

									case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


										if (bDEBUG_RC)
										{
											Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#6. Calling this method again.");
										}

										// This retry passes the same arguments as the other
										// sensor-six retries: bRetryOnGoing true, all confirmed
										// flags false, and the channel taken from the progress
										// object.
										ChangeRadioChannel(
											workerThreadReadProgress_SensorOne.RadioChannelValue,
											true,
											ref demandAllSensorData_Input,
											ref workerThreadReadProgress_SensorOne,
											false,
											false,
											false,
											false,
											false,
											false,
											ref sender,
											ref bMethodSuccessful);

										return;

									// After an abort in this branch, sensor six may already be on
									// the new channel while the coordinator is also there. Sensor
									// five's block then returns the coordinator to sensor five's
									// old channel before contacting it.
									case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
										//end the process
										if (bDEBUG_RC)
										{
											Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
										}
										bMethodSuccessful = false;
										break;

								}
							}

						}

					}

					else
					{

						//SN_Sensor#6 is not responding on the old RF => prompt user
						if (bDEBUG_RC)
						{
							// This branch is reached when direct contact on the old channel failed
							// and no retry was in progress. No channel command was sent to sensor
							// six in this case, and the coordinator has not been moved.
							Console.WriteLine("\nChangeRadioChannel(): Direct link sensor#6 on old RF failed. Prompting user to retry...");
						}

						//prompt user
						demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 6, false);
						while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
						{
							if (bDEBUG_RC)
							{
								iDEBUG_Counter = iDEBUG_Counter + 1;
								if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
								{
									Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
									iDEBUG_Counter = 5;
								}
							}
							Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

						}

						if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
						{
							queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;

							switch (queryResult)
							{

								case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


									if (bDEBUG_RC)
									{
										Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#6. Calling this method again.");
									}

									// The retry arguments are identical to those in the two
									// branches above, so any of the three sensor-six failures
									// restarts the whole pass at sensor six in recovery mode.
									ChangeRadioChannel(
										workerThreadReadProgress_SensorOne.RadioChannelValue,
										true,
										ref demandAllSensorData_Input,
										ref workerThreadReadProgress_SensorOne,
										false,
										false,
										false,
										false,
										false,
										false,
										ref sender,
										ref bMethodSuccessful);

									return;

								case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
									//end the process
									if (bDEBUG_RC)
									{
										Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
									}
									// The abort leaves sensor six on its old channel and continues
									// with sensor five's block.
									bMethodSuccessful = false;
									break;

							}
						}

					}

				}//sensor #6


				//sensor five
				if (demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && bNEW_RF_Sensor5_Confirmed == false)
				{
					//backup loop
					if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT || bRetryOnGoing)
					{
						// The byte declared here carries sensor five's old channel byte and is
						// copied into OldRF_Sensor5 below. This revert block runs only if sensor
						// six is installed or a retry is in progress, that is, only when earlier
						// steps may have moved the coordinator. With sensor six absent in a fresh
						// call, the coordinator still sits on its starting channel.
						byte OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x00;

						// The same index-to-byte rule is applied to sensor five's stored index.
						// For example, index 10 gives 0x11 and CH10_0x11, because 0x1B - 10 =
						// 0x11.
						switch (RFindexList_Sensor5[0])
						{
							case 1:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x1A;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;
								break;

							case 2:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x19;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH2_0x19;
								break;

							case 3:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x18;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH3_0x18;
								break;

							case 4:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x17;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH4_0x17;
								break;

							case 5:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x16;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH5_0x16;
								break;

							case 6:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x15;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH6_0x15;
								break;

							case 7:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x14;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH7_0x14;
								break;

							case 8:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x13;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH8_0x13;
								break;

							case 9:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x12;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH9_0x12;
								break;

							case 10:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x11;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH10_0x11;
								break;

							case 11:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x10;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH11_0x10;
								break;

							case 12:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x0F;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH12_0x0F;
								break;

							case 13:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x0E;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH13_0x0E;
								break;

							case 14:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x0D;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH14_0x0D;
								break;

							case 15:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x0C;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH15_0x0C;
								break;

							case 16:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x0B;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH16_0x0B;
								break;

							// An unknown index also sends the coordinator revert below to channel
							// 1, since the revert uses the values chosen here.
							default:
								OldRFandPanIndiciesToEEPROMByte_RF_Sensor6 = 0x1A;
								OldRadioChannel_Sensor5 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;

								if (bDEBUG_RC)
								{
									Console.WriteLine("\nChangeRadioChannel(): Original RF of sensor is unknown. Assuming CH1_0x1A..");
								}
								break;

						}

						//store old RF to local variable
						OldRF_Sensor5 = OldRFandPanIndiciesToEEPROMByte_RF_Sensor6;

						//BACKUP CODE - WE ASSUME THAT ON ERROR BELOW, THE OriginalRF IS THE SAME ON BOTH THIS SENSOR #5 AND SENSOR #6.
						Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, OldRadioChannel_Sensor5, ref demandAllSensorData_Input, ref bCommandSuccessful);
						// The coordinator's live channel and its stored RF byte are both returned
						// to sensor five's old values. This undoes the move to the new channel
						// that a successful sensor-six step made, so the direct contact below goes
						// out on sensor five's recorded channel.
						Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OldRF_Sensor5, ref bCommandSuccessful, ref demandAllSensorData_Input);
						//END: BACKUP CODE - WE ASSUME THAT ON ERROR BELOW, THE OriginalRF IS THE SAME ON BOTH THIS SENSOR #5 AND SENSOR #6.
					}

					// From here on, sensor five follows the same contact, switch, confirm and
					// prompt pattern as sensor six, with five in place of six in every sensor
					// argument and progress event.
					if (bDEBUG_RC)
					{
						Console.WriteLine("\nChangeRadioChannel() calls 'ContactKnownSensorDirectly(SN_Sensor5)'");
					}

					//FIRST COMMUNICATE WITH SENSOR 5 DIRECTLY SO THAT WE CAN CHANGE IT'S RF
					ContactKnownSensorDirectly(SN_Sensor5, true, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
					//END

					//directly change RF channels FROM X to NEW and back

					if (bCommandSuccessful == true || bRetryOnGoing == true)
					{
						// In the normal path, the switch order is the same as for sensor six: the
						// sensor first, while it still shares the coordinator's channel, then the
						// coordinator, then the coordinator's stored byte. The serial-number
						// read-back on the new channel comes last.
						if (bRetryOnGoing == false)
						{
							//DIRECTLY issue command so as to change RF channel and check for success
							Change_Sensor_Value_Temporarily(enumSensorNumber.Five, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//Read back SN value - this includes the RF channel value - and compare with the one written before (which is SN_Sensor5)
							Read_SN_LastByte_AndCompare(enumSensorNumber.Five, 5, ref demandAllSensorData_Input, ref bCommandSuccessful);
						}

						else
						{
							// The recovery sequence for sensor five uses its own old values for
							// the first coordinator revert. Because of the revert block above, the
							// coordinator is already on that channel by the time this starts.
							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): bRetryOnGoing == true ");
								Console.WriteLine("\nChangeRadioChannel(): NEW_RF = {0:X}", NEW_RF);
								Console.WriteLine("\nChangeRadioChannel(): OldRadioChannel_Sensor5 =  " +
									OldRadioChannel_Sensor5.ToString()
									);
								Console.WriteLine("\nChangeRadioChannel(): Old_RF_Sensor5 = {0:X}", OldRF_Sensor5);
							}

							//revert local sensor to prev values
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, OldRadioChannel_Sensor5, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OldRF_Sensor5, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//change to NEW values - assume PreVar on sensor
							Change_Sensor_Value_Temporarily(enumSensorNumber.Five, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);

							//only prevar gets changed
							Write_PREV_and_RESET(false, enumSensorNumber.Five, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

							//and also local COORD values and write to EEPROM - this changes also prevar values properly - coordinator prevar gets changed to NEW too - WHEN THE SENSOR WAS NOT ACTUALLY CHOSEN TO CHANGE ANOTHER RF CHANNEL - THE NORMAL WAY 
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//Change only sensor prevar to check radio channel change.
							Change_Sensor_Value_Temporarily(enumSensorNumber.Five, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);

							//Reset r4l of sensor and only sensor prevars get changed
							Write_PREV_and_RESET(false, enumSensorNumber.Five, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

							//Read back SN value - this includes the RF channel value - and compare with the one written before (which is SN_Sensor5)
							Read_SN_LastByte_AndCompare(enumSensorNumber.Five, 5, ref demandAllSensorData_Input, ref bCommandSuccessful);

						}

						//sensor five returned bCommandSuccessful = true => it is now on the NEW RF => update it
						if (bCommandSuccessful == true)
						{
							// This is the first storage stage for sensor five. It runs before the
							// sensor-side RF write, as for sensor six.
							demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Store_RF_States(5, false, -1, true, NewRF_raw);

							Write_Original_RF(enumSensorNumber.Five, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							if (bCommandSuccessful == true)
							{
								demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Store_RF_States(5, true, NewRF_raw, false, -1);

								demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 5, true);

								// Once sensor five is confirmed, any retry mode inherited from the
								// caller ends. Sensors four to one then need a working direct
								// contact before they are switched.
								bRetryOnGoing = false;

								if (bDEBUG_RC)
								{
									Console.WriteLine("\nChangeRadioChannel(): Sensor#5 OK. Proceding to next sensor...");
								}

							}

							else
							{
								//sensor#5 didn't respond to the write_original_rf => prompt user
								if (bDEBUG_RC)
								{
									Console.WriteLine("\nChangeRadioChannel(): Failed to confirm original RF sensor#5. Prompting user to retry...");
								}

								//prompt user
								demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 5, false);
								// The same polling wait as for sensor six. Its length depends
								// entirely on another thread changing the decision or the continue
								// flag.
								while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
								{
									if (bDEBUG_RC)
									{
										iDEBUG_Counter = iDEBUG_Counter + 1;
										if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
										{
											Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
											iDEBUG_Counter = 5;
										}
									}
									Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

								}

								if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
								{
									queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;
									switch (queryResult)
									{

										case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


											if (bDEBUG_RC)
											{
												Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#5. Calling this method again.");
											}

											// A retry after sensor five fails passes only the
											// sixth confirmed flag as true. The nested call skips
											// sensor six, whether it succeeded or was aborted
											// earlier in this pass, and starts again at sensor
											// five in recovery mode.
											ChangeRadioChannel(
												workerThreadReadProgress_SensorOne.RadioChannelValue,
												true,
												ref demandAllSensorData_Input,
												ref workerThreadReadProgress_SensorOne,
												false,
												false,
												false,
												false,
												false,
												true,
												ref sender,
												ref bMethodSuccessful);

											// The nested call takes over sensors five to one and
											// the final channel read, so this call ends here.
											return;


										case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
											//end the process
											if (bDEBUG_RC)
											{
												Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
											}
											// The abort continues into sensor four's block. That
											// block returns the coordinator to sensor four's old
											// channel regardless of where sensor five was left.
											bMethodSuccessful = false;
											break;

									}
								}
							}

						}

						else
						{
							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): Sensor#5 NOT responding on new RF. Prompting user to retry...");
							}

							//prompt user
							demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 5, false);
							while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
							{
								if (bDEBUG_RC)
								{
									iDEBUG_Counter = iDEBUG_Counter + 1;
									if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
									{
										Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
										iDEBUG_Counter = 5;
									}
								}
								Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

							}

							if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
							{
								queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;

								switch (queryResult)
								{

									case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


										if (bDEBUG_RC)
										{
											Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#5. Calling this method again.");
										}

										// These retry arguments are identical to the previous
										// sensor-five retry: sensor six is marked confirmed, and
										// the others are not.
										ChangeRadioChannel(
											workerThreadReadProgress_SensorOne.RadioChannelValue,
											true,
											ref demandAllSensorData_Input,
											ref workerThreadReadProgress_SensorOne,
											false,
											false,
											false,
											false,
											false,
											true,
											ref sender,
											ref bMethodSuccessful);

										return;


									case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
										//end the process
										if (bDEBUG_RC)
										{
											Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
										}
										bMethodSuccessful = false;
										break;

								}
							}

						}

					}

					else
					{

						//SN_Sensor#5 is not responding on the old RF => prompt user
						if (bDEBUG_RC)
						{
							Console.WriteLine("\nChangeRadioChannel(): Direct link sensor#5 on old RF failed. Prompting user to retry...");
						}

						//prompt user
						demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 5, false);
						while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
						{
							if (bDEBUG_RC)
							{
								iDEBUG_Counter = iDEBUG_Counter + 1;
								if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
								{
									Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
									iDEBUG_Counter = 5;
								}
							}
							Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

						}

						if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
						{
							queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;

							switch (queryResult)
							{

								case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


									if (bDEBUG_RC)
									{
										Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#5. Calling this method again.");
									}

									// Sensor five's third failure branch, for a failed direct
									// contact, restarts at the same point as the other two.
									ChangeRadioChannel(
										workerThreadReadProgress_SensorOne.RadioChannelValue,
										true,
										ref demandAllSensorData_Input,
										ref workerThreadReadProgress_SensorOne,
										false,
										false,
										false,
										false,
										false,
										true,
										ref sender,
										ref bMethodSuccessful);

									return;


								case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
									//end the process
									if (bDEBUG_RC)
									{
										Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
									}
									bMethodSuccessful = false;
									break;

							}
						}

					}

				}//sensor #5


				//sensor four
				if (demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && bNEW_RF_Sensor4_Confirmed == false)
				{
					// From sensor four down, the coordinator revert runs unconditionally. It does
					// not check whether a higher-numbered sensor is installed or whether a retry
					// is in progress, so the coordinator is always set to the sensor's recorded
					// old channel before contact.
					byte OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x00;

					// The mapping rule is the same as for the higher sensors. Index 1 gives 0x1A
					// and CH1_0x1A, and index 16 gives 0x0B and CH16_0x0B.
					switch (RFindexList_Sensor4[0])
					{
						case 1:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x1A;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;
							break;

						case 2:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x19;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH2_0x19;
							break;

						case 3:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x18;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH3_0x18;
							break;

						case 4:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x17;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH4_0x17;
							break;

						case 5:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x16;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH5_0x16;
							break;

						case 6:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x15;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH6_0x15;
							break;

						case 7:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x14;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH7_0x14;
							break;

						case 8:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x13;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH8_0x13;
							break;

						case 9:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x12;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH9_0x12;
							break;

						case 10:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x11;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH10_0x11;
							break;

						case 11:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x10;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH11_0x10;
							break;

						case 12:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x0F;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH12_0x0F;
							break;

						case 13:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x0E;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH13_0x0E;
							break;

						case 14:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x0D;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH14_0x0D;
							break;

						case 15:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x0C;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH15_0x0C;
							break;

						case 16:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x0B;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH16_0x0B;
							break;

						// An unknown or empty stored index again falls back to channel 1, and that
						// channel is what the unconditional revert below then uses.
						default:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor4 = 0x1A;
							OldRadioChannel_Sensor4 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;

							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): Original RF of sensor is unknown. Assuming CH1_0x1A..");
							}
							break;

					}

					//store old RF to local variable
					OldRF_Sensor4 = OldRFandPanIndiciesToEEPROMByte_RF_Sensor4;


					//BACKUP CODE - WE ASSUME THAT ON ERROR BELOW, THE OriginalRF IS THE SAME ON BOTH THIS SENSOR #4 AND LOWER SENSOR(S).
					Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, OldRadioChannel_Sensor4, ref demandAllSensorData_Input, ref bCommandSuccessful);
					// Both the live channel and the coordinator's stored RF byte return to sensor
					// four's old values. If sensors six and five were absent, this can be the
					// first command of the pass to touch the coordinator.
					Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OldRF_Sensor4, ref bCommandSuccessful, ref demandAllSensorData_Input);
					//END: BACKUP CODE - WE ASSUME THAT ON ERROR BELOW, THE OriginalRF IS THE SAME ON BOTH THIS SENSOR #4 AND LOWER SENSOR(S).



					if (bDEBUG_RC)
					{
						Console.WriteLine("\nChangeRadioChannel() calls 'ContactKnownSensorDirectly(SN_Sensor4)'");
					}
					//FIRST COMMUNICATE WITH SENSOR 4 DIRECTLY SO THAT WE CAN CHANGE IT'S RF
					ContactKnownSensorDirectly(SN_Sensor4, true, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
					//END

					//directly change RF channels FROM X to NEW and back

					if (bCommandSuccessful == true || bRetryOnGoing == true)
					{
						// In the normal path, sensor four is sent the new channel before the
						// coordinator follows. The read-back result alone then decides between
						// recording success and prompting the user.
						if (bRetryOnGoing == false)
						{
							//DIRECTLY issue command so as to change RF channel and check for success
							Change_Sensor_Value_Temporarily(enumSensorNumber.Four, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//Read back SN value - this includes the RF channel value - and compare with the one written before (which is SN_Sensor4)
							Read_SN_LastByte_AndCompare(enumSensorNumber.Four, 4, ref demandAllSensorData_Input, ref bCommandSuccessful);
						}

						else
						{
							// This is sensor four's recovery sequence. Each sensor command is
							// paired with a Write_PREV_and_RESET addressed to sensor four, with
							// the coordinator's serial number, SN_Coordinator, passed along.
							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): bRetryOnGoing == true ");
								Console.WriteLine("\nChangeRadioChannel(): NEW_RF = {0:X}", NEW_RF);
								Console.WriteLine("\nChangeRadioChannel(): OldRadioChannel_Sensor4 =  " +
									OldRadioChannel_Sensor4.ToString()
									);
								Console.WriteLine("\nChangeRadioChannel(): Old_RF_Sensor4 = {0:X}", OldRF_Sensor4);
							}

							//revert local sensor to prev values - this changes also prevar values TEMPORARILY
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, OldRadioChannel_Sensor4, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OldRF_Sensor4, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//change to NEW values - assume PreVar on sensor
							Change_Sensor_Value_Temporarily(enumSensorNumber.Four, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);

							//only prevar gets changed
							Write_PREV_and_RESET(false, enumSensorNumber.Four, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

							//and also local COORD values and write to EEPROM - this changes also prevar values properly - coordinator prevar gets changed to NEW too - WHEN THE SENSOR WAS NOT ACTUALLY CHOSEN TO CHANGE ANOTHER RF CHANNEL - THE NORMAL WAY 
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//Change only sensor prevar to check radio channel change.
							Change_Sensor_Value_Temporarily(enumSensorNumber.Four, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);

							//Reset r4l of sensor and only sensor prevars get changed
							Write_PREV_and_RESET(false, enumSensorNumber.Four, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

							//Read back SN value - this includes the RF channel value - and compare with the one written before (which is SN_Sensor4)
							Read_SN_LastByte_AndCompare(enumSensorNumber.Four, 4, ref demandAllSensorData_Input, ref bCommandSuccessful);

						}

						//sensor four returned bCommandSuccessful = true => it is now on the NEW RF => update it
						if (bCommandSuccessful == true)
						{
							// The two-stage recording for sensor four follows, with the
							// sensor-side RF write between the two Store_RF_States calls.
							demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Store_RF_States(4, false, -1, true, NewRF_raw);

							Write_Original_RF(enumSensorNumber.Four, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							if (bCommandSuccessful == true)
							{
								demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Store_RF_States(4, true, NewRF_raw, false, -1);

								demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 4, true);
								// Clearing the flag stops the inherited retry mode from applying
								// to sensors three, two and one.
								bRetryOnGoing = false;

								if (bDEBUG_RC)
								{
									Console.WriteLine("\nChangeRadioChannel(): Sensor#4 OK. Proceding to next sensor...");
								}

							}
							else
							{
								//sensor#4 didn't respond to the write_original_rf => prompt user
								if (bDEBUG_RC)
								{
									Console.WriteLine("\nChangeRadioChannel(): Failed to confirm original RF sensor#4. Prompting user to retry...");
								}

								//prompt user
								demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 4, false);
								// The polling wait for sensor four is the same as for the other
								// sensors. The worker thread is blocked until the decision or the
								// continue flag changes.
								while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
								{
									if (bDEBUG_RC)
									{
										iDEBUG_Counter = iDEBUG_Counter + 1;
										if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
										{
											Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
											iDEBUG_Counter = 5;
										}
									}
									Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

								}

								if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
								{
									queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;

									switch (queryResult)
									{

										case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


											if (bDEBUG_RC)
											{
												Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#4. Calling this method again.");
											}

											// A retry after sensor four fails marks sensors five
											// and six as confirmed. The nested pass therefore
											// begins at sensor four, with the flags for one to
											// four false.
											ChangeRadioChannel(
												workerThreadReadProgress_SensorOne.RadioChannelValue,
												true,
												ref demandAllSensorData_Input,
												ref workerThreadReadProgress_SensorOne,
												false,
												false,
												false,
												false,
												true,
												true,
												ref sender,
												ref bMethodSuccessful);

											// This returns so that sensors four to one are not
											// processed twice: once in the nested call and once
											// here.
											return;


										case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
											//end the process
											if (bDEBUG_RC)
											{
												Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
											}
											// After an abort, processing continues with sensor
											// three's block, whose unconditional revert puts the
											// coordinator on sensor three's old channel.
											bMethodSuccessful = false;
											break;

									}
								}
							}

						}

						else
						{
							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): Sensor#4 NOT responding on new RF. Prompting user to retry...");
							}

							//prompt user
							demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 4, false);
							while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
							{
								if (bDEBUG_RC)
								{
									iDEBUG_Counter = iDEBUG_Counter + 1;
									if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
									{
										Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
										iDEBUG_Counter = 5;
									}
								}
								Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

							}

							if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
							{
								queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;

								switch (queryResult)
								{

									case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


										if (bDEBUG_RC)
										{
											Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#4. Calling this method again.");
										}

										// These retry arguments are identical to the other
										// sensor-four retries: flags five and six are true, the
										// rest false.
										ChangeRadioChannel(
											workerThreadReadProgress_SensorOne.RadioChannelValue,
											true,
											ref demandAllSensorData_Input,
											ref workerThreadReadProgress_SensorOne,
											false,
											false,
											false,
											false,
											true,
											true,
											ref sender,
											ref bMethodSuccessful);

										return;


									case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
										//end the process
										if (bDEBUG_RC)
										{
											Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
										}
										bMethodSuccessful = false;
										break;

								}
							}

						}

					}

					else
					{

						//SN_Sensor#4 is not responding on the old RF => prompt user
						if (bDEBUG_RC)
						{
							Console.WriteLine("\nChangeRadioChannel(): Direct link sensor#4 on old RF failed. Prompting user to retry...");
						}

						//prompt user
						demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 4, false);
						while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
						{
							if (bDEBUG_RC)
							{
								iDEBUG_Counter = iDEBUG_Counter + 1;
								if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
								{
									Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
									iDEBUG_Counter = 5;
								}
							}
							Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

						}

						if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
						{
							queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;

							switch (queryResult)
							{

								case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


									if (bDEBUG_RC)
									{
										Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#4. Calling this method again.");
									}

									// The failed-contact branch for sensor four restarts at the
									// same point as its other two failure branches.
									ChangeRadioChannel(
										workerThreadReadProgress_SensorOne.RadioChannelValue,
										true,
										ref demandAllSensorData_Input,
										ref workerThreadReadProgress_SensorOne,
										false,
										false,
										false,
										false,
										true,
										true,
										ref sender,
										ref bMethodSuccessful);

									return;


								case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
									//end the process
									if (bDEBUG_RC)
									{
										Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
									}
									bMethodSuccessful = false;
									break;

							}
						}

					}

				}//sensor #4


				//sensor three
				if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && bNEW_RF_Sensor3_Confirmed == false)
				{
					// Sensor three's block repeats the pattern: map the stored index, revert the
					// coordinator, contact directly, then switch and confirm.
					byte OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x00;

					// The same mapping rule applies to sensor three's index. For example, index 8
					// gives 0x13 and CH8_0x13, because 0x1B - 8 = 0x13.
					switch (RFindexList_Sensor3[0])
					{
						case 1:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x1A;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;
							break;

						case 2:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x19;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH2_0x19;
							break;

						case 3:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x18;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH3_0x18;
							break;

						case 4:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x17;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH4_0x17;
							break;

						case 5:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x16;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH5_0x16;
							break;

						case 6:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x15;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH6_0x15;
							break;

						case 7:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x14;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH7_0x14;
							break;

						case 8:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x13;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH8_0x13;
							break;

						case 9:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x12;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH9_0x12;
							break;

						case 10:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x11;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH10_0x11;
							break;

						case 11:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x10;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH11_0x10;
							break;

						case 12:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x0F;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH12_0x0F;
							break;

						case 13:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x0E;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH13_0x0E;
							break;

						case 14:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x0D;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH14_0x0D;
							break;

						case 15:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x0C;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH15_0x0C;
							break;

						case 16:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x0B;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH16_0x0B;
							break;

						default:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor3 = 0x1A;
							OldRadioChannel_Sensor3 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;

							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): Original RF of sensor is unknown. Assuming CH1_0x1A..");
							}
							break;

					}

					//store old RF to local variable
					OldRF_Sensor3 = OldRFandPanIndiciesToEEPROMByte_RF_Sensor3;


					//BACKUP CODE - WE ASSUME THAT ON ERROR BELOW, THE OriginalRF IS THE SAME ON BOTH THIS SENSOR #3 AND LOWER SENSOR(S).
					Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, OldRadioChannel_Sensor3, ref demandAllSensorData_Input, ref bCommandSuccessful);
					// The coordinator's channel and its stored RF byte return to sensor three's
					// old values before contact. This undoes any move to the new channel made for
					// sensor four.
					Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OldRF_Sensor3, ref bCommandSuccessful, ref demandAllSensorData_Input);
					//END: BACKUP CODE - WE ASSUME THAT ON ERROR BELOW, THE OriginalRF IS THE SAME ON BOTH THIS SENSOR #3 AND LOWER SENSOR(S).



					if (bDEBUG_RC)
					{
						Console.WriteLine("\nChangeRadioChannel() calls 'ContactKnownSensorDirectly(SN_Sensor3)'");
					}

					//FIRST COMMUNICATE WITH SENSOR 3 DIRECTLY SO THAT WE CAN CHANGE IT'S RF
					ContactKnownSensorDirectly(SN_Sensor3, true, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
					//END

					//directly change RF channels FROM X to NEW and back

					if (bCommandSuccessful == true || bRetryOnGoing == true)
					{
						// In the normal path, sensor three is switched before the coordinator. The
						// serial-number read-back on the new channel then sets the flag tested
						// below.
						if (bRetryOnGoing == false)
						{
							//DIRECTLY issue command so as to change RF channel and check for success
							Change_Sensor_Value_Temporarily(enumSensorNumber.Three, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//Read back SN value - this includes the RF channel value - and compare with the one written before (which is SN_Sensor3)
							Read_SN_LastByte_AndCompare(enumSensorNumber.Three, 3, ref demandAllSensorData_Input, ref bCommandSuccessful);
						}

						else
						{
							// Sensor three's recovery sequence covers a sensor that may be on
							// either channel, by commanding and resetting it once from each.
							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): bRetryOnGoing == true ");
								Console.WriteLine("\nChangeRadioChannel(): NEW_RF = {0:X}", NEW_RF);
								Console.WriteLine("\nChangeRadioChannel(): OldRadioChannel_Sensor3 =  " +
									OldRadioChannel_Sensor3.ToString()
									);
								Console.WriteLine("\nChangeRadioChannel(): Old_RF_Sensor3 = {0:X}", OldRF_Sensor3);
							}

							//revert local sensor to prev values
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, OldRadioChannel_Sensor3, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OldRF_Sensor3, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//change to NEW values - assume PreVar on sensor
							Change_Sensor_Value_Temporarily(enumSensorNumber.Three, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);

							//only prevar gets changed
							Write_PREV_and_RESET(false, enumSensorNumber.Three, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

							//and also local COORD values and write to EEPROM - this changes also prevar values properly - coordinator prevar gets changed to NEW too - WHEN THE SENSOR WAS NOT ACTUALLY CHOSEN TO CHANGE ANOTHER RF CHANNEL - THE NORMAL WAY 
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//Change only sensor prevar to check radio channel change.
							Change_Sensor_Value_Temporarily(enumSensorNumber.Three, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);

							//Reset r4l of sensor and only sensor prevars get changed
							Write_PREV_and_RESET(false, enumSensorNumber.Three, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

							//Read back SN value - this includes the RF channel value - and compare with the one written before (which is SN_Sensor3)
							Read_SN_LastByte_AndCompare(enumSensorNumber.Three, 3, ref demandAllSensorData_Input, ref bCommandSuccessful);

						}

						//sensor three returned bCommandSuccessful = true => it is now on the NEW RF => update it
						if (bCommandSuccessful == true)
						{
							// The first storage stage for sensor three comes before the
							// sensor-side RF write.
							demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Store_RF_States(3, false, -1, true, NewRF_raw);

							Write_Original_RF(enumSensorNumber.Three, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							if (bCommandSuccessful == true)
							{
								demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Store_RF_States(3, true, NewRF_raw, false, -1);

								demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 3, true);
								// The retry flag is cleared once sensor three is confirmed, so
								// sensors two and one use the normal sequence.
								bRetryOnGoing = false;

								if (bDEBUG_RC)
								{
									Console.WriteLine("\nChangeRadioChannel(): Sensor#3 OK. Proceding to next sensor...");
								}

							}
							else
							{
								//sensor#3 didn't respond to the write_original_rf => prompt user
								if (bDEBUG_RC)
								{
									Console.WriteLine("\nChangeRadioChannel(): Failed to confirm original RF sensor#3. Prompting user to retry...");
								}

								//prompt user
								demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 3, false);
								// This wait has the same polling exit conditions as the other
								// sensors.
								while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
								{
									if (bDEBUG_RC)
									{
										iDEBUG_Counter = iDEBUG_Counter + 1;
										if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
										{
											Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
											iDEBUG_Counter = 5;
										}
									}
									Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

								}

								if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
								{
									queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;

									switch (queryResult)
									{

										case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


											if (bDEBUG_RC)
											{
												Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#3. Calling this method again.");
											}

											// A retry after sensor three fails marks four, five
											// and six as confirmed. The nested call begins with
											// sensor three in recovery mode.
											ChangeRadioChannel(
												workerThreadReadProgress_SensorOne.RadioChannelValue,
												true,
												ref demandAllSensorData_Input,
												ref workerThreadReadProgress_SensorOne,
												false,
												false,
												false,
												true,
												true,
												true,
												ref sender,
												ref bMethodSuccessful);

											// The nested call finishes sensors three to one and
											// reads the resulting channel, so this call returns.
											return;


										case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
											//end the process
											if (bDEBUG_RC)
											{
												Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
											}
											// The abort leaves bMethodSuccessful false and
											// continues with sensor two.
											bMethodSuccessful = false;
											break;

									}
								}
							}

						}

						else
						{
							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): Sensor#3 NOT responding on new RF. Prompting user to retry...");
							}

							//prompt user
							demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 3, false);
							while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
							{
								if (bDEBUG_RC)
								{
									iDEBUG_Counter = iDEBUG_Counter + 1;
									if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
									{
										Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
										iDEBUG_Counter = 5;
									}
								}
								Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

							}

							if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
							{
								queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;
								switch (queryResult)
								{

									case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


										if (bDEBUG_RC)
										{
											Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#3. Calling this method again.");
										}

										// These retry arguments match the other sensor-three
										// branches.
										ChangeRadioChannel(
											workerThreadReadProgress_SensorOne.RadioChannelValue,
											true,
											ref demandAllSensorData_Input,
											ref workerThreadReadProgress_SensorOne,
											false,
											false,
											false,
											true,
											true,
											true,
											ref sender,
											ref bMethodSuccessful);

										return;


									case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
										//end the process
										if (bDEBUG_RC)
										{
											Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
										}
										bMethodSuccessful = false;
										break;

								}
							}

						}
					}

					else
					{

						//SN_Sensor#3 is not responding on the old RF => prompt user
						if (bDEBUG_RC)
						{
							Console.WriteLine("\nChangeRadioChannel(): Direct link sensor#3 on old RF failed. Prompting user to retry...");
						}

						//prompt user
						demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 3, false);
						while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
						{
							if (bDEBUG_RC)
							{
								iDEBUG_Counter = iDEBUG_Counter + 1;
								if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
								{
									Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
									iDEBUG_Counter = 5;
								}
							}
							Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

						}

						if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
						{
							queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;

							switch (queryResult)
							{

								case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


									if (bDEBUG_RC)
									{
										Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#3. Calling this method again.");
									}

									// The failed-contact branch for sensor three uses the same
									// retry arguments as the branches above.
									ChangeRadioChannel(
										workerThreadReadProgress_SensorOne.RadioChannelValue,
										true,
										ref demandAllSensorData_Input,
										ref workerThreadReadProgress_SensorOne,
										false,
										false,
										false,
										true,
										true,
										true,
										ref sender,
										ref bMethodSuccessful);

									return;


								case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
									//end the process
									if (bDEBUG_RC)
									{
										Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
									}
									bMethodSuccessful = false;
									break;

							}
						}

					}

				}//sensor #3

				//sensor two
				if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && bNEW_RF_Sensor2_Confirmed == false)
				{
					// Sensor two's block follows the same structure as the blocks for sensors four
					// and three.
					byte OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x00;

					// Sensor two's stored index is mapped by the same rule. For example, index 5
					// gives 0x16 and CH5_0x16.
					switch (RFindexList_Sensor2[0])
					{
						case 1:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x1A;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;
							break;

						case 2:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x19;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH2_0x19;
							break;

						case 3:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x18;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH3_0x18;
							break;

						case 4:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x17;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH4_0x17;
							break;

						case 5:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x16;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH5_0x16;
							break;

						case 6:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x15;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH6_0x15;
							break;

						case 7:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x14;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH7_0x14;
							break;

						case 8:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x13;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH8_0x13;
							break;

						case 9:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x12;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH9_0x12;
							break;

						case 10:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x11;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH10_0x11;
							break;

						case 11:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x10;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH11_0x10;
							break;

						case 12:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x0F;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH12_0x0F;
							break;

						case 13:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x0E;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH13_0x0E;
							break;

						case 14:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x0D;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH14_0x0D;
							break;

						case 15:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x0C;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH15_0x0C;
							break;

						case 16:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x0B;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH16_0x0B;
							break;

						default:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor2 = 0x1A;
							OldRadioChannel_Sensor2 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;

							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): Original RF of sensor is unknown. Assuming CH1_0x1A..");
							}
							break;

					}

					//store old RF to local variable
					OldRF_Sensor2 = OldRFandPanIndiciesToEEPROMByte_RF_Sensor2;


					//BACKUP CODE - WE ASSUME THAT ON ERROR BELOW, THE OriginalRF IS THE SAME ON BOTH THIS SENSOR #2 AND SENSOR {#1}
					Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, OldRadioChannel_Sensor2, ref demandAllSensorData_Input, ref bCommandSuccessful);
					// The coordinator's channel and its stored RF byte return to sensor two's old
					// values, so the direct contact below uses sensor two's recorded channel.
					Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OldRF_Sensor2, ref bCommandSuccessful, ref demandAllSensorData_Input);
					//END: BACKUP CODE - WE ASSUME THAT ON ERROR BELOW, THE OriginalRF IS THE SAME ON BOTH THIS SENSOR #2 AND SENSOR {#1}



					if (bDEBUG_RC)
					{
						Console.WriteLine("\nChangeRadioChannel() calls 'ContactKnownSensorDirectly(SN_Sensor2)'");
					}
					//FIRST COMMUNICATE WITH SENSOR 2 DIRECTLY SO THAT WE CAN CHANGE IT'S RF
					ContactKnownSensorDirectly(SN_Sensor2, true, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
					//END

					//directly change RF channels FROM X to NEW and back

					if (bCommandSuccessful == true || bRetryOnGoing == true)
					{
						// In the normal path, sensor two receives the new channel first. The
						// coordinator and its stored byte follow, and the read-back confirms the
						// link.
						if (bRetryOnGoing == false)
						{
							//DIRECTLY issue command so as to change RF channel and check for success
							Change_Sensor_Value_Temporarily(enumSensorNumber.Two, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//Read back SN value - this includes the RF channel value - and compare with the one written before (which is SN_Sensor2)
							Read_SN_LastByte_AndCompare(enumSensorNumber.Two, 2, ref demandAllSensorData_Input, ref bCommandSuccessful);

						}

						else
						{
							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): bRetryOnGoing == true ");
								Console.WriteLine("\nChangeRadioChannel(): NEW_RF = {0:X}", NEW_RF);
								Console.WriteLine("\nChangeRadioChannel(): OldRadioChannel_Sensor2 =  " +
									OldRadioChannel_Sensor2.ToString()
									);
								Console.WriteLine("\nChangeRadioChannel(): Old_RF_Sensor2 = {0:X}", OldRF_Sensor2);
							}

							//WE MODIFY LOCAL COORDINATOR (we include Prevar now) INSTEAD OF SENSOR

							//revert local sensor to prev values - this changes also prevar values TEMPORARILY
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, OldRadioChannel_Sensor2, ref demandAllSensorData_Input, ref bCommandSuccessful);
							// The coordinator revert uses sensor two's old channel and byte before
							// the sensor is commanded and reset on each channel in turn.
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OldRF_Sensor2, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//change to NEW values - assume PreVar on sensor
							Change_Sensor_Value_Temporarily(enumSensorNumber.Two, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);

							//only prevar gets changed
							Write_PREV_and_RESET(false, enumSensorNumber.Two, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

							//and also local COORD values and write to EEPROM - this changes also prevar values properly - coordinator prevar gets changed to NEW too - WHEN THE SENSOR WAS NOT ACTUALLY CHOSEN TO CHANGE ANOTHER RF CHANNEL - THE NORMAL WAY 
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//Change only sensor prevar to check radio channel change.
							Change_Sensor_Value_Temporarily(enumSensorNumber.Two, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);

							//Reset r4l of sensor and only sensor prevars get changed
							Write_PREV_and_RESET(false, enumSensorNumber.Two, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

							//Read back SN value - this includes the RF channel value - and compare with the one written before (which is SN_Sensor2)
							Read_SN_LastByte_AndCompare(enumSensorNumber.Two, 2, ref demandAllSensorData_Input, ref bCommandSuccessful);
						}

						//sensor two returned bCommandSuccessful = true => it is now on the NEW RF => update it
						if (bCommandSuccessful == true)
						{
							// This is the first storage stage for sensor two, before the
							// sensor-side write of NEW_RF.
							demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Store_RF_States(2, false, -1, true, NewRF_raw);

							Write_Original_RF(enumSensorNumber.Two, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							if (bCommandSuccessful == true)
							{
								demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Store_RF_States(2, true, NewRF_raw, false, -1);

								demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 2, true);
								// Clearing the flag means sensor one, the only sensor left, uses
								// the normal sequence.
								bRetryOnGoing = false;

								if (bDEBUG_RC)
								{
									Console.WriteLine("\nChangeRadioChannel(): Sensor#2 OK. Proceding to next sensor...");
								}

							}
							else
							{
								//sensor#2 didn't respond to the write_original_rf => prompt user
								if (bDEBUG_RC)
								{
									Console.WriteLine("\nChangeRadioChannel(): Failed to confirm original RF sensor#2. Prompting user to retry...");
								}

								//prompt user
								demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 2, false);
								// This is the same polling wait on the shared progress object as
								// for the other sensors.
								while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
								{
									if (bDEBUG_RC)
									{
										iDEBUG_Counter = iDEBUG_Counter + 1;
										if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
										{
											Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
											iDEBUG_Counter = 5;
										}
									}
									Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

								}

								if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
								{
									queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;

									switch (queryResult)
									{

										case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


											if (bDEBUG_RC)
											{
												Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#2. Calling this method again.");
											}

											// A retry after sensor two fails marks sensors three
											// to six as confirmed, so the nested call handles only
											// sensors two and one.
											ChangeRadioChannel(
												workerThreadReadProgress_SensorOne.RadioChannelValue,
												true,
												ref demandAllSensorData_Input,
												ref workerThreadReadProgress_SensorOne,
												false,
												false,
												true,
												true,
												true,
												true,
												ref sender,
												ref bMethodSuccessful);

											// The return hands sensors two and one and the final
											// channel read to the nested call.
											return;


										case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
											//end the process
											if (bDEBUG_RC)
											{
												Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
											}
											// The abort still lets sensor one's block run
											// afterwards.
											bMethodSuccessful = false;
											break;

									}
								}
							}

						}

						else
						{
							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): Sensor#2 NOT responding on new RF. Prompting user to retry...");
							}

							//prompt user
							demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 2, false);
							while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
							{
								if (bDEBUG_RC)
								{
									iDEBUG_Counter = iDEBUG_Counter + 1;
									if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
									{
										Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
										iDEBUG_Counter = 5;
									}
								}
								Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

							}

							if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
							{
								queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;

								switch (queryResult)
								{

									case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


										if (bDEBUG_RC)
										{
											Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#2. Calling this method again.");
										}

										// These retry arguments are identical to the other
										// sensor-two branches.
										ChangeRadioChannel(
											workerThreadReadProgress_SensorOne.RadioChannelValue,
											true,
											ref demandAllSensorData_Input,
											ref workerThreadReadProgress_SensorOne,
											false,
											false,
											true,
											true,
											true,
											true,
											ref sender,
											ref bMethodSuccessful);

										return;


									case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
										//end the process
										if (bDEBUG_RC)
										{
											Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
										}
										bMethodSuccessful = false;
										break;

								}
							}

						}

					}

					else
					{

						//SN_Sensor#2 is not responding on the old RF => prompt user
						if (bDEBUG_RC)
						{
							Console.WriteLine("\nChangeRadioChannel(): Direct link sensor#2 on old RF failed. Prompting user to retry...");
						}

						//prompt user
						demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 2, false);
						while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
						{
							if (bDEBUG_RC)
							{
								iDEBUG_Counter = iDEBUG_Counter + 1;
								if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
								{
									Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
									iDEBUG_Counter = 5;
								}
							}
							Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

						}

						if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
						{
							queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;
							switch (queryResult)
							{

								case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


									if (bDEBUG_RC)
									{
										Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#2. Calling this method again.");
									}

									// The failed-contact branch restarts with sensors three to six
									// marked confirmed, as in the branches above.
									ChangeRadioChannel(
										workerThreadReadProgress_SensorOne.RadioChannelValue,
										true,
										ref demandAllSensorData_Input,
										ref workerThreadReadProgress_SensorOne,
										false,
										false,
										true,
										true,
										true,
										true,
										ref sender,
										ref bMethodSuccessful);

									return;


								case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
									//end the process
									if (bDEBUG_RC)
									{
										Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
									}
									bMethodSuccessful = false;
									break;

							}
						}

					}

				}//sensor #2

				//sensor one
				if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && bNEW_RF_Sensor1_Confirmed == false)
				{
					// Sensor one is handled last, with the same structure as the blocks before it.
					byte OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x00;

					// The mapping is again byte = 0x1B - index. For example, index 2 gives 0x19
					// and CH2_0x19.
					switch (RFindexList_Sensor1[0])
					{
						case 1:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x1A;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;
							break;

						case 2:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x19;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH2_0x19;
							break;

						case 3:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x18;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH3_0x18;
							break;

						case 4:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x17;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH4_0x17;
							break;

						case 5:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x16;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH5_0x16;
							break;

						case 6:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x15;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH6_0x15;
							break;

						case 7:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x14;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH7_0x14;
							break;

						case 8:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x13;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH8_0x13;
							break;

						case 9:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x12;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH9_0x12;
							break;

						case 10:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x11;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH10_0x11;
							break;

						case 11:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x10;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH11_0x10;
							break;

						case 12:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x0F;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH12_0x0F;
							break;

						case 13:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x0E;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH13_0x0E;
							break;

						case 14:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x0D;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH14_0x0D;
							break;

						case 15:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x0C;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH15_0x0C;
							break;

						case 16:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x0B;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH16_0x0B;
							break;

						default:
							OldRFandPanIndiciesToEEPROMByte_RF_Sensor1 = 0x1A;
							OldRadioChannel_Sensor1 = ZalriVia.Sensor.SerialPortIO.enumRadioChannelNumber.CH1_0x1A;

							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): Original RF of sensor is unknown. Assuming CH1_0x1A..");
							}
							break;

					}

					//store old RF to local variable
					OldRF_Sensor1 = OldRFandPanIndiciesToEEPROMByte_RF_Sensor1;


					//BACKUP CODE - WE ASSUME THAT ON ERROR BELOW, THE OriginalRF IS THE SAME ON BOTH THIS SENSOR #1.
					Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, OldRadioChannel_Sensor1, ref demandAllSensorData_Input, ref bCommandSuccessful);
					// The coordinator is put on sensor one's old channel and stored byte before
					// contacting it.
					Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OldRF_Sensor1, ref bCommandSuccessful, ref demandAllSensorData_Input);
					//END: BACKUP CODE - WE ASSUME THAT ON ERROR BELOW, THE OriginalRF IS THE SAME ON BOTH THIS SENSOR #1.



					if (bDEBUG_RC)
					{
						Console.WriteLine("\nChangeRadioChannel() calls 'ContactKnownSensorDirectly(SN_Sensor1)'");
					}
					//FIRST COMMUNICATE WITH SENSOR 1 DIRECTLY SO THAT WE CAN CHANGE IT'S RF
					ContactKnownSensorDirectly(SN_Sensor1, true, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
					//END

					//directly change RF channels FROM X to NEW and back

					if (bCommandSuccessful == true || bRetryOnGoing == true)
					{
						// In the normal path, sensor one is switched first, then the coordinator,
						// which ends the coordinator's moves in this pass.
						if (bRetryOnGoing == false)
						{
							//DIRECTLY issue command so as to change RF channel and check for success
							Change_Sensor_Value_Temporarily(enumSensorNumber.One, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//Read back SN value - this includes the RF channel value - and compare with the one written before (which is SN_Sensor1)
							Read_SN_LastByte_AndCompare(enumSensorNumber.One, 1, ref demandAllSensorData_Input, ref bCommandSuccessful);
						}

						else
						{
							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): bRetryOnGoing == true ");
								Console.WriteLine("\nChangeRadioChannel(): NEW_RF = {0:X}", NEW_RF);
								Console.WriteLine("\nChangeRadioChannel(): OldRadioChannel_Sensor1 =  " +
									OldRadioChannel_Sensor1.ToString()
									);
								Console.WriteLine("\nChangeRadioChannel(): Old_RF_Sensor1 = {0:X}", OldRF_Sensor1);
							}

							//WE MODIFY LOCAL COORDINATOR (we include Prevar now) INSTEAD OF SENSOR

							//revert local sensor to prev values - this changes also prevar values TEMPORARILY
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, OldRadioChannel_Sensor1, ref demandAllSensorData_Input, ref bCommandSuccessful);
							// The coordinator revert comes first in sensor one's recovery
							// sequence, as for every other sensor.
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OldRF_Sensor1, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//change to NEW values - assume PreVar on sensor
							Change_Sensor_Value_Temporarily(enumSensorNumber.One, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);

							//only prevar gets changed
							Write_PREV_and_RESET(false, enumSensorNumber.One, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

							//and also local COORD values and write to EEPROM - this changes also prevar values properly - coordinator prevar gets changed to NEW too - WHEN THE SENSOR WAS NOT ACTUALLY CHOSEN TO CHANGE ANOTHER RF CHANNEL - THE NORMAL WAY 
							Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);
							Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							//Change only sensor prevar to check radio channel change.
							Change_Sensor_Value_Temporarily(enumSensorNumber.One, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, NewRadioChannelIncoming, ref demandAllSensorData_Input, ref bCommandSuccessful);

							//Reset r4l of sensor and only sensor prevars get changed
							Write_PREV_and_RESET(false, enumSensorNumber.One, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

							//Read back SN value - this includes the RF channel value - and compare with the one written before (which is SN_Sensor1)
							Read_SN_LastByte_AndCompare(enumSensorNumber.One, 1, ref demandAllSensorData_Input, ref bCommandSuccessful);

						}

						//sensor one returned bCommandSuccessful = true => it is now on the NEW RF => update it
						if (bCommandSuccessful == true)
						{
							// The first storage stage for sensor one happens before its RF write.
							demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Store_RF_States(1, false, -1, true, NewRF_raw);

							Write_Original_RF(enumSensorNumber.One, NEW_RF, ref bCommandSuccessful, ref demandAllSensorData_Input);

							if (bCommandSuccessful == true)
							{
								demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.Store_RF_States(1, true, NewRF_raw, false, -1);

								demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 1, true);
								// Clearing the flag here has no effect on later sensors, because
								// sensor one is the last block.
								bRetryOnGoing = false;

								if (bDEBUG_RC)
								{
									Console.WriteLine("\nChangeRadioChannel(): Sensor#1 OK.");
								}

							}
							else
							{
								//sensor#1 didn't respond to the write_original_rf => prompt user
								if (bDEBUG_RC)
								{
									Console.WriteLine("\nChangeRadioChannel(): Failed to confirm original RF sensor#1. Prompting user to retry...");
								}

								//prompt user
								demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 1, false);
								// This is the same polling wait as for the other sensors.
								while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
								{
									if (bDEBUG_RC)
									{
										iDEBUG_Counter = iDEBUG_Counter + 1;
										if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
										{
											Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
											iDEBUG_Counter = 5;
										}
									}
									Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

								}

								if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
								{
									queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;

									switch (queryResult)
									{

										case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


											if (bDEBUG_RC)
											{
												Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#1. Calling this method again.");
											}

											// A retry after sensor one fails marks sensors two to
											// six as confirmed. Sensor one is never passed as
											// confirmed, because no sensor after it could fail, so
											// every nested call still processes sensor one.
											ChangeRadioChannel(
												workerThreadReadProgress_SensorOne.RadioChannelValue,
												true,
												ref demandAllSensorData_Input,
												ref workerThreadReadProgress_SensorOne,
												false,
												true,
												true,
												true,
												true,
												true,
												ref sender,
												ref bMethodSuccessful);

											// The nested call redoes only sensor one and then
											// performs the final channel read.
											return;


										case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
											//end the process
											if (bDEBUG_RC)
											{
												Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
											}
											// After an abort on sensor one, control reaches the
											// final channel read below with bMethodSuccessful
											// false.
											bMethodSuccessful = false;
											break;

									}
								}
							}

						}

						else
						{
							if (bDEBUG_RC)
							{
								Console.WriteLine("\nChangeRadioChannel(): Sensor#1 NOT responding on new RF. Prompting user to retry...");
							}

							//prompt user
							demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 1, false);
							while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
							{
								if (bDEBUG_RC)
								{
									iDEBUG_Counter = iDEBUG_Counter + 1;
									if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
									{
										Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
										iDEBUG_Counter = 5;
									}
								}
								Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

							}

							if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
							{
								queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;

								switch (queryResult)
								{

									case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


										if (bDEBUG_RC)
										{
											Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#1. Calling this method again.");
										}

										// These retry arguments match the other sensor-one
										// branches.
										ChangeRadioChannel(
											workerThreadReadProgress_SensorOne.RadioChannelValue,
											true,
											ref demandAllSensorData_Input,
											ref workerThreadReadProgress_SensorOne,
											false,
											true,
											true,
											true,
											true,
											true,
											ref sender,
											ref bMethodSuccessful);

										return;


									case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
										//end the process
										if (bDEBUG_RC)
										{
											Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
										}
										bMethodSuccessful = false;
										break;

								}
							}

						}

					}

					else
					{

						//SN_Sensor#1 is not responding on the old RF => prompt user
						if (bDEBUG_RC)
						{
							Console.WriteLine("\nChangeRadioChannel(): Direct link sensor#1 on old RF failed. Prompting user to retry...");
						}

						//prompt user
						demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 1, false);
						while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true && workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
						{
							if (bDEBUG_RC)
							{
								iDEBUG_Counter = iDEBUG_Counter + 1;
								if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
								{
									Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
									iDEBUG_Counter = 5;
								}
							}
							Thread.Sleep(iMaxNumberOfToleratedReceiveFails);

						}

						if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
						{
							queryResult = workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo;
							switch (queryResult)
							{

								case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT:


									if (bDEBUG_RC)
									{
										Console.WriteLine("\nChangeRadioChannel(): User decided to retry sensor#1. Calling this method again.");
									}

									// The failed-contact branch for sensor one restarts with only
									// sensor one unconfirmed.
									ChangeRadioChannel(
										workerThreadReadProgress_SensorOne.RadioChannelValue,
										true,
										ref demandAllSensorData_Input,
										ref workerThreadReadProgress_SensorOne,
										false,
										true,
										true,
										true,
										true,
										true,
										ref sender,
										ref bMethodSuccessful);

									return;


								case ZalriVia.Sensor.SerialPortIO.enumRF_Switch_Failed_UserDecidedTo.Abort:
									//end the process
									if (bDEBUG_RC)
									{
										Console.WriteLine("\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
									}
									bMethodSuccessful = false;
									break;

							}
						}

					}

				}//sensor #1


				//so now, all sensors are either x or NEW

				bDirectSingleSensorLinkRunning = true;

				// Just before this line, the class field bDirectSingleSensorLinkRunning is set
				// true. RADIO_CHANNEL is then taken from ReadCurrentRFchannel, which receives the
				// six sensor types. It is not copied from NewRadioChannelIncoming. Only the
				// innermost call reaches this line, because every call that starts a retry returns
				// before it.
				RADIO_CHANNEL = demandAllSensorData_Input.mainMenuForm.s_UpdateProcedurePlanned.ReadCurrentRFchannel(
					demandAllSensorData_Input.GetSensorOneIs,
					demandAllSensorData_Input.GetSensorTwoIs,
					demandAllSensorData_Input.GetSensorThreeIs,
					demandAllSensorData_Input.GetSensorFourIs,
					demandAllSensorData_Input.GetSensorFiveIs,
					demandAllSensorData_Input.GetSensorSixIs);

				if (bDEBUG_RC)
				{
					// The exit trace shows the final success flag and channel, which lets the
					// outcome of a pass be checked against the stored sensor state.
					Console.WriteLine("\n - - Exiting ChangeRadioChannel() with bMethodSuccessful = " + bMethodSuccessful.ToString() +
						", and RADIO_CHANNEL = " + RADIO_CHANNEL.ToString());
				}

			}//try

			catch (IOException e)
			{

				// No exception detail leaves the method. Callers see only bMethodSuccessful set to
				// false, and sensors stored before the failure keep that state.
				e.ToString();

				bMethodSuccessful = false;

				if (bDEBUG_RC)
				{
					Console.WriteLine("\nChangeRadioChannel(): IOException.");
				}
			}

			catch (Exception e)
			{
				// Any other exception ends the pass in the same way. This includes one raised
				// inside a nested retry call, because that call's own catch clauses handle it
				// first.
				e.ToString();

				bMethodSuccessful = false;

				if (bDEBUG_RC)
				{
					Console.WriteLine("\nChangeRadioChannel(): Exception.");
				}
			}
		}

	}

}
