// ReSharper disable UnusedMember.Global
namespace ZalriVia.Geodesy
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Xml;
    using ZalriVia.Geodesy.GridInterpolations;

    /// <summary>
    /// Provides the ability to convert a <see cref="TopocentricPoint"/> from one <see cref="ILocalizer"/>
    /// to another <see cref="ILocalizer"/>.
    /// </summary>
    public sealed class Relocalizer : IDisposable, IRelocalizer
    {
        #region Events

        /// <summary>
        /// Occurs when a geographic grid has been updated.
        /// </summary>
        public event EventHandler<GridUpdateCompletedEventArgs<GeographicPoint>> GeographicGridUpdateCompleted
        {
            // Subscribes the handler to both localizers, so a single handler receives events from
            // either side; the sender argument shows which one raised it.
            add
            {
                SourceLocalization.GeographicGridUpdateCompleted += value;
                TargetLocalization.GeographicGridUpdateCompleted += value;
            }
            // After Dispose both localizers are null, so adding or removing a handler throws
            // NullReferenceException.
            remove
            {
                SourceLocalization.GeographicGridUpdateCompleted -= value;
                TargetLocalization.GeographicGridUpdateCompleted -= value;
            }
        }

        /// <summary>
        /// Occurs when a geographic grid update is starting.
        /// </summary>
        public event EventHandler<GridUpdateStartedEventArgs> GeographicGridUpdateStarted
        {
            add
            {
                SourceLocalization.GeographicGridUpdateStarted += value;
                TargetLocalization.GeographicGridUpdateStarted += value;
            }
            remove
            {
                SourceLocalization.GeographicGridUpdateStarted -= value;
                TargetLocalization.GeographicGridUpdateStarted -= value;
            }
        }

        /// <summary>
        /// Occurs when a new <see cref="IInterpolator{TPoint}"/> instance has been instantiated for geographic ground truth points.
        /// </summary>
        public event EventHandler<InterpolatorUpdatedEventArgs<GeographicPoint>> GeographicInterpolatorUpdated
        {
            add
            {
                SourceLocalization.GeographicInterpolatorUpdated += value;
                TargetLocalization.GeographicInterpolatorUpdated += value;
            }
            remove
            {
                SourceLocalization.GeographicInterpolatorUpdated -= value;
                TargetLocalization.GeographicInterpolatorUpdated -= value;
            }
        }

        /// <summary>
        /// Occurs when a topocentric grid has been updated.
        /// </summary>
        public event EventHandler<GridUpdateCompletedEventArgs<TopocentricPoint>> TopocentricGridUpdateCompleted
        {
            add
            {
                SourceLocalization.TopocentricGridUpdateCompleted += value;
                TargetLocalization.TopocentricGridUpdateCompleted += value;
            }
            remove
            {
                SourceLocalization.TopocentricGridUpdateCompleted -= value;
                TargetLocalization.TopocentricGridUpdateCompleted -= value;
            }
        }

        /// <summary>
        /// Occurs when a topocentric grid update is starting.
        /// </summary>
        public event EventHandler<GridUpdateStartedEventArgs> TopocentricGridUpdateStarted
        {
            add
            {
                SourceLocalization.TopocentricGridUpdateStarted += value;
                TargetLocalization.TopocentricGridUpdateStarted += value;
            }
            remove
            {
                SourceLocalization.TopocentricGridUpdateStarted -= value;
                TargetLocalization.TopocentricGridUpdateStarted -= value;
            }
        }

        /// <summary>
        /// Occurs when a new <see cref="IInterpolator{TPoint}"/> instance has been instantiated for topocentric ground truth points.
        /// </summary>
        public event EventHandler<InterpolatorUpdatedEventArgs<TopocentricPoint>> TopocentricInterpolatorUpdated
        {
            add
            {
                SourceLocalization.TopocentricInterpolatorUpdated += value;
                TargetLocalization.TopocentricInterpolatorUpdated += value;
            }
            remove
            {
                SourceLocalization.TopocentricInterpolatorUpdated -= value;
                TargetLocalization.TopocentricInterpolatorUpdated -= value;
            }
        }

        #endregion

        #region Instance Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Relocalizer"/> class.
        /// </summary>
        /// <param name="sourceLocalization">The source <see cref="ILocalizer"/>.</param>
        /// <param name="targetLocalization">The target <see cref="ILocalizer"/>.</param>
        /// <exception cref="ArgumentNullException"><paramref name="sourceLocalization"/> or <paramref name="targetLocalization"/> are <see langword="null"/>.</exception>
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", Justification = "Instance registers itself in these constructors.")]
        public Relocalizer(ILocalizer sourceLocalization, ILocalizer targetLocalization)
        {
            if (sourceLocalization == null)
            {
                throw new ArgumentNullException(nameof(sourceLocalization));
            }

            if (targetLocalization == null)
            {
                throw new ArgumentNullException(nameof(targetLocalization));
            }

            // Both localizers must be stored before the checks below, which read them through the
            // properties.
            this.SetSourceLocalization(sourceLocalization);
            this.SetTargetLocalization(targetLocalization);

            // The flag is true when there are no differential correction sources, or when at least
            // one source has Transformation set to false. The restriction is added only when every
            // listed source has Transformation set.
            var sourceTransformationMessagesExist = false;
            if (this.SourceLocalization.DifferentialCorrectionSources.Count > 0)
            {
                if (this.SourceLocalization.DifferentialCorrectionSources.Any(dcs => !dcs.Transformation))
                {
                    sourceTransformationMessagesExist = true;
                }
            }
            else
            {
                sourceTransformationMessagesExist = true;
            }

            if (!sourceTransformationMessagesExist)
            {
                this.Restrictions.Add(RelocalizerRestriction.SourceTransformationMessages);
            }

            var targetTransformationMessagesExist = false;
            if (this.TargetLocalization.DifferentialCorrectionSources.Count > 0)
            {
                if (this.TargetLocalization.DifferentialCorrectionSources.Any(dcs => !dcs.Transformation))
                {
                    targetTransformationMessagesExist = true;
                }
            }
            else
            {
                targetTransformationMessagesExist = true;
            }

            if (!targetTransformationMessagesExist)
            {
                this.Restrictions.Add(RelocalizerRestriction.TargetTransformationMessages);
            }

            // These keys are read from localization files on disk, so building an instance does
            // file I/O for each localizer.
            var from = Relocalizer.GetCoefficientSetKey(this.SourceLocalization);
            var to = Relocalizer.GetCoefficientSetKey(this.TargetLocalization);
            // The relationship counts as ambiguous when the two keys differ, or when both are
            // empty because neither localizer's files held the attribute.
            if ((from != to) || (from.Length == 0 && to.Length == 0))
            {
                this.Restrictions.Add(RelocalizerRestriction.AmbiguousRelationship);
            }
        }

        #endregion

        #region Instance Properties/Indexers

        /// <summary>
        /// Gets the zero or more <see cref="RelocalizerRestriction"/> items that apply to this instance.
        /// </summary>
        /// <value>
        /// The zero or more <see cref="RelocalizerRestriction"/> items that apply to this instance.
        /// </value>
        public ICollection<RelocalizerRestriction> Restrictions
        {
            get
            {
                return this.restrictions;
            }
        }

        /// <summary>
        /// Gets the <see cref="LocalizationDependency"/> items required for conversion.
        /// </summary>
        /// <value>
        /// The <see cref="LocalizationDependency"/> items required for conversion.
        /// </value>
        public ICollection<LocalizationDependency> Dependencies
        {
            get
            {
                // Union removes duplicates by their default equality and keeps source dependencies
                // first. Each read builds a new list.
                var collection = SourceLocalization.Dependencies;
                return collection.Union(TargetLocalization.Dependencies).ToList();
            }
        }

        /// <summary>
        /// Gets the <see cref="ILocalizer"/> instance to convert from.
        /// </summary>
        /// <value>
        /// The <see cref="ILocalizer"/> instance to convert from.
        /// </value>
        public ILocalizer SourceLocalization
        {
            get
            {
                return this.sourceLocalization;
            }
        }

        private void SetSourceLocalization(ILocalizer localizer)
        {
            this.sourceLocalization = localizer;
        }

        /// <summary>
        /// Gets the <see cref="ILocalizer"/> instance to convert to.
        /// </summary>
        /// <value>
        /// The <see cref="ILocalizer"/> instance to convert to.
        /// </value>
        public ILocalizer TargetLocalization
        {
            get
            {
                return this.targetLocalization;
            }
        }

        private void SetTargetLocalization(ILocalizer localizer)
        {
            this.targetLocalization = localizer;
        }

        #endregion

        #region IRelocalizer Methods

        /// <summary>
        /// Converts from <see cref="SourceLocalization"/> to <see cref="TargetLocalization"/>.
        /// </summary>
        /// <param name="point">The <see cref="TopocentricPoint"/> to convert.</param>
        /// <returns>A new <see cref="TopocentricPoint"/> instance that reflects <paramref name="point"/> in <see cref="TargetLocalization"/>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="point"/> is <see langword="null"/>.</exception>
        /// <exception cref="GridOutOfRangeException"><paramref name="point"/> is outside of <see cref="SourceLocalization"/>.</exception>.
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "TargetLocalization is verified first")]
        public TopocentricPoint ConvertForward(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // The point goes back out of the source localization and then forward into the target.
            // A point outside the source grid fails at the first step.
            var result = TargetLocalization.ConvertForward(SourceLocalization.ConvertReverse(point));
            return result;
        }

        /// <summary>
        /// Converts from <see cref="TargetLocalization"/> to <see cref="SourceLocalization"/>.
        /// </summary>
        /// <param name="point">The <see cref="TopocentricPoint"/> to convert.</param>
        /// <returns>A new <see cref="TopocentricPoint"/> instance that reflects <paramref name="point"/> in <see cref="SourceLocalization"/>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="point"/> is <see langword="null"/>.</exception>
        /// <exception cref="GridOutOfRangeException"><paramref name="point"/> is outside of <see cref="TargetLocalization"/>.</exception>.
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "SourceLocalization is verified first")]
        public TopocentricPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Mirror of ConvertForward: out of the target localization first, then into the
            // source.
            var result = SourceLocalization.ConvertForward(TargetLocalization.ConvertReverse(point));
            return result;
        }

        #endregion

        #region Object Overrides: ToString

        /// <summary>
        /// Converts this instance to its equivalent string representation.
        /// </summary>
        /// <returns>The string representation of the value of this instance.</returns>
        public override string ToString()
        {
            return this.SourceLocalization + " TO " + this.TargetLocalization;
        }

    #endregion

        /// <summary>
        /// Releases all of the resources using during the execution of this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Reads the coefficient set attribute associated with the specified <see cref="ILocalizer"/> from its localization files.
        /// </summary>
        /// <returns>The attribute value found; otherwise, <see cref="String.Empty"/>.</returns>
        [SuppressMessage("Design", "CA1031:Do not catch general exception types")]
        private static string GetCoefficientSetKey(ILocalizer localizer)
        {
            // Files are read in the returned order and the first match wins; only files before the
            // last one search under the parent path.
            var filePaths = LocalizationManager.GetPresetsFileNames(localizer.CountryCode);
            for (var fileIndex = 0; fileIndex < filePaths.Count; fileIndex++)
            {
                using (var stream = new System.IO.StreamReader(System.IO.File.Open(filePaths[fileIndex], System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read)))
                {
                    // Both the reader and the document have XmlResolver set to null, so external
                    // entities and DTD references are not resolved while loading.
                    using (var reader = XmlReader.Create(stream, new XmlReaderSettings { XmlResolver = null }))
                    {
                        var xmlDocument = new XmlDocument { XmlResolver = null };
                        try
                        {
                            xmlDocument.Load(reader);
                        }
                        catch (XmlException)
                        {
                            // A file that is not well-formed XML is skipped; other exceptions,
                            // such as a missing file, are not caught and leave this method.
                            continue;
                        }

                        var localization = xmlDocument.SelectSingleNode(Physics.GeoidTypes.dxc);
                        if (localization == null)
                        {
                            continue;
                        }

                        // The file counts only if the attribute equals the localizer's country
                        // code; a missing attribute gives null, which matches only a null country
                        // code.
                        if (localization.Attributes?[Physics.GeoidTypes.cja]?.Value != localizer.CountryCode)
                        {
                            continue;
                        }

                        // Fallback value used when the matched coefficient node lacks its own
                        // attribute.
                        var timestamp = localization.Attributes?[Physics.GeoidTypes.cff]?.Value ?? string.Empty;

                        var parentPath = string.Empty;
                        if (!string.IsNullOrEmpty(localizer.CountryCode) && fileIndex < filePaths.Count - 1)
                        {
                            parentPath = Physics.GeoidTypes.dxd + localizer.CountryCode + Physics.GeoidTypes.dxe;
                        }

                        // Two attempts: with no prefix component, then with one, so exactly two
                        // path shapes are tried per file.
                        for (var i = 0; i < 2; i++)
                        {
                            var pathComponentPrefix = string.Empty;
                            for (var k = 0; k < i; k++)
                            {
                                pathComponentPrefix += Physics.GeoidTypes.cid;
                            }

                            var path = Physics.GeoidTypes.dxc + parentPath + Physics.GeoidTypes.cjn + pathComponentPrefix + Physics.GeoidTypes.dxf + localizer.SpatialReferenceId + Physics.GeoidTypes.dxe;
                            var coef = xmlDocument.SelectSingleNode(path);
                            if (coef != null)
                            {
                                return coef.Attributes?[Physics.GeoidTypes.cff]?.Value ?? timestamp;
                            }
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Guarded by the disposed flag so repeated calls do nothing; the localizers are released
        /// once, and both references are cleared so later use fails.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                this.SourceLocalization.Dispose();
                this.TargetLocalization.Dispose();
            }

            this.SetSourceLocalization(null);
            this.SetTargetLocalization(null);
            this.disposed = true;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool disposed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ILocalizer sourceLocalization;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ILocalizer targetLocalization;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ICollection<RelocalizerRestriction> restrictions = new List<RelocalizerRestriction>();
    }
}
