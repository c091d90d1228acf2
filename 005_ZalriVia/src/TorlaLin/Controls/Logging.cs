using TorlaLin.Forms.MainMenu;
using ZalriVia.Common.Logging;

namespace TorlaLin.Controls
{
    /// <summary>
    /// Writes what the operator did with a control to the program log (ZalriVia.Common.Logging):
    /// the kind of control, its name and a message.
    /// </summary>
    public static class Logging
    {
        public enum ControlType
        {
            Button
        }

        public enum Name
        {
            NONE
        }

        private static readonly ILog Log = LogFactory.CreateLogger(typeof(Logging));

        public static void LoggingGenericMessage(ControlType controlType, Name name, string message, MainMenuForm mainMenuForm)
        {
            Log.Info(controlType + " " + name + ": " + message);
        }
    }
}
