/*
 * Lists the backup locations passed in by the caller and lets the user pick one to import. The
 * constructor stores the main menu form and the path array, then AddControlsAndCreateObjects
 * builds the window, the Use and Back buttons and the list box. Each list item shows only the text
 * from UsefulStringMethods.GetDirectory, while sToCopyFrom keeps the full path, and the list's
 * selected index indexes that same array. Use opens AreYouSureImportForm with the chosen full
 * path, Back reopens BackupImportForm, and both then dispose this form through DisposeAndClose.
 */
namespace TorlaLin.Forms.Settings.Backup_Import.Import
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia;
    using TorlaLin.Controls;
    using TorlaLin.Forms.MainMenu;

    public class WhichBackupToImportForm : ZalriViaForm
    {
        /// <summary>
        /// Its Pressed handler is attached in ButtonSettings and detached in DisposeAndClose.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton UseButton;

        private TorlaLin.Controls.PictureBoxButton BackButton;

        /// <summary>
        /// Full backup paths in the order given; index i here matches list item i, because items
        /// are added in array order.
        /// </summary>
        private string[] sToCopyFrom;
        private TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox listBox;

        private System.ComponentModel.IContainer components = null;

        public WhichBackupToImportForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string[] sToCopyFromIncoming)
        {
            InitializeComponent();
            // Both fields must be set before AddControlsAndCreateObjects runs, since it reads the
            // main menu form's settings and loops over the path array.
            this.mainMenuForm = mainMenuFormIncoming;
            sToCopyFrom = sToCopyFromIncoming;
            AddControlsAndCreateObjects();
        }
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // Buttons are created before the list box.
                ButtonSettings();

                listBox = new TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.Navigation_Import, "", mainMenuForm);

                // One item per path, in order, so a selected index of 2 refers to sToCopyFrom[2]
                // in UseButton_Pressed.
                for (int i = 0; i < sToCopyFrom.Length; i++)
                    listBox.AddItem(ZalriVia.UsefulStringMethods.GetDirectory(sToCopyFrom[i]));

                // With at least one path the first item is selected; with an empty array nothing
                // is selected and the empty list is drawn explicitly instead.
                if (listBox.NumberOfItems > 0)
                    listBox.SelectedIndex = 0;
                else
                    listBox.DrawListBox();
            }
            catch (System.OutOfMemoryException Ex)
            {
                // On OutOfMemoryException the method reports memory use, disposes the form picture
                // box and any buttons already made, forces a collection and waits for finalizers,
                // then runs again from the start, creating new buttons and a new list box.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                if (UseButton != null) UseButton.Dispose();
                if (BackButton != null) BackButton.Dispose();

                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                Ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Null checks let this run even when construction stopped before the buttons existed;
        /// after the controls are released and handlers detached,
        /// UseFulDisposeMethods.CloseAndDispose closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (UseButton != null) { UseButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            if (UseButton != null) { UseButton.Pressed -= new EventHandler(UseButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (UseButton != null) { UseButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(
                this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                ZalriVia.SizeAndLocationClass.AdjustToScreenSize(
                TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f),
                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.allTextStrings.ProgramSettings_ImportYesNoText,
                ZalriVia.SizeAndLocationClass.AdjustToScreenSize(
                    TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(
                        new RectangleF(
                            mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 
                            80,
                            mainMenuForm.graphicParameters.AreYouSureLabelWidth, 
                            mainMenuForm.graphicParameters.AreYouSureLabelHeight)));

            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.allTextStrings.ProgramSettings_WarningCurrentSettingsWillBeOverwrittenText,
                ZalriVia.SizeAndLocationClass.AdjustToScreenSize(
                    TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                    ZalriVia.SizeAndLocationClass.AdjustToScreenSize(
                        new RectangleF(
                            mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                            350,
                            mainMenuForm.graphicParameters.AreYouSureLabelWidth,
                            mainMenuForm.graphicParameters.AreYouSureLabelHeight)));
        }

        private void ButtonSettings()
        {
            // Both buttons come from shared helpers that take the main menu form and this form as
            // arguments.
            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// The next form is shown and activated before this one is disposed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            BackupImportForm BackupImportFormToOpen = new BackupImportForm(mainMenuForm);
            BackupImportFormToOpen.Visible = true;
            BackupImportFormToOpen.Activate();

            DisposeAndClose();
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // Does nothing and leaves the form open when no item is selected (negative index) or
            // the index is past the array; with 3 paths, index 3 returns here.
            if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= sToCopyFrom.Length)
                return;

            // The full path goes to the confirmation form, not the shortened text shown in the
            // list.
            AreYouSureImportForm AreYouSureImportFormToOpen = new AreYouSureImportForm(mainMenuForm, sToCopyFrom[listBox.SelectedIndex]);
            AreYouSureImportFormToOpen.Visible = true;
            AreYouSureImportFormToOpen.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Releases designer components only when disposing from code, then defers to the base
        /// form.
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
        /// Designer base size is 638 by 455 at 96 DPI; with AutoScaleMode.Dpi the form scales when
        /// the screen DPI differs.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "WhichBackupToImportForm";
            this.Text = "WhichBackupToImportForm";
            this.ResumeLayout(false);

        }
    }
}
