/*
 * Forwards the hut's coordinate and triangle collections, untouched, to Hut_ExcavatorModelZero,
 * which does all the hut-specific work.
 */
using System.Drawing;
using ZalriVia.Common;
using ZalriVia.Common.Logging;
using ZalriVia.DrawingClasses.HelpFullClasses;
using ZalriVia.Geodesy;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Device = Microsoft.DirectX.Direct3D.Device;
using Point = System.Drawing.Point;
using Line = Microsoft.DirectX.Direct3D.Line;
using LineCap = System.Drawing.Drawing2D.LineCap;
using Pen = System.Drawing.Pen;
using Rectangle = System.Drawing.Rectangle;
using ZalriVia.Business.Entities;
using Microsoft.Win32;
using ZalriVia.Common.Utilities;

namespace ZalriVia.DrawingClasses
{
    public partial class TriangleExcavatorClass
    {
        /// <summary>
        /// Private, so only code inside TriangleExcavatorClass can call it; this method does no
        /// null check on either argument.
        /// </summary>
        private void AddHutCoordinatesAndTriangles(ToAddExcavatorCoordinate toAddExcavatorCoordinateIncoming, ToAddExcavatorTriangle toAddExcavatorTriangleIncoming)
        {
            // Arguments go through in the order received, coordinates first, then triangles.
            Hut_ExcavatorModelZero(toAddExcavatorCoordinateIncoming, toAddExcavatorTriangleIncoming);
        }
    }
}
