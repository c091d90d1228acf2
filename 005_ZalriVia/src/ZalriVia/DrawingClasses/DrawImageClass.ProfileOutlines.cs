/*
 * Draws a closed ten-point outline, taken from the shared pProfileArray field, onto two drawing
 * surfaces: BucketViewGraphics in one method and SideviewGraphics in the other. Both methods use
 * the same points and the same pens in the same order. Each of the ten edges is stroked five times
 * in a row, once per pen of a set, so later strokes lie over earlier ones. The first four edges,
 * from point 0 to point 4, use the LowLevel pen set. The other six, from point 4 around to point
 * 0, use the UpperLevel set. Neither method changes the points or the pens; both read the state as
 * it stands when they are called.
 */
using ZalriVia.Business.Entities;
using ZalriVia.DrawingClasses;
using ZalriVia.GnssPositioning;
using ZalriVia.MachineSensors;
using ZalriVia.Data.Components;
using System.Windows.Forms;


namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {
        /// <summary>
        /// Strokes the closed outline of pProfileArray onto BucketViewGraphics with fifty DrawLine
        /// calls: ten edges times five pens. Indices 0 to 9 are read and any further entries are
        /// ignored. A collection shorter than ten makes the first out-of-range index throw part way
        /// through, and the edges drawn before that stay on the surface. Coordinates go straight to
        /// DrawLine with no scaling or offset, so they must already fit the surface, or the
        /// Graphics transform must map them. The pens are only read here; this file neither creates
        /// nor disposes them.
        /// </summary>
        private void DrawProfileArrayBucketView()
        {                     


            {
                // Edge 0 to 1 is stroked with pens One to Five in that order. Where the strokes
                // overlap, the pen drawn later paints on top, so reordering these calls changes
                // what shows. For example, if pen Five were narrower than pen One, a band of pen
                // One would stay visible on both sides of a pen Five core.
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pProfileArray[0].X, pProfileArray[0].Y, pProfileArray[1].X, pProfileArray[1].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pProfileArray[0].X, pProfileArray[0].Y, pProfileArray[1].X, pProfileArray[1].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pProfileArray[0].X, pProfileArray[0].Y, pProfileArray[1].X, pProfileArray[1].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pProfileArray[0].X, pProfileArray[0].Y, pProfileArray[1].X, pProfileArray[1].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pProfileArray[0].X, pProfileArray[0].Y, pProfileArray[1].X, pProfileArray[1].Y);

                // Edge 1 to 2 starts at point 1, where the previous edge ended, so the strokes
                // join there. The same five-pen order is kept so that every LowLevel edge layers
                // the same way.
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pProfileArray[1].X, pProfileArray[1].Y, pProfileArray[2].X, pProfileArray[2].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pProfileArray[1].X, pProfileArray[1].Y, pProfileArray[2].X, pProfileArray[2].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pProfileArray[1].X, pProfileArray[1].Y, pProfileArray[2].X, pProfileArray[2].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pProfileArray[1].X, pProfileArray[1].Y, pProfileArray[2].X, pProfileArray[2].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pProfileArray[1].X, pProfileArray[1].Y, pProfileArray[2].X, pProfileArray[2].Y);

                // Edge 2 to 3 is the third of the four edges drawn with the LowLevel pens.
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pProfileArray[2].X, pProfileArray[2].Y, pProfileArray[3].X, pProfileArray[3].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pProfileArray[2].X, pProfileArray[2].Y, pProfileArray[3].X, pProfileArray[3].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pProfileArray[2].X, pProfileArray[2].Y, pProfileArray[3].X, pProfileArray[3].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pProfileArray[2].X, pProfileArray[2].Y, pProfileArray[3].X, pProfileArray[3].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pProfileArray[2].X, pProfileArray[2].Y, pProfileArray[3].X, pProfileArray[3].Y);

                // Edge 3 to 4 is the last LowLevel edge. Point 4 is the junction where the outline
                // switches from the LowLevel set to the UpperLevel set. Moving that switch to
                // another point means changing which pen set these groups and the following ones
                // name.
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pProfileArray[3].X, pProfileArray[3].Y, pProfileArray[4].X, pProfileArray[4].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pProfileArray[3].X, pProfileArray[3].Y, pProfileArray[4].X, pProfileArray[4].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pProfileArray[3].X, pProfileArray[3].Y, pProfileArray[4].X, pProfileArray[4].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pProfileArray[3].X, pProfileArray[3].Y, pProfileArray[4].X, pProfileArray[4].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pProfileArray[3].X, pProfileArray[3].Y, pProfileArray[4].X, pProfileArray[4].Y);

                // From edge 4 to 5 onward the UpperLevel pens are used, still in One-to-Five
                // order. Six edges use them: 4 to 5, 5 to 6, 6 to 7, 7 to 8, 8 to 9 and the
                // closing 9 to 0.
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pProfileArray[4].X, pProfileArray[4].Y, pProfileArray[5].X, pProfileArray[5].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pProfileArray[4].X, pProfileArray[4].Y, pProfileArray[5].X, pProfileArray[5].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pProfileArray[4].X, pProfileArray[4].Y, pProfileArray[5].X, pProfileArray[5].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pProfileArray[4].X, pProfileArray[4].Y, pProfileArray[5].X, pProfileArray[5].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pProfileArray[4].X, pProfileArray[4].Y, pProfileArray[5].X, pProfileArray[5].Y);

                // Edge 5 to 6. Each group must take consecutive indices as its two endpoints. A
                // skipped or repeated index would leave a gap in the outline or draw a line across
                // it.
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pProfileArray[5].X, pProfileArray[5].Y, pProfileArray[6].X, pProfileArray[6].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pProfileArray[5].X, pProfileArray[5].Y, pProfileArray[6].X, pProfileArray[6].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pProfileArray[5].X, pProfileArray[5].Y, pProfileArray[6].X, pProfileArray[6].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pProfileArray[5].X, pProfileArray[5].Y, pProfileArray[6].X, pProfileArray[6].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pProfileArray[5].X, pProfileArray[5].Y, pProfileArray[6].X, pProfileArray[6].Y);

                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pProfileArray[6].X, pProfileArray[6].Y, pProfileArray[7].X, pProfileArray[7].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pProfileArray[6].X, pProfileArray[6].Y, pProfileArray[7].X, pProfileArray[7].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pProfileArray[6].X, pProfileArray[6].Y, pProfileArray[7].X, pProfileArray[7].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pProfileArray[6].X, pProfileArray[6].Y, pProfileArray[7].X, pProfileArray[7].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pProfileArray[6].X, pProfileArray[6].Y, pProfileArray[7].X, pProfileArray[7].Y);

                // Edge 7 to 8. Like every group, its five calls share the same endpoints and
                // differ only in the pen.
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pProfileArray[7].X, pProfileArray[7].Y, pProfileArray[8].X, pProfileArray[8].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pProfileArray[7].X, pProfileArray[7].Y, pProfileArray[8].X, pProfileArray[8].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pProfileArray[7].X, pProfileArray[7].Y, pProfileArray[8].X, pProfileArray[8].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pProfileArray[7].X, pProfileArray[7].Y, pProfileArray[8].X, pProfileArray[8].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pProfileArray[7].X, pProfileArray[7].Y, pProfileArray[8].X, pProfileArray[8].Y);

                // Edge 8 to 9 reaches the last point of the array. The outline is still open here
                // and is closed only by the next group.
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pProfileArray[8].X, pProfileArray[8].Y, pProfileArray[9].X, pProfileArray[9].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pProfileArray[8].X, pProfileArray[8].Y, pProfileArray[9].X, pProfileArray[9].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pProfileArray[8].X, pProfileArray[8].Y, pProfileArray[9].X, pProfileArray[9].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pProfileArray[8].X, pProfileArray[8].Y, pProfileArray[9].X, pProfileArray[9].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pProfileArray[8].X, pProfileArray[8].Y, pProfileArray[9].X, pProfileArray[9].Y);

                // Edge 9 to 0 joins the last point back to the first, making the outline a ring of
                // ten edges rather than an open line of nine. For example, with point 9 at (10,
                // 50) and point 0 at (10, 10), these calls draw the vertical segment from (10, 50)
                // to (10, 10). Without this group the outline stays open between those two points.
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pProfileArray[9].X, pProfileArray[9].Y, pProfileArray[0].X, pProfileArray[0].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pProfileArray[9].X, pProfileArray[9].Y, pProfileArray[0].X, pProfileArray[0].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pProfileArray[9].X, pProfileArray[9].Y, pProfileArray[0].X, pProfileArray[0].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pProfileArray[9].X, pProfileArray[9].Y, pProfileArray[0].X, pProfileArray[0].Y);
                BucketViewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pProfileArray[9].X, pProfileArray[9].Y, pProfileArray[0].X, pProfileArray[0].Y);

            }

        }


        /// <summary>
        /// Strokes the same outline onto SideviewGraphics with calls identical to
        /// DrawProfileArrayBucketView except for the target surface. The two views therefore show
        /// the same shape at the same coordinates, but only while both methods keep the same pen
        /// order and the same split between LowLevel and UpperLevel edges. The same need for at
        /// least ten entries in pProfileArray applies. An index that throws part way through leaves
        /// the side view partly drawn.
        /// </summary>
        private void DrawProfileArray()
        {




            {
                // Edge 0 to 1 uses the LowLevel pens One to Five. As in the bucket view, the last
                // pen drawn lies on top where the strokes overlap.
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pProfileArray[0].X, pProfileArray[0].Y, pProfileArray[1].X, pProfileArray[1].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pProfileArray[0].X, pProfileArray[0].Y, pProfileArray[1].X, pProfileArray[1].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pProfileArray[0].X, pProfileArray[0].Y, pProfileArray[1].X, pProfileArray[1].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pProfileArray[0].X, pProfileArray[0].Y, pProfileArray[1].X, pProfileArray[1].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pProfileArray[0].X, pProfileArray[0].Y, pProfileArray[1].X, pProfileArray[1].Y);

                // Edge 1 to 2 continues from point 1 with the same LowLevel order, so the edges
                // join without a gap.
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pProfileArray[1].X, pProfileArray[1].Y, pProfileArray[2].X, pProfileArray[2].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pProfileArray[1].X, pProfileArray[1].Y, pProfileArray[2].X, pProfileArray[2].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pProfileArray[1].X, pProfileArray[1].Y, pProfileArray[2].X, pProfileArray[2].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pProfileArray[1].X, pProfileArray[1].Y, pProfileArray[2].X, pProfileArray[2].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pProfileArray[1].X, pProfileArray[1].Y, pProfileArray[2].X, pProfileArray[2].Y);

                // Edge 2 to 3, the third LowLevel edge of the side view.
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pProfileArray[2].X, pProfileArray[2].Y, pProfileArray[3].X, pProfileArray[3].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pProfileArray[2].X, pProfileArray[2].Y, pProfileArray[3].X, pProfileArray[3].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pProfileArray[2].X, pProfileArray[2].Y, pProfileArray[3].X, pProfileArray[3].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pProfileArray[2].X, pProfileArray[2].Y, pProfileArray[3].X, pProfileArray[3].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pProfileArray[2].X, pProfileArray[2].Y, pProfileArray[3].X, pProfileArray[3].Y);

                // Edge 3 to 4 ends the LowLevel part of the side view outline at point 4, the same
                // junction used in the bucket view.
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pProfileArray[3].X, pProfileArray[3].Y, pProfileArray[4].X, pProfileArray[4].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pProfileArray[3].X, pProfileArray[3].Y, pProfileArray[4].X, pProfileArray[4].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pProfileArray[3].X, pProfileArray[3].Y, pProfileArray[4].X, pProfileArray[4].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pProfileArray[3].X, pProfileArray[3].Y, pProfileArray[4].X, pProfileArray[4].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pProfileArray[3].X, pProfileArray[3].Y, pProfileArray[4].X, pProfileArray[4].Y);

                // From edge 4 to 5 the UpperLevel pens take over for the remaining six edges,
                // matching the bucket view group for group.
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pProfileArray[4].X, pProfileArray[4].Y, pProfileArray[5].X, pProfileArray[5].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pProfileArray[4].X, pProfileArray[4].Y, pProfileArray[5].X, pProfileArray[5].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pProfileArray[4].X, pProfileArray[4].Y, pProfileArray[5].X, pProfileArray[5].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pProfileArray[4].X, pProfileArray[4].Y, pProfileArray[5].X, pProfileArray[5].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pProfileArray[4].X, pProfileArray[4].Y, pProfileArray[5].X, pProfileArray[5].Y);

                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pProfileArray[5].X, pProfileArray[5].Y, pProfileArray[6].X, pProfileArray[6].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pProfileArray[5].X, pProfileArray[5].Y, pProfileArray[6].X, pProfileArray[6].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pProfileArray[5].X, pProfileArray[5].Y, pProfileArray[6].X, pProfileArray[6].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pProfileArray[5].X, pProfileArray[5].Y, pProfileArray[6].X, pProfileArray[6].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pProfileArray[5].X, pProfileArray[5].Y, pProfileArray[6].X, pProfileArray[6].Y);

                // Edge 6 to 7, keeping both endpoints as consecutive indices, as every group needs
                // to avoid gaps or crossings.
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pProfileArray[6].X, pProfileArray[6].Y, pProfileArray[7].X, pProfileArray[7].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pProfileArray[6].X, pProfileArray[6].Y, pProfileArray[7].X, pProfileArray[7].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pProfileArray[6].X, pProfileArray[6].Y, pProfileArray[7].X, pProfileArray[7].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pProfileArray[6].X, pProfileArray[6].Y, pProfileArray[7].X, pProfileArray[7].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pProfileArray[6].X, pProfileArray[6].Y, pProfileArray[7].X, pProfileArray[7].Y);

                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pProfileArray[7].X, pProfileArray[7].Y, pProfileArray[8].X, pProfileArray[8].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pProfileArray[7].X, pProfileArray[7].Y, pProfileArray[8].X, pProfileArray[8].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pProfileArray[7].X, pProfileArray[7].Y, pProfileArray[8].X, pProfileArray[8].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pProfileArray[7].X, pProfileArray[7].Y, pProfileArray[8].X, pProfileArray[8].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pProfileArray[7].X, pProfileArray[7].Y, pProfileArray[8].X, pProfileArray[8].Y);

                // Edge 8 to 9 draws the last edge between stored points before the outline wraps
                // around.
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pProfileArray[8].X, pProfileArray[8].Y, pProfileArray[9].X, pProfileArray[9].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pProfileArray[8].X, pProfileArray[8].Y, pProfileArray[9].X, pProfileArray[9].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pProfileArray[8].X, pProfileArray[8].Y, pProfileArray[9].X, pProfileArray[9].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pProfileArray[8].X, pProfileArray[8].Y, pProfileArray[9].X, pProfileArray[9].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pProfileArray[8].X, pProfileArray[8].Y, pProfileArray[9].X, pProfileArray[9].Y);

                // The closing edge from point 9 back to point 0 turns the ten points into a closed
                // ring on the side view surface. Removing it would leave the outline open between
                // those two points.
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pProfileArray[9].X, pProfileArray[9].Y, pProfileArray[0].X, pProfileArray[0].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pProfileArray[9].X, pProfileArray[9].Y, pProfileArray[0].X, pProfileArray[0].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pProfileArray[9].X, pProfileArray[9].Y, pProfileArray[0].X, pProfileArray[0].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pProfileArray[9].X, pProfileArray[9].Y, pProfileArray[0].X, pProfileArray[0].Y);
                SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pProfileArray[9].X, pProfileArray[9].Y, pProfileArray[0].X, pProfileArray[0].Y);

            }

        }


    }
}
