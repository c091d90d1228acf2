/*
 * Loads the pictures used by the program's setup, calibration and messaging screens, with one
 * public method per PNG file. Each method appends a fixed "Startup\Resources\" file name to the
 * string returned by BribeNia.PathsNeededForStartup.GetRootDriveDirectory() and reads that file
 * into a new GDI+ Bitmap. No state is shared and no call order is needed. Each call reads the disk
 * again and returns a fresh Bitmap, which the caller owns and should dispose. If anything inside
 * the try block throws, the method returns a blank bitmap instead: 128x128 in every case except
 * the Selvatro background, which falls back to 640x480. As a result, these loaders never pass an
 * exception on to their callers.
 */
using System;
using System.Drawing;

namespace CalriLio
{
    public static partial class PNGImageNamed
    {
        /// <summary>
        /// Returns the image for step 4b of the verify procedure. For example, with a root of "D:\"
        /// the path becomes "D:\Startup\Resources\VerifyProcedure_4b_540x395.png". The real pixel
        /// size comes from the file; the 540x395 in the name is never checked against it.
        /// </summary>
        public static Bitmap VerifyProcedure_4b_540x395()
        {
            try
            {
                // Plain string concatenation adds no separator, so the root string must already
                // end with a backslash for the path to land inside its Startup folder. The root
                // lookup sits inside the try, so if it fails, the method also returns the
                // fallback. A Bitmap built from a file path keeps that file open until the Bitmap
                // is disposed.
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\VerifyProcedure_4b_540x395.png");
            }
            catch (Exception exception)
            {
                // The exception text is built and then dropped. Nothing is logged or rethrown, so
                // the caller cannot tell a missing file, an undecodable image and a failed root
                // lookup apart.
                exception.ToString();
                // A Bitmap made from a width and height has no content from disk. It is a blank
                // 128x128 whatever size the name mentions, so a control laid out for a 540x395
                // picture shows a smaller empty area.
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the step 4c image of the verify procedure. It uses the same load-or-blank
        /// pattern as 4b, with its own file name and a fresh Bitmap on every call.
        /// </summary>
        public static Bitmap VerifyProcedure_4c_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\VerifyProcedure_4c_540x395.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the step 5a image. Calling it twice reads the file twice and gives two
        /// independent Bitmaps, and each one must be disposed separately.
        /// </summary>
        public static Bitmap VerifyProcedure_5a_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\VerifyProcedure_5a_540x395.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the step 5b image, read from VerifyProcedure_5b_540x395.png under the resources
        /// folder. Any failure gives the 128x128 blank.
        /// </summary>
        public static Bitmap VerifyProcedure_5b_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\VerifyProcedure_5b_540x395.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the step 5c image. Nothing is cached, so if the PNG on disk is replaced, the
        /// next call returns the new picture.
        /// </summary>
        public static Bitmap VerifyProcedure_5c_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\VerifyProcedure_5c_540x395.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the step 5d image. The broad catch covers both a file that does not exist and a
        /// file that GDI+ cannot decode as an image.
        /// </summary>
        public static Bitmap VerifyProcedure_5d_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\VerifyProcedure_5d_540x395.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the step 5e image, following the same path-building and fallback rules as the
        /// other verify steps.
        /// </summary>
        public static Bitmap VerifyProcedure_5e_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\VerifyProcedure_5e_540x395.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the plain step 5f image. A measuring-height variant of 5f is loaded further down
        /// from a file of its own.
        /// </summary>
        public static Bitmap VerifyProcedure_5f_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\VerifyProcedure_5f_540x395.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the measuring-height picture for step 1d, read from
        /// VerifyProcedure_1d_MeasuringHeight_540x395.png. On failure it gives the 128x128 blank.
        /// </summary>
        public static Bitmap VerifyProcedure_1d_MeasuringHeight_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\VerifyProcedure_1d_MeasuringHeight_540x395.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the measuring-height picture for step 3c, opening its own PNG on every call.
        /// </summary>
        public static Bitmap VerifyProcedure_3c_MeasuringHeight_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\VerifyProcedure_3c_MeasuringHeight_540x395.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the measuring-height picture for step 5f. Its file name differs from the plain
        /// 5f loader only by the MeasuringHeight part, so the two methods read different files.
        /// </summary>
        public static Bitmap VerifyProcedure_5f_MeasuringHeight_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\VerifyProcedure_5f_MeasuringHeight_540x395.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the digging detail illustration of the bucket tip, named 540x400. Like the
        /// others, it falls back to a 128x128 blank when the file cannot be read.
        /// </summary>
        public static Bitmap Digging_Detail_BucketTip_Illustration_540x400()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Digging_Detail_BucketTip_Illustration_540x400.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the close horizontal-plane digging illustration, loaded from
        /// Digging_Detail_Close_Hor_Plane_Illustration_540x400.png.
        /// </summary>
        public static Bitmap Digging_Detail_Close_Hor_Plane_Illustration_540x400()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Digging_Detail_Close_Hor_Plane_Illustration_540x400.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the horizontal-plane digging illustration whose name lacks the Close part. This
        /// method and the Close one each read their own file.
        /// </summary>
        public static Bitmap Digging_Detail_Hor_Plane_Illustration_540x400()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Digging_Detail_Hor_Plane_Illustration_540x400.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the reference heading image for single grade. It is named 640x230, a wide, short
        /// shape, but on failure it still falls back to the square 128x128 blank.
        /// </summary>
        public static Bitmap RefHeading_SingleGrade_640x230()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\RefHeading_SingleGrade_640x230.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the first point of the single-grade, bucket-defined pair. Its partner, Point2,
        /// is loaded by the next method.
        /// </summary>
        public static Bitmap SingleGrade_BucketDefined_Point1_547x400()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\SingleGrade_BucketDefined_Point1_547x400.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the second point of the single-grade, bucket-defined pair, read from the file
        /// ending in Point2_547x400.png.
        /// </summary>
        public static Bitmap SingleGrade_BucketDefined_Point2_547x400()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\SingleGrade_BucketDefined_Point2_547x400.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the side view of the rototilt bucket radius. Each call opens the file again and
        /// returns a new Bitmap.
        /// </summary>
        public static Bitmap Rototilt_Bucket_Radius_SideView_306x394()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Rototilt_Bucket_Radius_SideView_306x394.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the rototilt bucket web image, 381x395 by name. A failed read returns a Bitmap,
        /// never null.
        /// </summary>
        public static Bitmap Rototilt_Bucket_Web_381x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Rototilt_Bucket_Web_381x395.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the rototilt bucket calibration image. A failed read yields the blank Bitmap,
        /// not null, so callers can assign the result without a null check.
        /// </summary>
        public static Bitmap Rototilt_Bucket_Calibration_298x394()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Rototilt_Bucket_Calibration_298x394.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the rototilt bucket radius detail image, a separate file from the side view
        /// loaded above.
        /// </summary>
        public static Bitmap Rototilt_Bucket_Radius_Detail_329x400()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Rototilt_Bucket_Radius_Detail_329x400.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the wide background image for a list box with a heading. Unlike
        /// BackGroundImage_Selvatro further down, its fallback is still 128x128.
        /// </summary>
        public static Bitmap BackGroundImageListBoxWHeading_Wide()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BackGroundImageListBoxWHeading_Wide.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the picture of a worker with a GNSS antenna, 151x322 by name, loaded from
        /// Worker_wGNSSantenna_151x322.png.
        /// </summary>
        public static Bitmap Worker_wGNSSantenna_151x322()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Worker_wGNSSantenna_151x322.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the GPS rod length picture, which shares the 151x322 size in its name with the
        /// worker image above.
        /// </summary>
        public static Bitmap Length_GPS_rod_151x322()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Length_GPS_rod_151x322.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the faded gray disk image. It is one of the 128x128-named images, so a failed
        /// load keeps the size a layout would expect.
        /// </summary>
        public static Bitmap disk_FadedGray_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\disk_FadedGray_128x128.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the undo image. Its faded variant is loaded by the next method from a separate
        /// file.
        /// </summary>
        public static Bitmap undo_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\undo_128x128.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the faded undo image, read from undo_Faded_128x128.png. Both undo loaders fall
        /// back to the same blank size.
        /// </summary>
        public static Bitmap undo_Faded_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\undo_Faded_128x128.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the bucket shape calibration picture, 374x400 by name.
        /// </summary>
        public static Bitmap CalibrateBucketShape_374x400()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\CalibrateBucketShape_374x400.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the white backhoe image, 169x128 by name. On failure the blank keeps the 128
        /// height but is narrower.
        /// </summary>
        public static Bitmap Backhoe_White_169x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Backhoe_White_169x128.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the backhoe image without buckets, 193x128 by name. The 128-wide fallback is
        /// narrower than that.
        /// </summary>
        public static Bitmap Backhoe_noBuckets_193x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Backhoe_noBuckets_193x128.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the backhoe arm length illustration, 481x400 by name, read again from disk on
        /// every call.
        /// </summary>
        public static Bitmap Backhoe_ArmLength_481x400()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Backhoe_ArmLength_481x400.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the backhoe boom length illustration, loaded from
        /// Backhoe_BoomLength_483x400.png.
        /// </summary>
        public static Bitmap Backhoe_BoomLength_483x400()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Backhoe_BoomLength_483x400.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the preferences gear image. It is named 128x128, so a failed load keeps that
        /// size.
        /// </summary>
        public static Bitmap gear_preferences_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\gear_preferences_128x128.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads modem_earth_stop.png. The file name carries no size, so the fallback's 128x128 is
        /// the only size this code fixes.
        /// </summary>
        public static Bitmap modem_earth_stop()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\modem_earth_stop.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads joystick.png. With a root of "C:\", the full path is
        /// "C:\Startup\Resources\joystick.png".
        /// </summary>
        public static Bitmap joystick()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\joystick.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the Selvatro background image. It is the only loader in this class whose
        /// fallback is larger than 128x128.
        /// </summary>
        public static Bitmap BackGroundImage_Selvatro()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BackGroundImage_Selvatro.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                // On failure the blank is 640x480, so a surface using it as a background still
                // gets a 640x480 empty image rather than a 128x128 one.
                return new Bitmap(640, 480);
            }
        }
        /// <summary>
        /// Returns the wide Selvatro logo. A failed load gives the square 128x128 blank, not a wide
        /// one.
        /// </summary>
        public static Bitmap SelvatroLogo_Wide()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\SelvatroLogo_Wide.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the grey logo image read from ZalriVia_Logo_Grey.png, with the same 128x128
        /// fallback.
        /// </summary>
        public static Bitmap ZalriVia_Logo_Grey()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ZalriVia_Logo_Grey.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the cube_molecule_view image. The cube_molecule_add loader further down reads a
        /// different file.
        /// </summary>
        public static Bitmap cube_molecule_view()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\cube_molecule_view.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the WL boom-length image for the boom bolt. Its bucket-bolt counterpart follows.
        /// </summary>
        public static Bitmap WL_BoomLengthBoomBolt()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\WL_BoomLengthBoomBolt.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the WL boom-length image for the bucket bolt, loaded from
        /// WL_BoomLengthBucketBolt.png.
        /// </summary>
        public static Bitmap WL_BoomLengthBucketBolt()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\WL_BoomLengthBucketBolt.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the WL view from above. DZ and Dredger have their own SeenFromAbove loaders
        /// below, each reading a separate file.
        /// </summary>
        public static Bitmap WL_SeenFromAbove()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\WL_SeenFromAbove.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the WL bucket front details image. A failure here does not affect the other WL
        /// loaders, since each reads its file independently.
        /// </summary>
        public static Bitmap WL_BucketFrontDetails()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\WL_BucketFrontDetails.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the DZ view from above, read from DZ_SeenFromAbove.png.
        /// </summary>
        public static Bitmap DZ_SeenFromAbove()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DZ_SeenFromAbove.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the Dredger view from above, read from Dredger_SeenFromAbove.png.
        /// </summary>
        public static Bitmap Dredger_SeenFromAbove()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Dredger_SeenFromAbove.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the Dredger height image, with the usual 128x128 blank on failure.
        /// </summary>
        public static Bitmap Dredger_Height()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Dredger_Height.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the DZ length image. The DZ loaders from here through DZ_BladeCalibration differ
        /// only in the file name they read.
        /// </summary>
        public static Bitmap DZ_Length()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DZ_Length.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the DZ blade overview image, as a fresh Bitmap on every call.
        /// </summary>
        public static Bitmap DZ_BladeOverview()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DZ_BladeOverview.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the DZ height image, which is a different file from DZ_BladeHeight below.
        /// </summary>
        public static Bitmap DZ_Height()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DZ_Height.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the DZ blade height image, read from DZ_BladeHeight.png.
        /// </summary>
        public static Bitmap DZ_BladeHeight()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DZ_BladeHeight.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the DZ blade width image, read from DZ_BladeWidth.png.
        /// </summary>
        public static Bitmap DZ_BladeWidth()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DZ_BladeWidth.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the DZ blade calibration image. Like every loader here, it still returns a new
        /// Bitmap when the file is absent.
        /// </summary>
        public static Bitmap DZ_BladeCalibration()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DZ_BladeCalibration.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the first-step illustration for pitch, roll and compass calibration on the
        /// dozer.
        /// </summary>
        public static Bitmap PitchRollCompass_Calibration_Illustration_Step1_Dozer()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\PitchRollCompass_Calibration_Illustration_Step1_Dozer.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the second-step illustration of the same calibration. The two steps come from
        /// separate files and give separate Bitmaps.
        /// </summary>
        public static Bitmap PitchRollCompass_Calibration_Illustration_Step2_Dozer()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\PitchRollCompass_Calibration_Illustration_Step2_Dozer.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the DZ_NegAntRoll image. DZ_PosAntRoll below reads the matching Pos file.
        /// </summary>
        public static Bitmap DZ_NegAntRoll()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DZ_NegAntRoll.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the DZ_PosAntRoll image, read from DZ_PosAntRoll.png.
        /// </summary>
        public static Bitmap DZ_PosAntRoll()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DZ_PosAntRoll.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the DZ antenna height image, read from DZ_AntennaHeight.png.
        /// </summary>
        public static Bitmap DZ_AntennaHeight()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DZ_AntennaHeight.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the DZ_PosAntennaPitch image, which is loaded fresh on every call.
        /// </summary>
        public static Bitmap DZ_PosAntennaPitch()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DZ_PosAntennaPitch.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the DZ_BladeHorisontal image. The path uses that exact spelling, so the PNG on
        /// disk must be named the same way.
        /// </summary>
        public static Bitmap DZ_BladeHorisontal()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DZ_BladeHorisontal.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads atom.png, a name without a size. On failure it gives the 128x128 blank.
        /// </summary>
        public static Bitmap atom()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\atom.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the Comp_Z_Cal middle-rotation image. The start-rotation, normal and upside-down
        /// images of the same set each have their own method.
        /// </summary>
        public static Bitmap Comp_Z_Cal_MiddleRotation()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Comp_Z_Cal_MiddleRotation.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the Comp_Z_Cal normal image, read from Comp_Z_Cal_Normal.png.
        /// </summary>
        public static Bitmap Comp_Z_Cal_Normal()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Comp_Z_Cal_Normal.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the cube_molecule_add image, read from cube_molecule_add.png.
        /// </summary>
        public static Bitmap cube_molecule_add()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\cube_molecule_add.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads radio.png. With a root of "C:\", the full path is
        /// "C:\Startup\Resources\radio.png".
        /// </summary>
        public static Bitmap radio()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\radio.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads signpost.png and returns a new Bitmap, or the 128x128 blank.
        /// </summary>
        public static Bitmap signpost()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\signpost.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the Comp_Z_Cal start-rotation image. It sits after the radio and signpost
        /// loaders, but nothing in this class ties the loaders to an order of use.
        /// </summary>
        public static Bitmap Comp_Z_Cal_StartRotation()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Comp_Z_Cal_StartRotation.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Returns the Comp_Z_Cal upside-down image, read from Comp_Z_Cal_UpsideDown.png.
        /// </summary>
        public static Bitmap Comp_Z_Cal_UpsideDown()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Comp_Z_Cal_UpsideDown.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads Admin.png. The case of the name matters only on a file system that distinguishes
        /// case.
        /// </summary>
        public static Bitmap Admin()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Admin.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads PolaNt-x-MF-front.png. The method name uses underscores where the file name has
        /// hyphens, so renaming one does not rename the other.
        /// </summary>
        public static Bitmap PolaNt_x_MF_front()
        {
            try
            {
                // The hyphens here are ordinary path characters and need no escaping in the
                // verbatim string.
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\PolaNt-x-MF-front.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads "PolaNt MC.png". The file name contains a space that the method name leaves out.
        /// </summary>
        public static Bitmap PolaNtMC()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\PolaNt MC.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads Polant_GG.png, spelled with a lowercase n, unlike the two PolaNt loaders above.
        /// </summary>
        public static Bitmap Polant_GG()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Polant_GG.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads AT1675-382_600.png. The method name turns the hyphen into an underscore.
        /// </summary>
        public static Bitmap AT1675_382_600()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\AT1675-382_600.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads Last_Info.png, with the 128x128 blank on failure.
        /// </summary>
        public static Bitmap Last_Info()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Last_Info.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads Message.png. The messages loader below reads a different file, messages.png.
        /// </summary>
        public static Bitmap Message()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Message.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads Reply.png and returns a new caller-owned Bitmap.
        /// </summary>
        public static Bitmap Reply()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Reply.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads messages.png, which is separate from the singular Message loader above.
        /// </summary>
        public static Bitmap messages()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\messages.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads Send.png, again from disk on every call.
        /// </summary>
        public static Bitmap Send()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Send.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads row_delete.png, with the same 128x128 fallback as the other small images.
        /// </summary>
        public static Bitmap row_delete()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\row_delete.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads Environment_Edit.png.
        /// </summary>
        public static Bitmap Environment_Edit()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Environment_Edit.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads scroll_replace.png.
        /// </summary>
        public static Bitmap scroll_replace()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\scroll_replace.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Reads Erase.png. Like every loader in this class, it returns either a caller-owned
        /// Bitmap from the file or a 128x128 blank.
        /// </summary>
        public static Bitmap Erase()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Erase.png");
            }
            catch (Exception exception)
            {
                exception.ToString();
                return new Bitmap(128, 128);
            }
        }
    }
}
