/*
 * A class for drawing Triangles that are read from a background map.
 * One can also add an array of 2 points.
 */


using System;
using System.Collections.Generic;
using System.Drawing;
using TorlaLin.Structs;
using ZalriVia.ReadWriteClasses;
using TorlaLin.HelpClasses;
using Microsoft.DirectX;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses;

namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// Projects surface triangles, DXF objects and background maps (lines and points) onto a
    /// System.Drawing Graphics. Each public drawing entry point has a MapView twin. The plain
    /// methods use the camera's view, projection and viewport matrices for a perspective view, and
    /// the twins use Map_Functions_Class for a flat map view. In a frame, a surface pass must run
    /// before DrawSingleTriangle, because DrawSingleTriangle reads the shared pPointArray that the
    /// surface pass fills. drawTriangleArray is one three-point buffer reused for every triangle,
    /// so no array is allocated per triangle. Dispose releases the brushes made here and also
    /// disposes the camera object passed in.
    /// </summary>
    public class DrawTriangles
    {
        /*
         * A class that will generate each type of a triangle that is used as a back ground in ZalriVia
         * This class will have a background color for when a bucket is above the surface, at the designed level or below the surface
         */

        /// <summary>
        /// A little array to help with the drawing.
        /// </summary>
        private Point[] drawTriangleArray = new Point[3];

        /// <summary>
        /// A little array to help with the drawing.
        /// </summary>
        private Point[] pPointArray;

        /// <summary>
        /// A little vector to help with the drawing.
        /// </summary>
        private Vector3 drawGroundHelpVector = new Vector3(0, 0, 0);

        /// <summary>
        /// Is it a white brush, that is used when drawing the triangles.
        /// </summary>
        public SolidBrush ZalriViaWhiteBrush;

        /// <summary>
        /// A blue brush, used when drawing documented points.
        /// </summary>
        private SolidBrush BlueBrush;

        /// <summary>
        /// Background color of a triangle, when a bucket is showing above the design.
        /// </summary>
        private SolidBrush ExcavatorBrush;

        /// <summary>
        /// Background color of a triangle, when a bucket is showing on the design.
        /// </summary>
        private SolidBrush OnTargetExcavatorBrush;

        /// <summary>
        /// Background color of a triangle, when a bucket is showing below the design.
        /// </summary>
        private SolidBrush BelowTargetExcavatorBrush;

        /// <summary>
        /// A black brush, used when drawing points.
        /// </summary>
        public SolidBrush BlackBrush;

        /// <summary>
        /// Shows if the rectangles should fill up when drawn
        /// </summary>
        private bool bFillRectangles = true;

        //class where all the raster data are stored
        /// <summary>
        /// Raster data will be stored in this class
        /// </summary>
        public XML_Map_Info xmlMapInfo;

        /// <summary>
        /// Index of the surface currently in use
        /// </summary>
        public int iSurfaceToUse;

        /// <summary>
        /// The current cameraClass
        /// </summary>
        public CameraVariablesClass camClass;

        /// <summary>
        /// Draw outline of the triangles if this is true
        /// </summary>
        bool drawOutlineRectangle = false;

        /// <summary>
        /// Mainmenu
        /// </summary>
        MainMenuForm mainMenuForm;

        //class used to read calculation of the rasters
        /// <summary>
        /// Calculations can be used to order the raster triangles
        /// </summary>
        public ReadXMLCalculationClass readXMLCalcClass;

        /// <summary>
        /// The Gps Settings for diggin
        /// </summary>
        GPS_ScreenSettingsStruct gpsScreen;

        /// <summary>
        /// The current projectname
        /// </summary>
        string projectName;

        /// <summary>
        /// A Pen for drawing on the screen
        /// </summary>
        Pen groundPen = new Pen(ColorDP.ZalriViaBrown, 1);
        /// <summary>
        /// Builds a drawer without surface data: xmlMapInfo stays null and gpsScreen keeps its
        /// default value. DrawGround, DrawGroundMapView and DrawSingleTriangle therefore need
        /// xmlMapInfo assigned through the public field before they run. The background-map and
        /// point methods only need the camera and main menu form stored here. Fill and outline
        /// settings are not read, so the field defaults apply: triangles filled and no outlines.
        /// </summary>
        public DrawTriangles(CameraVariablesClass camClassIncoming, MainMenuForm mainMenuFormIncoming, string projectName)
        {
            // mainMenuForm must be stored before the brushes are built, because their colours read
            // colorToSHow from it. Every later on-screen test also passes this form.
            mainMenuForm = mainMenuFormIncoming;
            this.projectName = projectName;

            // Black marks file points and point-mode vertices, and blue marks documented points.
            // White is the dot brush for single-point runs that are not highlighted.
            BlackBrush = new SolidBrush(Color.Black);
            BlueBrush = new SolidBrush(Color.Blue);
            ZalriViaWhiteBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            // The three bucket-height brushes each take fixed red, green and blue components.
            // These pass through the day/night colour setting selected on the main menu. They are
            // built once, so a later change of colorToSHow does not recolour them for this object.
            ExcavatorBrush = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 206, 2));
            OnTargetExcavatorBrush = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 243, 241, 196));
            BelowTargetExcavatorBrush = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 253, 7, 233));
            camClass = camClassIncoming;
            // The calculation class is used here only to sort triangles of a surface or DXF object
            // by distance from the camera before each perspective pass.
            readXMLCalcClass = new ReadXMLCalculationClass();
        }

        /// <summary>
        /// Initilaize the class
        /// </summary>
        /// <param name="xmlMapInfoIncoming"></param>
        /// <param name="camClassIncoming"></param>
        /// <param name="mainMenuFormIncoming"></param>
        public DrawTriangles(XML_Map_Info xmlMapInfoIncoming, CameraVariablesClass camClassIncoming, MainMenuForm mainMenuFormIncoming, string projectName)
        {
            // Same brush setup as the other constructor. This one also loads the surface data,
            // selects the active layer, reads the digging screen settings and reads the fill and
            // outline options.
            mainMenuForm = mainMenuFormIncoming;
            this.projectName = projectName;

            BlackBrush = new SolidBrush(Color.Black);
            BlueBrush = new SolidBrush(Color.Blue);
            ZalriViaWhiteBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            // The bucket-height brushes are used only by DrawSingleTriangle; ExcavatorBrush also
            // marks single-point runs that are highlighted or drawn in distance-calculation mode.
            ExcavatorBrush = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 255, 206, 2));
            OnTargetExcavatorBrush = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 243, 241, 196));
            BelowTargetExcavatorBrush = new SolidBrush(SetRightColourSettingsForDayAndNightClass.ReturnColorAfterSettings(mainMenuForm.colorToSHow, 253, 7, 233));

            // xmlMapInfo must be assigned before SetSurfaceToUse, which loops over its
            // surfaceArray to find the current layer by name.
            xmlMapInfo = xmlMapInfoIncoming;
            // The camera is assigned only after this call, which works because SetSurfaceToUse
            // reads only xmlMapInfo and the project settings.
            SetSurfaceToUse();
            camClass = camClassIncoming;
            readXMLCalcClass = new ReadXMLCalculationClass();

            // If the active surface has no point array, it gets an empty one. DrawSurfaceToScreen
            // and its map twin then size pPointArray from vPointsArray.Length without a null
            // check. Only the active surface is patched here, not the others in surfaceArray.
            if (xmlMapInfo.surfaceArray[iSurfaceToUse].vPointsArray == null)
            {
                xmlMapInfo.surfaceArray[iSurfaceToUse].vPointsArray = new Vector3[0];
            }

            // The shared digging settings are copied once at construction. DrawSingleTriangle
            // reads bShowTriangleUnderExcavator from this copy, so later changes to the shared
            // setting are not seen by this object.
            gpsScreen = mainMenuForm.ex.Return_SharedGPSDiggingSettings();
            // Without a project settings object, the field defaults stay: triangles filled and no
            // outline drawn.
            if (mainMenuForm.zalriViaProjectSettingsIO != null)
            {
                // bFillRectangles chooses between filled triangles and a brown wireframe in both
                // the perspective and the flat surface passes.
                bFillRectangles = mainMenuForm.zalriViaProjectSettingsIO.ReadFillRectangles();
                // drawOutlineRectangle adds each triangle's own outline pen on top of the fill,
                // and only in fill mode.
                drawOutlineRectangle = mainMenuForm.zalriViaProjectSettingsIO.ReadDrawOutlinesRectangle();
            }
        }

        /// <summary>
        /// the current surface to draw
        /// </summary>
        public void SetSurfaceToUse()
        {
            // Selects the surface whose Name equals the current layer stored for projectName.
            // Because of the break, the first match wins, so duplicate names resolve to the lowest
            // index. If no name matches, iSurfaceToUse keeps its previous value, which is 0 on a
            // new object. Example: surfaces named A, B and B with current layer B give index 1.
            if (mainMenuForm.zalriViaProjectSettingsIO != null)
            {
                // The layer name is read per project, so the same settings object can hold a
                // different current layer for each project name.
                string currentLayerName = mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLayer(projectName);

                for (int i = 0; i < xmlMapInfo.surfaceArray.Length; i++)
                {
                    if (xmlMapInfo.surfaceArray[i].Name == currentLayerName)
                    {
                        iSurfaceToUse = i;
                        break;
                    }
                }
            }
            else //use the same layer the if the zalriViaprojectsettings are null (happens if an error pops up before location is started
            {
                // Without project settings the first surface is used. surfaceArray must still have
                // at least one entry, because the drawing methods index it with iSurfaceToUse.
                this.iSurfaceToUse = 0;
            }
        }

        /// <summary>
        /// Dispose the class
        /// </summary>
        public void Dispose()
        {
            // Each brush is disposed only when it is non-null. Both constructors create all six,
            // so the checks matter only if a brush field was set to null from outside.
            if (ExcavatorBrush != null)
            {
                ExcavatorBrush.Dispose();
            }
            if (BlueBrush != null)
            {
                BlueBrush.Dispose();
            }
            if (BlackBrush != null)
            {
                BlackBrush.Dispose();
            }
            if (ZalriViaWhiteBrush != null)
            {
                ZalriViaWhiteBrush.Dispose();
            }
            if (OnTargetExcavatorBrush != null)
            {
                OnTargetExcavatorBrush.Dispose();
            }
            if (BelowTargetExcavatorBrush != null)
            {
                BelowTargetExcavatorBrush.Dispose();
            }
            // The camera came from the caller but is disposed here, so this object takes ownership
            // of it. The caller must not keep using that CameraVariablesClass after Dispose.
            if (camClass != null)
            {
                camClass.Dispose();
            }
        }
      
        ///<summary>
        /// Draws a backgroundmap, with line both between the 2 vectors and to and from the screen 
        /// </summary>
        /// <param name="graphicsIncoming"> The graphics variable</param>
        /// <param name="zalriViaBackGroundMapIncoming">Gives a struct for a background map file</param>
        /// <param name="iFirstPoint">Gives the number of the first point in the background picture</param>
        /// <param name="iSecondPoint">Gives the number the of the second point in the background picture</param>
        public void DrawBackGroundmapStruct(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int iFirstPoint, int iSecondPoint)
        {

            // Draws one segment between two entries of the map's vVectorArray with the map's own
            // pen, and both indexes must be valid for that array. No in-front-of-camera test runs
            // on this path, so the segment goes straight to projection and the on-screen test.
            drawVectors(graphicsIncoming, zalriViaBackGroundMapIncoming.vVectorArray[iFirstPoint], zalriViaBackGroundMapIncoming.vVectorArray[iSecondPoint], zalriViaBackGroundMapIncoming.pen);

        }

        public void DrawBackGroundmapStructMapView(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int iFirstPoint, int iSecondPoint)
        {

            // Map-view twin: the same two vectors go through Map_Functions_Class's flat projection
            // instead of the camera matrices.
            drawVectorsMapView(graphicsIncoming, zalriViaBackGroundMapIncoming.vVectorArray[iFirstPoint], zalriViaBackGroundMapIncoming.vVectorArray[iSecondPoint], zalriViaBackGroundMapIncoming.pen);

        }
        /// <summary>
        /// Takes a Vector3 array and draw each point of an array to the screen, using the brushToUse
        /// </summary>
        /// <param name="graphicsIncoming">The graphics used for drawing</param>
        /// <param name="vIncoming">Vector3 array to be drawn to the screen</param>
        /// <param name="brushToUse">Solidbrush used to draw individual point</param>
        public void DrawBackGroundmapStruct(System.Drawing.Graphics graphicsIncoming, Vector3[] vIncoming, SolidBrush brushToUse)
        {
            // A fresh screen array per call leaves the caller's arrays untouched. All vectors are
            // projected in one call with no in-front test, and the on-screen test below is the
            // only filter.
            Point[] PointOnScreen = new Point[vIncoming.Length];
            Three_D_Functions_Class.ConvertToPointsOnScreen(vIncoming, ref PointOnScreen, drawGroundHelpVector,
                Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix,
                camClass.ViewMatrix);

            for (int i = 0; i < PointOnScreen.Length; i++)
            {
                if (UsefulBoolMethods.PointOnScreen(PointOnScreen[i],mainMenuForm))
                {
                    // Each dot is a 6 by 6 ellipse whose box starts 3 pixels left and up, so it is
                    // centred on the point. A point at (100, 50) fills the box from (97, 47) to
                    // (103, 53). The same size and offset are used for every dot in this class.
                    graphicsIncoming.FillEllipse(brushToUse, PointOnScreen[i].X - 3, PointOnScreen[i].Y - 3, 6, 6);
                }
            }
        }

        /// <summary>
        ///Draws a background map based on its type. Through the use of the bool left to right and the int left right the line created or read from a file wil be hightlighted
        /// </summary>
        /// <param name="graphicsIncoming">The graphics used for drawing</param>
        /// <param name="zalriViaBackGroundMapIncoming">Background struct that will be drawn to the screen based on its type</param>
        /// <param name="bSelectPoint">bool used when running "show current point" method</param>
        /// <param name="bFromPointAndLine">Is the bool the side of the machine will be true when the side of the machine is selected, else its false</param>
        public void DrawBackGroundmapStruct(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, bool bSelectPoint, bool bFromPointAndLine, GPS_GetInfoClass gpsGetInfo)
        {
            // Chooses the drawing by map type. Lines made in the program draw as one polyline over
            // all vertices. Lines read from an XML file draw as start/stop runs, unless
            // bSelectPoint asks for point mode. Points from a file draw as black dots. Documented
            // points draw blue and never pass the selection flag on. Any other type draws nothing.
            switch (zalriViaBackGroundMapIncoming.typeOfBackGound)
            {
                case TypeOfBackGround.LinesMadeInZalriVia:
                    this.drawVectors(graphicsIncoming, zalriViaBackGroundMapIncoming, gpsGetInfo);
                    break;
                case TypeOfBackGround.LinesReadFromXMLFile:
                    // In point mode, an XML line map shows its vertices as black dots instead of
                    // its runs, so single points can be picked out.
                    if (bSelectPoint)
                    {
                        this.drawPoint(graphicsIncoming, zalriViaBackGroundMapIncoming ,BlackBrush, bSelectPoint,gpsGetInfo);
                    }
                    else
                    {
                        // The map's own iStart_StopLinesArray is the run table, and
                        // bFromPointAndLine is passed through unchanged.
                        this.drawVectors(graphicsIncoming, zalriViaBackGroundMapIncoming, zalriViaBackGroundMapIncoming.iStart_StopLinesArray, bFromPointAndLine, gpsGetInfo);
                    }
                    break;
                case TypeOfBackGround.PointsReadFromFile:
                    this.drawPoint(graphicsIncoming,  zalriViaBackGroundMapIncoming ,BlackBrush, bSelectPoint,gpsGetInfo);
                    break;
                case TypeOfBackGround.PointsDocumented:
                    // False is passed, so documented points never go down a selection path.
                    this.drawPoint(graphicsIncoming,  zalriViaBackGroundMapIncoming ,BlueBrush, false,gpsGetInfo);
                    break;
                default:
                    break;
            }
        }

        public void DrawBackGroundmapStructMapView(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, bool bSelectPoint, bool bFromPointAndLine, GPS_GetInfoClass gpsGetInfo)
        {
            // Same dispatch as the perspective version, calling the map-view helpers so every
            // point is projected flat.
            switch (zalriViaBackGroundMapIncoming.typeOfBackGound)
            {
                case TypeOfBackGround.LinesMadeInZalriVia:
                    this.drawVectorsMapView(graphicsIncoming, zalriViaBackGroundMapIncoming, gpsGetInfo);
                    break;
                case TypeOfBackGround.LinesReadFromXMLFile:
                    if (bSelectPoint)
                    {
                        this.drawPointMapView(graphicsIncoming, zalriViaBackGroundMapIncoming, BlackBrush, bSelectPoint, gpsGetInfo);
                    }
                    else
                    {
                        this.drawVectorsMapView(graphicsIncoming, zalriViaBackGroundMapIncoming, zalriViaBackGroundMapIncoming.iStart_StopLinesArray, bFromPointAndLine, gpsGetInfo);
                    }
                    break;
                case TypeOfBackGround.PointsReadFromFile:
                    this.drawPointMapView(graphicsIncoming, zalriViaBackGroundMapIncoming, BlackBrush, bSelectPoint, gpsGetInfo);
                    break;
                case TypeOfBackGround.PointsDocumented:
                    this.drawPointMapView(graphicsIncoming, zalriViaBackGroundMapIncoming, BlueBrush, false, gpsGetInfo);
                    break;
                default:
                    break;
            }
        }
        ///<summary>
        ///Draw a backGroundmap as lines using the graphics variable. The int iToHighLight is the line to highlight.
        ///</summary>
        /// <param name="graphicsIncoming"> The graphics used for drawing</param>
        /// <param name="zalriViaBackGroundMapIncoming">background map struct to be drawn</param>
        /// <param name="iToHighLight">int that hightligts a specified line within the backgroundmap</param>
        /// <param name="bFromPointAndLine">Is the bool the side of the machine will be true when the side of the machine is selected, else its false</param>
        public void DrawBackGroundmapStruct(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int iToHighLight, bool bFromPointAndLine, GPS_GetInfoClass gpsGetInfo)
        {
            // Uses the map's iStart_StopLinesArray as the run table. The run whose index equals
            // iToHighLight is drawn with currentPen and ExcavatorBrush, and the other runs use
            // their own colour or the default pen. A value of -1, or one past the last run,
            // highlights nothing.
            drawVectors(graphicsIncoming, zalriViaBackGroundMapIncoming, zalriViaBackGroundMapIncoming.iStart_StopLinesArray, iToHighLight, bFromPointAndLine, gpsGetInfo);
        }
        public void DrawBackGroundmapStructMapView(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int iToHighLight, bool bFromPointAndLine, GPS_GetInfoClass gpsGetInfo)
        {
            // Map-view twin of the highlight overload, with the same run table and highlight rule.
            drawVectorsMapView(graphicsIncoming, zalriViaBackGroundMapIncoming, zalriViaBackGroundMapIncoming.iStart_StopLinesArray, iToHighLight, bFromPointAndLine, gpsGetInfo);
        }
        public void drawPoint(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct backGroundMapIncoming, SolidBrush brushToUse, bool bSelectPoint,GPS_GetInfoClass gpsGetInfo)
        {
            // With DXF layers, each point is projected separately and only when its layer is
            // visible, so hidden points are not projected and their pointArray entries keep
            // earlier values. Without layers, the whole vVectorArray is projected in one call.
            // Either way, results go into the map's pointArray, which the loop walks while
            // indexing vVectorArray, so vVectorArray must be at least as long.
            if (UsefulBoolMethods.HasDXFLayers(gpsGetInfo.dxfLayers))
            {
                for (int i = 0; i < backGroundMapIncoming.pointArray.Length; i++)
                {
                    // The point index i and indexDXFLayerSinglePoints are passed together, so
                    // visibility is decided point by point rather than once for the whole map.
                    if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, i, backGroundMapIncoming.indexDXFLayerSinglePoints))
                    {
                        Three_D_Functions_Class.ConvertToPointsOnScreen(backGroundMapIncoming.vVectorArray[i], ref backGroundMapIncoming.pointArray[i], drawGroundHelpVector,
                            Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                        // Points are not tested for lying in front of the camera here. The
                        // on-screen test is the only filter before the centred dot is drawn.
                        if (UsefulBoolMethods.PointOnScreen(backGroundMapIncoming.pointArray[i],mainMenuForm))
                        {
                            graphicsIncoming.FillEllipse(brushToUse, backGroundMapIncoming.pointArray[i].X - 3, backGroundMapIncoming.pointArray[i].Y - 3, 6, 6);
                        }
                    }
                }
            }
            else
            {
                // All vectors are projected in one call into the map's pointArray. The loop below
                // then only tests and draws.
                Three_D_Functions_Class.ConvertToPointsOnScreen(backGroundMapIncoming.vVectorArray, ref backGroundMapIncoming.pointArray, drawGroundHelpVector,
                        Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                for (int i = 0; i < backGroundMapIncoming.pointArray.Length; i++)
                {
                    if (UsefulBoolMethods.PointOnScreen(backGroundMapIncoming.pointArray[i],mainMenuForm))
                    {
                        graphicsIncoming.FillEllipse(brushToUse, backGroundMapIncoming.pointArray[i].X - 3, backGroundMapIncoming.pointArray[i].Y - 3, 6, 6);
                    }
                }
            }
        }
        /// <summary>
        /// Takes background map struct and draws a point from separate vectors in background struct
        /// </summary>
        /// <param name="graphicsIncoming"> The graphics used for drawing</param>
        /// <param name="zalriViaBackgroundMapIncoming">Background struct that will be drawn as separate points</param>
        /// <param name="brushToUse">Solidbrush used to draw points</param>
        /// <param name="bSelectPoint">Bool used to select point</param>
        public void drawPointMapView(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackgroundMapIncoming, SolidBrush brushToUse, bool bSelectPoint, GPS_GetInfoClass gpsGetInfo)
        {

            // Both branches project the whole vVectorArray first. With DXF layers, hidden points
            // are then skipped one by one. A name is drawn beside a dot only when the camera's
            // ShowText is on and there is exactly one name per screen point. This keeps each name
            // on its own point.
            if (UsefulBoolMethods.HasDXFLayers(gpsGetInfo.dxfLayers))
            {
                 Map_Functions_Class.ConvertToPointsOnScreen(zalriViaBackgroundMapIncoming.vVectorArray, ref zalriViaBackgroundMapIncoming.pointArray, camClass);
                for (int i = 0; i < zalriViaBackgroundMapIncoming.pointArray.Length; i++)
                {
                    if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, i, zalriViaBackgroundMapIncoming.indexDXFLayerSinglePoints))
                    {
                        if (UsefulBoolMethods.PointOnScreen(zalriViaBackgroundMapIncoming.pointArray[i],mainMenuForm))
                        {
                            graphicsIncoming.FillEllipse(brushToUse, zalriViaBackgroundMapIncoming.pointArray[i].X - 3, zalriViaBackgroundMapIncoming.pointArray[i].Y - 3, 6, 6);
                            // The length test guards the index into sNameOfPoints. With 5 points
                            // and 3 names, no names are drawn at all, although all 5 dots still
                            // are.
                            if (camClass.ShowText && zalriViaBackgroundMapIncoming.pointArray.Length == zalriViaBackgroundMapIncoming.sNameOfPoints.Length)
                            {
                                // The text is drawn after the dot, so the label lies over it where
                                // they overlap.
                                mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphicsIncoming, zalriViaBackgroundMapIncoming.pointArray[i], zalriViaBackgroundMapIncoming.sNameOfPoints[i]);
                            }
                        }
                    }
                }
            }
            else
            {
                // Without DXF layers, no visibility filter applies and every on-screen point is
                // drawn.
                Map_Functions_Class.ConvertToPointsOnScreen(zalriViaBackgroundMapIncoming.vVectorArray, ref zalriViaBackgroundMapIncoming.pointArray, camClass);
                for (int i = 0; i < zalriViaBackgroundMapIncoming.pointArray.Length; i++)
                {
                    if (UsefulBoolMethods.PointOnScreen(zalriViaBackgroundMapIncoming.pointArray[i],mainMenuForm))
                    {
                        graphicsIncoming.FillEllipse(brushToUse, zalriViaBackgroundMapIncoming.pointArray[i].X - 3, zalriViaBackgroundMapIncoming.pointArray[i].Y - 3, 6, 6);
                        if (camClass.ShowText && zalriViaBackgroundMapIncoming.pointArray.Length == zalriViaBackgroundMapIncoming.sNameOfPoints.Length)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphicsIncoming, zalriViaBackgroundMapIncoming.pointArray[i], zalriViaBackgroundMapIncoming.sNameOfPoints[i]);
                        }
                    }
                }
            }
        }


        ///<summary>
        ///Draws a single point along with its name.
        /// </summary>
        /// <param name="graphicsIncoming"> The graphics used for drawing</param>
        /// <param name="vectorArrayIncoming">Vector array to be drawn as individual points with textPoints</param>
        /// <param name="brushToUse">Solidbrush used to draw points</param>
        /// <param name="bSelectPoint">Bool used to select point</param>
        public void drawPointWithPointName(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct vectorArrayIncoming, SolidBrush brushToUse, bool bSelectPoint)
        {
            // Projects into a local array, so the map's stored pointArray is left as it was.
            Point[] pointArray = new Point[vectorArrayIncoming.vVectorArray.Length];

            Three_D_Functions_Class.ConvertToPointsOnScreen(vectorArrayIncoming.vVectorArray, ref pointArray, drawGroundHelpVector,
                Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix,
                camClass.ViewMatrix);

            for (int i = 0; i < pointArray.Length; i++)
            {
                if (UsefulBoolMethods.PointOnScreen(pointArray[i],mainMenuForm))
                {
                    graphicsIncoming.FillEllipse(brushToUse, pointArray[i].X - 3, pointArray[i].Y - 3, 6, 6);
                    // Names appear only when the caller asked for selection and there is one name
                    // per point. bSelectPoint has no effect on whether the dots themselves are
                    // drawn.
                    if (vectorArrayIncoming.sNameOfPoints.Length == pointArray.Length && bSelectPoint)
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphicsIncoming, pointArray[i], vectorArrayIncoming.sNameOfPoints[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a single point on the screen
        /// </summary>
        /// <param name="graphicsIncoming">The graphics used for drawing</param>
        /// <param name="vectorArrayIncoming">Vector used to draw a point</param>
        /// <param name="brushToUse">Solidbrush used to draw points</param>
        public void drawPoint(System.Drawing.Graphics graphicsIncoming, Vector3 vectorArrayIncoming, SolidBrush brushToUse)
        {
            // Single-vector form: one projection, one on-screen test and one centred dot. A point
            // behind the camera is filtered only by the on-screen test.
            Point pointArray = new Point();

            Three_D_Functions_Class.ConvertToPointsOnScreen(vectorArrayIncoming, ref pointArray, drawGroundHelpVector,
                Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix,
                camClass.ViewMatrix);
            if (UsefulBoolMethods.PointOnScreen(pointArray,mainMenuForm))
            {
                graphicsIncoming.FillEllipse(brushToUse, pointArray.X - 3, pointArray.Y - 3, 6, 6);
            }
        }
        public void drawPointMapView(System.Drawing.Graphics graphicsIncoming, Vector3 vectorArrayIncoming, SolidBrush brushToUse)
        {
            // Map-view twin using the flat projection of Map_Functions_Class, so there is nothing
            // to check about the camera side.
            Point pointArray = new Point();

            Map_Functions_Class.ConvertToPointsOnScreen(vectorArrayIncoming, ref pointArray, camClass);
            if (UsefulBoolMethods.PointOnScreen(pointArray, mainMenuForm))
            {
                graphicsIncoming.FillEllipse(brushToUse, pointArray.X - 3, pointArray.Y - 3, 6, 6);
            }
        }
        /// <summary>
        /// Private method used to draw vectors between two Vector3
        /// </summary>
        /// <param name="graphicsIncoming">The graphics used for drawing</param>
        /// <param name="vFirstIncoming">First vector to check in the array, used to draw between Vector3 to Vector3</param>
        /// <param name="vSecondIncoming">Second Vector3 to draw lines between within the array</param>
        /// <param name="penIncoming">Pen used to draw lines</param>
        private void drawVectors(System.Drawing.Graphics graphicsIncoming, Vector3 vFirstIncoming, Vector3 vSecondIncoming, Pen penIncoming)
        {
            // The two vectors are packed into a two-element array so the array form of the
            // projection can be used. The loop below runs exactly once, for the segment from entry
            // 0 to entry 1.
            Vector3[] vArray = new Vector3[2];
            Point[] aPTDrawArray = new Point[2];
            vArray[0] = vFirstIncoming;
            vArray[1] = vSecondIncoming;
            Three_D_Functions_Class.ConvertToPointsOnScreen(vArray, ref aPTDrawArray, drawGroundHelpVector,
                Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix,
                camClass.ViewMatrix);

            for (int i = 0; i < aPTDrawArray.Length - 1; i++)
            {
                // Only a segment that LineOnScreen accepts for the main form is drawn.
                if (UsefulBoolMethods.LineOnScreen(aPTDrawArray[i], aPTDrawArray[i + 1],mainMenuForm))
                {
                    graphicsIncoming.DrawLine(penIncoming, aPTDrawArray[i].X, aPTDrawArray[i].Y, aPTDrawArray[i + 1].X, aPTDrawArray[i + 1].Y);
                }
            }
        }
        private void drawVectorsMapView(System.Drawing.Graphics graphicsIncoming, Vector3 vFirstIncoming, Vector3 vSecondIncoming, Pen penIncoming)
        {
            // Map-view twin of the two-point line. The flat projection is used, so no camera-side
            // test runs.
            Vector3[] vArray = new Vector3[2];
            Point[] aPTDrawArray = new Point[2];
            vArray[0] = vFirstIncoming;
            vArray[1] = vSecondIncoming;
            Map_Functions_Class.ConvertToPointsOnScreen(vArray, ref aPTDrawArray, camClass);

            for (int i = 0; i < aPTDrawArray.Length - 1; i++)
            {
                if (UsefulBoolMethods.LineOnScreen(aPTDrawArray[i], aPTDrawArray[i + 1], mainMenuForm))
                {
                    graphicsIncoming.DrawLine(penIncoming, aPTDrawArray[i].X, aPTDrawArray[i].Y, aPTDrawArray[i + 1].X, aPTDrawArray[i + 1].Y);
                }
            }
        }
        /// <summary>
        /// Private method used to draw vectors between entire vector3 array
        ///</summary>
        /// <param name="graphicsIncoming">The graphics used for drawing</param>
        /// <param name="zalriViaBackGroundMapIncoming">Background struct to draw vectors</param>
        private void drawVectors(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming,GPS_GetInfoClass gpsGetInfo)
        {
            // Draws all vertices as one open polyline made of segments i to i+1. First each vertex
            // is tested against the camera, and only those in front are projected into pointArray.
            // The drawing loop runs to pointArray.Length while indexing inFrontOfCamera and
            // vVectorArray, so all three arrays must have the same length. With fewer than two
            // points, no segment is drawn.
            if (UsefulBoolMethods.HasDXFLayers(gpsGetInfo.dxfLayers))
            {
                bool[] inFrontOfCamera = new bool[zalriViaBackGroundMapIncoming.vVectorArray.Length];

                for (int i = 0; i < zalriViaBackGroundMapIncoming.vVectorArray.Length; i++)
                {
                    // The flags are kept per vertex so the drawing loop knows which screen
                    // positions are real projections and which still need the behind-camera
                    // correction.
                    inFrontOfCamera[i] = UsefulBoolMethods.InFrontOfCamera(zalriViaBackGroundMapIncoming.vVectorArray[i], camClass);
                    if (inFrontOfCamera[i])
                    {
                        Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray[i], ref zalriViaBackGroundMapIncoming.pointArray[i], drawGroundHelpVector,
                        Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                    }
                }



                // When the map is in use for distance calculation, it is drawn with its
                // currentPen. That happens only if the map's single layer index indexDXFLayer is
                // visible, and the whole map is shown or hidden at once. Otherwise the map's
                // ordinary pen is used.
                if (zalriViaBackGroundMapIncoming.bInUseForDistCalc)
                {
                    if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, zalriViaBackGroundMapIncoming.indexDXFLayer))
                    {
                        for (int i = 0; i < zalriViaBackGroundMapIncoming.pointArray.Length - 1; i++)
                        {
                            // A segment is skipped only when both ends are behind the camera. If
                            // one end is behind, that end is projected anyway and then passed to
                            // TurnPointBehindCamera, which adjusts the projected point so the
                            // segment can still be drawn toward it.
                            if (inFrontOfCamera[i] || inFrontOfCamera[i + 1])
                            {
                                if (!inFrontOfCamera[i])
                                {
                                    // Setting the flag to true here also affects the next segment,
                                    // because the corrected point now counts as in front. Example
                                    // with flags front, behind, behind: segment 0-1 corrects point
                                    // 1 and marks it. Segment 1-2 then sees point 1 as in front,
                                    // so point 2 is corrected too, and that line runs between two
                                    // corrected points. Moving or removing this assignment changes
                                    // which later segments are drawn.
                                    inFrontOfCamera[i] = true;
                                    Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray[i], ref zalriViaBackGroundMapIncoming.pointArray[i], drawGroundHelpVector,
                                    Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                                    // The correction must follow the projection, because it works
                                    // on the screen point just written into pointArray.
                                    Three_D_Functions_Class.TurnPointBehindCamera(ref zalriViaBackGroundMapIncoming.pointArray[i]);
                                }
                                if (!inFrontOfCamera[i + 1])
                                {
                                    inFrontOfCamera[i + 1] = true;
                                    Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray[i + 1], ref zalriViaBackGroundMapIncoming.pointArray[i + 1], drawGroundHelpVector,
                                    Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                                    Three_D_Functions_Class.TurnPointBehindCamera(ref zalriViaBackGroundMapIncoming.pointArray[i + 1]);
                                }
                                // The on-screen test runs on the final pair, after any corrections
                                // have been applied.
                                if (UsefulBoolMethods.LineOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.pointArray[i + 1], mainMenuForm))
                                {
                                    graphicsIncoming.DrawLine(zalriViaBackGroundMapIncoming.currentPen,
                                    zalriViaBackGroundMapIncoming.pointArray[i].X, zalriViaBackGroundMapIncoming.pointArray[i].Y, zalriViaBackGroundMapIncoming.pointArray[i + 1].X,
                                    zalriViaBackGroundMapIncoming.pointArray[i + 1].Y);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The same segment loop as above, drawn with the map's ordinary pen and with
                    // no layer check in this branch.
                    for (int i = 0; i < zalriViaBackGroundMapIncoming.pointArray.Length - 1; i++)
                    {
                        if (inFrontOfCamera[i] || inFrontOfCamera[i + 1])
                        {
                            if (!inFrontOfCamera[i])
                            {
                                inFrontOfCamera[i] = true;
                                Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray[i], ref zalriViaBackGroundMapIncoming.pointArray[i], drawGroundHelpVector,
                                Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                                Three_D_Functions_Class.TurnPointBehindCamera(ref zalriViaBackGroundMapIncoming.pointArray[i]);
                            }
                            if (!inFrontOfCamera[i + 1])
                            {
                                inFrontOfCamera[i + 1] = true;
                                Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray[i + 1], ref zalriViaBackGroundMapIncoming.pointArray[i + 1], drawGroundHelpVector,
                                Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                                Three_D_Functions_Class.TurnPointBehindCamera(ref zalriViaBackGroundMapIncoming.pointArray[i + 1]);
                            }
                            if (UsefulBoolMethods.LineOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.pointArray[i + 1], mainMenuForm))
                            {
                                graphicsIncoming.DrawLine(zalriViaBackGroundMapIncoming.pen,
                                    zalriViaBackGroundMapIncoming.pointArray[i].X, zalriViaBackGroundMapIncoming.pointArray[i].Y, zalriViaBackGroundMapIncoming.pointArray[i + 1].X,
                                    zalriViaBackGroundMapIncoming.pointArray[i + 1].Y);
                            }
                        }
                    }
                }
            }
            else
            {
                // Without DXF layers the same two passes run. Points in front of the camera are
                // projected, then each segment with at least one end in front is drawn after its
                // behind end is corrected.
                bool[] inFrontOfCamera = new bool[zalriViaBackGroundMapIncoming.vVectorArray.Length];

                for (int i = 0; i < zalriViaBackGroundMapIncoming.vVectorArray.Length; i++)
                {
                    inFrontOfCamera[i] = UsefulBoolMethods.InFrontOfCamera(zalriViaBackGroundMapIncoming.vVectorArray[i], camClass);
                    if (inFrontOfCamera[i])
                    {
                        Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray[i], ref zalriViaBackGroundMapIncoming.pointArray[i], drawGroundHelpVector,
                        Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                    }
                }



                // The pen choice is as above: currentPen when the map is used for distance
                // calculation, otherwise pen. No layer visibility test applies without DXF layers.
                if (zalriViaBackGroundMapIncoming.bInUseForDistCalc)
                {
                    for (int i = 0; i < zalriViaBackGroundMapIncoming.pointArray.Length - 1; i++)
                    {
                        if (inFrontOfCamera[i] || inFrontOfCamera[i + 1])
                        {
                            if (!inFrontOfCamera[i])
                            {
                                inFrontOfCamera[i] = true;
                                Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray[i], ref zalriViaBackGroundMapIncoming.pointArray[i], drawGroundHelpVector,
                                Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                                Three_D_Functions_Class.TurnPointBehindCamera(ref zalriViaBackGroundMapIncoming.pointArray[i]);
                            }
                            if (!inFrontOfCamera[i + 1])
                            {
                                inFrontOfCamera[i + 1] = true;
                                Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray[i + 1], ref zalriViaBackGroundMapIncoming.pointArray[i + 1], drawGroundHelpVector,
                                Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                                Three_D_Functions_Class.TurnPointBehindCamera(ref zalriViaBackGroundMapIncoming.pointArray[i + 1]);
                            }
                            if (UsefulBoolMethods.LineOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.pointArray[i + 1], mainMenuForm))
                            {
                                graphicsIncoming.DrawLine(zalriViaBackGroundMapIncoming.currentPen,
                                    zalriViaBackGroundMapIncoming.pointArray[i].X, zalriViaBackGroundMapIncoming.pointArray[i].Y, zalriViaBackGroundMapIncoming.pointArray[i + 1].X,
                                    zalriViaBackGroundMapIncoming.pointArray[i + 1].Y);
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < zalriViaBackGroundMapIncoming.pointArray.Length - 1; i++)
                    {
                        if (inFrontOfCamera[i] || inFrontOfCamera[i + 1])
                        {
                            if (!inFrontOfCamera[i])
                            {
                                inFrontOfCamera[i] = true;
                                Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray[i], ref zalriViaBackGroundMapIncoming.pointArray[i], drawGroundHelpVector,
                                Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                                Three_D_Functions_Class.TurnPointBehindCamera(ref zalriViaBackGroundMapIncoming.pointArray[i]);
                            }
                            if (!inFrontOfCamera[i + 1])
                            {
                                inFrontOfCamera[i + 1] = true;
                                Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray[i + 1], ref zalriViaBackGroundMapIncoming.pointArray[i + 1], drawGroundHelpVector,
                                Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                                Three_D_Functions_Class.TurnPointBehindCamera(ref zalriViaBackGroundMapIncoming.pointArray[i + 1]);
                            }
                            if (UsefulBoolMethods.LineOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.pointArray[i + 1], mainMenuForm))
                            {
                                graphicsIncoming.DrawLine(zalriViaBackGroundMapIncoming.pen,
                                    zalriViaBackGroundMapIncoming.pointArray[i].X, zalriViaBackGroundMapIncoming.pointArray[i].Y, zalriViaBackGroundMapIncoming.pointArray[i + 1].X,
                                    zalriViaBackGroundMapIncoming.pointArray[i + 1].Y);
                            }
                        }
                    }

                }
            }
        }
        private void drawVectorsMapView(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, GPS_GetInfoClass gpsGetInfo)
        {
            // The flat map view needs no in-front test, so the whole vVectorArray is projected at
            // once and every consecutive pair i, i+1 is a segment. With DXF layers, both pen
            // branches draw only when the map's single layer index is visible.
            if (UsefulBoolMethods.HasDXFLayers(gpsGetInfo.dxfLayers))
            {
                Map_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray, ref zalriViaBackGroundMapIncoming.pointArray, camClass);

                // currentPen marks a map in use for distance calculation, and the ordinary pen
                // draws the rest.
                if (zalriViaBackGroundMapIncoming.bInUseForDistCalc)
                {
                    if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, zalriViaBackGroundMapIncoming.indexDXFLayer))
                    {
                        for (int i = 0; i < zalriViaBackGroundMapIncoming.pointArray.Length - 1; i++)
                        {
                            // Segments are tested for the screen in pairs, so an off-screen vertex
                            // only hides the segments that touch it and not the whole line.
                            if (UsefulBoolMethods.LineOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.pointArray[i + 1], mainMenuForm))
                            {
                                graphicsIncoming.DrawLine(zalriViaBackGroundMapIncoming.currentPen,
                                zalriViaBackGroundMapIncoming.pointArray[i].X, zalriViaBackGroundMapIncoming.pointArray[i].Y, zalriViaBackGroundMapIncoming.pointArray[i + 1].X,
                                zalriViaBackGroundMapIncoming.pointArray[i + 1].Y);
                            }
                        }
                    }
                }
                else
                {
                    if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, zalriViaBackGroundMapIncoming.indexDXFLayer))
                    {
                        for (int i = 0; i < zalriViaBackGroundMapIncoming.pointArray.Length - 1; i++)
                        {
                            if (UsefulBoolMethods.LineOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.pointArray[i + 1], mainMenuForm))
                            {
                                graphicsIncoming.DrawLine(zalriViaBackGroundMapIncoming.pen,
                                    zalriViaBackGroundMapIncoming.pointArray[i].X, zalriViaBackGroundMapIncoming.pointArray[i].Y, zalriViaBackGroundMapIncoming.pointArray[i + 1].X,
                                    zalriViaBackGroundMapIncoming.pointArray[i + 1].Y);
                            }
                        }
                    }
                }
            }
            else
            {
                // Without DXF layers, every segment that passes the screen test is drawn: with
                // currentPen for a map used in distance calculation, and with pen otherwise.
                Map_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray, ref zalriViaBackGroundMapIncoming.pointArray, camClass);

                if (zalriViaBackGroundMapIncoming.bInUseForDistCalc)
                {
                    for (int i = 0; i < zalriViaBackGroundMapIncoming.pointArray.Length - 1; i++)
                    {
                        if (UsefulBoolMethods.LineOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.pointArray[i + 1], mainMenuForm))
                        {
                            graphicsIncoming.DrawLine(zalriViaBackGroundMapIncoming.currentPen,
                            zalriViaBackGroundMapIncoming.pointArray[i].X, zalriViaBackGroundMapIncoming.pointArray[i].Y, zalriViaBackGroundMapIncoming.pointArray[i + 1].X,
                            zalriViaBackGroundMapIncoming.pointArray[i + 1].Y);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < zalriViaBackGroundMapIncoming.pointArray.Length - 1; i++)
                    {
                        if (UsefulBoolMethods.LineOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.pointArray[i + 1], mainMenuForm))
                        {
                            graphicsIncoming.DrawLine(zalriViaBackGroundMapIncoming.pen,
                                zalriViaBackGroundMapIncoming.pointArray[i].X, zalriViaBackGroundMapIncoming.pointArray[i].Y, zalriViaBackGroundMapIncoming.pointArray[i + 1].X,
                                zalriViaBackGroundMapIncoming.pointArray[i + 1].Y);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Private method to draw vectors, with start point and stoppoint in background map
        ///</summary>
        ///<param name="graphicsIncoming">The graphics used for drawing</param>
        ///<param name="zalriViaBackGroundMapIncoming">Background pattern used to draw vectors</param>
        ///<param name="iDistanceArray">Int array array consisting of points to start and stop drawing between in the pattern</param>
        ///<param name="bPointAndLine">Sees if a point or line should be drawn</param>
        private void drawVectors(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int[][] iDistanceArray, bool bPointAndLine, GPS_GetInfoClass gpsGetInfo)
        {
            // Draws the map as separate runs given by iDistanceArray. Row 0 holds start indexes
            // and row 1 the matching end indexes, so run i covers the vertices from
            // iDistanceArray[0][i] to iDistanceArray[1][i]. Both rows need the same length. When
            // the map is not used for distance calculation, BValues, RValues and GValues need an
            // entry for each run too.
            bool[] inFrontOfCamera;
            if (UsefulBoolMethods.HasDXFLayers(gpsGetInfo.dxfLayers))
            {
                // The in-front test and the projection are done in two passes over all vertices.
                // Points behind the camera keep their previous pointArray values. The DrawVectors
                // helper never reads those entries for behind points, because it projects them
                // again into a temporary.
                inFrontOfCamera = new bool[zalriViaBackGroundMapIncoming.vVectorArray.Length];
                for (int i = 0; i < zalriViaBackGroundMapIncoming.vVectorArray.Length; i++)
                {

                    inFrontOfCamera[i] = UsefulBoolMethods.InFrontOfCamera(zalriViaBackGroundMapIncoming.vVectorArray[i], camClass);
                }


                for (int i = 0; i < inFrontOfCamera.Length; i++)
                {
                    if (inFrontOfCamera[i])
                    {
                        Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray[i], ref zalriViaBackGroundMapIncoming.pointArray[i], drawGroundHelpVector,
                        Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                    }
                }

                // In distance-calculation mode, every run whose layer is visible is drawn with
                // currentPen. Single-point runs get ExcavatorBrush.
                if (zalriViaBackGroundMapIncoming.bInUseForDistCalc)
                {
                    for (int i = 0; i < iDistanceArray[0].Length; i++)
                    {
                        // Visibility is decided per run index i through indexDXFLayerStartStop, so
                        // different runs of one map can be on different layers.
                        if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, i, zalriViaBackGroundMapIncoming.indexDXFLayerStartStop))
                        {
                            // pointArray and vVectorArray are passed by ref along with the shared
                            // front flags. The helper reads them for the run's index range.
                            DrawVectors(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.currentPen, graphicsIncoming, bPointAndLine, ExcavatorBrush, inFrontOfCamera, ref zalriViaBackGroundMapIncoming.vVectorArray);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < iDistanceArray[0].Length; i++)
                    {
                        if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, i, zalriViaBackGroundMapIncoming.indexDXFLayerStartStop))
                        {
                            // A run whose colour is anything but pure white (all three components
                            // 255) is drawn with DifferentColorsPen, recoloured for that run.
                            // White means the map's default pen is used. Example: R 255, G 0, B 0
                            // fails the all-255 test, so DifferentColorsPen becomes (255, 0, 0).
                            // One pen object is recoloured per run, so after the loop it keeps the
                            // colour of the last coloured run.
                            if (zalriViaBackGroundMapIncoming.BValues[i] != 255 || zalriViaBackGroundMapIncoming.RValues[i] != 255 || zalriViaBackGroundMapIncoming.GValues[i] != 255)
                            {
                                zalriViaBackGroundMapIncoming.DifferentColorsPen.Color = Color.FromArgb(zalriViaBackGroundMapIncoming.RValues[i], zalriViaBackGroundMapIncoming.GValues[i], zalriViaBackGroundMapIncoming.BValues[i]);

                                // Single-point runs outside the highlight use the white brush,
                                // whatever colour the run's line has.
                                DrawVectors(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.DifferentColorsPen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, inFrontOfCamera, ref zalriViaBackGroundMapIncoming.vVectorArray);
                            }
                            else
                            {
                                DrawVectors(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.pen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, inFrontOfCamera, ref zalriViaBackGroundMapIncoming.vVectorArray);
                            }
                        }
                    }
                }
            }
            else
            {
                // The same flow without DXF layers, with no per-run visibility filter.
                inFrontOfCamera = new bool[zalriViaBackGroundMapIncoming.vVectorArray.Length];
                for (int i = 0; i < zalriViaBackGroundMapIncoming.vVectorArray.Length; i++)
                {

                    inFrontOfCamera[i] = UsefulBoolMethods.InFrontOfCamera(zalriViaBackGroundMapIncoming.vVectorArray[i], camClass);
                }
                for (int i = 0; i < inFrontOfCamera.Length; i++)
                {
                    if (inFrontOfCamera[i])
                    {
                        Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray[i], ref zalriViaBackGroundMapIncoming.pointArray[i], drawGroundHelpVector,
                        Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                    }
                }
                if (zalriViaBackGroundMapIncoming.bInUseForDistCalc)
                {
                    for (int i = 0; i < iDistanceArray[0].Length; i++)
                    {
                        // Every run in distance-calculation mode uses currentPen, and single-point
                        // runs use ExcavatorBrush.
                        DrawVectors(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.currentPen, graphicsIncoming, bPointAndLine, ExcavatorBrush, inFrontOfCamera, ref zalriViaBackGroundMapIncoming.vVectorArray);
                    }
                }
                else
                {
                    for (int i = 0; i < iDistanceArray[0].Length; i++)
                    {
                        // The same white test decides between the run's own colour and the map's
                        // default pen.
                        if (zalriViaBackGroundMapIncoming.BValues[i] != 255 || zalriViaBackGroundMapIncoming.RValues[i] != 255 || zalriViaBackGroundMapIncoming.GValues[i] != 255)
                        {
                            zalriViaBackGroundMapIncoming.DifferentColorsPen.Color = Color.FromArgb(zalriViaBackGroundMapIncoming.RValues[i], zalriViaBackGroundMapIncoming.GValues[i], zalriViaBackGroundMapIncoming.BValues[i]);

                            DrawVectors(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.DifferentColorsPen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, inFrontOfCamera, ref zalriViaBackGroundMapIncoming.vVectorArray);
                        }
                        else
                        {
                            DrawVectors(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.pen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, inFrontOfCamera, ref zalriViaBackGroundMapIncoming.vVectorArray);
                        }
                    }
                }
            }
        }

        private void drawVectorsMapView(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int[][] iDistanceArray, bool bPointAndLine, GPS_GetInfoClass gpsGetInfo)
        {
            // Map-view version of the run drawer. The whole vVectorArray is projected flat once,
            // and each run is then handed to DrawVectorsMapView, which needs no camera-side flags.
            if (UsefulBoolMethods.HasDXFLayers(gpsGetInfo.dxfLayers))
            {
                Map_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray, ref zalriViaBackGroundMapIncoming.pointArray, camClass);

                if (zalriViaBackGroundMapIncoming.bInUseForDistCalc)
                {
                    for (int i = 0; i < iDistanceArray[0].Length; i++)
                    {
                        // Run visibility is decided per run index, as in the perspective version.
                        if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, i, zalriViaBackGroundMapIncoming.indexDXFLayerStartStop))
                        {
                            DrawVectorsMapView(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.currentPen, graphicsIncoming, bPointAndLine, ExcavatorBrush, ref zalriViaBackGroundMapIncoming.vVectorArray);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < iDistanceArray[0].Length; i++)
                    {
                        if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, i, zalriViaBackGroundMapIncoming.indexDXFLayerStartStop))
                        {
                            // A non-white run colour recolours the shared DifferentColorsPen
                            // before that run is drawn, and white falls back to the map's pen.
                            if (zalriViaBackGroundMapIncoming.BValues[i] != 255 || zalriViaBackGroundMapIncoming.RValues[i] != 255 || zalriViaBackGroundMapIncoming.GValues[i] != 255)
                            {
                                zalriViaBackGroundMapIncoming.DifferentColorsPen.Color = Color.FromArgb(zalriViaBackGroundMapIncoming.RValues[i], zalriViaBackGroundMapIncoming.GValues[i], zalriViaBackGroundMapIncoming.BValues[i]);

                                DrawVectorsMapView(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.DifferentColorsPen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, ref zalriViaBackGroundMapIncoming.vVectorArray);
                            }
                            else
                            {
                                DrawVectorsMapView(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.pen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, ref zalriViaBackGroundMapIncoming.vVectorArray);
                            }
                        }
                    }
                }
            }
            else
            {
                // Without DXF layers, every run is drawn, with the same pen rules.
                Map_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray, ref zalriViaBackGroundMapIncoming.pointArray, camClass);
                if (zalriViaBackGroundMapIncoming.bInUseForDistCalc)
                {
                    for (int i = 0; i < iDistanceArray[0].Length; i++)
                    {
                        DrawVectorsMapView(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.currentPen, graphicsIncoming, bPointAndLine, ExcavatorBrush, ref zalriViaBackGroundMapIncoming.vVectorArray);
                    }
                }
                else
                {
                    for (int i = 0; i < iDistanceArray[0].Length; i++)
                    {
                        if (zalriViaBackGroundMapIncoming.BValues[i] != 255 || zalriViaBackGroundMapIncoming.RValues[i] != 255 || zalriViaBackGroundMapIncoming.GValues[i] != 255)
                        {
                            zalriViaBackGroundMapIncoming.DifferentColorsPen.Color = Color.FromArgb(zalriViaBackGroundMapIncoming.RValues[i], zalriViaBackGroundMapIncoming.GValues[i], zalriViaBackGroundMapIncoming.BValues[i]);
                            DrawVectorsMapView(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.DifferentColorsPen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush,ref zalriViaBackGroundMapIncoming.vVectorArray);
                        }
                        else
                        {
                            DrawVectorsMapView(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.pen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, ref zalriViaBackGroundMapIncoming.vVectorArray);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Private method to draw vectors, with start point and stoppoint
        /// </summary>
        /// <param name="graphicsIncoming">The graphics used for drawing</param>
        /// <param name="zalriViaBackGroundMapIncoming">Background pattern used to draw vectors</param>
        /// <param name="iDistanceArray">Points to start and stop drawing between</param>
        /// <param name="iToHighLight">Line to highlight  between two points to start and stop drawing</param>
        /// <param name="bPointAndLine">Sees if a point or line should be drawn</param>
        private void drawVectors(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int[][] iDistanceArray, int iToHighLight, bool bPointAndLine, GPS_GetInfoClass gpsGetInfo)
        {
            // Highlight variant of the run drawer. When WithLines is false, the map is drawn as
            // black vertex dots instead of runs, and iToHighLight is not used. When WithLines is
            // true, the run whose index equals iToHighLight gets currentPen and ExcavatorBrush.
            // Every other run follows the white-or-coloured rule.
            bool[] inFrontOfCamera;
            if (gpsGetInfo.dxfLayers.Length != 0)
            {
                // Vertices are tested against the camera and, if in front, projected, exactly as
                // in the run drawer without highlight.
                inFrontOfCamera = new bool[zalriViaBackGroundMapIncoming.vVectorArray.Length];
                for (int i = 0; i < zalriViaBackGroundMapIncoming.vVectorArray.Length; i++)
                {

                    inFrontOfCamera[i] = UsefulBoolMethods.InFrontOfCamera(zalriViaBackGroundMapIncoming.vVectorArray[i], camClass);
                }
                for (int i = 0; i < inFrontOfCamera.Length; i++)
                {
                    if (inFrontOfCamera[i])
                    {
                        Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray[i], ref zalriViaBackGroundMapIncoming.pointArray[i], drawGroundHelpVector,
                        Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                    }
                }

                // Point mode for a map without lines: each on-screen vertex on a visible layer
                // gets a black dot.
                if (!zalriViaBackGroundMapIncoming.WithLines)
                {
                    // There are two labelling paths. With exactly one name per vertex and ShowText
                    // on, every drawn dot is labelled. Otherwise a label is drawn only for indexes
                    // below sNameOfPoints.Length. With 10 vertices, 4 names and ShowText on, only
                    // the first 4 dots get a name.
                    if (camClass.ShowText && zalriViaBackGroundMapIncoming.sNameOfPoints.Length == zalriViaBackGroundMapIncoming.vVectorArray.Length)
                    {
                        for (int i = 0; i < zalriViaBackGroundMapIncoming.vVectorArray.Length; i++)
                        {
                            // A dot needs both the on-screen test and a visible layer for its own
                            // index through indexDXFLayerSinglePoints.
                            if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapIncoming.pointArray[i],mainMenuForm) && UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, i, zalriViaBackGroundMapIncoming.indexDXFLayerSinglePoints))
                            {
                                graphicsIncoming.FillEllipse(BlackBrush, zalriViaBackGroundMapIncoming.pointArray[i].X - 3, zalriViaBackGroundMapIncoming.pointArray[i].Y - 3, 6, 6);
                                mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphicsIncoming, zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.sNameOfPoints[i]);
                            }
                        }
                    }
                    else
                        for (int i = 0; i < zalriViaBackGroundMapIncoming.vVectorArray.Length; i++)
                        {
                            if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], mainMenuForm) && UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, i, zalriViaBackGroundMapIncoming.indexDXFLayerSinglePoints))
                            {
                                graphicsIncoming.FillEllipse(BlackBrush, zalriViaBackGroundMapIncoming.pointArray[i].X - 3, zalriViaBackGroundMapIncoming.pointArray[i].Y - 3, 6, 6);
                                // The index test keeps a shorter name list from being read past
                                // its end.
                                if (camClass.ShowText && i < zalriViaBackGroundMapIncoming.sNameOfPoints.Length)
                                {
                                    mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphicsIncoming, zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.sNameOfPoints[i]);
                                }
                            }
                        }
                }
                else
                {
                    // Runs are checked for layer visibility one by one before the highlight test.
                    for (int i = 0; i < iDistanceArray[0].Length; i++)
                    {
                        if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, i, zalriViaBackGroundMapIncoming.indexDXFLayerStartStop))
                        {
                            // The highlight is decided by run position in the table, not by vertex
                            // index.
                            if (i == iToHighLight)
                            {
                                DrawVectors(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.currentPen, graphicsIncoming, bPointAndLine, ExcavatorBrush, inFrontOfCamera, ref zalriViaBackGroundMapIncoming.vVectorArray);
                            }
                            else
                            {
                                // Runs that are not highlighted follow the white-or-coloured pen
                                // rule used by the other run drawer.
                                if (zalriViaBackGroundMapIncoming.BValues[i] != 255 || zalriViaBackGroundMapIncoming.RValues[i] != 255 || zalriViaBackGroundMapIncoming.GValues[i] != 255)
                                {
                                    zalriViaBackGroundMapIncoming.DifferentColorsPen.Color = Color.FromArgb(zalriViaBackGroundMapIncoming.RValues[i], zalriViaBackGroundMapIncoming.GValues[i], zalriViaBackGroundMapIncoming.BValues[i]);

                                    DrawVectors(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.DifferentColorsPen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, inFrontOfCamera, ref zalriViaBackGroundMapIncoming.vVectorArray);
                                }
                                else
                                {
                                    DrawVectors(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.pen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, inFrontOfCamera, ref zalriViaBackGroundMapIncoming.vVectorArray);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without DXF layers, the same camera test and projection run, followed by the
                // same point-mode or run-mode split, with no layer filter.
                inFrontOfCamera = new bool[zalriViaBackGroundMapIncoming.vVectorArray.Length];
                for (int i = 0; i < zalriViaBackGroundMapIncoming.vVectorArray.Length; i++)
                {

                    inFrontOfCamera[i] = UsefulBoolMethods.InFrontOfCamera(zalriViaBackGroundMapIncoming.vVectorArray[i], camClass);
                }
                for (int i = 0; i < inFrontOfCamera.Length; i++)
                {
                    if (inFrontOfCamera[i])
                    {
                        Three_D_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray[i], ref zalriViaBackGroundMapIncoming.pointArray[i], drawGroundHelpVector,
                        Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                    }
                }

                if (!zalriViaBackGroundMapIncoming.WithLines)
                {
                    // Same labelling rule as the layered branch: all names when the counts match,
                    // otherwise only indexes that have a name.
                    if (camClass.ShowText && zalriViaBackGroundMapIncoming.sNameOfPoints.Length == zalriViaBackGroundMapIncoming.vVectorArray.Length)
                    {
                        for (int i = 0; i < zalriViaBackGroundMapIncoming.vVectorArray.Length; i++)
                        {
                            if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], mainMenuForm))
                            {
                                graphicsIncoming.FillEllipse(BlackBrush, zalriViaBackGroundMapIncoming.pointArray[i].X - 3, zalriViaBackGroundMapIncoming.pointArray[i].Y - 3, 6, 6);
                                mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphicsIncoming, zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.sNameOfPoints[i]);
                            }
                        }
                    }
                    else
                        for (int i = 0; i < zalriViaBackGroundMapIncoming.vVectorArray.Length; i++)
                        {
                            if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], mainMenuForm))
                            {
                                graphicsIncoming.FillEllipse(BlackBrush, zalriViaBackGroundMapIncoming.pointArray[i].X - 3, zalriViaBackGroundMapIncoming.pointArray[i].Y - 3, 6, 6);
                                if (camClass.ShowText && i < zalriViaBackGroundMapIncoming.sNameOfPoints.Length)
                                {
                                    mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphicsIncoming, zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.sNameOfPoints[i]);
                                }
                            }
                        }
                }
                else
                {
                    // Run mode without layers: only the highlight and colour rules decide the pen
                    // and brush.
                    for (int i = 0; i < iDistanceArray[0].Length; i++)
                    {
                        if (i == iToHighLight)
                        {
                            DrawVectors(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.currentPen, graphicsIncoming, bPointAndLine, ExcavatorBrush, inFrontOfCamera, ref zalriViaBackGroundMapIncoming.vVectorArray);
                        }
                        else
                        {
                            if (zalriViaBackGroundMapIncoming.BValues[i] != 255 || zalriViaBackGroundMapIncoming.RValues[i] != 255 || zalriViaBackGroundMapIncoming.GValues[i] != 255)
                            {
                                zalriViaBackGroundMapIncoming.DifferentColorsPen.Color = Color.FromArgb(zalriViaBackGroundMapIncoming.RValues[i], zalriViaBackGroundMapIncoming.GValues[i], zalriViaBackGroundMapIncoming.BValues[i]);

                                DrawVectors(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.DifferentColorsPen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, inFrontOfCamera, ref zalriViaBackGroundMapIncoming.vVectorArray);
                            }
                            else
                            {
                                DrawVectors(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.pen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, inFrontOfCamera, ref zalriViaBackGroundMapIncoming.vVectorArray);
                            }
                        }
                    }
                }
            }
        }

        private void drawVectorsMapView(System.Drawing.Graphics graphicsIncoming, ZalriViaBackGroundMapStruct zalriViaBackGroundMapIncoming, int[][] iDistanceArray, int iToHighLight, bool bPointAndLine, GPS_GetInfoClass gpsGetInfo)
        {
            // Map-view version with the same point-mode and highlight rules as the perspective
            // method. It uses the flat projection and has no camera-side handling.
            if (gpsGetInfo.dxfLayers.Length != 0)
            {
                Map_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray, ref zalriViaBackGroundMapIncoming.pointArray, camClass);

                if (!zalriViaBackGroundMapIncoming.WithLines)
                {
                    if (camClass.ShowText && zalriViaBackGroundMapIncoming.sNameOfPoints.Length == zalriViaBackGroundMapIncoming.vVectorArray.Length)
                    {
                        for (int i = 0; i < zalriViaBackGroundMapIncoming.vVectorArray.Length; i++)
                        {
                            // Layer visibility is checked first here, then the on-screen test.
                            // Both must pass before the dot and its name are drawn.
                            if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, i, zalriViaBackGroundMapIncoming.indexDXFLayerSinglePoints) &&
                                UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], mainMenuForm))
                            {
                                graphicsIncoming.FillEllipse(BlackBrush, zalriViaBackGroundMapIncoming.pointArray[i].X - 3, zalriViaBackGroundMapIncoming.pointArray[i].Y - 3, 6, 6);
                                mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphicsIncoming, zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.sNameOfPoints[i]);
                            }
                        }
                    }
                    else
                        for (int i = 0; i < zalriViaBackGroundMapIncoming.vVectorArray.Length; i++)
                        {
                            if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], mainMenuForm) && UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, i, zalriViaBackGroundMapIncoming.indexDXFLayerSinglePoints))
                            {
                                graphicsIncoming.FillEllipse(BlackBrush, zalriViaBackGroundMapIncoming.pointArray[i].X - 3, zalriViaBackGroundMapIncoming.pointArray[i].Y - 3, 6, 6);
                                if (camClass.ShowText && i < zalriViaBackGroundMapIncoming.sNameOfPoints.Length)
                                {
                                    mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphicsIncoming, zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.sNameOfPoints[i]);
                                }
                            }
                        }
                }
                else
                {
                    // Each run on a visible layer is drawn, with the highlighted run marked by
                    // currentPen and ExcavatorBrush.
                    for (int i = 0; i < iDistanceArray[0].Length; i++)
                    {
                        if (UsefulBoolMethods.IsDXFLayerVisible(gpsGetInfo.dxfLayersVisible, i, zalriViaBackGroundMapIncoming.indexDXFLayerStartStop))
                        {
                            if (i == iToHighLight)
                            {
                                DrawVectorsMapView(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.currentPen, graphicsIncoming, bPointAndLine, ExcavatorBrush, ref zalriViaBackGroundMapIncoming.vVectorArray);
                            }
                            else
                            {
                                if (zalriViaBackGroundMapIncoming.BValues[i] != 255 || zalriViaBackGroundMapIncoming.RValues[i] != 255 || zalriViaBackGroundMapIncoming.GValues[i] != 255)
                                {
                                    zalriViaBackGroundMapIncoming.DifferentColorsPen.Color = Color.FromArgb(zalriViaBackGroundMapIncoming.RValues[i], zalriViaBackGroundMapIncoming.GValues[i], zalriViaBackGroundMapIncoming.BValues[i]);

                                    DrawVectorsMapView(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.DifferentColorsPen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, ref zalriViaBackGroundMapIncoming.vVectorArray);
                                }
                                else
                                {
                                    DrawVectorsMapView(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.pen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, ref zalriViaBackGroundMapIncoming.vVectorArray);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without DXF layers, the flat projection is followed by the same point or run
                // drawing, with no visibility filter.
                Map_Functions_Class.ConvertToPointsOnScreen(zalriViaBackGroundMapIncoming.vVectorArray, ref zalriViaBackGroundMapIncoming.pointArray, camClass);
                if (!zalriViaBackGroundMapIncoming.WithLines)
                {
                    if (camClass.ShowText && zalriViaBackGroundMapIncoming.sNameOfPoints.Length == zalriViaBackGroundMapIncoming.vVectorArray.Length)
                    {
                        for (int i = 0; i < zalriViaBackGroundMapIncoming.vVectorArray.Length; i++)
                        {
                            if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], mainMenuForm))
                            {
                                graphicsIncoming.FillEllipse(BlackBrush, zalriViaBackGroundMapIncoming.pointArray[i].X - 3, zalriViaBackGroundMapIncoming.pointArray[i].Y - 3, 6, 6);
                                mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphicsIncoming, zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.sNameOfPoints[i]);
                            }
                        }
                    }
                    else
                        for (int i = 0; i < zalriViaBackGroundMapIncoming.vVectorArray.Length; i++)
                        {
                            if (UsefulBoolMethods.PointOnScreen(zalriViaBackGroundMapIncoming.pointArray[i], mainMenuForm))
                            {
                                graphicsIncoming.FillEllipse(BlackBrush, zalriViaBackGroundMapIncoming.pointArray[i].X - 3, zalriViaBackGroundMapIncoming.pointArray[i].Y - 3, 6, 6);
                                if (camClass.ShowText && i < zalriViaBackGroundMapIncoming.sNameOfPoints.Length)
                                {
                                    mainMenuForm.gmc.graphBitmapMet.DrawTextPoints(graphicsIncoming, zalriViaBackGroundMapIncoming.pointArray[i], zalriViaBackGroundMapIncoming.sNameOfPoints[i]);
                                }
                            }
                        }
                }
                else
                {
                    // The highlight test and colour rule match the layered branch.
                    for (int i = 0; i < iDistanceArray[0].Length; i++)
                    {
                        if (i == iToHighLight)
                        {
                            DrawVectorsMapView(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.currentPen, graphicsIncoming, bPointAndLine, ExcavatorBrush, ref zalriViaBackGroundMapIncoming.vVectorArray);
                        }
                        else
                        {
                            if (zalriViaBackGroundMapIncoming.BValues[i] != 255 || zalriViaBackGroundMapIncoming.RValues[i] != 255 || zalriViaBackGroundMapIncoming.GValues[i] != 255)
                            {
                                zalriViaBackGroundMapIncoming.DifferentColorsPen.Color = Color.FromArgb(zalriViaBackGroundMapIncoming.RValues[i], zalriViaBackGroundMapIncoming.GValues[i], zalriViaBackGroundMapIncoming.BValues[i]);

                                DrawVectorsMapView(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.DifferentColorsPen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, ref zalriViaBackGroundMapIncoming.vVectorArray);
                            }
                            else
                            {
                                DrawVectorsMapView(iDistanceArray[0][i], iDistanceArray[1][i], ref zalriViaBackGroundMapIncoming.pointArray, zalriViaBackGroundMapIncoming.pen, graphicsIncoming, bPointAndLine, ZalriViaWhiteBrush, ref zalriViaBackGroundMapIncoming.vVectorArray);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Private method used to draw vectors from a point to another, based on the inFrontOfCamera bool.
        /// </summary>
        ///<param name="iStartPoint">The start point to draw vectors from</param>
        ///<param name="iEndPoint">Then end point to draw vectors from</param>
        ///<param name="pointsTODraw">Vector 3 array to draw individual points or lines from</param>
        ///<param name="penTpDrawWith">Pen used to draw lines</param>
        ///<param name="gToDrawWith">The graphics used for drawing</param>
        ///<param name="bLineAndPointsFile"></param>
        ///<param name="brushToUse">Brush used to draw with</param>
        ///<param name="inFrontOfCamera">Bool that checks whether the point are in front of the camera or not</param>
        ///<param name="vectorsToDraw">Vector3 array of input vector to draw</param>
        private void DrawVectors(int iStartPoint, int iEndPoint, ref Point[] pointsTODraw, Pen penTpDrawWith, Graphics gToDrawWith, bool bLineAndPointsFile, SolidBrush brushToUse, bool[] inFrontOfCamera, ref Vector3[] vectorsToDraw)
        {
          
            // Helper for one run from iStartPoint to iEndPoint. An empty point array draws
            // nothing. A run with equal start and end is a single point, drawn as a dot with
            // brushToUse only when that point is in front of the camera. A start greater than the
            // end draws nothing, because the loop never runs. Both indexes must lie inside
            // pointsTODraw and inFrontOfCamera.
            if (pointsTODraw.Length != 0)
            {
                
                if (iStartPoint == iEndPoint && inFrontOfCamera[iStartPoint])
                {
                    if (UsefulBoolMethods.PointOnScreen(pointsTODraw[iStartPoint], mainMenuForm))
                    {
                        gToDrawWith.FillEllipse(brushToUse, pointsTODraw[iStartPoint].X - 3, pointsTODraw[iStartPoint].Y - 3, 6, 6);
                    }
                }
                // Each step draws segment i to i+1, so a run from 4 to 7 draws segments 4-5, 5-6
                // and 6-7: three segments for four vertices.
                for (int i = iStartPoint; i < iEndPoint; i++)
                {
                    // With both ends in front, the projections stored by the caller's first pass
                    // are used directly.
                    if (inFrontOfCamera[i] && inFrontOfCamera[i + 1])
                    {
                        if (UsefulBoolMethods.LineOnScreen(pointsTODraw[i], pointsTODraw[i + 1], mainMenuForm))
                        {
                            gToDrawWith.DrawLine(penTpDrawWith, pointsTODraw[i].X, pointsTODraw[i].Y, pointsTODraw[i + 1].X, pointsTODraw[i + 1].Y);
                        }
                    }
                    else if (inFrontOfCamera[i] || inFrontOfCamera[i + 1])
                    {
                        // Exactly one end is in front here. The list first gets that end's screen
                        // point. Then the behind end is projected into a temporary and passed
                        // through TurnPointBehindCamera. The list always holds two points, so the
                        // inner loop draws one segment. Unlike the polyline drawer, this helper
                        // does not change inFrontOfCamera, so the next segment still sees the
                        // behind point as behind. Segments with both ends behind reach neither
                        // branch and are skipped.
                        List<Point> pointList = new List<Point>(100);
                        Vector3 vTmpToReturn = new Vector3(0, 0, 0);
                        Point pTmpToReturn = new Point();
                        // Whichever end is behind supplies the vector to correct, and the other
                        // end's stored projection starts the list.
                        if (!inFrontOfCamera[i])
                        {
                            vTmpToReturn = vectorsToDraw[i];
                            pointList.Add(pointsTODraw[i + 1]);
                        }

                        else if (!inFrontOfCamera[i + 1])
                        {
                            vTmpToReturn = vectorsToDraw[i + 1];
                            pointList.Add(pointsTODraw[i]);
                        }

                        // The behind vector is projected into the temporary rather than into
                        // pointsTODraw, so the caller's stored points stay unchanged.
                        Three_D_Functions_Class.ConvertToPointsOnScreen(vTmpToReturn, ref pTmpToReturn, new Vector3(0, 0, 0),
                Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix,
                camClass.ViewMatrix);

                        // The correction must come after the projection, because it adjusts the
                        // screen point that the projection just wrote.
                        Three_D_Functions_Class.TurnPointBehindCamera(ref pTmpToReturn);

                        pointList.Add(pTmpToReturn);

                        // The loop walks consecutive list entries. With the two entries added
                        // above, it draws one segment if that segment passes the on-screen test.
                        for (int t = 0; t < pointList.Count - 1; t++)
                        {
                            if (UsefulBoolMethods.LineOnScreen(pointList[t], pointList[t + 1], mainMenuForm))
                            {
                                gToDrawWith.DrawLine(penTpDrawWith, pointList[t].X, pointList[t].Y, pointList[t + 1].X, pointList[t + 1].Y);
                            }
                        }
                    }
                }
            }
        }

        private void DrawVectorsMapView(int iStartPoint, int iEndPoint, ref Point[] pointsTODraw, Pen penTpDrawWith, Graphics gToDrawWith, bool bLineAndPointsFile, SolidBrush brushToUse, ref Vector3[] vectorsToDraw)
        {
            // Map-view run helper. It has no camera-side flags, so a single-point run always tries
            // to draw its dot, and every segment i to i+1 in the run goes to the on-screen test.
            // An empty point array draws nothing.
            if (pointsTODraw.Length != 0)
            {
                if (iStartPoint == iEndPoint)
                {
                    if (UsefulBoolMethods.PointOnScreen(pointsTODraw[iStartPoint], mainMenuForm))
                    {
                        gToDrawWith.FillEllipse(brushToUse, pointsTODraw[iStartPoint].X - 3, pointsTODraw[iStartPoint].Y - 3, 6, 6);
                    }
                }
                // For a run from 2 to 5, the loop draws segments 2-3, 3-4 and 4-5.
                for (int i = iStartPoint; i < iEndPoint; i++)
                {
                    if (UsefulBoolMethods.LineOnScreen(pointsTODraw[i], pointsTODraw[i + 1], mainMenuForm))
                    {
                        gToDrawWith.DrawLine(penTpDrawWith, pointsTODraw[i].X, pointsTODraw[i].Y, pointsTODraw[i + 1].X, pointsTODraw[i + 1].Y);
                    }
                }
            }
        }

        /// <summary>
        /// Method used to draw triangles, based on the drawTriangles() boolean
        /// Also works together with the bucketTip's position in relation to the designed surface.
        /// </summary>
        /// <param name="graphicsIncoming">The graphics used for drawing</param>
        /// <param name="bResetPoints">A boolean that asks whether or not points must be recalculated</param>
        public void DrawGround(System.Drawing.Graphics graphicsIncoming, bool bResetPoints, GPS_GetInfoClass getInfo)
        {
            // Sets the draw order for each digging mode. In the listed grade and map-view modes,
            // the surface is drawn only when drawGrades is set, and DXF objects come after it, so
            // they paint over it. In every other mode, DXF objects come first and the surface is
            // always drawn over them. GDI+ paints in call order, so swapping the two calls changes
            // which layer shows where they overlap. If a grade mode skips the surface, pPointArray
            // is not refreshed this frame.
            switch (getInfo.digModesZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Grade3DAndLineAndWork: 
                case ZalriVia.DiggingModes_ZalriViaGPS.GradeAndLineAndWork: 
                case ZalriVia.DiggingModes_ZalriViaGPS.GradeAndWork: 
                case ZalriVia.DiggingModes_ZalriViaGPS.MapViewAndGrade3D:
                case ZalriVia.DiggingModes_ZalriViaGPS.MapViewAndGrade2D:
                    {
                        // drawGrades switches the design surface on or off only in these modes.
                        if (getInfo.drawGrades)
                        {
                            DrawRegularSurface(graphicsIncoming, bResetPoints, getInfo);
                        }
                        DrawDXFObjects(graphicsIncoming, bResetPoints, getInfo);
                        break;
                    }
                default:
                    {
                        DrawDXFObjects(graphicsIncoming, bResetPoints, getInfo);
                        DrawRegularSurface(graphicsIncoming, bResetPoints, getInfo);
                        break;
                    }
            }
           
        }

        private void DrawRegularSurface(System.Drawing.Graphics graphicsIncoming, bool bResetPoints, GPS_GetInfoClass getInfo)
        {
            // With DXF layers and more than one surface, every visible surface other than the
            // active one is drawn first, in array order.
            if (UsefulBoolMethods.HasDXFLayers(getInfo.dxfLayers))
            {
                if (xmlMapInfo.surfaceArray.Length > 1)
                {
                    for (int i = 0; i < xmlMapInfo.surfaceArray.Length; i++)
                    {
                        // Each surface has one layer index, so a whole surface is shown or hidden
                        // at once.
                        if (UsefulBoolMethods.IsDXFLayerVisible(getInfo.dxfLayersVisible, xmlMapInfo.surfaceArray[i].dxfLayerIndex))
                        {
                            // The active surface is skipped here so that it is drawn once, below,
                            // and never twice.
                            if (i != iSurfaceToUse)
                            {
                                DrawSurfaceToScreen(graphicsIncoming, bResetPoints, i);
                            }
                        }
                    }
                }
            }
            
            // The active surface is drawn last and without any layer check. It therefore lies on
            // top, and pPointArray ends up holding its screen points, which DrawSingleTriangle
            // relies on. Without DXF layers, or with only one surface, only the active surface is
            // drawn.
            DrawSurfaceToScreen(graphicsIncoming, bResetPoints, iSurfaceToUse);
        }

        private void DrawDXFObjects(System.Drawing.Graphics graphicsIncoming, bool bResetPoints, GPS_GetInfoClass getInfo)
        {
            // Each DXF object on a visible layer is drawn in array order. With no layers or no
            // objects, nothing is drawn.
            if (UsefulBoolMethods.HasDXFLayers(getInfo.dxfLayers))
            {
                if (getInfo.dxfObjects.Length > 0)
                {
                    for (int i = 0; i < getInfo.dxfObjects.Length; i++)
                    {
                        if (UsefulBoolMethods.IsDXFLayerVisible(getInfo.dxfLayersVisible, getInfo.dxfObjects[i].DxfLayer))
                        {
                            DrawDXFObjectToScreen(graphicsIncoming, bResetPoints, getInfo.dxfObjects[i]);
                        }
                    }
                }
            }
        }
           
        /// <summary>
        /// Draws one surface in perspective. pPointArray is rebuilt for this surface, and its
        /// triangle list is re-sorted in place. Vertices are then tested against the camera and
        /// projected. Each triangle with at least one vertex in front is assembled in
        /// drawTriangleArray and drawn if it is on screen. Because the sort happens in place,
        /// positions in zalriViaTriangels change from frame to frame.
        /// </summary>
        private void DrawSurfaceToScreen(System.Drawing.Graphics graphicsIncoming, bool bResetPoints, int surfaceToDraw)
        {
            //point to be drawn on to the screen
            pPointArray = new Point[xmlMapInfo.surfaceArray[surfaceToDraw].vPointsArray.Length];

            //sort the rectangles based on distance from camera
            readXMLCalcClass.SetDistanceToBarryPointAndSort(ref xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels, camClass.vCameraPos, true);

            // The flags start false and are set only while bResetPoints is true. With bResetPoints
            // false, every vertex counts as behind, and the triangle test below finds no vertex in
            // front for this surface.
            bool[] bPointsInFrontOfCamera = new bool[xmlMapInfo.surfaceArray[surfaceToDraw].vPointsArray.Length];
            if (bResetPoints)
            {
                for (int i = 0; i < xmlMapInfo.surfaceArray[surfaceToDraw].vPointsArray.Length; i++)
                {
                    //check if the points are in front of the camera
                    if (UsefulBoolMethods.InFrontOfCamera(xmlMapInfo.surfaceArray[surfaceToDraw].vPointsArray[i], camClass))
                    {
                        // Only vertices in front of the camera get a normal projection, and the
                        // rest keep the default Point in pPointArray.
                        bPointsInFrontOfCamera[i] = true; //and find the screen position
                        Three_D_Functions_Class.ConvertToPointsOnScreen(xmlMapInfo.surfaceArray[surfaceToDraw].vPointsArray[i], ref pPointArray[i], drawGroundHelpVector,
                        Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                    }
                    else
                    {
                        bPointsInFrontOfCamera[i] = false;
                    }
                }
            }
            // Triangle vertex numbers index vPointsArray, pPointArray and the flags alike, so each
            // number must be below vPointsArray.Length.
            for (int i = 0; i < xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels.Length; i++)
            {
                //only draw triangles with at least one point in front of the camera
                if ((bPointsInFrontOfCamera[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_First_Point]) || (bPointsInFrontOfCamera[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_Second_Point]) || (bPointsInFrontOfCamera[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_Third_Point]))
                {
                    //If the points are in front of the camera get the convertion from above (for speed)  
                    if (bPointsInFrontOfCamera[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_First_Point])
                    {
                        drawTriangleArray[0] = pPointArray[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_First_Point];
                    }
                    else
                    {
                        // A vertex behind the camera is not projected the normal way.
                        // GetPointCoordinateBehindCamera computes a screen coordinate for it from
                        // the camera, so a triangle that crosses the camera plane still gets three
                        // corners.
                        drawTriangleArray[0] = Three_D_Functions_Class.GetPointCoordinateBehindCamera(xmlMapInfo.surfaceArray[surfaceToDraw].vPointsArray[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_First_Point], camClass);
                    }
                    if (bPointsInFrontOfCamera[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_Second_Point])
                    {
                        drawTriangleArray[1] = pPointArray[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_Second_Point];
                    }
                    else
                    {
                        drawTriangleArray[1] = Three_D_Functions_Class.GetPointCoordinateBehindCamera(xmlMapInfo.surfaceArray[surfaceToDraw].vPointsArray[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_Second_Point], camClass);
                    }
                    if (bPointsInFrontOfCamera[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_Third_Point])
                    {
                        drawTriangleArray[2] = pPointArray[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_Third_Point];
                    }
                    else
                    {
                        drawTriangleArray[2] = Three_D_Functions_Class.GetPointCoordinateBehindCamera(xmlMapInfo.surfaceArray[surfaceToDraw].vPointsArray[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_Third_Point], camClass);
                    }
                    // Only triangles that PointArrayOnScreen accepts for the form are painted.
                    if (UsefulBoolMethods.PointArrayOnScreen(drawTriangleArray, mainMenuForm))
                    {
                        //if regular mode.. not cut and fill
                        if (bFillRectangles)
                        {
                            // Fill mode uses the triangle's own brush. The optional outline with
                            // its own AroundTrianglePen must follow the fill, or the fill would
                            // cover it.
                            graphicsIncoming.FillPolygon(xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].brushToDraw, drawTriangleArray);
                            if (drawOutlineRectangle)
                            {
                                graphicsIncoming.DrawPolygon(xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].AroundTrianglePen, drawTriangleArray);
                            }
                        }
                        else
                        {
                            // Wireframe mode draws only the outline, in the brown groundPen,
                            // whatever colour the triangle carries.
                            graphicsIncoming.DrawPolygon(groundPen, drawTriangleArray);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// DXF object version of DrawSurfaceToScreen. It projects into a local Points array instead
        /// of pPointArray, so drawing objects does not disturb the active surface's points that
        /// DrawSingleTriangle reads. Its vertex and triangle handling, the effect of bResetPoints
        /// and the fill rules are the same as for a surface.
        /// </summary>
        private void DrawDXFObjectToScreen(System.Drawing.Graphics graphicsIncoming, bool bResetPoints, GPS_GetInfoClass.DXFObject dXFObject)
        {
            //point to be drawn on to the screen
            Point[] Points = new Point[dXFObject.Vectors.Length];

            //sort the rectangles based on distance from camera
            readXMLCalcClass.SetDistanceToBarryPointAndSort(ref dXFObject, camClass.vCameraPos, true);

            // As for a surface, the flags are set only when bResetPoints is true.
            bool[] bPointsInFrontOfCamera = new bool[dXFObject.Vectors.Length];
            if (bResetPoints)
            {
                for (int i = 0; i < dXFObject.Vectors.Length; i++)
                {
                    //check if the points are in front of the camera
                    if (UsefulBoolMethods.InFrontOfCamera(dXFObject.Vectors[i], camClass))
                    {
                        bPointsInFrontOfCamera[i] = true; //and find the screen position
                        Three_D_Functions_Class.ConvertToPointsOnScreen(dXFObject.Vectors[i], ref Points[i], drawGroundHelpVector,
                        Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                    }
                    else
                    {
                        bPointsInFrontOfCamera[i] = false;
                    }
                }
            }
            for (int i = 0; i < dXFObject.Triangles.Length; i++)
            {
                //only draw triangles with at least one point in front of the camera
                if ((bPointsInFrontOfCamera[dXFObject.Triangles[i].Number_First_Point]) || (bPointsInFrontOfCamera[dXFObject.Triangles[i].Number_Second_Point]) || (bPointsInFrontOfCamera[dXFObject.Triangles[i].Number_Third_Point]))
                {
                    //If the points are in front of the camera get the convertion from above (for speed)  
                    if (bPointsInFrontOfCamera[dXFObject.Triangles[i].Number_First_Point])
                    {
                        drawTriangleArray[0] = Points[dXFObject.Triangles[i].Number_First_Point];
                    }
                    else
                    {
                        // Behind vertices of a DXF triangle get the same behind-camera coordinate
                        // as surface vertices.
                        drawTriangleArray[0] = Three_D_Functions_Class.GetPointCoordinateBehindCamera(dXFObject.Vectors[dXFObject.Triangles[i].Number_First_Point], camClass);
                    }
                    if (bPointsInFrontOfCamera[dXFObject.Triangles[i].Number_Second_Point])
                    {
                        drawTriangleArray[1] = Points[dXFObject.Triangles[i].Number_Second_Point];
                    }
                    else
                    {
                        drawTriangleArray[1] = Three_D_Functions_Class.GetPointCoordinateBehindCamera(dXFObject.Vectors[dXFObject.Triangles[i].Number_Second_Point], camClass);
                    }
                    if (bPointsInFrontOfCamera[dXFObject.Triangles[i].Number_Third_Point])
                    {
                        drawTriangleArray[2] = Points[dXFObject.Triangles[i].Number_Third_Point];
                    }
                    else
                    {
                        drawTriangleArray[2] = Three_D_Functions_Class.GetPointCoordinateBehindCamera(dXFObject.Vectors[dXFObject.Triangles[i].Number_Third_Point], camClass);
                    }
                    // Painting follows the same fill, outline and wireframe rules as surfaces,
                    // using each DXF triangle's own brush and pen.
                    if (UsefulBoolMethods.PointArrayOnScreen(drawTriangleArray, mainMenuForm))
                    {
                        //if regular mode.. not cut and fill
                        if (bFillRectangles)
                        {
                            graphicsIncoming.FillPolygon(dXFObject.Triangles[i].brushToDraw, drawTriangleArray);
                            if (drawOutlineRectangle)
                            {
                                graphicsIncoming.DrawPolygon(dXFObject.Triangles[i].AroundTrianglePen, drawTriangleArray);
                            }
                        }
                        else
                        {
                            graphicsIncoming.DrawPolygon(groundPen, drawTriangleArray);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method used to draw triangles, based on the drawTriangles() boolean
        /// Also works together with the bucketTip's position in relation to the designed surface.
        /// </summary>
        public void DrawGroundMapView(System.Drawing.Graphics graphicsIncoming, bool bResetPoints, GPS_GetInfoClass getInfo)
        {
            // Same mode-dependent order as DrawGround, using the flat map-view passes.
            switch (getInfo.digModesZalriViaGPS)
            {
                case ZalriVia.DiggingModes_ZalriViaGPS.Grade3DAndLineAndWork: 
                case ZalriVia.DiggingModes_ZalriViaGPS.GradeAndLineAndWork: 
                case ZalriVia.DiggingModes_ZalriViaGPS.GradeAndWork:
                case ZalriVia.DiggingModes_ZalriViaGPS.MapViewAndGrade3D:
                case ZalriVia.DiggingModes_ZalriViaGPS.MapViewAndGrade2D:
                    {
                        if (getInfo.drawGrades)
                        {
                            DrawRegularSurfaceMapView(graphicsIncoming, bResetPoints, getInfo);
                        }
                        DrawDXFObjectsMapView(graphicsIncoming, bResetPoints, getInfo);
                        break;
                    }
                default:
                    {
                        DrawDXFObjectsMapView(graphicsIncoming, bResetPoints, getInfo);
                        DrawRegularSurfaceMapView(graphicsIncoming, bResetPoints, getInfo);
                        break;
                    }
            }
        }

        /// <summary>
        /// Same layering as DrawRegularSurface: other visible surfaces are drawn first, and the
        /// active surface last, so it lies on top and leaves its flat screen points in pPointArray.
        /// </summary>
        private void DrawRegularSurfaceMapView(System.Drawing.Graphics graphicsIncoming, bool bResetPoints, GPS_GetInfoClass getInfo)
        {
            if (UsefulBoolMethods.HasDXFLayers(getInfo.dxfLayers))
            {
                if (xmlMapInfo.surfaceArray.Length > 1)
                {
                    for (int i = 0; i < xmlMapInfo.surfaceArray.Length; i++)
                    {
                        if (UsefulBoolMethods.IsDXFLayerVisible(getInfo.dxfLayersVisible, xmlMapInfo.surfaceArray[i].dxfLayerIndex))
                        {
                            if (i != iSurfaceToUse)
                            {
                                DrawSurfaceToScreenMapView(graphicsIncoming, bResetPoints, i);
                            }
                        }
                    }
                }
            }

            // The active surface is drawn last whatever the layer settings.
            DrawSurfaceToScreenMapView(graphicsIncoming, bResetPoints, iSurfaceToUse);
        }

        private void DrawDXFObjectsMapView(System.Drawing.Graphics graphicsIncoming, bool bResetPoints, GPS_GetInfoClass getInfo)
        {
            // DXF objects on visible layers are drawn in array order, and nothing is drawn when
            // there are no layers or no objects.
            if (UsefulBoolMethods.HasDXFLayers(getInfo.dxfLayers))
            {
                if (getInfo.dxfObjects.Length > 0)
                {
                    for (int i = 0; i < getInfo.dxfObjects.Length; i++)
                    {
                        if (UsefulBoolMethods.IsDXFLayerVisible(getInfo.dxfLayersVisible, getInfo.dxfObjects[i].DxfLayer))
                        {
                            DrawDXFObjectToScreenMapView(graphicsIncoming, bResetPoints, getInfo.dxfObjects[i]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flat view of one DXF object. Each triangle that passes the on-screen test is filled with
        /// its own brush. The fill setting is not consulted and no outline is drawn. The Points
        /// array is local, so the surface's pPointArray is left alone.
        /// </summary>
        private void DrawDXFObjectToScreenMapView(System.Drawing.Graphics graphicsIncoming, bool bResetPoints, GPS_GetInfoClass.DXFObject dXFObject)
        {
            //point to be drawn on to the screen
            Point[] Points = new Point[dXFObject.Vectors.Length];
            if (bResetPoints)
            {
                // The whole vector array is projected at once only when bResetPoints is set, and
                // otherwise Points keeps its default entries.
                Map_Functions_Class.ConvertToPointsOnScreen(dXFObject.Vectors, ref Points, camClass);
            }
            for (int i = 0; i < dXFObject.Triangles.Length; i++)
            {
                // No in-front test is needed in the flat view, so the three corners come straight
                // from the projected points.
                drawTriangleArray[0] = Points[dXFObject.Triangles[i].Number_First_Point];
                drawTriangleArray[1] = Points[dXFObject.Triangles[i].Number_Second_Point];
                drawTriangleArray[2] = Points[dXFObject.Triangles[i].Number_Third_Point];

                if (Map_Functions_Class.PointArrayOnScreen(drawTriangleArray, mainMenuForm))
                {
                    {
                        graphicsIncoming.FillPolygon(dXFObject.Triangles[i].brushToDraw, drawTriangleArray);
                    }
                }
            }
        }
        
            /// <summary>
            /// Flat view of one surface. A fresh pPointArray is filled for this surface in one
            /// projection call when bResetPoints is set. The triangles are drawn in their stored
            /// order, with no sorting. Fill, outline and wireframe follow the same settings as the
            /// perspective pass. After a map-view frame, DrawSingleTriangle reads these flat
            /// positions.
            /// </summary>
            private void DrawSurfaceToScreenMapView(System.Drawing.Graphics graphicsIncoming, bool bResetPoints, int surfaceToDraw)
        {
            pPointArray = new Point[xmlMapInfo.surfaceArray[surfaceToDraw].vPointsArray.Length];
    

            if (bResetPoints)
            {
                Map_Functions_Class.ConvertToPointsOnScreen(xmlMapInfo.surfaceArray[surfaceToDraw].vPointsArray, ref pPointArray, camClass);
            }
            for (int i = 0; i < xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels.Length; i++)
            {
                drawTriangleArray[0] = pPointArray[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_First_Point];
                drawTriangleArray[1] = pPointArray[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_Second_Point];
                drawTriangleArray[2] = pPointArray[xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].Number_Third_Point];

                // Map_Functions_Class's screen test is used here, matching the flat projection
                // above.
                if (Map_Functions_Class.PointArrayOnScreen(drawTriangleArray, mainMenuForm))
                {
                    // The outline with the triangle's own pen is drawn only over a fill. Without
                    // fill, only the brown wireframe outline appears.
                    if (bFillRectangles)
                    {
                        graphicsIncoming.FillPolygon(xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].brushToDraw, drawTriangleArray);
                        if (drawOutlineRectangle)
                        {
                            graphicsIncoming.DrawPolygon(xmlMapInfo.surfaceArray[surfaceToDraw].zalriViaTriangels[i].AroundTrianglePen, drawTriangleArray);
                        }
                    }
                    else
                    {
                        graphicsIncoming.DrawPolygon(groundPen, drawTriangleArray);
                    }
                }
            }
        }
        

        /// <summary>
        /// Draws a triangle that can be either below, at target or above the designed surface.
        /// Draws the triangle based on a table of 9.
        /// </summary>
        /// <param name="iTriangleToDrawIncoming">Triangle to draw</param>
        /// <param name="graphicsIncoming">The graphics used for drawing</param>
        /// <param name="dArrayInoming">Drawing array used to incoming</param>
        /// <param name="heightOfBucket">Height of the bucket</param>
        public void DrawSingleTriangle(int iTriangleToDrawIncoming, System.Drawing.Graphics graphicsIncoming, double[,] dArrayInoming, ZalriVia.HeightOfBucket heightOfBucket) //IMPORTANT
        {
            //show triangle under excavator
            if (gpsScreen.bShowTriangleUnderExcavator)
            {
                // The index arrives from outside and is checked against the unsorted list before
                // use. A negative or too large index draws nothing rather than throwing.
                // UnsortedZalriViaTriangels is used, not zalriViaTriangels, because
                // DrawSurfaceToScreen sorts zalriViaTriangels in place every frame, so an index
                // into that array would point at a different triangle from one frame to the next.
                if ((iTriangleToDrawIncoming < xmlMapInfo.surfaceArray[iSurfaceToUse].UnsortedZalriViaTriangels.Length) && (iTriangleToDrawIncoming >= 0))
                {
                    // The corner positions come from pPointArray, so they belong to the surface
                    // drawn most recently. After DrawRegularSurface or its map twin, that is the
                    // active surface. The unsorted triangle's vertex numbers index the same
                    // vPointsArray positions that pPointArray was built from.
                    drawTriangleArray[0] = pPointArray[xmlMapInfo.surfaceArray[iSurfaceToUse].UnsortedZalriViaTriangels[iTriangleToDrawIncoming].Number_First_Point];
                    drawTriangleArray[1] = pPointArray[xmlMapInfo.surfaceArray[iSurfaceToUse].UnsortedZalriViaTriangels[iTriangleToDrawIncoming].Number_Second_Point];
                    drawTriangleArray[2] = pPointArray[xmlMapInfo.surfaceArray[iSurfaceToUse].UnsortedZalriViaTriangels[iTriangleToDrawIncoming].Number_Third_Point];
                    // The triangle is painted only when the screen test accepts its three corners.
                    if (UsefulBoolMethods.PointArrayOnScreen(drawTriangleArray, mainMenuForm))
                    {
                        // Bucket height picks the fill. BelowTarget, OnTarget and OverTarget each
                        // have their own brush built in the constructor, and any other value draws
                        // nothing. The fill covers whatever the surface pass painted there, so
                        // this call must come after that pass.
                        switch (heightOfBucket)
                        {
                            case ZalriVia.HeightOfBucket.BelowTarget:
                                graphicsIncoming.FillPolygon(BelowTargetExcavatorBrush, drawTriangleArray);
                                break;
                            case ZalriVia.HeightOfBucket.OnTarget:
                                graphicsIncoming.FillPolygon(OnTargetExcavatorBrush, drawTriangleArray);
                                break;
                            case ZalriVia.HeightOfBucket.OverTarget:
                                graphicsIncoming.FillPolygon(ExcavatorBrush, drawTriangleArray);
                                break;
                            default:
                                break;
                        }

                    }
                }
            }
        }

    }
}
