/*
 * Lets the user choose which bucket value to recheck after a wrong measurement in the second
 * bucket test. A one-column list offers front length, bucket calibration and sensor placement,
 * with the constructor's index preselected. The edit button opens the form for the selected entry,
 * and Next opens TellWhatToDoWhenWrongTestFour with the same index; both then close this form. The
 * list is created last in AddControlsAndCreateObjects, and the handlers read its SelectedIndex
 * only when pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Sensor;

namespace TorlaLin.Forms.Troubleshooting.SecondBucketTestWizard
{
    public class WrongMeasurementBucketTestTwoForm : ZalriViaForm
    {
        private PictureBoxButton NextButton;
        private PictureBoxButton SelectButton;
        private OneColumnListBox ValuesToCheckListBox;
        /// <summary>
        /// Index preselected in the list; 0, 1 and 2 match the three entries that ListBoxSettings
        /// adds, in order.
        /// </summary>
        private int iListBoxNumberToSelect;
        private System.ComponentModel.IContainer components;

        public WrongMeasurementBucketTestTwoForm(MainMenuForm mainMenuFormIncoming, int iListBoxNumberToSelctIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // The index must be stored before AddControlsAndCreateObjects, because ListBoxSettings
            // applies it as the list's selection.
            iListBoxNumberToSelect = iListBoxNumberToSelctIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                // The list is built after the buttons, so the handlers attached in ButtonSettings
                // must not fire before this line has run.
                ListBoxSettings();
            }

            catch (OutOfMemoryException OME)
            {
                // On OutOfMemoryException two message boxes report the failure and the managed
                // heap size; a full collection runs and the method recursively restarts the whole
                // setup.
                MessageBox.Show
                    ("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                OME.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Only the machine mode line is painted here; this screen draws no step counter or
        /// instruction text of its own.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Null checks let this run even if setup stopped early. It disposes the buttons, picture
        /// box and list, detaches the two Pressed handlers, repeats the disposals, and
        /// CloseAndDispose comes last.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (ValuesToCheckListBox != null)
            {
                ValuesToCheckListBox.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }

            if (SelectButton != null)
            {
                SelectButton.Pressed -= SelectButton_Pressed;
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }

            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (ValuesToCheckListBox != null)
            {
                ValuesToCheckListBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void ButtonSettings()
        {
            // The Next button comes from GetWizardNextButtonCalculator and the Select button from
            // GetEditButton. BringToFront moves the Select button to the top of the z-order as it
            // stands at that moment.
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;

            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Pressed += SelectButton_Pressed;
            SelectButton.BringToFront();
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled against further presses, and the list's current SelectedIndex
            // is handed on so the next form receives which entry is highlighted.
            Enabled = false;
            TellWhatToDoWhenWrongTestFour TellWhatToDoWhenWrongTestFour =
                new TellWhatToDoWhenWrongTestFour(mainMenuForm, ValuesToCheckListBox.SelectedIndex);
            TellWhatToDoWhenWrongTestFour.Visible = true;
            TellWhatToDoWhenWrongTestFour.Activate();
            DisposeAndClose();
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Cases follow the AddItem order in ListBoxSettings. 0 opens
            // NewBucketWizard_Step3_LengthFrontForm for the current excavator and bucket; 1 opens
            // NewSensorWizard_Step4_CalibrateForm with BucketSensor_BucketCalibration; 2 opens
            // BucketSensorDireclyOnBucketForm tagged with the bucket-test-2 troubleshooting
            // constructor value. Each receives the selected index, and any other index opens
            // nothing while this form still closes.
            switch (ValuesToCheckListBox.SelectedIndex)
            {
                case 0:
                    NewBucketWizard_Step3_LengthFrontForm newBucketWizard_Step3_LengthFrontForm =
                        new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex,
                            mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadCurrentBucket());
                    newBucketWizard_Step3_LengthFrontForm.Visible = true;
                    newBucketWizard_Step3_LengthFrontForm.Activate();
                    break;
                case 1:
                    NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                        new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex,
                            enumTypeOfSensor.BucketSensor_BucketCalibration, false, 4);
                    newSensorWizard_Step4_CalibrateForm.Visible = true;
                    newSensorWizard_Step4_CalibrateForm.Activate();
                    break;
                case 2:
                    BucketSensorDireclyOnBucketForm BucketSensorDireclyOnBucketForm
                        = new BucketSensorDireclyOnBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName,
                            ValuesToCheckListBox.SelectedIndex,
                            BucketSensorDireclyOnBucketForm.enumClassCreatedBy
                                .Constructor6_FromTroubleShootDirectlyOnBucketBucketTest2);
                    BucketSensorDireclyOnBucketForm.Visible = true;
                    BucketSensorDireclyOnBucketForm.Activate();
                    break;
            }

            DisposeAndClose();
        }

        private void ListBoxSettings()
        {
            // Items are added before SelectedIndex is set, so the preselected index refers to an
            // existing entry. Reordering these calls changes which form each case in
            // SelectButton_Pressed opens.
            ValuesToCheckListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.TroubleShoot_ValuesToCheck, "",
                mainMenuForm);

            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_BucketCalibration);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);

            ValuesToCheckListBox.SelectedIndex = iListBoxNumberToSelect;
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        ///  <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // WrongMeasurementBucketTestTwoForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(638, 455);
            Name = "WrongMeasurementBucketTestTwoForm";
            Text = "WrongMeasurementBucketTestTwoForm";
            ResumeLayout(false);
        }

        #endregion
    }
}
