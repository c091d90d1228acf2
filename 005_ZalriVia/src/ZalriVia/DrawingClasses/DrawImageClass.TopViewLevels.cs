/*
 * Builds the corner points of stacked level bands for the top-view bitmap, choosing the band
 * layout from the current digging mode and then adding bands for the selected GNSS mode. Trench
 * bands are vertical strips stacked from top to bottom, each a fixed pixel height, with the last
 * one reaching the bitmap's bottom edge. Profile and canal/wall bands span the full bitmap width
 * and stack upward from a start row measured from the belt rotation point. Their height comes from
 * a Z distance split into five steps. Results go into fields of the partial class, and the code
 * reads TopViewBitmap's size and the belt rotation point, so those must be set before SetLevels
 * runs.
 */
namespace ZalriVia.DrawingClasses
{
    using TorlaLin.Enums;
    using TorlaLin.Forms.MainMenu;

    using System;
    using System.Drawing;
    using System.Drawing.Imaging;

    public partial class DrawImageClass
    {
        #region private Methods
        /// <summary>
        /// Fills the level arrays for the active mode. Each array holds the four corners of one
        /// band in bitmap pixels, listed around the rectangle so consecutive points form its edges.
        /// This call does not touch the arrays of modes that are not selected, so they keep
        /// whatever they held before.
        /// </summary>
        private void SetLevels()
        {
            switch (topLevelDiggingModeEnum)
            {
                // The grade-style modes share one layout, which SetValuesGrade computes; no arrays
                // are built here for them.
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    SetValuesGrade();
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                    // All seven strips share the same x range. It is centred on the belt rotation
                    // point's X shifted by iBoomOff_XInPixels and reaches iHalfTrenchWidthInPixels
                    // to each side. For X = 200, an offset of 10 and a half width of 30, every
                    // strip runs from x = 180 to x = 240.
                    TrenchArrayLevelOne = new Point[4];
                    // Corners go right-top, right-bottom, left-bottom, left-top. Level one covers
                    // rows 0 to iLevelHeightGradeTopView, so with a height of 50 it spans y = 0 to
                    // 50.
                    TrenchArrayLevelOne[0] = new Point(pBeltRotationPointTopView.X + iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 0);
                    TrenchArrayLevelOne[1] = new Point(pBeltRotationPointTopView.X + iHalfTrenchWidthInPixels+ iBoomOff_XInPixels, iLevelHeightGradeTopView);
                    TrenchArrayLevelOne[2] = new Point(pBeltRotationPointTopView.X - iHalfTrenchWidthInPixels + iBoomOff_XInPixels, iLevelHeightGradeTopView);
                    TrenchArrayLevelOne[3] = new Point(pBeltRotationPointTopView.X - iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 0);

                    // Each level starts where the previous one ends, so level n covers (n−1)·h to
                    // n·h. With h = 50, level two is y = 50 to 100 and level six is 250 to 300.
                    TrenchArrayLevelTwo = new Point[4];
                    TrenchArrayLevelTwo[0] = new Point(pBeltRotationPointTopView.X + iHalfTrenchWidthInPixels + iBoomOff_XInPixels, iLevelHeightGradeTopView);
                    TrenchArrayLevelTwo[1] = new Point(pBeltRotationPointTopView.X + iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 2 * iLevelHeightGradeTopView);
                    TrenchArrayLevelTwo[2] = new Point(pBeltRotationPointTopView.X - iHalfTrenchWidthInPixels  + iBoomOff_XInPixels, 2 * iLevelHeightGradeTopView);
                    TrenchArrayLevelTwo[3] = new Point(pBeltRotationPointTopView.X - iHalfTrenchWidthInPixels  + iBoomOff_XInPixels, iLevelHeightGradeTopView);

                    TrenchArrayLevelThree = new Point[4];
                    TrenchArrayLevelThree[0] = new Point(pBeltRotationPointTopView.X + iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 2 * iLevelHeightGradeTopView);
                    TrenchArrayLevelThree[1] = new Point(pBeltRotationPointTopView.X + iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 3 * iLevelHeightGradeTopView);
                    TrenchArrayLevelThree[2] = new Point(pBeltRotationPointTopView.X - iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 3 * iLevelHeightGradeTopView);
                    TrenchArrayLevelThree[3] = new Point(pBeltRotationPointTopView.X - iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 2 * iLevelHeightGradeTopView);

                    TrenchArrayLevelFour = new Point[4];
                    TrenchArrayLevelFour[0] = new Point(pBeltRotationPointTopView.X + iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 3 * iLevelHeightGradeTopView);
                    TrenchArrayLevelFour[1] = new Point(pBeltRotationPointTopView.X + iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 4 * iLevelHeightGradeTopView);
                    TrenchArrayLevelFour[2] = new Point(pBeltRotationPointTopView.X - iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 4 * iLevelHeightGradeTopView);
                    TrenchArrayLevelFour[3] = new Point(pBeltRotationPointTopView.X - iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 3 * iLevelHeightGradeTopView);

                    TrenchArrayLevelFive = new Point[4];
                    TrenchArrayLevelFive[0] = new Point(pBeltRotationPointTopView.X + iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 4 * iLevelHeightGradeTopView);
                    TrenchArrayLevelFive[1] = new Point(pBeltRotationPointTopView.X + iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 5 * iLevelHeightGradeTopView);
                    TrenchArrayLevelFive[2] = new Point(pBeltRotationPointTopView.X - iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 5 * iLevelHeightGradeTopView);
                    TrenchArrayLevelFive[3] = new Point(pBeltRotationPointTopView.X - iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 4 * iLevelHeightGradeTopView);

                    TrenchArrayLevelSix = new Point[4];
                    TrenchArrayLevelSix[0] = new Point(pBeltRotationPointTopView.X + iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 5 * iLevelHeightGradeTopView);
                    TrenchArrayLevelSix[1] = new Point(pBeltRotationPointTopView.X + iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 6 * iLevelHeightGradeTopView);
                    TrenchArrayLevelSix[2] = new Point(pBeltRotationPointTopView.X - iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 6 * iLevelHeightGradeTopView);
                    TrenchArrayLevelSix[3] = new Point(pBeltRotationPointTopView.X - iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 5 * iLevelHeightGradeTopView);

                    // The last strip takes what remains from 6·h down to the bitmap's bottom edge
                    // rather than a fixed height. With h = 50 and a 480-pixel-high bitmap, it
                    // covers y = 300 to 480.
                    TrenchArrayLevelSeven = new Point[4];
                    TrenchArrayLevelSeven[0] = new Point(pBeltRotationPointTopView.X + iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 6 * iLevelHeightGradeTopView);
                    TrenchArrayLevelSeven[1] = new Point(pBeltRotationPointTopView.X + iHalfTrenchWidthInPixels + iBoomOff_XInPixels, TopViewBitmap.Height);
                    TrenchArrayLevelSeven[2] = new Point(pBeltRotationPointTopView.X - iHalfTrenchWidthInPixels + iBoomOff_XInPixels, TopViewBitmap.Height);
                    TrenchArrayLevelSeven[3] = new Point(pBeltRotationPointTopView.X - iHalfTrenchWidthInPixels + iBoomOff_XInPixels, 6 * iLevelHeightGradeTopView);
                    break;
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    int iProfileLevelDifference = 0;
                    // The band height is the absolute gap between the floor and start Z distances
                    // split into five steps and rounded up, so any non-zero gap yields at least
                    // one pixel. Start 20 and floor 120 give ceil(100 / 5.0) = 20, and a gap of 3
                    // gives ceil(0.6) = 1. Equal distances give 0 and flat bands. Abs makes the
                    // order of the two distances irrelevant.
                    iProfileLevelDifference = (int)Math.Ceiling(Math.Abs((this.iZDistanceToProfileFloor - this.iZDistToProfileStartPoint) / 5.0));

                    // Bands grow upward, towards smaller y, from the row iZDistToProfileStartPoint
                    // above the belt rotation point's Y, and each spans the full bitmap width.
                    // With Y = 400, start 20 and a step of 20, level one covers y = 380 up to 360.
                    ProfileArrayLevelOne = new Point[4];
                    ProfileArrayLevelOne[0] = new Point(0, (pBeltRotationPointTopView.Y - this.iZDistToProfileStartPoint));
                    ProfileArrayLevelOne[1] = new Point(TopViewBitmap.Width, ProfileArrayLevelOne[0].Y);
                    ProfileArrayLevelOne[2] = new Point(TopViewBitmap.Width, ProfileArrayLevelOne[0].Y - iProfileLevelDifference);
                    ProfileArrayLevelOne[3] = new Point(0, ProfileArrayLevelOne[2].Y);

                    ProfileArrayLevelTwo = new Point[4];
                    // Level n starts (n−1) steps above level one's bottom edge. With the numbers
                    // above, level two is 360 to 340 and level five is 300 to 280.
                    ProfileArrayLevelTwo[0] = new Point(0, (pBeltRotationPointTopView.Y - this.iZDistToProfileStartPoint - iProfileLevelDifference));
                    ProfileArrayLevelTwo[1] = new Point(TopViewBitmap.Width, ProfileArrayLevelTwo[0].Y);
                    ProfileArrayLevelTwo[2] = new Point(TopViewBitmap.Width, ProfileArrayLevelTwo[0].Y - iProfileLevelDifference);
                    ProfileArrayLevelTwo[3] = new Point(0, ProfileArrayLevelTwo[2].Y);

                    ProfileArrayLevelThree = new Point[4];
                    ProfileArrayLevelThree[0] = new Point(0, (pBeltRotationPointTopView.Y - this.iZDistToProfileStartPoint - (2 * iProfileLevelDifference)));
                    ProfileArrayLevelThree[1] = new Point(TopViewBitmap.Width, ProfileArrayLevelThree[0].Y);
                    ProfileArrayLevelThree[2] = new Point(TopViewBitmap.Width, ProfileArrayLevelThree[0].Y - iProfileLevelDifference);
                    ProfileArrayLevelThree[3] = new Point(0, ProfileArrayLevelThree[2].Y);

                    ProfileArrayLevelFour = new Point[4];
                    ProfileArrayLevelFour[0] = new Point(0, (pBeltRotationPointTopView.Y - this.iZDistToProfileStartPoint - (3 * iProfileLevelDifference)));
                    ProfileArrayLevelFour[1] = new Point(TopViewBitmap.Width, ProfileArrayLevelFour[0].Y);
                    ProfileArrayLevelFour[2] = new Point(TopViewBitmap.Width, ProfileArrayLevelFour[0].Y - iProfileLevelDifference);
                    ProfileArrayLevelFour[3] = new Point(0, ProfileArrayLevelFour[2].Y);

                    ProfileArrayLevelFive = new Point[4];
                    ProfileArrayLevelFive[0] = new Point(0, (pBeltRotationPointTopView.Y - this.iZDistToProfileStartPoint - (4 * iProfileLevelDifference)));
                    ProfileArrayLevelFive[1] = new Point(TopViewBitmap.Width, ProfileArrayLevelFive[0].Y);
                    ProfileArrayLevelFive[2] = new Point(TopViewBitmap.Width, ProfileArrayLevelFive[0].Y - iProfileLevelDifference);
                    ProfileArrayLevelFive[3] = new Point(0, ProfileArrayLevelFive[2].Y);

                    // The end band starts five steps above the start row and extends to the top
                    // edge at y = 0, absorbing whatever remains; in the example it covers 280 up
                    // to 0.
                    ProfileArrayEndLevel = new Point[4];
                    ProfileArrayEndLevel[0] = new Point(0, (pBeltRotationPointTopView.Y - this.iZDistToProfileStartPoint - (5 * iProfileLevelDifference)));
                    ProfileArrayEndLevel[1] = new Point(TopViewBitmap.Width, ProfileArrayEndLevel[0].Y);
                    ProfileArrayEndLevel[2] = new Point(TopViewBitmap.Width, 0);
                    ProfileArrayEndLevel[3] = new Point(0, ProfileArrayEndLevel[2].Y);
                    break;
                case Possible_Projects_OneDTwoD.CanalDigging:
                case Possible_Projects_OneDTwoD.WallDigging:
                    int iCanalLevelDifference = 0;
                    // Unlike the profile case, the step is the canal floor distance alone divided
                    // into five and rounded up, whatever the start distance. A floor distance of
                    // 50 or −50 gives 10.
                    iCanalLevelDifference = (int)Math.Ceiling((Math.Abs(iZDistanceToCanalFloor / 5.0)));

                    // The first five bands stack upward from the start row just as the profile
                    // bands do. With Y = 400, start 30 and a step of 10, they cover 370→360,
                    // 360→350 and so on up to 330→320.
                    CanalArrayLevelOne = new Point[4];
                    CanalArrayLevelOne[0] = new Point(0, (pBeltRotationPointTopView.Y - this.iZDistToCanalStartPoint));
                    CanalArrayLevelOne[1] = new Point(TopViewBitmap.Width, CanalArrayLevelOne[0].Y);
                    CanalArrayLevelOne[2] = new Point(TopViewBitmap.Width, CanalArrayLevelOne[0].Y - iCanalLevelDifference);
                    CanalArrayLevelOne[3] = new Point(0, CanalArrayLevelOne[2].Y);

                    CanalArrayLevelTwo = new Point[4];
                    CanalArrayLevelTwo[0] = new Point(0, (pBeltRotationPointTopView.Y - this.iZDistToCanalStartPoint - iCanalLevelDifference));
                    CanalArrayLevelTwo[1] = new Point(TopViewBitmap.Width, CanalArrayLevelTwo[0].Y);
                    CanalArrayLevelTwo[2] = new Point(TopViewBitmap.Width, CanalArrayLevelTwo[0].Y - iCanalLevelDifference);
                    CanalArrayLevelTwo[3] = new Point(0, CanalArrayLevelTwo[2].Y);

                    CanalArrayLevelThree = new Point[4];
                    CanalArrayLevelThree[0] = new Point(0, (pBeltRotationPointTopView.Y - this.iZDistToCanalStartPoint - (2 * iCanalLevelDifference)));
                    CanalArrayLevelThree[1] = new Point(TopViewBitmap.Width, CanalArrayLevelThree[0].Y);
                    CanalArrayLevelThree[2] = new Point(TopViewBitmap.Width, CanalArrayLevelThree[0].Y - iCanalLevelDifference);
                    CanalArrayLevelThree[3] = new Point(0, CanalArrayLevelThree[2].Y);

                    CanalArrayLevelFour = new Point[4];
                    CanalArrayLevelFour[0] = new Point(0, (pBeltRotationPointTopView.Y - this.iZDistToCanalStartPoint - (3 * iCanalLevelDifference)));
                    CanalArrayLevelFour[1] = new Point(TopViewBitmap.Width, CanalArrayLevelFour[0].Y);
                    CanalArrayLevelFour[2] = new Point(TopViewBitmap.Width, CanalArrayLevelFour[0].Y - iCanalLevelDifference);
                    CanalArrayLevelFour[3] = new Point(0, CanalArrayLevelFour[2].Y);

                    CanalArrayLevelFive = new Point[4];
                    CanalArrayLevelFive[0] = new Point(0, (pBeltRotationPointTopView.Y - this.iZDistToCanalStartPoint - (4 * iCanalLevelDifference)));
                    CanalArrayLevelFive[1] = new Point(TopViewBitmap.Width, CanalArrayLevelFive[0].Y);
                    CanalArrayLevelFive[2] = new Point(TopViewBitmap.Width, CanalArrayLevelFive[0].Y - iCanalLevelDifference);
                    CanalArrayLevelFive[3] = new Point(0, CanalArrayLevelFive[2].Y);

                    // The end level sits on top of the fifth band, and its height is
                    // iCanalFloorLength rather than a step. A floor length of 40 places it from
                    // 320 up to 280.
                    CanalArrayEndLevel = new Point[4];
                    CanalArrayEndLevel[0] = new Point(0, (pBeltRotationPointTopView.Y - this.iZDistToCanalStartPoint - (5 * iCanalLevelDifference)));
                    CanalArrayEndLevel[1] = new Point(TopViewBitmap.Width, CanalArrayEndLevel[0].Y);
                    CanalArrayEndLevel[2] = new Point(TopViewBitmap.Width, CanalArrayEndLevel[0].Y - iCanalFloorLength);
                    CanalArrayEndLevel[3] = new Point(0, CanalArrayEndLevel[2].Y);



                    // A second set of five step-high bands continues upward from the end level's
                    // top edge. Each band takes the previous band's top row as its bottom, so in
                    // the example they cover 280→270 through 240→230. Changing CanalArrayEndLevel
                    // therefore shifts all of them.
                    CanalArrayEndLevelOne = new Point[4];
                    CanalArrayEndLevelOne[0] = new Point(0, CanalArrayEndLevel[2].Y);
                    CanalArrayEndLevelOne[1] = new Point(TopViewBitmap.Width, CanalArrayEndLevelOne[0].Y);
                    CanalArrayEndLevelOne[2] = new Point(TopViewBitmap.Width, CanalArrayEndLevelOne[0].Y - iCanalLevelDifference);
                    CanalArrayEndLevelOne[3] = new Point(0, CanalArrayEndLevelOne[2].Y);

                    CanalArrayEndLevelTwo = new Point[4];
                    CanalArrayEndLevelTwo[0] = new Point(0, CanalArrayEndLevelOne[2].Y);
                    CanalArrayEndLevelTwo[1] = new Point(TopViewBitmap.Width, CanalArrayEndLevelTwo[0].Y);
                    CanalArrayEndLevelTwo[2] = new Point(TopViewBitmap.Width, CanalArrayEndLevelTwo[0].Y - iCanalLevelDifference);
                    CanalArrayEndLevelTwo[3] = new Point(0, CanalArrayEndLevelTwo[2].Y);

                    CanalArrayEndLevelThree = new Point[4];
                    CanalArrayEndLevelThree[0] = new Point(0, CanalArrayEndLevelTwo[2].Y);
                    CanalArrayEndLevelThree[1] = new Point(TopViewBitmap.Width, CanalArrayEndLevelThree[0].Y);
                    CanalArrayEndLevelThree[2] = new Point(TopViewBitmap.Width, CanalArrayEndLevelThree[0].Y - iCanalLevelDifference);
                    CanalArrayEndLevelThree[3] = new Point(0, CanalArrayEndLevelThree[2].Y);

                    CanalArrayEndLevelFour = new Point[4];
                    CanalArrayEndLevelFour[0] = new Point(0, CanalArrayEndLevelThree[2].Y);
                    CanalArrayEndLevelFour[1] = new Point(TopViewBitmap.Width, CanalArrayEndLevelFour[0].Y);
                    CanalArrayEndLevelFour[2] = new Point(TopViewBitmap.Width, CanalArrayEndLevelFour[0].Y - iCanalLevelDifference);
                    CanalArrayEndLevelFour[3] = new Point(0, CanalArrayEndLevelFour[2].Y);

                    CanalArrayEndLevelFive = new Point[4];
                    CanalArrayEndLevelFive[0] = new Point(0, CanalArrayEndLevelFour[2].Y);
                    CanalArrayEndLevelFive[1] = new Point(TopViewBitmap.Width, CanalArrayEndLevelFive[0].Y);
                    CanalArrayEndLevelFive[2] = new Point(TopViewBitmap.Width, CanalArrayEndLevelFive[0].Y - iCanalLevelDifference);
                    CanalArrayEndLevelFive[3] = new Point(0, CanalArrayEndLevelFive[2].Y);

                    // The final band closes the layout from the fifth end band's top edge to y =
                    // 0, which is 230 up to 0 in the example. Together, the canal bands cover the
                    // full width from the start row to the top of the bitmap.
                    CanalArrayEndEndLevel = new Point[4];
                    CanalArrayEndEndLevel[0] = new Point(0, CanalArrayEndLevelFive[2].Y);
                    CanalArrayEndEndLevel[1] = new Point(TopViewBitmap.Width, CanalArrayEndEndLevel[0].Y);
                    CanalArrayEndEndLevel[2] = new Point(TopViewBitmap.Width, 0);
                    CanalArrayEndEndLevel[3] = new Point(0, 0);

                    break;
                // Plane digging and any other value build no arrays here.
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    break;
                default:
                    break;
            }

            // This check runs independently of the digging-mode switch above. All four corners lie
            // on x = 0, so the band runs the full bitmap height at zero width.
            if (this.mainMenuForm.SelectedMode == GNSSMode.Belrobex)
            {
                ZaltetroArrayLevel = new Point[4];
                ZaltetroArrayLevel[0] = new Point(0, 0);
                ZaltetroArrayLevel[1] = new Point(0, TopViewBitmap.Height);
                ZaltetroArrayLevel[2] = new Point(0, TopViewBitmap.Height);
                ZaltetroArrayLevel[3] = new Point(0, 0);
            }

            // This runs after the digging-mode switch. When a grade-style digging mode and one of
            // the GPS modes below are both active, SetValuesGrade is called a second time.
            if (UsefulBoolMethods.IsGPSMode(this.mainMenuForm.SelectedMode))
            {
                // The listed GPS digging modes use the grade layout, and all other values add
                // nothing here.
                switch (this.gpsGetInfo.digModesZalriViaGPS)
                {
                    case DiggingModes_ZalriViaGPS.Baugrubenteil:
                    case DiggingModes_ZalriViaGPS.DualGrade:
                    case DiggingModes_ZalriViaGPS.Wall:
                    case DiggingModes_ZalriViaGPS.Baugrube:
                    case DiggingModes_ZalriViaGPS.Rigid:
                        SetValuesGrade();
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
    }
}
