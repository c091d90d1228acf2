using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Text;
using System.Threading;
using ZalriVia.Geodesy.TopocentricTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// <para>Represents a coordinate operation that performs a conversion using the Proj.4-supported Double
    /// Horner's Method by interpolating a point's X and Y cartesian coordinates using two polynomials provided in a
    /// GSB datum grid file, adjusting for any non-geographic coordinate system.</para>
    /// </summary>
    /// <seealso cref="IGridInterpolation{TCartesianPoint}"/>
    [CoordinateOperationMethod(CoordinateOperationMethod.ProjDoubleHornersMethodConversion)]
    [TopocentricTransformation(
        Forward = true,
        Reverse = true,
        GridInterpolation = true)]
    public sealed class ProjDoubleHornersMethodConversion : CoordinateOperationBase,
        ICoordinateOperation<TopocentricPoint, TopocentricPoint>, IGridInterpolation<TopocentricPoint>
    {
        private readonly CoordinateOperationDirection operationDirection;
        private readonly string transformationIdentifier;
        private bool isComplexPolynomial;
        private ushort polynomialOrder;
        private string fileName;
        private double[] forwardComplexCoefficients;
        private double[] forwardEastingCoefficients;
        private double[] forwardNorthingCoefficients;
        private TopocentricPoint forwardOrigin;
        private double[] reverseComplexCoefficients;
        private double[] reverseEastingCoefficients;
        private double[] reverseNorthingCoefficients;
        private TopocentricPoint reverseOrigin;
        private int coefficientCount;
        private bool invertEasting;
        private bool invertNorthing;
        private EventHandler<GridUpdateStartedEventArgs> gridUpdateStarted;
        private EventHandler<GridUpdateCompletedEventArgs<TopocentricPoint>> gridUpdateCompleted;
        private EventHandler<InterpolatorUpdatedEventArgs<TopocentricPoint>> interpolatorUpdated;
        private bool allowInitializationError;
        private readonly GridInterpolationMethod interpolationMethod = GridInterpolationMethod.Unknown;
        private GridInitializationResult initializationResult = GridInitializationResult.Unknown;

        #region Constructors and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjDoubleHornersMethodConversion"/> class using the specified
        /// grid interpolation parameters.
        /// </summary>
        /// <param name="parameters">
        /// The <see cref="ProjDoubleHornersMethodConversionParameters"/> containing the conversion parameters.
        /// </param>
        public ProjDoubleHornersMethodConversion(ProjDoubleHornersMethodConversionParameters parameters)
            : base(parameters, CoordinateOperationMethod.ProjDoubleHornersMethodConversion)
        {
            this.fileName = ((IGridInterpolationParameters)parameters).FileName;
            this.transformationIdentifier = parameters.TransformationIdentifier;
            this.operationDirection = ((IGridInterpolationParameters)parameters).OperationDirection;
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs before the grid file is about to be updated.
        /// </summary>
        public event EventHandler<GridUpdateStartedEventArgs> GridUpdateStarted
        {
            add
            {
                // Lock-free subscription: the new delegate list is published only if the field
                // still holds the list it was built from; otherwise the loop retries with the
                // latest value.
                EventHandler<GridUpdateStartedEventArgs> handler = gridUpdateStarted;
                EventHandler<GridUpdateStartedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<GridUpdateStartedEventArgs> value2 =
                        (EventHandler<GridUpdateStartedEventArgs>)Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange(ref this.gridUpdateStarted, value2, comparand);
                }
                while ((object)handler != comparand);
            }
            remove
            {
                // Removal uses the same compare-and-swap retry, so a concurrent add or remove is
                // not lost.
                EventHandler<GridUpdateStartedEventArgs> handler = this.gridUpdateStarted;
                EventHandler<GridUpdateStartedEventArgs> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<GridUpdateStartedEventArgs> value2 =
                        (EventHandler<GridUpdateStartedEventArgs>)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange(ref this.gridUpdateStarted, value2, comparand);
                }
                while ((object)handler != comparand);
            }
        }

        /// <summary>
        /// Occurs after the grid file is updated.
        /// </summary>
        public event EventHandler<GridUpdateCompletedEventArgs<TopocentricPoint>> GridUpdateCompleted
        {
            add
            {
                EventHandler<GridUpdateCompletedEventArgs<TopocentricPoint>> handler = gridUpdateCompleted;
                EventHandler<GridUpdateCompletedEventArgs<TopocentricPoint>> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<GridUpdateCompletedEventArgs<TopocentricPoint>> value2 =
                        (EventHandler<GridUpdateCompletedEventArgs<TopocentricPoint>>)Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange(ref this.gridUpdateCompleted, value2, comparand);
                }
                while ((object)handler != comparand);
            }
            remove
            {
                EventHandler<GridUpdateCompletedEventArgs<TopocentricPoint>> handler = this.gridUpdateCompleted;
                EventHandler<GridUpdateCompletedEventArgs<TopocentricPoint>> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<GridUpdateCompletedEventArgs<TopocentricPoint>> value2 =
                        (EventHandler<GridUpdateCompletedEventArgs<TopocentricPoint>>)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange(ref this.gridUpdateCompleted, value2, comparand);
                }
                while ((object)handler != comparand);
            }
        }

        /// <summary>
        /// Occurs after the grid file has been updated and the interpolator is about to be reinitialized with the new
        /// grid data.
        /// </summary>
        public event EventHandler<InterpolatorUpdatedEventArgs<TopocentricPoint>> InterpolatorUpdated
        {
            add
            {
                EventHandler<InterpolatorUpdatedEventArgs<TopocentricPoint>> handler = interpolatorUpdated;
                EventHandler<InterpolatorUpdatedEventArgs<TopocentricPoint>> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<InterpolatorUpdatedEventArgs<TopocentricPoint>> value2 =
                        (EventHandler<InterpolatorUpdatedEventArgs<TopocentricPoint>>)Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange(ref this.interpolatorUpdated, value2, comparand);
                }
                while ((object)handler != comparand);
            }
            remove
            {
                EventHandler<InterpolatorUpdatedEventArgs<TopocentricPoint>> handler = this.interpolatorUpdated;
                EventHandler<InterpolatorUpdatedEventArgs<TopocentricPoint>> comparand;
                do
                {
                    comparand = handler;
                    EventHandler<InterpolatorUpdatedEventArgs<TopocentricPoint>> value2 =
                        (EventHandler<InterpolatorUpdatedEventArgs<TopocentricPoint>>)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange(ref this.interpolatorUpdated, value2, comparand);
                }
                while ((object)handler != comparand);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// <para>Gets or sets a value indicating whether to allow overwriting of input parameters and coordinates
        /// when the interpolator could not be initialized for any reason.</para>
        /// </summary>
        /// true if the interpolator is allowed to overwrite the input parameters and transform coordinates even if it
        /// is unable to interpolate using the supplied grid file; otherwise, false to preserve the supplied input
        /// parameters and coordinates if the interpolator fails to initialize.
        public bool AllowInitializationError
        {
            get
            {
                return this.allowInitializationError;
            }
            set
            {
                this.allowInitializationError = value;
            }
        }

        /// <summary>
        /// <para>Gets or sets a value indicating whether grid updates should use asynchronous processing.</para>
        /// </summary>
        /// true if the grid file will be updated asynchronously; otherwise, false.
        /// <remarks>
        /// <para>Because the <see cref="ProjDoubleHornersMethodConversion"/> does not update the grid file in an
        /// effort to preserve the integrity of the original GSB data, the value of this property is irrelevant. The
        /// value will always be false and will not be changeable.</para>
        /// </remarks>
        public bool AsynchronousGridUpdate
        {
            get
            {
                return false;
            }
            // Assignments are ignored; the getter always returns false.
            set
            {
            } // Not applicable for this interpolation type.
        }

        /// <summary>
        /// Gets the <see cref="GridFileProperties{TCartesianPoint}"/> of the current grid file.
        /// </summary>
        /// An <see cref="GridFileProperties{TCartesianPoint}"/> containing the properties read from the grid
        /// file.
        public GridFileProperties<TopocentricPoint> GridFileProperties
        {
            [SuppressMessage("ReSharper", "ImplicitlyCapturedClosure")]
            get
            {
                if (string.IsNullOrWhiteSpace(this.fileName))
                    return new GridFileProperties<TopocentricPoint>(string.Empty);

                // A size of -1 reports that the file is not present at the stored path. That path
                // is the bare name until Initialize has resolved it.
                long fileSize = -1;
                if (File.Exists(this.fileName))
                    fileSize = new System.IO.FileInfo(this.fileName).Length;

                return new GridFileProperties<TopocentricPoint>(Path.GetFileName(this.fileName), fileSize: fileSize);
            }
        }

        /// <summary>
        /// Gets the mathematical method used in the interpolation of two-dimensional grids.
        /// </summary>
        /// A <see cref="GridInterpolationMethod"/> representing the enumerated interpolation method.
        public GridInterpolationMethod InterpolationMethod
        {
            get
            {
                return this.interpolationMethod;
            }
        }

        /// <summary>
        /// Gets a string containing the name of the two-dimensional interpolation method.
        /// </summary>
        /// A string containing the method name.
        /// <remarks>
        /// <para>Returns an empty <see cref="string"/> because this property has not been implemented for this
        /// interpolation type.</para>
        /// </remarks>
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public string InterpolationMethodName => string.Empty;

        /// <summary>
        /// <para>Gets a value indicating whether the grid is currently being read.</para>
        /// </summary>
        /// true if the grid data is currently being read; otherwise, false.
        /// <remarks>
        /// <para>Since the the <see cref="ProjDoubleHornersMethodConversion"/> does not modify the underlying grid
        /// file, this property always returns false, indicating that the grid file is not being read.</para>
        /// </remarks>
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        public bool IsGettingGridData => false;

        /// <summary>
        /// Gets a value indicating whether the coordinate operation has been successfully initialized and is ready to
        /// perform conversions.
        /// </summary>
        /// If the interpolator has been successfully initialized, returns true; otherwise, or if the
        /// interpolator has not been initialized, returns false.
        public bool IsInitialized
        {
            get
            {
                return this.InitializationResult == GridInitializationResult.Success;
            }
        }

        /// <summary>
        /// Gets the result of the initialization process for the datum grid file. No information will be available
        /// until <see cref="Initialize"/> is called the first time.
        /// </summary>
        /// A <see cref="GridInitializationResult"/> representing the result of the grid file initialization
        /// process.
        public GridInitializationResult InitializationResult
        {
            get
            {
                return this.initializationResult;
            }
        }
        #endregion

        #region Private Properties

        /// <summary>
        /// Sets the initialization result.
        /// </summary>
        /// The initialization result.
        private void SetInitializationResult(GridInitializationResult result)
        {
            this.initializationResult = result;
        }

        /// <summary>
        /// Checks the initialization response and returns true if initialization was attempted and failed.
        /// </summary>
        /// A <see cref="System.Boolean"/> indicating whether initialization has failed; false if initialization
        /// was successful or has not been made yet.
        private bool HasInitializationFailed()
        {
            switch (this.InitializationResult)
            {
                case GridInitializationResult.Unknown:
                case GridInitializationResult.Success:
                    return false;

                default:
                    return true;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>Obtains an initialization result by verifying that the specified grid file exists and is not
        /// corrupted or otherwise inaccessible. The format of the file must also be valid.</summary>
        /// <returns>A <see cref="T:ZalriVia.Geodesy.GridInterpolations.GridInitializationResult" /> enumerated value
        /// indicating whether the grid file could be initialized.</returns>
        /// <exception cref="T:System.IO.IOException">An IO error occurred reading the grid file.</exception>
        [SuppressMessage("ReSharper", "ImplicitlyCapturedClosure")]
        public GridInitializationResult Initialize()
        {
            // Any earlier failure is sticky: once initialization has failed, the stored result is
            // returned without searching again. Unknown and Success do not count as failures.
            if (HasInitializationFailed())
                return this.InitializationResult;

            string file;
            // The first directory that contains the file wins. fileName is then replaced by the
            // combined full path, which GridFileProperties and later reads use.
            foreach (string directory in DependencyManager.DependenciesPaths)
            {
                file = directory + Path.DirectorySeparatorChar + this.fileName;
                if (File.Exists(file))
                {
                    this.fileName = file;
                    SetInitializationResult(GridInitializationResult.Success);
                    break;
                }
            }

            if (this.InitializationResult != GridInitializationResult.Success)
                SetInitializationResult(GridInitializationResult.FileNotFound);

            if (this.InitializationResult != GridInitializationResult.Success)
                return this.InitializationResult;

            // Keys in the returned dictionary are upper-cased and values are kept as written. An
            // empty dictionary fails the +PROJ check below and yields IncompleteFile.
            IDictionary<string, string> gridFileProjString = ReadProjString(this.fileName, this.transformationIdentifier);

            if (!gridFileProjString.ContainsKey("+PROJ") || gridFileProjString["+PROJ"] != "hgridshift")
            {
                SetInitializationResult(GridInitializationResult.IncompleteFile);
                return this.InitializationResult;
            }

            // +MAX_ITER supplies the polynomial order and must parse as an unsigned 16-bit
            // integer. A negative value or a value above 65535 fails the parse.
            if (!gridFileProjString.ContainsKey("+MAX_ITER") ||
                !ushort.TryParse(gridFileProjString["+MAX_ITER"], NumberStyles.Integer, CultureInfo.InvariantCulture,
                    out this.polynomialOrder))
            {
                SetInitializationResult(GridInitializationResult.IncompleteFile);
                return this.InitializationResult;
            }

            if (!gridFileProjString.ContainsKey("+YSHIFT_MODEL")
                || !gridFileProjString.ContainsKey("+XSHIFT_MODEL"))
            {
                SetInitializationResult(GridInitializationResult.IncompleteFile);
                return this.InitializationResult;
            }

            // ParseOrigin is not guarded, so a model value with fewer than two comma-separated
            // numbers, or one that is not numeric, throws out of Initialize instead of returning a
            // result.
            this.forwardOrigin = ParseOrigin(gridFileProjString["+YSHIFT_MODEL"]);
            this.reverseOrigin = ParseOrigin(gridFileProjString["+XSHIFT_MODEL"]);
            // The real-polynomial tags are checked first. A file that carries both sets of tags is
            // therefore treated as real.
            if (gridFileProjString.ContainsKey("+YSHIFT_COEFS")
                && gridFileProjString.ContainsKey("+YSHIFT_EXTRA")
                && gridFileProjString.ContainsKey("+XSHIFT_COEFS")
                && gridFileProjString.ContainsKey("+XSHIFT_EXTRA"))
            {
                SetInitializationResult(InitializeRealPolynomial(gridFileProjString));
                return this.InitializationResult;
            }

            if (gridFileProjString.ContainsKey("+XSHIFT_ORIGIN") && gridFileProjString.ContainsKey("+YSHIFT_ORIGIN"))
            {
                SetInitializationResult(InitializeComplexPolynomial(gridFileProjString));
                return this.InitializationResult;
            }

            SetInitializationResult(GridInitializationResult.IncompleteFile);
            return this.InitializationResult;
        }

        /// <summary>Converts a point from the source topocentric coordinate system to the target topocentric
        /// coordinate system using the Double Horner's Method grid interpolation.</summary>
        /// <param name="point">The <see cref="T:ZalriVia.Geodesy.GridInterpolations.TopocentricPoint" /> containing
        /// the point to convert.</param>
        /// <returns>A <see cref="T:ZalriVia.Geodesy.GridInterpolations.TopocentricPoint" /> containing the converted
        /// coordinate values.</returns>
        /// <exception cref="T:System.ArgumentNullException">point</exception>
        public TopocentricPoint ConvertForward(TopocentricPoint point)
        {
            return ConvertPoint(point, CoordinateOperationDirection.Forward);
        }

        /// <summary>Converts a point from the target topocentric coordinate system back to the original source
        /// coordinate system using an inverse operation of the Double Horner's Method grid
        /// interpolation.</summary>
        /// <param name="point">The <see cref="T:ZalriVia.Geodesy.GridInterpolations.TopocentricPoint" /> containing
        /// the point to convert back to the source coordinate system.</param>
        /// <returns>A <see cref="T:ZalriVia.Geodesy.GridInterpolations.TopocentricPoint" /> containing the converted
        /// coordinate values.</returns>
        /// <exception cref="T:System.ArgumentNullException">point</exception>
        public TopocentricPoint ConvertReverse(TopocentricPoint point)
        {
            return ConvertPoint(point, CoordinateOperationDirection.Reverse);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the section of the specified grid file that follows the header of the specified transformation
        /// and converts its tags into a <see cref="IDictionary{String, String}"/>.
        /// </summary>
        /// <param name="gridFileName">The path of the grid file to read.</param>
        /// <param name="identifier">The transformation identifier naming the section header.</param>
        /// <returns>
        /// A <see cref="IDictionary{String, String}"/> containing the tag/value pairs found in the file.
        /// </returns>
        private static IDictionary<string, string> ReadProjString(string gridFileName, string identifier)
        {
            StringBuilder projString = new StringBuilder();
            using (FileStream fileStream = File.Open(gridFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (StreamReader streamReader = new StreamReader(fileStream))
                {
                    bool found;
                    do
                    {
                        // Lines are skipped until one contains <identifier>, matched
                        // case-insensitively. If no header is found, the reader is at end of file
                        // and the section read below is empty.
                        string header = streamReader.ReadLine()?.ToUpperInvariant();
                        found = header != null && header.Contains("<" + identifier.ToUpperInvariant() + ">");
                    }
                    while (!found && streamReader.Peek() != -1);

                    while (streamReader.Peek() != -1)
                    {
                        string line = streamReader.ReadLine()?.Trim();
                        if (line == null || line.Length == 0 || line[0] == '#')
                            continue;

                        // A following line that starts with '<' and contains '>' marks the next
                        // section header, which ends this one.
                        if (line[0] == '<' && line.IndexOf('>') > 0)
                            break;

                        // A space separates entries, except after '=', ',' or '\' so that a value
                        // continued on the next line stays a single token.
                        if (projString.Length > 0 && projString[projString.Length - 1] != '='
                                                  && projString[projString.Length - 1] != ','
                                                  && projString[projString.Length - 1] != '\\')
                            projString.Append(' ');

                        line = line.Replace("\\\n", string.Empty);
                        projString.Append(line);
                    }
                }
            }

            projString.Replace("= ", "=");
            projString.Replace("\t", " ");
            projString.Replace("\\", string.Empty);
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // Every space-separated token must split into exactly one name and one value. A single
            // token that does not causes the whole result to be empty rather than partial.
            foreach (string pair in projString.ToString().Split(' '))
            {
                string[] strArray = pair.Split('=');
                if (strArray.Length != 2)
                    return new Dictionary<string, string>();

                // Dictionary.Add throws ArgumentException when a key is repeated, including names
                // that differ only in case.
                dictionary.Add(strArray[0].ToUpperInvariant(), strArray[1]);
            }

            return dictionary;
        }

        /// <summary>
        /// Parses the supplied X and Y model strings and returns a <see cref="TopocentricPoint"/> with the
        /// X/Y values, separated by a comma.
        /// </summary>
        /// <param name="data">
        /// The string containing the X and Y values. This string must be separated by a comma.
        /// </param>
        /// <returns>
        /// The <see cref="TopocentricPoint"/> containing the X and Y values.
        /// </returns>
        private static TopocentricPoint ParseOrigin(string data)
        {
            // Values are read with the invariant culture, so '.' is the decimal separator and ','
            // only separates the two values. Anything after the second value is ignored.
            string[] array = data.Split(',');
            double num = double.Parse(array[0], NumberStyles.Float, CultureInfo.InvariantCulture);
            double num2 = double.Parse(array[1], NumberStyles.Float, CultureInfo.InvariantCulture);
            TopocentricPoint topocentricPoint = new TopocentricPoint((Length)num, (Length)num2);
            return topocentricPoint;
        }

        /// <summary>
        /// Parses the supplied string containing double values.
        /// </summary>
        /// <param name="data">
        /// The string containing the values. This string must be separated by a comma.
        /// </param>
        /// <returns>
        /// The array of <see cref="double"/> containing the values.
        /// </returns>
        private static double[] ParseCoefficients(string data)
        {
            // An empty segment, such as one left by a trailing comma, makes double.Parse throw a
            // FormatException.
            string[] array = data.Split(',');
            double[] array2 = new double[array.Length];
            for (int i = 0; i < array.Length; i++)
                array2[i] = double.Parse(array[i], NumberStyles.Float, CultureInfo.InvariantCulture);

            return array2;
        }

        /// <summary>
        /// <para>Performs cartesian coordinate transformations using Proj.4's implementation of Horner's Method and
        /// Double Horner's Method for interpolating 2D grid shifts.</para>
        /// </summary>
        /// <param name="point">
        /// The <see cref="TopocentricPoint"/> containing the coordinate values to transform.
        /// </param>
        /// <param name="direction">The <see cref="CoordinateOperationDirection"/> enumerated value indicating the
        /// direction of the transformation; either from the source grid to the target grid, or from the target grid
        /// back to the source grid.</param>
        /// <returns>
        /// A <see cref="TopocentricPoint"/> containing the X and Y values of the interpolated
        /// coordinate.
        /// </returns>
        private TopocentricPoint ConvertPoint(TopocentricPoint point, CoordinateOperationDirection direction)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // The configured direction flips the requested one: with an operation direction of
            // Reverse, ConvertForward evaluates the reverse polynomials and ConvertReverse the
            // forward ones. Any other configured direction leaves the request as it is.
            direction = direction == CoordinateOperationDirection.Reverse ^
                        this.operationDirection == CoordinateOperationDirection.Reverse
                ? CoordinateOperationDirection.Reverse
                : CoordinateOperationDirection.Forward;
            // Initialization is attempted lazily on the first conversion. A failed result is kept,
            // so later calls do not search for the file again.
            if (!this.IsInitialized)
                Initialize();

            // On failure the caller gets either the untouched input point or a point whose Easting
            // and Northing are NaN, with Height, Epoch and the dza() value carried over.
            if (HasInitializationFailed())
            {
                return AllowInitializationError
                    ? point
                    : new TopocentricPoint(double.NaN, double.NaN, point.Height, point.Epoch, point.ClassifyingParameters());
            }

            double easting = point.Easting;
            double northing = point.Northing;
            TopocentricPoint origin;
            // Both branches take the origin and coefficients from the same direction, so the
            // origin of one model is never paired with the coefficients of the other.
            if (this.isComplexPolynomial)
            {
                double[] coefficients;
                if (direction == CoordinateOperationDirection.Forward)
                {
                    origin = this.forwardOrigin;
                    coefficients = this.forwardComplexCoefficients;
                }
                else
                {
                    origin = this.reverseOrigin;
                    coefficients = this.reverseComplexCoefficients;
                }

                // The complex model is evaluated on offsets from the origin. Each axis may be
                // negated through the flags read from +TO_METER and +FROM_METER.
                easting = point.Easting - origin.Easting;
                northing = point.Northing - origin.Northing;
                double u = this.invertEasting ? -easting : easting;
                double v = this.invertNorthing ? -northing : northing;
                // Coefficients are stored as pairs and consumed from the top down, two per step.
                // With order 3 the count is 8: indices 7 and 6 seed the result, then 5/4, 3/2 and
                // 1/0 are folded in over three iterations, and the loop stops when index reaches
                // -1.
                int index = this.coefficientCount - 1;
                easting = coefficients[index--];
                northing = coefficients[index--];
                while (index > 0)
                {
                    // This is one complex multiply-and-add, (northing + i·easting)·(v + i·u) + c.
                    // The new easting is held in a temporary because the northing line below still
                    // needs the old one.
                    double nextEasting = northing * u + easting * v + coefficients[index--];
                    northing = northing * v - easting * u + coefficients[index--];
                    easting = nextEasting;
                }
            }
            else
            {
                double[] eastingCoefficients;
                double[] northingCoefficients;
                if (direction == CoordinateOperationDirection.Forward)
                {
                    origin = this.forwardOrigin;
                    eastingCoefficients = this.forwardEastingCoefficients;
                    northingCoefficients = this.forwardNorthingCoefficients;
                    // In the forward real case the easting is negated before the origin is
                    // subtracted. The reverse real result is negated at the end of the method, so
                    // a reverse conversion restores the sign of the source easting.
                    easting = -easting;
                }
                else
                {
                    origin = this.reverseOrigin;
                    eastingCoefficients = this.reverseEastingCoefficients;
                    northingCoefficients = this.reverseNorthingCoefficients;
                }

                // The real model holds a triangular coefficient table read from the highest index
                // down. With order 3 there are 10 coefficients: index 9 seeds the result, then the
                // rows consume 2, 3 and 4 entries (8-7, 6-4 and 3-0), so every entry is used
                // exactly once.
                int index = this.coefficientCount - 1;
                double u = easting - origin.Easting;
                double v = northing - origin.Northing;
                easting = eastingCoefficients[index];
                northing = northingCoefficients[index];
                index--;
                // The inner loop runs Horner's method along one row in u for easting and in v for
                // northing. The outer step then folds that row in using the other variable, which
                // is what makes this the double Horner scheme.
                for (int row = 0; row < this.polynomialOrder; row++)
                {
                    double rowEasting = eastingCoefficients[index];
                    double rowNorthing = northingCoefficients[index];
                    index--;
                    for (int column = 0; column <= row; column++)
                    {
                        rowEasting = u * rowEasting + eastingCoefficients[index];
                        rowNorthing = v * rowNorthing + northingCoefficients[index];
                        index--;
                    }

                    easting = v * easting + rowEasting;
                    northing = u * northing + rowNorthing;
                }
            }

            // Only a reverse result of the real model has its easting negated, restoring the sign
            // that the forward case negated; other results pass their easting through as
            // computed. Height, Epoch and dza() are copied from the input point.
            return new TopocentricPoint(
                direction == CoordinateOperationDirection.Reverse && !this.isComplexPolynomial ? -easting : easting,
                northing, point.Height, point.Epoch, point.ClassifyingParameters());
        }

        /// <summary>
        /// Parses the information needed from a Proj.4-compatible GSB datum grid shift file.
        /// </summary>
        /// <param name="gridFileProjString">
        /// The <see cref="IDictionary{String, String}"/> containing the names and values of the Proj.4 tags.
        /// </param>
        /// <returns>
        /// The <see cref="GridInitializationResult"/> representing the result of the initialization.
        /// </returns>
        [SuppressMessage("ReSharper", "TooManyChainedReferences")]
        private GridInitializationResult InitializeRealPolynomial(IDictionary<string, string> gridFileProjString)
        {
            // This is the number of terms in a full bivariate polynomial of the given order,
            // (n+1)(n+2)/2. For example, order 3 gives 4·5/2 = 10 coefficients.
            this.coefficientCount = (this.polynomialOrder + 1) * (this.polynomialOrder + 2) >> 1;
            this.forwardEastingCoefficients = ParseCoefficients(gridFileProjString["+YSHIFT_COEFS"]);
            this.forwardNorthingCoefficients = ParseCoefficients(gridFileProjString["+YSHIFT_EXTRA"]);
            this.reverseEastingCoefficients = ParseCoefficients(gridFileProjString["+XSHIFT_COEFS"]);
            this.reverseNorthingCoefficients = ParseCoefficients(gridFileProjString["+XSHIFT_EXTRA"]);
            // Each list must hold at least coefficientCount values. Extra values are parsed but
            // never read by ConvertPoint.
            bool incomplete = this.forwardEastingCoefficients.Length < this.coefficientCount
                              || this.forwardNorthingCoefficients.Length < this.coefficientCount
                              || this.reverseEastingCoefficients.Length < this.coefficientCount
                              || this.reverseNorthingCoefficients.Length < this.coefficientCount;
            if (incomplete)
                return GridInitializationResult.IncompleteFile;

            return GridInitializationResult.Success;
        }

        /// <summary>
        /// Parses the information needed from a Proj.4-compatible GSB datum grid shift file.
        /// </summary>
        /// <param name="gridFileProjString">
        /// The <see cref="Dictionary{String, String}"/> containing the names and values of the Proj.4 tags.
        /// </param>
        /// <returns>
        /// The <see cref="GridInitializationResult"/> representing the result of the initialization.
        /// </returns>
        [SuppressMessage("ReSharper", "TooManyChainedReferences")]
        private GridInitializationResult InitializeComplexPolynomial(IDictionary<string, string> gridFileProjString)
        {
            // The flag is set before validation, so it stays true even when this method returns
            // IncompleteFile. That has no effect, because the failed result stops every
            // conversion.
            this.isComplexPolynomial = true;
            // Each order contributes one pair of coefficients, plus one extra pair: order 3 gives
            // 3·2+2 = 8 values.
            this.coefficientCount = this.polynomialOrder * 2 + 2;
            // These two tags are read as booleans that decide whether u or v is negated. When a
            // tag is absent, its flag keeps its default of false; a value that does not parse as a
            // boolean fails initialization.
            if (gridFileProjString.ContainsKey("+TO_METER")
                && !bool.TryParse(gridFileProjString["+TO_METER"], out this.invertEasting))
                return GridInitializationResult.IncompleteFile;

            if (gridFileProjString.ContainsKey("+FROM_METER")
                && !bool.TryParse(gridFileProjString["+FROM_METER"], out this.invertNorthing))
                return GridInitializationResult.IncompleteFile;

            this.forwardComplexCoefficients = ParseCoefficients(gridFileProjString["+XSHIFT_ORIGIN"]);
            this.reverseComplexCoefficients = ParseCoefficients(gridFileProjString["+YSHIFT_ORIGIN"]);
            if (this.forwardComplexCoefficients.Length < this.coefficientCount
                || this.reverseComplexCoefficients.Length < this.coefficientCount)
                return GridInitializationResult.IncompleteFile;

            return GridInitializationResult.Success;
        }
        #endregion
    }
}
