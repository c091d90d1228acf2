/*
 * Supplies the fonts the drawing code uses. Each named property builds a new Font of a fixed size
 * and style in the generic sans serif family, unless the static FontName holds a name, in which
 * case that face is used instead. FontName and FontAdded are shared static state, so setting
 * FontName changes every font created afterwards. GetPlanTextFont works separately, sizing an
 * Arial font from a plan text's height and the map scale.
 */
using System.Drawing;
using ZalriVia.Business.Entities;
using ZalriVia.DrawingClasses;
using ZalriVia;
using ClassDefinitions;

namespace TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses
{
    public static class FontClass
    {
        /// <summary>
        /// Empty by default; once it is set, every property below builds its font from this face.
        /// </summary>
        public static string FontName = string.Empty;
        public static string FontAdded = string.Empty;

        /// <summary>
        /// Uses the given family only while FontName is empty. Otherwise the family argument is
        /// ignored and the named overload builds the font from FontName, keeping the size and
        /// style.
        /// </summary>
        public static Font GetZalriViaFont(FontFamily fontFamily, float Size, FontStyle fontStyle)
        {
            if (FontName == "")
            {
                return new Font(fontFamily, Size, fontStyle);
            }
            else
            {
                return GetZalriViaFont(FontName, Size, fontStyle);
            }
        }

        #region text strings

        public static Font GetZalriViaFont(string name, float Size, FontStyle fontStyle)
        {
            return new Font(name, Size, fontStyle);
        }
        /// <summary>
        /// Every getter returns a new Font on each access, so two reads give two separate objects.
        /// </summary>
        public static Font Font_Regular_40f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 40, FontStyle.Regular);


            }
        }
        public static Font Font_Regular_12f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 12, FontStyle.Regular);

            }
        }

        public static Font Font_Regular_10f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 10, FontStyle.Regular);

            }
        }

        public static Font Font_Regular_8f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            }
        }

        public static Font Font_Regular_14f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 14, FontStyle.Regular);

            }
        }
        public static Font Font_Regular_26f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 26, FontStyle.Regular);

            }
        }
        public static Font Font_Regular_16f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 16, FontStyle.Regular);
            }
        }

        public static Font Font_Regular_20f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 20, FontStyle.Regular);
            }
        }

        public static Font Font_Regular_24f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 24, FontStyle.Regular);
            }
        }

        public static Font Font_Regular_30f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 30, FontStyle.Regular);
            }
        }

        public static Font Font_Regular_18f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 18, FontStyle.Regular);
            }
        }

        public static Font Font_Regular_13f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 13, FontStyle.Regular);
            }
        }

        public static Font Font_Regular_11f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 11, FontStyle.Regular);
            }
        }

        public static Font Font_Regular_22f
        {
            get
            {
                return GetZalriViaFont(FontFamily.GenericSansSerif, 22, FontStyle.Regular);
            }
        }

        //~~~~~~~~~~~~~~~~~~~~Underline-------------------------------------------------
        public static Font Font_UnderLine_24f
        {
            get
            {
                // Although the name says 24, this returns a 16 point underlined font, which
                // DrawDoubleHeadingTwoColumnListBox uses for its headings.
                return GetZalriViaFont(FontFamily.GenericSansSerif, 16, FontStyle.Underline);
            }
        }
        #endregion

        internal static Font GetPlanTextFont(TextInPlansClass planText, CameraVariablesClass camera)
        {
            // The height is scaled by 1.1 and by MeterEqualsPixelsMapView; for example, 0.5 × 1.1
            // × 20 = 11. A height of 0.05 at the same scale gives 1.1, which is raised to 2.
            float fontHeight = (float)planText.Height * 1.1f * camera.MeterEqualsPixelsMapView;
            if (fontHeight < 2) fontHeight = 2; //not below 2

            // Always uses Arial regardless of FontName, and with this two-argument constructor the
            // size is taken in points.
            return new Font("Arial", fontHeight);
        }
    }
}
