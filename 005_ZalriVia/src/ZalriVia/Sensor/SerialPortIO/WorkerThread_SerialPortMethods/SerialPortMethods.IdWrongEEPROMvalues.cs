/*
 * Checks, sensor by sensor along a chain of up to six sensors, whether the PREV and NEXT addresses
 * held in each sensor's EEPROM match fixed eight-byte serial numbers, and reports each mismatch
 * through ref flags. The single method IdWrongEEPROMvalues first decides which flags start out
 * wrong. It either marks every installed sensor as wrong or keeps the flags the caller passes in.
 * It then walks sensors one to six in order, and each sensor is checked only when every earlier
 * sensor has no pending check and no wrong flag. For each sensor it confirms the EEPROM is loaded
 * with CheckIfEEPROM_Loaded, then calls Read_PREV_AndCompare and Read_NEXT_AndCompare against the
 * arrays declared here, clearing a flag when the shared static bCommandSuccessful comes back true;
 * at the end bAll_NEXT_PREV_Correct is set only when all twelve PREV and NEXT flags are clear.
 */
using System;
using System.Runtime.InteropServices;
namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
	internal static partial class SerialPortMethods
	{
        //
        //
        #region IdWrongEEPROMvalues

        static bool bDEBUG_RestEEP = false ;
        //
        static bool bAddingNewSensor = false ;
        //
        static bool bCommandSuccessful = false ;
        //
        static bool bCoordinatorSynchronized = false ;
        //
        static bool bSensor0_NEXTvalue_Wrong = false ;
        /// <summary>
        /// These static NEXT and PREV flags have the same names as the ref parameters of
        /// IdWrongEEPROMvalues, so inside that method the names resolve to the parameters, and
        /// these fields are neither read nor written there.
        /// </summary>
        static bool bSensor1_NEXTvalue_Wrong = false ;
        static bool bSensor2_NEXTvalue_Wrong = false ;
        static bool bSensor3_NEXTvalue_Wrong = false ;
        static bool bSensor4_NEXTvalue_Wrong = false ;
        static bool bSensor5_NEXTvalue_Wrong = false ;
        static bool bSensor6_NEXTvalue_Wrong = false ;
        //
        static bool bSensor1_PREVvalue_Wrong = false ;
        /// <summary>
        /// There is no PREV flag for sensor 0; the method's parameter bSensor0_NEXTvalue_Wrong is
        /// derived at the end from the result of sensor 1's PREV check instead.
        /// </summary>
        static bool bSensor2_PREVvalue_Wrong = false ;
        static bool bSensor3_PREVvalue_Wrong = false ;
        static bool bSensor4_PREVvalue_Wrong = false ;
        static bool bSensor5_PREVvalue_Wrong = false ;
        static bool bSensor6_PREVvalue_Wrong = false ;
        //
        //
        static byte[]  SN_Original_NEXT_sensor1 = { 00, 00, 00, 0x89, 0xFF, 0x8B, 0x4A, 0x05 } ;
        /// <summary>
        /// Expected value for sensor 2's NEXT comparison; its bytes are the same as those of
        /// SN_Sensor5.
        /// </summary>
        static byte[]  SN_Original_NEXT_sensor2 = { 00, 00, 00, 0x88, 0xFF, 0x87, 0xE8, 0xE4 } ;
        /// <summary>
        /// Expected value for sensor 4's PREV comparison; its bytes are the same as those of
        /// SN_Sensor4.
        /// </summary>
        static byte[]  SN_Original_PREV_sensor4 = { 00, 00, 00, 0x88, 0xFF, 0xF3, 0xB4, 0xE4 } ;
        /// <summary>
        /// Expected value for sensor 3's PREV comparison; unlike the other three arrays in this
        /// group, its bytes match none of the SN_ arrays below.
        /// </summary>
        static byte[]  SN_Original_PREV_sensor3 = { 00, 00, 00, 0x6D, 0xFF, 0xE3, 0xD7, 0x6E } ;
        //
        static byte[]
            SN_Coordinator = { 00, 00, 00, 0x8A, 0xFF, 0xA1, 0x80, 0x54 },
            SN_Sensor1 = { 00, 00, 00, 0x89, 0xFF, 0x8B, 0x4A, 0x05 },
            SN_Sensor4 = { 00, 00, 00, 0x88, 0xFF, 0xF3, 0xB4, 0xE4 },
            SN_Sensor5 = { 00, 00, 00, 0x88, 0xFF, 0x87, 0xE8, 0xE4 },
            SN_Sensor6 = { 00, 00, 00, 0x8B, 0xFF, 0x5D, 0x81, 0xE4 } ;
        //
        
        #endregion IdWrongEEPROMvalues

        private static void IdWrongEEPROMvalues ( ref bool bAll_NEXT_PREV_Correct, ref bool bCoordinatorStillConnected, ref WorkerThread_SerialPortMethodsIO.DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThread_SerialPortMethodsIO.DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne, bool bAssumeEveryAdrWrong, ref object sender, ref bool bSensor0_NEXTvalue_Wrong, ref bool bSensor1_NEXTvalue_Wrong, ref bool bSensor2_NEXTvalue_Wrong, ref bool bSensor3_NEXTvalue_Wrong, ref bool bSensor4_NEXTvalue_Wrong, ref bool bSensor5_NEXTvalue_Wrong, ref bool bSensor6_NEXTvalue_Wrong, ref bool bSensor1_PREVvalue_Wrong, ref bool bSensor2_PREVvalue_Wrong, ref bool bSensor3_PREVvalue_Wrong, ref bool bSensor4_PREVvalue_Wrong, ref bool bSensor5_PREVvalue_Wrong, ref bool bSensor6_PREVvalue_Wrong )
        {
            //
            //
            #region VARIABLES
            //
            try
            {
            
            
            // Both results are set first, so an exception thrown by any later check returns
            // through the catch with bAll_NEXT_PREV_Correct still false. The connection flag
            // starts true, and the SynchronizeCoordinator step near the end runs only when it is
            // false.
            bCoordinatorStillConnected = true ;
            //
            bAll_NEXT_PREV_Correct = false ;
            //
            //  Sensors still waiting for their check in this run
            bool
                bSensor1_CheckPending = false,
                bSensor2_CheckPending = false,
                bSensor3_CheckPending = false,
                bSensor4_CheckPending = false,
                bSensor5_CheckPending = false ;
            //
            //  Internal 'Confirmations' of sensors (NEXT adr already verified OK)
            bool
                bEEPROM_Loaded_Confirmed_Sensor1 = false,
                bEEPROM_Loaded_Confirmed_Sensor2 = false,
                bEEPROM_Loaded_Confirmed_Sensor3 = false,
                bEEPROM_Loaded_Confirmed_Sensor4 = false,
                bEEPROM_Loaded_Confirmed_Sensor5 = false,
                bEEPROM_Loaded_Confirmed_Sensor6 = false ;
            // 
            //
            bSensor0_NEXTvalue_Wrong = false ;
            //
            if ( bDEBUG_RestEEP )
            {
                // Debug trace only. Every Console call in this method is gated on bDEBUG_RestEEP,
                // which is declared false.
                System.Console.WriteLine ( "'___'___'___'___'___'___'___'___'___'___'___'___'___'___'___'___'" ) ;
                // bAddingNewSensor is only printed here; no check in this method reads it.
                System.Console.WriteLine ( "\nIdWrongEEPROMvalues() entered. 'bAddingNewSensor' = " + bAddingNewSensor ) ;
            }
            //
            //
            #endregion VARIABLES
            //
            //
            //
            //
            #region BRANCH ASSUMING EVERY ADR WRONG
            //
            if ( bAssumeEveryAdrWrong )
            {
                //
                bSensor1_NEXTvalue_Wrong = true ;
                // Sensor 1 is treated as present without looking at its installed type, so its two
                // flags and its pending check are always set in this branch.
                bSensor1_PREVvalue_Wrong = true ;
                // A pending check stays true until CheckIfEEPROM_Loaded succeeds for that sensor.
                // While it is true, every later sensor's gate fails.
                bSensor1_CheckPending = true ;
                //
                if ( demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT )
                {
                    // An installed sensor 2 starts with both flags wrong and a pending check, so
                    // sensors 3 to 6 wait until sensor 2 passes in this same run.
                    bSensor2_NEXTvalue_Wrong = true ;
                    bSensor2_PREVvalue_Wrong = true ;
                    bSensor2_CheckPending = true ;
                    if ( bDEBUG_RestEEP )
                        System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): Sensor#2 installed" ) ;
                }
                else
                {
                    // A missing sensor 2 gets all its flags cleared. This lets the gates for
                    // sensors 3 to 6, and the final all-clear test, treat it as already passed.
                    bSensor2_NEXTvalue_Wrong = false ;
                    bSensor2_PREVvalue_Wrong = false ;
                    bSensor2_CheckPending = false ;
                    if ( bDEBUG_RestEEP )
                        System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): Sensor#2 NOT installed" ) ;
                }
                //
                if ( demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT )
                {
                    // Same pattern as sensor 2: an installed sensor 3 is marked wrong and pending.
                    bSensor3_NEXTvalue_Wrong = true ;
                    bSensor3_PREVvalue_Wrong = true ;
                    bSensor3_CheckPending = true ;
                    if ( bDEBUG_RestEEP )
                        System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): Sensor#3 installed" ) ;
                }
                else
                {
                    // Clearing the flags keeps a missing sensor 3 from blocking sensors 4, 5 and 6
                    // and from failing the final test.
                    bSensor3_NEXTvalue_Wrong = false ;
                    bSensor3_PREVvalue_Wrong = false ;
                    bSensor3_CheckPending = false ;
                    if ( bDEBUG_RestEEP )
                        System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): Sensor#3 NOT installed" ) ;
                }
                //
                bSensor4_NEXTvalue_Wrong = true ;
                // Sensors 4 and 5 are set wrong and pending whatever their type. This method only
                // asks about the installed types of sensors 2, 3 and 6.
                bSensor4_PREVvalue_Wrong = true ;
                bSensor4_CheckPending = true ;
                //
                bSensor5_PREVvalue_Wrong = true ;
                // Sensor 5's PREV is always tested. Whether its NEXT is tested depends on sensor 6
                // below.
                bSensor5_CheckPending = true ;
                //
                if ( demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT )
                {
                    // Sensor 5's NEXT is marked wrong only when a sensor 6 exists, because its
                    // NEXT comparison against SN_Sensor6 is made only in that case.
                    bSensor5_NEXTvalue_Wrong = true ;
                    //
                    bSensor6_NEXTvalue_Wrong = false ;
                    // Sensor 6 has no NEXT comparison and no pending flag, so its NEXT starts
                    // false and only its PREV is tested.
                    bSensor6_PREVvalue_Wrong = true ;
                    //
                    if ( bDEBUG_RestEEP )
                        System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): Sensor#6 installed" ) ;
                }
                else
                {
                    // Without a sensor 6, sensor 5's NEXT is never compared, so it and both sensor
                    // 6 flags are cleared; otherwise they would fail the final test on their own.
                    bSensor5_NEXTvalue_Wrong = false ;
                    //
                    bSensor6_NEXTvalue_Wrong = false ;
                    // With these cleared, a chain without sensor 6 can reach
                    // bAll_NEXT_PREV_Correct on the results of sensors 1 to 5 alone.
                    bSensor6_PREVvalue_Wrong = false ;
                    //
                    if ( bDEBUG_RestEEP )
                        System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): Sensor#6 NOT installed" ) ;
                }
            }
            //
            //
            #endregion BRANCH ASSUMING EVERY ADR WRONG
            //
            //
            //
            //
            #region BRANCH NOT ASSUMING EVERY ADR WRONG
            //
            //
            else
            {
                // In this branch the wrong flags are taken as the caller passes them, and no
                // pending flag is set. The gates below therefore depend only on the wrong flags
                // and on the installed types.
                if ( bDEBUG_RestEEP )
                {
                    System.Console.WriteLine ( "_   _   _   _" ) ;
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): bAssumeEveryAdrWrong == false. Only checking non-confirmed adr:" ) ;
                    // The trace lists only the flags that are currently true.
                    if ( bSensor0_NEXTvalue_Wrong )
                        System.Console.WriteLine ( "IdWrongEEPROMvalues(): bSensor0_NEXTvalue_Wrong = " + bSensor0_NEXTvalue_Wrong ) ;
                    if ( bSensor1_NEXTvalue_Wrong )
                        System.Console.WriteLine ( "IdWrongEEPROMvalues(): bSensor1_NEXTvalue_Wrong = " + bSensor1_NEXTvalue_Wrong ) ;
                    if ( bSensor2_NEXTvalue_Wrong )
                        System.Console.WriteLine ( "IdWrongEEPROMvalues(): bSensor2_NEXTvalue_Wrong = " + bSensor2_NEXTvalue_Wrong ) ;
                    if ( bSensor3_NEXTvalue_Wrong )
                        System.Console.WriteLine ( "IdWrongEEPROMvalues(): bSensor3_NEXTvalue_Wrong = " + bSensor3_NEXTvalue_Wrong ) ;
                    if ( bSensor4_NEXTvalue_Wrong )
                        System.Console.WriteLine ( "IdWrongEEPROMvalues(): bSensor4_NEXTvalue_Wrong = " + bSensor4_NEXTvalue_Wrong ) ;
                    if ( bSensor5_NEXTvalue_Wrong )
                        System.Console.WriteLine ( "IdWrongEEPROMvalues(): bSensor5_NEXTvalue_Wrong = " + bSensor5_NEXTvalue_Wrong ) ;
                    if ( bSensor6_NEXTvalue_Wrong )
                        System.Console.WriteLine ( "IdWrongEEPROMvalues(): bSensor6_NEXTvalue_Wrong = " + bSensor6_NEXTvalue_Wrong ) ;
                    //
                    System.Console.WriteLine ( "" ) ;
                    //
                    if ( bSensor1_PREVvalue_Wrong )
                        System.Console.WriteLine ( "IdWrongEEPROMvalues(): bSensor1_PREVvalue_Wrong = " + bSensor1_PREVvalue_Wrong ) ;
                    if ( bSensor2_PREVvalue_Wrong )
                        System.Console.WriteLine ( "IdWrongEEPROMvalues(): bSensor2_PREVvalue_Wrong = " + bSensor2_PREVvalue_Wrong ) ;
                    if ( bSensor3_PREVvalue_Wrong )
                        System.Console.WriteLine ( "IdWrongEEPROMvalues(): bSensor3_PREVvalue_Wrong = " + bSensor3_PREVvalue_Wrong ) ;
                    if ( bSensor4_PREVvalue_Wrong )
                        System.Console.WriteLine ( "IdWrongEEPROMvalues(): bSensor4_PREVvalue_Wrong = " + bSensor4_PREVvalue_Wrong ) ;
                    if ( bSensor5_PREVvalue_Wrong )
                        System.Console.WriteLine ( "IdWrongEEPROMvalues(): bSensor5_PREVvalue_Wrong = " + bSensor5_PREVvalue_Wrong ) ;
                    if ( bSensor6_PREVvalue_Wrong )
                        System.Console.WriteLine ( "IdWrongEEPROMvalues(): bSensor6_PREVvalue_Wrong = " + bSensor6_PREVvalue_Wrong ) ;
                    //
                    System.Console.WriteLine ( "" ) ;
                    System.Console.WriteLine ( "_   _   _   _" ) ;
                }
                //
                //
                //
                if ( bSensor1_NEXTvalue_Wrong == false )
                    bEEPROM_Loaded_Confirmed_Sensor1 = true ;
                // A sensor with a clear NEXT flag is taken as having a loaded EEPROM, so
                // CheckIfEEPROM_Loaded is skipped for it below; sensor 1 is handled the same way
                // just above.
                if ( bSensor2_NEXTvalue_Wrong == false )
                    bEEPROM_Loaded_Confirmed_Sensor2 = true ;
                if ( bSensor3_NEXTvalue_Wrong == false )
                    bEEPROM_Loaded_Confirmed_Sensor3 = true ;
                if ( bSensor4_NEXTvalue_Wrong == false )
                    bEEPROM_Loaded_Confirmed_Sensor4 = true ;
                if ( bSensor5_NEXTvalue_Wrong == false )
                    bEEPROM_Loaded_Confirmed_Sensor5 = true ;
                if ( bSensor6_NEXTvalue_Wrong == false )
                    bEEPROM_Loaded_Confirmed_Sensor6 = true ;
                //
                if ( bSensor1_PREVvalue_Wrong == false )
                    bEEPROM_Loaded_Confirmed_Sensor1 = true ;
                // These second tests mean that either clear flag is enough. For example, NEXT
                // false and PREV true still counts as confirmed, and the sensor goes straight to
                // its PREV comparison. CheckIfEEPROM_Loaded runs again only when both flags are
                // true.
                if ( bSensor2_PREVvalue_Wrong == false )
                    bEEPROM_Loaded_Confirmed_Sensor2 = true ;
                if ( bSensor3_PREVvalue_Wrong == false )
                    bEEPROM_Loaded_Confirmed_Sensor3 = true ;
                if ( bSensor4_PREVvalue_Wrong == false )
                    bEEPROM_Loaded_Confirmed_Sensor4 = true ;
                if ( bSensor5_PREVvalue_Wrong == false )
                    bEEPROM_Loaded_Confirmed_Sensor5 = true ;
                if ( bSensor6_PREVvalue_Wrong == false )
                    bEEPROM_Loaded_Confirmed_Sensor6 = true ;
            }
            //
            //
            #endregion BRANCH NOT ASSUMING EVERY ADR WRONG
            //
            //
            //
            int
                  iMaxCount = 1 ;
            //
            //
            #region SENSOR_ONE
            //
            if ( !bEEPROM_Loaded_Confirmed_Sensor1 )
            {
                // iMaxCount is 1, so each for loop in this method makes a single attempt. Each
                // loop body tests its wrong flag first, so raising the count would repeat only the
                // comparisons that still fail.
                CheckIfEEPROM_Loaded ( enumSensorNumber.One, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful ) ;
                // bCommandSuccessful is a static field shared by every device call in this method.
                // Each result is read straight after its call, before the next call overwrites it.
                if ( bCommandSuccessful )
                    bEEPROM_Loaded_Confirmed_Sensor1 = true ;
            }
            // If the loaded check fails, sensor 1 stays pending with its flags unchanged. Every
            // later gate requires sensor 1 to be clear, so no other sensor is checked in this run.
            if ( bEEPROM_Loaded_Confirmed_Sensor1 )
            {
            // Pending is cleared as soon as loading is confirmed, even if the comparisons below
            // fail. Those failures still block later sensors through the wrong flags.
            bSensor1_CheckPending = false ;
            //
            //
                #region SENSOR_ONE_PREV
                //
                for ( int ii = 0 ;  ii < iMaxCount ;  ii++ )
                {
                    // Sensor 1's PREV is compared with SN_Coordinator. Every Read_..._AndCompare
                    // call in this method passes true as its first argument.
                    if ( bSensor1_PREVvalue_Wrong )
                    {
                        //
                        //  Coordinator is connected
                        //
                        Read_PREV_AndCompare ( true, ref demandAllSensorData_Input, enumSensorNumber.One, SN_Coordinator, ref bCommandSuccessful ) ;
                        if ( bCommandSuccessful )
                        {
                            bSensor1_PREVvalue_Wrong = false ;
                            if ( bDEBUG_RestEEP )
                                System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): PREV address of sensor#1 is OK" ) ;
                        }
                        else
                        {
                            // The flag was already true to enter this block and simply stays true.
                            // That is what keeps sensors 2 to 6 out of this run.
                            bSensor1_PREVvalue_Wrong = true ;
                        }
                    }
                }
                //
                #endregion SENSOR_ONE_PREV
                //
                //
                //
                //
                #region SENSOR_ONE_NEXT
                //
                for ( int ii = 0 ;  ii < iMaxCount ;  ii++ )
                {
                    if ( bSensor1_NEXTvalue_Wrong )
                    {
                        // The NEXT comparison runs whatever the PREV result was, so one run can
                        // clear either flag independently of the other.
                        Read_NEXT_AndCompare ( true, ref demandAllSensorData_Input, enumSensorNumber.One, SN_Original_NEXT_sensor1, ref bCommandSuccessful ) ;
                        if ( bCommandSuccessful )
                        {
                            bSensor1_NEXTvalue_Wrong = false ;
                            if ( bDEBUG_RestEEP )
                                System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): NEXT address of sensor#1 is OK" ) ;
                        }
                        else
                        {
                            // A failed NEXT check alone is enough to block every later sensor and
                            // to make the final test fail.
                            bSensor1_NEXTvalue_Wrong = true ;
                        }
                    }
                }
                //
                #endregion SENSOR_ONE_NEXT
                //
            }
            //
            #endregion SENSOR_ONE
            //
            //
            //
            if ( demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && bSensor1_CheckPending == false && bSensor1_PREVvalue_Wrong == false && bSensor1_NEXTvalue_Wrong == false )
            {
                #region SENSOR_TWO
                //
                if ( !bEEPROM_Loaded_Confirmed_Sensor2 )
                {
                    // The gate above needs sensor 2 installed and sensor 1 fully clear, meaning
                    // pending false and both flags false.
                    CheckIfEEPROM_Loaded ( enumSensorNumber.Two, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful ) ;
                    if ( bCommandSuccessful )
                        bEEPROM_Loaded_Confirmed_Sensor2 = true ;
                }
                // When sensor 2's flags came in from the caller with at least one clear, it is
                // confirmed without a device call and only its wrong comparison runs.
                if ( bEEPROM_Loaded_Confirmed_Sensor2 )
                {
                // Cleared before the comparisons, as for sensor 1, so a wrong address blocks later
                // sensors only through its flag.
                bSensor2_CheckPending = false ;
                //
                    #region SENSOR_TWO_PREV
                    //
                    for ( int ii = 0 ;  ii < iMaxCount ;  ii++ )
                    {
                        if ( bSensor2_PREVvalue_Wrong )
                        {
                            // Sensor 2's PREV is compared with SN_Sensor1, and its NEXT with
                            // SN_Original_NEXT_sensor2 below.
                            Read_PREV_AndCompare ( true, ref demandAllSensorData_Input, enumSensorNumber.Two, SN_Sensor1, ref bCommandSuccessful ) ;
                            if ( bCommandSuccessful )
                            {
                                bSensor2_PREVvalue_Wrong = false ;
                                if ( bDEBUG_RestEEP )
                                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): PREV address of sensor#2 is OK" ) ;
                            }
                            else
                            {
                                bSensor2_PREVvalue_Wrong = true ;
                            }
                        }
                    }
                    //
                    #endregion SENSOR_TWO_PREV
                    //
                    //
                    //
                    //
                    #region SENSOR_TWO_NEXT
                    //
                    for ( int ii = 0 ;  ii < iMaxCount ;  ii++ )
                    {
                        if ( bSensor2_NEXTvalue_Wrong )
                        {
                            Read_NEXT_AndCompare ( true, ref demandAllSensorData_Input, enumSensorNumber.Two, SN_Original_NEXT_sensor2, ref bCommandSuccessful ) ;
                            if ( bCommandSuccessful )
                            {
                                bSensor2_NEXTvalue_Wrong = false ;
                                if ( bDEBUG_RestEEP )
                                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): NEXT address of sensor#2 is OK" ) ;
                            }
                            else
                            {
                                // Leaving this true keeps the gates for sensors 3 to 6 closed for
                                // the rest of the run.
                                bSensor2_NEXTvalue_Wrong = true ;
                            }
                        }
                    }
                    //
                    #endregion SENSOR_TWO_NEXT
                    //
                }
                //
                //
                //
                //
                #endregion SENSOR_TWO
                //
            }
            else
            {
                // Reached both when sensor 2 is not installed and when sensor 1 is still pending
                // or wrong. Sensor 2's flags are then left as they stood.
                if ( bDEBUG_RestEEP )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues.elseS2: skipping S2 check" ) ;
            }
            //
            //
            //
            if ( demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && bSensor1_CheckPending == false && bSensor1_PREVvalue_Wrong == false && bSensor1_NEXTvalue_Wrong == false && bSensor2_CheckPending == false && bSensor2_PREVvalue_Wrong == false && bSensor2_NEXTvalue_Wrong == false )
            {
                #region SENSOR_THREE
                //
                if ( !bEEPROM_Loaded_Confirmed_Sensor3 )
                {
                    // Sensor 3 also needs sensor 2 clear. In the assume-all branch a missing
                    // sensor 2 has all flags cleared, so only sensor 1's state decides this gate.
                    CheckIfEEPROM_Loaded ( enumSensorNumber.Three, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful ) ;
                    if ( bCommandSuccessful )
                        bEEPROM_Loaded_Confirmed_Sensor3 = true ;
                }
                if ( bEEPROM_Loaded_Confirmed_Sensor3 )
                {
                // From here on, sensor 3's loaded state no longer holds back sensors 4 to 6; only
                // its two wrong flags do.
                bSensor3_CheckPending = false ;
                //
                    #region SENSOR_THREE_PREVNEXT
                    //
                    for ( int ii = 0 ;  ii < iMaxCount ;  ii++ )
                    {
                        if ( bSensor3_PREVvalue_Wrong )
                        {
                            // Sensor 3's PREV is compared with SN_Original_PREV_sensor3, and its
                            // NEXT with SN_Sensor4 below.
                            Read_PREV_AndCompare ( true, ref demandAllSensorData_Input, enumSensorNumber.Three, SN_Original_PREV_sensor3, ref bCommandSuccessful ) ;
                            if ( bCommandSuccessful )
                            {
                                bSensor3_PREVvalue_Wrong = false ;
                                if ( bDEBUG_RestEEP )
                                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): PREV address of sensor#3 is OK" ) ;
                            }
                            else
                            {
                                bSensor3_PREVvalue_Wrong = true ;
                            }
                        }
                    }
                    //
                    #endregion SENSOR_THREE_PREVNEXT
                    //
                    //
                    //
                    //
                    #region SENSOR_THREE_NEXT
                    //
                    for ( int ii = 0 ;  ii < iMaxCount ;  ii++ )
                    {
                        if ( bSensor3_NEXTvalue_Wrong )
                        {
                            Read_NEXT_AndCompare ( true, ref demandAllSensorData_Input, enumSensorNumber.Three, SN_Sensor4, ref bCommandSuccessful ) ;
                            if ( bCommandSuccessful )
                            {
                                bSensor3_NEXTvalue_Wrong = false ;
                                if ( bDEBUG_RestEEP )
                                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): NEXT address of sensor#3 is OK" ) ;
                            }
                            else
                            {
                                // A failure here stops sensors 4, 5 and 6 from being checked in
                                // this run.
                                bSensor3_NEXTvalue_Wrong = true ;
                            }
                        }
                    }
                    //
                    #endregion SENSOR_THREE_NEXT
                    //
                }
                //
                //
                //
                //
                #endregion SENSOR_THREE
                //
            }
            else
            {
                if ( bDEBUG_RestEEP )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues.elseS3: skipping S3 check" ) ;
            }
            //
            //
            //
            if ( bSensor1_CheckPending == false && bSensor1_PREVvalue_Wrong == false && bSensor1_NEXTvalue_Wrong == false && bSensor2_CheckPending == false && bSensor2_PREVvalue_Wrong == false && bSensor2_NEXTvalue_Wrong == false && bSensor3_CheckPending == false && bSensor3_PREVvalue_Wrong == false && bSensor3_NEXTvalue_Wrong == false )
            {
                #region SENSOR_FOUR
                //
                if ( !bEEPROM_Loaded_Confirmed_Sensor4 )
                {
                    // Sensor 4's gate has no installed-type test and requires sensors 1 to 3
                    // clear. A missing sensor 3 passes through with its flags cleared, as sensor 2
                    // does.
                    CheckIfEEPROM_Loaded ( enumSensorNumber.Four, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful ) ;
                    if ( bCommandSuccessful )
                        bEEPROM_Loaded_Confirmed_Sensor4 = true ;
                }
                if ( bEEPROM_Loaded_Confirmed_Sensor4 )
                {
                // Pending is cleared on confirmation, as for the earlier sensors.
                bSensor4_CheckPending = false ;
                //
                    #region SENSOR_FOUR_PREVNEXT
                    //
                    for ( int ii = 0 ;  ii < iMaxCount ;  ii++ )
                    {
                        if ( bSensor4_PREVvalue_Wrong )
                        {
                            // Sensor 4's PREV is compared with SN_Original_PREV_sensor4, and its
                            // NEXT with SN_Sensor5 below.
                            Read_PREV_AndCompare ( true, ref demandAllSensorData_Input, enumSensorNumber.Four, SN_Original_PREV_sensor4, ref bCommandSuccessful ) ;
                            if ( bCommandSuccessful )
                            {
                                bSensor4_PREVvalue_Wrong = false ;
                                if ( bDEBUG_RestEEP )
                                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): PREV address of sensor#4 is OK" ) ;
                            }
                            else
                            {
                                bSensor4_PREVvalue_Wrong = true ;
                            }
                        }
                    }
                    //
                    #endregion SENSOR_FOUR_PREVNEXT
                    //
                    //
                    //
                    //
                    #region SENSOR_FOUR_NEXT
                    //
                    for ( int ii = 0 ;  ii < iMaxCount ;  ii++ )
                    {
                        if ( bSensor4_NEXTvalue_Wrong )
                        {
                            Read_NEXT_AndCompare ( true, ref demandAllSensorData_Input, enumSensorNumber.Four, SN_Sensor5, ref bCommandSuccessful ) ;
                            if ( bCommandSuccessful )
                            {
                                bSensor4_NEXTvalue_Wrong = false ;
                                if ( bDEBUG_RestEEP )
                                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): NEXT address of sensor#4 is OK" ) ;
                            }
                            else
                            {
                                // A failure here blocks sensors 5 and 6 and fails the final test.
                                bSensor4_NEXTvalue_Wrong = true ;
                            }
                        }
                    }
                    //
                    #endregion SENSOR_FOUR_NEXT
                    //
                }
                //
                //
                //
                //
                #endregion SENSOR_FOUR
                //
            }
            else
            {
                if ( bDEBUG_RestEEP )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues.elseS4: skipping S4 check" ) ;
            }
            //
            //
            //
            if ( bSensor1_CheckPending == false && bSensor1_PREVvalue_Wrong == false && bSensor1_NEXTvalue_Wrong == false && bSensor2_CheckPending == false && bSensor2_PREVvalue_Wrong == false && bSensor2_NEXTvalue_Wrong == false && bSensor3_CheckPending == false && bSensor3_PREVvalue_Wrong == false && bSensor3_NEXTvalue_Wrong == false && bSensor4_CheckPending == false && bSensor4_PREVvalue_Wrong == false && bSensor4_NEXTvalue_Wrong == false )
            {
                #region SENSOR_FIVE
                //
                if ( !bEEPROM_Loaded_Confirmed_Sensor5 )
                {
                    // Sensor 5 likewise has no installed-type test and waits on sensors 1 to 4
                    // being fully clear.
                    CheckIfEEPROM_Loaded ( enumSensorNumber.Five, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful ) ;
                    if ( bCommandSuccessful )
                        bEEPROM_Loaded_Confirmed_Sensor5 = true ;
                }
                if ( bEEPROM_Loaded_Confirmed_Sensor5 )
                {
                // This is the last pending flag; sensor 6's gate tests all five of them.
                bSensor5_CheckPending = false ;
                //
                    #region SENSOR_FIVE_PREVNEXT
                    //
                    for ( int ii = 0 ;  ii < iMaxCount ;  ii++ )
                    {
                        if ( bSensor5_PREVvalue_Wrong )
                        {
                            // Sensor 5's PREV is compared with SN_Sensor4.
                            Read_PREV_AndCompare ( true, ref demandAllSensorData_Input, enumSensorNumber.Five, SN_Sensor4, ref bCommandSuccessful ) ;
                            if ( bCommandSuccessful )
                            {
                                bSensor5_PREVvalue_Wrong = false ;
                                if ( bDEBUG_RestEEP )
                                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): PREV address of sensor#5 is OK" ) ;
                            }
                            else
                            {
                                bSensor5_PREVvalue_Wrong = true ;
                            }
                        }
                    }
                    //
                    #endregion SENSOR_FIVE_PREVNEXT
                    //
                    //
                    //
                    //
                    #region SENSOR_FIVE_NEXT
                    //
                    if ( demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT )
                    {
                        // NEXT is compared with SN_Sensor6 only when a sensor 6 is installed.
                        // Otherwise the flag keeps the value it entered with, which is false in
                        // the assume-all branch.
                        for ( int ii = 0 ;  ii < iMaxCount ;  ii++ )
                        {
                            if ( bSensor5_NEXTvalue_Wrong )
                            {
                                Read_NEXT_AndCompare ( true, ref demandAllSensorData_Input, enumSensorNumber.Five, SN_Sensor6, ref bCommandSuccessful ) ;
                                if ( bCommandSuccessful )
                                {
                                    bSensor5_NEXTvalue_Wrong = false ;
                                    if ( bDEBUG_RestEEP )
                                        System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): NEXT address of sensor#5 is OK" ) ;
                                }
                                else
                                {
                                    // A NEXT failure here also keeps sensor 6 unchecked, since its
                                    // gate requires sensor 5's NEXT clear.
                                    bSensor5_NEXTvalue_Wrong = true ;
                                }
                            }
                        }
                    }
                    //
                    #endregion SENSOR_FIVE_NEXT
                    //
                }
                //
                //
                //
                //
                #endregion SENSOR_FIVE
                //
            }
            else
            {
                if ( bDEBUG_RestEEP )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues.elseS5: skipping S5 check" ) ;
            }
            //
            //
            //
            if ( demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && bSensor1_CheckPending == false && bSensor1_PREVvalue_Wrong == false && bSensor1_NEXTvalue_Wrong == false && bSensor2_CheckPending == false && bSensor2_PREVvalue_Wrong == false && bSensor2_NEXTvalue_Wrong == false && bSensor3_CheckPending == false && bSensor3_PREVvalue_Wrong == false && bSensor3_NEXTvalue_Wrong == false && bSensor4_CheckPending == false && bSensor4_PREVvalue_Wrong == false && bSensor4_NEXTvalue_Wrong == false && bSensor5_CheckPending == false && bSensor5_PREVvalue_Wrong == false && bSensor5_NEXTvalue_Wrong == false )
            {
                #region SENSOR_SIX
                //
                if ( !bEEPROM_Loaded_Confirmed_Sensor6 )
                {
                    // Sensor 6 needs every one of sensors 1 to 5 fully clear, including sensor 5's
                    // NEXT. Only its PREV is then checked, against SN_Sensor5.
                    CheckIfEEPROM_Loaded ( enumSensorNumber.Six, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful ) ;
                    if ( bCommandSuccessful )
                        bEEPROM_Loaded_Confirmed_Sensor6 = true ;
                    else
                    {
                        if ( bDEBUG_RestEEP )
                            System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): CheckIfEEPROM_Loaded( Sensor6 ) failed." ) ;
                    }
                }
                // With no pending flag for sensor 6, a failed loaded check leaves its PREV flag as
                // it came in. In the assume-all branch that value is true, so the final test
                // fails.
                if ( bEEPROM_Loaded_Confirmed_Sensor6 )
                {
                    #region SENSOR_SIX_PREV
                    //
                    for ( int ii = 0 ;  ii < iMaxCount ;  ii++ )
                    {
                        if ( bSensor6_PREVvalue_Wrong )
                        {
                            if ( bDEBUG_RestEEP )
                                System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): Calling Read_PREV_AndCompare(enumSensorNumber.Six)" ) ;
                            //
                            Read_PREV_AndCompare ( true, ref demandAllSensorData_Input, enumSensorNumber.Six, SN_Sensor5, ref bCommandSuccessful ) ;
                            if ( bCommandSuccessful )
                            {
                                bSensor6_PREVvalue_Wrong = false ;
                                if ( bDEBUG_RestEEP )
                                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): PREV address of sensor#6 is OK" ) ;
                            }
                            else
                            {
                                // This is the last comparison of the run. Its result feeds only
                                // the final all-clear test.
                                bSensor6_PREVvalue_Wrong = true ;
                            }
                        }
                    }
                    //
                    #endregion SENSOR_SIX_PREV
                    //
                }
                else
                {
                    if ( bDEBUG_RestEEP )
                        System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): bEEPROM_Loaded_Confirmed_Sensor6 == false. Skipping to check PREV." ) ;
                }
                //
                //
                #endregion SENSOR_SIX
                //
            }
            else
            {
                if ( bDEBUG_RestEEP )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues.elseS6: skipping S6 check" ) ;
            }
            //
            //
            #region FINISH_AND_RETURN
            //
            //
            if ( bSensor1_PREVvalue_Wrong == false && bSensor2_PREVvalue_Wrong == false && bSensor3_PREVvalue_Wrong == false && bSensor4_PREVvalue_Wrong == false && bSensor5_PREVvalue_Wrong == false && bSensor6_PREVvalue_Wrong == false && bSensor1_NEXTvalue_Wrong == false && bSensor2_NEXTvalue_Wrong == false && bSensor3_NEXTvalue_Wrong == false && bSensor4_NEXTvalue_Wrong == false && bSensor5_NEXTvalue_Wrong == false && bSensor6_NEXTvalue_Wrong == false )
            {
                // In the assume-all branch, all twelve flags clear means every installed sensor
                // passed. Missing sensors 2, 3 and 6 count as passed because their flags were
                // cleared on entry.
                bAll_NEXT_PREV_Correct = true ;
                if ( bDEBUG_RestEEP )
                    System.Console.WriteLine ( "\n :.:.: IdWrongEEPROMvalues(): All NEXT and PREV correct. All OK." ) ;
                //
            }
            else
            {
                // bSensor0_NEXTvalue_Wrong, cleared on entry, is set only here, when sensor 1's
                // PREV comparison failed or never ran. Example: in the assume-all branch, if
                // CheckIfEEPROM_Loaded fails for sensor 1, it stays pending, sensors 2 to 6 are
                // skipped, bAll_NEXT_PREV_Correct stays false and this flag becomes true.
                if ( bDEBUG_RestEEP )
                    System.Console.WriteLine ( "\n :.:.: IdWrongEEPROMvalues(): One or more original addresses wrong. Returning 'false'." ) ;
                //
                if ( bSensor1_PREVvalue_Wrong == true )
                    bSensor0_NEXTvalue_Wrong = true ;
                //
            }
            //
            if ( bCoordinatorStillConnected == false )
            {
                // SynchronizeCoordinator is tried only when the connection flag is false. Its
                // result is kept in the static bCoordinatorSynchronized, and on success it turns
                // the caller's flag back to true.
                bCoordinatorSynchronized = SynchronizeCoordinator ( ref workerThreadReadProgress_SensorOne ) ;
                if ( bCoordinatorSynchronized )
                    bCoordinatorStillConnected = true ;
            }
            //
            if ( bDEBUG_RestEEP )
            {
                // The closing trace lists every flag still wrong, so the caller's next decision
                // can be followed on the console.
                if ( bSensor1_NEXTvalue_Wrong )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): NEXT adr sensor#1 is wrong" ) ;
                if ( bSensor2_NEXTvalue_Wrong )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): NEXT adr sensor#2 is wrong" ) ;
                if ( bSensor3_NEXTvalue_Wrong )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): NEXT adr sensor#3 is wrong" ) ;
                if ( bSensor4_NEXTvalue_Wrong )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): NEXT adr sensor#4 is wrong" ) ;
                if ( bSensor5_NEXTvalue_Wrong )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): NEXT adr sensor#5 is wrong" ) ;
                if ( bSensor6_NEXTvalue_Wrong )
	                System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): NEXT adr sensor#6 is wrong") ;
                //
                //
                if ( bSensor1_PREVvalue_Wrong )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): PREV adr sensor#1 is wrong" ) ;
                if ( bSensor2_PREVvalue_Wrong )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): PREV adr sensor#2 is wrong" ) ;
                if ( bSensor3_PREVvalue_Wrong )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): PREV adr sensor#3 is wrong" ) ;
                if ( bSensor4_PREVvalue_Wrong )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): PREV adr sensor#4 is wrong" ) ;
                if ( bSensor5_PREVvalue_Wrong )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): PREV adr sensor#5 is wrong" ) ;
                if ( bSensor6_PREVvalue_Wrong )
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): PREV adr sensor#6 is wrong" ) ;
                //
                System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): Exiting with bAll_NEXT_PREV_Correct = " + bAll_NEXT_PREV_Correct ) ;
                System.Console.WriteLine ( "'___'___'___'___'___'___'___'___'___'___'___'___'___'___'___'___'" ) ;
            }
            //
            }
            catch ( Exception exc )
            {
                // The exception is swallowed and the method returns normally. The caller gets the
                // flags as they stood when it was thrown, and bAll_NEXT_PREV_Correct is still
                // false unless the final test had already passed.
                exc.ToString () ;
                if ( bDEBUG_RestEEP )
                {
                    System.Console.WriteLine ( "\nIdWrongEEPROMvalues(): Exception " ) ;
                    System.Console.WriteLine ( exc.ToString () ) ;
                }
            }

            //
            return ;
            //
            #endregion FINISH_AND_RETURN
        }
	}
}
