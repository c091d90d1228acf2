namespace ZalriVia.Geodesy
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    using ZalriVia.Geodesy.GridInterpolations;
    using ZalriVia.Geodesy.MapProjections;

    /// <summary>
    /// Represents a localization pipeline, which is used to transform sets of coordinates in a customizable,
    /// repeatable way.
    /// </summary>
    [XmlRoot(ElementName = "Localization")]
    public sealed partial class Localizer : IDisposable, ILocalizer, IXmlSerializable
    {
        #region Instance variables
        /// <summary>
        /// Provides synchronization lock.
        /// </summary>
        private readonly object _syncLock = new object();

        /// <summary>
        /// Tracks being-disposed state.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// For grid convergence calculations.
        /// </summary>
        private double _gridConvergenceRefEasting = double.MinValue;

        /// <summary>
        /// For grid convergence calculations.
        /// </summary>
        private double _gridConvergenceRefNorthing = double.MinValue;

        /// <summary>
        /// Holds the localization's differential correction sources.
        /// </summary>
        private DifferentialCorrectionSourceCollection _sources = new DifferentialCorrectionSourceCollection();

        /// <summary>
        /// Holds the localization's dependency information.
        /// </summary>
        private ICollection<LocalizationDependency> _dependencies = new List<LocalizationDependency>();

        /// <summary>
        /// Holds the localization's geographic coordinate operation.
        /// </summary>
        private ICoordinateOperation<GeographicPoint, GeographicPoint> _geographicTransformation = new NoCoordinateOperation<GeographicPoint>();

        /// <summary>
        /// Holds the threshold used to decide if grid convergence should be re-calculated.
        /// </summary>
        private double _gridConvergenceUpdateThreshold;

        /// <summary>
        /// Holds the localization's map projection.
        /// </summary>
        private IMapProjection _mapProjection = new PseudoPlateCarreeProjection();

        /// <summary>
        /// Holds the localization's name.
        /// </summary>
        private string _name = string.Empty;

        /// <summary>
        /// Holds the localization's source spatial reference ID.
        /// </summary>
        private string _sourceSpatialReferenceId;

        /// <summary>
        /// Holds the localization's spatial reference ID.
        /// </summary>
        private string _spatialReferenceId;

        /// <summary>
        /// Holds the localization's country code.
        /// </summary>
        private string _countryCode = string.Empty;

        /// <summary>
        /// Holds the localization's topocentric coordinate operation.
        /// </summary>
        private ICoordinateOperation<TopocentricPoint, TopocentricPoint> _topocentricTransformation = new NoCoordinateOperation<TopocentricPoint>();

        /// <summary>
        /// Holds the localization's post-conversion adjustments.
        /// </summary>
        private TopocentricPoint _postConversionAdjustment = TopocentricPoint.Origin;
        #endregion

        #region Event declarations
        /// <summary>
        /// Fires when <see cref="Localizer"/> instances raise <see cref="GridConvergenceUpdated"/> events.
        /// </summary>
        public event EventHandler<GridConvergenceUpdatedEventArgs> GridConvergenceUpdated;

        /// <summary>
        /// Fires when <see cref="Localizer"/> instances raise <see cref="GridUpdateCompleted"/> events.
        /// </summary>
        public event EventHandler<GridUpdateCompletedEventArgs<GeographicPoint>> GridUpdateCompleted;

        /// <summary>
        /// Fires when <see cref="Localizer"/> instances raise
        /// <see cref="TopocentricGridUpdateCompleted"/> events.
        /// </summary>
        public event EventHandler<GridUpdateCompletedEventArgs<TopocentricPoint>> TopocentricGridUpdateCompleted;

        /// <summary>
        /// Fires when <see cref="Localizer"/> instances raise <see cref="GridUpdateStarted"/> events.
        /// </summary>
        public event EventHandler<GridUpdateStartedEventArgs> GridUpdateStarted;

        /// <summary>
        /// Fires when <see cref="Localizer"/> instances raise <see cref="TopocentricGridUpdateStarted"/> events.
        /// </summary>
        public event EventHandler<GridUpdateStartedEventArgs> TopocentricGridUpdateStarted;

        /// <summary>
        /// Fires when <see cref="Localizer"/> instances raise <see cref="InterpolatorUpdated"/> events.
        /// </summary>
        public event EventHandler<InterpolatorUpdatedEventArgs<GeographicPoint>> InterpolatorUpdated;

        /// <summary>
        /// Fires when <see cref="Localizer"/> instances raise
        /// <see cref="TopocentricInterpolatorUpdated"/> events.
        /// </summary>
        public event EventHandler<InterpolatorUpdatedEventArgs<TopocentricPoint>> TopocentricInterpolatorUpdated;
        #endregion

        #region Public API
        /// <summary>
        /// Gets a collection of differential correction sources used by this <see cref="Localizer"/>.
        /// </summary>
        /// <value>
        /// This <see cref="Localizer"/>'s collection of differential correction sources.
        /// </value>
        public DifferentialCorrectionSourceCollection DifferentialCorrectionSources
        {
            get => _sources;
            private set => _sources = value;
        }

        /// <summary>
        /// Gets a collection of dependency information for this <see cref="Localizer"/>.
        /// </summary>
        /// <value>
        /// This <see cref="Localizer"/>'s dependency information.
        /// </value>
        public ICollection<LocalizationDependency> Dependencies
        {
            get => _dependencies;
            private set => _dependencies = value;
        }

        /// <summary>
        /// Gets a name for this <see cref="Localizer"/>.
        /// </summary>
        /// <value>
        /// A name for this <see cref="Localizer"/>.
        /// </value>
        public string Name
        {
            get => _name;
            set => _name = value ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets an <see cref="ICoordinateOperation{TPoint}"/> that is used to transform
        /// <see cref="GeographicPoint"/> instances.
        /// </summary>
        /// <value>
        /// An <see cref="ICoordinateOperation{TPoint}"/> that is used to transform <see cref="GeographicPoint"/>
        /// instances.  Setting <see langword="null"/> installs an operation that performs no transformation.
        /// </value>
        public ICoordinateOperation<GeographicPoint, GeographicPoint> GeographicTransformation
        {
            get
            {
                lock (_syncLock)
                {
                    return _geographicTransformation;
                }
            }
            set
            {
                lock (_syncLock)
                {
                    _geographicTransformation =
                        value ?? new NoCoordinateOperation<GeographicPoint>();
                    // Any change to the pipeline invalidates the last reported convergence, so the
                    // next forward conversion reports again.
                    _clearGridConvergenceRefCoords();
                }
            }
        }

        /// <summary>
        /// Gets or sets a threshold that should be exceeded before grid convergence will be recalculated.
        /// </summary>
        /// <value>
        /// A threshold in meters that should be exceeded before grid convergence will be recalculated.  The
        /// default value is zero, which results in every <see cref="ConvertForward"/> call triggering a
        /// recalculation of grid convergence.
        /// </value>
        public double GridConvergenceUpdateThreshold
        {
            get => _gridConvergenceUpdateThreshold;
            set => _gridConvergenceUpdateThreshold = value;
        }

        /// <summary>
        /// Gets or sets a map projection that is used to transform <see cref="GeographicPoint"/> instances into
        /// <see cref="TopocentricPoint"/> instances.
        /// </summary>
        /// <value>
        /// A map projection that is used to transform <see cref="GeographicPoint"/> instances into
        /// <see cref="TopocentricPoint"/> instances.  Setting <see langword="null"/> installs an instance of
        /// <see cref="PseudoPlateCarreeProjection"/>.
        /// </value>
        public IMapProjection MapProjection
        {
            get
            {
                lock (_syncLock)
                {
                    return _mapProjection;
                }
            }
            set
            {
                lock (_syncLock)
                {
                    _mapProjection = value ?? new PseudoPlateCarreeProjection();
                    _clearGridConvergenceRefCoords();
                }
            }
        }

        /// <summary>
        /// Gets or sets a source spatial reference identifier that this <see cref="Localizer"/> creates to
        /// operate upon.
        /// </summary>
        /// <value>
        /// The source spatial reference identifier that this <see cref="Localizer"/> creates to operate upon.
        /// </value>
        /// <remarks>
        /// <strong>Note:</strong> This does not have to match <see cref="SpatialReferenceId"/>, even though in
        /// practice it is almost always the same, as localizers can be chained into compound ones.
        /// </remarks>
        public string SourceSpatialReferenceId
        {
            get => _sourceSpatialReferenceId;
            set => _sourceSpatialReferenceId = value;
        }

        /// <summary>
        /// Gets or sets a spatial reference identifier that this <see cref="Localizer"/> creates to operate
        /// upon.  Setting this value clears <see cref="CountryCode"/>.
        /// </summary>
        /// <value>
        /// The spatial reference identifier that this <see cref="Localizer"/> creates to operate upon.
        /// </value>
        public string SpatialReferenceId
        {
            get => _spatialReferenceId;
            set
            {
                // clear country code
                CountryCode = string.Empty;

                _spatialReferenceId = value;
            }
        }

        /// <summary>
        /// Gets or sets a country code that this <see cref="Localizer"/> creates to operate upon.
        /// </summary>
        /// <value>
        /// The country code that this <see cref="Localizer"/> creates to operate upon.
        /// </value>
        public string CountryCode
        {
            get => _countryCode;
            internal set => _countryCode = value;
        }

        /// <summary>
        /// Gets or sets an <see cref="ICoordinateOperation{TPoint}"/> that is used to transform
        /// <see cref="TopocentricPoint"/> instances.
        /// </summary>
        /// <value>
        /// An <see cref="ICoordinateOperation{TPoint}"/> that is used to transform <see cref="TopocentricPoint"/>
        /// instances.  Setting <see langword="null"/> installs an operation that performs no transformation.
        /// </value>
        public ICoordinateOperation<TopocentricPoint, TopocentricPoint> TopocentricTransformation
        {
            get
            {
                lock (_syncLock)
                {
                    return _topocentricTransformation;
                }
            }
            set
            {
                lock (_syncLock)
                {
                    _topocentricTransformation =
                        value ?? new NoCoordinateOperation<TopocentricPoint>();
                    _clearGridConvergenceRefCoords();
                }
            }
        }

        /// <summary>
        /// Gets or sets an adjustment that should be applied to every point output by this
        /// <see cref="Localizer"/>.
        /// </summary>
        /// <value>
        /// An adjustment that should be applied to every point output by this <see cref="Localizer"/>.
        /// </value>
        public TopocentricPoint PostConversionAdjustment
        {
            get
            {
                lock (_syncLock)
                {
                    return _postConversionAdjustment;
                }
            }
            set
            {
                lock (_syncLock)
                {
                    _postConversionAdjustment = value ?? TopocentricPoint.Origin;
                    _clearGridConvergenceRefCoords();
                }
            }
        }

        /// <summary>
        /// Gets or sets parameters that are used to control the integrated (or "owned") topocentric coordinate
        /// system.
        /// </summary>
        /// <value>
        /// Parameters that are used to control the integrated (or "owned") topocentric coordinate system.
        /// </value>
        public TopocentricSystemParameters TopocentricSystemParameters
        {
            // With no projection this returns the default parameters. The setter then does
            // nothing, so values set before a projection exists are lost.
            get => (_mapProjection?.SystemParameters).GetValueOrDefault();
            set
            {
                if (_mapProjection != null)
                {
                    _mapProjection.SystemParameters = value;
                }
            }
        }

        /// <summary>
        /// Forward-converts the specified coordinates.
        /// </summary>
        /// <param name="point">Geographic coordinates in the localizer's <see cref="SourceSpatialReferenceId"/>,
        /// to be localized.
        /// </param>
        /// <returns>A <see cref="TopocentricPoint"/> containing the localized coordinates.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="point"/> was <see langword="null"/>.</exception>
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            lock (_syncLock)
            {
                // The lock covers both the conversion and the convergence bookkeeping, so the
                // reference coordinates always match the operations that produced them.
                var convertedPoint = _convertForwardInternal(point);

                // Without subscribers the extra northward conversion is skipped entirely, and the
                // reference coordinates are left unchanged.
                if (GridConvergenceUpdated == null)
                {
                    return convertedPoint;
                }

                // Distance in grid units from the point where convergence was last reported. The
                // reference easting starts at, and is reset to, double.MinValue, so the first call
                // after a reset always gives a huge or infinite delta and reports. Because the
                // reset clears only the easting, the northing may keep its old value, and the
                // delta still exceeds any finite threshold.
                var delta = Math.Sqrt(Math.Pow(_gridConvergenceRefEasting - convertedPoint.Easting, 2d) +
                                      Math.Pow(_gridConvergenceRefNorthing - convertedPoint.Northing, 2d));
                // A threshold of zero never returns early here, since the delta is never negative,
                // so every forward conversion recomputes convergence. A negative threshold behaves
                // the same way.
                if (delta < GridConvergenceUpdateThreshold)
                {
                    return convertedPoint;
                }

                // Projects a second point a small fixed latitude step north of the input through
                // the same pipeline, including datum shift, topocentric operation and
                // post-conversion adjustment. The convergence therefore reflects the whole chain
                // and not only the projection.
                _convertForwardInternal(
                    new GeographicPoint(
                        point.Latitude + 4.84813681109536e-06,
                        point.Longitude,
                        point.Altitude,
                        point.Epoch)).Deconstruct(out var e, out var n);

                // Grid displacement caused by moving due north. If grid north equals true north,
                // destX is zero and the angle below is zero.
                var destX = e - convertedPoint.Easting;
                var destY = n - convertedPoint.Northing;

                // Atan2 takes easting first and northing second, so the angle is measured from
                // grid north rather than from east. It is negated so that a northward step
                // drifting to the east (positive destX) gives a negative convergence. For example,
                // destX = 0.01 and destY = 30.87 give about -0.000324 rad.
                var angle = -Math.Atan2(destX, destY);

                // The event is raised inside the lock, so handlers run while this localizer is
                // locked. A handler that calls back into this instance on another thread and waits
                // for it would deadlock.
                OnGridConvergenceUpdated(point, angle);

                // The reference is moved only after a report is made. Small steps therefore add up
                // until their total distance from the last reported spot passes the threshold.
                _gridConvergenceRefEasting = convertedPoint.Easting;
                _gridConvergenceRefNorthing = convertedPoint.Northing;

                return convertedPoint;
            }
        }

        /// <summary>
        /// Reverse-converts the specified coordinates.
        /// </summary>
        /// <param name="point">Topocentric coordinates in the localizer's <see cref="SpatialReferenceId"/>, to be
        /// localized.
        /// </param>
        /// <returns>A <see cref="GeographicPoint"/> containing the localized coordinates.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="point"/> was <see langword="null"/>.</exception>
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            lock (_syncLock)
            {
                // The post-conversion adjustment is undone first. Reverse conversion runs the
                // forward steps in the opposite order: adjustment, topocentric operation,
                // projection, then geographic operation.
                if (!_postConversionAdjustment.IsEmpty)
                {
                    point = new TopocentricPoint(
                        point.Easting - _postConversionAdjustment.Easting,
                        point.Northing - _postConversionAdjustment.Northing,
                        point.Height - _postConversionAdjustment.Height,
                        point.Epoch,
                        point.ClassifyingParameters());
                }

                point = _topocentricTransformation.ConvertReverse(point);

                // This uses the property, which takes the lock again. That is allowed because C#
                // monitors are re-entrant on the same thread.
                var geographicPoint = MapProjection.ConvertReverse(point);

                geographicPoint = _geographicTransformation.ConvertReverse(geographicPoint);
                return geographicPoint;
            }
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            _dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gets a value representing the grid convergence in radians at the given coordinates in a projection.
        /// </summary>
        /// <param name="point">The coordinates whose grid convergence is being sought.</param>
        /// <returns>The grid convergence in radians.</returns>
        /// <remarks>
        /// <strong>Note:</strong> This is the value that the localizer <emphasis>internally
        /// uses</emphasis>, and not simply the most recent value stored.
        /// </remarks>
        public double GetGridConvergence(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // One arc second is used as the northward step; the result is a numerical
            // approximation of convergence at the point. This assumes GeographicPoint latitude is
            // in radians, as ConvertForward also uses a radian step.
            var northDelta = Angle.ToRadian(1, AngleUnit.ArcSecond);

            // ConvertForward may raise GridConvergenceUpdated as a side effect of both probe
            // conversions here, and it moves the stored reference point.
            ConvertForward(point).Deconstruct(out var x, out var y);

            // This call keeps LongitudeFirst and AltitudeIsDepth. The probe in ConvertForward does
            // not pass them, so the two probes are built differently.
            ConvertForward(new GeographicPoint(point.Latitude + northDelta, point.Longitude, point.Altitude, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth))
                .Deconstruct(out var x1, out var y1);

            // points that are exactly northDelta apart can be used to find angle from the one region to the
            // other by taking the arctan of the difference in easting divided by difference in northing

            var deltaY = y1 - y;
            var deltaX = x1 - x;

            // in most coordinate systems, angles increase counter-clockwise from "east"; we want to invert
            // this and make it such that the angles are determined relative to "north" instead; hence the
            // below switch of the parameters and inversion
            var angle = -Math.Atan2(deltaX, deltaY);

            return angle;
        }

        /// <summary>
        /// Gets a value representing the grid convergence in radians at the given coordinates in a projection.
        /// </summary>
        /// <param name="point">The coordinates whose grid convergence is being sought.</param>
        /// <returns>The grid convergence in radians.</returns>
        /// <remarks>
        /// <strong>Note:</strong> This is the value that the localizer <emphasis>internally
        /// uses</emphasis>, and not simply the most recent value stored.
        /// </remarks>
        public double GetGridConvergence(TopocentricPoint point) => GetGridConvergence(ConvertReverse(point));

        /// <summary>
        /// Returns a <see cref="Boolean"/> value indicating whether the <see cref="Localizer"/> is <strong>fully</strong>
        /// reversible.
        /// </summary>
        /// <returns>
        /// <see langword="false"/> when a non-reversible coordinate operation is in place. This implies that
        /// consecutive <see cref="ConvertForward(GeographicPoint)"/> followed by
        /// <see cref="ConvertReverse(TopocentricPoint)"/> calls do <emphasis>not correctly return a value</emphasis> to
        /// the starting point.
        /// </returns>
        public bool GetIsReversible()
        {
            lock (_syncLock)
            {
                // The non-short-circuit & evaluates all three operations; any one that cannot be
                // reversed makes the whole pipeline non-reversible.
                return _geographicTransformation.GetIsReversible() & _mapProjection.GetIsReversible() &
                       _topocentricTransformation.GetIsReversible();
            }
        }

        /// <summary>
        /// Restores this localizer to its bundled state.
        /// </summary>
        /// <returns>A reload of this localizer instance.</returns>
        public ILocalizer Restore()
        {
            // Without a matching preset the same instance is returned and it stays usable.
            // Otherwise it is disposed, and callers must switch to the returned instance.
            if (!LocalizationManager.ContainsPreset(SpatialReferenceId, CountryCode))
            {
                return this;
            }

            Dispose();
            return CreateFromPreset(SpatialReferenceId, CountryCode);
        }

        /// <summary>
        /// Saves this localization to a specified file.
        /// </summary>
        /// <param name="fileName">The path to and filename to save a copy to.</param>
        public void Save(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ArgumentException(Resources.Strings.VALIDATION_FILENAME_MISSING, nameof(fileName));
            }

            // Adds ".xml" only when the name has no extension; an existing extension of any kind
            // is kept.
            if (string.IsNullOrWhiteSpace(Path.GetExtension(fileName).ToUpperInvariant()))
            {
                fileName += ".xml";
            }

            // Output is an outer "Post" element wrapping the "Localization" element written by
            // WriteXml.
            var doc = new XmlDocument
            {
                // no external references should ever be resolved
                XmlResolver = null
            };

            // utf-16
            var declaration = doc.CreateXmlDeclaration(
                "1.0",
                "utf-16",
                string.Empty);
            doc.AppendChild(declaration);

            var elem = doc.CreateElement("Post");
            doc.AppendChild(elem);

            var sb = new StringBuilder();
            using (var writer = XmlWriter.Create(sb))
            {
                writer.WriteStartElement("Localization");
                ((IXmlSerializable)this).WriteXml(writer);
                writer.WriteEndElement();
            }

            var xml = sb.ToString();

            // XmlWriter.Create writes its own declaration. It must be stripped before the text is
            // placed in a fragment, because a declaration is not allowed inside an element.
            if (xml.StartsWith("<?xml", StringComparison.Ordinal))
            {
                var endOfDeclarationIndex = xml.IndexOf("?>", StringComparison.Ordinal) + 2;

                if (endOfDeclarationIndex > -1)
                {
                    xml = xml.Remove(0, endOfDeclarationIndex);
                }
            }

            var outerXml = doc.CreateDocumentFragment();
            // The fragment parses the text, so WriteXml must produce well-formed XML with a single
            // root.
            outerXml.InnerXml = xml;

            doc.DocumentElement?.AppendChild(outerXml);

            doc.Save(fileName);
        }

        /// <summary>
        /// Returns a <see cref="string"/> containing user-legible information about this object.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents the current object.
        /// </returns>
        public override string ToString() => "ZalriVia Localizer [Name: " + _name + "]";
        #endregion

        #region Private API
        /// <summary>
        /// Recomputes the geographic transformations without regard for grid convergence.
        /// </summary>
        /// <param name="point">The geographic coordinates to transform.</param>
        /// <returns>The transformed topocentric point.</returns>
        private TopocentricPoint _convertForwardInternal(GeographicPoint point)
        {
            point = _geographicTransformation.ConvertForward(point);
            var projectedPoint = _mapProjection.ConvertForward(point);
            projectedPoint = _topocentricTransformation.ConvertForward(projectedPoint);

            // An empty adjustment returns the projected point unchanged instead of allocating a
            // new one. ConvertReverse undoes exactly this addition.
            return _postConversionAdjustment.IsEmpty
                ? projectedPoint
                : new TopocentricPoint(
                    projectedPoint.Easting + _postConversionAdjustment.Easting,
                    projectedPoint.Northing + _postConversionAdjustment.Northing,
                    projectedPoint.Height + _postConversionAdjustment.Height,
                    projectedPoint.Epoch,
                    projectedPoint.ClassifyingParameters());
        }

        /// <summary>
        /// Resets the grid convergence on the next update.
        /// </summary>
        private void _clearGridConvergenceRefCoords() => _gridConvergenceRefEasting = double.MinValue;

        /// <summary>
        /// Raises the <see cref="GridConvergenceUpdated"/> event.
        /// </summary>
        /// <param name="coords">The geographic coordinates in the active spatial reference at the point where
        /// the update occurred.
        /// </param>
        /// <param name="angle">the grid convergence angle that should be applied (replacing the previous one, if
        /// any).
        /// </param>
        private void OnGridConvergenceUpdated(GeographicPoint coords, double angle)
        {
            if (GridConvergenceUpdated == null)
            {
                return;
            }

            OnGridConvergenceUpdated(new GridConvergenceUpdatedEventArgs(coords, angle));
        }

        /// <summary>
        /// Records the dependencies of an <see cref="IGridInterpolation{TPoint}"/> instance and relays its
        /// events.
        /// </summary>
        /// <typeparam name="T">The <see cref="IPoint"/>-implementing type that the
        /// <see cref="IGridInterpolation{TPoint}"/> uses in its <see cref="IGridInterpolation{TPoint}.Query"/>
        /// method.
        /// </typeparam>
        /// <param name="interpolator">The source object</param>
        private void _attachInterpolator<T>(IGridInterpolation<T> interpolator)
            where T : IPoint, ICoordinatePair<double>, new()
        {
            // Initialization happens before dependencies are recorded, so each record shows
            // whether its grid file loaded successfully.
            var initializationResult = interpolator.Initialize();

            foreach (var param in interpolator.Parameters.Parameters)
            {
                switch(param.Parameter)
                {
                    case CoordinateOperationParameter.EllipsoidalHeightDifferenceFile:
                    case CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile:
                    case CoordinateOperationParameter.LatitudeDifferenceFile:
                    case CoordinateOperationParameter.LongitudeDifferenceFile:
                    case CoordinateOperationParameter.GeoidModelFile:
                    case CoordinateOperationParameter.GeocentricTranslationFile:
                    case CoordinateOperationParameter.VerticalOffsetFile:
                    case CoordinateOperationParameter.EastingAndNorthingDifferenceFile:
                        // Only parameters that name grid files become dependencies, one entry per
                        // file parameter; numeric parameters are ignored.
                        Dependencies.Add(
                            new LocalizationDependency(
                                interpolator.Method,
                                param.Parameter,
                                interpolator.Parameters.Parameters[param.Parameter].NonNumericalValue.ToString(),
                                initializationResult == GridInitializationResult.Success,
                                LocalizationDependencyIntegrity.Unknown,
                                string.Empty));
                        break;
                }
            }

            // T is checked at run time because the generic constraint cannot separate the two
            // point types. Interpolators of any other type are initialized and recorded, but their
            // events are not relayed.
            if (typeof(T) == typeof(GeographicPoint))
            {
                var geographicInterpolator = (IGridInterpolation<GeographicPoint>)interpolator;

                geographicInterpolator.GridUpdateStarted +=
                    interpolatorGridUpdateStarted;

                // Anonymous handlers cannot be unsubscribed later, so the interpolator keeps this
                // localizer reachable while it lives.
                geographicInterpolator.GridUpdateCompleted +=
                    delegate(object source, GridUpdateCompletedEventArgs<GeographicPoint> args)
                    {
                        GridUpdateCompleted?.Invoke(this, args);
                    };

                geographicInterpolator.InterpolatorUpdated +=
                    interpolatorInterpolatorUpdated;
            }
            else if (typeof(T) == typeof(TopocentricPoint))
            {
                var topocentricInterpolator = (IGridInterpolation<TopocentricPoint>)interpolator;

                topocentricInterpolator.GridUpdateStarted +=
                    topocentricInterpolatorGridUpdateStarted;

                topocentricInterpolator.GridUpdateCompleted +=
                    delegate(object source, GridUpdateCompletedEventArgs<TopocentricPoint> args)
                    {
                        TopocentricGridUpdateCompleted?.Invoke(this, args);
                    };

                topocentricInterpolator.InterpolatorUpdated +=
                    delegate(object source, InterpolatorUpdatedEventArgs<TopocentricPoint> args)
                    {
                        TopocentricInterpolatorUpdated?.Invoke(this, args);
                    };
            }
        }

        /// <summary>
        /// Relays grid update started events from an attached <see cref="IGridInterpolation{TPoint}"/> instance.
        /// </summary>
        /// <param name="source">The source object.</param>
        /// <param name="args">Information about the event.</param>
        private void interpolatorGridUpdateStarted(object source, GridUpdateStartedEventArgs args)
        {
            GridUpdateStarted?.Invoke(this, args);
        }

        /// <summary>
        /// Relays interpolator updated events from an attached <see cref="IGridInterpolation{TPoint}"/>
        /// instance.
        /// </summary>
        /// <param name="source">The source object.</param>
        /// <param name="args">Information about the event.</param>
        private void interpolatorInterpolatorUpdated(
            object source,
            InterpolatorUpdatedEventArgs<GeographicPoint> args)
        {
            InterpolatorUpdated?.Invoke(this, args);
        }

        /// <summary>
        /// Raises the <see cref="GridConvergenceUpdated"/> event.
        /// </summary>
        /// <param name="args">The event data.</param>
        private void OnGridConvergenceUpdated(GridConvergenceUpdatedEventArgs args)
        {
            GridConvergenceUpdated?.Invoke(this, args);
        }

        /// <summary>
        /// Relays grid update started events from an attached <see cref="IGridInterpolation{TPoint}"/> instance.
        /// </summary>
        /// <param name="source">The source object.</param>
        /// <param name="args">Information about the event.</param>
        private void topocentricInterpolatorGridUpdateStarted(object source, GridUpdateStartedEventArgs args)
        {
            TopocentricGridUpdateStarted?.Invoke(this, args);
        }

        /// <summary>
        /// Writes an <see cref="IXmlSerializable"/> view of the object.
        /// </summary>
        /// <param name="writer">An output data writer.</param>
        private void _writeXml(XmlWriter writer)
        {
            // name
            var name = Name;
            if (string.IsNullOrWhiteSpace(name))
            {
                name = Resources.Strings.LOCALIZATION_NO_TITLE;
            }

            writer.WriteAttributeString(
                "Name",
                name);

            // SRID
            var srid = SpatialReferenceId;
            // A missing SRID is replaced by a new GUID, so saving the same unnamed localizer twice
            // gives different IDs.
            if (string.IsNullOrWhiteSpace(srid))
            {
                srid = Guid.NewGuid().ToString();
            }

            writer.WriteAttributeString(
                "SpatialReferenceID",
                srid);

            // source srid
            if (SourceSpatialReferenceId?.Length > 0)
            {
                writer.WriteAttributeString(
                    "SourceSpatialReferenceID",
                    SourceSpatialReferenceId);
            }

            // This assumes DifferentialCorrectionSources has been set; it is non-null until
            // unmanaged disposal sets it to null.
            if (DifferentialCorrectionSources.Count > 0)
            {
                // sources
                writer.WriteStartElement("DifferentialCorrectionSources");
                foreach (var source in DifferentialCorrectionSources)
                {
                    new XmlSerializer(typeof(DifferentialCorrectionSource)).Serialize(
                        writer,
                        source);
                }

                // end sources
                writer.WriteEndElement();
            }

            // Operations whose Method is Invalid are not written.
            if (_geographicTransformation != null &&
                _geographicTransformation.Method != CoordinateOperationMethod.Unknown)
            {
                writer.WriteStartElement("GeographicTransformation");
#pragma warning disable CS0618 // Type or member is obsolete
                ((CoordinateOperationBase)_geographicTransformation).WriteXml(writer);
#pragma warning restore CS0618 // Type or member is obsolete

                // end geo trans
                writer.WriteEndElement();
            }

            if (_mapProjection != null)
            {
                writer.WriteStartElement("MapProjection");
#pragma warning disable CS0618 // Type or member is obsolete
                ((CoordinateOperationBase)_mapProjection).WriteXml(writer);

                // end map projection
                writer.WriteEndElement();
#pragma warning restore CS0618 // Type or member is obsolete
            }

            if (_topocentricTransformation != null &&
                _topocentricTransformation.Method != CoordinateOperationMethod.Unknown)
            {
                writer.WriteStartElement("TopocentricTransformation");
#pragma warning disable CS0618 // Type or member is obsolete
                ((CoordinateOperationBase)_topocentricTransformation).WriteXml(writer);
#pragma warning restore CS0618 // Type or member is obsolete

                // end topo trans
                writer.WriteEndElement();
            }

            // System parameters are written last, after the operations.
            if (_mapProjection != null)
            {
                new XmlSerializer(typeof(TopocentricSystemParameters)).Serialize(
                    writer,
                    _mapProjection.SystemParameters);
            }
        }

        /// <summary>
        /// Handles object disposal.
        /// </summary>
        /// <param name="managed">Whether managed disposal is occurring.</param>
        private void _dispose(bool managed)
        {
            // Disposal runs at most once. Owned operations are disposed whether or not the call is
            // managed.
            if (_disposed) return;

            if (_geographicTransformation is IDisposable geoDisposable)
            {
                geoDisposable.Dispose();
            }

            if (_mapProjection is IDisposable mapDisposable)
            {
                mapDisposable.Dispose();
            }

            if (_topocentricTransformation is IDisposable topoDisposable)
            {
                topoDisposable.Dispose();
            }

            // Fields are set to null only on the unmanaged path. After Dispose(true) the
            // references remain, but the operations they point to are already disposed.
            if (!managed)
            {
                Dependencies = null;
                DifferentialCorrectionSources = null;
                _geographicTransformation = null;
                _mapProjection = null;
                _name = null;
                SpatialReferenceId = null;
                _topocentricTransformation = null;
            }

            _disposed = true;
        }
        #endregion

        #region Explicit interface implementations
        /// <summary>
        /// This method is reserved and should not be used. When implementing the IXmlSerializable interface, you
        /// should return <see langword="null"/> from this method, and instead, if specifying a custom schema is
        /// required, apply the <see cref="XmlSchemaProviderAttribute"/> to the class.
        /// </summary>
        /// <returns>
        /// An <see cref="XmlSchema"/> that describes the XML representation of the object that is produced by
        /// the <see cref="IXmlSerializable.WriteXml(XmlWriter)"/> method and consumed by the
        /// <see cref="IXmlSerializable.ReadXml(XmlReader)"/> method.
        /// </returns>
        XmlSchema IXmlSerializable.GetSchema() => null;

        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/> stream to which the object is serialized.</param>
#pragma warning disable SA1202 // Elements must be ordered by access
        void IXmlSerializable.WriteXml(XmlWriter writer) => _writeXml(writer);
#pragma warning restore SA1202 // Elements must be ordered by access
        #endregion
    }
}
