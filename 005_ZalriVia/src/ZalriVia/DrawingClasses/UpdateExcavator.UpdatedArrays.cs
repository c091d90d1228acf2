/*
 * Builds the screen outlines of each excavator part for a side view, a top view and a bucket view,
 * using the machine angles read from AS. Most methods run one pattern: UpdateAngles combines a
 * part's stored angles with one live angle into its current-angle array, then UpdateFigures
 * rebuilds that part's points from those angles, stored lengths and a pivot point. The top-view
 * boom, articulated boom, arm and bucket first build foreshortened points, then work out each
 * point's length and angle from them before using the same pattern. Each method reads and rewrites
 * its own fields and returns the array held in a field, not a copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriVia.DrawingClasses
{
    public partial class UpdateExcavator
    {
        /// <summary>
        /// Side-view slew wheel turned by the pitch angle around the shared belt rotation point.
        /// </summary>
        public System.Drawing.Point[] ReturnUpdatedSlewWheelArrays()
        {
            // UpdateAngles gets the fixed original angles and AS.fPitchToDrawWith, and writes the
            // result into the current-angle array by ref, so the original angles are never changed
            // and repeated calls don't add up.
            UpdateExcavatorArrays.UpdateAngles(this.fSlewWheelOriginalAngles, AS.fPitchToDrawWith, ref this.fSlewWheelCurrentAngles);
            // UpdateFigures gets the new angles, the stored distances of each point to the start
            // point, and the pivot, and writes the rebuilt points into the rotated-point field by
            // ref.
            UpdateExcavatorArrays.UpdateFigures(this.fSlewWheelCurrentAngles, this.fLengthOriginalSlewWheelPointsToStartPoint, this.pBeltRotationPoint, ref this.pRotatedSlewWheelPoints);
            // The caller gets the field's own array, so a later call to this method may change
            // points the caller still holds.
            return this.pRotatedSlewWheelPoints;
        }

        /// <summary>
        /// Side-view body, rebuilt the same way as the slew wheel from the pitch and the same belt
        /// rotation point, so the two stay lined up.
        /// </summary>
        public System.Drawing.Point[] ReturnUpdatedBodyArrays()
        {
            UpdateExcavatorArrays.UpdateAngles(this.fBodyOriginalAngles, AS.fPitchToDrawWith, ref this.fBodyCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fBodyCurrentAngles, this.fLengthOriginalBodyPointsToStartPoint, this.pBeltRotationPoint, ref this.pRotatedBodyPoints);
            return this.pRotatedBodyPoints;
        }

        /// <summary>
        /// Read-only pivot that the slew wheel and body outlines turn around.
        /// </summary>
        public System.Drawing.Point BeltRotationPoint
        {
            get
            {
                return this.pBeltRotationPoint;
            }
        }

        /// <summary>
        /// Read-only pivot for the top-view belts, slew wheel, body and boom plate.
        /// </summary>
        public System.Drawing.Point TopViewBeltRotationPoint
        {
            get 
            { 
                return this.pTopViewBeltRotationPoint; 
            }
        }

        /// <summary>
        /// Returns the stored fGradeX value, which this file reads but never sets.
        /// </summary>
        public float GradeX
        {
            get 
            {
                return this.fGradeX; 
            }
        }

        public float GradeZ
        {
            get 
            {
                return this.fGradeZ; 
            }
        }

        /// <summary>
        /// Returns the stored iTrenchWidthPixelsTopSide value, which this file never sets.
        /// </summary>
        public int TrenchWidthPixelsTopSide
        {
            get { return iTrenchWidthPixelsTopSide; }
        }
        
        /// <summary>
        /// Side-view boom turned by AS.fBoomAngle around its own pivot, pBoomRotationPoint, rather
        /// than the belt point.
        /// </summary>
        public System.Drawing.Point[] ReturnUpdatedBoomArrays()
        {
            // Only the boom angle is passed here; pitch is not added in this method.
            UpdateExcavatorArrays.UpdateAngles(this.fBoomOriginalAngles, AS.fBoomAngle, ref this.fBoomCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fBoomCurrentAngles, this.fLengthOriginalBoomPointsToBoomRotationPoint, this.pBoomRotationPoint, ref this.pRotatedBoomPoints);
            return this.pRotatedBoomPoints;
        }

        /// <summary>
        /// Side-view arm, built from AS.fArmAngle around pArmRotationPoint, following the same
        /// two-step pattern.
        /// </summary>
        public System.Drawing.Point[] ReturnUpdatedArmArrays()
        {
            UpdateExcavatorArrays.UpdateAngles(this.fArmOriginalAngles, AS.fArmAngle, ref this.fArmCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fArmCurrentAngles, this.fLengthOriginalArmPointsToArmRotationPoint, this.pArmRotationPoint, ref this.pRotatedArmPoints);
            return this.pRotatedArmPoints;
        }

        /// <summary>
        /// Side-view bucket, with two ways to choose the pivot depending on bDrillActive.
        /// </summary>
        public System.Drawing.Point[] ReturnUpdatedBucketArrays()
        {
            // With the drill active, the pivot is computed from the bucket tip each call instead
            // of using the fixed bucket pivot.
            if (bDrillActive)
            {
                // The angle used is AS.fBucketAngle minus fOffsetBetweenBucketFrontAndTiltAxis,
                // and the same reduced angle is used for the pivot in the next step so outline and
                // pivot match.
                UpdateExcavatorArrays.UpdateAngles(this.fBucketOriginalAngles, AS.fBucketAngle - fOffsetBetweenBucketFrontAndTiltAxis, ref this.fBucketCurrentAngles);
                // Works out pRecalculateDrillRotationPoint from pBucketTipPoint, the reduced angle
                // and a distance of fBucketFront times fMeterEqualsPixels. It must run before
                // UpdateFigures, which reads that point.
                UpdateExcavatorArrays.UpDateBoomRotationPoint(0, AS.fBucketAngle - fOffsetBetweenBucketFrontAndTiltAxis, fBucketFront * fMeterEqualsPixels,this.pBucketTipPoint,ref pRecalculateDrillRotationPoint);
                // The outline is rebuilt around the newly computed point, not around
                // pBucketRotationPoint.
                UpdateExcavatorArrays.UpdateFigures(this.fBucketCurrentAngles, this.fLengthOriginalBucketPointsToBucketRotationPoint, pRecalculateDrillRotationPoint, ref this.pRotatedBucketPoints);
                return this.pRotatedBucketPoints;
            }
            else
            { 
                // Without the drill the full AS.fBucketAngle is used with no offset, around the
                // fixed pBucketRotationPoint.
                UpdateExcavatorArrays.UpdateAngles(this.fBucketOriginalAngles, AS.fBucketAngle, ref this.fBucketCurrentAngles);
                UpdateExcavatorArrays.UpdateFigures(this.fBucketCurrentAngles, this.fLengthOriginalBucketPointsToBucketRotationPoint, this.pBucketRotationPoint, ref this.pRotatedBucketPoints);
                return this.pRotatedBucketPoints;
            }
        }

        /// <summary>
        /// Articulated boom, rebuilt from AS.fArticBoomAngle around pArticBoomRotationPoint.
        /// </summary>
        public System.Drawing.Point[] ReturnUpdatedArticBoomArrays()
        {
            UpdateExcavatorArrays.UpdateAngles(this.fArticBoomOriginalAngles, AS.fArticBoomAngle, ref this.fArticBoomCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fArticBoomCurrentAngles, this.fLengthOriginalArticBoomPointsToArticBoomRotationPoint, this.pArticBoomRotationPoint, ref this.pRotatedArticBoomPoints);
            return this.pRotatedArticBoomPoints;
        }

        /// <summary>
        /// Articulated arm, rebuilt from AS.fArticArmAngle around pArticArmRotationPoint.
        /// </summary>
        public System.Drawing.Point[] ReturnUpdatedArticArmArrays()
        {
            UpdateExcavatorArrays.UpdateAngles(this.fArticArmOriginalAngles, AS.fArticArmAngle, ref this.fArticArmCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fArticArmCurrentAngles, this.fLengthOriginalArticArmPointsToArticArmRotationPoint, this.pArticArmRotationPoint, ref this.pRotatedArticArmPoints);
            return this.pRotatedArticArmPoints;
        }

        /// <summary>
        /// Read-write access to vPosBucketTipToReturn. No code in this file sets it, so it holds
        /// whatever other code stored there.
        /// </summary>
        public Microsoft.DirectX.Vector3 vPartOfBucketTipInUse
        {
            get
            {
                return this.vPosBucketTipToReturn;
            }
            set
            {
                vPosBucketTipToReturn = value;
            }
        }

        /// <summary>
        /// Read-write access to vVectorRightBucketWhenBoth, again only stored and returned here.
        /// </summary>
        public Microsoft.DirectX.Vector3 vRightBucketWhenBoth
        {
            get
            {
                return vVectorRightBucketWhenBoth;
            }
            set
            {
                vVectorRightBucketWhenBoth = value;
            }
        }

        /// <summary>
        /// Returns the bucket tip point that the drill-mode bucket pivot is computed from.
        /// </summary>
        public System.Drawing.Point GetBucketTipPoint()
        {
            return this.pBucketTipPoint;
        }

        /// <summary>
        /// First top-view belt, turned by a fixed ninety degrees around the top-view belt point. No
        /// live machine angle is used, so the result only changes if the stored angles, lengths or
        /// pivot change.
        /// </summary>
        public System.Drawing.Point[] ReturnFirstTopViewBeltArrays()
        {
            // fNintyDegreesRadians is the only angle added here.
            UpdateExcavatorArrays.UpdateAngles(this.fFirstTopViewBeltOriginalAngles, fNintyDegreesRadians, ref this.fFirstTopViewBeltCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fFirstTopViewBeltCurrentAngles, this.fLengthOriginalFirstTopViewBeltPointsToStartPoint, this.pTopViewBeltRotationPoint, ref this.pRotatedFirstTopViewBeltPoints);            
            return this.pRotatedFirstTopViewBeltPoints;
        }

        /// <summary>
        /// Second top-view belt, built the same way as the first with the same fixed offset and
        /// pivot.
        /// </summary>
        public System.Drawing.Point[] ReturnSecondTopViewBeltArrays()
        {
            UpdateExcavatorArrays.UpdateAngles(this.fSecondTopViewBeltOriginalAngles, fNintyDegreesRadians, ref this.fSecondTopViewBeltCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fSecondTopViewBeltCurrentAngles, this.fLengthOriginalSecondTopViewBeltPointsToStartPoint, this.pTopViewBeltRotationPoint, ref this.pRotatedSecondTopViewBeltPoints);
            return this.pRotatedSecondTopViewBeltPoints;
        }

        /// <summary>
        /// Top-view slew wheel, using the same fixed offset and pivot as the belts.
        /// </summary>
        public System.Drawing.Point[] ReturnTopViewSlewWheelArrays()
        {
            UpdateExcavatorArrays.UpdateAngles(this.fTopViewSlewWheelOriginalAngles, fNintyDegreesRadians, ref this.fTopViewSlewWheelCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fTopViewSlewWheelCurrentAngles, this.fLengthOriginalTopViewSlewWheelPointsToStartPoint, this.pTopViewBeltRotationPoint, ref this.pRotatedTopViewSlewWheelPoints);
            return this.pRotatedTopViewSlewWheelPoints;
        }

        /// <summary>
        /// Top-view body. Whether it follows the compass angle depends on the mode selected in
        /// mainMenuForm.
        /// </summary>
        public System.Drawing.Point[] ReturnTopViewBodyArrays()
        {
            // In BackHoe2D mode the body is drawn with no added angle at all, not even the ninety
            // degrees used by the other branch.
            if (mainMenuForm.SelectedMode == TorlaLin.Enums.GNSSMode.BackHoe2D)
            {
                UpdateExcavatorArrays.UpdateAngles(this.fTopViewBodyOriginalAngles, 0, ref this.fTopViewBodyCurrentAngles);
                UpdateExcavatorArrays.UpdateFigures(this.fTopViewBodyCurrentAngles, this.fLengthOriginalTopViewBodyPointsToStartPoint, this.pTopViewBeltRotationPoint, ref this.pRotatedTopViewBodyPoints);
            }
            else
            {
                // In every other mode it is turned by ninety degrees plus AS.fCompassAngle. For
                // example, a compass angle of 0.5 gives about 1.5708 + 0.5 = 2.0708 radians.
                UpdateExcavatorArrays.UpdateAngles(this.fTopViewBodyOriginalAngles, fNintyDegreesRadians + AS.fCompassAngle, ref this.fTopViewBodyCurrentAngles);
                UpdateExcavatorArrays.UpdateFigures(this.fTopViewBodyCurrentAngles, this.fLengthOriginalTopViewBodyPointsToStartPoint, this.pTopViewBeltRotationPoint, ref this.pRotatedTopViewBodyPoints);
            }

            return this.pRotatedTopViewBodyPoints;
        }

        /// <summary>
        /// Top-view boom plate, turned by AS.fCompassAngle alone, with no ninety-degree offset,
        /// around the top-view belt point.
        /// </summary>
        public System.Drawing.Point[] ReturnTopBoomPlateArrays()
        {
            UpdateExcavatorArrays.UpdateAngles(this.fTopViewBoomPlateOriginalAngles, AS.fCompassAngle, ref this.fTopViewBoomPlateCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fTopViewBoomPlateCurrentAngles, this.fLengthOriginalTopViewBoomPlatePointsToStartPoint, this.pTopViewBeltRotationPoint, ref this.pRotatedTopViewBoomPlatePoints);
            return this.pRotatedTopViewBoomPlatePoints;
        }

        /// <summary>
        /// Top-view boom: the side length of the boom is squashed by the boom angle, its width is
        /// changed a little, and then the shape is turned to the compass heading around
        /// pTopViewBoomRotationPoint.
        /// </summary>
        public System.Drawing.Point[] ReturnTopViewBoomArrays()
        {

            // If pTopViewOriginalBoomDrawingPoints is null, the lifted comparison is false and
            // this loop does nothing. The loop writes pRotatedTopViewBoomPoints at the same
            // indexes, so that array must be at least as long.
            for (int i = 0; i < pTopViewOriginalBoomDrawingPoints?.Length; i++)
            {
                // The length along the boom is scaled by cos(boom angle). For example, X = 100 at
                // 0.5 radians gives 100 × 0.8776 ≈ 88, so a raised boom looks shorter from above.
                pRotatedTopViewBoomPoints[i].X = (int)Math.Round(pTopViewOriginalBoomDrawingPoints[i].X * Math.Cos(AS.fBoomAngle));

                // A positive boom angle uses the full width change. Zero or negative angles use
                // the branch below, where the change is also divided by 15.
                if (AS.fBoomAngle > 0)
                {
                    // The sign of each point's X and Y decides whether the amount is added or
                    // subtracted. For a positive angle, points with X > 0 move away from the
                    // centre line in Y and points with X < 0 move toward it.
                    if (pTopViewOriginalBoomDrawingPoints[i].Y > 0)
                    {
                        if (pTopViewOriginalBoomDrawingPoints[i].X > 0)
                        {
                            // The change is X × sin(angle) × iTopViewBoomSidePixelToAdd /
                            // iTopViewBoomLengthPixel. For example, X = 100, angle 0.5, side 20,
                            // length 100 gives 9.59, rounded to 10, so Y = 10 becomes 20. The
                            // maths is done in double, so the integer fields are not cut by
                            // integer division.
                            pRotatedTopViewBoomPoints[i].Y = pTopViewOriginalBoomDrawingPoints[i].Y + (int)Math.Round(pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(AS.fBoomAngle) * iTopViewBoomSidePixelToAdd / iTopViewBoomLengthPixel);
                        }
                        else
                        {
                            pRotatedTopViewBoomPoints[i].Y = pTopViewOriginalBoomDrawingPoints[i].Y - (int)Math.Round(pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(AS.fBoomAngle) * iTopViewBoomSidePixelToAdd / iTopViewBoomLengthPixel);
                        }
                    }
                    else if (pTopViewOriginalBoomDrawingPoints[i].Y < 0)
                    {
                        if (pTopViewOriginalBoomDrawingPoints[i].X > 0)
                        {
                            pRotatedTopViewBoomPoints[i].Y = pTopViewOriginalBoomDrawingPoints[i].Y - (int)Math.Round(pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(AS.fBoomAngle) * iTopViewBoomSidePixelToAdd / iTopViewBoomLengthPixel);
                        }
                        else
                        {
                            pRotatedTopViewBoomPoints[i].Y = pTopViewOriginalBoomDrawingPoints[i].Y + (int)Math.Round(pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(AS.fBoomAngle) * iTopViewBoomSidePixelToAdd / iTopViewBoomLengthPixel);
                        }
                    }
                    else
                    {
                        // Points on the centre line, where Y is 0, keep Y = 0 whatever the angle.
                        pRotatedTopViewBoomPoints[i].Y = pTopViewOriginalBoomDrawingPoints[i].Y;
                    }
                }
                else
                {
                    // Non-positive angle: the same sign pattern with an extra /15. For example, X
                    // = 100, angle −0.5, side 20, length 100 gives −0.639, rounded to −1, so Y =
                    // 10 becomes 9.
                    if (pTopViewOriginalBoomDrawingPoints[i].Y > 0)
                    {
                        if (pTopViewOriginalBoomDrawingPoints[i].X > 0)
                        {
                            pRotatedTopViewBoomPoints[i].Y = pTopViewOriginalBoomDrawingPoints[i].Y + (int)Math.Round(pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(AS.fBoomAngle) * iTopViewBoomSidePixelToAdd / 15 / iTopViewBoomLengthPixel);
                        }
                        else
                        {
                            pRotatedTopViewBoomPoints[i].Y = pTopViewOriginalBoomDrawingPoints[i].Y - (int)Math.Round(pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(AS.fBoomAngle) * iTopViewBoomSidePixelToAdd / 15 / iTopViewBoomLengthPixel);
                        }
                    }
                    else if (pTopViewOriginalBoomDrawingPoints[i].Y < 0)
                    {
                        if (pTopViewOriginalBoomDrawingPoints[i].X > 0)
                        {
                            pRotatedTopViewBoomPoints[i].Y = pTopViewOriginalBoomDrawingPoints[i].Y - (int)Math.Round(pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(AS.fBoomAngle) * iTopViewBoomSidePixelToAdd / 15 / iTopViewBoomLengthPixel);
                        }
                        else
                        {
                            pRotatedTopViewBoomPoints[i].Y = pTopViewOriginalBoomDrawingPoints[i].Y + (int)Math.Round(pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(AS.fBoomAngle) * iTopViewBoomSidePixelToAdd / 15 / iTopViewBoomLengthPixel);
                        }
                    }
                    else
                    {
                        pRotatedTopViewBoomPoints[i].Y = pTopViewOriginalBoomDrawingPoints[i].Y;
                    }

                }
            }

            // Turns each point into a length and an angle from the origin, which is the form
            // UpdateFigures takes. This loop runs over the rotated array's full length.
            for (int i = 0; i < pRotatedTopViewBoomPoints.Length; i++)
            {
                // The length is the distance from (0,0): for (3,4) it is 5. The squares use the
                // Point's integer fields.
                fLengthTopViewBoomPointsToStartPoint[i] = (float)Math.Sqrt(pRotatedTopViewBoomPoints[i].X * pRotatedTopViewBoomPoints[i].X + pRotatedTopViewBoomPoints[i].Y * pRotatedTopViewBoomPoints[i].Y);

                // A point at the origin gets angle 0. This keeps the division below from getting a
                // zero length and producing NaN.
                if (fLengthTopViewBoomPointsToStartPoint[i] == 0)
                {
                    fTopViewBoomCurrentAngles[i] = 0;
                }
                else if (pRotatedTopViewBoomPoints[i].X < 0)
                {
                    // Acos only gives 0 to π, so points with negative X are mirrored to 2π − acos.
                    // For example, an acos of 1.0 becomes 6.2832 − 1.0 = 5.2832, giving a full 0
                    // to 2π range measured from pPosY.
                    fTopViewBoomCurrentAngles[i] = 6.2831855f - (float)Math.Acos(Math.Round((pRotatedTopViewBoomPoints[i].X * pPosY.X + pRotatedTopViewBoomPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthTopViewBoomPointsToStartPoint[i]), 5));
                }
                else
                {
                    // The cosine is the dot product with pPosY divided by both lengths. It is
                    // rounded to 5 decimals so float error cannot push it just outside [−1, 1],
                    // where Acos would return NaN.
                    fTopViewBoomCurrentAngles[i] = (float)Math.Acos(Math.Round((pRotatedTopViewBoomPoints[i].X * pPosY.X + pRotatedTopViewBoomPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthTopViewBoomPointsToStartPoint[i]), 5));
                }
            }

            // The same array is given as both input and ref output, so the angles just computed
            // are replaced by their turned values. The turn is ninety degrees plus the compass
            // angle, as for the non-2D body.
            UpdateExcavatorArrays.UpdateAngles(this.fTopViewBoomCurrentAngles, fNintyDegreesRadians + AS.fCompassAngle, ref this.fTopViewBoomCurrentAngles);
            // Rebuilds the points from the lengths computed above rather than stored originals,
            // around pTopViewBoomRotationPoint.
            UpdateExcavatorArrays.UpdateFigures(this.fTopViewBoomCurrentAngles, this.fLengthTopViewBoomPointsToStartPoint, this.pTopViewBoomRotationPoint, ref this.pRotatedTopViewBoomPoints);

            return this.pRotatedTopViewBoomPoints;
        }

        /// <summary>
        /// Articulated boom in top view, worked out exactly like the top-view boom but using
        /// AS.fArticBoomAngle, its own width and length pixel fields, and
        /// pTopViewArticBoomRotationPoint.
        /// </summary>
        public System.Drawing.Point[] ReturnTopViewArticBoomArrays()
        {
            // The same null and array-length rules apply as in the boom loop.
            for (int i = 0; i < pTopViewOriginalArticBoomDrawingPoints?.Length; i++)
            {
                pRotatedTopViewArticBoomPoints[i].X = (int)Math.Round(pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Cos(AS.fArticBoomAngle));

                if (AS.fArticBoomAngle > 0)
                {
                    if (pTopViewOriginalArticBoomDrawingPoints[i].Y > 0)
                    {
                        if (pTopViewOriginalArticBoomDrawingPoints[i].X > 0)
                        {
                            pRotatedTopViewArticBoomPoints[i].Y = pTopViewOriginalArticBoomDrawingPoints[i].Y + (int)Math.Round(pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(AS.fArticBoomAngle) * iTopViewArticBoomSidePixelToAdd / iTopViewArticBoomLengthPixel);
                        }
                        else
                        {
                            pRotatedTopViewArticBoomPoints[i].Y = pTopViewOriginalArticBoomDrawingPoints[i].Y - (int)Math.Round(pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(AS.fArticBoomAngle) * iTopViewArticBoomSidePixelToAdd / iTopViewArticBoomLengthPixel);
                        }
                    }
                    else if (pTopViewOriginalArticBoomDrawingPoints[i].Y < 0)
                    {
                        if (pTopViewOriginalArticBoomDrawingPoints[i].X > 0)
                        {
                            pRotatedTopViewArticBoomPoints[i].Y = pTopViewOriginalArticBoomDrawingPoints[i].Y - (int)Math.Round(pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(AS.fArticBoomAngle) * iTopViewArticBoomSidePixelToAdd / iTopViewArticBoomLengthPixel);
                        }
                        else
                        {
                            pRotatedTopViewArticBoomPoints[i].Y = pTopViewOriginalArticBoomDrawingPoints[i].Y + (int)Math.Round(pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(AS.fArticBoomAngle) * iTopViewArticBoomSidePixelToAdd / iTopViewArticBoomLengthPixel);
                        }
                    }
                    else
                    {
                        pRotatedTopViewArticBoomPoints[i].Y = pTopViewOriginalArticBoomDrawingPoints[i].Y;
                    }
                }
                else
                {
                    if (pTopViewOriginalArticBoomDrawingPoints[i].Y > 0)
                    {
                        if (pTopViewOriginalArticBoomDrawingPoints[i].X > 0)
                        {
                            pRotatedTopViewArticBoomPoints[i].Y = pTopViewOriginalArticBoomDrawingPoints[i].Y + (int)Math.Round(pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(AS.fArticBoomAngle) * iTopViewArticBoomSidePixelToAdd / 15 / iTopViewArticBoomLengthPixel);
                        }
                        else
                        {
                            pRotatedTopViewArticBoomPoints[i].Y = pTopViewOriginalArticBoomDrawingPoints[i].Y - (int)Math.Round(pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(AS.fArticBoomAngle) * iTopViewArticBoomSidePixelToAdd / 15 / iTopViewArticBoomLengthPixel);
                        }
                    }
                    else if (pTopViewOriginalArticBoomDrawingPoints[i].Y < 0)
                    {
                        if (pTopViewOriginalArticBoomDrawingPoints[i].X > 0)
                        {
                            pRotatedTopViewArticBoomPoints[i].Y = pTopViewOriginalArticBoomDrawingPoints[i].Y - (int)Math.Round(pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(AS.fArticBoomAngle) * iTopViewArticBoomSidePixelToAdd / 15 / iTopViewArticBoomLengthPixel);
                        }
                        else
                        {
                            pRotatedTopViewArticBoomPoints[i].Y = pTopViewOriginalArticBoomDrawingPoints[i].Y + (int)Math.Round(pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(AS.fArticBoomAngle) * iTopViewArticBoomSidePixelToAdd / 15 / iTopViewArticBoomLengthPixel);
                        }
                    }
                    else
                    {
                        pRotatedTopViewArticBoomPoints[i].Y = pTopViewOriginalArticBoomDrawingPoints[i].Y;
                    }

                }
            }

            for (int i = 0; i < pRotatedTopViewArticBoomPoints.Length; i++)
            {
                fLengthTopViewArticBoomPointsToStartPoint[i] = (float)Math.Sqrt(pRotatedTopViewArticBoomPoints[i].X * pRotatedTopViewArticBoomPoints[i].X + pRotatedTopViewArticBoomPoints[i].Y * pRotatedTopViewArticBoomPoints[i].Y);

                if (fLengthTopViewArticBoomPointsToStartPoint[i] == 0)
                {
                    fTopViewArticBoomCurrentAngles[i] = 0;
                }
                else if (pRotatedTopViewArticBoomPoints[i].X < 0)
                {
                    fTopViewArticBoomCurrentAngles[i] = 6.2831855f - (float)Math.Acos(Math.Round((pRotatedTopViewArticBoomPoints[i].X * pPosY.X + pRotatedTopViewArticBoomPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthTopViewArticBoomPointsToStartPoint[i]), 5));
                }
                else
                {
                    fTopViewArticBoomCurrentAngles[i] = (float)Math.Acos(Math.Round((pRotatedTopViewArticBoomPoints[i].X * pPosY.X + pRotatedTopViewArticBoomPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthTopViewArticBoomPointsToStartPoint[i]), 5));
                }
            }

            UpdateExcavatorArrays.UpdateAngles(this.fTopViewArticBoomCurrentAngles, fNintyDegreesRadians + AS.fCompassAngle, ref this.fTopViewArticBoomCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fTopViewArticBoomCurrentAngles, this.fLengthTopViewArticBoomPointsToStartPoint, this.pTopViewArticBoomRotationPoint, ref this.pRotatedTopViewArticBoomPoints);

            return this.pRotatedTopViewArticBoomPoints;
        }

        /// <summary>
        /// Arm in top view, like the boom but with its angle measured from ninety degrees:
        /// AS.fArmAngle − fNintyDegreesRadians is used everywhere.
        /// </summary>
        public System.Drawing.Point[] ReturnTopViewArmArrays()
        {
            for (int i = 0; i < pTopViewOriginalArmDrawingPoints?.Length; i++)
            {
                // An arm angle of exactly ninety degrees gives cos(0) = 1, so X is unchanged.
                // Angles either side of ninety shorten it equally.
                pRotatedTopViewArmPoints[i].X = (int)Math.Round(pTopViewOriginalArmDrawingPoints[i].X * Math.Cos(AS.fArmAngle - fNintyDegreesRadians));

                // The full-width branch applies only above ninety degrees. At or below ninety
                // degrees the /15 branch is used, where the sine of the shifted angle is zero or
                // negative.
                if (AS.fArmAngle > 0 + fNintyDegreesRadians)
                {
                    if (pTopViewOriginalArmDrawingPoints[i].Y > 0)
                    {
                        if (pTopViewOriginalArmDrawingPoints[i].X > 0)
                        {
                            pRotatedTopViewArmPoints[i].Y = pTopViewOriginalArmDrawingPoints[i].Y + (int)Math.Round(pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(AS.fArmAngle - fNintyDegreesRadians) * iTopViewArmSidePixelToAdd / iTopViewArmLengthPixel);
                        }
                        else
                        {
                            pRotatedTopViewArmPoints[i].Y = pTopViewOriginalArmDrawingPoints[i].Y - (int)Math.Round(pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(AS.fArmAngle - fNintyDegreesRadians) * iTopViewArmSidePixelToAdd / iTopViewArmLengthPixel);
                        }
                    }
                    else if (pTopViewOriginalArmDrawingPoints[i].Y < 0)
                    {
                        if (pTopViewOriginalArmDrawingPoints[i].X > 0)
                        {
                            pRotatedTopViewArmPoints[i].Y = pTopViewOriginalArmDrawingPoints[i].Y - (int)Math.Round(pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(AS.fArmAngle - fNintyDegreesRadians) * iTopViewArmSidePixelToAdd / iTopViewArmLengthPixel);
                        }
                        else
                        {
                            pRotatedTopViewArmPoints[i].Y = pTopViewOriginalArmDrawingPoints[i].Y + (int)Math.Round(pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(AS.fArmAngle - fNintyDegreesRadians) * iTopViewArmSidePixelToAdd / iTopViewArmLengthPixel);
                        }
                    }
                    else
                    {
                        pRotatedTopViewArmPoints[i].Y = pTopViewOriginalArmDrawingPoints[i].Y;
                    }
                }
                else
                {
                    if (pTopViewOriginalArmDrawingPoints[i].Y > 0)
                    {
                        if (pTopViewOriginalArmDrawingPoints[i].X > 0)
                        {
                            pRotatedTopViewArmPoints[i].Y = pTopViewOriginalArmDrawingPoints[i].Y + (int)Math.Round(pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(AS.fArmAngle - fNintyDegreesRadians) * iTopViewArmSidePixelToAdd / 15 / iTopViewArmLengthPixel);
                        }
                        else
                        {
                            pRotatedTopViewArmPoints[i].Y = pTopViewOriginalArmDrawingPoints[i].Y  - (int)Math.Round(pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(AS.fArmAngle - fNintyDegreesRadians) * iTopViewArmSidePixelToAdd / 15 / iTopViewArmLengthPixel);
                        }
                    }
                    else if (pTopViewOriginalArmDrawingPoints[i].Y < 0)
                    {
                        if (pTopViewOriginalArmDrawingPoints[i].X > 0)
                        {
                            pRotatedTopViewArmPoints[i].Y = pTopViewOriginalArmDrawingPoints[i].Y - (int)Math.Round(pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(AS.fArmAngle - fNintyDegreesRadians) * iTopViewArmSidePixelToAdd / 15 / iTopViewArmLengthPixel);
                        }
                        else
                        {
                            pRotatedTopViewArmPoints[i].Y = pTopViewOriginalArmDrawingPoints[i].Y + (int)Math.Round(pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(AS.fArmAngle - fNintyDegreesRadians) * iTopViewArmSidePixelToAdd / 15 / iTopViewArmLengthPixel);
                        }
                    }
                    else
                    {
                        pRotatedTopViewArmPoints[i].Y = pTopViewOriginalArmDrawingPoints[i].Y;
                    }

                }
            }

            for (int i = 0; i < pRotatedTopViewArmPoints.Length; i++)
            {
                fLengthTopViewArmPointsToStartPoint[i] = (float)Math.Sqrt(pRotatedTopViewArmPoints[i].X * pRotatedTopViewArmPoints[i].X + pRotatedTopViewArmPoints[i].Y * pRotatedTopViewArmPoints[i].Y);

                if (fLengthTopViewArmPointsToStartPoint[i] == 0)
                {
                    fTopViewArmCurrentAngles[i] = 0;
                }
                else if (pRotatedTopViewArmPoints[i].X < 0)
                {
                    fTopViewArmCurrentAngles[i] = 6.2831855f - (float)Math.Acos(Math.Round((pRotatedTopViewArmPoints[i].X * pPosY.X + pRotatedTopViewArmPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthTopViewArmPointsToStartPoint[i]), 5));
                }
                else
                {
                    fTopViewArmCurrentAngles[i] = (float)Math.Acos(Math.Round((pRotatedTopViewArmPoints[i].X * pPosY.X + pRotatedTopViewArmPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthTopViewArmPointsToStartPoint[i]), 5));
                }
            }

            UpdateExcavatorArrays.UpdateAngles(this.fTopViewArmCurrentAngles, fNintyDegreesRadians + AS.fCompassAngle, ref this.fTopViewArmCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fTopViewArmCurrentAngles, this.fLengthTopViewArmPointsToStartPoint, this.pTopViewArmRotationPoint, ref this.pRotatedTopViewArmPoints);

            return this.pRotatedTopViewArmPoints;
        }

        /// <summary>
        /// Bucket in top view: only the length is squashed by the shifted bucket angle. There is no
        /// width change, so there are no sign branches.
        /// </summary>
        public System.Drawing.Point[] ReturnTopViewBucketArrays()
        {

            for (int i = 0; i < pTopViewOriginalBucketDrawingPoints?.Length; i++)
            {
                // X is scaled by cos(AS.fBucketAngle − ninety degrees), and Y is copied unchanged
                // on the next line.
                pRotatedTopViewBucketPoints[i].X = (int)Math.Round(pTopViewOriginalBucketDrawingPoints[i].X * Math.Cos(AS.fBucketAngle - fNintyDegreesRadians));
                pRotatedTopViewBucketPoints[i].Y = pTopViewOriginalBucketDrawingPoints[i].Y;
            }

            for (int i = 0; i < pRotatedTopViewBucketPoints.Length; i++)
            {
                fLengthTopViewBucketPointsToStartPoint[i] = (float)Math.Sqrt(pRotatedTopViewBucketPoints[i].X * pRotatedTopViewBucketPoints[i].X + pRotatedTopViewBucketPoints[i].Y * pRotatedTopViewBucketPoints[i].Y);

                if (fLengthTopViewBucketPointsToStartPoint[i] == 0)
                {
                    fTopViewBucketCurrentAngles[i] = 0;
                }
                else if (pRotatedTopViewBucketPoints[i].X < 0)
                {
                    fTopViewBucketCurrentAngles[i] = 6.2831855f - (float)Math.Acos(Math.Round((pRotatedTopViewBucketPoints[i].X * pPosY.X + pRotatedTopViewBucketPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthTopViewBucketPointsToStartPoint[i]), 5));
                }
                else if (pRotatedTopViewBucketPoints[i].X >= 0)
                {
                    fTopViewBucketCurrentAngles[i] = (float)Math.Acos(Math.Round((pRotatedTopViewBucketPoints[i].X * pPosY.X + pRotatedTopViewBucketPoints[i].Y * pPosY.Y) / (fLengthPosY * fLengthTopViewBucketPointsToStartPoint[i]), 5));
                }
            }

            // Turned by ninety degrees plus the compass angle, matching the boom, articulated boom
            // and arm, so the parts point the same way.
            UpdateExcavatorArrays.UpdateAngles(this.fTopViewBucketCurrentAngles, fNintyDegreesRadians + AS.fCompassAngle, ref this.fTopViewBucketCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fTopViewBucketCurrentAngles, this.fLengthTopViewBucketPointsToStartPoint, this.pTopViewBucketRotationPoint, ref this.pRotatedTopViewBucketPoints);

            return this.pRotatedTopViewBucketPoints;
        }

        /// <summary>
        /// Bucket-view outline. It is turned by the bucket's tilt against the ground, then turned
        /// again by the bucket angle by the maths library.
        /// </summary>
        public System.Drawing.Point[] ReturnUpdatedBucketViewArrays()
        {
            // Uses AS.fBucketTiltAngleComparedToGround, not AS.fBucketAngle, for the first turn.
            UpdateExcavatorArrays.UpdateAngles(this.fBucketViewOriginalAngles, AS.fBucketTiltAngleComparedToGround, ref this.fBucketViewCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(this.fBucketViewCurrentAngles, this.fLengthOriginalBucketViewPointsToRotationPoint, this.pBucketViewBucketRotationPoint, ref this.pRotatedBucketViewBucketPoints);
            // Runs after UpdateFigures and changes pRotatedBucketViewBucketPoints in place by ref,
            // using pBucketRotationPoint and AS.fBucketAngle. Running these two steps in the other
            // order would let UpdateFigures overwrite this result.
            TorlaLin.Mathematics.MathLibrary.RotatePointIntoScreen(this.pBucketRotationPoint, ref this.pRotatedBucketViewBucketPoints, AS.fBucketAngle);
            return this.pRotatedBucketViewBucketPoints;
        }

    }
}
