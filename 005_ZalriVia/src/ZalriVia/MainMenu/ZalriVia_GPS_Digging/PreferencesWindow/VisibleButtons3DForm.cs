/*
 * Lets the operator switch five optional digging buttons on or off: store point, automatic store
 * to USB, last info, align and zoom. Setup draws the machine mode text and adds a Back button. It
 * then fills an on/off table with the current values read from the ex store, one row per
 * ShowMenuButton entry. The values are written back only when Back is pressed; after that
 * PreferenceForm is reopened and this form closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.Language;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow
{
    /// <summary>
    /// Table rows are addressed by ShowMenuButton values cast to int, so row order is what links
    /// each on/off row to its stored setting.
    /// </summary>
    internal class VisibleButtons3DForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        /// <summary>
        /// Holds the five on/off rows; BackButton_Pressed reads them to save the settings.
        /// </summary>
        private YesNoTabelClass yesNoLabelClass;
        private System.ComponentModel.IContainer components;

        internal VisibleButtons3DForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Window settings come first, then the Back button, the mode text and the table.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                #region WINDOW SETTINGS

                // set the standard window settings to define its look and behavior
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                #endregion
                ButtonSettings();
                LabelSettings();
                ShowYesNoListBoxSettings();
            }
            catch (OutOfMemoryException e)
            {
                // On out of memory, shows the memory in use, forces a collection and waits for
                // finalizers, then repeats the whole setup.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                string strTemp = e.ToString();
                AddControlsAndCreateObjects();
                
            }
                
        }

        /// <summary>
        /// Disposes the Back button and the table, unhooks the Back handler, then closes through
        /// the shared helper.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Dispose(); }
            if (yesNoLabelClass != null) { yesNoLabelClass.Dispose(); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (yesNoLabelClass != null) { yesNoLabelClass.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling first keeps further presses from reaching the form while the settings are
            // saved and the next form opens.
            Enabled = false;
            // Each row is read by its ShowMenuButton index and written to the matching setting;
            // leaving the form any other way than Back saves nothing.
            mainMenuForm.ex.WriteShowStoreButton(yesNoLabelClass.ReturnItemBool((int)ShowMenuButton.ShowStoreButton));
            mainMenuForm.ex.WriteShowAutoStoreButton(yesNoLabelClass.ReturnItemBool((int)ShowMenuButton.AutoStoreButton));
            mainMenuForm.ex.WriteShowLastInfoButton(yesNoLabelClass.ReturnItemBool((int)ShowMenuButton.LastInfoButton));
            mainMenuForm.ex.WriteShowAlignButton(yesNoLabelClass.ReturnItemBool((int)ShowMenuButton.AlignButton));
            mainMenuForm.ex.WriteShowZoomButton(yesNoLabelClass.ReturnItemBool((int)ShowMenuButton.ZoomButton));

            // PreferenceForm is opened before this form is disposed.
            new PreferenceForm(mainMenuForm) { Visible = true }.
                Activate();
            DisposeAndClose();
        }

        #region INHERITANCE FUNCTIONS

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        private void LabelSettings()
        {
            // Draws the current machine mode text in Font_Regular_10f at the form's Location plus
            // the tracking offsets.
            Graphics_ZalriViaForm.DrawString(
             mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
             FontClass.Font_Regular_10f,
             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
             (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
             (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        private void ShowYesNoListBoxSettings()
        {
            // The title and the on and off captions come from the text strings; the table is drawn
            // once, after all rows are added.
            yesNoLabelClass = new YesNoTabelClass(
                this,
                mainMenuForm.allTextStrings.Digging_VisibleButtons,
                mainMenuForm.allTextStrings.Digging_On,
                mainMenuForm.allTextStrings.Digging_Off,
                mainMenuForm);

            //make sure you write in the correct ording to the ShowMenuButton enum !!!
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_StorePointMenu, mainMenuForm.ex.ReadShowStoreButton());
            // Swapping two AddItem lines would save each value under the other's setting, because
            // Back reads the rows by enum index.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Documentation_AutomaticToUSB, mainMenuForm.ex.ReadShowAutoStoreButton());
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Documentation_Last, mainMenuForm.ex.ReadShowLastInfoButton());
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.GPS_Align, mainMenuForm.ex.ReadShowAlignButton());
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_Zoom, mainMenuForm.ex.ReadShowZoomButton());

            yesNoLabelClass.DrawListBox();
        }

        #endregion

        #region DESIGNER PROVIDED CODE

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VisibleButtons3DForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VisibleButtons3DForm";
            this.Text = "VisibleButtons3DForm";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
