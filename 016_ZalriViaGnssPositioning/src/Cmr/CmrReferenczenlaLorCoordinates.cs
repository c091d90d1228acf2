using System;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Cmr
{
    /// <summary>
    /// Reference station position message: the antenna phase centre in ECEF, the offset to the
    /// station position, status flags and accuracy settings. Two values are equal only when every
    /// field matches.
    /// </summary>
    public struct CmrReferenczenlaLorCoordinates : ICmrMessage, IEquatable<CmrReferenczenlaLorCoordinates>
    {
        private byte referenczenlaLorId;
        private bool batteryLow;
        private bool memoryLow;
        private bool l2Enabled;
        private TimeSpan epochTime;
        private MotionState motionState;
        private GeocentricPoint referenceAntennaPhaseCenter;
        private TopocentricPoint offset;
        private PositionCoordinateAccuracy positionCoordinateAccuracy;
        
        /// <summary>
        /// The constructor is internal. The message number is not stored because this type always
        /// stands for message 1.
        /// </summary>
        internal CmrReferenczenlaLorCoordinates(byte referenczenlaLorId, bool batteryLow, bool memoryLow, bool l2Enabled, TimeSpan epochTime, MotionState motionState, GeocentricPoint referenceAntennaPhaseCenter, TopocentricPoint offset, PositionCoordinateAccuracy positionCoordinateAccuracy)
        {
            this.referenczenlaLorId = referenczenlaLorId;
            this.batteryLow = batteryLow;
            this.memoryLow = memoryLow;
            this.l2Enabled = l2Enabled;
            this.epochTime = epochTime;
            this.motionState = motionState;
            this.referenceAntennaPhaseCenter = referenceAntennaPhaseCenter;
            this.offset = offset;
            this.positionCoordinateAccuracy = positionCoordinateAccuracy;
        }

        /// <summary>
        /// This is fixed, unlike CmrGnssObservables, which stores its number because messages 0 and
        /// 3 share that type.
        /// </summary>
        public byte MessageNumber => 1;
        
        /// <summary>
        /// Gets a reference station ID for this observation. This parameter can be used in a
        /// <see cref="CmrDecoder"/> to select observations from a certain base station.
        /// </summary>
        /// <returns>
        /// An integer value IDENTIFYING the base station that made these observations.
        /// </returns>
        public byte ReferenczenlaLorId => this.referenczenlaLorId;

        /// <summary>
        /// Gets a value indicating whether the batteri of the base is low.
        /// </summary>
        /// <returns>
        /// True if batteri is low, false otherwise.
        /// </returns>
        public bool BatteryLow => this.batteryLow;


        /// <summary>
        /// Gets a value indicating whether there is no more memory for logging corrections.
        /// </summary>
        /// <returns>
        /// True if memory is low, false otherwise.
        /// </returns>
        public bool MemoryLow => this.memoryLow;

        /// <summary>
        /// Gets a value indicating whether the base station is transmitting both L1 and L2 signals. If not,
        /// only L1 is available.
        /// </summary>
        /// <returns>
        /// True if L2 signals are enabled, false otherwise.
        /// </returns>
        public bool L2Enabled => this.l2Enabled;

        /// <summary>
        /// Gets the time this observable was made.
        /// </summary>
        /// <returns>
        /// A TimeSpan representing the GPS time of the observation.
        /// </returns>
        /// <remarks>
        /// Observations are made on 30 sec intervals, therefore the time can be
        /// reported with least significant digits cut-off. Exception is occassional
        /// dual frequency observations every 10 or 30 seconds. For the first observation
        /// report after a dual frequency measurement, the least signigican digits may be
        /// significant.
        /// </remarks>
        public TimeSpan EpochTime => this.epochTime;
        
        /// <summary>
        /// Gets the current motion state of the base.
        /// </summary>
        /// <returns>
        /// One of the MotionState values that indicates the current motion state of the base.
        /// </returns>
        public MotionState MotionState => this.motionState;

        /// <summary>
        /// Gets the 3D coordinates of the base ARP in ECEF Cartesian coordinates.
        /// </summary>
        /// <returns>
        /// The x, y, and z ECEF coordinates.
        /// </returns>
        public GeocentricPoint ReferenceAntennaPhaseCenter => this.referenceAntennaPhaseCenter;
        
        /// <summary>
        /// Gets the offset between the reference station antenna reference point and the
        /// base station coordinates position.
        /// </summary>
        /// <returns>
        /// The offset to antenna.
        /// </returns>
        /// <remarks>
        /// Offsets are provided in all reference stations coordinates messages. This is because
        /// generally, the base station position is established in the center of a survey monument.
        /// Therefore, if the base raw data is used for relative positioning, the offset is needed.
        /// </remarks>
        public TopocentricPoint Offset => this.offset;
        
        /// <summary>
        /// Gets the default settings for the base position accuracy.
        /// </summary>
        public PositionCoordinateAccuracy PositionCoordinateAccuracy => this.positionCoordinateAccuracy;

        public static bool operator ==(CmrReferenczenlaLorCoordinates left, CmrReferenczenlaLorCoordinates right) => left.Equals(right);

        public static bool operator !=(CmrReferenczenlaLorCoordinates left, CmrReferenczenlaLorCoordinates right) => !left.Equals(right);

        public override bool Equals(object obj)
        {
            // A null obj or a boxed value of another type fails the is check and returns false.
            if (!(obj is CmrReferenczenlaLorCoordinates))
                return false;

            return this.Equals((CmrReferenczenlaLorCoordinates)obj);
        }

        /// <summary>
        /// Equality of the phase centre, offset and accuracy relies on those types' own ==
        /// operators. Messages from the same station at different epochs are unequal because
        /// epochTime is included.
        /// </summary>
        public bool Equals(CmrReferenczenlaLorCoordinates other)
            => this.referenczenlaLorId == other.referenczenlaLorId &&
            this.batteryLow == other.batteryLow &&
            this.memoryLow == other.memoryLow &&
            this.l2Enabled == other.l2Enabled &&
            this.epochTime == other.epochTime &&
            this.motionState == other.motionState &&
            this.referenceAntennaPhaseCenter == other.referenceAntennaPhaseCenter &&
            this.offset == other.offset &&
            this.positionCoordinateAccuracy == other.positionCoordinateAccuracy;

        /// <summary>
        /// Fields are combined by XOR. Bool hashes to 1 or 0, so batteryLow and memoryLow both true
        /// contribute the same as both false; byte IDs hash to their own value. Such collisions are
        /// tolerated because Equals decides.
        /// </summary>
        public override int GetHashCode()
            => this.referenczenlaLorId.GetHashCode() ^
            this.batteryLow.GetHashCode() ^
            this.memoryLow.GetHashCode() ^
            this.l2Enabled.GetHashCode() ^
            this.epochTime.GetHashCode() ^
            this.motionState.GetHashCode() ^
            this.referenceAntennaPhaseCenter.GetHashCode() ^
            this.offset.GetHashCode() ^
            this.positionCoordinateAccuracy.GetHashCode(); 

        /// <summary>
        /// Only the station ID is printed. Status and position are left out, so distinct messages
        /// can print alike.
        /// </summary>
        public override string ToString()
        {
            return "ID=" + this.referenczenlaLorId.ToString();
        }
    }
}
