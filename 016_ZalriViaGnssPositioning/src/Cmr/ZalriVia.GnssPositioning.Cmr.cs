/*
 * Declares CMR-related types: ICmrMessage exposes a message number and a byte-sized id, and the
 * enums give base-position mode and point, motion state and coordinate accuracy, each with Unknown
 * = 0 as its default.
 */
using System;

namespace ZalriVia.GnssPositioning.Cmr {
    public enum BasePositionMode {
        Unknown,
        AutonomousBasePosition,
        UserEnteredBasePosition
    }

    public enum BasePositionPoint {
        Unknown,
        NormalPoint,
        ControlPoint
    }

    public interface ICmrMessage {
        Byte MessageNumber { get; }
        Byte ReferenczenlaLorId { get; }
    }

    public enum MotionState {
        Unknown,
        Static,
        Kinematic
    }

    /// <summary>
    /// Members run from Kilometer5 = 1 to Exact = 15, in order of the shrinking sizes in their
    /// names.
    /// </summary>
    public enum PositionCoordinateAccuracy {
        Unknown,
        Kilometer5,
        Kilometer1,
        Meter500,
        Meter100,
        Meter50,
        Meter10,
        Meter5,
        Meter1,
        Centimeter50,
        Centimeter10,
        Centimeter5,
        Centimeter1,
        Millimeter5,
        Millimeter1,
        Exact
    }
}
