/*
 * Shows the values collected by the new-machine wizard as a two-column list. From that list the
 * user can go back to the step that edits a chosen row, and Save writes the new machine plus a set
 * of default sensor and flag values through mainMenuForm.ex. Both constructors store the shared
 * NewMachineWizard_TemporaryStore and then call AddControlsAndCreateObjects, which creates the
 * buttons, draws the tracking label and fills the list according to mainMenuForm.SelectedMode. The
 * constructor used is recorded in ClassCreatedBy. It decides which step-form constructor overloads
 * the Select handler calls and whether Save returns to MachineSettingsForm or to
 * DiggingWarningsForm. Select and Save open the next form first and then call DisposeAndClose on
 * this one, while Details only disables this form.
 */
using ZalriVia;
using ZalriVia.Data.LocalStorage;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
  /// <summary>
  /// Summary page of the new-machine wizard, derived from ZalriViaForm. The mainMenuForm,
  /// Graphics_ZalriViaForm and PictureBox_ZalriViaForm members used throughout are inherited from
  /// that base and are not declared here.
  /// </summary>
  public class NewMachineWizard_Summary : ZalriViaForm
  {
    /// <summary>
    /// Created hidden in ButtonSettings, so it can only be pressed if something else makes it
    /// visible. Its handler opens the machine lengths details form.
    /// </summary>
    private PictureBoxButton DetailsButton;
    /// <summary>
    /// Holds every value the wizard has gathered. The list rows are read from it, it is handed to
    /// each step form and to Save, and it carries the selected row index between visits.
    /// </summary>
    private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
    /// <summary>
    /// Set as the first statement of each constructor and never changed afterwards. The Select and
    /// Save handlers branch on it to pick the constructor overloads and the form to return to.
    /// </summary>
    private NewMachineWizard_Summary.enumClassCreatedBy ClassCreatedBy;
    /// <summary>
    /// Created fresh in ListBoxSettings on every call. The order in which rows are added there
    /// fixes the index that SelectButton_Pressed reads and writes back to the store.
    /// </summary>
    private TwoColumnListBox MachineSettingsListBox;
    /// <summary>
    /// Obtained from GetEditButton. Its visibility comes from
    /// graphicParameters.SelectButtonVisible, so on some setups rows can only be shown and not
    /// opened for editing.
    /// </summary>
    private PictureBoxButton SelectButton;
    private PictureBoxButton SaveButton;
    /// <summary>
    /// Assigned only by the second constructor and stays null with the first. It is only read on
    /// the Constructor2_AccessedFromDiggingWarningsFrom paths, where it is handed on to the step
    /// forms and to DiggingWarningsForm.
    /// </summary>
    private string sDiggingWindowToEnter;
    /// <summary>
    /// Static and initialised to false. It only controls whether a failed CreateNewExcavator is
    /// reported on the console.
    /// </summary>
    private static bool bDEBUG = false;
    /// <summary>
    /// Static, so the flag is shared by all instances. It holds the result of the most recent
    /// CreateNewExcavator call made by any summary form.
    /// </summary>
    private static bool bOperationSuccessful = false;
    /// <summary>
    /// Designer container that Dispose(bool) releases when disposing is true and the container is
    /// not null.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// Entry used when the wizard is reached from the normal settings path. The caller must pass a
    /// non-null mainMenuForm and store, because AddControlsAndCreateObjects dereferences both at
    /// once; a null would throw outside its OutOfMemoryException handler.
    /// </summary>
    public NewMachineWizard_Summary(
      MainMenuForm mainMenuFormIncoming,
      NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
      int iMachineDetailsListBoxSelectedIndexIncoming)
    {
      // Recorded before anything else so that later handlers see the Constructor1_Default branch.
      this.ClassCreatedBy = NewMachineWizard_Summary.enumClassCreatedBy.Constructor1_Default;
      // Called before mainMenuForm is assigned. That works because InitializeComponent only sets
      // form properties and never reads mainMenuForm.
      this.InitializeComponent();
      this.mainMenuForm = mainMenuFormIncoming;
      this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
      // Runs last because it needs mainMenuForm and the store already assigned.
      this.AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Entry used when the wizard is reached from the digging warnings path. The extra digging
    /// window name is kept so that every later form on this path can be handed it, and Save can
    /// return to DiggingWarningsForm with it.
    /// </summary>
    public NewMachineWizard_Summary(
      NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
      string sDiggingWindowToEnterIncoming,
      int iMachineDetailsListBoxSelectedIndexIncoming,
      MainMenuForm mainMenuFormIncoming)
    {
      this.ClassCreatedBy = NewMachineWizard_Summary.enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsFrom;
      this.mainMenuForm = mainMenuFormIncoming;
      this.InitializeComponent();
      this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
      this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
      // As in the first constructor, this must follow the assignments, since it reads mainMenuForm
      // and the store.
      this.AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Builds the page in a fixed order. It resets or keeps the stored row index, applies the
    /// standard window settings, creates the buttons, draws the label, builds the list and then
    /// selects the stored row. Selecting the row has to come last because MachineSettingsListBox
    /// only exists after ListBoxSettings.
    /// </summary>
    public override void AddControlsAndCreateObjects()
    {
      try
      {
        // For the seven modes listed, the stored index is forced to 0, so the page always opens on
        // the first row. Every other mode, including all demo modes, keeps whatever index the
        // store already holds. For example, a DemoWheelLoader store that SelectButton_Pressed left
        // at 2 opens with row 2 selected, while WheelLoader opens at row 0.
        switch (this.mainMenuForm.SelectedMode)
        {
          case GNSSMode.WheelLoader:
            this.newMachineWizard_TemporaryStore.iSelectedIndexToUse = 0;
            break;
          case GNSSMode.Dredger:
            this.newMachineWizard_TemporaryStore.iSelectedIndexToUse = 0;
            break;
          case GNSSMode.Doser:
            this.newMachineWizard_TemporaryStore.iSelectedIndexToUse = 0;
            break;
          case GNSSMode.DoserWithAntennasOnBackTool:
            this.newMachineWizard_TemporaryStore.iSelectedIndexToUse = 0;
            break;
          case GNSSMode.Harvester:
            this.newMachineWizard_TemporaryStore.iSelectedIndexToUse = 0;
            break;
          case GNSSMode.DoserWithAntennasOnRoof:
            this.newMachineWizard_TemporaryStore.iSelectedIndexToUse = 0;
            break;
          case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
            this.newMachineWizard_TemporaryStore.iSelectedIndexToUse = 0;
            break;
        }
        // Applies the shared window settings to this form before any of its controls are created.
        this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
        this.ButtonSettings();
        this.LabelSettings();
        this.ListBoxSettings();
        // Applies the index chosen above to the newly built list. With the WheelLoader rows (Name,
        // Boom, BoomOff Y) the three valid indices are 0 to 2.
        this.MachineSettingsListBox.SelectedIndex = this.newMachineWizard_TemporaryStore.iSelectedIndexToUse;
      }
      catch (OutOfMemoryException ex)
      {
        // On OutOfMemoryException the handler shows two message boxes, the second reporting
        // GC.GetTotalMemory before collection. It then disposes the picture box and two buttons,
        // forces a collection and waits for finalizers. After that it calls this method again from
        // the start, and each further OutOfMemoryException repeats the same sequence.
        MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
        MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
        this.PictureBox_ZalriViaForm.Dispose();
        this.SelectButton.Dispose();
        this.SaveButton.Dispose();
        GC.Collect();
        GC.WaitForPendingFinalizers();
        ex.ToString();
        // The retry rebuilds the buttons, label and list from scratch, because ButtonSettings and
        // ListBoxSettings always create new controls.
        this.AddControlsAndCreateObjects();
      }
    }

    /// <summary>
    /// Releases the controls created by this form and then closes it. Every step is guarded by a
    /// null check, so it can run even when ButtonSettings or ListBoxSettings never completed.
    /// Callers in this class always open the next form before calling it.
    /// </summary>
    public override void DisposeAndClose()
    {
      if (this.DetailsButton != null)
        this.DetailsButton.Dispose();
      if (this.PictureBox_ZalriViaForm != null)
        this.PictureBox_ZalriViaForm.Dispose();
      if (this.SelectButton != null)
        this.SelectButton.Dispose();
      if (this.SaveButton != null)
        this.SaveButton.Dispose();
      if (this.MachineSettingsListBox != null)
        this.MachineSettingsListBox.Dispose();
      // Detaches the three Pressed handlers that ButtonSettings attached, so the button objects no
      // longer hold references back to this form.
      if (this.SaveButton != null)
        this.SaveButton.Pressed -= new EventHandler(this.SaveButton_Pressed);
      if (this.SelectButton != null)
        this.SelectButton.Pressed -= new EventHandler(this.SelectButton_Pressed);
      if (this.DetailsButton != null)
        this.DetailsButton.Pressed -= new EventHandler(this.DetailsButton_Pressed);
      if (this.PictureBox_ZalriViaForm != null)
        this.PictureBox_ZalriViaForm.Dispose();
      if (this.DetailsButton != null)
        this.DetailsButton.Dispose();
      if (this.SelectButton != null)
        this.SelectButton.Dispose();
      if (this.SaveButton != null)
        this.SaveButton.Dispose();
      if (this.MachineSettingsListBox != null)
        this.MachineSettingsListBox.Dispose();
      // Runs last because it closes and disposes the form itself, after its child controls have
      // been handled.
      UseFulDisposeMethods.CloseAndDispose(this);
    }

    /// <summary>
    /// Draws the current-machine mode text returned by GetModeCurrentMachine onto the form's
    /// graphics. The position is the form's Location offset by FormTrackingLabelDistanceFromSide
    /// and FormTrackingLabelDistanceFromTop. Both constructor cases draw the same text in the same
    /// place. Any other ClassCreatedBy value would draw nothing.
    /// </summary>
    private void LabelSettings()
    {
      switch (this.ClassCreatedBy)
      {
        case NewMachineWizard_Summary.enumClassCreatedBy.Constructor1_Default:
          // The font is passed through AdjustToScreenSize so the label scales with the display. A
          // new SolidBrush is created on every call.
          this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
          break;
        case NewMachineWizard_Summary.enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsFrom:
          this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
          break;
      }
    }

    /// <summary>
    /// Builds the two-column list in two passes. The first switch creates the list box with a title
    /// chosen by mode, and the second adds rows in label/value pairs. Each AddItem is followed by
    /// its AddItemSecondColum, so the label and value land on the same row.
    /// </summary>
    private void ListBoxSettings()
    {
      // Each demo mode shares its title with the real mode. The three roof and back-tool doser
      // variants use the Doser title, and the back-tool variant uses the drain plow title. Modes
      // not listed fall back to the generic Machine_NewMachine title.
      switch (this.mainMenuForm.SelectedMode)
      {
        case GNSSMode.WheelLoader:
        case GNSSMode.DemoWheelLoader:
          this.MachineSettingsListBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Navigation_New + " " + this.mainMenuForm.allTextStrings.Machine_WheelLoader, "", this.mainMenuForm);
          break;
        case GNSSMode.Dredger:
        case GNSSMode.DemoDredger:
          this.MachineSettingsListBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Navigation_New + " " + this.mainMenuForm.allTextStrings.Machine_Dredger, "", this.mainMenuForm);
          break;
        case GNSSMode.DoserWithAntennasOnBackTool:
        case GNSSMode.DoserWithAntennasOnBackToolDemo:
          this.MachineSettingsListBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Navigation_New + " " + this.mainMenuForm.allTextStrings.Machine_DrainPlow, "", this.mainMenuForm);
          break;
        case GNSSMode.Doser:
        case GNSSMode.DemoDoser:
        case GNSSMode.DoserWithAntennasOnRoof:
        case GNSSMode.DoserWithAntennasOnRoofDemo:
        case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
        case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
          this.MachineSettingsListBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Navigation_New + " " + this.mainMenuForm.allTextStrings.Machine_Doser, "", this.mainMenuForm);
          break;
        case GNSSMode.Harvester:
        case GNSSMode.DemoHarvester:
          this.MachineSettingsListBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Navigation_New + " " + this.mainMenuForm.allTextStrings.Machine_Harvester, "", this.mainMenuForm);
          break;
        // BackHoe2D has its own title but no case in the second switch, so its rows come from the
        // default branch there.
        case GNSSMode.BackHoe2D:
          this.MachineSettingsListBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Navigation_New + " " + this.mainMenuForm.allTextStrings.Machine_Backhoe, "", this.mainMenuForm);
          break;
        default:
          this.MachineSettingsListBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Machine_NewMachine, "", this.mainMenuForm);
          break;
      }
      // Row order matters because SelectButton_Pressed works from the selected row. WheelLoader
      // and the roof doser modes get three rows: Name, Boom (BoomLength) and BoomOff Y. Each
      // length passes through ReturnStringWithThreeDecimals with the length unit string from
      // allTextStrings.
      switch (this.mainMenuForm.SelectedMode)
      {
        case GNSSMode.WheelLoader:
        case GNSSMode.DemoWheelLoader:
        case GNSSMode.DoserWithAntennasOnRoof:
        case GNSSMode.DoserWithAntennasOnRoofDemo:
        case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
        case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.String_Name);
          this.MachineSettingsListBox.AddItemSecondColum(this.newMachineWizard_TemporaryStore.MachineName);
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_Boom);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomLength, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomOff_Y_Length, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          break;
        // Dredger rows come in this order: Name, TypeOfBoom, LengthDredger, HeightDredger, the
        // optional Boom row, then BoomOff X, Y and Z. That gives 7 rows without an artic boom and
        // 8 with one.
        case GNSSMode.Dredger:
        case GNSSMode.DemoDredger:
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.String_Name);
          this.MachineSettingsListBox.AddItemSecondColum(this.newMachineWizard_TemporaryStore.MachineName);
          string stringSecondColum1;
          // The type-of-boom row shows a text, not a number: MachineWizard_Artic when
          // MachineHasArticBoom is true, otherwise MachineWizard_Standard.
          if (this.newMachineWizard_TemporaryStore.MachineHasArticBoom)
            stringSecondColum1 = this.mainMenuForm.allTextStrings.MachineWizard_Artic;
          else
            stringSecondColum1 = this.mainMenuForm.allTextStrings.MachineWizard_Standard;
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom);
          this.MachineSettingsListBox.AddItemSecondColum(stringSecondColum1);
          // In this list LengthDredger shows BoomLength and HeightDredger shows LengthLink. The
          // select handler's dredger branch opens the boom length step for the first and the link
          // length step for the second.
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LengthDredger);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomLength, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_HeightDredger);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.LengthLink, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          // Only for an artic boom does the Machine_Boom row appear here, and it shows
          // ArticBoomLength. The dredger branch of the select handler therefore opens the artic
          // boom length step for Machine_Boom.
          if (this.newMachineWizard_TemporaryStore.MachineHasArticBoom)
          {
            this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_Boom);
            this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.ArticBoomLength, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          }
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_X);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomOff_X_Length, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomOff_Y_Length, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomOff_Z_Length, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          break;
        // Harvester rows follow the same sequence as the default branch below: Name, Boom,
        // TypeOfBoom, BucketSensorPlacement, the optional ArticBoom, Arm, the four control
        // lengths, then BoomOff X, Y and Z.
        case GNSSMode.Harvester:
        case GNSSMode.DemoHarvester:
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.String_Name);
          this.MachineSettingsListBox.AddItemSecondColum(this.newMachineWizard_TemporaryStore.MachineName);
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_Boom);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomLength, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          string stringSecondColum2;
          if (this.newMachineWizard_TemporaryStore.MachineHasArticBoom)
            stringSecondColum2 = this.mainMenuForm.allTextStrings.MachineWizard_Artic;
          else
            stringSecondColum2 = this.mainMenuForm.allTextStrings.MachineWizard_Standard;
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom);
          this.MachineSettingsListBox.AddItemSecondColum(stringSecondColum2);
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);
          // The bucket sensor row shows Sensor_Bucket only when the stored placement equals
          // ex.BucketSensorPlacementDirectlyOnBucket. Any other stored value shows the
          // Machine_ControlArm text.
          if (this.newMachineWizard_TemporaryStore.BucketSensorPlaceMent == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            this.MachineSettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Sensor_Bucket);
          else
            this.MachineSettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Machine_ControlArm);
          if (this.newMachineWizard_TemporaryStore.MachineHasArticBoom)
          {
            this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_ArticBoom);
            this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.ArticBoomLength, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          }
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_Arm);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.ArmLength, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          // In the harvester list the control lengths are shown under their own labels, the same
          // as in the default list. Selecting any of these rows opens the step that matches its
          // label.
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_ControlArm);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.LengthCtrl, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm);
          // Under the UpperArmBoltToCtrlArm label the value shown is LengthControlX.
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.LengthControlX, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_Link);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.LengthLink, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_X);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomOff_X_Length, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomOff_Y_Length, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomOff_Z_Length, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          break;
        // Doser rows: Name, LengthDoser showing BoomLength, and HeightDoser showing
        // BoomOff_Y_Length. In the select handler's non-dredger branches these two labels lead to
        // the boom length step and the BoomOff Y step.
        case GNSSMode.DemoDoser:
        case GNSSMode.Doser:
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.String_Name);
          this.MachineSettingsListBox.AddItemSecondColum(this.newMachineWizard_TemporaryStore.MachineName);
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LengthDoser);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomLength, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_HeightDoser);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomOff_Y_Length, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          break;
        // The back-tool doser uses the same two stored lengths as the plain doser, BoomLength and
        // BoomOff_Y_Length, but shows them under the drain plow labels.
        case GNSSMode.DoserWithAntennasOnBackTool:
        case GNSSMode.DoserWithAntennasOnBackToolDemo:
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.String_Name);
          this.MachineSettingsListBox.AddItemSecondColum(this.newMachineWizard_TemporaryStore.MachineName);
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LengthDrainPlow);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomLength, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_HeightDrainPlow);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomOff_Y_Length, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          break;
        // Full excavator-style list, also used for BackHoe2D and any other unlisted mode. Without
        // an artic boom there are 12 rows (indices 0 to 11, with Arm at 4). With one, ArticBoom is
        // inserted at index 4 and every later row moves down one, giving 13 rows.
        default:
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.String_Name);
          this.MachineSettingsListBox.AddItemSecondColum(this.newMachineWizard_TemporaryStore.MachineName);
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_Boom);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomLength, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          string stringSecondColum3;
          if (this.newMachineWizard_TemporaryStore.MachineHasArticBoom)
            stringSecondColum3 = this.mainMenuForm.allTextStrings.MachineWizard_Artic;
          else
            stringSecondColum3 = this.mainMenuForm.allTextStrings.MachineWizard_Standard;
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom);
          this.MachineSettingsListBox.AddItemSecondColum(stringSecondColum3);
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);
          if (this.newMachineWizard_TemporaryStore.BucketSensorPlaceMent == this.mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
            this.MachineSettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Sensor_Bucket);
          else
            this.MachineSettingsListBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Machine_ControlArm);
          if (this.newMachineWizard_TemporaryStore.MachineHasArticBoom)
          {
            this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_ArticBoom);
            this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.ArticBoomLength, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          }
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_Arm);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.ArmLength, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_ControlArm);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.LengthCtrl, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.LengthControlX, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_Link);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.LengthLink, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_X);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomOff_X_Length, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomOff_Y_Length, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          this.MachineSettingsListBox.AddItem(this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z);
          this.MachineSettingsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(this.newMachineWizard_TemporaryStore.BoomOff_Z_Length, this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
          break;
      }
    }

    /// <summary>
    /// Creates the three buttons through the shared button methods and attaches this form's
    /// handlers. The handlers are detached again in DisposeAndClose, so any new button added here
    /// needs the matching removal there.
    /// </summary>
    private void ButtonSettings()
    {
      this.SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
      this.SaveButton.Pressed += new EventHandler(this.SaveButton_Pressed);
      this.SelectButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
      this.SelectButton.Visible = this.mainMenuForm.graphicParameters.SelectButtonVisible;
      this.SelectButton.Pressed += new EventHandler(this.SelectButton_Pressed);
      this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
      this.DetailsButton.Pressed += new EventHandler(this.DetailsButton_Pressed);
      // Hidden after its handler is attached, so the handler stays wired even though the button is
      // not shown.
      this.DetailsButton.Visible = false;
    }

    /// <summary>
    /// Disables this form and shows MachineLengthsSummaryDetailsFrom with this form and the
    /// artic-boom flag. This class never sets Enabled back to true, so returning to a usable
    /// summary depends on the details form.
    /// </summary>
    private void DetailsButton_Pressed(object sender, EventArgs e)
    {
      this.Enabled = false;
      new MachineLengthsSummaryDetailsFrom(this.mainMenuForm, this, this.newMachineWizard_TemporaryStore.MachineHasArticBoom)
      {
        Visible = true
      }.Activate();
    }

    /// <summary>
    /// Saves the machine. It takes an automatic backup, adjusts the store for harvester and dredger
    /// modes, creates the machine, writes a fixed set of per-machine defaults and sensor values,
    /// then opens the return form and closes this one. The writes that follow CreateNewExcavator
    /// run whatever that call returns.
    /// </summary>
    private void SaveButton_Pressed(object sender, EventArgs e)
    {
      // The backup labelled "Auto" is taken before any of the writes below, so it captures the
      // settings as they were before the new machine was added.
      ZalriVia.Data.LocalStorage.BackupManager.CreateBackup("Auto");
      this.mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);
      this.mainMenuForm.ex.NumberOfMachines();
      // The mode is captured once here and passed to WriteMode. Other calls read
      // mainMenuForm.SelectedMode again.
      GNSSMode selectedMode = this.mainMenuForm.SelectedMode;
      // Harvesters are always saved with MachineHasArticBoom true, whatever the type-of-boom step
      // recorded.
      if (UsefulBoolMethods.IsHarvester(this.mainMenuForm.SelectedMode))
        this.newMachineWizard_TemporaryStore.MachineHasArticBoom = true;
      // Dredgers are always saved without an artic boom, and the two boom lengths are swapped
      // first. For example, BoomLength "8.000" shown as LengthDredger and ArticBoomLength "3.000"
      // shown as Boom are saved as BoomLength "3.000" and ArticBoomLength "8.000". The swap
      // changes the shared store itself.
      if (UsefulBoolMethods.IsDredger(this.mainMenuForm.SelectedMode))
      {
        this.newMachineWizard_TemporaryStore.MachineHasArticBoom = false;
        string boomLength = this.newMachineWizard_TemporaryStore.BoomLength;
        this.newMachineWizard_TemporaryStore.BoomLength = this.newMachineWizard_TemporaryStore.ArticBoomLength;
        this.newMachineWizard_TemporaryStore.ArticBoomLength = boomLength;
      }
      // Passes all fourteen stored machine values in the order CreateNewExcavator expects. The
      // boolean result is kept only in the static flag.
      NewMachineWizard_Summary.bOperationSuccessful = this.mainMenuForm.ex.CreateNewExcavator(this.newMachineWizard_TemporaryStore.MachineName, this.newMachineWizard_TemporaryStore.BoomLength, this.newMachineWizard_TemporaryStore.MachineHasArticBoom, this.newMachineWizard_TemporaryStore.ArticBoomLength, this.newMachineWizard_TemporaryStore.ArmLength, this.newMachineWizard_TemporaryStore.MachineHasArticArm, this.newMachineWizard_TemporaryStore.ArticArmLength, this.newMachineWizard_TemporaryStore.LengthCtrl, this.newMachineWizard_TemporaryStore.LengthLowerArmBoltToCtrlArm, this.newMachineWizard_TemporaryStore.LengthControlX, this.newMachineWizard_TemporaryStore.LengthLink, this.newMachineWizard_TemporaryStore.BoomOff_X_Length, this.newMachineWizard_TemporaryStore.BoomOff_Y_Length, this.newMachineWizard_TemporaryStore.BoomOff_Z_Length);
      // Stores this machine together with the mode. The calls after this one that use
      // GetCurrentExcavatorName therefore run after the current excavator has been set here.
      this.mainMenuForm.ex.StoreCurrentExcavator(this.newMachineWizard_TemporaryStore.MachineName, this.mainMenuForm.SelectedMode);
      this.mainMenuForm.ex.WriteMode(this.newMachineWizard_TemporaryStore.MachineName, selectedMode);
      // New machines start with coordinate control and radius check off and angle difference set
      // on.
      this.mainMenuForm.ex.WriteCoordinateControlledSet(this.newMachineWizard_TemporaryStore.MachineName, false);
      this.mainMenuForm.ex.WriteRadiusChecked(this.newMachineWizard_TemporaryStore.MachineName, false);
      this.mainMenuForm.ex.WriteAngleDifferenceSet(this.newMachineWizard_TemporaryStore.MachineName, true);
      // Reports a failure on the console only when bDEBUG is true, which it never is in this
      // class, and does not stop the save.
      if (NewMachineWizard_Summary.bDEBUG && !NewMachineWizard_Summary.bOperationSuccessful)
        Console.WriteLine("\nNewMachineWizard_Summary(): CreateNewExcavator failed.");
      this.mainMenuForm.ex.WriteBucketSensorPlacement(this.newMachineWizard_TemporaryStore.MachineName, this.newMachineWizard_TemporaryStore.BucketSensorPlaceMent);
      // Unlike the neighbouring writes, the first laser distance flag is written without a machine
      // name.
      this.mainMenuForm.ex.WriteLaserSensor_FirstDistanceValuesStored(false);
      this.mainMenuForm.ex.WriteLaserSensor_SecondDistanceValuesStored(this.newMachineWizard_TemporaryStore.MachineName, false);
      // Pitch and roll are switched on, and Control X and the bucket sensor placement and
      // direction are marked as set for the new machine.
      this.mainMenuForm.ex.WritePitchAndRollOn(true);
      this.mainMenuForm.ex.WriteControl_X_Set(this.newMachineWizard_TemporaryStore.MachineName, true);
      this.mainMenuForm.ex.WriteBucketSensorPlacementAndDirection_Set(this.newMachineWizard_TemporaryStore.MachineName, true);
      // Marks the standard angle as adjusted for the slew wheel for each of five sensors: boom,
      // arm laser, arm, artic boom and bucket.
      this.mainMenuForm.ex.WriteStandardAngleAdjustedBecauseOfSlewWheel(this.newMachineWizard_TemporaryStore.MachineName, this.mainMenuForm.ex.BoomSensorString, true);
      this.mainMenuForm.ex.WriteStandardAngleAdjustedBecauseOfSlewWheel(this.newMachineWizard_TemporaryStore.MachineName, this.mainMenuForm.ex.ArmLaserSensorString, true);
      this.mainMenuForm.ex.WriteStandardAngleAdjustedBecauseOfSlewWheel(this.newMachineWizard_TemporaryStore.MachineName, this.mainMenuForm.ex.ArmSensorString, true);
      this.mainMenuForm.ex.WriteStandardAngleAdjustedBecauseOfSlewWheel(this.newMachineWizard_TemporaryStore.MachineName, this.mainMenuForm.ex.ArticBoomSensorString, true);
      this.mainMenuForm.ex.WriteStandardAngleAdjustedBecauseOfSlewWheel(this.newMachineWizard_TemporaryStore.MachineName, this.mainMenuForm.ex.BucketSensorString, true);
      // Goes through every sensor name the system reports and stores starting values for the new
      // machine. The two pitch/roll types get their own calls, and every other name is treated as
      // a standard angle sensor.
      string[] excavatorSettingsSystem = this.mainMenuForm.ex.GetAllSensorNamesSystem();
      for (int index = 0; index < excavatorSettingsSystem.Length; ++index)
      {
        if (excavatorSettingsSystem[index] == this.mainMenuForm.ex.PitchRollCompassSensorString)
        {
          // The combined pitch/roll/compass sensor is stored with zero offsets, normal direction
          // and a final true flag. Use-compass is turned on for the name returned by
          // GetCurrentExcavatorName, and both calibration flags are cleared.
          this.mainMenuForm.ex.StorePitchRollCompassSensorValues(this.newMachineWizard_TemporaryStore.MachineName, true, 0.0f, 0.0f, true, 0.0f, 0.0f, 0.0f, 0.0f, true, this.mainMenuForm.ex.SensorDirectionNormal, true);
          this.mainMenuForm.ex.WriteUseCompass(this.mainMenuForm.ex.GetCurrentExcavatorName, true);
          this.mainMenuForm.ex.WriteBoolCompassCalibratedOldMethod(this.newMachineWizard_TemporaryStore.MachineName, false);
          this.mainMenuForm.ex.WriteBoolPitchRollCalibrated(this.newMachineWizard_TemporaryStore.MachineName, false);
        }
        else if (excavatorSettingsSystem[index] == this.mainMenuForm.ex.PitchRollSensorString)
        {
          // The pitch/roll-only sensor gets the same zero values, but its last argument is false.
          // Both calibration flags are cleared.
          this.mainMenuForm.ex.StorePitchRollCompassSensorValues(this.newMachineWizard_TemporaryStore.MachineName, true, 0.0f, 0.0f, true, 0.0f, 0.0f, 0.0f, 0.0f, true, this.mainMenuForm.ex.SensorDirectionNormal, false);
          this.mainMenuForm.ex.WriteBoolCompassCalibratedOldMethod(this.newMachineWizard_TemporaryStore.MachineName, false);
          this.mainMenuForm.ex.WriteBoolPitchRollCalibrated(this.newMachineWizard_TemporaryStore.MachineName, false);
        }
        else
        {
          // Any other sensor is stored with a zero value and normal direction, and is marked not
          // calibrated.
          this.mainMenuForm.ex.StoreStandardAngleSensorValues(this.newMachineWizard_TemporaryStore.MachineName, excavatorSettingsSystem[index], true, 0.0f, true, this.mainMenuForm.ex.SensorDirectionNormal);
          this.mainMenuForm.ex.WriteStandardAngleSensorCalibrated(this.newMachineWizard_TemporaryStore.MachineName, excavatorSettingsSystem[index], false);
        }
      }
      // Stops any sensor calibration still running on the serial port supervisor before the saved
      // values are used.
      this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();
      // For these fourteen modes, use-compass is written false for the new machine. This runs
      // after the sensor loop, so it comes after any true value the loop wrote for the compass
      // sensor.
      if (this.mainMenuForm.SelectedMode == GNSSMode.WheelLoader || this.mainMenuForm.SelectedMode == GNSSMode.DemoWheelLoader || this.mainMenuForm.SelectedMode == GNSSMode.DemoDoser || this.mainMenuForm.SelectedMode == GNSSMode.Doser || this.mainMenuForm.SelectedMode == GNSSMode.Dredger || this.mainMenuForm.SelectedMode == GNSSMode.DemoDredger || this.mainMenuForm.SelectedMode == GNSSMode.Harvester || this.mainMenuForm.SelectedMode == GNSSMode.DemoHarvester || this.mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnBackTool || this.mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnBackToolDemo || this.mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoof || this.mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofDemo || this.mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofWithBackTool || this.mainMenuForm.SelectedMode == GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo)
        this.mainMenuForm.ex.WriteUseCompass(this.newMachineWizard_TemporaryStore.MachineName, false);
      // Return navigation. The default path reopens MachineSettingsForm, and the digging path
      // opens DiggingWarningsForm. In both cases the new form is shown before this one is
      // disposed.
      switch (this.ClassCreatedBy)
      {
        case NewMachineWizard_Summary.enumClassCreatedBy.Constructor1_Default:
          new MachineSettingsForm(this.mainMenuForm)
          {
            Visible = true
          }.Activate();
          this.DisposeAndClose();
          break;
        case NewMachineWizard_Summary.enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsFrom:
          // The warnings form gets a fresh CheckExcavatorSettingsOKBeforeDigging result, taken
          // after the new machine has been stored, together with the digging window name kept by
          // the second constructor.
          DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), this.sDiggingWindowToEnter);
          // Only showing and activating the form is guarded. Any exception there is ignored and
          // DisposeAndClose still runs, but an exception from the DiggingWarningsForm constructor
          // is not caught.
          try
          {
            diggingWarningsForm.Visible = true;
            diggingWarningsForm.Activate();
          }
          catch
          {
          }
          this.DisposeAndClose();
          break;
      }
      // Runs after either return branch, once this form has been disposed. It only goes through
      // mainMenuForm.ex.
      this.mainMenuForm.ex.StoreTiltCompensation(true);
    }

    /// <summary>
    /// Sends the user back to the wizard step that edits the selected row. The handler looks up the
    /// label of the selected row and compares it with each label text in turn. The checks are
    /// separate if statements rather than else-if, and every match opens its step form and disposes
    /// this form.
    /// </summary>
    private void SelectButton_Pressed(object sender, EventArgs e)
    {
      // ItemName is compared against the same allTextStrings labels passed to AddItem in
      // ListBoxSettings, so a label changed there must be changed here too.
      string itemName = this.MachineSettingsListBox.ItemName(this.MachineSettingsListBox.SelectedIndex);
      // Saves the selected row in the store. For modes that AddControlsAndCreateObjects does not
      // reset to 0, the summary reopens on that row.
      this.newMachineWizard_TemporaryStore.iSelectedIndexToUse = this.MachineSettingsListBox.SelectedIndex;
      switch (this.ClassCreatedBy)
      {
        case NewMachineWizard_Summary.enumClassCreatedBy.Constructor1_Default:
          // Dredgers get their own label-to-step mapping, because their list reuses Boom for the
          // artic length and HeightDredger for the link length. The inner block ends with break,
          // so the general checks below are never reached for a dredger.
          if (UsefulBoolMethods.IsDredger(this.mainMenuForm.SelectedMode))
          {
            if (itemName == this.mainMenuForm.allTextStrings.String_Name)
            {
              new NewMachineWizard_Step1_MachineNameForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore)
              {
                Visible = true
              }.Activate();
              this.DisposeAndClose();
            }
            // LengthDredger displays BoomLength, so it opens the boom length step.
            if (itemName == this.mainMenuForm.allTextStrings.Machine_LengthDredger)
            {
              new NewMachineWizard_Step3a_TypeBoomLengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
              {
                Visible = true
              }.Activate();
              this.DisposeAndClose();
            }
            if (itemName == this.mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom)
            {
              new NewMachineWizard_Step2A_AskIfArticBoomForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
              {
                Visible = true
              }.Activate();
              this.DisposeAndClose();
            }
            // In the dredger list Machine_Boom displays ArticBoomLength, so it opens the artic
            // boom length step rather than the boom length step used for other modes.
            if (itemName == this.mainMenuForm.allTextStrings.Machine_Boom)
            {
              new NewMachineWizard_Step3b_TypeArticBoomLengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
              {
                Visible = true
              }.Activate();
              this.DisposeAndClose();
            }
            // HeightDredger displays LengthLink, so it opens the link length step.
            if (itemName == this.mainMenuForm.allTextStrings.Machine_HeightDredger)
            {
              new NewMachineWizard_Step8_TypeLinkLengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
              {
                Visible = true
              }.Activate();
              this.DisposeAndClose();
            }
            if (itemName == this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_X)
            {
              new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
              {
                Visible = true
              }.Activate();
              this.DisposeAndClose();
            }
            if (itemName == this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y || itemName == this.mainMenuForm.allTextStrings.Machine_HeightDoser)
            {
              new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
              {
                Visible = true
              }.Activate();
              this.DisposeAndClose();
            }
            // The last check exits the switch when the label does not match. When it does match,
            // the BoomOff Z step opens before the break.
            if (!(itemName == this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z))
              break;
            new NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
            break;
          }
          // Handles every mode other than dredgers: harvester, doser variants, wheel loader and
          // the default excavator list. Each label opens the step that stores the value shown on
          // its row.
          if (itemName == this.mainMenuForm.allTextStrings.String_Name)
          {
            new NewMachineWizard_Step1_MachineNameForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          // The bucket sensor placement row opens BucketSensorDireclyOnBucketForm instead of a
          // numbered step.
          if (itemName == this.mainMenuForm.allTextStrings.Digging_BucketSensorPlacement)
          {
            new BucketSensorDireclyOnBucketForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          // The doser length row shares the boom length step, because it displays BoomLength.
          if (itemName == this.mainMenuForm.allTextStrings.Machine_Boom || itemName == this.mainMenuForm.allTextStrings.Machine_LengthDoser)
          {
            new NewMachineWizard_Step3a_TypeBoomLengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom)
          {
            new NewMachineWizard_Step2A_AskIfArticBoomForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_ArticBoom)
          {
            new NewMachineWizard_Step3b_TypeArticBoomLengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_Arm)
          {
            new NewMachineWizard_Step4a_TypeArmLengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false, false)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_ControlArm)
          {
            new NewMachineWizard_Step5_TypeCtrlLengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false, false)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm)
          {
            new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm)
          {
            new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_Link)
          {
            new NewMachineWizard_Step8_TypeLinkLengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_X)
          {
            new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          // The doser height row shares the BoomOff Y step, because it displays BoomOff_Y_Length.
          if (itemName == this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y || itemName == this.mainMenuForm.allTextStrings.Machine_HeightDoser)
          {
            new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (!(itemName == this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z))
            break;
          new NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false)
          {
            Visible = true
          }.Activate();
          this.DisposeAndClose();
          break;
        // Same label-to-step mapping as the default branch. Each step form here is built with the
        // overload that takes the store, sDiggingWindowToEnter and mainMenuForm, so the digging
        // window name keeps travelling with the wizard.
        case NewMachineWizard_Summary.enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsFrom:
          // As in the default branch, the dredger block ends with break and skips the general
          // checks.
          if (UsefulBoolMethods.IsDredger(this.mainMenuForm.SelectedMode))
          {
            if (itemName == this.mainMenuForm.allTextStrings.String_Name)
            {
              new NewMachineWizard_Step1_MachineNameForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
              {
                Visible = true
              }.Activate();
              this.DisposeAndClose();
            }
            if (itemName == this.mainMenuForm.allTextStrings.Machine_LengthDredger)
            {
              new NewMachineWizard_Step3a_TypeBoomLengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
              {
                Visible = true
              }.Activate();
              this.DisposeAndClose();
            }
            if (itemName == this.mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom)
            {
              new NewMachineWizard_Step2A_AskIfArticBoomForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
              {
                Visible = true
              }.Activate();
              this.DisposeAndClose();
            }
            if (itemName == this.mainMenuForm.allTextStrings.Machine_Boom)
            {
              new NewMachineWizard_Step3b_TypeArticBoomLengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
              {
                Visible = true
              }.Activate();
              this.DisposeAndClose();
            }
            if (itemName == this.mainMenuForm.allTextStrings.Machine_HeightDredger)
            {
              new NewMachineWizard_Step8_TypeLinkLengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
              {
                Visible = true
              }.Activate();
              this.DisposeAndClose();
            }
            if (itemName == this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_X)
            {
              new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
              {
                Visible = true
              }.Activate();
              this.DisposeAndClose();
            }
            if (itemName == this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y || itemName == this.mainMenuForm.allTextStrings.Machine_HeightDoser)
            {
              new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
              {
                Visible = true
              }.Activate();
              this.DisposeAndClose();
            }
            if (!(itemName == this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z))
              break;
            new NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
            break;
          }
          if (itemName == this.mainMenuForm.allTextStrings.String_Name)
          {
            new NewMachineWizard_Step1_MachineNameForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Digging_BucketSensorPlacement)
          {
            new BucketSensorDireclyOnBucketForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_Boom || itemName == this.mainMenuForm.allTextStrings.Machine_LengthDoser)
          {
            new NewMachineWizard_Step3a_TypeBoomLengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom)
          {
            new NewMachineWizard_Step2A_AskIfArticBoomForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_ArticBoom)
          {
            new NewMachineWizard_Step3b_TypeArticBoomLengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_Arm)
          {
            // The arm and control-arm steps take two extra false arguments on both paths, in
            // addition to the digging window name.
            new NewMachineWizard_Step4a_TypeArmLengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, false, false, this.mainMenuForm)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_ControlArm)
          {
            new NewMachineWizard_Step5_TypeCtrlLengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, false, false, this.mainMenuForm)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm)
          {
            new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm)
          {
            new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_Link)
          {
            new NewMachineWizard_Step8_TypeLinkLengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_X)
          {
            new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (itemName == this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y || itemName == this.mainMenuForm.allTextStrings.Machine_HeightDoser)
          {
            new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
            {
              Visible = true
            }.Activate();
            this.DisposeAndClose();
          }
          if (!(itemName == this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z))
            break;
          new NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.mainMenuForm)
          {
            Visible = true
          }.Activate();
          this.DisposeAndClose();
          break;
      }
    }

    /// <summary>
    /// Releases the designer container when disposing and it exists, then passes control to the
    /// base ZalriViaForm disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup. It uses DPI-based autoscaling from a 96 dpi design, a 638 by 455 client area
    /// and scrolling when content overflows. Layout is resumed with false, so no layout pass runs
    /// here.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new Size(638, 455);
      this.Name = nameof (NewMachineWizard_Summary);
      this.Text = nameof (NewMachineWizard_Summary);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Records which constructor built the form. The first value selects the default wizard
    /// overloads and a return to MachineSettingsForm; the second selects the overloads that carry
    /// the digging window name and a return to DiggingWarningsForm.
    /// </summary>
    private enum enumClassCreatedBy
    {
      Constructor1_Default,
      Constructor2_AccessedFromDiggingWarningsFrom,
    }
  }
}
