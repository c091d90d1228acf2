/*
 * Shows one yes/no row that says whether dredge/breaker mode is on for the current excavator, and
 * saves it when the user leaves. The constructor stores the main menu form and the incoming index,
 * applies the standard window settings, then builds the back button, the mode label and the yes/no
 * list. The row starts from the value read through `mainMenuForm.ex` for the current excavator
 * name. Pressing Back writes the row's value back the same way, reopens `DredgeSettingsForm` with
 * the stored index and then disposes this form.
 */
using System;
using ZalriVia.GraphicClasses;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.Settings.Mode
{
    internal class ShowDredgeYesNoForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        private YesNoTabelClass yesNoLabelClass;
        /// <summary>
        /// Not read here; it is handed back unchanged to `DredgeSettingsForm` when Back is pressed.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        private System.ComponentModel.IContainer components;
        internal ShowDredgeYesNoForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD TopLevelDiggingModeIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            // The fields must be set before `AddControlsAndCreateObjects` runs, because every
            // builder method reads `mainMenuForm`.
            mainMenuForm = mainMenuFormIncoming;
            topLevelDiggingModeEnum = TopLevelDiggingModeIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }
       
        /// <summary>
        /// Every release is null-checked, so this can run even if setup stopped before some
        /// controls were created. It ends with `CloseAndDispose` on the form itself.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (yesNoLabelClass != null)
            {
                yesNoLabelClass.Dispose();
            }
            if (BackButton != null)
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            if (this.BackButton != null)
                this.BackButton.Dispose();
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (yesNoLabelClass != null)
            {
                yesNoLabelClass.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        /// <summary>
        /// Builds the controls in a fixed order: button, label, list. On `OutOfMemoryException` it
        /// shows two message boxes, forces a collection and waits for finalizers, then calls itself
        /// to rebuild everything from the start.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                ButtonSettings();
                LabelSettings();
                ShowYesNoListBoxSettings();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // `GetTotalMemory(false)` does not force a collection first, so the figure shown
                // is the usage before `GC.Collect`.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
        }
        private void BackButton_Pressed(Object sender, EventArgs e)
        {
            // Disabling the form blocks further input while the value is saved and the next form
            // is opened.
            this.Enabled = false;


            // The switch only handles index 0. Only one row is added in
            // `ShowYesNoListBoxSettings`, so that row's bool becomes the dredge flag for the
            // current excavator. For example, if the row is set to yes, `ReturnItemBool(0)`
            // returns true and true is written.
            for (int i = 0; i < yesNoLabelClass.NumberOfItems; i++)
            {
                switch (i)
                {
                    case 0:
                        mainMenuForm.ex.WriteBoolDredgeActive(mainMenuForm.ex.GetCurrentExcavatorName, yesNoLabelClass.ReturnItemBool(i));
                        break;

                }
            }

            // The next form gets the index this form was opened with, plus 0.
            DredgeSettingsForm dataFormToLoadWhenChanged = new DredgeSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, 0);
            dataFormToLoadWhenChanged.Activate();
            dataFormToLoadWhenChanged.Visible = true;
            DisposeAndClose();
        }

        private void ShowYesNoListBoxSettings()
        {
            // Passes an empty title, and `Digging_On` / `Digging_Off` as the two choice texts.
            yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);


            // The row label joins the dredge and breaker texts with "/". Its starting value is the
            // stored flag for the current excavator name.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Navigation_Dredge + "/" + mainMenuForm.allTextStrings.Navigation_Breaker, mainMenuForm.ex.ReadBoolDredgeActive(mainMenuForm.ex.GetCurrentExcavatorName));
            yesNoLabelClass.DrawListBox();

        }
        private void LabelSettings()
        {
            // The label is drawn straight onto the form's graphics, not added as a control. Its
            // position is an offset from the form's `Location`, taken from `graphicParameters`.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //Clean up not done automatically if disposing==false, 
            //because at that time, the components are already out of scope
            if (disposing)
            {
                // `components` is only set by designer code, so it is usually null here.
                if (components != null)
                {
                    components.Dispose();
                }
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
            // ShowDredgeYesNoForm
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ShowDredgeYesNoForm";
            this.Text = "ShowDredgeYesNoForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
