/*
 * Translates a 3D coordinate by a fixed offset held in XYZParameters; nothing is rotated or
 * scaled.
 */
using IxraVo;
using IxraVo.Vector;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations
{
    class XYZTransformation
    {
        internal struct XYZParameters
        {
            internal dVector3 dCoordinates;

            internal XYZParameters(double dNorthingIncoming, double dEastingIncoming, double dHeightIncoming)
            {
                this.dCoordinates = new dVector3(dNorthingIncoming, dEastingIncoming, dHeightIncoming);
            }
        }

        private XYZParameters hP;

        internal XYZTransformation()
        {
            // The parameterless constructor leaves dCoordinates at its default value, a zero offset.
            this.hP = new XYZParameters();
        }

        internal XYZTransformation(XYZParameters hPIncoming)
        {
            this.hP = hPIncoming;
        }

        internal dVector3 GetTransformedCoordinates(dVector3 dCoordinatesIncoming)
        {
            // Adds the offset to each axis; for example, (10, 20, 5) with an offset of (1, -2, 0)
            // becomes (11, 18, 5).
            return dVector3.Add(dCoordinatesIncoming, this.hP.dCoordinates); 
        }
    }
}
