/*
 * Shows the stored parameters of one named vertical adjustment as a two-column list and lets the
 * user pick one value to edit. The parameters are read once through mainMenuForm.ex when the
 * controls are built, and they fill five label and value rows. Edit turns the selected row into a
 * VerticalAdjustmentValuesForm.ValueToSet and opens the value editor with a fresh read of the same
 * name. Back and Use both return to VerticalAdjustmentForm. Every move to another form opens that
 * form first and then calls DisposeAndClose, so a window is always on screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings.NewHorizontalAdjustment;

namespace TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings
{
public class EnterVerticalAdjustmentForm : ZalriViaForm
{
    /// <summary>
    /// Name of the adjustment being shown. It is used to read the parameters when the list is built
    /// and to read them again when Edit is pressed.
    /// </summary>
    string sVerticalAdjustmentName;

    private PictureBoxButton BackButton;
    private PictureBoxButton UseButton;
    private PictureBoxButton EditButton;

    private TwoColumnListBox listBox;

    /// <summary>
    /// Struct copy taken once in AddControlsAndCreateObjects, so later changes to the stored
    /// adjustment only appear when this form is built again.
    /// </summary>
    VerticalAdjustmentParameters horisontalAdjustmentParameters;

    /// <summary>
    /// When true, the Back button is hidden once the controls exist.
    /// </summary>
    bool bWizard;

    private System.ComponentModel.IContainer components;

    //Constructor

    public EnterVerticalAdjustmentForm(MainMenuForm mainMenuFormIncoming,string sVerticalAdjustmentNameIncoming)
    {
        // The name and main menu must be stored before AddControlsAndCreateObjects, because it
        // reads both.
        InitializeComponent();

        sVerticalAdjustmentName = sVerticalAdjustmentNameIncoming;

        mainMenuForm = mainMenuFormIncoming;

        AddControlsAndCreateObjects();
    }

    public EnterVerticalAdjustmentForm(MainMenuForm mainMenuFormIncoming,string sVerticalAdjustmentNameIncoming,
        bool bWizardIncoming)
    {
        InitializeComponent();

        sVerticalAdjustmentName = sVerticalAdjustmentNameIncoming;

        mainMenuForm = mainMenuFormIncoming;

        // This overload always sets wizard mode, so forms opened through it never show Back.
        bWizard = true;

        AddControlsAndCreateObjects();
    }

    //Class methods

    public override void AddControlsAndCreateObjects()
    {
        // Must run before the rows below, which format the fields of this struct.
        horisontalAdjustmentParameters = mainMenuForm.ex.ReadVerticalAdjustment(sVerticalAdjustmentName);

        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            
        mainMenuForm.gmc.drawStringMet.DrawFormTracking(
            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),Graphics_ZalriViaForm,mainMenuForm);
            
        //Buttons

        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
        BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

        UseButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm,this,
            ButtonSettingsMethods.SaveButtonTypes.Regular);
        UseButton.Pressed += new System.EventHandler(UseButton_Pressed);

        EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
        EditButton.Pressed += new System.EventHandler(EditButton_Pressed);

        //Listbox
        listBox = new TwoColumnListBox(this,mainMenuForm.allTextStrings.GPS_VerticalAdjustmentFiles,
            mainMenuForm.allTextStrings.Project_NoProjectFound, mainMenuForm);

        // Rows are added in a fixed order, giving indexes 0 to 4: origin north, origin east,
        // height constant, slope north, slope east. EditButton_Pressed maps those indexes back to
        // fields, so reordering rows here needs the same change in its switch.
        listBox.AddItem(mainMenuForm.allTextStrings.GPS_OriginNorth);
        listBox.AddItemSecondColum(horisontalAdjustmentParameters.OriginNorth.ToString().
            ReturnStringWithRightAmountOfDesimals(3));

        listBox.AddItem(mainMenuForm.allTextStrings.GPS_OriginEast);
        listBox.AddItemSecondColum(horisontalAdjustmentParameters.OriginEast.ToString().
            ReturnStringWithRightAmountOfDesimals(3));

        listBox.AddItem(mainMenuForm.allTextStrings.GPS_HeightConstant);
        listBox.AddItemSecondColum(horisontalAdjustmentParameters.ConstantAdjustment.ToString().
            ReturnStringWithRightAmountOfDesimals(3));

        listBox.AddItem(mainMenuForm.allTextStrings.GPS_SlopeNorth);
        listBox.AddItemSecondColum(horisontalAdjustmentParameters.SlopeNorthInPartsPerMillion.
            ToString().ReturnStringWithRightAmountOfDesimals(3));

        listBox.AddItem(mainMenuForm.allTextStrings.GPS_SlopeEast);
        listBox.AddItemSecondColum(horisontalAdjustmentParameters.SlopeEastInPartsPerMillion.
            ToString());

        // Starting on row 0 means Edit always has a row to map.
        listBox.SelectedIndex = 0;

        if (bWizard)
        {
            BackButton.Visible = false;
        }
    }

    //Event Handlers

    private void BackButton_Pressed(object sender, EventArgs e)
    {
        // Opens the adjustment list before this form is disposed.
        VerticalAdjustmentForm VerticalAdjustmentForm = new VerticalAdjustmentForm(mainMenuForm);
        VerticalAdjustmentForm.Visible = true;
        VerticalAdjustmentForm.Activate();

        this.DisposeAndClose();
    }

    private void UseButton_Pressed(object sender, EventArgs e)
    {
        VerticalAdjustmentForm VerticalAdjustmentForm = new VerticalAdjustmentForm(mainMenuForm);
        VerticalAdjustmentForm.Visible = true;
        VerticalAdjustmentForm.Activate();

        this.DisposeAndClose();
    }

    private void EditButton_Pressed(object sender, EventArgs e)
    {
        // This default is kept only when the selected index falls outside 0 to 4.
        VerticalAdjustmentValuesForm.ValueToSet valueToSet = VerticalAdjustmentValuesForm.ValueToSet.OriginEast;

        // The index follows the row order built in AddControlsAndCreateObjects. For example, index
        // 3 (slope north) opens the editor on SlopeNorth.
        switch (listBox.SelectedIndex)
        {
            case 0:
                valueToSet = VerticalAdjustmentValuesForm.ValueToSet.OriginNorth;
                break;
            case 1:
                valueToSet = VerticalAdjustmentValuesForm.ValueToSet.OriginEast;
                break;
            case 2:
                valueToSet = VerticalAdjustmentValuesForm.ValueToSet.ConstantAdjustment;
                break;
            case 3:
                valueToSet = VerticalAdjustmentValuesForm.ValueToSet.SlopeNorth;
                break;
            case 4:
                valueToSet = VerticalAdjustmentValuesForm.ValueToSet.SlopeEast;
                break;
        }

        // The parameters are read again from storage rather than taken from the cached field. The
        // false argument is the counterpart of the true that VerticalAdjustmentNameForm passes for
        // a new adjustment.
        VerticalAdjustmentValuesForm verticalAdjustmentValuesForm = new VerticalAdjustmentValuesForm(
            mainMenuForm, mainMenuForm.ex.ReadVerticalAdjustment(sVerticalAdjustmentName),
                false, valueToSet,sVerticalAdjustmentName);

        verticalAdjustmentValuesForm.Visible = true;
        verticalAdjustmentValuesForm.Activate();

        this.DisposeAndClose();
    }

    //Dispose methods

    public override void DisposeAndClose()
    {
        // Handlers are detached before the buttons are disposed. The picture box and list are then
        // disposed, and CloseAndDispose runs last.
        if (BackButton != null)
        {
            BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
        }

        if (UseButton != null)
        {
            UseButton.Pressed -= new System.EventHandler(UseButton_Pressed);
        }

        if (EditButton != null)
        {
            EditButton.Pressed -= new System.EventHandler(EditButton_Pressed);
        }

        if (PictureBox_ZalriViaForm != null)
        {
            PictureBox_ZalriViaForm.Dispose();
        }
        
        if (BackButton != null)
        {
            BackButton.Dispose();
        }

        if (UseButton != null)
        {
            UseButton.Dispose();
        }

        if (EditButton != null)
        {
            EditButton.Dispose();
        }

        if (listBox != null)
        {
            listBox.Dispose();
        }

        UseFulDisposeMethods.CloseAndDispose(this);
    }

    protected override void Dispose(bool disposing)
    {
        // The designer container is disposed only on an explicit dispose, not on the finalizer
        // path.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.AutoScroll = true;
        this.ClientSize = new System.Drawing.Size(638, 455);
        this.Name = "VerticalAdjustmentForm";
        this.Text = "VerticalAdjustmentForm";
        this.ResumeLayout(false);
    }

}

}
