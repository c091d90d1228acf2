/*
 * Splits the top-view bitmap into seven parallel strips tilted by the angle fGradeDirection, in
 * radians. Each strip is stored as a four-corner polygon in one of the seven grade array fields
 * shared with the rest of the partial class. SetValuesGrade reads the size of TopViewBitmap,
 * fGradeDirection and fGradeZConstant, and picks one of five angle ranges. Depending on the range,
 * the strip edges run from the left border to the right border or from the top border to the
 * bottom border. TopViewBitmap must be set before the call, and the arrays are replaced on every
 * call.
 */
using ZalriVia.Business.Entities;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {











        /// <summary>
        /// Each branch builds eight evenly spaced parallel edges, and each pair of neighbouring
        /// edges bounds one strip. A strip's corners go in the order: near end of its first edge,
        /// far end of that edge, far end of the next edge, near end of the next edge, so the four
        /// points trace the outline without crossing. The branches are tested in order, so the
        /// boundary angles π/4, π/2 and 3π/4 fall to the first range that accepts them. If no range
        /// accepts the angle, as with NaN, every array keeps four (0,0) points.
        /// </summary>
        private void SetValuesGrade()
        {
            // New arrays are made on each call, so no points from an earlier angle survive, and
            // each array holds exactly four corners.
            FirstGradeArray = new Point[4];
            SecondGradeArray = new Point[4];
            ThirdGradeArray = new Point[4];
            FourthGradeArray = new Point[4];
            FifthGradeArray = new Point[4];
            SixthGradeArray = new Point[4];
            SeventhGradeArray = new Point[4];

            // First range: angles from 0 to π/4 inclusive, or with magnitude of at least 3π/4.
            // Here the strips are nearer horizontal, and their edges run from x = 0 to x = Width.
            if ((Math.Abs(fGradeDirection) <= (Math.PI / 4) && fGradeDirection >= 0) || Math.Abs(fGradeDirection) >= (3 * Math.PI / 4))
            {
                Point A = new Point();
                int iYfromDif = 0;
                // The rise is the vertical change across the full width. Example: width 400 and
                // angle π/8 give round(400 × 0.4142) = 166. Near ±π the tangent is negative, so
                // the rise can be negative.
                int iYDif = Convert.ToInt32(Math.Round(TopViewBitmap.Width * Math.Tan(fGradeDirection), 0));
                // A negative rise puts the right end of each edge above its left end, so starting
                // at the top-left corner already covers the top-right corner.
                if (iYDif < 0)
                {
                    // The step is (Height + |rise|) / 7, rounded up, so that seven strips span the
                    // height plus the rise. Example: height 300 and rise -100 give ceil(400/7) =
                    // 58. Left ends then span 0 to 406 and right ends span -100 to 306.
                    iYfromDif = Convert.ToInt32(Math.Ceiling((TopViewBitmap.Height - iYDif) / 7.0));
                    A = new Point(0, 0);
                }
                else
                {
                    // With a positive rise, the first edge starts above the image by the rise so
                    // that its right end meets the top-right corner. With height 300 and rise 166,
                    // the step is ceil(466/7) = 67 and A is (0, -166).
                    iYfromDif = Convert.ToInt32(Math.Ceiling((TopViewBitmap.Height + iYDif) / 7.0));
                    A = new Point(0, -iYDif);
                }

                // Left ends are spaced one step apart. The last one, at A.Y + 7 × step, reaches at
                // least the bottom because the step was rounded up: in the example, -166 + 469 =
                // 303.
                Point oneFromA = new Point(0, A.Y + iYfromDif);
                Point twoFromA = new Point(0, A.Y + 2 * iYfromDif);
                Point threeFromA = new Point(0, A.Y + 3 * iYfromDif);
                Point fourFromA = new Point(0, A.Y + 4 * iYfromDif);
                Point fiveFromA = new Point(0, A.Y + 5 * iYfromDif);
                Point sixFromA = new Point(0, A.Y + 6 * iYfromDif);
                Point sevenFromA = new Point(0, A.Y + 7 * iYfromDif);

                // Right ends are the left ends moved down by the rise, so every edge has the same
                // slope and the strips stay parallel. In the example, A1 is (400, 0), the
                // top-right corner.
                Point A1 = new Point(TopViewBitmap.Width, A.Y + iYDif);
                Point oneFromA1 = new Point(TopViewBitmap.Width, oneFromA.Y + iYDif);
                Point twoFromA1 = new Point(TopViewBitmap.Width, twoFromA.Y + iYDif);
                Point threeFromA1 = new Point(TopViewBitmap.Width, threeFromA.Y + iYDif);
                Point fourFromA1 = new Point(TopViewBitmap.Width, fourFromA.Y + iYDif);
                Point fiveFromA1 = new Point(TopViewBitmap.Width, fiveFromA.Y + iYDif);
                Point sixFromA1 = new Point(TopViewBitmap.Width, sixFromA.Y + iYDif);
                Point sevenFromA1 = new Point(TopViewBitmap.Width, sevenFromA.Y + iYDif);

                // In this range the strip starting at A, the top one, is stored as the seventh
                // grade, and the bottom strip as the first.
                SeventhGradeArray[0] = A;
                SeventhGradeArray[1] = A1;
                SeventhGradeArray[2] = oneFromA1;
                SeventhGradeArray[3] = oneFromA;

                // Each strip reuses the lower edge of the strip before it as its upper edge, so
                // neighbouring strips meet without a gap or overlap.
                SixthGradeArray[0] = oneFromA;
                SixthGradeArray[1] = oneFromA1;
                SixthGradeArray[2] = twoFromA1;
                SixthGradeArray[3] = twoFromA;

                FifthGradeArray[0] = twoFromA;
                FifthGradeArray[1] = twoFromA1;
                FifthGradeArray[2] = threeFromA1;
                FifthGradeArray[3] = threeFromA;

                FourthGradeArray[0] = threeFromA;
                FourthGradeArray[1] = threeFromA1;
                FourthGradeArray[2] = fourFromA1;
                FourthGradeArray[3] = fourFromA;

                ThirdGradeArray[0] = fourFromA;
                ThirdGradeArray[1] = fourFromA1;
                ThirdGradeArray[2] = fiveFromA1;
                ThirdGradeArray[3] = fiveFromA;

                SecondGradeArray[0] = fiveFromA;
                SecondGradeArray[1] = fiveFromA1;
                SecondGradeArray[2] = sixFromA1;
                SecondGradeArray[3] = sixFromA;

                FirstGradeArray[0] = sixFromA;
                FirstGradeArray[1] = sixFromA1;
                FirstGradeArray[2] = sevenFromA1;
                FirstGradeArray[3] = sevenFromA;

            }
            else if ((Math.Abs(fGradeDirection) <= (Math.PI / 4) && fGradeDirection < 0))
            {
                // Second range: negative angles down to -π/4, where the tangent is between -1 and
                // 0 and the rise is at most 0. The layout is the same as the negative-rise case of
                // the first range. Example: width 400 and angle -π/8 give rise -166.
                int iYDif = Convert.ToInt32(Math.Round(TopViewBitmap.Width * Math.Tan(fGradeDirection), 0));

                // Subtracting the non-positive rise widens the step. In the example, ceil(466/7) =
                // 67.
                int iYfromDif = Convert.ToInt32(Math.Ceiling((TopViewBitmap.Height - iYDif) / 7.0));

                // Because the rise is not positive, right ends sit at or above left ends, so
                // starting at the top-left corner keeps the top-right corner covered. In the
                // example, A1 is (400, -166).
                Point A = new Point(0, 0);
                Point oneFromA = new Point(0, A.Y + iYfromDif);
                Point twoFromA = new Point(0, A.Y + 2 * iYfromDif);
                Point threeFromA = new Point(0, A.Y + 3 * iYfromDif);
                Point fourFromA = new Point(0, A.Y + 4 * iYfromDif);
                Point fiveFromA = new Point(0, A.Y + 5 * iYfromDif);
                Point sixFromA = new Point(0, A.Y + 6 * iYfromDif);
                Point sevenFromA = new Point(0, A.Y + 7 * iYfromDif);

                Point A1 = new Point(TopViewBitmap.Width, A.Y + iYDif);
                Point oneFromA1 = new Point(TopViewBitmap.Width, oneFromA.Y + iYDif);
                Point twoFromA1 = new Point(TopViewBitmap.Width, twoFromA.Y + iYDif);
                Point threeFromA1 = new Point(TopViewBitmap.Width, threeFromA.Y + iYDif);
                Point fourFromA1 = new Point(TopViewBitmap.Width, fourFromA.Y + iYDif);
                Point fiveFromA1 = new Point(TopViewBitmap.Width, fiveFromA.Y + iYDif);
                Point sixFromA1 = new Point(TopViewBitmap.Width, sixFromA.Y + iYDif);
                Point sevenFromA1 = new Point(TopViewBitmap.Width, sevenFromA.Y + iYDif);

                // As in the first range, the top strip is stored as the seventh grade.
                SeventhGradeArray[0] = A;
                SeventhGradeArray[1] = A1;
                SeventhGradeArray[2] = oneFromA1;
                SeventhGradeArray[3] = oneFromA;

                SixthGradeArray[0] = oneFromA;
                SixthGradeArray[1] = oneFromA1;
                SixthGradeArray[2] = twoFromA1;
                SixthGradeArray[3] = twoFromA;

                FifthGradeArray[0] = twoFromA;
                FifthGradeArray[1] = twoFromA1;
                FifthGradeArray[2] = threeFromA1;
                FifthGradeArray[3] = threeFromA;

                FourthGradeArray[0] = threeFromA;
                FourthGradeArray[1] = threeFromA1;
                FourthGradeArray[2] = fourFromA1;
                FourthGradeArray[3] = fourFromA;

                ThirdGradeArray[0] = fourFromA;
                ThirdGradeArray[1] = fourFromA1;
                ThirdGradeArray[2] = fiveFromA1;
                ThirdGradeArray[3] = fiveFromA;

                SecondGradeArray[0] = fiveFromA;
                SecondGradeArray[1] = fiveFromA1;
                SecondGradeArray[2] = sixFromA1;
                SecondGradeArray[3] = sixFromA;

                FirstGradeArray[0] = sixFromA;
                FirstGradeArray[1] = sixFromA1;
                FirstGradeArray[2] = sevenFromA1;
                FirstGradeArray[3] = sevenFromA;

            }
            else if (fGradeDirection < 0)
            {
                // Third range: the remaining negative angles, with magnitude between π/4 and 3π/4,
                // where the strips are nearer vertical. Edges run from the top border (y = 0) to
                // the bottom border (y = Height). The horizontal shift is Height divided by the
                // tangent. It is negative between -π/2 and -π/4 and positive between -3π/4 and
                // -π/2.
                int iXDif = Convert.ToInt32(Math.Round(TopViewBitmap.Height / Math.Tan(fGradeDirection), 0));

                // Band width along the top is one seventh of width plus the size of the shift, rounded up.
                // Example: width 700, shift -289 gives ceil(989/7) = 142.
                int iXfromDif = Convert.ToInt32(Math.Ceiling((TopViewBitmap.Width + Math.Abs(iXDif)) / 7.0));

                // A positive shift moves the bottom ends right, so the first edge starts left of
                // the image by the shift and its bottom end lands on the bottom-left corner. A
                // negative or zero shift starts at the top-left corner instead.
                Point A = new Point(iXDif > 0 ? -iXDif : 0, 0);
                Point oneFromA = new Point(A.X + iXfromDif, 0);
                Point twoFromA = new Point(A.X + iXfromDif * 2, 0);
                Point threeFromA = new Point(A.X + iXfromDif * 3, 0);
                Point fourFromA = new Point(A.X + iXfromDif * 4, 0);
                Point fiveFromA = new Point(A.X + iXfromDif * 5, 0);
                Point sixFromA = new Point(A.X + iXfromDif * 6, 0);
                Point sevenFromA = new Point(A.X + iXfromDif * 7, 0);

                // Bottom ends are the top ends moved across by the shift, which keeps all edges
                // parallel. Here too the leftmost strip is stored as the seventh grade.
                Point A1 = new Point(A.X + iXDif, TopViewBitmap.Height);
                Point oneFromA1 = new Point(oneFromA.X + iXDif, TopViewBitmap.Height);
                Point twoFromA1 = new Point(twoFromA.X + iXDif, TopViewBitmap.Height);
                Point threeFromA1 = new Point(threeFromA.X + iXDif, TopViewBitmap.Height);
                Point fourFromA1 = new Point(fourFromA.X + iXDif, TopViewBitmap.Height);
                Point fiveFromA1 = new Point(fiveFromA.X + iXDif, TopViewBitmap.Height);
                Point sixFromA1 = new Point(sixFromA.X + iXDif, TopViewBitmap.Height);
                Point sevenFromA1 = new Point(sevenFromA.X + iXDif, TopViewBitmap.Height);

                SeventhGradeArray[0] = A;
                SeventhGradeArray[1] = A1;
                SeventhGradeArray[2] = oneFromA1;
                SeventhGradeArray[3] = oneFromA;

                SixthGradeArray[0] = oneFromA;
                SixthGradeArray[1] = oneFromA1;
                SixthGradeArray[2] = twoFromA1;
                SixthGradeArray[3] = twoFromA;

                FifthGradeArray[0] = twoFromA;
                FifthGradeArray[1] = twoFromA1;
                FifthGradeArray[2] = threeFromA1;
                FifthGradeArray[3] = threeFromA;

                FourthGradeArray[0] = threeFromA;
                FourthGradeArray[1] = threeFromA1;
                FourthGradeArray[2] = fourFromA1;
                FourthGradeArray[3] = fourFromA;

                ThirdGradeArray[0] = fourFromA;
                ThirdGradeArray[1] = fourFromA1;
                ThirdGradeArray[2] = fiveFromA1;
                ThirdGradeArray[3] = fiveFromA;

                SecondGradeArray[0] = fiveFromA;
                SecondGradeArray[1] = fiveFromA1;
                SecondGradeArray[2] = sixFromA1;
                SecondGradeArray[3] = sixFromA;

                FirstGradeArray[0] = sixFromA;
                FirstGradeArray[1] = sixFromA1;
                FirstGradeArray[2] = sevenFromA1;
                FirstGradeArray[3] = sevenFromA;

            }
            else if ((fGradeDirection >= (Math.PI / 4) && fGradeDirection <= (Math.PI / 2)) || (fGradeZConstant == 0 && fGradeDirection > 0))
            {
                // Fourth range: angles above π/4 up to π/2. It also takes any positive angle that
                // reaches this test while fGradeZConstant is 0, which adds the angles between π/2
                // and 3π/4. At exactly π/2 the floating-point tangent is very large, so the shift
                // rounds to 0 and the edges are vertical.
                int iXDif = Convert.ToInt32(Math.Round(TopViewBitmap.Height/ Math.Tan(fGradeDirection), 0));

                // Adding the size of the shift widens each band so seven of them reach the far corner
                // even though the first edge may start left of the image.
                int iXfromDif = Convert.ToInt32(Math.Ceiling((TopViewBitmap.Width + Math.Abs(iXDif)) / 7.0));


                // With a positive shift the first edge starts left of the image by the shift so its
                // lower end lands on the bottom-left corner.
                Point A = new Point(iXDif > 0 ? 0 - iXDif : 0, 0);
                // Top ends step right from A. Example: width 400, height 300 and angle 3π/8 give
                // shift round(300 / 2.4142) = 124, step ceil(524/7) = 75 and A at (-124, 0). The
                // last top end is then at x = -124 + 525 = 401, just past the right border.
                Point oneFromA = new Point(A.X +  iXfromDif, 0);
                Point twoFromA = new Point(A.X +  iXfromDif*2, 0);
                Point threeFromA = new Point(A.X +  iXfromDif*3, 0);
                Point fourFromA = new Point(A.X + iXfromDif * 4, 0);
                Point fiveFromA = new Point(A.X +  iXfromDif * 5, 0);
                Point sixFromA = new Point(A.X +  iXfromDif * 6, 0);
                Point sevenFromA = new Point(A.X +  iXfromDif * 7, 0);

                // In the example, A1 is (0, 300), the bottom-left corner. Every bottom end is its
                // top end moved right by the shift.
                Point A1 = new Point(A.X + iXDif, TopViewBitmap.Height);
                Point oneFromA1 = new Point(oneFromA.X + iXDif, TopViewBitmap.Height);
                Point twoFromA1 = new Point(twoFromA.X + iXDif, TopViewBitmap.Height);
                Point threeFromA1 = new Point(threeFromA.X + iXDif, TopViewBitmap.Height);
                Point fourFromA1 = new Point(fourFromA.X + iXDif, TopViewBitmap.Height);
                Point fiveFromA1 = new Point(fiveFromA.X + iXDif, TopViewBitmap.Height);
                Point sixFromA1 = new Point(sixFromA.X + iXDif, TopViewBitmap.Height);
                Point sevenFromA1 = new Point(sevenFromA.X + iXDif, TopViewBitmap.Height);

                // Unlike the other ranges, this one stores the strip starting at A, the leftmost,
                // as the first grade and the rightmost strip as the seventh.
                FirstGradeArray[0] = A;
                FirstGradeArray[1] = A1;
                FirstGradeArray[2] = oneFromA1;
                FirstGradeArray[3] = oneFromA;

                SecondGradeArray[0] = oneFromA;
                SecondGradeArray[1] = oneFromA1;
                SecondGradeArray[2] = twoFromA1;
                SecondGradeArray[3] = twoFromA;

                ThirdGradeArray[0] = twoFromA;
                ThirdGradeArray[1] = twoFromA1;
                ThirdGradeArray[2] = threeFromA1;
                ThirdGradeArray[3] = threeFromA;

                FourthGradeArray[0] = threeFromA;
                FourthGradeArray[1] = threeFromA1;
                FourthGradeArray[2] = fourFromA1;
                FourthGradeArray[3] = fourFromA;

                FifthGradeArray[0] = fourFromA;
                FifthGradeArray[1] = fourFromA1;
                FifthGradeArray[2] = fiveFromA1;
                FifthGradeArray[3] = fiveFromA;

                SixthGradeArray[0] = fiveFromA;
                SixthGradeArray[1] = fiveFromA1;
                SixthGradeArray[2] = sixFromA1;
                SixthGradeArray[3] = sixFromA;

                SeventhGradeArray[0] = sixFromA;
                SeventhGradeArray[1] = sixFromA1;
                SeventhGradeArray[2] = sevenFromA1;
                SeventhGradeArray[3] = sevenFromA;

            }
            else if (fGradeDirection >= (Math.PI / 2) && fGradeDirection <= (3 * Math.PI / 4))
            {
                // Fifth range: angles between π/2 and 3π/4 when fGradeZConstant is not 0, plus
                // exactly 3π/4 never, since the first range takes it. The tangent is at most -1,
                // so the shift lies between -Height and 0.
                int iXDif = Convert.ToInt32(Math.Round(TopViewBitmap.Height / Math.Tan(fGradeDirection), 0));

                // Subtracting the negative shift widens the step. Example: width 400, height 300
                // and angle 5π/8 give shift -124 and step ceil(524/7) = 75.
                int iXfromDif = Convert.ToInt32(Math.Ceiling((TopViewBitmap.Width - iXDif) / 7.0));

                // Edges start at the top-left corner and lean left going down. In the example, A1
                // at (-124, 300) lies outside the image, and the last edge runs from x = 525 at
                // the top to 401 at the bottom, still covering the bottom-right corner.
                Point A = new Point(0, 0);
                Point oneFromA = new Point(A.X + iXfromDif, 0);
                Point twoFromA = new Point(A.X + iXfromDif * 2, 0);
                Point threeFromA = new Point(A.X + iXfromDif * 3, 0);
                Point fourFromA = new Point(A.X + iXfromDif * 4, 0);
                Point fiveFromA = new Point(A.X + iXfromDif * 5, 0);
                Point sixFromA = new Point(A.X + iXfromDif * 6, 0);
                Point sevenFromA = new Point(A.X + iXfromDif * 7, 0);
                Point A1 = new Point(0 + iXDif, TopViewBitmap.Height);
                Point oneFromA1 = new Point(oneFromA.X + iXDif, TopViewBitmap.Height);
                Point twoFromA1 = new Point(twoFromA.X + iXDif, TopViewBitmap.Height);
                Point threeFromA1 = new Point(threeFromA.X + iXDif, TopViewBitmap.Height);
                Point fourFromA1 = new Point(fourFromA.X + iXDif, TopViewBitmap.Height);
                Point fiveFromA1 = new Point(fiveFromA.X + iXDif, TopViewBitmap.Height);
                Point sixFromA1 = new Point(sixFromA.X + iXDif, TopViewBitmap.Height);
                Point sevenFromA1 = new Point(sevenFromA.X + iXDif, TopViewBitmap.Height);

                // As in the first three ranges, the leftmost strip is stored as the seventh grade
                // and the rightmost as the first.
                SeventhGradeArray[0] = A;
                SeventhGradeArray[1] = A1;
                SeventhGradeArray[2] = oneFromA1;
                SeventhGradeArray[3] = oneFromA;

                SixthGradeArray[0] = oneFromA;
                SixthGradeArray[1] = oneFromA1;
                SixthGradeArray[2] = twoFromA1;
                SixthGradeArray[3] = twoFromA;

                FifthGradeArray[0] = twoFromA;
                FifthGradeArray[1] = twoFromA1;
                FifthGradeArray[2] = threeFromA1;
                FifthGradeArray[3] = threeFromA;

                FourthGradeArray[0] = threeFromA;
                FourthGradeArray[1] = threeFromA1;
                FourthGradeArray[2] = fourFromA1;
                FourthGradeArray[3] = fourFromA;

                ThirdGradeArray[0] = fourFromA;
                ThirdGradeArray[1] = fourFromA1;
                ThirdGradeArray[2] = fiveFromA1;
                ThirdGradeArray[3] = fiveFromA;

                SecondGradeArray[0] = fiveFromA;
                SecondGradeArray[1] = fiveFromA1;
                SecondGradeArray[2] = sixFromA1;
                SecondGradeArray[3] = sixFromA;

                FirstGradeArray[0] = sixFromA;
                FirstGradeArray[1] = sixFromA1;
                FirstGradeArray[2] = sevenFromA1;
                FirstGradeArray[3] = sevenFromA;

            }

        }
    }
}
