using System.Collections.Generic;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    /// <summary>
    /// An RTCM 3 message as <see cref="Rtcm3MessageBase.Create"/> decodes it. It is the
    /// <see cref="DifferentialCorrections.IRtcm3Message"/> that
    /// <see cref="DifferentialCorrections.Rtcm3MessageReceivedEventArgs"/> carries.
    /// </summary>
    public interface IRtcm3Message : DifferentialCorrections.IRtcm3Message
    {
    }

    /// <summary>
    /// An RTCM 3 coordinate transformation message (1021 to 1027) of one coordinate system.
    /// </summary>
    public interface IRtcm3CoordinateTransformationMessage : IRtcm3Message
    {
        /// <summary>Gets the raw message, frame header included.</summary>
        IList<byte> Data { get; }

        /// <summary>Gets the number of the coordinate system the message belongs to.</summary>
        byte SystemIdentificationNumber { get; }
    }

    /// <summary>
    /// The transformation messages a 1021/1022 message names as utilized. The second set of names
    /// are the ones the transformation messages controller uses for the same messages.
    /// </summary>
    public enum TransformationMessage
    {
        Unknown,
        ResidualsEllipsoidalGridRepresentation,
        ResidualsPlaneGridRepresentation,
        ProjectionParametersOther,
        ProjectionParametersLambertConicConformal,
        ProjectionParametersObliqueMercator,
        EllipsoidalGridResiduals = ResidualsEllipsoidalGridRepresentation,
        PlaneGridResiduals = ResidualsPlaneGridRepresentation,
        ProjectionParameters = ProjectionParametersOther,
        LambertConicConformalProjection = ProjectionParametersLambertConicConformal,
        ObliqueMercatorProjection = ProjectionParametersObliqueMercator
    }

    /// <summary>Predefined reference system of a residuals or transformation message.</summary>
    public enum ReferenceSystemPredefined
    {
    }
}
