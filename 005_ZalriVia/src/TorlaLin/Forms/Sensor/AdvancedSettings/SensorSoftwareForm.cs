/*
 * Shows a yes/no list with at most one row, whether sensor data is logged, and writes the choice
 * back to the main menu form when Back is pressed. The list is built from the stored software
 * settings and the current LogSensorData flag. Back copies the row value, sets the flag that marks
 * this setting as changed here, reopens the advanced sensor settings with row 3 highlighted and
 * disposes this form. Back may be raised off the UI thread, so it first re-runs itself on the
 * form's thread.
 */
using System;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Enums;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.Common.Logging;

namespace TorlaLin.Forms.Sensor.AdvancedSettings
{
    public class SensorSoftwareForm : ZalriViaForm
    {
        #region members

        private Controls.PictureBoxButton BackButton;

        /// <summary>
        /// Holds the On/Off rows built in ShowYesNoListBoxSettings and read back in
        /// BackButton_Pressed.
        /// </summary>
        private YesNoTabelClass yesNoLabelClass;

        /// <summary>
        /// Filled by ReadSensorSoftwareSettings; only its length is checked here.
        /// </summary>
        bool[] bSensorSoftwareChecks;

        private System.ComponentModel.IContainer components;

        #endregion Members

        #region Constructor and method AddControlsAndCreateObjects()

        public SensorSoftwareForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Label, yes/no list and button are created in that order; on OutOfMemoryException it
        /// reports memory, frees the picture box and button, collects garbage and calls itself
        /// again.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                LabelSettings();
                ShowYesNoListBoxSettings();
                ButtonSettings();
            }
            #region catch (OutOfMemoryException err)

            catch (OutOfMemoryException err)
            {
                MessageBox.Show("OutOfMemoryException! Attempting to collect garbage and " +
                    "restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" +
                    GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                if (BackButton != null) { BackButton.Dispose(); }

                GC.Collect();
                GC.WaitForPendingFinalizers();

                err.ToString();

                AddControlsAndCreateObjects();
            }

            #endregion catch (OutOfMemoryException err)
        }

        #endregion Constructor and method AddControlsAndCreateObjects()

        #region DisposeAndClose

        /// <summary>
        /// Also disposes the yes/no list before the shared helper closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (yesNoLabelClass != null) { yesNoLabelClass.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion DisposeAndClose

        #region LabelSettings, ShowYesNoListBoxSettings and ButtonSettings

        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        /// <summary>
        /// The logging row is added only when the stored settings hold exactly three flags;
        /// otherwise the list is drawn with no rows.
        /// </summary>
        private void ShowYesNoListBoxSettings()
        {
            yesNoLabelClass = new YesNoTabelClass(this, "",
                mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);

            mainMenuForm.ex.ReadSensorSoftwareSettings(out bSensorSoftwareChecks);

            if (bSensorSoftwareChecks.GetLength(0) == 3)
            {
                yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Sensor_LogSensorData, mainMenuForm.LogSensorData);
            }

            yesNoLabelClass.DrawListBox();
        }
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        #endregion LabelSettings, ShowYesNoListBoxSettings and ButtonSettings

        #region BackButton_Pressed

        /// <summary>
        /// When called from another thread the handler re-runs itself through Invoke and returns;
        /// if the form is already disposed the exception is logged and nothing else happens.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new MethodInvoker(() => { BackButton_Pressed(sender, e); }));
                    return;
                }
                catch (ObjectDisposedException objEx)
                {
                    ExceptionLogger.LogToFile(objEx);
                    return;
                }
            }


            // LogSensorData is assigned once per row, so the last row's value is kept; with the
            // single logging row that is the chosen value, and with no rows LogSensorData stays
            // unchanged.
            for (int i = 0; i < yesNoLabelClass.NumberOfItems; i++)
            {
                mainMenuForm.LogSensorData = yesNoLabelClass.ReturnItemBool(i);
            }

            // Set on every Back press, even when the list had no rows to read.
            mainMenuForm.bLogSensorDataInSoftwareSettings = true;

            // Index 3 is within the 0 to 4 range the advanced form restores, so its row 3 is
            // highlighted on return.
            AdvancedSensorSettingsForm AdvancedSensorSettingsForm_ = new AdvancedSensorSettingsForm(mainMenuForm, 3);

            AdvancedSensorSettingsForm_.Visible = true;
            AdvancedSensorSettingsForm_.Activate();

            DisposeAndClose();
        }

        #endregion BackButton_Pressed

        #region Dispose and InitializeComponent

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SensorSoftwareForm";
            this.Text = "SensorSoftwareForm";
            this.ResumeLayout(false);
        }

        #endregion Dispose and InitializeComponent
    }
}
