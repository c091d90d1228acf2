/*
 * Lists geoid files found on a USB path and lets the user pick one to import.
 * AddControlsAndCreateObjects loads the geoid names already stored, sorts the incoming file paths
 * in place and fills a one-column list box with the names without extension, so list index i
 * matches array entry i. Pressing select compares the chosen name case-insensitively with the
 * stored names. It then opens either an overwrite yes/no form or a confirmation form that carries
 * the import form. Back returns to the geoid form.
 */
using System;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Settings;
using ZalriVia.GraphicClasses;
using System.IO;

using System.Windows.Forms;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Settings.Hardware.GeoideSettings.NewGeoideGrid;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Geoide
{
    public partial class ImportGeoideFilesForm : ZalriViaForm
    {
        string sUSBpath = "";

        TorlaLin.Controls.PictureBoxButton BackButton;
        TorlaLin.Controls.PictureBoxButton SelectButton;
        TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox listBox;

        string[] ProjectFilesOnUSBWithFileEnding;

        /// <summary>
        /// Starts as an empty array so the overwrite loop has something to iterate before it is
        /// filled; AddControlsAndCreateObjects replaces it.
        /// </summary>
        string[] ProjectFilesInSystemAlready = new string[0];

        internal ImportGeoideFilesForm(MainMenuForm mainMenuFormIncoming, string[] saProjectFilesOnUSBIncoming, string sUSBpathIncoming)
        {
            InitializeComponent();           

            mainMenuForm = mainMenuFormIncoming;
            ProjectFilesOnUSBWithFileEnding = saProjectFilesOnUSBIncoming;
            sUSBpath = sUSBpathIncoming;


            AddControlsAndCreateObjects();         
        }


        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking
                (mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            // Read once when the form is built, so names stored later are not seen until the form
            // is created again.
            ProjectFilesInSystemAlready = mainMenuForm.ex.GetAllGeoidNames();

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_Geoide, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);


            // Sorting changes the caller's array too, since the array is passed by reference.
            // Sorting before filling keeps list positions and array positions aligned, which
            // SelectButton_Pressed relies on when it indexes the array with SelectedIndex.
            Array.Sort(ProjectFilesOnUSBWithFileEnding);

            for (int i = 0; i < ProjectFilesOnUSBWithFileEnding.Length; i++)
            {
                listBox.AddItem(Path.GetFileNameWithoutExtension(ProjectFilesOnUSBWithFileEnding[i]));
            }

            // A selection is set only when there is at least one item; an empty list is drawn with
            // an explicit call instead.
            if (listBox.NumberOfItems > 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
            {
                listBox.DrawListBox();
            }
        }

        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (SelectButton != null)
            {
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
            }


            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            // The form's picture box is disposed here as well, before the final close.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Returns before Enabled is cleared, so an empty list leaves the form usable.
            if (listBox.NumberOfItems == 0) { return; }

            Enabled = false;

            string sFileWitPathAndEnding = ProjectFilesOnUSBWithFileEnding[listBox.SelectedIndex];
            string sName = listBox.ItemName(listBox.SelectedIndex);
            bool bOverWrite = false;

            // ToLower on both sides makes the match case-insensitive: a USB file "DKgeoid.bin"
            // lists as "DKgeoid" and matches a stored "dkgeoid", which leads to the overwrite
            // question.
            for (int i = 0; i < ProjectFilesInSystemAlready.Length; i++)
            {
                if (ProjectFilesInSystemAlready[i].ToLower() == sName.ToLower())
                {
                    bOverWrite = true;
                    break;
                }
            }

            // In both branches this form stays open and disabled, and is handed to the next form
            // along with the USB path, the full file path and the whole file list.
            if (bOverWrite)
            {
                //Go choose Yes or No
                Form nextForm = new OverwriteGeiodeYesNoForm(mainMenuForm, this, listBox.ItemName(listBox.SelectedIndex), this.sUSBpath,
                    sFileWitPathAndEnding, ProjectFilesOnUSBWithFileEnding);
                nextForm.Visible = true;
                nextForm.Activate();               
            }
            else
            {
                //Import file
                ShowWhenImportingGeoideForm formToShowWhenChoosingGeoide = new ShowWhenImportingGeoideForm(mainMenuForm,
                    this.sUSBpath, sFileWitPathAndEnding, ProjectFilesOnUSBWithFileEnding, listBox.ItemName(listBox.SelectedIndex));
               
               
                Form nextForm = new TellThingsHaveBeenChosenForm(this, formToShowWhenChoosingGeoide, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), 
                    mainMenuForm.allTextStrings.Navigation_Choose);
                nextForm.Visible = true;
                nextForm.Activate();               
            }
       
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first so a second press cannot open another geoid form before this one
            // closes.
            Enabled = false;
            Form nextForm = new GeoideForm(mainMenuForm);
            nextForm.Visible = true;
            nextForm.Activate();
            DisposeAndClose();
        }
    }
}
