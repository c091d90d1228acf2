/*
 * Draws the outline of a closed 14-point shape onto the bucket view surface by joining each point
 * of pCanalArray to the next and finally joining the last point back to the first. Each of the 14
 * edges is stroked five times in a row, once per grade pen from One to Five, which makes 70
 * DrawLine calls. The first four edges, from point 0 to point 4, use the LowLevel pen family, and
 * the other ten edges, from point 4 through 13 and back to 0, use the UpperLevel family. The
 * method only reads the shared members BucketViewGraphics, pensDrawImageClass and pCanalArray, so
 * all three must be set up before it runs.
 */
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;
using System.Drawing.Text;
using System.Drawing.Imaging;



namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {
        /// <summary>
        /// Draw BucketView
        /// </summary>
        private void DrawCanalArrayBucketView()
        {
            // Render lines 
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pCanalArray[0].X, pCanalArray[0].Y, pCanalArray[1].X, pCanalArray[1].Y);
            // This is the second stroke of edge 0→1; the grade One stroke is just above it.
            // Because the same segment is stroked again with another pen, wherever the strokes
            // overlap this grade Two paint lands on top of grade One. The fixed One-to-Five order
            // therefore decides which pen's look ends up uppermost.
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pCanalArray[0].X, pCanalArray[0].Y, pCanalArray[1].X, pCanalArray[1].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pCanalArray[0].X, pCanalArray[0].Y, pCanalArray[1].X, pCanalArray[1].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pCanalArray[0].X, pCanalArray[0].Y, pCanalArray[1].X, pCanalArray[1].Y);
            // Grade Five is drawn last for each edge, so its stroke is the one left on top.
            // Reordering these five calls changes how the edge looks wherever the pens overlap,
            // even though the coordinates stay the same.
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pCanalArray[0].X, pCanalArray[0].Y, pCanalArray[1].X, pCanalArray[1].Y);
            // Edge 1→2 repeats the same five-pen pattern. Each edge starts at the point where the
            // previous edge ended, so the chain stays connected and needs no state other than the
            // point array.
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pCanalArray[1].X, pCanalArray[1].Y, pCanalArray[2].X, pCanalArray[2].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pCanalArray[1].X, pCanalArray[1].Y, pCanalArray[2].X, pCanalArray[2].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pCanalArray[1].X, pCanalArray[1].Y, pCanalArray[2].X, pCanalArray[2].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pCanalArray[1].X, pCanalArray[1].Y, pCanalArray[2].X, pCanalArray[2].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pCanalArray[1].X, pCanalArray[1].Y, pCanalArray[2].X, pCanalArray[2].Y);
            // Edge 2→3. Point coordinates are passed to DrawLine as they are stored, with no
            // scaling or offset. Any mapping to the view's pixels must already be in the stored
            // points or be applied by the drawing surface itself.
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pCanalArray[2].X, pCanalArray[2].Y, pCanalArray[3].X, pCanalArray[3].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pCanalArray[2].X, pCanalArray[2].Y, pCanalArray[3].X, pCanalArray[3].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pCanalArray[2].X, pCanalArray[2].Y, pCanalArray[3].X, pCanalArray[3].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pCanalArray[2].X, pCanalArray[2].Y, pCanalArray[3].X, pCanalArray[3].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pCanalArray[2].X, pCanalArray[2].Y, pCanalArray[3].X, pCanalArray[3].Y);
            // Edge 3→4 is the last of the four LowLevel edges. Point 4 is where the pen family
            // switches: it is the end of this edge and the start of the first UpperLevel edge.
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pCanalArray[3].X, pCanalArray[3].Y, pCanalArray[4].X, pCanalArray[4].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pCanalArray[3].X, pCanalArray[3].Y, pCanalArray[4].X, pCanalArray[4].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pCanalArray[3].X, pCanalArray[3].Y, pCanalArray[4].X, pCanalArray[4].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pCanalArray[3].X, pCanalArray[3].Y, pCanalArray[4].X, pCanalArray[4].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pCanalArray[3].X, pCanalArray[3].Y, pCanalArray[4].X, pCanalArray[4].Y);
            // From point 4 onward the UpperLevel pens are used in the same One-to-Five order; for
            // example, edge 4→5 is stroked first with UpperLevelOne and last with UpperLevelFive.
            // To move the split point, change the pen names on whole five-call groups rather than
            // on single calls, so that each edge stays in one family.
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[4].X, pCanalArray[4].Y, pCanalArray[5].X, pCanalArray[5].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[4].X, pCanalArray[4].Y, pCanalArray[5].X, pCanalArray[5].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[4].X, pCanalArray[4].Y, pCanalArray[5].X, pCanalArray[5].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[4].X, pCanalArray[4].Y, pCanalArray[5].X, pCanalArray[5].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[4].X, pCanalArray[4].Y, pCanalArray[5].X, pCanalArray[5].Y);
            // Edge 5→6. As for every edge, all five calls get the same start and end coordinates,
            // so the five strokes lie exactly over one another and differ only in the pen used.
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[5].X, pCanalArray[5].Y, pCanalArray[6].X, pCanalArray[6].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[5].X, pCanalArray[5].Y, pCanalArray[6].X, pCanalArray[6].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[5].X, pCanalArray[5].Y, pCanalArray[6].X, pCanalArray[6].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[5].X, pCanalArray[5].Y, pCanalArray[6].X, pCanalArray[6].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[5].X, pCanalArray[5].Y, pCanalArray[6].X, pCanalArray[6].Y);
            // Edge 6→7. The points are not checked anywhere, so repeated or out-of-order points
            // are drawn just as they are stored. The shape of the outline comes entirely from the
            // order of the entries in pCanalArray.
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[6].X, pCanalArray[6].Y, pCanalArray[7].X, pCanalArray[7].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[6].X, pCanalArray[6].Y, pCanalArray[7].X, pCanalArray[7].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[6].X, pCanalArray[6].Y, pCanalArray[7].X, pCanalArray[7].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[6].X, pCanalArray[6].Y, pCanalArray[7].X, pCanalArray[7].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[6].X, pCanalArray[6].Y, pCanalArray[7].X, pCanalArray[7].Y);
            // Edge 7→8 is halfway through the ten UpperLevel edges. Each edge costs five DrawLine
            // calls, so fourteen edges add up to 70 calls per run of this method.
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[7].X, pCanalArray[7].Y, pCanalArray[8].X, pCanalArray[8].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[7].X, pCanalArray[7].Y, pCanalArray[8].X, pCanalArray[8].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[7].X, pCanalArray[7].Y, pCanalArray[8].X, pCanalArray[8].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[7].X, pCanalArray[7].Y, pCanalArray[8].X, pCanalArray[8].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[7].X, pCanalArray[7].Y, pCanalArray[8].X, pCanalArray[8].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[8].X, pCanalArray[8].Y, pCanalArray[9].X, pCanalArray[9].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[8].X, pCanalArray[8].Y, pCanalArray[9].X, pCanalArray[9].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[8].X, pCanalArray[8].Y, pCanalArray[9].X, pCanalArray[9].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[8].X, pCanalArray[8].Y, pCanalArray[9].X, pCanalArray[9].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[8].X, pCanalArray[8].Y, pCanalArray[9].X, pCanalArray[9].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[9].X, pCanalArray[9].Y, pCanalArray[10].X, pCanalArray[10].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[9].X, pCanalArray[9].Y, pCanalArray[10].X, pCanalArray[10].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[9].X, pCanalArray[9].Y, pCanalArray[10].X, pCanalArray[10].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[9].X, pCanalArray[9].Y, pCanalArray[10].X, pCanalArray[10].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[9].X, pCanalArray[9].Y, pCanalArray[10].X, pCanalArray[10].Y);
            // Edges 10→11 and 11→12 follow the same five-call group. To add a pen grade, each of
            // the fourteen groups needs the extra call in the matching position, or the edges will
            // no longer be drawn alike.
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[10].X, pCanalArray[10].Y, pCanalArray[11].X, pCanalArray[11].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[10].X, pCanalArray[10].Y, pCanalArray[11].X, pCanalArray[11].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[10].X, pCanalArray[10].Y, pCanalArray[11].X, pCanalArray[11].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[10].X, pCanalArray[10].Y, pCanalArray[11].X, pCanalArray[11].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[10].X, pCanalArray[10].Y, pCanalArray[11].X, pCanalArray[11].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[11].X, pCanalArray[11].Y, pCanalArray[12].X, pCanalArray[12].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[11].X, pCanalArray[11].Y, pCanalArray[12].X, pCanalArray[12].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[11].X, pCanalArray[11].Y, pCanalArray[12].X, pCanalArray[12].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[11].X, pCanalArray[11].Y, pCanalArray[12].X, pCanalArray[12].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[11].X, pCanalArray[11].Y, pCanalArray[12].X, pCanalArray[12].Y);
            // Edge 12→13 reads index 13, the highest index used. pCanalArray needs at least 14
            // points, and any points past index 13 are ignored. With fewer points, the first
            // out-of-range index throws, so the edges drawn before it stay on the surface and the
            // rest are never drawn.
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[12].X, pCanalArray[12].Y, pCanalArray[13].X, pCanalArray[13].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[12].X, pCanalArray[12].Y, pCanalArray[13].X, pCanalArray[13].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[12].X, pCanalArray[12].Y, pCanalArray[13].X, pCanalArray[13].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[12].X, pCanalArray[12].Y, pCanalArray[13].X, pCanalArray[13].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[12].X, pCanalArray[12].Y, pCanalArray[13].X, pCanalArray[13].Y);
            // The closing edge runs from point 13 back to point 0, not on to a point 14, which
            // turns the open chain into a closed outline. It still uses the UpperLevel family, so
            // ten of the fourteen edges are UpperLevel and four are LowLevel.
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pCanalArray[13].X, pCanalArray[13].Y, pCanalArray[0].X, pCanalArray[0].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pCanalArray[13].X, pCanalArray[13].Y, pCanalArray[0].X, pCanalArray[0].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pCanalArray[13].X, pCanalArray[13].Y, pCanalArray[0].X, pCanalArray[0].Y);
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pCanalArray[13].X, pCanalArray[13].Y, pCanalArray[0].X, pCanalArray[0].Y);
            // After this last call the method returns without flushing or disposing anything. All
            // 70 strokes stay on BucketViewGraphics, and the pens are only taken from
            // pensDrawImageClass; this method neither creates nor releases them.
            BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pCanalArray[13].X, pCanalArray[13].Y, pCanalArray[0].X, pCanalArray[0].Y);
        }
    }
}
