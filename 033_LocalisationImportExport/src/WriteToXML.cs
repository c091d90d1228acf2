/*
 * Writes the four parameter structs as one XML document that ReadInfoZalriViaProducedFile can read
 * back: a root element with TransverseMercator, Ellipsoid, HorizontalAdjustment2d and
 * VerticalAdjustment sections, each holding one text-only child per field. Numbers and flags are
 * written with ToString in the current culture; on reading, GetDouble accepts either a comma or a
 * dot as the decimal separator, and bool.Parse accepts the True or False text. Element names must
 * stay identical to the reader's case labels, or the reader skips those values.
 */
using System.IO;
using System.Xml;

namespace LocalisationImportExport
{
    public static class WriteToXML
    {
        public static void WriteZalriViaDocument(string filePath, StructsUsed.TransverseMercatorParameters transverseMercatorParams, StructsUsed.EllipsoidParameters ellipsoidParams, StructsUsed.HorizontalAdjustementParameters horizontalAdjustmentParams, StructsUsed.VerticalAdjustementParameters verticalAdjustmentParams)
        {
            // Everything between the first dot and the last dot is removed: "a.b.DPLocXML" becomes
            // "a.DPLocXML". Only the file name is changed; the directory part is kept as given.
            var dir = Path.GetDirectoryName(filePath);
            var s = Path.GetFileName(filePath).Split('.');
            if (s.Length > 1)
                filePath = Path.Combine(dir ?? string.Empty, s[0] + "." + s[s.Length - 1]);
            // XmlWriter.Create creates the file or overwrites an existing one; disposing the
            // writer at the end of the using block flushes and closes it.
            using (XmlWriter w = XmlWriter.Create(filePath))
            {
                w.WriteStartDocument();

                w.WriteStartElement("ZalriViaLocalization");

                w.WriteStartElement("TransverseMercator");
                // Must come before the other children, because the reader only parses projection
                // fields after it sees ProjectionUsed with exactly this text.
                w.WriteElementString("ProjectionUsed", "TransverseMercator");
                w.WriteElementString("OriginLong", transverseMercatorParams.OriginLong.ToString());
                w.WriteElementString("OriginLat", transverseMercatorParams.OriginLat.ToString());
                w.WriteElementString("OriginNorth", transverseMercatorParams.OriginNorth.ToString());
                w.WriteElementString("OriginEast", transverseMercatorParams.OriginEast.ToString());
                w.WriteElementString("ScaleFactor", transverseMercatorParams.ScaleFactor.ToString());
                // North is written as stored; the reader negates OriginLat when it reads North as
                // False.
                w.WriteElementString("North", transverseMercatorParams.North.ToString());
                w.WriteElementString("East", transverseMercatorParams.East.ToString());
                w.WriteEndElement();


                w.WriteStartElement("Ellipsoid");
                w.WriteElementString("Radius", ellipsoidParams.Radius.ToString());
                w.WriteElementString("Flattening", ellipsoidParams.Flattening.ToString());
                w.WriteEndElement();


                w.WriteStartElement("HorizontalAdjustment2d");
                w.WriteElementString("OriginNorth", horizontalAdjustmentParams.OriginNorth.ToString());
                w.WriteElementString("OriginEast", horizontalAdjustmentParams.OriginEast.ToString());
                w.WriteElementString("TranslationNorth", horizontalAdjustmentParams.TranslationNorth.ToString());
                w.WriteElementString("TranslationEast", horizontalAdjustmentParams.TranslationEast.ToString());
                w.WriteElementString("RotationAboutOrigin", horizontalAdjustmentParams.RotationAboutOrigin.ToString());
                w.WriteElementString("ScaleFactor", horizontalAdjustmentParams.ScaleFactor.ToString());
                w.WriteEndElement();

                
                w.WriteStartElement("VerticalAdjustment");
                w.WriteElementString("OriginNorth", verticalAdjustmentParams.OriginNorth.ToString());
                w.WriteElementString("OriginEast", verticalAdjustmentParams.OriginEast.ToString());
                w.WriteElementString("ConstantAdjustment", verticalAdjustmentParams.ConstantAdjustment.ToString());
                w.WriteElementString("SlopeNorth", verticalAdjustmentParams.SlopeNorth.ToString());
                w.WriteElementString("SlopeEast", verticalAdjustmentParams.SlopeEast.ToString());
                w.WriteEndElement();

                // Closes the root element; the sections may appear in any order, because the
                // reader dispatches on their names.
                w.WriteEndElement();
            }
        }
    } 
}
