/*
 * Builds a Localizer from the text of a DC file, which is parsed once into a DCFile whose header
 * supplies the distance unit, angle unit and grid coordinate order used by every later step. Three
 * optional parts are then assembled in a fixed order: a chain of geographic transformations (a
 * datum shift, then a vertical offset), a map projection carrying its axis order, and a
 * site-calibration chain on the map plane. A part whose records are absent or whose values are NaN
 * is left out rather than rejected. The exceptions are a null reader, a missing header, and an
 * unsupported projection kind or coordinate order, which all throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ZalriVia.Geodesy
{
	using GeocentricTransformationParameters = GeographicTransformations.GeocentricTransformationParameters;
	using GeocentricTransformation = GeographicTransformations.GeocentricTransformation;
	using VerticalOffsetParameters = GeographicTransformations.VerticalOffsetParameters;
	using VerticalOffset = GeographicTransformations.VerticalOffset;
	using SiteCalibrationHorizontalAdjustmentParameters = TopocentricTransformations.SiteCalibrationHorizontalAdjustmentParameters;
	using SiteCalibrationHorizontalAdjustment = TopocentricTransformations.SiteCalibrationHorizontalAdjustment;
	using SiteCalibrationVerticalAdjustmentParameters = TopocentricTransformations.SiteCalibrationVerticalAdjustmentParameters;
	using SiteCalibrationVerticalAdjustment = TopocentricTransformations.SiteCalibrationVerticalAdjustment;
	using AlbersEqualAreaProjectionParameters = MapProjections.AlbersEqualAreaProjectionParameters;
	using AlbersEqualAreaProjection = MapProjections.AlbersEqualAreaProjection;
	using CassiniSoldnerProjectionParameters = MapProjections.CassiniSoldnerProjectionParameters;
	using CassiniSoldnerProjection = MapProjections.CassiniSoldnerProjection;
	using SwissObliqueCylindricalProjectionParameters = MapProjections.SwissObliqueCylindricalProjectionParameters;
	using SwissObliqueCylindricalProjection = MapProjections.SwissObliqueCylindricalProjection;
	using KrovakProjectionParameters = MapProjections.KrovakProjectionParameters;
	using KrovakProjection = MapProjections.KrovakProjection;
	using LambertConicConformal1SPProjectionParameters = MapProjections.LambertConicConformal1SPProjectionParameters;
	using LambertConicConformal1SPProjection = MapProjections.LambertConicConformal1SPProjection;
	using LambertConicConformal2SPProjectionParameters = MapProjections.LambertConicConformal2SPProjectionParameters;
	using LambertConicConformal2SPProjection = MapProjections.LambertConicConformal2SPProjection;
	using MercatorAProjectionParameters = MapProjections.MercatorAProjectionParameters;
	using MercatorAProjection = MapProjections.MercatorAProjection;
	using NewZealandMapGridProjectionParameters = MapProjections.NewZealandMapGridProjectionParameters;
	using NewZealandMapGridProjection = MapProjections.NewZealandMapGridProjection;
	using HotineObliqueMercatorAProjectionParameters = MapProjections.HotineObliqueMercatorAProjectionParameters;
	using HotineObliqueMercatorAProjection = MapProjections.HotineObliqueMercatorAProjection;
	using ObliqueStereographicProjectionParameters = MapProjections.ObliqueStereographicProjectionParameters;
	using ObliqueStereographicProjection = MapProjections.ObliqueStereographicProjection;
	using PolarStereographicAProjectionParameters = MapProjections.PolarStereographicAProjectionParameters;
	using PolarStereographicAProjection = MapProjections.PolarStereographicAProjection;
	using HotineObliqueMercatorBProjectionParameters = MapProjections.HotineObliqueMercatorBProjectionParameters;
	using HotineObliqueMercatorBProjection = MapProjections.HotineObliqueMercatorBProjection;
	using TransverseMercatorProjectionParameters = MapProjections.TransverseMercatorProjectionParameters;
	using TransverseMercatorProjection = MapProjections.TransverseMercatorProjection;


	/// <summary>
	/// Represents a reversable, high-accuracy and XML serializable transformation between a local topocentric
	/// and a global geodetic coordinate system.
	///
	/// Localizers hold the following three coordinate operation:
	/// 1 - chained ∈	GeographicToGeographic	: Used to transform ellipsoidal heights induced by map projections from
	///                  					      one ellipsoid shape and size (with its accompanying geographic
	/// 						                  coordinate system) to another.
	/// 2 - invertible	GeographicToTopocentric	: The map projection itself.
	/// 3 - chained ∈	TopocentricToTopocentric: Used for site calibration purposes on the map plane.
	/// </summary>
	public sealed partial class Localizer : IDisposable, ILocalizer, IXmlSerializable
	{
		#region IXmlSerializable Members
		/// <summary>
		/// Creates a new Localizer instance based on a DC (data convert) file
		/// </summary>
		/// <param name="reader">The reader to fetch the DC file data from</param>
		/// <returns>a new Localizer instance</returns>
		/// <remarks>
		/// From May 2018 newer ZalriVia.Geodesy versions allow also the import of a DC
		/// file based geodetic transformation. Keep in mind that a DC file follows a more
		/// natural (almost conversational) order of parameters, not a XML like hierarchical
		/// order. Geodetic parameters are mainly derived from historic manual computations
		/// using prehistoric logarithm tables. Due to this fact it not easy to support DC format
		/// at this level of granularity. Instead, you may operate on DCFile class to obtain
		/// complete access to all available parameters.
		/// </remarks>
		public static Localizer CreateFromDC(System.IO.TextReader reader)
		{
			// A null reader fails at once, before any parsing is attempted.
			if (reader == null) { throw new ArgumentNullException(nameof(reader)); }

			// Parsing happens here, in a single pass. Every later step reads only from the loaded
			// dc object and never goes back to the reader.
			DC.DCFile dc = DC.DCFile.Load(reader);
			DC.DCHeader header = dc.Header;
			// The header is the only record that must be present. Its distance unit, angle unit
			// and coordinate order are read by nearly every branch below, so a file without one is
			// rejected as invalid.
			if (!header.Exists)
            { throw new ArgumentException(Resources.E_InvalidDataCollectorFile, nameof(reader)); }

			// Starts from a default Localizer. Each part below overwrites one property only when
			// its data is complete, so missing parts keep their default values.
			var result = new Localizer();

			if (dc.CoordinateSystem.Exists)
			{
				// The display name joins the system, zone and datum names in that order. It is set
				// only when the coordinate-system record exists.
				result.Name = $"{dc.CoordinateSystem.SystemName} {""} {dc.CoordinateSystem.ZoneName} {""} {dc.CoordinateSystem.DatumName}";
			}

			// Holds the datum shift and the vertical offset, in the order they are added. The
			// collection is either attached to the result or disposed after the projection block.
			var transformations = new ConcatenatedTransformationCollection<GeographicPoint>();

			{ // geographic transformations
				// A datum shift needs both the datum record and the local ellipsoid, because it
				// maps between the datum's ellipsoid and the local one. If either record is
				// missing, no shift is added.
				if (dc.LocalEllipsoid.Exists && dc.Datum.Exists)
				{
					switch (dc.Datum.TypeOfDatum)
					{
						case DC.DatumKind.ThreeParameter:
							// A three-parameter shift with all translations zero between equal
							// ellipsoids is an identity, so it is skipped like one with missing
							// (NaN) values. The seven-parameter branch has no such zero test.
							if (double.IsNaN(dc.Datum.TranslationX) || double.IsNaN(dc.Datum.TranslationY)
								|| double.IsNaN(dc.Datum.TranslationZ)
								|| (dc.Datum.TranslationX == 0 && dc.Datum.TranslationY == 0 && dc.Datum.TranslationZ == 0
									&& dc.Datum.EllipsoidRadius == dc.LocalEllipsoid.EarthRadius
									&& dc.Datum.InverseFlattening == dc.LocalEllipsoid.InverseFlattening))
							{// not enough information
								// Leaving the switch here adds nothing to the chain, so a later
								// vertical offset may become its only member.
								break;
							}
							// The translations are read in the header's distance unit. The
							// ellipsoids are passed as datum ellipsoid first, then local
							// ellipsoid, and each is built from a radius in the same unit plus an
							// inverse flattening.
							transformations.Add(new GeocentricTransformation(
								new GeocentricTransformationParameters(
									new GeocentricPoint(dc.Datum.TranslationX, dc.Datum.TranslationY, dc.Datum.TranslationZ, header.UnitOfDistance)),
								new EllipsoidParameters(
									new Length(dc.Datum.EllipsoidRadius, header.UnitOfDistance),
									dc.Datum.InverseFlattening),
								new EllipsoidParameters(
									new Length(dc.LocalEllipsoid.EarthRadius, header.UnitOfDistance),
									dc.LocalEllipsoid.InverseFlattening),
								CoordinateOperationMethod.GeocentricTranslationsGeographic3D));
							break;

						// All seven values must be present. If any translation, rotation or the
						// scale is NaN, the whole shift is skipped rather than filled with
						// defaults. The ellipsoid values are not checked here.
						case DC.DatumKind.SevenParameter:
							if (double.IsNaN(dc.Datum.TranslationX) || double.IsNaN(dc.Datum.TranslationY)
								|| double.IsNaN(dc.Datum.TranslationZ) || double.IsNaN(dc.Datum.RotationX)
								|| double.IsNaN(dc.Datum.RotationY) || double.IsNaN(dc.Datum.RotationZ)
								|| double.IsNaN(dc.Datum.ScaleFactor))
							{// not enough information
								break;
							}

							// Rotations use the header's angle unit, while the scale is taken in
							// parts per million. For example, a file value of 2.5 means 2.5 ppm,
							// not a factor of 2.5.
							transformations.Add(new GeocentricTransformation(
								new GeocentricTransformationParameters(
									new GeocentricPoint(dc.Datum.TranslationX, dc.Datum.TranslationY, dc.Datum.TranslationZ, header.UnitOfDistance),
									new GeocentricRotation(dc.Datum.RotationX, dc.Datum.RotationY, dc.Datum.RotationZ, header.UnitOfAngle),
									new ScaleFactor(dc.Datum.ScaleFactor, ScaleFactorUnit.PartsPerMillion)),
								new EllipsoidParameters(
									new Length(dc.Datum.EllipsoidRadius, header.UnitOfDistance),
									dc.Datum.InverseFlattening),
								new EllipsoidParameters(
									new Length(dc.LocalEllipsoid.EarthRadius, header.UnitOfDistance),
									dc.LocalEllipsoid.InverseFlattening),
								CoordinateOperationMethod.CoordinateFrameRotationGeographic3D));
							break;
					}
				}
			}

			{ // map projection
				// A projection is built only when the projection, local ellipsoid and
				// coordinate-system records all exist. The vertical offset and axis order below
				// sit inside this block, so they are skipped too when any of the three is missing.
				if (dc.Projection.Exists && dc.LocalEllipsoid.Exists && dc.CoordinateSystem.Exists)
				{
					switch (dc.Projection.TypeOfProjection)
					{
						// In every case the origin latitude and longitude are read as degrees and
						// the false origin as east/north in the header's distance unit. The cases
						// differ only in which extra angles or scale factor they pass.
						case DC.Projection.AlbersEqualAreaConic:
							result.MapProjection = new AlbersEqualAreaProjection(
								new AlbersEqualAreaProjectionParameters(
									new GeographicPoint(dc.Projection.Latitude, dc.Projection.Longitude, AngleUnit.Degree),
									new Angle(dc.Projection.Orientation1, AngleUnit.Degree),
									new Angle(dc.Projection.Orientation2, AngleUnit.Degree),
									new TopocentricPoint(dc.Projection.OriginEast, dc.Projection.OriginNorth, header.UnitOfDistance)),
								new EllipsoidParameters(
									(Length)dc.LocalEllipsoid.EarthRadius,
									dc.LocalEllipsoid.InverseFlattening));
							break;

						case DC.Projection.CassiniSoldner:
							result.MapProjection = new CassiniSoldnerProjection(
								new CassiniSoldnerProjectionParameters(
									new GeographicPoint(dc.Projection.Latitude, dc.Projection.Longitude, AngleUnit.Degree),
									new TopocentricPoint(dc.Projection.OriginEast, dc.Projection.OriginNorth, header.UnitOfDistance)),
								new EllipsoidParameters(
									(Length)dc.LocalEllipsoid.EarthRadius,
									dc.LocalEllipsoid.InverseFlattening));
							break;

						// The DC Hungarian EOV kind is served by the Swiss oblique cylindrical
						// projection, using a unity scale factor.
						case DC.Projection.HungarianEov:
							result.MapProjection = new SwissObliqueCylindricalProjection(
								new SwissObliqueCylindricalProjectionParameters(
									new GeographicPoint(dc.Projection.Latitude, dc.Projection.Longitude, AngleUnit.Degree),
									new ScaleFactor(dc.Projection.ScaleFactor, ScaleFactorUnit.Unity),
									new TopocentricPoint(dc.Projection.OriginEast, dc.Projection.OriginNorth, header.UnitOfDistance)),
								new EllipsoidParameters(
									(Length)dc.LocalEllipsoid.EarthRadius,
									dc.LocalEllipsoid.InverseFlattening));
							break;

						// Both orientation angles and the scale factor feed the Krovak projection,
						// and it is created with the north-orientated method.
						case DC.Projection.Krovak:
							result.MapProjection = new KrovakProjection(
								new KrovakProjectionParameters(
									new GeographicPoint(dc.Projection.Latitude, dc.Projection.Longitude, AngleUnit.Degree),
									new Angle(dc.Projection.Orientation1, AngleUnit.Degree),
									new Angle(dc.Projection.Orientation2, AngleUnit.Degree),
									new ScaleFactor(dc.Projection.ScaleFactor, ScaleFactorUnit.Unity),
									new TopocentricPoint(dc.Projection.OriginEast, dc.Projection.OriginNorth, header.UnitOfDistance)),
								new EllipsoidParameters(
									(Length)dc.LocalEllipsoid.EarthRadius,
									dc.LocalEllipsoid.InverseFlattening),
								CoordinateOperationMethod.KrovakNorthOrientated);
							break;

						case DC.Projection.LambertConformalConic1Parallel:
							result.MapProjection = new LambertConicConformal1SPProjection(
								new LambertConicConformal1SPProjectionParameters(
									new GeographicPoint(dc.Projection.Latitude, dc.Projection.Longitude, AngleUnit.Degree),
									new ScaleFactor(dc.Projection.ScaleFactor, ScaleFactorUnit.Unity),
									new TopocentricPoint(dc.Projection.OriginEast, dc.Projection.OriginNorth, header.UnitOfDistance)),
								new EllipsoidParameters(
									(Length)dc.LocalEllipsoid.EarthRadius,
									dc.LocalEllipsoid.InverseFlattening));
							break;

						case DC.Projection.LambertConformalConic2Parallel:
							result.MapProjection = new LambertConicConformal2SPProjection(
								new LambertConicConformal2SPProjectionParameters(
									new GeographicPoint(dc.Projection.Latitude, dc.Projection.Longitude, AngleUnit.Degree),
									new Angle(dc.Projection.Orientation1, AngleUnit.Degree),
									new Angle(dc.Projection.Orientation2, AngleUnit.Degree),
									new TopocentricPoint(dc.Projection.OriginEast, dc.Projection.OriginNorth, header.UnitOfDistance)),
								new EllipsoidParameters(
									(Length)dc.LocalEllipsoid.EarthRadius,
									dc.LocalEllipsoid.InverseFlattening));
							break;

						case DC.Projection.Mercator:
							result.MapProjection = new MercatorAProjection(
								new MercatorAProjectionParameters(
									new GeographicPoint(dc.Projection.Latitude, dc.Projection.Longitude, AngleUnit.Degree),
									new ScaleFactor(dc.Projection.ScaleFactor, ScaleFactorUnit.Unity),
									new TopocentricPoint(dc.Projection.OriginEast, dc.Projection.OriginNorth, header.UnitOfDistance)),
								new EllipsoidParameters(
									(Length)dc.LocalEllipsoid.EarthRadius,
									dc.LocalEllipsoid.InverseFlattening));
							break;

						// This projection takes no ellipsoid parameters, so the local-ellipsoid
						// record only acts as a gate for it.
						case DC.Projection.NewZealandMapGrid:
							result.MapProjection = new NewZealandMapGridProjection(
								new NewZealandMapGridProjectionParameters(
									new GeographicPoint(dc.Projection.Latitude, dc.Projection.Longitude, AngleUnit.Degree),
									new TopocentricPoint(dc.Projection.OriginEast, dc.Projection.OriginNorth, header.UnitOfDistance)));
							break;

						// The oblique conformal cylindrical kind maps to Hotine variant A, and
						// rectified skew orthomorphic maps to variant B further down. Each uses
						// only the first orientation angle.
						case DC.Projection.ObliqueConformalCylindrical:
							result.MapProjection = new HotineObliqueMercatorAProjection(
								new HotineObliqueMercatorAProjectionParameters(
									new GeographicPoint(dc.Projection.Latitude, dc.Projection.Longitude, AngleUnit.Degree),
									new Angle(dc.Projection.Orientation1, AngleUnit.Degree),
									new ScaleFactor(dc.Projection.ScaleFactor, ScaleFactorUnit.Unity),
									new TopocentricPoint(dc.Projection.OriginEast, dc.Projection.OriginNorth, header.UnitOfDistance)),
								new EllipsoidParameters(
									(Length)dc.LocalEllipsoid.EarthRadius,
									dc.LocalEllipsoid.InverseFlattening));
							break;

						// Three DC kinds share one oblique stereographic projection with identical
						// parameters.
						case DC.Projection.ObliqueStereographic:
						case DC.Projection.RDStereographic:
						case DC.Projection.StereographicDouble:
							result.MapProjection = new ObliqueStereographicProjection(
								new ObliqueStereographicProjectionParameters(
									new GeographicPoint(dc.Projection.Latitude, dc.Projection.Longitude, AngleUnit.Degree),
									new ScaleFactor(dc.Projection.ScaleFactor, ScaleFactorUnit.Unity),
									new TopocentricPoint(dc.Projection.OriginEast, dc.Projection.OriginNorth, header.UnitOfDistance)),
								new EllipsoidParameters(
									(Length)dc.LocalEllipsoid.EarthRadius,
									dc.LocalEllipsoid.InverseFlattening));
							break;

						case DC.Projection.PolarStereographic:
							result.MapProjection = new PolarStereographicAProjection(
								new PolarStereographicAProjectionParameters(
									new GeographicPoint(dc.Projection.Latitude, dc.Projection.Longitude, AngleUnit.Degree),
									new ScaleFactor(dc.Projection.ScaleFactor, ScaleFactorUnit.Unity),
									new TopocentricPoint(dc.Projection.OriginEast, dc.Projection.OriginNorth, header.UnitOfDistance)),
								new EllipsoidParameters(
									(Length)dc.LocalEllipsoid.EarthRadius,
									dc.LocalEllipsoid.InverseFlattening));
							break;

						case DC.Projection.RectifiedSkewOrthomorphic:
							result.MapProjection = new HotineObliqueMercatorBProjection(
								new HotineObliqueMercatorBProjectionParameters(
									new GeographicPoint(dc.Projection.Latitude, dc.Projection.Longitude, AngleUnit.Degree),
									new Angle(dc.Projection.Orientation1, AngleUnit.Degree),
									new ScaleFactor(dc.Projection.ScaleFactor, ScaleFactorUnit.Unity),
									new TopocentricPoint(dc.Projection.OriginEast, dc.Projection.OriginNorth, header.UnitOfDistance)),
								new EllipsoidParameters(
									(Length)dc.LocalEllipsoid.EarthRadius,
									dc.LocalEllipsoid.InverseFlattening));
							break;

						case DC.Projection.TransverseMercator:
							result.MapProjection = new TransverseMercatorProjection(
								new TransverseMercatorProjectionParameters(
									new GeographicPoint(dc.Projection.Latitude, dc.Projection.Longitude, AngleUnit.Degree),
									new ScaleFactor(dc.Projection.ScaleFactor, ScaleFactorUnit.Unity),
									new TopocentricPoint(dc.Projection.OriginEast, dc.Projection.OriginNorth, header.UnitOfDistance)),
								new EllipsoidParameters(
									(Length)dc.LocalEllipsoid.EarthRadius,
									dc.LocalEllipsoid.InverseFlattening));
							break;

						// Any other projection kind aborts the whole import, so no partially built
						// Localizer is returned.
						default:
							throw new NotSupportedException();
					}
					// The offset is the origin height minus the origin elevation, and it is added
					// only if both values are present and differ by more than 0.000001 units. For
					// example, a height of 52.30 and an elevation of 50.00 give an offset of 2.30
					// in the header's distance unit. Because it is added after the datum shift, it
					// follows that shift in the chain.
					if (!double.IsNaN(dc.Projection.OriginHeight)
						&& !double.IsNaN(dc.Projection.OriginElevation)
						&& Math.Abs(dc.Projection.OriginHeight - dc.Projection.OriginElevation) > 0.000001)
					{ // add vertical offset correction
						transformations.Add(new VerticalOffset(
							new VerticalOffsetParameters(
								new Length(
									dc.Projection.OriginHeight - dc.Projection.OriginElevation,
									header.UnitOfDistance))));
					}

					// add topocentric (local) axis parameters of the map projection
					{
						// Axis order and unit are set on the projection just assigned above. That
						// assignment is reached only through a non-throwing case, so the
						// projection exists here.
						var tsa = result.MapProjection;
						// Height is always the third axis; only the order of easting and northing
						// changes. Any other grid order throws, discarding everything built so
						// far.
						switch (header.OrderOfMapGridCoordinates)
						{
							case DC.CoordinateOrder.EastNorthElevation:
								tsa.SystemParameters = new TopocentricSystemParameters(
									header.UnitOfDistance,
									new List<TopocentricAxis> { TopocentricAxis.Easting, TopocentricAxis.Northing, TopocentricAxis.Height });
								break;

							case DC.CoordinateOrder.NorthEastElevation:
								tsa.SystemParameters = new TopocentricSystemParameters(
									header.UnitOfDistance,
									new List<TopocentricAxis> { TopocentricAxis.Northing, TopocentricAxis.Easting, TopocentricAxis.Height });
								break;

							default:
								throw new NotSupportedException();
						}
					}
				}
			}

			// add geographic transformations to localizer
			// or discard them because of no data
			if (transformations.Count > 0)
			{
				// The chain is attached only when it holds at least one operation, whether a datum
				// shift, a vertical offset or both.
				result.GeographicTransformation = transformations;
			}
			else
			{
				// An empty chain is disposed rather than attached, so the Localizer keeps its
				// default geographic transformation.
				transformations.Dispose();
			}

			{ // horizontal and vertical adjustement
				// Site calibration is all or nothing. Both the horizontal and vertical records
				// must exist, and all eleven values (six horizontal, five vertical) must be
				// non-NaN. A complete horizontal record alone still produces no calibration.
				if (dc.HorizontalAdjust.Exists && dc.VerticalAdjust.Exists
					&& !double.IsNaN(dc.HorizontalAdjust.OriginEast)
					&& !double.IsNaN(dc.HorizontalAdjust.OriginNorth)
					&& !double.IsNaN(dc.HorizontalAdjust.TranslationEast)
					&& !double.IsNaN(dc.HorizontalAdjust.TranslationNorth)
					&& !double.IsNaN(dc.HorizontalAdjust.Rotation)
					&& !double.IsNaN(dc.HorizontalAdjust.ScaleFactor)
					&& !double.IsNaN(dc.VerticalAdjust.OriginEast)
					&& !double.IsNaN(dc.VerticalAdjust.OriginNorth)
					&& !double.IsNaN(dc.VerticalAdjust.ConstantAdjustment)
					&& !double.IsNaN(dc.VerticalAdjust.SlopeEast)
					&& !double.IsNaN(dc.VerticalAdjust.SlopeNorth))
				{
					// The horizontal adjustment comes first in the chain, then the vertical one.
					// The origin and translation points carry NaN heights because only plan
					// coordinates apply. Rotation is read in degrees and the scale as a plain
					// factor. Each slope becomes a scale factor by adding one, so a slope of
					// 0.0002 becomes 1.0002.
					result.TopocentricTransformation = new ConcatenatedTransformationCollection<TopocentricPoint>
					{
						new SiteCalibrationHorizontalAdjustment(
							new SiteCalibrationHorizontalAdjustmentParameters(
								new TopocentricPoint(
									dc.HorizontalAdjust.OriginEast,
									dc.HorizontalAdjust.OriginNorth,
									double.NaN,
									header.UnitOfDistance),
								new TopocentricPoint(
									dc.HorizontalAdjust.TranslationEast,
									dc.HorizontalAdjust.TranslationNorth,
									double.NaN,
									header.UnitOfDistance),
								new Angle(
									dc.HorizontalAdjust.Rotation,
									AngleUnit.Degree),
								new ScaleFactor(
									dc.HorizontalAdjust.ScaleFactor,
									ScaleFactorUnit.Unity))),
						new SiteCalibrationVerticalAdjustment(
							new SiteCalibrationVerticalAdjustmentParameters(
								new TopocentricPoint(
									dc.VerticalAdjust.OriginEast,
									dc.VerticalAdjust.OriginNorth,
									double.NaN,
									header.UnitOfDistance),
								new Length(
									dc.VerticalAdjust.ConstantAdjustment,
									header.UnitOfDistance),
								new ScaleFactor(
									1.0 + dc.VerticalAdjust.SlopeEast,
									ScaleFactorUnit.Unity),
								new ScaleFactor(
									1.0 + dc.VerticalAdjust.SlopeNorth,
									ScaleFactorUnit.Unity)))
					};
				}
			}

			// Any of the three parts may be absent in the returned Localizer. Only the name-free,
			// header-valid case is guaranteed, so callers should not assume a projection or
			// calibration was loaded.
			return result;
		}
		#endregion
	}
}
