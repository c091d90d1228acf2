/*
 * Shows the stored measurements of one bucket in a two-column list and opens the matching editor
 * form for the row the user picks. The constructor stores the main form and bucket name and reads
 * the bucket type. It then calls AddControlsAndCreateObjects, which creates the buttons, decides
 * from the system's sensor names whether calibration is possible, draws the mode label and fills
 * the list. The row labels depend on the selected machine mode, but every row's value comes from
 * the same per-bucket reads. Changing the selection hides the edit button on the calibration row
 * when calibration is not possible. Edit first makes an automatic backup, then opens the form for
 * the selected row index and closes this form; Back returns to QuickChangeBucketForm.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Management;
using System.Deployment;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Net.NetworkInformation;

using TorlaLin.Enums;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Settings;
using TorlaLin.Forms.Settings.MachineSettings;
using TorlaLin.Forms.Settings.BucketSettings;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket.TiltForms;


using TorlaLin.Forms.Sensor.NewSensorWizard;

using ZalriVia.Presentation.Components;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;


using ZalriVia;
using ZalriVia.Data;



using TorlaLin.Controls;
using ZalriVia.Data.LocalStorage;
using ZalriVia.Data.RemoteStorage;
using System.Linq;

#endregion

namespace TorlaLin.Forms.Settings.BucketSettings.EnterBucket
{
    public class AdjustAbleButtonSettingsForm : ZalriViaForm
    {
        #region Declarations

        #region "Helping" variables

        /// <summary>
        /// Name of the bucket whose values are listed; every read here and every editor form opened
        /// from here is keyed by it.
        /// </summary>
        string
        sNameOfSelectedBucket;

        /// <summary>
        /// Read once in the constructor. A drill bucket limits the list to its first row, and a
        /// tilt bucket can add the tilt-to-tip row.
        /// </summary>
        TypeOfBucketEnum typeOfBucket;

        /// <summary>
        /// Set to true only when the system has a bucket sensor, an arm or arm laser sensor, and a
        /// boom sensor; while false, the edit button is hidden on the calibration row.
        /// </summary>
        bool bucketCanBeCalibrated = false;

        #endregion

        #region Objects

        /// <summary>
        /// Back returns to the quick bucket change form; Select is the edit button that opens the
        /// editor for the highlighted row.
        /// </summary>
        TorlaLin.Controls.PictureBoxButton
        SelectButton,
        BackButton;

        /// <summary>
        /// The row indexes are what SelectButton_Pressed switches on: 0 is front length or height,
        /// 1 is width, 2 is the calibrated flag and 3 is the tilt-to-tip length.
        /// </summary>
        TorlaLin.DrawingClasses.GraphicClasses.TwoColumnListBox
        listBox;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #endregion

        #region class specific methods


        #region Constructor, Dispose e.g.

        /// <summary>
        /// The bucket type has to be read before AddControlsAndCreateObjects runs, because filling
        /// the list tests it to decide which rows exist.
        /// </summary>
        public AdjustAbleButtonSettingsForm(
            MainMenu.MainMenuForm mainMenuFormIncoming,
            string sNameOfSelectedBucketIncoming)
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sNameOfSelectedBucket = sNameOfSelectedBucketIncoming;

            typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(sNameOfSelectedBucket);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The order is window settings, buttons, sensor check, label, then list, so the edit
        /// button and the calibration flag already exist by the time the list can raise selection
        /// changes.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {

            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                string[] stringArray = mainMenuForm.ex.GetAllSensorNamesSystem();

                // The three sensor tests are nested, so all must pass: for example, bucket, arm
                // laser and boom sensors give true, while bucket and boom sensors without any arm
                // sensor leave the flag false.
                if (stringArray.Contains(mainMenuForm.ex.BucketSensorString))
                {
                    if (stringArray.Contains(mainMenuForm.ex.ArmLaserSensorString) ||
                        stringArray.Contains(mainMenuForm.ex.ArmSensorString))
                    {
                        if (stringArray.Contains(mainMenuForm.ex.BoomSensorString))
                        {
                            bucketCanBeCalibrated = true;
                        }
                    }
                }

                LabelSettings();

                ListBoxSettings();
            }
            //sometimes due to lack of memory bitmaps can't be drawn
            //apparently the .net fx 2.0 does have garbage collector that works in this case
            catch (System.OutOfMemoryException error)
            {
                // On low memory it shows two messages, disposes the picture box and both buttons,
                // forces a collection, waits for finalizers, and then runs this whole method again
                // from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                PictureBox_ZalriViaForm.Dispose();
                BackButton.Dispose();
                SelectButton.Dispose();

                GC.Collect();
                // Wait for all finalizers to run
                GC.WaitForPendingFinalizers();

                error.ToString();

                //restart method
                AddControlsAndCreateObjects();
            }

        }

        /// <summary>
        /// Called by every navigation handler after the next form is shown. It releases the picture
        /// box, both buttons and the list, detaches the button handlers, and ends with
        /// UseFulDisposeMethods.CloseAndDispose; each step checks for null first.
        /// </summary>
        public override void DisposeAndClose()
        {

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (SelectButton != null)
            {
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            //disposing and setting to null
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Constructor, Dispose e.g.

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AdjustAbleButtonSettingsForm";
            this.Text = "AdjustAbleButtonSettingsForm";
            this.ResumeLayout(false);
        }

        #endregion

        #region Methods

        private void LabelSettings()
        {
            // Draws the current machine mode text directly onto the form's graphics, offset from
            // the form's location by the tracking-label distances.
            Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        private void ListBoxSettings()
        {
            // In dredger mode the list title uses the cutter-head text; every other mode uses the
            // bucket-details text, each followed by the bucket name.
            if (this.mainMenuForm.SelectedMode.IsDredger())
            {
                listBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Bucket_CutterHead + " " + this.sNameOfSelectedBucket, "", this.mainMenuForm);
            }
            else
            {
                listBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Bucket_BucketDetails + " " + this.sNameOfSelectedBucket, "", this.mainMenuForm);
            }

            SetContentsOfListBox();
        }

        /// <summary>
        /// Builds the rows in a fixed order so that their indexes match the cases in
        /// SelectButton_Pressed, then selects row 0.
        /// </summary>
        private void SetContentsOfListBox()
        {
            // Only the label of the first row depends on the mode: both doser modes show blade
            // height, dredger shows digging height and all others show front length. The value is
            // always ReadBuFrontLength with the length unit appended.
            if (this.mainMenuForm.SelectedMode.IsDoserWithAntennasOnBlade())
            {
                this.listBox.AddItem(this.mainMenuForm.allTextStrings.Bucket_BladeHeight);
                this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadBuFrontLength(this.sNameOfSelectedBucket).ToString().ReturnStringWithThreeDecimals() + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            }
            else if (this.mainMenuForm.SelectedMode.IsDoserWithAntennaOnBackTool())
            {
                this.listBox.AddItem(this.mainMenuForm.allTextStrings.Bucket_BladeHeight);
                this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadBuFrontLength(this.sNameOfSelectedBucket).ToString().ReturnStringWithThreeDecimals() + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            }
            else if (this.mainMenuForm.SelectedMode.IsDredger())
            {
                this.listBox.AddItem(this.mainMenuForm.allTextStrings.Digging_Height);
                this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadBuFrontLength(this.sNameOfSelectedBucket).ToString().ReturnStringWithThreeDecimals() + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            }
            else
            {
                this.listBox.AddItem(this.mainMenuForm.allTextStrings.Bucket_LengthFront);
                this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadBuFrontLength(this.sNameOfSelectedBucket).ToString().ReturnStringWithThreeDecimals() + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            }

            // A drill bucket gets only the first row, so for drills the edit switch can only reach
            // case 0 and the calibration row never exists.
            if (this.typeOfBucket != TypeOfBucketEnum.drill)
            {
                if (this.mainMenuForm.SelectedMode.IsDoserWithAntennasOnBlade())
                {
                    this.listBox.AddItem(this.mainMenuForm.allTextStrings.Bucket_BladeWidth);
                    this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadBuWidthLength(this.sNameOfSelectedBucket).ToString().ReturnStringWithThreeDecimals() + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                }
                else if (this.mainMenuForm.SelectedMode.IsDoserWithAntennaOnBackTool())
                {
                    this.listBox.AddItem(this.mainMenuForm.allTextStrings.Bucket_BladeWidth);
                    this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadBuWidthLength(this.sNameOfSelectedBucket).ToString().ReturnStringWithThreeDecimals() + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                }
                else if (this.mainMenuForm.SelectedMode.IsDredger())
                {
                    this.listBox.AddItem(this.mainMenuForm.allTextStrings.Digging_Width);
                    this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadBuWidthLength(this.sNameOfSelectedBucket).ToString().ReturnStringWithThreeDecimals() + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                }
                else
                {
                    this.listBox.AddItem(this.mainMenuForm.allTextStrings.Bucket_LengthWidth);
                    this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadBuWidthLength(this.sNameOfSelectedBucket).ToString().ReturnStringWithThreeDecimals() + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                }

                // When present, the calibrated row is always index 2; its value shows yes or no
                // from ReadBoolBucketCalibrated.
                this.listBox.AddItem(this.mainMenuForm.allTextStrings.Sensor_Calibrated);

                if (this.mainMenuForm.ex.ReadBoolBucketCalibrated(this.sNameOfSelectedBucket))
                {
                    listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                }
                else
                {
                    listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                }

                // The tilt-to-tip row, index 3, is added only when a tilt sensor is included and
                // this bucket is of the tilt type.
                if (this.mainMenuForm.ex.ReadTiltSensorIncluded() && this.typeOfBucket == TypeOfBucketEnum.tilt)
                {
                    this.listBox.AddItem(this.mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength);

                    float fValue = this.mainMenuForm.ex.ReadLengthBucketTiltToBucketTip(this.sNameOfSelectedBucket);

                    // A read value of exactly -10000 is shown as an empty cell instead of a
                    // formatted length.
                    if (fValue == -10000)
                    {
                        this.listBox.AddItemSecondColum("");
                    }
                    else
                    {
                        this.listBox.AddItemSecondColum(fValue.ToString().ReturnStringWithThreeDecimals() + this.mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                    }
                }
            }

            // The handler is attached after row 0 is selected, so this first selection does not
            // run it, and the edit button stays visible for row 0.
            listBox.SelectedIndex = 0;

            listBox.SelectedIndexChanged += new System.EventHandler(listBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Only index 2, the calibration row, can hide the edit button, and only while
        /// bucketCanBeCalibrated is false; any other row shows it again.
        /// </summary>
        private void listBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (listBox.SelectedIndex == 2 && !bucketCanBeCalibrated)
            {
                SelectButton.Visible = false;
            }
            else
            {
                SelectButton.Visible = true;
            }
        }

        /// <summary>
        /// Both buttons come from shared button factories; their Pressed handlers are detached
        /// again in DisposeAndClose.
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SelectButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first ignores further input while the next form is built.
            this.Enabled = false;

            //just to make sure the form with the dynamic bucket picture information
            //does not offer the get angle button after the user comes back from
            //this form where the sensors on and off are shown
            mainMenuForm.iSelectedIndexThatCountsBucket = 0;

            // The next form is shown and activated before this one is disposed, so there is always
            // a visible form.
            QuickChangeBucketForm showDrawingTypeMessageForm =
            new QuickChangeBucketForm(mainMenuForm);

            showDrawingTypeMessageForm.Visible = true;

            showDrawingTypeMessageForm.Activate();

            DisposeAndClose();
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // The backup and the change flag are written before any row is handled, so they are
            // done on every press of Edit, whichever editor opens.
            BackupManager.CreateBackup("Auto");
            mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);

            switch (listBox.SelectedIndex)
            {
                case 0:
                    NewBucketWizard_Step3_LengthFrontForm newBucketWizard_Step3_LengthFrontForm =
                    new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName, sNameOfSelectedBucket);
                    newBucketWizard_Step3_LengthFrontForm.Visible = true;
                    newBucketWizard_Step3_LengthFrontForm.Activate();
                    DisposeAndClose();
                    break;
                case 1:
                    NewBucketWizard_Step4_WidthForm newBucketWizard_Step4_WidthForm =
                    new NewBucketWizard_Step4_WidthForm(mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName, sNameOfSelectedBucket);
                    newBucketWizard_Step4_WidthForm.Visible = true;
                    newBucketWizard_Step4_WidthForm.Activate();
                    DisposeAndClose();
                    break;
                case 2:
                    // The directly-on-bucket calibration variant is used only when the static
                    // option allows it and the stored bucket sensor placement equals the
                    // directly-on-bucket value; otherwise the regular bucket calibration variant
                    // is used.
                    if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket &&
                        (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true)
                         == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket))
                    {
                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                        new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.mainMenuForm.ex.GetCurrentExcavatorName, sNameOfSelectedBucket);
                        newSensorWizard_Step4_CalibrateForm.Visible = true;
                        newSensorWizard_Step4_CalibrateForm.Activate();
                    }
                    else
                    {
                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm =
                        new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, this.mainMenuForm.ex.GetCurrentExcavatorName, sNameOfSelectedBucket);
                        newSensorWizard_Step4_CalibrateForm.Visible = true;
                        newSensorWizard_Step4_CalibrateForm.Activate();
                    }
                    DisposeAndClose();
                    break;
                // Case 3 is reachable only when the tilt-to-tip row was added to the list.
                case 3:
                    LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTipForm =
                    new LengthBucketTiltToBucketTipForm(mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName, sNameOfSelectedBucket);
                    lengthBucketTiltToBucketTipForm.Visible = true;
                    lengthBucketTiltToBucketTipForm.Activate();
                    DisposeAndClose();
                    break;
            }

        }

        #endregion Methods

        #endregion class specific methods

    }
}// namespace TorlaLin
