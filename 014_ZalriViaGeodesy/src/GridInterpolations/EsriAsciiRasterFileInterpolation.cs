/*
 * Reads an Esri ASCII raster as a geographic grid with a single altitude band. Initialize must run
 * before any data request. It parses the header, records how many lines the header spans, builds
 * the grid extent from the cell counts, cell size and lower-left origin, and reads the no-data
 * value. GetUpdatedGridData later reopens the file, skips that many header lines and streams the
 * values in 1024-character blocks, keeping only those in the requested square of cells.
 * GetValueByName performs the header keyword lookups for Initialize.
 */
using ZalriVia.Geodesy.GeographicTransformations;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations {


	/// <summary>
	///   <para>Input: Esri ASCII grid; gridded equally spaced coordinates</para>
	/// </summary>
	[GeographicTransformation(Forward = true, GridInterpolation = true, Reverse = true)]
	[CoordinateOperationMethod(CoordinateOperationMethod.EsriAsciiRasterFileInterpolation)]
	public sealed class EsriAsciiRasterFileInterpolation : GeographicGridInterpolationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, IGridInterpolation<GeographicPoint> {
		/// <summary>
		/// Header line count found by Initialize; GetUpdatedGridData skips exactly this many lines
		/// before reading values.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _NumberOfHeaderLines;

		/// <summary>
		/// Replaced by the header's NODATA_VALUE in Initialize; any value within 1e-6 of it is
		/// stored as NaN.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private double _NoDataValue = -9999d;

		public EsriAsciiRasterFileInterpolation(EsriAsciiRasterFileInterpolationParameters parameters)
			: base(parameters, CoordinateOperationMethod.EsriAsciiRasterFileInterpolation, new List<GeographicAxis> { GeographicAxis.Altitude }, AxesOrientation.EastSouth) {
		}

		public override GridInitializationResult Initialize() {
			// When the base setup fails, its result is returned and the file is never opened.
			if (base.Initialize() != GridInitializationResult.Success) {
				return InitializationResult;
			}

			using (FileStream fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read)) {
				using (TextReader textReader = new StreamReader(fileStream)) {
					List<string> header = new List<string>();
					// The first five lines are always taken as header. They are upper-cased and
					// trimmed so that keyword lookups ignore case and leading indentation.
					for (int i = 0 ; i < 5 ; i++) {
						header.Add(textReader.ReadLine()?.ToUpperInvariant().Trim());
					}

					char headerLineSplitter;
					// Reads single characters past spaces and tabs. If a letter appears, it and
					// the rest of that line form an optional sixth header line. Any other
					// character, such as the first digit of the data, ends the loop; this reader
					// is then discarded, so the consumed character is not lost to later reads.
					do {
						int value = textReader.Read();
						headerLineSplitter = (char)value;
						if (char.IsLetter(headerLineSplitter)) { // went too far...
							header.Add((headerLineSplitter + textReader.ReadLine()).ToUpperInvariant().Trim());
							break;
						}
					} while (headerLineSplitter == ' ' || headerLineSplitter == '\t');

					_NumberOfHeaderLines = header.Count;

					int rows = 0;
					double resolution = 0d;
					// NCOLS, NROWS and CELLSIZE are required. The trailing space in each keyword
					// means the keyword and its value must be separated by a space.
					bool testGoodFileFormat = int.TryParse(GetValueByName(header, "NCOLS "), NumberStyles.Integer, CultureInfo.InvariantCulture, out int columns)
						&& int.TryParse(GetValueByName(header, "NROWS "), NumberStyles.Integer, CultureInfo.InvariantCulture, out rows)
						&& double.TryParse(GetValueByName(header, "CELLSIZE "), NumberStyles.Float, CultureInfo.InvariantCulture, out resolution);

					if (!testGoodFileFormat) {
						InitializationResult = GridInitializationResult.UnknownFileFormat;
						return InitializationResult;
					}

					double start;
					string sStart = GetValueByName(header, "XLLCENTER ");
					// A cell-center origin is used as it stands. Otherwise the corner origin is
					// shifted by half a cell, so XLLCORNER -180 with CELLSIZE 0.5 gives a start of
					// -179.75.
					if (sStart.Length == 0) {
						if (!double.TryParse(GetValueByName(header, "XLLCORNER "), NumberStyles.Float, CultureInfo.InvariantCulture, out double xllCorner)) {
							InitializationResult = GridInitializationResult.UnknownFileFormat;
							return InitializationResult;
						}

						start = xllCorner + (resolution * 0.5);
					} else {
						if (!double.TryParse(sStart, NumberStyles.Float, CultureInfo.InvariantCulture, out start)) {
							InitializationResult = GridInitializationResult.UnknownFileFormat;
							return InitializationResult;
						}
					}

					double top;
					string sTop = GetValueByName(header, "YLLCENTER ");
					if (sTop.Length == 0) {
						if (!double.TryParse(GetValueByName(header, "YLLCORNER "), NumberStyles.Float, CultureInfo.InvariantCulture, out double yllCorner)) {
							InitializationResult = GridInitializationResult.UnknownFileFormat;
							return InitializationResult;
						}

						top = yllCorner + (resolution * 0.5);
					} else {
						if (!double.TryParse(sTop, NumberStyles.Float, CultureInfo.InvariantCulture, out top)) {
							InitializationResult = GridInitializationResult.UnknownFileFormat;
							return InitializationResult;
						}
					}

					// The far latitude and longitude are the origin plus (count - 1) cells. With
					// YLLCENTER -89.75, 360 rows and cell size 0.5, bottom is 89.75. With start
					// 0.25 and 720 columns, right is 359.75, which exceeds 180 and is wrapped to
					// -0.25.
					double bottom =  top + ((rows - 1) * resolution);
					double right = start + ((columns - 1) * resolution);
					if (right > 180d) right -= 360d;
					GridFileProperties = new GridFileProperties<GeographicPoint>(Path.GetFileName(FileName), new FileInfo(FileName).Length, new GeographicPoint(bottom, start, AngleUnit.Degree), new GeographicPoint(top, right, AngleUnit.Degree), new GeographicPoint(resolution, resolution, AngleUnit.Degree), columns, rows);

					// NODATA_VALUE is required; a missing or unreadable value fails
					// initialization.
					if (!double.TryParse(GetValueByName(header, "NODATA_VALUE "), NumberStyles.Float, CultureInfo.InvariantCulture, out _NoDataValue)) {
						InitializationResult = GridInitializationResult.UnknownFileFormat;
						return InitializationResult;
					}
				}
			}

			InitializationResult = GridInitializationResult.Success;
			return InitializationResult;
		}

		protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size) {
			if (point == null) throw new ArgumentNullException(nameof(point));

			double[][] grid = CreateGrid(size);

			// Collects the file-order indices of the size-by-size block whose top-left cell is at
			// column Abscissa and row Ordinate. With 720 columns, Abscissa 10, Ordinate 2 and size
			// 2, the indices are 1450, 1451, 2170 and 2171. They are in ascending order, which
			// matches the order in which the values are met while reading.
			List<int> rowLocations = new List<int>();
			for (int i = 0 ; i < size ; i++) { // for each row
				rowLocations.Add(GridFileProperties.Columns * (point.Ordinate + i) + point.Abscissa);
			}

			List<int> sequenceLocations = new List<int>();
			for (int i = 0 ; i < size ; i++) {
				for (int j = 0 ; j < size ; j++) { // for each row...
					sequenceLocations.Add(rowLocations[i] + j);
				}
			}

			using (FileStream fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read)) {
				using (TextReader textReader = new StreamReader(fileStream)) {
					// skip the header
					for (int i = 0 ; i < _NumberOfHeaderLines ; i++) textReader.ReadLine();

					int vectorLocation = -1;
					int valueLocation = 0;
					string line = string.Empty;
					// Stops at end of file or once all size * size values are stored.
					while (textReader.Peek() != -1 && valueLocation < size * size) {
						// A short final read leaves the rest of the fresh buffer as '\0'
						// characters, which the scan below treats both as a token end and as the
						// end of the data.
						char[] charBuffer = new char[1024];
						textReader.ReadBlock(charBuffer, 0, charBuffer.Length);
						line += new string(charBuffer);
						// Commas become decimal points before the values are parsed with the
						// invariant culture.
						line = line.Replace(",", "."); // French-locale workaround fail-proof

						bool requestNewLine = false;
						int trimStart = 0;
						for (int j = 0 ; j < line.Length ; j++) {
							// A token starts at a digit, '.' or '-' and runs up to the next
							// whitespace or '\0'.
							if (char.IsNumber(line, j) || line[j] == '.' || line[j] == '-') {
								int k = j;
								do {
									k++;
								} while (k < line.Length && !char.IsWhiteSpace(line, k) && line[k] != '\0');

								// A token that reaches the end of the buffered text may continue
								// in the next block. The text from its start is therefore kept and
								// another block is read, and the token is counted only once it is
								// complete.
								if (k == line.Length) {
									line = line.Remove(0, j);
									requestNewLine = true;
									break;
								}

								// vectorLocation counts every value in the file, while
								// valueLocation counts only the kept ones and fills the grid row
								// by row; with size 2, the third kept value goes to grid[1][0].
								vectorLocation++;
								if (sequenceLocations.Contains(vectorLocation)) {
									if (double.TryParse(line.Substring(j, k - j), NumberStyles.Float, CultureInfo.InvariantCulture, out double value)) {
										grid[valueLocation / size][valueLocation % size] = (Math.Abs(value - _NoDataValue) < 1e-6) ? double.NaN : value;
									} else {
										grid[valueLocation / size][valueLocation % size] = double.NaN;
									}

									valueLocation++;
								}

								j = k;
								trimStart = j;
							}

							if (valueLocation == size * size) break;
							if (line.Length > j + 1 && line[j + 1] == '\0') break;
						}

						// Drops the text already scanned. When a new block was requested, the
						// partial token was already kept by the earlier Remove instead.
						if (!requestNewLine) line = line.Remove(0, trimStart);
					}

					// Coordinates of the block's first cell: Ordinate rows south and Abscissa
					// columns east of the grid start.
					double latitude = this.GridFileProperties.Start.Latitude - point.Ordinate * this.GridFileProperties.Resolution.Latitude;
					double longitude = this.GridFileProperties.Start.Longitude + point.Abscissa * this.GridFileProperties.Resolution.Longitude;
					return new GridData<GeographicPoint>(new List<double[][]> { grid }, new GeographicPoint((Angle) latitude, (Angle) longitude), this.GridFileProperties.Resolution);
				}
			}
		}

		/// <summary>
		/// Returns the second space-separated token of the first header line that starts with the
		/// attribute. It returns an empty string when no line matches or the matching line has no
		/// value.
		/// </summary>
		private static string GetValueByName(IList<string> header, string attribute) {
			int line = -1;
			for (int i = 0 ; i < header.Count ; i++) { // for every line
				if (!header[i].StartsWith(attribute, StringComparison.Ordinal)) continue;

				line = i;
				break;
			}

			if (line < 0) {
				return string.Empty;
			}

			string[] tokens = header[line].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			return tokens.Length < 2 ? string.Empty : tokens[1];
		}
	}
}
