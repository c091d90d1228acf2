namespace ZalriVia.Geodesy.GridInterpolations
{
    using System.Collections.Generic;

    /// <summary>
    /// One triangle of a triangle-wise affine transformation file: the identifiers of its three
    /// corner points and the six affine parameters, as the texts of the file line.
    /// </summary>
    internal sealed class Triangle
    {
        private readonly IList<string> pointIds;
        private readonly IList<string> parameters;

        internal Triangle(IList<string> pointIds, IList<string> parameters)
        {
            this.pointIds = pointIds;
            this.parameters = parameters;
        }

        internal IList<string> GetPointIds() => pointIds;

        internal IList<string> GetParameters() => parameters;
    }
}
