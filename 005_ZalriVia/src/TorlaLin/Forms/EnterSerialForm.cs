/*
 * Lets the user type a license code for one GNSS mode and checks it. On construction the form
 * reads the coordinator connection through mainMenuForm, builds a calculator, shows a prompt with
 * the mode's serial number, and wires Back and Save buttons. Save checks the typed code with
 * LicenseManager. A valid code is stored, the calling form is updated, a confirmation and a
 * restart notice are shown, and the machine is restarted. An invalid code shows a failure form.
 * Back re-shows the calling form and disposes this one.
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
using ZalriVia.GraphicClasses;

namespace TorlaLin.Forms
{
  public class EnterSerialForm : ZalriViaForm
  {
    #region Fields

    /// <summary>
    /// Form that opened this one. It is re-shown on Back, and on a valid code it stores the mode
    /// and refreshes its list box.
    /// </summary>
    private readonly ZalriViaForm callingForm;
    /// <summary>
    /// Mode whose serial number is shown and whose license the typed code is checked against.
    /// </summary>
    private readonly GNSSMode _gnssModeToEnterFor;
    private PictureBoxButton backButton;
    private Calculator calculator;
    private PictureBoxButton SaveButton;
    /// <summary>
    /// Filled through the out parameter of CoordinatorConnected when controls are created.
    /// </summary>
    private String sCoordinatorSerial;
    private System.ComponentModel.IContainer components;

    #endregion

    #region Constructor

    public EnterSerialForm(MainMenuForm mainMenuFormIncoming, GNSSMode gnssModeToEnterForIncoming,
                           ZalriViaForm callingFormIncoming)
    {
      InitializeComponent();

      // mainMenuForm must be assigned before AddControlsAndCreateObjects, because every step there
      // reaches helpers through it.
      mainMenuForm = mainMenuFormIncoming;
      _gnssModeToEnterFor = gnssModeToEnterForIncoming;
      callingForm = callingFormIncoming;

      AddControlsAndCreateObjects();
    }

    #endregion

    #region Methods

    public override void AddControlsAndCreateObjects()
    {
      bool bIsBaseConnected;
      this.mainMenuForm.serialPortSupervisor.CoordinatorConnected(out sCoordinatorSerial, out bIsBaseConnected);

      this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

      this.calculator = this.mainMenuForm.gmc.calculatorMet.GetSerialCalculator(this);
      // Starts the calculator empty, so Save reads only what the user typed.
      this.calculator.Text = "";


      // Prompt made of the contact-dealer text, the serial number for this mode and the enter-code
      // instruction, each on its own line.
      mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.License_Contact_Dealer + ":\n" +
                                                            LicenseManager.GetSerialNumber(_gnssModeToEnterFor) + "\n" +
                                                            mainMenuForm.allTextStrings.License_EnterLicenseCode,
                                                            this.Graphics_ZalriViaForm);

      //backButton
      this.backButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
      this.backButton.Pressed += new EventHandler(backButton_Pressed);
      this.SaveButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this,
                                                                      ButtonSettingsMethods.SaveButtonTypes.Calculator);
      this.SaveButton.Pressed += new EventHandler(SaveButton_Pressed);
    }

    private void SaveButton_Pressed(object sender, EventArgs e)
    {
      // Disables this form while a result form is shown over it.
      this.Enabled = false;

      // IsModeLicensed takes an array of codes, so the single typed code is wrapped in a
      // one-element array.
      string[] codes = new string[1] {calculator.Text};

      // Without a GNSS controller, ShouldLicenseAllModes is not changed here and keeps whatever
      // value it already had.
      if (mainMenuForm.GnssController != null)
        LicenseManager.ShouldLicenseAllModes = mainMenuForm.GnssController.IsConnectedToZalriViaRover;

      if (LicenseManager.IsModeLicensed(codes, _gnssModeToEnterFor))
      {
        // The calling form records the mode, then the code is stored through mainMenuForm.ex, and
        // then the list box is refreshed so it shows the new mode.
        this.callingForm.StoreMode(this._gnssModeToEnterFor);
        mainMenuForm.ex.StoreLicenseCode(this.calculator.Text);
        this.callingForm.UpdateListBox();

        //ok screen
        TellThingsHaveBeenChosenForm w = new TellThingsHaveBeenChosenForm(this, callingForm, mainMenuForm,
                                            mainMenuForm.gmc.getStringsMethods.GetModeText(_gnssModeToEnterFor,
                                                                                           mainMenuForm),
                                            mainMenuForm.allTextStrings.License_Valid);
        w.Visible = true;

        w.Activate();

        // Restart computer because of new license
        MessageBoxDP MBox;
        MBox = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.ProgramSettings_RestartSystem,
                                      MessageBoxDP.Buttons.OK);
        // ShowDialog blocks, so the restart below starts only after the user closes the notice.
        MBox.ShowDialog(); 
        // Runs the Windows shutdown command with /r and a zero-second timeout, which restarts the
        // machine at once.
        System.Diagnostics.Process.Start("ShutDown", "/r -t 0");
      }
      else
      {
        // The failure form gets no calling form; only this form and mainMenuForm are passed.
        TellThingsHaveBeenChosenForm w = new TellThingsHaveBeenChosenForm(this, mainMenuForm,
                                            mainMenuForm.allTextStrings.License_LicenseCode,
                                            mainMenuForm.allTextStrings.License_NotValid);
        w.Visible = true;

        w.Activate();
      }
    }

    private void backButton_Pressed(object sender, EventArgs e)
    {
      // The calling form is shown, activated and enabled before this form is disposed, so the app
      // always has a form in front.
      this.callingForm.Visible = true;
      this.callingForm.Activate();
      this.callingForm.Enabled = true;

      this.DisposeAndClose();
    }

    public override void DisposeAndClose()
    {
      // Releases the back button, the form graphics and the calculator before the form itself is
      // closed and disposed.
      ZalriVia.UseFulDisposeMethods.Dispose(this.backButton);
      ZalriVia.UseFulDisposeMethods.Dispose(this.Graphics_ZalriViaForm);
      ZalriVia.UseFulDisposeMethods.Dispose(this.calculator);

      UseFulDisposeMethods.CloseAndDispose(this);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // EnterSerialForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455);
      this.Name = "EnterSerialForm";
      this.Text = "EnterSerialForm";
      this.ResumeLayout(false);
    }

    #endregion

    #endregion
  }
}
