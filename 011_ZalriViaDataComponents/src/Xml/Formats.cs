/*
 * Reads survey localisation parameters from two XML layouts and writes the second layout back out.
 * ReadInfoPCSFile takes a file whose Main element carries Helmert data and WGS84 control points
 * and derives a transverse Mercator origin from the mean of those points;
 * ReadInfoZalriViaProducedFile reads the Projection, Ellipsoid, HorizontalAdjustement and
 * VerticalAdjustement sections that WriteZalriViaDocument produces. Every reader helper shares one
 * XmlTextReader, moves it forward only and returns once it passes its own closing tag, so the
 * caller's loop resumes after that section. Results go out through ref structs, and
 * StringDefinitions holds the element and attribute names both sides match on.
 */
using System.Collections.Generic;
using System.Xml;
using System;
using System.IO;


namespace ZalriVia.Data.Components.Xml
{
    /// <summary>
    /// Inside this namespace the name XmlReader means this static class, not System.Xml.XmlReader,
    /// so the framework reader is named in full where it is needed.
    /// </summary>
    public static class XmlReader
    {
        /// <summary>
        /// Scans the whole file and handles each Main element it meets: it overwrites
        /// ellipsoidParams and hands the reader, still on the Main start tag, to
        /// ExtractMainHorizontal, which fills helmert and, once Main closes, replaces
        /// transverseMercatorParams. helmert is never reset here, so fields the file does not set
        /// keep what the caller passed in, and a file without Main leaves all three arguments
        /// untouched.
        /// </summary>
        public static void ReadInfoPCSFile(string filePath, ref TransverseMercatorParameters transverseMercatorParams, ref EllipsoidParameters ellipsoidParams, ref HelmertTransformationParameters helmert)
        {
            using (System.Xml.XmlTextReader reader = new XmlTextReader(filePath))
            {
                // With no resolver, the reader does not fetch external DTDs or entities named in
                // the file.
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == StringDefinitions.Main))
                    {
                        // The ellipsoid is set to WGS84 with TypeSet true; Radius and Flattening
                        // stay 0 because this layout carries no such values.
                        ellipsoidParams = new EllipsoidParameters();
                        ellipsoidParams.TypeSet = true;
                        ellipsoidParams.TypeOfEllipsoide = EllipsoidParameters.TypeOfEllipsoideEnum.WGS84;

                        ExtractMainHorizontal(ref helmert, reader, ref transverseMercatorParams);
                    }
                }
            }
        }
        private static void ExtractMainHorizontal(ref HelmertTransformationParameters helmert, XmlTextReader reader, ref TransverseMercatorParameters trans)
        {
            // The reader starts on the Main start tag, so this loop walks Main's own attributes.
            // Horizontal and Vertical only ever switch their flags on, by exact, case-sensitive
            // match; any other value leaves the flag as it was.
            while (reader.MoveToNextAttribute())
            {
                switch (reader.Name)
                {
                    case StringDefinitions.Horizontal:
                        if (reader.Value == "LocalMultiPoints")
                            helmert.OnLocalCoordinates = true;
                        break;
                    case StringDefinitions.Vertical:
                        if (reader.Value == "Local")
                            helmert.HeightOnLocalCoordinates = true;
                        break;
                    case StringDefinitions.VertOffset:
                        // VertOffset is read as a number in either '.' or ',' decimal form; a
                        // value that is not a number throws FormatException.
                        helmert.HeightOffset = UnitConverter.GetDouble(reader.Value);
                        break;
                }
            }

            // wgs84Coordinates feeds the projection origin computed when Main closes.
            List<Vector3> wgs84Coordinates = new List<Vector3>();
            List<Vector3> localCoordinates = new List<Vector3>();

            // One struct per kind is reused for every element, so an attribute missing from a
            // later element keeps the value from the previous one. Add stores a copy of the
            // struct, so later changes do not alter points already in the list.
            Vector3 currentWgs84Point = new Vector3();
            Vector3 currentLocalPoint = new Vector3();

            // Points are kept only while the last UseH attribute seen was true; until one appears,
            // WGS84 and Local elements are read but dropped.
            bool useHValue = false;

            // Reading resumes from Main's attributes and goes on through all following nodes until
            // Main's closing tag.
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case StringDefinitions.WGS84:
                                while (reader.MoveToNextAttribute())
                                {
                                    switch (reader.Name)
                                    {
                                        case StringDefinitions.Name:
                                            currentWgs84Point.Name = reader.Value;
                                            break;
                                        // Lat and Long go through GetDouble, so they must be plain
                                        // numbers, not degree-minute-second text; the averaging at
                                        // Main's end treats them as radians.
                                        case StringDefinitions.Lat:
                                            currentWgs84Point.Latitude = UnitConverter.GetDouble(reader.Value);
                                            break;
                                        case StringDefinitions.Long:
                                            currentWgs84Point.Longitude = UnitConverter.GetDouble(reader.Value);
                                            break;
                                        case StringDefinitions.Height:
                                            currentWgs84Point.Height = UnitConverter.GetDouble(reader.Value);
                                            break;
                                    }
                                }
                                // Stored only if UseH was on when this element was read; the check
                                // comes after the attribute loop so the stored copy carries this
                                // element's values.
                                if (useHValue)
                                    wgs84Coordinates.Add(currentWgs84Point);
                                break;
                            // Local points take Name, X, Y and Z the same way and are kept under
                            // the same UseH rule.
                            case StringDefinitions.Local:
                                while (reader.MoveToNextAttribute())
                                {
                                    switch (reader.Name)
                                    {
                                        case StringDefinitions.Name:
                                            currentLocalPoint.Name = reader.Value;
                                            break;
                                        case StringDefinitions.X:
                                            currentLocalPoint.X = UnitConverter.GetDouble(reader.Value);
                                            break;
                                        case StringDefinitions.Y:
                                            currentLocalPoint.Y = UnitConverter.GetDouble(reader.Value);
                                            break;
                                        case StringDefinitions.Z:
                                            currentLocalPoint.Z = UnitConverter.GetDouble(reader.Value);
                                            break;
                                    }
                                }
                                if (useHValue)
                                    localCoordinates.Add(currentLocalPoint);
                                break;
                            case StringDefinitions.HelmertParameters:
                                while (reader.MoveToNextAttribute())
                                {
                                    switch (reader.Name)
                                    {
                                        // The X and Y attributes are stored crosswise: ShiftX
                                        // fills helmert.ShiftY and ShiftY fills helmert.ShiftX,
                                        // and likewise RotY goes to RotX and RotX to RotY.
                                        case StringDefinitions.ShiftX:
                                            helmert.ShiftY = UnitConverter.GetDouble(reader.Value);
                                            break;
                                        case StringDefinitions.ShiftY:
                                            helmert.ShiftX = UnitConverter.GetDouble(reader.Value);
                                            break;
                                        case StringDefinitions.ShiftZ:
                                            helmert.ShiftZ = UnitConverter.GetDouble(reader.Value);
                                            break;
                                        case StringDefinitions.RotY:
                                            // Rotations are negated and converted from radians to
                                            // arc seconds by 3600 * 180 / π, about 206265; a file
                                            // value of 0.00001 becomes about -2.063 arc seconds.
                                            helmert.RotX = -UnitConverter.GetDouble(reader.Value) * 3600.0 * 180.0 / Math.PI;
                                            break;
                                        case StringDefinitions.RotX:
                                            helmert.RotY = -UnitConverter.GetDouble(reader.Value) * 3600.0 * 180.0 / Math.PI;
                                            break;
                                        case StringDefinitions.RotZ:
                                            helmert.RotZ = -UnitConverter.GetDouble(reader.Value) * 3600.0 * 180.0 / Math.PI;
                                            break;
                                        case StringDefinitions.Scale:
                                            // Scale is read as a factor and stored as parts per
                                            // million away from 1: 1.000002 gives (1.000002 - 1) *
                                            // 10^6 = 2 ppm, and 0.999995 gives -5.
                                            helmert.Scale = (UnitConverter.GetDouble(reader.Value) - 1) * Math.Pow(10, 6);
                                            break;
                                    }
                                }
                                break;
                        }

                        // Any element whose name starts with point, in any letter case, sets
                        // useHValue from its UseH attribute; an element without UseH leaves the
                        // previous value in force for the WGS84 and Local elements that follow.
                        if (reader.Name.ToLower().StartsWith("point"))
                        {
                            while (reader.MoveToNextAttribute())
                            {
                                if (reader.Name == StringDefinitions.UseH)
                                {
                                    // The value match ignores case, so true, True and TRUE all
                                    // count; any other value turns collecting off.
                                    if (reader.Value.ToLower() == StringDefinitions.True.ToLower())
                                        useHValue = true;
                                    else
                                        useHValue = false;
                                }
                            }
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // Main's closing tag ends the parse and builds the projection from the
                        // collected points; if the file ends first, trans is left as the caller
                        // passed it.
                        if (reader.Name == StringDefinitions.Main)
                        {
                            // The transverse Mercator is rebuilt from scratch: scale 1, both grid
                            // directions positive, zero false origin, and an origin at the mean of
                            // the stored WGS84 points.
                            trans = new TransverseMercatorParameters();
                            // The means are treated as radians and turned into degrees: latitudes
                            // of 0.80 and 0.90 average to 0.85, which becomes about 48.70 degrees.
                            trans.OriginLat = GetLatAverage(wgs84Coordinates) * 180.0 / Math.PI;
                            trans.OriginLong = GetLongAverage(wgs84Coordinates) * 180.0 / Math.PI;
                            trans.ScaleFactor = 1.0;
                            trans.North = true;
                            trans.East = true;
                            trans.OriginNorth = 0;
                            trans.OriginEast = 0;
                            // Returning here leaves the reader just past Main, so ReadInfoPCSFile
                            // keeps reading and would handle a further Main element.
                            return;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Plain arithmetic mean of the latitudes; with no stored points this is 0.0 / 0, so the
        /// result is NaN.
        /// </summary>
        private static double GetLatAverage(List<Vector3> wgs84Coordinates)
        {
            double returnValue = 0;
            for (int i = 0; i < wgs84Coordinates.Count; i++)
            {
                returnValue += wgs84Coordinates[i].Latitude;
            }

            return returnValue / wgs84Coordinates.Count;
        }
        /// <summary>
        /// Same mean as GetLatAverage, over longitudes, with the same NaN result for an empty list.
        /// </summary>
        private static double GetLongAverage(List<Vector3> wgs84Coordinates)
        {
            double returnValue = 0;
            for (int i = 0; i < wgs84Coordinates.Count; i++)
            {
                returnValue += wgs84Coordinates[i].Longitude;
            }

            return returnValue / wgs84Coordinates.Count;
        }





        /// <summary>
        /// Reads a file laid out as WriteZalriViaDocument writes it. Each section element found
        /// sends the shared reader to its helper, which reads up to the section's closing tag; a
        /// section missing from the file leaves its argument unchanged, and a section that appears
        /// twice is read again and overwrites the first.
        /// </summary>
        public static void ReadInfoZalriViaProducedFile(string filePath, ref TransverseMercatorParameters transverseMercatorParams, ref EllipsoidParameters ellipsoidParams, ref HorizontalAdjustementParameters horizontalAdjustmentParams, ref VerticalAdjustementParameters verticalAdjustmentParams)
        {
            using (System.Xml.XmlTextReader reader = new XmlTextReader(filePath))
            {
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // Element names are matched case-sensitively against
                            // StringDefinitions; the root element and any unknown element are
                            // passed over.
                            switch (reader.Name)
                            {
                                case StringDefinitions.Projection:
                                    ExtractProjection(ref transverseMercatorParams, reader);
                                    break;
                                case StringDefinitions.Ellipsoid:
                                    ExtractEllipsoid(ref ellipsoidParams, reader);
                                    break;
                                case StringDefinitions.HorizontalAdjustement:
                                    ExtractHorizontalAdjustment(ref horizontalAdjustmentParams, reader);
                                    break;
                                case StringDefinitions.VerticalAdjustement:
                                    ExtractVerticalAdjustment(ref verticalAdjustmentParams, reader);
                                    break;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The struct is reset first, so any child element the file lacks reads as 0, ScaleFactor
        /// included. Child names are matched anywhere below the section until HorizontalAdjustement
        /// closes.
        /// </summary>
        private static void ExtractHorizontalAdjustment(ref HorizontalAdjustementParameters horizontalAdjustmentParams, XmlTextReader reader)
        {
            // loop to obtain the horizontal adjustement params ex: cal file sonarmap

            horizontalAdjustmentParams = new HorizontalAdjustementParameters();

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case StringDefinitions.OriginNorth:
                                // Read moves onto the element's text node, whose Value is the
                                // number. For an empty element such as <OriginNorth/> it moves to
                                // the next node instead, whose Value holds no number, and
                                // GetDouble throws FormatException; the same pattern and outcome
                                // hold for every child read in these helpers.
                                reader.Read();
                                horizontalAdjustmentParams.OriginNorth = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.OriginEast:
                                reader.Read();
                                horizontalAdjustmentParams.OriginEast = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.RotationAboutOrigin:
                                reader.Read();
                                horizontalAdjustmentParams.RotationAboutOrigin = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.ScaleFactor:
                                reader.Read();
                                horizontalAdjustmentParams.ScaleFactor = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.TranslationEast:
                                reader.Read();
                                horizontalAdjustmentParams.TranslationEast = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.TranslationNorth:
                                reader.Read();
                                horizontalAdjustmentParams.TranslationNorth = UnitConverter.GetDouble(reader.Value);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        // Only the section's own closing tag stops the loop; closing tags of its
                        // children fall through.
                        if (reader.Name == StringDefinitions.HorizontalAdjustement)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same pattern as ExtractHorizontalAdjustment: reset to zeros, then fill from child text
        /// until VerticalAdjustement closes. OriginNorth and OriginEast reuse names found in other
        /// sections, and only the section being read decides which struct receives them.
        /// </summary>
        private static void ExtractVerticalAdjustment(ref VerticalAdjustementParameters verticalAdjustmentParams, XmlTextReader reader)
        {
            // loop to obtain the relevent vertical adjustement params

            verticalAdjustmentParams = new VerticalAdjustementParameters();

            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case StringDefinitions.OriginNorth:
                                reader.Read();
                                verticalAdjustmentParams.OriginNorth = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.OriginEast:
                                reader.Read();
                                verticalAdjustmentParams.OriginEast = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.ConstantAdjustment:
                                reader.Read();
                                verticalAdjustmentParams.ConstantAdjustment = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.SlopeEast:
                                reader.Read();
                                verticalAdjustmentParams.SlopeEast = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.SlopeNorth:
                                reader.Read();
                                verticalAdjustmentParams.SlopeNorth = UnitConverter.GetDouble(reader.Value);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.Name == StringDefinitions.VerticalAdjustement)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Skips forward to the first Type element and reads its text. Only TransverseMercator,
        /// matched exactly, is handled; with any other type the loop keeps looking for a later Type
        /// element and, finding none, reads on to the end of the file, which also ends the caller's
        /// loop. The struct is replaced only when a TransverseMercator type is found.
        /// </summary>
        private static void ExtractProjection(ref TransverseMercatorParameters transverseMercatorParams, XmlTextReader reader)
        {
            while (reader.Read())
                if (reader.NodeType == XmlNodeType.Element && reader.Name == StringDefinitions.Type)
                {
                    reader.Read();
                    if (reader.Value == StringDefinitions.TransverseMercator)
                    {
                        // The reader is on the Type text node here, so the remaining projection
                        // children are read by GetTransverseMercator, which stops at the
                        // Projection closing tag.
                        GetTransverseMercator(ref transverseMercatorParams, reader);
                        return;
                    }
                }
        }

        /// <summary>
        /// The struct is reset, so TypeSet is false and TypeOfEllipsoide holds the enum default 0,
        /// which is not WGS84 (1); only Radius and Flattening are filled from child text until
        /// Ellipsoid closes.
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
                            case StringDefinitions.Radius:
                                reader.Read();
                                ellipsoidParams.Radius = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.Flattening:
                                reader.Read();
                                ellipsoidParams.Flattening = UnitConverter.GetDouble(reader.Value);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.Name == StringDefinitions.Ellipsoid)
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Fills a fresh struct from the projection children in any order. North and East start
        /// false and change only when their element is present.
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
                            case StringDefinitions.OriginLong:
                                reader.Read();
                                transverseMercatorParams.OriginLong = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.OriginLat:
                                reader.Read();
                                transverseMercatorParams.OriginLat = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.OriginNorth:
                                reader.Read();
                                transverseMercatorParams.OriginNorth = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.OriginEast:
                                reader.Read();
                                transverseMercatorParams.OriginEast = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.ScaleFactor:
                                reader.Read();
                                transverseMercatorParams.ScaleFactor = UnitConverter.GetDouble(reader.Value);
                                break;
                            case StringDefinitions.North:
                                reader.Read();
                                // bool.Parse accepts True or False in any letter case and throws
                                // FormatException on anything else.
                                transverseMercatorParams.North = bool.Parse(reader.Value);
                                break;
                            case StringDefinitions.East:
                                reader.Read();
                                transverseMercatorParams.East = bool.Parse(reader.Value);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.Name == StringDefinitions.Projection)
                        {
                            // A southern grid is stored with its latitude sign flipped, mirroring
                            // the writer: OriginLat 45 with North False is written as -45, read
                            // back as -45 and flipped here to 45. The flip waits for the closing
                            // tag so that North is known whatever order the children came in.
                            if (!transverseMercatorParams.North)
                                transverseMercatorParams.OriginLat = -transverseMercatorParams.OriginLat;
                            return;
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Writes the layout ReadInfoZalriViaProducedFile reads; each section it writes is one that
    /// reader dispatches on.
    /// </summary>
    public static class XmlWriter
    {
        /// <summary>
        /// Writes one root element holding Projection, Ellipsoid, HorizontalAdjustement and
        /// VerticalAdjustement sections, each with one child element per value. The structs arrive
        /// by value, so the caller's copies are not changed.
        /// </summary>
        public static void WriteZalriViaDocument(string filePath, TransverseMercatorParameters transverseMercatorParams, EllipsoidParameters ellipsoidParams, HorizontalAdjustementParameters horizontalAdjustmentParams, VerticalAdjustementParameters verticalAdjustmentParams)
        {
            // commencer par vérifier l'extension du nom de fichier donné au départ
            string[] splittedFilePath = Path.GetFileName(filePath).Split('.');
            // Keeps only the first and the last dot separated parts of the file name, so a.b.c
            // becomes a.c. The folder part of the path is kept as given.
            if (splittedFilePath.Length > 1)
                filePath = Path.Combine(Path.GetDirectoryName(filePath) ?? string.Empty, splittedFilePath[0] + '.' + splittedFilePath[splittedFilePath.Length - 1]);

            // XmlWriter.Create replaces any existing file at the path; disposing the writer at the
            // end of the using block flushes and closes it.
            using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(filePath))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement(StringDefinitions.ZalriViaLocalisationFile);
                
                // PROJECTION
                writer.WriteStartElement(StringDefinitions.Projection);
                
                // Type is always written as TransverseMercator, the only projection type the
                // reader acts on.
                writer.WriteElementString(StringDefinitions.Type, StringDefinitions.TransverseMercator);

                // Numbers use the current culture's ToString, so the decimal mark may be ',' or
                // '.'; UnitConverter.GetDouble on the read side accepts either.
                writer.WriteElementString(StringDefinitions.OriginLong, transverseMercatorParams.OriginLong.ToString());
                // GetTransverseMercator undoes this sign flip when North is false, so the value
                // round-trips unchanged.
                writer.WriteElementString(StringDefinitions.OriginLat, (transverseMercatorParams.North ? transverseMercatorParams.OriginLat : -transverseMercatorParams.OriginLat).ToString());
                writer.WriteElementString(StringDefinitions.OriginNorth, transverseMercatorParams.OriginNorth.ToString());
                writer.WriteElementString(StringDefinitions.OriginEast, transverseMercatorParams.OriginEast.ToString());
                writer.WriteElementString(StringDefinitions.ScaleFactor, transverseMercatorParams.ScaleFactor.ToString());
                // bool.ToString gives True or False, the form bool.Parse reads back.
                writer.WriteElementString(StringDefinitions.North, transverseMercatorParams.North.ToString());
                writer.WriteElementString(StringDefinitions.East, transverseMercatorParams.East.ToString());

                writer.WriteEndElement();

                // ELLIPSE
                writer.WriteStartElement(StringDefinitions.Ellipsoid);

                // Only Radius and Flattening are written; TypeSet and TypeOfEllipsoide are not, so
                // a file read back gives TypeSet false.
                writer.WriteElementString(StringDefinitions.Radius, ellipsoidParams.Radius.ToString());
                writer.WriteElementString(StringDefinitions.Flattening, ellipsoidParams.Flattening.ToString());

                writer.WriteEndElement();

                // HORIZONTAL ADJUSTEMENT
                writer.WriteStartElement(StringDefinitions.HorizontalAdjustement);

                // The order of these children does not matter to the reader, which matches them by
                // name.
                writer.WriteElementString(StringDefinitions.OriginNorth, horizontalAdjustmentParams.OriginNorth.ToString());
                writer.WriteElementString(StringDefinitions.OriginEast, horizontalAdjustmentParams.OriginEast.ToString());
                writer.WriteElementString(StringDefinitions.TranslationNorth, horizontalAdjustmentParams.TranslationNorth.ToString());
                writer.WriteElementString(StringDefinitions.TranslationEast, horizontalAdjustmentParams.TranslationEast.ToString());
                writer.WriteElementString(StringDefinitions.RotationAboutOrigin, horizontalAdjustmentParams.RotationAboutOrigin.ToString());
                writer.WriteElementString(StringDefinitions.ScaleFactor, horizontalAdjustmentParams.ScaleFactor.ToString());

                writer.WriteEndElement();
                
                // VERTICAL ADJUSTEMENT
                writer.WriteStartElement(StringDefinitions.VerticalAdjustement);

                writer.WriteElementString(StringDefinitions.OriginNorth, verticalAdjustmentParams.OriginNorth.ToString());
                writer.WriteElementString(StringDefinitions.OriginEast, verticalAdjustmentParams.OriginEast.ToString());
                writer.WriteElementString(StringDefinitions.ConstantAdjustment, verticalAdjustmentParams.ConstantAdjustment.ToString());
                writer.WriteElementString(StringDefinitions.SlopeNorth, verticalAdjustmentParams.SlopeNorth.ToString());
                writer.WriteElementString(StringDefinitions.SlopeEast, verticalAdjustmentParams.SlopeEast.ToString());

                writer.WriteEndElement();
                // Closes the root element opened at the start; each section was closed after its
                // values.
                writer.WriteEndElement();
            }
        }
    }


    /// <summary>
    /// Element and attribute names shared by reader and writer. Names are compared
    /// case-sensitively, except where the reader lowercases both sides, as with True.
    /// </summary>
    public static class StringDefinitions
    {
        internal const string True = "True";
        internal const string UseH = "UseH";
        internal const string ShiftX = "ShiftX";
        internal const string ShiftY = "ShiftY";
        internal const string ShiftZ = "ShiftZ";
        internal const string RotX = "RotX";
        internal const string RotZ = "RotZ";
        internal const string RotY = "RotY";
        internal const string Scale = "Scale";
        internal const string HelmertParameters = "HelmertParameters";
        internal const string WGS84 = "WGS84";
        internal const string Lat = "Lat";
        internal const string Local = "Local";
        internal const string Long = "Long";
        internal const string Height = "Height";
        internal const string Name = "Name";
        internal const string Main = "Main";
        internal const string Horizontal = "Horizontal";
        internal const string Vertical = "Vertical";
        internal const string VertOffset = "VertOffset";
        internal const string TransverseMercator = "TransverseMercator";
        internal const string Projection = "Projection";
        internal const string Type = "Type";
        /// <summary>
        /// The root element name the writer emits; the readers do not check it.
        /// </summary>
        internal const string ZalriViaLocalisationFile = "ZalriViaLocalization";

        internal const string OriginLong = "OriginLong";
        internal const string OriginLat = "OriginLat";
        internal const string OriginNorth = "OriginNorth";
        internal const string OriginEast = "OriginEast";
        internal const string ScaleFactor = "ScaleFactor";
        internal const string North = "North";
        internal const string East = "East";
        internal const string Flattening = "Flattening";
        internal const string Radius = "Radius";
        internal const string Ellipsoid = "Ellipsoid";
        internal const string HorizontalAdjustement = "HorizontalAdjustement";
        internal const string TranslationNorth = "TranslationNorth";
        internal const string TranslationEast = "TranslationEast";
        internal const string RotationAboutOrigin = "RotationAboutOrigin";
        internal const string VerticalAdjustement = "VerticalAdjustement";
        internal const string ConstantAdjustment = "ConstantAdjustment";
        internal const string SlopeNorth = "SlopeNorth";
        internal const string SlopeEast = "SlopeEast";
        internal const string X = "X";
        internal const string Y = "Y";
        internal const string Z = "Z";
    }

}
