/*
 * Loads PNG pictures from a Startup\Resources folder under the directory that
 * PathsNeededForStartup.GetRootDriveDirectory returns, with one static method per picture. Each
 * method joins that root to a fixed relative file name, builds a new Bitmap from the file and
 * hands it to the caller, who then owns it and should dispose it. Any exception from the root
 * lookup or the decode is caught and answered with a blank 128 by 128 bitmap, so none of the
 * methods throws and none returns null. The class holds no state and caches nothing, so calls may
 * come in any order and each one reads its file again.
 */
using BribeNia;
using System.Drawing;

namespace CalriLio
{
    public static partial class PNGImageNamed
    {
        /// <summary>
        /// Every loader in this class has exactly this shape, so a change to the path rule or to
        /// the fallback has to be repeated in each method by hand; only the root lookup is shared.
        /// </summary>
        public static Bitmap Log()
        {
            // The try covers both the root lookup and the Bitmap construction, so an exception
            // from either one is handled by the catch below instead of reaching the caller.
            try
            {
                // The root is joined to the relative part by plain string concatenation with no
                // separator added, so the path is only well formed when the root ends with a
                // backslash: a root of D:\App\ gives D:\App\Startup\Resources\Log.png, while
                // D:\App would give D:\AppStartup\Resources\Log.png. The @ keeps the backslashes
                // literal rather than treating them as escapes.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Log.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                // The fallback is a freshly created 128 by 128 bitmap in the default 32-bit ARGB
                // pixel format, so callers always get a usable object of fixed size; they can tell
                // it from a loaded picture only by its size or its pixels.
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// A Bitmap built from a file keeps that file open until the Bitmap is disposed, so
        /// Chip.png cannot be overwritten or deleted while any instance returned here is still
        /// alive.
        /// </summary>
        public static Bitmap Chip()
        {
            try
            {
                // Nothing is cached: a caller that asks for the chip picture several times gets a
                // separate Bitmap each time, reads the file each time, and must dispose each one.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Chip.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                // The fallback is also created on each call, so it too belongs to the caller and
                // should be disposed like a loaded image.
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// The file name is a literal that is matched only at run time, so renaming
        /// HarvesterCutterHead.png on disk without changing the string here makes the method
        /// quietly return the blank fallback.
        /// </summary>
        public static Bitmap HarvesterCutterHead()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HarvesterCutterHead.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// The size of the returned bitmap is whatever the PNG holds when it loads; only the
        /// fallback path fixes it at 128 by 128, whatever the method name contains.
        /// </summary>
        public static Bitmap sim_card_128x128()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\sim_card_128x128.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                // Since the exception is caught and not rethrown, a missing or unreadable
                // sim_card_128x128.png shows up only as a blank image and never as an error at the
                // call site.
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Each harvester picture is opened on its own, so one missing file falls back by itself
        /// while the other harvester loaders still return their real images.
        /// </summary>
        public static Bitmap HarvesterOffsetFromRotatingBoom()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HarvesterOffsetFromRotatingBoom.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap HarvesterBoomAndArm()
        {
            try
            {
                // The path reflects whatever GetRootDriveDirectory returns at the moment of each
                // call, because nothing stores the joined path between calls.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HarvesterBoomAndArm.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap HarvesterFromTop()
        {
            try
            {
                // The catch takes any exception type, so a corrupt PNG, a file that cannot be
                // opened, or an out-of-memory failure while decoding all end in the same blank
                // result.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HarvesterFromTop.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// No loader depends on another having run first, since none reads or writes shared fields;
        /// this one can be called on its own.
        /// </summary>
        public static Bitmap HarvesterFirstBodyPart()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HarvesterFirstBodyPart.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }   

        // Dredger
        public static Bitmap DredgerAntennaHeight()
        {
            // Starts the dredger group; this loader reads DredgerAntennaHeight.png and uses the
            // same catch-all fallback as the harvester loaders above.
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DredgerAntennaHeight.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// The Pos and Neg pitch pictures come from two separate files and fail independently, so
        /// one of the pair can return the real picture while the other returns the blank fallback.
        /// </summary>
        public static Bitmap DredgerPosAntennaPitch()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DredgerPosAntennaPitch.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap DredgerNegAntennaPitch()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DredgerNegAntennaPitch.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// This name shortens Antenna to Ant, unlike the pitch pair, and the path literal repeats
        /// that spelling, so the file on disk has to be called DredgerNegAntRoll.png.
        /// </summary>
        public static Bitmap DredgerNegAntRoll()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DredgerNegAntRoll.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap DredgerPosAntRoll()
        {
            try
            {
                // The positive roll picture uses the same short Ant spelling as its negative
                // partner; the two file names differ only in the Pos and Neg prefix.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DredgerPosAntRoll.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        // Pitch Roll Compass
        public static Bitmap PitchRollCompass_Calibration_Illustration_Step1_Dredger()
        {
            // Step1 and Step2 are independent loaders with no ordering between them, so a caller
            // can load Step2 without ever having loaded Step1.
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\PitchRollCompass_Calibration_Illustration_Step1_Dredger.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap PitchRollCompass_Calibration_Illustration_Step2_Dredger()
        {
            try
            {
                // Only the step number differs from the previous literal; copying a loader to add
                // a further step means changing the method name and the file name together.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\PitchRollCompass_Calibration_Illustration_Step2_Dredger.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        // Cutterhead
        public static Bitmap Cutterheadlengthside()
        {
            // The lower-case l and s here differ from CutterHeadLengthFront below; the literal
            // spells the file name exactly as the method name does, Cutterheadlengthside.png.
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Cutterheadlengthside.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap CutterHeadLevel()
        {
            try
            {
                // CutterHeadLevel.png is looked up in the same folder as every other picture;
                // there is no subfolder per group, so file names must stay unique across the whole
                // resources folder.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\CutterHeadLevel.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap CutterHeadWidthClose()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\CutterHeadWidthClose.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap CutterHeadLengthFront()
        {
            try
            {
                // CutterHeadLengthFront and Cutterheadlengthside are two different files that
                // differ in more than case, so each loader needs its own PNG to be present.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\CutterHeadLengthFront.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// CPOS_Button_128x128.png is loaded as it is; the loader neither scales nor checks it, so
        /// the caller sees the PNG's own dimensions whenever it loads.
        /// </summary>
        public static Bitmap CPOS_Button_128x128()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\CPOS_Button_128x128.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        // Views
        public static Bitmap Canal_FarSide_ContourHeight_540x395_BucketTipOnFlag()
        {
            try
            {
                // From here most loaders carry a 540x395 part in both the method name and the file
                // name. The code never checks or resizes against it and the fallback stays 128 by
                // 128, so a caller that sizes a layout from the returned image gets a different
                // size when the file is missing.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Canal_FarSide_ContourHeight_540x395_BucketTipOnFlag.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Canal_Ref_DistanceToEdge_FarSide_540x395()
        {
            try
            {
                // The FarSide variants are separate files from the plain ones further down, such
                // as Canal_Ref_DistanceToEdge_540x395.png, so each variant must be present in the
                // folder on its own.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Canal_Ref_DistanceToEdge_FarSide_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Dredger_Length()
        {
            try
            {
                // Dredger_Length.png has an underscore that the similar dredger loaders above do
                // not, and the literal keeps it, so the name on disk must include it.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Dredger_Length.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap CutterHeadOverview()
        {
            try
            {
                // CutterHeadOverview sits among the view pictures but loads exactly like the
                // cutterhead group, from the same flat resources folder.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\CutterHeadOverview.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Profile_FarSide_ContourHeight_540x395_BucketTipOnFlag()
        {
            try
            {
                // Profile_FarSide_ContourHeight_540x395_BucketTipOnFlag puts 540x395 before
                // BucketTipOnFlag in both the method name and the file name, so the two match
                // here.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Profile_FarSide_ContourHeight_540x395_BucketTipOnFlag.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }
        
        public static Bitmap Profile_Ref_DistanceToEdge_FarSide_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Profile_Ref_DistanceToEdge_FarSide_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Canal_Ref_DistanceToEdge_540x395()
        {
            try
            {
                // This loader and Profile_Ref_DistanceToEdge_540x395 below are the variants
                // without FarSide; only that part separates their file names from the FarSide
                // ones.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Canal_Ref_DistanceToEdge_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Profile_Ref_DistanceToEdge_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Profile_Ref_DistanceToEdge_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Canal_RefLaser_540x395()
        {
            try
            {
                // Starts six RefLaser loaders, for Canal, HorizontalPlane, Profile,
                // SingleGrade_Minus, SingleGrade_Plus and Trench_Outside, each reading its own
                // file.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Canal_RefLaser_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap HorizontalPlane_RefLaser_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HorizontalPlane_RefLaser_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Profile_RefLaser_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Profile_RefLaser_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap SingleGrade_Minus_RefLaser_540x395()
        {
            try
            {
                // The Minus and Plus SingleGrade pictures are separate files; the sign exists only
                // in the file names, so swapping the two literals would swap the pictures without
                // any error.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\SingleGrade_Minus_RefLaser_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap SingleGrade_Plus_RefLaser_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\SingleGrade_Plus_RefLaser_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Trench_Outside_RefLaser_540x395()
        {
            try
            {
                // Trench_Outside_RefLaser is the last of the six RefLaser loaders; adding another
                // variant means a new method with its own literal, since nothing builds these
                // names from parts.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Trench_Outside_RefLaser_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Canal_DepthFromLaser_540x395()
        {
            try
            {
                // Starts six DepthFromLaser loaders with the same prefixes as the RefLaser set;
                // here SingleGrade_Plus comes before SingleGrade_Minus, but the order of
                // declaration has no effect on loading.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Canal_DepthFromLaser_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap HorizontalPlane_DepthFromLaser_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HorizontalPlane_DepthFromLaser_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }
        
        public static Bitmap Profile_DepthFromLaser_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Profile_DepthFromLaser_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap SingleGrade_Plus_DepthFromLaser_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\SingleGrade_Plus_DepthFromLaser_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap SingleGrade_Minus_DepthFromLaser_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\SingleGrade_Minus_DepthFromLaser_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Trench_Outside_DepthFromLaser_540x395()
        {
            try
            {
                // Trench_Outside_DepthFromLaser closes the DepthFromLaser set and falls back in
                // the same way as all the others.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Trench_Outside_DepthFromLaser_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Vertical_Offset_540x395_up()
        {
            try
            {
                // The up and down offset pictures differ only in the last word of the file name,
                // and each is loaded independently of the other.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Vertical_Offset_540x395_up.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Vertical_Offset_540x395_down()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Vertical_Offset_540x395_down.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Trench_ContourHeight_540x395()
        {
            try
            {
                // Starts four Trench contour loaders, the plain picture and its BucketTipOnFlag,
                // FlagHeight and PointOnly variants; for Trench the method names match the file
                // names exactly.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Trench_ContourHeight_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Trench_ContourHeight_540x395_BucketTipOnFlag()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Trench_ContourHeight_540x395_BucketTipOnFlag.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Trench_ContourHeight_540x395_FlagHeight()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Trench_ContourHeight_540x395_FlagHeight.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Trench_ContourHeight_540x395_PointOnly()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Trench_ContourHeight_540x395_PointOnly.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Canal_ContourHeight_540x395()
        {
            try
            {
                // The Canal contour variants after this one put the variant word before 540x395 in
                // the method name but after it in the file name, the other way round from the
                // Trench loaders.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Canal_ContourHeight_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Canal_ContourHeight_BucketTipOnFlag_540x395()
        {
            try
            {
                // The method name ends in _540x395, but the file is
                // Canal_ContourHeight_540x395_BucketTipOnFlag.png, so searching the folder by
                // method name will not find the file.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Canal_ContourHeight_540x395_BucketTipOnFlag.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Canal_ContourHeight_FlagHeight_540x395()
        {
            try
            {
                // Same ordering as the line above: FlagHeight follows 540x395 in the file name
                // even though it comes before it in the method name.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Canal_ContourHeight_540x395_FlagHeight.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Canal_ContourHeight_PointOnly_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Canal_ContourHeight_540x395_PointOnly.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap HorizontalPlane_ContourHeight_540x395()
        {
            try
            {
                // The HorizontalPlane, Profile and SingleGrade contour sets below repeat the Canal
                // pattern: four loaders each, with the variant word before 540x395 in the method
                // name and after it in the file name.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HorizontalPlane_ContourHeight_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap HorizontalPlane_ContourHeight_BucketTipOnFlag_540x395()
        {
            try
            {
                // For this variant the literal reads
                // HorizontalPlane_ContourHeight_540x395_BucketTipOnFlag.png, so the name on disk
                // follows the file-name order, not the method-name order.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HorizontalPlane_ContourHeight_540x395_BucketTipOnFlag.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap HorizontalPlane_ContourHeight_FlagHeight_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HorizontalPlane_ContourHeight_540x395_FlagHeight.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap HorizontalPlane_ContourHeight_PointOnly_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HorizontalPlane_ContourHeight_540x395_PointOnly.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Profile_ContourHeight_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Profile_ContourHeight_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Profile_ContourHeight_BucketTipOnFlag_540x395()
        {
            try
            {
                // Profile_ContourHeight_540x395_BucketTipOnFlag.png is a different file from
                // Profile_FarSide_ContourHeight_540x395_BucketTipOnFlag.png loaded further up;
                // only FarSide separates them.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Profile_ContourHeight_540x395_BucketTipOnFlag.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Profile_ContourHeight_FlagHeight_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Profile_ContourHeight_540x395_FlagHeight.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Profile_ContourHeight_PointOnly_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Profile_ContourHeight_540x395_PointOnly.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap SingleGrade_ContourHeight_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\SingleGrade_ContourHeight_540x395.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap SingleGrade_ContourHeight_BucketTipOnFlag_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\SingleGrade_ContourHeight_540x395_BucketTipOnFlag.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap SingleGrade_ContourHeight_FlagHeight_540x395()
        {
            try
            {
                // The SingleGrade contour files also put 540x395 before the variant word, so
                // renaming a method to match its file would not change what it loads.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\SingleGrade_ContourHeight_540x395_FlagHeight.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap SingleGrade_ContourHeight_PointOnly_540x395()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\SingleGrade_ContourHeight_540x395_PointOnly.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap media_pause()
        {
            try
            {
                // From here to the excavator group the names are short lower-case ones with no
                // size part, but they use the same folder, the same catch-all and the same 128 by
                // 128 fallback.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\media_pause.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap media_play()
        {
            try
            {
                // media_play and media_pause are separate files, so a caller that alternates
                // between them by calling these methods reloads a file and creates a new Bitmap on
                // every switch.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\media_play.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap modem_earth()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\modem_earth.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap compasses_info()
        {
            try
            {
                // compasses_info, compasses and compass are three distinct files; the loaders
                // differ only in their literals, so a typo there loads the wrong picture or the
                // fallback without any error.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\compasses_info.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap folder_out()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\folder_out.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap transform()
        {
            try
            {
                // Nothing is drawn or changed here; the returned picture is exactly what
                // transform.png holds, or the blank fallback.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\transform.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap history()
        {
            try
            {
                // history, history_info and history_add each read their own file, so the three
                // pictures can be replaced separately on disk once no returned Bitmap still holds
                // them open.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\history.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap history_info()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\history_info.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap compasses()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\compasses.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap scroll_information()
        {
            try
            {
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\scroll_information.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap control_panel()
        {
              try
              {
                  // The deeper indentation in this run of loaders does not change their behaviour;
                  // the body is the same path join, load and fallback as above.
                  return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\control_panel.png");
              }
              catch (System.Exception X)
              {
                  X.ToString();
                  return new Bitmap(128, 128);
              }
        }

        public static Bitmap preferences()
        {
              try
              {
                  return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\preferences.png");
              }
              catch (System.Exception X)
              {
                  X.ToString();
                  return new Bitmap(128, 128);
              }
        }

        public static Bitmap compass()
        {
              try
              {
                  return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\compass.png");
              }
              catch (System.Exception X)
              {
                  X.ToString();
                  return new Bitmap(128, 128);
              }
        }

        public static Bitmap export1()
        {
              try
              {
                  // export1 and import1 keep the digit in both the method name and the file name,
                  // so the files on disk are export1.png and import1.png.
                  return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\export1.png");
              }
              catch (System.Exception X)
              {
                  X.ToString();
                  return new Bitmap(128, 128);
              }
        }

        public static Bitmap history_add()
        {
              try
              {
                  return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\history_add.png");
              }
              catch (System.Exception X)
              {
                  X.ToString();
                  return new Bitmap(128, 128);
              }
        }

        public static Bitmap import1()
        {
              try
              {
                  return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\import1.png");
              }
              catch (System.Exception X)
              {
                  X.ToString();
                  return new Bitmap(128, 128);
              }
        }

        public static Bitmap scroll()
        {
              try
              {
                  // scroll and scroll_information are two separate files, like compass and
                  // compasses, so each needs its own PNG in the folder.
                  return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\scroll.png");
              }
              catch (System.Exception X)
              {
                  X.ToString();
                  return new Bitmap(128, 128);
              }
        }

        public static Bitmap view_next()
        {
            try
            {
                // view_next is the last of the short-named loaders; the excavator group that
                // follows uses the same loading rule.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\view_next.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        // Excavator images
        public static Bitmap Arm_CTRL_X_Minus_ZoomOut_369x400()
        {
            try
            {
                // The excavator pictures carry suffixes that differ from file to file, such as
                // 369x400 here and 370x400 next; the loader neither checks nor resizes against
                // them, and the fallback stays 128 by 128.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Arm_CTRL_X_Minus_ZoomOut_369x400.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap Arm_CTRL_X_Pluss_ZoomOut_370x400()
        {
            try
            {
                // Pluss is spelled with a double s in both the method name and the file name, so
                // the file on disk must be Arm_CTRL_X_Pluss_ZoomOut_370x400.png.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Arm_CTRL_X_Pluss_ZoomOut_370x400.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap DrillVertical_461x400()
        {
            try
            {
                // DrillVertical_461x400 is read from the same flat resources folder as the dredger
                // and view pictures; the excavator files have no directory of their own.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DrillVertical_461x400.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }

        public static Bitmap ArmLaser_Ctrl_X_Minus_330x400()
        {
            try
            {
                // This literal uses Ctrl where the two Arm loaders above use CTRL, and it matches
                // its own method name, so the file must be named
                // ArmLaser_Ctrl_X_Minus_330x400.png.
                return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ArmLaser_Ctrl_X_Minus_330x400.png");
            }
            catch (System.Exception X)
            {
                X.ToString();
                return new Bitmap(128, 128);
            }
        }
    }
}
