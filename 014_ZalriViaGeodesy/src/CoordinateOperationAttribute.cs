using System;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents an attribute for a coordinate operation class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public abstract class CoordinateOperationAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets a value indicating whether the forward operation is supported.
        /// </summary>
        public bool Forward { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the reverse operation is supported.
        /// </summary>
        public bool Reverse { get; set; }
    }
}
