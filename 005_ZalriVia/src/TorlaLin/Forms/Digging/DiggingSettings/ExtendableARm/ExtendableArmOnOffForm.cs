/*
 * Edits one yes/no setting: whether the current excavator's extendable arm is active. Setup adds a
 * back button, draws the current machine mode onto the form and builds a one-row yes/no table
 * filled with the stored value. The choice is saved only when Back is pressed; that handler writes
 * it for the current excavator, opens ExtendableArmForm and then closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Geodesy.Rtcm3;
using TorlaLin.Enums;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.Common.Logging;
using ZalriVia;

namespace TorlaLin.Forms.Digging.DiggingSettings.ExtendableARm
{
    public partial class ExtendableArmOnOffForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private TorlaLin.DrawingClasses.GraphicClasses.YesNoTabelClass yesNoTabel;
        private int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// mainMenuForm is assigned before the window settings and the setup run, because both read
        /// it.
        /// </summary>
        public ExtendableArmOnOffForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();

        } // end constructor

        /// <summary>
        /// Releases the back button, the yes/no table and the picture box, unhooks the Back
        /// handler, then closes and disposes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Dispose(); }
            if (yesNoTabel != null) { yesNoTabel.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (yesNoTabel != null) { yesNoTabel.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);

        } // end method 

        /// <summary>
        /// On OutOfMemoryException it reports memory use, collects garbage and calls itself again
        /// from the start.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                ButtonSettings();
                LabelSettings();
                ExcavatorColorListBoxSettings();
            } // end try
            catch (OutOfMemoryException e1)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();

                e1.ToString();
                AddControlsAndCreateObjects();

            } // end catch
        } // end method

        private void LabelSettings()
        {
            // The mode text is drawn straight onto the form graphics rather than into a label
            // control, offset from the form location by the shared tracking-label distances.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                     new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

        } // end method

        private void ButtonSettings()
        {

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);


        } // end method

        /// <summary>
        /// Disabling the form first stops repeated presses while the setting is saved and the next
        /// form is opened.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            // Row 0 is the only row added, so its yes/no state is the whole setting; it is stored
            // under the current excavator's name.
            mainMenuForm.ex.WriteExtendableArmActive(mainMenuForm.ex.GetCurrentExcavatorName, yesNoTabel.ReturnItemBool(0));

            // The next settings form is shown before this one is closed.
            ExtendableArmForm extendableArmForm = new ExtendableArmForm(mainMenuForm);
            extendableArmForm.Visible = true;
            extendableArmForm.Activate();

            DisposeAndClose();

        } // end method


        private void ExcavatorColorListBoxSettings()
        {
            // The table has an empty title and uses the shared Yes/No strings for its two choices.
            yesNoTabel = new TorlaLin.DrawingClasses.GraphicClasses.YesNoTabelClass(this,
                                                                                          "",
                                                                                          mainMenuForm.allTextStrings.Navigation_Yes,
                                        mainMenuForm.allTextStrings.Navigation_No,
                                        mainMenuForm);

            // The row starts from the stored value, so the form opens showing the saved setting.
            yesNoTabel.AddItem(mainMenuForm.allTextStrings.Machine_ExtendableArm, mainMenuForm.ex.ReadExtendableArmActive(mainMenuForm.ex.GetCurrentExcavatorName));


            // Drawn after AddItem so that the row appears.
            yesNoTabel.DrawListBox();
                       

        } // end method
    } // end class
} // end namespace
