namespace TorlaLin.Mathematics.LocalTransformations
{
    /// <summary>
    /// First alternative p 176 in planlegging og handtering
    /// </summary>
    public class XYZTransformation
    {
        private XYZTransformation.XYZParameters hP;


        /// <summary>
        /// Parameterless constructor
        /// </summary>
        /// <remarks> Test purpose only </remarks>
        public XYZTransformation()
        {
            // With the default parameters the translation vector is the default value, a zero
            // offset.
            hP = default(XYZParameters);
        }


        public XYZTransformation(XYZParameters hPIncoming)
        {
            hP = hPIncoming;
        }


        public ZalriVia.Business.Kinematics.dVector3 GetTransformedCoordinates(ZalriVia.Business.Kinematics.dVector3 dCoordinatesIncoming)
        {
            // A pure translation; the offset is added component by component in northing, easting
            // and height order.
            return ZalriVia.Business.Kinematics.dVector3.Add(dCoordinatesIncoming, hP.dCoordinates);
            
        }

        #region struct definition

        /// <summary>
        /// Translation datastruct
        /// </summary>
        public struct XYZParameters
        {

            public ZalriVia.Business.Kinematics.dVector3 dCoordinates;


            public XYZParameters(double dNorthingIncoming, double dEastingIncoming, double dHeightIncoming)
            {
                dCoordinates = new ZalriVia.Business.Kinematics.dVector3(dNorthingIncoming, dEastingIncoming, dHeightIncoming);
            }

                       
        }
        #endregion struct definition

    }
}
