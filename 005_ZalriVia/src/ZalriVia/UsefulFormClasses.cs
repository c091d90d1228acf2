using TorlaLin.Forms.Digging.Documentation;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.HelpClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;
using PlanClass = ClassDefinitions.PlanClass;

namespace ZalriVia
{
    /// <summary>
    /// Useful form methods.
    /// </summary>
    public static class UsefulFormClasses
    {
        /// <summary>
        /// Goes to documentation form if it should look at code list.
        /// </summary>
        public static void GoToEnterDocumentationForm(MainMenuForm mainMenuForm, ToGoToWhenBackPushed toGoToWhenBackPushed,
            string sProjectName, string sDocumentationName, ZalriViaProjectsValues.ToReturnTo toReturnTo, Forms.DiggingFormBase dummyGPSDig)
        {
            EnterDocumentionFormIfUseCodeList enterDocumentionForm
                = new EnterDocumentionFormIfUseCodeList(mainMenuForm, toGoToWhenBackPushed, sProjectName, sDocumentationName, toReturnTo, dummyGPSDig);
            // Shown non-modally, so this method returns at once while the form stays open.
            enterDocumentionForm.Visible = true;
            enterDocumentionForm.Activate();
        }

        /// <summary>
        /// Shows comments if necessary.
        /// </summary>
        public static void ShowCommentsIfNecessary(ClassDefinitions.PlanClass planClass, MainMenuForm mainMenuForm)
        {
            // Comment, Body and Subject must all be non-null before either length is read. A
            // comment with only a subject or only a body is still shown.
            if ((planClass.Comment != null) && (planClass.Comment.Body != null) && (planClass.Comment.Subject != null))
            {
                if ((planClass.Comment.Body.Length > 0) || (planClass.Comment.Subject.Length > 0))
                {
                    ViewPlanCommentForm viewPlanCommentForm = new ViewPlanCommentForm(mainMenuForm, planClass);
                    // Modal, so the caller waits until the comment form is closed.
                    viewPlanCommentForm.ShowDialog();
                }
            }
        }
    }
}
