/*
 * Static geometry, angle, unit, alignment and small statistics helpers; besides two foot-to-meter
 * constants the class holds no fields, though some methods read static values on MainMenuForm.
 * World dVector3 values keep the ground in X/Y with height in Z, while render Vector3 values keep
 * the ground in X/Z with height in Y, and several methods map world X, Y, Z to and from render Z,
 * X, Y. Station lookups run from GetXYCoordinateFromStationNumber through a halving search over
 * clothoidParams into the circle, clothoid or straight-line formula of the element found.
 * GetMedian, Subtract and WithDrawMinFromItems change the caller's array.
 */
using System;
using System.Collections.Generic;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;
using System.Drawing;
using ZalriVia.Sensor.MathLibrary;
using ZalriVia.Sensor;
using ZalriVia.Business.Kinematics;
using Microsoft.DirectX;
using Matrix = Microsoft.DirectX.Matrix;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;

namespace ZalriVia
{
    internal static class UsefulMathMethods
    {
        /// <summary>
        /// Meters per international foot; GetMeterFromAllMeasuringUnits multiplies by it and
        /// ConvertToRightMeasuringUnit divides by it, so 10 ft becomes 3.048 m and back again.
        /// </summary>
        internal const double dInternationalFeetInMeter = 0.3048;
        /// <summary>
        /// Meters per US survey foot, 1200/3937; it is about two parts per million longer than the
        /// international foot, which adds roughly 2 mm per kilometer of converted length.
        /// </summary>
        internal const double dUSSurveyFeetInMeter = 0.3048006096012192;

        #region Vectors and triangles

        /// <summary>
        /// Writes each double component into the caller's float vector through Convert.ToSingle.
        /// Float keeps about seven significant digits, so a coordinate near 6,500,000 keeps only
        /// half-meter steps.
        /// </summary>
        internal static void SetCoordinatesIndVector3ToVector3(ref Vector3 vector3, dVector3 dvector3)
        {
            vector3.X = Convert.ToSingle(dvector3.X);
            vector3.Y = Convert.ToSingle(dvector3.Y);
            vector3.Z = Convert.ToSingle(dvector3.Z);
        }

        /// <summary>
        /// Component-wise average of the two points, Z included; (0,0,0) and (4,2,6) give (2,1,3).
        /// </summary>
        internal static dVector3 MiddleOfVector( dVector3 dVector1, dVector3 dVector2)
        {
            return new dVector3( (dVector1.X + dVector2.X) / 2, (dVector1.Y + dVector2.Y) / 2, (dVector1.Z + dVector2.Z) / 2);
        }

        /// <summary>
        /// Vector3 is a struct, so v1 arrives as a copy; adding into its fields and returning it
        /// leaves the caller's vector as it was. Each double of v2 is cast to float before the sum.
        /// </summary>
        internal static Vector3 Add(Vector3 v1, dVector3 v2)
        {
            v1.X = v1.X + (float)v2.X;
            v1.Y = v1.Y + (float)v2.Y;
            v1.Z = v1.Z + (float)v2.Z;
            return v1;
        }

        /// <summary>
        /// Takes the midpoint in double precision first and narrows to float only at the end
        /// through SetCoordinatesIndVector3ToVector3, so the averaging itself carries no float
        /// rounding.
        /// </summary>
        internal static Vector3 MiddleOfVectorAsVector3(dVector3 dVector1, dVector3 dVector2)
        {
           dVector1 =  MiddleOfVector(dVector1, dVector2);
           Vector3 vv = new Vector3( 0, 0, 0);
           SetCoordinatesIndVector3ToVector3(ref vv, dVector1);
           return vv;
        }

        /// <summary>
        /// Returns the rectangle that centres the bitmap in a box of the given size: the bitmap's
        /// width and height go through SizeAndLocationClass.AdjustToScreenSize, and each offset is
        /// half the leftover space rounded by DivideInt. A box 300 wide and an adjusted width of
        /// 100 give X = 100; a bitmap larger than the box gives a negative offset.
        /// </summary>
        internal static Rectangle PutInMiddle(Bitmap bIncoming, int widthOfPictureBox, int heightOfPictureBox,
            MainMenuForm mainMenuForm)
        {
            int iWidth = SizeAndLocationClass.AdjustToScreenSize(bIncoming.Width, false);
            int iHeight = SizeAndLocationClass.AdjustToScreenSize(bIncoming.Height, false);
            int iLocX = DivideInt(widthOfPictureBox - iWidth, 2);
            int iLocY = DivideInt(heightOfPictureBox - iHeight, 2);
            return new Rectangle(iLocX, iLocY, iWidth, iHeight);
        }

        /// <summary>
        /// Fills in Direction (degrees) and Grade (percent) from the two points when the setup is
        /// TwoPoints, then lengthens the line by fMetersToAddEachEnd at both ends along that
        /// direction and grade. With Point_Direction_AndGrade the stored Direction and Grade are
        /// used as they are. Example: points (0,0,0) and (3,4,1) give Direction atan2(4,3) = 53.13°
        /// and Grade 1/5 = 20%; adding 2 m moves the first point to (−1.2, −1.6, −0.4) and the
        /// second to (4.2, 5.6, 1.4).
        /// </summary>
        internal static TrenchStruct RecalculateTrenchStartAndEndPoint(TrenchStruct sTrenchStructIncoming)
        {
            switch (sTrenchStructIncoming.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    // GetDirectionFromCoordinates on dVector3 returns radians measured from +X
                    // toward +Y, converted here to degrees; the dVector3 grade overload returns
                    // rise over horizontal run, which the factor 100 turns into percent.
                    sTrenchStructIncoming.Direction = (float)(180 / Math.PI) * UsefulMathMethods.GetDirectionFromCoordinates(sTrenchStructIncoming.FirstPoint, sTrenchStructIncoming.SecondCoordinate);
                    sTrenchStructIncoming.Grade = (float)(100 * UsefulMathMethods.GetGradeFromCoordinates(sTrenchStructIncoming.FirstPoint, sTrenchStructIncoming.SecondCoordinate));
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:

                    break;
            }
            // The first point moves backwards: the direction is turned by 180 degrees and the
            // grade negated, so it steps down the same slope the second point climbs. Direction
            // and Grade must already be set, which is why this runs after the switch.
            sTrenchStructIncoming.FirstPoint = UsefulMathMethods.GetCoordinateGradeInPercentDirectionInGrades(sTrenchStructIncoming.FirstPoint, -sTrenchStructIncoming.Grade, sTrenchStructIncoming.Direction + 180, sTrenchStructIncoming.fMetersToAddEachEnd);
            sTrenchStructIncoming.SecondCoordinate = UsefulMathMethods.GetCoordinateGradeInPercentDirectionInGrades(sTrenchStructIncoming.SecondCoordinate, sTrenchStructIncoming.Grade, sTrenchStructIncoming.Direction, sTrenchStructIncoming.fMetersToAddEachEnd);

            return sTrenchStructIncoming;
        }

        /// <summary>
        /// Same steps as RecalculateTrenchStartAndEndPoint, applied to a ProfileStruct: TwoPoints
        /// derives Direction in degrees and Grade in percent, then both ends move
        /// fMetersToAddEachEnd outward, the first one backwards down the slope.
        /// </summary>
        internal static ProfileStruct RecalculateProfileStartAndEndPoint(ProfileStruct profileStructIncoming)
        {
            switch (profileStructIncoming.typeOfVectorSetup)
            {
                case TypeOfVectorSetup.TwoPoints:
                    profileStructIncoming.Direction = (float)(180 / Math.PI) * UsefulMathMethods.GetDirectionFromCoordinates(profileStructIncoming.FirstPoint, profileStructIncoming.SecondCoordinate);
                    profileStructIncoming.Grade = (float)(100 * UsefulMathMethods.GetGradeFromCoordinates(profileStructIncoming.FirstPoint, profileStructIncoming.SecondCoordinate));
                    break;
                case TypeOfVectorSetup.Point_Direction_AndGrade:

                    break;
            }
            profileStructIncoming.FirstPoint = UsefulMathMethods.GetCoordinateGradeInPercentDirectionInGrades(profileStructIncoming.FirstPoint, -profileStructIncoming.Grade, profileStructIncoming.Direction + 180, profileStructIncoming.fMetersToAddEachEnd);
            profileStructIncoming.SecondCoordinate = UsefulMathMethods.GetCoordinateGradeInPercentDirectionInGrades(profileStructIncoming.SecondCoordinate, profileStructIncoming.Grade, profileStructIncoming.Direction, profileStructIncoming.fMetersToAddEachEnd);

            return profileStructIncoming;
        }

        /// <summary>
        /// Maps a negative reading linearly to a percentage: after negation 51 gives 100 and 113
        /// gives 0, from 100 − (s − 51)·100/62 rounded to a whole number. Example: −82 becomes 82,
        /// then 100 − 31·100/62 = 50. Readings above −51 give more than 100 and below −113 give
        /// less than 0, since the result is not clamped.
        /// </summary>
        internal static double GetPercentageSignalStrengthBatteryZalriViaGNSS(double dStrengthIncoming)
        {
            dStrengthIncoming *= -1;
            double dMax = 62;// 51 - 113
            return Math.Round(100 - (((dStrengthIncoming-51) * 100) / (dMax)),0);
        }

        internal static void RotatePointIntoScreen(Point pToRotateAround, ref Point[] pPointsToRotate, float fAngleToRotate)
        {
        }

        #endregion

        #region sortingAndDividingNumbers

        /// <summary>
        /// Looks for iIncoming in an ascending array by jumping with a step that halves each pass
        /// and turning back whenever it overshoots. It returns the matching index, but returns
        /// iIncoming itself when the array has two or fewer items, the value lies outside the
        /// first-to-last range, or no match turns up within the pass limit. Example: in {1,3,5,7,9}
        /// searching 7, the step is DivideInt(5,2) = 2 (2.5 rounds to even), index 2 holds 5 so it
        /// moves up, the next step is 1, index 3 holds 7 and 3 is returned.
        /// </summary>
        internal static int FindNumberInSortedList(int[] iNumberIncoming, int iIncoming)
        {
            if (iNumberIncoming.Length > 2)
            {
                if (iNumberIncoming[0] > iIncoming)
                {
                    return iIncoming;
                }
                if (iNumberIncoming[iNumberIncoming.Length - 1] < iIncoming)
                {
                    return iIncoming;
                }
                bool bLoop = true;
                int iCounter = 1;
                int iDivision = iNumberIncoming.Length;
                bool bGoingPlus = true;
                int iCurrentIndex = 0;
                while (bLoop)
                {
                    // Once the halved step reaches 1 it stays at 1 and each such pass raises
                    // iCounter, so a value that is absent ends with the index swinging back and
                    // forth until iCounter passes 100.
                    iDivision = UsefulMathMethods.DivideInt(iDivision, 2);

                    if (iDivision <= 1)
                    {
                        iCounter++;
                        iDivision = 1;
                    }
                    if (bGoingPlus)
                    {
                        iCurrentIndex += iDivision;
                    }
                    else
                    {
                        iCurrentIndex -= iDivision;
                    }
                    //If its not in between 0 and arrays lenght fix it
                    if (iCurrentIndex < 0)
                    {
                        iCurrentIndex = 0;
                    }
                    else if (iCurrentIndex >= iNumberIncoming.Length)
                    {
                        iCurrentIndex = iNumberIncoming.Length - 1;
                    }
                    // A match returns at once; otherwise the comparison only sets the direction of
                    // the next jump, and the step size is not reset.
                    if (iNumberIncoming[iCurrentIndex] == iIncoming)
                    {
                        return iCurrentIndex;
                    }
                    else if (iNumberIncoming[iCurrentIndex] > iIncoming)
                    {
                        bGoingPlus = false;
                    }
                    else if (iNumberIncoming[iCurrentIndex] < iIncoming)
                    {
                        bGoingPlus = true;
                    }

                    if (iCounter > 100)
                    {
                        return iIncoming;
                    }
                }
            }
            return iIncoming;
        }

        /// <summary>
        /// Plain integer sum; in the default unchecked context a total above int.MaxValue wraps to
        /// a negative number rather than throwing.
        /// </summary>
        internal static int GetSum(int[] iElement)
        {
            int iSum = 0;
            for (int i = 0; i < iElement.Length; i++)
            {
                iSum += iElement[i];
            }
            return iSum;
        }

        /// <summary>
        /// Float sum accumulated left to right; an empty array gives 0.
        /// </summary>
        internal static float GetSum(float[] iElement)
        {
            float iSum = 0;
            for (int i = 0; i < iElement.Length; i++)
            {
                iSum += iElement[i];
            }
            return iSum;
        }

        /// <summary>
        /// Turns raw three-axis readings into a heading in radians from 0 to 2π. Each axis first
        /// gets (value − offset)·scale, then pitch and roll rotate the vector into the level plane
        /// and the levelled components are written to XVal, YVal and fZVal. vMiddleCompensation is
        /// subtracted next and the heading is atan2(−Y, X). Example: level, no offset, scale 1, X =
        /// 1 and Y = 1 give atan2(−1, 1) = −π/4, wrapped to 7π/4 ≈ 5.50.
        /// </summary>
        internal static float CalculateDirectionCompass(float fX, float fY, float fZ,  float fPitch, float fRoll, float fOffsetXIncoming, float fScaleXIncoming, float fOffsetYIncoming, float fScaleYIncoming, float fOffsetZIncoming, float fScaleZIncoming, ref float XVal, ref float YVal, ref float fZVal, Vector3 vMiddleCompensation)
        {
            //X- & Y-Offset and Scale
            fX = (fX - fOffsetXIncoming) * fScaleXIncoming;
            fY = (fY - fOffsetYIncoming) * fScaleYIncoming;
            fZ = (fZ - fOffsetZIncoming) * fScaleZIncoming;

            // Create cosines and sines
            float CosPitch = (float)Math.Cos(fPitch);
            // The angles go straight into Math.Cos and Math.Sin, so pitch and roll must be in
            // radians.
            float SinPitch = (float)Math.Sin(fPitch);
            float CosRoll = (float)Math.Cos(fRoll);
            float SinRoll = (float)Math.Sin(fRoll);


            // Tilt compensation calculations      
            float ao3 = fX * CosPitch;
            // With pitch and roll both zero the three sums reduce to XVal = fX, YVal = fY and
            // fZVal = fZ, so the rotation leaves a level reading untouched.
            float ao4 = fY * SinPitch * SinRoll;
            float ao5 = fZ * SinPitch * CosRoll;
            XVal = ao3 + ao4 + ao5;

            float ao6 = fZ * SinRoll;
            float ao7 = fY * CosRoll;
            YVal = ao7 - ao6;

            float ao8 = -fX * SinPitch;
            float ao9 = fY * CosPitch * SinRoll;
            float ao10 = fZ * CosPitch * CosRoll;
            fZVal = ao8 + ao9 + ao10;

            // Calculate the angle of the vector y,x
            float XValNew = (XVal - vMiddleCompensation.Z);
            // The compensation vector is applied crosswise: its Z is taken from X and its X from
            // Y, while its Y plays no part. The ref outputs keep the values before this
            // subtraction.
            float YValNew = (YVal - vMiddleCompensation.X);
            // Negating Y makes the angle grow in the opposite rotational sense from a plain
            // atan2(Y, X); GetAngleInRadToBetweenZeroAndTreeSixty then adds 2π to negative
            // results.
            float fDirection = UsefulMathMethods.GetAngleInRadToBetweenZeroAndTreeSixty((float)(Math.Atan2((-YValNew), XValNew)));

            return fDirection;
        }

        /// <summary>
        /// Subtracts the value from every element of the caller's array in place and returns that
        /// same array, so input and result are one object.
        /// </summary>
        internal static float[] Subtract(float[] fArray, float fValueIncoming)
        {
            for (int i = 0; i < fArray.Length; i++)
            {
                fArray[i] = fArray[i] - fValueIncoming;
            }
            return fArray;
        }

        /// <summary>
        /// Absolute difference of two values: 10 and −4 give 14.
        /// </summary>
        internal static float GetRange(float fValue1, float fValue2)
        {
            return Math.Abs(fValue1 - fValue2);
        }

        /// <summary>
        /// Midpoint of two values: 10 and −4 give 3. Together with GetRange this gives the centre
        /// and span of a min–max pair.
        /// </summary>
        internal static float GetOffset(float fValue1, float fValue2)
        {
            return (fValue1 + fValue2) / 2;
        }

        /// <summary>
        /// Absolute difference of two angles in radians. When they straddle the wrap, 2π is added to
        /// the smaller angle, so the result is the shortest wrapped distance.
        /// </summary>
        internal static float GetAngleDiff(float fAngle1, float fAngle2)
        {
            float fDiff = fAngle1 - fAngle2;

            // Example: 350° and 10° in radians are 6.109 and 0.175; the difference 5.934 exceeds
            // π, so 2π is added to the second angle and the result is |6.109 − 6.458| = 0.349 rad,
            // that is 20°.
            if (fDiff > (float)Math.PI)
            {
                fAngle2 += (float)(2 * Math.PI);
                fDiff = fAngle1 - fAngle2;
            }
            else if (fDiff < -(float)Math.PI)
            {
                fAngle1 += (float)(2 * Math.PI);
                fDiff = fAngle1 - fAngle2;
            }

            return Math.Abs(fDiff);
        }

        /// <summary>
        /// Double overload of the same rule, but π and 2π are cast to float first, so the threshold
        /// and the added turn carry float rounding of under 2e-7 rad.
        /// </summary>
        internal static double GetAngleDiff(double fAngle1, double fAngle2)
        {
            double fDiff = fAngle1 - fAngle2;

            if (fDiff > (float)Math.PI)
            {
                fAngle2 += (float)(2 * Math.PI);
                fDiff = fAngle1 - fAngle2;
            }
            else if (fDiff < -(float)Math.PI)
            {
                fAngle1 += (float)(2 * Math.PI);
                fDiff = fAngle1 - fAngle2;
            }

            return Math.Abs(fDiff);
        }

        #endregion

        /// <summary>
        /// Converts a length in the given unit to meters: feet are multiplied by the matching
        /// constant, while Meters and any other enum value pass through. Example: 100 US survey
        /// feet give 30.480061 m.
        /// </summary>
        internal static double GetMeterFromAllMeasuringUnits(double dValueIncoming, MeasuringUnit measuringUnit)
        {
            switch (measuringUnit)
            {
                case MeasuringUnit.Decimalfeet:
                    return dValueIncoming * UsefulMathMethods.dInternationalFeetInMeter;
                case MeasuringUnit.USSurveyFeet:
                    return dValueIncoming * UsefulMathMethods.dUSSurveyFeetInMeter;
                case MeasuringUnit.Meters:
                default:
                    return dValueIncoming; 
            }
        }
        /// <summary>
        /// Inverse of GetMeterFromAllMeasuringUnits: meters are divided by the matching constant,
        /// so 30.48 m gives 100 international feet; Meters and unlisted units pass through.
        /// </summary>
        internal static double ConvertToRightMeasuringUnit(double dMeterIncoming, MeasuringUnit measuringUnit)
        {
            switch (measuringUnit)
            {
                case MeasuringUnit.Decimalfeet:
                    return dMeterIncoming / UsefulMathMethods.dInternationalFeetInMeter;
                case MeasuringUnit.USSurveyFeet:
                    return dMeterIncoming / UsefulMathMethods.dUSSurveyFeetInMeter;
                case MeasuringUnit.Meters:
                default:
                    return dMeterIncoming;
            }
        }

        /// <summary>
        /// Turns a render-space vector back into a world coordinate by adding the form's
        /// ValueToSubtractFromEverything offset and swapping axes: world X comes from render Z,
        /// world Y from render X and world Z (height) from render Y. The sums are done in double
        /// after the float components widen.
        /// </summary>
        internal static dVector3 GetRealCoordinate(Vector3 vIncoming, MainMenuForm mainMenuIncoming)
        {
            dVector3 dVector3 = new dVector3();
            dVector3.X = mainMenuIncoming.ValueToSubtractFromEverything.X + vIncoming.Z;
            dVector3.Y = mainMenuIncoming.ValueToSubtractFromEverything.Y + vIncoming.X;
            dVector3.Z = mainMenuIncoming.ValueToSubtractFromEverything.Z + vIncoming.Y;
            return dVector3;
        }
         
        /// <summary>
        /// Point on a circular element at the given station. The arc length from the element start,
        /// s = station − dProfileNumber, becomes the turned angle θ = s/|R|; the centre lies |R|
        /// from the start point at right angles to dBearing, and the point is rotated about it from
        /// the start by +θ for a positive radius or −θ for a negative one. Example: start (0,0),
        /// bearing 0, R = 10, station 15.708 give θ = π/2, centre (0,10), start angle −π/2, end
        /// angle 0, point (10,10).
        /// </summary>
        internal static dVector3 GetCoordinateFromStationNumberCircle(ClothoidParams clotParams, double dStationNumber)
        {
            bool bisPositiveRadius = true;
            double dRadiusToUse = Math.Abs(clotParams.dRadius);
            if (clotParams.dRadius < 0)
            {
                bisPositiveRadius = false;
            }
            // Station differences are taken as arc length, so θ grows linearly with station; for
            // stations far past the element's length it keeps growing and the point keeps
            // circling.
            double dTheta = (dStationNumber - clotParams.dProfileNumber) / dRadiusToUse;

            dVector3 dCenter = FindCircleCentre(ref clotParams, bisPositiveRadius, dRadiusToUse);
            double dStartDirection = Math.Atan2((clotParams.Y - dCenter.Y), (clotParams.X - dCenter.X));
            if (bisPositiveRadius)
            {
                dStartDirection += dTheta;
            }
            else
            {
                dStartDirection -= dTheta;
            }
            // The centre variable is reused for the result, so from here on it holds the point on
            // the arc, not the centre.
            dCenter.X = dCenter.X + dRadiusToUse * Math.Cos(dStartDirection);
            dCenter.Y = dCenter.Y + dRadiusToUse * Math.Sin(dStartDirection);
            return dCenter;
        }

        /// <summary>
        /// Places the centre |R| from the element's start point along the normal to dBearing: when
        /// the flag is true at (X − sin B·R, Y + cos B·R), on the side reached by turning the
        /// bearing from +X toward +Y, otherwise on the opposite side. Example: bearing 0 and R = 10
        /// put the centre 10 units along +Y for true and along −Y for false.
        /// </summary>
        private static dVector3 FindCircleCentre(ref ClothoidParams clotParams, bool bClockWise, double dRadiusToUse)
        {
            dVector3 temp = new dVector3();
            if (bClockWise)
            {
                temp.X = clotParams.X - Math.Sin(clotParams.dBearing) * dRadiusToUse;
                temp.Y = clotParams.Y + Math.Cos(clotParams.dBearing) * dRadiusToUse;
            }
            else
            {
                temp.X = clotParams.X + Math.Sin(clotParams.dBearing) * dRadiusToUse;
                temp.Y = clotParams.Y - Math.Cos(clotParams.dBearing) * dRadiusToUse;
            }
            return temp;
            
        }

        /// <summary>
        /// Moves from the element's start point along dBearing by the station difference: X + cos
        /// B·(station − dProfileNumber). Bearing is in radians from +X; with bearing 0 and 5 m the
        /// X rises by 5.
        /// </summary>
        internal static double GetXCoordinateFromStationNumberStraightLine(ClothoidParams clotParams, double dStationNumber)
        {
            return clotParams.X + Math.Cos(clotParams.dBearing) * (dStationNumber - clotParams.dProfileNumber);
        }

        /// <summary>
        /// Same as the X helper with sin B; with bearing π/2 and 5 m the Y rises by 5. The caller
        /// writes only X and Y from these two, so its Z is kept.
        /// </summary>
        internal static double GetYCoordinateFromStationNumberStraightLine(ClothoidParams clotParams, double dStationNumber)
        {
            return clotParams.Y + Math.Sin(clotParams.dBearing) * (dStationNumber - clotParams.dProfileNumber);
        }

        /// <summary>
        /// Point on a clothoid element from the series x = s(1 − s⁴/(40R²L²) + s⁸/(3456R⁴L⁴)) and y
        /// = s³/(6RL)(1 − s⁴/(56R²L²) + s⁸/(7040R⁴L⁴)), with L the element length and R the radius
        /// used. When dRadius is nonzero the distance s is counted back from the next element's
        /// start and the point is placed back from that point; when it is zero, dEndRadius is used
        /// and s runs forward from this element's start. Example: L = 100, R = 200, s = 100 give x
        /// ≈ 99.377 and y ≈ 8.296.
        /// </summary>
        internal static dVector3 GetCoordinatesFromClothoid(ClothoidLine clIncoming,int iNumberToUSe, 
            double dStationNumber)
        {
            bool bPositiveRadius = true;
            if (clIncoming.clothoidParams[iNumberToUSe].dRadius == 0)
            {
                bPositiveRadius = false;
            }
            // The flag only tells whether dRadius is nonzero; whenever dRadius is set, the
            // following element in clothoidParams is read for its station and point, so that
            // element must exist.
            double dS = 0;
            if (bPositiveRadius)
            {
                dS = Math.Abs(dStationNumber - clIncoming.clothoidParams[iNumberToUSe+1].dProfileNumber);
            }
            else
            {
                dS = dStationNumber - clIncoming.clothoidParams[iNumberToUSe].dProfileNumber;
            }
            double dRadiusToUse = 0;
            bool bDirection = false;
            if (bPositiveRadius)
            {
                dRadiusToUse = clIncoming.clothoidParams[iNumberToUSe].dRadius;
            }
            else
            {
                dRadiusToUse = clIncoming.clothoidParams[iNumberToUSe].dEndRadius;
            }
            // bDirection records the sign of the chosen radius; together with the branch flag it
            // decides the turn side, and the two negations below cancel when both are true.
            if (dRadiusToUse > 0)
            {
                bDirection = true;
            }

            double x = dS * (1 - Math.Pow(dS, 4) / (40 * Math.Pow(dRadiusToUse, 2) * Math.Pow(clIncoming.clothoidParams[iNumberToUSe].dLength, 2)) + Math.Pow(dS, 8) / (3456 * Math.Pow(dRadiusToUse, 4) * Math.Pow(clIncoming.clothoidParams[iNumberToUSe].dLength, 4)));
            double y = Math.Pow(dS, 3) / (6 * clIncoming.clothoidParams[iNumberToUSe].dLength * dRadiusToUse) * (1 - Math.Pow(dS, 4) / (56 * Math.Pow(dRadiusToUse, 2) * Math.Pow(clIncoming.clothoidParams[iNumberToUSe].dLength, 2)) + Math.Pow(dS, 8) / (7040 * Math.Pow(dRadiusToUse, 4) * Math.Pow(clIncoming.clothoidParams[iNumberToUSe].dLength, 4)));

            // θ is the angle of the chord from the reference point to the spiral point, taken from
            // local x and the size of y; the chord length dHyp and this angle place the result
            // relative to dBearing.
            double dTheta = Math.Atan(Math.Abs(y) / x);
            if (bPositiveRadius)
            {
                dTheta = -dTheta;
            }
            if (bDirection)
            {
                dTheta = -dTheta;
            }
            double dDirection = clIncoming.clothoidParams[iNumberToUSe].dBearing - dTheta;
            double dHyp = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
            dVector3 dVectorToReturn = new dVector3();
            // Backward case: the chord is laid off from the next element's start point in the
            // reverse direction; forward case: from this element's start point.
            if (bPositiveRadius)
            {
                dVectorToReturn.X = clIncoming.clothoidParams[iNumberToUSe + 1].X - Math.Cos(dDirection) * dHyp;
                dVectorToReturn.Y = clIncoming.clothoidParams[iNumberToUSe + 1].Y - Math.Sin(dDirection) * dHyp;
            }
            else
            {
                dVectorToReturn.X = clIncoming.clothoidParams[iNumberToUSe].X + Math.Cos(dDirection) * dHyp;
                dVectorToReturn.Y = clIncoming.clothoidParams[iNumberToUSe].Y + Math.Sin(dDirection) * dHyp;
            }
            return dVectorToReturn;
        }

        /// <summary>
        /// Finds the vertical element whose station range holds centProfIncoming.dProfileNumber and
        /// writes the height into Coordinate.Y as a float. If the station is outside the
        /// first-to-last range it returns false and leaves Y unchanged.
        /// </summary>
        internal static bool GetHeightFromStationNumber(ClothoidLine clothoidLineIncoming,
            ref ProfileNumberDistanceAndCoordinate centProfIncoming)
        {
            int iNumberToUse = 0;
            bool bReturn = GetRightNumberFromArray(clothoidLineIncoming.verticalParams, centProfIncoming.dProfileNumber, ref iNumberToUse);
            if (bReturn)
            {
                // Both branches call helpers that evaluate the same straight formula, elevation +
                // slope·(station − element station), so a nonzero dRadius still yields a straight
                // grade. Example: elevation 100, slope 0.02, element at 1000, station 1050 give
                // 101.0.
                if(clothoidLineIncoming.verticalParams[iNumberToUse].dRadius != 0)
                {
                    GetHeightFromCurve(clothoidLineIncoming.verticalParams[iNumberToUse], ref centProfIncoming);
                }
                else
                {
                    GetHeightFromStraightLine(clothoidLineIncoming.verticalParams[iNumberToUse], ref centProfIncoming);
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Linear height from the element's start elevation and slope; it matches
        /// GetHeightFromStraightLine term for term.
        /// </summary>
        private static void GetHeightFromCurve(VerticalParams verParams,
            ref ProfileNumberDistanceAndCoordinate centProfIncoming)
        {
            centProfIncoming.Coordinate.Y = (float)(verParams.dElevation + verParams.dSlope * (centProfIncoming.dProfileNumber - verParams.dProfileNumber));
        }

        private static void GetHeightFromStraightLine(VerticalParams verParams,
            ref ProfileNumberDistanceAndCoordinate centProfIncoming)
        {
            centProfIncoming.Coordinate.Y = (float)(verParams.dElevation + verParams.dSlope * (centProfIncoming.dProfileNumber - verParams.dProfileNumber));
        }

        

        /// <summary>
        /// Plan position at a station: selects the horizontal element with GetRightNumberFromArray
        /// and dispatches on its lineType. Circle and clothoid results replace the whole vector,
        /// the straight-line case writes only X and Y, and an unlisted lineType leaves the vector
        /// untouched. The return value only reports whether the station lay in range, because
        /// exceptions inside are caught and true is still returned.
        /// </summary>
        internal static bool GetXYCoordinateFromStationNumber(ClothoidLine clothoidLineIncoming,
            double dStationNumber, ref dVector3 dCoordinateIncoming)
        {
            int iNumberToUse = 0;
            bool bReturn = GetRightNumberFromArray(clothoidLineIncoming, dStationNumber, ref iNumberToUse);
            if (bReturn)
            {
                try
                {
                    switch (clothoidLineIncoming.clothoidParams[iNumberToUse].lineType)
                    {
                        case LineType.CircleCurve:
                            dCoordinateIncoming = GetCoordinateFromStationNumberCircle(clothoidLineIncoming.clothoidParams[iNumberToUse], dStationNumber);
                            break;
                        case LineType.Clothoid:
                            dCoordinateIncoming = GetCoordinatesFromClothoid(clothoidLineIncoming, iNumberToUse, dStationNumber);
                            break;
                        case LineType.StraightLine:
                            dCoordinateIncoming.X = GetXCoordinateFromStationNumberStraightLine(clothoidLineIncoming.clothoidParams[iNumberToUse], dStationNumber);
                            dCoordinateIncoming.Y = GetYCoordinateFromStationNumberStraightLine(clothoidLineIncoming.clothoidParams[iNumberToUse], dStationNumber);
                            break;
                    }
                }
                catch (Exception E)
                {
                    E.ToString();
                }
                return bReturn;
            }
            return bReturn;
        }

        /// <summary>
        /// Search for the segment index whose station range contains dStationNumber, using halving
        /// steps. It returns false when the station is outside the first-to-last range or is NaN,
        /// and then iNumberToUse is left unchanged. The array must be sorted by ascending dProfileNumber.
        /// </summary>
        private static bool GetRightNumberFromArray(ClothoidLine clothoidLineIncoming, double dStationNumber,
            ref int iNumberToUse)
        {
            // An empty clothoidParams array throws on the first element read, before any
            // comparison is made.
            if (!(dStationNumber <= clothoidLineIncoming.clothoidParams[clothoidLineIncoming.clothoidParams.Length - 1].dProfileNumber) ||
                !(dStationNumber >= clothoidLineIncoming.clothoidParams[0].dProfileNumber))
            {
                return false;
            }
            // Example: five elements at stations 0, 10, 20, 30, 40 and station 35: the start index
            // is Min(GetHalf(5) = 2, 3) = 2; pair 20–30 misses, the step halves to 1 and index 3
            // gives pair 30–40, which holds 35. Both pair ends are inclusive, so a station on a
            // boundary can match either neighbouring pair, whichever is probed first.
            iNumberToUse = Math.Min(GetHalf(clothoidLineIncoming.clothoidParams.Length), clothoidLineIncoming.clothoidParams.Length - 2);
            int iFirstStep = iNumberToUse;
            // Stops at the first pair [i, i+1] that brackets the station. The index is kept
            // between 0 and the last element's start, so the loop ends only at that pair.
            while (iNumberToUse >= 0 && iNumberToUse < clothoidLineIncoming.clothoidParams.Length -1 )
            {
                if (clothoidLineIncoming.clothoidParams[iNumberToUse].dProfileNumber <= dStationNumber  &&
                    clothoidLineIncoming.clothoidParams[iNumberToUse + 1].dProfileNumber >= dStationNumber)
                {
                    break;
                }
                iFirstStep = GetHalf(iFirstStep);
                if (clothoidLineIncoming.clothoidParams[iNumberToUse + 1].dProfileNumber < dStationNumber)
                {
                    // Moving up is capped at Length − 2 and moving down floored at 0, so the
                    // probed pair [i, i+1] always lies inside the array.
                    iNumberToUse = Math.Min(iNumberToUse + iFirstStep, clothoidLineIncoming.clothoidParams.Length - 2);
                }
                else
                {
                    iNumberToUse = Math.Max(iNumberToUse - iFirstStep, 0);
                }
            }
            return true;
        }

        /// <summary>
        /// Same halving search as the ClothoidLine overload, applied to VerticalParams; it shares
        /// the range check, the inclusive pair test and the index caps, and
        /// GetHeightFromStationNumber uses it to pick the vertical element.
        /// </summary>
        internal static bool GetRightNumberFromArray(VerticalParams[] vertParamsIncoming, double dStationNumber,
            ref int iNumberToUse)
        {
            if (!(dStationNumber <= vertParamsIncoming[vertParamsIncoming.Length - 1].dProfileNumber) ||
                !(dStationNumber >= vertParamsIncoming[0].dProfileNumber))
            {
                return false;
            }
            iNumberToUse = Math.Min(GetHalf(vertParamsIncoming.Length), vertParamsIncoming.Length - 2);
            int iFirstStep = iNumberToUse;
            while (iNumberToUse >= 0 && iNumberToUse < vertParamsIncoming.Length - 1)
            {
                if (vertParamsIncoming[iNumberToUse].dProfileNumber <= dStationNumber &&
                    vertParamsIncoming[iNumberToUse + 1].dProfileNumber >= dStationNumber)
                {
                    break;
                }
                iFirstStep = GetHalf(iFirstStep);
                if (vertParamsIncoming[iNumberToUse + 1].dProfileNumber < dStationNumber)
                {
                    iNumberToUse = Math.Min(iNumberToUse + iFirstStep, vertParamsIncoming.Length - 2);
                }
                else
                {
                    iNumberToUse = Math.Max(iNumberToUse - iFirstStep, 0);
                }
            }
            return true;
        }

        /// <summary>
        /// Decides whether a coordinate lies between the cross-lines at the nearest alignment
        /// vertex and at a neighbouring vertex, and returns the distances to both lines. For each
        /// vertex it samples a point dStepLengthClothoidCalc away along the curve, builds the unit
        /// tangent toward lower station, turns it 90° and extends it 1000 units each way into a
        /// 2000-unit cross-line. The first vertex pairs with the next one, an index at or past the
        /// last pairs with the previous one, and a middle vertex tries the previous band first,
        /// then the next.
        /// </summary>
        internal static bool CreateNintyDeegreePointingRightUnitVectors(ClothoidLine clothoidLineIncoming,
            int iNearestPoint, dVector3 dCoordinateIncoming, out float fDistanceNearest,
            out float fDistanceSecondNearest, ref ProfileNumberDistanceAndCoordinate profNumDist)
        {

            dVector3 vOneBStart = new dVector3();
            dVector3 vOneBEnd = new dVector3();
            dVector3 vTwoBStart = new dVector3();

            dVector3 vOneEStart = new dVector3();
            dVector3 vOneEEnd = new dVector3();
            dVector3 vTwoEEnd = new dVector3();

            // All tangents point toward lower station and every cross-line is built as vertex +
            // 1000·n then vertex − 1000·n, so matching ends of two lines sit on the same side;
            // IsPointBetweenLines depends on that to form a non-crossing quadrilateral.
            if (iNearestPoint == 0)
            {
                vOneBEnd.X = 0;
                vOneBEnd.Y = 0;
                vOneBEnd.Z = 0;

                dVector3 dCoordinateAfter = new dVector3();
                dVector3 dCoordinateBefore = new dVector3();
                // The sample stations lie one step after this vertex and one step before the next
                // vertex, so each tangent is the direction between a vertex and a point one step
                // along the curve from it.
                UsefulMathMethods.GetXYCoordinateFromStationNumber(clothoidLineIncoming,
                    clothoidLineIncoming.clothoidParams[iNearestPoint].dProfileNumber + MainMenuForm.dStepLengthClothoidCalc,
                    ref dCoordinateAfter);
                UsefulMathMethods.GetXYCoordinateFromStationNumber(clothoidLineIncoming,
                    clothoidLineIncoming.clothoidParams[iNearestPoint + 1].dProfileNumber - MainMenuForm.dStepLengthClothoidCalc,
                    ref dCoordinateBefore);

                vOneEEnd = UsefulMathMethods.GetUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X, clothoidLineIncoming.clothoidParams[iNearestPoint].Y,
                    dCoordinateAfter);
                vTwoBStart = UsefulMathMethods.GetUnitVector(dCoordinateBefore,
                    clothoidLineIncoming.clothoidParams[iNearestPoint + 1].X, clothoidLineIncoming.clothoidParams[iNearestPoint + 1].Y);

                UsefulMathMethods.ChangeDirectionOfVectorNintyDeegres(ref vOneEEnd);
                UsefulMathMethods.ChangeDirectionOfVectorNintyDeegres(ref vTwoBStart);

                vOneEStart = UsefulMathMethods.GetCoordinateInSameDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X, clothoidLineIncoming.clothoidParams[iNearestPoint].Y, vOneEEnd);
                vOneBEnd = UsefulMathMethods.GetCoordinateInOppositeDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X,
                    clothoidLineIncoming.clothoidParams[iNearestPoint].Y, vOneEEnd);
                vOneBStart = UsefulMathMethods.GetCoordinateInSameDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint + 1].X,
                    clothoidLineIncoming.clothoidParams[iNearestPoint + 1].Y, vTwoBStart);
                vTwoEEnd = UsefulMathMethods.GetCoordinateInOppositeDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint + 1].X,
                    clothoidLineIncoming.clothoidParams[iNearestPoint + 1].Y, vTwoBStart);

                // iSecondPointClothoidLine is derived from profNumDist.iNearestPointClothoidLine,
                // not from iNearestPoint, so the caller must set both to the same vertex.
                profNumDist.iSecondPointClothoidLine = profNumDist.iNearestPointClothoidLine + 1;
                return UsefulMathMethods.IsPointBetweenLines(vOneEStart,vOneBEnd, vOneBStart, vTwoEEnd, 
                    dCoordinateIncoming, out fDistanceNearest, out fDistanceSecondNearest);
            }
            else if (iNearestPoint + 1 >= clothoidLineIncoming.clothoidParams.Length)
            {
                // Last-vertex case: the "after" sample is taken one step before this vertex and
                // the "before" sample one step after the previous vertex, so the tangents still
                // run toward lower station.
                vOneBStart.X = 0;
                vOneBStart.Y = 0;
                vOneBStart.Z = 0;

                dVector3 dCoordinateAfter = new dVector3();
                dVector3 dCoordinateBefore = new dVector3();
                UsefulMathMethods.GetXYCoordinateFromStationNumber(clothoidLineIncoming,
                    clothoidLineIncoming.clothoidParams[iNearestPoint].dProfileNumber - MainMenuForm.dStepLengthClothoidCalc,
                    ref dCoordinateAfter);
                UsefulMathMethods.GetXYCoordinateFromStationNumber(clothoidLineIncoming,
                        clothoidLineIncoming.clothoidParams[iNearestPoint - 1].dProfileNumber + MainMenuForm.dStepLengthClothoidCalc,
                        ref dCoordinateBefore);


                vOneEEnd = UsefulMathMethods.GetUnitVector(dCoordinateAfter, clothoidLineIncoming.clothoidParams[iNearestPoint].X, clothoidLineIncoming.clothoidParams[iNearestPoint].Y);
                vTwoBStart = UsefulMathMethods.GetUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint - 1].X,
                    clothoidLineIncoming.clothoidParams[iNearestPoint - 1].Y, dCoordinateBefore);

                UsefulMathMethods.ChangeDirectionOfVectorNintyDeegres(ref vOneEEnd);
                UsefulMathMethods.ChangeDirectionOfVectorNintyDeegres(ref vTwoBStart);

                vOneEStart = UsefulMathMethods.GetCoordinateInSameDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X,
                    clothoidLineIncoming.clothoidParams[iNearestPoint].Y, vOneEEnd);
                vOneBEnd = UsefulMathMethods.GetCoordinateInOppositeDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X,
                    clothoidLineIncoming.clothoidParams[iNearestPoint].Y, vOneEEnd);
                vOneBStart = UsefulMathMethods.GetCoordinateInSameDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint - 1].X,
                    clothoidLineIncoming.clothoidParams[iNearestPoint - 1].Y, vTwoBStart);
                vTwoEEnd = UsefulMathMethods.GetCoordinateInOppositeDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint - 1].X,
                    clothoidLineIncoming.clothoidParams[iNearestPoint - 1].Y, vTwoBStart);

                profNumDist.iSecondPointClothoidLine = profNumDist.iNearestPointClothoidLine - 1;
                return UsefulMathMethods.IsPointBetweenLines(vOneEStart, vOneBEnd, vOneBStart, vTwoEEnd,
                    dCoordinateIncoming, out fDistanceNearest, out fDistanceSecondNearest);
            }
            else
            {
                // Middle vertex: three samples give tangents at this vertex, at the next vertex
                // and at the previous one, so both neighbouring bands can be tested.
                dVector3 dCoordinate1 = new dVector3();
                dVector3 dCoordinate2 = new dVector3();
                dVector3 dCoordinate3 = new dVector3();
                UsefulMathMethods.GetXYCoordinateFromStationNumber(clothoidLineIncoming,
                    clothoidLineIncoming.clothoidParams[iNearestPoint].dProfileNumber + MainMenuForm.dStepLengthClothoidCalc,
                    ref dCoordinate1);
                UsefulMathMethods.GetXYCoordinateFromStationNumber(clothoidLineIncoming,
                        clothoidLineIncoming.clothoidParams[iNearestPoint + 1].dProfileNumber - MainMenuForm.dStepLengthClothoidCalc,
                        ref dCoordinate2);
                UsefulMathMethods.GetXYCoordinateFromStationNumber(clothoidLineIncoming,
                        clothoidLineIncoming.clothoidParams[iNearestPoint - 1].dProfileNumber + MainMenuForm.dStepLengthClothoidCalc,
                        ref dCoordinate3);

                vOneEEnd = UsefulMathMethods.GetUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X, clothoidLineIncoming.clothoidParams[iNearestPoint].Y,
                    dCoordinate1);
                vTwoBStart = UsefulMathMethods.GetUnitVector(dCoordinate2,
                    clothoidLineIncoming.clothoidParams[iNearestPoint + 1].X, clothoidLineIncoming.clothoidParams[iNearestPoint + 1].Y);
                vOneBStart = UsefulMathMethods.GetUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint - 1].X,
                    clothoidLineIncoming.clothoidParams[iNearestPoint - 1].Y, dCoordinate3);

                UsefulMathMethods.ChangeDirectionOfVectorNintyDeegres(ref vOneEEnd);
                UsefulMathMethods.ChangeDirectionOfVectorNintyDeegres(ref vOneBStart);
                UsefulMathMethods.ChangeDirectionOfVectorNintyDeegres(ref vTwoBStart);

                vOneEStart = UsefulMathMethods.GetCoordinateInSameDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X, clothoidLineIncoming.clothoidParams[iNearestPoint].Y, vOneEEnd);
                vOneBEnd = UsefulMathMethods.GetCoordinateInOppositeDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X,
                    clothoidLineIncoming.clothoidParams[iNearestPoint].Y, vOneEEnd);

                dVector3 vOneBStart2 = UsefulMathMethods.GetCoordinateInSameDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint + 1].X,
                    clothoidLineIncoming.clothoidParams[iNearestPoint + 1].Y, vTwoBStart);
                vTwoEEnd = UsefulMathMethods.GetCoordinateInOppositeDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint + 1].X,
                    clothoidLineIncoming.clothoidParams[iNearestPoint + 1].Y, vTwoBStart);

                dVector3 vOneBStart3 = UsefulMathMethods.GetCoordinateInSameDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint - 1].X,
                    clothoidLineIncoming.clothoidParams[iNearestPoint - 1].Y, vOneBStart);
                dVector3 vOneEEnd2 = UsefulMathMethods.GetCoordinateInOppositeDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint - 1].X,
                    clothoidLineIncoming.clothoidParams[iNearestPoint - 1].Y, vOneBStart);

                // The band toward the previous vertex is tested first; only if the point is not
                // there is the second index moved to the next vertex and that band tested, so the
                // previous band takes precedence.
                bool bToReturn = UsefulMathMethods.IsPointBetweenLines(vOneEStart, vOneBEnd, vOneBStart3, vOneEEnd2,
                    dCoordinateIncoming, out fDistanceNearest, out fDistanceSecondNearest);
                if (bToReturn)
                {
                    profNumDist.iSecondPointClothoidLine = profNumDist.iNearestPointClothoidLine - 1;
                    return true;
                }
                else
                {
                    profNumDist.iSecondPointClothoidLine = profNumDist.iNearestPointClothoidLine + 1;
                    return UsefulMathMethods.IsPointBetweenLines(vOneEStart, vOneBEnd, vOneBStart2, vTwoEEnd,
                        dCoordinateIncoming, out fDistanceNearest, out fDistanceSecondNearest);
                }
            }
        }

        /// <summary>
        /// Treats the two cross-lines as opposite sides of the quadrilateral nearest one, nearest
        /// two, next two, next one, and tests it as two triangles split along the diagonal from
        /// nearest one to next two. Inside either triangle the outputs are the X/Y distances from
        /// the coordinate to each line segment; otherwise both outputs are 0 and false is returned.
        /// IsPointInsideTriangle is strict, so a point exactly on a triangle edge counts as outside
        /// that triangle.
        /// </summary>
        internal static bool IsPointBetweenLines(dVector3 dCoordinateNearestOne, dVector3 dCoordinateNearestTwo,
            dVector3 dCoordinateNextOne, dVector3 dCoordinateNextTwo, dVector3 dCoordinateIncoming, out float fDistanceNearest,
            out float fDistanceSecondNearest)
        {
            if (UsefulMathMethods.IsPointInsideTriangle(dCoordinateNearestOne, dCoordinateNearestTwo, dCoordinateNextTwo, dCoordinateIncoming))
            {
                // CalculateDistanceFromVector returns the perpendicular distance when the foot
                // falls within the segment, else the distance to the nearer end.
                fDistanceNearest = (float)UsefulMathMethods.CalculateDistanceFromVector(dCoordinateNearestOne, dCoordinateNearestTwo, dCoordinateIncoming);
                fDistanceSecondNearest = (float)UsefulMathMethods.CalculateDistanceFromVector(dCoordinateNextOne, dCoordinateNextTwo, dCoordinateIncoming);
                return true;
            }
            else if (UsefulMathMethods.IsPointInsideTriangle(dCoordinateNextTwo, dCoordinateNextOne, dCoordinateNearestOne, dCoordinateIncoming))
            {
                fDistanceNearest = (float)UsefulMathMethods.CalculateDistanceFromVector(dCoordinateNearestOne, dCoordinateNearestTwo, dCoordinateIncoming);
                fDistanceSecondNearest = (float)UsefulMathMethods.CalculateDistanceFromVector(dCoordinateNextOne, dCoordinateNextTwo, dCoordinateIncoming);
                return true;
            }
            else
            {
                fDistanceSecondNearest = 0;
                fDistanceNearest = 0;
            }
            return false;
        }

        /// <summary>
        /// Takes in three points on a circle arc and returns a series of points
        /// along the arc from the first to the last point.
        /// </summary>
        /// <param name="dThreePointsOnCirlceArc">Three points of a circle</param>
        /// <returns>An expanded version og the circle</returns>
        internal static dVector3[] GetCirclePoints(dVector3[] dThreePointsOnCirlceArc)
        {
            // Any array length other than three returns an empty array.
            if (dThreePointsOnCirlceArc.Length != 3)
            {
                return new dVector3[0];
            }

            // The turn sense of the three points, from the sign of the cross product, later
            // decides whether the angle steps go positive or negative.
            bool bClockWise = AreTrianglePointsClockWise(dThreePointsOnCirlceArc[0], dThreePointsOnCirlceArc[1],
                dThreePointsOnCirlceArc[2]);

            // The chord vectors are turned 90° into the directions of the perpendicular bisectors.
            // The intersection routine treats the first bisector as an unbounded line and checks
            // only that the centre lies on the second one, between vMiddle2 and vMiddle2 + v2.
            dVector3 v1 = dVector3.Subtract(dThreePointsOnCirlceArc[0], dThreePointsOnCirlceArc[1]);
            dVector3 v2 = dVector3.Subtract(dThreePointsOnCirlceArc[1], dThreePointsOnCirlceArc[2]);
           
            UsefulMathMethods.ChangeDirectionOfVectorNintyDeegres(ref v1);
            UsefulMathMethods.ChangeDirectionOfVectorNintyDeegres(ref v2);

           
            // The factor makes each bisector 10000 chord lengths long; a chord of 2 units gives
            // 20000 units, and only the second bisector's length limits where a centre can be
            // found.
            v1.Scale(10000);
            v2.Scale(10000);

            dVector3 vCenter = new dVector3();
            // The lines start at the chord midpoints. The intersection found is what the code uses
            // as the centre. No intersection gives an empty array.
            dVector3 vMiddle1 = MiddleOfVector(dThreePointsOnCirlceArc[0], dThreePointsOnCirlceArc[1]);
            dVector3 vMiddle2 = MiddleOfVector(dThreePointsOnCirlceArc[1], dThreePointsOnCirlceArc[2]);
            if (IfIntersectReturnIntersectionPoint(vMiddle1, dVector3.Add(vMiddle1, v1), vMiddle2, 
                dVector3.Add(vMiddle2, v2), ref vCenter))
            {
                // The distance from the first point to the centre is passed as the radius and the
                // straight distance between the first and third points as the chord; the middle
                // point only served to find the centre.
                double dChordFromStart = dVector3.DistanceFromXY(dThreePointsOnCirlceArc[0], vCenter);
                double dDistanceBetweenEnds = dVector3.DistanceFromXY(dThreePointsOnCirlceArc[0], dThreePointsOnCirlceArc[2]);
                return GetCirclePointsWhenInfoProvided(dThreePointsOnCirlceArc[0], dThreePointsOnCirlceArc[2], vCenter, dChordFromStart,
                    dDistanceBetweenEnds, bClockWise);
            }
            else
            {
                return new dVector3[0];
            }
        }

        /// <summary>
        /// Chord length whose arc rises at most the allowed height above it: from the sagitta h = R
        /// − √(R² − c²/4) follows c = √(8Rh − 4h²). Example: R = 100 and h = 0.003 give √2.399964 ≈
        /// 1.549 units.
        /// </summary>
        internal static double CalculateLengthOfEachSegment(double dRadiusIncoming, double dAllowedLineHeightIncoming)
        {
            return Math.Abs(Math.Sqrt((8 * dRadiusIncoming * dAllowedLineHeightIncoming) - 4 * Math.Pow(dAllowedLineHeightIncoming, 2)));
        }

        /// <summary>
        /// Densifies an arc from start to end around the given centre. The first entry is the start
        /// point, then points at equal angle steps sized from a 3 mm sagitta limit, then the end
        /// point itself. The arc's total angle is 2·asin(chord/2R), so it is at most π. Heights are
        /// interpolated linearly by angle fraction between start and end Z. Example: R = 100 gives
        /// steps of asin(1.549/100) ≈ 0.0155 rad; a 90° arc gets 101 inner points, 103 in all.
        /// </summary>
        internal static dVector3[] GetCirclePointsWhenInfoProvided(dVector3 dStartVector, dVector3 dEndVector, dVector3 dCenter, double dRadius,
            double dChord, bool bClockWise)
        {
            dVector3 dVector = new dVector3();
            dVector3[] dArrayToReturn = new dVector3[0];
            dArrayToReturn = UsefulArrayMethods.ExpandArray(dArrayToReturn, dStartVector);
            double ang = Math.Atan2(dStartVector.Y - dCenter.Y, dStartVector.X - dCenter.X);
            double angsize = 2 * Math.Asin(dChord / 2 / dRadius);
            double dAllowedHeight = 0.003;
            double dStepLength = UsefulMathMethods.CalculateLengthOfEachSegment(dRadius, dAllowedHeight);
            double dAnglePerStep = Math.Asin(dStepLength/dRadius);
            double dLength = Math.PI * 2 * dRadius * dAnglePerStep / (Math.PI * 2);
            // bClockWise true keeps positive steps, with the angle increasing from +X toward +Y;
            // false negates them. The caller must pass the turn sense that leads from start to end
            // along the arc wanted.
            if (!bClockWise)
            {
                dAnglePerStep = -dAnglePerStep;
            }

            double dCurrentArc = 0;
            // Stops before the step that would reach the full angle, so the last inner point is
            // less than one step short of the end and the explicit end point closes the gap.
            for ( int i = 1; angsize > Math.Abs(dAnglePerStep * i); i++)
            {
                dCurrentArc = ang + dAnglePerStep * i;
                dVector.X = dCenter.X + dRadius * Math.Cos(dCurrentArc);
                dVector.Y = dCenter.Y + dRadius * Math.Sin(dCurrentArc);

                // Height runs linearly with the fraction of the total angle covered, so a 90° arc
                // from Z = 0 to Z = 3 sits at Z = 1.5 at 45°.
                dVector.Z = dStartVector.Z + (dEndVector.Z - dStartVector.Z) * Math.Abs(dAnglePerStep * i) / angsize;
                dArrayToReturn = UsefulArrayMethods.ExpandArray(dArrayToReturn, dVector);
            }
            dArrayToReturn = UsefulArrayMethods.ExpandArray(dArrayToReturn, dEndVector);
            return dArrayToReturn;
        }

        
        /// <summary>
        /// Returns true when the Z of (B − A) × (C − A) is zero or positive, that is when C lies
        /// left of the direction A→B with X to the right and Y up, or on that line; collinear
        /// points therefore give true.
        /// </summary>
        internal static bool AreTrianglePointsClockWise(dVector3 dCornerOne, dVector3 dCornerTwo, dVector3 dCornerThree)
        {
            dVector3 v1 = dVector3.Subtract(dCornerTwo, dCornerOne);
            dVector3 v2 = dVector3.Subtract(dCornerThree, dCornerOne);
            dVector3 vCross = CrossProduct(v1, v2);
            if (vCross.Z < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Render-space overload: the ground lies in X/Z, so the Y component of the cross product
        /// decides, and zero again gives true.
        /// </summary>
        internal static bool AreTrianglePointsClockWise(Vector3 dCornerOne, Vector3 dCornerTwo, Vector3 dCornerThree)
        {
            Vector3 v1 = Vector3.Subtract(dCornerTwo, dCornerOne);
            Vector3 v2 = Vector3.Subtract(dCornerThree, dCornerOne);
            Vector3 vCross = Vector3.Cross(v1, v2);
            if (vCross.Y < 0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Tests whether a point lies strictly inside the triangle in the X/Y plane by solving P −
        /// A = λ·v1 + γ·v2 with 2D cross products (Cramer's rule) and requiring λ &gt; 0, γ &gt; 0
        /// and λ + γ &lt; 1. Example: corners (0,0), (1,0), (0,1) and point (0.2, 0.3) give λ = 0.2
        /// and γ = 0.3, sum 0.5, so true.
        /// </summary>
        internal static bool IsPointInsideTriangle(dVector3 dCornerOne, dVector3 dCornerTwo, dVector3 dCornerThree, dVector3 dCoordinate)
        {
            dVector3 v1 = dVector3.Subtract(dCornerTwo, dCornerOne);
            dVector3 v2 = dVector3.Subtract(dCornerThree, dCornerOne);

            dVector3 vCross = CrossProduct(v1,v2);

            // For a negative turn the edge vectors swap places, with vCross only holding one of
            // them during the swap; λ and γ swap with them, and since the test is symmetric the
            // answer is the same either way.
            if (vCross.Z < 0)
            {
                vCross.X = v1.X;
                vCross.Y = v1.Y;
                vCross.Z = v1.Z;

                v1.X = v2.X;
                v1.Y = v2.Y;
                v1.Z = v2.Z;

                v2.X = vCross.X;
                v2.Y = vCross.Y;
                v2.Z = vCross.Z;
            }
            
            double dBxCx = dCoordinate.X * v2.Y - dCoordinate.Y * v2.X;
            double dAxCx = dCornerOne.X * v2.Y - dCornerOne.Y * v2.X;
            double dAzBz = v1.X * v2.Y - v1.Y * v2.X;
            double dBzCz = dCoordinate.X * v1.Y - dCoordinate.Y * v1.X;
            double dAzCz = dCornerOne.X * v1.Y - dCornerOne.Y * v1.X;

            // A degenerate triangle, where v1 × v2 is 0, keeps λ and γ at −1 and so reports the
            // point outside.
            double dLambda = -1;
            double dGamma = -1;
            if (dAzBz != 0)
            {
                dLambda = (dBxCx - dAxCx) / dAzBz;
                dGamma = -(dBzCz - dAzCz) / dAzBz;
            }

            if (dLambda > 0 && dGamma > 0 && (dLambda + dGamma) < 1)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Point 1000 units from (x, y) along the unit direction, with Z forced to 0;
        /// CreateNintyDeegreePointingRightUnitVectors uses it for one end of each cross-line.
        /// </summary>
        internal static dVector3 GetCoordinateInSameDirectionAsUnitVector(double dXCoordinateIncoming,
            double dYCoordinateIncoming, dVector3 dDirectionCoordinateIncoming)
        {
            dDirectionCoordinateIncoming.X = dDirectionCoordinateIncoming.X * 1000 + dXCoordinateIncoming;
            dDirectionCoordinateIncoming.Y = dDirectionCoordinateIncoming.Y * 1000 + dYCoordinateIncoming;
            dDirectionCoordinateIncoming.Z = 0;
            return dDirectionCoordinateIncoming;
        }

        /// <summary>
        /// Standard 3D cross product; for vectors in the X/Y plane only Z is nonzero and equals the
        /// 2D cross used by the turn tests.
        /// </summary>
        internal static dVector3 CrossProduct(dVector3 dV1, dVector3 dV2)
        {
            dVector3 dReturn = new dVector3();
            dReturn.X = (dV1.Y * dV2.Z - dV1.Z * dV2.Y);
            dReturn.Y = (dV1.Z * dV2.X - dV1.X * dV2.Z);
            dReturn.Z = (dV1.X * dV2.Y - dV1.Y * dV2.X);
            return dReturn;
        }

        /// <summary>
        /// Mirror of GetCoordinateInSameDirectionAsUnitVector: 1000 units from (x, y) against the
        /// direction, Z set to 0, giving the other end of the cross-line.
        /// </summary>
        internal static dVector3 GetCoordinateInOppositeDirectionAsUnitVector(double dXCoordinateIncoming,
            double dYCoordinateIncoming, dVector3 dDirectionCoordinateIncoming)
        {
            dDirectionCoordinateIncoming.X = -dDirectionCoordinateIncoming.X * 1000 + dXCoordinateIncoming;
            dDirectionCoordinateIncoming.Y = -dDirectionCoordinateIncoming.Y * 1000 + dYCoordinateIncoming;
            dDirectionCoordinateIncoming.Z = 0;
            return dDirectionCoordinateIncoming;
        }

        /// <summary>
        /// Unit vector in the X/Y plane from (x, y) toward the given point, Z zeroed before
        /// normalising. The order of arguments decides the sense: this overload points toward the
        /// dVector3, the (x, y, dVector3) overload points away from it.
        /// </summary>
        internal static dVector3 GetUnitVector(dVector3 dPointOneIncoming, double dPoint2_X, double dPoint2_Y)
        {
            dPointOneIncoming.X = dPointOneIncoming.X - dPoint2_X;
            dPointOneIncoming.Y = dPointOneIncoming.Y - dPoint2_Y;
            dPointOneIncoming.Z = 0;
            dPointOneIncoming.Divide(dPointOneIncoming.Length());
            return dPointOneIncoming;
        }

        /// <summary>
        /// Normalises all three components, Z included, unlike the two-point overloads.
        /// </summary>
        internal static dVector3 GetUnitVector(dVector3 dPointOneIncoming)
        {
            dPointOneIncoming.Divide(dPointOneIncoming.Length());
            return dPointOneIncoming;
        }


        /// <summary>
        /// Unit vector from the given point toward (x, y), Z zeroed first. Example: point (0,0) and
        /// (3,4) give (0.6, 0.8, 0).
        /// </summary>
        internal static dVector3 GetUnitVector(double dPoint2_X, double dPoint2_Y, dVector3 dPointOneIncoming)
        {
            dPointOneIncoming.X = dPoint2_X - dPointOneIncoming.X;
            dPointOneIncoming.Y = dPoint2_Y - dPointOneIncoming.Y;
            dPointOneIncoming.Z = 0;
            dPointOneIncoming.Divide(dPointOneIncoming.Length());
            return dPointOneIncoming;
        }

        /// <summary>
        /// Rotates each point about (0,0) by the angle in radians and then adds pOriginal, so the
        /// array must hold offsets from the pivot, not screen positions. Each coordinate is rounded
        /// after rotation. Example: (10, 0) rotated by π/2 about pivot (100,100) becomes (0,10),
        /// then (100,110); with screen Y pointing down that turn looks clockwise.
        /// </summary>
        internal static void RotatePointArrayAroundPoints(Point pOriginal, ref Point[] pPointsToRotae,
            float fDirection)
        {
            for (int i = 0; i < pPointsToRotae.Length; i++)
            {
                int iIncomingX = pPointsToRotae[i].X;
                int iIncomingY = pPointsToRotae[i].Y;
                // Both new coordinates are computed from the saved iIncomingX and iIncomingY,
                // because X is overwritten before Y is computed and Y still needs the old X.
                pPointsToRotae[i].X = (int)Math.Round(iIncomingX * Math.Cos(fDirection) - Math.Sin(fDirection) * iIncomingY, 0);
                pPointsToRotae[i].Y = (int)Math.Round(iIncomingY * Math.Cos(fDirection) + Math.Sin(fDirection) * iIncomingX, 0);
                pPointsToRotae[i].X = pPointsToRotae[i].X + pOriginal.X;
                pPointsToRotae[i].Y = pPointsToRotae[i].Y + pOriginal.Y;
            }
        }

        #region  profHandlings

        /// <summary>
        /// Point reached by going dLength along the ground at a direction in degrees (0 = +X, 90 =
        /// +Y) while rising by dLength·grade/100; the length is horizontal, so the 3D distance is
        /// slightly longer on a slope. Example: 10 m at 90° and 5% from (0,0,0) give (0, 10, 0.5).
        /// </summary>
        internal static dVector3 GetCoordinateGradeInPercentDirectionInGrades(dVector3 dStartCoordinate,
            double dGrade, double dDirection, double dLength)
        {
            dDirection = (Math.PI / 180) * dDirection;
            return new dVector3(dStartCoordinate.X + dLength * Math.Cos(dDirection), dStartCoordinate.Y + dLength * Math.Sin(dDirection), dStartCoordinate.Z + dLength * dGrade / 100);
        }

        /// <summary>
        /// Builds a render vector (dLengthDiff, dHeightDiff, 0), rotates it with the DirectX
        /// matrices first about X by −atan(grade/100) and then about Y by the direction in radians,
        /// and adds it to the world start with the render-to-world axis swap (X from Z, Y from X, Z
        /// from Y). A grade of 5% gives a tilt of atan(0.05) ≈ 0.04996 rad.
        /// </summary>
        internal static dVector3 GetCoordinateStartPoint(dVector3 dStartCoordinate,
          double dGrade, double dDirection, double dLengthDiff, double dHeightDiff)
        {
            dDirection = (Math.PI / 180) * dDirection;
            Vector3 vTemp = new Vector3((float)dLengthDiff, (float)dHeightDiff,0);
            vTemp.TransformCoordinate(Matrix.RotationX(-(float)Math.Atan(dGrade / 100)));
            vTemp.TransformCoordinate(Matrix.RotationY((float)dDirection));
            return new dVector3(dStartCoordinate.X + vTemp.Z, dStartCoordinate.Y + vTemp.X, dStartCoordinate.Z + vTemp.Y);
        }

        #endregion

        /// <summary>
        /// Euclidean pixel distance between two points as a float; (0,0) and (3,4) give 5.
        /// </summary>
        internal static float GetDistanceBetweenPoints(Point P1Incoming, Point P2Incoming)
        {
            return (float)Math.Sqrt(Math.Pow((P2Incoming.X - P1Incoming.X), 2) + Math.Pow((P2Incoming.Y - P1Incoming.Y), 2));
        }

        /// <summary>
        /// Centre of the rectangle relative to its own top-left corner; its Location plays no part,
        /// and each half goes through GetHalf rounding.
        /// </summary>
        internal static Point GetMiddlePointWOrigoUpperLeft(Rectangle rIncoming)
        {
            return new Point( GetHalf(rIncoming.Width), GetHalf(rIncoming.Height));
        }

        /// <summary>
        /// Half of a count, rounded to nearest with ties to even (Math.Round's default), and never
        /// below 1 for positive input: 1 gives 1 (0.5 rounds to 0, then lifts), 5 gives 2, 7 gives
        /// 4, while 0 and negatives give 0. The station searches depend on that floor of 1 so their
        /// step never reaches zero.
        /// </summary>
        internal static int GetHalf(int iIncoming)
        {
            if (iIncoming < 1)
            {
                return 0;
            }
            iIncoming =(int)Math.Round(iIncoming / 2.0, 0);
            if (iIncoming < 1)
            {
                return 1;
            }
            return iIncoming;
        }

        /// <summary>
        /// Integer division rounded to nearest with ties to even: DivideInt(5, 2) = 2, DivideInt(7,
        /// 2) = 4, DivideInt(−5, 2) = −2.
        /// </summary>
        internal static int DivideInt(int iIncoming, double dToDivideWith)
        {
            return (int)Math.Round(iIncoming / dToDivideWith, 0);
        }


      
         
        #region profileVsTrenchMethods

       /// <summary>
       /// Distance in the X/Z ground plane from a point to the segment between two render points,
       /// plus where the closest point lies. u is the projection of the point onto the segment as a
       /// fraction of its length. Outside 0..1, or NaN for a zero-length segment, the result is the
       /// distance to the nearer end, the intercept is that end and both along-segment distances
       /// become NaN; the two ref copies of the end points are written only in the inside case.
       /// </summary>
       internal static float CalculateDistanceFromVector(Vector3 vFirstPoint, Vector3 vSecondPoint, Vector3 vCoordinateToCheckFrom,
            ref Vector3 vInterCeptPos, 
            ref float fDistanceFromFirstPoint, ref float fDistanceFromSecondPoint,
            ref Vector3 vCoordinateFirstPoint, ref Vector3 vCoordinateSecondPoint)
        {
            /*
             x1+u(x2-x1)=x3 
             y1+v(y2-y1)=y3
             
             AC dot  AB = |AC| * |AB| * cos(A)
            */

            float u = ((vCoordinateToCheckFrom.X - vFirstPoint.X) * (vSecondPoint.X - vFirstPoint.X) + (vCoordinateToCheckFrom.Z - vFirstPoint.Z) * (vSecondPoint.Z - vFirstPoint.Z)) /
                ((float)Math.Pow(Math.Sqrt(Math.Pow(vSecondPoint.X - vFirstPoint.X, 2) + Math.Pow(vSecondPoint.Z - vFirstPoint.Z, 2)),2));
                        
            // Example: segment (0,0,0)–(10,0,0) and point X = 4, Z = 3 give u = 40/100 = 0.4,
            // intercept (4, 0, 0), distance 3, with 4 from the first end and 6 from the second.
            if (u < 0 || u > 1 || float.IsNaN(u))
            {
                float fResult = dVector3.DistanceFromXZ(vFirstPoint, vCoordinateToCheckFrom);
                float fResultTwo = dVector3.DistanceFromXZ(vSecondPoint, vCoordinateToCheckFrom);
                // On equal distances the first end is kept.
                if (fResult > fResultTwo)
                {
                    fResult = fResultTwo;
                    vInterCeptPos.X = vSecondPoint.X;
                    vInterCeptPos.Y = vSecondPoint.Y;
                    vInterCeptPos.Z = vSecondPoint.Z;
                }
                else
                {
                    vInterCeptPos.X = vFirstPoint.X;
                    vInterCeptPos.Y = vFirstPoint.Y;
                    vInterCeptPos.Z = vFirstPoint.Z;
                }
                u = fResult;
                fDistanceFromFirstPoint = float.NaN;
                fDistanceFromSecondPoint = float.NaN;
            }
            else
            {
                vCoordinateFirstPoint = vFirstPoint;
                vCoordinateSecondPoint = vSecondPoint;

                // vSecondPoint is a local copy here and becomes the foot of the perpendicular; Y
                // is interpolated with the same u, so the intercept carries a height even though
                // the distance uses only X and Z.
                vSecondPoint.X = vFirstPoint.X + u * (vSecondPoint.X - vFirstPoint.X);
                vSecondPoint.Z = vFirstPoint.Z + u * (vSecondPoint.Z - vFirstPoint.Z);
                vSecondPoint.Y = vFirstPoint.Y + u * (vSecondPoint.Y - vFirstPoint.Y);
                vInterCeptPos.X = vSecondPoint.X;
                vInterCeptPos.Y = vSecondPoint.Y;
                vInterCeptPos.Z = vSecondPoint.Z;
                                
                // u is reused to hold the returned distance.
                u = dVector3.DistanceFromXZ(vSecondPoint, vCoordinateToCheckFrom);
                fDistanceFromFirstPoint = dVector3.DistanceFromXZ(vCoordinateFirstPoint, vInterCeptPos);
                fDistanceFromSecondPoint = dVector3.DistanceFromXZ(vCoordinateSecondPoint, vInterCeptPos);
            }
            return u;
                
        }


       /// <summary>
       /// Pixel overload of the same projection in X/Y. Outside the segment, or for coincident
       /// ends, it returns the distance to the nearer end; inside, the foot of the perpendicular is
       /// converted to whole pixels with ZalriVia_ConvertClass.ToInt32 before the distance is
       /// measured.
       /// </summary>
       internal static float CalculateDistanceFromVector(Point pFirstPoint, Point pSecondPoint, Point pCoordinateToCheckFrom)
        {
            /*
             x1+u(x2-x1)=x3 
             y1+v(y2-y1)=y3
             
             AC dot  AB = |AC| * |AB| * cos(A)
            */

            float u = ((float)(pCoordinateToCheckFrom.X - pFirstPoint.X) * (float)(pSecondPoint.X - pFirstPoint.X) + (float)(pCoordinateToCheckFrom.Y - pFirstPoint.Y) * (float)(pSecondPoint.Y - pFirstPoint.Y)) /
                ((float)Math.Pow(Math.Sqrt(Math.Pow(pSecondPoint.X - pFirstPoint.X, 2) + Math.Pow(pSecondPoint.Y - pFirstPoint.Y, 2)), 2));

            if (u < 0 || u > 1 || float.IsNaN(u))
            {
                float fResult = GetDistanceBetweenPoints(pFirstPoint, pCoordinateToCheckFrom);
                float fResultTwo = GetDistanceBetweenPoints(pSecondPoint, pCoordinateToCheckFrom);
                if (fResult > fResultTwo)
                {
                    u = fResultTwo;
                }
                else
                {
                    u = fResult;
                }
            }
            else
            {
                pSecondPoint.X = ZalriVia_ConvertClass.ToInt32(pFirstPoint.X + u * (pSecondPoint.X - pFirstPoint.X));
                pSecondPoint.Y = ZalriVia_ConvertClass.ToInt32(pFirstPoint.Y + u * (pSecondPoint.Y - pFirstPoint.Y));

                u = GetDistanceBetweenPoints(pSecondPoint, pCoordinateToCheckFrom);
            }
            return u;

        }

        /// <summary>
        /// World overload in the X/Y plane without the extra outputs; IsPointBetweenLines uses it
        /// for its two distances. Example: segment (0,0)–(10,0) and point (12, 3) give u = 1.2, so
        /// the distance is to the end (10,0): √13 ≈ 3.606.
        /// </summary>
        internal static double CalculateDistanceFromVector(dVector3 vFirstPoint, dVector3 vSecondPoint, dVector3 vCoordinateToCheckFrom)
        {
            /*
             x1+u(x2-x1)=x3 
             y1+v(y2-y1)=y3
             
             AC dot  AB = |AC| * |AB| * cos(A)
            */

            double u = ((vCoordinateToCheckFrom.X - vFirstPoint.X) * (vSecondPoint.X - vFirstPoint.X) + (vCoordinateToCheckFrom.Y - vFirstPoint.Y) * (vSecondPoint.Y - vFirstPoint.Y)) /
                (Math.Pow(Math.Sqrt(Math.Pow(vSecondPoint.X - vFirstPoint.X, 2) + Math.Pow(vSecondPoint.Y - vFirstPoint.Y, 2)), 2));

            if (u < 0 || u > 1 || double.IsNaN(u))
            {
                double fResult = dVector3.DistanceFromXY(vFirstPoint, vCoordinateToCheckFrom);
                double fResultTwo = dVector3.DistanceFromXY(vSecondPoint, vCoordinateToCheckFrom);
                if (fResult > fResultTwo)
                {
                    u = fResultTwo;
                }
                else
                {
                    u = fResult;
                }
               
            }
            else
            {
                // Only X and Y of the foot are computed before the distance is taken.
                vSecondPoint.X = vFirstPoint.X + u * (vSecondPoint.X - vFirstPoint.X);
                vSecondPoint.Y = vFirstPoint.Y + u * (vSecondPoint.Y - vFirstPoint.Y);

                u = dVector3.DistanceFromXY(vSecondPoint, vCoordinateToCheckFrom);
            }
            return u;
        }
        #endregion


        /// <summary>
        /// Point is a struct, so point1 is a copy; the sum is returned and the caller's value stays
        /// unchanged.
        /// </summary>
        internal static Point Add(Point point1, Point point2)
        {
            point1.X = point1.X + point2.X;
            point1.Y = point1.Y + point2.Y;
            return point1;
        }

        /// <summary>
        /// Shifts the caller's point in place by the rectangle's location; width and height play no
        /// part.
        /// </summary>
        internal static void Add(ref Point point1, Rectangle point2)
        {
            point1.X = point1.X + point2.X;
            point1.Y = point1.Y + point2.Y;
        }

        /// <summary>
        /// Fits an image of Width × Height inside the frame while keeping its aspect ratio. scalex
        /// holds the height ratio and scaley the width ratio; the larger ratio decides which side
        /// fills the frame, and the other side is shrunk and centred. Example: frame 200×100 at (x,
        /// y) and image 400×400 give ratios 4 and 2, so height 100, width 400/4 = 100 and X = x +
        /// 50.
        /// </summary>
        internal static Rectangle  ScalePicture(Rectangle NewPicConst, int iLocX, int iLocy, int Width, int Height)
        {
            float scalex = Height / (float)NewPicConst.Height;
            float scaley = Width / (float)NewPicConst.Width;

            Rectangle rToReturn = new Rectangle();
            rToReturn.Location = NewPicConst.Location;
            if (scalex > scaley)
            {
                rToReturn.Height = NewPicConst.Height;
                rToReturn.Width = (int)Math.Round(Width / (double)scalex, 0);
                rToReturn.Location = new Point((int)Math.Round((double)(NewPicConst.X + (NewPicConst.Width - rToReturn.Width) / 2f)), rToReturn.Location.Y);
            }
            else
            {
                rToReturn.Width = NewPicConst.Width;
                rToReturn.Height = (int)Math.Round(Height / (double)scaley, 0);
                rToReturn.Location = new Point(rToReturn.Location.X, (int)Math.Round((double)((NewPicConst.Height - rToReturn.Height) / 2f)));
            }
            return rToReturn;
        }

        /// <summary>
        /// Narrowing to float; world coordinates in the millions lose their sub-meter digits here.
        /// </summary>
        internal static Vector3 ConvertFromdVector3ToVector3(dVector3 vIncoming)
        {
            return new Vector3((float)vIncoming.X, (float)vIncoming.Y, (float)vIncoming.Z);
        }

        /// <summary>
        /// Widening to double is exact, but it cannot restore digits lost when the float was made.
        /// </summary>
        internal static dVector3 ConvertFromVector3TodVector3(Vector3 vIncoming)
        {
            return new dVector3(vIncoming.X, vIncoming.Y, vIncoming.Z);
        }

        /// <summary>
        /// Converts meters to pixels with the given pixels-per-meter and rounds to nearest with
        /// ties to even: 2.5 m at 40 px/m give 100.
        /// </summary>
        internal static int GetPixelDistance(float fDist, float fMetEqPix)
        {
            return (int)Math.Round(fDist * fMetEqPix, 0);
        }
        /// <summary>
        /// Arithmetic mean; fReturn holds the count and fDividor the running sum. An empty array
        /// gives 0/0, which is NaN for float.
        /// </summary>
        internal static float GetAverage(float[] fIncoming)
        {
            float fReturn = fIncoming.Length;
            float fDividor = 0;
            for (int i = 0; i < fIncoming.Length; i++)
            {
                fDividor = fDividor + fIncoming[i];
            }
            return fDividor / fReturn;
        }

        /// <summary>
        /// List overload with the same rule: mean of the items, NaN for an empty list.
        /// </summary>
        internal static float GetAverage(List<float> fIncoming)
        {
            float fReturn = fIncoming.Count;
            float fDividor = 0;
            for (int i = 0; i < fIncoming.Count; i++)
            {
                fDividor = fDividor + fIncoming[i];
            }
            return fDividor / fReturn;
        }

        /// <summary>
        /// Sums in float and converts the mean with Convert.ToUInt16, which rounds to nearest with
        /// ties to even. Float holds integers exactly only up to 16,777,216, so long arrays of
        /// large values can lose units in the sum; an empty array gives NaN, which Convert.ToUInt16
        /// rejects with an OverflowException.
        /// </summary>
        internal static ushort GetAverage(ushort[] incoming)
        {
            float fReturn = incoming.Length;
            float fDividor = 0;
            for (int i = 0; i < incoming.Length; i++)
            {
                fDividor = fDividor + incoming[i];
            }
            return Convert.ToUInt16(fDividor / fReturn);
            
        }

         /// <summary>
         /// Double mean; empty input gives NaN.
         /// </summary>
         internal static double GetAverage(double[] fIncoming)
        {
            double fReturn = fIncoming.Length;
            double fDividor = 0;
            for (int i = 0; i < fIncoming.Length; i++)
            {
                fDividor = fDividor + fIncoming[i];
            }
            return fDividor / fReturn;
        }

        /// <summary>
        /// Compares headings in the ground plane only: both vectors lose their Y, the angle between
        /// them comes from acos of the normalised dot product, and true means less than 0.1 rad
        /// (about 5.7°). A vector with zero ground length makes the ratio NaN, so the answer is
        /// false.
        /// </summary>
        internal static bool AngleEqual(Vector3 vFirstIncoming, Vector3 vSecondIncoming)
        {
            vFirstIncoming.Y = 0;
            vSecondIncoming.Y = 0;
            return Math.Abs(Math.Acos(Vector3.Dot(vFirstIncoming, vSecondIncoming) / (vFirstIncoming.Length() * vSecondIncoming.Length()))) < 0.1;
        }

        /// <summary>
        /// True when both vectors share the sign of X and of Z, so they point into the same ground
        /// quadrant. Zero has its own sign, so (0, ·, 1) and (1, ·, 1) count as different.
        /// </summary>
        internal static bool DirectionEqual(Vector3 vFirstIncoming, Vector3 vSecondIncoming)
        {
            return ((Math.Sign(vFirstIncoming.X) == Math.Sign(vSecondIncoming.X) && Math.Sign(vFirstIncoming.Z) == Math.Sign(vSecondIncoming.Z)));
        }


        /// <summary>
        /// Brings a radian angle into 0..2π by whole turns; 2π itself stays 2π because the first
        /// loop needs a strictly larger value. Example: −π/2 gives 3π/2, 7 gives 7 − 2π ≈ 0.717.
        /// Each pass removes one turn, so far-off values take many passes, and NaN passes through
        /// unchanged.
        /// </summary>
        internal static float GetAngleInRadToBetweenZeroAndTreeSixty(float fAngleIncoming)
        {
            while (fAngleIncoming > (float)(2 * Math.PI))
            {
                fAngleIncoming -= (float)(2 * Math.PI);
            }
            while (fAngleIncoming < 0)
            {
                fAngleIncoming += (float)(2 * Math.PI);
            }
            return fAngleIncoming;
        }

        /// <summary>
        /// Degree overload: 725 gives 5, −30 gives 330, and 360 stays 360.
        /// </summary>
        internal static float GetAngleInDegToBetweenZeroAndTreeSixty(float fAngleIncoming)
        {
            while (fAngleIncoming > 360)
            {
                fAngleIncoming -= 360;
            }
            while (fAngleIncoming < 0)
            {
                fAngleIncoming += 360;
            }
            return fAngleIncoming;
        }

        /// <summary>
        /// Double degree overload with the same bounds, 0 to 360 inclusive.
        /// </summary>
        internal static double GetAngleInDegToBetweenZeroAndTreeSixty(double fAngleIncoming)
        {
            while (fAngleIncoming > 360)
            {
                fAngleIncoming -= 360;
            }
            while (fAngleIncoming < 0)
            {
                fAngleIncoming += 360;
            }
            return fAngleIncoming;
        }


        /// <summary>
        /// Brings a radian angle into −π..π by whole turns; both π and −π stay as given. Example: 4
        /// gives 4 − 2π ≈ −2.283.
        /// </summary>
        internal static float GetAngleToBetweenMinus180And180(float fAngleIncoming)
        {
            while (fAngleIncoming > (float)Math.PI)
            {
                fAngleIncoming -= (float)(2 * Math.PI);
            }
            while (fAngleIncoming < -(float)Math.PI)
            {
                fAngleIncoming += (float)(2 * Math.PI);
            }
            return fAngleIncoming;
        }

        /// <summary>
        /// Degree overload: 190 gives −170, −190 gives 170, and ±180 stay.
        /// </summary>
        internal static float GetAngleToBetweenMinus180And180Deegrees(float fAngleIncoming)
        {
            while (fAngleIncoming > 180)
            {
                fAngleIncoming -= 360;
            }
            while (fAngleIncoming < -180)
            {
                fAngleIncoming += 360;
            }
            return fAngleIncoming;
        }

        /// <summary>
        /// Double degree overload with the same −180..180 bounds.
        /// </summary>
        internal static double GetAngleToBetweenMinus180And180Deegrees(double fAngleIncoming)
        {
            while (fAngleIncoming > 180)
            {
                fAngleIncoming -= 360;
            }
            while (fAngleIncoming < -180)
            {
                fAngleIncoming += 360;
            }
            return fAngleIncoming;
        }


        /// <summary>
        /// Double radian overload; it compares against exact π but adds and removes the
        /// float-rounded 2π, so each wrap shifts the value by less than 2e-7 rad.
        /// </summary>
        internal static double GetAngleToBetweenMinus180And180(double fAngleIncoming)
        {
            while (fAngleIncoming > Math.PI)
            {
                fAngleIncoming -= (float)(2 * Math.PI);
            }
            while (fAngleIncoming < -Math.PI)
            {
                fAngleIncoming += (float)(2 * Math.PI);
            }
            return fAngleIncoming;
        }


        /// <summary>
        /// Returns the point reached by turning the segment first→second by 90° about the first
        /// point in the ground plane, with (x, y, z) becoming (−z, y, x). Example: first (0,0,0)
        /// and second (1,0,0) give (0,0,1).
        /// </summary>
        internal static Vector3 ChangeDirectionOfVectorNintyDeegres(Vector3 vFirstPointIncoming, Vector3 vSecondPointIncoming)
        {
            Vector3 vReturn = Vector3.Subtract(vSecondPointIncoming, vFirstPointIncoming);
            ChangeDirectionOfVectorNintyDeegres(ref vReturn);
            return Vector3.Add(vFirstPointIncoming, vReturn);
        }


        /// <summary>
        /// Intersects the unbounded line through P4_BP and P5_BT with the segment P1–P2 in the X/Z
        /// plane. A normal to the first line is built, fAlpha is its dot with P1 − P2, and fBeta =
        /// n·(P4 − P2)/fAlpha says where along P2→P1 the line is crossed; only 0 ≤ fBeta ≤ 1
        /// counts. The point interpolates X, Y and Z along P2→P1. Example: a line along X through
        /// (0,·,0) and segment (5,·,5)–(5,·,−5) give fAlpha 10, fBeta 0.5, point (5, ·, 0).
        /// </summary>
        internal static bool IfIntersectReturnIntersectionPoint(Vector3 P4_BP, Vector3 P5_BT, Vector3 P1, Vector3 P2,
            ref Vector3 vInterSectionPoint)
        {
            float fDeltaZ = P4_BP.Z - P5_BT.Z;
            float fDeltaX = P4_BP.X - P5_BT.X;

            // Ground differences under 1e-6 count as zero; if both do, the first line has no
            // direction and there is nothing to intersect.
            bool bXIsZero = Math.Abs(fDeltaX) < 0.000001f;
            bool bZIsZero = Math.Abs(fDeltaZ) < 0.000001f;

            Vector3 vNormal = new Vector3(0, 0, 1);

            if (bXIsZero && bZIsZero)
            {
                return false;
            }

            // The normal starts as (0,0,1), which suits a line along X. A line along Z gets
            // (1,0,0); any other gets (−ΔZ/ΔX, 0, 1), whose dot with (ΔX, ΔZ) is −ΔZ + ΔZ = 0.
            if (!bZIsZero)
            {
                if (bXIsZero)
                {
                    vNormal.X = 1;
                    vNormal.Z = 0;
                }
                else
                {
                    vNormal.Z = 1;
                    vNormal.X = -fDeltaZ / fDeltaX;
                }
            }

            float fAlpha = Vector3.Dot(vNormal, Vector3.Subtract( P1,P2));

            // fAlpha of 0 means the segment is parallel to the line or has no length, and no point
            // is reported.
            if (fAlpha != 0)
            {
                float fBeta = Vector3.Dot(vNormal, Vector3.Subtract(P4_BP, P2)) / fAlpha;
                if (fBeta >= 0 && fBeta <= 1)
                {
                    vInterSectionPoint.Z = P2.Z + fBeta * (P1.Z - P2.Z);
                    vInterSectionPoint.Y = P2.Y + fBeta * (P1.Y - P2.Y);
                    vInterSectionPoint.X = P2.X + fBeta * (P1.X - P2.X);
                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Same line-versus-segment test without producing a point and with strict bounds 0 &lt;
        /// fBeta &lt; 1, so a segment that only touches the line at an end point does not count.
        /// </summary>
        internal static bool IfOverlaps(Vector3 P4_BP, Vector3 P5_BT, Vector3 P1, Vector3 P2)
        {
            float fDeltaZ = P4_BP.Z - P5_BT.Z;
            float fDeltaX = P4_BP.X - P5_BT.X;

            bool bXIsZero = Math.Abs(fDeltaX) < 0.000001f;
            bool bZIsZero = Math.Abs(fDeltaZ) < 0.000001f;

            Vector3 vNormal = new Vector3(0, 0, 1);

            if (bXIsZero && bZIsZero)
            {
                return false;
            }

            if (!bZIsZero)
            {
                if (bXIsZero)
                {
                    vNormal.X = 1;
                    vNormal.Z = 0;
                }
                else
                {
                    vNormal.Z = 1;
                    vNormal.X = -fDeltaZ / fDeltaX;
                }
            }

            float fAlpha = Vector3.Dot(vNormal, Vector3.Subtract(P1, P2));

            if (fAlpha != 0)
            {
                float fBeta = Vector3.Dot(vNormal, Vector3.Subtract(P4_BP, P2)) / fAlpha;
                if (fBeta > 0 && fBeta < 1)
                {
                    return true;
                }
                return false;
            }

            return false;
        }


        /// <summary>
        /// Same construction with no bound on fBeta, so both lines are unbounded and only parallel
        /// or zero-length input returns false; the offset-polygon routines use it to meet edges
        /// beyond their ends.
        /// </summary>
        internal static bool IfIntersectReturnIntersectionPointWithLinesExtended(Vector3 P4_BP, Vector3 P5_BT, Vector3 P1, Vector3 P2,
            ref Vector3 vInterSectionPoint)
        {
            float fDeltaZ = P4_BP.Z - P5_BT.Z;
            float fDeltaX = P4_BP.X - P5_BT.X;

            bool bXIsZero = Math.Abs(fDeltaX) < 0.000001f;
            bool bZIsZero = Math.Abs(fDeltaZ) < 0.000001f;

            Vector3 vNormal = new Vector3(0, 0, 1);

            if (bXIsZero && bZIsZero)
            {
                return false;
            }

            if (!bZIsZero)
            {
                if (bXIsZero)
                {
                    vNormal.X = 1;
                    vNormal.Z = 0;
                }
                else
                {
                    vNormal.Z = 1;
                    vNormal.X = -fDeltaZ / fDeltaX;
                }
            }

            float fAlpha = Vector3.Dot(vNormal, Vector3.Subtract(P1, P2));

            if (fAlpha != 0)
            {
                float fBeta = Vector3.Dot(vNormal, Vector3.Subtract(P4_BP, P2)) / fAlpha;
                    vInterSectionPoint.Z = P2.Z + fBeta * (P1.Z - P2.Z); 
                    vInterSectionPoint.Y = P2.Y + fBeta * (P1.Y - P2.Y);
                    vInterSectionPoint.X = P2.X + fBeta * (P1.X - P2.X);
                    return true;
            }
            return false;
        }


        /// <summary>
        /// World-space overload in the X/Y plane: dDeltaZ holds the X difference and dDeltaX the Y
        /// difference of the first line, and the normal is (1, −ΔX/ΔY, 0), or (0,1,0) when ΔY is
        /// near zero and (1,0,0) when ΔX is near zero. The second pair is again the bounded segment
        /// and Z is interpolated along it.
        /// </summary>
        internal static bool IfIntersectReturnIntersectionPoint(dVector3 P4_BP, dVector3 P5_BT, dVector3 P1, dVector3 P2,
           ref dVector3 vInterSectionPoint)
        {
            // The tolerance equals 1e-6 as stored in a float, matching the float overloads.
            const double dLimit = 0.00000099999997473787516d;
            double dDeltaZ = P4_BP.X - P5_BT.X;
            double dDeltaX = P4_BP.Y - P5_BT.Y;

            bool bXIsZero = Math.Abs(dDeltaX) < dLimit;
            bool bZIsZero = Math.Abs(dDeltaZ) < dLimit;

            dVector3 vNormal = new dVector3(1, 0, 0);

            if (bXIsZero && bZIsZero)
            {
                return false;
            }

            if (!bZIsZero)
            {
                if (bXIsZero)
                {
                    vNormal.Y = 1;
                    vNormal.X = 0;
                }
                else
                {
                    vNormal.X = 1;
                    vNormal.Y = -dDeltaZ / dDeltaX;
                }
            }

            double fAlpha = dVector3.DotProduct(vNormal, dVector3.Subtract(P1, P2));

            if (fAlpha != 0)
            {
                double fBeta = dVector3.DotProduct(vNormal, dVector3.Subtract(P4_BP, P2)) / fAlpha;
                if (fBeta >= 0 && fBeta <= 1)
                {
                    vInterSectionPoint.X = P2.X + fBeta * (P1.X - P2.X);
                    vInterSectionPoint.Z = P2.Z + fBeta * (P1.Z - P2.Z);
                    vInterSectionPoint.Y = P2.Y + fBeta * (P1.Y - P2.Y);
                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Height at a sideways distance from a cross-section table whose rows hold (sideways
        /// distance, height) in ascending distance. Between 0 and the first row the height runs
        /// linearly from fHeightAtZero to the first row's height; further out the bracketing pair
        /// of rows is interpolated. fHeightDiff is added in both cases, and false leaves fHeight
        /// unchanged when no row pair brackets the distance. Example: rows (2, 10) and (6, 14) at
        /// distance 5 give −4·1/4 + 14 = 13.
        /// </summary>
        internal static bool IfIntersectReturnIntersectionPoint(float[,] fArrayIncoming, float fSideWaysDist,
            float fHeightDiff, ref float fHeight, float fHeightAtZero)
        {
            bool bReturn = false;

         if(fArrayIncoming.GetLength(0) > 0 && 0 <= fSideWaysDist && fArrayIncoming[0,0] >= fSideWaysDist)
         {
             // Example: first row (4, 12), fHeightAtZero 10 and distance 1 give −(2)·(3/4) + 12 =
             // 10.5 before fHeightDiff is added.
             fHeight = -((fArrayIncoming[0, 1] - fHeightAtZero)
          * ((fArrayIncoming[0, 0] - fSideWaysDist) / (fArrayIncoming[0, 0])))
         + fArrayIncoming[0, 1] +  fHeightDiff;
             return true;
         }
         else
         {
             // Negative distances skip the first case and are found only if the table itself
             // starts below zero.
             for (int i = 0; i < fArrayIncoming.GetLength(0) - 1; i++)
             {
                 if (fArrayIncoming[i, 0] <= fSideWaysDist && fArrayIncoming[i + 1, 0] >= fSideWaysDist)
                 {
                     bReturn = true;
                     float fHighY = fArrayIncoming[i + 1, 1];
                     float fLowY = fArrayIncoming[i, 1];

                     float fHighX = fArrayIncoming[i + 1, 0];
                     float fLowX = fArrayIncoming[i, 0];
                     // Written from the upper end: −ΔY·(distance still to the upper row)/(row gap)
                     // + upper height, which equals ordinary linear interpolation.
                     fHeight = -((fHighY - fLowY) * ((fHighX - fSideWaysDist) / (fHighX - fLowX))) + fHighY + fHeightDiff;
                     break;
                 }
             }
         }
         return bReturn;
        }



        /// <summary>
        /// Same bracketing interpolation with distances and heights in parallel arrays and no
        /// anchor at zero; fHeightValues must be at least as long as fSideWaysValues.
        /// </summary>
        internal static bool IfIntersectReturnIntersectionPoint(float[] fSideWaysValues, float[] fHeightValues, float fSideWaysDist,
            float fHeightDiff, ref float fHeight)
        {
            bool bReturn = false;
           

                for (int i = 0; i < fSideWaysValues.Length - 1; i++)
                {
                    if (fSideWaysValues[i] <= fSideWaysDist && fSideWaysValues[i + 1] >= fSideWaysDist)
                    {
                        bReturn = true;

                        float fHighY = fHeightValues[i + 1];
                        float fLowY = fHeightValues[i];

                        float fHighX = fSideWaysValues[i + 1];
                        float fLowX = fSideWaysValues[i];

                        fHeight = -((fHighY - fLowY) * ((fHighX - fSideWaysDist) / (fHighX - fLowX))) + fHighY + fHeightDiff;

                        break;
                    }
            }

                return bReturn;
        }

       

        /// <summary>
        /// Horizontal distance between a world point and a render point with the axis swap world X
        /// ↔ render Z and world Y ↔ render X; no offset is added, so both must already share the
        /// same origin.
        /// </summary>
        internal static float GetGroundDistanceBetweenVectors(dVector3 dIncoming, Vector3 vIncoming)
        {
            return (float)Math.Sqrt(Math.Pow((dIncoming.X - vIncoming.Z), 2) + Math.Pow((dIncoming.Y - vIncoming.X), 2));
        }

        /// <summary>
        /// Writes dToChange's Y into dIncoming's X and its X into dIncoming's Y; dIncoming's Z
        /// stays.
        /// </summary>
        internal static void ChangeXY(ref dVector3_W_Profilenumber dIncoming, dVector3_W_Profilenumber dToChange)
        {
            dIncoming.dCoordinate.X = dToChange.dCoordinate.Y;
            dIncoming.dCoordinate.Y = dToChange.dCoordinate.X;
        }

        /// <summary>
        /// atan of ΔX/ΔY, so the result lies in −π/2..π/2 and opposite directions give the same
        /// angle; ΔY = 0 gives ±π/2 through infinity.
        /// </summary>
        internal static double GetAngleY(dVector3_W_Profilenumber dStartIncoming, dVector3_W_Profilenumber dEndIncoming)
        {
            return Math.Atan((dEndIncoming.dCoordinate.X - dStartIncoming.dCoordinate.X) / (dEndIncoming.dCoordinate.Y - dStartIncoming.dCoordinate.Y));
            
        }

        /// <summary>
        /// atan of ΔY/ΔX with the same half-turn ambiguity: (0,0)→(−1,−1) and (0,0)→(1,1) both give
        /// π/4.
        /// </summary>
        internal static double GetAngleX(dVector3_W_Profilenumber dStartIncoming, dVector3_W_Profilenumber dEndIncoming)
        {
            return Math.Atan((dEndIncoming.dCoordinate.Y - dStartIncoming.dCoordinate.Y) / (dEndIncoming.dCoordinate.X - dStartIncoming.dCoordinate.X));

        }

        /// <summary>
        /// Full-circle overload with atan2, −π..π from +X toward +Y: (0,0)→(−1,−1) gives −3π/4.
        /// </summary>
        internal static double GetAngleX(dVector3 dStartIncoming, dVector3 dEndIncoming)
        {
            return Math.Atan2(dEndIncoming.Y - dStartIncoming.Y , dEndIncoming.X - dStartIncoming.X);

        }

        /// <summary>
        /// Component-wise end − start with no axis swap, after narrowing each start component to
        /// float.
        /// </summary>
        internal static Vector3 GetDirectionVectorFromCoordinates(dVector3 vStartCoordinateIncoming, Vector3 vEndCoordinateIncoming)
        {
            return new Vector3((float)vEndCoordinateIncoming.X - (float)vStartCoordinateIncoming.X,
                (float)vEndCoordinateIncoming.Y - (float)vStartCoordinateIncoming.Y,
                (float)vEndCoordinateIncoming.Z - (float)vStartCoordinateIncoming.Z);
        }

        /// <summary>
        /// Sorts the caller's array in place. The index is half the length rounded down, so even lengths take the
        /// upper middle value. Example: 4 items give index 2. An empty array gives 0.
        /// </summary>
        internal static float GetMedian(float[] fArrayIncoming)
        {
            // Example: {3, 1, 4, 2} sorts to {1, 2, 3, 4} and index 2 returns 3.
            if (fArrayIncoming.Length > 1)
            {
                Array.Sort(fArrayIncoming);
                return fArrayIncoming[fArrayIncoming.Length / 2];
            }
            else if (fArrayIncoming.Length == 1)
            {
                return fArrayIncoming[0];
            }
            return 0;
        }

        /// <summary>
        /// Double overload with the same in-place sort, index Length/2 and 0 for an empty array.
        /// </summary>
        internal static double GetMedian(double[] fArrayIncoming)
        {
            if (fArrayIncoming.Length > 1)
            {
                System.Array.Sort(fArrayIncoming);
                return fArrayIncoming[fArrayIncoming.Length / 2];
            }
            else if (fArrayIncoming.Length == 1)
            {
                return fArrayIncoming[0];
            }
            return 0;
        }
    
        /// <summary>
        /// Turns a render vector 90° in the ground plane in place: (x, y, z) becomes (−z, y, x), so
        /// (1,0,0) becomes (0,0,1) and height is kept.
        /// </summary>
        internal static void ChangeDirectionOfVectorNintyDeegres(ref Vector3 vIncoming)
        {
            vIncoming = new Vector3(-vIncoming.Z, vIncoming.Y, vIncoming.X);
        }

        /// <summary>
        /// Returning overload of the same turn; the argument is not changed.
        /// </summary>
        internal static Vector3 ChangeDirectionOfVectorNintyDeegres(Vector3 vIncoming)
        {
           return new Vector3(-vIncoming.Z, vIncoming.Y, vIncoming.X);
        }

        /// <summary>
        /// World overload: (x, y, z) becomes (y, −x, z), so (1,0,0) becomes (0,−1,0), a turn from
        /// +X toward −Y with Z kept.
        /// </summary>
        internal static void ChangeDirectionOfVectorNintyDeegres(ref dVector3 vIncoming)
        {
            vIncoming = new dVector3(vIncoming.Y, -vIncoming.X, vIncoming.Z);
        }

        /// <summary>
        /// 3D length of the polyline start → each coordinate in order → end; with no intermediate
        /// coordinates it is the straight start–end length. Example: start (0,0,0), one point
        /// (3,4,0), end (3,4,12) give 5 + 12 = 17.
        /// </summary>
        internal static double GetToTotalLength(dVector3_W_Profilenumber dStart, dVector3_W_Profilenumber[] dCoordinates, dVector3_W_Profilenumber dEnd)
        {
            if (dCoordinates.Length > 0)
            {
                double fLength;

                dVector3 vTemp = dVector3.Subtract(dStart.dCoordinate, dCoordinates[0].dCoordinate);
                fLength = vTemp.Length();

                fLength += dVector3.Subtract(dEnd.dCoordinate, dCoordinates[dCoordinates.Length - 1].dCoordinate).Length();
                for (int i = 0; i < dCoordinates.Length - 1; i++)
                {
                    fLength += dVector3.Subtract(dCoordinates[i].dCoordinate, dCoordinates[i + 1].dCoordinate).Length();
                }
                return fLength;
            }
            else
            {
                return dVector3.Subtract(dEnd.dCoordinate, dStart.dCoordinate).Length();
            }
        }

        /// <summary>
        /// Height at the origin of two delta vectors (positions relative to a reference) by
        /// following the straight line through them in the X/Z plane. In different quadrants the
        /// origin is taken to sit between them and the first height moves toward the second by
        /// |p1|/|p2 − p1| of the rise; in the same quadrant it extrapolates backwards from the
        /// first point when that one is closer and forwards when it is farther. Example: p1 (3, 1,
        /// 0) and p2 (6, 2, 0) give 1 − 1·3/3 = 0.
        /// </summary>
        internal static float GetHeightFromTwoDeltaCoordinates(Vector3 vFirstPointIncoming, Vector3 vSecondPointIncoming, MainMenuForm mainMenu)
        {
            
                if (!DirectionEqual(vFirstPointIncoming, vSecondPointIncoming))
            {
                return vFirstPointIncoming.Y + (vSecondPointIncoming.Y - vFirstPointIncoming.Y) * dVector3.LengthXZ(vFirstPointIncoming) / dVector3.LengthXZ(Vector3.Subtract(vSecondPointIncoming, vFirstPointIncoming));
            }
            else
            {
                float fLengthStratPoint = dVector3.LengthXZ(vFirstPointIncoming);
                float fLengthEndPoint = dVector3.LengthXZ(vSecondPointIncoming);
                if (fLengthStratPoint < fLengthEndPoint)
                {
                    return vFirstPointIncoming.Y - (vSecondPointIncoming.Y - vFirstPointIncoming.Y) *
                        dVector3.LengthXZ(vFirstPointIncoming) / dVector3.LengthXZ(Vector3.Subtract(vSecondPointIncoming, vFirstPointIncoming));
                }
                else
                {
                    return vFirstPointIncoming.Y + (vSecondPointIncoming.Y - vFirstPointIncoming.Y) *
                    dVector3.LengthXZ(vFirstPointIncoming) / dVector3.LengthXZ(Vector3.Subtract(vSecondPointIncoming, vFirstPointIncoming));
                }
            }
        }

        /// <summary>
        /// True when the two delta vectors differ in the sign of X or of Z; the exact negation of
        /// DirectionEqual.
        /// </summary>
        internal static bool CheckIfPointOnLineDeltaValues(Vector3 vFirstPoint, Vector3 vSecondPoint)
        {
            return Math.Sign(vFirstPoint.X) != Math.Sign(vSecondPoint.X) 
                || Math.Sign(vFirstPoint.Z) != Math.Sign(vSecondPoint.Z);
        }

        /// <summary>
        /// Rise over run between two points given by heights and distances: 2 m over 50 m give
        /// 0.04, a ratio and not a percentage. Equal distances divide by zero and give an infinite
        /// or NaN float.
        /// </summary>
        internal static float GetGradeFromHeights(float fHeightSecondPoint, float fHeightFirstPoint,
           float fLengtToSecondPoint, float fLengthToFirstPoint)
        {
            return ((fHeightSecondPoint - fHeightFirstPoint)/ (fLengtToSecondPoint - fLengthToFirstPoint));
        }

        /// <summary>
        /// Finds where the line from vProfileNumberStartCoordinat through vProfileNormalCoordinat
        /// crosses the polyline near the given station. It returns false if the station is before
        /// the first or after the last point; otherwise it locates a bracketing point with the
        /// recursive FindNumberInSortedList, picks a neighbour and intersects the segment between
        /// them with that line in the X/Z plane. The height is interpolated along the segment and
        /// both indexes are handed back for later searches.
        /// </summary>
        internal static bool GetCoordinateFromProfileNumberAndReturnFalseIfOutside(ref Vector3 vToReturn, 
            Vector3_W_Profilenumber[] vIncoming, double dProfileNumberIncoming, Vector3 vProfileNumberStartCoordinat,
            Vector3 vProfileNormalCoordinat, ref int iSecondNumberToSearchFrom, ref int iFirstNumberToSearchFrom)
        {
            // Reset first, so an early false return leaves the second index at 0 while the first
            // index keeps the caller's value.
            iSecondNumberToSearchFrom = 0;

            if (vIncoming[0].dProfileNumber > dProfileNumberIncoming)
            {
                return false;
            }
            else if (vIncoming[vIncoming.Length - 1].dProfileNumber < dProfileNumberIncoming)
            {
                return false;
            }


            // The search starts at the middle index with a step of half the length.
            int iPreviousFirst = UsefulMathMethods.FindNumberInSortedList(dProfileNumberIncoming, vIncoming, (int)Math.Floor(vIncoming.Length / 2.0), (int)Math.Floor(vIncoming.Length / 2.0));
            
            // Neighbour choice: at the first index the next point, at the last the previous one,
            // otherwise the next point if the pair [i, i+1] contains the station and the previous
            // point if not.
            if (iPreviousFirst - 1 < 0)
            {
                iSecondNumberToSearchFrom = iPreviousFirst + 1;
                GetCoordinateFromProfileNumber(vIncoming[iSecondNumberToSearchFrom], vIncoming[iPreviousFirst], dProfileNumberIncoming, ref vToReturn);
            }
            else if (iPreviousFirst + 1 >= vIncoming.Length)
            {
                iSecondNumberToSearchFrom = iPreviousFirst - 1;
                GetCoordinateFromProfileNumber(vIncoming[iSecondNumberToSearchFrom], vIncoming[iPreviousFirst], dProfileNumberIncoming, ref vToReturn);
            }
            else
            {
                if (vIncoming[iPreviousFirst].dProfileNumber <= dProfileNumberIncoming &&
                    vIncoming[iPreviousFirst + 1].dProfileNumber >= dProfileNumberIncoming)
                {
                    iSecondNumberToSearchFrom = iPreviousFirst + 1;
                    GetCoordinateFromProfileNumber(vIncoming[iSecondNumberToSearchFrom], vIncoming[iPreviousFirst], dProfileNumberIncoming, ref vToReturn);
                }
                else
                {
                    iSecondNumberToSearchFrom = iPreviousFirst - 1;
                    GetCoordinateFromProfileNumber(vIncoming[iSecondNumberToSearchFrom], vIncoming[iPreviousFirst], dProfileNumberIncoming, ref vToReturn);
                }
            }
            Vector3.Subtract(vIncoming[iSecondNumberToSearchFrom].dCoordinate, vIncoming[iPreviousFirst].dCoordinate);
            // dResult is the 2D cross product of the segment direction and the line direction in
            // X/Z; it is 0 when they are parallel, and t then becomes infinite or NaN.
            double dResult = (
                (((vProfileNormalCoordinat.Z) - vProfileNumberStartCoordinat.Z) *
                (vIncoming[iSecondNumberToSearchFrom].dCoordinate.X - vIncoming[iPreviousFirst].dCoordinate.X)) -
                (((vProfileNormalCoordinat.X) - vProfileNumberStartCoordinat.X) *
                (vIncoming[iSecondNumberToSearchFrom].dCoordinate.Z - vIncoming[iPreviousFirst].dCoordinate.Z)));

            // t places the crossing on the segment from the first index toward its neighbour: Pf +
            // t·(Ps − Pf) lies on the line S + s·(N − S). t is not limited to 0..1, so a crossing
            // outside the segment is extrapolated.
            float t = (float)(((vProfileNormalCoordinat.X - vProfileNumberStartCoordinat.X) *
                (vIncoming[iPreviousFirst].dCoordinate.Z - vProfileNumberStartCoordinat.Z) -
                (vProfileNormalCoordinat.Z - vProfileNumberStartCoordinat.Z) *
                (vIncoming[iPreviousFirst].dCoordinate.X - vProfileNumberStartCoordinat.X)) / dResult);

            vToReturn.X = vIncoming[iPreviousFirst].dCoordinate.X + t * ((vIncoming[iSecondNumberToSearchFrom].dCoordinate.X - vIncoming[iPreviousFirst].dCoordinate.X));
            vToReturn.Z = vIncoming[iPreviousFirst].dCoordinate.Z + t * ((vIncoming[iSecondNumberToSearchFrom].dCoordinate.Z - vIncoming[iPreviousFirst].dCoordinate.Z));
            // The height comes from the crossing's ground distance from the first index's point as
            // a fraction of the segment's ground length.
            vToReturn.Y = UsefulMathMethods.GetHeightFromXZ(vToReturn, vIncoming[iPreviousFirst].dCoordinate, vIncoming[iSecondNumberToSearchFrom].dCoordinate);

            // The bracketing index goes back through iFirstNumberToSearchFrom and its neighbour
            // through iSecondNumberToSearchFrom.
            iFirstNumberToSearchFrom = iPreviousFirst;

            return true;
        }

        /// <summary>
        /// Orders the two entries so the lower index is always the start point, making the sign of
        /// the grade follow index order whatever order the indexes are passed in.
        /// </summary>
        internal static float GetGradeFromTwoDeltaCoordinates(StringLineCalcStruct[] stringLineCalcStructIncoming, int iNumberFirstPoint, int iNumberSecondPoint)
        {
            if (iNumberSecondPoint > iNumberFirstPoint)
            {
              return  UsefulMathMethods.GetGradeFromCoordinates(stringLineCalcStructIncoming[iNumberFirstPoint]. deltaValueCoordinate,
                  stringLineCalcStructIncoming[iNumberSecondPoint].deltaValueCoordinate);
            }
            else
            {
                return UsefulMathMethods.GetGradeFromCoordinates(stringLineCalcStructIncoming[iNumberSecondPoint].deltaValueCoordinate,
                  stringLineCalcStructIncoming[iNumberFirstPoint].deltaValueCoordinate);
            }
        }

        /// <summary>
        /// Interpolates, or extrapolates, all three components linearly by station fraction between
        /// the two points. Example: stations 100 and 120 with X 0 and 10 give X = 2.5 at station
        /// 105. Equal stations divide by zero.
        /// </summary>
        internal static void GetCoordinateFromProfileNumber(Vector3_W_Profilenumber vFirstPointIncoming,
             Vector3_W_Profilenumber vSecondPointIncoming, double dProfileNumberIncoming, ref Vector3 vToReturn)
        {
          float iDeltaNumber = (float)(dProfileNumberIncoming - vFirstPointIncoming.dProfileNumber);
          float iDeltaStation = (float)(vSecondPointIncoming.dProfileNumber - vFirstPointIncoming.dProfileNumber);
            vToReturn.Z = vFirstPointIncoming.dCoordinate.Z + (vSecondPointIncoming.dCoordinate.Z - vFirstPointIncoming.dCoordinate.Z) * iDeltaNumber / iDeltaStation;
            vToReturn.X = vFirstPointIncoming.dCoordinate.X + (vSecondPointIncoming.dCoordinate.X - vFirstPointIncoming.dCoordinate.X) * iDeltaNumber / iDeltaStation;
            vToReturn.Y = vFirstPointIncoming.dCoordinate.Y + (vSecondPointIncoming.dCoordinate.Y - vFirstPointIncoming.dCoordinate.Y) * iDeltaNumber / iDeltaStation;
        }


        /// <summary>
        /// Render overload returning an angle: atan(rise / horizontal X/Z length) in radians. A
        /// rise of 1 over 20 gives 0.04996.
        /// </summary>
        internal static float GetGradeFromCoordinates(Vector3 vStartPoint, Vector3 vEndPoint)
        {
            return (float)Math.Atan((vEndPoint.Y - vStartPoint.Y) /
                dVector3.LengthXZ(Vector3.Subtract(vEndPoint, vStartPoint)));
        }

        /// <summary>
        /// World overload returning the plain ratio rise / horizontal X/Y length with no atan, so 1
        /// over 20 gives 0.05; RecalculateTrenchStartAndEndPoint multiplies this ratio by 100 for
        /// percent.
        /// </summary>
        internal static float GetGradeFromCoordinates(dVector3 vStartPoint, dVector3 vEndPoint)
        {
            return (float)((vEndPoint.Z - vStartPoint.Z) /
                dVector3.Subtract(vEndPoint, vStartPoint).LengthXY());
        }

        /// <summary>
        /// Angle in radians measured in the direction of increasing station: when the end's station
        /// is lower, the rise is taken from end to start instead.
        /// </summary>
        internal static float GetGradeFromCoordinates(Vector3_W_Profilenumber vStartPoint, Vector3_W_Profilenumber vEndPoint)
        {
            if (vEndPoint.dProfileNumber > vStartPoint.dProfileNumber)
            {
                return (float)Math.Atan((vEndPoint.dCoordinate.Y - vStartPoint.dCoordinate.Y) /
                    dVector3.LengthXZ(Vector3.Subtract(vEndPoint.dCoordinate, vStartPoint.dCoordinate)));
            }
            else
            {
                return (float)Math.Atan((vStartPoint.dCoordinate.Y - vEndPoint.dCoordinate.Y) /
                dVector3.LengthXZ(Vector3.Subtract(vEndPoint.dCoordinate, vStartPoint.dCoordinate)));
            }
        }

        /// <summary>
        /// Render heading atan2(ΔX, ΔZ), counted from +Z toward +X. With world X = render Z and
        /// world Y = render X this is the same angle as the world overload's atan2(ΔY, ΔX).
        /// </summary>
        internal static float GetDirectionFromCoordinates(Vector3 vStartPointIncoming, Vector3 vEndPointIncoming)
        {
            return (float)(Math.Atan2(vEndPointIncoming.X - vStartPointIncoming.X, vEndPointIncoming.Z - vStartPointIncoming.Z));
        }

        /// <summary>
        /// World heading of a single vector from +X toward +Y: (0, 1, 0) gives π/2.
        /// </summary>
        internal static float GetDirectionFromCoordinates(dVector3 vStartPointIncoming)
        {
            return (float)(Math.Atan2(vStartPointIncoming.Y, vStartPointIncoming.X));
        }

        /// <summary>
        /// Render heading of a single vector from +Z toward +X: (1, 0, 0) gives π/2.
        /// </summary>
        internal static float GetDirectionFromCoordinates(Vector3 vStartPointIncoming)
        {
            return (float)(Math.Atan2(vStartPointIncoming.X, vStartPointIncoming.Z));
        }
        /// <summary>
        /// World heading from start to end, atan2(ΔY, ΔX) in −π..π;
        /// RecalculateTrenchStartAndEndPoint converts it to degrees.
        /// </summary>
        internal static float GetDirectionFromCoordinates(dVector3 vStartPointIncoming, dVector3 vEndPointIncoming)
        {
            return (float)(Math.Atan2(vEndPointIncoming.Y - vStartPointIncoming.Y, vEndPointIncoming.X - vStartPointIncoming.X));
        }


        /// <summary>
        /// Recursive search for the index next to the station in an ascending profile array. An
        /// index at the first or last position returns 0 or Length − 1 at once; an index is
        /// accepted when the station lies in [i − 1, i] or [i, i + 1]; otherwise the step halves
        /// (floor, at least 1) and the index moves down if its station is at or above the target,
        /// up if below. Example: stations 0, 10, 20, 30, 40, 50, target 45, start 3 with step 3:
        /// the step drops to 1, index 4 follows, and 40–50 holds 45.
        /// </summary>
        internal static int FindNumberInSortedList(double dNumberToCompareTo, Vector3_W_Profilenumber[] vArrayIncoming, 
            int iLookUpNumber, int iStepLength)
        {
            if (iLookUpNumber - 1 < 0)
            {
                return 0;
            }
            else if (iLookUpNumber + 1 >= vArrayIncoming.Length)
            {
                return vArrayIncoming.Length - 1;
            }

            // bLargerThanStart both selects the lower-pair test and, when neither pair matches,
            // sends the next jump downward.
            bool bLargerThanStart = vArrayIncoming[iLookUpNumber].dProfileNumber >= dNumberToCompareTo;
            if (bLargerThanStart && vArrayIncoming[iLookUpNumber - 1].dProfileNumber <= dNumberToCompareTo)
            {
                return iLookUpNumber;
            }
            else if (vArrayIncoming[iLookUpNumber].dProfileNumber <= dNumberToCompareTo && 
                vArrayIncoming[iLookUpNumber + 1].dProfileNumber >= dNumberToCompareTo)
            {
                return iLookUpNumber;
            }
            iStepLength = (int)Math.Floor(iStepLength / 2.0);
            if (iStepLength < 1)
            {
                iStepLength = 1;
            }
            if (bLargerThanStart)
            {
                iLookUpNumber -= iStepLength;
            }
            else
            {
                iLookUpNumber += iStepLength;
            }
            return FindNumberInSortedList(dNumberToCompareTo, vArrayIncoming, iLookUpNumber, iStepLength);
        }

        /// <summary>
        /// XZCoordinate is the coordinate from where to get height
        /// vFirstCoordinate/vSecondCoordinate the two points the height is given
        /// </summary>
        private static float GetHeightFromXZ(Vector3 XZCoordinate, Vector3 vFirstCoordinate, Vector3 vSecondCoordinate)
        {
          // Example: heights 10 and 20 with the two points 8 apart on the ground; a point 2 from
          // the first gets 10 + 10·2/8 = 12.5.
          return vFirstCoordinate.Y + (vSecondCoordinate.Y - vFirstCoordinate.Y) * dVector3.DistanceFromXZ(XZCoordinate, vFirstCoordinate) / dVector3.DistanceFromXZ(vSecondCoordinate, vFirstCoordinate);
        }

        /// <summary>
        /// World counterpart of GetHeightFromXZ with loose doubles: z1 + (z2 − z1)·(horizontal
        /// distance to point 1)/(distance between the points). The distance is unsigned, so the
        /// fraction is never negative.
        /// </summary>
        internal static double GetHeight(double xCoordinateIncoming, double yCoordinateIncoming, double xCoordinatePoint1Incoming,
            double yCoordinatePoint1Incoming, double zCoordinatePoint1Incoming, double xCoordinatePoint2Incoming, double yCoordinatePoint2Incoming,
            double zCoordinatePoint2Incoming)
        {
            return zCoordinatePoint1Incoming + (zCoordinatePoint2Incoming - zCoordinatePoint1Incoming)
                * HorDist(xCoordinateIncoming, yCoordinateIncoming, xCoordinatePoint1Incoming, yCoordinatePoint1Incoming)
                / HorDist(xCoordinatePoint2Incoming, yCoordinatePoint2Incoming, xCoordinatePoint1Incoming, yCoordinatePoint1Incoming);
        }

        /// <summary>
        /// Horizontal Euclidean distance between two X/Y pairs; (0,0) and (3,4) give 5.
        /// </summary>
        internal static double HorDist(double xPoint1Incoming, double yPoint1Incoming, double xPoint2Incoming, 
            double yPoint2Incoming)
        {
            return Math.Sqrt(Math.Pow(xPoint1Incoming - xPoint2Incoming, 2)
                + Math.Pow(yPoint1Incoming - yPoint2Incoming, 2));
        }


        /// <summary>
        /// Grade along a heading from the grades along the forward and sideways axes, as a plane's
        /// slope in that direction: cos(d)·forward + sin(d)·sideways, with d in radians. Example:
        /// forward 2%, sideways 1% and d = π/2 give 1%.
        /// </summary>
        internal static float GetGradeFromSideGradesAndDirection(float fGradeForwardDirection, float fGradeSidewaysDirection,
            float fDirection)
        {
           return (float)Math.Cos(fDirection) * fGradeForwardDirection +  (float)Math.Sin(fDirection) * fGradeSidewaysDirection;
        }
        
        /// <summary>
        /// Heading in 0..2π counted from +Z toward −X, built case by case from atan(X/Z): X = −1, Z
        /// = 1 give π/4; X = 1, Z = 1 give 7π/4; X = 1, Z = −1 give 5π/4; X = −1, Z = −1 give 3π/4.
        /// With Z = 0 a positive X returns π, a negative X π/2, and the zero vector 0.
        /// </summary>
        internal static float CalcAngle_Zero_2PI_NoseLeft(Vector3 vAnt1Ant2)
        {
            if ((vAnt1Ant2.X <= 0) && (vAnt1Ant2.Z < 0))
                return Convert.ToSingle(Math.PI) - Convert.ToSingle(Math.Atan(vAnt1Ant2.X / vAnt1Ant2.Z));
            else if ((vAnt1Ant2.X <= 0) && (vAnt1Ant2.Z > 0))
                return Math.Abs(Convert.ToSingle((Math.Atan(vAnt1Ant2.X / vAnt1Ant2.Z))));
            else if ((vAnt1Ant2.X >= 0) && (vAnt1Ant2.Z < 0))
                return Convert.ToSingle(Math.PI) + (Math.Abs(Convert.ToSingle(Math.Atan(vAnt1Ant2.X / vAnt1Ant2.Z))));
            else if ((vAnt1Ant2.X >= 0) && (vAnt1Ant2.Z > 0))
                return Convert.ToSingle(2 * Math.PI)- Convert.ToSingle(Math.Atan(vAnt1Ant2.X / vAnt1Ant2.Z));
            else if ((vAnt1Ant2.X > 0))
                return Convert.ToSingle(Math.PI);
            else if ((vAnt1Ant2.X < 0))
                return Convert.ToSingle(Math.PI / 2);
            else
                return 0;
        }

         /// <summary>
         /// Heading counted from +Z toward +X, atan2(X, Z) wrapped into 0..2π, so it turns the
         /// opposite way from CalcAngle_Zero_2PI_NoseLeft: X = 1, Z = 0 give π/2.
         /// </summary>
         internal static float DirectionAngleBjorn(Vector3 vAnt1Ant2)
         {
             return UsefulMathMethods.GetAngleInRadToBetweenZeroAndTreeSixty(Convert.ToSingle(Math.Atan2(vAnt1Ant2.X, vAnt1Ant2.Z)));
         }

        /// <summary>
        /// Height difference for a rise angle theta between two points in an X/Y plane. When they
        /// are almost level (|ΔY| &lt; 0.01) and at least 1 apart in X it is simply ΔX·tan(theta);
        /// 10 apart with theta 0.1 gives 1.003. Otherwise it builds a third point P3 from the
        /// distance between the points, sin(theta) and cos(alpha), with alpha = π/2 ∓ theta −
        /// atan(ΔX/ΔY), and returns |P3_Y − P2_Y| carrying the sign of theta.
        /// </summary>
        internal static float FindDeltaYGivenTwoPointsAndAngleOfTriangle(float P1_X, float P1_Y, float P2_X, float P2_Y,
            float theta)
        {
            float P3_Y, deltaHeight;
            float deltaFirstSecoundPointX = Math.Abs(P1_X - P2_X);
            float deltaFirstSecoundPointY = Math.Abs(P1_Y - P2_Y);

            if (deltaFirstSecoundPointY < 0.01 && deltaFirstSecoundPointX >= 1)
            {
                deltaHeight = deltaFirstSecoundPointX * (float)Math.Tan(theta);
            }
            else
            {
                // The four branches differ in the sign before theta in alpha, by whether P2 lies
                // below P1, and in the direction P3 is laid off, by the sign of theta; a negative
                // theta always yields a result of zero or below.
                if (theta >= 0)
                {
                    if (P2_Y < P1_Y)
                    {
                        float alpha = (float)((Math.PI / 2.0) - theta - Math.Atan(deltaFirstSecoundPointX / deltaFirstSecoundPointY));
                        P3_Y = P2_Y + (float)Math.Sqrt(Math.Pow(deltaFirstSecoundPointX, 2)
                            + Math.Pow(deltaFirstSecoundPointY, 2))
                            * (float)Math.Sin(theta) / (float)Math.Cos(alpha);
                        deltaHeight = Math.Abs(P3_Y - P2_Y);
                    }
                    else
                    {
                        float alpha = (float)((Math.PI / 2.0) + theta - Math.Atan(deltaFirstSecoundPointX / deltaFirstSecoundPointY));
                        P3_Y = P2_Y + (float)Math.Sqrt(Math.Pow(deltaFirstSecoundPointX, 2)
                            + Math.Pow(deltaFirstSecoundPointY, 2))
                            * (float)Math.Sin(theta) / (float)Math.Cos(alpha);
                        deltaHeight = Math.Abs(P3_Y - P2_Y);
                    }

                }
                else
                {
                    if (P2_Y < P1_Y)
                    {
                        float alpha = (float)((Math.PI / 2.0) - theta - Math.Atan(deltaFirstSecoundPointX / deltaFirstSecoundPointY));
                        P3_Y = P2_Y - (float)Math.Sqrt(Math.Pow(deltaFirstSecoundPointX, 2)
                            + Math.Pow(deltaFirstSecoundPointY, 2))
                            * (float)Math.Sin(Math.Abs(theta)) / (float)Math.Cos(alpha);
                        deltaHeight = -Math.Abs(P3_Y - P2_Y);
                    }
                    else
                    {
                        float alpha = (float)((Math.PI / 2.0) + theta - Math.Atan(deltaFirstSecoundPointX / deltaFirstSecoundPointY));
                        P3_Y = P2_Y - (float)Math.Sqrt(Math.Pow(deltaFirstSecoundPointX, 2)
                            + Math.Pow(deltaFirstSecoundPointY, 2))
                            * (float)Math.Sin(Math.Abs(theta)) / (float)Math.Cos(alpha);
                        deltaHeight = -Math.Abs(P3_Y - P2_Y);
                    }
                }
            }
            return deltaHeight;
        }

        /// <summary>
        /// Angle at P1 by the law of cosines on squared side lengths, signed negative when P3 lies
        /// below P2 in Y. Example: P1 (0,0), P2 (1,0), P3 (0,1) give cosine 0, so +π/2. A repeated
        /// point makes a side zero and the result NaN.
        /// </summary>
        internal static double SignedAngleGivenThreePointsOfTriangle(double P1_X, double P1_Y, double P2_X, double P2_Y,
            double P3_X, double P3_Y)
        {
            double a1 = Math.Pow(P1_X - P2_X, 2) + Math.Pow(P1_Y - P2_Y, 2);
            double b1 = Math.Pow(P1_X - P3_X, 2) + Math.Pow(P1_Y - P3_Y, 2);
            double c1 = Math.Pow(P2_X - P3_X, 2) + Math.Pow(P2_Y - P3_Y, 2);

            if (P3_Y < P2_Y)
            {
                return -Math.Acos((a1 + b1 - c1) / (2.0 * Math.Sqrt(a1) * Math.Sqrt(b1)));
            }
            else
            {
                return Math.Acos((a1 + b1 - c1) / (2.0 * Math.Sqrt(a1) * Math.Sqrt(b1)));
            }
        }


        /// <summary>
        /// Scans once for the largest and smallest value; an empty array returns at once and leaves
        /// both refs as the caller set them. Example: {4, −1, 7} give 7 and −1.
        /// </summary>
        internal static void GetMaxMin(double[] dIncoming, ref double dMax, ref double dMin)
        {
            if (dIncoming.Length < 1)
            {
                return;
            }
            dMax = dIncoming[0];
            dMin = dIncoming[0];
            for (int i = 1; i < dIncoming.Length; i++)
            {
                if (dMax < dIncoming[i])
                {
                    dMax = dIncoming[i];
                }
                if (dMin > dIncoming[i])
                {
                    dMin = dIncoming[i];
                }
            }
        }

        /// <summary>
        /// Float overload with the same empty-array behaviour.
        /// </summary>
        internal static void GetMaxMin(float[] dIncoming, ref float dMax, ref float dMin)
        {
            if (dIncoming.Length < 1)
            {
                return;
            }
            dMax = dIncoming[0];
            dMin = dIncoming[0];
            for (int i = 1; i < dIncoming.Length; i++)
            {
                if (dMax < dIncoming[i])
                {
                    dMax = dIncoming[i];
                }
                if (dMin > dIncoming[i])
                {
                    dMin = dIncoming[i];
                }
            }
        }

        /// <summary>
        /// Midpoint of the value range, not the mean: {2, 8, 5} give 5 and {0, 0, 9} give 4.5.
        /// Empty input gives 0 because both bounds start at 0.
        /// </summary>
        internal static double GetMiddleOfMaxMin(double[] dIncoming)
        {
            double dMax = 0, dMin = 0;
           UsefulMathMethods.GetMaxMin(dIncoming, ref dMax, ref dMin);
            return ((dMax + dMin) / 2.0);
        }


        /// <summary>
        /// Needs more than three samples; otherwise it returns (0,0,0) and leaves dRadius as it
        /// was. The midpoint of each axis range seeds the centre and (0,0,1) the normal guess, and
        /// NLLSQ_Circle.Compute3Dcircle writes the centre components, dGuessChord, dCalcResid and
        /// dRadius through its ref arguments; only the centre and radius leave this method. Only
        /// the X array's length is checked, so Y and Z must be at least as long.
        /// </summary>
        internal static dVector3 ReturnSensibleValueCompassZ(Double[] dXIncoming, Double[] dYIncoming, Double[] dZIncoming, ref double dRadius)
        {
            if (dXIncoming.Length > 3)
            {
                dVector3 vCalcCenter = new dVector3();
                Double dMiddleOfX = GetMiddleOfMaxMin(dXIncoming);
                Double dMiddleOfY = GetMiddleOfMaxMin(dYIncoming);
                Double dMiddleOfZ = GetMiddleOfMaxMin(dZIncoming);
                double[] dGuess, dCenterChord;
                double dGuessChord;
                double dCalcResid;

                dCenterChord = new double[] { dMiddleOfX, dMiddleOfY, dMiddleOfZ };
                dGuess = new[] { 0.0, 0.0, 1.0 };
                dGuessChord = 0;
                dCalcResid = 0.0;

                NLLSQ_Circle.Compute3Dcircle(dXIncoming, dYIncoming, dZIncoming, dCenterChord, 1.0, false, dGuess,
                            ref vCalcCenter.X, ref vCalcCenter.Y, ref vCalcCenter.Z, ref dGuessChord,
                            ref dCalcResid, ref dRadius, 100);

                return vCalcCenter;
            }
            return new dVector3(0,0,0);
        }

        /// <summary>
        /// Orders a pair in place so the first is not larger: 5 and 2 become 2 and 5; equal values
        /// stay.
        /// </summary>
        internal static void SwapValuesIfSmallNotSmallest(ref double dSmallest, ref double dBiggest)
        {
            if (dSmallest > dBiggest)
            {
                double dToSwap = dSmallest;
                dSmallest = dBiggest;
                dBiggest = dToSwap;
            }
        }

        /// <summary>
        /// Hyperbolic cosine from powers of e; beyond about |x| = 709.8 the powers overflow to
        /// infinity.
        /// </summary>
        internal static double CosH(double dIncoming)
        {
            return 0.5 * (Math.Pow(Math.E, dIncoming) + Math.Pow(Math.E, -dIncoming));
        }

        /// <summary>
        /// Hyperbolic sine from powers of e; it overflows to ±infinity for large |x| like CosH.
        /// </summary>
        internal static double SinH(double dIncoming)
        {
            return 0.5 * (Math.Pow(Math.E, dIncoming) - Math.Pow(Math.E, -dIncoming));
        }

        /// <summary>
        /// Inverse hyperbolic sine ln(x + √(x² + 1)); 0 gives 0 and 1 gives about 0.8814.
        /// </summary>
        internal static double ASinH(double dIncoming)
        {
            return Math.Log(dIncoming + Math.Sqrt(Math.Pow(dIncoming, 2) + 1));
        }

      

        /// <summary>
        /// Inverse hyperbolic tangent ½·(ln(1 + x) − ln(1 − x)), defined for |x| &lt; 1: 0.5 gives
        /// about 0.5493, ±1 give ±infinity and larger magnitudes NaN.
        /// </summary>
        internal static double AtanH(double dIncoming)
        {
            return 0.5 * (Math.Log(1 + dIncoming) - Math.Log(1 - dIncoming));
        }

        /// <summary>
        /// Splits pieces longer than 10 units into equal parts of at most 10. Pieces of 10000 or
        /// more and short pieces keep their original vertices. Each split adds both end points, so adjacent splits
        /// repeat a shared point. When no piece qualified, the original is kept.
        /// </summary>
        internal static void AddNewLinesIfDistanceToLongd(ref ZalriViaBackGroundMapStruct stringLineIncoming)
        {
            // The new line keeps the name and background type and collects points in order; it
            // replaces the caller's value only if some segment was split.
            ZalriViaBackGroundMapStruct stringLine = new ZalriViaBackGroundMapStruct(stringLineIncoming.sName, stringLineIncoming.typeOfBackGound);
            bool bAnySplit = false;
            for (int i = 0; i < stringLineIncoming.dVectorArray.Length - 1; i++)
            {
                double dDistance = dVector3.DistanceFromXY(stringLineIncoming.dVectorArray[i], stringLineIncoming.dVectorArray[i + 1]);
                // Distances use only X and Y; a segment of exactly 10 is left alone.
                if (dDistance > 10 && dDistance < 10000)
                {
                    bAnySplit = true;
                    // Example: a 25-unit segment gives Ceiling(2.5) = 3 parts of 8.333, and the
                    // inner loop adds 4 points at 0, 8.333, 16.667 and 25 units from its start,
                    // with Z interpolated the same way.
                    int iNumberOfInterCepts = (int)Math.Ceiling(dDistance / 10);
                    double distanceBetween = dDistance / iNumberOfInterCepts;
                    dVector3 vExtraPoint = new dVector3();
                    for (int ii = 0; ii < iNumberOfInterCepts + 1; ii++)
                    {
                        vExtraPoint.X = stringLineIncoming.dVectorArray[i].X + (((stringLineIncoming.dVectorArray[i + 1].X - stringLineIncoming.dVectorArray[i].X) / dDistance) * distanceBetween * ii);
                        vExtraPoint.Y = stringLineIncoming.dVectorArray[i].Y + (((stringLineIncoming.dVectorArray[i + 1].Y - stringLineIncoming.dVectorArray[i].Y) / dDistance) * distanceBetween * ii);
                        vExtraPoint.Z = stringLineIncoming.dVectorArray[i].Z + (((stringLineIncoming.dVectorArray[i + 1].Z - stringLineIncoming.dVectorArray[i].Z) / dDistance) * distanceBetween * ii);
                        stringLine.AddCoordinate(vExtraPoint);
                    }
                }
                else
                {
                    stringLine.AddCoordinate(stringLineIncoming.dVectorArray[i]);
                    // A short final segment adds its end vertex here; a split final segment has
                    // already ended with it.
                    if (i + 2 == stringLineIncoming.dVectorArray.Length)
                    {
                        stringLine.AddCoordinate(stringLineIncoming.dVectorArray[i + 1]);
                    }
                }
            }
            if (!bAnySplit)
            {
                return;
            }
            stringLineIncoming = stringLine;
        }

        /// <summary>
        /// Subtracts the smallest value from every element in place and reports it: {5, 7, 9}
        /// become {0, 2, 4} with 5 returned. An empty array reports 0 and stays empty.
        /// </summary>
        internal static void WithDrawMinFromItems(ref double[] array, ref double valueWithDrawn)
        {
            double dMax = 0, dMin = 0;
            GetMaxMin(array, ref dMax, ref dMin);
            valueWithDrawn = dMin;
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = array[i] - dMin;
            }
        }

        /// <summary>
        /// Thins a point cloud: a point is kept only if its X/Y distance from the last kept point
        /// is at least minimumDistance, and dropped points are counted in numberClose. The three
        /// arrays are replaced by new arrays of the kept points, so Y and Z must be at least as
        /// long as X. Example with minimum 1: X = 0, 0.5, 1.2 on a line keeps 0 and 1.2.
        /// </summary>
        internal static void GetMinimumHorisontalDistanceBetweenPoints(ref double[] dXArray, ref double[] dYArray
            , ref double[] dZArray,  double minimumDistance, out int numberClose)
        {
            numberClose = 0;
            List<double> newX = new List<double>();
            List<double> newY = new List<double>();
            List<double> newZ = new List<double>();
            // The first comparison is against (−10000, −10000), so the first point is kept unless
            // it lies within minimumDistance of that spot.
            double lastX = -10000;
            double lastY = -10000;
            for(int i = 0; i < dXArray.Length; i++)
            {
             if   (GetDistanceBetweenPoints(dXArray[i], lastX, dYArray[i], lastY) >= minimumDistance)
             {
                 lastX = dXArray[i];
                 lastY = dYArray[i];
                 newX.Add(dXArray[i]);
                 newY.Add(dYArray[i]);
                 newZ.Add(dZArray[i]);
             }
             else
             {
                 numberClose += 1;
             }
            }
            dXArray = newX.ToArray();
            dYArray = newY.ToArray();
            dZArray = newZ.ToArray();
        }

        /// <summary>
        /// Arguments alternate X and Y of the two points: new X, last X, new Y, last Y.
        /// </summary>
        private static double GetDistanceBetweenPoints(double newX, double lastX, double newY, double lastY)
        {
           return Math.Sqrt(Math.Pow(newX - lastX, 2) + Math.Pow(newY - lastY, 2));
        }

        /// <summary>
        /// Replaces NaN with 0 in place; infinities stay.
        /// </summary>
        internal static void SetToZeroIfNaN(ref double p)
        {
            if (double.IsNaN(p))
            {
                p = 0;
            }
        }

        /// <summary>
        /// Clears NaN in each component separately, so a vector can come back partly zeroed.
        /// </summary>
        internal static void SetToZeroIfNaN(ref dVector3 temp)
        {
            SetToZeroIfNaN(ref temp.X);
            SetToZeroIfNaN(ref temp.Y);
            SetToZeroIfNaN(ref temp.Z);
        }

        /// <summary>
        /// Station at a point on a segment, interpolated by X/Z distance from the first end: ends
        /// 10 m apart with stations 100 and 110 and a point 4 m from the first give 104. The
        /// distance is unsigned, so the fraction is never negative.
        /// </summary>
        internal static float GetProfileNumber(Vector3 intersectionPoint, 
                Vector3 coordinate1, Vector3 coordinate2, 
            float  profileNumber1, float profileNumber2)
        {
            float lengthToPoint, lengthFromTwoPoints;
            lengthToPoint = dVector3.DistanceFromXZ(coordinate1, intersectionPoint);
            lengthFromTwoPoints = dVector3.DistanceFromXZ(coordinate1, coordinate2);
            return profileNumber1 + (profileNumber2 - profileNumber1) * lengthToPoint / lengthFromTwoPoints;
        }

        /// <summary>
        /// Scale that fits both value ranges into 80% of the rectangle: the X range is matched
        /// against 4/5 of the width and the Y range against 4/5 of the height, and the smaller
        /// pixels-per-unit is returned so both fit. Example: a 1000×500 rectangle, X range 100 and
        /// Y range 20 give 8 and 20, so 8.
        /// </summary>
        internal static float GetPixelsPerUnit(Rectangle rectangle, double xMax, double xMin, double yMax, double yMin)
        {
            double dDistanceYOTat = xMax - xMin;
            double dDistanceXOTat = yMax - yMin;
            //because it increments with 20%
            double dHeightOfScreen =  4 * rectangle.Width / 5.0;
            double dWidthOfScreen =  4 * rectangle.Height / 5.0;
            double dVerticalPixelsPerUnit = dHeightOfScreen / dDistanceYOTat;
            double dHorisontalPixelsPerUnit = dWidthOfScreen / dDistanceXOTat ;
            if (dVerticalPixelsPerUnit > dHorisontalPixelsPerUnit)
            {
                return (float)dHorisontalPixelsPerUnit;
            }
            else
            {
                return (float)dVerticalPixelsPerUnit;
            }

        }

        /// <summary>
        /// Largest outward deviation: each point's 3D distance to the centre minus the radius. The
        /// running maximum starts at 0, so points inside the radius never raise it and all-inside
        /// input returns 0.
        /// </summary>
        internal static double GetLargestDeviationFromCircle(double[] xArray, double[] yArray, double[] zArray, 
            dVector3 centre, double radius)
        {
            double returnDouble = 0;
            for (int i = 0; i < xArray.Length; i++)
            {
                double l = GetDistanceFromVectors(xArray[i], yArray[i], zArray[i], centre) - radius;
                if (returnDouble < l)
                {
                    returnDouble = l;
                }
            }
            return returnDouble;
        }

        /// <summary>
        /// Mean signed deviation; inside points count negative and can cancel outside ones. An
        /// empty array gives 0/0 = NaN.
        /// </summary>
        internal static double GetAverageDeviationFromCircle(double[] xArray, double[] yArray, double[] zArray, 
            dVector3 centre, double radius)
        {
            double returnDouble = 0;
            for (int i = 0; i < xArray.Length; i++)
            {
                returnDouble += GetDistanceFromVectors(xArray[i], yArray[i], zArray[i], centre) - radius;
            }
            return returnDouble / xArray.Length;
        }

        /// <summary>
        /// 3D Euclidean distance from loose coordinates to a vector; (1,2,2) to the origin gives 3.
        /// </summary>
        internal static double GetDistanceFromVectors(double X, double Y, double Z, dVector3 vector)
        {
            return Math.Sqrt(Math.Pow(X - vector.X, 2) + Math.Pow(Y - vector.Y, 2) + Math.Pow(Z - vector.Z, 2));
        }

        /// <summary>
        /// Component-wise mean through the double GetAverage; an empty array gives NaN in each
        /// component.
        /// </summary>
        internal static dVector3 GetAverage(dVector3[] vectors)
        {
            double[] xArray = new double[vectors.Length];
            double[] yArray = new double[vectors.Length];
            double[] zArray = new double[vectors.Length];
            for (int i = 0; i < vectors.Length;i++)
            {
                xArray[i] = vectors[i].X;
                yArray[i] = vectors[i].Y;
                zArray[i] = vectors[i].Z;
            }
            return new dVector3(GetAverage(xArray), GetAverage(yArray), GetAverage(zArray));
        }

        /// <summary>
        /// Largest X among the points; an empty array gives int.MinValue.
        /// </summary>
        internal static int GetFurthestRight(Point[] directionPoints)
        {
            int iReturn = int.MinValue;
            for(int i = 0; i < directionPoints.Length; i ++)
            {
                if(directionPoints[i].X > iReturn)
                {
                    iReturn = directionPoints[i].X;
                }
            }
            return iReturn;
        }
        /// <summary>
        /// Mean Y rounded to nearest with ties to even: 10 and 13 average 11.5, which rounds to 12.
        /// </summary>
        internal static int GetMiddleHeight(Point[] directionPoints)
        {
            double dReturn = 0;
            for (int i = 0; i < directionPoints.Length; i++)
            {
                dReturn += directionPoints[i].Y;
            }
            return (int)Math.Round(dReturn / directionPoints.Length,0);
        }

        /// <summary>
        /// Finds the intersection point between the two lines
        /// </summary>
        internal static bool IfIntersectsWithoutExceedingLength(Vector3 OnePointOriginal, Vector3 SecondPointOriginal,
            Vector3 FirstPointLineToIntersect, Vector3 SecondPointLineToIntersect, ref Vector3 vInterSectionPoint)
        {
            // Same line-versus-segment construction as IfIntersectReturnIntersectionPoint: the
            // line through the first two points is unbounded and fBeta bounds the second pair.
            float fDeltaZ = OnePointOriginal.Z - SecondPointOriginal.Z;
            float fDeltaX = OnePointOriginal.X - SecondPointOriginal.X;

            bool bXIsZero = Math.Abs(fDeltaX) < 0.000001f;
            bool bZIsZero = Math.Abs(fDeltaZ) < 0.000001f;

            Vector3 vNormal = new Vector3(0, 0, 1);

            if (bXIsZero && bZIsZero)
            {
                return false;
            }

            if (!bZIsZero)
            {
                if (bXIsZero)
                {
                    vNormal.X = 1;
                    vNormal.Z = 0;
                }
                else
                {
                    vNormal.Z = 1;
                    vNormal.X = -fDeltaZ / fDeltaX;
                }
            }
            float fAlpha = Vector3.Dot(vNormal, Vector3.Subtract(FirstPointLineToIntersect, SecondPointLineToIntersect));

            if (fAlpha != 0)
            {
                float fBeta = Vector3.Dot(vNormal, Vector3.Subtract(OnePointOriginal, SecondPointLineToIntersect)) / fAlpha;
                if (fBeta >= 0 && fBeta <= 1)
                {
                    vInterSectionPoint.Z = SecondPointLineToIntersect.Z + fBeta * (FirstPointLineToIntersect.Z - SecondPointLineToIntersect.Z);
                    vInterSectionPoint.Y = SecondPointLineToIntersect.Y + fBeta * (FirstPointLineToIntersect.Y - SecondPointLineToIntersect.Y);
                    vInterSectionPoint.X = SecondPointLineToIntersect.X + fBeta * (FirstPointLineToIntersect.X - SecondPointLineToIntersect.X);
                    // The result is whatever UsefulBoolMethods.VectorBeetweenTwoOthers returns for
                    // the crossing point and the first pair of points.
                    return  UsefulBoolMethods.VectorBeetweenTwoOthers(vInterSectionPoint, OnePointOriginal, SecondPointOriginal);
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Screen overload: each point's X goes to X and its Y to Z with height 0, and the crossing
        /// point is discarded.
        /// </summary>
        internal static bool IntersectsWithoutExceedingLength(Point OnePointOriginal, Point SecondPointOriginal,
            Point FirstPointLineToIntersect, Point SecondPointLineToIntersect)
        {
            Vector3 temp = new Vector3();
           return IfIntersectsWithoutExceedingLength(new Vector3(OnePointOriginal.X, 0, OnePointOriginal.Y),
                new Vector3(SecondPointOriginal.X, 0, SecondPointOriginal.Y),
            new Vector3(FirstPointLineToIntersect.X, 0, FirstPointLineToIntersect.Y),
            new Vector3(SecondPointLineToIntersect.X, 0, SecondPointLineToIntersect.Y), ref temp);
        }

        internal static bool RightOfLine(Vector3 secondLineVector, Vector3 firstLineVector, Vector3 positionVector)
        {
            float result = (secondLineVector.X - firstLineVector.X) * (positionVector.Z - firstLineVector.Z)
                - (secondLineVector.Z - firstLineVector.Z) * (positionVector.X - firstLineVector.X);
            if(float.IsNaN(result))
            {
                result = 0f;
            }
            int sign = Math.Sign(result);
            return sign >= 0;
        }


        internal static double Tanh(double ypsilonmarked)
        {
            return UsefulMathMethods.SinH(ypsilonmarked) / UsefulMathMethods.CosH(ypsilonmarked);
        }

        internal static AxisEnum GetBiggestAxis(float xValue, float yValue, float zValue)
        {
            if (xValue > yValue && xValue > zValue)
            {
                return AxisEnum.X;
            }
            else if (yValue > xValue && yValue > zValue)
            {
                return AxisEnum.Y;
            }
            else
            {
                return AxisEnum.Z;
            }
        }

        internal static AxisEnum GetBiggestVariation(List<float> accX, List<float> accY, List<float> accZ, AxisEnum ignoreThisAxis)
        {
            float varianceX = GetVariation(accX);
            float varianceY = GetVariation(accY);
            float varianceZ = GetVariation(accZ);
            switch (ignoreThisAxis)
            {
                case AxisEnum.X:
                    varianceX = 0f;
                    break;
                case AxisEnum.Y:
                    varianceY = 0f;
                    break;
                case AxisEnum.Z:
                    varianceZ = 0f;
                    break;
            }
            return GetBiggestAxis(varianceX, varianceY, varianceZ);
        }

        private static float GetVariation(List<float> values)
        {
            float max = float.MinValue;
            float min = float.MaxValue;
            float value;
            foreach (float ff in values)
            {
                value = (float)ff;
                if (value < min)
                {
                    min = value;
                }
                if (value > max)
                {
                    max = value;
                }
            }
            return Math.Abs(max - min);
        }

        internal static AxisEnum GetOtherAxis(AxisEnum pitchAxis, AxisEnum biggestAxis)
        {
            if (pitchAxis != AxisEnum.X && biggestAxis != AxisEnum.X)
            {
                return AxisEnum.X;
            }
            else if (pitchAxis != AxisEnum.Y && biggestAxis != AxisEnum.Y)
            {
                return AxisEnum.Y;
            }
            else
            {
                return AxisEnum.Z;
            }
        }

        internal static bool IsNormalDirection(AxisEnum pitchAxis, List<float> accX, 
            List<float> accY, List<float> accZ)
        {
            switch (pitchAxis)
            {
                case AxisEnum.X:
                default:
                    return IsNormalDirection(accX);
                case AxisEnum.Y:
                    return IsNormalDirection(accY);
                case AxisEnum.Z:
                    return IsNormalDirection(accZ);
            }
        }

        private static bool IsNormalDirection(List<float> accX)
        {
            int combinedIndexBiggest = GetCombinedIndexBiggest(accX, 1);
            int combinedIndexSmallest = GetCombinedIndexSmallest(accX, 1);
            if (combinedIndexBiggest > combinedIndexSmallest)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        private static int GetCombinedIndexBiggest(List<float> accX, int numberToCheck)
        {
            float[] biggest = new float[numberToCheck];
            for(int i = 0; i < biggest.Length;i++)
            {
                biggest[i] = float.MinValue;
            }
            int[] biggestIndexes = new int[numberToCheck];
            for (int i = 0; i < accX.Count; i++)
            {
                bool replace = false;
                for(int j = 0; j < biggest.Length;j++)
                {
                    if(biggest[j] >= accX[i])
                    {
                        break;
                    }
                    replace = true;
                }
                if (replace)
                {
                    biggest[0] = accX[i];
                    biggestIndexes[0] = i;
                    Array.Sort(biggest, biggestIndexes);
                }
            }
            return GetSum(biggestIndexes);
        }

        private static int GetCombinedIndexSmallest(List<float> accX, int numberToCheck)
        {
            float[] smallest = new float[numberToCheck];
            for (int i = 0; i < smallest.Length; i++)
            {
                smallest[i] = float.MaxValue;
            }
            int[] smallestIndexes = new int[numberToCheck];
            for (int i = 0; i < accX.Count; i++)
            {
                bool replace = false;
                for (int j = 0; j < smallest.Length; j++)
                {
                    if (smallest[j] < accX[i])
                    {
                        break;
                    }
                    replace = true;
                }
                if (replace)
                {
                    smallest[0] = accX[i];
                    smallestIndexes[0] = i;
                    Array.Sort(smallest, smallestIndexes);
                    Array.Reverse(smallestIndexes);
                    Array.Reverse(smallest);
                }
            }
            return GetSum(smallestIndexes);
        }

        internal static bool IsNormalDirection(bool directionNormalPitch, bool biggestAxisPositive)
        {
            if (biggestAxisPositive)
            {
                return directionNormalPitch;
            }
            else
            {
                return !directionNormalPitch;
            }
        }

        internal static void GetScreenCoordinate(float angleFromMiddleOfScreen, float lengthFromMiddleOfScreen, 
            ref Point point, float meterEqualsPixels)
        {
            point.X = MainMenuForm.MiddleOfScreen.X - (int)Math.Round(meterEqualsPixels * lengthFromMiddleOfScreen * Convert.ToSingle(Math.Sin(angleFromMiddleOfScreen)), 0);
            point.Y = MainMenuForm.MiddleOfDownwardScreen.Y - (int)Math.Round(meterEqualsPixels * lengthFromMiddleOfScreen * Convert.ToSingle(Math.Cos(angleFromMiddleOfScreen)), 0);
        }

        internal static void AddHeightToPoints(ref Point[] points, int toAddHeight)
        {
            for (int i = 0; i < points.Length; i++)
            {
                points[i].Y = points[i].Y + toAddHeight;
            }
        }

        internal static float GetAngleFromCosinusSentence(float lengthA, float lengthB, float lengthC)
        {
            return (float)Math.Acos((Math.Pow(lengthA, 2) + Math.Pow(lengthB, 2) - Math.Pow(lengthC, 2))
                / (2.0f * lengthA * lengthB));
        }

        internal static Vector3 GetSidewaysForwardError(Vector3 error, float directionOfBoom)
        {
            Vector3 vReturn = new Vector3(0f, error.Y, 0f);
            vReturn.Z = (float)Math.Sin(directionOfBoom) * error.X + 
                (float)Math.Cos(directionOfBoom) * error.Z;
            vReturn.X = (float)Math.Cos(directionOfBoom) * error.X + 
                - (float)Math.Sin(directionOfBoom) * error.Z;
            return vReturn;
        }

        internal static void GetParallellLine(ref Vector3 firstPoint, ref Vector3 secondPoint, 
            Vector3 originalFirst, Vector3 originalSecond, float moveDistance)
        {
            Vector3 direction = UsefulMathMethods.ChangeDirectionOfVectorNintyDeegres(Vector3.Subtract(originalFirst,originalSecond));
            direction.Y = 0f;
            direction.Normalize();
            direction.Scale(moveDistance);
            firstPoint = Vector3.Add(originalFirst, direction);
            secondPoint = Vector3.Add(originalSecond, direction);
        }


        internal static Vector3[] GetLineExtensionDirectionVectors(Vector3[] vLocalCopies, float extension)
        {
            Vector3[][] parellelLines = new Vector3[vLocalCopies.Length][];
            Vector3[][] parellelLinesMinus = new Vector3[vLocalCopies.Length][];
            for (int i = 0; i < parellelLines.GetLength(0); i++)
            {
                parellelLines[i] = new Vector3[2];
                parellelLinesMinus[i] = new Vector3[2];
            }

            for (int i = 0; i < vLocalCopies.Length; i++)
            {
                Vector3 toUse1 = new Vector3(0, 0, 0);
                Vector3 toUse2 = new Vector3(0, 0, 0);
                Vector3 toUse3 = new Vector3(0, 0, 0);
                Vector3 toUse4 = new Vector3(0, 0, 0);

                if (i == 0)
                {
                    UsefulMathMethods.GetParallellLine(ref toUse1, ref toUse2, vLocalCopies[0], vLocalCopies[vLocalCopies.Length - 1], extension);
                    UsefulMathMethods.GetParallellLine(ref toUse3, ref toUse4, vLocalCopies[0], vLocalCopies[vLocalCopies.Length - 1], -extension);
                }
                else
                {
                    UsefulMathMethods.GetParallellLine(ref toUse1, ref toUse2, vLocalCopies[i], vLocalCopies[i - 1], extension);
                    UsefulMathMethods.GetParallellLine(ref toUse3, ref toUse4, vLocalCopies[i], vLocalCopies[i - 1], -extension);
                }

                parellelLines[i][0] = toUse1;
                parellelLines[i][1] = toUse2;
                parellelLinesMinus[i][0] = toUse3;
                parellelLinesMinus[i][1] = toUse4;
            }
            double dLength1 = CloseGetLengthOfLines(parellelLinesMinus);
            double dLength2 = CloseGetLengthOfLines(parellelLines);
            Vector3[][] toUse = parellelLines;
            if (dLength1 > dLength2)
            {
                toUse = parellelLinesMinus;
            }
            Vector3 vIntersection = new Vector3(0, 0, 0);
            Vector3[] toReturn = new Vector3[vLocalCopies.Length];
            for (int i = 0; i < toUse.GetLength(0); i++)
            {
                if (i == toUse.GetLength(0) - 1)
                {
                    UsefulMathMethods.IfIntersectReturnIntersectionPointWithLinesExtended(toUse[i][0], toUse[i][1], toUse[0][0], toUse[0][1], ref vIntersection);
                }
                else
                {
                    UsefulMathMethods.IfIntersectReturnIntersectionPointWithLinesExtended(toUse[i][0], toUse[i][1], toUse[i + 1][0], toUse[i + 1][1], ref vIntersection);
                }

                toReturn[i] = vIntersection;
            }
            return toReturn;
            
        }

        internal static bool GetExtensionPluss(Vector3[] vLocalCopies)
        {
            float extension = 4;;
            Vector3[][] parellelLines = new Vector3[vLocalCopies.Length][];
            Vector3[][] parellelLinesMinus = new Vector3[vLocalCopies.Length][];
            for (int i = 0; i < parellelLines.GetLength(0); i++)
            {
                parellelLines[i] = new Vector3[2];
                parellelLinesMinus[i] = new Vector3[2];
            }

            for (int i = 0; i < vLocalCopies.Length; i++)
            {
                Vector3 toUse1 = new Vector3(0, 0, 0);
                Vector3 toUse2 = new Vector3(0, 0, 0);
                Vector3 toUse3 = new Vector3(0, 0, 0);
                Vector3 toUse4 = new Vector3(0, 0, 0);

                if (i == 0)
                {
                    UsefulMathMethods.GetParallellLine(ref toUse1, ref toUse2, vLocalCopies[0], vLocalCopies[vLocalCopies.Length - 1], extension);
                    UsefulMathMethods.GetParallellLine(ref toUse3, ref toUse4, vLocalCopies[0], vLocalCopies[vLocalCopies.Length - 1], -extension);
                }
                else
                {
                    UsefulMathMethods.GetParallellLine(ref toUse1, ref toUse2, vLocalCopies[i], vLocalCopies[i - 1], extension);
                    UsefulMathMethods.GetParallellLine(ref toUse3, ref toUse4, vLocalCopies[i], vLocalCopies[i - 1], -extension);
                }

                parellelLines[i][0] = toUse1;
                parellelLines[i][1] = toUse2;
                parellelLinesMinus[i][0] = toUse3;
                parellelLinesMinus[i][1] = toUse4;
            }

            double dLength1 = CloseGetLengthOfLines(parellelLinesMinus);
            double dLength2 = CloseGetLengthOfLines(parellelLines);
            if (dLength1 > dLength2)
            {
                return false;
            }
            return true;
        }

        private static double CloseGetLengthOfLines(Vector3[][] parellelLinesMinus)
        {
            double dReturn = 0;
            List<Vector3> interNumMinus = new List<Vector3>();
            for (int i = 0; i < parellelLinesMinus.GetLength(0); i++)
            {
                Vector3 temp = new Vector3(0, 0, 0);
                if (i + 1 == parellelLinesMinus.GetLength(0))
                {
                    UsefulMathMethods.IfIntersectReturnIntersectionPointWithLinesExtended(parellelLinesMinus[i][1], parellelLinesMinus[i][0], parellelLinesMinus[0][1], parellelLinesMinus[0][0], ref temp);

                }
                else
                {
                    UsefulMathMethods.IfIntersectReturnIntersectionPointWithLinesExtended(parellelLinesMinus[i][1], parellelLinesMinus[i][0], parellelLinesMinus[i + 1][1], parellelLinesMinus[i + 1][0], ref temp);
                }
                interNumMinus.Add(temp);
            }
            for (int i = 0; i < interNumMinus.Count; i++)
            {
                if (i + 1 == interNumMinus.Count)
                {
                    Vector3 temp = Vector3.Subtract(interNumMinus[0], interNumMinus[i]);
                    dReturn = temp.Length() + dReturn;
                }
                else
                {
                    dReturn = Vector3.Subtract(interNumMinus[i +1], interNumMinus[i]).Length() + dReturn;
                }
            }
            return dReturn;
        }

        private static Vector3 GetAverage(Vector3[] vLocalCopies)
        {
            float[] xCoordinats = new float[vLocalCopies.Length];
            float[] yCoordinats = new float[vLocalCopies.Length];
            float[] zCoordinats = new float[vLocalCopies.Length];
            for (int i = 0; i < vLocalCopies.Length; i++)
            {
                xCoordinats[i] = vLocalCopies[i].X ;
                yCoordinats[i] = vLocalCopies[i].Y;
                zCoordinats[i] = vLocalCopies[i].Z;
            }
            return new Vector3(UsefulMathMethods.GetAverage(xCoordinats), UsefulMathMethods.GetAverage(yCoordinats), UsefulMathMethods.GetAverage(zCoordinats));
        }

        private static Vector3 GetExtensionPointOfLine(Vector3 from, Vector3 to, float extension)
        {
            Vector3 direction = Vector3.Subtract(from, to);
            direction.Y = 0f;
            direction.Normalize();
            direction.Scale(extension);
            return Vector3.Subtract(to, direction);
        }

        internal static void CreateSurfaceFromCircumference(ref DrawingClasses.HelpFullClasses.ToAddZalriViaTriangle toAddZalriViaTriangle, 
            ref DrawingClasses.HelpFullClasses.ToAddCoordinate toAddCoordinate, Vector3[] vLocalCopies)
        {
            if (vLocalCopies.Length == 4)
            {
                for (int i = 0; i < vLocalCopies.Length -3; i++)
                {
                    TorlaLin.HelpClasses.ZalriViaTriangle zalriViaTriangle =
                        new TorlaLin.HelpClasses.ZalriViaTriangle();
                    zalriViaTriangle.Number_First_Point = i;
                    zalriViaTriangle.Number_Second_Point = i+1;
                    zalriViaTriangle.Number_Third_Point = i+2;
                    toAddZalriViaTriangle.Add(zalriViaTriangle);
                    zalriViaTriangle.Number_First_Point = i;
                    zalriViaTriangle.Number_Second_Point = i + 2;
                    zalriViaTriangle.Number_Third_Point = i + 3;
                    toAddZalriViaTriangle.Add(zalriViaTriangle);
                }
            }
            else
            {
                float[] averageLength = new float[vLocalCopies.Length];
                for (int i = 0; i < vLocalCopies.Length; i++)
                {
                    int numberPlus = i + 1;
                    int numberMinus = i - 1;
                    UsefulMathMethods.GetWithinArray(ref numberPlus, vLocalCopies.Length);
                    UsefulMathMethods.GetWithinArray(ref numberMinus, vLocalCopies.Length);
                    int amountofIntercepts = 0;
                    float totalDistanceToIncercepts = 0;
                    Vector3 vIntercept = new Vector3(0, 0, 0);
                    for (int j = 1; j < vLocalCopies.Length - 3; j++)
                    {
                        int lineFromPointToCheck1 = i + j + 1;
                        int lineFromPointToCheck2 = i + j + 2;
                        UsefulMathMethods.GetWithinArray(ref lineFromPointToCheck1, vLocalCopies.Length);
                        UsefulMathMethods.GetWithinArray(ref lineFromPointToCheck2, vLocalCopies.Length);

                        if (UsefulMathMethods.IfIntersectReturnIntersectionPoint(UsefulMathMethods.GetExtensionPointOfLine(vLocalCopies[i], vLocalCopies[numberPlus], 10000),
                            UsefulMathMethods.GetExtensionPointOfLine(vLocalCopies[numberPlus], vLocalCopies[i], 10000),
                            vLocalCopies[lineFromPointToCheck1], vLocalCopies[lineFromPointToCheck2], ref vIntercept))
                        {
                            amountofIntercepts += 1;
                            totalDistanceToIncercepts += Vector3.Subtract(vLocalCopies[i], vIntercept).Length();
                        }
                        if (UsefulMathMethods.IfIntersectReturnIntersectionPoint(UsefulMathMethods.GetExtensionPointOfLine(vLocalCopies[i], vLocalCopies[numberMinus], 10000),
                           UsefulMathMethods.GetExtensionPointOfLine(vLocalCopies[numberMinus], vLocalCopies[i], 10000),
                           vLocalCopies[lineFromPointToCheck1], vLocalCopies[lineFromPointToCheck2], ref vIntercept))
                        {
                            amountofIntercepts += 1;
                            totalDistanceToIncercepts += Vector3.Subtract(vLocalCopies[i], vIntercept).Length();
                        }
                    }
                    if (amountofIntercepts > 1)
                    {
                        averageLength[i] = totalDistanceToIncercepts;
                    }
                    else
                    {
                        averageLength[i] = float.MaxValue;
                    }
                }
                //Start/end of triangle
                int number = UsefulMathMethods.GetSmallestItem(averageLength);
                TorlaLin.HelpClasses.ZalriViaTriangle zalriViaTriangle =
                    new TorlaLin.HelpClasses.ZalriViaTriangle();
                zalriViaTriangle.Number_First_Point = number;
                zalriViaTriangle.Number_Second_Point = number - 1;
                zalriViaTriangle.Number_Third_Point = number - 2;
                UsefulMathMethods.GetWithinArray(ref zalriViaTriangle.Number_First_Point, vLocalCopies.Length);
                UsefulMathMethods.GetWithinArray(ref zalriViaTriangle.Number_Second_Point, vLocalCopies.Length);
                UsefulMathMethods.GetWithinArray(ref zalriViaTriangle.Number_Third_Point, vLocalCopies.Length);
                toAddZalriViaTriangle.Add(zalriViaTriangle);
                zalriViaTriangle.Number_First_Point = number;
                zalriViaTriangle.Number_Second_Point = number + 1;
                zalriViaTriangle.Number_Third_Point = number + 2;
                UsefulMathMethods.GetWithinArray(ref zalriViaTriangle.Number_First_Point, vLocalCopies.Length);
                UsefulMathMethods.GetWithinArray(ref zalriViaTriangle.Number_Second_Point, vLocalCopies.Length);
                UsefulMathMethods.GetWithinArray(ref zalriViaTriangle.Number_Third_Point, vLocalCopies.Length);
                toAddZalriViaTriangle.Add(zalriViaTriangle);
                zalriViaTriangle.Number_First_Point = number;
                zalriViaTriangle.Number_Second_Point = number + 2;
                zalriViaTriangle.Number_Third_Point = number + 3;
                UsefulMathMethods.GetWithinArray(ref zalriViaTriangle.Number_First_Point, vLocalCopies.Length);
                UsefulMathMethods.GetWithinArray(ref zalriViaTriangle.Number_Second_Point, vLocalCopies.Length);
                UsefulMathMethods.GetWithinArray(ref zalriViaTriangle.Number_Third_Point, vLocalCopies.Length);
                toAddZalriViaTriangle.Add(zalriViaTriangle);
                zalriViaTriangle.Number_First_Point = number;
                zalriViaTriangle.Number_Second_Point = number + 3;
                zalriViaTriangle.Number_Third_Point = number + 4;
                UsefulMathMethods.GetWithinArray(ref zalriViaTriangle.Number_First_Point, vLocalCopies.Length);
                UsefulMathMethods.GetWithinArray(ref zalriViaTriangle.Number_Second_Point, vLocalCopies.Length);
                UsefulMathMethods.GetWithinArray(ref zalriViaTriangle.Number_Third_Point, vLocalCopies.Length);
                toAddZalriViaTriangle.Add(zalriViaTriangle);
            }
        }

        private static int GetSmallestItem(float[] averageLengthIntersect)
        {
            float smallestFloat = float.MaxValue;
            int smallestFloatNumber = 0;
            for (int i = 0; i < averageLengthIntersect.Length; i++)
            {
                if (averageLengthIntersect[i] < smallestFloat)
                {
                    smallestFloat = averageLengthIntersect[i];
                    smallestFloatNumber = i;
                }
            }
            return smallestFloatNumber;
        }

        private static void GetWithinArray(ref int lineFromPointToCheck1, int arrayLength)
        {
            while (lineFromPointToCheck1 < 0)
            {
                lineFromPointToCheck1 = lineFromPointToCheck1 + arrayLength;
            }
            while (lineFromPointToCheck1 >= arrayLength)
            {
                lineFromPointToCheck1 = lineFromPointToCheck1 - arrayLength;
            }
        }
    }
}
