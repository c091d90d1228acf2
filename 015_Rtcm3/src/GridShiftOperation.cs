using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.GridInterpolations;
using ZalriVia.Geodesy.GridInterpolations.Interpolators;
using ZalriVia.GnssPositioning.Rtcm3;

/// <summary>
/// Represents a coordinate operation which applies the grid residuals from RTCM3 correction data.
/// </summary>
internal sealed class GridShiftOperation<T> : CoordinateOperationBase, ICoordinateOperation<T, T> where T : IPoint, ICoordinatePair<Double>, new()
{
    /// <summary>
    /// Residuals of an RTCM3 DGNSS correction data set.
    /// </summary>
    private readonly Rtcm3Residuals<T> residuals;

    /// <summary>
    /// Mapping of interpolation methods to corresponding number of grid points. <para /> Key specifies interpolation method and value number of grid points.
    /// </summary>
    private readonly Dictionary<GridInterpolationMethod, Byte> gridPoints = new Dictionary<GridInterpolationMethod, Byte>
    {
        [GridInterpolationMethod.Bilinear] = 2,
        [GridInterpolationMethod.Biquadratic] = 3,
        [GridInterpolationMethod.BicubicSpline] = 4
    };

    /// <summary>
    /// Handlers which are called if an interpolator has been updated.
    /// </summary>
    private EventHandler<InterpolatorUpdatedEventArgs<T>> interpolatorUpdated;

    /// <summary>
    /// Horizontal shifts by easting.
    /// </summary>
    private IInterpolator horizontalShiftByEasting = new NoInterpolator();

    /// <summary>
    /// Origin of horizontal grid.
    /// </summary>
    private (Double Easting, Double Northing) horizontalGridOrigin = (Double.NaN, Double.NaN);

    /// <summary>
    /// North-eastern corner for validity of horizontal grid.
    /// </summary>
    private (Double Easting, Double Northing) northEasternCornerHorizontalGridArea = (Double.NaN, Double.NaN);

    /// <summary>
    /// North-eastern corner for validity of vertical grid.
    /// </summary>
    private (Double Easting, Double Northing) northEasternCornerVerticalGridArea = (Double.NaN, Double.NaN);

    /// <summary>
    /// Mean offset of the residuals.
    /// </summary>
    private (Double X, Double Y, Double Z) meanOffset = (Double.NaN, Double.NaN, Double.NaN);

    /// <summary>
    /// South-western corner for validity of horizontal grid.
    /// </summary>
    private (Double Easting, Double Northing) southWesternCornerHorizontalGridArea = (Double.NaN, Double.NaN);

    /// <summary>
    /// South-western corner for validity of vertical grid.
    /// </summary>
    private (Double Easting, Double Northing) southWesternCornerVerticalGridArea = (Double.NaN, Double.NaN);

    /// <summary>
    /// Horizontal shifts by northing.
    /// </summary>
    private IInterpolator horizontalShiftByNorthing = new NoInterpolator();

    /// <summary>
    /// Vertical shifts.
    /// </summary>
    private IInterpolator verticalShifts = new NoInterpolator();

    /// <summary>
    /// Origin of vertical grid.
    /// </summary>
    private (Double Easting, Double Northing) verticalGridOrigin = (Double.NaN, Double.NaN);

    /// <summary>
    /// Initializes a new instance with the residuals of an RTCM3 correction data set.
    /// </summary>
    /// <param name="residuals">Residuals which shall be applied.</param>
    public GridShiftOperation(Rtcm3Residuals<T> residuals) : base(new NoCoordinateOperationParameters(), default(CoordinateOperationMethod))
    {
        this.residuals = residuals ?? throw new ArgumentNullException(nameof(residuals));

        Double xUnitsInMetre, yUnitsInMetre, zUnitsInMetre;
        // Only geographic and topocentric mean offsets are supported; any other point type fails
        // construction with NotSupportedException.
        switch (residuals.MeanOffset)
        {
            case GeographicPoint meanOffset:
                xUnitsInMetre = meanOffset.Longitude;
                yUnitsInMetre = meanOffset.Latitude;
                zUnitsInMetre = meanOffset.Altitude;
                break;

            case TopocentricPoint meanOffset:
                xUnitsInMetre = meanOffset.Easting;
                yUnitsInMetre = meanOffset.Northing;
                zUnitsInMetre = meanOffset.Height;
                break;

            default: throw new NotSupportedException();
        }

        // The mean offset is applied on top of every interpolated shift in ConvertForward and
        // ConvertReverse.
        this.meanOffset = (xUnitsInMetre, yUnitsInMetre, zUnitsInMetre);
    }

    /// <summary>
    /// Adds a handler method for the event that fires if a interpolator has been updated.
    /// </summary>
    /// <param name="method">Generic handler for the <see cref="InterpolatorUpdatedEventArgs{T}" />.</param>
    public void AddInterpolatorUpdatedHandler(EventHandler<InterpolatorUpdatedEventArgs<T>> method)
    {
        // Lock-free subscription: Delegate.Combine builds a new delegate, and CompareExchange
        // publishes it only if no other thread changed the field in the meantime.
        EventHandler<InterpolatorUpdatedEventArgs<T>> eventLocalProjectionUpdated = interpolatorUpdated;
        EventHandler<InterpolatorUpdatedEventArgs<T>> eventLocalProjectionUpdatedAfterExchange;

        do
        {
            eventLocalProjectionUpdatedAfterExchange = eventLocalProjectionUpdated;
            EventHandler<InterpolatorUpdatedEventArgs<T>> eventLocalProjectionUpdatedToExchange = (EventHandler<InterpolatorUpdatedEventArgs<T>>)Delegate.Combine(eventLocalProjectionUpdated, method);
            eventLocalProjectionUpdated = Interlocked.CompareExchange(ref interpolatorUpdated, eventLocalProjectionUpdatedToExchange, eventLocalProjectionUpdated);
        } while (eventLocalProjectionUpdated != eventLocalProjectionUpdatedAfterExchange);
    }

    /// <summary>
    /// Removes a handler method for the event that fires if a interpolator has been updated.
    /// </summary>
    /// <param name="method">Generic handler for the <see cref="InterpolatorUpdatedEventArgs{T}" />.</param>
    public void RemoveInterpolatorUpdatedHandler(EventHandler<InterpolatorUpdatedEventArgs<T>> method)
    {
        EventHandler<InterpolatorUpdatedEventArgs<T>> eventLocalProjectionUpdated = interpolatorUpdated;
        EventHandler<InterpolatorUpdatedEventArgs<T>> eventLocalProjectionUpdatedAfterExchange;

        do
        {
            eventLocalProjectionUpdatedAfterExchange = eventLocalProjectionUpdated;
            // Removing a handler that is not subscribed leaves the delegate unchanged.
            EventHandler<InterpolatorUpdatedEventArgs<T>> eventLocalProjectionUpdatedToExchange = (EventHandler<InterpolatorUpdatedEventArgs<T>>)Delegate.Remove(eventLocalProjectionUpdated, method);
            eventLocalProjectionUpdated = Interlocked.CompareExchange(ref interpolatorUpdated, eventLocalProjectionUpdatedToExchange, eventLocalProjectionUpdated);
        } while (eventLocalProjectionUpdated != eventLocalProjectionUpdatedAfterExchange);
    }

    /// <summary>
    /// Converts a forward coordinate operation with ellipsoidal residuals.
    /// </summary>
    public T ConvertForward(T coordinate)
    {
        if (coordinate == null)
        {
            throw new ArgumentNullException(nameof(coordinate));
        }

        (Double deltaX, Double deltaY) = ApproximateCorrection(coordinate);
        // The horizontal and vertical interpolators may have been set up for different cells. Both
        // must already cover the coordinate, so call CoversPoint first.
        Double deltaH = ApproximateCorrectionForHeight(coordinate);

        T projectedCoordinate;
        switch (coordinate)
        {
            case GeographicPoint typedCoordinate:
                // The forward direction adds the horizontal shifts and subtracts the height shift.
                // ConvertReverse applies the exact opposite signs.
                projectedCoordinate = (T)(Object)new GeographicPoint
                (
                    typedCoordinate.Latitude + deltaY + this.meanOffset.Y,
                    typedCoordinate.Longitude + deltaX + this.meanOffset.X,
                    typedCoordinate.Altitude - deltaH - this.meanOffset.Z,
                    typedCoordinate.Epoch,
                    typedCoordinate.LongitudeFirst,
                    typedCoordinate.AltitudeIsDepth
                );
                break;

            case TopocentricPoint typedCoordinate:
                projectedCoordinate = (T)(Object)new TopocentricPoint
                (
                    typedCoordinate.Easting + deltaX + this.meanOffset.X,
                    typedCoordinate.Northing + deltaY + this.meanOffset.Y,
                    typedCoordinate.Height - deltaH - this.meanOffset.Z,
                    typedCoordinate.Epoch,
                    new TopocentricSystemParameters(typedCoordinate.Unit, typedCoordinate.Axes, typedCoordinate.Abbreviations)
                );
                break;

            default: throw new NotSupportedException();
        }

        return projectedCoordinate;
    }

    /// <summary>
    /// Converts a reverse coordinate operation with ellipsoidal residuals.
    /// </summary>
    public T ConvertReverse(T coordinate)
    {
        if (coordinate == null)
        {
            throw new ArgumentNullException(nameof(coordinate));
        }

        (Double deltaX, Double deltaY) = ApproximateCorrection(coordinate);
        Double deltaH = ApproximateCorrectionForHeight(coordinate);

        T projectedCoordinate;
        switch (coordinate)
        {
            case GeographicPoint typedCoordinate:
                // This mirrors ConvertForward. The interpolation uses the input position, so the
                // round trip only returns the start point when both positions fall in the same
                // cell.
                projectedCoordinate = (T)(Object)new GeographicPoint
                (
                    typedCoordinate.Latitude - deltaY - this.meanOffset.Y,
                    typedCoordinate.Longitude - deltaX - this.meanOffset.X,
                    typedCoordinate.Altitude + deltaH + this.meanOffset.Z,
                    typedCoordinate.Epoch,
                    typedCoordinate.LongitudeFirst,
                    typedCoordinate.AltitudeIsDepth
                );
                break;

            case TopocentricPoint typedCoordinate:
                projectedCoordinate = (T)(Object)new TopocentricPoint
                (
                    typedCoordinate.Easting - deltaX - this.meanOffset.X,
                    typedCoordinate.Northing - deltaY - this.meanOffset.Y,
                    typedCoordinate.Height + deltaH + this.meanOffset.Z,
                    typedCoordinate.Epoch,
                    new TopocentricSystemParameters(typedCoordinate.Unit, typedCoordinate.Axes, typedCoordinate.Abbreviations)
                );
                break;

            default: throw new NotSupportedException();
        }

        return projectedCoordinate;
    }

    /// <summary>
    /// Determines if the grids cover a coordinate and sets them up for it where needed.
    /// </summary>
    /// <param name="coordinate">Coordinate which shall be corrected.</param>
    /// <returns><c>true</c> if horizontal and vertical corrections are available for the coordinate.</returns>
    public Boolean CoversPoint(T coordinate)
    {
        // Setup runs only when the position lies outside the current cell. Before the first setup
        // the corners are NaN, so every comparison fails and a setup is always attempted.
        if (!IsInHorizontalGridArea(coordinate) && !CorrectionSetupHorizontal(coordinate))
        {
            return false;
        }

        // A failed vertical setup still leaves a new horizontal grid in place.
        if (!IsInVerticalGridArea(coordinate) && !CorrectionSetupVertical(coordinate))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Creates the interpolator for an interpolation method and a grid of values.
    /// </summary>
    /// <param name="met">Kind of interpolation method which shall be used.</param>
    /// <param name="inputGrid">Grid values which shall be interpolated.</param>
    /// <returns>The interpolator; a <see cref="NoInterpolator" /> for unknown methods.</returns>
    private static IInterpolator CreateInterpolator(GridInterpolationMethod met, Double[][] inputGrid)
    {
        switch (met)
        {
            case GridInterpolationMethod.Bilinear: return new BilinearInterpolator(inputGrid);
            case GridInterpolationMethod.Biquadratic: return new BiquadraticInterpolator(inputGrid);
            case GridInterpolationMethod.BicubicSpline: return new BicubicSplineInterpolator(inputGrid);
            default: return new NoInterpolator();
        }
    }

    /// <summary>
    /// Calculates the grid indeces if the centre and the area extension of a grid have been defined.
    /// </summary>
    /// <param name="correctionCoordinate">Point or coordinate which designates the method of the solution equation.</param>
    /// <param name="interpolationMethod">Kind of interpolation method which shall be used.</param>
    /// <returns>
    ///     <para>A jagged array with the grid indeces, row by row, and the origin of the model area.</para>
    /// </returns>
    private (Int32[][] Indeces, (Double Abscissa, Double Ordinate) ModelAreaOrigin) CalculateIndicesForArea(ICoordinatePair<Double> correctionCoordinate, GridInterpolationMethod interpolationMethod)
    {
        // The grid origin lies half a cell outside the first residual column. For a coordinate
        // exactly at OriginOfGrids, 0 + 1.5 floors to 1, so startX is 1 and the cell origin is
        // OriginOfGrids - 0.5 * extension.
        const Double limit = 1.5;

        (Double abscissa, Double ordinate) marginSouthWest = (
            (correctionCoordinate.Abscissa - this.residuals.OriginOfGrids.Abscissa) / this.residuals.GridAreaExtension.Abscissa + limit,
            (this.residuals.OriginOfGrids.Ordinate - correctionCoordinate.Ordinate) / this.residuals.GridAreaExtension.Ordinate + limit
        );

        // Negative margins are clamped so positions west or north of the grid map to the first
        // cell.
        if (marginSouthWest.abscissa < 0)
        {
            marginSouthWest.abscissa = 0;
        }

        if (marginSouthWest.ordinate < 0)
        {
            marginSouthWest.ordinate = 0;
        }

        marginSouthWest.abscissa = Math.Floor(marginSouthWest.abscissa);
        marginSouthWest.ordinate = Math.Floor(marginSouthWest.ordinate);

        Int32 startX = (Int32)marginSouthWest.abscissa;
        Int32 startY = (Int32)marginSouthWest.ordinate;

        // A stencil column outside 0..3 would wrap into a neighbouring grid row, where its index
        // can still pass a 0..15 check; such a stencil is moved below the grid so the callers'
        // 0..15 check rejects it.
        Int32 firstColumn = interpolationMethod == GridInterpolationMethod.Bilinear ? startX : startX - 1;
        Int32 lastColumn = interpolationMethod == GridInterpolationMethod.BicubicSpline ? startX + 2 : startX + 1;
        if (firstColumn < 0 || lastColumn > 3)
        {
            startY = 5;
        }

        //Calculate position of the first control point which lays in the grid area.
        (Double abscissa, Double ordinate) origin = (this.residuals.OriginOfGrids.Abscissa + (marginSouthWest.abscissa - limit) * this.residuals.GridAreaExtension.Abscissa, this.residuals.OriginOfGrids.Ordinate - (marginSouthWest.ordinate - limit) * this.residuals.GridAreaExtension.Ordinate);

        switch (interpolationMethod)
        {
            case GridInterpolationMethod.Bilinear:

                //  O---O
                //  |   |
                //  O---O
                return (new Int32[][] { new Int32[] { startY * 4 + startX, startY * 4 + startX + 1 }, new Int32[] { (startY + 1) * 4 + startX, (startY + 1) * 4 + startX + 1 } }, origin);

            // Wider stencils reach one row and column back. A start of 0 therefore yields -1, and
            // the callers reject it with their 0..15 check.
            case GridInterpolationMethod.Biquadratic:

                //  O---O---O
                //  |   |   |
                //  O-->O   O
                //  |       |
                //  O---O---O

                return (new Int32[][]
                {
                    new Int32[] { (startY - 1) * 4 + startX - 1, (startY - 1) * 4 + startX, (startY - 1) * 4 + startX + 1 },
                    new Int32[] { startY * 4 + startX - 1, startY * 4 + startX, startY * 4 + startX + 1 },
                    new Int32[] { (startY + 1) * 4 + startX - 1, (startY + 1) * 4 + startX, (startY + 1) * 4 + startX + 1 }
                }, origin);

            case GridInterpolationMethod.BicubicSpline:

                //  O---O---O---O
                //  |   |   |   |
                //  O-->O   O   O
                //  |           |
                //  O   O   O   O
                //  |            
                //  O---O---O---O

                return (new Int32[][]
                {
                    new Int32[] { (startY - 1) * 4 + startX - 1, (startY - 1) * 4 + startX, (startY - 1) * 4 + startX + 1, (startY - 1) * 4 + startX + 2 },
                    new Int32[] { startY * 4 + startX - 1, startY * 4 + startX, startY * 4 + startX + 1, startY * 4 + startX + 2 },
                    new Int32[] { (startY + 1) * 4 + startX - 1, (startY + 1) * 4 + startX, (startY + 1) * 4 + startX + 1, (startY + 1) * 4 + startX + 2 },
                    new Int32[] { (startY + 2) * 4 + startX - 1, (startY + 2) * 4 + startX, (startY + 2) * 4 + startX + 1, (startY + 2) * 4 + startX + 2 }
                }, origin);

            // Callers check gridPoints first, so this branch is never reached from them.
            default:
                return (Array.Empty<Int32[]>(), origin);
        }
    }

    /// <summary>
    /// Notifies the handlers about new grid values in the background.
    /// </summary>
    /// <param name="easting">Easting of the grid origin.</param>
    /// <param name="northing">Northing of the grid origin.</param>
    /// <param name="gridCellValues">Values of the grid cells.</param>
    private void AssignGridValues(Double easting, Double northing, Double[][] gridCellValues)
    {
        UpdateNotifier notifier = new UpdateNotifier();
        notifier.owner = this;
        notifier.abscissa = northing;
        notifier.ordinate = easting;
        notifier.grid = gridCellValues;

        // With no subscribers, no background task is started.
        if (this.interpolatorUpdated == null)
        {
            return;
        }

        // The event runs on the thread pool, so handlers may run after later setups and must not
        // assume any order.
        if (typeof(T) == typeof(GeographicPoint))
        {
            Task.Run(new Action(notifier.RaiseHorizontal));
            return;
        }

        if (typeof(T) == typeof(TopocentricPoint))
        {
            Task.Run(new Action(notifier.RaiseVertical));
        }
    }

    /// <summary>
    /// Raises a event for an updated interpolator.
    /// </summary>
    /// <param name="e">Event arguments with the updated grid.</param>
    private void OnInterpolatorUpdated(EventArgs e)
    {
        // A local copy keeps a concurrent removal from clearing the field between the null check
        // and the call.
        EventHandler<InterpolatorUpdatedEventArgs<T>> handler = this.interpolatorUpdated;

        if (handler == null)
        {
            return;
        }

        handler.Invoke(this, e as InterpolatorUpdatedEventArgs<T>);
    }

    /// <summary>
    /// Determines if a required position is within the area of the horizontal grid.
    /// </summary>
    /// <returns><c>true</c> if the position is within the area.</returns>
    private Boolean IsInHorizontalGridArea(T destinationCoordinate)
    {
        //  M---M---M
        //  |   |   |
        //  N---N---N
        //  |   |   |
        //  M---M---M
        if (destinationCoordinate.Abscissa <= this.northEasternCornerHorizontalGridArea.Easting
            && destinationCoordinate.Abscissa >= this.southWesternCornerHorizontalGridArea.Easting
            && destinationCoordinate.Ordinate <= this.northEasternCornerHorizontalGridArea.Northing
            && destinationCoordinate.Ordinate >= this.southWesternCornerHorizontalGridArea.Northing)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Determines if a required position is within the area of the vertical grid.
    /// </summary>
    /// <returns><c>true</c> if the position is within the area.</returns>
    private Boolean IsInVerticalGridArea(T destinationCoordinate)
    {
        //  M---M---M
        //  |   |   |
        //  N---N---N
        //  |   |   |
        //  M---M---M
        if (destinationCoordinate.Abscissa <= this.northEasternCornerVerticalGridArea.Easting
            && destinationCoordinate.Abscissa >= this.southWesternCornerVerticalGridArea.Easting
            && destinationCoordinate.Ordinate <= this.northEasternCornerVerticalGridArea.Northing
            && destinationCoordinate.Ordinate >= this.southWesternCornerVerticalGridArea.Northing)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Interpolates the horizontal correction for a coordinate.
    /// </summary>
    /// <param name="request">Coordinate which shall be transformed.</param>
    /// <returns>Corrections by easting and northing.</returns>
    private (Double Easting, Double Northing) ApproximateCorrection(T request)
    {
        // These are fractional cell coordinates. The ordinate counts southward because northing
        // falls from the cell origin.
        Double abscissa = (request.Abscissa - this.horizontalGridOrigin.Easting) / this.residuals.GridAreaExtension.Abscissa;
        Double ordinate = (this.horizontalGridOrigin.Northing - request.Ordinate) / this.residuals.GridAreaExtension.Ordinate;

        return (this.horizontalShiftByEasting.Interpolate(abscissa, ordinate), this.horizontalShiftByNorthing.Interpolate(abscissa, ordinate));
    }

    /// <summary>
    /// Interpolates the vertical correction for a coordinate.
    /// </summary>
    /// <param name="request">Coordinate which shall be transformed.</param>
    /// <returns>Correction of the height.</returns>
    private Double ApproximateCorrectionForHeight(T request)
    {
        return this.verticalShifts.Interpolate((request.Abscissa - this.verticalGridOrigin.Easting) / this.residuals.GridAreaExtension.Abscissa, (this.verticalGridOrigin.Northing - request.Ordinate) / this.residuals.GridAreaExtension.Ordinate);
    }

    /// <summary>
    /// Calculation of the necessary grid conditions for the horizontal correction.
    /// </summary>
    private Boolean CorrectionSetupHorizontal(T correctionCoordinate)
    {
        // For an unsupported interpolation method, setup fails and the previous interpolators stay
        // active.
        if (!this.gridPoints.ContainsKey(this.residuals.HorizontalInterpolationMethod))
        {
            return false;
        }

        Int32 numberOfGridPoints = this.gridPoints[this.residuals.HorizontalInterpolationMethod];
        (Int32[][] solutionEquations, (Double Easting, Double Northing) horizontalGridOriginXorY) = this.CalculateIndicesForArea(correctionCoordinate, this.residuals.HorizontalInterpolationMethod);

        Double[][] crossCorrectionShiftsEasting, slantCorrectionShiftsNorthing;
        List<T> setOfResidual = new List<T>();
        setOfResidual.AddRange(this.residuals.Residuals);

        crossCorrectionShiftsEasting = new Double[numberOfGridPoints][];
        slantCorrectionShiftsNorthing = new Double[numberOfGridPoints][];

        for (Int32 i = 0; i < numberOfGridPoints; i++)
        {
            crossCorrectionShiftsEasting[i] = new Double[numberOfGridPoints];
            slantCorrectionShiftsNorthing[i] = new Double[numberOfGridPoints];

            for (Int32 j = 0; j < numberOfGridPoints; j++)
            {
                // Indices outside the 16 residuals mean the stencil leaves the grid. The method
                // returns before any field is changed.
                if (solutionEquations[i][j] < 0 || solutionEquations[i][j] > 15)
                {
                    return false;
                }

                crossCorrectionShiftsEasting[i][j] = setOfResidual[solutionEquations[i][j]].Abscissa;
                slantCorrectionShiftsNorthing[i][j] = setOfResidual[solutionEquations[i][j]].Ordinate;
            }
        }

        // Interpolators and bounds are replaced only after every index has been validated.
        this.horizontalShiftByEasting = CreateInterpolator(this.residuals.HorizontalInterpolationMethod, crossCorrectionShiftsEasting);
        this.horizontalShiftByNorthing = CreateInterpolator(this.residuals.HorizontalInterpolationMethod, slantCorrectionShiftsNorthing);
        this.horizontalGridOrigin = horizontalGridOriginXorY;
        // The valid area is exactly one cell, with the north-east corner on the origin's northing.
        this.northEasternCornerHorizontalGridArea = (this.horizontalGridOrigin.Easting + this.residuals.GridAreaExtension.Abscissa, this.horizontalGridOrigin.Northing);
        this.southWesternCornerHorizontalGridArea = (this.horizontalGridOrigin.Easting, this.horizontalGridOrigin.Northing - this.residuals.GridAreaExtension.Ordinate);
        // Listeners are notified once per shift component.
        this.AssignGridValues(this.horizontalGridOrigin.Easting, this.horizontalGridOrigin.Northing, crossCorrectionShiftsEasting);
        this.AssignGridValues(this.horizontalGridOrigin.Easting, this.horizontalGridOrigin.Northing, slantCorrectionShiftsNorthing);

        return true;
    }

    /// <summary>
    /// Calculation of the necessary grid conditions for the vertical correction.
    /// </summary>
    private Boolean CorrectionSetupVertical(T correctionCoordinate)
    {
        if (!this.gridPoints.ContainsKey(this.residuals.VerticalInterpolationMethod))
        {
            return false;
        }

        Int32 numberOfGridPoints = this.gridPoints[this.residuals.VerticalInterpolationMethod];
        (Int32[][] solutionEquations, (Double Easting, Double Northing) verticalGridOriginXorY) = this.CalculateIndicesForArea(correctionCoordinate, this.residuals.VerticalInterpolationMethod);

        Double[][] verticalShiftValues;
        T setOfResidual;
        List<T> setOfResidualList = new List<T>();
        setOfResidualList.AddRange(this.residuals.Residuals);

        verticalShiftValues = new Double[numberOfGridPoints][];

        for (Int32 i = 0; i < numberOfGridPoints; i++)
        {
            verticalShiftValues[i] = new Double[numberOfGridPoints];

            for (Int32 j = 0; j < numberOfGridPoints; j++)
            {
                // Same 4 x 4 bounds check as the horizontal setup. Nothing is changed on failure.
                if (solutionEquations[i][j] < 0 || solutionEquations[i][j] > 15)
                {
                    return false;
                }

                setOfResidual = setOfResidualList[solutionEquations[i][j]];

                Double heigthValueOrVerticalShift;
                switch (setOfResidual)
                {
                    case GeographicPoint typedResidual: heigthValueOrVerticalShift = typedResidual.Altitude; break;
                    case TopocentricPoint typedResidual: heigthValueOrVerticalShift = typedResidual.Height; break;
                    // Residuals of any other point type abort the setup with
                    // NotSupportedException.
                    default: throw new NotSupportedException();
                }

                verticalShiftValues[i][j] = heigthValueOrVerticalShift;
            }
        }

        // Interpolator and bounds are replaced only after all values have been read.
        this.verticalShifts = CreateInterpolator(this.residuals.VerticalInterpolationMethod, verticalShiftValues);
        this.verticalGridOrigin = verticalGridOriginXorY;
        this.northEasternCornerVerticalGridArea = (this.verticalGridOrigin.Easting + this.residuals.GridAreaExtension.Abscissa, this.verticalGridOrigin.Northing);
        this.southWesternCornerVerticalGridArea = (this.verticalGridOrigin.Easting, this.verticalGridOrigin.Northing - this.residuals.GridAreaExtension.Ordinate);

        this.AssignGridValues(this.verticalGridOrigin.Easting, this.verticalGridOrigin.Northing, verticalShiftValues);

        return true;
    }

    /// <summary>
    /// Carries the data of an updated grid to the handlers.
    /// </summary>
    private sealed class UpdateNotifier
    {
        /// <summary>
        /// Operation which raises the event.
        /// </summary>
        public GridShiftOperation<T> owner;

        /// <summary>
        /// Abscissa of the grid origin.
        /// </summary>
        public Double abscissa;

        /// <summary>
        /// Ordinate of the grid origin.
        /// </summary>
        public Double ordinate;

        /// <summary>
        /// Values of the grid cells.
        /// </summary>
        public Double[][] grid;

        /// <summary>
        /// Raises the event with a geographic grid origin.
        /// </summary>
        internal void RaiseHorizontal()
        {
            this.owner.OnInterpolatorUpdated(new InterpolatorUpdatedEventArgs<GeographicPoint>(new GeographicPoint((Angle)this.abscissa, (Angle)this.ordinate), this.grid));
        }

        /// <summary>
        /// Raises the event with a topocentric grid origin.
        /// </summary>
        internal void RaiseVertical()
        {
            this.owner.OnInterpolatorUpdated(new InterpolatorUpdatedEventArgs<TopocentricPoint>(new TopocentricPoint((Length)this.ordinate, (Length)this.abscissa), this.grid));
        }
    }
}
