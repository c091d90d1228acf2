/*
 * Interpolates datum shifts from NADCON-style binary grids: a latitude and a longitude shift file
 * used together, or one vertical offset file for VERTCON. Initialize resolves the file paths held
 * in FileName, reads each file's 96-byte header and, for NADCON, requires both headers to describe
 * the same grid before it stores one combined GridFileProperties. Later, GetUpdatedGridData turns
 * a grid cell into per-row value indexes, and ReadGrid seeks to each of them and converts the
 * stored floats to radians or metres. Initialize sets the path fields that GetUpdatedGridData
 * reads, so it has to succeed first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ZalriVia.Geodesy.GeographicTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
	/// <summary>
	/// The geographic grid file interpolation type used for datum transformations based on NADCON binary grid files, or VERTCON (vertical offsets).
	/// </summary>
	/// <remarks>
	/// NADCON transformations use a latitude and a longitude difference file, VERTCON transformations use a single vertical offset file.
	/// Both grid files must share the same extent, columns and rows.
	/// </remarks>
	[GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
	[CoordinateOperationMethod(CoordinateOperationMethod.VertconFileInterpolation)]
	[CoordinateOperationMethod(CoordinateOperationMethod.NadconBinaryFileInterpolation)]
	public sealed class NadconFileInterpolation : GeographicGridInterpolationBase
	{
		/// <summary>
		/// Latitude shift file path, taken from FileName by Initialize; empty until then.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string latitudeFile = string.Empty;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string longitudeFile = string.Empty;

		/// <summary>
		/// Vertical offset file path; Initialize sets it when the base class finds FileName as a
		/// single file.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string altitudeFile = string.Empty;

		/// <summary>
		/// Minimum number of comma-separated names that Initialize needs before it treats FileName
		/// as separate files. The constructor allows only these two methods, so the lookup always
		/// finds a key.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static readonly Dictionary<CoordinateOperationMethod, byte> expectedFileCount = new Dictionary<CoordinateOperationMethod, byte>
		{
			{ CoordinateOperationMethod.VertconFileInterpolation, 1 },
			{ CoordinateOperationMethod.NadconBinaryFileInterpolation, 2 }
		};

		public NadconFileInterpolation(NadconFileInterpolationParameters parameters, CoordinateOperationMethod method) : base(parameters, method, new List<GeographicAxis>
		{
			GeographicAxis.Latitude,
			GeographicAxis.Longitude
		}, AxesOrientation.EastNorth)
		{
			// VERTCON replaces the latitude and longitude axes with a single altitude axis, so
			// only one grid is read per block. Any other method throws, which limits the later
			// switches on Method to these two cases.
			switch(method)
			{
				case CoordinateOperationMethod.NadconBinaryFileInterpolation:
					break;
				case CoordinateOperationMethod.VertconFileInterpolation:
					Axes.Clear();
					Axes.Add(GeographicAxis.Altitude);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(method));
			}
		}

		public override GridInitializationResult Initialize()
		{
			// The base class first tries FileName as one file. Only Success and FileNotFound are
			// handled here; any other result is returned as the base class recorded it.
			switch(base.Initialize())
			{
				case GridInitializationResult.Success:
					altitudeFile = FileName;
					break;
				case GridInitializationResult.FileNotFound:
					// FileName may hold several paths joined by commas. Empty entries are dropped
					// and each name is trimmed, so "a.las, a.los" makes the first name the
					// latitude file and the second the longitude file.
					var fileNames = FileName.Split(new [] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
					if(fileNames.Length >= expectedFileCount[Method])
					{
						// When the names meet the expected count, the first two are used. A lone
						// name reaching this point was not found by the base class, so
						// FileNotFound is recorded.
						if(fileNames.Length > 1)
						{
							latitudeFile = fileNames[0];
							longitudeFile = fileNames[1];
						}
						else
							return InitializationResult = GridInitializationResult.FileNotFound;
					}
					else
						altitudeFile = FileName;
					break;
				default:
					return InitializationResult;
			}

			switch(Method)
			{
				case CoordinateOperationMethod.NadconBinaryFileInterpolation:
					// Each header is checked separately, and the first failure is stored and
					// returned.
					var (latitudeGridFileProperties, latitudeGridInitializationResult) = ReadGridFileProperties(latitudeFile);
					if(latitudeGridInitializationResult != GridInitializationResult.Success)
						return InitializationResult = latitudeGridInitializationResult;

					var (longitudeGridFileProperties, longitudeGridInitializationResult) = ReadGridFileProperties(longitudeFile);
					if(longitudeGridInitializationResult != GridInitializationResult.Success)
						return InitializationResult = longitudeGridInitializationResult;

					// The two files are read as one grid, so start, end, columns and rows must
					// match. Resolution is not compared; it is taken from the latitude file.
					if(!latitudeGridFileProperties.Start.Equals(longitudeGridFileProperties.Start) || !latitudeGridFileProperties.End.Equals(longitudeGridFileProperties.End) || !latitudeGridFileProperties.Columns.Equals(longitudeGridFileProperties.Columns) || !latitudeGridFileProperties.Rows.Equals(longitudeGridFileProperties.Rows))
						return InitializationResult = GridInitializationResult.DifferentGridFileProperties;

					// The combined size counts both files, as twice the length of the latitude
					// file.
					GridFileProperties = new GridFileProperties<GeographicPoint>(FileName, latitudeGridFileProperties.Size * 2, latitudeGridFileProperties.Start, latitudeGridFileProperties.End, latitudeGridFileProperties.Resolution, latitudeGridFileProperties.Columns, latitudeGridFileProperties.Rows);
					return InitializationResult = GridInitializationResult.Success;
				case CoordinateOperationMethod.VertconFileInterpolation:
					var (verticalOffsetGridFileProperties, verticalOffsetGridInitializationResult) = ReadGridFileProperties(altitudeFile);
					if(verticalOffsetGridInitializationResult != GridInitializationResult.Success)
						return InitializationResult = verticalOffsetGridInitializationResult;

					GridFileProperties = new GridFileProperties<GeographicPoint>(
						Path.GetFileName(FileName),
						verticalOffsetGridFileProperties.Size,
						verticalOffsetGridFileProperties.Start,
						verticalOffsetGridFileProperties.End,
						verticalOffsetGridFileProperties.Resolution,
						verticalOffsetGridFileProperties.Columns,
						verticalOffsetGridFileProperties.Rows
					);
					return InitializationResult = GridInitializationResult.Success;
				default:
					return InitializationResult = GridInitializationResult.Unknown;
			}
		}

		/// <summary>
		/// Reverse VERTCON lookups go to ConvertCore together with the direction.
		/// </summary>
		protected override GeographicPoint Convert(GeographicPoint point, CoordinateOperationDirection direction)
		{
			// Only support iterative inverse transformations on NADCON
			return direction == CoordinateOperationDirection.Forward || Method == CoordinateOperationMethod.VertconFileInterpolation ? ConvertCore(point, direction) : ConvertIteration(point);
		}

		protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
		{
			if(point == null)
				throw new ArgumentNullException(nameof(point));

			// Each entry is an index, counted in 4-byte values, of the first node read from one
			// file row; a row holds Columns + 1 values. Row numbers run from Ordinate + 2 - size
			// to Ordinate + 1. Example: size 2, Columns 100, cell (5, 3) gives 101 × 3 + 6 = 309
			// and 101 × 4 + 6 = 410.
			var rows = new int[size];
			for(var i = 0; i < size; i++)
				rows[i] = (GridFileProperties.Columns + 1) * (point.Ordinate + i + 2 - size) + point.Abscissa + 1;

			// start holds the latitude and end the longitude of the block's corner: the grid start
			// plus the cell's row or column number times the resolution.
			var start = GridFileProperties.Start.Latitude + point.Ordinate * GridFileProperties.Resolution.Latitude;
			var end = GridFileProperties.Start.Longitude + point.Abscissa * GridFileProperties.Resolution.Longitude;
			var upperLeftCorner = new GeographicPoint((Angle)start, (Angle)end);
			switch(Method)
			{
				case CoordinateOperationMethod.NadconBinaryFileInterpolation:
					// Latitude comes first, matching the axis order set in the constructor.
					var latitudeGrid = ReadGrid(latitudeFile, rows, GeographicAxis.Latitude);
					var longitudeGrid = ReadGrid(longitudeFile, rows, GeographicAxis.Longitude);
					return new GridData<GeographicPoint>(new List<double[][]>
					{
						latitudeGrid,
						longitudeGrid
					}, upperLeftCorner, GridFileProperties.Resolution);
				case CoordinateOperationMethod.VertconFileInterpolation:
					var verticalOffsetGrid = ReadGrid(altitudeFile, rows, GeographicAxis.Altitude);
					return new GridData<GeographicPoint>(new List<double[][]>
					{
						verticalOffsetGrid
					}, upperLeftCorner, GridFileProperties.Resolution);
			}
			// Reached only by a method other than the two above, and the constructor rejects
			// those.
			return new GridData<GeographicPoint>(new List<double[][]>(), upperLeftCorner, GridFileProperties.Resolution);
		}

		private static (GridFileProperties<GeographicPoint>, GridInitializationResult) ReadGridFileProperties(string filename)
		{
			using(var stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
			using(var binaryReader = new BinaryReader(stream))
			{
				// The header is 96 bytes: 64 skipped bytes, then three 32-bit integers and five
				// 32-bit floats.
				if(binaryReader.BaseStream.Length < 96)
					return (default(GridFileProperties<GeographicPoint>), GridInitializationResult.IncompleteFile);

				binaryReader.BaseStream.Seek(64, SeekOrigin.Begin);
				var columns = binaryReader.ReadInt32();
				var rows = binaryReader.ReadInt32();
				// The third integer must be 1 and the last float 0; otherwise the file is reported
				// as an unknown format.
				if(binaryReader.ReadInt32() != 1)
					return (default(GridFileProperties<GeographicPoint>), GridInitializationResult.UnknownFileFormat);

				// Start and step are stored longitude first, and the last node is (count - 1)
				// steps past the start. Example: start -131, step 0.25 and 273 columns give an end
				// of -131 + 0.25 × 272 = -63.
				double startLongitude = binaryReader.ReadSingle();
				double resolutionLongitude = binaryReader.ReadSingle();
				var endLongitude = startLongitude + resolutionLongitude * (columns - 1);
				double startLatitude = binaryReader.ReadSingle();
				double resolutionLatitude = binaryReader.ReadSingle();
				var endLatitude = startLatitude + resolutionLatitude * (rows - 1);
				if(binaryReader.ReadSingle() != 0)
					return (default(GridFileProperties<GeographicPoint>), GridInitializationResult.UnknownFileFormat);

				// An end past 180 degrees is wrapped: start 170, step 0.5 and 41 columns give 190,
				// which is stored as -170.
				if(endLongitude > 180)
					endLongitude -= 360;

				var gridFileProperties = new GridFileProperties<GeographicPoint>(Path.GetFileName(filename), binaryReader.BaseStream.Length, new GeographicPoint(startLatitude, startLongitude, AngleUnit.Degree), new GeographicPoint(endLatitude, endLongitude, AngleUnit.Degree), new GeographicPoint(resolutionLatitude, resolutionLongitude, AngleUnit.Degree), columns, rows);
				// The file must hold rows + 1 records of columns + 1 four-byte values. A grid of
				// 10 columns and 5 rows needs 11 × 4 × 6 = 264 bytes; a shorter file is reported
				// as incomplete.
				return ((columns + 1) * 4 * (rows + 1) > binaryReader.BaseStream.Length) ? (default(GridFileProperties<GeographicPoint>), GridInitializationResult.IncompleteFile) : (gridFileProperties, GridInitializationResult.Success);
			}
		}

		private static double[][] ReadGrid(string filename, IReadOnlyList<int> rows, GeographicAxis axis)
		{
			using(var stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
			using(var binaryReader = new BinaryReader(stream))
			{
				// The first index becomes a byte offset, computed in long arithmetic.
				var position = rows[0] * 4L;
				binaryReader.BaseStream.Seek(position, SeekOrigin.Begin);
				var grid = CreateGrid(rows.Count);
				// File rows fill the grid from the bottom up, so rows[0] goes into the last grid
				// row and the last index into row 0.
				for(var i = grid.Length - 1; i >= 0; i--)
				{
					if(i < grid.Length - 1)
					{
						// After grid.Length values have been read, the stream is at position + 4 ×
						// grid.Length, and this relative seek moves it to the next row's offset.
						// Example: indexes 309 and 410 with two values per row start at byte 1236,
						// end the read at 1244, and 410 × 4 - 1244 = 396 moves the stream to 1640.
						var nextRow = rows[grid.Length - (1 + i)] * 4 - (grid.Length * 4 + position);
						position = binaryReader.BaseStream.Seek(nextRow, SeekOrigin.Current);
					}
					// Stored values are arc-seconds or millimetres. Latitude becomes radians,
					// longitude becomes radians with its sign flipped, and vertical offsets become
					// metres with their sign flipped. Any other axis gives 0.
					for(var j = 0; j < grid.Length; j++)
						grid[i][j] = axis switch
						{
							GeographicAxis.Latitude => Angle.ToRadian(binaryReader.ReadSingle(), AngleUnit.ArcSecond),
							GeographicAxis.Longitude => -Angle.ToRadian(binaryReader.ReadSingle(), AngleUnit.ArcSecond),
							GeographicAxis.Altitude => -Length.ToMeter(binaryReader.ReadSingle(), LengthUnit.Millimeter),
							_ => 0
						};
				}
				return grid;
			}
		}
	}
}
