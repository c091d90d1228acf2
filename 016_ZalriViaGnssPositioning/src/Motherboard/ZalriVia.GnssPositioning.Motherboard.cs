/*
 * Declares motherboard-level enums: controller firmware, USB ids, the Ftdi-named bit modes, device
 * types, flags, GPIO pin masks and status codes, and SIM-holder state.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.Nmea;

namespace ZalriVia.GnssPositioning.Motherboard {
    internal enum ControllerFirmware {
        Unknown,
        Firmware122,
        Firmware123,
        Firmware124
    }

    /// <summary>
    /// This enum is uint-backed. GnssRover0 to GnssRover2 are consecutive (67339377 to 67339379),
    /// and DefaultId lies below them.
    /// </summary>
    internal enum ZalriViaUsbId: uint {
        GnssRover0 = 67339377,
        GnssRover1 = 67339378,
        GnssRover2 = 67339379,
        DefaultId = 67330049,
    }

    /// <summary>
    /// Reset = 0, and every other mode is a single bit from 1 to 64.
    /// </summary>
    internal enum FtdiBitMode: byte {
        Reset                              =  0,
        AsynchronousBitBang                =  1,
        Mpsse                              =  2,
        SynchronousBitBang                 =  4,
        McuHostBusEmulationMode            =  8,
        FastOptoIsolatedSerialMode         = 16,
        CbusBitBangMode                    = 32,
        SingleChannelSynchronous245FifoMode = 64
    }

    /// <summary>
    /// Values are implicit from 0, so Unknown is 3 in the middle and FTDeviceXSeries is 9;
    /// reordering members changes them.
    /// </summary>
    internal enum FtdiDeviceType: int {
        BM,
        AM, 
        FT8U100AX,
        Unknown,
        FT2232,
        FT232R,
        FT2232H,
        FT4232H,
        FT232H,
        FTDeviceXSeries
    }

    [Flags]
    internal enum FtdiFlags: int { 
        Open              = 1,
        HighSpeedUsbDevice = 2
    }

    /// <summary>
    /// Pin bits start at 0x0010, leaving the low nibble unused, and the four named states combine
    /// them. For example, ResetDownHpUpRun is 0x0020 | 0x0080 = 0x00A0, and ResetDownHpDownRun adds
    /// High0 to give 0x01A0.
    /// </summary>
    [Flags]
    [SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags")]
    internal enum FtdiGpioPins: ushort {
        None  = 0x0000,
        Low0  = 0x0010,
        Low1  = 0x0020,
        Low2  = 0x0040,
        Low3  = 0x0080,
        High0 = 0x0100,
        High1 = 0x0200,
        High2 = 0x0400,
        High3 = 0x0800,
        High4 = 0x1000,
        High5 = 0x2000,
        High6 = 0x4000,
        High7 = 0x8000,
        ResetDownHpUpRun = Low1 | Low3,
        ResetDownHpDownRun = Low1 | Low3 | High0,
        ResetDownHpDownBootloader = Low1 | High0,
        ResetDownHpUpBootloader = Low0 | Low1 | High0
    }

    /// <summary>
    /// Values are implicit from 0. Ok is an alias of OK, so both are 0 and InvalidHandle is 1.
    /// </summary>
    internal enum FtdiStatus: int {
        OK,
        Ok = OK,
        InvalidHandle,
        DeviceNotFound,
        DeviceNotOpened,
        IOError,
        InsufficientResources,
        InvalidParameter,
        InvalidBaudRate,
        DeviceNotOpenedForErase,
        DeviceNotOpenedForWrite,
        FailedToWriteDevice,
        EepromReadFailed,
        EepromWriteFailed,
        EepromEraseFailed,
        EepromNotPresent,
        EepromNotProgrammed,
        InvalidArguments,
        NotSupported,
        OtherError        
    }

    /// <summary>
    /// Has four members, one for each pairing of locked or open with detected or not;
    /// LockedAndDetected is the default 0.
    /// </summary>
    internal enum SimHolderStatus {
        LockedAndDetected,
        LockedAndNotDetected,
        OpenAndDetected,
        OpenAndNotDetected
    }
}
