/*
 * Static helpers that place and size WinForms controls relative to other controls and to the
 * primary screen, and scale layout values by two static factors read from MainMenuForm at each
 * call. ScreenAdjustMentFactor scales values in general. WidthAdjustmentfactor is used instead for
 * horizontal values when a flag or AdjustMentType asks for it. Integer results are rounded with
 * Math.Round's default to-even rule, and DownSize divides by the same factors to reverse the
 * scaling. The text helpers measure strings with a Graphics created from a small throwaway bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses
{
    public static class SizeAndLocationClass
    {
        /// <summary>
        /// Unscaled gap, subtracted twice in GetSizeAboveButtonsAndBelowControl. The location
        /// helpers below use scaled gaps instead.
        /// </summary>
        static readonly int verticalDistanceNextControl = 5;

        public static Point GetLocationAlignedRightUnderControl(Control controlToBeAligned, Control controlToReference)
        {
            // The right edges line up. A reference at X=100 with width 200 and an aligned control
            // of width 80 gives X=220. Y comes from GetLocationBelowControl.
            Point pnt = new Point(controlToReference.Location.X + controlToReference.Width - controlToBeAligned.Width, GetLocationBelowControl(controlToReference).Y);
            return pnt;
        }

        public static Size GetSizeAboveButtonsAndBelowControl(Control upperControl, Control downControl)
        {
            // Width starts from the screen-based rectangle and loses the upper control's X once
            // per side, so with a 1920-wide screen and X=10 it becomes 1890-20=1870.
            Rectangle rec = GetRectangleAboveButtons();
            rec.Width = rec.Width - 2 * upperControl.Location.X;
            // The height is the free space between the upper control's bottom edge and the lower
            // control's top, minus the gap on each side. Upper Y=20 with height 30 and lower Y=300
            // gives 300-20-30-10=240.
            rec.Height = downControl.Location.Y - upperControl.Location.Y - upperControl.Height - 2 * verticalDistanceNextControl;
            return rec.Size;

        }

        public static Size GetSizeAdjustedForFontAndText(Control labelDPText)
        {
            // The bitmap only supplies a Graphics for MeasureString. Its size does not limit the
            // measurement.
            var g1 = Graphics.FromImage(new Bitmap(10, 10));
            // Each measured dimension is rounded and padded by 5. A measurement of 73.6 by 15.2
            // gives a size of 79 by 20.
            return new Size((Int32)Math.Round(g1.MeasureString(labelDPText.Text, labelDPText.Font).Width, 0) + 5, (Int32)Math.Round(g1.MeasureString(labelDPText.Text, labelDPText.Font).Height, 0) + 5);
        }

        /// <summary>
        /// Returns Vertical when the measured text height reaches or exceeds the control's height,
        /// so an exact fit also gets a scrollbar. MeasureString is given no layout width here, so
        /// only explicit line breaks add height.
        /// </summary>
        public static ScrollBars GetVerticalScrollBarsIfNeeded(Control control)
        {
            //tekst heeft rollen nodig
            if (Graphics.FromImage(new Bitmap(10, 10)).MeasureString(control.Text, control.Font).Height >= control.Height)
            {
                return ScrollBars.Vertical;
            }
            else
            {
                return ScrollBars.None;
            }
        }

        public static Rectangle GetRectangleAboveButtons()
        {
            // The rectangle starts at (10,0) and uses the full screen bounds less 30 in width and
            // 40 in height. A 1920x1080 screen gives 1890x1040.
            return new Rectangle(10, 0, Screen.PrimaryScreen.Bounds.Width - 30, Screen.PrimaryScreen.Bounds.Height - 40);
        }


        #region sizes
        /// <summary>
        /// Chooses which fields use WidthAdjustmentfactor in the rectangle overloads. Width
        /// switches only the width, Location only X, and LocationAndWidth both. NotLocation keeps X
        /// and Y unscaled, but only in the Rectangle overload. Regular and any other value scale
        /// everything by ScreenAdjustMentFactor.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum AdjustMentType
        {
            Regular,
            Width,
            LocationAndWidth,
            Location,
            NotLocation,
        }

        public static Int32 AdjustToScreenSize(Int32 iIcnoming, Boolean bWidthAdjust)
        {
            if (bWidthAdjust)
            {
                // Rounding is to even, so with a factor of 1.25 an input of 10 gives 12.5, which
                // becomes 12.
                return (Int32)Math.Round(TorlaLin.Forms.MainMenu.MainMenuForm.WidthAdjustmentfactor * iIcnoming);
            }
            else
            {
                return (Int32)Math.Round(TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor * iIcnoming);
            }
        }

        /// <summary>
        /// Reverses the single-argument Int32 scaling. With a factor of 1.25, 25 becomes 20.
        /// </summary>
        public static Int32 DownSize(Int32 iIncoming)
        {
            return (Int32)Math.Round((iIncoming / TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor));
        }

        /// <summary>
        /// Point is a struct, so assigning to pIncoming changes only this copy and the caller's
        /// value stays as it was.
        /// </summary>
        public static Point DownSize(Point pIncoming, Boolean bWidthAdjust)
        {
            if (bWidthAdjust)
            {
                pIncoming.X = (Int32)Math.Round(pIncoming.X / TorlaLin.Forms.MainMenu.MainMenuForm.WidthAdjustmentfactor, 0);
                // Y is always divided by ScreenAdjustMentFactor, matching
                // AdjustToScreenSize(Point, bool).
                pIncoming.Y = (Int32)Math.Round(pIncoming.Y / TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor, 0);
                return pIncoming;
            }
            else
            {
                pIncoming.X = (Int32)Math.Round((pIncoming.X / TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0);
                pIncoming.Y = (Int32)Math.Round((pIncoming.Y / TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0);
                return pIncoming;
            }
        }

        /// <summary>
        /// The Single overloads return the product unrounded.
        /// </summary>
        public static Single AdjustToScreenSize(Single iIcnoming, Boolean bWidthAdjust)
        {
            if (bWidthAdjust)
            {
                return TorlaLin.Forms.MainMenu.MainMenuForm.WidthAdjustmentfactor * iIcnoming;
            }
            else
            {
                return TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor * iIcnoming;
            }
        }

        public static Single AdjustToScreenSize(Single iIcnoming)
        {
            return TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor * iIcnoming;
        }

        /// <summary>
        /// Always uses ScreenAdjustMentFactor. GetLocationBelowControl, GetLocationAboveControl and
        /// the one-argument Size overload depend on it.
        /// </summary>
        public static Int32 AdjustToScreenSize(Int32 iIcnoming)
        {
            return (Int32)Math.Round(TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor * iIcnoming, 0);
        }

        public static Font AdjustToScreenSize(Font iIcnoming)
        {
            // Returns a font from FontClass.GetZalriViaFont with the same name and style, and its
            // size multiplied by ScreenAdjustMentFactor.
            return FontClass.GetZalriViaFont(iIcnoming.Name, (Single)(TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor * iIcnoming.Size), iIcnoming.Style);
        }

        public static RectangleF AdjustToScreenSize(RectangleF iIcnoming)
        {
            return new RectangleF(iIcnoming.X * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor, iIcnoming.Y * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor, iIcnoming.Width * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor, iIcnoming.Height * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor);
        }

        public static Rectangle AdjustToScreenSize(Rectangle iIcnoming, AdjustMentType bAdjustToWidth)
        {
            switch (bAdjustToWidth)
            {
                case AdjustMentType.Regular:
                // Unlisted enum values fall through to this branch and are scaled like Regular.
                default:
                    return new Rectangle((Int32)Math.Round((iIcnoming.X * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0),
                                         (Int32)Math.Round((iIcnoming.Y * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0),
                                         (Int32)Math.Round((iIcnoming.Width * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0),
                                         (Int32)Math.Round((iIcnoming.Height * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0));
                case AdjustMentType.NotLocation:
                    {
                        // X and Y are copied unchanged, and only the size is scaled.
                        return new Rectangle(iIcnoming.X,
                                             iIcnoming.Y,
                                             (Int32)Math.Round((iIcnoming.Width * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0),
                                             (Int32)Math.Round((iIcnoming.Height * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0));
                    }
                case AdjustMentType.Width:
                    {
                        return new Rectangle((Int32)Math.Round((iIcnoming.X * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0),
                                             (Int32)Math.Round((iIcnoming.Y * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0),
                                             (Int32)Math.Round((iIcnoming.Width * TorlaLin.Forms.MainMenu.MainMenuForm.WidthAdjustmentfactor), 0),
                                             (Int32)Math.Round((iIcnoming.Height * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0));
                    }
                case AdjustMentType.LocationAndWidth:
                    {
                        return new Rectangle((Int32)Math.Round((iIcnoming.X * TorlaLin.Forms.MainMenu.MainMenuForm.WidthAdjustmentfactor), 0),
                                             (Int32)Math.Round((iIcnoming.Y * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0),
                                             (Int32)Math.Round((iIcnoming.Width * TorlaLin.Forms.MainMenu.MainMenuForm.WidthAdjustmentfactor), 0),
                                             (Int32)Math.Round((iIcnoming.Height * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0));
                    }
                case AdjustMentType.Location:
                    {
                        // Only X takes the width factor here, while Width stays on the screen
                        // factor.
                        return new Rectangle((Int32)Math.Round((iIcnoming.X * TorlaLin.Forms.MainMenu.MainMenuForm.WidthAdjustmentfactor), 0),
                                             (Int32)Math.Round((iIcnoming.Y * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0),
                                             (Int32)Math.Round((iIcnoming.Width * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0),
                                             (Int32)Math.Round((iIcnoming.Height * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0));
                    }
            }
        }

        public static RectangleF AdjustToScreenSize(RectangleF iIcnoming, AdjustMentType bAdjustToWidth)
        {
            switch (bAdjustToWidth)
            {
                case AdjustMentType.Regular:
                // This overload has no NotLocation case, so NotLocation lands here and scales all
                // four fields.
                default:
                    return new RectangleF(iIcnoming.X * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor,
                                          iIcnoming.Y * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor,
                                          iIcnoming.Width * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor,
                                          iIcnoming.Height * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor);
                case AdjustMentType.Width:
                    {
                        return new RectangleF(iIcnoming.X * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor,
                                              iIcnoming.Y * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor,
                                              iIcnoming.Width * TorlaLin.Forms.MainMenu.MainMenuForm.WidthAdjustmentfactor,
                                              iIcnoming.Height * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor);
                    }
                case AdjustMentType.LocationAndWidth:
                    {
                        return new RectangleF(iIcnoming.X * TorlaLin.Forms.MainMenu.MainMenuForm.WidthAdjustmentfactor,
                                              iIcnoming.Y * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor,
                                              iIcnoming.Width * TorlaLin.Forms.MainMenu.MainMenuForm.WidthAdjustmentfactor,
                                              iIcnoming.Height * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor);
                    }
                case AdjustMentType.Location:
                    {
                        return new RectangleF(iIcnoming.X * TorlaLin.Forms.MainMenu.MainMenuForm.WidthAdjustmentfactor,
                                              iIcnoming.Y * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor,
                                              iIcnoming.Width * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor,
                                              iIcnoming.Height * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor);
                    }
            }
        }

        public static Size AdjustToScreenSize(Size iIcnoming, Boolean bAdjustToWidth)
        {
            if (bAdjustToWidth)
            {
                // Height always uses ScreenAdjustMentFactor, whichever way the flag is set.
                return new Size((Int32)Math.Round((iIcnoming.Width * TorlaLin.Forms.MainMenu.MainMenuForm.WidthAdjustmentfactor), 0), (Int32)Math.Round((iIcnoming.Height * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0));
            }
            else
            {
                return new Size((Int32)Math.Round((iIcnoming.Width * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0), (Int32)Math.Round((iIcnoming.Height * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0));
            }
        }

        public static Point AdjustToScreenSize(Point iIcnoming, Boolean bAdjustToWidth)
        {
            if (bAdjustToWidth)
            {
                // Y always uses ScreenAdjustMentFactor. Only X switches to the width factor.
                return new Point((Int32)Math.Round((iIcnoming.X * TorlaLin.Forms.MainMenu.MainMenuForm.WidthAdjustmentfactor), 0),
                                 (Int32)Math.Round((iIcnoming.Y * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0));
            }
            else
            {
                return new Point((Int32)Math.Round((iIcnoming.X * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0),
                                 (Int32)Math.Round((iIcnoming.Y * TorlaLin.Forms.MainMenu.MainMenuForm.ScreenAdjustMentFactor), 0));
            }
        }

        #endregion

        #region location 

        public static Point GetLocationBelowControl(Control control)
        {
            // The gap is a scaled 10. With a factor of 1.5, a control at Y=40 with height 25 gives
            // Y=40+25+15=80.
            var p = new Point(control.Location.X, control.Location.Y + control.Height + AdjustToScreenSize(10));
            return p;
        }

        public static Point DrawInMiddle(Rectangle rectangle, Font font, Graphics graphics, string sToAdd)
        {
            // Centres the measured text in the rectangle. For (0,0,200,50) and text measuring 60
            // by 20, the point is (70,15). Text larger than the rectangle gives a point left of or
            // above its origin.
            return new Point((Int32)Math.Round(rectangle.X + rectangle.Width / 2f - graphics.MeasureString(sToAdd, font).Width / 2f, 0),
                             (Int32)Math.Round(rectangle.Y + rectangle.Height / 2f - graphics.MeasureString(sToAdd, font).Height / 2f, 0));
        }


        #endregion

        public static Size AdjustToScreenSize(Size size)
        {
            // Both dimensions are scaled by ScreenAdjustMentFactor, the same result as
            // AdjustToScreenSize(size, false).
            return new Size(AdjustToScreenSize(size.Width), AdjustToScreenSize(size.Height));
        }

        public static Point GetLocationAboveControl(Control control)
        {
            // The new Y is the control's own height plus a scaled 5 above its top. A control at
            // Y=100 with height 30 and a factor of 1 gives 65.
            var p = new Point(control.Location.X, control.Location.Y - control.Height - AdjustToScreenSize(5));
            return p;
        }
    }
}
