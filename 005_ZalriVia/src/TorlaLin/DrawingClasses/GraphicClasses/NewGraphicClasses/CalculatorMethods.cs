/*
 * Creates Calculator objects with fixed constructor arguments for each kind of value entry, and
 * works out screen-scaled size and position values. The factory methods share no state. Each one
 * reads the main menu from the form it is given. The stored main menu is read only by the panel
 * location calculation, for button width and spacing.
 */
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia;


namespace TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses {
    public class CalculatorMethods {

        /// <summary>
        /// Set once at construction and read only in CalcPanelLocation, through its graphic
        /// parameters.
        /// </summary>
        MainMenuForm mainMenuForm;

        public CalculatorMethods(MainMenuForm mainMenuFormIncoming) {
            mainMenuForm = mainMenuFormIncoming;
        }

         
        /// <summary>
        /// Multiplies a fixed 250 by 60 base size by the static screen adjustment factor and rounds
        /// each side to whole pixels. With a factor of 1.5 the result is 375 by 90.
        /// </summary>
        public Size TextBitmapSize(ZalriViaForm digFormIncoming) {
            Size s = new Size((int)System.Math.Round(250 * MainMenuForm.ScreenAdjustMentFactor), 
                              (int)System.Math.Round( 60 * MainMenuForm.ScreenAdjustMentFactor));
            return s;               
        }


        /// <summary>
        /// X starts from 640 passed through AdjustToScreenSize with true and then DownSize. It then
        /// steps left by three button widths and three gaps between buttons. Y is fixed at 30, and
        /// the point goes through AdjustToScreenSize once more with false. For example, if the
        /// inner conversion gives 640, a width of 50 and a gap of 5 put x at 475 before the final
        /// adjustment.
        /// </summary>
        public Point CalcPanelLocation(ZalriViaForm digFormIncoming,bool bWithPlussMinus) {
            return SizeAndLocationClass.AdjustToScreenSize(new Point(SizeAndLocationClass.DownSize(SizeAndLocationClass.AdjustToScreenSize(640, true)) -
                                                           3 * mainMenuForm.graphicParameters.CalculatorButtonWidth -
                                                           3 * mainMenuForm.graphicParameters.CalculatorButtonHorizontalDistanceBeetweenButtons, 30), false);                                                           
        }


        /// <summary>
        /// Uses the constructor that takes two flags and two numbers. It differs from the large
        /// value variant only in the first number, 1 here against 3 there.
        /// </summary>
        public Calculator GetMeterPlussMinusCalculator(ZalriViaForm zalriViaFormIncoming) {
            return new Calculator(zalriViaFormIncoming,
                                  true,
                                  false,
                                  1,
                                  3,
                                  zalriViaFormIncoming.mainMenuForm);
        }


        public Calculator GetLargeValueMeterPlussMinusCalculator(ZalriViaForm zalriViaFormIncoming) {
              return new Calculator(zalriViaFormIncoming,
                                    true,
                                    false,
                                    3,
                                    3,
                                    zalriViaFormIncoming.mainMenuForm);
        }


        /// <summary>
        /// Uses the constructor that takes two numbers. The angle, scale, serial, frequency and
        /// percent factories below differ from one another only in those two numbers.
        /// </summary>
        public Calculator GetLargeValuePlussMinusAngleCalculator(ZalriViaForm zalriViaFormIncoming) {
            return new Calculator(zalriViaFormIncoming,
                                  2,
                                  15,
                                  zalriViaFormIncoming.mainMenuForm);
        }


        public Calculator GetSerialCalculator(ZalriViaForm zalriViaFormIncoming) {
          return new Calculator(zalriViaFormIncoming,
                                1,
                                0,
                                zalriViaFormIncoming.mainMenuForm);
        }


        public Calculator GetScaleFactorCalculator(ZalriViaForm zalriViaFormIncoming) {
          return new Calculator(zalriViaFormIncoming,
                                6,
                                15,
                                zalriViaFormIncoming.mainMenuForm);
        }


        public Calculator GetFrequencyInMhzCalculator(ZalriViaForm zalriViaFormIncoming) {
          return new Calculator(zalriViaFormIncoming,
                                9,
                                6,
                                zalriViaFormIncoming.mainMenuForm);
        }


        public Calculator GetScaleFactorCalculatorHelmert(ZalriViaForm zalriViaFormIncoming) {
            return new Calculator(zalriViaFormIncoming,
                                  8,
                                  15,
                                  zalriViaFormIncoming.mainMenuForm);
        }


        /// <summary>
        /// Same arguments as the plus minus meter calculator, except that the first flag is false
        /// here.
        /// </summary>
        public Calculator GetRegularMeterCalculator(ZalriViaForm zalriViaFormIncoming) {
            return new Calculator(zalriViaFormIncoming,
                                  false,
                                  false,
                                  1,
                                  3,
                                  zalriViaFormIncoming.mainMenuForm); 
        }
        
        /// <summary>
        /// Shares its first number, 5, with GetAngleCalculatorNoComma and differs only in the
        /// second, 3 here against 0 there.
        /// </summary>
        public Calculator GetRegularAngleCalculator(ZalriViaForm zalriViaFormIncoming) {
            return new Calculator(zalriViaFormIncoming,
                                  5,
                                  3,
                                  zalriViaFormIncoming.mainMenuForm);
        }


        public Calculator GetAngleCalculatorNoComma(ZalriViaForm zalriViaFormIncoming) {
            return new Calculator(zalriViaFormIncoming,
                                  5,
                                  0,
                                  zalriViaFormIncoming.mainMenuForm);
        }


        /// <summary>
        /// Uses 2 as its first number, like the large value plus minus angle calculator, but passes
        /// 3 as the second where that one passes 15.
        /// </summary>
        public Calculator GetRegularPlussMinusAngleCalculator(ZalriViaForm zalriViaFormIncoming) {
            return new Calculator(zalriViaFormIncoming,
                                  2,
                                  3,
                                  zalriViaFormIncoming.mainMenuForm);
        }

        public Calculator GetRegularArcSecondPlussMinusAngleCalculator(ZalriViaForm zalriViaFormIncoming) {
            return new Calculator(zalriViaFormIncoming,
                                  7,
                                  10,
                                  zalriViaFormIncoming.mainMenuForm);
        }

        public Calculator GetPlussMinusPercentCalculator(ZalriViaForm zalriViaFormIncoming) {
          return new Calculator(zalriViaFormIncoming,
                                3,
                                3,
                                zalriViaFormIncoming.mainMenuForm);
        }

    }
}
