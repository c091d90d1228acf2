/*
 * Shows a single on/off row for the high-contrast setting, filled from the stored value. There is
 * no separate save button: Back stores the chosen value, copies it into mainMenuForm.HighContrast
 * and returns to TwoDGraphicSettingsForm with the index this form was given. Setup runs once from
 * the constructor, building the back button, the mode label and the on/off table in that order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.interfaces;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using TorlaLin.Dynamic;
using TorlaLin.MyClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Controls;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.Forms.Settings.MachineSettings.ChangeMachine;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Settings.SystemSettings.Desktop;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


namespace TorlaLin.Forms.Digging.DiggingSettings
{
    public partial class HighContrastForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton BackButton;

        private TorlaLin.Enums.Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Holds one row, so item 0 is always the high-contrast choice read by the back handler.
        /// </summary>
        TorlaLin.DrawingClasses.GraphicClasses.YesNoTabelClass yesNoLabelClass;

        /// <summary>
        /// Passed back unchanged to TwoDGraphicSettingsForm when the user leaves.
        /// </summary>
        int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// mainMenuForm and the passed values are stored before the window settings and control
        /// setup read them.
        /// </summary>
        public HighContrastForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD TopLevelDiggingModeIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.topLevelDiggingModeEnum = TopLevelDiggingModeIncoming;
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Disposes the button, picture box and table, detaches the handler and closes the form
        /// through CloseAndDispose.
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
            
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }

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
        /// On OutOfMemoryException the handler reports memory, collects and reruns the setup
        /// recursively.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {                
                ButtonSettings();
                LabelSettings();
                ShowYesNoListBoxSettings();
            }
            catch (OutOfMemoryException except)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                except.ToString();
                AddControlsAndCreateObjects(); // and retry the original instructions
            }
        }


        private void ButtonSettings()
        {
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);            
        }


        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The choice is both persisted and copied into the in-memory flag. This has to happen
            // before DisposeAndClose, which disposes the table being read.
            this.Enabled = false;
            mainMenuForm.ex.StoreHighContrast(yesNoLabelClass.ReturnItemBool(0));
            mainMenuForm.HighContrast = yesNoLabelClass.ReturnItemBool(0);

            new TwoDGraphicSettingsForm(this.mainMenuForm, iFirstSelectedIndexDiggSett) { Visible = true }.Activate();

            DisposeAndClose();
        }


        private void ShowYesNoListBoxSettings()
        {
            // The title is empty; the two strings give the on and off labels, and the row starts
            // with the stored high-contrast value.
            yesNoLabelClass = new YesNoTabelClass(this, "", this.mainMenuForm.allTextStrings.Digging_On, this.mainMenuForm.allTextStrings.Digging_Off, this.mainMenuForm);
            yesNoLabelClass.AddItem(this.mainMenuForm.allTextStrings.Digging_HighContrast, mainMenuForm.ex.ReadHighContrast());            
            yesNoLabelClass.DrawListBox();
        }


        /// <summary>
        /// Draws the mode text for the current machine, offset from the form location.
        /// </summary>
        private void LabelSettings()
        {
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                          SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                          new SolidBrush( this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                          this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                          this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
    }
}
