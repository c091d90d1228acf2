/*
 * Asks whether a stored geoid grid with the same name should be overwritten by the chosen file
 * from the USB path. It keeps the import list form that opened it, plus everything needed to start
 * the import. Yes opens ShowWhenImportingGeoideGridForm with that data and closes both the list
 * form and itself. No shows and enables the list form again, because the list form disabled itself
 * before opening this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Geoide;

namespace TorlaLin.Forms.Settings.Hardware.GeoideSettings.NewGeoide
{
  public class OverwriteGeiodeGridYesNoForm : ZalriViaForm
  {
    #region Definitions

    private string sFileName;
    private string sUsbPath;
    private PictureBoxButton YesButton;
    private PictureBoxButton NoButton;
    /// <summary>
    /// This is the list form that opened this dialog. Yes closes it, and No restores it.
    /// </summary>
    private ImportGeoideGridFilesForm zalriViaForm;

    private string sGeoideName;
    /// <summary>
    /// The whole USB file list is passed on to the import form unchanged.
    /// </summary>
    private string[] saGeoideFilesOnUSB;
    private GeoideFormGrid.TypeGrid typeGrid;

    #endregion

    /// <summary>
    /// The argument order here is grid name, USB path, then file name.
    /// ShowWhenImportingGeoideGridForm expects USB path, file name, file list, then name, so
    /// positions must be mapped carefully.
    /// </summary>
    public OverwriteGeiodeGridYesNoForm(MainMenuForm mainMenuFormIncoming, ImportGeoideGridFilesForm zalriViaFormIncoming, string sGeoideNameIncoming, string sUSBPathIncoming, string sFileNameIncoming, string[] saGeoideFilesOnUSBIncoming, GeoideFormGrid.TypeGrid typeGridIncoming)
    {
      InitializeComponent();
      mainMenuForm = mainMenuFormIncoming;
      zalriViaForm = zalriViaFormIncoming;
      sGeoideName = sGeoideNameIncoming;
      sFileName = sFileNameIncoming;
      sUsbPath = sUSBPathIncoming;
      saGeoideFilesOnUSB = saGeoideFilesOnUSBIncoming;
      typeGrid = typeGridIncoming;
      AddControlsAndCreateObjects();
    }

    public override void AddControlsAndCreateObjects()
    {
      mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
      // The prompt is the file name without its extension followed by the already-exists text; for
      // a file named grid1.bin it starts with grid1 and a space.
      mainMenuForm.gmc.drawStringMet.DrawYesNoText(Graphics_ZalriViaForm, Path.GetFileNameWithoutExtension(sFileName) + " " + mainMenuForm.allTextStrings.Project_AlreadyExistOverWrite, mainMenuForm);
      mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

      YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
      YesButton.Pressed += YesButton_Pressed;

      NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithOutCross(mainMenuForm, this);
      NoButton.Pressed += NoButton_Pressed;
    }

    void YesButton_Pressed(object sender, EventArgs e)
    {
      // Overwriting reuses the normal import form; the existing grid's name is passed as
      // sGeoideName.
      ShowWhenImportingGeoideGridForm QQ = new ShowWhenImportingGeoideGridForm(mainMenuForm, sUsbPath, sFileName, saGeoideFilesOnUSB, sGeoideName, typeGrid);
      QQ.Visible = true;
      QQ.Activate();
      // The list form is closed here, since the import form replaces it; it stayed disabled while
      // this dialog was open.
      zalriViaForm.DisposeAndClose();
      this.DisposeAndClose();
    }

    void NoButton_Pressed(object sender, EventArgs e)
    {
      zalriViaForm.Visible = true;
      // Enabled must be restored here, because SelectButton_Pressed disabled the list form before
      // opening this dialog.
      zalriViaForm.Enabled = true;
      zalriViaForm.Activate();
      this.DisposeAndClose();
    }

    /// <summary>
    /// Handlers are detached before the buttons are disposed, and each step checks for null, so the
    /// method also works if construction stopped early.
    /// </summary>
    public override void DisposeAndClose()
    {
      if (YesButton != null)
      { YesButton.Pressed -= YesButton_Pressed; }

      if (NoButton != null)
      { NoButton.Pressed -= NoButton_Pressed; }

      if (PictureBox_ZalriViaForm != null)
      { PictureBox_ZalriViaForm.Dispose(); }
      if (YesButton != null)
      { YesButton.Dispose(); }
      if (NoButton != null)
      { NoButton.Dispose(); }

      ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
    }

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
      this.Name = "OverwriteGeiodeGridYesNoForm";
      this.Text = "OverwriteGeiodeGridYesNoForm";
      this.ResumeLayout(false);

    }

    #endregion
  }
}
