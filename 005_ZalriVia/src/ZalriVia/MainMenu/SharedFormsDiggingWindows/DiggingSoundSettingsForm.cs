/*
 * Presents a two-entry menu of digging sound settings. Entry 0 opens ChangeSoundForm and entry 1
 * opens HeightAlarmForm. Building the form first runs mainMenuForm.ex.DiggingSettingsCheck and
 * takes the current digging mode, then creates the Back and Select buttons, draws the mode label
 * and fills the list. The constructor then highlights the row index it was given. Choosing an
 * entry opens the sub-form and closes this one. Back asks the main menu form to start the digging
 * form and closes this one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.ReadWriteClasses.ExcavatorSettingsIO;
using ZalriVia.ReadWriteClasses.ReadWriteWinCE;

using ZalriVia.ApplicationLogicClasses;
using ZalriVia.ReadWriteClasses.HardwareIO;
using ZalriVia.ReadWriteClasses.ReadWriteWinCE;
using ZalriVia.ReadWriteClasses.GeoPositioningSystemIO;
using ZalriVia.GraphicClasses;
using System.Security.Principal;
using ZalriVia.MainMenu.WorkingProcessPlan;


namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    internal class DiggingSoundSettingsForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBoxButton SelectButton;
        private PictureBoxButton BackButton;
        private OneColumnListBox SettingsListBox;
        /// <summary>
        /// Filled from ex.GetDiggingMode during each build.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        /// <summary>
        /// Dispose used objects, if valid
        /// </summary>
        /// <param name="disposing"></param>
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
            // DiggingSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingSettingsForm";
            this.Text = "DiggingSettingsForm";
            this.ResumeLayout(false);

        }

        internal DiggingSoundSettingsForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSett)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;        // So that the form can access the MainMenuForm methods
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
            // Must run after AddControlsAndCreateObjects, because SettingsListBox only exists once
            // ListBoxSettings has run. For example, passing 1 opens the form with the height alarm
            // row highlighted.
            SettingsListBox.SelectedIndex = iFirstSelectedIndexDiggSett;

        }// End Constructor

        /// <summary>
        /// dispose and close form
        /// </summary>
        internal override void DisposeAndClose()
        {
            // To be able to remove eventhandlers, objects must be disposed first
            if (SelectButton != null)
            {
            	// Every dispose is null-guarded, so closing also works after a build that stopped
            	// early.
            	SelectButton.Dispose();
        	}
			
            if (BackButton != null)
            {
            	BackButton.Dispose();
            }
			
            if (SettingsListBox != null)
            {
            	SettingsListBox.Dispose();
            }
			
            // Dispose background picture object
            if (PictureBox_ZalriViaForm != null)
            {
            	PictureBox_ZalriViaForm.Dispose();
            }
			
						
            // remove eventhandlers from buttons so that garbage collector can clean up memory
            if (BackButton != null)
            {
                // Unhooks both handlers so the buttons no longer refer back to this form.
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
            }
			
            if (SelectButton != null)
            {
                SelectButton.Pressed -= new System.EventHandler(SelectButton_Pressed);
            }
			
            
            // Dispose used objects
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
			
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
			
			if (SettingsListBox != null)
            {
                SettingsListBox.Dispose();
            }
			
            // Dispose background picture object
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
			
            // The form itself is closed and disposed last.
            UseFulDisposeMethods.CloseAndDispose(this);

        }//end DisposeAndClose

        /// <summary>
        /// Add Buttons and other objects
        /// </summary>        
        internal override void AddControlsAndCreateObjects()
        {
            // Builds in a fixed order: settings check, mode read, buttons, label, list. On
            // OutOfMemoryException the catch block below reruns this whole sequence.
            try
            {
                // Runs before GetDiggingMode is read, so the mode stored below is taken after this
                // check.
                mainMenuForm.ex.DiggingSettingsCheck();             

                // Topleveloutputmode
                topLevelDiggingModeEnum = mainMenuForm.ex.GetDiggingMode;   

                ButtonSettings();
                LabelSettings();

                ListBoxSettings();

            }
            catch (OutOfMemoryException ex)
            {
                // Reports the memory in use before collecting, then waits for finalizers and
                // retries the full build by calling itself.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() ="+GC.GetTotalMemory(false));
                GC.Collect();	
                GC.WaitForPendingFinalizers();
                ex.ToString();
                this.AddControlsAndCreateObjects();              
              
            }// End exception handling
        }// End AddControlsAndCreateObjects()

       
        /// <summary>
        /// Create object settings
        /// </summary>
        private void ButtonSettings()
        {
            // Add BackButton
            BackButton=mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);		
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            // Add ChooseButton    
            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);		
            // The button is always created and hooked, but graphicParameters.SelectButtonVisible
            // decides whether the user can see it.
            SelectButton.Visible = (mainMenuForm.graphicParameters.SelectButtonVisible);
            this.SelectButton.Pressed += new System.EventHandler(this.SelectButton_Pressed);           
						
        }

        /// <summary>
        /// Things to do after SelectButton is pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectButton_Pressed(object sender, System.EventArgs e)
        {

           // The row index maps directly to the sub-form: 0 for the digging sound and 1 for the
           // height alarm, as added in ListBoxSettings.
           int iTrueIndex = SettingsListBox.SelectedIndex;
			
		// Any other index matches no case, so nothing opens and this form stays open.
		switch (iTrueIndex)
            {
                case 0:
                    // Each case shows the new form before closing this one.
                    Form changeSoundform = new DiggingSettings.ChangeSoundForm(mainMenuForm);
                    changeSoundform.Visible = true;
                    changeSoundform.Activate();
                    this.DisposeAndClose();
                    break;

                case 1:
                    // HeightAlarmForm is opened with 0 as its second argument.
                    Form HeightAlarmForm = new HeightAlarmForm(mainMenuForm, 0);
                    HeightAlarmForm.Visible = true;
                    HeightAlarmForm.Activate();
                    this.DisposeAndClose();
                    break;
            }// End switch

        }// End SelectButton_Pressed

        /// <summary>
        /// What to do after the BackButton is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Disables input, lets the main menu form start the digging form with false, and only
            // then closes this form.
            base.Enabled = false;
            // DigTypes - 3D or 2D?
            mainMenuForm.StartRightDiggingFrom(false);
            this.DisposeAndClose();

        }// End BackButton_Pressed()

        /// <summary>
        /// texts in this form.
        /// </summary>
        private void LabelSettings()
        {
            // Write Label mode
            Graphics_ZalriViaForm.DrawString(
                                                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                                            );

        }// End LabelSettings ()
       

        /// <summary>
        /// List box settings.
        /// </summary>
        private void ListBoxSettings()
        {
            // Created with the sound settings heading and an empty second text. Row order here
            // fixes the indices used in SelectButton_Pressed.
            this.SettingsListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_SoundSettingsHeading, "", mainMenuForm);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_DiggingSound);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_HeightAlarm);
           
        }



    }// End Class
}// End namespace
