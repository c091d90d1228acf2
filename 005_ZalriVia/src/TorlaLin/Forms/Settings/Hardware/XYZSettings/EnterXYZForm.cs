/*
 * Shows the three translation values of one named XYZ shift, read by name with ReadXYZ, as a
 * two-column list with each value formatted to three decimals. Edit opens XYZValuesForm for the
 * selected value, while Use and Back both return to XYZForm. Every one of these paths ends by
 * disposing and closing this form. The three-argument constructor sets the wizard flag, which
 * hides the back button once the controls exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;


using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.HelpClasses;
using TorlaLin.Mathematics.LocalTransformations;

using TorlaLin.Forms.Settings.Hardware.XYZSettings.NewXYZ;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Common.Logging;

namespace TorlaLin.Forms.Settings.Hardware.XYZSettings
{
	public class EnterXYZForm : ZalriViaForm
	{
    private Controls.PictureBoxButton BackButton;
    private string sXYZName;    
    private Controls.PictureBoxButton UseButton;    
    private Controls.PictureBoxButton EditButton;    
    private DrawingClasses.GraphicClasses.TwoColumnListBox listBox;
    /// <summary>
    /// This flag is set only by the three-argument constructor and read at the end of
    /// AddControlsAndCreateObjects.
    /// </summary>
    private bool bWizard;   
    private System.ComponentModel.IContainer components = null;
    
    public EnterXYZForm(MainMenuForm mainMenuFormIncoming, string sXYZNameIncoming)
    {
      this.InitializeComponent();
      this.sXYZName = sXYZNameIncoming;
      this.mainMenuForm = mainMenuFormIncoming;
      
      this.AddControlsAndCreateObjects();
    }


    public EnterXYZForm(MainMenuForm mainMenuFormIncoming, string sXYZNameIncoming, bool bWizardIncoming)
    {
      this.InitializeComponent();
      this.sXYZName = sXYZNameIncoming;
      this.mainMenuForm = mainMenuFormIncoming;
      bWizard = true;
      this.AddControlsAndCreateObjects();
    }
    
    /// <summary>
    /// Builds the window, the mode text, three buttons and the list in this order. It then fills
    /// three rows and selects the first row.
    /// </summary>
    public override void AddControlsAndCreateObjects()
    {
      this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);      
      this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), Graphics_ZalriViaForm, this.mainMenuForm);

      BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

      UseButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
			UseButton.Pressed += new EventHandler(UseButton_Pressed);

      EditButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
			EditButton.Pressed += new EventHandler(EditButton_Pressed);
      
      // The list takes the file header text and a no-project-found text as its two captions.
      this.listBox = new DrawingClasses.GraphicClasses.TwoColumnListBox(this,mainMenuForm.allTextStrings.Project_File,mainMenuForm.allTextStrings.Project_NoProjectFound,mainMenuForm);        

      // Rows follow the X, Y and Z of dCoordinates, labelled north, east and height;
      // EditButton_Pressed relies on this order as 0, 1 and 2. Each double is turned into a string
      // with the current culture before ReturnStringWithRightAmountOfDesimals cuts it to three
      // decimals.
      XYZTransformation.XYZParameters xyzParametersIncoming = mainMenuForm.ex.ReadXYZ(sXYZName);               
      this.listBox.AddItem(mainMenuForm.allTextStrings.Helmert_TransNorth);      
      this.listBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(xyzParametersIncoming.dCoordinates.X.ToString(), 3));
      this.listBox.AddItem(mainMenuForm.allTextStrings.Helmert_TransEast);      
      this.listBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(xyzParametersIncoming.dCoordinates.Y.ToString(), 3));
      this.listBox.AddItem(mainMenuForm.allTextStrings.Helmert_Transheight);      
      this.listBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(xyzParametersIncoming.dCoordinates.Z.ToString(), 3));
      // Selecting row 0 gives Edit a valid row as soon as the page opens.
      this.listBox.SelectedIndex = 0;     
      // The back button is hidden only after it has been created and wired, so DisposeAndClose
      // still finds it to detach and dispose.
      if (bWizard)
      {
        BackButton.Visible = false;
      }
    }

    private void BackButton_Pressed(object sender, System.EventArgs e)
    {
      new XYZForm(this.mainMenuForm){Visible = true}.Activate();
      DisposeAndClose();
    }

    /// <summary>
    /// Use goes back to XYZForm exactly like Back; this handler writes nothing itself.
    /// </summary>
    private void UseButton_Pressed(object sender, System.EventArgs e)
    {
      new XYZForm(this.mainMenuForm) { Visible = true }.Activate();	
      DisposeAndClose();

    }
    
    private void EditButton_Pressed(object sender, System.EventArgs e)
    {
      // Northing is the starting value, so an index outside 0 to 2 edits the northing.
      XYZValuesForm.ValueToSet valueToSet = XYZValuesForm.ValueToSet.Northing;
      switch (this.listBox.SelectedIndex)
      {
        case 0:
          valueToSet = XYZValuesForm.ValueToSet.Northing;
        break;
        case 1:
          valueToSet = XYZValuesForm.ValueToSet.Easting;
        break;
        case 2:
          valueToSet = XYZValuesForm.ValueToSet.Height;
        break;
      }     
      // Reads the set again by name and passes it to XYZValuesForm, together with false, the
      // chosen value and the set name.
      new XYZValuesForm(this.mainMenuForm, mainMenuForm.ex.ReadXYZ(sXYZName),false,valueToSet,sXYZName){Visible = true}.Activate();
      DisposeAndClose();
    }

    /// <summary>
    /// Detaches all three Pressed handlers before disposing the picture box, the buttons and the
    /// list, and then closes the form.
    /// </summary>
    public override void DisposeAndClose()
    {
      if (BackButton != null) {BackButton.Pressed -= new EventHandler(BackButton_Pressed);}      
      if (UseButton != null) {UseButton.Pressed -= new EventHandler(UseButton_Pressed);}      
      if (EditButton != null) { EditButton.Pressed -= new EventHandler(EditButton_Pressed); }      
      if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
      if (BackButton != null) { BackButton.Dispose();}
      if (UseButton != null) {UseButton.Dispose();}      
      if (EditButton != null) { EditButton.Dispose(); }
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
      // XYZForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455);
      this.Name = "XYZForm";
      this.Text = "XYZForm";
      this.ResumeLayout(false);

    }
    #endregion
  }
}
