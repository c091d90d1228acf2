/*
 * Moves each installed, unconfirmed sensor and the coordinator from the channel recorded for that
 * sensor to one new radio channel, taking sensors in the order six down to one. For each sensor it
 * turns the recorded channel number into an RF byte, contacts the sensor, switches both ends to
 * the new byte, checks the sensor with a serial-number comparison and records the result through
 * Write_Original_RF and Store_RF_States. A failure fires a progress event and blocks until a
 * retry-or-abort decision appears in the shared progress object. A retry re-enters the method with
 * the finished sensors flagged confirmed. Finally the current channel is read back into
 * RADIO_CHANNEL.
 */
using System;
using System.IO;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms;
using ClassDefinitions;
using HardwareAndOSmethods;
using FormsMethods;
using ArrayMethods;
using SpeedOMeterMethods;
using BubbleInclinometersMethods;
using StructureAccelerationMethods;
using SlopeAndDepthMethods;
using ViansMESAmethods;
using OldSliderMethods;
using GuideDialogMethods;
using TimeAndPlaceMethods;
using System.Data.SqlServerCe;
using DataBaseOperationsCE;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    /// <summary>
    /// The methods for serial port operations for ZalriVia: 
    /// Memory from EEPROM read and write, control of RC_X1000 and test of RC_XLite etc.
    /// Receiver setup for the sensors and other many hardware access methods are also here.
    /// </summary>
    static partial class SerialPortMethods
    {
        #region ChangeRadioChannel()
        /// <summary>
        /// The six bNEW_RF_SensorN_Confirmed flags run in sensor order one to six, and a true flag
        /// skips that sensor's block entirely. bRetryOnGoing selects the longer recovery sequence
        /// and forces it even when the direct contact fails; it is cleared after each sensor that
        /// completes. DAInputL and workerThreadReadProgress_SensorOne are ref parameters, so a
        /// recursive retry works on the caller's own variables. bMethodSuccessful comes back
        /// through ref: it is set true on entry, and in this method only an Abort choice or a
        /// caught exception sets it false.
        /// </summary>
        private static void ChangeRadioChannel(enumRadioChannelNumber NewRadioChannelIncoming, bool bRetryOnGoing,
            ref WorkerThread_SerialPortMethodsIO.DemandAllSensorData.DemandAllSensorData_Input DAInputL,
            ref WorkerThread_SerialPortMethodsIO.DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne, 
            bool bNEW_RF_Sensor1_Confirmed, bool bNEW_RF_Sensor2_Confirmed, bool bNEW_RF_Sensor3_Confirmed,
            bool bNEW_RF_Sensor4_Confirmed, bool bNEW_RF_Sensor5_Confirmed, bool bNEW_RF_Sensor6_Confirmed,
            ref object sender, ref bool bMethodSuccessful)
        {
            // Everything runs inside one try. An exception from any hardware or storage call jumps
            // to the handlers at the end, which skips all remaining sensors as well as the
            // bDirectSingleSensorLinkRunning and RADIO_CHANNEL updates.
            try
            {
                // bDEBUG_RC is a static switch of this class that gates the console tracing in
                // this method. The one exception is the unknown-channel trace, which bDEBUG_ExOnly
                // can also enable. While bDEBUG_RC is off, this method never changes
                // iDEBUG_Counter.
                if (bDEBUG_RC)
                    Console.WriteLine("\n + + Entering ChangeRadioChannel() with NewRadioChannelIncoming = " + NewRadioChannelIncoming.ToString());

                // Setting the decision to NONE_EXIT is what makes the wait loops below block. A
                // recursive retry also passes through here, so the TryAgain that caused it is
                // wiped before any new failure. Without this reset, a leftover Abort or TryAgain
                // would end the first wait loop at once and would be acted on again.
                workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo = enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT;
                // The flag starts optimistic. It is passed by ref into the recursive retry call,
                // which sets it true again here. So after a TryAgain, the value the outermost
                // caller sees is the one the innermost call leaves.
                bMethodSuccessful = true;

                // These hold the byte of the channel each sensor was on, derived from its stored
                // channel number. They stay 0 when a sensor's block is skipped. When filled, they
                // are written to the coordinator through Write_Original_RF wherever the
                // coordinator has to be put back on that sensor's old channel.
                byte OriginalRF_Sensor1 = 0;
                byte OriginalRF_Sensor2 = 0;
                byte OriginalRF_Sensor3 = 0;
                byte OriginalRF_Sensor4 = 0;
                byte OriginalRF_Sensor5 = 0;
                byte OriginalRF_Sensor6 = 0;

                // These are placeholders. For an installed sensor, Read_RF_States replaces the
                // array through its out parameter. An absent sensor keeps this zero-filled
                // two-element array, but its element 0 is never read, because every use sits
                // behind the same installed check. Element 1 is not read anywhere in this method.
                int[] RF_Sensor1 = new int[2];
                int[] RF_Sensor2 = new int[2];
                int[] RF_Sensor3 = new int[2];
                int[] RF_Sensor4 = new int[2];
                int[] RF_Sensor5 = new int[2];
                int[] RF_Sensor6 = new int[2];

                // All stored states are read up front, before any channel changes. So each
                // sensor's mapping below uses the value read on entry, whatever Store_RF_States
                // calls were made for the sensors handled before it. The reads are not gated by
                // the confirmed flags, so a retry call also reads sensors it will then skip.
                if (DAInputL.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    DAInputL.mainMenuForm.ex.Read_RF_States(1, out RF_Sensor1);
                if (DAInputL.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    DAInputL.mainMenuForm.ex.Read_RF_States(2, out RF_Sensor2);
                if (DAInputL.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    DAInputL.mainMenuForm.ex.Read_RF_States(3, out RF_Sensor3);
                if (DAInputL.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    DAInputL.mainMenuForm.ex.Read_RF_States(4, out RF_Sensor4);
                if (DAInputL.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    DAInputL.mainMenuForm.ex.Read_RF_States(5, out RF_Sensor5);
                if (DAInputL.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    DAInputL.mainMenuForm.ex.Read_RF_States(6, out RF_Sensor6);

                // Every branch of the switch below assigns NEW_RF, including default. That
                // satisfies C#'s definite-assignment rule for the later uses in Write_Original_RF
                // and the traces.
                byte NEW_RF;

                // NONE_EXIT marks a sensor whose old channel has not been mapped in this call.
                // Once set, these enums feed the temporary coordinator change that puts the
                // coordinator back on that sensor's old channel.
                enumRadioChannelNumber OldRadioChannel_Sensor1 = enumRadioChannelNumber.NONE_EXIT;
                enumRadioChannelNumber OldRadioChannel_Sensor2 = enumRadioChannelNumber.NONE_EXIT;
                enumRadioChannelNumber OldRadioChannel_Sensor3 = enumRadioChannelNumber.NONE_EXIT;
                enumRadioChannelNumber OldRadioChannel_Sensor4 = enumRadioChannelNumber.NONE_EXIT;
                enumRadioChannelNumber OldRadioChannel_Sensor5 = enumRadioChannelNumber.NONE_EXIT;
                enumRadioChannelNumber OldRadioChannel_Sensor6 = enumRadioChannelNumber.NONE_EXIT;

                // This is the channel number 1 to 16 that is handed to Store_RF_States. NEW_RF
                // carries the same choice in byte form for Write_Original_RF.
                int NEW_NumericalRadioChannel = 0;

                // Each channel n maps to RF byte 0x1B − n, so the sixteen channels run from 0x1A
                // for channel 1 down to 0x0B for channel 16. Example: CH5_0x16 gives NEW_RF = 0x1B
                // − 5 = 0x16 and NEW_NumericalRadioChannel = 5. The per-sensor switches further
                // down apply the same relation in reverse to the stored channel numbers.
                switch (NewRadioChannelIncoming)
                {
                    // The highest channel number pairs with the lowest byte: 16 and 0x0B = 0x1B −
                    // 16.
                    case enumRadioChannelNumber.CH16_0x0B:
                        NEW_RF = 0x0B;
                        NEW_NumericalRadioChannel = 16;
                        break;
                    case enumRadioChannelNumber.CH15_0x0C:
                        NEW_RF = 0x0C;
                        NEW_NumericalRadioChannel = 15;
                        break;
                    case enumRadioChannelNumber.CH14_0x0D:
                        NEW_RF = 0x0D;
                        NEW_NumericalRadioChannel = 14;
                        break;
                    case enumRadioChannelNumber.CH13_0x0E:
                        NEW_RF = 0x0E;
                        NEW_NumericalRadioChannel = 13;
                        break;
                    case enumRadioChannelNumber.CH12_0x0F:
                        NEW_RF = 0x0F;
                        NEW_NumericalRadioChannel = 12;
                        break;
                    case enumRadioChannelNumber.CH11_0x10:
                        NEW_RF = 0x10;
                        NEW_NumericalRadioChannel = 11;
                        break;
                    case enumRadioChannelNumber.CH10_0x11:
                        NEW_RF = 0x11;
                        NEW_NumericalRadioChannel = 10;
                        break;
                    case enumRadioChannelNumber.CH9_0x12:
                        NEW_RF = 0x12;
                        NEW_NumericalRadioChannel = 9;
                        break;
                    case enumRadioChannelNumber.CH8_0x13:
                        NEW_RF = 0x13;
                        NEW_NumericalRadioChannel = 8;
                        break;
                    case enumRadioChannelNumber.CH7_0x14:
                        NEW_RF = 0x14;
                        NEW_NumericalRadioChannel = 7;
                        break;
                    case enumRadioChannelNumber.CH6_0x15:
                        NEW_RF = 0x15;
                        NEW_NumericalRadioChannel = 6;
                        break;
                    case enumRadioChannelNumber.CH5_0x16:
                        NEW_RF = 0x16;
                        NEW_NumericalRadioChannel = 5;
                        break;
                    case enumRadioChannelNumber.CH4_0x17:
                        NEW_RF = 0x17;
                        NEW_NumericalRadioChannel = 4;
                        break;
                    case enumRadioChannelNumber.CH3_0x18:
                        NEW_RF = 0x18;
                        NEW_NumericalRadioChannel = 3;
                        break;
                    case enumRadioChannelNumber.CH2_0x19:
                        NEW_RF = 0x19;
                        NEW_NumericalRadioChannel = 2;
                        break;
                    // Channel 1 takes byte 0x1A, which is the same pair the default branch falls
                    // back to.
                    case enumRadioChannelNumber.CH1_0x1A:
                        NEW_RF = 0x1A;
                        NEW_NumericalRadioChannel = 1;
                        break;
                    // Any value not among the sixteen cases, for instance NONE_EXIT, is treated as
                    // channel 1 with byte 0x1A. The method then carries on with that channel
                    // instead of stopping.
                    default:
                        if (bDEBUG_RC || bDEBUG_ExOnly)
                            Console.WriteLine(
                            "\nChangeRadioChannel(): Exception. 'RadioChannelIncoming' unknown. Using 0x1A.");
                        NEW_RF = 0x1A;
                        NEW_NumericalRadioChannel = 1;
                        break;
                }

                // Sensor six is handled first. Its block is skipped completely when the sensor is
                // not installed or is flagged confirmed. In that case its old-channel variables
                // keep their initial values.
                if (DAInputL.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    if (!bNEW_RF_Sensor6_Confirmed)
                    {
                        // This reverse-maps the stored channel number k, element 0 from
                        // Read_RF_States, to byte 0x1B − k and its enum. Example: k = 12 gives
                        // 0x0F and CH12_0x0F. For sensor six, these two values are used only on
                        // the retry path and in its trace.
                        switch (RF_Sensor6[0])
                        {
                            case 1:
                                OriginalRF_Sensor6 = 0x1A;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH1_0x1A;
                                break;
                            case 2:
                                OriginalRF_Sensor6 = 0x19;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH2_0x19;
                                break;
                            case 3:
                                OriginalRF_Sensor6 = 0x18;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH3_0x18;
                                break;
                            case 4:
                                OriginalRF_Sensor6 = 0x17;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH4_0x17;
                                break;
                            case 5:
                                OriginalRF_Sensor6 = 0x16;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH5_0x16;
                                break;
                            case 6:
                                OriginalRF_Sensor6 = 0x15;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH6_0x15;
                                break;
                            case 7:
                                OriginalRF_Sensor6 = 0x14;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH7_0x14;
                                break;
                            case 8:
                                OriginalRF_Sensor6 = 0x13;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH8_0x13;
                                break;
                            case 9:
                                OriginalRF_Sensor6 = 0x12;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH9_0x12;
                                break;
                            case 10:
                                OriginalRF_Sensor6 = 0x11;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH10_0x11;
                                break;
                            case 11:
                                OriginalRF_Sensor6 = 0x10;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH11_0x10;
                                break;
                            case 12:
                                OriginalRF_Sensor6 = 0x0F;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH12_0x0F;
                                break;
                            case 13:
                                OriginalRF_Sensor6 = 0x0E;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH13_0x0E;
                                break;
                            case 14:
                                OriginalRF_Sensor6 = 0x0D;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH14_0x0D;
                                break;
                            case 15:
                                OriginalRF_Sensor6 = 0x0C;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH15_0x0C;
                                break;
                            case 16:
                                OriginalRF_Sensor6 = 0x0B;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH16_0x0B;
                                break;
                            // Stored values outside 1 to 16, including 0, are assumed to be
                            // channel 1 (0x1A). The run continues on that assumption instead of
                            // failing.
                            default:
                                OriginalRF_Sensor6 = 0x1A;
                                OldRadioChannel_Sensor6 = enumRadioChannelNumber.CH1_0x1A;
                                if (bDEBUG_RC)
                                    Console.WriteLine(
                                    "\nChangeRadioChannel(): Original RF of sensor is unknown. Assuming CH1_0x1A..");
                                break;
                        }

                        if (bDEBUG_RC)
                            Console.WriteLine(
                            "\nChangeRadioChannel() calls 'ContactKnownSensorDirectly(SN_Sensor6)'");
                        // No call in this method moves the coordinator before this direct contact
                        // with sensor six, whereas sensors four to one first get a coordinator
                        // change to their old channel. The outcome lands in the class-level
                        // bCommandSuccessful through the out parameter.
                        ContactKnownSensorDirectly(SN_Sensor6, true, ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender, out bCommandSuccessful);

                        // When bRetryOnGoing is true, the contact result is ignored and the
                        // recovery sequence always runs. So a sensor that did not answer on its
                        // old channel still gets the sequence that issues the change with the
                        // coordinator on each channel.
                        if (bCommandSuccessful || bRetryOnGoing)
                        {
                            // The normal path is taken only after a successful contact. The sensor
                            // is sent the new channel while the coordinator still has the setting
                            // used for the contact, and the coordinator is moved second.
                            if (!bRetryOnGoing)
                            {
                                // The four calls here share bCommandSuccessful and each one
                                // overwrites it. So only Read_SN_LastByte_AndCompare's result
                                // reaches the check below, and an earlier step's failure counts
                                // only if it makes that comparison fail.
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.Six, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                    // The coordinator is set to the new channel twice over: first
                                    // by this temporary change, then by Write_Original_RF with
                                    // NEW_RF. Both ends are therefore set to the new channel
                                    // before the check.
                                    Change_Sensor_Value_Temporarily(
                                        enumSensorNumber.ZeroMeaningCoordinator,
                                        enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                        NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                    Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF,
                                        out bCommandSuccessful, ref DAInputL);
                                    // This reads the last serial-number byte of sensor six after
                                    // the coordinator was set to the new channel, and compares it.
                                    // Its result alone decides whether sensor six counts as moved.
                                    Read_SN_LastByte_AndCompare(enumSensorNumber.Six, 6, ref DAInputL, out bCommandSuccessful);
                            }
                            else
                            {
                                // The retry trace prints both bytes in hex through {0:X}, so 0x16
                                // prints as 16, alongside the old channel's enum name.
                                if (bDEBUG_RC)
                                {
                                    Console.WriteLine("\nChangeRadioChannel(): bRetryOnGoing == true ");
                                    Console.WriteLine("\nChangeRadioChannel(): NEW_RF = {0:X}", NEW_RF);
                                    Console.WriteLine("\nChangeRadioChannel(): OldRadioChannel_Sensor6 =  " + OldRadioChannel_Sensor6.ToString());
                                    Console.WriteLine("\nChangeRadioChannel(): Old_RF_Sensor6 = {0:X}", OriginalRF_Sensor6);
                                }

                                // Recovery sequence, first round: the coordinator goes back to the
                                // sensor's old channel by temporary change and by
                                // Write_Original_RF with the old byte. The sensor is then sent the
                                // new channel and reset through Write_PREV_and_RESET, which is
                                // given SN_Coordinator. A second round repeats this with the
                                // coordinator on the new channel, so the change is issued once
                                // from each channel.
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    OldRadioChannel_Sensor6, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OriginalRF_Sensor6,
                                    out bCommandSuccessful, ref DAInputL);
                                    Change_Sensor_Value_Temporarily(
                                        enumSensorNumber.Six, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                        NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Six, SN_Coordinator, out bResetSuccessful,
                                    ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender);
                                    // Second round: the coordinator moves to the new channel and
                                    // Write_Original_RF confirms NEW_RF. The sensor is then sent
                                    // the new channel and reset a second time.
                                    Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF,
                                    out bCommandSuccessful, ref DAInputL);
                                    Change_Sensor_Value_Temporarily(
                                        enumSensorNumber.Six, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                        NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Six, SN_Coordinator, out bResetSuccessful,
                                    ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender);
                                // This is the same closing comparison as on the normal path. It
                                // overwrites the bCommandSuccessful value left by every earlier
                                // step of the sequence.
                                Read_SN_LastByte_AndCompare(enumSensorNumber.Six, 6, ref DAInputL, out bCommandSuccessful);
                            }

                            // Recording happens in two stages. The first Store_RF_States call runs
                            // before the sensor's own Write_Original_RF, so it is made even when
                            // that write fails. The second runs only after the write succeeds. The
                            // two calls pass NEW_NumericalRadioChannel in different argument
                            // positions, with −1 in the other.
                            if (bCommandSuccessful)
                            {
                                // Store working RF to PocketPC:
                                DAInputL.mainMenuForm.ex.Store_RF_States(6, false, -1, true, NEW_NumericalRadioChannel); 

                                // Now the sensor itself, enumSensorNumber.Six, receives NEW_RF
                                // through Write_Original_RF instead of the coordinator. This
                                // result alone chooses between completion and the user prompt.
                                Write_Original_RF(enumSensorNumber.Six, NEW_RF, out bCommandSuccessful, ref DAInputL);
                                if (bCommandSuccessful)
                                {
                                    DAInputL.mainMenuForm.ex.Store_RF_States(6, true, NEW_NumericalRadioChannel, false, -1);
                                    // A true progress event for sensor six tells listeners this
                                    // sensor is finished.
                                    DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 6, true);

                                    // This is the only place bRetryOnGoing is cleared, on full
                                    // success, so sensors five to one in this call take the normal
                                    // path. After an Abort or a stop it stays set, and the lower
                                    // sensors then run the recovery sequence as well.
                                    bRetryOnGoing = false;

                                    if (bDEBUG_RC)
                                        Console.WriteLine("\nChangeRadioChannel(): Sensor#6 OK. Proceding to next sensor...");
                                }
                                else
                                {
                                    // This failure comes after a good comparison. The sensor
                                    // answered on the new channel and the first Store_RF_States
                                    // call has already been made, but Write_Original_RF to the
                                    // sensor failed.
                                    if (bDEBUG_RC)
                                        Console.WriteLine("\nChangeRadioChannel(): Failed to confirm original RF sensor#6. Prompting user to retry...");
                                    // After this false event, the loop below polls the shared
                                    // progress object. It ends only when
                                    // ContinueWorkerThreadExecution turns false or
                                    // RF_Switch_Failed_UserDecidedTo leaves NONE_EXIT. Nothing
                                    // inside the loop changes either value, so the decision has to
                                    // be written from elsewhere while this thread sleeps.
                                    DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 6, false);
                                    // Tell event listener to prompt user to retry or abort:
                                    while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                        workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                                    {
                                        if (bDEBUG_RC)
                                        {
                                            iDEBUG_Counter++;
                                            // iDEBUG_Counter is a class-level counter. A trace
                                            // prints when it reaches 1 or 1000, and the counter is
                                            // then set to 5, so after the first print another
                                            // appears every 995 passes. It is never set back to 0
                                            // here, so the test for 1 only matches if the counter
                                            // was 0 on arrival.
                                            if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                            {
                                                Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                                iDEBUG_Counter = 5;
                                            }
                                        }

                                        // Thread.Sleep takes milliseconds, so each pass waits
                                        // iMaxNumberOfToleratedReceiveFails ms. There is no
                                        // overall limit: the thread waits as long as neither a
                                        // decision nor a stop arrives.
                                        Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                                    }

                                    // If the worker thread was told to stop, the decision is not
                                    // examined. bMethodSuccessful keeps its current value and
                                    // execution falls through to sensor five's block.
                                    if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                                    {
                                        switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                        {
                                            // Abort sets bMethodSuccessful false, but break leaves
                                            // only this switch, so the method still goes on to the
                                            // lower sensors. The decision stays Abort, so any
                                            // later failure in this call ends its wait loop at
                                            // once and is treated as aborted too.
                                            case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                                if (bDEBUG_RC)
                                                    Console.WriteLine(
                                                        "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                                bMethodSuccessful = false;
                                                break;
                                            // TryAgain re-enters the method with bRetryOnGoing
                                            // true, taking the target from RadioChannelValue in
                                            // the progress object rather than from
                                            // NewRadioChannelIncoming. After a sensor-six failure
                                            // all six confirmed flags are false, so the inner call
                                            // starts again at sensor six.
                                            case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                                if (bDEBUG_RC)
                                                    Console.WriteLine(
                                                        "\nChangeRadioChannel(): User decided to retry sensor#6. Calling this method again.");
                                                // Start entire thing over by recursively calling this method:
                                                // These items need to be 'false', even if they are true, because
                                                // they were yet not confirmed OK, if you get into this retry state:
                                                ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                                    false, false, false, false, false, false, ref sender, ref bMethodSuccessful);
                                                // Returning right away stops this call from going on
                                                // with sensors five to one and the final
                                                // RADIO_CHANNEL read. The inner call already covers
                                                // those.
                                                return;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // This failure is in the closing comparison. No Store_RF_States
                                // call and no Write_Original_RF to the sensor has been made for
                                // it, although the coordinator calls for the new channel were
                                // already issued.
                                if (bDEBUG_RC)
                                    Console.WriteLine(
                                    "\nChangeRadioChannel(): Sensor#6 NOT responding on new RF. Prompting user to retry...");
                                // The progress event for sensor six reports false, then the same
                                // unbounded wait for a decision follows.
                                DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 6, false);
                                // Tell event listener to prompt user to retry or abort:
                                while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                    workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                                {
                                    if (bDEBUG_RC)
                                    {
                                        iDEBUG_Counter++;
                                        if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                        {
                                            Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                            iDEBUG_Counter = 5;
                                        }
                                    }

                                    Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                                }

                                // On a stop request, no decision is acted on and execution falls
                                // through to sensor five.
                                if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                                {
                                    switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                    {
                                        case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                            if (bDEBUG_RC)
                                                Console.WriteLine(
                                                    "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                            bMethodSuccessful = false;
                                            break;
                                        // A retry after a failed comparison also restarts at
                                        // sensor six, because all six flags are passed as false.
                                        case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                            if (bDEBUG_RC)
                                                Console.WriteLine(
                                                    "\nChangeRadioChannel(): User decided to retry sensor#6. Calling this method again.");
                                            // Start entire thing over by recursively calling this method:
                                            // These items need to be 'false', even if they are true, because
                                            // they were yet not confirmed OK, if you get into this retry state:
                                            ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                                false, false, false, false, false, false, ref sender, ref bMethodSuccessful);
                                            return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This branch is reached only outside a retry, when the direct contact
                            // with sensor six failed. At that point no channel change has been
                            // sent to the sensor or to the coordinator for it.
                            if (bDEBUG_RC)
                                Console.WriteLine(
                                "\nChangeRadioChannel(): Direct link sensor#6 on old RF failed. Prompting user to retry...");
                            // The failure is reported as a false progress event. The loop below
                            // then waits for a decision exactly as in the other two failure cases.
                            DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 6, false);

                            // Tell event listener to prompt user to retry or abort:
                            while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                            {
                                if (bDEBUG_RC)
                                {
                                    iDEBUG_Counter++;
                                    if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                    {
                                        Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                        iDEBUG_Counter = 5;
                                    }
                                }

                                Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                            }
                            // On a stop request the decision is ignored, bMethodSuccessful is
                            // unchanged and sensor five's block follows.
                            if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                            {
                                switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                {
                                    case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                        if (bDEBUG_RC)
                                            Console.WriteLine(
                                                "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                        bMethodSuccessful = false;
                                        break;
                                    // This retry passes six false flags, the same as the other
                                    // sensor-six failures, and the inner call starts again from
                                    // the top.
                                    case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                        if (bDEBUG_RC)
                                            Console.WriteLine(
                                                "\nChangeRadioChannel(): User decided to retry sensor#6. Calling this method again.");
                                        // Start entire thing over by recursively calling this method:
                                        // These items need to be 'false', even if they are true, because
                                        // they were yet not confirmed OK, if you get into this retry state:
                                        ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                            false, false, false, false, false, false, ref sender, ref bMethodSuccessful);
                                        return;
                                }
                            }
                        }
                    }
                }

                #region SENSOR5 +
                // Sensor five is skipped when it is not installed or is flagged confirmed. A retry
                // call that began at sensor five arrives here with sensor six's flag true, so this
                // is then the first block that runs.
                if (DAInputL.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    if (!bNEW_RF_Sensor5_Confirmed)
                    {
                        // When sensor 6 is absent outside a retry, none of the old-channel values
                        // for sensor 5 are set here, and they keep their initial values. A retry
                        // always maps them, because its retry path below uses them.
                        if (DAInputL.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT || bRetryOnGoing)
                        {
                            // This uses the same stored-number mapping as sensor six. Example:
                            // stored 7 gives byte 0x1B − 7 = 0x14 and CH7_0x14.
                            switch (RF_Sensor5[0])
                            {
                                case 1:
                                    OriginalRF_Sensor5 = 0x1A;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH1_0x1A;
                                    break;
                                case 2:
                                    OriginalRF_Sensor5 = 0x19;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH2_0x19;
                                    break;
                                case 3:
                                    OriginalRF_Sensor5 = 0x18;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH3_0x18;
                                    break;
                                case 4:
                                    OriginalRF_Sensor5 = 0x17;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH4_0x17;
                                    break;
                                case 5:
                                    OriginalRF_Sensor5 = 0x16;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH5_0x16;
                                    break;
                                case 6:
                                    OriginalRF_Sensor5 = 0x15;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH6_0x15;
                                    break;
                                case 7:
                                    OriginalRF_Sensor5 = 0x14;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH7_0x14;
                                    break;
                                case 8:
                                    OriginalRF_Sensor5 = 0x13;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH8_0x13;
                                    break;
                                case 9:
                                    OriginalRF_Sensor5 = 0x12;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH9_0x12;
                                    break;
                                case 10:
                                    OriginalRF_Sensor5 = 0x11;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH10_0x11;
                                    break;
                                case 11:
                                    OriginalRF_Sensor5 = 0x10;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH11_0x10;
                                    break;
                                case 12:
                                    OriginalRF_Sensor5 = 0x0F;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH12_0x0F;
                                    break;
                                case 13:
                                    OriginalRF_Sensor5 = 0x0E;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH13_0x0E;
                                    break;
                                case 14:
                                    OriginalRF_Sensor5 = 0x0D;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH14_0x0D;
                                    break;
                                case 15:
                                    OriginalRF_Sensor5 = 0x0C;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH15_0x0C;
                                    break;
                                case 16:
                                    OriginalRF_Sensor5 = 0x0B;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH16_0x0B;
                                    break;
                                default:
                                    OriginalRF_Sensor5 = 0x1A;
                                    OldRadioChannel_Sensor5 = enumRadioChannelNumber.CH1_0x1A;
                                    if (bDEBUG_RC)
                                        Console.WriteLine(
                                        "\nChangeRadioChannel(): Original RF of sensor is unknown. Assuming CH1_0x1A..");
                                    break;
                            } 
                            // The coordinator is put back on sensor five's old channel, by
                            // temporary change and by Write_Original_RF with the old byte, before
                            // the contact below. Both results are overwritten by that contact's
                            // out parameter.
                            Change_Sensor_Value_Temporarily(
                                enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                OldRadioChannel_Sensor5, ref DAInputL, out bCommandSuccessful);
                            Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OriginalRF_Sensor5,
                                out bCommandSuccessful, ref DAInputL);
                        }

                        // ContactKnownSensorDirectly() requires the coordinator to be on the RF of sensor#5.
                        // Otherwise it will fail to communicate with the sensor#5, and issue a fault.
                        if (bDEBUG_RC)
                            Console.WriteLine(
                            "\nChangeRadioChannel() calls 'ContactKnownSensorDirectly(SN_Sensor5)'");
                        // The result of the direct contact with sensor five decides the branch
                        // unless a retry is ongoing. Outside a retry with sensor six absent, no
                        // coordinator change precedes this contact in this method.
                        ContactKnownSensorDirectly(SN_Sensor5, true, ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender, out bCommandSuccessful);

                        // This is the same gate as for sensor six: during a retry the recovery
                        // sequence runs whatever the contact returned.
                        if (bCommandSuccessful || bRetryOnGoing)
                        {
                            if (!bRetryOnGoing)
                            {
                                // The order is sensor five first, then the coordinator by
                                // temporary change and Write_Original_RF, then the comparison,
                                // whose result alone reaches the check below.
                                Change_Sensor_Value_Temporarily(
                                enumSensorNumber.Five, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                            Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator,
                                    enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF,
                                    out bCommandSuccessful, ref DAInputL);
                                // Index 5 is passed with enumSensorNumber.Five. This comparison's
                                // result replaces the three results before it.
                                Read_SN_LastByte_AndCompare(enumSensorNumber.Five, 5, ref DAInputL, out bCommandSuccessful);
                            }
                            else
                            {
                                if (bDEBUG_RC)
                                {
                                    Console.WriteLine("\nChangeRadioChannel(): bRetryOnGoing == true ");
                                    Console.WriteLine("\nChangeRadioChannel(): NEW_RF = {0:X}", NEW_RF);
                                    Console.WriteLine("\nChangeRadioChannel(): OldRadioChannel_Sensor5 =  " + OldRadioChannel_Sensor5.ToString());
                                    Console.WriteLine("\nChangeRadioChannel(): Old_RF_Sensor5 = {0:X}", OriginalRF_Sensor5);
                                }


                                // The recovery sequence for sensor five starts by putting the
                                // coordinator on the old channel. In a retry call the block above
                                // already did this before the contact, so the coordinator receives
                                // the old channel twice.
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    OldRadioChannel_Sensor5, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OriginalRF_Sensor5,
                                    out bCommandSuccessful, ref DAInputL);
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.Five, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_PREV_and_RESET(false, enumSensorNumber.Five, SN_Coordinator, out bResetSuccessful,
                                    ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender);
                                // In the second round the coordinator takes NEW_RF, then sensor
                                // five is sent the new channel and reset once more before the
                                // comparison.
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF,
                                    out bCommandSuccessful, ref DAInputL);
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.Five, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_PREV_and_RESET(false, enumSensorNumber.Five, SN_Coordinator, out bResetSuccessful,
                                    ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender);
                                Read_SN_LastByte_AndCompare(enumSensorNumber.Five, 5, ref DAInputL, out bCommandSuccessful);
                            }

                            // The success path for sensor five uses the same two-stage recording,
                            // here under sensor number 5.
                            if (bCommandSuccessful)
                            {
                                // Store working RF to PocketPC:
                                DAInputL.mainMenuForm.ex.Store_RF_States(5, false, -1, true, NEW_NumericalRadioChannel); 

                                // This is sensor five's own Write_Original_RF. If it fails, the
                                // user is prompted even though the comparison succeeded.
                                Write_Original_RF(enumSensorNumber.Five, NEW_RF, out bCommandSuccessful, ref DAInputL);
                                if (bCommandSuccessful)
                                {
                                    DAInputL.mainMenuForm.ex.Store_RF_States(5, true, NEW_NumericalRadioChannel, false, -1);
                                    DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 5, true);

                                    // From here on, sensors four to one in this call take the
                                    // normal path.
                                    bRetryOnGoing = false;

                                    if (bDEBUG_RC)
                                        Console.WriteLine("\nChangeRadioChannel(): Sensor#5 OK. Proceding to next sensor...");

                                }
                                else
                                {
                                    // The write to sensor five failed. The first Store_RF_States
                                    // call for it had already been made.
                                    if (bDEBUG_RC)
                                        Console.WriteLine(
                                        "\nChangeRadioChannel(): Failed to confirm original RF sensor#5. Prompting user to retry...");
                                    DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 5, false);

                                    // Tell event listener to prompt user to retry or abort:
                                    while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                        workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                                    {
                                        if (bDEBUG_RC)
                                        {
                                            iDEBUG_Counter++;
                                            if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                            {
                                                Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                                iDEBUG_Counter = 5;
                                            }
                                        }

                                        // Each pass sleeps iMaxNumberOfToleratedReceiveFails ms,
                                        // and the wait has no limit, as for sensor six.
                                        Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                                    }
                                    // On a stop request bMethodSuccessful is left as it is and
                                    // sensor four's block follows.
                                    if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                                    {
                                        switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                        {
                                            // After an Abort here, sensors four to one still run,
                                            // with the decision left at Abort.
                                            case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                                if (bDEBUG_RC)
                                                    Console.WriteLine(
                                                        "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                                bMethodSuccessful = false;
                                                break;
                                            // For the retry, only sensor six's flag, the last
                                            // argument, is true. So the inner call skips sensor
                                            // six and restarts at sensor five with bRetryOnGoing
                                            // set.
                                            case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                                if (bDEBUG_RC)
                                                    Console.WriteLine(
                                                        "\nChangeRadioChannel(): User decided to retry sensor#5. Calling this method again.");
                                                // Start entire thing over by recursively calling this method:
                                                // These items need to be 'false', even if they are true, because
                                                // they were yet not confirmed OK, if you get into this retry state:
                                                ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                                    false, false, false, false, false, true, ref sender, ref bMethodSuccessful);
                                                return;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The closing comparison failed for sensor five, so nothing has
                                // been recorded for it through Store_RF_States.
                                if (bDEBUG_RC)
                                    Console.WriteLine(
                                    "\nChangeRadioChannel(): Sensor#5 NOT responding on new RF. Prompting user to retry...");
                                DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 5, false);

                                // Tell event listener to prompt user to retry or abort:
                                while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                    workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                                {
                                    if (bDEBUG_RC)
                                    {
                                        iDEBUG_Counter++;
                                        if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                        {
                                            Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                            iDEBUG_Counter = 5;
                                        }
                                    }

                                    Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                                }

                                // On a stop request the decision is ignored and execution falls
                                // through to sensor four.
                                if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                                {
                                    switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                    {
                                        case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                            if (bDEBUG_RC)
                                                Console.WriteLine(
                                                    "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                            bMethodSuccessful = false;
                                            break;
                                        // The retry flags are the same as in the other sensor-five
                                        // failures: sensor six is marked confirmed.
                                        case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                            if (bDEBUG_RC)
                                                Console.WriteLine(
                                                    "\nChangeRadioChannel(): User decided to retry sensor#5. Calling this method again.");
                                            // Start entire thing over by recursively calling this method:
                                            // These items need to be 'false', even if they are true, because
                                            // they were yet not confirmed OK, if you get into this retry state:
                                            ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                                false, false, false, false, false, true, ref sender, ref bMethodSuccessful);
                                            return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The direct contact with sensor five failed outside a retry. If
                            // sensor six is installed, the coordinator had already been set to
                            // sensor five's old channel just before.
                            if (bDEBUG_RC)
                                Console.WriteLine(
                                "\nChangeRadioChannel(): Direct link sensor#5 on old RF failed. Prompting user to retry...");
                            DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 5, false);

                            // Tell event listener to prompt user to retry or abort:
                            while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                            {
                                if (bDEBUG_RC)
                                {
                                    iDEBUG_Counter++;
                                    if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                    {
                                        Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                        iDEBUG_Counter = 5;
                                    }
                                }

                                Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                            }
                            if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                            {
                                switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                {
                                    case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                        if (bDEBUG_RC)
                                            Console.WriteLine(
                                                "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                        bMethodSuccessful = false;
                                        break;
                                    // This retry again marks only sensor six confirmed, so the
                                    // inner call's first active block is sensor five.
                                    case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                        if (bDEBUG_RC)
                                            Console.WriteLine(
                                                "\nChangeRadioChannel(): User decided to retry sensor#5. Calling this method again.");
                                        // Start entire thing over by recursively calling this method:
                                        // These items need to be 'false', even if they are true, because
                                        // they were yet not confirmed OK, if you get into this retry state:
                                        ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                            false, false, false, false, false, true, ref sender, ref bMethodSuccessful);
                                        // The inner call handles sensors four to one, so this call
                                        // ends here.
                                        return;
                                }
                            }
                        }
                    }
                }
                #endregion SENSOR5 +

                #region SENSOR4 +
                // Sensor four follows the same pattern. From this block down, the old channel is
                // always mapped and the coordinator always moved to it before the contact, with no
                // installed-or-retry guard.
                if (DAInputL.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    if (!bNEW_RF_Sensor4_Confirmed)
                    {
                        // Example: stored 14 gives 0x1B − 14 = 0x0D and CH14_0x0D. A stored 0
                        // falls to the default and assumes channel 1.
                        switch (RF_Sensor4[0])
                        {
                            case 1:
                                OriginalRF_Sensor4 = 0x1A;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH1_0x1A;
                                break;
                            case 2:
                                OriginalRF_Sensor4 = 0x19;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH2_0x19;
                                break;
                            case 3:
                                OriginalRF_Sensor4 = 0x18;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH3_0x18;
                                break;
                            case 4:
                                OriginalRF_Sensor4 = 0x17;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH4_0x17;
                                break;
                            case 5:
                                OriginalRF_Sensor4 = 0x16;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH5_0x16;
                                break;
                            case 6:
                                OriginalRF_Sensor4 = 0x15;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH6_0x15;
                                break;
                            case 7:
                                OriginalRF_Sensor4 = 0x14;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH7_0x14;
                                break;
                            case 8:
                                OriginalRF_Sensor4 = 0x13;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH8_0x13;
                                break;
                            case 9:
                                OriginalRF_Sensor4 = 0x12;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH9_0x12;
                                break;
                            case 10:
                                OriginalRF_Sensor4 = 0x11;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH10_0x11;
                                break;
                            case 11:
                                OriginalRF_Sensor4 = 0x10;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH11_0x10;
                                break;
                            case 12:
                                OriginalRF_Sensor4 = 0x0F;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH12_0x0F;
                                break;
                            case 13:
                                OriginalRF_Sensor4 = 0x0E;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH13_0x0E;
                                break;
                            case 14:
                                OriginalRF_Sensor4 = 0x0D;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH14_0x0D;
                                break;
                            case 15:
                                OriginalRF_Sensor4 = 0x0C;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH15_0x0C;
                                break;
                            case 16:
                                OriginalRF_Sensor4 = 0x0B;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH16_0x0B;
                                break;
                            default:
                                OriginalRF_Sensor4 = 0x1A;
                                OldRadioChannel_Sensor4 = enumRadioChannelNumber.CH1_0x1A;
                                if (bDEBUG_RC)
                                    Console.WriteLine(
                                    "\nChangeRadioChannel(): Original RF of sensor is unknown. Assuming CH1_0x1A..");
                                break;
                        }
                        // The coordinator is set to sensor four's recorded channel twice over, by
                        // temporary change and then by Write_Original_RF with the old byte. Their
                        // bCommandSuccessful results are replaced by the contact call below.
                        Change_Sensor_Value_Temporarily(
                            enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                            OldRadioChannel_Sensor4, ref DAInputL, out bCommandSuccessful);
                        Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OriginalRF_Sensor4,
                            out bCommandSuccessful, ref DAInputL);

                        if (bDEBUG_RC)
                            Console.WriteLine(
                            "\nChangeRadioChannel() calls 'ContactKnownSensorDirectly(SN_Sensor4)'");
                        // This is the direct contact with sensor four after the coordinator was
                        // set to its recorded channel. Its out result decides the branch unless a
                        // retry is ongoing.
                        ContactKnownSensorDirectly(SN_Sensor4, true, ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender, out bCommandSuccessful);

                        if (bCommandSuccessful || bRetryOnGoing)
                        {
                            if (!bRetryOnGoing)
                            {
                                // On the normal path for sensor four, the sensor gets the new
                                // channel first, then the coordinator by temporary change and
                                // Write_Original_RF.
                                Change_Sensor_Value_Temporarily(
                                enumSensorNumber.Four, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                            Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator,
                                    enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF,
                                    out bCommandSuccessful, ref DAInputL);
                                // The comparison with index 4 gives the only result the check
                                // below sees.
                                Read_SN_LastByte_AndCompare(
                                    enumSensorNumber.Four, 4, ref DAInputL, out bCommandSuccessful);
                            }
                            else
                            {
                                if (bDEBUG_RC)
                                {
                                    Console.WriteLine("\nChangeRadioChannel(): bRetryOnGoing == true ");
                                    Console.WriteLine("\nChangeRadioChannel(): NEW_RF = {0:X}", NEW_RF);
                                    Console.WriteLine("\nChangeRadioChannel(): OldRadioChannel_Sensor4 =  " + OldRadioChannel_Sensor4.ToString());
                                    Console.WriteLine("\nChangeRadioChannel(): Old_RF_Sensor4 = {0:X}", OriginalRF_Sensor4);
                                }

                                // Recovery for sensor four: the coordinator returns to the old
                                // channel it was already given before the contact, then the two
                                // send-and-reset rounds follow.
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    OldRadioChannel_Sensor4, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OriginalRF_Sensor4,
                                    out bCommandSuccessful, ref DAInputL);
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.Four, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_PREV_and_RESET(false, enumSensorNumber.Four, SN_Coordinator, out bResetSuccessful,
                                    ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender);
                                // The second round runs with the coordinator on NEW_RF, and sensor
                                // four is sent the new channel and reset again.
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF,
                                    out bCommandSuccessful, ref DAInputL);
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.Four, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_PREV_and_RESET(false, enumSensorNumber.Four, SN_Coordinator, out bResetSuccessful,
                                    ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender);
                                Read_SN_LastByte_AndCompare(
                                    enumSensorNumber.Four, 4, ref DAInputL, out bCommandSuccessful);
                            }

                            // Sensor four is recorded under number 4 in the same two stages as the
                            // sensors before it.
                            if (bCommandSuccessful)
                            {
                                // Store working RF to PocketPC:
                                DAInputL.mainMenuForm.ex.Store_RF_States(4, false, -1, true, NEW_NumericalRadioChannel); 

                                // This is the write to sensor four itself. It is the last step
                                // before sensor four counts as finished.
                                Write_Original_RF(enumSensorNumber.Four, NEW_RF, out bCommandSuccessful, ref DAInputL);
                                if (bCommandSuccessful)
                                {
                                    DAInputL.mainMenuForm.ex.Store_RF_States(4, true, NEW_NumericalRadioChannel, false, -1);
                                    DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 4, true);

                                    // Sensors three to one in this call now take the normal path.
                                    bRetryOnGoing = false;

                                    if (bDEBUG_RC)
                                        Console.WriteLine("\nChangeRadioChannel(): Sensor#4 OK. Proceding to next sensor...");
                                }
                                else
                                {
                                    // The write to sensor four failed after a good comparison.
                                    if (bDEBUG_RC)
                                        Console.WriteLine(
                                        "\nChangeRadioChannel(): Failed to confirm original RF sensor#4. Prompting user to retry...");
                                    DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 4, false);

                                    // Tell event listener to prompt user to retry or abort:
                                    while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                        workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                                    {
                                        if (bDEBUG_RC)
                                        {
                                            iDEBUG_Counter++;
                                            if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                            {
                                                Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                                iDEBUG_Counter = 5;
                                            }
                                        }

                                        Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                                    }

                                    // On a stop request the method moves on to sensor three
                                    // without touching bMethodSuccessful.
                                    if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                                    {
                                        switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                        {
                                            // Abort sets bMethodSuccessful false, and sensor
                                            // three's block still runs afterwards.
                                            case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                                if (bDEBUG_RC)
                                                    Console.WriteLine(
                                                        "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                                bMethodSuccessful = false;
                                                break;
                                            // The retry flags mark sensors five and six confirmed
                                            // (the last two arguments), so the inner call restarts
                                            // at sensor four.
                                            case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                                if (bDEBUG_RC)
                                                    Console.WriteLine(
                                                        "\nChangeRadioChannel(): User decided to retry sensor#4. Calling this method again.");
                                                // Start entire thing over by recursively calling this method:
                                                // These items need to be 'false', even if they are true, because
                                                // they were yet not confirmed OK, if you get into this retry state:
                                                ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                                    false, false, false, false, true, true, ref sender, ref bMethodSuccessful);
                                                return;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The closing comparison failed for sensor four, and nothing has
                                // been recorded for it.
                                if (bDEBUG_RC)
                                    Console.WriteLine(
                                    "\nChangeRadioChannel(): Sensor#4 NOT responding on new RF. Prompting user to retry...");
                                DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 4, false);

                                // Tell event listener to prompt user to retry or abort:
                                while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                    workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                                {
                                    if (bDEBUG_RC)
                                    {
                                        iDEBUG_Counter++;
                                        if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                        {
                                            Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                            iDEBUG_Counter = 5;
                                        }
                                    }

                                    Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                                }
                                if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                                {
                                    switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                    {
                                        case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                            if (bDEBUG_RC)
                                                Console.WriteLine(
                                                    "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                            bMethodSuccessful = false;
                                            break;
                                        // This is the same retry call, with sensors five and six
                                        // flagged confirmed.
                                        case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                            if (bDEBUG_RC)
                                                Console.WriteLine(
                                                    "\nChangeRadioChannel(): User decided to retry sensor#4. Calling this method again.");
                                            // Start entire thing over by recursively calling this method:
                                            // These items need to be 'false', even if they are true, because
                                            // they were yet not confirmed OK, if you get into this retry state:
                                            ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                                false, false, false, false, true, true, ref sender, ref bMethodSuccessful);
                                            return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The direct contact failed even though the coordinator had been moved
                            // to sensor four's old channel just before.
                            if (bDEBUG_RC)
                                Console.WriteLine(
                                "\nChangeRadioChannel(): Direct link sensor#4 on old RF failed. Prompting user to retry...");
                            DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 4, false);

                            // Tell event listener to prompt user to retry or abort:
                            while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                            {
                                if (bDEBUG_RC)
                                {
                                    iDEBUG_Counter++;
                                    if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                    {
                                        Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                        iDEBUG_Counter = 5;
                                    }
                                }

                                Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                            }
                            if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                            {
                                switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                {
                                    case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                        if (bDEBUG_RC)
                                            Console.WriteLine(
                                                "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                        bMethodSuccessful = false;
                                        break;
                                    // This retry also restarts at sensor four, with sensors five
                                    // and six skipped.
                                    case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                        if (bDEBUG_RC)
                                            Console.WriteLine(
                                                "\nChangeRadioChannel(): User decided to retry sensor#4. Calling this method again.");
                                        // Start entire thing over by recursively calling this method:
                                        // These items need to be 'false', even if they are true, because
                                        // they were yet not confirmed OK, if you get into this retry state:
                                        ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                            false, false, false, false, true, true, ref sender, ref bMethodSuccessful);
                                        return;
                                }
                            }
                        }
                    }
                }
                #endregion SENSOR4 +

                #region SENSOR3 +
                // Sensor three has the same structure as sensor four: map, move the coordinator,
                // contact, switch, compare, record.
                if (DAInputL.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    if (!bNEW_RF_Sensor3_Confirmed)
                    {
                        // Example: stored 16 gives 0x1B − 16 = 0x0B and CH16_0x0B.
                        switch (RF_Sensor3[0])
                        {
                            case 1:
                                OriginalRF_Sensor3 = 0x1A;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH1_0x1A;
                                break;
                            case 2:
                                OriginalRF_Sensor3 = 0x19;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH2_0x19;
                                break;
                            case 3:
                                OriginalRF_Sensor3 = 0x18;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH3_0x18;
                                break;
                            case 4:
                                OriginalRF_Sensor3 = 0x17;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH4_0x17;
                                break;
                            case 5:
                                OriginalRF_Sensor3 = 0x16;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH5_0x16;
                                break;
                            case 6:
                                OriginalRF_Sensor3 = 0x15;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH6_0x15;
                                break;
                            case 7:
                                OriginalRF_Sensor3 = 0x14;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH7_0x14;
                                break;
                            case 8:
                                OriginalRF_Sensor3 = 0x13;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH8_0x13;
                                break;
                            case 9:
                                OriginalRF_Sensor3 = 0x12;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH9_0x12;
                                break;
                            case 10:
                                OriginalRF_Sensor3 = 0x11;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH10_0x11;
                                break;
                            case 11:
                                OriginalRF_Sensor3 = 0x10;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH11_0x10;
                                break;
                            case 12:
                                OriginalRF_Sensor3 = 0x0F;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH12_0x0F;
                                break;
                            case 13:
                                OriginalRF_Sensor3 = 0x0E;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH13_0x0E;
                                break;
                            case 14:
                                OriginalRF_Sensor3 = 0x0D;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH14_0x0D;
                                break;
                            case 15:
                                OriginalRF_Sensor3 = 0x0C;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH15_0x0C;
                                break;
                            case 16:
                                OriginalRF_Sensor3 = 0x0B;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH16_0x0B;
                                break;
                            default:
                                OriginalRF_Sensor3 = 0x1A;
                                OldRadioChannel_Sensor3 = enumRadioChannelNumber.CH1_0x1A;
                                if (bDEBUG_RC)
                                    Console.WriteLine(
                                    "\nChangeRadioChannel(): Original RF of sensor is unknown. Assuming CH1_0x1A..");
                                break;
                        }
                        // The coordinator is moved to sensor three's old channel before the
                        // contact.
                        Change_Sensor_Value_Temporarily(
                            enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                            OldRadioChannel_Sensor3, ref DAInputL, out bCommandSuccessful);
                        Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OriginalRF_Sensor3,
                            out bCommandSuccessful, ref DAInputL);

                        if (bDEBUG_RC)
                            Console.WriteLine(
                            "\nChangeRadioChannel() calls 'ContactKnownSensorDirectly(SN_Sensor3)'");
                        // The contact result decides between the switch steps and the prompt,
                        // unless bRetryOnGoing is set.
                        ContactKnownSensorDirectly(SN_Sensor3, true, ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender, out bCommandSuccessful);

                        if (bCommandSuccessful || bRetryOnGoing)
                        {
                            if (!bRetryOnGoing)
                            {
                                // On the normal path for sensor three, the sensor is switched
                                // first and the coordinator second.
                                Change_Sensor_Value_Temporarily(
                                enumSensorNumber.Three, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                            Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator,
                                    enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF,
                                    out bCommandSuccessful, ref DAInputL);
                                // The comparison with index 3 is the result the check below uses.
                                Read_SN_LastByte_AndCompare(enumSensorNumber.Three, 3, ref DAInputL, out bCommandSuccessful);
                            }
                            else
                            {
                                if (bDEBUG_RC)
                                {
                                    Console.WriteLine("\nChangeRadioChannel(): bRetryOnGoing == true ");
                                    Console.WriteLine("\nChangeRadioChannel(): NEW_RF = {0:X}", NEW_RF);
                                    Console.WriteLine("\nChangeRadioChannel(): OldRadioChannel_Sensor3 =  " + OldRadioChannel_Sensor3.ToString());
                                    Console.WriteLine("\nChangeRadioChannel(): Old_RF_Sensor3 = {0:X}", OriginalRF_Sensor3);
                                }

                                // Recovery for sensor three issues the change once with the
                                // coordinator on the old channel and once on the new one.
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    OldRadioChannel_Sensor3, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OriginalRF_Sensor3,
                                    out bCommandSuccessful, ref DAInputL);
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.Three, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_PREV_and_RESET(false, enumSensorNumber.Three, SN_Coordinator, out bResetSuccessful,
                                    ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender);
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF,
                                    out bCommandSuccessful, ref DAInputL);
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.Three, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_PREV_and_RESET(false, enumSensorNumber.Three, SN_Coordinator, out bResetSuccessful,
                                    ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender);
                                Read_SN_LastByte_AndCompare(enumSensorNumber.Three, 3, ref DAInputL, out bCommandSuccessful);
                            }

                            // Sensor three is recorded under number 3, and the first stage is
                            // written before the sensor write.
                            if (bCommandSuccessful)
                            {
                                // Store working RF to PocketPC:
                                DAInputL.mainMenuForm.ex.Store_RF_States(3, false, -1, true, NEW_NumericalRadioChannel); 

                                // The write to sensor three alone decides completion.
                                Write_Original_RF(enumSensorNumber.Three, NEW_RF, out bCommandSuccessful, ref DAInputL);
                                if (bCommandSuccessful)
                                {
                                    DAInputL.mainMenuForm.ex.Store_RF_States(3, true, NEW_NumericalRadioChannel, false, -1);
                                    DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 3, true);

                                    // Only sensors two and one remain, and they now take the
                                    // normal path.
                                    bRetryOnGoing = false;

                                    if (bDEBUG_RC)
                                        Console.WriteLine("\nChangeRadioChannel(): Sensor#3 OK. Proceding to next sensor...");
                                }
                                else
                                {
                                    // The write to sensor three failed after a good comparison.
                                    if (bDEBUG_RC)
                                        Console.WriteLine(
                                        "\nChangeRadioChannel(): Failed to confirm original RF sensor#3. Prompting user to retry...");
                                    DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 3, false);

                                    // Tell event listener to prompt user to retry or abort:
                                    while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                        workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                                    {
                                        if (bDEBUG_RC)
                                        {
                                            iDEBUG_Counter++;
                                            if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                            {
                                                Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                                iDEBUG_Counter = 5;
                                            }
                                        }

                                        Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                                    }

                                    if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                                    {
                                        switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                        {
                                            // Abort: sensors two and one still run afterwards.
                                            case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                                if (bDEBUG_RC)
                                                    Console.WriteLine(
                                                        "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                                bMethodSuccessful = false;
                                                break;
                                            // The retry flags mark sensors four, five and six true
                                            // (the fourth to sixth arguments), so the inner call
                                            // restarts at sensor three.
                                            case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                                if (bDEBUG_RC)
                                                    Console.WriteLine(
                                                        "\nChangeRadioChannel(): User decided to retry sensor#3. Calling this method again.");
                                                // Start entire thing over by recursively calling this method:
                                                // These items need to be 'false', even if they are true, because
                                                // they were yet not confirmed OK, if you get into this retry state:
                                                ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                                    false, false, false, true, true, true, ref sender, ref bMethodSuccessful);
                                                return;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The closing comparison failed for sensor three.
                                if (bDEBUG_RC)
                                    Console.WriteLine(
                                    "\nChangeRadioChannel(): Sensor#3 NOT responding on new RF. Prompting user to retry...");
                                DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 3, false);

                                // Tell event listener to prompt user to retry or abort:
                                while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                    workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                                {
                                    if (bDEBUG_RC)
                                    {
                                        iDEBUG_Counter++;
                                        if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                        {
                                            Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                            iDEBUG_Counter = 5;
                                        }
                                    }

                                    Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                                }
                                if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                                {
                                    switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                    {
                                        case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                            if (bDEBUG_RC)
                                                Console.WriteLine(
                                                    "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                            bMethodSuccessful = false;
                                            break;
                                        // This is the same retry call, restarting at sensor three.
                                        case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                            if (bDEBUG_RC)
                                                Console.WriteLine(
                                                    "\nChangeRadioChannel(): User decided to retry sensor#3. Calling this method again.");
                                            // Start entire thing over by recursively calling this method:
                                            // These items need to be 'false', even if they are true, because
                                            // they were yet not confirmed OK, if you get into this retry state:
                                            ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                                false, false, false, true, true, true, ref sender, ref bMethodSuccessful);
                                            return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The direct contact with sensor three failed on its old channel.
                            if (bDEBUG_RC)
                                Console.WriteLine(
                                "\nChangeRadioChannel(): Direct link sensor#3 on old RF failed. Prompting user to retry...");
                            DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 3, false);
                            // Tell event listener to prompt user to retry or abort:
                            while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                            {
                                if (bDEBUG_RC)
                                {
                                    iDEBUG_Counter++;
                                    if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                    {
                                        Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                        iDEBUG_Counter = 5;
                                    }
                                }

                                Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                            }
                            if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                            {
                                switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                {
                                    case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                        if (bDEBUG_RC)
                                            Console.WriteLine(
                                                "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                        bMethodSuccessful = false;
                                        break;
                                    // This retry also restarts at sensor three, with sensors four
                                    // to six skipped.
                                    case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                        if (bDEBUG_RC)
                                            Console.WriteLine(
                                                "\nChangeRadioChannel(): User decided to retry sensor#3. Calling this method again.");
                                        // Start entire thing over by recursively calling this method:
                                        // These items need to be 'false', even if they are true, because
                                        // they were yet not confirmed OK, if you get into this retry state:
                                        ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                            false, false, false, true, true, true, ref sender, ref bMethodSuccessful);
                                        return;
                                }
                            }
                        }
                    }
                }
                #endregion SENSOR3 +

                #region SENSOR2 +
                // Sensor two is handled next to last, in the same pattern.
                if (DAInputL.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    if (!bNEW_RF_Sensor2_Confirmed)
                    {
                        // Example: stored 2 gives 0x1B − 2 = 0x19 and CH2_0x19.
                        switch (RF_Sensor2[0])
                        {
                            case 1:
                                OriginalRF_Sensor2 = 0x1A;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH1_0x1A;
                                break;
                            case 2:
                                OriginalRF_Sensor2 = 0x19;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH2_0x19;
                                break;
                            case 3:
                                OriginalRF_Sensor2 = 0x18;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH3_0x18;
                                break;
                            case 4:
                                OriginalRF_Sensor2 = 0x17;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH4_0x17;
                                break;
                            case 5:
                                OriginalRF_Sensor2 = 0x16;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH5_0x16;
                                break;
                            case 6:
                                OriginalRF_Sensor2 = 0x15;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH6_0x15;
                                break;
                            case 7:
                                OriginalRF_Sensor2 = 0x14;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH7_0x14;
                                break;
                            case 8:
                                OriginalRF_Sensor2 = 0x13;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH8_0x13;
                                break;
                            case 9:
                                OriginalRF_Sensor2 = 0x12;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH9_0x12;
                                break;
                            case 10:
                                OriginalRF_Sensor2 = 0x11;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH10_0x11;
                                break;
                            case 11:
                                OriginalRF_Sensor2 = 0x10;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH11_0x10;
                                break;
                            case 12:
                                OriginalRF_Sensor2 = 0x0F;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH12_0x0F;
                                break;
                            case 13:
                                OriginalRF_Sensor2 = 0x0E;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH13_0x0E;
                                break;
                            case 14:
                                OriginalRF_Sensor2 = 0x0D;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH14_0x0D;
                                break;
                            case 15:
                                OriginalRF_Sensor2 = 0x0C;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH15_0x0C;
                                break;
                            case 16:
                                OriginalRF_Sensor2 = 0x0B;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH16_0x0B;
                                break;
                            default:
                                OriginalRF_Sensor2 = 0x1A;
                                OldRadioChannel_Sensor2 = enumRadioChannelNumber.CH1_0x1A;
                                if (bDEBUG_RC)
                                    Console.WriteLine(
                                    "\nChangeRadioChannel(): Original RF of sensor is unknown. Assuming CH1_0x1A..");
                                break;
                        }

                        // The coordinator is moved to sensor two's old channel before the contact.
                        Change_Sensor_Value_Temporarily(
                            enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                            OldRadioChannel_Sensor2, ref DAInputL, out bCommandSuccessful);
                        Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OriginalRF_Sensor2,
                            out bCommandSuccessful, ref DAInputL);

                        if (bDEBUG_RC)
                            Console.WriteLine(
                            "\nChangeRadioChannel() calls 'ContactKnownSensorDirectly(SN_Sensor2)'");
                        // This is the direct contact with sensor two, and its result goes to
                        // bCommandSuccessful.
                        ContactKnownSensorDirectly(SN_Sensor2, true, ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender, out bCommandSuccessful);

                        if (bCommandSuccessful || bRetryOnGoing)
                        {
                            if (!bRetryOnGoing)
                            {
                                // On the normal path for sensor two, the sensor is switched first
                                // and the coordinator second.
                                Change_Sensor_Value_Temporarily(
                                enumSensorNumber.Two, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator,
                                    enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF,
                                    out bCommandSuccessful, ref DAInputL);
                                // The comparison with index 2 gives the only result the check
                                // below sees.
                                Read_SN_LastByte_AndCompare(
                                    enumSensorNumber.Two, 2, ref DAInputL, out bCommandSuccessful);
                            }
                            else
                            {
                                if (bDEBUG_RC)
                                {
                                    Console.WriteLine("\nChangeRadioChannel(): bRetryOnGoing == true ");
                                    Console.WriteLine("\nChangeRadioChannel(): NEW_RF = {0:X}", NEW_RF);
                                    Console.WriteLine("\nChangeRadioChannel(): OldRadioChannel_Sensor2 =  " + OldRadioChannel_Sensor2.ToString());
                                    Console.WriteLine("\nChangeRadioChannel(): Old_RF_Sensor2 = {0:X}", OriginalRF_Sensor2);
                                }

                                // Recovery for sensor two runs two send-and-reset rounds, on the
                                // old and then the new coordinator channel.
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    OldRadioChannel_Sensor2, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OriginalRF_Sensor2,
                                    out bCommandSuccessful, ref DAInputL);
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.Two, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_PREV_and_RESET(false, enumSensorNumber.Two, SN_Coordinator, out bResetSuccessful,
                                    ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender);
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming,
                                    ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF,
                                    out bCommandSuccessful, ref DAInputL);
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.Two, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_PREV_and_RESET(false, enumSensorNumber.Two, SN_Coordinator, out bResetSuccessful,
                                    ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender);
                                Read_SN_LastByte_AndCompare(enumSensorNumber.Two, 2, ref DAInputL, out bCommandSuccessful);
                            }

                            // Sensor two is recorded under number 2 in two stages.
                            if (bCommandSuccessful)
                            {
                                // Store working RF to PocketPC:
                                DAInputL.mainMenuForm.ex.Store_RF_States(2, false, -1, true, NEW_NumericalRadioChannel); 

                                // This is the write to sensor two itself.
                                Write_Original_RF(enumSensorNumber.Two, NEW_RF, out bCommandSuccessful, ref DAInputL);
                                if (bCommandSuccessful)
                                {
                                    DAInputL.mainMenuForm.ex.Store_RF_States(2, true, NEW_NumericalRadioChannel, false, -1);
                                    DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 2, true);

                                    // Only sensor one remains, and it now takes the normal path.
                                    bRetryOnGoing = false;

                                    if (bDEBUG_RC)
                                        Console.WriteLine("\nChangeRadioChannel(): Sensor#2 OK. Proceding to next sensor...");
                                }
                                else
                                {
                                    // The write to sensor two failed after a good comparison.
                                    if (bDEBUG_RC)
                                        Console.WriteLine(
                                        "\nChangeRadioChannel(): Failed to confirm original RF sensor#2. Prompting user to retry...");
                                    DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 2, false);

                                    // Tell event listener to prompt user to retry or abort:
                                    while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                        workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                                    {
                                        if (bDEBUG_RC)
                                        {
                                            iDEBUG_Counter++;
                                            if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                            {
                                                Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                                iDEBUG_Counter = 5;
                                            }
                                        }

                                        Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                                    }

                                    if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                                    {
                                        switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                        {
                                            // Abort: sensor one's block still runs afterwards.
                                            case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                                if (bDEBUG_RC)
                                                    Console.WriteLine(
                                                        "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                                bMethodSuccessful = false;
                                                break;
                                            // The retry flags mark sensors three to six true, so
                                            // the inner call restarts at sensor two.
                                            case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                                if (bDEBUG_RC)
                                                    Console.WriteLine(
                                                        "\nChangeRadioChannel(): User decided to retry sensor#2. Calling this method again.");
                                                // Start entire thing over by recursively calling this method:
                                                // These items need to be 'false', even if they are true, because
                                                // they were yet not confirmed OK, if you get into this retry state:
                                                ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                                    false, false, true, true, true, true, ref sender, ref bMethodSuccessful);
                                                return;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The closing comparison failed for sensor two.
                                if (bDEBUG_RC)
                                    Console.WriteLine(
                                    "\nChangeRadioChannel(): Sensor#2 NOT responding on new RF. Prompting user to retry...");
                                DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 2, false);

                                // Tell event listener to prompt user to retry or abort:
                                while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                    workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                                {
                                    if (bDEBUG_RC)
                                    {
                                        iDEBUG_Counter++;
                                        if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                        {
                                            Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                            iDEBUG_Counter = 5;
                                        }
                                    }

                                    Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                                }
                                if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                                {
                                    switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                    {
                                        case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                            if (bDEBUG_RC)
                                                Console.WriteLine(
                                                    "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                            bMethodSuccessful = false;
                                            break;
                                        // This is the same retry call, restarting at sensor two.
                                        case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                            if (bDEBUG_RC)
                                                Console.WriteLine(
                                                    "\nChangeRadioChannel(): User decided to retry sensor#2. Calling this method again.");
                                            // Start entire thing over by recursively calling this method:
                                            // These items need to be 'false', even if they are true, because
                                            // they were yet not confirmed OK, if you get into this retry state:
                                            ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                                false, false, true, true, true, true, ref sender, ref bMethodSuccessful);
                                            return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The direct contact with sensor two failed on its old channel.
                            if (bDEBUG_RC)
                                Console.WriteLine(
                                "\nChangeRadioChannel(): Direct link sensor#2 on old RF failed. Prompting user to retry...");
                            DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 2, false);

                            // Tell event listener to prompt user to retry or abort:
                            while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                            {
                                if (bDEBUG_RC)
                                {
                                    iDEBUG_Counter++;
                                    if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                    {
                                        Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                        iDEBUG_Counter = 5;
                                    }
                                }

                                Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                            }
                            if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                            {
                                switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                {
                                    case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                        if (bDEBUG_RC)
                                            Console.WriteLine(
                                                "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                        bMethodSuccessful = false;
                                        break;
                                    // This retry also restarts at sensor two, with sensors three
                                    // to six skipped.
                                    case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                        if (bDEBUG_RC)
                                            Console.WriteLine(
                                                "\nChangeRadioChannel(): User decided to retry sensor#2. Calling this method again.");
                                        // Start entire thing over by recursively calling this method:
                                        // These items need to be 'false', even if they are true, because
                                        // they were yet not confirmed OK, if you get into this retry state:
                                        ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                            false, false, true, true, true, true, ref sender, ref bMethodSuccessful);
                                        return;
                                }
                            }
                        }
                    }
                }
                #endregion SENSOR2 +

                #region SENSOR1 +
                // Sensor one is handled last, after every other block has run or returned.
                if (DAInputL.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    if (!bNEW_RF_Sensor1_Confirmed)
                    {
                        // Example: stored 1 gives 0x1B − 1 = 0x1A and CH1_0x1A, the same pair as
                        // the default.
                        switch (RF_Sensor1[0])
                        {
                            case 1:
                                OriginalRF_Sensor1 = 0x1A;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH1_0x1A;
                                break;
                            case 2:
                                OriginalRF_Sensor1 = 0x19;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH2_0x19;
                                break;
                            case 3:
                                OriginalRF_Sensor1 = 0x18;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH3_0x18;
                                break;
                            case 4:
                                OriginalRF_Sensor1 = 0x17;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH4_0x17;
                                break;
                            case 5:
                                OriginalRF_Sensor1 = 0x16;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH5_0x16;
                                break;
                            case 6:
                                OriginalRF_Sensor1 = 0x15;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH6_0x15;
                                break;
                            case 7:
                                OriginalRF_Sensor1 = 0x14;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH7_0x14;
                                break;
                            case 8:
                                OriginalRF_Sensor1 = 0x13;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH8_0x13;
                                break;
                            case 9:
                                OriginalRF_Sensor1 = 0x12;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH9_0x12;
                                break;
                            case 10:
                                OriginalRF_Sensor1 = 0x11;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH10_0x11;
                                break;
                            case 11:
                                OriginalRF_Sensor1 = 0x10;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH11_0x10;
                                break;
                            case 12:
                                OriginalRF_Sensor1 = 0x0F;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH12_0x0F;
                                break;
                            case 13:
                                OriginalRF_Sensor1 = 0x0E;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH13_0x0E;
                                break;
                            case 14:
                                OriginalRF_Sensor1 = 0x0D;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH14_0x0D;
                                break;
                            case 15:
                                OriginalRF_Sensor1 = 0x0C;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH15_0x0C;
                                break;
                            case 16:
                                OriginalRF_Sensor1 = 0x0B;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH16_0x0B;
                                break;
                            default:
                                OriginalRF_Sensor1 = 0x1A;
                                OldRadioChannel_Sensor1 = enumRadioChannelNumber.CH1_0x1A;
                                if (bDEBUG_RC)
                                    Console.WriteLine(
                                    "\nChangeRadioChannel(): Original RF of sensor is unknown. Assuming CH1_0x1A..");
                                break;
                        }
                        // The coordinator is moved to sensor one's old channel before the contact.
                        Change_Sensor_Value_Temporarily(
                            enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                            OldRadioChannel_Sensor1, ref DAInputL, out bCommandSuccessful);
                        Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OriginalRF_Sensor1,
                            out bCommandSuccessful, ref DAInputL);

                        if (bDEBUG_RC)
                            Console.WriteLine(
                            "\nChangeRadioChannel() calls 'ContactKnownSensorDirectly(SN_Sensor1)'");
                        // This is the direct contact with sensor one.
                        ContactKnownSensorDirectly(SN_Sensor1, true, ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender, out bCommandSuccessful);

                        if (bCommandSuccessful || bRetryOnGoing)
                        {
                            if (!bRetryOnGoing)
                            {
                                // On the normal path for sensor one, the sensor is switched first
                                // and the coordinator second.
                                Change_Sensor_Value_Temporarily(
                                enumSensorNumber.One, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                            Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator,
                                    enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF,
                                    out bCommandSuccessful, ref DAInputL);
                                // The comparison with index 1 is the result the check below uses.
                                Read_SN_LastByte_AndCompare(enumSensorNumber.One, 1, ref DAInputL, out bCommandSuccessful);
                            }
                            else
                            {
                                if (bDEBUG_RC)
                                {
                                    Console.WriteLine("\nChangeRadioChannel(): bRetryOnGoing == true ");
                                    Console.WriteLine("\nChangeRadioChannel(): NEW_RF = {0:X}", NEW_RF);
                                    Console.WriteLine("\nChangeRadioChannel(): OldRadioChannel_Sensor1 =  " + OldRadioChannel_Sensor1.ToString());
                                    Console.WriteLine("\nChangeRadioChannel(): Old_RF_Sensor1 = {0:X}", OriginalRF_Sensor1);
                                }

                                // Recovery for sensor one uses the same two-round sequence.
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    OldRadioChannel_Sensor1, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, OriginalRF_Sensor1,
                                    out bCommandSuccessful, ref DAInputL);
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.One, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_PREV_and_RESET(false, enumSensorNumber.One, SN_Coordinator, out bResetSuccessful,
                                    ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender);
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, NEW_RF,
                                    out bCommandSuccessful, ref DAInputL);
                                Change_Sensor_Value_Temporarily(
                                    enumSensorNumber.One, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03,
                                    NewRadioChannelIncoming, ref DAInputL, out bCommandSuccessful);
                                Write_PREV_and_RESET(false, enumSensorNumber.One, SN_Coordinator, out bResetSuccessful,
                                    ref DAInputL, ref workerThreadReadProgress_SensorOne, ref sender);
                                Read_SN_LastByte_AndCompare(enumSensorNumber.One, 1, ref DAInputL, out bCommandSuccessful);
                            }

                            // Sensor one is recorded under number 1 in two stages.
                            if (bCommandSuccessful)
                            {
                                // Store working RF to PocketPC:
                                DAInputL.mainMenuForm.ex.Store_RF_States(1, false, -1, true, NEW_NumericalRadioChannel); 

                                // This is the write to sensor one itself.
                                Write_Original_RF(enumSensorNumber.One, NEW_RF, out bCommandSuccessful, ref DAInputL);
                                if (bCommandSuccessful)
                                {
                                    DAInputL.mainMenuForm.ex.Store_RF_States(1, true, NEW_NumericalRadioChannel, false, -1);
                                    DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 1, true);

                                    // No sensor follows, and bRetryOnGoing is a value parameter,
                                    // so clearing it here does not reach the caller.
                                    bRetryOnGoing = false;

                                    if (bDEBUG_RC)
                                        Console.WriteLine("\nChangeRadioChannel(): Sensor#1 OK.");
                                }
                                else
                                {
                                    // The write to sensor one failed after a good comparison.
                                    if (bDEBUG_RC)
                                        Console.WriteLine(
                                        "\nChangeRadioChannel(): Failed to confirm original RF sensor#1. Prompting user to retry...");
                                    DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 1, false);

                                    // Tell event listener to prompt user to retry or abort:
                                    while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                        workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                                    {
                                        if (bDEBUG_RC)
                                        {
                                            iDEBUG_Counter++;
                                            if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                            {
                                                Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                                iDEBUG_Counter = 5;
                                            }
                                        }

                                        Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                                    }

                                    if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                                    {
                                        switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                        {
                                            // After an Abort no sensors remain, and the method
                                            // goes straight to the final channel read.
                                            case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                                if (bDEBUG_RC)
                                                    Console.WriteLine(
                                                        "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                                bMethodSuccessful = false;
                                                break;
                                            // The retry flags mark sensors two to six true, so the
                                            // inner call processes sensor one alone.
                                            case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                                if (bDEBUG_RC)
                                                    Console.WriteLine(
                                                        "\nChangeRadioChannel(): User decided to retry sensor#1. Calling this method again.");
                                                // Start entire thing over by recursively calling this method:
                                                // These items need to be 'false', even if they are true, because
                                                // they were yet not confirmed OK, if you get into this retry state:
                                                ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                                    false, true, true, true, true, true, ref sender, ref bMethodSuccessful);
                                                return;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The closing comparison failed for sensor one.
                                if (bDEBUG_RC)
                                    Console.WriteLine(
                                    "\nChangeRadioChannel(): Sensor#1 NOT responding on new RF. Prompting user to retry...");
                                DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 1, false);

                                // Tell event listener to prompt user to retry or abort:
                                while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                    workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                                {
                                    if (bDEBUG_RC)
                                    {
                                        iDEBUG_Counter++;
                                        if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                        {
                                            Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                            iDEBUG_Counter = 5;
                                        }
                                    }

                                    Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                                }
                                if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                                {
                                    switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                    {
                                        case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                            if (bDEBUG_RC)
                                                Console.WriteLine(
                                                    "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                            bMethodSuccessful = false;
                                            break;
                                        // This is the same retry call, for sensor one only.
                                        case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                            if (bDEBUG_RC)
                                                Console.WriteLine(
                                                    "\nChangeRadioChannel(): User decided to retry sensor#1. Calling this method again.");
                                            // Start entire thing over by recursively calling this method:
                                            // These items need to be 'false', even if they are true, because
                                            // they were yet not confirmed OK, if you get into this retry state:
                                            ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                                false, true, true, true, true, true, ref sender, ref bMethodSuccessful);
                                            return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The direct contact with sensor one failed on its old channel.
                            if (bDEBUG_RC)
                                Console.WriteLine(
                                "\nChangeRadioChannel(): Direct link sensor#1 on old RF failed. Prompting user to retry...");
                            DAInputL.serialPortSupervisor.Fire_ChangeRFChannelProgress(sender, 1, false);

                            // Tell event listener to prompt user to retry or abort:
                            while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution &&
                                workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT)
                            {
                                if (bDEBUG_RC)
                                {
                                    iDEBUG_Counter++;
                                    if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 1000)
                                    {
                                        Console.WriteLine("\nChangeRadioChannel(): Sleeping. Waiting for user to decide to retry or abort.");
                                        iDEBUG_Counter = 5;
                                    }
                                }

                                Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                            }
                            if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                            {
                                switch (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo)
                                {
                                    case enumRF_Switch_Failed_UserDecidedTo.Abort:
                                        if (bDEBUG_RC)
                                            Console.WriteLine(
                                                "\nChangeRadioChannel(): User decided to abort => ErrorState_RF_Mismatch if more than 1 sensor installed");
                                        bMethodSuccessful = false;
                                        break;
                                    // This retry also handles sensor one alone.
                                    case enumRF_Switch_Failed_UserDecidedTo.TryAgain:
                                        if (bDEBUG_RC)
                                            Console.WriteLine(
                                                "\nChangeRadioChannel(): User decided to retry sensor#1. Calling this method again.");
                                        // Start entire thing over by recursively calling this method:
                                        // These items need to be 'false', even if they are true, because
                                        // they were yet not confirmed OK, if you get into this retry state:
                                        ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, true, ref DAInputL, ref workerThreadReadProgress_SensorOne,
                                            false, true, true, true, true, true, ref sender, ref bMethodSuccessful);
                                        return;
                                }
                            }
                        }
                    }
                }
                #endregion SENSOR1 +

                // This point is reached after all blocks, whether sensors succeeded, were aborted
                // or were stopped. It is skipped only when a TryAgain returned early, in which
                // case the inner call reaches it instead, or when an exception was caught.
                // ReadCurrentRFchannel is given the six sensor types.
                bDirectSingleSensorLinkRunning = true;

                // Determine the current channel number from the RF states of the installed sensors:
                RADIO_CHANNEL = DAInputL.mainMenuForm.ex.ReadCurrentRFchannel(
                    DAInputL.GetSensorOneIs, DAInputL.GetSensorTwoIs, 
                    DAInputL.GetSensorThreeIs, DAInputL.GetSensorFourIs, 
                    DAInputL.GetSensorFiveIs, DAInputL.GetSensorSixIs);

                // The exit trace shows the final bMethodSuccessful and the RADIO_CHANNEL just
                // read.
                if (bDEBUG_RC)
                    Console.WriteLine("\n - - Exiting ChangeRadioChannel() with bMethodSuccessful = " + bMethodSuccessful.ToString() + ", and RADIO_CHANNEL = " + RADIO_CHANNEL.ToString());
            }
            #region Exceptions
            catch (IOException e)
            {
                e.ToString();
                // IOException derives from Exception, so it has to be caught before the general
                // handler. Both handlers only mark the call as failed.
                bMethodSuccessful = false;
                if (bDEBUG_RC)
                    Console.WriteLine("\nChangeRadioChannel(): IOException.");
            }
            catch (Exception e)
            {
                e.ToString();
                // Any other exception has the same effect: bMethodSuccessful becomes false and the
                // remaining steps are skipped.
                bMethodSuccessful = false;
                if (bDEBUG_RC)
                    Console.WriteLine("\nChangeRadioChannel(): Exception.");
            }
            #endregion
        }
        #endregion ChangeRadioChannel()
    }
}
