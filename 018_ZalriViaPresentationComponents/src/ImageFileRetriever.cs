/*
 * Loads named PNG images from one data folder that is chosen once when the class is first used.
 * The static constructor sets ImageFolderPath, which always ends in a directory separator, and
 * each public method appends one fixed file name to it and decodes that file into a new Bitmap.
 * Nothing is cached, so every call reads the disk again and returns a fresh Bitmap that the caller
 * owns and should dispose. Any exception while loading is caught and replaced by a blank 128x128
 * bitmap, so a missing or damaged file never reaches the caller as an error.
 */
using System;
using System.Deployment.Application;
using System.Drawing;
using System.IO;

namespace ZalriVia.Presentation.Components
{
    /// <summary>
    /// Being static, the class has no instances; its only state is the folder path, which every
    /// getter reads and none writes.
    /// </summary>
    public static class ImageFileRetriever
    {
	    /// <summary>
	    /// Absolute folder path with a trailing separator, assigned once by the static constructor.
	    /// Because it is readonly, later changes to the working directory are not picked up for the
	    /// rest of the process.
	    /// </summary>
	    private static readonly string ImageFolderPath;

        /// <summary>
        /// Runs once, before the first getter executes, and picks the folder in priority order: the
        /// ClickOnce data directory, then DataFiles under the working directory, then DataFiles
        /// under the user's local application data. Only the middle choice is tested for existence;
        /// the last is taken as is, so if it is absent too, every getter falls back to the blank
        /// bitmap.
        /// </summary>
        static ImageFileRetriever()
        {
	        // Tested first because ApplicationDeployment.CurrentDeployment throws when the process
	        // was not started through ClickOnce, so DataDirectory is read only inside this branch.
	        if (ApplicationDeployment.IsNetworkDeployed)
	        {
		        // For a ClickOnce install the images live in a DataFiles subfolder of the
		        // deployment data directory; the trailing separator lets each getter append a bare
		        // file name.
		        ImageFolderPath = ApplicationDeployment.CurrentDeployment.DataDirectory + Path.DirectorySeparatorChar + @"DataFiles" + Path.DirectorySeparatorChar;
	        }
	        else
	        {
		        // Uses the process working directory, not the executable's folder, so starting the
		        // program with another working directory changes where images are looked for.
		        // Example: a working directory of C:\App gives C:\App\DataFiles\.
		        ImageFolderPath = Path.GetFullPath(Environment.CurrentDirectory) + Path.DirectorySeparatorChar + @"DataFiles" + Path.DirectorySeparatorChar;
		        // Checks only that the folder exists, not that any image inside it does; a present
		        // but empty folder is still used.
		        if (!Directory.Exists(ImageFolderPath))
		        {
			        // Fallback when there is no DataFiles folder in the working directory, giving
			        // <LocalAppData>\ZalriViaApp\DataFiles\ with its own trailing separator.
			        ImageFolderPath = (Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar +
				        @"ZalriViaApp" + Path.DirectorySeparatorChar + @"DataFiles" + Path.DirectorySeparatorChar);
		        }
	        }
        }
		
        /// <summary>
        /// Opens ImageFolderPath plus Log.png; the @ in front of ImageFolderPath is a verbatim
        /// identifier prefix and changes nothing. GDI+ keeps the source file locked while the
        /// returned Bitmap lives, so the caller should dispose it once done.
        /// </summary>
        public static Bitmap Log()
        {
            try
            {
               return new Bitmap(@ImageFolderPath + "Log.png");
            }
            catch (Exception)
            {
                // Catching Exception treats a missing file, a bad path and an undecodable image
                // alike: each yields a blank 128x128 bitmap, so callers cannot tell a failed load
                // from a real image by the return value.
                return new Bitmap(128, 128);
            }
        }	

		/// <summary>
		/// Decodes Chip.png on every call; with ImageFolderPath C:\App\DataFiles\ the file read is
		/// C:\App\DataFiles\Chip.png.
		/// </summary>
		public static Bitmap Chip()
		{
		    try
		    {
		        return new Bitmap(ImageFolderPath + "Chip.png");
		    }
		    catch (Exception)
		    {
		        return new Bitmap(128, 128);
		    }
		}
		
		/// <summary>
		/// Reads HarvesterCutterHead.png and returns a new Bitmap each time; a failed read gives
		/// the 128x128 blank.
		/// </summary>
		public static Bitmap HarvesterCutterHead()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "HarvesterCutterHead.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Reads sim_card_128x128.png. The fallback has the same 128x128 size as the name, so only
		/// the content differs on failure.
		/// </summary>
		public static Bitmap sim_card_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "sim_card_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads HarvesterOffsetFromRotatingBoom.png; the path is plain concatenation, so the file
		/// name must match case-insensitively on disk exactly as written.
		/// </summary>
		public static Bitmap HarvesterOffsetFromRotatingBoom()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "HarvesterOffsetFromRotatingBoom.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads HarvesterBoomAndArm.png from the chosen data folder, or the blank bitmap on any
		/// exception.
		/// </summary>
		public static Bitmap HarvesterBoomAndArm()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "HarvesterBoomAndArm.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads HarvesterFromTop.png; each call produces a separate Bitmap, so repeated calls cost
		/// a disk read and a decode each.
		/// </summary>
		public static Bitmap HarvesterFromTop()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "HarvesterFromTop.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads HarvesterFirstBodyPart.png; errors are swallowed and replaced by the 128x128
		/// blank.
		/// </summary>
		public static Bitmap HarvesterFirstBodyPart()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "HarvesterFirstBodyPart.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads DredgerAntennaHeight.png from ImageFolderPath with no existence check beforehand;
		/// the catch handles a missing file.
		/// </summary>
		public static Bitmap DredgerAntennaHeight()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "DredgerAntennaHeight.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads DredgerPosAntennaPitch.png; it pairs by name with DredgerNegAntennaPitch below but
		/// reads a separate file.
		/// </summary>
		public static Bitmap DredgerPosAntennaPitch()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "DredgerPosAntennaPitch.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads DredgerNegAntennaPitch.png; a failure returns the blank 128x128 image rather than
		/// throwing.
		/// </summary>
		public static Bitmap DredgerNegAntennaPitch()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "DredgerNegAntennaPitch.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads DredgerNegAntRoll.png, the counterpart by name of DredgerPosAntRoll; each file is
		/// read independently.
		/// </summary>
		public static Bitmap DredgerNegAntRoll()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "DredgerNegAntRoll.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads DredgerPosAntRoll.png; the Bitmap returned is new and owned by the caller.
		/// </summary>
		public static Bitmap DredgerPosAntRoll()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "DredgerPosAntRoll.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads PitchRollCompass_Calibration_Illustration_Step1_Dredger.png; the Step2 variant
		/// below is a separate file and can fail on its own.
		/// </summary>
		public static Bitmap PitchRollCompass_Calibration_Illustration_Step1_Dredger()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "PitchRollCompass_Calibration_Illustration_Step1_Dredger.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads PitchRollCompass_Calibration_Illustration_Step2_Dredger.png, or the blank 128x128
		/// bitmap if it cannot be opened or decoded.
		/// </summary>
		public static Bitmap PitchRollCompass_Calibration_Illustration_Step2_Dredger()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "PitchRollCompass_Calibration_Illustration_Step2_Dredger.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Cutterheadlengthside.png exactly as spelled, lower-case h and s included; Windows
		/// paths are usually case-insensitive, so the spelling matters mainly on other file
		/// systems.
		/// </summary>
		public static Bitmap Cutterheadlengthside()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Cutterheadlengthside.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads CutterHeadLevel.png from the data folder; any exception gives the blank fallback.
		/// </summary>
		public static Bitmap CutterHeadLevel()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "CutterHeadLevel.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads CutterHeadWidthClose.png; a new Bitmap per call, never shared between callers.
		/// </summary>
		public static Bitmap CutterHeadWidthClose()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "CutterHeadWidthClose.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads CutterHeadLengthFront.png; a missing file yields a 128x128 blank instead of an
		/// error.
		/// </summary>
		public static Bitmap CutterHeadLengthFront()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "CutterHeadLengthFront.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads CPOS_Button_128x128.png; its named size equals the fallback size, so a failed load
		/// keeps the same dimensions.
		/// </summary>
		public static Bitmap CPOS_Button_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "CPOS_Button_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Canal_FarSide_ContourHeight_540x395_BucketTipOnFlag.png. The name says 540x395 but
		/// the fallback is 128x128, so code that sizes itself from the returned Bitmap sees 128x128
		/// on failure.
		/// </summary>
		public static Bitmap Canal_FarSide_ContourHeight_540x395_BucketTipOnFlag()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Canal_FarSide_ContourHeight_540x395_BucketTipOnFlag.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Canal_Ref_DistanceToEdge_FarSide_540x395.png; on failure the result is 128x128
		/// rather than 540x395.
		/// </summary>
		public static Bitmap Canal_Ref_DistanceToEdge_FarSide_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Canal_Ref_DistanceToEdge_FarSide_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Dredger_Length.png and returns it, or the blank bitmap on any exception.
		/// </summary>
		public static Bitmap Dredger_Length()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Dredger_Length.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads CutterHeadOverview.png; GDI+ keeps the file locked until the returned Bitmap is
		/// disposed.
		/// </summary>
		public static Bitmap CutterHeadOverview()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "CutterHeadOverview.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Profile_FarSide_ContourHeight_540x395_BucketTipOnFlag.png, the Profile counterpart
		/// of the Canal far-side image above.
		/// </summary>
		public static Bitmap Profile_FarSide_ContourHeight_540x395_BucketTipOnFlag()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Profile_FarSide_ContourHeight_540x395_BucketTipOnFlag.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Profile_Ref_DistanceToEdge_FarSide_540x395.png; failure gives a 128x128 blank,
		/// smaller than the named 540x395.
		/// </summary>
		public static Bitmap Profile_Ref_DistanceToEdge_FarSide_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Profile_Ref_DistanceToEdge_FarSide_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Canal_Ref_DistanceToEdge_540x395.png, the image without the FarSide part of the
		/// name.
		/// </summary>
		public static Bitmap Canal_Ref_DistanceToEdge_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Canal_Ref_DistanceToEdge_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Profile_Ref_DistanceToEdge_540x395.png; same fallback as every other getter.
		/// </summary>
		public static Bitmap Profile_Ref_DistanceToEdge_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Profile_Ref_DistanceToEdge_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		

		
        /// <summary>
        /// Loads Canal_RefLaser_540x395.png; the @ makes it a verbatim literal, which has no effect
        /// here because the name holds no backslashes.
        /// </summary>
        public static Bitmap Canal_RefLaser_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + @"Canal_RefLaser_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads HorizontalPlane_RefLaser_540x395.png via a verbatim literal, identical in value to
        /// a plain one.
        /// </summary>
        public static Bitmap HorizontalPlane_RefLaser_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + @"HorizontalPlane_RefLaser_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads Profile_RefLaser_540x395.png; a failure returns 128x128 instead of the named
        /// 540x395.
        /// </summary>
        public static Bitmap Profile_RefLaser_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + @"Profile_RefLaser_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads SingleGrade_Minus_RefLaser_540x395.png, paired by name with the Plus variant
        /// below.
        /// </summary>
        public static Bitmap SingleGrade_Minus_RefLaser_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + @"SingleGrade_Minus_RefLaser_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads SingleGrade_Plus_RefLaser_540x395.png; each variant is its own file and fails
        /// independently.
        /// </summary>
        public static Bitmap SingleGrade_Plus_RefLaser_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + @"SingleGrade_Plus_RefLaser_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads Trench_Outside_RefLaser_540x395.png, or the blank bitmap on error.
        /// </summary>
        public static Bitmap Trench_Outside_RefLaser_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + @"Trench_Outside_RefLaser_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads Canal_DepthFromLaser_540x395.png; this one uses a plain literal, which gives the
        /// same path as the verbatim ones nearby.
        /// </summary>
        public static Bitmap Canal_DepthFromLaser_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Canal_DepthFromLaser_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads HorizontalPlane_DepthFromLaser_540x395.png; a new Bitmap on every call.
        /// </summary>
        public static Bitmap HorizontalPlane_DepthFromLaser_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + @"HorizontalPlane_DepthFromLaser_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads Profile_DepthFromLaser_540x395.png from the data folder, falling back to 128x128
        /// blank.
        /// </summary>
        public static Bitmap Profile_DepthFromLaser_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Profile_DepthFromLaser_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads SingleGrade_Plus_DepthFromLaser_540x395.png; the Minus variant follows.
        /// </summary>
        public static Bitmap SingleGrade_Plus_DepthFromLaser_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + @"SingleGrade_Plus_DepthFromLaser_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads SingleGrade_Minus_DepthFromLaser_540x395.png; on failure the caller receives
        /// 128x128.
        /// </summary>
        public static Bitmap SingleGrade_Minus_DepthFromLaser_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + @"SingleGrade_Minus_DepthFromLaser_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads Trench_Outside_DepthFromLaser_540x395.png, or the shared blank fallback.
        /// </summary>
        public static Bitmap Trench_Outside_DepthFromLaser_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + @"Trench_Outside_DepthFromLaser_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads Vertical_Offset_540x395_up.png; the lower-case suffix is part of the file name as
        /// written.
        /// </summary>
        public static Bitmap Vertical_Offset_540x395_up()
        {
            try
            {
                return new Bitmap(ImageFolderPath + @"Vertical_Offset_540x395_up.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads Vertical_Offset_540x395_down.png, the counterpart of the up image.
        /// </summary>
        public static Bitmap Vertical_Offset_540x395_down()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Vertical_Offset_540x395_down.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads Trench_ContourHeight_540x395.png, the base image of the four Trench contour-height
        /// variants.
        /// </summary>
        public static Bitmap Trench_ContourHeight_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Trench_ContourHeight_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads Trench_ContourHeight_540x395_BucketTipOnFlag.png; here the method name and file
        /// name match in order.
        /// </summary>
        public static Bitmap Trench_ContourHeight_540x395_BucketTipOnFlag()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Trench_ContourHeight_540x395_BucketTipOnFlag.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads Trench_ContourHeight_540x395_FlagHeight.png; failure returns the 128x128 blank.
        /// </summary>
        public static Bitmap Trench_ContourHeight_540x395_FlagHeight()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Trench_ContourHeight_540x395_FlagHeight.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads Trench_ContourHeight_540x395_PointOnly.png; the caller owns the Bitmap.
        /// </summary>
        public static Bitmap Trench_ContourHeight_540x395_PointOnly()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Trench_ContourHeight_540x395_PointOnly.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads Canal_ContourHeight_540x395.png, the base of the Canal contour-height set.
        /// </summary>
        public static Bitmap Canal_ContourHeight_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Canal_ContourHeight_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// The method name places BucketTipOnFlag before the size, but the file read is
        /// Canal_ContourHeight_540x395_BucketTipOnFlag.png, with the size first; renaming either
        /// side must keep this mapping.
        /// </summary>
        public static Bitmap Canal_ContourHeight_BucketTipOnFlag_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Canal_ContourHeight_540x395_BucketTipOnFlag.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// The name order differs from the file: it reads
        /// Canal_ContourHeight_540x395_FlagHeight.png.
        /// </summary>
        public static Bitmap Canal_ContourHeight_FlagHeight_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Canal_ContourHeight_540x395_FlagHeight.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Reads Canal_ContourHeight_540x395_PointOnly.png, although the method name puts PointOnly
        /// before the size.
        /// </summary>
        public static Bitmap Canal_ContourHeight_PointOnly_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Canal_ContourHeight_540x395_PointOnly.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads HorizontalPlane_ContourHeight_540x395.png, the base of the HorizontalPlane set.
        /// </summary>
        public static Bitmap HorizontalPlane_ContourHeight_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "HorizontalPlane_ContourHeight_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Reads HorizontalPlane_ContourHeight_540x395_BucketTipOnFlag.png; the file puts the size
        /// before the suffix, unlike the method name.
        /// </summary>
        public static Bitmap HorizontalPlane_ContourHeight_BucketTipOnFlag_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "HorizontalPlane_ContourHeight_540x395_BucketTipOnFlag.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Reads HorizontalPlane_ContourHeight_540x395_FlagHeight.png, with size and suffix in the
        /// opposite order to the method name.
        /// </summary>
        public static Bitmap HorizontalPlane_ContourHeight_FlagHeight_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "HorizontalPlane_ContourHeight_540x395_FlagHeight.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Reads HorizontalPlane_ContourHeight_540x395_PointOnly.png; the method name order does
        /// not match the file name.
        /// </summary>
        public static Bitmap HorizontalPlane_ContourHeight_PointOnly_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "HorizontalPlane_ContourHeight_540x395_PointOnly.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads Profile_ContourHeight_540x395.png, the base of the Profile set.
        /// </summary>
        public static Bitmap Profile_ContourHeight_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Profile_ContourHeight_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Reads Profile_ContourHeight_540x395_BucketTipOnFlag.png; the size comes first in the
        /// file name.
        /// </summary>
        public static Bitmap Profile_ContourHeight_BucketTipOnFlag_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Profile_ContourHeight_540x395_BucketTipOnFlag.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Reads Profile_ContourHeight_540x395_FlagHeight.png despite the method name's order.
        /// </summary>
        public static Bitmap Profile_ContourHeight_FlagHeight_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Profile_ContourHeight_540x395_FlagHeight.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Reads Profile_ContourHeight_540x395_PointOnly.png; only the file name decides what is
        /// loaded.
        /// </summary>
        public static Bitmap Profile_ContourHeight_PointOnly_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Profile_ContourHeight_540x395_PointOnly.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads SingleGrade_ContourHeight_540x395.png, the base of the SingleGrade set.
        /// </summary>
        public static Bitmap SingleGrade_ContourHeight_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "SingleGrade_ContourHeight_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Reads SingleGrade_ContourHeight_540x395_BucketTipOnFlag.png; the suffix follows the size
        /// in the file.
        /// </summary>
        public static Bitmap SingleGrade_ContourHeight_BucketTipOnFlag_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "SingleGrade_ContourHeight_540x395_BucketTipOnFlag.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Reads SingleGrade_ContourHeight_540x395_FlagHeight.png, not a file ordered like the
        /// method name.
        /// </summary>
        public static Bitmap SingleGrade_ContourHeight_FlagHeight_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "SingleGrade_ContourHeight_540x395_FlagHeight.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Reads SingleGrade_ContourHeight_540x395_PointOnly.png; failure gives 128x128.
        /// </summary>
        public static Bitmap SingleGrade_ContourHeight_PointOnly_540x395()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "SingleGrade_ContourHeight_540x395_PointOnly.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }


        /// <summary>
        /// Loads media_pause.png; the pair with media_play below are separate reads.
        /// </summary>
        public static Bitmap media_pause()
		{	
		    try
			{
				return new Bitmap(ImageFolderPath + "media_pause.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}


        /// <summary>
        /// Loads media_play.png, or the blank bitmap if it cannot be opened.
        /// </summary>
        public static Bitmap media_play()
		{	
		    try
			{
				return new Bitmap(ImageFolderPath + "media_play.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}


        /// <summary>
        /// Loads modem_earth.png; the modem_earth_stop variant further down is a different file.
        /// </summary>
        public static Bitmap modem_earth()
		{	
		    try
			{
				return new Bitmap(ImageFolderPath + "modem_earth.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}


		/// <summary>
		/// Loads compasses_info.png; every call decodes it again.
		/// </summary>
		public static Bitmap compasses_info()
		{
            try
            {
                return new Bitmap(ImageFolderPath + "compasses_info.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		
		/// <summary>
		/// Loads folder_out.png from the data folder, falling back to the 128x128 blank.
		/// </summary>
		public static Bitmap folder_out()
		{
            try
            {
                return new Bitmap(ImageFolderPath + "folder_out.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		
		/// <summary>
		/// Loads transform.png; the caller must dispose the Bitmap to release the file.
		/// </summary>
		public static Bitmap transform()
		{
            try
            {
                return new Bitmap(ImageFolderPath + "transform.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
        /// <summary>
        /// Loads history.png; history_info and history_add are their own files.
        /// </summary>
        public static Bitmap history()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "history.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
        /// <summary>
        /// Loads history_info.png, or the blank fallback on any exception.
        /// </summary>
        public static Bitmap history_info()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "history_info.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
        /// <summary>
        /// Loads compasses.png, distinct from compass.png further down.
        /// </summary>
        public static Bitmap compasses()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "compasses.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
        /// <summary>
        /// Loads scroll_information.png; a missing file yields the blank bitmap.
        /// </summary>
        public static Bitmap scroll_information()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "scroll_information.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
        /// <summary>
        /// Loads control_panel.png from ImageFolderPath.
        /// </summary>
        public static Bitmap control_panel()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "control_panel.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
        /// <summary>
        /// Loads preferences.png; failures are not reported to the caller.
        /// </summary>
        public static Bitmap preferences()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "preferences.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
        /// <summary>
        /// Loads compass.png, a single compass as opposed to compasses.png.
        /// </summary>
        public static Bitmap compass()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "compass.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
        /// <summary>
        /// Loads export1.png; the digit is part of the file name.
        /// </summary>
        public static Bitmap export1()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "export1.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
        /// <summary>
        /// Loads history_add.png, returning a fresh Bitmap per call.
        /// </summary>
        public static Bitmap history_add()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "history_add.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
        /// <summary>
        /// Loads import1.png; import_270x98 is a different file.
        /// </summary>
        public static Bitmap import1()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "import1.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
        /// <summary>
        /// Loads scroll.png; any error gives the 128x128 blank.
        /// </summary>
        public static Bitmap scroll()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "scroll.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
        /// <summary>
        /// Loads view_next.png from the data folder.
        /// </summary>
        public static Bitmap view_next()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "view_next.png");
            }
            catch (Exception)
                {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Arm_CTRL_X_Minus_ZoomOut_369x400.png; on failure 128x128 replaces the named
		/// 369x400.
		/// </summary>
		public static Bitmap Arm_CTRL_X_Minus_ZoomOut_369x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Arm_CTRL_X_Minus_ZoomOut_369x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Arm_CTRL_X_Pluss_ZoomOut_370x400.png; its named width is 370, one more than the
		/// Minus image.
		/// </summary>
		public static Bitmap Arm_CTRL_X_Pluss_ZoomOut_370x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Arm_CTRL_X_Pluss_ZoomOut_370x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DrillVertical_461x400.png; other DrillVertical images below are separate files.
		/// </summary>
		public static Bitmap DrillVertical_461x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DrillVertical_461x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArmLaser_Ctrl_X_Minus_330x400.png, the Minus counterpart of the Pluss image below.
		/// </summary>
		public static Bitmap ArmLaser_Ctrl_X_Minus_330x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArmLaser_Ctrl_X_Minus_330x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArmLaser_Ctrl_X_Minus_ZoomIn_512x400.png; a failed load is 128x128.
		/// </summary>
		public static Bitmap ArmLaser_Ctrl_X_Minus_ZoomIn_512x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArmLaser_Ctrl_X_Minus_ZoomIn_512x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArmLaser_Ctrl_X_Pluss_330x400.png from the data folder.
		/// </summary>
		public static Bitmap ArmLaser_Ctrl_X_Pluss_330x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArmLaser_Ctrl_X_Pluss_330x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArmLaser_Ctrl_X_Pluss_ZoomIn_512x400.png, or the blank fallback.
		/// </summary>
		public static Bitmap ArmLaser_Ctrl_X_Pluss_ZoomIn_512x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArmLaser_Ctrl_X_Pluss_ZoomIn_512x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads CTRL_X_Pluss_ZoomIn_398x400.png; the upper-case CTRL is written as the file is
		/// named.
		/// </summary>
		public static Bitmap CTRL_X_Pluss_ZoomIn_398x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "CTRL_X_Pluss_ZoomIn_398x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads CTRL_X_Minus_ZoomIn_400x400.png; failure yields 128x128 instead of 400x400.
		/// </summary>
		public static Bitmap CTRL_X_Minus_ZoomIn_400x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "CTRL_X_Minus_ZoomIn_400x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketBolt_DrillTowerTip_Vertical_ZoomIn_468x400.png.
		/// </summary>
		public static Bitmap BucketBolt_DrillTowerTip_Vertical_ZoomIn_468x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketBolt_DrillTowerTip_Vertical_ZoomIn_468x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DrillVertical_BucketBolt_DrillTip_461x400.png; same named size as
		/// DrillVertical_461x400 but a different file.
		/// </summary>
		public static Bitmap DrillVertical_BucketBolt_DrillTip_461x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DrillVertical_BucketBolt_DrillTip_461x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DrillVertical_CabView_399x499.png; a missing file returns the blank bitmap.
		/// </summary>
		public static Bitmap DrillVertical_CabView_399x499()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DrillVertical_CabView_399x499.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads calculator.png; Switch2Calculator_128x128 further down is separate.
		/// </summary>
		public static Bitmap calculator()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "calculator.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Illustrate_AngleDiff_312x480.png; it is taller than wide by name, while the
		/// fallback is square.
		/// </summary>
		public static Bitmap Illustrate_AngleDiff_312x480()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Illustrate_AngleDiff_312x480.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads LeftBucketTip366x474.png, the first of three tip images that share one named size.
		/// </summary>
		public static Bitmap LeftBucketTip366x474()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "LeftBucketTip366x474.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads MiddleBucketTip366x474.png; each tip image fails independently.
		/// </summary>
		public static Bitmap MiddleBucketTip366x474()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "MiddleBucketTip366x474.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads RightBucketTip366x474.png, or the 128x128 blank.
		/// </summary>
		public static Bitmap RightBucketTip366x474()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "RightBucketTip366x474.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads RefLengthButton_128x128.png; its named size equals the fallback.
		/// </summary>
		public static Bitmap RefLengthButton_128x128()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "RefLengthButton_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ZalriVia_Logo128x128.png; ZalriVia_Logo_Grey further down is another file.
		/// </summary>
		public static Bitmap ZalriVia_Logo128x128()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ZalriVia_Logo128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads RB_SM_CV_SW_400x400.png; the letter groups are taken as the file is named.
		/// </summary>
		public static Bitmap RB_SM_CV_SW_400x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "RB_SM_CV_SW_400x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads RB_SM_CV_U_400x400.png from the data folder.
		/// </summary>
		public static Bitmap RB_SM_CV_U_400x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "RB_SM_CV_U_400x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads RB_SM_TW_F_448x400.png; a failure returns the blank 128x128 bitmap.
		/// </summary>
		public static Bitmap RB_SM_TW_F_448x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "RB_SM_TW_F_448x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads RT_SM_TW_Sw_448x400.png; note the RT prefix, unlike the RB images above.
		/// </summary>
		public static Bitmap RT_SM_TW_Sw_448x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "RT_SM_TW_Sw_448x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Length_TiltAxis_BucketBolt_Perspective_Minus_516x400.png.
		/// </summary>
		public static Bitmap Length_TiltAxis_BucketBolt_Perspective_Minus_516x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Length_TiltAxis_BucketBolt_Perspective_Minus_516x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Length_TiltAxis_BucketTip_Perspective_Minus_437x400.png; its Pluss twin follows.
		/// </summary>
		public static Bitmap Length_TiltAxis_BucketTip_Perspective_Minus_437x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Length_TiltAxis_BucketTip_Perspective_Minus_437x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Length_TiltAxis_BucketTip_Perspective_Pluss_437x400.png, or the blank fallback.
		/// </summary>
		public static Bitmap Length_TiltAxis_BucketTip_Perspective_Pluss_437x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Length_TiltAxis_BucketTip_Perspective_Pluss_437x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Length_TiltAxis_BucketTip_Profile_Minus_384x400.png.
		/// </summary>
		public static Bitmap Length_TiltAxis_BucketTip_Profile_Minus_384x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Length_TiltAxis_BucketTip_Profile_Minus_384x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Length_TiltAxis_BucketTip_Profile_Pluss_384x400.png; each call re-reads the file.
		/// </summary>
		public static Bitmap Length_TiltAxis_BucketTip_Profile_Pluss_384x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Length_TiltAxis_BucketTip_Profile_Pluss_384x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Length_BucketBolt_LaserSensor_Minus_428x400.png.
		/// </summary>
		public static Bitmap Length_BucketBolt_LaserSensor_Minus_428x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Length_BucketBolt_LaserSensor_Minus_428x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Length_BucketBolt_LaserSensor_Pluss_428x400.png; failure yields 128x128.
		/// </summary>
		public static Bitmap Length_BucketBolt_LaserSensor_Pluss_428x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Length_BucketBolt_LaserSensor_Pluss_428x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads GPS_Measurement128x128.png, with no underscore before the size.
		/// </summary>
		public static Bitmap GPS_Measurement128x128()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "GPS_Measurement128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads GPS_Settings128x128.png; GPS_128x128 below is another file.
		/// </summary>
		public static Bitmap GPS_Settings128x128()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "GPS_Settings128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketSensorMount_InsideCtrlArm_540x401.png; the named height is 401, not 400.
		/// </summary>
		public static Bitmap BucketSensorMount_InsideCtrlArm_540x401()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketSensorMount_InsideCtrlArm_540x401.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Calibrate_Rototilt_SideView_TiltAxisHorizontal_500x400.png.
		/// </summary>
		public static Bitmap Calibrate_Rototilt_SideView_TiltAxisHorizontal_500x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Calibrate_Rototilt_SideView_TiltAxisHorizontal_500x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Calibrate_TiltBucket_537x400.png; a failed load returns the square blank.
		/// </summary>
		public static Bitmap Calibrate_TiltBucket_537x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Calibrate_TiltBucket_537x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads GNSS_Antenna_Body_X_Minus_RearView_510x412.png.
		/// </summary>
		public static Bitmap GNSS_Antenna_Body_X_Minus_RearView_510x412()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "GNSS_Antenna_Body_X_Minus_RearView_510x412.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads GNSS_Antenna_Body_X_Pluss_RearView_510x412.png, the counterpart of the Minus view.
		/// </summary>
		public static Bitmap GNSS_Antenna_Body_X_Pluss_RearView_510x412()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "GNSS_Antenna_Body_X_Pluss_RearView_510x412.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads GNSS_Antenna_Body_Y_528x400.png from the data folder.
		/// </summary>
		public static Bitmap GNSS_Antenna_Body_Y_528x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "GNSS_Antenna_Body_Y_528x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads GNSS_Antenna_Body_Z_530x400.png; one image per axis, each read separately.
		/// </summary>
		public static Bitmap GNSS_Antenna_Body_Z_530x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "GNSS_Antenna_Body_Z_530x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads LengthBu_TiltAxis_BucketBoltCenterAxis_496x400.png.
		/// </summary>
		public static Bitmap LengthBu_TiltAxis_BucketBoltCenterAxis_496x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "LengthBu_TiltAxis_BucketBoltCenterAxis_496x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads LengthBu_TiltAxis_BucketTip_448x400.png, or the blank on any exception.
		/// </summary>
		public static Bitmap LengthBu_TiltAxis_BucketTip_448x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "LengthBu_TiltAxis_BucketTip_448x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Zaltetro_Logo_128x128.png; same size as the fallback.
		/// </summary>
		public static Bitmap Zaltetro_Logo_128x128()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "Zaltetro_Logo_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Change_Mode_128x128.png from ImageFolderPath.
		/// </summary>
		public static Bitmap Change_Mode_128x128()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "Change_Mode_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        


        /// <summary>
        /// Loads GPS_128x128.png; a fresh Bitmap per call.
        /// </summary>
        public static Bitmap GPS_128x128()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "GPS_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Hardware_128x128.png; failures give a blank of the same size.
		/// </summary>
		public static Bitmap Hardware_128x128()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "Hardware_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Calibrate_TiltBucketSensor_444x300.png; 128x128 replaces 444x300 on failure.
		/// </summary>
		public static Bitmap Calibrate_TiltBucketSensor_444x300()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "Calibrate_TiltBucketSensor_444x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Navigate_minus_128x128.png; the plus variant below has no underscore before the
		/// size.
		/// </summary>
		public static Bitmap Navigate_minus_128x128()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "Navigate_minus_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        

		
		/// <summary>
		/// Loads Image1.png from the data folder.
		/// </summary>
		public static Bitmap Image1()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "Image1.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        
        
		/// <summary>
		/// Loads Navigate_plus128x128.png, spelled without the underscore the minus variant has.
		/// </summary>
		public static Bitmap Navigate_plus128x128()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "Navigate_plus128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketSensor_on_CtrlArm_540x401.png.
		/// </summary>
		public static Bitmap BucketSensor_on_CtrlArm_540x401()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "BucketSensor_on_CtrlArm_540x401.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketSensor_on_Bucket_540x400.png; its named height differs by one from the
		/// CtrlArm image.
		/// </summary>
		public static Bitmap BucketSensor_on_Bucket_540x400()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "BucketSensor_on_Bucket_540x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads import_excavator_270x98.png; a wide, short image by name, replaced by the square
		/// blank on failure.
		/// </summary>
		public static Bitmap import_excavator_270x98()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "import_excavator_270x98.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads HeightAlarm_Height_540x395.png, the first of four HeightAlarm images.
		/// </summary>
		public static Bitmap HeightAlarm_Height_540x395()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "HeightAlarm_Height_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads HeightAlarm_BucketBackside_540x395.png.
		/// </summary>
		public static Bitmap HeightAlarm_BucketBackside_540x395()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "HeightAlarm_BucketBackside_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads HeightAlarm_FirstBoomLength_540x395.png; each HeightAlarm file is read on its own.
		/// </summary>
		public static Bitmap HeightAlarm_FirstBoomLength_540x395()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "HeightAlarm_FirstBoomLength_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads HeightAlarm_SecondBoomLength_540x395.png, or the blank fallback.
		/// </summary>
		public static Bitmap HeightAlarm_SecondBoomLength_540x395()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "HeightAlarm_SecondBoomLength_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads HeightArm_Close_540x395.png; the FarAway variant follows.
		/// </summary>
		public static Bitmap HeightArm_Close_540x395()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "HeightArm_Close_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        


        /// <summary>
        /// Loads HeightArm_FarAway_540x395.png from the data folder.
        /// </summary>
        public static Bitmap HeightArm_FarAway_540x395()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "HeightArm_FarAway_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads HeightFromArticBoom_540x395.png; failure gives 128x128.
		/// </summary>
		public static Bitmap HeightFromArticBoom_540x395()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "HeightFromArticBoom_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BackGroundImage_HeightAlarm.png, distinct from BackGroundImage.png further down.
		/// </summary>
		public static Bitmap BackGroundImage_HeightAlarm()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "BackGroundImage_HeightAlarm.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Factory_128x128.png; the odd brace indentation does not change the try/catch
		/// structure.
		/// </summary>
		public static Bitmap Factory_128x128()
		{
		    try
		    {
				return new Bitmap(ImageFolderPath + "Factory_128x128.png");
				}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		
		/// <summary>
		/// Loads Artic_Boom_Cal_540x395.png, spelled with an underscore unlike
		/// ArticBoomCalPrettyClose below.
		/// </summary>
		public static Bitmap Artic_Boom_Cal_540x395()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "Artic_Boom_Cal_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Detail_RefLaser_540x395.png.
		/// </summary>
		public static Bitmap Detail_RefLaser_540x395()
		{	
            try
            {
                return new Bitmap(ImageFolderPath + "Detail_RefLaser_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailBucketWidth_LeftSide_540x395.png; the RightSide twin follows.
		/// </summary>
		public static Bitmap DetailBucketWidth_LeftSide_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailBucketWidth_LeftSide_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailBucketWidth_RightSide_540x395.png, or the blank.
		/// </summary>
		public static Bitmap DetailBucketWidth_RightSide_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailBucketWidth_RightSide_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailsHeightToBoomPin_Close540x395.png, with no underscore before the size.
		/// </summary>
		public static Bitmap DetailsHeightToBoomPin_Close540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailsHeightToBoomPin_Close540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        


        /// <summary>
        /// Loads DetailsHeightToBoomPin_Belt540x395.png from the data folder.
        /// </summary>
        public static Bitmap DetailsHeightToBoomPin_Belt540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailsHeightToBoomPin_Belt540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArticBoom_BoomLength_540x395.png; the _Illustration_ variant further down is
		/// separate.
		/// </summary>
		public static Bitmap ArticBoom_BoomLength_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_BoomLength_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailBBCB_BB_540x395.png; BB, CB and BothBolts are three separate files.
		/// </summary>
		public static Bitmap DetailBBCB_BB_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailBBCB_BB_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailBBCB_BothBolts_540x395.png.
		/// </summary>
		public static Bitmap DetailBBCB_BothBolts_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailBBCB_BothBolts_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailBBCB_CB_540x395.png; failure returns the 128x128 blank.
		/// </summary>
		public static Bitmap DetailBBCB_CB_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailBBCB_CB_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailContLength_BitDistance_540x395.png.
		/// </summary>
		public static Bitmap DetailContLength_BitDistance_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailContLength_BitDistance_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailContLength_LeftBolt_540x395.png; the right-bolt image follows.
		/// </summary>
		public static Bitmap DetailContLength_LeftBolt_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailContLength_LeftBolt_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailContLength_RigthBolt_540x395.png, spelled Rigth exactly as in the file name;
		/// correcting the spelling in one place only would break the load.
		/// </summary>
		public static Bitmap DetailContLength_RigthBolt_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailContLength_RigthBolt_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailsHeightToBoomPin_BoomBolt540x395.png.
		/// </summary>
		public static Bitmap DetailsHeightToBoomPin_BoomBolt540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailsHeightToBoomPin_BoomBolt540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailsLinkLength_BothBolts_540x395.png.
		/// </summary>
		public static Bitmap DetailsLinkLength_BothBolts_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailsLinkLength_BothBolts_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailsLinkLength_LoweBolt_540x395.png; the file name is spelled Lowe, so it must
		/// stay matched to the file on disk.
		/// </summary>
		public static Bitmap DetailsLinkLength_LoweBolt_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailsLinkLength_LoweBolt_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailsLinkLength_UpperBolt_540x395.png.
		/// </summary>
		public static Bitmap DetailsLinkLength_UpperBolt_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailsLinkLength_UpperBolt_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailsWebLength_BothBolts_540x395.png.
		/// </summary>
		public static Bitmap DetailsWebLength_BothBolts_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailsWebLength_BothBolts_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads DetailsWebLength_BucketBolt_540x395.png; each bolt view is its own file.
		/// </summary>
		public static Bitmap DetailsWebLength_BucketBolt_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailsWebLength_BucketBolt_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        
		
		/// <summary>
		/// Loads DetailsWebLength_WebBolt_540x395.png, or the blank fallback.
		/// </summary>
		public static Bitmap DetailsWebLength_WebBolt_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "DetailsWebLength_WebBolt_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads LowerArmBoltToContBolt_BothBolts_540x395.png.
		/// </summary>
		public static Bitmap LowerArmBoltToContBolt_BothBolts_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "LowerArmBoltToContBolt_BothBolts_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArmCalPrettyClose_540x395.png from the data folder.
		/// </summary>
		public static Bitmap ArmCalPrettyClose_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArmCalPrettyClose_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArmCenterArmCal_540x395.png; a fresh Bitmap each call.
		/// </summary>
		public static Bitmap ArmCenterArmCal_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArmCenterArmCal_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArticBoomCalPrettyClose_540x395.png.
		/// </summary>
		public static Bitmap ArticBoomCalPrettyClose_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoomCalPrettyClose_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BoomCalPrettyClose_540x395.png; failure gives 128x128.
		/// </summary>
		public static Bitmap BoomCalPrettyClose_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomCalPrettyClose_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BoomCenterBoomCal_540x395.png.
		/// </summary>
		public static Bitmap BoomCenterBoomCal_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomCenterBoomCal_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketCal_620x239.png; the named image is wide and short, the fallback square.
		/// </summary>
		public static Bitmap BucketCal_620x239()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketCal_620x239.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketCalPrettyClose_540x395.png.
		/// </summary>
		public static Bitmap BucketCalPrettyClose_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketCalPrettyClose_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketTipBucketCal_540x395.png, or the blank on error.
		/// </summary>
		public static Bitmap BucketTipBucketCal_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketTipBucketCal_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads information1_128x128.png; information2_128x128 further down is another file.
		/// </summary>
		public static Bitmap information1_128x128()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "information1_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
		/// <summary>
		/// Loads Triangle_540x395.png.
		/// </summary>
		public static Bitmap Triangle_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Triangle_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Triangle_Wangle_540x395.png; the base Triangle image above is read separately.
		/// </summary>
		public static Bitmap Triangle_Wangle_540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Triangle_Wangle_540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketLevel_CtrlBToWB301x308.png; the brace placement is irregular but the
		/// try/catch is the same as elsewhere.
		/// </summary>
		public static Bitmap BucketLevel_CtrlBToWB301x308()
		{
		    try
		    {
				return new Bitmap(ImageFolderPath + "BucketLevel_CtrlBToWB301x308.png");
				}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads BucketOut_CtrlBToWB301x308.png, one of the In, Level and Out set.
		/// </summary>
		public static Bitmap BucketOut_CtrlBToWB301x308()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketOut_CtrlBToWB301x308.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        


        /// <summary>
        /// Loads ArticBoom_HighPos540x395_BB_AB.png; the _Close variant follows.
        /// </summary>
        public static Bitmap ArticBoom_HighPos540x395_BB_AB()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_HighPos540x395_BB_AB.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArticBoom_HighPos540x395_BB_AB_Close.png.
		/// </summary>
		public static Bitmap ArticBoom_HighPos540x395_BB_AB_Close()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_HighPos540x395_BB_AB_Close.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArticBoom_LowPos540x395_AB_BB.png; note the AB_BB order, reversed from the HighPos
		/// files.
		/// </summary>
		public static Bitmap ArticBoom_LowPos540x395_AB_BB()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_LowPos540x395_AB_BB.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArticBoom_LowPos540x395_AB_BB_Middle.png.
		/// </summary>
		public static Bitmap ArticBoom_LowPos540x395_AB_BB_Middle()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_LowPos540x395_AB_BB_Middle.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        


        /// <summary>
        /// Loads ArticBoom_MiddlePos540x395_BB_AB.png, base of three MiddlePos images.
        /// </summary>
        public static Bitmap ArticBoom_MiddlePos540x395_BB_AB()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_MiddlePos540x395_BB_AB.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArticBoom_MiddlePos540x395_BB_AB_Close.png.
		/// </summary>
		public static Bitmap ArticBoom_MiddlePos540x395_BB_AB_Close()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_MiddlePos540x395_BB_AB_Close.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArticBoom_MiddlePos540x395_BB_AB_Middle.png; failure yields the blank.
		/// </summary>
		public static Bitmap ArticBoom_MiddlePos540x395_BB_AB_Middle()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_MiddlePos540x395_BB_AB_Middle.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArticBoom_ArmInPos540x395_ABB_BuB.png, base of the ArmIn set.
		/// </summary>
		public static Bitmap ArticBoom_ArmInPos540x395_ABB_BuB()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_ArmInPos540x395_ABB_BuB.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArticBoom_ArmInPos540x395_ABB_BuB_Middle.png.
		/// </summary>
		public static Bitmap ArticBoom_ArmInPos540x395_ABB_BuB_Middle()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_ArmInPos540x395_ABB_BuB_Middle.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArticBoom_ArmInPos540x395_ABB_BuB_Close.png.
		/// </summary>
		public static Bitmap ArticBoom_ArmInPos540x395_ABB_BuB_Close()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_ArmInPos540x395_ABB_BuB_Close.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArticBoom_ArmOutPos540x395_ABB_BuB.png, base of the ArmOut set.
		/// </summary>
		public static Bitmap ArticBoom_ArmOutPos540x395_ABB_BuB()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_ArmOutPos540x395_ABB_BuB.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        


        /// <summary>
        /// Loads ArticBoom_ArmOutPos540x395_ABB_BuB_Middle.png.
        /// </summary>
        public static Bitmap ArticBoom_ArmOutPos540x395_ABB_BuB_Middle()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_ArmOutPos540x395_ABB_BuB_Middle.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArticBoom_ArmOutPos540x395_ABB_BuB_Close.png; each variant fails independently.
		/// </summary>
		public static Bitmap ArticBoom_ArmOutPos540x395_ABB_BuB_Close()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_ArmOutPos540x395_ABB_BuB_Close.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        


        /// <summary>
        /// Loads ArticBoom_ArmMiddlePos540x395_ABB_BuB.png, base of the ArmMiddle set.
        /// </summary>
        public static Bitmap ArticBoom_ArmMiddlePos540x395_ABB_BuB()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_ArmMiddlePos540x395_ABB_BuB.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArticBoom_ArmMiddlePos540x395_ABB_BuB_Middle.png.
		/// </summary>
		public static Bitmap ArticBoom_ArmMiddlePos540x395_ABB_BuB_Middle()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_ArmMiddlePos540x395_ABB_BuB_Middle.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads ArticBoom_ArmMiddlePos540x395_ABB_BuB_Close.png, or the blank.
		/// </summary>
		public static Bitmap ArticBoom_ArmMiddlePos540x395_ABB_BuB_Close()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_ArmMiddlePos540x395_ABB_BuB_Close.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads FirstLaserLengt540x395.png; the name is spelled Lengt, matching the file.
		/// </summary>
		public static Bitmap FirstLaserLengt540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "FirstLaserLengt540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads FirstLaserLengt540x395_BracketCloseUp.png.
		/// </summary>
		public static Bitmap FirstLaserLengt540x395_BracketCloseUp()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "FirstLaserLengt540x395_BracketCloseUp.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads FirstLaserLengt540x395_BracketCloseUp_WithSensor.png.
		/// </summary>
		public static Bitmap FirstLaserLengt540x395_BracketCloseUp_WithSensor()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "FirstLaserLengt540x395_BracketCloseUp_WithSensor.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads SecondLaserLengt540x395.png, spelled Lengt like the First set.
		/// </summary>
		public static Bitmap SecondLaserLengt540x395()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "SecondLaserLengt540x395.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads SecondLaserLengt540x395_BracketCloseUp.png.
		/// </summary>
		public static Bitmap SecondLaserLengt540x395_BracketCloseUp()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "SecondLaserLengt540x395_BracketCloseUp.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads SecondLaserLengt540x395_BracketCloseUp_WithSensor.png; failure returns 128x128.
		/// </summary>
		public static Bitmap SecondLaserLengt540x395_BracketCloseUp_WithSensor()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "SecondLaserLengt540x395_BracketCloseUp_WithSensor.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		/// <summary>
		/// Loads Wall_DepthBucketTip_Illustration_280x250.png.
		/// </summary>
		public static Bitmap Wall_DepthBucketTip_Illustration_280x250()
		{
            try
            {
				return new Bitmap(ImageFolderPath + "Wall_DepthBucketTip_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ReferenceLaser_Illustration_280x250.png.
        /// </summary>
        public static Bitmap ReferenceLaser_Illustration_280x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ReferenceLaser_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads TrenchWidth_Illustration_280x250.png; on failure 128x128 replaces 280x250.
        /// </summary>
        public static Bitmap TrenchWidth_Illustration_280x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "TrenchWidth_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Grade_DepthBucketTip_Illustration_280x250.png; the Height twin follows.
        /// </summary>
        public static Bitmap Grade_DepthBucketTip_Illustration_280x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Grade_DepthBucketTip_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Grade_HeightBucketTip_Illustration_280x250.png.
        /// </summary>
        public static Bitmap Grade_HeightBucketTip_Illustration_280x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Grade_HeightBucketTip_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Profile_DepthBucketTip_Illustration_280x250.png.
        /// </summary>
        public static Bitmap Profile_DepthBucketTip_Illustration_280x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Profile_DepthBucketTip_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Canal_HeightBucketTip_Illustration_280x250.png.
        /// </summary>
        public static Bitmap Canal_HeightBucketTip_Illustration_280x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Canal_HeightBucketTip_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Canal_DepthBucketTip_Illustration_280x250.png, or the blank.
        /// </summary>
        public static Bitmap Canal_DepthBucketTip_Illustration_280x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Canal_DepthBucketTip_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads compass_certificate_128x128.png; same size as the fallback.
        /// </summary>
        public static Bitmap compass_certificate_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "compass_certificate_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Clock_128x128.png.
        /// </summary>
        public static Bitmap Clock_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Clock_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads add_128x128.png; a new Bitmap per call.
        /// </summary>
        public static Bitmap add_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "add_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Battery_Warning_128x128.png; a missing file yields a blank icon of equal size.
        /// </summary>
        public static Bitmap Battery_Warning_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Battery_Warning_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        
        /// <summary>
        /// Loads user_world_128x128.png.
        /// </summary>
        public static Bitmap user_world_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "user_world_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads tapemeasure2_128x128.png; MeasuringTape.png further down is a separate file.
        /// </summary>
        public static Bitmap tapemeasure2_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "tapemeasure2_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads arrow_down_blue_128x128.png, first of four arrow icons.
        /// </summary>
        public static Bitmap arrow_down_blue_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "arrow_down_blue_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads arrow_left_blue_128x128.png.
        /// </summary>
        public static Bitmap arrow_left_blue_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "arrow_left_blue_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads arrow_right_blue_128x128.png.
        /// </summary>
        public static Bitmap arrow_right_blue_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "arrow_right_blue_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads arrow_up_blue_128x128.png; nav_up_blue_128x128 further down is a different file.
        /// </summary>
        public static Bitmap arrow_up_blue_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "arrow_up_blue_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// The method is named Edit_128x128 but reads gear_edit_128x128.png; callers must use this
        /// name to get that file.
        /// </summary>
        public static Bitmap Edit_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "gear_edit_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads gear_view_128x128.png.
        /// </summary>
        public static Bitmap gear_view_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "gear_view_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads gears_128x128.png, or the same-size blank.
        /// </summary>
        public static Bitmap gears_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "gears_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ArmDown_Illustration_301x260.png.
        /// </summary>
        public static Bitmap ArmDown_Illustration_301x260()
		{
            try
            {
				return new Bitmap(ImageFolderPath + "ArmDown_Illustration_301x260.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ArmIn_Illustration_301x238.png.
        /// </summary>
        public static Bitmap ArmIn_Illustration_301x238()
		{
            try
            {
				return new Bitmap(ImageFolderPath + "ArmIn_Illustration_301x238.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ArmLength_Illustration_252x270.png; 128x128 on failure.
        /// </summary>
        public static Bitmap ArmLength_Illustration_252x270()
		{
            try
            {
				return new Bitmap(ImageFolderPath + "ArmLength_Illustration_252x270.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ArmOut_Illustration_301x202.png.
        /// </summary>
        public static Bitmap ArmOut_Illustration_301x202()
		{
            try
            {
				return new Bitmap(ImageFolderPath + "ArmOut_Illustration_301x202.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ArticBoom_BoomLength_Illustration_355x266.png.
        /// </summary>
        public static Bitmap ArticBoom_BoomLength_Illustration_355x266()
		{
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoom_BoomLength_Illustration_355x266.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
        /// <summary>
        /// Loads ArticBoomLength_Illustration_347x270.png, a different file from the one above
        /// despite the similar name.
        /// </summary>
        public static Bitmap ArticBoomLength_Illustration_347x270()
		{
            try
            {
				return new Bitmap(ImageFolderPath + "ArticBoomLength_Illustration_347x270.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Background_MainMenu_640x480.png; a failed load gives 128x128, a fraction of the
		/// named 640x480 area.
		/// </summary>
		public static Bitmap Background_MainMenu_640x480()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Background_MainMenu_640x480.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads BackGroundImage.png; the capital G spelling differs from Background_MainMenu
        /// above.
        /// </summary>
        public static Bitmap BackGroundImage()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "BackGroundImage.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
        /// <summary>
        /// Loads BackGroundImageListBox.png.
        /// </summary>
        public static Bitmap BackGroundImageListBox()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "BackGroundImageListBox.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads BackGroundImageListBoxWHeading.png; a _Wide variant exists further down.
        /// </summary>
        public static Bitmap BackGroundImageListBoxWHeading()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "BackGroundImageListBoxWHeading.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

		
        /// <summary>
        /// Loads Backup_270x98.png.
        /// </summary>
        public static Bitmap Backup_270x98()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Backup_270x98.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BoomLength_Illustration_SideView_355x249.png.
		/// </summary>
		public static Bitmap BoomLength_Illustration_SideView_355x249()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomLength_Illustration_SideView_355x249.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Antenna_Neg_Pitch_WheelLoader.png, one of the WheelLoader antenna set.
		/// </summary>
		public static Bitmap Antenna_Neg_Pitch_WheelLoader()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Antenna_Neg_Pitch_WheelLoader.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Antenna_Neg_Roll_WheelLoader.png.
		/// </summary>
		public static Bitmap Antenna_Neg_Roll_WheelLoader()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Antenna_Neg_Roll_WheelLoader.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Antenna_Pos_Roll_WheelLoader.png.
		/// </summary>
		public static Bitmap Antenna_Pos_Roll_WheelLoader()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Antenna_Pos_Roll_WheelLoader.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BoomLength_WheelLoader.png; the closing brace shares the return line but the
		/// behaviour is unchanged.
		/// </summary>
		public static Bitmap BoomLength_WheelLoader()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomLength_WheelLoader.png");}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads BoomCalib_WheelLoader.png.
		/// </summary>
		public static Bitmap BoomCalib_WheelLoader()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomCalib_WheelLoader.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads HeightToBoomPinWheelLoader.png, with no underscore before WheelLoader.
		/// </summary>
		public static Bitmap HeightToBoomPinWheelLoader()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "HeightToBoomPinWheelLoader.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketFront_WheelLoader.png.
		/// </summary>
		public static Bitmap BucketFront_WheelLoader()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketFront_WheelLoader.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketWidht_WheelLoader.png; the Widht spelling is part of the file name and must
		/// stay in step with the file on disk.
		/// </summary>
		public static Bitmap BucketWidht_WheelLoader()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketWidht_WheelLoader.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Bucket_Calibration_WheelLoader.png.
		/// </summary>
		public static Bitmap Bucket_Calibration_WheelLoader()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Bucket_Calibration_WheelLoader.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads AntenneHeightWheelLoader.png; spelled Antenne, matching the file.
		/// </summary>
		public static Bitmap AntenneHeightWheelLoader()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "AntenneHeightWheelLoader.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Antenna_Pos_Pitch_WheelLoader.png, the last of the four antenna images.
		/// </summary>
		public static Bitmap Antenna_Pos_Pitch_WheelLoader()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Antenna_Pos_Pitch_WheelLoader.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BoomLengthDetails_BoomPinZoomIn_540x400.png.
		/// </summary>
		public static Bitmap BoomLengthDetails_BoomPinZoomIn_540x400()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomLengthDetails_BoomPinZoomIn_540x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BoomLengthDetails_BoomArmInterconnection_540x360.png.
		/// </summary>
		public static Bitmap BoomLengthDetails_BoomArmInterconnection_540x360()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomLengthDetails_BoomArmInterconnection_540x360.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BoomOffset_Backward_Illustration_300x261.png; four direction images follow this
		/// pattern.
		/// </summary>
		public static Bitmap BoomOffset_Backward_Illustration_300x261()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomOffset_Backward_Illustration_300x261.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BoomOffset_Forward_Illustration_300x259.png.
		/// </summary>
		public static Bitmap BoomOffset_Forward_Illustration_300x259()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomOffset_Forward_Illustration_300x259.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BoomOffset_Left_Illustration_280x263.png.
		/// </summary>
		public static Bitmap BoomOffset_Left_Illustration_280x263()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomOffset_Left_Illustration_280x263.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BoomOffset_Right_Illustration_280x263.png.
		/// </summary>
		public static Bitmap BoomOffset_Right_Illustration_280x263()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomOffset_Right_Illustration_280x263.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BoomOffsetDetails_LengthWise_540x401.png.
		/// </summary>
		public static Bitmap BoomOffsetDetails_LengthWise_540x401()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomOffsetDetails_LengthWise_540x401.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BoomOffsetDetails_SideWise_NoTracks_ZoomOut_540x399.png; SideWise here has a
		/// capital W.
		/// </summary>
		public static Bitmap BoomOffsetDetails_SideWise_NoTracks_ZoomOut_540x399()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomOffsetDetails_SideWise_NoTracks_ZoomOut_540x399.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BoomOffsetDetails_Sidewise_ZoomIn_540x399.png, with a lower-case w, unlike the
		/// image above.
		/// </summary>
		public static Bitmap BoomOffsetDetails_Sidewise_ZoomIn_540x399()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomOffsetDetails_Sidewise_ZoomIn_540x399.png");}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads BoomOffset_Z_Details_SideView_420x306.png.
		/// </summary>
		public static Bitmap BoomOffset_Z_Details_SideView_420x306()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BoomOffset_Z_Details_SideView_420x306.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Bucket_CalibrationIllustration_212x270.png.
		/// </summary>
		public static Bitmap Bucket_CalibrationIllustration_212x270()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Bucket_CalibrationIllustration_212x270.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketFrontLength_Illustration_292x275.png.
		/// </summary>
		public static Bitmap BucketFrontLength_Illustration_292x275()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketFrontLength_Illustration_292x275.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketFrontLengthDetails_CenterBoomView_338x310.png.
		/// </summary>
		public static Bitmap BucketFrontLengthDetails_CenterBoomView_338x310()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketFrontLengthDetails_CenterBoomView_338x310.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketFrontLengthDetails_Perspective_278x310.png; failure gives 128x128.
		/// </summary>
		public static Bitmap BucketFrontLengthDetails_Perspective_278x310()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketFrontLengthDetails_Perspective_278x310.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketIn_BBToLB301x291.png.
		/// </summary>
		public static Bitmap BucketIn_BBToLB301x291()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketIn_BBToLB301x291.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketIn_CtrlBToBucketTip_Illustration_301x294.png.
		/// </summary>
		public static Bitmap BucketIn_CtrlBToBucketTip_Illustration_301x294()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketIn_CtrlBToBucketTip_Illustration_301x294.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketIn_CtrlBToWB301x308.png, the In counterpart of the Level and Out images.
		/// </summary>
		public static Bitmap BucketIn_CtrlBToWB301x308()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketIn_CtrlBToWB301x308.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads BucketLevel_BBToLB_301x254.png.
        /// </summary>
        public static Bitmap BucketLevel_BBToLB_301x254()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketLevel_BBToLB_301x254.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketLevel_CtrlBToBucketTip_Illustration_301x254.png.
		/// </summary>
		public static Bitmap BucketLevel_CtrlBToBucketTip_Illustration_301x254()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketLevel_CtrlBToBucketTip_Illustration_301x254.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketOut_BBToLB_Illustration_301x273.png.
		/// </summary>
		public static Bitmap BucketOut_BBToLB_Illustration_301x273()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketOut_BBToLB_Illustration_301x273.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketOut_CtrlBToBucketTip_Illustration_301x293.png.
		/// </summary>
		public static Bitmap BucketOut_CtrlBToBucketTip_Illustration_301x293()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketOut_CtrlBToBucketTip_Illustration_301x293.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads BucketWidth_Illustration_256x280.png.
		/// </summary>
		public static Bitmap BucketWidth_Illustration_256x280()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "BucketWidth_Illustration_256x280.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Calibrate_ArmSensor_Illustration_421x260.png.
		/// </summary>
		public static Bitmap Calibrate_ArmSensor_Illustration_421x260()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Calibrate_ArmSensor_Illustration_421x260.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Calibrate_BoomSensor_Illustraton_620x239.png; Illustraton is spelled as in the
		/// file name.
		/// </summary>
		public static Bitmap Calibrate_BoomSensor_Illustraton_620x239()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Calibrate_BoomSensor_Illustraton_620x239.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Calibrate_BucketSensor_Illustration_255x260.png.
		/// </summary>
		public static Bitmap Calibrate_BucketSensor_Illustration_255x260()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Calibrate_BucketSensor_Illustration_255x260.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Calibration_ArticBoomSensor_Illustration_620x307.png; the prefix is Calibration,
		/// not Calibrate.
		/// </summary>
		public static Bitmap Calibration_ArticBoomSensor_Illustration_620x307()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Calibration_ArticBoomSensor_Illustration_620x307.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Canal_Low_Illustration_480x360.png; the Upper twin follows.
		/// </summary>
		public static Bitmap Canal_Low_Illustration_480x360()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Canal_Low_Illustration_480x360.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Canal_Upper_Illustration_480x360.png.
		/// </summary>
		public static Bitmap Canal_Upper_Illustration_480x360()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Canal_Upper_Illustration_480x360.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ChangePointButtonPicture.png.
        /// </summary>
        public static Bitmap ChangePointButtonPicture()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ChangePointButtonPicture.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads check_128x128.png.
        /// </summary>
        public static Bitmap check_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "check_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ControlArmLength_Illustration_263x270.png.
        /// </summary>
        public static Bitmap ControlArmLength_Illustration_263x270()
		{
            try
            {
				return new Bitmap(ImageFolderPath + "ControlArmLength_Illustration_263x270.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Loads Ctrl2BBLength_Illustration_263x270.png.
		/// </summary>
		public static Bitmap Ctrl2BBLength_Illustration_263x270()
		{	
            try
            {
				return new Bitmap(ImageFolderPath + "Ctrl2BBLength_Illustration_263x270.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// The method name does not match the file: NewUpperArmBoltToCtrlArm_252x270 reads
        /// NewCtrl_Y_252x270.png.
        /// </summary>
        public static Bitmap NewUpperArmBoltToCtrlArm_252x270()
		{
            try
            {
				return new Bitmap(ImageFolderPath + "NewCtrl_Y_252x270.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		
		/// <summary>
		/// Likewise reads NewCtrl_Y_373x400.png under the name NewUpperArmBoltToCtrlArm_373x400;
		/// only the size part matches.
		/// </summary>
		public static Bitmap NewUpperArmBoltToCtrlArm_373x400()
		{
            try
            {
				return new Bitmap(ImageFolderPath + "NewCtrl_Y_373x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads delete2_128x128.png.
        /// </summary>
        public static Bitmap delete2_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "delete2_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads delete_128x128.png, a different file from delete2.
        /// </summary>
        public static Bitmap delete_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "delete_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Digging_Bucket_167x128.png; only the height matches the 128x128 fallback.
        /// </summary>
        public static Bitmap Digging_Bucket_167x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Digging_Bucket_167x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads DiggingProfileLow_3DIllustration_399x300.png.
        /// </summary>
        public static Bitmap DiggingProfileLow_3DIllustration_399x300()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "DiggingProfileLow_3DIllustration_399x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ZalriVia_Computer_106x97.png; the fallback is larger than the named image.
        /// </summary>
        public static Bitmap ZalriVia_Computer_106x97()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ZalriVia_Computer_106x97.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Dirt_640x640.png; on failure the result is 128x128, one twenty-fifth of the named
        /// area.
        /// </summary>
        public static Bitmap Dirt_640x640()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Dirt_640x640.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads disk_blue_128x128.png.
        /// </summary>
        public static Bitmap disk_blue_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "disk_blue_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads Excavator_ShortArticBoom_ArticBoomLength_355x270.png.
        /// </summary>
        public static Bitmap Excavator_ShortArticBoom_ArticBoomLength_355x270()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Excavator_ShortArticBoom_ArticBoomLength_355x270.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Excavator_ShortArticBoom_BoomLength_355x266.png.
        /// </summary>
        public static Bitmap Excavator_ShortArticBoom_BoomLength_355x266()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Excavator_ShortArticBoom_BoomLength_355x266.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Excavator_wArticBoom_NoArm_290x203.png.
        /// </summary>
        public static Bitmap Excavator_wArticBoom_NoArm_290x203()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Excavator_wArticBoom_NoArm_290x203.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Excavator_White_164x128.png.
        /// </summary>
        public static Bitmap Excavator_White_164x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Excavator_White_164x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads Excavator_wNormalBoom_NoArm_290x182.png.
        /// </summary>
        public static Bitmap Excavator_wNormalBoom_NoArm_290x182()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Excavator_wNormalBoom_NoArm_290x182.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ExtendBucketFully_Illustration_301x303.png.
        /// </summary>
        public static Bitmap ExtendBucketFully_Illustration_301x303()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ExtendBucketFully_Illustration_301x303.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads find_128x128.png.
        /// </summary>
        public static Bitmap find_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "find_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads HeightToBoomPin_Illustration_355x270.png.
        /// </summary>
        public static Bitmap HeightToBoomPin_Illustration_355x270()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "HeightToBoomPin_Illustration_355x270.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads HorizontalPlane_DepthBucketTip_Illustration_280x250.png.
        /// </summary>
        public static Bitmap HorizontalPlane_DepthBucketTip_Illustration_280x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "HorizontalPlane_DepthBucketTip_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads HorizontalPlane_DepthLaser_Illustration_280x250.png.
        /// </summary>
        public static Bitmap HorizontalPlane_DepthLaser_Illustration_280x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "HorizontalPlane_DepthLaser_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads HorizontalPlane_HeightBucket_Illustration_280x250.png.
        /// </summary>
        public static Bitmap HorizontalPlane_HeightBucket_Illustration_280x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "HorizontalPlane_HeightBucket_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads HorizontalPlane_HeightLaser_Illustration_280x250.png.
        /// </summary>
        public static Bitmap HorizontalPlane_HeightLaser_Illustration_280x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "HorizontalPlane_HeightLaser_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads HorizontalPlaneDigging_Illustration_376x300.png.
        /// </summary>
        public static Bitmap HorizontalPlaneDigging_Illustration_376x300()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "HorizontalPlaneDigging_Illustration_376x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads hourglass_Green_128x128.png.
        /// </summary>
        public static Bitmap hourglass_Green_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "hourglass_Green_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads hourglass_Green_Rotated90degCW_128x128.png; the rotation is in the stored file,
        /// not applied by this code.
        /// </summary>
        public static Bitmap hourglass_Green_Rotated90degCW_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "hourglass_Green_Rotated90degCW_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads import_270x98.png.
        /// </summary>
        public static Bitmap import_270x98()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "import_270x98.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads information2_128x128.png.
        /// </summary>
        public static Bitmap information2_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "information2_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads LaserAnimation_HIGH1_300x300.png, one frame of seven LaserAnimation images that
        /// are each read separately.
        /// </summary>
        public static Bitmap LaserAnimation_HIGH1_300x300()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "LaserAnimation_HIGH1_300x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads LaserAnimation_HIGH2_300x300.png; since frames are decoded per call, cycling them
        /// repeatedly reads the disk each time.
        /// </summary>
        public static Bitmap LaserAnimation_HIGH2_300x300()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "LaserAnimation_HIGH2_300x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads LaserAnimation_LOW1_300x300.png.
        /// </summary>
        public static Bitmap LaserAnimation_LOW1_300x300()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "LaserAnimation_LOW1_300x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads LaserAnimation_LOW2_300x300.png.
        /// </summary>
        public static Bitmap LaserAnimation_LOW2_300x300()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "LaserAnimation_LOW2_300x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads LaserAnimation_SpotOn1_300x300.png.
        /// </summary>
        public static Bitmap LaserAnimation_SpotOn1_300x300()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "LaserAnimation_SpotOn1_300x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads LaserAnimation_SpotOn2_300x300.png.
        /// </summary>
        public static Bitmap LaserAnimation_SpotOn2_300x300()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "LaserAnimation_SpotOn2_300x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads LaserAnimation_NoHit_300x300.png; failure returns 128x128 instead of 300x300.
        /// </summary>
        public static Bitmap LaserAnimation_NoHit_300x300()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "LaserAnimation_NoHit_300x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads LinkArmLength_Illustration_263x270.png.
        /// </summary>
        public static Bitmap LinkArmLength_Illustration_263x270()
		{
            try
            {
				return new Bitmap(ImageFolderPath + "LinkArmLength_Illustration_263x270.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Machine_noBucket_194x128.png.
        /// </summary>
        public static Bitmap Machine_noBucket_194x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Machine_noBucket_194x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads MeasuringTape.png.
        /// </summary>
        public static Bitmap MeasuringTape()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "MeasuringTape.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads memorystick_128x128.png.
        /// </summary>
        public static Bitmap memorystick_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "memorystick_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads memorystick_error_128x128.png.
        /// </summary>
        public static Bitmap memorystick_error_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "memorystick_error_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads MenuCloseArrow.png; MenuOpenArrow follows.
        /// </summary>
        public static Bitmap MenuCloseArrow()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "MenuCloseArrow.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads MenuOpenArrow.png.
        /// </summary>
        public static Bitmap MenuOpenArrow()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "MenuOpenArrow.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads monitor_preferences_128x128.png.
        /// </summary>
        public static Bitmap monitor_preferences_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "monitor_preferences_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Move_Illustration_Position1_640x360.png.
        /// </summary>
        public static Bitmap Move_Illustration_Position1_640x360()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Move_Illustration_Position1_640x360.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Move_Illustration_Position2_640x360.png.
        /// </summary>
        public static Bitmap Move_Illustration_Position2_640x360()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Move_Illustration_Position2_640x360.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads nav_up_blue_128x128.png.
        /// </summary>
        public static Bitmap nav_up_blue_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "nav_up_blue_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads navigate_down_128x128.png.
        /// </summary>
        public static Bitmap navigate_down_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "navigate_down_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads navigate_up_128x128.png.
        /// </summary>
        public static Bitmap navigate_up_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "navigate_up_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads PitchRollCompass_Calibration_Illustration_Step1_399x280.png, first of four
        /// numbered steps with a size suffix.
        /// </summary>
        public static Bitmap PitchRollCompass_Calibration_Illustration_Step1_399x280()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "PitchRollCompass_Calibration_Illustration_Step1_399x280.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads PitchRollCompass_Calibration_Illustration_Step1_WheelLoader.png.
        /// </summary>
        public static Bitmap PitchRollCompass_Calibration_Illustration_Step1_WheelLoader()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "PitchRollCompass_Calibration_Illustration_Step1_WheelLoader.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads PitchRollCompass_Calibration_Illustration_Step2_WheelLoader.png.
        /// </summary>
        public static Bitmap PitchRollCompass_Calibration_Illustration_Step2_WheelLoader()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "PitchRollCompass_Calibration_Illustration_Step2_WheelLoader.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads PitchRollCompass_Calibration_Illustration_Step2_399x280.png.
        /// </summary>
        public static Bitmap PitchRollCompass_Calibration_Illustration_Step2_399x280()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "PitchRollCompass_Calibration_Illustration_Step2_399x280.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads PitchRollCompass_Calibration_Illustration_Step3_399x280.png.
        /// </summary>
        public static Bitmap PitchRollCompass_Calibration_Illustration_Step3_399x280()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "PitchRollCompass_Calibration_Illustration_Step3_399x280.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads PitchRollCompass_Calibration_Illustration_Step4_399x280.png.
        /// </summary>
        public static Bitmap PitchRollCompass_Calibration_Illustration_Step4_399x280()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "PitchRollCompass_Calibration_Illustration_Step4_399x280.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads PlaceBucketOnGround_301x280.png.
        /// </summary>
        public static Bitmap PlaceBucketOnGround_301x280()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "PlaceBucketOnGround_301x280.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads PlaceBucketTipOnGround_Illustration_301x313.png.
        /// </summary>
        public static Bitmap PlaceBucketTipOnGround_Illustration_301x313()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "PlaceBucketTipOnGround_Illustration_301x313.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Plain_Orange_BallWBackGround_48x48.png; the 128x128 fallback is larger than this
        /// 48x48 image.
        /// </summary>
        public static Bitmap Plain_Orange_BallWBackGround_48x48()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Plain_Orange_BallWBackGround_48x48.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads Plain_Orange_BallWWhiteBackGround_48x48.png.
        /// </summary>
        public static Bitmap Plain_Orange_BallWWhiteBackGround_48x48()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Plain_Orange_BallWWhiteBackGround_48x48.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads PlainOrangeBall_128x128.png.
        /// </summary>
        public static Bitmap PlainOrangeBall_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "PlainOrangeBall_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Profile_LowVertDist_Illustration_340x250.png.
        /// </summary>
        public static Bitmap Profile_LowVertDist_Illustration_340x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Profile_LowVertDist_Illustration_340x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Profile_NegAngle_Illustration_340x250.png.
        /// </summary>
        public static Bitmap Profile_NegAngle_Illustration_340x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Profile_NegAngle_Illustration_340x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Profile_PosAngle_Illustration_340x250.png.
        /// </summary>
        public static Bitmap Profile_PosAngle_Illustration_340x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Profile_PosAngle_Illustration_340x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Profile_UpperVertDist_Illustration_340x250.png.
        /// </summary>
        public static Bitmap Profile_UpperVertDist_Illustration_340x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Profile_UpperVertDist_Illustration_340x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads RadioButtonBackGround_60x60.png; the fallback is over twice as wide.
        /// </summary>
        public static Bitmap RadioButtonBackGround_60x60()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "RadioButtonBackGround_60x60.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads redo_128x128.png.
        /// </summary>
        public static Bitmap redo_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "redo_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads RefBucketButton_128x128.png.
        /// </summary>
        public static Bitmap RefBucketButton_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "RefBucketButton_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads RefLaserButton_111x111.png.
        /// </summary>
        public static Bitmap RefLaserButton_111x111()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "RefLaserButton_111x111.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ReferencePlane_PitchMinus_Illustration_280x250.png; a 560x300 version follows.
        /// </summary>
        public static Bitmap ReferencePlane_PitchMinus_Illustration_280x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ReferencePlane_PitchMinus_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ReferencePlane_PitchMinus_Illustration_560x300.png.
        /// </summary>
        public static Bitmap ReferencePlane_PitchMinus_Illustration_560x300()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ReferencePlane_PitchMinus_Illustration_560x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads ReferencePlane_PitchPluss_Illustration_280x250.png.
        /// </summary>
        public static Bitmap ReferencePlane_PitchPluss_Illustration_280x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ReferencePlane_PitchPluss_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ReferencePlane_PitchPluss_Illustration_560x300.png.
        /// </summary>
        public static Bitmap ReferencePlane_PitchPluss_Illustration_560x300()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ReferencePlane_PitchPluss_Illustration_560x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ReferencePlane_RollMinus_Illustration_237x250.png.
        /// </summary>
        public static Bitmap ReferencePlane_RollMinus_Illustration_237x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ReferencePlane_RollMinus_Illustration_237x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads ReferencePlane_RollMinus_Illustration_284x300.png.
        /// </summary>
        public static Bitmap ReferencePlane_RollMinus_Illustration_284x300()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ReferencePlane_RollMinus_Illustration_284x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads ReferencePlane_RollPluss_Illustration_237x250.png.
        /// </summary>
        public static Bitmap ReferencePlane_RollPluss_Illustration_237x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ReferencePlane_RollPluss_Illustration_237x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads ReferencePlane_RollPluss_Illustration_284x300.png.
        /// </summary>
        public static Bitmap ReferencePlane_RollPluss_Illustration_284x300()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ReferencePlane_RollPluss_Illustration_284x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads RefLaserIllustration_115x139.png.
        /// </summary>
        public static Bitmap RefLaserIllustration_115x139()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "RefLaserIllustration_115x139.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads remotecontrol3_128x128.png.
        /// </summary>
        public static Bitmap remotecontrol3_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "remotecontrol3_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads replace2_128x128.png.
        /// </summary>
        public static Bitmap replace2_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "replace2_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads ScreenSettings_128x128.png.
        /// </summary>
        public static Bitmap ScreenSettings_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ScreenSettings_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ScrollBarBackGround_100x480.png; a failed load is 128 high instead of 480.
        /// </summary>
        public static Bitmap ScrollBarBackGround_100x480()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ScrollBarBackGround_100x480.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads Sensor_ComponentsShowing_195x128.png.
        /// </summary>
        public static Bitmap Sensor_ComponentsShowing_195x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Sensor_ComponentsShowing_195x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads Trench_DepthBucketTip_Illustration_280x250.png.
        /// </summary>
        public static Bitmap Trench_DepthBucketTip_Illustration_280x250()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Trench_DepthBucketTip_Illustration_280x250.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads SingleGradeDigging_3DIllustration_353x300.png.
        /// </summary>
        public static Bitmap SingleGradeDigging_3DIllustration_353x300()
		{
            try
            {
				return new Bitmap(ImageFolderPath + "SingleGradeDigging_3DIllustration_353x300.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
		/// <summary>
		/// Loads DualGradeDigging_3DIllustration_353x300.png.
		/// </summary>
		public static Bitmap DualGradeDigging_3DIllustration_353x300()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "DualGradeDigging_3DIllustration_353x300.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		/// <summary>
		/// Loads Trench_DepthLaser_Illustration_280x250.png.
		/// </summary>
		public static Bitmap Trench_DepthLaser_Illustration_280x250()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Trench_DepthLaser_Illustration_280x250.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		/// <summary>
		/// Loads RefHeading_CanalAndProfile_640x233.png.
		/// </summary>
		public static Bitmap RefHeading_CanalAndProfile_640x233()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "RefHeading_CanalAndProfile_640x233.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		/// <summary>
		/// Loads CanalDigging_3DIllustration_353x300.png.
		/// </summary>
		public static Bitmap CanalDigging_3DIllustration_353x300()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "CanalDigging_3DIllustration_353x300.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads WallDigging_3DIllustration_353x300.png.
		/// </summary>
		public static Bitmap WallDigging_3DIllustration_353x300()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "WallDigging_3DIllustration_353x300.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Switch2Calculator_128x128.png.
		/// </summary>
		public static Bitmap Switch2Calculator_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Switch2Calculator_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Switch2KeyBoard_128x128.png.
		/// </summary>
		public static Bitmap Switch2KeyBoard_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Switch2KeyBoard_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads TakeFullyIn_Illustration_301x265.png.
		/// </summary>
		public static Bitmap TakeFullyIn_Illustration_301x265()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "TakeFullyIn_Illustration_301x265.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Tolerance_Illustration_328x310.png.
		/// </summary>
		public static Bitmap Tolerance_Illustration_328x310()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Tolerance_Illustration_328x310.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads TopViewIcon_128x128.png.
		/// </summary>
		public static Bitmap TopViewIcon_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "TopViewIcon_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads TrenchDigging_3DIllustration_LightBrown_349x300.png.
		/// </summary>
		public static Bitmap TrenchDigging_3DIllustration_LightBrown_349x300()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "TrenchDigging_3DIllustration_LightBrown_349x300.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads TrenchDirection_640x277.png.
		/// </summary>
		public static Bitmap TrenchDirection_640x277()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "TrenchDirection_640x277.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads TrenchWall_Illustration_340x255.png.
		/// </summary>
		public static Bitmap TrenchWall_Illustration_340x255()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "TrenchWall_Illustration_340x255.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Wall_HeightBucketTip_Illustration_280x250.png.
		/// </summary>
		public static Bitmap Wall_HeightBucketTip_Illustration_280x250()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Wall_HeightBucketTip_Illustration_280x250.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads TroubleShootButtonIcon_128x128.png.
		/// </summary>
		public static Bitmap TroubleShootButtonIcon_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "TroubleShootButtonIcon_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads user1_message_128x128.png.
		/// </summary>
		public static Bitmap user1_message_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "user1_message_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		

		/// <summary>
		/// Loads Verify_128x128.png; VerifyButtonIcon is a separate file.
		/// </summary>
		public static Bitmap Verify_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Verify_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads VerifyButtonIcon_128x128.png.
		/// </summary>
		public static Bitmap VerifyButtonIcon_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyButtonIcon_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads warning_24x24.png; on failure the blank is 128x128, far larger than the named
		/// 24x24.
		/// </summary>
		public static Bitmap warning_24x24()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "warning_24x24.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads warning_128x128.png.
		/// </summary>
		public static Bitmap warning_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "warning_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads warning_128x128_wBackGroundBitmap.png.
		/// </summary>
		public static Bitmap warning_128x128_wBackGroundBitmap()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "warning_128x128_wBackGroundBitmap.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		/// <summary>
		/// Loads WebLength_Illustration_263x270.png.
		/// </summary>
		public static Bitmap WebLength_Illustration_263x270()
		{
			try
			{				
				return new Bitmap(ImageFolderPath + "WebLength_Illustration_263x270.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads ZoomMinus.png.
		/// </summary>
		public static Bitmap ZoomMinus()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "ZoomMinus.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		
		/// <summary>
		/// Loads ZoomPluss.png.
		/// </summary>
		public static Bitmap ZoomPluss()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "ZoomPluss.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads worker_128x128.png; Worker_wGNSSantenna further down is another file.
		/// </summary>
		public static Bitmap worker_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "worker_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads Graphic_Preferences2_128x128.png.
		/// </summary>
		public static Bitmap Graphic_Preferences2_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Graphic_Preferences2_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads refresh_128x128.png.
		/// </summary>
		public static Bitmap refresh_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "refresh_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads BoomLength_SideView_540x399.png.
		/// </summary>
		public static Bitmap BoomLength_SideView_540x399()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "BoomLength_SideView_540x399.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads BoomLengthDetails_ArmPinCenter_540x399.png.
		/// </summary>
		public static Bitmap BoomLengthDetails_ArmPinCenter_540x399()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "BoomLengthDetails_ArmPinCenter_540x399.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads BoomLengthDetails_BoomPinCenter_540x399.png.
		/// </summary>
		public static Bitmap BoomLengthDetails_BoomPinCenter_540x399()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "BoomLengthDetails_BoomPinCenter_540x399.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads ArmLengthDetails_BoomArmInterconnection_540x360.png, the ArmLength counterpart of
		/// the BoomLength image above.
		/// </summary>
		public static Bitmap ArmLengthDetails_BoomArmInterconnection_540x360()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "ArmLengthDetails_BoomArmInterconnection_540x360.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		/// <summary>
		/// Loads ArmLengthDetails_BucketBolt_540x400.png.
		/// </summary>
		public static Bitmap ArmLengthDetails_BucketBolt_540x400()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "ArmLengthDetails_BucketBolt_540x400.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		/// <summary>
		/// Loads ArmLengthDetails_ArmLength_373x400.png.
		/// </summary>
		public static Bitmap ArmLengthDetails_ArmLength_373x400()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "ArmLengthDetails_ArmLength_373x400.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		/// <summary>
		/// Loads ArmLengthDetails_ArmPinCenter_540x399.png.
		/// </summary>
		public static Bitmap ArmLengthDetails_ArmPinCenter_540x399()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "ArmLengthDetails_ArmPinCenter_540x399.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		/// <summary>
		/// Loads ArmLengthDetails_BucketPinCenter_540x399.png.
		/// </summary>
		public static Bitmap ArmLengthDetails_BucketPinCenter_540x399()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "ArmLengthDetails_BucketPinCenter_540x399.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}


		/// <summary>
		/// Loads Excavator_ArticBoom_540x400.png.
		/// </summary>
		public static Bitmap Excavator_ArticBoom_540x400()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Excavator_ArticBoom_540x400.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		/// <summary>
		/// Loads Excavator_NoArm_540x400.png.
		/// </summary>
		public static Bitmap Excavator_NoArm_540x400()
		{
            try
			{
				return new Bitmap(ImageFolderPath + "Excavator_NoArm_540x400.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

        /// <summary>
        /// Loads Sound_Preferenses_128x128.png; the Preferenses spelling is part of the file name.
        /// </summary>
        public static Bitmap Sound_Preferenses_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Sound_Preferenses_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
        }

		/// <summary>
		/// Loads Canal_BottomLength_Illustration_340x250.png.
		/// </summary>
		public static Bitmap Canal_BottomLength_Illustration_340x250()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Canal_BottomLength_Illustration_340x250.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_1a_540x395.png; the VerifyProcedure images are numbered steps,
		/// each read by its own method.
		/// </summary>
		public static Bitmap VerifyProcedure_1a_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_1a_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_1b_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_1b_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_1b_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_1c_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_1c_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_1c_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_1d_540x395.png; a MeasuringHeight variant of this step exists
		/// further down.
		/// </summary>
		public static Bitmap VerifyProcedure_1d_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_1d_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_2a_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_2a_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_2a_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_2b_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_2b_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_2b_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_2c_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_2c_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_2c_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_3a_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_3a_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_3a_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_3b_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_3b_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_3b_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_3c_540x395.png; its MeasuringHeight variant is separate.
		/// </summary>
		public static Bitmap VerifyProcedure_3c_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_3c_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_4a_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_4a_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_4a_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_4b_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_4b_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_4b_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_4c_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_4c_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_4c_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_5a_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_5a_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_5a_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_5b_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_5b_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_5b_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_5c_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_5c_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_5c_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_5d_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_5d_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_5d_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_5e_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_5e_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_5e_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_5f_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_5f_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_5f_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_1d_MeasuringHeight_540x395.png, kept apart from the plain 1d
		/// image.
		/// </summary>
		public static Bitmap VerifyProcedure_1d_MeasuringHeight_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_1d_MeasuringHeight_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_3c_MeasuringHeight_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_3c_MeasuringHeight_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_3c_MeasuringHeight_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads VerifyProcedure_5f_MeasuringHeight_540x395.png.
		/// </summary>
		public static Bitmap VerifyProcedure_5f_MeasuringHeight_540x395()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "VerifyProcedure_5f_MeasuringHeight_540x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}


		/// <summary>
		/// Loads Digging_Detail_BucketTip_Illustration_540x400.png.
		/// </summary>
		public static Bitmap Digging_Detail_BucketTip_Illustration_540x400()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Digging_Detail_BucketTip_Illustration_540x400.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		/// <summary>
		/// Loads Digging_Detail_Close_Hor_Plane_Illustration_540x400.png.
		/// </summary>
		public static Bitmap Digging_Detail_Close_Hor_Plane_Illustration_540x400()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Digging_Detail_Close_Hor_Plane_Illustration_540x400.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads Digging_Detail_Hor_Plane_Illustration_540x400.png.
		/// </summary>
		public static Bitmap Digging_Detail_Hor_Plane_Illustration_540x400()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Digging_Detail_Hor_Plane_Illustration_540x400.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads RefHeading_SingleGrade_640x230.png.
		/// </summary>
		public static Bitmap RefHeading_SingleGrade_640x230()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "RefHeading_SingleGrade_640x230.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		/// <summary>
		/// Loads SingleGrade_BucketDefined_Point1_547x400.png.
		/// </summary>
		public static Bitmap SingleGrade_BucketDefined_Point1_547x400()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "SingleGrade_BucketDefined_Point1_547x400.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		/// <summary>
		/// Loads SingleGrade_BucketDefined_Point2_547x400.png.
		/// </summary>
		public static Bitmap SingleGrade_BucketDefined_Point2_547x400()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "SingleGrade_BucketDefined_Point2_547x400.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
        }
        /// <summary>
        /// Loads Rototilt_Bucket_Radius_SideView_306x394.png.
        /// </summary>
        public static Bitmap Rototilt_Bucket_Radius_SideView_306x394()
		{
			try
			{
                return new Bitmap(ImageFolderPath + "Rototilt_Bucket_Radius_SideView_306x394.png");
				
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Rototilt_Bucket_Web_381x395.png.
		/// </summary>
		public static Bitmap Rototilt_Bucket_Web_381x395()
		{
			try
			{
                return new Bitmap(ImageFolderPath + "Rototilt_Bucket_Web_381x395.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Rototilt_Bucket_Calibration_298x394.png.
		/// </summary>
		public static Bitmap Rototilt_Bucket_Calibration_298x394()
		{
			try
			{
                return new Bitmap(ImageFolderPath + "Rototilt_Bucket_Calibration_298x394.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}
		
		/// <summary>
		/// Loads Rototilt_Bucket_Radius_Detail_329x400.png.
		/// </summary>
		public static Bitmap Rototilt_Bucket_Radius_Detail_329x400()
		{
			try
			{
                return new Bitmap(ImageFolderPath + "Rototilt_Bucket_Radius_Detail_329x400.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads BackGroundImageListBoxWHeading_Wide.png; the return line's indentation is
		/// irregular but it sits inside the try.
		/// </summary>
		public static Bitmap BackGroundImageListBoxWHeading_Wide()
		{
			try
			{
			return new Bitmap(ImageFolderPath + "BackGroundImageListBoxWHeading_Wide.png");
		}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads Worker_wGNSSantenna_151x322.png.
		/// </summary>
		public static Bitmap Worker_wGNSSantenna_151x322()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Worker_wGNSSantenna_151x322.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads Length_GPS_rod_151x322.png, with the same named size as the worker image above.
		/// </summary>
		public static Bitmap Length_GPS_rod_151x322()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "Length_GPS_rod_151x322.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads disk_FadedGray_128x128.png.
		/// </summary>
		public static Bitmap disk_FadedGray_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "disk_FadedGray_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads undo_128x128.png; the faded variant follows.
		/// </summary>
		public static Bitmap undo_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "undo_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

		/// <summary>
		/// Loads undo_Faded_128x128.png.
		/// </summary>
		public static Bitmap undo_Faded_128x128()
		{
			try
			{
				return new Bitmap(ImageFolderPath + "undo_Faded_128x128.png");
			}
			catch (Exception)
			{
				return new Bitmap(128, 128);
			}
		}

        /// <summary>
        /// Loads CalibrateBucketShape_374x400.png.
        /// </summary>
        public static Bitmap CalibrateBucketShape_374x400()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "CalibrateBucketShape_374x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Backhoe_White_169x128.png.
        /// </summary>
        public static Bitmap Backhoe_White_169x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Backhoe_White_169x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads Backhoe_noBuckets_193x128.png.
        /// </summary>
        public static Bitmap Backhoe_noBuckets_193x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Backhoe_noBuckets_193x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads Backhoe_ArmLength_481x400.png.
        /// </summary>
        public static Bitmap Backhoe_ArmLength_481x400()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Backhoe_ArmLength_481x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads Backhoe_BoomLength_483x400.png.
        /// </summary>
        public static Bitmap Backhoe_BoomLength_483x400()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Backhoe_BoomLength_483x400.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads gear_preferences_128x128.png.
        /// </summary>
        public static Bitmap gear_preferences_128x128()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "gear_preferences_128x128.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads modem_earth_stop.png, separate from modem_earth.png.
        /// </summary>
        public static Bitmap modem_earth_stop()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "modem_earth_stop.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads joystick.png.
        /// </summary>
        public static Bitmap joystick()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "joystick.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads ZalriVia_Logo_Grey.png.
        /// </summary>
        public static Bitmap ZalriVia_Logo_Grey()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "ZalriVia_Logo_Grey.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads cube_molecule_view.png; cube_molecule_add further down is another file.
        /// </summary>
        public static Bitmap cube_molecule_view()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "cube_molecule_view.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }

        }

        /// <summary>
        /// Loads WL_BoomLengthBoomBolt.png.
        /// </summary>
        public static Bitmap WL_BoomLengthBoomBolt()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "WL_BoomLengthBoomBolt.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }

        }

        /// <summary>
        /// Loads WL_BoomLengthBucketBolt.png.
        /// </summary>
        public static Bitmap WL_BoomLengthBucketBolt()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "WL_BoomLengthBucketBolt.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads WL_SeenFromAbove.png.
        /// </summary>
        public static Bitmap WL_SeenFromAbove()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "WL_SeenFromAbove.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads WL_BucketFrontDetails.png.
        /// </summary>
        public static Bitmap WL_BucketFrontDetails()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "WL_BucketFrontDetails.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads DZ_SeenFromAbove.png.
        /// </summary>
        public static Bitmap DZ_SeenFromAbove()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "DZ_SeenFromAbove.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Dredger_SeenFromAbove.png.
        /// </summary>
        public static Bitmap Dredger_SeenFromAbove()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Dredger_SeenFromAbove.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Dredger_Height.png.
        /// </summary>
        public static Bitmap Dredger_Height()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Dredger_Height.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads DZ_Length.png.
        /// </summary>
        public static Bitmap DZ_Length()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "DZ_Length.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads DZ_BladeOverview.png.
        /// </summary>
        public static Bitmap DZ_BladeOverview()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "DZ_BladeOverview.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads DZ_Height.png.
        /// </summary>
        public static Bitmap DZ_Height()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "DZ_Height.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads DZ_BladeHeight.png.
        /// </summary>
        public static Bitmap DZ_BladeHeight()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "DZ_BladeHeight.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads DZ_BladeWidth.png.
        /// </summary>
        public static Bitmap DZ_BladeWidth()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "DZ_BladeWidth.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads DZ_BladeCalibration.png.
        /// </summary>
        public static Bitmap DZ_BladeCalibration()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "DZ_BladeCalibration.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads PitchRollCompass_Calibration_Illustration_Step1_Dozer.png.
        /// </summary>
        public static Bitmap PitchRollCompass_Calibration_Illustration_Step1_Dozer()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "PitchRollCompass_Calibration_Illustration_Step1_Dozer.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads PitchRollCompass_Calibration_Illustration_Step2_Dozer.png.
        /// </summary>
        public static Bitmap PitchRollCompass_Calibration_Illustration_Step2_Dozer()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "PitchRollCompass_Calibration_Illustration_Step2_Dozer.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads DZ_NegAntRoll.png.
        /// </summary>
        public static Bitmap DZ_NegAntRoll()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "DZ_NegAntRoll.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads DZ_PosAntRoll.png.
        /// </summary>
        public static Bitmap DZ_PosAntRoll()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "DZ_PosAntRoll.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads DZ_AntennaHeight.png.
        /// </summary>
        public static Bitmap DZ_AntennaHeight()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "DZ_AntennaHeight.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads DZ_PosAntennaPitch.png.
        /// </summary>
        public static Bitmap DZ_PosAntennaPitch()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "DZ_PosAntennaPitch.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads DZ_BladeHorisontal.png; the Horisontal spelling matches the file.
        /// </summary>
        public static Bitmap DZ_BladeHorisontal()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "DZ_BladeHorisontal.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads atom.png.
        /// </summary>
        public static Bitmap atom()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "atom.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
          /// <summary>
          /// Loads Comp_Z_Cal_MiddleRotation.png, one of four Comp_Z_Cal images.
          /// </summary>
          public static Bitmap Comp_Z_Cal_MiddleRotation()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Comp_Z_Cal_MiddleRotation.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
          /// <summary>
          /// Loads Comp_Z_Cal_Normal.png.
          /// </summary>
          public static Bitmap Comp_Z_Cal_Normal()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Comp_Z_Cal_Normal.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads cube_molecule_add.png.
        /// </summary>
        public static Bitmap cube_molecule_add()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "cube_molecule_add.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads radio.png.
        /// </summary>
        public static Bitmap radio()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "radio.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads signpost.png.
        /// </summary>
        public static Bitmap signpost()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "signpost.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        /// <summary>
        /// Loads Comp_Z_Cal_StartRotation.png.
        /// </summary>
        public static Bitmap Comp_Z_Cal_StartRotation()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Comp_Z_Cal_StartRotation.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Comp_Z_Cal_UpsideDown.png.
        /// </summary>
        public static Bitmap Comp_Z_Cal_UpsideDown()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Comp_Z_Cal_UpsideDown.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Admin.png.
        /// </summary>
        public static Bitmap Admin()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Admin.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// C# method names cannot hold hyphens, so this method reads PolaNt-x-MF-front.png, with
        /// hyphens where the name has underscores.
        /// </summary>
        public static Bitmap PolaNt_x_MF_front()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "PolaNt-x-MF-front.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Reads PolaNt MC.png; the file name has a space that the method name drops, and plain
        /// concatenation keeps the space in the path.
        /// </summary>
        public static Bitmap PolaNtMC()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "PolaNt MC.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }

        /// <summary>
        /// Loads Polant_GG.png; the lower-case t differs from the PolaNt files above.
        /// </summary>
        public static Bitmap Polant_GG()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Polant_GG.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
         /// <summary>
         /// Reads AT1675-382_600.png; the first underscore in the method name stands for a hyphen
         /// in the file name.
         /// </summary>
         public static Bitmap AT1675_382_600()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "AT1675-382_600.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }    
		
		/// <summary>
		/// Loads Last_Info.png.
		/// </summary>
		public static Bitmap Last_Info()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Last_Info.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }     
		
		/// <summary>
		/// Loads Message.png; messages.png further down is a separate file.
		/// </summary>
		public static Bitmap Message()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Message.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }   	
		
		/// <summary>
		/// Loads Reply.png.
		/// </summary>
		public static Bitmap Reply()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Reply.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }     
		
		/// <summary>
		/// Loads messages.png.
		/// </summary>
		public static Bitmap messages()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "messages.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }   		
		
		/// <summary>
		/// Loads Send.png.
		/// </summary>
		public static Bitmap Send()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Send.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }   
		
		/// <summary>
		/// Loads row_delete.png.
		/// </summary>
		public static Bitmap row_delete()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "row_delete.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }   	
		
		/// <summary>
		/// Loads Environment_Edit.png; the method name does not clash with System.Environment used
		/// in the static constructor.
		/// </summary>
		public static Bitmap Environment_Edit()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Environment_Edit.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }   	
		

		/// <summary>
		/// Loads scroll_replace.png.
		/// </summary>
		public static Bitmap scroll_replace()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "scroll_replace.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        } 
		
		/// <summary>
		/// Loads Erase.png; like every getter, a failure returns a new blank 128x128 bitmap.
		/// </summary>
		public static Bitmap Erase()
        {
            try
            {
                return new Bitmap(ImageFolderPath + "Erase.png");
            }
            catch (Exception)
            {
                return new Bitmap(128, 128);
            }
        }
        
	}
}
