/*
 * Lets the user choose which stored value to check after a wrong test-three measurement. The
 * choices are link length, bucket web length and bucket sensor placement, listed in that order in
 * a one-column list. The constructor's index picks the preselected row. Edit (SelectButton) opens
 * the settings form that matches the selected row and passes the row index along. Next opens
 * TellWhatToDoWhenWrongTestThree with the selected index. Both handlers finish by disposing this
 * window.
 */
#region NameSpaces
using System;
using System.Drawing;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Forms.MainMenu;
#endregion

namespace TorlaLin.Forms.Troubleshooting.FirstBucketTestWizard
{
    /// <summary>
    /// Navigation depends on the list's SelectedIndex, which both button handlers read at press
    /// time.
    /// </summary>
    public class WrongMeasurementTest3Form : ZalriViaForm
    {
        #region Public Properties
        #endregion Public Properties

        #region Private Fields
        /// <summary>
        /// Created with GetWizardNextButtonCalculator and leads to TellWhatToDoWhenWrongTestThree.
        /// </summary>
        private Controls.PictureBoxButton NextButton;
        /// <summary>
        /// Created with GetEditButton; its handler opens the form for the selected value.
        /// </summary>
        private Controls.PictureBoxButton SelectButton;
        /// <summary>
        /// Created last in setup, in ListBoxSettings, after the buttons and the mode text.
        /// </summary>
        private OneColumnListBox ValuesToCheckListBox;
        //-----------------------------------------------
        private int  iListBoxNumberToSelect;
        //-----------------------------------------------
        private System.ComponentModel.IContainer components;
        #endregion Private Fields

        #region Constructor
        /// <summary>
        /// The incoming index is stored before AddControlsAndCreateObjects, because ListBoxSettings
        /// reads it to set the initial selection. WrongCalculationsBecauseOfValuesTestThreeForm
        /// passes 0.
        /// </summary>
        public WrongMeasurementTest3Form(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, int iListBoxNumberToSelctIncoming)
        {
             //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            //------------------------------------------------------------
            mainMenuForm = mainMenuFormIncoming;
            // Expected to match a row index from ListBoxSettings, 0 to 2.
            iListBoxNumberToSelect = iListBoxNumberToSelctIncoming;
            //------------------------------------------------------------
            AddControlsAndCreateObjects();
            //------------------------------------------------------------
        }

        /// <summary>
        /// The list box is built last, after the window settings, buttons and mode text, so its
        /// selection is set once the form is otherwise complete.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            //-------------------------------------------
            try
            {
                // Window settings are applied before any control is created on the form.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
                ListBoxSettings();
            }
            catch (OutOfMemoryException ex)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                //Clean up unused graphics objects, such acquired by Label.Font etc...
                //Does not prevent "OutOfMemoryException" from ever happning again.
                GC.Collect();
                // In this page's retry path, the collection runs without disposing the picture box
                // first.
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
            //-------------------------------------------
        }
        #endregion Constructor

        #region Private Methods
        #region
        /// <summary>
        /// Draws only the machine mode; the list box carries the TroubleShoot_ValuesToCheck text.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }
        #endregion
        #endregion Private Methods
        #region Public Methods
        #region
        //-------------------------------------------
        public override void DisposeAndClose()
        {
            // Releases both buttons, the picture box and the list, detaches the two handlers, then
            // closes through CloseAndDispose. Each step checks for null.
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
            //--------------------------------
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
            {
                if (ValuesToCheckListBox != null)
                {
                    ValuesToCheckListBox.Dispose();
                }
//--------------------------------
            }
            // The form is closed last, after all its controls have been handled.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region
        /// <summary>
        /// Both buttons come from gmc.buttonMet with this form as parent; their handlers are
        /// removed again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;
            //------------------------------------------------------------
            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Pressed += SelectButton_Pressed;
            // Raises the Edit button above the controls already on the form at this point in
            // setup.
            SelectButton.BringToFront();
        }
        #endregion

        #region
        /// <summary>
        /// The form is disabled first so that a second press cannot open another page.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            //-------------------------------------------
            TellWhatToDoWhenWrongTestThree tellWhatToDoWhenWrongTestThree = new TellWhatToDoWhenWrongTestThree(mainMenuForm, ValuesToCheckListBox.SelectedIndex);
            // The index is read from the list as it stands at press time, so a row changed by the
            // user overrides the constructor's preselection.
            tellWhatToDoWhenWrongTestThree.Visible = true;
            tellWhatToDoWhenWrongTestThree.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Each row maps to one settings form, and the row index is passed on to that form.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            switch (ValuesToCheckListBox.SelectedIndex)
            {
                // Row 0, link length: opens step 8 of the new-machine wizard for the current
                // excavator.
                case 0:
                    NewMachineWizard_Step8_TypeLinkLengthForm typeLinkLengthForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName);
                    typeLinkLengthForm.Visible = true;
                    typeLinkLengthForm.Activate();
                    break;
                //---------------------------
                case 1:
                    // Row 1, bucket web length: opens step 2 of the new-bucket wizard, which also
                    // receives the bucket returned by ReadCurrentBucket.
                    NewBucketWizard_Step2_LengthWebForm lengthWebForm = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, ValuesToCheckListBox.SelectedIndex, mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadCurrentBucket());
                    lengthWebForm.Visible = true;
                    lengthWebForm.Activate();
                    break;
                //---------------------------
                case 2:
                    // Row 2, sensor placement: opens the direct-on-bucket sensor form. The
                    // enumClassCreatedBy value tells that form it was opened from this
                    // troubleshooting path.
                    BucketSensorDireclyOnBucketForm bucketSensorDireclyOnBucketForm = new BucketSensorDireclyOnBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, ValuesToCheckListBox.SelectedIndex, BucketSensorDireclyOnBucketForm.enumClassCreatedBy.Constructor6_FromTroubleShootDirectlyOnBucketBucketTest1);
                    bucketSensorDireclyOnBucketForm.Visible = true;
                    bucketSensorDireclyOnBucketForm.Activate();
                    break;
                //---------------------------
            }
            // The chosen settings form is shown before this window is disposed.
            DisposeAndClose();
        }

        /// <summary>
        /// The order of AddItem fixes the indexes used in SelectButton_Pressed and passed on: 0 is
        /// link length, 1 is web length, 2 is sensor placement. Adding a row in the middle would
        /// shift every case below it.
        /// </summary>
        private void ListBoxSettings()
        {
            ValuesToCheckListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.TroubleShoot_ValuesToCheck, "", mainMenuForm);
            //--------------------------------
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Machine_LengthLink);
            // Must stay second to match case 1 in SelectButton_Pressed.
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthWebWLength);
            // Must stay third to match case 2 in SelectButton_Pressed.
            ValuesToCheckListBox.AddItem(mainMenuForm.allTextStrings.Digging_BucketSensorPlacement);
            //--------------------------------
            ValuesToCheckListBox.SelectedIndex = iListBoxNumberToSelect;
//--------------------------------
        }
        #endregion
        #endregion Public Methods

        #region Designer
        /// <summary>
        /// Standard designer disposal of the components container, then the base form.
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
        /// Designer defaults of 638 by 455 at 96 DPI; SetStandardWindowSettings applies the rest at
        /// setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "WrongMeasurementTest3Form";
            this.Text = "WrongMeasurementTest3Form";
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
