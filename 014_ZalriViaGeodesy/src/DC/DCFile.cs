/*
 * Reads a fixed-column text file whose records are lines tagged by a two-character identifier, and
 * exposes them as typed record wrappers. Load normalizes line endings and hands the lines to the
 * private constructor, which sorts each line by its identifier. Single records are kept as raw
 * text, and position and calibration records become structs in lists. The record properties parse
 * that raw text only when they are read. Verify then joins calibration points to GPS and grid
 * positions by name and reports, per point, how far the localized GPS coordinates land from the
 * surveyed grid coordinates.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace ZalriVia.Geodesy.DC
{
    public sealed class DCFile
    {
        /// <summary>
        /// Each single-record string field holds the raw text of the last line with its identifier.
        /// It stays string.Empty when the file has no such line, so the matching wrapper then
        /// reports Exists as false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string cogoSettings = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string coordinateSystem = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string datum = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string gpsAntennaHeight = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string header = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string horizontalAdjust = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string job = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string localEllipsoid = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string localSiteSettings = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly List<string> notes = new List<string>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string projection = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string projectionShiftGridFile = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string verticalAdjust = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly IList<DCGpsCalibrationPoint> gpsCalibrationPoints = new List<DCGpsCalibrationPoint>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly IList<DCGpsPosition> gpsPositions = new List<DCGpsPosition>();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly IList<DCGridPosition> gridPositions = new List<DCGridPosition>();

        DCFile()
        {
        }

        /// <summary>
        /// Walks the lines once in file order. Repeated single records overwrite each other, so the
        /// last one wins. Repeated positions and calibration points are appended, and identifiers
        /// not listed below are ignored.
        /// </summary>
        DCFile(IEnumerable<string> lines)
        {
            foreach (var line in lines)
            {
                // Skipping lines shorter than four characters drops the empty element left by a
                // trailing newline. It also ensures that the identifier at characters 0-1 and the
                // derivation code at characters 2-3 always exist for the wrappers.
                if (line.Length < 4)
                {
                    continue;
                }

                var lineIdentifier = line.Substring(0, 2);

                switch (lineIdentifier)
                {
                    case "CE":
                        cogoSettings = line;
                        break;
                    case "CO":
                        coordinateSystem = line;
                        break;
                    case "CS":
                        datum = line;
                        break;
                    case "E!":
                        gpsAntennaHeight = line;
                        break;
                    case "EH":
                        header = line;
                        break;
                    case "EP":
                        horizontalAdjust = line;
                        break;
                    case "EX":
                        job = line;
                        break;
                    case "LE":
                        localEllipsoid = line;
                        break;
                    case "LS":
                        localSiteSettings = line;
                        break;
                    case "NT":
                        notes.Add(line);
                        break;
                    case "PA":
                        projection = line;
                        break;
                    case "PF":
                        projectionShiftGridFile = line;
                        break;
                    case "PO":
                        {
                            var position = new DCGpsPosition(line);
                            // Only records whose wrapper reports Exists are stored.
                            if (position.Exists)
                            {
                                GpsPositions.Add(position);
                            }
                        }
                        break;
                    case "RZ":
                        {
                            var position = new DCGridPosition(line);
                            if (position.Exists)
                            {
                                GridPositions.Add(position);
                            }
                        }
                        break;
                    case "SS":
                        verticalAdjust = line;
                        break;
                    case "WE":
                        {
                            var point = new DCGpsCalibrationPoint(line);
                            if (point.Exists)
                            {
                                GpsCalibrationPoints.Add(point);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Each read builds a fresh wrapper over the stored text, and nothing is cached. Parsing
        /// errors therefore appear when a field of the wrapper is read, not during Load.
        /// </summary>
        public DCCogoSettings CogoSettings => new DCCogoSettings(cogoSettings);

        public DCCoordinateSystem CoordinateSystem => new DCCoordinateSystem(coordinateSystem);

        public DCDatum Datum => new DCDatum(datum);

        public DCGpsAntennaHeight GpsAntennaHeight => new DCGpsAntennaHeight(gpsAntennaHeight);

        /// <summary>
        /// Returns the list instance itself, so changes made by a caller are seen by later calls to
        /// Verify.
        /// </summary>
        public IList<DCGpsCalibrationPoint> GpsCalibrationPoints => gpsCalibrationPoints;

        public IList<DCGpsPosition> GpsPositions => gpsPositions;

        public IList<DCGridPosition> GridPositions => gridPositions;

        public DCHeader Header => new DCHeader(header);

        public DCHorizontalAdjust HorizontalAdjust => new DCHorizontalAdjust(horizontalAdjust);

        public DCVerticalAdjust VerticalAdjust => new DCVerticalAdjust(verticalAdjust);

        public DCJob Job => new DCJob(job);

        public DCLocalEllipsoid LocalEllipsoid => new DCLocalEllipsoid(localEllipsoid);

        public DCLocalSiteSettings LocalSiteSettings => new DCLocalSiteSettings(localSiteSettings);

        /// <summary>
        /// The note lines are wrapped again each time the sequence is enumerated.
        /// </summary>
        public IEnumerable<DCNote> Notes => notes.Select(static a => new DCNote(a));

        public DCProjection Projection => new DCProjection(projection);

        public DCProjectionShiftGridFile ProjectionShiftGridFile => new DCProjectionShiftGridFile(projectionShiftGridFile);

        public static DCFile Load(string fileName)
        {
            // Opens the file read-only while still letting other readers share it. Disposing the
            // reader also closes the stream.
            using (var fileReader = new StreamReader(File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                return Load(fileReader);
            }
        }

        public static DCFile Load(TextReader reader)
        {
            if (reader is null)
            {
                throw new ArgumentNullException(nameof(reader));
            }

            // Converting CRLF to LF before splitting on LF gives one element per line with no
            // trailing carriage return. For example, "EH..\r\nNT x\r\n" becomes "EH..", "NT x" and
            // "", and the constructor skips the last element because it is too short.
            var file = new DCFile(reader.ReadToEnd().Replace("\r\n", "\n").Split('\n'));

            return file;
        }

        /// <summary>
        /// Gives one result per calibration point that has a matching GPS and grid position, in
        /// file order. Each result is the converted GPS position minus the surveyed grid position,
        /// in the header's unit of distance.
        /// </summary>
        public IList<DCFileVerificationResult> Verify(ILocalizer localization)
        {
            if (localization is null)
            {
                throw new ArgumentNullException(nameof(localization));
            }

            var results = new List<DCFileVerificationResult>();

            foreach (var calibrationPoint in GpsCalibrationPoints)
            {
                var gpsPositionIndex = -1;
                var gridPositionIndex = -1;

                // Names are compared ordinally, and the first matching position in file order is
                // used when a name repeats.
                for (var i = 0; i < GpsPositions.Count; i++)
                {
                    var position = GpsPositions[i];

                    if (!position.PointName.Equals(calibrationPoint.GpsPointName, StringComparison.Ordinal))
                    {
                        continue;
                    }

                    gpsPositionIndex = i;
                    break;
                }

                for (var i = 0; i < GridPositions.Count; i++)
                {
                    var position = GridPositions[i];

                    if (!position.PointName.Equals(calibrationPoint.NeePointName, StringComparison.Ordinal))
                    {
                        continue;
                    }

                    gridPositionIndex = i;
                    break;
                }

                // This skips one point rather than exiting the whole loop. A calibration point
                // with no matching GPS or grid position gets no result, and later points are
                // still verified.
                if (gpsPositionIndex == -1
                    || gridPositionIndex == -1)
                {
                    continue;
                }

                // Latitude and longitude are read as degree-minute-second values. Heights and grid
                // values use the header's unit of distance, and the header is re-parsed on each
                // access.
                var gpsCoordinates = new GeographicPoint(GpsPositions[gpsPositionIndex].Latitude, GpsPositions[gpsPositionIndex].Longitude, GpsPositions[gpsPositionIndex].EllipsoidalHeight, AngleUnit.DegreeMinuteSecond, Header.UnitOfDistance);
                var gridCoordinates = new TopocentricPoint(GridPositions[gridPositionIndex].Easting, GridPositions[gridPositionIndex].Northing, GridPositions[gridPositionIndex].Elevation, Header.UnitOfDistance);
                // The error is the converted GPS position minus the surveyed grid position, so a
                // zero error means the localization reproduces the surveyed point exactly.
                var error = localization.ConvertForward(gpsCoordinates) - gridCoordinates;

                results.Add(new DCFileVerificationResult(calibrationPoint.NeePointName, error));
            }

            return results;
        }

        /// <summary>
        /// Splits the resource text on Environment.NewLine, dropping blank entries, and splits each
        /// entry on ';'. It returns the second field of the first entry whose upper-cased first
        /// field equals code, or string.Empty when none matches. For example, the entry "ab;Text"
        /// matches code "AB" and yields "Text".
        /// </summary>
        internal static string GetDerivation(string code)
        {
            var lines = Resources.Derivations.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            var value = lines.Select(static line => new { key = line, value = line.Split(';') }).Where(entry => entry.value[0].ToUpperInvariant() == code).Select(static entry => entry.value[1]).FirstOrDefault() ?? string.Empty;
            return value;
        }
    }
}
