/*
 * Holds the result that SearchForProgramUpdates passes to the supervisor once the helper
 * acknowledges the replace command; it is created there with the acknowledgement set to true.
 */
namespace TorlaLin.Backup
{
    public class BackupImport_Output
    {
        public bool GetReplaceZalriViaFilesCommandAcknowledged { get; }

        /// <summary>
        /// These two strings start empty and, unlike the acknowledgement, can be set after
        /// construction.
        /// </summary>
        public string NewProgramVersion { get; set; } = "";

        public string NewProgramConfiguration { get; set; } = "";

        /// <summary>
        /// BackupImport_Output.
        /// </summary>
        /// <param name="bReplaceZalriViaFilesCommandAcknowledgedIncoming">The bReplaceZalriViaFilesCommandAcknowledgedIncoming.</param>
        public BackupImport_Output(bool bReplaceZalriViaFilesCommandAcknowledgedIncoming)
        {
            GetReplaceZalriViaFilesCommandAcknowledged = bReplaceZalriViaFilesCommandAcknowledgedIncoming;
        }
    }
}
