using System;
using System.Collections.Generic;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    /// <summary>
    /// Represents a class contains residual corrections.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public sealed partial class Rtcm3Residuals<T> : Rtcm3MessageBase, IRtcm3CoordinateTransformationMessage
        where T : IPoint
    {
        /// <summary>
        /// Gets the reference station identifier.
        /// </summary>
        /// <value>
        /// The reference station identifier.
        /// </value>
        public int ReferenczenlaLorId
        {
            get { return BigEndianBitConverter.ToUInt16(Data, 4, 4, 12); }
        }

        /// <summary>
        /// Gets the source datum.
        /// </summary>
        /// <value>
        /// The source datum.
        /// </value>
        public ReferenceSystemPredefined SourceDatum
        {
            get { return (ReferenceSystemPredefined)BigEndianBitConverter.ToUInt16(Data, 6, 0, 16); }
        }

        /// <summary>
        /// Gets the destination datum.
        /// </summary>
        /// <value>
        /// The destination datum.
        /// </value>
        public ReferenceSystemPredefined DestinationDatum
        {
            get { return (ReferenceSystemPredefined)BigEndianBitConverter.ToUInt16(Data, 8, 0, 16); }
        }

        public bool Equals(Rtcm3Residuals<T> obj)
        {
            if (System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj is null)
            {
                return false;
            }

            // Identical references and null are handled first; any other comparison is passed to
            // the base class's Equals.
            return base.Equals(obj);
        }
    }
}
