/*
 * Shows a two-row on/off table for one-touch referencing and one-touch length referencing. The
 * values are loaded from mainMenuForm.ex when the form is built and written back when Back is
 * pressed. The constructor runs the designer setup, stores the main menu form, applies the
 * standard window settings and then builds the Back button and the table. BackButton_Pressed reads
 * rows 0 and 1 by position, so the order in which ShowYesNoListBoxSettings adds the rows decides
 * which flag each row saves. Back is the only way out of the form, so leaving always saves the
 * table and returns to PreferenceForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using ZalriVia.GraphicClasses;
using ZalriVia.ReadWriteClasses.ReadWriteWinCE;
using ZalriVia.ReadWriteClasses.ExcavatorSettingsIO;
using ZalriVia.ApplicationLogicClasses;
using ZalriVia.ReadWriteClasses.ReadWriteWinCE;
using ZalriVia.ReadWriteClasses.HardwareIO;
using ZalriVia.ReadWriteClasses.GeoPositioningSystemIO;
using ZalriVia.GraphicClasses.MessageBoxYesNo;
using GraphicClasses.TouchScreenKeys;
using ZalriVia.GraphicClasses.ControlMenuClass;
using ZalriVia.GraphicClasses;
using Microsoft.WindowsCE.Forms;

using OnBoardComputerIOCE.ZalriVia.ReadWriteClasses.OnBoardComputerIOCE;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
	internal class OneTouchDiggingFormMenuOptions : ZalriViaForm
	{
		

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        internal OneTouchDiggingFormMenuOptions(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;        // So that the form can access the MainMenuForm methods
            // This call must come after mainMenuForm is assigned, because it and
            // AddControlsAndCreateObjects both reach their helpers through that field.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Builds the Back button and the yes/no table, which also reads the stored flags.
            AddControlsAndCreateObjects();

        }//end

        /// <summary>
        /// Disposes objects and the form itself.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Releases the Back button, the background picture and the yes/no table, each only if
            // it was created.
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            // Dispose background picture object
            if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			
			if (yesNoLabelClass != null)
                    {
                yesNoLabelClass.Dispose();
            }


            // remove eventhandlers from buttons so that garbage collector can clean up memory
            if (BackButton != null)
            {
                // Unhooks the Back handler so the button no longer refers back to this form.
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
            }

            // Dispose used objects
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            // Dispose background picture object
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }				
			
			if (yesNoLabelClass != null)
            {
                yesNoLabelClass.Dispose();
            }

            // Closes and disposes the form itself as the final step, after its parts have been
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);

        }//end DisposeAndClose


        /// <summary>
        /// Builds the button, then the labels, then the table. If an OutOfMemoryException is
        /// thrown, it forces a collection, waits for finalizers and calls itself to repeat the
        /// whole build from the start.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                ButtonSettings();
                LabelSettings();
                ShowYesNoListBoxSettings();

            }
            catch (System.OutOfMemoryException ex)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }// End exception handling
        }// End AddControlsAndCreateObjects()

       

        /// <summary>
        /// Create object settings
        /// </summary>
        private void ButtonSettings()
        {
            // Add BackButton
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            // Pressing Back both saves and leaves, so this handler is the form's only save point.
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
        }//end ButtonSettings


        /// <summary>
        /// What to do after the BackButton is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Disables the form so it takes no more input while the settings are written and the
            // next form is opened.
            base.Enabled = false;
            // Row 0 is the referencing flag and row 1 the length referencing flag, matching the
            // AddItem order in ShowYesNoListBoxSettings.
            bOneTouchReferencing = this.yesNoLabelClass.ReturnItemBool(0);
            bOneTouchLengthReferencing = this.yesNoLabelClass.ReturnItemBool(1);
            // Both flags are persisted before PreferenceForm is created, so the new form sees the
            // stored values.
            mainMenuForm.ex.Write_OneTouchMenu(bOneTouchReferencing, bOneTouchLengthReferencing);
            Form preferenceForm = new PreferenceForm(mainMenuForm);
            preferenceForm.Visible = true;
            preferenceForm.Activate();
            // This form is closed last, after the replacement form is visible.
            this.DisposeAndClose();

        }// End BackButton_Pressed()

       
        /// <summary>
        /// Creates list box
        /// </summary>
        private void ShowYesNoListBoxSettings()
        {
            // The table is created with an empty string as its first text and with the Digging_On
            // and Digging_Off texts.
            this.yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);

            // Add items            
            mainMenuForm.ex.Read_OneTouchMenu(out bOneTouchReferencing, out bOneTouchLengthReferencing);

            // The stored flags are read into the fields just above, so each row starts at its
            // saved state. The order of these two rows fixes the indices that BackButton_Pressed
            // reads.
            this.yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Navigation_OneTouchRef, bOneTouchReferencing);
            this.yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Navigation_OneTouchLengthRef, bOneTouchLengthReferencing);          
          
            // Drawn once, after both rows have been added.
            this.yesNoLabelClass.DrawListBox();
        }

        /// <summary>
        /// Labels
        /// </summary>
        private void LabelSettings()
        {
        }
		
        private YesNoTabelClass yesNoLabelClass;      // List box   
        /// <summary>
        /// Holds the flag last read from or written to storage. It is refreshed on build and again
        /// on Back.
        /// </summary>
        private bool bOneTouchReferencing;
        private bool bOneTouchLengthReferencing;
		
		private System.ComponentModel.IContainer components;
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
            // OneTouchDiggingFormMenuOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "OneTouchDiggingFormMenuOptions";
            this.Text = "OneTouchDiggingFormMenuOptions";
            this.ResumeLayout(false);

        }
    }// End of class
}// End Namespace
