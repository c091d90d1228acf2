/*
 * Asks whether to save changes made in a CompareCoordinatesForm that the caller passes in and that
 * stays open behind this form. Yes saves through that form, closes it and starts the GPS digging
 * form. No does the same without saving. Back shows the compare form again and closes only this
 * one. The constructor stores both forms and then calls AddControlsAndCreateObjects, which applies
 * the window settings, creates the three buttons and draws the heading.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck
{
    internal class SaveChangesYesNoForm : ZalriViaForm
    {
   
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        private PictureBoxButton BackButton;
      
      
        /// <summary>
        /// This form either closes the compare form on yes or no, or brings it back to the front on
        /// back.
        /// </summary>
        CompareCoordinatesForm compareCoordinatesForm;

        private System.ComponentModel.IContainer components = null;

        internal SaveChangesYesNoForm(MainMenuForm mainMenuFormIncoming,
                                       CompareCoordinatesForm compareCoordinatesFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;            
            compareCoordinatesForm = compareCoordinatesFormIncoming;
            
            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Window settings are applied inside the try, so a retry applies them again. On
        /// OutOfMemoryException the picture box and the yes and no buttons are disposed before
        /// collecting and rebuilding, so the retry creates fresh ones.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                 LabelSettings();
             
            }
            catch (OutOfMemoryException e)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString ());
                PictureBox_ZalriViaForm.Dispose();
                if (YesButton != null){ YesButton.Dispose(); }
                if (NoButton != null){ NoButton.Dispose(); }
                
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString ();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes the picture box and the yes and no buttons, then closes through
        /// UseFulDisposeMethods.
        /// </summary>
        internal override void DisposeAndClose()
        {
          
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }  
            if (YesButton != null) { YesButton.Dispose(); }       
            if (NoButton != null) { NoButton.Dispose(); }  
           
               
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {

            // The heading is drawn inside a rectangle 60 units from the top. Because GDI+
            // DrawString wraps text within a RectangleF, the rectangle's width and height from
            // graphicParameters bound the text. Both the rectangle and the font go through
            // AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(mainMenuForm .allTextStrings.Navigation_SaveChanges,
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                60f,
                               mainMenuForm.graphicParameters.PrepareUpdateLabelWidth,
                               mainMenuForm.graphicParameters.PrepareUpdateLabelHeight)));


        }
    



        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed +=new EventHandler(BackButton_Pressed);
        }



        /// <summary>
        /// The steps run in order: save on the compare form, close the compare form, start GPS
        /// digging with false, and finally close this form.
        /// </summary>
        void YesButton_Pressed(object sender, EventArgs e)
        {
            compareCoordinatesForm.SaveChangesToDisk();
            compareCoordinatesForm.DisposeAndClose();

            mainMenuForm.StartGPSDiggingForm(false);
            DisposeAndClose();
        }


        /// <summary>
        /// Same as yes, except SaveChangesToDisk is not called, so the changes are discarded with
        /// the compare form.
        /// </summary>
        void NoButton_Pressed(object sender, EventArgs e)
        {
            compareCoordinatesForm.DisposeAndClose();
            mainMenuForm.StartGPSDiggingForm(false);
            DisposeAndClose();            
        }


        /// <summary>
        /// The compare form was only hidden behind this one, not closed, so showing and activating
        /// it returns the user to it unchanged.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            compareCoordinatesForm.Visible = true;
             compareCoordinatesForm.Activate();
            DisposeAndClose();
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
        /// Designer setup with DPI autoscaling against 96 dpi and a 638 by 455 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // SaveChangesYesNoForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SaveChangesYesNoForm";
            this.Text = "SaveChangesYesNoForm";
            this.ResumeLayout(false);
        }
    }
}
