using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Mathematics.Projections
{
    /// <summary>
    /// Dutch national grid (RD, Rijksdriehoeksmeting) from ETRS89 geographic coordinates, by the
    /// published approximation polynomials of the RD-to-ETRS89 transformation (Schreutelkamp and
    /// Strang van Hees), about a metre off at the edges of the country. The height is handed on
    /// unchanged; the program's own geoid step turns it into a height above NAP.
    /// ErrorSituation is what reading the transformation's grid files gives back.
    /// </summary>
    public class DutchProjections
    {
        public enum ErrorSituation
        {
            OK,
            CouldNotReadFile
        }

        private const double dLatitudeAmersfoort = 52.15517440;
        private const double dLongitudeAmersfoort = 5.38720621;
        private const double dXAmersfoort = 155000.0;
        private const double dYAmersfoort = 463000.0;

        // {power of the latitude difference, power of the longitude difference, coefficient}
        private static readonly double[,] R =
        {
            { 0, 1, 190094.945 }, { 1, 1, -11832.228 }, { 2, 1, -114.221 }, { 0, 3, -32.391 }, { 1, 0, -0.705 },
            { 3, 1, -2.340 }, { 1, 3, -0.608 }, { 0, 2, -0.008 }, { 2, 3, 0.148 }
        };
        private static readonly double[,] S =
        {
            { 1, 0, 309056.544 }, { 0, 2, 3638.893 }, { 2, 0, 73.077 }, { 1, 2, -157.984 }, { 3, 0, 59.788 },
            { 0, 1, 0.433 }, { 2, 2, -6.439 }, { 1, 1, -0.032 }, { 0, 4, 0.092 }, { 1, 4, -0.054 }
        };

        private readonly MainMenuForm mainMenuForm;

        public DutchProjections(MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
        }

        /// <summary>
        /// ETRS89 latitude and longitude (degrees) and height to RD X (east), RD Y (north) and the
        /// height.
        /// </summary>
        public void etrs2rdnap(double dLatitudeDegrees, double dLongitudeDegrees, double dHeight, ref double dRDX, ref double dRDY, ref double dHeightOut)
        {
            // Differences from Amersfoort in units of 10 000 arc seconds.
            double dPhi = 0.36 * (dLatitudeDegrees - dLatitudeAmersfoort);
            double dLambda = 0.36 * (dLongitudeDegrees - dLongitudeAmersfoort);
            dRDX = dXAmersfoort + Sum(R, dPhi, dLambda);
            dRDY = dYAmersfoort + Sum(S, dPhi, dLambda);
            dHeightOut = dHeight;
        }

        private static double Sum(double[,] coefficients, double dPhi, double dLambda)
        {
            double dSum = 0;
            for (int i = 0; i < coefficients.GetLength(0); i++)
            {
                dSum += coefficients[i, 2] * System.Math.Pow(dPhi, coefficients[i, 0]) * System.Math.Pow(dLambda, coefficients[i, 1]);
            }
            return dSum;
        }
    }
}
