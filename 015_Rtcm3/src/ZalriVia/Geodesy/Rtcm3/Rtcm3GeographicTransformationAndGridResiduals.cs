using ZalriVia.Geodesy.GridInterpolations;
using ZalriVia.GnssPositioning.Rtcm3;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ZalriVia.Geodesy.Rtcm3
{
    /// <summary>
    /// Определяет графовое пространственное преобразование оснований систем геодезических координат,
    /// сформированное на основании данных, транслируемых службами корректирующих поправок трафиком
    /// Networked Transport RTCM via Internet Protocol (NTRIP), в которых данные представлены сообщениями
    /// RTCM 3.x.
    /// </summary>
    public sealed class Rtcm3GeographicTransformationAndGridResiduals :
        ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        /// <summary>
        /// Guards the transformation, residual grid and boundary fields, which are replaced
        /// together during a refresh inside ConvertForward and ConvertReverse.
        /// </summary>
        private readonly object _syncObj = new object();

        // Если истина, то площадь действия параметров преобразования определена.
        private bool _canConvertReverse = true;

        // Запрос параметров преобразования.
        private readonly Func<GeographicPoint, Rtcm3TransformationParameters> _parametersRequest;

        // Запрос коррекционной сетки.
        private readonly Func<GeographicPoint, Rtcm3Residuals<GeographicPoint>> _residualsRequest;

        // Действие при обновлении реквизитов операции.
        private readonly Action _parametersUpdated;

        // Географическая широта северной границы коррекционной сетки.
        private double _grid0Latmax = double.NaN;

        // Географическая долгота восточной границы коррекционной сетки.
        private double _grid0Lonmax = double.NaN;

        // Географическая долгота западной границы коррекционной сетки.
        private double _grid0Lonmin = double.NaN;

        // Географическая широта северной границы площади действия.
        private double _latNorth = double.NaN;

        // Географическая долгота восточной границы площади действия.
        private double _lonEast = double.NaN;

        // Географическая широта южной границы площади действия.
        private double _latSouth = double.NaN;

        // Географическая широта южной границы коррекционной сетки.
        private double _grid0Latmin = double.NaN;

        // Географическая долгота западной границы площади действия.
        private double _lonWest = double.NaN;

        // Представление преобразования основание геодезических систем.
        private ICoordinateOperation<GeographicPoint, GeographicPoint> _transformation =
            new NoCoordinateOperation<GeographicPoint>();

        // Операция коррекции по сетке поправок.
        private GridShiftOperation<GeographicPoint> _gridResiduals;

        // Подписчики на обновление интерполятора коррекционной сетки.
        private EventHandler<InterpolatorUpdatedEventArgs<GeographicPoint>> _interpolatorUpdated;

        // Представление трансформации коррекционной сетки.
        private TransformationDimension _dimension = TransformationDimension.HorizontalAndVertical;

        // Описание данных, на основании которых формируется операция.
        private string _comment = string.Empty;

        // Метаданные сообщений, формирующих преобразование.
        private IList<Rtcm3Message> _maskMessage;

        // Логические метаданные преобразования.
        private Rtcm3TransformationParameters _parameters;

        // Поправки коррекционной сетки.
        private Rtcm3Residuals<GeographicPoint> _residuals;

        // Основание пространственной системы.
        private EllipsoidParameters _system;

        /// <summary>
        /// Представляет результаты моделирования пространственного преобразования геодезических
        /// координат.
        /// </summary>
        /// <param name="location">Положение в пространстве, для которого выполняется построение
        /// преобразования.</param>
        /// <param name="parametersRequest">Запрос на предоставление параметров опорного набора координат --
        /// параметров преобразования и параметров пространственной системы координат.</param>
        /// <param name="residualsRequest">Запрос на предоставление коррекционной сетки поправок
        /// определения координат.</param>
        /// <param name="parametersUpdated">Действие на событие обновления параметров выполнения
        /// операции.</param>
        /// <param name="dimensions">Значение, определяющее список размерностей пространства, к
        /// которому применяется трансформация, используя коррекционную сетку.</param>
        /// <param name="messages">Список сообщений, формирующих преобразование.</param>
        /// <exception cref="ArgumentNullException">В параметре <paramref name="parametersRequest"/> или
        /// <paramref name="residualsRequest"/> передано значение <see langword="null"/>.</exception>
        internal Rtcm3GeographicTransformationAndGridResiduals(
            GeographicPoint location,
            Func<GeographicPoint, Rtcm3TransformationParameters> parametersRequest,
            Func<GeographicPoint, Rtcm3Residuals<GeographicPoint>> residualsRequest,
            Action parametersUpdated,
            TransformationDimension dimensions,
            IList<Rtcm3Message> messages)
        {
            _parametersRequest = parametersRequest ?? throw new ArgumentNullException(nameof(parametersRequest));
            _residualsRequest = residualsRequest ?? throw new ArgumentNullException(nameof(residualsRequest));
            // May be null; refreshes then skip the notification.
            _parametersUpdated = parametersUpdated;
            _dimension = dimensions;
            // The filter must be set before the grid refresh below, because UpdateResiduals reads
            // it and throws on a null list.
            SetMessageFilter(messages);

            lock (_syncObj)
            {
                // Parameters go first: the grid is requested at the point already moved into the
                // target datum, not at the raw location.
                UpdateTransformationParameters(location, _parametersRequest);
                UpdateResiduals(_transformation.ConvertForward(location), _residualsRequest);
            }
        }

        /// <summary>
        /// Происходит при обновлении интерполятора коррекционной сетки.
        /// </summary>
        public event EventHandler<InterpolatorUpdatedEventArgs<GeographicPoint>> InterpolatorUpdated
        {
            add
            {
                // Handlers are kept and attached to the current grid operation and to every grid
                // operation that a refresh creates later.
                lock (_syncObj)
                {
                    _interpolatorUpdated += value;
                    _gridResiduals?.AddInterpolatorUpdatedHandler(value);
                }
            }

            remove
            {
                lock (_syncObj)
                {
                    _interpolatorUpdated -= value;
                    _gridResiduals?.RemoveInterpolatorUpdatedHandler(value);
                }
            }
        }

        /// <summary>
        /// Описание данных на основании которых формируется операция.
        /// </summary>
        string ICoordinateOperation<GeographicPoint, GeographicPoint>.Comment
        {
            get => _comment;

            set => _comment = value;
        }

        /// <summary>
        /// Возвращает список сообщений RTCM 3.x, значения из которых формируют данное пространственное
        /// преобразование оснований систем координат.
        /// </summary>
        public IList<Rtcm3Message> MessageFilter => _maskMessage;

        /// <summary>
        /// Задает список сообщений RTCM 3.x, формирующих преобразование.
        /// </summary>
        /// <param name="messages">Список сообщений.</param>
        internal void SetMessageFilter(IList<Rtcm3Message> messages)
        {
            _maskMessage = messages;
        }

        /// <summary>
        /// Получает или задает набор размерностей пространства, к которым применяется трансформация,
        /// используя коррекционную сетку.
        /// </summary>
        public TransformationDimension TransformationDimensions
        {
            get => _dimension;

            set
            {
                lock (_syncObj)
                {
                    _dimension = value;
                }
            }
        }

        /// <summary>
        /// Возвращает коллекцию реквизитов ассоцированных с преобразованием систем координат эллипсоидов.
        /// </summary>
        public CoordinateOperationEllipsoidCollection Ellipsoids
        {
            get
            {
                lock (_syncObj)
                {
                    return _transformation.Ellipsoids;
                }
            }
        }

        /// <summary>
        /// Получает значение, которое указывает метод выполнения операции.
        /// </summary>
        public CoordinateOperationMethod Method
        {
            get
            {
                lock (_syncObj)
                {
                    // Always the default method value; the actual method lives inside the wrapped
                    // transformation.
                    return default(CoordinateOperationMethod);
                }
            }
        }

        /// <summary>
        /// Получает значение общепринятого названия данной операции.
        /// </summary>
        public string Name => CoordinateOperationTexts.GetPipelineTransformationName();

        /// <summary>
        /// Возвращает список НСК и ЛСК, задействованных в операции.
        /// </summary>
        public ICoordinateOperationParameters Parameters
        {
            get
            {
                // A fresh collection is built on every read, so callers never alias the internal
                // state.
                var parameters = new CoordinateOperationParameterCollection();

                lock (_syncObj)
                {
                    foreach (var parameter in _transformation.Parameters.Parameters)
                    {
                        parameters.Add(parameter);
                    }

                    // The seven grid entries are added only while a grid is loaded, so the count
                    // of returned parameters changes with grid availability.
                    if (_residuals != null)
                    {
                        // добавление метаданных коррекционной сетки.
                        parameters.Add(new CoordinateOperationParameterEntry(
                            CoordinateOperationParameter.Unknown,
                            _residuals.OriginOfGrids.Latitude,
                            ParameterKind.Angle,
                            "Reference LAT of latticed residuals",
                            CoordinateOperationTexts.GetGridOriginLatitudeDescription()));
                        parameters.Add(new CoordinateOperationParameterEntry(
                            CoordinateOperationParameter.Unknown,
                            _residuals.OriginOfGrids.Longitude,
                            ParameterKind.Angle,
                            "Reference LON of latticed residuals",
                            CoordinateOperationTexts.GetGridOriginLongitudeDescription()));

                        parameters.Add(new CoordinateOperationParameterEntry(
                            CoordinateOperationParameter.Unknown,
                            _residuals.GridAreaExtension.Latitude,
                            ParameterKind.Angle,
                            "Increment in LAT of latticed residuals",
                            CoordinateOperationTexts.GetGridIncrementLatitudeDescription()));
                        parameters.Add(new CoordinateOperationParameterEntry(
                            CoordinateOperationParameter.Unknown,
                            _residuals.GridAreaExtension.Longitude,
                            ParameterKind.Angle,
                            "Increment in LON of latticed residuals",
                            CoordinateOperationTexts.GetGridIncrementLongitudeDescription()));

                        parameters.Add(new CoordinateOperationParameterEntry(
                            CoordinateOperationParameter.Unknown,
                            _residuals.MeanOffset.Latitude,
                            ParameterKind.Angle,
                            "Mean residual in LAT",
                            CoordinateOperationTexts.GetMeanResidualLatitudeDescription()));
                        parameters.Add(new CoordinateOperationParameterEntry(
                            CoordinateOperationParameter.Unknown,
                            _residuals.MeanOffset.Longitude,
                            ParameterKind.Angle,
                            "Mean residual in LON",
                            CoordinateOperationTexts.GetMeanResidualLongitudeDescription()));
                        parameters.Add(new CoordinateOperationParameterEntry(
                            CoordinateOperationParameter.Unknown,
                            _residuals.MeanOffset.Altitude,
                            ParameterKind.Length,
                            "Mean residual in ALT",
                            CoordinateOperationTexts.GetMeanResidualAltitudeDescription()));
                        // The "u" format with invariant culture keeps the epoch text the same in
                        // every locale.
                        parameters.Add(new CoordinateOperationParameterEntry(
                            CoordinateOperationParameter.Unknown,
                            _residuals.Timestamp.ToString("u", CultureInfo.InvariantCulture),
                            ParameterKind.Time,
                            "Reference epoch",
                            CoordinateOperationTexts.GetReferenceEpochDescription()));
                    }
                }

                return new Rtcm3CoordinateOperationParameters(parameters);
            }
        }

        /// <summary>
        /// Возвращает метку времени поправок коррекционной сетки.
        /// </summary>
        internal DateTime GetTimestamp()
        {
            // Read without the lock, so it can race with a refresh running in another thread.
            if (_residuals != null)
            {
                return _residuals.Timestamp;
            }

            // MinValue marks "no grid loaded" for callers.
            return DateTime.MinValue;
        }

        /// <summary>
        /// Возвращает эллипсоид целевой системы координат.
        /// </summary>
        internal EllipsoidParameters GetTargetEllipsoid()
        {
            return _system;
        }

        /// <summary>
        /// Задает эллипсоид целевой системы координат.
        /// </summary>
        /// <param name="ellipsoid">Параметры эллипсоида.</param>
        private void SetTargetEllipsoid(EllipsoidParameters ellipsoid)
        {
            _system = ellipsoid;
        }

        /// <summary>
        /// Возвращает список объектов данные о сообщениях RTCM 3.x, описывающих операцию.
        /// </summary>
        internal IList<Rtcm3MessageBase> GetMessages()
        {
            // _parameters comes first and may be null when the service returned nothing; the list
            // still holds that null entry.
            var parameters = new List<Rtcm3MessageBase> { _parameters };

            if (_residuals != null)
            {
                parameters.Add(_residuals);
            }

            return parameters;
        }

        /// <summary>
        /// Возвращает значение, указывающее можно ли обратить данную операцию.
        /// </summary>
        public bool GetIsReversible()
        {
            lock (_syncObj)
            {
                return _transformation.GetIsReversible();
            }
        }

        /// <summary>
        /// Возвращает строковое представление параметров данного объекта.
        /// </summary>
        /// <returns>Строковое представление параметров данного объекта.</returns>
        public override string ToString()
        {
            lock (_syncObj)
            {
                // The lock is re-entrant, so reading Parameters inside it does not deadlock.
                var result = "Method = " + Parameters + "; ";

                if (_transformation.Ellipsoids.Count > 0)
                {
                    result += "Ellipsoid_1 = " + _transformation.Ellipsoids[0].Parameters + "; ";
                }

                // The second ellipsoid is printed only when it differs from the first, so an
                // identity datum pair prints once.
                if (_transformation.Ellipsoids.Count > 1 && _transformation.Ellipsoids[1] !=
                    _transformation.Ellipsoids[0])
                {
                    result += "Ellipsoid_2 = " + _transformation.Ellipsoids[1].Parameters + "; ";
                }

                return result;
            }
        }

        /// <summary>
        ///Pаботать в прямом направлении.
        /// </summary>
        /// <param name="point">Исходные геодезические координаты.</param>
        /// <returns>Преобразованные (в соответствии с параметрами пространственной трансформации)
        /// геодезические координаты.</returns>
        /// <exception cref="ArgumentNullException">
        /// Передано значение <see langword="null"/> в параметре <paramref name="point"/>.
        /// </exception>
        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            lock (_syncObj)
            {
                // The parameters are refreshed before the projection, so the point is converted
                // with parameters whose area contains it.
                if (!IsValidForPoint(point))
                {
                    UpdateTransformationParameters(point, _parametersRequest);
                }

                var projection = _transformation.ConvertForward(point);

                // The grid is refreshed only when both the grid operation and the stored boundary
                // box reject the point; the box is a looser fallback check.
                if (_gridResiduals?.CoversPoint(projection) != true && !IsPointBelongsArea(projection))
                {
                    UpdateResiduals(projection, _residualsRequest);
                }

                // Without a grid, the datum projection alone is the result.
                var residuals = _gridResiduals?.ConvertForward(projection) ?? projection;

                switch (_dimension)
                {
                    case TransformationDimension.None:
                        // None skips the result, but the refresh requests above still run.
                        return point;

                    case TransformationDimension.Horizontal:
                        // Horizontal keeps the input altitude, epoch and axis flags and takes only
                        // latitude and longitude from the result.
                        return new GeographicPoint(residuals.Latitude, residuals.Longitude, point.Altitude,
                            point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);

                    case TransformationDimension.Vertical:
                        return new GeographicPoint(point.Latitude, point.Longitude, residuals.Altitude,
                            point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);

                    default:
                        return residuals;
                }
            }
        }

        /// <summary>
        /// Работать в обратном направлении.
        /// </summary>
        /// <param name="point">Преобразованные (в соответствии с параметрами пространственной трансформации)
        /// геодезические координаты.</param>
        /// <returns>Исходные геодезические координаты.</returns>
        /// <exception cref="ArgumentNullException">
        /// Передано значение <see langword="null"/> в параметре <paramref name="point"/>.
        /// </exception>
        public GeographicPoint ConvertReverse(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            lock (_syncObj)
            {
                // Reverse runs the steps of the forward pass in opposite order: remove the grid
                // residuals first, then invert the datum shift.
                if (_gridResiduals?.CoversPoint(point) != true && !IsPointBelongsArea(point))
                {
                    UpdateResiduals(point, _residualsRequest);
                }

                var residuals = _gridResiduals?.ConvertReverse(point) ?? point;

                // The area check uses the point after residual removal, which is the
                // datum-projected coordinate the parameters apply to.
                if (!IsValidForPoint(residuals))
                {
                    UpdateTransformationParameters(residuals, _parametersRequest);
                }

                var projection = _transformation.ConvertReverse(residuals);

                switch (_dimension)
                {
                    case TransformationDimension.None:
                        return point;

                    case TransformationDimension.Horizontal:
                        return new GeographicPoint(projection.Latitude, projection.Longitude, point.Altitude,
                            point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);

                    case TransformationDimension.Vertical:
                        return new GeographicPoint(point.Latitude, point.Longitude, projection.Altitude,
                            point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);

                    default:
                        return projection;
                }
            }
        }

        /// <summary>
        /// Обновляет границы коррекционной сетки для контроля покрытия.
        /// </summary>
        private void UpdateTransformationBoundaries()
        {
            // если метаданные не заполнены, то укажем maxmin широты
            if (_residuals == null ||
                double.IsNaN(_residuals.OriginOfGrids.Latitude) ||
                double.IsNaN(_residuals.OriginOfGrids.Longitude) ||
                double.IsNaN(_residuals.GridAreaExtension.Latitude) ||
                double.IsNaN(_residuals.GridAreaExtension.Longitude))
            {
                _grid0Latmax = double.NaN;
                _grid0Lonmax = double.NaN;
                _grid0Latmin = double.NaN;
                _grid0Lonmin = double.NaN;

                return;
            }

            // определим метод интерполяции
            var method = _residuals.HorizontalInterpolationMethod;

            // The larger enum value of the two methods is taken, so the wider margin is used
            // whenever either axis needs it.
            if (_residuals.VerticalInterpolationMethod > method)
            {
                method = _residuals.VerticalInterpolationMethod;
            }

            float increment;

            switch (method)
            {
                case GridInterpolationMethod.Bilinear:
                    // Margin in grid increments either side of the origin. Example: origin 55.0,
                    // increment 0.1 gives a latitude range of 54.85..55.15 for Bilinear and
                    // 54.95..55.05 for the others.
                    increment = 1.5f;

                    break;

                case GridInterpolationMethod.Biquadratic:
                case GridInterpolationMethod.BicubicSpline:
                    increment = 0.5f;

                    break;

                default:
                    // Unknown methods leave the box as NaN, so IsPointBelongsArea is always false
                    // and coverage depends on the grid operation alone.
                    _grid0Latmax = double.NaN;
                    _grid0Lonmax = double.NaN;
                    _grid0Latmin = double.NaN;
                    _grid0Lonmin = double.NaN;

                    return;
            }

            _grid0Latmax = _residuals.OriginOfGrids.Latitude + (_residuals.GridAreaExtension.Latitude * increment);
            _grid0Lonmax = _residuals.OriginOfGrids.Longitude + (_residuals.GridAreaExtension.Longitude * increment);
            _grid0Latmin = _residuals.OriginOfGrids.Latitude - (_residuals.GridAreaExtension.Latitude * increment);
            _grid0Lonmin = _residuals.OriginOfGrids.Longitude - (_residuals.GridAreaExtension.Longitude * increment);
        }

        /// <summary>
        /// Обновляет представление оперативной адаптации пространственного преобразования.
        /// </summary>
        /// <param name="point">Точка пересечения системы координат для актуализации.</param>
        /// <param name="parametersRequest">Запрос на предоставление параметров операции --
        /// параметров преобразования и параметров пространственной системы координат.</param>
        private void UpdateTransformationParameters(
            GeographicPoint point,
            Func<GeographicPoint, Rtcm3TransformationParameters> parametersRequest)
        {
            _parameters = parametersRequest(point);

            // Without parameters, the identity operation is used and the area check stays on
            // with an empty area, so later points trigger a new request until parameters exist.
            if (_parameters == null)
            {
                _transformation = new NoCoordinateOperation<GeographicPoint>();
                _latNorth = double.NaN;
                _canConvertReverse = true;

                return;
            }

            var args = new List<object>();
            var isZero = true;

            foreach (var entry in _parameters.TransformationParameters.Parameters)
            {
                args.Add(entry.Value);

                // isZero stays true only when every value is exactly zero; an empty list also
                // counts as zero.
                if (entry.Value != 0)
                {
                    isZero = false;
                }
            }

            // The target ellipsoid is recorded even when the identity operation is chosen below.
            SetTargetEllipsoid(_parameters.TargetSystem);

            // если системы одинаковые и параметры трансформации равны нулю, то возвращаем тождественное
            // представление операции.
            if (_parameters.SourceSystem.SemiMajorAxis == _parameters.TargetSystem.SemiMajorAxis &&
                _parameters.SourceSystem.InverseFlattening == _parameters.TargetSystem.InverseFlattening &&
                isZero)
            {
                // Identity is used; the area bounds below still limit where it applies.
                _transformation = new NoCoordinateOperation<GeographicPoint>();
            }
            else
            {
                _transformation = Localizer.CreateGeographicTransformation(
                    _parameters.Method, args.ToArray(),
                    _parameters.SourceSystem, _parameters.TargetSystem);
            }

            // The origin is the centre of the area. Example: origin 50.0, extension 4.0 gives
            // latitudes 48.0..52.0.
            _latNorth = _parameters.AreaOfValidityOrigin.Latitude + (_parameters.AreaOfValidityExtension.Latitude * 0.5);
            _lonEast = _parameters.AreaOfValidityOrigin.Longitude + (_parameters.AreaOfValidityExtension.Longitude * 0.5);
            _latSouth = _parameters.AreaOfValidityOrigin.Latitude - (_parameters.AreaOfValidityExtension.Latitude * 0.5);
            _lonWest = _parameters.AreaOfValidityOrigin.Longitude - (_parameters.AreaOfValidityExtension.Longitude * 0.5);

            // Any NaN bound turns the area check off, so every point is then accepted.
            _canConvertReverse = !double.IsNaN(_latNorth) && !double.IsNaN(_lonEast) &&
                                 !double.IsNaN(_latSouth) && !double.IsNaN(_lonWest);

            // Fires only when parameters were received; the null exit above returns without
            // notifying.
            _parametersUpdated?.Invoke();
        }

        /// <summary>
        /// Обновляет представление коррекционной сетки.
        /// </summary>
        /// <param name="point">Точка для актуализации коррекционной сетки.</param>
        /// <param name="residualsRequest">Запрос на предоставление коррекционной сетки.</param>
        private void UpdateResiduals(
            GeographicPoint point,
            Func<GeographicPoint, Rtcm3Residuals<GeographicPoint>> residualsRequest)
        {
            // пропуск обработки в случае блокировки передачи данных
            if (!MessageFilter.Contains(Rtcm3Message.ResidualsEllipsoidalGridRepresentation))
            {
                // When grid messages are filtered out, any grid already loaded stays in use
                // unchanged.
                return;
            }

            _residuals = residualsRequest(point);

            // Bounds are recomputed before the null check, so a missing grid also clears them to
            // NaN.
            UpdateTransformationBoundaries();

            if (_residuals == null)
            {
                // Subscribers are notified only when a grid was actually dropped, not on repeated
                // misses.
                if (_gridResiduals != null)
                {
                    _gridResiduals = null;
                    _parametersUpdated?.Invoke();
                }

                return;
            }

            _gridResiduals = new GridShiftOperation<GeographicPoint>(_residuals);
            if (_interpolatorUpdated != null)
            {
                _gridResiduals.AddInterpolatorUpdatedHandler(_interpolatorUpdated);
            }
            // The return value is ignored; the call is kept for its effect on the new grid
            // operation.
            _gridResiduals.CoversPoint(point);
            _parametersUpdated?.Invoke();
        }

        /// <summary>
        /// Возвращает значение, определяющее, принадлежит ли данная точка области коррекционной сетки.
        /// </summary>
        /// <param name="point">Определяемая геодезическая точка.</param>
        /// <returns>Значение <see langword="true"/>, если точка <paramref name="point"/> лежит в области
        /// коррекционной сетки, иначе <see langword="false"/>.</returns>
        private bool IsPointBelongsArea(GeographicPoint point)
        {
            // Comparisons with NaN are false, so with no bounds the point never counts as inside.
            return (point.Latitude <= _grid0Latmax) && (point.Latitude >= _grid0Latmin) &&
                   (point.Longitude <= _grid0Lonmax) && (point.Longitude >= _grid0Lonmin);
        }

        /// <summary>
        /// Возвращает значение, определяющее, можно ли данную точку использовать для геодезической
        /// трансформации.
        /// </summary>
        /// <param name="point">Определяемая геодезическая точка.</param>
        /// <returns>Значение <see langword="true"/>, если можно использовать точку <paramref name="point"/>
        /// для выполнения трансформации, иначе <see langword="false"/>.</returns>
        private bool IsValidForPoint(GeographicPoint point)
        {
            // если площадь действия не определена, то координата всегда подходит
            if (!_canConvertReverse)
            {
                // With the check off, the parameters are never refreshed by position.
                return true;
            }

            // определим является ли состояние координаты подходящей для трансформации
            return (point.Latitude <= _latNorth) && (point.Latitude >= _latSouth) &&
                   (point.Longitude <= _lonEast) && (point.Longitude >= _lonWest);
        }
    }
}
