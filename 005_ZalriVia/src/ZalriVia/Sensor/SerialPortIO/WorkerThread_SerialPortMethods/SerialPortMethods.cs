/*
 * Gathers the fixed settings and small helpers that the serial-port worker code of this static
 * partial class relies on. These are port speed and timeouts, sleep intervals, retry and failure
 * limits, and two-byte EEPROM addresses for serial numbers, their three backup copies, PREV and
 * NEXT records and the firmware version. Temperature and battery scaling values and temperature
 * filter weights sit beside them. A coordinator status event keeps its handler list in one private
 * static delegate under a type-wide lock, and two wrappers turn the Windows CE high-resolution
 * counter into doubles. A setter assigns the class's debug flags, and because the class is
 * partial, all these private members are visible to its other declarations.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    static partial class SerialPortMethods
    {
        // See section 16.2.7 in Hardware2007RS12V029.doc
        private const byte hexF0 = 240;
        /// <summary>
        /// 240 is 0xF0 and 15 is 0x0F. ANDing a byte with the first keeps its upper four bits and
        /// with the second its lower four, e.g. 0xA7 &amp; 0xF0 = 0xA0 and 0xA7 &amp; 0x0F = 0x07.
        /// </summary>
        private const byte hex0F = 15;

        // Serial Communication constants
        private const int iBaudRate = 38400;            // Speed of serial port communication in bits per second (default 9600)
        /// <summary>
        /// Both timeouts are whole milliseconds. At 38400 bit/s, 300 ms spans 11520 bit times.
        /// </summary>
        private const int iReadTimeOut = 300;           // Milliseconds
        private const int iWriteTimeOut = 300;          // Milliseconds

        // Sensor reading constants
        private const int iSleepTimeInMSBetweenEachTimeAllSensorDataAreReadAndProcessed = 110; // Has to be relatively high to avoid the other threads becoming too slow
        /// <summary>
        /// Values here are whole milliseconds, so 1 is the smallest non-zero pause this set of
        /// constants can express.
        /// </summary>
        private const int iSleepTimeInMSBetweenEachReadAndWrite = 1;
        /// <summary>
        /// Set against the under-8 ms need noted beside it, 10 ms leaves at least 2 ms of margin;
        /// shortening it below 8 ms would go under the measured requirement.
        /// </summary>
        private const int iSleepTimeInMSToAwaitMessageReplyFromCoordinator = 10; // Very short. Testing show that less than 8ms is required after interpretation of coordinator handshake code.

        // EEPROM addresses!
        // HEX : 000 -> 0007 for SN_backup1of3 with byte 8 of 8 SN xx of 16.
        private const byte SN_backup1of3_EEPadrByte1of2_ForByte8of8 = 0x00;
        /// <summary>
        /// Each EEPROM address is split across two constants: Byte1of2 is the high byte and
        /// Byte2of2 the low byte, so (Byte1of2 &lt;&lt; 8) | Byte2of2 gives the address written in
        /// the hex comments. For example 0x00, 0x07 forms 0x0007 and the backup 3 pair 0x03, 0x07
        /// forms 0x0307 = 775.
        /// </summary>
        private const byte SN_backup1of3_EEPadrByte2of2_ForByte8of8 = 0x07;
        // HEX : 003F for SN_backup2of3 with byte 8 of 8 SN xx of 16.
        private const byte SN_backup2of3_EEPadrByte1of2_ForByte8of8 = 0x00;
        /// <summary>
        /// The three copies of serial-number byte 8 are at 0x0007, 0x003F and 0x0307, which are 7,
        /// 63 and 775 in decimal.
        /// </summary>
        private const byte SN_backup2of3_EEPadrByte2of2_ForByte8of8 = 0x3F;
        // HEX : 0307 for SN_backup3of3 with byte 8 of 8 SN xx of 16.
        private const byte SN_backup3of3_EEPadrByte1of2_ForByte8of8 = 0x03;
        private const byte SN_backup3of3_EEPadrByte2of2_ForByte8of8 = 0x07;

        // same as above, but for byte 7 of 8 SN xx of 16.
        private const byte SN_backup1of3_EEPadrByte1of2_ForByte7of8 = 0x00;
        /// <summary>
        /// Byte 7 sits one address below byte 8 in every copy: 0x0006 against 0x0007, 0x003E
        /// against 0x003F and 0x0306 against 0x0307.
        /// </summary>
        private const byte SN_backup1of3_EEPadrByte2of2_ForByte7of8 = 0x06;

        private const byte SN_backup2of3_EEPadrByte1of2_ForByte7of8 = 0x00;
        private const byte SN_backup2of3_EEPadrByte2of2_ForByte7of8 = 0x3e;

        private const byte SN_backup3of3_EEPadrByte1of2_ForByte7of8 = 0x03;
        /// <summary>
        /// The third copy reuses the low bytes of the first copy and differs only in the high byte,
        /// 0x03 instead of 0x00.
        /// </summary>
        private const byte SN_backup3of3_EEPadrByte2of2_ForByte7of8 = 0x06;

        // EEPROM addresses continued!
        // Address of bytes 8 and 7 of an eight-byte serial number in the Coordinator EEPROM.
        //  =111 and 110
        // Address of bytes 8 and 7 of an eight-byte serial number in the Sensor1 EEPROM.
        //  =119 and 118
        // Address of bytes 8 and 7 of an eight-byte serial number in the Sensor2 EEPROM.
        //  =127 and 126
        // Address of bytes 8 and 7 of an eight-byte serial number in the Sensor3 EEPROM.
        //  =135 and 134
        // Address of bytes 8 and 7 of an eight-byte serial number in the Sensor4 EEPROM.
        //  =143 and 142
        // Address of bytes 8 and 7 of an eight-byte serial number in the Sensor5 EEPROM.
        //  =151 and 150
        // Address of bytes 8 and 7 of an eight-byte serial number in the Sensor6 EEPROM.
        //  =159 and 158
        // These byte addresses are listed in the HEX : EEPadr code below...

        // same as above, but for byte 8 of 8.
        private const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte8of8 = 0x00;
        /// <summary>
        /// Every Temp_SN address has high byte 0x00, so all of them lie in the first 256 EEPROM
        /// bytes. The coordinator's serial-number bytes 1 to 8 occupy 0x0068 to 0x006F (104 to
        /// 111), with byte n at 0x0067 + n; for example, byte 6 is at 0x006D = 109.
        /// </summary>
        private const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte8of8 = 0x6F;

        private const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte8of8 = 0x00;
        /// <summary>
        /// Each device's eight-byte block starts 8 addresses after the previous one. Byte 8
        /// therefore runs 0x6F, 0x77, 0x7F, 0x87, 0x8F, 0x97, 0x9F for the coordinator and sensors
        /// 1 to 6, so sensor k's byte 8 is 0x6F + 8k; k = 3 gives 0x87 = 135.
        /// </summary>
        private const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte8of8 = 0x77;

        private const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte8of8 = 0x00;
        private const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte8of8 = 0x7F;

        private const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte8of8 = 0x00;
        private const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte8of8 = 0x87;

        private const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte8of8 = 0x00;
        private const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte8of8 = 0x8F;

        private const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte8of8 = 0x00;
        private const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte8of8 = 0x97;

        private const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte8of8 = 0x00;
        private const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte8of8 = 0x9F;

        // same as above, but for byte 7 of 8.
        private const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte7of8 = 0x00;
        /// <summary>
        /// The byte-7 row is the byte-8 row minus one for every device, e.g. 0x6E here against
        /// 0x6F. Moving one device therefore means changing all eight of its constants together.
        /// </summary>
        private const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte7of8 = 0x6e;

        private const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte7of8 = 0x00;
        private const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte7of8 = 0x76;

        private const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte7of8 = 0x00;
        private const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte7of8 = 0x7E;

        private const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte7of8 = 0x00;
        private const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte7of8 = 0x86;

        private const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte7of8 = 0x00;
        private const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte7of8 = 0x8E;

        private const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte7of8 = 0x00;
        private const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte7of8 = 0x96;

        private const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte7of8 = 0x00;
        private const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte7of8 = 0x9E;

        // same as above, but for byte 6 of 8.
        private const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte6of8 = 0x00;
        private const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte6of8 = 0x6d;

        private const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte6of8 = 0x00;
        private const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte6of8 = 0x75;

        private const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte6of8 = 0x00;
        private const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte6of8 = 0x7d;

        private const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte6of8 = 0x00;
        private const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte6of8 = 0x85;

        private const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte6of8 = 0x00;
        private const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte6of8 = 0x8d;

        private const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte6of8 = 0x00;
        private const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte6of8 = 0x95;

        private const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte6of8 = 0x00;
        private const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte6of8 = 0x9d;

        // same as above, but for byte 5 of 8.
        private const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte5of8 = 0x00;
        private const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte5of8 = 0x6c;

        private const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte5of8 = 0x00;
        private const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte5of8 = 0x74;

        private const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte5of8 = 0x00;
        private const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte5of8 = 0x7c;

        private const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte5of8 = 0x00;
        private const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte5of8 = 0x84;

        private const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte5of8 = 0x00;
        private const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte5of8 = 0x8c;

        private const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte5of8 = 0x00;
        private const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte5of8 = 0x94;

        private const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte5of8 = 0x00;
        private const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte5of8 = 0x9c;

        // same as above, but for byte 4 of 8.
        private const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte4of8 = 0x00;
        private const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte4of8 = 0x6b;

        private const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte4of8 = 0x00;
        private const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte4of8 = 0x73;

        private const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte4of8 = 0x00;
        private const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte4of8 = 0x7b;

        private const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte4of8 = 0x00;
        private const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte4of8 = 0x83;

        private const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte4of8 = 0x00;
        private const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte4of8 = 0x8b;

        private const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte4of8 = 0x00;
        private const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte4of8 = 0x93;

        private const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte4of8 = 0x00;
        private const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte4of8 = 0x9b;

        // same as above, but for byte 3 of 8.
        private const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte3of8 = 0x00;
        private const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte3of8 = 0x6a;

        private const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte3of8 = 0x00;
        private const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte3of8 = 0x72;

        private const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte3of8 = 0x00;
        private const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte3of8 = 0x7a;

        private const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte3of8 = 0x00;
        private const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte3of8 = 0x82;

        private const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte3of8 = 0x00;
        private const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte3of8 = 0x8a;

        private const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte3of8 = 0x00;
        private const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte3of8 = 0x92;

        private const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte3of8 = 0x00;
        private const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte3of8 = 0x9a;

        // same as above, but for byte 2 of 8.
        private const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte2of8 = 0x00;
        private const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte2of8 = 0x69;

        private const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte2of8 = 0x00;
        private const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte2of8 = 0x71;

        private const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte2of8 = 0x00;
        private const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte2of8 = 0x79;

        private const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte2of8 = 0x00;
        private const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte2of8 = 0x81;

        private const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte2of8 = 0x00;
        private const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte2of8 = 0x89;

        private const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte2of8 = 0x00;
        private const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte2of8 = 0x91;

        private const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte2of8 = 0x00;
        private const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte2of8 = 0x99;

        // same as above, but for byte 1 of 8.
        private const byte Temp_SN_Coordinator_EEPadrByte1of2_ForByte1of8 = 0x00;
        /// <summary>
        /// Byte 1 is the lowest address of each block: 0x68, 0x70, 0x78, 0x80, 0x88, 0x90, 0x98.
        /// Each is a multiple of 8 (0x68 = 104 = 13 × 8), so each block is 8-aligned and ends at
        /// its base + 7.
        /// </summary>
        private const byte Temp_SN_Coordinator_EEPadrByte2of2_ForByte1of8 = 0x68;

        private const byte Temp_SN_Sensor1_EEPadrByte1of2_ForByte1of8 = 0x00;
        private const byte Temp_SN_Sensor1_EEPadrByte2of2_ForByte1of8 = 0x70;

        private const byte Temp_SN_Sensor2_EEPadrByte1of2_ForByte1of8 = 0x00;
        private const byte Temp_SN_Sensor2_EEPadrByte2of2_ForByte1of8 = 0x78;

        private const byte Temp_SN_Sensor3_EEPadrByte1of2_ForByte1of8 = 0x00;
        private const byte Temp_SN_Sensor3_EEPadrByte2of2_ForByte1of8 = 0x80;

        private const byte Temp_SN_Sensor4_EEPadrByte1of2_ForByte1of8 = 0x00;
        private const byte Temp_SN_Sensor4_EEPadrByte2of2_ForByte1of8 = 0x88;

        private const byte Temp_SN_Sensor5_EEPadrByte1of2_ForByte1of8 = 0x00;
        private const byte Temp_SN_Sensor5_EEPadrByte2of2_ForByte1of8 = 0x90;

        private const byte Temp_SN_Sensor6_EEPadrByte1of2_ForByte1of8 = 0x00;
        /// <summary>
        /// Sensor 6's block ends at 0x9F = 159, the highest serial-number address in this group.
        /// </summary>
        private const byte Temp_SN_Sensor6_EEPadrByte2of2_ForByte1of8 = 0x98;

        private const byte FIRMWARE_version_EEPadrByte1of2_ForByte1of2 = 0x00;
        /// <summary>
        /// The firmware version takes two consecutive addresses, 0x0062 (98) for byte 1 and 0x0063
        /// (99) for byte 2. These lie just below the coordinator's serial-number block, which
        /// starts at 0x0068.
        /// </summary>
        private const byte FIRMWARE_version_EEPadrByte2of2_ForByte1of2 = 0x62;

        private const byte FIRMWARE_version_EEPadrByte1of2_ForByte2of2 = 0x00;
        private const byte FIRMWARE_version_EEPadrByte2of2_ForByte2of2 = 0x63;

        // Sensor RESET constants
        private const int iNumberOfTimesToWriteRESETperSensor = 30;            // Arbitrarily chosen, but enough for the sensor to know it has got to RESET during start-up (testet 2011-02-18 and working)
        /// <summary>
        /// All reset values are counts or milliseconds. If this gap and the 2000 ms wake-up time
        /// below are both spent for each sensor, resetting six sensors sleeps at least 6 × 5000 ms
        /// = 30 s, on top of the 30 repetitions each.
        /// </summary>
        private const int iSleepTimeInMSBetweenEachSensorRESET = 3000;         // 2 sec is not long enough and this time is required by the coordinator.
        /// <summary>
        /// This is measured after a reset, separately from the 3000 ms gap above, so the two pauses
        /// add rather than overlap wherever both are used.
        /// </summary>
        private const int iSleepTimeInMSRequiredByASensorToAwakeAfterReset = 2000;

        // EEPROM methods constants
        private const int iMaxNumberOfTimesToRepeatEEPROMcommands = 20;        // Arbitrarily chosen

        // EEPROM addresses!

        // HEX : 010 -> 017 for PREV u backup1of3 byte 8 of 8.
        private const byte PREV_backup1of3_EEPadrByte1of2_ForByte8of8 = 0x00;
        /// <summary>
        /// Byte n of a PREV copy is at that copy's base + n − 1. For example, byte 8 of backup 1 is
        /// at 0x0010 + 7 = 0x0017 = 23.
        /// </summary>
        private const byte PREV_backup1of3_EEPadrByte2of2_ForByte8of8 = 0x17;
        // HEX : 040 -> 047 for PREV u backup2of3 byte 8 of 8.
        private const byte PREV_backup2of3_EEPadrByte1of2_ForByte8of8 = 0x00;
        private const byte PREV_backup2of3_EEPadrByte2of2_ForByte8of8 = 0x47;
        // HEX : 310 -> 317 for PREV u backup3of3 byte 8 of 8.
        private const byte PREV_backup3of3_EEPadrByte1of2_ForByte8of8 = 0x03;
        /// <summary>
        /// As with the serial-number copies, backup 3 keeps backup 1's low byte (0x17) and changes
        /// only the high byte. This gives 0x0317 = 791 instead of 0x0017 = 23.
        /// </summary>
        private const byte PREV_backup3of3_EEPadrByte2of2_ForByte8of8 = 0x17;

        private const byte PREV_backup1of3_EEPadrByte1of2_ForByte7of8 = 0x00;
        private const byte PREV_backup1of3_EEPadrByte2of2_ForByte7of8 = 0x16;
        private const byte PREV_backup2of3_EEPadrByte1of2_ForByte7of8 = 0x00;
        private const byte PREV_backup2of3_EEPadrByte2of2_ForByte7of8 = 0x46;
        private const byte PREV_backup3of3_EEPadrByte1of2_ForByte7of8 = 0x03;
        /// <summary>
        /// Byte 7 again sits one below byte 8 in each PREV copy: 0x0016, 0x0046 and 0x0316.
        /// </summary>
        private const byte PREV_backup3of3_EEPadrByte2of2_ForByte7of8 = 0x16;

        private const byte PREV_backup1of3_EEPadrByte1of2_ForByte6of8 = 0x00;
        private const byte PREV_backup1of3_EEPadrByte2of2_ForByte6of8 = 0x15;
        private const byte PREV_backup2of3_EEPadrByte1of2_ForByte6of8 = 0x00;
        private const byte PREV_backup2of3_EEPadrByte2of2_ForByte6of8 = 0x45;
        private const byte PREV_backup3of3_EEPadrByte1of2_ForByte6of8 = 0x03;
        private const byte PREV_backup3of3_EEPadrByte2of2_ForByte6of8 = 0x15;

        private const byte PREV_backup1of3_EEPadrByte1of2_ForByte5of8 = 0x00;
        private const byte PREV_backup1of3_EEPadrByte2of2_ForByte5of8 = 0x14;
        private const byte PREV_backup2of3_EEPadrByte1of2_ForByte5of8 = 0x00;
        private const byte PREV_backup2of3_EEPadrByte2of2_ForByte5of8 = 0x44;
        private const byte PREV_backup3of3_EEPadrByte1of2_ForByte5of8 = 0x03;
        private const byte PREV_backup3of3_EEPadrByte2of2_ForByte5of8 = 0x14;

        private const byte PREV_backup1of3_EEPadrByte1of2_ForByte4of8 = 0x00;
        private const byte PREV_backup1of3_EEPadrByte2of2_ForByte4of8 = 0x13;
        private const byte PREV_backup2of3_EEPadrByte1of2_ForByte4of8 = 0x00;
        private const byte PREV_backup2of3_EEPadrByte2of2_ForByte4of8 = 0x43;
        private const byte PREV_backup3of3_EEPadrByte1of2_ForByte4of8 = 0x03;
        private const byte PREV_backup3of3_EEPadrByte2of2_ForByte4of8 = 0x13;

        private const byte PREV_backup1of3_EEPadrByte1of2_ForByte3of8 = 0x00;
        private const byte PREV_backup1of3_EEPadrByte2of2_ForByte3of8 = 0x12;
        private const byte PREV_backup2of3_EEPadrByte1of2_ForByte3of8 = 0x00;
        private const byte PREV_backup2of3_EEPadrByte2of2_ForByte3of8 = 0x42;
        private const byte PREV_backup3of3_EEPadrByte1of2_ForByte3of8 = 0x03;
        private const byte PREV_backup3of3_EEPadrByte2of2_ForByte3of8 = 0x12;

        private const byte PREV_backup1of3_EEPadrByte1of2_ForByte2of8 = 0x00;
        private const byte PREV_backup1of3_EEPadrByte2of2_ForByte2of8 = 0x11;
        private const byte PREV_backup2of3_EEPadrByte1of2_ForByte2of8 = 0x00;
        private const byte PREV_backup2of3_EEPadrByte2of2_ForByte2of8 = 0x41;
        private const byte PREV_backup3of3_EEPadrByte1of2_ForByte2of8 = 0x03;
        private const byte PREV_backup3of3_EEPadrByte2of2_ForByte2of8 = 0x11;

        private const byte PREV_backup1of3_EEPadrByte1of2_ForByte1of8 = 0x00;
        /// <summary>
        /// The byte-1 rows give the base of each PREV copy: 0x0010, 0x0040 and 0x0310.
        /// </summary>
        private const byte PREV_backup1of3_EEPadrByte2of2_ForByte1of8 = 0x10;
        private const byte PREV_backup2of3_EEPadrByte1of2_ForByte1of8 = 0x00;
        private const byte PREV_backup2of3_EEPadrByte2of2_ForByte1of8 = 0x40;
        private const byte PREV_backup3of3_EEPadrByte1of2_ForByte1of8 = 0x03;
        private const byte PREV_backup3of3_EEPadrByte2of2_ForByte1of8 = 0x10;

        // HEX : 008 -> 00F for NEXT u backup1of3, 048 -> 04F for backup2of3 and 318 -> 31F for backup3of3.
        private const byte NEXT_backup1of3_EEPadrByte1of2_ForByte8of8 = 0x00;
        /// <summary>
        /// The order of records differs between copies. Backup 1 runs serial number 0x0000–0x0007,
        /// then NEXT 0x0008–0x000F, then PREV 0x0010–0x0017. Backup 2 has its serial number ending
        /// at 0x003F, then PREV 0x0040–0x0047, then NEXT 0x0048–0x004F. Backup 3 has its serial
        /// number ending at 0x0307, then PREV 0x0310–0x0317, then NEXT 0x0318–0x031F.
        /// </summary>
        private const byte NEXT_backup1of3_EEPadrByte2of2_ForByte8of8 = 0x0F;
        private const byte NEXT_backup2of3_EEPadrByte1of2_ForByte8of8 = 0x00;
        private const byte NEXT_backup2of3_EEPadrByte2of2_ForByte8of8 = 0x4F;
        private const byte NEXT_backup3of3_EEPadrByte1of2_ForByte8of8 = 0x03;
        /// <summary>
        /// Backup 3's low byte here is 0x1F, not backup 1's 0x0F, because in copy 3 NEXT follows
        /// PREV rather than preceding it.
        /// </summary>
        private const byte NEXT_backup3of3_EEPadrByte2of2_ForByte8of8 = 0x1f;

        private const byte NEXT_backup1of3_EEPadrByte1of2_ForByte7of8 = 0x00;
        private const byte NEXT_backup1of3_EEPadrByte2of2_ForByte7of8 = 0x0e;
        private const byte NEXT_backup2of3_EEPadrByte1of2_ForByte7of8 = 0x00;
        private const byte NEXT_backup2of3_EEPadrByte2of2_ForByte7of8 = 0x4e;
        private const byte NEXT_backup3of3_EEPadrByte1of2_ForByte7of8 = 0x03;
        private const byte NEXT_backup3of3_EEPadrByte2of2_ForByte7of8 = 0x1e;

        private const byte NEXT_backup1of3_EEPadrByte1of2_ForByte6of8 = 0x00;
        private const byte NEXT_backup1of3_EEPadrByte2of2_ForByte6of8 = 0x0d;
        private const byte NEXT_backup2of3_EEPadrByte1of2_ForByte6of8 = 0x00;
        private const byte NEXT_backup2of3_EEPadrByte2of2_ForByte6of8 = 0x4d;
        private const byte NEXT_backup3of3_EEPadrByte1of2_ForByte6of8 = 0x03;
        private const byte NEXT_backup3of3_EEPadrByte2of2_ForByte6of8 = 0x1d;

        private const byte NEXT_backup1of3_EEPadrByte1of2_ForByte5of8 = 0x00;
        private const byte NEXT_backup1of3_EEPadrByte2of2_ForByte5of8 = 0x0c;
        private const byte NEXT_backup2of3_EEPadrByte1of2_ForByte5of8 = 0x00;
        private const byte NEXT_backup2of3_EEPadrByte2of2_ForByte5of8 = 0x4c;
        private const byte NEXT_backup3of3_EEPadrByte1of2_ForByte5of8 = 0x03;
        private const byte NEXT_backup3of3_EEPadrByte2of2_ForByte5of8 = 0x1c;

        private const byte NEXT_backup1of3_EEPadrByte1of2_ForByte4of8 = 0x00;
        private const byte NEXT_backup1of3_EEPadrByte2of2_ForByte4of8 = 0x0b;
        private const byte NEXT_backup2of3_EEPadrByte1of2_ForByte4of8 = 0x00;
        private const byte NEXT_backup2of3_EEPadrByte2of2_ForByte4of8 = 0x4b;
        private const byte NEXT_backup3of3_EEPadrByte1of2_ForByte4of8 = 0x03;
        private const byte NEXT_backup3of3_EEPadrByte2of2_ForByte4of8 = 0x1b;

        private const byte NEXT_backup1of3_EEPadrByte1of2_ForByte3of8 = 0x00;
        private const byte NEXT_backup1of3_EEPadrByte2of2_ForByte3of8 = 0x0a;
        private const byte NEXT_backup2of3_EEPadrByte1of2_ForByte3of8 = 0x00;
        private const byte NEXT_backup2of3_EEPadrByte2of2_ForByte3of8 = 0x4a;
        private const byte NEXT_backup3of3_EEPadrByte1of2_ForByte3of8 = 0x03;
        private const byte NEXT_backup3of3_EEPadrByte2of2_ForByte3of8 = 0x1a;

        private const byte NEXT_backup1of3_EEPadrByte1of2_ForByte2of8 = 0x00;
        private const byte NEXT_backup1of3_EEPadrByte2of2_ForByte2of8 = 0x09;
        private const byte NEXT_backup2of3_EEPadrByte1of2_ForByte2of8 = 0x00;
        private const byte NEXT_backup2of3_EEPadrByte2of2_ForByte2of8 = 0x49;
        private const byte NEXT_backup3of3_EEPadrByte1of2_ForByte2of8 = 0x03;
        private const byte NEXT_backup3of3_EEPadrByte2of2_ForByte2of8 = 0x19;

        private const byte NEXT_backup1of3_EEPadrByte1of2_ForByte1of8 = 0x00;
        private const byte NEXT_backup1of3_EEPadrByte2of2_ForByte1of8 = 0x08;
        private const byte NEXT_backup2of3_EEPadrByte1of2_ForByte1of8 = 0x00;
        private const byte NEXT_backup2of3_EEPadrByte2of2_ForByte1of8 = 0x48;
        private const byte NEXT_backup3of3_EEPadrByte1of2_ForByte1of8 = 0x03;
        /// <summary>
        /// The byte-1 rows give the base of each NEXT copy: 0x0008, 0x0048 and 0x0318. Each copy is
        /// eight bytes long and ends at its base + 7.
        /// </summary>
        private const byte NEXT_backup3of3_EEPadrByte2of2_ForByte1of8 = 0x18;
        //
        // TEMPERATURE COMPENSATION
        //
        private const float fOffset_16bitUnsignedToSigned = 32768.0F; // signed words are comprised between -32768 to 32767, but the stored 16-bit have the numerical range = 0 to 65535, therefore we need to rescale.

        // BATTERY
        private const float fBatteryVoltageScaleFactor_FW2 = 0.000085120875F;
        //
        //
        // Signal handeling
        private const int iMaxNumberOfToleratedReceiveFails = 50; // A lot more than singleTransmission, since I anticipate numerous receive fails due to electrical interference. Arbitrarily chosen, but tested 2012-01-31 to be fine.
        /// <summary>
        /// This is a float (10.0F), so comparing it with an integer count promotes the count to
        /// float. Counts up to 2^24 convert exactly.
        /// </summary>
        private const float fFilterKickInValueT = 10.0F; // Temperature sample size must be exceeded before these weights are applied.
        /// <summary>
        /// If the two weights are combined as a weighted sum, each new reading moves the filtered
        /// temperature by 2% of its distance from the previous value. For example, a previous value
        /// of 20.0 and a new value of 25.0 give 0.98 × 20.0 + 0.02 × 25.0 = 19.6 + 0.5 = 20.1.
        /// </summary>
        private const float fWeightCurrentTEMPERATUREMeasurement = 0.02F;
        /// <summary>
        /// This weight is derived from the current weight at compile time, so the pair always sums
        /// to 1 within float rounding. Changing only the current weight keeps them balanced.
        /// </summary>
        private const float fWeightPreviousTEMPERATUREMeasurement = 1- fWeightCurrentTEMPERATUREMeasurement;

        // Coordinator communication
        private static CoordinatorStatusDelegate cz;
        /// <summary>
        /// Custom accessors keep the handler list in the private field cz, which code inside the
        /// class can read and invoke directly. Delegate.Combine with a null handler leaves cz
        /// unchanged, and Delegate.Remove returns null once the last handler is gone, so cz is null
        /// whenever nobody is subscribed and must be checked before invoking.
        /// </summary>
        internal static event CoordinatorStatusDelegate coordinatorStatusEvent
        {

            // On a static accessor, MethodImplOptions.Synchronized locks on the class's Type
            // object. Concurrent add and remove calls from different threads therefore run one at
            // a time and cannot overwrite each other's update to cz.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { cz = (CoordinatorStatusDelegate)Delegate.Combine(cz, value); }

            // Removing a handler that was never added leaves cz as it was. If the same handler was
            // added twice, one removal takes out only its last occurrence in the invocation list.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { cz = (CoordinatorStatusDelegate)Delegate.Remove(cz, value); }
        }

        /// <summary>
        /// coredll.dll is the Windows CE core library. Both imports return the native BOOL as an
        /// int, nonzero on success and zero on failure, and deliver the value through the ref long.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "QueryPerformanceCounter")]
        private static extern int QueryPerformanceCounterNative(ref long Counter);  // Imports the QueryPerformanceCounter function from coredll.dll.
        [DllImport("coredll.dll", EntryPoint = "QueryPerformanceFrequency")]
        private static extern int QueryPerformanceFrequencyNative(ref long Frequency); // Imports the QueryPerformanceFrequency function from coredll.dll.

        /// <summary>
        /// Calls the native counter and widens the tick count to double for arithmetic with the
        /// frequency. The native result is passed back unchanged, so callers must test it
        /// themselves. Elapsed seconds are (end − start) / frequency; for example, 4,500,000 −
        /// 1,500,000 ticks at 3,000,000 Hz is 1.0 s.
        /// </summary>
        private static int QueryPerformanceCounter(ref double Counter)
        {
            // The language requires this variable to be assigned before it is passed by ref.
            // Starting at 0 also means Counter receives 0 if the native call writes nothing.
            long lValue = 0;
            int iResult = QueryPerformanceCounterNative(ref lValue);
            // A double holds every integer up to 2^53 exactly, so this conversion loses no ticks
            // until the counter passes that value.
            Counter = lValue;
            return iResult;
        }

        /// <summary>
        /// Same pattern for the counter's tick rate in ticks per second. The rate does not change
        /// while the system runs, but nothing here stores it between calls, so every call goes to
        /// the native function.
        /// </summary>
        private static int QueryPerformanceFrequency(ref double Frequency)
        {
            long lValue = 0;
            int iResult = QueryPerformanceFrequencyNative(ref lValue);
            Frequency = lValue;
            return iResult;
        }

        //
        // Code to control the interior breaks in serial port methods
        private static void SetDEBUGbooleans()
        {
            // Each flag gets a fixed literal on every call, overwriting whatever it held before,
            // so switching a break on or off means editing its literal here. The flags are static,
            // so the values set here are seen by every thread that reads them.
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
            // The method has no condition, parameter or return value, so every call leaves the
            // flags in exactly this state.
            bDEBUG_ExOnly = true;
        }
    }
}
