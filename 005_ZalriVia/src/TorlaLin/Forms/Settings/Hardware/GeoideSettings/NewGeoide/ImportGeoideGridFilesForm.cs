/*
 * Lists geoid grid files found on a USB path and lets the user pick one to import for the given
 * grid type. When the window is built it reads the grid names already stored, sorts the incoming
 * file paths and fills the list box with their names without extension, so list row i matches
 * array element i. Select compares the chosen name with the stored names, ignoring case. A match
 * opens the overwrite question. Otherwise it prepares the import form and shows a confirmation
 * form that is given both forms. Back reopens the grid list and closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;

namespace TorlaLin.Forms.Settings.Hardware.GeoideSettings.NewGeoide
{
  public class ImportGeoideGridFilesForm : ZalriViaForm
  {
    #region Definitions

    string sUSBpath = "";
    /// <summary>
    /// It starts as an empty array and is filled in AddControlsAndCreateObjects. The duplicate
    /// check in SelectButton_Pressed loops over it.
    /// </summary>
    string[] ProjectFilesInSystemAlready = new string[0];

    private PictureBoxButton BackButton;
    private PictureBoxButton SelectButton;
    private OneColumnListBox listBox;

    /// <summary>
    /// Holds the full file names with extension. The list box rows follow this array's order, so
    /// the selected row index picks the file here.
    /// </summary>
    private string[] ProjectFilesOnUSBWithFileEnding;
    private GeoideFormGrid.TypeGrid typeOfGrid;

    #endregion

    #region Controls, buttons

    public ImportGeoideGridFilesForm(MainMenuForm mainMenuFormIncoming, string[] saProjectFilesOnUSBIncoming, string sUSBpathIncoming, GeoideFormGrid.TypeGrid typeGridIncoming)
    {
      InitializeComponent();

      mainMenuForm = mainMenuFormIncoming;
      ProjectFilesOnUSBWithFileEnding = saProjectFilesOnUSBIncoming;
      sUSBpath = sUSBpathIncoming;
      typeOfGrid = typeGridIncoming;
      AddControlsAndCreateObjects();
    }

    public override void AddControlsAndCreateObjects()
    {
      mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
      mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

      // Holds the names of grids already stored, so Select can decide between overwrite and plain
      // import.
      ProjectFilesInSystemAlready = mainMenuForm.ex.GetAllGeoidNames();

      //Buttons
      BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
      BackButton.Pressed += BackButton_Pressed;

      SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
      SelectButton.Pressed += SelectButton_Pressed;

      //ListBox

      listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_Geoide, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);

      // Array.Sort works in place on the caller's array, so every later form that receives this
      // array gets the sorted order. It must run before the list is filled, or rows and array
      // indexes would no longer match.
      Array.Sort(ProjectFilesOnUSBWithFileEnding);

      for (int i = 0; i < ProjectFilesOnUSBWithFileEnding.Length; i++)
      {
        // Only the bare name is shown, so a path ending in grid1.bin appears as grid1.
        listBox.AddItem(Path.GetFileNameWithoutExtension(ProjectFilesOnUSBWithFileEnding[i]));
      }

      // When there is at least one file, the first row is selected. With no files nothing can be
      // selected, so the list box is only drawn.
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

    #region Methods

    /// <summary>
    /// Handlers are removed first, then the buttons, picture box and list box are disposed, each
    /// with a null check, and the form is closed last.
    /// </summary>
    public override void DisposeAndClose()
    {
      if (BackButton != null)
      { BackButton.Pressed -= BackButton_Pressed; }
      if (SelectButton != null)
      { SelectButton.Pressed -= SelectButton_Pressed; }

      if (BackButton != null)
      { BackButton.Dispose(); }
      if (SelectButton != null)
      { SelectButton.Dispose(); }
      if (PictureBox_ZalriViaForm != null)
      { PictureBox_ZalriViaForm.Dispose(); }
      if (listBox != null)
      { listBox.Dispose(); }

      ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
    }

    #endregion

    #region Buttons

    void SelectButton_Pressed(object sender, EventArgs e)
    {
      // If nothing is selected (a negative index) or the index is past the end of the array, the
      // method returns and the form stays enabled.
      if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= ProjectFilesOnUSBWithFileEnding.Length)
      { return; }
      // Disabling the form blocks further presses while the follow-up form is open; the overwrite
      // form's No path enables it again.
      this.Enabled = false;

      string sChosenFile = ProjectFilesOnUSBWithFileEnding[listBox.SelectedIndex];
      string sChosenFileWithoutEnding = listBox.ItemName(listBox.SelectedIndex);

      bool bItsAlreadyHere = false;

      for (int i = 0; i < ProjectFilesInSystemAlready.Length; i++)
      {
        // Both sides are lowercased, so grid1 and GRID1 count as the same grid.
        if (ProjectFilesInSystemAlready[i].ToLower() == sChosenFileWithoutEnding.ToLower())
        {
          bItsAlreadyHere = true;
          break;
        }
      }

      if (bItsAlreadyHere)
      {
        // This form is passed in so the overwrite form can either close it or enable it again.
        OverwriteGeiodeGridYesNoForm TE = new OverwriteGeiodeGridYesNoForm(mainMenuForm, this, listBox.ItemName(listBox.SelectedIndex), sUSBpath, sChosenFile, ProjectFilesOnUSBWithFileEnding, typeOfGrid);
        TE.Visible = true;
        TE.Activate();
      }
      else
      {
        // The import form is created here and handed, together with this form, to
        // TellThingsHaveBeenChosenForm, which is the form made visible now.
        ShowWhenImportingGeoideGridForm xy = new ShowWhenImportingGeoideGridForm(mainMenuForm, sUSBpath, sChosenFile, ProjectFilesOnUSBWithFileEnding, listBox.ItemName(listBox.SelectedIndex), typeOfGrid);
        TellThingsHaveBeenChosenForm TTHBCF = new TellThingsHaveBeenChosenForm(this, xy, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
        TTHBCF.Visible = true;
        TTHBCF.Activate();

      }
    }

    void BackButton_Pressed(object sender, EventArgs e)
    {
      // The form is disabled before the new list is shown and this one is closed, so it takes no
      // more presses in between.
      this.Enabled = false;
      GeoideFormGrid GF = new GeoideFormGrid(mainMenuForm, typeOfGrid);
      GF.Visible = true;
      GF.Activate();
      this.DisposeAndClose();
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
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
      // AutoScaleDimensions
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
