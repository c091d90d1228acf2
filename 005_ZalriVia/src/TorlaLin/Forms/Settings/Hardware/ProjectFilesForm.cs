/*
 * Shows a settings menu page with buttons for projects, documentation, localisation and
 * preferences, plus a back button, and each button opens another form. The constructor first makes
 * sure the main menu's project settings IO object exists. AddControlsAndCreateObjects then applies
 * the standard window settings, creates and wires the buttons, and draws the machine mode text.
 * Each button handler opens the next form, makes it visible and active, and then calls
 * DisposeAndClose, so the new page is already up when this one goes. The project button is hidden
 * when the machine count that matches SelectedMode is zero, and the localisation button is hidden
 * when no position system names exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;



using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

using TorlaLin.HelpClasses;
using TorlaLin.Mathematics.LocalTransformations;

using TorlaLin.Forms.Settings.Hardware.XYZSettings;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.Projects;

using ZalriVia.Forms.Settings.Hardware.GPS;

using ZalriVia.Common.Logging;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation;

namespace TorlaLin.Forms.Settings.Hardware
{

  public class ProjectFilesForm : ZalriViaForm
  {        
    /// <summary>
    /// These buttons are created in ButtonSettings, so they stay null until
    /// AddControlsAndCreateObjects has reached that point; the null checks in DisposeAndClose and
    /// in the out-of-memory handler depend on this.
    /// </summary>
    private Controls.PictureBoxButton ProjectSettingsButton;
    private Controls.PictureBoxButton DocumentationSettingsButton;
    private Controls.PictureBoxButton LocalisationButton;
    private Controls.PictureBoxButton BackButton;
    private Controls.PictureBoxButton PreferencesButton; 
    /// <summary>
    /// InitializeComponent never assigns this container, so it stays null and Dispose(bool) skips
    /// it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public ProjectFilesForm(MainMenuForm mainMenuFormIncoming)
    {
      this.InitializeComponent();
      // The main menu form is stored before AddControlsAndCreateObjects runs, because every step
      // there reads window helpers, strings, modes and counts through it.
      this.mainMenuForm = mainMenuFormIncoming;      
      // The IO object is created only when it is still null, so an instance that already exists on
      // the main menu form is kept.
      if (this.mainMenuForm.zalriViaProjectSettingsIO == null)
      {
        this.mainMenuForm.InitialiseGPSSettingsIO();
      }
			
      this.AddControlsAndCreateObjects(); //Metoden holder på at tegne opp siden.
    }
    
    /// <summary>
    /// Builds the page in a fixed order: window settings first, then the buttons, then the mode
    /// text drawn onto Graphics_ZalriViaForm. If memory runs out part way, the catch shows two
    /// message boxes and disposes the picture box and whichever of four buttons were already
    /// created. It then forces a collection, waits for finalizers and calls itself again. A second
    /// OutOfMemoryException during that retry takes the same path, so the retry repeats for as long
    /// as memory keeps running out.
    /// </summary>
    public override void AddControlsAndCreateObjects() //Det store tegne Metoden
    {
      try
      {
        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);    
        ButtonSettings();

        LabelSettings();
      }

      catch (OutOfMemoryException eOutOfMemoryException)
      {    
        MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");			
        MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());        
        PictureBox_ZalriViaForm.Dispose();     
        if (ProjectSettingsButton != null) { ProjectSettingsButton.Dispose();}     
        if (DocumentationSettingsButton != null) { DocumentationSettingsButton.Dispose();}     
        if (LocalisationButton != null) { LocalisationButton.Dispose();}    
        if (BackButton != null) { BackButton.Dispose();}          
        GC.Collect();
        GC.WaitForPendingFinalizers();        
        eOutOfMemoryException.ToString();
        this.AddControlsAndCreateObjects();
      } 
    }

    /// <summary>
    /// Releases the picture box and the buttons, detaches their Pressed handlers and then closes
    /// and disposes the form through UseFulDisposeMethods. Every handler calls this after the next
    /// form is active.
    /// </summary>
    public override void DisposeAndClose()
    {
      if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }       
      if (ProjectSettingsButton != null) {ProjectSettingsButton.Dispose();}     
      if (DocumentationSettingsButton != null) {DocumentationSettingsButton.Dispose();}     
      if (LocalisationButton != null) {LocalisationButton.Dispose();}     
      if (BackButton != null) { BackButton.Dispose();}
    

      // Removing a newly built EventHandler works because delegates compare equal by target and
      // method, so this removes the handler that was added in ButtonSettings.
      if (ProjectSettingsButton != null) {ProjectSettingsButton.Pressed -= new EventHandler(ProjectSettingsButton_Pressed);}
      if (DocumentationSettingsButton != null) {DocumentationSettingsButton.Pressed -= new EventHandler(DocumentationSettingsButton_Pressed);}      
      if (LocalisationButton != null) {LocalisationButton.Pressed -= new EventHandler(LocalisationButton_Pressed);}      
      if (BackButton != null) {BackButton.Pressed -= new EventHandler(BackButton_Pressed);}        
     
      if (PictureBox_ZalriViaForm != null) {PictureBox_ZalriViaForm.Dispose();}
      if (ProjectSettingsButton != null) {ProjectSettingsButton.Dispose();}      
      if (DocumentationSettingsButton != null) {DocumentationSettingsButton.Dispose();}      
      if (LocalisationButton != null) {LocalisationButton.Dispose();}
      if (BackButton != null) {BackButton.Dispose();}
      UseFulDisposeMethods.CloseAndDispose(this);
    }

    ///<summary>
    /// Alle labeler som vises på skjermen tegnes opp.
    ///</summary>
    private void LabelSettings()
    {                
      // Draws the current machine's mode text once onto the form graphics, with a screen-scaled
      // regular font. Its position is the form's location offset by the side and top distances
      // taken from graphicParameters.
      this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
      
    }

    /// <summary>
    /// Alle knappene som vises på skjermen tegnes opp.
    /// </summary>
    private void ButtonSettings()
    {

      // The project button is always created and wired first; the mode checks below only change
      // its visibility, so DisposeAndClose still finds it non-null.
      ProjectSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, ZalriVia.Presentation.Components.ImageFileRetriever.scroll(), mainMenuForm.allTextStrings.Project_Project,ButtonSettingsMethods.TypeOfButtonSettingsButton.ProjectPrWButton);      
      ProjectSettingsButton.Pressed += new EventHandler(ProjectSettingsButton_Pressed);
      // SelectedMode picks which machine count is tested; each group of modes, including the demo
      // variants where they are listed, maps to one count. For example, Dredger with
      // NumberOfDredgers() returning 0 hides the button, while a count of 1 or more leaves it
      // visible.
      if (mainMenuForm.SelectedMode == Enums.GNSSMode.BackHoe2D)
      {
                if (mainMenuForm.ex.NumberOfBackhoes() == 0) { ProjectSettingsButton.Visible = false; }
      }
      else if (mainMenuForm.SelectedMode == Enums.GNSSMode.WheelLoader || mainMenuForm.SelectedMode == Enums.GNSSMode.DemoWheelLoader)
      {
        if (mainMenuForm.ex.NumberOfWheelLoaders() == 0) { ProjectSettingsButton.Visible = false; }
      }
      else if (mainMenuForm.SelectedMode == Enums.GNSSMode.Dredger || mainMenuForm.SelectedMode == Enums.GNSSMode.DemoDredger)
      {
        if (mainMenuForm.ex.NumberOfDredgers() == 0) { ProjectSettingsButton.Visible = false; }
      }
      else if (mainMenuForm.SelectedMode == Enums.GNSSMode.Harvester || mainMenuForm.SelectedMode == Enums.GNSSMode.DemoHarvester)
      {
        if (mainMenuForm.ex.NumberOfHarvesters() == 0) { ProjectSettingsButton.Visible = false; }
      }
      else if (mainMenuForm.SelectedMode == Enums.GNSSMode.DemoDoser || mainMenuForm.SelectedMode == Enums.GNSSMode.Doser || mainMenuForm.SelectedMode == Enums.GNSSMode.DoserWithAntennasOnRoof || mainMenuForm.SelectedMode == Enums.GNSSMode.DoserWithAntennasOnRoofDemo)
      {
        if (mainMenuForm.ex.NumberOfDosers() == 0) { ProjectSettingsButton.Visible = false; }
      }
      else if (mainMenuForm.SelectedMode == Enums.GNSSMode.DoserWithAntennasOnBackTool || mainMenuForm.SelectedMode == Enums.GNSSMode.DoserWithAntennasOnBackToolDemo || mainMenuForm.SelectedMode == Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool || mainMenuForm.SelectedMode == Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo)
      {
        if (mainMenuForm.ex.NumberOfDrainPlows() == 0) { ProjectSettingsButton.Visible = false; }
      }
      else
      {
        if (mainMenuForm.ex.NumberOfExcavators() == 0) { ProjectSettingsButton.Visible = false; }
      }

      DocumentationSettingsButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, ZalriVia.Presentation.Components.ImageFileRetriever.history(), mainMenuForm.allTextStrings.Documentation_Documentation, ButtonSettingsMethods.TypeOfButtonSettingsButton.DocumentationButton);      
      DocumentationSettingsButton.Pressed +=new EventHandler(DocumentationSettingsButton_Pressed);

      LocalisationButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, ZalriVia.Presentation.Components.ImageFileRetriever.compass(), mainMenuForm.allTextStrings.Localization, ButtonSettingsMethods.TypeOfButtonSettingsButton.LocalisationButton);
			LocalisationButton.Pressed += new EventHandler(LocalisationButton_Pressed);

      PreferencesButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(mainMenuForm, this, ZalriVia.Presentation.Components.ImageFileRetriever.preferences(), mainMenuForm.allTextStrings.Navigation_Settings, ButtonSettingsMethods.TypeOfButtonSettingsButton.SettingsButtonProjectForm);
      PreferencesButton.Pressed += new EventHandler(PreferencesButton_Pressed);

      // An empty list of position system names hides the localisation button; the button is still
      // created and has its handler attached, so only its visibility changes.
      if (mainMenuForm.ex.GetAllPositionSystemNames().Length == 0)
      {
        LocalisationButton.Visible = false;
      }

			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

    }

    /// <summary>
    /// This handler does not disable the form first; it opens the preferences form and then tears
    /// this one down.
    /// </summary>
    private void PreferencesButton_Pressed(object sender, System.EventArgs e)
    {
      ProjectPreferencesForm ProjectPreferencesForm = new ProjectPreferencesForm(mainMenuForm);
      ProjectPreferencesForm.Visible = true;
      ProjectPreferencesForm.Activate();
      DisposeAndClose();
    }
    /// <summary>
    /// Brukeren trykket på knapp til ProjectForm. Resten av siden slettes og ProjectForm konstrueres.
    /// </summary>
    private void ProjectSettingsButton_Pressed(object sender, EventArgs e)
    {
      // Disabling the form first keeps further taps from reaching its buttons while the next form
      // is built and this one is closed.
      this.Enabled = false;
      new TorlaLin.Forms.Digging.Projects.ProjectsForm(mainMenuForm, ZalriViaProjectsValues.ToReturnTo.ProjectsFormSetupMenu) { Visible = true }.Activate();
      DisposeAndClose();                                      
    }

    private void DocumentationSettingsButton_Pressed(object sender, EventArgs e)
    {        
      this.Enabled = false;
      new AllDocumenationsForm(this.mainMenuForm) { Visible = true }.Activate();
      DisposeAndClose();
    }
    private void LocalisationButton_Pressed(object sender, EventArgs e)
    {
      this.Enabled = false;
      // The flag is cleared before the localizer opens; UKLocalisationForm's back button passes
      // this same flag to GoToRightFromLocalisationForm.
      mainMenuForm.bLocalisationFormEnteredFromEnterGPS = false;

      ZalriVia.Forms.Settings.Hardware.GPS.LocalizerForm weatherForm = new ZalriVia.Forms.Settings.Hardware.GPS.LocalizerForm(mainMenuForm, 0, "projectfiles");
			// Any exception from showing or activating the localizer is swallowed, so
			// DisposeAndClose still runs and this form closes either way.
			try
			{
				weatherForm.Visible = true;
				weatherForm.Activate();
			}
			catch
			{
			}
			DisposeAndClose();

    }
    private void BackButton_Pressed(object sender, System.EventArgs e)
    {
      this.Enabled = false;
      new SettingsForm(mainMenuForm) { Visible = true }.Activate();				

      DisposeAndClose();
    }    
    #region Autogenerert kode
    /// <summary>
    /// Because components is null here, disposing goes straight to the base form's Dispose.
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
    /// Sets DPI auto-scaling at 96 dpi and a 638 by 455 client size before any controls exist;
    /// ResumeLayout(false) ends the suspension without forcing a layout pass.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // ProjectFilesForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455);
      this.Name = "ProjectFilesForm";
      this.Text = "ProjectFilesForm";
      this.ResumeLayout(false);

    }
    #endregion
 
  }
}
