/*
 * Contacts a sensor whose serial number is already known. The last byte of that serial number
 * picks a sensor slot from one to six. The method checks that the slot is installed and that the
 * coordinator holds a matching serial number. It can then start streaming, and finally sends
 * NEXT/RESET to the coordinator and PREV/RESET to the sensor. A second method turns a sensor
 * number and a radio channel enum into plain integers and records them through Store_RF_States.
 * Both methods report their outcome through a ref bool instead of a return value. They share
 * static flags of the partial class, such as bCommandSuccessful, bResetSuccessful and the debug
 * switches.
 */
using System;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        /// <summary>
        /// The result is written to _bMethodSuccessful on every path, either from the local flag at
        /// the end or as false in the catch block. Callers read it after the call returns. The ref
        /// parameters are passed on unchanged to the serial-port helpers, so anything those helpers
        /// change in them reaches the caller.
        /// </summary>
        private static void ContactKnownSensorDirectly(byte[] SN_SensorNumber,
                                                        bool bCallStartStream,
                                                        ref DemandAllSensorData_Input demandAllSensorData_Input,
                                                        ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
                                                        ref Object sender,
                                                        ref bool _bMethodSuccessful)
        {
            try
            {
                // Failures are collected in this local flag and copied to _bMethodSuccessful only
                // once, at the end. An exception thrown before that copy leaves the assignment to
                // the catch block, which reports false.
                bool bMethodSuccessful = true;

                // These defaults stay in place only when byte 7 is outside 1 to 6, and in that
                // case no hardware call is made.
                enumSensorNumber SensorNumber = enumSensorNumber.NONE_SO_EXIT;
                enumAddressOfLastSensorInChain enumAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.EXIT_LOOP;

                // The debug branch reads the coordinator's radio channel into a local variable
                // only to print it. The value plays no part in the contact logic.
                if (bDEBUG_ContactKnownSensor)
                {
                    byte RF_Coord = 0x00;
                    Read_Original_RF(enumSensorNumber.ZeroMeaningCoordinator,
                                        ref RF_Coord,
                                        ref bCommandSuccessful,
                                        ref demandAllSensorData_Input);
                    Console.WriteLine("\nContactKnownSensorDirectly() entered with RF_Coord = {0:X}", RF_Coord);
                }

                // Index 7 of the serial number picks the slot. For example, a serial number ending
                // in 0x03 gives sensor Three and last-chain address Three. An array shorter than
                // eight bytes throws IndexOutOfRangeException, which the catch block turns into
                // false.
                if (SN_SensorNumber[7] == 0x01)
                {
                    enumAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.One;

                    SensorNumber = enumSensorNumber.One;
                    // A slot marked NOT_INSTALLED_SO_EXIT fails the method before any command is
                    // sent. SensorNumber is still set but is not used afterwards.
                    if (demandAllSensorData_Input.GetSensorOneIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        bMethodSuccessful = false;
                        if (bDEBUG_ContactKnownSensor)
                        {
                            Console.WriteLine("\nContactKnownSensorDirectly(): Sensor not defined in 'demandAllSensorData_Input'. Returning 'false'");
                        }
                    }
                }
                else if (SN_SensorNumber[7] == 0x02)
                {
                    enumAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Two;

                    SensorNumber = enumSensorNumber.Two;
                    if (demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        bMethodSuccessful = false;
                        if (bDEBUG_ContactKnownSensor)
                        {
                            Console.WriteLine("\nContactKnownSensorDirectly(): Sensor not defined in 'demandAllSensorData_Input'. Returning 'false'");
                        }
                    }
                }
                else if (SN_SensorNumber[7] == 0x03)
                {
                    enumAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Three;

                    SensorNumber = enumSensorNumber.Three;
                    if (demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        bMethodSuccessful = false;
                        if (bDEBUG_ContactKnownSensor)
                        {
                            Console.WriteLine("\nContactKnownSensorDirectly(): Sensor not defined in 'demandAllSensorData_Input'. Returning 'false'");
                        }
                    }
                }
                else if (SN_SensorNumber[7] == 0x04)
                {
                    enumAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Four;


                    SensorNumber = enumSensorNumber.Four;
                    if (demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        bMethodSuccessful = false;
                        if (bDEBUG_ContactKnownSensor)
                        {
                            Console.WriteLine("\nContactKnownSensorDirectly(): Sensor not defined in 'demandAllSensorData_Input'. Returning 'false'");
                        }
                    }
                }
                else if (SN_SensorNumber[7] == 0x05)
                {
                    enumAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;

                    SensorNumber = enumSensorNumber.Five;
                    if (demandAllSensorData_Input.GetSensorFiveIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        bMethodSuccessful = false;
                        if (bDEBUG_ContactKnownSensor)
                        {
                            Console.WriteLine("\nContactKnownSensorDirectly(): Sensor not defined in 'demandAllSensorData_Input'. Returning 'false'");
                        }
                    }
                }
                else if (SN_SensorNumber[7] == 0x06)
                {
                    enumAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;

                    SensorNumber = enumSensorNumber.Six;
                    if (demandAllSensorData_Input.GetSensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        bMethodSuccessful = false;
                        if (bDEBUG_ContactKnownSensor)
                        {
                            Console.WriteLine("\nContactKnownSensorDirectly(): Sensor not defined in 'demandAllSensorData_Input'. Returning 'false'");
                        }
                    }
                }
                else
                {
                    bMethodSuccessful = false;
                    if (bDEBUG_ExOnly)
                    {
                        Console.WriteLine("\nContactKnownSensorDirectly(): Exception. SN_SensorNumber unknown. Returning 'false'. ");
                    }
                }


                // Every serial-port step below is skipped once slot selection has failed. The
                // method then reports false without touching the hardware.
                if (bMethodSuccessful)
                {
                    // The sensor's serial number is compared against what the coordinator holds,
                    // with the coordinator as the addressed device. The outcome arrives in the
                    // shared bCommandSuccessful, which the next test reads.
                    Read_SN_ToBeUsedByTempCmd_AndCompare(false,
                                                            ref demandAllSensorData_Input,
                                                            enumSensorNumber.ZeroMeaningCoordinator,
                                                            SN_SensorNumber,
                                                            SensorNumber,
                                                            ref bCommandSuccessful);

                    if (bCommandSuccessful)
                    {
                        // The last-chain address is stored in the input object before StartStream
                        // is called, so the call sees the slot chosen above. The NEXT/RESET step
                        // after this block runs whether or not streaming was requested.
                        if (bCallStartStream)
                        {
                            demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain;

                            StartStream(false,
                            ref demandAllSensorData_Input,
                            ref workerThreadReadProgress_SensorOne,
                            ref sender,
                            ref bCommandSuccessful);
                        }

                        // NEXT/RESET is addressed to the coordinator and carries the sensor's
                        // serial number. Its outcome lands in the shared bResetSuccessful, which
                        // gates the PREV step.
                        Write_NEXT_and_RESET(false,
                                                enumSensorNumber.ZeroMeaningCoordinator,
                                                SN_SensorNumber,
                                                ref bResetSuccessful,
                                                ref demandAllSensorData_Input,
                                                ref workerThreadReadProgress_SensorOne,
                                                ref sender);

                        if (bResetSuccessful)
                        {
                            // PREV/RESET goes the opposite way: it is addressed to the sensor slot
                            // and carries the coordinator's serial number, SN_Coordinator. It runs
                            // only if the coordinator step succeeded.
                            Write_PREV_and_RESET(false,
                                                    SensorNumber,
                                                    SN_Coordinator,
                                                    ref bResetSuccessful,
                                                    ref demandAllSensorData_Input,
                                                    ref workerThreadReadProgress_SensorOne,
                                                    ref sender);
                            if (bResetSuccessful)
                            {
                                if (bDEBUG_ContactKnownSensor)
                                {
                                    Console.WriteLine("\nContactKnownSensorDirectly(): Sensor successfully contacted. Returning 'true'");
                                }
                                // True is reported only when the serial-number compare and both
                                // reset steps have all succeeded.
                                bMethodSuccessful = true;
                            }
                            else
                            {
                                if (bDEBUG_ContactKnownSensor)
                                {
                                    Console.WriteLine("\nContactKnownSensorDirectly(): Sensor NOT responding. Returning 'false'.");
                                }
                                bMethodSuccessful = false;
                            }
                        }
                        else
                        {
                            if (bDEBUG_ContactKnownSensor || bDEBUG_ExOnly)
                            {
                                Console.WriteLine("\nContactKnownSensorDirectly(): Exception. Failed to change NEXT Coordinator. Returning 'false'.");
                            }
                            bMethodSuccessful = false;
                        }
                    }
                    else
                    {
                        if (bDEBUG_ContactKnownSensor)
                        {
                            Console.WriteLine("\nContactKnownSensorDirectly(): 'SN_SensorNumber' NOT stored in EEPROM of Coordinator => sensor unknown. Returning 'false'");
                        }
                        bMethodSuccessful = false;
                    }
                }

                // This is the single success-path write of the out flag. Every branch above has
                // settled the local value by this point.
                _bMethodSuccessful = bMethodSuccessful;
            }
            catch (Exception e1)
            {
                e1.ToString();
                if (bDEBUG_ContactKnownSensor || bDEBUG_ExOnly)
                {
                    Console.WriteLine("\nContactKnownSensorDirectly(): Exception. " + e1.ToString());
                }
                // Exceptions are swallowed and not rethrown. The caller sees only false, and the
                // detail is printed only when a debug switch is on.
                _bMethodSuccessful = false;

            }
        }

        /// <summary>
        /// Converts the enums to integers, 1 to 6 for the sensor and 1 to 16 for the channel, and
        /// passes them to Store_RF_States. Any unmatched enum value makes it report false and
        /// return before anything is stored.
        /// </summary>
        private static void StoreSensor_RF_To_Disk(enumSensorNumber SensorNumber,
                                                    enumRadioChannelNumber Sensor_RF,
                                                    ref DemandAllSensorData_Input demandAllSensorData_Input,
                                                    ref bool bMethodSuccessful)
        {
            try
            {
                // The flag is set to true up front and changed to false only by an invalid enum
                // value or an exception.
                bMethodSuccessful = true;

                int ivalue_Sensor_RF = -1;
                int iSensorToChange = -1;

                // Only One to Six map to an index. Other members, such as NONE_SO_EXIT or
                // ZeroMeaningCoordinator, fall to the default and leave nothing stored.
                switch (SensorNumber)
                {
                    case enumSensorNumber.One:
                        iSensorToChange = 1;
                        break;
                    case enumSensorNumber.Two:
                        iSensorToChange = 2;
                        break;
                    case enumSensorNumber.Three:
                        iSensorToChange = 3;
                        break;
                    case enumSensorNumber.Four:
                        iSensorToChange = 4;
                        break;
                    case enumSensorNumber.Five:
                        iSensorToChange = 5;
                        break;
                    case enumSensorNumber.Six:
                        iSensorToChange = 6;
                        break;
                    default: //Invalid SensorNumber supplied
                        bMethodSuccessful = false;
                        return;
                }

                // The integer comes from the CH number in the member name, not from its hex
                // suffix. For example, CH13_0x0E gives 13 and CH1_0x1A gives 1, so the two run in
                // opposite directions.
                switch (Sensor_RF)
                {
                    case enumRadioChannelNumber.CH16_0x0B:
                        ivalue_Sensor_RF = 16;
                        break;
                    case enumRadioChannelNumber.CH15_0x0C:
                        ivalue_Sensor_RF = 15;
                        break;
                    case enumRadioChannelNumber.CH14_0x0D:
                        ivalue_Sensor_RF = 14;
                        break;
                    case enumRadioChannelNumber.CH13_0x0E:
                        ivalue_Sensor_RF = 13;
                        break;
                    case enumRadioChannelNumber.CH12_0x0F:
                        ivalue_Sensor_RF = 12;
                        break;
                    case enumRadioChannelNumber.CH11_0x10:
                        ivalue_Sensor_RF = 11;
                        break;
                    case enumRadioChannelNumber.CH10_0x11:
                        ivalue_Sensor_RF = 10;
                        break;
                    case enumRadioChannelNumber.CH9_0x12:
                        ivalue_Sensor_RF = 9;
                        break;
                    case enumRadioChannelNumber.CH8_0x13:
                        ivalue_Sensor_RF = 8;
                        break;
                    case enumRadioChannelNumber.CH7_0x14:
                        ivalue_Sensor_RF = 7;
                        break;
                    case enumRadioChannelNumber.CH6_0x15:
                        ivalue_Sensor_RF = 6;
                        break;
                    case enumRadioChannelNumber.CH5_0x16:
                        ivalue_Sensor_RF = 5;
                        break;
                    case enumRadioChannelNumber.CH4_0x17:
                        ivalue_Sensor_RF = 4;
                        break;
                    case enumRadioChannelNumber.CH3_0x18:
                        ivalue_Sensor_RF = 3;
                        break;
                    case enumRadioChannelNumber.CH2_0x19:
                        ivalue_Sensor_RF = 2;
                        break;
                    case enumRadioChannelNumber.CH1_0x1A:
                        ivalue_Sensor_RF = 1;
                        break;

                    // Any channel outside the sixteen listed members ends the method here with
                    // false, after the sensor index was already worked out but before anything is
                    // stored.
                    default: //Invalid Sensor_RF supplied
                        bMethodSuccessful = false;
                        return;
                }

                // The same sensor index and channel value go through two calls. The first passes
                // the channel in the last argument with true before it and -1 in the third slot.
                // The second swaps them, putting the channel in the third slot after true and -1
                // last.
                demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(iSensorToChange,
                                                                        false,
                                                                        -1,
                                                                        true,
                                                                        ivalue_Sensor_RF);

                // This second call runs only after the first returns without an exception. A throw
                // here therefore leaves the first store in place while the method still reports
                // false.
                demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(iSensorToChange,
                                                                        true,
                                                                        ivalue_Sensor_RF,
                                                                        false,
                                                                        -1);

            }
            catch (Exception e1)
            {
                e1.ToString();
                // Any exception from either Store_RF_States call is swallowed and reported only as
                // false. No message is printed, unlike in the contact method.
                bMethodSuccessful = false;
            }
        }
    }
}
