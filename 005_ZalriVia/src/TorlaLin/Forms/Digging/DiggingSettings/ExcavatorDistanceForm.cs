/*
 * Lets the user pick one of four fixed distances (30, 50, 70 or 100) for the current excavator and
 * saves it with Write_DistanceExcavator. The constructor stores the main menu form, applies the
 * window settings, and builds the buttons, label and list. The preselected row comes from the
 * distance already stored for that excavator. Select saves the chosen row's text as an integer and
 * passes a new MeasureSettingsForm, with the row text, to TellThingsHaveBeenChosenForm. Back opens
 * MeasureSettingsForm directly and closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms;



namespace TorlaLin.Forms.Digging.DiggingSettings
{
    public class ExcavatorDistanceForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton SelectButton;

        private OneColumnListBox ExcavatorColorListBox;

        int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// mainMenuForm is assigned before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects, since both reach through it.
        /// </summary>
        public ExcavatorDistanceForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();


        }


        /// <summary>
        /// Releases the buttons, the list and the picture box, removes both Pressed handlers, and
        /// closes the form through CloseAndDispose. Each step checks for null first.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
                BackButton.Dispose();
            if (SelectButton != null)
                SelectButton.Dispose();
            if (ExcavatorColorListBox != null)
                ExcavatorColorListBox.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (SelectButton != null)
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);

            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            if (BackButton != null)
                BackButton.Dispose();
            if (SelectButton != null)
                SelectButton.Dispose();
            if (ExcavatorColorListBox != null)
                ExcavatorColorListBox.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            global::ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Builds buttons, label and list in that order. On OutOfMemoryException it shows the
        /// memory total, forces a collection and calls itself again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                ButtonSettings();
                LabelSettings();
                ExcavatorColorListBoxSettings();
            }
            catch (System.OutOfMemoryException err)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                err.ToString();
                AddControlsAndCreateObjects();

            }
        }

        /// <summary>
        /// Draws the current machine mode at the tracking-label offset, in a font scaled to the
        /// screen size.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Both buttons come from the shared factory on mainMenuForm. DisposeAndClose removes the
        /// handlers attached here.
        /// </summary>
        private void ButtonSettings()
        {
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // The highlighted row becomes ChosenItem before its text is stored.
            ExcavatorColorListBox.ChosenItem = ExcavatorColorListBox.SelectedIndex;

            // The row's text is converted with Convert.ToInt32, so each list entry must be a plain
            // integer. Choosing row 2 writes 70 for the current excavator.
            mainMenuForm.ex.Write_DistanceExcavator(mainMenuForm.ex.GetCurrentExcavatorName, Convert.ToInt32(ExcavatorColorListBox.ItemName(ExcavatorColorListBox.SelectedIndex)));

            ZalriViaForm MeasureSettingsForm = new MeasureSettingsForm(mainMenuForm);
            new TellThingsHaveBeenChosenForm(this, MeasureSettingsForm, mainMenuForm, ExcavatorColorListBox.ItemName(ExcavatorColorListBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first, so it takes no input while MeasureSettingsForm opens.
            // Nothing is stored on this path.
            this.Enabled = false;
            new MeasureSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }


        /// <summary>
        /// The list title joins the distance and excavator strings with a space.
        /// </summary>
        private void ExcavatorColorListBoxSettings()
        {

            ExcavatorColorListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_Distance + " " + mainMenuForm.allTextStrings.Machine_Excavator, mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);

            // Rows are added in ascending order, and CheckRightBox depends on it: row 0 is 30, row
            // 1 is 50, row 2 is 70 and row 3 is 100.
            ExcavatorColorListBox.AddItem("30");
            ExcavatorColorListBox.AddItem("50");
            ExcavatorColorListBox.AddItem("70");
            ExcavatorColorListBox.AddItem("100");


            // CheckRightBox must run after the rows exist and before SelectedIndex is copied from
            // ChosenItem.
            CheckRightBox();

            ExcavatorColorListBox.SelectedIndex = (ExcavatorColorListBox.ChosenItem);

        }


        /// <summary>
        /// Reads the stored distance once for each comparison and maps an exact match to its row.
        /// For example, a stored 70 gives ChosenItem 2. A value outside the four leaves ChosenItem
        /// unchanged.
        /// </summary>
        private void CheckRightBox()
        {
            if (mainMenuForm.ex.Read_DistanceExcavator(mainMenuForm.ex.GetCurrentExcavatorName) == 30)
                ExcavatorColorListBox.ChosenItem = 0;
            if (mainMenuForm.ex.Read_DistanceExcavator(mainMenuForm.ex.GetCurrentExcavatorName) == 50)
                ExcavatorColorListBox.ChosenItem = 1;
            if (mainMenuForm.ex.Read_DistanceExcavator(mainMenuForm.ex.GetCurrentExcavatorName) == 70)
                ExcavatorColorListBox.ChosenItem = 2;
            if (mainMenuForm.ex.Read_DistanceExcavator(mainMenuForm.ex.GetCurrentExcavatorName) == 100)
                ExcavatorColorListBox.ChosenItem = 3;

        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only when disposing is true. The base form then
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code written by InitializeComponent() method.
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiggingToleranceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingToleranceForm";
            this.Text = "DiggingToleranceForm";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
