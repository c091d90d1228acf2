/*
 * Confirms a sensor's serial number with the coordinator, relinks the coordinator and the sensor
 * to each other, and passes a sensor's radio channel to the main form for storage.
 * ContactKnownSensorDirectly takes sensor slot 1–6 from byte 7 of the serial number and stops if
 * that slot is marked not installed. It then has the coordinator compare the serial number, can
 * start streaming, and writes NEXT into the coordinator and PREV into the sensor, each followed by
 * a reset. Each step's outcome lands in the static bCommandSuccessful or bResetSuccessful flag,
 * which is tested right after the call that sets it. StoreSensor_RF_To_Disk turns enum values into
 * plain numbers and calls Store_RF_States twice. Both methods catch every exception and report
 * through a ref bool instead of a return value.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    internal static partial class SerialPortMethods
    {
        /// <summary>
        /// _bMethodSuccessful = false when the sensor could not be contacted
        /// </summary>
        private static void ContactKnownSensorDirectly(byte[] SN_SensorNumber, bool bCallStartStream,
            ref DemandAllSensorData_Input demandAllSensorData_Input,
            ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, 
            ref object sender, ref bool _bMethodSuccessful)
        {
            // Any exception, including a serial number array shorter than 8 bytes, ends in the
            // catch below and yields _bMethodSuccessful = false.
            try
            {
                // bContinue carries the outcome through every stage and is copied into
                // _bMethodSuccessful at the end; once a stage sets it false, the later stages are
                // skipped.
                bool bContinue = true;
                // These starting values survive only on the default branch, where bContinue is
                // false and neither value is used again.
                enumSensorNumber enumSensorNumber_FOO = enumSensorNumber.NONE_SO_EXIT;
                enumAddressOfLastSensorInChain enumAddressOfLastSensorInChain_FOO = enumAddressOfLastSensorInChain.EXIT_LOOP;

                // Debug only: the coordinator's RF value is read just so it can be printed in hex.
                // The same static bCommandSuccessful flag is passed by ref here, before the serial
                // number compare uses it.
                if (bDEBUG_ContactKnownSensor)
                {
                    byte RF_Coord = (byte)0;

                    Read_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, ref RF_Coord, ref bCommandSuccessful, ref demandAllSensorData_Input);

                    System.Console.WriteLine("\nContactKnownSensorDirectly() entered with RF_Coord = {0:X}", RF_Coord);
                }

                // Byte 7 of the serial number picks the slot. For example, a serial number whose
                // byte 7 is 3 sets the chain address to Three, sets the sensor to Three, and
                // checks GetSensorThreeIs.
                switch (SN_SensorNumber[7])
                {
                    // Cases 1 to 6 share one pattern: record the chain address and sensor enum for
                    // the slot, then refuse a slot that the input marks NOT_INSTALLED_SO_EXIT.
                    case 1:
                        {
                            enumAddressOfLastSensorInChain_FOO = enumAddressOfLastSensorInChain.One;
                            enumSensorNumber_FOO = enumSensorNumber.One;

                            // A slot that is not installed stops the method here, before any
                            // command reaches the coordinator.
                            if (demandAllSensorData_Input.GetSensorOneIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                bContinue = false;

                                if (bDEBUG_ContactKnownSensor)
                                {
                                    System.Console.WriteLine("\nContactKnownSensorDirectly(): Sensor not defined in 'demandAllSensorData_Input'. Returning 'false'");
                                }
                            }//demandAllSensorData_Input.GetSensorOneIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT

                            break;
                        }
                    case 2:
                        {
                            enumAddressOfLastSensorInChain_FOO = enumAddressOfLastSensorInChain.Two;
                            enumSensorNumber_FOO = enumSensorNumber.Two;

                            if (demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                bContinue = false;

                                if (bDEBUG_ContactKnownSensor)
                                {
                                    System.Console.WriteLine("\nContactKnownSensorDirectly(): Sensor not defined in 'demandAllSensorData_Input'. Returning 'false'");
                                }
                            }//(demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)

                            break;
                        }
                    case 3:
                        {
                            enumAddressOfLastSensorInChain_FOO = enumAddressOfLastSensorInChain.Three;
                            enumSensorNumber_FOO = enumSensorNumber.Three;

                            if (demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                bContinue = false;

                                if (bDEBUG_ContactKnownSensor)
                                {
                                    System.Console.WriteLine("\nContactKnownSensorDirectly(): Sensor not defined in 'demandAllSensorData_Input'. Returning 'false'");
                                }
                            }//(demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)

                            break;
                        }
                    case 4:
                        {
                            enumAddressOfLastSensorInChain_FOO = enumAddressOfLastSensorInChain.Four;
                            enumSensorNumber_FOO = enumSensorNumber.Four;

                            if (demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                bContinue = false;

                                if (bDEBUG_ContactKnownSensor)
                                {
                                    System.Console.WriteLine("\nContactKnownSensorDirectly(): Sensor not defined in 'demandAllSensorData_Input'. Returning 'false'");
                                }
                            }//(demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            break;

                        }//case 4

                    case 5:
                        {
                            enumAddressOfLastSensorInChain_FOO = enumAddressOfLastSensorInChain.Five;
                            enumSensorNumber_FOO = enumSensorNumber.Five;

                            if (demandAllSensorData_Input.GetSensorFiveIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                bContinue = false;

                                if (bDEBUG_ContactKnownSensor)
                                {
                                    System.Console.WriteLine("\nContactKnownSensorDirectly(): Sensor not defined in 'demandAllSensorData_Input'. Returning 'false'");
                                }
                            }//(demandAllSensorData_Input.GetSensorFiveIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)

                            break;
                        }
                    case 6:
                        {
                            enumAddressOfLastSensorInChain_FOO = enumAddressOfLastSensorInChain.Six;
                            enumSensorNumber_FOO = enumSensorNumber.Six;

                            if (demandAllSensorData_Input.GetSensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                bContinue = false;

                                if (bDEBUG_ContactKnownSensor)
                                {
                                    System.Console.WriteLine("\nContactKnownSensorDirectly(): Sensor not defined in 'demandAllSensorData_Input'. Returning 'false'");
                                }
                            }//(demandAllSensorData_Input.GetSensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            break;

                        }
                    // Any byte 7 outside 1–6, such as 0 or 7, fails. This message prints under
                    // bDEBUG_ExOnly even though nothing is thrown.
                    default:
                        {
                            bContinue = false;

                            if (bDEBUG_ExOnly)
                            {
                                System.Console.WriteLine("\nContactKnownSensorDirectly(): Exception. SN_SensorNumber unknown. Returning 'false'. ");
                            }

                            break;

                        }
                }//switch (SN_SensorNumber[7])

                // Serial traffic starts only once the slot is known and installed.
                if (bContinue == true)
                {
                    // Send SN_SensorNumber to COORDINATOR and compare it with the SN_SensorNumber retrieved from the COORDINATOR's EEPROM
                    Read_SN_ToBeUsedByTempCmd_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_SensorNumber, enumSensorNumber_FOO, ref bCommandSuccessful);

                    // bCommandSuccessful holds the result of the compare call just above. A
                    // mismatch ends in the else branch, which treats the sensor as unknown to the
                    // coordinator.
                    if (bCommandSuccessful == true)
                    {
                        // Streaming starts only when the caller asks for it. Before StartStream
                        // receives the input by ref, the input's last-sensor address is set to
                        // this slot.
                        if (bCallStartStream == true)
                        {
                            demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain_FOO;

                            StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                        }

                        // Coordinator first: NEXT is written to the coordinator with the sensor's
                        // serial number. The sensor's PREV write is tried only if this reset
                        // succeeds.
                        Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_SensorNumber, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

                        if (bResetSuccessful == true)
                        {
                            // The sensor receives SN_Coordinator as its PREV. This call reuses
                            // bResetSuccessful, so the test that follows reflects only this second
                            // reset.
                            Write_PREV_and_RESET(false, enumSensorNumber_FOO, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

                            if (bResetSuccessful == true)
                            {
                                if (bDEBUG_ContactKnownSensor)
                                {
                                    System.Console.WriteLine("\nContactKnownSensorDirectly(): Sensor successfully contacted. Returning 'true'");
                                }

                                // bContinue is already true on this path; it is set again so that
                                // every branch sets the outcome explicitly.
                                bContinue = true;
                            }
                            else
                            {
                                if (bDEBUG_ContactKnownSensor)
                                {
                                    System.Console.WriteLine("\nContactKnownSensorDirectly(): Sensor NOT responding. Returning 'false'.");
                                }

                                bContinue = false;
                            }
                        }// bResetSuccessful == true
                        else
                        {
                            // A failed coordinator relink is printed under either debug flag,
                            // whereas the sensor failure above prints only under
                            // bDEBUG_ContactKnownSensor.
                            if ((bDEBUG_ContactKnownSensor == true) || (bDEBUG_ExOnly == true))
                            {
                                System.Console.WriteLine("\nContactKnownSensorDirectly(): Exception. Failed to change NEXT Coordinator. Returning 'false'.");
                            }

                            bContinue = false;
                        }
                    }// bComandSuccessful == true
                    else
                    {
                        // Here the sensor counts as unknown, so no stream is started and no NEXT
                        // or PREV link is written.
                        if(bDEBUG_ContactKnownSensor == true)
                            System.Console.WriteLine("\nContactKnownSensorDirectly(): 'SN_SensorNumber' NOT stored in EEPROM of Coordinator => sensor unknown. Returning 'false'");

                        bContinue = false;
                    }
                }//bContinue == true

                // This is the only assignment of the outcome outside the catch, so every path
                // through the try reports through bContinue.
                _bMethodSuccessful = bContinue;
            }//try
            catch (Exception ex)
            {
                // The exception text is printed only when one of the debug flags is set; otherwise
                // the failure shows only as a false flag.
                string temp = ex.ToString(); // nothing useful to do here except to print it

                if ((bDEBUG_ContactKnownSensor == true) || (bDEBUG_ExOnly == true))
                {
                    System.Console.WriteLine("\nContactKnownSensorDirectly(): Exception. " + ex.ToString());
                }

                _bMethodSuccessful = false;
            }
        }// ContactKnownSensorDirectly()
        
        /// <summary>
        /// Stores Sensor_RF to Disc
        /// </summary>
        private static void StoreSensor_RF_To_Disk(enumSensorNumber SensorNumber, enumRadioChannelNumber Sensor_RF,
            ref DemandAllSensorData_Input demandAllSensorData_Input, ref bool bMethodSuccessful)
        {
            try
            {
                // The flag starts true, so only the two default branches and the catch can turn it
                // false.
                bMethodSuccessful = true; //initialise

                //Used in this function only
                int iDBChannel_ToBeStored = -1;
                // The -1 values never reach Store_RF_States, because each default branch returns
                // before the call.
                int iDBSensorNumber_ToBeStored = -1;

                // The sensor enum is mapped to 1–6. ZeroMeaningCoordinator, NONE_SO_EXIT or any
                // other value falls to default, and nothing is stored.
                switch (SensorNumber)
                {
                    case enumSensorNumber.One:
                        {
                            iDBSensorNumber_ToBeStored = 1;
                            break;
                        }
                    case enumSensorNumber.Two:
                        {
                            iDBSensorNumber_ToBeStored = 2;
                            break;
                        }
                    case enumSensorNumber.Three:
                        {
                            iDBSensorNumber_ToBeStored = 3;
                            break;
                        }
                    case enumSensorNumber.Four:
                        {
                            iDBSensorNumber_ToBeStored = 4;
                            break;
                        }
                    case enumSensorNumber.Five:
                        {
                            iDBSensorNumber_ToBeStored = 5;
                            break;
                        }
                    case enumSensorNumber.Six:
                        {
                            iDBSensorNumber_ToBeStored = 6;
                            break;
                        }
                    default:
                        {
                            bMethodSuccessful = false;
                            return;
                        }
                }//switch (SensorNumber)

                // The numbering runs opposite to the hex in the enum names: CH16_0x0B maps to 16
                // and CH1_0x1A maps to 1. For example, CH13_0x0E maps to 13.
                switch (Sensor_RF)
                {
                    case enumRadioChannelNumber.CH16_0x0B:
                        {
                            iDBChannel_ToBeStored = 16;
                            break;
                        }
                    case enumRadioChannelNumber.CH15_0x0C:
                        {
                            iDBChannel_ToBeStored = 15;
                            break;
                        }
                    case enumRadioChannelNumber.CH14_0x0D:
                        {
                            iDBChannel_ToBeStored = 14;
                            break;
                        }
                    case enumRadioChannelNumber.CH13_0x0E:
                        {
                            iDBChannel_ToBeStored = 13;
                            break;
                        }
                    case enumRadioChannelNumber.CH12_0x0F:
                        {
                            iDBChannel_ToBeStored = 12;
                            break;
                        }
                    case enumRadioChannelNumber.CH11_0x10:
                        {
                            iDBChannel_ToBeStored = 11;
                            break;
                        }
                    case enumRadioChannelNumber.CH10_0x11:
                        {
                            iDBChannel_ToBeStored = 10;
                            break;
                        }
                    case enumRadioChannelNumber.CH9_0x12:
                        {
                            iDBChannel_ToBeStored = 9;
                            break;
                        }
                    case enumRadioChannelNumber.CH8_0x13:
                        {
                            iDBChannel_ToBeStored = 8;
                            break;
                        }
                    case enumRadioChannelNumber.CH7_0x14:
                        {
                            iDBChannel_ToBeStored = 7;
                            break;
                        }
                    case enumRadioChannelNumber.CH6_0x15:
                        {
                            iDBChannel_ToBeStored = 6;
                            break;
                        }
                    case enumRadioChannelNumber.CH5_0x16:
                        {
                            iDBChannel_ToBeStored = 5;
                            break;
                        }
                    case enumRadioChannelNumber.CH4_0x17:
                        {
                            iDBChannel_ToBeStored = 4;
                            break;
                        }
                    case enumRadioChannelNumber.CH3_0x18:
                        {
                            iDBChannel_ToBeStored = 3;
                            break;
                        }
                    case enumRadioChannelNumber.CH2_0x19:
                        {
                            iDBChannel_ToBeStored = 2;
                            break;
                        }
                    case enumRadioChannelNumber.CH1_0x1A:
                        {
                            iDBChannel_ToBeStored = 1;
                            break;
                        }
                    // Any enum value without a case here, including one cast from an out-of-range
                    // integer, fails without a call to Store_RF_States.
                    default:
                        {
                            bMethodSuccessful = false;
                            return;
                        }
                }//switch (Sensor_RF)

                // Two calls are made with the flag pair swapped. In each call, the channel goes
                // next to the true flag and -1 goes next to the false flag. For sensor 2 on
                // CH13_0x0E, the calls are (2, false, -1, true, 13) and then (2, true, 13, false,
                // -1).
                demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(iDBSensorNumber_ToBeStored, false, -1, true, iDBChannel_ToBeStored);
                // If this second call throws after the first one has completed, the catch reports
                // failure, even though the first call's effect has already taken place.
                demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(iDBSensorNumber_ToBeStored, true, iDBChannel_ToBeStored, false, -1);
            }//try
            catch (Exception ex)
            {
                // Unlike ContactKnownSensorDirectly, this method prints nothing on an exception;
                // the caller sees only bMethodSuccessful = false.
                string temp = ex.ToString();

                bMethodSuccessful = false;
            }
        }//StoreSensor_RF_To_Disk()       
    }// SerialPortMethods
}// namespace
