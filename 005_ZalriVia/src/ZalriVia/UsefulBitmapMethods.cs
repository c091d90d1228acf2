/*
 * Chooses which illustration bitmap to show for the machine type in mainMenuForm.SelectedMode, and
 * adds a few small helpers for values, bitmaps and layout rectangles. Each Get method tests the
 * UsefulBoolMethods mode predicates from top to bottom and returns the ImageFileRetriever image of
 * the first one that is true. When no predicate matches, it returns a generic excavator-style
 * illustration. All members are static and keep no state of their own, so each call reads the
 * selected mode again. The remaining helpers replace the exact input -10000, key one colour out of
 * a bitmap, fit a bitmap onto a canvas of a given size, and place a rectangle below another.
 */
namespace ZalriVia
{
    using ZalriVia.Presentation.Components;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Forms.MainMenu;
    using TorlaLin.Mathematics;
    using System.Drawing;
    using System.Drawing.Imaging;

    public class UsefulBitmapMethods
    {
        /// <summary>
        /// Returns 0 when the input is exactly -10000 and returns the input unchanged otherwise.
        /// The test is exact float equality, so values such as -10000.001 or NaN pass straight
        /// through.
        /// </summary>
        public static float GetBommXZIfErrorValue(float fIncomoming)
        {
            if (fIncomoming == -10000f)
            {
                return 0f;
            }
            return fIncomoming;
        }


        /// <summary>
        /// All four dozer modes checked here share the blade overview. Dredgers get the cutter
        /// head. Every other mode falls through to the excavator bucket.
        /// </summary>
        public static Bitmap GetBucketSeenFromAbove(MainMenuForm mainMenuForm)
        {
            if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode) ||
                UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode) ||
                UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode) ||
                UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.DZ_BladeOverview();
            }

            if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.CutterHeadOverview();
            }

            return ImageFileRetriever.Digging_Bucket_167x128();
        }

        /// <summary>
        /// The predicates run from top to bottom and the first true one picks the image, so the
        /// wheel-loader check wins over any later predicate that might also hold for the same mode.
        /// All four dozer variants return the same top view, each through its own branch.
        /// </summary>
        public static Bitmap GetMachineSeenFromAbove(MainMenuForm mainMenuForm)
        {
            if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.WL_SeenFromAbove();
            }
            if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.DZ_SeenFromAbove();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.DZ_SeenFromAbove();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.DZ_SeenFromAbove();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.DZ_SeenFromAbove();
            }
            if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.Dredger_SeenFromAbove();
            }

            if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
            {
                // The harvester picture is fitted onto a 164x128 canvas by GetBitmaipInSize, which
                // is the same size as the excavator fallback below. A new bitmap is allocated on
                // every call.
                return GetBitmaipInSize(ImageFileRetriever.HarvesterFirstBodyPart(), new Size(164, 128));//the image is to big
            }

            return ImageFileRetriever.Excavator_White_164x128();
        }

        /// <summary>
        /// Roof-mounted dozers share the wheel-loader boom picture, while blade and back-tool
        /// dozers get the horizontal blade picture. Dredgers and harvesters have no branch here, so
        /// they get the generic boom-sensor illustration.
        /// </summary>
        public static Bitmap GetRegularBoomCalibration(MainMenuForm mainMenuForm)
        {
            if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.BoomCalib_WheelLoader();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.BoomCalib_WheelLoader();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.BoomCalib_WheelLoader();
            }

            if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.DZ_BladeHorisontal();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.DZ_BladeHorisontal();

            }

            return ImageFileRetriever.Calibrate_BoomSensor_Illustraton_620x239();
        }

        /// <summary>
        /// Wheel loaders and dozers are grouped as in GetRegularBoomCalibration, with extra
        /// branches for dredgers and harvesters. Only the harvester branch draws at runtime; every
        /// other branch returns a stored image.
        /// </summary>
        public static Bitmap GetRegularBucketFront(MainMenuForm mainMenuForm)
        {
            if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.BucketFront_WheelLoader();
            }

            if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.BucketFront_WheelLoader();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.BucketFront_WheelLoader();
            }




            if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.DZ_BladeHeight();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.DZ_BladeHeight();
            }

            if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.CutterHeadLengthFront();
            }

            if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
            {
                Bitmap harvHeadImage = ImageFileRetriever.HarvesterCutterHead();
                // The drawing is done on the retrieved bitmap itself, so that object gets the
                // markings and is returned. Clearing to gray wipes it, and then a second copy of
                // the same picture is drawn back at the origin, which leaves gray under any
                // transparent pixels of that copy.
                Graphics g = Graphics.FromImage(harvHeadImage);
                g.Clear(Color.Gray);
                g.DrawImage(ImageFileRetriever.HarvesterCutterHead(), 0, 0);





                // The arrow runs from p2 up to p1 at x = 150, spanning y = 170 to y = 17. The two
                // lines below mark both ends as 200-pixel red bars running from x = 50 to x = 250.
                Point p1 = new Point(150, 17);
                Point p2 = new Point(150, 170);
                mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(p2, p1, g);
                g.DrawLine(new Pen(Color.Red, 2f), p1.X - 100, p1.Y, p1.X + 100, p1.Y);
                g.DrawLine(new Pen(Color.Red, 2f), p2.X - 100, p2.Y, p2.X + 100, p2.Y);

                // The Graphics is released before the bitmap is returned. The bitmap itself stays
                // alive and is handed to the caller.
                g.Dispose();



                return harvHeadImage;
            }

            return ImageFileRetriever.BucketFrontLength_Illustration_292x275();
        }

        /// <summary>
        /// Three dozer variants are grouped in one condition and the back-tool variant has its own,
        /// but all of them yield the blade width picture. Harvesters have no branch and fall
        /// through to the generic bucket-width illustration.
        /// </summary>
        public static Bitmap GetRegularBucketWidth(MainMenuForm mainMenuForm)
        {
            if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.BucketWidht_WheelLoader();
            }

            if ((UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode) ||
                UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode) ||
                UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode)))
            { 

                return ImageFileRetriever.DZ_BladeWidth();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.DZ_BladeWidth();
            }

            if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.CutterHeadWidthClose();
            }

            return ImageFileRetriever.BucketWidth_Illustration_256x280();
        }

        /// <summary>
        /// Roof dozers reuse the wheel-loader calibration image, and the blade and back-tool dozers
        /// use the blade image. Harvesters reach the generic fallback.
        /// </summary>
        public static Bitmap GetRegularBucketCalibration(MainMenuForm mainMenuForm)
        {
            if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.Bucket_Calibration_WheelLoader();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.Bucket_Calibration_WheelLoader();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.Bucket_Calibration_WheelLoader();
            }
            if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.DZ_BladeCalibration();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.DZ_BladeCalibration();



            }
            if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.CutterHeadLevel();
            }

            return ImageFileRetriever.Bucket_CalibrationIllustration_212x270();
        }


        /// <summary>
        /// Every dozer variant shares one first-step image, and dredgers and harvesters share
        /// another. Any mode not matched here, including excavators, gets the sized generic
        /// step-one illustration.
        /// </summary>
        public static Bitmap GetPitchRollCallStep1(MainMenuForm mainMenuForm)
        {
            if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step1_WheelLoader();
            }
            if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode)

                 ||
                UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode)
                 ||
                UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step1_Dozer();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step1_Dozer();


            }
            if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode)
                 ||
                UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step1_Dredger();
            }

            return ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step1_399x280();
        }

        /// <summary>
        /// The machine-specific branches return Step2 images, and only the fallback returns the
        /// Step3 illustration. The modes are grouped the same way as in GetPitchRollCallStep1.
        /// </summary>
        public static Bitmap GetPitchRollCallStep3(MainMenuForm mainMenuForm)
        {
            if (UsefulBoolMethods.IsWheelLoader(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_WheelLoader();
            }
            if (UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_Dozer();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_Dozer();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_Dozer();
            }
            if (UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
            {

                return ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_Dozer();


            }
            if (UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode)
                 ||
                UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
            {
                return ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_Dredger();
            }

            return ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step3_399x280();
        }

        /// <summary>
        /// Uses the same exact -10000 test as GetBommXZIfErrorValue, but the substitute is not
        /// zero. Instead it is the result of Return_Right_MeasUnit(1.12f) on the form's ex member,
        /// computed anew on every call that needs it.
        /// </summary>
        public static float GetBommYIfErrorValue(float fIncomoming, MainMenuForm mainMenuForm)
        {
            if (fIncomoming == -10000f)
            {
                return mainMenuForm.ex.Return_Right_MeasUnit(1.12f);
            }
            return fIncomoming;
        }

        /// <summary>
        /// Builds a new bitmap the size of the source, with a white background. Pixels in the
        /// source that are exactly ColorDP.ZalriViaGrey are keyed out, so the white shows through
        /// where they were. The source bitmap is not changed.
        /// </summary>
        public static Bitmap MakeColorGoAway(Bitmap bitmap, Color color)
        {
            ImageAttributes imageAttributes = new ImageAttributes();
            Bitmap bitmap2 = new Bitmap(bitmap.Width, bitmap.Height);
            imageAttributes.SetColorKey(ColorDP.ZalriViaGrey, ColorDP.ZalriViaGrey);
            Graphics graphics = Graphics.FromImage(bitmap2);
            graphics.Clear(ColorDP.ZalriViaWhite);
            // The destination and source rectangles are both the full source size, so pixels map
            // one to one with no resampling. The colour key is therefore matched against the
            // original pixel values.
            graphics.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, imageAttributes);

            return bitmap2;
        }

        /// <summary>
        /// Returns a canvas of newSize with the source drawn into the rectangle that
        /// MathLibrary.ScalePicture computes from the canvas bounds and the source's width and
        /// height. The Bitmap constructor throws when either target dimension is zero or negative.
        /// </summary>
        public static Bitmap GetBitmaipInSize(Bitmap bitmapIncoming, Size newSize)
        {
            Bitmap bitmap = new Bitmap(newSize.Width, newSize.Height);
            Graphics g = Graphics.FromImage(bitmap);
            // Filling the canvas with the source's top-left pixel means that any area the computed
            // rectangle leaves uncovered takes the source's corner colour. Without this fill, that
            // area would keep the new bitmap's default transparent black.
            g.Clear(bitmapIncoming.GetPixel(0, 0));

            Rectangle rectangle = MathLibrary.ScalePicture(new Rectangle(0, 0, newSize.Width, newSize.Height), 0, 0, bitmapIncoming.Width, bitmapIncoming.Height);
            // The whole source is used as the source rectangle, so the entire picture is stretched
            // or shrunk into the computed rectangle rather than cropped.
            g.DrawImage(bitmapIncoming, rectangle, new Rectangle(0, 0, bitmapIncoming.Width, bitmapIncoming.Height), GraphicsUnit.Pixel);

            return bitmap;
        }

        /// <summary>
        /// Returns a rectangle of the same size directly below the input, with a 10-pixel gap. For
        /// example, X=20, Y=30, Width=100, Height=40 gives X=20, Y=80 (30 + 40 + 10), Width=100,
        /// Height=40. A negative height is used as given, which moves the result up rather than
        /// down.
        /// </summary>
        public static Rectangle FindRectangleBelowSameSize(Rectangle rIncoming)
        {
            Rectangle rectangle = new Rectangle
            {
                X = rIncoming.X,
                Y = rIncoming.Y + rIncoming.Height + 10,
                Width = rIncoming.Width,
                Height = rIncoming.Height
            };
            return rectangle;
        }
    }
}
