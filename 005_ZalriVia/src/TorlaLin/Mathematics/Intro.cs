namespace TorlaLin.Mathematics
{
    /// <summary>
    /// Constants the projection and transformation code shares: degree/radian factors, and the
    /// name stored for "no transformation chosen" (the same "sNone" the settings hold).
    /// </summary>
    public static class Intro
    {
        public const double degtorad = System.Math.PI / 180.0;
        public const double radtodeg = 180.0 / System.Math.PI;
        public const string SNone = "sNone";
    }
}
