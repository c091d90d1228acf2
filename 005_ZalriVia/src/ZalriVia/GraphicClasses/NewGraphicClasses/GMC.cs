/*
 * Bundles the helper objects for buttons, drawn text, picture boxes, window settings, bitmaps,
 * calculators and strings, so forms reach them through one member, as in
 * mainMenuForm.gmc.windowMet.
 */
namespace ZalriVia.GraphicClasses.NewGraphicClasses
{
    class GMC
    {
         internal ButtonSettingsMethods buttonMet;
         internal DrawStringMethods drawStringMet;
         internal PictureBoxSettingsMethods pictureBoxMet; 
         internal WindowSettingsMethods windowMet;
         internal GraphicAndBitmapMethods graphBitmapMet;
         internal CalculatorMethods calculatorMet;
         internal GetStringMethods getStringsMethods;
           

         /// <summary>
         /// Every helper gets the same MainMenuForm. The text-strings argument is not stored or
         /// passed on.
         /// </summary>
         internal GMC(MainMenuForm mainMenuForm, ZalriVia.LanguageTextStrings.AllTextStrings allTextStringsIncoming)
        {
            buttonMet = new ButtonSettingsMethods(mainMenuForm);
            drawStringMet = new DrawStringMethods(mainMenuForm);
            pictureBoxMet = new PictureBoxSettingsMethods(mainMenuForm);
            windowMet = new WindowSettingsMethods(mainMenuForm);
            graphBitmapMet = new GraphicAndBitmapMethods(mainMenuForm);
            calculatorMet = new CalculatorMethods(mainMenuForm);
            getStringsMethods = new GetStringMethods(mainMenuForm);
            
        }
    }
}
