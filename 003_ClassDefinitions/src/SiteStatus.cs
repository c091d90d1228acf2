/*
 * Site states; Finished is zero, so it is the default.
 */
namespace ClassDefinitions
{
    public enum SiteStatus
    {
        Finished = 0,
        Active = 1,
        OnHold = 2
    }
}
