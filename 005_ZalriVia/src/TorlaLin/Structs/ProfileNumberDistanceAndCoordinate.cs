using Microsoft.DirectX;

namespace TorlaLin.Structs
{
    /// <summary>
    /// Profile number distance and coordinate.
    /// </summary>
    public struct ProfileNumberDistanceAndCoordinate
    {
        /// <summary>
        /// Coordinate.
        /// </summary>
        public Vector3 Coordinate;
        /// <summary>
        /// v normal coordinate.
        /// </summary>
        public Vector3 vNormalCoordinate;
        /// <summary>
        /// Profile number.
        /// </summary>
        public double dProfileNumber;
        /// <summary>
        /// Distance from vector.
        /// </summary>
        public double dDistanceFromVector;
        /// <summary>
        /// Inside profile.
        /// </summary>
        public bool bInsideProfile;
        /// <summary>
        /// Direction.
        /// </summary>
        public float fDirection;
        /// <summary>
        /// Nearest point vector3array.
        /// </summary>
        public int iNearestPointVector3Array;
        /// <summary>
        /// Second point vector3array.
        /// </summary>
        public int iSecondPointVector3Array;
        /// <summary>
        /// Second point clothoid line.
        /// </summary>
        public int iSecondPointClothoidLine;
        /// <summary>
        /// Nearest point clothoid line.
        /// </summary>
        public int iNearestPointClothoidLine;
        /// <summary>
        /// v center line direction vector.
        /// </summary>
        public Vector3 vCenterLineDirectionVector;
        /// <summary>
        /// v start point center line direction vector.
        /// </summary>
        public Vector3 vStartPointCenterLineDirectionVector;
    }
}
