using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading.Tasks;
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.Geodesy.MapProjections;
using JetBrains.Annotations;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Represents the SKTrans grid-based coordinate operation between geographic coordinate reference systems. When no grid is
    /// available, a geocentric transformation followed by a longitude rotation is used instead.
    /// </summary>
    /// <seealso cref="IGridInterpolation{T}" />
    [CoordinateOperationMethod(CoordinateOperationMethod.SKTransTransformation)]
	[GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    public sealed partial class SKTransTransformation : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>,
        IGridInterpolation<GeographicPoint>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string platformFolder;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly short transformationIdentifier;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string fileName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TransverseMercatorProjection projection;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool allowInitializationError;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool asynchronousGridUpdate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isGettingGridData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeocentricTransformation geocentricTransformation = new GeocentricTransformation(new GeocentricTransformationParameters(new GeocentricPoint(
            (Length)(-278.3), (Length)(-93d), (Length)(-474.5)), new GeocentricRotation(-7.889, -0.05, 6.61,
            AngleUnit.ArcSecond), new ScaleFactor(-6.21, ScaleFactorUnit.PartsPerMillion), string.Empty),
            ReferenceEllipsoid.Grs1980, ReferenceEllipsoid.BesselModified1918, CoordinateOperationMethod.PositionVectorTransformationGeographic2D);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly LongitudeRotation longitudeRotation = new LongitudeRotation(
            new LongitudeRotationParameters(new Angle(-10, 43, 22.5), string.Empty));
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Ellipsoid authalicSphere =
            new Ellipsoid(EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Grs1980AuthalicSphere]);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object syncRoot = new object();
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string gridPath = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GeographicPoint lastForwardPoint = GeographicPoint.NullIsland;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GeographicPoint lastForwardDelta = GeographicPoint.NullIsland;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GeographicPoint lastReversePoint = GeographicPoint.NullIsland;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GeographicPoint lastReverseDelta = GeographicPoint.NullIsland;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Version gridVersion = new Version(0, 0);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridInitializationResult initializationResult = GridInitializationResult.Unknown;

        private static readonly object staticSyncRoot = new object();


        /// <summary>
        /// Initializes a new instance of the <see cref="SKTransTransformation"/> class.
        /// </summary>
        /// <param name="parameters">Defines if the coordinate operation can throw exceptions during grid interpolation and grid update,
        /// if grid updates are asynchronous and defines the operation's grid file and transformation identifier.</param>
        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
        [SuppressMessage("ReSharper", "StringLiteralTypo")]
        public SKTransTransformation([NotNull] SKTransTransformationParameters parameters) : base(parameters,
            CoordinateOperationMethod.SKTransTransformation)
        {
            // The subfolder is chosen by the bitness of the running process, not of the operating
            // system. A 32-bit process on a 64-bit OS gets "32 bit/".
            platformFolder = Environment.Is64BitProcess ? "64 bit/" : "32 bit/";
            fileName = ((IGridInterpolationParameters)parameters).FileName;
            // Any identifier that is not a plain integer within the short range becomes 0. That
            // value lies outside every range accepted by IsValidTransformationIdentifier.
            transformationIdentifier = short.TryParse(parameters.TransformationIdentifier, System.Globalization.NumberStyles.Integer,
                System.Globalization.CultureInfo.InvariantCulture, out short result) ? result : (short)0;
		}

        #region Instance events
        /// <summary>
        /// Occurs when a new grid has been requested for either <see cref="CoordinateOperationDirection.Forward"/> or
        /// <see cref="CoordinateOperationDirection.Reverse"/> coordinate operations, as part of automatically updating the grids.
        /// </summary>
        /// <remarks>
        /// This event may never be fired if grid updates are disabled or if the starting/ending point data has already been cached.
        /// </remarks>
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public event EventHandler<GridUpdateStartedEventArgs> GridUpdateStarted;

        /// <summary>
        /// Occurs when a new grid has been completed for either <see cref="CoordinateOperationDirection.Forward"/> or
        /// <see cref="CoordinateOperationDirection.Reverse"/> coordinate operations, as part of automatically updating the grids.
        /// </summary>
        /// <remarks>
        /// This event may never be fired if grid updates are disabled or if the starting/ending point data has already been cached.
        /// </remarks>
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public event EventHandler<GridUpdateCompletedEventArgs<GeographicPoint>> GridUpdateCompleted;

        /// <summary>
        /// Occurs after the interpolator has been fully updated via an asynchronous grid update. See remarks for details about scenarios
        /// where this event may never occur.
        /// </summary>
        /// <remarks>
        /// This event may never be fired if interpolation occurs synchronously.
        /// </remarks>
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public event EventHandler<InterpolatorUpdatedEventArgs<GeographicPoint>> InterpolatorUpdated;
        #endregion


        #region Instance properties
        /// <summary>
        /// Determines if the <see cref="IGridInterpolation{T}" /> object will throw exceptions during grid update
        /// operations when the interpolator could not be initialized.
        /// </summary>
        /// <value>If <see langword="false" />, the interpolation object will return origin points when it cannot
        /// be initialized; otherwise, an exception of type <see cref="GeodesyException" /> and/or
        /// <see cref="GridInitializationResult" /> will be raised during such operations. The default is
        /// <see langword="false" />.</value>
        public bool AllowInitializationError
        {
            get => allowInitializationError;
            set => allowInitializationError = value;
        }

        /// <summary>
        /// Specifies if grid updates are performed synchronously or asynchronously. The default is <see langword="false" />.
        /// </summary>
        public bool AsynchronousGridUpdate
        {
	        get => asynchronousGridUpdate;
	        set => asynchronousGridUpdate = value;
        }

        /// <summary>
        /// Gets the GUIDs identifing the ellipsoids of the input and/or output geographic coordinate reference
        /// systems.
        /// </summary>
        /// <value>A collection of <see cref="CoordinateOperationEllipsoidCollection" /> objects containing the GUIDs
        /// of the ellipsoids from the source and/or target geographic coordinate reference systems that will
        /// participate in coordinate operations.</value>
        public override CoordinateOperationEllipsoidCollection Ellipsoids
        {
	        get
	        {
		        // When a grid file is named, no ellipsoids are reported. Only the parameter-based
		        // path declares its source and target ellipsoids.
		        bool hasFileName = fileName.Length > 0;
		        CoordinateOperationEllipsoidCollection result;
		        if (hasFileName)
		        {
			        result = new CoordinateOperationEllipsoidCollection();
		        }

		        else
		        {
			        // Index 0 is the source (GRS 1980) and index 1 is the target (modified Bessel
			        // 1918), matching the construction of geocentricTransformation.
			        CoordinateOperationEllipsoidCollection ellipsoids = new CoordinateOperationEllipsoidCollection
			        {
				        new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Source,
					        geocentricTransformation.Ellipsoids[0].Parameters),
				        new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Target,
					        geocentricTransformation.Ellipsoids[1].Parameters)
			        };
			        result = ellipsoids;
		        }

		        return result;
	        }
        }

        /// <summary>
        /// Gets the grid file properties of the active grid/interpolator.
        /// </summary>
        /// <value>An instance of <see cref="GridFileProperties" />.</value>
        public GridFileProperties<GeographicPoint> GridFileProperties
        {
	        get
	        {
		        long fileLength;
		        GridFileProperties<GeographicPoint> result;
		        // A null, empty or whitespace file name gives an empty name and length -1.
		        if (string.IsNullOrWhiteSpace(fileName))
		        {
			        result = new GridFileProperties<GeographicPoint>(string.Empty, -1L, null,
				        null, null, 0, 0);
		        }

		        else
		        {
			        // -1 also marks a named file that does not exist on disk, so callers cannot
			        // tell "no file" from "missing file" by length alone.
			        fileLength = -1L;
			        bool fileExists = File.Exists(fileName);
			        if (fileExists)
			        {
				        fileLength = new FileInfo(fileName).Length;
			        }

			        result = new GridFileProperties<GeographicPoint>(Path.GetFileName(fileName), fileLength, null, null,
				        null, 0, 0);
		        }

		        return result;
	        }
        }

        /// <summary>
        /// Gets the method that is used to interpolate grids for the cross-datum transformation operation, e.g.
        /// <see cref="GridInterpolationMethod.InverseDistanceToAPowerFourPointsMeanTilt" />. Not specifically
        /// implemented for SKTrans.
        /// </summary>
        /// <value>One of the enumerated constants that from the <see cref="GridInterpolationMethod" /> type.</value>
        public GridInterpolationMethod InterpolationMethod => GridInterpolationMethod.Unknown;

        /// <summary>
        /// Gets the name of the method that is being used for grid interpolations. Not specifically implemented
        /// for SKTrans.
        /// </summary>
        /// <returns>A <see cref="string" /> containing the name of the grid interpolation method.</returns>
        public string InterpolationMethodName => string.Empty;

        /// <summary>
        /// Gets the result of the initialization attempt.
        /// </summary>
        /// <value>One of the enumerated constants from the <see cref="GridInitializationResult" />.</value>
        public GridInitializationResult InitializationResult => initializationResult;

        /// <summary>
        /// Sets the result of the initialization attempt after grid initialization is complete.
        /// </summary>
        /// <param name="result">One of the enumerated constants from the <see cref="GridInitializationResult" />.</param>
        private void SetInitializationResult(GridInitializationResult result) => initializationResult = result;

        /// <summary>
        /// Gets a <see cref="bool" /> value that determines if the interpolator is getting grid data.
        /// </summary>
        /// <value>A <see cref="bool" /> value that indicates whether the interpolator is still getting grid data.</value>
        public bool IsGettingGridData => isGettingGridData;

        /// <summary>
        /// Sets a <see cref="bool" /> value that determines if the interpolator is getting grid data.
        /// </summary>
        /// <param name="value">A <see cref="bool" /> value that indicates whether the interpolator is still getting
        /// grid data.</param>
        private void SetIsGettingGridData(bool value) => isGettingGridData = value;

        /// <summary>
        /// Gets a <see cref="bool" /> value that indicates whether the instance of the class that implements this
        /// interface has completed initialization.
        /// </summary>
        /// <value>A <see cref="bool" /> value that indicates whether the interpolator has been fully initialized.</value>
        public bool IsInitialized => InitializationResult == GridInitializationResult.Success;

        /// <summary>
        /// Gets the name of the coordinate operation.
        /// </summary>
        public string Name => bb.ank();
        #endregion


        #region Instance methods
        /// <summary>
        /// Determines if the name of the grid file starts with the expected prefix.
        /// </summary>
        private bool HasGridFilePrefix() =>
            Path.GetFileName(fileName).StartsWith("GRID_PREFIX", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Converts a point in the forward direction.
        /// </summary>
        /// <param name="point">The point to convert.</param>
        /// <returns>The converted point.</returns>
        /// <exception cref="T:System.ArgumentNullException">The exception that is thrown if <paramref name="point" /> is
        /// <see langword="null" />.</exception>
        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            return ConvertPoint(point, CoordinateOperationDirection.Forward);
        }

        /// <summary>
        /// Converts a point in the reverse direction.
        /// </summary>
        /// <param name="point">The point to convert.</param>
        /// <returns>The converted point.</returns>
        /// <exception cref="T:System.ArgumentNullException">The exception that is thrown if <paramref name="point" /> is
        /// <see langword="null" />.</exception>
        public GeographicPoint ConvertReverse(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            return ConvertPoint(point, CoordinateOperationDirection.Reverse);
        }

        /// <summary>
        /// Returns a <see cref="string"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="string" /> containing information about the grid file and its version, or the
        /// initialization result.</returns>
        [SuppressMessage("Performance", "CA1307:Specify StringComparison", Justification = "String analysis not done here.")]
        public override string ToString() => IsInitialized ? "[GridDatumOperation=[Method=" + Path.GetFileName(fileName) + "] " +
                                             "[Version=" + gridVersion?.ToString() + "]]" : "[GridDatumOperation=[Method=" + InitializationResult + "]]";
        #endregion


        #region Static methods
        /// <summary>
        /// Determines if the <paramref name="number" /> provided an SKTrans transformation identifier within accepted
        /// range.
        /// </summary>
        /// <param name="number">The SKTrans transformation identifier.</param>
        /// <returns><see langword="true" /> if the SKTrans transformation name is valid; otherwise,
        /// <see langword="false" />.</returns>
        private static bool IsValidTransformationIdentifier(short number) => number >= 1 && number <= 8 || number >= 21 && number <= 26 ||
                                                number >= 31 && number <= 36 || number == 53 ||
                                                number == 54 || number >= 205 && number <= 230;
        #endregion


        /// <summary>
        /// Converts a point with the grid, reusing the cached deltas when the point lies within 10 meters of the last converted
        /// point. Without a grid, the geocentric transformation and the longitude rotation are used instead.
        /// </summary>
        private GeographicPoint ConvertPoint(GeographicPoint point, CoordinateOperationDirection direction)
        {
	        // Initialization, the fallback path and the synchronous cache read and write all
	        // happen under this lock, so two callers cannot both run Initialize or interleave the
	        // point and delta pair of one direction.
	        lock (syncRoot)
	        {
		        // The grid is initialized lazily on the first conversion. Once the result is
		        // anything but Unknown, this is never retried.
		        if (InitializationResult == GridInitializationResult.Unknown)
		        {
			        Initialize();
		        }

		        // Without a successful initialization or with an empty file name, the
		        // parameter-based path is used. It does not consult the point cache and never
		        // raises the grid events.
		        if (InitializationResult != GridInitializationResult.Success || fileName.Length == 0)
		        {
			        switch (direction)
			        {
				        case CoordinateOperationDirection.Forward:
					        // Forward runs the geocentric transformation (GRS 1980 to modified
					        // Bessel 1918) first and then the longitude rotation. Reverse undoes
					        // them in the opposite order, and swapping the order in either branch
					        // would not invert the other.
					        return longitudeRotation.ConvertForward(geocentricTransformation.ConvertForward(point));
				        case CoordinateOperationDirection.Reverse:
					        return geocentricTransformation.ConvertReverse(longitudeRotation.ConvertReverse(point));
				        default:
					        // An unrecognized direction yields NaN latitude and longitude but
					        // keeps the altitude, epoch and axis flags of the input, so callers
					        // can detect the failure per point.
					        return new GeographicPoint(double.NaN, double.NaN, point.Altitude, point.Epoch,
						        point.LongitudeFirst, point.AltitudeIsDepth);
			        }
		        }

		        switch (direction)
		        {
			        case CoordinateOperationDirection.Forward:
				        // Distance is measured on the GRS 1980 authalic sphere. For a point less
				        // than 10 metres from the last stored forward input, the stored shift is
				        // applied instead of a new grid lookup. For example, with a stored delta
				        // of (0.00002°, -0.00003°), the result is the point's latitude minus
				        // 0.00002° and its longitude minus -0.00003°.
				        if (Orthodrome.dus(authalicSphere, point, lastForwardPoint).Length < 10d)
				        {
					        // The stored delta is input minus output, so subtracting it from a
					        // nearby input reproduces the earlier output shift.
					        return point - lastForwardDelta;
				        }

				        break;
			        case CoordinateOperationDirection.Reverse:
				        // Reverse conversions keep their own point and delta, because a forward
				        // shift subtracted in reverse would be applied with the wrong sign.
				        if (Orthodrome.dus(authalicSphere, point, lastReversePoint).Length < 10d)
				        {
					        return point - lastReverseDelta;
				        }

				        break;
		        }

		        if (AsynchronousGridUpdate)
		        {
			        // In asynchronous mode the grid lookup runs on the thread pool, and this call
			        // returns immediately without its result. The lookup only refreshes the cache,
			        // so a later conversion within 10 metres picks up its shift.
			        Task.Run(delegate ()
			        {
				        ValueTuple<bool, GeographicPoint> deltasValueTuple = cll(point, direction);
				        deltasValueTuple.Item2.Deconstruct(out double asyncLatitude, out double asyncLongitude);
				        // The cache is only overwritten when the lookup reports success. A failed
				        // lookup leaves the previous point and delta in place.
				        lock (syncRoot)
				        if (deltasValueTuple.Item1)
				        {
					        switch (direction)
					        {
						        case CoordinateOperationDirection.Forward:
							        lastForwardPoint = point;
							        // The delta follows the same input minus output rule as the
							        // synchronous path, so the subtraction at the cache check
							        // stays valid for both modes.
							        lastForwardDelta = new GeographicPoint((Angle)(point.Latitude - asyncLatitude),
								        (Angle)(point.Longitude - asyncLongitude));
							        break;
						        case CoordinateOperationDirection.Reverse:
							        lastReversePoint = point;
							        lastReverseDelta = new GeographicPoint((Angle)(point.Latitude - asyncLatitude),
								        (Angle)(point.Longitude - asyncLongitude));
							        break;
					        }
				        }
			        });
			        // This is the value returned while the asynchronous lookup is still pending.
			        return GeographicGridInterpolationBase.CreateNaN(point, GeographicAxis.Latitude,
				        GeographicAxis.Longitude);
		        }

		        // In synchronous mode the lookup result is used directly, and the cache is
		        // refreshed only when the lookup succeeds.
		        ValueTuple<bool, GeographicPoint> result = cll(point, direction);
		        result.Item2.Deconstruct(out double latitude, out double longitude);
		        // On failure the cache is left untouched, so the next nearby point performs a new
		        // lookup instead of reusing a failed shift.
		        if (!result.Item1)
		        {
			        return GeographicGridInterpolationBase.CreateNaN(point, GeographicAxis.Latitude, GeographicAxis.Longitude);
		        }

		        switch (direction)
		        {
			        case CoordinateOperationDirection.Forward:
				        lastForwardPoint = point;
				        // Point and delta are written together under the lock. A reader therefore
				        // never pairs a new point with an old delta from the synchronous path.
				        lastForwardDelta = new GeographicPoint((Angle)(point.Latitude - latitude), (Angle)(point.Longitude - longitude));
				        break;
			        case CoordinateOperationDirection.Reverse:
				        lastReversePoint = point;
				        lastReverseDelta = new GeographicPoint((Angle)(point.Latitude - latitude), (Angle)(point.Longitude - longitude));
				        break;
		        }

		        // Only latitude and longitude come from the grid. Altitude, epoch, axis order and
		        // the depth flag are copied from the input.
		        return new GeographicPoint(latitude, longitude, point.Altitude,
			        point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
	        }
        }

		private void OnGridUpdateCompleted()
        {
	        // Returning early when nobody is subscribed avoids queuing a thread pool task for
	        // nothing.
	        if (GridUpdateCompleted == null)
	        {
		        return;
	        }

            // Handlers run on a thread pool thread, not on the converting thread, and may run
            // after the conversion has returned.
            _ = Task.Run(RaiseGridUpdateCompleted);
        }

        private void OnGridUpdateStarted(GeographicPoint point)
        {
            if (GridUpdateStarted == null)
            {
                return;
            }

            _ = Task.Run(() => RaiseGridUpdateStarted(point));
        }

        private void OnInterpolatorUpdated()
        {
            if (InterpolatorUpdated == null)
            {
                return;
            }

            _ = Task.Run(delegate ()
            {
                // The handler is read again with a null check, because subscribers may have been
                // removed between the early check and the task running.
                InterpolatorUpdated?.Invoke(this, new InterpolatorUpdatedEventArgs<GeographicPoint>(GeographicPoint.NullIsland,
                    new[] { Array.Empty<double>() }));
            });
        }

        /// <summary>
        /// The grid data argument is always the default value, and only the file name without its
        /// directory is passed.
        /// </summary>
        private void RaiseGridUpdateCompleted() => GridUpdateCompleted?.Invoke(this,
            new GridUpdateCompletedEventArgs<GeographicPoint>(Method, Path.GetFileName(fileName), default(GridData<GeographicPoint>)));

        private void RaiseGridUpdateStarted(GeographicPoint point) =>
            GridUpdateStarted?.Invoke(this, new GridUpdateStartedEventArgs(Method, Path.GetFileName(fileName), point));
    }
}
