/*
 * Lists the grid files of one kind and lets the operator apply, delete or import one. The kind
 * comes from the constructor's TypeGrid, except in the UK, where the British grid list and current
 * name are used whatever kind was passed. Setup reads the current name and the file list for that
 * kind and preselects the matching row. Use stores the selected row through the StoreCurrentGrid
 * call for the same kind, Delete and New pass typeGrid on to their forms, and Back stores the
 * position system and returns to LocalisationForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Geoide;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.Settings.Hardware;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
	#region GeoideFormGrid : ZalriViaForm

	/// <summary>
	/// Lists the available grid files and lets the user choose, import or delete one.
	/// </summary>
	public class GeoideFormGrid : ZalriViaForm
	{
        #region FormctorsAndFields

        /// <summary>
        /// Current grid name read during setup for the chosen kind, or for the British grid in the
        /// UK; it is used only to preselect its row.
        /// </summary>
        private string sCurrent;

        private PictureBoxButton BackButton;
        private PictureBoxButton DeleteButton;
        private PictureBoxButton NewButton;
        private PictureBoxButton UseButton;
        /// <summary>
        /// Unlike the geoid list, the rows are not sorted and there is no leading none row when
        /// files exist, so row i is array entry i. The none row appears only when the file list is
        /// empty.
        /// </summary>
        private OneColumnListBox listBox;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Grid kind this form works on. X, Y, Z and XY each select their own title, current-name
        /// read and list read during setup. GreatBritain matches none of those cases, so outside
        /// the UK it leaves an empty title and an empty list; the Use handler reaches it only
        /// through the UK check.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TypeGrid { X, Y, Z, XY, GreatBritain};
        /// <summary>
        /// Set once in the constructor and passed unchanged to the delete and import forms.
        /// </summary>
        TypeGrid typeGrid;

		internal GeoideFormGrid(MainMenuForm mainMenuFormIncoming, TypeGrid typeGridXIncoming)
		{
			InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            // typeGrid must be set before AddControlsAndCreateObjects, because its switches read
            // it.
            typeGrid = typeGridXIncoming;

			AddControlsAndCreateObjects();

		}//end: GeoideFormGrid(MainMenuForm mainMenuFormIncoming, TypeGrid typeGridXIncoming)

		#endregion FormctorsAndFields

		#region AddControlsAndCreateObjects
		public override void AddControlsAndCreateObjects()
		{
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
		    	                                            Graphics_ZalriViaForm,
                                                            mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            DeleteButton.Pressed += new EventHandler(DeleteButton_Pressed);

            NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            NewButton.Pressed += new EventHandler(NewButton_Pressed);

            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);

            // Both start empty, so a kind that no case handles still gives an empty list rather
            // than a null one.
            string sGeoideNameSingleOrplural = "";
            string[] geoidNameArray = new string[0];


            // In the UK the British grid is shown for every typeGrid, under a fixed, untranslated
            // title.
            if (mainMenuForm.ex.ReadCountry() == AvailableCountrys.UK)
            {
                sCurrent = mainMenuForm.ex.ReadCurrentGridGreatBritain();
                geoidNameArray = mainMenuForm.ex.ReadGridArrayGreatBritain();
                sGeoideNameSingleOrplural = "Grid X Y Z";
            }
            else
            {
                switch (typeGrid)
                {
                    case TypeGrid.X:
                        sGeoideNameSingleOrplural = mainMenuForm.allTextStrings.GPS_GridX;
                        break;

                    case TypeGrid.Y:
                        sGeoideNameSingleOrplural = mainMenuForm.allTextStrings.GPS_GridY;
                        break;

                    case TypeGrid.Z:
                        sGeoideNameSingleOrplural = mainMenuForm.allTextStrings.GPS_GeoideFiles;
                        break;

                    case TypeGrid.XY:
                        sGeoideNameSingleOrplural = mainMenuForm.allTextStrings.GPS_GridX + " " +
                                                    mainMenuForm.allTextStrings.GPS_GridY; 
                        break;



                }//end: switch(typeGrid)

                // A second switch on the same value fetches the current name and the list. Z uses
                // the geoid files title above, but here it reads the Z grid.
                switch (typeGrid)
                {
                    case TypeGrid.X:
                        sCurrent = mainMenuForm.ex.ReadCurrentGridX();
                        geoidNameArray = mainMenuForm.ex.ReadGridArrayX();
                        break;

                    case TypeGrid.Y:
                        sCurrent = mainMenuForm.ex.ReadCurrentGridY();
                        geoidNameArray = mainMenuForm.ex.ReadGridArrayY();
                        break;

                    case TypeGrid.Z:
                        sCurrent = mainMenuForm.ex.ReadCurrentGridZ();
                        geoidNameArray = mainMenuForm.ex.ReadGridArrayZ();
                        break;

                    case TypeGrid.XY:
                        sCurrent = mainMenuForm.ex.ReadCurrentGridXY();
                        geoidNameArray = mainMenuForm.ex.ReadGridArrayXY();
                        break;
                }


            }//end: if-else:  (mainMenuForm.ex.ReadCountry() == AvailableCountrys.UK)
      

			listBox = new OneColumnListBox(this, sGeoideNameSingleOrplural,
                mainMenuForm.allTextStrings.Project_NoProjectFound, mainMenuForm);

		
			bool bWasFound = false;

			// The none row is added only for an empty list, so SelectedIndex 0 below always points
			// at an existing row.
			if (geoidNameArray.Length < 1)
			{
                listBox.AddItem(mainMenuForm.allTextStrings.Project_None);
			}


			for (int i = 0; i < geoidNameArray.Length; i++)
			{
				listBox.AddItem(geoidNameArray[i]);

				// Every row is compared and the loop does not stop at a match, so with duplicates
				// the last match is selected. For example, list {"a", "b", "a"} with current "a"
				// selects row 2.
				if (geoidNameArray[i] == sCurrent)
				{
					listBox.SelectedIndex = i;
					listBox.ChosenItem = i;
					bWasFound = true;
				}

			}//end: for i

			// Without a match, row 0 is preselected; when files exist this is the first file, so
			// pressing Use straight away would apply it.
			if (bWasFound == false)
			{
				listBox.SelectedIndex = 0;
				listBox.ChosenItem = 0;
			}

			if (listBox.NumberOfItems < 1)
			{
                UseButton.Visible = false;
                DeleteButton.Visible = false;
			}

            // The list always has a row ("none" when there are no files), so the file array
            // tells whether there is a grid to choose or delete.
            UseButton.Visible = geoidNameArray.Length > 0;

            DeleteButton.Visible = geoidNameArray.Length > 0;

         
		}//end: AddControlsAndCreateObjects()


		#endregion AddControlsAndCreateObjects

		#region EventHandlers

		/// <summary>
		/// The form is disabled and not enabled again here. ChosenItem is synced with the
		/// highlighted row before the store call reads the row text.
		/// </summary>
		void UseButton_Pressed(object sender, System.EventArgs e)
		{
            this.Enabled = false;

			listBox.ChosenItem = listBox.SelectedIndex;
            
            // In the UK the list shows the British grid, so the British grid store is used;
            // otherwise the store matches typeGrid.
            switch (mainMenuForm.ex.ReadCountry() == AvailableCountrys.UK ? TypeGrid.GreatBritain : typeGrid)
            {
                // Each StoreCurrentGrid call gets the selected row text unchanged and
                // positionSystemStruct by ref.
                case TypeGrid.X:
                    mainMenuForm.ex.StoreCurrentGridX(listBox.ItemName(listBox.SelectedIndex),
                        ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                    break;

                case TypeGrid.Y:
                    mainMenuForm.ex.StoreCurrentGridY(listBox.ItemName(listBox.SelectedIndex),
                        ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                    break;

                case TypeGrid.Z:
                    mainMenuForm.ex.StoreCurrentGridZ(listBox.ItemName(listBox.SelectedIndex),
                        ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                    break;

                case TypeGrid.XY:
                    mainMenuForm.ex.StoreCurrentGridXY(listBox.ItemName(listBox.SelectedIndex),
                        ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                    break;

                case TypeGrid.GreatBritain:
                    mainMenuForm.ex.StoreCurrentGridGreatBritain(listBox.ItemName(listBox.SelectedIndex),
                        ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
                    break;


            }//end: switch(typeGrid)



			// The confirmation form receives this form and the row text; this form is not closed
			// here.
			Form form = new TellThingsHaveBeenChosenForm(this, mainMenuForm, listBox.ItemName(listBox.SelectedIndex),
				mainMenuForm.allTextStrings.Navigation_Choose);
            form.Visible = true;
            form.Activate();


		}//end: UseButton_Pressed()

        void DeleteButton_Pressed(object sender, System.EventArgs e)
		{
            // The yes/no form gets the row text and typeGrid, and this form closes straight after
            // opening it.
            Form form = new DeleteGeoideGridYesNoForm(mainMenuForm,
                     listBox.ItemName(listBox.SelectedIndex), typeGrid);
            form.Visible = true;
            form.Activate();

            DisposeAndClose();

		}//end: DeleteButton_Pressed()


        void NewButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = true;

            bool bUSBwasFound = false;
            int iNrOfImportableFiles = 0;
            string[] arrayWithImportableFileNames = new string[0];
            string sDestinationPath = "";

            // The same import call fills the ref values. Only a found USB device with at least one
            // file opens ImportGeoideGridFilesForm, which also gets typeGrid, and then closes this
            // form. The other two outcomes show an error form and keep this one open.
            TorlaLin.Backup.BackupImportMethods.
                     ImportGeoidModel(ref bUSBwasFound,
                     ref iNrOfImportableFiles, ref arrayWithImportableFileNames, ref sDestinationPath);

            if (bUSBwasFound == false)
            {
                Form form = new GeneralErrorForm(this, ErrorState.NoUSBAttached);
                form.Visible = true;
                form.Activate();
            }
            else// if (bUSBwasFound == false)
            {
                if (arrayWithImportableFileNames.Length > 0)
                {
                    Form formx = new ImportGeoideGridFilesForm(mainMenuForm, arrayWithImportableFileNames,
                        sDestinationPath, typeGrid);
                    formx.Visible = true;
                    formx.Activate();

                    DisposeAndClose();
                    
                }
                else
                {
  
                    Form form = new GeneralErrorForm(this, ErrorState.NoFilesFound);
                    form.Visible = true;
                    form.Activate();
                }
            }

       

        }//end: NewButton_Pressed()

		void DetailsButton_Pressed(object sender, System.EventArgs e)
		{
		}

		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
            // Like the geoid list, Back writes CurrentGeoid into sGeoid and stores the struct. It
            // then always opens LocalisationForm with 2, whatever the country.
            mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = mainMenuForm.ex.CurrentGeoid;
            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(
                             mainMenuForm.gpsInformation.positionSystemStruct,
                             mainMenuForm,
                             false);

            LocalisationForm gpsForm = new LocalisationForm(mainMenuForm, 2);
			// Exceptions while showing LocalisationForm are swallowed, so DisposeAndClose still
			// runs.
			try
			{
				gpsForm.Visible = true;
				gpsForm.Activate();
			}
			catch{}

			DisposeAndClose();

		}//end: BackButton_Pressed()

        #endregion EventHandlers

        #region DisposeAndClose


        public override void DisposeAndClose()
        {
         

            // Fields are null-checked because they stay null until setup assigns them. Handlers
            // come off before the picture box, buttons and list box are disposed, and
            // CloseAndDispose(this) is last.
            if(BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }


            if (DeleteButton != null)
            {
                DeleteButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }

            if (NewButton != null)
            {
                NewButton.Pressed -= new EventHandler(NewButton_Pressed);
            }

            if (UseButton != null)
            {
                UseButton.Pressed -= new EventHandler(UseButton_Pressed);
            }
             
		
            if(PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
 

            if (BackButton != null)
            {
                BackButton.Dispose();
            }


            if(DeleteButton != null)
			{
                DeleteButton.Dispose();
			}

			if(NewButton != null)
			{
				NewButton.Dispose();
			}

            if (UseButton != null)
            {
                UseButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
		}//end: DisposeAndClose()

        #endregion DisposeAndClose

		#region Windows Form Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // GeoideFormGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "GeoideFormGrid";
            this.Text = "GeoideFormGrid";
            this.ResumeLayout(false);

        }
		#endregion WindowsFormDesigner


	}//end: class GeoideFormGrid : ZalriViaForm

	#endregion GeoideFormGrid: ZalriViaForm
}//end: namespace ZalriVia.
