using System;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings
{
	/// <summary>
	/// Summary description for TypeOfSensorFilterForm.
	/// </summary>
	internal class TypeOfSensorFilterForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        
        private PictureBoxButton   BackButton;
        private PictureBoxButton   UseButton;
        private OneColumnListBox listbox;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // TypeOfSensorFilterForm
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "TypeOfSensorFilterForm";
            this.Text = "TypeOfSensorFilterForm";
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        internal TypeOfSensorFilterForm(MainMenuForm mainMenuFormIncoming)
        {
            
            
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
            // bring in the main menu form
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Disposes the buttons and the list box and closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (listbox != null)
            {
                listbox.Dispose();
            }
               
            if (BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (UseButton != null)
            {
                UseButton.Pressed -= new EventHandler(UseButton_Pressed);
                UseButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            
            if (listbox != null)
            {
                listbox.Dispose();
            }
            
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        

        #region my methods

        #region Setup Match related functions

        /// <summary>
        /// This method under try/catch handles buttons and labels.
        /// Called by constructor.
        /// If repainting, paint component function solves this for us,
        /// if we are done with functions, call dispose(), the method that 
        /// otherwise would handle delete for us.  
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
               
                ButtonSettings();
                UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
                UseButton.Pressed += new EventHandler(UseButton_Pressed);
                
                LabelSettings();
                
                // fill the list box with the filter choices
                // column 1
                this.listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_TypeOfAveraging,"",mainMenuForm);
                
                this.listbox.AddItem(mainMenuForm.allTextStrings.Sensor_Averaging);
                this.listbox.AddItem(mainMenuForm.allTextStrings.Sensor_SmartAtt);
                this.listbox.AddItem(mainMenuForm.allTextStrings.Sensor_SmartAttWithImpact);

                // select the filter stored for the current machine
                switch (mainMenuForm.ex.ReadSensorFilterToUse(mainMenuForm.ex.GetCurrentExcavatorName))
                {
                    case RegularAngleSensorFilter.Normal:
                        listbox.SelectedIndex = 0;
                        listbox.ChosenItem = 0;
                        break;
                     case RegularAngleSensorFilter.Westerman:
                        listbox.SelectedIndex = 1;
                        listbox.ChosenItem = 1;
                        break;
                     case RegularAngleSensorFilter.WestermanWithImpact:
                        listbox.SelectedIndex = 2;
                        listbox.ChosenItem = 2;
                        break;
                    default:
                        break;

                }
                
            }

            catch (OutOfMemoryException e)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                // Do garbage collection.
                System.GC.Collect();

                // Wait for all finalizers to complete before continuing.
                // Without this call to GC.WaitForPendingFinalizers, the
                // worker loop below might execute at the same time as the 
                // finalizers.
                // With this call, the worker loop executes only after all
                // finalizers have been called.
                System.GC.WaitForPendingFinalizers();

                e.ToString();
                AddControlsAndCreateObjects();
            }
        }
        #endregion

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // write to a machines file the choice of how to filter the angle sensor
            switch (listbox.SelectedIndex)
            {
                case 0:
                    mainMenuForm.ex.WriteSensorFilterToUse(mainMenuForm.ex.GetCurrentExcavatorName, RegularAngleSensorFilter.Normal);

                    // also tell the seprial port to use this one
                    mainMenuForm.serialPortSupervisor.regularAngleSensorFilterToUse = RegularAngleSensorFilter.Normal;
                    break;
                case 1:
                    mainMenuForm.ex.WriteSensorFilterToUse(mainMenuForm.ex.GetCurrentExcavatorName, RegularAngleSensorFilter.Westerman);

                    // also tell the seprial port to use this one
                    mainMenuForm.serialPortSupervisor.regularAngleSensorFilterToUse = RegularAngleSensorFilter.Westerman;
                    break;
                case 2:
                    // also tell the seprial port to use this one
                    mainMenuForm.serialPortSupervisor.regularAngleSensorFilterToUse = RegularAngleSensorFilter.WestermanWithImpact;

                    mainMenuForm.ex.WriteSensorFilterToUse(mainMenuForm.ex.GetCurrentExcavatorName, RegularAngleSensorFilter.WestermanWithImpact);
                    break;
                default:
                    break;
            }
            
            listbox.ChosenItem = listbox.SelectedIndex;

            // tell the user what has been chosen
            TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = 
                new TellThingsHaveBeenChosenForm(this, mainMenuForm,
                this.listbox.ItemName(this.listbox.SelectedIndex),
                mainMenuForm.allTextStrings.Navigation_Choose);
   
            
            tellThingsHaveBeenChosenForm.Visible = true;
            tellThingsHaveBeenChosenForm.Activate();
            
        }
        private void ButtonSettings()
        {
            // back button
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
        }
        
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // go back to the advanced sensor settings
            AdvancedSensorSettingsForm advancedSensorSettingsForm = new AdvancedSensorSettingsForm(mainMenuForm,0);
            advancedSensorSettingsForm.Visible = true;
            advancedSensorSettingsForm.Activate();

            // close this window and call the next one.
            DisposeAndClose();
        }

        private void LabelSettings()
        {
            // show the mode of the current machine
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                    new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        #endregion
	}
}
