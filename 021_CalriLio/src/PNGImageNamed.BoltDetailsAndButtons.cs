using System;
using System.Drawing;

namespace CalriLio
{
    /// <summary>
    /// The images the main program (005) asks for that the other pieces do not name; the same pattern as
    /// the others: the PNG under Startup\Resources, a blank bitmap when it is not there.
    /// </summary>
    public static partial class PNGImageNamed
    {
        public static Bitmap CTRL_X_Minus_ZoomIn_400x400()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\CTRL_X_Minus_ZoomIn_400x400.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap CTRL_X_Pluss_ZoomIn_398x400()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\CTRL_X_Pluss_ZoomIn_398x400.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap DetailBBCB_BB_540x395()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DetailBBCB_BB_540x395.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap DetailBBCB_BothBolts_540x395()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DetailBBCB_BothBolts_540x395.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap DetailBBCB_CB_540x395()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DetailBBCB_CB_540x395.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap Detail_RefLaser_540x395()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Detail_RefLaser_540x395.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap DetailsLinkLength_BothBolts_540x395()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DetailsLinkLength_BothBolts_540x395.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap DetailsLinkLength_LoweBolt_540x395()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DetailsLinkLength_LoweBolt_540x395.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap DetailsLinkLength_UpperBolt_540x395()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\DetailsLinkLength_UpperBolt_540x395.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap Excavator_NoArm_540x400()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Excavator_NoArm_540x400.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap Factory_128x128()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Factory_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap GPS_128x128()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\GPS_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap Graphic_Preferences2_128x128()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Graphic_Preferences2_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap Illustrate_AngleDiff_312x480()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Illustrate_AngleDiff_312x480.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap Navigate_minus_128x128()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Navigate_minus_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap Navigate_plus128x128()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Navigate_plus128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap PitchRollCompass_Calibration_Illustration_Step2_399x280()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\PitchRollCompass_Calibration_Illustration_Step2_399x280.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap PitchRollCompass_Calibration_Illustration_Step3_399x280()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\PitchRollCompass_Calibration_Illustration_Step3_399x280.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap PitchRollCompass_Calibration_Illustration_Step4_399x280()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\PitchRollCompass_Calibration_Illustration_Step4_399x280.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap RefBucketButton_128x128()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\RefBucketButton_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap RefLaserButton_111x111()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\RefLaserButton_111x111.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap RefLengthButton_128x128()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\RefLengthButton_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap ReferencePlane_RollMinus_Illustration_237x250()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ReferencePlane_RollMinus_Illustration_237x250.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap ReferencePlane_RollPluss_Illustration_237x250()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ReferencePlane_RollPluss_Illustration_237x250.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap VerifyProcedure_1a_540x395()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\VerifyProcedure_1a_540x395.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap Verify_128x128()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Verify_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap Wall_HeightBucketTip_Illustration_280x250()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\Wall_HeightBucketTip_Illustration_280x250.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap ZoomMinus()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ZoomMinus.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap ZoomPluss()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\ZoomPluss.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }

        public static Bitmap worker_128x128()
        {
            try
            { return new Bitmap(BribeNia.PathsNeededForStartup.GetRootDriveDirectory() + @"Startup\Resources\worker_128x128.png"); }
            catch (Exception ex) { ex.ToString(); return new Bitmap(128, 128); }
        }
    }
}
