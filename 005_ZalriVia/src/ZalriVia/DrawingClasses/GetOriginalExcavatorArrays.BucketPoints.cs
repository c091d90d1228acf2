/*
 * Builds the outline of the tool in pixels for the selected machine mode and stores it in the
 * shared field pOriginalBucketDrawingPoints; for modes without their own case, the outline is
 * chosen by the bucket type instead. Each coordinate is a fraction of a length in meters times
 * fMeterEqualsPixels, rounded to an int. That length is mostly fBucketFront, and for the dredger
 * also fBucketWidth. The wheel loader, regular and tilt outlines are passed to TurnBucket180 once
 * they are complete. The regular and tilt outlines then pass some of their points to
 * RecalculateBucketPointAfterCalibration, but only when the current bucket's bottom is flagged as
 * calibrated. The fields fBucketFront, fBucketWidth, fMeterEqualsPixels and typeOfBucket are read
 * here, so they need their current values before the call.
 */
using TorlaLin.Enums;
using System;
using System.Collections;
using System.Drawing;

namespace ZalriVia.DrawingClasses
{
    public partial class GetOriginalExcavatorArrays
    {
        /// <summary>
        /// Replaces pOriginalBucketDrawingPoints with a new array in every handled case. The
        /// parameter is used only by the regular and tilt buckets, and only when the current
        /// bucket's bottom is calibrated. Math.Round sends a midpoint to the even integer, so 12.5
        /// px becomes 12 and 13.5 px becomes 14. If the mode reaches the default branch and the
        /// bucket type is not handled there, the field keeps the array it held before.
        /// </summary>
        private void SetBucketPoints(float fOffsetBucketBottomBucketFront)
        {
            // Definition of RelativBucket
            switch (mainMenuForm.SelectedMode)
            {
                // Wheel loader modes use a 13-point outline, each coordinate a fixed fraction of
                // fBucketFront. With fBucketFront = 2 m and fMeterEqualsPixels = 50, one whole
                // fraction is 100 px, so point 1 becomes (9, 10) and point 10 becomes (-86, 50).
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    pOriginalBucketDrawingPoints = new Point[13];

                    // Point 0 sits at (0, F), where F is fBucketFront in pixels. Point 47 of the
                    // regular bucket and point 0 of the roof back-tool doser sit at the same spot.
                    pOriginalBucketDrawingPoints[0] = new Point((int)Math.Round((0f * fBucketFront * fMeterEqualsPixels), 0),
                        (int)Math.Round((1.0f * fBucketFront) * fMeterEqualsPixels, 0));
                   
                    pOriginalBucketDrawingPoints[1] = new Point((int)Math.Round((0.09f * fBucketFront * fMeterEqualsPixels), 0),
                        (int)Math.Round((0.1f * fBucketFront) * fMeterEqualsPixels, 0));
                   
                    pOriginalBucketDrawingPoints[2] = new Point((int)Math.Round((0.085f * fBucketFront * fMeterEqualsPixels), 0),
                        (int)Math.Round((0.075f * fBucketFront) * fMeterEqualsPixels, 0));
                   
                    pOriginalBucketDrawingPoints[3] = new Point((int)Math.Round((0.07f * fBucketFront * fMeterEqualsPixels), 0),
                        (int)Math.Round((0.025f * fBucketFront) * fMeterEqualsPixels, 0));
                    
                    pOriginalBucketDrawingPoints[4] = new Point((int)Math.Round((0.02f * fBucketFront * fMeterEqualsPixels), 0),
                        (int)Math.Round((-0.025f * fBucketFront) * fMeterEqualsPixels, 0));
                    
                    pOriginalBucketDrawingPoints[5] = new Point((int)Math.Round((-0.07f * fBucketFront * fMeterEqualsPixels), 0),
                        (int)Math.Round((-0.075f * fBucketFront) * fMeterEqualsPixels, 0));
                    
                    pOriginalBucketDrawingPoints[6] = new Point((int)Math.Round((-0.12f * fBucketFront * fMeterEqualsPixels), 0),
                        (int)Math.Round((-0.075f * fBucketFront) * fMeterEqualsPixels, 0));
                   
                    pOriginalBucketDrawingPoints[7] = new Point((int)Math.Round((-0.2f * fBucketFront * fMeterEqualsPixels), 0),
                        (int)Math.Round((-0.07f * fBucketFront) * fMeterEqualsPixels, 0));
                   
                    pOriginalBucketDrawingPoints[8] = new Point((int)Math.Round((-0.25f * fBucketFront * fMeterEqualsPixels), 0),
                        (int)Math.Round((-0.025f * fBucketFront) * fMeterEqualsPixels, 0));
                    
                    pOriginalBucketDrawingPoints[9] = new Point((int)Math.Round((-0.3f * fBucketFront * fMeterEqualsPixels), 0),
                        (int)Math.Round((0.025f * fBucketFront) * fMeterEqualsPixels, 0));
                   
                    pOriginalBucketDrawingPoints[10] = new Point((int)Math.Round((-0.86f * fBucketFront * fMeterEqualsPixels), 0),
                        (int)Math.Round((0.5f * fBucketFront) * fMeterEqualsPixels, 0));
                   
                    pOriginalBucketDrawingPoints[11] = new Point((int)Math.Round((-0.5f * fBucketFront * fMeterEqualsPixels), 0),
                        (int)Math.Round((0.5f * fBucketFront) * fMeterEqualsPixels, 0));
                   
                    pOriginalBucketDrawingPoints[12] = new Point((int)Math.Round((-0.06f * fBucketFront * fMeterEqualsPixels), 0),
                        (int)Math.Round((0.7f * fBucketFront) * fMeterEqualsPixels, 0));
                   
                    // The turn works on the finished array, so all 13 points have to be set before
                    // this call.
                    TurnBucket180();
                    break;
                // Roof back-tool doser modes build four points, one of them placed by an angle
                // read for the current bucket.
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    // This offset is read for the current bucket and used below as an angle in
                    // radians for Math.Cos and Math.Sin. It is a local distinct from the method
                    // parameter, which this branch does not use.
                    var fOffsetBucketBottomRotatorFront=mainMenuForm.ex.ReadBucketOffsetDrainPlowBottom(mainMenuForm.ex.ReadCurrentBucket(), mainMenuForm);
                    pOriginalBucketDrawingPoints = new Point[4];

                    // Points 1 and 2 lie 0.1 F either side of x = 0 at y = -0.1 F; with F = 100 px
                    // they are (-10, -10) and (10, -10).
                    pOriginalBucketDrawingPoints[1] = new Point((int)Math.Round(-0.1f * fBucketFront * fMeterEqualsPixels, 0),
                        (int)Math.Round(-0.1f * fBucketFront * fMeterEqualsPixels, 0));
                    pOriginalBucketDrawingPoints[2] = new Point((int)Math.Round(0.1f * fBucketFront * fMeterEqualsPixels, 0),
                        (int)Math.Round(-0.1f * fBucketFront * fMeterEqualsPixels, 0));

                    // Point 3 lies one front length from point 0 in the direction of the angle: x
                    // = F·cos(a) and y = F − F·sin(a). With F = 100 px, an angle of 0 gives (100,
                    // 100), level with point 0, and an angle of π/2 gives (0, 0). The two y terms
                    // are each rounded on their own before they are subtracted.
                    int iX=(int)Math.Round(fBucketFront * Math.Cos(fOffsetBucketBottomRotatorFront) * fMeterEqualsPixels, 0);
                    int iY=(int)Math.Round((1.0f * fBucketFront) * fMeterEqualsPixels, 0) - (int)Math.Round(fBucketFront * Math.Sin(fOffsetBucketBottomRotatorFront) * fMeterEqualsPixels, 0);
                    pOriginalBucketDrawingPoints[3] = new Point(iX,iY);

                    // Point 0 is filled last; every slot is set before the break and none is read
                    // in this branch, so the order of the four assignments does not change the
                    // result.
                    pOriginalBucketDrawingPoints[0] = new Point((int)Math.Round((0f * fBucketFront * fMeterEqualsPixels), 0),
                        (int)Math.Round((1.0f * fBucketFront) * fMeterEqualsPixels, 0));
                    break;
                // The dredger modes alone use fBucketWidth. Each x is a multiple of the width W,
                // and each y is F, F + W or zero. With W = 50 px and F = 100 px the eight points
                // are (-25,150), (-75,150), (-100,100), (-75,100), (-50,0), (0,0), (-25,100),
                // (0,100). No turn is applied.
                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                    pOriginalBucketDrawingPoints = new Point[8];

                    // Most x terms subtract half a width, moving the point 0.5 W to the left;
                    // points 4 and 5 carry no such shift.
                    pOriginalBucketDrawingPoints[0] = new Point((int)Math.Round(0 * fBucketWidth * fMeterEqualsPixels - 0.5f * fBucketWidth * fMeterEqualsPixels, 0),
                             (int)Math.Round(1.0f * fBucketFront * fMeterEqualsPixels + 1.0f * fBucketWidth * fMeterEqualsPixels, 0));

                    pOriginalBucketDrawingPoints[1] = new Point((int)Math.Round(-1 * fBucketWidth * fMeterEqualsPixels - 0.5f * fBucketWidth * fMeterEqualsPixels, 0),
                             (int)Math.Round(1.0f * fBucketFront * fMeterEqualsPixels + 1.0f * fBucketWidth * fMeterEqualsPixels, 0));

                    // Point 2 is the leftmost at -2 W, one step below points 0 and 1, which sit at
                    // height F + W.
                    pOriginalBucketDrawingPoints[2] = new Point((int)Math.Round(-1.5 * fBucketWidth * fMeterEqualsPixels - 0.5f * fBucketWidth * fMeterEqualsPixels, 0),
                             (int)Math.Round(1.0f * fBucketFront * fMeterEqualsPixels, 0));

                    pOriginalBucketDrawingPoints[3] = new Point((int)Math.Round(-1 * fBucketWidth * fMeterEqualsPixels - 0.5f * fBucketWidth * fMeterEqualsPixels, 0),
                             (int)Math.Round(1.0f * fBucketFront * fMeterEqualsPixels, 0));

                    // Points 4 and 5 form the base at y = 0, from x = -W to x = 0.
                    pOriginalBucketDrawingPoints[4] = new Point((int)Math.Round(-1 * fBucketWidth * fMeterEqualsPixels, 0),
                             (int)Math.Round(0.0f * fBucketFront * fMeterEqualsPixels, 0));

                    pOriginalBucketDrawingPoints[5] = new Point((int)Math.Round(0.0f * fBucketWidth * fMeterEqualsPixels, 0),
                            (int)Math.Round(0.0f * fBucketFront * fMeterEqualsPixels, 0));

                    pOriginalBucketDrawingPoints[6] = new Point((int)Math.Round(0 * fBucketWidth * fMeterEqualsPixels - 0.5f * fBucketWidth * fMeterEqualsPixels, 0),
                            (int)Math.Round(1.0f * fBucketFront * fMeterEqualsPixels, 0));

                    // 0.5 W minus 0.5 W gives x = 0, so point 7 lies straight above point 5 at
                    // height F.
                    pOriginalBucketDrawingPoints[7] = new Point((int)Math.Round(0.5f * fBucketWidth * fMeterEqualsPixels - 0.5f * fBucketWidth * fMeterEqualsPixels, 0),
                            (int)Math.Round(1.0f * fBucketFront * fMeterEqualsPixels, 0));
                    break;
                // Plain doser modes draw a rectangle 0.1 F wide, from y = -F up to y = 0. With F =
                // 100 px its corners are (0,-100), (10,-100), (10,0) and (0,0). No turn is
                // applied.
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                    pOriginalBucketDrawingPoints = new Point[4];

                    pOriginalBucketDrawingPoints[0] = new Point((int)Math.Round(0f * fBucketFront * fMeterEqualsPixels, 0),
                                   (int)Math.Round(-1.0f * fBucketFront * fMeterEqualsPixels, 0));

                    pOriginalBucketDrawingPoints[1] = new Point((int)Math.Round(0.1f * fBucketFront * fMeterEqualsPixels, 0),
                           (int)Math.Round(-1.0f * fBucketFront * fMeterEqualsPixels, 0));

                    pOriginalBucketDrawingPoints[2] = new Point((int)Math.Round(0.1f * fBucketFront * fMeterEqualsPixels, 0),
                           (int)Math.Round(0f * fBucketFront * fMeterEqualsPixels, 0));

                    pOriginalBucketDrawingPoints[3] = new Point((int)Math.Round(0f * fBucketFront * fMeterEqualsPixels, 0),
                    (int)Math.Round(0f * fBucketFront * fMeterEqualsPixels, 0));
                    break;
                // Roof-antenna doser modes use the same 0.1 F wide rectangle but run it from y =
                // -2F to y = F, three front lengths in all. F = 100 px puts its ends at y = -200
                // and y = 100.
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                    pOriginalBucketDrawingPoints = new Point[4];

                   pOriginalBucketDrawingPoints[0] = new Point((int)Math.Round(0f * fBucketFront * fMeterEqualsPixels, 0),
                               (int)Math.Round(-2.0f * fBucketFront * fMeterEqualsPixels, 0));

                    pOriginalBucketDrawingPoints[1] = new Point((int)Math.Round(0.1f * fBucketFront * fMeterEqualsPixels, 0),
                           (int)Math.Round(-2.0f * fBucketFront * fMeterEqualsPixels, 0));

                    pOriginalBucketDrawingPoints[2] = new Point((int)Math.Round(0.1f * fBucketFront * fMeterEqualsPixels, 0),
                           (int)Math.Round(1.0f * fBucketFront * fMeterEqualsPixels, 0));

                    pOriginalBucketDrawingPoints[3] = new Point((int)Math.Round(0f * fBucketFront * fMeterEqualsPixels, 0),
                    (int)Math.Round(1.0f * fBucketFront * fMeterEqualsPixels, 0));
                    break;
                // Back-tool doser modes draw a quadrilateral. Its base on y = 0 runs from x =
                // -0.1F to 0.1F, and its top on y = F runs from x = -0.4F to 0, so the top leans
                // left. F = 100 px gives (-10,0), (10,0), (-40,100) and (0,100).
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    pOriginalBucketDrawingPoints = new Point[4];

                    pOriginalBucketDrawingPoints[0] = new Point((int)Math.Round(-0.1f * fBucketFront * fMeterEqualsPixels, 0),
                                    (int)Math.Round(0f * fBucketFront * fMeterEqualsPixels, 0));

                    pOriginalBucketDrawingPoints[1] = new Point((int)Math.Round(0.1f * fBucketFront * fMeterEqualsPixels, 0),
                          (int)Math.Round(0f * fBucketFront * fMeterEqualsPixels, 0));

                    pOriginalBucketDrawingPoints[2] = new Point((int)Math.Round(-0.4f * fBucketFront * fMeterEqualsPixels, 0),
                           (int)Math.Round(1.0f * fBucketFront * fMeterEqualsPixels, 0));

                    pOriginalBucketDrawingPoints[3] = new Point((int)Math.Round(0f * fBucketFront * fMeterEqualsPixels, 0),
                    (int)Math.Round(1.0f * fBucketFront * fMeterEqualsPixels, 0));
                    break;
                // Every mode not listed above draws by bucket type instead.
                default:
                    // typeOfBucket is a field, read here at call time, not passed in.
                    switch (typeOfBucket)
                    {
                        case TypeOfBucketEnum.Regular:
                            // The regular bucket is a 56-point outline. Point 55 repeats point 0,
                            // so the polygon closes on itself. Point 47 is the only point whose
                            // fractions are exactly (0, 1.0).
                            pOriginalBucketDrawingPoints = new Point[56];

                            // With 100 px per whole fraction, point 0 rounds to (-1, 7) and point
                            // 30, the leftmost, rounds to (-79, 34).
                            pOriginalBucketDrawingPoints[0] = new Point((int)Math.Round((-0.009576698f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.06943106f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[1] = new Point((int)Math.Round((0.01436505f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.05985436f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[2] = new Point((int)Math.Round((0.03591262f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.04309514f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[3] = new Point((int)Math.Round((0.05267184f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.009576698f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[4] = new Point((int)Math.Round((0.04788349f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((-0.01675922f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[5] = new Point((int)Math.Round((0.03351844f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((-0.03351844f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[6] = new Point((int)Math.Round((0.01436505f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((-0.04548931f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[7] = new Point((int)Math.Round((-0.007182523f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((-0.04788349f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[8] = new Point((int)Math.Round((-0.03112427f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((-0.04309514f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[9] = new Point((int)Math.Round((-0.05985436f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((-0.03591262f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[10] = new Point((int)Math.Round((-0.08140193f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((-0.02873009f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[11] = new Point((int)Math.Round((-0.1173145f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((-0.0191534f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[12] = new Point((int)Math.Round((-0.1604097f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((-0.009576698f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[13] = new Point((int)Math.Round((-0.1987165f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.007182523f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[14] = new Point((int)Math.Round((-0.2442058f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.02873009f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[15] = new Point((int)Math.Round((-0.2849067f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.04548931f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[16] = new Point((int)Math.Round((-0.3256077f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.06224854f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[17] = new Point((int)Math.Round((-0.3471553f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.06943106f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[18] = new Point((int)Math.Round((-0.3734912f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.06224854f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[19] = new Point((int)Math.Round((-0.411798f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.05506601f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[20] = new Point((int)Math.Round((-0.4453164f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.05027766f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[21] = new Point((int)Math.Round((-0.5003825f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.04788349f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[22] = new Point((int)Math.Round((-0.5386893f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.05267184f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[23] = new Point((int)Math.Round((-0.5889669f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.05985436f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[24] = new Point((int)Math.Round((-0.6440329f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.08619028f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[25] = new Point((int)Math.Round((-0.6871281f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.1268912f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[26] = new Point((int)Math.Round((-0.7230407f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.1699864f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[27] = new Point((int)Math.Round((-0.7469824f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.2035048f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[28] = new Point((int)Math.Round((-0.7661358f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.2394174f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[29] = new Point((int)Math.Round((-0.7781067f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.2920893f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[30] = new Point((int)Math.Round((-0.7852892f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.3399728f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[31] = new Point((int)Math.Round((-0.7805009f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.397433f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[32] = new Point((int)Math.Round((-0.76853f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.4357398f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[33] = new Point((int)Math.Round((-0.7493766f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.4788349f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[34] = new Point((int)Math.Round((-0.7182523f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.5195358f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[35] = new Point((int)Math.Round((-0.6895222f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.5506601f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[36] = new Point((int)Math.Round((-0.6464271f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.5865727f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[37] = new Point((int)Math.Round((-0.5937552f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.6200912f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[38] = new Point((int)Math.Round((-0.5362951f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.6607922f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[39] = new Point((int)Math.Round((-0.4836232f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.6990989f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[40] = new Point((int)Math.Round((-0.411798f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.7421941f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[41] = new Point((int)Math.Round((-0.3447611f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.7852892f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[42] = new Point((int)Math.Round((-0.2920893f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.8188077f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[43] = new Point((int)Math.Round((-0.2298407f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.864297f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[44] = new Point((int)Math.Round((-0.1723806f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.9049979f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[45] = new Point((int)Math.Round((-0.1173145f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.9385164f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[46] = new Point((int)Math.Round((-0.05506601f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.9840057f * fBucketFront) * fMeterEqualsPixels));
                            // Point 47 is the reference whose Y, read after the turn, goes to the
                            // calibration step below. It lies outside the recalculated range 33 to
                            // 46, so its value stays the same for every call in that loop.
                            pOriginalBucketDrawingPoints[47] = new Point((int)Math.Round((0f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((1.0f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[48] = new Point((int)Math.Round((0.007182523f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.9983707f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[49] = new Point((int)Math.Round((-0.04070096f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.9385164f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[50] = new Point((int)Math.Round((-0.08858445f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.9049979f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[51] = new Point((int)Math.Round((-0.1867456f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.8307785f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[52] = new Point((int)Math.Round((-0.165198f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.727829f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[53] = new Point((int)Math.Round((-0.1388621f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.6320621f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[54] = new Point((int)Math.Round((-0.01197087f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.08858445f * fBucketFront) * fMeterEqualsPixels));
                            pOriginalBucketDrawingPoints[55] = new Point((int)Math.Round((-0.009576698f * fBucketFront * fMeterEqualsPixels)),
                                (int)Math.Round((0.06943106f * fBucketFront) * fMeterEqualsPixels));
                            // The turn has to come before the calibration step, because that step
                            // receives point 47's Y as it stands after the turn.
                            TurnBucket180();
                            // Only when the current bucket's bottom is flagged calibrated are
                            // points 33 to 46, fourteen in all, passed by ref together with the
                            // offset parameter; the other points keep their built values.
                            if (mainMenuForm.ex.ReadBoolBucketBottomCalibrated(mainMenuForm.ex.ReadCurrentBucket()))
                                for (int i = 33; i < 47; i++)
                                    RecalculateBucketPointAfterCalibration(fOffsetBucketBottomBucketFront, ref pOriginalBucketDrawingPoints[i], pOriginalBucketDrawingPoints[47].Y);
                            break;
                        // The drill is a thin rectangle 0.1 F wide, centred on x = 0 and running
                        // from y = -F to y = F. With F = 100 px its corners are (5,-100),
                        // (-5,-100), (-5,100) and (5,100). It is not turned.
                        case TypeOfBucketEnum.drill:
                            pOriginalBucketDrawingPoints = new Point[4];

                            pOriginalBucketDrawingPoints[0] = new Point((int)Math.Round((0.05f * fBucketFront) * fMeterEqualsPixels, 0),
                                          (int)Math.Round((-1f * fBucketFront) * fMeterEqualsPixels, 0));
                            pOriginalBucketDrawingPoints[1] = new Point((int)Math.Round((-0.05f * fBucketFront) * fMeterEqualsPixels, 0),
                                   (int)Math.Round((-1f * fBucketFront) * fMeterEqualsPixels, 0));
                            pOriginalBucketDrawingPoints[2] = new Point((int)Math.Round((-0.05f * fBucketFront) * fMeterEqualsPixels, 0),
                                   (int)Math.Round((1f * fBucketFront) * fMeterEqualsPixels, 0));
                            pOriginalBucketDrawingPoints[3] = new Point((int)Math.Round((0.05f * fBucketFront) * fMeterEqualsPixels, 0),
                            (int)Math.Round((1f * fBucketFront) * fMeterEqualsPixels, 0));
                            break;
                        // Tilt and rotor-tilt buckets share one outline built from two pixel
                        // lengths. The first is the front length. The second is read for the
                        // current bucket by ReadfPartOfBucketFrontBelowTiltAxis.
                        case TypeOfBucketEnum.tilt:
                        case TypeOfBucketEnum.rotortilt:
                            float firstDistanceToTiltAxis = fBucketFront;
                            float secondDistanceToTiltAxis = mainMenuForm.ex.ReadfPartOfBucketFrontBelowTiltAxis(mainMenuForm.ex.ReadCurrentBucket());
                            // Both lengths are scaled to pixels before any point is built, so each
                            // fraction below multiplies a pixel length directly.
                            secondDistanceToTiltAxis *= fMeterEqualsPixels;
                            firstDistanceToTiltAxis *= fMeterEqualsPixels;
                            // The points are collected in an ArrayList that starts empty. Once all
                            // 14 are added, they are copied back to a Point array.
                            pOriginalBucketDrawingPoints = new Point[0];
                            ArrayList points = new ArrayList(pOriginalBucketDrawingPoints);
                            Point p = new Point();

                            // Drawing all of the bucket points
                            p = new Point((int)Math.Round((1.0f) * firstDistanceToTiltAxis, 0),
                                           (int)Math.Round((-0.0f) * firstDistanceToTiltAxis, 0));
                            // The first point is one front length out on x with y = 0; after the
                            // swap below it becomes (0, first length).
                            points.Add(p);
                            p = new Point((int)Math.Round((-0.004089973f) * secondDistanceToTiltAxis, 0),
                                          (int)Math.Round((0.05316965f) * secondDistanceToTiltAxis, 0));
                            points.Add(p);
                            p = new Point((int)Math.Round((-0.04089973f) * secondDistanceToTiltAxis, 0),
                                          (int)Math.Round((0.2271978f) * secondDistanceToTiltAxis, 0));
                            points.Add(p);
                            // Points 3 and 4 take their x from the front length but their y from
                            // the second length, unlike their neighbours. With a front of 100 px
                            // and a second length of 60 px, point 3 is (-4, 14) while point 2 is
                            // (-2, 14).
                            p = new Point((int)Math.Round((-0.04089973f) * firstDistanceToTiltAxis, 0),
                                          (int)Math.Round((0.2271978f) * secondDistanceToTiltAxis, 0));
                            points.Add(p);
                            p = new Point((int)Math.Round((-0.04089973f) * firstDistanceToTiltAxis, 0),
                                         (int)Math.Round((-0.2271978f) * secondDistanceToTiltAxis, 0));
                            points.Add(p);
                            p = new Point((int)Math.Round((-0.04089973f) * secondDistanceToTiltAxis, 0),
                                         (int)Math.Round((-0.2271978f) * secondDistanceToTiltAxis, 0));
                            points.Add(p);
                            // Points 6 to 13 use only the second length. With 60 px, point 6 is
                            // (10, -20) and point 13 is (49, -32) before the swap.
                            p = new Point((int)Math.Round((0.1717789f) * secondDistanceToTiltAxis, 0),
                                          (int)Math.Round((-0.3367411f) * secondDistanceToTiltAxis, 0));
                            points.Add(p);
                            p = new Point((int)Math.Round((0.1854121f) * secondDistanceToTiltAxis, 0),
                                          (int)Math.Round((-0.4730735f) * secondDistanceToTiltAxis, 0));
                            points.Add(p);
                            p = new Point((int)Math.Round((0.2453984f) * secondDistanceToTiltAxis, 0),
                                          (int)Math.Round((-0.6121326f) * secondDistanceToTiltAxis, 0));
                            points.Add(p);
                            p = new Point((int)Math.Round((0.3585543f) * secondDistanceToTiltAxis, 0),
                                          (int)Math.Round((-0.7034753f) * secondDistanceToTiltAxis, 0));
                            points.Add(p);
                            p = new Point((int)Math.Round((0.5017033f) * secondDistanceToTiltAxis, 0),
                                         (int)Math.Round((-0.7457384f) * secondDistanceToTiltAxis, 0));
                            points.Add(p);
                            p = new Point((int)Math.Round((0.6189492f) * secondDistanceToTiltAxis, 0),
                                         (int)Math.Round((-0.7321051f) * secondDistanceToTiltAxis, 0));
                            points.Add(p);
                            p = new Point((int)Math.Round((0.7334685f) * secondDistanceToTiltAxis, 0),
                                         (int)Math.Round((-0.6612123f) * secondDistanceToTiltAxis, 0));
                            points.Add(p);
                            p = new Point((int)Math.Round((0.8111779f) * secondDistanceToTiltAxis, 0),
                                         (int)Math.Round((-0.5385131f) * secondDistanceToTiltAxis, 0));
                            points.Add(p);
                            // ToArray with typeof(Point) returns an Array, which is cast back to
                            // Point[] here; it holds 14 elements.
                            pOriginalBucketDrawingPoints = (Point[])points.ToArray(typeof(Point));

                            // Exchange x and y
                            for (int i = 0; i < pOriginalBucketDrawingPoints.Length; i++)
                            {
                                // p is a copy of the Point struct, so the element's X can be
                                // overwritten without losing it; (10, -20) becomes (-20, 10).
                                p = pOriginalBucketDrawingPoints[i];
                                pOriginalBucketDrawingPoints[i].X = p.Y;
                                pOriginalBucketDrawingPoints[i].Y = p.X;
                            }
                            // The turn runs on the swapped coordinates, so the swap has to stay
                            // before it.
                            TurnBucket180();

                            // When calibrated, only the last two points, indices 12 and 13, are
                            // recalculated in place. The reference passed is point 0's Y after the
                            // swap and the turn, and point 0 lies outside that range.
                            if (mainMenuForm.ex.ReadBoolBucketBottomCalibrated(mainMenuForm.ex.ReadCurrentBucket()))
                                for (int i = pOriginalBucketDrawingPoints.Length - 2; i < pOriginalBucketDrawingPoints.Length; i++)
                                    RecalculateBucketPointAfterCalibration(fOffsetBucketBottomBucketFront, ref pOriginalBucketDrawingPoints[i], pOriginalBucketDrawingPoints[0].Y);
                            break;
                        // Any other bucket type leaves pOriginalBucketDrawingPoints holding the
                        // array it had before.
                        default:
                            break;
                    }
                    break;
            }
        }
    }
}
