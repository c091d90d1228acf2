/*
 * Parses two XML formats into the caller's parameter structs. The structs are passed by ref
 * because they are value types. ReadInfoPCSFile looks for a pcs element, marks the ellipsoid as
 * WGS84 and hands the same reader to ReadHelmert. ReadHelmert takes Helmert parameters from
 * attributes and averages the positions listed under an origin coordinate system into a transverse
 * Mercator origin. ReadInfoZalriViaProducedFile dispatches on four section elements to readers
 * that each replace their struct, fill its fields from child text and return at their own closing
 * tag. Every number goes through UnitConverter.GetDouble, so either a comma or a dot is accepted
 * as the decimal separator.
 */
namespace LocalisationImportExport
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using static LocalisationImportExport.StructsUsed;

    /// <summary>
    /// Holds no state of its own: each public call opens its own reader, and the private readers
    /// share only the XmlTextReader passed to them, whose position is what carries over from one to
    /// the next.
    /// </summary>
    public static class ReadInfoFromXML
    {
        /// <summary>
        /// The structs are only touched when a pcs element is found; with none in the file they
        /// keep whatever the caller passed in. Helmert is filled in place rather than replaced, so
        /// fields without a matching attribute keep the caller's values.
        /// </summary>
        public static void ReadInfoPCSFile(string filePath, ref TransverseMercatorParameters transverseMercatorParams, ref EllipsoidParameters ellipsoidParams, ref HelmertSevenPointTransformation helmert)
        {
            using (var r = new XmlTextReader(filePath.ToString()))
            {
                // A null resolver stops the reader from fetching external resources, such as DTDs,
                // that the file refers to.
                r.XmlResolver = null;
                while (r.Read())
                {
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (r.Name)
                            {
                                case "pcs":
                                    ellipsoidParams = new EllipsoidParameters();
                                    ellipsoidParams.TypeSet = true;
                                    ellipsoidParams.TypeOfEllipsoide = EllipsoidParameters.TypeOfEllipsoideEnum.WGS84;
                                    // ReadHelmert consumes the reader up to the closing pcs tag,
                                    // so the outer loop resumes after that element; a second pcs
                                    // element would be read again over the same structs.
                                    ReadHelmert(ref helmert, r, ref transverseMercatorParams);

                                    break;
                                default:
                                    break;
                            }

                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Works in two phases on one reader: first the attributes of the pcs element itself, then
        /// its descendants until the closing pcs tag. The transverse Mercator struct is only
        /// assigned at that closing tag.
        /// </summary>
        private static void ReadHelmert(ref HelmertSevenPointTransformation helmert, XmlTextReader r, ref TransverseMercatorParameters transverseMercatorParameters)
        {
            while (r.MoveToNextAttribute())
            {
                switch (r.Name)
                {
                    // These flags are only ever set to true here; any other value, or a missing
                    // attribute, leaves the caller's flag as it was.
                    case "heightoffline":
                        if (r.Value == "true")
                            helmert.OnLocalCoordinates = true;
                        // This continue moves to the next attribute of the enclosing while loop,
                        // not merely out of the switch.
                        continue;

                    case "heightonlocal":
                        if (r.Value == "true")
                            helmert.HeightOnLocalCoordinates = true;
                        continue;

                    case "height":
                        helmert.HeightOffset = UnitConverter.GetDouble(r.Value);
                        continue;
                }
            }
            // Geographic points from pos elements and local points from lpos elements are
            // collected only while inside the coordinate system named origin.
            List<Vector3> origin = new List<Vector3>();
            List<Vector3> target = new List<Vector3>();
            // These two structs are reused for every pos and lpos element, and List.Add stores a
            // copy, so an attribute missing from a later element keeps the previous element's
            // value.
            Vector3 originPos = new Vector3();
            Vector3 targetPos = new Vector3();

            // Set by the name attribute of the most recent coordsys element; it decides whether
            // later pos and lpos points are kept.
            bool originInTarget = false;

            while (r.Read())
            {
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:

                        switch (r.Name)
                        {
                            case "pos":
                                while (r.MoveToNextAttribute())
                                {
                                    switch (r.Name)
                                    {
                                        case "name":
                                            originPos.Name = r.Value;
                                            break;

                                        case "b":
                                            originPos.Latitude = UnitConverter.GetDouble(r.Value);
                                            break;

                                        case "l":
                                            originPos.Longitude = UnitConverter.GetDouble(r.Value);
                                            break;

                                        case "h":
                                            originPos.Height = UnitConverter.GetDouble(r.Value);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // A pos that comes before any coordsys element, or under one with
                                // another name, is parsed but dropped.
                                if (originInTarget)
                                    origin.Add(originPos);

                                break;

                            case "lpos":
                                while (r.MoveToNextAttribute())
                                {
                                    switch (r.Name)
                                    {
                                        case "name":
                                            targetPos.Name = r.Value;
                                            break;

                                        case "x":
                                            targetPos.X = UnitConverter.GetDouble(r.Value);
                                            break;

                                        case "y":
                                            targetPos.Y = UnitConverter.GetDouble(r.Value);
                                            break;

                                        case "z":
                                            targetPos.Z = UnitConverter.GetDouble(r.Value);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                if (originInTarget)
                                    target.Add(targetPos);
                                break;

                            // param attributes go straight into the caller's Helmert struct,
                            // whichever coordinate system they appear under.
                            case "param":
                                while (r.MoveToNextAttribute())
                                {
                                    switch (r.Name)
                                    {
                                        case "dy_ds":
                                            helmert.ShiftY = UnitConverter.GetDouble(r.Value);
                                            break;

                                        case "dx_ds":
                                            helmert.ShiftX = UnitConverter.GetDouble(r.Value);
                                            break;

                                        case "dz_s":
                                            helmert.ShiftZ = UnitConverter.GetDouble(r.Value);
                                            break;

                                        case "rotx":
                                            // Converts radians to arc-seconds and reverses the
                                            // sign: 0.0001 rad gives 0.0001 × 3600 × 180 / π ≈
                                            // 20.63, which is stored as −20.63.
                                            helmert.RotX = -UnitConverter.GetDouble(r.Value) * 3600 * 180 / Math.PI;
                                            break;

                                        case "roty":
                                            helmert.RotY = -UnitConverter.GetDouble(r.Value) * 3600 * 180 / Math.PI;
                                            break;

                                        case "rotz":
                                            helmert.RotZ = -UnitConverter.GetDouble(r.Value) * 3600 * 180 / Math.PI;
                                            break;

                                        case "scale":
                                            // Turns a scale factor into parts per million:
                                            // 1.000002 gives (1.000002 − 1) × 10^6 = 2.
                                            helmert.Scale = (UnitConverter.GetDouble(r.Value) - 1) * Math.Pow(10, 6);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                        }
                        // Matches any element whose name starts with coordsys, in any letter case.
                        if (r.Name.ToLower().StartsWith("coordsys"))
                        {
                            while (r.MoveToNextAttribute())
                            {
                                string s = r.Name;
                                switch (s)
                                {
                                    case "name":
                                        // The comparison ignores case, so Origin or ORIGIN also
                                        // turn collection on; any other name turns it off for the
                                        // elements that follow.
                                        if (r.Value.ToLower() == "origin".ToLower())
                                            originInTarget = true;
                                        else
                                            originInTarget = false;
                                        break;
                                }
                            }
                        }

                        break;
                    case XmlNodeType.EndElement:
                        switch (r.Name)
                        {
                            // Reached only for a pcs element with a separate closing tag. The
                            // averaged origin then becomes the projection origin, and the method
                            // returns with the reader just past the pcs element, ready for
                            // ReadInfoPCSFile.
                            case "pcs":

                                transverseMercatorParameters = new TransverseMercatorParameters();
                                // The averaged b and l values are multiplied by 180 / π, so they
                                // are treated as radians and stored in degrees; with no collected
                                // origin points both averages are 0 / 0, which is NaN.
                                transverseMercatorParameters.OriginLat = GetAverageLat(origin) * 180 / Math.PI;
                                transverseMercatorParameters.OriginLong = GetAverageLong(origin) * 180 / Math.PI;
                                // The rest of the projection is fixed: unit scale, north and east
                                // orientation, and zero OriginNorth and OriginEast.
                                transverseMercatorParameters.ScaleFactor = 1;
                                transverseMercatorParameters.North = true;
                                transverseMercatorParameters.East = true;
                                transverseMercatorParameters.OriginNorth = 0;
                                transverseMercatorParameters.OriginEast = 0;

                                return;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Arithmetic mean of Latitude over the list, in the unit of the input; for values 0.1 and
        /// 0.3 it returns 0.2.
        /// </summary>
        private static double GetAverageLat(List<Vector3> origin)
        {
            double latSum = 0;
            for (int i = 0; i < origin.Count; i++)
                latSum += origin[i].Latitude;

            // An empty list divides 0 by 0, which in floating-point gives NaN rather than
            // throwing.
            return latSum / origin.Count;
        }

        /// <summary>
        /// The same mean as GetAverageLat, taken over Longitude.
        /// </summary>
        private static double GetAverageLong(List<Vector3> origin)
        {
            double longSum = 0;
            for (int i = 0; i < origin.Count; i++)
                longSum += origin[i].Longitude;

            return longSum / origin.Count;
        }

        /// <summary>
        /// Reads a file written by WriteZalriViaDocument; each section reader moves the shared
        /// reader forward to the end of its own element.
        /// </summary>
        public static void ReadInfoZalriViaProducedFile(string filePath, ref TransverseMercatorParameters transverseMercatorParams, ref EllipsoidParameters ellipsoidParams, ref HorizontalAdjustementParameters horizontalAdjustmentParams, ref VerticalAdjustementParameters verticalAdjustmentParams)
        {
            using (var r = new XmlTextReader(filePath.ToString()))
            {
                // As in ReadInfoPCSFile, external resources are not resolved.
                r.XmlResolver = null;
                // Each section reader returns with the reader on its section's closing tag, so the
                // next Read here moves past it; a section missing from the file leaves the
                // matching struct as the caller passed it.
                while (r.Read())
                {
                    switch (r.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (r.Name)
                            {
                                // The struct is only replaced if a ProjectionUsed element names
                                // TransverseMercator.
                                case "TransverseMercator":
                                    ReadTransverseMercator(ref transverseMercatorParams, r);
                                    break;

                                case "Ellipsoid":
                                    ReadEllipsoidParameters(ref ellipsoidParams, r);
                                    break;

                                case "HorizontalAdjustment2d":
                                    ReadHorizontalAdjustmentParameters(ref horizontalAdjustmentParams, r);
                                    break;

                                case "VerticalAdjustment":
                                    ReadVerticalAdjustmentParameters(ref verticalAdjustmentParams, r);
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the struct at once, so any field without an element stays zero. Child names
        /// such as OriginNorth and ScaleFactor also occur in other sections, which does no harm
        /// because the loop returns at this section's own closing tag.
        /// </summary>
        private static void ReadHorizontalAdjustmentParameters(ref HorizontalAdjustementParameters p_params, XmlTextReader r)
        {
            p_params = new HorizontalAdjustementParameters();

            while (r.Read())
            {
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (r.Name)
                        {
                            case "OriginNorth":
                                // Moves from the start tag to its text node, whose Value holds the
                                // number; for <OriginNorth></OriginNorth> the next node is the
                                // closing tag, whose empty Value makes double.Parse throw a
                                // FormatException.
                                r.Read();
                                p_params.OriginNorth = UnitConverter.GetDouble(r.Value);
                                break;

                            case "OriginEast":
                                r.Read();
                                p_params.OriginEast = UnitConverter.GetDouble(r.Value);
                                break;

                            case "RotationAboutOrigin":
                                r.Read();
                                p_params.RotationAboutOrigin = UnitConverter.GetDouble(r.Value);
                                break;

                            case "ScaleFactor":
                                r.Read();
                                p_params.ScaleFactor = UnitConverter.GetDouble(r.Value);
                                break;

                            case "TranslationEast":
                                r.Read();
                                p_params.TranslationEast = UnitConverter.GetDouble(r.Value);
                                break;

                            case "TranslationNorth":
                                r.Read();
                                p_params.TranslationNorth = UnitConverter.GetDouble(r.Value);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // Only this section's closing tag ends the loop; the closing tags of its
                        // child elements fall through.
                        if (r.Name == "HorizontalAdjustment2d")
                            return;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as ReadHorizontalAdjustmentParameters: a fresh zeroed struct,
        /// one text node read per child, and a return at the closing VerticalAdjustment tag.
        /// </summary>
        private static void ReadVerticalAdjustmentParameters(ref VerticalAdjustementParameters p_params, XmlTextReader r)
        {
            p_params = new VerticalAdjustementParameters();

            while (r.Read())
            {
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (r.Name)
                        {
                            case "OriginNorth":
                                r.Read();
                                p_params.OriginNorth = UnitConverter.GetDouble(r.Value);
                                break;

                            case "OriginEast":
                                r.Read();
                                p_params.OriginEast = UnitConverter.GetDouble(r.Value);
                                break;

                            case "ConstantAdjustment":
                                r.Read();
                                p_params.ConstantAdjustment = UnitConverter.GetDouble(r.Value);
                                break;

                            case "SlopeEast":
                                r.Read();
                                p_params.SlopeEast = UnitConverter.GetDouble(r.Value);
                                break;

                            case "SlopeNorth":
                                r.Read();
                                p_params.SlopeNorth = UnitConverter.GetDouble(r.Value);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (r.Name == "VerticalAdjustment")
                            return;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Read Gitt document until all data inside the TransverseMercator element has been read to
        /// the given struct.
        /// </summary>
        private static void ReadTransverseMercator(ref TransverseMercatorParameters transverseMercatorParams, XmlTextReader r)
        {
            // This stops after the first ProjectionUsed element whose text is
            // "TransverseMercator"; any other projection name leaves the caller's struct unchanged
            // and keeps reading until the closing TransverseMercator element.
            if (r.IsEmptyElement)
                return;
            // Any element other than ProjectionUsed is skipped here, and the projection fields are
            // only parsed by ReadTransverseMercatorDetails, so in the file ProjectionUsed must
            // come before them.
            while (r.Read())
            {
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:

                        switch (r.Name)
                        {
                            case "ProjectionUsed":
                                r.Read();
                                switch (r.Value)
                                {
                                    case "TransverseMercator":
                                        // The details reader consumes up to the closing
                                        // TransverseMercator tag, so returning here leaves the
                                        // reader where the EndElement branch below would.
                                        ReadTransverseMercatorDetails(ref transverseMercatorParams, r);
                                        return;
                                }
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (r.Name == "TransverseMercator")
                            return;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Read Gitt document until all data inside the ellipsoid element has been read to
        /// the given struct.
        /// </summary>
        private static void ReadEllipsoidParameters(ref EllipsoidParameters s, XmlTextReader r)
        {
            // Resets all fields, so TypeSet stays false and TypeOfEllipsoide keeps its default on
            // this path, unlike the PCS path, which marks WGS84.
            s = new EllipsoidParameters();

            while (r.Read())
            {
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (r.Name)
                        {
                            case "Radius":
                                r.Read();
                                s.Radius = UnitConverter.GetDouble(r.Value);
                                break;

                            case "Flattening":
                                r.Read();
                                s.Flattening = UnitConverter.GetDouble(r.Value);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (r.Name == "Ellipsoid")
                            return;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Read gitt document until a write over transverseMercatorParameters has occurred.
        /// </summary>
        private static void ReadTransverseMercatorDetails(ref TransverseMercatorParameters s, XmlTextReader r)
        {
            // Starts from a zeroed struct, so North and East are false when their elements are
            // missing.
            s = new TransverseMercatorParameters();
            while (r.Read())
            {
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (r.Name)
                        {
                            case "OriginLong":
                                r.Read();
                                s.OriginLong = UnitConverter.GetDouble(r.Value);
                                break;

                            case "OriginLat":
                                r.Read();
                                s.OriginLat = UnitConverter.GetDouble(r.Value);
                                break;

                            case "OriginNorth":
                                r.Read();
                                s.OriginNorth = UnitConverter.GetDouble(r.Value);
                                break;

                            case "OriginEast":
                                r.Read();
                                s.OriginEast = UnitConverter.GetDouble(r.Value);
                                break;

                            case "ScaleFactor":
                                r.Read();
                                s.ScaleFactor = UnitConverter.GetDouble(r.Value);
                                break;

                            case "North":
                                r.Read();
                                // bool.Parse accepts True or False in any letter case, which
                                // matches bool.ToString in WriteZalriViaDocument; any other text
                                // throws a FormatException.
                                s.North = bool.Parse(r.Value);
                                break;

                            case "East":
                                r.Read();
                                s.East = bool.Parse(r.Value);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // The sign is only applied at the closing tag, so the order of the North
                        // and OriginLat elements does not matter.
                        if (r.Name == "TransverseMercator")
                        {
                            // With North false, a stored OriginLat of 10 becomes −10.
                            if (!s.North)
                                s.OriginLat = -s.OriginLat;
                            return;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
