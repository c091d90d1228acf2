// Stand-in for netDxf's DxfDocument: a DXF drawing loaded from an ASCII DXF file, with its layers
// and the entities of its model space (ENTITIES section) that the program reads.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using netDxf.Entities;
using netDxf.IO;
using netDxf.Tables;

namespace netDxf
{
    public class DxfDocument
    {
        internal readonly List<Layer> LayerList = new List<Layer>();
        internal readonly List<Line> LineList = new List<Line>();
        internal readonly List<Arc> ArcList = new List<Arc>();
        internal readonly List<Circle> CircleList = new List<Circle>();
        internal readonly List<Ellipse> EllipseList = new List<Ellipse>();
        internal readonly List<LwPolyline> LwPolylineList = new List<LwPolyline>();
        internal readonly List<Polyline> PolylineList = new List<Polyline>();
        internal readonly List<Point> PointList = new List<Point>();
        internal readonly List<Face3d> Face3dList = new List<Face3d>();
        internal readonly List<Text> TextList = new List<Text>();
        internal readonly List<MText> MTextList = new List<MText>();

        internal DxfDocument()
        {
        }

        /// <summary>
        /// Reads the file. Returns null for a binary DXF file, which this reader does not read;
        /// throws DxfObjectException when the file is not a readable DXF drawing.
        /// </summary>
        public static DxfDocument Load(string file)
        {
            return new DxfReader(file).Read();
        }

        /// <summary>
        /// The layers in the order of the LAYER table, then any layer an entity names that the table
        /// lacks. Layer "0" is always there.
        /// </summary>
        public ReadOnlyCollection<Layer> Layers
        {
            get { return LayerList.AsReadOnly(); }
        }

        public ReadOnlyCollection<Line> Lines
        {
            get { return LineList.AsReadOnly(); }
        }

        public ReadOnlyCollection<Arc> Arcs
        {
            get { return ArcList.AsReadOnly(); }
        }

        public ReadOnlyCollection<Circle> Circles
        {
            get { return CircleList.AsReadOnly(); }
        }

        public ReadOnlyCollection<Ellipse> Ellipses
        {
            get { return EllipseList.AsReadOnly(); }
        }

        public ReadOnlyCollection<LwPolyline> LwPolylines
        {
            get { return LwPolylineList.AsReadOnly(); }
        }

        public ReadOnlyCollection<Polyline> Polylines
        {
            get { return PolylineList.AsReadOnly(); }
        }

        public ReadOnlyCollection<Point> Points
        {
            get { return PointList.AsReadOnly(); }
        }

        public ReadOnlyCollection<Face3d> Faces3d
        {
            get { return Face3dList.AsReadOnly(); }
        }

        public ReadOnlyCollection<Text> Texts
        {
            get { return TextList.AsReadOnly(); }
        }

        public ReadOnlyCollection<MText> MTexts
        {
            get { return MTextList.AsReadOnly(); }
        }
    }
}
