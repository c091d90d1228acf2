/*
 * Asks the user to confirm deleting one named geoid grid, then shows a freshly built grid list of
 * the same grid type whichever answer is given. The constructor stores the main menu form, the
 * grid name and the grid type before it builds the window, because building reads them. The Yes
 * path deletes through mainMenuForm.ex.DeleteGrid before creating the list, so the new list is
 * built after the removal. Both answers end in DisposeAndClose, which unhooks the button handlers
 * and disposes the buttons before the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.Forms.Settings.Hardware.GeoideSettings.NewGeoide
{
  public class DeleteGeoideGridYesNoForm : ZalriViaForm
  {
    private PictureBoxButton YesButton;
    private PictureBoxButton NoButton;
    private string sGeoide;
    private GeoideFormGrid.TypeGrid typeGrid;

    /// <summary>
    /// sGeoideIncoming is both the name shown in the prompt and the key passed to DeleteGrid, and
    /// typeGridIncoming is kept so the reopened list shows the same kind of grid.
    /// </summary>
    public DeleteGeoideGridYesNoForm(MainMenuForm mainMenuFormIncoming, string sGeoideIncoming, GeoideFormGrid.TypeGrid typeGridIncoming)
    {
      InitializeComponent();
      // These fields must be set before AddControlsAndCreateObjects runs, since it reads
      // mainMenuForm and sGeoide to draw the prompt.
      mainMenuForm = mainMenuFormIncoming;
      sGeoide = sGeoideIncoming;
      typeGrid = typeGridIncoming;
      AddControlsAndCreateObjects();
    }

    public override void AddControlsAndCreateObjects()
    {
      mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
      mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(Graphics_ZalriViaForm, sGeoide, mainMenuForm);
      mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

      YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
      YesButton.Pressed += YesButton_Pressed;

      NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
      NoButton.Pressed += NoButton_Pressed;
    }

    void YesButton_Pressed(object sender, EventArgs e)
    {
      // The grid is deleted before the list form is created, so the GeoideFormGrid built next is
      // filled after the removal; positionSystemStruct goes by ref, so DeleteGrid can change it in
      // place.
      mainMenuForm.ex.DeleteGrid(sGeoide, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, typeGrid);
      GeoideFormGrid ProjectForm = new GeoideFormGrid(mainMenuForm, this.typeGrid);
      ProjectForm.Visible = true;
      ProjectForm.Activate();

      this.DisposeAndClose();
    }

    void NoButton_Pressed(object sender, EventArgs e)
    {
      // No leaves the stored grids untouched and only brings back the list for the same grid type.
      GeoideFormGrid ProjectForm = new GeoideFormGrid(mainMenuForm, this.typeGrid);
      ProjectForm.Visible = true;
      ProjectForm.Activate();

      this.DisposeAndClose();
    }
    
    /// <summary>
    /// Handlers are detached before the buttons are disposed, so a disposed button no longer calls
    /// into this form. Each step checks for null, so this also works if construction stopped before
    /// a button was created.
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
      this.Name = "DeleteGeoideGridYesNoForm";
      this.Text = "DeleteGeoideGridYesNoForm";
      this.ResumeLayout(false);

    }

    #endregion
  }
}
