using ZalriVia.Business.Kinematics;
using TorlaLin.Enums;

namespace TorlaLin.Structs
{
    /// <summary>
    /// Plane structure.
    /// </summary>
    public struct PlaneStruct
    {
        /// <summary>
        /// First coordinate.
        /// </summary>
        public dVector3 FirstCoordinate;
        /// <summary>
        /// Way to choose first point.
        /// </summary>
        public WayToChoosePoint wayToChooseFirstPoint;
    }
}
