/*
 * Loads PNG illustrations and icons from disk for display, with one static method per picture.
 * Each method builds an absolute path by appending a fixed Startup\Resources\ file name to the
 * directory string returned by PathsNeededForStartup.GetRootDriveDirectory(), then constructs a
 * Bitmap from that path. Any exception thrown while resolving the root or loading the file is
 * caught and replaced by a blank 128 by 128 bitmap, so a missing or unreadable file does not reach
 * the caller as an exception. The methods share no state and cache nothing: each call reads the
 * file again and returns a new Bitmap that the caller owns and should dispose.
 */
using System;
using System.Drawing;
using BribeNia;


namespace CalriLio
{
    public static partial class PNGImageNamed
    {
        /// <summary>
        /// Returns the bitmap decoded from BoomLengthDetails_BoomPinZoomIn_540x400.png. The 540x400
        /// suffix is only part of the file name; the size actually returned is whatever the file
        /// contains, or 128 by 128 when loading fails.
        /// </summary>
        public static Bitmap BoomLengthDetails_BoomPinZoomIn_540x400()
        {
            // The root string is joined to the relative path by plain concatenation with no
            // separator added, so GetRootDriveDirectory() must return a value that already ends in
            // a backslash. For example, a root of D:\ yields
            // D:\Startup\Resources\BoomLengthDetails_BoomPinZoomIn_540x400.png. The call sits
            // inside the try, so a failure while resolving the root falls back to the blank bitmap
            // just as a missing file does.
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomLengthDetails_BoomPinZoomIn_540x400.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Uses the same load-or-fallback pattern for the boom-arm interconnection picture. A new
        /// Bitmap is constructed on every call, so a screen that calls this repeatedly reads and
        /// decodes the file each time.
        /// </summary>
        public static Bitmap BoomLengthDetails_BoomArmInterconnection_540x360()
        {
            // A Bitmap built from a file path keeps that file open for as long as the object is
            // alive. The PNG therefore stays locked until the caller disposes the returned image.
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomLengthDetails_BoomArmInterconnection_540x360.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

		/// <summary>
		/// This is the first of four directional boom-offset pictures (Backward, Forward, Left,
		/// Right). They differ only in the file name each method reads.
		/// </summary>
		public static Bitmap BoomOffset_Backward_Illustration_300x261()
        {
            // The catch clause accepts every exception type. That includes the
            // OutOfMemoryException that GDI+ raises for files it cannot decode as an image, and in
            // every such case an empty 128 by 128 bitmap is returned instead.
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomOffset_Backward_Illustration_300x261.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

		/// <summary>
		/// Forward counterpart of the backward picture. Layout code should not rely on the returned
		/// size matching 300 by 259, because the fallback image is 128 by 128.
		/// </summary>
		public static Bitmap BoomOffset_Forward_Illustration_300x259()
        {
            // The relative part is a verbatim string, so each backslash is kept literally. The
            // file must sit directly in the Resources folder under Startup.
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomOffset_Forward_Illustration_300x259.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

		/// <summary>
		/// The left and right offset pictures share the 280x263 suffix but are separate files. Each
		/// method opens only its own file.
		/// </summary>
		public static Bitmap BoomOffset_Left_Illustration_280x263()
        {
            // If this file is absent, the caller still gets a valid Bitmap object rather than
            // null. A missing picture therefore shows up as a blank area, not a crash.
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomOffset_Left_Illustration_280x263.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

		/// <summary>
		/// Right-hand offset picture, loaded and handled on failure the same way as the left one.
		/// </summary>
		public static Bitmap BoomOffset_Right_Illustration_280x263()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomOffset_Right_Illustration_280x263.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }
		
		/// <summary>
		/// Lengthwise detail view of the boom offset. The 540x401 in the name is not checked
		/// against the decoded image.
		/// </summary>
		public static Bitmap BoomOffsetDetails_LengthWise_540x401()
        {
            // No width or height validation happens after loading. A file of any dimensions is
            // returned as is.
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomOffsetDetails_LengthWise_540x401.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

		/// <summary>
		/// Zoomed-out sidewise detail without tracks. Its file name differs from the zoomed-in one
		/// below only after "Sidewise/SideWise", with different letter case in each.
		/// </summary>
		public static Bitmap BoomOffsetDetails_SideWise_NoTracks_ZoomOut_540x399()
        {
            // The path string must match the file on disk. Here "SideWise" is written with a
            // capital W, unlike the zoomed-in variant, and the two strings must be kept exactly as
            // the files are named.
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomOffsetDetails_SideWise_NoTracks_ZoomOut_540x399.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }
		
		/// <summary>
		/// Zoomed-in sidewise detail, spelled "Sidewise" in both the method name and the file name.
		/// </summary>
		public static Bitmap BoomOffsetDetails_Sidewise_ZoomIn_540x399()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomOffsetDetails_Sidewise_ZoomIn_540x399.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }
		 
		 /// <summary>
		 /// Side view for the Z detail of the boom offset. It follows the same pattern and returns
		 /// a new bitmap per call.
		 /// </summary>
		 public static Bitmap BoomOffset_Z_Details_SideView_420x306()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BoomOffset_Z_Details_SideView_420x306.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Bucket calibration illustration. The fallback 128 by 128 image is smaller than the
        /// 212x270 suffix suggests, so a control that stretches its image would enlarge a blank
        /// picture.
        /// </summary>
        public static Bitmap Bucket_CalibrationIllustration_212x270()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Bucket_CalibrationIllustration_212x270.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Bucket front length illustration, read fresh from disk on each call.
        /// </summary>
        public static Bitmap BucketFrontLength_Illustration_292x275()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketFrontLength_Illustration_292x275.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Center-boom view of the bucket front length details. It is paired with the perspective
        /// view below, and the two share the 310 height in their names.
        /// </summary>
        public static Bitmap BucketFrontLengthDetails_CenterBoomView_338x310()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketFrontLengthDetails_CenterBoomView_338x310.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }
		
		/// <summary>
		/// Perspective view of the bucket front length details, using the same path construction
		/// and fallback.
		/// </summary>
		public static Bitmap BucketFrontLengthDetails_Perspective_278x310()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketFrontLengthDetails_Perspective_278x310.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }
		
		/// <summary>
		/// The BucketIn pictures form a set of three whose names differ only in the segment after
		/// "BucketIn_". Note that this file name has no underscore before 301x291.
		/// </summary>
		public static Bitmap BucketIn_BBToLB301x291()
        {
            // The relative file name must match the file exactly, including the missing underscore
            // before the size.
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketIn_BBToLB301x291.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }


        /// <summary>
        /// Second BucketIn picture. Its file name carries an "_Illustration_" segment that the
        /// other two lack.
        /// </summary>
        public static Bitmap BucketIn_CtrlBToBucketTip_Illustration_301x294()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketIn_CtrlBToBucketTip_Illustration_301x294.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }
        
        /// <summary>
        /// Third BucketIn picture. Like BBToLB301x291, it has no underscore before the size suffix.
        /// </summary>
        public static Bitmap BucketIn_CtrlBToWB301x308()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketIn_CtrlBToWB301x308.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }
        
        /// <summary>
        /// The BucketLevel pair shares the 301x254 suffix. Each still opens its own file.
        /// </summary>
        public static Bitmap BucketLevel_BBToLB_301x254()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketLevel_BBToLB_301x254.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Second BucketLevel picture, returning a new Bitmap or the blank fallback.
        /// </summary>
        public static Bitmap BucketLevel_CtrlBToBucketTip_Illustration_301x254()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketLevel_CtrlBToBucketTip_Illustration_301x254.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// The BucketOut pair mirrors the BucketIn and BucketLevel names, but here both files
        /// include "Illustration".
        /// </summary>
        public static Bitmap BucketOut_BBToLB_Illustration_301x273()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketOut_BBToLB_Illustration_301x273.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Second BucketOut picture, loaded the same way as the others.
        /// </summary>
        public static Bitmap BucketOut_CtrlBToBucketTip_Illustration_301x293()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketOut_CtrlBToBucketTip_Illustration_301x293.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Bucket width illustration, built from the same root-plus-relative path.
        /// </summary>
        public static Bitmap BucketWidth_Illustration_256x280()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\BucketWidth_Illustration_256x280.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }


        /// <summary>
        /// The Calibrate_ methods load one illustration per sensor (arm, boom, bucket). The
        /// articulated-boom variant follows them under a Calibration_ prefix.
        /// </summary>
        public static Bitmap Calibrate_ArmSensor_Illustration_421x260()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Calibrate_ArmSensor_Illustration_421x260.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// The path repeats the method's spelling "Illustraton" exactly. Changing the spelling in
        /// the string requires a file with the new name to exist, otherwise this quietly returns
        /// the blank bitmap.
        /// </summary>
        public static Bitmap Calibrate_BoomSensor_Illustraton_620x239()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Calibrate_BoomSensor_Illustraton_620x239.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Bucket sensor calibration picture, using the same load-or-fallback approach.
        /// </summary>
        public static Bitmap Calibrate_BucketSensor_Illustration_255x260()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Calibrate_BucketSensor_Illustration_255x260.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Uses the "Calibration_" prefix rather than "Calibrate_", and the string must match that
        /// prefix exactly.
        /// </summary>
        public static Bitmap Calibration_ArticBoomSensor_Illustration_620x307()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Calibration_ArticBoomSensor_Illustration_620x307.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// The Canal pictures come as a low and an upper variant, both with a 480x360 suffix.
        /// </summary>
        public static Bitmap Canal_Low_Illustration_480x360()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Canal_Low_Illustration_480x360.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Upper canal picture. On failure it, like every method here, returns a separate new blank
        /// bitmap, so two failures never share one image.
        /// </summary>
        public static Bitmap Canal_Upper_Illustration_480x360()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Canal_Upper_Illustration_480x360.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Has no size suffix, so nothing in the name hints at its dimensions. The result's size
        /// comes only from the file or the 128 by 128 fallback.
        /// </summary>
        public static Bitmap ChangePointButtonPicture()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ChangePointButtonPicture.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// For the 128x128 icons, the fallback has the same size as the name suggests. A missing
        /// icon therefore keeps its layout and only its contents go blank.
        /// </summary>
        public static Bitmap check_128x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\check_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Control arm length illustration, loaded from disk with the shared fallback.
        /// </summary>
        public static Bitmap ControlArmLength_Illustration_263x270()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ControlArmLength_Illustration_263x270.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Length illustration whose name starts with "Ctrl2BB". It has the same 263x270 suffix as
        /// the control and link arm pictures.
        /// </summary>
        public static Bitmap Ctrl2BBLength_Illustration_263x270()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Ctrl2BBLength_Illustration_263x270.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// The method name and file name differ here: this returns NewCtrl_Y_252x270.png. Searches
        /// or renames based on the method name will not find the file string.
        /// </summary>
        public static Bitmap NewUpperArmBoltToCtrlArm_252x270()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\NewCtrl_Y_252x270.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }
        /// <summary>
        /// Larger counterpart of the previous method, reading NewCtrl_Y_373x400.png. The two are
        /// distinguished only by the size suffix of both name and file.
        /// </summary>
        public static Bitmap NewUpperArmBoltToCtrlArm_373x400()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\NewCtrl_Y_373x400.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }
        
        /// <summary>
        /// One of two delete icons, each read from its own 128x128 file.
        /// </summary>
        public static Bitmap delete2_128x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\delete2_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Second delete icon, loaded the same way.
        /// </summary>
        public static Bitmap delete_128x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\delete_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Bucket digging picture. Its 167x128 suffix differs from the 128 by 128 fallback only in
        /// width.
        /// </summary>
        public static Bitmap Digging_Bucket_167x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Digging_Bucket_167x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Three-dimensional digging profile illustration, read fresh on every call.
        /// </summary>
        public static Bitmap DiggingProfileLow_3DIllustration_399x300()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DiggingProfileLow_3DIllustration_399x300.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Loads ZalriVia_Computer_106x97.png. This is the smallest named size in this group, so
        /// the fallback is larger than the intended picture.
        /// </summary>
        public static Bitmap ZalriVia_Computer_106x97()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ZalriVia_Computer_106x97.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// The largest named image in this group, at 640x640. Each call decodes the whole file
        /// again, which costs more than for the small icons.
        /// </summary>
        public static Bitmap Dirt_640x640()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Dirt_640x640.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Blue disk icon, using the standard 128x128 fallback match.
        /// </summary>
        public static Bitmap disk_blue_128x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\disk_blue_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }
        
        /// <summary>
        /// The two Excavator_ShortArticBoom pictures differ in the measured length named after the
        /// prefix and in height suffix (270 versus 266).
        /// </summary>
        public static Bitmap Excavator_ShortArticBoom_ArticBoomLength_355x270()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Excavator_ShortArticBoom_ArticBoomLength_355x270.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }
		
        /// <summary>
        /// Boom length variant of the short articulated boom picture, using the same pattern.
        /// </summary>
        public static Bitmap Excavator_ShortArticBoom_BoomLength_355x266()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Excavator_ShortArticBoom_BoomLength_355x266.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// The articulated-boom and normal-boom pictures without arm are separate files with
        /// different heights in their names.
        /// </summary>
        public static Bitmap Excavator_wArticBoom_NoArm_290x203()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Excavator_wArticBoom_NoArm_290x203.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// White excavator picture with a 164x128 suffix, read from disk each call.
        /// </summary>
        public static Bitmap Excavator_White_164x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Excavator_White_164x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Normal-boom counterpart of the articulated-boom picture above.
        /// </summary>
        public static Bitmap Excavator_wNormalBoom_NoArm_290x182()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Excavator_wNormalBoom_NoArm_290x182.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Illustration for fully extending the bucket, loaded or replaced by the blank bitmap.
        /// </summary>
        public static Bitmap ExtendBucketFully_Illustration_301x303()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ExtendBucketFully_Illustration_301x303.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Find icon at 128x128, so a failed load keeps the expected size.
        /// </summary>
        public static Bitmap find_128x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\find_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        
        /// <summary>
        /// Illustration of the height to the boom pin, read with the shared path rule.
        /// </summary>
        public static Bitmap HeightToBoomPin_Illustration_355x270()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HeightToBoomPin_Illustration_355x270.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// The four HorizontalPlane pictures share a 280x250 suffix and differ by depth/height and
        /// BucketTip/Bucket/Laser in the name.
        /// </summary>
        public static Bitmap HorizontalPlane_DepthBucketTip_Illustration_280x250()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HorizontalPlane_DepthBucketTip_Illustration_280x250.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Depth picture for the laser variant of the horizontal plane set.
        /// </summary>
        public static Bitmap HorizontalPlane_DepthLaser_Illustration_280x250()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HorizontalPlane_DepthLaser_Illustration_280x250.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Height picture for the bucket. Its name uses "HeightBucket", not "HeightBucketTip", and
        /// the string must match that name.
        /// </summary>
        public static Bitmap HorizontalPlane_HeightBucket_Illustration_280x250()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HorizontalPlane_HeightBucket_Illustration_280x250.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Height picture for the laser, completing the set of four.
        /// </summary>
        public static Bitmap HorizontalPlane_HeightLaser_Illustration_280x250()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HorizontalPlane_HeightLaser_Illustration_280x250.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Horizontal plane digging illustration, a separate 376x300 file outside the set of four.
        /// </summary>
        public static Bitmap HorizontalPlaneDigging_Illustration_376x300()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\HorizontalPlaneDigging_Illustration_376x300.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Green hourglass icon. The rotated version below is a separate file rather than being
        /// rotated in code.
        /// </summary>
        public static Bitmap hourglass_Green_128x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\hourglass_Green_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Loads a pre-rotated file, so no image transformation is applied after loading.
        /// </summary>
        public static Bitmap hourglass_Green_Rotated90degCW_128x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\hourglass_Green_Rotated90degCW_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Import picture with a 270x98 suffix. Its fallback is square, so the aspect ratio changes
        /// when loading fails.
        /// </summary>
        public static Bitmap import_270x98()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\import_270x98.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Information icon, matching the 128 by 128 fallback size.
        /// </summary>
        public static Bitmap information2_128x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\information2_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// The LaserAnimation methods load HIGH, LOW and SpotOn in numbered pairs plus a single
        /// NoHit picture, all suffixed 300x300. Each frame is a separate file read on demand.
        /// </summary>
        public static Bitmap LaserAnimation_HIGH1_300x300()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\LaserAnimation_HIGH1_300x300.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Second HIGH frame. Cycling frames by calling these methods repeatedly creates a new
        /// Bitmap per call, and each one needs disposing.
        /// </summary>
        public static Bitmap LaserAnimation_HIGH2_300x300()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\LaserAnimation_HIGH2_300x300.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// First LOW frame, using the same loading path.
        /// </summary>
        public static Bitmap LaserAnimation_LOW1_300x300()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\LaserAnimation_LOW1_300x300.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Second LOW frame.
        /// </summary>
        public static Bitmap LaserAnimation_LOW2_300x300()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\LaserAnimation_LOW2_300x300.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// First SpotOn frame.
        /// </summary>
        public static Bitmap LaserAnimation_SpotOn1_300x300()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\LaserAnimation_SpotOn1_300x300.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Second SpotOn frame.
        /// </summary>
        public static Bitmap LaserAnimation_SpotOn2_300x300()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\LaserAnimation_SpotOn2_300x300.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Single NoHit picture with no numbered partner, loaded like the frames above.
        /// </summary>
        public static Bitmap LaserAnimation_NoHit_300x300()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\LaserAnimation_NoHit_300x300.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Link arm length illustration, one of three 263x270 arm-length pictures.
        /// </summary>
        public static Bitmap LinkArmLength_Illustration_263x270()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\LinkArmLength_Illustration_263x270.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Picture of the machine without bucket, suffixed 194x128.
        /// </summary>
        public static Bitmap Machine_noBucket_194x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Machine_noBucket_194x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Measuring tape picture without a size suffix. Its dimensions come from the file alone.
        /// </summary>
        public static Bitmap MeasuringTape()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\MeasuringTape.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Memory stick icon. The error variant below is its own file.
        /// </summary>
        public static Bitmap memorystick_128x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\memorystick_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Error variant of the memory stick icon, returning blank at 128 by 128 if missing.
        /// </summary>
        public static Bitmap memorystick_error_128x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\memorystick_error_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// The menu arrows come as a close and an open picture, neither with a size suffix.
        /// </summary>
        public static Bitmap MenuCloseArrow()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\MenuCloseArrow.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Open arrow counterpart of the close arrow, using the same fallback.
        /// </summary>
        public static Bitmap MenuOpenArrow()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\MenuOpenArrow.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Monitor preferences icon at 128x128.
        /// </summary>
        public static Bitmap monitor_preferences_128x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\monitor_preferences_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// The two Move pictures are numbered positions with the same 640x360 suffix, each loaded
        /// independently.
        /// </summary>
        public static Bitmap Move_Illustration_Position1_640x360()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Move_Illustration_Position1_640x360.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Second move position picture.
        /// </summary>
        public static Bitmap Move_Illustration_Position2_640x360()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Move_Illustration_Position2_640x360.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Blue up-navigation icon. It is separate from the plain navigate up and down icons that
        /// follow.
        /// </summary>
        public static Bitmap nav_up_blue_128x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\nav_up_blue_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Down navigation icon, loaded like the others.
        /// </summary>
        public static Bitmap navigate_down_128x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\navigate_down_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Up navigation icon, paired with the down icon above.
        /// </summary>
        public static Bitmap navigate_up_128x128()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\navigate_up_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// First calibration step picture for pitch, roll and compass, suffixed 399x280.
        /// </summary>
        public static Bitmap PitchRollCompass_Calibration_Illustration_Step1_399x280()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\PitchRollCompass_Calibration_Illustration_Step1_399x280.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Step 1 picture with a WheelLoader suffix instead of a size. It is a different file from
        /// the sized step 1 picture above.
        /// </summary>
        public static Bitmap PitchRollCompass_Calibration_Illustration_Step1_WheelLoader()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\PitchRollCompass_Calibration_Illustration_Step1_WheelLoader.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        /// <summary>
        /// Step 2 picture with the WheelLoader suffix. Like every method here, it returns a new
        /// bitmap from the file or a blank 128 by 128 image when anything fails.
        /// </summary>
        public static Bitmap PitchRollCompass_Calibration_Illustration_Step2_WheelLoader()
        {
            try
            { return new Bitmap(PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\PitchRollCompass_Calibration_Illustration_Step2_WheelLoader.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }
    }
}
