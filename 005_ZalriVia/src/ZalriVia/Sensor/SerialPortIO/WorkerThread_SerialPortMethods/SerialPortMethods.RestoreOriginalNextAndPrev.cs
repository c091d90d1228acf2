/*
 * Puts the NEXT and PREV link values of the coordinator and of sensors one to six back to their
 * original values, using flags that say which values are currently wrong. The flags arrive as
 * parameters and are first copied into class-level static fields, and every later test reads those
 * fields. The coordinator goes first: if its NEXT value is wrong it is rewritten to SN_Sensor1,
 * and if that fails the method stops at once, without touching any sensor. Each sensor is then
 * handled in turn through Change_Sensor_Value_Temporarily. A failed sensor write does not stop the
 * run; it only clears a local success flag, which is handed back through _bMethodSuccessful at the
 * very end.
 */
#region

using System;
using System.Windows.Forms;
using OpenNETCF.WindowsCE;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;

#endregion

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    //Methods from SerialPortIO with the MethodName of and "SerialPortMethods."
    internal static partial class SerialPortMethods
    {
        /// <summary>
        /// Results come back through ref parameters, not a return value. _bMethodSuccessful reports
        /// overall success, and bCoordinatorStillConnected reports whether the coordinator answered
        /// during the early-abort path. The caller passes one NEXT-wrong flag per unit from
        /// coordinator (0) to sensor six, but PREV-wrong flags only for sensors one to six, so the
        /// coordinator never has its PREV value restored here. demandAllSensorData_Input,
        /// workerThreadReadProgress_SensorOne and sender are passed straight on to the helper
        /// methods by reference.
        /// </summary>
        private static void Restore_Original_NEXT_and_PREV(ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input,
          ref object sender, ref bool bCoordinatorStillConnected, ref DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
          ref bool _bMethodSuccessful, bool bSensor0_NEXTvalue_Wrong_Incoming, bool bSensor1_NEXTvalue_Wrong_Incoming, bool bSensor2_NEXTvalue_Wrong_Incoming,
          bool bSensor3_NEXTvalue_Wrong_Incoming, bool bSensor4_NEXTvalue_Wrong_Incoming, bool bSensor5_NEXTvalue_Wrong_Incoming, bool bSensor6_NEXTvalue_Wrong_Incoming,
          bool bSensor1_PREVvalue_Wrong_Incoming, bool bSensor2_PREVvalue_Wrong_Incoming, bool bSensor3_PREVvalue_Wrong_Incoming, bool bSensor4_PREVvalue_Wrong_Incoming,
          bool bSensor5_PREVvalue_Wrong_Incoming, bool bSensor6_PREVvalue_Wrong_Incoming)
        {
            // Local accumulator for the sensor phase. It starts true, and any failed
            // Change_Sensor_Value_Temporarily call sets it false. It is never set back to true, so
            // one failure among many sensors is enough to report failure. It is copied to
            // _bMethodSuccessful only at the end, so _bMethodSuccessful is written twice only on
            // the coordinator abort paths, which assign it directly and return.
            bool bMethodSuccessful = true;
            // Assumed connected until shown otherwise. Only the branch where the coordinator both
            // fails the NEXT rewrite and fails to synchronize sets this to false. Every other
            // exit, including the coordinator-failed-but-synchronized abort, leaves it true.
            bCoordinatorStillConnected = true;

            // The incoming flags are stored in static fields of the partial class, and from here
            // on the method tests only those fields. Because the class is static, these values
            // stay behind after the method returns and are shared with anything else in the class
            // that reads them.
            bSensor0_NEXTvalue_Wrong = bSensor0_NEXTvalue_Wrong_Incoming;
            bSensor1_NEXTvalue_Wrong = bSensor1_NEXTvalue_Wrong_Incoming;
            bSensor2_NEXTvalue_Wrong = bSensor2_NEXTvalue_Wrong_Incoming;
            bSensor3_NEXTvalue_Wrong = bSensor3_NEXTvalue_Wrong_Incoming;

            bSensor4_NEXTvalue_Wrong = bSensor4_NEXTvalue_Wrong_Incoming;
            bSensor5_NEXTvalue_Wrong = bSensor5_NEXTvalue_Wrong_Incoming;
            bSensor6_NEXTvalue_Wrong = bSensor6_NEXTvalue_Wrong_Incoming;

            bSensor1_PREVvalue_Wrong = bSensor1_PREVvalue_Wrong_Incoming;
            bSensor2_PREVvalue_Wrong = bSensor2_PREVvalue_Wrong_Incoming;
            bSensor3_PREVvalue_Wrong = bSensor3_PREVvalue_Wrong_Incoming;
            bSensor4_PREVvalue_Wrong = bSensor4_PREVvalue_Wrong_Incoming;

            bSensor5_PREVvalue_Wrong = bSensor5_PREVvalue_Wrong_Incoming;
            bSensor6_PREVvalue_Wrong = bSensor6_PREVvalue_Wrong_Incoming;

            // Coordinator phase. It runs only when the coordinator's NEXT value is flagged wrong,
            // and it must succeed before any sensor is touched. Both failure branches below return
            // early, so no sensor block runs after a coordinator failure.
            if (bSensor0_NEXTvalue_Wrong == true)
            {
                // Rewrites the coordinator's NEXT value to SN_Sensor1, with false as the first
                // argument. The outcome comes back through the class-level bResetSuccessful field,
                // passed by reference, and is tested on the next line.
                SerialPortMethods.Write_NEXT_and_RESET(false, SerialPortMethods.enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                if (bResetSuccessful == true)
                {
                    if (bDEBUG_RestEEP == true) Console.WriteLine("\nRestoreEEPROM(): NEXT adr of Coordinator temporarily set to SN_Sensor1 again");
                }
                else
                {
                    // The rewrite failed, so SynchronizeCoordinator is used to tell two cases
                    // apart: a coordinator that is present but refused the change, and one that no
                    // longer responds.
                    if (bDEBUG_RestEEP == true) Console.WriteLine("\nRestore_Original_NEXT_and_PREV(): Failed to temporarily change NEXT adr of Coordinator. Checking if Coordinator connected and synch...");
                    // The synchronization result is kept in the class-level
                    // bCoordinatorSynchronized field as well as deciding the branch below.
                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                    if (bCoordinatorSynchronized == true)
                    {
                        // The coordinator responds but the NEXT rewrite still failed. The method
                        // reports failure and returns with bCoordinatorStillConnected left true,
                        // so the caller can tell this case apart from a disconnection.
                        if ((bDEBUG_RestEEP == true) || (bDEBUG_ExOnly == true)) Console.WriteLine("\nRestore_Original_NEXT_and_PREV(): Exception 681a. Failed to temporarily change NEXT adr of Coordinator however Coordinator synch. Aborting method.");
                        _bMethodSuccessful = false;
                        return;
                    }
                    else
                    {
                        // The coordinator neither accepted the rewrite nor synchronized. Both
                        // output flags are set false before returning, so the caller sees an
                        // overall failure and a lost coordinator.
                        if (bDEBUG_RestEEP == true) Console.WriteLine("\nRestore_Original_NEXT_and_PREV(): Failed to temporarily change NEXT adr of Coordinator which is disconnected. Aborting method.");
                        bCoordinatorStillConnected = false;
                        _bMethodSuccessful = false;
                        return;
                    }
                }
            }

            // Sensor one. Three independent if-blocks cover the cases NEXT only, PREV only, and
            // both. Their conditions cannot be true together, so at most one block runs. When
            // neither value is wrong, nothing is sent to this sensor. Unlike sensors two, three
            // and six, sensor one has no installation check before these blocks.
            if ((bSensor1_NEXTvalue_Wrong == true) && (bSensor1_PREVvalue_Wrong == false))
            {
                // Writes sensor one's NEXT value back, chosen by the NEXT_0x00 selector. Each call
                // passes enumRadioChannelNumber.NONE_EXIT as the channel argument, and only the
                // sensor number and the NEXT_0x00 or PREV_0x01 selector differ between the calls
                // in this method. The outcome lands in the shared class-level field
                // bCommandSuccessful.
                SerialPortMethods.Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.One, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.NEXT_0x00, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                if (bCommandSuccessful == false)
                {
                    // A failure is only recorded, not acted on. The method goes on to the
                    // remaining sensors, so one unreachable sensor does not stop the others from
                    // being restored.
                    bMethodSuccessful = false;
                }

                // The log line must follow its own call directly, because bCommandSuccessful is
                // shared and is overwritten by the next Change_Sensor_Value_Temporarily call.
                if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#1 changed temporarily back to original.");
                else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#1 temporarily back to original.");
            }

            // PREV-only case for sensor one: only the PREV_0x01 selector is sent, and the NEXT
            // value is left alone.
            if ((bSensor1_NEXTvalue_Wrong == false) && (bSensor1_PREVvalue_Wrong == true))
            {
                SerialPortMethods.Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.One, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.PREV_0x01, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                if (bCommandSuccessful == false)
                {
                    bMethodSuccessful = false;
                }

                if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): PREV sensor#1 changed temporarily back to original.");
                else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#1 temporarily back to original.");
            }

            // Both values are wrong, so two separate calls are made, NEXT first and then PREV. The
            // PREV call runs even if the NEXT call failed. The success flag stays false if either
            // call failed, because a later success never sets it back to true.
            if ((bSensor1_NEXTvalue_Wrong == true) && (bSensor1_PREVvalue_Wrong == true))
            {
                SerialPortMethods.Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.One, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.NEXT_0x00, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                if (bCommandSuccessful == false)
                {
                    bMethodSuccessful = false;
                }

                if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#1 changed temporarily back to original.");
                else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#1 temporarily back to original.");

                // The second call overwrites bCommandSuccessful, so the NEXT result must already
                // have been logged and folded into bMethodSuccessful above before this line runs.
                SerialPortMethods.Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.One, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.PREV_0x01, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                if (bCommandSuccessful == false)
                {
                    bMethodSuccessful = false;
                }

                if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): PREV sensor#1 changed temporarily back to original.");
                else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#1 temporarily back to original.");
            }

            // Sensor two is processed only when its type in demandAllSensorData_Input is not
            // NOT_INSTALLED_SO_EXIT. If sensor two is not installed, its wrong-flags are ignored
            // even when set, and no command is sent to it.
            if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // Same three-way case split as sensor one: NEXT only, PREV only, or both, with
                // nothing sent when neither value is wrong.
                if ((bSensor2_NEXTvalue_Wrong == true) && (bSensor2_PREVvalue_Wrong == false))
                {
                    Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Two, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.NEXT_0x00, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                    if (bCommandSuccessful == false)
                    {
                        bMethodSuccessful = false;
                    }

                    if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#2 changed temporarily back to original.");
                    else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#2 temporarily back to original.");
                }

                // PREV-only case for sensor two.
                if ((bSensor2_NEXTvalue_Wrong == false) && (bSensor2_PREVvalue_Wrong == true))
                {
                    Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Two, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.PREV_0x01, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                    if (bCommandSuccessful == false)
                    {
                        bMethodSuccessful = false;
                    }

                    if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): PREV sensor#2 changed temporarily back to original.");
                    else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#2 temporarily back to original.");
                }

                // Both values wrong on sensor two: NEXT is restored first, then PREV, and each
                // result is logged and recorded right after its own call.
                if ((bSensor2_NEXTvalue_Wrong == true) && (bSensor2_PREVvalue_Wrong == true))
                {
                    SerialPortMethods.Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Two, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.NEXT_0x00, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                    if (bCommandSuccessful == false)
                    {
                        bMethodSuccessful = false;
                    }

                    if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#2 changed temporarily back to original.");
                    else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#2 temporarily back to original.");

                    SerialPortMethods.Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Two, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.PREV_0x01, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                    if (bCommandSuccessful == false)
                    {
                        bMethodSuccessful = false;
                    }

                    if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): PREV sensor#2 changed temporarily back to original.");
                    else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#2 temporarily back to original.");
                }
            }

            // Sensor three is guarded by the same installation check, using GetSensorThreeIs. For
            // example, if sensor three is installed and only its NEXT flag is true, only the first
            // block below runs. If that call fails, bMethodSuccessful becomes false, sensors four
            // to six are still processed, and _bMethodSuccessful ends up false.
            if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                if ((bSensor3_NEXTvalue_Wrong == true) && (bSensor3_PREVvalue_Wrong == false))
                {
                    Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Three, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.NEXT_0x00, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                    if (bCommandSuccessful == false)
                    {
                        bMethodSuccessful = false;
                    }

                    if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#3 changed temporarily back to original.");
                    else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#3 temporarily back to original.");
                }

                // PREV-only case for sensor three.
                if ((bSensor3_NEXTvalue_Wrong == false) && (bSensor3_PREVvalue_Wrong == true))
                {
                    Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Three, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.PREV_0x01, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                    if (bCommandSuccessful == false)
                    {
                        bMethodSuccessful = false;
                    }

                    if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): PREV sensor#3 changed temporarily back to original.");
                    else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#3 temporarily back to original.");
                }

                // Both values wrong on sensor three: two calls, NEXT then PREV.
                if ((bSensor3_NEXTvalue_Wrong == true) && (bSensor3_PREVvalue_Wrong == true))
                {
                    SerialPortMethods.Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Three, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.NEXT_0x00, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                    if (bCommandSuccessful == false)
                    {
                        bMethodSuccessful = false;
                    }

                    if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#3 changed temporarily back to original.");
                    else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#3 temporarily back to original.");

                    SerialPortMethods.Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Three, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.PREV_0x01, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                    if (bCommandSuccessful == false)
                    {
                        bMethodSuccessful = false;
                    }

                    if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): PREV sensor#3 changed temporarily back to original.");
                    else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#3 temporarily back to original.");
                }
            }

            // Sensor four. As with sensor one, these blocks are not wrapped in an installation
            // check, so its flags alone decide whether commands are sent to it.
            if ((bSensor4_NEXTvalue_Wrong == true) && (bSensor4_PREVvalue_Wrong == false))
            {
                Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Four, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.NEXT_0x00, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                if (bCommandSuccessful == false)
                {
                    bMethodSuccessful = false;
                }

                if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#4 changed temporarily back to original.");
                else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#4 temporarily back to original.");
            }

            // PREV-only case for sensor four.
            if ((bSensor4_NEXTvalue_Wrong == false) && (bSensor4_PREVvalue_Wrong == true))
            {
                Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Four, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.PREV_0x01, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                if (bCommandSuccessful == false)
                {
                    bMethodSuccessful = false;
                }

                if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): PREV sensor#4 changed temporarily back to original.");
                else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#4 temporarily back to original.");
            }

            // Both values wrong on sensor four: NEXT is restored first, then PREV.
            if ((bSensor4_NEXTvalue_Wrong == true) && (bSensor4_PREVvalue_Wrong == true))
            {
                Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Four, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.NEXT_0x00, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                if (bCommandSuccessful == false)
                {
                    bMethodSuccessful = false;
                }

                if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#4 changed temporarily back to original.");
                else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#4 temporarily back to original.");

                SerialPortMethods.Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Four, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.PREV_0x01, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                if (bCommandSuccessful == false)
                {
                    bMethodSuccessful = false;
                }

                if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): PREV sensor#4 changed temporarily back to original.");
                else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#4 temporarily back to original.");
            }

            // Sensor five. Like sensor four, it is not wrapped in an installation check, and it
            // follows the same three-way split.
            if ((bSensor5_NEXTvalue_Wrong == true) && (bSensor5_PREVvalue_Wrong == false))
            {
                Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Five, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.NEXT_0x00, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                if (bCommandSuccessful == false)
                {
                    bMethodSuccessful = false;
                }

                if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#5 changed temporarily back to original.");
                else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#5 temporarily back to original.");
            }

            // PREV-only case for sensor five.
            if ((bSensor5_NEXTvalue_Wrong == false) && (bSensor5_PREVvalue_Wrong == true))
            {
                Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Five, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.PREV_0x01, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                if (bCommandSuccessful == false)
                {
                    bMethodSuccessful = false;
                }

                if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): PREV sensor#5 changed temporarily back to original.");
                else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#5 temporarily back to original.");
            }

            // Both values wrong on sensor five: two calls in the fixed order NEXT then PREV, each
            // followed by its own log line.
            if ((bSensor5_NEXTvalue_Wrong == true) && (bSensor5_PREVvalue_Wrong == true))
            {
                Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Five, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.NEXT_0x00, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                if (bCommandSuccessful == false)
                {
                    bMethodSuccessful = false;
                }

                if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#5 changed temporarily back to original.");
                else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#5 temporarily back to original.");

                SerialPortMethods.Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Five, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.PREV_0x01, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                if (bCommandSuccessful == false)
                {
                    bMethodSuccessful = false;
                }

                if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): PREV sensor#5 changed temporarily back to original.");
                else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#5 temporarily back to original.");
            }

            // Sensor six, the last unit, is guarded by GetSensorSixIs. Of the six sensors, only
            // two, three and six are skipped when marked NOT_INSTALLED_SO_EXIT.
            if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // NEXT-only case for sensor six.
                if ((bSensor6_NEXTvalue_Wrong == true) && (bSensor6_PREVvalue_Wrong == false))
                {
                    Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Six, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.NEXT_0x00, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                    if (bCommandSuccessful == false)
                    {
                        bMethodSuccessful = false;
                    }

                    if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#6 changed temporarily back to original.");
                    else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#6 temporarily back to original.");
                }

                // PREV-only case for sensor six.
                if ((bSensor6_NEXTvalue_Wrong == false) && (bSensor6_PREVvalue_Wrong == true))
                {
                    Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Six, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.PREV_0x01, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                    if (bCommandSuccessful == false)
                    {
                        bMethodSuccessful = false;
                    }

                    if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): PREV sensor#6 changed temporarily back to original.");
                    else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#6 temporarily back to original.");
                }

                // Both values wrong on sensor six: NEXT first, then PREV.
                if ((bSensor6_NEXTvalue_Wrong == true) && (bSensor6_PREVvalue_Wrong == true))
                {
                    Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Six, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.NEXT_0x00, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                    if (bCommandSuccessful == false)
                    {
                        bMethodSuccessful = false;
                    }

                    if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): NEXT sensor#6 changed temporarily back to original.");
                    else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change NEXT sensor#6 temporarily back to original.");

                    Change_Sensor_Value_Temporarily(SerialPortMethods.enumSensorNumber.Six, SerialPortMethods.enumSensorValueThatCanChangeTemporarily.PREV_0x01, enumRadioChannelNumber.NONE_EXIT, ref demandAllSensorData_Input, ref bCommandSuccessful);
                    if (bCommandSuccessful == false)
                    {
                        bMethodSuccessful = false;
                    }

                    if ((bCommandSuccessful == true) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): PREV sensor#6 changed temporarily back to original.");
                    else if ((bCommandSuccessful == false) && (bDEBUG_RestEEP == true)) Console.WriteLine("\nRestoreEEPROM(): Failed to change PREV sensor#6 temporarily back to original.");
                }
            }

            // Publishes the result of the sensor phase. This line is reached only when the
            // coordinator phase did not abort, either because the coordinator's NEXT flag was
            // false or because its rewrite succeeded. The value is true only if every restore call
            // made above reported success, and it is also true when no sensor flag was set at all.
            _bMethodSuccessful = bMethodSuccessful;
        }// End of Restore_Original_NEXT_and_PREV.
    }// End of Class SerialPortMethods.cs.
} //End of Namespace.
