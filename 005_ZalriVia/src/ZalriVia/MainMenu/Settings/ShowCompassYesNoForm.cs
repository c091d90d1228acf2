/*
 * Lets the user switch compass use on or off for the current excavator, and stores that choice
 * when leaving. The constructor stores mainMenuForm and the sensor type, applies window settings,
 * then builds the back button, the mode string and a one-row on/off list seeded from the stored
 * compass setting. Pressing back reads the sensor values, writes the row's choice with
 * WriteUseCompass, opens EnterSensorForm for the same sensor type and disposes this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.SizeAndLocation;
using AllProgramConstants;

namespace ZalriVia.MainMenu.Settings
{
    /// <summary>
    /// Single-setting on/off screen opened from the sensor settings.
    /// </summary>
    class ShowCompassYesNoForm : ZalriViaForm
    {
        #region "Form variables"

        private IContainer components = null;

        PictureBoxButton BackButton;

        /// <summary>
        /// On/off list built in ShowYesNoListBoxSettings; the back handler reads its rows, so it
        /// must be created before back can be pressed.
        /// </summary>
        YesNoTabelClass yesNoLabelClass;
        /// <summary>
        /// Kept only so that EnterSensorForm can be reopened for the same sensor type.
        /// </summary>
        SerialPortIO.enumTypeOfSensor TypeOfSensor;
        #endregion

        /// <summary>
        /// clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer dispose pattern: the components container is only released on an explicit
            // dispose, then the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region "InitializeComponent and Dispose"


        /// <summary>
        /// required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ShowCompassYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ShowCompassYesNoForm";
            this.Text = "ShowCompassYesNoForm";
            this.ResumeLayout(false);

        }
        #endregion 

        #region "Constructor and Dispose"
        internal ShowCompassYesNoForm(MainMenuForm mainMenuFormIncoming, SerialPortIO.enumTypeOfSensor TypeOfSensorIncoming)
        {
            //do all initializations
            InitializeComponent();

            //set up common stuff
            mainMenuForm = mainMenuFormIncoming;
            TypeOfSensor = TypeOfSensorIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Must run after mainMenuForm is assigned, because each builder reads it.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Disposes the back button, picture box and list, removes the Pressed handler, and then
        /// closes the form through CloseAndDispose.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //first dispose all class variables
            if (BackButton != null) { BackButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (yesNoLabelClass != null){ yesNoLabelClass.Dispose();}

            //IMPORTANT! Unsubscribe that we are subscribing to. Remove class methods from EventHandler. Hopefully it will manage to dispose the forms then
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }

            if (BackButton != null) { BackButton.Dispose();}
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (yesNoLabelClass != null) { yesNoLabelClass.Dispose(); }

            //Then Close this and at the same time call its own Dispose(), all containers will be disposed as well
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Builds the controls in a fixed order: button, then tracking string, then list. On
        /// OutOfMemoryException it reports heap usage, forces a collection, waits for finalizers
        /// and retries by calling itself.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                ButtonSettings();
                LabelSettings();
                ShowYesNoListBoxSettings();
            }
            catch (System.OutOfMemoryException OutOfMemoryE)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                OutOfMemoryE.ToString();
                AddControlsAndCreateObjects();
            }
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Sets up how the form should look
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        #endregion

        #region "Events in this form"

        /// <summary>
        /// when pressing the back button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // A disabled form takes no further input, so repeated presses cannot run the save and
            // navigation twice.
            this.Enabled = false;

            bool bIMUAvailable = false, bIMUBufferOverflow = false;
            float xCompass = 0, yCompass = 0;
            bool bCompassDataReady = false;
            float fRollDeg = 0, fPitchDeg = 0, fTurnIntegral = 0, fRollIntegral = 0;
            string sIMUSerialNumberIncluded = "";

            // Fills the local sensor variables by reference for the current excavator.
            mainMenuForm.ex.ReadPitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, ref bIMUAvailable, ref bIMUBufferOverflow, ref fPitchDeg, ref fRollDeg, ref bCompassDataReady, ref xCompass, ref yCompass, ref fTurnIntegral, ref fRollIntegral, ref sIMUSerialNumberIncluded);

            // Walks every list row; only index 0, the compass row, is mapped to a setting, so with
            // one row added the loop runs once.
            for (int px = 0; px < yesNoLabelClass.NumberOfItems; px++)
            {

                switch (px)
                {
                        //Show Compass
                    case 0:
                        // Stores the on/off state of row 0 as the current excavator's compass
                        // setting.
                        mainMenuForm.ex.WriteUseCompass(mainMenuForm.ex.GetCurrentExcavatorName, yesNoLabelClass.ReturnItemBool(0));
                        break;
                }
            }
            // Returns to sensor entry for the sensor type given to the constructor.
            ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.EnterSensorForm enterSensorForm = new ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.EnterSensorForm(mainMenuForm, TypeOfSensor);
            enterSensorForm.Visible = true;
            enterSensorForm.Activate();
            // This form is disposed only after the next form is shown and activated.
            DisposeAndClose();
        }


        #endregion


        #region "WinForms and Controls"
        /// <summary>
        /// Set properties of the selection listbox
        /// </summary>
        private void ShowYesNoListBoxSettings()
        {
            // The on/off captions come from the localized Digging_On and Digging_Off strings.
            yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);

            //add items
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Sensor_Compass, mainMenuForm.ex.ReadCompassIncluded());

            // Drawn after all items are added, so the list renders with its full row set.
            yesNoLabelClass.DrawListBox();
        }

        /// <summary>
        /// Set up how the form should look, all controls included
        /// </summary>
        private void LabelSettings()
        {
            // Draws the current machine mode string at the standard tracking position, offset from
            // the form location.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocation.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        #endregion

    }
}
