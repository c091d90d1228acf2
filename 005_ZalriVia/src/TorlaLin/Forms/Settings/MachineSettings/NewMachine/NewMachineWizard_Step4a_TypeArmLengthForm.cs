/*
 * Collects an arm length for an excavator or harvester on a one-value calculator screen, then
 * sends the user to whichever form fits the route that opened it. Each constructor records its
 * route in ClassCreatedBy and then calls AddControlsAndCreateObjects, which seeds the calculator,
 * builds the buttons and draws the illustration and labels. Switches on that route decide the
 * starting value, the button set, the step counter, what gets written, and the form opened by Back
 * and Next. Wizard and summary routes keep the value in the shared
 * NewMachineWizard_TemporaryStore, while the EnterMachineForm, troubleshooting and
 * DiggingWarningsForm single-value routes write it through mainMenuForm.ex.WriteArmLength. Next
 * rejects zero and asks for confirmation when the value lies outside the warning bounds; only an
 * accepted value is stored before the form closes.
 */
#region  Namespaces
using System;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Common.Utilities;
using ZalriVia.Data.LocalStorage;
using ZalriVia.Presentation.Components;
using ZalriVia.SensorModule;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Forms.Settings.MachineSettings.NewMachineDetails;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using TorlaLin.Forms.Settings.MachineSettings;
using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
using TorlaLin.Forms.Troubleshooting;
using TorlaLin.Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard;
using TorlaLin.Forms.Troubleshooting.FirstExcavatorTestWizard;
using System.Drawing;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Verification.Verify_Wizard;
using ZalriVia.Business.Entities;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses;
#endregion


namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
  public class NewMachineWizard_Step4a_TypeArmLengthForm : ZalriViaForm
  {
    #region Instance variables
    /// <summary>
    /// Calculator button, created in NavigationButtonSettings on every route. Its Pressed handler
    /// opens the on-screen calculator, and DisposeAndClose detaches that handler before disposing
    /// the button.
    /// </summary>
    Controls.PictureBoxButton CalculatorButton;

    /// <summary>
    /// Form to show after Next. NextButton_Pressed builds it before the range check. When the value
    /// is out of range, it is handed, still hidden, to ValueCorrectYesNoForm instead of being shown
    /// directly.
    /// </summary>
    ZalriViaForm NextForm; 

    /// <summary>
    /// Warning bounds for the entered arm length. AddControlsAndCreateObjects passes both through
    /// ex.Return_Right_MeasUnit before NextButton_Pressed compares against them. A value whose
    /// absolute size lies between them, inclusive, goes straight on; anything outside opens
    /// ValueCorrectYesNoForm.
    /// </summary>
    private double dMaxValueBeforeWarning = 10.0d; 
    private double dMinValueBeforeWarning = 1.0d; 

    /// <summary>
    /// Shared wizard state, set only by the constructors of routes 1a, 1b, 2, 22, 4a and 4b. It
    /// stays null on routes 3, 5 and 6, so code reached on those routes must not read it; this is
    /// why NextButton_Pressed null-checks it.
    /// </summary>
    NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;   

    /// <summary>
    /// Name under which the stored arm length is read and written. Only the EnterMachineForm and
    /// troubleshooting constructors set it, and it is also passed back to EnterMachineForm.
    /// </summary>
    string sCurrentExcavatorName;
    /// <summary>
    /// Records which constructor built the form, with one member for each of the ten entry routes.
    /// AddControlsAndCreateObjects, NavigationButtonSettings, LabelSettings, BackButton_Pressed,
    /// NextButton_Pressed and StoreValuesToBeStored all switch on it with no default case. A new
    /// route therefore needs a case in each of them, or that step does nothing for it.
    /// </summary>
    enum enumClassCreatedBy
    {
      Constructor1a_Default_NoArticBoom,
      Constructor1b_Default_ArticBoom,
      Constructor2_AccessedFromNewMachineWizard_Summary,
      Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
      Constructor3_AccessedFromEnterMachineForm,
      Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticBoom,
      Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticBoom,
      Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing,
      Constructor6_FromTroubleShootWizard,
      Constructor6_FromTroubleShootWizardArticBoom,
    }


    /// <summary>
    /// Every constructor sets this before AddControlsAndCreateObjects runs, because that method and
    /// everything it calls branch on it.
    /// </summary>
    enumClassCreatedBy ClassCreatedBy;

    /// <summary>
    /// Selection index handed in by the troubleshooting route. It is only forwarded unchanged to
    /// the troubleshooting form opened by Back or Next.
    /// </summary>
    int iSelectedIndexFromTroubleShoot;

    /// <summary>
    /// Holds the entered value as text. NextButton_Pressed reads its Text and EnteredNumberIsZero,
    /// and CalculatorButton_Pressed passes the same object to mainMenuForm.StartCentimterCalculator
    /// for editing.
    /// </summary>
    Calculator calculator;
    /// <summary>
    /// Back is a wizard back button on the step-by-step routes and a cancel button otherwise; Next
    /// is likewise a wizard next button or a save button. Either variant raises the same Pressed
    /// handlers.
    /// </summary>
    PictureBoxButton BackButton;
    PictureBoxButton NextButton;
    PictureBoxButton DetailsButton;
    #endregion

    /// <summary>
    /// Value forwarded from routes 22, 4a, 4b and 5 to the next or previous form so that chain can
    /// carry on. This form only passes it along and never inspects it.
    /// </summary>
    string sDiggingWindowToEnter;

    /// <summary>
    /// Designer container; only Dispose(bool) touches it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Constructors
    /// <summary>
    /// Route 1a is the new-machine wizard step for a machine without an articulated boom, so Back
    /// returns to the boom-length step. As in every constructor, ClassCreatedBy and mainMenuForm
    /// are set before AddControlsAndCreateObjects, which reads both.
    /// </summary>
    public NewMachineWizard_Step4a_TypeArmLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
    {
      ClassCreatedBy = enumClassCreatedBy.Constructor1a_Default_NoArticBoom;

      InitializeComponent();

      mainMenuForm = mainMenuFormIncoming;  

      this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

      AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Route 1b is the same wizard step for a machine with an articulated boom, so Back returns to
    /// the articulated-boom-length step instead. The bool is ignored and only gives this overload a
    /// distinct signature.
    /// </summary>
    public NewMachineWizard_Step4a_TypeArmLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
    {
      ClassCreatedBy = enumClassCreatedBy.Constructor1b_Default_ArticBoom;

      InitializeComponent();

      mainMenuForm = mainMenuFormIncoming;  

      this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

      AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Route 2 is opened from the wizard summary. Back and Next both return to the summary with 4
    /// as its third argument, and the buttons are Cancel and Save.
    /// </summary>
    public NewMachineWizard_Step4a_TypeArmLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, bool bDummyBoolUsedToSeparateConstructors2)
    {
      ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;

      InitializeComponent();

      mainMenuForm = mainMenuFormIncoming;

      this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

      AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Route 22 works like route 2 but also carries sDiggingWindowToEnter, which the summary
    /// receives again on Back or Next. The parameter order differs from the other overloads so the
    /// signature stays unique.
    /// </summary>
    public NewMachineWizard_Step4a_TypeArmLengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, bool bDummyBoolUsedToSeparateConstructors, bool bDummyBoolUsedToSeparateConstructors2, MainMenuForm mainMenuFormIncoming)
    {
      ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;

      InitializeComponent();

      mainMenuForm = mainMenuFormIncoming;

      this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
      this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

      AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Route 3 is opened from EnterMachineForm for an existing excavator. The calculator starts
    /// with the stored arm length, and an accepted Save writes the new value under
    /// sCurrentExcavatorName. No wizard store is passed.
    /// </summary>
    public NewMachineWizard_Step4a_TypeArmLengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
    {
      ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;

      InitializeComponent();

      mainMenuForm = mainMenuFormIncoming;

      sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

      AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Route 4a is the wizard step reached from the digging warnings for a machine without an
    /// articulated boom. sDiggingWindowToEnter is passed along to the neighbouring wizard steps.
    /// </summary>
    public NewMachineWizard_Step4a_TypeArmLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming)
    {
      ClassCreatedBy = enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticBoom;

      this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;  

      InitializeComponent();

      mainMenuForm = mainMenuFormIncoming;

      this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;

      AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Route 4b works like 4a but goes back to the articulated-boom-length step.
    /// </summary>
    public NewMachineWizard_Step4a_TypeArmLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
    {
      ClassCreatedBy = enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticBoom;

      InitializeComponent();

      mainMenuForm = mainMenuFormIncoming;

      this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
      this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

      AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Route 5 is opened from DiggingWarningsForm when only the arm length is missing. Back and
    /// Next both build a new DiggingWarningsForm, and an accepted value is written for the current
    /// excavator. The calculator is not seeded with a stored value.
    /// </summary>
    public NewMachineWizard_Step4a_TypeArmLengthForm(MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
    {
      ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;

      InitializeComponent();

      mainMenuForm = mainMenuFormIncoming;

      this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

      AddControlsAndCreateObjects();
    }


    /// <summary>
    /// Route 6 is opened from a troubleshooting test. Unlike the other constructors, this one picks
    /// the route itself from whether the current excavator has an articulated boom, which decides
    /// the test form that Back and Next return to. The route is set after InitializeComponent but
    /// still before AddControlsAndCreateObjects reads it.
    /// </summary>
    public NewMachineWizard_Step4a_TypeArmLengthForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, string sCurrentExcavatorNameIncoming)
    {
      InitializeComponent();

      mainMenuForm = mainMenuFormIncoming;

      iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;

      this.sCurrentExcavatorName = sCurrentExcavatorNameIncoming;

      if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
      {
        ClassCreatedBy = enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom;
      }
      else
      {
        ClassCreatedBy = enumClassCreatedBy.Constructor6_FromTroubleShootWizard;
      }

      AddControlsAndCreateObjects();
    }
    #endregion

    #region AddControlsAndCreateObjects()
    /// <summary>
    /// Builds the form for the recorded route: converts the warning bounds, creates the calculator
    /// with its starting text, applies the standard window settings, creates the buttons and draws
    /// the illustration. It then draws the labels after the switch, for every route. All routes
    /// build the calculator with the same arguments and differ only in where the starting text
    /// comes from.
    /// </summary>
    public override void AddControlsAndCreateObjects()
    {
      // Only OutOfMemoryException is caught here; any other exception propagates to the
      // constructor's caller.
      try
      {
        //Unit change------------------

        dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
        // Both bounds go through the same conversion and are cast to float on the way in. With the
        // field defaults, the band is 1 to 10 before conversion.
        dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);

        // main code for method AddControlsAndCreateObjects()-------------------

        switch (ClassCreatedBy)
        {
          #region Constructor1a_Default_NoArticBoom
          // Wizard routes seed the calculator from the store, so moving back and forth through the
          // wizard shows the arm length entered earlier.
          case enumClassCreatedBy.Constructor1a_Default_NoArticBoom:

            // Store calceulator value to calculator object

            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

            calculator.Text = newMachineWizard_TemporaryStore.ArmLength;

            // End of Store Calculator Value

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The buttons are created before the illustration and labels are drawn onto
            // Graphics_ZalriViaForm.
            NavigationButtonSettings();

            LengthIllustrationPBSettings(); 

            break;
          #endregion

          #region Constructor1b_Default_ArticBoom
          // Same setup as route 1a; the articulated-boom difference only shows in where Back
          // leads.
          case enumClassCreatedBy.Constructor1b_Default_ArticBoom:

            // Store calceulator value to calculator object

            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

            calculator.Text = newMachineWizard_TemporaryStore.ArmLength;

            // End of Store Calculator Value

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            NavigationButtonSettings();

            LengthIllustrationPBSettings(); 

            break;
          #endregion

          #region Constructor2_AccessedFromNewMachineWizard_Summary
          // Summary routes also seed from the store, so the calculator opens with the value
          // already held there.
          case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:

            // Store calceulator value to calculator object

            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

            calculator.Text = newMachineWizard_TemporaryStore.ArmLength;

            // End of Store Calculator Value

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            NavigationButtonSettings();

            LengthIllustrationPBSettings(); 

            break;
          #endregion

          #region Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm
          case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:

            // Store calceulator value to calculator object

            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

            calculator.Text = newMachineWizard_TemporaryStore.ArmLength;

            // End of Store Calculator Value

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            NavigationButtonSettings();

            LengthIllustrationPBSettings(); 

            break;
          #endregion

          #region Constructor3_AccessedFromEnterMachineForm, Constructor6_FromTroubleShootWizard, Constructor6_FromTroubleShootWizardArticBoom
          // Existing-machine and troubleshooting routes seed the calculator from stored settings
          // rather than from the wizard store.
          case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
          case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:
          case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom: 

            // Store calceulator value to calculator object

            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

            // ReadArmLength is called with true, and only a positive result is shown. A stored
            // 3.2, for example, appears as "3.2", while 0 or a negative result leaves the
            // calculator empty so the user must type a value.
            if (mainMenuForm.ex.ReadArmLength(sCurrentExcavatorName, true) > 0)
            {
              calculator.Text = mainMenuForm.ex.ReadArmLength(sCurrentExcavatorName, true).ToString();
            }
            else
            {
              calculator.Text = ""; 
            }

            // End of Store Calculator Value

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            NavigationButtonSettings();

            LengthIllustrationPBSettings(); 

            break;
          #endregion

          #region Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticBoom, Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticBoom
          // Digging-warning wizard routes seed from the store in the same way as routes 1a and 1b.
          case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticBoom:
          case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticBoom: 

            // Store calceulator value to calculator object

            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

            calculator.Text = newMachineWizard_TemporaryStore.ArmLength;

            // End of Store Calculator Value

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            NavigationButtonSettings();

            LengthIllustrationPBSettings(); 

            break;
          #endregion

          #region Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
          // Route 5 exists because the value is absent, so the calculator keeps whatever text the
          // Calculator constructor gave it.
          case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

            // Store calceulator value to calculator object

            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);

            // End of Store Calculator Value

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            NavigationButtonSettings();

            LengthIllustrationPBSettings(); 

            break;
          #endregion 
        }  // END switch (ClassCreatedBy)

        // Labels are drawn last and once for every route, after the switch has built the
        // calculator and buttons.
        LabelSettings(); 
      } // END try {
      catch(OutOfMemoryException ex)
      {
        // On OutOfMemoryException the user sees two message boxes, the second showing
        // GC.GetTotalMemory(false) in bytes. The picture box and any buttons already created are
        // then disposed, a full collection runs, and the whole method is called again from the
        // start.
        System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
        System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());  

        PictureBox_ZalriViaForm.Dispose();

        if (BackButton != null)
        {
          BackButton.Dispose(); 
        }   
        if (NextButton != null)
        {
          NextButton.Dispose(); 
        }   
        if (DetailsButton != null)
        {
          DetailsButton.Dispose(); 
        }   

        GC.Collect();
        // Waiting for pending finalizers after the collection lets them finish before the setup is
        // retried.
        GC.WaitForPendingFinalizers();

        ex.ToString(); 

        // The retry repeats every step above from the beginning, including creating a new
        // calculator and new buttons.
        this.AddControlsAndCreateObjects(); 
      }
    }
    #endregion

    #region DisposeAndClose()
    /// <summary>
    /// Tears down the form: releases the drawing picture box, calculator and buttons, detaches the
    /// button handlers, and finally closes this form through UseFulDisposeMethods.CloseAndDispose.
    /// Every step checks for null, so it also works if setup stopped before some buttons existed.
    /// Back and Next open the following form before calling this.
    /// </summary>
    public override void DisposeAndClose()
    {
      #region Dispose
      if (PictureBox_ZalriViaForm != null)
      {
        PictureBox_ZalriViaForm.Dispose();
      }

      if (calculator != null)
      {
        calculator.Dispose();
      }

      if (BackButton != null)
      {
        BackButton.Dispose();
      }

      if (NextButton != null)
      {
        NextButton.Dispose();
      }

      if (DetailsButton != null)
      {
        DetailsButton.Dispose();
      }
      #endregion

      #region Remove Event 1
      // A new delegate for the same method on the same instance compares equal to the one added in
      // NavigationButtonSettings, so this removes that subscription.
      if (CalculatorButton != null)
      {
        CalculatorButton.Pressed -= new System.EventHandler(this.CalculatorButton_Pressed);
      }
      #endregion

      if (BackButton != null)
        BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
      if (NextButton != null)
        NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
      if (DetailsButton != null)
        DetailsButton.Pressed -= new System.EventHandler(this.DetailsButton_Pressed);

      if (BackButton != null)
        BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
      if (NextButton != null)
        NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
      if (DetailsButton != null)
        DetailsButton.Pressed -= new System.EventHandler(this.DetailsButton_Pressed);


      #region Dispose 2
      // CalculatorButton is disposed only in this block, after its handler has been detached.
      if (CalculatorButton != null)
      {
        CalculatorButton.Dispose(); 
      }
      if (PictureBox_ZalriViaForm != null)
      {
        PictureBox_ZalriViaForm.Dispose();
      }

      if (calculator != null)
      {
        calculator.Dispose();
      }

      if (BackButton != null)
      {
        BackButton.Dispose();
      }

      if (NextButton != null)
      {
        NextButton.Dispose();
      }

      if (DetailsButton != null)
      {
        DetailsButton.Dispose();
      }
      #endregion

      // Closes and disposes the form itself, so nothing on this form should be used after this
      // call.
      ZalriVia.UseFulDisposeMethods.CloseAndDispose(this); 
    }
    #endregion

    #region LengthIllustrationPBSettings()
    /// <summary>
    /// Draws one illustration for the current machine mode: a backhoe arm picture in BackHoe2D, a
    /// general arm-length picture for any other non-harvester mode, and, for harvesters, a
    /// boom-and-arm picture with a red arrow added. Each earlier branch returns, so exactly one
    /// picture is drawn.
    /// </summary>
    private void LengthIllustrationPBSettings()
    {
      if(mainMenuForm.SelectedMode == GNSSMode.BackHoe2D)
      {
        mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ZalriVia.Presentation.Components.ImageFileRetriever.Backhoe_ArmLength_481x400(), base.Graphics_ZalriViaForm);
        return; 
      }

      if(!UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
      {
        mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ImageFileRetriever.ArmLength_Illustration_252x270(), base.Graphics_ZalriViaForm);
        return;  
      }  

      // Harvester
      Bitmap bitmap = ZalriVia.Presentation.Components.ImageFileRetriever.HarvesterBoomAndArm(); 
      // The arrow is drawn onto the loaded bitmap through its own Graphics object, from (100, 10)
      // to (90, 105) in bitmap pixels, before the bitmap is drawn onto the form.
      Graphics graphicsLocal = Graphics.FromImage(bitmap); 
      Point PointLocalRED = new System.Drawing.Point(90, 105);

      mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(100, 10), PointLocalRED, graphicsLocal); 

      mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(bitmap, base.Graphics_ZalriViaForm);

      // Both objects are disposed only after DrawCalculatorPicture has used the bitmap.
      bitmap.Dispose(); 
      graphicsLocal.Dispose(); 
    }
    #endregion

    #region LabelSettings()
    /// <summary>
    /// Draws the texts for every route: the current machine mode at the top left, a step counter on
    /// routes 1a, 1b, 4a and 4b only, and below them the instruction text Machine_LengthArm in a
    /// rectangle scaled by AdjustToScreenSize.
    /// </summary>
    private void LabelSettings()
    {
      switch (ClassCreatedBy)
      {
        #region Constructor1a_Default_NoArticBoom
        case enumClassCreatedBy.Constructor1a_Default_NoArticBoom:
          // The mode text is placed relative to this.Location using the FormTrackingLabel side and
          // top offsets.
          base.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

          #region Machine in bitmap format
          // The step counter reads current/total and grows with the number of articulated
          // sections: 4/11 with neither an articulated boom nor an articulated arm, 5/12 with
          // exactly one, 6/13 with both. The four conditions cover every combination, so exactly
          // one counter is drawn.
          if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
          {
            // The counter sits at the right edge: its X is the screen width minus the scaled sum
            // of side distance and label width, while its Y is the unscaled top distance.
            base.Graphics_ZalriViaForm.DrawString("4/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
          {
            base.Graphics_ZalriViaForm.DrawString("5/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
          {
            base.Graphics_ZalriViaForm.DrawString("5/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
          {
            base.Graphics_ZalriViaForm.DrawString("6/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          #endregion

          break;
        #endregion

        #region Constructor1b_Default_ArticBoom
        // The counter comes from the store flags, not from the route, so route 1b still shows 4/11
        // if the store marks neither section as articulated.
        case enumClassCreatedBy.Constructor1b_Default_ArticBoom:
          base.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

          #region Machine in bitmap format
          if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
          {
            base.Graphics_ZalriViaForm.DrawString("4/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
          {
            base.Graphics_ZalriViaForm.DrawString("5/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
          {
            base.Graphics_ZalriViaForm.DrawString("5/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
          {
            base.Graphics_ZalriViaForm.DrawString("6/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          #endregion

          break;
        #endregion

        #region Constructor2_AccessedFromNewMachineWizard_Summary
        // Summary, existing-machine, single-value and troubleshooting routes are not counted
        // wizard steps, so they draw only the mode text.
        case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
          base.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
          break;
        #endregion

        #region Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm 
        case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
          base.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
          break;
        #endregion 

        #region Constructor3_AccessedFromEnterMachineForm
        case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
          base.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
          break;
        #endregion 

        #region Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticBoom
        case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticBoom:
          base.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

          #region Machine in bitmap format
          // Digging-warning wizard routes show the same step counter as routes 1a and 1b.
          if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
          {
            base.Graphics_ZalriViaForm.DrawString("4/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
          {
            base.Graphics_ZalriViaForm.DrawString("5/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
          {
            base.Graphics_ZalriViaForm.DrawString("5/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
          {
            base.Graphics_ZalriViaForm.DrawString("6/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          #endregion

          break;
        #endregion

        #region Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticBoom
        case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticBoom:
          base.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

          #region Machine in bitmap format
          if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
          {
            base.Graphics_ZalriViaForm.DrawString("4/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == false)
          {
            base.Graphics_ZalriViaForm.DrawString("5/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
          {
            base.Graphics_ZalriViaForm.DrawString("5/12", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          else if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true)
          {
            base.Graphics_ZalriViaForm.DrawString("6/13", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
);
          }
          #endregion

          break;
        #endregion

        #region Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
        case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
          base.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
          break;
        #endregion

        #region Constructor6_FromTroubleShootWizard, Constructor6_FromTroubleShootWizardArticBoom
        case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:
        case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom: 
          base.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
          break;
        #endregion 
      }  // END swtich 

      // WhatToDoLabelText

      base.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Machine_LengthArm, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));

    }  
    #endregion

    #region NavigationButtonSettings()
    /// <summary>
    /// Creates the calculator button on every route, then the Back, Next and Details buttons chosen
    /// by route, subscribing each Pressed event. Every button comes from a gmc.buttonMet factory
    /// that receives mainMenuForm and this form.
    /// </summary>
    private void NavigationButtonSettings()
    {
      Rectangle gottenRectangleLocalBack = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight); 
      Rectangle rectangleLocalSelect1 = new Rectangle(gottenRectangleLocalBack.X + gottenRectangleLocalBack.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, gottenRectangleLocalBack.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
      Rectangle rectangleLocalSelect2 = new Rectangle(rectangleLocalSelect1.X + rectangleLocalSelect1.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, rectangleLocalSelect1.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
      Rectangle rectangleLocalSelect3 = new Rectangle(rectangleLocalSelect2.X + rectangleLocalSelect2.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, rectangleLocalSelect2.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

      #region Event 1
      // Created on every route, so DisposeAndClose always finds it once setup has run.
      CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this); 

      this.CalculatorButton.Pressed += new System.EventHandler(this.CalculatorButton_Pressed); 
      #endregion

      switch (ClassCreatedBy)
      {
        #region Constructor1a_Default_NoArticBoom, Constructor1b_Default_ArticBoom, Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticBoom, Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticBoom
        // Wizard routes get wizard Back and Next buttons, with Next in its calculator variant.
        case enumClassCreatedBy.Constructor1a_Default_NoArticBoom:
        case enumClassCreatedBy.Constructor1b_Default_ArticBoom:
        case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticBoom:
        case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticBoom:
          BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
          this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);


          NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
          this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);

          DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
          this.DetailsButton.Pressed += new System.EventHandler(this.DetailsButton_Pressed);
          break;
        #endregion

        #region Constructor2_AccessedFromNewMachineWizard_Summary, Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm, Constructor3_AccessedFromEnterMachineForm, Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing, Constructor6_FromTroubleShootWizard, Constructor6_FromTroubleShootWizardArticBoom
        // The remaining routes edit a single value outside the step sequence, so they get Cancel
        // and a Save button in its calculator layout. Both still raise BackButton_Pressed and
        // NextButton_Pressed.
        case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
        case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
        case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
        case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
        case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:
        case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom: 
          BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
          this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);


          NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
          this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);

          DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
          this.DetailsButton.Pressed += new System.EventHandler(this.DetailsButton_Pressed);
          break;
        #endregion
      }
    }
    #endregion

    #region Event Handlers
    /// <summary>
    /// Opens the form that comes before this one on the recorded route, then closes this form.
    /// Nothing typed into the calculator is kept: wizard routes leave the store's earlier arm
    /// length in place, and the other routes write nothing.
    /// </summary>
    private void BackButton_Pressed(System.Object sender, System.EventArgs e)
    {
      switch (ClassCreatedBy)
      {
        #region Constructor1a_Default_NoArticBoom
        case enumClassCreatedBy.Constructor1a_Default_NoArticBoom:
          new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore) { Visible = true }.Activate();
          break;
        #endregion

        #region Constructor1b_Default_ArticBoom
        case enumClassCreatedBy.Constructor1b_Default_ArticBoom:
          new NewMachineWizard_Step3b_TypeArticBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore) { Visible = true }.Activate();
          break;
        #endregion

        #region Constructor2_AccessedFromNewMachineWizard_Summary
        case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
          // The summary is reopened with 4, the same argument Next passes, so Cancel and Save both
          // return to it.
          new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 4) { Visible = true }.Activate();

          break;
        #endregion

        #region Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm
        case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
          new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 4, mainMenuForm) { Visible = true }.Activate();

          break;
        #endregion

        #region Constructor3_AccessedFromEnterMachineForm
        case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
          // EnterMachineForm receives the same name, 4 and true as on Save, so both buttons return
          // to the same place.
          new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 4, true) { Visible = true }.Activate();

          break;
        #endregion

        #region Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticBoom
        case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticBoom:
          new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter) { Visible = true }.Activate();
          break;
        #endregion 

        #region Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticBoom
        case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticBoom:
          new NewMachineWizard_Step3b_TypeArticBoomLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, false, sDiggingWindowToEnter) { Visible = true }.Activate();
          break;
        #endregion

        #region Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
        case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
          // The warnings are recomputed by CheckExcavatorSettingsOKBeforeDigging when Back is
          // pressed. Any exception while showing the form is caught and ignored, so
          // DisposeAndClose still runs.
          DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter); 

          try
          {
            diggingWarningsForm.Visible = true;

            diggingWarningsForm.Activate();

          }                          
          catch
          {

          }
          break;
        #endregion

        #region Constructor6_FromTroubleShootWizard
        case enumClassCreatedBy.Constructor6_FromTroubleShootWizard: 
          // When the static MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket flag is
          // set, both troubleshooting routes go to ShowWhereToGoWhenDirectlyOnBucket instead of
          // their test form.
          if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket == true)
          {
            new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true}.Activate();
          }
          else
          {
            new WrongMeasurementTestOneForm(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
          }
          break;
        #endregion

        #region Constructor6_FromTroubleShootWizardArticBoom
        // This articulated-boom route differs from the one above only in the test form opened when
        // the flag is off.
        case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom: 
          if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket == true)
          {
            new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true}.Activate();
          }
          else
          {
            new WrongMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
          }

          break;
        #endregion
      }  // END switch

      // Runs after the switch, so the previous form already exists before this one closes.
      DisposeAndClose(); 
    }

    /// <summary>
    /// Handles Next or Save. After the zero check it parses the calculator text, updates the store
    /// on wizard routes and builds NextForm for the route, then tests the value against the warning
    /// bounds. In range: StoreValuesToBeStored writes persistent settings, NextForm refreshes with
    /// UpdateValues and is shown, and this form closes. Out of range: NextForm stays hidden,
    /// ValueCorrectYesNoForm receives both forms, and this form stays open.
    /// </summary>
    private void NextButton_Pressed(System.Object sender, System.EventArgs e)
    {
      // The store is null on routes 3, 5 and 6, hence the check. Clearing bGoingBack marks forward
      // movement in the shared wizard state.
      if (newMachineWizard_TemporaryStore != null)
      {
        newMachineWizard_TemporaryStore.bGoingBack = false;  
      }
      

      // Zero is rejected before anything is parsed, written or created.
      if (calculator.EnteredNumberIsZero == false)
      {
        // Parsed once and used only for the range test and the too-large flag; what gets stored is
        // calculator.Text itself.
        double dGottenCalculatorValue = ZalriVia.ZalriVia_ConvertClass.ToDouble(calculator.Text); 

        switch (ClassCreatedBy)
        {
          #region Constructor1a_Default_NoArticBoom, Constructor1b_Default_ArticBoom
          case enumClassCreatedBy.Constructor1a_Default_NoArticBoom:
          case enumClassCreatedBy.Constructor1b_Default_ArticBoom:
            // The store receives the text before the range check, so it holds the new value even
            // when the warning form opens next.
            newMachineWizard_TemporaryStore.ArmLength = calculator.Text;

            NextForm = new NewMachineWizard_Step5_TypeCtrlLengthForm(mainMenuForm, newMachineWizard_TemporaryStore);

            break;
          #endregion

          #region Constructor2_AccessedFromNewMachineWizard_Summary
          case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
            newMachineWizard_TemporaryStore.ArmLength = calculator.Text;

            NextForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 4); 

            break;
          #endregion

          #region Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm
          case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
            newMachineWizard_TemporaryStore.ArmLength = calculator.Text;

            NextForm = new NewMachineWizard_Summary(newMachineWizard_TemporaryStore, sDiggingWindowToEnter, 4, mainMenuForm); 

            break;
          #endregion

          #region Constructor3_AccessedFromEnterMachineForm
          case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
            // Route 3 writes nothing in this switch; StoreValuesToBeStored writes its value only
            // after the range check has passed.
            NextForm = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 4, true); 

            break;
          #endregion

          #region Constructor6_FromTroubleShootWizard
          case enumClassCreatedBy.Constructor6_FromTroubleShootWizard: 

            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket == true)
            {
              NextForm = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot); 
            }
            else
            {
              NextForm = new WrongMeasurementTestOneForm(mainMenuForm, iSelectedIndexFromTroubleShoot); 
            }

            break;
          #endregion

          #region Constructor6_FromTroubleShootWizardArticBoom
          case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom: 
            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket == true)
            {
              NextForm = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot); 
            }
            else
            {
              NextForm = new WrongMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot); 
            }

            break;
          #endregion

          #region Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticBoom, Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticBoom
          case enumClassCreatedBy.Constructor4a_AccessedFromDiggingWarningsFormWizard_NoArticBoom:
          case enumClassCreatedBy.Constructor4b_AccessedFromDiggingWarningsFormWizard_ArticBoom: 
            newMachineWizard_TemporaryStore.ArmLength = calculator.Text;

            NextForm = new NewMachineWizard_Step5_TypeCtrlLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, sDiggingWindowToEnter);

            break;
          #endregion

          #region Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
          case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
            // The warnings for this DiggingWarningsForm are computed here, before
            // StoreValuesToBeStored writes the new arm length; NextForm.UpdateValues is called
            // after that write.
            NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter); 
            break;
          #endregion
        }  // END switch (ClassCreatedBy)

        // Absolute values are compared, so the sign does not matter. With bounds of 1 and 10, an
        // entry of 12.5 fails the upper test, -5 passes because its absolute value is 5, 0.4 fails
        // the lower test, and exactly 1 or 10 pass.
        if (Math.Abs(dGottenCalculatorValue) <= Math.Abs(dMaxValueBeforeWarning) && Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dGottenCalculatorValue))
        {
          // Persistent writes happen only here, after the range test has passed.
          StoreValuesToBeStored();

          try
          {
            // UpdateValues runs before the form is shown. An ObjectDisposedException from these
            // three calls is caught and ignored, so this form still closes.
            NextForm.UpdateValues();

            NextForm.Visible = true;
            NextForm.Activate();
          }
          catch(System.ObjectDisposedException ex)
          {
            ex.ToString(); 
          }

          this.DisposeAndClose();
        }
        else
        {
          try
          {
            // NextForm is kept hidden while the user confirms; an ObjectDisposedException here is
            // ignored.
            NextForm.Visible = false;
          }
          catch(System.ObjectDisposedException ex)
          {
            ex.ToString(); 
          }

          // The third argument is true only when the signed entry exceeds the upper bound. Against
          // 10, an entry of 12.5 gives true, 0.4 gives false, and -12 also gives false even though
          // it failed the absolute test.
          new ValueCorrectYesNoForm(this, NextForm, dGottenCalculatorValue > dMaxValueBeforeWarning, mainMenuForm) { Visible = true}.Activate();
        }

      }
      else
      {
        // This form is disabled while the zero message is shown and is passed to
        // ValueCanNotBeZeroForm.
        this.Enabled = false;
        new ValueCanNotBeZeroForm(this, mainMenuForm) { Visible = true}.Activate();
      }  // END if (calculator.EnteredNumberIsZero == false)

    }

    /// <summary>
    /// Writes the arm length to persistent settings on routes 3, 5 and 6. The wizard and summary
    /// routes write nothing here, because their value lives in
    /// newMachineWizard_TemporaryStore.ArmLength. The text is written as entered, not the parsed
    /// double.
    /// </summary>
    public override void StoreValuesToBeStored()
    {
      switch(ClassCreatedBy)
      {
        #region Constructor3_AccessedFromEnterMachineForm
        case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:

          mainMenuForm.ex.WriteArmLength(sCurrentExcavatorName, calculator.Text );

          break;
        #endregion

        #region Constructor6_FromTroubleShootWizard, Constructor6_FromTroubleShootWizardArticBoom
        case enumClassCreatedBy.Constructor6_FromTroubleShootWizard:
        case enumClassCreatedBy.Constructor6_FromTroubleShootWizardArticBoom:

          mainMenuForm.ex.WriteArmLength(sCurrentExcavatorName, calculator.Text );

          break;
        #endregion  

        #region Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
        case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:

          // Route 5 has no name of its own, so it writes for the excavator reported by
          // ex.GetCurrentExcavatorName.
          mainMenuForm.ex.WriteArmLength(mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text );

          break;
        #endregion 
      }
    }

    /// <summary>
    /// Disables this form and opens ArmLength_DetailsForm, passing this form as the second argument
    /// and an empty string as the third.
    /// </summary>
    private void DetailsButton_Pressed(System.Object sender, System.EventArgs e)
    {
      this.Enabled = false;
      new ArmLength_DetailsForm(mainMenuForm, this, String.Empty) { Visible = true }.Activate();
    }

    /// <summary>
    /// Disables this form and hands the shared calculator object to
    /// mainMenuForm.StartCentimterCalculator. Whatever is entered there is read later from
    /// calculator.Text by NextButton_Pressed.
    /// </summary>
    private void CalculatorButton_Pressed(object sender, EventArgs e)
    {
      this.Enabled = false;

      mainMenuForm.StartCentimterCalculator(this, calculator);
    }  // END private void CalculatorButton_Pressed(object sender, EventArgs e)
    #endregion  

    #region Remaining Code
    /// <summary>
    /// Standard Windows Forms disposal: when disposing, it releases the designer container if there
    /// is one, then lets the base class release the rest.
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
    /// Sets the designer defaults: DPI scaling at 96 dpi, auto-scroll and a 638 by 455 client area.
    /// SetStandardWindowSettings is applied afterwards in AddControlsAndCreateObjects.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout(); 
      // 
      // NewMachineWizard_Step4a_TypeArmLengthForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455); 
      this.Name = "NewMachineWizard_Step4a_TypeArmLengthForm"; 
      this.Text = "NewMachineWizard_Step4a_TypeArmLengthForm"; 
      this.ResumeLayout(false); 

    }
    #endregion
  }
}
