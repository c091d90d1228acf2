/*
 * A form that asks for a name for a new project documentation entry and creates it. When forcedNew
 * is set, the constructor at once tries to create "<project>_<as-built text>". On success it goes
 * to the enter-documentation form and closes without building any controls. Otherwise it shows an
 * on-screen keyboard with Back and Save buttons. Saving compares the name with every existing
 * documentation name, shows an error form on a match, and otherwise creates the entry and opens
 * the next form.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using ClassDefinitions;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;
using System.Data.SqlClient;
using ZalriVia.Business.Kinematics;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Forms.Digging.Documentation;
using TorlaLin.Forms.Digging.Projects;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.NewDocumentation
{
  internal class DocumentationNameForm : ZalriViaForm
  {
    #region Global declarations
    private System.ComponentModel.IContainer components;

    private global::ZalriVia.Forms.DiggingFormBase dummyGPSDig;

    private PictureBoxButton BackButton;
    private PictureBoxButton SaveButton;

    private ZalriViaProjectsValues.ToReturnTo toReturnTo;

    private KeyBoard keyBoard;




    private ToGoToWhenBackPushed toGoWhenBackPushed;
    private string sProjectName;
    private string sDocumentationName;
    private bool bFromEnterDocumentation;
    #endregion

    #region Initialization
    /// <summary>
    /// All fields are set before SaveAsBuiltOK runs because it reads them. If the forced name
    /// already exists, the method returns false and the normal controls are built so the user can
    /// type another name.
    /// </summary>
    internal DocumentationNameForm(MainMenuForm mainMenuFormIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, string sProjectNameIncoming, string sDocumentationNameIncoming, bool bFromEnterDocumentationIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, global::ZalriVia.Forms.DiggingFormBase dummyGPSDigIncoming, bool forcedNew)
    {
      this.InitializeComponent();

      this.dummyGPSDig = dummyGPSDigIncoming;
      this.toReturnTo = toReturnToIncoming;

      this.mainMenuForm = mainMenuFormIncoming;
      this.toGoWhenBackPushed = toGoWhenBackPushedIncoming;
      this.sProjectName = sProjectNameIncoming;
      this.sDocumentationName = sDocumentationNameIncoming;
      this.bFromEnterDocumentation = bFromEnterDocumentationIncoming;

      if (forcedNew)
      {
        bool okDone = this.SaveAsBuiltOK(this.sProjectName + "_" + this.mainMenuForm.allTextStrings.Documentation_AsBuilt, forcedNew);
        if (okDone)
          return;
      }

      this.AddControlsAndCreateObjects();
    }
    #endregion

    #region Save methods
    /// <summary>
    /// Names match only on exact, case-sensitive equality. A duplicate leaves this form open and
    /// returns false, while success closes this form and returns true.
    /// </summary>
    private bool SaveAsBuiltOK(string docName, bool forcedNew)
    {
      string[] documents = this.mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationOnZalriVia();
      bool foundSame = false;
      for (int i = 0; i < documents.Length; i++)
        if (documents[i] == docName)
        {
          foundSame = true;
          break;
        }

      if (foundSame)
      {
        GeneralErrorForm errorForm = new GeneralErrorForm(this, ErrorState.DocNameAlreadyExists);
        errorForm.Visible = true;
        errorForm.Activate();
        return false;
      }

      this.mainMenuForm.zalriViaProjectSettingsIO.CreateNewDocumentation(this.sProjectName, docName, this.mainMenuForm);
      // A forced creation continues straight into entering the new documentation, and a manual
      // save goes back to the documentation list.
      if (forcedNew)
      {
        UsefulFormClasses.GoToEnterDocumentationForm(this.mainMenuForm, this.toGoWhenBackPushed, this.sProjectName, docName, this.toReturnTo, this.dummyGPSDig);
        this.DisposeAndClose();
      }
      else
      {
        DocumenationsForm nextForm = new DocumenationsForm(this.mainMenuForm, this.sProjectName, this.dummyGPSDig);
        nextForm.Visible = true;
        nextForm.Activate();
        this.DisposeAndClose();
      }

      return true;
    }
    #endregion

    #region Controls and buttons handling
    /// <summary>
    /// The keyboard and buttons exist only after this runs, which the forced-success path in the
    /// constructor skips.
    /// </summary>
    public override void AddControlsAndCreateObjects()
    {
      this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

      this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);


      this.keyBoard = new KeyBoard(this, this.mainMenuForm.allTextStrings.Project_EnterDocname, this.mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);


      this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
      this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

      this.SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
      this.SaveButton.Pressed += new EventHandler(this.SaveButton_Pressed);
    }

    private void SaveButton_Pressed(object sender, EventArgs e)
    {
      // The form is disabled so a second press cannot start another save, and an empty name
      // re-enables it without saving.
      this.Enabled = false;
      if (keyBoard.Text != "")
        this.SaveAsBuiltOK(keyBoard.Text, false);
      else
        this.Enabled = true;
    }

    private void BackButton_Pressed(object sender, EventArgs e)
    {
      // The flag from the constructor decides the return target: the documentation list, or the
      // digging form through runDiggingForm.
      if (this.bFromEnterDocumentation)
      {
        DocumenationsForm documentationForm = new DocumenationsForm(this.mainMenuForm, this.sProjectName, this.dummyGPSDig);
        documentationForm.Visible = true;
        documentationForm.Activate();
        this.DisposeAndClose();
      }
      else
      {
        this.dummyGPSDig.runDiggingForm();
        this.DisposeAndClose();
      }
    }

    /// <summary>
    /// Every control is null-checked because the forced-success path closes the form before any
    /// controls are created. Handlers are detached before their buttons are disposed.
    /// </summary>
    public override void DisposeAndClose()
    {
      if (this.BackButton != null)
        this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
      if (this.SaveButton != null)
        this.SaveButton.Pressed -= new EventHandler(this.SaveButton_Pressed);

      if (this.PictureBox_ZalriViaForm != null)
        this.PictureBox_ZalriViaForm.Dispose();
      if (this.BackButton != null)
        this.BackButton.Dispose();

      if (this.SaveButton != null)
        this.SaveButton.Dispose();


      if (this.keyBoard != null)
        this.keyBoard.Dispose();

      UseFulDisposeMethods.CloseAndDispose(this);
    }
    #endregion

    #region Dispose methods
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455);
      this.Name = "ChooseTypeOfZalriViaWorkForm";
      this.Text = "ChooseTypeOfZalriViaWorkForm";
      this.ResumeLayout(false);

    }
    #endregion
  }
}
