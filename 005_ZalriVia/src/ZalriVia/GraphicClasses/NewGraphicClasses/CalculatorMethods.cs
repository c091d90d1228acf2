/*
 * Produces calculator input panels and their sizing for forms. Each Get method builds a Calculator
 * from the incoming form, that form's mainMenuForm, and a fixed set of arguments, so callers
 * choose a configuration by method name rather than by passing numbers. The stored mainMenuForm is
 * used only for the layout values in CalcPanelLocation. The Get methods ignore it and read the
 * incoming form's own mainMenuForm instead.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using ZalriVia.GraphicClasses;
using ObsaLin.NOKControls;
using ZalriVia.MainMenu;
using ObsaLin.Controls;

using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.GraphicClasses.NewGraphicClasses
{
    class CalculatorMethods
    {

        /// <summary>
        /// Read only by CalcPanelLocation, for the button width and the spacing between buttons.
        /// </summary>
        private MainMenuForm mainMenuForm;

        internal CalculatorMethods(MainMenuForm mainMenuFormIncoming)
        {
            this.mainMenuForm = mainMenuFormIncoming;
        }

        internal Size TextBitmapSize(ZalriViaForm digFormIncoming)
        {
            // Scales a 250 by 60 base size by the global screen factor and rounds each side. With
            // a factor of 1.5 this gives Math.Round(375.0) = 375 and Math.Round(90.0) = 90.
            return new Size((int)System.Math.Round(250.0f * MainMenuForm.ScreenAdjustMentFactor, 0), (int)System.Math.Round(60f * MainMenuForm.ScreenAdjustMentFactor, 0));
        }

        internal Point CalcPanelLocation(ZalriViaForm digFormIncoming, bool bWithPlussMinus)
        {
            if (bWithPlussMinus == true)
            {
                // The x value is the screen-adjusted and then downsized 640, minus three button
                // widths and three gaps. If that round trip yields 640, with a width of 60 and a
                // gap of 10, x = 640 - 180 - 30 = 430. The point (x, 30) is then screen-adjusted
                // as a whole.
                return SizeAndLocationClass.AdjustToScreenSize(new Point(SizeAndLocationClass.DownSize(SizeAndLocationClass.AdjustToScreenSize(640, true)) - 3 * mainMenuForm.graphicParameters.CalculatorButtonWidth -
                                                                                                                3 * mainMenuForm.graphicParameters.CalculatorButtonHorizontalDistanceBeetweenButtons, 30), false);
            }
            else
            {
                // Computed from the same expression as the other branch.
                return SizeAndLocationClass.AdjustToScreenSize(new Point(SizeAndLocationClass.DownSize(SizeAndLocationClass.AdjustToScreenSize(640, true)) - 3 * mainMenuForm.graphicParameters.CalculatorButtonWidth -
                                                                                                                3 * mainMenuForm.graphicParameters.CalculatorButtonHorizontalDistanceBeetweenButtons, 30), false);
            }
        }

        internal Calculator GetMeterPlussMinusCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            // This overload takes two flags and two integers. It differs from
            // GetLargeValueMeterPlussMinusCalculator only in its third argument, 1 instead of 3.
            return new Calculator(zalriViaFormIncoming, true, false, 1, 3, zalriViaFormIncoming.mainMenuForm);
        }

        internal Calculator GetLargeValueMeterPlussMinusCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            return new Calculator(zalriViaFormIncoming, true, false, 3, 3, zalriViaFormIncoming.mainMenuForm);
        }

        internal Calculator GetLargeValuePlussMinusAngleCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            // Uses the overload without flags: one integer, a second integer, then the main menu
            // form.
            return new Calculator(zalriViaFormIncoming, 2, 15, zalriViaFormIncoming.mainMenuForm);
        }

        internal Calculator GetSerialCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            return new Calculator(zalriViaFormIncoming, 1, 0, zalriViaFormIncoming.mainMenuForm);
        }

        internal Calculator GetScaleFactorCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            return new Calculator(zalriViaFormIncoming, 6, 15, zalriViaFormIncoming.mainMenuForm);
        }

        internal Calculator GetFrequencyInMhzCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            // The first argument comes from casting a ScreenInputType member, not from a literal.
            return new Calculator(zalriViaFormIncoming, (int)ScreenInputType.FrequencyInMhz, 6, zalriViaFormIncoming.mainMenuForm);
        }

        internal Calculator GetScaleFactorCalculatorHelmert(ZalriViaForm zalriViaFormIncoming)
        {
            return new Calculator(zalriViaFormIncoming, 8, 15, zalriViaFormIncoming.mainMenuForm);
        }
        internal Calculator GetRegularMeterCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            // Same arguments as GetMeterPlussMinusCalculator except that the first flag is false.
            return new Calculator(zalriViaFormIncoming, false, false, 1, 3, zalriViaFormIncoming.mainMenuForm);
        }

        internal Calculator GetRegularAngleCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            return new Calculator(zalriViaFormIncoming, 5, 3, zalriViaFormIncoming.mainMenuForm);
        }

        internal Calculator GetAngleCalculatorNoComma(ZalriViaForm zalriViaFormIncoming)
        {
            // Differs from GetRegularAngleCalculator only in its second integer, 0 instead of 3.
            return new Calculator(zalriViaFormIncoming, 5, 0, zalriViaFormIncoming.mainMenuForm);
        }

        internal Calculator GetRegularPlussMinusAngleCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            return new Calculator(zalriViaFormIncoming, 2, 3, zalriViaFormIncoming.mainMenuForm);
        }

        internal Calculator GetRegularArcSecondPlussMinusAngleCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            // Like GetFrequencyInMhzCalculator, it passes a ScreenInputType member cast to int as
            // the first integer.
            return new Calculator(zalriViaFormIncoming, (int)ScreenInputType.ArcSecondWithPlussMinusValueUpTo99, 10, zalriViaFormIncoming.mainMenuForm);
        }


        internal Calculator GetPlussMinusPercentCalculator(ZalriViaForm zalriViaFormIncoming)
        {
            return new Calculator(zalriViaFormIncoming, 3, 3, zalriViaFormIncoming.mainMenuForm);
        }
    }
}
