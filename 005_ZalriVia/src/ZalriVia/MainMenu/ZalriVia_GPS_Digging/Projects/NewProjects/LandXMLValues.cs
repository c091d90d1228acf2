/*
 * Keeps the project values for a LandXML project and can move the user on to the layer-choosing
 * form. It passes on the project name and the navigation targets read from ZalriViaProjectsValues,
 * then closes the form that called it.
 */
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.ProjectInfo;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    class LandXMLValues
    {
        ZalriViaProjectsValues zalriViaProjectValues;
        MainMenuForm mainMenuForm;
        bool bFromEnterProject;
        internal LandXMLValues(ZalriViaProjectsValues zalriViaProjectValuesIncoming, bool bFromEnterProjectIncoming )
        {
            bFromEnterProject = bFromEnterProjectIncoming;
            zalriViaProjectValues = zalriViaProjectValuesIncoming;
            mainMenuForm = zalriViaProjectValues.mainMenuForm;
        }

        /// <summary>
        /// Opens ChooseLayerForm before disposing the calling form, so a window stays on screen
        /// throughout. The form that gets closed is the one passed in, not anything this object
        /// owns.
        /// </summary>
        internal void GoToRightForm(GraphicClasses.ZalriViaForm zalriViaGPSSetupFormIncoming)
        {
            new ChooseLayerForm(mainMenuForm, zalriViaProjectValues.toGoToWhenBackPushed, zalriViaProjectValues.sProjectName, zalriViaProjectValues.toReturnTo) { Visible = true }.Activate();
            zalriViaGPSSetupFormIncoming.DisposeAndClose();
        }
    }

}
