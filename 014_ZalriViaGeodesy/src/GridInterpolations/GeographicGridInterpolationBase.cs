/*
 * Applies grid-interpolated shifts to geographic points, one shift per configured axis.
 * ConvertCore loads the grid on first use, finds a grid holding the point through the cache, a
 * background load or a direct load, and then adds or subtracts each interpolated value on its
 * axis. Any case where no usable grid is found yields NaN on the grid axes. ConvertIteration
 * inverts the shift by repeating ConvertCore until the step is below epsilon.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace ZalriVia.Geodesy.GridInterpolations
{
    public abstract class GeographicGridInterpolationBase : GridInterpolationBase<GeographicPoint>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IList<GeographicAxis> axes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double epsilon = Angle.ToRadian(1e-4, AngleUnit.ArcSecond);

        /// <summary>
        /// After the base constructor runs, the direction must be Forward or Reverse and every axis
        /// must lie in the enum range Latitude to Altitude. The list reference is kept, not copied,
        /// so later changes by the caller show through Axes.
        /// </summary>
        protected GeographicGridInterpolationBase(IGridInterpolationParameters parameters, CoordinateOperationMethod method, IList<GeographicAxis> axes, AxesOrientation orientation) : base(parameters, method, orientation)
        {
            if (parameters == null)
                throw new ArgumentNullException(nameof(parameters));

            if (axes == null)
                throw new ArgumentNullException(nameof(axes));

            if (parameters.OperationDirection != CoordinateOperationDirection.Forward && parameters.OperationDirection != CoordinateOperationDirection.Reverse)
                throw new ArgumentException(Resources.CoordinateOperationDirectionMustBeForwardOrReverse, nameof(parameters));

            OperationDirection = parameters.OperationDirection;

            foreach (GeographicAxis axis in axes)
                if (axis < GeographicAxis.Latitude || axis > GeographicAxis.Altitude)
                    throw new ArgumentOutOfRangeException(nameof(axes));
            this.axes = axes;
        }
        protected IList<GeographicAxis> Axes => axes;

        /// <summary>
        /// Converts every value to radians in place and returns the same array.
        /// </summary>
        internal static double[][] Convert(double[][] values, AngleUnit unit)
        {
            foreach (double[] row in values)
            {
                for (int j = 0; j < row.Length; j++)
                {
                    row[j] = Angle.ToRadian(row[j], unit);
                }
            }

            return values;
        }
        /// <summary>
        /// Only the listed axes become NaN; the other coordinates, the epoch and both flags are
        /// carried over, and a repeated axis is harmless.
        /// </summary>
        internal static GeographicPoint CreateNaN(GeographicPoint point, IEnumerable<GeographicAxis> axes)
        {
            double latitude = point.Latitude;
            double longitude = point.Longitude;
            double altitude = point.Altitude;

            foreach (GeographicAxis axis in axes)
            {
                switch (axis)
                {
                    case GeographicAxis.Latitude: latitude = double.NaN; break;
                    case GeographicAxis.Longitude: longitude = double.NaN; break;
                    case GeographicAxis.Altitude: altitude = double.NaN; break;
                }
            }
            return new GeographicPoint(latitude, longitude, altitude, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
        }

        protected override GeographicPoint Convert(GeographicPoint point, CoordinateOperationDirection direction)
        {
            // Reverse results when exactly one of the requested and configured directions is
            // Reverse; configured Reverse with requested Reverse gives Forward.
            return ConvertCore(point, direction == CoordinateOperationDirection.Reverse ^ OperationDirection == CoordinateOperationDirection.Reverse ? CoordinateOperationDirection.Reverse : CoordinateOperationDirection.Forward);
        }

        [SuppressMessage("Microsft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Left to Convert() core method.")]
        protected GeographicPoint ConvertCore(GeographicPoint point, CoordinateOperationDirection direction)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            if (!IsInitialized)
                Initialize();

            // After a failed load the point is returned unchanged when errors are allowed;
            // otherwise its grid axes are set to NaN.
            if (InitializationFailed)
                return AllowInitializationError ? point : CreateNaN(point, Axes);

            if (!GridData.Contains(point))
            {
                // When the point falls outside the loaded grid, the cache of loaded windows gets
                // the first chance; the file is read only when no cached window holds the point.
                if (GridProvider.GetCache(point, out GridData<GeographicPoint> gridData))
                {
                    GridData = gridData;
                    UpdateInterpolators(point);
                }
                else if (AsynchronousGridUpdate)
                {
                    // This call does not wait for the load and returns NaN axes.
                    Task.Run(() => UpdateGridData(point));
                    return CreateNaN(point, Axes);
                }
                else if (!UpdateGridData(point))
                    return CreateNaN(point, Axes);
            }

            // Without exactly one grid per axis the shifts cannot be paired with axes.
            if (GridData.Grids == null || GridData.Grids.Count != Axes.Count)
                return CreateNaN(point, Axes);

            double[] values = InterpolateValues(point);

            double latitude = point.Latitude;
            double longitude = point.Longitude;
            double altitude = point.Altitude;

            // values[i] pairs with Axes[i], so InterpolateValues must return shifts in axis order.
            for (int i = 0; i < Axes.Count; i++)
            {
                double value = values[i];

                // A shift is subtracted when exactly one of these tests holds. With both
                // directions Forward, latitude 0.5 and shift 0.001 give 0.499.
                if (direction == CoordinateOperationDirection.Forward)
                    value = -value;

                if (OperationDirection == CoordinateOperationDirection.Reverse)
                    value = -value;

                switch (Axes[i])
                {
                    case GeographicAxis.Latitude: latitude += value; break;
                    case GeographicAxis.Longitude: longitude += value; break;
                    case GeographicAxis.Altitude: altitude += value; break;
                }
            }

            return new GeographicPoint(latitude, longitude, altitude, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
        }

        [SuppressMessage("Microsft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Left to Convert() core method.")]
        protected GeographicPoint ConvertIteration(GeographicPoint point)
        {
            GeographicPoint i = ConvertCore(point, OperationDirection);
            GeographicPoint f;
            int k = 0;
            do
            {
                // The counter is checked before each pass, so at most 30 passes run; after that
                // latitude and longitude are NaN, and only the altitude and epoch are kept.
                if (k++ == 30)
                    return new GeographicPoint(double.NaN, double.NaN, point.Altitude, point.Epoch);

                GeographicPoint error = ConvertCore(i, OperationDirection);

                // The guess moves by the gap between the target point and the converted guess, and
                // f holds that step for the stop test, which ignores altitude.
                GeographicPoint next = i + point - error;

                f = i - next;

                i = next;
            }
            while (
                Math.Abs(f.Latitude) > epsilon ||
                Math.Abs(f.Longitude) > epsilon);
            return i;
        }
    }
}
