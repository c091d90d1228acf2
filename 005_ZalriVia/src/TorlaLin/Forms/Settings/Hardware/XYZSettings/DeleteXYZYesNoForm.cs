/*
 * Asks whether to delete the XYZ shift named by sXYZ, drawing the question text and the mode label
 * and offering Yes and No buttons. Yes deletes the set through DeleteXYZ, passing the main menu's
 * position system struct by reference so the call can change it, and then returns to XYZForm. No
 * returns to XYZForm without deleting anything. In both cases the new XYZForm is shown before this
 * form is disposed and closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;



using TorlaLin.HelpClasses;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Common.Logging;

namespace TorlaLin.Forms.Settings.Hardware.XYZSettings
{  
  public class DeleteXYZYesNoForm : ZalriViaForm
  {    
    private Controls.PictureBoxButton YesButton;    
    private Controls.PictureBoxButton NoButton; 
    /// <summary>
    /// This is the name of the XYZ set in question; it is drawn into the prompt and passed to
    /// DeleteXYZ.
    /// </summary>
    private string sXYZ;   
    private System.ComponentModel.IContainer components = null;   
  

  
    public DeleteXYZYesNoForm (MainMenuForm mainMenuFormIncoming,string sXYZIncoming)
    {
      this.InitializeComponent();
      
      this.mainMenuForm = mainMenuFormIncoming;   
      this.sXYZ = sXYZIncoming;

      this.AddControlsAndCreateObjects();
    }
    
    
    public override void AddControlsAndCreateObjects()
    {
      this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);      
      this.mainMenuForm.gmc.drawStringMet.DrawDeleteYesNoText(Graphics_ZalriViaForm, sXYZ, mainMenuForm);
      this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), Graphics_ZalriViaForm, this.mainMenuForm);

      YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
			YesButton.Pressed += new EventHandler(YesButton_Pressed);
			
      NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
			NoButton.Pressed += new EventHandler(NoButton_Pressed);
    }
    
    private void YesButton_Pressed(object sender, System.EventArgs e)
    {      
      // The deletion runs before XYZForm is constructed, so the new form is built after the change
      // is made.
      this.mainMenuForm.ex.DeleteXYZ(sXYZ,ref mainMenuForm.gpsInformation.positionSystemStruct,mainMenuForm);
      new XYZForm(this.mainMenuForm){Visible = true}.Activate();
      DisposeAndClose();
    }

    private void NoButton_Pressed(object sender, System.EventArgs e)
    {
      new XYZForm(this.mainMenuForm){Visible = true}.Activate();
      DisposeAndClose();
    }

    /// <summary>
    /// Detaches both Pressed handlers, disposes the picture box and buttons, and then closes the
    /// form.
    /// </summary>
    public override void DisposeAndClose()
    {
      if (YesButton != null) {YesButton.Pressed -= new EventHandler(YesButton_Pressed);}      
      if (NoButton != null) { NoButton.Pressed -= new EventHandler(NoButton_Pressed); }      
      if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
      if (YesButton != null) {YesButton.Dispose();}      
      if (NoButton != null) { NoButton.Dispose(); }      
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
      // DeleteXYZYesNoForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455);
      this.Name = "DeleteXYZYesNoForm";
      this.Text = "DeleteXYZYesNoForm";
      this.ResumeLayout(false);

    }
    #endregion
  }
}
