/*
 * Downloads the selected project's file into local storage, along with every other project that
 * shares its name, and reports the outcome through a ProgressWatcher. DoSQLWork takes an object so
 * it matches the ParameterizedThreadStart signature. The argument must be a ProgressWatcher, or
 * the cast throws.
 */
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Common.Logging;
using ZalriVia.Data.RemoteStorage;
using TorlaLin.Forms.MainMenu;
using System.Data.SqlClient;
using PlanClass = ClassDefinitions.PlanClass;

namespace TorlaLin
{
    public class SQLHelpClass
	{
		private MainMenuForm mainMenuForm;

		private PlanClass[] projects;
		private int selectedProject;

        public SQLHelpClass(PlanClass[] projects, int selectedProject, MainMenuForm mainMenuForm)
		{
			this.projects = projects;
			this.selectedProject = selectedProject;
			this.mainMenuForm = mainMenuForm;
		}

		public void DoSQLWork(object progressWatcherObject)
		{
			ProgressWatcher progressWatcher = (ProgressWatcher)progressWatcherObject;

			try
			{
                UseFulIOMethods.WriteProjectFileToLocalStoreFromInternet(projects[selectedProject].Name, projects[selectedProject].FileExtension,
                    projects[selectedProject].ID, progressWatcher);

                // Unlikely, but we could overwrite other alignments in this loop
                for (int i = 0; i < projects.Length; i++)
				{
					// Entries with the same Name but another index are fetched too, for example
					// the same project under another ID or extension. The selected index is
					// skipped because it was written above.
					if (i != selectedProject && projects[selectedProject].Name == projects[i].Name)
					{
						UseFulIOMethods.WriteProjectFileToLocalStoreFromInternet(projects[i].Name, projects[i].FileExtension,
							projects[i].ID, progressWatcher);
					}
				}

				progressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.SuccessLoading));
			}
			catch (SqlException sqlException)
			{
				// Only SqlException is caught here; any other exception propagates and
				// OnOperationFinished is not called.
				UseFulIOMethods.HandleSqlException(sqlException, this.mainMenuForm);
				progressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.NoConnectionToSQLserver));
			}
		}
	}
}
