/*
 * Reads a binary grid of paired shift values and supplies square blocks of it to the base class
 * for interpolating geographic points. Initialize runs the base setup and checks a 16-byte ASCII
 * signature. It then reads the grid origin, spacing and size from the header into
 * GridFileProperties. GetUpdatedGridData reopens the file for each block and uses those properties
 * to find and read a block of nodes. Convert sends forward points to ConvertCore and every other
 * direction to ConvertIteration. GridFileProperties is set only by a successful Initialize, so the
 * block reads depend on it having run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ZalriVia.Geodesy.GeographicTransformations;

namespace ZalriVia.Geodesy.GridInterpolations;

[CoordinateOperationMethod(CoordinateOperationMethod.ProjCTable2FileInterpolation)]
[GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
public sealed class ProjCTable2FileInterpolation : GeographicGridInterpolationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, IGridInterpolation<GeographicPoint>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProjCTable2FileInterpolation"/> class.
    /// </summary>
    /// <param name="parameters">Parameters used for interpolation.</param>
    public ProjCTable2FileInterpolation(ProjCTable2FileInterpolationParameters parameters)
        : base(parameters, CoordinateOperationMethod.ProjCTable2FileInterpolation, new List<GeographicAxis> { GeographicAxis.Latitude, GeographicAxis.Longitude }, AxesOrientation.EastNorth)
    {
    }

	public override GridInitializationResult Initialize()
	{
		// If the base setup does not succeed, the stored InitializationResult is returned and the
		// file is never opened.
		if (base.Initialize() != GridInitializationResult.Success)
		{
			return InitializationResult;
		}
		using (FileStream fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
		using (BinaryReader binaryReader = new BinaryReader(fileStream))
		{
			try
			{
				// The first 16 bytes must decode as ASCII to the expected signature; any mismatch
				// ends with UnknownFileFormat.
				if (Encoding.ASCII.GetString(binaryReader.ReadBytes(16)) != StringTable.Get(-88292919))
				{
					InitializationResult = GridInitializationResult.UnknownFileFormat;
					return InitializationResult;
				}
				// The header fields start at byte 96: four doubles (longitude origin, latitude
				// origin, longitude spacing, latitude spacing) followed by two 32-bit integers
				// (column count, row count).
				binaryReader.BaseStream.Seek(96L, SeekOrigin.Begin);
				double startLongitude = binaryReader.ReadDouble();
				double startLatitude = binaryReader.ReadDouble();
				double longitudeResolution = binaryReader.ReadDouble();
				double latitudeResolution = binaryReader.ReadDouble();
				int columns = binaryReader.ReadInt32();
				int rows = binaryReader.ReadInt32();
				// The last node lies columns - 1 steps past the first one. With an origin of -10,
				// a spacing of 0.5 and 41 columns, the end longitude is -10 + 0.5 * 40 = 10.
				double endLongitude = startLongitude + longitudeResolution * (columns - 1);
				double endLatitude = startLatitude + latitudeResolution * (rows - 1);
				// Each point is built latitude first, even though the header stores longitude
				// first.
				GridFileProperties = new GridFileProperties<GeographicPoint>(Path.GetFileName(FileName), new FileInfo(FileName).Length, new GeographicPoint((Angle)startLatitude, (Angle)startLongitude), new GeographicPoint((Angle)endLatitude, (Angle)endLongitude), new GeographicPoint((Angle)latitudeResolution, (Angle)longitudeResolution), columns, rows);
			}
			catch (FormatException)
			{
				// Only FormatException is mapped to UnknownFileFormat. Other read errors, such as
				// a file that ends inside the header, propagate to the caller.
				InitializationResult = GridInitializationResult.UnknownFileFormat;
				return InitializationResult;
			}
			InitializationResult = GridInitializationResult.Success;
			return InitializationResult;
		}
	}

	protected override GeographicPoint Convert(GeographicPoint point, CoordinateOperationDirection direction)
	{
		if (direction == CoordinateOperationDirection.Forward)
		{
			return ConvertCore(point, direction);
		}
		return ConvertIteration(point);
	}

	protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<Int32> point, Int32 size)
	{
		if (point == null)
		{
			throw new ArgumentNullException(StringTable.Get(-88292910));
		}
		double[][] latitudeShifts = GridInterpolationBase<GeographicPoint>.CreateGrid(size);
		double[][] longitudeShifts = GridInterpolationBase<GeographicPoint>.CreateGrid(size);
		int[] rowOffsets = new int[size];
		for (int row = 0; row < rowOffsets.Length; row++)
		{
			// Each entry is the node index where one file row of the block begins. The rows run
			// from point.Ordinate - (size - 1) up to point.Ordinate, and each starts at column
			// point.Abscissa. With 100 columns, ordinate 10, abscissa 5 and size 4, the entries
			// are 705, 805, 905 and 1005.
			rowOffsets[row] = GridFileProperties.Columns * (point.Ordinate + row - (size - 1)) + point.Abscissa;
		}
		using (FileStream fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
		using (BinaryReader binaryReader = new BinaryReader(fileStream))
		{
			// Node data begins at byte 160, and each node takes two 4-byte floats. Node 705
			// therefore starts at 160 + 705 * 8 = 5800.
			long offset = 160 + rowOffsets[0] * 2 * 4;
			binaryReader.BaseStream.Seek(offset, SeekOrigin.Begin);
			// The lowest file row is read first, into array row size - 1, so array row 0 ends up
			// holding the row at point.Ordinate. Each later row is reached by a seek relative to
			// the current position.
			for (int row = size - 1; row >= 0; row--)
			{
				if (row < size - 1)
				{
					offset = 160 + rowOffsets[size - (1 + row)] * 2 * 4 - binaryReader.BaseStream.Position;
					binaryReader.BaseStream.Seek(offset, SeekOrigin.Current);
				}
				for (int column = 0; column < size; column++)
				{
					// Each node gives its longitude value first and its latitude value second, and
					// the latitude value is stored with its sign flipped.
					longitudeShifts[row][column] = binaryReader.ReadSingle();
					latitudeShifts[row][column] = -binaryReader.ReadSingle();
				}
			}
			// The anchor is the node at file row point.Ordinate and column point.Abscissa, which
			// is the node in array row 0, column 0.
			Angle latitude = (Angle)(GridFileProperties.Start.Latitude + point.Ordinate * GridFileProperties.Resolution.Latitude);
			Angle longitude = (Angle)(GridFileProperties.Start.Longitude + point.Abscissa * GridFileProperties.Resolution.Longitude);
			GeographicPoint anchor = new GeographicPoint(latitude, longitude);
			return new GridData<GeographicPoint>(new List<double[][]> { latitudeShifts, longitudeShifts }, anchor, GridFileProperties.Resolution);
		}
	}
}
