/*
 * Reads NADCON5/VERTCON3-style binary grids and supplies their values to the base grid
 * interpolation. Each axis (latitude shift, longitude shift, height shift) has its own file with a
 * 52-byte header, and the byte order is detected from an identifier at offset 44. Initialize must
 * run before any conversion. It splits the combined file name into per-axis paths, reads every
 * header, checks that the grids share extent and size, and stores each file's byte order.
 * GetUpdatedGridData then turns a grid node into byte offsets, reads a square block of float32
 * values from each file, and returns them in axis order as GridData for the base class to
 * interpolate.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZalriVia.Geodesy.GeographicTransformations;
namespace ZalriVia.Geodesy.GridInterpolations {
	/// <summary>
	/// NADCON5 三维网格文件插值
	/// </summary>
	[GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
	[CoordinateOperationMethod(CoordinateOperationMethod.Nadcon52DFileInterpolation)]
	[CoordinateOperationMethod(CoordinateOperationMethod.Nadcon53DFileInterpolation)]
	[CoordinateOperationMethod(CoordinateOperationMethod.Vertcon3FileInterpolation)]
	public sealed class Nadcon5FileInterpolation : GeographicGridInterpolationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, IGridInterpolation<GeographicPoint> {
		/// <summary>
		/// 纬度网格文件是否为小端模式
		/// </summary>
		private bool latitudeHead;

		/// <summary>
		/// 经度网格文件是否为小端模式
		/// </summary>
		private bool longitudeHead;

		/// <summary>
		/// 椭球高网格文件是否为小端模式
		/// </summary>
		private bool ellipsoidalHead;

		/// <summary>
		/// 纬度网格文件属性
		/// </summary>
		private GridFileProperties<GeographicPoint> latitudeFileProperties;

		/// <summary>
		/// 经度网格文件属性
		/// </summary>
		private GridFileProperties<GeographicPoint> longitudeFileProperties;

		/// <summary>
		/// 椭球高网格文件属性
		/// </summary>
		private GridFileProperties<GeographicPoint> ellipsoidalFileProperties;

		/// <summary>
		/// 纬度网格文件
		/// </summary>
		private string latitudeFile = string.Empty;

		/// <summary>
		/// 经度网格文件
		/// </summary>
		private string longitudeFile = string.Empty;

		/// <summary>
		/// 椭球高网格文件
		/// </summary>
		private string ellipsoidalHeightFile = string.Empty;

		/// <summary>
		/// Minimum count of comma-separated file names each method needs when the base check
		/// reports FileNotFound; for example, the NADCON5 2D method needs a latitude and a
		/// longitude grid, so 2.
		/// </summary>
		private static readonly Dictionary<CoordinateOperationMethod, byte> liveGridFilesCount = new Dictionary<CoordinateOperationMethod, byte> {
			[CoordinateOperationMethod.Vertcon3FileInterpolation] = 1,
			[CoordinateOperationMethod.Nadcon52DFileInterpolation] = 2,
			[CoordinateOperationMethod.Nadcon53DFileInterpolation] = 3,
		};

		/// <summary>
		/// 初始化实例
		/// </summary>
		public Nadcon5FileInterpolation(Nadcon5FileInterpolationParameters parameters, CoordinateOperationMethod method)
			: base(parameters, method, new List<GeographicAxis> { GeographicAxis.Latitude, GeographicAxis.Longitude }, AxesOrientation.EastNorth) {
			// The base receives Latitude and Longitude. The 3D method appends Altitude, Vertcon3
			// keeps Altitude only, and any other method throws. The order of Axes matches the
			// order of the arrays GetUpdatedGridData returns.
			switch (method) {
				case CoordinateOperationMethod.Nadcon52DFileInterpolation:
					break;
				case CoordinateOperationMethod.Nadcon53DFileInterpolation:
					Axes.Add(GeographicAxis.Altitude);
					break;
				case CoordinateOperationMethod.Vertcon3FileInterpolation:
					Axes.Clear();
					Axes.Add(GeographicAxis.Altitude);
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		#region 初始化方法

		/// <summary>
		/// 初始化实现类执行参数
		/// </summary>
		/// <returns></returns>
		public override GridInitializationResult Initialize() {
			// 执行参数有效性判断
			var result = base.Initialize();
			// On Success the whole FileName is taken as one height grid. On FileNotFound the name
			// is treated as a comma-joined list of paths, as built by the parameters' FileName.
			// Any other result ends initialization unchanged.
			switch (result) {
				case GridInitializationResult.Success:
					// 文件名通过格式化传递
					ellipsoidalHeightFile = FileName;
					break;
				case GridInitializationResult.FileNotFound:
					// RemoveEmptyEntries drops empty items, so "a,,b" yields two names.
					var fileNames = FileName.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries);
					// Too few names for the method, or a Vertcon3 file the base check did not find,
					// ends initialization with the result the base check already set.
					if (fileNames.Length < liveGridFilesCount[Method] || Method == CoordinateOperationMethod.Vertcon3FileInterpolation) {
						return InitializationResult;
					}
					// For example, "lat.b,lon.b,eh.b" sets the latitude, longitude and height
					// paths in that order; with exactly two names the height path stays empty.
					if (fileNames.Length > 1) {
						latitudeFile = fileNames[0];
						longitudeFile = fileNames[1];
					}
					if (fileNames.Length > 2) {
						ellipsoidalHeightFile = fileNames[2];
					}
					break;
				default:
					return InitializationResult;
			}
			switch (Method) {
				// Only the Success branch reaches this case, because FileNotFound returns early
				// for Vertcon3. The header is therefore read from FileName itself, even though the
				// local variable is named latitudeFileInfo.
				case CoordinateOperationMethod.Vertcon3FileInterpolation:
					// 获取网格文件属性
					var latitudeFileInfo = SetGridFileProperties(FileName);
					ellipsoidalHead = latitudeFileInfo.IsLittleEndian;
					ellipsoidalFileProperties = latitudeFileInfo.GridFileProperties;
					if (latitudeFileInfo.InitializationResult != GridInitializationResult.Success) {
						InitializationResult = latitudeFileInfo.InitializationResult;
						return InitializationResult;
					}
					// 对网格文件重新赋值
					GridFileProperties = new GridFileProperties<GeographicPoint>(Path.GetFileName(FileName), ellipsoidalFileProperties.Size, ellipsoidalFileProperties.Start, ellipsoidalFileProperties.End, ellipsoidalFileProperties.Resolution, ellipsoidalFileProperties.Columns, ellipsoidalFileProperties.Rows);
					InitializationResult = GridInitializationResult.Success;
					return InitializationResult;
				case CoordinateOperationMethod.Nadcon52DFileInterpolation:
				case CoordinateOperationMethod.Nadcon53DFileInterpolation:
					// 获取纬度网格文件属性
					var latitudeFileInfo2 = SetGridFileProperties(latitudeFile);
					latitudeFileProperties = latitudeFileInfo2.GridFileProperties;
					latitudeHead = latitudeFileInfo2.IsLittleEndian;
					if (latitudeFileInfo2.InitializationResult != GridInitializationResult.Success) {
						InitializationResult = latitudeFileInfo2.InitializationResult;
						return InitializationResult;
					}
					// 获取经度网格文件属性
					var longitudeFileInfo = SetGridFileProperties(longitudeFile);
					longitudeFileProperties = longitudeFileInfo.GridFileProperties;
					longitudeHead = longitudeFileInfo.IsLittleEndian;
					if (longitudeFileInfo.InitializationResult != GridInitializationResult.Success) {
						InitializationResult = longitudeFileInfo.InitializationResult;
						return InitializationResult;
					}
					// The latitude and longitude grids must agree on start, end, column count and
					// row count; resolution is not compared here.
					if (!latitudeFileProperties.Start.Equals(longitudeFileProperties.Start) || !latitudeFileProperties.End.Equals(longitudeFileProperties.End)
					    || !latitudeFileProperties.Columns.Equals(longitudeFileProperties.Columns) || !latitudeFileProperties.Rows.Equals(longitudeFileProperties.Rows)) {
						InitializationResult = GridInitializationResult.DifferentGridFileProperties;
						return InitializationResult;
					}
					// 若方法为3D网格文件插值。则获取椭球高网格文件属性
					if (Method == CoordinateOperationMethod.Nadcon53DFileInterpolation) {
						var ellipsoidalFile = SetGridFileProperties(ellipsoidalHeightFile);
						ellipsoidalFileProperties = ellipsoidalFile.GridFileProperties;
						ellipsoidalHead = ellipsoidalFile.IsLittleEndian;
						if (ellipsoidalFile.InitializationResult != GridInitializationResult.Success) {
							InitializationResult = ellipsoidalFile.InitializationResult;
							return InitializationResult;
						}
						if (!ellipsoidalFileProperties.Start.Equals(longitudeFileProperties.Start) || !ellipsoidalFileProperties.End.Equals(longitudeFileProperties.End)
						    || !ellipsoidalFileProperties.Columns.Equals(longitudeFileProperties.Columns) || !ellipsoidalFileProperties.Rows.Equals(latitudeFileProperties.Rows)) {
							InitializationResult = GridInitializationResult.DifferentGridFileProperties;
							return InitializationResult;
						}
					}
					// 对网格文件重新赋值
					GridFileProperties = new GridFileProperties<GeographicPoint>(FileName, latitudeFileProperties.Size + longitudeFileProperties.Size + ellipsoidalFileProperties.Size, latitudeFileProperties.Start, latitudeFileProperties.End,
						latitudeFileProperties.Resolution, latitudeFileProperties.Columns, latitudeFileProperties.Rows);
					// The combined properties built above sum the file sizes and take extent,
					// resolution, columns and rows from the latitude grid.
					InitializationResult = GridInitializationResult.Success;
					return InitializationResult;
				default:
					InitializationResult = GridInitializationResult.Unknown;
					return InitializationResult;
			}
		}

		#endregion

		#region 实现基类抽象方法

		/// <summary>
		/// 坐标插值处理
		/// </summary>
		/// <param name="point">插值点</param>
		/// <param name="direction">插值方向</param>
		/// <returns>插值后坐标</returns>
		protected override GeographicPoint Convert(GeographicPoint point, CoordinateOperationDirection direction) {
			// For Vertcon3, a requested direction equal to the configured OperationDirection maps
			// to Forward and any other to Reverse, and both go through ConvertCore. For NADCON5,
			// Forward applies ConvertCore directly, while Reverse uses ConvertIteration.
			return Method == CoordinateOperationMethod.Vertcon3FileInterpolation
				? ConvertCore(point, (OperationDirection == direction ? CoordinateOperationDirection.Forward : CoordinateOperationDirection.Reverse))
				: direction == CoordinateOperationDirection.Forward ? ConvertCore(point, direction) : ConvertIteration(point);
		}

		/// <summary>
		/// 获取更新后的网格数据集合
		/// </summary>
		/// <param name="point">网格数据中点</param>
		/// <param name="size">网格规格</param>
		/// <returns>更新后的网格数据集合</returns>
		protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size) {
			// Each data row holds Columns float32 values framed by 4 bytes before and 4 after,
			// hence stride = Columns*4+8. index[0] is an absolute offset: the 52-byte header, then
			// rows from Ordinate-(size-1), then 4 framing bytes, then Abscissa columns. Each later
			// entry is a relative skip from the end of one block row to the same column in the
			// next row. For example, with Columns=10, size=2 and point (5,3): stride=48,
			// index[0]=52+48*4+4+12=260 and index[1]=48-8=40, so after reading 8 bytes at 260 the
			// next read starts at 308.
			if (point == null) throw new ArgumentNullException();
			var index = new int[size];
			var stride = GridFileProperties.Columns * 4 + 8;
			index[0] = 52 + stride * (point.Ordinate - (size - 1)) + 4 + point.Abscissa * 4;
			for (var i = 1; i < size; i++) index[i] = stride - 4 * size;
			// Geographic position of the requested node: Start plus the node indices times the
			// resolution, with Ordinate as latitude and Abscissa as longitude.
			var indexPoint = new GeographicPoint((Angle)(GridFileProperties.Start.Latitude + point.Ordinate * GridFileProperties.Resolution.Latitude), (Angle)(GridFileProperties.Start.Longitude + point.Abscissa * GridFileProperties.Resolution.Longitude)).Shorten();
			switch (Method) {
				case CoordinateOperationMethod.Nadcon52DFileInterpolation:
				case CoordinateOperationMethod.Nadcon53DFileInterpolation:
					var latitudes = FillGridData(latitudeFile, index, GeographicAxis.Latitude, latitudeHead);
					var longitudes = FillGridData(longitudeFile, index, GeographicAxis.Longitude, longitudeHead);
					// The arrays are added in the same order as Axes: latitude, longitude, then
					// height for 3D.
					if (Method == CoordinateOperationMethod.Nadcon52DFileInterpolation) return new GridData<GeographicPoint>(new List<double[][]> { latitudes, longitudes }, indexPoint, GridFileProperties.Resolution);
					var ellipsoidals = FillGridData(ellipsoidalHeightFile, index, GeographicAxis.Altitude, ellipsoidalHead);
					return new GridData<GeographicPoint>(new List<double[][]> { latitudes, longitudes, ellipsoidals }, indexPoint, GridFileProperties.Resolution);
				case CoordinateOperationMethod.Vertcon3FileInterpolation:
					var verticals = FillGridData(ellipsoidalHeightFile, index, GeographicAxis.Altitude, ellipsoidalHead);
					return new GridData<GeographicPoint>(new List<double[][]> { verticals }, indexPoint, GridFileProperties.Resolution);
			}
			// Reached only for a method outside the three handled above; it returns no arrays.
			return new GridData<GeographicPoint>(new List<double[][]>(), indexPoint, GridFileProperties.Resolution);
		}
		#endregion

		#region 辅助方法
		/// <summary>
		/// 设置网格文件属性
		/// </summary>
		/// <param name="path">网格文件路径</param>
		/// <returns>当前实例的GridFileProperties</returns>
		private static (GridFileProperties<GeographicPoint> GridFileProperties, GridInitializationResult InitializationResult, bool IsLittleEndian) SetGridFileProperties(string path) {
			// Header layout as read below: doubles at 4, 12, 20 and 28 (start latitude, start
			// longitude, and the two resolutions), int32 counts at 36 and 40, and the byte-order
			// identifier at 44. The identifier is read in host order. A value of 1 means the
			// file's order matches the host's; the reversed pattern means every later field must
			// be byte-reversed before BitConverter reads it. Any other value gives
			// UnknownFileFormat.
			GridFileProperties<GeographicPoint> properties;
			byte[] head;
			bool littleEndian;
			using (var stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read)) {
				using (var binaryReader = new BinaryReader(stream)) {
					// 获取并判断头文件的字节数量
					if (binaryReader.BaseStream.Length < 52)
						return (default, GridInitializationResult.IncompleteFile, false);
					// 读取文件头信息
					head = binaryReader.ReadBytes(52);
					// 判断字节序
					var identifier = BitConverter.ToInt32(head.Skip(44).Take(4).ToArray(), 0);
					switch (identifier) {
						case 1:
							littleEndian = true;
							break;
						case 0x01000000:
							littleEndian = false;
							break;
						default:
							return (default, GridInitializationResult.UnknownFileFormat, false);
					}
					var latitude = littleEndian ? BitConverter.ToDouble(head, 4) : BitConverter.ToDouble(head.Skip(4).Take(8).Reverse().ToArray(), 0);
					var longitude = littleEndian ? BitConverter.ToDouble(head, 12) : BitConverter.ToDouble(head.Skip(12).Take(8).Reverse().ToArray(), 0);
					var resolutionLatitude = littleEndian ? BitConverter.ToDouble(head, 20) : BitConverter.ToDouble(head.Skip(20).Take(8).Reverse().ToArray(), 0);
					var resolutionLongitude = littleEndian ? BitConverter.ToDouble(head, 28) : BitConverter.ToDouble(head.Skip(28).Take(8).Reverse().ToArray(), 0);
					var columnCount = littleEndian ? BitConverter.ToInt32(head, 36) : BitConverter.ToInt32(head.Skip(36).Take(4).Reverse().ToArray(), 0);
					var rowCount = littleEndian ? BitConverter.ToInt32(head, 40) : BitConverter.ToInt32(head.Skip(40).Take(4).Reverse().ToArray(), 0);
					// 计算起点经纬度和结尾经纬度
					var end_lat = latitude + resolutionLatitude * (columnCount - 1);
					// End coordinates are start + resolution*(count-1); for example, start 20,
					// step 0.25 and count 5 give 21. Only start and end longitudes above 180 are
					// wrapped, so 235 becomes -125.
					var end_lon = longitude + resolutionLongitude * (rowCount - 1);
					if (longitude > 180d) longitude -= 360d;
					if (end_lon > 180d) end_lon -= 360d;
					properties = new GridFileProperties<GeographicPoint>(Path.GetFileName(path), binaryReader.BaseStream.Length,
						new GeographicPoint(latitude, longitude, AngleUnit.Degree), new GeographicPoint(end_lat, end_lon, AngleUnit.Degree),
						new GeographicPoint(resolutionLatitude, resolutionLongitude, AngleUnit.Degree), rowCount, columnCount);
					// 判断文件大小与头文件信息是否相符
					return 52 + columnCount * (rowCount * 4 + 8) > binaryReader.BaseStream.Length ? (default, GridInitializationResult.IncompleteFile, littleEndian) : (properties, GridInitializationResult.Success, littleEndian);
				}
			}
		}

		/// <summary>
		/// 填充网格数据集合
		/// </summary>
		/// <param name="path">网格文件路径</param>
		/// <param name="index">坐标点的字节流中的偏移量集合</param>
		/// <param name="axis">网格文件定位轴</param>
		/// <param name="littleEndian">坐标点展开后是否为小端模式</param>
		/// <returns>充满的网格数据</returns>
		private static double[][] FillGridData(string path, IReadOnlyList<int> index, GeographicAxis axis, bool littleEndian) {
			// Offsets in index are applied with SeekOrigin.Current on a freshly opened stream. The
			// first offset therefore acts as absolute, and the rest skip forward between block
			// rows.
			var indexLength = index.Count;
			// 创建经、纬度网格数据，并将网格数据集合按x、y轴填充
			var arrays = CreateGrid(indexLength);
			using (var stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read)) {
				using (var reader = new BinaryReader(stream)) {
					for (var row = 0; row < indexLength; row++) {
						reader.BaseStream.Seek(index[row], SeekOrigin.Current);
						for (var column = 0; column < indexLength; column++) {
							// Rows are stored bottom-up: the first row read goes to the last
							// array, so arrays[0] holds the row at the requested ordinate. All
							// values are negated. Latitude and longitude values are converted from
							// arc-seconds to radians, height keeps the file's unit, and any other
							// axis yields 0.
							var value = littleEndian ? reader.ReadSingle() : BitConverter.ToSingle(reader.ReadBytes(4).Reverse().ToArray(), 0);
							(arrays[indexLength - (1 + row)])[column] = axis == GeographicAxis.Altitude ? -value
								: axis == GeographicAxis.Latitude || axis == GeographicAxis.Longitude ? -Angle.ToRadian(value, AngleUnit.ArcSecond) : 0d;
						}
					}
					return arrays;
				}
			}
		}

		#endregion
	}
}
