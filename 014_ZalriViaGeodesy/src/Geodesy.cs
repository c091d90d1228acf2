using System;
using System.Collections.Generic;
using ZalriVia.Geodesy.MapProjections;
using ZalriVia.Geodesy.GridInterpolations;

// ReSharper disable CheckNamespace
namespace ZalriVia.Geodesy
// ReSharper restore CheckNamespace
{
	#region enum CoordinateOperationParameter

	/// <summary>
	/// Specifies a type of a concrete coordinate operation parameter.
	/// </summary>
	public enum CoordinateOperationParameter
	{
		#region Values from EPSG CoordOps146_GuidanceNote

		/// <summary>
		/// Coordinate reference system parameter is not defined.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// A spatial reference system identifier as defined by EPSG.
		/// </summary>
		SpatialReferenceId = 1,

		/// <summary>
		/// The eastward gradient of the vertical offset surface defining the transformation.
		/// </summary>
		InclinationInEasting = 2,

		/// <summary>
		/// The northward gradient of the vertical offset surface defining the transformation.
		/// </summary>
		InclinationInNorthing = 3,

		/// <summary>
		/// The application of the transformation is required on the assumption that the target coordinate reference
		/// system is rotated with respect to the source coordinate reference system.
		/// [When used in the formulae in this chapter all of the angles are positive. They have the sense of being
		/// defined with respect to a topocentric system derived from the coordinate reference system so that a
		/// locally level surface is defined by zero height and the vertical direction is defined by the normal
		/// (plumb-bob) at that point. A clockwise (positive) rotation about an axis is that observed when looking
		/// towards the origin along the particular axis.]
		/// </summary>
		HorizontalRotation = 4,

		/// <summary>
		/// An easting (x) offset to be applied to all coordinates being transformed in the operation.
		/// </summary>
		EastingOrigin = 5,

		/// <summary>
		/// A northing (y) offset to be applied to all coordinates being transformed in the operation.
		/// </summary>
		NorthingOrigin = 6,

		/// <summary>
		/// A name that identifies the interpolation method to be used.
		/// </summary>
		InterpolationMethod = 7,

		/// <summary>
		/// Indicates whether the transformation should be applied in the forward (source to target) or reverse
		/// (target to source) direction.
		/// </summary>
		OperationDirection = 8,

		/// <summary>
		/// Version number of the external file(s) containing the grid(s). This is either a date (such as
		/// "1995.07.06") or a mixture of text and date (e.g. "GDA94 (11 Feb 1998)") for cases where the version
		/// number is not numeric. The date format is as taken from the header of the transformation file.
		/// </summary>
		DependencyVersion = 9,

		#endregion

		#region EPSG parameters

		/// <summary>
		/// The numbers in this region are used as the parameter codes themselves, so a cast to int
		/// yields the code that is stored or compared. Renumbering a member changes which parameter
		/// it stands for.
		/// </summary>
		TransformationIdentifier = 1025,

		/// <summary>
		/// Only the value identifies the coefficient, so keep each value unchanged if members are
		/// reordered or renamed.
		/// </summary>
		C1 = 1026,

		C2 = 1027,

		C3 = 1028,

		C4 = 1029,

		C5 = 1030,

		C6 = 1031,

		C7 = 1032,

		C8 = 1033,

		C9 = 1034,

		C10 = 1035,

		/// <summary>
		/// The values run 1025 to 1047 without gaps up to here, then jump to 1052. Values between
		/// are not defined, so a cast of such a number gives an unnamed member.
		/// </summary>
		ColatitudeOfConeAxis = 1036,

		HorizontalCrsCode = 1037,

		EllipsoidScalingFactor = 1038,

		ProjectionPlaneOriginHeight = 1039,

		RateOfChangeOfXAxisTranslation = 1040,

		RateOfChangeOfYAxisTranslation = 1041,

		RateOfChangeOfZAxisTranslation = 1042,

		RateOfChangeOfXAxisRotation = 1043,

		RateOfChangeOfYAxisRotation = 1044,

		RateOfChangeOfZAxisRotation = 1045,

		RateOfChangeOfScaleDifference = 1046,

		TimeReference = 1047,

		PointMotionVelocityX = 1052,

		PointMotionVelocityY = 1053,

		PointMotionVelocityZ = 1054,

		PointMotionVelocityNorth = 1055,

		PointMotionVelocityEast = 1056,

		PointMotionVelocityUp = 1057,

		EllipsoidalHeightDifferenceFile = 1058,

		/// <summary>
		/// The values jump from the 1000s to the 8600s here; the order of members follows the
		/// numbers, not a grouping by meaning.
		/// </summary>
		LatitudeOffset = 8601,

		LongitudeOffset = 8602,

		VerticalOffset = 8603,

		GeoidUndulation = 8604,

		XAxisTranslation = 8605,

		YAxisTranslation = 8606,

		ZAxisTranslation = 8607,

		XAxisRotation = 8608,

		YAxisRotation = 8609,

		ZAxisRotation = 8610,

		ScaleDifference = 8611,

		// Affine parametric transformation
		ScaleFactorForSourceCoordinateReferenceSystemFirstAxis = 8612,

		ScaleFactorForSourceCoordinateReferenceSystemSecondAxis = 8613,

		RotationAngleOfSourceCoordinateReferenceSystemAxes = 8614,

		RotationAngleOfSourceCoordinateReferenceSystemFirstAxis = 8615,

		RotationAngleOfSourceCoordinateReferenceSystemSecondAxis = 8616,

		Ordinate1OfEvaluationPoint = 8617,

		Ordinate2OfEvaluationPoint = 8618,

		Ordinate1OfEvaluationPointInSourceCrs = 8619,

		Ordinate2OfEvaluationPointInSourceCrs = 8620,

		Ordinate1OfEvaluationPointInTargetCrs = 8621,

		Ordinate2OfEvaluationPointInTargetCrs = 8622,

		A0 = 8623,

		A1 = 8624,

		A2 = 8625,

		A3 = 8626,

		A4 = 8627,

		A5 = 8628,

		A6 = 8629,

		A7 = 8630,

		A8 = 8631,

		/// <summary>
		/// The values jump from A8 at 8631 to B00 at 8638. The numbers 8632 to 8637 are taken by
		/// members of the polynomial region further down.
		/// </summary>
		B00 = 8638,

		B0 = 8639,

		B1 = 8640,

		B2 = 8641,

		B3 = 8642,

		SemiMajorAxisLengthDifference = 8654,

		FlatteningDifference = 8655,

		PointScaleFactor = 8663,

		EastingAndNorthingDifferenceFile = 8664,

		Ordinate3OfEvaluationPoint = 8667,

		ScalingFactorForSourceCrsCoordinateDifferences = 8694,

		ScalingFactorForTargetCrsCoordinateDifferences = 8695,

		ScalingFactorForCoordinateDifferences = 8696,

		EastingOffset = 8728,

		NorthingOffset = 8729,

		InclinationInLatitude = 8730,

		InclinationInLongitude = 8731,

		VerticalOffsetFile = 8732,

		#endregion

		#region Map projection parameters

		/// <summary>
		/// The projection parameter codes are not contiguous; for example 8803 and 8804 have no
		/// member, so a cast of those numbers gives an unnamed value.
		/// </summary>
		LatitudeOfNaturalOrigin = 8801,

		LongitudeOfNaturalOrigin = 8802,

		ScaleFactorAtNaturalOrigin = 8805,

		FalseEasting = 8806,

		FalseNorthing = 8807,

		LatitudeOfProjectionCenter = 8811,

		LongitudeOfProjectionCenter = 8812,

		AzimuthOfInitialLine = 8813,

		AngleFromRectifiedToSkewGrid = 8814,

		ScaleFactorOnInitialLine = 8815,

		EastingAtProjectionCenter = 8816,

		NorthingAtProjectionCenter = 8817,

		LatitudeOfPseudoStandardParallel = 8818,

		ScaleFactorOnPseudoStandardParallel = 8819,

		LatitudeOfFalseOrigin = 8821,

		LongitudeOfFalseOrigin = 8822,

		LatitudeOfFirstStandardParallel = 8823,

		LatitudeOfSecondStandardParallel = 8824,

		EastingAtFalseOrigin = 8826,

		NorthingAtFalseOrigin = 8827,

		InitialLongitude = 8830,

		ZoneWidth = 8831,

		LatitudeOfStandardParallel = 8832,

		LongitudeOfOrigin = 8833,

		LatitudeOfTopocentricOrigin = 8834,

		LongitudeOfTopocentricOrigin = 8835,

		EllipsoidalHeightOfTopocentricOrigin = 8836,

		GeocentricXOfTopocentricOrigin = 8837,

		GeocentricYOfTopocentricOrigin = 8838,

		GeocentricZOfTopocentricOrigin = 8839,

		ViewpointHeight = 8840,

		#endregion

		#region Polynomial coefficients and files

		/// <summary>
		/// Members in this region are listed by name, not by value. For example AU0V3 is 8632,
		/// which is lower than AU0V1 at 8717. Only the values matter, and each must stay unique
		/// across the whole enum.
		/// </summary>
		AU0V1 = 8717,

		AU0V2 = 8720,

		AU0V3 = 8632,

		AU0V4 = 8637,

		AU0V5 = 8673,

		AU0V6 = 8680,

		AU0V8 = 8698,

		AU1V0 = 8716,

		AU1V1 = 8719,

		AU1V2 = 8723,

		AU1V3 = 8636,

		AU1V4 = 8672,

		AU1V5 = 8679,

		AU1V9 = 8701,

		AU2V0 = 8718,

		AU2V1 = 8722,

		AU2V2 = 8635,

		AU2V3 = 8671,

		AU2V4 = 8678,

		AU2V7 = 8700,

		AU3V0 = 8721,

		AU3V1 = 8634,

		AU3V2 = 8670,

		AU3V3 = 8677,

		AU3V9 = 8702,

		AU4V0 = 8633,

		AU4V1 = 8669,

		AU4V2 = 8676,

		AU5V0 = 8668,

		AU5V1 = 8675,

		AU5V2 = 8697,

		AU6V0 = 8674,

		AU9V0 = 8699,

		BU0V1 = 8725,

		BU0V2 = 8644,

		BU0V3 = 8648,

		BU0V4 = 8653,

		/// <summary>
		/// File parameters are mixed in among the BU coefficients here; their values, not their
		/// place in the list, decide what they mean.
		/// </summary>
		LatitudeAndLongitudeDifferenceFile = 8656,

		LatitudeDifferenceFile = 8657,

		LongitudeDifferenceFile = 8658,

		BU0V5 = 8686,

		BU0V6 = 8693,

		BU0V9 = 8709,

		BU1V0 = 8724,

		BU1V1 = 8643,

		BU1V2 = 8647,

		BU1V3 = 8652,

		BU1V4 = 8685,

		BU1V5 = 8692,

		BU2V0 = 8726,

		BU2V1 = 8646,

		BU2V2 = 8651,

		BU2V3 = 8684,

		BU2V4 = 8691,

		BU2V7 = 8708,

		BU3V0 = 8645,

		BU3V1 = 8650,

		BU3V2 = 8683,

		BU3V3 = 8690,

		BU4V0 = 8649,

		/// <summary>
		/// GeoidModelFile sits between BU4V0 and BU4V1 by position only; its value, 8666, belongs
		/// to none of the coefficient runs.
		/// </summary>
		GeoidModelFile = 8666,

		BU4V1 = 8682,

		BU4V2 = 8689,

		BU4V4 = 8705,

		BU4V6 = 8710,

		BU4V9 = 8715,

		BU5V0 = 8681,

		BU5V1 = 8688,

		BU5V7 = 8713,

		BU6V0 = 8687,

		BU6V1 = 8704,

		BU7V0 = 8703,

		BU7V2 = 8707,

		BU8V1 = 8706,

		BU8V3 = 8712,

		BU9V2 = 8711,

		BU9V4 = 8714,

		GeocentricTranslationFile = 8727,

		/// <summary>
		/// Identifiers of the coordinate reference systems an operation refers to, and the kinds of
		/// a scale parameter. The registry gives them no code, so they are numbered from 30001;
		/// CoordinateOperationBase writes codes truncated to 16 bits, which these fit.
		/// </summary>
		HorizontalCrsSpatialReferenceId = 30001,
		VerticalCrsSpatialReferenceId = 30002,
		SourceCrsSpatialReferenceId = 30003,
		TargetCrsSpatialReferenceId = 30004,
		PoleOfRotationSpatialReferenceId = 30005,
		GeocentricTranslationsSpatialReferenceId = 30006,
		Normal = 30007,
		Inverse = 30008,
		Standard = 30009,
		// The RTCM 3 grid residual and timestamp parameters.
		GridTransformationOriginEastingParameter = 30010,
		GridTransformationOriginNorthingParameter = 30011,
		GridTransformationOriginExtensionEastingParameter = 30012,
		GridTransformationOriginExtensionNorthingParameter = 30013,
		GridTransformationMeanOffsetParameter = 30014,
		OrganizationTimestampParameter = 30015

		#endregion
	}

	#endregion

	#region enum DataSizeFormat

	/// <summary>
	/// Specifies the size format for data byte moving.
	/// </summary>
	public enum DataSizeFormat
	{
		/// <summary>
		/// Decimal size format.
		/// </summary>
		SizeBaseTen = 0,

		/// <summary>
		/// Binary size format.
		/// </summary>
		SizeBaseTwo = 1
	}

	#endregion

	#region enum DifferentialCorrectionKind

	/// <summary>
	/// Defines the kind of a differential correction.
	/// </summary>
	public enum DifferentialCorrectionKind
	{
        /// <summary>
        /// Differential correction kind is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// GPS\GLONASS differential corrections.
        /// </summary>
        GpsGlonass,

        /// <summary>
        /// MSM differential corrections.
        /// </summary>
        Msm
	}

	#endregion

	#region enum Ellipsoid Parameter

	/// <summary>
	/// Represents Ellipsoid parameter.
	/// </summary>
	public enum EllipsoidParameter
	{
		/// <summary>
		/// Semi-major axis.
		/// </summary>
		SemiMajorAxis,

		/// <summary>
		/// Inverse of flattening.
		/// </summary>
		InverseFlattening,
		/// <summary>
		/// Name gets the implicit value 2 and SpatialReferenceId gets 3, counting on from
		/// SemiMajorAxis at 0. Inserting a member above them shifts these values.
		/// </summary>
		Name,
		SpatialReferenceId
	}

	#endregion

	#region enum GeographicAxis

	/// <summary>
	/// Represents an axis of a geographic coordinate reference system.
	/// </summary>
	public enum GeographicAxis
	{
		/// <summary>
		/// Unknown axis.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Geodetic latitude axis.
		/// </summary>
		Latitude = 9901,

		// ReSharper disable UnusedMember.Global
		/// <summary>
		/// Geodetic longitude axis.
		/// </summary>
		Longitude,

		/// <summary>
		/// Height axis.
		/// </summary>
		Altitude
		// ReSharper restore UnusedMember.Global
	}

	#endregion

	#region enum GridInterpolationMethod

	/// <summary>
	/// Specifies the grid interpolation method.
	/// </summary>
	public enum GridInterpolationMethod
	{
		/// <summary>
		/// Interpolation method is unknown.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Interpolation as is of the value of the nearest grid point to a source unit.
		/// </summary>
		NearestNeighbor = 300,

		/// <summary>
		/// Linear interpolation based on values of four grid points surrounding a source unit.
		/// </summary>
		Bilinear,

		/// <summary>
		/// Interpolation based on using a bivariate quadratic polynomial.
		/// </summary>
		Biquadratic,

		/// <summary>
		///  Interpolation based on using a bivariate polynomial of the third degree.
		/// </summary>
		Bicubic,

		/// <summary>
		/// The implicit values continue from NearestNeighbor at 300: Bilinear 301, Biquadratic 302,
		/// Bicubic 303, BicubicSpline 304, OverhauserSpline 305, InverseDistanceWeighting 306.
		/// Adding a member before these renumbers them.
		/// </summary>
		BicubicSpline,
		OverhauserSpline,
		InverseDistanceWeighting
	}

	#endregion

	#region ICoordinateOperationInformation

	/// <summary>
	/// Specifies read-only properties that provides information about the corresponding coordinate operation.
	/// </summary>
	public interface ICoordinateOperationInformation : IComparable<ICoordinateOperationInformation>
	{
        #region Interface Properties

        /// <summary>
        /// Gets the name of a corresponding coordinate operation.
        /// </summary>
        string Name { get; }

        #endregion
	}

	#endregion

	#region interface ICoordinateOperationParameters

	/// <summary>
	/// Defines parameters of a coordinate operation
	/// </summary>
	public interface ICoordinateOperationParameters : IFormattable
	{
        #region Interface Properties

        /// <summary>
        /// Gets spatial reference system identifier (SpatialIRS) of a coordinate operation parameters.
        /// </summary>
        /// <remarks>
        /// Deprecated, use <see cref="Parameters"/> collection and <see cref="CoordinateOperationParameter.SpatialReferenceId"/>
        /// member instead.
        /// </remarks>
        string SpatialReferenceId { get; }

        /// <summary>
        /// Gets a collection of coordinate operation concrete parameters
        /// that describe a certain coordinate operation.
        /// <seealso cref="CoordinateOperationParameterCollection"/>
        /// </summary>
        CoordinateOperationParameterCollection Parameters { get; }

        #endregion

        #region Interface Methods

        /// <summary>
        /// Returns a coordinate operation parameters string that is formatted using the default formatting provider.
        /// </summary>
        /// <returns>A coordinate operation parameters string that is formatted
        /// using the default culture and format.</returns>
        string ToString();

        /// <summary>
        /// Returns a coordinate operation parameters string that is formatted using the specified formatting string.
        /// </summary>
        /// <param name="format">A format string.</param>
        /// <returns>A formatted coordinate operation parameters string.</returns>
        string ToString(string format);

        /// <summary>
        /// Returns coordinate operation parameters string that is formatted using the specified formatting provider.
        /// </summary>
        /// <param name="formatProvider">Culture-specific formatting information.</param>
        /// <returns>A coordinate operation parameters string that is formatted
        /// using format provider parameter.</returns>
        string ToString(IFormatProvider formatProvider);

        /// <summary>
        /// Returns a coordinate operation parameters string that is formatted using the specified formatting string
        /// and formatting provider.
        /// </summary>
        /// <param name="format">A format string.</param>
        /// <param name="formatProvider">Culture-specific formatting information.</param>
        /// <returns>A coordinate operation parameters string that is formatted
        /// using parameters specified in format and formatProvider.</returns>
        string ToString(string format, IFormatProvider formatProvider);

        #endregion
	}

	#endregion

	#region public interface ICoordinateOperation<TSource, TTarget>

	/// <summary>
	/// Defines an annotated set of parameters that perform a coordinate transformation between a source
	/// <see cref="ICoordinatePair{T}"/>-based coordinate reference system and a target <see cref="ICoordinatePair{T}"/>-based
	/// coordinate reference system. 
	/// <para>
	/// A coordinate transformations may either be implemented by a typical geographic calculation, proj4 library or
	/// by interpolation within in gridded data set.
	/// </para>
	/// </summary>
	public interface ICoordinateOperation<TSource, TTarget> where TSource : IPoint where TTarget : IPoint
	{
		#region Methods

		/// <summary>
		/// Converts a point from a source to a target coordinate reference system.
		/// </summary>
		/// <param name="point">Point with coordinates in the source coordinate reference system.</param>
		/// <returns>Point with coordinates in the target coordinate reference system.</returns>
		TTarget ConvertForward(TSource point);

		/// <summary>
		/// Converts a point from a target to the source coordinate reference system.
		/// </summary>
		/// <param name="point">Point with coordinates in target coordinate reference system.</param>
		/// <returns>Point with coordinates in the source coordinate reference system.</returns>
		TSource ConvertReverse(TTarget point);

		/// <summary>
		/// Determines whether the coordinate transformation is reversible or not.
		/// </summary>
		/// <returns>true if the transformation is reversible, otherwise false.</returns>
		bool GetIsReversible();

		#endregion

		#region Interface Properties

		/// <summary>
		/// Gets or sets a description of a <see cref="ICoordinateOperation{TSource,TTarget}"/>
		/// </summary>
		string Comment { get; set; }

		/// <summary>
		/// Gets a collection of ellipsoids.
		/// </summary>
		CoordinateOperationEllipsoidCollection Ellipsoids { get; }

		/// <summary>
		/// Gets the method that is used in the coordinate transformation.
		/// </summary>
		CoordinateOperationMethod Method { get; }

		/// <summary>
		/// Gets a <see cref="ICoordinateOperationParameters"/> object that represents a set of the
		/// coordinate transformation parameters.
		/// </summary>
		ICoordinateOperationParameters Parameters { get; }

		/// <summary>
		/// Gets a name of the <see cref="ICoordinateOperation{TSource,TTarget}"/>.
		/// </summary>
		string Name { get; }

		#endregion
	}

	#endregion

	#region interface ICoordinatePair<out T>

	/// <summary>
	/// Defines a number (abscissa) that describes a position in a coordinate space, and a number
	/// (ordinate) that describes a height.
	/// </summary>
    /// <typeparam name="T">Coordinate type.</typeparam>
	public interface ICoordinatePair<out T> where T : struct
	{
        #region Interface Properties

        /// <summary>
        /// Gets an abscissa double-precision floating-point number.
        /// </summary>
        T Abscissa { get; }

        /// <summary>
        /// Gets an ordinate double-precision floating-point number.
        /// </summary>
        T Ordinate { get; }

        #endregion
	}

	#endregion

	#region enum LandXmlCoordinateSystem

	/// <summary>
	/// Defines how coordinate system will be described in LandXML file.
	/// </summary>
	public enum LandXmlCoordinateSystem
	{
		/// <summary>
		/// Option is unknown or not defined.
		/// </summary>
		Unknown,

		/// <summary>
		/// Coordinate system will be present in the Well-known Text (WKT) format.
		/// </summary>
		Wkt,

		/// <summary>
		/// Spatial reference system identifier (EPSG code) will be used for describing the coordinate system.
		/// </summary>
		SpatialReferenceId
	}

	#endregion

	#region LengthUnit

	/// <summary>
	/// Each value is a unit code, not a count. The same numbers appear in other enums with other
	/// meanings, for example 1025 is Millimeter here,
	/// CoordinateOperationParameter.TransformationIdentifier and ReferenceEllipsoid.Gsk2011.
	/// Casting between these enums by number therefore gives unrelated members.
	/// </summary>
	public enum LengthUnit
	{
		/// <summary>
		/// Unknown is 0, so default(LengthUnit) and an unset field both read as Unknown.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Centimeter and Millimeter have values below the 9000 range used by most of the other
		/// units, so a range check on 9000 and above would miss them.
		/// </summary>
		Centimeter = 1003,
		Millimeter = 1025,
		Meter = 9001,
		Foot = 9002,
		USSurveyFoot = 9003,
		ClarkesFoot = 9005,
		Fathom = 9014,
		NauticalMile = 9030,
		GermanLegalMeter = 9031,
		USSurveyChain = 9033,
		USSurveyLink = 9034,
		USSurveyMile = 9035,
		Kilometer = 9036,
		ClarkesYard = 9037,
		ClarkesChain = 9038,
		ClarkesLink = 9039,
		BritishYardSears1922 = 9040,
		BritishFootSears1922 = 9041,
		BritishChainSears1922 = 9042,
		BritishLinkSears1922 = 9043,
		BritishYardBenoit1895A = 9050,
		BritishFootBenoit1895A = 9051,
		BritishChainBenoit1895A = 9052,
		BritishLinkBenoit1895A = 9053,
		BritishYardBenoit1895B = 9060,
		BritishFootBenoit1895B = 9061,
		BritishChainBenoit1895B = 9062,
		BritishLinkBenoit1895B = 9063,
		BritishFoot1865 = 9070,
		IndianFoot = 9080,
		IndianFoot1937 = 9081,
		IndianFoot1962 = 9082,
		IndianFoot1975 = 9083,
		IndianYard = 9084,
		IndianYard1937 = 9085,
		IndianYard1962 = 9086,
		IndianYard1975 = 9087,
		StatuteMile = 9093,
		GoldCoastFoot = 9094,
		BritishFoot1936 = 9095,
		Yard = 9096,
		Chain = 9097,
		Link = 9098,
		BritishYardSears1922Truncated = 9099,
		/// <summary>
		/// The truncated Sears units do not run on from 9099; the chain starts again at 9300.
		/// </summary>
		BritishFootSears1922Truncated = 9300,
		BritishChainSears1922Truncated = 9301,
		BritishLinkSears1922Truncated = 9302,
		/// <summary>
		/// Inch and Rod use values from 10000 up, outside the 9000 range of the other units.
		/// </summary>
		Inch = 10000,
		Rod = 10001
	}

	#endregion

	#region ILocalizer

	/// <summary>
	/// Defines a method that manages an annotated set of parameters that perform coordinate transformations.
	/// </summary>
	public interface ILocalizer : IDisposable
	{
        #region Events

        /// <summary>
        /// Occurs when the interpolator update is complete.
        /// </summary>
        event EventHandler<GridInterpolations.GridUpdateCompletedEventArgs<GeographicPoint>> GeographicGridUpdateCompleted;

        /// <summary>
        /// Occurs when the interpolator update is started.
        /// </summary>
        event EventHandler<GridInterpolations.GridUpdateStartedEventArgs> GeographicGridUpdateStarted;

        /// <summary>
        /// Occurs when a new interpolator is obtained.
        /// </summary>
        event EventHandler<GridInterpolations.InterpolatorUpdatedEventArgs<GeographicPoint>> GeographicInterpolatorUpdated;

        /// <summary>
        /// Occurs when the grid convergence value is changed.
        /// </summary>
        event EventHandler<GridConvergenceUpdatedEventArgs> GridConvergenceUpdated;

        /// <summary>
        /// Occurs when the interpolator update is complete.
        /// </summary>
        event EventHandler<GridInterpolations.GridUpdateCompletedEventArgs<TopocentricPoint>> TopocentricGridUpdateCompleted;

        /// <summary>
        /// Occurs when the interpolator update is started.
        /// </summary>
        event EventHandler<GridInterpolations.GridUpdateStartedEventArgs> TopocentricGridUpdateStarted;

        /// <summary>
        /// Occurs when a new interpolator is obtained.
        /// </summary>
        event EventHandler<GridInterpolations.InterpolatorUpdatedEventArgs<TopocentricPoint>> TopocentricInterpolatorUpdated;

        #endregion

		#region Interface Methods

		/// <summary>
		/// Transforms coordinates from source localization
		/// to target coordinate reference system.
		/// </summary>
        /// <param name="point">A geographical point in source localization.</param>
		/// <returns>A topocentric point in target coordinate reference system.</returns>
        TopocentricPoint ConvertForward(GeographicPoint point);

		/// <summary>
		/// Transforms coordinates from target coordinate reference
		/// to source localization.
		/// </summary>
        /// <param name="point">A topocentric point in target coordinate reference system.</param>
		/// <returns>A geographical point in source localization.</returns>
        GeographicPoint ConvertReverse(TopocentricPoint point);

        /// <summary>
        /// Gets the value of grid convergence in the specified point.
        /// </summary>
        /// <param name="point">The point on the Earth surface for which the value must be calculated.</param>
		/// <returns>The grid convergence value in radians.</returns>
        double GetGridConvergence(GeographicPoint point);

        /// <summary>
        /// Gets the value of grid convergence in the specified point.
        /// </summary>
        /// <param name="point">The point on the Earth surface for which the value must be calculated.</param>
		/// <returns>The grid convergence value in radians.</returns>
        double GetGridConvergence(TopocentricPoint point);

        /// <summary>
        /// Determines whether the current localization is reversible or not.
        /// </summary>
        /// <returns>true if the localization is reversible; false if it is not.</returns>
        bool GetIsReversible();

        /// <summary>
        /// Gets the source for a new localization.
        /// </summary>
        /// <returns>A new localization.</returns>
        ILocalizer Restore();

        /// <summary>
        /// Saves the localization to the file.
        /// </summary>
        /// <param name="fileName">The name of a file in which the localization must be saved.</param>
        void Save(string fileName);

		#endregion

		#region Interface Properties

        /// <summary>
        /// Gets the alpha-3 country code.
        /// </summary>
        string CountryCode { get; }

        /// <summary>
        /// Gets the collection of differential correction sources.
        /// </summary>
        DifferentialCorrectionSourceCollection DifferentialCorrectionSources { get; }

        /// <summary>
        /// Gets the localization dependencies.
        /// </summary>
        ICollection<LocalizationDependency> Dependencies { get; }

		/// <summary>
		/// Gets or sets a coordinate transformation that is applied to source <see cref="GeographicPoint"/>s.
		/// </summary>
		ICoordinateOperation<GeographicPoint, GeographicPoint> GeographicTransformation { get; set; }

        /// <summary>
        /// Gets or sets the value of the threshold that is used to determine whether
        /// the grid convergence value must be updated or not.
        /// </summary>
        double GridConvergenceUpdateThreshold { get; set; }

        /// <summary>
        /// Gets or sets the map projection implementation in use.
        /// </summary>
        IMapProjection MapProjection { get; set; }

        /// <summary>
        /// Gets or sets a name of the localization.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets Spatial Reference ID of the source for this localization.
        /// </summary>
        string SourceSpatialReferenceId { get; set; }

        /// <summary>
        /// Gets or sets the value of a spatial reference identifier of the localization.
        /// </summary>
        string SpatialReferenceId { get; set; }

		/// <summary>
		/// Gets or sets a topocentric system parameters that are used to perform a coordinate transformation.
		/// </summary>
		TopocentricSystemParameters TopocentricSystemParameters { get; set; }

		/// <summary>
		/// Gets or sets a coordinate transformation that is applied to <see cref="TopocentricPoint"/>s.
		/// </summary>
		ICoordinateOperation<TopocentricPoint, TopocentricPoint> TopocentricTransformation { get; set; }

		/// <summary>
		/// Gets or sets a constant point that is added to each topocentric point after a Map Projection's convert methods.
		/// </summary>
		TopocentricPoint PostConversionAdjustment { get; set; }

		#endregion
	}

	#endregion

	#region IPoint

	/// <summary>
	/// Defines a point.
	/// </summary>
	public interface IPoint : IFormattable
	{
		#region Interface Properties

		/// <summary>
		/// Gets the epoch value of a time reference for which 
		/// the coordinate transformation is designed.
		/// </summary>
		double Epoch { get; }

		#endregion
	}

	#endregion

	#region IRelocalizer
	/// <summary>
	/// Defines a method that links two localizations.
	/// </summary>
	public interface IRelocalizer : IDisposable
	{
		#region Events

		/// <summary>
		/// Occurs when the interpolator update is complete.
		/// </summary>
		event EventHandler<GridInterpolations.GridUpdateCompletedEventArgs<GeographicPoint>>
			GeographicGridUpdateCompleted;

		/// <summary>
		/// Occurs when the interpolator update is started.
		/// </summary>
		event EventHandler<GridInterpolations.GridUpdateStartedEventArgs>
			GeographicGridUpdateStarted;

		/// <summary>
		/// Occurs when a new interpolator is obtained.
		/// </summary>
		event EventHandler<GridInterpolations.InterpolatorUpdatedEventArgs<GeographicPoint>>
			GeographicInterpolatorUpdated;

		/// <summary>
		/// Occurs when the interpolator update is complete.
		/// </summary>
		event EventHandler<GridInterpolations.GridUpdateCompletedEventArgs<TopocentricPoint>>
			TopocentricGridUpdateCompleted;

		/// <summary>
		/// Occurs when the interpolator update is started.
		/// </summary>
		event EventHandler<GridInterpolations.GridUpdateStartedEventArgs>
			TopocentricGridUpdateStarted;

		/// <summary>
		/// Occurs when a new interpolator is obtained.
		/// </summary>
		event EventHandler<GridInterpolations.InterpolatorUpdatedEventArgs<TopocentricPoint>>
			TopocentricInterpolatorUpdated;

		#endregion

		#region Interface Properties

		/// <summary>
		/// Gets the localization dependencies.
		/// </summary>
		ICollection<LocalizationDependency> Dependencies { get; }

		/// <summary>
		/// Gets the source localization.
		/// </summary>
		ILocalizer SourceLocalization { get; }

		/// <summary>
		/// Gets the target localization.
		/// </summary>
		ILocalizer TargetLocalization { get; }

        /// <summary>
        /// Gets the restriction set for this relocalization.
        /// </summary>
        ICollection<RelocalizerRestriction> Restrictions { get; }

		#endregion

		#region Interface Methods

		/// <summary>
		/// Transforms coordinates from the source localization to the target localization.
		/// </summary>
		/// <param name="point">
		/// A topocentric point in the source localization (using the source localization <see cref="TopocentricSystemParameters"/>).
		/// </param>
		/// <returns>
		/// A topocentric point in the target localization (using the target localization <see cref="TopocentricSystemParameters"/>).
		/// </returns>
		TopocentricPoint ConvertForward(TopocentricPoint point);

		/// <summary>
		/// Transforms coordinates from the target localization to the source localization.
		/// </summary>
		/// <param name="point">
		/// A topocentric point in the target localization (using the target localization <see cref="TopocentricSystemParameters"/>).
		/// </param>
		/// <returns>
		/// A topocentric point in the source localization  (using the source localization <see cref="TopocentricSystemParameters"/>).
		/// </returns>
		TopocentricPoint ConvertReverse(TopocentricPoint point);
		#endregion
	}

	#endregion

	#region LocalizationDependencyIntegrity

    /// <summary>
    /// Defines the state of a localization dependency.
    /// </summary>
    public enum LocalizationDependencyIntegrity
    {
        /// <summary>
        /// Unknown state of the localization dependency.
        /// </summary>
        Unknown,

        /// <summary>
        /// Signed dependency has a non-valid signature.
        /// </summary>
        Failed,

        /// <summary>
        /// Signed dependency has a valid signature and has not been changed since the signature was created.
        /// </summary>
        Passed
    }

	#endregion

	#region LocalizationKind

	/// <summary>
	/// Defines the kind of a ZalriVia localization.
	/// </summary>
	public enum LocalizationKind
	{
		/// <summary>
		/// Localization for UTM.
		/// </summary>
		Utm,

		/// <summary>
		/// Presets localization.
		/// </summary>
		Presets,

		/// <summary>
		/// Custom localization.
		/// </summary>
		Custom
	}

    #endregion

    #region LicenseKnownFeature

	/// <summary>
	/// Defines a well-known feature.
	/// </summary>
	public enum LicenseFeature
	{
		/// <summary>
		/// None latent feature is defined.
		/// </summary>
		None,

		/// <summary>
		/// Coordinate Operations feature.
		/// </summary>
		CoordinateOperations
	}

	#endregion

	#region enum ParameterFormatPattern

    /// <summary>
    /// Defines coordinate operation parameter format pattern.
    /// </summary>
    public enum ParameterFormatPattern
    {
        /// <summary>
        /// Format string includes full names of the parameter properties.
        /// </summary>
        Name,

        /// <summary>
        /// Format string includes symbols of the parameter properties.
        /// </summary>
        Symbol,

        /// <summary>
        /// Format string includes full names and symbols of the parameter properties.
        /// </summary>
        NameAndSymbol
    }

	#endregion

	#region enum ParameterKind

	/// <summary>
	/// Defines parameter kinds.
	/// </summary>
	public enum ParameterKind
	{
		/// <summary>
		/// Undefined is 0, so an unset ParameterKind reads as Undefined.
		/// </summary>
		Undefined = 0,
		Angle = 1,
		Length = 2,
		ScaleFactor = 3,
		Coefficient = 4,
		AnglePerTime = 5,
		LengthPerTime = 6,
		ScaleFactorPerTime = 7,
		Time = 8,

		/// <summary>
		/// Corresponds to the CoordOps143 dataset (EPSG registry).
		/// </summary>
		Text = 9,

		/// <summary>
		/// Not defined in the CoordOps143 dataset (EPSG registry).
		/// </summary>
		Enumeration = 10,
		Informal = 11,
		Qualifier = 12
	}

	#endregion

	#region enum ReferenceEllipsoid

	/// <summary>
	/// Defines a reference ellipsoid.
	/// </summary>
	public enum ReferenceEllipsoid
	{
		/// <summary>
		/// Undefined ellipsoid.
		/// </summary>
		Unknown = 0,
		// ReSharper disable InconsistentNaming
		/// <summary>
		/// Airy 1830 reference ellipsoid.
		/// </summary>
		Airy1830 = 7001,

		/// <summary>
		/// Airy 1830 Modified reference ellipsoid.
		/// </summary>
		AiryModified1849 = 7002,

		/// <summary>
		/// Australian National Spheroid ellipsoid.
		/// </summary>
		AustralianNationalSpheroid = 7003,

		/// <summary>
		/// Average Terrestrial System 1977.
		/// </summary>
		AverageTerrestrialSystem1977 = 7041,

		/// <summary>
		/// Bessel 1841 reference ellipsoid.
		/// </summary>
		Bessel1841 = 7004,

		/// <summary>
		/// Bessel Modified 1818 reference ellipsoid.
		/// </summary>
		BesselModified1918 = 7005,

		/// <summary>
		/// Bessel Namibia Glm reference ellipsoid.
		/// </summary>
		BesselNamibiaGlm = 7046,

		/// <summary>
		/// Bessel Namibia reference ellipsoid.
		/// </summary>
		BesselNamibia = 7006,

		/// <summary>
		/// 2000.
		/// </summary>
		Cgcs2000 = 1024,

		/// <summary>
		/// Clarke 1858 reference ellipsoid.
		/// </summary>
		Clarke1858 = 7007,

		/// <summary>
		/// Clarke 1866 reference ellipsoid.
		/// </summary>
		Clarke1866 = 7008,

		/// <summary>
		/// Clarke 1866 Authalic Sphere reference ellipsoid.
		/// </summary>
		Clarke1866AuthalicSphere = 7052,

		/// <summary>
		/// Clarke 1866 Michigan reference ellipsoid.
		/// </summary>
		Clarke1866Michigan = 7009,

		/// <summary>
		/// Clarke 1880 reference ellipsoid.
		/// </summary>
		Clarke1880 = 7034,

		/// <summary>
		/// Clarke 1880 Arc reference ellipsoid.
		/// </summary>
		Clarke1880Arc = 7013,

		/// <summary>
		/// Clarke 1880 Benoit reference ellipsoid.
		/// </summary>
		Clarke1880Benoit = 7010,

		/// <summary>
		/// Clarke 1880 Ign reference ellipsoid.
		/// </summary>
		Clarke1880Ign = 7011,

		/// <summary>
		/// Clarke 1880 International Foot reference ellipsoid.
		/// </summary>
		Clarke1880InternationalFoot = 7055,

		/// <summary>
		/// Clarke 1880 Rgs reference ellipsoid.
		/// </summary>
		Clarke1880Rgs = 7012,

		/// <summary>
		/// Clarke 1880 Sga1922 reference ellipsoid.
		/// </summary>
		Clarke1880Sga1922 = 7014,

		/// <summary>
		/// Danish 1876 reference ellipsoid.
		/// </summary>
		Danish1876 = 7051,

		/// <summary>
		/// Everest 1830 Adjustment 1937 reference ellipsoid.
		/// </summary>
		Everest1830Adjustment1937 = 7015,

		/// <summary>
		/// Everest 1830 Definition 1962 reference ellipsoid.
		/// </summary>
		Everest1830Definition1962 = 7044,

		/// <summary>
		/// Everest 1830 Definition 1967 reference ellipsoid.
		/// </summary>
		Everest1830Definition1967 = 7016,

		/// <summary>
		/// Everest 1830 Definition 1975 reference ellipsoid.
		/// </summary>
		Everest1830Definition1975 = 7045,

		/// <summary>
		/// Everest 1830 Definition reference ellipsoid.
		/// </summary>
		Everest1830Definition = 7042,

		/// <summary>
		/// Everest 1830 Modified reference ellipsoid.
		/// </summary>
		Everest1830Modified = 7018,

		/// <summary>
		/// Everest 1830 Rso reference ellipsoid.
		/// </summary>
		Everest1830Rso1969 = 7056,

		/// <summary>
		/// Gem 10C reference ellipsoid.
		/// </summary>
		Gem10C = 7031,

		/// <summary>
		/// Grs 1967 reference ellipsoid.
		/// </summary>
		Grs1967 = 7036,

		/// <summary>
		/// Grs 1967 Modified reference ellipsoid.
		/// </summary>
		Grs1967Modified = 7050,

		/// <summary>
		/// Grs 1980 reference ellipsoid.
		/// </summary>
		Grs1980 = 7019,

		/// <summary>
		/// Grs 1980 Authalic Sphere reference ellipsoid.
		/// </summary>
		Grs1980AuthalicSphere = 7048,

		/// <summary>
		/// 2011.
		/// </summary>
		Gsk2011 = 1025,

		/// <summary>
		/// Helmert 1906 reference ellipsoid.
		/// </summary>
		Helmert1906 = 7020,

		/// <summary>
		/// Hough 1960 reference ellipsoid.
		/// </summary>
		Hough1960 = 7053,

		/// <summary>
		/// Hughes 1980 reference ellipsoid.
		/// </summary>
		Hughes1980 = 7058,

		/// <summary>
		/// Iag 1975 reference ellipsoid.
		/// </summary>
		Iag1975 = 7049,

		/// <summary>
		/// Indonesian National Spheroid reference ellipsoid.
		/// </summary>
		IndonesianNationalSpheroid = 7021,

		/// <summary>
		/// International 1924 reference ellipsoid.
		/// </summary>
		International1924 = 7022,

		/// <summary>
		/// International 1924 Authalic Sphere reference ellipsoid.
		/// </summary>
		International1924AuthalicSphere = 7057,

		/// <summary>
		/// Krassowsky 1940 reference ellipsoid.
		/// </summary>
		Krassowsky1940 = 7024,

		/// <summary>
		/// Nwl 9D reference ellipsoid.
		/// </summary>
		Nwl9D = 7025,

		/// <summary>
		/// Osu 86F reference ellipsoid.
		/// </summary>
		Osu86F = 7032,

		/// <summary>
		/// Osu 91A reference ellipsoid.
		/// </summary>
		Osu91A = 7033,

		/// <summary>
		/// Plessis 1817 reference ellipsoid.
		/// </summary>
		Plessis1817 = 7027,

		/// <summary>
		/// Popular Visualization Sphere reference ellipsoid.
		/// </summary>
		PopularVisualizationSphere = 7059,

		/// <summary>
		/// PZ-90.
		/// </summary>
		// ReSharper disable InconsistentNaming
		PZ90 = 7054,

		/// <summary>
		/// Sphere reference ellipsoid.
		/// </summary>
		Sphere = 7035,

		/// <summary>
		/// Struve 1860 reference ellipsoid.
		/// </summary>
		Struve1860 = 7028,

		/// <summary>
		/// War Office reference ellipsoid.
		/// </summary>
		WarOffice = 7029,

		/// <summary>
		/// Wgs 72 reference ellipsoid.
		/// </summary>
		Wgs72 = 7043,

		/// <summary>
		/// Wgs 84 reference ellipsoid.
		/// </summary>
		Wgs84 = 7030,

		/// <summary>
		/// 1812.
		/// </summary>
        // ReSharper disable StringLiteralTypo
        Zach1812 = 1026,
        // ReSharper restore StringLiteralTypo

		/// <summary>
		/// Specifies the measurement system that is used for all linear measurements such as axis,
		/// major, or minor, when it cannot be determined by the current <see cref="ReferenceEllipsoid"/>.
		/// </summary>
		Custom = -1
		// ReSharper restore InconsistentNaming
	}

	#endregion

	#region enum RelocalizerRestriction

    /// <summary>
    /// Defines the restrictions across the relocalization.
    /// </summary>
    public enum RelocalizerRestriction
    {
        /// <summary>
        /// None restriction is applied.
        /// </summary>
        None,

        /// <summary>
        /// The localization relationship is ambiguous.
        /// </summary>
        AmbiguousRelationship,

        /// <summary>
        /// The source localization should not execute any transformations.
        /// </summary>
        SourceTransformationMessages,

        /// <summary>
        /// The target localization should not execute any transformations.
        /// </summary>
        TargetTransformationMessages
    }

	#endregion

	#region enum ScaleFactorUnit

	/// <summary>
	/// Defines a scale factor unit.
	/// </summary>
	public enum ScaleFactorUnit
	{
		/// <summary>
		/// Unknown has the implicit value 0, so default(ScaleFactorUnit) is Unknown.
		/// </summary>
		Unknown,
		/// <summary>
		/// The values are not in order of size: PartsPerBillion at 1028 is numerically below Unity
		/// at 9201. Do not compare members with less than or greater than to rank scales.
		/// </summary>
		PartsPerBillion = 1028,
		Unity = 9201,
		PartsPerMillion = 9202,
	}

	#endregion

	#region enum TimeUnit

	/// <summary>
	/// Defines a time unit.
	/// </summary>
	public enum TimeUnit
	{
		/// <summary>
		/// Unknown has the implicit value 0, so default(TimeUnit) is Unknown.
		/// </summary>
		Unknown,
		/// <summary>
		/// Year at 1029 and Second at 1040 are codes, not ratios; they give no conversion between
		/// the two units.
		/// </summary>
		Year = 1029,
		Second = 1040
	}

	#endregion

	#region enum TopocentricAxis

	/// <summary>
	/// Represents an axis of a topocentric coordinate reference system.
	/// </summary>
	public enum TopocentricAxis
	{
		/// <summary>
		/// Unknown axis.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Easting starts a run: Northing is 9907, Westing 9908 and Southing 9909 by implicit
		/// increment. Inserting a member between them renumbers the ones after it.
		/// </summary>
		Easting = 9906,

		/// <summary>
		/// Value 9907, one above Easting.
		/// </summary>
		Northing,

		/// <summary>
		/// Value 9908.
		/// </summary>
		Westing,

		/// <summary>
		/// Value 9909.
		/// </summary>
		Southing,

		// ReSharper disable UnusedMember.Global
		Height = GeographicAxis.Altitude,

		/// <summary>
		/// Depth is 9905 and Height is GeographicAxis.Altitude, that is 9903 (Latitude 9901,
		/// Longitude 9902, Altitude 9903). Height therefore has the same number as the geographic
		/// altitude axis, so an int cast between the two enums maps Height to Altitude. 9904 has no
		/// member in either enum.
		/// </summary>
		Depth = 9905
		// ReSharper restore UnusedMember.Global
	}

	#endregion
}

// ReSharper disable CheckNamespace
namespace ZalriVia.Geodesy.DC
// ReSharper restore CheckNamespace
{
	#region enum AngleDirection

	/// <summary>
	/// Direction of the angle in the scope of the observation.
	/// </summary>
	public enum AngleDirection
	{
		/// <summary>
		/// Unknown is 2, not 0, so default(AngleDirection) and an unset field read as Clockwise,
		/// not Unknown.
		/// </summary>
		Clockwise = 0,
		Counterclockwise = 1,
		Unknown = 2
	}

	#endregion

	#region enum Classification

	/// <summary>
	/// Represents the classification of a point.
	/// </summary>
	public enum Classification
	{
		/// <summary>
		/// Represents a point that must be measured.
		/// </summary>
		// ReSharper disable once UnusedMember.Global
		Normal = 0,
		// ReSharper disable once UnusedMember.Global
		Control = 1,
		/// <summary>
		/// Each deleted member of a base classification has its own value. For Normal through
		/// BackSight (0 to 4) the deleted member is the base value plus 5.
		/// </summary>
		Stakeout = 2,
		// ReSharper disable once UnusedMember.Global
		Check = 3,
		// ReSharper disable once UnusedMember.Global
		BackSight = 4,
		// ReSharper disable once UnusedMember.Global
		DeletedNormal = 5,
		/// <summary>
		/// Value 6 is the deleted form of Control (1); the gap of 5 holds for the first five
		/// classifications.
		/// </summary>
		DeletedControl = 6,
		/// <summary>
		/// Value 7 is the deleted form of Stakeout (2).
		/// </summary>
		DeletedStakeout = 7,
		// ReSharper disable once UnusedMember.Global
		DeletedCheck = 8,
		/// <summary>
		/// Value 9 is the deleted form of BackSight (4).
		/// </summary>
		DeletedBackSight = 9,
		/// <summary>
		/// Construction, Adjusted and Averaged (10 to 12) do not follow the plus-5 rule. Their
		/// deleted forms are the base value plus 3 (13 to 15).
		/// </summary>
		Construction = 10,
		/// <summary>
		/// Its deleted form is DeletedAdjusted at 14.
		/// </summary>
		Adjusted = 11,
		/// <summary>
		/// Its deleted form is DeletedAveraged at 15.
		/// </summary>
		Averaged = 12,
		/// <summary>
		/// Value 13 is the deleted form of Construction (10).
		/// </summary>
		DeletedConstruction = 13,
		/// <summary>
		/// Value 14 is the deleted form of Adjusted (11).
		/// </summary>
		DeletedAdjusted = 14,
		/// <summary>
		/// Value 15 is the deleted form of Averaged (12). This is the highest value in the enum.
		/// </summary>
		DeletedAveraged = 15
	}

	#endregion

	#region enum CoordinateOrder

	/// <summary>
	/// A coordinate order.
	/// </summary>
	public enum CoordinateOrder
	{
		/// <summary>
		/// Unknown is 3, not 0, so default(CoordinateOrder) reads as NorthEastElevation.
		/// </summary>
		NorthEastElevation = 0,
		EastNorthElevation = 1,
		Xyz = 2,
		/// <summary>
		/// Unknown is the last value, so an unset field is never Unknown.
		/// </summary>
		Unknown = 3
	}

	#endregion

	#region enum CoordinateSystemOption

	/// <summary>
	/// Coordinate system option.
	/// </summary>
	public enum CoordinateSystemOption
	{
		/// <summary>
		/// Unknown is 0, so an unset CoordinateSystemOption reads as Unknown.
		/// </summary>
		Unknown = 0,
		ScaleOnly = 1,
		KeyedIn = 2,
		Library = 3
	}

	#endregion

	#region enum DatumKind

	/// <summary>
	/// Represents a datum kind.
	/// </summary>
	public enum DatumKind
	{
		/// <summary>
		/// None is 0, so default(DatumKind) means no datum parameters.
		/// </summary>
		None = 0,
		/// <summary>
		/// The numbers are not parameter counts: SevenParameter is 1 and ThreeParameter is 2.
		/// </summary>
		SevenParameter = 1,
		ThreeParameter = 2
	}

	#endregion

	#region enum Dimension

	/// <summary>
	/// Dimension values of a full circle line work.
	/// </summary>
	public enum Dimensions
	{
		// ReSharper disable UnusedMember.Global

		/// <summary>
		/// Zero-dimensional value.
		/// </summary>
		Zero = 0,

		/// <summary>
		/// One-dimensional value.
		/// </summary>
		One = 1,

		/// <summary>
		/// Two-dimensional value.
		/// </summary>
		Two = 2,

		/// <summary>
		/// Three-dimensional value.
		/// </summary>
		Three = 3,

		/// <summary>
		/// Any is 4, directly after Three, so a check such as value greater than 3 also matches
		/// Any.
		/// </summary>
		Any = 4
		// ReSharper restore UnusedMember.Global
	}

	#endregion

	#region enum GpsMethod

	/// <summary>
	/// The type of GPS solution computed or entered for this point.
	/// </summary>
// ReSharper disable once InconsistentNaming
	public enum GpsMethod
	{
		/// <summary>
		/// User input.
		/// </summary>
		// ReSharper disable once UnusedMember.Global
		UserInput = 0,

		/// <summary>
		/// Autonomous.
		/// </summary>
		// ReSharper disable once UnusedMember.Global
		Autonomous = 1,

		/// <summary>
		/// RTK (float).
		/// </summary>
		// ReSharper disable once UnusedMember.Global
		RtkFloat = 2,

		/// <summary>
		/// RTK (fixed).
		/// </summary>
		// ReSharper disable once UnusedMember.Global
		RtkFixed = 3,

		/// <summary>
		/// Copied point.
		/// </summary>
		CopiedPoint = 4,

		/// <summary>
		/// RTCM code.
		/// </summary>
// ReSharper disable once InconsistentNaming
		// ReSharper disable once UnusedMember.Global
		RtcmCode = 5,

		/// <summary>
		/// WAAS.
		/// </summary>
// ReSharper disable once InconsistentNaming
		// ReSharper disable once UnusedMember.Global
		Waas = 6,

		/// <summary>
		/// Inertial.
		/// </summary>
		Inertial = 7,
		/// <summary>
		/// WideAreaFloat and WideAreaFixed continue the explicit numbering at 8 and 9 after
		/// Inertial.
		/// </summary>
		WideAreaFloat = 8,
		WideAreaFixed = 9
	}

	#endregion

	#region enum GridOrientation

	/// <summary>
	/// A grid's topological orientation.
	/// </summary>
	public enum GridOrientation
	{
		// ReSharper disable UnusedMember.Global

		/// <summary>
		/// A north-east oriented grid.
		/// </summary>
		NorthEast = 0,

		/// <summary>
		/// A south-west oriented grid.
		/// </summary>
		SouthWest = 1,

		/// <summary>
		/// A north-west oriented grid.
		/// </summary>
		NorthWest = 2,

		/// <summary>
		/// A south-east oriented grid.
		/// </summary>
		SouthEast = 3

		// ReSharper restore UnusedMember.Global
	}

	#endregion

	#region IDCLine

	/// <summary>
	/// Represents a data collector line record.
	/// </summary>
	public interface IDCLine
	{
		#region Interface Properties

		/// <summary>
		/// If false, the record was in some way illegal and could not be parsed.
		/// </summary>
		bool Exists { get; }

		/// <summary>
		/// Returns the line source.
		/// </summary>
		string Derivation { get; }

		#endregion
	}

	#endregion

	#region enum PressureUnit

	/// <summary>
	/// Pressure unit options.
	/// </summary>
	public enum PressureUnit
	{
		/// <summary>
		/// Unknown is 3, not 0, so default(PressureUnit) reads as Millimeter.
		/// </summary>
		Millimeter = 0,
		Inch = 1,
		Millibar = 2,
		/// <summary>
		/// Unknown is the last value, so an unset field is never Unknown.
		/// </summary>
		Unknown = 3
	}

	#endregion

	#region enum Projection

	/// <summary>
	/// Available projection types.
	/// </summary>
	// ReSharper disable InconsistentNaming
	public enum Projection
	{
		/// <summary>
		/// The values are explicit and contiguous from 0 to 23. Each must keep its number, because
		/// the number is what a stored value holds.
		/// </summary>
		NoProjection = 0,
		Plane = 1,
		TransverseMercator = 2,
		Mercator = 3,
		LambertConformalConic1Parallel = 4,
		LambertConformalConic2Parallel = 5,
		NewZealandMapGrid = 6,
		RectifiedSkewOrthomorphic = 7,
		CassiniSoldner = 8,
		ObliqueStereographic = 9,
		/// <summary>
		/// This stereographic variant has its own value, separate from ObliqueStereographic at 9
		/// and StereographicDouble at 22.
		/// </summary>
		RDStereographic = 10,
		/// <summary>
		/// UpsNorth and UpsSouth are separate values, not one projection with a hemisphere flag.
		/// </summary>
		UpsNorth = 11,
		UpsSouth = 12,
		ScaleOnlyProjection = 13,
		ObliqueMercatorAngle = 14,
		ObliqueConformalCylindrical = 15,
		PolarStereographic = 16,
		AlbersEqualAreaConic = 17,
		Krovak = 18,
		UnitedKingdomNationalGrid = 19,
		Denmark = 20,
		HungarianEov = 21,
		StereographicDouble = 22,
		/// <summary>
		/// ProjectionGrid is the last value, 23. A new projection needs the next free number so
		/// that stored values keep their meaning.
		/// </summary>
		ProjectionGrid = 23
	}

	#endregion

	#region enum TemperatureUnit

	/// <summary>
	/// Temperature unit options.
	/// </summary>
	public enum TemperatureUnit
	{
		/// <summary>
		/// Unknown is 2, so default(TemperatureUnit) reads as Celsius.
		/// </summary>
		Celsius = 0,
		Fahrenheit = 1,
		// ReSharper disable once UnusedMember.Global
		Unknown = 2
	}

	#endregion

	#region enum VerticalAdjustment

	/// <summary>
	/// Vertical adjustment options.
	/// </summary>
	public enum VerticalAdjustment
	{
		// ReSharper disable UnusedMember.Global
		/// <summary>
		/// Inclined plane.
		/// </summary>
		InclinedPlane = 0,

		/// <summary>
		/// Geoid model.
		/// </summary>
		GeoidModel = 1,
		/// <summary>
		/// Inclined plane and geoid model.
		/// </summary>
		Both = 2
		// ReSharper restore UnusedMember.Global
	}

	#endregion
}

// ReSharper disable CheckNamespace
namespace ZalriVia.Geodesy.Download
// ReSharper restore CheckNamespace
{
	#region enum CorrectionUpdateInterval

	/// <summary>
	/// Defines an update interval of a differential correction stream.
	/// </summary>
	public enum UpdateInterval
	{
		/// <summary>
		/// Correction update interval with a value undefined.
		/// </summary>
		RealTime = 0,

		/// <summary>
		/// Correction update interval with a value of half of a second.
		/// </summary>
		HalfSecond = 1,

		/// <summary>
		/// Correction update interval with a value of one second.
		/// </summary>
		OneSecond = 2,
	}

	#endregion
}

// ReSharper disable CheckNamespace
namespace ZalriVia.Geodesy.GridInterpolations
// ReSharper restore CheckNamespace
{
	#region enum AxesOrientation

	/// <summary>
	/// Specifies topological orientations that are supported by the grid-based coordinate transformation system.
	/// </summary>
	public enum AxesOrientation
	{
		/// <summary>
		/// Easting is an increasing function of the x-axis,
		/// Northing is an increasing function of the y-axis.
		/// </summary>
		EastNorth = 0,

		/// <summary>
		/// Easting is an increasing function of the x-axis,
		/// Northing is a decreasing function of the y-axis.
		/// </summary>
		EastSouth = 1,

		/// <summary>
		/// Easting is a decreasing function of the x-axis,
		/// Northing is an increasing function of the y-axis.
		/// </summary>
		WestNorth = 2,

		/// <summary>
		/// Easting is a decreasing function of the x-axis,
		/// Northing is a decreasing function of the y-axis.
		/// </summary>
		WestSouth = 3,

		/// <summary>
		/// Easting is an increasing function of the y-axis,
		/// Northing is an increasing function of the x-axis (reverse axes order).
		/// </summary>
		NorthEast = 4
	}

	#endregion

	#region enum GridInitializationResult

	/// <summary>
	/// Represents the grid loading result.
	/// </summary>
	public enum GridInitializationResult
	{
		/// <summary>
		/// The loading result is unknown.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Grid initialization was successfull.
		/// </summary>
		Success = 1,

		/// <summary>
		/// Grid file was not found.
		/// </summary>
		FileNotFound = 2,

		/// <summary>
		/// The number of grid units is less than specified in the file.
		/// </summary>
		IncompleteFile = 3,

		/// <summary>
		/// Grid file is in an unrecognized format.
		/// </summary>
		UnknownFileFormat = 4,

		/// <summary>
		/// The grid file has different properties from preset.
		/// </summary>
		DifferentGridFileProperties = 5,

		/// <summary>
		/// This member is the only one here without a summary. It also has a trailing comma, which
		/// the language allows after the last member.
		/// </summary>
		BinaryDependencyError = 6,
	}

	#endregion

	#region interface IGridInterpolationParameters

	/// <summary>
	/// Specifies read-only parameters of the grid-based interpolation of a coordinate transformation.
	/// </summary>
	public interface IGridInterpolationParameters : ICoordinateOperationParameters, IFormattable
	{
		#region Interface Properties

		/// <summary>
		/// Gets the name of a file that holds grid units.
		/// </summary>
		string FileName { get; }

		/// <summary>
		/// Gets a grid interpolation method.
		/// </summary>
		GridInterpolationMethod InterpolationMethod { get; }

		/// <summary>
		/// Gets the direction of the transformation.
		/// </summary>
		CoordinateOperationDirection OperationDirection { get; }

		#endregion
	}

	#endregion

	#region interface IGridInterpolation<T>

	/// <summary>
	/// Specifies an annotated grid-based interpolation coordinate transformation to perform a
	/// coordinate transformation between a source <typeparamref name="T"/>-based coordinate reference system and a target
	/// <typeparamref name="T"/>-based coordinate reference system.
	/// </summary>
	public interface IGridInterpolation<T> : ICoordinateOperation<T, T>
		where T : IPoint, ICoordinatePair<double>, new()
	{
		#region Events

		/// <summary>
		/// Occurs when the interpolator data updating is started.
		/// </summary>
		event EventHandler<GridUpdateStartedEventArgs> GridUpdateStarted;

		/// <summary>
		/// Occurs when the interpolator data updating is complete.
		/// </summary>
		event EventHandler<GridUpdateCompletedEventArgs<T>> GridUpdateCompleted;

		/// <summary>
		/// Occurs when the interpolator was obtained and returned its initialization result.
		/// </summary>
		event EventHandler<InterpolatorUpdatedEventArgs<T>> InterpolatorUpdated;

		#endregion

		#region Interface Methods

		/// <summary>
		/// Initializes a new instance of the <see cref="GridInitializationResult"/>.
		/// </summary>
		/// <returns>Returns <see cref="GridInitializationResult"/> value.</returns>
		GridInitializationResult Initialize();

		#endregion

		#region Interface Properties

		/// <summary>
		/// Returns or sets the flag which allows or denies use of
		/// grid-based transformation if it has not been initialized.
		/// </summary>
		bool AllowInitializationError { get; set; }

		/// <summary>
		/// Gets or sets a value that determines whether to read data of grids and to construct interpolators
		/// asynchronously.
		/// </summary>
		bool AsynchronousGridUpdate { get; set; }

		/// <summary>
		/// Returns <see cref="GridFileProperties{T}"/> that stores properties
		/// of the points in a corresponding file.
		/// </summary>
		GridFileProperties<T> GridFileProperties { get; }

		/// <summary>
		/// Gets <see cref="GridInterpolationMethod"/> used in this interpolator.
		/// </summary>
		GridInterpolationMethod InterpolationMethod { get; }

		/// <summary>
		/// Gets a string value that specifies the name of the interpolation method.
		/// </summary>
		string InterpolationMethodName { get; }

		/// <summary>
		/// Gets the value that specifies whether a grid excerption is complete.
		/// </summary>
		bool IsGettingGridData { get; }

		/// <summary>
		/// Returns true if the grid file has been read.
		/// </summary>
		bool IsInitialized { get; }

		/// <summary>
		/// Gets the result of the grid file initialization.
		/// </summary>
		GridInitializationResult InitializationResult { get; }

		#endregion
	}

	#endregion
}

// ReSharper disable CheckNamespace
namespace ZalriVia.Geodesy.GridInterpolations.Interpolators
// ReSharper restore CheckNamespace
{
	#region IInterpolator

	/// <summary>
	/// Specifies an interpolator grid point values without an abscissa and ordinate.
	/// </summary>
	public interface IInterpolator
	{
		#region Interface Properties

		/// <summary>
		/// Gets the number of grid units in one interpolator cell.
		/// </summary>
		byte Size { get; }

		#endregion

		#region Interface Methods

		/// <summary>
		/// Gets the interpolated value.
		/// </summary>
		/// <param name="abscissa">The offset from local origin in the x-axis in cells.</param>
		/// <param name="ordinate">The offset from local origin in the y-axis in cells.</param>
		/// <returns>The interpolated value.</returns>
		double Interpolate(double abscissa, double ordinate);

		#endregion
	}

	#endregion
}

// ReSharper disable CheckNamespace
namespace ZalriVia.Geodesy.MapProjections
// ReSharper restore CheckNamespace
{
	#region public interface IMapProjection

	/// <summary>
	/// Performs coordinate transformations between the Earth's surface and topocentric surface using a map projection.
	/// </summary>
	/// <remarks>
	/// A map projection performs a mathematical transformation between
	/// <see cref="GeographicPoint"/>s and <see cref="TopocentricPoint"/>s.
	/// </remarks>
	public interface IMapProjection : ICoordinateOperation<GeographicPoint, TopocentricPoint>
	{
        #region Interface Methods

        /// <summary>
        /// Calculates the point scale factor for the specified geographical coordinates.
        /// </summary>
        /// <param name="point">Geodetic coordinates.</param>
        /// <returns>Point map scale factor.</returns>
        double GetScaleFactor(GeographicPoint point);

        /// <summary>
        /// Gets the value of grid convergence in the specified point.
        /// </summary>
        /// <param name="point">The point on the Earth surface for which the value must be calculated.</param>
        /// <returns>The grid convergence value in radians.</returns>
        double GetGridConvergence(GeographicPoint point);

		#endregion

		#region Interface Properties

		/// <summary>
		/// Gets or sets a topocentric system parameters that are used to perform a coordinate transformation.
		/// </summary>
		TopocentricSystemParameters SystemParameters { get; set; }

		#endregion
	}

	#endregion

	#region public interface IPolarAzimuthalMapProjection

	/// <summary>
	/// Performs coordinate transformations between the Earth's surface and topocentric surface using
	/// a polar-azimuthal map projection mathematical model.
	/// </summary>
	public interface IPolarAzimuthalMapProjection : IMapProjection
    {
        #region Interface Methods

        /// <summary>
        /// Gets a radius of a geographic latitude circle.
        /// </summary>
        /// <param name="geographicLatitude">Geographic latitude in radians.</param>
        /// <returns>Circle radius length.</returns>
        double GetRadiusOfLatitudeCircle(double geographicLatitude);

        #endregion
	}

	#endregion

	#region enum MapProjectionProperty

	/// <summary>
	/// Map projection properties.
	/// </summary>
	public enum MapProjectionProperty
	{
		/// <summary>
		/// Neither conformal, nor equal-area, nor equidistant.
		/// </summary>
		Other = 0,

		/// <summary>
		/// A mathematical mapping from the Earth's surface to a map that preserves angles.
		/// </summary>
		Conformal = 1,

		/// <summary>
		/// An equal-area chart is a type of map projection used by GIS cartographers
		/// to show the area of the spheroid accurately.
		/// It is a projection in which every point has a correct area for a finite region.
		/// </summary>
		EqualArea = 2,

		/// <summary>
		/// A projection of an ellipsoid in which every point has a correct distance
		/// for at least some limited purpose: either
		/// a) from one point (the center of the projection), or
		/// b) from every point to another point, or
		/// c) along some one-dimensional path.
		/// </summary>
		Equidistant = 3
	}

	#endregion

	#region enum MapProjectionSurface

	/// <summary>
	/// Describes the geometric shape of the developable surface used in map projection.
	/// </summary>
	public enum MapProjectionSurface
	{
		/// <summary>
		/// A conic model which developable surface is a cone,
		/// which may then be cut or rolled onto a plane.
		/// </summary>
		Conical = 0,

		/// <summary>
		/// A cylindrical model which developable surface is a cylinder,
		/// which may then be cut or rolled onto a plane.
		/// </summary>
		Cylindrical = 1,

		/// <summary>
		/// Type of an unknown surface.
		/// </summary>
		Other = 2,

		/// <summary>
		/// One of the actual surfaces used when a cone cannot be cut or rolled out into a plane.
		/// </summary>
		Pseudoconical = 3,

		/// <summary>
		/// A map projection where a point on the plane is obtained by first projecting
		/// the point on the sphere onto a tangential plane using a perspective projection
		/// and then placing the point on the final projection plane (See Perspective projection).
		/// </summary>
		Azimuthal = 4,

		/// <summary>
		/// A  map projection used for world maps, but where no single central meridian is regarded as true to scale.
		/// </summary>
		Pseudocylindrical = 5
	}

	#endregion

	#region enum TransverseMercatorProjectionAlgorithm

	/// <summary>
	/// Transverse Mercator algorithms.
	/// </summary>
	public enum TransverseMercatorProjectionAlgorithm
	{
		/// <summary>
		/// Unknown transverse Mercator algorithm.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// JHS algorithm.
		/// </summary>
		Jhs = 1,

		/// <summary>
		/// Snyder algorithm.
		/// </summary>
		Snyder = 2
	}

	#endregion
}

// ReSharper disable CheckNamespace
namespace ZalriVia.Geodesy.Wkt
// ReSharper restore CheckNamespace
{
	#region enum AxisDirection

	/// <summary>
	/// Specifies axis directions.
	/// </summary>
	public enum AxisDirection
	{
		/// <summary>
		/// Unspecified is 0, so default(AxisDirection) reads as Unspecified. The values from 1 to
		/// 38 are contiguous.
		/// </summary>
		Unspecified = 0,
		/// <summary>
		/// North through NorthNorthwest (1 to 15) are the compass directions, going clockwise from
		/// north in steps of one point.
		/// </summary>
		North = 1,
		NorthNortheast = 2,
		Northeast = 3,
		EastNortheast = 4,
		East = 5,
		EastSoutheast = 6,
		Southeast = 7,
		SouthSoutheast = 8,
		South = 9,
		Southwest = 10,
		WestSouthwest = 11,
		West = 12,
		WestNorthwest = 13,
		Northwest = 14,
		NorthNorthwest = 15,
		/// <summary>
		/// The geocentric axes take 16 to 18, directly after the compass directions.
		/// </summary>
		GeocentricX = 16,
		GeocentricY = 17,
		GeocentricZ = 18,
		Up = 19,
		Down = 20,
		Forward = 21,
		Aft = 22,
		Port = 23,
		Starboard = 24,
		Clockwise = 25,
		Counterclockwise = 26,
		ColumnPositive = 27,
		ColumnNegative = 28,
		RowPositive = 29,
		RowNegative = 30,
		DisplayRight = 31,
		DisplayLeft = 32,
		DisplayUp = 33,
		DisplayDown = 34,
		Future = 35,
		Past = 36,
		Towards = 37,
		/// <summary>
		/// AwayFrom at 38 was the highest value. Members added later take 39 and up so that
		/// existing numbers keep their meaning.
		/// </summary>
		AwayFrom = 38,
		SouthSouthwest = 39
	}

	#endregion

	#region interface ICrsToken

	/// <summary>
	/// Represents a coordinate reference system token.
	/// </summary>
	public interface ICrsToken : IToken
	{
        #region Interface Properties

        /// <summary>
        /// Gets the name of an annotated set of parameters that perform coordinate transformations.
        /// </summary>
        string Name { get; }

        #endregion
	}

    #endregion

    #region interface IToken

    /// <summary>
    /// Represents the token used in a well-known text (WKT) description of coordinate reference systems or coordinate
    /// operations for extracting coordinate reference system--related parameters.
    /// </summary>
    public interface IToken
	{
        #region Interface Properties

        /// <summary>
        /// Gets a collection of <see cref="IdentifierToken"/>s.
        /// </summary>
        ICollection<IdentifierToken> Identifiers { get; }

        #endregion
	}

	#endregion

    #region interface IUnitToken

    /// <summary>
    /// Represents a unit of measure token.
    /// </summary>
    public interface IUnitToken : IToken
	{
        #region Interface Properties

        /// <summary>
        /// Gets the value of a unit conversion factor for the current unit.
        /// </summary>
        /// <remarks>
        /// If it is length, angle, or time unit, then conversion factor is
        /// the number of the corresponding units contained in one base unit.
        /// If it is a scale factor unit, then conversion factor is the value of a scale factor.
        /// </remarks>
        double ConversionFactor { get; }

        #endregion
	}

	#endregion

	#region enum WktVersion

	/// <summary>
	/// Well-known text version.
	/// </summary>
	public enum WktVersion
	{
		/// <summary>
		/// Unrecognized well-known text description.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Well-known text description of OGC 01-009 version 1.0.0.
		/// </summary>
		Version1 = 1,

		/// <summary>
		/// Well-known text description of WKT v1.0.1 and ISO 191162 version >=0.6.0.
		/// </summary>
		Version2 = 2
	}

	#endregion
}
