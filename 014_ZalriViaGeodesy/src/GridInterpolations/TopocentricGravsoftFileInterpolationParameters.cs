/*
 * Holds the fixed settings for the topocentric Gravsoft binary grid interpolation: the grid file
 * path, the interpolation method, the operation direction and a spatial reference id.
 * TopocentricGravsoftFileInterpolation takes an instance in its constructor and passes it on to
 * its base class. The constructor accepts only the Forward and Reverse directions. The Parameters
 * getter reports the file under the GeoidModelFile kind, giving only the file name, and adds the
 * method and direction. Equality and hashing use the same three values through the explicit
 * IGridInterpolationParameters members, and ToString wraps the parameter collection in a tag named
 * after the struct.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>表示闭塞坐标系内基于已知网格的插值参数。</summary>
    public readonly struct TopocentricGravsoftFileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<TopocentricGravsoftFileInterpolationParameters>
    {
        /// <summary>网格文件名。</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string m_FileName;
        /// <summary>插值方式。</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod m_InterpolationMethod;
        /// <summary>操作方向。</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection m_Direction;
        /// <summary>空间参考标识。</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string m_SpatialReferenceId;
        /// <summary>初始化一个闭塞坐标系内基于已知网格的插值实例。</summary>
        /// <param name="fileName">二维网格文件名。</param>
        /// <param name="interpolationMethod">插值方式。</param>
        /// <param name="direction">操作方向。</param>
        /// <param name="spatialReferenceId">空间参考标识。</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        [CoordinateOperationMethod(CoordinateOperationMethod.TopocentricGravsoftBinaryFileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public TopocentricGravsoftFileInterpolationParameters(string fileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Only Forward and Reverse pass this check. Any other value, such as an integer cast
            // to the enum, throws ArgumentOutOfRangeException before any field is set.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }

            // The path is kept exactly as passed, and no null or file check happens here. Equals
            // and GetHashCode call methods on it directly, so both need it to be non-null, which a
            // default instance of the struct does not satisfy.
            this.m_FileName = fileName;
            // The interpolation method is stored without any range check.
            this.m_InterpolationMethod = interpolationMethod;
            this.m_Direction = direction;
            // The spatial reference id enters neither equality, the hash nor the parameter list.
            this.m_SpatialReferenceId = spatialReferenceId;
        }

        /// <summary>获取空间参考标识。</summary>
        public string SpatialReferenceId => this.m_SpatialReferenceId;

        /// <summary>获取坐标操作参数集合。</summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // Every read builds a fresh collection, so callers may change the result without
                // affecting the struct or other callers.
                CoordinateOperationParameterCollection coordinateOperationParameters = new CoordinateOperationParameterCollection();
                // Path.GetFileName drops the directory part: for example, models/geoid.bin is
                // reported as geoid.bin. Two instances whose paths differ only by directory
                // therefore list the same entry while still being unequal.
                coordinateOperationParameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                // The method and direction follow in the same order as the constructor's parameter
                // positions 1 and 2.
                coordinateOperationParameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
                coordinateOperationParameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));

                return coordinateOperationParameters;
            }
        }

        /// <summary>
        /// The struct reads its private fields through these explicit members, and each cast of
        /// this to the interface boxes a copy.
        /// </summary>
        string IGridInterpolationParameters.FileName => this.m_FileName;

        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => this.m_InterpolationMethod;

        /// <summary>
        /// Equals compares the file name with a case-sensitive ordinal comparison, so paths that
        /// differ only in letter case or separator are unequal. GetHashCode combines the three hash
        /// codes with XOR.
        /// </summary>
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => this.m_Direction;
        /// <summary>指示指定的左值是否等于指定的右值。</summary>
        /// <param name="left">左值。</param>
        /// <param name="right">右值。</param>
        /// <returns>如果左右两值相等，则为真，否则为假。</returns>
        public static bool operator ==(TopocentricGravsoftFileInterpolationParameters left, TopocentricGravsoftFileInterpolationParameters right) => left.Equals(right);

        /// <summary>指示指定的左值是否不等于指定的右值。</summary>
        /// <param name="left">左值。</param>
        /// <param name="right">右值。</param>
        /// <returns>如果左右两值不相等，则为真，否则为假。</returns>
        public static bool operator !=(TopocentricGravsoftFileInterpolationParameters left, TopocentricGravsoftFileInterpolationParameters right) => !left.Equals(right);

        /// <summary>返回一个值来指示此实例是否等于指定的对象。</summary>
        /// <param name="obj">与当前实例相比较的对象。</param>
        /// <returns>如果此实例和指定的对象相等，则为真，否则为假。</returns>
        public override bool Equals(object obj) => obj is TopocentricGravsoftFileInterpolationParameters covcofip ? this.Equals(covcofip) : false;

        /// <summary>返回一个值来指示此实例是否等于指定的闭塞坐标系内基于已知网格的插值参数。</summary>
        /// <param name="other">与当前实例相比较的闭塞坐标系内基于已知网格的插值参数。</param>
        /// <returns>如果此实例和闭塞坐标系内基于已知网格的插值参数相等，则为真，否则为假。</returns>
        public bool Equals(TopocentricGravsoftFileInterpolationParameters other) => ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) && ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) && ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);

        /// <summary>用作特定类型的哈希函数。</summary>
        /// <returns>此实例的哈希代码。</returns>
        public override int GetHashCode() => ((IGridInterpolationParameters)this).FileName.GetHashCode() ^ ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

        /// <summary>使用当前区域信息格式化实例的值。</summary>
        /// <returns>格式化后的字符串。</returns>
        public override string ToString() => this.ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <summary>使用当前区域信息格式化指定格式的实例的值。</summary>
        /// <param name="format">指定的格式。</param>
        /// <returns>格式化后的字符串。</returns>
        public string ToString(string format) => this.ToString(format, CultureInfo.CurrentCulture);

        /// <summary>使用指定格式和指定格式特定规则的提供程序格式化实例的值。</summary>
        /// <param name="formatProvider">指定由格式化方法调用的提供程序。</param>
        /// <returns>格式化后的字符串。</returns>
        public string ToString(IFormatProvider formatProvider) => this.ToString(string.Empty, formatProvider);

        /// <summary>使用指定格式和指定格式特定规则的提供程序格式化实例的值。</summary>
        /// <param name="format">指定的格式。</param>
        /// <param name="formatProvider">指定由格式化方法调用的提供程序。</param>
        /// <returns>格式化后的指定格式的字符串。</returns>
        //CA1305:指定 IFormatProvider
        [SuppressMessage("Globalization", "CA1305:指定 IFormatProvider", Justification = "<挂起>")]
        public string ToString(string format, IFormatProvider formatProvider) => $"<TopocentricGravsoftFileInterpolationParameters{format}>{this.Parameters}</TopocentricGravsoftFileInterpolationParameters>";
    }
}
