/*
 * Shows a calculator screen where the operator types one offset for the current sensor type, to be
 * applied across all machines. The constructor stores the main menu form and the sensor type, and
 * then AddControlsAndCreateObjects builds the calculator, looks up the sensor name, applies the
 * standard window settings, creates the two buttons and draws the header texts. Cancel reopens
 * EnterSensorForm for the same sensor type. Next parses the offset, hides this form, runs
 * ShowWhenAdjustingAllMachinesForm modally with that offset, and then reopens EnterSensorForm.
 * Both paths end in DisposeAndClose, which releases the picture box, the calculator and the
 * buttons.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;
using ZalriVia.GraphicClasses;
using ZalriVia;

#endregion

namespace TorlaLin.Forms.Sensor.EnterSensor
{
    public class AdjustSensorOffsetOnAllMachinesForm : ZalriViaForm
    {
        /// <summary>
        /// Sensor type chosen by the caller; it is passed to every follow-up form and used in the
        /// instruction text.
        /// </summary>
        private enumTypeOfSensor currentSensorEnum;
        /// <summary>
        /// Filled by reference from the sensor type during AddControlsAndCreateObjects.
        /// </summary>
        private string sSensorName;
        /// <summary>
        /// Input control whose Text NextButton_Pressed parses as the offset.
        /// </summary>
        private Calculator calculator;
        private PictureBoxButton CancelationButton;
        private PictureBoxButton NextButton;

        public AdjustSensorOffsetOnAllMachinesForm(MainMenuForm mainMenuFormIncoming, enumTypeOfSensor currentSensorEnumIncoming)
        {
            // mainMenuForm must be set before AddControlsAndCreateObjects, because every step
            // there reads its graphic parameters and helper objects.
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            currentSensorEnum = currentSensorEnumIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // The number of digits after the decimal point comes from the graphic parameters
                // configured for the sensor-offset calculator.
                calculator = new Calculator(this, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSensorOffset, mainMenuForm);
                mainMenuForm.Convert_enumTypeOfSensor_to_SensorCheckString(currentSensorEnum, ref sSensorName);
                // Window settings are applied before the buttons and texts are placed on the form.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException exeption)
            {
                // On OutOfMemoryException the user sees two message boxes, the second giving the
                // managed heap size before collection. The picture box and any buttons already
                // created are then disposed, a full collection runs and waits for finalizers, and
                // setup runs again from the start. Another failure goes through the same cycle
                // again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                // The buttons are still null when the failure happens before ButtonSettings has
                // created them.
                if (CancelationButton != null) {
                    CancelationButton.Dispose();
                }
                if (NextButton != null) {
                    NextButton.Dispose();
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                string e = exeption.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes the picture box, the calculator and the buttons, detaches both Pressed handlers
        /// and hands the form to CloseAndDispose. The null checks let it run even when setup
        /// stopped early.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (calculator != null) {
                calculator.Dispose();
            }
            if (CancelationButton != null) {
                CancelationButton.Dispose();
            }
            if (NextButton != null) {
                NextButton.Dispose();
            }

            if (this.CancelationButton != null) {
                this.CancelationButton.Pressed -= new EventHandler(this.CancelButton_Pressed);
            }
            if (this.NextButton != null) {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            }
            if (PictureBox_ZalriViaForm != null) {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (calculator != null) {
                calculator.Dispose();
            }
            if (this.CancelationButton != null) {
                this.CancelationButton.Dispose();
            }
            if (this.NextButton != null) {
                this.NextButton.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            // Draws directly onto the form graphics: the mode of the current machine, placed at
            // the form location plus the configured side and top distances.
            Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


            // The instruction joins four parts with spaces: the offset prompt, the sensor's
            // display string, the machine count and the word for machine. For example: prompt,
            // sensor name, 3, machine word.
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Sensor_TypeSensorOffset + " " + mainMenuForm.gmc.getStringsMethods.GetSensorString(currentSensorEnum) + " "
                + mainMenuForm.ex.NumberOfMachines() + " " + mainMenuForm.allTextStrings.Machine_Machine, this.Graphics_ZalriViaForm);
        }

        private void ButtonSettings()
        {
            // Visibility follows the configured menu back button setting; the Pressed handler is
            // attached whether or not the button is visible.
            CancelationButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);//K_300628: Visible added, to avoid 3Button_Size
            CancelationButton.Visible = mainMenuForm.graphicParameters.MenuBackButtonVisible;//K_290628: Added 'Visible = mainMenuForm.graphicParameters.MenuBackButtonVisible' Before, 3 Button style.
            CancelationButton.Pressed += new EventHandler(this.CancelButton_Pressed);//K_161128: OBS! Match changes with standard.

            // The calculator-style save button serves as Next.
            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
            NextButton.Pressed += new EventHandler(this.NextButton_Pressed);//K_161128: OBS! Match changes with standard.
        }

        /// <summary>
        /// Returns to EnterSensorForm for the same sensor type without applying anything. The new
        /// form is shown before this one is disposed.
        /// </summary>
        private void CancelButton_Pressed(object sender, System.EventArgs e)//This button should make you go back to the same screen you were on
        {
            new EnterSensorForm(mainMenuForm, currentSensorEnum) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        private void NextButton_Pressed(object sender, System.EventArgs e)//OK button, goes back to Adjust Sensor to see results
        {
            // Empty input, or text that cannot be parsed as a number under the current culture,
            // does nothing and the screen stays open.
            float offset;
            // "1.5" parses to 1.5 under a culture that uses a point as decimal separator, but
            // fails under one that uses a comma.
            if (calculator.Text != "" && float.TryParse(calculator.Text, out offset))
            {
                // Hiding first keeps this form off screen while the modal form runs. ShowDialog
                // blocks until that form closes; it is then disposed and EnterSensorForm opens.
                this.Visible = false;
                ShowWhenAdjustingAllMachinesForm showWhenAdjustingAllMachinesForm = new ShowWhenAdjustingAllMachinesForm(mainMenuForm, currentSensorEnum, offset);
                showWhenAdjustingAllMachinesForm.ShowDialog();
                showWhenAdjustingAllMachinesForm.DisposeAndClose();
                new EnterSensorForm(mainMenuForm, currentSensorEnum) { Visible = true }.Activate();
                this.DisposeAndClose();
            }
        }

        #region "Windows Form Designer generated code "

        /// <summary>
        /// Disposes designer components only when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if ((components != null)) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            //AdjustSensorOffsetOnAllMachinesForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AdjustSensorOffsetOnAllMachinesForm";
            this.Text = "AdjustSensorOffsetOnAllMachinesForm";
            this.ResumeLayout(false);
        }
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
