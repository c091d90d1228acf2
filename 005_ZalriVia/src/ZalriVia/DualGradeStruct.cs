/*
 * Groups the settings of a two-grade setup: how each of two points is chosen, the vector setup
 * type, both points, and three float values.
 */
using IxraVo.Vector;

namespace ZalriVia
{
    internal struct DualGradeStruct
    {
        internal WayToChoosePoint wayToChooseFirstPoint;
        internal WayToChoosePoint wayTooChooseSecondPoint;
        internal TypeOfVectorSetup typeOfVectorSetup;
        internal dVector3 FirstPoint;
        internal dVector3 SecondPoint;
        internal float Grade;
        internal float Direction;
        internal float GradeSideWays;
    }
}
