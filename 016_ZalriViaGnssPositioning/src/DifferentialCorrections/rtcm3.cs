namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    using System.Diagnostics.CodeAnalysis;
    using Geodesy;

    #region CMR

    /// <summary>Base position mode of a CMR reference station.</summary>
    public enum CmrBasePositionMode
    {
        /// <summary>Unknown base position mode.</summary>
        Unknown,

        /// <summary>Autonomously determined base position.</summary>
        AutonomousBasePosition,

        /// <summary>User entered base position.</summary>
        UserEnteredBasePosition
    }

    /// <summary>
    /// Specifies whether the base station is at a normal location or at a control point.
    /// </summary>
    public enum CmrBasePositionPoint
    {
        /// <summary>Unknown base position point.</summary>
        Unknown,

        /// <summary>Base station is at a normal, open sky location.</summary>
        NormalPoint,

        /// <summary>Base station is at a control point or benchmark.</summary>
        ControlPoint
    }

    /// <summary>Motion state of a CMR reference station.</summary>
    public enum CmrMotionState
    {
        /// <summary>Unknown motion state.</summary>
        Unknown,

        /// <summary>Static reference station.</summary>
        Static,

        /// <summary>Moving reference station.</summary>
        Kinematic
    }

    /// <summary>Accuracy of the CMR reference station position coordinates.</summary>
    public enum CmrPositionCoordinateAccuracy
    {
        /// <summary>Unknown accuracy.</summary>
        Unknown,

        /// <summary>5 km.</summary>
        Kilometer5,

        /// <summary>1 km.</summary>
        Kilometer1,

        /// <summary>500 m.</summary>
        Meter500,

        /// <summary>100 m.</summary>
        Meter100,

        /// <summary>50 m.</summary>
        Meter50,

        /// <summary>10 m.</summary>
        Meter10,

        /// <summary>5 m.</summary>
        Meter5,

        /// <summary>1 m.</summary>
        Meter1,

        /// <summary>50 cm.</summary>
        Centimeter50,

        /// <summary>10 cm.</summary>
        Centimeter10,

        /// <summary>5 cm.</summary>
        Centimeter5,

        /// <summary>1 cm.</summary>
        Centimeter1,

        /// <summary>5 mm.</summary>
        Millimeter5,

        /// <summary>1 mm.</summary>
        Millimeter1,

        /// <summary>Exact position.</summary>
        Exact
    }

    /// <summary>A CMR message.</summary>
    public interface ICmrMessage
    {
        /// <summary>Gets the message number.</summary>
        /// <value>The message number.</value>
        byte MessageNumber { get; }

        /// <summary>Gets the reference station identifier.</summary>
        /// <value>The reference station identifier.</value>
        byte ReferenczenlaLorId { get; }
    }
    #endregion

    #region RTCM3

    /// <summary>An RTCM3 message.</summary>
    public interface IRtcm3Message
    {
        /// <summary>Gets the message number.</summary>
        /// <value>The message number.</value>
        int MessageNumber { get; }
    }

    /// <summary>Quarter cycle modulation status indicator.</summary>
    public enum Rtcm3QuarterCycle
    {
        /// <summary>Unspecified.</summary>
        Unspecified,

        /// <summary>Half cycle bit(s) transmitted true state, in phase with the reference signal.</summary>
        InPhase,

        /// <summary>Half cycle bit(s) not corrected at the moment the MSM is generated and according to general derivations in the IS-GPS-200.</summary>
        NotCorrected
    }

    /// <summary>Use of External Clock, Clock Steering Indicator denotes the status of the internal clocks employed at the reference station.</summary>
    public enum Rtcm3ExternalClockIndicator
    {
        /// <summary>Station is using an internal clock.</summary>
        Internal,

        /// <summary>Station using external clock steered one.</summary>
        External,

        /// <summary>Station is using external clock however, no PPS type reference is available and recovery is still pending.</summary>
        ExternalNotLocked,

        /// <summary>Unknown reference station clock status.</summary>
        Unknown
    }

    /// <summary>Clock steering indicator of the reference station.</summary>
    public enum Rtcm3ClockSteeringIndicator
    {
        /// <summary>Data generated without any clock steering applied.</summary>
        NotApplied,

        /// <summary>Applied steering where the GNSS data is generated based on a synchronized clocks.</summary>
        Applied,

        /// <summary>Unknown clock steering status.</summary>
        Unknown
    }

    /// <summary>GLONASS FDMA signals.</summary>
    public enum Rtcm3GlonassFdmaSignal
    {
        /// <summary>Unknown signal.</summary>
        Unknown,

        /// <summary>L1 C/A signal.</summary>
        L1CA,

        /// <summary>L1 P signal.</summary>
        L1P,

        /// <summary>L2 C/A signal.</summary>
        L2CA,

        /// <summary>L2 P signal.</summary>
        L2P
    }

    /// <summary>
    /// The observational data smoothing interval enumerates historical period duration over which
    /// signal-tracking data has been smoothed or carrier-smoothed.
    /// </summary>
    public enum Rtcm3GnssSmoothingInterval
    {
        /// <summary>Smoothing data over this time is not available.</summary>
        NoSmoothing,

        /// <summary>Smoothing data over less than 30 seconds.</summary>
        LessThan30Seconds,

        /// <summary>Smoothing data over 30 to 60 seconds.</summary>
        From30To60Seconds,

        /// <summary>Smoothing data over 1 to 2 mins.</summary>
        From1To2Minutes,

        /// <summary>Smoothing data over 2 to 4 mins.</summary>
        From2To4Minutes,

        /// <summary>Smoothing data over 4 to 8 mins.</summary>
        From4To8Minutes,

        /// <summary>Smoothing data over 8 mins or more.</summary>
        MoreThan8Minutes,

        /// <summary>Smoothing data over an unlimited period.</summary>
        Unlimited
    }

    /// <summary>
    /// Specifies the geodetic datum, local tangent location, grid region, and units designated
    /// for a message providing local grid correctors.
    /// </summary>
    public enum Rtcm3ComputationIndicator
    {
        /// <summary>
        /// Datum transformation information was derived using the standard 7-parameter
        /// approximation of the Helmert transformation, while computing residuals at each
        /// gridded node position. When using this transformation method, the residuals are not
        /// strictly equal to the coordinate differences (source versus target values) since
        /// the Helmert transformation is not exact, but only an approximation, and the residuals
        /// include that approximation error.
        /// </summary>
        StandardSevenParameterApproximation,

        /// <summary>
        /// Datum transformation information was derived using a rigorous datum transformation,
        /// according to the standard 7-parameter Helmert transformation equations, while
        /// determining residuals at each gridded node position.
        /// </summary>
        StandardSevenParameterStrict,

        /// <summary>
        /// Datum transformation information was derived using an abridged Molodenski
        /// transformation, while computing residuals at each prescribed node position.
        /// </summary>
        MolodenskiAbridged,

        /// <summary>
        /// Datum transformation information was derived using a Molodenski-Badekas
        /// transformation, while computing residuals at each prescribed node position.
        /// </summary>
        MolodenskiBadekas
    }

    /// <summary>Grid nodes quality indicator</summary>
    public enum Rtcm3GridQualityIndicator
    {
        /// <summary>Quality is unknown.</summary>
        UnknownQuality,

        /// <summary>Quality is unknown, as the RTCM 3 message classes name it.</summary>
        Unknown = UnknownQuality,


        /// <summary>Receiver positions of less than 11 mm are possible.</summary>
        Quality0To10Millimeters,

        /// <summary>Receiver positions of less than 21 mm are possible.</summary>
        Quality11To20Millimeters,

        /// <summary>Receiver positions of less than 51 mm are possible.</summary>
        Quality21To50Millimeters,

        /// <summary>Receiver positions of less than 101 mm are possible.</summary>
        Quality511To100Millimeters,

        /// <summary>Receiver positions of less than 201 mm are possible.</summary>
        Quality101To200Millimeters,

        /// <summary>Receiver positions of less than 501 mm are possible.</summary>
        Quality201To500Millimeters,

        /// <summary>Receiver positions worse than 500 mm.</summary>
        QualityWorseThan501Millimeters
    }

    /// <summary>
    /// Specifies the methodology used to interpolate a quantity from the stored gridded values,
    /// for use at a prescribed location.
    /// </summary>
    /// <remarks>Implementation is unspecified in the RTCM 10403.2 specification.</remarks>
    public enum Rtcm3InterpolationMethodIndicator
    {
        /// <summary>
        /// Bilinear, a linear interpolation in two dimensions to determine the value of the
        /// required transformation or grid localized correctors, by fitting a plane to the four
        /// grid nodes bounding the location of interest.
        /// </summary>
        Bilinear,

        /// <summary>
        /// Biquadratic, quadratic interpolation in two dimensions to determine the values of the
        /// localized grid correctors at the required location, by fitting a biquadratic surface
        /// to the sixteen grid nodes bounding the location of interest.
        /// </summary>
        Biquadratic,

        /// <summary>
        /// Bispline, uses 3rd order Bispline of the four bounding nodes to determine the "best fit".
        /// </summary>
        Bispline
    }

    /// <summary>Specifies the map projection of the RTM3 1022 transformation message.</summary>
    public enum Rtcm3ProjectionType
    {
        /// <summary>Projection type is unknown.</summary>
        Unknown,

        /// <summary>Transverse mercator projection.</summary>
        TransverseMercator,

        /// <summary>Transverse mercator south orientation projection.</summary>
        TransverseMercatorSouth,

        /// <summary>Lambert conic conformal 1 standard parallel projection.</summary>
        LambertConicConformal1SP,

        /// <summary>Lambert conic conformal 2 standard parallel projection.</summary>
        LambertConicConformal2SP,

        /// <summary>Lambert conic conformal west orientation projection.</summary>
        LambertConicConformalWest,

        /// <summary>Cassini Soldner projection.</summary>
        CassiniSoldner,

        /// <summary>Oblique mercator projection.</summary>
        ObliqueMercator,

        /// <summary>Oblique stereographic projection.</summary>
        ObliqueStereographic,

        /// <summary>Mercator projection.</summary>
        Mercator,

        /// <summary>Polar stereographic projection.</summary>
        PolarStereographic,

        /// <summary>Double stereographic projection.</summary>
        DoubleStereographic
    }

    /// <summary>Specifies the height reference surface for 3D position coordinates.</summary>
    public enum Rtcm3HeightIndicator
    {
        /// <summary>The height indicator is a geometric height above the reference ellipsoid.</summary>
        GeometricHeight,

        /// <summary>The height indicator is a physical height (such as orthometric or normal height)
        /// as a result of Helmert-Molodenski transformation type.</summary>
        PhysicalHeightHelmertMolodenski,

        /// <summary>The height indicator is a physical height (such as orthometric or normal height)
        /// wherein the physical height is known in the source system.</summary>
        PhysicalHeightSourceSystem
    }

    /// <summary>Quality indicators for the Helmert-Molodenski reference transformation datum.</summary>
    public enum Rtcm3HelmertMolodenskiQualityIndicator
    {
        /// <summary>Unknown quality of the transformation transformation data.</summary>
        UnknownQuality,

        /// <summary>Quality is unknown, as the RTCM 3 message classes name it.</summary>
        Unknown = UnknownQuality,


        /// <summary>Receiver position may be better than 21 mm and may be accurate to within 10 mm.</summary>
        QualityBetterThan21Millimeters,

        /// <summary>Receiver position may be better than 51 mm and may be accurate to within 20 mm.</summary>
        Quality21To50Millimeters,

        /// <summary>Receiver position may be better than 201 mm and may be accurate to within 50 mm.</summary>
        Quality51To200Millimeters,

        /// <summary>Receiver position may be better than 501 mm and may be accurate to within 100 mm.</summary>
        Quality201To500Millimeters,

        /// <summary>Receiver position may be better than 2000 mm and may be accurate to within 200 mm.</summary>
        Quality501To2000Millimeters,

        /// <summary>Receiver position may be better than 5000 mm and may be accurate to within 500 mm.</summary>
        Quality2001To5000Millimeters,

        /// <summary>Receiver position may be worse than 5000 mm and probably will not be accurate to within 500 mm.</summary>
        QualityWorseThan5001Millimeters
    }

    /// <summary>Enumerates justification for what transformation datum message types the RTCM3 1023 utilized.</summary>
    public enum Rtcm3UtilizedTransformationMessageIndicator
    {
        /// <summary>Unknown.</summary>
        Unknown,

        /// <summary>Information that will allow the user to convert between datums using the RTCM type 1021 messages interpolated within ellipsoidal coordinates.</summary>
        ResidualsEllipsoidalGridRepresentation,

        /// <summary>Information that will allow the user to convert between datums using the RTCM type 1021 message interpolated within grid cartesian representation.</summary>
        ResidualsPlaneGridRepresentation,

        /// <summary>Information that will allow the user to derive the projection parameters.</summary>
        ProjectionParametersOther,

        /// <summary>Information that will allow the user to derive the projection parameters of Lambert Conic projections.</summary>
        ProjectionParametersLambertConicConformal,

        /// <summary>Information that will allow the user to derive the projection parameters of Oblique Mercator projections.</summary>
        ProjectionParametersObliqueMercator
    }

    #region trimble proprietary

    /// <summary>Proprietary RTCM3 message subtype indicator.</summary>
    public enum Rtcm3TrimbleProprietaryInformationSubtype
    {
        /// <summary>Unknown or unsupported subtype.</summary>
        Unknown,

        /// <summary>The station location information.</summary>
        Location = 4,

        /// <summary>The station name identification description.</summary>
        Name = 5
    }
    #endregion

    #region overseas extensions

    /// <summary>GNSS constellation tectonic plate reference frame (TPRF)</summary>
    public enum Rtcm3TectonicPlate
    {
        /// <summary>Unknown tectonic plate.</summary>
        Unknown,

        /// <summary>Africa</summary>
        Africa,

        /// <summary>Antarctica</summary>
        Antarctica,

        /// <summary>Arabia.</summary>
        Arabia,

        /// <summary>Australia</summary>
        Australia,

        /// <summary>Caribbean</summary>
        Caribbea,

        /// <summary>Cocos</summary>
        Cocos,

        /// <summary>Eurasia</summary>
        Eurasia,

        /// <summary>India</summary>
        India,

        /// <summary>North America</summary>
        NorthAmerica,

        /// <summary>Nazca</summary>
        Nazca,

        /// <summary>Pacific</summary>
        Pacific,

        /// <summary>South America</summary>
        SouthAmerica,

        /// <summary>Juan de Fuca</summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "De", Justification = "Proper noun spelling.")]
        JuanDeFuca,

        /// <summary>Philippine</summary>
        Philippine,

        /// <summary>Rivera</summary>
        Rivera,

        /// <summary>Scotia</summary>
        Scotia
    }
    #endregion
    #endregion
}
