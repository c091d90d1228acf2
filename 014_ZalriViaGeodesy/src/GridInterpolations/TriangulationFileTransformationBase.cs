/*
 * Supplies shared state and helpers for point transformations driven by a triangulation file,
 * generic over the point type. Derived classes implement Initialize and one Convert method, to
 * which both ConvertForward and ConvertReverse route. Only derived classes can set
 * GridFileProperties and InitializationResult, and IsInitialized stays false until the latter
 * holds Success. BarycentricTest checks whether a point falls in a triangle, and the Do... helpers
 * raise the three events on thread-pool tasks without waiting for handlers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace ZalriVia.Geodesy.GridInterpolations
{
    public abstract class TriangulationFileTransformationBase<T> : CoordinateOperationBase, ICoordinateOperation<T, T>, IGridInterpolation<T> where T : IPoint, ICoordinatePair<double>, new()
    {
        #region Constructors
        /// <summary>
        /// The constructor is internal, so only types in this assembly can derive. The file name is
        /// copied once from the parameters; later changes go through the protected FileName setter.
        /// </summary>
        internal TriangulationFileTransformationBase(IGridInterpolationParameters parameters, CoordinateOperationMethod method)
            : base(parameters, method) => FileName = parameters.FileName;
        #endregion

        #region Events
        /// <summary>
        /// Occurs when a grid update operation has been initiated.
        /// </summary>
        public event EventHandler<GridUpdateStartedEventArgs> GridUpdateStarted;

        /// <summary>
        /// Occurs when a grid update operation has completed.
        /// </summary>
        public event EventHandler<GridUpdateCompletedEventArgs<T>> GridUpdateCompleted;

        /// <summary>
        /// Occurs when an update operation has been skipped and no data reset nor grid data requested, because the 
        /// interpolator is still covering the current test point.
        /// </summary>
        public event EventHandler<InterpolatorUpdatedEventArgs<T>> InterpolatorUpdated;
        #endregion

        #region ICoordinateOperation<T,T> Implementation
        /// <summary>
        /// Both directions share one abstract Convert and are told apart only by the direction
        /// argument.
        /// </summary>
        public T ConvertForward(T point) => Convert(point, CoordinateOperationDirection.Forward);

        public T ConvertReverse(T point) => Convert(point, CoordinateOperationDirection.Reverse);
        #endregion

        #region IGridInterpolation<T> Implementation
        public bool AsynchronousGridUpdate { [DebuggerStepThrough] get => asynchronousGridUpdate; [DebuggerStepThrough] set => asynchronousGridUpdate = value; }

        public bool AllowInitializationError { [DebuggerStepThrough] get => allowInitializationError; [DebuggerStepThrough] set => allowInitializationError = value; }

        /// <summary>
        /// Until a value with a non-blank file name has been stored, each read builds a placeholder
        /// from FileName. It uses the file length if the file exists (else -1), default points, and
        /// zero columns and rows.
        /// </summary>
        public GridFileProperties<T> GridFileProperties
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(gridFileProperties.FileName))
                {
                    return gridFileProperties;
                }

                long lenght = -1;

                if (File.Exists(FileName))
                {
                    lenght = new FileInfo(FileName).Length;
                }

                return new GridFileProperties<T>(Path.GetFileName(FileName), lenght, default(T), default(T), default(T), 0, 0);
            }

            protected set => gridFileProperties = value;
        }

        /// <summary>
        /// These are fixed values: this base reports no interpolation method, whatever the
        /// parameters hold.
        /// </summary>
        public GridInterpolationMethod InterpolationMethod => GridInterpolationMethod.Unknown;

        public string InterpolationMethodName => string.Empty;

        public GridInitializationResult InitializationResult { [DebuggerStepThrough] get => initializationResult; [DebuggerStepThrough] protected set => initializationResult = value; }

        public bool IsGettingGridData { [DebuggerStepThrough] get => isGettingGridData; [DebuggerStepThrough] protected set => isGettingGridData = value; }

        /// <summary>
        /// True only for Success. The field starts as Unknown, so this stays false until a derived
        /// class records success.
        /// </summary>
        public bool IsInitialized => InitializationResult == GridInitializationResult.Success;

        public abstract GridInitializationResult Initialize();
        #endregion

        #region Protected Methods
        protected abstract T Convert(T point, CoordinateOperationDirection direction);

        /// <summary>
        /// Returns true when the point lies inside or on triangle ABC in the easting/northing
        /// plane. Two barycentric weights are ratios of signed determinants, and the third is what
        /// remains of 1.
        /// </summary>
        protected static bool BarycentricTest(TopocentricPoint point, TopocentricPoint vertexA, TopocentricPoint vertexB, TopocentricPoint vertexC)
        {
            double lambdaB;
            double lambdaA;

            // Barycentric coordinates.
            var det = (vertexB.Northing - vertexC.Northing) * vertexA.Easting -
                (vertexA.Northing - vertexC.Northing) * vertexB.Easting +
                (vertexA.Northing - vertexB.Northing) * vertexC.Easting;

            // With A = (E 0, N 0), B = (1, 0), C = (0, 1) and point (0.25, 0.25), det = 1, num1 =
            // 0.5 and num2 = 0.25. The weights are 0.5, 0.25 and 0.25, all in range. Point (1, 1)
            // gives num1 = -1 and fails.
            var num1 = (vertexC.Northing - point.Northing) * vertexB.Easting -
                (vertexB.Northing - point.Northing) * vertexC.Easting +
                (vertexB.Northing - vertexC.Northing) * point.Easting;

            var num2 = (vertexA.Northing - point.Northing) * vertexC.Easting -
                (vertexC.Northing - point.Northing) * vertexA.Easting +
                (vertexC.Northing - vertexA.Northing) * point.Easting;

            // Test to see if point is inside the current triangle.
            lambdaB = num1 / det;
            // Collinear vertices make det zero, so the ratios become infinite or NaN. Since NaN
            // fails every comparison and infinity fails the bounds, the test returns false.
            lambdaA = num2 / det;

            // ReSharper disable once InconsistentNaming
            var lambdaC = 1.0 - (lambdaA + lambdaB);

            // The bounds are inclusive, so a point exactly on an edge or vertex counts as inside.
            return lambdaB >= 0 && lambdaB <= 1 && lambdaA >= 0 && lambdaA <= 1 && lambdaC >= 0 && lambdaC <= 1;
        }

        /// <summary>
        /// Checks for subscribers first so that no task is queued when nobody listens. The handler
        /// then runs on a thread-pool task while the caller returns at once, so handlers run
        /// alongside conversion, and any exception they throw stays inside that task.
        /// </summary>
        protected void DoGridUpdateStarted(T point)
        {
            if (GridUpdateStarted != null)
            {
                Task.Run(() => DoOnGridUpdateStarted(new GridUpdateStartedEventArgs(Method, FileName, point)));
            }
        }

        protected void DoGridUpdateCompleted(T point)
        {
            if (GridUpdateCompleted != null)
            {
                // The completion event carries an empty data list, the point as its start and a
                // default resolution, not the grid data itself.
                Task.Run(() => DoOnGridUpdateCompleted(new GridUpdateCompletedEventArgs<T>(Method, FileName, new GridData<T>(new List<double[][]>(), point, default(T)))));
            }
        }

        protected void DoInterpolatorUpdated(T point)
        {
            if (InterpolatorUpdated != null)
            {
                // The interpolator event likewise carries the point with an empty value array.
                Task.Run(() => DoOnInterpolatorUpdated(new InterpolatorUpdatedEventArgs<T>(point, Array.Empty<double[]>())));
            }
        }
        #endregion

        #region Private Methods
        private void DoOnGridUpdateStarted(GridUpdateStartedEventArgs args)
        {
            // The event is read again into a local because subscribers may leave between the check
            // in the Do... method and the time the task runs. The local copy cannot become null
            // after the test.
            var handler = GridUpdateStarted;

            if (handler == null)
            {
                return;
            }

            handler(this, args);
        }

        private void DoOnGridUpdateCompleted(GridUpdateCompletedEventArgs<T> args)
        {
            var handler = GridUpdateCompleted;

            if (handler == null)
            {
                return;
            }

            handler(this, args);
        }

        private void DoOnInterpolatorUpdated(InterpolatorUpdatedEventArgs<T> args)
        {
            var handler = InterpolatorUpdated;

            if (handler == null)
            {
                return;
            }

            handler(this, args);
        }
        #endregion

        #region Protected Properties
        /// <summary>
        /// Holds the path taken from the parameters; GridFileProperties falls back on it for the
        /// placeholder name and length.
        /// </summary>
        protected string FileName { [DebuggerStepThrough] get => fileName; [DebuggerStepThrough] set => fileName = value; }
        #endregion

        #region Private Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridFileProperties<T> gridFileProperties = default;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool asynchronousGridUpdate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool allowInitializationError;

        /// <summary>
        /// Starts as Unknown rather than a failure code, so IsInitialized is false before any
        /// Initialize call.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GridInitializationResult initializationResult = GridInitializationResult.Unknown;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isGettingGridData;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string fileName;
        #endregion
    }
}
