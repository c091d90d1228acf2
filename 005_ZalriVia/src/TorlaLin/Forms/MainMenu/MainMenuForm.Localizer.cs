using System;
using ZalriVia.Geodesy;

namespace TorlaLin.Forms.MainMenu
{
    /// <summary>
    /// The localization of the GNSS positions, made again at each start of the receiver from the
    /// preset the localization settings stored (as LocalizationsForm makes it when one is chosen).
    /// </summary>
    public partial class MainMenuForm
    {
        /// <summary>
        /// Creates the localizer of the stored preset with the stored translation after it, and lets
        /// those waiting for it (localizerEvent) go on; without a stored preset, or with one the
        /// catalogs no longer hold, there is no localizer.
        /// </summary>
        public void InitializeLocalizer()
        {
            string sSpatialReferenceId = ex.ReadLocalizerSpatialReferenceId();
            if (!string.IsNullOrEmpty(sSpatialReferenceId))
            {
                try
                {
                    transformationMessagesController = null;
                    localization = Localizer.CreateFromPreset(sSpatialReferenceId, ex.ReadLocalizerCountryCode() ?? string.Empty);
                    string XYZSetting = ex.ReadCurrentXYZ();
                    if (!string.IsNullOrEmpty(XYZSetting))
                    {
                        var parameters = ex.ReadXYZ(XYZSetting);
                        localization.PostConversionAdjustment = new TopocentricPoint(
                            (Length)parameters.dCoordinates.Y, // North
                            (Length)parameters.dCoordinates.X, // East
                            (Length)parameters.dCoordinates.Z  // Up
                        );
                    }
                    localization.GridConvergenceUpdated += (_, e) => gridConvergence = Convert.ToSingle(e.Angle);
                }
                catch (ArgumentException)
                {
                    localization = null;
                }
            }
            localizerEvent.Set();
        }
    }
}
