using System;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// Specifies a class represents a geographic transformation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class GeographicTransformationAttribute : CoordinateOperationAttribute
    {
        /// <summary>
        /// This defaults to false, so a transformation is taken to work without a grid unless the
        /// attribute sets it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Boolean _gridInterpolation;

        /// <summary>
        /// Gets a boolean value that indicates whether the transformation uses a grid interpolation.
        /// </summary>
        public Boolean GridInterpolation
        {
            get => _gridInterpolation;
            set => _gridInterpolation = value;
        }
    }
}
