/*
 * Adds to the settings form a private two-value reference mode, Laser or Bucket, that only the
 * form's own code can use.
 */
#region using

using ZalriVia.GraphicClasses;
using ZalriVia.Localization;
using ZalriVia.ToolbarControls;
using ZalriVia.MainMenu.LNDStartupLogin;
using System.Windows.Forms;

#endregion

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    internal partial class DiggingSettingsForm : ZalriViaForm
    {
        #region ReferenceMode enum

        /// <summary>
        /// Laser is listed first, so it is the value any ReferenceMode field holds before it is
        /// assigned.
        /// </summary>
        private enum ReferenceMode { Laser, Bucket }
        #endregion
    }
}
