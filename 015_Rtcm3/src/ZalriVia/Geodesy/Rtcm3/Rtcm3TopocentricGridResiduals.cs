/*
 * Transforms topocentric points with grid residuals fetched on demand from a supplied provider
 * function. The model is refetched whenever a point falls outside both the current grid and a
 * validity window around the grid origin. The constructor stores the provider, the callback, the
 * dimensions and the message filter, then fetches once for the initial point; every later fetch
 * happens inside ConvertForward or ConvertReverse. A fetch that returns a model replaces the
 * stored residuals, recomputes the window, builds a new GridShiftOperation, attaches the stored
 * update handlers and invokes the callback. Conversions and refetches run under one lock object,
 * so two threads never fetch or convert at once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ZalriVia.Geodesy.GridInterpolations;
using ZalriVia.GnssPositioning.Rtcm3;

namespace ZalriVia.Geodesy.Rtcm3
{
    /// <summary>
    /// A topocentric coordinate operation transforming <see cref="TopocentricPoint"/> coordinates
    /// using topocentric <see cref="Rtcm3Residuals{TPoint}"/>.
    /// </summary>
    public sealed class Rtcm3TopocentricGridResiduals : ICoordinateOperation<TopocentricPoint, TopocentricPoint>
    {
        // FUNCTION FETCHING THE VERY LATEST RESIDUALS (AUTOUPDATE)
        private readonly Func<TopocentricPoint, Rtcm3Residuals<TopocentricPoint>> hz;
        /// <summary>
        /// Callback invoked after each new interpolator is built, and when a fetch returns no model
        /// while an interpolator existed; it is not invoked when the message filter blocks a fetch.
        /// </summary>
        private readonly Action ia;
        // LOCK OBJECT
        private readonly object hy = new object();
        // AUTOUPDATE: CURRENT RESIDUALS MODEL
        private Rtcm3Residuals<TopocentricPoint> ih;
        // AUTOUPDATE: MIN/MAX VALID EASTINGS/NORTHINGS
        private double ib = double.NaN;
        /// <summary>
        /// Origin northing plus the scaled northing extension, used as the upper northing bound.
        /// </summary>
        private double ic = double.NaN;
        /// <summary>
        /// Origin easting minus the scaled easting extension, used as the lower easting bound.
        /// </summary>
        private double id = double.NaN;
        /// <summary>
        /// Origin northing minus the scaled northing extension, used as the lower northing bound.
        /// </summary>
        private double ie = double.NaN;
        // AUTOUPDATE: CURRENT INTERPOLATOR
        private GridShiftOperation<TopocentricPoint> ig;
        // SUBSCRIBED INTERPOLATOR UPDATE HANDLERS
        private EventHandler<InterpolatorUpdatedEventArgs<TopocentricPoint>> il;
        // PROPERTY MEMBERS
        private TransformationDimension ii = TransformationDimension.HorizontalAndVertical;
        /// <summary>
        /// Message types permitted. iq checks this list on every fetch, so it must be assigned
        /// before the first fetch.
        /// </summary>
        private IList<Rtcm3Message> ik;
        /// <summary>
        /// Free comment text, empty by default; it is read and written without taking the lock.
        /// </summary>
        private string ij = string.Empty;

        internal Rtcm3TopocentricGridResiduals(TopocentricPoint initialCoordinates,
                                Func<TopocentricPoint, Rtcm3Residuals<TopocentricPoint>> interpolatorFunc,
                                Action noUpdateAction, TransformationDimension dimensions, IList<Rtcm3Message> messageFilter)
        {
            hz = interpolatorFunc ?? throw new ArgumentNullException(nameof(interpolatorFunc));

            ia = noUpdateAction;

            ii = dimensions;
            // Must come before the first fetch below, because iq consults the filter before it
            // calls the provider.
            SetMessageFilter(messageFilter);

            // The first fetch uses the initial point, so a model around it is ready before the
            // first conversion. If the filter excludes grid residuals, no model is fetched and
            // conversions return points unchanged for as long as it does.
            lock (hy)
            {
                iq(initialCoordinates, hz);
            }
        }

        /// <summary>
        /// Event raised every time the grid needs to be updated to reflect the latest available
        /// <see cref="Rtcm3Residuals{TPoint}"/> model data.
        /// </summary>
        public event EventHandler<InterpolatorUpdatedEventArgs<TopocentricPoint>> InterpolatorUpdated
        {
            // Handlers are kept here and attached to the current interpolator, if any, and to
            // every new interpolator a refetch creates.
            add { lock (hy) { il += value; if (ig != null) ig.AddInterpolatorUpdatedHandler(value); } }
            remove { lock (hy) { il -= value; if (ig != null) ig.RemoveInterpolatorUpdatedHandler(value); } }
        }

        /// <summary>
        /// Gets a comment for the coordinate operation.
        /// </summary>
        string ICoordinateOperation<TopocentricPoint, TopocentricPoint>.Comment
        {
            get { return ij; }
            set { ij = value; }
        }

         /// <summary>
        /// Gets the list of RTCM3 message types to allow processing.
        /// </summary>
        public IList<Rtcm3Message> MessageFilter
        {
            // Returns the stored list itself, so changes made through it affect later fetches.
            get { return ik; }
        }

        internal void SetMessageFilter(IList<Rtcm3Message> value)
        {
            ik = value;
        }

        /// <summary>
        /// Gets or sets the transformation dimensions (<see cref="TransformationDimension.None"/> for testing).
        /// Default: <see cref="TransformationDimension.HorizontalAndVertical"/>.
        /// </summary>
        public TransformationDimension TransformationDimensions
        {
            get { return ii; }
            // The setter takes the lock, so a conversion in progress finishes with the dimension
            // it started with; the getter reads without locking.
            set { lock (hy) ii = value; }
        }

        ///  <see cref="CoordinateOperationEllipsoid"/>s describing valid input or output coordinate ranges.
        public CoordinateOperationEllipsoidCollection Ellipsoids
        {
            // A new empty collection on every call; no coordinate ranges are published.
            get { lock (hy) return new CoordinateOperationEllipsoidCollection(); }
        }

        /// <summary>
        /// Gets the abstract method (grid interpolation) enum.
        /// </summary>
        public CoordinateOperationMethod Method
        {
            get { lock (hy) return CoordinateOperationMethod.RepresentationByGridInterpolation; }
        }

        /// <summary>
        /// Gets the operation name.
        /// </summary>
        public string Name
        {
            get { return "RTCM3 Topocentric Grid Residuals"; }
        }

        /// <summary>
        /// Gets the transformation parameters
        /// </summary>
        public ICoordinateOperationParameters Parameters
        {
            get
            {
                ICoordinateOperationParameters result;
                lock (hy)
                {
                    // With no model yet, an empty collection is returned rather than null. The
                    // three mean-offset entries share one parameter id and are told apart only by
                    // their order (easting, northing, height) and their descriptions. The
                    // timestamp is formatted with the invariant culture, so the text does not
                    // change with the thread's culture.
                    result =
                        ih != null
                            ? new Rtcm3CoordinateOperationParameters(new CoordinateOperationParameterCollection
                                {
                                    new CoordinateOperationParameterEntry(
                                        CoordinateOperationParameter.GridTransformationOriginEastingParameter,
                                        ih.OriginOfGrids.Easting,
                                        ParameterKind.Informal,
                                        "The easting coordinate of the origin of the gridded area (minimum easting value).",
                                        "The easting coordinate of the origin of the gridded area (minimum easting value)."),

                                    new CoordinateOperationParameterEntry(
                                        CoordinateOperationParameter.GridTransformationOriginNorthingParameter,
                                        ih.OriginOfGrids.Northing,
                                        ParameterKind.Informal,
                                        "The northing coordinate of the origin of the gridded area (minimum northing value).",
                                        "The northing coordinate of the origin of the gridded area (minimum northing value)."),

                                    new CoordinateOperationParameterEntry(
                                        CoordinateOperationParameter.GridTransformationOriginExtensionEastingParameter,
                                        ih.GridAreaExtension.Easting,
                                        ParameterKind.Informal,
                                        "The easting gridded grid extension (maximum easting = origin easting + grid extension easting).",
                                        "The easting gridded grid extension (maximum easting = origin easting + grid extension easting)."),

                                    new CoordinateOperationParameterEntry(
                                        CoordinateOperationParameter.GridTransformationOriginExtensionNorthingParameter,
                                        ih.GridAreaExtension.Northing,
                                        ParameterKind.Informal,
                                        "The northing gridded grid extension (maximum northing = origin northing + grid extension northing).",
                                        "The northing gridded grid extension (maximum northing = origin northing + grid extension northing)."),

                                    new CoordinateOperationParameterEntry(
                                        CoordinateOperationParameter.GridTransformationMeanOffsetParameter,
                                        ih.MeanOffset.Easting,
                                        ParameterKind.Informal,
                                        "The mean easting residual for the calculated model",
                                        "The mean easting residual for the calculated model"),

                                    new CoordinateOperationParameterEntry(
                                        CoordinateOperationParameter.GridTransformationMeanOffsetParameter,
                                        ih.MeanOffset.Northing,
                                        ParameterKind.Informal,
                                        "The mean northing residual for the calculated model",
                                        "The mean northing residual for the calculated model"),

                                    new CoordinateOperationParameterEntry(
                                        CoordinateOperationParameter.GridTransformationMeanOffsetParameter,
                                        ih.MeanOffset.Height,
                                        ParameterKind.Informal,
                                        "The mean height residual for the calculated model",
                                        "The mean height residual for the calculated model"),

                                    new CoordinateOperationParameterEntry(
                                        CoordinateOperationParameter.OrganizationTimestampParameter,
                                        ih.Timestamp.ToString(@"yyyy-MM-dd\THH\:mm\:ss.fff\Z",
                                                              CultureInfo.InvariantCulture),
                                        ParameterKind.Qualifier,
                                        "The epoch timestamp of the grid area data record in UTC (Format: yyyy-MM-ddTHH:mm:ss.fffZ).",
                                        "The epoch timestamp of the grid area data record in UTC (Format: yyyy-MM-ddTHH:mm:ss.fffZ)."),
                                })
                            : new Rtcm3CoordinateOperationParameters(new CoordinateOperationParameterCollection());
                }

                return result;
            }
        }

        internal DateTime GetTimestamp()
        {
            // DateTime.MinValue means no model has been fetched.
            return ih?.Timestamp ?? DateTime.MinValue;
        }

        internal Rtcm3MessageBase GetResiduals()
        {
            // Returns the current model without taking the lock; null when there is none.
            return ih;
        }

        /// <summary>
        /// Queries the reversibility scope of the coordinate operation
        /// </summary>
        /// <returns ><see langword="true"/> indicates that the coordinate operation is always reversible,
        ///  <see langword="false"/> indicates that the operation is never reversible.
        /// </returns>
        public bool GetIsReversible()
        {
            // Reported as reversible whatever the current state.
            lock (hy)
                return true;
        }

        /// <summary>
        /// Returns a <see cref="string"/> that represents the current object.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Parameters takes the same lock again. C# locks are re-entrant on the same thread, so
            // this does not deadlock.
            lock (hy)
                return @"{" + Parameters?.ToString() + @"}";
        }

        /// <summary>
        /// Convert point in forward or direct direction
        /// </summary>
        /// <param name="point" >Coordinate using input coordinate reference system.</param>
        /// <returns>Coordinate using output coordinate reference system.</returns>
        public TopocentricPoint ConvertForward(TopocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            TopocentricPoint result;
            lock (hy)
            {
                // ReSharper disable once LocalVariableHidesMember
                var ig = this.ig;
                // A refetch happens only when the point is outside the current grid and also
                // outside the window from ip. With no interpolator the window is always NaN, so a
                // refetch is always attempted. For example, with an easting window of 700 to 1300,
                // an uncovered point at easting 1350 triggers a fetch, while one at 1200 keeps the
                // current model.
                if ((ig == null || !ig.CoversPoint(point)) && !ir(point))
                    iq(point, hz);

                // Reads the field rather than the local copy, so a grid created by the refetch is
                // used. With no grid, the point passes through unchanged.
                var raw = this.ig?.ConvertForward(point) ?? point;
                // The dimension selects which parts of raw are kept. None returns the input,
                // Horizontal takes the raw easting and northing with the input height, Vertical
                // takes the raw height with the input easting and northing, and any other value
                // returns raw whole.
                switch (ii)
                {
                    case TransformationDimension.None:
                        result = point;
                        break;
                    case TransformationDimension.Horizontal:
                        // Builds a new point that carries the input's epoch, unit, axes and
                        // abbreviations.
                        result =
                            new TopocentricPoint(raw.Easting, raw.Northing, point.Height, point.Epoch,
                                                 new TopocentricSystemParameters(point.Unit, point.Axes,
                                                                                 point.Abbreviations));
                        break;
                    case TransformationDimension.Vertical:
                        result =
                            new TopocentricPoint(point.Easting, point.Northing, raw.Height, point.Epoch,
                                                 new TopocentricSystemParameters(point.Unit, point.Axes,
                                                                                 point.Abbreviations));
                        break;
                    default:
                        result = raw;
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Convert point in reverse or inverted direction
        /// </summary>
        /// <param name="point" >Coordinate using output coordinate reference system. Input coordinate reference system is output.</param>
        /// <returns>Coordinate using input coordinate reference system.</returns>
        public TopocentricPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            TopocentricPoint result;
            lock (hy)
            {
                var grid = ig;
                // Same refetch test as ConvertForward, applied to the point as given in output
                // coordinates.
                if ((grid == null || !grid.CoversPoint(point)) && !ir(point))
                    iq(point, hz);

                // Reverse shift, with the same pass-through when no grid exists.
                var raw = ig?.ConvertReverse(point) ?? point;

                // Same component selection as ConvertForward.
                switch (ii)
                {
                    case TransformationDimension.None:
                        result = point;
                        break;
                    case TransformationDimension.Horizontal:
                        result =
                            new TopocentricPoint(raw.Easting, raw.Northing, point.Height, point.Epoch,
                                                 new TopocentricSystemParameters(point.Unit, point.Axes,
                                                                                 point.Abbreviations));
                        break;
                    case TransformationDimension.Vertical:
                        result =
                            new TopocentricPoint(point.Easting, point.Northing, raw.Height, point.Epoch,
                                                 new TopocentricSystemParameters(point.Unit, point.Axes,
                                                                                 point.Abbreviations));
                        break;
                    default:
                        result = raw;
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Recomputes the validity window from the current model, so it must run after every change
        /// to ih. A missing model, or a NaN origin or extension, clears all four bounds to NaN.
        /// </summary>
        private void ip()
        {
            if (ih == null || double.IsNaN(ih.OriginOfGrids.Easting) || double.IsNaN(ih.OriginOfGrids.Northing) ||
                double.IsNaN(ih.GridAreaExtension.Easting) || double.IsNaN(ih.GridAreaExtension.Northing))
            {
                ib = double.NaN;
                ic = double.NaN;
                id = double.NaN;
                ie = double.NaN;
            }
            else
            {
                // Whichever of the two methods has the greater enum value decides the multiplier.
                var im = ih.HorizontalInterpolationMethod;
                if (ih.VerticalInterpolationMethod > im)
                    im = ih.VerticalInterpolationMethod;

                float multiplier;
                switch (im)
                {
                    case GridInterpolationMethod.Bilinear:
                        multiplier = 1.5f;
                        break;
                    case GridInterpolationMethod.Biquadratic:
                    case GridInterpolationMethod.BicubicSpline:
                        multiplier = 0.5f;
                        // Bilinear reaches 1.5 times the extension either side of the origin;
                        // biquadratic and bicubic spline reach only half of it. For example,
                        // origin easting 1000 with extension 200 gives 700 to 1300 for bilinear
                        // and 900 to 1100 for the others.
                        break;
                    default:
                        // An unrecognised method leaves the window NaN, so ir never accepts a
                        // point and grid coverage alone decides whether to refetch.
                        ic = double.NaN; ib = double.NaN; ie = double.NaN; id = double.NaN;
                        return; // CANNOT BE DETERMINED!
                }

                // Each bound is the origin plus or minus the extension times the multiplier; the
                // float multiplier is widened to double.
                ib = ih.OriginOfGrids.Easting + ih.GridAreaExtension.Easting*multiplier;
                ic = ih.OriginOfGrids.Northing + ih.GridAreaExtension.Northing*multiplier;
                id = ih.OriginOfGrids.Easting - ih.GridAreaExtension.Easting*multiplier;
                ie = ih.OriginOfGrids.Northing - ih.GridAreaExtension.Northing*multiplier;
            }
        }

        private void iq(TopocentricPoint point, Func<TopocentricPoint, Rtcm3Residuals<TopocentricPoint>> provider)
        {
            // When the filter lacks plane-grid residuals, nothing changes: the old model, window
            // and interpolator stay, and no callback runs.
            if (!MessageFilter.Contains(Rtcm3Message.ResidualsPlaneGridRepresentation))
                return;

            // The window is recomputed right after the model changes, including a change to null,
            // so ir never tests against bounds from an older model.
            ih = provider(point);
            ip();

            // The callback runs only when an existing interpolator is dropped, not when repeated
            // fetches keep returning nothing.
            if (ih == null)
            {
                // NO INTERPOLATOR FOUND
                var hadInterpolator = ig != null;
                ig = null;
                if (hadInterpolator)
                    ia();
                return;
            }

            // Every successful fetch builds a new operation, so the stored handlers in il are
            // attached here, and the previous operation is replaced.
            ig = new GridShiftOperation<TopocentricPoint>(ih);
            if (il != null)
                ig.AddInterpolatorUpdatedHandler(il);
            ig.CoversPoint(point);

            // Runs after every successful fetch, even when the new model matches the old one.
            ia();
        }

        /// <summary>
        /// Inclusive test against the window. NaN bounds make every comparison false, so the result
        /// is false. For example, with eastings 700 to 1300 and northings 900 to 1100, the point
        /// (1300, 900) is accepted and (1300.1, 1000) is rejected.
        /// </summary>
        private bool ir(TopocentricPoint point)
        {
            return
                point.Easting <= ib && point.Easting >= id && point.Northing <= ic && point.Northing >= ie;
        }
    }
}
