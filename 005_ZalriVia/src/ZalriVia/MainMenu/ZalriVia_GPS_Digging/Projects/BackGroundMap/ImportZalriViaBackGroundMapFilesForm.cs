/*
 * Shows a sorted two-column list of map files, with the path array supplied by the caller, and
 * sends the chosen file on to the next step of the background-map import. The constructor stores
 * the caller's context, then AddControlsAndCreateObjects draws the form, reads the map names the
 * project already holds, adds the buttons and fills the list. Select compares the chosen file's
 * name with those stored names. It then opens either the overwrite confirmation form or the import
 * form. Back reopens the make-or-import choice form. Each hand-off passes along the same project
 * name, file array and navigation targets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap
{
	/// <summary>
	/// Summary description for ImportZalriViaBackGroundMapFilesForm.
	/// </summary>
	internal class ImportZalriViaBackGroundMapFilesForm : GraphicClasses.ZalriViaForm
	{
		#region private variables
		
			
		#region GraphicVariables

			private GraphicClasses.PictureBoxButton BackButton;
			private GraphicClasses.PictureBoxButton SelectButton;
			private GraphicClasses.TwoColumnListBox listBox;		
		
		#endregion //GraphicVariables
		private string[] ProjectFilesOnUSBWithFileEnding;		
		/// <summary>
		/// Starts as an empty array so the duplicate check has a defined value before
		/// AddControlsAndCreateObjects replaces it with the project's stored map names.
		/// </summary>
		private string[] ProjectFilesInSystemAlready = new string[0];
		private string sProjectName;
		private ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap.ToGoToWhenBackPushed toGoWhenBackPushed;
		

		private ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnTo;

		private System.ComponentModel.IContainer components;

		#endregion //private variables
		
		#region constructor
			internal ImportZalriViaBackGroundMapFilesForm(MainMenuForm mainMenuFormIncoming , string[] saProjectFilesOnUSBIncoming , string sProjectNameIncoming ,
				ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap.ToGoToWhenBackPushed toGoWhenBackPushedIncoming , 
				ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				this.mainMenuForm = mainMenuFormIncoming;
				this.ProjectFilesOnUSBWithFileEnding = saProjectFilesOnUSBIncoming;
				this.sProjectName           = sProjectNameIncoming;
				this.toGoWhenBackPushed = toGoWhenBackPushedIncoming;
				this.toReturnTo = toReturnToIncoming;

				

				// Must run after the field assignments above, because it reads mainMenuForm,
				// sProjectName and the file array.
				this.AddControlsAndCreateObjects();

			}

		#endregion // constructor
		
		#region overriden methods
				
		internal override void AddControlsAndCreateObjects()
			{
				this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings((GraphicClasses.ZalriViaForm)this);			
				this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm , this.mainMenuForm );

				this.ProjectFilesInSystemAlready = 
					this.mainMenuForm.zalriViaProjectSettingsIO.ReadAllBackGroundMapNames( sProjectName);
      			
				this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm , (GraphicClasses.ZalriViaForm) this);
				this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

				this.SelectButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);                
                this.SelectButton.Pressed += new EventHandler(this.SelectButton_Pressed);
				
				

				this.listBox= new ZalriVia.GraphicClasses.TwoColumnListBox(this, 
					this.mainMenuForm.allTextStrings.BackGroundMap_BackGroundMap , this.mainMenuForm.allTextStrings.Project_NoProject ,
					this.mainMenuForm);
				
				// Sorts before the list is filled, so list row i always matches array entry i,
				// which SelectButton_Pressed relies on. The sort happens in place, so the caller's
				// array is reordered too, and that same array is handed to the following forms.
				Array.Sort( this.ProjectFilesOnUSBWithFileEnding);

				this.listBox.FirstSmallHeading = 
					this.mainMenuForm.allTextStrings.String_Name;
				this.listBox.SecondSmallHeading =  
					this.mainMenuForm.allTextStrings.String_Type;
				
				for (int i = 0; i < this.ProjectFilesOnUSBWithFileEnding.Length; i++)
				{
					// For each path the name column gets the file name without extension and the
					// type column gets the extension without its dot; for example
					// "D:\Maps\Town.tif" gives "Town" and "tif".
					this.listBox.AddItem(  
						System.IO.Path.GetFileNameWithoutExtension(ProjectFilesOnUSBWithFileEnding[i]) );
					this.listBox.AddItemSecondColum( 
						System.IO.Path.GetExtension(ProjectFilesOnUSBWithFileEnding[i]).Replace(".",String.Empty));
				}

				// When there are items, the first row is preselected. With no items nothing can be
				// selected, so the list is drawn directly to show its empty state.
				if (this.listBox.NumberOfItems >0 )
				{
					this.listBox.SelectedIndex = 0;
				}
				else
				{
					this.listBox.DrawListBox();
				}



				

			}
		
		/// <summary>
		/// Removes the Pressed handlers before disposing the buttons, then disposes the picture box
		/// and the list, and finally closes and disposes the form itself.
		/// </summary>
		internal override void DisposeAndClose()
			{				
				if (BackButton != null)
				{
					this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
				}
								
				if (SelectButton != null)
				{
					this.SelectButton.Pressed -= new EventHandler(this.SelectButton_Pressed);					
				}
				
				if (BackButton != null)
				{
					this.BackButton.Dispose();
				}
				
				if (SelectButton != null)
				{
					this.SelectButton.Dispose();
				}
				
				if (this.PictureBox_ZalriViaForm != null)
				{
					this.PictureBox_ZalriViaForm.Dispose();
				}

				if (this.listBox != null)
				{
					this.listBox.Dispose();
				}				

				UseFulDisposeMethods.CloseAndDispose(this);
			}
		
		#endregion //overriden methods
		
		#region other methods
		
		private void SelectButton_Pressed(object sender, EventArgs e)
		{
			// Ignores the press when nothing is selected (a negative index) or the index lies
			// outside the file array.
			if (this.listBox.SelectedIndex < 0 || this.listBox.SelectedIndex >= this.ProjectFilesOnUSBWithFileEnding.Length)
				return;
			// Disabling the form blocks further presses while the next form opens.
			this.Enabled = false;

			string sSelectedBackGroundMapToRead = 
				this.ProjectFilesOnUSBWithFileEnding[this.listBox.SelectedIndex];

			// The list shows names without extensions, so the duplicate test matches stored map
			// names against the bare file name. The == test is exact and case-sensitive, so "Town"
			// and "town" count as different maps.
			string sBackGroundMapName = listBox.ItemName(listBox.SelectedIndex);

			bool bProjectNameAlreadyExisted = false;
			for (int i= 0; i < this.ProjectFilesInSystemAlready.Length; i++)
				{
					if ( ProjectFilesInSystemAlready[i] == 
						sBackGroundMapName )
					{
						bProjectNameAlreadyExisted = true;
						break;				
					}
				}				

			// On a name clash this form is passed to the overwrite form and is not disposed here,
			// so it stays open but disabled.
			if (bProjectNameAlreadyExisted )
				{
					new OverwriteBackGroundMapYesNoForm( 
						this.mainMenuForm , this, 
						this.sProjectName , sSelectedBackGroundMapToRead , 
						this.ProjectFilesOnUSBWithFileEnding ,
						this.toGoWhenBackPushed , this.toReturnTo){ Visible = true }.Activate(); 	
				}
			else 
				{
					new ShowWhenImportingBackGroundMapForm( this.mainMenuForm , 
						sSelectedBackGroundMapToRead , this.ProjectFilesOnUSBWithFileEnding,
						this.toGoWhenBackPushed , this.toReturnTo , this.sProjectName , false ){ Visible = true }.Activate();				
					// Closed only after the import form has been created and activated.
					this.DisposeAndClose();
				}	
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false  ;

			// Reopens the choice form with the same project and navigation targets, then disposes
			// this one.
			new MakeInZalriViaOrImportBackGroundInfoForm( this.mainMenuForm , 
				this.sProjectName , this.toGoWhenBackPushed , this.toReturnTo){ Visible = true }.Activate();

			this.DisposeAndClose();
		}			

	
		#endregion //other methods

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here. The buttons and the list are released
			// in DisposeAndClose.
			if( disposing )
			{
				if (components != null) 
					{
						components.Dispose();
					}
				
			}
			base.Dispose( disposing );
		}
		
		#region Designer generated code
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
		#endregion
	}
}
