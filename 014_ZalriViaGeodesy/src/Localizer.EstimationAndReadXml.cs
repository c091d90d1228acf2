namespace ZalriVia.Geodesy
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;
    using GeographicTransformations;
    using MapProjections;
    using TopocentricTransformations;

    /// <content>Estimates the parameters of the topocentric transformations from identical points, and
    /// reads a localization back from the XML that <see cref="IXmlSerializable.WriteXml(XmlWriter)"/> writes.</content>
    public sealed partial class Localizer : IDisposable, ILocalizer, IXmlSerializable
    {
        /// <summary>
        /// Least-squares fit of the similarity transformation that carries each source point onto the
        /// target point of the same index (easting' = tE + a·E + b·N, northing' = tN − b·E + a·N, with
        /// a = s·cos(rotation) and b = s·sin(rotation)). One pair gives a pure shift.
        /// </summary>
        /// <exception cref="ArgumentNullException">A collection is null.</exception>
        /// <exception cref="ArgumentException">The collections differ in size or are empty. -or- The estimated scale is invalid.</exception>
        internal static SimilarityGeometricTransformationParameters EstimateSimilarityGeometricTransformationParameters(
            ICollection<TopocentricPoint> sourcePoints, ICollection<TopocentricPoint> targetPoints)
        {
            var source = (sourcePoints ?? throw new ArgumentNullException(nameof(sourcePoints))).ToList();
            var target = (targetPoints ?? throw new ArgumentNullException(nameof(targetPoints))).ToList();
            if (source.Count != target.Count)
            {
                throw new ArgumentException(Resources.Instance.MessageCollectionsMustBeTheSameSize, nameof(targetPoints));
            }

            if (source.Count == 0)
            {
                throw new ArgumentException(Strings.ExceptionCollectionCannotBeEmpty, nameof(sourcePoints));
            }

            double sourceEasting = source.Average(p => p.Easting), sourceNorthing = source.Average(p => p.Northing);
            double targetEasting = target.Average(p => p.Easting), targetNorthing = target.Average(p => p.Northing);
            double a = 1d, b = 0d;
            if (source.Count > 1)
            {
                double sum = 0d, sumA = 0d, sumB = 0d;
                for (var i = 0; i < source.Count; i++)
                {
                    double dE = source[i].Easting - sourceEasting, dN = source[i].Northing - sourceNorthing;
                    double tE = target[i].Easting - targetEasting, tN = target[i].Northing - targetNorthing;
                    sum += (dE * dE) + (dN * dN);
                    sumA += (dE * tE) + (dN * tN);
                    sumB += (dN * tE) - (dE * tN);
                }

                a = sumA / sum;
                b = sumB / sum;
            }

            var scale = Math.Sqrt((a * a) + (b * b));
            if (double.IsNaN(scale) || double.IsInfinity(scale) || scale == 0d)
            {
                throw new ArgumentException(Resources.ArgumentUsesWrong, nameof(sourcePoints));
            }

            var offset = new TopocentricPoint(
                (Length)(targetEasting - (a * sourceEasting) - (b * sourceNorthing)),
                (Length)(targetNorthing + (b * sourceEasting) - (a * sourceNorthing)));
            return new SimilarityGeometricTransformationParameters(offset, scale, Math.Atan2(b, a));
        }

        /// <summary>
        /// Least-squares fit of the affine parametric transformation (easting' = A0 + A1·E + A2·N,
        /// northing' = B0 + B1·E + B2·N) that carries each source point onto the target point of the
        /// same index; three points not on a line give the exact solution.
        /// </summary>
        /// <exception cref="ArgumentNullException">A collection is null.</exception>
        /// <exception cref="ArgumentException">The collections differ in size, hold fewer than three points, or the points lie on a line.</exception>
        internal static AffineParametricTransformationParameters EstimateAffineParametricTransformationParameters(
            ICollection<TopocentricPoint> sourcePoints, ICollection<TopocentricPoint> targetPoints)
        {
            var source = (sourcePoints ?? throw new ArgumentNullException(nameof(sourcePoints))).ToList();
            var target = (targetPoints ?? throw new ArgumentNullException(nameof(targetPoints))).ToList();
            if (source.Count != target.Count)
            {
                throw new ArgumentException(Resources.Instance.MessageCollectionsMustBeTheSameSize, nameof(targetPoints));
            }

            if (source.Count < 3)
            {
                throw new ArgumentException(Resources.Instance.MessageInvalidNumberOfCoefficients, nameof(sourcePoints));
            }

            // Centred normal equations: the linear part from the deviations, the shifts from the centroids.
            double easting = source.Average(p => p.Easting), northing = source.Average(p => p.Northing);
            double targetEasting = target.Average(p => p.Easting), targetNorthing = target.Average(p => p.Northing);
            double see = 0d, snn = 0d, sen = 0d, seE = 0d, snE = 0d, seN = 0d, snN = 0d;
            for (var i = 0; i < source.Count; i++)
            {
                double dE = source[i].Easting - easting, dN = source[i].Northing - northing;
                double tE = target[i].Easting - targetEasting, tN = target[i].Northing - targetNorthing;
                see += dE * dE;
                snn += dN * dN;
                sen += dE * dN;
                seE += dE * tE;
                snE += dN * tE;
                seN += dE * tN;
                snN += dN * tN;
            }

            var determinant = (see * snn) - (sen * sen);
            if (Math.Abs(determinant) <= 1e-12 * Math.Max(1d, see * snn))
            {
                throw new ArgumentException(Resources.Instance.MessageInvalidNumberOfCoefficients, nameof(sourcePoints));
            }

            var a1 = ((seE * snn) - (snE * sen)) / determinant;
            var a2 = ((snE * see) - (seE * sen)) / determinant;
            var b1 = ((seN * snn) - (snN * sen)) / determinant;
            var b2 = ((snN * see) - (seN * sen)) / determinant;
            return new AffineParametricTransformationParameters(
                new[] { targetEasting - (a1 * easting) - (a2 * northing), a1, a2 },
                new[] { targetNorthing - (b1 * easting) - (b2 * northing), b1, b2 });
        }

        /// <summary>
        /// Least-squares fit of the inclined plane (vertical offset and the inclinations in easting and
        /// northing about the centroid of the points) that carries the height of each point onto its
        /// divergence with the opposite sign: offset + inclinations ≈ height − divergence. Fewer than
        /// three points, or points on a line, give a plane without inclination.
        /// </summary>
        /// <exception cref="ArgumentNullException">A collection is null.</exception>
        /// <exception cref="ArgumentException">The collections differ in size or are empty.</exception>
        internal static InclinedPlaneParameters EstimateInclinedPlaneParameters(
            ICollection<TopocentricPoint> points, ICollection<double> divergences)
        {
            var p = (points ?? throw new ArgumentNullException(nameof(points))).ToList();
            var d = (divergences ?? throw new ArgumentNullException(nameof(divergences))).ToList();
            if (p.Count != d.Count)
            {
                throw new ArgumentException(Resources.Instance.MessageCollectionsMustBeTheSameSize, nameof(divergences));
            }

            if (p.Count == 0)
            {
                throw new ArgumentException(Strings.ExceptionCollectionCannotBeEmpty, nameof(points));
            }

            double easting = p.Average(x => x.Easting), northing = p.Average(x => x.Northing);
            var residuals = p.Select((x, i) => x.Height - d[i]).ToList();
            var offset = residuals.Average();
            double see = 0d, snn = 0d, sen = 0d, ser = 0d, snr = 0d;
            for (var i = 0; i < p.Count; i++)
            {
                double dE = p[i].Easting - easting, dN = p[i].Northing - northing, dR = residuals[i] - offset;
                see += dE * dE;
                snn += dN * dN;
                sen += dE * dN;
                ser += dE * dR;
                snr += dN * dR;
            }

            var determinant = (see * snn) - (sen * sen);
            double slopeEasting = 0d, slopeNorthing = 0d;
            if (p.Count >= 3 && Math.Abs(determinant) > 1e-12 * Math.Max(1d, see * snn))
            {
                slopeEasting = ((ser * snn) - (snr * sen)) / determinant;
                slopeNorthing = ((snr * see) - (ser * sen)) / determinant;
            }

            return new InclinedPlaneParameters(
                new TopocentricPoint((Length)easting, (Length)northing),
                (Length)offset,
                new ScaleFactor(1d + slopeEasting, ScaleFactorUnit.Unity),
                new ScaleFactor(1d + slopeNorthing, ScaleFactorUnit.Unity));
        }

        /// <summary>
        /// Reads what <see cref="IXmlSerializable.WriteXml(XmlWriter)"/> writes: the name and
        /// identifiers, the differential correction sources, the three operations and the
        /// topocentric system parameters of the map projection.
        /// </summary>
        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            reader.MoveToContent();
            Name = reader.GetAttribute("Name") ?? string.Empty;
            SpatialReferenceId = reader.GetAttribute("SpatialReferenceID") ?? string.Empty;
            SourceSpatialReferenceId = reader.GetAttribute("SourceSpatialReferenceID");
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }

            var depth = reader.Depth;
            reader.Read();
            while (!reader.EOF && !(reader.NodeType == XmlNodeType.EndElement && reader.Depth == depth))
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    reader.Read();
                    continue;
                }

                switch (reader.Name)
                {
                    case "DifferentialCorrectionSources":
                        using (var sources = reader.ReadSubtree())
                        {
                            sources.Read();
                            sources.Read();
                            while (sources.MoveToContent() == XmlNodeType.Element)
                            {
                                DifferentialCorrectionSources.Add((DifferentialCorrectionSource)new XmlSerializer(typeof(DifferentialCorrectionSource)).Deserialize(sources));
                            }
                        }

                        break;
                    case "GeographicTransformation":
                        GeographicTransformation = reader.GetAttribute("Code") == null && reader.GetAttribute("Method") != null
                            ? ConcatenatedGeocentricTransformationCollection.ReadXml(reader)
                            : CoordinateOperationBase.ReadXml<ICoordinateOperation<GeographicPoint, GeographicPoint>>(reader);
                        break;
                    case "MapProjection":
                        MapProjection = CoordinateOperationBase.ReadXml<IMapProjection>(reader);
                        break;
                    case "TopocentricTransformation":
                        TopocentricTransformation = CoordinateOperationBase.ReadXml<ICoordinateOperation<TopocentricPoint, TopocentricPoint>>(reader);
                        break;
                    case "TopocentricSystemParameters":
                        TopocentricSystemParameters = (TopocentricSystemParameters)new XmlSerializer(typeof(TopocentricSystemParameters)).Deserialize(reader);
                        continue;
                    default:
                        reader.Skip();
                        continue;
                }

                reader.Read();
            }

            reader.Read();
        }
    }
}
