/*
 * Screen layouts, with SplitScreen rather than Normal as the default zero value.
 */
namespace ZalriVia.DrawingClasses
{
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum TypeOfScreen
    {
        SplitScreen,
        Normal,
        SideView
    }

}
