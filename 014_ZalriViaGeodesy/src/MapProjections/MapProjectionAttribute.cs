/*
 * Class-level attribute that tags a projection with its developable surface and preserved
 * property, both fixed at construction, plus two flags set through named arguments.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.MapProjections
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class MapProjectionAttribute : CoordinateOperationAttribute
    {
        #region Member Declarations

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly MapProjectionSurface surface;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly MapProjectionProperty property;
        /// <summary>
        /// Both flags are mutable and default to false, so the Lambert projection classes, which
        /// set neither, report false for both.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool gridConvergence;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool scaleFactor;

        #endregion


        #region Member Constructors

        /// <summary>
        /// Surface and property are the positional arguments, as in
        /// MapProjection(MapProjectionSurface.Cylindrical, MapProjectionProperty.EqualArea).
        /// </summary>
        public MapProjectionAttribute(MapProjectionSurface surface, MapProjectionProperty property)
        {
            this.surface = surface;
            this.property = property;
        }

        #endregion


        #region Public Member Declarations

        public MapProjectionSurface Surface
        {
            get { return this.surface; }
        }

        public MapProjectionProperty Property
        {
            get { return this.property; }
        }

        public Boolean GridConvergence
        {
            get { return this.gridConvergence; }
            set { this.gridConvergence = value; }
        }

        public Boolean ScaleFactor
        {
            get { return this.scaleFactor; }
            set { this.scaleFactor = value; }
        }

        #endregion
    }
}
