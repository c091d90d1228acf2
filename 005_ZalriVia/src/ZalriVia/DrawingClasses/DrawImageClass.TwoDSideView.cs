/*
 * Builds one frame of the two-dimensional side view of the machine, then places optional extra
 * views and measurement overlays on top of it. A single private method reads several fields of the
 * class: a color mode, the bucket's height state relative to the target, the machine type, the
 * selected angle view and a set of show flags. The color mode and height state choose the
 * background color and the brushes and pens. The machine type chooses which part outlines are
 * requested from updateExcavator and in what order they go to DrawPart. After the side view is
 * built, its bitmap region is drawn onto DrawImageGraphics, followed in a fixed order by extra
 * views, overlays, info lines and a possible warning.
 */
using TorlaLin.Enums;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {
        /// <summary>
        /// Works in three phases. First the side view surface is cleared and refilled according to
        /// changeColorEnum. Next SideWiewBitmap is drawn into DrawImageGraphics. Last, the overlays
        /// and info lines are added. The method takes no arguments and returns nothing, because
        /// every input is a field set elsewhere. Callers must therefore set changeColorEnum,
        /// heightOfBucketEnum, currentExcavatorTypeEnum, otherAngleView and the show flags before
        /// calling it, or the frame shows the previous settings.
        /// </summary>
        private void ToDoInTwoD()
        {
            // The color mode is read once into a local, and the outer switch dispatches on that
            // value. DoNotChangeColor keeps every part in its normal colors. ChangeBucketColor
            // recolors only the bucket by height. ChangeBackGroundColor recolors only the cleared
            // background by height. ChangeColor recolors the whole machine by height. Any other
            // value takes the default branch, which draws nothing on the side view, but the bitmap
            // is still drawn out and the overlays still run afterwards.
            var switchOn = changeColorEnum;
            switch (switchOn)
            {
                // Plain mode never reads heightOfBucketEnum, so the picture is identical whether
                // the bucket is over, on or below the target. It uses the sequence shared by most
                // branches: clear to colBucketViewBackGroundColor, draw the ground, draw the
                // levels, then draw the machine parts.
                case ChangeColor.DoNotChangeColor:
                    // Clear the bitmap
                    SideviewGraphics.Clear(colBucketViewBackGroundColor);
                    var localColorToSHow = mainMenuForm.colorToSHow;

                    // The ground is drawn straight after the clear and before the levels and
                    // machine parts. Anything drawn later can therefore sit on top of it. The
                    // outline arrays come from updateExcavator at the moment of the call, so the
                    // ground follows whatever state updateExcavator holds when this frame is
                    // built.
                    DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());

                    //Draw the position levels and the ball position level
                    DrawLevels();

                    // Draw the body and excavator parts'
                    switch (currentExcavatorTypeEnum)
                    {
                        // Normal machine: six parts in the order arm, boom, bucket, slew wheel,
                        // body, belt. The bucket and the belt each have their own brush and pen
                        // set, and every other part uses the excavator set. Every NormalExcavator
                        // case in this method uses this same order. A change to the order, or a
                        // new part, has to be repeated in each of those cases, or the color modes
                        // will draw the machine differently.
                        case CurrentExcavatorType.NormalExcavator:
                            // Each DrawPart call takes one brush, three pens named inner, middle
                            // and outer, and the outline arrays of one part. The arrays are
                            // requested from updateExcavator inside the argument list, so this
                            // method keeps no local copy of them between calls.
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                            // The boom follows the arm and uses the same excavator set, so the two
                            // parts can be told apart only by their outlines.
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                            // The bucket is the only part in this sequence drawn with BucketBrush
                            // and the bucket pens. In ChangeBucketColor and ChangeColor, this is
                            // the call whose brush and pens change with heightOfBucketEnum.
                            DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                            // The slew wheel comes after the bucket and before the body in every
                            // sequence of this method, including the dredger one.
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                            // The body is drawn after the arm, boom, bucket and slew wheel, and
                            // only the belt is drawn after it.
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                            // The belt is the last DrawPart call in every branch of this method.
                            // It is also the only part besides the bucket with its own brush and
                            // pens.
                            DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                            break;

                        // Articulated-boom machine: the extra ArticBoom part goes between arm and
                        // boom, giving seven parts. The articulated piece uses the excavator set
                        // like the arm and boom. The bucket and belt keep their own sets.
                        case CurrentExcavatorType.ExcavatorWithArticBoom:
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                            // ArticBoom is fetched by its own call, ReturnUpdatedArticBoomArrays.
                            // Only the two types whose names include ArticBoom request it.
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                            DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                            DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                            break;

                        // Articulated-arm machine: the extra ArticArm part is drawn first, before
                        // the arm, and the normal order follows. The two articulated variants put
                        // their extra part in different places: ArticArm comes before the arm,
                        // while ArticBoom comes after it.
                        case CurrentExcavatorType.ExcavatorWithArticArm:
                            // ReturnUpdatedArticArmArrays is called only by the two types whose
                            // names include ArticArm, and it is always the first part drawn for
                            // those types.
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                            DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                            DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                            break;

                        // Both articulations give eight parts: ArticArm, arm, ArticBoom, boom,
                        // then the usual bucket, slew wheel, body and belt. This is the longest
                        // sequence. If currentExcavatorTypeEnum holds a value outside the four
                        // handled cases, no machine part is drawn, and only the background, ground
                        // and levels remain.
                        case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                            // As in the articulated-arm sequence, ArticArm opens the list.
                            // ArticBoom then takes the same slot after the arm that it has in the
                            // articulated-boom sequence.
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                            DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                            DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                            break;
                    }
                    // Ends plain mode. Control continues past the outer switch to the bitmap
                    // drawing and overlays.
                    break;

                // Bucket-only recoloring. The background, ground and levels are drawn exactly as
                // in plain mode. heightOfBucketEnum then picks the bucket's brush and pens, and
                // every other part keeps its normal colors.
                case ChangeColor.ChangeBucketColor:
                    // Clear the bitmap
                    SideviewGraphics.Clear(colBucketViewBackGroundColor);
                    localColorToSHow = mainMenuForm.colorToSHow;

                    // The ground and levels here do not depend on the height state. Only the
                    // bucket call inside the height switch does.
                    DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());

                    //Draw the position levels and the ball position level
                    DrawLevels();

                    // Three height states are handled. If heightOfBucketEnum holds any other
                    // value, no inner branch runs. This mode then ends with only background,
                    // ground and levels drawn and no machine on them.
                    switch (heightOfBucketEnum)
                    {
                        // Over the target the bucket keeps the ordinary BucketBrush and bucket
                        // pens. This branch therefore makes exactly the same calls as plain mode
                        // for every machine type.
                        case HeightOfBucket.OverTarget:
                            // Draw the body and excavator parts'
                            switch (currentExcavatorTypeEnum)
                            {
                                // Same six-part normal sequence and palettes as plain mode.
                                case CurrentExcavatorType.NormalExcavator:
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // The articulated-boom order is unchanged: arm, ArticBoom, boom,
                                // bucket, slew wheel, body, belt.
                                case CurrentExcavatorType.ExcavatorWithArticBoom:
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // The articulated-arm order is unchanged, with ArticArm ahead of
                                // the arm.
                                case CurrentExcavatorType.ExcavatorWithArticArm:
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // The eight-part order for both articulations is unchanged from
                                // plain mode.
                                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;
                            }
                            // Leaves the over-target case. The machine type switch above has
                            // already drawn every part.
                            break;

                        // On the target the bucket switches to OnTargetBucketBrush and the three
                        // OnTarget bucket pens. All other parts, the belt included, keep their
                        // normal brushes and pens.
                        case HeightOfBucket.OnTarget:
                            // Draw the body and excavator parts'
                            switch (currentExcavatorTypeEnum)
                            {
                                // Example trace for a normal machine on target in this mode: arm
                                // and boom use the excavator set, the bucket uses the OnTarget
                                // bucket set, and slew wheel and body return to the excavator set.
                                // The belt keeps the belt set.
                                case CurrentExcavatorType.NormalExcavator:
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    // This is the only call that differs from the over-target
                                    // branch above. The part order is unchanged.
                                    DrawPart(solidBrushDrawImageClass.OnTargetBucketBrush, pensDrawImageClass.InnerOnTargetBucketPen, pensDrawImageClass.MiddleOnTargetBucketPen, pensDrawImageClass.OuterOnTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // Articulated boom on target: seven calls, and only the fourth
                                // one, the bucket, carries the OnTarget set.
                                case CurrentExcavatorType.ExcavatorWithArticBoom:
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetBucketBrush, pensDrawImageClass.InnerOnTargetBucketPen, pensDrawImageClass.MiddleOnTargetBucketPen, pensDrawImageClass.OuterOnTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // Articulated arm on target: the bucket is again the fourth call,
                                // after ArticArm, arm and boom, and it is the only one recolored.
                                case CurrentExcavatorType.ExcavatorWithArticArm:
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetBucketBrush, pensDrawImageClass.InnerOnTargetBucketPen, pensDrawImageClass.MiddleOnTargetBucketPen, pensDrawImageClass.OuterOnTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // Both articulations on target: the bucket is the fifth of eight
                                // calls and the only one recolored.
                                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetBucketBrush, pensDrawImageClass.InnerOnTargetBucketPen, pensDrawImageClass.MiddleOnTargetBucketPen, pensDrawImageClass.OuterOnTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;
                            }
                            // Leaves the on-target case.
                            break;

                        // Below the target the bucket uses the BelowTarget bucket brush and pens,
                        // and the rest of the machine is unchanged. For an articulated-boom
                        // machine below target, six of the seven calls match plain mode and only
                        // the bucket call differs.
                        case HeightOfBucket.BelowTarget:
                            // Draw the body and excavator parts'
                            switch (currentExcavatorTypeEnum)
                            {
                                // The normal machine below target keeps arm, boom, slew wheel,
                                // body and belt in their ordinary sets.
                                case CurrentExcavatorType.NormalExcavator:
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    // The bucket call takes the BelowTarget set, which mirrors how
                                    // the on-target branch swaps in the OnTarget set.
                                    DrawPart(solidBrushDrawImageClass.BelowTargetBucketBrush, pensDrawImageClass.InnerBelowTargetBucketPen, pensDrawImageClass.MiddleBelowTargetBucketPen, pensDrawImageClass.OuterBelowTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // Articulated boom below target: the order is unchanged, and only
                                // the bucket is recolored.
                                case CurrentExcavatorType.ExcavatorWithArticBoom:
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetBucketBrush, pensDrawImageClass.InnerBelowTargetBucketPen, pensDrawImageClass.MiddleBelowTargetBucketPen, pensDrawImageClass.OuterBelowTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // Articulated arm below target: only the bucket is recolored.
                                case CurrentExcavatorType.ExcavatorWithArticArm:
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetBucketBrush, pensDrawImageClass.InnerBelowTargetBucketPen, pensDrawImageClass.MiddleBelowTargetBucketPen, pensDrawImageClass.OuterBelowTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // Both articulations below target: only the bucket is recolored.
                                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetBucketBrush, pensDrawImageClass.InnerBelowTargetBucketPen, pensDrawImageClass.MiddleBelowTargetBucketPen, pensDrawImageClass.OuterBelowTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;
                            }
                            // Leaves the below-target case. No default exists here, so an unknown
                            // height draws no parts.
                            break;
                    }
                    // Ends bucket-only mode. Background, ground and levels are always drawn in
                    // this mode, and the machine is drawn only for the three known heights.
                    break;

                // Background-only recoloring. Unlike the other modes, the clear sits inside the
                // height switch, because the clear color is what changes with height. The machine
                // parts drawn afterwards always use the normal colors, whatever the height.
                case ChangeColor.ChangeBackGroundColor:
                    // Over target, the clear uses colBucketViewBackGroundColor, the same color the
                    // other modes use. On target uses ScreenBitmapBackGroundColorOnTarget, and
                    // below target uses ScreenBitmapBackGroundColorBelowTarget. For a height value
                    // outside these three, no Clear runs in this mode, so ground, levels and parts
                    // are drawn over whatever the surface still holds.
                    switch (heightOfBucketEnum)
                    {
                        // In this state the result matches plain mode exactly.
                        case HeightOfBucket.OverTarget:
                            // Clear the bitmap
                            SideviewGraphics.Clear(colBucketViewBackGroundColor);
                            localColorToSHow = mainMenuForm.colorToSHow;
                            break;

                        // On target, only the background fill changes. The ground, levels and
                        // machine drawn next are the same as over target.
                        case HeightOfBucket.OnTarget:
                            // Clear the bitmap
                            SideviewGraphics.Clear(ScreenBitmapBackGroundColorOnTarget);
                            break;

                        // Below target works the same way, with its own background color.
                        case HeightOfBucket.BelowTarget:
                            // Clear the bitmap
                            SideviewGraphics.Clear(ScreenBitmapBackGroundColorBelowTarget);
                            break;
                    }

                    // From here on this mode matches plain mode step for step. The only visible
                    // difference between them is the background color chosen above.
                    DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());

                    //Draw the position levels and the ball position level
                    DrawLevels();

                    // Draw the body and excavator parts'
                    switch (currentExcavatorTypeEnum)
                    {
                        // Normal machine with the default palettes, whatever the height.
                        case CurrentExcavatorType.NormalExcavator:
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                            DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                            DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                            break;

                        // Articulated boom with the default palettes.
                        case CurrentExcavatorType.ExcavatorWithArticBoom:
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                            DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                            DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                            break;

                        // Articulated arm with the default palettes.
                        case CurrentExcavatorType.ExcavatorWithArticArm:
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                            DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                            DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                            break;

                        // Both articulations with the default palettes.
                        case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                            DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen, pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                            DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen, pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                            DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                            break;
                    }
                    // Ends background-only mode.
                    break;

                // Full recoloring: the height state picks brush and pen sets for the whole
                // machine. This is also the only place where the selected mode can switch the
                // normal machine to dredger colors, and only when the bucket is over the target.
                case ChangeColor.ChangeColor:
                    // Clear the bitmap
                    SideviewGraphics.Clear(colBucketViewBackGroundColor);
                    localColorToSHow = mainMenuForm.colorToSHow;

                    // The ground and levels are drawn the same way as in the other modes. Only the
                    // machine parts react to height here.
                    DrawGroundUnderMachine(updateExcavator.ReturnUpdatedMachineGroundArrays());

                    //Draw the position levels and the ball position level
                    DrawLevels();

                    // Draw the body and excavator parts'
                    switch (heightOfBucketEnum)
                    {
                        // Over target, every part keeps its ordinary colors. The one exception is
                        // a NormalExcavator in dredger mode, which gets the dredger palette.
                        case HeightOfBucket.OverTarget:
                            // Draw the body and excavator parts'
                            switch (currentExcavatorTypeEnum)
                            {
                                case CurrentExcavatorType.NormalExcavator:

                                    // The arm is drawn with the excavator set before the dredger
                                    // test, so it looks the same in both modes.
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());

                                    // UsefulBoolMethods.IsDredger decides, from
                                    // mainMenuForm.SelectedMode, whether the dredger palette is
                                    // used. This test appears only in this normal-machine,
                                    // over-target case. Articulated types and the on-target and
                                    // below-target states never run it, so in those cases a
                                    // dredger mode is drawn with the excavator palettes.
                                    if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                                    {
                                        // Dredger boom: the RedDredgeColor brush, with
                                        // DredgeBucketPen passed in all three pen slots. Inner,
                                        // middle and outer are therefore the same pen.
                                        DrawPart(solidBrushDrawImageClass.RedDredgeColor, pensDrawImageClass.DredgeBucketPen,
                                            pensDrawImageClass.DredgeBucketPen, pensDrawImageClass.DredgeBucketPen, updateExcavator.ReturnUpdatedBoomArrays());

                                        // The bucket uses the boom's brush and pen in dredger
                                        // mode, so boom and bucket are painted alike.
                                        DrawPart(solidBrushDrawImageClass.RedDredgeColor, pensDrawImageClass.DredgeBucketPen,
                                            pensDrawImageClass.DredgeBucketPen, pensDrawImageClass.DredgeBucketPen, updateExcavator.ReturnUpdatedBucketArrays());

                                        // The slew wheel is the one part that keeps the excavator
                                        // set inside the dredger branch.
                                        DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());

                                        // The body is drawn with WhiteDredgeColor and
                                        // DredgeHutPen, with that pen in all three slots.
                                        DrawPart(solidBrushDrawImageClass.WhiteDredgeColor, pensDrawImageClass.DredgeHutPen,
                                            pensDrawImageClass.DredgeHutPen, pensDrawImageClass.DredgeHutPen, updateExcavator.ReturnUpdatedBodyArrays());

                                        // The belt arrays are drawn with BlueDredgeColor and
                                        // DredgeBottomPen, again the same pen three times. The
                                        // order stays arm, boom, bucket, slew wheel, body, belt,
                                        // matching the non-dredger path.
                                        DrawPart(solidBrushDrawImageClass.BlueDredgeColor, pensDrawImageClass.DredgeBottomPen,
                                        pensDrawImageClass.DredgeBottomPen, pensDrawImageClass.DredgeBottomPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    }
                                    else
                                    {
                                        // Non-dredger path: the same calls as the plain-mode
                                        // normal sequence, split over two lines each.
                                        DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                            pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());

                                        DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen,
                                            pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());

                                        DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                            pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());

                                        DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                            pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());

                                        DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen,
                                            pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    }

                                    // Both paths end here. Each has drawn six parts.
                                    break;

                                // Articulated types over target ignore the selected mode and use
                                // the ordinary palettes, seven parts with ArticBoom after the arm.
                                case CurrentExcavatorType.ExcavatorWithArticBoom:
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());

                                    DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen,
                                        pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());

                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen,
                                        pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // Articulated arm over target: ordinary palettes, ArticArm first.
                                case CurrentExcavatorType.ExcavatorWithArticArm:

                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());

                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());

                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());

                                    DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen,
                                        pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());

                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());

                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());

                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen,
                                        pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // Both articulations over target: ordinary palettes, eight parts.
                                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());

                                    DrawPart(solidBrushDrawImageClass.BucketBrush, pensDrawImageClass.InnerBucketPen,
                                        pensDrawImageClass.MiddleBucketPen, pensDrawImageClass.OuterBucketPen, updateExcavator.ReturnUpdatedBucketArrays());

                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.ExcavatorBrush, pensDrawImageClass.InnerExcavatorPen,
                                        pensDrawImageClass.MiddleExcavatorPen, pensDrawImageClass.OuterExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BeltBrush, pensDrawImageClass.InnerBeltPen,
                                        pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;
                            }
                            // Leaves the over-target case.
                            break;

                        // On target, the whole machine switches to the OnTarget palette.
                        // Structural parts use OnTargetExcavatorBrush and the OnTarget excavator
                        // pens, and the bucket uses the OnTarget bucket set.
                        case HeightOfBucket.OnTarget:
                            // Draw the body and excavator parts'
                            switch (currentExcavatorTypeEnum)
                            {
                                case CurrentExcavatorType.NormalExcavator:
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetBucketBrush, pensDrawImageClass.InnerOnTargetBucketPen, pensDrawImageClass.MiddleOnTargetBucketPen, pensDrawImageClass.OuterOnTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    // The slew wheel also takes the OnTarget excavator set here,
                                    // unlike in bucket-only mode, where it stays normal.
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    // The belt takes OnTargetBeltBrush but keeps the ordinary
                                    // inner, middle and outer belt pens. No OnTarget belt pens are
                                    // used, so only the belt's brush changes with height.
                                    DrawPart(solidBrushDrawImageClass.OnTargetBeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // Articulated boom on target: ArticBoom is recolored like the arm
                                // and boom.
                                case CurrentExcavatorType.ExcavatorWithArticBoom:
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetBucketBrush, pensDrawImageClass.InnerOnTargetBucketPen, pensDrawImageClass.MiddleOnTargetBucketPen, pensDrawImageClass.OuterOnTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetBeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // Articulated arm on target: ArticArm is recolored like the arm.
                                case CurrentExcavatorType.ExcavatorWithArticArm:
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetBucketBrush, pensDrawImageClass.InnerOnTargetBucketPen, pensDrawImageClass.MiddleOnTargetBucketPen, pensDrawImageClass.OuterOnTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetBeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // Both articulations on target: all six structural parts take the
                                // OnTarget excavator set.
                                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetBucketBrush, pensDrawImageClass.InnerOnTargetBucketPen, pensDrawImageClass.MiddleOnTargetBucketPen, pensDrawImageClass.OuterOnTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetExcavatorBrush, pensDrawImageClass.InnerOnTargetExcavatorPen, pensDrawImageClass.MiddleOnTargetExcavatorPen, pensDrawImageClass.OuterOnTargetExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.OnTargetBeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;
                            }
                            // Leaves the on-target case.
                            break;

                        // Below target mirrors the on-target branch, with the BelowTarget palette
                        // in place of OnTarget. Structural parts use BelowTargetExcavatorBrush and
                        // its pens, and the bucket uses the BelowTarget bucket set.
                        case HeightOfBucket.BelowTarget:
                            // Draw the body and excavator parts'
                            switch (currentExcavatorTypeEnum)
                            {
                                // Trace for a normal machine below target: arm, boom, slew wheel
                                // and body use the BelowTarget excavator set. The bucket uses the
                                // BelowTarget bucket set. The belt uses BelowTargetBeltBrush with
                                // the ordinary belt pens.
                                case CurrentExcavatorType.NormalExcavator:
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetBucketBrush, pensDrawImageClass.InnerBelowTargetBucketPen, pensDrawImageClass.MiddleBelowTargetBucketPen, pensDrawImageClass.OuterBelowTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    // As on target, the belt changes only its brush, here to
                                    // BelowTargetBeltBrush, and keeps the ordinary belt pens.
                                    DrawPart(solidBrushDrawImageClass.BelowTargetBeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // Articulated boom below target: seven parts in the usual order.
                                case CurrentExcavatorType.ExcavatorWithArticBoom:
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetBucketBrush, pensDrawImageClass.InnerBelowTargetBucketPen, pensDrawImageClass.MiddleBelowTargetBucketPen, pensDrawImageClass.OuterBelowTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetBeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // Articulated arm below target: seven parts, starting with
                                // ArticArm.
                                case CurrentExcavatorType.ExcavatorWithArticArm:
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetBucketBrush, pensDrawImageClass.InnerBelowTargetBucketPen, pensDrawImageClass.MiddleBelowTargetBucketPen, pensDrawImageClass.OuterBelowTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetBeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;

                                // Both articulations below target: eight parts.
                                case CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedArticArmArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedArmArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedArticBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedBoomArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetBucketBrush, pensDrawImageClass.InnerBelowTargetBucketPen, pensDrawImageClass.MiddleBelowTargetBucketPen, pensDrawImageClass.OuterBelowTargetBucketPen, updateExcavator.ReturnUpdatedBucketArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedSlewWheelArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetExcavatorBrush, pensDrawImageClass.InnerBelowTargetExcavatorPen, pensDrawImageClass.MiddleBelowTargetExcavatorPen, pensDrawImageClass.OuterBelowTargetExcavatorPen, updateExcavator.ReturnUpdatedBodyArrays());
                                    DrawPart(solidBrushDrawImageClass.BelowTargetBeltBrush, pensDrawImageClass.InnerBeltPen, pensDrawImageClass.MiddleBeltPen, pensDrawImageClass.OuterBeltPen, updateExcavator.ReturnUpdatedBeltArrays());
                                    break;
                            }
                            // Leaves the below-target case. An unknown height draws no parts in
                            // this mode.
                            break;
                    }
                    break;

                // An unhandled color mode draws nothing on the side view. The surface keeps its
                // previous contents, which are still drawn out below.
                default:
                    break;
            }

            // Draws the side view bitmap onto DrawImageGraphics using the overload that takes a
            // destination point and a source rectangle in pixels. The same rectangle serves both
            // roles, so the region lands at the coordinates it has in the bitmap. For a rectangle
            // at X 40, Y 25 with size 600 by 400, bitmap pixels from (40,25) to (640,425) are
            // drawn with their top-left corner at (40,25).
            DrawImageGraphics.DrawImage(SideWiewBitmap, SideViewBitmapRectangle.X,
                SideViewBitmapRectangle.Y, SideViewBitmapRectangle, GraphicsUnit.Pixel);

            // otherAngleView picks which extra views may appear, and each one also needs its own
            // show flag. The four measurement overlays (target arrow, digging height, digging
            // length, height from reference) are tested in every handled case, after the extra
            // views and in the same order.
            switch (otherAngleView)
            {
                // No extra view: only the four measurement overlays, each controlled by its own
                // flag.
                case OtherAngleView.None:
                    if (bShowTargetArrow == true) DrawTargetArrow();
                    if (bShowDiggingHeight == true) DrawDiggingHeight();
                    if (bShowDiggingLength == true) DrawDiggingLength();
                    // The height-from-reference overlay is the last overlay in every case.
                    if (bShowHeightFromReference == true) DrawHeightFromReference();
                    break;

                // The top view comes first when bShowTopView is set, followed by the measurement
                // overlays.
                case OtherAngleView.TopView:
                    if (bShowTopView == true) DrawTopView();
                    if (bShowTargetArrow == true) DrawTargetArrow();
                    if (bShowDiggingHeight == true) DrawDiggingHeight();
                    if (bShowDiggingLength == true) DrawDiggingLength();
                    if (bShowHeightFromReference == true) DrawHeightFromReference();
                    break;

                // The bucket view comes first when bShowBucketView is set. In this case
                // bShowTopView is not read, even if it is true.
                case OtherAngleView.BucketView:
                    if (bShowBucketView == true) DrawBucketView();
                    if (bShowTargetArrow == true) DrawTargetArrow();
                    if (bShowDiggingHeight == true) DrawDiggingHeight();
                    if (bShowDiggingLength == true) DrawDiggingLength();
                    if (bShowHeightFromReference == true) DrawHeightFromReference();
                    break;

                // Both extra views: the bucket view is called before the top view, and the
                // measurement overlays follow. In this case only, both bShowBucketView and
                // bShowTopView are read.
                case OtherAngleView.BucketViewAndTopView:
                    if (bShowBucketView == true) DrawBucketView();
                    if (bShowTopView == true) DrawTopView();
                    if (bShowTargetArrow == true) DrawTargetArrow();
                    if (bShowDiggingHeight == true) DrawDiggingHeight();
                    if (bShowDiggingLength == true) DrawDiggingLength();

                    if (bShowHeightFromReference == true) DrawHeightFromReference();
                    break;

                // An unhandled view value skips every extra view and every measurement overlay,
                // even if their flags are set. The info lines and the warning check below still
                // run.
                default:
                    break;
            }

            // The info lines are called after the overlays in every view mode and color mode.
            DrawLinesWithInfo();
            // The warning window appears only when UsefulBoolMethods.IsGPSMode reports the
            // selected mode as GPS mode and bDiggingSettingsSet is false. It is the last call,
            // after the info lines. Both conditions must hold, so outside GPS mode the warning is
            // never drawn, even with the settings unset.
            if ((UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
                && (bDiggingSettingsSet == false))
                DrawWarningWindow(sDiggingSettingsNotSet);
        }
    }
}
