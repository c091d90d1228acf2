/*
 * Corrects a point's altitude by a vertical offset fetched from NorwegianChartServices, not read
 * from a grid file, and caches the last offset together with the position it was fetched for. A
 * later conversion less than 100 distance units from that position reuses the cached offset.
 * Farther points trigger a new fetch, either synchronously or on a background task whose caller
 * gets the point unchanged. After a failed fetch, further fetches are skipped for 30 seconds.
 * Cache and busy state are guarded by one lock object, and the update events are raised on
 * thread-pool tasks.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using ZalriVia.Geodesy.GeographicTransformations;
using JetBrains.Annotations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    [PublicAPI]
    [CoordinateOperationMethod(CoordinateOperationMethod
      .NorwegianChartDatumTransformation)]
    [GeographicTransformation(Forward = true, Reverse = true,
      GridInterpolation = true)]
    public sealed class NorwegianChartDatumTransformation :
      CoordinateOperationBase,
      ICoordinateOperation<GeographicPoint, GeographicPoint>,
      IGridInterpolation<GeographicPoint>
    {
        /// <summary>
        /// Used only for the distance test between the input and the cached position.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly
          Ellipsoid ellipsoid =
            new(EllipsoidParameters.ReferenceEllipsoids[
              ReferenceEllipsoid.Grs1980AuthalicSphere]);

        /// <summary>
        /// Length of the back-off after the service returns NaN. Fetches within it return NaN
        /// without calling the service.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly TimeSpan
          endpointReturnInterval = TimeSpan.FromSeconds(30.0d);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly object
          lockObject = new();

        /// <summary>
        /// Runs only while a back-off is in force: it is started on a failed fetch and reset once
        /// the interval has passed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly
          Stopwatch positionErrorEndpointReturnStopwatch = new();

        /// <summary>
        /// Cached offset, paired with lastPosition. Both are written together under the lock in
        /// CalculatePositionOffset and start as NaN and NullIsland before the first successful
        /// fetch.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private double
          positionalError = double.NaN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private GeographicPoint
          lastPosition = GeographicPoint.NullIsland;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private
          GridInitializationResult initializationResult =
            GridInitializationResult.Unknown;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string
          transformationIdentifier;

        public NorwegianChartDatumTransformation(
          NorwegianChartDatumTransformationParameters parameters) : base(parameters,
          CoordinateOperationMethod.NorwegianChartDatumTransformation) =>
          this.transformationIdentifier =
            parameters.TransformationIdentifier;

        public event EventHandler<GridUpdateStartedEventArgs> GridUpdateStarted;

        public event EventHandler<GridUpdateCompletedEventArgs<GeographicPoint>>
          GridUpdateCompleted;

        public event
          EventHandler<InterpolatorUpdatedEventArgs<GeographicPoint>>
          InterpolatorUpdated;

        [UsedImplicitly]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool
          allowInitializationError;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool
          isGettingGridData;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private
          bool useAsynchronousGridUpdate;

        public bool AllowInitializationError
        {
            get => this.allowInitializationError;
            set => this.allowInitializationError = value;
        }

        public bool AsynchronousGridUpdate
        {
            get => this.useAsynchronousGridUpdate;
            set => this.useAsynchronousGridUpdate = value;
        }

        /// <summary>
        /// Returns a new instance on every read, carrying an empty name, a size of -1 and zero
        /// counts, since this class reads no grid file.
        /// </summary>
        public GridFileProperties<GeographicPoint> GridFileProperties =>
          new(string.Empty, -1L, null, null, null, 0, 0);

        public GridInterpolationMethod InterpolationMethod =>
          GridInterpolationMethod.Unknown;

        public string InterpolationMethodName => string.Empty;

        public GridInitializationResult InitializationResult =>
          this.initializationResult;

        private void SetInitializationResult(GridInitializationResult result) =>
          this.initializationResult = result;

        public bool IsGettingGridData => this.isGettingGridData;

        private void SetIsGettingGridData(bool value) =>
          this.isGettingGridData = value;

        public bool IsInitialized =>
          this.InitializationResult == GridInitializationResult.Success;

        public string Name => "Norwegian Continental Shelf";

        /// <summary>
        /// Does no loading and cannot fail: it sets and returns Success. Convert therefore calls it
        /// at most once, while the result is still Unknown.
        /// </summary>
        public GridInitializationResult Initialize()
        {
            this.SetInitializationResult(GridInitializationResult.Success);
            GridInitializationResult result = this.InitializationResult;
            return result;
        }

        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            var isNull = point == null;
            if (isNull)
            {
                throw new ArgumentNullException(nameof(point));
            }

            return this.Convert(point, CoordinateOperationDirection.Forward);
        }

        public GeographicPoint ConvertReverse(GeographicPoint point)
        {
            var isNull = point == null;
            if (isNull)
            {
                throw new ArgumentNullException(nameof(point));
            }

            return this.Convert(point, CoordinateOperationDirection.Reverse);
        }

        /// <summary>
        /// Both public conversions come here after their null check. Forward adds the offset to the
        /// altitude and Reverse subtracts it; an offset of 2.5 turns altitude 10 into 12.5 forward
        /// and 7.5 reverse. Latitude, longitude, epoch and the axis flags are copied unchanged.
        /// </summary>
        private GeographicPoint Convert(GeographicPoint input,
            CoordinateOperationDirection direction)
        {
            // The monitor is reentrant, so the synchronous path can call CalculatePositionOffset,
            // which takes this lock again, without deadlock.
            lock (this.lockObject)
            {
                var initializationCheck =
                  this.InitializationResult ==
                  GridInitializationResult.Unknown;
                if (initializationCheck)
                {
                    this.Initialize();
                }

                // Below 100 the cached offset is applied and the service is not called.
                var closePositionCheck =
                  Orthodrome.CurvilinearDistance(this.ellipsoid, input,
                    this.lastPosition).Length < 100.0d;
                if (closePositionCheck)
                {
                    var reEvaluatedResult = new GeographicPoint(input.Latitude,
                      input.Longitude,
                      input.Altitude + (direction ==
                       CoordinateOperationDirection.Forward
                        ? this.positionalError
                        : -this.positionalError), input.Epoch,
                      input.LongitudeFirst, input.AltitudeIsDepth);

                    return reEvaluatedResult;
                }

                if (this.AsynchronousGridUpdate)
                {
                    // The busy flag is set under the lock before the background task starts, so
                    // two calls in quick succession start only one fetch.
                    if (!this.IsGettingGridData)
                    {
                        // The background task stores the offset and its position together under
                        // the lock.
                        this.SetIsGettingGridData(true);
                        Task.Run(() => this.CalculatePositionOffset(input));
                    }

                    // While the background fetch runs, the caller gets the point with its altitude
                    // unchanged. The new offset takes effect on the next conversion near the
                    // fetched position.
                    var returnValue =
                      GeographicGridInterpolationBase.ReturnNoChange(input,
                        GeographicAxis.Altitude);

                    return returnValue;
                }

                // In synchronous mode the lock is held until the service call completes, so other
                // conversions on this instance wait for it.
                var offset = this.CalculatePositionOffset(input);

                // A NaN offset, from a failed fetch or an active back-off, returns the point
                // unchanged. Otherwise the just-stored positionalError is applied, which equals
                // the returned offset.
                return double.IsNaN(offset)
                  ? GeographicGridInterpolationBase.ReturnNoChange(input,
                    GeographicAxis.Altitude)
                  : new GeographicPoint(
                    input.Latitude, input.Longitude, input.Altitude +
                    (direction == CoordinateOperationDirection.Forward
                      ? this.positionalError
                      : -this.positionalError), input.Epoch, input.LongitudeFirst,
                    input.AltitudeIsDepth);
            }
        }

        /// <summary>
        /// Returns the offset to add in the forward direction, or NaN when the service fails or the
        /// back-off is active. It blocks on the service task's Result and clears the busy flag on
        /// every return that does not throw.
        /// </summary>
        private double CalculatePositionOffset(GeographicPoint location)
        {
            this.SetIsGettingGridData(true);
            this.CallGridUpdateStarted(location);

            var isNull = location == null;
            if (isNull)
            {
                throw new ArgumentNullException(nameof(location));
            }

            // Back-off check: 12 seconds after a failure the method returns NaN at once. At 30
            // seconds or later the stopwatch is reset and the service is asked again.
            if (this.positionErrorEndpointReturnStopwatch.IsRunning)
            {
                var waitForEndpointToResume =
                  this.positionErrorEndpointReturnStopwatch.ElapsedMilliseconds <
                  this.endpointReturnInterval.TotalMilliseconds;
                if (waitForEndpointToResume)
                {
                    this.SetIsGettingGridData(false);
                    return double.NaN;
                }

                this.positionErrorEndpointReturnStopwatch.Reset();
            }

            // The service value is negated before use, so a service result of 3.0 becomes an
            // offset of -3.0 and lowers a forward altitude of 10 to 7.
            var offset =
              -NorwegianChartServices.GetVerticalOffset(location,
                this.transformationIdentifier,
                "Norwegian Continental Datum Transformation").Result;

            // A NaN from the service starts the back-off. A successful value moves the cache
            // centre and sets the cached offset, while a failure keeps both.
            var endpointMalfunctioning = double.IsNaN(offset);
            if (endpointMalfunctioning)
            {
                this.positionErrorEndpointReturnStopwatch.Start();
            }
            else
            {
                lock (this.lockObject)
                {
                    this.lastPosition = location;
                    this.positionalError = offset;
                }
            }

            // Completion events are raised after both failures and successes, once the cache has
            // been updated. The busy flag is cleared last.
            this.CallGridUpdateCompleted();
            this.CallInterpolatorUpdated();
            this.SetIsGettingGridData(false);

            return offset;
        }

        private void CallGridUpdateStarted(GeographicPoint location)
        {
            var gridUpdateStartedCheck = this.GridUpdateStarted == null;
            if (gridUpdateStartedCheck)
            {
                return;
            }

            // The handler runs on a thread-pool task, so a slow subscriber does not hold up the
            // conversion or the lock. The early null check skips creating the task, and the
            // null-conditional call covers a handler removed before the task runs.
            Task.Run(() => this.GridUpdateStarted?.Invoke(this,
              new GridUpdateStartedEventArgs(this.Method,
                string.Empty, location)));
        }

        private void CallGridUpdateCompleted()
        {
            var gridUpdateCompletedCheck = this.GridUpdateCompleted == null;
            if (gridUpdateCompletedCheck)
            {
                return;
            }

            Task.Run(() => this.GridUpdateCompleted?.Invoke(this,
              new GridUpdateCompletedEventArgs<GeographicPoint>(this.Method,
                string.Empty, default(GridData<GeographicPoint>))));
        }

        private void CallInterpolatorUpdated()
        {
            var interpolatorUpdatedCheck = this.InterpolatorUpdated == null;
            if (interpolatorUpdatedCheck)
            {
                return;
            }

            // The arguments carry NullIsland and an empty array rather than the fetched offset, so
            // subscribers learn only that an update happened.
            Task.Run(() => this.InterpolatorUpdated?.Invoke(this,
              new InterpolatorUpdatedEventArgs<GeographicPoint>(
                GeographicPoint.NullIsland, Array.Empty<double>())));
        }
    }
}
