// Stand-in for netDxf's reading of DXF files: reads an ASCII DXF file (pairs of lines, a group code
// and its value) into a DxfDocument: the LAYER and STYLE tables and the model-space entities LINE,
// POINT, 3DFACE, ARC, CIRCLE, ELLIPSE, LWPOLYLINE, POLYLINE (2D ones as flat polylines, 3D ones with
// their vertices' heights; meshes are skipped), TEXT and MTEXT. Other entities, blocks and paper
// space are passed over. Coordinates are taken as the file gives them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using netDxf.Entities;
using netDxf.Tables;

namespace netDxf.IO
{
    internal class DxfReader
    {
        private readonly string file;
        private readonly List<int> codes = new List<int>();
        private readonly List<string> values = new List<string>();
        private readonly Dictionary<string, Layer> layers = new Dictionary<string, Layer>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, TextStyle> styles = new Dictionary<string, TextStyle>(StringComparer.OrdinalIgnoreCase);
        private DxfDocument document;
        private int position;

        internal DxfReader(string file)
        {
            this.file = file;
        }

        internal DxfDocument Read()
        {
            byte[] bytes = File.ReadAllBytes(file);
            if (StartsWith(bytes, "AutoCAD Binary DXF"))
            {
                return null;
            }
            SplitIntoPairs(Decode(bytes));

            document = new DxfDocument();
            bool sectionFound = false;
            for (position = 0; position < codes.Count; position++)
            {
                if (codes[position] != 0)
                {
                    continue;
                }
                if (values[position] == "EOF")
                {
                    break;
                }
                if (values[position] == "SECTION" && position + 1 < codes.Count && codes[position + 1] == 2)
                {
                    sectionFound = true;
                    string name = values[position + 1];
                    position += 2;
                    if (name == "TABLES")
                    {
                        ReadTables();
                    }
                    else if (name == "ENTITIES")
                    {
                        ReadEntities();
                    }
                    else
                    {
                        SkipTo("ENDSEC");
                    }
                }
            }
            if (!sectionFound)
            {
                throw new DxfObjectException("The file " + file + " holds no DXF section.");
            }

            if (!layers.ContainsKey("0"))
            {
                Layer zero = new Layer("0", new AciColor((short)7));
                layers.Add(zero.Name, zero);
                document.LayerList.Insert(0, zero);
            }
            return document;
        }

        private static bool StartsWith(byte[] bytes, string start)
        {
            if (bytes.Length < start.Length)
            {
                return false;
            }
            for (int i = 0; i < start.Length; i++)
            {
                if (bytes[i] != start[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// UTF-8 where the bytes are valid UTF-8 (DXF from 2007 on), else the Windows code page of
        /// older files.
        /// </summary>
        private static string Decode(byte[] bytes)
        {
            try
            {
                return new UTF8Encoding(false, true).GetString(bytes);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding(1252).GetString(bytes);
            }
        }

        private void SplitIntoPairs(string text)
        {
            string[] lines = text.Split('\n');
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                string code = lines[i].Trim();
                int groupCode;
                if (!int.TryParse(code, NumberStyles.Integer, CultureInfo.InvariantCulture, out groupCode))
                {
                    throw new DxfObjectException("Line " + (i + 1) + " of " + file + " is not a group code: " + code);
                }
                string value = lines[i + 1].TrimEnd('\r');
                codes.Add(groupCode);
                values.Add(groupCode == 1 || groupCode == 3 ? value : value.Trim());
                if (groupCode == 0 && value.Trim() == "EOF")
                {
                    return;
                }
            }
            if (lines.Length % 2 == 1 && lines[lines.Length - 1].Trim().Length > 0)
            {
                throw new DxfObjectException("The file " + file + " ends inside a group.");
            }
        }

        private void SkipTo(string end)
        {
            while (position < codes.Count && !(codes[position] == 0 && values[position] == end))
            {
                position++;
            }
        }

        /// <summary>
        /// The group pairs of one table entry or entity, from the pair after its 0 group up to the
        /// next 0 group; position is left on that next 0 group.
        /// </summary>
        private List<KeyValuePair<int, string>> ReadGroups()
        {
            List<KeyValuePair<int, string>> groups = new List<KeyValuePair<int, string>>();
            position++;
            while (position < codes.Count && codes[position] != 0)
            {
                groups.Add(new KeyValuePair<int, string>(codes[position], values[position]));
                position++;
            }
            return groups;
        }

        private void ReadTables()
        {
            while (position < codes.Count && !(codes[position] == 0 && values[position] == "ENDSEC"))
            {
                if (codes[position] == 0 && values[position] == "LAYER")
                {
                    List<KeyValuePair<int, string>> groups = ReadGroups();
                    string name = Unescape(Text(groups, 2, "0"));
                    if (!layers.ContainsKey(name))
                    {
                        Layer layer = new Layer(name, ColorOf(groups, 7));
                        layers.Add(name, layer);
                        document.LayerList.Add(layer);
                    }
                }
                else if (codes[position] == 0 && values[position] == "STYLE")
                {
                    List<KeyValuePair<int, string>> groups = ReadGroups();
                    string name = Unescape(Text(groups, 2, string.Empty));
                    styles[name] = new TextStyle(name, Text(groups, 3, "txt"));
                }
                else
                {
                    position++;
                }
            }
        }

        private void ReadEntities()
        {
            while (position < codes.Count && !(codes[position] == 0 && values[position] == "ENDSEC"))
            {
                if (codes[position] != 0)
                {
                    position++;
                    continue;
                }
                string type = values[position];
                List<KeyValuePair<int, string>> groups = ReadGroups();
                if (type == "POLYLINE")
                {
                    ReadPolyline(groups);
                    continue;
                }
                if (Number(groups, 67, 0) == 1)
                {
                    continue;
                }
                switch (type)
                {
                    case "LINE":
                        document.LineList.Add(Common(new Line
                        {
                            StartPoint = Point3(groups, 10),
                            EndPoint = Point3(groups, 11)
                        }, groups));
                        break;
                    case "POINT":
                        document.PointList.Add(Common(new Entities.Point { Position = Point3(groups, 10) }, groups));
                        break;
                    case "3DFACE":
                        Vector3 third = Point3(groups, 12);
                        document.Face3dList.Add(Common(new Face3d
                        {
                            FirstVertex = Point3(groups, 10),
                            SecondVertex = Point3(groups, 11),
                            ThirdVertex = third,
                            FourthVertex = Has(groups, 13) ? Point3(groups, 13) : third
                        }, groups));
                        break;
                    case "ARC":
                        document.ArcList.Add(Common(new Arc
                        {
                            Center = Point3(groups, 10),
                            Radius = Number(groups, 40, 0),
                            StartAngle = Number(groups, 50, 0),
                            EndAngle = Number(groups, 51, 360)
                        }, groups));
                        break;
                    case "CIRCLE":
                        document.CircleList.Add(Common(new Circle
                        {
                            Center = Point3(groups, 10),
                            Radius = Number(groups, 40, 0)
                        }, groups));
                        break;
                    case "ELLIPSE":
                        document.EllipseList.Add(Common(new Ellipse
                        {
                            Center = Point3(groups, 10),
                            MajorAxisEnd = Point3(groups, 11),
                            Ratio = Number(groups, 40, 1),
                            StartParameter = Number(groups, 41, 0),
                            EndParameter = Number(groups, 42, 2 * Math.PI)
                        }, groups));
                        break;
                    case "LWPOLYLINE":
                        document.LwPolylineList.Add(ReadLwPolyline(groups));
                        break;
                    case "TEXT":
                        document.TextList.Add(Common(new Text
                        {
                            Position = Point3(groups, 10),
                            Height = Number(groups, 40, 0),
                            Rotation = Number(groups, 50, 0),
                            Style = StyleOf(groups),
                            Value = Unescape(Text(groups, 1, string.Empty))
                        }, groups));
                        break;
                    case "MTEXT":
                        document.MTextList.Add(ReadMText(groups));
                        break;
                }
            }
        }

        private LwPolyline ReadLwPolyline(List<KeyValuePair<int, string>> groups)
        {
            LwPolyline polyline = Common(new LwPolyline
            {
                Elevation = Number(groups, 38, 0),
                IsClosed = ((int)Number(groups, 70, 0) & 1) == 1
            }, groups);
            double x = 0;
            double bulge = 0;
            bool vertexOpen = false;
            foreach (KeyValuePair<int, string> group in groups)
            {
                if (group.Key == 10)
                {
                    if (vertexOpen)
                    {
                        polyline.Vertexes[polyline.Vertexes.Count - 1] = new LwPolylineVertex(polyline.Vertexes[polyline.Vertexes.Count - 1].Position, bulge);
                    }
                    x = Parse(group.Value);
                    bulge = 0;
                    vertexOpen = false;
                }
                else if (group.Key == 20)
                {
                    polyline.Vertexes.Add(new LwPolylineVertex(new Vector2(x, Parse(group.Value)), 0));
                    vertexOpen = true;
                }
                else if (group.Key == 42)
                {
                    bulge = Parse(group.Value);
                }
            }
            if (vertexOpen)
            {
                polyline.Vertexes[polyline.Vertexes.Count - 1] = new LwPolylineVertex(polyline.Vertexes[polyline.Vertexes.Count - 1].Position, bulge);
            }
            return polyline;
        }

        /// <summary>
        /// Flags (group 70): 1 closed, 8 a 3D polyline, 16 and 64 meshes. The VERTEX entities up to
        /// SEQEND follow; spline frame points (vertex flag 16) and mesh faces (128 alone) are not
        /// points of the line.
        /// </summary>
        private void ReadPolyline(List<KeyValuePair<int, string>> groups)
        {
            int flags = (int)Number(groups, 70, 0);
            List<List<KeyValuePair<int, string>>> vertices = new List<List<KeyValuePair<int, string>>>();
            while (position < codes.Count && codes[position] == 0 && values[position] == "VERTEX")
            {
                vertices.Add(ReadGroups());
            }
            if (position < codes.Count && codes[position] == 0 && values[position] == "SEQEND")
            {
                ReadGroups();
            }
            if ((flags & (16 | 64)) != 0 || Number(groups, 67, 0) == 1)
            {
                return;
            }

            bool closed = (flags & 1) == 1;
            if ((flags & 8) == 8)
            {
                Polyline polyline = Common(new Polyline { IsClosed = closed }, groups);
                foreach (List<KeyValuePair<int, string>> vertex in vertices)
                {
                    if (((int)Number(vertex, 70, 0) & 16) == 0)
                    {
                        polyline.Vertexes.Add(new PolylineVertex(Point3(vertex, 10)));
                    }
                }
                document.PolylineList.Add(polyline);
                return;
            }

            LwPolyline flat = Common(new LwPolyline { Elevation = Point3(groups, 10).Z, IsClosed = closed }, groups);
            foreach (List<KeyValuePair<int, string>> vertex in vertices)
            {
                if (((int)Number(vertex, 70, 0) & 16) == 0)
                {
                    Vector3 point = Point3(vertex, 10);
                    flat.Vertexes.Add(new LwPolylineVertex(new Vector2(point.X, point.Y), Number(vertex, 42, 0)));
                }
            }
            document.LwPolylineList.Add(flat);
        }

        /// <summary>
        /// The text comes in pieces of group 3 ending with group 1. The rotation is group 50 in
        /// radians, or else the direction of the text's X axis (groups 11 and 21).
        /// </summary>
        private MText ReadMText(List<KeyValuePair<int, string>> groups)
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<int, string> group in groups)
            {
                if (group.Key == 3 || group.Key == 1)
                {
                    text.Append(group.Value);
                }
            }
            double rotation = 0;
            if (Has(groups, 50))
            {
                rotation = Number(groups, 50, 0) * 180 / Math.PI;
            }
            else if (Has(groups, 11))
            {
                rotation = Math.Atan2(Number(groups, 21, 0), Number(groups, 11, 1)) * 180 / Math.PI;
            }
            return Common(new MText
            {
                Position = Point3(groups, 10),
                Height = Number(groups, 40, 0),
                Rotation = rotation,
                Style = StyleOf(groups),
                Value = Unescape(text.ToString())
            }, groups);
        }

        /// <summary>
        /// Layer (group 8, "0" when absent), colour (62 and 420, by layer when absent) and
        /// visibility (60).
        /// </summary>
        private T Common<T>(T entity, List<KeyValuePair<int, string>> groups) where T : EntityObject
        {
            string layerName = Unescape(Text(groups, 8, "0"));
            Layer layer;
            if (!layers.TryGetValue(layerName, out layer))
            {
                layer = new Layer(layerName, new AciColor((short)7));
                layers.Add(layerName, layer);
                document.LayerList.Add(layer);
            }
            entity.Layer = layer;
            entity.Color = ColorOf(groups, 256);
            entity.IsVisible = Number(groups, 60, 0) != 1;
            return entity;
        }

        private TextStyle StyleOf(List<KeyValuePair<int, string>> groups)
        {
            string name = Unescape(Text(groups, 7, "Standard"));
            TextStyle style;
            if (!styles.TryGetValue(name, out style))
            {
                style = new TextStyle(name, "txt");
                styles.Add(name, style);
            }
            return style;
        }

        private AciColor ColorOf(List<KeyValuePair<int, string>> groups, short absent)
        {
            if (Has(groups, 420))
            {
                return new AciColor((int)Number(groups, 420, 0));
            }
            // A layer that is off has a negative colour number.
            return new AciColor((short)Math.Abs(Number(groups, 62, absent)));
        }

        private static bool Has(List<KeyValuePair<int, string>> groups, int code)
        {
            return groups.Exists(group => group.Key == code);
        }

        private static string Text(List<KeyValuePair<int, string>> groups, int code, string absent)
        {
            foreach (KeyValuePair<int, string> group in groups)
            {
                if (group.Key == code)
                {
                    return group.Value;
                }
            }
            return absent;
        }

        private double Number(List<KeyValuePair<int, string>> groups, int code, double absent)
        {
            foreach (KeyValuePair<int, string> group in groups)
            {
                if (group.Key == code)
                {
                    return Parse(group.Value);
                }
            }
            return absent;
        }

        /// <summary>
        /// A point from its X group and the Y and Z groups 10 and 20 above it (11, 21, 31 and so
        /// on); a missing Z is 0.
        /// </summary>
        private Vector3 Point3(List<KeyValuePair<int, string>> groups, int xCode)
        {
            return new Vector3(Number(groups, xCode, 0), Number(groups, xCode + 10, 0), Number(groups, xCode + 20, 0));
        }

        private double Parse(string value)
        {
            double number;
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                throw new DxfObjectException("The file " + file + " holds '" + value + "' where a number belongs.");
            }
            return number;
        }

        /// <summary>
        /// Older files write characters beyond their code page as \U+XXXX.
        /// </summary>
        private static string Unescape(string value)
        {
            return Regex.Replace(value, @"\\U\+([0-9A-Fa-f]{4})",
                match => ((char)int.Parse(match.Groups[1].Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture)).ToString());
        }
    }
}
