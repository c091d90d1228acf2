/*
 * Keeps the project values and main menu form handed in at construction. On request it opens the
 * layer-choosing form with the project's name and return targets, then disposes and closes the
 * calling setup form.
 */
using System.Windows.Forms;

using TorlaLin.Forms;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.HelpClasses
{
    public class LandXMLValues
    {
        ZalriViaProjectsValues zalriViaProjectValues;
        MainMenuForm mainMenuForm;
        bool bFromEnterProject;

        public LandXMLValues(ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool bFromEnterProjectIncoming)
        {
            bFromEnterProject = bFromEnterProjectIncoming;
            zalriViaProjectValues = zalriViaProjectValuesIncoming;
            mainMenuForm = zalriViaProjectValues.mainMenuForm;

        }

        /// <summary>
        /// The new form is made visible and activated before the incoming form is disposed, so the
        /// caller closes only after its successor is shown.
        /// </summary>
        public void GoToRightForm(ZalriViaForm zalriViaGPSSetupFormIncoming)
        {

            new ChooseLayerForm(mainMenuForm, zalriViaProjectValues.toGoToWhenBackPushed, zalriViaProjectValues.sProjectName,
                zalriViaProjectValues.toReturnTo) { Visible = true }.Activate();
            zalriViaGPSSetupFormIncoming.DisposeAndClose();


        }
    }
}
