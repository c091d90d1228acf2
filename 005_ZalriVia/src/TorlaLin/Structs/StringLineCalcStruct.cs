using Microsoft.DirectX;
namespace TorlaLin.Structs
{
    /// <summary>
    /// String line calculate structure.
    /// </summary>
    public struct StringLineCalcStruct
    {
        /// <summary>
        /// Inside profile number.
        /// </summary>
        public bool bInsideProfileNumber;
        /// <summary>
        /// Delta value coordinate.
        /// </summary>
        public Vector3 deltaValueCoordinate;
        /// <summary>
        /// Distance.
        /// </summary>
        public float fDistance;
        /// <summary>
        /// Number first point.
        /// </summary>
        public int iNumberFirstPoint;
        /// <summary>
        /// Number second point.
        /// </summary>
        public int iNumberSecondPoint;
        /// <summary>
        /// Angle.
        /// </summary>
        public float fAngle;
        /// <summary>
        /// Same direction as vector.
        /// </summary>
        public bool bSameDirectionAsVector;
    }
}
