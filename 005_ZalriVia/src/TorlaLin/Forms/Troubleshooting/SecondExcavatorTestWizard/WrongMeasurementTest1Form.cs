/*
 * Lists five values the operator can check after a wrong excavator test measurement and preselects
 * one of them by index. The constructor stores the main menu form and that index, then creates the
 * buttons, the tracking label and the list box. Select opens the editing form that matches the
 * selected list index and passes that index on. Next opens a guidance form for the selected index.
 * Both handlers end by disposing and closing this form.
 */
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Sensor;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard;

namespace TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard
{
    public partial class WrongMeasurementTest1Form : ZalriViaForm
    {
        #region Variables

        Controls.PictureBoxButton NextButton;
        Controls.PictureBoxButton SelectButton;
        OneColumnListBox ValuesToCheckListBox;

        /// <summary>
        /// Index set as the list box selection only after all five items have been added.
        /// </summary>
        int iListBoxNumberToSelect;

        private System.ComponentModel.IContainer components = null;

        #endregion

        // Create the form.
        public WrongMeasurementTest1Form(MainMenuForm mainMenuFormIncoming, int iListBoxNumberToSelctIncoming)
        {
            InitializeComponent();
            // Both fields must be set before AddControlsAndCreateObjects, because the list box
            // reads the index and every settings method reads mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            iListBoxNumberToSelect = iListBoxNumberToSelctIncoming;
            AddControlsAndCreateObjects();
        }
        
        /// <summary>
        /// Applies window settings, then buttons, label and list box. The list box comes last, so
        /// its selection is set on a fully filled list. On OutOfMemoryException it reports memory,
        /// forces a collection, waits for finalizers and calls itself again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                #region Set menu stuff
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                #endregion

                #region Screen stuff
                ButtonSettings();
                LabelSettings();
                ListBoxSettings();
                #endregion
            }
            catch (OutOfMemoryException eOutOfMemoryException)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                eOutOfMemoryException.ToString();
                // The retry reruns every step, so the buttons and the list box are created again.
                AddControlsAndCreateObjects();
            }
        }

        #region LabelSettings
        /// <summary>
        /// Draws only the mode tracking label, offset from the form location; no other text is
        /// drawn for this form.
        /// </summary>
        private void LabelSettings() 
        { 
            #region Track where the menu is
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            #endregion
        }
        #endregion

        // There is a problem with closing this form properly. Some memory and references still remains and have
        // to be removed manually. (Memory profiler in Visual studio can help)
        public override void DisposeAndClose()
        {   
            #region Remove references to the other forms and their components
            // Disposes the buttons, picture box and list box, removes both Pressed handlers,
            // disposes them again, and then closes through CloseAndDispose. The null checks cover
            // construction that stopped early.
            if (NextButton != null) NextButton.Dispose();
            if (SelectButton != null) SelectButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (ValuesToCheckListBox != null) ValuesToCheckListBox.Dispose();

            if (NextButton != null) NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            if (SelectButton != null) SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);

            if (NextButton != null) NextButton.Dispose();
            if (SelectButton != null) SelectButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (ValuesToCheckListBox != null) ValuesToCheckListBox.Dispose();
            #endregion
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Next comes from the calculator-variant factory, and Select reuses the edit button.
        /// BringToFront raises Select in the z-order so it draws above any overlapping control.
        /// </summary>
        private void ButtonSettings()
        {
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
            SelectButton.BringToFront();
        }

        /// <summary>
        /// Disables input first, then passes the current list selection to the guidance form before
        /// this form is disposed.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            TellWhatToDoWhenWrongTestOne tellWhatToDoWhenWrongTest1Form = new TellWhatToDoWhenWrongTestOne(mainMenuForm, ValuesToCheckListBox.SelectedIndex);
            tellWhatToDoWhenWrongTest1Form.Visible = true;
            tellWhatToDoWhenWrongTest1Form.Activate();
            DisposeAndClose();
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Cases must follow the item order in ListBoxSettings: 0 control length, 1 lower arm
            // bolt length, 2 upper arm bolt length, 3 control arm calibration, 4 bucket sensor
            // placement.
            switch (ValuesToCheckListBox.SelectedIndex)
            {
                case 0:
                    // The step-5 form takes the excavator name before the index, while the step-6
                    // and step-7 forms take the index before the name.
                    NewMachineWizard_Step5_TypeCtrlLengthForm newMachineWizard_Step5_TypeCtrlLengthForm = new NewMachineWizard_Step5_TypeCtrlLengthForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, ValuesToCheckListBox.SelectedIndex);
                    newMachineWizard_Step5_TypeCtrlLengthForm.Visible = true;
                    newMachineWizard_Step5_TypeCtrlLengthForm.Activate();
                    break;
                case 1:
                    NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm newMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm = new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName);
                    newMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm.Visible = true;
                    newMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm.Activate();
                    break;
                case 2:
                    NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm newMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm = new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName);
                    newMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm.Visible = true;
                    newMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm.Activate();
                    break;
                case 3:
                    // Opens calibration for the bucket sensor type with the fixed extra arguments
                    // false and 1.
                    NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.BucketSensor, false, 1);
                    newSensorWizard_Step4_CalibrateForm.Visible = true;
                    newSensorWizard_Step4_CalibrateForm.Activate();
                    break;
                case 4:
                    // The enum argument tells the placement form which caller created it.
                    BucketSensorDireclyOnBucketForm bucketSensorDireclyOnBucketForm = new BucketSensorDireclyOnBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, ValuesToCheckListBox.SelectedIndex, BucketSensorDireclyOnBucketForm.enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketExcavatorTest2);
                    bucketSensorDireclyOnBucketForm.Visible = true;
                    bucketSensorDireclyOnBucketForm.Activate();
                    break;
            }
            // Runs for any index, so an unmatched selection closes this form without opening
            // another.
            DisposeAndClose();
        }

        /// <summary>
        /// The order in which items are added fixes the indices that both button handlers switch on
        /// or pass along.
        /// </summary>
        private void ListBoxSettings() 
        {
            ValuesToCheckListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.TroubleShoot_ValuesToCheck, "", mainMenuForm);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthCtrl);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthLowerArmBoltToCtrlArm);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthUpperArmBoltToCtrlArm);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_ControlArmCalibration);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);
            // Example: an incoming index of 3 preselects the control arm calibration item, so
            // pressing Select opens the calibration form.
            ValuesToCheckListBox.SelectedIndex = iListBoxNumberToSelect;
        }

        #region Auto generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned by InitializeComponent here, so only the base disposal
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "WrongMeasurementTest1Form";
            this.Text = "WrongMeasurementTest1Form";
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
