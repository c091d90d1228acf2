/*
 * A wizard step that lists two values to check after a wrong boom measurement, boom length and
 * boom calibration, with the row given to the constructor already selected. The edit button opens
 * the editor for the selected row and passes the index along. Next opens
 * TellWhatToDoWhenWrongTestTwo with the current index, and that form's Back button reopens this
 * one with the same index, so the selection survives the round trip. Every path shows the next
 * form and then closes this one through DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Sensor;
using TorlaLin.Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard;
using ZalriVia;

namespace TorlaLin.Forms.Troubleshooting.ArticBoom_AB_BB_TestWizard
{
    public class WrongMeasurementArticBoom_AB_BB_TestForm : ZalriViaForm
    {
        #region Private Fields
        private PictureBoxButton NextButton;
        private PictureBoxButton SelectButton;
        private OneColumnListBox ValuesToCheckListBox;
        /// <summary>
        /// Used as the list's starting selection. Because items are added length first, a value of
        /// 1 selects the calibration row.
        /// </summary>
        private Int32 iListBoxNumberToSelect;
        private IContainer components;
        #endregion Private Fields

        #region Constructors
        public WrongMeasurementArticBoom_AB_BB_TestForm(MainMenu.MainMenuForm mainMenuFormIncoming, Int32 iListBoxNumberToSelctIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iListBoxNumberToSelect = iListBoxNumberToSelctIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// The OutOfMemoryException handling matches the other wizard step: two message boxes, a
        /// full collection with finalizers, then a fresh call to this method. ListBoxSettings runs
        /// last, after the buttons and the mode label.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                ListBoxSettings();
            }
            catch (OutOfMemoryException OutMemoryEx)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                GC.Collect();
                GC.WaitForPendingFinalizers();

                OutMemoryEx.ToString();

                AddControlsAndCreateObjects();
            }
        }
        /// <summary>
        /// Only the machine mode line is drawn; the list box carries the rest of the content.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }
        /// <summary>
        /// Null checks cover controls that setup never created. The list box is released along with
        /// the buttons and the picture box before CloseAndDispose closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (NextButton != null)
                NextButton.Dispose();
            if (SelectButton != null)
                SelectButton.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (ValuesToCheckListBox != null)
                ValuesToCheckListBox.Dispose();
            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            if (SelectButton != null)
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);

            if (NextButton != null)
                NextButton.Dispose();
            if (SelectButton != null)
                SelectButton.Dispose();
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (ValuesToCheckListBox != null)
                ValuesToCheckListBox.Dispose();

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion Public Methods

        #region Private Methods
        private void ButtonSettings()
        {
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
            // Moving the edit button to the front of the z-order keeps it on top where it overlaps
            // other controls on the form.
            SelectButton.BringToFront();
        }
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            // The current selection goes forward so the next step can return it when Back is
            // pressed.
            new TellWhatToDoWhenWrongTestTwo(mainMenuForm, ValuesToCheckListBox.SelectedIndex)
            {
                Visible = true
            }.Activate();

            DisposeAndClose();
        }
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // Index 0 opens the boom length form with the current machine name; index 1 opens
            // calibration for BoomSensor. Any other index, such as -1 with nothing selected,
            // matches no case and opens nothing, but DisposeAndClose still runs below.
            switch (ValuesToCheckListBox.SelectedIndex)
            {
                case 0:
                    new Settings.MachineSettings.NewMachine.NewMachineWizard_Step3a_TypeBoomLengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName)
                    {
                        Visible = true
                    }.Activate();
                    break;

                case 1:
                    // Opens calibration for the boom sensor; test number 5 brings the calibration back here.
                    new Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, enumTypeOfSensor.BoomSensor, false, 5)
                    {
                        Visible = true
                    }.Activate();
                    break;
            }
            DisposeAndClose();
        }
        /// <summary>
        /// Items must be added before SelectedIndex is set so the index points at an existing row:
        /// 0 is boom length, 1 is boom calibration.
        /// </summary>
        private void ListBoxSettings()
        {
            ValuesToCheckListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.TroubleShoot_ValuesToCheck, "", mainMenuForm);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthBoom);
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.TroubleShoot_BoomCalibration);
            ValuesToCheckListBox.SelectedIndex = iListBoxNumberToSelect;
        }
        #endregion

        #region Designer
        /// <summary>
        /// Only the designer components container is released here; the list box and buttons are
        /// released in DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "WrongMeasurementTest1Form";
            this.Text = "WrongMeasurementTest1Form";
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
