/*
 * Immutable parameter set for the NADCON5/VERTCON3 interpolation: up to three grid paths,
 * interpolation mode, direction and a spatial reference id. It exposes these in two forms. One is
 * a parameter collection used for display and formatting. The other is a single comma-joined
 * FileName, which Nadcon5FileInterpolation.Initialize splits back into per-axis paths, so slot
 * order here decides which file is treated as latitude, longitude or height. Equality is defined
 * on that joined name together with direction and mode.
 */
using ZalriVia.Geodesy.GridInterpolations;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
namespace ZalriVia.Geodesy.GridInterpolations {
	/// <summary>
	/// NADCON5 三维网格文件插值过程的参数
	/// </summary>
	public readonly struct Nadcon5FileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IEquatable<Nadcon5FileInterpolationParameters>, IGridInterpolationParameters {
		/// <summary>
		/// 初始化参数
		/// </summary>
		/// <param name="latitudeFileName">纬度差值网格文件</param>
		/// <param name="longitudeFileName">经度差值网格文件</param>
		/// <param name="ellipsoidalHeightFileName">椭球高差值网格文件</param>
		/// <param name="interpolationMethod">插值模式</param>
		/// <param name="direction">操作方向</param>
		/// <param name="spatialReferenceId">空间参考系统编号</param>
		[CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeDifferenceFile)]
		[CoordinateOperationParameter(2, CoordinateOperationParameter.EllipsoidalHeightDifferenceFile)]
		[CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeDifferenceFile)]
		[CoordinateOperationParameter(3, CoordinateOperationParameter.InterpolationMethod)]
		[CoordinateOperationParameter(4, CoordinateOperationParameter.OperationDirection)]
		[CoordinateOperationParameter(5, CoordinateOperationParameter.SpatialReferenceId)]
		[CoordinateOperationMethod(CoordinateOperationMethod.Nadcon53DFileInterpolation)]
		public Nadcon5FileInterpolationParameters(string latitudeFileName, string longitudeFileName, string ellipsoidalHeightFileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "") {
			// Only Forward and Reverse are accepted; any other direction value throws before any
			// field is set.
			switch (direction) {
				case CoordinateOperationDirection.Forward:
				case CoordinateOperationDirection.Reverse:
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			// File names are stored as given. Later members read their Length, so they must not be
			// null; pass an empty string for an unused slot.
			LatitudeFileName = latitudeFileName;
			LongitudeFileName = longitudeFileName;
			EllipsoidalHeightFileName = ellipsoidalHeightFileName;
			InterpolationMethod = interpolationMethod;
			OperationDirection = direction;
			SpatialReferenceId = spatialReferenceId;
		}

		/// <summary>
		/// 纬度差值网格文件
		/// </summary>
		private readonly string LatitudeFileName;

		/// <summary>
		/// 经度差值网格文件
		/// </summary>
		private readonly string LongitudeFileName;

		/// <summary>
		/// 椭球高差值网格文件
		/// </summary>
		private readonly string EllipsoidalHeightFileName;

		/// <summary>
		/// 插值模式
		/// </summary>
		private readonly GridInterpolationMethod InterpolationMethod;

		/// <summary>
		/// 操作方向
		/// </summary>
		private readonly CoordinateOperationDirection OperationDirection;

		/// <summary>
		/// 空间参考系统编号
		/// </summary>
		public string SpatialReferenceId { get; }

		/// <inheritdoc />
		/// <summary>
		/// 操作集合
		/// </summary>
		public CoordinateOperationParameterCollection Parameters {
			// Builds a new collection on each access. Empty names are skipped, and only the file
			// name part of each path is shown, without directories. SpatialReferenceId is not
			// included.
			get {
				var parameters = new CoordinateOperationParameterCollection();
				if (LatitudeFileName.Length > 0) parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeDifferenceFile, Path.GetFileName(LatitudeFileName)));
				if (LongitudeFileName.Length > 0) parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeDifferenceFile, Path.GetFileName(LongitudeFileName)));
				// The height file is labelled EllipsoidalHeightDifferenceFile only when both
				// horizontal files were added (Count == 2). Otherwise it is labelled
				// VerticalOffsetFile; for example, with only a height file, as for Vertcon3.
				if (EllipsoidalHeightFileName.Length > 0) parameters.Add(parameters.Count == 2 ? new CoordinateOperationParameterEntry(CoordinateOperationParameter.EllipsoidalHeightDifferenceFile, Path.GetFileName(EllipsoidalHeightFileName)) : new CoordinateOperationParameterEntry(CoordinateOperationParameter.VerticalOffsetFile, Path.GetFileName(EllipsoidalHeightFileName)));
				parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, InterpolationMethod));
				// Interpolation mode and direction are always appended after the file entries,
				// whichever files are present.
				parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, OperationDirection));
				return parameters;
			}
		}

		/// <inheritdoc />
		/// <summary>
		/// 文件名
		/// </summary>
		string IGridInterpolationParameters.FileName {
			// Joins the non-empty paths with commas in latitude, longitude, height order. For
			// example, ("a.b", "c.b", "") gives "a.b,c.b", and three empty names give an empty
			// string. Full paths are kept here, unlike in Parameters, because Initialize opens
			// these files.
			get {
				var list = new List<string>();
				if (LatitudeFileName.Length > 0) list.Add(LatitudeFileName);
				if (LongitudeFileName.Length > 0) list.Add(LongitudeFileName);
				if (EllipsoidalHeightFileName.Length > 0) list.Add(EllipsoidalHeightFileName);
				var fileNames = string.Empty;
				foreach (var fileName in list) {
					// A comma goes in only between entries, so the result has no leading or
					// trailing comma.
					if (fileNames.Length > 0) fileNames += ",";
					fileNames += fileName;
				}
				return fileNames;
			}
		}

		/// <inheritdoc />
		/// <summary>
		/// 插值模式
		/// </summary>
		GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => InterpolationMethod;

		/// <inheritdoc />
		/// <summary>
		/// 操作方向
		/// </summary>
		CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => OperationDirection;

		/// <summary>
		/// 定义 ==
		/// </summary>
		public static bool operator ==(Nadcon5FileInterpolationParameters left, Nadcon5FileInterpolationParameters right) => left.Equals(right);

		/// <summary>
		/// 定义 !=
		/// </summary>
		public static bool operator !=(Nadcon5FileInterpolationParameters left, Nadcon5FileInterpolationParameters right) => !left.Equals(right);

		/// <inheritdoc />
		/// <summary>
		/// 实现 object.Equals
		/// </summary>
		public override bool Equals(object obj) => obj is Nadcon5FileInterpolationParameters parameters && Equals(parameters);

		/// <inheritdoc />
		/// <summary>
		/// 实现 IEquatable.Equals
		/// </summary>
		public bool Equals(Nadcon5FileInterpolationParameters other) => ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) && ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) && ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);

		/// <inheritdoc />
		[PublicAPI]
		public override int GetHashCode() => ((IGridInterpolationParameters)this).FileName.GetHashCode() ^ ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode() ^ SpatialReferenceId.GetHashCode();
		
		/// <inheritdoc />
		/// <summary>
		/// 转换为字符串
		/// </summary>
		public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

		/// <inheritdoc />
		/// <summary>
		/// 转换为字符串
		/// </summary>
		public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

		/// <summary>
		/// 转换为字符串
		/// </summary>
		public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

		/// <summary>
		/// 转换为字符串
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider) => string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), "{0" + format + "}", Parameters);
	}
}
