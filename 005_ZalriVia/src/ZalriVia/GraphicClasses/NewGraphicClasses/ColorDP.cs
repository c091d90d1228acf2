using System.Drawing;

namespace ZalriVia.GraphicClasses.NewGraphicClasses
{
    /// <summary>
    /// Shared palette for the guidance screens. Every property builds a new Color value on each
    /// read, so callers can keep or compare them freely.
    /// </summary>
    static class ColorDP
    {
        /// <summary>
        /// Brown is traditional color of a Zalrivia box, here is also used to paitnt the
        /// icons and dialogsheets in the sensor mapping.
        /// </summary>
        internal static Color ZalriViaBrown
        {
            get
            {
                // Opaque RGB; FromArgb with three arguments sets alpha to 255.
                return Color.FromArgb(112, 75, 50);
            }
        }

        /// <summary>
        /// Grey is traditional color of a Zalrivia box, here is also used to paitnt the
        /// icons and dialogsheets in the sensor mapping.
        /// </summary>
        internal static Color ZalriViaGrey
        {
            get
            {
                return Color.FromArgb(192, 192, 192);
            }
        }

        /// <summary>
        /// Below ground is represented by reddish as in the box, here is also used to paitnt the
        /// icons and dialogsheets in the sensor mapping.
        /// </summary>
        internal static Color BelowGroundColor
        {
            get
            {
                // Despite the description, this RGB mix is mostly red and blue, which renders as a
                // magenta-pink.
                return Color.FromArgb(253, 7, 233);
            }
        }

        /// <summary>
        /// Excavator is represented by yellowish as in vbox, here is also used to paitnt the
        /// icons and dialogsheets in the sensor mapping.
        /// </summary>
        internal static Color ExcavatorColor
        {
            get
            {
                return Color.FromArgb(255, 206, 2);
            }
        }

        /// <summary>
        /// System buttons are gray, but when disabled it looks
        /// a little to light to the eye. This Grey is a littel more
        /// discrette.
        /// </summary>
        internal static Color ControlBackColorDisabled
        {
            get
            {
                // Lighter than ControlForeColorDisabled, so disabled text at 128 grey stays
                // readable on this 240 grey.
                return Color.FromArgb(240, 240, 240);
            }
        }

        /// <summary>
        /// System buttons are gray, but when disabled it looks
        /// a little to light to the eye. This Grey is a littel more
        /// discrette.
        /// </summary>
        internal static Color ControlForeColorDisabled
        {
            get
            {
                return Color.FromArgb(128, 128, 128);
            }
        }

        /// <summary>
        /// BackGround of some pictures have this background. 
        /// is defined because, not the sam color
        /// as the normal buttonbackcolor, so can't just be
        /// set to transparent.
        /// </summary>
        internal static Color BackGroundColorSomePictures
        {
            get
            {
                // Kept separate from the button back colour because these pictures carry their own
                // 197 grey background, which must match exactly where they are drawn.
                return Color.FromArgb(197, 197, 197);
            }
        }

        /// <summary>
        /// In the ground operator selects it's wanted grading level with finger. But when the select it
        /// levelling begins. When the form is undisturbed it looks like this.
        /// </summary>
        internal static Color ZalriViaGreen
        {
            get
            {
                return Color.FromArgb(100, 151, 32);  // bright green
            }
        }

        /// <summary>
        /// In the field, the GPS connection is present, and all 3 sensors are read, it is operated with this
        /// color
        /// </summary>
        internal static Color ZalriViaWhite
        {
            get
            {
                return Color.FromArgb(243, 241, 192);
            }
        }

        /// <summary>
        /// Black regardless of palette, so text boxes keep full contrast on the light backgrounds
        /// above.
        /// </summary>
        internal static Color TextBoxDPForeColor
        {
            get
            {
                return Color.Black;
            }
        }
    }
}
