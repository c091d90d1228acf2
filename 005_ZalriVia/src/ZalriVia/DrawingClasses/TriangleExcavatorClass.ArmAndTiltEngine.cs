/*
 * Builds vertex and triangle lists for two machine parts and appends them to the shared coordinate
 * and triangle collections passed in by the caller. Both methods read iNumberAdded before adding
 * anything and use it as the start index. They then add vertices in a fixed order and number each
 * triangle as that start plus fixed offsets, so the vertex order and the triangle numbering must
 * always be changed together. The arm method picks its shape from the selected GNSS mode: two
 * joined rings for wheel-loader modes, nothing for dozer and dredger modes, and an extruded
 * 15-point outline for every other mode. The tilt method adds a tapered eight-point block, but
 * only when drawImageClass is set.
 */
using System;
using Microsoft.DirectX;
using ZalriVia.DrawingClasses;
using ZalriVia.Common.Logging;

using ZalriVia.DrawingClasses.HelpFullClasses;
using Microsoft.DirectX.Direct3D;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.DrawingClasses
{
    public partial class TriangleExcavatorClass
    {
        //*******************************************************************************************
        private void AddArmCoordinatesAndTriangles(ToAddExcavatorCoordinate toAddExcavatorCoordinateIncoming, ToAddExcavatorTriangle toAddExcavatorTriangleIncoming)
	    {
            // this is the Excavator**************
            MachinePart machinePart = MachinePart.Arm;

		    Vector3 vRelativeVector = new Vector3(0.0f, 0.0f, 0.0f);

		    // Index that the first coordinate added here will receive. Every triangle point number
		    // below is this value plus an offset, which assumes each Add call advances
		    // iNumberAdded by exactly one.
		    int iCounter = toAddExcavatorCoordinateIncoming.iNumberAdded;

		    // One triangle instance is reused for every Add. Fields that are not reassigned keep
		    // their last values, such as the part and often the brush.
		    ExcavatorTriangle _excavatorTriangle = new ExcavatorTriangle(); // für Drehbagger

            // The mode alone decides which geometry is added. The dozer and dredger modes add
            // nothing, so both collections stay unchanged.
            switch (mainMenuForm.SelectedMode)
            {
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:

                    // Wheel-loader geometry is tagged LeftBelt rather than Arm and is later drawn
                    // with BeltBrush.
                    machinePart = MachinePart.LeftBelt;
                    // Counts the points of the first ring only. The second ring repeats the same
                    // float angle sequence, so it gets the same count N. Layout: iCounter and
                    // iCounter+1 are the two centres, iCounter+2 to iCounter+N+1 is ring one, and
                    // iCounter+N+2 to iCounter+2N+1 is ring two.
                    int iAllCoordinatesFrontPart = 0;

                    float fPositionOnBarrel;
                    float iLenghtAngleOnBarrel;
                    // π/16 gives 32 steps per full turn.
                    const float fAngleStep = (float)Math.PI / 16;

                    // Ring radius is half of fBoomOff_YLength. With fBoomOff_YLength = 2 the
                    // radius is 1 and the ring centre sits at y = -2 + 1 = -1.
                    fPositionOnBarrel = (float)fBoomOff_YLength / 2;
                    iLenghtAngleOnBarrel = 0;

                    // Centre points come first, one per ring. The rings lie in planes at x =
                    // fBelt_Side_Adjusted ± 0.3·fBoomOff_YLength, so they are 0.6·fBoomOff_YLength
                    // apart.
                    vRelativeVector = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted,
                                                       -fBoomOff_YLength + fPositionOnBarrel,
                                                        fBoomLength * 0.1f);
                    toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                    vRelativeVector = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted,
                                                       -fBoomOff_YLength + fPositionOnBarrel,
                                                        fBoomLength * 0.1f);
                    toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);

                    // Runs one step past a full turn. With exact steps, k·π/16 for k = 0 to 33
                    // gives 34 points, and the last one overlaps the second. Float accumulation in
                    // the angle can change the final comparison, which is why the count is
                    // measured here rather than fixed.
                    while (iLenghtAngleOnBarrel <= 2 * Math.PI + fAngleStep)
                    {
                        // Point on a circle in the y–z plane around (y = -fBoomOff_YLength + r, z
                        // = 0.1·fBoomLength). With r = 1 and a centre of y = -1, z = z0: angle 0
                        // gives (-1, z0-1), π/2 gives (-2, z0), and π gives (-1, z0+1).
                        vRelativeVector = new Vector3(0.3f * fBoomOff_YLength + fBelt_Side_Adjusted,
                                                           -fBoomOff_YLength + fPositionOnBarrel - fPositionOnBarrel * (float) Math.Sin(iLenghtAngleOnBarrel),
                                                            fBoomLength * 0.1f - fPositionOnBarrel * (float)Math.Cos(iLenghtAngleOnBarrel)
                                                           );
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        iLenghtAngleOnBarrel += fAngleStep;
                        iAllCoordinatesFrontPart += 1;
                    }
                    // Reset so that the second ring uses exactly the same angles, and so the same
                    // point count, as the first.
                    iLenghtAngleOnBarrel = 0;
                    while(iLenghtAngleOnBarrel <= 2 * Math.PI + fAngleStep)
                    {
                        vRelativeVector = new Vector3(-0.3f * fBoomOff_YLength + fBelt_Side_Adjusted,
                            -fBoomOff_YLength + fPositionOnBarrel - fPositionOnBarrel * (float)Math.Sin(iLenghtAngleOnBarrel),
                            fBoomLength * 0.1f - fPositionOnBarrel * (float)Math.Cos(iLenghtAngleOnBarrel)
                            );
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        iLenghtAngleOnBarrel += fAngleStep;
                    }

                    // Fresh triangle for the belt. Its part is set once and reused by every
                    // triangle below.
                    _excavatorTriangle = new ExcavatorTriangle();
                    _excavatorTriangle.machinePart = machinePart;
                    // Fan from the first centre across consecutive ring-one points, giving N-1
                    // triangles. With i = N-2 the highest index used is iCounter+N+1, the last
                    // ring-one point.
                    for (int i = 0; i < iAllCoordinatesFrontPart - 1; i++)
                    {
                        _excavatorTriangle.Number_First_Point = iCounter;
                        _excavatorTriangle.Number_Second_Point = iCounter + i + 3;
                        _excavatorTriangle.Number_Third_Point = iCounter + i + 2;
                        _excavatorTriangle.TriangleBrush = BeltBrush;
                        _excavatorTriangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(_excavatorTriangle);

                        // Same fan for the second centre. Offsetting by N moves each ring-one
                        // index onto its ring-two counterpart, and the highest index reached is
                        // iCounter+2N+1.
                        _excavatorTriangle.Number_First_Point =  iCounter + 1;
                        _excavatorTriangle.Number_Second_Point = iCounter + i + iAllCoordinatesFrontPart + 3;
                        _excavatorTriangle.Number_Third_Point =  iCounter + i + iAllCoordinatesFrontPart + 2;
                        _excavatorTriangle.TriangleBrush = BeltBrush;
                        _excavatorTriangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(_excavatorTriangle);

                    }


                    // Side band joining the two rings. Each step covers ring-one points i+2 and
                    // i+3 and ring-two points i+N+2 and i+N+3 with two triangles, for i from 0 to
                    // N-3.
                    for (int i = 0; i < iAllCoordinatesFrontPart - 2; i++)
                    {
                        _excavatorTriangle.Number_First_Point = iCounter + i + 2;
                        _excavatorTriangle.Number_Second_Point = iCounter + i + 3;
                        _excavatorTriangle.Number_Third_Point =  iCounter + i + iAllCoordinatesFrontPart + 2;
                        _excavatorTriangle.TriangleBrush = BeltBrush;
                        _excavatorTriangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(_excavatorTriangle);


                        // Second triangle of the quad, sharing the edge from ring-one point i+3 to
                        // ring-two point i+N+2 with the triangle above.
                        _excavatorTriangle.Number_First_Point = iCounter + i + iAllCoordinatesFrontPart + 3;
                        _excavatorTriangle.Number_Second_Point = iCounter + i + 3;
                        _excavatorTriangle.Number_Third_Point = iCounter + i + iAllCoordinatesFrontPart + 2;
                        _excavatorTriangle.TriangleBrush = BeltBrush;
                        _excavatorTriangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(_excavatorTriangle);
                    }
                    break;

                    
                // These modes add no vertices or triangles. iNumberAdded is left as it was, so
                // later parts keep their numbering.
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.DemoDredger:
                case GNSSMode.Dredger:
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    break;

                default:
                    // Default mode: the arm is an outline of 15 points extruded across its width.
                    machinePart = MachinePart.Arm;
                    // First of 15 outline points on the plane x = +0.15·fArmWidthAdjusted, at
                    // indices iCounter to iCounter+14. y scales with fArmLength and z with
                    // fArmWidthAdjusted. With fArmLength = 4 and width 0.5, this point is (0.075,
                    // 0.6827, 0.0785).
                    vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        0.1706823f * fArmLength,
                                                        0.1569176f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        0.1651765f * fArmLength,
                                                        0.1348941f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        0.1706823f * fArmLength,
                                                        0.1266353f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        0.1844471f * fArmLength,
                                                        0.1238823f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        0.1899529f * fArmLength,
                                                        0.1128706f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        0.1872f * fArmLength,
                                                        0.09910587f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        0.1734353f * fArmLength,
                                                        0.08534117f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        0.04955294f * fArmLength,
                                                        0.01101176f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        0.01651764f * fArmLength,
                                                        -0.02752941f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        // This point and the next four form the far end near y ≈ -fArmLength. The
                        // outline therefore spans from about +0.19 to -1.016 of fArmLength.
                        vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        -0.9965646f * fArmLength,
                                                        -0.03028235f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        -1.007576f * fArmLength,
                                                        -0.01651764f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        -1.015835f * fArmLength,
                                                        -0.002752941f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        -1.013082f * fArmLength,
                                                        0.0137647f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        -1.002071f * fArmLength,
                                                        0.02752941f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        // Last outline point, index iCounter+14. The order matters because the
                        // triangles join consecutively numbered points.
                        vRelativeVector = new Vector3(0.15f * fArmWidthAdjusted,
                                                        0.02752941f * fArmLength,
                                                        0.2422588f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);

                        // secound part of Arm
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        0.1706823f * fArmLength,
                                                        0.1569176f * fArmWidthAdjusted);
                        // The same 15 points mirrored to x = -0.15·fArmWidthAdjusted, at indices
                        // iCounter+15 to iCounter+29. They keep the same order, so point k here
                        // pairs with point k above.
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        0.1651765f * fArmLength,
                                                        0.1348941f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        0.1706823f * fArmLength,
                                                        0.1266353f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        0.1844471f * fArmLength,
                                                        0.1238823f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        0.1899529f * fArmLength,
                                                        0.1128706f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        0.1872f * fArmLength,
                                                        0.09910587f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        0.1734353f * fArmLength,
                                                        0.08534117f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        0.04955294f * fArmLength,
                                                        0.01101176f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        0.01651764f * fArmLength,
                                                        -0.02752941f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        -0.9965646f * fArmLength,
                                                        -0.03028235f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        -1.007576f * fArmLength,
                                                        -0.01651764f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        -1.015835f * fArmLength,
                                                        -0.002752941f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        -1.013082f * fArmLength,
                                                        0.0137647f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        -1.002071f * fArmLength,
                                                        0.02752941f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);
                        vRelativeVector = new Vector3(-0.15f * fArmWidthAdjusted,
                                                        0.02752941f * fArmLength,
                                                        0.2422588f * fArmWidthAdjusted);
                        toAddExcavatorCoordinateIncoming.Add(vRelativeVector, machinePart);

                        //Add Triangle

                        _excavatorTriangle.machinePart = machinePart;
                        // Side strip between the two outlines. It joins outline pairs 0–1 through
                        // 13–14, giving 14 quads and 28 triangles, each pairing point i with its
                        // mirror point i+15.
                        for (int i = iCounter; i < iCounter + 14; i++)
                        {
                            _excavatorTriangle.Number_First_Point = i;
                            _excavatorTriangle.Number_Second_Point = i + 15;
                            _excavatorTriangle.Number_Third_Point = i + 1;
                            _excavatorTriangle.TriangleBrush = ArmBrush;
                            _excavatorTriangle.vBarryCenter = new Vector3(0, 0, 0);
                            toAddExcavatorTriangleIncoming.Add(_excavatorTriangle);
                            // Completes the quad. The brush and zero barycentre set just above
                            // carry over, because only the point numbers are reassigned.
                            _excavatorTriangle.Number_First_Point = i + 15;
                            _excavatorTriangle.Number_Second_Point = i + 1;
                            _excavatorTriangle.Number_Third_Point = i + 16;
                            toAddExcavatorTriangleIncoming.Add(_excavatorTriangle);
                        }

                        // Cap for the +x outline as a fan from point iCounter. Skipping i =
                        // iCounter avoids a triangle that would use the hub twice, which leaves 13
                        // triangles covering points 1 to 14.
                        for (int i = iCounter; i < iCounter + 14; i++)
                        {
                            if (i != iCounter && i + 1 != iCounter)
                            {
                                _excavatorTriangle.Number_First_Point = i;
                                _excavatorTriangle.Number_Second_Point = i + 1;
                                _excavatorTriangle.Number_Third_Point = iCounter;
                                _excavatorTriangle.TriangleBrush = ArmBrush;
                                _excavatorTriangle.vBarryCenter = new Vector3(0, 0, 0);
                                toAddExcavatorTriangleIncoming.Add(_excavatorTriangle);
                            }
                        }
                        // Same fan cap for the mirrored outline, with its hub at iCounter+15.
                        int iCounter2 = iCounter + 15;
                        for (int i = iCounter2; i < iCounter2 + 14; i++)
                        {
                            if (i != iCounter2 && i + 1 != iCounter2)
                            {
                                _excavatorTriangle.Number_First_Point = i;
                                _excavatorTriangle.Number_Second_Point = i + 1;
                                _excavatorTriangle.Number_Third_Point = iCounter2;
                                _excavatorTriangle.TriangleBrush = ArmBrush;
                                _excavatorTriangle.vBarryCenter = new Vector3(0, 0, 0);
                                toAddExcavatorTriangleIncoming.Add(_excavatorTriangle);
                            }
                        }
                        break;
	
		    }

	}

        //**************************************************************************************************************************
        private void AddTiltEngineTriangles(ToAddExcavatorCoordinate toAddExcavatorCoordinateIncoming, ToAddExcavatorTriangle toAddExcavatorTriangleIncoming)
	    {
            MachinePart machinePart;
            Vector3 RelativeVec;
            // Start index for the eight block points, with the same numbering rule as the arm
            // method.
            int iCounter = toAddExcavatorCoordinateIncoming.iNumberAdded;
            // Parts of TiltEngine
            machinePart = MachinePart.TiltEngine;
            // When drawImageClass is null, no coordinates or triangles are added and iNumberAdded
            // stays unchanged.
            if (null != drawImageClass)
            {
                // Points 0 to 3 lie on the +x side. The top pair sits at y = 0 with z =
                // ±0.1·fArmWidthAdjusted, and the bottom pair sits at y =
                // -fPartOfBucketFrontOverTiltAxis.
                RelativeVec = new Vector3(0.1f * fArmWidthAdjusted, 0.0f * drawImageClass.updateExcavator.fPartOfBucketFrontOverTiltAxis, 0.1f * fArmWidthAdjusted);
                toAddExcavatorCoordinateIncoming.Add(RelativeVec, machinePart);
                RelativeVec = new Vector3(0.1f * fArmWidthAdjusted, 0.0f * drawImageClass.updateExcavator.fPartOfBucketFrontOverTiltAxis, -0.1f * fArmWidthAdjusted);
                toAddExcavatorCoordinateIncoming.Add(RelativeVec, machinePart);
                // Bottom points narrow to ±0.07·fArmWidthAdjusted, so the block tapers. With width
                // 1 and a tilt-axis value of 0.5, this point is (0.07, -0.5, -0.07).
                RelativeVec = new Vector3(0.07f * fArmWidthAdjusted, -1.0f * drawImageClass.updateExcavator.fPartOfBucketFrontOverTiltAxis, -0.07f * fArmWidthAdjusted);
                toAddExcavatorCoordinateIncoming.Add(RelativeVec, machinePart);
                RelativeVec = new Vector3(0.07f * fArmWidthAdjusted, -1.0f * drawImageClass.updateExcavator.fPartOfBucketFrontOverTiltAxis, 0.07f * fArmWidthAdjusted);
                toAddExcavatorCoordinateIncoming.Add(RelativeVec, machinePart);
                // Points 4 to 7 mirror points 0 to 3 at negative x in the same order, so point k
                // pairs with point k+4.
                RelativeVec = new Vector3(-0.1f * fArmWidthAdjusted, 0.0f * drawImageClass.updateExcavator.fPartOfBucketFrontOverTiltAxis, 0.1f * fArmWidthAdjusted);
                toAddExcavatorCoordinateIncoming.Add(RelativeVec, machinePart);
                RelativeVec = new Vector3(-0.1f * fArmWidthAdjusted, 0.0f * drawImageClass.updateExcavator.fPartOfBucketFrontOverTiltAxis, -0.1f * fArmWidthAdjusted);
                toAddExcavatorCoordinateIncoming.Add(RelativeVec, machinePart);
                RelativeVec = new Vector3(-0.07f * fArmWidthAdjusted, -1.0f * drawImageClass.updateExcavator.fPartOfBucketFrontOverTiltAxis, -0.07f * fArmWidthAdjusted);
                toAddExcavatorCoordinateIncoming.Add(RelativeVec, machinePart);
                RelativeVec = new Vector3(-0.07f * fArmWidthAdjusted, -1.0f * drawImageClass.updateExcavator.fPartOfBucketFrontOverTiltAxis, 0.07f * fArmWidthAdjusted);
                toAddExcavatorCoordinateIncoming.Add(RelativeVec, machinePart);

                ExcavatorTriangle _excavatorTriangle = new ExcavatorTriangle();
                _excavatorTriangle.machinePart = machinePart;

                // Side quads joining outline pairs 0–1, 1–2 and 2–3 with their mirror points,
                // giving three quads and six triangles drawn with BodyBrush.
                for (int i = iCounter; i < iCounter + 3; i++)
                {
                    _excavatorTriangle.Number_First_Point = i;
                    _excavatorTriangle.Number_Second_Point = i + 4;
                    _excavatorTriangle.Number_Third_Point = i + 1;
                    _excavatorTriangle.TriangleBrush = BodyBrush;
                    _excavatorTriangle.vBarryCenter = new Vector3(0, 0, 0);
                    toAddExcavatorTriangleIncoming.Add(_excavatorTriangle);
                    // Second triangle of each quad. The brush and barycentre carry over from the
                    // assignment just above.
                    _excavatorTriangle.Number_First_Point = i + 4;
                    _excavatorTriangle.Number_Second_Point = i + 1;
                    _excavatorTriangle.Number_Third_Point = i + 5;
                    toAddExcavatorTriangleIncoming.Add(_excavatorTriangle);

                }

                // Cap fan: only i = iCounter+1 and iCounter+2 pass the check. That gives triangles
                // (1,2,0) and (2,3,0), which together cover the four-point face.
                for (int i = iCounter; i < iCounter + 3; i++)
                {
                    if (i != iCounter && i + 1 != iCounter)
                    {
                        _excavatorTriangle.Number_First_Point = i;
                        _excavatorTriangle.Number_Second_Point = i + 1;
                        _excavatorTriangle.Number_Third_Point = iCounter;
                        _excavatorTriangle.TriangleBrush = BodyBrush;
                        _excavatorTriangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(_excavatorTriangle);
                    }
                }
                // The same two-triangle cap for the mirrored face, with its hub at iCounter+4.
                int iCounter2 = iCounter + 4;
                for (int i = iCounter2; i < iCounter2 + 3; i++)
                {
                    if (i != iCounter2 && i + 1 != iCounter2)
                    {
                        _excavatorTriangle.Number_First_Point = i;
                        _excavatorTriangle.Number_Second_Point = i + 1;
                        _excavatorTriangle.Number_Third_Point = iCounter2;
                        _excavatorTriangle.TriangleBrush = BodyBrush;
                        _excavatorTriangle.vBarryCenter = new Vector3(0, 0, 0);
                        toAddExcavatorTriangleIncoming.Add(_excavatorTriangle);
                    }
                }
            }
	    }



    }
}
