/*
 * Lets the user choose whether the laser reference is manual or semi-automatic, with the list
 * preselected from the stored type. The constructor applies the standard window settings and then
 * calls AddControlsAndCreateObjects. That method first calls DiggingSettingsCheck, then builds the
 * back and use buttons, the tracking label and the list. Pressing use stores the chosen type
 * through mainMenuForm.ex and opens a TellThingsHaveBeenChosenForm that carries a new
 * PreferenceForm. Pressing back calls StartRightDiggingFrom(false) and disposes this form.
 */
using System;
using System.Windows.Forms;
using System.Drawing ;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    internal class LaserSettingsForm : ZalriViaForm
    {

        private PictureBoxButton SelectButton;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Row 0 is Manual and row 1 is SemiAutomatic. Both SelectButton_Pressed and the
        /// preselection switch rely on this order.
        /// </summary>
        private OneColumnListBox SettingsListBox;

        private System.ComponentModel.IContainer components = null;

        internal LaserSettingsForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;      
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);      
            AddControlsAndCreateObjects();
        }



        /// <summary>
        /// Releases the buttons, the list and the form picture box, detaches both Pressed handlers,
        /// and closes through UseFulDisposeMethods. Every step is null-checked, so a partly built
        /// form can still be closed.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (SelectButton != null) { SelectButton.Dispose(); }           
            if (BackButton != null) { BackButton.Dispose(); }         
            if (SettingsListBox != null) { SettingsListBox.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }            

            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed); }
            if (SelectButton != null) { SelectButton.Pressed -= new System.EventHandler(this.SelectButton_Pressed); }
          

            if (SelectButton != null) { SelectButton.Dispose(); }           
            if (BackButton != null) { BackButton.Dispose(); }   
            if (SettingsListBox != null) { SettingsListBox.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }            
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary>
        /// DiggingSettingsCheck runs before ListBoxSettings reads the stored reference type. On
        /// OutOfMemoryException the method reports memory use, forces a collection, waits for
        /// finalizers and calls itself to rebuild.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
               {
              mainMenuForm.ex.DiggingSettingsCheck();

              ButtonSettings();
              LabelSettings();
              ListBoxSettings();
                }
            catch (OutOfMemoryException e)
                {
                 MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                 MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString ());
                 GC.Collect();
                 GC.WaitForPendingFinalizers();
                 e.ToString ();
                 AddControlsAndCreateObjects();
                }
            }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
             // Whether the use button is shown depends on graphicParameters.SelectButtonVisible,
             // so the button can exist but be hidden.
             SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            SelectButton.Pressed += new System.EventHandler(this.SelectButton_Pressed);
        }

        /// <summary>
        /// Maps the selected row to the enum and stores it: 0 is Manual, 1 is SemiAutomatic. This
        /// form is neither disabled nor disposed here. It is passed to TellThingsHaveBeenChosenForm
        /// together with a new PreferenceForm and the selected row's name.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {

            switch (SettingsListBox.SelectedIndex )
            {
                case 0:                    
                   mainMenuForm.ex.StoreTypeOfLaserReference(LaserReferenceType.Manual);
                   break;

                case 1:
                  mainMenuForm.ex.StoreTypeOfLaserReference(LaserReferenceType.SemiAutomatic);
                  break;
            }
            
        
        // The PreferenceForm is constructed inline, before the confirmation form that receives it.
        new TellThingsHaveBeenChosenForm(this,new   ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow.PreferenceForm(mainMenuForm), mainMenuForm ,SettingsListBox.ItemName(SettingsListBox.SelectedIndex),
                mainMenuForm.allTextStrings.Navigation_Choose ) { Visible = true }.Activate();
        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            Enabled = false;
            // Going back does not open a fixed form. It hands off to
            // mainMenuForm.StartRightDiggingFrom with false, and only then disposes this form.
            mainMenuForm.StartRightDiggingFrom(false);
           
            DisposeAndClose();
        }

        /// <summary>
        /// Draws the current machine mode at the form location plus the configured side and top
        /// offsets.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
																(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
																(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        private void ListBoxSettings()
        {
            // The heading is Digging_ReferenceLaser, a space, and Digging_Reference converted to
            // lowercase.
            SettingsListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_ReferenceLaser + " " + mainMenuForm.allTextStrings.Digging_Reference.ToLower(), "", mainMenuForm);                   
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_Manual);            
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_SemiAutomatic);  


            // Both SelectedIndex and ChosenItem are set to the stored type's row. If the stored
            // value matches neither case, both keep the list's own defaults.
            switch (mainMenuForm.ex.ReadTypeOfLaserReference())
            {                 

                case LaserReferenceType.Manual:
                    SettingsListBox.SelectedIndex = 0;
                    SettingsListBox.ChosenItem = 0;

                    break;

                
                case LaserReferenceType.SemiAutomatic:
                    SettingsListBox.SelectedIndex = 1;
                    SettingsListBox.ChosenItem = 1;
                    break;
            }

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
            // DiggingSettingsForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingSettingsForm";
            this.Text = "DiggingSettingsForm";
            this.ResumeLayout(false);

        }

       
    }
}
