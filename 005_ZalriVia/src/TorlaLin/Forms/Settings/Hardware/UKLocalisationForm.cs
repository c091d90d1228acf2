/*
 * Lists the active localisation settings as label and value pairs in five fixed rows: country,
 * projection, grid, Helmert and XYZ shift, with the grid row read from the Great Britain grid
 * data. The constructor stores the main menu form and the starting row.
 * AddControlsAndCreateObjects then draws the mode text, creates the back and view buttons, fills
 * the list and selects that row. The view button maps the selected row to a detail form; most
 * targets replace this form, but the projection error keeps it open and enables it again. Back
 * hands a flag from the main menu form to a helper and then closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;



using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.HelpClasses;

using TorlaLin.Forms.Settings.Hardware.GeoideSettings;
using TorlaLin.Forms.Settings.Hardware.HelmertSettings;
using TorlaLin.Forms.Settings.Hardware.XYZSettings;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms;
using TorlaLin.Forms.Digging.Projects;
using ZalriVia.Common.Logging;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace TorlaLin.Forms.Settings.Hardware
{
	public class UKLocalisationForm : ZalriViaForm
	{
    private Controls.PictureBoxButton BackButton;        
    private Controls.PictureBoxButton DetailsButton;    
    private DrawingClasses.GraphicClasses.TwoColumnListBox listBox;    
    /// <summary>
    /// This row is selected when the page is built; if setting it throws, row 0 is used instead.
    /// </summary>
    private int iSelectedIndex;
    private System.ComponentModel.IContainer components = null;

    public UKLocalisationForm(MainMenuForm mainMenuFormIncoming,int iSelectedIndexIncoming)
    {
      this.InitializeComponent();

      this.mainMenuForm = mainMenuFormIncoming;    
      this.iSelectedIndex = iSelectedIndexIncoming;
     
      this.AddControlsAndCreateObjects();
    }
    
    
    public override void AddControlsAndCreateObjects()
    {
      this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);   
      this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), Graphics_ZalriViaForm, this.mainMenuForm);

			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

      DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
			DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);



      this.listBox = new DrawingClasses.GraphicClasses.TwoColumnListBox(this,mainMenuForm.allTextStrings.Localization,"",mainMenuForm);            
      this.InitalizeOneGPSListBox();

      // If the list rejects the stored index by throwing, the catch selects row 0, so the page
      // still opens with a selection.
      try
      {
        this.listBox.SelectedIndex = iSelectedIndex;
      }
      catch
      {
        listBox.SelectedIndex = 0;
      }      
    }

    /// <summary>
    /// Metoden holder på å legge til datamengden som vises.
    /// </summary>
    private void InitalizeOneGPSListBox()
    {

      listBox.AddItem(mainMenuForm.allTextStrings.Country_Country);
      listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetCountryString(mainMenuForm.ex.ReadCountry(), mainMenuForm));

      listBox.AddItem(mainMenuForm.allTextStrings.GPS_Projection);      
      // The projection value shows the in-GPS text when ProjectionToBeDoneInGPS returns true. It
      // shows the None text when sProjection equals "sNone", and otherwise shows the stored
      // projection name as it is.
      if (UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
      {
        listBox.AddItemSecondColum(mainMenuForm.allTextStrings.GPS_InGPS);
      }
      else if (mainMenuForm.gpsInformation.positionSystemStruct.sProjection == "sNone")
      {
        listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
      }
      else
      {
        listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.sProjection);
      }     
      listBox.AddItem(mainMenuForm.allTextStrings.GPS_GridX + " " + mainMenuForm.allTextStrings.GPS_GridY);
      // An empty Great Britain grid array shows None; otherwise the current grid name is shown.
      if (mainMenuForm.ex.ReadGridArrayGreatBritain().Length < 1)
      {
        listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
      }
      else
      {
        listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentGridGreatBritain());
      }

      listBox.AddItem(mainMenuForm.allTextStrings.GPS_Helmert); 
      // Helmert shows None when the current name is "sNone" or when no Helmert sets exist at all,
      // so a leftover current name with an empty set list still shows None.
      if (mainMenuForm.ex.ReadCurrentHelmert() == "sNone" || mainMenuForm.ex.GetAllHelmertNames().Length < 1)
      {
        listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
      }
      else
      {
        listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentHelmert());
      }
      listBox.AddItem(mainMenuForm.allTextStrings.GPS_XYZShift); 
      // The XYZ row follows the same rule as Helmert, using the XYZ names and the current XYZ
      // name.
      if (mainMenuForm.ex.ReadCurrentXYZ() == "sNone" || mainMenuForm.ex.GetAllXYZNames().Length < 1)
      {
        listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
      }
      else
      {
        listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentXYZ());
      }
    }

    /// <summary>
    /// Opretter det valgte objektet det er trykket på Details for.
    /// </summary>
    private void DetailsButton_Pressed(object sender, System.EventArgs e)
    {

      this.Enabled = false;

      // This stays true for every row except the projection row when ProjectionToBeDoneInGPS is
      // true; in that case the error form appears and this form is enabled again instead of
      // closed.
      bool bToDispose = true;
      // If no case matches the selected index, this plain ZalriViaForm is the one shown.
      ZalriViaForm zalriViaFormTarget = new ZalriViaForm();
      // The row index selects the target: 0 country, 1 projection, 2 Great Britain grid, 3
      // Helmert, 4 XYZ. For example, row 3 opens HelmertForm and then this page closes.
      switch (this.listBox.SelectedIndex)
      {
        case 0:
          zalriViaFormTarget = new CountryForm(this.mainMenuForm, this.listBox.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
          break;
        case 1:
        if (UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
        {
          bToDispose = false;
          // The error form receives this form rather than the main menu form, and this form stays
          // alive behind it.
          zalriViaFormTarget = new GeneralErrorForm(this, ErrorState.NMEAMUSTGIVELATLONG);
        }
        else
        {
         zalriViaFormTarget = new PredefinedProjectionForm(this.mainMenuForm, this.listBox.SelectedIndex,false);
        }        
        break;
        case 2:
          zalriViaFormTarget = new GeoideFormGrid(mainMenuForm, GeoideFormGrid.TypeGrid.GreatBritain);          
          break;
        case 3:
          zalriViaFormTarget = new HelmertForm(this.mainMenuForm);
          break;
        case 4:
          zalriViaFormTarget = new XYZForm(this.mainMenuForm);
          break;
      }
      


      zalriViaFormTarget.Visible = true;
      zalriViaFormTarget.Activate();
      
      if (bToDispose)
      {
        DisposeAndClose();
      }
      else
      {
        this.Enabled = true;
      }
    }

    private void BackButton_Pressed(object sender, System.EventArgs e)
    {      
        // The entry flag from the main menu form goes to GoToRightFromLocalisationForm before this
        // form is disposed and closed; ProjectFilesForm's localisation button sets this flag to
        // false.
        UsefulGoToMethods.GoToRightFromLocalisationForm(mainMenuForm.bLocalisationFormEnteredFromEnterGPS, mainMenuForm);      
      DisposeAndClose();
    }

    /// <summary>
    /// Handlers are detached first, then the picture box, both buttons and the list box are
    /// disposed, and finally the form itself is closed.
    /// </summary>
    public override void DisposeAndClose()
    {
      if (BackButton != null) {BackButton.Pressed -= new EventHandler(BackButton_Pressed);}      
      if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }      
      if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
      if (BackButton != null) { BackButton.Dispose();}
      if (DetailsButton != null) { DetailsButton.Dispose(); }
      if (listBox != null) { listBox.Dispose(); }

      UseFulDisposeMethods.CloseAndDispose(this);
    }
    #region Autogenerert kode
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // UKLocalisationForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455);
      this.Name = " UKLocalisationForm";
      this.Text = " UKLocalisationForm";
      this.ResumeLayout(false);

    }
    #endregion
  }
}
