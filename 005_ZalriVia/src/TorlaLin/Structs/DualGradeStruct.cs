using ZalriVia.Business.Kinematics;
using TorlaLin.Enums;
using ZalriVia;

namespace TorlaLin.Structs
{
    /// <summary>
    /// Dual grade structure.
    /// </summary>
    public struct DualGradeStruct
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
        /// First point.
        /// </summary>
        public dVector3 FirstPoint;
        /// <summary>
        /// Second point.
        /// </summary>
        public dVector3 SecondPoint;
        /// <summary>
        /// Grade.
        /// </summary>
        public float Grade;
        /// <summary>
        /// Direction.
        /// </summary>
        public float Direction;
        /// <summary>
        /// Grade side ways.
        /// </summary>
        public float GradeSideWays;
    }
}
