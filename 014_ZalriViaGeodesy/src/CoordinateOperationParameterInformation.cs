/*
 * Describes one coordinate operation parameter as an immutable value: which parameter it is, its
 * position in an ordered list, its display symbol and the kind of quantity it holds. The public
 * constructor fills symbol and kind by looking the parameter up in the Suffixes and Kinds tables.
 * The internal constructors take symbol and kind from the caller, and the four-argument one also
 * sets the order. Name, Axis and the two hemisphere suffixes are worked out on every read from the
 * parameter alone, through the Names table and three switch expressions. Equality compares all
 * four stored fields, while CompareTo and the relational operators look at Order only.
 */
namespace ZalriVia.Geodesy {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    using static SR;

    /// <summary>
    /// Represents a coordinate operation parameter.
    /// </summary>
#pragma warning disable CA1066
    public readonly struct CoordinateOperationParameterInformation
        : IEquatable<CoordinateOperationParameterInformation>, IComparable<CoordinateOperationParameterInformation> {
#pragma warning restore CA1066
        /// <summary>
        /// The parameter this instance describes. It is the only input to Name, Axis and both
        /// hemisphere suffix properties, and it is the first field Equals checks. Like the other
        /// three fields, it is hidden from the debugger's variable view, so inspecting an instance
        /// shows the public properties instead. Those include computed values such as Name and Axis
        /// next to the stored ones.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationParameter parameter;

        /// <summary>
        /// Sort position. CompareTo and the four relational operators read only this byte. Only the
        /// four-argument internal constructor sets it; the other two constructors leave it at 0. So
        /// instances built through them all compare as tied under CompareTo, even when their
        /// parameters differ. The byte range of 0 to 255 keeps the subtraction in CompareTo between
        /// -255 and 255.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly byte order;

        /// <summary>
        /// Short label exposed as Symbol. The public constructor reads it from Suffixes and falls
        /// back to an empty string when the parameter has no entry there. The internal constructors
        /// take it from the caller and reject null. Equals compares it ordinally and GetHashCode
        /// includes its string hash. So two instances that differ only in symbol text, even only in
        /// letter case, are unequal.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string symbol;

        /// <summary>
        /// Category of quantity the parameter holds, such as angle, length, scale factor,
        /// coefficient or text, exposed as Kind. The public constructor takes it from Kinds, or
        /// uses the enum's zero value when the parameter is missing there. The internal
        /// constructors accept any value, so it can differ from the table entry for the same
        /// parameter. Equals includes it in the comparison.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ParameterKind kind;

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinateOperationParameterInformation" /> structure.
        /// </summary>
        /// <param name="parameter">
        /// An <see cref="CoordinateOperationParameter" />.
        /// </param>
        public CoordinateOperationParameterInformation(CoordinateOperationParameter parameter) {
            // Stores the parameter. The two lookups below use the constructor argument directly,
            // so they do not depend on this assignment coming first.
            this.parameter = parameter;
            // Every instance built here has order 0. Sorting a collection of them through
            // CompareTo therefore treats them all as tied, and they compare equal under the
            // relational operators. An explicit order can only be set through the internal
            // four-argument constructor.
            this.order = 0;
            // Each read of Kinds builds a fresh dictionary, so this line allocates and fills the
            // whole table before TryGetValue runs. A parameter without an entry does not throw:
            // kindValue is discarded and the field gets default, the enum's zero value. For
            // example, FalseEasting yields Length, TimeReference yields Time and
            // InterpolationMethod yields Enumeration.
            this.kind = CoordinateOperationParameterInformation.Kinds.TryGetValue(key: parameter, value: out var kindValue) ? kindValue : default;
            // Same pattern as the kind lookup, against a second freshly built table. The
            // empty-string fallback covers parameters missing from Suffixes. Several entries that
            // are present are also empty strings, such as InterpolationMethod, OperationDirection
            // and the grid file parameters, so an empty Symbol cannot tell the two cases apart.
            // Example: LatitudeOfNaturalOrigin gets the LatitudeOfOrigin entry, not the
            // LatitudeOfNaturalOrigin entry used by Names.
            this.symbol = CoordinateOperationParameterInformation.Suffixes.TryGetValue(key: parameter, value: out var suffix) ? suffix : string.Empty;
        }

        /// <summary>
        /// Skips the Kinds and Suffixes lookups entirely, so neither table is built. The kind and
        /// suffix passed in are stored exactly as given, and order stays at 0 as with the public
        /// constructor.
        /// </summary>
        internal CoordinateOperationParameterInformation(CoordinateOperationParameter parameter, ParameterKind kind, string suffix) {
            // The parameter is still stored. Name, Axis and the hemisphere suffixes keep working
            // from the table and switches no matter which kind and suffix are passed in.
            this.parameter = parameter;
            // Same zero order as the public constructor. These instances sort as tied with each
            // other and with instances created publicly.
            this.order = 0;
            // Stored without checking. Any ParameterKind value is accepted, including one that
            // differs from the Kinds entry for this parameter. Such an instance is then unequal to
            // the public-constructor instance for the same parameter.
            this.kind = kind;
            // Null is rejected with ArgumentNullException. Without this check, Equals and
            // GetHashCode would throw on this instance, because both call methods on Symbol. An
            // empty string passes and behaves like a parameter that has no symbol.
            this.symbol = suffix ?? throw new ArgumentNullException(nameof(suffix));
        }

        /// <summary>
        /// The only constructor that sets order, so it is the way to build instances that sort by
        /// position through CompareTo and the relational operators. For example, instances with
        /// orders 1, 2 and 3 sort in that sequence whatever their parameters, kinds or symbols.
        /// </summary>
        internal CoordinateOperationParameterInformation(CoordinateOperationParameter parameter, byte order, ParameterKind kind, string suffix) {
            // As with the other constructors, the parameter alone drives Name, Axis and the
            // hemisphere suffix properties.
            this.parameter = parameter;
            // Copied as given; any byte from 0 to 255 is valid. Two instances with the same order
            // compare as 0 under CompareTo even when Equals returns false for them.
            this.order = order;
            // Taken as given, without consulting Kinds, so no table is built here.
            this.kind = kind;
            // Same null check as the three-argument internal constructor. Without it, the stored
            // null would make Equals and GetHashCode throw when they call methods on Symbol.
            this.symbol = suffix ?? throw new ArgumentNullException(nameof(suffix));
        }

        /// <summary>
        /// Gets the <see cref="CoordinateOperationParameter" />.
        /// </summary>
        /// <value>
        /// The <see cref="CoordinateOperationParameter" />.
        /// </value>
        public CoordinateOperationParameter Parameter => this.parameter;

        /// <summary>
        /// Gets the order.
        /// </summary>
        /// <value>
        /// The order of the <see cref="CoordinateOperationParameter" />.
        /// </value>
        public byte Order => this.order;

        /// <summary>
        /// Gets the <see cref="CoordinateOperationParameter" /> suffix for positive hemisphere, if any.
        /// </summary>
        /// <value>
        /// The <see cref="CoordinateOperationParameter" /> suffix for positive hemisphere.
        /// </value>
        public string PositiveHemisphereSuffix {
            // Computed on each read from Parameter alone; Symbol and Kind play no part. Nothing is
            // cached, so every read repeats the switch.
            get {
                // Northing-type and latitude-type parameters map to SuffixN, and easting-type and
                // longitude-type parameters map to SuffixE. The same 26 parameters appear in
                // NegativeHemisphereSuffix and Axis. Each N pairs with S there and with the
                // Latitude axis, and each E pairs with W and Longitude. Any parameter not listed,
                // such as ScaleFactorAtNaturalOrigin or an AU or BU coefficient, gets an empty
                // string rather than an exception. Example: FalseNorthing returns SuffixN and
                // FalseEasting returns SuffixE.
                return this.Parameter switch
                {
                    CoordinateOperationParameter.EastingOrigin => Dictionaries.SuffixE,
                    CoordinateOperationParameter.NorthingOrigin => Dictionaries.SuffixN,
                    CoordinateOperationParameter.LatitudeOffset => Dictionaries.SuffixN,
                    CoordinateOperationParameter.LongitudeOffset => Dictionaries.SuffixE,
                    CoordinateOperationParameter.EastingOffset => Dictionaries.SuffixE,
                    CoordinateOperationParameter.NorthingOffset => Dictionaries.SuffixN,
                    CoordinateOperationParameter.LatitudeOfNaturalOrigin => Dictionaries.SuffixN,
                    CoordinateOperationParameter.LongitudeOfNaturalOrigin => Dictionaries.SuffixE,
                    CoordinateOperationParameter.FalseEasting => Dictionaries.SuffixE,
                    CoordinateOperationParameter.FalseNorthing => Dictionaries.SuffixN,
                    CoordinateOperationParameter.LatitudeOfProjectionCenter => Dictionaries.SuffixN,
                    CoordinateOperationParameter.LongitudeOfProjectionCenter => Dictionaries.SuffixE,
                    CoordinateOperationParameter.EastingAtProjectionCenter => Dictionaries.SuffixE,
                    CoordinateOperationParameter.NorthingAtProjectionCenter => Dictionaries.SuffixN,
                    CoordinateOperationParameter.LatitudeOfPseudoStandardParallel => Dictionaries.SuffixN,
                    CoordinateOperationParameter.LatitudeOfFalseOrigin => Dictionaries.SuffixN,
                    CoordinateOperationParameter.LongitudeOfFalseOrigin => Dictionaries.SuffixE,
                    CoordinateOperationParameter.LatitudeOfFirstStandardParallel => Dictionaries.SuffixN,
                    CoordinateOperationParameter.LatitudeOfSecondStandardParallel => Dictionaries.SuffixN,
                    CoordinateOperationParameter.EastingAtFalseOrigin => Dictionaries.SuffixE,
                    CoordinateOperationParameter.NorthingAtFalseOrigin => Dictionaries.SuffixN,
                    CoordinateOperationParameter.InitialLongitude => Dictionaries.SuffixE,
                    CoordinateOperationParameter.LatitudeOfStandardParallel => Dictionaries.SuffixN,
                    CoordinateOperationParameter.LongitudeOfOrigin => Dictionaries.SuffixE,
                    CoordinateOperationParameter.LatitudeOfTopocentricOrigin => Dictionaries.SuffixN,
                    CoordinateOperationParameter.LongitudeOfTopocentricOrigin => Dictionaries.SuffixE,
                    _ => string.Empty,
                };
            }
        }

        /// <summary>
        /// Gets the <see cref="CoordinateOperationParameter" /> suffix for negative hemisphere, if any.
        /// </summary>
        /// <value>
        /// The <see cref="CoordinateOperationParameter" /> suffix for negative hemisphere.
        /// </value>
        public string NegativeHemisphereSuffix {
            // Recomputed on every read from Parameter only, exactly like the positive-hemisphere
            // property.
            get {
                // Mirror of PositiveHemisphereSuffix over the same 26 parameters. Each one that
                // gives SuffixN there gives SuffixS here, and each one that gives SuffixE gives
                // SuffixW. Parameters that are not listed return an empty string, so both
                // properties are empty for the same set of parameters. Example: LongitudeOfOrigin
                // returns SuffixW here and SuffixE from the positive property, and
                // LatitudeOfFalseOrigin returns SuffixS here.
                return this.Parameter switch
                {
                    CoordinateOperationParameter.EastingOrigin => Dictionaries.SuffixW,
                    CoordinateOperationParameter.NorthingOrigin => Dictionaries.SuffixS,
                    CoordinateOperationParameter.LatitudeOffset => Dictionaries.SuffixS,
                    CoordinateOperationParameter.LongitudeOffset => Dictionaries.SuffixW,
                    CoordinateOperationParameter.EastingOffset => Dictionaries.SuffixW,
                    CoordinateOperationParameter.NorthingOffset => Dictionaries.SuffixS,
                    CoordinateOperationParameter.LatitudeOfNaturalOrigin => Dictionaries.SuffixS,
                    CoordinateOperationParameter.LongitudeOfNaturalOrigin => Dictionaries.SuffixW,
                    CoordinateOperationParameter.FalseEasting => Dictionaries.SuffixW,
                    CoordinateOperationParameter.FalseNorthing => Dictionaries.SuffixS,
                    CoordinateOperationParameter.LatitudeOfProjectionCenter => Dictionaries.SuffixS,
                    CoordinateOperationParameter.LongitudeOfProjectionCenter => Dictionaries.SuffixW,
                    CoordinateOperationParameter.EastingAtProjectionCenter => Dictionaries.SuffixW,
                    CoordinateOperationParameter.NorthingAtProjectionCenter => Dictionaries.SuffixS,
                    CoordinateOperationParameter.LatitudeOfPseudoStandardParallel => Dictionaries.SuffixS,
                    CoordinateOperationParameter.LatitudeOfFalseOrigin => Dictionaries.SuffixS,
                    CoordinateOperationParameter.LongitudeOfFalseOrigin => Dictionaries.SuffixW,
                    CoordinateOperationParameter.LatitudeOfFirstStandardParallel => Dictionaries.SuffixS,
                    CoordinateOperationParameter.LatitudeOfSecondStandardParallel => Dictionaries.SuffixS,
                    CoordinateOperationParameter.EastingAtFalseOrigin => Dictionaries.SuffixW,
                    CoordinateOperationParameter.NorthingAtFalseOrigin => Dictionaries.SuffixS,
                    CoordinateOperationParameter.InitialLongitude => Dictionaries.SuffixW,
                    CoordinateOperationParameter.LatitudeOfStandardParallel => Dictionaries.SuffixS,
                    CoordinateOperationParameter.LongitudeOfOrigin => Dictionaries.SuffixW,
                    CoordinateOperationParameter.LatitudeOfTopocentricOrigin => Dictionaries.SuffixS,
                    CoordinateOperationParameter.LongitudeOfTopocentricOrigin => Dictionaries.SuffixW,
                    _ => string.Empty,
                };
            }
        }

        /// <summary>
        /// Gets the <see cref="GeographicAxis" />.
        /// </summary>
        /// <value>
        /// The <see cref="GeographicAxis" />.
        /// </value>
        public GeographicAxis Axis {
            // Evaluated on each access from Parameter. The stored kind is not consulted, so an
            // Angle-kind parameter that is not in the switch, such as AzimuthOfInitialLine, still
            // reports Unknown.
            get {
                // Splits the same 26 parameters as the hemisphere suffix properties into two axes.
                // Those paired with SuffixN and SuffixS give Latitude, and those paired with
                // SuffixE and SuffixW give Longitude. So projected quantities like FalseNorthing
                // and NorthingAtFalseOrigin land on Latitude even though their Kind is Length.
                // Everything else falls to Unknown rather than throwing. Example: InitialLongitude
                // gives Longitude, and ZoneWidth gives Unknown.
                return this.Parameter switch
                {
                    CoordinateOperationParameter.EastingOrigin => GeographicAxis.Longitude,
                    CoordinateOperationParameter.NorthingOrigin => GeographicAxis.Latitude,
                    CoordinateOperationParameter.LatitudeOffset => GeographicAxis.Latitude,
                    CoordinateOperationParameter.LongitudeOffset => GeographicAxis.Longitude,
                    CoordinateOperationParameter.EastingOffset => GeographicAxis.Longitude,
                    CoordinateOperationParameter.NorthingOffset => GeographicAxis.Latitude,
                    CoordinateOperationParameter.LatitudeOfNaturalOrigin => GeographicAxis.Latitude,
                    CoordinateOperationParameter.LongitudeOfNaturalOrigin => GeographicAxis.Longitude,
                    CoordinateOperationParameter.FalseEasting => GeographicAxis.Longitude,
                    CoordinateOperationParameter.FalseNorthing => GeographicAxis.Latitude,
                    CoordinateOperationParameter.LatitudeOfProjectionCenter => GeographicAxis.Latitude,
                    CoordinateOperationParameter.LongitudeOfProjectionCenter => GeographicAxis.Longitude,
                    CoordinateOperationParameter.EastingAtProjectionCenter => GeographicAxis.Longitude,
                    CoordinateOperationParameter.NorthingAtProjectionCenter => GeographicAxis.Latitude,
                    CoordinateOperationParameter.LatitudeOfPseudoStandardParallel => GeographicAxis.Latitude,
                    CoordinateOperationParameter.LatitudeOfFalseOrigin => GeographicAxis.Latitude,
                    CoordinateOperationParameter.LongitudeOfFalseOrigin => GeographicAxis.Longitude,
                    CoordinateOperationParameter.LatitudeOfFirstStandardParallel => GeographicAxis.Latitude,
                    CoordinateOperationParameter.LatitudeOfSecondStandardParallel => GeographicAxis.Latitude,
                    CoordinateOperationParameter.EastingAtFalseOrigin => GeographicAxis.Longitude,
                    CoordinateOperationParameter.NorthingAtFalseOrigin => GeographicAxis.Latitude,
                    CoordinateOperationParameter.InitialLongitude => GeographicAxis.Longitude,
                    CoordinateOperationParameter.LatitudeOfStandardParallel => GeographicAxis.Latitude,
                    CoordinateOperationParameter.LongitudeOfOrigin => GeographicAxis.Longitude,
                    CoordinateOperationParameter.LatitudeOfTopocentricOrigin => GeographicAxis.Latitude,
                    CoordinateOperationParameter.LongitudeOfTopocentricOrigin => GeographicAxis.Longitude,
                    _ => GeographicAxis.Unknown,
                };
            }
        }

        /// <summary>
        /// Gets the <see cref="CoordinateOperationParameter" /> name.
        /// </summary>
        /// <value>
        /// The <see cref="CoordinateOperationParameter" /> name.
        /// </value>
        public string Name => CoordinateOperationParameterInformation.Names[this.Parameter];

        /// <summary>
        /// Gets the <see cref="CoordinateOperationParameter" /> symbol.
        /// </summary>
        /// <value>
        /// The <see cref="CoordinateOperationParameter" /> symbol.
        /// </value>
        public string Symbol => this.symbol;

        /// <summary>
        /// Gets the kind of this <see cref="CoordinateOperationParameterInformation" />.
        /// </summary>
        /// <value>
        /// A <see cref="ParameterKind" /> object.
        /// </value>
        public ParameterKind Kind => this.kind;

        /// <summary>
        /// Display-name table read by the Name property through the dictionary indexer. Unlike the
        /// TryGetValue lookups in the constructor, that indexer throws KeyNotFoundException for a
        /// parameter without an entry. Because this is an expression-bodied property, each access
        /// builds and returns a new Dictionary. So every Name read allocates the full table, and
        /// changes made to a returned dictionary are not seen by later reads. DependencyVersion
        /// takes its text from SpatialReferenceSystems; the other entries come from Dictionaries,
        /// mostly from the member named after the parameter.
        /// </summary>
        internal static IDictionary<CoordinateOperationParameter, string> Names => new Dictionary<CoordinateOperationParameter, string> {
            [CoordinateOperationParameter.DependencyVersion] = SpatialReferenceSystems.DependencyVersion,
            [CoordinateOperationParameter.AU0V1] = Dictionaries.AU0V1,
            [CoordinateOperationParameter.AU0V2] = Dictionaries.AU0V2,
            [CoordinateOperationParameter.AU0V3] = Dictionaries.AU0V3,
            [CoordinateOperationParameter.AU0V4] = Dictionaries.AU0V4,
            [CoordinateOperationParameter.AU0V5] = Dictionaries.AU0V5,
            [CoordinateOperationParameter.AU0V6] = Dictionaries.AU0V6,
            [CoordinateOperationParameter.AU0V8] = Dictionaries.AU0V8,
            [CoordinateOperationParameter.AU1V0] = Dictionaries.AU1V0,
            [CoordinateOperationParameter.AU1V1] = Dictionaries.AU1V1,
            [CoordinateOperationParameter.AU1V2] = Dictionaries.AU1V2,
            [CoordinateOperationParameter.AU1V3] = Dictionaries.AU1V3,
            [CoordinateOperationParameter.AU1V4] = Dictionaries.AU1V4,
            [CoordinateOperationParameter.AU1V5] = Dictionaries.AU1V5,
            [CoordinateOperationParameter.AU1V9] = Dictionaries.AU1V9,
            [CoordinateOperationParameter.AU2V0] = Dictionaries.AU2V0,
            [CoordinateOperationParameter.AU2V1] = Dictionaries.AU2V1,
            [CoordinateOperationParameter.AU2V2] = Dictionaries.AU2V2,
            [CoordinateOperationParameter.AU2V3] = Dictionaries.AU2V3,
            [CoordinateOperationParameter.AU2V4] = Dictionaries.AU2V4,
            [CoordinateOperationParameter.AU2V7] = Dictionaries.AU2V7,
            [CoordinateOperationParameter.AU3V0] = Dictionaries.AU3V0,
            [CoordinateOperationParameter.AU3V1] = Dictionaries.AU3V1,
            [CoordinateOperationParameter.AU3V2] = Dictionaries.AU3V2,
            [CoordinateOperationParameter.AU3V3] = Dictionaries.AU3V3,
            [CoordinateOperationParameter.AU3V9] = Dictionaries.AU3V9,
            [CoordinateOperationParameter.AU4V0] = Dictionaries.AU4V0,
            [CoordinateOperationParameter.AU4V1] = Dictionaries.AU4V1,
            [CoordinateOperationParameter.AU4V2] = Dictionaries.AU4V2,
            [CoordinateOperationParameter.AU5V0] = Dictionaries.AU5V0,
            [CoordinateOperationParameter.AU5V1] = Dictionaries.AU5V1,
            [CoordinateOperationParameter.AU5V2] = Dictionaries.AU5V2,
            [CoordinateOperationParameter.AU6V0] = Dictionaries.AU6V0,
            [CoordinateOperationParameter.AU9V0] = Dictionaries.AU9V0,
            [CoordinateOperationParameter.BU0V1] = Dictionaries.BU0V1,
            [CoordinateOperationParameter.BU0V2] = Dictionaries.BU0V2,
            [CoordinateOperationParameter.BU0V3] = Dictionaries.BU0V3,
            [CoordinateOperationParameter.BU0V4] = Dictionaries.BU0V4,
            [CoordinateOperationParameter.BU0V5] = Dictionaries.BU0V5,
            [CoordinateOperationParameter.BU0V6] = Dictionaries.BU0V6,
            [CoordinateOperationParameter.BU0V9] = Dictionaries.BU0V9,
            [CoordinateOperationParameter.BU1V0] = Dictionaries.BU1V0,
            [CoordinateOperationParameter.BU1V1] = Dictionaries.BU1V1,
            [CoordinateOperationParameter.BU1V2] = Dictionaries.BU1V2,
            [CoordinateOperationParameter.BU1V3] = Dictionaries.BU1V3,
            [CoordinateOperationParameter.BU1V4] = Dictionaries.BU1V4,
            [CoordinateOperationParameter.BU1V5] = Dictionaries.BU1V5,
            [CoordinateOperationParameter.BU2V0] = Dictionaries.BU2V0,
            [CoordinateOperationParameter.BU2V1] = Dictionaries.BU2V1,
            [CoordinateOperationParameter.BU2V2] = Dictionaries.BU2V2,
            [CoordinateOperationParameter.BU2V3] = Dictionaries.BU2V3,
            [CoordinateOperationParameter.BU2V4] = Dictionaries.BU2V4,
            [CoordinateOperationParameter.BU2V7] = Dictionaries.BU2V7,
            [CoordinateOperationParameter.BU3V0] = Dictionaries.BU3V0,
            [CoordinateOperationParameter.BU3V1] = Dictionaries.BU3V1,
            [CoordinateOperationParameter.BU3V2] = Dictionaries.BU3V2,
            [CoordinateOperationParameter.BU3V3] = Dictionaries.BU3V3,
            [CoordinateOperationParameter.BU4V0] = Dictionaries.BU4V0,
            [CoordinateOperationParameter.BU4V1] = Dictionaries.BU4V1,
            [CoordinateOperationParameter.BU4V2] = Dictionaries.BU4V2,
            [CoordinateOperationParameter.BU4V4] = Dictionaries.BU4V4,
            [CoordinateOperationParameter.BU4V6] = Dictionaries.BU4V6,
            [CoordinateOperationParameter.BU4V9] = Dictionaries.BU4V9,
            [CoordinateOperationParameter.BU5V0] = Dictionaries.BU5V0,
            [CoordinateOperationParameter.BU5V1] = Dictionaries.BU5V1,
            [CoordinateOperationParameter.BU5V7] = Dictionaries.BU5V7,
            [CoordinateOperationParameter.BU6V0] = Dictionaries.BU6V0,
            [CoordinateOperationParameter.BU6V1] = Dictionaries.BU6V1,
            [CoordinateOperationParameter.BU7V0] = Dictionaries.BU7V0,
            [CoordinateOperationParameter.BU7V2] = Dictionaries.BU7V2,
            [CoordinateOperationParameter.BU8V1] = Dictionaries.BU8V1,
            [CoordinateOperationParameter.BU8V3] = Dictionaries.BU8V3,
            [CoordinateOperationParameter.BU9V2] = Dictionaries.BU9V2,
            [CoordinateOperationParameter.BU9V4] = Dictionaries.BU9V4,
            [CoordinateOperationParameter.InclinationInEasting] = Dictionaries.InclinationInEasting,
            [CoordinateOperationParameter.InclinationInNorthing] = Dictionaries.InclinationInNorthing,
            [CoordinateOperationParameter.HorizontalRotation] = Dictionaries.HorizontalRotation,
            [CoordinateOperationParameter.EastingOrigin] = Dictionaries.EastingOrigin,
            [CoordinateOperationParameter.NorthingOrigin] = Dictionaries.NorthingOrigin,
            [CoordinateOperationParameter.InterpolationMethod] = Dictionaries.InterpolationMethod,
            [CoordinateOperationParameter.OperationDirection] = Dictionaries.OperationDirection,
            [CoordinateOperationParameter.C1] = Dictionaries.C1,
            [CoordinateOperationParameter.C2] = Dictionaries.C2,
            [CoordinateOperationParameter.C3] = Dictionaries.C3,
            [CoordinateOperationParameter.C4] = Dictionaries.C4,
            [CoordinateOperationParameter.C5] = Dictionaries.C5,
            [CoordinateOperationParameter.C6] = Dictionaries.C6,
            [CoordinateOperationParameter.C7] = Dictionaries.C7,
            [CoordinateOperationParameter.C8] = Dictionaries.C8,
            [CoordinateOperationParameter.C9] = Dictionaries.C9,
            [CoordinateOperationParameter.C10] = Dictionaries.C10,
            [CoordinateOperationParameter.GeoidModelFile] = Dictionaries.GeoidModelFile,
            [CoordinateOperationParameter.EastingAndNorthingDifferenceFile] = Dictionaries.EastingAndNorthingDifferenceFile,
            [CoordinateOperationParameter.HorizontalCrsCode] = Dictionaries.HorizontalCrsCode,
            [CoordinateOperationParameter.EllipsoidScalingFactor] = Dictionaries.EllipsoidScalingFactor,
            [CoordinateOperationParameter.ColatitudeOfConeAxis] = Dictionaries.ColatitudeOfConeAxis,
            [CoordinateOperationParameter.ProjectionPlaneOriginHeight] = Dictionaries.ProjectionPlaneOriginHeight,
            [CoordinateOperationParameter.RateOfChangeOfXAxisTranslation] = Dictionaries.RateOfChangeOfXAxisTranslation,
            [CoordinateOperationParameter.RateOfChangeOfYAxisTranslation] = Dictionaries.RateOfChangeOfYAxisTranslation,
            [CoordinateOperationParameter.RateOfChangeOfZAxisTranslation] = Dictionaries.RateOfChangeOfZAxisTranslation,
            [CoordinateOperationParameter.RateOfChangeOfXAxisRotation] = Dictionaries.RateOfChangeOfXAxisRotation,
            [CoordinateOperationParameter.RateOfChangeOfYAxisRotation] = Dictionaries.RateOfChangeOfYAxisRotation,
            [CoordinateOperationParameter.RateOfChangeOfZAxisRotation] = Dictionaries.RateOfChangeOfZAxisRotation,
            [CoordinateOperationParameter.RateOfChangeOfScaleDifference] = Dictionaries.RateOfChangeOfScaleDifference,
            [CoordinateOperationParameter.TimeReference] = Dictionaries.TimeReference,
            [CoordinateOperationParameter.LatitudeOffset] = Dictionaries.LatitudeOffset,
            [CoordinateOperationParameter.LongitudeOffset] = Dictionaries.LongitudeOffset,
            [CoordinateOperationParameter.VerticalOffset] = Dictionaries.VerticalOffset,
            [CoordinateOperationParameter.XAxisTranslation] = Dictionaries.XAxisTranslation,
            [CoordinateOperationParameter.YAxisTranslation] = Dictionaries.YAxisTranslation,
            [CoordinateOperationParameter.ZAxisTranslation] = Dictionaries.ZAxisTranslation,
            [CoordinateOperationParameter.XAxisRotation] = Dictionaries.XAxisRotation,
            [CoordinateOperationParameter.YAxisRotation] = Dictionaries.YAxisRotation,
            [CoordinateOperationParameter.ZAxisRotation] = Dictionaries.ZAxisRotation,
            [CoordinateOperationParameter.ScaleDifference] = Dictionaries.ScaleDifference,
            [CoordinateOperationParameter.ScaleFactorForSourceCoordinateReferenceSystemFirstAxis] = Dictionaries.ScaleFactorSourceFirstAxis,
            [CoordinateOperationParameter.ScaleFactorForSourceCoordinateReferenceSystemSecondAxis] = Dictionaries.ScaleFactorSourceSecondAxis,
            [CoordinateOperationParameter.PointScaleFactor] = Dictionaries.PointScaleFactor,
            [CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemAxes] = Dictionaries.RotationAngleSourceAxes,
            [CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis] = Dictionaries.RotationAngleSourceFirstAxis,
            [CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis] = Dictionaries.RotationAngleSourceSecondAxis,
            [CoordinateOperationParameter.Ordinate1OfEvaluationPoint] = Dictionaries.Ordinate1OfEvaluationPoint,
            [CoordinateOperationParameter.Ordinate2OfEvaluationPoint] = Dictionaries.Ordinate2OfEvaluationPoint,
            [CoordinateOperationParameter.Ordinate1OfEvaluationPointInSourceCrs] = Dictionaries.Ordinate1OfEvaluationPointInSourceCrs,
            [CoordinateOperationParameter.Ordinate2OfEvaluationPointInSourceCrs] = Dictionaries.Ordinate2OfEvaluationPointInSourceCrs,
            [CoordinateOperationParameter.Ordinate1OfEvaluationPointInTargetCrs] = Dictionaries.Ordinate1OfEvaluationPointInTargetCrs,
            [CoordinateOperationParameter.Ordinate2OfEvaluationPointInTargetCrs] = Dictionaries.Ordinate2OfEvaluationPointInTargetCrs,
            [CoordinateOperationParameter.A0] = Dictionaries.OrdinateTransformA0,
            [CoordinateOperationParameter.A1] = Dictionaries.OrdinateTransformA1,
            [CoordinateOperationParameter.A2] = Dictionaries.OrdinateTransformA2,
            [CoordinateOperationParameter.A3] = Dictionaries.OrdinateTransformA3,
            [CoordinateOperationParameter.A4] = Dictionaries.OrdinateTransformA4,
            [CoordinateOperationParameter.A5] = Dictionaries.OrdinateTransformA5,
            [CoordinateOperationParameter.A6] = Dictionaries.OrdinateTransformA6,
            [CoordinateOperationParameter.A7] = Dictionaries.OrdinateTransformA7,
            [CoordinateOperationParameter.A8] = Dictionaries.OrdinateTransformA8,
            [CoordinateOperationParameter.B00] = Dictionaries.OrdinateTransformB00,
            [CoordinateOperationParameter.B0] = Dictionaries.OrdinateTransformB0,
            [CoordinateOperationParameter.B1] = Dictionaries.OrdinateTransformB1,
            [CoordinateOperationParameter.B2] = Dictionaries.OrdinateTransformB2,
            [CoordinateOperationParameter.B3] = Dictionaries.OrdinateTransformB3,
            [CoordinateOperationParameter.SemiMajorAxisLengthDifference] = Dictionaries.SemiMajorAxisLengthDifference,
            [CoordinateOperationParameter.FlatteningDifference] = Dictionaries.FlatteningDifference,
            [CoordinateOperationParameter.Ordinate3OfEvaluationPoint] = Dictionaries.Ordinate3OfEvaluationPoint,
            [CoordinateOperationParameter.ScalingFactorForCoordinateDifferences] = Dictionaries.ScalingFactorForCoordinateDifferences,
            [CoordinateOperationParameter.ScalingFactorForSourceCrsCoordinateDifferences] = Dictionaries.ScalingFactorSourceCrsCoordinateDifferences,
            [CoordinateOperationParameter.ScalingFactorForTargetCrsCoordinateDifferences] = Dictionaries.ScalingFactorTargetCrsCoordinateDifferences,
            [CoordinateOperationParameter.EastingOffset] = Dictionaries.EastingOffset,
            [CoordinateOperationParameter.NorthingOffset] = Dictionaries.NorthingOffset,
            [CoordinateOperationParameter.InclinationInLatitude] = Dictionaries.InclinationInLatitude,
            [CoordinateOperationParameter.InclinationInLongitude] = Dictionaries.InclinationInLongitude,
            [CoordinateOperationParameter.LatitudeOfNaturalOrigin] = Dictionaries.LatitudeOfNaturalOrigin,
            [CoordinateOperationParameter.LongitudeOfNaturalOrigin] = Dictionaries.LongitudeOfNaturalOrigin,
            [CoordinateOperationParameter.ScaleFactorAtNaturalOrigin] = Dictionaries.ScaleFactorAtNaturalOrigin,
            [CoordinateOperationParameter.FalseEasting] = Dictionaries.FalseEasting,
            [CoordinateOperationParameter.FalseNorthing] = Dictionaries.FalseNorthing,
            [CoordinateOperationParameter.LatitudeOfProjectionCenter] = Dictionaries.LatitudeOfProjectionCenter,
            [CoordinateOperationParameter.LongitudeOfProjectionCenter] = Dictionaries.LongitudeOfProjectionCenter,
            [CoordinateOperationParameter.AzimuthOfInitialLine] = Dictionaries.AzimuthOfInitialLine,
            [CoordinateOperationParameter.AngleFromRectifiedToSkewGrid] = Dictionaries.AngleFromRectifiedToSkewGrid,
            [CoordinateOperationParameter.ScaleFactorOnInitialLine] = Dictionaries.ScaleFactorOnInitialLine,
            [CoordinateOperationParameter.EastingAtProjectionCenter] = Dictionaries.EastingAtProjectionCenter,
            [CoordinateOperationParameter.NorthingAtProjectionCenter] = Dictionaries.NorthingAtProjectionCenter,
            [CoordinateOperationParameter.LatitudeOfPseudoStandardParallel] = Dictionaries.LatitudeOfPseudoStandardParallel,
            [CoordinateOperationParameter.ScaleFactorOnPseudoStandardParallel] = Dictionaries.ScaleFactorOnPseudoStandardParallel,
            [CoordinateOperationParameter.LatitudeOfFalseOrigin] = Dictionaries.LatitudeOfFalseOrigin,
            [CoordinateOperationParameter.LongitudeOfFalseOrigin] = Dictionaries.LongitudeOfFalseOrigin,
            [CoordinateOperationParameter.LatitudeOfFirstStandardParallel] = Dictionaries.LatitudeOfFirstStandardParallel,
            [CoordinateOperationParameter.LatitudeOfSecondStandardParallel] = Dictionaries.LatitudeOfSecondStandardParallel,
            [CoordinateOperationParameter.EastingAtFalseOrigin] = Dictionaries.EastingAtFalseOrigin,
            [CoordinateOperationParameter.NorthingAtFalseOrigin] = Dictionaries.NorthingAtFalseOrigin,
            [CoordinateOperationParameter.InitialLongitude] = Dictionaries.InitialLongitude,
            [CoordinateOperationParameter.ZoneWidth] = Dictionaries.ZoneWidth,
            [CoordinateOperationParameter.LatitudeOfStandardParallel] = Dictionaries.LatitudeOfStandardParallel,
            [CoordinateOperationParameter.LongitudeOfOrigin] = Dictionaries.LongitudeOfOrigin,
            [CoordinateOperationParameter.LatitudeOfTopocentricOrigin] = Dictionaries.LatitudeOfTopocentricOrigin,
            [CoordinateOperationParameter.LongitudeOfTopocentricOrigin] = Dictionaries.LongitudeOfTopocentricOrigin,
            [CoordinateOperationParameter.EllipsoidalHeightOfTopocentricOrigin] = Dictionaries.EllipsoidalHeightOfTopocentricOrigin,
            [CoordinateOperationParameter.ViewpointHeight] = Dictionaries.ViewpointHeight,
            [CoordinateOperationParameter.GeocentricXOfTopocentricOrigin] = Dictionaries.GeocentricXOfTopocentricOrigin,
            [CoordinateOperationParameter.GeocentricYOfTopocentricOrigin] = Dictionaries.GeocentricYOfTopocentricOrigin,
            [CoordinateOperationParameter.GeocentricZOfTopocentricOrigin] = Dictionaries.GeocentricZOfTopocentricOrigin,
            [CoordinateOperationParameter.GeoidUndulation] = Dictionaries.GeoidUndulation,
            [CoordinateOperationParameter.PointMotionVelocityNorth] = Dictionaries.PointMotionVelocityNorth,
            [CoordinateOperationParameter.PointMotionVelocityEast] = Dictionaries.PointMotionVelocityEast,
            [CoordinateOperationParameter.PointMotionVelocityUp] = Dictionaries.PointMotionVelocityUp,
            [CoordinateOperationParameter.PointMotionVelocityX] = Dictionaries.PointMotionVelocityX,
            [CoordinateOperationParameter.PointMotionVelocityY] = Dictionaries.PointMotionVelocityY,
            [CoordinateOperationParameter.PointMotionVelocityZ] = Dictionaries.PointMotionVelocityZ,
            [CoordinateOperationParameter.GeocentricTranslationFile] = Dictionaries.GeocentricTranslationFile,
            [CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile] = Dictionaries.LatitudeAndLongitudeDifferenceFile,
            [CoordinateOperationParameter.LatitudeDifferenceFile] = Dictionaries.LatitudeDifferenceFile,
            [CoordinateOperationParameter.LongitudeDifferenceFile] = Dictionaries.LongitudeDifferenceFile,
            [CoordinateOperationParameter.EllipsoidalHeightDifferenceFile] = Dictionaries.EllipsoidalHeightDifferenceFile,
            [CoordinateOperationParameter.VerticalOffsetFile] = Dictionaries.VerticalOffsetFile,
            [CoordinateOperationParameter.TransformationIdentifier] = Dictionaries.TransformationIdentifier,
            [CoordinateOperationParameter.SpatialReferenceId] = Dictionaries.SpatialReferenceId,
        };

        /// <summary>
        /// Symbol table consulted only by the public constructor, rebuilt on each access like
        /// Names. Many entries use the same Dictionaries member as Names, but several differ. The
        /// source, target and plain evaluation-point ordinates share Ordinate1, Ordinate2 or
        /// Ordinate3. Both CRS-specific scaling factors share ScalingFactor. The natural,
        /// standard-parallel and topocentric latitudes share LatitudeOfOrigin. Several point-motion
        /// velocities use PointMotionVelocityDeprecated members. Entries such as the grid files,
        /// InterpolationMethod, OperationDirection, DependencyVersion and TransformationIdentifier
        /// are empty strings.
        /// </summary>
        internal static IDictionary<CoordinateOperationParameter, string> Suffixes => new Dictionary<CoordinateOperationParameter, string> {
            [CoordinateOperationParameter.DependencyVersion] = string.Empty,
            [CoordinateOperationParameter.AU0V1] = Dictionaries.AU0V1,
            [CoordinateOperationParameter.AU0V2] = Dictionaries.AU0V2,
            [CoordinateOperationParameter.AU0V3] = Dictionaries.AU0V3,
            [CoordinateOperationParameter.AU0V4] = Dictionaries.AU0V4,
            [CoordinateOperationParameter.AU0V5] = Dictionaries.AU0V5,
            [CoordinateOperationParameter.AU0V6] = Dictionaries.AU0V6,
            [CoordinateOperationParameter.AU0V8] = Dictionaries.AU0V8,
            [CoordinateOperationParameter.AU1V0] = Dictionaries.AU1V0,
            [CoordinateOperationParameter.AU1V1] = Dictionaries.AU1V1,
            [CoordinateOperationParameter.AU1V2] = Dictionaries.AU1V2,
            [CoordinateOperationParameter.AU1V3] = Dictionaries.AU1V3,
            [CoordinateOperationParameter.AU1V4] = Dictionaries.AU1V4,
            [CoordinateOperationParameter.AU1V5] = Dictionaries.AU1V5,
            [CoordinateOperationParameter.AU1V9] = Dictionaries.AU1V9,
            [CoordinateOperationParameter.AU2V0] = Dictionaries.AU2V0,
            [CoordinateOperationParameter.AU2V1] = Dictionaries.AU2V1,
            [CoordinateOperationParameter.AU2V2] = Dictionaries.AU2V2,
            [CoordinateOperationParameter.AU2V3] = Dictionaries.AU2V3,
            [CoordinateOperationParameter.AU2V4] = Dictionaries.AU2V4,
            [CoordinateOperationParameter.AU2V7] = Dictionaries.AU2V7,
            [CoordinateOperationParameter.AU3V0] = Dictionaries.AU3V0,
            [CoordinateOperationParameter.AU3V1] = Dictionaries.AU3V1,
            [CoordinateOperationParameter.AU3V2] = Dictionaries.AU3V2,
            [CoordinateOperationParameter.AU3V3] = Dictionaries.AU3V3,
            [CoordinateOperationParameter.AU3V9] = Dictionaries.AU3V9,
            [CoordinateOperationParameter.AU4V0] = Dictionaries.AU4V0,
            [CoordinateOperationParameter.AU4V1] = Dictionaries.AU4V1,
            [CoordinateOperationParameter.AU4V2] = Dictionaries.AU4V2,
            [CoordinateOperationParameter.AU5V0] = Dictionaries.AU5V0,
            [CoordinateOperationParameter.AU5V1] = Dictionaries.AU5V1,
            [CoordinateOperationParameter.AU5V2] = Dictionaries.AU5V2,
            [CoordinateOperationParameter.AU6V0] = Dictionaries.AU6V0,
            [CoordinateOperationParameter.AU9V0] = Dictionaries.AU9V0,
            [CoordinateOperationParameter.BU0V1] = Dictionaries.BU0V1,
            [CoordinateOperationParameter.BU0V2] = Dictionaries.BU0V2,
            [CoordinateOperationParameter.BU0V3] = Dictionaries.BU0V3,
            [CoordinateOperationParameter.BU0V4] = Dictionaries.BU0V4,
            [CoordinateOperationParameter.BU0V5] = Dictionaries.BU0V5,
            [CoordinateOperationParameter.BU0V6] = Dictionaries.BU0V6,
            [CoordinateOperationParameter.BU0V9] = Dictionaries.BU0V9,
            [CoordinateOperationParameter.BU1V0] = Dictionaries.BU1V0,
            [CoordinateOperationParameter.BU1V1] = Dictionaries.BU1V1,
            [CoordinateOperationParameter.BU1V2] = Dictionaries.BU1V2,
            [CoordinateOperationParameter.BU1V3] = Dictionaries.BU1V3,
            [CoordinateOperationParameter.BU1V4] = Dictionaries.BU1V4,
            [CoordinateOperationParameter.BU1V5] = Dictionaries.BU1V5,
            [CoordinateOperationParameter.BU2V0] = Dictionaries.BU2V0,
            [CoordinateOperationParameter.BU2V1] = Dictionaries.BU2V1,
            [CoordinateOperationParameter.BU2V2] = Dictionaries.BU2V2,
            [CoordinateOperationParameter.BU2V3] = Dictionaries.BU2V3,
            [CoordinateOperationParameter.BU2V4] = Dictionaries.BU2V4,
            [CoordinateOperationParameter.BU2V7] = Dictionaries.BU2V7,
            [CoordinateOperationParameter.BU3V0] = Dictionaries.BU3V0,
            [CoordinateOperationParameter.BU3V1] = Dictionaries.BU3V1,
            [CoordinateOperationParameter.BU3V2] = Dictionaries.BU3V2,
            [CoordinateOperationParameter.BU3V3] = Dictionaries.BU3V3,
            [CoordinateOperationParameter.BU4V0] = Dictionaries.BU4V0,
            [CoordinateOperationParameter.BU4V1] = Dictionaries.BU4V1,
            [CoordinateOperationParameter.BU4V2] = Dictionaries.BU4V2,
            [CoordinateOperationParameter.BU4V4] = Dictionaries.BU4V4,
            [CoordinateOperationParameter.BU4V6] = Dictionaries.BU4V6,
            [CoordinateOperationParameter.BU4V9] = Dictionaries.BU4V9,
            [CoordinateOperationParameter.BU5V0] = Dictionaries.BU5V0,
            [CoordinateOperationParameter.BU5V1] = Dictionaries.BU5V1,
            [CoordinateOperationParameter.BU5V7] = Dictionaries.BU5V7,
            [CoordinateOperationParameter.BU6V0] = Dictionaries.BU6V0,
            [CoordinateOperationParameter.BU6V1] = Dictionaries.BU6V1,
            [CoordinateOperationParameter.BU7V0] = Dictionaries.BU7V0,
            [CoordinateOperationParameter.BU7V2] = Dictionaries.BU7V2,
            [CoordinateOperationParameter.BU8V1] = Dictionaries.BU8V1,
            [CoordinateOperationParameter.BU8V3] = Dictionaries.BU8V3,
            [CoordinateOperationParameter.BU9V2] = Dictionaries.BU9V2,
            [CoordinateOperationParameter.BU9V4] = Dictionaries.BU9V4,
            [CoordinateOperationParameter.InclinationInEasting] = Dictionaries.InclinationInEasting,
            [CoordinateOperationParameter.InclinationInNorthing] = Dictionaries.InclinationInNorthing,
            [CoordinateOperationParameter.HorizontalRotation] = Dictionaries.HorizontalRotation,
            [CoordinateOperationParameter.EastingOrigin] = Dictionaries.EastingOrigin,
            [CoordinateOperationParameter.NorthingOrigin] = Dictionaries.NorthingOrigin,
            [CoordinateOperationParameter.InterpolationMethod] = string.Empty,
            [CoordinateOperationParameter.OperationDirection] = string.Empty,
            [CoordinateOperationParameter.C1] = Dictionaries.C1,
            [CoordinateOperationParameter.C2] = Dictionaries.C2,
            [CoordinateOperationParameter.C3] = Dictionaries.C3,
            [CoordinateOperationParameter.C4] = Dictionaries.C4,
            [CoordinateOperationParameter.C5] = Dictionaries.C5,
            [CoordinateOperationParameter.C6] = Dictionaries.C6,
            [CoordinateOperationParameter.C7] = Dictionaries.C7,
            [CoordinateOperationParameter.C8] = Dictionaries.C8,
            [CoordinateOperationParameter.C9] = Dictionaries.C9,
            [CoordinateOperationParameter.C10] = Dictionaries.C10,
            [CoordinateOperationParameter.EastingAndNorthingDifferenceFile] = string.Empty,
            [CoordinateOperationParameter.GeoidModelFile] = string.Empty,
            [CoordinateOperationParameter.HorizontalCrsCode] = Dictionaries.HorizontalCrsCode,
            [CoordinateOperationParameter.EllipsoidScalingFactor] = Dictionaries.EllipsoidScalingFactor,
            [CoordinateOperationParameter.ColatitudeOfConeAxis] = Dictionaries.ColatitudeOfConeAxis,
            [CoordinateOperationParameter.ProjectionPlaneOriginHeight] = Dictionaries.ProjectionPlaneOriginHeight,
            [CoordinateOperationParameter.RateOfChangeOfXAxisTranslation] = Dictionaries.RateOfChangeOfXAxisTranslation,
            [CoordinateOperationParameter.RateOfChangeOfYAxisTranslation] = Dictionaries.RateOfChangeOfYAxisTranslation,
            [CoordinateOperationParameter.RateOfChangeOfZAxisTranslation] = Dictionaries.RateOfChangeOfZAxisTranslation,
            [CoordinateOperationParameter.RateOfChangeOfXAxisRotation] = Dictionaries.RateOfChangeOfXAxisRotation,
            [CoordinateOperationParameter.RateOfChangeOfYAxisRotation] = Dictionaries.RateOfChangeOfYAxisRotation,
            [CoordinateOperationParameter.RateOfChangeOfZAxisRotation] = Dictionaries.RateOfChangeOfZAxisRotation,
            [CoordinateOperationParameter.RateOfChangeOfScaleDifference] = Dictionaries.RateOfChangeOfScaleDifference,
            [CoordinateOperationParameter.TimeReference] = Dictionaries.TimeReference,
            [CoordinateOperationParameter.LatitudeOffset] = Dictionaries.LatitudeOffset,
            [CoordinateOperationParameter.LongitudeOffset] = Dictionaries.LongitudeOffset,
            [CoordinateOperationParameter.VerticalOffset] = Dictionaries.VerticalOffset,
            [CoordinateOperationParameter.XAxisTranslation] = Dictionaries.XAxisTranslation,
            [CoordinateOperationParameter.YAxisTranslation] = Dictionaries.YAxisTranslation,
            [CoordinateOperationParameter.ZAxisTranslation] = Dictionaries.ZAxisTranslation,
            [CoordinateOperationParameter.XAxisRotation] = Dictionaries.XAxisRotation,
            [CoordinateOperationParameter.YAxisRotation] = Dictionaries.YAxisRotation,
            [CoordinateOperationParameter.ZAxisRotation] = Dictionaries.ZAxisRotation,
            [CoordinateOperationParameter.ScaleDifference] = Dictionaries.ScaleDifference,
            [CoordinateOperationParameter.ScaleFactorForSourceCoordinateReferenceSystemFirstAxis] = Dictionaries.ScaleFactorSourceFirstAxis,
            [CoordinateOperationParameter.ScaleFactorForSourceCoordinateReferenceSystemSecondAxis] = Dictionaries.ScaleFactorSourceSecondAxis,
            [CoordinateOperationParameter.PointScaleFactor] = Dictionaries.PointScaleFactor,
            [CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemAxes] = Dictionaries.HorizontalRotation,
            [CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis] = Dictionaries.RotationAngleSourceFirstAxis,
            [CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis] = Dictionaries.RotationAngleSourceSecondAxis,
            [CoordinateOperationParameter.Ordinate1OfEvaluationPoint] = Dictionaries.Ordinate1,
            [CoordinateOperationParameter.Ordinate2OfEvaluationPoint] = Dictionaries.Ordinate2,
            [CoordinateOperationParameter.Ordinate1OfEvaluationPointInSourceCrs] = Dictionaries.Ordinate1,
            [CoordinateOperationParameter.Ordinate2OfEvaluationPointInSourceCrs] = Dictionaries.Ordinate2,
            [CoordinateOperationParameter.Ordinate1OfEvaluationPointInTargetCrs] = Dictionaries.Ordinate1,
            [CoordinateOperationParameter.Ordinate2OfEvaluationPointInTargetCrs] = Dictionaries.Ordinate2,
            [CoordinateOperationParameter.A0] = Dictionaries.OrdinateTransformA0,
            [CoordinateOperationParameter.A1] = Dictionaries.OrdinateTransformA1,
            [CoordinateOperationParameter.A2] = Dictionaries.OrdinateTransformA2,
            [CoordinateOperationParameter.A3] = Dictionaries.OrdinateTransformA3,
            [CoordinateOperationParameter.A4] = Dictionaries.OrdinateTransformA4,
            [CoordinateOperationParameter.A5] = Dictionaries.OrdinateTransformA5,
            [CoordinateOperationParameter.A6] = Dictionaries.OrdinateTransformA6,
            [CoordinateOperationParameter.A7] = Dictionaries.OrdinateTransformA7,
            [CoordinateOperationParameter.A8] = Dictionaries.OrdinateTransformA8,
            [CoordinateOperationParameter.B00] = Dictionaries.OrdinateTransformB00,
            [CoordinateOperationParameter.B0] = Dictionaries.OrdinateTransformB0,
            [CoordinateOperationParameter.B1] = Dictionaries.OrdinateTransformB1,
            [CoordinateOperationParameter.B2] = Dictionaries.OrdinateTransformB2,
            [CoordinateOperationParameter.B3] = Dictionaries.OrdinateTransformB3,
            [CoordinateOperationParameter.SemiMajorAxisLengthDifference] = Dictionaries.SemiMajorAxisLengthDifference,
            [CoordinateOperationParameter.FlatteningDifference] = Dictionaries.FlatteningDifference,
            [CoordinateOperationParameter.Ordinate3OfEvaluationPoint] = Dictionaries.Ordinate3,
            [CoordinateOperationParameter.ScalingFactorForCoordinateDifferences] = Dictionaries.HorizontalCrsCode,
            [CoordinateOperationParameter.ScalingFactorForSourceCrsCoordinateDifferences] = Dictionaries.ScalingFactor,
            [CoordinateOperationParameter.ScalingFactorForTargetCrsCoordinateDifferences] = Dictionaries.ScalingFactor,
            [CoordinateOperationParameter.EastingOffset] = Dictionaries.EastingOffset,
            [CoordinateOperationParameter.NorthingOffset] = Dictionaries.NorthingOffset,
            [CoordinateOperationParameter.InclinationInLatitude] = Dictionaries.InclinationInLatitude,
            [CoordinateOperationParameter.InclinationInLongitude] = Dictionaries.InclinationInLongitude,
            [CoordinateOperationParameter.LatitudeOfNaturalOrigin] = Dictionaries.LatitudeOfOrigin,
            [CoordinateOperationParameter.LongitudeOfNaturalOrigin] = Dictionaries.LongitudeOfOrigin,
            [CoordinateOperationParameter.ScaleFactorAtNaturalOrigin] = Dictionaries.ScaleFactorAtNaturalOrigin,
            [CoordinateOperationParameter.FalseEasting] = Dictionaries.FalseEasting,
            [CoordinateOperationParameter.FalseNorthing] = Dictionaries.FalseNorthing,
            [CoordinateOperationParameter.LatitudeOfProjectionCenter] = Dictionaries.LatitudeOfProjectionCenter,
            [CoordinateOperationParameter.LongitudeOfProjectionCenter] = Dictionaries.LongitudeOfProjectionCenter,
            [CoordinateOperationParameter.AzimuthOfInitialLine] = Dictionaries.ColatitudeOfConeAxis,
            [CoordinateOperationParameter.AngleFromRectifiedToSkewGrid] = Dictionaries.AngleFromRectifiedToSkewGrid,
            [CoordinateOperationParameter.ScaleFactorOnInitialLine] = Dictionaries.ScaleFactorOnInitialLine,
            [CoordinateOperationParameter.EastingAtProjectionCenter] = Dictionaries.EastingAtProjectionCenter,
            [CoordinateOperationParameter.NorthingAtProjectionCenter] = Dictionaries.NorthingAtProjectionCenter,
            [CoordinateOperationParameter.LatitudeOfPseudoStandardParallel] = Dictionaries.LatitudeOfPseudoStandardParallel,
            [CoordinateOperationParameter.ScaleFactorOnPseudoStandardParallel] = Dictionaries.ScaleFactorOnPseudoStandardParallel,
            [CoordinateOperationParameter.LatitudeOfFalseOrigin] = Dictionaries.LatitudeOfFalseOrigin,
            [CoordinateOperationParameter.LongitudeOfFalseOrigin] = Dictionaries.LongitudeOfFalseOrigin,
            [CoordinateOperationParameter.LatitudeOfFirstStandardParallel] = Dictionaries.LatitudeOfFirstStandardParallel,
            [CoordinateOperationParameter.LatitudeOfSecondStandardParallel] = Dictionaries.LatitudeOfSecondStandardParallel,
            [CoordinateOperationParameter.EastingAtFalseOrigin] = Dictionaries.EastingAtFalseOrigin,
            [CoordinateOperationParameter.NorthingAtFalseOrigin] = Dictionaries.NorthingAtFalseOrigin,
            [CoordinateOperationParameter.InitialLongitude] = Dictionaries.InitialLongitude,
            [CoordinateOperationParameter.ZoneWidth] = Dictionaries.ZoneWidth,
            [CoordinateOperationParameter.LatitudeOfStandardParallel] = Dictionaries.LatitudeOfOrigin,
            [CoordinateOperationParameter.LongitudeOfOrigin] = Dictionaries.LongitudeOfOrigin,
            [CoordinateOperationParameter.LatitudeOfTopocentricOrigin] = Dictionaries.LatitudeOfOrigin,
            [CoordinateOperationParameter.LongitudeOfTopocentricOrigin] = Dictionaries.LongitudeOfOrigin,
            [CoordinateOperationParameter.EllipsoidalHeightOfTopocentricOrigin] = Dictionaries.ProjectionPlaneOriginHeight,
            [CoordinateOperationParameter.ViewpointHeight] = Dictionaries.ViewpointHeight,
            [CoordinateOperationParameter.GeocentricXOfTopocentricOrigin] = Dictionaries.GeocentricXOfTopocentricOrigin,
            [CoordinateOperationParameter.GeocentricYOfTopocentricOrigin] = Dictionaries.GeocentricYOfTopocentricOrigin,
            [CoordinateOperationParameter.GeocentricZOfTopocentricOrigin] = Dictionaries.GeocentricZOfTopocentricOrigin,
            [CoordinateOperationParameter.GeoidUndulation] = Dictionaries.VerticalOffset,
            [CoordinateOperationParameter.PointMotionVelocityNorth] = Dictionaries.PointMotionVelocityNorth,
            [CoordinateOperationParameter.PointMotionVelocityEast] = Dictionaries.PointMotionVelocityDeprecatedEast,
            [CoordinateOperationParameter.PointMotionVelocityUp] = Dictionaries.PointMotionVelocityDeprecatedUp,
            [CoordinateOperationParameter.PointMotionVelocityX] = Dictionaries.PointMotionVelocityDeprecatedX,
            [CoordinateOperationParameter.PointMotionVelocityY] = Dictionaries.PointMotionVelocityDeprecatedY,
            [CoordinateOperationParameter.PointMotionVelocityZ] = Dictionaries.PointMotionVelocityDeprecatedZ,
            [CoordinateOperationParameter.GeocentricTranslationFile] = string.Empty,
            [CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile] = string.Empty,
            [CoordinateOperationParameter.LatitudeDifferenceFile] = string.Empty,
            [CoordinateOperationParameter.LongitudeDifferenceFile] = string.Empty,
            [CoordinateOperationParameter.EllipsoidalHeightDifferenceFile] = string.Empty,
            [CoordinateOperationParameter.VerticalOffsetFile] = string.Empty,
            [CoordinateOperationParameter.TransformationIdentifier] = string.Empty,
            [CoordinateOperationParameter.SpatialReferenceId] = Dictionaries.SpatialReferenceId,
        };

        /// <summary>
        /// Kind table consulted only by the public constructor, rebuilt on each access like the
        /// other two tables. The AU, BU, C and A coefficient families are Coefficient. Latitudes,
        /// longitudes, rotations, azimuths and zone width are Angle. Eastings, northings,
        /// translations and heights are Length. Rate-of-change and point-motion entries use the
        /// per-time kinds. File names, identifiers and DependencyVersion are Text, while
        /// InterpolationMethod and OperationDirection are Enumeration. The evaluation-point
        /// ordinates and the inclinations in easting and northing are Undefined.
        /// </summary>
        internal static IDictionary<CoordinateOperationParameter, ParameterKind> Kinds => new Dictionary<CoordinateOperationParameter, ParameterKind> {
            [CoordinateOperationParameter.DependencyVersion] = ParameterKind.Text,
            [CoordinateOperationParameter.AU0V1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU0V2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU0V3] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU0V4] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU0V5] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU0V6] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU0V8] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU1V0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU1V1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU1V2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU1V3] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU1V4] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU1V5] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU1V9] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU2V0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU2V1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU2V2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU2V3] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU2V4] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU2V7] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU3V0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU3V1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU3V2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU3V3] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU3V9] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU4V0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU4V1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU4V2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU5V0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU5V1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU5V2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU6V0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.AU9V0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU0V1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU0V2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU0V3] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU0V4] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU0V5] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU0V6] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU0V9] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU1V0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU1V1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU1V2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU1V3] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU1V4] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU1V5] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU2V0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU2V1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU2V2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU2V3] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU2V4] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU2V7] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU3V0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU3V1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU3V2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU3V3] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU4V0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU4V1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU4V2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU4V4] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU4V6] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU4V9] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU5V0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU5V1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU5V7] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU6V0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU6V1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU7V0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU7V2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU8V1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU8V3] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU9V2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.BU9V4] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.InclinationInEasting] = ParameterKind.Undefined,
            [CoordinateOperationParameter.InclinationInNorthing] = ParameterKind.Undefined,
            [CoordinateOperationParameter.HorizontalRotation] = ParameterKind.Angle,
            [CoordinateOperationParameter.EastingOrigin] = ParameterKind.Length,
            [CoordinateOperationParameter.NorthingOrigin] = ParameterKind.Length,
            [CoordinateOperationParameter.InterpolationMethod] = ParameterKind.Enumeration,
            [CoordinateOperationParameter.OperationDirection] = ParameterKind.Enumeration,
            [CoordinateOperationParameter.C1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.C2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.C3] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.C4] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.C5] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.C6] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.C7] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.C8] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.C9] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.C10] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.EastingAndNorthingDifferenceFile] = ParameterKind.Text,
            [CoordinateOperationParameter.GeoidModelFile] = ParameterKind.Text,
            [CoordinateOperationParameter.HorizontalCrsCode] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.EllipsoidScalingFactor] = ParameterKind.ScaleFactor,
            [CoordinateOperationParameter.ColatitudeOfConeAxis] = ParameterKind.Angle,
            [CoordinateOperationParameter.ProjectionPlaneOriginHeight] = ParameterKind.Length,
            [CoordinateOperationParameter.RateOfChangeOfXAxisTranslation] = ParameterKind.LengthPerTime,
            [CoordinateOperationParameter.RateOfChangeOfYAxisTranslation] = ParameterKind.LengthPerTime,
            [CoordinateOperationParameter.RateOfChangeOfZAxisTranslation] = ParameterKind.LengthPerTime,
            [CoordinateOperationParameter.RateOfChangeOfXAxisRotation] = ParameterKind.AnglePerTime,
            [CoordinateOperationParameter.RateOfChangeOfYAxisRotation] = ParameterKind.AnglePerTime,
            [CoordinateOperationParameter.RateOfChangeOfZAxisRotation] = ParameterKind.AnglePerTime,
            [CoordinateOperationParameter.RateOfChangeOfScaleDifference] = ParameterKind.ScaleFactorPerTime,
            [CoordinateOperationParameter.TimeReference] = ParameterKind.Time,
            [CoordinateOperationParameter.LatitudeOffset] = ParameterKind.Angle,
            [CoordinateOperationParameter.LongitudeOffset] = ParameterKind.Angle,
            [CoordinateOperationParameter.VerticalOffset] = ParameterKind.Length,
            [CoordinateOperationParameter.XAxisTranslation] = ParameterKind.Length,
            [CoordinateOperationParameter.YAxisTranslation] = ParameterKind.Length,
            [CoordinateOperationParameter.ZAxisTranslation] = ParameterKind.Length,
            [CoordinateOperationParameter.XAxisRotation] = ParameterKind.Angle,
            [CoordinateOperationParameter.YAxisRotation] = ParameterKind.Angle,
            [CoordinateOperationParameter.ZAxisRotation] = ParameterKind.Angle,
            [CoordinateOperationParameter.ScaleDifference] = ParameterKind.ScaleFactor,
            [CoordinateOperationParameter.ScaleFactorForSourceCoordinateReferenceSystemFirstAxis] = ParameterKind.ScaleFactor,
            [CoordinateOperationParameter.ScaleFactorForSourceCoordinateReferenceSystemSecondAxis] = ParameterKind.ScaleFactor,
            [CoordinateOperationParameter.PointScaleFactor] = ParameterKind.ScaleFactor,
            [CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemAxes] = ParameterKind.Angle,
            [CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis] = ParameterKind.Angle,
            [CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis] = ParameterKind.Angle,
            [CoordinateOperationParameter.Ordinate1OfEvaluationPoint] = ParameterKind.Undefined,
            [CoordinateOperationParameter.Ordinate2OfEvaluationPoint] = ParameterKind.Undefined,
            [CoordinateOperationParameter.Ordinate1OfEvaluationPointInSourceCrs] = ParameterKind.Undefined,
            [CoordinateOperationParameter.Ordinate2OfEvaluationPointInSourceCrs] = ParameterKind.Undefined,
            [CoordinateOperationParameter.Ordinate1OfEvaluationPointInTargetCrs] = ParameterKind.Undefined,
            [CoordinateOperationParameter.Ordinate2OfEvaluationPointInTargetCrs] = ParameterKind.Undefined,
            [CoordinateOperationParameter.A0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.A1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.A2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.A3] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.A4] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.A5] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.A6] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.A7] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.A8] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.B00] = ParameterKind.Angle,
            [CoordinateOperationParameter.B0] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.B1] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.B2] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.B3] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.SemiMajorAxisLengthDifference] = ParameterKind.Length,
            [CoordinateOperationParameter.FlatteningDifference] = ParameterKind.Coefficient,
            [CoordinateOperationParameter.Ordinate3OfEvaluationPoint] = ParameterKind.Undefined,
            [CoordinateOperationParameter.ScalingFactorForCoordinateDifferences] = ParameterKind.ScaleFactor,
            [CoordinateOperationParameter.ScalingFactorForSourceCrsCoordinateDifferences] = ParameterKind.ScaleFactor,
            [CoordinateOperationParameter.ScalingFactorForTargetCrsCoordinateDifferences] = ParameterKind.ScaleFactor,
            [CoordinateOperationParameter.EastingOffset] = ParameterKind.Length,
            [CoordinateOperationParameter.NorthingOffset] = ParameterKind.Length,
            [CoordinateOperationParameter.InclinationInLatitude] = ParameterKind.Angle,
            [CoordinateOperationParameter.InclinationInLongitude] = ParameterKind.Angle,
            [CoordinateOperationParameter.LatitudeOfNaturalOrigin] = ParameterKind.Angle,
            [CoordinateOperationParameter.LongitudeOfNaturalOrigin] = ParameterKind.Angle,
            [CoordinateOperationParameter.ScaleFactorAtNaturalOrigin] = ParameterKind.ScaleFactor,
            [CoordinateOperationParameter.FalseEasting] = ParameterKind.Length,
            [CoordinateOperationParameter.FalseNorthing] = ParameterKind.Length,
            [CoordinateOperationParameter.LatitudeOfProjectionCenter] = ParameterKind.Angle,
            [CoordinateOperationParameter.LongitudeOfProjectionCenter] = ParameterKind.Angle,
            [CoordinateOperationParameter.AzimuthOfInitialLine] = ParameterKind.Angle,
            [CoordinateOperationParameter.AngleFromRectifiedToSkewGrid] = ParameterKind.Angle,
            [CoordinateOperationParameter.ScaleFactorOnInitialLine] = ParameterKind.ScaleFactor,
            [CoordinateOperationParameter.EastingAtProjectionCenter] = ParameterKind.Length,
            [CoordinateOperationParameter.NorthingAtProjectionCenter] = ParameterKind.Length,
            [CoordinateOperationParameter.LatitudeOfPseudoStandardParallel] = ParameterKind.Angle,
            [CoordinateOperationParameter.ScaleFactorOnPseudoStandardParallel] = ParameterKind.ScaleFactor,
            [CoordinateOperationParameter.LatitudeOfFalseOrigin] = ParameterKind.Angle,
            [CoordinateOperationParameter.LongitudeOfFalseOrigin] = ParameterKind.Angle,
            [CoordinateOperationParameter.LatitudeOfFirstStandardParallel] = ParameterKind.Angle,
            [CoordinateOperationParameter.LatitudeOfSecondStandardParallel] = ParameterKind.Angle,
            [CoordinateOperationParameter.EastingAtFalseOrigin] = ParameterKind.Length,
            [CoordinateOperationParameter.NorthingAtFalseOrigin] = ParameterKind.Length,
            [CoordinateOperationParameter.InitialLongitude] = ParameterKind.Angle,
            [CoordinateOperationParameter.ZoneWidth] = ParameterKind.Angle,
            [CoordinateOperationParameter.LatitudeOfStandardParallel] = ParameterKind.Angle,
            [CoordinateOperationParameter.LongitudeOfOrigin] = ParameterKind.Angle,
            [CoordinateOperationParameter.LatitudeOfTopocentricOrigin] = ParameterKind.Angle,
            [CoordinateOperationParameter.LongitudeOfTopocentricOrigin] = ParameterKind.Angle,
            [CoordinateOperationParameter.EllipsoidalHeightOfTopocentricOrigin] = ParameterKind.Length,
            [CoordinateOperationParameter.ViewpointHeight] = ParameterKind.Length,
            [CoordinateOperationParameter.GeocentricXOfTopocentricOrigin] = ParameterKind.Length,
            [CoordinateOperationParameter.GeocentricYOfTopocentricOrigin] = ParameterKind.Length,
            [CoordinateOperationParameter.GeocentricZOfTopocentricOrigin] = ParameterKind.Length,
            [CoordinateOperationParameter.GeoidUndulation] = ParameterKind.Length,
            [CoordinateOperationParameter.PointMotionVelocityNorth] = ParameterKind.LengthPerTime,
            [CoordinateOperationParameter.PointMotionVelocityEast] = ParameterKind.LengthPerTime,
            [CoordinateOperationParameter.PointMotionVelocityUp] = ParameterKind.LengthPerTime,
            [CoordinateOperationParameter.PointMotionVelocityX] = ParameterKind.LengthPerTime,
            [CoordinateOperationParameter.PointMotionVelocityY] = ParameterKind.LengthPerTime,
            [CoordinateOperationParameter.PointMotionVelocityZ] = ParameterKind.LengthPerTime,
            [CoordinateOperationParameter.GeocentricTranslationFile] = ParameterKind.Text,
            [CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile] = ParameterKind.Text,
            [CoordinateOperationParameter.LatitudeDifferenceFile] = ParameterKind.Text,
            [CoordinateOperationParameter.LongitudeDifferenceFile] = ParameterKind.Text,
            [CoordinateOperationParameter.EllipsoidalHeightDifferenceFile] = ParameterKind.Text,
            [CoordinateOperationParameter.VerticalOffsetFile] = ParameterKind.Text,
            [CoordinateOperationParameter.TransformationIdentifier] = ParameterKind.Text,
            [CoordinateOperationParameter.SpatialReferenceId] = ParameterKind.Text,
        };

        /// <inheritdoc />
        public static bool operator <(CoordinateOperationParameterInformation left, CoordinateOperationParameterInformation right) {
            // Delegates to CompareTo, so only Order is compared. With orders 2 and 5, 2 < 5 is
            // true regardless of parameter, symbol or kind.
            var other = right;
            // CompareTo returns left.Order minus right.Order, so a negative result means left
            // sorts first.
            return left.CompareTo(other) < 0;
        }

        /// <inheritdoc />
        public static bool operator >(CoordinateOperationParameterInformation left, CoordinateOperationParameterInformation right) {
            // Also based only on Order. Two instances with equal orders are neither less than nor
            // greater than each other, even if their parameters differ.
            var other = right;
            // Example: a left order of 7 and a right order of 3 give 4, which is above zero, so
            // the result is true.
            return left.CompareTo(other) > 0;
        }

        /// <inheritdoc />
        public static bool operator <=(CoordinateOperationParameterInformation left, CoordinateOperationParameterInformation right) {
            // Holds whenever the orders are equal. That includes every pair made by the public
            // constructor, since both orders are 0.
            var other = right;
            // Example: orders 4 and 4 give 0, so the result is true; orders 5 and 4 give 1, so it
            // is false.
            return left.CompareTo(other) <= 0;
        }

        /// <inheritdoc />
        public static bool operator >=(CoordinateOperationParameterInformation left, CoordinateOperationParameterInformation right) {
            // Mirrors <=. It is true for equal orders even when the two instances are unequal
            // under ==.
            var other = right;
            // Example: a left order of 0 and a right order of 255 give -255, so the result is
            // false.
            return left.CompareTo(other) >= 0;
        }

        /// <inheritdoc />
        public static bool operator ==(CoordinateOperationParameterInformation left, CoordinateOperationParameterInformation right) {
            // Unlike the relational operators, == goes through Equals and so compares all four
            // fields, not just Order.
            var other = right;
            // Calls the strongly typed Equals overload, so the struct argument is passed as is and
            // not boxed.
            return left.Equals(other);
        }

        /// <inheritdoc />
        public static bool operator !=(CoordinateOperationParameterInformation left, CoordinateOperationParameterInformation right) {
            // Defined as the negation of Equals, which keeps != consistent with == for every pair.
            var other = right;
            // Example: two instances with the same order but different parameters give Equals
            // false, so != is true, while CompareTo still returns 0 for them.
            return !left.Equals(other);
        }

        /// <inheritdoc />
        public override bool Equals(object obj) {
            // Object-typed arguments are unwrapped with a type pattern. Null or a value of any
            // other type yields false instead of throwing. A matching value goes on to the typed
            // Equals, so both overloads agree.
            return obj is CoordinateOperationParameterInformation other && this.Equals(other);
        }

        /// <inheritdoc />
        public bool Equals(CoordinateOperationParameterInformation other) {
            // Compares Parameter, Order and Kind by value, then Symbol with an ordinal,
            // case-sensitive comparison. The && chain stops at the first difference, so Symbol is
            // read only when the other three already match. An instance from an internal
            // constructor whose kind or suffix differs from the tables is not equal to the
            // public-constructor instance for the same parameter.
            return this.Parameter.Equals(other.Parameter) && this.Order.Equals(other.Order) && this.Kind.Equals(other.Kind)
                && this.Symbol.Equals(other.Symbol, StringComparison.Ordinal);
        }

        /// <inheritdoc />
        public override int GetHashCode() {
            // Combines the four field hashes with XOR. Equal instances hash alike because Equals
            // uses the same four fields. The default string hash is ordinal, which matches the
            // ordinal Symbol comparison. Unequal instances can still collide, so hashed
            // collections rely on Equals to tell them apart.
            return this.Parameter.GetHashCode() ^ this.Order.GetHashCode() ^ this.Kind.GetHashCode() ^ this.Symbol.GetHashCode();
        }

        /// <inheritdoc />
        public int CompareTo(CoordinateOperationParameterInformation other) {
            // Both bytes are promoted to int before the subtraction, so the result lies between
            // -255 and 255 and cannot overflow. Example: an order of 3 against 10 gives -7, so
            // this instance sorts first. Only Order takes part, so CompareTo can return 0 for
            // instances that Equals reports as different. The sort itself decides the relative
            // order of such tied instances.
            return this.Order - other.Order;
        }
    }
}
