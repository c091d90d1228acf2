/*
 * Keeps a chain of up to six sensors behind a coordinator on a serial port in step with the
 * program's view of it. It reconnects after a lost link, removes sensor two, three or six, and
 * adds or replaces any sensor from one to six. The three methods share class-level flags of the
 * partial class, such as bCommandSuccessful, bResetSuccessful, bCoordinatorSynchronized,
 * bDirectSingleSensorLinkRunning and bStreamAlreadyRunning. They also share two structures passed
 * by ref: the DemandAllSensorData_Input, which holds the sensor type at each of the six chain
 * positions, and the WorkerThreadReadProgress, which receives a copy of those types after each
 * change. After a chain change, the delete and add methods send the full six-slot definition to
 * serialPortSupervisor.SensorChainDefinitionAltered; on failure they resynchronize the coordinator
 * and report through bCoordinatorStillConnected whether it answered.
 */
#region Using Directives

using ZalriVia.Geodesy;
using System;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.Sensor.SerialPortIO;

#endregion


namespace TorlaLin.Sensor
{
	public static partial class SerialPortMethods
	{

		#region Methods

		/// <summary>
		/// Retries until the port is open and the coordinator is synchronized, for as long as the
		/// worker may keep running. If the worker may still run afterwards, it can re-enter
		/// serialPortSupervisor.DataReceived and then calls DemandAllSensorData, so this method
		/// returns only after that call does. If the worker was told to stop, it only confirms exit
		/// to the supervisor. Exceptions are caught and printed only when bDEBUG_ARDASD is set.
		/// </summary>
		private static void AutoReconnectDemandAllSensorData(	ref DemandAllSensorData_Input	demandAllSensorData_Input,
																ref WorkerThreadReadProgress	workerThreadReadProgress_SensorOne,
																ref object						sender					)
		{
			try
			{
				// Local to this call: the port counts as open only once an attempt made during
				// this call has succeeded.
				bool	bPortOpen = false;
				bool	bFallThrough = false;

				// Cleared before the loop so that a synchronized state left over from an earlier
				// session cannot satisfy the loop condition. The loop needs both the local port
				// flag and this shared flag to be true before it ends.
				bCoordinatorSynchronized = false;

				//++++++++++++++++++++++++++++++++++++++++++++++++++
				// Try to open port.
				//++++++++++++++++++++++++++++++++++++++++++++++++++

				while((!bPortOpen || !bCoordinatorSynchronized) && workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution && !bFallThrough)
				{
					// The result comes back through the shared bCommandSuccessful field, not a
					// return value, and it is read immediately below.
					TryToOpenPortAndSynchCoordinator(	ref demandAllSensorData_Input,
														ref workerThreadReadProgress_SensorOne,
														ref sender,
														ref bCommandSuccessful						);


					if(bCommandSuccessful == false)
					{
						// Waits between failed attempts; for example, four failures in a row cost
						// about two seconds before the fifth try. ContinueWorkerThreadExecution is
						// checked again on each pass, so a stop request ends the retries within
						// one sleep.
						Thread.Sleep
						(
							 500
						);
					}

					else
					{
						if(bDEBUG_ARDASD)
						{
							Console.WriteLine
							(
							  "\nAutoReconnectDemandAllSensorData(): SynchronizeCoordinator() successful."
							);
						}

						// Marks only the port side as done; the loop runs again if
						// bCoordinatorSynchronized is still false.
						bPortOpen = true;
					}




					if(bDEBUG_ARDASD)
					{
						if(bPortOpen)
						{
							Console.WriteLine
							(
							    "\nAutoReconnectDemandAllSensorData(): Port now open."
							);
						}
					}
				}




				if(bDEBUG_ARDASD)
				{
					Console.WriteLine
					(
					  "\nAutoReconnectDemandAllSensorData(): while-loop exited."
					);
				}




				// Checked again because the loop also ends when the worker is told to stop. In
				// that case nothing more is requested here, and exit is confirmed further down.
				if(workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
				{
					//+++++++++++++++++++++++++++++++++++++++++++++++++
					// We do NOT call DataReceived() if we just came
					// from adding or re-adding the first sensor as
					// it is already called if successful and not
					// otherwise...
					//+++++++++++++++++++++++++++++++++++++++++++++++++
					if(bDEBUG_ANS)
					{
						Console.WriteLine
						(
						  "AutoReconnectDemandAllSensorData(): bGO_AddFirstSensor = " + bGO_AddFirstSensor.ToString()
						);

						Console.WriteLine
						(
						  "AutoReconnectDemandAllSensorData(): bDontCall_VerifyingRadio_inInitCoord = " + bDontCall_VerifyingRadio_inInitCoord.ToString()
						);
					}




					// Both flags must be false for DataReceived to run; either one being set skips
					// that call but not the DemandAllSensorData call that follows.
					if(!bGO_AddFirstSensor && !bDontCall_VerifyingRadio_inInitCoord)
					{
						//+++++++++++++++++++++++++++++++++++++++++++
						// Set return control variable for call in
						// DataReceived().
						//+++++++++++++++++++++++++++++++++++++++++++
						workerThreadReadProgress_SensorOne.CoordinatorConnectedAgain = true;

						if(bDEBUG_DR)
						{
							Console.WriteLine
							(
							  "\nAutoReconnectDemandAllSensorData() calls serialPortSupervisor.DataReceived()."
							);
						}

						// Uses the same sender passed into this method; CoordinatorConnectedAgain
						// was set just above, so the supervisor can tell that this call comes from
						// a reconnect.
						demandAllSensorData_Input.serialPortSupervisor.DataReceived(sender);
					}




					// Records that control went on to demanding data, which keeps the exit
					// confirmation below from running.
					bFallThrough = true;

					if(bDEBUG_ARDASD)
					{
						Console.WriteLine
						(
						  "\nAutoReconnectDemandAllSensorData() calls DemandAllSensorData()."
						);
					}




					// Hands control to the main data-request method with the same ref arguments;
					// this method returns only after that call returns.
					DemandAllSensorData(	ref demandAllSensorData_Input,
											ref workerThreadReadProgress_SensorOne,
											ref sender								);

				}



				// Reached with bFallThrough still false only when the worker was told to stop, so
				// the supervisor is told that the thread has finished. The exception path does not
				// reach this call.
				if(bFallThrough == false)
				{
					demandAllSensorData_Input.serialPortSupervisor.WorkerThread_ExitConfirmed();
				}
			}


			catch(Exception exc)
			{
				// The string is discarded. Exception details reach the console only under
				// bDEBUG_ARDASD, and the method then returns without demanding data or confirming
				// exit.
				exc.ToString();

				if(bDEBUG_ARDASD)
				{
					Console.WriteLine
					(
						"\nAutoReconnectDemandAllSensorData(): Exception "
					);

					Console.WriteLine
					(
						exc.ToString()
					);
				}
			}
		}




		/// <summary>
		/// Removes sensor two, three or six from the chain. Sensor six is dropped by lowering the
		/// last chain address to five and restarting the stream. For two or three, the neighbours
		/// on each side are chosen, their serial numbers are read, and each neighbour is rewritten
		/// with the other's serial number so the deleted position is bypassed. The result goes to
		/// _bMethodSuccessful, and bCoordinatorStillConnected reports whether the coordinator is
		/// still usable. Any other sensor number fails with "cannot be deleted".
		/// </summary>
		private static void DeleteSensor2or3or6FromChain(	ref DemandAllSensorData_Input	demandAllSensorData_Input,
															ref WorkerThreadReadProgress	workerThreadReadProgress_SensorOne,
															ref bool						bCoordinatorStillConnected,
															ref object						sender,
															ref bool						_bMethodSuccessful		)
		{
			try
			{
				bool bSuccess = true;



				//+++++++++++++++
				// Debug message.
				//+++++++++++++++
				if(bDEBUG_DS)
				{
					Console.WriteLine
					(
						"\nDeleteSensor2or3or6FromChain(): entered"
					);
				}




				bSuccess = true;


				// Serial numbers are eight bytes each. Both buffers start zeroed and are filled by
				// ReadSensorSerialNumber.
				byte[]			SN_SensorPriorToSensorToBeDeleted = new byte[8];
				// Chain position of the sensor before the deleted one; the Write calls below pass
				// it as that sensor's address.
				enumSensorNumber	_NEXTAddress_For_SensorPriorToSensorToBeDeleted = enumSensorNumber.One;


				byte[]			SN_SensorAfterSensorToBeDeleted = new byte[8];
				// Chain position of the sensor after the deleted one, used the same way for the
				// mirrored Write calls.
				enumSensorNumber	_PREVAddress_For_SensorAfterSensorToBeDeleted = enumSensorNumber.One;

				bCommandSuccessful = true;




				//++++++++++++++++++++++++++++++++++
				// Check if sensor six is to delete.
				//++++++++++++++++++++++++++++++++++
				if(workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE ==	enumSensorNumber.Six)
				{
					//++++++++++++++
					// Deleting #6.
					//++++++++++++++
					if(bDEBUG_DS)
					{
						Console.WriteLine
						(
							"\nDeleteSensor2or3or6FromChain(): Deleting sensor#6 by setting AddressOfLastSensorInChain = 5 and restarting stream."
						);
					}



					//+++++++++++++++++++++++++++++++++++++++++++++
					// Change internal class variable in the
					// program for the AddressOfLastSensorInChain.
					//+++++++++++++++++++++++++++++++++++++++++++++
					demandAllSensorData_Input.GetAddressOfLastSensorInChain	=	enumAddressOfLastSensorInChain.Five;
					// Marking six as not installed keeps the six-slot definition sent to the
					// supervisor at the end consistent with the shorter chain.
					demandAllSensorData_Input.GetSensorSixIs				=	enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;



					//++++++++++++++++++++
					// Restart data stream
					// for one sensor less
					// in chain.
					//++++++++++++++++++++
					StartStream(	false,
									ref demandAllSensorData_Input,
									ref workerThreadReadProgress_SensorOne,
									ref sender,
									ref bCommandSuccessful							);
				}





				//++++++++++++++++++++++++++++
				// Deleting other than sensor
				// six.
				//++++++++++++++++++++++++++++
				else
				{
					//+++++++++++++++++++++++++++++++++++++++++++++++++
					// Create chain definition of three sensors where
					// the sensor to be deleted is the middle one.
					// Tell Coordinator about the new chain definition.
					//+++++++++++++++++++++++++++++++++++++++++++++++++
					switch(workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE)
					{
						// Deleting two: the sensor before it is always one, and the sensor after
						// it is three when installed, otherwise four. So a chain 1-2-4 becomes
						// 1-4.
						case enumSensorNumber.Two:
						{
							_NEXTAddress_For_SensorPriorToSensorToBeDeleted = enumSensorNumber.One;

							// Position one's serial number is read with the boom sensor string,
							// the same position-to-string mapping used when adding sensors.
							bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber
							(
							  demandAllSensorData_Input.mainMenuForm.ex.BoomSensorString,
							  ref SN_SensorPriorToSensorToBeDeleted
							);



							// Whether three is installed decides if the after-neighbour is three
							// or four.
							if(demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
							{
								_PREVAddress_For_SensorAfterSensorToBeDeleted = enumSensorNumber.Three;

								bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber
								(
								  demandAllSensorData_Input.mainMenuForm.ex.ArticBoomSensorString,
								  ref SN_SensorAfterSensorToBeDeleted
								);
							}

							else
							{
								_PREVAddress_For_SensorAfterSensorToBeDeleted = enumSensorNumber.Four;

								bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber
								(
								  demandAllSensorData_Input.mainMenuForm.ex.ArmLaserSensorString,
								  ref SN_SensorAfterSensorToBeDeleted
								);
							}





							break;
						}



						// Deleting three: the sensor after it is always four, and the sensor
						// before it is two when installed, otherwise one. For example, with
						// 1-2-3-4 installed, two and four become neighbours.
						case enumSensorNumber.Three:
						{
							_PREVAddress_For_SensorAfterSensorToBeDeleted = enumSensorNumber.Four;

							bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber
							(
							  demandAllSensorData_Input.mainMenuForm.ex.ArmLaserSensorString,
							  ref SN_SensorAfterSensorToBeDeleted
							);




							// Mirrors the case above: whether two is installed picks the prior
							// neighbour.
							if(demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
							{
								_NEXTAddress_For_SensorPriorToSensorToBeDeleted = enumSensorNumber.Two;

								bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber
								(
								  demandAllSensorData_Input.mainMenuForm.ex.PitchRollCompassSensorString,
								  ref SN_SensorPriorToSensorToBeDeleted
								);
							}

							else
							{
								_NEXTAddress_For_SensorPriorToSensorToBeDeleted = enumSensorNumber.One;

								bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber
								(
								  demandAllSensorData_Input.mainMenuForm.ex.BoomSensorString,
								  ref SN_SensorPriorToSensorToBeDeleted
								);
							}





							break;
						}



						// Only two and three reach this switch; any other number makes the method
						// report that the sensor cannot be deleted.
						default:
						{
							bCommandSuccessful = false;

							break;
						}	
					}




					//+++++++++++++++++++++++++++++++++++++++++++++++++
					// If chain definition is for three sensors where
					// the middle one is to be deleted.
					//+++++++++++++++++++++++++++++++++++++++++++++++++
					if(bCommandSuccessful)
					{
						//+++++++++++++++
						// Debug message.
						//+++++++++++++++
						if(bDEBUG_DS)
						{
							// Prints each byte of both serial numbers in hex for debugging;
							// nothing in the chain changes here.
							Console.WriteLine(" SN_SensorPriorToSensorToBeDeleted  [0]= {0:X}", SN_SensorPriorToSensorToBeDeleted[0]);
							Console.WriteLine(" SN_SensorPriorToSensorToBeDeleted  [1]= {0:X}", SN_SensorPriorToSensorToBeDeleted[1]);
							Console.WriteLine(" SN_SensorPriorToSensorToBeDeleted  [2]= {0:X}", SN_SensorPriorToSensorToBeDeleted[2]);
							Console.WriteLine(" SN_SensorPriorToSensorToBeDeleted  [3]= {0:X}", SN_SensorPriorToSensorToBeDeleted[3]);
							Console.WriteLine(" SN_SensorPriorToSensorToBeDeleted  [4]= {0:X}", SN_SensorPriorToSensorToBeDeleted[4]);
							Console.WriteLine(" SN_SensorPriorToSensorToBeDeleted  [5]= {0:X}", SN_SensorPriorToSensorToBeDeleted[5]);
							Console.WriteLine(" SN_SensorPriorToSensorToBeDeleted  [6]= {0:X}", SN_SensorPriorToSensorToBeDeleted[6]);
							Console.WriteLine(" SN_SensorPriorToSensorToBeDeleted  [7]= {0:X}", SN_SensorPriorToSensorToBeDeleted[7]);

							Console.WriteLine(" SN_SensorAfterSensorToBeDeleted  [0]= {0:X}", SN_SensorAfterSensorToBeDeleted[0]);
							Console.WriteLine(" SN_SensorAfterSensorToBeDeleted  [1]= {0:X}", SN_SensorAfterSensorToBeDeleted[1]);
							Console.WriteLine(" SN_SensorAfterSensorToBeDeleted  [2]= {0:X}", SN_SensorAfterSensorToBeDeleted[2]);
							Console.WriteLine(" SN_SensorAfterSensorToBeDeleted  [3]= {0:X}", SN_SensorAfterSensorToBeDeleted[3]);
							Console.WriteLine(" SN_SensorAfterSensorToBeDeleted  [4]= {0:X}", SN_SensorAfterSensorToBeDeleted[4]);
							Console.WriteLine(" SN_SensorAfterSensorToBeDeleted  [5]= {0:X}", SN_SensorAfterSensorToBeDeleted[5]);
							Console.WriteLine(" SN_SensorAfterSensorToBeDeleted  [6]= {0:X}", SN_SensorAfterSensorToBeDeleted[6]);
							Console.WriteLine(" SN_SensorAfterSensorToBeDeleted  [7]= {0:X}", SN_SensorAfterSensorToBeDeleted[7]);
						}





						// First of three calls on the sensor before the deleted one; it uses the
						// coordinator address with that sensor's serial number. All three calls
						// write the same bResetSuccessful, so the check below reads whatever the
						// last call left.
						Write_NEXT_and_RESET(	false,
												enumSensorNumber.ZeroMeaningCoordinator,
												SN_SensorPriorToSensorToBeDeleted,
												ref bResetSuccessful,
												ref demandAllSensorData_Input,
												ref workerThreadReadProgress_SensorOne,
												ref sender										);

						// Passes the prior sensor's chain address together with the coordinator's
						// serial number.
						Write_PREV_and_RESET(	false,
												_NEXTAddress_For_SensorPriorToSensorToBeDeleted,
												SN_Coordinator,
												ref bResetSuccessful,
												ref demandAllSensorData_Input,
												ref workerThreadReadProgress_SensorOne,
												ref sender										);




						// The only call of the three with true as its first argument. It pairs the
						// prior sensor's address with the serial number of the sensor after the
						// deleted one; for example, deleting two from 1-2-3 sends address One with
						// sensor three's serial.
						Write_NEXT_and_RESET(	true,
												_NEXTAddress_For_SensorPriorToSensorToBeDeleted,
												SN_SensorAfterSensorToBeDeleted,
												ref bResetSuccessful,
												ref demandAllSensorData_Input,
												ref workerThreadReadProgress_SensorOne,
												ref sender										);



						//+++++++++++++
						// First sensor
						// done..
						//+++++++++++++
						if(bResetSuccessful)
						{
							//+++++++++++++
							// Debug message.
							//+++++++++++++
							if(bDEBUG_DS)
							{
								Console.WriteLine
								(
									"\nDeleteSensor2or3or6FromChain(): SensorPriorToSensorToBeDeleted successfully reset."
								);
							}




							// Repeats the three-call pattern for the sensor after the deleted one,
							// using PREV in place of NEXT for the last two calls.
							Write_NEXT_and_RESET(	false,
													enumSensorNumber.ZeroMeaningCoordinator,
													SN_SensorAfterSensorToBeDeleted,
													ref bResetSuccessful,
													ref demandAllSensorData_Input,
													ref workerThreadReadProgress_SensorOne,
													ref sender										);

							Write_PREV_and_RESET(	false,
													_PREVAddress_For_SensorAfterSensorToBeDeleted,
													SN_Coordinator,
													ref bResetSuccessful,
													ref demandAllSensorData_Input,
													ref workerThreadReadProgress_SensorOne,
													ref sender										);




							// The final call with true pairs the after-sensor's address with the
							// prior sensor's serial number; in the 1-2-3 example, address Three
							// receives sensor one's serial.
							Write_PREV_and_RESET(	true,
													_PREVAddress_For_SensorAfterSensorToBeDeleted,
													SN_SensorPriorToSensorToBeDeleted,
													ref bResetSuccessful,
													ref demandAllSensorData_Input,
													ref workerThreadReadProgress_SensorOne,
													ref sender										);



							if(bResetSuccessful)
							{
								// Only after both neighbours report success is the deleted
								// position marked not installed on this path.
								switch(workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE)
								{
									case enumSensorNumber.Two:
									{
										//+++++++++++++++++++++++++
										// All settings above done.
										//+++++++++++++++++++++++++
										demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

										break;
									}



									case enumSensorNumber.Three:
									{
										//+++++++++++++++++++++++++
										// All settings above done.
										//+++++++++++++++++++++++++
										demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

										break;
									}



									default:
									{
										break;
									}
								}




								//++++++++++++++
								// Second sensor
								// done..
								//++++++++++++++
								Write_NEXT_and_RESET(	false,
														enumSensorNumber.ZeroMeaningCoordinator,
														SN_Sensor1,
														ref bResetSuccessful,
														ref demandAllSensorData_Input,
														ref workerThreadReadProgress_SensorOne,
														ref sender										);


								//+++++++++++++
								// Debug message.
								//+++++++++++++
								if(bDEBUG_DS)
								{
									Console.WriteLine
									(
										"\nDeleteSensor2or3or6FromChain(): SensorAfterSensorToBeDeleted successfully reset. Returning 'true'."
									);
								}
							}


							else
							{
								//+++++++++++++
								// Debug message.
								//+++++++++++++
								if(bDEBUG_DS)
								{
									Console.WriteLine
									(
										"\nDeleteSensor2or3or6FromChain(): Failed to reset SensorAfterSensorToBeDeleted. Aborting."
									);
								}




								// Here the first neighbour has already been rewritten. The failure
								// branch further down still marks the deleted sensor as not
								// installed and resynchronizes.
								bSuccess = false;
							}
						}

						else
						{
							//+++++++++++++
							// Debug message.
							//+++++++++++++
							if(bDEBUG_DS)
							{
								Console.WriteLine
								(
									"\nDeleteSensor2or3or6FromChain(): Failed to reset SensorPriorToSensorToBeDeleted. Aborting."
								);
							}




							// When the first neighbour fails, the second neighbour is not touched
							// at all.
							bSuccess = false;
						}
					}



					else
					{
						//+++++++++++++
						// Debug message.
						//+++++++++++++
						if(bDEBUG_DS)
						{
							Console.WriteLine
							(
								"\nDeleteSensor2or3or6FromChain(): Specified sensor cannot be deleted. Aborting."
							);
						}




						bSuccess = false;
					}
				}
				//+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++
				//		END OF: Check if sensor six is to delete.
				//+++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++





				if(bSuccess)
				{
					// Success path: the coordinator is taken as still connected without a resync,
					// and the worker's copy of the six sensor types is refreshed before the
					// supervisor is told.
					bCoordinatorStillConnected = true;




					workerThreadReadProgress_SensorOne.SensorOneIs		=	demandAllSensorData_Input.GetSensorOneIs;
					workerThreadReadProgress_SensorOne.SensorTwoIs		=	demandAllSensorData_Input.GetSensorTwoIs;
					workerThreadReadProgress_SensorOne.SensorThreeIs	=	demandAllSensorData_Input.GetSensorThreeIs;
					workerThreadReadProgress_SensorOne.SensorFourIs		=	demandAllSensorData_Input.GetSensorFourIs;
					workerThreadReadProgress_SensorOne.SensorFiveIs		=	demandAllSensorData_Input.GetSensorFiveIs;
					workerThreadReadProgress_SensorOne.SensorSixIs		=	demandAllSensorData_Input.GetSensorSixIs;



					// All six slots are passed, not only the changed one, so the supervisor
					// receives a complete chain definition.
					demandAllSensorData_Input.serialPortSupervisor.SensorChainDefinitionAltered(	sender,
																									workerThreadReadProgress_SensorOne.SensorOneIs,
																									workerThreadReadProgress_SensorOne.SensorTwoIs,
																									workerThreadReadProgress_SensorOne.SensorThreeIs,
																									workerThreadReadProgress_SensorOne.SensorFourIs,
																									workerThreadReadProgress_SensorOne.SensorFiveIs,
																									workerThreadReadProgress_SensorOne.SensorSixIs				);




					//+++++++++++++++++++++++++++
					// Inform the rest of the code
					// that the coordinator is
					// already streaming and thus
					// does not call StartStream()
					// later.
					//+++++++++++++++++++++++++++
					bStreamAlreadyRunning = true;
				}



				else
				{
					//+++++++++++++
					// Debug message.
					//+++++++++++++
					if(bDEBUG_DS)
					{
						Console.WriteLine
						(
							"\nDeleteSensor2or3or6FromChain(): Failed. Setting 'bDirectSingleSensorLinkRunning = true' and updating sensor chain definition."
						);
					}




					// Failure path: this flag is raised, and the delete request is still applied
					// to the program's view below.
					bDirectSingleSensorLinkRunning = true;




					// Same marking as on success, applied even though the neighbours may be only
					// partly rewritten.
					switch(workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE)
					{
						case enumSensorNumber.Two:
						{
							demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

							break;
						}




						case enumSensorNumber.Three:
						{
							demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

							break;
						}




						default:
						{
							break;
						}
					}




					workerThreadReadProgress_SensorOne.SensorOneIs		=	demandAllSensorData_Input.GetSensorOneIs;
					workerThreadReadProgress_SensorOne.SensorTwoIs		=	demandAllSensorData_Input.GetSensorTwoIs;
					workerThreadReadProgress_SensorOne.SensorThreeIs	=	demandAllSensorData_Input.GetSensorThreeIs;
					workerThreadReadProgress_SensorOne.SensorFourIs		=	demandAllSensorData_Input.GetSensorFourIs;
					workerThreadReadProgress_SensorOne.SensorFiveIs		=	demandAllSensorData_Input.GetSensorFiveIs;
					workerThreadReadProgress_SensorOne.SensorSixIs		=	demandAllSensorData_Input.GetSensorSixIs;




					demandAllSensorData_Input.serialPortSupervisor.SensorChainDefinitionAltered(	sender,
																									workerThreadReadProgress_SensorOne.SensorOneIs,
																									workerThreadReadProgress_SensorOne.SensorTwoIs,
																									workerThreadReadProgress_SensorOne.SensorThreeIs,
																									workerThreadReadProgress_SensorOne.SensorFourIs,
																									workerThreadReadProgress_SensorOne.SensorFiveIs,
																									workerThreadReadProgress_SensorOne.SensorSixIs				);




					// The resync decides the connected flag, which is true only if
					// SynchronizeCoordinator succeeds. Unlike the success path, this path leaves
					// bStreamAlreadyRunning unchanged.
					bCoordinatorSynchronized = SynchronizeCoordinator(	ref workerThreadReadProgress_SensorOne	);

					if(bCoordinatorSynchronized)
					{
						bCoordinatorStillConnected = true;
					}

					else
					{
						bCoordinatorStillConnected = false;
					}
				}





                //+++++++++++++++++++++++++
                // All went according to
                // plan, return the result.
                //+++++++++++++++++++++++++
                _bMethodSuccessful = bSuccess;
			}


			catch(Exception exc)
			{
				// The exception path resyncs like the failure path but does not change any sensor
				// types or notify the supervisor.
				_bMethodSuccessful = false;


				exc.ToString();



				bCoordinatorSynchronized = SynchronizeCoordinator(	ref workerThreadReadProgress_SensorOne	);

				if(bCoordinatorSynchronized)
				{
					bCoordinatorStillConnected = true;
				}

				else
				{
					bCoordinatorStillConnected = false;
				}





				//+++++++++++++
				// Debug message.
				//+++++++++++++
				if(bDEBUG_DS)
				{
					Console.WriteLine
					(
						"\nDeleteSensor2or3or6FromChain(): Exception"
					);

					Console.WriteLine
					(
						exc.ToString()
					);
				}
			}
		}




		/// <summary>
		/// Adds a sensor at position SensorNumber_To_ADD (one to six), overwriting any type
		/// recorded there. It reads the serial number for that position, contacts the sensor
		/// directly from the coordinator, then records its type and sends the chain to the
		/// supervisor. When sensors one, four and five are all installed and a radio channel is
		/// set, it also calls RestoreEEPROM and, if that succeeds, sets DontCall_RestoreEEPROM. On
		/// failure it resynchronizes and clears DontCall_RestoreEEPROM and bStreamAlreadyRunning.
		/// </summary>
		private static void AddNewSensorToChainOrReplaceExisting(	ref DemandAllSensorData_Input	demandAllSensorData_Input,
																	ref WorkerThreadReadProgress	workerThreadReadProgress_SensorOne,
																	ref bool						bCoordinatorStillConnected,
																	ref object						sender,
																	ref bool						_bMethodSuccessful			)
		{
			try
			{
				bool bSuccess = true;



				//+++++++++++++++++++++++++
				// Initialize return values.
				//+++++++++++++++++++++++++
				bSuccess = true;

				// Preset to true. It becomes false only when a resync fails on the failure or
				// exception path, so the early returns for an unknown number leave it true.
				bCoordinatorStillConnected = true;



				byte[]			SN_SensorToBeAdded = new byte[8];
				// The requested position drives the whole method; for example, Five selects
				// BucketSensorString here, the number 5 in the direct contact call, and the
				// BucketSensor type on success.
				enumSensorNumber _AddressToBeSentToSensorToBeAdded = demandAllSensorData_Input.SensorNumber_To_ADD;




				//+++++++++++++++++++++++++++++++
				// Find serial number of new sensor.
				//+++++++++++++++++++++++++++++++
				bCommandSuccessful = true;



				// Maps each position to its sensor string: One boom, Two pitch-roll-compass, Three
				// artic boom, Four arm laser, Five bucket, Six tilt bucket.
				switch(_AddressToBeSentToSensorToBeAdded)
				{
					case enumSensorNumber.One:
					{
						bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber
						(
						  demandAllSensorData_Input.mainMenuForm.ex.BoomSensorString,
						  ref SN_SensorToBeAdded
						);

						break;
					}



					case enumSensorNumber.Two:
					{
						bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber
						(
						  demandAllSensorData_Input.mainMenuForm.ex.PitchRollCompassSensorString,
						  ref SN_SensorToBeAdded
						);

						break;
					}



					case enumSensorNumber.Three:
					{
						bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber
						(
						  demandAllSensorData_Input.mainMenuForm.ex.ArticBoomSensorString,
						  ref SN_SensorToBeAdded
						);

						break;
					}



					case enumSensorNumber.Four:
					{
						bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber
						(
						  demandAllSensorData_Input.mainMenuForm.ex.ArmLaserSensorString,
						  ref SN_SensorToBeAdded
						);

						break;
					}



					case enumSensorNumber.Five:
					{
						bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber
						(
						  demandAllSensorData_Input.mainMenuForm.ex.BucketSensorString,
						  ref SN_SensorToBeAdded
						);

						break;
					}



					case enumSensorNumber.Six:
					{
						bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber
						(
						  demandAllSensorData_Input.mainMenuForm.ex.TiltBucketSensorString,
						  ref SN_SensorToBeAdded
						);

						break;
					}



					default:
					{
						bCommandSuccessful = false;



						//+++++++++++++
						// Debug message.
						//+++++++++++++
						if(bDEBUG_ANS)
						{
							Console.WriteLine
							(
								"\nAddNewSensorToChainOrReplaceExisting(): Exception. Unknown sensor number. Returning 'false'"
							);
						}




						//+++++++++++++++++
						// Return.
						//+++++++++++++++++
						_bMethodSuccessful = false;

						// Returns early without resyncing the coordinator or changing the chain
						// definition.
						return;
					}
				}
				//=======================
				// switch()
				//=======================




				//++++++++++++++++++++++++++++
				// Contact sensor directly.
				//++++++++++++++++++++++++++++
				if(bCommandSuccessful)
				{
					//+++++++++++++++++++++
					// Determine new sensor.
					//+++++++++++++++++++++
					switch(demandAllSensorData_Input.SensorNumber_To_ADD)
					{
						case enumSensorNumber.One:
						{
							// The numeric argument matches the position (1 to 6). The class field
							// bCoordinatorConnected_ClassVar is passed by ref, and the result
							// comes back in bCommandSuccessful.
							ContactSingleSensorDirectlyFromCoordinator(	true,
																		ref demandAllSensorData_Input,
																		true,
																		ref workerThreadReadProgress_SensorOne,
																		SN_SensorToBeAdded,
																		ref bCoordinatorConnected_ClassVar,
																		ref sender,
																		1,
																		ref bCommandSuccessful						);

							break;
						}



						case enumSensorNumber.Two:
						{
							ContactSingleSensorDirectlyFromCoordinator(	true,
																		ref demandAllSensorData_Input,
																		true,
																		ref workerThreadReadProgress_SensorOne,
																		SN_SensorToBeAdded,
																		ref bCoordinatorConnected_ClassVar,
																		ref sender,
																		2,
																		ref bCommandSuccessful						);

							break;
						}




						case enumSensorNumber.Three:
						{
							ContactSingleSensorDirectlyFromCoordinator(	true,
																		ref demandAllSensorData_Input,
																		true,
																		ref workerThreadReadProgress_SensorOne,
																		SN_SensorToBeAdded,
																		ref bCoordinatorConnected_ClassVar,
																		ref sender,
																		3,
																		ref bCommandSuccessful						);

							break;
						}




						case enumSensorNumber.Four:
						{
							ContactSingleSensorDirectlyFromCoordinator(	true,
																		ref demandAllSensorData_Input,
																		true,
																		ref workerThreadReadProgress_SensorOne,
																		SN_SensorToBeAdded,
																		ref bCoordinatorConnected_ClassVar,
																		ref sender,
																		4,
																		ref bCommandSuccessful						);

							break;
						}




						case enumSensorNumber.Five:
						{
							ContactSingleSensorDirectlyFromCoordinator(	true,
																		ref demandAllSensorData_Input,
																		true,
																		ref workerThreadReadProgress_SensorOne,
																		SN_SensorToBeAdded,
																		ref bCoordinatorConnected_ClassVar,
																		ref sender,
																		5,
																		ref bCommandSuccessful						);

							break;
						}




						case enumSensorNumber.Six:
						{
							ContactSingleSensorDirectlyFromCoordinator(	true,
																		ref demandAllSensorData_Input,
																		true,
																		ref workerThreadReadProgress_SensorOne,
																		SN_SensorToBeAdded,
																		ref bCoordinatorConnected_ClassVar,
																		ref sender,
																		6,
																		ref bCommandSuccessful						);

							break;
						}




						default:
						{
							if(bDEBUG_ANS || bDEBUG_CSSDFC)
							{
								Console.WriteLine
								(
								   "\nAddNewSensorToChainOrReplaceExisting(): Exception. Trying to call CSSDFC() with unsupported sensor number. Returning 'false'."
								);
							}




							bCommandSuccessful = false;

							//+++++++++++++++++
							// Return.
							//+++++++++++++++++
							_bMethodSuccessful = false;

							//+++++++++++++++++
							// Return.
							//+++++++++++++++++
							return;
						}
					}
					//---------------------------------------------------+
					// END OF: Determine new sensor.
					//---------------------------------------------------+
					//*******************
					// SWITCH END
					//*******************




					//+++++++++++++++++++++
					// Handle success...
					//+++++++++++++++++++++
					if(bCommandSuccessful)
					{
						// Raised as soon as direct contact succeeds; the success block below sets
						// it again.
						bDirectSingleSensorLinkRunning = true;




						bSuccess = true;




						//+++++++++++++
						// Debug message.
						//+++++++++++++
						if(bDEBUG_ANS)
						{
							Console.WriteLine
							(
								"\nAddNewSensorToChainOrReplaceExisting(): New sensor successfully contacted directly from Coordinator."
							);
						}
					}



					else
					{
						//+++++++++++++
						// Debug message.
						//+++++++++++++
						if(bDEBUG_ANS)
						{
							Console.WriteLine
							(
								"\nAddNewSensorToChainOrReplaceExisting(): Failed to contact new sensor directly from Coordinator."
							);
						}




						bSuccess = false;
					}
				}



				else
				{
					//+++++++++++++
					// Debug message.
					//+++++++++++++
					if(bDEBUG_ANS)
					{
						Console.WriteLine
						(
							"\nAddNewSensorToChainOrReplaceExisting(): Unknown1 sensor. Sensor cannot be added."
						);
					}




					bSuccess = false;
				}





				//-------------------------------------------------------
				// Reset sensor addresses as required after other sensor
				// has been added.
				//-------------------------------------------------------
				if(bSuccess)
				{
					bDirectSingleSensorLinkRunning = true;




					//++++++++++++++++++++++++++++++
					// Set settings in program.
					//++++++++++++++++++++++++++++++
					switch(demandAllSensorData_Input.SensorNumber_To_ADD)
					{
						// The type written for each position matches the serial-number string
						// chosen in the first switch.
						case enumSensorNumber.One:
						{
							demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor.BoomSensor;

							break;
						}




						case enumSensorNumber.Two:
						{
							demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.PitchRollCompassSensor;

							break;
						}




						case enumSensorNumber.Three:
						{
							demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor.ArticBoomSensor;

							break;
						}




						case enumSensorNumber.Four:
						{
							demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor.ArmLaserSensor;

							break;
						}




						case enumSensorNumber.Five:
						{
							demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor.BucketSensor;

							break;
						}




						case enumSensorNumber.Six:
						{
							demandAllSensorData_Input.GetSensorSixIs = enumTypeOfSensor.TiltBucketSensor;

							break;
						}
					}





					//++++++++++++++++++++++++++++++
					// Update internal structures
					// with knowledge sensor has
					// been added.
					//++++++++++++++++++++++++++++++
					workerThreadReadProgress_SensorOne.SensorOneIs		=	demandAllSensorData_Input.GetSensorOneIs;
					workerThreadReadProgress_SensorOne.SensorTwoIs		=	demandAllSensorData_Input.GetSensorTwoIs;
					workerThreadReadProgress_SensorOne.SensorThreeIs	=	demandAllSensorData_Input.GetSensorThreeIs;
					workerThreadReadProgress_SensorOne.SensorFourIs		=	demandAllSensorData_Input.GetSensorFourIs;
					workerThreadReadProgress_SensorOne.SensorFiveIs		=	demandAllSensorData_Input.GetSensorFiveIs;
					workerThreadReadProgress_SensorOne.SensorSixIs		=	demandAllSensorData_Input.GetSensorSixIs;



					// As in the delete method, all six slots are sent so the supervisor receives
					// the full updated chain.
					demandAllSensorData_Input.serialPortSupervisor.SensorChainDefinitionAltered(	sender,
																									workerThreadReadProgress_SensorOne.SensorOneIs,
																									workerThreadReadProgress_SensorOne.SensorTwoIs,
																									workerThreadReadProgress_SensorOne.SensorThreeIs,
																									workerThreadReadProgress_SensorOne.SensorFourIs,
																									workerThreadReadProgress_SensorOne.SensorFiveIs,
																									workerThreadReadProgress_SensorOne.SensorSixIs				);





					//++++++++++++++++++++++++++++++++++++++
					// At least 3 sensors there?
					//++++++++++++++++++++++++++++++++++++++
					if(demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
					{
						// The flag is cleared only when one, four and five are all installed, and
						// this method never sets it back to true. For example, adding Five to a
						// chain that already holds One and Four clears it.
						if(demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
						{
							if(demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
							{
								bRequired3sensorsNOTinstalled = false;
							}
						}
					}





					//+++++++++++++
					// Debug message.
					//+++++++++++++
					if(bDEBUG_ANS)
					{
						Console.WriteLine
						(
							"\nAddNewSensorToChainOrReplaceExisting(): Sensor successfully contacted by Coordinator."
						);
					}





					// Reads the class field, which may already be false from an earlier add.
					if(bRequired3sensorsNOTinstalled == false)
					{
						// RestoreEEPROM runs only when the radio channel is not NONE_EXIT;
						// otherwise the add still reports success.
						if(RADIO_CHANNEL != enumRadioChannelNumber.NONE_EXIT)
						{
							//+++++++++++++
							// Debug message.
							//+++++++++++++
							if(bDEBUG_ANS)
							{
								Console.WriteLine
								(
									"\nAddNewSensorToChainOrReplaceExisting(): All required sensors installed AND RF ok. Setting up chain by calling RestoreEEPROM()..."
								);
							}




							//+++++++++++++
							// Restore required sensors.
							//+++++++++++++
							RestoreEEPROM(	true,
											ref demandAllSensorData_Input,
											ref bCoordinatorConnected_ClassVar,
											ref workerThreadReadProgress_SensorOne,
											ref bLowBatteries,
											ref sender,
											ref bCommandSuccessful			);



							// Success sets DontCall_RestoreEEPROM to tell callers the chain was
							// restored. Failure leaves that flag as it was, and the method still
							// reports success.
							if(bCommandSuccessful)
							{
								//+++++++++++++
								// Debug message.
								//+++++++++++++
								if(bDEBUG_ANS)
								{
									Console.WriteLine
									(
										"\nAddNewSensorToChainOrReplaceExisting(): RestoreEEPROM() successfully restored chain."
									);
								}




								//----------+
								// Inform	|
								// callers	|
								// that		|
								// chain	|
								// was		|
								// restored	|
								//----------+
								demandAllSensorData_Input.DontCall_RestoreEEPROM = true;
							}



							else
							{
								//+++++++++++++
								// Debug message.
								//+++++++++++++
								if(bDEBUG_ANS)
								{
									Console.WriteLine
									(
										"\nAddNewSensorToChainOrReplaceExisting(): RestoreEEPROM() failed to restore chain. Returning 'true' anyway."
									);
								}
							}
						}	
						//++++++++++++++
						// end of if(Radio channel set? (not 'None'))
						//++++++++++++++
					}
					//++++++++++++++
					// end of if(3 or more installed?)
					//++++++++++++++
				}
				//---------------------------------------------------------
				// END OF: Reset sensor addresses as required after sensor
				// has been added.
				//---------------------------------------------------------




				else
				{
					// Failure path: the resync decides bCoordinatorStillConnected.
					bCoordinatorSynchronized = SynchronizeCoordinator(	ref workerThreadReadProgress_SensorOne	);

					if(bCoordinatorSynchronized)
					{
						bCoordinatorStillConnected = true;
					}

					else
					{
						bCoordinatorStillConnected = false;
					}




					// Both flags are cleared so later code does not treat the chain as restored or
					// the stream as already running.
					demandAllSensorData_Input.DontCall_RestoreEEPROM = false;

					bStreamAlreadyRunning = false;
				}




				//+++++++++++++++++++++++++
				// All went according to
				// plan, return the result.
				//+++++++++++++++++++++++++
				_bMethodSuccessful = bSuccess;
			}



			catch(Exception exc)
			{
				// The exception path resyncs like the failure path but leaves
				// DontCall_RestoreEEPROM and bStreamAlreadyRunning unchanged.
				_bMethodSuccessful = false;


				exc.ToString();


				bCoordinatorSynchronized = SynchronizeCoordinator(	ref workerThreadReadProgress_SensorOne	);

				if(bCoordinatorSynchronized)
				{
					bCoordinatorStillConnected = true;
				}

				else
				{
					bCoordinatorStillConnected = false;
				}




				//+++++++++++++
				// Debug message.
				//+++++++++++++
				if(bDEBUG_ANS)
				{
					Console.WriteLine
					(
						"\nAddNewSensorToChainOrReplaceExisting(): Exception."
					);

					Console.WriteLine
					(
						exc.ToString()
					);
				}
			}
		}

		#endregion
	}
}
