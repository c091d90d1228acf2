/*
 * Shows a menu of eight digging graphic settings. The edit button opens the matching settings form
 * and disposes this one. The constructor builds the controls and then sets SelectedIndex to the
 * index it was given. Sub-forms such as HighContrastForm pass their own index back, so the user
 * returns to the row they left. Each sub-form receives the main menu form, the digging mode read
 * in AddControlsAndCreateObjects, and the current row index. Back opens a new PreferenceForm
 * instead.
 */
using System;
using ZalriVia.GraphicClasses;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.DiggingSettings;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    class TwoDGraphicSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// Read from mainMenuForm.ex.GetDiggingMode after DiggingSettingsCheck, then passed to
        /// every sub-form opened from the list.
        /// </summary>
        Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        /// <summary>
        /// No component is added to the container in this class, so Dispose only passes through to
        /// the base form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private PictureBoxButton SelectButton;
        private PictureBoxButton BackButton;
        private OneColumnListBox SettingsListBox;

        /// <summary>
        /// SettingsListBox is created inside AddControlsAndCreateObjects, so the index can only be
        /// applied after that call. Setting it earlier would dereference a null list.
        /// HighContrastForm, for example, returns 0, which selects the high-contrast row.
        /// </summary>
        internal TwoDGraphicSettingsForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSett)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
            SettingsListBox.SelectedIndex = iFirstSelectedIndexDiggSett;
           

        }

        /// <summary>
        /// Releases the buttons, the list and the picture box, detaches both Pressed handlers, and
        /// closes through UseFulDisposeMethods. The null checks allow closing a form whose build
        /// stopped early.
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
        /// DiggingSettingsCheck runs before the digging mode is read from ex, and the mode is read
        /// before any sub-form can be opened. On OutOfMemoryException the method reports memory
        /// use, collects, waits for finalizers and calls itself to rebuild.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
               {
              mainMenuForm.ex.DiggingSettingsCheck();
              topLevelDiggingModeEnum = mainMenuForm.ex.GetDiggingMode;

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

            // The select button uses the edit-button appearance from the shared button helper.
            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm , this);
            SelectButton.Pressed += new System.EventHandler(this.SelectButton_Pressed);
        }

        /// <summary>
        /// The case numbers are row positions in ListBoxSettings. For example, row 4 opens ZoomForm
        /// and row 5 opens ZoomBucketForm, so inserting a row there shifts every later case. In
        /// each case the new form is activated before this one is disposed. An index with no case
        /// opens nothing.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {

            switch (SettingsListBox.SelectedIndex)
            {
                case 0:
                    new HighContrastForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;

                case 1:
                    new ShowYesNoForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;

                case 2:
                    new  DiggingFocusForm (mainMenuForm , topLevelDiggingModeEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;

                case 3:
                    new ChangeColorForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;

                case 4:
                    new ZoomForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;

                case 5:
                    new ZoomBucketForm (mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;

                case 6:
                    new MoveMachineForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;

                case 7:
                    new SelectModelForm(mainMenuForm, topLevelDiggingModeEnum, SettingsListBox.SelectedIndex) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;
            }
        }


        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // A new PreferenceForm is shown before this form is disposed.
            new ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow.PreferenceForm(mainMenuForm) { Visible = true }.Activate();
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

        /// <summary>
        /// Adds the eight rows in the fixed order that SelectButton_Pressed switches on. No row is
        /// preselected here, because the constructor applies the caller's index afterwards.
        /// </summary>
        private void ListBoxSettings()
        {
            SettingsListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_GraphicSettingsHeading, "", mainMenuForm);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_HighContrast);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_VisibleValues);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_Focus);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_ChangeColor);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_Zoom);
            // The bucket-zoom row label is the zoom text, a space, and the text returned by
            // UsefulStringMethods.GetBucketText.
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_Zoom + " " + UsefulStringMethods. GetBucketText(mainMenuForm));
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_MoveMachine);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_SelectMachine);

        }

        
    }
}
