/*
 * Shows the setup problems that block digging and sends the operator to the form that deals with
 * the chosen one. The constructor receives problem keys and handles the internal-sensor-direction
 * question first. AddControlsAndCreateObjects then either moves straight on toward digging when no
 * keys remain, or lays out the buttons, heading text and list box. GetTextPictureBoxLabels turns
 * each key into a list row, and FixButton_Pressed hands the chosen key to GoToRightWindow, which
 * opens the matching setup form and closes this one. The rows stay index-aligned with
 * sErrorMessages, and bLayOutASNewCompass, worked out before any control is built, switches the
 * form to a single-item compass layout with an OK button.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.SensorDirection;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingSettings;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
using ZalriVia.MainMenu.Settings.BucketSettings.CalibrateBucketBottom;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.MainMenu.Settings.ProgramSettings.Regional.SystemTime;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewNavigationSetup;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Digging;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.SensorDirectionWizard;
using ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine;
#endregion

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    /// <summary>
    /// A full-screen ZalriViaForm holding a list of problem keys. Every path that acts on a key, or
    /// that moves on toward digging, opens another form or starts digging and then closes this one
    /// through DisposeAndClose, so each instance ends as soon as one problem is acted on.
    /// </summary>
    internal class DiggingWarningsForm : ZalriViaForm
    {       
  
        #region private variables
        /// <summary>
        /// Returns to the main menu without acting on any problem; it is created in ButtonSettings
        /// and released in DisposeAndClose.
        /// </summary>
        private PictureBoxButton BackButton;
        /// <summary>
        /// Acts on the selected problem, or confirms the compass message in the compass layout;
        /// ButtonSettings picks an edit or OK look for it, and FixButton_Pressed runs in both
        /// cases.
        /// </summary>
        private PictureBoxButton FixButton;

        private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
        /// <summary>
        /// Shared by the GoToRightWindow branches that add a missing sensor: each writes SensorType
        /// and SensorName into this one object before handing it to the serial-number step, so it
        /// must exist before the Fix button can be pressed, which AddControlsAndCreateObjects
        /// ensures.
        /// </summary>
        private NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;

        /// <summary>
        /// Holds one row per entry of sErrorMessages, in the same order, so SelectedIndex can be
        /// used directly as an index into that array.
        /// </summary>
        private OneColumnListBox ErrorMessagesListBox;
        /// <summary>
        /// Passed on to most wizard forms opened from GoToRightWindow and to the sensor calibration
        /// step; the literal machine-geometry branches and a few others pass an empty string
        /// instead.
        /// </summary>
        private string sDiggingWindowToEnter;
        /// <summary>
        /// Problem keys, not display text: each is compared with the key properties on
        /// mainMenuForm.ex or with literal keys, and GetTextPictureBoxLabels turns it into readable
        /// text. The whole array is replaced when the constructor filters it and when UpdateValues
        /// runs.
        /// </summary>
        private string[] sErrorMessages;

        /// <summary>
        /// Set by taps in the upper and lower right parts of the screen. Neither flag is ever
        /// cleared, so the two taps may come in either order and with other taps between them.
        /// </summary>
        private bool upperRightCornerPushed = false;
        private bool lowerRightCornerPushed = false;
        /// <summary>
        /// True only when the first key is the pitch/roll/compass one, the compass read returns
        /// true and the mode is OneDTwo_Excavator. It turns the Fix button into an OK button,
        /// leaves the list with no selection and draws the new-compass message over the form.
        /// </summary>
        private bool bLayOutASNewCompass = false;

        /// <summary>
        /// Kept for the standard designer pattern; nothing in this class assigns it, so Dispose
        /// always finds it null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
   
        #region initiate form
        /// <summary>
        /// Takes the keys produced by the pre-digging check and the name of the digging window to
        /// continue to. The internal sensor direction question is handled here before any control
        /// exists: when it is the only key it opens its own yes/no form and ends this one; when
        /// other keys come with it, it is removed from the list.
        /// </summary>
        internal DiggingWarningsForm(MainMenuForm mainMenuFormIncoming, string[] sErrorMessagesIncoming, string sDiggingWindowToEnterIncoming) 
        {
            InitializeComponent();

            // Both are stored before the checks below, because the yes/no form and
            // AddControlsAndCreateObjects both read mainMenuForm and the array.
            mainMenuForm = mainMenuFormIncoming;
            sErrorMessages = sErrorMessagesIncoming;

            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            // An empty array, or a single key other than the internal-direction one, passes
            // straight through to AddControlsAndCreateObjects, where an empty array leads toward
            // digging.
            if (sErrorMessages.Length == 1)
            {
                // The key is a literal string here, not a property of mainMenuForm.ex, so it must
                // match the text the pre-digging check produces exactly.
                if (sErrorMessages[0] == @"AskInternalPitchRollSensorDirectionNotCalibrated")
                {
                    CalibrateInternalSensorYesNoForm calibrateInternalSensorYesNoForm = new CalibrateInternalSensorYesNoForm(this.mainMenuForm);
                    calibrateInternalSensorYesNoForm.Visible = true;
                    calibrateInternalSensorYesNoForm.Activate();

                    // The form closes before AddControlsAndCreateObjects would run, so no buttons,
                    // list or tap handler are ever created for this instance.
                    this.DisposeAndClose();

                    // Skips the call at the end of the constructor; without it the already closed
                    // form would go on to build its controls.
                    return;
               }
            }
            else if (sErrorMessages.Length > 1)
            {
                
                // Filter example: {A, AskInternalPitchRollSensorDirectionNotCalibrated, B} becomes
                // {A, B}. If every entry is that key, the result is empty and
                // AddControlsAndCreateObjects takes its no-problem path toward digging.
                List<string> list = new List<string>();
                for (int i = 0; i < sErrorMessages.Length; i++)
                {
                    if (sErrorMessages[i] != @"AskInternalPitchRollSensorDirectionNotCalibrated")
                    {
                        list.Add(sErrorMessages[i]);
                    }
                }
                
                // The array is replaced, so the list rows built later and SelectedIndex in
                // FixButton_Pressed refer to the filtered order.
                sErrorMessages = list.ToArray();


                
            }

            // Runs for every input except the single internal-direction key handled above.
            this.AddControlsAndCreateObjects();
        }

        #region InitializeComponent
        /// <summary>
        /// Sets DPI-based scaling, scrolling and a 638 by 455 client size only; the buttons, text
        /// and list are created and drawn later in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingWarningsForm";
            this.Text = "TellWhichComponentsMissingForm";
            this.ResumeLayout(false);
        }
        #endregion


        #region AddControlsAndCreateObjects
        /// <summary>
        /// Either leaves at once or builds the form. With no keys it decides how to continue toward
        /// digging and closes. Otherwise it applies the standard window settings, works out the
        /// compass layout flag, then creates the buttons, wizard stores, heading text and list in
        /// that order, and finally hooks the corner-tap handler.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                
                // Reached with an empty array from the constructor, including the case where
                // filtering removed every key.
                if (this.sErrorMessages.Length <= 0)
                {
                    // A drill bucket starts digging directly, whatever the machine mode.
                    if (mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == TypeOfBucketEnum.drill)
                    {
                        mainMenuForm.StartRightDiggingFrom(false);
                    }
                    else
                    {

                        // Only the modes listed below are handled; any other mode does nothing
                        // here, and the form still closes at the end of this block.
                        switch (mainMenuForm.gpsOrRegularModeEnum)
                        {
                            
                            case GPS_Or_RegularMode.OneDTwo_Excavator:
                            case GPS_Or_RegularMode.OneDTwoD_BackHoe:

                                // Arguments are evaluated left to right, so
                                // ReturnPath_Verification_And_TroubleShoot(3, ...) has already
                                // written bLengthMeasurement through its out parameter when the
                                // second argument reads it. A true result offers to reuse the
                                // previous digging settings; false sends the operator to the
                                // verification question first.
                                if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                                {
                                    // The yes/no form is made visible and activated while this
                                    // form is closed below, so it takes over the screen.
                                    UsePreviousDiggingSettingsYesNoForm usePreviousDiggingSettingsYesNoForm = new UsePreviousDiggingSettingsYesNoForm(mainMenuForm);
                                    usePreviousDiggingSettingsYesNoForm.Visible = true;
                                    usePreviousDiggingSettingsYesNoForm.Activate();

                                }
                                else
                                {
                                    // Activate is called before Visible here, the reverse of most
                                    // other branches.
                                    VerifyYesNoForm verifyYesNoForm = new VerifyYesNoForm(mainMenuForm);
                                    verifyYesNoForm.Activate();
                                    verifyYesNoForm.Visible = true;
                                }
                                break;
                            // All GPS-based modes skip the verification question and start digging
                            // directly.
                            case GPS_Or_RegularMode.Zaltetro_GPS_Excavator:
                            case GPS_Or_RegularMode.ZalriVia_GPS_Excavator:
                            case GPS_Or_RegularMode.Belrobex_Excavator:
                            case GPS_Or_RegularMode.Demo_GPS_Excavator:
                            case GPS_Or_RegularMode.Wheelloader_GPS:
                            case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                            case GPS_Or_RegularMode.Demo_Doser_GPS:
                            case GPS_Or_RegularMode.Doser_GPS:
                            case GPS_Or_RegularMode.Dredger_GPS:
                            case GPS_Or_RegularMode.Demo_GPS_Dredger:
                            case GPS_Or_RegularMode.HarvesterGPS:
                            case GPS_Or_RegularMode.HarvesterGPSDemo:
                            case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                            case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                            case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                            case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                            case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                            case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                mainMenuForm.StartRightDiggingFrom(false);
                                break;
                            // Modes not listed fall here and nothing is opened, so after the close
                            // below only forms already open remain.
                            default:
                                break;

                        }

                    }


                    // Closes in every empty-array case, and the return keeps the layout code below
                    // from running on the closed form.
                    this.DisposeAndClose();
                    return;

                }//if (sErrorMessages.Length <= 0)




                // Applies the shared window size and look before anything is drawn onto the form.
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                //check for PitchRollCompassSensor
                bool bPitchRollCompassInPlace = false;
                // bPitchRollCompassInPlace starts false and keeps whatever value the read leaves
                // in it through the ref parameter for the current machine.
                this.mainMenuForm.ex.ReadBoolCompassCalibratedOldMethod(this.mainMenuForm.ex.GetCurrentExcavatorName, ref bPitchRollCompassInPlace);

                // Indexing [0] is valid here because the empty case returned above. Only the first
                // key is checked, so the compass layout needs that key at the head of the list.
                if (sErrorMessages[0] == this.mainMenuForm.ex.PitchRollCompassSensorNotCalibrated)
                {

                    // Example: mode OneDTwo_Excavator, first key
                    // PitchRollCompassSensorNotCalibrated and a true read turn the layout on; any
                    // GPS mode, or a false read, keeps the normal list layout.
                    if ((bPitchRollCompassInPlace) && (this.mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.OneDTwo_Excavator))
                    {
                        bLayOutASNewCompass = true;
                    }
                }


                // Must follow the flag calculation, because ButtonSettings chooses between the OK
                // and edit button from bLayOutASNewCompass.
                ButtonSettings();

                // The sensor store must exist before the Fix button can reach the add-sensor
                // branches of GoToRightWindow, which write into it without creating one.
                this.newMachineWizard_TemporaryStore = new NewMachineWizard_TemporaryStore();
                this.newSensorWizard_TemporaryStore = new NewSensorWizard_TemporaryStore();

                // The heading text is drawn first; the compass layout below then draws over the
                // form after it.
                LabelSettings();
                // Fills the list from sErrorMessages; the selection rule used there also reads
                // bLayOutASNewCompass, so this call must come after the flag is set.
                ListBoxSettings();


                // In the compass layout the background picture is drawn again, the new-compass
                // explanation is written across the whole site area after the heading text, and
                // the picture box is refreshed to show the result.
                if (bLayOutASNewCompass)
                {
                    //Forms Updating
                    this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);
                    // The text comes from allTextStrings, so it follows the language the rest of
                    // the menus use.
                    this.mainMenuForm.gmc.drawStringMet.DrawEntireSiteMessage(this.mainMenuForm.allTextStrings.Sensor_ReasonNewCompass, this.Graphics_ZalriViaForm);
                    //Forms Updating End :
                    this.PictureBox_ZalriViaForm.Refresh();
                }


                // The tap handler is attached only on this path, so an instance closed in the
                // empty-array case or by the constructor never listens for corner taps.
                PictureBox_ZalriViaForm.MouseUp += new MouseEventHandler(this.PictureBox_ZalriViaForm_MouseUp);

            }//try
            catch (OutOfMemoryException oOMEx)
            {
                // On OutOfMemoryException the operator is shown the memory in use, the collector
                // and pending finalizers run, and the whole method is called again from the top,
                // so every step above, button and list creation included, runs a second time.
                MessageBox.Show(@"OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show(@"TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();

                // The exception message.
                oOMEx.ToString();
                // Restart this method.
                AddControlsAndCreateObjects();
            }

        }
        #endregion

        #region PictureBox_ZalriViaForm_MouseUp
        // picture box mouse up
        private void PictureBox_ZalriViaForm_MouseUp(object sender, MouseEventArgs e)
        {

            // Each tap sets at most one flag because of the else-if. Example: tap upper right, tap
            // in the middle, tap lower right; after the third tap both flags are true.
            if (UsefulBoolMethods.InUpperRightQuadrantOfScreen(this.mainMenuForm.ComputerScreenResolution, e))
            {
                upperRightCornerPushed = true;
            }
            else if (UsefulBoolMethods.InLowerRightQuadrantOfScreen(this.mainMenuForm.ComputerScreenResolution, e))
            {
                lowerRightCornerPushed = true;
            }

            // Lets the completed corner-tap pair start digging without acting on the compass item,
            // but only for OneDTwo_Excavator with the compass key as the single entry; any other
            // list keeps the taps without effect.
            if ((this.mainMenuForm.gpsOrRegularModeEnum == GPS_Or_RegularMode.OneDTwo_Excavator) && (upperRightCornerPushed) &&
                 (lowerRightCornerPushed) && (sErrorMessages.Length == 1) &&
                 (sErrorMessages[0] == this.mainMenuForm.ex.PitchRollCompassSensorNotCalibrated))
            {
                mainMenuForm.StartRightDiggingFrom(false);
            }

        }
        #endregion

        #region button settings
        /// <summary>
        /// Both buttons come from the shared button helpers on this form, then their Pressed events
        /// are wired to this form's handlers; DisposeAndClose later detaches them.
        /// </summary>
        private void ButtonSettings()
        {
            // In the compass layout the operator confirms a message rather than picking from a
            // list, so the button is an OK button labelled Navigation_OK; otherwise it is the edit
            // button.
            if (bLayOutASNewCompass)
            {
                FixButton = this.mainMenuForm.gmc.buttonMet.GetOKButton(this.mainMenuForm, this, this.mainMenuForm.allTextStrings.Navigation_OK);
            }
            else
            {
                FixButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(this.mainMenuForm, this);
            }

            FixButton.Pressed += new EventHandler(FixButton_Pressed);

           
             // The back button looks the same in both layouts.
             BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this); 
            
            BackButton.Pressed += new EventHandler(BackButton_Pressed);



        }
        #endregion

        #region LabelSettings()
        /// <summary>
        /// Draws text straight onto the form's graphics instead of using label controls, so the
        /// text becomes part of the drawn picture and cannot be updated on its own later.
        /// </summary>
        private void LabelSettings()
        {

            // The machine mode line is placed relative to the form's Location, offset by the
            // tracking-label distances held in graphicParameters.
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            // The heading sits at 50,50 before scaling; AdjustToScreenSize scales both the
            // position and the 24-point font for the current screen.
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_NeedsToBeDoneBeforeDigging, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
               SizeAndLocationClass.AdjustToScreenSize(50f), SizeAndLocationClass.AdjustToScreenSize(50f));
        }
        #endregion   

        #region FixButton_Pressed
        /// <summary>
        /// Acts on one problem at a time: the chosen key goes to GoToRightWindow, which opens the
        /// matching form and closes this one. With no keys left, which can happen after
        /// UpdateValues, it runs the digging settings check and moves on toward digging instead.
        /// </summary>
        private void FixButton_Pressed(object sender, EventArgs e)
        {
            if (sErrorMessages.Length > 0)
            {
                // In the compass layout the list has no selection, so the first key, the compass
                // one, is used instead of SelectedIndex.
                if (bLayOutASNewCompass)
                {
                    GoToRightWindow(sErrorMessages[0]);
                }
                else
                {
                    // SelectedIndex maps straight into sErrorMessages because SetContentsOfListBox
                    // adds exactly one row per key in array order.
                    GoToRightWindow(sErrorMessages[this.ErrorMessagesListBox.SelectedIndex]);
                }
            }
            else
            {

                // Runs the digging settings check before the bucket type and stored settings are
                // read below.
                mainMenuForm.ex.DiggingSettingsCheck();

                if (mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == TypeOfBucketEnum.drill)
                {
                    mainMenuForm.StartRightDiggingFrom(false);
                }
                else
                {
                    // Same left-to-right argument order as in AddControlsAndCreateObjects, but
                    // here a true result starts digging directly instead of asking about previous
                    // settings, and the machine mode is not consulted.
                    if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        mainMenuForm.StartRightDiggingFrom(false);
                    }
                    else
                    {
                        VerifyYesNoForm verifyYesNoForm = new VerifyYesNoForm(mainMenuForm);
                        verifyYesNoForm.Activate();
                        verifyYesNoForm.Visible = true;
                    }
                }


                // Closes in all three outcomes of the empty case; the key-based branches close
                // inside GoToRightWindow instead.
                this.DisposeAndClose();
            }
        }
        #endregion

        #region BackButton_Pressed
        /// <summary>
        /// Leaves without acting on any problem and hands control back to the main menu.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first so no further input reaches it while the main menu is made visible,
            // activated and enabled again.
            this.Enabled = false;
            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
            mainMenuForm.Enabled = true;
            this.DisposeAndClose();
        }
        #endregion

        #region ListBoxSettings
        /// <summary>
        /// Builds the one-column list on this form and fills it; called once from
        /// AddControlsAndCreateObjects, while UpdateValues refills the existing list.
        /// </summary>
        private void ListBoxSettings()
        {
            ErrorMessagesListBox = new OneColumnListBox(this, false, mainMenuForm);
            SetContentsOfListBox();
        }
        #endregion

        /// <summary>
        /// Adds one row per key, in array order, and selects the first row unless the compass
        /// layout is on. Empty input leaves the list empty with no selection.
        /// </summary>
        private void SetContentsOfListBox()
        {

            if (sErrorMessages.Length == 0)
            {
                return;
            }

            if (sErrorMessages.Length > 0)
            {
                foreach (string s in sErrorMessages)
                {
                    // A key with no known text still yields a one-space row, so rows and keys stay
                    // index-aligned.
                    ErrorMessagesListBox.AddItem(GetTextPictureBoxLabels(s));
                }
                // With no selection in the compass layout, FixButton_Pressed reads the first key
                // instead of SelectedIndex.
                if (!bLayOutASNewCompass)
                {
                    ErrorMessagesListBox.SelectedIndex = 0;
                }

            }



        }

        #region InitiateValues
        /// <summary>
        /// Reruns the pre-digging check and rebuilds the list from its result. The new array
        /// replaces sErrorMessages as returned, without the constructor's removal of the
        /// internal-direction key, and bLayOutASNewCompass and the button stay as they were at
        /// construction.
        /// </summary>
        internal override void UpdateValues()
        {

            sErrorMessages = mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm);
            // Clearing before refilling keeps rows aligned with the new array; adding to the old
            // rows would shift every index.
            ErrorMessagesListBox.RemoveAllItems();


            SetContentsOfListBox();

        }
        #endregion      

        #region GoToRightWindow
        /// <summary>
        /// Maps one problem key to the form that deals with it. Branches are tested in order with
        /// string equality and the first match wins; each opens its form, makes it visible,
        /// activates it and then closes this form. A key matching no branch opens nothing and this
        /// form stays open.
        /// </summary>
        private void GoToRightWindow(string sIncomingErrorMessage)
        {
            if (sIncomingErrorMessage == mainMenuForm.ex.NoExcavatorInstalled)
            {
                // A fresh NewMachineWizard_TemporaryStore starts the new machine wizard empty, and
                // the digging window name travels with it.
                NewMachineWizard_Step1_MachineNameForm machineNameForm = new NewMachineWizard_Step1_MachineNameForm(this.mainMenuForm,
                    this.sDiggingWindowToEnter, new NewMachineWizard_TemporaryStore());
                machineNameForm.Visible = true;

           
                machineNameForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoBucketExists)
            {

                // The new bucket is created for the current machine, named by
                // GetCurrentExcavatorName.
                NewBucketWizard_Step1_BucketNameForm bucketNewNameForm = 
                    new NewBucketWizard_Step1_BucketNameForm(this.mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName,this.sDiggingWindowToEnter);
               
                bucketNewNameForm.Visible = true;
                bucketNewNameForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SetDistanceFromBucketBack)
            {
                // The same HeightAlarmLengthForm serves four height-alarm keys; only the prompt
                // text passed in differs.
                HeightAlarmLengthForm heightAlarmLengthForm = new HeightAlarmLengthForm(this.mainMenuForm, this.mainMenuForm.allTextStrings.Machine_HeightDistanceFromBucketHeightAlarm);
                heightAlarmLengthForm.Visible = true;
                heightAlarmLengthForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.HeightAlarmArticBoomLength)
            {
                HeightAlarmLengthForm heightAlarmLengthForm = new HeightAlarmLengthForm(this.mainMenuForm, this.mainMenuForm.allTextStrings.Machine_HeightFromArticBoomHeightAlarm);
                heightAlarmLengthForm.Visible = true;
                heightAlarmLengthForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.HeightAlarmHeightFromArm)
            {
                HeightAlarmLengthForm heightAlarmLengthForm = new HeightAlarmLengthForm(this.mainMenuForm, this.mainMenuForm.allTextStrings.Machine_HeightFromArmHeightAlarm);
                heightAlarmLengthForm.Visible = true;
                heightAlarmLengthForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.HeightAlarmHeight)
            {
                HeightAlarmLengthForm heightAlarmLengthForm = new HeightAlarmLengthForm(this.mainMenuForm, this.mainMenuForm.allTextStrings.Digging_HeightHeightAlarm);
                heightAlarmLengthForm.Visible = true;
                heightAlarmLengthForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.TurnHeightAlarmOff)
            {
                // For this key the form offered is the height alarm on/off choice rather than a
                // length entry.
                HeightAlarmOnOffForm heightAlarmOnOffForm = new HeightAlarmOnOffForm(this.mainMenuForm);
                heightAlarmOnOffForm.Visible = true;
                heightAlarmOnOffForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoWebLengthValue)
            {
                // Bucket length steps open on the current machine and bucket, read from
                // mainMenuForm.ex when the branch runs.
                NewBucketWizard_Step2_LengthWebForm lengthWebForm = new NewBucketWizard_Step2_LengthWebForm(this.mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName,
                    this.mainMenuForm.ex.ReadCurrentBucket(), this.sDiggingWindowToEnter);

                lengthWebForm.Visible = true;
                lengthWebForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoBuFrontLengthValue)
            {
                NewBucketWizard_Step3_LengthFrontForm bucketLengthFrontForm = new NewBucketWizard_Step3_LengthFrontForm(this.mainMenuForm,
                    this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ReadCurrentBucket(), this.sDiggingWindowToEnter);

                bucketLengthFrontForm.Visible = true;
                bucketLengthFrontForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SetLengthBucketTiltToBucketTip)
            {
                LengthBucketTiltToBucketTipForm bucketLengthBucketTiltToBucketTipForm = new LengthBucketTiltToBucketTipForm(this.mainMenuForm,
                    this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ReadCurrentBucket(), this.sDiggingWindowToEnter);

                bucketLengthBucketTiltToBucketTipForm.Visible = true;
                bucketLengthBucketTiltToBucketTipForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SetLengthBucketTiltToBucketBolt)
            {
                LengthBucketTiltToBucketBoltForm bucketLengthBucketTiltToBucketBoltForm = new LengthBucketTiltToBucketBoltForm(this.mainMenuForm,
                    this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ReadCurrentBucket(), this.sDiggingWindowToEnter);

                bucketLengthBucketTiltToBucketBoltForm.Visible = true;
                bucketLengthBucketTiltToBucketBoltForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.PitchRollSensorNotCalibrated)
            {

                // Sensor calibration branches get their form from GoToSensorCalibrateForm, which
                // starts the sensor chain before creating it.
                NewSensorWizard_Step4_CalibrateForm sensorCalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
                sensorCalibrateForm.Visible = true;
                sensorCalibrateForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.PitchRollCompassSensorNotCalibrated)
            {



                // Here and in several later branches, any exception thrown while showing the form
                // is caught and ignored, and this form is still closed afterwards.
                NewSensorWizard_Step4_CalibrateForm sensorCalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
                try
                {
                    sensorCalibrateForm.Visible = true;
                    sensorCalibrateForm.Activate();

                        
                    
                }

                catch 
                {

                }
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == @"InternalPitchRollSensorNotCalibrated")
            {

                
                // The WindowComeFrom value tells the internal sensor form that the digging warning
                // opened it.
                CalibrateInternalSensorForm internalForm = new CalibrateInternalSensorForm(
                    this.mainMenuForm, CalibrateInternalSensorForm.WindowComeFrom.DiggingWarning);

                try
                {
                    internalForm.Visible = true;
                    internalForm.Activate();

                }

                catch
                {

                }
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == @"GNSSLogoFacingNotSet")
            {
                
                // The three GNSS mounting branches pass DiggingWarningSummary and 0 to their
                // forms; the position system branch below passes DiggingWarningWizard instead.
                LogoFacingZalriViaGNSSForm logoFacingZalriViaGNSSForm = new LogoFacingZalriViaGNSSForm(this.mainMenuForm,
                    PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary, 0);
                try
                {
                    logoFacingZalriViaGNSSForm.Visible = true;
                    logoFacingZalriViaGNSSForm.Activate();

                }

                catch
                {

                }

                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == @"GNSSConnectorFacingNotSet")
            {

                ConnectorsFacingZalriViaGNSSForm connectorsFacingZalriViaGNSSForm = new ConnectorsFacingZalriViaGNSSForm(this.mainMenuForm,
                    PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary, 0);
                try
                {
                    connectorsFacingZalriViaGNSSForm.Visible = true;
                    connectorsFacingZalriViaGNSSForm.Activate();

                }

                catch
                {

                }

                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == @"GNSSTemporarilyMounted")
            {
               
                // This branch also hands over the current positionSystemStruct from
                // gpsInformation.
                PermanentlyInstalledBuiltInSensorForm permanentlyInstalledBuiltInSensorForm = 
                    new PermanentlyInstalledBuiltInSensorForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary,
                    0, this.mainMenuForm.gpsInformation.positionSystemStruct);
                try
                {
                    permanentlyInstalledBuiltInSensorForm.Visible = true;
                    permanentlyInstalledBuiltInSensorForm.Activate();

                }

                catch
                {

                }

                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.BoomSensorNotCalibrated)
            {

                NewSensorWizard_Step4_CalibrateForm sensorCalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
                try
                {
                    sensorCalibrateForm.Visible = true;
                    sensorCalibrateForm.Activate();
                }
                catch
                {

                }

                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.TiltBucketSensorNotCalibrated)
            {

                // Tilt bucket calibration goes through the same calibration step as the other
                // sensors, with the key telling that step which problem it came from.
                NewSensorWizard_Step4_CalibrateForm sensorCalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
                sensorCalibrateForm.Visible = true;
                sensorCalibrateForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SetPlacementTiltSensor)
            {
                SensorPlacementTiltForm sensorPlacementTiltForm = new SensorPlacementTiltForm(this.mainMenuForm);                
                sensorPlacementTiltForm.Visible = true;
                sensorPlacementTiltForm.Activate();
                this.DisposeAndClose();
            }


            else if (sIncomingErrorMessage == this.mainMenuForm.ex.ArticBoomSensorNotCalibrated)
            {
                NewSensorWizard_Step4_CalibrateForm sensorCalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
                sensorCalibrateForm.Visible = true;
                sensorCalibrateForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.ArmSensorNotCalibrated)
            {
                NewSensorWizard_Step4_CalibrateForm sensorCalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
                sensorCalibrateForm.Visible = true;
                sensorCalibrateForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.ArmLaserSensorNotCalibrated)
            {
                NewSensorWizard_Step4_CalibrateForm sensorCalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
                sensorCalibrateForm.Visible = true;
                sensorCalibrateForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.ArmLaserLengthsNotSet)
            {
                // Unlike the two single-length arm laser branches below, this one passes its own
                // ArmLaserSensor store to the X position form.
                NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore = new NewSensorWizard_TemporaryStore();
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArmLaserSensor;
                NewSensorWizard_ArmLaserSensorPositionForm_X armLaserSensorPositionForm_X =
                     new NewSensorWizard_ArmLaserSensorPositionForm_X(this.mainMenuForm, newSensorWizard_TemporaryStore, "");


                armLaserSensorPositionForm_X.Visible = true;
                armLaserSensorPositionForm_X.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.FirstArmLaserLengthNotSet)
            {
                NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore = new NewSensorWizard_TemporaryStore();
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArmLaserSensor;
                // This constructor takes only mainMenuForm and an empty string.
                NewSensorWizard_ArmLaserSensorPositionForm_X firstArmLaserSensorPositionForm_X =
                    new NewSensorWizard_ArmLaserSensorPositionForm_X(this.mainMenuForm, "");

                firstArmLaserSensorPositionForm_X.Visible = true;
                firstArmLaserSensorPositionForm_X.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SecondArmLaserLengthNotSet)
            {

                NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore = new NewSensorWizard_TemporaryStore();
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArmLaserSensor;

                NewSensorWizard_ArmLaserSensorPositionForm_Y secondArmLaserSensorPositionForm_Y =
                    new NewSensorWizard_ArmLaserSensorPositionForm_Y(this.mainMenuForm, "");

                secondArmLaserSensorPositionForm_Y.Visible = true;
                secondArmLaserSensorPositionForm_Y.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.ArticArmSensorNotCalibrated)
            {
                NewSensorWizard_Step4_CalibrateForm sensorCalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
                sensorCalibrateForm.Visible = true;
                sensorCalibrateForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.BucketSensorNotCalibrated)
            {
                // Harvester modes use their own bucket sensor calibration form; other modes use
                // the shared sensor calibration step. The same split is repeated for
                // BucketNotCalibrated below.
                if (UsefulBoolMethods.IsHarvester(this.mainMenuForm.gpsOrRegularModeEnum))
                {
                    CalibrateBucketSensorHarvesterForm calibrateBucketSensorHarvesterForm =
                        new CalibrateBucketSensorHarvesterForm(this.mainMenuForm, 
                           CalibrateBucketSensorHarvesterForm.WindowComeFrom.DiggingWarningsForm);
                    calibrateBucketSensorHarvesterForm.Visible = true;
                    calibrateBucketSensorHarvesterForm.Activate();
                    this.DisposeAndClose();
                }
                else
                {
                    NewSensorWizard_Step4_CalibrateForm sensorCalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
                    sensorCalibrateForm.Visible = true;
                    sensorCalibrateForm.Activate();
                    this.DisposeAndClose();
                }            
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoBoomSensorInSystem)
            {
                // The add-sensor branches reuse the field store rather than a new one, writing the
                // sensor type and the name from mainMenuForm.ex before the serial-number step.
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.BoomSensor;
                newSensorWizard_TemporaryStore.SensorName = this.mainMenuForm.ex.BoomSensorString;
                NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber =
                    new NewSensorWizard_SensorSerialNumber(this.mainMenuForm, newSensorWizard_TemporaryStore, "");

                newSensorWizard_SensorSerialNumber.Visible = true;
                newSensorWizard_SensorSerialNumber.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoArticBoomSensorInSystem)
            {
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArticBoomSensor;
                newSensorWizard_TemporaryStore.SensorName = this.mainMenuForm.ex.ArticBoomSensorString;
                NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber =
                    new NewSensorWizard_SensorSerialNumber(this.mainMenuForm, newSensorWizard_TemporaryStore, "");

                newSensorWizard_SensorSerialNumber.Visible = true;
                newSensorWizard_SensorSerialNumber.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoArmSensorInSystem)
            {
                // The arm sensor is added as an arm sensor type, using the arm sensor name.
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArmSensor;
                newSensorWizard_TemporaryStore.SensorName = this.mainMenuForm.ex.ArmSensorString;
                NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber =
                    new NewSensorWizard_SensorSerialNumber(this.mainMenuForm, newSensorWizard_TemporaryStore, "");

                newSensorWizard_SensorSerialNumber.Visible = true;
                newSensorWizard_SensorSerialNumber.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoArticArmSensorInSystem)
            {
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArticArmSensor;
                newSensorWizard_TemporaryStore.SensorName = this.mainMenuForm.ex.ArticArmSensorString;
                NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber =
                    new NewSensorWizard_SensorSerialNumber(this.mainMenuForm, newSensorWizard_TemporaryStore, "");

                newSensorWizard_SensorSerialNumber.Visible = true;
                newSensorWizard_SensorSerialNumber.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoBucketSensorInSystem)
            {
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.BucketSensor;
                newSensorWizard_TemporaryStore.SensorName = this.mainMenuForm.ex.BucketSensorString;
                NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber =
                    new NewSensorWizard_SensorSerialNumber(this.mainMenuForm, newSensorWizard_TemporaryStore, "");

                newSensorWizard_SensorSerialNumber.Visible = true;
                newSensorWizard_SensorSerialNumber.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.BucketNotCalibrated)
            {
                // Same harvester split as BucketSensorNotCalibrated above.
                if (UsefulBoolMethods.IsHarvester(this.mainMenuForm.gpsOrRegularModeEnum))
                {
                    CalibrateBucketSensorHarvesterForm calibrateBucketSensorHarvesterForm =
                        new CalibrateBucketSensorHarvesterForm(this.mainMenuForm,
                           CalibrateBucketSensorHarvesterForm.WindowComeFrom.DiggingWarningsForm);
                    calibrateBucketSensorHarvesterForm.Visible = true;
                    calibrateBucketSensorHarvesterForm.Activate();
                    this.DisposeAndClose();
                }
                else
                {
                    NewSensorWizard_Step4_CalibrateForm sensorCalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
                    sensorCalibrateForm.Visible = true;
                    sensorCalibrateForm.Activate();
                    this.DisposeAndClose();
                }            
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SetLengthBucketSensorAngleBucketTilt)
            {
                NewSensorWizard_Step4_CalibrateForm sensorCalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
                sensorCalibrateForm.Visible = true;
                sensorCalibrateForm.Activate();
                this.DisposeAndClose();
            }


            else if (sIncomingErrorMessage == @"sSetTiltSensorDirectionSet")
            {
                // The tilt bucket sensor direction is set with the animated direction form.
                TiltSensorDirectionWithAnimationForm tiltSensorDirectionWithAnimationForm = 
                    new TiltSensorDirectionWithAnimationForm(this.mainMenuForm, enumTypeOfSensor.TiltBucketSensor);
                tiltSensorDirectionWithAnimationForm.Visible = true;
                tiltSensorDirectionWithAnimationForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SetBucketBottomCalibrated)
            {
                // This overload reads the current bucket for the named machine, unlike the
                // single-argument ReadCurrentBucket used by the bucket wizard branches.
                CalibrateBucketBottomForm calibrateBucketBottomForm =
                    new CalibrateBucketBottomForm(this.mainMenuForm, this.mainMenuForm.ex.ReadCurrentBucket(this.mainMenuForm.ex.GetCurrentExcavatorName));
                calibrateBucketBottomForm.Visible = true;
                calibrateBucketBottomForm.Activate();
                this.DisposeAndClose();                
            }

            else if (sIncomingErrorMessage == @"sBoomOff_ZNotSet")
            {
                // The literal machine-geometry keys open single steps of the new machine wizard,
                // each with false and an empty string rather than sDiggingWindowToEnter.
                NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm boomOffZ = new NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(this.mainMenuForm, false, "");
                boomOffZ.Visible = true;
                boomOffZ.Activate();
                this.DisposeAndClose();
            }
            else if (sIncomingErrorMessage == @"sBoomOff_XNotSet")
            {
                NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm boomOffX = new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(this.mainMenuForm, false, "");
                boomOffX.Visible = true;
                boomOffX.Activate();
                this.DisposeAndClose();
            }
            else if (sIncomingErrorMessage == @"sBoomOff_YNotSet")
            {
                NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm boomOffY = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(this.mainMenuForm, false, "");
                boomOffY.Visible = true;
                boomOffY.Activate();
                this.DisposeAndClose();
            }
            else if (sIncomingErrorMessage == @"sLinkNotSet")
            {
                NewMachineWizard_Step8_TypeLinkLengthForm boomLink = new NewMachineWizard_Step8_TypeLinkLengthForm(this.mainMenuForm, false, "");
                boomLink.Visible = true;
                boomLink.Activate();
                this.DisposeAndClose();
            }
            else if (sIncomingErrorMessage == @"sControl_YNotSet")
            {
                NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm controlY = new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(this.mainMenuForm, false, "");
                controlY.Visible = true;
                controlY.Activate();
                this.DisposeAndClose();
            }
            else if (sIncomingErrorMessage == @"sControl_XNotSet")
            {
                NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm controlX = new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(this.mainMenuForm, false, "");
                controlX.Visible = true;
                controlX.Activate();
                this.DisposeAndClose();
            }
            else if (sIncomingErrorMessage == @"sCtrlNotSet")
            {
                NewMachineWizard_Step5_TypeCtrlLengthForm ctrl = new NewMachineWizard_Step5_TypeCtrlLengthForm(this.mainMenuForm, false, "");
                ctrl.Visible = true;
                ctrl.Activate();
                this.DisposeAndClose();
            }
            else if (sIncomingErrorMessage == @"sWebLengthNotSet")
            {
                // Same form as the NoWebLengthValue branch, but with an empty string in place of
                // the digging window name.
                NewBucketWizard_Step2_LengthWebForm bucketLengthWebForm = new NewBucketWizard_Step2_LengthWebForm(this.mainMenuForm,
                    this.mainMenuForm.ex.GetCurrentExcavatorName, this.mainMenuForm.ex.ReadCurrentBucket(), "");

                bucketLengthWebForm.Visible = true;
                bucketLengthWebForm.Activate();
                this.DisposeAndClose();
            }


            else if (sIncomingErrorMessage == this.mainMenuForm.ex.FirstAntenna1LengthNotSet)
            {

                // For the antenna length forms, true pairs with the Antenna1 keys and false with
                // the Antenna2 keys; GetTextPictureBoxLabels labels them Main and Aux.
                FirstAntennaLengthForm firstAntennaLength = new FirstAntennaLengthForm(this.mainMenuForm,"", true);
                firstAntennaLength.Visible = true;
                firstAntennaLength.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoPositionSystemInstalled)
            {

                // A new PositionSystemStruct(false) starts the position system setup from the
                // brand choice.
                PositionSystemBrandForm positionSystemBrandForm =
                    new PositionSystemBrandForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.DiggingWarningWizard, 0, new PositionSystemStruct(false));


                positionSystemBrandForm.Visible = true;
                positionSystemBrandForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == @"sAskIfAutoDialNtrip")
            {
                // The WindowComeFromLocal value tells the auto-dial form that the digging warning
                // opened it.
                AutoDialGPSForm autoDialGPSForm = new AutoDialGPSForm(this.mainMenuForm,
                    AutoDialGPSForm.WindowComeFromLocal.diggingWarning);
                autoDialGPSForm.Visible = true;
                autoDialGPSForm.Activate();
                this.DisposeAndClose();
            }


            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoCorrectionSetupSet)
            {

                
                // The navigation setup starts at the name step with 0 and true.
                NavigationSetupNameForm navigationSetupNameForm = new NavigationSetupNameForm(this.mainMenuForm, 0, true);

                navigationSetupNameForm.Visible = true;
                navigationSetupNameForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoProjectionSet)
            {

                PredefinedProjectionForm predefinedProjectionForm = new PredefinedProjectionForm(this.mainMenuForm, 0, true);
                predefinedProjectionForm.Visible = true;
                predefinedProjectionForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.DateTimeNotSet)
            {

                SystemTimeForm systemTimeForm = new SystemTimeForm(this.mainMenuForm, SystemTimeForm.ComeFrom.DiggingWarn);
                systemTimeForm.Visible = true;
                systemTimeForm.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.sCoordinateControlledNotSet)
            {
                CoordinateSetsForm coord = new CoordinateSetsForm(mainMenuForm, true);
                coord.Visible = true;
                coord.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.sRotationSensorNotCalibrated)
            {
                // Takes element 0 of GetAllRotationSensors for the current machine, so at least
                // one rotation sensor must exist whenever this key is reported.
                SetDirectionForwardRotationSensorForm setDirectionForwardRotationSensorForm = 
                    new SetDirectionForwardRotationSensorForm(this.mainMenuForm, SetDirectionForwardRotationSensorForm.WindowComeFromEnum.DiggingWarining,
                    this.mainMenuForm.ex.GetAllRotationSensors(this.mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName)[0]);

                setDirectionForwardRotationSensorForm.Visible = true;
                setDirectionForwardRotationSensorForm.Activate();
                this.DisposeAndClose();

            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.sRadiusCheckedNotSet)
            {
                TurnToFindGPSAntennaForm turnToFindGPSAntennaForm = new TurnToFindGPSAntennaForm(this.mainMenuForm, true);
                turnToFindGPSAntennaForm.Visible = true;
                turnToFindGPSAntennaForm.Activate();
                this.DisposeAndClose();

            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.TwoDNotChecked)
            {
                // 2D not yet checked opens the same verification question used when stored digging
                // settings are not verified.
                VerifyYesNoForm verifyYesNoForm = new VerifyYesNoForm(this.mainMenuForm);
                verifyYesNoForm.Visible = true;
                verifyYesNoForm.Activate();
                this.DisposeAndClose();
            }


            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SecondAntenna1LengthNotSet)
            {

                SecondAntennaLengthForm secondAntennaLength = new SecondAntennaLengthForm(this.mainMenuForm, "", true);
                secondAntennaLength.Visible = true;
                secondAntennaLength.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.ThirdAntenna1LengthNotSet)
            {

                ThirdAntennaLengthForm thirdAntennaLength =
                    new ThirdAntennaLengthForm(this.mainMenuForm, "",true);
                thirdAntennaLength.Visible = true;
                thirdAntennaLength.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.FirstAntenna2LengthNotSet)
            {

                FirstAntennaLengthForm firstAntennaLength = new FirstAntennaLengthForm(this.mainMenuForm, "", false);
                firstAntennaLength.Visible = true;
                firstAntennaLength.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SecondAntenna2LengthNotSet)
            {

                SecondAntennaLengthForm secondAntennaLength = new SecondAntennaLengthForm(this.mainMenuForm, "", false);
                secondAntennaLength.Visible = true;
                secondAntennaLength.Activate();
                this.DisposeAndClose();
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.ThirdAntenna2LengthNotSet)
            {

                ThirdAntennaLengthForm thirdAntennaLength =
                    new ThirdAntennaLengthForm(this.mainMenuForm, "", false);
                thirdAntennaLength.Visible = true;
                thirdAntennaLength.Activate();
                this.DisposeAndClose();
            }           
        }

 
        /// <summary>
        /// Starts the sensor chain through serialPortSupervisor, then builds the calibration step
        /// with the problem key, the digging window name and false. The caller makes the form
        /// visible and closes this one, so the chain is already running when the form appears.
        /// </summary>
        private NewSensorWizard_Step4_CalibrateForm GoToSensorCalibrateForm(string sIncomingErrorMessage)
        {

            this.mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN();
            
            NewSensorWizard_Step4_CalibrateForm sensorCalibrateForm = 
                new NewSensorWizard_Step4_CalibrateForm(this.mainMenuForm, sIncomingErrorMessage, this.sDiggingWindowToEnter, false);
            return sensorCalibrateForm;
        }


        #endregion

        #region GetTextPictureBoxLabels
        /// <summary>
        /// Gets the list text for an error message.
        /// </summary>
        /// <param name="sIncomingErrorMessage">Error message key.</param>
        private string GetTextPictureBoxLabels(string sIncomingErrorMessage)
        {
            // Each key yields one row text; NoExcavatorInstalled depends on the machine mode, and
            // so do the two pitch/roll keys.
            if (sIncomingErrorMessage == mainMenuForm.ex.NoExcavatorInstalled)
            {                

                // Example: Doser_GPS gives Navigation_New + " " + Machine_Doser, while the
                // back-tool doser modes use Machine_DrainPlow. Excavator modes, OneDTwo_Excavator
                // included, and any unlisted mode get the fixed no-excavator message.
                switch (mainMenuForm.gpsOrRegularModeEnum)
                {
                    case GPS_Or_RegularMode.OneDTwo_Excavator:
                    case GPS_Or_RegularMode.Zaltetro_GPS_Excavator:
                    case GPS_Or_RegularMode.ZalriVia_GPS_Excavator:
                    case GPS_Or_RegularMode.Belrobex_Excavator:
                    case GPS_Or_RegularMode.Demo_GPS_Excavator:
                    {
                        return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoExcavatorInstalled;
                    }
                    case GPS_Or_RegularMode.Wheelloader_GPS:
                    case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                    {
                        return this.mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_WheelLoader;
                    }
                    case GPS_Or_RegularMode.Dredger_GPS:
                    case GPS_Or_RegularMode.Demo_GPS_Dredger:
                    {
                        return this.mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_Dredger;
                    }
                    case GPS_Or_RegularMode.HarvesterGPS:
                    case GPS_Or_RegularMode.HarvesterGPSDemo:
                    {
                        return this.mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_Harvester;
                    }
                    case GPS_Or_RegularMode.Demo_Doser_GPS:
                    case GPS_Or_RegularMode.Doser_GPS:
                    case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                    case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                    {
                        return this.mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_Doser;
                    }
                    case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                    case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                    case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                    case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    { 
                        return this.mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_DrainPlow;
                    }

                    // Any mode not listed falls back to the excavator text.
                    default:
                    {
                        return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoExcavatorInstalled;
                    }
                }

     
            }



            else if (sIncomingErrorMessage == this.mainMenuForm.ex.BucketNotCalibrated)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_sBucketNotCalibrated;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoExcavatorDataExists)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoExcavatorDataExists;
            }

            else if (sIncomingErrorMessage == @"sBoomOff_ZNotSet")
            {
                return this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z;
            }
            else if (sIncomingErrorMessage == @"sBoomOff_XNotSet")
            {
                return this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_X;
            }
            else if (sIncomingErrorMessage == @"sBoomOff_YNotSet")
            {
                return this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
            }
            else if (sIncomingErrorMessage == @"sLinkNotSet")
            {
                return this.mainMenuForm.allTextStrings.Machine_LengthLink;
            }
            else if (sIncomingErrorMessage == @"sControl_YNotSet")
            {
                return this.mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm;
            }
            else if (sIncomingErrorMessage == @"sControl_XNotSet")
            {
                return this.mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm;
            }
            else if (sIncomingErrorMessage == @"sCtrlNotSet")
            {
                return this.mainMenuForm.allTextStrings.Machine_LengthCtrl;
            }
            else if (sIncomingErrorMessage == @"sWebLengthNotSet")
            {
                return this.mainMenuForm.allTextStrings.Bucket_LengthWeb;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoBucketDataExists)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoBucketDataExists;

            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoBucketExists)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoBucketExists;
            }
            else if (sIncomingErrorMessage == this.mainMenuForm.ex.TurnHeightAlarmOff)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_TurnHeightAlarmOff;
            }
            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SetDistanceFromBucketBack)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetDistanceFromBucketBack;
            }
            else if (sIncomingErrorMessage == this.mainMenuForm.ex.HeightAlarmHeight)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetHeightHeightAlarm;
            }
            else if (sIncomingErrorMessage == this.mainMenuForm.ex.HeightAlarmArticBoomLength)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetHeightFromArticBoomHeightAlarm;
            }
            else if (sIncomingErrorMessage == this.mainMenuForm.ex.HeightAlarmFirstBoomLength)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetFirstBoomLengthHeightAlarm;
            }
            else if (sIncomingErrorMessage == this.mainMenuForm.ex.HeightAlarmSecondBoomLength)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetSecondBoomLengthHeightAlarm;
            }
            else if (sIncomingErrorMessage == this.mainMenuForm.ex.HeightAlarmHeightFromArm)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetHeightFromArmHeightAlarm;
            }
            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SetLengthBucketTiltToBucketBolt)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetLengthBucketTiltToBucketBolt;
            }
            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SetLengthBucketTiltToBucketTip)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetLengthBucketTiltToBucketTip;
            }

            else if (sIncomingErrorMessage == @"sSetTiltSensorDirectionSet")
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_TiltSensorDirection;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SetLengthBucketSensorAngleBucketTilt)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_BucketSensorAngleBucketTilt;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SetBucketBottomCalibrated)
            {
                return mainMenuForm.allTextStrings.Bucket_BucketBottomCalibrated;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.PitchRollSensorNotCalibrated)
            {
                // For wheel loader, doser, dredger and drain plow modes the pitch/roll keys show
                // the arm sensor text instead of the pitch/roll text.
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(this.mainMenuForm.gpsOrRegularModeEnum))
                {
                    return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_ArmSensorNotCalibrated;
                }
                else
                {
                    return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_PitchRollSensorNotCalibrated;                
                }
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.PitchRollCompassSensorNotCalibrated)
            {
                if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(this.mainMenuForm.gpsOrRegularModeEnum))
                {
                    return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_ArmSensorNotCalibrated;
                }
                else
                {
                    return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_PitchRollCompassSensorNotCalibrated;
                }
            }

            else if (sIncomingErrorMessage == @"AskInternalPitchRollSensorDirectionNotCalibrated")
            {
                // If this key reaches the list, for example through UpdateValues, it is shown as a
                // question.
                return this.mainMenuForm.allTextStrings.Sensor_CalibrateDirectionPR + "?";
            }

            else if (sIncomingErrorMessage == @"InternalPitchRollSensorNotCalibrated")
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_PitchRollCompassSensorNotCalibrated;
            }

            else if (sIncomingErrorMessage == @"GNSSLogoFacingNotSet")
            {
                return this.mainMenuForm.allTextStrings.GNSS_GreenLidDirection;
            }

            else if (sIncomingErrorMessage == @"GNSSConnectorFacingNotSet")
            {
                return this.mainMenuForm.allTextStrings.GNSS_ConnectorsDirection;
            }

            else if (sIncomingErrorMessage == @"GNSSTemporarilyMounted")
            {
                return this.mainMenuForm.allTextStrings.Sensor_Fixed;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.BoomSensorNotCalibrated)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_BoomSensorNotCalibrated;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.TiltBucketSensorNotCalibrated)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_TiltBucketSensorNotCalibrated;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SetPlacementTiltSensor)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_TiltBucketSensorPlacementNotSet;
            }


            else if (sIncomingErrorMessage == this.mainMenuForm.ex.ArticBoomSensorNotCalibrated)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_ArticBoomSensorNotCalibrated;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.ArmSensorNotCalibrated ||
                     sIncomingErrorMessage == this.mainMenuForm.ex.ArmLaserSensorNotCalibrated)
            {
                // Arm and arm laser calibration share one text, while GoToRightWindow keeps them
                // as separate branches.
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_ArmSensorNotCalibrated;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.ArmLaserLengthsNotSet)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_ArmLaserLengthsNotSet;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.FirstArmLaserLengthNotSet)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_FirstArmLaserLengthNotSet;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SecondArmLaserLengthNotSet)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_SecondArmLaserLengthNotSet;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.ArticArmSensorNotCalibrated)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_ArticArmSensorNotCalibrated;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.BucketSensorNotCalibrated)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_BucketSensorNotCalibrated;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoBoomSensorInSystem)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoBoomSensorInSystem;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoArticBoomSensorInSystem)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoArticBoomSensorInSystem;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoArmSensorInSystem)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoArmSensorInSystem;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoArticArmSensorInSystem)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoArticArmSensorInSystem;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoBucketSensorInSystem)
            {
                return this.mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoBucketSensorInSystem;
            }


            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoProjectionSet)
            {
                return this.mainMenuForm.allTextStrings.GPS_Projection;
            }

            else if (sIncomingErrorMessage == @"sAskIfAutoDialNtrip")
            {
                return this.mainMenuForm.allTextStrings.GPS_AutoDial;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoPositionSystemInstalled)
            {
                return this.mainMenuForm.allTextStrings.GPS_NoPositionSystemInstalled;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.NoCorrectionSetupSet)
            {
                return this.mainMenuForm.allTextStrings.GPS_NoCorrectionSetupSet;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.TwoDNotChecked)
            {
                return this.mainMenuForm.allTextStrings.Digging_TroubleShoot + " 2D";
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.DateTimeNotSet)
            {
                return this.mainMenuForm.allTextStrings.GPS_DateTimeNotSet;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.sRadiusCheckedNotSet)
            {
                return this.mainMenuForm.allTextStrings.GPS_CheckRadiusToSlewCenter;
            }
            else if (sIncomingErrorMessage == this.mainMenuForm.ex.sCoordinateControlledNotSet)
            {
                return this.mainMenuForm.allTextStrings.GPS_CheckCoordinatesWithAntenna;
            }


            else if (sIncomingErrorMessage == this.mainMenuForm.ex.sRotationSensorNotCalibrated)
            {
                // The rotation text is joined from two translated parts with a space.
                return this.mainMenuForm.allTextStrings.Sensor_Calibrate + " " + this.mainMenuForm.allTextStrings.Sensor_CutterHeadRotation;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.FirstAntenna1LengthNotSet)
            {
                // The Main and Aux words are literal English, joined with the translated antenna
                // and axis texts.
                return mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SecondAntenna1LengthNotSet)
            {
                return mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.ThirdAntenna1LengthNotSet)
            {
                return mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.FirstAntenna2LengthNotSet)
            {
                return this.mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.SecondAntenna2LengthNotSet)
            {
                return this.mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + this.mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS;
            }

            else if (sIncomingErrorMessage == this.mainMenuForm.ex.ThirdAntenna2LengthNotSet)
            {
                return mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS;
            }
            else
            {
                // An unknown key still returns a one-space row instead of nothing, so the list
                // keeps one row per key.
                return " ";
            }


        }
        #endregion
        
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the picture box, both buttons and the list, detaches the button handlers, and
        /// finally closes and disposes the form through UseFulDisposeMethods. Every step checks for
        /// null, because the constructor can close the form before any button or list exists, and
        /// the empty-array path closes before ButtonSettings runs.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                
                PictureBox_ZalriViaForm.Dispose();

            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (FixButton != null)
            {
                FixButton.Dispose();
            }
            if (ErrorMessagesListBox != null)
            {
                ErrorMessagesListBox.Dispose();
            }

            // Removing with a new EventHandler works because delegates compare equal when they
            // point to the same method on the same object.
            if (FixButton != null)
            {
                FixButton.Pressed -= new EventHandler(FixButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (FixButton != null)
            {
                FixButton.Dispose();
            }
            if (ErrorMessagesListBox != null)
            {
                ErrorMessagesListBox.Dispose();
            }

            // The form itself is closed and disposed last, after its parts.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Standard dispose override: releases the designer container when disposing, then hands
        /// over to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
