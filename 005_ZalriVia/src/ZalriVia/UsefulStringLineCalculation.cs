using TorlaLin.Mathematics;
using TorlaLin;
using TorlaLin.Forms;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;
using Microsoft.DirectX;
using System;
using ZalriVia.Business.Kinematics;

namespace ZalriVia
{
    /// <summary>
    /// Kent ned att kolla fram de vectorer som används i programmet.
    /// </summary>
    public class UsefulStringLineCalculation
    {
        //Variabler 
        private readonly float fDistanceToWhereProfileNOK = 0.01f;                          //antal meter som min minmumnsökning ska använda

        /// <summary>
        /// Ground distance to the nearest vertex or clothoid parameter point from the last search.
        /// FindNearestPointOnStringLineWithStartPointKnown also overwrites it, and
        /// DoRestOfCalculationsStingLine compares it against the distance to the segment foot
        /// point.
        /// </summary>
        public float fDistanceFromNearestPoint;
        /// <summary>
        /// Holds an index into vVectorWithProfileNumber: the vertex closest in X–Z, set by
        /// FindNearestPointOnStringLine and read by DoRestOfCalculationsStingLine.
        /// </summary>
        public int iNearestCenterLine;                                                      //Hur nära en instanserad centerlinje är från den sökta koordinaten

        /// <summary>
        /// Index of the neighbour, one below or one above iNearestCenterLine, whose segment gave
        /// the chosen foot point. It is set only inside FindClosestPointOnLinesAndSetAllVAlues and
        /// then used for direction and normal.
        /// </summary>
        private int iSecondNearest;                                                         //Det andra profilLinjen som används för att söka

        /// <summary>
        /// Filled by FindSecondPoint in the clothoid path. FindProfileNumberAndCoordinate receives
        /// fDistanceFromNearestPoint as its first-side distance, and its parameter of this name is
        /// a separate local.
        /// </summary>
        private float fDistanceFromFirstLine = 0f;                                          //Hur långt ifrån den sökta koordinaten det första linjeavHaret till högerlinjen
        /// <summary>
        /// Filled by FindSecondPoint and passed to FindProfileNumberAndCoordinate as the
        /// second-side distance, which weights the first profile-number estimate.
        /// </summary>
        private float fDistanceFromSecondLine = 0f;                                         //Hur långt ifrån den sökta koordinaten det andra linjeavståndet till högerlinjen

        /// <summary>
        /// Scratch vector holding the nearest vertex minus the neighbour vertex, from which
        /// DoRestOfCalculationsStingLine builds the normal point.
        /// </summary>
        private Vector3 vTempForEquations = new Vector3(0, 0, 0);
        /// <summary>
        /// Scratch results for the segments toward index+1 and index-1.
        /// FindClosestPointOnLinesAndSetAllVAlues fills both and copies the closer one into the
        /// caller's result.
        /// </summary>
        private ProfileNumberDistanceAndCoordinate TempNearestPlussOne = new ProfileNumberDistanceAndCoordinate();
        private ProfileNumberDistanceAndCoordinate TempNearestMinusOne = new ProfileNumberDistanceAndCoordinate();

        /// <summary>
        /// The constructor for the class
        /// </summary>
        /// <param name="stringLineArrayIncomin"></param>
        public UsefulStringLineCalculation(StringLines[] stringLineArrayIncomin)
        {
        }

        /// <summary>
        /// This function calculates the profilenumber and distance from a singleline to a vector from the bucket
        /// </summary>
        /// <param name="vCoordinateIncoming"></param>
        /// <param name="stringLineIncoming"></param>
        /// <param name="CenterLineProfileNumberDistanceAndCoordinate"></param>
        public void FindAllInfoCenterLine(Vector3 vCoordinateIncoming, StringLines stringLineIncoming, ref ProfileNumberDistanceAndCoordinate CenterLineProfileNumberDistanceAndCoordinate)
        {
            // An interior point needs a vertex on both sides, so with two or fewer vertices the
            // ref result is returned untouched.
            if (stringLineIncoming.vVectorWithProfileNumber.Length <= 2) return;                        //if theres is not enought of info dont do the calculation.

            // Must run first: it sets the fDistanceFromNearestPoint and iNearestCenterLine fields
            // that the next call reads.
            FindNearestPointOnStringLine(vCoordinateIncoming, out fDistanceFromNearestPoint, out iNearestCenterLine, stringLineIncoming);
            DoRestOfCalculationsStingLine(vCoordinateIncoming, stringLineIncoming, ref CenterLineProfileNumberDistanceAndCoordinate);
        }

        /// <summary>
        /// This function calculates the profilenumber and distance from a clothoid linje
        /// </summary>
        /// <param name="vCoordinateIncoming"></param>
        /// <param name="clothoidLineIncoming"></param>
        /// <param name="CenterLineProfileNumberDistanceAndCoordinate"></param>
        public bool FindAllInfoCenterLine(dVector3 vCoordinateIncoming, ClothoidLine clothoidLineIncoming, ref ProfileNumberDistanceAndCoordinate CenterLineProfileNumberDistanceAndCoordinate)
        {
            // With zero or one parameter point nothing is computed, and the method returns the
            // bInsideProfile value already in the caller's struct.
            if (clothoidLineIncoming.clothoidParams.Length > 1) //if theres is not enought of info dont do the calculation.
            {
                // Finds the nearest parameter point by X–Y distance. Its index goes straight into
                // the result so FindSecondPoint can start from it.
                FindNearestPointOnClothoid(vCoordinateIncoming, out fDistanceFromNearestPoint, out CenterLineProfileNumberDistanceAndCoordinate.iNearestPointClothoidLine, clothoidLineIncoming);
                // Sets bInsideProfile, the second point index and the two side distances through
                // MathLibrary.
                FindSecondPoint(vCoordinateIncoming, clothoidLineIncoming, ref CenterLineProfileNumberDistanceAndCoordinate, out fDistanceFromSecondLine, out fDistanceFromFirstLine);
                if (!CenterLineProfileNumberDistanceAndCoordinate.bInsideProfile) return CenterLineProfileNumberDistanceAndCoordinate.bInsideProfile; //this is set to false in the previous function and save some calculations when this is removed

                FindProfileNumberAndCoordinate(ref CenterLineProfileNumberDistanceAndCoordinate, clothoidLineIncoming, fDistanceFromNearestPoint, fDistanceFromSecondLine, vCoordinateIncoming);   //Test out some calculations to see what direction is near the center line
                // The height lookup comes last because it reads the profile number written by the
                // iterative search.
                MathLibrary.GetHeightFromStationNumber(clothoidLineIncoming, ref CenterLineProfileNumberDistanceAndCoordinate);
            }
            return CenterLineProfileNumberDistanceAndCoordinate.bInsideProfile;
        }

        /// <summary>
        /// Converges on the station whose perpendicular passes through the coordinate, then writes
        /// the foot point, profile number, ground distance, direction and normal into centProfCoor.
        /// The first guess is a distance-weighted interpolation between the two parameter points.
        /// The loop then moves the station along the line by the remaining offset until that offset
        /// is within fDistanceToWhereProfileNOK.
        /// </summary>
        private void FindProfileNumberAndCoordinate(ref ProfileNumberDistanceAndCoordinate centProfCoor, ClothoidLine clothoidLineIncoming, float fDistanceFromFirstLine, float fDistanceFromSecondLine, dVector3 dCoordinateIncoming)
        {
            // Orders the pair so the nearest index is the lower one. The distances swap with the
            // indices so each stays with its own point, and the interpolation below then runs from
            // the lower to the higher profile number.
            if (centProfCoor.iSecondPointClothoidLine < centProfCoor.iNearestPointClothoidLine)
            {
                int iTemp = centProfCoor.iNearestPointClothoidLine;
                centProfCoor.iNearestPointClothoidLine = centProfCoor.iSecondPointClothoidLine;
                centProfCoor.iSecondPointClothoidLine = iTemp;

                float fTempDist = fDistanceFromFirstLine;
                fDistanceFromFirstLine = fDistanceFromSecondLine;
                fDistanceFromSecondLine = fTempDist;
            }

            double dStartProfileNumber = clothoidLineIncoming.clothoidParams[centProfCoor.iNearestPointClothoidLine].dProfileNumber;
            double dSecondPointProfileNumber = clothoidLineIncoming.clothoidParams[centProfCoor.iSecondPointClothoidLine].dProfileNumber;

            // The guess is weighted by the first-side distance. With profile numbers 100 and 120
            // and distances 3 and 7, it is 100 + 20*3/10 = 106.
            double dTempProfileNumberToUse = (dStartProfileNumber) + (((dSecondPointProfileNumber - dStartProfileNumber) * fDistanceFromFirstLine) / (fDistanceFromFirstLine + fDistanceFromSecondLine));

            dVector3 dVector3StartingPoint = new dVector3();
            dVector3 dVectorCalculationPoint = new dVector3();
            dVector3 vTempPoint = new dVector3();
            int iIterations = 0;
            Vector3 vTempDirection = new Vector3(0, 0, 0);

            // A large starting value, so the first pass always counts as an improvement.
            float fLowestDistanceFromPrevLoop = 10000;
            double dLowestProfileNumberFromPrevLoop = 0;
            // True while the search steps toward higher station numbers, false while it steps
            // back; it flips each time a step makes the offset worse.
            bool bCentProfCoordinateAfterProfileNull = true;

            do
            {
                // The points at the station and one step length further along give the local
                // tangent.
                MathLibrary.GetXYCoordinateFromStationNumber(clothoidLineIncoming, dTempProfileNumberToUse, ref dVector3StartingPoint);
                MathLibrary.GetXYCoordinateFromStationNumber(clothoidLineIncoming, dTempProfileNumberToUse + TorlaLin.Forms.MainMenu.MainMenuForm.dStepLengthClothoidCalc, ref dVectorCalculationPoint);

                dVectorCalculationPoint = MathLibrary.GetUnitVector(dVector3StartingPoint.X, dVector3StartingPoint.Y, dVectorCalculationPoint);
                vTempDirection = dVectorCalculationPoint.GetVector3();

                // Rotating the tangent gives the normal, and the two points built along it define
                // the line the coordinate is measured against.
                MathLibrary.ChangeDirectionOfVectorNintyDeegres(ref dVectorCalculationPoint);

                dVector3 gStart = MathLibrary.GetCoordinateInSameDirectionAsUnitVector(dVector3StartingPoint.X, dVector3StartingPoint.Y, dVectorCalculationPoint);
                vTempPoint = MathLibrary.GetCoordinateInOppositeDirectionAsUnitVector(dVector3StartingPoint.X, dVector3StartingPoint.Y, dVectorCalculationPoint);

                // The offset returned by MathLibrary serves as both the convergence measure and
                // the next step length.
                fDistanceFromFirstLine = (float)MathLibrary.CalculateDistanceFromVector(gStart, vTempPoint, dCoordinateIncoming);

                if (bCentProfCoordinateAfterProfileNull)
                {
                    // An offset worse than the best so far means the step overshot, so the station
                    // falls back to the best one and the direction reverses. Trace: with best 0.4
                    // at 106 moving up, 106.4 gives 0.6, so the search returns to 106 and the next
                    // pass steps down by 0.4.
                    if (fLowestDistanceFromPrevLoop < fDistanceFromFirstLine)
                    {
                        bCentProfCoordinateAfterProfileNull = false;
                        dTempProfileNumberToUse = dLowestProfileNumberFromPrevLoop;
                        fDistanceFromFirstLine = fLowestDistanceFromPrevLoop;
                    }
                    else
                    {
                        // An improvement is remembered and the station advances by the offset just
                        // measured, so steps shrink as the offset shrinks.
                        dLowestProfileNumberFromPrevLoop = dTempProfileNumberToUse;
                        dTempProfileNumberToUse += fDistanceFromFirstLine;
                        fLowestDistanceFromPrevLoop = fDistanceFromFirstLine;
                    }

                }
                else
                {
                    // The same rule, mirrored for the downward direction: a worse result sends the
                    // search upward again from the best station.
                    if (fLowestDistanceFromPrevLoop < fDistanceFromFirstLine)
                    {
                        bCentProfCoordinateAfterProfileNull = true;
                        dTempProfileNumberToUse = dLowestProfileNumberFromPrevLoop;
                        fDistanceFromFirstLine = fLowestDistanceFromPrevLoop;
                    }
                    else
                    {
                        dLowestProfileNumberFromPrevLoop = dTempProfileNumberToUse;
                        dTempProfileNumberToUse -= fDistanceFromFirstLine;
                        fLowestDistanceFromPrevLoop = fDistanceFromFirstLine;
                    }
                }

                // Caps the walk: once more than 30 passes have been counted, the loop ends on the
                // station it has reached, even if the tolerance was not met.
                if (iIterations > 30)
                {
                    break;
                }

                iIterations++;
            } while (fDistanceFromFirstLine > fDistanceToWhereProfileNOK);

            // Clothoid X–Y maps into the X–Z plane with the axes crossed: X takes the clothoid Y
            // and Z takes the clothoid X. Y is left as it was here.
            centProfCoor.Coordinate.X = (float)(dVector3StartingPoint.Y);
            centProfCoor.Coordinate.Z = (float)(dVector3StartingPoint.X);
            // Ground distance from the coordinate to the foot point just placed.
            centProfCoor.dDistanceFromVector = MathLibrary.GetGroundDistanceBetweenVectors(dCoordinateIncoming, centProfCoor.Coordinate);
            centProfCoor.dProfileNumber = dTempProfileNumberToUse;
            centProfCoor.vNormalCoordinate = dVectorCalculationPoint.GetVector3();
            centProfCoor.dProfileNumber = dTempProfileNumberToUse;
            // The direction angle comes from the tangent before it is negated below.
            centProfCoor.fDirection = MathLibrary.GetDirectionFromCoordinates(vTempDirection);

            centProfCoor.vCenterLineDirectionVector.X = vTempDirection.X;
            centProfCoor.vCenterLineDirectionVector.Y = vTempDirection.Y;
            centProfCoor.vCenterLineDirectionVector.Z = vTempDirection.Z;

            centProfCoor.vStartPointCenterLineDirectionVector.X = centProfCoor.Coordinate.X;
            centProfCoor.vStartPointCenterLineDirectionVector.Z = centProfCoor.Coordinate.Z;

            // Both the normal and the stored tangent are reversed, so the stored vectors point the
            // opposite way to the ones built in the loop.
            centProfCoor.vNormalCoordinate.X = -centProfCoor.vNormalCoordinate.X;
            centProfCoor.vNormalCoordinate.Y = -centProfCoor.vNormalCoordinate.Y;
            centProfCoor.vNormalCoordinate.Z = -centProfCoor.vNormalCoordinate.Z;

            centProfCoor.vCenterLineDirectionVector.X = -centProfCoor.vCenterLineDirectionVector.X;
            centProfCoor.vCenterLineDirectionVector.Y = -centProfCoor.vCenterLineDirectionVector.Y;
            centProfCoor.vCenterLineDirectionVector.Z = -centProfCoor.vCenterLineDirectionVector.Z;
        }

        /// <summary>
        /// MathLibrary receives the nearest index and returns whether the coordinate lies within
        /// the profile, filling the two side distances and further fields of the ref result. The
        /// out parameters reach it in first-then-second order, so each one lands in the variable of
        /// the same name.
        /// </summary>
        private void FindSecondPoint(dVector3 dCoordinateIncoming, ClothoidLine clothoidLineIncoming, ref ProfileNumberDistanceAndCoordinate profDistIncoming, out float fDistanceFromSecondLine, out float fDistanceFromFirstLine)
        {
            profDistIncoming.bInsideProfile = MathLibrary.CreateNintyDeegreePointingRightUnitVectors(clothoidLineIncoming, profDistIncoming.iNearestPointClothoidLine, dCoordinateIncoming, out fDistanceFromFirstLine, out fDistanceFromSecondLine, ref profDistIncoming);
        }

        /// <summary>
        /// Finishes the polyline path using iNearestCenterLine from FindNearestPointOnStringLine.
        /// It projects onto the neighbouring segments, falls back to the vertex when that is
        /// closer, and derives a direction and a normal point from the chosen segment.
        /// </summary>
        private void DoRestOfCalculationsStingLine(Vector3 vCoordinateIncoming, StringLines stringLineIncoming, ref ProfileNumberDistanceAndCoordinate CenterLineProfileNumberDistanceAndCoordinate)
        {
            FindClosestPointOnLinesAndSetAllVAlues(stringLineIncoming, vCoordinateIncoming, ref CenterLineProfileNumberDistanceAndCoordinate, iNearestCenterLine);
            // When every segment projection falls outside its segment, the distance is 10000 and
            // the vertex wins. The vertex also wins when it is strictly nearer than the foot
            // point.
            if (fDistanceFromNearestPoint < CenterLineProfileNumberDistanceAndCoordinate.dDistanceFromVector)
            {
                CenterLineProfileNumberDistanceAndCoordinate.dDistanceFromVector = fDistanceFromNearestPoint;
                CenterLineProfileNumberDistanceAndCoordinate.Coordinate = stringLineIncoming.vVectorWithProfileNumber[iNearestCenterLine].dCoordinate;
                CenterLineProfileNumberDistanceAndCoordinate.dProfileNumber = stringLineIncoming.vVectorWithProfileNumber[iNearestCenterLine].dProfileNumber;
            }
            // Direction is always taken from the lower index to the higher one, so it follows
            // increasing array order whichever neighbour was chosen.
            if (iNearestCenterLine < iSecondNearest)
            {
                CenterLineProfileNumberDistanceAndCoordinate.fDirection = MathLibrary.GetDirectionFromCoordinates(stringLineIncoming.vVectorWithProfileNumber[iNearestCenterLine].dCoordinate, stringLineIncoming.vVectorWithProfileNumber[iSecondNearest].dCoordinate);
            }
            else
            {
                CenterLineProfileNumberDistanceAndCoordinate.fDirection = MathLibrary.GetDirectionFromCoordinates(stringLineIncoming.vVectorWithProfileNumber[iSecondNearest].dCoordinate, stringLineIncoming.vVectorWithProfileNumber[iNearestCenterLine].dCoordinate);
            }
            // The normal point is the foot point offset by the segment vector turned 90 degrees in
            // X–Z, with a length equal to the segment length. Because the vector runs from
            // neighbour to nearest, its side flips with the neighbour. Nearest (0,0,0) and
            // neighbour (10,0,0) give (-10,0,0), which puts the point at Coordinate.Z - 10.
            vTempForEquations = Vector3.Subtract(stringLineIncoming.vVectorWithProfileNumber[iNearestCenterLine].dCoordinate, stringLineIncoming.vVectorWithProfileNumber[iSecondNearest].dCoordinate);
            CenterLineProfileNumberDistanceAndCoordinate.vNormalCoordinate.X = CenterLineProfileNumberDistanceAndCoordinate.Coordinate.X - vTempForEquations.Z;
            CenterLineProfileNumberDistanceAndCoordinate.vNormalCoordinate.Z = CenterLineProfileNumberDistanceAndCoordinate.Coordinate.Z + vTempForEquations.X;

            // The two indices identify the segment that produced the result.
            CenterLineProfileNumberDistanceAndCoordinate.iNearestPointVector3Array = iNearestCenterLine;
            CenterLineProfileNumberDistanceAndCoordinate.iSecondPointVector3Array = iSecondNearest;
        }


        /// <summary>
        /// Calculates the distance from xz between incoming position and all positions in the vector and find out distance, direction, and height change.
        /// </summary>
        /// <param name="stringLineIncoming"></param>
        /// <param name="vCoordinateIncoming"></param>
        /// <param name="profileNumberDistanceAndCoordinateIncoming"></param>
        /// <param name="iNumberToCheck"></param>
        public void FindClosestPointOnLinesAndSetAllVAlues(StringLines stringLineIncoming, Vector3 vCoordinateIncoming, ref ProfileNumberDistanceAndCoordinate profileNumberDistanceAndCoordinateIncoming, int iNumberToCheck)
        {
            // Picks which neighbouring segment of vertex iNumberToCheck the coordinate projects
            // onto, and copies that result into the ref argument with an interpolated profile
            // number and height. At index 0 only the segment to index 1 exists, so it is used
            // without comparison; this needs at least two vertices.
            if (iNumberToCheck - 1 < 0) //out of bounds towards zero use iNumberToCheck and plus one
            {
                iSecondNearest = iNumberToCheck + 1;
                GetDistanceFromVector(stringLineIncoming.vVectorWithProfileNumber[iNumberToCheck], stringLineIncoming.vVectorWithProfileNumber[iSecondNearest], vCoordinateIncoming, ref profileNumberDistanceAndCoordinateIncoming);
                SetProfileNumberAndHeight(stringLineIncoming.vVectorWithProfileNumber[iNumberToCheck], stringLineIncoming.vVectorWithProfileNumber[iSecondNearest], ref profileNumberDistanceAndCoordinateIncoming);
                return;
            }
            else if (iNumberToCheck == (stringLineIncoming.vVectorWithProfileNumber.Length - 1))//out of bounds away from zero use and minus one
            {
                // At the last vertex, only the segment back to the previous vertex exists.
                iSecondNearest = iNumberToCheck - 1;
                GetDistanceFromVector(stringLineIncoming.vVectorWithProfileNumber[iNumberToCheck], stringLineIncoming.vVectorWithProfileNumber[iSecondNearest], vCoordinateIncoming, ref profileNumberDistanceAndCoordinateIncoming);
                SetProfileNumberAndHeight(stringLineIncoming.vVectorWithProfileNumber[iNumberToCheck], stringLineIncoming.vVectorWithProfileNumber[iSecondNearest], ref profileNumberDistanceAndCoordinateIncoming);
                return;
            }
            // For an interior vertex, both adjacent segments are tried, writing into the scratch
            // fields.
            GetDistanceFromVector(stringLineIncoming.vVectorWithProfileNumber[iNumberToCheck], stringLineIncoming.vVectorWithProfileNumber[iNumberToCheck - 1], vCoordinateIncoming, ref this.TempNearestMinusOne);
            GetDistanceFromVector(stringLineIncoming.vVectorWithProfileNumber[iNumberToCheck], stringLineIncoming.vVectorWithProfileNumber[iNumberToCheck + 1], vCoordinateIncoming, ref this.TempNearestPlussOne);

            // The strictly smaller distance wins. On a tie, including both being 10000 when
            // neither projection lands on its segment, the segment to the previous vertex is kept.
            if (this.TempNearestMinusOne.dDistanceFromVector > this.TempNearestPlussOne.dDistanceFromVector)
            {
                iSecondNearest = iNumberToCheck + 1;
                profileNumberDistanceAndCoordinateIncoming = this.TempNearestPlussOne;
                SetProfileNumberAndHeight(stringLineIncoming.vVectorWithProfileNumber[iNumberToCheck], stringLineIncoming.vVectorWithProfileNumber[iSecondNearest], ref profileNumberDistanceAndCoordinateIncoming);
                return;
            }
            else
            {
                iSecondNearest = iNumberToCheck - 1;
                profileNumberDistanceAndCoordinateIncoming = this.TempNearestMinusOne;
                SetProfileNumberAndHeight(stringLineIncoming.vVectorWithProfileNumber[iNumberToCheck], stringLineIncoming.vVectorWithProfileNumber[iSecondNearest], ref profileNumberDistanceAndCoordinateIncoming);
                return;
            }
        }

        /// <summary>
        /// Linear interpolation by ground distance along the segment: the foot point's X–Z distance
        /// from the first point, divided by the segment's X–Z length, scales both profile number
        /// and height. With profile numbers 100 and 110, heights 5 and 7, a 10 m segment and a foot
        /// point 4 m from the first point, the result is 104 and Y 5.8.
        /// </summary>
        public void SetProfileNumberAndHeight(Vector3_W_Profilenumber vFirstPointIncoming, Vector3_W_Profilenumber vSecondPointIncoming, ref ProfileNumberDistanceAndCoordinate profdistIncoming)
        {
            profdistIncoming.dProfileNumber = vFirstPointIncoming.dProfileNumber + (vSecondPointIncoming.dProfileNumber - vFirstPointIncoming.dProfileNumber) * dVector3.DistanceFromXZ(vFirstPointIncoming.dCoordinate, profdistIncoming.Coordinate) / dVector3.DistanceFromXZ(vFirstPointIncoming.dCoordinate, vSecondPointIncoming.dCoordinate);
            profdistIncoming.Coordinate.Y = (float)(vFirstPointIncoming.dCoordinate.Y + (vSecondPointIncoming.dCoordinate.Y - vFirstPointIncoming.dCoordinate.Y) * dVector3.DistanceFromXZ(vFirstPointIncoming.dCoordinate, profdistIncoming.Coordinate) / dVector3.DistanceFromXZ(vFirstPointIncoming.dCoordinate, vSecondPointIncoming.dCoordinate));
        }

        /// <summary>
        /// This function finds the closet profilenumber in a stringline from the coordinate sent in.
        /// </summary>
        /// <param name="vCoordinateIncoming"></param>
        /// <param name="fDistanceFromNearestPoint"></param>
        /// <param name="iNearest"></param>
        /// <param name="stringLineIncoming"></param>
        public void FindNearestPointOnStringLine(Vector3 vCoordinateIncoming, out float fDistanceFromNearestPoint, out int iNearest, StringLines stringLineIncoming)
        {
            // Scans every vertex in X–Z. Because the start value is 10000, a vertex only counts if
            // it is nearer than that; with none, or an empty array, index 0 and 10000 come back.
            // Ties keep the lower index since the comparison is strict.
            fDistanceFromNearestPoint = 10000f;                                                                     //Inital value
            iNearest = 0;
            for (int i = 0; i < stringLineIncoming.vVectorWithProfileNumber.Length; i++)                                               //for all positions in the g_Vector2List
            {
                float fTempDistance = dVector3.DistanceFromXZ(vCoordinateIncoming, stringLineIncoming.vVectorWithProfileNumber[i].dCoordinate);
                if (fTempDistance < fDistanceFromNearestPoint)
                {
                    fDistanceFromNearestPoint = fTempDistance;
                    iNearest = i;
                }
            }
        }

        public void FindNearestPointOnClothoid(dVector3 vCoordinateIncoming, out float fDistanceFromNearestPoint, out int iNearest, ClothoidLine clothoidLineIncoming)
        {
            // The same linear scan as the polyline version, but distances are measured in X–Y
            // against the clothoid parameter points.
            fDistanceFromNearestPoint = 10000f;                                                                     //Inital value
            iNearest = 0;
            for (int i = 0; i < clothoidLineIncoming.clothoidParams.Length; i++)                                               //for all positions in the g_Vector2List
            {
                float fTempDistance = (float)dVector3.DistanceFromXY(vCoordinateIncoming, clothoidLineIncoming.clothoidParams[i].X, clothoidLineIncoming.clothoidParams[i].Y);
                if (fTempDistance < fDistanceFromNearestPoint)
                {
                    fDistanceFromNearestPoint = fTempDistance;
                    iNearest = i;
                }
            }
        }

        /// <summary>
        /// This function finds the closet profilenumber in a stringline from the coordinate sent in.
        /// </summary>
        /// <param name="vCoordinateIncoming"></param>
        /// <param name="iNearestIncoming"></param>
        /// <param name="stringLineIncoming"></param>
        public int FindNearestPointOnStringLineWithStartPointKnown(Vector3 vCoordinateIncoming, int iNearestIncoming, StringLines stringLineIncoming)
        {
            // Searches outward from a known index, checking index+K and index-K on each ring K. It
            // stops at the first ring where neither side beats the best distance so far, so it
            // finds the first local minimum around the start rather than a global one. The best
            // distance is left in the fDistanceFromNearestPoint field.
            int iTemp = 0;
            fDistanceFromNearestPoint = 10000f;                                                                     //Inital value

            for (int K = 0; K < stringLineIncoming.vVectorWithProfileNumber.Length; K++)                                       //for all positions in the g_Vector2List
            {
                // A side past either end of the array keeps 10000 and so never wins.
                float fTempDistancePlus = 10000f;
                float fTempDistanceMinus = 10000f;

                if (iNearestIncoming + K < stringLineIncoming.vVectorWithProfileNumber.Length)                                 //if the values arent out of bounds
                {
                    fTempDistancePlus = dVector3.DistanceFromXZ(vCoordinateIncoming, stringLineIncoming.vVectorWithProfileNumber[iNearestIncoming + K].dCoordinate);
                }
                if (iNearestIncoming - K >= 0)                                                                  //if the values arent out of bounds
                {
                    fTempDistanceMinus = dVector3.DistanceFromXZ(vCoordinateIncoming, stringLineIncoming.vVectorWithProfileNumber[iNearestIncoming - K].dCoordinate);
                }

                // Trace from index 5 with distances 3 at 5, 2 at 6, 4 at 4, 2.5 at 7 and 5 at 3.
                // Ring 0 gives 3 and offset 0, ring 1 gives 2 and offset 1, and ring 2 improves
                // neither side, so the search stops and returns 1.
                if (fTempDistancePlus < this.fDistanceFromNearestPoint || fTempDistanceMinus < this.fDistanceFromNearestPoint)
                {
                    // On equal distances the lower-index side wins; at ring 0 both sides are the
                    // start vertex, so the offset is still 0.
                    if (fTempDistancePlus < fTempDistanceMinus)
                    {
                        fDistanceFromNearestPoint = fTempDistancePlus;
                        iTemp = K;
                    }
                    else
                    {
                        fDistanceFromNearestPoint = fTempDistanceMinus;
                        iTemp = -K;
                    }
                }
                else
                {
                    break;
                }
            }
            // The returned value is an offset from the start index (K or -K), not an absolute array
            // index.
            return iTemp;
        }

        /// <summary>
        /// Projects the coordinate onto segment first→second in the X–Z plane. u is dot(P−A,
        /// B−A)/|B−A|², which is 0 at the first point and 1 at the second. For A(0,0), B(10,0) and
        /// P(4,3), u = 40/100 = 0.4, the foot point is (4,0) and the distance is 3.
        /// </summary>
        public void GetDistanceFromVector(Vector3_W_Profilenumber vFirstPoint, Vector3_W_Profilenumber vSecondPoint, Vector3 vCoordinateToCheckFrom, ref ProfileNumberDistanceAndCoordinate profDistIncoming)
        {
            float u = (((vCoordinateToCheckFrom.X - vFirstPoint.dCoordinate.X) * (vSecondPoint.dCoordinate.X - vFirstPoint.dCoordinate.X)) + ((vCoordinateToCheckFrom.Z - vFirstPoint.dCoordinate.Z) * (vSecondPoint.dCoordinate.Z - vFirstPoint.dCoordinate.Z))) / ((float)Math.Pow(Math.Sqrt(Math.Pow(vSecondPoint.dCoordinate.X - vFirstPoint.dCoordinate.X, 2) + Math.Pow(vSecondPoint.dCoordinate.Z - vFirstPoint.dCoordinate.Z, 2)), 2));

            // A foot point beyond either end leaves Coordinate unchanged, and the 10000 distance
            // makes callers prefer any other candidate.
            if (u < 0 || u > 1)
            {
                profDistIncoming.bInsideProfile = false;                                    //set that this is outside of the profile
                profDistIncoming.dDistanceFromVector = 10000;                               //set a large distance
                return;
            }

            profDistIncoming.bInsideProfile = true;
            // Only X and Z are set; in FindClosestPointOnLinesAndSetAllVAlues,
            // SetProfileNumberAndHeight fills Y afterwards.
            profDistIncoming.Coordinate.X = vFirstPoint.dCoordinate.X + u * (vSecondPoint.dCoordinate.X - vFirstPoint.dCoordinate.X);
            profDistIncoming.Coordinate.Z = vFirstPoint.dCoordinate.Z + u * (vSecondPoint.dCoordinate.Z - vFirstPoint.dCoordinate.Z);
            profDistIncoming.dDistanceFromVector = dVector3.DistanceFromXZ(profDistIncoming.Coordinate, vCoordinateToCheckFrom);
        }
        /// <summary>
        /// The actual function that calculates the distance from the vecto to robotens line.
        /// This function also out puts the closes calculated position of the buckits coordinate in this profil
        /// x1 & y1 == p1 == First and iNearestIncoming index of the double array iNearestIncomingList
        /// x2 & y2 == p2 == Second indexed used in the function
        /// x3 & y3 == Pa == Bucket
        /// </summary>
        public float fCalculateDistanceFromVector(Vector3 vFirstPoint, Vector3 vSecondPoint, Vector3 vBucketPoint)
        {
            // Perpendicular X–Z distance from the bucket point to the infinite line through the
            // two points: the absolute 2D cross product divided by the segment length. Unlike
            // GetDistanceFromVector, it does not clamp to the segment. For (0,0), (10,0) and (4,3)
            // it gives |10·(0−3) − (0−4)·0| / 10 = 3.
            return (float)(Math.Abs((vSecondPoint.X - vFirstPoint.X) * (vFirstPoint.Z - vBucketPoint.Z) - (vFirstPoint.X - vBucketPoint.X) * (vSecondPoint.Z - vFirstPoint.Z)) / Math.Sqrt(Math.Pow(vSecondPoint.X - vFirstPoint.X, 2) + Math.Pow(vSecondPoint.Z - vFirstPoint.Z, 2)));
        }

        /// <summary>
        /// Returns the index of the first string line flagged bCenterLine. With no flagged line, or
        /// an empty array, it returns 0, the same as when the first line is the centre line.
        /// </summary>
        public int SetCenterLine(StringLines[] stringLinesIncoming)
        {
            for (int i = 0; i < stringLinesIncoming.Length; i++)
            {
                if (stringLinesIncoming[i].bCenterLine)
                {
                    return i;
                }
            }

            return 0;
        }


        /// <summary>
        /// Bisection-style search for a profile number that relies on profile numbers rising along
        /// the array. It starts at the middle and halves its step after each pass, never going
        /// below 1. It returns the exact vertex, or a point interpolated between the two vertices
        /// that bracket the value, and sets inside to true. Running past either end sets inside to
        /// false and returns a default point; with an empty array the loop never runs and inside is
        /// left unchanged.
        /// </summary>
        public Vector3_W_Profilenumber GetCoordinateFromProfileNumber(StringLines centerLine, double profileNumber, ref bool inside)
        {
            var cumulativeIndices = (int)Math.Floor(centerLine.vVectorWithProfileNumber.Length / 2d);
            int index = cumulativeIndices;
            bool goUpwards = false;
            // Trace with nine vertices at profile numbers 0, 10, …, 80 and a target of 63. The
            // search starts at index 4 (40) and finds 50 at index 5, not yet above 63. It moves up
            // by 2 to index 6 (60), sees 70 next, and interpolates between indices 6 and 7.
            while (cumulativeIndices >= 0 && (cumulativeIndices < centerLine.vVectorWithProfileNumber.Length))
            {
                if (centerLine.vVectorWithProfileNumber[cumulativeIndices].dProfileNumber == profileNumber)
                {
                    inside = true;
                    return centerLine.vVectorWithProfileNumber[cumulativeIndices];
                }
                else if (centerLine.vVectorWithProfileNumber[cumulativeIndices].dProfileNumber < profileNumber)
                {
                    // Reaching the last vertex while still below the target means the value lies
                    // past the end of the line.
                    if (cumulativeIndices + 1 >= centerLine.vVectorWithProfileNumber.Length)
                    {
                        inside = false;
                        break;
                    }
                    if (centerLine.vVectorWithProfileNumber[cumulativeIndices + 1].dProfileNumber > profileNumber)
                    {
                        inside = true;
                        return Vector3_W_Profilenumber.GetCoordinateFromProfileNumber(centerLine.vVectorWithProfileNumber[cumulativeIndices], centerLine.vVectorWithProfileNumber[cumulativeIndices + 1], profileNumber);
                    }
                    else
                    {
                        goUpwards = true;
                    }
                }
                else if (centerLine.vVectorWithProfileNumber[cumulativeIndices].dProfileNumber > profileNumber)
                {
                    // Reaching the first vertex while still above the target means the value lies
                    // before the start of the line.
                    if (cumulativeIndices - 1 < 0)
                    {
                        inside = false;
                        break;
                    }
                    if (centerLine.vVectorWithProfileNumber[cumulativeIndices - 1].dProfileNumber < profileNumber)
                    {
                        inside = true;
                        return Vector3_W_Profilenumber.GetCoordinateFromProfileNumber(centerLine.vVectorWithProfileNumber[cumulativeIndices], centerLine.vVectorWithProfileNumber[cumulativeIndices - 1], profileNumber);
                    }
                    else
                    {
                        goUpwards = false;
                    }
                }

                // The step is halved before moving, so the first move is about a quarter of the
                // length. Keeping it at least 1 lets the search still walk one vertex at a time
                // once it has narrowed down.
                index = (int)Math.Floor(index / 2d);
                if (index < 1)
                {
                    index = 1;
                }
                if (goUpwards)
                {
                    cumulativeIndices += index;
                }
                else
                {
                    cumulativeIndices -= index;
                }

            }

            return new Vector3_W_Profilenumber();
        }
    }
}
