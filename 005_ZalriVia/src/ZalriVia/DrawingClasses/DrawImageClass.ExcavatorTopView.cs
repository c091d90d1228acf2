/*
 * Draws a top-down picture of the excavator from polygons supplied by updateExcavator, choosing
 * fill brushes and pens from the colour mode and, when colouring is on, from the bucket height
 * state. For either excavator type it first reads the boom and arm polygons, plus the second boom
 * when articulated, and rewrites two corners of each so the pieces join end to end, keeping them
 * in the shared pRotatedTopView fields. It then passes every part, with one fill brush and three
 * pens, to DrawTopViewPart in a fixed order, adding the boom plate only in BackHoe2D mode. Last,
 * it copies TopViewBitmap onto DrawImageGraphics. Only the on-target and below-target states
 * change colours, and only on the arm, boom plate, body and booms.
 */
using System.Drawing;
using TorlaLin.Enums;

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass //class which draws the excavator
    {
        /// <summary>
        /// Draws the desired excavator into the GNSS picture in the main menu
        /// </summary>
        private void DrawExcavatorTopView()
        {
            // Three fields set elsewhere in the class steer the drawing: changeColorEnum decides
            // whether colour follows the bucket height, heightOfBucketEnum picks the colour set,
            // and currentExcavatorTypeEnum picks which parts exist. None of the nested switches
            // has a default branch. A value that no case matches therefore returns without drawing
            // any part and without copying TopViewBitmap to the screen.
            switch (changeColorEnum)
            {
                // The empty case labels here stack onto the body under the third label, so all
                // three modes run exactly the same drawing code with the normal excavator brushes
                // and pens.
                case ChangeColor.DoNotChangeColor:  //No Record named normal color of bucket/change background to that color

                case ChangeColor.ChangeBucketColor: //Still no records of this, but may need to be used

                case ChangeColor.ChangeBackGroundColor: //Same as doNotChangecColor

                    // Only the two excavator types below are handled. Each case fetches its own
                    // point arrays from updateExcavator on every call, so the picture follows the
                    // latest values that object returns.
                    switch (currentExcavatorTypeEnum)
                    {
                        // In the articulated variant three polygons are chained: first boom,
                        // second boom and arm. Before drawing, corners 2 and 3 of each later piece
                        // are overwritten with two corners of the piece before it.
                        case CurrentExcavatorType.ExcavatorWithArticBoom:

                            // The boom, arm and second boom arrays go into fields rather than
                            // locals. The joined polygons therefore stay reachable by other
                            // members of the partial class after this method returns.
                            pRotatedTopViewBoomPoints = updateExcavator.ReturnTopViewBoomArrays(); //Get the first boom points

                            pRotatedTopViewArmPoints = updateExcavator.ReturnTopViewArmArrays();  //Get the Arm points (attached to boom)

                            pRotatedTopViewArticBoomPoints = updateExcavator.ReturnTopViewArticBoomArrays();//Attach the secodn boom to the first boom

                            // Copies the first boom's corners 1 and 0 into the second boom's
                            // corners 2 and 3, in that crossed order. The second boom's edge from
                            // 2 to 3 then lies on the first boom's edge from 1 to 0, walked the
                            // other way. For example, with boom[0]=(10,20) and boom[1]=(14,20),
                            // the second boom gets [2]=(14,20) and [3]=(10,20). The second boom
                            // array needs at least four entries and the boom array at least two,
                            // or the indexing throws.
                            pRotatedTopViewArticBoomPoints[2] = pRotatedTopViewBoomPoints[1];

                            pRotatedTopViewArticBoomPoints[3] = pRotatedTopViewBoomPoints[0];

                            // The arm is joined to the second boom in the same way, but from the
                            // second boom's corners 0 and 1. The two writes above leave those
                            // corners alone, so the arm attaches to the end of the second boom
                            // that is not shared with the first boom. The arm array also needs at
                            // least four entries.
                            pRotatedTopViewArmPoints[2] = pRotatedTopViewArticBoomPoints[1];

                            pRotatedTopViewArmPoints[3] = pRotatedTopViewArticBoomPoints[0];

                            // Every DrawTopViewPart call takes one fill brush, an inner, a middle
                            // and an outer pen, and the part's point array. The slew wheel and
                            // bucket use the belt fill brush with the excavator pens. The two
                            // belts use the belt fill brush with the belt pens.
                            DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Slew wheel position

                                pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                updateExcavator.ReturnTopViewSlewWheelArrays());

                            // The belt, slew wheel, bucket, body and boom plate arrays are passed
                            // straight from updateExcavator into the call and are never stored or
                            // altered here. Only the boom and arm arrays are patched.
                            DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen, //first wheel position

                                pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                updateExcavator.ReturnFirstTopViewBeltArrays());

                            DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen,//Second wheel position

                                pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                    updateExcavator.ReturnSecondTopViewBeltArrays());

                            // The bucket keeps the belt fill and normal excavator pens in every
                            // branch of this method, including the coloured height states further
                            // down.
                            DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Bucket position

                                pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                    updateExcavator.ReturnTopViewBucketArrays());

                            // The arm is drawn from the field patched above, so its corners 2 and
                            // 3 are the second boom's corners 1 and 0, not the values
                            // updateExcavator returned.
                            DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Arm points (attached to articulated boom)

                                pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                    pRotatedTopViewArmPoints);

                            // The boom plate is the only optional part. In any mode other than
                            // BackHoe2D it is skipped, and the parts before and after it are drawn
                            // in the same order as before.
                            if (mainMenuForm.SelectedMode == GNSSMode.BackHoe2D)
                            {

                                DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen, //boom plate position

                                pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                updateExcavator.ReturnTopBoomPlateArrays());

                            }

                            // The body comes after the arm and the optional boom plate, so the two
                            // boom polygons are the last parts passed to DrawTopViewPart in this
                            // branch.
                            DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen, //body position

                                pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                    updateExcavator.ReturnTopViewBodyArrays());

                            // The second boom is drawn before the first boom. Both use the
                            // excavator fill and the normal excavator pens here.
                            DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush,

                                pensDrawImageClass.InnerTopViewExcavatorPen,pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen, //articulated boom points position

                               pRotatedTopViewArticBoomPoints);

                            DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//BOom points position

                               pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                pRotatedTopViewBoomPoints);

                            // Uses the GDI+ DrawImage overload with a destination and a source
                            // rectangle. It copies the recSizeOfTopView area of TopViewBitmap,
                            // measured in pixels, into recWhereToDrawTopView on DrawImageGraphics,
                            // and scales it when the two rectangles differ in size. It runs after
                            // every part call in the branch.
                            DrawImageGraphics.DrawImage(TopViewBitmap, recWhereToDrawTopView, //TOP VIEW draw everything in the pic box

                                recSizeOfTopView, GraphicsUnit.Pixel);

                            // This break leaves only the inner type switch. The outer break
                            // further down is still required, because C# does not allow control to
                            // fall out of a non-empty case section.
                            break;

                        // The plain excavator has no second boom, so the arm is joined straight to
                        // the boom and one fewer polygon is drawn.
                        case CurrentExcavatorType.NormalExcavator:

                            pRotatedTopViewBoomPoints = updateExcavator.ReturnTopViewBoomArrays(); //Get the points of the boom

                            pRotatedTopViewArmPoints = updateExcavator.ReturnTopViewArmArrays();   //attach the arm to the boom

                            // Same joining rule as the articulated case, applied to the boom
                            // itself: arm[2] takes boom[1] and arm[3] takes boom[0]. With
                            // boom[0]=(5,5) and boom[1]=(9,5), the arm's corners become [2]=(9,5)
                            // and [3]=(5,5), so the arm's edge from 2 to 3 lies on the boom's edge
                            // from 1 to 0.
                            pRotatedTopViewArmPoints[2] = pRotatedTopViewBoomPoints[1];

                            pRotatedTopViewArmPoints[3] = pRotatedTopViewBoomPoints[0];

                            DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Slew wheel position

                                    pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                    updateExcavator.ReturnTopViewSlewWheelArrays());

                            // This is the first of the two belts. The next call draws the second
                            // belt with the same brush and pens.
                            DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen, //Belt position

                                 pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                updateExcavator.ReturnFirstTopViewBeltArrays());

                            DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen,//Belt position

                                 pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                updateExcavator.ReturnSecondTopViewBeltArrays());

                            DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Bucket position

                                 pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                updateExcavator.ReturnTopViewBucketArrays());

                            // Passes the patched arm array from the field, with the normal
                            // excavator fill and pens.
                            DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Arm position

                                 pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,//with its points

                                pRotatedTopViewArmPoints);

                            // Same BackHoe2D check as in the articulated branch. Outside that mode
                            // the boom plate is left out.
                            if (mainMenuForm.SelectedMode == GNSSMode.BackHoe2D)
                            {

                                DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Boom plate position

                                    pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                    updateExcavator.ReturnTopBoomPlateArrays());

                            }

                            DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen, //body position

                                pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                    updateExcavator.ReturnTopViewBodyArrays());

                            // The boom is the last part drawn for the plain excavator, after the
                            // body.
                            DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen, //Boom position with its points

                                pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                pRotatedTopViewBoomPoints);

                            // Same bitmap copy as at the end of the articulated branch, with the
                            // same source and destination rectangles.
                            DrawImageGraphics.DrawImage(TopViewBitmap, recWhereToDrawTopView,

                                recSizeOfTopView, GraphicsUnit.Pixel);

                            break;
                    }

                    // Ends the stacked colour-mode case so control does not reach the coloured
                    // branch below.
                    break;

                // In this mode the bucket height state picks one of three colour sets. In every
                // state the slew wheel, both belts and the bucket keep their normal brushes and
                // pens. Only the arm, boom plate, body and booms change.
                case ChangeColor.ChangeColor: //Change color of excavator bases on GPS height of bucket

                    // heightOfBucketEnum is read only in this branch. In the stacked modes above
                    // it has no effect on the picture.
                    switch (heightOfBucketEnum)
                    {

                        // The over-target state uses exactly the same brushes and pens as the
                        // stacked modes above. A bucket above target therefore draws the same as
                        // when colouring is switched off.
                        case HeightOfBucket.OverTarget:

                            switch (currentExcavatorTypeEnum) //If bucket is higher than given value draw the excavator in its normal colors
                            {
                                case CurrentExcavatorType.ExcavatorWithArticBoom:

                                    // Fetches and joins the boom, second boom and arm exactly as
                                    // in the first branch. Any change to the joining rule has to
                                    // be made in this copy and in the on-target and below-target
                                    // copies too.
                                    pRotatedTopViewBoomPoints = updateExcavator.ReturnTopViewBoomArrays(); //Get the first boom points

                                    pRotatedTopViewArmPoints = updateExcavator.ReturnTopViewArmArrays();  //Get the Arm points (attached to boom)

                                    pRotatedTopViewArticBoomPoints = updateExcavator.ReturnTopViewArticBoomArrays();//Attach the second boom to the first boom

                                    // Second boom corners 2 and 3 take the first boom's corners 1
                                    // and 0, so the two share an edge.
                                    pRotatedTopViewArticBoomPoints[2] = pRotatedTopViewBoomPoints[1];

                                    pRotatedTopViewArticBoomPoints[3] = pRotatedTopViewBoomPoints[0];

                                    // The arm is then joined to the second boom's corners 0 and 1,
                                    // which the previous two writes did not change.
                                    pRotatedTopViewArmPoints[2] = pRotatedTopViewArticBoomPoints[1];

                                    pRotatedTopViewArmPoints[3] = pRotatedTopViewArticBoomPoints[0];

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Slew wheel position

                                        pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                        updateExcavator.ReturnTopViewSlewWheelArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen, //first wheel position

                                        pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                        updateExcavator.ReturnFirstTopViewBeltArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen,//Second wheel position

                                        pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                            updateExcavator.ReturnSecondTopViewBeltArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Bucket position

                                        pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                            updateExcavator.ReturnTopViewBucketArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Arm points (attached to articulated boom)

                                        pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                            pRotatedTopViewArmPoints);

                                    // The boom plate again depends only on the selected mode, not
                                    // on the bucket height.
                                    if (mainMenuForm.SelectedMode == GNSSMode.BackHoe2D) //If backhoe mode draw the boom plate
                                    {

                                        DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen, //boom plate position

                                            pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                            updateExcavator.ReturnTopBoomPlateArrays());

                                    }

                                    DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen, //body position

                                        pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                            updateExcavator.ReturnTopViewBodyArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush,

                                        pensDrawImageClass.InnerTopViewExcavatorPen, pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen, //articulated boom points position

                                       pRotatedTopViewArticBoomPoints);

                                    DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//BOom points position

                                        pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                        pRotatedTopViewBoomPoints);

                                    // Copies the finished top view bitmap onto the target
                                    // graphics, as in the other branches.
                                    DrawImageGraphics.DrawImage(TopViewBitmap, recWhereToDrawTopView, //TOP VIEW draw everything in the pic box

                                        recSizeOfTopView, GraphicsUnit.Pixel);

                                    // Leaves the type switch. The break after this switch leaves
                                    // the height switch.
                                    break;

                                // Plain excavator over target: the same parts, joins and colours
                                // as the plain excavator in the stacked modes.
                                case CurrentExcavatorType.NormalExcavator:

                                    pRotatedTopViewBoomPoints = updateExcavator.ReturnTopViewBoomArrays(); //Get the points of the boom

                                    pRotatedTopViewArmPoints = updateExcavator.ReturnTopViewArmArrays();   //attach the arm to the boom

                                    // Joins the arm to the boom's corners 1 and 0, as in the other
                                    // plain-excavator branches.
                                    pRotatedTopViewArmPoints[2] = pRotatedTopViewBoomPoints[1];

                                    pRotatedTopViewArmPoints[3] = pRotatedTopViewBoomPoints[0];

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Slew wheel position

                                            pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                            updateExcavator.ReturnTopViewSlewWheelArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen, //Belt position

                                         pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                        updateExcavator.ReturnFirstTopViewBeltArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen,//Belt position

                                         pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                        updateExcavator.ReturnSecondTopViewBeltArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Bucket position

                                         pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                        updateExcavator.ReturnTopViewBucketArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Arm position

                                         pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,//with its points

                                        pRotatedTopViewArmPoints);

                                    if (mainMenuForm.SelectedMode == GNSSMode.BackHoe2D)
                                    {

                                        DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Boom plate position

                                            pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                            updateExcavator.ReturnTopBoomPlateArrays());

                                    }

                                    DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen, //body position

                                        pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                            updateExcavator.ReturnTopViewBodyArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen, //Boom position with its points

                                        pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                        pRotatedTopViewBoomPoints);

                                    // Bitmap copy for the plain excavator over target.
                                    DrawImageGraphics.DrawImage(TopViewBitmap, recWhereToDrawTopView,

                                        recSizeOfTopView, GraphicsUnit.Pixel);

                                    break;
                            }
                            // Without this break the section for the over-target state would not
                            // compile, because C# sections cannot fall through once they hold
                            // statements.
                            break;

                        // On target swaps in OnTargetExcavatorBrush and the on-target inner,
                        // middle and outer pens for the arm, body and both booms. The remaining
                        // parts stay in their normal colours.
                        case HeightOfBucket.OnTarget:

                            switch (currentExcavatorTypeEnum)  //If bucket is on target height change color of excavator to the on target color
                            {
                                case CurrentExcavatorType.ExcavatorWithArticBoom:

                                    // The fetching and joining are repeated here, so the joined
                                    // shapes are the same in every colour state.
                                    pRotatedTopViewBoomPoints = updateExcavator.ReturnTopViewBoomArrays(); //Get the first boom points

                                    pRotatedTopViewArmPoints = updateExcavator.ReturnTopViewArmArrays();  //Get the Arm points (attached to boom)

                                    pRotatedTopViewArticBoomPoints = updateExcavator.ReturnTopViewArticBoomArrays();//Attach the secodn boom to the first boom

                                    // Same shared-edge join between the two booms as above.
                                    pRotatedTopViewArticBoomPoints[2] = pRotatedTopViewBoomPoints[1];

                                    pRotatedTopViewArticBoomPoints[3] = pRotatedTopViewBoomPoints[0];

                                    pRotatedTopViewArmPoints[2] = pRotatedTopViewArticBoomPoints[1];

                                    pRotatedTopViewArmPoints[3] = pRotatedTopViewArticBoomPoints[0];

                                    // The slew wheel, belts and bucket below use the same
                                    // arguments as in the over-target branch.
                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Slew wheel position

                                        pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                        updateExcavator.ReturnTopViewSlewWheelArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen, //first wheel position

                                        pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                        updateExcavator.ReturnFirstTopViewBeltArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen,//Second wheel position

                                        pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                            updateExcavator.ReturnSecondTopViewBeltArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Bucket position

                                        pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                            updateExcavator.ReturnTopViewBucketArrays());

                                    // The arm is the first part drawn with on-target colours.
                                    DrawTopViewPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetTopViewExcavatorPen,//Arm points (attached to articulated boom)

                                        pensDrawImageClass.MiddleOnTargetTopViewExcavatorPen, pensDrawImageClass.OuterOnTargetTopViewExcavatorPen,

                                            pRotatedTopViewArmPoints);

                                    if (mainMenuForm.SelectedMode == GNSSMode.BackHoe2D) //If Excavator is in backhoe mode draw the boom plate
                                    {

                                        // The boom plate takes the on-target fill but keeps the
                                        // ordinary excavator pens. Its outline therefore looks the
                                        // same as in the over-target drawing while its fill
                                        // changes.
                                        DrawTopViewPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen, //boom plate position

                                          pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                          updateExcavator.ReturnTopBoomPlateArrays());

                                    }

                                    // The body uses both the on-target fill and all three
                                    // on-target pens.
                                    DrawTopViewPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetTopViewExcavatorPen, //body position

                                       pensDrawImageClass.MiddleOnTargetTopViewExcavatorPen, pensDrawImageClass.OuterOnTargetTopViewExcavatorPen,

                                          updateExcavator.ReturnTopViewBodyArrays());

                                    // The second boom uses the on-target fill and pens and is
                                    // drawn before the first boom, as in the other articulated
                                    // branches.
                                    DrawTopViewPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetTopViewExcavatorPen, pensDrawImageClass.MiddleOnTargetTopViewExcavatorPen, pensDrawImageClass.OuterOnTargetTopViewExcavatorPen, //articulated boom points position

                                       pRotatedTopViewArticBoomPoints);

                                    DrawTopViewPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetTopViewExcavatorPen,//BOom points position

                                      pensDrawImageClass.MiddleOnTargetTopViewExcavatorPen, pensDrawImageClass.OuterOnTargetTopViewExcavatorPen,

                                        pRotatedTopViewBoomPoints);

                                    // Copies the on-target picture from TopViewBitmap to the
                                    // target graphics.
                                    DrawImageGraphics.DrawImage(TopViewBitmap, recWhereToDrawTopView, //TOP VIEW draw everything in the pic box

                                      recSizeOfTopView, GraphicsUnit.Pixel);
                                    break;


                                // Plain excavator on target: one boom, with the arm joined to it.
                                case CurrentExcavatorType.NormalExcavator:

                                    pRotatedTopViewBoomPoints = updateExcavator.ReturnTopViewBoomArrays(); //Get the points of the boom

                                    pRotatedTopViewArmPoints = updateExcavator.ReturnTopViewArmArrays();   //attach the arm to the boom

                                    // Arm corners 2 and 3 take boom corners 1 and 0, as in every
                                    // plain-excavator branch.
                                    pRotatedTopViewArmPoints[2] = pRotatedTopViewBoomPoints[1];

                                    pRotatedTopViewArmPoints[3] = pRotatedTopViewBoomPoints[0];

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Slew wheel position

                                            pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                            updateExcavator.ReturnTopViewSlewWheelArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen, //Belt position

                                         pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                        updateExcavator.ReturnFirstTopViewBeltArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen,//Belt position

                                         pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                        updateExcavator.ReturnSecondTopViewBeltArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Bucket position

                                         pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                        updateExcavator.ReturnTopViewBucketArrays());

                                    // The arm switches to on-target colours here. The four parts
                                    // before it keep their normal colours.
                                    DrawTopViewPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetTopViewExcavatorPen,//Arm position

                                         pensDrawImageClass.MiddleOnTargetTopViewExcavatorPen, pensDrawImageClass.OuterOnTargetTopViewExcavatorPen,//with its points

                                        pRotatedTopViewArmPoints);

                                    if (mainMenuForm.SelectedMode == GNSSMode.BackHoe2D)
                                    {

                                        // As in the articulated on-target branch, the boom plate
                                        // gets the on-target fill with the normal excavator pens.
                                        DrawTopViewPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Boom plate position

                                            pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                            updateExcavator.ReturnTopBoomPlateArrays());

                                    }

                                    // The body and the boom after it use the full on-target brush
                                    // and pen set.
                                    DrawTopViewPart(solidBrushDrawImageClass.OnTargetExcavatorBrush,pensDrawImageClass.InnerOnTargetTopViewExcavatorPen, //body position

                                         pensDrawImageClass.MiddleOnTargetTopViewExcavatorPen, pensDrawImageClass.OuterOnTargetTopViewExcavatorPen,

                                            updateExcavator.ReturnTopViewBodyArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.OnTargetExcavatorBrush,pensDrawImageClass.InnerOnTargetTopViewExcavatorPen, //Boom position with its points

                                        pensDrawImageClass.MiddleOnTargetTopViewExcavatorPen, pensDrawImageClass.OuterOnTargetTopViewExcavatorPen,

                                        pRotatedTopViewBoomPoints);

                                    // Bitmap copy for the plain excavator on target.
                                    DrawImageGraphics.DrawImage(TopViewBitmap, recWhereToDrawTopView,

                                        recSizeOfTopView, GraphicsUnit.Pixel);

                                    break;
                            }
                            // Leaves the on-target section of the height switch.
                            break;

                        // Below target mirrors the on-target branch part for part.
                        // BelowTargetExcavatorBrush and the below-target pens take the place of
                        // the on-target ones.
                        case HeightOfBucket.BelowTarget: //Change color of the excavator to the below target color

                            switch (currentExcavatorTypeEnum)
                            {
                                case CurrentExcavatorType.ExcavatorWithArticBoom:

                                    // Same fetch-and-join sequence as the other articulated
                                    // branches, with the same minimum array lengths.
                                    pRotatedTopViewBoomPoints = updateExcavator.ReturnTopViewBoomArrays(); //Get the first boom points

                                    pRotatedTopViewArmPoints = updateExcavator.ReturnTopViewArmArrays();  //Get the Arm points (attached to boom)

                                    pRotatedTopViewArticBoomPoints = updateExcavator.ReturnTopViewArticBoomArrays();//Attach the secodn boom to the first boom

                                    // The second boom's corners 2 and 3 take the first boom's
                                    // corners 1 and 0.
                                    pRotatedTopViewArticBoomPoints[2] = pRotatedTopViewBoomPoints[1];

                                    pRotatedTopViewArticBoomPoints[3] = pRotatedTopViewBoomPoints[0];

                                    // The arm's corners 2 and 3 take the second boom's corners 1
                                    // and 0.
                                    pRotatedTopViewArmPoints[2] = pRotatedTopViewArticBoomPoints[1];

                                    pRotatedTopViewArmPoints[3] = pRotatedTopViewArticBoomPoints[0];

                                    // The slew wheel, belts and bucket stay in normal colours even
                                    // when the bucket is below target.
                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Slew wheel position

                                        pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                        updateExcavator.ReturnTopViewSlewWheelArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen, //first wheel position

                                        pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                        updateExcavator.ReturnFirstTopViewBeltArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen,//Second wheel position

                                        pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                            updateExcavator.ReturnSecondTopViewBeltArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Bucket position

                                        pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                            updateExcavator.ReturnTopViewBucketArrays());

                                    // The arm is the first part drawn in below-target colours.
                                    DrawTopViewPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetTopViewExcavatorPen,//Arm points (attached to articulated boom)

                                        pensDrawImageClass.MiddleBelowTargetTopViewExcavatorPen, pensDrawImageClass.OuterBelowTargetTopViewExcavatorPen,

                                            pRotatedTopViewArmPoints);

                                    if (mainMenuForm.SelectedMode == GNSSMode.BackHoe2D)
                                    {

                                        // The boom plate takes the below-target fill with the
                                        // ordinary excavator pens, matching how the on-target
                                        // branch treats it.
                                        DrawTopViewPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen, //boom plate position

                                            pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                            updateExcavator.ReturnTopBoomPlateArrays());

                                    }

                                    // The body uses the full below-target brush and pen set.
                                    DrawTopViewPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetTopViewExcavatorPen, //body position

                                        pensDrawImageClass.MiddleBelowTargetTopViewExcavatorPen, pensDrawImageClass.OuterBelowTargetTopViewExcavatorPen,

                                            updateExcavator.ReturnTopViewBodyArrays());

                                    // The second boom is drawn in below-target colours before the
                                    // first boom.
                                    DrawTopViewPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetTopViewExcavatorPen, pensDrawImageClass.MiddleBelowTargetTopViewExcavatorPen, pensDrawImageClass.OuterBelowTargetTopViewExcavatorPen, //articulated boom points position

                                       pRotatedTopViewArticBoomPoints);

                                    DrawTopViewPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetTopViewExcavatorPen,//BOom points position

                                       pensDrawImageClass.MiddleBelowTargetTopViewExcavatorPen, pensDrawImageClass.OuterBelowTargetTopViewExcavatorPen,

                                        pRotatedTopViewBoomPoints);

                                    // Copies the below-target articulated picture to the target
                                    // graphics.
                                    DrawImageGraphics.DrawImage(TopViewBitmap, recWhereToDrawTopView, //TOP VIEW draw everything in the pic box

                                      recSizeOfTopView, GraphicsUnit.Pixel);

                                    break;

                                // Plain excavator below target: one boom, with the arm joined to
                                // it.
                                case CurrentExcavatorType.NormalExcavator:

                                    pRotatedTopViewBoomPoints = updateExcavator.ReturnTopViewBoomArrays(); //Get the points of the boom

                                    pRotatedTopViewArmPoints = updateExcavator.ReturnTopViewArmArrays();   //attach the arm to the boom

                                    // Arm corners 2 and 3 take boom corners 1 and 0.
                                    pRotatedTopViewArmPoints[2] = pRotatedTopViewBoomPoints[1];

                                    pRotatedTopViewArmPoints[3] = pRotatedTopViewBoomPoints[0];

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Slew wheel position

                                            pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                            updateExcavator.ReturnTopViewSlewWheelArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen, //Belt position

                                         pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                        updateExcavator.ReturnFirstTopViewBeltArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewBeltPen,//Belt position

                                         pensDrawImageClass.MiddleTopViewBeltPen, pensDrawImageClass.OuterTopViewBeltPen,

                                        updateExcavator.ReturnSecondTopViewBeltArrays());

                                    DrawTopViewPart(solidBrushDrawImageClass.TopViewBeltBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Bucket position

                                         pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                        updateExcavator.ReturnTopViewBucketArrays());

                                    // The arm switches to below-target colours. The wheel, belt
                                    // and bucket parts before it do not.
                                    DrawTopViewPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetTopViewExcavatorPen,//Arm position

                                         pensDrawImageClass.MiddleBelowTargetTopViewExcavatorPen, pensDrawImageClass.OuterBelowTargetTopViewExcavatorPen,//with its points

                                        pRotatedTopViewArmPoints);

                                    if (mainMenuForm.SelectedMode == GNSSMode.BackHoe2D)
                                    {

                                        // The boom plate again gets the coloured fill but the
                                        // normal excavator pens.
                                        DrawTopViewPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerTopViewExcavatorPen,//Boom plate position

                                            pensDrawImageClass.MiddleTopViewExcavatorPen, pensDrawImageClass.OuterTopViewExcavatorPen,

                                            updateExcavator.ReturnTopBoomPlateArrays());

                                    }

                                    DrawTopViewPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetTopViewExcavatorPen,//body position

                                        pensDrawImageClass.MiddleBelowTargetTopViewExcavatorPen, pensDrawImageClass.OuterBelowTargetTopViewExcavatorPen,

                                            updateExcavator.ReturnTopViewBodyArrays());

                                    // The boom is the last part drawn, in below-target colours.
                                    DrawTopViewPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetTopViewExcavatorPen,//Boom position with its points

                                        pensDrawImageClass.MiddleBelowTargetTopViewExcavatorPen, pensDrawImageClass.OuterBelowTargetTopViewExcavatorPen,

                                        pRotatedTopViewBoomPoints);

                                    // Final bitmap copy for the plain excavator below target.
                                    DrawImageGraphics.DrawImage(TopViewBitmap,recWhereToDrawTopView,

                                        recSizeOfTopView, GraphicsUnit.Pixel);

                                    break;
                            }
                            // Leaves the below-target section of the height switch.
                            break;
                    }

                    // Ends the coloured mode. Any colour mode not listed falls past every case and
                    // nothing is drawn.
                    break;
            }
        }
    }
}
