// SensorModule/SerialPortMethods.cs - SerialPortMethods

using System;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
	{
		//loads the eight bytes that contain the original serial number: only after this is done,
		//do we write RESETs to the sensor
		private static void Write_NEXT_AllEightBytes(enumSensorNumber SensorNumber, byte[] SN, ref DemandAllSensorData_Input demandAllSensorData_Input, 
											   ref bool bMethodSuccessful, 
											   ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
											   ref object sender)
		{
			// Each of these 24 flags tracks one EEPROM address. A flag turns true only when the
			// write to its address is echoed back, and later passes skip addresses already set, so
			// a retry pass resends only the failed ones.
			bool bReturnAddress08SuccessfulWrite = false;
			bool bReturnAddress09SuccessfulWrite = false;
			bool bReturnAddress0ASuccessfulWrite = false;
			bool bReturnAddress0BSuccessfulWrite = false;

			bool bReturnAddress0CSuccessfulWrite = false;
			bool bReturnAddress0DSuccessfulWrite = false;
			bool bReturnAddress0ESuccessfulWrite = false;
			bool bReturnAddress0FSuccessfulWrite = false;

			// The 0x48–0x4F flags cover a second copy of the same eight bytes. SN[i] goes to
			// 0x08+i, 0x48+i and 0x18+i; for example, SN[3] is written to 0x0B, 0x4B and 0x1B.
			bool bReturnAddress48SuccessfulWrite = false;
			bool bReturnAddress49SuccessfulWrite = false;
			bool bReturnAddress4ASuccessfulWrite = false;
			bool bReturnAddress4BSuccessfulWrite = false;

			bool bReturnAddress4CSuccessfulWrite = false;
			bool bReturnAddress4DSuccessfulWrite = false;
			bool bReturnAddress4ESuccessfulWrite = false;
			bool bReturnAddress4FSuccessfulWrite = false;

			// The 0x18–0x1F copy is sent with 3 instead of 0 as the argument before the address,
			// unlike the other two banks.
			bool bReturnAddress18SuccessfulWrite = false;
			bool bReturnAddress19SuccessfulWrite = false;
			bool bReturnAddress1ASuccessfulWrite = false;
			bool bReturnAddress1BSuccessfulWrite = false;

			bool bReturnAddress1CSuccessfulWrite = false;
			bool bReturnAddress1DSuccessfulWrite = false;
			bool bReturnAddress1ESuccessfulWrite = false;
			bool bReturnAddress1FSuccessfulWrite = false;

			// There are at most three passes, a fixed count rather than
			// iMaxNumberOfTimesToRepeatEEPROMcommands. The worst case is 24×3 = 72 commands. If
			// only 0x4C fails on pass one, passes two and three each send just that one command.
			// The loop does not stop early once every flag is set; the remaining passes then send
			// nothing and do not sleep.
			for ( int i=0; i<3; i++ )
			{
				if ( !bReturnAddress0FSuccessfulWrite )
				{
				// SN must hold at least eight bytes, since indexes 0 to 7 are used.
				// bCommandSuccessful and ReadCommandReturn are class-level members shared by every
				// method here, so each call overwrites the previous reply, and the check has to
				// follow the call directly.
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x0F, SN[7], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					// A write counts only if the command reports success and ReadCommandReturn[1]
					// holds the byte just written. A success status with a different byte leaves
					// the flag false, so the address is retried on the next pass.
					if ( bCommandSuccessful && /*0x0F */ ReadCommandReturn[1] == SN[7] )
						bReturnAddress0FSuccessfulWrite = true;
					// The pause follows every attempted write, failed or not, so consecutive
					// EEPROM commands are always spaced by iSleepTimeInMSBetweenEEPROMcommands.
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress4FSuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x4F, SN[7], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x4F */ ReadCommandReturn[1] == SN[7] )
						bReturnAddress4FSuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress1FSuccessfulWrite )
				{
					bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 3, 0x1F, SN[7], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x1F */ ReadCommandReturn[1] == SN[7] )
						bReturnAddress1FSuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}



				// Within each pass the bytes go from the highest address 0x0F down to 0x08,
				// interleaved across the three banks, the same descending order
				// Read_NEXT_AndCompare reads them back in.
				if ( !bReturnAddress0ESuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x0E, SN[6], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x0E */ ReadCommandReturn[1] == SN[6] )
						bReturnAddress0ESuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress4ESuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x4E, SN[6], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x4E */ ReadCommandReturn[1] == SN[6] )
						bReturnAddress4ESuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress1ESuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 3, 0x1E, SN[6], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x1E */ ReadCommandReturn[1] == SN[6] )
						bReturnAddress1ESuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}



				if ( !bReturnAddress0DSuccessfulWrite )
				{
					bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x0D, SN[5], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x0D */ ReadCommandReturn[1] == SN[5] )
						bReturnAddress0DSuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress4DSuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x4D, SN[5], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x4D */ ReadCommandReturn[1] == SN[5] )
						bReturnAddress4DSuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress1DSuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 3, 0x1D, SN[5], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x1D */ ReadCommandReturn[1] == SN[5] )
						bReturnAddress1DSuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}



				if ( !bReturnAddress0CSuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x0C, SN[4], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x0C */ ReadCommandReturn[1] == SN[4] )
						bReturnAddress0CSuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress4CSuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x4C, SN[4], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x4C */ ReadCommandReturn[1] == SN[4] )
						bReturnAddress4CSuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress1CSuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 3, 0x1C, SN[4], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x1C */ ReadCommandReturn[1] == SN[4] )
						bReturnAddress1CSuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}



				if ( !bReturnAddress0BSuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x0B, SN[3], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x0B */ ReadCommandReturn[1] == SN[3] )
						bReturnAddress0BSuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress4BSuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x4B, SN[3], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x4B */ ReadCommandReturn[1] == SN[3] )
						bReturnAddress4BSuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress1BSuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 3, 0x1B, SN[3], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x1B */ ReadCommandReturn[1] == SN[3] )
						bReturnAddress1BSuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}



				if ( !bReturnAddress0ASuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x0A, SN[2], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x0A */ ReadCommandReturn[1] == SN[2] )
						bReturnAddress0ASuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress4ASuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x4A, SN[2], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x4A */ ReadCommandReturn[1] == SN[2] )
						bReturnAddress4ASuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress1ASuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 3, 0x1A, SN[2], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x1A */ ReadCommandReturn[1] == SN[2] )
						bReturnAddress1ASuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}



				if ( !bReturnAddress09SuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x09, SN[1], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x09 */ ReadCommandReturn[1] == SN[1] )
						bReturnAddress09SuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress49SuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x49, SN[1], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x49 */ ReadCommandReturn[1] == SN[1] )
						bReturnAddress49SuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress19SuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 3, 0x19, SN[1], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x19 */ ReadCommandReturn[1] == SN[1] )
						bReturnAddress19SuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}



				if ( !bReturnAddress08SuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x08, SN[0], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x08 */ ReadCommandReturn[1] == SN[0] )
						bReturnAddress08SuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress48SuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 0, 0x48, SN[0], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x48 */ ReadCommandReturn[1] == SN[0] )
						bReturnAddress48SuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}

				if ( !bReturnAddress18SuccessfulWrite )
				{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Eight, SensorNumber, 3, 0x18, SN[0], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if ( bCommandSuccessful && /*0x18 */ ReadCommandReturn[1] == SN[0] )
						bReturnAddress18SuccessfulWrite = true;
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}
			}

			// All 24 flags must be set. A single address still unconfirmed after three passes
			// makes bMethodSuccessful false, although the other 23 writes remain on the sensor.
			if ( bReturnAddress08SuccessfulWrite && bReturnAddress09SuccessfulWrite && bReturnAddress0ASuccessfulWrite && bReturnAddress0BSuccessfulWrite &&
				 bReturnAddress0CSuccessfulWrite && bReturnAddress0DSuccessfulWrite && bReturnAddress0ESuccessfulWrite && bReturnAddress0FSuccessfulWrite &&
				 bReturnAddress48SuccessfulWrite && bReturnAddress49SuccessfulWrite && bReturnAddress4ASuccessfulWrite && bReturnAddress4BSuccessfulWrite &&
				 bReturnAddress4CSuccessfulWrite && bReturnAddress4DSuccessfulWrite && bReturnAddress4ESuccessfulWrite && bReturnAddress4FSuccessfulWrite &&
				 bReturnAddress18SuccessfulWrite && bReturnAddress19SuccessfulWrite && bReturnAddress1ASuccessfulWrite && bReturnAddress1BSuccessfulWrite &&
				 bReturnAddress1CSuccessfulWrite && bReturnAddress1DSuccessfulWrite && bReturnAddress1ESuccessfulWrite && bReturnAddress1FSuccessfulWrite )
			{
				bMethodSuccessful = true;
			}
			else
			{
				bMethodSuccessful = false;
			}
		}

		/// <summary>
		/// Writes one coefficient to the X and Y filter locations and then the update frequency,
		/// each step retried up to iMaxNumberOfTimesToRepeatEEPROMcommands times. The local
		/// bMethodSuccessful tracks the current step, and only the ref _bMethodSuccessful carries
		/// the outcome to the caller.
		/// </summary>
		private static void WriteAccelerometerFilterConstants_ (SerialPortMethods.enumSensorNumber SensorNumber, 
														 byte Acc_filterCoeff, 
														 ref DemandAllSensorData_Input demandAllSensorData_Input, 
														 ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
														 ref object sender,
														 ref bool _bMethodSuccessful,
			                                             byte Acc_UpdateFrequency)
		{
			// This starts true, so if iMaxNumberOfTimesToRepeatEEPROMcommands is zero or less, no
			// command is sent and the method reports success.
			bool bMethodSuccessful = true;

			for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++)
			{
				// The same Acc_filterCoeff is written to both the X and the Y location. Here
				// success is only the command status; unlike the serial-number and
				// update-frequency writes, the echoed byte is not compared.
				bCommandSuccessful = SerialPortMethods.SendCommand ( enumCommandNumber.Eight, SensorNumber, Acc_X_FilterConst_Byte1of2, Acc_X_FilterConst_Byte2of2, Acc_filterCoeff, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
				if ( !bCommandSuccessful )
					bMethodSuccessful = false;
				else
				{
					bMethodSuccessful = true;
					break;
				}
			}

			// A failed X write stops the method before Y or the update frequency is sent, so
			// neither of those is changed on the sensor.
			if ( !bMethodSuccessful )
			{
				if ( bDEBUG_AccCoeff )	Console.WriteLine("\nWriteAccelerometerFilterConstants(): Aborting. Failed to write Acc_X coeff.");
				_bMethodSuccessful = bMethodSuccessful;
				return;
			}
			else
			{
				if ( bDEBUG_AccCoeff )	Console.WriteLine("\nWriteAccelerometerFilterConstants(): Acc_X successfully written.");
			}

			// On reaching this loop, bMethodSuccessful is true from the break in the X loop.
			for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++)
			{
				bCommandSuccessful = SerialPortMethods.SendCommand ( enumCommandNumber.Eight, SensorNumber, Acc_Y_FilterConst_Byte1of2, Acc_Y_FilterConst_Byte2of2, Acc_filterCoeff, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
				if ( !bCommandSuccessful )
					bMethodSuccessful = false;
				else
				{
					bMethodSuccessful = true;
					break;
				}
			}

			// A failed Y write does not stop the method. The update frequency is still written,
			// and the Y result is kept aside for the final answer.
			if ( bDEBUG_AccCoeff )
			{
				if ( bMethodSuccessful )
					Console.WriteLine("\nWriteAccelerometerFilterConstants(): Acc_Y successfully written.");
				else
					Console.WriteLine("\nWriteAccelerometerFilterConstants(): Failed to write Acc_Y coeff.");
			}

			// This loop overwrites bMethodSuccessful. Its result and the Y write together decide
			// the value returned through _bMethodSuccessful.
			bool bAccYWritten = bMethodSuccessful;
			for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++)
			{
				// The update frequency goes to 0x01/0x11, the same location
				// Read_AccFilterConstants_ reads it from. This step is echo-verified through
				// ReadCommandReturn[1].
				bCommandSuccessful = SerialPortMethods.SendCommand ( enumCommandNumber.Eight, SensorNumber, 0x01, 0x11, Acc_UpdateFrequency, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
				if ( bCommandSuccessful && /*0x11 */ ReadCommandReturn[1] == Acc_UpdateFrequency)
				{
					bMethodSuccessful = true;
					break;
				}
				else
					bMethodSuccessful = false;
			}

			if ( !bMethodSuccessful )
			{
				if ( bDEBUG_AccCoeff )	Console.WriteLine("\nWriteAccelerometerFilterConstants(): Aborting. Failed to write Acc update frequency.");
				_bMethodSuccessful = bMethodSuccessful;
				return;
			}

			// For example, if X succeeds, Y fails every attempt and the frequency succeeds, the
			// frequency is now on the sensor but the caller receives false.
			_bMethodSuccessful = bMethodSuccessful && bAccYWritten;
		}


		//reading this from SensorOne will also be the actual value that we will generally use
		private static void Read_AccFilterConstants_ (ref DemandAllSensorData_Input demandAllSensorData_Input,
			                                   SerialPortMethods.enumSensorNumber SensorNumberIncoming, 
											   ref byte Acc_X_FilterConst, 
											   ref byte Acc_Y_FilterConst, 
											   ref bool bMethodSuccessful, 
			                                   ref byte Acc_UpdateFrequency)
		{
			// Any exception thrown inside turns into a false result. Ref outputs that were
			// assigned before the exception keep their new values.
			try
			{
				// These flag names do not match the addresses read.
				// bReturnAddress35SuccessfulWrite is set by the X read, 36 by the Y read, and 63
				// by the update-frequency read at 0x01/0x11; all three are reads, none are writes.
				bool bReturnAddress63SuccessfulWrite = false;
				bool bReturnAddress35SuccessfulWrite = false;
				bool bReturnAddress36SuccessfulWrite = false;

				if ( bDEBUG_AccCoeff )	Console.WriteLine("\nRead_AccFilterConstants() entered with SensorNumberIncoming = " + SensorNumberIncoming.ToString());
				// The value read from 0x63 is only printed in debug output. It plays no part in
				// the success test at the end.
				byte CheckSoftwareVerValue = 0x00;
				bool bCheckSoftwareVerValueWritten = false;
				// The attempt count is the value of
				// iSleepTimeInMSToAwaitMessageReplyFromCoordinator. Each pass repeats only the
				// reads not yet done, and there is no early exit: once everything has been read,
				// the remaining passes send only the 0x63 read, and only while that read is still
				// pending.
				for ( int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++ )
				{
					if ( !bCheckSoftwareVerValueWritten )
					{
						bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Seven, SensorNumberIncoming, 0, 0x63, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
						// A zero reply counts as not yet read. A sensor that answers 0x00 at 0x63
						// therefore gets that command on every pass, and CheckSoftwareVerValue
						// stays 0x00.
						if ( bCommandSuccessful && ReadCommandReturn[1] != 0x00 )
						{
							CheckSoftwareVerValue = ReadCommandReturn[1];
							bCheckSoftwareVerValueWritten = true;
							// The pause comes only after a successful read, so failed reads are
							// retried without the EEPROM spacing.
							System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
						}
					}



					if ( !bReturnAddress35SuccessfulWrite )
					{
						bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Seven, SensorNumberIncoming, Acc_X_FilterConst_Byte1of2, Acc_X_FilterConst_Byte2of2, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
						if ( bCommandSuccessful )
						{
							// The byte is accepted on command status alone, with no check of its
							// value.
							Acc_X_FilterConst = ReadCommandReturn[1];
							bReturnAddress35SuccessfulWrite = true;
							System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
						}
					}

					if ( !bReturnAddress36SuccessfulWrite )
					{
						bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Seven, SensorNumberIncoming, Acc_Y_FilterConst_Byte1of2, Acc_Y_FilterConst_Byte2of2, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
						if ( bCommandSuccessful )
						{
							Acc_Y_FilterConst = ReadCommandReturn[1];
							bReturnAddress36SuccessfulWrite = true;
							System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
						}
					}

					if ( !bReturnAddress63SuccessfulWrite )
					{
						bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Seven, SensorNumberIncoming, 0x01, 0x11, 0x00, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
						if ( bCommandSuccessful )
						{
							Acc_UpdateFrequency = ReadCommandReturn[1];
							bReturnAddress63SuccessfulWrite = true;
							System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
						}
					}
				}

				// Success needs X, Y and the update frequency. The 0x63 value is not required, so
				// a true result can still come with CheckSoftwareVerValue at 0x00.
				if ( bReturnAddress35SuccessfulWrite && bReturnAddress36SuccessfulWrite && bReturnAddress63SuccessfulWrite )
				{
					bMethodSuccessful = true;
					if ( bDEBUG_AccCoeff )	Console.WriteLine("\nRead_AccFilterConstants(): OK. Acc_X_FilterConst = {0:X} ", Acc_X_FilterConst);
					if ( bDEBUG_AccCoeff )	Console.WriteLine("\nRead_AccFilterConstants(): OK. Acc_Y_FilterConst = {0:X} ", Acc_Y_FilterConst);
					if ( bDEBUG_AccCoeff )	Console.WriteLine("\nRead_AccFilterConstants(): OK. Acc_UpdateFrequency = {0:X} ", Acc_UpdateFrequency);
					if ( bDEBUG_AccCoeff )	Console.WriteLine("\nRead_AccFilterConstants(): OK. Firmware version = {0:X} ", CheckSoftwareVerValue);
				}
				else
				{
					bMethodSuccessful = false;
					if ( bDEBUG_AccCoeff )	Console.WriteLine("\nRead_AccFilterConstants(): Failed to read. Returning 'false'.");
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
				bMethodSuccessful = false;
				if ( bDEBUG_AccCoeff || bDEBUG_ExOnly )
				{
					Console.WriteLine("\nRead_AccFilterConstants(): Exception. ");
					Console.WriteLine(ex.ToString());
				}
			}
		}

		/// <summary>
		/// Reads the byte at 0x21 into Read_RF, retrying up to
		/// iSleepTimeInMSToAwaitMessageReplyFromCoordinator times and stopping at the first
		/// accepted reply.
		/// </summary>
		private static void Read_Original_RF ( SerialPortMethods.enumSensorNumber SensorNumber, 
									ref byte Read_RF,
									ref bool _bMethodSuccessful,
									ref DemandAllSensorData_Input demandAllSensorData_Input)
		{
			bool bForExitOnly = false;

			//***********
			// Value of address 0x21: this is RF
			Read_RF = 0x00;
			// Read_RF has already been set to 0x00 here, so a caller that gets false also gets
			// 0x00.
			for ( int k = 0; k < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; k++ )
			{
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Seven, SensorNumber, 0, 0x21, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
				// A reply is accepted only when ReadCommandReturn[2] is 0x00, as well as the
				// command status being true. The other reads in this file check only byte 1.
				if ( bCommandSuccessful && ReadCommandReturn[2] == 0x00 )
				{
					Read_RF = ReadCommandReturn[1];
					bForExitOnly = true;
					break;
				}
				else
				{
					bForExitOnly = false;
					// The pause between failed attempts is skipped for the enum value zero, so
					// that sensor is retried back to back.
					if ( SensorNumber != 0 )
						System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				}
			}
			// bForExitOnly is true only when the loop ended by break on an accepted reply; running
			// out of attempts leaves it false.
			if ( bForExitOnly )
				_bMethodSuccessful = true;
			else
			{
				_bMethodSuccessful = false;
				return;
			}
		}

		/// <summary>
		/// Reads the eight bytes at 0x0F down to 0x08 and compares them with SNtoCompareWith[7]
		/// down to [0]. The ref flag is true only if every byte matches within a single attempt.
		/// </summary>
		private static void Read_NEXT_AndCompare ( bool bSleepAfterSuccessfulExecution, 
										           ref DemandAllSensorData_Input demandAllSensorData_Input, 
			                                       SerialPortMethods.enumSensorNumber SensorNumber,
									               byte[] SNtoCompareWith, 
			                                       ref bool bMethodSuccessful )
		{
			// Cleared first, so using up all attempts, or an attempt count of zero or less,
			// returns false.
			bMethodSuccessful = false;
			// Every attempt restarts the chain from 0x0F. A partial match from an earlier attempt
			// is not carried over.
			for ( int i=0; i<iMaxNumberOfTimesToRepeatEEPROMcommands; i++ )
			{
			// Only the 0x08–0x0F bank is read back. The 0x48 and 0x18 copies written by
			// Write_NEXT_AllEightBytes are not checked here. SNtoCompareWith needs at least eight
			// bytes.
			bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Seven, SensorNumber, 0, 0x0F, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
			// The reads are nested, so the first failure or mismatch ends the attempt. For
			// example, a mismatch at 0x0C means 0x0B to 0x08 are not read in this attempt.
			if ( bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[7] ) // 0x0F
			{
				// Each successful read is followed by a pause before the next address is read.
				System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
				bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Seven, SensorNumber, 0, 0x0E, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
				if ( bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[6] ) // 0x0E
				{
						System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
						bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Seven, SensorNumber, 0, 0x0D, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
						if ( bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[5] ) // 0x0D
						{
							System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
							bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Seven, SensorNumber, 0, 0x0C, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
							if ( bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[4] ) // 0x0C
							{
									System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
									bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Seven, SensorNumber, 0, 0x0B, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
									if ( bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[3] ) // 0x0B
									{
										System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
										bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Seven, SensorNumber, 0, 0x0A, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
										if ( bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[2] ) // 0x0A
										{
											System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
											bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Seven, SensorNumber, 0, 0x09, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
											if ( bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[1] ) // 0x09
											{
												System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
												bCommandSuccessful = SerialPortMethods.SendCommand (enumCommandNumber.Seven, SensorNumber, 0, 0x08, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
												if ( bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[0] ) // 0x08
												{
													if ( bDEBUG_rNEXT )		Console.WriteLine("\nRead_NEXT_AndCompare() successful, 'SensorNumber' == 'SNtoCompareWith'");
													bMethodSuccessful = true;
													// Only the final read's pause is optional. Every
													// earlier matching read in the chain is always
													// followed by one.
													if ( bSleepAfterSuccessfulExecution )
														System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
												}
												else
												{
													if ( bDEBUG_rNEXT )		Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting.");
													bMethodSuccessful = false;
												}
											}
											else
											{
												if ( bDEBUG_rNEXT )		Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting.");
												bMethodSuccessful = false;
											}
										}
										else
										{
											if ( bDEBUG_rNEXT )		Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting.");
											bMethodSuccessful = false;
										}
									}
									else
									{
										if ( bDEBUG_rNEXT )		Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting.");
										bMethodSuccessful = false;
									}
							}
							else
							{
								if ( bDEBUG_rNEXT )		Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting.");
								bMethodSuccessful = false;
							}
						}
						else
						{
							if ( bDEBUG_rNEXT )		Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting.");
							bMethodSuccessful = false;
						}
				}
				else // ( bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[6] ) // 0x0E
				{
						if ( bDEBUG_rNEXT )		Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting.");
						bMethodSuccessful = false;
				}
				}
				else // ( bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[7] ) // 0x0F
				{
						if ( bDEBUG_rNEXT )		Console.WriteLine("\nRead_NEXT_AndCompare(): Mismatch. Aborting.");
						bMethodSuccessful = false;
				}
				// The method returns on the first fully matching attempt. Otherwise the loop runs
				// another attempt with bMethodSuccessful still false.
				if ( bMethodSuccessful )
					return;
			}
		}
	}
}
