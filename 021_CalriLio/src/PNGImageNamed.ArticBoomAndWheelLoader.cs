/*
 * Loads PNG pictures from a resources folder on disk, with one public static method per picture,
 * and each method returns a new System.Drawing.Bitmap. Every method joins the value returned by
 * BribeNia.PathsNeededForStartup.GetRootDriveDirectory() with a fixed relative path of the form
 * Startup\Resources\<name>.png and passes the result to the Bitmap file constructor. Any exception
 * raised while building the path or decoding the file is caught, and an empty 128x128 bitmap is
 * returned instead. Callers therefore always get a Bitmap rather than an exception when a picture
 * is missing or unreadable. Nothing is cached or shared between calls: each call reads its file
 * again and hands a fresh Bitmap to the caller.
 */
namespace CalriLio
{
    using System.Drawing;
    using System;

    public static partial class PNGImageNamed
    {
        /// <summary>
        /// Returns a Bitmap read from DetailsWebLength_BucketBolt_540x395.png. The caller owns the
        /// result and should dispose it, because a Bitmap made from a file name keeps that file
        /// open until it is disposed.
        /// </summary>
        public static Bitmap DetailsWebLength_BucketBolt_540x395()
        {
            try
            {
                // The root is joined to the relative path with no separator added, so the root
                // must end with a backslash. A root such as C:\ gives
                // C:\Startup\Resources\DetailsWebLength_BucketBolt_540x395.png, while a root
                // without one would run straight into Startup. The root lookup sits inside the
                // try, so a failure there also leads to the empty bitmap.
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DetailsWebLength_BucketBolt_540x395.png");
            }
            catch(Exception e)
            {
                e.ToString();
                // Reached on any exception from the try block, such as a missing file or data that
                // GDI+ cannot decode. With the default 32bpp ARGB format every pixel of this new
                // bitmap is fully transparent. Its size does not follow the 540x395 in the method
                // name, so a layout sized from the returned image shrinks when the file is
                // missing. This constructor is outside any try, so if it fails the exception
                // reaches the caller.
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                // The caller receives this bitmap just as it would a loaded one. It is never null,
                // and it is the caller's to dispose.
                return PictureThatDoesntGiveProblems;
            }    
        }    
        /// <summary>
        /// Reads DetailsWebLength_WebBolt_540x395.png by the same root-plus-relative-path join.
        /// Nothing is cached, so every call decodes the file from disk again and returns a separate
        /// Bitmap.
        /// </summary>
        public static Bitmap DetailsWebLength_WebBolt_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DetailsWebLength_WebBolt_540x395.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }    
        /// <summary>
        /// Reads LowerArmBoltToContBolt_BothBolts_540x395.png. The file name is a string literal,
        /// so renaming this method leaves the file it opens unchanged, and renaming the file means
        /// editing the literal.
        /// </summary>
        public static Bitmap LowerArmBoltToContBolt_BothBolts_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\LowerArmBoltToContBolt_BothBolts_540x395.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }    
        /// <summary>
        /// Reads ArmCalPrettyClose_540x395.png. A failed load returns the empty 128x128 bitmap, so
        /// a caller can detect the failure only by the size or the transparent pixels.
        /// </summary>
        public static Bitmap ArmCalPrettyClose_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArmCalPrettyClose_540x395.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }    
        /// <summary>
        /// Reads ArmCenterArmCal_540x395.png. The returned Bitmap is new on each call and belongs
        /// to the caller, who should dispose it when it is replaced.
        /// </summary>
        public static Bitmap ArmCenterArmCal_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArmCenterArmCal_540x395.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }    
        /// <summary>
        /// Reads ArticBoomCalPrettyClose_540x395.png from the same Startup\Resources folder as
        /// every other method in this class.
        /// </summary>
        public static Bitmap ArticBoomCalPrettyClose_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoomCalPrettyClose_540x395.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }    
        /// <summary>
        /// Reads BoomCalPrettyClose_540x395.png. Exceptions are never rethrown here, so a missing
        /// or corrupt file shows up only as an empty picture.
        /// </summary>
        public static Bitmap BoomCalPrettyClose_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomCalPrettyClose_540x395.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }    
        /// <summary>
        /// Reads BoomCenterBoomCal_540x395.png. Because the root lookup runs on every call, a
        /// change in what GetRootDriveDirectory returns is picked up on the next call.
        /// </summary>
        public static Bitmap BoomCenterBoomCal_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomCenterBoomCal_540x395.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }    
        /// <summary>
        /// Reads BucketCal_620x239.png. The catch returns 128x128, so a failed load changes the
        /// aspect ratio from about 2.6:1 (620 / 239) to 1:1.
        /// </summary>
        public static Bitmap BucketCal_620x239()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketCal_620x239.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }    
        /// <summary>
        /// Reads BucketCalPrettyClose_540x395.png. The 540x395 in the name is about 1.37:1, so the
        /// square 128x128 result on failure also changes the shape that any stretching control
        /// would draw.
        /// </summary>
        public static Bitmap BucketCalPrettyClose_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketCalPrettyClose_540x395.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }    
        /// <summary>
        /// Reads BucketTipBucketCal_540x395.png. The path is a verbatim string, so the single
        /// backslashes in the literal are plain path separators, not escapes.
        /// </summary>
        public static Bitmap BucketTipBucketCal_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketTipBucketCal_540x395.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }    
        /// <summary>
        /// Reads information1_128x128.png. Here the 128x128 in the name matches the fallback size,
        /// so a failed load can be told apart only by its fully transparent pixels, not by its
        /// dimensions.
        /// </summary>
        public static Bitmap information1_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\information1_128x128.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }    
        /// <summary>
        /// Reads Triangle_540x395.png. The Bitmap file constructor reads the format from the file's
        /// content, so the .png extension in the literal does not by itself make the load succeed.
        /// </summary>
        public static Bitmap Triangle_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Triangle_540x395.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads Triangle_Wangle_540x395.png. Apart from the file name, this method is the same as
        /// the Triangle_540x395 loader before it, including its 128x128 fallback.
        /// </summary>
        public static Bitmap Triangle_Wangle_540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Triangle_Wangle_540x395.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads BucketLevel_CtrlBToWB301x308.png. Unlike most names here there is no underscore
        /// before 301x308, and the literal repeats the name exactly, so the file on disk must match
        /// that spelling.
        /// </summary>
        public static Bitmap BucketLevel_CtrlBToWB301x308()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketLevel_CtrlBToWB301x308.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads BucketOut_CtrlBToWB301x308.png. The 301x308 in the name is close to square, so the
        /// 128x128 fallback keeps nearly the same shape at about 43 percent of the width.
        /// </summary>
        public static Bitmap BucketOut_CtrlBToWB301x308()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketOut_CtrlBToWB301x308.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_HighPos540x395_BB_AB.png. The file is read synchronously on the calling
        /// thread, so a slow disk delays whatever code calls this method.
        /// </summary>
        public static Bitmap ArticBoom_HighPos540x395_BB_AB()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_HighPos540x395_BB_AB.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_HighPos540x395_BB_AB_Close.png, the _Close variant of the previous file.
        /// Each variant is a separate file and a separate failure, so one can load while the other
        /// falls back.
        /// </summary>
        public static Bitmap ArticBoom_HighPos540x395_BB_AB_Close()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_HighPos540x395_BB_AB_Close.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_LowPos540x395_AB_BB.png. The suffix order here is AB_BB, against BB_AB
        /// for the high and middle positions, and the literal must keep it to find the file.
        /// </summary>
        public static Bitmap ArticBoom_LowPos540x395_AB_BB()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_LowPos540x395_AB_BB.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_LowPos540x395_AB_BB_Middle.png, the _Middle variant of the low-position
        /// file, with the same empty-bitmap result on any error.
        /// </summary>
        public static Bitmap ArticBoom_LowPos540x395_AB_BB_Middle()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_LowPos540x395_AB_BB_Middle.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_MiddlePos540x395_BB_AB.png. The catch takes the base Exception type, so
        /// every failure, whatever its type, ends in the empty bitmap.
        /// </summary>
        public static Bitmap ArticBoom_MiddlePos540x395_BB_AB()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_MiddlePos540x395_BB_AB.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_MiddlePos540x395_BB_AB_Close.png. The _Close suffix is only part of the
        /// file name and changes nothing in how the file is loaded.
        /// </summary>
        public static Bitmap ArticBoom_MiddlePos540x395_BB_AB_Close()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_MiddlePos540x395_BB_AB_Close.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_MiddlePos540x395_BB_AB_Middle.png. The middle-position group has plain,
        /// _Close and _Middle variants, each loaded by its own method with an identical body.
        /// </summary>
        public static Bitmap ArticBoom_MiddlePos540x395_BB_AB_Middle()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_MiddlePos540x395_BB_AB_Middle.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_ArmInPos540x395_ABB_BuB.png, the first of the arm-in files. Its _Middle
        /// and _Close variants follow in the next two methods.
        /// </summary>
        public static Bitmap ArticBoom_ArmInPos540x395_ABB_BuB()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_ArmInPos540x395_ABB_BuB.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_ArmInPos540x395_ABB_BuB_Middle.png. A missing file here gives the same
        /// empty 128x128 result as any other load error.
        /// </summary>
        public static Bitmap ArticBoom_ArmInPos540x395_ABB_BuB_Middle()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_ArmInPos540x395_ABB_BuB_Middle.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_ArmInPos540x395_ABB_BuB_Close.png. The caller gets a fresh Bitmap each
        /// time, so two calls never return the same object.
        /// </summary>
        public static Bitmap ArticBoom_ArmInPos540x395_ABB_BuB_Close()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_ArmInPos540x395_ABB_BuB_Close.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_ArmOutPos540x395_ABB_BuB.png, the base arm-out file, which is followed
        /// by its _Middle and _Close variants in that order.
        /// </summary>
        public static Bitmap ArticBoom_ArmOutPos540x395_ABB_BuB()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_ArmOutPos540x395_ABB_BuB.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_ArmOutPos540x395_ABB_BuB_Middle.png. While the returned Bitmap is alive
        /// the file stays open, so the picture must be disposed before the file on disk can be
        /// replaced.
        /// </summary>
        public static Bitmap ArticBoom_ArmOutPos540x395_ABB_BuB_Middle()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_ArmOutPos540x395_ABB_BuB_Middle.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_ArmOutPos540x395_ABB_BuB_Close.png. The full path is rebuilt on every
        /// call, so nothing in this class needs resetting if the resources folder moves.
        /// </summary>
        public static Bitmap ArticBoom_ArmOutPos540x395_ABB_BuB_Close()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_ArmOutPos540x395_ABB_BuB_Close.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_ArmMiddlePos540x395_ABB_BuB.png. ArmMiddlePos, ArmInPos and ArmOutPos
        /// have three files each, nine loaders in all, and every one has this same body.
        /// </summary>
        public static Bitmap ArticBoom_ArmMiddlePos540x395_ABB_BuB()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_ArmMiddlePos540x395_ABB_BuB.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_ArmMiddlePos540x395_ABB_BuB_Middle.png with the same try and fallback as
        /// its siblings.
        /// </summary>
        public static Bitmap ArticBoom_ArmMiddlePos540x395_ABB_BuB_Middle()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_ArmMiddlePos540x395_ABB_BuB_Middle.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ArticBoom_ArmMiddlePos540x395_ABB_BuB_Close.png. An error while decoding it is
        /// swallowed, and the caller receives the empty 128x128 bitmap.
        /// </summary>
        public static Bitmap ArticBoom_ArmMiddlePos540x395_ABB_BuB_Close()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_ArmMiddlePos540x395_ABB_BuB_Close.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads FirstLaserLengt540x395.png. The spelling Lengt appears in both the method name and
        /// the file literal, and the literal is what has to match the file on disk.
        /// </summary>
        public static Bitmap FirstLaserLengt540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\FirstLaserLengt540x395.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads FirstLaserLengt540x395_BracketCloseUp.png, the BracketCloseUp companion of the
        /// previous file.
        /// </summary>
        public static Bitmap FirstLaserLengt540x395_BracketCloseUp()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\FirstLaserLengt540x395_BracketCloseUp.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads FirstLaserLengt540x395_BracketCloseUp_WithSensor.png. The three First loaders
        /// mirror the three Second loaders below and differ only in the file name prefix.
        /// </summary>
        public static Bitmap FirstLaserLengt540x395_BracketCloseUp_WithSensor()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\FirstLaserLengt540x395_BracketCloseUp_WithSensor.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads SecondLaserLengt540x395.png. Like every loader here, it keeps no reference to the
        /// Bitmap it returns.
        /// </summary>
        public static Bitmap SecondLaserLengt540x395()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\SecondLaserLengt540x395.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads SecondLaserLengt540x395_BracketCloseUp.png and returns the empty 128x128 bitmap
        /// when the file cannot be opened or decoded.
        /// </summary>
        public static Bitmap SecondLaserLengt540x395_BracketCloseUp()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\SecondLaserLengt540x395_BracketCloseUp.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads SecondLaserLengt540x395_BracketCloseUp_WithSensor.png, the last of the
        /// laser-length group.
        /// </summary>
        public static Bitmap SecondLaserLengt540x395_BracketCloseUp_WithSensor()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\SecondLaserLengt540x395_BracketCloseUp_WithSensor.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads Wall_DepthBucketTip_Illustration_280x250.png. Against the 280x250 in the name, the
        /// 128x128 fallback is about 46 percent of the width and 51 percent of the height.
        /// </summary>
        public static Bitmap Wall_DepthBucketTip_Illustration_280x250()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Wall_DepthBucketTip_Illustration_280x250.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads ReferenceLaser_Illustration_280x250.png with the same join of the root and the
        /// Startup\Resources path.
        /// </summary>
        public static Bitmap ReferenceLaser_Illustration_280x250()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ReferenceLaser_Illustration_280x250.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads TrenchWidth_Illustration_280x250.png. No check is made that the loaded picture has
        /// the size in its name, so a replaced file of any size is returned as it is.
        /// </summary>
        public static Bitmap TrenchWidth_Illustration_280x250()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\TrenchWidth_Illustration_280x250.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads Grade_DepthBucketTip_Illustration_280x250.png. The Grade, Profile, Canal and Wall
        /// illustrations are separate files, each read by its own method.
        /// </summary>
        public static Bitmap Grade_DepthBucketTip_Illustration_280x250()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Grade_DepthBucketTip_Illustration_280x250.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads Grade_HeightBucketTip_Illustration_280x250.png, the height counterpart of the
        /// Grade depth file above.
        /// </summary>
        public static Bitmap Grade_HeightBucketTip_Illustration_280x250()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Grade_HeightBucketTip_Illustration_280x250.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads Profile_DepthBucketTip_Illustration_280x250.png. A load error yields the empty
        /// bitmap, never null.
        /// </summary>
        public static Bitmap Profile_DepthBucketTip_Illustration_280x250()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Profile_DepthBucketTip_Illustration_280x250.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads Canal_HeightBucketTip_Illustration_280x250.png. The Canal pair comes in the
        /// opposite order to the Grade pair, with height first.
        /// </summary>
        public static Bitmap Canal_HeightBucketTip_Illustration_280x250()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Canal_HeightBucketTip_Illustration_280x250.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads Canal_DepthBucketTip_Illustration_280x250.png, with the same fallback as the Canal
        /// height file.
        /// </summary>
        public static Bitmap Canal_DepthBucketTip_Illustration_280x250()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Canal_DepthBucketTip_Illustration_280x250.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads compass_certificate_128x128.png. Since the 128x128 in the name equals the fallback
        /// size, a control sized from the picture keeps its layout whether or not the file loads.
        /// </summary>
        public static Bitmap compass_certificate_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\compass_certificate_128x128.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads Clock_128x128.png. As with the other 128x128 names, the failure result has the
        /// same size and differs only in being fully transparent.
        /// </summary>
        public static Bitmap Clock_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Clock_128x128.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads add_128x128.png. The caller should dispose the result, since each call holds a
        /// GDI+ image and, when loaded from disk, an open file.
        /// </summary>
        public static Bitmap add_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\add_128x128.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }
        /// <summary>
        /// Reads Battery_Warning_128x128.png. A missing file raises no error the caller can see, so
        /// a blank icon is the only sign of it.
        /// </summary>
        public static Bitmap Battery_Warning_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Battery_Warning_128x128.png");
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
        }    
        /// <summary>
        /// Reads user_world_128x128.png. The method takes no arguments and depends only on the root
        /// lookup and the file, so repeated calls differ only if either of those changes.
        /// </summary>
        public static Bitmap user_world_128x128()
        {
           try
           {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\user_world_128x128.png");    
           }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads tapemeasure2_128x128.png. The 2 is part of the file name literal and must match
        /// the file on disk.
        /// </summary>
        public static Bitmap tapemeasure2_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\tapemeasure2_128x128.png");    
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads arrow_down_blue_128x128.png, the first of four arrow icons (down, left, right and
        /// up) loaded by identical methods.
        /// </summary>
        public static Bitmap arrow_down_blue_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\arrow_down_blue_128x128.png");   
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads arrow_left_blue_128x128.png. An empty result is fully transparent, so wherever it
        /// is drawn no icon appears.
        /// </summary>
        public static Bitmap arrow_left_blue_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\arrow_left_blue_128x128.png");   
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads arrow_right_blue_128x128.png with the same catch-all fallback as the other arrow
        /// loaders.
        /// </summary>
        public static Bitmap arrow_right_blue_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\arrow_right_blue_128x128.png");   
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads arrow_up_blue_128x128.png, the last of the arrow icons.
        /// </summary>
        public static Bitmap arrow_up_blue_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\arrow_up_blue_128x128.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }
        /// <summary>
        /// Reads gear_edit_128x128.png, not a file named Edit_128x128.png. The method name and the
        /// literal differ here, and only the literal decides which file is opened.
        /// </summary>
        public static Bitmap Edit_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\gear_edit_128x128.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads gear_view_128x128.png. This, the gear_edit file read by Edit_128x128 and
        /// gears_128x128.png are three separate files.
        /// </summary>
        public static Bitmap gear_view_128x128()
        {
            try
            {
               return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\gear_view_128x128.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads gears_128x128.png. A failure gives the empty 128x128 bitmap, which matches the
        /// size in the name.
        /// </summary>
        public static Bitmap gears_128x128()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\gears_128x128.png");     
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads ArmDown_Illustration_301x260.png. The Arm illustration names carry different sizes
        /// (301x260, 301x238, 252x270 and 301x202), while every fallback is 128x128.
        /// </summary>
        public static Bitmap ArmDown_Illustration_301x260()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArmDown_Illustration_301x260.png");        
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads ArmIn_Illustration_301x238.png. The 128x128 fallback is about 43 percent of the
        /// 301 width and 54 percent of the 238 height in the name.
        /// </summary>
        public static Bitmap ArmIn_Illustration_301x238()
        {
            try
            {
               return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArmIn_Illustration_301x238.png");    
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads ArmLength_Illustration_252x270.png. The failure result is not scaled to this size,
        /// so callers that need a fixed area must size the control themselves.
        /// </summary>
        public static Bitmap ArmLength_Illustration_252x270()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArmLength_Illustration_252x270.png");   
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads ArmOut_Illustration_301x202.png by the root-plus-relative-path join used
        /// throughout this class.
        /// </summary>
        public static Bitmap ArmOut_Illustration_301x202()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArmOut_Illustration_301x202.png");   
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads ArticBoom_BoomLength_Illustration_355x266.png. This file and
        /// ArticBoomLength_Illustration_347x270.png in the next method have similar names but are
        /// separate files, so the literal decides which one a caller gets.
        /// </summary>
        public static Bitmap ArticBoom_BoomLength_Illustration_355x266()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoom_BoomLength_Illustration_355x266.png");     
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads ArticBoomLength_Illustration_347x270.png. An exception from either the root lookup
        /// or the decode ends in the empty bitmap.
        /// </summary>
        public static Bitmap ArticBoomLength_Illustration_347x270()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArticBoomLength_Illustration_347x270.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads Background_MainMenu_640x480.png. Against the 640x480 in the name, a failed load
        /// covers one fifth of the width and about 27 percent of the height unless the control
        /// stretches it.
        /// </summary>
        public static Bitmap Background_MainMenu_640x480()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Background_MainMenu_640x480.png");       
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads BackGroundImage.png. Unlike most names, this one carries no size, and the fallback
        /// is still 128x128.
        /// </summary>
        public static Bitmap BackGroundImage()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BackGroundImage.png");   
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads BackGroundImageListBox.png. Like the other loaders, it opens the file afresh on
        /// each call rather than reusing an earlier Bitmap.
        /// </summary>
        public static Bitmap BackGroundImageListBox()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BackGroundImageListBox.png");       
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads BackGroundImageListBoxWHeading.png, a separate file from the plain
        /// BackGroundImageListBox picture above.
        /// </summary>
        public static Bitmap BackGroundImageListBoxWHeading()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BackGroundImageListBoxWHeading.png");        
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads Backup_270x98.png. The roughly 2.8:1 shape in the name (270 / 98) becomes square
        /// in the fallback.
        /// </summary>
        public static Bitmap Backup_270x98()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Backup_270x98.png");   
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }    
        /// <summary>
        /// Reads BoomLength_Illustration_SideView_355x249.png and returns the empty 128x128 bitmap
        /// on any failure.
        /// </summary>
        public static Bitmap BoomLength_Illustration_SideView_355x249()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomLength_Illustration_SideView_355x249.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            }    
            
        }
        /// <summary>
        /// Reads Antenna_Neg_Pitch_WheelLoader.png. The four antenna loaders cover Neg and Pos with
        /// Pitch and Roll, one file each.
        /// </summary>
        public static Bitmap Antenna_Neg_Pitch_WheelLoader()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Antenna_Neg_Pitch_WheelLoader.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            } 
        }
        /// <summary>
        /// Reads Antenna_Neg_Roll_WheelLoader.png. None of the WheelLoader names carry a size, so
        /// nothing in the name shows how the 128x128 fallback compares with the real picture.
        /// </summary>
        public static Bitmap Antenna_Neg_Roll_WheelLoader()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Antenna_Neg_Roll_WheelLoader.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            } 
        }
        /// <summary>
        /// Reads Antenna_Pos_Pitch_WheelLoader.png with the same catch-all fallback.
        /// </summary>
        public static Bitmap Antenna_Pos_Pitch_WheelLoader()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Antenna_Pos_Pitch_WheelLoader.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            } 
        }
        /// <summary>
        /// Reads Antenna_Pos_Roll_WheelLoader.png, the last of the four antenna files.
        /// </summary>
        public static Bitmap Antenna_Pos_Roll_WheelLoader()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Antenna_Pos_Roll_WheelLoader.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            } 
        }
        /// <summary>
        /// Reads BoomLength_WheelLoader.png. This loader differs from
        /// BoomLength_Illustration_SideView_355x249 only in the literal, so the two read unrelated
        /// files.
        /// </summary>
        public static Bitmap BoomLength_WheelLoader()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomLength_WheelLoader.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            } 
        }
        /// <summary>
        /// Reads BoomCalib_WheelLoader.png. A failed load is silent and leaves only the empty
        /// picture.
        /// </summary>
        public static Bitmap BoomCalib_WheelLoader()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomCalib_WheelLoader.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            } 
        }
        /// <summary>
        /// Reads HeightToBoomPinWheelLoader.png. Here WheelLoader follows with no underscore, and
        /// the literal keeps that spelling.
        /// </summary>
        public static Bitmap HeightToBoomPinWheelLoader()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HeightToBoomPinWheelLoader.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            } 
        }
        /// <summary>
        /// Reads BucketFront_WheelLoader.png, the first of three bucket files for WheelLoader read
        /// by this and the next two methods.
        /// </summary>
        public static Bitmap BucketFront_WheelLoader()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketFront_WheelLoader.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            } 
        }
        /// <summary>
        /// Reads BucketWidht_WheelLoader.png. The spelling Widht is the one in the literal, so the
        /// file on disk must use it.
        /// </summary>
        public static Bitmap BucketWidht_WheelLoader()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketWidht_WheelLoader.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            } 
        }
        /// <summary>
        /// Reads Bucket_Calibration_WheelLoader.png. Like every method here, it returns a new
        /// Bitmap whether or not the file loads.
        /// </summary>
        public static Bitmap Bucket_Calibration_WheelLoader()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Bucket_Calibration_WheelLoader.png");      
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            } 
        }
        /// <summary>
        /// Reads AntenneHeightWheelLoader.png. The spelling Antenne is the one the literal uses,
        /// and so the one the file on disk must have.
        /// </summary>
        public static Bitmap AntenneHeightWheelLoader()
        {
            try
            {
                return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\AntenneHeightWheelLoader.png");
                
            }
            catch(Exception e)
            {
                e.ToString();
                Bitmap PictureThatDoesntGiveProblems = new Bitmap(128, 128);
                return PictureThatDoesntGiveProblems;
            } 
        }
    }
}
