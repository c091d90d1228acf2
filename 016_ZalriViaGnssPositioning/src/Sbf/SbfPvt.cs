namespace ZalriVia.GnssPositioning.Sbf
{
	using System;
	using GnssReceiver;
    using ZalriVia.Geodesy;

    /// <summary>
    /// Cartesian aspects of a PVT or absolute position and velocity in earth-centered, earth-fixed (WGS84/ITRF2008) and its implementation.
    /// </summary>
    public sealed class SbfPvtCartesian : SbfBlockBase, ISbfBlock
    {
        /// <summary>
        /// Data is the whole block as received, so every offset below counts from the start of the
        /// block header; the body starts at byte 14.
        /// </summary>
        internal SbfPvtCartesian(byte[] data) : base(data, SbfBlock.PvtCartesian) { }

        /// <summary>
        /// Get PVT mode.
        /// </summary>
        public PvtMode Mode
        {
            get { return (PvtMode)Data[14]; }
        }

        /// <summary>
        /// Get a value indicating whether the fixed position is automatically determined.
        /// </summary>
        public bool FixedPositionAutoDetermination
        {
            get { return (Data[15] & (1 << 6)) == (1 << 6); }
        }

        /// <summary>
        /// Get a value indicating whether the height was fixed, i.e. the position was computed as 2D only.
        /// </summary>
        public bool ConstantHeight
        {
            get { return (Data[15] & (1 << 7)) == (1 << 7); }
        }

        /// <summary>
        /// Get PVT error level.
        /// </summary>
        public PvtError Error
        {
            get { return (PvtError)(Data[15] & 0x0f); }
        }

        /// <summary>
        /// Get phase center position in WGS84 Cartesian coordinates (ECEF).
        /// </summary>
        public GeocentricPoint Marker
        {
            get
            {
                double x = BitConverter.ToDouble(Data, 16);
                double y = BitConverter.ToDouble(Data, 24);
                double z = BitConverter.ToDouble(Data, 32);
                // -2e10 is the do-not-use marker; only X is tested, and a marked block gives a
                // point with all three coordinates NaN rather than mixing real and missing values.
                return (x != -2.0E+10) ? new GeocentricPoint((Length)x, (Length)y, (Length)z) : new GeocentricPoint((Length)double.NaN, (Length)double.NaN, (Length)double.NaN);
            }
        }

        /// <summary>
        /// Get undulation between geoid and WGS84 ellipsoid.
        /// </summary>
        public float Undulation
        {
            get
            {
                float f = BitConverter.ToSingle(Data, 40);
                // The float is compared with the double -2e10, so the match relies on the marker
                // converting exactly to float; this holds for every float marker in these getters.
                return (f != -2.0E+10) ? f : float.NaN;
            }
        }

        /// <summary>
        /// Get velocity vector in ECEF.
        /// </summary>
        public GeocentricPoint Velocity
        {
            get
            {
                float x = BitConverter.ToSingle(Data, 44);
                // Only the X component is tested; Y and Z are read only when X holds a value.
                return (x != -2.0E+10) ? new GeocentricPoint((Length)x, (Length)BitConverter.ToSingle(Data, 48), (Length)BitConverter.ToSingle(Data, 52)) : new GeocentricPoint((Length)double.NaN, (Length)double.NaN, (Length)double.NaN);
            }
        }

        /// <summary>
        /// Get horizontal velocity course over ground (COG).
        /// </summary>
        public float CourseOverGround
        {
            get
            {
                float f = BitConverter.ToSingle(Data, 56);
                // The marker maps to NaN so callers can test with float.IsNaN instead of comparing
                // against -2e10.
                return (f != -2.0E+10) ? f : float.NaN;
            }
        }

        /// <summary>
        /// Get receiver clock bias in milliseconds.
        /// </summary>
        public double ReceiverClockBias
        {
            get
            {
                double value = BitConverter.ToDouble(Data, 60);
                // Dividing by 1000 scales the raw value down, so a raw 2500 returns 2.5.
                return (value != -2.0E+10) ? value / 1000 : double.NaN;
            }
        }

        /// <summary>
        /// Get receiver clock drift in parts per million. 
        /// </summary>
        public float ReceiverClockDrift
        {
            get
            {
                float value = BitConverter.ToSingle(Data, 68);
                // Dividing by 1e6 scales the raw value down, so a raw 3 returns 0.000003.
                return (value != -2.0E+10) ? value / 1.0E+6f : float.NaN;
            }
        }

        /// <summary>
        /// Get time system used.
        /// </summary>
        public TimeSystem TimeSystem
        {
            get { return (TimeSystem)Data[72]; }
        }

        /// <summary>
        /// Get datum of the used datum ID.
        /// </summary>
        public Datum Datum
        {
            get { return (Datum)Data[73]; }
        }
        
        /// <summary>
        /// Get total number of satellites used in PVT.
        /// </summary>
        public byte NumberOfSatelliteVehicles
        {
            get { return Data[74]; }
        }

        /// <summary>
        /// Get wide area correction applied.
        /// </summary>
        public WideAreaCorrections WideAreaCorrections
        {
            get { return new WideAreaCorrections(Data[75]); }
        }

        /// <summary>
        /// Get reference ID of the base station used for RTK or 0 if not used.
        /// </summary>
        public int ReferenceId
        {
            get { return BitConverter.ToUInt16(Data, 76); }
        }
        
        /// <summary>
        /// Get mean corrections age.
        /// </summary>
        public TimeSpan MeanCorrectionsAge
        {
            get
            {
                ushort maxAge = BitConverter.ToUInt16(Data, 78);
                // Each raw unit is 10 ms, so 250 gives 2.5 s; 65535 means no age is available and
                // returns TimeSpan.MaxValue, which callers must check before doing arithmetic with
                // it.
                return (maxAge != 65535) ? TimeSpan.FromMilliseconds(maxAge * 10) : TimeSpan.MaxValue;
            }
        }

        /// <summary>
        /// Get tracked signals used in PVT.
        /// </summary>
        public Signals Signals
        {
            get { return new Signals(BitConverter.ToUInt32(Data, 80)); }
        }
        
        /// <summary>
        /// Get status of the Receiver Autonomous Integrity Monitoring (RAIM) computation.
        /// </summary>
        public RaimIntegrity RaimIntegrity
        {
            // Only the two low bits hold the RAIM state; bits 2 and 4 are separate flags read
            // below.
            get { return (RaimIntegrity)(Data[84] & 3); }
        }

        /// <summary>
        /// Get flag indicating whether the HPCA algorithm has declared a failure on Galileo satellites in its TimeOfValidity().
        /// </summary>
        public bool GalileoHpcaIntegrityFailed
        {
            get { return (Data[84] & (1 << 2)) == (1 << 2); }
        }

        /// <summary>
        /// Get flag that is set if one of the integrity algorithms has identified a potential issue with one of the data used in the PVT computation.
        /// </summary>
        public bool NavigationWarningAlgorithmAlert
        {
            get { return (Data[84] & (1 << 4)) == (1 << 4); }
        }

        /// <summary>
        /// Get total number of base stations used in PVT.
        /// </summary>
        public byte NumberOfBases
        {
            // Revision 0 blocks carry nothing meaningful at this offset, so 0 is returned instead
            // of the byte.
            get { return (Revision != 0) ? Data[85] : (byte)0; }
        }
        
        /// <summary>
        /// Get age of the PPP seed if available, or 0 if N/A.
        /// </summary>
        public int PppAgeOfLastSeed
        {
            // The low 12 bits of the word at offset 86 hold the seed age; the top 3 bits hold
            // PppSeed.
            get { return (Revision != 0) ? BitConverter.ToUInt16(Data, 86) & 0x0fff : 0; }
        }

        /// <summary>
        /// Get information on the source used to fully fix PVT nav filter (PPP),
        /// or 0 (no seed applied) if not applicable.
        /// </summary>
        public PppSeed PppSeed
        {
            // Bits 13 to 15 give the seed source, so a word of 0x4000 yields 2.
            get { return (Revision != 0) ? (PppSeed)((BitConverter.ToUInt16(Data, 86) & 0xe000) >> 13) : PppSeed.NoSeed; }
        }

        /// <summary>
        /// Get estimated standard deviation of the horizontal component of the computed position.
        /// </summary>
        public float HorizontalAccuracy
        {
            // Present only from revision 2 onward; raw units are hundredths, so 150 gives 1.5 and
            // older revisions return 0.
            get { return (Revision >= 2) ? BitConverter.ToUInt16(Data, 90) / 100f : 0; }
        }

        /// <summary>
        /// Get estimated standard deviation of the vertical component of the computed position.
        /// </summary>
        public float VerticalAccuracy
        {
            get { return (Revision >= 2) ? BitConverter.ToUInt16(Data, 92) / 100f : 0; }
        }

        /// <summary>
        /// Get ARPs and other information.
        /// </summary>
        public Arps Misc
        {
            // The cast to 0 stands for an empty Arps value on revisions below 2.
            get { return (Revision >= 2) ? (Arps)Data[94] : 0; }
        }

        ///<summary>Get a value indicating whether the SBF block has recognised valid PVT data.</summary>
        public override bool Valid
        {
            // A block is treated as valid whenever the mode is known, whatever the error level in
            // Error.
            get { return Mode != PvtMode.Unknown; }
        }

        /// <summary>Get the string representation of the SBF block.</summary>
        public override string ToString()
        {
            return "SBF PVTCartesian";
        }
    }

    /// <summary>
    /// Geodetic aspects of a PVT or absolute position and velocity and its implementation.
    /// </summary>
    public sealed class SbfPvtGeodetic : SbfBlockBase, ISbfBlock
    {
        internal SbfPvtGeodetic(byte[] data) : base(data, SbfBlock.PvtGeodetic) { }

        /// <summary>
        /// Get PVT mode.
        /// </summary>
        public PvtMode Mode
        {
            get { return (PvtMode)Data[14]; }
        }

        /// <summary>
        /// Get a value indicating whether the fixed position is automatically determined.
        /// </summary>
        public bool FixedPositionAutoDetermination
        {
            get { return (Data[15] & (1 << 6)) == (1 << 6); }
        }

        /// <summary>
        /// Get a value indicating whether the height was fixed, i.e. the position was computed as 2D only.
        /// </summary>
        public bool ConstantHeight
        {
            get { return (Data[15] & (1 << 7)) == (1 << 7); }
        }
  
        /// <summary>
        /// Get PVT error level.
        /// </summary>
        public PvtError Error
        {
            get { return (PvtError)(Data[15] & 0x0f); }
        }

        /// <summary>
        /// Get phase center position in WGS84 (ITRF2008) geocentric or geodetic (=geographic) data type.
        /// </summary>
        public GeographicPoint Marker
        {
            get
            {
                double latitude = BitConverter.ToDouble(Data, 16);
                double longitude = BitConverter.ToDouble(Data, 24);
                double height = BitConverter.ToDouble(Data, 32);
                // Only latitude is tested for the do-not-use marker; all three fields become NaN
                // together.
                return (latitude != -2.0E+10) ? new GeographicPoint((Angle)latitude, (Angle)longitude, (Length)height) : new GeographicPoint((Angle)double.NaN, (Angle)double.NaN, (Length)double.NaN);
            }
        }

        /// <summary>
        /// Get undulation between geoid and WGS84 ellipsoid.
        /// </summary>
        public float Undulation
        {
            get
            {
                float f = BitConverter.ToSingle(Data, 40);
                return (f != -2.0E+10) ? f : float.NaN;
            }
        }

        /// <summary>
        /// Get velocity vector in East-North-Up (ENU)*.
        /// </summary>
        public TopocentricPoint Velocity
        {
            get
            {
                float alongEast = BitConverter.ToSingle(Data, 44);
                // The first float read is the east component, but it is passed as the second
                // constructor argument and the north float as the first, so the argument order
                // here follows the TopocentricPoint constructor.
                return alongEast != -2.0E+10 ? new TopocentricPoint((Length)BitConverter.ToSingle(Data, 48), (Length)alongEast, (Length)BitConverter.ToSingle(Data, 52)) : new TopocentricPoint((Length)double.NaN, (Length)double.NaN, (Length)double.NaN);
            }
        }

        /// <summary>
        /// Get horizontal velocity course over ground (COG).
        /// </summary>
        public float CourseOverGround
        {
            get
            {
                float f = BitConverter.ToSingle(Data, 56);
                return (f != -2.0E+10) ? f : float.NaN;
            }
        }

        /// <summary>
        /// Get receiver clock bias in milliseconds.
        /// </summary>
        public double ReceiverClockBias
        {
            get
            {
                double value = BitConverter.ToDouble(Data, 60);
                return (value != -2.0E+10) ? value / 1000 : double.NaN;
            }
        }

        /// <summary>
        /// Get receiver clock drift in parts per million. 
        /// </summary>
        public float ReceiverClockDrift
        {
            get
            {
                float value = BitConverter.ToSingle(Data, 68);
                return (value != -2.0E+10) ? value / 1.0E+6f : float.NaN;
            }
        }

        /// <summary>
        /// Get time system used.
        /// </summary>
        public TimeSystem TimeSystem
        {
            get { return (TimeSystem)Data[72]; }
        }

        /// <summary>
        /// Get datum of the used datum ID.
        /// </summary>
        public Datum Datum
        {
            get { return (Datum)Data[73]; }
        }
        
        /// <summary>
        /// Get total number of satellites used in PVT.
        /// </summary>
        public byte NumberOfSatelliteVehicles
        {
            get { return Data[74]; }
        }

        /// <summary>
        /// Get wide area correction applied.
        /// </summary>
        public WideAreaCorrections WideAreaCorrections
        {
            get { return new WideAreaCorrections(Data[75]); }
        }

        /// <summary>
        /// Get reference ID of the base station used for RTK or 0 if not used.
        /// </summary>
        public int ReferenceId
        {
            get { return BitConverter.ToUInt16(Data, 76); }
        }
        
        /// <summary>
        /// Get mean corrections age.
        /// </summary>
        public TimeSpan MeanCorrectionsAge
        {
            get
            {
                ushort maxAge = BitConverter.ToUInt16(Data, 78);
                return (maxAge != 65535) ? TimeSpan.FromMilliseconds(maxAge * 10) : TimeSpan.MaxValue;
            }
        }

        /// <summary>
        /// Get tracked signals used in PVT.
        /// </summary>
        public Signals Signals
        {
            get { return new Signals(BitConverter.ToUInt32(Data, 80)); }
        }
        
        /// <summary>
        /// Get status of the Receiver Autonomous Integrity Monitoring (RAIM) computation.
        /// </summary>
        public RaimIntegrity RaimIntegrity
        {
            get { return (RaimIntegrity)(Data[84] & 3); }
        }

        /// <summary>
        /// Get flag indicating whether the HPCA algorithm has declared a failure on Galileo satellites in its TimeOfValidity().
        /// </summary>
        public bool GalileoHpcaIntegrityFailed
        {
            get { return (Data[84] & (1 << 2)) == (1 << 2); }
        }

        /// <summary>
        /// Get flag that is set if one of the integrity algorithms has identified a potential issue with one of the data used in the PVT computation.
        /// </summary>
        public bool NavigationWarningAlgorithmAlert
        {
            get { return (Data[84] & (1 << 4)) == (1 << 4); }
        }

        /// <summary>
        /// Get total number of base stations used in PVT.
        /// </summary>
        public byte NumberOfBases
        {
            get { return (Revision != 0) ? Data[85] : (byte)0; }
        }
        
        /// <summary>
        /// Get age of the PPP seed if available, or 0 if N/A.
        /// </summary>
        public int PppAgeOfLastSeed
        {
            get { return (Revision != 0) ? BitConverter.ToUInt16(Data, 86) & 0x0fff : 0; }
        }

        /// <summary>
        /// Get information on the source used to fully fix PVT nav filter (PPP),
        /// or 0 (no seed applied) if not applicable.
        /// </summary>
        public PppSeed PppSeed
        {
            get { return (Revision != 0) ? (PppSeed)((BitConverter.ToUInt16(Data, 86) & 0xe000) >> 13) : PppSeed.NoSeed; }
        }

        /// <summary>
        /// Get estimated standard deviation of the horizontal component of the computed position.
        /// </summary>
        public float HorizontalAccuracy
        {
            get { return (Revision >= 2) ? BitConverter.ToUInt16(Data, 90) / 100f : 0; }
        }

        /// <summary>
        /// Get estimated standard deviation of the vertical component of the computed position.
        /// </summary>
        public float VerticalAccuracy
        {
            get { return (Revision >= 2) ? BitConverter.ToUInt16(Data, 92) / 100f : 0; }
        }

        /// <summary>
        /// Get ARPs and other information.
        /// </summary>
        public Arps Misc
        {
            get { return (Revision >= 2) ? (Arps)Data[94] : 0; }
        }

        ///<summary>Get a value indicating whether the SBF block has recognised valid PVT data.</summary>
        public override bool Valid => Mode != PvtMode.Unknown;

        /// <summary>Get the string representation of the SBF block.</summary>
        public override string ToString()
        {
			return "SBF PVTGeodetic";
        }
    }
}
