/*
 * Reads height grids stored in the Matrixmodell text format and serves them to the geographic grid
 * interpolation base as a single altitude axis, with rows running south and columns running east.
 * Initialize checks the fixed header line, scans keyword lines for the upper-left corner, the
 * lower-right corner and the cell size, and stops at the "[data]" marker, storing in lineCount how
 * many lines come before the values. GetUpdatedGridData later reopens the file, skips those lines
 * and the requested number of rows, and copies a square window of values. Initialize must
 * therefore succeed before any window is read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using ZalriVia.Geodesy.GeographicTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Represents a <see cref="GridInterpolationMethod.Dhm25Matrixmodell"/> grid file interpolation within a <see cref="GeographicCoordinateOperation{TSource,TTarget}"/>.
    /// </summary>
    [GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.Dhm25MatrixmodellFileInterpolation)]
    public sealed class Dhm25MatrixmodellFileInterpolation : GeographicGridInterpolationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, IGridInterpolation<GeographicPoint>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Dhm25MatrixmodellFileInterpolation"/> class.
        /// </summary>
        /// <param name="parameters">Parameters used for interpolation.</param>
        public Dhm25MatrixmodellFileInterpolation(Dhm25MatrixmodellFileInterpolationParameters parameters)
            : base(parameters, CoordinateOperationMethod.Dhm25MatrixmodellFileInterpolation, new List<GeographicAxis> { GeographicAxis.Altitude }, AxesOrientation.EastSouth)
        {
        }

        #region Fields

        /// <summary>
        /// Number of lines from the start of the file through the "[data]" marker, header line
        /// included; set by Initialize and skipped by GetUpdatedGridData before the first grid row.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 lineCount;

        #endregion

        #region Methods

        /// <inheritdoc />
        public override GridInitializationResult Initialize()
        {
            // A failed base check returns the stored result, and the file is never opened.
            if (base.Initialize() != GridInitializationResult.Success)
                return InitializationResult;

            using (var fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (TextReader fileReader = new StreamReader(fileStream, Encoding.GetEncoding("ISO-8859-1")))
            {
                // The first line must match this header character for character, otherwise the
                // file is rejected before any keyword is read.
                if (fileReader.ReadLine() != "# Shift File by Matrixmodell of 'Bundesamt fuer Landestopographie swisstopo'")
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                // Corners and resolution stay NullIsland when their keyword line does not appear
                // before "[data]".
                var start = GeographicPoint.NullIsland;
                var end = GeographicPoint.NullIsland;
                var resolution = GeographicPoint.NullIsland;

                lineCount = 0;
                String line;
                do
                {
                    line = fileReader.ReadLine();
                    if (line != null)
                    {
                        // The keyword is the text before the first space; lines with any other
                        // keyword are only counted.
                        var searchIdentifier = line.Split(' ')[0];
                        switch (searchIdentifier)
                        {
                            case "SIG_LU": // start point, left, upper
                                // Collects every signed decimal number on the line; four are
                                // needed: degrees and minutes of latitude, then degrees and
                                // minutes of longitude.
                                var leftUpperMatches = Regex.Matches(line, @"[+-]?((\d+(\.\d*)?)|\.\d+)([eE][+-]?\d+)?");
                                if (leftUpperMatches.Count < 4)
                                {
                                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                                    return InitializationResult;
                                }

                                start = Dhm25MatrixmodellFileInterpolation.CreateGeographicPoint(leftUpperMatches);
                                break;

                            case "SIG_RL": // end point, right, lower
                                var rightLowerMatches = Regex.Matches(line, @"[+-]?((\d+(\.\d*)?)|\.\d+)([eE][+-]?\d+)?");
                                if (rightLowerMatches.Count < 4)
                                {
                                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                                    return InitializationResult;
                                }

                                end = Dhm25MatrixmodellFileInterpolation.CreateGeographicPoint(rightLowerMatches);
                                break;

                            case "Gitterwerte":
                                // Only a Gitterwerte line that mentions both Minuten and Intervall
                                // carries the cell size; other lines with this keyword are passed
                                // over.
                                if (!line.Contains("Minuten") || !line.Contains("Intervall"))
                                    continue;

                                // resolution
                                var matches = Regex.Matches(line, @"[+-]?((\d+(\.\d*)?)|\.\d+)([eE][+-]?\d+)?");
                                if (matches.Count < 2)
                                {
                                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                                    return InitializationResult;
                                }

                                // The first number is the latitude step and the second the
                                // longitude step, both in arc minutes; each is parsed as Single
                                // and widened to Double.
                                resolution = new GeographicPoint(
                                    System.Convert.ToDouble(Single.Parse(matches[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture)),
                                    System.Convert.ToDouble(Single.Parse(matches[0].Value, NumberStyles.Float, CultureInfo.InvariantCulture)),
                                    AngleUnit.ArcMinute);

                                break;

                            case "[metadata]":
                                // A [metadata] line without ibyzellen rejects the whole file.
                                if (!line.Contains("ibyzellen"))
                                {
                                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                                    return InitializationResult;
                                }

                                break;
                        }
                    }

                    // do not go too far
                    if (fileReader.Peek() == -1)
                    {
                        // Reaching the end of the file before "[data]", or with "[data]" as the
                        // last line, leaves no grid values to read, so the file is rejected.
                        InitializationResult = GridInitializationResult.UnknownFileFormat;
                        return InitializationResult;
                    }

                    lineCount++;
                } while (line != "[data]");

                // Adds the header line read before the loop, so that skipping lineCount lines
                // lands on the first value line; with header, SIG_LU, SIG_RL and [data] lines the
                // loop counts three and this makes four.
                lineCount++;

                // Columns and rows count grid nodes with both corners included, so a span of 60
                // resolution steps gives 61; rows use start minus end latitude because the start
                // corner is the upper one.
                this.GridFileProperties = new GridFileProperties<GeographicPoint>(Path.GetFileName(FileName),
                    new FileInfo(FileName).Length,
                    start,
                    end,
                    resolution,
                    (Int32)Math.Round((end.Longitude - start.Longitude) / resolution.Longitude) + 1,
                    (Int32)Math.Round((start.Latitude - end.Latitude) / resolution.Latitude) + 1);

                InitializationResult = GridInitializationResult.Success;
            }

            return InitializationResult;
        }

        /// <summary>
        /// Turns degree and minute numbers into decimal degrees, for example matches 46, 30, 7, 15
        /// give latitude 46.5 and longitude 7.25; any count other than exactly four returns
        /// NullIsland.
        /// </summary>
        private static GeographicPoint CreateGeographicPoint(MatchCollection matches)
        {
            switch (matches.Count)
            {
                case 4:
                    var latitude = Single.Parse(matches[0].Value, NumberStyles.Float, CultureInfo.InvariantCulture) + Single.Parse(matches[1].Value, NumberStyles.Float, CultureInfo.InvariantCulture) / 60;
                    var longitude = Single.Parse(matches[2].Value, NumberStyles.Float, CultureInfo.InvariantCulture) + Single.Parse(matches[3].Value, NumberStyles.Float, CultureInfo.InvariantCulture) / 60;
                    return new GeographicPoint(longitude, latitude, AngleUnit.Degree);

                default:
                    return GeographicPoint.NullIsland;
            }
        }

        /// <inheritdoc />
        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<Int32> point, Int32 size)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // Square window of size by size values, filled row by row below.
            var grid = GridInterpolationBase<GeographicPoint>.CreateGrid(size);

            using (var fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (TextReader fileReader = new StreamReader(fileStream))
            {
                var i = 0;
                // Skips the header block counted by Initialize; reaching the end of the file here
                // or in the loops below returns the grid as filled so far, with NullIsland as its
                // origin.
                while (i < lineCount)
                {
                    if (fileReader.Peek() == -1)
                        return new GridData<GeographicPoint>(new List<Double[][]> { grid },
                                                             GeographicPoint.NullIsland,
                                                             this.GridFileProperties.Resolution);

                    fileReader.ReadLine();

                    i++;
                }

                // A grid row may span several text lines and ends at a blank line, so skipping
                // point.Ordinate rows means reading past that many blank lines.
                for (var n = 0; n < point.Ordinate; ++n)
                {
                    String nextLine;
                    do
                    {
                        if (fileReader.Peek() == -1)
                            return new GridData<GeographicPoint>(new List<Double[][]> { grid },
                                                                 GeographicPoint.NullIsland,
                                                                 this.GridFileProperties.Resolution);

                        nextLine = fileReader.ReadLine();
                    } while (!String.IsNullOrEmpty(nextLine));
                }

                // x walks rows southward from the requested one; all lines of a row are joined
                // with spaces and then split, dropping empty entries, into one value per column.
                for (var x = 0; x < size; ++x)
                {
                    var sb = new StringBuilder();
                    String[] values;
                    String line;
                    do
                    {
                        if (fileReader.Peek() == -1)
                            return new GridData<GeographicPoint>(new List<Double[][]> { grid },
                                                                 GeographicPoint.NullIsland,
                                                                 this.GridFileProperties.Resolution);

                        line = fileReader.ReadLine();
                        sb.Append(line + ' ');
                    } while (!String.IsNullOrEmpty(line));

                    values = sb.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    for (var y = 0; y < size; ++y)
                    {
                        // The column index is offset by point.Abscissa; an entry that does not
                        // parse as a number is stored as NaN.
                        grid[x][y] = Double.TryParse(values[point.Abscissa + y], NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : Double.NaN;
                    }
                }

                // The window origin is the start corner moved south by Ordinate latitude steps and
                // east by Abscissa longitude steps, so Ordinate 3 at a one arc minute step lies
                // three arc minutes south of the start.
                return new GridData<GeographicPoint>(new List<Double[][]> { grid },
                                                     new GeographicPoint((Angle)(this.GridFileProperties.Start.Latitude - point.Ordinate * this.GridFileProperties.Resolution.Latitude),
                                                                         (Angle)(this.GridFileProperties.Start.Longitude + point.Abscissa * this.GridFileProperties.Resolution.Longitude)),
                                                     this.GridFileProperties.Resolution);
            }
        }

        #endregion
    }
}
