/*
 * Lists the values to check after a wrong measurement in the articulated-boom test and opens an
 * editor for the chosen one. The constructor takes a row index, and ListBoxSettings selects that
 * row once the four items are added. Next passes the current row to TellWhatToDoWhenWrongTestTwo,
 * whose Back button passes it back here, so the selection survives the round trip. Select maps the
 * row to a length entry step or a sensor calibration step. Every path then closes this form
 * through DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;

using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;

namespace TorlaLin.Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard
{
    public class WrongMeasurementArticBoom_BB_ABB_TestForm : ZalriViaForm
    {
        PictureBoxButton NextButton;
        PictureBoxButton SelectButton;

        /// <summary>
        /// The row order of this list is the index order that SelectButton_Pressed switches on.
        /// </summary>
        OneColumnListBox ValuesToCheckListBox;
        /// <summary>
        /// Row to preselect; it is applied only after all four items exist.
        /// </summary>
        int iListBoxNumberToSelect;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// mainMenuForm and the index are set before setup, because ListBoxSettings reads both.
        /// </summary>
        public WrongMeasurementArticBoom_BB_ABB_TestForm(MainMenuForm mainMenuFormIncoming, int iListBoxNumberToSelctIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            iListBoxNumberToSelect = iListBoxNumberToSelctIncoming;

            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                LabelSettings();
                // Runs last: the list box is created here, and the button handlers read
                // ValuesToCheckListBox when pressed.
                ListBoxSettings();
            }


            catch (OutOfMemoryException ome)
            {
                // On OutOfMemoryException two message boxes report memory use, a full collection
                // waits for finalizers, and setup restarts; this handler does not release the
                // picture box first.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                GC.Collect();
                GC.WaitForPendingFinalizers();

                ome.ToString();

                AddControlsAndCreateObjects();
            }

        }




        /// <summary>
        /// Only the machine mode is drawn; the list box carries the instruction heading.
        /// </summary>
        private void LabelSettings()
        {
            //----------------
            // Instruction
            //----------------
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }


        /// <summary>
        /// Also releases the list box, then closes through UseFulDisposeMethods.CloseAndDispose;
        /// every step checks for null.
        /// </summary>
        public override void DisposeAndClose()
        {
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
           
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void ButtonSettings()
        {
            //---------------
            // Next Button
            //---------------
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            //----------------
            // Edit Button
            //----------------
            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
            // Raises the select button above any control that overlaps it.
            SelectButton.BringToFront();

        }

        void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // The current row goes to the next form, which hands it back here if the user presses
            // Back.
            new TellWhatToDoWhenWrongTestTwo(mainMenuForm, ValuesToCheckListBox.SelectedIndex) { Visible = true }.Activate();
            DisposeAndClose();
        }






        void SelectButton_Pressed(object sender, EventArgs e)
        {
            // 0 opens articulated-boom length entry, 1 opens arm length entry, 2 opens
            // articulated-boom sensor calibration, and 3 opens arm calibration. Each form also
            // receives the row index.
            switch (ValuesToCheckListBox.SelectedIndex)
            {
                case 0:
                    new TorlaLin.Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step3b_TypeArticBoomLengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName) { Visible = true }.Activate();
                    break;
                case 1:
                    new TorlaLin.Forms.Settings.MachineSettings.NewMachine.NewMachineWizard_Step4a_TypeArmLengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName) { Visible = true }.Activate();
                    break;
                case 2:
                    new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, TorlaLin.Sensor.enumTypeOfSensor.ArticBoomSensor, false, 1) { Visible = true }.Activate();
                    break;
                case 3:
                    // Row 3 calibrates the arm laser sensor when a laser is configured, otherwise
                    // the plain arm sensor.
                    if (!mainMenuForm.ex.ReadLaserIncluded())
                    {
                        new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, TorlaLin.Sensor.enumTypeOfSensor.ArmSensor, false, 1) { Visible = true }.Activate();
                    }
                    else
                    {
                        new TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, TorlaLin.Sensor.enumTypeOfSensor.ArmLaserSensor, false, 1) { Visible = true }.Activate();
                    }
                    break;

            }
            // Runs whatever the index was, so an index outside 0 to 3 closes this form without
            // opening another.
            DisposeAndClose();
        }

        /// <summary>
        /// Adding these items in a different order changes which editor each row opens, because the
        /// switch in SelectButton_Pressed matches on position.
        /// </summary>
        private void ListBoxSettings()
        {
            ValuesToCheckListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.TroubleShoot_ValuesToCheck, "", mainMenuForm);

            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthArticBoom);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthArm);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_ArticBoomCalibration);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_ArmCalibration);

            // With the index passed in from TellWhatToDoWhenWrongTestTwo, returning via Back shows
            // the same row the user left from.
            ValuesToCheckListBox.SelectedIndex = iListBoxNumberToSelect;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI scaling against a 96 DPI base and a 638 by 455 client size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "WrongMeasurementTest1Form";
            this.Text = "WrongMeasurementTest1Form";
            this.ResumeLayout(false);
        }

    }

}
