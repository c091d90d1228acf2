/*
 * Builds one shared set of System.Drawing pens that drawing code reads through public fields, and
 * later hands the pens listed in Dispose to a helper for release. The constructor creates each pen
 * once with a fixed colour and width, so callers reuse these objects instead of allocating pens on
 * every draw. The pens fall into families: five-level series for top, bottom, left and right
 * sides, inner/middle/outer triplets, and single pens for levels, measures, text and dredge parts.
 * The expected order is construct, draw any number of times, then call Dispose once. The fields
 * stay writable, so whatever a field holds when Dispose runs is what gets released.
 */
using System.Drawing;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// Plain holder class with no base type or interface. Dispose is an ordinary public method
    /// here, so the owner must call it explicitly; a using statement cannot be used on this type as
    /// declared.
    /// </summary>
    public class PensDrawImageClass
    {
        /// <summary>
        /// These three target pens are the only ones whose colours come from ColorDP constants in
        /// the imported TorlaLin namespace rather than literal RGB values. All three are created
        /// with width 3f.
        /// </summary>
        public Pen TargetYellowPen;
        public Pen TargetWhitePen;
        public Pen TargetRedPen;
        /// <summary>
        /// Belt pens built with the single-argument Pen constructor, which gives a width of 1.
        /// </summary>
        public Pen MiddleBeltPen;
        public Pen InnerBeltPen;
        public Pen OuterBeltPen;
        /// <summary>
        /// Uses the same RGB value (243, 241, 196) as DiggingLevelPen, HeightMeasurePen and
        /// TargetPen, but at the default width of 1.
        /// </summary>
        public Pen BucketViewLevelPen;
        /// <summary>
        /// Twenty target-arrow pens, one per level from one to five for each of the four sides.
        /// Each pen has width 1, and the colour changes both by side and by level.
        /// </summary>
        public Pen LevelOneTopTargetArrowPen;
        public Pen LevelTwoTopTargetArrowPen;
        public Pen LevelThreeTopTargetArrowPen;
        public Pen LevelFourTopTargetArrowPen;
        public Pen LevelFiveTopTargetArrowPen;
        public Pen LevelOneBottomTargetArrowPen;
        public Pen LevelTwoBottomTargetArrowPen;
        public Pen LevelThreeBottomTargetArrowPen;
        public Pen LevelFourBottomTargetArrowPen;
        public Pen LevelFiveBottomTargetArrowPen;
        public Pen LevelOneLeftTargetArrowPen;
        public Pen LevelTwoLeftTargetArrowPen;
        public Pen LevelThreeLeftTargetArrowPen;
        public Pen LevelFourLeftTargetArrowPen;
        public Pen LevelFiveLeftTargetArrowPen;
        public Pen LevelOneRightTargetArrowPen;
        public Pen LevelTwoRightTargetArrowPen;
        public Pen LevelThreeRightTargetArrowPen;
        public Pen LevelFourRightTargetArrowPen;
        public Pen LevelFiveRightTargetArrowPen;
        /// <summary>
        /// Excavator triplet with rising width: Inner is 1, Middle is 2, Outer is 3. The OnTarget
        /// and BelowTarget excavator pens repeat exactly the same colour and width per position, so
        /// they are separate objects that draw identically.
        /// </summary>
        public Pen InnerExcavatorPen;
        public Pen OuterExcavatorPen;
        public Pen MiddleExcavatorPen;
        /// <summary>
        /// Twenty top-view grade pens, laid out like the target-arrow family: five levels for each
        /// of four sides, all at width 1, in a brown colour range.
        /// </summary>
        public Pen LevelOneTopGradeTopViewPen;
        public Pen LevelTwoTopGradeTopViewPen;
        public Pen LevelThreeTopGradeTopViewPen;
        public Pen LevelFourTopGradeTopViewPen;
        public Pen LevelFiveTopGradeTopViewPen;
        public Pen LevelOneBottomGradeTopViewPen;
        public Pen LevelTwoBottomGradeTopViewPen;
        public Pen LevelThreeBottomGradeTopViewPen;
        public Pen LevelFourBottomGradeTopViewPen;
        public Pen LevelFiveBottomGradeTopViewPen;
        public Pen LevelOneLeftGradeTopViewPen;
        public Pen LevelTwoLeftGradeTopViewPen;
        public Pen LevelThreeLeftGradeTopViewPen;
        public Pen LevelFourLeftGradeTopViewPen;
        public Pen LevelFiveLeftGradeTopViewPen;
        public Pen LevelOneRightGradeTopViewPen;
        public Pen LevelTwoRightGradeTopViewPen;
        public Pen LevelThreeRightGradeTopViewPen;
        public Pen LevelFourRightGradeTopViewPen;
        public Pen LevelFiveRightGradeTopViewPen;
        /// <summary>
        /// These pens keep the Inner 1, Middle 2, Outer 3 width pattern of the excavator triplet.
        /// </summary>
        public Pen InnerOnTargetExcavatorPen;
        public Pen OuterOnTargetExcavatorPen;
        public Pen MiddleOnTargetExcavatorPen;
        /// <summary>
        /// Top-view belt and excavator pens are all black at width 1, so inner, middle and outer
        /// look the same when drawn.
        /// </summary>
        public Pen MiddleTopViewBeltPen;
        public Pen InnerTopViewBeltPen;
        public Pen OuterTopViewBeltPen;
        public Pen InnerBelowTargetExcavatorPen;
        public Pen OuterBelowTargetExcavatorPen;
        public Pen MiddleBelowTargetExcavatorPen;
        /// <summary>
        /// Bucket triplets share the three excavator colours, but which colour and width goes to
        /// Middle or Outer is set in the constructor, not implied by the name.
        /// </summary>
        public Pen InnerBucketPen;
        public Pen MiddleBucketPen;
        public Pen OuterBucketPen;
        public Pen InnerOnTargetBucketPen;
        public Pen MiddleOnTargetBucketPen;
        public Pen OuterOnTargetBucketPen;
        public Pen InnerTopViewExcavatorPen;
        public Pen OuterTopViewExcavatorPen;
        public Pen MiddleTopViewExcavatorPen;
        public Pen InnerBelowTargetBucketPen;
        public Pen MiddleBelowTargetBucketPen;
        public Pen OuterBelowTargetBucketPen;
        /// <summary>
        /// Ten digging-level pens, five Upper and five Low. The constructor narrows their width
        /// from level one to level five.
        /// </summary>
        public Pen UpperLevelOneGradeDiggingLevelPen;
        public Pen UpperLevelTwoGradeDiggingLevelPen;
        public Pen UpperLevelThreeGradeDiggingLevelPen;
        public Pen UpperLevelFourGradeDiggingLevelPen;
        public Pen UpperLevelFiveGradeDiggingLevelPen;
        public Pen LowLevelOneGradeDiggingLevelPen;
        public Pen LowLevelTwoGradeDiggingLevelPen;
        public Pen LowLevelThreeGradeDiggingLevelPen;
        public Pen LowLevelFourGradeDiggingLevelPen;
        public Pen LowLevelFiveGradeDiggingLevelPen;
        /// <summary>
        /// Lower-case name used as it stands; drawing code must refer to this exact spelling.
        /// </summary>
        public Pen diggingHeightArrowPen;
        public Pen DiggingLevelPen;
        public Pen ReferenceLevelPen;
        /// <summary>
        /// The three measure pens share width 3 and differ only in colour.
        /// </summary>
        public Pen LengthMeasurePen;
        public Pen DistMeasurePen;
        public Pen HeightMeasurePen;
        /// <summary>
        /// Six more top-view excavator pens, all created black at width 1.
        /// </summary>
        public Pen InnerOnTargetTopViewExcavatorPen;
        public Pen OuterOnTargetTopViewExcavatorPen;
        public Pen MiddleOnTargetTopViewExcavatorPen;
        public Pen InnerBelowTargetTopViewExcavatorPen;
        public Pen OuterBelowTargetTopViewExcavatorPen;
        public Pen MiddleBelowTargetTopViewExcavatorPen;
        /// <summary>
        /// Text and target pens: TextInfoTopPen has width 1, TargetPen has width 4.
        /// </summary>
        public Pen TextInfoTopPen;
        public Pen TargetPen;
        public Pen DredgeBucketPen;
        public Pen DredgeHutPen;
        public Pen DredgeBottomPen;
        /// <summary>
        /// These four names describe a colour or width rather than a drawing role; callers pick
        /// them by appearance.
        /// </summary>
        public Pen RedPenThicknessTwo;
        public Pen DiggingHeightBrushColorThicknessOne;
        public Pen BelowTargetBucketBrushColorThicknessOne;
        /// <summary>
        /// Name kept exactly as declared; the constructor gives it RGB (243, 241, 143) at width 1.
        /// </summary>
        public Pen Two43241143ThicknessOne;

        /// <summary>
        /// Creates every declared pen, so no field is left null after construction. Each pen is a
        /// new GDI+ object owned by this instance until Dispose hands it on.
        /// </summary>
        public PensDrawImageClass()
        {
            // Float widths (3f) select the Pen(Color, float) overload, the same one that integer
            // literals elsewhere widen to.
            TargetYellowPen = new Pen(ColorDP.ExcavatorColor, 3f);
            TargetWhitePen = new Pen(ColorDP.ZalriViaWhite, 3f);
            TargetRedPen = new Pen(ColorDP.BelowGroundColor, 3f);

            // BelowTargetBucketBrushColorThicknessOne reuses RGB (253, 7, 233), the same value as
            // LengthMeasurePen and ReferenceLevelPen, but at width 1 instead of 3.
            Two43241143ThicknessOne = new Pen(Color.FromArgb(243, 241, 143), 1);
            BelowTargetBucketBrushColorThicknessOne = new Pen(Color.FromArgb(253, 7, 233), 1);
            DiggingHeightBrushColorThicknessOne = new Pen(Color.FromArgb(243, 241, 196), 1);
            RedPenThicknessTwo = new Pen(Color.Red, 2);

            DredgeBucketPen = new Pen(Color.FromArgb(113, 17, 15), 1);
            DredgeHutPen = new Pen(Color.FromArgb(199, 204, 209), 1);
            // Built without a width argument, so this pen gets the default width of 1.
            DredgeBottomPen = new Pen(Color.FromArgb(22, 84, 132));

            TextInfoTopPen = new Pen(Color.FromArgb(97, 148, 29), 1);
            TargetPen = new Pen(Color.FromArgb(243, 241, 196), 4);

            // All six top-view on-target and below-target excavator pens are identical black,
            // width-1 pens.
            InnerOnTargetTopViewExcavatorPen = new Pen(Color.Black, 1);
            MiddleOnTargetTopViewExcavatorPen = new Pen(Color.Black, 1);
            OuterOnTargetTopViewExcavatorPen = new Pen(Color.Black, 1);
            InnerBelowTargetTopViewExcavatorPen = new Pen(Color.Black, 1);
            MiddleBelowTargetTopViewExcavatorPen = new Pen(Color.Black, 1);
            OuterBelowTargetTopViewExcavatorPen = new Pen(Color.Black, 1);

            // LengthMeasurePen and ReferenceLevelPen share both colour and width, so telling them
            // apart in a drawing depends on where each is used, not on how it looks.
            LengthMeasurePen = new Pen(Color.FromArgb(253, 7, 233), 3);
            DistMeasurePen = new Pen(Color.FromArgb(255, 206, 2), 3);
            HeightMeasurePen = new Pen(Color.FromArgb(243, 241, 196), 3);

            ReferenceLevelPen = new Pen(Color.FromArgb(253, 7, 233), 3);
            // Built without a width argument like BucketViewLevelPen, so both get width 1.
            DiggingLevelPen = new Pen(Color.FromArgb(243, 241, 196));
            diggingHeightArrowPen = new Pen(Color.FromArgb(112, 75, 50), 2);
            BucketViewLevelPen = new Pen(Color.FromArgb(243, 241, 196));

            MiddleBeltPen = new Pen(Color.Black);
            InnerBeltPen = new Pen(Color.Black);
            OuterBeltPen = new Pen(Color.Black);

            // Within a level, the top and left arrow pens get high RGB components, while bottom
            // and right get low ones. For example, level one top is (193, 213, 167) and level one
            // bottom is (25, 38, 9). Levels one and two are identical on the top, bottom and right
            // sides.
            LevelOneTopTargetArrowPen = new Pen(Color.FromArgb(193, 213, 167), 1);
            LevelTwoTopTargetArrowPen = new Pen(Color.FromArgb(193, 213, 167), 1);
            LevelThreeTopTargetArrowPen = new Pen(Color.FromArgb(189, 211, 161), 1);
            LevelFourTopTargetArrowPen = new Pen(Color.FromArgb(173, 200, 139), 1);
            LevelFiveTopTargetArrowPen = new Pen(Color.FromArgb(132, 172, 81), 1);
            LevelOneBottomTargetArrowPen = new Pen(Color.FromArgb(25, 38, 9), 1);
            LevelTwoBottomTargetArrowPen = new Pen(Color.FromArgb(25, 38, 9), 1);
            LevelThreeBottomTargetArrowPen = new Pen(Color.FromArgb(25, 38, 9), 1);
            LevelFourBottomTargetArrowPen = new Pen(Color.FromArgb(32, 49, 12), 1);
            LevelFiveBottomTargetArrowPen = new Pen(Color.FromArgb(77, 116, 28), 1);
            LevelOneLeftTargetArrowPen = new Pen(Color.FromArgb(128, 170, 76), 1);
            LevelTwoLeftTargetArrowPen = new Pen(Color.FromArgb(133, 173, 82), 1);
            LevelThreeLeftTargetArrowPen = new Pen(Color.FromArgb(136, 175, 88), 1);
            LevelFourLeftTargetArrowPen = new Pen(Color.FromArgb(135, 174, 85), 1);
            LevelFiveLeftTargetArrowPen = new Pen(Color.FromArgb(117, 162, 60), 1);
            LevelOneRightTargetArrowPen = new Pen(Color.FromArgb(25, 38, 9), 1);
            LevelTwoRightTargetArrowPen = new Pen(Color.FromArgb(25, 38, 9), 1);
            LevelThreeRightTargetArrowPen = new Pen(Color.FromArgb(33, 49, 12), 1);
            LevelFourRightTargetArrowPen = new Pen(Color.FromArgb(56, 85, 20), 1);
            LevelFiveRightTargetArrowPen = new Pen(Color.FromArgb(86, 130, 31), 1);

            // Example of the width pattern: Inner (227, 147, 0) at width 1, Middle (181, 117, 0)
            // at width 2, Outer (51, 33, 0) at width 3.
            InnerExcavatorPen = new Pen(Color.FromArgb(227, 147, 0), 1);
            MiddleExcavatorPen = new Pen(Color.FromArgb(181, 117, 0), 2);
            OuterExcavatorPen = new Pen(Color.FromArgb(51, 33, 0), 3);

            // Same layout as the arrow pens. Top and left colours are lighter, bottom and right
            // are darker, and the first two or three levels of bottom and right repeat (29, 19,
            // 13).
            LevelOneTopGradeTopViewPen = new Pen(Color.FromArgb(197, 182, 172), 1);
            LevelTwoTopGradeTopViewPen = new Pen(Color.FromArgb(198, 183, 173), 1);
            LevelThreeTopGradeTopViewPen = new Pen(Color.FromArgb(194, 176, 167), 1);
            LevelFourTopGradeTopViewPen = new Pen(Color.FromArgb(179, 160, 146), 1);
            LevelFiveTopGradeTopViewPen = new Pen(Color.FromArgb(141, 112, 92), 1);
            LevelOneBottomGradeTopViewPen = new Pen(Color.FromArgb(29, 19, 13), 1);
            LevelTwoBottomGradeTopViewPen = new Pen(Color.FromArgb(29, 19, 13), 1);
            LevelThreeBottomGradeTopViewPen = new Pen(Color.FromArgb(29, 19, 13), 1);
            LevelFourBottomGradeTopViewPen = new Pen(Color.FromArgb(36, 24, 16), 1);
            LevelFiveBottomGradeTopViewPen = new Pen(Color.FromArgb(86, 58, 38), 1);
            LevelOneLeftGradeTopViewPen = new Pen(Color.FromArgb(138, 107, 87), 1);
            LevelTwoLeftGradeTopViewPen = new Pen(Color.FromArgb(142, 113, 93), 1);
            LevelThreeLeftGradeTopViewPen = new Pen(Color.FromArgb(146, 117, 98), 1);
            LevelFourLeftGradeTopViewPen = new Pen(Color.FromArgb(144, 115, 96), 1);
            LevelFiveLeftGradeTopViewPen = new Pen(Color.FromArgb(128, 95, 73), 1);
            LevelOneRightGradeTopViewPen = new Pen(Color.FromArgb(29, 19, 13), 1);
            LevelTwoRightGradeTopViewPen = new Pen(Color.FromArgb(29, 19, 13), 1);
            LevelThreeRightGradeTopViewPen = new Pen(Color.FromArgb(36, 24, 16), 1);
            LevelFourRightGradeTopViewPen = new Pen(Color.FromArgb(62, 42, 28), 1);
            LevelFiveRightGradeTopViewPen = new Pen(Color.FromArgb(97, 65, 43), 1);

            // OnTarget and BelowTarget excavator triplets copy the base excavator colours and
            // widths exactly, position by position.
            InnerOnTargetExcavatorPen = new Pen(Color.FromArgb(227, 147, 0), 1);
            MiddleOnTargetExcavatorPen = new Pen(Color.FromArgb(181, 117, 0), 2);
            OuterOnTargetExcavatorPen = new Pen(Color.FromArgb(51, 33, 0), 3);
            InnerTopViewBeltPen = new Pen(Color.Black, 1);
            OuterTopViewBeltPen = new Pen(Color.Black, 1);
            MiddleTopViewBeltPen = new Pen(Color.Black, 1);
            InnerBelowTargetExcavatorPen = new Pen(Color.FromArgb(227, 147, 0), 1);
            MiddleBelowTargetExcavatorPen = new Pen(Color.FromArgb(181, 117, 0), 2);
            OuterBelowTargetExcavatorPen = new Pen(Color.FromArgb(51, 33, 0), 3);

            // OuterBucketPen gets (181, 117, 0) at width 2 and MiddleBucketPen gets (51, 33, 0) at
            // width 3. That is the reverse of how the excavator triplet assigns those two
            // colour/width pairs to Middle and Outer.
            InnerBucketPen = new Pen(Color.FromArgb(227, 147, 0), 1);
            OuterBucketPen = new Pen(Color.FromArgb(181, 117, 0), 2);
            MiddleBucketPen = new Pen(Color.FromArgb(51, 33, 0), 3);

            // The on-target and below-target bucket triplets give Outer width 3 and Middle width
            // 2, matching the excavator order rather than the plain bucket triplet above.
            InnerOnTargetBucketPen = new Pen(Color.FromArgb(227, 147, 0), 1);
            OuterOnTargetBucketPen = new Pen(Color.FromArgb(51, 33, 0), 3);
            MiddleOnTargetBucketPen = new Pen(Color.FromArgb(181, 117, 0), 2);
            InnerTopViewExcavatorPen = new Pen(Color.Black, 1);
            MiddleTopViewExcavatorPen = new Pen(Color.Black, 1);
            OuterTopViewExcavatorPen = new Pen(Color.Black, 1);
            InnerBelowTargetBucketPen = new Pen(Color.FromArgb(227, 147, 0), 1);
            OuterBelowTargetBucketPen = new Pen(Color.FromArgb(51, 33, 0), 3);
            MiddleBelowTargetBucketPen = new Pen(Color.FromArgb(181, 117, 0), 2);

            // Width drops by 0.4 per level. Level one is 3f, and level five is 3 - 4 × 0.4 = 1.4f.
            // The colour moves from (119, 84, 58) toward the paler (233, 229, 185).
            LowLevelOneGradeDiggingLevelPen = new Pen(Color.FromArgb(119, 84, 58), 3f);
            LowLevelTwoGradeDiggingLevelPen = new Pen(Color.FromArgb(141, 111, 82), 2.6f);
            LowLevelThreeGradeDiggingLevelPen = new Pen(Color.FromArgb(174, 154, 119), 2.2f);
            LowLevelFourGradeDiggingLevelPen = new Pen(Color.FromArgb(205, 193, 154), 1.8f);
            LowLevelFiveGradeDiggingLevelPen = new Pen(Color.FromArgb(233, 229, 185), 1.4f);

            // Upper series uses the same width steps (3f, 2.6f, 2.2f, 1.8f, 1.4f) as the Low
            // series, with a green-range colour instead.
            UpperLevelOneGradeDiggingLevelPen = new Pen(Color.FromArgb(90, 138, 29), 3f);
            UpperLevelTwoGradeDiggingLevelPen = new Pen(Color.FromArgb(120, 158, 62), 2.6f);
            UpperLevelThreeGradeDiggingLevelPen = new Pen(Color.FromArgb(162, 186, 108), 2.2f);
            UpperLevelFourGradeDiggingLevelPen = new Pen(Color.FromArgb(205, 216, 155), 1.8f);
            UpperLevelFiveGradeDiggingLevelPen = new Pen(Color.FromArgb(230, 222, 182), 1.4f);
        }


        /// <summary>
        /// Passes pens one by one to UseFulDisposeMethods.Dispose. Each field is passed by value,
        /// not by ref, so the helper cannot clear the field itself. After this call the fields
        /// still reference the same Pen objects, and drawing code must not reuse this instance.
        /// </summary>
        public void Dispose()
        {
            // Release starts with the belt pens and then follows roughly the field declaration
            // order. The calls are independent, so their order does not matter for the result.
            UseFulDisposeMethods.Dispose(MiddleBeltPen);
            UseFulDisposeMethods.Dispose(InnerBeltPen);
            UseFulDisposeMethods.Dispose(OuterBeltPen);
            UseFulDisposeMethods.Dispose(BucketViewLevelPen);
            UseFulDisposeMethods.Dispose(LevelOneTopTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelTwoTopTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelThreeTopTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelFourTopTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelFiveTopTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelOneBottomTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelTwoBottomTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelThreeBottomTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelFourBottomTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelFiveBottomTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelOneLeftTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelTwoLeftTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelThreeLeftTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelFourLeftTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelFiveLeftTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelOneRightTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelTwoRightTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelThreeRightTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelFourRightTargetArrowPen);
            UseFulDisposeMethods.Dispose(LevelFiveRightTargetArrowPen);
            UseFulDisposeMethods.Dispose(InnerExcavatorPen);
            UseFulDisposeMethods.Dispose(OuterExcavatorPen);
            UseFulDisposeMethods.Dispose(MiddleExcavatorPen);
            UseFulDisposeMethods.Dispose(LevelOneTopGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelTwoTopGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelThreeTopGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelFourTopGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelFiveTopGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelOneBottomGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelTwoBottomGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelThreeBottomGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelFourBottomGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelFiveBottomGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelOneLeftGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelTwoLeftGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelThreeLeftGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelFourLeftGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelFiveLeftGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelOneRightGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelTwoRightGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelThreeRightGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelFourRightGradeTopViewPen);
            UseFulDisposeMethods.Dispose(LevelFiveRightGradeTopViewPen);
            UseFulDisposeMethods.Dispose(InnerOnTargetExcavatorPen);
            UseFulDisposeMethods.Dispose(OuterOnTargetExcavatorPen);
            UseFulDisposeMethods.Dispose(MiddleOnTargetExcavatorPen);
            UseFulDisposeMethods.Dispose(MiddleTopViewBeltPen);
            UseFulDisposeMethods.Dispose(InnerTopViewBeltPen);
            UseFulDisposeMethods.Dispose(OuterTopViewBeltPen);
            UseFulDisposeMethods.Dispose(InnerBelowTargetExcavatorPen);
            UseFulDisposeMethods.Dispose(OuterBelowTargetExcavatorPen);
            UseFulDisposeMethods.Dispose(MiddleBelowTargetExcavatorPen);
            UseFulDisposeMethods.Dispose(InnerBucketPen);
            UseFulDisposeMethods.Dispose(MiddleBucketPen);
            UseFulDisposeMethods.Dispose(OuterBucketPen);
            UseFulDisposeMethods.Dispose(InnerOnTargetBucketPen);
            UseFulDisposeMethods.Dispose(MiddleOnTargetBucketPen);
            UseFulDisposeMethods.Dispose(OuterOnTargetBucketPen);
            UseFulDisposeMethods.Dispose(InnerTopViewExcavatorPen);
            UseFulDisposeMethods.Dispose(OuterTopViewExcavatorPen);
            UseFulDisposeMethods.Dispose(MiddleTopViewExcavatorPen);
            UseFulDisposeMethods.Dispose(InnerBelowTargetBucketPen);
            UseFulDisposeMethods.Dispose(MiddleBelowTargetBucketPen);
            UseFulDisposeMethods.Dispose(OuterBelowTargetBucketPen);
            // The ten digging-level pens are released here, Upper series first, then Low.
            UseFulDisposeMethods.Dispose(UpperLevelOneGradeDiggingLevelPen);
            UseFulDisposeMethods.Dispose(UpperLevelTwoGradeDiggingLevelPen);
            UseFulDisposeMethods.Dispose(UpperLevelThreeGradeDiggingLevelPen);
            UseFulDisposeMethods.Dispose(UpperLevelFourGradeDiggingLevelPen);
            UseFulDisposeMethods.Dispose(UpperLevelFiveGradeDiggingLevelPen);
            UseFulDisposeMethods.Dispose(LowLevelOneGradeDiggingLevelPen);
            UseFulDisposeMethods.Dispose(LowLevelTwoGradeDiggingLevelPen);
            UseFulDisposeMethods.Dispose(LowLevelThreeGradeDiggingLevelPen);
            UseFulDisposeMethods.Dispose(LowLevelFourGradeDiggingLevelPen);
            UseFulDisposeMethods.Dispose(LowLevelFiveGradeDiggingLevelPen);
            UseFulDisposeMethods.Dispose(diggingHeightArrowPen);
            UseFulDisposeMethods.Dispose(DiggingLevelPen);
            UseFulDisposeMethods.Dispose(ReferenceLevelPen);
            UseFulDisposeMethods.Dispose(LengthMeasurePen);
            UseFulDisposeMethods.Dispose(DistMeasurePen);
            UseFulDisposeMethods.Dispose(HeightMeasurePen);
            // The six black top-view excavator pens created together in the constructor are
            // released together here.
            UseFulDisposeMethods.Dispose(InnerOnTargetTopViewExcavatorPen);
            UseFulDisposeMethods.Dispose(OuterOnTargetTopViewExcavatorPen);
            UseFulDisposeMethods.Dispose(MiddleOnTargetTopViewExcavatorPen);
            UseFulDisposeMethods.Dispose(InnerBelowTargetTopViewExcavatorPen);
            UseFulDisposeMethods.Dispose(OuterBelowTargetTopViewExcavatorPen);
            UseFulDisposeMethods.Dispose(MiddleBelowTargetTopViewExcavatorPen);
            UseFulDisposeMethods.Dispose(TextInfoTopPen);
            UseFulDisposeMethods.Dispose(TargetPen);
            UseFulDisposeMethods.Dispose(DredgeBucketPen);
            UseFulDisposeMethods.Dispose(DredgeHutPen);
            UseFulDisposeMethods.Dispose(DredgeBottomPen);
            UseFulDisposeMethods.Dispose(RedPenThicknessTwo);
            UseFulDisposeMethods.Dispose(DiggingHeightBrushColorThicknessOne);
            UseFulDisposeMethods.Dispose(BelowTargetBucketBrushColorThicknessOne);
            // Last call in the method. Any pen added to this class needs a matching call in this
            // method to be handed to the helper.
            UseFulDisposeMethods.Dispose(Two43241143ThicknessOne);
        }
    }
}
