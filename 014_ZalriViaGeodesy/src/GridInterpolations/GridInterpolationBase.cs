/*
 * Provides the shared machinery for coordinate operations that take their corrections from values
 * interpolated in a grid file. Initialize finds the file in the dependency directories.
 * UpdateGridData then works under a lock: it turns a point into a square window of nodes whose
 * side is the interpolation order, checks that window against the file's limits, and has the
 * derived class load it through GetUpdatedGridData. It then caches the window and rebuilds one
 * interpolator per grid. InterpolateValues maps a coordinate to fractional node indices from the
 * stored grid offset and asks each interpolator for a value. Progress events run on thread-pool
 * tasks that are never awaited.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ZalriVia.Geodesy.GridInterpolations.Interpolators;
using System.Threading.Tasks;

namespace ZalriVia.Geodesy.GridInterpolations
{
    public abstract class GridInterpolationBase<T> : CoordinateOperationBase, ICoordinateOperation<T, T>, IGridInterpolation<T> where T : IPoint, ICoordinatePair<double>, new()
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly object syncRoot = new object();
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool allowInitializationError;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool asynchronousGridUpdate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridInitializationResult initializationResult = GridInitializationResult.Unknown;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridFileProperties<T> gridFileProperties;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isGettingGridData;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod interpolationMethod;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private IList<IInterpolator> interpolators = new List<IInterpolator>();
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ICoordinatePair<double> gridOffset = default(CoordinatePair<double>);
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly ReferenceCounter<T> referenceCounter;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private CoordinateOperationDirection operationDirection;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private AxesOrientation axesOrientation;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string fileName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridData<T> gridData;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private GridFactory<T> gridProvider;

        /// <summary>
        /// The interpolation method and direction come from parameters, while the derived class
        /// fixes the orientation; any value outside the accepted sets throws before
        /// referenceCounter is created.
        /// </summary>
        internal GridInterpolationBase(IGridInterpolationParameters parameters, CoordinateOperationMethod method, AxesOrientation orientation) : base(parameters, method)
        {
            // Stored as given; Initialize later replaces it with the full path in the first
            // dependency directory that holds the file.
            FileName = parameters.FileName;
            // Only these five orientations are accepted here. Any other value throws before the
            // interpolation method or direction are checked.
            switch (orientation)
            {
                case AxesOrientation.EastNorth:
                case AxesOrientation.EastSouth:
                case AxesOrientation.WestNorth:
                case AxesOrientation.WestSouth:
                case AxesOrientation.NorthEast:

                    Orientation = orientation;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(orientation));
            }
            // The constructor is the only place this readonly field is set, and it accepts only
            // these seven keys of GetInterpolationOrders, so every later lookup by
            // InterpolationMethod finds its key.
            switch (parameters.InterpolationMethod)
            {
                case GridInterpolationMethod.NearestNeighbor:
                case GridInterpolationMethod.Bilinear:
                case GridInterpolationMethod.Biquadratic:
                case GridInterpolationMethod.Bicubic:
                case GridInterpolationMethod.BicubicSpline:
                case GridInterpolationMethod.OverhauserSpline:
                case GridInterpolationMethod.InverseDistanceWeighting:

                    interpolationMethod = parameters.InterpolationMethod;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(parameters.InterpolationMethod));
            }

            // The direction is checked after the method, so a bad method is reported even when the
            // direction is also bad.
            switch (parameters.OperationDirection)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;

                default:
                    throw new ArgumentException(Resources.CoordinateOperationDirectionMustBeForwardOrReverse, nameof(parameters.OperationDirection));
            }
            OperationDirection = parameters.OperationDirection;
            referenceCounter = new ReferenceCounter<T>(4, InterpolationMethod);
        }

        #region Объявления событий

        /// <summary>
        /// Возникает при каждом запуске расчёта интерполированных значений
        /// </summary>
        public event EventHandler<GridUpdateStartedEventArgs> GridUpdateStarted;

        /// <summary>
        /// Возникает при каждом завершении расчёта интерполированных значений
        /// </summary>
        public event EventHandler<GridUpdateCompletedEventArgs<T>> GridUpdateCompleted;

        /// <summary>
        /// Возникает при каждом завершении изменения настроек преобразования модели
        /// </summary>
        public event EventHandler<InterpolatorUpdatedEventArgs<T>> InterpolatorUpdated;

        #endregion

        #region Объявления свойств

        /// <summary>
        /// Разрешить выполнение операций при неудачной инициализации интерполятора
        /// </summary>
        public bool AllowInitializationError
        {
            get
            {
                return allowInitializationError;
            }
            set
            {
                allowInitializationError = value;
            }
        }

        /// <summary>
        /// Выполнять асинхронное обновление буфера файла сетки
        /// </summary>
        public bool AsynchronousGridUpdate
        {
            get
            {
                return asynchronousGridUpdate;
            }
            set
            {
                asynchronousGridUpdate = value;
            }
        }

        /// <summary>
        /// Признак успешной инициализации интерполятора
        /// </summary>
        public bool IsInitialized => InitializationResult == GridInitializationResult.Success;

        /// <summary>
        /// Результат инициализации сетки интерполятора
        /// </summary>
        public GridInitializationResult InitializationResult
        {
            get
            {
                return initializationResult;
            }
            protected set
            {
                initializationResult = value;
            }
        }

        /// <summary>
        /// Свойства файла или буфера сетки интерполятора
        /// </summary>
        public GridFileProperties<T> GridFileProperties
        {
            get
            {
                // Stored properties count as loaded only when their FileName is not empty or
                // whitespace; until then a placeholder is built on every read.
                if (!string.IsNullOrWhiteSpace(gridFileProperties.FileName))
                {
                    return gridFileProperties;
                }

                // The placeholder carries only the bare file name and the file size, -1 when no
                // file exists at FileName, and default values for everything else.
                var length = -1L;
                if (File.Exists(FileName))
                {
                    length = new FileInfo(FileName).Length;
                }

                return new GridFileProperties<T>(Path.GetFileName(FileName), length, default, default, default, 0, 0);
            }
            protected internal set
            {
                gridFileProperties = value;
            }
        }

        /// <summary>
        /// Признак выполнения операции расчёта интерполированных значений
        /// </summary>
        public bool IsGettingGridData
        {
            get
            {
                return isGettingGridData;
            }
            protected set
            {
                isGettingGridData = value;
            }
        }

        /// <summary>
        /// Метод интерполяции
        /// </summary>
        public GridInterpolationMethod InterpolationMethod
        {
            get
            {
                return interpolationMethod;
            }
        }

        /// <summary>
        /// Название метода интерполяции
        /// </summary>
        public string InterpolationMethodName => Localizer.GridInterpolationMethods()[InterpolationMethod];

        #endregion

        #region Закрытые и защищённые поля и методы

        /// <summary>
        /// Словарь порядка интерполяции для методов интерполяции
        /// </summary>
        /// <returns>Словарь порядка интерполяции для методов интерполяции</returns>
        internal static IDictionary<GridInterpolationMethod, byte> GetInterpolationOrders()
        {
            // A new dictionary is built on each call. The value is the side, in nodes, of the
            // square window loaded around a point, and its parity decides how indices are snapped:
            // Biquadratic gives 3, so the nearest node sits in the middle, while Bicubic gives 4,
            // so the point lies between the two middle nodes.
            return new Dictionary<GridInterpolationMethod, byte>()
            {
                #region Инициализация словаря
                { GridInterpolationMethod.NearestNeighbor, 2 },
                { GridInterpolationMethod.Bilinear, 2 },
                { GridInterpolationMethod.Biquadratic, 3 },
                { GridInterpolationMethod.Bicubic, 4 },
                { GridInterpolationMethod.BicubicSpline, 4 },
                { GridInterpolationMethod.OverhauserSpline, 4 },
                { GridInterpolationMethod.InverseDistanceWeighting, 2 },
                #endregion
            };
        }

        /// <summary>
        /// Список объектов, выполняющих интерполяцию значений
        /// </summary>
        internal IList<IInterpolator> GetInterpolators()
        {
            // Returns the live list, not a copy; UpdateInterpolators clears and refills this same
            // instance, so a caller holding it sees the change.
            return interpolators;
        }

        /// <summary>
        /// Установить список объектов, выполняющих интерполяцию значений
        /// </summary>
        /// <param name="value">Список объектов, выполняющих интерполяцию значений</param>
        private void SetInterpolators(IList<IInterpolator> value)
        {
            // Replaces the list instance instead of clearing it, so lists handed out earlier by
            // GetInterpolators keep their old contents.
            interpolators = value;
        }

        /// <summary>
        /// Абсолютное горизонтальное смещение подинтерполированной сетки относительно исходной
        /// </summary>
        internal ICoordinatePair<double> GetGridOffset()
        {
            return gridOffset;
        }

        /// <summary>
        /// Установить абсолютное горизонтальное смещение подинтерполированной сетки относительно исходной
        /// </summary>
        /// <param name="value">Абсолютное горизонтальное смещение подинтерполированной сетки относительно исходной</param>
        internal void SetGridOffset(ICoordinatePair<double> value)
        {
            gridOffset = value;
        }

        /// <summary>
        /// Кэш ранее загруженных фрагментов сетки
        /// </summary>
        internal GridFactory<T> GridProvider => gridProvider ?? (gridProvider = new GridFactory<T>(4, InterpolationMethod));

        /// <summary>
        /// Loads the window of grid nodes around <paramref name="point"/> from the file, keeps it in
        /// <see cref="GridProvider"/> and sets the interpolators on it.
        /// </summary>
        /// <returns>False when the window lies outside the file or does not hold the point.</returns>
        internal bool UpdateGridData(T point)
        {
            lock (syncRoot)
            {
                // The orders table is static, so reading it through the GeographicPoint closed
                // type gives the same value for any T.
                var size = GridInterpolationBase<GeographicPoint>.GetInterpolationOrders()[InterpolationMethod];
                // Gives the integer node index of the window's anchor corner, which depends on
                // Orientation, as traced in ToLocalGridCoordinates.
                var local = ToLocalGridCoordinates(point, size);
                // A window that would run past any edge of the file is refused before any event is
                // raised or any data is read.
                if (!IsWithinGridBounds(local))
                {
                    return false;
                }

                // The flag is set before the start event, so handlers that query IsGettingGridData
                // see true; the finally block clears it even when loading throws.
                IsGettingGridData = true;
                // The expected size is the window side times the file resolution on each axis:
                // order 4 with resolution (0.5, 0.25) gives (2.0, 1.0).
                OnGridUpdateStarted(FileName, new CoordinatePair<double>(size * GridFileProperties.Resolution.Abscissa, size * GridFileProperties.Resolution.Ordinate));
                try
                {
                    // GridData must be assigned before UpdateInterpolators runs, because that
                    // method reads its Origin, Resolution and Grids.
                    GridData = GetUpdatedGridData(local, size);
                    GridProvider.AddCache(GridData);
                    UpdateInterpolators(point);
                }
                finally
                {
                    IsGettingGridData = false;
                }

                // Reached only when loading succeeded; if GetUpdatedGridData or
                // UpdateInterpolators throws, the exception leaves the lock and no completed event
                // is raised.
                OnGridUpdateCompleted(FileName);
                // A window can lie inside the file yet not hold the point; the new data and
                // interpolators are still kept, and false is returned.
                return GridData.Contains(point);
            }
        }

        /// <summary>
        /// Словарь счётчиков ссылок интерполяторов
        /// </summary>
        internal ReferenceCounter<T> GetReferenceCounter()
        {
            return referenceCounter;
        }

        /// <summary>
        /// Направление преобразования координат
        /// </summary>
        protected CoordinateOperationDirection OperationDirection
        {
            get
            {
                return operationDirection;
            }
            set
            {
                operationDirection = value;
            }
        }

        /// <summary>
        /// Тип ориентации осей интерполируемых данных из файла сетки
        /// </summary>
        protected AxesOrientation Orientation
        {
            get
            {
                return axesOrientation;
            }
            set
            {
                axesOrientation = value;
            }
        }

        /// <summary>
        /// Признак сбоя инициализации интерполятора
        /// </summary>
        protected bool InitializationFailed
        {
            get
            {
                // Unknown counts as not failed, so Initialize still searches; every result other
                // than Success and Unknown counts as a failure.
                switch (InitializationResult)
                {
                    case GridInitializationResult.Success:
                    case GridInitializationResult.Unknown:

                        return false;

                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// Путь и имя файла сетки
        /// </summary>
        protected string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        /// <summary>
        /// Данные файла сетки
        /// </summary>
        protected GridData<T> GridData
        {
            get
            {
                return gridData;
            }
            set
            {
                gridData = value;
            }
        }

        /// <summary>
        /// Инициализация интерполятора: поиск файла сетки в каталогах зависимостей
        /// </summary>
        /// <returns>Возвращает 'GridInitializationResult.Success', если файл найден, иначе 'GridInitializationResult.FileNotFound'</returns>
        public virtual GridInitializationResult Initialize()
        {
            // A failed result is sticky: once the file was not found, later calls return that
            // result without searching again. A success whose FileName is already the full path
            // is kept too; Unknown and a success under a file list go on to search.
            if (InitializationFailed || IsInitialized && File.Exists(FileName))
            {
                return InitializationResult;
            }

            // Directories are tried in the order DependencyManager gives them, and the first one
            // holding the file wins. FileName becomes that full path, so the File.Exists check
            // above stops later searches.
            foreach (var directory in DependencyManager.DependenciesPaths)
            {
                if (!File.Exists(directory + Path.DirectorySeparatorChar + FileName))
                {
                    continue;
                }

                FileName = directory + Path.DirectorySeparatorChar + FileName;
                InitializationResult = GridInitializationResult.Success;

                return InitializationResult;
            }

            InitializationResult = GridInitializationResult.FileNotFound;

            return InitializationResult;
        }
        #endregion

        /// <summary>
        /// Пересчёт координат точки с использованием интерполятора в заданном направлении преобразования
        /// </summary>
        /// <param name="point">Координата точки в исходной системе координат</param>
        /// <returns>Возвращает координату точки в заданной системе координат</returns>
        public T ConvertForward(T point)
        {
            // Passes the configured direction unchanged.
            return Convert(point, OperationDirection);
        }

        /// <summary>
        /// Пересчёт координат точки с использованием интерполятора в обратном направлении преобразования
        /// </summary>
        /// <param name="point">Координата точки в целевой системе координат</param>
        /// <returns>Возвращает координату точки в исходной системе координат</returns>
        public T ConvertReverse(T point)
        {
            // Swaps the configured direction: with OperationDirection set to Reverse,
            // ConvertReverse calls Convert with Forward, while ConvertForward calls it with
            // Reverse.
            return Convert(point, OperationDirection == CoordinateOperationDirection.Reverse ? CoordinateOperationDirection.Forward : CoordinateOperationDirection.Reverse);
        }

        /// <summary>
        /// Геодезические координаты пересчитываются в декартовы или в геодезические,
        /// или декартовы координаты пересчитываются в геодезические с использованием интерполятора
        /// </summary>
        /// <param name="point">Координата точки в геодезической или в декартовой системе координат</param>
        /// <param name="direction">Направление операции пересчёта координат</param>
        /// <returns>Возвращает координату точки в заданной системе координат</returns>
        protected abstract T Convert(T point, CoordinateOperationDirection direction);

        /// <summary>
        /// Получение обновлённых данных сетки для заданной позиции
        /// </summary>
        /// <param name="point">Координаты позиции в сетке</param>
        /// <param name="size">Длина стороны сетки</param>
        /// <returns>Данные сетки</returns>
        protected abstract GridData<T> GetUpdatedGridData(ICoordinatePair<int> point, int size);

        #region Методы поиска файлов

        /// <summary>
        /// Поиск файлов в каталогах зависимостей
        /// </summary>
        /// <param name="source">Имена файлов</param>
        /// <param name="constraint">Требовать наличия всех файлов</param>
        /// <returns>Массив полных путей найденных файлов</returns>
        internal static string[] FindFilePaths(string[] source, bool constraint)
        {
            // The directory list is copied once, so every name is searched against the same list.
            var directories = new List<string>(DependencyManager.DependenciesPaths);

            var paths = new List<string>();

            foreach (var name in source)
            {
                var found = false;

                // The break keeps only the first directory that contains the name, in
                // DependenciesPaths order.
                foreach (var path in directories.Where(directory => File.Exists(directory + Path.DirectorySeparatorChar + name)))
                {
                    paths.Add(path + Path.DirectorySeparatorChar + name);
                    found = true;
                    break;
                }

                // With constraint set, one missing name empties the whole result. Without it,
                // missing names are skipped: for {a, b, c} with b absent, two paths come back and
                // they no longer line up with source by index.
                if (constraint && !found)
                {
                    return Array.Empty<string>();
                }
            }

            return paths.ToArray();
        }
        #endregion

        #region Вспомогательные методы

        /// <summary>
        /// Метод определяет разрядность файла по его заголовкам
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <returns>32 или 64 для распознанного файла, иначе 0</returns>
        internal static byte GetFileBitness(string fileName)
        {
            // Сигнатура заголовка в начале файла
            var marker1 = Encoding.ASCII.GetBytes("NullHeader");

            // Сигнатура второго заголовка
            var marker2 = Encoding.ASCII.GetBytes("GeodeticProduct");

            // File.Open throws when the file cannot be opened; only a format mismatch returns 0.
            // FileShare.Read lets other readers keep the file open meanwhile.
            using (var fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (var reader = new BinaryReader(fileStream))
                {
                    // Файл короче первой сигнатуры - формат не распознан
                    if (reader.BaseStream.Length < marker1.Length)
                    {
                        return 0;
                    }

                    var segmentMarker = reader.ReadBytes(marker1.Length);
                    if (!segmentMarker.SequenceEqual(marker1))
                    {
                        return 0;
                    }

                    // Смещение второго заголовка хранится по адресу 60
                    if (reader.BaseStream.Length < 62)
                    {
                        return 0;
                    }

                    // The length check above guarantees that the two bytes at this position exist;
                    // BinaryReader reads the offset as little-endian.
                    reader.BaseStream.Seek(60, SeekOrigin.Begin);

                    // Получаем смещение второго заголовка
                    var groupPosition = reader.ReadUInt16();

                    // Длина сигнатуры второго заголовка и следующего за ней кода
                    var groupLength = marker2.Length + 2;

                    // The second header must fit in the file, signature plus its two-byte code, or
                    // the file is not recognized.
                    if (reader.BaseStream.Length < groupPosition + groupLength)
                    {
                        return 0;
                    }

                    reader.BaseStream.Seek(groupPosition, SeekOrigin.Begin);

                    segmentMarker = reader.ReadBytes(marker2.Length);

                    if (!segmentMarker.SequenceEqual(marker2))
                    {
                        return 0;
                    }

                    // Read as a little-endian UInt16 right after the second signature; any code
                    // other than the two cases below gives 0.
                    var type = reader.ReadUInt16();

                    switch (type)
                    {
                        // 32-битный файл
                        case 332:
                            
                            return 32;
                        // 64-битный файл
                        case 34404:
                            
                            return 64;
                            
                        default:
                            
                            return 0;
                    }
                }
            }
        }

        /// <summary>
        /// Метод асинхронно сообщает о начале обновления данных сетки
        /// </summary>
        /// <param name="file">Имя файла сетки</param>
        /// <param name="expectedSize">Ожидаемый размер сетки</param>
        internal void OnGridUpdateStarted(string file, ICoordinatePair<double> expectedSize)
        {
            // Checked first so that no task is queued when nobody listens; RaiseGridUpdateStarted
            // reads the handler again inside the task.
            if (GridUpdateStarted == null) return;

            // The task is started and never awaited. Handlers therefore run on a thread-pool
            // thread, possibly after UpdateGridData has returned, and their exceptions do not
            // reach the caller.
            var source = Task.Run(() =>
            {
                RaiseGridUpdateStarted(new GridUpdateStartedEventArgs(Method, file, expectedSize));
            });
        }

        /// <summary>
        /// Метод асинхронно сообщает о завершении обновления данных сетки
        /// </summary>
        /// <param name="file">Имя файла сетки</param>
        internal void OnGridUpdateCompleted(string file)
        {
            if (GridUpdateCompleted == null) return;

            var source = Task.Run(() =>
            {
                // GridData is read when the task runs, not when this method is called, so a
                // handler may receive the data of a later update.
                RaiseGridUpdateCompleted(new GridUpdateCompletedEventArgs<T>(Method, file, GridData));
            });
        }

        /// <summary>
        /// Метод асинхронно сообщает об обновлении интерполятора
        /// </summary>
        /// <param name="offset">Смещение подинтерполированной сетки</param>
        /// <param name="grids">Матрица элементов данных интерполятора</param>
        internal void OnInterpolatorUpdated(ICoordinatePair<double> offset, double[][] grids)
        {
            if (InterpolatorUpdated == null) return;

            // Event arguments are built only for GeographicPoint and TopocentricPoint; for any
            // other T nothing is raised.
            if (typeof(T) == typeof(GeographicPoint))
            {
                var source = Task.Run(() =>
                {
                    // The offset's ordinate goes in as the first constructor argument and the
                    // abscissa as the second, the reverse of the TopocentricPoint case below.
                    RaiseInterpolatorUpdated(new InterpolatorUpdatedEventArgs<GeographicPoint>(new GeographicPoint((Angle)offset.Ordinate, (Angle)offset.Abscissa), grids));
                });
            }
            else if (typeof(T) == typeof(TopocentricPoint))
            {
                var source = Task.Run(() =>
                {
                    RaiseInterpolatorUpdated(new InterpolatorUpdatedEventArgs<TopocentricPoint>(new TopocentricPoint((Length)offset.Abscissa, (Length)offset.Ordinate), grids));
                });
            }
        }

        /// <summary>
        /// Метод рассчитывает интерполированные значения всех сеток для заданной точки
        /// </summary>
        /// <param name="coordinate">Координаты точки</param>
        /// <returns>Интерполированные значения по каждой сетке</returns>
        internal double[] InterpolateValues(ICoordinatePair<double> coordinate)
        {
            // Indices are fractional and measured from the grid offset; columns grow with the
            // abscissa and rows grow as the ordinate falls. With offset (10, 50), resolution (0.5,
            // 0.5) and coordinate (11.25, 49.0), column is 2.5 and row is 2.0.
            var deltaX = coordinate.Abscissa - GetGridOffset().Abscissa;
            var resolution = GridData.Resolution;
            var column = deltaX / resolution.Abscissa;
            var deltaY = GetGridOffset().Ordinate - coordinate.Ordinate;
            resolution = GridData.Resolution;
            var row = deltaY / resolution.Ordinate;
            // Holds one value per interpolator, in the order of GridData.Grids; an empty
            // interpolator list gives an empty array.
            var list = new double[GetInterpolators().Count];
            
            var index = 0;
            
            while (index < GetInterpolators().Count)
            {
                // Every interpolator gets the same column and row, so all grids are sampled at one
                // position.
                list[index] = GetInterpolators()[index].Interpolate(column, row);
                index++;
            }
            return list;
        }
        #endregion

        #region Обновление интерполяторов

        /// <summary>
        /// Метод обновляет смещение сетки для заданной точки и набор интерполяторов
        /// </summary>
        /// <param name="coordinate">Локальные декартовы координаты точки</param>
        internal void UpdateInterpolators(ICoordinatePair<double> coordinate)
        {
            // With no grids, the offset is reset and a new empty list replaces the interpolators,
            // so InterpolateValues then returns an empty array.
            var gridData = GridData;
            if (gridData.Grids == null || GridData.Grids.Count == 0)
            {
                SetGridOffset(default(CoordinatePair<double>));
                SetInterpolators(new List<IInterpolator>());
                return;
            }
           
            var gridSize = GridInterpolationBase<GeographicPoint>.GetInterpolationOrders()[InterpolationMethod];
            var xcoordinate = coordinate.Abscissa;
            gridData = GridData;
            // Column and row are counted from GridData.Origin, with rows running downward as the
            // ordinate falls.
            var deltaX = xcoordinate - gridData.Origin.Abscissa;
            gridData = GridData;
            var column = deltaX / gridData.Resolution.Abscissa;
            var deltaY = GridData.Origin.Ordinate - coordinate.Ordinate;
            gridData = GridData;
            var row = deltaY / gridData.Resolution.Ordinate;

            // A point before the origin is clamped to the first node rather than giving a negative
            // offset.
            if (column <= 0.0)
            {
                column = 0.0;
            }

            if (row < 0.0)
            {
                row = 0.0;
            }

            // Odd orders snap to the nearest node, even orders to the node before the point. With
            // origin (10, 50), resolution 0.5 and point (11.3, 48.8), column is 2.6 and row is
            // 2.4. Order 4 floors these to (2, 2), giving offset (11.0, 49.0); order 3 rounds them
            // to (3, 2), giving (11.5, 49.0).
            if (gridSize % 2 == 1)
            {
                column = Math.Round(column);
                row = Math.Round(row);
            }
            else
            {
                column = Math.Floor(column);
                row = Math.Floor(row);
            }

            SetGridOffset(new CoordinatePair<double>(GridData.Origin.Abscissa + column * GridData.Resolution.Abscissa, GridData.Origin.Ordinate - row * GridData.Resolution.Ordinate));
            
            // The same list instance is cleared and refilled, so references taken earlier through
            // GetInterpolators see the new interpolators.
            GetInterpolators().Clear();
            
            foreach (var grids in this.GridData.Grids)
            {
                switch (InterpolationMethod)
                {
                    case GridInterpolationMethod.NearestNeighbor:
                        
                        GetInterpolators().Add(new NearestNeighborInterpolator(grids));
                        break;

                    case GridInterpolationMethod.Bilinear:
                        
                        GetInterpolators().Add(new BilinearInterpolator(grids));
                        break;

                    case GridInterpolationMethod.Biquadratic:
                        
                        GetInterpolators().Add(new BiquadraticInterpolator(grids));
                        break;

                    case GridInterpolationMethod.Bicubic:
                        
                        GetInterpolators().Add(new BicubicInterpolator(grids));
                        break;

                    case GridInterpolationMethod.BicubicSpline:
                        
                        GetInterpolators().Add(new BicubicSplineInterpolator(grids));
                        break;
                        
                    case GridInterpolationMethod.OverhauserSpline:
                        
                        GetInterpolators().Add(new OverhauserSplineInterpolator(grids));
                        break;
                        
                    case GridInterpolationMethod.InverseDistanceWeighting:
                        
                        GetInterpolators().Add(new InverseDistanceWeightingInterpolator(grids));
                        break;

                    default:
                        GetInterpolators().Add(new NoInterpolator());
                        break;
                }
                // Raised once per grid, each time with the same offset and that grid's matrix.
                OnInterpolatorUpdated(GetGridOffset(), grids);
            }
        }
        #endregion

        /// <summary>
        /// Создание прямоугольной сетки элементов данных
        /// </summary>
        /// <param name="size">Длина стороны квадрата сетки</param>
        /// <returns>Матрица элементов данных</returns>
        protected static double[][] CreateGrid(int size)
        {
            // Both sides of the matrix equal size; size 3 gives three rows of three zeros.
            if (size < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(size));
            }
            var array = new double[size][];

            var index = 0;

            while (index < array.Length)
            {
                array[index] = new double[size];
                index++;
            }

            return array;
        }

        #region Методы расчёта координат в заданной системе отсчёта

        /// <summary>
        /// Преобразование абсолютных координат пространственной сетки в локальную СК
        /// </summary>
        /// <param name="absoluteGridCoordinates">Относительные координаты точки в абсолютной СК</param>
        /// <param name="gridSize">Длина стороны прямоугольной сетки</param>
        /// <returns>Относительные координаты точки из локальной СК</returns>
        private ICoordinatePair<int> ToLocalGridCoordinates(ICoordinatePair<double> absoluteGridCoordinates, int gridSize)
        {
            if (absoluteGridCoordinates == null)
            {
                throw new ArgumentNullException(nameof(absoluteGridCoordinates));
            }

            // Column and row are fractional node indices counted from GridFileProperties.Start.
            // WestSouth and NorthEast take the column from the ordinate and the row from the
            // abscissa, so their axes are swapped relative to the other orientations.
            var column = double.NaN;

            switch (Orientation)
            {
                case AxesOrientation.EastSouth:
                case AxesOrientation.EastNorth:

                    column = (absoluteGridCoordinates.Abscissa - GridFileProperties.Start.Abscissa) / GridFileProperties.Resolution.Abscissa;

                    // For the east-facing orientations, a negative column is shifted forward by
                    // the constant divided by the abscissa resolution.
                    if (column < 0)
                    {
                        column = column + (6.283185307179586 / gridFileProperties.Resolution.Abscissa);
                    }

                    break;

                case AxesOrientation.WestNorth:

                    column = (GridFileProperties.Start.Abscissa - absoluteGridCoordinates.Abscissa) / GridFileProperties.Resolution.Abscissa;
                    break;

                case AxesOrientation.WestSouth:

                    column = (GridFileProperties.Start.Ordinate - absoluteGridCoordinates.Ordinate) / GridFileProperties.Resolution.Ordinate;
                    break;

                case AxesOrientation.NorthEast:

                    column = (absoluteGridCoordinates.Ordinate - GridFileProperties.Start.Ordinate) / GridFileProperties.Resolution.Ordinate;
                    break;
            }
            // A value within 1e-12 of its rounded form counts as lying exactly on a node and is
            // used as it is, so a value such as 9.9999999999999 does not drop to node 9.
            var columnRounded = (ushort)Math.Round(column);
            var columnFinal = int.MinValue;

            if (Math.Abs(columnRounded - column) < 1e-12)
            {
                columnFinal = columnRounded;
            }
            else
            {
                // Off a node, odd orders take the nearest node. Even orders floor where the window
                // grows toward higher indices and take the ceiling where it is anchored at its
                // higher index.
                if (gridSize % 2 == 1)
                {
                    columnFinal = (int)Math.Round(column);
                }
                else
                {
                    switch (Orientation)
                    {
                        case AxesOrientation.EastNorth:
                        case AxesOrientation.EastSouth:
                        case AxesOrientation.WestSouth:
                            
                            columnFinal = (int)Math.Floor(column);
                            break;
                        
                        case AxesOrientation.WestNorth:
                        case AxesOrientation.NorthEast:
                            
                            columnFinal = (int)Math.Ceiling(column);
                            break;
                    }
                }
            }

            // Rows take the ceiling for EastNorth, WestNorth and WestSouth and the floor for
            // EastSouth and NorthEast, matching the anchor corner that IsWithinGridBounds expects.
            var row = double.NaN;

            switch (Orientation)
            {
                case AxesOrientation.EastNorth:
                case AxesOrientation.WestNorth:

                    row = (absoluteGridCoordinates.Ordinate - GridFileProperties.Start.Ordinate) / GridFileProperties.Resolution.Ordinate;
                    break;

                case AxesOrientation.EastSouth:

                    row = (GridFileProperties.Start.Ordinate - absoluteGridCoordinates.Ordinate) / GridFileProperties.Resolution.Ordinate;
                    break;

                case AxesOrientation.WestSouth:

                    row = (GridFileProperties.Start.Abscissa - absoluteGridCoordinates.Abscissa) / GridFileProperties.Resolution.Abscissa;
                    break;

                case AxesOrientation.NorthEast:

                    row = (absoluteGridCoordinates.Abscissa - GridFileProperties.Start.Abscissa) / GridFileProperties.Resolution.Abscissa;
                    break;
            }
            var rowRounded = (ushort)Math.Round(row);
            var rowFinal = int.MinValue;

            if (Math.Abs(rowRounded - row) < 1e-12)
            {
                rowFinal = rowRounded;
            }
            else
            {
                if (gridSize % 2 == 1)
                {
                    rowFinal = (int)Math.Round(row);
                }
                else
                {
                    switch (Orientation)
                    {
                        case AxesOrientation.EastNorth:
                        case AxesOrientation.WestNorth:
                        case AxesOrientation.WestSouth:
                            
                            rowFinal = (int)Math.Ceiling(row);
                            break;
                        
                        case AxesOrientation.EastSouth:
                        case AxesOrientation.NorthEast:
                            
                            rowFinal = (int)Math.Floor(row);
                            break;
                    }
                }
            }
            // Отцентрирование внутренней сетки элементов данных
            switch (Orientation)
            {
                // Moves the index from the node next to the point to the window's anchor corner.
                // For EastNorth, order 4 floors 10.3 to 10 and subtracts 1, giving columns 9 to
                // 12. Order 3 rounds 10.6 to 11, subtracts 0 and then 1, giving columns 10 to 12
                // around node 11. Order 2 keeps 10, giving columns 10 to 11.
                case AxesOrientation.EastNorth:
                case AxesOrientation.EastSouth:
                case AxesOrientation.WestSouth:

                    columnFinal -= (gridSize >> 1) - 1;

                    if (gridSize % 2 == 1)
                    {
                        columnFinal--;
                    }
                    break;

                case AxesOrientation.WestNorth:
                case AxesOrientation.NorthEast:

                    columnFinal += (gridSize >> 1) - 1;

                    if (gridSize % 2 == 1)
                    {
                        columnFinal++;
                    }
                    break;
            }

            switch (Orientation)
            {
                // Rows for these orientations are anchored at the higher index. For EastNorth, row
                // 5.3 takes the ceiling 6; order 4 adds 1, giving anchor 7, and IsWithinGridBounds
                // then covers rows 4 to 7.
                case AxesOrientation.EastNorth:
                case AxesOrientation.WestNorth:
                case AxesOrientation.WestSouth:

                    rowFinal += (gridSize >> 1) - 1;

                    if (gridSize % 2 == 1)
                    {
                        rowFinal++;
                    }
                    break;

                case AxesOrientation.EastSouth:
                case AxesOrientation.NorthEast:
                    rowFinal -= (gridSize >> 1) - 1;

                    if (gridSize % 2 == 1)
                    {
                        rowFinal--;
                    }
                    break;
            }

            return new CoordinatePair<int>(columnFinal, rowFinal);
        }

        /// <summary>
        /// Метод проверяет пределы сетки для переданного набора координат
        /// </summary>
        /// <param name="coordinates">Координаты пространственной сетки</param>
        /// <returns>Возвращает 'FALSE', если координаты сетки находятся за пределами ранее установленных границ</returns>
        private bool IsWithinGridBounds(ICoordinatePair<int> coordinates)
        {
            if (coordinates == null)
            {
                throw new ArgumentNullException(nameof(coordinates));
            }

            // Each case tests both ends of the window. An anchor at the low index must be at least
            // 0, and anchor plus order must not exceed the count; an anchor at the high index must
            // leave order minus one nodes below it and stay within the count.
            var gridSize = GridInterpolationBase<GeographicPoint>.GetInterpolationOrders()[InterpolationMethod];

            var lowerRowValid = false;
            var upperRowValid = false;
            var lowerColumnValid = false;
            var upperColumnValid = false;

            switch (Orientation)
            {
                case AxesOrientation.EastSouth:

                    lowerRowValid = coordinates.Ordinate >= 0;
                    upperRowValid = coordinates.Ordinate + gridSize <= GridFileProperties.Rows;
                    lowerColumnValid = coordinates.Abscissa >= 0;
                    upperColumnValid = coordinates.Abscissa + gridSize <= GridFileProperties.Columns;
                    break;

                // With order 4 and 100 rows, anchor row 7 passes, since 7 + 1 - 4 = 4 is not
                // negative and 8 does not exceed 100; anchor row 2 fails.
                case AxesOrientation.EastNorth:

                    lowerRowValid = coordinates.Ordinate + 1 - gridSize >= 0;
                    upperRowValid = coordinates.Ordinate + 1 <= GridFileProperties.Rows;
                    lowerColumnValid = coordinates.Abscissa >= 0;
                    upperColumnValid = coordinates.Abscissa + gridSize <= GridFileProperties.Columns;
                    break;

                // For the swapped orientations, the row index is checked against Columns and the
                // column index against Rows.
                case AxesOrientation.WestSouth:

                    lowerRowValid = coordinates.Ordinate + 1 - gridSize >= 0;
                    upperRowValid = coordinates.Ordinate + 1 <= GridFileProperties.Columns;
                    lowerColumnValid = coordinates.Abscissa >= 0;
                    upperColumnValid = coordinates.Abscissa + gridSize <= GridFileProperties.Rows;
                    break;

                case AxesOrientation.NorthEast:

                    lowerRowValid = coordinates.Ordinate >= 0;
                    upperRowValid = coordinates.Ordinate + gridSize <= GridFileProperties.Columns;
                    lowerColumnValid = coordinates.Abscissa + 1 - gridSize >= 0;
                    upperColumnValid = coordinates.Abscissa + 1 <= GridFileProperties.Rows;
                    break;

                case AxesOrientation.WestNorth:

                    lowerRowValid = coordinates.Ordinate + 1 - gridSize >= 0;
                    upperRowValid = coordinates.Ordinate + 1 <= GridFileProperties.Rows;
                    lowerColumnValid = coordinates.Abscissa + 1 - gridSize >= 0;
                    upperColumnValid = coordinates.Abscissa + 1 <= GridFileProperties.Columns;
                    break;
            }

            var result = lowerRowValid && upperRowValid && lowerColumnValid && upperColumnValid;

            return result;
        }
        #endregion

        #region Методы запуска обработчиков обновлений состояния алгоритмов преобразования

        /// <summary>
        /// Метод вызывает обработчики события начала обновления сетки
        /// </summary>
        /// <param name="args">Аргументы события</param>
        private void RaiseGridUpdateStarted(GridUpdateStartedEventArgs args)
        {
            // The null-conditional call covers handlers removed after the check in
            // OnGridUpdateStarted.
            GridUpdateStarted?.Invoke(this, args);
        }

        /// <summary>
        /// Метод вызывает обработчики события завершения обновления сетки
        /// </summary>
        /// <param name="args">Аргументы события</param>
        private void RaiseGridUpdateCompleted(GridUpdateCompletedEventArgs<T> args)
        {
            GridUpdateCompleted?.Invoke(this, args);
        }

        /// <summary>
        /// Метод вызывает обработчики события обновления интерполятора
        /// </summary>
        /// <param name="args">Аргументы события</param>
        private void RaiseInterpolatorUpdated(EventArgs args)
        {
            // The cast yields the arguments because OnInterpolatorUpdated builds them with the
            // same point type as T.
            InterpolatorUpdated?.Invoke(this, args as InterpolatorUpdatedEventArgs<T>);
        }
        #endregion
    }
}
