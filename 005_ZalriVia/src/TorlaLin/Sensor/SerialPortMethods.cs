/*
 * Holds the fixed parameters for talking to a coordinator and its sensors over a serial port: the
 * link speed, the timeouts and pauses, the two-byte EEPROM addresses for serial numbers, firmware
 * version and PREV/NEXT records, the reset and retry counts, and the filter weights. It also wraps
 * the Kernel32 high-resolution timer calls so they return double values, sets the debug flags to
 * fixed values, and exposes a static coordinator status event. The class is static and partial, so
 * every member here is shared by every other part of the class. The constants carry no access
 * modifier, which makes them private to the class.
 */
using TorlaLin.Sensor;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        #region Constants
        /// <summary>
        /// 240 is 0xF0 and 15 is 0x0F. They are the masks for the upper and lower four bits of a
        /// byte, so (b &amp; hexF0) keeps the high nibble and (b &amp; hex0F) keeps the low nibble.
        /// </summary>
        const byte hexF0 = 240;
        const byte hex0F = 15;
        /// <summary>
        /// The serial line speed in bits per second. Both ends of the link must use the same rate,
        /// or the received bytes will be garbled.
        /// </summary>
        const int iBaudRate = 38400;
        /// <summary>
        /// SerialPort's ReadTimeout and WriteTimeout properties take milliseconds, so if these are
        /// assigned there, a read or write that waits longer than 300 ms throws a TimeoutException
        /// instead of blocking.
        /// </summary>
        const int iReadTimeOut = 300;
        const int iWriteTimeOut = 300;
        /// <summary>
        /// The pauses below are in milliseconds. The first one spaces out full passes over all
        /// sensor data. The second one is a 1 ms gap between a read and a write. The third one is a
        /// 10 ms wait for a coordinator reply.
        /// </summary>
        const int iSleepTimeInMSBetweenEachTimeAllSensorDataAreReadAndProcessed = 110;
        const int iSleepTimeInMSBetweenEachReadAndWrite = 1;
        const int iSleepTimeInMSToAwaitMessageReplyFromCoordinator = 10;

        /// <summary>
        /// The last two bytes (8 and 7) of the serial number each have three copies at different
        /// EEPROM addresses, and each address is split into two bytes. In every copy, byte 7 sits
        /// one below byte 8 in the second address byte, for example (0,6) and (0,7). The third copy
        /// uses the same second address bytes as the first copy but a first address byte of 3.
        /// </summary>
        const byte SN_backup1of3_EEPadrByte1of2_ForByte8of8 = 0;
        const byte SN_backup1of3_EEPadrByte2of2_ForByte8of8 = 7;
        const byte SN_backup2of3_EEPadrByte1of2_ForByte8of8 = 0;
        const byte SN_backup2of3_EEPadrByte2of2_ForByte8of8 = 63;
        const byte SN_backup3of3_EEPadrByte1of2_ForByte8of8 = 3;
        const byte SN_backup3of3_EEPadrByte2of2_ForByte8of8 = 7;
        const byte SN_backup1of3_EEPadrByte1of2_ForByte7of8 = 0;
        const byte SN_backup1of3_EEPadrByte2of2_ForByte7of8 = 6;
        const byte SN_backup2of3_EEPadrByte1of2_ForByte7of8 = 0;
        const byte SN_backup2of3_EEPadrByte2of2_ForByte7of8 = 62;
        const byte SN_backup3of3_EEPadrByte1of2_ForByte7of8 = 3;
        const byte SN_backup3of3_EEPadrByte2of2_ForByte7of8 = 6;

        /// <summary>
        /// The coordinator's eight temporary serial number bytes sit at first address byte 0 and
        /// second address bytes 104 to 111. Byte 1 of 8 is at the lowest address, 104, and byte 8
        /// of 8 is at 111.
        /// </summary>
        const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte8of8 = 0;
        const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte8of8 = 111;
        const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte7of8 = 0;
        const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte7of8 = 110;
        const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte6of8 = 0;
        const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte6of8 = 109;
        const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte5of8 = 0;
        const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte5of8 = 108;
        const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte4of8 = 0;
        const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte4of8 = 107;
        const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte3of8 = 0;
        const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte3of8 = 106;
        const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte2of8 = 0;
        const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte2of8 = 105;
        const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte1of8 = 0;
        const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte1of8 = 104;

        /// <summary>
        /// The sensors continue the coordinator block in runs of eight. Sensor N's byte 1 of 8 is
        /// at 104 + 8*N. For Sensor3 that gives 104 + 24 = 128, so its bytes span 128 to 135, and
        /// Sensor6 ends at 159. Changing one block's addresses can make it overlap a neighbouring
        /// block.
        /// </summary>
        const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte8of8 = 0;
        const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte8of8 = 119;
        const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte7of8 = 0;
        const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte7of8 = 118;
        const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte6of8 = 0;
        const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte6of8 = 117;
        const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte5of8 = 0;
        const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte5of8 = 116;
        const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte4of8 = 0;
        const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte4of8 = 115;
        const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte3of8 = 0;
        const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte3of8 = 114;
        const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte2of8 = 0;
        const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte2of8 = 113;
        const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte1of8 = 0;
        const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte1of8 = 112;

        const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte8of8 = 0;
        const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte8of8 = 127;
        const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte7of8 = 0;
        const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte7of8 = 126;
        const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte6of8 = 0;
        const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte6of8 = 125;
        const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte5of8 = 0;
        const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte5of8 = 124;
        const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte4of8 = 0;
        const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte4of8 = 123;
        const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte3of8 = 0;
        const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte3of8 = 122;
        const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte2of8 = 0;
        const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte2of8 = 121;
        const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte1of8 = 0;
        const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte1of8 = 120;

        const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte8of8 = 0;
        const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte8of8 = 135;
        const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte7of8 = 0;
        const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte7of8 = 134;
        const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte6of8 = 0;
        const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte6of8 = 133;
        const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte5of8 = 0;
        const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte5of8 = 132;
        const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte4of8 = 0;
        const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte4of8 = 131;
        const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte3of8 = 0;
        const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte3of8 = 130;
        const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte2of8 = 0;
        const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte2of8 = 129;
        const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte1of8 = 0;
        const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte1of8 = 128;

        const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte8of8 = 0;
        const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte8of8 = 143;
        const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte7of8 = 0;
        const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte7of8 = 142;
        const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte6of8 = 0;
        const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte6of8 = 141;
        const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte5of8 = 0;
        const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte5of8 = 140;
        const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte4of8 = 0;
        const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte4of8 = 139;
        const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte3of8 = 0;
        const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte3of8 = 138;
        const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte2of8 = 0;
        const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte2of8 = 137;
        const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte1of8 = 0;
        const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte1of8 = 136;

        const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte8of8 = 0;
        const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte8of8 = 151;
        const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte7of8 = 0;
        const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte7of8 = 150;
        const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte6of8 = 0;
        const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte6of8 = 149;
        const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte5of8 = 0;
        const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte5of8 = 148;
        const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte4of8 = 0;
        const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte4of8 = 147;
        const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte3of8 = 0;
        const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte3of8 = 146;
        const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte2of8 = 0;
        const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte2of8 = 145;
        const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte1of8 = 0;
        const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte1of8 = 144;

        const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte8of8 = 0;
        const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte8of8 = 159;
        const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte7of8 = 0;
        const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte7of8 = 158;
        const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte6of8 = 0;
        const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte6of8 = 157;
        const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte5of8 = 0;
        const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte5of8 = 156;
        const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte4of8 = 0;
        const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte4of8 = 155;
        const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte3of8 = 0;
        const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte3of8 = 154;
        const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte2of8 = 0;
        const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte2of8 = 153;
        const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte1of8 = 0;
        const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte1of8 = 152;

        /// <summary>
        /// The two firmware version bytes sit side by side at second address bytes 98 and 99, with
        /// first address byte 0.
        /// </summary>
        const byte FIRMWARE_version_EEPadrByte1of2_ForByte1of2 = 0;
        const byte FIRMWARE_version_EEPadrByte2of2_ForByte1of2 = 98;
        const byte FIRMWARE_version_EEPadrByte1of2_ForByte2of2 = 0;
        const byte FIRMWARE_version_EEPadrByte2of2_ForByte2of2 = 99;

        /// <summary>
        /// These are reset and retry counts and waits in milliseconds. With 3000 ms between sensor
        /// resets, resetting six sensors one after another spends at least 6 * 3000 = 18000 ms in
        /// those pauses alone.
        /// </summary>
        const int iNumberOfTimesToWriteRESETperSensor = 30;
        const int iSleepTimeInMSBetweenEachSensorRESET = 3000;
        const int iSleepTimeInMSRequiredByASensorToAwakeAfterReset = 2000;
        /// <summary>
        /// This is an upper bound on how many times an EEPROM command is repeated. It keeps a
        /// device that never answers from causing endless retries.
        /// </summary>
        const int iMaxNumberOfTimesToRepeatEEPROMcommands = 20;

        /// <summary>
        /// The eight PREV bytes have three copies. The first copy is at second address bytes 16 to
        /// 23, the second at 64 to 71, and the third reuses 16 to 23 under first address byte 3. As
        /// in the other tables, byte 1 of 8 is at the lowest address of each copy.
        /// </summary>
        const byte PREV_backup1of3_EEPadrByte1of2_ForByte8of8 = 0;
        const byte PREV_backup1of3_EEPadrByte2of2_ForByte8of8 = 23;
        const byte PREV_backup2of3_EEPadrByte1of2_ForByte8of8 = 0;
        const byte PREV_backup2of3_EEPadrByte2of2_ForByte8of8 = 71;
        const byte PREV_backup3of3_EEPadrByte1of2_ForByte8of8 = 3;
        const byte PREV_backup3of3_EEPadrByte2of2_ForByte8of8 = 23;
        const byte PREV_backup1of3_EEPadrByte1of2_ForByte7of8 = 0;
        const byte PREV_backup1of3_EEPadrByte2of2_ForByte7of8 = 22;
        const byte PREV_backup2of3_EEPadrByte1of2_ForByte7of8 = 0;
        const byte PREV_backup2of3_EEPadrByte2of2_ForByte7of8 = 70;
        const byte PREV_backup3of3_EEPadrByte1of2_ForByte7of8 = 3;
        const byte PREV_backup3of3_EEPadrByte2of2_ForByte7of8 = 22;
        const byte PREV_backup1of3_EEPadrByte1of2_ForByte6of8 = 0;
        const byte PREV_backup1of3_EEPadrByte2of2_ForByte6of8 = 21;
        const byte PREV_backup2of3_EEPadrByte1of2_ForByte6of8 = 0;
        const byte PREV_backup2of3_EEPadrByte2of2_ForByte6of8 = 69;
        const byte PREV_backup3of3_EEPadrByte1of2_ForByte6of8 = 3;
        const byte PREV_backup3of3_EEPadrByte2of2_ForByte6of8 = 21;
        const byte PREV_backup1of3_EEPadrByte1of2_ForByte5of8 = 0;
        const byte PREV_backup1of3_EEPadrByte2of2_ForByte5of8 = 20;
        const byte PREV_backup2of3_EEPadrByte1of2_ForByte5of8 = 0;
        const byte PREV_backup2of3_EEPadrByte2of2_ForByte5of8 = 68;
        const byte PREV_backup3of3_EEPadrByte1of2_ForByte5of8 = 3;
        const byte PREV_backup3of3_EEPadrByte2of2_ForByte5of8 = 20;
        const byte PREV_backup1of3_EEPadrByte1of2_ForByte4of8 = 0;
        const byte PREV_backup1of3_EEPadrByte2of2_ForByte4of8 = 19;
        const byte PREV_backup2of3_EEPadrByte1of2_ForByte4of8 = 0;
        const byte PREV_backup2of3_EEPadrByte2of2_ForByte4of8 = 67;
        const byte PREV_backup3of3_EEPadrByte1of2_ForByte4of8 = 3;
        const byte PREV_backup3of3_EEPadrByte2of2_ForByte4of8 = 19;
        const byte PREV_backup1of3_EEPadrByte1of2_ForByte3of8 = 0;
        const byte PREV_backup1of3_EEPadrByte2of2_ForByte3of8 = 18;
        const byte PREV_backup2of3_EEPadrByte1of2_ForByte3of8 = 0;
        const byte PREV_backup2of3_EEPadrByte2of2_ForByte3of8 = 66;
        const byte PREV_backup3of3_EEPadrByte1of2_ForByte3of8 = 3;
        const byte PREV_backup3of3_EEPadrByte2of2_ForByte3of8 = 18;
        const byte PREV_backup1of3_EEPadrByte1of2_ForByte2of8 = 0;
        const byte PREV_backup1of3_EEPadrByte2of2_ForByte2of8 = 17;
        const byte PREV_backup2of3_EEPadrByte1of2_ForByte2of8 = 0;
        const byte PREV_backup2of3_EEPadrByte2of2_ForByte2of8 = 65;
        const byte PREV_backup3of3_EEPadrByte1of2_ForByte2of8 = 3;
        const byte PREV_backup3of3_EEPadrByte2of2_ForByte2of8 = 17;
        const byte PREV_backup1of3_EEPadrByte1of2_ForByte1of8 = 0;
        const byte PREV_backup1of3_EEPadrByte2of2_ForByte1of8 = 16;
        const byte PREV_backup2of3_EEPadrByte1of2_ForByte1of8 = 0;
        const byte PREV_backup2of3_EEPadrByte2of2_ForByte1of8 = 64;
        const byte PREV_backup3of3_EEPadrByte1of2_ForByte1of8 = 3;
        const byte PREV_backup3of3_EEPadrByte2of2_ForByte1of8 = 16;

        /// <summary>
        /// The eight NEXT bytes have three copies at 8 to 15, at 72 to 79, and at 24 to 31 under
        /// first address byte 3. The first copy sits directly below the PREV first copy at 16, and
        /// the second copy sits directly after the PREV second copy ending at 71.
        /// </summary>
        const byte NEXT_backup1of3_EEPadrByte1of2_ForByte8of8 = 0;
        const byte NEXT_backup1of3_EEPadrByte2of2_ForByte8of8 = 15;
        const byte NEXT_backup2of3_EEPadrByte1of2_ForByte8of8 = 0;
        const byte NEXT_backup2of3_EEPadrByte2of2_ForByte8of8 = 79;
        const byte NEXT_backup3of3_EEPadrByte1of2_ForByte8of8 = 3;
        const byte NEXT_backup3of3_EEPadrByte2of2_ForByte8of8 = 31;
        const byte NEXT_backup1of3_EEPadrByte1of2_ForByte7of8 = 0;
        const byte NEXT_backup1of3_EEPadrByte2of2_ForByte7of8 = 14;
        const byte NEXT_backup2of3_EEPadrByte1of2_ForByte7of8 = 0;
        const byte NEXT_backup2of3_EEPadrByte2of2_ForByte7of8 = 78;
        const byte NEXT_backup3of3_EEPadrByte1of2_ForByte7of8 = 3;
        const byte NEXT_backup3of3_EEPadrByte2of2_ForByte7of8 = 30;
        const byte NEXT_backup1of3_EEPadrByte1of2_ForByte6of8 = 0;
        const byte NEXT_backup1of3_EEPadrByte2of2_ForByte6of8 = 13;
        const byte NEXT_backup2of3_EEPadrByte1of2_ForByte6of8 = 0;
        const byte NEXT_backup2of3_EEPadrByte2of2_ForByte6of8 = 77;
        const byte NEXT_backup3of3_EEPadrByte1of2_ForByte6of8 = 3;
        const byte NEXT_backup3of3_EEPadrByte2of2_ForByte6of8 = 29;
        const byte NEXT_backup1of3_EEPadrByte1of2_ForByte5of8 = 0;
        const byte NEXT_backup1of3_EEPadrByte2of2_ForByte5of8 = 12;
        const byte NEXT_backup2of3_EEPadrByte1of2_ForByte5of8 = 0;
        const byte NEXT_backup2of3_EEPadrByte2of2_ForByte5of8 = 76;
        const byte NEXT_backup3of3_EEPadrByte1of2_ForByte5of8 = 3;
        const byte NEXT_backup3of3_EEPadrByte2of2_ForByte5of8 = 28;
        const byte NEXT_backup1of3_EEPadrByte1of2_ForByte4of8 = 0;
        const byte NEXT_backup1of3_EEPadrByte2of2_ForByte4of8 = 11;
        const byte NEXT_backup2of3_EEPadrByte1of2_ForByte4of8 = 0;
        const byte NEXT_backup2of3_EEPadrByte2of2_ForByte4of8 = 75;
        const byte NEXT_backup3of3_EEPadrByte1of2_ForByte4of8 = 3;
        const byte NEXT_backup3of3_EEPadrByte2of2_ForByte4of8 = 27;
        const byte NEXT_backup1of3_EEPadrByte1of2_ForByte3of8 = 0;
        const byte NEXT_backup1of3_EEPadrByte2of2_ForByte3of8 = 10;
        const byte NEXT_backup2of3_EEPadrByte1of2_ForByte3of8 = 0;
        const byte NEXT_backup2of3_EEPadrByte2of2_ForByte3of8 = 74;
        const byte NEXT_backup3of3_EEPadrByte1of2_ForByte3of8 = 3;
        const byte NEXT_backup3of3_EEPadrByte2of2_ForByte3of8 = 26;
        const byte NEXT_backup1of3_EEPadrByte1of2_ForByte2of8 = 0;
        const byte NEXT_backup1of3_EEPadrByte2of2_ForByte2of8 = 9;
        const byte NEXT_backup2of3_EEPadrByte1of2_ForByte2of8 = 0;
        const byte NEXT_backup2of3_EEPadrByte2of2_ForByte2of8 = 73;
        const byte NEXT_backup3of3_EEPadrByte1of2_ForByte2of8 = 3;
        const byte NEXT_backup3of3_EEPadrByte2of2_ForByte2of8 = 25;
        const byte NEXT_backup1of3_EEPadrByte1of2_ForByte1of8 = 0;
        const byte NEXT_backup1of3_EEPadrByte2of2_ForByte1of8 = 8;
        const byte NEXT_backup2of3_EEPadrByte1of2_ForByte1of8 = 0;
        const byte NEXT_backup2of3_EEPadrByte2of2_ForByte1of8 = 72;
        const byte NEXT_backup3of3_EEPadrByte1of2_ForByte1of8 = 3;
        const byte NEXT_backup3of3_EEPadrByte2of2_ForByte1of8 = 24;

        /// <summary>
        /// 32768 is 2^15. Subtracting it from an unsigned 16-bit value in the range 0 to 65535
        /// shifts that value into the range -32768 to 32767. For example, 40000 becomes 7232 and 0
        /// becomes -32768.
        /// </summary>
        const float fOffset_16bitUnsignedToSigned = 32768f;
        /// <summary>
        /// A float scale factor whose name ties it to firmware 2 battery voltage. A change to it
        /// rescales every value derived from it.
        /// </summary>
        const float fBatteryVoltageScaleFactor_FW2 = 8.5120875e-05f;
        /// <summary>
        /// A limit on how many receive failures are tolerated. A counter compared against it needs
        /// to be reset or checked consistently, or the limit is reached too early or never.
        /// </summary>
        const int iMaxNumberOfToleratedReceiveFails = 50;
        const float fFilterKickInValueT = 10f;
        /// <summary>
        /// The two weights add up to 1.0, so blending a previous and a current reading with them
        /// keeps the same units and moves slowly toward new data. With previous 20.0 and current
        /// 25.0: 0.98*20.0 + 0.02*25.0 = 19.6 + 0.5 = 20.1. Changing one weight without the other
        /// breaks the sum of 1.0.
        /// </summary>
        const float fWeightCurrentTEMPERATUREMeasurement = 0.02f;
        const float fWeightPreviousTEMPERATUREMeasurement = 0.98f;
        #endregion

        /// <summary>
        /// Imports the Win32 high-resolution counter functions. They return a BOOL as int, where
        /// nonzero means success, and write their result through the ref argument. Because they
        /// come from Kernel32, these calls only work on Windows.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
        static extern int QueryPerformanceCounterNative(ref long Counter);
        [DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
        static extern int QueryPerformanceFrequencyNative(ref long Frequency);

        /// <summary>
        /// Reads the raw performance counter tick count into a double and passes on the native
        /// success flag. The elapsed time in seconds is the difference of two counts divided by the
        /// frequency from QueryPerformanceFrequency. For example, a difference of 1,100,000 ticks
        /// at 10,000,000 ticks per second is 0.11 s.
        /// </summary>
        static int QueryPerformanceCounter(ref double Counter)
        {
            // Starting the local at 0 means Counter always gets a defined value, even if the
            // native call writes nothing.
            long lValue = 0;
            int iResult = QueryPerformanceCounterNative(ref lValue);
            // The implicit long-to-double conversion lets callers do the tick arithmetic and
            // division in floating point without casts.
            Counter = lValue;
            return iResult;
        }

        /// <summary>
        /// Returns the counter's ticks per second as a double, along with the native success flag.
        /// The frequency is the divisor that turns tick differences from QueryPerformanceCounter
        /// into seconds.
        /// </summary>
        static int QueryPerformanceFrequency(ref double Frequency)
        {
            // As in the counter wrapper, the local starts at 0 so the out value is defined
            // whatever the native call does.
            long lValue = 0;
            int iResult = QueryPerformanceFrequencyNative(ref lValue);
            Frequency = lValue;
            return iResult;
        }

        #region DEBUG boolean















































        /// <summary>
        /// Overwrites every listed flag with a fixed literal, so any flag read before this call
        /// still has its earlier value. Turning a debug category on or off means editing these
        /// assignments, because nothing here reads an argument or a setting.
        /// </summary>
        static void SetDEBUGbooleans() //by default everything is false
        {
            // The assignments are independent, so their order does not matter. Only the final
            // literal given to each flag takes effect.
            bDEBUG_SW_Settings = true;
            bDEBUG_ImpChainFromCoord = true;
            bDEBUG_DisableSensors = true;
            bDEBUG_SingleSensorDataRequested = true;
            bDEBUG_ContactKnownSensor = true;
            bDEBUG_eepCoord = false;
            bDEBUG_SNstoredAt = false;
            bDEBUG_wTemp = true;
            bDEBUG_rTempAndComp = false;
            bDEBUG_TemperatureReading = false;
            bDEBUG_CheckFIRMW = true;
            bDEBUG_CheckBattery = false;
            bDEBUG_StoreBatteryV = false;
            bDEBUG_RBV = true;
            bDEBUG_AccCoeff = true;
            bDEBUG_TryToOpen = false;
            bDEBUG_WriteSN_TwoLast = false;
            bDEBUG_CheckDirect = true;
            bDEBUG_DASD_ExitConfirmed = true;
            bDEBUG_SSC = true;
            bDEBUG_ReEst = false;
            bDEBUG_rSN = false;
            bDEBUG_rPREV = false;
            bDEBUG_rNEXT = false;
            bDEBUG_CSSDFC = true;
            bDEBUG_ReadAcc = true;
            bDEBUG_DS = true;
            bDEBUG_ANS = true;
            bDEBUG_WFC = true;
            bDEBUG_SN = true;
            bDEBUG_DR = false;
            bDEBUG_AIP_EEPROM = false;
            bDEBUG_RecFail = true;
            bDEBUG_Sleep = true;
            bDEBUG_CSM = true;
            bDEBUG_IC = true;
            bDEBUG_DASD = false;
            bDEBUG_ARDASD = true;
            bDEBUG_OCSP = false;
            bDEBUG_CIS = false;
            bDEBUG_INRS = true;
            bDEBUG_ILNRS = false;
            bDEBUG_RestEEP = true;
            bDEBUG_SC = false;
            bDEBUG_RC = true;
            bDEBUG_RESET = true;
            bDEBUG_ExOnly = true;
        }

        #endregion

        /// <summary>
        /// A static event, so a handler added to it stays referenced until it is removed, for as
        /// long as the process runs. When it has no subscribers the delegate is null, so raising it
        /// needs a null check, for example with ?.Invoke.
        /// </summary>
        public static event CoordinatorStatusDelegate coordinatorStatusEvent;
    }
}
