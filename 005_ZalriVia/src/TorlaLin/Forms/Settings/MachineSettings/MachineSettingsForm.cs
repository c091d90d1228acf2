/*
 * Lists the machines of the kind that matches the selected GNSS mode and lets the user open, add,
 * delete or switch to one, or go back to the settings form. The constructor calls
 * AddControlsAndCreateObjects, which draws the heading text and then runs ListBoxSettings and
 * ButtonSettings, in that order. ListBoxSettings drops the temporary name from sExcavatorNames so
 * that its indexes line up with the list box items. Each button handler then indexes that array
 * with the list box's SelectedIndex. The Select, New and Back handlers open the next form and
 * close this one with DisposeAndClose, while Delete and Use open a follow-up form and leave this
 * one in place.
 */
using ZalriVia.MainMenu.Settings.MachineSettings.DeleteMachine;
namespace TorlaLin.Forms.Settings.MachineSettings
{
  using System;
  using System.Windows.Forms;
  using TorlaLin.Controls;
  using TorlaLin.DrawingClasses;
  using TorlaLin.DrawingClasses.GraphicClasses;
  using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
  using TorlaLin.Forms.MainMenu;
  using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
  using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
  using TorlaLin.Text;
  using ZalriVia;

  /// <summary>
  /// Overrides the base form's AddControlsAndCreateObjects and DisposeAndClose. All sizing and
  /// positioning values are read from mainMenuForm.graphicParameters.
  /// </summary>
  public class MachineSettingsForm : ZalriViaForm
  {
    /// <summary>
    /// Nothing in this class assigns this private static flag, so it keeps its default of false and
    /// the Console.WriteLine traces below stay silent.
    /// </summary>
    private static bool bDEBUG;
    private PictureBoxButton SelectButton;
    private PictureBoxButton BackButton;
    private PictureBoxButton NewMachineButton;
    private PictureBoxButton DeleteMachineButton;
    private PictureBoxButton UseMachineButton;
    private bool bSensor6_isDisabled;
    private OneColumnListBox AvailableMachinesListBox;
    /// <summary>
    /// Starts as an empty array and is filled by reference from the mode-specific name getter.
    /// After filtering it holds only the names shown in the list box, in the same order, so
    /// sExcavatorNames[SelectedIndex] is the chosen machine.
    /// </summary>
    private string[] sExcavatorNames;
    /// <summary>
    /// Holds the name that was current when the list was built, and is refreshed after a switch.
    /// UseMachineButton_Pressed compares against it so that picking the already-current machine
    /// stores nothing.
    /// </summary>
    private string sCurrentExcavator;
    private int iNumberOfExistingMachines;
    /// <summary>
    /// Caps how many machines the New button allows. With a cap of 5, four listed machines still
    /// show New, but five hide it and route a press to TooManyExistingMachinesForm.
    /// </summary>
    private int iMaxAllowableNumberOfMachines;
    /// <summary>
    /// These rectangles are in screen coordinates, because each one is offset by the form's
    /// Location. SetButtonRectangles computes them.
    /// </summary>
    private System.Drawing.Rectangle NewMachineButtonRectangle;
    private System.Drawing.Rectangle DeleteMachineButtonRectangle;
    private System.Drawing.Rectangle UseMachineButtonRectangle;
    private System.Drawing.Rectangle BackButtonRectangle;
    private System.Drawing.Rectangle SelectButtonRectangle;
    /// <summary>
    /// Set once SetButtonRectangles has run, so that repeated ButtonSettings calls do not recompute
    /// the rectangles.
    /// </summary>
    private bool bButtonRectanglesSet;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// mainMenuForm must be assigned before AddControlsAndCreateObjects, because everything it
    /// calls reads through that reference.
    /// </summary>
    public MachineSettingsForm(MainMenuForm mainMenuFormIncoming)
    {
      InitializeComponent();
      mainMenuForm = mainMenuFormIncoming;
      AddControlsAndCreateObjects();
    }

    public override void AddControlsAndCreateObjects()
    {
      try
      {
        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
        // Resets to an empty, non-null array before ListBoxSettings passes it by ref to a name
        // getter.
        sExcavatorNames = new string[0];
        sCurrentExcavator = "";
        iMaxAllowableNumberOfMachines = mainMenuForm.ex.MaxAllowableNumberOfMachines;


        LabelSettings();
        // The list box must exist before ButtonSettings, which reads
        // AvailableMachinesListBox.NumberOfItems to decide which buttons to show.
        ListBoxSettings();
        ButtonSettings();

      }
      catch (OutOfMemoryException ex)
      {
        MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
        MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
        PictureBox_ZalriViaForm.Dispose();
        if (SelectButton != null)
          SelectButton.Dispose();
        if (BackButton != null)
          BackButton.Dispose();
        if (NewMachineButton != null)
          NewMachineButton.Dispose();
        if (DeleteMachineButton != null)
          DeleteMachineButton.Dispose();
        if (UseMachineButton != null)
          UseMachineButton.Dispose();
        GC.Collect();
        GC.WaitForPendingFinalizers();
        string str = ex.ToString();
        AddControlsAndCreateObjects();
      }
    }

    /// <summary>
    /// Null checks cover buttons that were never created. For example, the Use button exists only
    /// once more than one machine has been listed. The method ends with CloseAndDispose on this
    /// form.
    /// </summary>
    public override void DisposeAndClose()
    {
      if (PictureBox_ZalriViaForm != null)
        PictureBox_ZalriViaForm.Dispose();
      if (SelectButton != null)
        SelectButton.Dispose();
      if (BackButton != null)
        BackButton.Dispose();
      if (NewMachineButton != null)
        NewMachineButton.Dispose();
      if (DeleteMachineButton != null)
        DeleteMachineButton.Dispose();
      if (UseMachineButton != null)
        UseMachineButton.Dispose();
      if (AvailableMachinesListBox != null)
        AvailableMachinesListBox.Dispose();
      // The Pressed handlers are detached here, so that a disposed button no longer keeps this
      // form's methods subscribed.
      if (SelectButton != null)
        SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
      if (NewMachineButton != null)
        NewMachineButton.Pressed -= new EventHandler(NewMachineButton_Pressed);
      if (DeleteMachineButton != null)
        DeleteMachineButton.Pressed -= new EventHandler(DeleteMachineButton_Pressed);
      if (UseMachineButton != null)
        UseMachineButton.Pressed -= new EventHandler(UseMachineButton_Pressed);
      if (BackButton != null)
        BackButton.Pressed -= new EventHandler(BackButton_Pressed);
      if (PictureBox_ZalriViaForm != null)
        PictureBox_ZalriViaForm.Dispose();
      if (SelectButton != null)
        SelectButton.Dispose();
      if (BackButton != null)
        BackButton.Dispose();
      if (NewMachineButton != null)
        NewMachineButton.Dispose();
      if (DeleteMachineButton != null)
        DeleteMachineButton.Dispose();
      if (UseMachineButton != null)
        UseMachineButton.Dispose();
      if (AvailableMachinesListBox != null)
        AvailableMachinesListBox.Dispose();
      ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
    }

    /// <summary>
    /// Select is right-aligned at the bottom, and New, Delete and Use follow leftwards with a fixed
    /// gap, all sharing Select's Y. For example, with Location.X 0, window width 800, button width
    /// 100, side distance 10 and a gap of 10, Select.X is 690, New.X is 580, Delete.X is 470 and
    /// Use.X is 360. Back is placed separately at the bottom left.
    /// </summary>
    private void SetButtonRectangles()
    {
      SelectButtonRectangle = new System.Drawing.Rectangle(Location.X + mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
      NewMachineButtonRectangle = new System.Drawing.Rectangle(SelectButtonRectangle.X - SelectButtonRectangle.Width - mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, SelectButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
      DeleteMachineButtonRectangle = new System.Drawing.Rectangle(NewMachineButtonRectangle.X - NewMachineButtonRectangle.Width - mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, SelectButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
      UseMachineButtonRectangle = new System.Drawing.Rectangle(DeleteMachineButtonRectangle.X - DeleteMachineButtonRectangle.Width - mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, DeleteMachineButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
      BackButtonRectangle = new System.Drawing.Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
      bButtonRectanglesSet = true;
    }

    /// <summary>
    /// Each button follows the same pattern. If it is already among Controls it is only shown and
    /// brought to the front. Otherwise a new one comes from the buttonMet factory and gets its
    /// Pressed handler attached.
    /// </summary>
    private void ButtonSettings()
    {
      if (!bButtonRectanglesSet)
        SetButtonRectangles();
      // Select is shown only when at least one machine is listed.
      if (AvailableMachinesListBox.NumberOfItems > 0)
      {
        if (Controls.Contains(SelectButton))
        {
          SelectButton.Visible = true;
          SelectButton.BringToFront();
        }
        else
        {
          SelectButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
          SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
          SelectButton.BringToFront();
        }
      }
      else if (Controls.Contains(SelectButton))
        SelectButton.Visible = false;
      if (AvailableMachinesListBox != null)
      {
        // New is shown when the list is empty or holds fewer than iMaxAllowableNumberOfMachines
        // items. With a maximum of 3, counts of 0, 1 and 2 show it and a count of 3 hides it.
        if (AvailableMachinesListBox.NumberOfItems == 0 || AvailableMachinesListBox.NumberOfItems <= iMaxAllowableNumberOfMachines - 1)
        {
          if (Controls.Contains(NewMachineButton))
          {
            NewMachineButton.Visible = true;
            NewMachineButton.BringToFront();
          }
          else
          {
            NewMachineButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            NewMachineButton.Pressed += new EventHandler(NewMachineButton_Pressed);
            NewMachineButton.BringToFront();
          }
        }
        else if (Controls.Contains(NewMachineButton))
          NewMachineButton.Visible = false;
      }
      // Delete needs at least one listed machine, the same as Select.
      if (AvailableMachinesListBox.NumberOfItems > 0)
      {
        if (Controls.Contains(DeleteMachineButton))
        {
          DeleteMachineButton.Visible = true;
          DeleteMachineButton.BringToFront();
        }
        else
        {
          DeleteMachineButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
          DeleteMachineButton.Pressed += new EventHandler(DeleteMachineButton_Pressed);
          DeleteMachineButton.BringToFront();
        }
      }
      else if (Controls.Contains(DeleteMachineButton))
        DeleteMachineButton.Visible = false;
      // Use needs at least two listed machines, because with one there is nothing to switch to.
      // With one machine and a maximum of 3, Select, New, Delete and Back are shown and Use is
      // hidden.
      if (AvailableMachinesListBox.NumberOfItems > 1)
      {
        if (Controls.Contains(UseMachineButton))
        {
          UseMachineButton.Visible = true;
          UseMachineButton.BringToFront();
        }
        else
        {
          UseMachineButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
          UseMachineButton.Pressed += new EventHandler(UseMachineButton_Pressed);
          UseMachineButton.BringToFront();
        }
      }
      else if (Controls.Contains(UseMachineButton))
        UseMachineButton.Visible = false;
      // Back is always shown. A newly created Back button is not brought to the front, unlike the
      // other buttons.
      if (Controls.Contains(BackButton))
      {
        BackButton.Visible = true;
        BackButton.BringToFront();
      }
      else
      {
        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
        BackButton.Pressed += new EventHandler(BackButton_Pressed);
      }
      // When bBelrobexTestingOnly is set, Use, Delete and New are hidden whatever the count. Select
      // and Back are left as they are.
      if (!mainMenuForm.bBelrobexTestingOnly)
        return;
      if (UseMachineButton != null)
        UseMachineButton.Visible = false;
      if (DeleteMachineButton != null)
        DeleteMachineButton.Visible = false;
      if (NewMachineButton == null)
        return;
      NewMachineButton.Visible = false;
    }



    /// <summary>
    /// The mode and current-machine text is painted directly onto Graphics_ZalriViaForm at the
    /// label offsets from the form's Location, with the font scaled by AdjustToScreenSize. No Label
    /// control is added.
    /// </summary>
    private void LabelSettings()
    {
      Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
    }

    /// <summary>
    /// Two switches on SelectedMode use the same mode groups, each demo mode sharing a case with
    /// its real counterpart. The first picks the heading and empty-list text, and the second
    /// fetches that kind's count and names. Any mode not listed falls to the excavator default in
    /// both switches.
    /// </summary>
    private void ListBoxSettings()
    {
      string dialogueBoxHeadingString = "";
      string dialogueNoItemsText = "";
      switch (mainMenuForm.SelectedMode)
      {
        case TorlaLin.Enums.GNSSMode.BackHoe2D:
          dialogueBoxHeadingString = mainMenuForm.allTextStrings.Machine_Backhoe + ":";
          // The empty text is "0 " followed by the machine word, except in the default case, which
          // uses Machine_NoExcavatorsText.
          dialogueNoItemsText = "0 " + mainMenuForm.allTextStrings.Machine_Backhoe;
          break;
        case TorlaLin.Enums.GNSSMode.WheelLoader:
        case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
          dialogueBoxHeadingString = mainMenuForm.allTextStrings.Machine_WheelLoader + ":";
          dialogueNoItemsText = "0 " + mainMenuForm.allTextStrings.Machine_WheelLoader;
          break;
        case TorlaLin.Enums.GNSSMode.Dredger:
        case TorlaLin.Enums.GNSSMode.DemoDredger:
          dialogueBoxHeadingString = mainMenuForm.allTextStrings.Machine_Dredger + ":";
          dialogueNoItemsText = "0 " + mainMenuForm.allTextStrings.Machine_Dredger;
          break;
        case TorlaLin.Enums.GNSSMode.Harvester:
        case TorlaLin.Enums.GNSSMode.DemoHarvester:
          dialogueBoxHeadingString = mainMenuForm.allTextStrings.Machine_Harvester + ":";
          dialogueNoItemsText = "0 " + mainMenuForm.allTextStrings.Machine_Harvester;
          break;
        case TorlaLin.Enums.GNSSMode.DemoDoser:
        case TorlaLin.Enums.GNSSMode.Doser:
        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
          dialogueBoxHeadingString = mainMenuForm.allTextStrings.Machine_Doser + ":";
          dialogueNoItemsText = "0 " + mainMenuForm.allTextStrings.Machine_Doser;
          break;
        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
          dialogueBoxHeadingString = mainMenuForm.allTextStrings.Machine_DrainPlow + ":";
          dialogueNoItemsText = "0 " + mainMenuForm.allTextStrings.Machine_DrainPlow;
          break;
        default:
          dialogueBoxHeadingString = mainMenuForm.allTextStrings.Machine_Excavators + ":";
          dialogueNoItemsText = mainMenuForm.allTextStrings.Machine_NoExcavatorsText;
          break;
      }
      // The list box is created before any names are known. Items are added below.
      AvailableMachinesListBox = new OneColumnListBox(this, dialogueBoxHeadingString, dialogueNoItemsText, mainMenuForm);
      switch (mainMenuForm.SelectedMode)
      {
        case TorlaLin.Enums.GNSSMode.BackHoe2D:
          iNumberOfExistingMachines = mainMenuForm.ex.NumberOfBackhoes();
          if (MachineSettingsForm.bDEBUG)
            Console.WriteLine("\nMachineSettingsForm(): NumberOfExcavators() returns =" + iNumberOfExistingMachines.ToString());
          // The getter writes the names into sExcavatorNames by reference, replacing the empty
          // array set in AddControlsAndCreateObjects.
          mainMenuForm.ex.GetAllBackhoeNames(ref sExcavatorNames);
          break;
        case TorlaLin.Enums.GNSSMode.WheelLoader:
        case TorlaLin.Enums.GNSSMode.DemoWheelLoader:
          iNumberOfExistingMachines = mainMenuForm.ex.NumberOfWheelLoaders();
          mainMenuForm.ex.GetAllWheelLoaderNames(ref sExcavatorNames);
          break;
        case TorlaLin.Enums.GNSSMode.Dredger:
        case TorlaLin.Enums.GNSSMode.DemoDredger:
          iNumberOfExistingMachines = mainMenuForm.ex.NumberOfDredgers();
          mainMenuForm.ex.GetAllDredgerNames(ref sExcavatorNames);
          break;
        case TorlaLin.Enums.GNSSMode.Harvester:
        case TorlaLin.Enums.GNSSMode.DemoHarvester:
          iNumberOfExistingMachines = mainMenuForm.ex.NumberOfHarvesters();
          mainMenuForm.ex.GetAllHarvesterNames(ref sExcavatorNames);
          break;
        case TorlaLin.Enums.GNSSMode.DemoDoser:
        case TorlaLin.Enums.GNSSMode.Doser:
        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof:
        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo:
          iNumberOfExistingMachines = mainMenuForm.ex.NumberOfDosers();
          mainMenuForm.ex.GetAllDoserNames(ref sExcavatorNames);
          break;
        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool:
        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo:
        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool:
        case TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
          iNumberOfExistingMachines = mainMenuForm.ex.NumberOfDrainPlows();
          mainMenuForm.ex.GetAllDrainPlowNames(ref sExcavatorNames);
          break;
        default:
          iNumberOfExistingMachines = mainMenuForm.ex.NumberOfExcavators();
          if (MachineSettingsForm.bDEBUG)
            Console.WriteLine("\nMachineSettingsForm(): NumberOfExcavators() returns =" + iNumberOfExistingMachines.ToString());
          mainMenuForm.ex.GetAllExcavatorNames(ref sExcavatorNames);
          break;
      }
      sCurrentExcavator = mainMenuForm.ex.GetCurrentExcavatorName;
      if (MachineSettingsForm.bDEBUG)
        Console.WriteLine("\nMachineSettingsForm(): ReadCurrentExcavator() returns =" + sCurrentExcavator);
      // A null name array leaves the list box empty and just draws it.
      if (sExcavatorNames == null)
      {
        if (MachineSettingsForm.bDEBUG)
          Console.WriteLine("\nMachineSettingsForm(): No Excavators installed.");
        AvailableMachinesListBox.DrawListBox();
      }
      else if (sExcavatorNames.GetLength(0) == 1 && sExcavatorNames[0] == mainMenuForm.ex.TemporaryExcavatorNameString)
      {
        if (MachineSettingsForm.bDEBUG)
          Console.WriteLine("\nMachineSettingsForm(): No Excavators installed_");
        AvailableMachinesListBox.DrawListBox();
      }
      else
      {
        // Temporary names are skipped and the rest are kept in order. Coordinate-controlled
        // machines get the ApprovedCoordinateControl suffix on their displayed item only. For
        // example, {"A","Temp","B"} becomes items "A" and "B" (plus any suffix), and
        // sExcavatorNames becomes {"A","B"}. The handlers therefore take plain names from the
        // array, not from the item text.
        System.Collections.Generic.List<string> listedNames = new System.Collections.Generic.List<string>();
        for (int iExcavator = 0; iExcavator < sExcavatorNames.Length; ++iExcavator)
        {
          if (sExcavatorNames[iExcavator] != mainMenuForm.ex.TemporaryExcavatorNameString)
          {
            listedNames.Add(sExcavatorNames[iExcavator]);
            if (mainMenuForm.ex.ReadCoordinateControlledMachine(sExcavatorNames[iExcavator]))
              AvailableMachinesListBox.AddItem(sExcavatorNames[iExcavator] + AllTextStrings_NotNeedingTranslation.ApprovedCoordinateControl);
            else
              AvailableMachinesListBox.AddItem(sExcavatorNames[iExcavator]);
          }
        }
        sExcavatorNames = listedNames.ToArray();
        if (sExcavatorNames.Length != 0)
        {
          // With several items, the current machine is searched for and selected. If it is
          // missing, the first machine is stored as current and selected. With one item, index 0
          // is selected without storing anything or setting ChosenItem.
          if (AvailableMachinesListBox.NumberOfItems > 1)
          {
            bool bFoundCurrentExcavator = false;
            // NumberOfItems equals sExcavatorNames.Length here, because each kept name added
            // exactly one item.
            for (int index = 0; index < AvailableMachinesListBox.NumberOfItems; ++index)
            {
              if (sExcavatorNames[index] == sCurrentExcavator)
              {
                bFoundCurrentExcavator = true;
                AvailableMachinesListBox.ChosenItem = index;
                AvailableMachinesListBox.SelectedIndex = index;
              }
            }
            if (!bFoundCurrentExcavator)
            {
              mainMenuForm.ex.StoreCurrentExcavator(sExcavatorNames[0], mainMenuForm.SelectedMode);
              AvailableMachinesListBox.ChosenItem = 0;
              AvailableMachinesListBox.SelectedIndex = 0;
            }
          }
          else
            AvailableMachinesListBox.SelectedIndex = 0;
        }
        else
          AvailableMachinesListBox.DrawListBox();
      }
    }

    /// <summary>
    /// Opens EnterMachineForm for the selected name and closes this form. The two branches do the
    /// same thing, but the single-item branch also requires that the name is not the temporary one.
    /// With no items, nothing happens.
    /// </summary>
    private void SelectButton_Pressed(object sender, EventArgs e)
    {
      if (AvailableMachinesListBox.NumberOfItems > 1)
      {
        // The form is disabled before the next form opens, so no further presses reach it while it
        // closes.
        Enabled = false;
        new EnterMachineForm(mainMenuForm, sExcavatorNames[AvailableMachinesListBox.SelectedIndex], 0, true)
        {
          Visible = true
        }.Activate();
        DisposeAndClose();
      }
      else
      {
        // Returns unless there is exactly one item and its name differs from
        // TemporaryExcavatorNameString.
        if (AvailableMachinesListBox.NumberOfItems != 1 || !(sExcavatorNames[0] != mainMenuForm.ex.TemporaryExcavatorNameString))
          return;
        Enabled = false;
        new EnterMachineForm(mainMenuForm, sExcavatorNames[AvailableMachinesListBox.SelectedIndex], 0, true)
        {
          Visible = true
        }.Activate();
        DisposeAndClose();
      }
    }

    /// <summary>
    /// Below the cap, opens the first step of the new-machine wizard with a fresh
    /// NewMachineWizard_TemporaryStore. At or above the cap, opens TooManyExistingMachinesForm
    /// instead. Either way this form closes.
    /// </summary>
    private void NewMachineButton_Pressed(object sender, EventArgs e)
    {
      if (AvailableMachinesListBox.NumberOfItems < iMaxAllowableNumberOfMachines)
      {
        Enabled = false;
        new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, new NewMachineWizard_TemporaryStore(), false)
        {
          Visible = true
        }.Activate();
        DisposeAndClose();
      }
      else
      {
        Enabled = false;
        new TooManyExistingMachinesForm(mainMenuForm)
        {
          Visible = true
        }.Activate();
        DisposeAndClose();
      }
    }

    /// <summary>
    /// Asks for PasswordOne through WritePasswordForm. It passes this form and a
    /// DeleteMachineYesNoForm already built for the selected name. This form is not closed here,
    /// and the single-item branch applies the same temporary-name check as Select.
    /// </summary>
    private void DeleteMachineButton_Pressed(object sender, EventArgs e)
    {
      if (AvailableMachinesListBox.NumberOfItems > 1)
      {
        DeleteMachineYesNoForm callingReturn = new DeleteMachineYesNoForm(mainMenuForm, sExcavatorNames[AvailableMachinesListBox.SelectedIndex]);
        new WritePasswordForm(mainMenuForm, this, callingReturn, WritePasswordForm.PasswordToUse.PasswordOne)
        {
          Visible = true
        }.Activate();
      }
      else
      {
        if (AvailableMachinesListBox.NumberOfItems != 1 || !(sExcavatorNames[0] != mainMenuForm.ex.TemporaryExcavatorNameString))
          return;
        DeleteMachineYesNoForm callingReturn = new DeleteMachineYesNoForm(mainMenuForm, sExcavatorNames[AvailableMachinesListBox.SelectedIndex]);
        new WritePasswordForm(mainMenuForm, this, callingReturn, WritePasswordForm.PasswordToUse.PasswordOne)
        {
          Visible = true
        }.Activate();
      }
    }

    /// <summary>
    /// The form is disabled on every path. The current machine changes only when more than one
    /// machine is listed and the selection differs from sCurrentExcavator. For example, with
    /// current "B" and "B" selected, nothing is stored and the confirmation still names "B".
    /// </summary>
    private void UseMachineButton_Pressed(object sender, EventArgs e)
    {
      Enabled = false;
      if (AvailableMachinesListBox.NumberOfItems > 1 && sExcavatorNames[AvailableMachinesListBox.SelectedIndex] != sCurrentExcavator)
      {
        // The new current machine must be stored first. The antenna distance read below uses
        // GetCurrentExcavatorName and must apply to the newly chosen machine.
        mainMenuForm.ex.StoreCurrentExcavator(sExcavatorNames[AvailableMachinesListBox.SelectedIndex], mainMenuForm.SelectedMode);
        // Writes shared digging setting 18 as true and setting 13 as false. It then writes setting
        // 6 as false for each of the level, single-grade, dual-grade, trench, profile, canal and
        // wall digging kinds.
        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
        // Both the stored name and the list box's ChosenItem are updated, so that a later press
        // compares against the new machine.
        sCurrentExcavator = mainMenuForm.ex.GetCurrentExcavatorName;
        AvailableMachinesListBox.ChosenItem = AvailableMachinesListBox.SelectedIndex;

        if (ZalriVia.UsefulBoolMethods.IsZalriViaGNSS ( mainMenuForm ) && ZalriVia.UsefulBoolMethods.IsSelvatroWithRightFirmware ( mainMenuForm ))
        {
            float antennaDistance = mainMenuForm.ex.ReadDistanceAntennas ( mainMenuForm.ex.GetCurrentExcavatorName );

            // A distance of exactly 0 releases the auxiliary GNSS receiver. Any other value locks
            // it at that distance.
            if (antennaDistance == 0.0f)
                mainMenuForm.GnssController.rover.ReleaseGnssAuxiliaryReceiver ( );
            else
                mainMenuForm.GnssController.rover.LockGnssAuxiliaryReceiver ( antennaDistance );
        }
        mainMenuForm.serialPortSupervisor.StopSensorCalibration();
      }
      // The confirmation is shown whether or not the machine changed. It receives this form and
      // the current machine name, and this form is not closed here.
      new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.allTextStrings.Navigation_Choose)
      {
        Visible = true
      }.Activate();
      
    }

    /// <summary>
    /// SelectedMode is re-read from the current machine's stored mode before SettingsForm opens.
    /// After a switch through Use, the mode therefore follows the newly chosen machine.
    /// </summary>
    private void BackButton_Pressed(object sender, EventArgs e)
    {
      Enabled = false;
      mainMenuForm.SelectedMode = mainMenuForm.ex.Read_Mode(mainMenuForm.ex.GetCurrentExcavatorName);
      new SettingsForm(mainMenuForm)
      {
        Visible = true
      }.Activate();
      DisposeAndClose();
    }

    /// <summary>
    /// Disposes the designer container when there is one, then lets the base form dispose the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Sets designer layout with DPI scaling from a 96 DPI base and a 638 by 455 client size. It
    /// runs before AddControlsAndCreateObjects applies the standard window settings.
    /// </summary>
    private void InitializeComponent()
    {
      SuspendLayout();
      AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
      AutoScaleMode = AutoScaleMode.Dpi;
      AutoScroll = true;
      ClientSize = new System.Drawing.Size(638, 455);
      Name = "MachineSettingsForm";
      Text = nameof(MachineSettingsForm);
      ResumeLayout(false);
    }
  }
}
