namespace ZalriVia.LanguageTextStrings
{
    partial class AllTextStrings
    {
        #region Found in T3, AirToolsForm

        #endregion
    }
}
