using System;
using System.Collections.Generic;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    /// <summary>
    /// Represents a class contains residual corrections.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public sealed class Rtcm3Residuals<T> : Rtcm3MessageBase, IRtcm3CoordinateTransformationMessage
        where T : IPoint
    {
        private readonly Func<double, double, double, T> _fromThreeComponents;

        internal Rtcm3Residuals(IList<byte> data, Func<double, double, double, T> fromThreeComponents)
            : base(data)
        {
            _fromThreeComponents = fromThreeComponents;
        }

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

        /// <summary>
        /// Gets the residuals at each corner. This class is parameterized with <see cref="GeographicPoint"/> and
        /// <see cref="TopocentricPoint"/>.
        /// </summary>
        /// <value>
        /// The residuals at the corners.
        /// </value>
        public T[] Residuals
        {
            get
            {
                var points = new T[4];

                // 1023 stores four 13-bit grid-edge values, where -8192 means not available,
                // followed by 6-bit height residuals in which -32 is missing.
                if (MessageNumber == 1023)
                {
                    var minX = BigEndianBitConverter.ToInt64(Data, 10, 2, 13);
                    var maxY = BigEndianBitConverter.ToInt64(Data, 12, 1, 13);
                    var maxX = BigEndianBitConverter.ToInt64(Data, 13, 4, 13);
                    var minY = BigEndianBitConverter.ToInt64(Data, 15, 3, 13);

                    // The heights start at byte 17, or at byte 16 when minY is missing; this
                    // offset is read starting at bit j*6 for each corner.
                    var i = 17;

                    if (minY != -8192)
                    {
                        // Horizontal values use a scale of 0.4 and the height a scale of 0.024.
                        // Corners follow the order (minY,minX), (minY,maxX), (maxY,maxX) and
                        // (maxY,minX).
                        points[0] = _fromThreeComponents.Invoke(minY * 0.4, minX * 0.4, 0.5);
                    }
                    else
                    {
                        i = 16;// skip one byte
                    }

                    if (maxX != -8192)
                    {
                        points[1] = _fromThreeComponents.Invoke(minY * 0.4, maxX * 0.4, 0.5);
                    }

                    if (maxY != -8192)
                    {
                        points[2] = _fromThreeComponents.Invoke(maxY * 0.4, maxX * 0.4, 0.5);
                    }

                    if (minX != -8192)
                    {
                        points[3] = _fromThreeComponents.Invoke(maxY * 0.4, minX * 0.4, 0.5);
                    }

                    for (var j = 0; j < 4; j++)
                    {
                        var z = BigEndianBitConverter.ToInt64(Data, i, j * 6, 6);

                        if (z != -32)
                        {
                            // This keeps the horizontal components already set and replaces only
                            // the height.
                            points[j] = _fromThreeComponents.Invoke(points[j].FirstComponentValue,
                                points[j].SecondComponentValue, z * 0.024);
                        }
                    }
                }
                else
                {
                    var minX = BigEndianBitConverter.ToInt64(Data, 10, 7, 4);
                    var maxX = BigEndianBitConverter.ToInt64(Data, 12, 6, 4);
                    var maxY = BigEndianBitConverter.ToInt64(Data, 14, 5, 4);
                    var minY = BigEndianBitConverter.ToInt64(Data, 16, 4, 4);

                    // For 1024, all four corners use 4-bit edges with a scale of 1.5625 and a
                    // fixed height of 6.25.
                    points[0] = _fromThreeComponents.Invoke(minY * 1.5625, minX * 1.5625, 6.25);
                    points[1] = _fromThreeComponents.Invoke(minY * 1.5625, maxX * 1.5625, 6.25);
                    points[2] = _fromThreeComponents.Invoke(maxY * 1.5625, maxX * 1.5625, 6.25);
                    points[3] = _fromThreeComponents.Invoke(maxY * 1.5625, minX * 1.5625, 6.25);
                }

                return points;
            }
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
