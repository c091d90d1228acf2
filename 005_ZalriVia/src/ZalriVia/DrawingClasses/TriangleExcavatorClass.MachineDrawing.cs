/*
 * Renders the excavator model as filled 2D triangles, either in a perspective 3D view or in a map
 * view. For each part in a draw-order array, the part's stored model coordinates are cloned into
 * the shared vCoordinatesToManipulate. PlaceCoordinatesInWorld then moves them into world space
 * using the angles in drawImageClass.updateExcavator.AS and the GPS position, they are projected
 * to screen points, and DrawToScreen fills them triangle by triangle. In the 3D view
 * SortPartToDrawLastArray first reorders the parts so that farther ones are painted first and
 * nearer ones cover them. Placing a part also stores one of its world points as the reference
 * vector that the sort reads for camera distances.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZalriVia.DrawingClasses.HelpFullClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Mathematics;
using Matrix = Microsoft.DirectX.Matrix;

namespace ZalriVia.DrawingClasses
{
    public partial class TriangleExcavatorClass
    {
        /// <summary>
        /// Paints every part of the machine in the perspective view, back to front, so that later
        /// FillPolygon calls cover earlier ones where parts overlap on screen.
        /// </summary>
        public void DrawMachine(Graphics graphicsIncoming)
        {
            // Called before any part is placed; PlaceCoordinatesInWorld later reads
            // updateExcavator's joint positions such as vPosBucketTip, vPosArmBolt and
            // vPosBoomBolt.
            drawImageClass.updateExcavator.CalculateVectorPositionsForAllParts();
            // Reorders PartToDrawLastArray in place, so the loop below walks the parts from
            // farthest to nearest.
            SortPartToDrawLastArray();
            for (int i = 0; i < PartToDrawLastArray.Length; i++)
            {
                switch (PartToDrawLastArray[i])
                {
                    case MachinePart.Bucket:
                        // The arrays are cloned because PlaceCoordinatesInWorld rotates and
                        // translates the points in place; passing the originals would stack this
                        // frame's transforms onto the model coordinates for every later frame.
                        // Vector3 is a struct, so the clone holds independent copies.
                        ToDoToGetOnScreen(graphicsIncoming, (Vector3[])vOriginalBucketCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalBucketCoordinates.machinePart.Clone(), pBucketPoints,
                            BucketTriangels);                        
                        break;
                    case MachinePart.RightBelt:
                        ToDoToGetOnScreen(graphicsIncoming, (Vector3[])vOriginalRightBeltCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalRightBeltCoordinates.machinePart.Clone(), pRightBeltPoints,
                            RightBeltTriangels);                        
                        break;
                    case MachinePart.LeftBelt:
                        ToDoToGetOnScreen(graphicsIncoming, (Vector3[])vOriginalLeftBeltCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalLeftBeltCoordinates.machinePart.Clone(), pLeftBeltPoints,
                            LeftBeltTriangels);                        
                        break;
                    case MachinePart.ArticBoom:
                        ToDoToGetOnScreen(graphicsIncoming, (Vector3[])vOriginalArticBoomCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalArticBoomCoordinates.machinePart.Clone(), pArticBoomPoints,
                            ArticBoomTriangels);                        
                        break;
                    case MachinePart.Boom:
                        // In the two doser-with-antenna modes the boom is not drawn and
                        // PlaceCoordinatesInWorld never runs for it, so vBoomCompVector keeps
                        // whatever value it last held.
                        if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode) ||
                            UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
                        {
                            // This break leaves the switch, not the for loop, so drawing carries
                            // on with the next part.
                            break;
                        }

                        ToDoToGetOnScreen(graphicsIncoming, (Vector3[])vOriginalBoomCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalBoomCoordinates.machinePart.Clone(), pBoomPoints,
                            BoomTriangels);                        
                        break;
                    case MachinePart.Hut:
                        ToDoToGetOnScreen(graphicsIncoming, (Vector3[])vOriginalHutCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalHutCoordinates.machinePart.Clone(), pHutPoints, HutTriangels);                        
                        break;
                    case MachinePart.SlewWheel:
                        ToDoToGetOnScreen(graphicsIncoming, (Vector3[])vOriginalSlewWheelCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalSlewWheelCoordinates.machinePart.Clone(), pSlewWheelPoints,
                            SlewWheelTriangels);                        
                        break;
                    case MachinePart.Arm:
                        ToDoToGetOnScreen(graphicsIncoming, (Vector3[])vOriginalArmCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalArmCoordinates.machinePart.Clone(), pArmPoints, ArmTriangels);                        
                        break;
                    case MachinePart.TiltEngine:
                        ToDoToGetOnScreen(graphicsIncoming, (Vector3[])vOriginalTiltEngineCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalTiltEngineCoordinates.machinePart.Clone(), pTiltEnginePoints,
                            TiltEngineTriangels);                        
                        break;
                }
            }
        }
        /// <summary>
        /// Same per-part drawing as DrawMachine but with map projection. No distance sort is done
        /// here; parts are painted in whatever order PartToDrawLastArrayMapView already holds.
        /// </summary>
        public void DrawMachineMapView(Graphics graphicsIncoming)
        {
            // Runs before placement for the same reason as in DrawMachine.
            drawImageClass.updateExcavator.CalculateVectorPositionsForAllParts();
            for (int i = 0; i < PartToDrawLastArrayMapView.Length; i++)
            {
                switch (PartToDrawLastArrayMapView[i])
                {
                    case MachinePart.Bucket:
                        ToDoToGetOnScreenMapView(graphicsIncoming, (Vector3[])vOriginalBucketCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalBucketCoordinates.machinePart.Clone(), pBucketPoints,
                            BucketTriangels);
                        break;
                    case MachinePart.RightBelt:
                        ToDoToGetOnScreenMapView(graphicsIncoming, (Vector3[])vOriginalRightBeltCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalRightBeltCoordinates.machinePart.Clone(), pRightBeltPoints,
                            RightBeltTriangels);
                        break;
                    case MachinePart.LeftBelt:
                        ToDoToGetOnScreenMapView(graphicsIncoming, (Vector3[])vOriginalLeftBeltCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalLeftBeltCoordinates.machinePart.Clone(), pLeftBeltPoints,
                            LeftBeltTriangels);
                        break;
                    case MachinePart.ArticBoom:
                        ToDoToGetOnScreenMapView(graphicsIncoming, (Vector3[])vOriginalArticBoomCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalArticBoomCoordinates.machinePart.Clone(), pArticBoomPoints,
                            ArticBoomTriangels);
                        break;
                    case MachinePart.Boom:
                        if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode) ||
                            UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
                        {
                            break;
                        }

                        ToDoToGetOnScreenMapView(graphicsIncoming, (Vector3[])vOriginalBoomCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalBoomCoordinates.machinePart.Clone(), pBoomPoints,
                            BoomTriangels);
                        break;
                    case MachinePart.Hut:
                        ToDoToGetOnScreenMapView(graphicsIncoming, (Vector3[])vOriginalHutCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalHutCoordinates.machinePart.Clone(), pHutPoints, HutTriangels);
                        break;
                    case MachinePart.SlewWheel:
                        ToDoToGetOnScreenMapView(graphicsIncoming, (Vector3[])vOriginalSlewWheelCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalSlewWheelCoordinates.machinePart.Clone(), pSlewWheelPoints,
                            SlewWheelTriangels);
                        break;
                    case MachinePart.Arm:
                        ToDoToGetOnScreenMapView(graphicsIncoming, (Vector3[])vOriginalArmCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalArmCoordinates.machinePart.Clone(), pArmPoints, ArmTriangels);
                        break;
                    case MachinePart.TiltEngine:
                        ToDoToGetOnScreenMapView(graphicsIncoming, (Vector3[])vOriginalTiltEngineCoordinates.vPoint.Clone(),
                            (MachinePart[])vOriginalTiltEngineCoordinates.machinePart.Clone(), pTiltEnginePoints,
                            TiltEngineTriangels);
                        break;
                }
            }
        }

        /// <summary>
        /// Orders PartToDrawLastArray from the farthest part to the nearest, measured from
        /// cameraVariablesClass.vCameraPos to each part's reference vector. It then puts the body
        /// parts and boom back into a fixed order within the slots they ended up in.
        /// </summary>
        private void SortPartToDrawLastArray()
        {
            // One distance per slot, kept parallel to PartToDrawLastArray so Array.Sort can
            // reorder the parts by these values.
            float[] afNearestPartArray = new float[PartToDrawLastArray.Length];
            for (int i = 0; i < afNearestPartArray.Length; i++)
            {
                switch (PartToDrawLastArray[i])
                {
                    case MachinePart.Arm:
                        // In this file the reference vectors are only assigned in
                        // PlaceCoordinatesInWorld, which runs after this sort, so each distance
                        // comes from where the part was placed during the latest earlier draw.
                        afNearestPartArray[i] = Vector3.Subtract(cameraVariablesClass.vCameraPos, vArmCompVector).Length();
                        break;
                    case MachinePart.ArticBoom:
                        afNearestPartArray[i] = Vector3.Subtract(cameraVariablesClass.vCameraPos, vArticBoomCompVector).Length();
                        break;
                    case MachinePart.Boom:
                        afNearestPartArray[i] = Vector3.Subtract(cameraVariablesClass.vCameraPos, vBoomCompVector).Length();
                        break;
                    case MachinePart.Bucket:
                        afNearestPartArray[i] = Vector3.Subtract(cameraVariablesClass.vCameraPos, vBucketCompVector).Length();
                        break;
                    case MachinePart.Hut:
                        // Hut, both belts and the slew wheel all measure to vSlewWheelCompVector,
                        // so these four always get the same distance.
                        afNearestPartArray[i] = Vector3.Subtract(cameraVariablesClass.vCameraPos, vSlewWheelCompVector).Length();
                        break;
                    case MachinePart.LeftBelt:
                        afNearestPartArray[i] = Vector3.Subtract(cameraVariablesClass.vCameraPos, vSlewWheelCompVector).Length();
                        break;
                    case MachinePart.RightBelt:
                        afNearestPartArray[i] = Vector3.Subtract(cameraVariablesClass.vCameraPos, vSlewWheelCompVector).Length();
                        break;
                    case MachinePart.SlewWheel:
                        afNearestPartArray[i] = Vector3.Subtract(cameraVariablesClass.vCameraPos, vSlewWheelCompVector).Length();
                        break;
                    case MachinePart.TiltEngine:
                        afNearestPartArray[i] = Vector3.Subtract(cameraVariablesClass.vCameraPos, vTiltEngineCompVector).Length();
                        break;
                }
            }
            // Sorts both arrays in ascending order of distance. Array.Sort does not keep equal
            // keys in their input order, so the four parts that share one distance can come out in
            // any order.
            Array.Sort(afNearestPartArray, PartToDrawLastArray);
            // Only the part array is reversed, giving farthest first; afNearestPartArray is not
            // read after this point.
            Array.Reverse(PartToDrawLastArray);
            // j counts how many body or boom slots have been rewritten so far. It selects the next
            // part in the fixed sequence LeftBelt, RightBelt, SlewWheel, Hut, Boom.
            int j = 0;
            for (int i = 0; i < PartToDrawLastArray.Length; i++)
            {
                // Example: after the reverse the array is [Bucket, Hut, Arm, SlewWheel, Boom,
                // LeftBelt, RightBelt, TiltEngine, ArticBoom]. Slots 1, 3, 4, 5 and 6 match and
                // become LeftBelt, RightBelt, SlewWheel, Hut and Boom, while Bucket, Arm,
                // TiltEngine and ArticBoom keep their distance-sorted slots.
                if (PartToDrawLastArray[i] == MachinePart.SlewWheel || PartToDrawLastArray[i] == MachinePart.RightBelt ||
                    PartToDrawLastArray[i] == MachinePart.LeftBelt || PartToDrawLastArray[i] == MachinePart.Hut ||
                    PartToDrawLastArray[i] == MachinePart.Boom)
                {
                    // A sixth matching slot (j of 5 or more) hits no case and keeps the part it
                    // already holds.
                    switch (j)
                    {
                        case 0:
                            PartToDrawLastArray[i] = MachinePart.LeftBelt;
                            break;
                        case 1:
                            PartToDrawLastArray[i] = MachinePart.RightBelt;
                            break;
                        case 2:
                            PartToDrawLastArray[i] = MachinePart.SlewWheel;
                            break;
                        case 3:
                            PartToDrawLastArray[i] = MachinePart.Hut;
                            break;
                        case 4:
                            PartToDrawLastArray[i] = MachinePart.Boom;
                            break;
                    }
                    j++;
                }
            }
        }

        /// <summary>
        /// Places one part's points in the world, projects each through the camera's viewport,
        /// projection and view matrices into pPointArrayToUse, then fills the part's triangles.
        /// </summary>
        private void ToDoToGetOnScreen(Graphics graphicsIncoming, Vector3[] vOriginalCoordinatesCloned,
            MachinePart[] vOriginalMachinePartCloned, Point[] pPointArrayToUse,
            ExcavatorTriangle[] excavatorTriangleToUse)
        {
            // vCoordinatesToManipulate is shared by every part, and PlaceCoordinatesInWorld works
            // only on it. It must point at this part's cloned arrays before placement, and it is
            // replaced again by the next part's call.
            vCoordinatesToManipulate.vPoint = vOriginalCoordinatesCloned;
            vCoordinatesToManipulate.machinePart = vOriginalMachinePartCloned;
            // Must run before projection, because the projection reads the world positions this
            // call writes.
            PlaceCoordinatesInWorld();
            for (int i = 0; i < vCoordinatesToManipulate.vPoint.Length; i++)
            {
                // Writes by ref into pPointArrayToUse[i], so that array needs at least as many
                // entries as the part has points. It is indexed by the same numbers the part's
                // triangles use.
                Three_D_Functions_Class.ConvertToPointsOnScreen(vCoordinatesToManipulate.vPoint[i], ref pPointArrayToUse[i],
                    new Vector3(0, 0, 0), Matrix.Identity, cameraVariablesClass.MyViewPort,
                    cameraVariablesClass.ProjectionMatrix, cameraVariablesClass.ViewMatrix);
            }
            // Passes the point array just filled; DrawToScreen looks up triangle corners by index
            // in it.
            DrawToScreen(graphicsIncoming, excavatorTriangleToUse, pPointArrayToUse);
        }

        private void ToDoToGetOnScreenMapView(Graphics graphicsIncoming, Vector3[] vOriginalCoordinatesCloned,
            MachinePart[] vOriginalMachinePartCloned, Point[] pPointArrayToUse,
            ExcavatorTriangle[] excavatorTriangleToUse)
        {
            vCoordinatesToManipulate.vPoint = vOriginalCoordinatesCloned;
            vCoordinatesToManipulate.machinePart = vOriginalMachinePartCloned;
            PlaceCoordinatesInWorld();
            // The array is passed by ref, and DrawToScreen below reads the local variable after
            // this call returns.
            Map_Functions_Class.ConvertToPointsOnScreen(vCoordinatesToManipulate.vPoint, ref pPointArrayToUse,
                cameraVariablesClass);
            DrawToScreen(graphicsIncoming, excavatorTriangleToUse, pPointArrayToUse);
        }

        /// <summary>
        /// Fills each triangle of one part in array order, so later triangles of the same part
        /// cover earlier ones.
        /// </summary>
        private void DrawToScreen(Graphics graphicsIncoming, ExcavatorTriangle[] excavatorTriangleIncoming, Point[] pPointsIcoming)
        {
            for (int i = 0; i < excavatorTriangleIncoming.Length; i++)
            {
                // ToHelpDraw is a shared three-point buffer that is overwritten for every
                // triangle. Each corner is looked up in the projected points by the triangle's
                // stored index.
                ToHelpDraw[0] = pPointsIcoming[excavatorTriangleIncoming[i].Number_First_Point];
                ToHelpDraw[1] = pPointsIcoming[excavatorTriangleIncoming[i].Number_Second_Point];
                ToHelpDraw[2] = pPointsIcoming[excavatorTriangleIncoming[i].Number_Third_Point];
                // A brush whose red, green and blue match Color.Pink marks a triangle coloured by
                // bucket height rather than by its own brush; alpha is not compared.
                if (excavatorTriangleIncoming[i].TriangleBrush.Color.R == Color.Pink.R &&
                    excavatorTriangleIncoming[i].TriangleBrush.Color.G == Color.Pink.G &&
                    excavatorTriangleIncoming[i].TriangleBrush.Color.B == Color.Pink.B)
                {
                    // BelowTarget and OnTarget have their own brushes, and OverTarget uses the
                    // general ExcavatorBrush.
                    switch (drawImageClass.heightOfBucketEnum)
                    {
                        case HeightOfBucket.BelowTarget:
                            graphicsIncoming.FillPolygon(drawImageClass.solidBrushDrawImageClass.BelowTargetExcavatorBrush, ToHelpDraw);
                            break;
                        case HeightOfBucket.OnTarget:
                            graphicsIncoming.FillPolygon(drawImageClass.solidBrushDrawImageClass.OnTargetExcavatorBrush, ToHelpDraw);
                            break;
                        case HeightOfBucket.OverTarget:
                            graphicsIncoming.FillPolygon(drawImageClass.solidBrushDrawImageClass.ExcavatorBrush, ToHelpDraw);
                            break;
                        // For any other heightOfBucketEnum value, a pink-marked triangle is not
                        // filled at all.
                        default:
                            break;
                    }
                }
                else
                {
                    // Every triangle not marked pink is filled with its own brush.
                    graphicsIncoming.FillPolygon(excavatorTriangleIncoming[i].TriangleBrush, ToHelpDraw);
                }
            }
        }

        /// <summary>
        /// Moves each point of the current part from model space into world space in place. Each
        /// point is rotated by the matrices for its part, then offset by that part's joint position
        /// and the GPS position, and then a reference point of the part is stored for the distance
        /// sort.
        /// </summary>
        private void PlaceCoordinatesInWorld()
        {
            // RotationYawPitchRoll applies roll, then pitch, then yaw. Here the bucket is rolled
            // by the negated sensor tilt and turned to the compass heading.
            Matrix pitchMatrixToUse = Matrix.RotationX(-drawImageClass.updateExcavator.AS.fBucketAngle);
            Matrix rollMatrixToUse = Matrix.RotationYawPitchRoll(drawImageClass.updateExcavator.AS.fCompassAngle, 0, -drawImageClass.updateExcavator.AS.fBucketTiltAngleFromSensor);
            // The GPS vector is converted to a float Vector3, and projectHeightAdjusted is added
            // to its height (Y) component so every part is shifted by the same vertical offset.
            Vector3 gpsPosition = MathLibrary.ConvertFromdVector3ToVector3(mainMenuForm.gpsInformation.GPS_Position_Vector3);
            gpsPosition.Y += (float)projectHeightAdjusted;
            // Shared by the tilt engine, arm, boom and articulated boom: heading from
            // fBoomDirectionIfRotated plus roll from fRollAngle.
            Matrix bucketToDrawWithMatrix = Matrix.RotationYawPitchRoll(drawImageClass.updateExcavator.AS.fBoomDirectionIfRotated, 0, -drawImageClass.updateExcavator.AS.fRollAngle);
            // Body roll and heading are kept separate from the attachment matrices.
            // ManipulateBodyVectors applies rollToDrawWithMatrix first and then
            // compassRollToDrawWithMatrix.
            Matrix rollToDrawWithMatrix = Matrix.RotationX(-drawImageClass.updateExcavator.AS.fRollToDrawWith);
            Matrix compassRollToDrawWithMatrix = Matrix.RotationYawPitchRoll(drawImageClass.updateExcavator.AS.fCompassAngleToDrawWith, -drawImageClass.updateExcavator.AS.fPitchAngle, 0);
            Matrix armMatrix = Matrix.RotationX(-drawImageClass.updateExcavator.AS.fArmAngle);
            Matrix boomMatrix = Matrix.RotationX(-drawImageClass.updateExcavator.AS.fBoomAngle);

            // For a dredger every matrix is rebuilt with the same inputs except the bucket's,
            // whose heading comes from fBoomDirectionIfRotated instead of fCompassAngle.
            // bucketToDrawWithMatrix is left as built above.
            if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
            {
                pitchMatrixToUse = Matrix.RotationX(-drawImageClass.updateExcavator.AS.fBucketAngle);
                rollMatrixToUse = Matrix.RotationYawPitchRoll(drawImageClass.updateExcavator.AS.fBoomDirectionIfRotated, 0, -drawImageClass.updateExcavator.AS.fBucketTiltAngleFromSensor);
                gpsPosition = MathLibrary.ConvertFromdVector3ToVector3(mainMenuForm.gpsInformation.GPS_Position_Vector3);
                gpsPosition.Y += (float)projectHeightAdjusted;
                rollToDrawWithMatrix = Matrix.RotationX(-drawImageClass.updateExcavator.AS.fRollToDrawWith);
                compassRollToDrawWithMatrix = Matrix.RotationYawPitchRoll(drawImageClass.updateExcavator.AS.fCompassAngleToDrawWith, -drawImageClass.updateExcavator.AS.fPitchAngle, 0);
                armMatrix = Matrix.RotationX(-drawImageClass.updateExcavator.AS.fArmAngle);
                boomMatrix = Matrix.RotationX(-drawImageClass.updateExcavator.AS.fBoomAngle);
            }

            // Each point is dispatched by its own machinePart entry, so an array holding more than
            // one part type would place each point by its own rule.
            for (int i = 0; i < vCoordinatesToManipulate.vPoint.Length; i++)
            {
                switch (vCoordinatesToManipulate.machinePart[i])
                {
                    case MachinePart.Bucket:
                        // TransformCoordinate and Add are called on the array element itself, so
                        // they modify the stored point. Rotation comes before translation, so the
                        // part turns about its own origin before it is moved to its joint.
                        vCoordinatesToManipulate.vPoint[i].TransformCoordinate(pitchMatrixToUse);
                        vCoordinatesToManipulate.vPoint[i].TransformCoordinate(rollMatrixToUse);
                        vCoordinatesToManipulate.vPoint[i].Add(drawImageClass.updateExcavator.vPosBucketTip);
                        vCoordinatesToManipulate.vPoint[i].Add(gpsPosition);
                        // Stores the first placed point as the bucket's reference for the
                        // camera-distance sort; it is reassigned on each point with the same
                        // value.
                        vBucketCompVector = vCoordinatesToManipulate.vPoint[0];                        
                        break;
                    case MachinePart.TiltEngine:
                        vCoordinatesToManipulate.vPoint[i].TransformCoordinate(pitchMatrixToUse);
                        vCoordinatesToManipulate.vPoint[i].TransformCoordinate(bucketToDrawWithMatrix);
                        vCoordinatesToManipulate.vPoint[i].Add(drawImageClass.updateExcavator.vPosBucketBolt);
                        vCoordinatesToManipulate.vPoint[i].Add(gpsPosition);
                        vTiltEngineCompVector = vCoordinatesToManipulate.vPoint[0];                        
                        break;
                    case MachinePart.Arm:
                        vCoordinatesToManipulate.vPoint[i].TransformCoordinate(armMatrix);
                        vCoordinatesToManipulate.vPoint[i].TransformCoordinate(bucketToDrawWithMatrix);
                        vCoordinatesToManipulate.vPoint[i].Add(drawImageClass.updateExcavator.vPosArmBolt);
                        vCoordinatesToManipulate.vPoint[i].Add(gpsPosition);
                        // Point 10 serves as the arm's reference, so the arm needs at least 11
                        // points. Until the loop has placed index 10, this stores its
                        // untransformed model value, and the final assignment holds the placed
                        // one.
                        vArmCompVector = vCoordinatesToManipulate.vPoint[10];                        
                        break;
                    case MachinePart.Boom:
                        vCoordinatesToManipulate.vPoint[i].TransformCoordinate(boomMatrix);
                        vCoordinatesToManipulate.vPoint[i].TransformCoordinate(bucketToDrawWithMatrix);
                        vCoordinatesToManipulate.vPoint[i].Add(drawImageClass.updateExcavator.vPosBoomBolt);
                        vCoordinatesToManipulate.vPoint[i].Add(gpsPosition);
                        // The boom's reference index depends on the machine type: 3 with an
                        // articulated boom, 5 on a normal excavator. Any other type leaves
                        // vBoomCompVector unchanged.
                        switch (currentExcavatorType)
                        {
                            case CurrentExcavatorType.ExcavatorWithArticBoom:
                                vBoomCompVector = vCoordinatesToManipulate.vPoint[3];
                                break;
                            case CurrentExcavatorType.NormalExcavator:
                                vBoomCompVector = vCoordinatesToManipulate.vPoint[5];
                                break;
                        }                        
                        break;
                    case MachinePart.ArticBoom:
                        // The articulated boom's pitch matrix is built inline for each point, from
                        // fArticBoomAngle.
                        vCoordinatesToManipulate.vPoint[i].TransformCoordinate(Matrix.RotationX(-drawImageClass.updateExcavator.AS.fArticBoomAngle));
                        vCoordinatesToManipulate.vPoint[i].TransformCoordinate(bucketToDrawWithMatrix);
                        vCoordinatesToManipulate.vPoint[i].Add(drawImageClass.updateExcavator.vPosArticBoomBolt);
                        vCoordinatesToManipulate.vPoint[i].Add(gpsPosition);
                        // Point 9 serves as the reference, so the articulated boom needs at least
                        // 10 points. Its value only becomes the placed position once index 9 has
                        // been processed.
                        vArticBoomCompVector = vCoordinatesToManipulate.vPoint[9];                        
                        break;
                    case MachinePart.SlewWheel:
                        // The slew wheel's first placed point is the shared reference the sort
                        // uses for the hut, both belts and the slew wheel.
                        ManipulateBodyVectors(i, gpsPosition, rollToDrawWithMatrix, compassRollToDrawWithMatrix);
                        vSlewWheelCompVector = vCoordinatesToManipulate.vPoint[0];                        
                        break;
                    case MachinePart.RightBelt:
                        ManipulateBodyVectors(i, gpsPosition, rollToDrawWithMatrix, compassRollToDrawWithMatrix);
                        break;
                    case MachinePart.LeftBelt:
                        ManipulateBodyVectors(i, gpsPosition, rollToDrawWithMatrix, compassRollToDrawWithMatrix);
                        break;
                    case MachinePart.Hut:
                        ManipulateBodyVectors(i, gpsPosition, rollToDrawWithMatrix, compassRollToDrawWithMatrix);
                        break;
                }
            }
        }

        /// <summary>
        /// Places one body point (slew wheel, belts or hut) by the body roll and the heading with
        /// pitch. It is then offset by vPosBoomBolt, the same joint the boom hangs from, and by the
        /// GPS position.
        /// </summary>
        private void ManipulateBodyVectors(int i, Vector3 gpsPosition, Matrix rollToDrawWithMatrix,
            Matrix compassRollToDrawWithMatrix)
        {
            // The roll about X is applied before the heading with pitch; reversing these two steps
            // would tilt the body around a different axis once the heading is non-zero.
            vCoordinatesToManipulate.vPoint[i].TransformCoordinate(rollToDrawWithMatrix);
            vCoordinatesToManipulate.vPoint[i].TransformCoordinate(compassRollToDrawWithMatrix);
            vCoordinatesToManipulate.vPoint[i].Add(drawImageClass.updateExcavator.vPosBoomBolt);
            vCoordinatesToManipulate.vPoint[i].Add(gpsPosition);
        }
    }
}
