/*
 * Reads a DXF drawing from disk with netDxf and flattens its visible entities into arrays for the
 * caller. ReadFile first rebuilds the static layer-name list, then hands each of the document's
 * collections to a loader for that entity kind. The line-like loaders all append to the same
 * shared lists, so every polyline gets one point array, one name, one colour and one layer index
 * at the same position. Arcs, circles, ellipses and lightweight polylines become point sequences
 * through LwPolyline, touching lines are joined into chains, 3D faces become triangles, and texts
 * become TextInPlansClass records. If the file has zero length or Load returns null, every output
 * is an empty array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using ZalriVia.Business.Kinematics;
using netDxf;
using netDxf.Tables;
using netDxf.Entities;
using ClassDefinitions;
using System.Collections.ObjectModel;

namespace netDxf
{
    public class ReadFileHandler
    {
        /// <summary>
        /// Layer names of the most recently loaded document, shared by all instances. Every loader
        /// maps an entity's layer name to its position here with IndexOf, which yields -1 for a
        /// name that is not in the list.
        /// </summary>
        static List<string> layers = new List<string>();
        /// <summary>
        /// End point of the last visible line handled by LoadLineData; it starts as the zero
        /// vector.
        /// </summary>
        Vector3 prevEndPointOld = new Vector3();

        /// <summary>
        /// Loads the file at path and assigns all twelve outputs. linesOut, nameOfLinesOut,
        /// colorsOfLines and indexLayersLines share one index per polyline, and singlePoints,
        /// pointNames and indexLayersPoints share one index per point. triangleIds hold positions
        /// in coordinatesInTriangles, and every layer index is a position in layers.
        /// </summary>
        public void ReadFile(string path, 
            out Vector3[][] linesOut, out string[] nameOfLinesOut, 
            out Vector3[] singlePoints, out string[] pointNames,
            out Vector3[] coordinatesInTriangles, out int[][] triangleIds,
            out Color[] colorsOfLines,
            out TextInPlansClass[] textInPlanClass, 
            out string[] layers, 
            out int[] indexLayersPoints, out int[] indexLayersLines, out int[] indexLayersTriangels)
        {
            FileInfo f = new FileInfo(path);

            // A zero-length file skips loading and falls through to the empty results at the end.
            if (f.Length > 0)
            {
                DxfDocument doc = DxfDocument.Load(path);

                if (doc != null)
                {
                    int cnt = doc.Lines.Count;

                    // The list is rebuilt before any loader runs because all of them look layer
                    // names up in it. The out parameter named layers hides the static field, which
                    // is why the field is written with the class name.
                    ReadFileHandler.layers = new List<string>();
                    foreach (Layer l in doc.Layers)
                    {
                        ReadFileHandler.layers.Add(l.Name);
                    }

                    layers = ReadFileHandler.layers.ToArray();

                    List<TextInPlansClass> listClassText = new List<TextInPlansClass>();

                    {
                        List<Vector3> tmpPoints = new List<Vector3>();
                        List<string> tmpPointNames = new List<string>();

                        List<Vector3[]> tmp = new List<Vector3[]>();
                        List<Color> listClrLines = new List<Color>();
                        List<string> tmpNames = new List<string>();

                        List<int> indexLayersLinesList = new List<int>();
                        List<int> indexLayersPointsList = new List<int>();
                        List<int> indexLayersTriangelsList = new List<int>();

                        List<int[]> listTmpTriangleIds = new List<int[]>();
                        List<Vector3> listTmpCoord3dTriangles = new List<Vector3>();

                        // The arc, line, circle, ellipse, LwPolyline and Polyline loaders run in
                        // this order and append to the same four lists. A name built from the list
                        // count, such as an arc's "3", is therefore the entry's position in
                        // linesOut after the earlier loaders have run. The face loader in between
                        // touches only the triangle lists.
                        LoadArcData(ref tmp, ref listClrLines, ref tmpNames, doc.Arcs, ref indexLayersLinesList);
                        LoadFace3dData(ref listTmpTriangleIds, ref listTmpCoord3dTriangles, doc.Faces3d, ref indexLayersTriangelsList);
                        LoadLineData(ref tmp, ref listClrLines, ref tmpNames, doc.Lines, ref indexLayersLinesList);
                        LoadCircleData(ref tmp, ref listClrLines, ref tmpNames, doc.Circles, ref indexLayersLinesList);
                        LoadEllipseData(ref tmp, ref listClrLines, ref tmpNames, doc.Ellipses, ref indexLayersLinesList);
                        LoadLwPolyline(ref tmp, ref listClrLines, ref tmpNames, doc.LwPolylines, ref indexLayersLinesList);
                        LoadPolyline(ref tmp, ref listClrLines, ref tmpNames, doc.Polylines, ref indexLayersLinesList);

                        LoadPointFromData(ref tmpPoints, ref tmpPointNames, doc.Points, ref indexLayersPointsList);
                        // Texts are appended after MTexts to the same list.
                        LoadTextInPlansData(ref listClassText, doc.MTexts);
                        LoadTextInPlansData(ref listClassText, doc.Texts);
                        indexLayersLines = indexLayersLinesList.ToArray();
                        indexLayersPoints = indexLayersPointsList.ToArray();
                        indexLayersTriangels = indexLayersTriangelsList.ToArray();
                        linesOut = tmp.ToArray();
                        nameOfLinesOut = tmpNames.ToArray();
                        singlePoints = tmpPoints.ToArray();
                        pointNames = tmpPointNames.ToArray();
                        triangleIds = listTmpTriangleIds.ToArray();
                        coordinatesInTriangles = listTmpCoord3dTriangles.ToArray();
                        colorsOfLines = listClrLines.ToArray();
                        textInPlanClass = listClassText.ToArray();
                    }
                    return;
                }
            }

            // Reached when the file is empty or Load returns null. The five outputs that FillError
            // does not set are emptied here, so every out parameter is assigned.
            ReadFileHandler.FillError(out linesOut, out nameOfLinesOut, out singlePoints, out pointNames, out coordinatesInTriangles, out triangleIds, out textInPlanClass);
            colorsOfLines = new Color[0];
            layers = new string[0];
            indexLayersLines = new int[0];
            indexLayersPoints = new int[0];
            indexLayersTriangels = new int[0];
        }

        /// <summary>
        /// Turns each visible MText into a TextInPlansClass, taking the string through PlainText. A
        /// ByLayer colour takes the layer's RGB. ByBlock and explicit colours both use the entity's
        /// own RGB values.
        /// </summary>
        private void LoadTextInPlansData(ref List<TextInPlansClass> listClassText, ReadOnlyCollection<MText> mtexts)
        {
            TextInPlansClass cNew;
            foreach (MText t in mtexts)
            {
                if (t.IsVisible == false)
                {
                    continue;
                }
                cNew = new TextInPlansClass();

                if (t.Color.IsByBlock)
                {
                    cNew.Color = Color.FromArgb(t.Color.R, t.Color.G, t.Color.B);
                }
                else if (t.Color.IsByLayer)
                {
                    cNew.Color = Color.FromArgb(t.Layer.Color.R, t.Layer.Color.G, t.Layer.Color.B);
                }
                else
                {
                    cNew.Color = Color.FromArgb(t.Color.R, t.Color.G, t.Color.B);
                }

                cNew.PositionInDouble = new dVector3(t.Position.X, t.Position.Y, t.Position.Z);
                cNew.Rotation = t.Rotation;
                cNew.Text = t.PlainText();
                cNew.Height = t.Height;
                // The font is built at size 1 from the style's font name; the text size travels
                // separately in Height.
                cNew.Font = new Font(t.Style.FontNameWithoutExtension, 1, FontStyle.Regular);
                cNew.IndexDXFLayer = ReadFileHandler.layers.IndexOf(t.Layer.Name);
                listClassText.Add(cNew);
            }
        }

        /// <summary>
        /// Does the same mapping as the MText overload, but takes the string directly from Value.
        /// </summary>
        private void LoadTextInPlansData(ref List<TextInPlansClass> listClassText, ReadOnlyCollection<Text> mtexts)
        {
            TextInPlansClass cNew;
            foreach (Text t in mtexts)
            {
                if (t.IsVisible == false)
                {
                    continue;
                }
                cNew = new TextInPlansClass();

                if (t.Color.IsByBlock)
                {
                    cNew.Color = Color.FromArgb(t.Color.R, t.Color.G, t.Color.B);
                }
                else if (t.Color.IsByLayer)
                {
                    cNew.Color = Color.FromArgb(t.Layer.Color.R, t.Layer.Color.G, t.Layer.Color.B);
                }
                else
                {
                    cNew.Color = Color.FromArgb(t.Color.R, t.Color.G, t.Color.B);
                }

                cNew.PositionInDouble = new dVector3(t.Position.X, t.Position.Y, t.Position.Z);
                cNew.Rotation = t.Rotation;
                cNew.Text = t.Value;
                cNew.Height = t.Height;
                cNew.Font = new Font(t.Style.FontNameWithoutExtension, 1, FontStyle.Regular);
                cNew.IndexDXFLayer = ReadFileHandler.layers.IndexOf(t.Layer.Name);
                listClassText.Add(cNew);
            }
        }

        /// <summary>
        /// Appends each visible point's position, a name and its layer index. The name is the list
        /// count after adding, so points are numbered from 1 in reading order when the list starts
        /// empty, as it does in ReadFile.
        /// </summary>
        private static void LoadPointFromData(ref List<Vector3> vectors, ref List<string> names, ReadOnlyCollection<Entities.Point> ptList, ref List<int> indexLayers)
        {
            foreach (Entities.Point p in ptList)
            {
                if (p.IsVisible == false)
                {
                    continue;
                }
                vectors.Add(p.Position);
                names.Add(vectors.Count.ToString());
                indexLayers.Add(ReadFileHandler.layers.IndexOf(p.Layer.Name));
            }
        }

        /// <summary>
        /// Turns a visible 3D face into a triangle only when exactly three corners remain after
        /// repeated corners are dropped; a face with four distinct corners adds no triangle. A
        /// layer index is appended for every visible face either way, so indexLayers gets one entry
        /// per face, not one per triangle.
        /// </summary>
        private static void LoadFace3dData(ref List<int[]> vectorIds, ref List<Vector3> vector3Ds, ReadOnlyCollection<Face3d> ptList, ref List<int> indexLayers)
        {
            for (int i = 0; i < ptList.Count; i++)
            {
                Face3d f = ptList[i];
                if (f.IsVisible == false)
                {
                    continue;
                }

                List<Vector3> vector3DForSort = new List<Vector3>();
                vector3DForSort.Add(f.FirstVertex);
                vector3DForSort.Add(f.SecondVertex);
                vector3DForSort.Add(f.ThirdVertex);
                vector3DForSort.Add(f.FourthVertex);

                // The sort orders by X only, and the loop below compares only neighbours, so a
                // repeated corner is dropped when it lands next to its twin. Example: corners
                // (0,0,0), (2,0,0), (1,1,0) and (1,1,0) sort to X values 0, 1, 1, 2. One (1,1,0)
                // is removed, and three corners remain.
                vector3DForSort.Sort(SortingX);

                for (int ii = 1; ii < vector3DForSort.Count; ii++)
                {
                    if (vector3DForSort[ii].X == vector3DForSort[ii - 1].X)
                    {
                        if (vector3DForSort[ii].Y == vector3DForSort[ii - 1].Y)
                        {
                            if (vector3DForSort[ii].Z == vector3DForSort[ii - 1].Z)
                            {
                                vector3DForSort.RemoveAt(ii);
                            }
                        }
                    }
                }

                int countVector3DForSort = vector3DForSort.Count;
                if (countVector3DForSort == 3)
                {
                    // Each triangle appends three new coordinates of its own, so its indexes are
                    // consecutive. For example, they are 6, 7 and 8 when six coordinates already
                    // exist.
                    int[] indexes = new int[3];
                    for (int ii = 0; ii < vector3DForSort.Count; ii++)
                    {
                        vector3Ds.Add(vector3DForSort[ii]);
                        indexes[ii] = vector3Ds.Count - 1;
                    }
                    vectorIds.Add(indexes);
                }
                indexLayers.Add(ReadFileHandler.layers.IndexOf(f.Layer.Name));
            }
        }

        /// <summary>
        /// Approximates each visible arc with the LwPolyline returned by ToPolyline(7) and appends
        /// its points. The name is the lines list's count after adding, which is the entry's
        /// 1-based position. The layer is read from the converted polyline.
        /// </summary>
        private void LoadArcData(ref List<Vector3[]> vectors, ref List<Color> colors, ref List<string> namesOfLines, ReadOnlyCollection<Arc> ptList, ref List<int> indexLayers)
        {
            foreach (Arc c in ptList)
            {
                if (c.IsVisible == false)
                {
                    continue;
                }

                LwPolyline p = c.ToPolyline(7);
                LoadPointListFromLwPolyLine(ref vectors, p);
                LoadColor(ref colors, c);

                namesOfLines.Add(vectors.Count.ToString());
                indexLayers.Add(ReadFileHandler.layers.IndexOf(p.Layer.Name));
            }
        }

        /// <summary>
        /// Appends each visible Polyline's vertex positions, then its colour. Its name comes from
        /// the list count, and its layer index is looked up by name.
        /// </summary>
        private void LoadPolyline(ref List<Vector3[]> vectors, ref List<Color> colors, ref List<string> namesOfLines, ReadOnlyCollection<Polyline> ptList, ref List<int> indexLayers)
        {
            foreach (Polyline c in ptList)
            {
                if (c.IsVisible == false)
                {
                    continue;
                }
                LoadPolyLineFromPolyLine(ref vectors, c);
                LoadColor(ref colors, c);
                namesOfLines.Add(vectors.Count.ToString());
                indexLayers.Add(ReadFileHandler.layers.IndexOf(c.Layer.Name));
            }
        }

        /// <summary>
        /// Flattens each visible lightweight polyline with PoligonalVertexes(100, 0.0, 0.001). It
        /// then replaces the entity's vertices with the returned points, so
        /// LoadPointListFromLwPolyLine reads the flattened outline. This changes the LwPolyline
        /// inside the loaded document.
        /// </summary>
        private void LoadLwPolyline(ref List<Vector3[]> vectors, ref List<Color> colors, ref List<string> namesOfLines, ReadOnlyCollection<LwPolyline> ptList, ref List<int> indexLayers)
        {
            foreach (LwPolyline c in ptList)
            {
                if (c.IsVisible == false)
                {
                    continue;
                }

                int minPoints = 100;
                double minLenghtLine = 0.0;
                double minAngle = 0.001;
                IList<Vector2> pp = c.PoligonalVertexes(minPoints, minLenghtLine, minAngle);

                c.Vertexes.Clear();
                foreach (Vector2 v in pp)
                {
                    c.Vertexes.Add(new LwPolylineVertex(v));
                }

                LoadPointListFromLwPolyLine(ref vectors, c);
                LoadColor(ref colors, c);
                namesOfLines.Add(vectors.Count.ToString());
                indexLayers.Add(ReadFileHandler.layers.IndexOf(c.Layer.Name));
            }
        }

        /// <summary>
        /// Appends the layer's RGB when the colour is ByLayer and the entity's own RGB otherwise,
        /// ByBlock included. The three-component Color.FromArgb gives full opacity.
        /// </summary>
        private void LoadColor(ref List<Color> list, EntityObject e)
        {
            if (e.Color.IsByLayer)
            {
                list.Add(Color.FromArgb(e.Layer.Color.R, e.Layer.Color.G, e.Layer.Color.B));
                return;
            }
            list.Add(Color.FromArgb(e.Color.R, e.Color.G, e.Color.B));
        }

        /// <summary>
        /// Handles circles the same way as LoadArcData, each approximated by ToPolyline(7).
        /// </summary>
        private void LoadCircleData(ref List<Vector3[]> vectors, ref List<Color> colors, ref List<string> namesOfLines, ReadOnlyCollection<Circle> ptList, ref List<int> indexLayers)
        {
            foreach (Circle c in ptList)
            {
                if (c.IsVisible == false)
                {
                    continue;
                }
                int kol = 7;
                LwPolyline p = c.ToPolyline(kol);
                LoadPointListFromLwPolyLine(ref vectors, p);
                LoadColor(ref colors, c);

                namesOfLines.Add(vectors.Count.ToString());
                indexLayers.Add(ReadFileHandler.layers.IndexOf(p.Layer.Name));
            }
        }

        /// <summary>
        /// Handles ellipses the same way as LoadArcData, each approximated by ToPolyline(7).
        /// </summary>
        private void LoadEllipseData(ref List<Vector3[]> vectors, ref List<Color> colors, ref List<string> namesOfLines, ReadOnlyCollection<Ellipse> ptList, ref List<int> indexLayers)
        {
            foreach (Ellipse c in ptList)
            {
                if (c.IsVisible == false)
                {
                    continue;
                }
                int kol = 7;
                LwPolyline p = c.ToPolyline(kol);
                LoadPointListFromLwPolyLine(ref vectors, p);
                LoadColor(ref colors, c);
                namesOfLines.Add(vectors.Count.ToString());
                indexLayers.Add(ReadFileHandler.layers.IndexOf(p.Layer.Name));
            }
        }

        /// <summary>
        /// Copies each vertex's X and Y, with the polyline's elevation as Z, into one new array
        /// appended to list. A closed polyline repeats its first point at the end, so a closed
        /// square with four vertices gives five points.
        /// </summary>
        private static void LoadPointListFromLwPolyLine(ref List<Vector3[]> list, LwPolyline p)
        {
            List<Vector3> tmpList = new List<Vector3>();
            double elevation = p.Elevation;
            Vector3 tmp = new Vector3();
            for (int i = 0; i < p.Vertexes.Count; i++)
            {
                tmp.X = p.Vertexes[i].Position.X;
                tmp.Y = p.Vertexes[i].Position.Y;
                tmp.Z = elevation;
                tmpList.Add(tmp);
            }
            if (p.IsClosed == true)
            {
                tmpList.Add(tmpList[0]);
            }
            list.Add(tmpList.ToArray());
        }

        /// <summary>
        /// Works like LoadPointListFromLwPolyLine, except that each vertex keeps its own Z; a
        /// closed polyline likewise ends with its first point again.
        /// </summary>
        private static void LoadPolyLineFromPolyLine(ref List<Vector3[]> list, Polyline p)
        {
            List<Vector3> tmpList = new List<Vector3>();
            Vector3 tmp = new Vector3();
            for (int i = 0; i < p.Vertexes.Count; i++)
            {
                tmp.X = p.Vertexes[i].Position.X;
                tmp.Y = p.Vertexes[i].Position.Y;
                tmp.Z = p.Vertexes[i].Position.Z;
                tmpList.Add(tmp);
            }
            if (p.IsClosed == true)
            {
                tmpList.Add(tmpList[0]);
            }
            list.Add(tmpList.ToArray());
        }

        /// <summary>
        /// Converts dVector3 values component by component into a new array of the same length.
        /// </summary>
        private Vector3[] GetVectorListFromdVectorList(dVector3[] vectors)
        {
            Vector3[] vec3 = new Vector3[vectors.Length];

            for (int i = 0; i < vec3.Length; i++)
            {
                vec3[i] = new Vector3(vectors[i].X, vectors[i].Y, vectors[i].Z);
            }
            return vec3;
        }

        /// <summary>
        /// Joins consecutive visible lines into chains. A line whose start point equals the
        /// previous line's end point extends the current chain; otherwise a new chain starts. Each
        /// chain becomes one polyline named by its first line's CodeName rather than by a count.
        /// Example: (0,0)-(1,0), (1,0)-(1,1) and (5,5)-(6,6) give [(0,0),(1,0),(1,1)] and
        /// [(5,5),(6,6)].
        /// </summary>
        private void LoadLineData(ref List<Vector3[]> vectors, ref List<Color> colors, ref List<string> namesOfLines, ReadOnlyCollection<Line> ptList, ref List<int> indexLayers)
        {
            Vector3 startPoint;
            Vector3 endPoint;
            Line chainLine = null;
            // Visible lines are counted in advance so the loop can tell when it reaches the last
            // one and must write out the open chain.
            int visibleLines = ptList.Count(x => x.IsVisible);

            List<Vector3> currentLineVectors = new List<Vector3>();

            int count = 0;
            foreach (Line l in ptList)
            {
                if (l.IsVisible == false)
                {
                    continue;
                }

                count++;
                startPoint = l.StartPoint;
                endPoint = l.EndPoint;
                if (currentLineVectors.Count > 0 && startPoint == prevEndPointOld)
                {
                    currentLineVectors.Add(endPoint);
                }
                else
                {
                    // A new chain starts here, so the chain collected so far is written out. It
                    // takes its name, layer and colour from its own first line.
                    if (currentLineVectors.Count > 0)
                    {
                        namesOfLines.Add(chainLine.CodeName);
                        indexLayers.Add(ReadFileHandler.layers.IndexOf(chainLine.Layer.Name));
                        vectors.Add(currentLineVectors.ToArray());
                        LoadColor(ref colors, chainLine);
                        currentLineVectors.Clear();
                    }
                    currentLineVectors.Add(startPoint);
                    currentLineVectors.Add(endPoint);
                    chainLine = l;
                }

                // After the last visible line, the open chain is written out, because no later
                // line will trigger the flush above.
                if (count == visibleLines)
                {
                    if (currentLineVectors.Count > 0)
                    {
                        namesOfLines.Add(chainLine.CodeName);
                        indexLayers.Add(ReadFileHandler.layers.IndexOf(chainLine.Layer.Name));
                        vectors.Add(currentLineVectors.ToArray());
                        LoadColor(ref colors, chainLine);
                    }
                }
                // The end point is kept in an instance field, so it carries over from one line to
                // the next; only a chain begun in this call is extended.
                prevEndPointOld = endPoint;
            }
        }

        /// <summary>
        /// Comparison for List.Sort that orders by X only; points with equal X compare as equal
        /// whatever their Y and Z.
        /// </summary>
        private static int SortingX(Vector3 vector1, Vector3 vector2)
        {
            if (vector1.X > vector2.X)
            {
                return 1;
            }
            if (vector1.X < vector2.X)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Sets the seven geometry and text outputs to empty arrays; ReadFile empties the other
        /// five itself.
        /// </summary>
        private static void FillError(out Vector3[][] linesOut, out string[] nameOfLinesOut, out Vector3[] singlePoints, out string[] pointNames, out Vector3[] coordinatesInTriangles, out int[][] triangleIds, out TextInPlansClass[] textInPlanClass)
        {
            singlePoints = new Vector3[0];
            nameOfLinesOut = new string[0];
            pointNames = new string[0];
            linesOut = new Vector3[0][];

            triangleIds = new int[0][];
            coordinatesInTriangles = new Vector3[0];

            textInPlanClass = new TextInPlansClass[0];
        }
    }
}
