/*
 * Shows a single on/off high-contrast setting, starts it from the value read through
 * mainMenuForm.ex, and writes the chosen value back when the user leaves. The constructor stores
 * the caller's main menu form, digging mode and list index, applies the standard window settings,
 * and then builds the back button, tracking label and yes/no list in that order. Pressing back
 * persists the first row's boolean through ex and also applies it to mainMenuForm.HighContrast. It
 * then opens a new TwoDGraphicSettingsForm at the stored index and disposes this form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings
{
    class HighContrastForm : ZalriViaForm 
    {
       

    

        /// <summary>
        /// Nothing in this form adds to the container, so it stays null and Dispose only passes
        /// through to the base class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The container is released only on an explicit dispose, never from a finalizer run, and
        /// the base form is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI autoscaling against a 96 dpi design basis and a 638 by 455 client area.
        /// SuspendLayout and ResumeLayout(false) batch these changes without forcing a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
          
            this.SuspendLayout();
            // HighContrastForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "HighContrastForm";
            this.Text = "HighContrastForm";
            this.ResumeLayout(false);

        }
        private PictureBoxButton BackButton;      
        Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        YesNoTabelClass yesNoLabelClass;
        /// <summary>
        /// This is the graphic-settings row that opened this form. It is handed back on exit, and
        /// TwoDGraphicSettingsForm sets its SelectedIndex from it, so the user returns to the same
        /// row.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;

        internal HighContrastForm(MainMenuForm mainMenuFormIncoming,
                                          Possible_Projects_OneDTwoD TopLevelDiggingModeIncoming ,
                                           int iFirstSelectedIndexDiggSettIncoming)
        {
            // mainMenuForm must be assigned before SetStandardWindowSettings and
            // AddControlsAndCreateObjects, because both reach their helpers through it.
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            topLevelDiggingModeEnum = TopLevelDiggingModeIncoming;
             iFirstSelectedIndexDiggSett  = iFirstSelectedIndexDiggSettIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Releases the back button, the form picture box and the yes/no list, detaches the Pressed
        /// handler, and closes through UseFulDisposeMethods. The null checks let it run even if
        /// building the controls stopped partway.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Dispose(); }    
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (yesNoLabelClass != null) { yesNoLabelClass.Dispose(); }
              if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }
            if (BackButton != null) { BackButton.Dispose(); }    
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (yesNoLabelClass != null) { yesNoLabelClass.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary>
        /// Builds the button, then the label, then the list. On OutOfMemoryException it reports
        /// total memory, forces a full collection, waits for finalizers and then calls itself to
        /// rebuild everything.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                
                ButtonSettings();
                LabelSettings();
                ShowYesNoListBoxSettings();

            }
            catch (OutOfMemoryException e)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false ).ToString ());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            // The handler attached here is removed again in DisposeAndClose.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);            
        }


        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Disabling the form stops further input while the next form is created.
            Enabled = false;

              // Index 0 is the only row added in ShowYesNoListBoxSettings, the high-contrast row.
              // Its value is both persisted and applied at once.
              mainMenuForm.ex.StoreHighContrast(yesNoLabelClass.ReturnItemBool(0)); 
            mainMenuForm.HighContrast = (yesNoLabelClass.ReturnItemBool (0));       
            new TwoDGraphicSettingsForm(mainMenuForm,  iFirstSelectedIndexDiggSett) { Visible = true }.Activate();
            DisposeAndClose();
        }



        private void ShowYesNoListBoxSettings()
        {
            // The heading is empty and the two state labels are the digging on/off texts. The
            // single row starts from the stored high-contrast value, so the form opens showing the
            // current setting.
            yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Digging_On,mainMenuForm.allTextStrings.Digging_Off , mainMenuForm);

            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_HighContrast, mainMenuForm.ex.ReadHighContrast());

            yesNoLabelClass.DrawListBox();
        }



        private void LabelSettings()
        {
            // Draws the current machine mode at the form location plus the configured offsets. For
            // example, Location (0,0) with a side offset of 10 and a top offset of 5 draws the
            // text at (10,5).
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                   new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                              (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                                                                              (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }
    }
}
