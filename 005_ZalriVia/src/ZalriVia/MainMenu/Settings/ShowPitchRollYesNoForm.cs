/*
 * Shows a single on/off choice for pitch-and-roll, pre-set from the stored value, and writes the
 * choice back when the back button is pressed. The constructor stores the main menu form and
 * sensor type, applies the standard window settings, then builds the back button, tracking label
 * and yes/no table in that order. The back handler disables the form, saves the table's first
 * item, reopens the sensor entry form for the same sensor type and then tears this form down.
 */
using System;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using ZalriVia.GraphicClasses;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.ClassTopSaver;
using System.Drawing;
using OpenNETCF.ComponentModel;


namespace ZalriVia.MainMenu.Settings
{
    internal partial class ShowPitchRollYesNoForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        #region Private Variables

        private PictureBoxButton BackButton;
        private YesNoTabelClass yesNoLabelClass;
        /// <summary>
        /// Kept only so the sensor entry form can be reopened with the caller's sensor type when
        /// the user leaves.
        /// </summary>
        private SerialPortIO.enumTypeOfSensor TypeOfSensor;
        #endregion

        #region Constructor
        internal ShowPitchRollYesNoForm(MainMenuForm mainMenuFormIncoming, SerialPortIO.enumTypeOfSensor TypeOfSensorIncoming)
            
        {
            
            InitializeComponent();
            // The main menu form must be set before the next two calls, since both reach helpers
            // and text through it.
            mainMenuForm = mainMenuFormIncoming;
            this.TypeOfSensor = TypeOfSensorIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }
        #endregion

        #region DisposeAndClose
        internal override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (yesNoLabelClass != null) { yesNoLabelClass.Dispose(); }
            //Remove Event Handlers
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(this.BackButton_Pressed); }    
            //Destroy Objects
           if (BackButton != null) { BackButton.Dispose(); }
           if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
           if (yesNoLabelClass != null) { yesNoLabelClass.Dispose(); }
            // The form itself is closed and disposed last, after its child controls are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region AddControlsAndCreateObjects
        internal override void AddControlsAndCreateObjects()
        {
            try
            {

                //Add controls 
                ButtonSettings();
                LabelSettings();
                ShowYesNoListBoxSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // On out-of-memory it reports memory use, forces a collection and waits for
                // finalizers, then calls this method again to rebuild every control from the
                // start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            //Making back button
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            //Add event handler when the Button is clicked
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);



        }
        #region BackButton
        void BackButton_Pressed(object sender, EventArgs e)
        {     // Disable buttons to avoid double clicks

            this.Enabled = false;


            //Writing yes or no to pitchAndRoll sensor
            for (int i = 0; i < yesNoLabelClass.NumberOfItems; i++)
            {
                // Only index 0 has a case, matching the single pitch-and-roll item added in
                // ShowYesNoListBoxSettings; any other index is looped over but not saved.
                switch (i)
                {
                    case 0:
                        mainMenuForm.ex.WritePitchAndRollOn(yesNoLabelClass.ReturnItemBool(0));
                        break;
                }
            }


            // The sensor entry form is opened before this form is disposed, so the next screen is
            // already shown when this one closes.
            new EnterSensorForm(mainMenuForm, TypeOfSensor) { Visible = true }.Activate();


            DisposeAndClose();
        }
        #endregion

        private void ShowYesNoListBoxSettings()
        {
            yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);

            // The single item starts from the stored pitch-and-roll flag, so leaving without
            // changing it writes the same value back.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Sensor_PitchRoll, mainMenuForm.ex.ReadPitchAndRollOn());


            //Draw
            yesNoLabelClass.DrawListBox();
        }
        /// <summary>
        /// Draws the machine mode text on the form's graphics at the form location offset by the
        /// configured side and top distances, using a screen-scaled 10pt regular font.
        /// </summary>
        private void LabelSettings()
        {
            //Settings Tracking

            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), (Brush)new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, (float)this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);


        }
     
        #endregion

    }
}
