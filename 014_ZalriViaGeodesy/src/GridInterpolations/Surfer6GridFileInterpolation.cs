/*
 * Reads Surfer 6 grid files, binary (DSBB) or ASCII (DSAA), holding one value per node for the
 * altitude axis, and hands square windows of those values to the grid interpolation base class.
 * Initialize must succeed before any window is read. It checks the file ID and reads the header's
 * node counts, bounds and value range into GridFileProperties and the minimum and maximum fields,
 * and for ASCII files it also sets linesPerRow. GetUpdatedGridData reopens the file on each call
 * and reads size rows of size values ending at the requested row. It stores the first row read at
 * the highest grid index and turns values outside the header range into NaN.
 */
namespace ZalriVia.Geodesy.GridInterpolations {

  using GeographicTransformations;
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;
  using System.IO;
  using System.Text;

  /// <summary>
  /// Implements Vertical (Geoid) geodetic datum transformation base on Surfer 6 geoid model files.
  /// </summary>
  [CoordinateOperationMethod(CoordinateOperationMethod.Surfer6GridBinaryFileInterpolation)]
  [CoordinateOperationMethod(CoordinateOperationMethod.Surfer6GridAsciiFileInterpolation)]
  [GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
  public sealed class Surfer6GridFileInterpolation : GeographicGridInterpolationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, IGridInterpolation<GeographicPoint> {

    /// <summary>
    /// Number of text lines one grid row spans in an ASCII file; only the ASCII branch of
    /// Initialize sets it, and only the ASCII read path uses it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int linesPerRow;
    /// <summary>
    /// Value range from the file header, NaN until Initialize reads it; every read value is checked
    /// against this range.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private double maximumValue = Double.NaN,
                   minimumValue = Double.NaN;

    /// <summary>
    /// Initializes a new instance of the <see cref="Surfer6GridFileInterpolation"/> class.
    /// </summary>
    /// <param name="method">The method.</param>
    /// <param name="parameters">The parameters.</param>
    public Surfer6GridFileInterpolation(
      Surfer6GridFileInterpolationParameters parameters, CoordinateOperationMethod method
    ) : base(parameters: parameters, method: method, axes: new List<GeographicAxis>() { GeographicAxis.Altitude }, AxesOrientation.EastNorth) {

      // Rejects every method but the two Surfer variants, so the switches in Initialize and
      // GetUpdatedGridData only ever meet these two cases.
      switch(method) {
        case CoordinateOperationMethod.Surfer6GridBinaryFileInterpolation:
        case CoordinateOperationMethod.Surfer6GridAsciiFileInterpolation:
          break;
        default:
          throw new ArgumentOutOfRangeException(paramName: nameof(method));
      }

    }

    /// <summary>
    /// Detect and initializes the geoid model file.
    /// </summary>
    /// <returns></returns>
    public override GridInitializationResult Initialize() {

      const string surferGridFileId = @"DSAA";
      const string surferBinaryGridFileId = @"DSBB";

      // Base initialization runs first; if it fails, its result is returned and the file is not
      // opened here.
      if(base.Initialize() != GridInitializationResult.Success) {
        return base.InitializationResult;
      }

      switch(this.Method) {

        case CoordinateOperationMethod.Surfer6GridBinaryFileInterpolation:

          // The file is opened read-only and disposed at the end of the block, so no handle is
          // kept after initialization.
          using(var fileStream = File.Open(path: this.FileName, mode: FileMode.Open, access: FileAccess.Read, share: FileShare.Read))
          using(var binReader = new BinaryReader(input: fileStream)) {

            // The binary header takes 56 bytes: a 4-byte ID, two 2-byte node counts and six 8-byte
            // doubles (bounds and value range).
            if(binReader.BaseStream.Length < 56L) {
              this.InitializationResult = GridInitializationResult.IncompleteFile;
              return this.InitializationResult;
            }

            // The first four bytes of a DSBB - Surfer 6 Binary Grid file constitute the ID.
            var id = Encoding.ASCII.GetString(binReader.ReadBytes(sizeof(int)), 0, sizeof(int));

            if(id != surferBinaryGridFileId) {
              this.InitializationResult = GridInitializationResult.UnknownFileFormat;
              return this.InitializationResult;
            }

            var abscissaCount = binReader.ReadInt16();
            var ordinateCount = binReader.ReadInt16();
            var west = binReader.ReadDouble();                // Westernmost longitude
            var east = binReader.ReadDouble();                // Easternmost longitude
            var south = binReader.ReadDouble();               // Southernmost latitude
            var north = binReader.ReadDouble();               // Northernmost latitude

            // Longitudes above 180 are moved into the -180..180 range, e.g. 350 becomes -10.
            if(west > 180D) { west -= 360; }
            if(east > 180D) { east -= 360; }

            minimumValue = binReader.ReadDouble();            // Minimum geoid undulation value encountered in the grid
            maximumValue = binReader.ReadDouble();            // Maximum geoid undulation value encountered in the grid

            // Node spacing is the extent divided by the gaps between nodes: west 10, east 20 and
            // 11 columns give (20 - 10) / 10 = 1 degree. This value is passed as the longitude of
            // the resolution.
            var latitudeResolution = (east - west) / (abscissaCount - 1);
            var longitudeResolution = (north - south) / (ordinateCount - 1);

            // GeographicPoint is a Y,X tuple.

            GridFileProperties = new GridFileProperties<GeographicPoint>(
              fileName: Path.GetFileName(path: this.FileName),
              size: binReader.BaseStream.Length,
              start: new GeographicPoint(latitude: south, longitude: west, angleUnit: AngleUnit.Degree),
              end: new GeographicPoint(latitude: north, longitude: east, angleUnit: AngleUnit.Degree),
              resolution: new GeographicPoint(latitude: longitudeResolution, longitude: latitudeResolution, angleUnit: AngleUnit.Degree),
              columns: abscissaCount,
              rows: ordinateCount
            );

            // The data after the header must hold Count values of 4 bytes each; a shorter file is
            // reported as incomplete rather than failing later on a read.
            if((56 + (this.GridFileProperties.Count * sizeof(float))) > binReader.BaseStream.Length) {
              this.InitializationResult = GridInitializationResult.IncompleteFile;
              return this.InitializationResult;
            }

          }

          break;

        case CoordinateOperationMethod.Surfer6GridAsciiFileInterpolation:

          using(var fileStream = File.Open(path: this.FileName, mode: FileMode.Open, access: FileAccess.Read, share: FileShare.Read))
          using(var reader = new StreamReader(stream: fileStream)) {

            // An ASCII grid must start with the DSAA line exactly as written, with no surrounding
            // whitespace.
            if(reader.ReadLine() != surferGridFileId) {
              this.InitializationResult = GridInitializationResult.UnknownFileFormat;
              return this.InitializationResult;
            }

            // DSAA Grid ID records:
            // X-axis grid count (i.e., columns count); (ushort)
            // Y-axis grid count (i.e., rows count); (ushort)
            var abscissasOrdinates = reader.ReadLine()?.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // DSAA grid bounding rectangle records:
            // western (longitude) boundary; eastern (longitude) boundary;
            var west_east = reader.ReadLine()?.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // DSAA grid bounding rectangle records:
            // southern (latitude) boundary; northern (latitude) boundary;
            var south_north = reader.ReadLine()?.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // DSAA grid range limits:
            // minimum value of grid (m), maximum value of grid
            var minimum_maximum = reader.ReadLine()?.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // ReadLine returns null at end of file, and the ?. chain passes that null on, so a
            // file ending inside the header is rejected here.
            if(abscissasOrdinates == null || west_east == null || south_north == null || minimum_maximum == null) {
              this.InitializationResult = GridInitializationResult.UnknownFileFormat;
              return this.InitializationResult;
            }

            String abscissasOrdinatesLine;

            // Blank lines before the first data line are skipped; a null line ends the loop
            // because null?.Length is not equal to 0.
            do { abscissasOrdinatesLine = reader.ReadLine()?.Trim(); }
            while(abscissasOrdinatesLine?.Length == 0);

            if(abscissasOrdinatesLine == null) {
              this.InitializationResult = GridInitializationResult.UnknownFileFormat;
              return this.InitializationResult;
            }

            // The number of values on the first data line is taken as the wrap width for every
            // row.
            var groupedAbscissasCount = abscissasOrdinatesLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length;

            // FormatException covers malformed numbers, IndexOutOfRangeException a header line
            // with fewer than two fields, and OverflowException a node count outside the UInt16
            // range.
            try {

              var abscissaCount = UInt16.Parse(abscissasOrdinates[0], NumberStyles.Integer, CultureInfo.InvariantCulture);
              var ordinateCount = UInt16.Parse(abscissasOrdinates[1], NumberStyles.Integer, CultureInfo.InvariantCulture);

              var west = Double.Parse(west_east[0], NumberStyles.Float, CultureInfo.InvariantCulture);
              var north = Double.Parse(south_north[1], NumberStyles.Float, CultureInfo.InvariantCulture);
              var east = Double.Parse(west_east[1], NumberStyles.Float, CultureInfo.InvariantCulture);
              var south = Double.Parse(south_north[0], NumberStyles.Float, CultureInfo.InvariantCulture);

              if(west > 180D) { west -= 360; }
              if(east > 180D) { east -= 360; }

              var latitudeResolution = (east - west) / (abscissaCount - 1);
              var longitudeResolution = (north - south) / (ordinateCount - 1);

              minimumValue = Double.Parse(minimum_maximum[0], NumberStyles.Float, CultureInfo.InvariantCulture);
              maximumValue = Double.Parse(minimum_maximum[1], NumberStyles.Float, CultureInfo.InvariantCulture);

              // GeographicPoint is a Y,X tuple.

              GridFileProperties = new GridFileProperties<GeographicPoint>(
                fileName: Path.GetFileName(path: this.FileName),
                size: new FileInfo(fileName: this.FileName).Length,
                start: new GeographicPoint(latitude: south, longitude: west, angleUnit: AngleUnit.Degree),
                end: new GeographicPoint(latitude: north, longitude: east, angleUnit: AngleUnit.Degree),
                resolution: new GeographicPoint(latitude: longitudeResolution, longitude: latitudeResolution, angleUnit: AngleUnit.Degree),
                columns: abscissaCount,
                rows: ordinateCount
              );

              // Rows wrap over several lines: 361 columns at 10 values per line give ceil(36.1) =
              // 37 lines per row.
              linesPerRow = (Int32)Math.Ceiling(a: abscissaCount / (Double)groupedAbscissasCount);

            } catch(FormatException) {

              this.InitializationResult = GridInitializationResult.UnknownFileFormat;
              return this.InitializationResult;

            } catch(IndexOutOfRangeException) {

              this.InitializationResult = GridInitializationResult.UnknownFileFormat;
              return this.InitializationResult;

            } catch(OverflowException) {

              this.InitializationResult = GridInitializationResult.UnknownFileFormat;
              return this.InitializationResult;

            }

          }

          break;

      }

      this.InitializationResult = GridInitializationResult.Success;
      return this.InitializationResult;

    }

    /// <summary>
    /// Gets the (cropped) grid data at the given grid point.
    /// </summary>
    /// <param name="point">The grid table point defining the position of a sub-grid.</param>
    /// <param name="size">The dimension of the sub-grid.</param>
    /// <returns></returns>
    protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<Int32> point, Int32 size) {

      // Only point is checked; size is passed to CreateGrid unchecked.
      if(point == null) {
        throw new ArgumentNullException(nameof(point));
      }

      // The window is filled as grid[Y][X] with Y and X from 0 to size - 1.
      var grid = CreateGrid(size: size);

      switch(this.Method) {

        case CoordinateOperationMethod.Surfer6GridBinaryFileInterpolation:

          // addr[Y] is the index of the first value to read in file row point.Ordinate - (size -
          // 1) + Y. With 100 columns, Abscissa 5, Ordinate 10 and size 4, these are 705, 805, 905
          // and 1005.
          var addr = new Int32[size];

          for(var Y = 0; Y < size; Y++) {
            addr[Y] = (this.GridFileProperties.Columns * ((point.Ordinate + Y) - (size - 1))) + point.Abscissa;
          }

          using(var fileStream = File.Open(path: this.FileName, mode: FileMode.Open, access: FileAccess.Read, share: FileShare.Read))
          using(var reader = new BinaryReader(input: fileStream)) {

            // With addr[0] = 705 the read starts at byte 56 + 2820 = 2876.
            long offset = 56 + (addr[0] * sizeof(float)); // 56 + FirstRecordNumber * 4

            reader.BaseStream.Seek(offset: offset, origin: SeekOrigin.Begin);

            // Transform grid processing order to north to south.
            for(var Y = size - 1; Y >= 0; Y--) {

              // Locate the next row in the output grid.
              if(Y < size - 1) {
                // Seek next record.
                var seek = 56 + (addr[size - (1 + Y)] * sizeof(float)) - ((size * sizeof(float)) + offset);
                // After reading size floats the stream sits at offset + size * 4, and the relative
                // seek moves to the next row's start. In the example this is 3276 - 2892 = 384
                // bytes, i.e. (100 - 4) * 4. The return value becomes the new offset for the next
                // row.
                offset = reader.BaseStream.Seek(offset: seek, origin: SeekOrigin.Current);
              }

              for(var X = 0; X < size; X++) {
                var gridData = reader.ReadSingle();
                // A value outside the header range, widened by 0.0001 at each end, is stored as
                // NaN.
                grid[Y][X] = (gridData < minimumValue - .0001) || (gridData > maximumValue + .0001) ? Double.NaN : gridData;
              }

            }

          }

          break;

        case CoordinateOperationMethod.Surfer6GridAsciiFileInterpolation:

          using(var fileStream = File.Open(path: this.FileName, mode: FileMode.Open, access: FileAccess.Read, share: FileShare.Read))
          using(var reader = new StreamReader(stream: fileStream)) {

            // Skips the five header lines: ID, node counts, X bounds, Y bounds and value range.
            for(var i = 0; i < 5; ++i) {
              // Skip header information.
              reader.ReadLine();
            }

            // Counts the whole grid rows skipped so far; reading stops at row point.Ordinate -
            // (size - 1), the first row of the window.
            var offset = 0;

            while(offset < point.Ordinate - (size - 1)) {
              // Locate the next data grid  row in the input grid data.
              for(var X = 0; X < linesPerRow; X++) {
                // Each pass consumes one non-blank line plus any blank lines before it, so blank
                // lines do not count toward linesPerRow.
                while((reader.ReadLine()?.Trim().Length == 0)) { }
              }
              offset++;
            }

            var Y = size - 1;

            // Rows are filled from grid[size - 1] down to grid[0], the same order as the binary
            // branch.
            while(Y >= 0) {

              var sBuilder = new StringBuilder(capacity: this.GridFileProperties.Columns * 10);

              for(var i = 0; i < linesPerRow; i++) {
                String line;
                // At end of file line is null; appending null adds nothing, so the joined row
                // holds fewer values.
                while((line = reader.ReadLine()) != null && line.Trim().Length == 0) { }
                // Lines are joined with a space so that the last and first values of wrapped
                // lines stay apart.
                sBuilder.Append(line).Append(' ');
              }

              // Splitting the joined lines gives one entry per column, indexed from 0 at the
              // western edge.
              var records = sBuilder.ToString().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

              for(var X = 0; X < size; X++) {

                try {

                  // Only columns point.Abscissa through point.Abscissa + size - 1 are parsed;
                  // other values in the row are skipped.
                  var gridData = Double.Parse(records[point.Abscissa + X], NumberStyles.Float, CultureInfo.InvariantCulture);

                  // Discard grid data outside the value range found in the grid file header.

                  grid[Y][X] = (gridData < minimumValue - .0001) || (gridData > maximumValue + .0001) ? Double.NaN : gridData;

                } catch(FormatException) {

                  // Only a FormatException is turned into NaN here; any other exception from this
                  // block leaves the method.
                  grid[Y][X] = Double.NaN;

                }

              }

              Y--;

            }

          }

          break;

      }

      // The origin is the node at row point.Ordinate and column point.Abscissa: Start plus the
      // node counts times the resolution.
      var grid_position = new GeographicPoint(
        latitude: (Angle)(this.GridFileProperties.Start.Latitude + (point.Ordinate * this.GridFileProperties.Resolution.Latitude)),
        longitude: (Angle)(this.GridFileProperties.Start.Longitude + (point.Abscissa * this.GridFileProperties.Resolution.Longitude))
      );

      // The window is returned as a single grid layer, matching the one altitude axis given to the
      // base constructor.
      return new GridData<GeographicPoint>(grids: new List<Double[][]>() { grid }, origin: grid_position, resolution: this.GridFileProperties.Resolution);

    }
  }
}
