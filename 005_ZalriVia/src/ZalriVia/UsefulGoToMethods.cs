using ZalriVia.GnssPositioning;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings.Hardware.GPS;

namespace ZalriVia
{
    /// <summary>
    /// Class containing useful methods that lets user go to right form.
    /// Typically used after received error from ntripclient.
    /// </summary>
    public static class UsefulGoToMethods
    {
        /// <summary>
        /// Goes to right general error form. Basically if statusgot is access denided, it shows username or pw is not recognized elsewise could not connect
        /// to mountpoint message.
        /// </summary>
        public static void GoToRightGeneralErrorForm(ZalriViaForm dpForm, NtripClientStatus clientStatus)
        {
            // Only an authentication error is reported as bad credentials; every other status, including
            // unexpected ones, is reported as a mountpoint connection failure.
            if (clientStatus == NtripClientStatus.AuthenticationError)
            {
                GeneralErrorForm generalErrorForm = new GeneralErrorForm(dpForm, ErrorState.USerNameOrPasswordNotValid);
                generalErrorForm.Visible = true;
                generalErrorForm.Activate();
                // The calling form is hidden, not closed, and is passed to the error form.
                dpForm.Visible = false;
            }
            else
            {
                GeneralErrorForm generalErrorForm = new GeneralErrorForm(dpForm, ErrorState.CouldNotConnectMountPoint);
                generalErrorForm.Visible = true;
                generalErrorForm.Activate();
                dpForm.Visible = false;
            }
        }

        /// <summary>
        /// Goes to right form depending on import state, if done enterpositionsystemform is shown elsewise projectfilesform is shown.
        /// </summary>
        public static void GoToRightFromLocalisationForm(bool bGoToEnterIncoing, MainMenuForm mainMenuForm)
        {
            // True means the import is done and goes on to the positioning setup. False returns to
            // the project files list.
            if (bGoToEnterIncoing)
            {
                // go to enterpositionsystemForm.
                EnterPositionSystemForm enterPositionSystemForm = new EnterPositionSystemForm(mainMenuForm, 0);
                enterPositionSystemForm.Visible = true;
                enterPositionSystemForm.Activate();
            }
            else
            {
                ProjectFilesForm projectFilesForm = new ProjectFilesForm(mainMenuForm);
                projectFilesForm.Visible = true;
                projectFilesForm.Activate();
            }
        }
    }
}
