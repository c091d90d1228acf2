using Microsoft.WindowsMobile.DirectX;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelpClasses;
using ZalriVia.MainMenu.BackgroundThreads;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses
{
    class ZalriViaTriangle
    {
        internal int Number_First_Point;
        internal int Number_Second_Point;
        internal int Number_Third_Point;

        //Old style system which works now in GDI and XNA
        internal int iSouthernMostPoint;
        internal int iWesternMostPoint;
        internal int iNorthernMostPoint;
        internal int iEasternMostPoint;

        //Using GDI Triangle
        internal System.Drawing.SolidBrush brushToDraw;
        internal System.Drawing.Pen AroundTrianglePen;

        /// <summary>
        /// 0 means facing along the normal, and 1 means 90 degrees from it. It sets how dark the
        /// triangle is drawn.
        /// </summary>
        internal float fAngleFromLightDirection; //Bruges til at calculate hvor mørkt trekanten skal tegnes. Består af 0-1 for angle, hvor 0 er normalen og 1 er den 90 grader derfra.
        internal float fBarryCenterDistanceFromCamera;
        internal Vector3 vNormal; //Normal vektor for trekant til brug i Phonge lysmodel
        internal Vector3 vBarryCenter; //Barrycenter for trekant til fklilæ
        internal int iNumberInSurfaceFaces; //Number of triangle of child knows how many parents siab

        /// <summary>
        /// Only the pen is created here. The brush is set later by the user of this class, and
        /// Dispose handles both whether or not they were set.
        /// </summary>
        internal ZalriViaTriangle()
        {
            AroundTrianglePen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);            
        }

        internal void Dispose()
        {
            if (brushToDraw != null)
            {
                brushToDraw.Dispose();
            }
            if (AroundTrianglePen != null)
            {
                AroundTrianglePen.Dispose();
            }
        }
    }
}
