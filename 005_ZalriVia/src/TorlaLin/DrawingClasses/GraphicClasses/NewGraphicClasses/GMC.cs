/*
 * Groups seven helper objects in public fields and builds them all in its constructor around the
 * same main menu form, so other code reaches every helper through one GMC instance.
 */
using System.Drawing;
using System.Windows.Forms;


using System.Drawing.Imaging;


using Point = System.Drawing.Point;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses
{
    public class GMC
    {
        /// <summary>
        /// These fields are public and writable, so callers can replace any helper after
        /// construction.
        /// </summary>
        public ButtonSettingsMethods buttonMet;
        public DrawStringMethods drawStringMet;
        public PictureBoxSettingsMethods pictureBoxMet;
        public WindowSettingsMethods windowMet;
        public GraphicAndBitmapMethods graphBitmapMet;
        public CalculatorMethods calculatorMet;
        public GetStringMethods getStringsMethods;



        /// <summary>
        /// Every helper receives the same form instance. If any helper's constructor throws, no GMC
        /// is returned.
        /// </summary>
        public GMC(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, TorlaLin.Text.AllTextStrings allTextStringsIncoming  )
        {
            buttonMet = new ButtonSettingsMethods(mainMenuForm);
            drawStringMet = new DrawStringMethods(mainMenuForm);
            pictureBoxMet = new PictureBoxSettingsMethods(mainMenuForm );
            windowMet = new WindowSettingsMethods(mainMenuForm);
            graphBitmapMet = new GraphicAndBitmapMethods(mainMenuForm);
            calculatorMet = new CalculatorMethods(mainMenuForm);
            getStringsMethods = new GetStringMethods(mainMenuForm);
        }
    }
}
