/*
 * Declares the value types that pass between the XML readers and the writer, nested in StructsUsed
 * so that callers can import them with using static. Each is a plain struct of private fields
 * behind get/set properties with no validation, so a default instance has every number at zero,
 * every flag false and Name null. Because they are value types they are copied on assignment and
 * when passed as arguments, which is why the readers take them by ref.
 */
namespace LocalisationImportExport
{
    public class StructsUsed
    {
        /// <summary>
        /// Filled with Radius and Flattening by the produced-file reader, or marked as WGS84 by the
        /// PCS reader, which leaves both numbers at zero.
        /// </summary>
        public struct EllipsoidParameters
        {
            /// <summary>
            /// Has no member for 0, so a default struct holds an unnamed enum value; TypeSet tells
            /// whether TypeOfEllipsoide was assigned.
            /// </summary>
            public enum TypeOfEllipsoideEnum
            {
                WGS84 = 1
            }
            private bool typeSet;

            public bool TypeSet { get => typeSet; set => typeSet = value; }
            public TypeOfEllipsoideEnum TypeOfEllipsoide { get => typeOfEllipsoide; set => typeOfEllipsoide = value; }
            public double Radius { get => radius; set => radius = value; }
            public double Flattening { get => flattening; set => flattening = value; }

            private TypeOfEllipsoideEnum typeOfEllipsoide;
            private double radius;
            private double flattening;
        }

        /// <summary>
        /// As filled by ReadHelmert, the rotations are in arc-seconds with the sign of the file
        /// value reversed, and Scale is the deviation from 1 in parts per million.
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

            public bool HeightOnLocalCoordinates { get => heightOnLocalCoordinates; set => heightOnLocalCoordinates = value; }
            public double HeightOffset { get => heightOffset; set => heightOffset = value; }
            public bool OnLocalCoordinates { get => onLocalCoordinates; set => onLocalCoordinates = value; }
            public double ShiftX { get => shiftX; set => shiftX = value; }
            public double ShiftY { get => shiftY; set => shiftY = value; }
            public double ShiftZ { get => shiftZ; set => shiftZ = value; }
            public double RotX { get => rotX; set => rotX = value; }
            public double RotY { get => rotY; set => rotY = value; }
            public double RotZ { get => rotZ; set => rotZ = value; }
            public double Scale { get => scale; set => scale = value; }
        }

        /// <summary>
        /// Read and written as the HorizontalAdjustment2d section; every field is a double that
        /// defaults to zero, ScaleFactor included.
        /// </summary>
        public struct HorizontalAdjustementParameters
        {
            /// <summary>
            /// OriginNorth : OriginEast : ScaleFactor : RotationAboutOrigin : TranslationEast : TranslationNorth
            /// </summary>
            private double originNorth;
            private double originEast;
            private double scaleFactor;
            private double rotationAboutOrigin;
            private double translationEast;
            private double translationNorth;

            public double OriginNorth { get => originNorth; set => originNorth = value; }
            public double OriginEast { get => originEast; set => originEast = value; }
            public double ScaleFactor { get => scaleFactor; set => scaleFactor = value; }
            public double RotationAboutOrigin { get => rotationAboutOrigin; set => rotationAboutOrigin = value; }
            public double TranslationEast { get => translationEast; set => translationEast = value; }
            public double TranslationNorth { get => translationNorth; set => translationNorth = value; }
        }
        /// <summary>
        /// OriginLat and OriginLong are in degrees when set by ReadHelmert; when read from a
        /// produced file with North false, ReadTransverseMercatorDetails negates OriginLat.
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

            public bool North { get => north; set => north = value; }
            public bool East { get => east; set => east = value; }
            public double OriginLat { get => originLat; set => originLat = value; }
            public double OriginLong { get => originLong; set => originLong = value; }
            public double OriginNorth { get => originNorth; set => originNorth = value; }
            public double OriginEast { get => originEast; set => originEast = value; }
            public double ScaleFactor { get => scaleFactor; set => scaleFactor = value; }
        }

        public enum ProjectionUsed
        {
            TransverseMercator = 1
        }

        /// <summary>
        /// Holds both a geographic position (Latitude, Longitude and Height, from pos elements) and
        /// a local one (X, Y and Z, from lpos elements); ReadHelmert fills only one of the two
        /// halves in each instance.
        /// </summary>
        public struct Vector3
        {
            public double X { get => x; set => x = value; }
            public double Y { get => y; set => y = value; }
            public double Z { get => z; set => z = value; }
            public double Latitude { get => lat; set => lat = value; }
            public double Longitude { get => longiutde; set => longiutde = value; }
            public double Height { get => height; set => height = value; }
            public string Name { get => name; set => name = value; }

            private double x;
            private double y;
            private double z;
            private double lat;
            private double longiutde;
            private double height;
            private string name;
        }


        /// <summary>
        /// Read and written as the VerticalAdjustment section; every value defaults to zero.
        /// </summary>
        public struct VerticalAdjustementParameters
        {
            private double constantAdjusment;
            private double slopeNorth;
            private double slopeEast;
            private double originNorth;
            private double originEast;

            public double ConstantAdjustment { get => constantAdjusment; set => constantAdjusment = value; }
            public double SlopeNorth { get => slopeNorth; set => slopeNorth = value; }
            public double SlopeEast { get => slopeEast; set => slopeEast = value; }
            public double OriginNorth { get => originNorth; set => originNorth = value; }
            public double OriginEast { get => originEast; set => originEast = value; }
        }
    }
}
