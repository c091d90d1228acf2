using ZalriVia;
using ZalriVia.DrawingClasses.GPS_Classes;
using ZalriVia.DrawingClasses.HelpFullClasses;
using Microsoft.DirectX;
using ZalriVia.MachineSensors;

namespace ZalriVia.DrawingClasses.HelpFullClasses
{
    /// <summary>
     /// All the coordinates of the excavator in one struct
     /// </summary>
    public struct ExcavatorCoordinatesStruct
    {
        /// <summary>
        /// Arrays are reference types, so copies of this struct share the same point and part data.
        /// A default instance has both arrays null.
        /// </summary>
        public Vector3[] vPoint;
        public MachinePart[] machinePart;
    }
}
