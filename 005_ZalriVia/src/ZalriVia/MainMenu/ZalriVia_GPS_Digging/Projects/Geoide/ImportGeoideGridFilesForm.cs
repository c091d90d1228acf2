/*
 * Lists geoid grid files found on a USB stick and lets the user choose one to import. The incoming
 * path array is sorted in place and each entry is shown without folder or extension, so a list
 * index is also an index into that array. Use compares the chosen name, ignoring case, with geoid
 * names already in the system and opens either an overwrite confirmation or a confirmation that
 * wraps the import form. Back returns to GeoideFormGrid for the same grid type.
 */
#region Using Directives

using System;

using System.Windows.Forms;
using System.Drawing;
using System.IO;


using ZalriVia.GraphicClasses;
using ZalriVia.GnssPositioning;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GeoideSettings.NewGeoide;

#endregion

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Geoide
{
    public class ImportGeoideGridFilesForm : ZalriViaForm
    {
        #region Define variables

        PictureBoxButton BackButton;

        PictureBoxButton SelectButton;

        OneColumnListBox listBox;

        /// <summary>
        /// USB folder forwarded unchanged to the overwrite and import forms.
        /// </summary>
        string sUSBpath = "";
        
        /// <summary>
        /// Empty until AddControlsAndCreateObjects loads the existing geoid names, so a comparison
        /// before then finds no match.
        /// </summary>
        string[] ProjectFilesInSystemAlready = new string[0];
        /// <summary>
        /// Full paths of the USB files; Array.Sort reorders this array, which is the same array the
        /// caller passed in.
        /// </summary>
        string[] ProjectFilesOnUSBWithFileEnding;

        /// <summary>
        /// Grid type forwarded to the next forms and used by Back to reopen the matching grid
        /// screen.
        /// </summary>
        GeoideFormGrid.TypeGrid typeOfGrid;

        #endregion

        #region Form event methods

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ImportProjectFilesForm";
            this.Text = "ImportProjectFilesForm";
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Stores the inputs before AddControlsAndCreateObjects, which needs the file list and grid
        /// type.
        /// </summary>
        internal ImportGeoideGridFilesForm(
            MainMenuForm mainMenuFormIncoming,
            string[] saProjectFilesOnUSBIncoming,
            string sUSBpathIncoming,
            GeoideFormGrid.TypeGrid typeGridIncoming)
            : base()
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            ProjectFilesOnUSBWithFileEnding = saProjectFilesOnUSBIncoming;
            sUSBpath = sUSBpathIncoming;

            typeOfGrid = typeGridIncoming;
            AddControlsAndCreateObjects();
        }
        #region Update screen

        public override void AddControlsAndCreateObjects()
        {
            
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            // Names already stored in the system, used later to decide whether a choice would
            // overwrite an existing geoid.
            ProjectFilesInSystemAlready = mainMenuForm.ex.GetAllGeoidNames();

            //
            //Back button
            //
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


            //
            //Select button
            //
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

            //
            //Listbox
            //

            listBox = new OneColumnListBox(
                this,
                mainMenuForm.allTextStrings.GPS_Geoide,
                mainMenuForm.allTextStrings.Project_NoProject,
                mainMenuForm
                );

            // Must run before the items are added, so that list index i and array index i refer to
            // the same file.
            Array.Sort(ProjectFilesOnUSBWithFileEnding);

            for (int i = 0; i < ProjectFilesOnUSBWithFileEnding.Length; i++)
            {
                // Only the bare name is shown, e.g. grids\nord.bin appears as nord, and this name
                // is what is compared with existing geoids.
                listBox.AddItem(Path.GetFileNameWithoutExtension(ProjectFilesOnUSBWithFileEnding[i]));
            }

            // With no files nothing can be selected, so the empty list is drawn directly.
            if (listBox.NumberOfItems > 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
            {
                listBox.DrawListBox();
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Unsubscribes handlers first, then disposes each control that was created.
        /// </summary>
        public override void DisposeAndClose()
        {
     
            if (BackButton != null)
            { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            //
            //SelectButton
            //
            if (SelectButton != null)
            {
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
            }
            if (BackButton != null) { BackButton.Dispose(); }
            if (SelectButton != null) { SelectButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            //
            //listbox
            //
            if (listBox != null) { listBox.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion
        /// <summary>
        /// Does nothing when no item is selected, since there is no item to pick.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Also rejects an index past the end of the path array, not only -1.
            if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= ProjectFilesOnUSBWithFileEnding.Length)
            { return; }
            // Disabled so a second press cannot open another follow-on form.
            Enabled = false;

            string FileToCopyOffUSBFullPath =
                ProjectFilesOnUSBWithFileEnding[listBox.SelectedIndex];
            string sSelectedProjectName =
                listBox.ItemName(listBox.SelectedIndex);

            //
            //Found System project already
            //
            bool bFound = false;

            // Compared after ToLower on both sides, so "Nord" and "nord" count as the same geoid.
            for (int i = 0; i < ProjectFilesInSystemAlready.Length; i++)
            {
                if (ProjectFilesInSystemAlready[i].ToLower() == sSelectedProjectName.ToLower())
                {
                    bFound = true;
                    break;
                }

            }

            if (bFound)
            {
                // Receives this form, the chosen name, the USB folder, its full path, the whole
                // file list and the grid type.
                OverwriteGeiodeGridYesNoForm overwriteYesNoForm = new OverwriteGeiodeGridYesNoForm(
                    mainMenuForm, this, listBox.ItemName(listBox.SelectedIndex), sUSBpath,
                    FileToCopyOffUSBFullPath, ProjectFilesOnUSBWithFileEnding, typeOfGrid);


                overwriteYesNoForm.Visible = true;
                overwriteYesNoForm.Activate();
            }
            else
            {

                // The import form is created but not shown here; it is handed to
                // TellThingsHaveBeenChosenForm together with this form.
                ShowWhenImportingGeoideGridForm form = new ShowWhenImportingGeoideGridForm(
                    mainMenuForm, sUSBpath, FileToCopyOffUSBFullPath, ProjectFilesOnUSBWithFileEnding,
                    listBox.ItemName(listBox.SelectedIndex), typeOfGrid);
                TellThingsHaveBeenChosenForm form2 = 
                    new TellThingsHaveBeenChosenForm(this, form, mainMenuForm, 
                    listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
                form2.Visible = true;
                form2.Activate(); 
            }

        }

        /// <summary>
        /// Returns to the grid screen for the same type and closes this form without importing
        /// anything.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            GeoideFormGrid geoideFormGrid = new GeoideFormGrid(mainMenuForm, typeOfGrid);
            geoideFormGrid.Visible = true;
            geoideFormGrid.Activate();
          
            DisposeAndClose();
        }

    }
}
