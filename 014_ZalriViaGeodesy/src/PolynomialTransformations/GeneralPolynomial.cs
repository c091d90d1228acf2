/*
 * Applies a general bivariate polynomial shift of degree 2, 3, 4 or 6 to a planar coordinate pair.
 * The constructor accepts only those four methods and checks the source coefficient count against
 * the number of terms. ConvertDirect scales the offset from the source evaluation point into (u,
 * v). It evaluates one polynomial with the source coefficients for the first ordinate and one with
 * the target coefficients for the second. Both results are divided by the target scale and added
 * to the offset moved onto the target evaluation point.
 */
namespace ZalriVia.Geodesy.PolynomialTransformations
{
    using ZalriVia.Geodesy.GeographicTransformations;
    using ZalriVia.Geodesy.TopocentricTransformations;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    [GeographicTransformation(Forward=true, Reverse=true), TopocentricTransformation(Forward=true, Reverse=true), CoordinateOperationMethod(CoordinateOperationMethod.GeneralPolynomialOfDegree2), CoordinateOperationMethod(CoordinateOperationMethod.GeneralPolynomialOfDegree6), CoordinateOperationMethod(CoordinateOperationMethod.GeneralPolynomialOfDegree4), CoordinateOperationMethod(CoordinateOperationMethod.GeneralPolynomialOfDegree3)]
    public sealed class GeneralPolynomial : PolynomialTransformationBase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeneralPolynomialParameters parameters;

        public GeneralPolynomial(GeneralPolynomialParameters parameters, CoordinateOperationMethod method) : base(parameters, method)
        {
            switch (method)
            {
                case CoordinateOperationMethod.GeneralPolynomialOfDegree2:
                case CoordinateOperationMethod.GeneralPolynomialOfDegree3:
                case CoordinateOperationMethod.GeneralPolynomialOfDegree4:
                case CoordinateOperationMethod.GeneralPolynomialOfDegree6:
                {
                    // A full polynomial of degree n has (n+1)(n+2)/2 terms: 6 for degree 2, 10 for
                    // 3, 15 for 4 and 0x1c = 28 for 6.
                    Dictionary<CoordinateOperationMethod, byte> dictionary = new Dictionary<CoordinateOperationMethod, byte> { { 
                        CoordinateOperationMethod.GeneralPolynomialOfDegree2, 6 }, {
                        CoordinateOperationMethod.GeneralPolynomialOfDegree3, 10 }, {
                        CoordinateOperationMethod.GeneralPolynomialOfDegree4, 15 }, {
                        CoordinateOperationMethod.GeneralPolynomialOfDegree6, 0x1c } };
                    // Only the source coefficient array is checked against the term count; the loop below also
                    // reads GetTargetCoefficients at the same indices.
                    if (parameters.GetSourceCoefficients().Length != dictionary[method])
                    {
                        throw new ArgumentException(bb.aiu());
                    }
                    this.parameters = parameters;
                    return;
                }
            }
            throw new ArgumentOutOfRangeException(d.gk(-88301796));
        }

        protected override (double abscissa, double ordinate) ConvertDirect(double abscissa, double ordinate)
        {
            double sourceScale = this.parameters.GetSourceScale();
            double targetScale = this.parameters.GetTargetScale();
            double sourceOrdinate1 = this.parameters.GetSourceOrdinate1();
            double sourceOrdinate2 = this.parameters.GetSourceOrdinate2();
            // u and v are source-scaled differences; with scale 2, point (103, 51) and evaluation
            // point (100, 50), u = 6 and v = 2.
            double u = sourceScale * (abscissa - sourceOrdinate1);
            double v = sourceScale * (ordinate - sourceOrdinate2);
            byte index = 0;
            double deltaAbscissa = 0.0;
            double deltaOrdinate = 0.0;
            int degree;
            switch (base.Method)
            {
                case CoordinateOperationMethod.GeneralPolynomialOfDegree2:
                    degree = 2;
                    break;
                case CoordinateOperationMethod.GeneralPolynomialOfDegree3:
                    degree = 3;
                    break;
                case CoordinateOperationMethod.GeneralPolynomialOfDegree4:
                    degree = 4;
                    break;
                case CoordinateOperationMethod.GeneralPolynomialOfDegree6:
                    degree = 6;
                    break;
                default:
                    // Any other method gives degree 0, so only the constant coefficients at index
                    // 0 are added.
                    degree = 0;
                    break;
            }
            // Terms are taken by total degree i, then by rising power j of v, so index order is 1,
            // u, v, u², uv, v² and so on; one shared index walks both coefficient arrays in step,
            // making 6 reads for degree 2.
            for (int i = 0; i <= degree; i++)
            {
                for (int j = 0; j <= i; j++)
                {
                    // Math.Pow(0, 0) is 1, so the constant term is added even when the point is
                    // the evaluation point itself.
                    deltaAbscissa += ((this.parameters.GetSourceCoefficients()[index] * Math.Pow(u, i - j)) * Math.Pow(v, j));
                    deltaOrdinate += ((this.parameters.GetTargetCoefficients()[index++] * Math.Pow(u, i - j)) * Math.Pow(v, j));
                }
            }
            deltaAbscissa /= targetScale;
            deltaOrdinate /= targetScale;
            // The shift lands on the unscaled offset plus the target evaluation point rather than
            // on the input coordinate.
            double resultAbscissa = ((abscissa - sourceOrdinate1) + this.parameters.GetTargetOrdinate1()) + deltaAbscissa;
            return (resultAbscissa, (((ordinate - sourceOrdinate2) + this.parameters.GetTargetOrdinate2()) + deltaOrdinate));
        }
    }
}
