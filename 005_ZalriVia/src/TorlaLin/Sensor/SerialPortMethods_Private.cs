/*
 * Reads bytes from a sensor's EEPROM over the serial link and checks them against expected values;
 * each helper reports its result through a ref bool rather than a return value. Every read goes
 * through SendCommand with command Seven, which fills the class-level ReadCommandReturn array and
 * sets bCommandSuccessful, and the code takes element 1 of that array, right after each call, as
 * the byte just read. The compare helpers read a fixed run of addresses from the highest down and
 * stop at the first failed read or mismatch. They retry the whole run from the top up to
 * iMaxNumberOfTimesToRepeatEEPROMcommands times, pausing iSleepTimeInMSBetweenEEPROMcommands
 * between matched reads. Read_NEXT instead gathers eight bytes independently and, on later passes,
 * retries only those it has not yet captured.
 */
using System;
using System.Windows.Forms;

using ZalriVia.MachineSensors;

namespace TorlaLin.Sensor
{
	public static partial class SerialPortMethods
	{
		/// <summary>
		/// Reads EEPROM addresses 23 down to 16 of the given sensor and compares them with
		/// SNtoCompareWith[7] down to [0], so the address is always 16 plus the index: 23 pairs
		/// with index 7 and 16 with index 0. SNtoCompareWith must hold at least eight bytes.
		/// bMethodSuccessful ends true only when all eight match within a single pass. If
		/// iMaxNumberOfTimesToRepeatEEPROMcommands is zero or below, no read is sent and the result
		/// stays false.
		/// </summary>
		private static void Read_PREV_AndCompare(bool bSleepAfterSuccessfulExecution, ref DemandAllSensorData_Input demandAllSensorData_Input, SerialPortMethods.enumSensorNumber SensorNumber, byte[] SNtoCompareWith, ref bool bMethodSuccessful)
		{
			// Because the flag is passed by ref, this write reaches the caller at once. There is
			// no try/catch here, so if SendCommand throws, the exception leaves the method with
			// the caller's flag already false.
			bMethodSuccessful = false; // Preset to unsuccessful.

			{
				// Each pass starts again at address 23. Matches from the previous pass are not
				// kept, so one bad byte near the end costs a full re-read of all eight addresses.
				for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++) // For each address byte, if read fails,
																						  //   the following might be causing an exception. Also, SendCommand() calls PickupDataFromSerialPort() which might be
																						  //   causing an exception.
				{
					// PREV Address = (8 bytes = 64 bits = {7..0})
					//---------------+---------------+---------------+---------------+---------------+---------------+---------------+---------------+
					//| 7   address 0 | 6   address 1 | 5   address 2 | 4   address 3 | 3   address 4 | 2   address 5 | 1   address 6 | 0   address 7 |
					//|---------------+---------------+---------------+---------------+---------------+---------------+---------------+---------------|
					//| EEPROM address| EEPROM address| EEPROM address| EEPROM address| EEPROM address| EEPROM address| EEPROM address| EEPROM address|
					//|---------------+---------------+---------------+---------------+---------------+---------------+---------------+---------------+

					bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 23, 0, 0,
																	   demandAllSensorData_Input.offset, ref ReadCommandReturn);

					// A failed command and a wrong byte are treated alike: either one drops to the
					// matching else branch, which only prints under bDEBUG_rPREV and leaves the
					// flag false, so the loop starts another pass. ReadCommandReturn must have at
					// least two elements for this index.
					if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[7])
					{
						// The pause is taken only between reads that matched. After a mismatch,
						// the next pass sends its first read to address 23 at once, with no sleep.
						System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);

						// The third and fourth arguments carry the EEPROM address as a high byte
						// and a low byte, here 0 and 22. This is the same pairing that
						// Read_SN_ToBeUsedByTempCmd_AndCompare fills from its ADRbyte_EEPADR_2 and
						// ADRbyte_EEPADR_1 locals.
						bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 22, 0, 0,
																		   demandAllSensorData_Input.offset, ref ReadCommandReturn);

						// Each nested level moves one address down and one index down. Here
						// address 22 is checked against index 6, again 16 plus the index.
						if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[6])
						{
							System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);

							bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 21, 0, 0,
																			   demandAllSensorData_Input.offset, ref ReadCommandReturn);

							// Address 21 against index 5. Reaching this test means addresses 23
							// and 22 already matched in this pass.
							if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[5])
							{
								System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);

								bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0,
																				   20, 0, 0,
																				   demandAllSensorData_Input.offset, ref ReadCommandReturn);

								if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[4])
								{
									// At this point addresses 23 through 20 have matched indexes 7
									// through 4, and half of the address has been confirmed.
									System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);

									bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 19, 0, 0,
																					   demandAllSensorData_Input.offset, ref ReadCommandReturn);

									if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[3])
									{
										System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);

										bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 18, 0, 0,
																						   demandAllSensorData_Input.offset, ref ReadCommandReturn);

										// Address 18 against index 2. A mismatch here still
										// discards the six bytes already matched in this pass.
										if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[2])
										{
											System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);

											bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 17, 0, 0,
																							   demandAllSensorData_Input.offset, ref ReadCommandReturn);

											if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[1])
											{
												System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);

												bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0,
																								   16, 0, 0,
																								   demandAllSensorData_Input.offset, ref ReadCommandReturn);

												// Last step, address 16 against index 0. Only this
												// branch ever sets the flag true.
												if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[0])
												{
													if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare() successful, 'SensorNumber' == 'SNtoCompareWith'"); }

													bMethodSuccessful = true;

													// With bSleepAfterSuccessfulExecution false, the
													// method returns right after the last read, and any
													// gap before the caller's next command is left to
													// the caller.
													if (bSleepAfterSuccessfulExecution == true)
													{ System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands); }
												}
												else
												{ if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); } bMethodSuccessful = false; } // Abort
											}
											else
											{ if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); } bMethodSuccessful = false; } // Abort
										}
										else
										{ if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); } bMethodSuccessful = false; } // Abort
									}
									else
									{ if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); } bMethodSuccessful = false; } // Abort
								}
								else
								{ if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); } bMethodSuccessful = false; } // Abort
							}
							else
							{ if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); } bMethodSuccessful = false; } // Abort
						}
						else
						{ if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); } bMethodSuccessful = false; } // Abort
					}
					else
					{ if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare(): Mismatch. Aborting."); } bMethodSuccessful = false; } // Abort

					// When every pass fails, the loop simply runs out and the flag stays false;
					// nothing beyond the debug console output records the failure.
					if (bMethodSuccessful == true) // We're done, all 8 bytes of the PREV address match. No more repetition.
					{ break; }
				} // for (int i) {...}
			}
		}



		/// <summary>
		/// Checks that addresses 23 and 22 of the sensor both hold the single value
		/// ByteToCompareWith. For example, with ByteToCompareWith = 5, reads of 5 and 5 succeed,
		/// while 5 and 6 fail. It uses the same read-and-compare steps as Read_PREV_AndCompare, but
		/// for two addresses only, and runs them in two retry rounds, giving up to twice
		/// iMaxNumberOfTimesToRepeatEEPROMcommands passes before reporting false.
		/// </summary>
		private static void Read_PREV_AndCompare_Last2Bytes(bool bSleepAfterSuccessfulExecution, ref DemandAllSensorData_Input demandAllSensorData_Input, SerialPortMethods.enumSensorNumber SensorNumber, byte ByteToCompareWith, ref bool bMethodSuccessful)
		{
			bMethodSuccessful = false; // Preset to unsuccessful.

			// First round of passes. Each pass re-reads address 23, even if it matched in the pass
			// before.
			for (int j = 0; j < iMaxNumberOfTimesToRepeatEEPROMcommands; j++)
			{
				bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 23, 0, 0,
																		demandAllSensorData_Input.offset, ref ReadCommandReturn);
				// Unlike Read_PREV_AndCompare, which takes a different expected byte for each
				// address, both addresses here are compared with the same byte.
				if (bCommandSuccessful && ReadCommandReturn[1] == ByteToCompareWith)
				{
					System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);

					bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 22, 0, 0,
																		demandAllSensorData_Input.offset, ref ReadCommandReturn);

					// A mismatch at 22 after a match at 23 also restarts the pass from address 23,
					// with no pause in between.
					if (bCommandSuccessful && ReadCommandReturn[1] == ByteToCompareWith)
					{
						if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare_Last2Bytes(): Last 2 bytes match 'ByteToCompareWith'"); }

						bMethodSuccessful = true;

						// Same optional trailing pause as in Read_PREV_AndCompare, controlled by
						// bSleepAfterSuccessfulExecution.
						if (bSleepAfterSuccessfulExecution == true)
						{ System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands); }
					}
					else
					{ if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare_Last2Bytes(): Mismatch. Aborting."); } bMethodSuccessful = false; } // Abort
				}
				else
				{ if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare_Last2Bytes(): Mismatch. Aborting."); } bMethodSuccessful = false; } // Abort

				// Leaving the loop here also skips the second round below, because its guard tests
				// this same flag.
				if (bMethodSuccessful == true) // We're done, both bytes of the PREV address match. No more repetition.
				{ break; }
			} // for (int j) {...}
			
			// Second round, entered only when the first round ended without a match. It repeats
			// the first round's steps exactly, so a read that keeps failing gets the full retry
			// count a second time.
			if (bMethodSuccessful == false)
			{
				for (int k = 0; k < iMaxNumberOfTimesToRepeatEEPROMcommands; k++)
				{
					// As in the first round, no pause comes before this read, even when the
					// previous pass ended on a mismatch.
					bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 23, 0, 0,
																			demandAllSensorData_Input.offset, ref ReadCommandReturn);
					if (bCommandSuccessful && ReadCommandReturn[1] == ByteToCompareWith)
					{
						System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);

						bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 22, 0, 0,
																			demandAllSensorData_Input.offset, ref ReadCommandReturn);

						// Success in this round sets the flag exactly as the first round does. A
						// caller cannot tell which round produced the match.
						if (bCommandSuccessful && ReadCommandReturn[1] == ByteToCompareWith)
						{
							if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare_Last2Bytes(): Last 2 bytes match 'ByteToCompareWith'"); }

							bMethodSuccessful = true;

							if (bSleepAfterSuccessfulExecution == true)
							{ System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands); }
						}
						else
						{ if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare_Last2Bytes(): Mismatch. Aborting."); } bMethodSuccessful = false; } // Abort
					}
					else
					{ if (bDEBUG_rPREV == true) { Console.WriteLine("\nRead_PREV_AndCompare_Last2Bytes(): Mismatch. Aborting."); } bMethodSuccessful = false; } // Abort

					if (bMethodSuccessful == true) // We're done, both bytes of the PREV address match. No more repetition.
					{ break; }
				} // for (int k) {...}

				// The log decision sits inside the second-round branch, so a match in the first
				// round never reaches it. With bCONFIG_TurnONsensorLog off, a total failure leaves
				// nothing but the debug console output.
				if (bCONFIG_TurnONsensorLog == true)
				{
					if (bMethodSuccessful == false)
					{
                        // The entry is written whenever both rounds end without a match, whether
                        // through failed commands or wrong bytes. It records the sensor enum's
                        // name and the form's VersionNumber. It goes through
                        // demandAllSensorData_Input.mainMenuForm.ex, so mainMenuForm must be set
                        // on the input whenever logging is on.
                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("Read_PREV_AndCompare_Last2Bytes(): " +
																					   "Read confirmed, but bytes not identical even after 2nd read. " +
																					   "SensorNumber = " +
																					   SensorNumber.ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
					}
				}
			}
		}



		/// <summary>
		/// Reads, from the device named by SensorNumber, the eight-byte block stored for
		/// SN_SensorNumber and compares it with SNtoCompareWith, reporting a full match through
		/// bMethodSuccessful. The two sensor arguments play different roles: SensorNumber selects
		/// the device that receives the read commands, while SN_SensorNumber selects only the
		/// EEPROM addresses. One device can therefore be asked for the block stored for another.
		/// Retries, read order and abort-on-mismatch follow Read_PREV_AndCompare.
		/// </summary>
		private static void Read_SN_ToBeUsedByTempCmd_AndCompare(bool bSleepAfterSuccessfulExecution, ref DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, byte[] SNtoCompareWith, enumSensorNumber SN_SensorNumber, ref bool bMethodSuccessful)
		{
			bMethodSuccessful = false; // Preset to unsuccessful.

			/* EEPROM bytes are written from NEXT-1 down to NEXT-8 using the 'Temp' command instead of the 'SN' command. */
			byte ADRbyte_EEPADR_2_ForByte8of8; byte ADRbyte_EEPADR_1_ForByte8of8;
			// Each pair is the high byte (EEPADR_2) and the low byte (EEPADR_1) of one EEPROM
			// address. ByteNof8 names the position in the block: Byte1of8 sits at the lowest
			// address and Byte8of8 at the highest.
			byte ADRbyte_EEPADR_2_ForByte7of8; byte ADRbyte_EEPADR_1_ForByte7of8;
			byte ADRbyte_EEPADR_2_ForByte6of8; byte ADRbyte_EEPADR_1_ForByte6of8;
			byte ADRbyte_EEPADR_2_ForByte5of8; byte ADRbyte_EEPADR_1_ForByte5of8;
			byte ADRbyte_EEPADR_2_ForByte4of8; byte ADRbyte_EEPADR_1_ForByte4of8;
			byte ADRbyte_EEPADR_2_ForByte3of8; byte ADRbyte_EEPADR_1_ForByte3of8;
			byte ADRbyte_EEPADR_2_ForByte2of8; byte ADRbyte_EEPADR_1_ForByte2of8;
			byte ADRbyte_EEPADR_2_ForByte1of8; byte ADRbyte_EEPADR_1_ForByte1of8;

			// The debug dump walks SNtoCompareWith by its own Length, so it prints however many
			// bytes were passed. The comparison below reads indexes 0 to 7 only, so the array
			// needs at least eight bytes.
			if (bDEBUG_rTempAndComp == true)
			{
				Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare() entered with SensorNumber = " + SensorNumber.ToString());
				Console.WriteLine("\nSN_SensorNumber = " + SN_SensorNumber.ToString());

				for (int i = 0; i < SNtoCompareWith.Length; i++) // For each iteration, iterate serial-number.
				{
					Console.WriteLine("SNtoCompareWith[" + i.ToString() + "] = {0:X}", SNtoCompareWith[i]);
				}
			}

			// Sensor #  3rd byte, 2nd byte
			// --------  ----------------
			// 0     00,40     Coordinator
			// 1     00,48     Sensor One
			// 2     00,50     Sensor Two
			// 3     00,58     Sensor Three
			// 4     00,60     Sensor Four
			// 5     00,68     Sensor Five
			// 6     00,70     Sensor Six

			ADRbyte_EEPADR_2_ForByte8of8 = 0;
			// These defaults equal the coordinator's addresses. An SN_SensorNumber that matches no
			// case in the switch therefore reads the block at 104 to 111.
			ADRbyte_EEPADR_1_ForByte8of8 = 111;			// iAddress_LastByteOfSerialNoInHexValue      == 111; not actually used here in this method
			ADRbyte_EEPADR_2_ForByte7of8 = 0;
			ADRbyte_EEPADR_1_ForByte7of8 = 110;			// iAddress_SecondFromLastByteSN              == 110; not actually used here in this method
			ADRbyte_EEPADR_2_ForByte6of8 = 0;
			ADRbyte_EEPADR_1_ForByte6of8 = 109;			// iAddress_BytePrecedingSecondFromLastByteSN == 109; not actually used here in this method (it's thirdFromLast)
			ADRbyte_EEPADR_2_ForByte5of8 = 0;
			ADRbyte_EEPADR_1_ForByte5of8 = 108;			// iAddress_FourthByteFromEnd_OfSN            == 108; not actually used here in this method
			ADRbyte_EEPADR_2_ForByte4of8 = 0;
			ADRbyte_EEPADR_1_ForByte4of8 = 107;			// iAddress_FifthByteFromEnd_OfSN             == 107; not actually used here in this method
			ADRbyte_EEPADR_2_ForByte3of8 = 0;
			ADRbyte_EEPADR_1_ForByte3of8 = 106;			// iAddress_SixthByteFromEnd_OfSN             == 106; not actually used here in this method
			ADRbyte_EEPADR_2_ForByte2of8 = 0;
			ADRbyte_EEPADR_1_ForByte2of8 = 105;			// iAddress_SeventhByteFromEnd_OfSN           == 105; not actually used here in this method
			ADRbyte_EEPADR_2_ForByte1of8 = 0;
			ADRbyte_EEPADR_1_ForByte1of8 = 104;			// iAddress_EigthByteFromEnd_LastByteOfSN     == 104; not actually used here in this method


			// Every case follows one rule: the block for sensor index n runs from low byte 104 +
			// 8n (Byte1of8) to 111 + 8n (Byte8of8), and the high byte is always 0. For example,
			// Three gives 104 + 24 = 128 up to 135, and Six gives 104 + 48 = 152 up to 159.
			switch (SN_SensorNumber)
			{
				// Index 0: 104 + 0 = 104 up to 111, the same values as the defaults above.
				case enumSensorNumber.ZeroMeaningCoordinator:

					ADRbyte_EEPADR_2_ForByte8of8 = 0; ADRbyte_EEPADR_1_ForByte8of8 = 111;	// iAddress_LastByteOfSerialNoInHexValue      == 111;
					ADRbyte_EEPADR_2_ForByte7of8 = 0; ADRbyte_EEPADR_1_ForByte7of8 = 110;	// iAddress_SecondFromLastByteSN              == 110;
					ADRbyte_EEPADR_2_ForByte6of8 = 0; ADRbyte_EEPADR_1_ForByte6of8 = 109;	// iAddress_BytePrecedingSecondFromLastByteSN == 109;
					ADRbyte_EEPADR_2_ForByte5of8 = 0; ADRbyte_EEPADR_1_ForByte5of8 = 108;	// iAddress_FourthByteFromEnd_OfSN            == 108;
					ADRbyte_EEPADR_2_ForByte4of8 = 0; ADRbyte_EEPADR_1_ForByte4of8 = 107;	// iAddress_FifthByteFromEnd_OfSN             == 107;
					ADRbyte_EEPADR_2_ForByte3of8 = 0; ADRbyte_EEPADR_1_ForByte3of8 = 106;	// iAddress_SixthByteFromEnd_OfSN             == 106;
					ADRbyte_EEPADR_2_ForByte2of8 = 0; ADRbyte_EEPADR_1_ForByte2of8 = 105;	// iAddress_SeventhByteFromEnd_OfSN           == 105;
					ADRbyte_EEPADR_2_ForByte1of8 = 0; ADRbyte_EEPADR_1_ForByte1of8 = 104;	// iAddress_EigthByteFromEnd_LastByteOfSN     == 104;
					break;

				// Index 1: 104 + 8 = 112 up to 119.
				case enumSensorNumber.One:

					ADRbyte_EEPADR_2_ForByte8of8 = 0; ADRbyte_EEPADR_1_ForByte8of8 = 119;	// iAddress_LastByteOfSerialNoInHexValue      == 119;
					ADRbyte_EEPADR_2_ForByte7of8 = 0; ADRbyte_EEPADR_1_ForByte7of8 = 118;	// iAddress_SecondFromLastByteSN              == 118;
					ADRbyte_EEPADR_2_ForByte6of8 = 0; ADRbyte_EEPADR_1_ForByte6of8 = 117;	// iAddress_BytePrecedingSecondFromLastByteSN == 117;
					ADRbyte_EEPADR_2_ForByte5of8 = 0; ADRbyte_EEPADR_1_ForByte5of8 = 116;	// iAddress_FourthByteFromEnd_OfSN            == 116;
					ADRbyte_EEPADR_2_ForByte4of8 = 0; ADRbyte_EEPADR_1_ForByte4of8 = 115;	// iAddress_FifthByteFromEnd_OfSN             == 115;
					ADRbyte_EEPADR_2_ForByte3of8 = 0; ADRbyte_EEPADR_1_ForByte3of8 = 114;	// iAddress_SixthByteFromEnd_OfSN             == 114;
					ADRbyte_EEPADR_2_ForByte2of8 = 0; ADRbyte_EEPADR_1_ForByte2of8 = 113;	// iAddress_SeventhByteFromEnd_OfSN           == 113;
					ADRbyte_EEPADR_2_ForByte1of8 = 0; ADRbyte_EEPADR_1_ForByte1of8 = 112;	// iAddress_EigthByteFromEnd_LastByteOfSN     == 112;
					break;

				// Index 2: 104 + 16 = 120 up to 127.
				case enumSensorNumber.Two:

					ADRbyte_EEPADR_2_ForByte8of8 = 0; ADRbyte_EEPADR_1_ForByte8of8 = 127;	// iAddress_LastByteOfSerialNoInHexValue      == 127;
					ADRbyte_EEPADR_2_ForByte7of8 = 0; ADRbyte_EEPADR_1_ForByte7of8 = 126;	// iAddress_SecondFromLastByteSN              == 126;
					ADRbyte_EEPADR_2_ForByte6of8 = 0; ADRbyte_EEPADR_1_ForByte6of8 = 125;	// iAddress_BytePrecedingSecondFromLastByteSN == 125;
					ADRbyte_EEPADR_2_ForByte5of8 = 0; ADRbyte_EEPADR_1_ForByte5of8 = 124;	// iAddress_FourthByteFromEnd_OfSN            == 124;
					ADRbyte_EEPADR_2_ForByte4of8 = 0; ADRbyte_EEPADR_1_ForByte4of8 = 123;	// iAddress_FifthByteFromEnd_OfSN             == 123;
					ADRbyte_EEPADR_2_ForByte3of8 = 0; ADRbyte_EEPADR_1_ForByte3of8 = 122;	// iAddress_SixthByteFromEnd_OfSN             == 122;
					ADRbyte_EEPADR_2_ForByte2of8 = 0; ADRbyte_EEPADR_1_ForByte2of8 = 121;	// iAddress_SeventhByteFromEnd_OfSN           == 121;
					ADRbyte_EEPADR_2_ForByte1of8 = 0; ADRbyte_EEPADR_1_ForByte1of8 = 120;	// iAddress_EigthByteFromEnd_LastByteOfSN     == 120;
					break;

				case enumSensorNumber.Three:

					ADRbyte_EEPADR_2_ForByte8of8 = 0; ADRbyte_EEPADR_1_ForByte8of8 = 135;	// iAddress_LastByteOfSerialNoInHexValue      == 135;
					ADRbyte_EEPADR_2_ForByte7of8 = 0; ADRbyte_EEPADR_1_ForByte7of8 = 134;	// iAddress_SecondFromLastByteSN              == 134;
					ADRbyte_EEPADR_2_ForByte6of8 = 0; ADRbyte_EEPADR_1_ForByte6of8 = 133;	// iAddress_BytePrecedingSecondFromLastByteSN == 133;
					ADRbyte_EEPADR_2_ForByte5of8 = 0; ADRbyte_EEPADR_1_ForByte5of8 = 132;	// iAddress_FourthByteFromEnd_OfSN            == 132;
					ADRbyte_EEPADR_2_ForByte4of8 = 0; ADRbyte_EEPADR_1_ForByte4of8 = 131;	// iAddress_FifthByteFromEnd_OfSN             == 131;
					ADRbyte_EEPADR_2_ForByte3of8 = 0; ADRbyte_EEPADR_1_ForByte3of8 = 130;	// iAddress_SixthByteFromEnd_OfSN             == 130;
					ADRbyte_EEPADR_2_ForByte2of8 = 0; ADRbyte_EEPADR_1_ForByte2of8 = 129;	// iAddress_SeventhByteFromEnd_OfSN           == 129;
					ADRbyte_EEPADR_2_ForByte1of8 = 0; ADRbyte_EEPADR_1_ForByte1of8 = 128;	// iAddress_EigthByteFromEnd_LastByteOfSN     == 128;
					break;

				// Index 4: 104 + 32 = 136 up to 143.
				case enumSensorNumber.Four:

					ADRbyte_EEPADR_2_ForByte8of8 = 0; ADRbyte_EEPADR_1_ForByte8of8 = 143;	// iAddress_LastByteOfSerialNoInHexValue      == 143;
					ADRbyte_EEPADR_2_ForByte7of8 = 0; ADRbyte_EEPADR_1_ForByte7of8 = 142;	// iAddress_SecondFromLastByteSN              == 142;
					ADRbyte_EEPADR_2_ForByte6of8 = 0; ADRbyte_EEPADR_1_ForByte6of8 = 141;	// iAddress_BytePrecedingSecondFromLastByteSN == 141;
					ADRbyte_EEPADR_2_ForByte5of8 = 0; ADRbyte_EEPADR_1_ForByte5of8 = 140;	// iAddress_FourthByteFromEnd_OfSN            == 140;
					ADRbyte_EEPADR_2_ForByte4of8 = 0; ADRbyte_EEPADR_1_ForByte4of8 = 139;	// iAddress_FifthByteFromEnd_OfSN             == 139;
					ADRbyte_EEPADR_2_ForByte3of8 = 0; ADRbyte_EEPADR_1_ForByte3of8 = 138;	// iAddress_SixthByteFromEnd_OfSN             == 138;
					ADRbyte_EEPADR_2_ForByte2of8 = 0; ADRbyte_EEPADR_1_ForByte2of8 = 137;	// iAddress_SeventhByteFromEnd_OfSN           == 137;
					ADRbyte_EEPADR_2_ForByte1of8 = 0; ADRbyte_EEPADR_1_ForByte1of8 = 136;	// iAddress_EigthByteFromEnd_LastByteOfSN     == 136;
					break;

				// Index 5: 104 + 40 = 144 up to 151.
				case enumSensorNumber.Five:

					ADRbyte_EEPADR_2_ForByte8of8 = 0; ADRbyte_EEPADR_1_ForByte8of8 = 151;	// iAddress_LastByteOfSerialNoInHexValue      == 151;
					ADRbyte_EEPADR_2_ForByte7of8 = 0; ADRbyte_EEPADR_1_ForByte7of8 = 150;	// iAddress_SecondFromLastByteSN              == 150;
					ADRbyte_EEPADR_2_ForByte6of8 = 0; ADRbyte_EEPADR_1_ForByte6of8 = 149;	// iAddress_BytePrecedingSecondFromLastByteSN == 149;
					ADRbyte_EEPADR_2_ForByte5of8 = 0; ADRbyte_EEPADR_1_ForByte5of8 = 148;	// iAddress_FourthByteFromEnd_OfSN            == 148;
					ADRbyte_EEPADR_2_ForByte4of8 = 0; ADRbyte_EEPADR_1_ForByte4of8 = 147;	// iAddress_FifthByteFromEnd_OfSN             == 147;
					ADRbyte_EEPADR_2_ForByte3of8 = 0; ADRbyte_EEPADR_1_ForByte3of8 = 146;	// iAddress_SixthByteFromEnd_OfSN             == 146;
					ADRbyte_EEPADR_2_ForByte2of8 = 0; ADRbyte_EEPADR_1_ForByte2of8 = 145;	// iAddress_SeventhByteFromEnd_OfSN           == 145;
					ADRbyte_EEPADR_2_ForByte1of8 = 0; ADRbyte_EEPADR_1_ForByte1of8 = 144;	// iAddress_EigthByteFromEnd_LastByteOfSN     == 144;
					break;

				// Index 6: 104 + 48 = 152 up to 159, the highest block selected here.
				case enumSensorNumber.Six:

					ADRbyte_EEPADR_2_ForByte8of8 = 0; ADRbyte_EEPADR_1_ForByte8of8 = 159;	// iAddress_LastByteOfSerialNoInHexValue      == 159;
					ADRbyte_EEPADR_2_ForByte7of8 = 0; ADRbyte_EEPADR_1_ForByte7of8 = 158;	// iAddress_SecondFromLastByteSN              == 158;
					ADRbyte_EEPADR_2_ForByte6of8 = 0; ADRbyte_EEPADR_1_ForByte6of8 = 157;	// iAddress_BytePrecedingSecondFromLastByteSN == 157;
					ADRbyte_EEPADR_2_ForByte5of8 = 0; ADRbyte_EEPADR_1_ForByte5of8 = 156;	// iAddress_FourthByteFromEnd_OfSN            == 156;
					ADRbyte_EEPADR_2_ForByte4of8 = 0; ADRbyte_EEPADR_1_ForByte4of8 = 155;	// iAddress_FifthByteFromEnd_OfSN             == 155;
					ADRbyte_EEPADR_2_ForByte3of8 = 0; ADRbyte_EEPADR_1_ForByte3of8 = 154;	// iAddress_SixthByteFromEnd_OfSN             == 154;
					ADRbyte_EEPADR_2_ForByte2of8 = 0; ADRbyte_EEPADR_1_ForByte2of8 = 153;	// iAddress_SeventhByteFromEnd_OfSN           == 153;
					ADRbyte_EEPADR_2_ForByte1of8 = 0; ADRbyte_EEPADR_1_ForByte1of8 = 152;	// iAddress_EigthByteFromEnd_LastByteOfSN     == 152;
					break;
			}

			// Only the address of Byte8of8, the first one read, is printed, high byte first and
			// then low byte.
			if (bDEBUG_rTempAndComp == true)
			{
				Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare(): _EEPadrByte1of2_ForByte8of8 = {0:X}", ADRbyte_EEPADR_2_ForByte8of8);
				Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare(): _EEPadrByte2of2_ForByte8of8 = {0:X}", ADRbyte_EEPADR_1_ForByte8of8);
			}



			// Each pass starts again from Byte8of8. As in Read_PREV_AndCompare, bytes matched in
			// an earlier pass are not kept.
			for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++) // For each address byte, if read fails,
			{                                                       //   the following might be causing an exception. Also, SendCommand() calls PickupDataFromSerialPort() which might be
																	//   causing an exception.
				bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, ADRbyte_EEPADR_2_ForByte8of8, ADRbyte_EEPADR_1_ForByte8of8, 0, 0,
																	demandAllSensorData_Input.offset, ref ReadCommandReturn);
                // EEPadrByte2of2    EEPadrByte1of2 EEPROM Address
                //     0                 111     SN last byte.
                //                       
                //     Sensor   SN EEPROM Addresses
                //     ----------------------------
                //        Zero             MSB:0,  LSB:111
                //        One              MSB:0,  LSB:119
                //        Two              MSB:0,  LSB:127
                //        Three            MSB:0,  LSB:135
                //        Four             MSB:0,  LSB:143
                //        Five             MSB:0,  LSB:151
                //        Six              MSB:0,  LSB:159



				if (bCommandSuccessful && SNtoCompareWith[7] == ReadCommandReturn[1])
				{
					// The test is on SensorNumber, the device being read, and not on
					// SN_SensorNumber. Reading the coordinator's block from a sensor still pauses,
					// while any block read from the coordinator runs its reads back to back. The
					// literal 0 is compared with the enum value that has the number zero.
					if (SensorNumber != 0) { System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands); } // Only for sensors, not coordinator.

					// Byte7of8 sits one address below Byte8of8 in every case, for example 134 for
					// sensor Three, and is checked against SNtoCompareWith[6].
					bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, ADRbyte_EEPADR_2_ForByte7of8, ADRbyte_EEPADR_1_ForByte7of8, 0, 0,
																		demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    // EEPadrByte2of2    EEPadrByte1of2 EEPROM Address
                    //     0                 110     SN next-to-last byte.
                    //

					if (bCommandSuccessful && SNtoCompareWith[6] == ReadCommandReturn[1])
					{
						if (SensorNumber != 0) { System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands); } // Only for sensors, not coordinator.

						bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, ADRbyte_EEPADR_2_ForByte6of8, ADRbyte_EEPADR_1_ForByte6of8, 0, 0,
																			demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        // EEPadrByte2of2    EEPadrByte1of2 EEPROM Address
                        //     0                 109    SN 3rd-to-last byte.
                        //

						if (bCommandSuccessful && SNtoCompareWith[5] == ReadCommandReturn[1])
						{
							if (SensorNumber != 0) { System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands); } // Only for sensors, not coordinator.

							bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, ADRbyte_EEPADR_2_ForByte5of8, ADRbyte_EEPADR_1_ForByte5of8, 0, 0,
																				demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            // EEPadrByte2of2    EEPadrByte1of2 EEPROM Address
                            //     0                 108    SN 4th-to-last byte.
                            //

							if (bCommandSuccessful && SNtoCompareWith[4] == ReadCommandReturn[1])
							{
								if (SensorNumber != 0) { System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands); } // Only for sensors, not coordinator.

								// Byte4of8 is checked against SNtoCompareWith[3]. Every expected
								// byte uses index N - 1 for ByteNof8.
								bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, ADRbyte_EEPADR_2_ForByte4of8, ADRbyte_EEPADR_1_ForByte4of8, 0, 0,
																					demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                // EEPadrByte2of2    EEPadrByte1of2 EEPROM Address
                                //     0                 107    SN 5th-to-last byte.
                                //

								if (bCommandSuccessful && SNtoCompareWith[3] == ReadCommandReturn[1])
								{
									if (SensorNumber != 0) { System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands); } // Only for sensors, not coordinator.

									bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, ADRbyte_EEPADR_2_ForByte3of8, ADRbyte_EEPADR_1_ForByte3of8, 0, 0,
																						demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                    // EEPadrByte2of2    EEPadrByte1of2 EEPROM Address
                                    //     0                 106    SN 6th-to-last byte.
                                    //

									if (bCommandSuccessful && SNtoCompareWith[2] == ReadCommandReturn[1])
									{
										if (SensorNumber != 0) { System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands); } // Only for sensors, not coordinator.

										bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, ADRbyte_EEPADR_2_ForByte2of8, ADRbyte_EEPADR_1_ForByte2of8, 0, 0,
																							demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                        // EEPadrByte2of2    EEPadrByte1of2 EEPROM Address
                                        //     0                 105    SN 7th-to-last byte.
                                        //

										if (bCommandSuccessful && SNtoCompareWith[1] == ReadCommandReturn[1])
										{
											if (SensorNumber != 0) { System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands); } // Only for sensors, not coordinator.

											// The last read of the pass goes to the lowest address
											// of the block, for example 128 for sensor Three, and
											// is checked against SNtoCompareWith[0].
											bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, ADRbyte_EEPADR_2_ForByte1of8, ADRbyte_EEPADR_1_ForByte1of8, 0, 0,
																								demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                            // EEPadrByte2of2    EEPadrByte1of2 EEPROM Address
                                            //     0                 104    SN 8th-to-last byte.
                                            //

											if (bCommandSuccessful && SNtoCompareWith[0] == ReadCommandReturn[1])
											{
												// Reached only when all eight reads in one pass
												// matched SNtoCompareWith[7] down to [0].
												if (bDEBUG_rTempAndComp == true) { Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare() successful, 'SN' == 'SNtoCompareWith'"); }

												bMethodSuccessful = true;

												// Same optional trailing pause as in the other
												// compare helpers. It runs regardless of
												// SensorNumber, so it applies to the coordinator
												// too.
												if (bSleepAfterSuccessfulExecution == true)
												{ System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands); }
											} // if (byte 8 of 8  match)
											else
											{ if (bDEBUG_rTempAndComp == true) { Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare(): byte#1 mismatch. Aborting."); } bMethodSuccessful = false; }
										} // if (byte 7 of 8  match)
										else
										{ if (bDEBUG_rTempAndComp == true) { Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare(): byte#2 mismatch. Aborting."); } bMethodSuccessful = false; }
									} // if (byte 6 of 8  match)
									else
									{ if (bDEBUG_rTempAndComp == true) { Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare(): byte#3 mismatch. Aborting."); } bMethodSuccessful = false; }
								} // if (byte 5 of 8  match)
								else
								{ if (bDEBUG_rTempAndComp == true) { Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare(): byte#4 mismatch. Aborting."); } bMethodSuccessful = false; }
							} // if (byte 4 of 8  match)
							else
							{ if (bDEBUG_rTempAndComp == true) { Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare(): byte#5 mismatch. Aborting."); } bMethodSuccessful = false; }
						} // if (byte 3 of 8  match)
						else
						{ if (bDEBUG_rTempAndComp == true) { Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare(): byte#7 mismatch. Aborting."); } bMethodSuccessful = false; }
					} // if (byte 2 of 8  match)
					else
					{ if (bDEBUG_rTempAndComp == true) { Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare(): byte#7 mismatch. Aborting."); } bMethodSuccessful = false; }
				} // if (byte 1 of 8  match)
				else
				{ if (bDEBUG_rTempAndComp == true) { Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare(): byte#8 mismatch. Aborting. ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]); } bMethodSuccessful = false; }

				if (bMethodSuccessful == true) // We're done, all 8 bytes of the serial number match. No more repetition.
				{ break; }
			} // for (int i)

			// The exit message is printed whether or not a match was found, so the debug output
			// shows the final flag for every call.
			if (bDEBUG_rTempAndComp == true) { Console.WriteLine("\nRead_SN_ToBeUsedByTempCmd_AndCompare() exiting with bMethodSuccessful = " + bMethodSuccessful.ToString()); }
		}



		/// <summary>
		/// Fetches EEPROM addresses 15 down to 8 from the sensor, storing address 15 in index 7 and
		/// address 8 in index 0, following the rule index = address - 8. bMethodSuccessful is set
		/// true only when every one of the eight bytes was captured. Every path through the try or
		/// the catch assigns the flag, so no preset is needed.
		/// </summary>
		private static void Read_NEXT(ref DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, ref byte[] Read_NEXT_address, ref bool bMethodSuccessful)
		{
			// All work sits inside the try. An exception from SendCommand, or from indexing the
			// reply, ends in the catch with the flag false and does not reach the caller.
			try
			{
				// The caller's array reference is replaced before any read. On failure the caller
				// therefore gets this new array, with zeros in any position never read, and not
				// its old contents.
				Read_NEXT_address = new byte[8];  // 8 bytes

				{
                    // One flag per byte, numbered in read order: flag 0 covers address 15 and
                    // index 7, and flag 7 covers address 8 and index 0.
                    bool bNextWasAlreadyRead0 = false;
                    bool bNextWasAlreadyRead1 = false;
                    bool bNextWasAlreadyRead2 = false;
                    bool bNextWasAlreadyRead3 = false;
                    bool bNextWasAlreadyRead4 = false;
                    bool bNextWasAlreadyRead5 = false;
                    bool bNextWasAlreadyRead6 = false;
                    bool bNextWasAlreadyRead7 = false;

					// Repeat until all NEXT address bytes have been read, at most iMaxNumberOfTimesToRepeatEEPROMcommands times.
					for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++) // For each address byte, if read fails,
					{                                                       //   the following might be causing an exception. Also, SendCommand() calls PickupDataFromSerialPort() which might be
																			//   causing an exception.

                        if (bNextWasAlreadyRead0 == false)
                        {
                            // Skipped once flag 0 is set. Each pass re-sends only the reads that
                            // have not yet succeeded, and a byte captured in an earlier pass is
                            // never read again or overwritten.
                            bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 15, 0, 0,
                                                                                demandAllSensorData_Input.offset, ref ReadCommandReturn);

                            // Besides a successful command, element 2 of the reply must be zero
                            // before element 1 is taken as the byte. The compare helpers above
                            // make no such check. ReadCommandReturn therefore needs at least three
                            // elements here.
                            if (bCommandSuccessful && ReadCommandReturn[2] == 0)
							{
								Read_NEXT_address[7] = ReadCommandReturn[1];   // Bingo!
							    bNextWasAlreadyRead0 = true;

                                // The pause follows only a captured byte. After a failed read, the
                                // next address is tried at once.
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        } // bNextWasAlreadyRead0
						
						// Within one pass the eight reads are independent: a failure at address 15
						// does not stop the read of address 14 or any read after it.
						if (bNextWasAlreadyRead1 == false)
						{
							bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 14, 0, 0,
																				demandAllSensorData_Input.offset, ref ReadCommandReturn);

							if (bCommandSuccessful && ReadCommandReturn[2] == 0)
							{
								Read_NEXT_address[6] = ReadCommandReturn[1];   // Bingo!
							    bNextWasAlreadyRead1 = true;

                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
						} // bNextWasAlreadyRead1

                        if (bNextWasAlreadyRead2 == false)
						{
							bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 13, 0, 0,
																				demandAllSensorData_Input.offset, ref ReadCommandReturn);

							if (bCommandSuccessful && ReadCommandReturn[2] == 0)
							{
								Read_NEXT_address[5] = ReadCommandReturn[1];   // Bingo!
							    bNextWasAlreadyRead2 = true;

                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
						} // bNextWasAlreadyRead2

                        if (bNextWasAlreadyRead3 == false)
						{
							// Address 12 goes into index 4, following the rule index = address -
							// 8.
							bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 12, 0, 0,
																				demandAllSensorData_Input.offset, ref ReadCommandReturn);

							if (bCommandSuccessful && ReadCommandReturn[2] == 0)
							{
								Read_NEXT_address[4] = ReadCommandReturn[1];   // Bingo!
							    bNextWasAlreadyRead3 = true;

                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
						} // bNextWasAlreadyRead3

                        if (bNextWasAlreadyRead4 == false)
                        {
                            bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 11, 0, 0,
																				demandAllSensorData_Input.offset, ref ReadCommandReturn);

                            if (bCommandSuccessful && ReadCommandReturn[2] == 0)
							{
								Read_NEXT_address[3] = ReadCommandReturn[1];   // Bingo!
							    bNextWasAlreadyRead4 = true;

                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
						} // bNextWasAlreadyRead4

                        if (bNextWasAlreadyRead5 == false)
						{
							bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 10, 0, 0,
																				demandAllSensorData_Input.offset, ref ReadCommandReturn);

							if (bCommandSuccessful && ReadCommandReturn[2] == 0)
							{
								Read_NEXT_address[2] = ReadCommandReturn[1];   // Bingo!
							    bNextWasAlreadyRead5 = true;

                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
						} // bNextWasAlreadyRead5

                        if (bNextWasAlreadyRead6 == false)
						{
							bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 9, 0, 0,
																				demandAllSensorData_Input.offset, ref ReadCommandReturn);

							if (bCommandSuccessful && ReadCommandReturn[2] == 0)
							{
								Read_NEXT_address[1] = ReadCommandReturn[1];   // Bingo!
							    bNextWasAlreadyRead6 = true;

                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
						} // bNextWasAlreadyRead6

                        // Last read of the pass, address 8 into index 0. The loop has no break, so
                        // once all eight flags are set, the remaining passes send nothing and
                        // simply count down.
                        if (bNextWasAlreadyRead7 == false)
						{
							bCommandSuccessful = SerialPortMethods.SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumber, 0, 8, 0, 0,
																				demandAllSensorData_Input.offset, ref ReadCommandReturn);

							if (bCommandSuccessful && ReadCommandReturn[2] == 0)
							{
								Read_NEXT_address[0] = ReadCommandReturn[1];   // Bingo!
							    bNextWasAlreadyRead7 = true;

                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
						} // bNextWasAlreadyRead7
					} // for (int i)

					// Example: if address 12 fails in every pass while the rest succeed, flag 3
					// stays false and index 4 of the array stays 0, so the method reports false
					// even though seven bytes were read.
					if (bNextWasAlreadyRead7 == true && bNextWasAlreadyRead6 == true && bNextWasAlreadyRead5 == true && bNextWasAlreadyRead4 == true && bNextWasAlreadyRead3 ==true && bNextWasAlreadyRead2 == true && bNextWasAlreadyRead1 == true && bNextWasAlreadyRead0 == true)
					{
						bMethodSuccessful = true;
					}
					else
					{
						bMethodSuccessful = false;

						// The message does not say which bytes were missing. The array itself
						// shows this only as zeros, which cannot be told apart from a byte that
						// really read as zero.
						if (bDEBUG_rNEXT == true) { Console.WriteLine("\nRead_NEXT(): Failed to read 1 or more bytes of the NEXT address. Returning 'false'."); }
					}
				}
			}
			catch (Exception e)
			{ e.ToString(); bMethodSuccessful = false; if (bDEBUG_rNEXT == true || bDEBUG_ExOnly == true) { Console.WriteLine("\nRead_NEXT(): Exception. "); Console.WriteLine(e.ToString()); } }
		}
	}
}
