/*
 * Shows a menu of measurement settings in a one-column list and opens the matching settings window
 * when the edit button is pressed. AddControlsAndCreateObjects fills the list in a fixed order,
 * and SelectButton_Pressed maps the selected position back to a window. The order of the AddItem
 * calls and the case numbers must therefore be kept in step. Two entries appear only in GPS mode,
 * which moves the last entry. The back button returns to the preferences window, and
 * DisposeAndClose unhooks the button handlers and disposes the controls before closing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings;
using ZalriViaIOMethods;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging.DiggingSettings;
using TorlaLin.Forms.Digging.DiggingSettings.ExtendableARm;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow
{
    class MeasureSettingsForm : ZalriViaForm
    {
        #region Variables
        /// <summary>
        /// Back returns to the preferences window; Select opens the window for the highlighted list
        /// entry.
        /// </summary>
        PictureBoxButton BackButton, SelectButton;

        /// <summary>
        /// Entry order matters: SelectButton_Pressed picks a window by index 0 to 5, and matches
        /// the extendable arm entry by its text instead.
        /// </summary>
        OneColumnListBox listBox;
        #endregion

        System.ComponentModel.IContainer components;

        #region constructor
        /// <summary>
        /// The controls are built through mainMenuForm, so it must be stored before
        /// AddControlsAndCreateObjects runs.
        /// </summary>
        internal MeasureSettingsForm(
            MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm,
                mainMenuForm);           
           
            //Initiate buttons
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);

            // Indexes 0 to 3 are always present; indexes 4 and 5 exist only in GPS mode.
            listBox = new OneColumnListBox(this, mainMenuForm);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_PartOfPucketTipWindow);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_EnterDiggingGradeTolerance);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_Tolerance);
            listBox.AddItem(mainMenuForm.allTextStrings.Digging_CompensateTilt);

            // In GPS mode the list has seven entries and the extendable arm sits at index 6;
            // otherwise it has five and the arm sits at index 4.
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.gpsOrRegularModeEnum))
            {
                listBox.AddItem(mainMenuForm.allTextStrings.Digging_Distance + " " + mainMenuForm.allTextStrings.Machine_Excavator);
                listBox.AddItem(mainMenuForm.allTextStrings.GPS_XYZShift);
            }

            listBox.AddItem(mainMenuForm.allTextStrings.Machine_ExtendableArm);
            
            // Selecting the first entry keeps SelectedIndex valid when the edit button is pressed
            // before any other choice.
            listBox.SelectedIndex = 0;
        }

        void SelectButton_Pressed(object sender, EventArgs e)
        {            
            // The arm entry is matched by its text before the switch, because outside GPS mode it
            // sits at index 4, which the switch would send to the excavator distance window.
            if (listBox.ItemName(listBox.SelectedIndex) == mainMenuForm.allTextStrings.Machine_ExtendableArm)
            {
                new ExtendableArmForm(mainMenuForm) { Visible = true }.Activate();
                DisposeAndClose();
                return;
            }
            switch (listBox.SelectedIndex)
            {
                case 0:
                    new TorlaLin.Forms.Digging.DiggingSettings.ChangePartOfBucketForm(mainMenuForm, listBox.SelectedIndex) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;
                case 1:
                    // Grade tolerance applies only when the current bucket is of type tilt or
                    // rotortilt; for any other bucket a message form is shown over this one and
                    // this window stays open.
                    if (mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == TypeOfBucketEnum.tilt || mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == TypeOfBucketEnum.rotortilt)
                    {
                        new GradeToleranceForm(mainMenuForm, listBox.SelectedIndex) { Visible = true }.Activate();
                        DisposeAndClose();
                    }
                    else
                    {
                        new TellThingsHaveBeenChosenForm(
                            this,
                            mainMenuForm,
                            mainMenuForm.allTextStrings.Sensor_NoTiltBucketFirstPart,
                            mainMenuForm.allTextStrings.Sensor_NoTiltBucketSecondPart) { Visible = true }.Activate();
                    }
                    break;
                case 2:
                    new DiggingToleranceForm(mainMenuForm, listBox.SelectedIndex) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;
                case 3:
                    new TiltCompensationOnOffForm(mainMenuForm, listBox.SelectedIndex) { Visible = true }.Activate();
                    DisposeAndClose();
                    break;
                // Cases 4 and 5 are reached only in GPS mode, and both open their window without
                // closing this one.
                case 4:
                    new ExcavatorDistanceForm(mainMenuForm, listBox.SelectedIndex) { Visible = true }.Activate();
                    break;
                case 5:
                    // Marks on the shared main form that the XYZ window is being opened from this
                    // menu; the flag is set before that window is constructed.
                    this.mainMenuForm.bFromMeasureSettings = true;

                    new TorlaLin.Forms.Settings.Hardware.XYZSettings.XYZForm(this.mainMenuForm) { Visible = true }.Activate();
                    break;
                default:
                    break;
            }
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            new PreferenceForm(
                    mainMenuForm) { Visible = true }.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Handlers are removed before the buttons are disposed, and each control is null-checked
        /// before use. Removing with a new EventHandler works because delegates compare equal by
        /// target and method.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (this.SelectButton != null)
            {
                this.SelectButton.Pressed -= new EventHandler(this.SelectButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                BackButton.Dispose();
            }

            if (this.SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (this.listBox != null)
            {
                listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "MeasureSettingsForm";
            this.Text = "MeasureSettingsForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
