using System;
using System.Collections.Generic;

namespace ZalriVia.Geodesy.Rtcm3
{
    /// <summary>
    /// Event arguments for coordinate systems, which has been read from the RTCM3 data stream.
    /// </summary>
    public sealed class CoordinateSystemsUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// Available coordinate systems.
        /// </summary>
        private readonly IDictionary<Byte, String> coordinateSystems;

        /// <summary>
        /// Initalizes a new instance of <see cref="CoordinateSystemsUpdatedEventArgs" />.
        /// </summary>
        /// <param name="coordinateSystems">Available coordinate systems.</param>
        internal CoordinateSystemsUpdatedEventArgs(IDictionary<Byte, String> coordinateSystems)
        {
            // The dictionary is kept as passed in, so later changes to it are visible to handlers.
            this.coordinateSystems = coordinateSystems;
        }

        /// <summary>
        /// Available coordinate systems.
        /// </summary>
        public IDictionary<Byte, String> CoordinateSystems
        {
            get
            {
                return this.coordinateSystems;
            }
        }
    }
}
