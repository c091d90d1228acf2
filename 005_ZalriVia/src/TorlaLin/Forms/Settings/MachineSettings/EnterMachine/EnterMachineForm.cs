/*
 * Shows the stored measurements of one named machine in a two-column list and sends the user to
 * the edit step for whichever row is chosen. The constructor reads whether the machine has an
 * artic boom and converts an incoming row index into a list row. AddControlsAndCreateObjects then
 * builds the buttons, the header text and the list, and SetContentsOfListBox fills the rows for
 * the current GNSS mode from mainMenuForm.ex and appends the antenna rows. SelectButton_Pressed
 * maps the chosen row back to a form by comparing its caption with the same text strings and
 * antenna caption fields used to build it, so captions and handlers must stay in step. The back,
 * select and history handlers each open another form and then call DisposeAndClose, which detaches
 * the handlers and closes this form.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Forms.Settings.Hardware.GPS.Lengths;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using ZalriVia.Business.Entities;
using ZalriVia.Data.LocalStorage;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.GNSS;
using ZalriVia.Presentation.Components;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Settings.MachineSettings;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;
using FileInfoClass = ClassDefinitions.FileInfoClass;
using PositionSystemOperations = ZalriVia.DatabaseOperationsZalriViaCloud.PositionSystemOperations;

namespace TorlaLin.Forms.Settings.MachineSettings.EnterMachine;

/// <summary>
/// Each instance is bound to one machine name for its lifetime. Every read through mainMenuForm.ex
/// uses sNameOfSelectedMachine, apart from the antenna distance row.
/// </summary>
public class EnterMachineForm : ZalriViaForm
{
    /// <summary>
    /// The three buttons are created in ButtonSettings and released in DisposeAndClose. The
    /// OutOfMemoryException path also disposes them before rebuilding.
    /// </summary>
    private PictureBoxButton BackButton;

    private PictureBoxButton SelectButton;

    private PictureBoxButton historyButton;

    /// <summary>
    /// Holds the incoming index exactly as passed to the constructor, before any mapping.
    /// </summary>
    private int iMachineDetailsListBoxSelectedIndexIncomingToStore;

    /// <summary>
    /// Row to select once the list is filled. The constructor sets it once, and each fill of the
    /// list by SetContentsOfListBox applies it again, falling back to 0 when it cannot be applied.
    /// </summary>
    private int iMachineDetailsListBoxSelectedIndex;

    private TwoColumnListBox MachineSettingsListBox;

    /// <summary>
    /// Released in Dispose(bool) only when it is not null.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// Set only in the harvester and default branches of SetContentsOfListBox. In other modes it
    /// keeps its empty start value, so the boom-length step is opened with false as its artic flag.
    /// </summary>
    private string sTypeOfBoom = "";

    /// <summary>
    /// Fixed caption, not taken from allTextStrings. The same field is both the row caption and the
    /// key SelectButton_Pressed matches on, so changing it changes both together.
    /// </summary>
    private string distanceAntennasString = "Avstand antenner";

    /// <summary>
    /// Antenna row captions are built in AddAntennaItemsToListBox and kept in fields because
    /// SelectButton_Pressed compares the selected row name with them. They are null until the list
    /// is first filled.
    /// </summary>
    private string sAntenna1_X;

    private string sAntenna1_Y;

    private string sAntenna1_Z;

    private string sAntenna2_X;

    private string sAntenna2_Y;

    private string sAntenna2_Z;

    /// <summary>
    /// Name of the machine being shown. It is the key passed to the machine reads and to each edit
    /// form opened from here.
    /// </summary>
    private string sNameOfSelectedMachine;

    /// <summary>
    /// True when the stored machine has an artic boom, except in harvester mode, where the
    /// constructor forces it false. It decides both the index mapping and whether the artic row and
    /// caption appear.
    /// </summary>
    private bool machineHasArticBoom;

    /// <summary>
    /// mainMenuForm must be set before ReadArticBoomBool and the mode check run. The index mapping
    /// must also finish before AddControlsAndCreateObjects, because filling the list applies
    /// iMachineDetailsListBoxSelectedIndex.
    /// </summary>
    public EnterMachineForm(MainMenuForm mainMenuFormIncoming, string sNameOfSelectedMachineIncoming, int iMachineDetailsListBoxSelectedIndexIncoming, bool bCalcSelectedIndex)
    {
        InitializeComponent();
        mainMenuForm = mainMenuFormIncoming;
        sNameOfSelectedMachine = sNameOfSelectedMachineIncoming;
        machineHasArticBoom = mainMenuForm.ex.ReadArticBoomBool(sNameOfSelectedMachine, mainMenuFormIncoming);
        // Harvester mode ignores the stored artic setting, so the artic row and the artic index
        // table are never used there.
        if (mainMenuForm.SelectedMode.IsHarvester())
        {
            machineHasArticBoom = false;
        }
        iMachineDetailsListBoxSelectedIndexIncomingToStore = iMachineDetailsListBoxSelectedIndexIncoming;
        // With bCalcSelectedIndex false, the incoming value is taken directly as a list row. With
        // it true, the value is translated by one of the two tables below.
        if (bCalcSelectedIndex)
        {
            // Artic table: 0 to 2 are kept, 3 and 4 move up by one, and 7 to 13 move down by one,
            // so 9 becomes 8. Incoming 5, 6 and any other value select row 0.
            if (machineHasArticBoom)
            {
                switch (iMachineDetailsListBoxSelectedIndexIncoming)
                {
                    case 0:
                        iMachineDetailsListBoxSelectedIndex = 0;
                        break;
                    case 1:
                        iMachineDetailsListBoxSelectedIndex = 1;
                        break;
                    case 2:
                        iMachineDetailsListBoxSelectedIndex = 2;
                        break;
                    case 3:
                        iMachineDetailsListBoxSelectedIndex = 4;
                        break;
                    case 4:
                        iMachineDetailsListBoxSelectedIndex = 5;
                        break;
                    case 7:
                        iMachineDetailsListBoxSelectedIndex = 6;
                        break;
                    case 8:
                        iMachineDetailsListBoxSelectedIndex = 7;
                        break;
                    case 9:
                        iMachineDetailsListBoxSelectedIndex = 8;
                        break;
                    case 10:
                        iMachineDetailsListBoxSelectedIndex = 9;
                        break;
                    case 11:
                        iMachineDetailsListBoxSelectedIndex = 10;
                        break;
                    case 12:
                        iMachineDetailsListBoxSelectedIndex = 11;
                        break;
                    case 13:
                        iMachineDetailsListBoxSelectedIndex = 12;
                        break;
                    default:
                        iMachineDetailsListBoxSelectedIndex = 0;
                        break;
                }
            }
            else
            {
                // Standard table: 0 to 4 are kept and 7 to 13 move down by two, so 9 becomes 7.
                // Incoming 5, 6 and any other value select row 0. For the same incoming value
                // above 6 this gives one row less than the artic table, and the artic list built
                // in SetContentsOfListBox also has one row more.
                switch (iMachineDetailsListBoxSelectedIndexIncoming)
                {
                    case 0:
                        iMachineDetailsListBoxSelectedIndex = 0;
                        break;
                    case 1:
                        iMachineDetailsListBoxSelectedIndex = 1;
                        break;
                    case 2:
                        iMachineDetailsListBoxSelectedIndex = 2;
                        break;
                    case 3:
                        iMachineDetailsListBoxSelectedIndex = 3;
                        break;
                    case 4:
                        iMachineDetailsListBoxSelectedIndex = 4;
                        break;
                    case 7:
                        iMachineDetailsListBoxSelectedIndex = 5;
                        break;
                    case 8:
                        iMachineDetailsListBoxSelectedIndex = 6;
                        break;
                    case 9:
                        iMachineDetailsListBoxSelectedIndex = 7;
                        break;
                    case 10:
                        iMachineDetailsListBoxSelectedIndex = 8;
                        break;
                    case 11:
                        iMachineDetailsListBoxSelectedIndex = 9;
                        break;
                    case 12:
                        iMachineDetailsListBoxSelectedIndex = 10;
                        break;
                    case 13:
                        iMachineDetailsListBoxSelectedIndex = 11;
                        break;
                    default:
                        iMachineDetailsListBoxSelectedIndex = 0;
                        break;
                }
            }
        }
        else
        {
            // Taken as is. SetContentsOfListBox falls back to row 0 if this value cannot be
            // applied.
            iMachineDetailsListBoxSelectedIndex = iMachineDetailsListBoxSelectedIndexIncoming;
        }
        AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Rebuilds the list from storage so values changed elsewhere appear. The selection is set
    /// again from iMachineDetailsListBoxSelectedIndex, not kept from the row that was selected.
    /// </summary>
    public override void UpdateValues()
    {
        MachineSettingsListBox.RemoveAllItems();
        SetContentsOfListBox();
    }

    /// <summary>
    /// Order matters: window settings come first, then the buttons, the header text and the list.
    /// LabelSettings draws onto Graphics_ZalriViaForm, and ListBoxSettings creates and fills the
    /// list.
    /// </summary>
    public override void AddControlsAndCreateObjects()
    {
        try
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            ButtonSettings();
            LabelSettings();
            ListBoxSettings();
        }
        catch (OutOfMemoryException ex)
        {
            // On OutOfMemoryException it shows two messages, the second with GC.GetTotalMemory
            // read without forcing a collection. It then disposes the picture box and the three
            // buttons, collects all generations, waits for pending finalizers and calls itself to
            // build everything again.
            MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
            MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false).ToString());
            PictureBox_ZalriViaForm.Dispose();
            BackButton.Dispose();
            SelectButton.Dispose();
            historyButton.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            ex.ToString();
            AddControlsAndCreateObjects();
        }
    }

    /// <summary>
    /// Pressed handlers are detached before the buttons are disposed, so a later press cannot reach
    /// this form's handlers. CloseAndDispose runs last. Each member is checked for null first, so
    /// this can run even if AddControlsAndCreateObjects stopped part way.
    /// </summary>
    public override void DisposeAndClose()
    {
        if (PictureBox_ZalriViaForm != null)
        {
            PictureBox_ZalriViaForm.Dispose();
        }
        if (historyButton != null)
        {
            historyButton.Pressed -= historyButton_Pressed;
        }
        if (BackButton != null)
        {
            BackButton.Pressed -= BackButton_Pressed;
        }
        if (SelectButton != null)
        {
            SelectButton.Pressed -= SelectButton_Pressed;
        }
        if (BackButton != null)
        {
            BackButton.Dispose();
        }
        if (SelectButton != null)
        {
            SelectButton.Dispose();
        }
        if (historyButton != null)
        {
            historyButton.Dispose();
        }
        if (MachineSettingsListBox != null)
        {
            MachineSettingsListBox.Dispose();
        }
        if (PictureBox_ZalriViaForm != null)
        {
            PictureBox_ZalriViaForm.Dispose();
        }
        if (BackButton != null)
        {
            BackButton.Dispose();
        }
        if (SelectButton != null)
        {
            SelectButton.Dispose();
        }
        if (MachineSettingsListBox != null)
        {
            MachineSettingsListBox.Dispose();
        }
        this.CloseAndDispose();
    }

    /// <summary>
    /// Draws the mode and current machine text directly on Graphics_ZalriViaForm rather than adding
    /// a label control. The text is placed at the configured side and top distances added to the
    /// form's Location.
    /// </summary>
    private void LabelSettings()
    {
        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
    }

    /// <summary>
    /// Creates the list with Machine_MachineDetails as heading and an empty second heading, then
    /// fills it. UpdateValues reuses this same list instead of creating a new one.
    /// </summary>
    private void ListBoxSettings()
    {
        MachineSettingsListBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Machine_MachineDetails, "", mainMenuForm);
        SetContentsOfListBox();
    }

    /// <summary>
    /// Each row is an AddItem caption followed at once by AddItemSecondColum for its value, so the
    /// two calls must stay paired and in order. Lengths are read by machine name and shown with
    /// three decimals plus the length unit. The captions chosen here decide which edit form
    /// SelectButton_Pressed opens.
    /// </summary>
    private void SetContentsOfListBox()
    {
        float num;

        switch (mainMenuForm.SelectedMode)
        {
            // Wheel loaders show only the name, the boom length and the boom Y offset.
            case GNSSMode.WheelLoader:
            case GNSSMode.DemoWheelLoader:
                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                MachineSettingsListBox.AddItemSecondColum(sNameOfSelectedMachine);

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Boom);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomLength(sNameOfSelectedMachine, true, mainMenuForm).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomOff_YLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                break;
            // Roof-mounted doser modes show the same three rows as wheel loaders.
            case GNSSMode.DoserWithAntennasOnRoof:
            case GNSSMode.DoserWithAntennasOnRoofDemo:
            case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
            case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                MachineSettingsListBox.AddItemSecondColum(sNameOfSelectedMachine);

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Boom);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomLength(sNameOfSelectedMachine, true, mainMenuForm).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomOff_YLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                break;
            // Dredger list: the artic boom length appears, under the Machine_LengthDredger
            // caption, only when it is not exactly 0. The Machine_HeightDredger row shows the link
            // length.
            case GNSSMode.Dredger:
            case GNSSMode.DemoDredger:
                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                MachineSettingsListBox.AddItemSecondColum(sNameOfSelectedMachine);

                num = mainMenuForm.ex.ReadArticBoomLength(sNameOfSelectedMachine, mainMenuForm);
                if (num != 0f)
                {
                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthDredger);
                    MachineSettingsListBox.AddItemSecondColum(num.ToString().ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                }

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Boom);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomLength(sNameOfSelectedMachine, true, mainMenuForm).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_HeightDredger);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadLinkLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomOff_XLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomOff_YLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomOff_ZLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                break;
            // Harvester rows show the control lengths under their own captions, as the default
            // list does, so selecting a row opens the step for the value shown.
            case GNSSMode.Harvester:
            case GNSSMode.DemoHarvester:
                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                MachineSettingsListBox.AddItemSecondColum(sNameOfSelectedMachine);

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Boom);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomLength(sNameOfSelectedMachine, true, mainMenuForm).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                if (machineHasArticBoom)
                {
                    sTypeOfBoom = mainMenuForm.allTextStrings.MachineWizard_Artic;
                }
                else
                {
                    sTypeOfBoom = mainMenuForm.allTextStrings.MachineWizard_Standard;
                }

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom);
                MachineSettingsListBox.AddItemSecondColum(sTypeOfBoom);

                // The value reads Sensor_Bucket when the stored placement equals
                // BucketSensorPlacementDirectlyOnBucket, and the control arm caption otherwise.
                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);
                if (mainMenuForm.ex.ReadBucketSensorPlacement(sNameOfSelectedMachine, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                {
                    MachineSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_Bucket);
                }
                else
                {
                    MachineSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Machine_ControlArm);
                }

                // The constructor forces machineHasArticBoom false in harvester mode, so
                // harvesters never get this row.
                if (machineHasArticBoom)
                {
                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_ArticBoom);
                    MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadArticBoomLength(sNameOfSelectedMachine, mainMenuForm).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                }

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Arm);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadArmLength(sNameOfSelectedMachine, true).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_ControlArm);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadCtrlLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm);
                // The upper arm bolt caption is paired with the ReadControl_X value.
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadControl_X(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Link);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadLinkLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomOff_XLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomOff_YLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomOff_ZLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                break;
        // Doser modes show the boom length as the doser length and the boom Y offset as the doser
        // height. SelectButton_Pressed sends these captions to the same steps as Machine_Boom and
        // Machine_LengthBoomOff_Y.
        case GNSSMode.DemoDoser:
        case GNSSMode.Doser:
        case GNSSMode.DoserWithAntennasOnBackTool:
        case GNSSMode.DoserWithAntennasOnBackToolDemo:
                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                MachineSettingsListBox.AddItemSecondColum(sNameOfSelectedMachine);

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthDoser);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomLength(sNameOfSelectedMachine, true, mainMenuForm).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_HeightDoser);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomOff_YLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                break;
            // Any other mode gets the full list: 12 rows, or 13 with the artic row, before the
            // antenna rows are appended.
            default:
                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                MachineSettingsListBox.AddItemSecondColum(sNameOfSelectedMachine);

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Boom);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomLength(sNameOfSelectedMachine, true, mainMenuForm).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                if (machineHasArticBoom)
                {
                    sTypeOfBoom = mainMenuForm.allTextStrings.MachineWizard_Artic;
                }
                else
                {
                    sTypeOfBoom = mainMenuForm.allTextStrings.MachineWizard_Standard;
                }

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom);
                MachineSettingsListBox.AddItemSecondColum(sTypeOfBoom);

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);
                if (mainMenuForm.ex.ReadBucketSensorPlacement(sNameOfSelectedMachine, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                {
                    MachineSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Sensor_Bucket);
                }
                else
                {
                    MachineSettingsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Machine_ControlArm);
                }

                if (machineHasArticBoom)
                {
                    MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_ArticBoom);
                    MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadArticBoomLength(sNameOfSelectedMachine, mainMenuForm).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                }

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Arm);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadArmLength(sNameOfSelectedMachine, true).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_ControlArm);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadCtrlLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadLowerArmBoltToCtrlArm_Length(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadControl_X(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_Link);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadLinkLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_X);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomOff_XLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomOff_YLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                MachineSettingsListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z);
                MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadBoomOff_ZLength(sNameOfSelectedMachine).ToString().ReturnStringWithThreeDecimals(mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));
                break;
        }
        // The six antenna rows follow every mode's list, so their positions depend on how many
        // rows the mode added. For example, the first antenna row is at index 12 in the standard
        // default list and at 13 with an artic boom.
        AddAntennaItemsToListBox();

        // The antenna distance row is added last, and only when IsSelvatroWithRightFirmware holds.
        // Its value is read under GetCurrentExcavatorName and formatted with F3 before the unit is
        // appended.
        if (UsefulBoolMethods.IsSelvatroWithRightFirmware(mainMenuForm))
        {
            MachineSettingsListBox.AddItem(distanceAntennasString);
            MachineSettingsListBox.AddItemSecondColum(mainMenuForm.ex.ReadDistanceAntennas(mainMenuForm.ex.GetCurrentExcavatorName).ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }

        GNSSMode selectedMode = mainMenuForm.SelectedMode;
        // Casting the difference to uint folds two checks into one. Mode values 105 to 118 pass,
        // while values below 105 wrap to a huge number and fail: 104 gives 4294967295. Modes that
        // pass always start on row 0.
        if ((uint)(selectedMode - 105) <= 13u)
        {
            MachineSettingsListBox.SelectedIndex = 0;
            return;
        }

        try
        {
            MachineSettingsListBox.SelectedIndex = iMachineDetailsListBoxSelectedIndex;
        }
        catch
        {
            // If setting the stored index throws, row 0 is selected instead.
            MachineSettingsListBox.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Builds the six captions from GPS_Antenna, a Main or Aux marker and the X, Y or Z offset
    /// caption, and stores them in fields for SelectButton_Pressed. It then adds the main antenna
    /// rows before the aux rows.
    /// </summary>
    private void AddAntennaItemsToListBox()
    {
        sAntenna1_X = mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS;
        sAntenna1_Y = mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS;
        sAntenna1_Z = mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS;
        sAntenna2_X = mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS;
        sAntenna2_Y = mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS;
        sAntenna2_Z = mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS;
        AddAntenna1();
        AddAntenna2();
    }

    /// <summary>
    /// Main antenna rows: X shows the roll length, Y the height and Z the pitch value read for the
    /// machine. A read of exactly -10000 is shown as "-"; any other value gets three decimals and
    /// then the unit appended.
    /// </summary>
    private void AddAntenna1()
    {
        MachineSettingsListBox.AddItem(sAntenna1_X);
        float num = mainMenuForm.ex.ReadRollLengthMainAntenna(sNameOfSelectedMachine);
        if (num != -10000f)
        {
            MachineSettingsListBox.AddItemSecondColum(num.ToString().ReturnStringWithThreeDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }
        else
        {
            MachineSettingsListBox.AddItemSecondColum("-");
        }

        MachineSettingsListBox.AddItem(sAntenna1_Y);
        num = mainMenuForm.ex.ReadHeightMainAntenna(sNameOfSelectedMachine);
        if (num != -10000f)
        {
            MachineSettingsListBox.AddItemSecondColum(num.ToString().ReturnStringWithThreeDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }
        else
        {
            MachineSettingsListBox.AddItemSecondColum("-");
        }

        MachineSettingsListBox.AddItem(sAntenna1_Z);
        num = mainMenuForm.ex.ReadPitchMainAntenna(sNameOfSelectedMachine);
        if (num != -10000f)
        {
            MachineSettingsListBox.AddItemSecondColum(num.ToString().ReturnStringWithThreeDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }
        else
        {
            MachineSettingsListBox.AddItemSecondColum("-");
        }
    }

    /// <summary>
    /// Uses the same layout and the same -10000 check as AddAntenna1, reading the aux antenna
    /// values.
    /// </summary>
    private void AddAntenna2()
    {
        MachineSettingsListBox.AddItem(sAntenna2_X);
        float num = mainMenuForm.ex.ReadRollAuxAntenna(sNameOfSelectedMachine);
        if (num != -10000f)
        {
            MachineSettingsListBox.AddItemSecondColum(num.ToString().ReturnStringWithThreeDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }
        else
        {
            MachineSettingsListBox.AddItemSecondColum("-");
        }

        MachineSettingsListBox.AddItem(sAntenna2_Y);
        num = mainMenuForm.ex.ReadHeightAuxAntenna(sNameOfSelectedMachine);
        if (num != -10000f)
        {
            MachineSettingsListBox.AddItemSecondColum(num.ToString().ReturnStringWithThreeDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }
        else
        {
            MachineSettingsListBox.AddItemSecondColum("-");
        }

        MachineSettingsListBox.AddItem(sAntenna2_Z);
        num = mainMenuForm.ex.ReadPitchAuxAntenna(sNameOfSelectedMachine);
        if (num != -10000f)
        {
            MachineSettingsListBox.AddItemSecondColum(num.ToString().ReturnStringWithThreeDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
        }
        else
        {
            MachineSettingsListBox.AddItemSecondColum("-");
        }
    }

    /// <summary>
    /// The back and view buttons come from the shared button helpers, and the history button is
    /// placed with Rectangle_RegularButton_LeftBottom(this, 3, 1). Each Pressed subscription made
    /// here is removed again in DisposeAndClose.
    /// </summary>
    private void ButtonSettings()
    {
        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
        BackButton.Pressed += BackButton_Pressed;
        SelectButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
        SelectButton.Pressed += SelectButton_Pressed;
        historyButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_LeftBottom(this, 3, 1), ImageFileRetriever.scroll(), mainMenuForm.allTextStrings.Machine_History);
        historyButton.Pressed += historyButton_Pressed;
    }

    /// <summary>
    /// Needs an internet connection first; without one it shows NoInternetConnection and stays. It
    /// then opens a SQL connection and asks for the file history by coordinator ID and the
    /// machine's file name. It either reports NoFilesFound and stays, or opens
    /// ImportExcavatorFilesForm and closes this form.
    /// </summary>
    private void historyButton_Pressed(object sender, EventArgs e)
    {
        if (GNSSController.IsInternetConnected())
        {
            using SqlConnection mySqlConnection = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase);
            // The connection from the using declaration above is disposed when this block is left,
            // by either return.
            try
            {
                mySqlConnection.Open();
                FileInfoClass[] fileHistoryMachine = PositionSystemOperations.GetFileHistoryMachine(mainMenuForm.GetCoordinatorIDlong(), mainMenuForm.ex.GetFileName(sNameOfSelectedMachine), mySqlConnection);
                if (fileHistoryMachine.Length == 0)
                {
                    new GeneralErrorForm(this, ErrorState.NoFilesFound)
                    {
                        Visible = true
                    }.Activate();
                    return;
                }
                new ImportExcavatorFilesForm(mainMenuForm, fileHistoryMachine, sNameOfSelectedMachine)
                {
                    Visible = true
                }.Activate();
                // This form is closed only after the import form has been made visible.
                DisposeAndClose();
                return;
            }
            catch
            {
                // Any exception in the try is reported as NoConnectionToDPOffice, whether it comes
                // from opening the connection, from the query or from creating the import form.
                new GeneralErrorForm(this, ErrorState.NoConnectionToDPOffice)
                {
                    Visible = true
                }.Activate();
                return;
            }
        }

        new GeneralErrorForm(this, ErrorState.NoInternetConnection)
        {
            Visible = true
        }.Activate();
    }

    /// <summary>
    /// Disables this form first so it takes no further input while MachineSettingsForm opens, then
    /// closes itself.
    /// </summary>
    private void BackButton_Pressed(object sender, EventArgs e)
    {
        base.Enabled = false;
        new MachineSettingsForm(mainMenuForm)
        {
            Visible = true
        }.Activate();
        DisposeAndClose();
    }

    /// <summary>
    /// Takes an automatic backup and flags the system as changed before any form is chosen. This
    /// happens on every press, including presses on rows that open nothing.
    /// </summary>
    private void SelectButton_Pressed(object sender, EventArgs e)
    {
        base.Enabled = false;
        BackupManager.CreateBackup("Auto");
        mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);
        // Placeholder that stays in place when no caption below matches. In that case it is the
        // form that gets activated and shown.
        ZalriViaForm zalriViaForm = new ZalriViaForm();
        // Rows are matched by caption text, not index, so a row opens its caption's step whatever
        // the mode's row order. The checks are separate ifs, so if two captions were equal the
        // later assignment would win.
        string text = MachineSettingsListBox.ItemName(MachineSettingsListBox.SelectedIndex);
        if (text == mainMenuForm.allTextStrings.String_Name)
        {
            zalriViaForm = new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, sNameOfSelectedMachine);
        }

        if (text == mainMenuForm.allTextStrings.Digging_BucketSensorPlacement)
        {
            // In harvester mode the bucket sensor row and the boom type row open nothing: the form
            // is re-enabled and the method returns, after the backup above.
            if (!mainMenuForm.SelectedMode.IsHarvester())
            {
                zalriViaForm = new BucketSensorDireclyOnBucketForm(mainMenuForm, sNameOfSelectedMachine, MachineSettingsListBox.SelectedIndex, MachineSettingsListBox.SelectedIndex);
            }
            else
            {
                base.Enabled = true;
                return;
            }
        }

        // Boom length and doser length both open Step3a. The artic flag comes from sTypeOfBoom,
        // which is empty outside the harvester and default lists, so those modes pass false.
        if (text == mainMenuForm.allTextStrings.Machine_Boom || text == mainMenuForm.allTextStrings.Machine_LengthDoser || (mainMenuForm.SelectedMode.IsDredger() && text == mainMenuForm.allTextStrings.Machine_Boom))
        {
            if (sTypeOfBoom == mainMenuForm.allTextStrings.MachineWizard_Artic)
            {
                zalriViaForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, sNameOfSelectedMachine, true);
            }
            else
            {
                zalriViaForm = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, sNameOfSelectedMachine, false);
            }
        }

        if (text == mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom)
        {
            if (!mainMenuForm.SelectedMode.IsHarvester())
            {
                zalriViaForm = new NewMachineWizard_Step2A_AskIfArticBoomForm(mainMenuForm, sNameOfSelectedMachine);
            }
            else
            {
                base.Enabled = true;
                return;
            }
        }

        // The dredger length row shows the artic boom length, so it opens the same Step3b as the
        // artic boom row.
        if (text == mainMenuForm.allTextStrings.Machine_ArticBoom || text == mainMenuForm.allTextStrings.Machine_LengthDredger)
        {
            zalriViaForm = new NewMachineWizard_Step3b_TypeArticBoomLengthForm(mainMenuForm, sNameOfSelectedMachine);
        }

        if (text == mainMenuForm.allTextStrings.Machine_Arm)
        {
            zalriViaForm = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, sNameOfSelectedMachine);
        }

        if (text == mainMenuForm.allTextStrings.Machine_ControlArm)
        {
            zalriViaForm = new NewMachineWizard_Step5_TypeCtrlLengthForm(mainMenuForm, sNameOfSelectedMachine);
        }

        if (text == mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm)
        {
            zalriViaForm = new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(mainMenuForm, sNameOfSelectedMachine);
        }

        if (text == mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm)
        {
            zalriViaForm = new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(mainMenuForm, sNameOfSelectedMachine);
        }

        if (text == mainMenuForm.allTextStrings.Machine_Link)
        {
            zalriViaForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, sNameOfSelectedMachine);
        }

        if (text == mainMenuForm.allTextStrings.Machine_LengthBoomOff_X)
        {
            zalriViaForm = new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(mainMenuForm, sNameOfSelectedMachine);
        }

        // Doser height shows the boom Y offset, so it shares Step9B with that row.
        if (text == mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y || text == mainMenuForm.allTextStrings.Machine_HeightDoser)
        {
            zalriViaForm = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, sNameOfSelectedMachine);
        }

        // Dredger height shows the link length, so it opens the link step, as Machine_Link does.
        if (text == mainMenuForm.allTextStrings.Machine_HeightDredger)
        {
            zalriViaForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, sNameOfSelectedMachine);
        }

        // From here the checks form one else-if chain. The antenna forms get the current index,
        // with true for the main antenna and false for the aux antenna.
        if (text == mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z)
        {
            zalriViaForm = new NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(mainMenuForm, sNameOfSelectedMachine);
        }
        else if (text == sAntenna1_X)
        {
            zalriViaForm = new FirstAntennaLengthForm(mainMenuForm, sNameOfSelectedMachine, MachineSettingsListBox.SelectedIndex, true);
        }
        else if (text == sAntenna1_Y)
        {
            zalriViaForm = new SecondAntennaLengthForm(mainMenuForm, sNameOfSelectedMachine, MachineSettingsListBox.SelectedIndex, true);
        }
        else if (text == sAntenna1_Z)
        {
            zalriViaForm = new ThirdAntennaLengthForm(mainMenuForm, sNameOfSelectedMachine, MachineSettingsListBox.SelectedIndex, true);
        }
        else if (text == sAntenna2_X)
        {
            zalriViaForm = new FirstAntennaLengthForm(mainMenuForm, sNameOfSelectedMachine, MachineSettingsListBox.SelectedIndex, false);
        }
        else if (text == sAntenna2_Y)
        {
            zalriViaForm = new SecondAntennaLengthForm(mainMenuForm, sNameOfSelectedMachine, MachineSettingsListBox.SelectedIndex, false);
        }
        else if (text == sAntenna2_Z)
        {
            zalriViaForm = new ThirdAntennaLengthForm(mainMenuForm, sNameOfSelectedMachine, MachineSettingsListBox.SelectedIndex, false);
        }
        else if (text == distanceAntennasString)
        {
            // The distance form also gets the current index.
            zalriViaForm = new SetDistanceAntennasForm(mainMenuForm, sNameOfSelectedMachine, MachineSettingsListBox.SelectedIndex);
        }

        // With bBelrobexTestingOnly set, only the main antenna rows open their step. For any other
        // row the new form is never shown, and this form is re-enabled.
        if (!mainMenuForm.bBelrobexTestingOnly || text == sAntenna1_X || text == sAntenna1_Y || text == sAntenna1_Z)
        {
            // The new form is activated and shown before this one is disposed.
            zalriViaForm.Activate();
            zalriViaForm.Visible = true;
            DisposeAndClose();
        }
        else
        {
            base.Enabled = true;
        }
    }

    /// <summary>
    /// Follows the designer pattern: components is released only on explicit disposal, and the base
    /// class always runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup: DPI autoscaling at 96 dpi, scrolling enabled and a 638 by 455 client area,
    /// with layout suspended while these are set.
    /// </summary>
    private void InitializeComponent()
    {
        SuspendLayout();
        base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        base.AutoScroll = true;
        base.ClientSize = new System.Drawing.Size(638, 455);
        base.Name = "EnterMachineForm";
        base.Text = "EnterMachineForm";
        ResumeLayout(false);
    }
}
