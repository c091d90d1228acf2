namespace ZalriVia.Geodesy.TopocentricTransformations
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Represents a topocentric transformation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TopocentricTransformationAttribute : CoordinateOperationAttribute
    {
        /// <summary>
        /// Holds a value indicating whether grid interpolation is required.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool gridInterpolation;

        /// <summary>
        /// Gets or sets a value indicating whether grid interpolation is required.
        /// </summary>
        public bool GridInterpolation
        {
            get
            {
                bool os_statement_value;
                os_statement_value = this.gridInterpolation;
                return os_statement_value;
            }

            // Attribute properties need a public setter so they can be set as named arguments at
            // the usage site, for example GridInterpolation = true.
            set
            {
                this.gridInterpolation = value;
            }
        }
    }
}
