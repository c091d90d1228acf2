/*
 * Collects a numeric offset for one sensor type through an on-screen calculator and passes it to
 * ShowWhenAdjustingAllMachinesForm, which is shown as a modal dialog. The constructor stores the
 * main menu form and the sensor type before AddControlsAndCreateObjects runs, because that setup
 * reads both. Setup builds the calculator, applies the standard window settings, creates the
 * buttons and then draws the labels. Each button ends by opening a new EnterSensorForm for the
 * same sensor type and then disposing this form. Next does so only after a parsed value has been
 * handed on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.Geometry.Positioning.ImplementSensorOffset;

namespace ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.SensorOffset
{
    internal class AdjustSensorOffsetOnAllMachinesForm : ZalriViaForm
    {
        #region Variables

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Sensor type chosen by the caller. It selects the label text and is passed unchanged to
        /// every form opened from here.
        /// </summary>
        private ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor currentSensorEnum;
        /// <summary>
        /// Filled by reference from currentSensorEnum during setup.
        /// </summary>
        private string sSensorName;
        /// <summary>
        /// Holds the typed text that NextButton_Pressed reads and parses.
        /// </summary>
        private Calculator calculator;
        private PictureBoxButton CancelationButton;
        private PictureBoxButton NextButton;

        #endregion Variables

        #region Constructor
     
        internal AdjustSensorOffsetOnAllMachinesForm(MainMenuForm mainMenuFormIncoming, ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor currentSensorEnumIncoming)
        {
            InitializeComponent();

            // Both fields must be set before AddControlsAndCreateObjects, since every setup step
            // dereferences mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            currentSensorEnum = currentSensorEnumIncoming;
            AddControlsAndCreateObjects();
        }

        #endregion Constructor

        #region Public methods
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The digits allowed after the decimal point come from the graphic parameters
                // rather than being fixed here.
                calculator = new Calculator(this, 2, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSensorOffset, mainMenuForm);
                mainMenuForm.Convert_enumTypeOfSensor_to_SensorCheckString(currentSensorEnum, ref sSensorName);
                
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException the handler shows two messages, disposes the picture box
                // and any buttons already made, forces a collection and waits for finalizers. It
                // then calls this method again from the start. Each further OutOfMemoryException
                // repeats the same cycle one level deeper.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                if (CancelationButton != null) { CancelationButton.Dispose(); }
                if (NextButton != null) { NextButton.Dispose(); }
				
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }	
            
        }


        /// <summary>
        /// Releases the picture box, calculator and buttons and detaches the Pressed handlers. It
        /// then runs the same disposals a second time and finally closes and disposes the form
        /// itself. Callers open the next form before calling this.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            
            if (CancelationButton != null) { CancelationButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (CancelationButton != null) { CancelationButton.Pressed -= CancelButton_Pressed; }
            if (NextButton != null) { NextButton.Pressed -= NextButton_Pressed; }

            
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            
            if (CancelationButton != null) { CancelationButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion Public methods

        #region Private methods
        
        private void LabelSettings()
          {
              // The machine mode line is placed relative to the form's Location, offset by the
              // tracking-label distances.
              Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                               Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The prompt joins the offset text, the sensor string, the machine count and the word
            // for machine. With three machines, the count part reads "3".
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Sensor_TypeSensorOffset + " " + mainMenuForm.gmc.getStringsMethods.GetSensorString(currentSensorEnum) + " " +
                mainMenuForm.ex.NumberOfMachines().ToString() + " " + mainMenuForm.allTextStrings.Machine_Machine, Graphics_ZalriViaForm);
          }

		private void ButtonSettings()
		{
			CancelationButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
			// Visibility follows MenuBackButtonVisible, but the Pressed handler is attached either
			// way.
			CancelationButton.Visible = mainMenuForm.graphicParameters.MenuBackButtonVisible;
			CancelationButton.Pressed += new EventHandler(CancelButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
			NextButton.Pressed += new EventHandler(NextButton_Pressed);
		}

		private void CancelButton_Pressed(object sender, EventArgs e)
		{
            // The replacement form is shown before this one is disposed, so a form stays on screen
            // throughout.
            EnterSensorForm second = new EnterSensorForm(mainMenuForm, currentSensorEnum);
            second.Visible = true;
            second.Activate();
            DisposeAndClose();
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
            // An empty entry, or text that cannot be parsed as a number in the current culture,
            // leaves the form open without doing anything.
            float offset;
            if (calculator.Text != "" && float.TryParse(calculator.Text, out offset))
            {
                // Hidden rather than closed, so this form is still alive when ShowDialog returns.
                this.Visible = false;
                ShowWhenAdjustingAllMachinesForm second = new ShowWhenAdjustingAllMachinesForm(mainMenuForm,currentSensorEnum, offset);
                // ShowDialog blocks until the adjustment form closes, and only then is that form
                // disposed here.
                second.ShowDialog();
                second.DisposeAndClose();

                // After the dialog, control returns to a fresh EnterSensorForm for the same sensor
                // type.
                EnterSensorForm third = new EnterSensorForm(mainMenuForm, currentSensorEnum);
                third.Visible = true;
                third.Activate();
                DisposeAndClose();
            }
        }
        #endregion Private methods

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here. Buttons and the calculator are released
            // in DisposeAndClose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AdjustSensorOffsetOnAllMachinesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AdjustSensorOffsetOnAllMachinesForm";
            this.Text = "AdjustSensorOffsetOnAllMachinesForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
