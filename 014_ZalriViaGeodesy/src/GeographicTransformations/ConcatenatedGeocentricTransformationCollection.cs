/*
 * Transforms geographic points from one ellipsoid to another in three stages: convert to
 * geocentric coordinates on the source ellipsoid, pass them through an ordered chain of
 * geocentric-to-geocentric operations held by the base collection, then convert back to geographic
 * on the target ellipsoid. Forward runs the chain first to last, and reverse runs it last to first
 * with each step reversed. Both directions, ToString and WriteXml hold the base ConversionLock
 * while they walk the operation list. ReadXml and WriteXml round-trip the chain as indexed
 * CoordinateOperation elements plus SourceEllipsoid and TargetEllipsoid elements. A chain whose
 * indices are not exactly 0..n-1 is read back with no operations.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Xml;
using JetBrains.Annotations;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using ZalriVia.Geodesy.Conversions;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    [PublicAPI]
    [CoordinateOperationEllipsoid(CoordinateOperationEllipsoid.Source)]
    [CoordinateOperationEllipsoid(CoordinateOperationEllipsoid.Target)]
    public sealed partial class ConcatenatedGeocentricTransformationCollection : ConcatenatedTransformationBaseCollection<GeographicPoint, GeocentricPoint>
    {
        /// <summary>
        /// Converts between geographic and geocentric coordinates on the source ellipsoid; it is
        /// the first step of ConvertForward and the last step of ConvertReverse.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicGeocentricConversions _sourceConversions;
        /// <summary>
        /// The same conversions on the target ellipsoid, used in the opposite roles.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicGeocentricConversions _targetConversions;

        /// <summary>
        /// Builds an empty chain with default operation parameters; operations are appended
        /// afterwards through the base collection's Add, as ReadXml does.
        /// </summary>
        public ConcatenatedGeocentricTransformationCollection([NotNull] EllipsoidParameters sourceEllipsoid, [NotNull] EllipsoidParameters targetEllipsoid)
            : base(default, CoordinateOperationMethod.ConcatenatedGeocentricTransformation)
        {
            _sourceConversions = new GeographicGeocentricConversions(sourceEllipsoid);
            _targetConversions = new GeographicGeocentricConversions(targetEllipsoid);
        }

        /// <summary>
        /// Same as the other constructor, but passes the caller's parameters to the base instead of
        /// default.
        /// </summary>
        public ConcatenatedGeocentricTransformationCollection([NotNull] NoCoordinateOperationParameters parameters, [NotNull] EllipsoidParameters sourceEllipsoid, [NotNull] EllipsoidParameters targetEllipsoid)
            : base(parameters, CoordinateOperationMethod.ConcatenatedGeocentricTransformation)
        {
            _sourceConversions = new GeographicGeocentricConversions(sourceEllipsoid);
            _targetConversions = new GeographicGeocentricConversions(targetEllipsoid);
        }

        [NotNull]
        public override CoordinateOperationEllipsoidCollection Ellipsoids
        {
            get
            {
                // Built fresh on every get, with one Source and one Target entry taken from the
                // first ellipsoid each conversion holds; WriteXml writes its ellipsoid elements
                // from exactly these two roles.
                var ellipsoids = new CoordinateOperationEllipsoidCollection { new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Source, _sourceConversions.Ellipsoids[0].Parameters), new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Target, _targetConversions.Ellipsoids[0].Parameters) };
                return ellipsoids;
            }
        }

        [NotNull]
        public override GeographicPoint ConvertForward([NotNull] GeographicPoint point)
        {
            // Only the chain walk runs inside the lock; the two ellipsoid conversions run outside
            // it. With an empty chain the result is just a change of ellipsoid at the same
            // geocentric position.
            var geocentric = _sourceConversions.ConvertForward(point);
            lock (ConversionLock)
                for (var i = 0; i < Operations.Count; i++)
                    geocentric = Operations[i].ConvertForward(geocentric);
            var result = _targetConversions.ConvertReverse(geocentric);
            return result;
        }

        [NotNull]
        public override GeographicPoint ConvertReverse([NotNull] GeographicPoint point)
        {
            // Reverse starts on the target ellipsoid and walks the operations from last to first,
            // each one reversed, before landing on the source ellipsoid.
            var geocentric = _targetConversions.ConvertForward(point);
            lock (ConversionLock)
                for (var i = Operations.Count - 1; i >= 0; i--)
                    geocentric = Operations[i].ConvertReverse(geocentric);
            var result = _sourceConversions.ConvertReverse(geocentric);
            return result;
        }

        [NotNull]
        public override string ToString()
        {
            lock (ConversionLock)
            {
                var result = base.ToString();
                // The source line is skipped when the source entry equals default, and the target
                // line is skipped when it equals the source entry, so a shared ellipsoid is
                // printed once.
                if (_sourceConversions.Ellipsoids[0] != default)
                    result += Environment.NewLine + @"Source Ellipsoid: " + _sourceConversions.Ellipsoids[0].Parameters + @".";
                if (_targetConversions.Ellipsoids[0] != _sourceConversions.Ellipsoids[0])
                    result += Environment.NewLine + @"Target Ellipsoid: " + _targetConversions.Ellipsoids[0].Parameters + @".";
                return result;
            }
        }

        [Pure, NotNull]
        internal static ConcatenatedGeocentricTransformationCollection ReadXml([NotNull] XmlReader reader)
        {
            var sourceEllipsoid = default(EllipsoidParameters);
            var targetEllipsoid = default(EllipsoidParameters);
            var operations = new List<(int index, ICoordinateOperation<GeocentricPoint, GeocentricPoint> operation)>();

            reader.MoveToContent();
            // Loops until Read returns false, picking up the three known element names and
            // ignoring any others; a missing SourceEllipsoid or TargetEllipsoid leaves that
            // ellipsoid as default.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case @"CoordinateOperation":
                                operations.Add(ReadCoordinateOperation(reader));
                                break;
                            case @"SourceEllipsoid":
                                sourceEllipsoid = ReadEllipsoid(reader);
                                break;
                            case @"TargetEllipsoid":
                                targetEllipsoid = ReadEllipsoid(reader);
                                break;
                        }

                        break;
                }
            }

            // After sorting, the indices must be exactly 0..n-1. For example 2,0,1 sorts to 0,1,2
            // and passes, while 0,2 or a duplicate pair 0,0 fails, as does any operation whose
            // Index was unreadable and became -1.
            var isSequential = operations.OrderBy(t => t.index).Select(t => t.index).SequenceEqual(Enumerable.Range(0, operations.Count));
            // On failure the ellipsoids are kept but every operation that was read is discarded,
            // giving an empty chain.
            if (!isSequential)
            {
                var result = new ConcatenatedGeocentricTransformationCollection(sourceEllipsoid, targetEllipsoid);
                return result;
            }

            {
                var result = new ConcatenatedGeocentricTransformationCollection(sourceEllipsoid, targetEllipsoid);
                // Operations are appended in index order, not document order, so elements indexed
                // 2,0,1 in the file still run as 0,1,2.
                operations.OrderBy(t => t.index).Select(t => t.operation).ToList().ForEach(result.Add);
                return result;
            }
        }

        internal override void WriteXml(XmlWriter writer)
        {
            // Indices start at 0 and follow list order, which is the form ReadXml accepts.
            var index = 0;
            lock (ConversionLock)
            {
                writer.WriteAttributeString(@"Name", Name);
                // Method is written as its numeric ushort value with no decimals, using the
                // invariant culture.
                writer.WriteAttributeString(@"Method", ((ushort)Method).ToString(@"F0", CultureInfo.InvariantCulture));
                foreach (var operation in Operations)
                {
                    // Each operation must derive from CoordinateOperationBase, because its own
                    // WriteXml fills the element after the Index attribute.
                    writer.WriteStartElement(@"CoordinateOperation");
                    writer.WriteAttributeString(@"Index", index++.ToString(CultureInfo.InvariantCulture));
                    ((CoordinateOperationBase)operation).WriteXml(writer);
                    writer.WriteEndElement();
                }

                // Only Source and Target entries produce elements. Any other role hits continue in
                // the default case, which moves to the next entry before any start element is
                // written.
                foreach (var ellipsoid in Ellipsoids)
                {
                    switch (ellipsoid.Ellipsoid)
                    {
                        case CoordinateOperationEllipsoid.Source:
                            writer.WriteStartElement(@"SourceEllipsoid");
                            break;
                        case CoordinateOperationEllipsoid.Target:
                            writer.WriteStartElement(@"TargetEllipsoid");
                            break;
                        default:
                            continue;
                    }

                    writer.WriteAttributeString(@"Name", ellipsoid.Parameters.Name);
                    // An SRID carrying the EPSG ellipsoid URN prefix is cut down to the text after
                    // the prefix (…epsg:1234 becomes Id 1234), which ReadEllipsoid looks up as a
                    // reference ellipsoid. Any other ellipsoid is written as an explicit axis and
                    // inverse flattening.
                    if (ellipsoid.Parameters.SpatialReferenceId.StartsWith(@"urn:ogc:def:ellipsoid:epsg:", StringComparison.Ordinal))
                        writer.WriteAttributeString(@"Id", ellipsoid.Parameters.SpatialReferenceId.Substring(@"urn:ogc:def:ellipsoid:epsg:".Length));
                    else
                    {
                        // No Axis child with Units is written, so ReadEllipsoid falls back to
                        // meters for this value.
                        writer.WriteAttributeString(@"Axis", ellipsoid.Parameters.SemiMajorAxis.ToString(CultureInfo.InvariantCulture));
                        writer.WriteAttributeString(@"Flattening", ellipsoid.Parameters.InverseFlattening.ToString(CultureInfo.InvariantCulture));
                    }

                    writer.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Reads one CoordinateOperation element of the chain: its Index and the operation it holds.
        /// </summary>
        private static (int index, ICoordinateOperation<GeocentricPoint, GeocentricPoint> operation) ReadCoordinateOperation(XmlReader reader)
        {
            // A missing or non-integer Index becomes -1, which can never satisfy the 0..n-1 check
            // in ReadXml and so empties the whole chain.
            var index = int.TryParse(reader.GetAttribute(@"Index"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : -1;
            var operation = CoordinateOperationBase.ReadXml<ICoordinateOperation<GeocentricPoint, GeocentricPoint>>(reader);
            return (index, operation);
        }

        [Pure, NotNull]
        private static EllipsoidParameters ReadEllipsoid([NotNull] XmlReader reader)
        {
            // An Id takes precedence over explicit values: it is parsed as a ushort and cast to
            // ReferenceEllipsoid for the lookup, and an Id that is not a ushort gives default.
            var ellipsoidId = reader.GetAttribute(@"Id");
            if (!string.IsNullOrWhiteSpace(ellipsoidId))
            {
                var parameters = ushort.TryParse(ellipsoidId, NumberStyles.Integer, CultureInfo.InvariantCulture, out var epsgId) ? EllipsoidParameters.ReferenceEllipsoids[(ReferenceEllipsoid)epsgId] : default;
                return parameters;
            }

            var name = reader.GetAttribute(@"Name");
            var axis = reader.GetAttribute(@"Axis");
            var flattening = reader.GetAttribute(@"Flattening");
            // Name may be empty but not absent; a blank Axis or Flattening also yields default.
            if (name == null || string.IsNullOrWhiteSpace(axis) || string.IsNullOrWhiteSpace(flattening))
                return default;

            var units = LengthUnit.Meter;
            // Children are read until the first end element. Only an Axis child is used: its Units
            // attribute holds a numeric LengthUnit value, and unparsable Units make the whole
            // ellipsoid default.
            if (!reader.IsEmptyElement)
                do
                {
                    reader.Read();
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (reader.Name)
                            {
                                case @"Axis":
                                    // ellipsoidId is reused here to hold the Units text.
                                    ellipsoidId = reader.GetAttribute(@"Units");
                                    if (!ushort.TryParse(ellipsoidId, NumberStyles.Integer, CultureInfo.InvariantCulture, out var flags))
                                        return default;

                                    units = (LengthUnit)flags;
                                    break;
                            }

                            break;
                    }
                } while (reader.NodeType != XmlNodeType.EndElement);

            // The Flattening attribute holds the inverse flattening, matching what WriteXml writes
            // under that name.
            if (!double.TryParse(axis, NumberStyles.Float, CultureInfo.InvariantCulture, out var semiMajorAxis) || !double.TryParse(flattening, NumberStyles.Float, CultureInfo.InvariantCulture, out var inverseFlattening))
                return default;

            // The axis is converted from the parsed units to meters; with no Axis child the units
            // stay Meter, so an Axis of 1000 stays 1000.
            var result = new EllipsoidParameters(Length.ToMeter(semiMajorAxis, units), inverseFlattening, name);
            return result;
        }
    }
}
