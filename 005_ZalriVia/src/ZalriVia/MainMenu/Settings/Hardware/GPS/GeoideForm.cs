/*
 * Shows the geoid names returned by GetAllGeoidNames in a one-column list headed by a "none" row,
 * preselects the current geoid, and lets the operator apply, delete or import a geoid. Use writes
 * the choice into positionSystemStruct on mainMenuForm.gpsInformation and passes it to
 * StoreCurrentGeoid and then CreateNewPositionSystemOrStoreExisting. Back writes CurrentGeoid into
 * that struct, stores it, and opens the localisation form for the country from ReadCountry.
 * Delete, a successful import and Back open the next form first and then call DisposeAndClose,
 * which clears up the controls and closes this form.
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
	#region class GeoideForm : ZalriViaForm

	/// <summary>
	/// Lists the available geoid files and lets the user choose, import or delete one.
	/// </summary>
	internal class GeoideForm : ZalriViaForm
	{
        #region FormctorsAndFields

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Geoid name read from CurrentGeoid during setup; it is used only to find the row to
        /// preselect.
        /// </summary>
        private string sCurrent;

        private PictureBoxButton BackButton;
        private PictureBoxButton DeleteButton;
        private PictureBoxButton NewButton;
        private PictureBoxButton UseButton;
        /// <summary>
        /// Row 0 always holds the Project_None text. Any geoid names follow it in sorted order, so
        /// the name at sorted array index i is at list row i + 1.
        /// </summary>
        private OneColumnListBox listBox;

		internal GeoideForm(MainMenuForm mainMenuFormIncoming)
		{
			InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

			AddControlsAndCreateObjects();

		}//end: GeoideForm(MainMenuForm mainForm)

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

			listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_GeoideFiles,
                mainMenuForm.allTextStrings.Project_NoProjectFound, mainMenuForm);

			// Length is read below with no null check, so this call must return an array, which
			// may be empty.
			string[] geoidNameArray = mainMenuForm.ex.GetAllGeoidNames();

			int iIndex = 0;
			bool bWasFound = false;
            sCurrent = mainMenuForm.ex.CurrentGeoid;

			// The none row is added before any name, whatever the number of names, so row 0 always
			// exists.
			listBox.AddItem(mainMenuForm.allTextStrings.Project_None);

			if(geoidNameArray.Length > 0)
			{
				// Array.Sort uses the default culture-sensitive string comparison; names {"b",
				// "a"} become the rows none, a, b.
				Array.Sort(geoidNameArray);

				for(int i = 0; i < geoidNameArray.Length; i++)
				{
                    listBox.AddItem(geoidNameArray[i]);
				}


				//Check if the current Geoid is available
				//on this device. If available select this entry. 
				for (int i = 0; i < listBox.NumberOfItems; i++)
				{
                    
					// The search covers every row, including row 0, and does not stop at a match,
					// so with duplicate names the last match wins. For example, rows none, a, b
					// with current "b" give iIndex 2.
					if (listBox.ItemName(i) == sCurrent)
					{
						bWasFound = true;
                        iIndex = i;
					}
				}

				//Make the selection.
				if(bWasFound == true)
				{
				    listBox.SelectedIndex = iIndex;
					listBox.ChosenItem = iIndex;
				}
				else //if no Geoid is available make a selection at first index.
				{
					// When the current geoid is not in the list, row 0 (the none row) is selected,
					// so pressing Use straight away would store the none marker.
					listBox.ChosenItem = 0;
					listBox.SelectedIndex = 0;
				}
			}
			else
			{
				// With no names only the none row exists, so the list is drawn without a
				// selection, and Use and Delete are hidden below.
				listBox.DrawListBox();
			}


			if (geoidNameArray.Length < 1)
			{
                UseButton.Visible = false;
                DeleteButton.Visible = false;
			}

      
		}//end: AddControlsAndCreateObjects()


		#endregion AddControlsAndCreateObjects

		#region EventHandlers

		void UseButton_Pressed(object sender, System.EventArgs e)
		{
            // This handler does not enable the form again; the form stays open behind the
            // confirmation form, which receives this as its first argument.
            this.Enabled = false;

			listBox.ChosenItem = listBox.SelectedIndex;

		    // The row text is compared with Project_None to detect the none row. For that row the
		    // literal "sNone" goes into sGeoid instead of the translated text.
		    if(mainMenuForm.allTextStrings.Project_None == listBox.ItemName(listBox.SelectedIndex))
		    {
			    mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = "sNone";
		    }
		    else
		    {
			    mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = listBox.ItemName(listBox.SelectedIndex);
		    }

			// StoreCurrentGeoid gets the chosen name and the struct by ref, so it may change the
			// struct before CreateNewPositionSystemOrStoreExisting receives it with false.
			mainMenuForm.ex.StoreCurrentGeoid(mainMenuForm.gpsInformation.positionSystemStruct.sGeoid,
                ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);

			mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct,
                mainMenuForm, false);

			// The confirmation shows the row text itself, so for the none row it shows the
			// translated text, not "sNone".
			Form form = new TellThingsHaveBeenChosenForm(this, mainMenuForm, listBox.ItemName(listBox.SelectedIndex),
				mainMenuForm.allTextStrings.Navigation_Choose);
            form.Visible = true;
            form.Activate();


		}//end: UseButton_Pressed()

		void DeleteButton_Pressed(object sender, System.EventArgs e)
		{
            Form form = new DeleteGeoideYesNoForm(mainMenuForm, listBox.ItemName(listBox.SelectedIndex));
            form.Visible = true;
            form.Activate();

            DisposeAndClose();

		}//end: DeleteButton_Pressed()


        /// <summary>
        /// ImportGeoidModel reports through its ref arguments whether a USB device was found, the
        /// importable file names and a destination path; these decide which form opens next.
        /// </summary>
        void NewButton_Pressed(object sender, System.EventArgs e)
		{
            this.Enabled = true;

            bool bUSBwasFound = false;
            int iNrOfImportableFiles = 0;
            string[] arrayWithImportableFileNames = new string[0];
            string sDestinationPath = "";

            TorlaLin.Backup.BackupImportMethods.
                     ImportGeoidModel(ref bUSBwasFound,
                     ref iNrOfImportableFiles, ref arrayWithImportableFileNames, ref sDestinationPath);

			// With no USB device, or with one but no files, an error form opens and this form
			// stays open. Only when there are files does the import form open and this one close.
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
                    Form formx = new ImportGeoideFilesForm(mainMenuForm, arrayWithImportableFileNames, sDestinationPath);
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
    

            }//end: if-else:  (bUSBwasFound == false)

		}//end: NewButton_Pressed()

		void DetailsButton_Pressed(object sender, System.EventArgs e)
		{
		}

		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
            // sGeoid is reset from CurrentGeoid and the struct is stored before leaving. A row
            // that was only highlighted here and never applied with Use does not reach sGeoid.
            mainMenuForm.gpsInformation.positionSystemStruct.sGeoid = mainMenuForm.ex.CurrentGeoid;
            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(
                             mainMenuForm.gpsInformation.positionSystemStruct,
                             mainMenuForm,
                             false);



            // ReadCountry picks the form to return to: Belgium and the UK have their own
            // localisation forms, opened with 0, and every other country gets LocalisationForm
            // opened with 3.
            if (mainMenuForm.ex.ReadCountry() == AvailableCountrys.Belgium)
            {
                BelgiumLocalisationForm belgiumForm = new BelgiumLocalisationForm(mainMenuForm, 0);
                // Any exception while showing the next form is swallowed, so DisposeAndClose below
                // still runs.
                try
                {
                    belgiumForm.Visible = true;
                    belgiumForm.Activate();
                }
                catch{}
            }
            else if (mainMenuForm.ex.ReadCountry() == AvailableCountrys.UK)
            {
                UKLocalisationForm gbForm = new UKLocalisationForm(mainMenuForm, 0);
                try
                {
                    gbForm.Visible = true;
                    gbForm.Activate();
                }
                catch { }
            }
            else
            {
                LocalisationForm gpsForm = new LocalisationForm(mainMenuForm, 3);
                try
                {
                    gpsForm.Visible = true;
                    gpsForm.Activate();
                }
                catch { }
            }
            

            

			DisposeAndClose();

		}//end: BackButton_Pressed()

        #endregion EventHandlers

        #region DisposeAndClose


        public override void DisposeAndClose()
        {
         

            // Each field is null-checked because it stays null until AddControlsAndCreateObjects
            // assigns it. Handlers are removed first, then the picture box, buttons and list box
            // are disposed, and CloseAndDispose(this) comes last.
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
            // GeoideForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "GeoideForm";
            this.Text = "GeoideForm";
            this.ResumeLayout(false);

        }
		#endregion WindowsFormDesigner

	}//end: class GeoideForm : ZalriViaForm

	#endregion GeoideForm: ZalriViaForm
}//end: namespace ZalriVia.
