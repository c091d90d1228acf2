/*
 * Runs the worker thread's command loop for the sensor chain. Each pass it polls request flags on
 * the shared WorkerThreadReadProgress object in a fixed priority order and handles only the first
 * one that is set; when no flag is set it retries the coordinator link about every 500 ms. Each
 * flag handler clears its own flag first, then calls TryToOpenPortAndSynchCoordinator,
 * StartStream, ChangeRadioChannel or the add/delete/import routines, and reads their outcome from
 * the class field bCommandSuccessful, which is passed by ref. Handlers that hand the thread to
 * DemandAllSensorData or AutoReconnectDemandAllSensorData set bSTOPmethod first, so the loop ends
 * when that call returns. A lost coordinator is reported to the SerialPortSupervisor through a
 * WorkerThreadException argument object and DASD_ExitConfirmed, and a stopped thread is confirmed
 * with WorkerThread_ExitConfirmed.
 */
using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using ZalriVia.Data.LocalStorage;
using ZalriVia.Geodesy.Rtcm3;
using ZalriVia.GnssPositioning;
using ZalriVia.MachineSensors;
using Microsoft.DirectX.DirectInput;
using Newtonsoft.Json;
using System;
using System.IO.Ports;
using System.Management;
using System.Threading;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Sensor
{
	public static partial class SerialPortMethods
	{


		#region Method WaitForCommand

		/// <summary>
		/// WaitForCommand() is a WorkerThread which parses out
		/// and handles what action to take based on which Public variable
		/// is set to True by the calling function (e.g. 'wt_SensorOne.DeleteSensor = true')
		/// </summary>
		private static void WaitForCommand( ref DemandAllSensorData_Input demandAllSensorData_Input
										  , ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne
										  , ref object sender)
		{
			#region Local variables
			// Set just before a branch hands the thread to DemandAllSensorData or
			// AutoReconnectDemandAllSensorData. Once that call returns, the outer loop ends and
			// the WorkerThread_ExitConfirmed call after the loop is skipped.
			bool bSTOPmethod = false;
			#endregion

			// The whole loop runs inside one try block, so an exception in any handler or in a
			// routine it calls ends the loop, not just the current pass.
			try
			{
				//===========================================
				// WaitForCommand() started by Fire_SensorBootUp()
				//===========================================
				iBootupDetector = iBootupDetector + 1;

				// Loops until ContinueWorkerThreadExecution is cleared or a hand-off sets
				// bSTOPmethod. Each pass runs only the first set flag in the chain below, so a
				// lower request waits at least one pass. For example, with both StartAutoReconnect
				// and ChangeRadioChannel set, the reconnect runs first.
				while(workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution && !bSTOPmethod)
				{
					// Apart from counting passes, iDEBUG_Counter is compared and reset by the
					// branches below to space out their debug messages; within this method it is
					// incremented only while bDEBUG_WFC is on.
					if(bDEBUG_WFC) iDEBUG_Counter++;    // This variable is of type “int” and will
														// keep incrementing as long as the Worker Thread loop continues.
														// There is a tendency on some computers that the variable grows
														// into billions even if no operations are performed. I don’t know
														// if this is due to the memory not being reset on the particular computer
														// or possible a threading issue were some threads processes murks
														// up others, but one thing for certain is that development computers
														// that don’t show this behavior indicate that it is not related to
														// our software.
														// If this variable forces downcasting to a 32bit integer, we will
														// suffer a limited buffer overflow and subsequently go into its
														// negative range. However, our code will keep running normally as a
														// result of this.

					if(workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
					{

						//=============================================
						// CoordinatorConnected detected. 2015-09-11
						//=============================================
						if(bExitAndRestartDASD)
						{
							// Cleared before acting, so one request gives one restart attempt.
							bExitAndRestartDASD = false;

							// Reopens the port and resynchronizes the coordinator; the result
							// comes back in bCommandSuccessful, which is read right after the
							// call.
							TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input
															, ref workerThreadReadProgress_SensorOne
															, ref sender
															, ref bCommandSuccessful);

							// StartStream is only tried on a synchronized coordinator; on failure
							// no further step is taken here, and recovery is left to the
							// auto-reconnect request raised below.
							if(bCommandSuccessful)
							{
								// Every StartStream call in this method passes false as its first
								// argument; the result overwrites bCommandSuccessful but this
								// branch does not check it.
								StartStream(false
														 , ref demandAllSensorData_Input
														 , ref workerThreadReadProgress_SensorOne
														 , ref sender
														 , ref bCommandSuccessful);
							}
							else
							{
								if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand(): TryToOpenPortAndSynchCoordinator() failed.");
							}

							if(bDEBUG_WFC|| bDEBUG_SSC) Console.WriteLine("===WaitForCommand.bExitAndRestartDASD: Setting 'wt_SensorOne.StartAutoReconnect = true'");
							// Raised whatever the outcome above. The next pass enters the
							// StartAutoReconnect branch and decides there whether to hand over,
							// unless GO_AddFirstSensor or SingleSensorDataRequestedByUser is set,
							// because those rank higher.
							workerThreadReadProgress_SensorOne.StartAutoReconnect = true;
						}

						//*************************************************
						//**                                             **
						//**     Refer to serialPortSupervisor.0
						//**    for 'Fire_ actions in RESPONSE TO
						//**    EVENTS/ERRORS' from here and down.
						//**                                             **
						//*************************************************
						else if(workerThreadReadProgress_SensorOne.GO_AddFirstSensor)
						{
							workerThreadReadProgress_SensorOne.GO_AddFirstSensor = false;

							// Marks an add in progress in a class field; this branch clears it
							// only on its final abort path.
							bAddingNewSensor = true;
							if(bDEBUG_ANS) Console.WriteLine("WaitForCommand.GO_AddFirstSensor: 'bAddingNewSensor' set to 'true'");

							// The coordinator must be synchronized before anything is sent to a
							// new sensor. The result is copied to bCoordinatorSynchronized because
							// the calls that follow overwrite bCommandSuccessful.
							TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input
															 , ref workerThreadReadProgress_SensorOne
															 , ref sender
															 , ref bCommandSuccessful);

							if(bCommandSuccessful)
							{
								bCoordinatorSynchronized = true;
							}
							else
							{
								bCoordinatorSynchronized = false;
							}

							// Both supervisor calls run whether or not synchronization worked: the
							// coordinator warning form is killed and VerifyingRadio is signalled
							// with AddingSensor before the outcome is checked.
							demandAllSensorData_Input.serialPortSupervisor.Fire_KillCoordinatorWarningForm(sender);

							demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.AddingSensor);

							// Only a synchronized coordinator leads to the add. Otherwise the
							// coordinator loss is reported and the branch waits for a reconnect
							// request.
							if(bCoordinatorSynchronized)
							{
								bGO_AddFirstSensor = true;    // Required to make DemandAllSensorData() skip some things

								// Waits the configured wake-up time before any request goes out,
								// so that a sensor that was just reset can answer.
								Thread.Sleep(iSleepTimeInMSRequiredByASensorToAwakeAfterReset);

								// Set before the hand-off at the end of this block, so the outer
								// loop stops when DemandAllSensorData returns.
								bSTOPmethod = true;

								// Five is the default last address; only adding sensor six raises
								// it to Six, in the switch below.
								demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;

								// Assigns one fixed sensor type to the slot being added. For
								// example, SensorNumber_To_ADD = Four sets GetSensorFourIs to
								// ArmLaserSensor and leaves the other slots unchanged. An unknown
								// number changes no slot, but the hand-off below still happens.
								switch(demandAllSensorData_Input.SensorNumber_To_ADD)
								{
									case enumSensorNumber.One:
										demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor.BoomSensor;
										break;

									case enumSensorNumber.Two:
										demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.PitchRollCompassSensor;
										break;

									case enumSensorNumber.Three:
										demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor.ArticBoomSensor;
										break;

									case enumSensorNumber.Four:
										demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor.ArmLaserSensor;
										break;

									case enumSensorNumber.Five:
										demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor.BucketSensor;
										break;

									case enumSensorNumber.Six:
										demandAllSensorData_Input.GetSensorSixIs = enumTypeOfSensor.TiltBucketSensor;
										demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
										break;

									default:
										// Nothing to do
										break;
								}

								// Make sure Sender response buffer is empty
								StartStream(  false
											, ref demandAllSensorData_Input
											, ref workerThreadReadProgress_SensorOne
											, ref sender
											, ref bCommandSuccessful);

								if(bDEBUG_WFC) Console.WriteLine("===WaitForCommand.GO_AddFirstSensor: calls DASD(). bSTOPmethod = " + bSTOPmethod.ToString());
								// Hands the thread to the polling routine. This call returns only
								// when that routine does, and bSTOPmethod then ends the outer
								// loop.
								DemandAllSensorData(ref demandAllSensorData_Input
																   , ref workerThreadReadProgress_SensorOne
																   , ref sender);
							}
							else
							{
								if(bDEBUG_WFC || bDEBUG_DASD_ExitConfirmed) Console.WriteLine("===WaitForCommand.GO_AddFirstSensor: Coordinator disconnected. Throwing CoordinatorNotRespondingException.");
								// Coordinator lost. Every coordinator-lost branch of this method
								// builds the same WorkerThreadException arguments: the class's
								// byte count and four read buffers, -1, and six flags of which
								// only the fourth is true. The object is passed to the supervisor,
								// not thrown, so the loop keeps running.
								WorkerThreadException workerThreadExceptionArgs = new WorkerThreadException(iNumberOfBytesRead
																											, DummyReadArrayByte1
																												 , DummyReadArrayByte2
																												 , DummyReadArrayByte3
																												 , DummyReadArrayByte4
																												 , -1
																												 , false
																												 , false
																												 , false
																												 , true
																												 , false
																												 , false);

								// The arguments go to the supervisor, then DASD_ExitConfirmed is
								// called; every coordinator-lost branch makes these two calls in
								// this order.
								demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadExceptionArgs);
								demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();

								// Parks the add, checking every 500 ms, until the thread is
								// stopped or StartAutoReconnect is raised from outside.
								while(workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution
										&& !workerThreadReadProgress_SensorOne.StartAutoReconnect
										&& !bSTOPmethod)
								{
									// With debugging on, a message is printed each time the
									// counter reaches 300 and is then reset, which is about every
									// 150 s at 500 ms per pass.
									if(bDEBUG_WFC)
									{
										iDEBUG_Counter++;
										if(iDEBUG_Counter >= 300)
										{
											Console.WriteLine("===WaitForCommand.GO_AddFirstSensor: Sleeping while waiting for Coordinator");
											iDEBUG_Counter = 0;
										}
									}
									Thread.Sleep(500);
								}

								// The wait ends either on an auto-reconnect request or on a stop;
								// only the first retries the add. StartAutoReconnect is not
								// cleared here, so if this branch ends without a hand-off and the
								// loop goes on, the StartAutoReconnect branch runs on the next
								// pass.
								if(workerThreadReadProgress_SensorOne.StartAutoReconnect)
								{
									// Second attempt at the coordinator. On success the same steps
									// as the first attempt follow, except that there is no wake-up
									// sleep before the hand-off.
									TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input
																	 , ref workerThreadReadProgress_SensorOne
																	 , ref sender
																	 , ref bCommandSuccessful);

									if(bCommandSuccessful)
									{
										demandAllSensorData_Input.serialPortSupervisor.Fire_KillCoordinatorWarningForm(sender);

										demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.AddingSensor);

										bGO_AddFirstSensor = true;    // Required to make DemandAllSensorData() skip some things
										bSTOPmethod = true;

										// As in the first attempt, Five is the default and only an
										// added sensor six raises the last address.
										demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;

										switch(demandAllSensorData_Input.SensorNumber_To_ADD)
										{
											case enumSensorNumber.One:
												demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor.BoomSensor;
												break;

											case enumSensorNumber.Two:
												demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.PitchRollCompassSensor;
												break;

											case enumSensorNumber.Three:
												demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor.ArticBoomSensor;
												break;

											case enumSensorNumber.Four:
												demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor.ArmLaserSensor;
												break;

											case enumSensorNumber.Five:
												demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor.BucketSensor;
												break;

											case enumSensorNumber.Six:
												demandAllSensorData_Input.GetSensorSixIs = enumTypeOfSensor.TiltBucketSensor;
												demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
												break;

											default:
												// Nothing to do
												break;
										}

										// Make sure Sender response buffer is empty
										StartStream(  false
															 , ref demandAllSensorData_Input
															 , ref workerThreadReadProgress_SensorOne
															 , ref sender
															 , ref bCommandSuccessful);

										if(bDEBUG_WFC) Console.WriteLine("===WaitForCommand.GO_AddFirstSensor: calls DASD(). bSTOPmethod = " + bSTOPmethod.ToString());
										// Hand-off after the retry; bSTOPmethod was already set,
										// so the loop ends when this call returns.
										DemandAllSensorData(ref demandAllSensorData_Input
																		   , ref workerThreadReadProgress_SensorOne
																		   , ref sender);
									}
									else
									{
										if(bDEBUG_WFC) Console.WriteLine("===WaitForCommand.GO_AddFirstSensor: Coordinator still NOT connected. Aborting.");
										// The coordinator is still unreachable. The supervisor is
										// given FailedToAdd_NoCoordinator, the add is dropped by
										// clearing bAddingNewSensor, and the loop continues
										// polling.
										demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_NoCoordinator);

										// Abort
										bAddingNewSensor = false;
									}
								}
							}
						}
						else if(workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser)
						{
							// Cleared first, so the request is handled once. With RADIO_CHANNEL ==
							// 0, the supervisor is told of a radio error and the thread waits for
							// a decision in RF_Switch_Failed_UserDecidedTo. Any other channel goes
							// straight to AutoReconnectDemandAllSensorData.
							workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser = false;

							//=================================================
							// This case can only be triggered by the GUI
							// when in Measure mode when the check whether
							// or not all sensors are okay showed error in
							// RF-comm
							//=================================================
							if(RADIO_CHANNEL == 0)
							{
								// The coordinator must answer before the radio error is raised; if
								// it does not, the coordinator loss is reported instead.
								TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input
																, ref workerThreadReadProgress_SensorOne
																, ref sender
																, ref bCommandSuccessful);

								// 2015-09-09 For this case to be true we are off Radio Channel as
								//            a result of the OnClick event 'Switch Rad.Ch.' and here
								//            we know Coord is connected. We allow full control to
								//            the user here, e.g. prompt the user for correction.

								if(bCommandSuccessful)
								{
									if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.SingleSensorDataRequestedByUser(): Radio ERROR => prompting user to select RF channel");

									// Reset to NONE_EXIT before Fire_RadioError, so the wait below
									// ends only on a decision made after this point, not on one
									// left from earlier.
									workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo = enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT;

									// The warning form is killed before the radio error is fired;
									// the MakeSureSensorChainIsRunning branch uses the same order.
									demandAllSensorData_Input.serialPortSupervisor.Fire_KillCoordinatorWarningForm(sender);

									demandAllSensorData_Input.serialPortSupervisor.Fire_RadioError(sender);

									// Polls every 250 ms until the decision leaves NONE_EXIT or
									// the thread is stopped, signalling VerifyingRadio with
									// MakeSure_VerifyingRadioForm_IsClosed on each pass. On a stop
									// the value is still NONE_EXIT, so the else branch below runs
									// and the outer loop then ends.
									while(workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT
											&& workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
									{
										if(bDEBUG_WFC)
										{
											iDEBUG_Counter++;
											// Prints when the counter reaches 1 (for example,
											// starting from 0) or 100. Resetting it to 5 means the
											// next print comes after 95 more passes, about 24 s at
											// 250 ms each.
											if(iDEBUG_Counter == 1 || iDEBUG_Counter >= 100)
											{
												Console.WriteLine("\nWaitForCommand.SingleSensorDataRequestedByUser.ERROR_RF: sleeps while waiting for user to select RF channel...");
												iDEBUG_Counter = 5;
											}
										}

										demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.MakeSure_VerifyingRadioForm_IsClosed);

										Thread.Sleep(250);
									}

									// Clears any ChangeRadioChannel request raised during the
									// wait, so the ChangeRadioChannel branch does not also act on
									// it in a later pass.
									workerThreadReadProgress_SensorOne.ChangeRadioChannel = false;

									// Only the value Abort leads to a channel change to
									// RadioChannelValue. Any other decision is reset to NONE_EXIT,
									// and the loop goes on without a hand-off.
									if(workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.Abort)
									{
										// Every ChangeRadioChannel call in this method passes
										// false as its second argument and for all six flag
										// arguments.
										ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue
																	, false
																	, ref demandAllSensorData_Input
																	, ref workerThreadReadProgress_SensorOne
																	, false
																	, false
																	, false
																	, false
																	, false
																	, false
																	, ref sender
																	, ref bCommandSuccessful);

										if(bCommandSuccessful)
										{
											// The supervisor gets the result of the channel change
											// in both outcomes; only a successful change hands the
											// thread to DemandAllSensorData.
											demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelComplete(sender, true);
											if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.SingleSensorDataRequestedByUser.ERROR_RF: ChangeRadioChannel() successful. Calling DASD() again.");

											// Required / WaitForCommand() argument
											bSingleSensorDataRequestedByUser = true;
											// Set together with bSingleSensorDataRequestedByUser
											// before this hand-off, as on the non-zero channel
											// path below.
											bSTOPmethod = true;

											DemandAllSensorData(ref demandAllSensorData_Input
																			   , ref workerThreadReadProgress_SensorOne
																			   , ref sender);
										}
										else
										{
											demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelComplete(sender, false);
											if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.SingleSensorDataRequestedByUser.ERROR_RF: ChangeRadioChannel() failed. Going back to sleep.");
										}
									}
									else
									{
										if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.SingleSensorDataRequestedByUser.ERROR_RF: User decided NOT to change RF channel. Going back to sleep.");
										// The decision is not kept past this pass; the loop
										// returns to idling with the value reset.
										workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo = enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT;
									}
								}
								else
								{
									if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.SingleSensorDataRequestedByUser(): Radio ERROR. Coordinator disconnected. Throwing CoordinatorNotRespondingException.");

									// Coordinator lost on the radio-error path: reported with the
									// usual arguments, then the loop continues polling.
									WorkerThreadException workerThreadExceptionArgs = new WorkerThreadException(iNumberOfBytesRead
																												, DummyReadArrayByte1
																													 , DummyReadArrayByte2
																													 , DummyReadArrayByte3
																													 , DummyReadArrayByte4
																													 , -1
																													 , false
																													 , false
																													 , false
																													 , true
																													 , false
																													 , false);
									demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadExceptionArgs);
									demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();
								}
							}
							else
							{
								bSingleSensorDataRequestedByUser = true;    // Required / WaitForCommand() argument

								if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand() _SensorOne.SingleSensorDataRequestedByUser entered. RF OK.");
								if(bDEBUG_WFC) Console.WriteLine("\n _SensorOne.SingleSensorOfWhichDataRequestedByUser = " + workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser);

								if(bDEBUG_WFC) Console.WriteLine("===WaitForCommand.SingleSensorDataRequestedByUser entered");
								// Channel already set: no coordinator check is made here, and the
								// thread goes straight to AutoReconnectDemandAllSensorData. The
								// loop ends when that call returns.
								bSTOPmethod = true;
								if(bDEBUG_WFC) Console.WriteLine("===WaitForCommand.SingleSensorDataRequestedByUser calls 'AutoReconnectDemandAllSensorData()'");
								AutoReconnectDemandAllSensorData(ref demandAllSensorData_Input
																	, ref workerThreadReadProgress_SensorOne
																	, ref sender);
							}
						}
						else if(workerThreadReadProgress_SensorOne.StartAutoReconnect)
						{
							// Cleared before acting. With RADIO_CHANNEL == 0, the request becomes
							// MakeSureSensorChainIsRunning for the next pass. If slots one to five
							// are all NOT_INSTALLED_SO_EXIT, nothing happens. Otherwise the
							// coordinator is reopened and, on success, DemandAllSensorData takes
							// over.
							workerThreadReadProgress_SensorOne.StartAutoReconnect = false;

							//=================================================
							// This case can only be triggered by the GUI
							// when in Measure mode when the check whether
							// or not all sensors are okay showed error in
							// RF-comm
							//=================================================
							if(RADIO_CHANNEL == 0)
							{
								// The two branches pass requests back and forth: this one turns
								// channel 0 into MakeSureSensorChainIsRunning, and that one turns
								// a non-zero channel back into StartAutoReconnect.
								workerThreadReadProgress_SensorOne.MakeSureSensorChainIsRunning = true;
							}
							else if(demandAllSensorData_Input.GetSensorOneIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
										&& demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
										&& demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
										&& demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
										&& demandAllSensorData_Input.GetSensorFiveIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
							{
								// Slot six is not part of this test, so five uninstalled slots
								// skip the reconnect whatever slot six holds. The debug line waits
								// for a counter of 150, then resets it to 0.
								if(bDEBUG_WFC && iDEBUG_Counter >= 150)
								{
									Console.WriteLine("\nWaitForCommand._StartAutoReconnect: No sensors installed. Going back to sleep.");
									iDEBUG_Counter = 0;
								}
							}
							else
							{
								//=================================================
								// This case can be triggered by the detector
								// which looks for OOSs (Out Of Synchronization
								// Packages) as well as by the GUI
								// Click <Restore cnt. after RF error> 2015-09-12
								//=================================================
								TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input
																, ref workerThreadReadProgress_SensorOne
																, ref sender
																, ref bCommandSuccessful);

								//** Performance measures [start] **
								if(bDEBUG_WFC)
								{
									//----------------------------------------------
									// This particular performance condition occurs
									// when too many imcomplete readings has gone
									// through the buffer and some safeguard has killed
									// the associated SerialPort object instance. It can
									// also be caused by the user disabling the sensors.
									//----------------------------------------------
									if(bCommandSuccessful)
									{
										Console.WriteLine("\nWFC._StartAutoReconnect(): TryToOpen..() successful. iBootupDetector = " + iBootupDetector);
									}
									else if(iDEBUG_Counter == 1 || iDEBUG_Counter >= 500)
									{
										// Failure messages are spaced out to the first count and
										// then every 500 counted passes.
										Console.WriteLine("\nWFC._StartAutoReconnect(): TryToOpen..() failed.");
										iDEBUG_Counter = 0;
									}
								}
								//** Performance measures [ done ] **

								if(bCommandSuccessful)
								{
									// The coordinator is back: the loop is marked to end so that
									// DemandAllSensorData can take over below.
									bSTOPmethod = true;

									// iBootupDetector grows by one on each entry to this method
									// and is zeroed after a successful chain import below. A value
									// of 2 here means the second entry counted since that reset;
									// in that case DontCall_RestoreEEPROM is set on the shared
									// input before the hand-off.
									if(iBootupDetector == 2)
									{
										//Coordinator is online - make sure sensorP2 is not called for before reaching this point
										demandAllSensorData_Input.DontCall_RestoreEEPROM = true;
										if(bDEBUG_WFC || bDEBUG_SW_Settings) Console.WriteLine("\nWFC._StartAutoReconnect(): iBootupDetector == 2, so skipping call to RestoreEEPROM().");
									}

									if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand() calls DemandAllSensorData(). bSTOPmethod = " + bSTOPmethod.ToString());
									DemandAllSensorData(ref demandAllSensorData_Input
																		, ref workerThreadReadProgress_SensorOne
																		, ref sender);
								}
								else
								{
									//***********************************************************
									//** Probably a disconnected Coordinator. Signaling the GUI
									//** to pop up an exception-messagebox which allows the
									//** user to abort the process and re-read the sensor situation.
									//***********************************************************
									if(bDEBUG_WFC || bDEBUG_DASD_ExitConfirmed)
									{
										if(iDEBUG_Counter == 1 || iDEBUG_Counter >= 500)
										{
											Console.WriteLine("\nWaitForCommand.StartAutoReconnect(): Coordinator NOT connected. Calling DASD_ExitConfirmed() . bSTOPmethod = " + bSTOPmethod.ToString());
											iDEBUG_Counter = 5;
										}
									}

									// Coordinator unreachable: the supervisor gets the usual
									// arguments and DASD_ExitConfirmed. StartAutoReconnect was
									// cleared at the top of this branch, so no retry happens until
									// the flag is raised again.
									WorkerThreadException workerThreadExceptionArgs = new WorkerThreadException(iNumberOfBytesRead
																												, DummyReadArrayByte1
																													 , DummyReadArrayByte2
																													 , DummyReadArrayByte3
																													 , DummyReadArrayByte4
																													 , -1
																													 , false
																													 , false
																													 , false
																													 , true
																													 , false
																													 , false);
									demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadExceptionArgs);
									demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();
								}
							}
						}
						else if(workerThreadReadProgress_SensorOne.StartAutoReconnectWhenConfirmedSensorConnection)
						{
							// Resets state without any port call: IdentifyNonRespondingSensors is
							// cleared, CurrentSensorMode becomes EXIT_LOOP and
							// bDirectSingleSensorLinkRunning becomes false. Later passes then idle
							// until another request is set.
							workerThreadReadProgress_SensorOne.StartAutoReconnectWhenConfirmedSensorConnection = false;

							workerThreadReadProgress_SensorOne.IdentifyNonRespondingSensors = false;
							CurrentSensorMode = enumTypeOfSensorMode.EXIT_LOOP;
							bDirectSingleSensorLinkRunning = false;

							if(bDEBUG_WFC)
							{
								Console.WriteLine("\nWaitForCommand() case _SensorOne.StartAutoReconnectWhenConfirmedSensorConnection entered");

								if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand() just going to sleep. XX. To be updated.");
							}
						}


						else if(workerThreadReadProgress_SensorOne.ReStart_SensorDeleted)
						{
							workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = false;

							// Drops the confirmed-address state: the class field is set to false
							// and the same value is written through mainMenuForm.ex, so both hold
							// false before the chain is changed.
							bAllOriginalSensorAdrPreviouslyConfirmedOK = false;
							demandAllSensorData_Input.mainMenuForm.ex.Write_bAllOriginalSensorAdrPreviouslyConfirmedOK(false);
							if(bDEBUG_WFC || bDEBUG_RestEEP) Console.WriteLine("\n� � WaitForCommand.ReStart_SensorDeleted():" +
								"  Set 'bAllOriginalSensorAdrPreviouslyConfirmedOK = false' and stored to disk. � �");

							// Next step should be to try and re-connect the Coordinator & Receivers & Radio
							bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
							// The result of SynchronizeCoordinator is kept as
							// bCoordinatorSynchronized. If it fails, only the slot in
							// demandAllSensorData_Input is cleared, in the else branch at the end.
							if(bCoordinatorSynchronized)
							{
								if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): Coordinator connected ");

								// When bRequired3sensorsNOTinstalled is already true, the deleted
								// slot is only marked NOT_INSTALLED_SO_EXIT, copied to
								// WorkerThreadReadProgress and reported to the supervisor. No
								// hand-off follows, and the loop keeps polling.
								if(bRequired3sensorsNOTinstalled)
								{
									// Maps the number to its slot. An unknown number changes no
									// slot but still reaches the copy and the notification below.
									switch(workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE)
									{
										case enumSensorNumber.One:
											demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
											break;

										case enumSensorNumber.Two:
											demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
											break;

										case enumSensorNumber.Three:
											demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
											break;

										case enumSensorNumber.Four:
											demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
											break;

										case enumSensorNumber.Five:
											demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
											break;

										case enumSensorNumber.Six:
											demandAllSensorData_Input.GetSensorSixIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
											break;

										default:
											if(bDEBUG_WFC || bDEBUG_ExOnly) Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): Exception. Unknown sensor number.");
											break;
									}

									// Copies all six slot types from the input object onto
									// WorkerThreadReadProgress, so both hold the same chain
									// definition before the supervisor is notified with those
									// values.
									workerThreadReadProgress_SensorOne.SensorOneIs = demandAllSensorData_Input.GetSensorOneIs;
									workerThreadReadProgress_SensorOne.SensorTwoIs = demandAllSensorData_Input.GetSensorTwoIs;
									workerThreadReadProgress_SensorOne.SensorThreeIs = demandAllSensorData_Input.GetSensorThreeIs;
									workerThreadReadProgress_SensorOne.SensorFourIs = demandAllSensorData_Input.GetSensorFourIs;
									workerThreadReadProgress_SensorOne.SensorFiveIs = demandAllSensorData_Input.GetSensorFiveIs;
									workerThreadReadProgress_SensorOne.SensorSixIs = demandAllSensorData_Input.GetSensorSixIs;

									demandAllSensorData_Input.serialPortSupervisor.SensorChainDefinitionAltered(sender
																												, workerThreadReadProgress_SensorOne.SensorOneIs
																												, workerThreadReadProgress_SensorOne.SensorTwoIs
																												, workerThreadReadProgress_SensorOne.SensorThreeIs
																												, workerThreadReadProgress_SensorOne.SensorFourIs
																												, workerThreadReadProgress_SensorOne.SensorFiveIs
																												, workerThreadReadProgress_SensorOne.SensorSixIs);

									// Child-method handles restart (only if NOT in 'Jump Mode')
									if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): bRequired3sensorsNOTinstalled. Going to sleep.");
								}
								else
								{
									// Deleting sensor one, four or five takes the same
									// marking-and-notify path, then sets
									// bRequired3sensorsNOTinstalled. For example, deleting four
									// and then two marks both slots and never calls
									// DeleteSensor2or3or6FromChain.
									if(workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE == enumSensorNumber.One
										|| workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE == enumSensorNumber.Four
										|| workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE == enumSensorNumber.Five)
									{
										switch(workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE)
										{
											case enumSensorNumber.One:
												demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
												break;

											case enumSensorNumber.Two:
												demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
												break;

											case enumSensorNumber.Three:
												demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
												break;

											case enumSensorNumber.Four:
												demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
												break;

											case enumSensorNumber.Five:
												demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
												break;

											case enumSensorNumber.Six:
												demandAllSensorData_Input.GetSensorSixIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
												break;

											default:
												if(bDEBUG_WFC || bDEBUG_ExOnly) Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): Exception 31d. Unknown sensor number.");
												break;
										}

										workerThreadReadProgress_SensorOne.SensorOneIs = demandAllSensorData_Input.GetSensorOneIs;
										workerThreadReadProgress_SensorOne.SensorTwoIs = demandAllSensorData_Input.GetSensorTwoIs;
										workerThreadReadProgress_SensorOne.SensorThreeIs = demandAllSensorData_Input.GetSensorThreeIs;
										workerThreadReadProgress_SensorOne.SensorFourIs = demandAllSensorData_Input.GetSensorFourIs;
										workerThreadReadProgress_SensorOne.SensorFiveIs = demandAllSensorData_Input.GetSensorFiveIs;
										workerThreadReadProgress_SensorOne.SensorSixIs = demandAllSensorData_Input.GetSensorSixIs;

										demandAllSensorData_Input.serialPortSupervisor.SensorChainDefinitionAltered(sender
																													, workerThreadReadProgress_SensorOne.SensorOneIs
																													, workerThreadReadProgress_SensorOne.SensorTwoIs
																													, workerThreadReadProgress_SensorOne.SensorThreeIs
																													, workerThreadReadProgress_SensorOne.SensorFourIs
																													, workerThreadReadProgress_SensorOne.SensorFiveIs
																													, workerThreadReadProgress_SensorOne.SensorSixIs);

										// This method sets the flag but never clears it, so while
										// it stays set every delete is handled by marking alone.
										bRequired3sensorsNOTinstalled = true;
										if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): Sensor#1, sensor#4 or sensor#5 just deleted. Going to sleep.");
									}
									else
									{
										// Every other number (two, three or six) goes through the
										// coordinator: the port is reopened and the stream
										// restarted before the sensor is removed.
										TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input
																			, ref workerThreadReadProgress_SensorOne
																			, ref sender
																			, ref bCommandSuccessful);

										// StartStream runs only after a successful reopen; in both
										// outcomes DeleteSensor2or3or6FromChain is tried next, and
										// its result replaces bCommandSuccessful.
										if(bCommandSuccessful)
										{
											//
											// Set Sender into start auto-reconnect mode
											//
											StartStream(  false
																 , ref demandAllSensorData_Input
																 , ref workerThreadReadProgress_SensorOne
																 , ref sender
																 , ref bCommandSuccessful);
										}
										else
										{
											if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): TryToOpenPortAndSynchCoordinator() failed.");
										}

										if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): calls DeleteSensor2or3or6FromChain() ");
										//
										// Removes replies from the Sensor2or3or6 object
										//
										DeleteSensor2or3or6FromChain(ref demandAllSensorData_Input
																		, ref workerThreadReadProgress_SensorOne
																		, ref bCoordinatorConnected_ClassVar
																		, ref sender
																		, ref bCommandSuccessful);
										// Three outcomes, as in the add branches. Success hands
										// over to DemandAllSensorData. Failure with
										// bCoordinatorConnected_ClassVar still true leaves the
										// loop polling. Failure with the coordinator gone is
										// reported. That flag is passed by ref to the delete
										// routine and read here as its report of the link.
										if(bCommandSuccessful)
										{
											if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): DeleteSensor2or3or6FromChain() successful.");

											bSTOPmethod = true;        // WaitForCommand() argument

											if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): calls DemandAllSensorData(). bSTOPmethod = " + bSTOPmethod.ToString());
											DemandAllSensorData(ref demandAllSensorData_Input
																			   , ref workerThreadReadProgress_SensorOne
																			   , ref sender);
										}
										else if(bCoordinatorConnected_ClassVar)
										{
											if(bDEBUG_WFC || bDEBUG_DASD_ExitConfirmed) Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): DeleteSensor2or3or6FromChain() failed. Coordinator however connected. Going to sleep.");
										}
										else
										{
											if(bDEBUG_WFC || bDEBUG_DASD_ExitConfirmed) Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): DeleteSensor2or3or6FromChain() failed. Coordinator disconnected. Calling DASD_ExitConfirmed()");
											// Unlike the add branch, no wait or retry follows this
											// report; the loop simply continues.
											WorkerThreadException workerThreadExceptionArgs = new WorkerThreadException(iNumberOfBytesRead
																														, DummyReadArrayByte1
																															 , DummyReadArrayByte2
																															 , DummyReadArrayByte3
																															 , DummyReadArrayByte4
																															 , -1
																															 , false
																															 , false
																															 , false
																															 , true
																															 , false
																															 , false);
											demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadExceptionArgs);
											demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();
										}
									}
								}
							}
							else
							{
								// Coordinator not synchronized: only the slot in
								// demandAllSensorData_Input is marked NOT_INSTALLED_SO_EXIT.
								// WorkerThreadReadProgress and the supervisor are not updated on
								// this path, and no flag is set for a later attempt.
								switch(workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE)
								{
									case enumSensorNumber.One:
										demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
										break;

									case enumSensorNumber.Two:
										demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
										break;

									case enumSensorNumber.Three:
										demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
										break;

									case enumSensorNumber.Four:
										demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
										break;

									case enumSensorNumber.Five:
										demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
										break;

									case enumSensorNumber.Six:
										demandAllSensorData_Input.GetSensorSixIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
										break;

									default:
										if(bDEBUG_WFC || bDEBUG_ExOnly) Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): Exception 45w. Unknown sensor number.");
										break;
								}
								if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): Coordinator disconnected. Sensor chain def of 'demandAllSensorData_Input' updated.");
							}
						}

						//
						// NEW ADDRESSING
						//
						else if(workerThreadReadProgress_SensorOne.ReStart_SensorAdded)
						{
							workerThreadReadProgress_SensorOne.ReStart_SensorAdded = false;

							// Adds or replaces a sensor in an existing chain. bAddingNewSensor
							// stays true unless one of the outcomes below clears it; for example,
							// a successful first add clears it just before the hand-off.
							bAddingNewSensor = true;
							if(bDEBUG_ANS) Console.WriteLine("WaitForCommand.ReStart_SensorAdded: 'bAddingNewSensor' set to 'true'");

							// The result is copied to bCoordinatorSynchronized because every later
							// call in this branch reuses bCommandSuccessful.
							TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input
															 , ref workerThreadReadProgress_SensorOne
															 , ref sender
															 , ref bCommandSuccessful);

							if(bCommandSuccessful)
							{
								bCoordinatorSynchronized = true;
							}
							else
							{
								bCoordinatorSynchronized = false;
							}

							// As in the first-sensor add, the warning form is killed and
							// AddingSensor is signalled before the synchronization result is
							// checked.
							demandAllSensorData_Input.serialPortSupervisor.Fire_KillCoordinatorWarningForm(sender);

							demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.AddingSensor);

							// A synchronized coordinator has its stream restarted. Without one,
							// the add below is still attempted, and its failure path decides
							// whether the coordinator is gone.
							if(bCoordinatorSynchronized)
							{
								//
								// Set Sender into start auto-reconnect mode
								//
								StartStream(  false
											, ref demandAllSensorData_Input
											, ref workerThreadReadProgress_SensorOne
											, ref sender
											, ref bCommandSuccessful);
							}
							else
							{
								if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand(): TryToOpenPortAndSynchCoordinator() failed.");
							}

							if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand(): ReStart_SensorAdded. Calling 'CheckIfDirectSingleSensorLinkIsRunning()'.");

							// The check is only made while the flag is false. The mapping is
							// inverted: a successful check sets bDirectSingleSensorLinkRunning to
							// false, and a failed one sets it to true.
							if(!bDirectSingleSensorLinkRunning)
							{
								CheckIfDirectSingleSensorLinkIsRunning(ref demandAllSensorData_Input
																		, ref workerThreadReadProgress_SensorOne
																		, ref bCoordinatorConnected_ClassVar
																		, ref sender
																		, ref bCommandSuccessful);

								if(bCommandSuccessful)
								{
									bDirectSingleSensorLinkRunning = false;
								}
								else
								{
									bDirectSingleSensorLinkRunning = true;
								}
							}
							if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand(): ReStart_SensorAdded. bDirectSingleSensorLinkRunning = " + bDirectSingleSensorLinkRunning.ToString());

							if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand(): ReStart_SensorAdded. Calling 'AddNewSensorToChainOrReplaceExisting()'.");
							// Runs the add or replace. Like the delete routine, it reports the
							// link through bCoordinatorConnected_ClassVar, which selects one of
							// the three outcomes below.
							AddNewSensorToChainOrReplaceExisting(ref demandAllSensorData_Input
																, ref workerThreadReadProgress_SensorOne
																, ref bCoordinatorConnected_ClassVar
																, ref sender
																, ref bCommandSuccessful);
							if(bCommandSuccessful)
							{
								if(bDEBUG_WFC)
								{
									Console.WriteLine("`   `   `   `   `   `   `   `   `   `   `   `   `   `   `   `   `   `");
									Console.WriteLine("WaitForCommand(): AddNewSensorToChainOrReplaceExisting() successful.");
									Console.WriteLine("WaitForCommand(): Setting \'bAddingNewSensor_JustExecutedOK\' = true");
									Console.WriteLine("`   `   `   `   `   `   `   `   `   `   `   `   `   `   `   `   `   `");
								}

								bAddingNewSensor_JustExecutedOK = true;

								// The supervisor receives SensorSuccessfullyAdded before
								// DemandAllSensorData is entered, and bAddingNewSensor is cleared
								// just before the hand-off.
								demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.SensorSuccessfullyAdded);

								//
								// ************************************************************
								// ** Check the SensorToAdd by requesting demand all sensor data
								// ************************************************************
								//
								bAddingNewSensor = false;
								bSTOPmethod = true;        // WaitForCommand() argument
								if(bDEBUG_WFC) Console.WriteLine("===WaitForCommand() calls DemandAllSensorData(). bSTOPmethod = " + bSTOPmethod.ToString());
								DemandAllSensorData(ref demandAllSensorData_Input
																, ref workerThreadReadProgress_SensorOne
																, ref sender);
							}
							else if(bCoordinatorConnected_ClassVar)
							{
								if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand(): AddNewSensorToChainOrReplaceExisting() failed, but Coordinator connected. Going to sleep.");
								// The sensor did not answer, though the coordinator did. The
								// supervisor is given FailedToAdd_SensorIsDead, the add is
								// dropped, and the loop keeps polling.
								demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_SensorIsDead);

								// Abort
								bAddingNewSensor = false;
							}
							else
							{
								if(bDEBUG_WFC || bDEBUG_DASD_ExitConfirmed) Console.WriteLine("\nWaitForCommand(): AddNewSensorToChainOrReplaceExisting() failed. Coordinator disconnected. Calling DASD_ExitConfirmed()");
								// Coordinator gone: after the usual report, the branch waits for
								// an auto-reconnect request and then retries the whole add once.
								WorkerThreadException workerThreadExceptionArgs = new WorkerThreadException(iNumberOfBytesRead
																											, DummyReadArrayByte1
																												 , DummyReadArrayByte2
																												 , DummyReadArrayByte3
																												 , DummyReadArrayByte4
																												 , -1
																												 , false
																												 , false
																												 , false
																												 , true
																												 , false
																												 , false);

								demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadExceptionArgs);
								demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();

								// Same 500 ms wait as in the first-sensor add; it ends on
								// StartAutoReconnect or on a stop.
								while(workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution
										&& !workerThreadReadProgress_SensorOne.StartAutoReconnect
										&& !bSTOPmethod)
								{
									if(bDEBUG_WFC)
									{
										iDEBUG_Counter++;
										if(iDEBUG_Counter >= 300)
										{
											Console.WriteLine("\nWaitForCommand().ReStart_SensorAdded: Sleeping while waiting for Coordinator");
											iDEBUG_Counter = 0;
										}
									}
									Thread.Sleep(500);
								}

								// StartAutoReconnect is left set after this retry. When the branch
								// ends without a hand-off, the StartAutoReconnect branch acts on
								// it in the next pass.
								if(workerThreadReadProgress_SensorOne.StartAutoReconnect)
								{
									TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input
																	 , ref workerThreadReadProgress_SensorOne
																	 , ref sender
																	 , ref bCommandSuccessful);

									// Unlike the first attempt, the retry restarts the stream and
									// signals the supervisor only after a successful reopen, then
									// calls AddNewSensorToChainOrReplaceExisting again.
									if(bCommandSuccessful)
									{
										//
										// Set Sender into start auto-reconnect mode
										//
										StartStream(  false
															 , ref demandAllSensorData_Input
															 , ref workerThreadReadProgress_SensorOne
															 , ref sender
															 , ref bCommandSuccessful);

										demandAllSensorData_Input.serialPortSupervisor.Fire_KillCoordinatorWarningForm(sender);

										demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.AddingSensor);

										//Restart of adding procedure
										AddNewSensorToChainOrReplaceExisting(ref demandAllSensorData_Input
																			, ref workerThreadReadProgress_SensorOne
																			, ref bCoordinatorConnected_ClassVar
																			, ref sender
																			, ref bCommandSuccessful);
										// Same three outcomes as the first try, except that a lost
										// coordinator now ends the add with
										// FailedToAdd_NoCoordinator instead of waiting again.
										if(bCommandSuccessful)
										{
											if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand(): AddNewSensorToChainOrReplaceExisting() successful the 2nd time.");

											demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.SensorSuccessfullyAdded);

											//
											// ************************************************************
											// ** Check the SensorToAdd by requesting demand all sensor data
											// ************************************************************
											//
											bAddingNewSensor = false;
											bSTOPmethod = true;    // WaitForCommand() argument
											if(bDEBUG_WFC) Console.WriteLine("===WaitForCommand() calls DemandAllSensorData(). bSTOPmethod = " + bSTOPmethod.ToString());
											DemandAllSensorData(ref demandAllSensorData_Input
																			, ref workerThreadReadProgress_SensorOne
																			, ref sender);
										}
										else if(bCoordinatorConnected_ClassVar)
										{
											if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand(): AddNewSensorToChainOrReplaceExisting() failed the 2nd time, but Coordinator connected. Going to sleep.");
											demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_SensorIsDead);

											// Abort
											bAddingNewSensor = false;
										}
										else
										{
											if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand(): AddNewSensorToChainOrReplaceExisting() failed the 2nd time becuase Coordinator disconnected again. Going to sleep.");
											demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_NoCoordinator);

											// Abort
											bAddingNewSensor = false;
										}
									}
									else
									{
										if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand().ReStart_SensorAdded: Coordinator still NOT connected. Going to sleep.");
										// The reopen failed, so the add is dropped with
										// FailedToAdd_NoCoordinator.
										demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_NoCoordinator);

										// Abort
										bAddingNewSensor = false;
									}
								}
							}
						}

						//
						// Check if sensor chain is still running in Direct Single Sensor Link
						//
						else if(workerThreadReadProgress_SensorOne.MakeSureSensorChainIsRunning)
						{
							workerThreadReadProgress_SensorOne.MakeSureSensorChainIsRunning = false;

							// Clears the request and records it in the class field
							// bMakeSureSensorChainIsRunning.
							bMakeSureSensorChainIsRunning = true;

							// Prints the six slot types once the counter has reached 200. This
							// print does not reset the counter, so later passes print again while
							// it stays at 200 or above.
							if(bDEBUG_WFC && iDEBUG_Counter >= 200)
							{
								Console.WriteLine("\nWaitForCommand.MakeSureSensorChainIsRunning(): entered with");

								Console.WriteLine("WaitForCommand(): _Input.GetSensorOneIs = " + demandAllSensorData_Input.GetSensorOneIs.ToString());
								Console.WriteLine("WaitForCommand(): _Input.GetSensorTwoIs = " + demandAllSensorData_Input.GetSensorTwoIs.ToString());
								Console.WriteLine("WaitForCommand(): _Input.GetSensorThreeIs = " + demandAllSensorData_Input.GetSensorThreeIs.ToString());
								Console.WriteLine("WaitForCommand(): _Input.GetSensorFourIs = " + demandAllSensorData_Input.GetSensorFourIs.ToString());
								Console.WriteLine("WaitForCommand(): _Input.GetSensorFiveIs = " + demandAllSensorData_Input.GetSensorFiveIs.ToString());
								Console.WriteLine("WaitForCommand(): _Input.GetSensorSixIs = " + demandAllSensorData_Input.GetSensorSixIs.ToString());
							}

							// With RADIO_CHANNEL == 0, the same radio-error prompt as for a
							// single-sensor request runs. With any other channel, the request
							// becomes StartAutoReconnect for the next pass, and that branch
							// reopens the coordinator.
							if(RADIO_CHANNEL == 0)
							{
								TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input
																	, ref workerThreadReadProgress_SensorOne
																	, ref sender
																	, ref bCommandSuccessful);

								// 2015-09-09 For this case to be true we are off Radio Channel as
								//            a result of the OnClick event 'Switch Rad.Ch.' and here
								//            we know Coord is connected. We allow full control to
								//            the user here, e.g. prompt the user for correction.
								if(bCommandSuccessful)
								{
									if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.MakeSureSensorChainIsRunning(): Radio ERROR => prompting user to select RF channel");

									// Same sequence as the single-sensor path: reset the decision,
									// kill the warning form, fire the radio error, then wait for a
									// decision in 250 ms steps.
									workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo = enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT;

									demandAllSensorData_Input.serialPortSupervisor.Fire_KillCoordinatorWarningForm(sender);

									demandAllSensorData_Input.serialPortSupervisor.Fire_RadioError(sender);

									while(workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT
											&& workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
									{
										if(bDEBUG_WFC)
										{
											iDEBUG_Counter++;
											if(iDEBUG_Counter == 1 || iDEBUG_Counter >= 100)
											{
												Console.WriteLine("\nWaitForCommand.MakeSureSensorChainIsRunning.ERROR_RF: sleeps while waiting for user to select RF channel...");
												iDEBUG_Counter = 5;
											}
										}

										demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.MakeSure_VerifyingRadioForm_IsClosed);

										Thread.Sleep(250);
									}

									workerThreadReadProgress_SensorOne.ChangeRadioChannel = false;

									// As above, only Abort leads to ChangeRadioChannel. A
									// successful change hands over to DemandAllSensorData, here
									// without setting bSingleSensorDataRequestedByUser.
									if(workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.Abort)
									{
										ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue
																	, false
																	, ref demandAllSensorData_Input
																	, ref workerThreadReadProgress_SensorOne
																	, false
																	, false
																	, false
																	, false
																	, false
																	, false
																	, ref sender
																	, ref bCommandSuccessful);

										if(bCommandSuccessful)
										{
											demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelComplete(sender, true);
											if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.MakeSureSensorChainIsRunning.ERROR_RF: ChangeRadioChannel() successful. Calling DASD() again.");

											// Required / WaitForCommand() argument
											bSTOPmethod = true;

											DemandAllSensorData(ref demandAllSensorData_Input
																			   , ref workerThreadReadProgress_SensorOne
																			   , ref sender);
										}
										else
										{
											demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelComplete(sender, false);
											if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.MakeSureSensorChainIsRunning.ERROR_RF: ChangeRadioChannel() failed. Going back to sleep.");
										}
									}
									else
									{
										if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.MakeSureSensorChainIsRunning.ERROR_RF: User decided NOT to change RF channel. Going back to sleep.");
										workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo = enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT;
									}
								}
								else
								{
									// The debug line waits for a count of 200, but the supervisor
									// report below is made on every such pass, whatever the
									// counter.
									if(bDEBUG_WFC && iDEBUG_Counter >= 200)
									{
										Console.WriteLine("\nWaitForCommand.MakeSureSensorChainIsRunning(): Radio ERROR. Coordinator disconnected. Throwing CoordinatorNotRespondingException.");
										iDEBUG_Counter = 0;
									}

									WorkerThreadException workerThreadExceptionArgs = new WorkerThreadException(iNumberOfBytesRead
																												 , DummyReadArrayByte1
																													 , DummyReadArrayByte2
																													 , DummyReadArrayByte3
																													 , DummyReadArrayByte4
																													 , -1
																													 , false
																													 , false
																													 , false
																													 , true
																													 , false
																													 , false);
									demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadExceptionArgs);
									demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();
								}
							}
							else
							{
								// A non-zero channel becomes an auto-reconnect request. The
								// StartAutoReconnect branch handles it in the next pass, since it
								// is tested before this one.
								workerThreadReadProgress_SensorOne.StartAutoReconnect = true;
							}
						}

						//
						// Calls ChangeRadioChannel() often from the event Fire_RadioError()
						// in SerialPortSupervisor (prompting user to change)
						//
						else if(workerThreadReadProgress_SensorOne.ChangeRadioChannel)
						{
							// Clears the request, then reopens the coordinator before the channel
							// change. ChangeRadioChannel overwrites the reopen result, so the
							// branch below decides on the channel change alone.
							workerThreadReadProgress_SensorOne.ChangeRadioChannel = false;

							if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.ChangeRadioChannel entered");

							TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input
															, ref workerThreadReadProgress_SensorOne
															, ref sender
															, ref bCommandSuccessful);

							ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue
														, false
														, ref demandAllSensorData_Input
														, ref workerThreadReadProgress_SensorOne
														, false
														, false
														, false
														, false
														, false
														, false
														, ref sender
														, ref bCommandSuccessful);

							// On success the supervisor gets Fire_ChangeRFChannelComplete with
							// true and the thread goes to DemandAllSensorData. On failure it gets
							// false, and the loop keeps polling.
							if(bCommandSuccessful)
							{
								demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelComplete(sender, true);
								if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.ChangeRadioChannel: ChangeRadioChannel() successful. Calling DASD() again.");

								// Required / WaitForCommand() argument
								bSTOPmethod = true;

								DemandAllSensorData(ref demandAllSensorData_Input
																   , ref workerThreadReadProgress_SensorOne
																   , ref sender);
							}
							else
							{
								demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelComplete(sender, false);
								if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand.ChangeRadioChannel: ChangeRadioChannel() failed. Going back to sleep.");
							}
						}
						//
						// 2015-09-09
						// Calls ImportSensorChainFromCoordinator() which TryToOpenComPort() for it
						// Called from FormScan.scanner_OnEvent() and SerialPortSupervisor.0SS (ReconnectToDevices())
						// Called from SerialPortSupervisor.0(SS) IF StartAutoReconnectWhenConfirmedSensorConnection = true
						//
						else if(workerThreadReadProgress_SensorOne.ImportSensorChainFromCoordinator)
						{
							// Cleared first. ImportSensorTwoFromCoordinator is passed as the
							// import's first argument, and the debug lines print it.
							workerThreadReadProgress_SensorOne.ImportSensorChainFromCoordinator = false;

							if(bDEBUG_WFC || bDEBUG_ImpChainFromCoord)
							{
								if(workerThreadReadProgress_SensorOne.ImportSensorTwoFromCoordinator)
								{
									Console.WriteLine("\nWFC calls ImportSensorChainFromCoordinator() -sensor#2 included");
								}
								else
								{
									Console.WriteLine("\nWFC calls ImportSensorChainFromCoordinator() -sensor#2 NOT included");
								}
							}

							// The supervisor gets the result in both cases through
							// ResultOfImportingSensorChain. A failed import leaves the loop
							// polling with no retry flag set.
							ImportSensorChainFromCoordinator(workerThreadReadProgress_SensorOne.ImportSensorTwoFromCoordinator
															, ref demandAllSensorData_Input
															, ref workerThreadReadProgress_SensorOne
															, ref bCommandSuccessful);

							// 2015-09-15 Will perform different tasks dependent on the value of 'bCommandSuccessful'
							demandAllSensorData_Input.serialPortSupervisor.ResultOfImportingSensorChain(sender, bCommandSuccessful);

							if(bCommandSuccessful)
							{
								// Successful import: the loop stops, iBootupDetector is zeroed
								// (the StartAutoReconnect branch compares it with 2), and
								// DemandAllSensorData takes over.
								bSTOPmethod = true;    // WaitForCommand() argument

								if(bDEBUG_WFC || bDEBUG_ImpChainFromCoord) Console.WriteLine("===WaitForCommand(): ImportSensorChainFromCoordinator() successful.");
								if(bDEBUG_WFC || bDEBUG_ImpChainFromCoord) Console.WriteLine("===WaitForCommand() calls DemandAllSensorData(). bSTOPmethod = " + bSTOPmethod.ToString());

								// Mandatory in our efforts to thwart endless loop of ImportSensorChainFromCoordinator()
								iBootupDetector = 0;

								DemandAllSensorData(ref demandAllSensorData_Input
																, ref workerThreadReadProgress_SensorOne
																, ref sender);
							}
						}

						//
						// All case statements above (StartAutoReconnect to ImpFromCoord) are
						// called from SerialPortSupervisor.0SS (ReconnectToDevices())/FormScan.scanner_OnEvent()
						//
						// All case statements below are called from FormHardWareMaintenance -- each
						// case statement is however susceptible to catch(CoordinatorNotRespondingException ex)s
						// in their own respectiv for-loopswhere some bOOL is set to true which will cease execution.
						//
						// StartAutoReconnect is another story.
						//
						// All sensors and radio are assumed directly connected;
						// otherwise the operator is prompted with an error
						//
						else if(workerThreadReadProgress_SensorOne.SensorSoftwareChangeRequiredByUser)
						{
							// Clears the request and runs CONFIG_SW on this thread. bSTOPmethod is
							// not set, so the loop resumes polling when CONFIG_SW returns.
							workerThreadReadProgress_SensorOne.SensorSoftwareChangeRequiredByUser = false;

							if(bDEBUG_WFC) Console.WriteLine("````````````````````````````````````````````````````````");
							if(bDEBUG_WFC) Console.WriteLine("===WaitForCommand(): calls CONFIGURE_SW().");
							if(bDEBUG_WFC) Console.WriteLine("````````````````````````````````````````````````````````");

							CONFIG_SW(ref demandAllSensorData_Input
																 , ref workerThreadReadProgress_SensorOne
																 , ref sender);
						}

						//
						// 2015-09-15
						// Direct Single Link
						// Called from SerialPortSupervisor.0SS (EstablishComLink())
						// Called from SerialPortSupervisor.0(SS) IF StartAutoReconnectWhenConfirmedSensorConnection = true
						//
						else if(workerThreadReadProgress_SensorOne.CheckIfCoordinatorIsConnected)
						{
							// Cleared first. On a successful reopen, the SN_Coordinator array is
							// passed to the supervisor through Fire_CoordinatorNowConnected; on
							// failure nothing is reported beyond the debug line.
							workerThreadReadProgress_SensorOne.CheckIfCoordinatorIsConnected = false;

							if(bDEBUG_WFC)
							{
								Console.WriteLine("`   `   `   `   `   `   `   `   `   `   `   `   `");
								Console.WriteLine("\nWFC.CheckIfCoordinatorIsConnected(): entered to get SN_Coord");
								Console.WriteLine("\nWFC.CheckIfCoordinatorIsConnected(): calls TryToOpenPortAndSynchCoordinator()...");
							}

							TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input
															 , ref workerThreadReadProgress_SensorOne
															 , ref sender
															 , ref bCommandSuccessful);

							if(bCommandSuccessful)
							{
								if(bDEBUG_WFC)
								{
									Console.WriteLine("\nWFC.CheckIfCoordinatorIsConnected(): Coord is connected. OK.");
									// Prints each element of SN_Coordinator in hexadecimal; the
									// format item {0:X} is applied to the element passed as the
									// second argument.
									for(int i = 0; i < SN_Coordinator.GetLength(0); i++)
									{
										Console.WriteLine(" SN_Coordinator[" + i + "] = {0:X}", SN_Coordinator[i]);
									}

									Console.WriteLine("");
								}

								demandAllSensorData_Input.serialPortSupervisor.Fire_CoordinatorNowConnected(sender, SN_Coordinator);
							}
							else
							{
								if(bDEBUG_WFC) Console.WriteLine("\nWFC.CheckIfCoordinatorIsConnected(): Coord is NOT connected.");
							}
						}

						else
						{
							// Idle pass, when no request is set. Each pass resets the link state,
							// signals VerifyingRadio with MakeSure_VerifyingRadioForm_IsClosed,
							// reopens the coordinator and sleeps 500 ms. The coordinator is
							// therefore probed at most about twice a second.
							workerThreadReadProgress_SensorOne.IdentifyNonRespondingSensors = false;
							CurrentSensorMode = enumTypeOfSensorMode.EXIT_LOOP;

							bDirectSingleSensorLinkRunning = false;
							demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.MakeSure_VerifyingRadioForm_IsClosed);

							//**************************************
							//** Check if we've got a response from the Sensor
							//** Note that the request above is shared by both the RF and the sensor,
							//** hence we do not need to make a differentiation here.
							//** 

							TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input
																, ref workerThreadReadProgress_SensorOne
																, ref sender
																, ref bCommandSuccessful);

							// The idle message prints each time the counter reaches 800 and is
							// then reset: about every 800 idle passes, at least 400 s at 500 ms
							// each.
							if(bDEBUG_WFC && iDEBUG_Counter >= 800)
							{
								Console.WriteLine("\nWaitForCommand() sleeps. bSTOPmethod = " + bSTOPmethod.ToString());
								iDEBUG_Counter = 0;
							}
							// A request set during this sleep or during the reopen above is picked
							// up in the next pass.
							Thread.Sleep(500);
						}
					}
				}

				// The loop ended without a hand-off, which means ContinueWorkerThreadExecution
				// went false; only in that case does this method confirm the thread exit to the
				// supervisor.
				if(!bSTOPmethod)
				{
					if(bDEBUG_WFC) Console.WriteLine("\nWaitForCommand() calls serialPortSupervisor.WorkerThread_ExitConfirmed()");
					demandAllSensorData_Input.serialPortSupervisor.WorkerThread_ExitConfirmed();
				}

				// The port is closed only when execution was switched off; after a hand-off that
				// returns with execution still allowed, the port stays open.
				if(!workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution
					 && _serialPort.IsOpen)
				{
					CloseSerialPort();
				}
			}
			catch(System.Exception ex)
			{
				// Any exception ends the thread. It is printed only when debugging is enabled, and
				// on this path the port is closed and the exit is confirmed to the supervisor.
				ex.ToString();
				if (bDEBUG_WFC || bDEBUG_ExOnly)
				{
					Console.WriteLine("\nWaitForCommand(): Exception ");
					Console.WriteLine(ex.ToString());
				}

				// Unlike the exit path above, the port is closed here whether or not execution was
				// switched off.
				if(_serialPort != null && _serialPort.IsOpen)
				{
					CloseSerialPort();
				}
				// The exit is confirmed even if a hand-off had already set bSTOPmethod, because
				// the exception may come from inside DemandAllSensorData or another routine called
				// in the loop.
				demandAllSensorData_Input.serialPortSupervisor.WorkerThread_ExitConfirmed();
			}
		}



					#endregion
	}
}
