#region Using Directives

using System.Data.SqlClient;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Subscription___Plan_Forms.Sub_Forms.DGPS_FILE_Forms;
using ZalriViaIOMethods;

#endregion

namespace ZalriVia.MainMenu.ShowWhenWaitingForms
{
    /// <summary>
    /// Helpclass for doing SQL work.
    /// </summary>
    class SQLHelpClass
    {
        #region Fields

        /// <summary>
        /// selectedProject is an index into projects and must be in range, or DoSQLWork throws an
        /// IndexOutOfRangeException that the catch block does not handle.
        /// </summary>
        private ClassDefinitions.PlanClass[] projects;
        private int selectedProject;

        /// <summary>
        /// Needed to use the text/size settings in MainMenuForm. so we can use Large or Normal size.
        /// </summary>
        private MainMenuForm mainMenuForm;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="projects">All projects on jobsite</param>
        /// <param name="selectedProject">Selected project</param>
        internal SQLHelpClass(ClassDefinitions.PlanClass[] projects, int selectedProject, MainMenuForm mainMenuForm)
        {
            //Updating fields.
            this.projects = projects;
            this.selectedProject = selectedProject;
            this.mainMenuForm = mainMenuForm;
        }
        #endregion

        #region Utility Methods

        /// <summary>
        /// Downloads the selected project file, and files with the same name, to local store.
        /// </summary>
        /// <param name="progressWatcherObject">reference to progress observer</param>
        internal void DoSQLWork(object progressWatcherObject)
        {
            //Casting, since the objec can't be seen by file that doesn't have reference to 
            //library.
            ProgressbarHelper.ProgressWatcher progressWatcher = (ProgressbarHelper.ProgressWatcher)progressWatcherObject;

            // The selected file is downloaded first. After that comes every other project with
            // exactly the same Name, even when its extension or ID differs.
            try
            {
                //Downloading selected file to local store.
                UseFulIOMethods.WriteProjectFileToLocalStoreFromInternet(
                    projects[selectedProject].Name,
                    projects[selectedProject].FileExtension,
                    projects[selectedProject].ID,
                     progressWatcher);


                //Checking all files, if there are any files on the datbase that
                //has the same name, or projects.Name, due to the fact that
                //all files selected in window, have the same name, 

                for (int i = 0; i < projects.Length; i++)
                {
                    // Skipping the selected index stops the same file from being downloaded twice.
                    // Duplicate names among the other projects are each downloaded once.
                    if (i != selectedProject && projects[selectedProject].Name == projects[i].Name)
                    {
                        //Downloading selected file (which has the same 
                        //name as one project that already have been downloaded.
                        UseFulIOMethods.WriteProjectFileToLocalStoreFromInternet(
                                projects[i].Name,
                                projects[i].FileExtension,
                                projects[i].ID,
                                 progressWatcher);
                    }
                }



                //Informing progressbar/observer that we are done.
                progressWatcher.OnOperationFinished(new ProgressbarHelper.OperationFinishedEventArgs
                    (ProgressbarHelper.OperationFinishedEventArgs.ResultEnum.Ok));
            }

            #region Failure handling

            //Something went wrong when we tried to access database (Indicates you're not connected,
            //or something wrong on the web server)
            catch (SqlException ex)
            {

                // Only SqlException is caught here. Any other exception escapes, and the observer
                // is never told the operation finished.
                UseFulIOMethods.HandleSqlException(ex, mainMenuForm);

                //Informing progressbar/observer that we are done. (Failure)
                progressWatcher.OnOperationFinished(new ProgressbarHelper.OperationFinishedEventArgs
                    (ProgressbarHelper.OperationFinishedEventArgs.ResultEnum.Failed));
            }
            #endregion
        }
        #endregion
    }
}
