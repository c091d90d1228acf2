using System;

namespace ZalriVia.Geodesy.GeocentricTransformations
{
    /// <summary>
    /// Specifies a class represents a geocentric transformation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class GeocentricTransformationAttribute : CoordinateOperationAttribute
    {
    }
}
