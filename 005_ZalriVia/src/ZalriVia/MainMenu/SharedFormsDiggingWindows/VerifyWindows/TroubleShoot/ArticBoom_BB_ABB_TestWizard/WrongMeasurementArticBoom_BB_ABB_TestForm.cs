using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using ZalriVia.GraphicClasses;
using IxraVo;
using ClassDefinitions;
using OpenNETCF.Windows.Forms;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_BB_ABB_TestWizard
{
    /// <summary>
    /// This class shows the form that is used, when the machine repports that the driver have choosen the wrong values to check.
    /// </summary>
    /// <remarks>
    /// Documented by Dev05, 2008-10-09
    /// </remarks>
    internal class WrongMeasurementArticBoom_BB_ABB_TestForm : ZalriViaForm
    {


        /// <summary>
        /// This is the next button to the form, it is used to open up the new form 
        /// when the measurement values have been studied.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        PictureBoxButton NextButton;

        /// <summary>
        /// This button is used to open what it is that the user wants to check. If he thinks it is the articboom length,
        /// arm length, articboom calibration or arm calibration.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        PictureBoxButton SelectButton;

        /// <summary>
        /// This listbox is where the user choose what he thinks is wrong.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        ZalriVia.GraphicClasses.OneColumnListBox ValuesToCheckListBox;

        /// <summary>
        /// Temporary data variable to, needed if intention is fufilled by updating exwizard.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        int iListBoxNumberToSelect;


        /// <summary>
        /// This is the components variables, that was added when the visually graphical designer was used.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private System.ComponentModel.IContainer components;











        /// <summary>
        /// This is the constructor used.
        /// </summary>
        /// <param name="mainMenuFormIncoming">Instance of main menu form.</param>
        /// <param name="iListBoxNumberToSelctIncoming">Variable used to know what the driver have chosen at previous form.</param>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        internal WrongMeasurementArticBoom_BB_ABB_TestForm(MainMenuForm mainMenuFormIncoming, int iListBoxNumberToSelctIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            
            // This is the list index chosen earlier. It is stored before
            // AddControlsAndCreateObjects, because ListBoxSettings reads it to preselect the item.
            iListBoxNumberToSelect = iListBoxNumberToSelctIncoming;
            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// This method is used to add controls, and check for previous error messages.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        internal override void AddControlsAndCreateObjects()
        {
            // The window settings are applied before the controls are created, so that the
            // controls use the standard layout.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                ListBoxSettings();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                // [OutOfMemoryException] This catch block provides partial support for the OutOfMemoryException; for debugging purposes.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));
                // GC.Collect and WaitForPendingFinalizers free memory before the retry. The retry
                // is recursive and has no limit, so it repeats as long as the out-of-memory
                // condition persists.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();

                // The retry creates the buttons and list box again and subscribes the handlers
                // again, but any controls created before the failure are not removed.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// This method is used to handle the strings types on the form.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            
        }



        /// <summary>
        /// This function is used to dispose of them form graphical designer.
        /// </summary>
        /// <param name="disposing">TRUE if managed resources should be disposed; otherwise, FALSE.</param>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WrongMeasurementTest1Form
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


        /// <summary>
        /// This function is used to dispose of them form graphical designer.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        internal override void DisposeAndClose()
        {
            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }

            // PictureBox_ZalriViaForm is disposed together with the controls. The second round of
            // Dispose calls below relies on Dispose tolerating a repeat call.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (ValuesToCheckListBox != null)
            {
                ValuesToCheckListBox.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
            }

            if (SelectButton != null)
            {
                SelectButton.Pressed -= new System.EventHandler(this.SelectButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (ValuesToCheckListBox != null)
            {
                ValuesToCheckListBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// This method is used to set location of buttons, and to add function to press method.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private void ButtonSettings()
        {
            // The Next button always exists here. SelectButton is brought to the front so that
            // other controls do not cover it.
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);

            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Pressed += new System.EventHandler(this.SelectButton_Pressed);
            SelectButton.BringToFront();
            

        }

        /// <summary>
        /// This method gets called when the user presses next.
        /// It is used to determine, which form will be opened following this form.
        /// </summary>
        /// <param name="sender">Who called the event.</param>
        /// <param name="e">Arguements.</param>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            // The selected index is passed on, so the advice screen matches the value the operator
            // thinks is wrong. This includes -1 if nothing is selected.
            new TellWhatToDoWhenWrongTestTwo(mainMenuForm, ValuesToCheckListBox.SelectedIndex) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// This method is used to select what the user wants to go to.
        /// </summary>
        /// <param name="sender">Who called the event.</param>
        /// <param name="e">Arguements.</param>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // The indices match the order of the items added in ListBoxSettings: boom length, arm
            // length, boom calibration, arm calibration. Reordering those AddItem calls changes
            // where each index leads.
            switch (ValuesToCheckListBox.SelectedIndex)
            {
                case 0:
                    {
                        // The selected index is passed on, so the form that opens can return to
                        // this choice.
                        new NewMachineWizard_Step3b_TypeArticBoomLengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName) { Visible = true }.Activate();
                        break;
                    }
                case 1:
                    {
                        new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName) { Visible = true }.Activate();
                        break;
                    }
                case 2:
                    {
                        new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.ArticBoomSensor, false, 1) { Visible = true }.Activate();
                        break;
                    }
                case 3:
                    {
                        // Index 3 picks the arm sensor type according to ReadLaserIncluded.
                        if (!mainMenuForm.ex.ReadLaserIncluded())
                        {
                            new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.ArmSensor, false, 1) { Visible = true }.Activate();
                        }
                        else
                        {
                            new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.ArmLaserSensor, false, 1) { Visible = true }.Activate();
                        }
                        break;
                    }
            }

            // This form closes even when no case matched, for example when SelectedIndex is -1. In
            // that case no new form opens.
            DisposeAndClose();
        }

        /// <summary>
        /// This method is used to add settings to the list box.
        /// </summary>
        /// <remarks>
        /// Documented by Dev05, 2008-10-10
        /// </remarks>
        private void ListBoxSettings()
        {
            ValuesToCheckListBox = new ZalriVia.GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.TroubleShoot_ValuesToCheck, "", mainMenuForm);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthArticBoom);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthArm);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_ArticBoomCalibration);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_ArmCalibration);
            // Setting the index restores the operator's earlier choice. It must be a valid index
            // from 0 to 3 for this list.
            ValuesToCheckListBox.SelectedIndex = iListBoxNumberToSelect;
        }



    }
}
