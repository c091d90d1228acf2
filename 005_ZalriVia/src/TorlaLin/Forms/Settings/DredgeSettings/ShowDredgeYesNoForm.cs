/*
 * Edits the dredge/breaker on/off switch of the current excavator as a single yes/no row. The row
 * starts from the stored value, and nothing is saved until Back is pressed. Back writes the row's
 * state, then opens a new DredgeSettingsForm on the row the user came from. The write must come
 * first, because that form reads the stored flag when it builds its list.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using TorlaLin.Forms.Settings.BucketSettings;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.Mode;

namespace TorlaLin.Forms.Settings.DredgeSettings
{
    public class ShowDredgeYesNoForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;

        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        private YesNoTabelClass yesNoLabelClass;

        /// <summary>
        /// The row index in DredgeSettingsForm to reselect on return.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;

        private System.ComponentModel.IContainer components;

        public ShowDredgeYesNoForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD TopLevelDiggingModeIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            topLevelDiggingModeEnum = TopLevelDiggingModeIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Releases the button, picture box and yes/no table, unhooks the Pressed handler, then
        /// closes through UseFulDisposeMethods.CloseAndDispose. The null checks cover a partly
        /// built form.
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
            if (yesNoLabelClass != null)
            {
                yesNoLabelClass.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (yesNoLabelClass != null)
            {
                yesNoLabelClass.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Builds the button, then the tracking label, then the yes/no table. On
        /// OutOfMemoryException it shows the memory usage, forces a collection and calls itself
        /// again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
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
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first blocks input while the value is saved and the next form is
            // built.
            Enabled = false;
            // Only row 0 is added, and it maps to the dredge flag. If the table has no items,
            // nothing is written.
            for (int i = 0; i < yesNoLabelClass.NumberOfItems; i++)
            {
                if (i == 0)
                {
                    mainMenuForm.ex.WriteBoolDredgeActive(mainMenuForm.ex.GetCurrentExcavatorName, yesNoLabelClass.ReturnItemBool(i));
                }
            }
            // Mode index 0 is passed. The form is built after the write, so its On/Off column
            // shows the saved state.
            DredgeSettingsForm dredgeSettingsForm = new DredgeSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, 0);
            dredgeSettingsForm.Activate();
            dredgeSettingsForm.Visible = true;
            DisposeAndClose();
        }

        private void ShowYesNoListBoxSettings()
        {
            // The empty string is the table heading, and the On and Off texts label the two
            // states.
            yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Navigation_Dredge + "/" + mainMenuForm.allTextStrings.Navigation_Breaker, mainMenuForm.ex.ReadBoolDredgeActive(mainMenuForm.ex.GetCurrentExcavatorName));
            // DrawListBox runs after AddItem so the row is included in the drawing.
            yesNoLabelClass.DrawListBox();
        }

        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Designer dispose pattern: the components container is released only on explicit
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: 96 DPI autoscaling, scrolling enabled, and a 638 by 455 client area.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "ShowDredgeYesNoForm";
            base.Text = "ShowDredgeYesNoForm";
            ResumeLayout(false);
        }
    }
}
