/*
 * Shows five on/off rows controlling whether the store point, automatic store, last info, align
 * and zoom buttons are shown, each seeded from its stored setting through mainMenuForm.ex. The
 * constructor keeps the main menu reference and calls AddControlsAndCreateObjects, which applies
 * the standard window settings and builds the back button, mode label and list. Nothing is saved
 * while toggling; Back writes all five rows by index, opens PreferenceForm and disposes this form.
 * The row order in ShowYesNoListBoxSettings and the indexes read in BackButton_Pressed must stay
 * in step.
 */
using System;
using System.Windows.Forms;

using TorlaLin.Forms;
using ZalriVia;
using TorlaLin.Forms.Digging.DiggingSettings;
using ZalriVia.Presentation.Components;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System.Drawing;
using TorlaLin.Enums;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    public class VisibleButtons3DForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton BackButton;
        private YesNoTabelClass yesNoLabelClass;

        public VisibleButtons3DForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            // Set before AddControlsAndCreateObjects, which dereferences it in every step.
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Window settings sit inside the try here, so a retry after OutOfMemoryException reapplies
        /// them along with the controls; the catch reports memory, forces a collection and waits
        /// for finalizers before calling this method again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                ShowYesNoListBoxSettings();
            }
            catch (OutOfMemoryException outOfMemEx)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                outOfMemEx.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes the back button and list, detaches the Pressed handler and then closes the
        /// form; null checks cover controls that were never created.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Dispose(); }
            if (yesNoLabelClass != null) { yesNoLabelClass.Dispose(); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (yesNoLabelClass != null) { yesNoLabelClass.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Indexes follow AddItem order: 0 store point, 1 automatic store, 2 last info, 3 align, 4
        /// zoom; adding or reordering a row means changing these indexes too.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            mainMenuForm.ex.WriteShowStoreButton(yesNoLabelClass.ReturnItemBool(0));
            mainMenuForm.ex.WriteShowAutoStoreButton(yesNoLabelClass.ReturnItemBool(1));
            mainMenuForm.ex.WriteShowLastInfoButton(yesNoLabelClass.ReturnItemBool(2));
            mainMenuForm.ex.WriteShowAlignButton(yesNoLabelClass.ReturnItemBool(3));
            mainMenuForm.ex.WriteShowZoomButton(yesNoLabelClass.ReturnItemBool(4));

            // The preferences form is opened and activated before this one is disposed.
            PreferenceForm form = new PreferenceForm(mainMenuForm);
            form.Visible = true;
            form.Activate();
            DisposeAndClose();
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        private void LabelSettings()
        {
            // Draws the machine mode string at the tracking-label offset using Font_Regular_10f as
            // is, without AdjustToScreenSize scaling.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f,
                                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        private void ShowYesNoListBoxSettings()
        {
            // Title is the visible-buttons caption and the choices read On and Off; each AddItem
            // below takes its initial state from the stored setting.
            yesNoLabelClass = new YesNoTabelClass(this, mainMenuForm.allTextStrings.Digging_VisibleButtons, mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_StorePointMenu, mainMenuForm.ex.ReadShowStoreButton());
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Documentation_AutomaticToUSB, mainMenuForm.ex.ReadShowAutoStoreButton());
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Documentation_Last, mainMenuForm.ex.ReadShowLastInfoButton());
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.GPS_Align, mainMenuForm.ex.ReadShowAlignButton());
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_Zoom, mainMenuForm.ex.ReadShowZoomButton());
            // Called after all five rows are added so the drawn list includes them.
            yesNoLabelClass.DrawListBox();
        }
        private System.ComponentModel.IContainer components = null;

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
    }
}
