/*
 * Reads a DXF drawing through netDxf and flattens its entities into arrays for display: polylines
 * as Vector3 arrays with a colour, name and layer index each, loose points with names, triangles
 * indexing into a coordinate list, and text items. ReadFile first rebuilds the static layer-name
 * list. It then calls a collector for each entity type, and each collector appends to lists passed
 * by ref and looks up layer indexes in that list. Arcs, circles and ellipses are first turned into
 * LwPolylines, with a vertex count derived from radius and sweep, and then flattened like the
 * other polylines. Consecutive LINE entities whose end and start points coincide are merged into
 * one chain, using an instance field that carries the last end point. A zero-length file or a null
 * document gives empty arrays for every output.
 */
using ZalriVia.Common.Logging;
using TorlaLin.Mathematics;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;

using ZalriVia.Business.Entities;

using ZalriVia.Business.Kinematics;
using Microsoft.DirectX.Direct3D;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;
using Microsoft.DirectX;
using ClassDefinitions;
using netDxf.Entities;
using netDxf.Tables;



namespace netDxf
{
    public class ReadFileHandler
    {
        /// <summary>
        /// Layer names of the loaded document, in document order. Each entity's reported layer
        /// index is its position here, and IndexOf gives -1 for a name that is not in the list. It
        /// is static, so all instances share it, and it is rebuilt only when a non-empty file is
        /// loaded.
        /// </summary>
        private static List<string> layerNames = new List<string>();
        /// <summary>
        /// End point of the last visible line handled by GetLines. The next line's start point is
        /// compared against it to decide whether that line continues the current chain.
        /// </summary>
        private Vector3 previousEndPoint;


        /// <summary>
        /// Each out array runs in step with its partner: linesOut, nameOfLinesOut, colorsOfLines
        /// and indexLayersLines share one index per polyline, and singlePoints, pointNames and
        /// indexLayersPoints share one index per point. triangleIds holds indexes into
        /// coordinatesInTriangles.
        /// </summary>
        public void ReadFile(string path, out Vector3[][] linesOut, out string[] nameOfLinesOut, out Vector3[] singlePoints,
            out string[] pointNames, out Vector3[] coordinatesInTriangles,
            out int[][] triangleIds, out Color[] colorsOfLines, out TextInPlansClass[] textInPlanClass,
            out string[] layers, out int[] indexLayersPoints, out int[] indexLayersLines,
            out int[] indexLayersTriangels)
        {
            FileInfo f = new FileInfo(path);
            // A zero-length file skips parsing and takes the else branch, which returns only empty
            // arrays.
            if (f.Length > 0)
            {
                DxfDocument doc = DxfDocument.Load(path);
                if (doc == null)
                {
                    // SetValuesToZeroValues fills seven of the outputs, and the remaining five are
                    // emptied here. Every out parameter must be assigned before the early return.
                    SetValuesToZeroValues(out linesOut, out nameOfLinesOut, out singlePoints, out pointNames,
                        out coordinatesInTriangles, out triangleIds, out textInPlanClass);
                    colorsOfLines = new Color[0];
                    layers = new string[0];

                    indexLayersLines = new int[0];
                    indexLayersPoints = new int[0];
                    indexLayersTriangels = new int[0];

                    return;
                }

                // The list is rebuilt before any collector runs, because each collector and
                // GetText resolve layer indexes with IndexOf against it.
                layerNames = new List<string>();
                // Layers
                foreach (var l in doc.Layers)
                {
                    // Layer names
                    layerNames.Add(l.Name);
                }

                layers = layerNames.ToArray();

                List<TextInPlansClass> text = new List<TextInPlansClass>();

                List<Vector3> points = new List<Vector3>();
                List<Vector3[]> lines = new List<Vector3[]>();
                List<Color> linesColor = new List<Color>();
                List<string> nameOfLines = new List<string>();
                List<int> IndexOfLayersLines = new List<int>();
                List<int> IndexOfLayersPoints = new List<int>();
                List<int> IndexOfLayersTriangles = new List<int>();



                List<string> pointNamesStrings = new List<string>();

                List<int[]> trianglesList = new List<int[]>();
                List<Vector3> uniqueCoordinates = new List<Vector3>();

                // The order of these calls sets the order of entries in linesOut. Arcs come first,
                // then lines, circles, ellipses, LwPolylines and polylines. Several collectors
                // name an entry by lines.Count, so reordering the calls changes those names.
                GetArchs(ref lines, ref linesColor, ref nameOfLines, doc.Arcs, ref IndexOfLayersLines);

                // Faces and solids share one coordinate list, so triangle ids from GetSolids
                // continue numbering after those from GetFaces.
                GetFaces(ref trianglesList, ref uniqueCoordinates, doc.Faces3d, ref IndexOfLayersTriangles);
                GetSolids(ref trianglesList, ref uniqueCoordinates, doc.Solids, ref IndexOfLayersTriangles);

                GetLines(ref lines, ref linesColor, ref nameOfLines, doc.Lines, ref IndexOfLayersLines);

                GetCircles(ref lines, ref linesColor, ref nameOfLines, doc.Circles, ref IndexOfLayersLines);
                GetEllipses(ref lines, ref linesColor, ref nameOfLines, doc.Ellipses, ref IndexOfLayersLines);

                GetLwPolylines(ref lines, ref linesColor, ref nameOfLines, doc.LwPolylines, ref IndexOfLayersLines);
                GetPolylines(ref lines, ref linesColor, ref nameOfLines, doc.Polylines, ref IndexOfLayersLines);

                // Points are collected separately from polylines and get their own name and
                // layer-index lists.
                GetPoints(ref points, ref pointNamesStrings, doc.Points, ref IndexOfLayersPoints);

                // MText and Text share one output list, with MText items first.
                GetText(ref text, doc.MTexts);
                GetText(ref text, doc.Texts);


                // All list-to-array conversions happen only after every collector has finished
                // appending.
                indexLayersLines = IndexOfLayersLines.ToArray();
                indexLayersPoints = IndexOfLayersPoints.ToArray();
                indexLayersTriangels = IndexOfLayersTriangles.ToArray();

                linesOut = lines.ToArray();
                nameOfLinesOut = nameOfLines.ToArray();
                singlePoints = points.ToArray();
                pointNames = pointNamesStrings.ToArray();
                triangleIds = trianglesList.ToArray();
                coordinatesInTriangles = uniqueCoordinates.ToArray();
                colorsOfLines = linesColor.ToArray();
                textInPlanClass = text.ToArray();
            }
            else
            {
                // A zero-length file is treated the same as a null document: every output is an
                // empty array.
                SetValuesToZeroValues(out linesOut, out nameOfLinesOut, out singlePoints, out pointNames,
                    out coordinatesInTriangles, out triangleIds, out textInPlanClass);
                colorsOfLines = new Color[0];
                layers = new string[0];

                indexLayersLines = new int[0];
                indexLayersPoints = new int[0];
                indexLayersTriangels = new int[0];
            }
        }

        private void GetInserts(ref List<Vector3[]> lines,
            ref List<Color> linesColor, ref List<string> nameOfLines, ReadOnlyCollection<Insert> readOnlyCollection,
            ref List<int> indexOfLayersLines)
        {
            foreach (var insert in readOnlyCollection)
            {
                foreach (var e in insert.Block.Entities)
                {
                    string test = e.ToString();
                }

                var t = insert.Position.X;
            }
        }

        private void GetHatches(ref List<Vector3[]> lines,
             ref List<Color> linesColor, ref List<string> nameOfLines, ReadOnlyCollection<Hatch> readOnlyCollection,
            ref List<int> indexOfLayersLines)
        {
            foreach (var hatch in readOnlyCollection)
            {
                foreach (var path in hatch.BoundaryPaths)
                {
                    var t = path.Entities.Count;
                }
            }
        }

        /// <summary>
        /// Builds a TextInPlansClass for each visible Text entity, with colour, position, rotation,
        /// raw value, height, font and layer index.
        /// </summary>
        private void GetText(ref List<TextInPlansClass> text, ReadOnlyCollection<Text> textCollection)
        {
            foreach (var t in textCollection)
            {
                if (t.IsVisible)
                {
                    TextInPlansClass x = new TextInPlansClass();
                    // A ByLayer colour takes the layer's RGB. ByBlock and explicit colours both
                    // take the entity's own RGB.
                    if (t.Color.IsByBlock)
                        x.Color = Color.FromArgb(t.Color.R, t.Color.G, t.Color.B);
                    else if (t.Color.IsByLayer)
                        x.Color = Color.FromArgb(t.Layer.Color.R, t.Layer.Color.G, t.Layer.Color.B);
                    else x.Color = Color.FromArgb(t.Color.R, t.Color.G, t.Color.B);

                    x.PositionInDouble = new dVector3(t.Position.X, t.Position.Y, t.Position.Z);
                    x.Rotation = t.Rotation;
                    x.Text = t.Value;
                    x.Height = t.Height;
                    // The font is created at size 1. The drawn size comes from the separate Height
                    // value.
                    x.Font = new Font(t.Style.FontNameWithoutExtension, 1f, FontStyle.Regular);
                    // Gives -1 if the text's layer name is missing from layerNames.
                    x.IndexDXFLayer = layerNames.IndexOf(t.Layer.Name);


                    text.Add(x);
                }
            }
        }

        /// <summary>
        /// Same mapping as the Text overload, except that the text content comes from PlainText()
        /// rather than Value.
        /// </summary>
        private void GetText(ref List<TextInPlansClass> text, ReadOnlyCollection<MText> textCollection)
        {
            foreach (MText t in textCollection)
            {
                if (t.IsVisible)
                {
                    TextInPlansClass x = new TextInPlansClass();
                    if (t.Color.IsByBlock)
                        x.Color = Color.FromArgb(t.Color.R, t.Color.G, t.Color.B);
                    else if (t.Color.IsByLayer)
                        x.Color = Color.FromArgb(t.Layer.Color.R, t.Layer.Color.G, t.Layer.Color.B);
                    else x.Color = Color.FromArgb(t.Color.R, t.Color.G, t.Color.B);

                    x.PositionInDouble = new dVector3(t.Position.X, t.Position.Y, t.Position.Z);
                    x.Rotation = t.Rotation;
                    x.Text = t.PlainText();
                    x.Height = t.Height;
                    x.Font = new Font(t.Style.FontNameWithoutExtension, 1f, FontStyle.Regular);
                    x.IndexDXFLayer = layerNames.IndexOf(t.Layer.Name);


                    text.Add(x);
                }
            }
        }

        /// <summary>
        /// Appends each visible point's position and names it by its 1-based order among the
        /// collected points.
        /// </summary>
        private static void GetPoints(ref List<Vector3> points, ref List<string> pointNamesList,
            ReadOnlyCollection<netDxf.Entities.Point> pointsCollection, ref List<int> indexOfLayersPoints)
        {
            foreach (var p in pointsCollection)
                if (p.IsVisible)
                {
                    points.Add(p.Position);
                    // The count is read after Add, so the first point is named "1", the second
                    // "2", and so on.
                    pointNamesList.Add(points.Count.ToString());
                    // The layer index is appended in step with the point, so all three lists keep
                    // equal length.
                    indexOfLayersPoints.Add(layerNames.IndexOf(p.Layer.Name));
                }
        }

        /// <summary>
        /// Merges visible LINE entities into polylines. A line whose start equals the previous
        /// line's end extends the current chain; otherwise the chain is flushed and a new one
        /// begins. Example: (0,0)-&gt;(1,0), (1,0)-&gt;(2,0), (5,5)-&gt;(6,5) gives a three-point
        /// chain tagged with the second line, then a two-point chain tagged with the third.
        /// </summary>
        private void GetLines(ref List<Vector3[]> lines,
             ref List<Color> linesColor, ref List<string> nameOfLines, ReadOnlyCollection<Line> linesCollection,
            ref List<int> indexOfLayersLines)
        {
            var startP = new Vector3(0, 0, 0);
            var endP = new Vector3(0, 0, 0);
            List<Vector3> triangel = new List<Vector3>();
            var count = 0;
            // The visible count lets the loop recognise the last visible line, so the final chain
            // can be flushed without a pass after the loop.
            var visibleCount = linesCollection.Count(x => x.IsVisible);
            Line previousLine = null;

            foreach (var l in linesCollection)
            {
                if (l.IsVisible)
                {
                    count++;
                    startP = l.StartPoint;
                    endP = l.EndPoint;

                    // Uses exact Vector3 equality, so endpoints that differ by any rounding amount
                    // start a new chain.
                    if (startP == previousEndPoint)
                        triangel.Add(endP);
                    else
                    {
                        // A chain is flushed when a break is found, and it is tagged with the
                        // name, layer and colour of the last line it contains.
                        if (triangel.Count > 0)
                        {
                            nameOfLines.Add(previousLine.CodeName);
                            indexOfLayersLines.Add(layerNames.IndexOf(previousLine.Layer.Name));
                            lines.Add(triangel.ToArray());
                            AddColor(ref linesColor, previousLine);
                            triangel.Clear();
                        }

                        triangel.Add(startP);
                        triangel.Add(endP);
                    }

                    // The last chain is flushed when count reaches the number of visible lines.
                    if (count == visibleCount && triangel.Count > 0)
                    {
                        // The final chain is tagged with the current line, which is its last
                        // member.
                        nameOfLines.Add(l.CodeName);
                        indexOfLayersLines.Add(layerNames.IndexOf(l.Layer.Name));
                        lines.Add(triangel.ToArray());
                        AddColor(ref linesColor, l);
                    }

                    // Both values are updated after the flush checks, so the next iteration
                    // compares against this line and tags with it.
                    previousEndPoint = endP;
                    previousLine = l;
                }
            }
        }

        /// <summary>
        /// Turns visible SOLID entities into triangles. The four corners are reduced to distinct
        /// points, and a triangle is kept when exactly three remain.
        /// </summary>
        private static void GetSolids(ref List<int[]> trianglesList, ref List<Vector3> uniqueCoordinates,
            ReadOnlyCollection<Solid> solids, ref List<int> indexOfLayersTriangles)
        {
            var currentLayer = string.Empty;

            foreach (var s in solids)
                if (s.IsVisible)
                {
                    if (s.Layer.Name != currentLayer) currentLayer = s.Layer.Name;

                    // Solid corners are 2D, so each corner takes its Z from the entity's
                    // Elevation.
                    var coordinates = new List<Vector3>
                    {
                        new Vector3(s.FirstVertex.X, s.FirstVertex.Y, s.Elevation),
                        new Vector3(s.SecondVertex.X, s.SecondVertex.Y, s.Elevation),
                        new Vector3(s.ThirdVertex.X, s.ThirdVertex.Y, s.Elevation),
                        new Vector3(s.FourthVertex.X, s.FourthVertex.Y, s.Elevation)
                    };

                    // Sorts by X only (see CompareVector3s) before the neighbour comparison below.
                    coordinates.Sort(CompareVector3s);

                    for (var i = 1; i < coordinates.Count; i++)
                        if (coordinates[i].X == coordinates[i - 1].X)
                            if (coordinates[i].Y == coordinates[i - 1].Y)
                                if (coordinates[i].Z == coordinates[i - 1].Z)
                                    coordinates.RemoveAt(i);

                    // When the removal step leaves any count other than three, this entity adds no
                    // triangle.
                    if (coordinates.Count == 3) //Check for solids. 
                    {
                        // Each triangle appends its own three coordinates, and its ids are their
                        // positions. Example: the first triangle gets {0,1,2} and the second
                        // {3,4,5}, so no vertices are shared.
                        var triangleIds = new int[3];

                        for (var i = 0; i < coordinates.Count; i++)
                        {
                            uniqueCoordinates.Add(coordinates[i]);
                            triangleIds[i] = uniqueCoordinates.Count - 1;
                        }

                        trianglesList.Add(triangleIds);
                    }

                    indexOfLayersTriangles.Add(layerNames.IndexOf(s.Layer.Name));
                }
        }



        /// <summary>
        /// Same triangle extraction as GetSolids, but for 3D faces whose vertices already carry
        /// their own Z.
        /// </summary>
        private static void GetFaces(ref List<int[]> trianglesList, ref List<Vector3> uniqueCoordinates,
            ReadOnlyCollection<Face3d> faces, ref List<int> indexOfLayersTriangles)
        {
            var currentLayer = string.Empty;

            foreach (var f in faces)
                if (f.IsVisible)
                {
                    if (f.Layer.Name != currentLayer) currentLayer = f.Layer.Name;

                    var coordinates = new List<Vector3> { f.FirstVertex, f.SecondVertex, f.ThirdVertex, f.FourthVertex };
                    coordinates.Sort(CompareVector3s);

                    for (var i = 1; i < coordinates.Count; i++)
                        if (coordinates[i].X == coordinates[i - 1].X)
                            if (coordinates[i].Y == coordinates[i - 1].Y)
                                if (coordinates[i].Z == coordinates[i - 1].Z)
                                    coordinates.RemoveAt(i);

                    if (coordinates.Count == 3) //Check for faces. 
                    {
                        var triangleIds = new int[3];

                        for (var i = 0; i < coordinates.Count; i++)
                        {
                            uniqueCoordinates.Add(coordinates[i]);
                            triangleIds[i] = uniqueCoordinates.Count - 1;
                        }

                        trianglesList.Add(triangleIds);
                    }

                    indexOfLayersTriangles.Add(layerNames.IndexOf(f.Layer.Name));
                }
        }

        /// <summary>
        /// Samples precision+1 points along the arc relative to its centre, including both the
        /// start and the end angle.
        /// </summary>
        private IEnumerable<Vector2> PolygonalVertexes(Arc arc, int precision)
        {
            List<Vector2> pl = new List<Vector2>();
            double start = arc.StartAngle * MathHelper.DegToRad;
            double end = arc.EndAngle * MathHelper.DegToRad;
            // An arc that crosses zero degrees is unwrapped. Example: 350 to 10 degrees becomes
            // about 6.109 to 6.458 radians, a sweep of about 0.349.
            if (end < start)
                end += MathHelper.TwoPI;
            double delta = (end - start) / precision;

            // The bound is inclusive, so precision 4 on that 20-degree arc gives five points, 5
            // degrees apart.
            for (int i = 0; i <= precision; i++)
            {
                double sinTeta = arc.Radius * Math.Sin(start + (delta * i));
                double cosTeta = arc.Radius * Math.Cos(start + (delta * i));
                pl.Add(new Vector2(cosTeta, sinTeta));
            }
            return pl;
        }

        /// <summary>
        /// Builds an open LwPolyline from the sampled arc points. Layer, line type, colour,
        /// lineweight and transparency are cloned from the arc.
        /// </summary>
        private LwPolyline ToPolyline(Arc arc, int precision)
        {
            IEnumerable<Vector2> vertex = PolygonalVertexes(arc, precision);
            // The elevation comes from the arc centre expressed in object coordinates.
            // AddLwPlylineToLines later uses it as Z for every vertex.
            Vector3 ocsArcCenter = MathHelper.Transform(arc.Center, arc.Normal, CoordinateSystem.World, CoordinateSystem.Object);

            LwPolyline pl = new LwPolyline
            {
                Layer = (Layer)arc.Layer.Clone(),
                LineType = (LineType)arc.LineType.Clone(),
                Color = (AciColor)arc.Color.Clone(),
                Lineweight = (Lineweight)arc.Lineweight.Clone(),
                Transparency = (Transparency)arc.Transparency.Clone(),
                LineTypeScale = arc.LineTypeScale,
                Normal = arc.Normal,
                Elevation = ocsArcCenter.Z,
                Thickness = arc.Thickness,
                IsClosed = false
            };

            foreach (Vector2 v in vertex)

            {
                // A negative normal Z mirrors each point's X offset about the centre before it is
                // placed.
                if (arc.Normal.Z < 0)
                    pl.Vertexes.Add(new LwPolylineVertex(-v.X + arc.Center.X, v.Y + arc.Center.Y));
                else
                    pl.Vertexes.Add(new LwPolylineVertex(v.X + arc.Center.X, v.Y + arc.Center.Y));
            }
            return pl;
        }

        /// <summary>
        /// Converts each visible arc to a polyline and appends its points, colour, name and layer
        /// index together, so the four lists stay aligned.
        /// </summary>
        private void GetArchs(ref List<Vector3[]> lines,
            ref List<Color> linesColor, ref List<string> nameOfLines, ReadOnlyCollection<Arc> arcCollection,
            ref List<int> indexOfLayersLines)
        {
            foreach (var a in arcCollection)
                if (a.IsVisible)
                {
                    LwPolyline poly = ToPolyline(a, calculatedPrecision(a));

                    AddLwPlylineToLines(ref lines, poly);
                    AddColor(ref linesColor, a);
                    // Read after the append, so the name is the 1-based position of this entry in
                    // lines.
                    nameOfLines.Add(lines.Count.ToString());
                    indexOfLayersLines.Add(layerNames.IndexOf(poly.Layer.Name));
                }
        }

        private int calculatedPrecision(Arc arc)
        {
            // The sweep runs counterclockwise from start to end and wraps past zero. For example,
            // 350 to 10 gives 20 degrees.
            double sweep = arc.EndAngle - arc.StartAngle;
            if (sweep < 0) sweep += 360;
            return calculatedPrecision(arc.Radius, sweep);
        }

        /// <summary>
        /// Works out how many segments to use for a curve of the given radius and sweep: arc length
        /// divided by the segment length that MathLibrary returns, rounded, with a minimum of 3.
        /// </summary>
        private int calculatedPrecision(double radius, double angleInDegrees)
        {
            // Arc length is 2πr·θ/360. Example: a radius of 10 over 90 degrees gives about 15.708.
            var arcLengthInMeters = 2 * Math.PI * radius * angleInDegrees / 360;
            var lengthBetweenSegments = MathLibrary.CalculateLengthOfEachSegment(radius, 0.01);
            var precision = (int)Math.Round(arcLengthInMeters / lengthBetweenSegments, 0);
            // Rounding can give 0 to 2 for short or small arcs, so those are raised to 3.
            if (precision < 3) precision = 3;

            return precision;
        }

        /// <summary>
        /// A circle uses its radius over a full 360-degree sweep.
        /// </summary>
        private int calculatedPrecision(Circle circle)
        {
            return calculatedPrecision(circle.Radius, 360);
        }

        private int calculatedPrecision(netDxf.Entities.Ellipse ellipse)
        {
            // The larger of the two axis values is used as the radius.
            double radius = ellipse.MajorAxis;
            if (ellipse.MinorAxis > ellipse.MajorAxis)
                radius = ellipse.MinorAxis;
            // Same wrap as for arcs: a negative sweep gets 360 added, so 300 to 30 gives 90.
            double sweep = ellipse.EndAngle - ellipse.StartAngle;
            if (sweep < 0) sweep += 360;
            return calculatedPrecision(radius, sweep);
        }

        /// <summary>
        /// Appends each visible 3D polyline with its colour, its 1-based position as name, and its
        /// layer index.
        /// </summary>
        private void GetPolylines(ref List<Vector3[]> lines, ref List<Color> linesColor, ref List<string> nameOfLines,
            ReadOnlyCollection<Polyline> PolyLineCollection, ref List<int> indexOfLayersLines)
        {
            foreach (var PolyLine in PolyLineCollection)
                if (PolyLine.IsVisible)
                {
                    AddPlylineToLines(ref lines, PolyLine);
                    AddColor(ref linesColor, PolyLine);
                    nameOfLines.Add(lines.Count.ToString());
                    indexOfLayersLines.Add(layerNames.IndexOf(PolyLine.Layer.Name));
                }
        }

        /// <summary>
        /// Appends each visible LwPolyline after expanding it into plain vertices, with colour,
        /// position-based name and layer index.
        /// </summary>
        private void GetLwPolylines(ref List<Vector3[]> lines, ref List<Color> linesColor, ref List<string> nameOfLines,
            ReadOnlyCollection<LwPolyline> LwPolyLineCollection, ref List<int> indexOfLayersLines)
        {
            foreach (var LwPolyLine in LwPolyLineCollection)
                if (LwPolyLine.IsVisible)
                {
                    // Gets the polyline's vertices from netDxf with the given precision arguments,
                    // so that curved segments are returned as points.
                    var vertexes = LwPolyLine.PoligonalVertexes(100, 0, 0.001);

                    // Replaces the entity's own vertices in the loaded document. Each new vertex
                    // has bulge 0, so the flattening step reads straight segments only.
                    LwPolyLine.Vertexes.Clear();
                    foreach (var v in vertexes)
                        LwPolyLine.Vertexes.Add(new LwPolylineVertex(v, 0));


                    AddLwPlylineToLines(ref lines, LwPolyLine);
                    AddColor(ref linesColor, LwPolyLine);
                    nameOfLines.Add(lines.Count.ToString());
                    indexOfLayersLines.Add(layerNames.IndexOf(LwPolyLine.Layer.Name));
                }
        }

        /// <summary>
        /// Appends one colour. A ByLayer entity takes its layer's RGB, and any other entity takes
        /// its own RGB. Alpha is always opaque.
        /// </summary>
        private void AddColor(ref List<Color> linesColor, EntityObject entity)
        {
            if (entity.Color.IsByLayer)
                linesColor.Add(Color.FromArgb(entity.Layer.Color.R, entity.Layer.Color.G, entity.Layer.Color.B));
            else
                linesColor.Add(Color.FromArgb(entity.Color.R, entity.Color.G, entity.Color.B));
        }

        /// <summary>
        /// Converts each visible circle with a radius above 0.05 to a closed polyline. Smaller
        /// circles are skipped and add nothing to any of the four lists.
        /// </summary>
        private void GetCircles(ref List<Vector3[]> lines,
            ref List<Color> linesColor, ref List<string> nameOfLines, ReadOnlyCollection<Circle> CircleCollection,
            ref List<int> indexOfLayersLines)
        {
            foreach (var cir in CircleCollection)
            {
                if (cir.IsVisible && cir.Radius > 0.05)
                {
                    var poly = ToPolyline(cir, calculatedPrecision(cir));

                    AddLwPlylineToLines(ref lines, poly);
                    AddColor(ref linesColor, cir);


                    nameOfLines.Add(lines.Count.ToString());
                    indexOfLayersLines.Add(layerNames.IndexOf(poly.Layer.Name));
                }
            }
        }

        /// <summary>
        /// Samples precision points around the circle, starting at the top, with no repeated end
        /// point; the closing point is added later through IsClosed.
        /// </summary>
        private IList<Vector2> PolygonalVertexes(Circle circle, int precision)
        {
            List<Vector2> pl = new List<Vector2>();
            double delta = MathHelper.TwoPI / precision;

            // Example: precision 4 gives (0,r), (-r,0), (0,-r) and (r,0), relative to the centre.
            for (int i = 0; i < precision; i++)
            {
                double sinTeta = circle.Radius * Math.Sin(MathHelper.HalfPI + (delta * i));
                double cosTeta = circle.Radius * Math.Cos(MathHelper.HalfPI + (delta * i));
                pl.Add(new Vector2(cosTeta, sinTeta));
            }
            return pl;
        }

        /// <summary>
        /// Builds a closed LwPolyline from the sampled circle points. Its styling is cloned from
        /// the circle, and its elevation comes from the centre in object coordinates.
        /// </summary>
        private LwPolyline ToPolyline(Circle circle, int precision)
        {
            IList<Vector2> vertex = PolygonalVertexes(circle, precision);
            Vector3 ocsCenter = MathHelper.Transform(circle.Center, circle.Normal, CoordinateSystem.World, CoordinateSystem.Object);

            LwPolyline pl = new LwPolyline
            {
                Layer = (Layer)circle.Layer.Clone(),
                LineType = (LineType)circle.LineType.Clone(),
                Color = (AciColor)circle.Color.Clone(),
                Lineweight = (Lineweight)circle.Lineweight.Clone(),
                Transparency = (Transparency)circle.Transparency.Clone(),
                LineTypeScale = circle.LineTypeScale,
                Normal = circle.Normal,
                Elevation = ocsCenter.Z,
                Thickness = circle.Thickness,
                IsClosed = true
            };

            foreach (Vector2 v in vertex)
            {
                // A negative normal Z mirrors the X offset, in the same way as for arcs.
                if (circle.Normal.Z < 0)
                    pl.Vertexes.Add(new LwPolylineVertex(-v.X + circle.Center.X, v.Y + circle.Center.Y));
                else
                    pl.Vertexes.Add(new LwPolylineVertex(v.X + circle.Center.X, v.Y + circle.Center.Y));
            }

            return pl;
        }

        /// <summary>
        /// Converts each visible ellipse to a polyline and appends its points, colour, name and
        /// layer index.
        /// </summary>
        private void GetEllipses(ref List<Vector3[]> lines,
            ref List<Color> linesColor, ref List<string> nameOfLines, ReadOnlyCollection<Ellipse> EllipseCollection,
            ref List<int> indexOfLayersLines)
        {
            foreach (var ellipse in EllipseCollection)
                if (ellipse.IsVisible)
                {
                    var poly = ToPolyline(ellipse, calculatedPrecision(ellipse));

                    AddLwPlylineToLines(ref lines, poly);
                    AddColor(ref linesColor, ellipse);
                    nameOfLines.Add(lines.Count.ToString());
                    indexOfLayersLines.Add(layerNames.IndexOf(poly.Layer.Name));
                }
        }

        /// <summary>
        /// Returns points relative to the ellipse centre, rotated by the ellipse's Rotation. A full
        /// ellipse is stepped in whole degrees; a partial one uses precision+1 points between its
        /// start and end angles.
        /// </summary>
        private IList<Vector2> PolygonalVertexes(Ellipse ellipse, int precision)
        {
            List<Vector2> pl = new List<Vector2>();
            double rotation = ellipse.Rotation * MathHelper.DegToRad;
            double sinRot = Math.Sin(rotation);
            double cosRot = Math.Cos(rotation);

            if (ellipse.IsFullEllipse)
            {
                // The step is 360 / precision using integer division. For example, a precision of
                // 7 gives a step of 51 and eight points. A precision above 360 still steps by at
                // least 1.
                for (int i = 0; i < 360; i += Math.Max(1, 360 / precision))
                {
                    double angle = i * MathHelper.DegToRad;

                    double sin = Math.Sin(angle);
                    double cos = Math.Cos(angle);

                    // Each axis value is halved, so MajorAxis and MinorAxis are treated here as
                    // full lengths.
                    double x = 0.5 * (ellipse.MajorAxis * cos * cosRot - ellipse.MinorAxis * sin * sinRot);
                    double y = 0.5 * (ellipse.MajorAxis * cos * sinRot + ellipse.MinorAxis * sin * cosRot);

                    pl.Add(new Vector2(x, y));
                }
            }
            else
            {
                // These angles stay in degrees and go straight to PolarCoordinateRelativeToCenter.
                // A sweep past zero is unwrapped by adding 360.
                double start = ellipse.StartAngle;
                double end = ellipse.EndAngle;
                if (end < start)
                    end += 360;
                double delta = (end - start) / precision;
                for (int i = 0; i <= precision; i++)
                {
                    // Each point is taken relative to the centre and then rotated by the ellipse's
                    // rotation angle.
                    Vector2 v = ellipse.PolarCoordinateRelativeToCenter(start + (delta * i));
                    double x = v.X * cosRot - v.Y * sinRot;
                    double y = v.X * sinRot + v.Y * cosRot;
                    pl.Add(new Vector2(x, y));
                }
            }

            return pl;
        }

        /// <summary>
        /// Builds an LwPolyline from the ellipse points. It is closed only for a full ellipse, so
        /// that AddLwPlylineToLines repeats the first point.
        /// </summary>
        private LwPolyline ToPolyline(Ellipse ellipse, int precision)
        {
            IList<Vector2> vertex = PolygonalVertexes(ellipse, precision);
            Vector3 ocsCenter = MathHelper.Transform(ellipse.Center, ellipse.Normal, CoordinateSystem.World, CoordinateSystem.Object);

            LwPolyline pl = new LwPolyline
            {
                Layer = (Layer)ellipse.Layer.Clone(),
                LineType = (LineType)ellipse.LineType.Clone(),
                Color = (AciColor)ellipse.Color.Clone(),
                Lineweight = (Lineweight)ellipse.Lineweight.Clone(),
                Transparency = (Transparency)ellipse.Transparency.Clone(),
                LineTypeScale = ellipse.LineTypeScale,
                Normal = ellipse.Normal,
                Elevation = ocsCenter.Z,
                Thickness = ellipse.Thickness,
                IsClosed = ellipse.IsFullEllipse
            };



            foreach (Vector2 v in vertex)
                if (ellipse.Normal.Z < 0)
                    pl.Vertexes.Add(new LwPolylineVertex(-v.X + ellipse.Center.X, v.Y + ellipse.Center.Y));
                else
                    pl.Vertexes.Add(new LwPolylineVertex(v.X + ellipse.Center.X, v.Y + ellipse.Center.Y));

            return pl;
        }



        /// <summary>
        /// Flattens an LwPolyline into one Vector3 array and appends it to lines. X and Y come from
        /// each vertex and Z from the polyline's elevation.
        /// </summary>
        private static void AddLwPlylineToLines(ref List<Vector3[]> lines, LwPolyline lwPolyLine)
        {
            var Coordinates = new List<Vector3>();

            // An LwPolyline is planar, so one elevation gives the Z of every vertex.
            var elev = lwPolyLine.Elevation;

            // Reads every vertex one by one
            var point = new Vector3();
            for (var i = 0; i < lwPolyLine.Vertexes.Count; i++)
            {
                point.X = lwPolyLine.Vertexes[i].Position.X;
                point.Y = lwPolyLine.Vertexes[i].Position.Y;
                point.Z = elev;
                Coordinates.Add(point);
            }

            // A closed polyline repeats its first point at the end, so the drawn outline returns
            // to its start. An empty polyline stays empty.
            if (lwPolyLine.IsClosed)
                if (Coordinates.Count > 0)
                    Coordinates.Add(Coordinates[0]);

            lines.Add(Coordinates.ToArray());
        }


        /// <summary>
        /// Flattens a 3D polyline into one Vector3 array, taking X, Y and Z from each vertex.
        /// </summary>
        private static void AddPlylineToLines(ref List<Vector3[]> lines, Polyline PolyLine)
        {
            var Coordinates = new List<Vector3>();
            // Reads every vertex one by one
            var point = new Vector3();
            for (var i = 0; i < PolyLine.Vertexes.Count; i++)
            {
                point.X = PolyLine.Vertexes[i].Position.X;
                point.Y = PolyLine.Vertexes[i].Position.Y;
                point.Z = PolyLine.Vertexes[i].Position.Z;
                Coordinates.Add(point);
            }

            // A closed polyline repeats its first point at the end.
            if (PolyLine.IsClosed)
                Coordinates.Add(Coordinates[0]);

            lines.Add(Coordinates.ToArray());
        }


        private Vector3[] GetVector3Array(dVector3[] dVector3)
        {
            var l = new Vector3[dVector3.Length];

            for (var i = 0; i < l.Length; i++)
                l[i] = new Vector3(dVector3[i].X, dVector3[i].Y, dVector3[i].Z);

            return l;
        }

        /// <summary>
        /// Orders vectors by X only. Vectors with equal X compare as 0 whatever their Y and Z.
        /// </summary>
        private static int CompareVector3s(Vector3 x, Vector3 y)
        {
            if (x.X > y.X)
                return 1;
            if (x.X < y.X)
                return -1;
            return 0;
        }

        /// <summary>
        /// Assigns an empty array to each of its seven out parameters, so callers get empty
        /// collections rather than null.
        /// </summary>
        private static void SetValuesToZeroValues(out Vector3[][] lines, out string[] nameOfLines,
             out Vector3[] singlePoints, out string[] pointsNames, out Vector3[] coordinatesInTriangles,
             out int[][] triangleIds, out TextInPlansClass[] text)
        {
            singlePoints = new Vector3[0];
            nameOfLines = new string[0];
            pointsNames = new string[0];
            lines = new Vector3[0][];

            triangleIds = new int[0][];
            coordinatesInTriangles = new Vector3[0];
            text = new TextInPlansClass[0];


        }
    }
}
