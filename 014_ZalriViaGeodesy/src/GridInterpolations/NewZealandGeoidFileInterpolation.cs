/*
 * Reads a text geoid grid whose first line gives column count, row count, start latitude, start
 * longitude and two steps in arc-minutes. Initialize parses that line into GridFileProperties.
 * GetUpdatedGridData reopens the file, skips whole records to reach the requested one, and parses
 * a size by size block from consecutive records. Each record holds Columns values wrapped over
 * several lines, and the token count of the first data line fixes how many lines a record spans.
 * Initialize must run first, because the block reader depends on the column count, start and
 * resolution it stores.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using ZalriVia.Geodesy.GeographicTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Represents interpolation with an New Zealand geoid model file with the extension '.gra'
    /// </summary>
    [GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.NewZealandGeoidFileInterpolation)]
    public sealed class NewZealandGeoidFileInterpolation
        : GeographicGridInterpolationBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NewZealandGeoidFileInterpolation"/> class.
        /// </summary>
        /// <param name="parameters">Parameters used for interpolation.</param>
        public NewZealandGeoidFileInterpolation(NewZealandGeoidFileInterpolationParameters parameters)
            : base(parameters, CoordinateOperationMethod.NewZealandGeoidFileInterpolation, new List<GeographicAxis> { GeographicAxis.Altitude }, AxesOrientation.EastSouth)
        {
        }

        public override GridInitializationResult Initialize()
        {
            // If the base check fails, the stored result is returned without opening the file.
            if (base.Initialize() != GridInitializationResult.Success) {
                return InitializationResult;
            }

			// read the header
			using (FileStream fs = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (StreamReader reader = new StreamReader(fs))
            {
                string[] content;

				// read the first line
				content = reader.ReadLine()?.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

				// A non-numeric field, fewer than six fields or an out-of-range integer all end in
				// UnknownFileFormat.
				try {

					if (content != null) {
						// Fields are split on spaces with empty entries removed, then parsed with
						// the invariant culture, so a comma decimal separator fails as a format
						// error.
						int columnCount = int.Parse(content[0], NumberStyles.Integer, CultureInfo.InvariantCulture);
						int rowCount = int.Parse(content[1], NumberStyles.Integer, CultureInfo.InvariantCulture);
						double startLatitude = double.Parse(content[2], NumberStyles.Float, CultureInfo.InvariantCulture);
						double startLongitude = double.Parse(content[3], NumberStyles.Float, CultureInfo.InvariantCulture);
						double stepLatitude = double.Parse(content[4], NumberStyles.Float, CultureInfo.InvariantCulture);
						double stepLongitude = double.Parse(content[5], NumberStyles.Float, CultureInfo.InvariantCulture);
						// The latitude extent counts columnCount and the longitude extent counts
						// rowCount, one step (in minutes) per node: 61 columns of one minute
						// from -34 gives -35.
						double endLatitude = startLatitude - (columnCount - 1) * stepLatitude / 60d;
						// Steps are in arc-minutes, so dividing by 60 gives degrees: 121 rows of 2
						// minutes starting at 166 end at 170.
						double endLongitude = startLongitude + (rowCount - 1) * stepLongitude / 60d;
						// Each end is wrapped into -180..180 on its own, after the end has been
						// derived from the raw start.
						if (startLongitude > 180)
							startLongitude -= 360;

						if (endLongitude > 180)
							endLongitude -= 360;

						// The resolution keeps the arc-minute unit, while start and end are given
						// in degrees.
						GridFileProperties = new GridFileProperties<GeographicPoint>
						(
							Path.GetFileName(FileName),
							new FileInfo(FileName).Length,
							new GeographicPoint
							(
								startLatitude,
								startLongitude,
								AngleUnit.Degree
							),
							new GeographicPoint
							(
								endLatitude,
								endLongitude,
								AngleUnit.Degree
							),
							new GeographicPoint
							(
								stepLatitude,
								stepLongitude,
								AngleUnit.ArcMinute
							),
							rowCount,
							columnCount
						);
					}
				} catch (FormatException) {
					InitializationResult = GridInitializationResult.UnknownFileFormat;
					return InitializationResult;
				} catch (IndexOutOfRangeException) {
					InitializationResult = GridInitializationResult.UnknownFileFormat;
					return InitializationResult;
				} catch (OverflowException) {
					InitializationResult = GridInitializationResult.UnknownFileFormat;
					return InitializationResult;
				}

                InitializationResult = GridInitializationResult.Success;
                return InitializationResult;
            }
        }

        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
			// we have the size x size points around the specified point
            if (point == null)
                throw new ArgumentNullException(nameof(point));
            double[][] grid = CreateGrid(size);

			// read the grid
			using (FileStream fs = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (StreamReader reader = new StreamReader(fs))
            {
                // skip the first line
                reader.ReadLine();

				// read the header
				string content = reader.ReadLine()?.Trim();
				// Blank lines are skipped wherever a line is read, so they never count as part of
				// a record.
				while(content != null && content.Length == 0)
					content = reader.ReadLine()?.Trim();

				// If no data line follows the header, the grid is returned as created.
				if (content != null)
				{
					// calculate the width of the model
					int width = content.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length;
					// width is the number of values on a full line, and column is how many extra
					// lines follow a record's first line. With 61 columns and 10 values per line,
					// column is 6, so each record spans 7 lines.
					int column = (GridFileProperties.Columns - 1) / width;

					// Skips Ordinate whole records; afterwards content holds the first line of
					// record Ordinate.
					for (int i = 0; i < point.Ordinate; i++)
					{
						for (int j = 0; j < column; j++)
						{
							content = reader.ReadLine()?.Trim();
							while(content != null && content.Length == 0)
								content = reader.ReadLine()?.Trim();
						}

						content = reader.ReadLine()?.Trim();
						while(content != null && content.Length == 0)
							content = reader.ReadLine()?.Trim();
					}

					for (int i = 0; i < size; i++)
					{
						// The first line and the column continuation lines are joined with spaces
						// into one record string; ten characters per value is only its starting
						// capacity.
						StringBuilder builder = new StringBuilder(content, GridFileProperties.Columns*10);

						for (int j = 0; j < column; j++)
						{
							content = reader.ReadLine();
							while (content != null && content.Trim().Length == 0)
								content = reader.ReadLine();
							builder.Append(' ').Append(content);
						}

						string[] columns = builder.ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						// Values Abscissa to Abscissa + size - 1 are taken. A run of eight dashes
						// marks no data and becomes NaN, as does any token that fails to parse.
						for (int j = 0; j < size; j++)
						{
							// no data
							if(columns[point.Abscissa + j] == "--------") {
								grid[i][j] = Double.NaN;
							} else {
								try {
									grid[i][j] = double.Parse(columns[point.Abscissa + j], NumberStyles.Float, CultureInfo.InvariantCulture);
								} catch(FormatException) {
									grid[i][j] = Double.NaN;
								}
							}
						}

						// Reads the first line of the next record, so grid[i] holds record
						// Ordinate + i.
						content = reader.ReadLine()?.Trim();
						while (content != null && content.Length == 0)
							content = reader.ReadLine()?.Trim();
					}
				}
            }
			// The origin matches grid[0][0]: latitude decreases by one step per record from Start,
			// and the longitude is reduced by 2π when it exceeds π.
			double longitude = GridFileProperties.Start.Longitude + point.Abscissa*GridFileProperties.Resolution.Longitude;
            if(longitude > Math.PI)
                longitude -= 2*Math.PI;
            
            GeographicPoint startGeographicPoint = new GeographicPoint
                (
                GridFileProperties.Start.Latitude - point.Ordinate * GridFileProperties.Resolution.Latitude,
                longitude
                );

			return new GridData<GeographicPoint>(new List<double[][]> { grid }, startGeographicPoint, GridFileProperties.Resolution);
        }
    }
}
