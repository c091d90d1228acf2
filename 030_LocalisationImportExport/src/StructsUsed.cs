/*
 * Defines the parameter records passed between the XML readers and the writer: a transverse
 * Mercator projection, an ellipsoid, horizontal and vertical adjustments, a point, and a
 * seven-parameter Helmert transformation. Each record is a struct with plain get/set properties
 * and no validation. They are copied on assignment, so the readers return results by replacing or
 * editing the caller's ref variable. A new instance has every number at 0 and every flag false,
 * which is what a reader that creates one leaves for any value the file lacks.
 */
namespace LocalisationImportExport
{
    /// <summary>
    /// Serves only as a container for the nested types, which the other files reach unqualified
    /// through using static.
    /// </summary>
    public class StructsUsed
    {
        #region Enumerators
        //Current enums import
        public enum ProjectionUsed
        {
            /// <summary>
            /// 1 is the only named value; the default value 0 has no name.
            /// </summary>
            TransverseMercator = 1
        }

        /// <summary>
        /// In the PCS import, OriginLat and OriginLong hold degrees converted from the averaged
        /// point positions. In the ZalriVia file, they hold whatever was written.
        /// </summary>
        public struct TransverseMercatorParameters
        {
            private bool north;
            private bool east;
            private double originLat;
            private double originLong;
            private double originNorth;
            private double originEast;
            private double scaleFactor;

            /// <summary>
            /// Governs the sign of OriginLat in the ZalriVia file. When North is false, the writer
            /// negates the latitude and the reader negates it back.
            /// </summary>
            public bool North
            {
                get { return north; }
                set { north = value; }
            }

            public bool East
            {
                get { return east; }
                set { east = value; }
            }

            public double OriginLat
            {
                get { return originLat; }
                set { originLat = value; }
            }

            public double OriginLong
            {
                get { return originLong; }
                set { originLong = value; }
            }

            public double OriginNorth
            {
                get { return originNorth; }
                set { originNorth = value; }
            }

            public double OriginEast
            {
                get { return originEast; }
                set { originEast = value; }
            }

            /// <summary>
            /// The PCS import sets this to 1.0. A ZalriVia Projection group without ScaleFactor
            /// leaves it at 0.
            /// </summary>
            public double ScaleFactor
            {
                get { return scaleFactor; }
                set { scaleFactor = value; }
            }
        }

        /// <summary>
        /// TypeSet and TypeOfEllipsoide are set only by the PCS import. The ZalriVia file stores
        /// just Radius and Flattening.
        /// </summary>
        public struct EllipsoidParameters
        {
            /// <summary>
            /// WGS84 is 1, so a new struct holds 0, which matches no named value. TypeSet tells
            /// whether the type was assigned.
            /// </summary>
            public enum TypeOfEllipsoideEnum
            {
                WGS84 = 1
            }

            private bool typeSet;
            private TypeOfEllipsoideEnum typeOfEllipsoide;
            private double radius;
            private double flattening;

            public bool TypeSet
            {
                get { return typeSet; }
                set { typeSet = value; }
            }

            public TypeOfEllipsoideEnum TypeOfEllipsoide
            {
                get { return typeOfEllipsoide; }
                set { typeOfEllipsoide = value; }
            }

            public double Radius
            {
                get { return radius; }
                set { radius = value; }
            }

            public double Flattening
            {
                get { return flattening; }
                set { flattening = value; }
            }
        }

        /// <summary>
        /// The ZalriVia reader starts from a new instance, so any element missing from the group
        /// leaves its field at 0.
        /// </summary>
        public struct HorizontalAdjustementParameters
        {
            private double originNorth;
            private double originEast;
            private double scaleFactor;
            private double rotationAboutOrigin;
            private double translationEast;
            private double translationNorth;

            public double OriginNorth
            {
                get { return originNorth; }
                set { originNorth = value; }
            }

            public double OriginEast
            {
                get { return originEast; }
                set { originEast = value; }
            }

            public double ScaleFactor
            {
                get { return scaleFactor; }
                set { scaleFactor = value; }
            }

            public double RotationAboutOrigin
            {
                get { return rotationAboutOrigin; }
                set { rotationAboutOrigin = value; }
            }

            public double TranslationEast
            {
                get { return translationEast; }
                set { translationEast = value; }
            }

            public double TranslationNorth
            {
                get { return translationNorth; }
                set { translationNorth = value; }
            }
        }

        /// <summary>
        /// Filled the same way as the horizontal parameters: a new instance, with one value per
        /// child of VerticalAdjustement.
        /// </summary>
        public struct VerticalAdjustementParameters
        {
            private double constantAdjustment;
            private double slopeNorth;
            private double slopeEast;
            private double originNorth;
            private double originEast;

            public double ConstantAdjustment
            {
                get { return constantAdjustment; }
                set { constantAdjustment = value; }
            }

            public double SlopeNorth
            {
                get { return slopeNorth; }
                set { slopeNorth = value; }
            }

            public double SlopeEast
            {
                get { return slopeEast; }
                set { slopeEast = value; }
            }

            public double OriginNorth
            {
                get { return originNorth; }
                set { originNorth = value; }
            }

            public double OriginEast
            {
                get { return originEast; }
                set { originEast = value; }
            }
        }

        /// <summary>
        /// Holds either a geographic position (Latitude, Longitude, Height from a WGS84 element) or
        /// a local one (X, Y, Z from a Local element). The PCS reader fills only one set in each
        /// instance.
        /// </summary>
        public struct Vector3
        {
            private double x;
            private double y;
            private double z;
            private double latitude;
            private double longitude;
            private double height;
            private string name;

            public double X
            {
                get { return x; }
                set { x = value; }
            }

            public double Y
            {
                get { return y; }
                set { y = value; }
            }

            public double Z
            {
                get { return z; }
                set { z = value; }
            }

            public double Latitude
            {
                get { return latitude; }
                set { latitude = value; }
            }

            public double Longitude
            {
                get { return longitude; }
                set { longitude = value; }
            }

            public double Height
            {
                get { return height; }
                set { height = value; }
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }
        }

        /// <summary>
        /// Filled by the PCS reader. The shifts and rotations have X and Y crossed relative to the
        /// file, the rotations are negated arc-seconds, and Scale is the difference from 1 in parts
        /// per million. HeightOffset comes from Main's VertOffset attribute.
        /// </summary>
        public struct HelmertSevenPointTransformation
        {
            private bool onLocalCoordinates;
            private bool heightOnLocalCoordinates;
            private double heightOffset;
            private double shiftX;
            private double shiftY;
            private double shiftZ;
            private double rotX;
            private double rotY;
            private double rotZ;
            private double scale;

            public bool HeightOnLocalCoordinates
            {
                get { return heightOnLocalCoordinates; }
                set { heightOnLocalCoordinates = value; }
            }

            public double HeightOffset
            {
                get { return heightOffset; }
                set { heightOffset = value; }
            }

            /// <summary>
            /// Set to true only when Main's Horizontal attribute is LocalMultiPoints; the reader
            /// never sets it to false.
            /// </summary>
            public bool OnLocalCoordinates
            {
                get { return onLocalCoordinates; }
                set { onLocalCoordinates = value; }
            }

            public double ShiftX
            {
                get { return shiftX; }
                set { shiftX = value; }
            }

            public double ShiftY
            {
                get { return shiftY; }
                set { shiftY = value; }
            }

            public double ShiftZ
            {
                get { return shiftZ; }
                set { shiftZ = value; }
            }

            /// <summary>
            /// Arc-seconds after conversion: a file value of 0.0001 rad on RotY becomes about
            /// -20.63 here.
            /// </summary>
            public double RotX
            {
                get { return rotX; }
                set { rotX = value; }
            }

            public double RotY
            {
                get { return rotY; }
                set { rotY = value; }
            }

            public double RotZ
            {
                get { return rotZ; }
                set { rotZ = value; }
            }

            /// <summary>
            /// A file value of 1.000002 is stored as 2.
            /// </summary>
            public double Scale
            {
                get { return scale; }
                set { scale = value; }
            }
        }

        #endregion
    }
}
