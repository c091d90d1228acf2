/*
 * Draws the outline of a canal shape on the side-view graphics surface as a closed ring of
 * straight segments through the fourteen points stored in pCanalArray, indices 0 to 13. Each
 * segment joins point i to point i+1, and the last one joins point 13 back to point 0, so the
 * figure closes on itself. Every segment is stroked five times, once with each pen from One to
 * Five, giving 70 DrawLine calls in all. The four segments from point 0 to point 4 use the
 * LowLevel pen set, and the ten segments from point 4 around to point 0 use the UpperLevel set.
 * The method only reads pCanalArray, SideviewGraphics and pensDrawImageClass, so all three must be
 * set up before it is called.
 */
namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {
        /// <summary>
        /// Needs pCanalArray to hold at least fourteen points, because indices 0 through 13 are
        /// read directly. With fewer points, an index read fails partway through, and any segments
        /// already stroked stay on the surface. Points past index 13 are never read, so adding more
        /// points changes nothing unless matching rows are added here and the closing row is moved
        /// to the new last index.
        /// </summary>
        private void DrawCanalArray()
        {
            // Row 1
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pCanalArray[0].X, pCanalArray[0].Y, pCanalArray[1].X, pCanalArray[1].Y);
            // All five calls in a row use the same two endpoints and differ only in pen. Drawing
            // happens in call order, so each later stroke paints over the earlier ones wherever
            // they overlap. Swapping the order of the calls can therefore change how the segment
            // looks.
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pCanalArray[0].X, pCanalArray[0].Y, pCanalArray[1].X, pCanalArray[1].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pCanalArray[0].X, pCanalArray[0].Y, pCanalArray[1].X, pCanalArray[1].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pCanalArray[0].X, pCanalArray[0].Y, pCanalArray[1].X, pCanalArray[1].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pCanalArray[0].X, pCanalArray[0].Y, pCanalArray[1].X, pCanalArray[1].Y);

            // Row 2
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pCanalArray[1].X, pCanalArray[1].Y, pCanalArray[2].X, pCanalArray[2].Y);
            // This segment starts at point 1, which is where row 1 ended, so consecutive rows
            // share an endpoint and form one unbroken path. Moving a single point in pCanalArray
            // therefore shifts both segments that touch it; for example, moving point 1 changes
            // rows 1 and 2.
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pCanalArray[1].X, pCanalArray[1].Y, pCanalArray[2].X, pCanalArray[2].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pCanalArray[1].X, pCanalArray[1].Y, pCanalArray[2].X, pCanalArray[2].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pCanalArray[1].X, pCanalArray[1].Y, pCanalArray[2].X, pCanalArray[2].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pCanalArray[1].X, pCanalArray[1].Y, pCanalArray[2].X, pCanalArray[2].Y);

            // Row 3
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pCanalArray[2].X, pCanalArray[2].Y, pCanalArray[3].X, pCanalArray[3].Y);
            // Point 2 ends row 2 and starts row 3, following the same chaining rule: row n runs
            // from index n-1 to index n.
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pCanalArray[2].X, pCanalArray[2].Y, pCanalArray[3].X, pCanalArray[3].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pCanalArray[2].X, pCanalArray[2].Y, pCanalArray[3].X, pCanalArray[3].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pCanalArray[2].X, pCanalArray[2].Y, pCanalArray[3].X, pCanalArray[3].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pCanalArray[2].X, pCanalArray[2].Y, pCanalArray[3].X, pCanalArray[3].Y);

            // Row 4
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pCanalArray[3].X, pCanalArray[3].Y, pCanalArray[4].X, pCanalArray[4].Y);
            // This is the last segment drawn with the LowLevel pens. It ends at point 4, where the
            // outline switches pen sets.
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pCanalArray[3].X, pCanalArray[3].Y, pCanalArray[4].X, pCanalArray[4].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pCanalArray[3].X, pCanalArray[3].Y, pCanalArray[4].X, pCanalArray[4].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pCanalArray[3].X, pCanalArray[3].Y, pCanalArray[4].X, pCanalArray[4].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pCanalArray[3].X, pCanalArray[3].Y, pCanalArray[4].X, pCanalArray[4].Y);

            // Row 5
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[4].X, pCanalArray[4].Y, pCanalArray[5].X, pCanalArray[5].Y);
            // From here on, every segment uses the UpperLevel pens. Point 4 is therefore touched
            // by both sets, as the end of row 4 and the start of row 5. Changing which rows use
            // which set moves the place along the outline where the look changes.
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[4].X, pCanalArray[4].Y, pCanalArray[5].X, pCanalArray[5].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[4].X, pCanalArray[4].Y, pCanalArray[5].X, pCanalArray[5].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[4].X, pCanalArray[4].Y, pCanalArray[5].X, pCanalArray[5].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[4].X, pCanalArray[4].Y, pCanalArray[5].X, pCanalArray[5].Y);

            // Row 6
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[5].X, pCanalArray[5].Y, pCanalArray[6].X, pCanalArray[6].Y);
            // Rows 6 to 13 all repeat the same pattern: the five UpperLevel pens in order One to
            // Five between index n-1 and index n.
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[5].X, pCanalArray[5].Y, pCanalArray[6].X, pCanalArray[6].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[5].X, pCanalArray[5].Y, pCanalArray[6].X, pCanalArray[6].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[5].X, pCanalArray[5].Y, pCanalArray[6].X, pCanalArray[6].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[5].X, pCanalArray[5].Y, pCanalArray[6].X, pCanalArray[6].Y);

            // Row 7
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[6].X, pCanalArray[6].Y, pCanalArray[7].X, pCanalArray[7].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[6].X, pCanalArray[6].Y, pCanalArray[7].X, pCanalArray[7].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[6].X, pCanalArray[6].Y, pCanalArray[7].X, pCanalArray[7].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[6].X, pCanalArray[6].Y, pCanalArray[7].X, pCanalArray[7].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[6].X, pCanalArray[6].Y, pCanalArray[7].X, pCanalArray[7].Y);

            // Row 8
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[7].X, pCanalArray[7].Y, pCanalArray[8].X, pCanalArray[8].Y);
            // Point 8 is the end of this segment and the start of row 9, so it joins two
            // UpperLevel segments.
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[7].X, pCanalArray[7].Y, pCanalArray[8].X, pCanalArray[8].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[7].X, pCanalArray[7].Y, pCanalArray[8].X, pCanalArray[8].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[7].X, pCanalArray[7].Y, pCanalArray[8].X, pCanalArray[8].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[7].X, pCanalArray[7].Y, pCanalArray[8].X, pCanalArray[8].Y);

            // Row 9
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[8].X, pCanalArray[8].Y, pCanalArray[9].X, pCanalArray[9].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[8].X, pCanalArray[8].Y, pCanalArray[9].X, pCanalArray[9].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[8].X, pCanalArray[8].Y, pCanalArray[9].X, pCanalArray[9].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[8].X, pCanalArray[8].Y, pCanalArray[9].X, pCanalArray[9].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[8].X, pCanalArray[8].Y, pCanalArray[9].X, pCanalArray[9].Y);

            // Row 10
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[9].X, pCanalArray[9].Y, pCanalArray[10].X, pCanalArray[10].Y);
            // Row 10 runs from index 9 to index 10. Point 10 is shared with row 11.
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[9].X, pCanalArray[9].Y, pCanalArray[10].X, pCanalArray[10].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[9].X, pCanalArray[9].Y, pCanalArray[10].X, pCanalArray[10].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[9].X, pCanalArray[9].Y, pCanalArray[10].X, pCanalArray[10].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[9].X, pCanalArray[9].Y, pCanalArray[10].X, pCanalArray[10].Y);

            // Row 11
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[10].X, pCanalArray[10].Y, pCanalArray[11].X, pCanalArray[11].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[10].X, pCanalArray[10].Y, pCanalArray[11].X, pCanalArray[11].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[10].X, pCanalArray[10].Y, pCanalArray[11].X, pCanalArray[11].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[10].X, pCanalArray[10].Y, pCanalArray[11].X, pCanalArray[11].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[10].X, pCanalArray[10].Y, pCanalArray[11].X, pCanalArray[11].Y);

            // Row 12
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[11].X, pCanalArray[11].Y, pCanalArray[12].X, pCanalArray[12].Y);
            // Row 12 links point 11 to point 12. Point 12 is also the start of row 13.
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[11].X, pCanalArray[11].Y, pCanalArray[12].X, pCanalArray[12].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[11].X, pCanalArray[11].Y, pCanalArray[12].X, pCanalArray[12].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[11].X, pCanalArray[11].Y, pCanalArray[12].X, pCanalArray[12].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[11].X, pCanalArray[11].Y, pCanalArray[12].X, pCanalArray[12].Y);

            // Row 13
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[12].X, pCanalArray[12].Y, pCanalArray[13].X, pCanalArray[13].Y);
            // Point 13 is the last index read as a segment end here; it is read again as the start
            // of the closing row 14.
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[12].X, pCanalArray[12].Y, pCanalArray[13].X, pCanalArray[13].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[12].X, pCanalArray[12].Y, pCanalArray[13].X, pCanalArray[13].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[12].X, pCanalArray[12].Y, pCanalArray[13].X, pCanalArray[13].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[12].X, pCanalArray[12].Y, pCanalArray[13].X, pCanalArray[13].Y);

            // Row 14
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[13].X, pCanalArray[13].Y, pCanalArray[0].X, pCanalArray[0].Y);
            // The closing row goes from index 13 back to index 0 instead of on to index 14. This
            // makes the outline a closed ring, and without it a gap would remain between the last
            // and first points. Point 0 is where the UpperLevel segment meets the first LowLevel
            // segment, so it is the second place where the pen sets meet, after point 4.
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[13].X, pCanalArray[13].Y, pCanalArray[0].X, pCanalArray[0].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[13].X, pCanalArray[13].Y, pCanalArray[0].X, pCanalArray[0].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[13].X, pCanalArray[13].Y, pCanalArray[0].X, pCanalArray[0].Y);
            // Stroke Five is the last one drawn on every segment, so it ends up on top along the
            // whole outline wherever its line overlaps the four strokes beneath it.
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[13].X, pCanalArray[13].Y, pCanalArray[0].X, pCanalArray[0].Y);
        }
    }
}
