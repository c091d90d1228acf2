/*
 * Performs bicubic spline interpolation over a four-by-four block. The constructor estimates, at
 * the four central cells, the value, both first derivatives and the cross derivative from finite
 * differences. It then turns those sixteen values into the sixteen coefficients of a bicubic
 * polynomial. Interpolate multiplies each coefficient by the matching power of abscissa and
 * ordinate and sums the products, so all fitting happens once and each call is a fixed sum.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GridInterpolations.Interpolators {
    public sealed class BicubicSplineInterpolator : IInterpolator {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[] polynomials;

        public BicubicSplineInterpolator(double[][] grid) {
            // link: https://en.wikipedia.org/wiki/Bicubic_interpolation#Bicubic_spline_interpolation

            if(grid == null) throw new ArgumentNullException(nameof(grid));

            double[] separated_hermites;

            // Slots 1 to 16 are used and slot 0 stays 0; with this one-based layout the same index
            // picks a coefficient here and its monomial in Interpolate.
            polynomials = new double[17];

            for(int row = 0; row < Size; row++) {
                // The copy is row-major: grid[row][col] lands at row * 4 + col + 1, so the central
                // cells grid[1][1], grid[1][2], grid[2][1] and grid[2][2] are slots 6, 7, 10 and
                // 11.
                for(int col = 0; col < Size; col++) polynomials[row * Size + col + 1] = grid[row][col];
            }

            // This array is built entirely from the raw samples before any slot is overwritten
            // below; the coefficient writes reuse the same array, so computing these afterwards
            // would read coefficients instead of samples. Entries 1 to 4 are the corner values, 5
            // to 8 the abscissa slopes and 9 to 12 the ordinate slopes, each from a one-sided
            // three-point difference. Entries 13 to 16 are the cross derivatives from centred
            // differences. Each group follows the corner order (0,0), (1,0), (0,1), (1,1).
            separated_hermites = new double[]
            {
                double.NaN,
                polynomials[6],
                polynomials[7],
                polynomials[10],
                polynomials[11],
                (-polynomials[8] + 4 * polynomials[7] - 3 * polynomials[6]) / 2,
                (3 * polynomials[7] - 4 * polynomials[6] + polynomials[5]) / 2,
                (-polynomials[12] + 4 * polynomials[11] - 3 * polynomials[10]) / 2,
                (3 * polynomials[11] - 4 * polynomials[10] + polynomials[9]) / 2,
                (-polynomials[14] + 4 * polynomials[10] - 3 * polynomials[6]) / 2,
                (-polynomials[15] + 4 * polynomials[11] - 3 * polynomials[7]) / 2,
                (3 * polynomials[10] - 4 * polynomials[6] + polynomials[2]) / 2,
                (3 * polynomials[11] - 4 * polynomials[7] + polynomials[3]) / 2,
                (polynomials[1] + polynomials[11] - (polynomials[3] + polynomials[9])) / 4,
                (polynomials[2] + polynomials[12] - (polynomials[4] + polynomials[10])) / 4,
                (polynomials[5] + polynomials[15] - (polynomials[7] + polynomials[13])) / 4,
                (polynomials[6] + polynomials[16] - (polynomials[8] + polynomials[14])) / 4
            };

            // After these writes, slot k holds the coefficient of abscissa^i times ordinate^j,
            // with k = 1 + i + 4j. For a grid whose values equal their column index, the corners
            // are 1, 2, 1 and 2, every abscissa slope is 1 and everything else is 0. Then only
            // slots 1 and 2 end up as 1, so the result is 1 + abscissa.
            polynomials[1] = separated_hermites[1];
            polynomials[2] = separated_hermites[5];
            polynomials[3] = -3 * separated_hermites[1] + 3 * separated_hermites[2] - 2 * separated_hermites[5] - separated_hermites[6];
            polynomials[4] = 2 * separated_hermites[1] - 2 * separated_hermites[2] + separated_hermites[5] + separated_hermites[6];
            polynomials[5] = separated_hermites[9];
            polynomials[6] = separated_hermites[13];
            polynomials[7] = -3 * separated_hermites[9] + 3 * separated_hermites[10] - 2 * separated_hermites[13] - separated_hermites[14];
            polynomials[8] = 2 * separated_hermites[9] - 2 * separated_hermites[10] + separated_hermites[13] + separated_hermites[14];
            polynomials[9] = -3 * separated_hermites[1] + 3 * separated_hermites[3] - 2 * separated_hermites[9] - separated_hermites[11];
            polynomials[10] = -3 * separated_hermites[5] + 3 * separated_hermites[7] - 2 * separated_hermites[13] - separated_hermites[15];
            polynomials[11] = 9 * separated_hermites[1] - 9 * separated_hermites[2] - 9 * separated_hermites[3] + 9 * separated_hermites[4] + 6 * separated_hermites[5] + 3 * separated_hermites[6] - 6 * separated_hermites[7] - 3 * separated_hermites[8] +
                6 * separated_hermites[9] - 6 * separated_hermites[10] + 3 * separated_hermites[11] - 3 * separated_hermites[12] + 4 * separated_hermites[13] + 2 * separated_hermites[14] + 2 * separated_hermites[15] + separated_hermites[16];
            polynomials[12] = -6 * separated_hermites[1] + 6 * separated_hermites[2] + 6 * separated_hermites[3] - 6 * separated_hermites[4] - 3 * separated_hermites[5] - 3 * separated_hermites[6] + 3 * separated_hermites[7] + 3 * separated_hermites[8] -
                4 * separated_hermites[9] + 4 * separated_hermites[10] - 2 * separated_hermites[11] + 2 * separated_hermites[12] - 2 * separated_hermites[13] - 2 * separated_hermites[14] - separated_hermites[15] - separated_hermites[16];
            polynomials[13] = 2 * separated_hermites[1] - 2 * separated_hermites[3] + separated_hermites[9] + separated_hermites[11];
            polynomials[14] = 2 * separated_hermites[5] - 2 * separated_hermites[7] + separated_hermites[13] + separated_hermites[15];
            polynomials[15] = -6 * separated_hermites[1] + 6 * separated_hermites[2] + 6 * separated_hermites[3] - 6 * separated_hermites[4] - 4 * separated_hermites[5] - 2 * separated_hermites[6] + 4 * separated_hermites[7] + 2 * separated_hermites[8] -
                3 * separated_hermites[9] + 3 * separated_hermites[10] - 3 * separated_hermites[11] + 3 * separated_hermites[12] - 2 * separated_hermites[13] - separated_hermites[14] - 2 * separated_hermites[15] - separated_hermites[16];
            polynomials[16] = 4 * separated_hermites[1] - 4 * separated_hermites[2] - 4 * separated_hermites[3] + 4 * separated_hermites[4] + 2 * separated_hermites[5] + 2 * separated_hermites[6] - 2 * separated_hermites[7] - 2 * separated_hermites[8] +
                2 * separated_hermites[9] - 2 * separated_hermites[10] + 2 * separated_hermites[11] - 2 * separated_hermites[12] + separated_hermites[13] + separated_hermites[14] + separated_hermites[15] + separated_hermites[16];
        }

        public byte Size => 4;

        public double Interpolate(double abscissa, double ordinate) {
            // Slot 1 + i + 4j holds abscissa^i times ordinate^j, matching the coefficient layout.
            double[] monomials = new double[17]
            {
                double.NaN,
                1,
                abscissa,
                abscissa * abscissa,
                abscissa * abscissa * abscissa,
                ordinate,
                abscissa * ordinate,
                abscissa * abscissa * ordinate,
                abscissa * abscissa * abscissa * ordinate,
                ordinate * ordinate,
                abscissa * ordinate * ordinate,
                abscissa * abscissa * ordinate * ordinate,
                abscissa * abscissa * abscissa * ordinate * ordinate,
                ordinate * ordinate * ordinate,
                abscissa * ordinate * ordinate * ordinate,
                abscissa * abscissa * ordinate * ordinate * ordinate,
                abscissa * abscissa * abscissa * ordinate * ordinate * ordinate
            };
            double result = 0;

            // The loop starts at 1 because slot 0 of monomials is NaN; with index 0 the product 0
            // * NaN would make every result NaN.
            for(int index = 1; index < monomials.Length; index++)
                result += polynomials[index] * monomials[index];

            return result;
        }
    }
}
