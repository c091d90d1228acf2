/*
 * Writes a ZalriViaLocalization root element holding Projection, Ellipsoid, HorizontalAdjustement
 * and VerticalAdjustement, each with one child element per value. Numbers are written with
 * double.ToString in the current culture. The reader's UnitConverter.GetDouble accepts either a
 * point or a comma as the decimal separator, so the file reads back in cultures that use either.
 * Of the ellipsoid, only Radius and Flattening are written.
 */
using System.IO;
using System.Xml;
using static LocalisationImportExport.StructsUsed;

namespace LocalisationImportExport
{
    public static class WriteToXML
    {
        /// <summary>
        /// Writes the four parameter groups as one XML document that ReadInfoZalriViaProducedFile
        /// reads back. Element names and nesting must match the reader's switch labels exactly,
        /// including the "Adjustement" spelling.
        /// </summary>
        public static void WriteZalriViaDocument(string filePath, TransverseMercatorParameters transverseMercatorParams, EllipsoidParameters ellipsoidParams,
                                          HorizontalAdjustementParameters horizontalAdjustmentParams, VerticalAdjustementParameters verticalAdjustmentParams)
        {
            // The file name is cut down to its first and last dot-separated parts, so
            // C:\data\site.v2.DPLocXML becomes C:\data\site.DPLocXML. A name without a dot is left
            // as it is, so no ending is added.
            var fileName = Path.GetFileName(filePath);
            var addedEnding = fileName.Split('.');
            if (addedEnding.Length > 1)
                filePath = filePath.Substring(0, filePath.Length - fileName.Length) + addedEnding[0] + "." + addedEnding[addedEnding.Length - 1];

            using (var writer = XmlWriter.Create(filePath))
            {              
                writer.WriteStartDocument();
                writer.WriteStartElement("ZalriViaLocalization");

                //Projection
                writer.WriteStartElement("Projection");
                
                // Type comes first because ExtractProjection ignores everything in the group that
                // comes before it.
                writer.WriteElementString("Type", "TransverseMercator");

                writer.WriteElementString("OriginLong", transverseMercatorParams.OriginLong.ToString());
                // With North false, the latitude is written negated and GetTransverseMercator
                // negates it again. For example, -33.9 is stored as 33.9 and read back as -33.9.
                writer.WriteElementString("OriginLat", (transverseMercatorParams.North ? transverseMercatorParams.OriginLat : -transverseMercatorParams.OriginLat).ToString());
                writer.WriteElementString("OriginNorth", transverseMercatorParams.OriginNorth.ToString());
                writer.WriteElementString("OriginEast", transverseMercatorParams.OriginEast.ToString());
                writer.WriteElementString("ScaleFactor", transverseMercatorParams.ScaleFactor.ToString());
                // bool.ToString gives True or False, which Boolean.Parse in the reader accepts.
                writer.WriteElementString("North", transverseMercatorParams.North.ToString());
                writer.WriteElementString("East", transverseMercatorParams.East.ToString());

                writer.WriteEndElement();

                //Ellipsoid
                writer.WriteStartElement("Ellipsoid");
                writer.WriteElementString("Radius", ellipsoidParams.Radius.ToString());
                writer.WriteElementString("Flattening", ellipsoidParams.Flattening.ToString());
                writer.WriteEndElement();

                //Horizontal
                writer.WriteStartElement("HorizontalAdjustement");
                writer.WriteElementString("OriginNorth", horizontalAdjustmentParams.OriginNorth.ToString());
                writer.WriteElementString("OriginEast", horizontalAdjustmentParams.OriginEast.ToString());
                writer.WriteElementString("TranslationNorth", horizontalAdjustmentParams.TranslationNorth.ToString());
                writer.WriteElementString("TranslationEast", horizontalAdjustmentParams.TranslationEast.ToString());
                writer.WriteElementString("RotationAboutOrigin", horizontalAdjustmentParams.RotationAboutOrigin.ToString());
                // The order within a group is free; the reader matches each child by name.
                writer.WriteElementString("ScaleFactor", horizontalAdjustmentParams.ScaleFactor.ToString());
                writer.WriteEndElement();

                //Vertical
                writer.WriteStartElement("VerticalAdjustement");
                writer.WriteElementString("OriginNorth", verticalAdjustmentParams.OriginNorth.ToString());
                writer.WriteElementString("OriginEast", verticalAdjustmentParams.OriginEast.ToString());
                writer.WriteElementString("ConstantAdjustment", verticalAdjustmentParams.ConstantAdjustment.ToString());
                writer.WriteElementString("SlopeNorth", verticalAdjustmentParams.SlopeNorth.ToString());
                writer.WriteElementString("SlopeEast", verticalAdjustmentParams.SlopeEast.ToString());
                writer.WriteEndElement();

                // Closes the root element; the using block then disposes the writer, which flushes
                // the file.
                writer.WriteEndElement();
            }
        }
    }
}
