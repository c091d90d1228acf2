/*
 * Applies grid-interpolated shifts to topocentric points. Each configured axis receives one
 * interpolated value, which is added to or subtracted from the matching coordinate. A conversion
 * initializes the grid lazily. When the point falls outside the current grid, it reloads grid data
 * from the provider cache or by an update. It yields NaN on the configured axes when no data is
 * available. ConvertIteration inverts the shift by applying ConvertCore repeatedly, so it shares
 * the same grid state and update path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using JetBrains.Annotations;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

namespace ZalriVia.Geodesy.GridInterpolations
{
    public abstract class TopocentricGridInterpolationBase : GridInterpolationBase<TopocentricPoint>
    {
        /// <summary>
        /// Order matters: entry i names the coordinate that receives the i-th interpolated value,
        /// and it must line up with the i-th grid.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IList<TopocentricAxis> axes;

        protected TopocentricGridInterpolationBase(IGridInterpolationParameters parameters, CoordinateOperationMethod method, IList<TopocentricAxis> axes, AxesOrientation orientation)
            : base(parameters, method, orientation)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }
            if (parameters.OperationDirection > CoordinateOperationDirection.Reverse)
            {
                throw new ArgumentException(Resources.CoordinateOperationDirectionMustBeForwardOrReverse, nameof(method));
            }
            // Only Height, Easting and Northing are accepted; any other axis value, including
            // Westing, Southing or Depth, throws.
            foreach (var axis in axes)
            {
                switch (axis)
                {
                    case TopocentricAxis.Height:
                    case TopocentricAxis.Easting:
                    case TopocentricAxis.Northing:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(axes));
                }
            }
            this.axes = axes;
        }

        protected IList<TopocentricAxis> Axes
        {
            get => axes;
        }

        [SuppressMessage("Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "The string is not intended for localization.")]
        protected override TopocentricPoint Convert([NotNull] TopocentricPoint point, CoordinateOperationDirection direction)
        {
            // Reverse is passed to ConvertCore when exactly one of the requested direction and
            // OperationDirection is Reverse. For example, a Reverse request against a Reverse
            // operation gives Forward.
            return ConvertCore(point, direction == CoordinateOperationDirection.Reverse ^ OperationDirection == CoordinateOperationDirection.Reverse ? CoordinateOperationDirection.Reverse : CoordinateOperationDirection.Forward);
        }

        protected TopocentricPoint ConvertCore(TopocentricPoint point, CoordinateOperationDirection direction)
        {
            var soure = point ?? throw new ArgumentNullException(nameof(point));
            // Initialization runs lazily on the first conversion.
            if (!IsInitialized)
            {
                Initialize();
            }
            // After a failed initialization the point comes back unchanged if
            // AllowInitializationError is set, otherwise with NaN on the configured axes.
            if (InitializationFailed)
            {
                return AllowInitializationError
                    ? soure
                    : InvalidPoint(soure);
            }
            var gridData = GridData;
            // Grid data is refreshed only when the point lies outside the current grid. A cached
            // grid from the provider is tried first, and the interpolators are then rebuilt around
            // the point.
            if (!gridData.Contains(soure))
            {
                if (GridProvider.GetCache(soure, out var data))
                {
                    GridData = data;
                    UpdateInterpolators(soure);
                }
                else
                {
                    // In asynchronous mode the update runs on a background task, and this call
                    // returns NaN coordinates instead of waiting for it.
                    if (AsynchronousGridUpdate)
                    {
                        Task.Run(() => UpdateGridData(soure));
                        return InvalidPoint(soure);
                    }
                    if (!UpdateGridData(soure))
                    {
                        return InvalidPoint(soure);
                    }
                }
            }
            // GridData is read again because the cache or update above may have replaced it.
            gridData = GridData;
            // One grid per axis is required so that shift i can be applied to Axes[i]; a missing
            // grid list or a count mismatch yields NaN values.
            if (gridData.Grids == null || gridData.Grids.Count != Axes.Count)
            {
                return InvalidPoint(soure);
            }
            var shifts = InterpolateValues(soure);
            var east = soure.Easting;
            var north = soure.Northing;
            var height = soure.Height;
            for (var i = 0; i < Axes.Count; i++)
            {
                var distance = shifts[i];
                // The sign flips once for a Reverse direction and once more for a Reverse
                // OperationDirection. A shift of 0.5 is added as +0.5 when both are Reverse, and
                // as -0.5 when only one is.
                if (direction == CoordinateOperationDirection.Reverse)
                {
                    distance = -distance;
                }
                if (OperationDirection == CoordinateOperationDirection.Reverse)
                {
                    distance = -distance;
                }
                switch (Axes[i])
                {
                    case TopocentricAxis.Easting:
                    case TopocentricAxis.Westing:
                        east += distance;
                        break;
                    case TopocentricAxis.Northing:
                    case TopocentricAxis.Southing:
                        north += distance;
                        break;
                    case TopocentricAxis.Height:
                    case TopocentricAxis.Depth:
                        height += distance;
                        break;
                }
            }
            // Epoch and classifying parameters pass through unchanged.
            return new TopocentricPoint(east, north, height, soure.Epoch, soure.ClassifyingParameters());
        }

        /// <summary>
        /// Inverts the shift by fixed-point iteration: each step moves the estimate by the gap
        /// between point and the converted estimate. It stops once easting and northing each change
        /// by at most 0.0001; height is not part of the test. After 30 steps without convergence,
        /// easting and northing become NaN while the input height is kept.
        /// </summary>
        protected TopocentricPoint ConvertIteration(TopocentricPoint point)
        {
            var test = ConvertCore(point, OperationDirection);
            for (var i = 0;; i++)
            {
                if (i == 30)
                {
                    return new TopocentricPoint(double.NaN, double.NaN, point.Height, point.Epoch, point.ClassifyingParameters());
                }
                var newValue = test + point - ConvertCore(test, OperationDirection);
                var delta = test - newValue;
                test = newValue;
                if (Math.Abs(delta.Easting) <= 0.0001 && Math.Abs(delta.Northing) <= 0.0001)
                {
                    return test;
                }
            }
        }

        /// <summary>
        /// Only the coordinates of configured axes become NaN and the rest keep the input values,
        /// so a height-only setup leaves easting and northing intact.
        /// </summary>
        private TopocentricPoint InvalidPoint(TopocentricPoint a)
        {
            var east = a.Easting;
            var north = a.Northing;
            var height = a.Height;
            foreach (var axis in Axes)
            {
                switch (axis)
                {
                    case TopocentricAxis.Easting:
                        east = double.NaN;
                        continue;
                    case TopocentricAxis.Northing:
                        north = double.NaN;
                        continue;
                    case TopocentricAxis.Height:
                        height = double.NaN;
                        continue;
                    default:
                        continue;
                }
            }
            return new TopocentricPoint(east, north, height, a.Epoch, a.ClassifyingParameters());
        }
    }
}
