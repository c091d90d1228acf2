/*
 * Shows four values that may explain a wrong result in the first troubleshooting test, with one
 * entry preselected from the index the caller passes in. The four values are boom length, arm
 * length, boom calibration and arm calibration. The constructor stores the main menu form and that
 * index before AddControlsAndCreateObjects applies the standard window settings, creates the Next
 * and edit buttons, draws the machine mode label and fills the list. Next hands the selected index
 * to TellWhatToDoWhenWrongTestTwo. The edit button opens the length form or sensor calibration
 * form for the selected entry. Both paths close this form through DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using Microsoft.WindowsMobile.DirectX;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.TestOneWizard
{
    //This class sorts out which form is wrong when comparing the measured values with the excavator
    internal class WrongMeasurementTestOneForm : ZalriViaForm
    {
        #region Variables

        #region Button, label and listbox variables

        private System.ComponentModel.IContainer components;
        private PictureBoxButton NextButton;
        private PictureBoxButton SelectButton;
        private OneColumnListBox ValuesToCheckListBox;
        /// <summary>
        /// Applied in ListBoxSettings after the four items are added: 0 is boom length, 1 arm
        /// length, 2 boom calibration and 3 arm calibration.
        /// </summary>
        private int iListBoxNumberToSelect;

        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Standard form disposal: the container is released only on an explicit dispose, and then
        /// the base form releases its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #endregion

        //What is required during WrongMeasurementTest construction
        #region Constructors

        private void InitializeComponent( )
        {
            this.SuspendLayout( );
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size( 638, 455 );
            this.Name = "WrongMeasurementTest1Form";
            this.Text = "WrongMeasurementTest1Form";
            this.ResumeLayout( false );
        }

        /// <summary>
        /// mainMenuForm and the index must be set before AddControlsAndCreateObjects runs, because
        /// everything it builds reads them.
        /// </summary>
        internal WrongMeasurementTestOneForm( MainMenuForm mainMenuFormIncoming, int iListBoxNumberToSelctIncoming )
        {
            InitializeComponent( );
            mainMenuForm = mainMenuFormIncoming;
            iListBoxNumberToSelect = iListBoxNumberToSelctIncoming;
            AddControlsAndCreateObjects( );
        }

        internal override void AddControlsAndCreateObjects()
        {
            // On OutOfMemoryException the catch shows two message boxes, the second with the byte
            // count from GC.GetTotalMemory. It then forces a collection, waits for finalizers and
            // calls this method again, which rebuilds every control from the start.
            try
            {
                #region Make window variables and methods
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();
                LabelSettings();
                ListBoxSettings();
                #endregion
            }
            catch (OutOfMemoryException OOME)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                OOME.ToString();
                AddControlsAndCreateObjects();
            }
        }

        #endregion

        //Adds labels to the form
        #region Labels

        private void LabelSettings( )
        {
            // Draws the current machine mode string in the 10 pt regular font, offset from the
            // form's Location by the tracking-label distances.
            Graphics_ZalriViaForm.DrawString
                (
                    mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine( mainMenuForm ),
                    SizeAndLocationClass.AdjustToScreenSize( FontClass.Font_Regular_10f ),
                    new SolidBrush( mainMenuForm.graphicParameters.FormTrackingLabelForeColor ),
                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                );
        }

        #endregion

        //dispose and close
        #region DisposeAndClose

        internal override void DisposeAndClose()
        {
            if( NextButton != null )
            {
                NextButton.Dispose();
            }
            if( SelectButton != null )
            {
                SelectButton.Dispose();
            }
            if( this.PictureBox_ZalriViaForm != null )
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if( ValuesToCheckListBox != null )
            {
                ValuesToCheckListBox.Dispose();
            }

            // Handlers are detached so the buttons keep no delegate that refers back to this form.
            if( NextButton != null )
            {
                NextButton.Pressed -= new EventHandler( NextButton_Pressed );
            }
            if( SelectButton != null )
            {
                SelectButton.Pressed -= new EventHandler( SelectButton_Pressed );
            }

            if( NextButton != null )
            {
                NextButton.Dispose( );
            }
            if( SelectButton != null )
            {
                SelectButton.Dispose( );
            }
            if( this.PictureBox_ZalriViaForm != null )
            {
                this.PictureBox_ZalriViaForm.Dispose( );
            }
            if( ValuesToCheckListBox != null )
            {
                ValuesToCheckListBox.Dispose( );
            }

            //sets the local instances references to null, so the garbage collecter can do its work
            UseFulDisposeMethods.CloseAndDispose( this );
        }

        #endregion

        #region Button settings

        void ButtonSettings()
        {
            // Both buttons come from the buttonMet helper with this form as owner, and each
            // Pressed event is detached again in DisposeAndClose.
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
            // Moves the edit button to the front of the z-order, so it is drawn and hit-tested
            // above any control it overlaps.
            SelectButton.BringToFront();
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form blocks further presses while the next form is created and this
            // one is closed.
            this.Enabled = false;

            // The selected index is passed on as is; its meaning follows the AddItem order in
            // ListBoxSettings.
            TellWhatToDoWhenWrongTestTwo TellWhatToDoWhenWrongTestTwoInContext = new TellWhatToDoWhenWrongTestTwo(mainMenuForm, (int)ValuesToCheckListBox.SelectedIndex);
            TellWhatToDoWhenWrongTestTwoInContext.Visible = true;
            TellWhatToDoWhenWrongTestTwoInContext.Activate();
            this.DisposeAndClose();
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // The case numbers must match the AddItem order in ListBoxSettings. An index with no
            // matching case opens nothing, but this form is still closed below.
            switch (ValuesToCheckListBox.SelectedIndex)
            {
                case 0: // Boom length
                    {
                        // The boom and arm length forms both receive the selected index and the
                        // current excavator name.
                        NewMachineWizard_Step3a_TypeBoomLengthForm NewMachineWizardStep3aInContext = new NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, (int)ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName);
                        NewMachineWizardStep3aInContext.Visible = true;
                        NewMachineWizardStep3aInContext.Activate();
                        break;
                    }
                case 1: // Arm length
                    {
                        NewMachineWizard_Step4a_TypeArmLengthForm NewMachineWizardStep4aInContext = new NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, (int)ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName);
                        NewMachineWizardStep4aInContext.Visible = true;
                        NewMachineWizardStep4aInContext.Activate();
                        break;
                    }
                case 2: // Boom calibration
                    {
                        // Both calibration cases open the same sensor calibration form with the
                        // same false and 2 arguments. Only the sensor type differs between them.
                        NewSensorWizard_Step4_CalibrateForm NewSensorCalibrateInContext = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, (int)ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.BoomSensor, false, 2);
                        NewSensorCalibrateInContext.Visible = true;
                        NewSensorCalibrateInContext.Activate();
                        break;
                    }
                case 3: //Arm calibration
                    {
                        // Arm calibration targets the arm laser sensor when ReadLaserIncluded
                        // returns true, and the plain arm sensor otherwise.
                        if (mainMenuForm.ex.ReadLaserIncluded())
                        {
                            NewSensorWizard_Step4_CalibrateForm NewSensorCalibrateInContext = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, (int)ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.ArmLaserSensor, false, 2);
                            NewSensorCalibrateInContext.Visible = true;
                            NewSensorCalibrateInContext.Activate();
                        }
                        else
                        {
                            NewSensorWizard_Step4_CalibrateForm NewSensorCalibrateInContext = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, (int)ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.ArmSensor, false, 2);
                            NewSensorCalibrateInContext.Visible = true;
                            NewSensorCalibrateInContext.Activate();
                        }
                        break;
                    }
            }
            // Closes this form whether or not a form was opened above.
            this.DisposeAndClose();
        }

        #endregion

        #region Listbox settings
        private void ListBoxSettings()
        {
            //Create a listbox
            ValuesToCheckListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.TroubleShoot_ValuesToCheck, "", mainMenuForm);

            // The order of these four items defines the indices used by SelectButton_Pressed and
            // by the caller's preselected index.
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoom); 
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthArm);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_BoomCalibration);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_ArmCalibration);
            // Set after all four items exist, so the index refers to one of them.
            ValuesToCheckListBox.SelectedIndex = iListBoxNumberToSelect;
        }
        #endregion
    }
}
