/*
 * Lets the user choose one of three pitch and roll stability rows for the current name and stores
 * the choice as a PitchRollFilter. AddControlsAndCreateObjects builds the Back and Use buttons and
 * a three-row list, then selects the row that matches the stored filter. UseButton_Pressed writes
 * the filter for the selected row, pushes it with SetVariationAndFilterConstants and shows a
 * confirmation that names the row. Back opens AdvancedSensorSettingsForm and then tears this form
 * down.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorlaLin.Forms.Sensor.VariationCalibration
{
    public class PitchRollAverageSettingsForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private PictureBoxButton UseButton;
        private OneColumnListBox listbox;



        /// <summary>
        /// Window settings are applied here, ahead of AddControlsAndCreateObjects, so the memory
        /// retry inside that method does not apply them again.
        /// </summary>
        public PitchRollAverageSettingsForm(Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The handlers are detached from Back and Use before CloseAndDispose closes and disposes
        /// the form itself.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null) { BackButton.Dispose(); }
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (listbox != null) { listbox.Dispose(); }

            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(BackButton_Pressed); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (UseButton != null) { UseButton.Pressed -= new System.EventHandler(UseButton_Pressed); }
            if (UseButton != null) { UseButton.Dispose(); }
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
            if (listbox != null) { listbox.Dispose(); }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// The whole build sits inside a try, so an OutOfMemoryException can be answered with a
        /// garbage collection and a fresh attempt.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                ButtonSettings();
                UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
                UseButton.Pressed += new System.EventHandler(UseButton_Pressed);
                LabelSettings();

                listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Sensor_PitchRoll + " " + mainMenuForm.allTextStrings.Sensor_Stability, "", mainMenuForm);
                listbox.AddItem(mainMenuForm.allTextStrings.Sensor_Minimum);
                listbox.AddItem(mainMenuForm.allTextStrings.Sensor_Medium);
                listbox.AddItem(mainMenuForm.allTextStrings.Sensor_Maximum);

                // Row order runs opposite to the enum names. Row 0, added with the Sensor_Minimum
                // text, pairs with PitchRollFilter.maximum, and row 2, added with the
                // Sensor_Maximum text, pairs with minimum. UseButton_Pressed uses the same
                // pairing, so change both together. Any other stored value assigns neither
                // SelectedIndex nor ChosenItem.
                switch (mainMenuForm.ex.ReadPitchRollFilter(mainMenuForm.ex.GetCurrentExcavatorName))
                {
                    case Enums.PitchRollFilter.maximum:
                        listbox.SelectedIndex = 0;
                        listbox.ChosenItem = 0;
                        break;
                    case Enums.PitchRollFilter.medium:
                        listbox.SelectedIndex = 1;
                        listbox.ChosenItem = 1;
                        break;
                    case Enums.PitchRollFilter.minimum:
                        listbox.SelectedIndex = 2;
                        listbox.ChosenItem = 2;
                        break;
                }


            }
            catch (System.OutOfMemoryException outOfMemEx)
            {
                // Shows two message boxes, the second with the GC.GetTotalMemory reading taken
                // before collection. It then forces a collection, waits for finalizers and calls
                // this method again; each further OutOfMemoryException repeats the cycle.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                outOfMemEx.ToString();
                AddControlsAndCreateObjects();
            }
        }


        /// <summary>
        /// Disables the form, writes the filter for the selected row, marks that row as ChosenItem,
        /// pushes the constants and shows the row name with the Navigation_Choose text. A
        /// SelectedIndex outside 0 to 2 writes nothing, but ChosenItem and the confirmation still
        /// use it.
        /// </summary>
        private void UseButton_Pressed(object sender, System.EventArgs e)
        {
            Enabled = false;

            switch (listbox.SelectedIndex)
            {
                case 0:
                    mainMenuForm.ex.WritePitchRollFilter(mainMenuForm.ex.GetCurrentExcavatorName, Enums.PitchRollFilter.maximum);
                    break;
                case 1:
                    mainMenuForm.ex.WritePitchRollFilter(mainMenuForm.ex.GetCurrentExcavatorName, Enums.PitchRollFilter.medium);
                    break;
                case 2:
                    mainMenuForm.ex.WritePitchRollFilter(mainMenuForm.ex.GetCurrentExcavatorName, Enums.PitchRollFilter.minimum);
                    break;
            }

            listbox.ChosenItem = listbox.SelectedIndex;
            mainMenuForm.serialPortSupervisor.SetVariationAndFilterConstants();
            new TellThingsHaveBeenChosenForm(this, mainMenuForm, listbox.ItemName(listbox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// A call made off the UI thread is re-run through Invoke. An ObjectDisposedException from
        /// a form that is already disposed is logged, and the press is dropped.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            if (InvokeRequired)
            {
                try
                {
                    this.Invoke((System.Windows.Forms.MethodInvoker)delegate
                    {
                        this.BackButton_Pressed(sender, e);
                    });
                }
                catch (System.ObjectDisposedException ex)
                {
                    ZalriVia.Common.Logging.ExceptionLogger.LogToFile(ex);
                }
                return;
            }

            // Passes a fixed index of 0 to AdvancedSensorSettingsForm, and shows it before this
            // form is torn down.
            new TorlaLin.Forms.Sensor.AdvancedSettings.AdvancedSensorSettingsForm(mainMenuForm, 0) { Visible = true }.Activate();
            DisposeAndClose();

        }

        /// <summary>
        /// Draws the current machine mode text straight onto the form's graphics. The text is
        /// offset from the form's Location by the tracking label distances and uses a font scaled
        /// to the screen.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), NewGraphicClasses.SizeAndLocationClass.AdjustToScreenSize(NewGraphicClasses.FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer cleanup: components is disposed only when disposing is true.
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
            // PitchRollAverageSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "PitchRollAverageSettingsForm";
            this.Text = "PitchRollAverageSettingsForm";
            this.ResumeLayout(false);

        }
        #endregion

    }


}
