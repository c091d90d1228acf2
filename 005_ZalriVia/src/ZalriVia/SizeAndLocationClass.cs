/*
 * Static layout helpers for WinForms controls. The AdjustToScreenSize extension overloads scale
 * sizes, points, rectangles, fonts and numbers by MainMenuForm.ScreenAdjustMentFactor; where a
 * flag or AdjustMentType asks for it, horizontal values use WidthAdjustmentfactor instead. Integer
 * results pass through Math.Round, whose default rounds halves to even, and the float versions
 * stay unrounded. The DownSize overloads divide by the same factors to reverse that scaling. The
 * other helpers place a control right-aligned under, below or above a reference control with a
 * scaled gap, size an area between controls, or measure text through a Graphics made from a small
 * temporary bitmap.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using ZalriVia.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia
{
    static class SizeAndLocationClass
    {

        /// <summary>
        /// An unscaled pixel gap, used twice in GetSizeAboveButtonsAndBelowControl as space above
        /// and below the area.
        /// </summary>
        private static int verticalDistanceNextControl = 5;
    
        /// <summary>
        /// Chooses which factor scales each rectangle component. Y and Height always use the screen
        /// factor. Width uses the width factor for Width and LocationAndWidth, and X uses it for
        /// Location and LocationAndWidth. For Rectangle, NotLocation keeps X and Y unscaled; the
        /// RectangleF overload treats NotLocation like Regular.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum AdjustMentType {Regular,Width,LocationAndWidth,Location,NotLocation };

        /// <summary>
        /// Right-aligns the control under the reference: X = reference X + reference width − own
        /// width, and Y comes from GetLocationBelowControl. Example: reference at X 100 with width
        /// 200 and a control 50 wide give X 250.
        /// </summary>
        internal static Point GetLocationAlignedRightUnderControl(Control controlToBeAligned, Control controlToReference)
        {
            Point returnPoint = controlToReference.Location;
            returnPoint.X = returnPoint.X + controlToReference.Width;
            returnPoint.X = returnPoint.X - controlToBeAligned.Width;
            returnPoint.Y = GetLocationBelowControl(controlToReference).Y;
            return returnPoint;
            
    }

        /// <summary>
        /// Width is the usable screen width minus twice upperControl's X, which gives equal side
        /// margins. Height is the space between upperControl's bottom and downControl's top, less
        /// twice the gap. Example: upper Y 20 and height 30 with downControl at Y 200 give 200 − 20
        /// − 30 − 10 = 140. The height becomes negative if downControl sits higher.
        /// </summary>
        internal static Size GetSizeAboveButtonsAndBelowControl(Control upperControl, Control downControl)
        {
            Rectangle rect = SizeAndLocationClass.GetRectangleAboveButtons();
            rect.Width = rect.Width - (2 * upperControl.Location.X);
            Point downControlLocation = downControl.Location;
            rect.Height = downControlLocation.Y - upperControl.Location.Y - upperControl.Height - (2 * SizeAndLocationClass.verticalDistanceNextControl);
            return rect.Size;
        }

        /// <summary>
        /// Measures the control's text in its font, rounds each dimension and adds 5 pixels of
        /// padding. Example: a measurement of 62.4 × 13.6 gives a Size of 67 × 19.
        /// </summary>
        internal static Size GetSizeAdjustedForFontAndText(Control labelDPText)
        {
            // The 10 × 10 bitmap exists only to provide a Graphics for MeasureString.
            Bitmap bitMaptemp = new Bitmap(10, 10);
            Graphics Graphics_ZalriViaForm = Graphics.FromImage(bitMaptemp);
            System.Drawing.SizeF size = Graphics_ZalriViaForm.MeasureString(labelDPText.Text, labelDPText.Font);
            return new Size((int)Math.Round(size.Width, 0) + 5, (int)Math.Round(Graphics_ZalriViaForm.MeasureString(labelDPText.Text, labelDPText.Font).Height, 0) + 5);
        }

        /// <summary>
        /// No layout width is passed, so the text is measured without word wrapping; a vertical
        /// scrollbar is returned once that height reaches or exceeds the control's height.
        /// </summary>
        internal static ScrollBars GetVerticalScrollBarsIfNeeded(Control control)
        {
            Bitmap bitMaptemp = new Bitmap(10, 10);
            Graphics Graphics_ZalriViaForm = Graphics.FromImage(bitMaptemp);
            if(Graphics_ZalriViaForm.MeasureString(control.Text, control.Font).Height >=control.Height)
            {
                    return ScrollBars.Vertical;
            }else {
                return ScrollBars.None;
            }
        }

        /// <summary>
        /// Uses the primary screen's bounds with fixed margins. Example: on 1920 × 1080 the result
        /// is X 10, Y 0, width 1890 and height 1040.
        /// </summary>
        internal static Rectangle GetRectangleAboveButtons()
        {
            return new Rectangle(10, 0, Screen.PrimaryScreen.Bounds.Width - 30, Screen.PrimaryScreen.Bounds.Height - 40);
        }

        /// <summary>
        /// The flag picks the width factor or the screen factor, and the product is rounded with
        /// halves to even. Example: with a factor of 1.5, 5 becomes 7.5 and then 8, while 3 becomes
        /// 4.5 and then 4.
        /// </summary>
        internal static int AdjustToScreenSize(this int iIcnoming, bool bWidthAdjust)
        {
            if (bWidthAdjust)
            {
                return (int)Math.Round(MainMenuForm.WidthAdjustmentfactor * (iIcnoming));
            }
            else
            {
                return (int)Math.Round(MainMenuForm.ScreenAdjustMentFactor * (iIcnoming));
            }
        }

        /// <summary>
        /// The inverse of the integer scaling. It uses float division, not integer division.
        /// Example: with a factor of 1.5, 12 becomes 8.
        /// </summary>
        internal static int DownSize(int iIncoming)
        {
            return (int)Math.Round((iIncoming / MainMenuForm.ScreenAdjustMentFactor));
        }



        /// <summary>
        /// Point is a value type, so only this method's copy changes and the caller's point stays
        /// as it was. X divides by the width factor when the flag is set, and Y always divides by
        /// the screen factor.
        /// </summary>
        internal static Point DownSize(Point pIncoming, bool bWidthAdjust)
        {
            if (bWidthAdjust)
            {
                pIncoming.X = (int)Math.Round((pIncoming.X / MainMenuForm.WidthAdjustmentfactor), 0);
                pIncoming.Y = (int)Math.Round((pIncoming.Y / MainMenuForm.ScreenAdjustMentFactor), 0);
            }
            else
            {
                pIncoming.X = (int)Math.Round((pIncoming.X / MainMenuForm.ScreenAdjustMentFactor), 0);
                pIncoming.Y = (int)Math.Round((pIncoming.Y / MainMenuForm.ScreenAdjustMentFactor), 0);
            }
            return pIncoming;
        }


        /// <summary>
        /// Float variants do no rounding, so fractional results are kept.
        /// </summary>
        internal static float AdjustToScreenSize(this float iIcnoming, bool bWidthAdjust)
        {
            if (bWidthAdjust)
            {
                return MainMenuForm.WidthAdjustmentfactor * (iIcnoming);
            }
            else
            {
                return MainMenuForm.ScreenAdjustMentFactor * (iIcnoming);
            }
        }

        internal static float AdjustToScreenSize(this float iIcnoming)
        {
            return MainMenuForm.ScreenAdjustMentFactor * (iIcnoming);
        }




        /// <summary>
        /// Always uses the screen factor, rounded with halves to even.
        /// </summary>
        internal static int AdjustToScreenSize(this int iIcnoming)
        {
            return (int)Math.Round(MainMenuForm.ScreenAdjustMentFactor * (iIcnoming), 0);
        }

        /// <summary>
        /// Keeps the font's name and style, and only the size is multiplied by the screen factor.
        /// </summary>
        internal static Font AdjustToScreenSize(this Font iIcnoming)
        {
            return FontClass.GetZalriViaFont(iIcnoming.Name, MainMenuForm.ScreenAdjustMentFactor * (iIcnoming.Size), iIcnoming.Style);
        }

        /// <summary>
        /// Scales all four components by the screen factor, without rounding.
        /// </summary>
        internal static RectangleF AdjustToScreenSize(this RectangleF iIcnoming)
        {
            return new RectangleF(iIcnoming.X * MainMenuForm.ScreenAdjustMentFactor, iIcnoming.Y * MainMenuForm.ScreenAdjustMentFactor, iIcnoming.Width * MainMenuForm.ScreenAdjustMentFactor
                , iIcnoming.Height * MainMenuForm.ScreenAdjustMentFactor);
        }

        /// <summary>
        /// Each component is rounded on its own, so the scaled right edge can differ by one pixel
        /// from the rounded scaled original edge. Example: with a factor of 1.5, X 1 and Width 1
        /// both become 2, so the right edge is 4, where 2 × 1.5 would give 3.
        /// </summary>
        internal static Rectangle AdjustToScreenSize(this Rectangle iIcnoming, AdjustMentType bAdjustToWidth)
        {
            switch (bAdjustToWidth)
            {
                case AdjustMentType.Regular:
                    {
                        return new Rectangle((int)Math.Round((iIcnoming.X * MainMenuForm.ScreenAdjustMentFactor), 0)
                        , (int)Math.Round((iIcnoming.Y * MainMenuForm.ScreenAdjustMentFactor), 0)
                        , (int)Math.Round((iIcnoming.Width * MainMenuForm.ScreenAdjustMentFactor), 0)
                        , (int)Math.Round((iIcnoming.Height * MainMenuForm.ScreenAdjustMentFactor), 0));
                    }
                // The position stays as given and only the size is scaled.
                case AdjustMentType.NotLocation:
                    {
                        return new Rectangle(iIcnoming.X
                            , iIcnoming.Y
                            , (int)Math.Round((iIcnoming.Width * MainMenuForm.ScreenAdjustMentFactor), 0)
                            , (int)Math.Round((iIcnoming.Height * MainMenuForm.ScreenAdjustMentFactor), 0));
                    }
                case AdjustMentType.Width:
                    {
                        return new Rectangle((int)Math.Round((iIcnoming.X * MainMenuForm.ScreenAdjustMentFactor), 0)
                           , (int)Math.Round((iIcnoming.Y * MainMenuForm.ScreenAdjustMentFactor), 0)
                           , (int)Math.Round((iIcnoming.Width * MainMenuForm.WidthAdjustmentfactor), 0)
                           , (int)Math.Round((iIcnoming.Height * MainMenuForm.ScreenAdjustMentFactor), 0));
                    }
                case AdjustMentType.LocationAndWidth:
                    {
                        return new Rectangle((int)Math.Round((iIcnoming.X * MainMenuForm.WidthAdjustmentfactor), 0)
                           , (int)Math.Round((iIcnoming.Y * MainMenuForm.ScreenAdjustMentFactor), 0)
                           , (int)Math.Round((iIcnoming.Width * MainMenuForm.WidthAdjustmentfactor), 0)
                           , (int)Math.Round((iIcnoming.Height * MainMenuForm.ScreenAdjustMentFactor), 0));
                    }
                case AdjustMentType.Location:
                    {
                        return new Rectangle((int)Math.Round((iIcnoming.X * MainMenuForm.WidthAdjustmentfactor), 0)
                          , (int)Math.Round((iIcnoming.Y * MainMenuForm.ScreenAdjustMentFactor), 0)
                          , (int)Math.Round((iIcnoming.Width * MainMenuForm.ScreenAdjustMentFactor), 0)
                          , (int)Math.Round((iIcnoming.Height * MainMenuForm.ScreenAdjustMentFactor), 0));
                    }
                default:
                    {
                        return new Rectangle((int)Math.Round((iIcnoming.X * MainMenuForm.ScreenAdjustMentFactor), 0)
                           , (int)Math.Round((iIcnoming.Y * MainMenuForm.ScreenAdjustMentFactor), 0)
                           , (int)Math.Round((iIcnoming.Width * MainMenuForm.ScreenAdjustMentFactor), 0)
                           , (int)Math.Round((iIcnoming.Height * MainMenuForm.ScreenAdjustMentFactor), 0));
                    }
            }

        }

        /// <summary>
        /// Same choices as the Rectangle overload without rounding, except that NotLocation shares
        /// the Regular branch and so scales X and Y too.
        /// </summary>
        internal static RectangleF AdjustToScreenSize(this RectangleF iIcnoming, AdjustMentType bAdjustToWidth)
        {
            switch (bAdjustToWidth)
            {
                case AdjustMentType.Regular:
                case AdjustMentType.NotLocation:
                    {
                        return new RectangleF(iIcnoming.X * MainMenuForm.ScreenAdjustMentFactor, iIcnoming.Y * MainMenuForm.ScreenAdjustMentFactor
                        , iIcnoming.Width * MainMenuForm.ScreenAdjustMentFactor, iIcnoming.Height * MainMenuForm.ScreenAdjustMentFactor);
                    }
                case AdjustMentType.Width:
                    {
                        return new RectangleF(iIcnoming.X * MainMenuForm.ScreenAdjustMentFactor
                        , iIcnoming.Y * MainMenuForm.ScreenAdjustMentFactor
                        , iIcnoming.Width * MainMenuForm.WidthAdjustmentfactor
                        , iIcnoming.Height * MainMenuForm.ScreenAdjustMentFactor);
                    }
                case AdjustMentType.LocationAndWidth:
                    {
                        return new RectangleF(iIcnoming.X * MainMenuForm.WidthAdjustmentfactor
                        , iIcnoming.Y * MainMenuForm.ScreenAdjustMentFactor
                        , iIcnoming.Width * MainMenuForm.WidthAdjustmentfactor
                        , iIcnoming.Height * MainMenuForm.ScreenAdjustMentFactor);
                    }
                case AdjustMentType.Location:
                    {
                        return new RectangleF(iIcnoming.X * MainMenuForm.WidthAdjustmentfactor
                        , iIcnoming.Y * MainMenuForm.ScreenAdjustMentFactor
                        , iIcnoming.Width * MainMenuForm.ScreenAdjustMentFactor
                        , iIcnoming.Height * MainMenuForm.ScreenAdjustMentFactor);
                    }
                default:
                    {
                        return new RectangleF(iIcnoming.X * MainMenuForm.ScreenAdjustMentFactor
                        , iIcnoming.Y * MainMenuForm.ScreenAdjustMentFactor
                        , iIcnoming.Width * MainMenuForm.ScreenAdjustMentFactor, iIcnoming.Height * MainMenuForm.ScreenAdjustMentFactor);
                    }
            }

        }

        /// <summary>
        /// With the flag set, width uses the width factor; height always uses the screen factor.
        /// </summary>
        internal static Size AdjustToScreenSize(this Size iIcnoming, bool bAdjustToWidth)
        {
            if (bAdjustToWidth)
            {
                return new Size((int)Math.Round((iIcnoming.Width * MainMenuForm.WidthAdjustmentfactor), 0)
                    , (int)Math.Round((iIcnoming.Height * MainMenuForm.ScreenAdjustMentFactor), 0));
            }
            else
            {
                return new Size((int)Math.Round((iIcnoming.Width * MainMenuForm.ScreenAdjustMentFactor), 0)
             , (int)Math.Round((iIcnoming.Height * MainMenuForm.ScreenAdjustMentFactor), 0));
            }
        }

        internal static Point AdjustToScreenSize(this Point iIcnoming, bool bAdjustToWidth)
        {
            if (bAdjustToWidth)
            {
                return new Point((int)Math.Round((iIcnoming.X * MainMenuForm.WidthAdjustmentfactor), 0)
                 , (int)Math.Round((iIcnoming.Y * MainMenuForm.ScreenAdjustMentFactor), 0));


            }
            else
            {
                return new Point((int)Math.Round((iIcnoming.X * MainMenuForm.ScreenAdjustMentFactor), 0)
                  , (int)Math.Round((iIcnoming.Y * MainMenuForm.ScreenAdjustMentFactor), 0));
            }
        }


        /// <summary>
        /// Keeps X and sets Y to the control's bottom plus a scaled 10. Example: with a factor of
        /// 1.5, Y 40 and height 20 give 40 + 20 + 15 = 75.
        /// </summary>
        internal static Point GetLocationBelowControl(Control control)
        {
            Point pTemp = control.Location;
            return new Point(pTemp.X, (control.Location.Y + control.Height + SizeAndLocationClass.AdjustToScreenSize(10)));
        }

        /// <summary>
        /// Returns the top-left point that centres the measured string in the rectangle. Example: a
        /// 100 × 40 rectangle at the origin with 30 × 10 text gives (35, 15).
        /// </summary>
        internal static Point DrawInMiddle(Rectangle rectangle, Font font, Graphics graphics, string sToAdd)
        {
            return new Point((int)Math.Round((rectangle.X + (rectangle.Width / 2F)) - (graphics.MeasureString(sToAdd, font).Width / 2F), 0),
                (int)Math.Round((rectangle.Y + (rectangle.Height / 2F)) - (graphics.MeasureString(sToAdd, font).Height / 2F), 0));
        }

        /// <summary>
        /// Both dimensions go through the rounded integer overload, which uses the screen factor.
        /// </summary>
        internal static Size AdjustToScreenSize(this Size size)
        {
            return new Size(AdjustToScreenSize(size.Width), AdjustToScreenSize(size.Height));
        }

        /// <summary>
        /// Declared without this, so it is not an extension method; it scales both coordinates by
        /// the screen factor.
        /// </summary>
        internal static Point AdjustToScreenSize(Point point)
        {
            return AdjustToScreenSize(point, false);
        }

        /// <summary>
        /// Subtracts the given control's own height and a scaled 5 from its Y. Example: with a
        /// factor of 1, Y 100 and height 20 give 75.
        /// </summary>
        internal static Point GetLocationAboveControl(Control control)
        {
            Point pTemp = control.Location;
            return new Point(pTemp.X, (control.Location.Y - control.Height - SizeAndLocationClass.AdjustToScreenSize(5)));
        }
    }
}
