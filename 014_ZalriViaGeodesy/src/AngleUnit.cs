namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Angle units. Each value is the unit code of the geodetic parameter registry, the same way
    /// <see cref="LengthUnit"/> numbers its members; Unknown is 0, so an unset field reads as Unknown.
    /// </summary>
    public enum AngleUnit
    {
        Unknown = 0,
        MilliarcSecond = 1031,
        Radian = 9101,
        Degree = 9102,
        ArcMinute = 9103,
        ArcSecond = 9104,
        Grad = 9105,
        DegreeMinuteSecond = 9107,
        DegreeMinuteSecondHemisphere = 9108,
        Microradian = 9109,
        SexagesimalDms = 9110,
        SexagesimalDM = 9111,
        CentesimalMinute = 9112,
        CentesimalSecond = 9113,
        Mil6400 = 9114,
        DegreeMinute = 9115,
        DegreeHemisphere = 9116,
        HemisphereDegree = 9117,
        DegreeMinuteHemisphere = 9118,
        HemisphereDegreeMinute = 9119,
        HemisphereDegreeMinuteSecond = 9120,
        SexagesimalDmss = 9121,
        // RTCM 3 units; the registry gives them no code, so they are numbered from 20001.
        Microarcsecond = 20001,
        TenthMicroarcsecond = 20002,
        HundredthMicroarcsecond = 20003
    }
}
