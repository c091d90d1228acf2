using System.Drawing;
using ZalriVia;
using ZalriVia.DrawingClasses.GPS_Classes;
using ZalriVia.DrawingClasses.HelpFullClasses;
using Microsoft.DirectX;
using ZalriVia.MachineSensors;
using System;

namespace ZalriVia.DrawingClasses.HelpFullClasses
{
    /// <summary>
     /// An Excavator triangle
     /// </summary>
    public struct ExcavatorTriangle
    {
        /// <summary>
         /// 3 points of the Triangle
         /// </summary>
        public Int32 Number_First_Point, Number_Second_Point, Number_Third_Point;

        /// <summary>
         /// The Barry center of the triangle
         /// </summary>
        public Vector3 vBarryCenter;

        /// <summary>
         /// The Normal of the triangle
         /// </summary>
        public Vector3 vNormal;

        /// <summary>
         /// the fill color required for this triangle
         /// </summary>
        public SolidBrush TriangleBrush;

        /// <summary>
         /// The nameofthe Machine part that triangle corresponds to
         /// </summary>
        public MachinePart machinePart;

        /// <summary>
         /// The maximum shade of red for this triangle
         /// </summary>
        public Int32 iRMax;
        /// <summary>
        /// The maximum shade of green for this triangle
        /// </summary>
        public Int32 iGMax;
        /// <summary>
        /// The maximum shade of blue for this triangle
        /// </summary>
        public Int32 iBMax;

        /// <summary>
        /// Angle between this triangle and the light direction. TriangleBrush is a disposable
        /// reference, so every copy of this struct shares one brush. Disposing it through any copy
        /// leaves the others holding a disposed brush. The colour maxima are separate values, kept
        /// apart from the brush itself.
        /// </summary>
        public float fAngleFromLightDirection;
    }
}
