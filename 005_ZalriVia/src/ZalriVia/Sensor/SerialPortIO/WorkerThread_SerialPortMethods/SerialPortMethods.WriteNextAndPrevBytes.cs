/*
 * Writes an eight-byte value SN into sensor memory over the serial link, using COMMAND 8 writes
 * that are each confirmed by checking that the reply's second byte echoes the byte written.
 * Write_NEXT_and_RESET first decides, for the coordinator on a non-permanent write, whether
 * SN_Is_StoredAt reports a stored previous offset. If it does, the method sends one COMMAND 11
 * carrying that offset and retries it until the status is zero. If it does not, the method writes
 * each SN byte to three locations and then resets the sensor by its index, restarting the stream
 * for the coordinator. Write_PREV_AllEightBytes writes SN to a second set of 24 locations and
 * succeeds only when all 24 are confirmed. Both methods read the class-level bCommandSuccessful
 * and ReadCommandReturn right after each SendCommand, and each location gets at most three
 * attempts.
 */
using System;
using System.Threading;


namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    static partial class SerialPortMethods
    {

        // ##########################################################################
        // **************************************************************************
        // **************************************************************************
        // **************************************************************************
        // *************************** GENERAL METHODS ******************************
        // **************************************************************************
        // **************************************************************************
        // **************************************************************************
        // ##########################################################################


        // WRITE NEXT 1 OFFSET + RESET FOLLOWING:
        // -------------------------------------

        static void Write_NEXT_and_RESET (bool bWritePermanently,SerialPortMethods.enumSensorNumber SensorNumber,byte[] SN,ref bool bResetSuccessful,ref WorkerThread_SerialPortMethodsIO.DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input,ref WorkerThread_SerialPortMethodsIO.DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne,ref object sender)
        {

            // Write_NEXT_and_RESET reports through bResetSuccessful. On the COMMAND 11 path that
            // flag is true only for a zero-status reply. On the byte-writing path it takes
            // whatever RESET, and for the coordinator StartStream, leave in it. This flag chooses
            // between the two paths, and it becomes true only when the coordinator branch below
            // finds a stored offset.
            bool blnPrevOffsetIsStored = false;
            // Only the COMMAND 11 path reads these two offset bytes. That path requires
            // SN_Is_StoredAt to return true, so whatever that call leaves in them through its ref
            // parameters is what gets sent.
            byte offsetPrevLSB = 0;
            // This initial value is sent only if SN_Is_StoredAt returns true without assigning
            // this byte.
            byte offsetPrevMSB = 104;
            // A permanent write skips the stored-offset lookup and always takes the full
            // 24-location byte write plus RESET, even for the coordinator.
            if (bWritePermanently == true)
            {
                blnPrevOffsetIsStored = false; // No stored previous offset.
            }
            else if (SensorNumber == 0) // Coordinator
            {
                // The lookup runs only for the coordinator on a non-permanent write. Its result
                // goes into the shared bCommandSuccessful field, which every later SendCommand
                // overwrites, so it is tested immediately below.
                bCommandSuccessful = SN_Is_StoredAt(SN, ref offsetPrevLSB, ref offsetPrevMSB);
                if (bCommandSuccessful == true)
                {
                    blnPrevOffsetIsStored = true;
                }
                else
                {
                    blnPrevOffsetIsStored = false;
                }
            }
            else // Other sensors
            {
                // Every non-coordinator sensor therefore always goes through the byte writes and
                // the RESET, never COMMAND 11.
                blnPrevOffsetIsStored = false; // No stored previous offset, but actually could still work perfectly (preceding EEPROM commands need this sleep!).
            }



            // The COMMAND 11 path sends the stored previous offset instead of rewriting bytes, and
            // it returns without calling RESET or StartStream on success and on failure.
            if (blnPrevOffsetIsStored == true)
            {
                // Write NEXT Command is COMMAND 11
                // --------------------------------

                for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                {
                    // The number of attempts is the integer value of
                    // iSleepTimeInMSToAwaitMessageReplyFromCoordinator. If that value is zero, the
                    // loop body never runs and bResetSuccessful keeps whatever the caller passed
                    // in. The arguments are segment 0, the stored LSB and MSB, then 0, with
                    // demandAllSensorData_Input.offset passed through as in every SendCommand
                    // here.
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eleven, SensorNumber, 0, offsetPrevLSB, offsetPrevMSB, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    // Here acknowledgement is a status byte of 0 in ReadCommandReturn[1], unlike
                    // the COMMAND 8 checks below, which expect the written byte echoed back. A
                    // false bCommandSuccessful short-circuits the && so the buffer is not judged.
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == 0))
                    {
                        // Success.
                        // --------
                        bResetSuccessful = true;
                        // The early return skips the remaining attempts, leaving bResetSuccessful
                        // true for the caller.
                        return;
                    }
                    else
                    {
                        // Update RESET-success.
                        // ---------------------
                        bResetSuccessful = false;


                        // Delay.
                        // ------
                        if (SensorNumber != 0) // Next offset command for Coordinator affects COMMAND 8 (...and therefore doesn't have to be that lengthy).
                        {
                            // Between failed COMMAND 11 attempts only non-coordinator sensors
                            // pause; a coordinator would be retried back to back.
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }
                }
                // Any errors are displayed in the calling method (i.e. Writing_EEPROM_Method).
                return;
            }
            else
            {
                // Programming Locations
                // ---------------------
                // ---------------------
                // ---------------------


                // COMMAND 8: Locations 0x0F, 0x4F and 0x1F (segment 3) for SN[7]
                // ---------------------------------------------------------------
                bool bTimesToWrite8_0F_Programmed = false;
                // For byte index k, every group follows the same pattern: addresses 0x08+k and
                // 0x48+k in segment 0, and 0x18+k in segment 3. For example, k = 7 gives 0x0F,
                // 0x4F and 0x1F. A flag turns true once its location echoes the byte and then
                // keeps that location out of later passes.
                bool bTimesToWrite8_4F_Programmed = false;
                // This flag guards the segment 3 write of SN[7] at address 0x1F in the loop below.
                bool bTimesToWrite8_37_Programmed = false;

                // COMMAND 8: Locations 0x0E, 0x4E and 0x1E (segment 3) for SN[6]
                // ---------------------------------------------------------------
                bool bTimesToWrite8_0E_Programmed = false;
                // With k = 6 the three addresses are each one below the SN[7] group's, and the
                // same one-step descent continues down to SN[0].
                bool bTimesToWrite8_4E_Programmed = false;
                bool bTimesToWrite8_36_Programmed = false;

                // COMMAND 8: Locations 0x0D, 0x4D and 0x1D (segment 3) for SN[5]
                // ---------------------------------------------------------------
                bool bTimesToWrite8_0D_Programmed = false;
                // For k = 5: 0x08 + 5 = 0x0D, 0x48 + 5 = 0x4D and 0x18 + 5 = 0x1D.
                bool bTimesToWrite8_4D_Programmed = false;
                bool bTimesToWrite8_35_Programmed = false;

                // COMMAND 8: Locations 0x0C, 0x4C and 0x1C (segment 3) for SN[4]
                // ---------------------------------------------------------------
                bool bTimesToWrite8_0C_Programmed = false;
                // For k = 4 the addresses are 0x0C, 0x4C and 0x1C, each 0x40 or 0x10 apart from
                // the first.
                bool bTimesToWrite8_4C_Programmed = false;
                bool bTimesToWrite8_34_Programmed = false;

                // COMMAND 8: Locations 0x0B, 0x4B and 0x1B (segment 3) for SN[3]
                // ---------------------------------------------------------------
                bool bTimesToWrite8_0B_Programmed = false;
                // For k = 3 the segment 3 address 0x1B sits 0x10 above the first segment 0 address
                // 0x0B.
                bool bTimesToWrite8_4B_Programmed = false;
                bool bTimesToWrite8_33_Programmed = false;

                // COMMAND 8: Locations 0x0A, 0x4A and 0x1A (segment 3) for SN[2]
                // ---------------------------------------------------------------
                bool bTimesToWrite8_0A_Programmed = false;
                // For k = 2: 0x0A and 0x4A in segment 0, and 0x1A in segment 3.
                bool bTimesToWrite8_4A_Programmed = false;
                bool bTimesToWrite8_32_Programmed = false;

                // COMMAND 8: Locations 0x09, 0x49 and 0x19 (segment 3) for SN[1]
                // ---------------------------------------------------------------
                bool bTimesToWrite8_09_Programmed = false;
                // For k = 1: 0x09 and 0x49 in segment 0, and 0x19 in segment 3.
                bool bTimesToWrite8_49_Programmed = false;
                bool bTimesToWrite8_31_Programmed = false;

                // COMMAND 8: Locations 0x08, 0x48 and 0x18 (segment 3) for SN[0]
                // ---------------------------------------------------------------
                bool bTimesToWrite8_08_Programmed = false;
                // For k = 0 the pattern reaches its base addresses 0x08, 0x48 and 0x18. SN[0] is
                // also the lowest index read, so SN needs at least eight elements or the first
                // write, of SN[7], throws.
                bool bTimesToWrite8_48_Programmed = false;
                bool bTimesToWrite8_30_Programmed = false;



                // ----------
                // Execution:
                // ----------
                for (byte j = 0; j < 3; j++)
                {
                    // Each pass writes from SN[7] down to SN[0], three locations per byte. All 24
                    // flags start false, so the first pass sends 24 COMMAND 8 calls, and three
                    // passes send at most 72.
                    if (bTimesToWrite8_0F_Programmed == false)
                    { // COMMAND 8
                        //===========================

                        bCommandSuccessful  = SendCommand (SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x0F), SN[7], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        // A location counts as confirmed only if the call succeeded and the
                        // reply's second byte equals the byte just written. Any other reply leaves
                        // the flag false, so the next pass retries this one location.
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[7]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_0F_Programmed = true;
                        }

                        // For the coordinator, COMMAND 8 calls follow each other with no pause.
                        // For any other sensor, each attempt, confirmed or not, costs one
                        // iSleepTimeInMSBetweenEEPROMcommands.
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            // The sleep comes after the check, so even a confirmed write is
                            // followed by the full interval before the next command.
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The second copy of SN[7] goes to segment 0 at 0x4F, which is 0x40 above the
                    // first copy. This copy is tracked separately, so it can be retried on its own
                    // while 0x0F stays confirmed.
                    if (bTimesToWrite8_4F_Programmed == false)
                    { // COMMAND 8
                        // Argument order is command, sensor, segment, address, data byte, 0, then
                        // the pass-through offset; only the segment, address and data byte change
                        // between writes.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x4F), SN[7], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        // ReadCommandReturn now holds this call's reply, because SendCommand
                        // received it by ref just above, so the comparison does not see the
                        // previous write's echo.
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1] == SN[7]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_4F_Programmed = true;
                        }

                        // Skipping the sleep for the coordinator changes only timing, not which
                        // locations are written.
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The third copy of SN[7] is written to segment 3, which the third SendCommand
                    // argument selects with the value 3.
                    if (bTimesToWrite8_37_Programmed == false)
                    { // COMMAND 8
                        // Address 0x1F in segment 3 is 0x10 above the first copy's 0x0F in segment
                        // 0.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(3), (byte)(0x1F), SN[7], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        // A failure here does not stop the pass: the SN[6] writes below still run
                        // in this same pass.
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[7]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_37_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }


                    // This starts the SN[6] group. Because each flag is checked on its own, a pass
                    // can skip some locations and resend others.
                    if (bTimesToWrite8_0E_Programmed == false)
                    { // COMMAND 8
                        //===========================

                        bCommandSuccessful  = SendCommand (SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x0E), SN[6], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        // Trace: if this check fails on pass 0 while every other location is
                        // confirmed, pass 1 sends only this one command. Pass 2 then sends nothing
                        // unless pass 1 also failed.
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[6]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_0E_Programmed = true;
                        }

                        // The pause rule is the same as for SN[7]; only non-coordinator sensors
                        // wait here.
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The segment 0 copy of SN[6] at 0x4E, 0x40 above 0x0E.
                    if (bTimesToWrite8_4E_Programmed == false)
                    { // COMMAND 8
                        // The data byte SN[6] is the same as in the 0x0E write; only the address
                        // differs.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x4E), SN[6], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[6]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_4E_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The segment 3 copy of SN[6] is written at 0x1E.
                    if (bTimesToWrite8_36_Programmed == false)
                    { // COMMAND 8
                        // Segment 3 address 0x1E = 0x18 + 6.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(3), (byte)(0x1E), SN[6], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        // Once true, this flag is never set back to false inside the loop, so a
                        // later failing reply elsewhere cannot undo it.
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[6]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_36_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }




                    // SN[5] group, k = 5: 0x0D, 0x4D and 0x1D in the order written below.
                    if (bTimesToWrite8_0D_Programmed == false)
                    { // COMMAND 8
                        //===========================

                        bCommandSuccessful  = SendCommand (SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x0D), SN[5], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        // The echo is compared with SN[5] itself, so any byte value from 0 to 255
                        // is valid data, including 0.
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[5]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_0D_Programmed = true;
                        }

                        // For a non-coordinator, a first pass with every location confirmed takes
                        // 24 sleeps. With a 50 ms interval, for example, that is 1.2 s, and a full
                        // three-pass failure with 72 sleeps takes 3.6 s.
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The second segment 0 copy of SN[5], at 0x4D.
                    if (bTimesToWrite8_4D_Programmed == false)
                    { // COMMAND 8
                        // Address 0x4D = 0x48 + 5.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x4D), SN[5], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[5]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_4D_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The segment 3 copy of SN[5] is written at 0x1D.
                    if (bTimesToWrite8_35_Programmed == false)
                    { // COMMAND 8
                        // The segment argument is 3 here, while all other writes in the group use
                        // 0.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(3), (byte)(0x1D), SN[5], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[5]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_35_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }




                    // SN[4] group: 0x0C, 0x4C, then 0x1C in segment 3.
                    if (bTimesToWrite8_0C_Programmed == false)
                    { // COMMAND 8
                        //===========================

                        bCommandSuccessful  = SendCommand (SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x0C), SN[4], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        // If SendCommand reports failure, the && stops before ReadCommandReturn[1]
                        // is read.
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[4]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_0C_Programmed = true;
                        }

                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The segment 0 copy of SN[4], at 0x4C = 0x48 + 4.
                    if (bTimesToWrite8_4C_Programmed == false)
                    { // COMMAND 8
                        // This is the same write shape as the 0x0C call, but it is confirmed
                        // independently by its own flag.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x4C), SN[4], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[4]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_4C_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The segment 3 copy of SN[4], at 0x1C.
                    if (bTimesToWrite8_34_Programmed == false)
                    { // COMMAND 8
                        // Address 0x1C = 0x18 + 4 in segment 3.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(3), (byte)(0x1C), SN[4], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[4]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_34_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }




                    // SN[3] group: 0x0B, 0x4B, then 0x1B in segment 3.
                    if (bTimesToWrite8_0B_Programmed == false)
                    { // COMMAND 8
                        //===========================

                        bCommandSuccessful  = SendCommand (SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x0B), SN[3], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        // The confirmation rule is the same: the reply must echo SN[3].
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[3]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_0B_Programmed = true;
                        }

                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The segment 0 copy of SN[3], at 0x4B.
                    if (bTimesToWrite8_4B_Programmed == false)
                    { // COMMAND 8
                        // Address 0x4B = 0x48 + 3.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x4B), SN[3], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[3]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_4B_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The segment 3 copy of SN[3], at 0x1B.
                    if (bTimesToWrite8_33_Programmed == false)
                    { // COMMAND 8
                        // Address 0x1B = 0x18 + 3 in segment 3.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(3), (byte)(0x1B), SN[3], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[3]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_33_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }




                    // SN[2] group: 0x0A, 0x4A, then 0x1A in segment 3.
                    if (bTimesToWrite8_0A_Programmed == false)
                    { // COMMAND 8
                        //===========================

                        bCommandSuccessful  = SendCommand (SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x0A), SN[2], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        // Unconfirmed locations from this group are retried on the next pass,
                        // after the SN[7] to SN[3] groups have had their own retries.
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[2]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_0A_Programmed = true;
                        }

                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The segment 0 copy of SN[2], at 0x4A.
                    if (bTimesToWrite8_4A_Programmed == false)
                    { // COMMAND 8
                        // Address 0x4A = 0x48 + 2.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x4A), SN[2], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[2]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_4A_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The segment 3 copy of SN[2], at 0x1A.
                    if (bTimesToWrite8_32_Programmed == false)
                    { // COMMAND 8
                        // Address 0x1A = 0x18 + 2 in segment 3.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(3), (byte)(0x1A), SN[2], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[2]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_32_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }




                    // SN[1] group: 0x09, 0x49, then 0x19 in segment 3.
                    if (bTimesToWrite8_09_Programmed == false)
                    { // COMMAND 8
                        //===========================

                        bCommandSuccessful  = SendCommand (SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x09), SN[1], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        // The reply must echo SN[1] for the flag to be set.
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[1]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_09_Programmed = true;
                        }

                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The segment 0 copy of SN[1], at 0x49.
                    if (bTimesToWrite8_49_Programmed == false)
                    { // COMMAND 8
                        // Address 0x49 = 0x48 + 1.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x49), SN[1], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[1]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_49_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The segment 3 copy of SN[1], at 0x19.
                    if (bTimesToWrite8_31_Programmed == false)
                    { // COMMAND 8
                        // Address 0x19 = 0x18 + 1 in segment 3.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(3), (byte)(0x19), SN[1], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[1]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_31_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }




                    // The SN[0] group is the last in each pass: 0x08, 0x48, then 0x18 in segment
                    // 3. After it, the loop returns to SN[7] for the next pass.
                    if (bTimesToWrite8_08_Programmed == false)
                    { // COMMAND 8
                        //===========================

                        bCommandSuccessful  = SendCommand (SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x08), SN[0], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        // An unconfirmed SN[0] location is retried in the next pass only after
                        // every earlier unconfirmed location.
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[0]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_08_Programmed = true;
                        }

                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The segment 0 copy of SN[0], at the base address 0x48.
                    if (bTimesToWrite8_48_Programmed == false)
                    { // COMMAND 8
                        // Address 0x48 = 0x48 + 0.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(0), (byte)(0x48), SN[0], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[0]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_48_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The segment 3 copy of SN[0], at 0x18; this is the last write of a pass.
                    if (bTimesToWrite8_30_Programmed == false)
                    { // COMMAND 8
                        // Address 0x18 = 0x18 + 0 in segment 3.
                        bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, (byte)(3), (byte)(0x18), SN[0], (byte)(0),demandAllSensorData_Input.offset,ref ReadCommandReturn);
                        if ((bCommandSuccessful == true)
                        && (ReadCommandReturn[1]  == SN[0]))
                        {
                            // COMMAND 8: Success!
                            // -------------------
                            bTimesToWrite8_30_Programmed = true;
                        }
                        if (SensorNumber != 0) // Locations for other sensors are also validated. Thread.Sleep is (natural) sensor response time.
                        { 
                            // After the third pass the loop ends even if some flags are still
                            // false.
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }
                }



                // None of the 24 flags is read after the loop, so the RESET below runs however
                // many locations were confirmed. bResetSuccessful on this path comes only from
                // RESET and, for the coordinator, from StartStream.
                switch (SensorNumber)
                {
                    // The coordinator is reset with index 0. Only on success is streaming
                    // restarted and a wait inserted before returning.
                    case SerialPortMethods.enumSensorNumber.ZeroMeaningCoordinator:
                        // RESET SendCommandONE
                        // --------------------
                        RESET(ref demandAllSensorData_Input,ref workerThreadReadProgress_SensorOne,ref sender,false,0,ref bResetSuccessful);
                        // RESET has just written bResetSuccessful through its ref parameter.
                        if (bResetSuccessful == true)
                        {
                            // StartStream receives the same ref bResetSuccessful, so whatever it
                            // stores there is what the caller finally sees.
                            StartStream(false,ref demandAllSensorData_Input,ref workerThreadReadProgress_SensorOne,ref sender,ref bResetSuccessful);
                            // The wait of iSleepTimeInMSBetweenEachSensorRESET follows StartStream
                            // and happens only when RESET succeeded.
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);
                        }
                        // Returning here also keeps the default branch's logging from running.
                        return;
                    // Sensors One to Six map to RESET indexes 1 to 6. Each case passes the same
                    // workerThreadReadProgress_SensorOne and sender, and none restarts the stream
                    // or waits.
                    case SerialPortMethods.enumSensorNumber.One:
                        // RESET SendCommandTWO
                        // --------------------
                        RESET(ref demandAllSensorData_Input,ref workerThreadReadProgress_SensorOne,ref sender,false,1,ref bResetSuccessful);
                        // The return leaves bResetSuccessful as RESET set it.
                        return;
                    case SerialPortMethods.enumSensorNumber.Two:
                        // RESET SendCommandTHREE
                        // ---------------------
                        RESET(ref demandAllSensorData_Input,ref workerThreadReadProgress_SensorOne,ref sender,false,2,ref bResetSuccessful);
                        return;
                    case SerialPortMethods.enumSensorNumber.Three:
                        // RESET SendCommandFOUR
                        // ---------------------
                        RESET(ref demandAllSensorData_Input,ref workerThreadReadProgress_SensorOne,ref sender,false,3,ref bResetSuccessful);
                        return;
                    case SerialPortMethods.enumSensorNumber.Four:
                        // RESET SendCommandFIVE
                        // ---------------------
                        RESET(ref demandAllSensorData_Input,ref workerThreadReadProgress_SensorOne,ref sender,false,4,ref bResetSuccessful);
                        return;
                    case SerialPortMethods.enumSensorNumber.Five:
                        // RESET SendCommandSIX
                        // --------------------
                        RESET(ref demandAllSensorData_Input,ref workerThreadReadProgress_SensorOne,ref sender,false,5,ref bResetSuccessful);
                        return;
                    case SerialPortMethods.enumSensorNumber.Six:
                        // RESET SendCommandSEVEN
                        // ----------------------
                        RESET(ref demandAllSensorData_Input,ref workerThreadReadProgress_SensorOne,ref sender,false,6,ref bResetSuccessful);
                        return;
                    // Any SensorNumber value without a case reaches this branch. No RESET is sent
                    // and bResetSuccessful is forced to false, even though the byte writes above
                    // have already run.
                    default:
                        // Update command-success.
                        // -----------------------
                        bResetSuccessful = false;

                        // Error.
                        // ------
                        if (bDEBUG_ExOnly == true)
                        {
                            // The message is written only when bDEBUG_ExOnly is set; otherwise the
                            // caller sees the failure only through bResetSuccessful.
                            System.Console.WriteLine("\n" + " ! ! Write_NEXT_and_RESET(): Exception: Sensor number not supported.");
                        }
                        // break leads to the end of the method, which ends it the same way the
                        // returns in the other cases do.
                        break;
                }

            }
        }




        // WRITE PREV 1 OFFSET + Immediate RESET FOLLOWING:
        // -----------------------------------------------
        // -----------------------------------------------
        // -----------------------------------------------



        static void Write_PREV_AllEightBytes(ref WorkerThread_SerialPortMethodsIO.DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input,SerialPortMethods.enumSensorNumber SensorNumber,byte[] SN, ref bool bMethodSuccessful, ref WorkerThread_SerialPortMethodsIO.DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender) // EEPROM commands can only be succesfully sent in this proximity.
        {
            // Write_PREV_AllEightBytes writes SN into 24 locations, three per byte, and sets
            // bMethodSuccessful true only when every location echoes its byte within three passes;
            // it sends no RESET. For byte index k the addresses are 0x10+k and 0x40+k in segment 0
            // and 0x10+k in segment 3. For example, k = 7 gives 0x17 and 0x47 in segment 0 and
            // 0x17 in segment 3. As in Write_NEXT_and_RESET, a confirmed location is skipped on
            // later passes.
            bool bTimesToWrite23_Programmed = false, // COMMAND 8
                 bTimesToWrite71_Programmed = false,
                 bTimesToWrite3_1F_Programmed = false,
                 //---------------------------------------------------------------------------
                 bTimesToWrite22_Programmed = false,
                 bTimesToWrite70_Programmed = false,
                 bTimesToWrite3_1E_Programmed = false,
                 //---------------------------------------------------------------------------
                 bTimesToWrite21_Programmed = false,
                 bTimesToWrite69_Programmed = false,
                 bTimesToWrite3_1D_Programmed = false,
               //---------------------------------------------------------------------------
                 bTimesToWrite20_Programmed = false,
                 bTimesToWrite68_Programmed = false,
                 bTimesToWrite3_1C_Programmed = false,
               //---------------------------------------------------------------------------
                 bTimesToWrite19_Programmed = false,
                 bTimesToWrite67_Programmed = false,
                 bTimesToWrite3_1B_Programmed = false,
               //---------------------------------------------------------------------------
                 bTimesToWrite18_Programmed = false,
                 bTimesToWrite66_Programmed = false,
                 bTimesToWrite3_1A_Programmed = false,
               //---------------------------------------------------------------------------
                 bTimesToWrite17_Programmed = false,
                 bTimesToWrite65_Programmed = false,
                 bTimesToWrite3_19_Programmed = false,
                //---------------------------------------------------------------------------
                 bTimesToWrite16_Programmed = false,
                 bTimesToWrite64_Programmed = false,
                 bTimesToWrite3_18_Programmed = false;

            // A location that fails all three passes leaves its flag false, and the method then
            // reports failure. Unlike Write_NEXT_and_RESET, every attempt here sleeps, coordinator
            // included, so the method needs at least 24 sleeps and at most 72.
            for (byte j = 0; j < 3; j++) // For some inexplicable reason, this number of successful data checks need to be performed simultaneously (i.e. quantity of bools one at a time doesn't matter).
            {
                // ===================
                // OFFSET GROUP 8 MSBs
                // ===================
                // 0x17 = 23
                if (bTimesToWrite23_Programmed == false)
                { // COMMAND 8
                    // SN[7] goes to segment 0 at 0x17 = 0x10 + 7.
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x17), SN[7], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    // The flag is set only when the reply's second byte equals SN[7] and
                    // SendCommand reported success.
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[7]))
                    {
                        // COMMAND 8: Success!
                        // -------------------
                        bTimesToWrite23_Programmed = true;
                    }

                    // This sleep runs after every attempted write regardless of SensorNumber,
                    // unlike the coordinator exemption in Write_NEXT_and_RESET.
                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The second copy of SN[7] is skipped on passes 1 and 2 once it is confirmed.
                if (bTimesToWrite71_Programmed == false)
                { // COMMAND 8
                    // Address 0x47 = 0x40 + 7, which is 0x30 above the first copy.
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x47), SN[7], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[7]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite71_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // This write is tracked by its own flag, separately from the segment 0 write at
                // the same address number.
                if (bTimesToWrite3_1F_Programmed == false)
                { // COMMAND 8
                    // The segment 3 write uses the same address 0x17 as the first write; only the
                    // third argument, 3, tells them apart.
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 3, (byte)(0x17), SN[7], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[7]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite3_1F_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
                //****************************************************************************************************************
                // 0x16 = 22
                if (bTimesToWrite22_Programmed == false)
                { // COMMAND 8
                    // The SN[6] group starts here, with each address one below its SN[7]
                    // counterpart: 0x16 = 0x10 + 6.
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x16), SN[6], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[6]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite22_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The segment 0 copy of SN[6], at 0x46 = 0x40 + 6.
                if (bTimesToWrite70_Programmed == false)
                { // COMMAND 8
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x46), SN[6], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[6]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite70_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The segment 3 copy of SN[6] is written at address 0x16.
                if (bTimesToWrite3_1E_Programmed == false)
                { // COMMAND 8
                    // This has the same address number as the 0x16 write above, but in segment 3.
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 3, (byte)(0x16), SN[6], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[6]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite3_1E_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
                //****************************************************************************************************************
                // 0x15 = 21
                if (bTimesToWrite21_Programmed == false)
                { // COMMAND 8
                    // SN[5] group, k = 5: 0x15 here, then 0x45, then 0x15 in segment 3.
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x15), SN[5], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[5]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite21_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The segment 0 copy of SN[5], at 0x45.
                if (bTimesToWrite69_Programmed == false)
                { // COMMAND 8
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x45), SN[5], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[5]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite69_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The segment 3 copy of SN[5]; the segment argument is 3 and the address is 0x15.
                if (bTimesToWrite3_1D_Programmed == false)
                { // COMMAND 8
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 3, (byte)(0x15), SN[5], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[5]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite3_1D_Programmed = true;
                    }

                    // Each attempted write costs a full interval here, so a pass in which all 24
                    // locations are still unconfirmed sleeps 24 times.
                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
                // ****************************************************************************************************************
                // 0x14 = 20
                if (bTimesToWrite20_Programmed == false)
                { // COMMAND 8
                    // SN[4] group, k = 4: 0x14 = 0x10 + 4.
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x14), SN[4], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[4]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite20_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The segment 0 copy of SN[4], at 0x44 = 0x40 + 4.
                if (bTimesToWrite68_Programmed == false)
                { // COMMAND 8
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x44), SN[4], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[4]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite68_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The segment 3 copy of SN[4], at address 0x14.
                if (bTimesToWrite3_1C_Programmed == false)
                { // COMMAND 8
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 3, (byte)(0x14), SN[4], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[4]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite3_1C_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
                // ****************************************************************************************************************
                // 0x13 = 19
                if (bTimesToWrite19_Programmed == false)
                { // COMMAND 8
                    // SN[3] group, k = 3: 0x13 = 0x10 + 3.
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x13), SN[3], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[3]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite19_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The segment 0 copy of SN[3], at 0x43.
                if (bTimesToWrite67_Programmed == false)
                { // COMMAND 8
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x43), SN[3], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[3]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite67_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The segment 3 copy of SN[3], at address 0x13.
                if (bTimesToWrite3_1B_Programmed == false)
                { // COMMAND 8
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 3, (byte)(0x13), SN[3], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[3]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite3_1B_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
                // ****************************************************************************************************************
                // 0x12 = 18
                if (bTimesToWrite18_Programmed == false)
                { // COMMAND 8
                    // SN[2] group, k = 2: 0x12 = 0x10 + 2.
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x12), SN[2], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[2]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite18_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The segment 0 copy of SN[2], at 0x42.
                if (bTimesToWrite66_Programmed == false)
                { // COMMAND 8
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x42), SN[2], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[2]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite66_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The segment 3 copy of SN[2], at address 0x12.
                if (bTimesToWrite3_1A_Programmed == false)
                { // COMMAND 8
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 3, (byte)(0x12), SN[2], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[2]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite3_1A_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
                // ****************************************************************************************************************
                // 0x11 = 17
                if (bTimesToWrite17_Programmed == false)
                { // COMMAND 8
                    // SN[1] group, k = 1: 0x11 = 0x10 + 1.
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x11), SN[1], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[1]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite17_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The segment 0 copy of SN[1], at 0x41.
                if (bTimesToWrite65_Programmed == false)
                { // COMMAND 8
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x41), SN[1], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[1]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite65_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The segment 3 copy of SN[1], at address 0x11.
                if (bTimesToWrite3_19_Programmed == false)
                { // COMMAND 8
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 3, (byte)(0x11), SN[1], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[1]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite3_19_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
                // ****************************************************************************************************************
                // 0x10 = 16
                if (bTimesToWrite16_Programmed == false)
                { // COMMAND 8
                    // SN[0] group, k = 0, at the base addresses: 0x10 here.
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x10), SN[0], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[0]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite16_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The segment 0 copy of SN[0], at 0x40, the lowest address of the 0x40 series.
                if (bTimesToWrite64_Programmed == false)
                { // COMMAND 8
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 0, (byte)(0x40), SN[0], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[0]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite64_Programmed = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // The last write of a pass is the segment 3 copy of SN[0], at address 0x10.
                if (bTimesToWrite3_18_Programmed == false)
                { // COMMAND 8
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Eight, SensorNumber, 3, (byte)(0x10), SN[0], 0,demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if ((bCommandSuccessful == true)
                    && (ReadCommandReturn[1] == SN[0]))
                    {
                        // COMMAND 8: Success Data Flow!
                        // --------------------
                        bTimesToWrite3_18_Programmed = true;
                    }

                    // After this sleep the next pass starts again at SN[7], resending only the
                    // locations whose flags are still false.
                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
            }

            // The nested checks require all 24 flags to be true, and the first false one falls
            // through to the failure assignment. Example: if only the segment 3 copy of SN[0]
            // failed all three passes, every test passes except the innermost, so
            // bMethodSuccessful becomes false.
            if (bTimesToWrite23_Programmed == true)
            {
                if (bTimesToWrite71_Programmed == true)
                {
                    if (bTimesToWrite3_1F_Programmed == true)
                    {
                        if (bTimesToWrite22_Programmed == true)
                        {
                            if (bTimesToWrite70_Programmed == true)
                            {
                                if (bTimesToWrite3_1E_Programmed == true)
                                {
                                    if (bTimesToWrite21_Programmed == true)
                                    {
                                        if (bTimesToWrite69_Programmed == true)
                                        {
                                            if (bTimesToWrite3_1D_Programmed == true)
                                            {
                                                if (bTimesToWrite20_Programmed == true)
                                                {
                                                    if (bTimesToWrite68_Programmed == true)
                                                    {
                                                        if (bTimesToWrite3_1C_Programmed == true)
                                                        {
                                                            if (bTimesToWrite19_Programmed == true)
                                                            {
                                                                if (bTimesToWrite67_Programmed == true)
                                                                {
                                                                    if (bTimesToWrite3_1B_Programmed == true)
                                                                    {
                                                                        if (bTimesToWrite18_Programmed == true)
                                                                        {
                                                                            if (bTimesToWrite66_Programmed == true)
                                                                            {
                                                                                if (bTimesToWrite3_1A_Programmed == true)
                                                                                {
                                                                                    if (bTimesToWrite17_Programmed == true)
                                                                                    {
                                                                                        if (bTimesToWrite65_Programmed == true)
                                                                                        {
                                                                                            if (bTimesToWrite3_19_Programmed == true)
                                                                                            {
                                                                                                if (bTimesToWrite16_Programmed == true)
                                                                                                {
                                                                                                    if (bTimesToWrite64_Programmed == true)
                                                                                                    {
                                                                                                        if (bTimesToWrite3_18_Programmed == true)
                                                                                                        {
                                                                                                            // bMethodSuccessful is set true only here, after
                                                                                                            // every location has echoed its byte.
                                                                                                            bMethodSuccessful = true;
                                                                                                            // The return keeps the failure assignment below from
                                                                                                            // overwriting the success.
                                                                                                            return;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // This line is reached whenever any location stayed unconfirmed. Because both exits
            // assign bMethodSuccessful, the caller's initial value never survives.
            bMethodSuccessful = false;
        }
    }
}
