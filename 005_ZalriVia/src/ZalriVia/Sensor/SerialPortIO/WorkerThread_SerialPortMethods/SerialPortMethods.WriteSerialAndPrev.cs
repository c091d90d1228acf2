/*
 * Writes an 8-byte serial number and a radio channel value into a sensor or the coordinator, one
 * byte per command, and then rewrites the serial number into three slots per byte before a reset.
 * Each method sends enumCommandNumber.Eight through SendCommand and treats a write as confirmed
 * only when the reply byte at index 1 echoes the value sent. Unconfirmed writes are retried in a
 * bounded loop, with a pause between attempts. The methods share static state from the rest of the
 * partial class: bCommandSuccessful and ReadCommandReturn, which every SendCommand call
 * overwrites, plus RF_Coordinator, SN_Coordinator and the sleep and retry settings. Each method
 * reports its outcome only through ref flags; none of them throws on a refused write.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData;
#pragma warning disable 3021

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
  internal static partial class SerialPortMethods
  {
    /// <summary>
    /// Writes the eight bytes of SN into the block chosen by SN_SensorNumber, while SensorNumber
    /// picks the device that receives the commands. Each byte is confirmed separately and retried
    /// for up to five passes. bMethodSuccessful is true only if all eight bytes were echoed back.
    /// bCoordinatorStillConnected can only turn false when the writes fail and the later
    /// coordinator synchronization also fails. SN must hold at least eight elements, or indexing it
    /// throws.
    /// </summary>
    private static void Write_SN_ToBeUsedByTempCmd(ref bool bCoordinatorStillConnected, 
      ref DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber,
                                    byte[] SN, enumSensorNumber SN_SensorNumber, 
                                    ref bool bMethodSuccessful)
    {
      // The debug dump prints every element of SN in hex, so SN must not be null even when only
      // debugging.
      if (bDEBUG_wTemp)
      {
        Console.WriteLine("\nWrite_SN_ToBeUsedByTempCmd() entered. SN_SensorNumber = "
         + SN_SensorNumber + ". SensorNumber = " + SensorNumber);
        for (int i = 0; i < SN.Length; i = i + 1)
        {
          Console.WriteLine(" SN["+i+"] = {0:X}",SN[i]);
        }
      }

      // Both flags start true. A default-case rejection leaves bCoordinatorStillConnected true
      // because the synchronization check below runs only after attempted writes fail.
      bMethodSuccessful = true;
      bCoordinatorStillConnected = true;

      // There is one confirmation flag per SN byte. A byte confirmed in one pass is skipped in
      // later passes, so an acknowledged byte is never rewritten.
      bool bWrite_SN_Reply_0 = false; bool bWrite_SN_Reply_1 = false;
      bool bWrite_SN_Reply_2 = false; bool bWrite_SN_Reply_3 = false;
      bool bWrite_SN_Reply_4 = false; bool bWrite_SN_Reply_5 = false;
      bool bWrite_SN_Reply_6 = false; bool bWrite_SN_Reply_7 = false;

      ////////////////////////////////////////////
      byte SN_7_LSB = 0;
      // These starting values are replaced in every supported case of the switch. On the default
      // path nothing is sent, so they are never used.
      byte SN_7__LSB = 111;

      byte SN_6_LSB = 0;
      byte SN_6__LSB = iSleepTimeInMSBetweenEachTimeAllSensorDataAreReadAndProcessed;

      byte SN_5_LSB = 0;
      byte SN_5__LSB = 109;

      byte SN_4_LSB = 0;
      byte SN_4__LSB = 108;

      byte SN_3_LSB = 0;
      byte SN_3__LSB = 107;

      byte SN_2_LSB = 0;
      byte SN_2__LSB = 106;

      byte SN_1_LSB = 0;
      byte SN_1__LSB = 105;

      byte SN_0_LSB = 0;
      byte SN_0__LSB = 104;

      //take what SN is: NOT sensor number, but SN # to write
      switch (SN_SensorNumber)
      {
        // Every case sets the first value to 0 and the second values to eight consecutive numbers,
        // with SN[0] at the lowest. The blocks run upward by eight for each sensor: coordinator
        // 104–111, One 112–119, through Six 152–159. For example, with Three, SN[7] goes with 135
        // and SN[0] goes with 128, which is 128 + index.
        case enumSensorNumber.ZeroMeaningCoordinator:
          SN_7_LSB = 0;
          SN_7__LSB = 111;

          SN_6_LSB = 0;
          SN_6__LSB = 110;

          SN_5_LSB = 0;
          SN_5__LSB = 109;

          SN_4_LSB = 0;
          SN_4__LSB = 108;

          SN_3_LSB = 0;
          SN_3__LSB = 107;

          SN_2_LSB = 0;
          SN_2__LSB = 106;

          SN_1_LSB = 0;
          SN_1__LSB = 105;

          SN_0_LSB = 0;
          SN_0__LSB = 104;
          break;
        case enumSensorNumber.One:
          SN_7_LSB = 0;
          SN_7__LSB = 119;

          SN_6_LSB = 0;
          SN_6__LSB = 118;

          SN_5_LSB = 0;
          SN_5__LSB = 117;

          SN_4_LSB = 0;
          SN_4__LSB = 116;

          SN_3_LSB = 0;
          SN_3__LSB = 115;

          SN_2_LSB = 0;
          SN_2__LSB = 114;

          SN_1_LSB = 0;
          SN_1__LSB = 113;

          SN_0_LSB = 0;
          SN_0__LSB = 112;
          break;

        case enumSensorNumber.Two:
          SN_7_LSB = 0;
          SN_7__LSB = 127;

          SN_6_LSB = 0;
          SN_6__LSB = 126;

          SN_5_LSB = 0;
          SN_5__LSB = 125;

          SN_4_LSB = 0;
          SN_4__LSB = 124;

          SN_3_LSB = 0;
          SN_3__LSB = 123;

          SN_2_LSB = 0;
          SN_2__LSB = 122;

          SN_1_LSB = 0;
          SN_1__LSB = 121;

          SN_0_LSB = 0;
          SN_0__LSB = 120;
          break;

        case enumSensorNumber.Three:
          SN_7_LSB = 0;
          SN_7__LSB = 135;

          SN_6_LSB = 0;
          SN_6__LSB = 134;

          SN_5_LSB = 0;
          SN_5__LSB = 133;

          SN_4_LSB = 0;
          SN_4__LSB = 132;

          SN_3_LSB = 0;
          SN_3__LSB = 131;

          SN_2_LSB = 0;
          SN_2__LSB = 130;

          SN_1_LSB = 0;
          SN_1__LSB = 129;

          SN_0_LSB = 0;
          SN_0__LSB = 128;
          break;

        case enumSensorNumber.Four:
          SN_7_LSB = 0;
          SN_7__LSB = 143;

          SN_6_LSB = 0;
          SN_6__LSB = 142;

          SN_5_LSB = 0;
          SN_5__LSB = 141;

          SN_4_LSB = 0;
          SN_4__LSB = 140;

          SN_3_LSB = 0;
          SN_3__LSB = 139;

          SN_2_LSB = 0;
          SN_2__LSB = 138;

          SN_1_LSB = 0;
          SN_1__LSB = 137;

          SN_0_LSB = 0;
          SN_0__LSB = 136;
          break;

        case enumSensorNumber.Five:
          SN_7_LSB = 0;
          SN_7__LSB = 151;

          SN_6_LSB = 0;
          SN_6__LSB = 150;

          SN_5_LSB = 0;
          SN_5__LSB = 149;

          SN_4_LSB = 0;
          SN_4__LSB = 148;

          SN_3_LSB = 0;
          SN_3__LSB = 147;

          SN_2_LSB = 0;
          SN_2__LSB = 146;

          SN_1_LSB = 0;
          SN_1__LSB = 145;

          SN_0_LSB = 0;
          SN_0__LSB = 144;
          break;

        case enumSensorNumber.Six:
          SN_7_LSB = 0;
          SN_7__LSB = 159;

          SN_6_LSB = 0;
          SN_6__LSB = 158;

          SN_5_LSB = 0;
          SN_5__LSB = 157;

          SN_4_LSB = 0;
          SN_4__LSB = 156;

          SN_3_LSB = 0;
          SN_3__LSB = 155;

          SN_2_LSB = 0;
          SN_2__LSB = 154;

          SN_1_LSB = 0;
          SN_1__LSB = 153;

          SN_0_LSB = 0;
          SN_0__LSB = 152;
          break;

        // An unsupported SN_SensorNumber sends no commands. It only marks the method as failed.
        default:
          if (bDEBUG_wTemp || bDEBUG_ExOnly)
          {
            Console.WriteLine("\nWrite_SN_ToBeUsedByTempCmd(): Exception. SN_SensorNumber = " 
          + SN_SensorNumber);
          }
          bMethodSuccessful = false;
          break;
      }

      // This guard skips all serial writes when the switch rejected SN_SensorNumber.
      if (bMethodSuccessful == true)
      {
        ////// this retry basis is needed to fix occ rare fail....
        for (int i = 0; i < 5; i = i+1)
        {
          // Each of the five passes visits bytes 7 down to 0 and resends only the unconfirmed
          // ones. The worst case is therefore 40 commands, each followed by a sleep.
          if (bWrite_SN_Reply_7 == false)
          {
            //WRITE sensor serial number [should return written serial number]:  
            bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                             , SensorNumber,
                                             SN_7_LSB, SN_7__LSB, SN[7],
                                             0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
            // A transport-level success alone is not enough. The reply byte at index 1 must equal
            // the byte just written. ReadCommandReturn is a shared buffer that each SendCommand
            // call overwrites, so it must be checked before the next send.
            if (bCommandSuccessful == true
              && ReadCommandReturn[1] == SN[7])
            {
              bWrite_SN_Reply_7 = true;
            }
            // The pause runs after every attempt, whether or not it was confirmed, so consecutive
            // writes are always spaced by iSleepTimeInMSBetweenEEPROMcommands.
            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
          }

          if (bWrite_SN_Reply_6 == false)
          {
            //WRITE sensor serial number [should return written serial number]:  
            bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                             , SensorNumber,
                                             SN_6_LSB, SN_6__LSB, SN[6],
                                             0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
            if (bCommandSuccessful == true
              && ReadCommandReturn[1] == SN[6])
            {
              bWrite_SN_Reply_6 = true;
            }
            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
          }


          if (bWrite_SN_Reply_5 == false)
          {
            //WRITE sensor serial number [should return written serial number]:  
            bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                             , SensorNumber,
                                             SN_5_LSB, SN_5__LSB, SN[5],
                                             0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
            if (bCommandSuccessful == true
              && ReadCommandReturn[1] == SN[5])
            {
              bWrite_SN_Reply_5 = true;
            }
            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
          }



          if (bWrite_SN_Reply_4 == false)
          {
            //WRITE sensor serial number [should return written serial number]:  
            bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                             , SensorNumber,
                                             SN_4_LSB, SN_4__LSB, SN[4],
                                             0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
            if (bCommandSuccessful == true
              && ReadCommandReturn[1] == SN[4])
            {
              bWrite_SN_Reply_4 = true;
            }
            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
          }



          if (bWrite_SN_Reply_3 == false)
          {
            //WRITE sensor serial number [should return written serial number]:  
            bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                             , SensorNumber,
                                             SN_3_LSB, SN_3__LSB, SN[3],
                                             0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
            if (bCommandSuccessful == true
              && ReadCommandReturn[1] == SN[3])
            {
              bWrite_SN_Reply_3 = true;
            }
            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
          }




          if (bWrite_SN_Reply_2 == false)
          {
            //WRITE sensor serial number [should return written serial number]:  
            bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                             , SensorNumber,
                                             SN_2_LSB, SN_2__LSB, SN[2],
                                             0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
            if (bCommandSuccessful == true
              && ReadCommandReturn[1] == SN[2])
            {
              bWrite_SN_Reply_2 = true;
            }
            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
          }




          if (bWrite_SN_Reply_1 == false)
          {
            //WRITE sensor serial number [should return written serial number]:  
            bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                             , SensorNumber,
                                             SN_1_LSB, SN_1__LSB, SN[1],
                                             0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
            if (bCommandSuccessful == true
              && ReadCommandReturn[1] == SN[1])
            {
              bWrite_SN_Reply_1 = true;
            }
            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
          }



          // SN[0] is the last byte written in each pass. A failure here is retried only on the
          // next pass, after bytes 7–1 are rechecked.
          if (bWrite_SN_Reply_0 == false)
          {
            //WRITE sensor serial number [should return written serial number]:  
            bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                             , SensorNumber,
                                             SN_0_LSB, SN_0__LSB, SN[0],
                                             0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
            if (bCommandSuccessful == true
              && ReadCommandReturn[1] == SN[0])
            {
              bWrite_SN_Reply_0 = true;
            }
            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
          }

        }//for (int i = 0; i < 5; i = i+1)

        // Success requires all eight flags. A partial result counts as failure even though the
        // confirmed bytes have already been written and are not rolled back.
        if (bWrite_SN_Reply_7 == true && bWrite_SN_Reply_6 == true 
          && bWrite_SN_Reply_5 == true && bWrite_SN_Reply_4 == true 
          && bWrite_SN_Reply_3 == true && bWrite_SN_Reply_2 == true 
          && bWrite_SN_Reply_1 == true && bWrite_SN_Reply_0 == true)
        {
          bMethodSuccessful = true;
        }
        else
        {
          if (bDEBUG_wTemp)
          {
            Console.WriteLine("\nWrite_SN_ToBeUsedByTempCmd(): Failed to acknowledge write eeprom commands.");
          }
          bMethodSuccessful = false;
        }

        // After a failure, SynchronizeCoordinator decides whether the coordinator still answers.
        // Its result is stored in the shared bCoordinatorSynchronized field and copied into the
        // caller's flag.
        if (bMethodSuccessful == false)
        {
          //is coordinator alive? Should be, but it's possible that it has been removed.
          bCoordinatorSynchronized = SynchronizeCoordinator();
          if (bCoordinatorSynchronized == true)
          {
            bCoordinatorStillConnected = true;
          }
          else
          {
            bCoordinatorStillConnected = false;
          }
        }
      }


      // The final debug line reports whichever value bMethodSuccessful ended with, including the
      // early default-case failure.
      if(bDEBUG_wTemp)
      {
        Console.WriteLine("\nWrite_SN_ToBeUsedByTempCmd() exiting with  bMethodSuccessful= " + bMethodSuccessful);
      }
    }//end of: private static void Write_SN_ToBeUsedByTempCmd(ref bool bCoordinatorStillConnected, 




    //Needs to move channel to what it was originally, before TEMP_I2C_RES cmd was first used.
    private static void Write_Original_RF(enumSensorNumber SensorNumber, byte NEW_RF,
      ref bool _bMethodSuccessful, ref DemandAllSensorData_Input demandAllSensorData_Input)
    {

      // This flag starts true. If the loop count below is zero or negative, no command is sent and
      // the method reports success.
      bool bWriteRF_OnlyAsk_Reply_7 = true;

      // The attempt count is the value of iSleepTimeInMSToAwaitMessageReplyFromCoordinator, used
      // here as a retry limit. The loop leaves at the first confirmed reply.
      for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i = i + 1)
      {

        // Each attempt sends one write that pairs the fixed values 0 and 33 with NEW_RF. The
        // attempt is confirmed when the reply at index 1 echoes NEW_RF.
        bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                         , SensorNumber,
                                         0, 33, NEW_RF,
                                         0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
        if (bCommandSuccessful == true
          && ReadCommandReturn[1] == NEW_RF)
        {
          bWriteRF_OnlyAsk_Reply_7 = true;
          break;
        }
        else
        {
          // The flag is cleared on each failed attempt, so after the loop it reflects only the
          // last attempt.
          bWriteRF_OnlyAsk_Reply_7 = false;
        }
        // The pause is skipped when the target is the coordinator, so coordinator attempts run
        // back to back. Sensor attempts wait between tries.
        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
        {
          Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }
      }


      if (bWriteRF_OnlyAsk_Reply_7 == true)
      {
        _bMethodSuccessful = true;

        // The cached RF_Coordinator changes only when the coordinator itself was written. Writes
        // to sensors leave it as it was.
        if (SensorNumber == enumSensorNumber.ZeroMeaningCoordinator)
        {
          // Each byte from 0x0b to 0x1a maps to the enum member whose name carries the same hex
          // value. For example, NEW_RF = 0x10 stores CH11_0x10. A higher byte gives a lower CH
          // number.
          if (NEW_RF == 0x0b)
          {
            RF_Coordinator = enumRadioChannelNumber.CH16_0x0B;
          }
          else if (NEW_RF == 0x0c)
          {
            RF_Coordinator = enumRadioChannelNumber.CH15_0x0C;
          }
          else if (NEW_RF == 0x0d)
          {
            RF_Coordinator = enumRadioChannelNumber.CH14_0x0D;
          }
          else if (NEW_RF == 0x0e)
          {
            RF_Coordinator = enumRadioChannelNumber.CH13_0x0E;
          }
          else if (NEW_RF == 0x0f)
          {
            RF_Coordinator = enumRadioChannelNumber.CH12_0x0F;
          }
          else if (NEW_RF == 0x10)
          {
            RF_Coordinator = enumRadioChannelNumber.CH11_0x10;
          }
          else if (NEW_RF == 0x11)
          {
            RF_Coordinator = enumRadioChannelNumber.CH10_0x11;
          }
          else if (NEW_RF == 0x12)
          {
            RF_Coordinator = enumRadioChannelNumber.CH9_0x12;
          }
          else if (NEW_RF == 0x13)
          {
            RF_Coordinator = enumRadioChannelNumber.CH8_0x13;
          }
          else if (NEW_RF == 0x14)
          {
            RF_Coordinator = enumRadioChannelNumber.CH7_0x14;
          }
          else if (NEW_RF == 0x15)
          {
            RF_Coordinator = enumRadioChannelNumber.CH6_0x15;
          }
          else if (NEW_RF == 0x16)
          {
            RF_Coordinator = enumRadioChannelNumber.CH5_0x16;
          }
          else if (NEW_RF == 0x17)
          {
            RF_Coordinator = enumRadioChannelNumber.CH4_0x17;
          }
          else if (NEW_RF == 0x18)
          {
            RF_Coordinator = enumRadioChannelNumber.CH3_0x18;
          }
          else if (NEW_RF == 0x19)
          {
            RF_Coordinator = enumRadioChannelNumber.CH2_0x19;
          }
          else if (NEW_RF == 0x1a)
          {
            RF_Coordinator = enumRadioChannelNumber.CH1_0x1A;

          }
          else
          {
            // A confirmed write with an unlisted value still leaves _bMethodSuccessful true. Only
            // the cached RF_Coordinator keeps its previous value.
            if (bDEBUG_RC || bDEBUG_ExOnly)
            {
              Console.WriteLine("\nWrite_Original_RF(): Exception 7j1.  RF not supported. Class var 'RF_Coordinator' not updated.");
            }
          }
          // This prints the cached channel even when the unlisted-value branch left it unchanged.
          if (bDEBUG_RC || bDEBUG_ExOnly)
          {
            Console.WriteLine("\nWrite_Original_RF(): Updated class var RF_Coordinator = " + RF_Coordinator);
          }
        }

      }//reply is present
      else
      {
        // Any unconfirmed final attempt reports failure. RF_Coordinator is not touched on this
        // path.
        _bMethodSuccessful = false;
      }
    }//end of method: private static void Write_Original_RF(



    /// <summary>
    /// Either resets the coordinator directly, or writes the eight SN bytes into three slots each
    /// on the target and then runs RESET for that sensor. On the slot path, bResetSuccessful ends
    /// false whenever any of the 24 writes was not confirmed. Otherwise it holds whatever RESET
    /// reports.
    /// </summary>
    private static void Write_PREV_and_RESET(bool bWritePermanently, 
      enumSensorNumber SensorNumber, byte[] SN, ref bool bResetSuccessful,
      ref DemandAllSensorData_Input demandAllSensorData_Input, 
      ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender)
    {

      bool bIsCurrentSensorCoordinator = false;

      // With bWritePermanently true, the comparison against SN_Coordinator is skipped, so even a
      // matching serial number takes the slot-writing path.
      if (bWritePermanently == true)
      {
        //if working with a sensor... we don't even want to know if its sn and coord's sn are same..
        bIsCurrentSensorCoordinator = false;
      }
      else
      {
        // All eight bytes must match for the target to count as the coordinator. Both arrays
        // therefore need at least eight elements.
        if (SN[0] == SN_Coordinator[0] && SN[1] == SN_Coordinator[1] && SN[2] == SN_Coordinator[2] && SN[3] == SN_Coordinator[3] && SN[4] == SN_Coordinator[4] && SN[5] == SN_Coordinator[5] && SN[6] == SN_Coordinator[6] && SN[7] == SN_Coordinator[7])
        {
          bIsCurrentSensorCoordinator = true;
        }
        else
        {
          bIsCurrentSensorCoordinator = false;
        }
      }


      // The coordinator path sends enumCommandNumber.Eleven with 1, 0 and 104, and counts a reply
      // of 1 at index 1 as success. It returns without any slot writes or RESET. If the loop count
      // is zero or negative, bResetSuccessful keeps the caller's value.
      if (bIsCurrentSensorCoordinator == true)
      {
        for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i = i + 1)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eleven
                                           , SensorNumber,
                                           01, 00, 104,
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == 1)
          {
            bResetSuccessful = true;
            break;
          }
          // The flag is cleared after each unconfirmed attempt, so running out of attempts leaves
          // it false.
          bResetSuccessful = false;
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i = i + 1)
        return;
      }//if (bIsCurrentSensorCoordinator == true)

      // Each byte has three flags, one for each of its three slot writes. NA and NA7 pair with
      // first value 0, and A7 pairs with first value 3.
      bool bNA_Reply_7 = false, bNA7_Reply_7 = false;

      bool bNA_Reply_6 = false, bNA7_Reply_6 = false;

      bool bNA_Reply_5 = false, bNA7_Reply_5 = false;

      bool bNA_Reply_4 = false, bNA7_Reply_4 = false;

      bool bNA_Reply_3 = false, bNA7_Reply_3 = false;

      bool bNA_Reply_2 = false, bNA7_Reply_2 = false;

      bool bNA_Reply_1 = false, bNA7_Reply_1 = false;

      bool bNA_Reply_0 = false, bNA7_Reply_0 = false;

      bool bA7_Reply_7 = false;
      bool bA7_Reply_6 = false;
      bool bA7_Reply_5 = false;
      bool bA7_Reply_4 = false;
      bool bA7_Reply_3 = false;
      bool bA7_Reply_2 = false;
      bool bA7_Reply_1 = false;
      bool bA7_Reply_0 = false;

      // Each of the three passes goes from byte 7 down to 0 and sends the three slot writes for
      // each byte that is still unconfirmed. The worst case is 72 commands, each followed by a
      // sleep.
      for (int i = 0; i < 3; i = i + 1)
      {
        if (bNA_Reply_7 == false)
        {
          // For byte k, the three slots use the value pairs (0, 16+k), (0, 64+k) and (3, 16+k).
          // For example, SN[7] is written with (0,23), (0,71) and (3,23), and SN[0] with (0,16),
          // (0,64) and (3,16).
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 23, SN[7],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[7])
          {
            bNA_Reply_7 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        // This is the second slot for SN[7], with second value 64+7. It is confirmed independently
        // of the first slot, so one may succeed while the other is retried.
        if (bNA7_Reply_7 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 71, SN[7],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[7])
          {
            bNA7_Reply_7 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A


        // The third slot for SN[7] repeats second value 23 but with first value 3. It has its own
        // flag and retries.
        if (bA7_Reply_7 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           3, 23, SN[7],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[7])
          {
            bA7_Reply_7 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        if (bNA_Reply_6 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 22, SN[6],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[6])
          {
            bNA_Reply_6 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        if (bNA7_Reply_6 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 70, SN[6],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[6])
          {
            bNA7_Reply_6 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        if (bA7_Reply_6 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           3, 22, SN[6],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[6])
          {
            bA7_Reply_6 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        if (bNA_Reply_5 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 21, SN[5],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[5])
          {
            bNA_Reply_5 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A


        if (bNA7_Reply_5 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 69, SN[5],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[5])
          {
            bNA7_Reply_5 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        if (bA7_Reply_5 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           3, 21, SN[5],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[5])
          {
            bA7_Reply_5 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        if (bNA_Reply_4 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 20, SN[4],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[4])
          {
            bNA_Reply_4 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A


        if (bNA7_Reply_4 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 68, SN[4],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[4])
          {
            bNA7_Reply_4 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        if (bA7_Reply_4 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           3, 20, SN[4],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[4])
          {
            bA7_Reply_4 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        if (bNA_Reply_3 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 19, SN[3],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[3])
          {
            bNA_Reply_3 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A


        if (bNA7_Reply_3 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 67, SN[3],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[3])
          {
            bNA7_Reply_3 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        if (bA7_Reply_3 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           3, 19, SN[3],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[3])
          {
            bA7_Reply_3 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        if (bNA_Reply_2 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 18, SN[2],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[2])
          {
            bNA_Reply_2 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A


        if (bNA7_Reply_2 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 66, SN[2],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[2])
          {
            bNA7_Reply_2 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        if (bA7_Reply_2 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           3, 18, SN[2],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[2])
          {
            bA7_Reply_2 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        if (bNA_Reply_1 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 17, SN[1],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[1])
          {
            bNA_Reply_1 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A


        if (bNA7_Reply_1 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 65, SN[1],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[1])
          {
            bNA7_Reply_1 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        if (bA7_Reply_1 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           3, 17, SN[1],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[1])
          {
            bA7_Reply_1 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        // SN[0] closes each pass. Its slots use 16, 64 and 16, the lowest numbers in the pattern.
        if (bNA_Reply_0 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 16, SN[0],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[0])
          {
            bNA_Reply_0 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A


        if (bNA7_Reply_0 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           0, 64, SN[0],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[0])
          {
            bNA7_Reply_0 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

        if (bA7_Reply_0 == false)
        {
          bCommandSuccessful = SendCommand(enumCommandNumber.Eight
                                           , SensorNumber,
                                           3, 16, SN[0],
                                           0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
          if (bCommandSuccessful == true
            && ReadCommandReturn[1] == SN[0])
          {
            bA7_Reply_0 = true;
          }
          System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
        }//if new write A

      }//for (int i = 0; i < 3; i = i + 1)

      // A single unconfirmed write among the 24 fails the whole operation. The method then returns
      // before RESET, so no reset is attempted on a partially written serial number.
      if (!(bNA_Reply_0 && bNA_Reply_1 && bNA_Reply_2 && bNA_Reply_3 && bNA_Reply_4 && bNA_Reply_5 && bNA_Reply_6 && bNA_Reply_7
        && bNA7_Reply_0 && bNA7_Reply_1 && bNA7_Reply_2 && bNA7_Reply_3 && bNA7_Reply_4 && bNA7_Reply_5 && bNA7_Reply_6 && bNA7_Reply_7
        && bA7_Reply_0 && bA7_Reply_1 && bA7_Reply_2 && bA7_Reply_3 && bA7_Reply_4 && bA7_Reply_5 && bA7_Reply_6 && bA7_Reply_7))
      {
        if (bDEBUG_ExOnly)
        {
          Console.WriteLine("\n ! ! Write_PREV_and_RESET(): Failed to acknowledge write eeprom commands.");
        }
        bResetSuccessful = false;
        return;
      }

      // The reset is chosen by SensorNumber alone. It runs only when every slot write above was
      // confirmed, and its result overwrites bResetSuccessful. The same progress object,
      // workerThreadReadProgress_SensorOne, is passed for every sensor.
      switch (SensorNumber)
      {
        // The number passed to RESET matches the enum member, 1 for One through 6 for Six. The
        // boolean argument is always false here.
        case enumSensorNumber.One:
          RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
            false, 1,
            ref bResetSuccessful);
          break;
        case enumSensorNumber.Two:
          RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, 
            false, 2,
            ref bResetSuccessful);
          break;
        case enumSensorNumber.Three:
          RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, 
            false, 3,
            ref bResetSuccessful);
          break;
        case enumSensorNumber.Four:
          RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 4,
            ref bResetSuccessful);
          break;
        case enumSensorNumber.Five:
          RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 5,
            ref bResetSuccessful);
          break;
        case enumSensorNumber.Six:
          RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, 
            false, 6,
            ref bResetSuccessful);
          break;

        // The coordinator enum lands here when it reaches the slot path, either through
        // bWritePermanently or a serial number that differs from SN_Coordinator. In that case all
        // 24 slot writes have already been sent before the failure is reported.
        default:
          bResetSuccessful = false;
          if (bDEBUG_ExOnly)
          {
            Console.WriteLine("\n ! ! Write_PREV_and_RESET(): Exception: Sensor number not supported.");
          }
          break;
      }//switch (SensorNumber)
    }//private static void Write_PREV_and_RESET(bool bWritePermanently, enumSensorNumber SensorNumber,
  }// class SerialPortMethods
}// namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
#pragma warning restore 3021
