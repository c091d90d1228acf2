/*
 * Lists the geoid files found on the drive and lets the user pick one to import. The file names
 * arrive with extensions; they are sorted in place and shown without extension, so list index i
 * maps back to ProjectFilesOnUSBWithFileEnding[i]. When Use is pressed, the shown name is compared
 * case-insensitively with the geoid names already in the system. A match opens
 * OverwriteGeiodeYesNoForm; otherwise an import form is built and handed to
 * TellThingsHaveBeenChosenForm. Back returns to GeoideForm.
 */
using System;
using System.Windows.Forms;
using System.IO;

using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;

namespace TorlaLin.Forms.Settings.Hardware.GeoideSettings.NewGeoideGrid
{
    public class ImportGeoideFilesForm : ZalriViaForm
    {
        Controls.PictureBoxButton BackButton;
        Controls.PictureBoxButton SelectButton;
        OneColumnListBox listBox;

        string sUSBpath = "";
        /// <summary>
        /// Existing geoid names, loaded in AddControlsAndCreateObjects and used by the duplicate
        /// check in SelectButton_Pressed.
        /// </summary>
        string[] ProjectFilesInSystemAlready = new string[0];
        /// <summary>
        /// Full file names from the drive, sorted once. Their order must match the order of the
        /// list box items.
        /// </summary>
        private string[] ProjectFilesOnUSBWithFileEnding;
        private System.ComponentModel.IContainer components;


        public ImportGeoideFilesForm(MainMenuForm mainMenuFormIncoming, string[] saProjectFilesOnUSBIncoming, string sUSBpathIncoming)
        {
            this.InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            ProjectFilesOnUSBWithFileEnding = saProjectFilesOnUSBIncoming;
            sUSBpath = sUSBpathIncoming;

            AddControlsAndCreateObjects();
        }


        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            ProjectFilesInSystemAlready = mainMenuForm.ex.GetAllGeoidNames();

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_Geoide, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);

            // Sorts the caller's array in place before any item is added. For {"north.dat",
            // "east.grd"} the list shows "east" then "north", and index 1 maps back to
            // "north.dat".
            Array.Sort(ProjectFilesOnUSBWithFileEnding);

            for (int i = 0; i < ProjectFilesOnUSBWithFileEnding.Length; i++)
            {
                listBox.AddItem(Path.GetFileNameWithoutExtension(ProjectFilesOnUSBWithFileEnding[i]));
            }

            // When there are items, the first is selected. When there are none, the empty list is
            // drawn directly.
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
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (SelectButton != null) { SelectButton.Pressed -= new EventHandler(SelectButton_Pressed); }

            if (BackButton != null) { BackButton.Dispose(); }
            if (SelectButton != null) { SelectButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            if (listBox != null) { listBox.Dispose(); }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }


        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // An empty list gives Use no effect.
            if (listBox.NumberOfItems == 0) { return; }

            // Disabled so that repeated presses cannot open several follow-up forms.
            // OverwriteGeiodeYesNoForm enables it again when No is pressed.
            this.Enabled = false;

            string sFileName = ProjectFilesOnUSBWithFileEnding[listBox.SelectedIndex];
            string sSelectedGeoidName = listBox.ItemName(listBox.SelectedIndex);
            bool bAlreadyGeoid = false;
            for (int i = 0; i < ProjectFilesInSystemAlready.Length; i++)
            {
                // Case-insensitive: a file "NORTH.dat" shows as "NORTH" and matches an existing
                // geoid "north".
                if (ProjectFilesInSystemAlready[i].ToLower() == sSelectedGeoidName.ToLower())
                {
                    bAlreadyGeoid = true;
                    break;
                }
            }

            if (bAlreadyGeoid)
            {
                // This form is passed on and stays open but disabled. The overwrite dialog either
                // enables it again or closes it.
                new OverwriteGeiodeYesNoForm(mainMenuForm, this, listBox.ItemName(listBox.SelectedIndex), sUSBpath, sFileName, ProjectFilesOnUSBWithFileEnding) { Visible = true }.Activate();
            }
            else
            {
                // The import form is created but not shown here. It is passed, together with this
                // form and the chosen name, to TellThingsHaveBeenChosenForm.
                ShowWhenImportingGeoideForm ShowWhenImportingGeoidForm = new ShowWhenImportingGeoideForm(mainMenuForm, sUSBpath, sFileName, ProjectFilesOnUSBWithFileEnding, listBox.ItemName(listBox.SelectedIndex));
                new TellThingsHaveBeenChosenForm(this, ShowWhenImportingGeoidForm, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
            }
        }


        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled before the next form opens, then closed by DisposeAndClose.
            this.Enabled = false;

            new GeoideForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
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
    }
}
