/*
 * Shows a menu of two digging sound options, the digging sound and the height alarm, in a
 * one-column list. The constructor builds the designer layout and stores the main menu form. It
 * then applies the standard window settings, creates the buttons, title and list, and preselects
 * the row the caller gives. The select button opens the form for the selected row and closes this
 * one. The back button restarts digging through the main menu form. The main menu form is passed
 * on to every form opened from here.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.DiggingSettings;
using TorlaLin.Forms.MainMenu;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorlaLin.Forms.Digging
{
    public class DiggingSoundSettingsForm : ZalriViaForm
    {
        #region Fields
        private Controls.PictureBoxButton SelectButton;
        private Controls.PictureBoxButton BackButton;
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        private DrawingClasses.GraphicClasses.OneColumnListBox SettingsListBox;
        private IContainer components;
        #endregion
        #region Constructor
        /// <summary>
        /// Order matters: mainMenuForm must be set before AddControlsAndCreateObjects reads it, and
        /// SelectedIndex can only be set once the list box exists. For example, passing 1
        /// preselects the height alarm row.
        /// </summary>
        public DiggingSoundSettingsForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSett)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
            SettingsListBox.SelectedIndex = iFirstSelectedIndexDiggSett;
        }
        #endregion
        #region Dispose And Close
        /// <summary>
        /// Both button handlers call this after they have started their next step. It releases the
        /// buttons, the list box and the form picture box, then closes the form through the shared
        /// helper.
        /// </summary>
        public override void DisposeAndClose()
        {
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

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (SelectButton != null)
            {
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
            }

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

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
        #region Add Controls and Create Objects
        /// <summary>
        /// Checks the digging settings and reads the current digging mode, then builds the buttons,
        /// the title and the list in that order. On OutOfMemoryException it shows the memory total,
        /// forces a collection, waits for finalizers and calls itself again to retry the whole
        /// setup.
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
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }
        #endregion
        #region Buttons
        /// <summary>
        /// Both buttons come from the shared button helper. The select button's visibility follows
        /// a global graphic parameter, and its handler is attached either way.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            SelectButton.Pressed += new System.EventHandler(SelectButton_Pressed);
        }
        /// <summary>
        /// Row 0 opens the sound change form and row 1 opens the height alarm form with argument 0.
        /// The new form is shown and activated before this one closes. Any other index does
        /// nothing.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            switch (SettingsListBox.SelectedIndex)
            {
                case 0:
                    new ChangeSoundForm(mainMenuForm) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;
                case 1:
                    new HeightAlarmForm(mainMenuForm, 0) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;
            }
        }

        /// <summary>
        /// Disables the form before the restart, so further input is ignored while digging restarts
        /// and the form closes.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            mainMenuForm.StartRightDiggingFrom(false);
            this.DisposeAndClose();
        }
        #endregion
        #region Labels
        /// <summary>
        /// Draws the current machine's mode name straight onto the form graphics. The text uses a
        /// screen-scaled font and is offset from the form location by the configured side and top
        /// distances.
        /// </summary>
        private void LabelSettings()
        {
            string sMachineName = mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);
            Font fcTitle = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f);
            var txtBrushTitle = new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor);
            var txtPointTitle = new PointF(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            Graphics_ZalriViaForm.DrawString(sMachineName, fcTitle, txtBrushTitle, txtPointTitle.X, txtPointTitle.Y);
        }
        #endregion
        #region ListBoxSettings
        /// <summary>
        /// The order of AddItem calls sets the indexes that SelectButton_Pressed switches on:
        /// digging sound is 0 and height alarm is 1.
        /// </summary>
        private void ListBoxSettings()
        {
            #region Add Items
            SettingsListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_SoundSettingsHeading, "", mainMenuForm);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_DiggingSound);
            SettingsListBox.AddItem(mainMenuForm.allTextStrings.Digging_HeightAlarm);
            #endregion
        }
        #endregion
        #region Dispose and close
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Initialize Components
        /// <summary>
        /// Sets DPI auto-scaling, auto-scroll and a 638x455 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiggingSoundSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingSettingsForm";
            this.Text = "DiggingSettingsForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
