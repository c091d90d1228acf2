/*
 * Reads localisation parameters from two XML layouts into structs that the caller passes by ref.
 * ReadInfoPCSFile scans a PCS file for Main. ExtractMainHorizontal then reads Main's own
 * attributes, the point elements with their WGS84 and Local children, and HelmertParameters. At
 * </Main> it builds a transverse Mercator origin from the mean WGS84 position of the active
 * points. ReadInfoZalriViaProducedFile scans for the four group elements that WriteToXML writes
 * and passes the shared XmlTextReader to one extractor per group; each extractor advances that
 * reader to its group's end tag, and the outer loop then resumes after the group. Every number
 * passes through UnitConverter.GetDouble, so a point and a comma are both accepted as the decimal
 * separator.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using static LocalisationImportExport.StructsUsed;

namespace LocalisationImportExport
{
    /// <summary>
    /// Holds no state: each method works only on its arguments, and the one XmlTextReader is passed
    /// down from the public methods, so each helper continues from wherever its caller stopped.
    /// </summary>
    public static class ReadInfoFromXML
    {
        /// <summary>
        /// Looks only for Main elements and skips everything else. Each Main resets the ellipsoid
        /// to a WGS84-typed struct whose Radius and Flattening stay 0. transverseMercatorParams is
        /// replaced only if the matching &lt;/Main&gt; is reached, and helmert keeps any field the
        /// file does not set. If several Main elements appear, the last one decides the ellipsoid
        /// and the projection.
        /// </summary>
        public static void ReadInfoPCSFile(string filePath, ref TransverseMercatorParameters transverseMercatorParams, ref EllipsoidParameters ellipsoidParams,
                                             ref HelmertSevenPointTransformation helmert)
        {
            using (XmlTextReader reader = new XmlTextReader(filePath))
            {
                // With no resolver, the reader does not fetch external resources such as DTDs that
                // the file refers to.
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (reader.Name)
                            {
                                case "Main": //TransverseMercator
                                    ellipsoidParams = new EllipsoidParameters();
                                    ellipsoidParams.TypeSet = true;
                                    ellipsoidParams.TypeOfEllipsoide = EllipsoidParameters.TypeOfEllipsoideEnum.WGS84;
                                    // The reader is still on the Main start tag, which lets the
                                    // helper read Main's own attributes before it moves on to the
                                    // children. When the helper returns, the reader sits on
                                    // </Main> and this loop carries on after it.
                                    ExtractMainHorizontal(ref helmert, reader, ref transverseMercatorParams);
                                    break;
                                default:
                                    // Here continue moves on to the next node, with the same
                                    // effect that break would have.
                                    continue;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads one Main element in three stages: its attributes, then its child elements up to
        /// &lt;/Main&gt;, then a projection built from the collected points. helmert is edited
        /// field by field and never reset, so any value absent from the file keeps whatever the
        /// caller passed in.
        /// </summary>
        private static void ExtractMainHorizontal(ref HelmertSevenPointTransformation helmert, XmlTextReader reader, ref TransverseMercatorParameters trans)
        {
            // MoveToNextAttribute leaves the reader on Main's last attribute. The following Read()
            // still moves on to Main's first child node.
            while (reader.MoveToNextAttribute()) //Read through everything in the height, unit etc. values
            {
                switch (reader.Name)
                {
                    case "Horizontal":
                        {
                            // Only the exact value LocalMultiPoints sets the flag. Any other value
                            // leaves the flag as it was; nothing here sets it to false.
                            if (reader.Value == "LocalMultiPoints")
                                helmert.OnLocalCoordinates = true;
                            break;
                        }
                    case "Vertical":
                        {
                            // Same rule as Horizontal: only the exact value Local sets the flag.
                            if (reader.Value == "Local")
                                helmert.HeightOnLocalCoordinates = true;
                            break;
                        }
                    case "VertOffset":
                        {
                            // Parsed like every other number, so 12.5 and 12,5 give the same
                            // value.
                            helmert.HeightOffset = UnitConverter.GetDouble(reader.Value);
                            break;
                        }
                }
            }

            // wgs84Coordinates collects the positions that are averaged into the projection origin
            // when </Main> is reached.
            List<Vector3> wgs84Coordinates = new List<Vector3>();
            List<Vector3> localCoordinates = new List<Vector3>();
            // temp1 and temp2 are reused for every point and are not cleared between points. A
            // point that omits an attribute therefore inherits the previous point's value for it.
            // List.Add stores a copy of the struct, so later edits do not alter points already
            // added.
            Vector3 temp1 = new Vector3();
            Vector3 temp2 = new Vector3();
            // Tracks whether the current point is active. It starts false, so WGS84 and Local
            // elements seen before any point element with UseH=True are not collected. It keeps
            // its value until the UseH attribute of another point element changes it.
            bool useThisPoint1 = false;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "WGS84":
                                {
                                    while (reader.MoveToNextAttribute())
                                    {
                                        switch (reader.Name)
                                        {
                                            case "Name":
                                                {
                                                    temp1.Name = reader.Value;
                                                    break;
                                                }
                                            case "Lat":
                                                {
                                                    temp1.Latitude = UnitConverter.GetDouble(reader.Value);
                                                    break;
                                                }
                                            case "Long":
                                                {
                                                    temp1.Longitude = UnitConverter.GetDouble(reader.Value);
                                                    break;
                                                }
                                            case "Height":
                                                {
                                                    temp1.Height = UnitConverter.GetDouble(reader.Value);
                                                    break;
                                                }
                                        }
                                    }
                                    // A point is kept only if the active flag is already set when
                                    // its WGS84 element is read. The point element that carries
                                    // UseH must therefore come before its coordinate children.
                                    if (useThisPoint1)
                                        wgs84Coordinates.Add(temp1);
                                    break;
                                }
                            case "Local":
                                {
                                    while (reader.MoveToNextAttribute())
                                    {
                                        switch (reader.Name)
                                        {
                                            case "Name":
                                                {
                                                    temp2.Name = reader.Value;
                                                    break;
                                                }
                                            case "X":
                                                {
                                                    temp2.X = UnitConverter.GetDouble(reader.Value);
                                                    break;
                                                }
                                            case "Y":
                                                {
                                                    temp2.Y = UnitConverter.GetDouble(reader.Value);
                                                    break;
                                                }
                                            case "Z":
                                                {
                                                    temp2.Z = UnitConverter.GetDouble(reader.Value);
                                                    break;
                                                }
                                        }
                                    }
                                    if (useThisPoint1)
                                        localCoordinates.Add(temp2);
                                    break;
                                }
                            case "HelmertParameters":
                                {
                                    while (reader.MoveToNextAttribute())
                                    {
                                        switch (reader.Name)
                                        {
                                            // The x and y are swapped in the PCS XML format
                                            case "ShiftX":
                                                {
                                                    helmert.ShiftY = UnitConverter.GetDouble(reader.Value);
                                                    break;
                                                }
                                            case "ShiftY":
                                                {
                                                    helmert.ShiftX = UnitConverter.GetDouble(reader.Value);
                                                    break;
                                                }
                                            case "ShiftZ":
                                                {
                                                    helmert.ShiftZ = UnitConverter.GetDouble(reader.Value);
                                                    break;
                                                }
                                            case "RotY":
                                                {
                                                    // Rotations swap X and Y just as the shifts do. Each
                                                    // is negated and converted from radians to
                                                    // arc-seconds by multiplying by 180/π and by 3600.
                                                    // For example, RotY = 0.0001 gives RotX =
                                                    // -0.0001·3600·180/π ≈ -20.63.
                                                    helmert.RotX = -UnitConverter.GetDouble(reader.Value) * 3600 * (180.0) / Math.PI;
                                                    break;
                                                }
                                            case "RotX":
                                                {
                                                    helmert.RotY = -UnitConverter.GetDouble(reader.Value) * 3600 * (180.0) / Math.PI;
                                                    break;
                                                }
                                            case "RotZ":
                                                {
                                                    helmert.RotZ = -UnitConverter.GetDouble(reader.Value) * 3600 * (180.0) / Math.PI;
                                                    break;
                                                }
                                            case "Scale":
                                                {
                                                    // In PCS, the scale unit is in "parts per million"
                                                    helmert.Scale = (UnitConverter.GetDouble(reader.Value) - 1) * Math.Pow(10, 6);
                                                    // Worked example: 1.000002 gives (1.000002 - 1)·10^6
                                                    // = 2, and 1 gives 0.
                                                    break;
                                                }
                                        }
                                    }
                                    break;
                                }
                        }

                        // Handle which points are active and which are not at the moment
                        if (reader.Name.ToLower().StartsWith("point"))
                        {
                            //No "active" attribute, only use the points that are "active"
                            while (reader.MoveToNextAttribute())
                            {
                                // The element name is lower-cased before the prefix test, so
                                // Point, POINT1 and point_7 all qualify. Only the UseH attribute
                                // is looked at; a point element without it leaves the active flag
                                // unchanged.
                                switch (reader.Name)
                                {
                                    case "UseH":
                                        {
                                            // Both sides are lower-cased, so True, true and TRUE
                                            // all mark the point as active. Any other value,
                                            // including an empty one, turns the flag off.
                                            if (reader.Value.ToLower() == StringDefinitions.True.ToLower())
                                            {
                                                useThisPoint1 = true;
                                            }
                                            else
                                                useThisPoint1 = false;
                                            break;
                                        }
                                }
                            }
                        }

                        break;
                    // Only </Main> matters here; all other end tags are passed over.
                    case XmlNodeType.EndElement:
                        switch (reader.Name)
                        {
                            case "Main":
                                {
                                    // The projection is built from scratch. Only OriginLat,
                                    // OriginLong and the fixed values below are set, so any
                                    // projection the caller passed in is discarded.
                                    trans = new TransverseMercatorParameters();

                                    // The stored Lat and Long values are averaged and treated as
                                    // radians, then multiplied by 180/π. For points at 1.0 and
                                    // 1.1, the mean of 1.05 becomes about 60.16. With no active
                                    // points, the average is NaN.
                                    trans.OriginLat = GetLatAverage(wgs84Coordinates) * (180.0 / Math.PI);

                                    trans.OriginLong = GetLongAverage(wgs84Coordinates) * (180.0 / Math.PI);

                                    // The scale factor and false origin are fixed values, not read
                                    // from the file. North is set to true, so
                                    // WriteZalriViaDocument later stores OriginLat with its sign
                                    // unchanged.
                                    trans.ScaleFactor = 1.0;
                                    trans.North = true;
                                    trans.East = true;

                                    trans.OriginNorth = 0;
                                    trans.OriginEast = 0;
                                    return;
                                }
                            default:
                                continue;
                        }
                }
            }
        }

        /// <summary>
        /// Arithmetic mean of the Latitude values: for 0.9, 1.0 and 1.1, the sum of 3.0 divided by
        /// 3 gives 1.0. An empty list gives 0.0/0, which is NaN rather than an exception.
        /// </summary>
        private static double GetLatAverage(List<Vector3> wgs84Coordinates)
        {
            double lat = 0.0;
            for (int i = 0; i < wgs84Coordinates.Count; i++)
            {
                lat += wgs84Coordinates[i].Latitude;
            }
            return lat / wgs84Coordinates.Count;
        }

        /// <summary>
        /// Same mean as GetLatAverage but taken over Longitude, with the same NaN result for an
        /// empty list.
        /// </summary>
        private static double GetLongAverage(List<Vector3> wgs84Coordinates)
        {
            double lng = 0.0;
            for (int i = 0; i < wgs84Coordinates.Count; i++)
            {
                lng += wgs84Coordinates[i].Longitude;
            }
            return lng / wgs84Coordinates.Count;
        }

        /// <summary>
        /// Reads a file written by WriteZalriViaDocument. A group that is missing from the file
        /// leaves the caller's struct unchanged.
        /// </summary>
        public static void ReadInfoZalriViaProducedFile(string filePath, ref TransverseMercatorParameters transverseMercatorParams, ref EllipsoidParameters ellipsoidParams,
                                             ref HorizontalAdjustementParameters horizontalAdjustmentParams, ref VerticalAdjustementParameters verticalAdjustmentParams)
        {
            // The file is read forward once, and each group is found by its name as the loop
            // passes it. The groups may therefore appear in any order.
            using (XmlTextReader reader = new XmlTextReader(filePath))
            {
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (reader.Name)
                            {
                                case "Projection": //TransverseMercator
                                    ExtractProjection(ref transverseMercatorParams, reader);
                                    break;
                                case "Ellipsoid":
                                    ExtractEllipsoid(ref ellipsoidParams, reader);
                                    break;
                                case "HorizontalAdjustement":
                                    ExtractHorizontalAdjustment(ref horizontalAdjustmentParams, reader);
                                    break;
                                case "VerticalAdjustement":
                                    ExtractVerticalAdjustment(ref verticalAdjustmentParams, reader);
                                    break;
                                default:
                                    continue;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Starts from a new struct, so every field the group omits is 0, including ScaleFactor. A
        /// repeated child element overwrites the value read earlier.
        /// </summary>
        private static void ExtractHorizontalAdjustment(ref HorizontalAdjustementParameters horizontalAdjustmentParams, XmlTextReader reader)
        {
            horizontalAdjustmentParams = new HorizontalAdjustementParameters();
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            // OriginNorth and OriginEast also occur under Projection and
                            // VerticalAdjustement. They land here only because this loop runs
                            // between <HorizontalAdjustement> and its end tag.
                            case "OriginNorth":
                                // Read() moves from the start tag onto its text node, whose Value
                                // holds the number. An element with no text leaves the reader on
                                // the next node instead, and Double.Parse throws FormatException
                                // for an empty or whitespace Value.
                                reader.Read();
                                horizontalAdjustmentParams.OriginNorth = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "OriginEast":
                                reader.Read();
                                horizontalAdjustmentParams.OriginEast = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "RotationAboutOrigin":
                                reader.Read();
                                horizontalAdjustmentParams.RotationAboutOrigin = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "ScaleFactor":
                                reader.Read();
                                horizontalAdjustmentParams.ScaleFactor = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "TranslationEast":
                                reader.Read();
                                horizontalAdjustmentParams.TranslationEast = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "TranslationNorth":
                                reader.Read();
                                horizontalAdjustmentParams.TranslationNorth = UnitConverter.GetDouble(reader.Value);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // Returning at the group's own end tag hands control back to the outer
                        // loop. Inner end tags such as </OriginNorth> fall through to break.
                        if (reader.Name == "HorizontalAdjustement")
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Works like ExtractHorizontalAdjustment: it starts a new struct, reads one number per
        /// child element, and returns at &lt;/VerticalAdjustement&gt;.
        /// </summary>
        private static void ExtractVerticalAdjustment(ref VerticalAdjustementParameters verticalAdjustmentParams, XmlTextReader reader)
        {
            verticalAdjustmentParams = new VerticalAdjustementParameters();
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "OriginNorth":
                                reader.Read();
                                verticalAdjustmentParams.OriginNorth = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "OriginEast":
                                reader.Read();
                                verticalAdjustmentParams.OriginEast = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "ConstantAdjustment":
                                reader.Read();
                                verticalAdjustmentParams.ConstantAdjustment = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "SlopeEast":
                                reader.Read();
                                verticalAdjustmentParams.SlopeEast = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "SlopeNorth":
                                reader.Read();
                                verticalAdjustmentParams.SlopeNorth = UnitConverter.GetDouble(reader.Value);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.Name == "VerticalAdjustement")
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Does not create a struct itself. Only when the Type text is TransverseMercator is
        /// parsing handed to GetTransverseMercator, which replaces the struct. Elements that come
        /// before Type are not examined, which is why the writer puts Type first.
        /// </summary>
        private static void ExtractProjection(ref TransverseMercatorParameters transverseMercatorParams, XmlTextReader reader)
        {
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "Type":
                                reader.Read();
                                switch (reader.Value)
                                {
                                    case "TransverseMercator":
                                        GetTransverseMercator(ref transverseMercatorParams, reader);
                                        // GetTransverseMercator has already read up to
                                        // </Projection>, so returning here puts the outer loop
                                        // after the group.
                                        return;
                                }
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reads only Radius and Flattening. The new struct leaves TypeSet false and
        /// TypeOfEllipsoide at 0.
        /// </summary>
        private static void ExtractEllipsoid(ref EllipsoidParameters ellipsoidParams, XmlTextReader reader)
        {
            ellipsoidParams = new EllipsoidParameters();
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "Radius":
                                reader.Read();
                                ellipsoidParams.Radius = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "Flattening":
                                reader.Read();
                                ellipsoidParams.Flattening = UnitConverter.GetDouble(reader.Value);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.Name == "Ellipsoid")
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Fills a fresh struct from the Projection children that follow Type. North and East stay
        /// false when their elements are missing, and a false North also makes the end-of-group
        /// step negate OriginLat.
        /// </summary>
        private static void GetTransverseMercator(ref TransverseMercatorParameters transverseMercatorParams, XmlTextReader reader)
        {
            transverseMercatorParams = new TransverseMercatorParameters();
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "OriginLong":
                                reader.Read();
                                transverseMercatorParams.OriginLong = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "OriginLat":
                                reader.Read();
                                transverseMercatorParams.OriginLat = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "OriginNorth":
                                reader.Read();
                                transverseMercatorParams.OriginNorth = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "OriginEast":
                                reader.Read();
                                transverseMercatorParams.OriginEast = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "ScaleFactor":
                                reader.Read();
                                transverseMercatorParams.ScaleFactor = UnitConverter.GetDouble(reader.Value);
                                break;
                            case "North":
                                reader.Read();
                                // Boolean.Parse accepts True or False in any letter case, which
                                // covers what bool.ToString writes. Any other text throws
                                // FormatException.
                                transverseMercatorParams.North = Boolean.Parse(reader.Value);
                                break;
                            case "East":
                                reader.Read();
                                transverseMercatorParams.East = Boolean.Parse(reader.Value);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.Name == "Projection")
                        {
                            // North = false means the latitude is stored unsigned, so it is
                            // negated on reading; the writer negates it back.
                            if (!transverseMercatorParams.North)
                            {
                                transverseMercatorParams.OriginLat = -transverseMercatorParams.OriginLat;
                            }
                            return;
                        }
                        break;
                }
            }
        }
    }
}
