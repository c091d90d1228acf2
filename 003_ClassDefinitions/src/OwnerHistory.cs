/*
 * Holds only a nested enum of reasons for an ownership change.
 */
namespace ClassDefinitions
{
    public class OwnerHistory
    {
        public enum ReasonForChange
        {
            FirstTimeRegisteredByConnecting =1,
            WhenChangingLicense =2
        }

    }
}
