/*
 * Applies a complex-number polynomial shift to a planar coordinate pair, accepting only the
 * degree-3 and degree-4 methods. The constructor checks that the coefficient count in
 * ComplexPolynomialParameters matches the degree and keeps the parameters. ConvertDirect forms a
 * scaled complex offset from the source evaluation point and sums coefficient-weighted powers of
 * it. It divides that sum by the target scale and adds it to the offset moved onto the target
 * evaluation point. The degree is read back from the method held by the base class on every call.
 */
namespace ZalriVia.Geodesy.PolynomialTransformations
{
    using ZalriVia.Geodesy.GeographicTransformations;
    using ZalriVia.Geodesy.TopocentricTransformations;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Numerics;

    [CoordinateOperationMethod(CoordinateOperationMethod.ComplexPolynomialOfDegree4)]
    [GeographicTransformation(Forward=true, Reverse=true)]
    [TopocentricTransformation(Forward=true, Reverse=true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.ComplexPolynomialOfDegree3)]
    public sealed class ComplexPolynomial : PolynomialTransformationBase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ComplexPolynomialParameters parameters;

        public ComplexPolynomial(ComplexPolynomialParameters parameters, CoordinateOperationMethod method) : base(parameters, method)
        {
            switch (method)
            {
                case CoordinateOperationMethod.ComplexPolynomialOfDegree3:
                case CoordinateOperationMethod.ComplexPolynomialOfDegree4:
                {
                    // Each complex coefficient takes two doubles, real then imaginary, so degree 3
                    // needs 6 values and degree 4 needs 8; any other method never reaches this
                    // lookup because the switch falls through to the range exception.
                    Dictionary<CoordinateOperationMethod, int> dictionary = new Dictionary<CoordinateOperationMethod, int> { { 
                        CoordinateOperationMethod.ComplexPolynomialOfDegree3, 6 }, {
                        CoordinateOperationMethod.ComplexPolynomialOfDegree4, 8 } };
                    if (parameters.Coefficients().Length != dictionary[method])
                    {
                        throw new ArgumentException(bb.aiu());
                    }
                    this.parameters = parameters;
                    return;
                }
            }
            throw new ArgumentOutOfRangeException(d.gk(-88301755));
        }

        protected override (double abscissa, double ordinate) ConvertDirect(double abscissa, double ordinate)
        {
            double sourceScale = this.parameters.SourceScale();
            double targetScale = this.parameters.TargetScale();
            double sourceOrdinate1 = this.parameters.SourceOrdinate1();
            double sourceOrdinate2 = this.parameters.SourceOrdinate2();
            // z = sourceScale·((x - x0) + i(y - y0)); for example scale 0.5, point (110, 204) and
            // evaluation point (100, 200) give z = 5 + 2i.
            double real = sourceScale * (abscissa - sourceOrdinate1);
            double imaginary = sourceScale * (ordinate - sourceOrdinate2);
            CoordinateOperationMethod method = base.Method;
            int degree = ((method == CoordinateOperationMethod.ComplexPolynomialOfDegree3) ? 3 : ((method == CoordinateOperationMethod.ComplexPolynomialOfDegree4) ? 4 : 0));
            Complex sum = Complex.Zero;
            for (int i = 0; i < degree; i++)
            {
                // Coefficient i is built from slots 2i and 2i+1 and multiplies z to the power i+1,
                // so there is no constant term: degree 3 sums c1·z + c2·z² + c3·z³ using slots 0
                // to 5.
                Complex coefficient = new Complex(this.parameters.Coefficients()[i * 2], this.parameters.Coefficients()[(i * 2) + 1]);
                sum += Complex.Pow(new Complex(real, imaginary), i + 1) * coefficient;
            }
            // The sum goes back to target units, and the shift is added to the unscaled offset
            // from the source point plus the target evaluation point, not to the input coordinate.
            double deltaAbscissa = sum.Real / targetScale;
            double deltaOrdinate = sum.Imaginary / targetScale;
            double resultAbscissa = ((abscissa - sourceOrdinate1) + this.parameters.TargetOrdinate1()) + deltaAbscissa;
            return (resultAbscissa, (((ordinate - sourceOrdinate2) + this.parameters.TargetOrdinate2()) + deltaOrdinate));
        }
    }
}
