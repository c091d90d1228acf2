using System;
using System.Drawing;
using System.IO;
using System.Linq;
using ClassDefinitions;
using netDxf;
using Xunit;

namespace ZalriVia.Tests
{
    public class NetDxfTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "NetDxfTests_" + Guid.NewGuid().ToString("N"));

        public NetDxfTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private sealed class Result
        {
            public netDxf.Vector3[][] Lines;
            public string[] LineNames;
            public netDxf.Vector3[] Points;
            public string[] PointNames;
            public netDxf.Vector3[] TriangleCoordinates;
            public int[][] Triangles;
            public Color[] LineColors;
            public TextInPlansClass[] Texts;
            public string[] Layers;
            public int[] PointLayers;
            public int[] LineLayers;
            public int[] TriangleLayers;
        }

        private string Write(params string[] groups)
        {
            string path = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".dxf");
            File.WriteAllText(path, string.Join("\r\n", groups) + "\r\n");
            return path;
        }

        private static string[] Drawing(string[] tables, params string[] entities)
        {
            return new[] { "0", "SECTION", "2", "TABLES" }.Concat(tables)
                .Concat(new[] { "0", "ENDSEC", "0", "SECTION", "2", "ENTITIES" }).Concat(entities)
                .Concat(new[] { "0", "ENDSEC", "0", "EOF" }).ToArray();
        }

        private static readonly string[] TwoLayers =
        {
            "0", "TABLE", "2", "LAYER", "70", "2",
            "0", "LAYER", "2", "0", "70", "0", "62", "7",
            "0", "LAYER", "2", "Kerb", "70", "0", "62", "1",
            "0", "ENDTAB",
            "0", "TABLE", "2", "STYLE", "70", "1",
            "0", "STYLE", "2", "Labels", "70", "0", "3", "arial.ttf",
            "0", "ENDTAB"
        };

        private static Result Read(string path)
        {
            var r = new Result();
            new ReadFileHandler().ReadFile(path, out r.Lines, out r.LineNames, out r.Points, out r.PointNames,
                out r.TriangleCoordinates, out r.Triangles, out r.LineColors, out r.Texts, out r.Layers,
                out r.PointLayers, out r.LineLayers, out r.TriangleLayers);
            return r;
        }

        [Fact]
        public void LinePolylineAndTextAreReadIntoThePlanStructures()
        {
            string path = Write(Drawing(TwoLayers,
                "0", "LINE", "8", "Kerb", "10", "1.5", "20", "2", "30", "3", "11", "4", "21", "6", "31", "3",
                "0", "LWPOLYLINE", "8", "0", "62", "3", "90", "3", "70", "1", "38", "12.5",
                "10", "0", "20", "0", "10", "10", "20", "0", "10", "10", "20", "10",
                "0", "TEXT", "8", "Kerb", "10", "100.25", "20", "200.5", "30", "7", "40", "0.8", "50", "90",
                "7", "Labels", "1", "Well 3"));

            Result r = Read(path);

            Assert.Equal(new[] { "0", "Kerb" }, r.Layers);
            Assert.Equal(2, r.Lines.Length);
            Assert.Equal(new[] { new netDxf.Vector3(1.5, 2, 3), new netDxf.Vector3(4, 6, 3) }, r.Lines[0]);
            // The closed polyline ends on its first point again, at its elevation.
            Assert.Equal(new[]
            {
                new netDxf.Vector3(0, 0, 12.5), new netDxf.Vector3(10, 0, 12.5),
                new netDxf.Vector3(10, 10, 12.5), new netDxf.Vector3(0, 0, 12.5)
            }, r.Lines[1]);
            Assert.Equal(new[] { "LINE", "2" }, r.LineNames);
            Assert.Equal(new[] { 1, 0 }, r.LineLayers);
            // By layer takes the red of layer Kerb; the polyline has its own green.
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), r.LineColors[0].ToArgb());
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), r.LineColors[1].ToArgb());

            TextInPlansClass text = Assert.Single(r.Texts);
            Assert.Equal("Well 3", text.Text);
            Assert.Equal(100.25, text.PositionInDouble.X);
            Assert.Equal(200.5, text.PositionInDouble.Y);
            Assert.Equal(7, text.PositionInDouble.Z);
            Assert.Equal(0.8, text.Height);
            Assert.Equal(90, text.Rotation);
            Assert.Equal(1, text.IndexDXFLayer);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), text.Color.ToArgb());
            Assert.Empty(r.Points);
            Assert.Empty(r.Triangles);
        }

        [Fact]
        public void LinesThatMeetEndToEndBecomeOneLine()
        {
            string path = Write(Drawing(TwoLayers,
                "0", "LINE", "10", "0", "20", "0", "11", "1", "21", "0",
                "0", "LINE", "10", "1", "20", "0", "11", "1", "21", "1",
                "0", "LINE", "10", "5", "20", "5", "11", "6", "21", "5"));

            Result r = Read(path);

            Assert.Equal(2, r.Lines.Length);
            Assert.Equal(new[] { 0d, 1d, 1d }, r.Lines[0].Select(p => p.X));
            Assert.Equal(new[] { 0d, 0d, 1d }, r.Lines[0].Select(p => p.Y));
            Assert.Equal(new[] { 5d, 6d }, r.Lines[1].Select(p => p.X));
        }

        [Fact]
        public void SeparateLinesKeepTheirOwnLayerAndColourBesideAHiddenLine()
        {
            string path = Write(Drawing(TwoLayers,
                "0", "LINE", "8", "Kerb", "10", "0", "20", "0", "11", "1", "21", "0",
                "0", "LINE", "8", "0", "60", "1", "10", "7", "20", "7", "11", "8", "21", "8",
                "0", "LINE", "8", "0", "10", "5", "20", "5", "11", "6", "21", "5"));

            Result r = Read(path);

            Assert.Equal(2, r.Lines.Length);
            Assert.Equal(new[] { 1, 0 }, r.LineLayers);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), r.LineColors[0].ToArgb());
            Assert.Equal(Color.FromArgb(255, 255, 255).ToArgb(), r.LineColors[1].ToArgb());
        }

        [Fact]
        public void FaceWithARepeatedCornerIsATriangleAndOtherFacesAreNot()
        {
            string path = Write(Drawing(TwoLayers,
                "0", "3DFACE", "8", "Kerb", "10", "0", "20", "0", "30", "1", "11", "2", "21", "0", "31", "2",
                "12", "1", "22", "3", "32", "3", "13", "1", "23", "3", "33", "3",
                "0", "3DFACE", "8", "0", "10", "0", "20", "0", "11", "1", "21", "0", "12", "1", "22", "1", "13", "0", "23", "1"));

            Result r = Read(path);

            int[] triangle = Assert.Single(r.Triangles);
            Assert.Equal(new[] { 0, 1, 2 }, triangle);
            Assert.Equal(new[] { 1d, 3d, 2d }, r.TriangleCoordinates.Select(p => p.Z));
            // Each face gives a layer index, the four-cornered one too.
            Assert.Equal(new[] { 1, 0 }, r.TriangleLayers);
        }

        [Fact]
        public void PointsAreNamedInOrderAndHiddenEntitiesAreLeftOut()
        {
            string path = Write(Drawing(TwoLayers,
                "0", "POINT", "8", "Kerb", "10", "1", "20", "2", "30", "3",
                "0", "POINT", "60", "1", "10", "9", "20", "9", "30", "9",
                "0", "POINT", "10", "4", "20", "5", "30", "6",
                "0", "TEXT", "60", "1", "10", "0", "20", "0", "40", "1", "1", "hidden"));

            Result r = Read(path);

            Assert.Equal(new[] { 1d, 4d }, r.Points.Select(p => p.X));
            Assert.Equal(new[] { "1", "2" }, r.PointNames);
            Assert.Equal(new[] { 1, 0 }, r.PointLayers);
            Assert.Empty(r.Texts);
        }

        [Fact]
        public void MultilineTextLosesItsFormattingCodes()
        {
            string path = Write(Drawing(TwoLayers,
                "0", "MTEXT", "10", "5", "20", "6", "40", "2.5", "7", "Labels", "11", "0", "21", "1",
                "3", "{\\fArial|b1;Pipe}\\P", "1", "DN\\~200"));

            Result r = Read(path);

            TextInPlansClass text = Assert.Single(r.Texts);
            Assert.Equal("Pipe" + Environment.NewLine + "DN 200", text.Text);
            Assert.Equal(90, text.Rotation, 9);
            Assert.Equal(2.5, text.Height);
        }

        [Fact]
        public void BulgedPolylineSegmentIsBrokenIntoPointsOnTheArc()
        {
            // Bulge 1 from (0, 0) to (2, 0) is a half circle of radius 1 round (1, 0), below the
            // chord.
            string path = Write(Drawing(TwoLayers,
                "0", "LWPOLYLINE", "90", "2", "70", "0", "10", "0", "20", "0", "42", "1", "10", "2", "20", "0"));

            Result r = Read(path);

            netDxf.Vector3[] line = Assert.Single(r.Lines);
            Assert.True(line.Length > 10);
            Assert.Equal(0, line[0].X, 9);
            Assert.Equal(2, line[line.Length - 1].X, 9);
            Assert.All(line, p => Assert.Equal(1, Math.Sqrt((p.X - 1) * (p.X - 1) + p.Y * p.Y), 9));
            Assert.All(line, p => Assert.True(p.Y <= 1e-9));
        }

        [Fact]
        public void CircleArcAndEllipseBecomePolygonsOfSevenPoints()
        {
            string path = Write(Drawing(TwoLayers,
                "0", "ARC", "10", "0", "20", "0", "30", "4", "40", "2", "50", "0", "51", "90",
                "0", "CIRCLE", "8", "Kerb", "10", "10", "20", "10", "40", "1",
                "0", "ELLIPSE", "10", "0", "20", "0", "11", "4", "21", "0", "40", "0.5", "41", "0", "42", "6.283185307179586"));

            Result r = Read(path);

            // Arcs come first, then circles and ellipses; closed shapes end on their first point.
            Assert.Equal(new[] { 7, 8, 8 }, r.Lines.Select(l => l.Length));
            Assert.Equal(2, r.Lines[0][0].X, 9);
            Assert.Equal(2, r.Lines[0][6].Y, 9);
            Assert.All(r.Lines[0], p => Assert.Equal(4, p.Z));
            Assert.All(r.Lines[1], p => Assert.Equal(1, Math.Sqrt((p.X - 10) * (p.X - 10) + (p.Y - 10) * (p.Y - 10)), 9));
            Assert.All(r.Lines[2], p => Assert.Equal(1, p.X * p.X / 16 + p.Y * p.Y / 4, 9));
            Assert.Equal(new[] { 0, 1, 0 }, r.LineLayers);
        }

        [Fact]
        public void EmptyFileGivesEmptyResults()
        {
            string path = Path.Combine(folder, "empty.dxf");
            File.WriteAllText(path, string.Empty);

            Result r = Read(path);

            Assert.Empty(r.Lines);
            Assert.Empty(r.Layers);
            Assert.Empty(r.Texts);
        }

        [Theory]
        [InlineData("not a drawing")]
        [InlineData("0\r\nSECTION\r\n2\r\nENTITIES\r\n0\r\nLINE\r\n10\r\nabc\r\n0\r\nENDSEC\r\n0\r\nEOF\r\n")]
        public void FileThatIsNoDrawingIsRefused(string content)
        {
            string path = Path.Combine(folder, "broken.dxf");
            File.WriteAllText(path, content);

            Assert.Throws<netDxf.IO.DxfObjectException>(() => Read(path));
        }
    }
}
