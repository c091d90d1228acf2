using ZalriVia.Business.Kinematics;
using TorlaLin.Enums;

namespace TorlaLin.Structs
{
    /// <summary>
    /// Profile structure.
    /// </summary>
    public struct ProfileStruct
    {
        /// <summary>
        /// Way to choose first point.
        /// </summary>
        public WayToChoosePoint wayToChooseFirstPoint;
        /// <summary>
        /// Way to choose second point.
        /// </summary>
        public WayToChoosePoint wayTooChooseSecondPoint;
        /// <summary>
        /// Type of vector setup.
        /// </summary>
        public TypeOfVectorSetup typeOfVectorSetup;
        /// <summary>
        ///First point.
        /// </summary>
        public dVector3 FirstPoint;
        /// <summary>
        /// Second coordinate.
        /// </summary>
        public dVector3 SecondCoordinate;
        /// <summary>
        /// Grade.
        /// </summary>
        public float Grade;
        /// <summary>
        /// Direction.
        /// </summary>
        public float Direction;
        /// <summary>
        /// Wall grade.
        /// </summary>
        public float WallGrade;
        /// <summary>
        /// Height to bottom.
        /// </summary>
        public float HeightToBottom;
        /// <summary>
        /// Meters to add each end.
        /// </summary>
        public float fMetersToAddEachEnd;
    }
}
