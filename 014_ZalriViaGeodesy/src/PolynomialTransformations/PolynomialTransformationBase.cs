/*
 * Runs a two-ordinate polynomial coordinate operation on geographic and topocentric points, and
 * leaves the actual polynomial to subclasses through ConvertDirect. The constructor reads the
 * stored direction from the parameter collection. Each public Convert method splits a point into
 * an abscissa and an ordinate, passes them to ApplyForward or ApplyReverse, and rebuilds a point
 * of the same kind. Depending on the stored direction, those two methods either evaluate the
 * polynomial directly or call ConvertIteration, which inverts it through repeated ConvertDirect
 * calls.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.PolynomialTransformations
{
    /// <summary>
    /// The base class upon wich to build <see cref="ComplexPolynomial"/> and <see cref="ReversiblePolynomial"/> classes.
    /// </summary>
    public abstract class PolynomialTransformationBase : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, ICoordinateOperation<TopocentricPoint, TopocentricPoint>
    {
        /// <summary>
        /// Stays Forward unless the parameters carry an OperationDirection entry. It decides, in
        /// ApplyForward and ApplyReverse, which way evaluates the polynomial directly and which way
        /// must invert it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly CoordinateOperationDirection direction = CoordinateOperationDirection.Forward;
        /// <summary>
        /// Convergence tolerance for geographic points, computed once from 0.0001 arc-second
        /// through Angle.ToRadian. Topocentric points pass a fixed 0.01 instead.
        /// </summary>
        private static readonly double accuracy = Angle.ToRadian(0.0001, AngleUnit.ArcSecond);

        /// <summary> 
        /// Initializes a new instance of the <see cref="PolynomialTransformationBase"/> class.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="method">The projection method.</param>
        /// <exception cref="ArgumentNullException">parameters is <see langword="null"/>.</exception>
        protected PolynomialTransformationBase(ICoordinateOperationParameters parameters, CoordinateOperationMethod method) : base(parameters, method)
        {
            if (parameters == null) throw new ArgumentNullException(nameof(parameters));
            object operationDirection;
            CoordinateOperationDirection direction = default; 

             // Every entry is scanned, so if several OperationDirection entries appear, the last
             // one holding a direction wins. With none, the field keeps its Forward default.
             foreach (CoordinateOperationParameterEntry parameterEntry in parameters.Parameters)
            {
                if (parameterEntry.Parameter == CoordinateOperationParameter.OperationDirection)
                {
                    operationDirection = parameterEntry.NonNumericalValue;
                    // The direction arrives as a non-numerical value. An entry whose value is not
                    // a CoordinateOperationDirection, including null, is ignored.
                    if (operationDirection is CoordinateOperationDirection value)
                    {
                        direction = value;
                        this.direction = direction;
                    }
                }
            }
        }

        /// <inheritdoc/>
        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            if (point == null) throw new ArgumentNullException(nameof(point));
            // LongitudeFirst decides which angle becomes the abscissa, so the polynomial always
            // sees the point's own axis order.
            var abscissa = point.LongitudeFirst ? Angle.FromRadian(point.Longitude, AngleUnit.Degree) : Angle.FromRadian(point.Latitude, AngleUnit.Degree);
            var ordinate = point.LongitudeFirst ? Angle.FromRadian(point.Latitude, AngleUnit.Degree) : Angle.FromRadian(point.Longitude, AngleUnit.Degree);
            (abscissa, ordinate) = ApplyForward(abscissa, ordinate, accuracy);
            // Both branches pass the latitude-derived value first and the longitude-derived value
            // second, and the flag restores the original axis order. Altitude, epoch and the depth
            // flag are copied unchanged.
            GeographicPoint result = point.LongitudeFirst
                ? new GeographicPoint(Angle.ToRadian(ordinate, AngleUnit.Degree), Angle.ToRadian(abscissa, AngleUnit.Degree), point.Altitude, point.Epoch, true, point.AltitudeIsDepth)
                : new GeographicPoint(Angle.ToRadian(abscissa, AngleUnit.Degree), Angle.ToRadian(ordinate, AngleUnit.Degree), point.Altitude, point.Epoch, false, point.AltitudeIsDepth);

            return result;
        }

        /// <inheritdoc/>
        public TopocentricPoint ConvertForward(TopocentricPoint point)
        {
            if (point == null) throw new ArgumentNullException(nameof(point));
            (double abscissa, double ordinate) = ApplyForward(point[0].Value, point[1].Value, 0.01);
            // Only the first two ordinates are transformed. Height, epoch and classifying
            // parameters are carried over from the input point.
            TopocentricPoint result = new TopocentricPoint(abscissa, ordinate, point.Height, point.Epoch, point.ClassifyingParameters());

            return result;
        }

        /// <inheritdoc/>
        public GeographicPoint ConvertReverse(GeographicPoint point)
        {
            if (point == null) throw new ArgumentNullException(nameof(point));
            var abscissa = point.LongitudeFirst ? Angle.FromRadian(point.Longitude, AngleUnit.Degree) : Angle.FromRadian(point.Latitude, AngleUnit.Degree);
            var ordinate = point.LongitudeFirst ? Angle.FromRadian(point.Latitude, AngleUnit.Degree) : Angle.FromRadian(point.Longitude, AngleUnit.Degree);
            (abscissa, ordinate) = ApplyReverse(abscissa, ordinate, accuracy);
            GeographicPoint result = point.LongitudeFirst
                ? new GeographicPoint(Angle.ToRadian(ordinate, AngleUnit.Degree), Angle.ToRadian(abscissa, AngleUnit.Degree), point.Altitude, point.Epoch, true, point.AltitudeIsDepth)
                : new GeographicPoint(Angle.ToRadian(abscissa, AngleUnit.Degree), Angle.ToRadian(ordinate, AngleUnit.Degree), point.Altitude, point.Epoch, false, point.AltitudeIsDepth);

            return result;
        }

        /// <inheritdoc/>
        public TopocentricPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null) throw new ArgumentNullException(nameof(point));
            (double abscissa, double ordinate) = ApplyReverse(point[0].Value, point[1].Value, 0.01);
            TopocentricPoint result = new TopocentricPoint(abscissa, ordinate, point.Height, point.Epoch, point.ClassifyingParameters());

            return result;
        }

        /// <summary>
        /// Converts the coordinates in direct way.
        /// </summary>
        /// <param name="abscissa">The abscissa value.</param>
        /// <param name="ordinate">The ordinate value.</param>
        protected abstract (double abscissa, double ordinate) ConvertDirect(double abscissa, double ordinate);

        /// <summary>
        /// Converts the coordinates in indirect way.
        /// </summary>
        /// <param name="abscissa">The abscissa value.</param>
        /// <param name="ordinate">The ordinate value.</param>
        /// <param name="accuracy">The accuracy value</param>
        protected virtual (double abscissa, double ordinate) ConvertIteration(double abscissa, double ordinate, double accuracy)
        {
            // The starting guess is ConvertDirect applied to the input point itself.
            double abscissaConverted = ConvertDirect(abscissa, ordinate).abscissa;
            double ordinateConverted = ConvertDirect(abscissa, ordinate).ordinate;

            double abscissaCalculated = abscissaConverted;
            double ordinateCalculated = ordinateConverted;

            // At most 15 correction steps run. If the tolerance is not met by the time i reaches
            // 15, the method returns (NaN, NaN) instead of a partial result.
            for (int i = 0; i < 16; i++)
            {
                if (i == 15)
                {
                    // The procedure did not converge within the desired number of iterations.
                    var notANumber = double.NaN;
                    var result = (notANumber, notANumber);

                    return result;
                }

                (double x, double y) = ConvertDirect(abscissaCalculated, ordinateCalculated);
                // Each step moves the guess by the gap between the input and ConvertDirect of the
                // guess. Example with a polynomial that only adds 0.5 to the abscissa and an input
                // of 10: the guess starts at 10.5 and ConvertDirect gives 11, so the next guess is
                // 10.5 + 10 - 11 = 9.5. ConvertDirect(9.5) then gives 10, the guess stays 9.5, and
                // the loop stops.
                double abscissaNew = abscissaCalculated + abscissa - x;
                double ordinateNew = ordinateCalculated + ordinate - y;
                double abscissaDifference = abscissaCalculated - abscissaNew;
                double ordinateDifference = ordinateCalculated - ordinateNew;
                abscissaCalculated = abscissaNew;
                ordinateCalculated = ordinateNew;

                // Both components must settle within the tolerance. The test measures the size of
                // the last step, not the remaining gap of the result.
                if (Math.Abs(abscissaDifference) <= accuracy && Math.Abs(ordinateDifference) <= accuracy)
                {
                    break;
                }
            }

            (abscissa, ordinate) = (abscissaCalculated, ordinateCalculated);

            return (abscissa, ordinate);
        }

        (double abscissa, double ordinate) ApplyForward(double abscissa, double ordinate, double accuracy)
        {
            (double abscissa, double ordinate) result;

            // With Forward, the forward conversion evaluates the polynomial directly. With
            // Reverse, the polynomial describes the opposite way, so the forward conversion has to
            // invert it.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                    result = ConvertDirect(abscissa, ordinate);
                    break;
                case CoordinateOperationDirection.Reverse:
                    result = ConvertIteration(abscissa, ordinate, accuracy);
                    break;
                // Any value other than the two handled directions throws here, at conversion time.
                default: throw new NotSupportedException();
            }

            return result;
        }

        (double abscissa, double ordinate) ApplyReverse(double abscissa, double ordinate, double accuracy)
        {
            (double abscissa, double ordinate) result;

            // Mirror of ApplyForward: the reverse conversion inverts the polynomial when the
            // stored direction is Forward and evaluates it directly when it is Reverse.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                    result = ConvertIteration(abscissa, ordinate, accuracy);
                    break;
                case CoordinateOperationDirection.Reverse:
                    result = ConvertDirect(abscissa, ordinate);
                    break;
                default: throw new NotSupportedException();
            }

            return result;
        }
    }
}
