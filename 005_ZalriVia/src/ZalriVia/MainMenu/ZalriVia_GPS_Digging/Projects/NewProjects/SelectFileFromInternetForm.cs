/*
 * Lists the plans stored online for one site and imports the chosen one, either as a new plan or,
 * in update mode, in place of a given plan. One constructor takes the site object directly; the
 * other loads the site by ID over a database connection and switches update mode on.
 * AddControlsAndCreateObjects fetches the plans and fills a two-column list whose row indexes
 * match the plans array, so the select handler can pass that index straight to the import call.
 * Both button handlers disable the form, hand off to the next step and then dispose this form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using UsefulFormClasses;
using ZalriVia.DatabaseOperationsZalriViaCloud;
using System.Data.SqlClient;
using ClassDefinitions;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
	/// <summary>
	/// Form for selecting a plan file from a site stored online.
	/// </summary>
	internal class SelectFileFromInternetForm : ProjectSetupForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		PictureBoxButton BackButton;
		PictureBoxButton NextButton;
		TwoColumnListBox listBox;
		/// <summary>
		/// Starts as an empty array so the field is never null before AddControlsAndCreateObjects
		/// fills it with the stored project names.
		/// </summary>
		string[] ProjectFilesInSystemAlready=new string[0];
		SiteClass siteClass;
		/// <summary>
		/// Row j of listBox is projects[j], because rows are added in array order; the preselection
		/// and the import both rely on this.
		/// </summary>
		PlanClass[] projects;
		long projectIDToUpdate;
		bool toUpdatePlan;
        bool fromBackGroundMap;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ImportProjectFilesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "ImportProjectFilesForm";
			this.Text = "ImportProjectFilesForm";
			this.ResumeLayout(false);

		}
		#endregion


		internal SelectFileFromInternetForm(MainMenuForm mainMenuFormIncoming,ZalriViaProjectsValues zalriViaProjectValuesIncoming,
                                          SiteClass siteClass,bool fromBackGroundMap)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.fromBackGroundMap = fromBackGroundMap;	
				
			mainMenuForm = mainMenuFormIncoming;
			this.siteClass=siteClass;			
			zalriViaProjectsValues = zalriViaProjectValuesIncoming;
			AddControlsAndCreateObjects();
		}

		internal SelectFileFromInternetForm(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, long siteID, long projectIDToUpdate,bool fromBackGroundMap)
		{
			InitializeComponent();

            this.fromBackGroundMap = fromBackGroundMap;

			mainMenuForm = mainMenuFormIncoming;
			int numberOfPoints=0;
			// The using block closes the connection as soon as the site has been read, and the
			// main form's connection-failure flag is set from the open attempt.
			using(SqlConnection conn = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
			{        
				mainMenuForm.HasZalriViaOfficeServerConnectionFailed =!UseFulIOMethods.OpenSQLOfficeConnectionSuccess(conn);
				
				this.siteClass=SiteOperations.GetSiteWithNumberOfBenchmarks(siteID,ref numberOfPoints, conn);
			}
			zalriViaProjectsValues = zalriViaProjectValuesIncoming;
			// Update mode makes AddControlsAndCreateObjects preselect the plan whose ID equals
			// projectIDToUpdate.
			toUpdatePlan=true;
			this.projectIDToUpdate=projectIDToUpdate;
			AddControlsAndCreateObjects();
		}


		internal override void AddControlsAndCreateObjects()
		{

			//**********************************Window*****************************************
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			//****************************************************topIinformation************************************************
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
				Graphics_ZalriViaForm, mainMenuForm);

            //****************************************************Files already in system ************
            ProjectFilesInSystemAlready = mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();


			//****************************************************Buttons************************************************
    
			BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm,this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);			

			NextButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm,this);
			NextButton.Pressed += new EventHandler(SelectButton_Pressed);			


			try
			{
				// A SqlException is reported and replaced by an empty array, so the form still
				// opens with an empty list; other exceptions are not caught here.
				projects =SiteOperations.GetAllPlans(siteClass.ID,false);
			}				
			catch(SqlException exn)
			{
				UseFulIOMethods.HandleSqlException(exn,mainMenuForm);
				projects=new PlanClass[0];
			}
			
	


			listBox=new TwoColumnListBox(this, mainMenuForm.allTextStrings.Project_Projects,
				mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);	
			listBox.FirstSmallHeading=mainMenuForm.allTextStrings.String_Name;
			listBox.SecondSmallHeading=mainMenuForm.allTextStrings.String_Type;
			for (int j=0;j<projects.Length;j++)
			{
				listBox.AddItem(projects[j].Name);				
				// The extension is shown without its dots, so ".xml" appears as "xml".
				listBox.AddItemSecondColum(projects[j].FileExtension.Replace(".",string.Empty));
			}			
		if (listBox.NumberOfItems>0)
			{
				// In update mode the row holding the plan with ID projectIDToUpdate is selected,
				// and the first row is used if none matches; for plan IDs 7, 12 and 30 with
				// projectIDToUpdate 12, index 1 is selected.
				if (toUpdatePlan)
				{
					bool planFoundInPhone=false;
					for (int j=0;j<projects.Length;j++)
					{
						if (projects[j].ID==projectIDToUpdate)
						{
							planFoundInPhone=true;
							listBox.SelectedIndex=j;
							break;
						}
					}
					if (!planFoundInPhone) listBox.SelectedIndex=0;
				}
				else
				{
					listBox.SelectedIndex=0;
				}
			}
			else
			{
				// With no plans there is no index to set, so the empty list is drawn directly.
				listBox.DrawListBox();
			}
			
		}
	
		internal override void DisposeAndClose()
		{
			// The handlers are detached before the buttons are disposed; the null checks let
			// teardown run even if construction stopped partway.
			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			
			if (NextButton != null)
				NextButton.Pressed -= new EventHandler(SelectButton_Pressed);

			if(BackButton != null)
				BackButton.Dispose();
			if(NextButton != null)
				NextButton.Dispose();
			if (PictureBox_ZalriViaForm != null)
				PictureBox_ZalriViaForm.Dispose();
			if (listBox != null)
				listBox.Dispose();

			UsefulFormClasses.UseFulDisposeMethods.CloseAndDispose(this);
		}
		private void SelectButton_Pressed(object sender, EventArgs e)
		{

			// Nothing happens on an empty list, and the form stays open.
			if (listBox.NumberOfItems>0)
			{			
                if (fromBackGroundMap)
                {
                    // Disabling the form blocks further presses while the import call runs.
                    Enabled = false;

                    UseFulIOMethods.ImportZalriViaOfficeFile(projects, listBox.SelectedIndex, this,  zalriViaProjectsValues, toUpdatePlan, fromBackGroundMap);

                    DisposeAndClose();
                }
                else
                {


                    Enabled = false;                    
                    // Comments are loaded into the selected array element by reference, so the
                    // import receives that plan with its comments filled in; the background-map
                    // branch skips this step.
                    SiteOperations.GetCommentsToPlanFile(ref projects[listBox.SelectedIndex]);
                    UsefulFormClasses.UsefulFormClasses.ShowCommentsIfNecessary(projects[listBox.SelectedIndex], mainMenuForm);

                    UseFulIOMethods.ImportZalriViaOfficeFile(projects, listBox.SelectedIndex, this, zalriViaProjectsValues, toUpdatePlan, fromBackGroundMap);

                    DisposeAndClose();
                }
			}
		}
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;
			// Returns to site selection and passes on the project values and the background-map
			// flag.
			SelectSiteFromInternetForm csp = new SelectSiteFromInternetForm(mainMenuForm, zalriViaProjectsValues, this.fromBackGroundMap);
			csp.Visible=true;
			csp.Activate();
			DisposeAndClose();

		}
	}
}
