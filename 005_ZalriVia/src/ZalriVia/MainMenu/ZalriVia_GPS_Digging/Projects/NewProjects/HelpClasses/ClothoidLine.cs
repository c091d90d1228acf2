/*
 * Holds a named alignment as growable arrays of clothoid parameters and vertical parameters, both
 * empty when created with a name.
 */
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses
{
    struct ClothoidLine
    {
        internal ClothoidParams[] clothoidParams;
        internal string sName;

        internal VerticalParams[] verticalParams;



        internal ClothoidLine(string sNameIncoming)
        {
            sName = sNameIncoming;
            clothoidParams = new ClothoidParams[0];
            verticalParams = new VerticalParams[0];
        }


    }
}
