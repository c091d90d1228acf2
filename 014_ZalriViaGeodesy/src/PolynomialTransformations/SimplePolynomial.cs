/*
 * Evaluates a complete degree-2 polynomial in two input coordinates to produce a pair of output
 * coordinates, with the coefficients taken from a SimplePolynomialParameters set. The constructor
 * accepts only the SimplePolynomialOfDegree2 method and exactly six A coefficients, and then keeps
 * the parameter set. ConvertDirect walks the six terms in triangular order and sums the A and B
 * polynomials in the same pass.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security.Cryptography.Xml;
using ApplicationException = System.ApplicationException;

namespace ZalriVia.Geodesy.PolynomialTransformations
{
    /// <summary>
    /// Represents the conversion of the geodetic coordinates to the projection plane.
    /// <remarks>This type of transformation should not be used as a projection operation, however is used 
    /// as a supplementary type for the further conversion of the projection output coordinates to the
    /// output rectangular coordinates.</remarks>
    /// </summary>
    [GeographicTransformations.GeographicTransformation(Forward = true, Reverse = true)]
    [TopocentricTransformations.TopocentricTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.SimplePolynomialOfDegree2)]
    public sealed class SimplePolynomial : PolynomialTransformationBase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SimplePolynomialParameters Definition;

        public SimplePolynomial(SimplePolynomialParameters parameters, CoordinateOperationMethod method) : base(parameters, method)
        {
            switch (method)
            {
                case CoordinateOperationMethod.SimplePolynomialOfDegree2:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(method));
            }

            var d = new Dictionary<CoordinateOperationMethod, byte>
            {
                {CoordinateOperationMethod.SimplePolynomialOfDegree2, 6}
            };
            // Only the A count is checked; six is the number of terms in a full degree-2
            // polynomial.
            if (parameters.GetCoefficientsA().Length != d[method])
            {
                throw new ArgumentException(Resources.Interaction.WrongNumberOfCoefficients);
            }
            else
            {
                Definition = parameters;
            }
        }

        protected override (double abscissa, double ordinate) ConvertDirect(double abscissa, double ordinate)
        {
            var counter = 0;
            double y;
            var c = 0.0;
            var d = 0.0;
            switch (Method)
            {
                case CoordinateOperationMethod.SimplePolynomialOfDegree2:
                    y = 2;
                    break;
                default:
                    y = 0;
                    break;
            }

            var maxDegreeV = y;
            
            // Terms run by total degree u and, within a degree, by the ordinate exponent v, so
            // counter 0 to 5 meets 1, x, y, x², xy and y²; Math.Pow(0, 0) is 1, so the constant
            // term still counts when either input is 0.
            for (var u = 0; u <= maxDegreeV ; u++)
            {
                for (int v = 0; v <= u; v++)
                {
                    c += Definition.GetCoefficientsA()[counter] * Math.Pow(abscissa, u - v) * Math.Pow(ordinate, v);
                    d += Definition.GetCoefficientsB()[counter++] * Math.Pow(abscissa, u - v) * Math.Pow(ordinate, v);
                }
            }

            // Returns the A polynomial as the new abscissa and the B polynomial as the new
            // ordinate.
            return (c, d);
        }
    }
}
