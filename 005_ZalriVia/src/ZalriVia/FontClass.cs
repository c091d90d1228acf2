/*
 * Builds System.Drawing fonts for the UI and for text drawn on the map. Each size property calls
 * GetZalriViaFont. That method uses the static FontName when it is set and otherwise the generic
 * sans-serif family, so assigning FontName changes every font built afterwards. GetLogFont turns a
 * text item's height into pixels through the camera's meter-to-pixel factor and, when asked,
 * rotates the text through a LogFont.
 */
namespace ZalriVia
{
    using ZalriVia.DrawingClasses;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ClassDefinitions;
    using Microsoft.WindowsCE.Forms;

    internal static class FontClass
    {
        /// <summary>
        /// This is the face name used by every size property. While it is empty they fall back to
        /// the generic sans-serif family. Each getter builds a new Font on every read, so a change
        /// affects only fonts read afterwards.
        /// </summary>
        internal static string FontName = string.Empty;
        internal static string FontAdded = string.Empty;

        internal static Font Font_Regular_40f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 40f, FontStyle.Regular);
            }
        }

        internal static Font Font_Regular_12f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 12f, FontStyle.Regular);
            }
        }

        internal static Font Font_Regular_10f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 10f, FontStyle.Regular);
            }
        }

        internal static Font Font_Regular_8f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 8f, FontStyle.Regular);
            }
        }

        internal static Font Font_Regular_14f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 14f, FontStyle.Regular);
            }
        }

        internal static Font Font_Regular_26f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 26f, FontStyle.Regular);
            }
        }

        internal static Font Font_Regular_16f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 16f, FontStyle.Regular);
            }
        }

        internal static Font Font_Regular_20f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 20f, FontStyle.Regular);
            }
        }

        internal static Font Font_Regular_24f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 24f, FontStyle.Regular);
            }
        }

        internal static Font Font_Regular_30f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 30f, FontStyle.Regular);
            }
        }

        internal static Font Font_Regular_18f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 18f, FontStyle.Regular);
            }
        }

        internal static Font Font_Regular_13f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 13f, FontStyle.Regular);
            }
        }

        internal static Font Font_Regular_11f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 11f, FontStyle.Regular);
            }
        }

        internal static Font Font_Regular_22f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 22f, FontStyle.Regular);
            }
        }

        internal static Font Font_UnderLine_24f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 16f, FontStyle.Underline);
            }
        }

        /// <summary>
        /// The string.Empty check picks the route. Empty uses the passed family. Any other value
        /// ignores fontFamily and builds the font by name with the same size and style.
        /// </summary>
        internal static Font GetZalriViaFont(FontFamily fontFamily, float Size, FontStyle fontStyle)
        {
            if (FontName == string.Empty)
            {
                return new Font(fontFamily, Size, fontStyle);
            }
            return GetZalriViaFont(FontName, Size, fontStyle);
        }

        internal static Font GetZalriViaFont(string name, float Size, FontStyle fontStyle)
        {
            return new Font(name, Size, fontStyle);
        }

        /// <summary>
        /// The height is the text height times a fixed factor times MeterEqualsPixelsMapView. For
        /// example, height 2 at 10 pixels per meter gives 2 × 1.7 × 10 = 34. Without rotateText the
        /// same rounded value becomes the size of an unrotated Tahoma.
        /// </summary>
        internal static Font GetLogFont(TextInPlansClass textInPlanClass, CameraVariablesClass camClass, Graphics g, float rotation, bool rotateText)
        {
            if (rotateText)
            {
                // Escapement is in tenths of a degree. The camera's fTopViewRotation is converted
                // from radians to degrees and added to rotation, so rotation 30 with camera
                // rotation 0.5 gives (30 + 28.65) × 10 ≈ 586. Width is half the height, so 34
                // gives 17.
                LogFont logFont = new LogFont
                {
                    Height = (int)Math.Round((textInPlanClass.Height * 1.7000000476837158) * camClass.MeterEqualsPixelsMapView, 0),
                    Width = (int)Math.Round(((textInPlanClass.Height * 1.7000000476837158) * camClass.MeterEqualsPixelsMapView) / 2.0, 0),
                    Escapement = (int)Math.Round((rotation + camClass.fTopViewRotation * 57.29577951308232) * 10.0),
                    FaceName = "Tahoma",
                    CharSet = LogFontCharSet.Default,
                    OutPrecision = LogFontPrecision.Default,
                    ClipPrecision = LogFontClipPrecision.Default,
                    Quality = LogFontQuality.AntiAliased,
                    PitchAndFamily = LogFontPitchAndFamily.Default
                };
                // Orientation must match Escapement so each glyph turns with the baseline rather
                // than staying upright along a slanted line.
                logFont.Orientation = logFont.Escapement;
                return Font.FromLogFont(logFont);
            }
            // Math.Max keeps the size at 1 or more, because a Font with size zero throws. For
            // example, height 0.02 at 10 pixels per meter rounds 0.34 to 0 and becomes 1.
            return new Font("Tahoma", (float)Math.Max(1.0, Math.Round((textInPlanClass.Height * 1.7000000476837158) * camClass.MeterEqualsPixelsMapView, 0)), FontStyle.Regular);
        }
    }
}
