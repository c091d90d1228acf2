using System;

namespace ZalriVia.GnssPositioning.Cmr
{
    /// <summary>
    /// Reference station description message: the station status plus short and long IDs, the COGO
    /// code and proprietary naming details. Two values are equal only when every field matches,
    /// including the nested name information.
    /// </summary>
    public struct CmrReferenczenlaLorDescription : ICmrMessage, IEquatable<CmrReferenczenlaLorDescription>
    {
        private byte referenczenlaLorId;
        private bool batteryLow;
        private bool memoryLow;
        private bool l2Enabled;
        private TimeSpan epochTime;
        private MotionState motionState;
        private string shortStationId;
        private string cogoCode;
        private string longStationId;
        private CmrLongStationNameInformation longStationNameInformation;

        /// <summary>
        /// The constructor is internal. Strings are kept exactly as given, so the ID length rules
        /// described on the properties are not enforced here.
        /// </summary>
        internal CmrReferenczenlaLorDescription(byte referenczenlaLorId, bool batteryLow, bool memoryLow, bool l2Enabled, TimeSpan epochTime, MotionState motionState, string shortStationId, string cogoCode, string longStationId, CmrLongStationNameInformation longStationNameInformation)
        {
            this.referenczenlaLorId = referenczenlaLorId;
            this.batteryLow = batteryLow;
            this.memoryLow = memoryLow;
            this.l2Enabled = l2Enabled;
            this.epochTime = epochTime;
            this.motionState = motionState;
            this.shortStationId = shortStationId;
            this.cogoCode = cogoCode;
            this.longStationId = longStationId;
            this.longStationNameInformation = longStationNameInformation;
        }

        /// <summary>
        /// This is fixed at 2; this type never carries another message number.
        /// </summary>
        public byte MessageNumber => 2;
        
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
        /// only L1 is availabel.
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
        /// Gets the short station ID, which is mandated to be exactly four characters.
        /// </summary>
        public string ShortStationId => this.shortStationId;

        /// <summary>
        /// Gets the COGO (Survey) Code of the base.
        /// </summary>
        public string CogoCode => this.cogoCode;

        /// <summary>
        /// Gets the long station ID.
        /// </summary>
        /// <remarks>
        /// RTCM version 3.1 document mandates in one place that this value must be exactle
        /// nine characters and if less, padded with zeroes. In another place, it mandates
        /// that the string should be no longer than nine characters and no padding should
        /// be added.
        /// </remarks>
        public string LongStationId => this.longStationId;

        /// <summary>
        /// Gets the optional, receiver proprietary information associated with the
        /// reference station..
        /// </summary>
        /// <remarks>
        /// The information is embedded in the response for your convenience and it is
        /// recommended to use it only with the receiver type and firmware version it was
        /// designed for. Please note that not all base stations make use of. Decoding should
        /// be wrapped in try-catch.
        /// </remarks>
        public CmrLongStationNameInformation LongStationNameInformation => this.longStationNameInformation;

        public static bool operator ==(CmrReferenczenlaLorDescription left, CmrReferenczenlaLorDescription right) => left.Equals(right);

        public static bool operator !=(CmrReferenczenlaLorDescription left, CmrReferenczenlaLorDescription right) => !left.Equals(right);

        public override bool Equals(object obj)
        {
            // A null obj or one of another type fails the is check and returns false.
            if (!(obj is CmrReferenczenlaLorDescription))
                return false;

            return this.Equals((CmrReferenczenlaLorDescription)obj);
        }

        /// <summary>
        /// The string fields compare by content with ==, so two nulls match. The nested name
        /// information compares through its own ==, which checks all four of its fields.
        /// </summary>
        public bool Equals(CmrReferenczenlaLorDescription other)
            => this.referenczenlaLorId == other.referenczenlaLorId &&
            this.batteryLow == other.batteryLow &&
            this.memoryLow == other.memoryLow &&
            this.l2Enabled == other.l2Enabled &&
            this.epochTime == other.epochTime &&
            this.motionState == other.motionState &&
            this.shortStationId == other.shortStationId &&
            this.cogoCode == other.cogoCode &&
            this.longStationId == other.longStationId &&
            this.longStationNameInformation == other.longStationNameInformation;

        /// <summary>
        /// Equals accepts null strings, but every string here must be non-null, including
        /// stationName and code inside longStationNameInformation. A default description cannot be
        /// hashed. As with the other messages, XOR lets matching bool flags cancel; for example,
        /// batteryLow and l2Enabled both true hash like both false.
        /// </summary>
        public override int GetHashCode()
            => this.referenczenlaLorId.GetHashCode() ^
            this.batteryLow.GetHashCode() ^
            this.memoryLow.GetHashCode() ^
            this.l2Enabled.GetHashCode() ^
            this.epochTime.GetHashCode() ^
            this.motionState.GetHashCode() ^
            this.shortStationId.GetHashCode() ^
            this.cogoCode.GetHashCode() ^
            this.longStationId.GetHashCode() ^
            this.longStationNameInformation.GetHashCode();

        /// <summary>
        /// Only the station ID is printed. The names and codes are left out, so unequal
        /// descriptions from one station print the same.
        /// </summary>
        public override string ToString()
        {
            return "ID=" + this.referenczenlaLorId.ToString();
        }
    }
}
