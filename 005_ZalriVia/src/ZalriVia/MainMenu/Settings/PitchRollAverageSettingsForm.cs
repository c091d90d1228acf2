/*
 * Shows the pitch and roll filter screen for the current machine: a three-item listbox preselected
 * from the stored filter, a Use button that writes the chosen level back and a Back button to the
 * advanced sensor settings form. The constructor sets up the window, then
 * AddControlsAndCreateObjects creates the buttons, draws the mode label and fills the listbox. Use
 * stores the filter by listbox index, refreshes the serial port supervisor's filter constants and
 * opens a confirmation form. Back opens the advanced settings form and then releases this form
 * through DisposeAndClose.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings
{
    /// <summary>
    /// PitchRollAverage window where user chooses how much pitch and roll sensor readings will be filtered (averaged)
    /// </summary>
    internal class PitchRollAverageSettingsForm : ZalriViaForm
    {
        #region Variables
        //************************************************************************************
        //********        VARIABLES RELATED TO THE CREATION OF NEW COMPONENTS       **********
        //************************************************************************************

        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Returns to the advanced sensor settings form; created in ButtonSettings.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton BackButton;


        /// <summary>
        /// Commits the listbox selection as the current machine's pitch and roll filter.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton UseButton;

        /// <summary>
        /// Holds the three filter levels; its index is what gets stored, so item order matters.
        /// </summary>
        private TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox listbox;




        protected override void Dispose(bool disposing)
        {
            // Only disposes the designer container when called with disposing set to true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// initilize component (the form itself) Equals maximize/minimize etc..
        /// </summary>
        private void InitializeComponent()
        {

            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "PitchRollAverageSettingsForm";
            this.Text = "PitchRollAverageSettingsForm";

            this.ResumeLayout(false);
        }
        #endregion const

        #endregion




        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        internal PitchRollAverageSettingsForm(MainMenuForm mainMenuFormIncoming)
        {
            //
            //Required for Windows Form Designer support
            //
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            // Standard window settings are applied here, before any controls or labels are
            // created.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);



            //Call method that creates all labels on the form
            AddControlsAndCreateObjects();
        }






        /// <summary>
        /// Run when this form is closed. Releases memory
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null) { this.BackButton.Dispose(); }
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (this.listbox != null) { this.listbox.Dispose(); }


            // Removing a newly created EventHandler works because delegates compare equal by
            // target and method, so this detaches the handler attached at creation.
            if (this.BackButton != null) { this.BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (this.BackButton != null) { this.BackButton.Dispose(); }
            if (this.UseButton != null) { this.UseButton.Pressed -= new EventHandler(UseButton_Pressed); }
            if (this.UseButton != null) { this.UseButton.Dispose(); }



            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (this.listbox != null) { this.listbox.Dispose(); }

            // Called last, once the buttons and listbox have been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }






        /// <summary>
        /// Create all GUI controls, such as buttons, labels etc. Noticeably, PictureBoxButton class is used to facilitate
        /// buttons with picture and text label. Is called from the constructor.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // Any OutOfMemoryException thrown while building controls is caught below and the
            // whole build is retried.
            try
            {
                //Create back button
                ButtonSettings();

                //Create use button
                this.UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
                // Subscribed here and removed again in DisposeAndClose.
                this.UseButton.Pressed += new EventHandler(UseButton_Pressed);


                //Create all labels
                LabelSettings();
                listbox = new OneColumnListBox(this, 
                    mainMenuForm.allTextStrings.Sensor_PitchRoll 
                    + " " + mainMenuForm.allTextStrings.Sensor_Stability,
                    "",
                    mainMenuForm);


                // Items are added in this order, so they take indexes 0, 1 and 2, which the
                // switches below and in UseButton_Pressed rely on.
                listbox.AddItem(mainMenuForm.allTextStrings.Sensor_Minimum);
                listbox.AddItem(mainMenuForm.allTextStrings.Sensor_Medium);
                listbox.AddItem(mainMenuForm.allTextStrings.Sensor_Maximum);


                // Preselects the stored filter: maximum gives index 0, medium 1, minimum 2. Any
                // other value leaves the listbox selection untouched, since there is no default
                // case.
                switch (mainMenuForm.ex.ReadPitchRollFilter(mainMenuForm.ex.GetCurrentExcavatorName))
                {
                    case PitchRollFilter.maximum:
                        listbox.SelectedIndex = 0;
                        // ChosenItem is set together with SelectedIndex, so the stored choice and
                        // the highlighted row start out the same.
                        listbox.ChosenItem = 0;
                        break;

                    case PitchRollFilter.medium:
                        listbox.SelectedIndex = 1;
                        listbox.ChosenItem = 1;
                        break;

                    case PitchRollFilter.minimum:
                        listbox.SelectedIndex = 2;
                        listbox.ChosenItem = 2;
                        break;
                }
            }
            //In case the device runs out of heap memory, try to collect garbage
            catch (OutOfMemoryException oome)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to " +
                    "collect garbage and restart AddControlsAndCreateObjects().");
                // GetTotalMemory(false) reports the current figure without waiting for a
                // collection first.
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" 
                    + GC.GetTotalMemory(false).ToString());
                System.GC.Collect();
                // Waiting for finalizers lets objects with finalizers be released before the
                // rebuild.
                System.GC.WaitForPendingFinalizers();
                oome.ToString();

                // Rebuilds every control from the start by calling this method again.
                AddControlsAndCreateObjects();
            }
        }








        #region Methods









        void UseButton_Pressed(object sender, EventArgs e)
        {
            // Disables input on this form before the setting is written and the confirmation form
            // is shown.
            this.Enabled = false;


            #region Write this setting to DB
            // Uses the same index-to-filter mapping as the read in AddControlsAndCreateObjects (0
            // maximum, 1 medium, 2 minimum); changing one switch without the other would make the
            // preselection disagree with what was stored.
            switch (listbox.SelectedIndex)
            {
                case 0:
                    mainMenuForm.ex.WritePitchRollFilter(
                        mainMenuForm.ex.GetCurrentExcavatorName, PitchRollFilter.maximum);
                    break;

                case 1:
                    mainMenuForm.ex.WritePitchRollFilter(
                        mainMenuForm.ex.GetCurrentExcavatorName, PitchRollFilter.medium);
                    break;

                case 2:
                    mainMenuForm.ex.WritePitchRollFilter(
                        mainMenuForm.ex.GetCurrentExcavatorName, PitchRollFilter.minimum);
                    // A selected index outside 0 to 2 writes nothing.
                    break;
            }


            //Update listbox
            listbox.ChosenItem = listbox.SelectedIndex;
            #endregion Write this setting to DB


            //Change the constants used for calculating averaging
            mainMenuForm.serialPortSupervisor.SetVariationAndFilterConstants();


            //Show a messagebox "you have chosen this item"
            TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(
                this,
                mainMenuForm,
                listbox.ItemName(listbox.SelectedIndex),
                mainMenuForm.allTextStrings.Navigation_Choose);
            // The confirmation form is given this form and the selected item's text, e.g. the name
            // at index 1 when the middle row is chosen.
            tellThingsHaveBeenChosenForm.Visible = true;
            tellThingsHaveBeenChosenForm.Activate();


		}






        /// <summary>
        /// Create back button
        /// </summary>
        private void ButtonSettings()
        {
            //Back to advanced sensor settings
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            // Subscribed here and removed in DisposeAndClose.
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }









        /// <summary>
        /// Back button pressed. Show Advanced Sensor Settings Form
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Hardware.SensorSettings.AdvancedSettings.AdvancedSensorSettingsForm advancedSensorSettingsForm =
                new Hardware.SensorSettings.AdvancedSettings.AdvancedSensorSettingsForm(this.mainMenuForm, 0);
            advancedSensorSettingsForm.Visible = true;
            advancedSensorSettingsForm.Activate();
            // The next form is shown first, then this one is released.
            DisposeAndClose();
        }









        private void LabelSettings()
        {
            //Text telling the mode of the current machine
            string sTrackingOrBladeAntennaEquipment = mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);

            // Draws directly on the form's graphics, offset from the form's own location by the
            // configured side and top distances.
            this.Graphics_ZalriViaForm.DrawString(sTrackingOrBladeAntennaEquipment,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        #endregion
    }
}
