/*
 * Creates a fixed set of GDI+ solid brushes for painting and releases them together. The
 * constructor gives every public field its own new SolidBrush, so repeated colors still mean
 * separate objects. Callers read the public fields directly when painting and call Dispose when
 * finished. Dispose passes each field to UseFulDisposeMethods.Dispose. Because the fields are
 * public and writable, Dispose releases whatever brush each field holds at that moment.
 */
using System.Drawing;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// The class declares no IDisposable, so a using statement will not accept it and Dispose has
    /// to be called explicitly.
    /// </summary>
    public class SolidBrushDrawImageClass
    {
        public SolidBrushDrawImageClass()
        {
            // These background brushes are plain black. Each one is a separate instance, so
            // disposing one leaves the others usable.
            colBucketViewBackGroundColorBrush =   new SolidBrush(Color.Black);
            Two43241143Brush = new SolidBrush(Color.FromArgb(243, 241, 143));
            BlueBrush = new SolidBrush(Color.Blue);
            PictureBackGround = new SolidBrush(Color.Black);
            colTopViewBackGroundColorBrush =   new SolidBrush(Color.Black);

            // The color comes from ColorDP in the imported drawing namespace rather than from
            // literal RGB values.
            ZalriViaWhiteBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            RedDredgeColor = new SolidBrush(Color.FromArgb(204, 33, 1));
            BlueDredgeColor = new SolidBrush(Color.FromArgb(49, 191, 255));
            WhiteDredgeColor = new SolidBrush(Color.FromArgb(255, 255, 255));
            // All three top view belt brushes are black. The side view belt, excavator and bucket
            // trios further down use three different colors instead.
            TopViewBeltBrush = new SolidBrush(Color.Black);
            OnTargetTopViewBeltBrush = new SolidBrush(Color.Black);
            BelowTargetTopViewBeltBrush = new SolidBrush(Color.Black);


            // The seven grade brushes form an even ramp: each grade adds 10 to every RGB
            // component. First is (92,55,30), Third is (112,75,50) and Seventh is (152,115,90).
            FirstGradeBrush = new SolidBrush(Color.FromArgb(92, 55, 30));
            SecondGradeBrush = new SolidBrush(Color.FromArgb(102, 65, 40));
            ThirdGradeBrush = new SolidBrush(Color.FromArgb(112, 75, 50));
            FourthGradeBrush = new SolidBrush(Color.FromArgb(122, 85, 60));
            FifthGradeBrush = new SolidBrush(Color.FromArgb(132, 95, 70));
            SixthGradeBrush = new SolidBrush(Color.FromArgb(142, 105, 80));
            SeventhGradeBrush = new SolidBrush(Color.FromArgb(152, 115, 90));

            // These four brushes share the color (243,241,196), the same one used by each OnTarget
            // brush below. Each is still its own object.
            TargetBrush = new SolidBrush(Color.FromArgb(243, 241, 196));
            DiggingWarningsBrush = new SolidBrush(Color.FromArgb(243, 241, 196));
            TargetToleranceBrush = new SolidBrush(Color.FromArgb(243, 241, 196));
            DiggingHeightBrush = new SolidBrush(Color.FromArgb(243, 241, 196));

            TestExcavatorBrush = new SolidBrush(Color.FromArgb(100, 151, 32));

            // These three fields are assigned again just below, so they end up holding the
            // (100,151,32) brushes. The black brushes created here are replaced by those.
            DiggingHeightBackGroundBrush = new SolidBrush(Color.Black);
            TargetArrowBackGroundBrush = new SolidBrush(Color.Black);
            TextInfoBackGroundBrush = new SolidBrush(Color.Black);

            // This second assignment decides the final brush for these three fields.
            // TestExcavatorBrush uses the same (100,151,32) color.
            DiggingHeightBackGroundBrush = new SolidBrush(Color.FromArgb(100, 151, 32));
            TargetArrowBackGroundBrush = new SolidBrush(Color.FromArgb(100, 151, 32));
            TextInfoBackGroundBrush = new SolidBrush(Color.FromArgb(100, 151, 32));


            // Belt, excavator and bucket each get the same three-state set: the normal color
            // (255,206,2), the OnTarget color (243,241,196) and the BelowTarget color (253,7,233).
            BeltBrush = new SolidBrush(Color.FromArgb(255, 206, 2));
            OnTargetBeltBrush = new SolidBrush(Color.FromArgb(243, 241, 196));
            BelowTargetBeltBrush = new SolidBrush(Color.FromArgb(253, 7, 233));

            ExcavatorBrush = new SolidBrush(Color.FromArgb(255, 206, 2));
            OnTargetExcavatorBrush = new SolidBrush(Color.FromArgb(243, 241, 196));
            BelowTargetExcavatorBrush = new SolidBrush(Color.FromArgb(253, 7, 233));

            BucketBrush = new SolidBrush(Color.FromArgb(255, 206, 2));
            OnTargetBucketBrush = new SolidBrush(Color.FromArgb(243, 241, 196));
            BelowTargetBucketBrush = new SolidBrush(Color.FromArgb(253, 7, 233));

            // GroundBrush has the same color as ThirdGradeBrush, (112,75,50), but is a separate
            // instance.
            GroundBrush = new SolidBrush(Color.FromArgb(112, 75, 50));
        }

        #region Solid Brush

        /// <summary>
        /// The fields are public and not readonly, so any holder can swap a brush. Dispose then
        /// releases the replacement, not the brush the constructor made.
        /// </summary>
        public SolidBrush ZalriViaWhiteBrush;
        public SolidBrush TestExcavatorBrush;
        public SolidBrush DiggingHeightBrush;
        public SolidBrush DiggingWarningsBrush;
        public SolidBrush BeltBrush;
        public SolidBrush OnTargetBeltBrush;
        public SolidBrush BelowTargetBeltBrush;
        public SolidBrush TopViewBeltBrush;
        public SolidBrush OnTargetTopViewBeltBrush;
        public SolidBrush BelowTargetTopViewBeltBrush;

        public SolidBrush ExcavatorBrush;
        public SolidBrush OnTargetExcavatorBrush;
        public SolidBrush BelowTargetExcavatorBrush;

        public SolidBrush BucketBrush ;
        public SolidBrush OnTargetBucketBrush ;
        public SolidBrush BelowTargetBucketBrush ;

        public SolidBrush FirstGradeBrush ;
        public SolidBrush SecondGradeBrush ;
        public SolidBrush ThirdGradeBrush ;
        public SolidBrush FourthGradeBrush ;
        public SolidBrush FifthGradeBrush ;
        public SolidBrush SixthGradeBrush ;
        public SolidBrush SeventhGradeBrush ;

        public SolidBrush GroundBrush;
        public SolidBrush TargetBrush;

        public SolidBrush TargetArrowBackGroundBrush;
        public SolidBrush TargetToleranceBrush;

        public SolidBrush DiggingHeightBackGroundBrush  ;

        public SolidBrush TextInfoBackGroundBrush;

        public SolidBrush RedDredgeColor;
        public SolidBrush BlueDredgeColor;
        public SolidBrush WhiteDredgeColor;

        public SolidBrush PictureBackGround ;

        public SolidBrush colTopViewBackGroundColorBrush;

        public SolidBrush BlueBrush;


        public SolidBrush Two43241143Brush;


        public SolidBrush colBucketViewBackGroundColorBrush;


        #endregion

        /// <summary>
        /// Passes every brush field to UseFulDisposeMethods.Dispose in declaration order. The
        /// fields keep their references afterwards, so the instance should not be used for painting
        /// after this call.
        /// </summary>
        public void Dispose()
        {
            UseFulDisposeMethods.Dispose(ZalriViaWhiteBrush);
            UseFulDisposeMethods.Dispose(TestExcavatorBrush);
            UseFulDisposeMethods.Dispose(DiggingHeightBrush);
            UseFulDisposeMethods.Dispose(DiggingWarningsBrush);
            UseFulDisposeMethods.Dispose(BeltBrush);
            UseFulDisposeMethods.Dispose(OnTargetBeltBrush);
            UseFulDisposeMethods.Dispose(BelowTargetBeltBrush);
            UseFulDisposeMethods.Dispose(TopViewBeltBrush);
            UseFulDisposeMethods.Dispose(OnTargetTopViewBeltBrush);
            UseFulDisposeMethods.Dispose(BelowTargetTopViewBeltBrush);

            UseFulDisposeMethods.Dispose(ExcavatorBrush);
            UseFulDisposeMethods.Dispose(OnTargetExcavatorBrush);
            UseFulDisposeMethods.Dispose(BelowTargetExcavatorBrush);

            UseFulDisposeMethods.Dispose(BucketBrush);
            UseFulDisposeMethods.Dispose(OnTargetBucketBrush);
            UseFulDisposeMethods.Dispose(BelowTargetBucketBrush);

            UseFulDisposeMethods.Dispose(FirstGradeBrush);
            UseFulDisposeMethods.Dispose(SecondGradeBrush);
            UseFulDisposeMethods.Dispose(ThirdGradeBrush);
            UseFulDisposeMethods.Dispose(FourthGradeBrush);
            UseFulDisposeMethods.Dispose(FifthGradeBrush);
            UseFulDisposeMethods.Dispose(SixthGradeBrush);
            UseFulDisposeMethods.Dispose(SeventhGradeBrush);

            UseFulDisposeMethods.Dispose(GroundBrush);
            UseFulDisposeMethods.Dispose(TargetBrush);
            UseFulDisposeMethods.Dispose(TargetArrowBackGroundBrush);
            UseFulDisposeMethods.Dispose(TargetToleranceBrush);
            UseFulDisposeMethods.Dispose(DiggingHeightBackGroundBrush);
            UseFulDisposeMethods.Dispose(TextInfoBackGroundBrush);

            UseFulDisposeMethods.Dispose(RedDredgeColor);
            UseFulDisposeMethods.Dispose(BlueDredgeColor);
            UseFulDisposeMethods.Dispose(WhiteDredgeColor);

            UseFulDisposeMethods.Dispose(PictureBackGround);

            UseFulDisposeMethods.Dispose(colTopViewBackGroundColorBrush);

            UseFulDisposeMethods.Dispose(BlueBrush);

            UseFulDisposeMethods.Dispose(Two43241143Brush);

            // This is the last field disposed. A brush field added to the class needs a matching
            // call here, or it will not be released.
            UseFulDisposeMethods.Dispose(colBucketViewBackGroundColorBrush);
        }
    }
}
