using ZalriVia.Geodesy.MapProjections;
using ZalriVia.Geodesy.TopocentricTransformations;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;

namespace ZalriVia.Geodesy
{
	/// <summary>
	/// Represents a geodetic-geographic coordinate operation acting within a <see cref="IMapProjection"/>s.
	/// </summary>
	[GeographicTransformations.GeographicTransformation(Forward = true, Reverse = true)]
	[TopocentricTransformation(Forward = true, Reverse = true)]
	public sealed class MapProjectionTransformation : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, ICoordinateOperation<TopocentricPoint, TopocentricPoint>
	{
		/// <summary>
		/// Backing field for <see cref="SourceMapProjection"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly IMapProjection sourceProjection = new PseudoPlateCarreeProjection();

		/// <summary>
		/// Backing field for <see cref="TargetMapProjection"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly IMapProjection targetProjection = new PseudoPlateCarreeProjection();

		/// <summary>
		/// Initializes a new instance of the <see cref="MapProjectionTransformation"/> class. The current instance will represent an unnamed transformation, using the default cartesian planar coordinate system.
		/// </summary>
		public MapProjectionTransformation() : base(default(NoCoordinateOperationParameters), CoordinateOperationMethod.MapProjectionTransformation)
		{
			// Done.
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MapProjectionTransformation"/> class. The current instance will represent an unnamed transformation with the
		/// specified <see cref="IMapProjection"/>s.
		/// </summary>
		/// <param name="sourceMapProjection">The source cartesian planar coordinate system.</param>
		/// <param name="targetMapProjection">The target cartesian planar coordinate system.</param>
		/// <exception cref="ArgumentNullException"><paramref name="sourceMapProjection"/> or <paramref name="targetMapProjection"/> is <see langword="null"/>.</exception>
		public MapProjectionTransformation(IMapProjection sourceMapProjection, IMapProjection targetMapProjection) : base(default(NoCoordinateOperationParameters), CoordinateOperationMethod.MapProjectionTransformation)
		{
			// Both projections are required; the parameterless constructor is the only way to get
			// the PseudoPlateCarreeProjection defaults.
			this.sourceProjection = sourceMapProjection ?? throw new ArgumentNullException(nameof(sourceMapProjection));
			this.targetProjection = targetMapProjection ?? throw new ArgumentNullException(nameof(targetMapProjection));
		}

		/// <summary>
		/// Gets source cartesian planar coordinate system.
		/// </summary>
		/// <returns>The source cartesian planar coordinate system.</returns>
		public IMapProjection SourceMapProjection
		{
			get
			{
				return this.sourceProjection;
			}
		}

		/// <summary>
		/// Gets target cartesian planar coordinate system.
		/// </summary>
		/// <returns>The target cartesian planar coordinate system.</returns>
		public IMapProjection TargetMapProjection
		{
			get
			{
				return this.targetProjection;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the coordinate operation can be reversed.
		/// </summary>
		/// <returns>A value indicating whether the coordinate operation can be reversed.</returns>
		public override bool GetIsReversible()
		{
			// Non-short-circuit & still calls both GetIsReversible methods; the pair is reversible
			// only if both projections are.
			return this.SourceMapProjection.GetIsReversible() & this.TargetMapProjection.GetIsReversible();
		}

		/// <summary>
		/// Converts a horizontal geographic (geodetic) coordinate to a map projection (i.e. planar coordinate system).
		/// </summary>
		/// <param name="point">The point to convert.</param>
		/// <returns>The result of the conversion.</returns>
		public GeographicPoint ConvertForward(GeographicPoint point)
		{
			// The geographic path runs the source projection forward and then the target
			// projection in reverse, the opposite order to the topocentric overload.
			return this.TargetMapProjection.ConvertReverse(this.SourceMapProjection.ConvertForward(point));
		}

		/// <summary>
		/// Converts a planar coordinate of the source map projection to a planar coordinate of the target map projection.
		/// </summary>
		/// <param name="point">The point to convert.</param>
		/// <returns>The result of the conversion.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="point"/> is <see langword="null"/>.</exception>
		public TopocentricPoint ConvertForward(TopocentricPoint point)
		{
			if (point == null)
			{
				throw new ArgumentNullException(nameof(point));
			}

			// A planar point is first brought back to geographic coordinates with the source
			// projection, then projected into the target projection.
			GeographicPoint geographic = this.SourceMapProjection.ConvertReverse(point);
			TopocentricPoint projected = this.TargetMapProjection.ConvertForward(geographic);
			projected.Deconstruct(out double easting, out double northing, out double height, out double epoch);
			// The result keeps the target projection's unit, axes and abbreviations; the axes list is
			// copied so the two points do not share it.
			return new TopocentricPoint(easting, northing, height, epoch, new TopocentricSystemParameters(projected.Unit, new List<TopocentricAxis>(projected.Axes), projected.Abbreviations));
		}

		/// <summary>
		/// Converts a cartesion (i.e. planar) coordinate to a geodetic geographic coordinate.
		/// </summary>
		/// <param name="point">The point to convert.</param>
		/// <returns>The result of the conversion.</returns>
		public GeographicPoint ConvertReverse(GeographicPoint point)
		{
			// Reversal applies the steps of the geographic ConvertForward in the opposite order
			// and direction.
			return this.SourceMapProjection.ConvertReverse(this.TargetMapProjection.ConvertForward(point));
		}

		/// <summary>
		/// Converts a geodetic geographic coordinate to a cartesion (i.e. planar) coordinate.
		/// </summary>
		/// <param name="point">The point to convert.</param>
		/// <returns>The result of the conversion.</returns>
		public TopocentricPoint ConvertReverse(TopocentricPoint point)
		{
			// Unlike the forward overload, this one has no null check on point.
			return this.SourceMapProjection.ConvertForward(this.TargetMapProjection.ConvertReverse(point));
		}

		/// <summary>
		/// Returns the text representations of the source and target map projections of this instance.
		/// </summary>
		/// <returns>A <see cref="T:System.String"/> describing the source and target map projections of this instance.</returns>
		public override string ToString()
		{
			return this.SourceMapProjection?.ToString() + Environment.NewLine + this.TargetMapProjection?.ToString();
		}

		/// <summary>
		/// Writes the operation description in GML format to the output stream.
		/// </summary>
		/// <param name="writer">The output stream.</param>
		internal override void WriteXml(XmlWriter writer)
		{
			writer.WriteAttributeString(XmlElements.Name, this.Name);
			writer.WriteAttributeString(Gml32.Method, ((ushort)this.Method).ToString("X4", System.Globalization.CultureInfo.InvariantCulture));
			// The source and target projections are written as nested GML elements, so each cast
			// requires the projection to derive from CoordinateOperationBase.
			writer.WriteStartElement(Gml32.SourceCrs);
			((CoordinateOperationBase)this.SourceMapProjection).WriteXml(writer);
			writer.WriteEndElement();
			writer.WriteStartElement(Gml32.TargetCrs);
			((CoordinateOperationBase)this.TargetMapProjection).WriteXml(writer);
			writer.WriteEndElement();
		}
	}
}
