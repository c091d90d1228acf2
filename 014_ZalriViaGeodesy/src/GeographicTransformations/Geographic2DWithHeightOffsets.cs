
namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// Represents the transformation between two geographic 3D coordinate reference systems
    /// with a null change in horizontal datum and a simple vertical offset.
    /// </summary>
    [GeographicTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationMethodAttribute(CoordinateOperationMethod.Geographic2DWithHeightOffsets)]
    public sealed class Geographic2DWithHeightOffsets : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        /// <summary>
        /// The parameter struct is copied in once, so the offsets stay fixed for the life of this
        /// operation.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly Geographic2DWithHeightOffsetsParameters _parameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="Geographic2DWithHeightOffsets"/> class with the specified parameters.
        /// </summary>
        /// <param name="parameters">The <see cref="Geographic2DWithHeightOffsetsParameters"/> transformation parameters.</param> 
        public Geographic2DWithHeightOffsets(Geographic2DWithHeightOffsetsParameters parameters) : 
            base(parameters, CoordinateOperationMethod.Geographic2DWithHeightOffsets) => _parameters = parameters;

        /// <summary>
        /// Applies a forward transformation of the specified point using a current transform.
        /// </summary>
        /// <param name="point">A <see cref="GeographicPoint"/> that contains point ordinates.</param>
        /// <returns>A <see cref="GeographicPoint"/> that presents the forward transformation of the point.</returns>
        public GeographicPoint ConvertForward(GeographicPoint point) => point + _parameters.Offsets;

        /// <summary>
        /// Applies a reverse transformation of the specified point using a current transform.
        /// </summary>
        /// <param name="point">A <see cref="GeographicPoint"/> that contains point ordinates.</param>
        /// <returns>A <see cref="GeographicPoint"/> that presents the reverse transformation of the point.</returns>
        public GeographicPoint ConvertReverse(GeographicPoint point) => point - _parameters.Offsets;
    }
}
