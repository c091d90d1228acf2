/*
 * Lists the stored vertical adjustments under a leading None entry and lets the user choose, view,
 * delete or create one. Building the list reads all stored names and the current name from
 * mainMenuForm.ex, sorts the names, and preselects the current one or falls back to None. Use
 * writes the choice into the shared position system struct on mainMenuForm and stores it. Details,
 * Delete and New hand the selected name to another form and close this one. Back saves the
 * position system with the stored current name and returns to the localisation screen.
 */
using System;
using System.Drawing;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings.NewHorizontalAdjustment;

namespace TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings
{
    public class VerticalAdjustmentForm : ZalriViaForm
    {
    //Variables

    string sCurrent;

    //GUI Variables

    private PictureBoxButton BackButton;
    private PictureBoxButton DeleteButton;
    private PictureBoxButton NewButton;
    private PictureBoxButton UseButton;
    private PictureBoxButton DetailsButton;

    private OneColumnListBox listBox;

    private System.ComponentModel.IContainer components;

    //Constructors


    public VerticalAdjustmentForm(MainMenuForm mainMenuFormIncoming)
    {
        InitializeComponent();
            
        mainMenuForm = mainMenuFormIncoming;
            
        AddControlsAndCreateObjects();
    }

    //Class methods

    public override void AddControlsAndCreateObjects()
    {
        mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            
        mainMenuForm.gmc.drawStringMet.DrawFormTracking(
            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
            Graphics_ZalriViaForm,mainMenuForm);

        //Buttons

        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
        BackButton.Pressed += new EventHandler(BackButton_Pressed);

        DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm,this);
        DeleteButton.Pressed += new EventHandler(DeleteButton_Pressed);

        NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm,this);
        NewButton.Pressed += new EventHandler(NewButton_Pressed);

        UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm,this);
        UseButton.Pressed += new System.EventHandler(UseButton_Pressed);

        DetailsButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm,this);
        DetailsButton.Pressed += new System.EventHandler(DetailsButton_Pressed);

        // Listbox

        listBox = new OneColumnListBox(
            this, mainMenuForm.allTextStrings.GPS_VerticalAdjustment, mainMenuForm.allTextStrings.Project_NoProjectFound,
            mainMenuForm);

        // Names of all stored adjustments. When this is empty the list gets no rows at all, not
        // even None.
        string[] sVerticalAdjustments = mainMenuForm.ex.GetAllVerticalAdjustmentNames();
            
        int nCurrentVerticalAdjustment = 0;

        bool bCurrentVerticalAdjustmentIsFound = false;

        sCurrent = mainMenuForm.ex.ReadCurrentVerticalAdjustment();

        if (sVerticalAdjustments.Length != 0)
        {

            // Row 0 is always None, so the sorted names start at index 1. For example, stored
            // names {"B","A"} give the rows None, A, B.
            listBox.AddItem(mainMenuForm.allTextStrings.Project_None);

            Array.Sort(sVerticalAdjustments);

            for (int i = 0; i < sVerticalAdjustments.Length; i++)
            {
                listBox.AddItem(sVerticalAdjustments[i]);
            }

            // The loop has no break, so the last matching row wins. With current "B" in the
            // example, index 2 is chosen. An unknown name leaves row 0.
            for (int i = 0; i < listBox.NumberOfItems; i++)
            {
                if (listBox.ItemName(i) == sCurrent)
                {
                    bCurrentVerticalAdjustmentIsFound = true;
                    nCurrentVerticalAdjustment = i;
                }
            }

            if (bCurrentVerticalAdjustmentIsFound)
            {
                listBox.SelectedIndex = nCurrentVerticalAdjustment;
                listBox.ChosenItem = nCurrentVerticalAdjustment;
            }
            else
            {
                listBox.ChosenItem = 0;
                listBox.SelectedIndex = 0;
            }

            // The handler is attached after the initial selection and then called once directly,
            // so Details and Delete visibility matches row 0 or the preselected row.
            listBox.SelectedIndexChanged += new System.EventHandler(listBox_SelectedIndexChanged);
            listBox_SelectedIndexChanged(listBox, EventArgs.Empty);
        }
        else
        {
            listBox.DrawListBox();
        }

        // With no stored adjustments, only Back and New remain visible.
        if (sVerticalAdjustments.Length<1)
        {
            UseButton.Visible = false;
            DetailsButton.Visible = false;
            DeleteButton.Visible = false;
        }

    }

    //Event handlers

    private void listBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Row 0 is None, which has no parameters to show and nothing to delete.
        if (listBox.SelectedIndex == 0)
        {
            DetailsButton.Visible = false;
            DeleteButton.Visible = false;

            return;
        }
        
        DetailsButton.Visible = true;
        DeleteButton.Visible = true;
    }

    private void DetailsButton_Pressed(object sender, EventArgs e)
    {
        // The selected row's text is used as the adjustment name. Details is hidden on row 0, so
        // this is a stored name.
        EnterVerticalAdjustmentForm editverticalAdjustmentForm = new EnterVerticalAdjustmentForm(
            mainMenuForm,listBox.ItemName(listBox.SelectedIndex));

        editverticalAdjustmentForm.Visible = true;
        editverticalAdjustmentForm.Activate();

        this.DisposeAndClose();
    }

    private void UseButton_Pressed(object sender, EventArgs e)
    {
        // This form is left open but disabled while the confirmation form is shown. It is not
        // disposed here.
        this.Enabled = false;

        listBox.ChosenItem = listBox.SelectedIndex;

        // None is detected by comparing the row text with the None label. It is stored as "sNone"
        // rather than as the label text.
        if (mainMenuForm.allTextStrings.Project_None == listBox.ItemName(listBox.SelectedIndex))
        {
            mainMenuForm.gpsInformation.positionSystemStruct.VerticalAdjustmentName = "sNone";
        }
        else
        {
            mainMenuForm.gpsInformation.positionSystemStruct.VerticalAdjustmentName =
                listBox.ItemName(listBox.SelectedIndex);
        }

        // The current name is stored first, with the position struct passed by ref so the call can
        // change it. The whole struct is then saved.
        mainMenuForm.ex.StoreCurrentVerticalAdjustment(
            mainMenuForm.gpsInformation.positionSystemStruct.VerticalAdjustmentName,
            ref mainMenuForm.gpsInformation.positionSystemStruct,mainMenuForm);

        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(
            mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);

        TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(
            this,mainMenuForm, listBox.ItemName(listBox.SelectedIndex),
            mainMenuForm.allTextStrings.Navigation_Choose);

        tellThingsHaveBeenChosenForm.Visible = true;
        tellThingsHaveBeenChosenForm.Activate();
            
    }

    private void DeleteButton_Pressed(object sender, EventArgs e)
    {
        // Delete is hidden on row 0, so the confirmation form always receives a stored name.
        DeleteVerticalAdjustmentYesNoForm DeleteVerticalAdjustmentYesNoForm = new DeleteVerticalAdjustmentYesNoForm(
            mainMenuForm,listBox.ItemName(listBox.SelectedIndex));

        DeleteVerticalAdjustmentYesNoForm.Visible = true;
        DeleteVerticalAdjustmentYesNoForm.Activate();

        this.DisposeAndClose();
    }

    private void NewButton_Pressed(object sender, EventArgs e)
    {
        VerticalAdjustmentNameForm NewVerticalAdjustmentNameForm = new VerticalAdjustmentNameForm(mainMenuForm);
        NewVerticalAdjustmentNameForm.Visible = true;
        NewVerticalAdjustmentNameForm.Activate();

        this.DisposeAndClose();
    }

    private void BackButton_Pressed(object sender, EventArgs e)
    {
        // Back saves the name stored as current, not the highlighted row. Only Use changes that
        // stored value.
        mainMenuForm.gpsInformation.positionSystemStruct.VerticalAdjustmentName =
                mainMenuForm.ex.ReadCurrentVerticalAdjustment();

        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(
            mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);

        // Any exception while showing the localisation form is swallowed, so this form still
        // closes.
        LocalisationForm localisationForm = new LocalisationForm(mainMenuForm, 4);

        try
        {
            localisationForm.Visible = true;
            localisationForm.Activate();
        }
        catch
        {
                
        }

        this.DisposeAndClose();
    }

    //Dispose methods

    public override void DisposeAndClose()
    {
        // Handlers are detached before the controls they belong to are disposed, and
        // CloseAndDispose closes the form last.
        if (BackButton != null)
        {
            BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
        }

        if (DeleteButton != null)
        {
            DeleteButton.Pressed -= new System.EventHandler(DeleteButton_Pressed);
        }

        if (NewButton != null)
        {
            NewButton.Pressed -= new System.EventHandler(NewButton_Pressed);
        }

        if (UseButton != null)
        {
            UseButton.Pressed -= new System.EventHandler(UseButton_Pressed);
        }

        if (PictureBox_ZalriViaForm != null)
        {
            PictureBox_ZalriViaForm.Dispose();
        }
        
        if (BackButton != null)
        {
            BackButton.Dispose();
        }

        if (DeleteButton != null)
        {
            DeleteButton.Dispose();
        }

        if (NewButton != null)
        {
            NewButton.Dispose();
        }

        if (UseButton != null)
        {
            UseButton.Dispose();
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

    /// <summary>
    /// Sets a fixed 638 by 455 client area that is scaled by screen DPI.
    /// </summary>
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
