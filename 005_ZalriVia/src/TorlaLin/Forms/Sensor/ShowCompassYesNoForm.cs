/*
 * A one-item on/off screen for whether the current machine uses a compass. The constructor stores
 * the main menu form, applies the standard window settings and then builds the back button, the
 * mode label and the yes/no list, in that order. The list starts from ReadCompassIncluded.
 * Pressing back saves the choice through WriteUseCompass for the current excavator, opens
 * EnterSensorForm with the same sensor type, and then disposes this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using netDxf;
using netDxf.Entities;
using netDxf.Tables;

using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;
using Pen = System.Drawing.Pen;
using System.Management;

using ZalriVia.Data.RemoteStorage;
using ZalriVia.Data.LocalStorage;

namespace TorlaLin.Forms.Sensor
{
    public class ShowCompassYesNoForm : ZalriViaForm
    {
        #region Coding parameters

        #endregion

        #region Coding part

        #region Constructor

        /// <summary>
        /// mainMenuForm must be assigned before AddControlsAndCreateObjects runs, because every
        /// builder method reads it.
        /// </summary>
        public ShowCompassYesNoForm(MainMenuForm mainMenuFormIncoming, enumTypeOfSensor TypeOfSensorIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            TypeOfSensor = TypeOfSensorIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();

        }
        #endregion


        #region Dispose and close

        /// <summary>
        /// Releases the back button, the background picture box and the yes/no list, and detaches
        /// the Pressed handler. CloseAndDispose then closes the form itself.
        /// </summary>
        public override void DisposeAndClose()
        {
            //-----------picture boxes-------------
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (yesNoLabelClass != null)
            {
                yesNoLabelClass.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (yesNoLabelClass != null)
            {
                yesNoLabelClass.Dispose();
            }

            // This runs last, after all owned controls have been released.
            UseFulDisposeMethods.CloseAndDispose(this);

        }
        #endregion


        #region AddControlsAndCreateObjects

        /// <summary>
        /// Adds controls and creates all objects.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // On OutOfMemoryException it shows two message boxes, forces a full collection, waits
            // for finalizers and then calls itself to rebuild every control from the start.
            try
            {

                //Buttons
                ButtonSettings();

                //Lables
                LabelSettings();

                //ListBoxes
                ShowYesNoListBoxSettings();

            }
            catch (OutOfMemoryException eA)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                eA.ToString();
                this.AddControlsAndCreateObjects();
            }
        }



        /// <summary>
        /// Creates all Buttons
        /// </summary>
        private void ButtonSettings()
        {
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first blocks further input while the setting is saved and the
            // next form is opened.
            this.Enabled = false;

            bool bPitchAndRollOn_CanBeRead = false;
            bool bHasCompass_CanBeRead = false;
            float fCompassCalibrationValue_CanBeRead = 0f;
            float fPitchOffsetFromArmY_CanBeRead = 0f;
            bool bPitchAndRollCanBeReadFromTransmitter_CanBeRead = false;
            float fCompassOkWhenRollTwoIsWithin180DegreesFromWorldX_CanBeRead = 0f;
            float fCompassOkWhenRollTwoIsWithin135DegreesFromWorldX_CanBeRead = 0f;
            float fCompassOkWhenRollTwoIsWithin90DegreesFromWorldX_CanBeRead = 0f;
            float fCompassOkWhenRollTwoIsWithin45DegreesFromWorldX_CanBeRead = 0f;
            string sNameOfTransmitter_CanBeRead = "";            

            {
                // Fills the local variables through ref with the pitch, roll and compass settings
                // stored for the current machine.
                mainMenuForm.ex.ReadPitchRollCompassSensorValues(
                    mainMenuForm.ex.GetCurrentExcavatorName,
                    ref
                    bPitchAndRollOn_CanBeRead,
                    ref
                    bHasCompass_CanBeRead,
                    ref
                    fCompassCalibrationValue_CanBeRead,
                    ref
                    fPitchOffsetFromArmY_CanBeRead,
                    ref
                    bPitchAndRollCanBeReadFromTransmitter_CanBeRead,
                    ref
                    fCompassOkWhenRollTwoIsWithin180DegreesFromWorldX_CanBeRead,
                    ref
                    fCompassOkWhenRollTwoIsWithin135DegreesFromWorldX_CanBeRead,
                    ref
                    fCompassOkWhenRollTwoIsWithin90DegreesFromWorldX_CanBeRead,
                    ref
                    fCompassOkWhenRollTwoIsWithin45DegreesFromWorldX_CanBeRead,
                    ref
                    sNameOfTransmitter_CanBeRead);
            }

            // The list holds a single item, added in ShowYesNoListBoxSettings, so only index 0 is
            // written.
            for (Int32 i = 0; i < yesNoLabelClass.NumberOfItems; i++)
            {
                if (i == 0)
                {
                    // bool.Parse accepts the "True"/"False" text produced by a bool's ToString.
                    // Any other text would throw FormatException.
                    mainMenuForm.ex.WriteUseCompass(mainMenuForm.ex.GetCurrentExcavatorName, bool.Parse(yesNoLabelClass.ReturnItemBool(0).ToString()));
                }

            }

            // The next form is created and activated before this one is torn down, so the user
            // returns to sensor entry for the same sensor type.
            new EnterSensor.EnterSensorForm(mainMenuForm, TypeOfSensor) { Visible = true }.Activate();
             this.DisposeAndClose();
        }


        private void ShowYesNoListBoxSettings()
        {
            // The list is created with an empty title, and the Digging_On and Digging_Off texts
            // label its two states.
            yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);

            // The item's starting state is the stored compass setting, so leaving without changes
            // writes the same value back.
            yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Sensor_Compass, mainMenuForm.ex.ReadCompassIncluded());


            yesNoLabelClass.DrawListBox();
        }


        private void LabelSettings()
        {
            // Draws the current machine mode as text on the form's graphics. It uses a
            // screen-scaled regular font and the tracking-label offsets added to the form's
            // location.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

        }







        #endregion

        #endregion

        #region Logical Variables

        private YesNoTabelClass yesNoLabelClass = null;

        private PictureBoxButton BackButton;
        /// <summary>
        /// Passed on unchanged to EnterSensorForm when the user goes back.
        /// </summary>
        private enumTypeOfSensor TypeOfSensor;
        #endregion

        #region Disposal of variables

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are released here; the custom controls are released
            // in DisposeAndClose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ShowCompassYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ShowCompassYesNoForm";
            this.Text = "ShowCompassYesNoForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
