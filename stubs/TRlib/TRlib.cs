// Stand-in for the Danish transformation library (TRlib): the program opens one for a System 34
// projection by its name. The library's transformation tables are not to be had here, so the
// stand-in holds the name it was opened with and offers no transformation.
public class TRlib
{
    public TRlib(string sProjectionName)
    {
        ProjectionName = sProjectionName;
    }

    public string ProjectionName { get; }
}
