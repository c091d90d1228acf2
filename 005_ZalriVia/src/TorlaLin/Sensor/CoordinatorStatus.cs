using System.Reflection; //needed to access obfuscation attribute.


namespace TorlaLin.Sensor
{
    /// <summary>
    /// enum in companion to the <see cref="CommunicationCoordinator"/> class will gives the user a clue about where the 
    /// opening action for that component stands. 
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum CoordinatorStatus
    {
        /// <summary>
        /// Zero is the enum's default, so an unassigned status field reads as a failed open, not as
        /// not yet opened.
        /// </summary>
        TriedToOpenButFailed = 0,
        Opened =1,
        NotYetOpened = 2
    }
}
