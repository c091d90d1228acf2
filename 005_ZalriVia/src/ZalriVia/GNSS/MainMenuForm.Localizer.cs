using System;
using ZalriVia.Common.Logging;
using ZalriVia.Geodesy;

namespace TorlaLin.Forms.MainMenu
{
    public partial class MainMenuForm
    {
        /// <summary>
        /// Builds the localization (coordinate system) of the preset whose spatial reference id and
        /// country code were stored when it was chosen, and signals localizerEvent, which the NTRIP
        /// start of the GNSS controller waits for. Without a stored preset the localization stays as
        /// it is.
        /// </summary>
        public void InitializeLocalizer()
        {
            try
            {
                string spatialReferenceId = ex.ReadLocalizerSpatialReferenceId();
                string countryCode = ex.ReadLocalizerCountryCode() ?? string.Empty;
                if (!string.IsNullOrEmpty(spatialReferenceId) && LocalizationManager.ContainsPreset(spatialReferenceId, countryCode))
                {
                    localization = Localizer.CreateFromPreset(spatialReferenceId, countryCode);
                }
            }
            catch (Exception exception)
            {
                ExceptionLogger.LogToFile(exception);
            }
            localizerEvent.Set();
        }
    }
}
