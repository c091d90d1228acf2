/*
 * Static geometry and conversion helpers. They convert between the double-precision dVector3 and
 * the single-precision DirectX Vector3, between meters and feet, and between angle ranges. They
 * also run 2D line, triangle and polygon tests, and find positions and heights along an alignment
 * by station number. The alignment path starts at GetXYCoordinateFromStationNumber: a halving
 * search picks a segment, which is then evaluated as a straight line, a circle arc or a clothoid.
 * Heights go through GetHeightFromStationNumber on a separate vertical array. The two vector types
 * use different axes. dVector3 is treated as X/Y plan with Z as height, while Vector3 uses X/Z as
 * the ground plane with Y up, and several methods swap axes when moving between them. The class
 * holds no state except two constants, and a few methods read static fields of MainMenuForm.
 */
using ZalriVia;
using ZalriVia.Business.Kinematics;
using ZalriVia.DrawingClasses.HelpFullClasses;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Structs;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using System;
using System.Collections.Generic;
using System.Drawing;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;
using NLLSQ_Circle = ZalriVia.Sensor.MathLibrary.NLLSQ_Circle;

namespace TorlaLin.Mathematics
{
    /// <summary>
    /// Every member is static. Methods that take arrays or ref parameters change the caller's data,
    /// and several (Subtract, GetMedian, WithDrawMinFromItems) work in place, so check each
    /// signature before reusing a buffer.
    /// </summary>
    public static class MathLibrary
    {
        #region Set/Get/Convert

        /// <summary>
        /// Meters per international foot. GetMeterFromAllMeasuringUnits multiplies by it and
        /// ConvertToRightMeasuringUnit divides by it, so a round trip returns the input up to
        /// rounding.
        /// </summary>
        public const double dInternationalFeetInMeter = 0.3048;
        /// <summary>
        /// Meters per US survey foot, 1200/3937 m. The two foot constants differ by about 2 parts
        /// per million: 1000 survey feet is 304.8006096 m against 304.8 m for international feet.
        /// </summary>
        public const double dUSSurveyFeetInMeter = 0.3048006096012192;
        /// <summary>
        /// Sets the coordinates of dVector-3 as coordinates in POinvector
        /// </summary>
        /// <param name="vector3"></param>
        /// <param name="dvector3"></param>
        public static void SetCoordinatesIndVector3ToVector3(ref Vector3 vector3, dVector3 dvector3)
        {
            // Each component is narrowed from double to float, so large coordinates lose detail.
            // Between 4,194,304 and 8,388,608 the float spacing is 0.5, so a coordinate such as
            // 6,543,210.37 keeps only halves.
            vector3.X = Convert.ToSingle(dvector3.X);
            vector3.Y = Convert.ToSingle(dvector3.Y);
            vector3.Z = Convert.ToSingle(dvector3.Z);
        }
        /// <summary>
        /// Gets the middel point between two vectors
        /// </summary>
        /// <param name="dVector1"></param>
        /// <param name="dVector2"></param>
        /// <returns></returns>
        public static dVector3 MiddleOfVector(dVector3 dVector1, dVector3 dVector2)
        {
            // Component-wise average with Z included. For example, (0,0,0) and (2,4,6) give
            // (1,2,3).
            return new dVector3((dVector1.X + dVector2.X) / 2, (dVector1.Y + dVector2.Y) / 2, (dVector1.Z + dVector2.Z) / 2);
        }
        /// <summary>
        /// Adds a dVector to a Vector3
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static Vector3 Add(Vector3 v1, dVector3 v2)
        {
            // Vector3 is a value type, so v1 is a copy and the caller's vector is unchanged; only
            // the returned sum carries the result. Each double component is narrowed to float
            // before it is added.
            v1.X += Convert.ToSingle(v2.X);
            v1.Y += Convert.ToSingle(v2.Y);
            v1.Z += Convert.ToSingle(v2.Z);

            return v1;
        }
        /// <summary>
        /// Returns the middle point between the two vectors
        /// </summary>
        /// <param name="dVector1"></param>
        /// <param name="dVector2"></param>
        /// <returns></returns>
        public static Vector3 MiddleOfVectorAsVector3(dVector3 dVector1, dVector3 dVector2)
        {
            // Reassigning the parameter does not reach the caller. The midpoint is computed in
            // double precision and only narrowed to float by the call two lines below.
            dVector1 = MiddleOfVector(dVector1, dVector2);

            Vector3 vTemp = new Vector3(0f, 0f, 0f);
            SetCoordinatesIndVector3ToVector3(ref vTemp, dVector1);
            return vTemp;
        }
        /// <summary>
        /// Puts a bitmap picture in the middle of the mainMenu screen
        /// </summary>
        /// <param name="bIncoming"></param>
        /// <param name="widthOfPictureBox"></param>
        /// <param name="heightOfPictureBox"></param>
        /// <param name="mainMenuForm"></param>
        /// <returns></returns>
        public static Rectangle PutInMiddle(System.Drawing.Bitmap bIncoming, int widthOfPictureBox, int heightOfPictureBox, Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            // Both bitmap sides are first scaled for the current screen by SizeAndLocationClass,
            // so the returned size can differ from the bitmap's own pixel size.
            int iWith = SizeAndLocationClass.AdjustToScreenSize(bIncoming.Width, false);
            int iHeigth = SizeAndLocationClass.AdjustToScreenSize(bIncoming.Height, false);
            // Each offset is half the spare space, rounded by DivideInt with banker's rounding. A
            // box 101 wide and an image 50 wide give 51/2 = 25.5, rounded to 26. An image larger
            // than the box gets a negative offset and overhangs both sides equally.
            int iXValue = MathLibrary.DivideInt((widthOfPictureBox - iWith), 2);
            int iYValue = MathLibrary.DivideInt((heightOfPictureBox - iHeigth), 2);
            return new Rectangle(iXValue, iYValue, iWith, iHeigth);
        }
        /// <summary>
        /// Recalculates profile/trench start and end to point
        /// </summary>
        /// <param name="sTrenchStructIncoming"></param>
        /// <returns></returns>
        public static TrenchStruct RecalculateTrenchStartAndEndPoint(TrenchStruct sTrenchStructIncoming)
        {
            // Only the TwoPoints setup derives direction and grade from the two stored points. For
            // Point_Direction_AndGrade, and for any other setup value, the stored Direction and
            // Grade are used as they are. The switch must run before the points move, so that the
            // values come from the unextended points.
            switch (sTrenchStructIncoming.typeOfVectorSetup)
            {

                case ZalriVia.TypeOfVectorSetup.TwoPoints:
                    //Setting direction and grade correct when two points is created
                    sTrenchStructIncoming.Direction = (57.29578F) * GetDirectionFromCoordinates(sTrenchStructIncoming.FirstPoint, sTrenchStructIncoming.SecondCoordinate);
                    // The dVector3 grade overload returns rise over horizontal XY length as a
                    // plain ratio, so times 100 gives percent. A rise of 0.5 over 50 gives 0.01,
                    // stored as Grade 1.
                    sTrenchStructIncoming.Grade = (100F) * GetGradeFromCoordinates(sTrenchStructIncoming.FirstPoint, sTrenchStructIncoming.SecondCoordinate);
                    break;
                case ZalriVia.TypeOfVectorSetup.Point_Direction_AndGrade:

                    break;

            }

            //Recalculating the new start and endpoint
            sTrenchStructIncoming.FirstPoint = GetCoordinateGradeInPercentDirectionInGrades(sTrenchStructIncoming.FirstPoint, -sTrenchStructIncoming.Grade,
                sTrenchStructIncoming.Direction + 180, sTrenchStructIncoming.fMetersToAddEachEnd);
            // The first point has just been pushed backwards, using direction + 180 degrees and
            // the negated grade, so it moves fMetersToAddEachEnd further out along the same line.
            // The second point now moves forward by the same plan length. With Grade 2 and 1 m
            // added, the first point drops 0.02 in Z and the second rises 0.02.
            sTrenchStructIncoming.SecondCoordinate = GetCoordinateGradeInPercentDirectionInGrades(sTrenchStructIncoming.SecondCoordinate, sTrenchStructIncoming.Grade,
                sTrenchStructIncoming.Direction, sTrenchStructIncoming.fMetersToAddEachEnd);
            // The moved points reach the caller only through this return value.
            return sTrenchStructIncoming;
        }
        /// <summary>
        /// Recalculates profile/trench start and end to point
        /// </summary>
        /// <param name="profileStructIncoming"></param>
        /// <returns></returns>
        public static ProfileStruct RecalculateProfileStartAndEndPoint(ProfileStruct profileStructIncoming)
        {
            // Same steps as the trench version, applied to a ProfileStruct. Direction and grade
            // are recomputed only for the TwoPoints setup, and other setups keep their stored
            // values.
            switch (profileStructIncoming.typeOfVectorSetup)
            {

                case ZalriVia.TypeOfVectorSetup.TwoPoints:
                    //Setting direction and grade correct when two points is created
                    profileStructIncoming.Direction = 57.29578F * GetDirectionFromCoordinates(profileStructIncoming.FirstPoint, profileStructIncoming.SecondCoordinate);
                    profileStructIncoming.Grade = 100F * GetGradeFromCoordinates(profileStructIncoming.FirstPoint, profileStructIncoming.SecondCoordinate);
                    break;
                case ZalriVia.TypeOfVectorSetup.Point_Direction_AndGrade:

                    break;

            }

            //Recalculating the new start and endpoint
            profileStructIncoming.FirstPoint = GetCoordinateGradeInPercentDirectionInGrades(profileStructIncoming.FirstPoint, -profileStructIncoming.Grade,
                profileStructIncoming.Direction + 180, profileStructIncoming.fMetersToAddEachEnd);
            // Each end moves outward by fMetersToAddEachEnd in plan, so the plan length grows by
            // twice that amount. A 20 m profile with 0.5 added at each end becomes 21 m in plan.
            profileStructIncoming.SecondCoordinate = GetCoordinateGradeInPercentDirectionInGrades(profileStructIncoming.SecondCoordinate, profileStructIncoming.Grade,
                profileStructIncoming.Direction, profileStructIncoming.fMetersToAddEachEnd);

            return profileStructIncoming;
        }

        /// <summary>
        /// Maps a raw cellular reading linearly between the rover module's minimum and maximum. LTE
        /// attached or available states use the LTE limits, and every other status uses the general
        /// limits.
        /// </summary>
        public static double ConvertCellularSignalStrengthToPercentage(short signalStrength, ZalriVia.GnssPositioning.CellularPacketSwitchedStatusIndication technology, ZalriVia.GnssPositioning.IGnssRover rover)
        {
            short maxSignalStrength;
            short minSignalStrength;
            switch (technology)
            {
                case ZalriVia.GnssPositioning.CellularPacketSwitchedStatusIndication.LteAttached:
                case ZalriVia.GnssPositioning.CellularPacketSwitchedStatusIndication.LteAvailable:
                    maxSignalStrength = rover.CellularModuleCapabilities.MaxReceivedLteSignalStrength;
                    minSignalStrength = rover.CellularModuleCapabilities.MinReceivedLteSignalStrength;
                    break;
                default:
                    maxSignalStrength = rover.CellularModuleCapabilities.MaxReceivedSignalStrength;
                    minSignalStrength = rover.CellularModuleCapabilities.MinReceivedSignalStrength;
                    break;
            }
            // The result is a fraction, not a percent, and it is not clamped: readings below the
            // minimum give negative values and readings above the maximum give more than 1. With
            // min −110, max −50 and reading −80 the result is 30/60 = 0.5. If max equals min, the
            // double numerator over a zero divisor gives infinity or NaN rather than an exception.
            return (double)(signalStrength - minSignalStrength) / (maxSignalStrength - minSignalStrength);
        }


        #endregion

        #region Rotation

        /// <summary>
        /// Need size, to put in correct place
        /// </summary>
        /// <param name="pToRotateAround"></param>
        /// <param name="pPointsToRotate"></param>
        /// <param name="fAngleToRotate"></param>
        public static void RotatePointIntoScreen(Point pToRotateAround, ref Point[] pPointsToRotate, float fAngleToRotate)
        {
        }
           
        #endregion

        #region Arithmetic

        /// <summary>
        ///Find a specific number in a sorted list
        /// </summary>
        /// <param name="iNumberIncoming"></param>
        /// <param name="iIncoming"></param>
        /// <returns></returns>
        public static int FindNumberInSortedList(int[] iNumberIncoming, int iIncoming)
        {
            // Arrays of length 0 to 2 skip the search, as do values below the first or above the
            // last element. In those cases the searched value itself is returned, not an index.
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

                bool bContinue = true;
                int iInt = 1;
                // Onum is the step size, starting at the array length and halved on each pass.
                // Rnum is the probe index, starting at 0 and moved up or down by the step
                // according to the last comparison.
                int Onum = iNumberIncoming.Length;
                bool DeviateUp = true;
                int Rnum = 0;
                while (bContinue)
                {
                    // DivideInt rounds half to even, so a step of 5 becomes 2 (2.5 rounds down)
                    // and 3 becomes 2. Once the step reaches 1 it stays at 1, and iInt counts
                    // those single-step passes.
                    Onum = DivideInt(Onum, 2.0);
                    if (Onum <= 1)
                    {
                        iInt++;
                        Onum = 1;
                    }

                    // The probe moves in the direction decided by the previous comparison. On the
                    // first pass DeviateUp is true, so the probe starts above index 0.
                    if (DeviateUp)
                        Rnum = Rnum + Onum;
                    else
                        Rnum = Rnum - Onum;

                    // Clamping keeps an overshooting step on the first or last element instead of
                    // indexing outside the array.
                    if (Rnum < 0)
                        Rnum = 0;
                    else if (Rnum >= iNumberIncoming.Length)
                        Rnum = iNumberIncoming.Length - 1;

                    // An exact match returns its index. For {1,3,5,7,9} searching 7: step 5
                    // becomes 2, probe 2 holds 5 < 7 so go up; step becomes 1, probe 3 holds 7,
                    // and index 3 is returned.
                    if (iNumberIncoming[Rnum] == iIncoming)
                    {
                        return Rnum;
                    }
                    else if (iNumberIncoming[Rnum] > iIncoming)
                        DeviateUp = false;
                    else if (iNumberIncoming[Rnum] < iIncoming)
                        DeviateUp = true;

                    // A value that lies between elements is never matched, so the probe steps back
                    // and forth by 1. After 100 single-step passes the loop stops and returns the
                    // searched value rather than an index.
                    if (iInt > 100)
                    {
                        return iIncoming;
                    }
                }
            }
            return iIncoming;
        }
        public static int GetSum(int[] iElement)
        {
            // Plain integer sum; an empty array gives 0. In the default unchecked context an
            // overflow wraps around instead of throwing.
            int iTotalTemp = 0;
            foreach (int iVal in iElement)
            {
                iTotalTemp += iVal;
            }
            return iTotalTemp;
        }
        public static float GetSum(float[] iElement)
        {
            // Float sum in array order. Each partial total is rounded to float, so long arrays
            // mixing large and small values lose the small contributions.
            float iTotalTemp = 0;
            foreach (float iVal in iElement)
            {
                iTotalTemp += iVal;
            }
            return iTotalTemp;
        }
        /// <summary>
        /// Calculates the way the drillaxis is pointing in the coordinate system
        /// </summary>
        /// <param name="fX"></param>
        /// <param name="fY"></param>
        /// <param name="fZ"></param>
        /// <param name="fPitch"></param>
        /// <param name="fRoll"></param>
        /// <param name="fX_Offset"></param>
        /// <param name="fX_Scale"></param>
        /// <param name="fY_Offset"></param>
        /// <param name="fY_Scale"></param>
        /// <param name="fZ_Offset"></param>
        /// <param name="fZ_Scale"></param>
        /// <returns></returns>
        public static float CalculateDirectionCompass(float fX, float fY, float fZ, float fPitch, float fRoll, float fOffsetXIncoming, float fScaleXIncoming, float fOffsetYIncoming, float fScaleYIncoming, float fOffsetZIncoming, float fScaleZIncoming, ref float XVal, ref float YVal, ref float fZVal, Vector3 vMiddleCompensation)
        {
            // Each raw axis is shifted by its offset and then multiplied by its scale. A raw X of
            // 120 with offset 20 and scale 0.5 becomes 50.
            fX = (fX - fOffsetXIncoming) * fScaleXIncoming;
            fY = (fY - fOffsetYIncoming) * fScaleYIncoming;
            fZ = (fZ - fOffsetZIncoming) * fScaleZIncoming;

            #region Get sine/Cosine for pitch and roll

            // Pitch and roll go straight into Math.Cos and Math.Sin, so they must be in radians.
            float fCos_Pitch = (float)Math.Cos(fPitch);
            float fSin_Pitch = (float)Math.Sin(fPitch);
            float fCos_Roll = (float)Math.Cos(fRoll);
            float fSin_Roll = (float)Math.Sin(fRoll);

            #endregion

            #region Calculate tilt _compensated values in two parts

            // These products rotate the calibrated reading by pitch and roll into the horizontal
            // plane. With zero pitch and roll, XVal equals fX, YVal equals fY and fZVal equals fZ.
            float fTiltCompXPart_1 = fX * fCos_Pitch;
            float fTiltCompXPart_2 = fY * fSin_Pitch * fSin_Roll;
            float fTiltCompXPart_3 = fZ * fSin_Pitch * fCos_Roll;

            // XVal, YVal and fZVal are ref outputs, so the caller also receives the
            // tilt-compensated field, not only the heading.
            XVal = fTiltCompXPart_1 + fTiltCompXPart_2 + fTiltCompXPart_3;

            // The horizontal Y component depends on roll only: pitch does not appear in these two
            // terms.
            float fTiltCompYPart_1 = fZ * fSin_Roll;
            float fTiltCompYPart_2 = fY * fCos_Roll;

            YVal = fTiltCompYPart_2 - fTiltCompYPart_1;

            // fZVal is returned through ref for the caller, but it plays no part in the heading
            // below.
            float fTiltCompZPart_1 = -fX * fSin_Pitch;
            float fTiltCompZPart_2 = fY * fCos_Pitch * fSin_Roll;
            float fTiltCompZPart_3 = fZ * fCos_Pitch * fCos_Roll;

            fZVal = fTiltCompZPart_1 + fTiltCompZPart_2 + fTiltCompZPart_3;

            #endregion

            #region getting heading

            //Compensate for local magnetic fields
            float fCompensatedX = XVal - vMiddleCompensation.Z;
            // The centre correction crosses axes: its Z component is subtracted from the X value
            // and its X component from the Y value. The correction vector must therefore be
            // supplied in that layout.
            float fCompensatedY = YVal - vMiddleCompensation.X;

            // Heading is atan2 of negated Y over X, wrapped into 0..2π radians. For X = 1 and Y =
            // −1 this is atan2(1, 1) = π/4, about 0.785.
            return GetAngleInRadToBetweenZeroAndTreeSixty((float)Math.Atan2(-fCompensatedY, fCompensatedX));

            #endregion
        }
        /// <summary>
        /// subtracts value from array
        /// </summary>
        /// <param name="fArray"></param>
        /// <param name="fValueIncoming"></param>
        /// <returns></returns>
        public static float[] Subtract(float[] fArray, float fValueIncoming)
        {
            // Changes the caller's array in place and returns that same array, not a copy.
            for (int i = 0; i < fArray.Length; i++)
            {
                fArray[i] -= fValueIncoming;
            }
            return fArray;
        }
        /// <summary>
        /// Get range between two values
        /// </summary>
        /// <param name="fValue1"></param>
        /// <param name="fValue2"></param>
        /// <returns></returns>
        public static float GetRange(float fValue1, float fValue2)
        {
            // Absolute difference, so argument order does not matter. For example, 3 and −2 give
            // 5.
            return Math.Abs(fValue1 - fValue2);
        }
        /// <summary>
        /// Get offset between two values
        /// </summary>
        /// <param name="fValue1"></param>
        /// <param name="fValue2"></param>
        /// <returns></returns>
        public static float GetOffset(float fValue1, float fValue2)
        {
            // Returns the mean of the two values. For example, 3 and −2 give 0.5.
            return (fValue1 + fValue2) / 2f;
        }
        /// <summary>
        /// Gets angle difference between 2 angles
        /// </summary>
        /// <param name="fAngle1"></param>
        /// <param name="fAngle2"></param>
        /// <returns></returns>
        public static float GetAngleDiff(float fAngle1, float fAngle2)
        {
            // Inputs are radians. A raw difference beyond ±π gets one full turn added to the
            // smaller angle, so the difference goes the short way round. For 0.1 and 6.2 the
            // difference −6.1 is below −π, so 0.1 becomes 6.383 and the result is 0.183. Only one
            // correction is made, so angles more than 3π apart are not fully reduced.
            float tDiff = fAngle1 - fAngle2;
            if (tDiff > (float)Math.PI)
            {
                fAngle2 += (2f * (float)Math.PI);
                tDiff = fAngle1 - fAngle2;
            }
            else if (tDiff < -(float)Math.PI)
            {
                fAngle1 += (2f * (float)Math.PI);
                tDiff = fAngle1 - fAngle2;
            }
            return (float)Math.Abs(tDiff);
        }
        /// <summary>
        /// Gets angle difference between 2 angles
        /// </summary>
        /// <param name="fAngle1"></param>
        /// <param name="fAngle2"></param>
        /// <returns></returns>
        public static double GetAngleDiff(double fAngle1, double fAngle2)
        {
            // Same steps as the float overload. Here π is Math.PI rounded to float and widened
            // back, so the threshold and the added turn differ from Math.PI by less than 1e-7.
            double tDiff = fAngle1 - fAngle2;
            if (tDiff > (double)(float)Math.PI)
            {
                fAngle2 += (2d * (float)Math.PI);
                tDiff = fAngle1 - fAngle2;
            }
            else if (tDiff < -(double)(float)Math.PI)
            {
                fAngle1 += (2d * (float)Math.PI);
                tDiff = fAngle1 - fAngle2;
            }
            return Math.Abs(tDiff);
        } 
        #endregion

        #region Measuring unit conversions

        /// <summary>
        /// Given a measuring unit returns the distance in meters
        /// </summary>
        /// <param name="dValueIncoming"></param>
        /// <param name="measuringUnit"></param>
        /// <returns></returns>
        public static double GetMeterFromAllMeasuringUnits(double dValueIncoming, ZalriVia.MeasuringUnit measuringUnit)
        {
            // Any other enum value, including meters, is returned unchanged. For example, 10 US
            // survey feet gives 3.048006 m.
            switch (measuringUnit)
            {
                case ZalriVia.MeasuringUnit.Decimalfeet:
                    return dValueIncoming * dInternationalFeetInMeter;

                case ZalriVia.MeasuringUnit.USSurveyFeet:
                    return dValueIncoming * dUSSurveyFeetInMeter;

                // Meters
                default: return dValueIncoming;
            }
        }

        /// <summary>
        /// Give a distance in meteres, but given a measuring unit you will get the desired value
        /// </summary>
        /// <param name="dMeterIncoming"></param>
        /// <param name="measuringUnit"></param>
        /// <returns></returns>
        public static double ConvertToRightMeasuringUnit(double dMeterIncoming, ZalriVia.MeasuringUnit measuringUnit)
        {
            // Inverse of GetMeterFromAllMeasuringUnits, dividing by the same constants. For
            // example, 3.048 m gives 10 international feet; other units pass the value through.
            switch (measuringUnit)
            {
                case ZalriVia.MeasuringUnit.Decimalfeet:
                    return dMeterIncoming / dInternationalFeetInMeter;

                case ZalriVia.MeasuringUnit.USSurveyFeet:
                    return dMeterIncoming / dUSSurveyFeetInMeter;

                // Meters
                default: return dMeterIncoming;
            }
        }

        #endregion

        #region World Coordinate/ Calculation methods

        /// <summary>
        /// Get the nearest coordinates from a station number
        /// </summary>
        /// <param name="clotParams"></param>
        /// <param name="dStationToExtend"></param>
        /// <returns></returns>
        public static dVector3 GetCoordinateFromStationNumberCircle(ClothoidParams clotParams, double dStationNumber)
        {
            // A zero or positive dRadius sets cw to true and a negative one sets it to false; the
            // magnitude is the radius used below. A zero radius makes angleTravel infinite or NaN.
            bool cw = true;
            double r = Math.Abs(clotParams.dRadius);

            if (clotParams.dRadius < 0) { cw = false; }
            // Arc length from the segment start divided by the radius gives the turned angle in
            // radians. For example, 31.4 m along a 100 m radius is 0.314 rad, about 18 degrees.
            double angleTravel = (dStationNumber - clotParams.dProfileNumber) / r;
            double chordLength = 2 * r * Math.Sin(angleTravel / 2);

            // The centre lies one radius to the side of the start point, perpendicular to the
            // start bearing. clotParams is passed by ref but only read there.
            dVector3 _dMarkertArc = FindCircleCentre(ref clotParams, cw, r);

            // alfa is the polar angle of the start point seen from the centre. The point is then
            // turned about the centre by the travelled angle and placed at radius r. Example:
            // start (0,0), bearing 0, radius 100, 31.4 m along gives centre (0,100), alfa −π/2 and
            // a point near (30.9, 4.9).
            double alfa = Math.Atan2(clotParams.Y - _dMarkertArc.Y, clotParams.X - _dMarkertArc.X);

            if (cw)
            {
                alfa = alfa + angleTravel;
            }
            else
            {
                alfa = alfa - angleTravel;
            }

            _dMarkertArc.X = _dMarkertArc.X + r * Math.Cos(alfa);
            _dMarkertArc.Y = _dMarkertArc.Y + r * Math.Sin(alfa);
            // The returned vector is the centre vector with X and Y overwritten; its Z is never
            // set in this method.
            return _dMarkertArc;
        }
        /// <summary>
        /// Finds the coordinates of the circlecentre
        /// </summary>
        /// <param name="clotParams"></param>
        /// <param name="bClockWise"></param>
        /// <returns></returns>
        private static dVector3 FindCircleCentre(ref ClothoidParams clotParams, bool bClockWise, double dRadiusToUse)
        {
            // The bearing is in radians. When bClockWise is true the centre is at start + r·(−sin
            // b, cos b), otherwise at start + r·(sin b, −cos b), which is the opposite side of the
            // start tangent. With bearing 0, r 100 and a clockwise start at (0,0), the centre is
            // (0,100).
            dVector3 dCentreCircle = new dVector3();
            if (bClockWise)
            {
                dCentreCircle.X = clotParams.X - Math.Sin(clotParams.dBearing) * dRadiusToUse;
                dCentreCircle.Y = clotParams.Y + Math.Cos(clotParams.dBearing) * dRadiusToUse;

            }
            else
            {
                dCentreCircle.X = clotParams.X + Math.Sin(clotParams.dBearing) * dRadiusToUse;
                dCentreCircle.Y = clotParams.Y - Math.Cos(clotParams.dBearing) * dRadiusToUse;
            }
            return dCentreCircle;
        }

        /// <summary>
        /// Get the X value given as a station number
        /// </summary>
        /// <param name="clotParams"></param>
        /// <param name="dStationNumber"></param>
        /// <returns></returns>
        public static double GetXCoordinateFromStationNumberStraightLine(ClothoidParams clotParams, double dStationNumber)
        {
            // The bearing is measured from the X axis in radians, so X grows with its cosine. A
            // bearing of π/2 and 5 m past the segment start changes X by about 0.
            return clotParams.X + Math.Cos(clotParams.dBearing) * (dStationNumber - clotParams.dProfileNumber);
        }
        /// <summary>
        /// Get the Y-value givene as a station number
        /// </summary>
        /// <param name="clotParams"></param>
        /// <param name="dStationNumber"></param>
        /// <returns></returns>
        public static double GetYCoordinateFromStationNumberStraightLine(ClothoidParams clotParams, double dStationNumber)
        {
            // Y grows with the sine of the bearing. A station before dProfileNumber gives a
            // negative distance and a point behind the segment start.
            return clotParams.Y + Math.Sin(clotParams.dBearing) * (dStationNumber - clotParams.dProfileNumber);
        }
        /// <summary>
        /// Gets the coordinates in meters from a given station number in a clothoidline
        /// </summary>
        /// <param name="clIncoming"></param>
        /// <param name="dStationToUse"></param>
        /// <returns></returns>
        public static dVector3 GetCoordinatesFromClothoid(ClothoidLine clIncoming, int iNumberToUSe, double dStationNumber)
        {
            // bContinue is false when this segment's dRadius is 0. In that case the distance is
            // measured forward from this segment's start, dEndRadius is the curvature value, and
            // the point is built from this element. Otherwise the distance is measured back from
            // the next element's start, dRadius is used, and the point is built backwards from
            // that next element.
            bool bContinue = true;
            if (clIncoming.clothoidParams[iNumberToUSe].dRadius == 0)
            {
                bContinue = false;
            }

            double X = 0;
            if (bContinue)
            {
                // This branch reads the element after iNumberToUSe, so the last index throws
                // IndexOutOfRangeException. GetXYCoordinateFromStationNumber catches that
                // exception.
                X = Math.Abs((dStationNumber) - clIncoming.clothoidParams[iNumberToUSe + 1].dProfileNumber);
            }
            else
            {
                X = dStationNumber - clIncoming.clothoidParams[iNumberToUSe].dProfileNumber;
            }
            // dEjeGG holds the signed radius used in the series below. Its sign decides bCurvePos
            // and so which side of the tangent the point falls on.
            double dEjeGG = 0;
            bool bCurvePos = false;
            if (bContinue)
            {
                dEjeGG = clIncoming.clothoidParams[iNumberToUSe].dRadius;
            }
            else
            {
                dEjeGG = clIncoming.clothoidParams[iNumberToUSe].dEndRadius;
            }

            if (dEjeGG > 0) { bCurvePos = true; }

            // Y is the distance along the tangent, from the standard clothoid series x = s(1 −
            // s⁴/(40R²L²) + s⁸/(3456R⁴L⁴)). With R 200, L 100 and s 50, the s⁴ term is
            // 6.25e6/1.6e10 ≈ 0.00039, so Y ≈ 49.98.
            double Y = X * (1 - (Math.Pow(X, 4) / (40 * Math.Pow(dEjeGG, 2) * Math.Pow(clIncoming.clothoidParams[iNumberToUSe].dLength, 2)))
            + ((Math.Pow(X, 8) / (3456 * Math.Pow(dEjeGG, 4) * Math.Pow(clIncoming.clothoidParams[iNumberToUSe].dLength, 4)))));

            // myX is the offset across the tangent: s³/(6RL)·(1 − s⁴/(56R²L²) + s⁸/(7040R⁴L⁴)).
            // With R 200, L 100 and s 50 it is about 125000/120000 ≈ 1.04. A negative radius makes
            // it negative.
            double myX = ((Math.Pow(X, 3) / (6 * clIncoming.clothoidParams[iNumberToUSe].dLength * dEjeGG))
            * (1 - (Math.Pow(X, 4) / (56 * Math.Pow(dEjeGG, 2) * Math.Pow(clIncoming.clothoidParams[iNumberToUSe].dLength, 2)))
            + ((Math.Pow(X, 8) / (7040 * Math.Pow(dEjeGG, 4) * Math.Pow(clIncoming.clothoidParams[iNumberToUSe].dLength, 4))))));

            // The unsigned chord angle to the point on the spiral. Its sign is flipped for backward
            // measurement and for positive curvature, so the sign of the radius picks the side.
            double Rotation = Math.Atan(Math.Abs(myX) / Y);
            if (bContinue)
            {
                Rotation = -Rotation;
            }

            if (bCurvePos == true) { Rotation = -Rotation; }

            // The chord direction is the tangent bearing minus the signed chord angle, about
            // 0.0208 rad in the example above. xynorm is the straight chord length from the
            // reference point, about 49.99.
            double newAngel = clIncoming.clothoidParams[iNumberToUSe].dBearing - Rotation;
            double xynorm = Math.Sqrt(Math.Pow(Y, 2) + Math.Pow(myX, 2));

            dVector3 dVector3ToReturn = new dVector3();
            if (bContinue)
            {
                // Backwards from the next element's point when bContinue is true, forwards from
                // this element's point otherwise. Z is not set, so it keeps the value of a new
                // dVector3.
                dVector3ToReturn.X = (clIncoming.clothoidParams[iNumberToUSe + 1].X - Math.Cos(newAngel) * xynorm);
                dVector3ToReturn.Y = (clIncoming.clothoidParams[iNumberToUSe + 1].Y - Math.Sin(newAngel) * xynorm);

            }
            else
            {
                dVector3ToReturn.X = (clIncoming.clothoidParams[iNumberToUSe].X + Math.Cos(newAngel) * xynorm);
                dVector3ToReturn.Y = (clIncoming.clothoidParams[iNumberToUSe].Y + Math.Sin(newAngel) * xynorm);
            }
            return dVector3ToReturn;
        }
        /// <summary>
        /// Gets the height from a given station number
        /// </summary>
        /// <param name="clothoidLineIncoming"></param>
        /// <param name="centProfIncoming"></param>
        /// <returns></returns>
        public static bool GetHeightFromStationNumber(ClothoidLine clothoidLineIncoming, ref ProfileNumberDistanceAndCoordinate centProfIncoming)
        {
            int _iNumber = 0;
            // The vertical profile has its own array, searched separately from the plan alignment.
            // A false result means the station lies outside its first and last dProfileNumber or
            // is NaN, and the coordinate is left untouched.
            if (GetRightNumberFromArray(clothoidLineIncoming.verticalParams, centProfIncoming.dProfileNumber, ref _iNumber))
            {
                // The element's dRadius picks the helper. Either way the height is written into
                // Coordinate.Y, so Y is the height axis of this struct.
                if (clothoidLineIncoming.verticalParams[_iNumber].dRadius != 0)
                {
                    GetHeightFromCurve(clothoidLineIncoming.verticalParams[_iNumber], ref centProfIncoming);
                    return true;
                }
                else
                {
                    GetHeightFromStraightLine(clothoidLineIncoming.verticalParams[_iNumber], ref centProfIncoming);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Calcualtes the height
        /// </summary>
        /// <param name="verParams"></param>
        /// <param name="iToReturn"></param>
        private static void GetHeightFromCurve(VerticalParams verParams, ref ProfileNumberDistanceAndCoordinate centProfIncoming)
        {

            // Linear height from the element's start: elevation plus slope times the distance
            // along. Elevation 100, slope 0.02 and 50 m past the start give 101. The result is
            // narrowed to float.
            centProfIncoming.Coordinate.Y = (float)(verParams.dElevation + verParams.dSlope * (centProfIncoming.dProfileNumber - verParams.dProfileNumber));
        }
        /// <summary>
        /// Calculates the height
        /// </summary>
        /// <param name="verParams"></param>
        /// <param name="iToReturn"></param>
        private static void GetHeightFromStraightLine(VerticalParams verParams, ref ProfileNumberDistanceAndCoordinate centProfIncoming)
        {
            // dSlope is a ratio, not a percent: 0.02 rises 2 cm per meter of station.
            centProfIncoming.Coordinate.Y = (float)(verParams.dElevation + verParams.dSlope * (centProfIncoming.dProfileNumber - verParams.dProfileNumber));
        }

        /// <summary>
        /// Gets the height from a given station number
        /// </summary>
        /// <param name="clothoidLineIncoming"></param>
        /// <param name="dStationNumber"></param>
        /// <param name="stringLineCalcStructIncoming"></param>
        /// <returns></returns>
        public static bool GetXYCoordinateFromStationNumber(ClothoidLine clothoidLineIncoming, double dStationNumber, ref dVector3 dCoordinateIncoming)
        {
            int _iNumber = 0;
            // The segment comes from the halving search on clothoidParams. A false result means
            // the station is outside the alignment or is NaN, and the coordinate keeps its
            // incoming value.
            if (GetRightNumberFromArray(clothoidLineIncoming, dStationNumber, ref _iNumber))
            {
                try
                {
                    // Each line type is evaluated from its segment's stored start values. A line
                    // type not listed here leaves the coordinate as it came in.
                    switch (clothoidLineIncoming.clothoidParams[_iNumber].lineType)
                    {
                        case LineType.CircleCurve:
                            // The circle and clothoid cases replace the whole vector, Z included.
                            // The straight-line case changes only X and Y and keeps the caller's
                            // Z.
                            dCoordinateIncoming = GetCoordinateFromStationNumberCircle(clothoidLineIncoming.clothoidParams[_iNumber], dStationNumber);
                            break;
                        case LineType.Clothoid:
                            dCoordinateIncoming = GetCoordinatesFromClothoid(clothoidLineIncoming, _iNumber, dStationNumber);
                            break;
                        case LineType.StraightLine:
                            dCoordinateIncoming.X = GetXCoordinateFromStationNumberStraightLine(clothoidLineIncoming.clothoidParams[_iNumber], dStationNumber);
                            dCoordinateIncoming.Y = GetYCoordinateFromStationNumberStraightLine(clothoidLineIncoming.clothoidParams[_iNumber], dStationNumber);
                            break;
                    }
                }
                catch (Exception em)
                {
                    // Exceptions are swallowed, for example an index out of range on an alignment
                    // of a single point.
                    em.ToString();
                }

                // Returns true whenever the station was in range, including when evaluating the
                // segment threw. True alone therefore does not show that the coordinate was
                // updated.
                return true;
            }
            return false;
        }
        /// <summary>
        /// Gets the right number in the array
        /// </summary>
        /// <param name="arrayIncoming"></param>
        /// <param name="dStationNumber"></param>
        /// <param name="iNumberToUse"></param>
        /// <returns></returns>
        private static bool GetRightNumberFromArray(ClothoidLine clothoidLineIncoming, double dStationNumber, ref int iNumberToUse)
        {
            //Out of bounds, or no number (NaN), which the halving search would never find
            if (!(dStationNumber <= clothoidLineIncoming.clothoidParams[clothoidLineIncoming.clothoidParams.Length - 1].dProfileNumber)
             || !(dStationNumber >= clothoidLineIncoming.clothoidParams[0].dProfileNumber))
            {
                return false;
            }

            // A halving search for i with start[i] <= station <= start[i+1]. The step falls to 1
            // and stays there. The index is kept between 0 and the last element's start, so the
            // loop ends at that pair.
            iNumberToUse = Math.Min(GetHalf(clothoidLineIncoming.clothoidParams.Length), clothoidLineIncoming.clothoidParams.Length - 2);
            // Example with starts {0,100,200,300,400}. GetHalf(5) rounds 2.5 to 2, so the search
            // starts at 2. For 350: probe 2 fails, the step becomes 1, the next start 300 < 350
            // moves up to 3, which matches. For 50: probe 2 fails and moves down to 1, probe 1
            // fails and moves down to 0, which matches. With a single element the index becomes
            // −1, the loop is skipped and true is returned.
            int iStepLength = iNumberToUse;
            while ((iNumberToUse >= 0) && (iNumberToUse < clothoidLineIncoming.clothoidParams.Length - 1))
            {
                if ((clothoidLineIncoming.clothoidParams[iNumberToUse].dProfileNumber <= dStationNumber) &&
                    (clothoidLineIncoming.clothoidParams[iNumberToUse + 1].dProfileNumber >= dStationNumber))
                {
                    break;
                }
                else
                {
                    iStepLength = GetHalf(iStepLength);
                    // The step is halved before each move. GetHalf never returns less than 1 for a
                    // positive input, so near the answer the probe keeps moving one element at a
                    // time.
                    if (clothoidLineIncoming.clothoidParams[iNumberToUse + 1].dProfileNumber < dStationNumber)
                    {
                        iNumberToUse = Math.Min(iNumberToUse + iStepLength, clothoidLineIncoming.clothoidParams.Length - 2);
                    }
                    else
                    {
                        iNumberToUse = Math.Max(iNumberToUse - iStepLength, 0);
                    }
                }

            }
            return true;
        }
        /// <summary>
        /// Gets the right number in the array
        /// </summary>
        /// <param name="arrayIncoming"></param>
        /// <param name="dStationNumber"></param>
        /// <param name="iNumberToUse"></param>
        /// <returns></returns>
        public static bool GetRightNumberFromArray(VerticalParams[] vertParamsIncoming, double dStationNumber, ref int iNumberToUse)
        {
            //Out of bounds, or no number (NaN), which the halving search would never find
            if (!(dStationNumber <= vertParamsIncoming[vertParamsIncoming.Length - 1].dProfileNumber)
             || !(dStationNumber >= vertParamsIncoming[0].dProfileNumber))
            {
                return false;
            }

            // Same search as the alignment overload, applied to the vertical elements. The found
            // index goes back to GetHeightFromStationNumber through the ref parameter.
            iNumberToUse = Math.Min(GetHalf(vertParamsIncoming.Length), vertParamsIncoming.Length - 2);
            int iStepLength = iNumberToUse;
            while ((iNumberToUse >= 0) && (iNumberToUse < vertParamsIncoming.Length - 1))
            {
                if ((vertParamsIncoming[iNumberToUse].dProfileNumber <= dStationNumber) &&
                    (vertParamsIncoming[iNumberToUse + 1].dProfileNumber >= dStationNumber))
                {
                    break;
                }
                else
                {
                    iStepLength = GetHalf(iStepLength);
                    // A following start below the station means the answer lies higher, so the
                    // probe moves up. Otherwise it moves down, never past index 0.
                    if (vertParamsIncoming[iNumberToUse + 1].dProfileNumber < dStationNumber)
                    {
                        iNumberToUse = Math.Min(iNumberToUse + iStepLength, vertParamsIncoming.Length - 2);
                    }
                    else
                    {
                        iNumberToUse = Math.Max(iNumberToUse - iStepLength, 0);
                    }
                }

            }
            return true;
        }
        /// <summary>
        /// Compare point with lines directions to next curve...has been updated
        /// </summary>
        /// <param name="iNearestPoint"></param>
        /// <returns></returns>
        public static bool CreateNintyDeegreePointingRightUnitVectors(ClothoidLine clothoidLineIncoming, int iNearestPoint, dVector3 dCoordinateIncoming, out float fDistanceNearest, out float fDistanceSecondNearest, ref ProfileNumberDistanceAndCoordinate profNumDist)
        {

            dVector3 dNintyDegreeUnitVectorPred = new dVector3();
            dVector3 dNintyDegreeUnitVectorPred2 = new dVector3();
            dVector3 dNintyDegreeUnitVector = new dVector3();

            dVector3 dVector3_AB_Unitvector_With_Direction_Pred2;
            dVector3 dVector3_AB_Unitvector_With_Direction_Pred1;
            dVector3 dVector3_AB_Unitvector_With_Direction;
            dVector3 dVector3_AB_Unitvector_With_Direction_Next1;
            dVector3 dVector3_AB_Unitvector_With_Direction_Next2;

            #region Start Point
            // Each test builds fences: 2000-unit segments through an alignment vertex,
            // perpendicular to the alignment there. A point belongs to a span when it falls in the
            // quadrilateral between two neighbouring fences. The first vertex has only a following
            // neighbour, so only that span is tested.
            if (iNearestPoint == 0)
            {
                dNintyDegreeUnitVectorPred.X = 0;
                dNintyDegreeUnitVectorPred.Y = 0;
                dNintyDegreeUnitVectorPred.Z = 0;

                dVector3 dTempClosestPointDirectorPrev = new dVector3();
                dVector3 dTempClosestPointDirector = new dVector3();
                // The direction at a vertex is sampled a small step
                // (MainMenuForm.dStepLengthClothoidCalc) inside the span, so it follows a curve
                // better than the chord would. The bool results are ignored, so a sample outside
                // the alignment keeps the value of a new dVector3.
                GetXYCoordinateFromStationNumber(clothoidLineIncoming, clothoidLineIncoming.clothoidParams[iNearestPoint].dProfileNumber + MainMenuForm.dStepLengthClothoidCalc, ref dTempClosestPointDirectorPrev);
                GetXYCoordinateFromStationNumber(clothoidLineIncoming, clothoidLineIncoming.clothoidParams[iNearestPoint + 1].dProfileNumber - MainMenuForm.dStepLengthClothoidCalc, ref dTempClosestPointDirector);

                // Both unit vectors point against increasing station, from the sample back towards
                // the vertex. After the same quarter turn the two fences are oriented alike and
                // their four ends form a proper quadrilateral.
                dNintyDegreeUnitVectorPred = MathLibrary.GetUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X, clothoidLineIncoming.clothoidParams[iNearestPoint].Y, dTempClosestPointDirectorPrev);
                dNintyDegreeUnitVector = MathLibrary.GetUnitVector(dTempClosestPointDirector, clothoidLineIncoming.clothoidParams[iNearestPoint + 1].X, clothoidLineIncoming.clothoidParams[iNearestPoint + 1].Y);

                // The dVector3 quarter turn maps (x, y) to (y, −x), so a direction (1, 0) gives a
                // fence along (0, −1).
                MathLibrary.ChangeDirectionOfVectorNintyDeegres(ref dNintyDegreeUnitVectorPred);
                MathLibrary.ChangeDirectionOfVectorNintyDeegres(ref dNintyDegreeUnitVector);

                // The corners passed below are: the plus end at this vertex, the minus end at this
                // vertex, the plus end at the next vertex, the minus end at the next vertex.
                // IsPointBetweenLines relies on this order to split the quadrilateral into two
                // triangles.
                dVector3 dTemp = MathLibrary.GetCoordinateInSameDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X, clothoidLineIncoming.clothoidParams[iNearestPoint].Y, dNintyDegreeUnitVectorPred);
                dVector3_AB_Unitvector_With_Direction_Pred1 = MathLibrary.GetCoordinateInOppositeDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X, clothoidLineIncoming.clothoidParams[iNearestPoint].Y, dNintyDegreeUnitVectorPred);

                dVector3_AB_Unitvector_With_Direction = MathLibrary.GetCoordinateInSameDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint + 1].X, clothoidLineIncoming.clothoidParams[iNearestPoint + 1].Y, dNintyDegreeUnitVector);
                dVector3_AB_Unitvector_With_Direction_Next1 = MathLibrary.GetCoordinateInOppositeDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint + 1].X, clothoidLineIncoming.clothoidParams[iNearestPoint + 1].Y, dNintyDegreeUnitVector);

                // The second index comes from profNumDist.iNearestPointClothoidLine, not from
                // iNearestPoint, so callers must keep the two equal.
                profNumDist.iSecondPointClothoidLine = profNumDist.iNearestPointClothoidLine + 1;
                return IsPointBetweenLines(dTemp, dVector3_AB_Unitvector_With_Direction_Pred1, dVector3_AB_Unitvector_With_Direction, dVector3_AB_Unitvector_With_Direction_Next1, dCoordinateIncoming, out fDistanceNearest, out fDistanceSecondNearest);
            }
            #endregion
            #region Last Point
            else if (iNearestPoint + 1 >= clothoidLineIncoming.clothoidParams.Length)
            {
                // At the last vertex only the span back to the previous vertex exists. Samples are
                // taken just before the last vertex and just after the previous one, again
                // pointing against the station direction.
                dNintyDegreeUnitVector.X = 0;
                dNintyDegreeUnitVector.Y = 0;
                dNintyDegreeUnitVector.Z = 0;

                dVector3 dTempClosestPointDirectorPrev = new dVector3();
                dVector3 dTempClosestPointDirector = new dVector3();
                GetXYCoordinateFromStationNumber(clothoidLineIncoming, clothoidLineIncoming.clothoidParams[iNearestPoint].dProfileNumber - MainMenuForm.dStepLengthClothoidCalc, ref dTempClosestPointDirectorPrev);
                GetXYCoordinateFromStationNumber(clothoidLineIncoming, clothoidLineIncoming.clothoidParams[iNearestPoint - 1].dProfileNumber + MainMenuForm.dStepLengthClothoidCalc, ref dTempClosestPointDirector);

                dNintyDegreeUnitVectorPred = MathLibrary.GetUnitVector(dTempClosestPointDirectorPrev, clothoidLineIncoming.clothoidParams[iNearestPoint].X, clothoidLineIncoming.clothoidParams[iNearestPoint].Y);
                dNintyDegreeUnitVectorPred2 = MathLibrary.GetUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint - 1].X, clothoidLineIncoming.clothoidParams[iNearestPoint - 1].Y, dTempClosestPointDirector);

                MathLibrary.ChangeDirectionOfVectorNintyDeegres(ref dNintyDegreeUnitVectorPred);
                MathLibrary.ChangeDirectionOfVectorNintyDeegres(ref dNintyDegreeUnitVectorPred2);

                dVector3 dTemp = MathLibrary.GetCoordinateInSameDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X, clothoidLineIncoming.clothoidParams[iNearestPoint].Y, dNintyDegreeUnitVectorPred);
                dVector3_AB_Unitvector_With_Direction_Pred1 = MathLibrary.GetCoordinateInOppositeDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X, clothoidLineIncoming.clothoidParams[iNearestPoint].Y, dNintyDegreeUnitVectorPred);

                dVector3_AB_Unitvector_With_Direction_Pred2 = MathLibrary.GetCoordinateInSameDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint - 1].X, clothoidLineIncoming.clothoidParams[iNearestPoint - 1].Y, dNintyDegreeUnitVectorPred2);
                dVector3_AB_Unitvector_With_Direction_Next2 = MathLibrary.GetCoordinateInOppositeDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint - 1].X, clothoidLineIncoming.clothoidParams[iNearestPoint - 1].Y, dNintyDegreeUnitVectorPred2);

                // Here the second point is the previous vertex, so the index steps down by one.
                profNumDist.iSecondPointClothoidLine = profNumDist.iNearestPointClothoidLine - 1;
                return IsPointBetweenLines(dTemp, dVector3_AB_Unitvector_With_Direction_Pred1, dVector3_AB_Unitvector_With_Direction_Pred2, dVector3_AB_Unitvector_With_Direction_Next2, dCoordinateIncoming, out fDistanceNearest, out fDistanceSecondNearest);
            }
            #endregion
            #region ElseCase
            else
            {
                // An inner vertex has spans on both sides. The span towards the previous vertex is
                // tried first, and the span towards the next vertex only if the point is not
                // inside the first.
                dVector3 dTempClosestPointDirectorPrev = new dVector3();
                dVector3 dTempClosestPointDirector = new dVector3();
                dVector3 dTempClosestPointDirectorNext = new dVector3();
                GetXYCoordinateFromStationNumber(clothoidLineIncoming, clothoidLineIncoming.clothoidParams[iNearestPoint].dProfileNumber + MainMenuForm.dStepLengthClothoidCalc, ref dTempClosestPointDirectorPrev);
                GetXYCoordinateFromStationNumber(clothoidLineIncoming, clothoidLineIncoming.clothoidParams[iNearestPoint + 1].dProfileNumber - MainMenuForm.dStepLengthClothoidCalc, ref dTempClosestPointDirector);
                // This sample lies just after the previous vertex and gives the direction at that
                // vertex for the backward span.
                GetXYCoordinateFromStationNumber(clothoidLineIncoming, clothoidLineIncoming.clothoidParams[iNearestPoint - 1].dProfileNumber + MainMenuForm.dStepLengthClothoidCalc, ref dTempClosestPointDirectorNext);
                
                dNintyDegreeUnitVectorPred = MathLibrary.GetUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X, clothoidLineIncoming.clothoidParams[iNearestPoint].Y, dTempClosestPointDirectorPrev);
                dNintyDegreeUnitVector = MathLibrary.GetUnitVector(dTempClosestPointDirector, clothoidLineIncoming.clothoidParams[iNearestPoint + 1].X, clothoidLineIncoming.clothoidParams[iNearestPoint + 1].Y);
                dNintyDegreeUnitVectorPred2 = MathLibrary.GetUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint - 1].X, clothoidLineIncoming.clothoidParams[iNearestPoint - 1].Y, dTempClosestPointDirectorNext);

                MathLibrary.ChangeDirectionOfVectorNintyDeegres(ref dNintyDegreeUnitVectorPred);
                MathLibrary.ChangeDirectionOfVectorNintyDeegres(ref dNintyDegreeUnitVectorPred2);
                MathLibrary.ChangeDirectionOfVectorNintyDeegres(ref dNintyDegreeUnitVector);

                dVector3_AB_Unitvector_With_Direction = MathLibrary.GetCoordinateInSameDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X, clothoidLineIncoming.clothoidParams[iNearestPoint].Y, dNintyDegreeUnitVectorPred);

                dVector3_AB_Unitvector_With_Direction_Pred1 = MathLibrary.GetCoordinateInOppositeDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint].X, clothoidLineIncoming.clothoidParams[iNearestPoint].Y, dNintyDegreeUnitVectorPred);

                dVector3_AB_Unitvector_With_Direction_Next1 = MathLibrary.GetCoordinateInSameDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint + 1].X, clothoidLineIncoming.clothoidParams[iNearestPoint + 1].Y, dNintyDegreeUnitVector);
                dVector3_AB_Unitvector_With_Direction_Next2 = MathLibrary.GetCoordinateInOppositeDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint + 1].X, clothoidLineIncoming.clothoidParams[iNearestPoint + 1].Y, dNintyDegreeUnitVector);

                dVector3_AB_Unitvector_With_Direction_Pred2 = MathLibrary.GetCoordinateInSameDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint - 1].X, clothoidLineIncoming.clothoidParams[iNearestPoint - 1].Y, dNintyDegreeUnitVectorPred2);
                dVector3 dVector3_AB_Unitvector_With_Direction_Pred2_Opposite = MathLibrary.GetCoordinateInOppositeDirectionAsUnitVector(clothoidLineIncoming.clothoidParams[iNearestPoint - 1].X, clothoidLineIncoming.clothoidParams[iNearestPoint - 1].Y, dNintyDegreeUnitVectorPred2);

                // On success the distances come from the backward span. When it fails,
                // IsPointBetweenLines zeroes the out values and the forward test below overwrites
                // them.
                if (MathLibrary.IsPointBetweenLines(dVector3_AB_Unitvector_With_Direction, dVector3_AB_Unitvector_With_Direction_Pred1, dVector3_AB_Unitvector_With_Direction_Pred2, dVector3_AB_Unitvector_With_Direction_Pred2_Opposite, dCoordinateIncoming, out fDistanceNearest, out fDistanceSecondNearest))
                {
                    profNumDist.iSecondPointClothoidLine = profNumDist.iNearestPointClothoidLine - 1;
                    return true;
                }
                else
                {
                    profNumDist.iSecondPointClothoidLine = profNumDist.iNearestPointClothoidLine + 1;
                    // The forward result is returned as it is. False means the point lies in
                    // neither neighbouring span, and both distances are then 0.
                    return MathLibrary.IsPointBetweenLines(dVector3_AB_Unitvector_With_Direction, dVector3_AB_Unitvector_With_Direction_Pred1, dVector3_AB_Unitvector_With_Direction_Next1, dVector3_AB_Unitvector_With_Direction_Next2, dCoordinateIncoming, out fDistanceNearest, out fDistanceSecondNearest);
                }
            }
            #endregion
        }
        /// <summary>
        /// Find the two point that is nearest, and returns the distance to these lines
        /// </summary>
        /// <param name="dCoordinateNearestOne"></param>
        /// <param name="dCoordinateNearestTwo"></param>
        /// <param name="dCoordinateNextOne"></param>
        /// <param name="dCoordinateNextTwo"></param>
        /// <param name="dCoordinateIncoming"></param>
        /// <param name="fDistanceNearest"></param>
        /// <param name="fDistanceSecondNearest"></param>
        /// <returns></returns>
        public static bool IsPointBetweenLines(dVector3 dCoordinateNearestOne, dVector3 dCoordinateNearestTwo, dVector3 dCoordinateNextOne, dVector3 dCoordinateNextTwo,
            dVector3 dCoordinateIncoming, out float fDistanceNearest, out float fDistanceSecondNearest)
        {
            // The quadrilateral NearestOne, NearestTwo, NextTwo, NextOne is covered by two
            // triangles that share the diagonal from NearestOne to NextTwo. IsPointInsideTriangle
            // uses strict inequalities, so a point exactly on a triangle edge, including that
            // diagonal, counts as outside.
            if (MathLibrary.IsPointInsideTriangle(dCoordinateNearestOne, dCoordinateNearestTwo, dCoordinateNextTwo, dCoordinateIncoming))
            {
                // Both distances are plan distances from the point to each fence, clamped to the
                // fence ends. Because the fences cross the alignment, these tell how far the point
                // lies from each vertex along the span.
                fDistanceNearest = Convert.ToSingle(CalculateDistanceFromVector(dCoordinateNearestOne, dCoordinateNearestTwo, dCoordinateIncoming));
                fDistanceSecondNearest = Convert.ToSingle(CalculateDistanceFromVector(dCoordinateNextOne, dCoordinateNextTwo, dCoordinateIncoming));
                return true;
            }
            else if (MathLibrary.IsPointInsideTriangle(dCoordinateNextTwo, dCoordinateNextOne, dCoordinateNearestOne, dCoordinateIncoming))
            {
                // The distances are computed exactly as for the first triangle; only the
                // containment test differs.
                fDistanceNearest = Convert.ToSingle(CalculateDistanceFromVector(dCoordinateNearestOne, dCoordinateNearestTwo, dCoordinateIncoming));
                fDistanceSecondNearest = Convert.ToSingle(CalculateDistanceFromVector(dCoordinateNextOne, dCoordinateNextTwo, dCoordinateIncoming));
                return true;
            }
            // A point outside both triangles gets zero distances and a false result.
            fDistanceSecondNearest = 0;
            fDistanceNearest = 0;
            return false;
        }
        /// <summary>
        /// Gets procession in corridor checking for verticalprocession
        /// </summary>
        /// <param name="dThreePointsOnCirlceArc"></param>
        /// <returns></returns>
        public static dVector3[] GetCirclePoints(dVector3[] dThreePointsOnCirlceArc)
        {
            // Only exactly three points are accepted; any other count returns an empty array
            // rather than throwing.
            if (dThreePointsOnCirlceArc.Length != 3)
            {
                return new dVector3[0];
            }
            //Finds the centre of circle from thre points on a circle

            //Calculates if clockwise
            bool bClockWise = AreTrianglePointsClockWise(dThreePointsOnCirlceArc[0], dThreePointsOnCirlceArc[1], dThreePointsOnCirlceArc[2]);


            //Calculates directions
            dVector3 dVector1 = dVector3.Subtract(dThreePointsOnCirlceArc[0], dThreePointsOnCirlceArc[1]);
            // The chord vectors are 0−1 and 1−2. Turned a quarter and stretched, they become the
            // directions of the two perpendicular bisectors, whose crossing is the circle centre.
            dVector3 dVector2 = dVector3.Subtract(dThreePointsOnCirlceArc[1], dThreePointsOnCirlceArc[2]);

            MathLibrary.ChangeDirectionOfVectorNintyDeegres(ref dVector1);
            MathLibrary.ChangeDirectionOfVectorNintyDeegres(ref dVector2);
            // IfIntersectReturnIntersectionPoint treats the first bisector as an infinite line but
            // the second as a segment. The crossing is therefore searched only from the second
            // chord's midpoint along its turned vector, up to 10000 chord lengths.
            dVector1.Scale(10000);
            dVector2.Scale(10000);
            dVector3 dCoordinateIntersect = new dVector3();
            // The lines start at the chord midpoints.
            dVector3 dMiddle1 = MiddleOfVector(dThreePointsOnCirlceArc[0], dThreePointsOnCirlceArc[1]);
            dVector3 dMiddle2 = MiddleOfVector(dThreePointsOnCirlceArc[1], dThreePointsOnCirlceArc[2]);
            if (MathLibrary.IfIntersectReturnIntersectionPoint(
                dMiddle1, dVector3.Add(dMiddle1, dVector1),
                dMiddle2, dVector3.Add(dMiddle2, dVector2),
                ref dCoordinateIntersect))
            {


                // The radius is the plan distance from the first point to the centre, and the
                // chord runs from the first to the third point. The middle point only serves to
                // locate the centre.
                double dRadius = dVector3.DistanceFromXY(dThreePointsOnCirlceArc[0], dCoordinateIntersect);
                double dChord = dVector3.DistanceFromXY(dThreePointsOnCirlceArc[0], dThreePointsOnCirlceArc[2]);

                // bClockWise comes from the sign of the three points' cross product and sets the
                // stepping direction in GetCirclePointsWhenInfoProvided.
                return GetCirclePointsWhenInfoProvided(dThreePointsOnCirlceArc[0], dThreePointsOnCirlceArc[2], dCoordinateIntersect, dRadius, dChord, bClockWise);

            }

            else
            {


                //Three points are on a straight line, or is something wrong
                return new dVector3[0];
            }

        }
       /// <summary>
       /// Calculates the length of each segment, givn a max distance (allowed line height) from an arc
       /// </summary>
       /// <param name="dRadiusIncoming"></param>
       /// <param name="dAllowedLineHeightIncoming"></param>
       /// <returns></returns>
        public static double CalculateLengthOfEachSegment(double dRadiusIncoming, double dAllowedLineHeightIncoming)
        {
            // From the sagitta relation: a chord c under an arc of radius R rises h at its middle,
            // where c = sqrt(8Rh − 4h²). With R 100 and h 0.003 this is sqrt(2.4 − 0.000036) ≈
            // 1.549.
            return Math.Abs(Math.Sqrt(8*dRadiusIncoming*dAllowedLineHeightIncoming-4*Math.Pow(dAllowedLineHeightIncoming,2)));
        }

        /// <summary>
        /// Given a start point, an endpoint and a center of the circle, find a number of points in between along the circlearc
        /// </summary>
        /// <param name="dStartVector"></param>
        /// <param name="dEndVector"></param>
        /// <param name="dCenter"></param>
        /// <param name="dRadius"></param>
        /// <param name="dChord"></param>
        /// <param name="bClockWise"></param>
        /// <returns></returns>
        public static dVector3[] GetCirclePointsWhenInfoProvided(dVector3 dStartVector, dVector3 dEndVector, dVector3 dCenter, double dRadius, double dChord, bool bClockWise)
        {
            //Calcualate start alfa
            double dStartAlfa = Math.Atan2(dStartVector.Y - dCenter.Y, dStartVector.X - dCenter.X);

            // The output starts with the start vector. ExpandArray is called once per point, so
            // the array grows one element at a time.
            dVector3[] dVector3sCorridorToReturn = new dVector3[0];
            dVector3sCorridorToReturn = UsefulArrayMethods.ExpandArray(dVector3sCorridorToReturn, dStartVector);

            //Calculates total alfa
            double dTotalAlfa = 2 * Math.Asin(dChord / 2 / dRadius);

            // The allowed gap between the arc and each straight piece is 0.003, in the units of
            // the radius. The total angle above, 2·asin(c/2R), is at most π, so this routine
            // covers arcs up to a half circle.
            double dAllowedLineHeight = .003;
            //sqrt(8 * radius * live høyde - 4 * (live høyde ^ 2));

            double dTotalLent = CalculateLengthOfEachSegment(dRadius, dAllowedLineHeight);
            // The step angle is asin(segment/R). With R 100 and the 1.549 segment it is about
            // 0.0155 rad per step.
            double dIntervallAlfa = Math.Asin(dTotalLent / dRadius);
            double dTotalLentRelative = 2 * Math.PI * dRadius * dIntervallAlfa / (2 * Math.PI);

            // With a counter-clockwise result from the orientation test, the angle steps
            // negatively from the start.
            if (bClockWise == false)
            {
                dIntervallAlfa = -dIntervallAlfa;
            }

            double _dJustToCalc = 0;
            // Intermediate points are added while the accumulated angle stays below the total, and
            // the end point is appended separately, so the last piece can be shorter. A total of
            // 0.05 rad with steps of 0.0155 gives three intermediate points, at 0.0155, 0.031 and
            // 0.0465.
            for (int iInt = 1; dTotalAlfa > Math.Abs(dIntervallAlfa * iInt); iInt++)
            {
                _dJustToCalc = dStartAlfa + dIntervallAlfa * iInt;
                dVector3 dVector3ToAdd = new dVector3();
                dVector3ToAdd.X = (dCenter.X + dRadius * Math.Cos(_dJustToCalc));
                dVector3ToAdd.Y = (dCenter.Y + dRadius * Math.Sin(_dJustToCalc));
                // Z is interpolated linearly by the fraction of the total angle covered, so height
                // changes evenly along the arc from start to end.
                dVector3ToAdd.Z = (dStartVector.Z + (dEndVector.Z - dStartVector.Z) * Math.Abs(dIntervallAlfa) * iInt / dTotalAlfa);

                dVector3sCorridorToReturn = UsefulArrayMethods.ExpandArray(dVector3sCorridorToReturn, dVector3ToAdd);
            }
            dVector3sCorridorToReturn = UsefulArrayMethods.ExpandArray(dVector3sCorridorToReturn, dEndVector);

            return dVector3sCorridorToReturn;
        }
        /// <summary>
        /// Returns if a triangle is clock wise or not
        /// </summary>
        /// <param name="dCornerOne"></param>
        /// <param name="dCornerTwo"></param>
        /// <param name="dCornerThree"></param>
        /// <returns></returns>
        public static bool AreTrianglePointsClockWise(dVector3 dCornerOne, dVector3 dCornerTwo, dVector3 dCornerThree)
        {
            dVector3 dVector3_2_1 = dVector3.Subtract(dCornerTwo, dCornerOne);
            dVector3 dVector3_3_1 = dVector3.Subtract(dCornerThree, dCornerOne);
            // Only the Z component of the cross product is used, which is the orientation in the
            // XY plane. (0,0), (1,0), (0,1) give Z = 1 and true, and swapping the last two gives
            // −1 and false. Collinear points give 0 and also return true.
            dVector3 dVector3_For_Neg_or_Pos = CrossProduct(dVector3_2_1, dVector3_3_1);
            if (dVector3_For_Neg_or_Pos.Z < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns if a triangle is clock wise or not
        /// </summary>
        /// <param name="dCornerOne"></param>
        /// <param name="dCornerTwo"></param>
        /// <param name="dCornerThree"></param>
        /// <returns></returns>
        public static bool AreTrianglePointsClockWise(Vector3 dCornerOne, Vector3 dCornerTwo, Vector3 dCornerThree)
        {
            Vector3 dVector3_2_1 = Vector3.Subtract(dCornerTwo, dCornerOne);
            Vector3 dVector3_3_1 = Vector3.Subtract(dCornerThree, dCornerOne);
            // The DirectX overload uses the Y component of the cross product, which is the
            // orientation in the XZ ground plane. Zero again counts as true.
            Vector3 dVector3_For_Neg_or_Pos = Vector3.Cross(dVector3_2_1, dVector3_3_1);
            if (dVector3_For_Neg_or_Pos.Y < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns wheter a given point is inside the triangle or not
        /// </summary>
        /// <param name="dCornerOne"></param>
        /// <param name="dCornerTwo"></param>
        /// <param name="dCornerThree"></param>
        /// <param name="dCoordinate"></param>
        /// <returns></returns>
        public static bool IsPointInsideTriangle(dVector3 dCornerOne, dVector3 dCornerTwo, dVector3 dCornerThree, dVector3 dCoordinate)
        {
            // The two edge vectors from corner one are the basis in which the point is expressed
            // below.
            dVector3 dVector3_2_1 = dVector3.Subtract(dCornerTwo, dCornerOne);
            dVector3 dVector3_3_1 = dVector3.Subtract(dCornerThree, dCornerOne);
            dVector3 dVector3_For_Neg_or_Pos = CrossProduct(dVector3_2_1, dVector3_3_1);
            // With a negative Z cross product the two edge vectors are swapped, so the barycentric
            // formulas below always see one orientation. dVector3_For_Neg_or_Pos then serves only
            // as swap space.
            if (dVector3_For_Neg_or_Pos.Z < 0)
            {
                dVector3_For_Neg_or_Pos.X = dVector3_2_1.X;
                dVector3_For_Neg_or_Pos.Y = dVector3_2_1.Y;
                dVector3_For_Neg_or_Pos.Z = dVector3_2_1.Z;

                dVector3_2_1.X = dVector3_3_1.X;
                dVector3_2_1.Y = dVector3_3_1.Y;
                dVector3_2_1.Z = dVector3_3_1.Z;

                dVector3_3_1.X = dVector3_For_Neg_or_Pos.X;
                dVector3_3_1.Y = dVector3_For_Neg_or_Pos.Y;
                dVector3_3_1.Z = dVector3_For_Neg_or_Pos.Z;
            }
            // alpha and beta solve point = corner1 + alpha·e12 + beta·e13 by Cramer's rule in XY.
            // Corners (0,0), (2,0), (0,2) and point (0.5,0.5) give d1 = 1, d3 = 4, d4 = −1, so
            // alpha = beta = 0.25 and their sum is 0.5: inside.
            double d1 = dCoordinate.X * dVector3_3_1.Y - dCoordinate.Y * dVector3_3_1.X;
            double d2 = dCornerOne.X * dVector3_3_1.Y - dCornerOne.Y * dVector3_3_1.X;

            double d3 = dVector3_2_1.X * dVector3_3_1.Y - dVector3_2_1.Y * dVector3_3_1.X;

            double d4 = dCoordinate.X * dVector3_2_1.Y - dCoordinate.Y * dVector3_2_1.X;
            double d5 = dCornerOne.X * dVector3_2_1.Y - dCornerOne.Y * dVector3_2_1.X;

            // Both start at −1, so a degenerate triangle (d3 = 0, collinear corners) falls through
            // to false.
            double alpha = -1;
            double beta = -1;

            if (d3 != 0)
            {
                alpha = (d1 - d2) / d3;
                beta = -(d4 - d5) / d3;
            }

            // Comparisons are strict: points on an edge or a corner count as outside.
            if (alpha > 0 && beta > 0 && alpha + beta < 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Gets a unit vector from two points
        /// </summary>
        /// <param name="dPointXIncoming"></param>
        /// <param name="dPointYIncoming"></param>
        /// <param name="dPointToCalcFrom"></param>
        /// <returns></returns>
        public static dVector3 GetCoordinateInSameDirectionAsUnitVector(double dXCoordinateIncoming, double dYCoordinateIncoming, dVector3 dDirectionCoordinateIncoming)
        {
            //Easier
            dDirectionCoordinateIncoming.X = (dDirectionCoordinateIncoming.X * 1000 + dXCoordinateIncoming);
            // The result lies 1000 units from the given X/Y along the incoming direction, with Z
            // cleared. The fence tests in this class depend on that fixed length, so they reach at
            // most 1000 units to either side of the alignment.
            dDirectionCoordinateIncoming.Y = (dDirectionCoordinateIncoming.Y * 1000 + dYCoordinateIncoming);
            dDirectionCoordinateIncoming.Z = 0;
            return dDirectionCoordinateIncoming;
        }

        /// <summary>
        /// Right-handed cross product; (1,0,0) × (0,1,0) = (0,0,1). The orientation tests in this
        /// class read only its Z term.
        /// </summary>
        public static dVector3 CrossProduct(dVector3 dV1, dVector3 dV2)
        {
            dVector3 dVector3ToReturn = new dVector3();
            dVector3ToReturn.X = dV1.Y * dV2.Z - dV1.Z * dV2.Y;
            dVector3ToReturn.Y = dV1.Z * dV2.X - dV1.X * dV2.Z;
            dVector3ToReturn.Z = dV1.X * dV2.Y - dV1.Y * dV2.X;

            return dVector3ToReturn;
        }
        /// <summary>
        /// Gets a unit vector from two points
        /// </summary>
        /// <param name="dPointXIncoming"></param>
        /// <param name="dPointYIncoming"></param>
        /// <param name="dPointToCalcFrom"></param>
        /// <returns></returns>
        public static dVector3 GetCoordinateInOppositeDirectionAsUnitVector(double dXCoordinateIncoming, double dYCoordinateIncoming, dVector3 dDirectionCoordinateIncoming)
        {
            //Easier
            dDirectionCoordinateIncoming.X = (-dDirectionCoordinateIncoming.X * 1000 + dXCoordinateIncoming);
            // Mirror of the same-direction helper: 1000 units against the direction, giving the
            // other end of a 2000-unit fence through the point.
            dDirectionCoordinateIncoming.Y = (-dDirectionCoordinateIncoming.Y * 1000 + dYCoordinateIncoming);
            dDirectionCoordinateIncoming.Z = 0;
            return dDirectionCoordinateIncoming;
        }
        /// <summary>
        /// Gets a unit vector from two points
        /// </summary>
        /// <param name="dPointOneIncoming"></param>
        /// <param name="dPointXIncoming"></param>
        /// <param name="dPointYIncoming"></param>
        /// <returns></returns>
        public static dVector3 GetUnitVector(dVector3 dPointOneIncoming, double dPoint2_X, double dPoint2_Y)
        {
            // Argument order sets the sign. This overload gives the point minus (x, y), flattened
            // to the plan and scaled to length 1. The overload taking X/Y first gives (x, y) minus
            // the point.
            dPointOneIncoming.X = dPointOneIncoming.X - dPoint2_X;
            dPointOneIncoming.Y = dPointOneIncoming.Y - dPoint2_Y;
            //Change Z set to zero
            dPointOneIncoming.Z = 0;
            dPointOneIncoming.Divide(dPointOneIncoming.Length());
            return dPointOneIncoming;
        }
        /// <summary>
        /// Gets a unit vector from two points
        /// </summary>
        /// <param name="dPointOneIncoming"></param>
        /// <param name="dPointXIncoming"></param>
        /// <param name="dPointYIncoming"></param>
        /// <returns></returns>
        public static dVector3 GetUnitVector(dVector3 dPointOneIncoming)
        {
            // Normalizes all three components. The two-point overloads clear Z first and so
            // normalize in the plan only.
            dPointOneIncoming.Divide(dPointOneIncoming.Length());
            return dPointOneIncoming;
        }
        /// <summary>
        /// Gets a unit vector from two points
        /// </summary>
        /// <param name="dPointOneIncoming"></param>
        /// <param name="dPointXIncoming"></param>
        /// <param name="dPointYIncoming"></param>
        /// <returns></returns>
        public static dVector3 GetUnitVector(double dPoint2_X, double dPoint2_Y, dVector3 dPointOneIncoming)
        {
            // Reverse of the first overload: (x, y) minus the point, then flattened and scaled to
            // length 1.
            dPointOneIncoming.X = dPoint2_X - dPointOneIncoming.X;
            dPointOneIncoming.Y = dPoint2_Y - dPointOneIncoming.Y;
            //Change Z set to zero
            dPointOneIncoming.Z = 0;
            dPointOneIncoming.Divide(dPointOneIncoming.Length());
            return dPointOneIncoming;
        }
        /// <summary>
        /// Rotates a point-array around a middlepoint in clockwise direction. The points are rotated around the first point, not the 0 coordinate
        /// </summary>
        /// <param name="pOriginal"></param>
        /// <param name="pPointsToRotae"></param>
        /// <param name="fDirection"></param>
        public static void RotatePointArrayAroundPoints(Point pOriginal, ref Point[] pPointsToRotae, float fDirection)
        {
            // Each point is rotated about the origin by fDirection radians and then shifted by
            // pOriginal, so the input points are offsets from pOriginal, not absolute positions.
            // The offset (10,0) turned by π/2 becomes (0,10); with screen Y pointing down that is
            // a clockwise turn.
            for (int iInt = 0; iInt < pPointsToRotae.Length; iInt++)
            {
                int X1, Y1;
                // X1 and Y1 keep the unrotated values, so the Y formula still uses the original X
                // after X has been overwritten.
                X1 = pPointsToRotae[iInt].X;
                Y1 = pPointsToRotae[iInt].Y;
                pPointsToRotae[iInt].X = (int)Math.Round(X1 * Math.Cos(fDirection) - Math.Sin(fDirection) * Y1, 0);
                pPointsToRotae[iInt].Y = (int)Math.Round(Y1 * Math.Cos(fDirection) + Math.Sin(fDirection) * X1, 0);
                pPointsToRotae[iInt].X = pPointsToRotae[iInt].X + pOriginal.X;
                pPointsToRotae[iInt].Y = pPointsToRotae[iInt].Y + pOriginal.Y;
            }
        }
        /// <summary>
        /// Gets a coordinate from a profilenumber, a grade ina percentage, and a direction
        /// </summary>
        /// <param name="dProfileStartNumber"></param>
        /// <param name="dGrade"></param>
        /// <param name="dDirection"></param>
        /// <returns></returns>
        public static dVector3 GetCoordinateGradeInPercentDirectionInGrades(dVector3 dStartCoordinate, double dGrade, double dDirection, double dLength)
        {
            // The direction arrives in degrees and the grade in percent. dLength is a plan
            // distance and the height change is dLength × grade / 100. Start (0,0,10), grade 5,
            // direction 90 and length 20 give about (0, 20, 11).
            dDirection = Math.PI / 180 * dDirection;
            return new dVector3(dStartCoordinate.X + dLength * Math.Cos(dDirection)
                    , dStartCoordinate.Y + dLength * Math.Sin(dDirection),
                    dStartCoordinate.Z + dLength * dGrade / 100);
        }
        /// <summary>
        /// Gets a coordinate from a coordinate, a grade in percentage, a direction, a length different and a height different
        /// </summary>
        /// <param name="dProfileStartNumber"></param>
        /// <param name="dGrade"></param>
        /// <param name="dDirection"></param>
        /// <returns></returns>

        public static dVector3 GetCoordinateStartPoint(dVector3 dStartCoordinate, double dGrade, double dDirection, double dLengthDiff, double dHeightDiff)
        {
            //DirectionToRadians
            dDirection = Math.PI / 180 * dDirection;
            //Set Points down in middle in x, and z
            Vector3 TempPoint = new Vector3(Convert.ToSingle(dLengthDiff), Convert.ToSingle(dHeightDiff), 0f);

            //Correct gradient
            TempPoint.TransformCoordinate(Matrix.RotationX(-(float)Math.Atan(dGrade / 100)));


            //Correct direction diff
            TempPoint.TransformCoordinate(Matrix.RotationY((float)dDirection));

            // The offset is built as a DirectX vector (X = length, Y = height), tilted about X by
            // atan(grade/100) and turned about Y by the direction, all in float. It maps back
            // across axes: DirectX Z goes into dVector3 X, X into Y, and Y into the height Z.
            return new dVector3(dStartCoordinate.X + TempPoint.Z
                    , dStartCoordinate.Y + TempPoint.X,
                    dStartCoordinate.Z + TempPoint.Y);
        }
        #endregion

        #region Distance between points

        /// <summary>
        /// Gets the distance between to points
        /// </summary>
        /// <param name="P1Incoming"></param>
        /// <param name="P2Incoming"></param>
        /// <returns></returns>
        public static float GetDistanceBetweenPoints(Point P1Incoming, Point P2Incoming)
        {
            // Euclidean pixel distance; (0,0) to (3,4) gives 5.
            return (float)Math.Sqrt((Math.Pow((P2Incoming.X - P1Incoming.X), 2) + (Math.Pow((P2Incoming.Y - P1Incoming.Y), 2))));
        }
        /// <summary>
        /// Gets the middle point of a rectangle
        /// </summary>
        /// <param name="rIncoming"></param>
        /// <returns></returns>
        public static Point GetMiddlePointWOrigoUpperLeft(Rectangle rIncoming)
        {
            // Only half the width and height, relative to the rectangle's own corner; Location is
            // not added. GetHalf never returns less than 1 for a positive size, so a 1×1 rectangle
            // gives (1,1).
            return new Point(GetHalf(rIncoming.Width), GetHalf(rIncoming.Height));
        }
        /// <summary>
        /// Gets the half of iIncoming
        /// </summary>
        /// <param name="iIncoming"></param>
        /// <returns></returns>
        public static int GetHalf(int iIncoming)
        {
            // Zero and negative inputs give 0. Positive inputs give half, rounded half to even but
            // never below 1: 1 gives 1, 3 gives 2, 5 gives 2, 7 gives 4. The halving searches rely
            // on this floor of 1 to keep moving.
            if (iIncoming < 1)
            {
                return 0;
            }
            else
            {
                iIncoming = (int)Math.Round(iIncoming / 2.0, 0);
                if (iIncoming < 1)
                {
                    return 1;
                }
                else
                {
                    return iIncoming;
                }
            }
        }
        /// <summary>
        /// Divides a number with another number
        /// </summary>
        /// <param name="iIncoming"></param>
        /// <param name="dToDivideWith"></param>
        /// <returns></returns>
        public static int DivideInt(int iIncoming, double dToDivideWith)
        {
            // Math.Round with 0 digits rounds half to even: 5/2 gives 2 and 7/2 gives 4.
            return (int)Math.Round(iIncoming / dToDivideWith, 0);
        }
        /// <summary>
        /// Calculates the minimum distance from a vector
        /// </summary>
        /// <param name="vFirstPoint"></param>
        /// <param name="vSecondPoint"></param>
        /// <param name="vCoordinateToCheckFrom"></param>
        /// <returns></returns>
        /// <remarks>Brukes til avstanden til X/Z</remarks>
        public static float CalculateDistanceFromVector(Vector3 vFirstPoint, Vector3 vSecondPoint, Vector3 vCoordinateToCheckFrom, ref Vector3 vInterCeptPos, ref float fDistanceFromFirstPoint, ref float fDistanceFromSecondPoint, ref Vector3 vCoordinateFirstPoint, ref Vector3 vCoordinateSecondPoint)
        {
            // u is the projection parameter of the point onto the segment in the XZ plane: 0 at
            // the first point, 1 at the second. For a segment (0,0)→(10,0) in X/Z and a point at X
            // 4, Z 3, u = 40/100 = 0.4.
            float u = ((vCoordinateToCheckFrom.X - vFirstPoint.X) * (vSecondPoint.X - vFirstPoint.X)
                + (vCoordinateToCheckFrom.Z - vFirstPoint.Z) * (vSecondPoint.Z - vFirstPoint.Z))
                / (float)Math.Pow(Math.Sqrt(Math.Pow(vSecondPoint.X - vFirstPoint.X, 2) + Math.Pow(vSecondPoint.Z - vFirstPoint.Z, 2)), 2);
          // Beyond either end, or with a zero-length segment (NaN), u is reused to hold the
          // distance to the nearer end. The intercept is set to that end, and both along-segment
          // distances become NaN, which marks this clamped case.
          if ((u < 0) || (u > 1) || float.IsNaN(u))
            {
                //Something is wrong...
                u = dVector3.DistanceFromXZ(vFirstPoint, vCoordinateToCheckFrom);
                float temp = dVector3.DistanceFromXZ(vSecondPoint, vCoordinateToCheckFrom);
                if (u > temp)
                {
                    u = temp;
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

                fDistanceFromFirstPoint = float.NaN;
                fDistanceFromSecondPoint = float.NaN;
            }
            else
            {
                // The original ends are copied out first, because vSecondPoint is then overwritten
                // with the foot point. In the example the returned XZ distance is 3, and the
                // distances from the ends to the foot are 4 and 6.
                vCoordinateFirstPoint = vFirstPoint;
                vCoordinateSecondPoint = vSecondPoint;
                vSecondPoint.X = vFirstPoint.X + u * (vSecondPoint.X - vFirstPoint.X);
                vSecondPoint.Z = vFirstPoint.Z + u * (vSecondPoint.Z - vFirstPoint.Z);
                vSecondPoint.Y = vFirstPoint.Y + u * (vSecondPoint.Y - vFirstPoint.Y);
                vInterCeptPos.X = vSecondPoint.X;
                vInterCeptPos.Y = vSecondPoint.Y;
                vInterCeptPos.Z = vSecondPoint.Z;

                u = dVector3.DistanceFromXZ(vSecondPoint, vCoordinateToCheckFrom);

                fDistanceFromFirstPoint = dVector3.DistanceFromXZ(vCoordinateFirstPoint, vInterCeptPos);
                fDistanceFromSecondPoint = dVector3.DistanceFromXZ(vCoordinateSecondPoint, vInterCeptPos);
            }
            return u;
        }
        /// <summary>
        /// Calculates the distance between a point and a vector2 in 2D
        /// </summary>
        /// <param name="pFirstPoint"></param>
        /// <param name="pSecondPoint"></param>
        /// <param name="pCoordinateToCheckFrom"></param>
        /// <returns></returns>
        /// <remarks>Brukes til avstanden til høyde</remarks>
        public static float CalculateDistanceFromVector(Point pFirstPoint, Point pSecondPoint, Point pCoordinateToCheckFrom)
        {
            // Same projection in screen pixels, computed in float: 0 at the first point, 1 at the
            // second.
            float u = ((((float)pCoordinateToCheckFrom.X -
                                                                                        pFirstPoint.X) * (pSecondPoint.X -
                                                                                                                 pFirstPoint.X)
                        + ((pCoordinateToCheckFrom.Y -
                                                                                         pFirstPoint.Y) * (float)(pSecondPoint.Y -
                                                                                                                  pFirstPoint.Y)))
                                                              / ((float)Math.Pow(Math.Sqrt((Math.Pow((pSecondPoint.X -
                                                                                          pFirstPoint.X), 2)) + (Math.Pow((pSecondPoint.Y -
                                                                                                   pFirstPoint.Y), 2))), 2)));
            // Outside the segment, or for a zero-length one, only the distance to the nearer end
            // is returned.
            if ((u < 0) || (u > 1) || float.IsNaN(u))
            {
                //Something is wrong...
                u = GetDistanceBetweenPoints(pFirstPoint, pCoordinateToCheckFrom);
                float temp = GetDistanceBetweenPoints(pSecondPoint, pCoordinateToCheckFrom);
                if (u > temp) { u = temp; }
            }
            else
            {
                // The foot point goes back to integer pixels through ZalriVia_ConvertClass.ToInt32
                // before the distance is measured.
                pSecondPoint.X = ZalriVia.ZalriVia_ConvertClass.ToInt32(pFirstPoint.X + u * (pSecondPoint.X - pFirstPoint.X));
                pSecondPoint.Y = ZalriVia.ZalriVia_ConvertClass.ToInt32(pFirstPoint.Y + u * (pSecondPoint.Y - pFirstPoint.Y));
                u = GetDistanceBetweenPoints(pSecondPoint, pCoordinateToCheckFrom);
            }
            return u;

        }
        /// <summary>
        /// Calculates the minimum distance from a vector in 3D
        /// </summary>
        /// <param name="vFirstPoint"></param>
        /// <param name="vSecondPoint"></param>
        /// <param name="vCoordinateToCheckFrom"></param>
        /// <returns></returns>
        /// <remarks>Brukes til avstanden i høyde</remarks>
        public static double CalculateDistanceFromVector(dVector3 vFirstPoint, dVector3 vSecondPoint, dVector3 vCoordinateToCheckFrom)
        {
            // The projection uses the XY plane; Z is ignored both in the parameter and in the
            // returned distance. IsPointBetweenLines measures to its 2000-unit fences this way.
            double u = (((vCoordinateToCheckFrom.X - vFirstPoint.X) * (vSecondPoint.X - vFirstPoint.X)
                        + ((vCoordinateToCheckFrom.Y - vFirstPoint.Y) * (vSecondPoint.Y - vFirstPoint.Y)))
                        / (Math.Pow(Math.Sqrt((Math.Pow(vSecondPoint.X - vFirstPoint.X, 2)) + (Math.Pow(vSecondPoint.Y - vFirstPoint.Y, 2))), 2)));
            // Outside the segment, or for a zero-length one, the nearer end's plan distance is
            // returned.
            if ((u < 0) || (u > 1) || double.IsNaN(u))
            {
                //Something is wrong...
                u = dVector3.DistanceFromXY(vFirstPoint, vCoordinateToCheckFrom);
                double temp = dVector3.DistanceFromXY(vSecondPoint, vCoordinateToCheckFrom);
                if (u > temp) { u = temp; }
            }
            else
            {
                // Only X and Y of the foot point are computed, since only they enter the distance.
                vSecondPoint.X = vFirstPoint.X + u * (vSecondPoint.X - vFirstPoint.X);
                vSecondPoint.Y = vFirstPoint.Y + u * (vSecondPoint.Y - vFirstPoint.Y);

                u = dVector3.DistanceFromXY(vSecondPoint, vCoordinateToCheckFrom);
            }
            return u;

        }
        /// <summary>
        /// Adds two points in values
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <returns></returns>
        public static Point Add(Point point1, Point point2)
        {
            // Point is a value type, so point1 is a copy and only the returned sum carries the
            // result.
            point1.X += point2.X;
            point1.Y += point2.Y;
            return point1;
        } 
        /// <summary>
        /// Adds the location of a rectangle to a point
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        public static void Add(ref Point point1, Rectangle point2)
        {
            // Adds only the rectangle's Location; its width and height play no part.
            point1.X += point2.X;
            point1.Y += point2.Y;
        }
        #endregion

        /// <summary>
        /// Scales an obejct down when converting to other devices
        /// </summary>
        /// <param name="NewPicConst"></param>
        /// <param name="iLocX"></param>
        /// <param name="iLocy"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <returns></returns>
        public static Rectangle ScalePicture(Rectangle NewPicConst, int iLocX, int iLocy, int Width, int Height)
        {
            // Fits a Width×Height picture inside NewPicConst while keeping its aspect ratio. Box
            // 200×100 and picture 400×400 give a height scale of 4 and a width scale of 2. Height
            // stays 100, width becomes 400/4 = 100, and X moves in by (200−100)/2 = 50.
            float heightscale, widthscale;
            heightscale = (float)Height / NewPicConst.Height;
            widthscale = (float)Width / NewPicConst.Width;
            Rectangle ReturnObject = new Rectangle();


            ReturnObject.Location = NewPicConst.Location;

            // The larger scale factor marks the side that limits the fit. That side keeps the box
            // size and the other side is shrunk and centred.
            if (heightscale > widthscale)
            {
                ReturnObject.Height = NewPicConst.Height;
                ReturnObject.Width = (int)Math.Round(Width / heightscale, 0);

                ReturnObject.Location = new Point((int)Math.Round(NewPicConst.X + ((NewPicConst.Width - ReturnObject.Width) / 2F)), ReturnObject.Location.Y);
            }
            else
            {
                ReturnObject.Width = NewPicConst.Width;
                ReturnObject.Height = (int)Math.Round(Height / widthscale, 0);

                // For wide pictures the full box width is kept and Y becomes half the spare
                // height.
                ReturnObject.Location = new Point(ReturnObject.Location.X, (int)Math.Round((NewPicConst.Height - ReturnObject.Height) / 2F));
            }

            return ReturnObject;
        }
        /// <summary>
        /// Component-wise narrowing with no axis swap, unlike GetGroundDistanceBetweenVectors,
        /// which pairs dVector3 X/Y with Vector3 Z/X.
        /// </summary>
        public static Vector3 ConvertFromdVector3ToVector3(dVector3 vIncoming)
        {
            return new Vector3(Convert.ToSingle(vIncoming.X), Convert.ToSingle(vIncoming.Y), Convert.ToSingle(vIncoming.Z));
        }
        /// <summary>
        /// Widening float to double is exact, so no value changes.
        /// </summary>
        public static dVector3 ConvertFromVector3TodVector3(Vector3 vIncoming)
        {
            return new dVector3(Convert.ToDouble(vIncoming.X), Convert.ToDouble(vIncoming.Y), Convert.ToDouble(vIncoming.Z));
        }
        /// <summary>
        /// Gets the directionpixeldistance for a given distance, and a given meterequalspixelcloser
        /// </summary>
        /// <param name="fDist"></param>
        /// <param name="fMetEqPix"></param>
        /// <returns></returns>
        public static int GetPixelDistance(float fDist, float fMetEqPix)
        {
            // Meters times pixels per meter, rounded half to even: 2.5 m at 1 px/m gives 2.
            return (int)Math.Round(fDist * fMetEqPix, 0);
        }

        /// <summary>
        /// Returns wether two vectors have the same angle in radians or not
        /// </summary>
        /// <param name="vFirstIncoming"></param>
        /// <param name="vSecondIncoming"></param>
        /// <returns></returns>
        public static bool AngleEqual(Vector3 vFirstIncoming, Vector3 vSecondIncoming)
        {
            // Y is cleared on both copies, so only the XZ heading is compared. The threshold is
            // 0.1 rad, about 5.7 degrees. A zero-length vector makes Acos return NaN, and NaN <
            // 0.1 is false, so the result is false.
            vFirstIncoming.Y = 0;
            vSecondIncoming.Y = 0;
            //Angle between vectors = acos((v1 · v2)/(|v1| * |v2|))
            //v1 · v2 = dot product(if we set the y component to 0 for both vectors, it simplifies to x1*x2 +z1*z2)
            //|v1| = Magnitude of v1 = sqrt(x1^2 + z1^2)and likewise for v2
            if (Math.Abs(Math.Acos((double)(Vector3.Dot(vFirstIncoming, vSecondIncoming) / (vFirstIncoming.Length() * vSecondIncoming.Length())))) < 0.1)
            { return true; }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Returns wether two vectors have the same xzdirection or not
        /// </summary>
        /// <param name="vFirstIncoming"></param>
        /// <param name="vSecondIncoming"></param>
        /// <returns></returns>
        public static bool DirectionEqual(Vector3 vFirstIncoming, Vector3 vSecondIncoming)
        {
            // Compares only the signs of X and Z. A zero component has sign 0 and matches only
            // another zero. (1,_,5) and (100,_,0.1) count as equal, but (1,_,0) and (1,_,0.1) do
            // not.
            int iSignOfFirstX = Math.Sign(vFirstIncoming.X);
            int iSignOfFirstZ = Math.Sign(vFirstIncoming.Z);

            int iSignOfSecondX = Math.Sign(vSecondIncoming.X);
            int iSignOfSecondZ = Math.Sign(vSecondIncoming.Z);
            if (iSignOfFirstX == iSignOfSecondX && iSignOfFirstZ == iSignOfSecondZ)
            {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
        }
        /// <summary>
        /// Returns a coordinate thats is 90 deegres off the line y=0 from 
        /// </summary>
        /// <param name="vFirstPointIncoming"></param>
        /// <param name="vSecondPointIncoming"></param>
        /// <returns></returns>
        public static Vector3 ChangeDirectionOfVectorNintyDeegres(Vector3 vFirstPointIncoming, Vector3 vSecondPointIncoming)
        {
            // Turns the first-to-second offset a quarter turn in XZ around the first point. First
            // (0,0,0) and second (1,0,0) give (0,0,1).
            Vector3 _v1 = Vector3.Subtract(vSecondPointIncoming, vFirstPointIncoming);
            MathLibrary.ChangeDirectionOfVectorNintyDeegres(ref _v1);
            return Vector3.Add(vFirstPointIncoming, _v1);
        }
        /// <summary>
        /// Gets the groundlength between a dVector in XY, and a vector in XZ
        /// </summary>
        /// <param name="dIncoming"></param>
        /// <param name="vIncoming"></param>
        /// <returns></returns>
        public static float GetGroundDistanceBetweenVectors(dVector3 dIncoming, Vector3 vIncoming)
        {
            // Pairs dVector3 X with Vector3 Z and dVector3 Y with Vector3 X, the same mapping
            // GetCoordinateStartPoint uses; heights are ignored.
            return (float)Math.Sqrt(Math.Pow(dIncoming.X - vIncoming.Z, 2) + Math.Pow(dIncoming.Y - vIncoming.X, 2));
        }
        /// <summary>
        /// Changes the dVector-X and Y
        /// </summary>
        /// <param name="dIncoming"></param>
        /// <param name="dToChange"></param>
        public static void ChangeXY(ref dVector3_W_Profilenumber dIncoming, dVector3_W_Profilenumber dToChange)
        {
            // Writes dToChange's Y into dIncoming's X and its X into dIncoming's Y. Z and the
            // other fields of dIncoming are kept.
            dIncoming.dCoordinate.X = dToChange.dCoordinate.Y;
            dIncoming.dCoordinate.Y = dToChange.dCoordinate.X;
        }
        /// <summary>
        /// Gets the angle from y
        /// </summary>
        /// <param name="dStartIncoming"></param>
        /// <param name="dEndIncoming"></param>
        /// <returns></returns>
        public static double GetAngleY(dVector3_W_Profilenumber dStartIncoming, dVector3_W_Profilenumber dEndIncoming)
        {
            // Angle from the Y axis as atan(dX/dY), so it covers only −π/2..π/2 and cannot tell
            // opposite directions apart. A zero dY gives ±π/2, or NaN when both differences are 0.
            return Math.Atan((dEndIncoming.dCoordinate.X - dStartIncoming.dCoordinate.X) / (dEndIncoming.dCoordinate.Y - dStartIncoming.dCoordinate.Y));
        }

        public static Vector3 GetDirectionVectorFromCoordinates(dVector3 vStartCoordinateIncoming, Vector3 vEndCoordinateIncoming)
        {
            // End minus start, with the double start narrowed to float; no axis swap is applied.
            return new Vector3(vEndCoordinateIncoming.X - Convert.ToSingle(vStartCoordinateIncoming.X), vEndCoordinateIncoming.Y - Convert.ToSingle(vStartCoordinateIncoming.Y), vEndCoordinateIncoming.Z - Convert.ToSingle(vStartCoordinateIncoming.Z));
        }
        /// <summary>
        /// Gets the median value from a floatarray
        /// </summary>
        /// <param name="fArrayIncoming"></param>
        /// <returns></returns>
        public static float GetMedian(float[] fArrayIncoming)
        {
            if (fArrayIncoming.Length > 1)
            {
                // The input array is sorted in place. For even lengths the upper middle element is
                // taken: for example, length 4 gives index 2. Length 3 gives index 1.
                Array.Sort(fArrayIncoming);
                return fArrayIncoming[fArrayIncoming.Length / 2];

            }
            else if (fArrayIncoming.Length == 1)
            {
                return fArrayIncoming[0];
            }
            // An empty array gives 0.
            return 0f;
        }
        /// <summary>
        /// Gets the median value from a doubleArray
        /// </summary>
        /// <param name="fArrayIncoming"></param>
        /// <returns></returns>
        public static double GetMedian(double[] fArrayIncoming)
        {
            if (fArrayIncoming.Length > 1)
            {
                // Sorts the caller's array in place and uses the same index rule as the float
                // overload.
                Array.Sort(fArrayIncoming);
                return fArrayIncoming[fArrayIncoming.Length / 2];
            }
            else if (fArrayIncoming.Length == 1)
            {
                return fArrayIncoming[0];
            }
            return 0d;
        }
        /// <summary>
        /// Gets the total length from start
        /// </summary>
        /// <param name="vStartIncoming"></param>
        /// <param name="dCoordinatesIncoming"></param>
        /// <param name="dEndIncoming"></param>
        /// <returns></returns>
        public static double GetToTotalLength(dVector3_W_Profilenumber dStart, dVector3_W_Profilenumber[] dCoordinates, dVector3_W_Profilenumber dEnd)
        {
            // Length of the polyline from start through each intermediate coordinate in order to
            // end, summing dVector3.Length of each difference. With no intermediates it is the
            // straight start-to-end length. Start (0,0,0), one point (3,4,0) and end (3,10,0) give
            // 5 + 6 = 11.
            if (dCoordinates.Length > 0)
            {
                double dToReturn = dVector3.Subtract(dStart.dCoordinate, dCoordinates[0].dCoordinate).Length();
                dToReturn += dVector3.Subtract(dEnd.dCoordinate, dCoordinates[dCoordinates.Length - 1].dCoordinate).Length();
                for (int iInt = 0; iInt < dCoordinates.Length - 1; iInt++)
                {
                    dToReturn += dVector3.Subtract(dCoordinates[iInt].dCoordinate, dCoordinates[iInt + 1].dCoordinate).Length();
                }
                return dToReturn;
            }
            else
            {
                return dVector3.Subtract(dEnd.dCoordinate, dStart.dCoordinate).Length();
            }
        }
        /// <summary>
        /// Calculates the height in a filter
        /// </summary>
        /// <param name="vFirstPointIncoming"></param>
        /// <param name="vSecondPointIncoming"></param>
        /// <returns></returns>
        public static float GetHeightFromTwoDeltaCoordinates(Vector3 vFirstPointIncoming, Vector3 vSecondPointIncoming, MainMenuForm mainMenu)
        {
            // The two vectors are offsets in XZ from a reference position, with Y as height.
            // Offsets in different quadrants are treated as lying on either side of the reference,
            // and the height is interpolated from the first by plan distances. First (X −2, Y 10)
            // and second (X 3, Y 15) give 10 + 5·2/5 = 12.
            if (MathLibrary.DirectionEqual(vFirstPointIncoming, vSecondPointIncoming) == false)
            {
                return vFirstPointIncoming.Y + (vSecondPointIncoming.Y - vFirstPointIncoming.Y) * dVector3.LengthXZ(vFirstPointIncoming) / dVector3.LengthXZ(Vector3.Subtract(vSecondPointIncoming, vFirstPointIncoming));
            }
            else
            {
                float fLengthFirst = dVector3.LengthXZ(vFirstPointIncoming);
                float fLengthSecond = dVector3.LengthXZ(vSecondPointIncoming);
                // In the same quadrant, a nearer first offset means the reference lies beyond it,
                // so the height is extrapolated backwards. First (X 2, Y 10) and second (X 7, Y
                // 15) give 10 − 5·2/5 = 8.
                if (fLengthFirst < fLengthSecond)
                {
                    return vFirstPointIncoming.Y - (vSecondPointIncoming.Y - vFirstPointIncoming.Y) * dVector3.LengthXZ(vFirstPointIncoming) / dVector3.LengthXZ(Vector3.Subtract(vSecondPointIncoming, vFirstPointIncoming));
                }
                else
                {
                    return vFirstPointIncoming.Y + (vSecondPointIncoming.Y - vFirstPointIncoming.Y) * dVector3.LengthXZ(vFirstPointIncoming) / dVector3.LengthXZ(Vector3.Subtract(vSecondPointIncoming, vFirstPointIncoming));
                }
            }
        }
        /// <summary>
        /// Checks wheter line crosses 0 in grid/ Heading from vFirstPoint to Heading from vSecondPoint
        /// </summary>
        /// <param name="vFirstPoint"></param>
        /// <param name="vSecondPoint"></param>
        /// <returns></returns>
        public static bool CheckIfPointOnLineDeltaValues(Vector3 vFirstPoint, Vector3 vSecondPoint)
        {
            // Negation of DirectionEqual: true when the two offsets fall in different XZ sign
            // quadrants. GetHeightFromTwoDeltaCoordinates treats that case as interpolation.
            int iSignOfFirstX = Math.Sign(vFirstPoint.X);
            int iSignOfFirstZ = Math.Sign(vFirstPoint.Z);

            int iSignOfSecondX = Math.Sign(vSecondPoint.X);
            int iSignOfSecondZ = Math.Sign(vSecondPoint.Z);

            if (iSignOfFirstX == iSignOfSecondX && iSignOfFirstZ == iSignOfSecondZ)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Just to get grade from a number
        /// </summary>
        /// <param name="fHeightSecondPoint"></param>
        /// <param name="fHeightFirstPoint"></param>
        /// <param name="fLengtToSecondPoint"></param>
        /// <param name="fLengthToFirstPoint"></param>
        /// <returns></returns>
        public static float GetGradeFromHeights(float fHeightSecondPoint, float fHeightFirstPoint, float fLengtToSecondPoint, float fLengthToFirstPoint)
        {
            // Rise over run as a plain ratio. Heights 11 and 10 at lengths 60 and 10 give 1/50 =
            // 0.02. Equal lengths divide by zero and give infinity or NaN.
            return (fHeightSecondPoint - fHeightFirstPoint) / (fLengtToSecondPoint - (fLengthToFirstPoint));
        }

        public static bool GetCoordinateFromProfileNumberAndReturnFalseIfOutside(ref Vector3 vToReturn, Vector3_W_Profilenumber[] vIncoming, double dProfileNumberIncoming, Vector3 vProfileNumberStartCoordinat, Vector3 vProfileNormalCoordinat, ref int iSecondNumberToSearchFrom, ref int iFirstNumberToSearchFrom)
        {
            // iSecondNumberToSearchFrom is reset first, so it reads 0 after an out-of-range
            // return, while iFirstNumberToSearchFrom is left untouched.
            iSecondNumberToSearchFrom = 0;
            //Test if number is outside
            if (vIncoming[0].dProfileNumber > dProfileNumberIncoming)
            {
                return false;
            }
            if (vIncoming[vIncoming.Length - 1].dProfileNumber < dProfileNumberIncoming)
            {
                return false;
            }

            // The recursive search starts in the middle with a step of half the length. It returns
            // an index that, together with one neighbour, brackets the profile number.
            int iNumberMiddle = MathLibrary.FindNumberInSortedList(dProfileNumberIncoming, vIncoming, (int)Math.Floor((double)vIncoming.Length / 2), (int)Math.Floor((double)vIncoming.Length / 2));

            // At the first or last index only one neighbour exists. Otherwise the following
            // neighbour is used when it brackets the number, and the preceding one when it does
            // not.
            if (iNumberMiddle - 1 < 0)
            {
                iSecondNumberToSearchFrom = iNumberMiddle + 1;
                MathLibrary.GetCoordinateFromProfileNumber(vIncoming[iSecondNumberToSearchFrom], vIncoming[iNumberMiddle], dProfileNumberIncoming, ref vToReturn);
            }
            else if (iNumberMiddle + 1 >= vIncoming.Length)
            {
                iSecondNumberToSearchFrom = iNumberMiddle - 1;
                MathLibrary.GetCoordinateFromProfileNumber(vIncoming[iSecondNumberToSearchFrom], vIncoming[iNumberMiddle], dProfileNumberIncoming, ref vToReturn);
            }
            else
            {
                if ((vIncoming[iNumberMiddle].dProfileNumber <= dProfileNumberIncoming) && (vIncoming[iNumberMiddle + 1].dProfileNumber >= dProfileNumberIncoming))
                {
                    iSecondNumberToSearchFrom = iNumberMiddle + 1;
                    MathLibrary.GetCoordinateFromProfileNumber(vIncoming[iSecondNumberToSearchFrom], vIncoming[iNumberMiddle], dProfileNumberIncoming, ref vToReturn);
                }
                else
                {
                    iSecondNumberToSearchFrom = iNumberMiddle - 1;
                    MathLibrary.GetCoordinateFromProfileNumber(vIncoming[iSecondNumberToSearchFrom], vIncoming[iNumberMiddle], dProfileNumberIncoming, ref vToReturn);
                }
            }
            #region Something else

            Vector3 dVLengthBetweenTwoPoints = Vector3.Subtract(vIncoming[iSecondNumberToSearchFrom].dCoordinate, vIncoming[iNumberMiddle].dCoordinate);
            // The final position is where the segment between the two chosen elements crosses, in
            // XZ, the line from vProfileNumberStartCoordinat towards vProfileNormalCoordinat. dCo
            // is the 2D cross product of that line direction and the segment; parallel lines give
            // 0 and a non-finite gamma.
            double dCo = (vProfileNormalCoordinat.Z - vProfileNumberStartCoordinat.Z) * (vIncoming[iSecondNumberToSearchFrom].dCoordinate.X - vIncoming[iNumberMiddle].dCoordinate.X)
                         - (vProfileNormalCoordinat.X - vProfileNumberStartCoordinat.X) * (vIncoming[iSecondNumberToSearchFrom].dCoordinate.Z - vIncoming[iNumberMiddle].dCoordinate.Z);

            // fgamma is the fraction along the segment from the found element to its neighbour. A
            // segment from (0,0) to (10,0) in X/Z, crossed by a line through (4,−5) and (4,5),
            // gives dCo 100, fgamma 40/100 = 0.4 and X 4.
            float fgamma = (float)(((vProfileNormalCoordinat.X - vProfileNumberStartCoordinat.X) * (vIncoming[iNumberMiddle].dCoordinate.Z - vProfileNumberStartCoordinat.Z)
                                       - (vProfileNormalCoordinat.Z - vProfileNumberStartCoordinat.Z) * (vIncoming[iNumberMiddle].dCoordinate.X - vProfileNumberStartCoordinat.X))
                           / (dCo));
            vToReturn.X = vIncoming[iNumberMiddle].dCoordinate.X + fgamma * (vIncoming[iSecondNumberToSearchFrom].dCoordinate.X - vIncoming[iNumberMiddle].dCoordinate.X);
            vToReturn.Z = vIncoming[iNumberMiddle].dCoordinate.Z + fgamma * (vIncoming[iSecondNumberToSearchFrom].dCoordinate.Z - vIncoming[iNumberMiddle].dCoordinate.Z);
            // Height is interpolated by the plan distance from the found element, using
            // GetHeightFromXZ.
            vToReturn.Y = GetHeightFromXZ(vToReturn, vIncoming[iNumberMiddle].dCoordinate, vIncoming[iSecondNumberToSearchFrom].dCoordinate);
            // iFirstNumberToSearchFrom gets the found element and iSecondNumberToSearchFrom its
            // neighbour, so the caller knows which pair was used.
            iFirstNumberToSearchFrom = iNumberMiddle;
            #endregion
            return true;
        }
        public static float GetGradeFromTwoDeltaCoordinates(StringLineCalcStruct[] stringLineCalcStructIncoming, int iNumberFirstPoint, int iNumberSecondPoint)
        {
            // The lower index is always passed as the start, so the sign of the grade follows
            // index order, not argument order.
            if (iNumberSecondPoint > iNumberFirstPoint)
            {
                return GetGradeFromCoordinates(stringLineCalcStructIncoming[iNumberFirstPoint].deltaValueCoordinate, stringLineCalcStructIncoming[iNumberSecondPoint].deltaValueCoordinate);
            }
            else
            {
                return GetGradeFromCoordinates(stringLineCalcStructIncoming[iNumberSecondPoint].deltaValueCoordinate, stringLineCalcStructIncoming[iNumberFirstPoint].deltaValueCoordinate);
            }

        }
        public static void GetCoordinateFromProfileNumber(Vector3_W_Profilenumber vFirstPointIncoming, Vector3_W_Profilenumber vSecondPointIncoming, double dProfileNumberIncoming, ref Vector3 vToReturn)
        {
            // Linear interpolation of all three axes by profile number between the two points.
            // Numbers 100 and 110 at X 0 and 20 with profile 104 give 4/10 of the way and X 8.
            // Numbers outside the pair extrapolate, and equal numbers divide by zero.
            float dGamma = Convert.ToSingle(dProfileNumberIncoming - vFirstPointIncoming.dProfileNumber);
            float dNew = Convert.ToSingle(vSecondPointIncoming.dProfileNumber - vFirstPointIncoming.dProfileNumber);

            vToReturn.Z = Convert.ToSingle(vFirstPointIncoming.dCoordinate.Z + ((vSecondPointIncoming.dCoordinate.Z - vFirstPointIncoming.dCoordinate.Z) * dGamma) / dNew);
            vToReturn.X = Convert.ToSingle(vFirstPointIncoming.dCoordinate.X + ((vSecondPointIncoming.dCoordinate.X - vFirstPointIncoming.dCoordinate.X) * dGamma) / dNew);
            vToReturn.Y = Convert.ToSingle(vFirstPointIncoming.dCoordinate.Y + ((vSecondPointIncoming.dCoordinate.Y - vFirstPointIncoming.dCoordinate.Y) * dGamma) / dNew);

        }
        public static float GetDirectionFromCoordinates(Vector3 vStartPointIncoming, Vector3 vEndPointIncoming)
        {
            // Angle in the XZ plane measured from +Z towards +X, in radians from −π to π. An end
            // that lies 1 further in X only gives π/2.
            return (float)Math.Atan2(vEndPointIncoming.X - vStartPointIncoming.X, vEndPointIncoming.Z - vStartPointIncoming.Z);
        }
        public static float GetDirectionFromCoordinates(dVector3 vStartPointIncoming, dVector3 vEndPointIncoming)
        {
            // The dVector3 version measures from +X towards +Y instead, the usual mathematical
            // angle. The two overloads therefore use different reference axes.
            return (float)Math.Atan2(vEndPointIncoming.Y - vStartPointIncoming.Y, vEndPointIncoming.X - vStartPointIncoming.X);
        }
        public static int FindNumberInSortedList(double dNumberToCompareTo, Vector3_W_Profilenumber[] vArrayIncoming, int iLookUpNumber, int iStepLength)
        {
            // Edge indices return at once: index 0 or below gives 0, and the last index or beyond
            // gives Length − 1, without comparing values.
            if (iLookUpNumber - 1 < 0)
            {
                return 0;
            }
            if (iLookUpNumber + 1 >= vArrayIncoming.Length)
            {
                return (vArrayIncoming.Length - 1);
            }
            // A hit is an element that brackets the number together with its predecessor or its
            // successor. Otherwise the step is halved (floor, at least 1), and the probe moves
            // down if the element is at or above the number, up if it is below.
            bool _bFindOneDown = (vArrayIncoming[iLookUpNumber].dProfileNumber >= dNumberToCompareTo);
            if (_bFindOneDown && (vArrayIncoming[iLookUpNumber - 1].dProfileNumber <= dNumberToCompareTo))
            {
                //We have the nummer!!
                return iLookUpNumber;
            }
            if ((vArrayIncoming[iLookUpNumber].dProfileNumber <= dNumberToCompareTo) && (vArrayIncoming[iLookUpNumber + 1].dProfileNumber >= dNumberToCompareTo))
            {
                return iLookUpNumber;
            }
            iStepLength = (int)Math.Floor((double)iStepLength / 2);
            if (iStepLength < 1)
            {
                iStepLength = 1;
            }

            if (_bFindOneDown)
            {
                iLookUpNumber -= iStepLength;
            }
            else
            {
                iLookUpNumber += iStepLength;
            }

            // Recursion depth is about log2 of the length while the step shrinks, then one level
            // per element once the step is 1. The caller checks beforehand that the number lies
            // within the array.
            return MathLibrary.FindNumberInSortedList(dNumberToCompareTo, vArrayIncoming, iLookUpNumber, iStepLength);
        }
        public static double HorDist(double xPoint1Incoming, double yPoint1Incoming, double xPoint2Incoming, double yPoint2Incoming)
        {
            // Plan distance; (0,0) to (6,8) gives 10.
            return Math.Sqrt(Math.Pow(xPoint1Incoming - xPoint2Incoming, 2) + Math.Pow(yPoint1Incoming - yPoint2Incoming, 2));
        }
        public static float GetGradeFromSideGradesAndDirection(float fGradeForwardDirection, float fGradeSidewaysDirection, float fDirection)
        {
            // Projects the forward and sideways grades onto a direction in radians: 0 returns the
            // forward grade and π/2 the sideways one. Forward 2, sideways 4 and direction π/3 give
            // 1 + 3.46 = 4.46.
            return (float)Math.Cos(fDirection) * fGradeForwardDirection + (float)Math.Sin(fDirection) * fGradeSidewaysDirection;
        }
        /// <summary>
        /// Calculate angle in xz, starting on 0, clockwise
        /// </summary>
        /// <param name="IncomingStaffTousonPos"></param>
        /// <param name="IncomingTopCoor"></param>
        /// <param name="IncomingBottomCoor"></param>
        /// <param name="_epm"></param>
        /// <returns></returns>
        public static float CalcAngle_Zero_2PI_NoseLeft(Vector3 vAnt1Ant2)
        {
            //Frem venstre Pluss pluss
            if (vAnt1Ant2.X <= 0 && vAnt1Ant2.Z < 0)
            {
                // Quadrant by quadrant from atan(X/Z), plus π or 2π, so the angle grows from +Z
                // through −X and −Z. X −1 and Z −1 give π − π/4 = 3π/4.
                return (Convert.ToSingle(Math.PI) - (float)(Math.Atan(vAnt1Ant2.X / vAnt1Ant2.Z)));
            }
            //bak venstre Pluss minus
            else if (vAnt1Ant2.X <= 0 && vAnt1Ant2.Z > 0)
            {
                // X −1 and Z 1 give |atan(−1)| = π/4.
                return Math.Abs((float)(Math.Atan(vAnt1Ant2.X / vAnt1Ant2.Z)));
            }
            //Frem høyre minus pluss
            else if (vAnt1Ant2.X >= 0 && vAnt1Ant2.Z < 0)
            {
                // X 1 and Z −1 give π + π/4 = 5π/4.
                return (Convert.ToSingle(Math.PI) + Math.Abs((float)(Math.Atan(vAnt1Ant2.X / vAnt1Ant2.Z))));
            }
            //Bak Høyre Minus minus
            else if (vAnt1Ant2.X >= 0 && vAnt1Ant2.Z > 0)
            {
                // X 1 and Z 1 give 2π − π/4 = 7π/4.
                return (Convert.ToSingle(2 * Math.PI) - (float)(Math.Atan(vAnt1Ant2.X / vAnt1Ant2.Z)));
            }
            else if (vAnt1Ant2.X > 0)
            {
                return Convert.ToSingle(Math.PI);
            }
            else if (vAnt1Ant2.X < 0)
            {
                return Convert.ToSingle((Math.PI) / 2);
            }
            else
            {
                // A zero vector returns 0.
                return 0;
            }
        }
        public static float DirectionAngleBjorn(Vector3 vAnt1Ant2)
        {
            // Angle from +Z towards +X through atan2, wrapped into 0..2π. X 1, Z 0 gives π/2 and X
            // −1, Z 0 gives 3π/2, the opposite sense from the quadrant method above.
            return GetAngleInRadToBetweenZeroAndTreeSixty((float)Math.Atan2(vAnt1Ant2.X, vAnt1Ant2.Z));
        }
        /// <summary>
        /// Finds the delta Y of p3... Given theta, and P2 should ALWYAS be Nose from Inu..
        /// </summary>
        /// <param name="P1_X"></param>
        /// <param name="P1_Y"></param>
        /// <param name="P2_X"></param>
        /// <param name="P2_Y"></param>
        /// <param name="theta"></param>
        /// <returns></returns>
        public static float FindDeltaYGivenTwoPointsAndAngleOfTriangle(float P1_X, float P1_Y, float P2_X, float P2_Y, float theta)
        {
            float fToReturn;
            // Works on absolute coordinate differences, so the order of P1 and P2 matters only
            // through the P2_Y < P1_Y tests below.
            float dX = Math.Abs(P1_X - P2_X);
            float dY = Math.Abs(P1_Y - P2_Y);
            //Lead gets straight to target
            if ((dY < .01f) && dX >= 1)
            {
                // When the points are level (dY under 0.01) and at least 1 apart in X, the answer
                // is the run times tan(theta). dX 10 and theta 0.1 give about 1.003.
                fToReturn = dX * (float)Math.Tan(theta);
                return fToReturn;
            }
            //Hokus Pokus....... works witt and lead
            if (theta >= 0)
            {
                if (P2_Y < P1_Y)
                {
                    // Otherwise the side is the distance d between the points times
                    // sin(theta)/cos(phi), with phi built from theta and the angle of the line
                    // between the points. Adding and subtracting P2_Y cancels out, so the result
                    // is that magnitude, positive for theta ≥ 0.
                    float phi = (float)(Math.PI / 2) - theta - (float)Math.Atan(dX / dY);
                    fToReturn = Math.Abs(P2_Y + (float)(Math.Sqrt((Math.Pow(dX, 2)) + (Math.Pow(dY, 2))) * Math.Sin(theta) / Math.Cos(phi) - P2_Y));
                    return fToReturn;
                }
                else
                {
                    // When P2 is not below P1, theta is added to phi instead of subtracted, which
                    // changes the angle used in the division.
                    float phi = (float)(Math.PI / 2) + theta - (float)Math.Atan(dX / dY);
                    fToReturn = Math.Abs(P2_Y + (float)(Math.Sqrt((Math.Pow(dX, 2)) + (Math.Pow(dY, 2))) * Math.Sin(theta) / Math.Cos(phi) - P2_Y));
                    return fToReturn;
                }
            }
            else
            {
                if (P2_Y < P1_Y)
                {
                    float phi = (float)(Math.PI / 2) - theta - (float)Math.Atan(dX / dY);
                    // For negative theta the sine uses |theta| and the magnitude is returned
                    // negated.
                    fToReturn = -Math.Abs(P2_Y - (float)(Math.Sqrt((Math.Pow(dX, 2)) + (Math.Pow(dY, 2))) * Math.Sin(Math.Abs(theta)) / Math.Cos(phi) - P2_Y));
                    return fToReturn;
                }
                else
                {
                    float phi = (float)(Math.PI / 2) + theta - (float)Math.Atan(dX / dY);
                    fToReturn = -Math.Abs(P2_Y - (float)(Math.Sqrt((Math.Pow(dX, 2)) + (Math.Pow(dY, 2))) * Math.Sin(Math.Abs(theta)) / Math.Cos(phi) - P2_Y));
                    return fToReturn;
                }
            }
        }
        /// <summary>
        /// Trekant med 3 punkter, P1_X dette tilsvarer grus, P2 må alltid være der inu er , og P3 er jetout
        /// Hvis P3 er til høyre for inu og Pso sin . Da gir positiv respons
        /// Hvis P3 er til Venstre for inu, og pso er Sin da gir negativ respons
        /// </summary>
        /// <param name="P1_X"></param>
        /// <param name="P1_Y"></param>
        /// <param name="P2_X"></param>
        /// <param name="P2_Y"></param>
        /// <param name="P3_X"></param>
        /// <param name="P3_Y"></param>
        /// <returns></returns>
        public static double SignedAngleGivenThreePointsOfTriangle(double P1_X, double P1_Y, double P2_X, double P2_Y, double P3_X, double P3_Y)
        {
            // a, b and c are squared side lengths: P1–P2, P1–P3 and P2–P3. The law of cosines
            // gives the angle at P1 between the directions to P2 and P3, from 0 to π. P1 (0,0), P2
            // (1,0), P3 (0,1) give (1 + 1 − 2)/2 = 0, so π/2.
            double a = (Math.Pow(P1_X - P2_X, 2)) + (Math.Pow(P1_Y - P2_Y, 2));
            double b = (Math.Pow(P1_X - P3_X, 2)) + (Math.Pow(P1_Y - P3_Y, 2));
            double c = (Math.Pow(P2_X - P3_X, 2)) + (Math.Pow(P2_Y - P3_Y, 2));

            // The sign depends only on whether P3 lies lower in Y than P2; P3 (0,−1) in the
            // example gives −π/2. A point equal to P1 makes a or b zero and the result NaN.
            if (P3_Y < P2_Y)
            {
                return -Math.Acos((a + b - c) / (2 * Math.Sqrt(a) * Math.Sqrt(b)));
            }
            else
            {
                return Math.Acos((a + b - c) / (2 * Math.Sqrt(a) * Math.Sqrt(b)));
            }
        }
        /// <summary>
        /// Get the max min from a double array
        /// </summary>
        /// <param name="dIncoming"></param>
        /// <param name="dMax"></param>
        /// <param name="dMin"></param>
        public static void GetMaxMin(double[] dIncoming, ref double dMax, ref double dMin)
        {
            // An empty array returns at once, so dMax and dMin keep their incoming values.
            if (dIncoming.Length < 1)
            {
                return;
            }
            // Both start from the first element, so all-negative data still gives correct
            // extremes. A later NaN never wins a comparison, but a NaN first element stays in both
            // results.
            dMax = dIncoming[0];
            dMin = dIncoming[0];
            for (int iInt = 1; iInt < dIncoming.Length; iInt++)
            {
                if (dMax < dIncoming[iInt])
                {
                    dMax = dIncoming[iInt];
                }
                if (dMin > dIncoming[iInt])
                {
                    dMin = dIncoming[iInt];
                }
            }
        }
        /// <summary>
        /// Get the max min from a double array
        /// </summary>
        /// <param name="dIncoming"></param>
        /// <param name="dMax"></param>
        /// <param name="dMin"></param>
        public static void GetMaxMin(float[] dIncoming, ref float dMax, ref float dMin)
        {
            // Float twin of the double overload, with the same start-from-first rule and the same
            // empty-array behaviour.
            if (dIncoming.Length < 1)
            {
                return;
            }
            dMax = dIncoming[0];
            dMin = dIncoming[0];
            for (int iInt = 1; iInt < dIncoming.Length; iInt++)
            {
                if (dMax < dIncoming[iInt])
                {
                    dMax = dIncoming[iInt];
                }
                if (dMin > dIncoming[iInt])
                {
                    dMin = dIncoming[iInt];
                }
            }
        }
        /// <summary>
        /// Gets the middle of the max and min values
        /// </summary>
        /// <param name="dIncoming"></param>
        /// <returns></returns>
        public static double GetMiddleOfMaxMin(double[] dIncoming)
        {
            // Midpoint of the range, not the mean: {1, 2, 9} gives 5. An empty array gives 0,
            // because the locals start at 0 and GetMaxMin leaves them unchanged.
            double dMax = 0;
            double dMin = 0;
            MathLibrary.GetMaxMin(dIncoming, ref dMax, ref dMin);
            return (dMax + dMin) / 2;
        }

        /// <summary>
        /// Calculates the sensible value for the gravity simplified
        /// </summary>
        /// <param name="dXIncoming"></param>
        /// <param name="dYIncoming"></param>
        /// <param name="dZIncoming"></param>
        /// <param name="uiInt_Input"></param>
        /// <returns></returns>
        public static dVector3 ReturnSensibleValueCompassZ(double[] dXIncoming, double[] dYIncoming, double[] dZIncoming, ref double dRadius)
        {
            // Needs more than three samples; with three or fewer it returns the origin and leaves
            // dRadius as it was. Only the X array length is checked, so the Y and Z arrays must be
            // at least as long.
            if (dXIncoming.Length > 3)
            {

                // The centre of each axis range gives the starting centre for the least-squares
                // circle fit.
                double dXMiddle = GetMiddleOfMaxMin(dXIncoming);
                double dYMiddle = GetMiddleOfMaxMin(dYIncoming);
                double dZMiddle = GetMiddleOfMaxMin(dZIncoming);
                dVector3 dMiddle = new dVector3();

                double[] dfNormalVector = new double[3] { 0, 0, 1 };

                double[] dMiddleStart = new double[3];
                double dRo = 0;
                double dTheta = 0;

                dMiddleStart[0] = dXMiddle;
                dMiddleStart[1] = dYMiddle;
                dMiddleStart[2] = dZMiddle;

                // The fitted centre is written straight into the returned vector's components and
                // the radius into dRadius through ref. dRo and dTheta are computed by the fit but
                // discarded here.
                NLLSQ_Circle.Compute3Dcircle(dXIncoming, dYIncoming, dZIncoming, dMiddleStart, 1, false,
                    dfNormalVector, ref dMiddle.X, ref dMiddle.Y, ref dMiddle.Z, ref dRo, ref dTheta, ref dRadius, 100);
                return dMiddle;
            }
            else
            {
                return new dVector3(0, 0, 0);
            }
        }
        /// <summary>
        /// Just swaps numbers if small not smallest
        /// </summary>
        /// <param name="dSmallest"></param>
        /// <param name="dBiggest"></param>
        public static void SwapValuesIfSmallNotSmallest(ref double dSmallest, ref double dBiggest)
        {
            // Orders the pair so the first value is not larger than the second. Equal values, and
            // NaN (where the comparison is false), are left as they are.
            if (dSmallest > dBiggest)
            {
                double dTemp = dSmallest;
                dSmallest = dBiggest;
                dBiggest = dTemp;
            }
        }
        /// <summary>
        /// Hyperbolic cosinus
        /// </summary>
        /// <param name="dIncoming"></param>
        /// <returns></returns>
        public static double CosH(double dIncoming)
        {
            // e^x and e^−x averaged; 0 gives 1 and 1 gives about 1.543. Beyond about ±710 the
            // exponential overflows to infinity.
            return 0.5 * (Math.Pow(Math.E, dIncoming) + Math.Pow(Math.E, -dIncoming));
        }
        /// <summary>
        /// Hyperbolic sinus
        /// </summary>
        /// <param name="dIncoming"></param>
        /// <returns></returns>
        public static double SinH(double dIncoming)
        {
            // Half the difference of the exponentials; 1 gives about 1.175 and 0 gives 0.
            return 0.5 * (Math.Pow(Math.E, dIncoming) - Math.Pow(Math.E, -dIncoming));
        }
        /// <summary>
        /// Hyperbolic arcsinus
        /// </summary>
        /// <param name="dIncoming"></param>
        /// <returns></returns>
        public static double ASinH(double dIncoming)
        {
            // Inverse of SinH: ln(x + sqrt(x² + 1)), so 1.1752 gives about 1.
            return Math.Log(dIncoming + Math.Sqrt(Math.Pow(dIncoming, 2) + 1));
        }
        /// <summary>
        /// Hyperbolic Arc Tangent
        /// </summary>
        /// <param name="dIncoming"></param>
        /// <returns></returns>
        public static double AtanH(double dIncoming)
        {
            // Defined for −1 < x < 1; 0.5 gives 0.5·ln 3 ≈ 0.549, and ±1 gives ±infinity.
            return .5 * (Math.Log(1 + dIncoming) - Math.Log(1 - dIncoming));
        }

        /// <summary>
        ///add extra points if the distance is too long between the lines
        /// </summary>
        /// <param name="stringLineIncoming"></param>
        public static void AddNewLinesIfDistanceToLongd(ref ZalriViaBackGroundMapStruct stringLineIncoming)
        {
            // Only segments longer than 10 and shorter than 10000 units are resampled at 10 or
            // fewer units per step. Both ends are included, so shared vertices repeat. Other
            // segments keep their own vertices. If none qualify, the original is kept.
            ZalriViaBackGroundMapStruct newZalriViaBackGroundMapStruct = new ZalriViaBackGroundMapStruct(stringLineIncoming.sName, stringLineIncoming.typeOfBackGound);
            bool bAnySplit = false;
            for (int _int = 0; _int < stringLineIncoming.dVectorArray.Length - 1; _int++)
            {
                // Distance is measured in the plan (XY), but Z is interpolated as well.
                double dIntDist = dVector3.DistanceFromXY(stringLineIncoming.dVectorArray[_int], stringLineIncoming.dVectorArray[_int + 1]);
                if (dIntDist > 10 && dIntDist < 10000)
                {
                    // A 25-unit segment gives ceil(2.5) = 3 steps of 8.333, adding 4 points at 0,
                    // 8.33, 16.67 and 25 along it.
                    int iNumberOfPoints = (int)Math.Ceiling(dIntDist / 10);
                    double dDelta = dIntDist / iNumberOfPoints;
                    dVector3 _dVector3 = new dVector3();
                    for (int _int2 = 0; _int2 < iNumberOfPoints+1; _int2++)
                    {
                        _dVector3.X = stringLineIncoming.dVectorArray[_int].X + ((stringLineIncoming.dVectorArray[_int + 1].X - stringLineIncoming.dVectorArray[_int].X) / dIntDist * dDelta * _int2);
                        _dVector3.Y = stringLineIncoming.dVectorArray[_int].Y + ((stringLineIncoming.dVectorArray[_int + 1].Y - stringLineIncoming.dVectorArray[_int].Y) / dIntDist * dDelta * _int2);
                        _dVector3.Z = stringLineIncoming.dVectorArray[_int].Z + ((stringLineIncoming.dVectorArray[_int + 1].Z - stringLineIncoming.dVectorArray[_int].Z) / dIntDist * dDelta * _int2);

                        newZalriViaBackGroundMapStruct.AddCoordinate(_dVector3);
                    }
                    bAnySplit = true;
                }
                else
                {
                    // A segment outside the 10 to 10000 range adds only its start point; the last
                    // segment also adds its end point.
                    newZalriViaBackGroundMapStruct.AddCoordinate(stringLineIncoming.dVectorArray[_int]);
                    if (_int + 2 == stringLineIncoming.dVectorArray.Length)
                    {
                        newZalriViaBackGroundMapStruct.AddCoordinate(stringLineIncoming.dVectorArray[_int + 1]);
                    }
                }
            }
            if (bAnySplit)
            {
                // The caller's struct is replaced only when something was split. The new one
                // carries the original name and background type from the constructor call above.
                stringLineIncoming = newZalriViaBackGroundMapStruct;
            }
        }

        /// <summary>
        ///Withdraws the minimum from all items in array
        /// </summary>
        /// <param name="array"></param>
        public static void WithDrawMinFromItems(ref double[] array, ref double valueWithDrawn)
        {
            // Shifts the caller's array in place so its minimum becomes 0, and reports the
            // subtracted minimum. {5, 7, 9} becomes {0, 2, 4} with 5 reported. An empty array
            // reports 0.
            double dMax = 0;
            double dMin = 0;
            MathLibrary.GetMaxMin(array, ref dMax, ref dMin);
            valueWithDrawn = dMin;
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = array[i] - dMin;
            }
        }


        /// <summary>
        /// Gets the minimum horisontal distance between points, returns the new items in the referenced arrays
        /// </summary>
        /// <param name="dXArray"></param>
        /// <param name="dYArray"></param>
        /// <param name="dZArray"></param>
        public static void GetMinimumHorisontalDistanceBetweenPoints(ref double[] dXArray, ref double[] dYArray, ref double[] dZArray, double minimumDistance, out int numberClose)
        {
            // Thins three parallel coordinate arrays: a point is kept only if its plan distance to
            // the last kept point is at least minimumDistance, and numberClose counts the dropped
            // ones. The caller's arrays are replaced with new, shorter ones.
            numberClose = 0;
            List<double> newDXArray = new List<double>();
            List<double> newDYArray = new List<double>();
            List<double> newDZArray = new List<double>();

            // The first comparison point is (−10000, −10000), so the first sample is kept unless
            // it lies within minimumDistance of that position. With minimum 1, the samples (0,0),
            // (0.5,0) and (1.2,0) keep the first and third and drop one.
            double lastX = -10000, lastY = -10000;
            for (int i = 0; i < dXArray.Length; i++)
            {
                // The private helper takes its arguments as (newX, lastX, newY, lastY), so the X
                // pair comes before the Y pair.
                if (GetDistanceBetweenPoints(dXArray[i], lastX, dYArray[i], lastY) >= minimumDistance)
                {
                    lastX = dXArray[i];
                    lastY = dYArray[i];
                    newDXArray.Add(dXArray[i]);
                    newDYArray.Add(dYArray[i]);
                    newDZArray.Add(dZArray[i]);
                }
                else
                {
                    numberClose = numberClose + 1;
                }
            }
            dXArray = newDXArray.ToArray();
            dYArray = newDYArray.ToArray();
            dZArray = newDZArray.ToArray();

        }
        private static double GetDistanceBetweenPoints(double newX, double lastX, double newY, double lastY)
        {
            return Math.Sqrt(Math.Pow(newX - lastX, 2) + Math.Pow(newY - lastY, 2));
        }

        public static void SetToZeroIfNaN(ref double p)
        {
            // Only NaN is replaced; infinities pass through unchanged.
            if (double.IsNaN(p))
            {
                p = 0;
            }
        }

        public static void SetToZeroIfNaN(ref dVector3 temp)
        {
            // Clears each NaN component separately, so the finite components keep their values.
            SetToZeroIfNaN(ref temp.X);
            SetToZeroIfNaN(ref temp.Y);
            SetToZeroIfNaN(ref temp.Z);
        }

        public static float GetProfileNumber(Vector3 intersectionPoint, Vector3 coordinate1, Vector3 coordinate2, float profileNumber1, float profileNumber2)
        {
            // Interpolates the profile number by XZ distance from coordinate1. Numbers 100 and 120
            // over a 40-unit segment, with the point 10 from coordinate1, give 105. The distance
            // is unsigned, so a point behind coordinate1 counts as ahead.
            return profileNumber1 + (profileNumber2 - profileNumber1) * dVector3.DistanceFromXZ(coordinate1, intersectionPoint) / dVector3.DistanceFromXZ(coordinate1, coordinate2);
        }

        public static float GetPixelsPerUnit(Rectangle rectangle, double xMax, double xMin, double yMax, double yMin)
        {
            // Fits the data range into four fifths of the rectangle on each axis and returns the
            // smaller scale so both axes fit. A 500×250 rectangle with X range 100 and Y range 20
            // gives 400/100 = 4 and 200/20 = 10, so 4 is returned.
            double dXDiff = xMax - xMin;
            double dYDiff = yMax - yMin;
            double x = 4d * rectangle.Width / 5d;
            double y = 4d * rectangle.Height / 5d;
            double xTest = x / dXDiff;
            double yTest = y / dYDiff;
            if (xTest > yTest)
            {
                return (float)yTest;
            }
            else
            {
                return (float)xTest;
            }
        }

        public static double GetLargestDeviationFromCircle(double[] xArray, double[] yArray, double[] zArray, dVector3 centre, double radius)
        {
            // Largest amount by which a sample lies beyond the radius, using full 3D distance from
            // the centre. Because the running value starts at 0, samples that are all inside give
            // 0.
            double deviation = 0;
            for (int i = 0; i < xArray.Length; i++)
            {
                double temp = (GetDistanceFromVectors(xArray[i], yArray[i], zArray[i], centre) - radius);
                if (deviation < temp)
                { deviation = temp; }
            }
            return deviation;
        }
        public static double GetAverageDeviationFromCircle(double[] xArray, double[] yArray, double[] zArray, dVector3 centre, double radius)
        {
            // Signed deviations are summed, so samples inside and outside the radius cancel. An
            // empty array divides 0 by 0 and gives NaN.
            double deviation = 0;
            for (int i = 0; i < xArray.Length; i++)
            {
                deviation += (GetDistanceFromVectors(xArray[i], yArray[i], zArray[i], centre) - radius);
            }
            return deviation / xArray.Length;
        }

        public static double GetDistanceFromVectors(double X, double Y, double Z, dVector3 vector)
        {
            // 3D Euclidean distance between a point given as three doubles and a dVector3.
            return Math.Sqrt(Math.Pow(X - vector.X, 2) + Math.Pow(Y - vector.Y, 2) + Math.Pow(Z - vector.Z, 2));
        }

        public static dVector3 GetAverage(dVector3[] vectors)
        {
            // Splits the vectors into per-axis arrays and averages each one. An empty array gives
            // NaN components through GetAverage(double[]).
            double[] xArray = new double[vectors.Length];
            double[] yArray = new double[vectors.Length];
            double[] zArray = new double[vectors.Length];
            for (int i = 0; i < vectors.Length; i++)
            {
                xArray[i] = vectors[i].X;
                yArray[i] = vectors[i].Y;
                zArray[i] = vectors[i].Z;
            }
            return new dVector3(GetAverage(xArray), GetAverage(yArray), GetAverage(zArray));
        }

        public static int GetFurthestRight(Point[] directionPoints)
        {
            // Largest X; an empty array returns int.MinValue.
            int temp = int.MinValue;
            for (int i = 0; i < directionPoints.Length; i++)
            {
                if (temp < directionPoints[i].X)
                { temp = directionPoints[i].X; }
            }
            return temp;
        }

        public static int GetMiddleHeight(Point[] directionPoints)
        {
            // Mean Y, rounded half to even: Y values 1 and 4 give 2.5, rounded to 2.
            double temp = 0;
            for (int i = 0; i < directionPoints.Length; i++)
            {
                temp += directionPoints[i].Y;
            }
            return (int)Math.Round(temp / directionPoints.Length, 0);
        }

      
            /// <summary>
        /// Calculates a dVector3 from a dvector3 homehmm
        /// </summary>
        /// <param name="OnePointOriginal"></param>
        /// <param name="SecondPointOriginal"></param>
        /// <param name="FirstPointLineToIntersect"></param>
        /// <param name="SecondPointLineToIntersect"></param>
        /// <param name="vInterSectionPoint"></param>
        /// <returns></returns>
        public static bool IfIntersectsWithoutExceedingLength(Vector3 OnePointOriginal, Vector3 SecondPointOriginal, Vector3 FirstPointLineToIntersect, Vector3 SecondPointLineToIntersect, ref Vector3 vInterSectionPoint)
        {
            // The first line runs from OnePointOriginal to SecondPointOriginal in XZ. denom holds
            // its Z difference and temp its X difference. denomLessZero is true when the X
            // difference is near zero, and tempLessZero when the Z difference is.
            float denom = OnePointOriginal.Z - SecondPointOriginal.Z;
            float temp = OnePointOriginal.X - SecondPointOriginal.X;

            bool denomLessZero = Math.Abs(temp) < .000001f;
            bool tempLessZero = Math.Abs(denom) < .000001f;


            // n becomes a normal of the first line: (−dZ/dX, 0, 1) in general, (1, 0, 0) for a
            // line along Z, and the initial (0, 0, 1) for a line along X.
            Vector3 n = new Vector3(0, 0, 1); // a normal vector of the segment

            if (denomLessZero & tempLessZero)
            {
                // When both differences are below 1e-6 the first line has no direction, so no
                // crossing is reported.
                return false;  // i.e. - point on the line
            }
            else
            {
                if (!tempLessZero)
                {
                    if (denomLessZero)
                    {
                        n.X = 1;
                        n.Z = 0;
                    }
                    else
                    {
                        n.Z = 1;
                        n.X = -denom / temp;
                    }
                }
            }

            // t is where the infinite first line meets the second segment, running from 0 at
            // SecondPointLineToIntersect to 1 at FirstPointLineToIntersect. Parallel lines give
            // denom2 = 0 and false.
            float denom2 = Vector3.Dot(n, (FirstPointLineToIntersect - SecondPointLineToIntersect));

            if (denom2 != 0)
            {  // segment and ray is not parallel
                float t = Vector3.Dot(n, (OnePointOriginal - SecondPointLineToIntersect)) / denom2;
                // Inside the second segment the crossing is interpolated in all three axes.
                // UsefulBoolMethods.VectorBeetweenTwoOthers then decides whether it also lies
                // within the first segment.
                if (t >= 0 & t <= 1)
                {
                    vInterSectionPoint.Z = SecondPointLineToIntersect.Z + t * (FirstPointLineToIntersect.Z - SecondPointLineToIntersect.Z);
                    vInterSectionPoint.Y = SecondPointLineToIntersect.Y + t * (FirstPointLineToIntersect.Y - SecondPointLineToIntersect.Y);
                    vInterSectionPoint.X = SecondPointLineToIntersect.X + t * (FirstPointLineToIntersect.X - SecondPointLineToIntersect.X);
                  return UsefulBoolMethods.VectorBeetweenTwoOthers(vInterSectionPoint, OnePointOriginal, SecondPointOriginal);
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Check if 2 lines is pointing at eachother
        /// </summary>
        /// <param name="OriginalFirstPoint"></param>
        /// <param name="OriginalSecondPoint"></param>
        /// <param name="lineFromPointToCheck1"></param>
        /// <param name="lineFromPointToCheck2"></param>
        /// <returns></returns>
        public static bool IntersectsWithoutExceedingLength(Point OnePointOriginal, Point SecondPointOriginal, Point FirstPointLineToIntersect, Point SecondPointLineToIntersect)
        {
            // Screen points become XZ vectors with Y 0, the point's Y going into Z, so the XZ test
            // works on the pixel plane. The intersection point itself is discarded.
            Vector3 vInterSectionPoint = new Vector3(0f, 0f, 0f);
            return IfIntersectsWithoutExceedingLength(new Vector3(OnePointOriginal.X, 0f, OnePointOriginal.Y), new Vector3(SecondPointOriginal.X, 0f, SecondPointOriginal.Y),
                new Vector3(FirstPointLineToIntersect.X, 0f, FirstPointLineToIntersect.Y), new Vector3(SecondPointLineToIntersect.X, 0f, SecondPointLineToIntersect.Y), ref vInterSectionPoint);
        }

        /// <summary>
        /// Returns whether a is on the right side of b
        /// </summary>
        /// <param name="secondLineVector"></param>
        /// <param name="firstLineVector"></param>
        /// <param name="positionVector"></param>
        /// <returns></returns>
        public static bool RightOfLine(Vector3 secondLineVector, Vector3 firstLineVector, Vector3 positionVector)
        {
            // 2D cross product in XZ of the line direction (first to second) and the position's
            // offset from the first point. A line (0,0)→(0,1) in X/Z and a position at X 1, Z 0
            // give 0·0 − 1·1 = −1, so false.
            float where = (secondLineVector.X - firstLineVector.X) * (positionVector.Z - firstLineVector.Z) - (secondLineVector.Z - firstLineVector.Z) * (positionVector.X - firstLineVector.X);
            if (float.IsNaN(where))
            {
                where = 0;
            }


            // Zero, a point on the line, counts as right, and a NaN was set to zero above, so it
            // also returns true.
            int temp = Math.Sign(where);
            if (temp >= 0)
            { return true; }
            else
            {
                return false;
            }
        }

        public static double Tanh(double ypsilonmarked)
        {
            // Ratio of the two hyperbolic helpers; 1 gives about 0.762. Beyond about ±710 both
            // overflow to infinity and the ratio is NaN.
            return SinH(ypsilonmarked) / CosH(ypsilonmarked);
        }
        /// <summary>
        /// Gets the biggest axis
        /// </summary>
        /// <param name="xValue"></param>
        /// <param name="yValue"></param>
        /// <param name="zValue"></param>
        /// <returns></returns>
        public static ZalriVia.AxisEnum GetBiggestAxis(float xValue, float yValue, float zValue)
        {
            // Comparisons are strict, so when the two largest values tie, Z is returned: 5, 5, 1
            // gives Z.
            if (xValue > yValue && xValue > zValue)
            {
                return ZalriVia.AxisEnum.X;
            }
            else if (yValue > xValue && yValue > zValue)
            {
                return ZalriVia.AxisEnum.Y;
            }
            else
            {
                return ZalriVia.AxisEnum.Z;
            }
        }

        public static ZalriVia.AxisEnum GetBiggestVariation(List<float> accX, List<float> accY, List<float> accZ, ZalriVia.AxisEnum ignoreThisAxis)
        {
            // Variation is max minus min per axis. The ignored axis is set to 0, so it wins only
            // through the tie rule of GetBiggestAxis.
            float xVariation = GetVariation(accX);
            float yVariation = GetVariation(accY);
            float zVariation = GetVariation(accZ);

            switch (ignoreThisAxis)
            {
                case AxisEnum.X:
                    xVariation = 0;
                    break;
                case AxisEnum.Y:
                    yVariation = 0;
                    break;
                case AxisEnum.Z:
                    zVariation = 0;
                    break;
            }

            return GetBiggestAxis(xVariation, yVariation, zVariation);
        }

        private static float GetVariation(List<float> values)
        {
            // An empty list leaves biggest at float.MinValue and smallest at float.MaxValue. Their
            // difference overflows to −infinity, which Abs turns into +infinity.
            float biggest = float.MinValue;
            float smallest = float.MaxValue;
            foreach (float temp in values)
            {
                if (temp < smallest)
                {
                    smallest = temp;
                }
                if (temp > biggest)
                {
                    biggest = temp;
                }
            }
            return Math.Abs(biggest - smallest);
        }
        /// <summary>
        /// Gets the other axis
        /// </summary>
        /// <param name="pitchAxis"></param>
        /// <param name="biggestAxis"></param>
        /// <returns></returns>
        public static AxisEnum GetOtherAxis(AxisEnum pitchAxis, AxisEnum biggestAxis)
        {
            // Returns the first of X, Y and Z that is neither argument. If both arguments name the
            // same axis, the first other axis is chosen: Y and Y give X.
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
        /// <summary>
        /// Returns wether the given axis are normal or not, e.g. pointing in the direction of the pitch
        /// </summary>
        /// <param name="pitchAxis"></param>
        /// <param name="accX"></param>
        /// <param name="accY"></param>
        /// <param name="accZ"></param>
        /// <returns></returns>
        public static bool IsNormalDirection(AxisEnum pitchAxis, List<float> accX, List<float> accY, List<float> accZ)
        {
            // Selects the list for the pitch axis; any value other than Y or Z uses the X list.
            switch (pitchAxis)
            {
                case ZalriVia.AxisEnum.Y:
                    return MathLibrary.IsNormalDirection(accY);
                case ZalriVia.AxisEnum.Z:
                    return MathLibrary.IsNormalDirection(accZ);
                default:
                    return MathLibrary.IsNormalDirection(accX);
            }
        }
        /// <summary>
        /// Goes thors the list of axis and check if the over all direction of the points is normal or not
        /// </summary>
        /// <param name="accX"></param>
        /// <returns></returns>
        private static bool IsNormalDirection(List<float> accX)
        {
            // True when the maximum occurs later in sample order than the minimum, meaning the
            // values rise overall. {1, 5, 3} has its maximum at index 1 and its minimum at index
            // 0, so the result is true.
            int greatest = GetCombinedIndexBiggest(accX, 1);
            int smallest = GetCombinedIndexSmallest(accX, 1);


            return greatest > smallest;
        }

        private static int GetCombinedIndexBiggest(List<float> accX, int numberToCheck)
        {
            // Keeps the numberToCheck largest values seen, sorted ascending so slot 0 holds the
            // smallest kept value. A new value replaces slot 0 when it is larger, and the array is
            // re-sorted together with its indexes. The sum of the kept indexes is returned; with a
            // count of 1 that is the index of the first maximum.
            float[] accHighest = new float[numberToCheck];
            for (int i = 0; i < accHighest.Length; i++)
            {
                accHighest[i] = float.MinValue;
            }
            int[] indexes = new int[numberToCheck];
            for (int i = 0; i < accX.Count; i++)
            {
                bool notHighEnough = false;
                for (int n = 0; n < accHighest.Length; n++)
                {
                    if (!(accHighest[n] < accX[i])) { break; }
                    notHighEnough = true;
                }
                if (notHighEnough == true)
                {
                    accHighest[0] = accX[i];
                    indexes[0] = i;
                    Array.Sort(accHighest, indexes);
                }
            }
            return MathLibrary.GetSum(indexes);
        }
        private static int GetCombinedIndexSmallest(List<float> accX, int numberToCheck)
        {
            // Mirror for the smallest values: a value at or below slot 0 replaces it, and after
            // sorting both arrays are reversed so slot 0 again holds the largest kept value.
            // Because equal values also replace, a count of 1 finds the last occurrence of the
            // minimum.
            float[] accSmalles = new float[numberToCheck];
            for (int i = 0; i < accSmalles.Length; i++)
            {
                accSmalles[i] = float.MaxValue;
            }
            int[] indexes = new int[numberToCheck];
            for (int i = 0; i < accX.Count; i++)
            {
                bool notSmallEnough = false;
                for (int n = 0; n < accSmalles.Length; n++)
                {
                    if (accSmalles[n] < accX[i]) { break; }
                    notSmallEnough = true;
                }
                if (notSmallEnough == true)
                {
                    accSmalles[0] = accX[i];
                    indexes[0] = i;
                    Array.Sort(accSmalles, indexes);
                    Array.Reverse(indexes);
                    Array.Reverse(accSmalles);
                }
            }
            return MathLibrary.GetSum(indexes);
        }
        /// <summary>
        /// Descide wether the axis is normal or not
        /// </summary>
        /// <param name="directionNormalPitch"></param>
        /// <param name="biggestAxisPositive"></param>
        /// <returns></returns>
        public static bool IsNormalDirection(bool directionNormalPitch, bool biggestAxisPositive)
        {
            // A negative largest axis flips the pitch result, so (true, false) gives false.
            if (biggestAxisPositive)
            {
                return directionNormalPitch;
            }
            else
            {
                return !directionNormalPitch;
            }
        }

        public static void GetScreenCoordinate(float angleFromMiddleOfScreen, float lengthFromMiddleOfScreen, ref Point point, float meterEqualsPixels)
        {
            // Polar to screen. The angle is measured from straight up, and a positive sine moves
            // the point left because X is subtracted. Length is in meters, scaled by
            // meterEqualsPixels. Angle 0 and 10 m at 5 px/m put the point 50 px above
            // MainMenuForm.MiddleOfDownwardScreen.
            point.X = MainMenuForm.MiddleOfScreen.X - (int)Math.Round(meterEqualsPixels * lengthFromMiddleOfScreen * Convert.ToSingle(Math.Sin(angleFromMiddleOfScreen)), 0);
            point.Y = MainMenuForm.MiddleOfDownwardScreen.Y - (int)Math.Round(meterEqualsPixels * lengthFromMiddleOfScreen * Convert.ToSingle(Math.Cos(angleFromMiddleOfScreen)), 0);
        }

        public static void AddHeightToPoints(ref Point[] points, int toAddHeight)
        {
            // Shifts every point's Y in place; on screen a positive value moves the points down.
            for (int i = 0; i < points.Length; i++)
            {
                points[i].Y = points[i].Y + toAddHeight;
            }
        }

        public static float GetAngleFromCosinusSentence(float lengthA, float lengthB, float lengthC)
        {
            // Law of cosines: the angle between sides A and B, opposite side C. Sides 3, 4, 5 give
            // acos(0) = π/2. Lengths that cannot form a triangle push the ratio outside −1..1, and
            // Acos returns NaN.
            return (float)Math.Acos((Math.Pow(lengthA, 2) + Math.Pow(lengthB, 2) - Math.Pow(lengthC, 2)) / (2 * lengthA * lengthB));
        }

        public static Vector3 GetSidewaysForwardError(Vector3 error, float directionOfBoom)
        {
            // Rotates the XZ part of the error by the boom direction in radians and keeps Y. With
            // direction 0 the result equals the input. With π/2 the input X becomes Z and the
            // input Z becomes −X.
            return new Vector3(0f, error.Y, 0f)
            {
                Z = (float)Math.Sin(directionOfBoom) * error.X + (float)Math.Cos(directionOfBoom) * error.Z,
                X = (float)Math.Cos(directionOfBoom) * error.X + -(float)Math.Sin(directionOfBoom) * error.Z
            };
        }

        public static void GetParallellLine(ref Vector3 firstPoint, ref Vector3 secondPoint, Vector3 originalFirst, Vector3 originalSecond, float moveDistance)
        {
            // The sideways offset is the quarter-turned direction from second to first, flattened
            // and normalized. Both ends move along it by moveDistance, and a negative distance
            // moves the line to the other side. Original (0,0,0) and (0,0,10) turn (0,0,−10) into
            // (10,0,0), so a distance of 2 moves the line to X = 2.
            Vector3 correctionVector = MathLibrary.ChangeDirectionOfVectorNintyDeegres(Vector3.Subtract(originalFirst, originalSecond));
            correctionVector.Y = 0;
            correctionVector.Normalize();
            correctionVector.Scale(moveDistance);
            firstPoint = Vector3.Add(originalFirst, correctionVector);
            secondPoint = Vector3.Add(originalSecond, correctionVector);
        }

        public static Vector3[] GetLineExtensionDirectionVectors(Vector3[] vLocalCopies, float extension)
        {
            // Offsets every edge of the closed polygon vLocalCopies by extension and returns the
            // new corners. Edge i runs from vertex i to vertex i−1, and edge 0 closes the ring
            // from vertex 0 to the last vertex.
            Vector3[][] parellelLinesPlus = new Vector3[vLocalCopies.Length][];
            Vector3[][] parellelLinesMinus = new Vector3[vLocalCopies.Length][];
            for (int i = 0; i < parellelLinesPlus.GetLength(0); i++)
            {
                parellelLinesPlus[i] = new Vector3[2];
                parellelLinesMinus[i] = new Vector3[2];
            }
            for (int i = 0; i < vLocalCopies.Length; i++)//(nextPoint,nextPoint2) (nextPoint,nextPoint3),(nexPerpindicularPoint1,nextPoret),(nexPerpindicularPoint2,nextPoret),(nexPerpindicularPoint3,nextPoret)
            {
                //Wich line do we use, first to second,or second to first?
                Vector3 parellelLine1Plus = new Vector3();
                Vector3 parellelLine2Plus = new Vector3();
                Vector3 parellelLine1Minus = new Vector3();
                Vector3 parellelLine2Minus = new Vector3();
                if (i == 0)
                {
                    GetParallellLine(ref parellelLine1Plus, ref parellelLine2Plus, vLocalCopies[0], vLocalCopies[vLocalCopies.Length - 1], extension);
                    GetParallellLine(ref parellelLine1Minus, ref parellelLine2Minus, vLocalCopies[0], vLocalCopies[vLocalCopies.Length - 1], -extension);
                }
                else
                {
                    GetParallellLine(ref parellelLine1Plus, ref parellelLine2Plus, vLocalCopies[i], vLocalCopies[i - 1], extension);
                    GetParallellLine(ref parellelLine1Minus, ref parellelLine2Minus, vLocalCopies[i], vLocalCopies[i - 1], -extension);
                }

                parellelLinesPlus[i][0] = parellelLine1Plus;
                parellelLinesPlus[i][1] = parellelLine2Plus;

                parellelLinesMinus[i][0] = parellelLine1Minus;
                parellelLinesMinus[i][1] = parellelLine2Minus;
            }
            // Both offset rings are built, and the one whose corner-to-corner perimeter is longer
            // is kept. For a convex polygon that is the ring grown outward.
            double minusLength = CloseGetLengthOfLines(parellelLinesMinus);
            double plussLength = CloseGetLengthOfLines(parellelLinesPlus);
            Vector3[][] parellelLines = parellelLinesPlus;
            if (minusLength > plussLength)
            {
                parellelLines = parellelLinesMinus;
            }
            Vector3 intersectionPoint = new Vector3(0, 0, 0);
            Vector3[] vectorToReturn = new Vector3[vLocalCopies.Length];
            //Now cut corners on combined
            for (int i = 0; i < parellelLines.GetLength(0); i++)
            {
                // Each new corner is where offset edge i meets offset edge i+1, both taken as
                // infinite lines, and the last edge pairs with edge 0. The two edges share vertex
                // i, so corner i is the offset of vertex i.
                if (i == parellelLines.GetLength(0) - 1)
                {
                    IfIntersectReturnIntersectionPointWithLinesExtended(parellelLines[i][0], parellelLines[i][1], parellelLines[0][0], parellelLines[0][1], ref intersectionPoint);

                }
                else
                {
                    IfIntersectReturnIntersectionPointWithLinesExtended(parellelLines[i][0], parellelLines[i][1], parellelLines[i + 1][0], parellelLines[i + 1][1], ref intersectionPoint);
                }

                vectorToReturn[i] = intersectionPoint;
            }
            return vectorToReturn;
        }
        public static bool GetExtensionPluss(Vector3[] vLocalCopies)
        {
            // Same offset construction with a fixed distance of 4. Returns true when the positive
            // offset gives the longer or equal corner ring, and false when the negative one is
            // longer.
            float move = 4;
            Vector3[][] parellelLinesPlus = new Vector3[vLocalCopies.Length][];
            Vector3[][] parellelLinesMinus = new Vector3[vLocalCopies.Length][];
            for (int i = 0; i < parellelLinesPlus.GetLength(0); i++)
            {
                parellelLinesPlus[i] = new Vector3[2];
                parellelLinesMinus[i] = new Vector3[2];
            }
            for (int i = 0; i < vLocalCopies.Length; i++)//(nextPoint,nextPoint2) (nextPoint,nextPoint3),(nexPerpindicularPoint1,nextPoret),(nexPerpindicularPoint2,nextPoret),(nexPerpindicularPoint3,nextPoret)
            {
                //Wich line do we use, first to second,or second to first?
                Vector3 parellelLine1Plus = new Vector3();
                Vector3 parellelLine2Plus = new Vector3();
                Vector3 parellelLine1Minus = new Vector3();
                Vector3 parellelLine2Minus = new Vector3();
                if (i == 0)
                {
                    GetParallellLine(ref parellelLine1Plus, ref parellelLine2Plus, vLocalCopies[0], vLocalCopies[vLocalCopies.Length - 1], move);
                    GetParallellLine(ref parellelLine1Minus, ref parellelLine2Minus, vLocalCopies[0], vLocalCopies[vLocalCopies.Length - 1], -move);
                }
                else
                {
                    GetParallellLine(ref parellelLine1Plus, ref parellelLine2Plus, vLocalCopies[i], vLocalCopies[i - 1], move);
                    GetParallellLine(ref parellelLine1Minus, ref parellelLine2Minus, vLocalCopies[i], vLocalCopies[i - 1], -move);
                }

                parellelLinesPlus[i][0] = parellelLine1Plus;
                parellelLinesPlus[i][1] = parellelLine2Plus;

                parellelLinesMinus[i][0] = parellelLine1Minus;
                parellelLinesMinus[i][1] = parellelLine2Minus;
            }
            double minusLength = CloseGetLengthOfLines(parellelLinesMinus);
            double plussLength = CloseGetLengthOfLines(parellelLinesPlus);
            if (minusLength > plussLength)
            { return false; }
            return true;
        }
        private static double CloseGetLengthOfLines(Vector3[][] parellelLinesMinus)
        {
            // Perimeter of the ring formed by the crossing points of consecutive lines, the last
            // paired with the first, each taken as infinite. A parallel pair leaves that corner at
            // (0,0,0).
            double dTotalLength = 0;
            List<Vector3> dIntersectionPoints = new List<Vector3>();
            for (int i = 0; i < parellelLinesMinus.GetLength(0); i++)
            {
                Vector3 intersectionPoint = new Vector3(0, 0, 0);
                if (i + 1 == parellelLinesMinus.GetLength(0))
                {

                    IfIntersectReturnIntersectionPointWithLinesExtended(parellelLinesMinus[i][1], parellelLinesMinus[i][0], parellelLinesMinus[0][1], parellelLinesMinus[0][0], ref intersectionPoint);

                }
                else
                {
                    IfIntersectReturnIntersectionPointWithLinesExtended(parellelLinesMinus[i][1], parellelLinesMinus[i][0], parellelLinesMinus[i + 1][1], parellelLinesMinus[i + 1][0], ref intersectionPoint);

                }

                dIntersectionPoints.Add(intersectionPoint);
            }
            for (int i = 0; i < dIntersectionPoints.Count; i++)
            {
                if (i + 1 == dIntersectionPoints.Count)
                {
                    dTotalLength += Vector3.Subtract(dIntersectionPoints[0], dIntersectionPoints[i]).Length();
                }
                else
                {
                    dTotalLength += Vector3.Subtract(dIntersectionPoints[i + 1], dIntersectionPoints[i]).Length();
                }
            }
            return dTotalLength;
        }
        /// <summary>
        /// Gets the average of the incoming vectors
        /// </summary>
        /// <param name="vLocalCopies"></param>
        /// <returns></returns>
        private static Vector3 GetAverage(Vector3[] vLocalCopies)
        {
            // Per-component mean through GetAverage(float[]); an empty array gives NaN components.
            float[] x = new float[vLocalCopies.Length];
            float[] y = new float[vLocalCopies.Length];
            float[] z = new float[vLocalCopies.Length];
            for (int i = 0; i < vLocalCopies.Length; i++)
            {
                x[i] = vLocalCopies[i].X;
                y[i] = vLocalCopies[i].Y;
                z[i] = vLocalCopies[i].Z;
            }
            return new Vector3(GetAverage(x), GetAverage(y), GetAverage(z));
        }
        /// <summary>
        /// Calculate wich direction vector to use, and return the corner
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        private static Vector3 GetExtensionPointOfLine(Vector3 from, Vector3 to, float extension)
        {
            //Calculate dirvector
            Vector3 dirVector = Vector3.Subtract(from, to);

            // Returns a point extension units beyond 'to', continuing the XZ direction from 'from'
            // to 'to', with Y taken from 'to'. From (0,0,0) to (1,0,0) with extension 10 gives
            // (11,0,0).
            dirVector.Y = 0;
            dirVector.Normalize();
            dirVector.Scale(extension);
            return Vector3.Subtract(to, dirVector);
        }
        /// <summary>
        /// Creates a surface from a cirumvitral points
        /// </summary>
        /// <param name="toAddZalriViaTriangle"></param>
        /// <param name="toAddCoordinate"></param>
        /// <param name="vLocalCopies"></param>
        public static void CreateSurfaceFromCircumference(ref ToAddZalriViaTriangle toAddZalriViaTriangle, ref ToAddCoordinate toAddCoordinate, Vector3[] vLocalCopies)
        {
            //Start sequentially if four points
            if (vLocalCopies.Length == 4)
            {
                // With four corners the loop runs once and emits the fan (0,1,2) and (0,2,3).
                for (int i = 0; i < vLocalCopies.Length - 3; i++)
                {
                    ZalriViaTriangle _createTriangle = new ZalriViaTriangle();
                    _createTriangle.Number_First_Point = i;
                    _createTriangle.Number_Second_Point = i + 1;
                    _createTriangle.Number_Third_Point = i + 2;
                    toAddZalriViaTriangle.Add(_createTriangle);

                    _createTriangle.Number_First_Point = i;
                    _createTriangle.Number_Second_Point = i + 2;
                    _createTriangle.Number_Third_Point = i + 3;
                    toAddZalriViaTriangle.Add(_createTriangle);
                }
            }
            else
            {
                // With more corners, each vertex i is scored by extending its two edges (towards k
                // = i+1 and h = i−1, wrapped) 10000 units both ways. The score sums the distances
                // from i to where those lines cross the later, non-adjacent edges. Vertices with
                // fewer than two crossings get float.MaxValue.
                float[] averageLengthIntersect = new float[vLocalCopies.Length];
                for (int i = 0; i < vLocalCopies.Length; i++)
                {
                    int k = i + 1;
                    int h = i - 1;
                    GetWithinArray(ref k,vLocalCopies.Length);
                    GetWithinArray(ref h, vLocalCopies.Length);

                    int intersections = 0;
                    //Calculate the two
                    float lengthToClosest = 0;
                    Vector3 interSectionPoint = new Vector3();
                    // j runs from 1 to Length−4, pairing edges (i+j+1, i+j+2) with wraparound; for
                    // five corners only j = 1 runs.
                    for (int j = 1; j < vLocalCopies.Length - 3; j++)
                    {
                        int nextPoint = i + j + 1;
                        int nextPoint2 = i + j + 2;

                        //Dont search if we have appended the line
                        GetWithinArray(ref nextPoint, vLocalCopies.Length);
                        GetWithinArray(ref nextPoint2, vLocalCopies.Length);

                        // The first point lies 10000 past k and the second 10000 past i, so the
                        // test segment is edge i–k stretched far in both directions.
                        if (MathLibrary.IfIntersectReturnIntersectionPoint(GetExtensionPointOfLine(vLocalCopies[i], vLocalCopies[k], 10000), GetExtensionPointOfLine(vLocalCopies[k], vLocalCopies[i], 10000)
                            , vLocalCopies[nextPoint], vLocalCopies[nextPoint2], ref interSectionPoint))
                        {

                            intersections++;
                            lengthToClosest += Vector3.Subtract(vLocalCopies[i], interSectionPoint).Length();

                        }


                        if (MathLibrary.IfIntersectReturnIntersectionPoint(GetExtensionPointOfLine(vLocalCopies[i], vLocalCopies[h], 10000), GetExtensionPointOfLine(vLocalCopies[h], vLocalCopies[i], 10000)
                            , vLocalCopies[nextPoint], vLocalCopies[nextPoint2], ref interSectionPoint))
                        {

                            intersections++;
                            lengthToClosest += Vector3.Subtract(vLocalCopies[i], interSectionPoint).Length();

                        }

                    }
                    if (intersections > 1)
                    {
                        averageLengthIntersect[i] = lengthToClosest;
                    }
                    else
                        averageLengthIntersect[i] = float.MaxValue;
                }
                // The lowest score picks the fan apex. Ties, and the case where every score is
                // float.MaxValue, pick the earliest index.
                int itemToUse = GetSmallestItem(averageLengthIntersect);

                // Four fan triangles are emitted around the apex a, with indexes wrapped into
                // range: (a, a−1, a−2), (a, a+1, a+2), (a, a+2, a+3), (a, a+3, a+4). For six
                // corners and apex 0 these are (0,5,4), (0,1,2), (0,2,3) and (0,3,4).
                ZalriViaTriangle _createTriangle2 = new ZalriViaTriangle();
                _createTriangle2.Number_First_Point = itemToUse;
                _createTriangle2.Number_Second_Point = itemToUse - 1;
                _createTriangle2.Number_Third_Point = itemToUse - 2;
                GetWithinArray(ref _createTriangle2.Number_First_Point, vLocalCopies.Length);
                GetWithinArray(ref _createTriangle2.Number_Second_Point, vLocalCopies.Length);
                GetWithinArray(ref _createTriangle2.Number_Third_Point, vLocalCopies.Length);

                toAddZalriViaTriangle.Add(_createTriangle2);

                _createTriangle2.Number_First_Point = itemToUse;
                _createTriangle2.Number_Second_Point = itemToUse + 1;
                _createTriangle2.Number_Third_Point = itemToUse + 2;
                GetWithinArray(ref _createTriangle2.Number_First_Point, vLocalCopies.Length);
                GetWithinArray(ref _createTriangle2.Number_Second_Point, vLocalCopies.Length);
                GetWithinArray(ref _createTriangle2.Number_Third_Point, vLocalCopies.Length);

                toAddZalriViaTriangle.Add(_createTriangle2);

                _createTriangle2.Number_First_Point = itemToUse;
                _createTriangle2.Number_Second_Point = itemToUse + 2;
                _createTriangle2.Number_Third_Point = itemToUse + 3;
                GetWithinArray(ref _createTriangle2.Number_First_Point, vLocalCopies.Length);
                GetWithinArray(ref _createTriangle2.Number_Second_Point, vLocalCopies.Length);
                GetWithinArray(ref _createTriangle2.Number_Third_Point, vLocalCopies.Length);

                toAddZalriViaTriangle.Add(_createTriangle2);


                _createTriangle2.Number_First_Point = itemToUse;
                _createTriangle2.Number_Second_Point = itemToUse + 3;
                _createTriangle2.Number_Third_Point = itemToUse + 4;
                GetWithinArray(ref _createTriangle2.Number_First_Point, vLocalCopies.Length);
                GetWithinArray(ref _createTriangle2.Number_Second_Point, vLocalCopies.Length);
                GetWithinArray(ref _createTriangle2.Number_Third_Point, vLocalCopies.Length);

                toAddZalriViaTriangle.Add(_createTriangle2);

            }
        }

        private static int GetSmallestItem(float[] averageLengthIntersect)
        {
            // Returns the index of the first strict minimum; when every entry is float.MaxValue it
            // returns 0.
            float lowest = float.MaxValue;
            int itemToReturn = 0;
            for (int i = 0; i < averageLengthIntersect.Length; i++)
            {
                if (averageLengthIntersect[i] < lowest)
                {
                    lowest = averageLengthIntersect[i];
                    itemToReturn = i;
                }
            }
            return itemToReturn;
        }

        private static void GetWithinArray(ref int lineFromPointToCheck1,int arrayLength)
        {
            // Wraps an index into 0..arrayLength−1 by whole turns: with length 6, −1 gives 5 and 7
            // gives 1.
            while (lineFromPointToCheck1 < 0)
            {
                lineFromPointToCheck1 = lineFromPointToCheck1 + arrayLength;
            }
            while (lineFromPointToCheck1 >= arrayLength)
            {
                lineFromPointToCheck1 = lineFromPointToCheck1 - arrayLength;
            }
        }
        /// <summary>
        /// Gets the average of a n array
        /// </summary>
        /// <param name="fIncoming"></param>
        /// <returns></returns>
        public static float GetAverage(float[] fIncoming)
        {
            // Mean in float; an empty array gives 0/0, which is NaN.
            float iElementsTemp = fIncoming.Length;
            float iTotalTemp = 0;
            for (int iInt = 0; iInt < fIncoming.Length; iInt++)
            {
                iTotalTemp = iTotalTemp + fIncoming[iInt];
            }
            return iTotalTemp / iElementsTemp;
        }
        public static float GetAverage(List<float> fIncoming)
        {
            // List version of the float mean, with the same NaN for an empty list.
            float iElementsTemp = fIncoming.Count;
            float iTotalTemp = 0;
            for (int iInt = 0; iInt < fIncoming.Count; iInt++)
            {
                iTotalTemp = iTotalTemp + fIncoming[iInt];
            }
            return iTotalTemp / iElementsTemp;
        }
        /// <summary>
        /// Gets the average of an ushort array
        /// </summary>
        /// <param name="incoming"></param>
        /// <returns></returns>
        public static ushort GetAverage(ushort[] incoming)
        {
            // The mean is computed in float and converted with Convert.ToUInt16, which rounds half
            // to even: {2, 3} gives 2. An empty array produces NaN, and the conversion then throws
            // OverflowException.
            float iElementsTemp = incoming.Length;
            float iTotalTemp = 0;
            for (int i = 0; i < incoming.Length; i++)
            {
                iTotalTemp = iTotalTemp + incoming[i];
            }
            return Convert.ToUInt16(iTotalTemp / iElementsTemp);
        }
        /// <summary>
        /// Gets the average of a n array
        /// </summary>
        /// <param name="fIncoming"></param>
        /// <returns></returns>
        public static double GetAverage(double[] fIncoming)
        {
            // Running sum in double; an empty array gives NaN.
            double iElementsTemp = fIncoming.Length;
            double iTotalTemp = 0;
            for (int iInt = 0; iInt < fIncoming.Length; iInt++)
            {
                iTotalTemp = iTotalTemp + fIncoming[iInt];
            }
            return iTotalTemp / iElementsTemp;
        }

        /// <summary>
        /// Puts a given angle in rad between 0 and 360
        /// </summary>
        /// <param name="fAngleIncoming"></param>
        /// <returns></returns>
        public static float GetAngleInRadToBetweenZeroAndTreeSixty(float fAngleIncoming)
        {
            // Works in radians. Results lie in 0..2π, and exactly 2π is kept as it is because the
            // upper test is strict. 7 becomes 0.717 and −1 becomes 5.283. NaN passes through
            // unchanged.
            while (fAngleIncoming > 2f * (float)Math.PI)
            {
                fAngleIncoming -= 2f * (float)Math.PI;
            }
            while (fAngleIncoming < 0)
            {
                fAngleIncoming += 2f * (float)Math.PI;
            }
            return fAngleIncoming;
        }

        /// <summary>
        /// Puts a given angle in rad between 0 and 360
        /// </summary>
        /// <param name="fAngleIncoming"></param>
        /// <returns></returns>
        public static float GetAngleInDegToBetweenZeroAndTreeSixty(float fAngleIncoming)
        {
            // Degrees into 0..360, keeping 360 itself: −90 gives 270 and 725 gives 5.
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
        /// Puts a given angle in rad between zero and tree six
        /// </summary>
        /// <param name="fAngleIncoming"></param>
        /// <returns></returns>
        public static double GetAngleInDegToBetweenZeroAndTreeSixty(double fAngleIncoming)
        {
            // Double twin of the degree wrap; 400.5 gives 40.5.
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
        /// Puts a given angle in rad between -180 and 180
        /// </summary>
        /// <param name="fAngleIncoming"></param>
        public static float GetAngleToBetweenMinus180And180(float fAngleIncoming)
        {
            // Radians into −π..π, keeping both ends: 4 gives −2.283.
            while (fAngleIncoming > (float)Math.PI)
            {
                fAngleIncoming -= 2f * (float)Math.PI;
            }
            while (fAngleIncoming < -(float)Math.PI)
            {
                fAngleIncoming += 2f * (float)Math.PI;
            }
            return fAngleIncoming;
        }
        public static float GetAngleToBetweenMinus180And180Deegrees(float fAngleIncoming)
        {
            // Degrees into −180..180: 190 gives −170 and −200 gives 160.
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
        public static double GetAngleToBetweenMinus180And180Deegrees(double fAngleIncoming)
        {
            // Double twin of the degree wrap; 540 gives 180, since the upper test is strict.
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
        public static double GetAngleToBetweenMinus180And180(double fAngleIncoming)
        {
            // Radians into −π..π in double: 3π/2 gives −π/2.
            while (fAngleIncoming > Math.PI)
            {
                fAngleIncoming -= 2 * Math.PI;
            }
            while (fAngleIncoming < -Math.PI)
            {
                fAngleIncoming += 2 * Math.PI;
            }
            return fAngleIncoming;
        }

        /// <summary>
        /// Checks and returns if the two lines intersect, and if yes, return the points. Does not check length
        /// </summary>
        /// <param name="P1"></param>
        /// <param name="P2"></param>
        /// <param name="P3"></param>
        /// <param name="P4"></param>
        /// <param name="_newPoint"></param>
        /// <returns></returns>
        public static bool IfIntersectReturnIntersectionPoint(Vector3 P4_BP, Vector3 P5_BT, Vector3 P1, Vector3 P2, ref Vector3 vInterSectionPoint)
        {
            // P4_BP–P5_BT is an infinite line in XZ and P1–P2 a segment, using the same normal
            // construction as IfIntersectsWithoutExceedingLength. A crossing is reported only on
            // the segment, where t runs from 0 at P2 to 1 at P1. A line along Z through (0,0) and
            // a segment from (5,5) to (−5,5) give n = (1,0,0), denom2 = 10, t = 0.5 and the point
            // (0,5).
            float denom = P4_BP.Z - P5_BT.Z;
            float temp = P4_BP.X - P5_BT.X;

            bool denomEqu0 = Math.Abs(temp) < .000001f;
            bool tempEqu0 = Math.Abs(denom) < .000001f;

            Vector3 n = new Vector3(0, 0, 1);  // a normal vector of the segment

            if ((denomEqu0) & (tempEqu0))
            {
                return false;  // i.e. - point on the line
            }
            else
            {
                if (!tempEqu0)
                {
                    if (denomEqu0)
                    {
                        n.X = 1;
                        n.Z = 0;
                    }
                    else
                    {
                        n.Z = 1;

                        n.X = -denom / temp;
                    }
                }
            }

            float denom2 = Vector3.Dot(n, (P1 - P2));

            if (denom2 != 0)
            {   // segment and ray is not parallel
                float t = Vector3.Dot(n, (P4_BP - P2)) / denom2;

                if (t >= 0 & t <= 1)
                {   // i.e. - intersects with the segment
                    vInterSectionPoint.Z = P2.Z + t * (P1.Z - P2.Z);
                    vInterSectionPoint.Y = P2.Y + t * (P1.Y - P2.Y);
                    vInterSectionPoint.X = P2.X + t * (P1.X - P2.X);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
                return false;

        }

        public static bool IfOverlaps(Vector3 P4_BP, Vector3 P5_BT, Vector3 P1, Vector3 P2)
        {
            // bp = P4
            // bt = P5
            //Line ab = point P4 - P5; 
            float denom = P4_BP.Z - P5_BT.Z;
            float temp = P4_BP.X - P5_BT.X;

            bool denomEqu0 = Math.Abs(temp) < .000001f;
            bool tempEqu0 = Math.Abs(denom) < .000001f;

            Vector3 n = new Vector3(0, 0, 1); // a normal vector of the segment

            if (denomEqu0 & tempEqu0)
            {
                return false; // i.e. - point on the line
            }
            else
            {
                if (!tempEqu0)
                {
                    if (denomEqu0)
                    {
                        n.X = 1;
                        n.Z = 0;
                    }
                    else
                    {
                        n.Z = 1;
                        n.X = -denom / temp;
                    }
                }
            }

            float denom2 = Vector3.Dot(n, (P1 - P2));

            if (denom2 != 0)
            {  // segment and ray is not parallel
                //Her følger den samme som sqrt((bp^2)-(bt^2))). So.. if bp > bt... there will be a reflection returned. kinda like B*cos(gamma)
                float t = Vector3.Dot(n, (P4_BP - P2)) / denom2;
                // Open bounds, unlike the closed 0..1 of the intersection method: touching exactly
                // at a segment end is not an overlap, and no point is returned.
                if (t > 0 & t < 1)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Same construction without the 0..1 check, so both lines are infinite and any
        /// non-parallel pair yields a point. The polygon offset code uses it to meet offset edges
        /// beyond their ends.
        /// </summary>
        public static bool IfIntersectReturnIntersectionPointWithLinesExtended(Vector3 P4_BP, Vector3 P5_BT, Vector3 P1, Vector3 P2, ref Vector3 vInterSectionPoint)
        {
            float denom = P4_BP.Z - P5_BT.Z;
            float temp = P4_BP.X - P5_BT.X;

            bool denomEqu0 = Math.Abs(temp) < .000001f;
            bool tempEqu0 = Math.Abs(denom) < .000001f;

            Vector3 n = new Vector3(0, 0, 1);  // a normal vector of the segment

            if ((denomEqu0) & (tempEqu0))
            {
                return false;  // i.e. - point on the line
            }
            else
            {
                if (!tempEqu0)
                {
                    if (denomEqu0)
                    {
                        n.X = 1;
                        n.Z = 0;
                    }
                    else
                    {
                        n.Z = 1;
                        n.X = -denom / temp;
                    }
                }
            }

            float denom2 = Vector3.Dot(n, (P1 - P2));

            if (denom2 != 0)
            {   // segment and ray is not parallel
                float t = Vector3.Dot(n, (P4_BP - P2)) / denom2;
                vInterSectionPoint.Z = P2.Z + t * (P1.Z - P2.Z);
                vInterSectionPoint.Y = P2.Y + t * (P1.Y - P2.Y);
                vInterSectionPoint.X = P2.X + t * (P1.X - P2.X);

                return true;
            }
            else
                return false;
        }

        public static bool IfIntersectReturnIntersectionPoint(dVector3 P4_BP, dVector3 P5_BT, dVector3 P1, dVector3 P2, ref dVector3 vInterSectionPoint)
        {
            // Plan (XY) version, with roles swapped: denom is the X difference and temp the Y
            // difference. n is (1, −dX/dY) in general, (0,1) for a line along X, and stays (1,0)
            // for a line along Y.
            double denom = P4_BP.X - P5_BT.X;
            double temp = P4_BP.Y - P5_BT.Y;

            bool denomEqu0 = Math.Abs(temp) < .000001d;
            bool tempEqu0 = Math.Abs(denom) < .000001d;

            dVector3 n = new dVector3(1, 0, 0);  // a normal vector of the segment

            if ((denomEqu0) & (tempEqu0))
            {
                return false;  // i.e. - point on the line
            }
            else
            {
                if (!tempEqu0)
                {
                    if (denomEqu0)
                    {
                        n.Y = 1;
                        n.X = 0;
                    }
                    else
                    {
                        n.X = 1;

                        n.Y = -denom / temp;
                    }
                }
            }

            double denom2 = dVector3.DotProduct(n, dVector3.Subtract(P1, P2));

            if (denom2 != 0)
            {   // segment and ray is not parallel
                double t = dVector3.DotProduct(n, dVector3.Subtract(P4_BP, P2)) / denom2;

                if (t >= 0d & t <= 1d)
                {   // i.e. - intersects with the segment
                    // Z of the result is interpolated along the segment from P2 to P1; the
                    // infinite line's Z plays no part.
                    vInterSectionPoint.X = P2.X + t * (P1.X - P2.X);
                    vInterSectionPoint.Z = P2.Z + t * (P1.Z - P2.Z);
                    vInterSectionPoint.Y = P2.Y + t * (P1.Y - P2.Y);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
                return false;



        }

        /// <summary>
        /// returns true if line intersect, and heigth, should be used to return coordinates rather than this
        /// </summary>
        /// <param name="P1"></param>
        /// <param name="P2"></param>
        /// <param name="P3"></param>
        /// <param name="P4"></param>
        /// <param name="_newPoint"></param>
        /// <returns></returns>
        public static bool IfIntersectReturnIntersectionPoint(float[,] fArrayIncoming, float fSideWaysDist, float fHeightDiff, ref float fHeight, float fHeightAtZero)
        {
            // Column 0 holds ascending sideways distances and column 1 heights. Between 0 and the
            // first entry, the height runs linearly from fHeightAtZero at 0 to the first entry,
            // and fHeightDiff is then added.
            bool bBoolean = false;

            if (fArrayIncoming.GetLength(0) > 0)
            {
                if (0 <= fSideWaysDist && fArrayIncoming[0, 0] >= fSideWaysDist)
                {
                    fHeight = -(fArrayIncoming[0, 1] - fHeightAtZero) * (fArrayIncoming[0, 0] - (fSideWaysDist)) / (fArrayIncoming[0, 0]) + fArrayIncoming[0, 1] + fHeightDiff;
                    return true;
                }
            }
            // Otherwise the first pair of entries that brackets the distance gives y2 −
            // (y2−y1)(x2−s)/(x2−x1). Entries (1,10) and (3,14), distance 2 and diff 0.5 give 14 −
            // 4·1/2 + 0.5 = 12.5.
            for (int i = 0; i < fArrayIncoming.GetLength(0) - 1; i++)
            {
                if ((fArrayIncoming[i, 0] <= fSideWaysDist) && (fArrayIncoming[i + 1, 0] >= fSideWaysDist))
                {
                    bBoolean = true;
                    float y2 = fArrayIncoming[i + 1, 1];
                    float y1 = fArrayIncoming[i, 1];
                    float x2 = fArrayIncoming[i + 1, 0];
                    float x1 = fArrayIncoming[i, 0];
                    fHeight = -(y2 - y1) * (x2 - fSideWaysDist) / (x2 - x1) + y2 + fHeightDiff;
                    break;
                }
            }

            // False leaves fHeight as the caller passed it.
            return bBoolean;
        }
        /// <summary>
        /// returns true if line intersect, and heigth, should be used to return coordinates rather than this
        /// </summary>
        /// <param name="P1"></param>
        /// <param name="P2"></param>
        /// <param name="P3"></param>
        /// <param name="P4"></param>
        /// <param name="_newPoint"></param>
        /// <returns></returns>
        public static bool IfIntersectReturnIntersectionPoint(float[] fSideWaysValues, float[] fHeightValues, float fSideWaysDist, float fHeightDiff, ref float fHeight)
        {
            // Same interpolation over two parallel arrays, without the special case from zero to
            // the first entry; the first bracketing pair wins, and false leaves fHeight unchanged.
            bool bBoolean = false;

            for (int i = 0; i < fSideWaysValues.Length - 1; i++)
            {
                if ((fSideWaysValues[i] <= fSideWaysDist) && (fSideWaysValues[i + 1] >= fSideWaysDist))
                {
                    bBoolean = true;
                    float y2 = fHeightValues[i + 1];
                    float y1 = fHeightValues[i];
                    float x2 = fSideWaysValues[i + 1];
                    float x1 = fSideWaysValues[i];
                    fHeight = -(y2 - y1) * (x2 - fSideWaysDist) / (x2 - x1) + y2 + fHeightDiff;
                    break;
                }
            }
            return bBoolean;
        }

        public static double GetAngleX(dVector3_W_Profilenumber dStartIncoming, dVector3_W_Profilenumber dEndIncoming)
        {
            // atan of dY/dX, limited to −π/2..π/2. The dVector3 overload below uses Atan2 and
            // covers the full −π..π.
            return Math.Atan((dEndIncoming.dCoordinate.Y - dStartIncoming.dCoordinate.Y) / (dEndIncoming.dCoordinate.X - dStartIncoming.dCoordinate.X));
        }
        public static double GetAngleX(dVector3 dStartIncoming, dVector3 dEndIncoming)
        {
            // Full-range angle from +X towards +Y in the plan; an end straight below the start
            // gives −π/2.
            return Math.Atan2((dEndIncoming.Y - dStartIncoming.Y) , (dEndIncoming.X - dStartIncoming.X));
        }

        public static void ChangeDirectionOfVectorNintyDeegres(ref Vector3 vIncoming)
        {
            // Quarter turn in XZ keeping Y, (x, y, z) → (−z, y, x): (1,0,0) becomes (0,0,1).
            vIncoming = new Vector3(-vIncoming.Z, vIncoming.Y, vIncoming.X);
        }

        public static Vector3 ChangeDirectionOfVectorNintyDeegres(Vector3 vIncoming)
        {
            // Returning form of the same XZ quarter turn; the argument is a copy and stays
            // unchanged.
            return new Vector3(-vIncoming.Z, vIncoming.Y, vIncoming.X);
        }

        public static void ChangeDirectionOfVectorNintyDeegres(ref dVector3 vIncoming)
        {
            // Quarter turn in XY keeping Z, (x, y) → (y, −x): (1,0) becomes (0,−1). This is the
            // opposite sense to the Vector3 overloads within their planes.
            vIncoming = new dVector3(vIncoming.Y, -vIncoming.X, vIncoming.Z);
        }


        /// <summary>
        /// Gives the grade in % from the coordinates from last to first
        /// </summary>
        /// <param name="vStartIncoming"></param>
        /// <param name="dCoordinatesIncoming"></param>
        /// <param name="dEndIncoming"></param>
        /// <returns></returns>
        public static float GetGradeFromCoordinates(Vector3 vStartPoint, Vector3 vEndPoint)
        {
            // Returns atan of rise over XZ run, an angle in radians, while the dVector3 overload
            // returns the plain ratio. Rise 1 over run 100 gives 0.0099997 here and 0.01 there.
            return (float)Math.Atan((vEndPoint.Y - vStartPoint.Y) / dVector3.LengthXZ(Vector3.Subtract(vEndPoint, vStartPoint)));
        }
        /// <summary>
        /// Gives the grade in % from the coordinates from last to first
        /// </summary>
        /// <param name="vStartIncoming"></param>
        /// <param name="dCoordinatesIncoming"></param>
        /// <param name="dEndIncoming"></param>
        /// <returns></returns>
        public static float GetGradeFromCoordinates(dVector3 vStartPoint, dVector3 vEndPoint)
        {
            // Z is the height axis for dVector3; equal plan positions divide by zero.
            return (float)((vEndPoint.Z - vStartPoint.Z) / dVector3.Subtract(vEndPoint, vStartPoint).LengthXY());
        }
        public static float GetGradeFromCoordinates(Vector3_W_Profilenumber vStartPoint, Vector3_W_Profilenumber vEndPoint)
        {
            // The point with the larger profile number counts as the end, so the sign follows
            // profile order; the run is unsigned.
            if (vEndPoint.dProfileNumber > vStartPoint.dProfileNumber)
                return (float)Math.Atan((vEndPoint.dCoordinate.Y - vStartPoint.dCoordinate.Y) / dVector3.LengthXZ(Vector3.Subtract(vEndPoint.dCoordinate, vStartPoint.dCoordinate)));
            else
                return (float)Math.Atan((vStartPoint.dCoordinate.Y - vEndPoint.dCoordinate.Y) / dVector3.LengthXZ(Vector3.Subtract(vEndPoint.dCoordinate, vStartPoint.dCoordinate)));
        }
        /// <summary>
        /// Gets the direction in degrees, -180 to 180 based on coordinates
        /// </summary>
        /// <param name="vStartIncoming"></param>
        /// <param name="dCoordinatesIncoming"></param>
        /// <param name="dEndIncoming"></param>
        /// <returns></returns>
        public static float GetDirectionFromCoordinates(dVector3 vStartPointIncoming)
        {
            // Angle of the vector itself, from +X towards +Y, in radians from −π to π.
            return (float)Math.Atan2(vStartPointIncoming.Y, vStartPointIncoming.X);
        }
        public static float GetDirectionFromCoordinates(Vector3 vStartPointIncoming)
        {
            // The Vector3 form measures from +Z towards +X instead.
            return (float)Math.Atan2(vStartPointIncoming.X, vStartPointIncoming.Z);
        }

        /// <summary>
        /// ReturnsHeight at a point XZ, from a line formed from 2 points
        /// </summary>
        /// <param name="XZCoordinate"></param>
        /// <param name="vFirstCoordinate"></param>
        /// <param name="vSecondCoordinate"></param>
        /// <returns></returns>
        private static float GetHeightFromXZ(Vector3 XZCoordinate, Vector3 vFirstCoordinate, Vector3 vSecondCoordinate)
        {
            // Height by unsigned XZ distance from the first coordinate. Heights 10 and 20 twenty
            // units apart, with the point 5 from the first, give 12.5. A point behind the first is
            // treated as ahead of it.
            return vFirstCoordinate.Y + (vSecondCoordinate.Y - vFirstCoordinate.Y) * dVector3.DistanceFromXZ(XZCoordinate, vFirstCoordinate) / dVector3.DistanceFromXZ(vSecondCoordinate, vFirstCoordinate);
        }
        #region C# Zedtemel

        public static double GetHeight(double xCoordinateIncoming, double yCoordinateIncoming, double xCoordinatePoint1Incoming, double yCoordinatePoint1Incoming, double zCoordinatePoint1Incoming,
            double xCoordinatePoint2Incoming, double yCoordinatePoint2Incoming, double zCoordinatePoint2Incoming)
        {
            // Same rule for plain doubles in XY with Z as height: z1 + (z2 − z1)·d(p, p1)/d(p2,
            // p1). Equal end positions divide by zero.
            return zCoordinatePoint1Incoming + (zCoordinatePoint2Incoming - zCoordinatePoint1Incoming) * MathLibrary.HorDist(xCoordinateIncoming, yCoordinateIncoming, xCoordinatePoint1Incoming, yCoordinatePoint1Incoming)
                   / MathLibrary.HorDist(xCoordinatePoint2Incoming, yCoordinatePoint2Incoming, xCoordinatePoint1Incoming, yCoordinatePoint1Incoming);
        }


        #endregion
    }
}
