/*
 * Draws string lines, background map data and single markers onto a GDI+ Graphics surface, either
 * through the camera's 3D viewport, projection and view matrices or through a flat map-view
 * projection. The constructor reads pen thickness and the current layer from project settings,
 * picks the matching string-line layer and projects its lines once. Later draw calls project world
 * vectors to screen points, test each point or segment for visibility and draw with pens and
 * brushes the class owns until Dispose. The two ground-drawing methods share two visibility flags
 * stored as fields and pick a pen for each string line by its role.
 */
using System.Windows.Forms;
using System.Drawing;

using Microsoft.DirectX;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;

namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// Every draw method gets world coordinates and returns nothing; it projects them to screen
    /// points and draws only the parts that pass the on-screen test of the main form.
    /// </summary>
    public class DrawStringLines
    {
        /// <summary>
        /// These initial pens use the default thickness; the constructor replaces all three with
        /// pens of the configured thickness.
        /// </summary>
        Pen LockPen = new Pen(ColorDP.BelowGroundColor);

        Pen RegularLinePen = new Pen(ColorDP.ZalriViaWhite);
        Pen CenterLinePen = new Pen(ColorDP.ExcavatorColor);

        /// <summary>
        /// Brush colours come from the day/night colour helper, so they follow the form's
        /// colorToSHow setting at construction time and do not change later.
        /// </summary>
        SolidBrush ExcavatorBrush;
        SolidBrush OnTargetExcavatorBrush;
        SolidBrush BelowTargetExcavatorBrush;

        SolidBrush BlueBrush;
        SolidBrush RedBrush;

        /// <summary>
        /// Public pens and brushes are created in the constructor and released in Dispose, so a
        /// caller that uses them must not keep them after Dispose.
        /// </summary>
        public Pen BlackPen;
        public SolidBrush BlackBrush;

        public SolidBrush OrangeBrush;

        public Pen BluePen;

        public SolidBrush ZalriViaWhiteBrush;


        Point[] drawTriangleArray = new Point[3];

        /// <summary>
        /// Zero vector passed as the offset argument to every 3D projection in this class; nothing
        /// here changes it.
        /// </summary>
        Vector3 drawGroundHelpVector = new Vector3(0, 0, 0);

        /// <summary>
        /// Width of the three string-line pens, read from project settings in the constructor.
        /// </summary>
        float fPenThickness = 1;

        /// <summary>
        /// Holds the string-line layers; the constructor and the ground methods read and overwrite
        /// the pointArray of each line in the chosen layer.
        /// </summary>
        public XML_Map_Info xmlMapInfo;

        /// <summary>
        /// Index into xmlMapInfo.stringLineLayerArray for the layer being drawn; stays 0 unless
        /// SetSurfaceToUse finds a layer with the current name.
        /// </summary>
        public int iSurfaceToUse = 0;

        /// <summary>
        /// Supplies the viewport and matrices for 3D projection and is passed whole to the map-view
        /// projection; Dispose also disposes it.
        /// </summary>
        public CameraVariablesClass camClass;

        MainMenuForm mainMenuForm;

        public ReadXMLCalculationClass readXMLCalcClass;

        /// <summary>
        /// Visibility of the current and next point of a segment, kept as fields so DrawGround and
        /// DrawGroundMapView can reuse the next point's result as the following segment's first
        /// point.
        /// </summary>
        bool bThisOnScreen;
        bool bNextOnScreen;

        /// <summary>
        /// Supplies the center line index and the index arrays of lines to measure against and
        /// lines to lock, which choose each string line's pen.
        /// </summary>
        GetStringLineInfoClass getInfo;

        /// <summary>
        /// Order matters here: mainMenuForm must be set before the settings reads and
        /// SetSurfaceToUse, xmlMapInfo before SetSurfaceToUse, and camClass before the projection
        /// loop at the end.
        /// </summary>
        public DrawStringLines(XML_Map_Info xmlMapInfoIncoming,
                                CameraVariablesClass camClassIncoming,
                                MainMenuForm mainMenuFormIncoming,
                                GetStringLineInfoClass getStringLineInfoIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;

            // The settings value sets the width of LockPen, RegularLinePen and CenterLinePen only;
            // all other pens keep the default width.
            fPenThickness = mainMenuForm.zalriViaProjectSettingsIO.ReadLineThicknessStringLine();

            // Replace the field-initialized pens with pens of the configured width.
            LockPen = new Pen(ColorDP.BelowGroundColor, fPenThickness);
            RegularLinePen = new Pen(ColorDP.ZalriViaWhite, fPenThickness);
            CenterLinePen = new Pen(ColorDP.ExcavatorColor, fPenThickness);

            getInfo = getStringLineInfoIncoming;

            // Each channel triple goes through the colour helper together with the form's colour
            // mode before becoming a brush.
            ExcavatorBrush = new SolidBrush(
                                SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                mainMenuForm.colorToSHow, 255, 206, 2));

            OnTargetExcavatorBrush = new SolidBrush(
                                SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                mainMenuForm.colorToSHow, 243, 241, 196));

            BelowTargetExcavatorBrush = new SolidBrush(
                                SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(
                                mainMenuForm.colorToSHow, 253, 7, 233));

            BlueBrush = new SolidBrush(Color.Blue);
            BluePen = new Pen(Color.Blue);
            ZalriViaWhiteBrush = new SolidBrush(ColorDP.ZalriViaWhite);

            RedBrush = new SolidBrush(Color.Red);
            BlackBrush = new SolidBrush(Color.Black);
            OrangeBrush = new SolidBrush(Color.OrangeRed);
            BlackPen = new Pen(Color.Black);

            xmlMapInfo = xmlMapInfoIncoming;
            
            // Runs before camClass is assigned; it needs only mainMenuForm and xmlMapInfo.
            SetSurfaceToUse();

            // Assigned after SetSurfaceToUse but before the loop below, which reads its viewport
            // and matrices.
            camClass = camClassIncoming;

            readXMLCalcClass = new ReadXMLCalculationClass();

            // Only the chosen layer is prepared; string lines in other layers keep whatever
            // pointArray they already had.
            for (int a = 0; a < xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer.Length; a++)
            {
                // Gives each string line a screen-point array with one slot per world vector, so
                // index a of pointArray matches index a of vVectorWithProfileNumber.
                xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[a].pointArray =
                        new Point[xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[a].vVectorWithProfileNumber.Length];

                // First projection of the layer with the camera state current at construction;
                // DrawGround recomputes these points when asked to reset.
                Three_D_Functions_Class.ConvertToPointsOnScreen(
                    xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[a].vVectorWithProfileNumber,
                    ref xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[a].pointArray,
                    new Vector3(0, 0, 0),
                    Matrix.Identity,
                    camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
            }
        }

        /// <summary>
        /// Finds the layer whose name matches the current layer stored in project settings and
        /// keeps its index in iSurfaceToUse.
        /// </summary>
        public void SetSurfaceToUse()
        {
            // The layer name is read for the project the settings object reports as current, so a
            // changed project or layer is picked up on the next call.
            string sCurrentLayer = mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLayer(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);

            // Linear search over all layers; the first exact, case-sensitive match wins, so with
            // duplicate names the lowest index is used.
            for (int a = 0; a < xmlMapInfo.stringLineLayerArray.Length; a++)
            {
                // When no name matches, the loop ends without assigning and iSurfaceToUse keeps
                // its previous value, 0 on first use.
                if (xmlMapInfo.stringLineLayerArray[a].sName == sCurrentLayer)
                {
                    iSurfaceToUse = a;
                    break;
                }
            }
        }

        /// <summary>
        /// Releases every pen and brush this class created and then the camera object passed to the
        /// constructor; the null checks let it run even if construction stopped part way.
        /// </summary>
        public void Dispose()
        {
            if (LockPen != null)
            {
                LockPen.Dispose();
            }

            if (RegularLinePen != null)
            {
                RegularLinePen.Dispose();
            }

            if (CenterLinePen != null)
            {
                CenterLinePen.Dispose();
            }

            if (ExcavatorBrush != null)
            {
                ExcavatorBrush.Dispose();
            }

            if (BlueBrush != null)
            {
                BlueBrush.Dispose();
            }

            if (BluePen != null)
            {
                BluePen.Dispose();
            }
            if (ZalriViaWhiteBrush != null)
            {
                ZalriViaWhiteBrush.Dispose();
            }

            if (BlackPen != null)
            {
                BlackPen.Dispose();
            }

            if (BlackBrush != null)
            {
                BlackBrush.Dispose();
            }

            if (OrangeBrush != null)
            {
                OrangeBrush.Dispose();
            }

            if (RedBrush != null)
            {
                RedBrush.Dispose();
            }

            if (OnTargetExcavatorBrush != null)
            {
                OnTargetExcavatorBrush.Dispose();
            }

            if (BelowTargetExcavatorBrush != null)
            {
                BelowTargetExcavatorBrush.Dispose();
            }


            // The camera object was passed in, so after this call any other holder of the same
            // CameraVariablesClass instance sees it disposed.
            if (camClass != null)
            {
                camClass.Dispose();
            }

        }


        #region Draw Mapstuct back ground
        /// <summary>
        /// Draws each vector as a blue dot 6 pixels wide centered on its screen point.
        /// </summary>
        public void DrawBackGroundmapStruct(Graphics graphicsIncoming, Vector3[] vIncoming)
        {
            Point[] pointArray = new Point[vIncoming.Length];

            // A fresh point array is made on each call, so nothing is kept between frames.
            Three_D_Functions_Class.ConvertToPointsOnScreen(vIncoming, ref pointArray, drawGroundHelpVector,
                Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);

            for (int a = 0; a < pointArray.Length; a++)
            {
                // Points are tested one by one; off-screen points are skipped while the others are
                // still drawn.
                if (UsefulBoolMethods.PointOnScreen(pointArray[a], mainMenuForm) == true)
                {
                    // Subtracting 3 centers the 6-pixel ellipse: a point at (100, 50) fills the
                    // box from (97, 47) to (103, 53).
                    graphicsIncoming.FillEllipse(BlueBrush, pointArray[a].X - 3, pointArray[a].Y - 3, 6, 6);
                }
            }
        }

        /// <summary>
        /// Dispatches on the background type to the 3D line or point drawer; a type matching none
        /// of the four branches draws nothing.
        /// </summary>
        public void DrawBackGroundmapStruct(Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, bool bSelectPoint)
        {
            // Lines made in the program are drawn as one continuous polyline over all points.
            if (zalriViaBackGroundMapIncoming.typeOfBackGound == TypeOfBackGround.LinesMadeInZalriVia)
            {
                drawVectors(graphicsIncoming, zalriViaBackGroundMapIncoming);
            }
            else if (zalriViaBackGroundMapIncoming.typeOfBackGound == TypeOfBackGround.LinesReadFromXMLFile)
            {
                // Lines read from file are drawn as separate runs whose start and end indices come
                // from iStart_StopLinesArray.
                drawVectors(graphicsIncoming, zalriViaBackGroundMapIncoming, zalriViaBackGroundMapIncoming.iStart_StopLinesArray);
            }
            else if (zalriViaBackGroundMapIncoming.typeOfBackGound == TypeOfBackGround.PointsReadFromFile)
            {
                // Read-from-file points use the orange brush and may show name labels when
                // bSelectPoint is true.
                drawPoint(graphicsIncoming, zalriViaBackGroundMapIncoming, OrangeBrush, bSelectPoint);
            }
            else if (zalriViaBackGroundMapIncoming.typeOfBackGound == TypeOfBackGround.PointsDocumented)
            {
                // Documented points always pass false, so their names are never drawn.
                drawPoint(graphicsIncoming, zalriViaBackGroundMapIncoming, BlueBrush, false);
            }
        }

        /// <summary>
        /// Same dispatch as DrawBackGroundmapStruct, but every branch uses the map-view projection
        /// instead of the 3D camera matrices.
        /// </summary>
        public void DrawBackGroundmapStructMapView(Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, bool bSelectPoint)
        {
            if (zalriViaBackGroundMapIncoming.typeOfBackGound == TypeOfBackGround.LinesMadeInZalriVia)
            {
                drawVectorsMapView(graphicsIncoming, zalriViaBackGroundMapIncoming);
            }
            else if (zalriViaBackGroundMapIncoming.typeOfBackGound == TypeOfBackGround.LinesReadFromXMLFile)
            {
                drawVectorsMapView(graphicsIncoming, zalriViaBackGroundMapIncoming, zalriViaBackGroundMapIncoming.iStart_StopLinesArray);
            }
            else if (zalriViaBackGroundMapIncoming.typeOfBackGound == TypeOfBackGround.PointsReadFromFile)
            {
                drawPointMapView(graphicsIncoming, zalriViaBackGroundMapIncoming, OrangeBrush, bSelectPoint);
            }
            else if (zalriViaBackGroundMapIncoming.typeOfBackGound == TypeOfBackGround.PointsDocumented)
            {
                drawPointMapView(graphicsIncoming, zalriViaBackGroundMapIncoming, BlueBrush, false);
            }
        }

        /// <summary>
        /// Projects all vectors into the struct's pointArray and draws each segment between
        /// consecutive points that passes the line on-screen test.
        /// </summary>
        void drawVectors(Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming)
        {
            // The result is written into the struct's own pointArray, with the shared zero offset
            // and identity world matrix.
            Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray, ref zalriViaBackGroundMapIncoming.pointArray, drawGroundHelpVector,
                Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);

            // bInUseForDistCalc picks the pen: currentPen when set, otherwise pen; the segment
            // loop is the same in both branches.
            if (zalriViaBackGroundMapIncoming.bInUseForDistCalc == true)
            {
                // The loop stops one before the end because each step uses point a and a+1; with
                // fewer than two points nothing is drawn.
                for (int a = 0; a < zalriViaBackGroundMapIncoming.pointArray.Length - 1; a++)
                {
                    // A segment is drawn when LineOnScreen accepts both endpoints together, unlike
                    // DrawGround, which draws when either endpoint is on screen.
                    if (UsefulBoolMethods.LineOnScreen(zalriViaBackGroundMapIncoming.pointArray[a],
                        zalriViaBackGroundMapIncoming.pointArray[a + 1], mainMenuForm) == true)
                    {

                        graphicsIncoming.DrawLine(zalriViaBackGroundMapIncoming.currentPen,
                                                        zalriViaBackGroundMapIncoming.pointArray[a].X, zalriViaBackGroundMapIncoming.pointArray[a].Y,
                                                        zalriViaBackGroundMapIncoming.pointArray[a + 1].X, zalriViaBackGroundMapIncoming.pointArray[a + 1].Y);
                    }
                }
            }
            else
            {
                for (int a = 0; a < zalriViaBackGroundMapIncoming.pointArray.Length - 1; a++)
                {
                    if (UsefulBoolMethods.LineOnScreen(zalriViaBackGroundMapIncoming.pointArray[a],
                        zalriViaBackGroundMapIncoming.pointArray[a + 1], mainMenuForm) == true)
                    {

                        graphicsIncoming.DrawLine(zalriViaBackGroundMapIncoming.pen,
                                                        zalriViaBackGroundMapIncoming.pointArray[a].X, zalriViaBackGroundMapIncoming.pointArray[a].Y,
                                                        zalriViaBackGroundMapIncoming.pointArray[a + 1].X, zalriViaBackGroundMapIncoming.pointArray[a + 1].Y);
                    }
                }
            }
        }

        /// <summary>
        /// Map-view copy of drawVectors: the same pen choice and segment loop, with points
        /// projected by Map_Functions_Class from camClass alone.
        /// </summary>
        void drawVectorsMapView(Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming)
        {
            // No viewport or matrices are passed; the map projection takes all it needs from
            // camClass.
            Map_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray, ref zalriViaBackGroundMapIncoming.pointArray, camClass);

            if (zalriViaBackGroundMapIncoming.bInUseForDistCalc == true)
            {
                for (int a = 0; a < zalriViaBackGroundMapIncoming.pointArray.Length - 1; a++)
                {
                    if (UsefulBoolMethods.LineOnScreen(zalriViaBackGroundMapIncoming.pointArray[a],
                        zalriViaBackGroundMapIncoming.pointArray[a + 1], mainMenuForm) == true)
                    {

                        graphicsIncoming.DrawLine(zalriViaBackGroundMapIncoming.currentPen,
                                                        zalriViaBackGroundMapIncoming.pointArray[a].X, zalriViaBackGroundMapIncoming.pointArray[a].Y,
                                                        zalriViaBackGroundMapIncoming.pointArray[a + 1].X, zalriViaBackGroundMapIncoming.pointArray[a + 1].Y);
                    }
                }
            }
            else
            {
                for (int a = 0; a < zalriViaBackGroundMapIncoming.pointArray.Length - 1; a++)
                {
                    if (UsefulBoolMethods.LineOnScreen(zalriViaBackGroundMapIncoming.pointArray[a],
                        zalriViaBackGroundMapIncoming.pointArray[a + 1], mainMenuForm) == true)
                    {

                        graphicsIncoming.DrawLine(zalriViaBackGroundMapIncoming.pen,
                                                        zalriViaBackGroundMapIncoming.pointArray[a].X, zalriViaBackGroundMapIncoming.pointArray[a].Y,
                                                        zalriViaBackGroundMapIncoming.pointArray[a + 1].X, zalriViaBackGroundMapIncoming.pointArray[a + 1].Y);
                    }
                }
            }
        }

        /// <summary>
        /// Draws only the index runs listed in iDistanceArray: row 0 holds start indices and row 1
        /// the matching end indices at the same position.
        /// </summary>
        void drawVectors(Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int[][] iDistanceArray)
        {
            Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray, ref zalriViaBackGroundMapIncoming.pointArray,
            drawGroundHelpVector,
            Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);

            if (zalriViaBackGroundMapIncoming.bInUseForDistCalc == true)
            {
                // Row 0 sets the number of runs, so row 1 must be at least as long, and every end
                // index must be a valid index into pointArray.
                for (int a = 0; a < iDistanceArray[0].Length; a++)
                {
                    DrawVectors(iDistanceArray[0][a], iDistanceArray[1][a], zalriViaBackGroundMapIncoming.pointArray,
                        zalriViaBackGroundMapIncoming.currentPen, graphicsIncoming);
                }
            }
            else
            {
                for (int a = 0; a < iDistanceArray[0].Length; a++)
                {
                    DrawVectors(iDistanceArray[0][a], iDistanceArray[1][a], zalriViaBackGroundMapIncoming.pointArray,
                        zalriViaBackGroundMapIncoming.pen, graphicsIncoming);
                }
            }
        }

        /// <summary>
        /// Map-view copy of the indexed run drawer, with the same pen choice by bInUseForDistCalc.
        /// </summary>
        void drawVectorsMapView(Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int[][] iDistanceArray)
        {
            Map_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray, ref zalriViaBackGroundMapIncoming.pointArray, camClass);

            if (zalriViaBackGroundMapIncoming.bInUseForDistCalc == true)
            {
                for (int a = 0; a < iDistanceArray[0].Length; a++)
                {
                    DrawVectors(iDistanceArray[0][a], iDistanceArray[1][a], zalriViaBackGroundMapIncoming.pointArray,
                        zalriViaBackGroundMapIncoming.currentPen, graphicsIncoming);
                }
            }
            else
            {
                for (int a = 0; a < iDistanceArray[0].Length; a++)
                {
                    DrawVectors(iDistanceArray[0][a], iDistanceArray[1][a], zalriViaBackGroundMapIncoming.pointArray,
                        zalriViaBackGroundMapIncoming.pen, graphicsIncoming);
                }
            }

        }

        /// <summary>
        /// Draws the polyline from iStartPoint through iEndPoint inclusive; for start 3 and end 6
        /// it draws segments 3–4, 4–5 and 5–6.
        /// </summary>
        private void DrawVectors(int iStartPoint, int iEndPoint, Point[] pointsTODraw,
            Pen penTpDrawWith, Graphics gToDrawWith)
        {
            // When iStartPoint is not below iEndPoint the loop body never runs and nothing is
            // drawn for that run.
            for (int a = iStartPoint; a < iEndPoint; a++)
            {
                // Each segment is tested on its own, so a run partly off screen still draws its
                // visible segments.
                if (UsefulBoolMethods.LineOnScreen(pointsTODraw[a],
                    pointsTODraw[a + 1], mainMenuForm) == true)
                {

                    gToDrawWith.DrawLine(penTpDrawWith,
                                                    pointsTODraw[a].X, pointsTODraw[a].Y,
                                                    pointsTODraw[a + 1].X, pointsTODraw[a + 1].Y);
                }
            }
        }

        #endregion 


        /// <summary>
        /// Projects and draws every string line of the chosen layer with the 3D camera; when
        /// bResetPoints is false it returns without drawing anything.
        /// </summary>
        public void DrawGround(Graphics graphicsIncoming, bool bResetPoints)
        {
            // Projection and drawing both sit inside this check, so a false argument does not
            // reuse the stored points; it skips the whole frame.
            if (bResetPoints == true)
            {
                for (int i = 0; i < xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer.Length; i++)
                {
                    // Lines flagged as having no height information are neither projected nor
                    // drawn.
                    if (xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].bNoHeightInfo == false)
                    {
                        // Overwrites the line's stored pointArray, so after this call it holds the
                        // points for the current camera.
                        Three_D_Functions_Class.ConvertToPointsOnScreen(xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].vVectorWithProfileNumber, ref
                        xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray,
                        drawGroundHelpVector,
                        Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);

                        // Role checks run once per line, not per segment, since they depend only
                        // on the line index.
                        bool bMeasureAgainst = EqualsLineToMeasureAgaint(i);

                        bool bLockedPoint = EqualsLineToLock(i);

                        // Iterates segments a to a+1; a line with one point or none draws nothing
                        // and leaves the visibility flags as they were.
                        for (int a = 0; a < xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray.Length - 1; a++)
                        {

                            // The first segment of each line must test its start point, because
                            // the flag carried from the previous line belongs to a different
                            // point.
                            if(a == 0)
                            {
                                bThisOnScreen = UsefulBoolMethods.PointOnScreen(xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a], mainMenuForm);
                            }
                            else
                            {
                                // Reuses the previous segment's end result, so each point is
                                // tested once: for points P0, P1, P2, step 0 tests P0 and P1 and
                                // step 1 tests only P2.
                                bThisOnScreen = bNextOnScreen;
                            }

                            bNextOnScreen = UsefulBoolMethods.PointOnScreen(xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1], mainMenuForm);

                            // A segment is drawn when at least one endpoint is on screen, so
                            // segments leaving the screen are still drawn up to the edge.
                            if (bThisOnScreen || bNextOnScreen)
                            {

                                // Pen priority runs center line, then lines to measure against,
                                // then locked lines, then regular; a line in several roles gets
                                // the first pen that matches.
                                if (i == getInfo.iCenterLine)
                                {
                                    graphicsIncoming.DrawLine(CenterLinePen
                                                                , xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].Y,

                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].Y);
                                }
                                else if (bMeasureAgainst == true)
                                {
                                    // Lines to measure against share CenterLinePen with the center
                                    // line, so on screen they look the same.
                                    graphicsIncoming.DrawLine(CenterLinePen
                                                                , xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].Y,

                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].Y);
                                }
                                else if (bLockedPoint == true)
                                {
                                    // Locked lines use LockPen only when they are neither the
                                    // center line nor a line to measure against.
                                    graphicsIncoming.DrawLine(LockPen
                                                                , xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].Y,

                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].Y);
                                }
                                else
                                {
                                    graphicsIncoming.DrawLine(RegularLinePen
                                                                , xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].Y,

                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].Y);
                                }
                            }

                        } //end for
                    }


                }
            }
        }

        /// <summary>
        /// Map-view copy of DrawGround: the same reset check, height check, carried visibility and
        /// pen priority, with points projected from camClass alone.
        /// </summary>
        public void DrawGroundMapView(Graphics graphicsIncoming, bool bResetPoints)
        {
            if (bResetPoints == true)
            {
                for (int i = 0; i < xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer.Length; i++)
                {
                    if (xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].bNoHeightInfo == false)
                    {
                        // The stored pointArray is overwritten with map-view points, replacing any
                        // 3D points left by DrawGround.
                        Map_Functions_Class.ConvertToPointsOnScreen(xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].vVectorWithProfileNumber, ref
                        xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray, camClass);

                        // Same once-per-line role checks as in DrawGround.
                        bool bMeasureAgainst = EqualsLineToMeasureAgaint(i);

                        bool bLockedPoint = EqualsLineToLock(i);

                        for (int a = 0; a < xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray.Length - 1; a++)
                        {

                            if (a == 0)
                            {
                                bThisOnScreen = UsefulBoolMethods.PointOnScreen(xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a], mainMenuForm);
                            }
                            else
                            {
                                bThisOnScreen = bNextOnScreen;
                            }

                            bNextOnScreen = UsefulBoolMethods.PointOnScreen(xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1], mainMenuForm);

                            // Same rule as the 3D version: drawn when either endpoint is visible.
                            if (bThisOnScreen || bNextOnScreen)
                            {

                                // Center line first, then measure-against and locked lines, then
                                // regular, matching DrawGround's order.
                                if (i == getInfo.iCenterLine)
                                {
                                    graphicsIncoming.DrawLine(CenterLinePen
                                                                , xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].Y,

                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].Y);
                                }
                                else if (bMeasureAgainst == true)
                                {
                                    graphicsIncoming.DrawLine(CenterLinePen
                                                                , xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].Y,

                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].Y);
                                }
                                else if (bLockedPoint == true)
                                {
                                    graphicsIncoming.DrawLine(LockPen
                                                                , xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].Y,

                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].Y);
                                }
                                else
                                {
                                    graphicsIncoming.DrawLine(RegularLinePen
                                                                , xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a].Y,

                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].X,
                                                                  xmlMapInfo.stringLineLayerArray[iSurfaceToUse].stringLinesInLayer[i].pointArray[a + 1].Y);
                                }
                            }

                        } //end for
                    }


                }
            }
        }

        /// <summary>
        /// Linear search of getInfo.iLinesToMeasureAgainst for the line index; returns on the first
        /// match, and an empty array gives false.
        /// </summary>
        private bool EqualsLineToMeasureAgaint(int iIncoming)
        {
            for (int a = 0; a < getInfo.iLinesToMeasureAgainst.Length; a++)
            {
                if (getInfo.iLinesToMeasureAgainst[a] == iIncoming)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Linear search of getInfo.iFlakesToLock for the line index; duplicates do not matter and
        /// an empty array gives false.
        /// </summary>
        private bool EqualsLineToLock(int iIncoming)
        {
            for (int a = 0; a < getInfo.iFlakesToLock.Length; a++)
            {
                if (getInfo.iFlakesToLock[a] == iIncoming)
                {
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// Projects a world polyline with the 3D camera and draws each on-screen segment with the
        /// caller's pen, which the caller still owns.
        /// </summary>
        public void drawLine(Graphics graphicsIncoming, Vector3[] vectorArrayIncoming, Pen penToUse)
        {

            Point[] pointArray = new Point[vectorArrayIncoming.Length];

            Three_D_Functions_Class.ConvertToPointsOnScreen(vectorArrayIncoming, ref pointArray, drawGroundHelpVector,
            Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);

            // Stops one before the end since each step joins point a to a+1; an array of fewer
            // than two vectors draws nothing.
            for (int a = 0; a < pointArray.Length - 1; a++)
            {
                // Segments are tested with LineOnScreen on both endpoints together, the same test
                // as the background drawers.
                if (UsefulBoolMethods.LineOnScreen(pointArray[a],
                        pointArray[a + 1], mainMenuForm) == true)
                {

                    graphicsIncoming.DrawLine(penToUse,
                                                                pointArray[a].X, pointArray[a].Y,
                                                                pointArray[a + 1].X, pointArray[a + 1].Y);
                }
            }
        }

        /// <summary>
        /// Map-view copy of drawLine, with points projected by Map_Functions_Class from camClass.
        /// </summary>
        public void drawLineMapView(Graphics graphicsIncoming, Vector3[] vectorArrayIncoming, Pen penToUse)
        {

            Point[] pointArray = new Point[vectorArrayIncoming.Length];

            Map_Functions_Class.ConvertToPointsOnScreen(vectorArrayIncoming, ref pointArray, camClass);

            for (int a = 0; a < pointArray.Length - 1; a++)
            {
                if (UsefulBoolMethods.LineOnScreen(pointArray[a],
                        pointArray[a + 1], mainMenuForm) == true)
                {

                    graphicsIncoming.DrawLine(penToUse,
                                                                pointArray[a].X, pointArray[a].Y,
                                                                pointArray[a + 1].X, pointArray[a + 1].Y);
                }
            }
        }

        /// <summary>
        /// Draws each vector as a 3-pixel blue dot whose top-left corner sits on the projected
        /// point.
        /// </summary>
        public void drawPoint(Graphics graphicsIncoming, Vector3[] vectorArrayIncoming)
        {
            Point[] pointArray = new Point[vectorArrayIncoming.Length];

            Three_D_Functions_Class.ConvertToPointsOnScreen(vectorArrayIncoming, ref pointArray, drawGroundHelpVector,
            Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);

            for (int a = 0; a < pointArray.Length; a++)
            {
                if (UsefulBoolMethods.PointOnScreen(pointArray[a], mainMenuForm) == true)
                {
                    // Unlike the centered background dots, this ellipse is not offset: a point at
                    // (100, 50) fills the box from (100, 50) to (103, 53).
                    graphicsIncoming.FillEllipse(BlueBrush,
                        pointArray[a].X,
                        pointArray[a].Y, 3, 3);
                }
            }
        }

        /// <summary>
        /// Draws background points as 5-pixel dots in the given brush and, when asked, writes each
        /// visible point's name beside it.
        /// </summary>
        public void drawPoint(Graphics graphicsIncoming, ZalriViaBackGroundMapStruct vectorArrayIncoming, SolidBrush brushToUse, bool bSelectPoint)
        {
            Point[] pointArray = new Point[vectorArrayIncoming.vVectorArray.Length];

            Three_D_Functions_Class.ConvertToPointsOnScreen(vectorArrayIncoming.vVectorArray, ref pointArray, drawGroundHelpVector,
            Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);

            for (int a = 0; a < pointArray.Length; a++)
            {
                if (UsefulBoolMethods.PointOnScreen(pointArray[a], mainMenuForm) == true)
                {
                    // The dot's top-left corner is the projected point, so it sits below and to
                    // the right of the exact position.
                    graphicsIncoming.FillEllipse(brushToUse,
                        pointArray[a].X,
                        pointArray[a].Y, 5, 5);

                    // Labels need one name per point; if the counts differ, no point gets a label,
                    // which keeps name index a matched to point index a.
                    if (bSelectPoint ==true && vectorArrayIncoming.sNameOfPoints.Length == pointArray.Length)
                    {
                        // Text is drawn by the main form's graph bitmap helper onto the same
                        // Graphics, only for points that passed the on-screen test.
                        mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphicsIncoming, pointArray[a], vectorArrayIncoming.sNameOfPoints[a]);
                    }
                }
            }
        }

        /// <summary>
        /// Map-view copy of the labelled point drawer, with points projected from camClass alone.
        /// </summary>
        public void drawPointMapView(Graphics graphicsIncoming, ZalriViaBackGroundMapStruct vectorArrayIncoming, SolidBrush brushToUse, bool bSelectPoint)
        {
            Point[] pointArray = new Point[vectorArrayIncoming.vVectorArray.Length];

            Map_Functions_Class.ConvertToPointsOnScreen(vectorArrayIncoming.vVectorArray, ref pointArray, camClass);

            for (int a = 0; a < pointArray.Length; a++)
            {
                if (UsefulBoolMethods.PointOnScreen(pointArray[a], mainMenuForm) == true)
                {
                    graphicsIncoming.FillEllipse(brushToUse,
                        pointArray[a].X,
                        pointArray[a].Y, 5, 5);

                    // The same count check as the 3D version, so a name list that does not match
                    // the points draws no labels.
                    if (bSelectPoint == true && vectorArrayIncoming.sNameOfPoints.Length == pointArray.Length)
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphicsIncoming, pointArray[a], vectorArrayIncoming.sNameOfPoints[a]);
                    }
                }
            }
        }

        /// <summary>
        /// Projects one world vector with the 3D camera and draws a 5-pixel dot in the given brush
        /// when it is on screen.
        /// </summary>
        public void drawPoint(Graphics graphicsIncoming, Vector3 vectorArrayIncoming, SolidBrush brushToUse)
        {
            Point pointtDraw = new Point();

            Three_D_Functions_Class.ConvertToPointsOnScreen(vectorArrayIncoming, ref pointtDraw, drawGroundHelpVector,
            Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);

            if (UsefulBoolMethods.PointOnScreen(pointtDraw, mainMenuForm) == true)
            {
                graphicsIncoming.FillEllipse(brushToUse,
                    pointtDraw.X,
                    pointtDraw.Y, 5, 5);
            }
        }

        /// <summary>
        /// Map-view copy of the single-point drawer with a caller-chosen brush.
        /// </summary>
        public void drawPointMapView(Graphics graphicsIncoming, Vector3 vectorArrayIncoming, SolidBrush brushToUse)
        {
            Point pointtDraw = new Point();

            Map_Functions_Class.ConvertToPointsOnScreen(vectorArrayIncoming, ref pointtDraw, camClass);

            if (UsefulBoolMethods.PointOnScreen(pointtDraw, mainMenuForm) == true)
            {
                graphicsIncoming.FillEllipse(brushToUse,
                    pointtDraw.X,
                    pointtDraw.Y, 5, 5);
            }
        }

        /// <summary>
        /// Projects one world vector with the 3D camera and marks it with a 3-pixel red dot when it
        /// is on screen.
        /// </summary>
        public void drawPoint(Graphics graphicsIncoming, Vector3 vectorIncoming)
        {
            Point pointtDraw = new Point();

            Three_D_Functions_Class.ConvertToPointsOnScreen(vectorIncoming, ref pointtDraw, drawGroundHelpVector,
            Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);

            if (UsefulBoolMethods.PointOnScreen(pointtDraw, mainMenuForm) == true)
            {
                // Uses the class's own red brush, so this overload gives the caller no colour
                // choice.
                graphicsIncoming.FillEllipse(RedBrush,
                    pointtDraw.X,
                    pointtDraw.Y, 3, 3);
            }
        }
    }
}
