/*
 * Corrects geographic coordinates with difference grids read from Verto text files. The operation
 * method decides which axes are shifted: latitude and longitude, those plus altitude, or altitude
 * only. Initialize finds or opens the file, and a per-method loader skips header lines, reads one
 * value per line into one grid per axis, passes the angular grids through ConvertUnits, and stores
 * the extent and a fixed spacing in GridData. Convert then adds the interpolated differences or,
 * for any other direction, inverts them iteratively. Points are served from a small active
 * segment, an origin node plus one interpolator per grid, which is rebuilt when a point leaves it
 * but stays inside the whole grid; points outside the grid, or after a failed load unless
 * initialization errors are allowed, get their corrected axes invalidated.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.Geodesy.GridInterpolations.Interpolators;

namespace ZalriVia.Geodesy.GridInterpolations
{
	/// <summary>
	/// Registered for both directions with grid interpolation, under the five Verto methods the
	/// constructor accepts; any other method makes the constructor throw.
	/// </summary>
	[GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
	[CoordinateOperationMethod(CoordinateOperationMethod.VertoED50TransformationFileInterpolation)]
	[CoordinateOperationMethod(CoordinateOperationMethod.VertoIgm95TransformationFileInterpolation)]
	[CoordinateOperationMethod(CoordinateOperationMethod.VertoRdn20082DTransformationFileInterpolation)]
	[CoordinateOperationMethod(CoordinateOperationMethod.VertoRdn20083DTransformationFileInterpolation)]
	[CoordinateOperationMethod(CoordinateOperationMethod.VertoItalgeoFileInterpolation)]
	public sealed class VertoFileInterpolation : GridInterpolationBase<GeographicPoint>
	{
		/// <summary>
		/// Geographic axes whose values are corrected by the grid.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly IList<GeographicAxis> interpolatedAxes = null;

		/// <summary>
		/// Convergence threshold of the iterative inverse transformation.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double epsilon = Angle.ToRadian(0.0001, AngleUnit.ArcSecond);

		/// <summary>
		/// Origin of the active grid segment.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private GeographicPoint origin = null;

		/// <summary>
		/// Interpolators of the active grid segment.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IList<IInterpolator> activeInterpolators = new List<IInterpolator>();

		/// <summary>
		/// Initializes a new instance of the <see cref="VertoFileInterpolation"/> class.
		/// </summary>
		/// <param name="parameters">Coordinate operation parameters.</param>
		/// <param name="method">VertoFileInterpolation method.</param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// <para><paramref name="method"/> is not a supported Verto file interpolation method.</para>
		/// </exception>
		public VertoFileInterpolation(VertoFileInterpolationParameters parameters, CoordinateOperationMethod method)
			: base(parameters, method, AxesOrientation.EastSouth)
		{
			// The method fixes the axes and their order: the i-th loaded grid corrects
			// interpolatedAxes[i], so each loader must produce its grids in this order. The
			// horizontal methods switch to EastNorth orientation, while the height-only method
			// keeps the EastSouth passed to the base constructor, matching the row order each
			// loader reads with.
			switch (method)
			{
				case CoordinateOperationMethod.VertoRdn20082DTransformationFileInterpolation:
				case CoordinateOperationMethod.VertoIgm95TransformationFileInterpolation:
				case CoordinateOperationMethod.VertoED50TransformationFileInterpolation:
					this.interpolatedAxes = new List<GeographicAxis> { GeographicAxis.Latitude, GeographicAxis.Longitude };
					this.Orientation = AxesOrientation.EastNorth;
					break;
				case CoordinateOperationMethod.VertoRdn20083DTransformationFileInterpolation:
					this.interpolatedAxes = new List<GeographicAxis> { GeographicAxis.Latitude, GeographicAxis.Longitude, GeographicAxis.Altitude };
					this.Orientation = AxesOrientation.EastNorth;
					break;
				case CoordinateOperationMethod.VertoItalgeoFileInterpolation:
					this.interpolatedAxes = new List<GeographicAxis> { GeographicAxis.Altitude };
					break;
				default:
					throw new ArgumentOutOfRangeException(Messages.itz);
			}
		}

		/// <summary>
		/// Initializes the instance by loading the grid data from file and preparing datasets for interpolation.
		/// </summary>
		/// <returns>
		/// <see cref="GridInitializationResult.Success"/> when grid was initialized successfully, or else a value
		/// indicating the cause of the failure.
		/// </returns>
		public override GridInitializationResult Initialize()
		{
			// An empty or default file name means no file was configured, so a Verto file is
			// searched for instead of running the base initialization.
			if (this.FileName.Length == 0 || this.FileName == Constants.DefaultValue)
			{
				// Attempt to select the first grid file in an inferred location.
				if (this.InitializationFailed)
				{
					// A previous failed attempt is not repeated; its stored result is returned
					// again.
					return this.InitializationResult;
				}

				// DetectVertoFile returns an empty string when nothing matches; the parameters are
				// rebuilt around that name, keeping the configured operation direction and
				// interpolation method.
				this.FileName = DetectVertoFile();
				CoordinateOperationDirection operationDirection = (CoordinateOperationDirection)this.Parameters.Parameters[CoordinateOperationParameter.OperationDirection].NonNumericalValue;
				this.Parameters = new VertoFileInterpolationParameters(this.FileName, this.InterpolationMethod, operationDirection, string.Empty);

				// Checked only after the parameters are rebuilt, so a failed search still leaves
				// the empty name in both FileName and Parameters.
				if (this.FileName.Length == 0)
				{
					this.InitializationResult = GridInitializationResult.FileNotFound;
					return this.InitializationResult;
				}
			}
			else if (!base.Initialize().Equals(GridInitializationResult.Success))
			{
				// With a configured file name the base initialization runs first, and on failure
				// the result stored on the instance is returned without reading any grid.
				return this.InitializationResult;
			}

			// IGM95 and ED50 share one loader, as do the two RDN2008 methods; each loader sets
			// GridData just before it returns Success.
			switch (this.Method)
			{
				case CoordinateOperationMethod.VertoED50TransformationFileInterpolation:
				case CoordinateOperationMethod.VertoIgm95TransformationFileInterpolation:
					this.InitializationResult = this.LoadIgm95Ed50();
					break;
				case CoordinateOperationMethod.VertoRdn20082DTransformationFileInterpolation:
				case CoordinateOperationMethod.VertoRdn20083DTransformationFileInterpolation:
					this.InitializationResult = this.LoadRdn2008();
					break;
				case CoordinateOperationMethod.VertoItalgeoFileInterpolation:
					this.InitializationResult = this.LoadItalgeo();
					break;
				default:
					this.InitializationResult = GridInitializationResult.UnknownFileFormat;
					break;
			}

			return this.InitializationResult;
		}

		/// <summary>
		/// Converts the specified coordinate.
		/// </summary>
		/// <param name="point">A coordinate to convert.</param>
		/// <param name="direction">A direction in which to convert the coordinate.</param>
		/// <returns>Converted coordinate.</returns>
		protected override GeographicPoint Convert(GeographicPoint point, CoordinateOperationDirection direction)
		{
			// Only Forward applies the differences directly; every other direction value goes
			// through the iterative inverse.
			return direction == CoordinateOperationDirection.Forward ? this.ApplyDifferences(point, direction) : this.InvertDifferences(point);
		}

		/// <summary>
		/// Gets grid data to be temporarily used instead of the initialized grid to handle out-of-range values.
		/// </summary>
		/// <param name="point">A coordinate to be replaced with <see cref="Size"/> x <see cref="Size"/> pixels.</param>
		/// <param name="size">Number of pixels along each axis for <see cref="UpdatedGridData"/>.</param>
		/// <returns>Temporary grid data.</returns>
		protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
		{
			// This class never supplies replacement grid data for out-of-range points, so any call
			// that reaches here throws.
			throw new NotSupportedException();
		}

		/// <summary>
		/// Detects the first valid grid file in the configured directories.
		/// </summary>
		/// <returns>File name of the first found valid grid file.</returns>
		private static string DetectVertoFile()
		{
			string directory = string.Empty;
			bool directoryIsMissing = false;

			// Directories are tried in the order DependenciesPaths yields them and missing ones
			// are skipped; the first matching file in the first directory that has one is
			// returned.
			foreach (string path in DependencyManager.DependenciesPaths)
			{
				directory = path;
				directoryIsMissing = !Directory.Exists(directory);
				if (directoryIsMissing)
				{
					continue;
				}

				string fileName;
				#region Detect inverse or direct Verto data file

				// Only the file name pattern is checked here; the content is read later by the
				// loader chosen from the method.
				foreach (string file in Directory.GetFiles(directory + Path.DirectorySeparatorChar))
				{
					// An extension length of 4 is the dot plus three characters: two type
					// characters followed by one digit.
					if (Path.GetExtension(file).Length != 4)
					{
						continue;
					}

					// The last character must parse as a byte, which for a single character means
					// a digit 0 to 9. The parsed value is not used further.
					if (!byte.TryParse(file.Substring(file.Length - 1, 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out byte version))
					{
						continue;
					}

					// The two characters before that digit, upper-cased so case does not matter,
					// must equal the direct or the inverse file type identifier.
					if ((file.Substring(file.Length - 3, 2).ToUpperInvariant() == Constants.DirectVertoFileTypeIdentifier) ||
						(file.Substring(file.Length - 3, 2).ToUpperInvariant() == Constants.InverseVertoFileTypeIdentifier))
					{
						fileName = file;
						return fileName;
					}
				}

				#endregion
			}

			// Empty when no directory holds a match; Initialize turns this into FileNotFound.
			return string.Empty;
		}

		/// <summary>
		/// Reads grid data from file.
		/// </summary>
		/// <param name="dataReader">Text file reader.</param>
		/// <param name="dimension1">Number of grid elements along the first axis.</param>
		/// <param name="dimension2">Number of grid elements along the second axis.</param>
		/// <param name="orientation">Grid matrix orientation.</param>
		/// <returns>Grid with the specified resolution.</returns>
		private static double[][] LoadDataFromFile(TextReader dataReader, int dimension1, int dimension2, AxesOrientation orientation)
		{
			// The outer array holds dimension2 rows of dimension1 values each; the file gives one
			// value per line, row after row.
			double[][] grid = new double[dimension2][];

			int rowIndex;
			// EastSouth stores the first row read at index 0 and EastNorth at the last index, so
			// with dimension2 = 4 the EastNorth rows are filled in the order 3, 2, 1, 0.
			switch (orientation)
			{
				case AxesOrientation.EastSouth:
					rowIndex = 0;
					break;
				case AxesOrientation.EastNorth:
					rowIndex = dimension2 - 1;
					break;
				default:
					throw new ArgumentOutOfRangeException(Messages.iza);
			}

			do
			{
				for (int index = 0; index < dimension1; index++)
				{
					// Stop reading the row when the file ends early.
					if (dataReader.Peek() == -1)
					{
						break;
					}

					// A row array is created only when its first value is about to be read, so a
					// row at which the file has already ended stays null; the outer loop still
					// steps through the remaining rows.
					if (index == 0)
					{
						grid[rowIndex] = new double[dimension1];
					}

					// A line that does not parse as an invariant-culture number is consumed but
					// leaves 0 in that cell.
					if (double.TryParse(dataReader.ReadLine(), NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
					{
						grid[rowIndex][index] = value;
					}
				}

				switch (orientation)
				{
					case AxesOrientation.EastSouth:
						rowIndex++;
						break;
					case AxesOrientation.EastNorth:
						rowIndex--;
						break;
				}
			}
			while (((rowIndex < dimension2) && orientation == AxesOrientation.EastSouth) || ((rowIndex >= 0) && orientation == AxesOrientation.EastNorth));

			// Returned even when the file ended early, with missing values as 0 and missing rows
			// as null.
			return grid;
		}

		/// <summary>
		/// Gets the transformation model.
		/// </summary>
		/// <param name="dataReader">Text file reader.</param>
		/// <returns>Transformation model.</returns>
		private static Model GetModel(TextReader dataReader)
		{
			Model model = Model.None;
			// Reads exactly one line, the first of the file, and maps it to a model; any other
			// text yields None, which every loader rejects as an unknown format.
			switch (dataReader.ReadLine())
			{
				case Constants.Rdn2008MilitaryGeoidFileHeader:
					model = Model.Rdn20082D;
					break;
				case Constants.Rdn2008GeographicGeoidFileHeader:
				case Constants.Rdn2008GeographicGeoidFileHeader2:
					model = Model.Rdn20083D;
					break;
				default:
					model = Model.None;
					break;
			}

			return model;
		}

		/// <summary>
		/// Gets the file version.
		/// </summary>
		/// <param name="dataReader">Text file reader.</param>
		/// <returns>File version.</returns>
		private static FileVersion GetFileVersion(TextReader dataReader)
		{
			FileVersion itemNumber;
			// Consumes the second line; together with GetModel this accounts for the two lines the
			// header-skipping loops leave out by starting at 2. Unrecognized text gives None.
			switch (dataReader.ReadLine())
			{
				case Constants.FileVersionIdentifier2027:
					itemNumber = FileVersion.Version2021;
					break;
				case Constants.FileVersionIdentifier1995:
					itemNumber = FileVersion.Version1995;
					break;
				default:
					itemNumber = FileVersion.None;
					break;
			}

			return itemNumber;
		}

		/// <summary>
		/// Removes the grid differences from a <see cref="GeographicPoint"/> by iterating on the forward transformation.
		/// </summary>
		/// <param name="point">Point to transform.</param>
		/// <returns>A <see cref="GeographicPoint"/> transformed to geographic coordinates appropriate to the <see cref="CoordinateOperationMethod"/>.</returns>
		private GeographicPoint InvertDifferences(GeographicPoint point)
		{
			GeographicPoint convertedPoint;
			// Height-only grids are inverted in closed form: ApplyDifferences is called with the
			// Reverse direction, and the sign is also flipped by OperationDirection.
			if (this.Method == CoordinateOperationMethod.VertoItalgeoFileInterpolation)
			{
				// Only altitude changes, so the lookup position is the same as in the forward call
				// and subtracting the same difference inverts it exactly.
				convertedPoint = this.ApplyDifferences(point, CoordinateOperationDirection.Reverse);
			}
			else
			{
				// Passing OperationDirection as the direction makes the two sign flips in
				// ApplyDifferences cancel, so this call and every call in the loop add the
				// interpolated differences.
				GeographicPoint estimate = this.ApplyDifferences(point, this.OperationDirection);

				int iterations = 0;
				// At most 30 corrections are tried; a point that has not converged by then gets
				// NaN latitude and longitude while its altitude and epoch are kept.
				const int maximumIterations = 30;

				while (true)
				{
					if (iterations++ == maximumIterations)
					{
						convertedPoint = new GeographicPoint(double.NaN, double.NaN, point.Altitude, point.Epoch);
						break;
					}

					// A fixed-point step: the estimate is moved by how far its forward image
					// misses the input point, so a converged estimate x satisfies
					// ApplyDifferences(x) = point.
					GeographicPoint conversion = estimate + point - this.ApplyDifferences(estimate, this.OperationDirection);
					// This equals the forward image of the previous estimate minus the input
					// point, that is, the residual of the previous estimate.
					GeographicPoint result = estimate - conversion;
					estimate = conversion;

					// Convergence is judged on latitude and longitude only, against epsilon
					// (0.0001 arc second in radians); when both residuals are within it, the
					// already corrected estimate is returned.
					if ((Math.Abs(result.Latitude) <= this.epsilon) && (Math.Abs(result.Longitude) <= this.epsilon))
					{
						convertedPoint = estimate;
						break;
					}
				}
			}

			return convertedPoint;
		}

		/// <summary>
		/// Applies the interpolated grid differences to a <see cref="GeographicPoint"/>.
		/// </summary>
		/// <param name="point">Point to transform.</param>
		/// <param name="direction">Direction in which to apply the differences.</param>
		/// <returns>Transformed point.</returns>
		private GeographicPoint ApplyDifferences(GeographicPoint point, CoordinateOperationDirection direction)
		{
			if (point == null)
			{
				throw new ArgumentNullException("point");
			}

			// Grid loading is lazy: the first conversion triggers Initialize, and a failure is
			// remembered through InitializationFailed.
			if (!this.IsInitialized)
			{
				this.Initialize();
			}

			GeographicPoint convertedPoint;
			if (this.InitializationFailed)
			{
				// With AllowInitializationError the point passes through unchanged; otherwise only
				// the axes this method corrects are invalidated.
				convertedPoint = this.AllowInitializationError ? point : GeographicGridInterpolationBase.InvalidatePoint(point, this.interpolatedAxes);
			}
			else
			{
				// The active segment is reused while points stay inside it; only a point outside
				// it but inside the whole grid rebuilds it.
				if (!this.IsPointInCurrentGrid(point))
				{
					if (!this.IsPointInOriginCoveringGrid(point))
					{
						// Outside the whole grid no segment is built and the previous one is left
						// in place.
						convertedPoint = GeographicGridInterpolationBase.InvalidatePoint(point, this.interpolatedAxes);
						return convertedPoint;
					}
					else
					{
						this.UpdateActiveGrid(point);
					}
				}

				// A mismatch arises when the loader produced a different number of grids than
				// axes, or when UpdateActiveGrid stopped early on an index error at a grid edge
				// and left fewer interpolators.
				if (this.GridData.Grids.Count != this.interpolatedAxes.Count || this.activeInterpolators.Count != this.interpolatedAxes.Count)
				{
					convertedPoint = GeographicGridInterpolationBase.InvalidatePoint(point, this.interpolatedAxes);
				}
				else
				{
					// differences[i] comes from the i-th interpolator, built from the i-th grid,
					// and is added to interpolatedAxes[i].
					IList<double> differences = this.InterpolateAtPoint(point);
					double latitude = point.Latitude;
					double longitude = point.Longitude;
					double altitude = point.Altitude;

					for (int i = 0; i < this.interpolatedAxes.Count; i++)
					{
						double value = differences[i];

						// Two independent sign flips, one for the requested direction and one for
						// the configured operation direction. For a difference of 3 with direction
						// Reverse and OperationDirection Forward the axis gets -3; with both
						// Reverse it gets +3.
						if (direction == CoordinateOperationDirection.Reverse)
						{
							value *= -1;
						}

						if (this.OperationDirection == CoordinateOperationDirection.Reverse)
						{
							value *= -1;
						}

						GeographicAxis axis = this.interpolatedAxes[i];

						switch (axis)
						{
							case GeographicAxis.Latitude:
								latitude += value;
								break;

							case GeographicAxis.Longitude:
								longitude += value;
								break;

							case GeographicAxis.Altitude:
								altitude += value;
								break;
						}
					}

					// Axes without a grid keep their input values, and the epoch and axis-order
					// flags are carried over.
					convertedPoint = new GeographicPoint(latitude, longitude, altitude, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
				}
			}

			return convertedPoint;
		}

		/// <summary>
		/// Updates the grid associated with the specified point.
		/// </summary>
		/// <param name="point">Point to find an encompassing grid for.</param>
		private void UpdateActiveGrid(GeographicPoint point)
		{
			// With no grids the segment is cleared, which makes IsPointInCurrentGrid false for
			// every point.
			if (this.GridData.Grids.Count == 0)
			{
				this.origin = null;
				this.activeInterpolators = new List<IInterpolator>();
			}
			else
			{
				// The method dimension is the side length, in nodes, of the square submatrix each
				// interpolator receives.
				byte methodDimension = GridInterpolationBase<GeographicPoint>.GetInterpolationMethodDimensions()[this.InterpolationMethod];

				// Row counts southward from the grid origin and column eastward, both in cells; a
				// point 2.4 cells south and 1.7 cells east gives row 2.4 and column 1.7.
				double row = (this.GridData.Origin.Latitude - point.Latitude) / this.GridData.Resolution.Latitude;
				double column = (point.Longitude - this.GridData.Origin.Longitude) / this.GridData.Resolution.Longitude;

				// Odd-sized windows are anchored at the nearest node (row 2, column 2 in that
				// example); even-sized windows take the node to the north and west of the point
				// (row 2, column 1).
				if (methodDimension % 2 == 1)
				{
					column = Math.Round(column);
					row = Math.Round(row);
				}
				else
				{
					column = Math.Floor(column);
					row = Math.Floor(row);
				}

				// The segment origin is that node's position, computed before the row is turned
				// into an array index.
				this.origin = new GeographicPoint(
					this.GridData.Origin.Latitude - (row * this.GridData.Resolution.Latitude),
					this.GridData.Origin.Longitude + (column * this.GridData.Resolution.Longitude));

				// IsPointInOriginCoveringGrid treats an EastNorth origin latitude as the southern
				// edge, so row is negative for points inside; it is remapped to an array index as
				// rows + row - (dimension - 1). With 4 rows, dimension 2 and row -3 this gives 0.
				if (this.Orientation == AxesOrientation.EastNorth)
				{
					row = this.GridData.Grids[0].Length + row - (methodDimension - 1);
				}

				// The list is cleared in place and refilled, one interpolator per grid in grid
				// order.
				this.activeInterpolators.Clear();

				#region Acquire data indices for creating a new interpolator

				// If building a window throws IndexOutOfRangeException, the catch below keeps the
				// interpolators built so far, and the count check in ApplyDifferences then
				// invalidates the point.
				try
				{
					foreach (double[][] grid in this.GridData.Grids)
					{
						switch (this.InterpolationMethod)
						{
							case GridInterpolationMethod.NearestNeighbor:
								this.activeInterpolators.Add(new NearestNeighborInterpolator(
									new Matrix(grid).Submatrix((int)row, (int)column, methodDimension, methodDimension).ToArray()));
								break;
							case GridInterpolationMethod.Bilinear:
								this.activeInterpolators.Add(new BilinearInterpolator(
									new Matrix(grid).Submatrix((int)row, (int)column, methodDimension, methodDimension).ToArray()));
								break;
							// These methods start the window one row and one column before the
							// node so the node has neighbours on its north and west sides too; the
							// other methods start at the node.
							case GridInterpolationMethod.Biquadratic:
								this.activeInterpolators.Add(new BiquadraticInterpolator(
									new Matrix(grid).Submatrix((int)(row - 1), (int)(column - 1), methodDimension, methodDimension).ToArray()));
								break;
							case GridInterpolationMethod.Bicubic:
								this.activeInterpolators.Add(new BicubicInterpolator(
									new Matrix(grid).Submatrix((int)(row - 1), (int)(column - 1), methodDimension, methodDimension).ToArray()));
								break;
							case GridInterpolationMethod.BicubicSpline:
								this.activeInterpolators.Add(new BicubicSplineInterpolator(
									new Matrix(grid).Submatrix((int)(row - 1), (int)(column - 1), methodDimension, methodDimension).ToArray()));
								break;
							case GridInterpolationMethod.OverhauserSpline:
								this.activeInterpolators.Add(new OverhauserSplineInterpolator(
									new Matrix(grid).Submatrix((int)(row - 1), (int)(column - 1), methodDimension, methodDimension).ToArray()));
								break;
							case GridInterpolationMethod.InverseDistanceWeighting:
								this.activeInterpolators.Add(new InverseDistanceWeightingInterpolator(
									new Matrix(grid).Submatrix((int)row, (int)column, methodDimension, methodDimension).ToArray()));
								break;
							default:
								this.activeInterpolators.Add(new NoInterpolator());
								break;
						}

						// Called for each grid with the same segment origin.
						this.SetGridInformation(this.origin, grid);
					}
				}
				catch (IndexOutOfRangeException)
				{
					// No data for the specified position.
				}

				#endregion
			}
		}

		/// <summary>
		/// Interpolates geographic coordinate difference fields at the specified coordinates.
		/// </summary>
		/// <param name="point">A coordinate for which to estimate difference fields.</param>
		/// <returns>Difference field estimations.</returns>
		private IList<double> InterpolateAtPoint(GeographicPoint point)
		{
			// Fractional position inside the segment in cell units, latitude counted southward
			// from the segment origin; a point 0.4 cells south and 0.25 cells east of it gives
			// latitude 0.4 and longitude 0.25.
			double latitude = (this.origin.Latitude - point.Latitude) / this.GridData.Resolution.Latitude;
			double longitude = (point.Longitude - this.origin.Longitude) / this.GridData.Resolution.Longitude;

			List<double> interpolations = new List<double>();
			for (int i = 0; i < this.activeInterpolators.Count; i++)
			{
				// Interpolators take the column offset first and the row offset second; results
				// keep interpolator order, which matches interpolatedAxes.
				interpolations.Add(this.activeInterpolators[i].Interpolate(longitude, latitude));
			}

			return interpolations;
		}

		/// <summary>
		/// Determines whether the specified coordinate is within the extents of the current grid segment.
		/// </summary>
		/// <param name="point">A coordinate to check.</param>
		/// <returns>
		/// <c>true</c> when the coordinate is within the extents of the current grid segment, otherwise; <c>false</c>.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1062", Justification = "Parameter 'point' is sanity checked earlier in the call chain.")]
		private bool IsPointInCurrentGrid(GeographicPoint point)
		{
			// No segment has been built yet, or the last build was cleared.
			if (this.activeInterpolators.Count == 0)
			{
				return false;
			}

			// A window of Size nodes spans Size - 1 cells; the segment runs from its origin
			// southward and eastward by that many cells, with inclusive bounds.
			double size = this.activeInterpolators[0].Size - 1;
			double vertical = size * this.GridData.Resolution.Latitude;
			double horizontal = size * this.GridData.Resolution.Longitude;

			double gridMaximumLatitude = this.origin.Latitude;
			double gridMinimumLatitude = this.origin.Latitude - vertical;
			double gridMaximumLongitude = this.origin.Longitude + horizontal;
			double gridMinimumLongitude = this.origin.Longitude;

			return ((point.Longitude <= gridMaximumLongitude) && (point.Longitude >= gridMinimumLongitude)) &&
						 ((point.Latitude <= gridMaximumLatitude) && (point.Latitude >= gridMinimumLatitude));
		}

		/// <summary>
		/// Determines whether the specified coordinate is within this segment's total extents.
		/// </summary>
		/// <param name="point">A coordinate to check.</param>
		/// <returns>
		/// <c>true</c> when the coordinate is within the extents of this segment's grid, otherwise; <c>false</c>.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1062", Justification = "Parameter 'point' is sanity checked earlier in the call chain.")]
		private bool IsPointInOriginCoveringGrid(GeographicPoint point)
		{
			if (this.GridData.Grids == null)
			{
				return false;
			}

			// The extent is (nodes - 1) cells on each axis, taken from the first grid's row count
			// and the length of its first row.
			double rows = this.GridData.Grids[0].Length - 1;
			double columns = this.GridData.Grids[0][0].Length - 1;
			double latitudeExtent = rows * this.GridData.Resolution.Latitude;
			double longitudeExtent = columns * this.GridData.Resolution.Longitude;

			double maximumLatitude = double.NaN;
			double minimumLatitude = double.NaN;
			// EastNorth grids extend north from the origin latitude, EastSouth grids south from
			// it, and longitude always extends east. Any other orientation leaves NaN bounds, so
			// every comparison fails and the point counts as outside.
			switch (this.Orientation)
			{
				case AxesOrientation.EastNorth:
					maximumLatitude = this.GridData.Origin.Latitude + latitudeExtent;
					minimumLatitude = this.GridData.Origin.Latitude;
					break;
				case AxesOrientation.EastSouth:
					maximumLatitude = this.GridData.Origin.Latitude;
					minimumLatitude = this.GridData.Origin.Latitude - latitudeExtent;
					break;
			}

			double maximumLongitude = this.GridData.Origin.Longitude + longitudeExtent;
			double minimumLongitude = this.GridData.Origin.Longitude;

			return ((point.Longitude <= maximumLongitude) && (point.Longitude >= minimumLongitude)) &&
						 ((point.Latitude <= maximumLatitude) && (point.Latitude >= minimumLatitude));
		}

		/// <summary>
		/// Loads grid from file.
		/// </summary>
		/// <returns><see cref="GridInitializationResult"/> indicating the success of grid loading.</returns>
		private GridInitializationResult LoadIgm95Ed50()
		{
			int dimension1 = 0;
			int dimension2 = 0;

			using (FileStream userFile = File.Open(this.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			using (TextReader dataReader = new StreamReader(userFile))
			{
				// The first line selects the node counts: 6 by 6 for the 2D header, 4 by 4 for
				// either 3D header; any other header is rejected.
				Model model = GetModel(dataReader);

				switch (model)
				{
					case Model.Rdn20082D:
						dimension1 = 6;
						dimension2 = 6;
						break;
					case Model.Rdn20083D:
						dimension1 = 4;
						dimension2 = 4;
						break;
					default:
						return GridInitializationResult.UnknownFileFormat;
				}

				// Read before any header lines are skipped, since it is the second line of the
				// file.
				FileVersion itemNumber = GetFileVersion(dataReader);

				int header;
				// Total header length in lines, counting the two already read. ED50 uses 4, or 2
				// for the 1995 version, where nothing more is skipped; IGM95 uses 78, less 40 for
				// a 3D file and 3 for the 1995 version, so a 3D 1995 file gives 35 and skips 33
				// lines.
				switch (this.Method)
				{
					case CoordinateOperationMethod.VertoED50TransformationFileInterpolation:
						header = 4;
						if (itemNumber == FileVersion.Version1995)
						{
							header -= 2;
						}

						break;
					case CoordinateOperationMethod.VertoIgm95TransformationFileInterpolation:
						header = 78;
						if (model == Model.Rdn20083D)
						{
							header -= 40;
						}

						if (itemNumber == FileVersion.Version1995)
						{
							header -= 3;
						}

						break;
					default:
						return GridInitializationResult.UnknownFileFormat;
				}

				// Running out of lines before the header ends marks the file incomplete.
				for (int i = 2; i < header; i++)
				{
					if (dataReader.Peek() == -1)
					{
						return GridInitializationResult.IncompleteFile;
					}

					dataReader.ReadLine();
				}

				// The first two blocks become the grids for latitude and longitude, in the order
				// interpolatedAxes expects, both read in EastNorth row order.
				List<double[][]> grids = new List<double[][]>
				{
					LoadDataFromFile(dataReader, dimension1, dimension2, AxesOrientation.EastNorth),
					LoadDataFromFile(dataReader, dimension1, dimension2, AxesOrientation.EastNorth)
				};

				// Both grids are passed through ConvertUnits with ArcSecond, the same step the
				// RDN2008 loader applies to its two angular grids.
				grids[0] = GeographicGridInterpolationBase.ConvertUnits(grids[0], AngleUnit.ArcSecond);
				grids[1] = GeographicGridInterpolationBase.ConvertUnits(grids[1], AngleUnit.ArcSecond);

				if (this.Method == CoordinateOperationMethod.VertoED50TransformationFileInterpolation)
				{
					// ED50 files carry one more block before the origin lines: (d1 * d2 * 2) + 2
					// lines, 74 for a 6 by 6 file, or one fewer for the 1995 version because
					// skipping starts at 1.
					int skipped = 0;
					if (itemNumber == FileVersion.Version1995)
					{
						skipped = 1;
					}

					for (; skipped < (dimension1 * dimension2 * 2) + 2; skipped++)
					{
						if (dataReader.Peek() == -1)
						{
							return GridInitializationResult.IncompleteFile;
						}

						dataReader.ReadLine();
					}
				}

				// The two lines after the grids give the minimum longitude and latitude in
				// degrees; a missing or unparsable line rejects the file.
				if ((dataReader.Peek() == -1) || (!double.TryParse(dataReader.ReadLine(), NumberStyles.Float, CultureInfo.InvariantCulture, out double minimumLongitude)))
				{
					return GridInitializationResult.UnknownFileFormat;
				}

				if ((dataReader.Peek() == -1) || (!double.TryParse(dataReader.ReadLine(), NumberStyles.Float, CultureInfo.InvariantCulture, out double minimumLatitude)))
				{
					return GridInitializationResult.UnknownFileFormat;
				}

				// The extent follows from a fixed spacing of 5 arcminutes in longitude and 7.5 in
				// latitude: a 6 by 6 grid spans 25/60 ≈ 0.4167 degrees of longitude and 37.5/60 =
				// 0.625 degrees of latitude.
				double maximumLongitude = minimumLongitude + ((5 * (dimension2 - 1)) / 60d);
				double maximumLatitude = minimumLatitude + ((7.5 * (dimension1 - 1)) / 60d);

				this.GridFileProperties = new GridFileProperties<GeographicPoint>(
					Path.GetFileName(this.FileName),
					new FileInfo(this.FileName).Length,
					new GeographicPoint(minimumLongitude, minimumLatitude, AngleUnit.Degree),
					new GeographicPoint(maximumLongitude, maximumLatitude, AngleUnit.Degree),
					new GeographicPoint(5, 7.5, AngleUnit.ArcMinute),
					dimension1,
					dimension2);

				// GridData takes its origin and resolution from the properties just built; every
				// lookup measures its offsets from these.
				this.GridData = new GridData<GeographicPoint>(grids, this.GridFileProperties.Start, this.GridFileProperties.Resolution);

				return GridInitializationResult.Success;
			}
		}

		/// <summary>
		/// Loads grid from file.
		/// </summary>
		/// <returns><see cref="GridInitializationResult"/> indicating the success of grid loading.</returns>
		private GridInitializationResult LoadRdn2008()
		{
			int dimension1 = 0;
			int dimension2 = 0;
			int header = 0;

			using (FileStream userFile = File.Open(this.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			using (TextReader dataReader = new StreamReader(userFile))
			{
				Model dataModel = GetModel(dataReader);

				// Header length in lines, including the two read by GetModel and GetFileVersion:
				// 154 for the 2D model with 6 by 6 nodes, 74 for the 3D model with 4 by 4 nodes.
				switch (dataModel)
				{
					case Model.Rdn20082D:
						header = 154;
						dimension1 = 6;
						dimension2 = 6;
						break;
					case Model.Rdn20083D:
						header = 74;
						dimension1 = 4;
						dimension2 = 4;
						break;
					default:
						return GridInitializationResult.UnknownFileFormat;
				}

				FileVersion itemNumber = GetFileVersion(dataReader);
				// This loader accepts only the version that GetFileVersion maps to Version2021.
				if (itemNumber != FileVersion.Version2021)
				{
					return GridInitializationResult.UnknownFileFormat;
				}

				for (int i = 2; i < header; i++)
				{
					if (dataReader.Peek() == -1)
					{
						return GridInitializationResult.IncompleteFile;
					}

					dataReader.ReadLine();
				}

				// Three blocks are always read, so the file layout is the same for both RDN2008
				// methods; the third, altitude grid is not passed through ConvertUnits.
				List<double[][]> grids = new List<double[][]>
				{
					LoadDataFromFile(dataReader, dimension1, dimension2, AxesOrientation.EastNorth),
					LoadDataFromFile(dataReader, dimension1, dimension2, AxesOrientation.EastNorth),
					LoadDataFromFile(dataReader, dimension1, dimension2, AxesOrientation.EastNorth)
				};

				grids[0] = GeographicGridInterpolationBase.ConvertUnits(grids[0], AngleUnit.ArcSecond);
				grids[1] = GeographicGridInterpolationBase.ConvertUnits(grids[1], AngleUnit.ArcSecond);

				// The 2D method drops the third grid so the grid count matches its two
				// interpolated axes; otherwise the count check in ApplyDifferences would
				// invalidate every point.
				if (this.Method == CoordinateOperationMethod.VertoRdn20082DTransformationFileInterpolation)
				{
					grids.RemoveAt(2);
				}

				// Read after all three blocks, so the origin lines are found in the same place for
				// the 2D and 3D methods.
				if ((dataReader.Peek() == -1) || (!double.TryParse(dataReader.ReadLine(), NumberStyles.Float, CultureInfo.InvariantCulture, out double minimumLongitude)))
				{
					return GridInitializationResult.UnknownFileFormat;
				}

				if ((dataReader.Peek() == -1) || (!double.TryParse(dataReader.ReadLine(), NumberStyles.Float, CultureInfo.InvariantCulture, out double minimumLatitude)))
				{
					return GridInitializationResult.UnknownFileFormat;
				}

				// Same 5 and 7.5 arcminute spacing as the IGM95 and ED50 loader; a 4 by 4 grid
				// spans 0.25 degrees of longitude and 0.375 of latitude.
				double maximumLongitude = minimumLongitude + ((5 * (dimension2 - 1)) / 60d);
				double maximumLatitude = minimumLatitude + ((7.5 * (dimension1 - 1)) / 60d);

				this.GridFileProperties = new GridFileProperties<GeographicPoint>(
					Path.GetFileName(this.FileName),
					new FileInfo(this.FileName).Length,
					new GeographicPoint(minimumLongitude, minimumLatitude, AngleUnit.Degree),
					new GeographicPoint(maximumLongitude, maximumLatitude, AngleUnit.Degree),
					new GeographicPoint(5, 7.5, AngleUnit.ArcMinute),
					dimension1,
					dimension2);

				this.GridData = new GridData<GeographicPoint>(grids, this.GridFileProperties.Start, this.GridFileProperties.Resolution);

				return GridInitializationResult.Success;
			}
		}

		/// <summary>
		/// Loads grid from file.
		/// </summary>
		/// <returns><see cref="GridInitializationResult"/> indicating the success of grid loading.</returns>
		private GridInitializationResult LoadItalgeo()
		{
			int header = 0;
			// Defaults for the 2D header; the 3D header switches to 10 by 8 nodes.
			int dimension1 = 14;
			int dimension2 = 10;

			using (FileStream userFile = File.Open(
				this.FileName,
				FileMode.Open,
				FileAccess.Read,
				FileShare.Read))
			using (TextReader dataReader = new StreamReader(userFile))
			{
				Model dataModel = GetModel(dataReader);
				// Both identifying lines are read before either is checked.
				FileVersion itemNumber = GetFileVersion(dataReader);

				switch (dataModel)
				{
					case Model.Rdn20082D:
						break;
					case Model.Rdn20083D:
						dimension1 = 10;
						dimension2 = 8;
						break;
					default:
						return GridInitializationResult.UnknownFileFormat;
				}

				// Header lengths include the two lines already read: 266, or 126 for 3D, with the
				// 2021 version; 150, or 70 for 3D, with the 1995 version. An unrecognized version
				// leaves 0, so no lines are skipped.
				switch (itemNumber)
				{
					case FileVersion.Version2021:
						header = 266;
						if (dataModel == Model.Rdn20083D)
						{
							header -= 140;
						}

						break;
					case FileVersion.Version1995:
						header = 150;
						if (dataModel == Model.Rdn20083D)
						{
							header -= 80;
						}

						break;
				}

				for (int i = 2; i < header; i++)
				{
					if (dataReader.Peek() == -1)
					{
						return GridInitializationResult.IncompleteFile;
					}

					dataReader.ReadLine();
				}

				// A single height grid, read in EastSouth row order to match the orientation the
				// constructor keeps for this method; it is not passed through ConvertUnits.
				double[][] grids = LoadDataFromFile(dataReader, dimension1, dimension2, AxesOrientation.EastSouth);

				if ((dataReader.Peek() == -1) || (!double.TryParse(dataReader.ReadLine(), NumberStyles.Float, CultureInfo.InvariantCulture, out double minimumLongitude)))
				{
					return GridInitializationResult.UnknownFileFormat;
				}

				if ((dataReader.Peek() == -1) || (!double.TryParse(dataReader.ReadLine(), NumberStyles.Float, CultureInfo.InvariantCulture, out double minimumLatitude)))
				{
					return GridInitializationResult.UnknownFileFormat;
				}

				// Spacing is 2 arcminutes on both axes: a 14 by 10 grid spans 18/60 = 0.3 degrees
				// of longitude and 26/60 ≈ 0.433 degrees of latitude.
				double maximumLongitude = minimumLongitude + ((2 * (dimension2 - 1)) / 60d);
				double maximumLatitude = minimumLatitude + ((2 * (dimension1 - 1)) / 60d);

				this.GridFileProperties = new GridFileProperties<GeographicPoint>(
					Path.GetFileName(this.FileName),
					new FileInfo(this.FileName).Length,
					new GeographicPoint(maximumLongitude, minimumLatitude, AngleUnit.Degree),
					new GeographicPoint(minimumLongitude, maximumLatitude, AngleUnit.Degree),
					new GeographicPoint(2, 2, AngleUnit.ArcMinute),
					dimension1,
					dimension2);

				// Wrapped in a list because GridData holds one grid per interpolated axis, here
				// only altitude.
				this.GridData = new GridData<GeographicPoint>(new List<double[][]> { grids }, this.GridFileProperties.Start, this.GridFileProperties.Resolution);

				return GridInitializationResult.Success;
			}
		}
	}
}
