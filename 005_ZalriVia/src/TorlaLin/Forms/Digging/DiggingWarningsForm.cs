/*
 * Lists the setup problems that a settings check reports before digging and sends the operator to
 * the form that fixes the chosen one. The constructor takes an array of problem keys, answers a
 * lone pitch/roll direction question with a yes/no form, and removes that question from longer
 * lists. AddControlsAndCreateObjects then either starts digging straight away when no keys are
 * left, or draws labels, fills the list box with one row per key and wires the Fix and Back
 * buttons. FixButton_Pressed passes the selected key to GoToRightWindow, which opens the matching
 * form and closes this one. Keys are compared both with members of mainMenuForm.ex and with
 * literal strings, so GoToRightWindow and GetTextPictureBoxLabels have to keep the same set of
 * keys.
 */
#region Using_Directives
using ZalriVia;
using ZalriVia.Forms.Settings.Hardware.GPS;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Sensor;
using TorlaLin.Forms.GNSS;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using TorlaLin.Forms.Settings.BucketSettings.CalibrateBucketBottom;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket.TiltForms;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Settings.Hardware.GPS.Lengths;
using TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NewNavigationSetup;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.Forms.Sensor;
using TorlaLin.Forms.Sensor.BuiltInSensor;
using TorlaLin.Forms.Sensor.CalibrationForms;
using TorlaLin.Forms.Sensor.ExternalSensors.RoationSensors;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using TorlaLin.Forms.Troubleshooting.SensorDirectionWizard;
using TorlaLin.Forms.Verification;
using TorlaLin.Forms.Verification.VerifyGPSAntenna;
using TorlaLin.Forms.Digging.DiggingSettings.HeightAlarm;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Settings.MachineSettings;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewNavigationSetup;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using CalibrateInternalSensorForm = TorlaLin.Forms.Sensor.BuiltInSensor.CalibrateInternalSensorForm;
using ZalriVia.GraphicClasses.VariousForms;
#endregion

namespace TorlaLin.Forms.Digging
{

	/// <summary>
	/// Has two modes of use: an empty key array means there is nothing to fix, so the form starts
	/// digging or asks a follow-up question and closes at once; a non-empty array shows the warning
	/// list and waits for Fix or Back.
	/// </summary>
	public class DiggingWarningsForm : ZalriViaForm
	{

		#region Declaration_Of_Variables_And_Controls

		/// <summary>
		/// Created in ButtonSettings only when there are keys to show, so it stays null on the
		/// empty-list path and on the single-question path.
		/// </summary>
		Controls.PictureBoxButton BackButton;
		/// <summary>
		/// Shows as an OK button in the new-compass layout and as an edit button otherwise; both
		/// kinds go to FixButton_Pressed.
		/// </summary>
		Controls.PictureBoxButton FixButton;
		private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
		/// <summary>
		/// Shared store that the No...SensorInSystem branches of GoToRightWindow fill with a sensor
		/// type and name before handing it to the serial-number form. It is created only in the
		/// non-empty branch of AddControlsAndCreateObjects, which is also the only path that
		/// creates the Fix button that reaches those branches.
		/// </summary>
		private NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;

		/// <summary>
		/// Holds one row per entry of sErrorMessages, in the same order, so a selected row index
		/// can be used directly as an index into sErrorMessages.
		/// </summary>
		private OneColumnListBox ErrorMessagesListBox;
		/// <summary>
		/// Passed unchanged to many of the wizard and calibration forms opened from
		/// GoToRightWindow, along with the operator's route onward.
		/// </summary>
		private string sDiggingWindowToEnter;
		/// <summary>
		/// Problem keys currently shown. The constructor may replace it with a filtered copy, and
		/// UpdateValues replaces it with the result of a fresh settings check.
		/// </summary>
		private string[] sErrorMessages;
		/// <summary>
		/// Set by the MouseUp handler and never cleared, so a corner tap counts for the rest of
		/// this form's life even if the other corner is tapped much later.
		/// </summary>
		private bool upperRightCornerPushed;
		private bool lowerRightCornerPushed;
		/// <summary>
		/// True only when the first key is PitchRollCompassSensorNotCalibrated, the compass was
		/// calibrated by the old method and the mode is Excavator2D. It switches to an OK button,
		/// skips the default list selection, draws the background and site message, and makes Fix
		/// act on the first key.
		/// </summary>
		private bool bLayOutASNewCompass;


		#endregion


		#region Declaration_Of_Variables_And_Controls

		private System.ComponentModel.IContainer components;

		#endregion


		/// <summary>
		/// Keys arrive already computed by the caller; the form only filters them and builds the
		/// screen from them. InitializeComponent runs first so the designer settings are in place
		/// before any drawing.
		/// </summary>
		public DiggingWarningsForm(MainMenu.MainMenuForm mainMenuFormIncoming, string[] sErrorMessagesIncoming, string sDiggingWindowToEnterIncoming)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// mainMenuForm has to be set before AddControlsAndCreateObjects, because every later
			// step reads mode, text strings, drawing helpers and settings through it.
			this.mainMenuForm = mainMenuFormIncoming;
			sErrorMessages = sErrorMessagesIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            // With exactly one key and that key being the direction question, no list is shown:
            // the yes/no calibration form opens and this form closes. Any other single key falls
            // through to the normal list path.
            if (sErrorMessages.Length == 1)
            {
                if (sErrorMessages[0] == "AskpublicPitchRollSensorDirectionNotCalibrated")
                {
                    CalibrateInternalSensorYesNoForm calibrateInternalSensorYesNoForm = new CalibrateInternalSensorYesNoForm(mainMenuForm);
                    calibrateInternalSensorYesNoForm.Visible = true;
                    calibrateInternalSensorYesNoForm.Activate();
                    // The return stops the constructor before AddControlsAndCreateObjects, so no
                    // buttons, list box or mouse handler are ever created for this instance.
                    this.DisposeAndClose();
                    return;
                }
            } // sErrorMessages.Length == 1
            else if (sErrorMessages.Length > 1)
            {
                // Drops every copy of the direction question from a list of two or more keys,
                // keeping the rest in order. Example: [A, question, B] becomes [A, B]. If every
                // entry is the question, for instance two copies, the result is empty and
                // AddControlsAndCreateObjects takes the start-digging path.
                List<string> listSErrorMessages = new List<string>();
                for (int ind = 0; ind < sErrorMessages.Length; ind++)
                {
                    if(sErrorMessages[ind] != "AskpublicPitchRollSensorDirectionNotCalibrated")
                        listSErrorMessages.Add(sErrorMessages[ind]);
                }
                sErrorMessages = listSErrorMessages.ToArray();
            } // sErrorMessages.Length > 1

            // An empty array skips both branches above and reaches this call unchanged, so the
            // no-problem path is taken.
            AddControlsAndCreateObjects();

		} // DiggingWarningsForm()

		/// <summary>
		/// Releases this form's picture box, buttons and list box, unhooks the button handlers, and
		/// then hands the form to the shared close helper. Each step checks for null because on the
		/// empty-list and single-question paths the buttons and list box are never created.
		/// </summary>
		public override void DisposeAndClose()
		{
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			// Controls
			if (BackButton != null)
				BackButton.Dispose();
			if (FixButton != null)
				FixButton.Dispose();
			if (ErrorMessagesListBox != null)
			{
				ErrorMessagesListBox.Dispose();
			}

			// Events
			if (FixButton != null)
				FixButton.Pressed -= new EventHandler(FixButton_Pressed);
			if (BackButton != null)
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			// Controls
			if (BackButton != null)
				BackButton.Dispose();
			if (FixButton != null)
				FixButton.Dispose();
			if (ErrorMessagesListBox != null)
			{
				ErrorMessagesListBox.Dispose();
			}

			// Runs last, after the child controls are released, and closes and disposes the form
			// itself.
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		} // DisposeAndClose()

		#region Methods


		/// <summary>
		/// On the empty path it starts digging or opens a follow-up question and then closes. On
		/// the non-empty path the order matters: window settings, the layout flag, buttons, then
		/// labels and list, then optional background drawing, and finally the mouse handler.
		/// </summary>
		public override void AddControlsAndCreateObjects()
		{
            try
            {
                // Reached with zero keys, either from the constructor or after the direction
                // question was filtered out of every entry.
                if (sErrorMessages.Length == 0)
                {
                    // A drill bucket starts digging whatever the mode, then closes and returns so
                    // the mode switch below never runs.
                    if (mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == TypeOfBucketEnum.drill)
                    {
                        mainMenuForm.StartRightDiggingFrom(false);
                        this.DisposeAndClose();
                        return;
                    }

                    // 2D excavator and backhoe modes check a stored digging setting first. The 3D,
                    // demo, loader, doser, dredger and harvester modes listed start digging at
                    // once. A mode not listed does nothing here, and the form simply closes below.
                    switch (mainMenuForm.SelectedMode)
                    {
                        case GNSSMode.Excavator2D:
                        case GNSSMode.BackHoe2D:
                            // ReturnPath_Verification_And_TroubleShoot(3, ...) yields a path and
                            // writes both out values into fields on mainMenuForm.ex.
                            // DigSet_ReturnBoolValue then reads the bool stored there. True opens
                            // the previous-settings question and false opens the verification
                            // question; the same lookup appears again in FixButton_Pressed.
                            bool b = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            if (b)
                            {
                                UsePreviousDiggingSettingsYesNoForm usePreviousDiggingSettingsYesNoForm = new UsePreviousDiggingSettingsYesNoForm(this.mainMenuForm);
                                usePreviousDiggingSettingsYesNoForm.Visible = true;
                                usePreviousDiggingSettingsYesNoForm.Activate();
                            }
                            else
                            {
                                VerifyYesNoForm v = new VerifyYesNoForm(this.mainMenuForm);
                                v.Activate();
                                v.Visible = true; 
                            }
                            break;
                        case GNSSMode.Excavator3D:
                        case GNSSMode.Belrobex:
                        case GNSSMode.DemoExcavator3D:
                        case GNSSMode.WheelLoader:
                        case GNSSMode.DemoWheelLoader:
                        case GNSSMode.DemoDoser:
                        case GNSSMode.Doser:
                        case GNSSMode.Dredger:
                        case GNSSMode.DemoDredger:
                        case GNSSMode.Harvester:
                        case GNSSMode.DemoHarvester:
                        case GNSSMode.DoserWithAntennasOnBackTool:
                        case GNSSMode.DoserWithAntennasOnBackToolDemo:
                        case GNSSMode.DoserWithAntennasOnRoof:
                        case GNSSMode.DoserWithAntennasOnRoofDemo:
                        case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                        case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                            mainMenuForm.StartRightDiggingFrom(false);
                            break;
                    }

                    // Closes the form in every empty-path case that reaches here, after any
                    // follow-up form has been made visible.
                    this.DisposeAndClose();
                }
                else
                {
                    // Standard window settings are applied before anything is drawn onto the
                    // form's surface.
                    mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                    bool bCompassCalibratedOldMethod = false;
                    // The flag is read for the current machine by ref; if the read does not set
                    // it, it stays at its initial false and the new-compass layout is not used.
                    mainMenuForm.ex.ReadBoolCompassCalibratedOldMethod(mainMenuForm.ex.GetCurrentExcavatorName, ref bCompassCalibratedOldMethod);
                    // Only the first key is tested. Example: keys
                    // [PitchRollCompassSensorNotCalibrated, NoBucketExists] in Excavator2D with
                    // the old-method flag set still switch to the compass layout, and Fix then
                    // acts on the first key only.
                    if ((sErrorMessages[0] == mainMenuForm.ex.PitchRollCompassSensorNotCalibrated) && bCompassCalibratedOldMethod && (mainMenuForm.SelectedMode == GNSSMode.Excavator2D))
                    {
                        bLayOutASNewCompass = true;
                    }

                    // Has to run after the layout flag is decided, because the flag chooses
                    // between the OK button and the edit button.
                    ButtonSettings();
                    newMachineWizard_TemporaryStore = new NewMachineWizard_TemporaryStore();
                    newSensorWizard_TemporaryStore = new NewSensorWizard_TemporaryStore();

                    // The labels are drawn before the list box is built; ListBoxSettings relies on
                    // sErrorMessages and the layout flag already being final.
                    LabelSettings();
                    ListBoxSettings();

                    // The background and the site message are painted after the labels, onto the
                    // same Graphics_ZalriViaForm surface. Refresh is needed to put the result on
                    // screen.
                    if (bLayOutASNewCompass)
                    {
                        mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                        mainMenuForm.gmc.drawStringMet.DrawEntireSiteMessage(mainMenuForm.allTextStrings.Sensor_ReasonNewCompass, Graphics_ZalriViaForm);
                        PictureBox_ZalriViaForm.Refresh();
                    }
                    
                    // The corner-tap handler is attached only on the non-empty path, so the empty
                    // path never listens for it.
                    PictureBox_ZalriViaForm.MouseUp += new MouseEventHandler(PictureBox_ZalriViaForm_MouseUp);
                }
            }
            catch (OutOfMemoryException OME)
            {
                // When memory runs out while the screen is being built, the operator sees two
                // message boxes, one with the managed heap size before collection. The form then
                // forces a full collection, waits for finalizers and calls itself again. Each
                // further out-of-memory exception repeats this cycle.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                OME.ToString();
                AddControlsAndCreateObjects();
            }// Exception
			
		}// AddControlsAndCreateObjects

        /// <summary>
        /// Records taps in the upper and lower right quadrants of the screen. When both have been
        /// seen, in either order and over separate releases, and the form shows exactly one key
        /// equal to PitchRollCompassSensorNotCalibrated in Excavator2D mode, digging starts. This
        /// handler does not close the form.
        /// </summary>
        private void PictureBox_ZalriViaForm_MouseUp(object sender, MouseEventArgs e)
        {
            // The else-if means a single release sets at most one flag, with the upper quadrant
            // tested first.
            if (UsefulBoolMethods.InUpperRightQuadrantOfScreen(this.mainMenuForm.ComputerScreenResolution, e))
                this.upperRightCornerPushed = true;
            else if (UsefulBoolMethods.InLowerRightQuadrantOfScreen(this.mainMenuForm.ComputerScreenResolution, e))
                this.lowerRightCornerPushed = true;

            // Example: tapping upper right and then lower right with keys
            // [PitchRollCompassSensorNotCalibrated] in Excavator2D starts digging. With a second
            // key in the list, the same taps do nothing.
            if ( (mainMenuForm.SelectedMode == GNSSMode.Excavator2D) && this.upperRightCornerPushed && lowerRightCornerPushed && (sErrorMessages.Length == 1) && (sErrorMessages[0] == this.mainMenuForm.ex.PitchRollCompassSensorNotCalibrated))
            {
                this.mainMenuForm.StartRightDiggingFrom(false);
            }

        }

        /// <summary>
        /// Creates the two buttons through the shared button helpers and attaches their handlers;
        /// it depends on bLayOutASNewCompass being set beforehand.
        /// </summary>
        private void ButtonSettings()
		{

            if (bLayOutASNewCompass)
            {
                // In the compass layout the button reads as OK with the Navigation_OK text.
                // Otherwise it is the standard edit button; both kinds are handled the same way in
                // FixButton_Pressed.
                FixButton = this.mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, this.mainMenuForm.allTextStrings.Navigation_OK);
            }
            else
            {
                FixButton = this.mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            }
            FixButton.Pressed += new EventHandler(FixButton_Pressed);

			//
			// BackButton
			//
			BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			// Back returns to the main menu without fixing anything.
			BackButton.Pressed += new EventHandler(BackButton_Pressed);

		}// ButtonSettings

		/// <summary>
		/// Paints two text lines straight onto the form's drawing surface instead of using label
		/// controls. The first shows the current machine's mode; the second is the instruction
		/// text. Both fonts are scaled to the screen size.
		/// </summary>
		private void LabelSettings()
		{
			// Placed at the form's location plus the tracking-label offsets from
			// graphicParameters, so it follows the form's position.
			Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
			// The instruction line sits at 50 by 50 scaled to the screen, in the larger 24-point
			// font.
			Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_NeedsToBeDoneBeforeDigging, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(50f), SizeAndLocationClass.AdjustToScreenSize(50f));
		} // LabelSettings

		/// <summary>
		/// With keys present, it opens the form for one key. With none, which can happen after
		/// UpdateValues has emptied the list, it runs the settings check and decides whether to
		/// start digging or ask for verification.
		/// </summary>
		private void FixButton_Pressed(object sender, System.EventArgs e)
		{
            if (sErrorMessages.Length != 0)
            {
                // The compass layout leaves the list without a default selection, so the first key
                // is always the one acted on.
                if (this.bLayOutASNewCompass)
                {
                    GoToRightWindow(sErrorMessages[0]);
                }
                else
                {
                    // Rows were added in array order, so the selected row index is the matching
                    // index in sErrorMessages.
                    GoToRightWindow(sErrorMessages[ErrorMessagesListBox.SelectedIndex]);
                }
            }
            else
            {
                // Runs DiggingSettingsCheck before the drill and stored-setting checks below.
                // Unlike the empty path in AddControlsAndCreateObjects, this does not depend on
                // the mode, and a true stored value starts digging directly instead of asking
                // about previous settings.
                mainMenuForm.ex.DiggingSettingsCheck();
                if (mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == TypeOfBucketEnum.drill)
                {
                    mainMenuForm.StartRightDiggingFrom(false);
                }
                else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                {
                    mainMenuForm.StartRightDiggingFrom(false);
                }
                else
                {
                    VerifyYesNoForm v = new VerifyYesNoForm(this.mainMenuForm);
                    v.Activate();
                    v.Visible = true;
                }
                // Closes this form after digging has started or the verification form has been
                // shown.
                this.DisposeAndClose();
            }
           
		}// FixButton_Pressed

		/// <summary>
		/// Disables this form first so it takes no more input, brings the main menu back and
		/// enables it, then releases this form.
		/// </summary>
		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
			this.Enabled = false;
			this.mainMenuForm.Visible = true;
			this.mainMenuForm.Activate();
			this.mainMenuForm.Enabled = true;
			this.DisposeAndClose();
		}// BackButton_Pressed

		/// <summary>
		/// Builds the list box with this form as its parent and mainMenuForm as context, then fills
		/// it.
		/// </summary>
		private void ListBoxSettings()
		{
			ErrorMessagesListBox = new OneColumnListBox(this, false, mainMenuForm);

			SetContentsOfListBox();

		} // ListBoxSettings

		/// <summary>
		/// Adds one row per key in sErrorMessages. With an empty array the list stays empty and
		/// nothing is selected.
		/// </summary>
		private void SetContentsOfListBox()
		{
			if (sErrorMessages.Length != 0)
			{
                if (sErrorMessages.Length != 0)
                {
                    //Add the texts to the OneColumnListBox
                    foreach (string sErrorMessage in sErrorMessages)
                    {
                        // Every key gets a row even when its text is the one-space fallback, so
                        // row indexes stay the same as array indexes.
                        ErrorMessagesListBox.AddItem(GetTextPictureBoxLabels(sErrorMessage));
                    }

                    // Outside the compass layout the first row is preselected so Fix always has a
                    // valid index.
                    if (!this.bLayOutASNewCompass)
                    {
                        //Set default selected index.
                        ErrorMessagesListBox.SelectedIndex = 0;
                    }
                }

			}

		} // SetContentsOfListBox

		/// <summary>
		/// Re-runs the settings check through mainMenuForm.ex and rebuilds the list from its
		/// result. The constructor's filtering and the layout flag are not recomputed here, so the
		/// rows show exactly what the check returns. An empty result leaves an empty list, and Fix
		/// then takes its start-digging branch.
		/// </summary>
		public override void UpdateValues()
		{
			sErrorMessages = mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm);
			ErrorMessagesListBox.RemoveAllItems();
			SetContentsOfListBox();
			return;
		} // UpdateValues

		/// <summary>
		/// Compares the key with each known key in turn. The first match opens that form, makes it
		/// visible and active, and closes this form. A key that matches no branch opens nothing,
		/// and this form stays open.
		/// </summary>
		private void GoToRightWindow(string sIncomingErrorMessage)
		{
			if (sIncomingErrorMessage == mainMenuForm.ex.NoExcavatorInstalled)
			{
				NewMachineWizard_Step1_MachineNameForm newMachineWizard_Step1_MachineNameForm;
				// The machine wizard gets a new temporary store here, not the store held in this
				// form's field.
				newMachineWizard_Step1_MachineNameForm = new NewMachineWizard_Step1_MachineNameForm(mainMenuForm, sDiggingWindowToEnter, new NewMachineWizard_TemporaryStore());
				newMachineWizard_Step1_MachineNameForm.Visible = true;
				newMachineWizard_Step1_MachineNameForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoBucketExists)
			{
				NewBucketWizard_Step1_BucketNameForm newBucketWizard_Step1_BucketNameForm;
				// The bucket wizard starts for the current machine and carries on toward
				// sDiggingWindowToEnter.
				newBucketWizard_Step1_BucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, sDiggingWindowToEnter);
				newBucketWizard_Step1_BucketNameForm.Visible = true;
				newBucketWizard_Step1_BucketNameForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SetDistanceFromBucketBack)
			{
				HeightAlarmLengthForm heightAlarmLengthForm;
				// These four height-alarm keys share one length form type; only the prompt text
				// passed in differs, for example Machine_HeightFromArticBoomHeightAlarm for the
				// articulated boom key.
				heightAlarmLengthForm = new HeightAlarmLengthForm(mainMenuForm, mainMenuForm.allTextStrings.Machine_HeightDistanceFromBucketHeightAlarm);
				heightAlarmLengthForm.Visible = true;
				heightAlarmLengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.HeightAlarmArticBoomLength)
			{
				HeightAlarmLengthForm heightAlarmLengthForm;
				heightAlarmLengthForm = new HeightAlarmLengthForm(mainMenuForm, mainMenuForm.allTextStrings.Machine_HeightFromArticBoomHeightAlarm);
				heightAlarmLengthForm.Visible = true;
				heightAlarmLengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.HeightAlarmHeightFromArm)
			{
				HeightAlarmLengthForm heightAlarmLengthForm;
				heightAlarmLengthForm = new HeightAlarmLengthForm(mainMenuForm, mainMenuForm.allTextStrings.Machine_HeightFromArmHeightAlarm);
				heightAlarmLengthForm.Visible = true;
				heightAlarmLengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.HeightAlarmHeight)
			{
				HeightAlarmLengthForm heightAlarmLengthForm;
				heightAlarmLengthForm = new HeightAlarmLengthForm(mainMenuForm, mainMenuForm.allTextStrings.Digging_HeightHeightAlarm);
				heightAlarmLengthForm.Visible = true;
				heightAlarmLengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.TurnHeightAlarmOff)
			{
				HeightAlarmOnOffForm heightAlarmOnOffForm;
				// Turning the height alarm off opens the on/off form rather than a length form.
				heightAlarmOnOffForm = new HeightAlarmOnOffForm(mainMenuForm);
				heightAlarmOnOffForm.Visible = true;
				heightAlarmOnOffForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoWebLengthValue)
			{
				NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWebForm;
				// Web and front lengths open steps 2 and 3 of the bucket wizard for the current
				// machine and bucket.
				newBucketWizard_Step2_LengthWebForm = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadCurrentBucket(), sDiggingWindowToEnter);
				newBucketWizard_Step2_LengthWebForm.Visible = true;
				newBucketWizard_Step2_LengthWebForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoBuFrontLengthValue)
			{
				NewBucketWizard_Step3_LengthFrontForm newBucketWizard_Step3_LengthFrontForm;
				newBucketWizard_Step3_LengthFrontForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadCurrentBucket(), sDiggingWindowToEnter);
				newBucketWizard_Step3_LengthFrontForm.Visible = true;
				newBucketWizard_Step3_LengthFrontForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SetLengthBucketTiltToBucketTip)
			{
				LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTipForm;
				lengthBucketTiltToBucketTipForm = new LengthBucketTiltToBucketTipForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadCurrentBucket(), sDiggingWindowToEnter);
				lengthBucketTiltToBucketTipForm.Visible = true;
				lengthBucketTiltToBucketTipForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SetLengthBucketTiltToBucketBolt)
			{
				LengthBucketTiltToBucketBoltForm lengthBucketTiltToBucketBoltForm;
				lengthBucketTiltToBucketBoltForm = new LengthBucketTiltToBucketBoltForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadCurrentBucket(), sDiggingWindowToEnter);
				lengthBucketTiltToBucketBoltForm.Visible = true;
				lengthBucketTiltToBucketBoltForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.PitchRollSensorNotCalibrated)
			{
				// The sensor chain is started inside GoToSensorCalibrateForm before the
				// calibration form is shown; several sensor keys share this route.
				NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
				newSensorWizard_Step4_CalibrateForm.Visible = true;
				newSensorWizard_Step4_CalibrateForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.PitchRollCompassSensorNotCalibrated)
			{
				NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
				// Any exception from showing the form is caught and dropped, and this form closes
				// whether or not the new one appeared.
				try
				{
					newSensorWizard_Step4_CalibrateForm.Visible = true;
					newSensorWizard_Step4_CalibrateForm.Activate();
				}
				catch
				{
				}
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == "publicPitchRollSensorNotCalibrated")
			{
				// This literal key opens the internal sensor calibration form, tagged as coming
				// from the digging warning.
				CalibrateInternalSensorForm calibrateInternalSensorForm = new CalibrateInternalSensorForm(mainMenuForm, CalibrateInternalSensorForm.WindowComeFrom.DiggingWarning);
				try
				{
					calibrateInternalSensorForm.Visible = true;
					calibrateInternalSensorForm.Activate();
				}
				catch
				{
				}
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == "GNSSLogoFacingNotSet")
			{
				// The GNSS logo and connector facing keys open their forms tagged
				// DiggingWarningSummary, with 0 as the third argument.
				LogoFacingZalriViaGNSSForm logoFacingZalriViaGNSSForm = new LogoFacingZalriViaGNSSForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary, 0);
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
			else if (sIncomingErrorMessage == "GNSSConnectorFacingNotSet")
			{
				ConnectorsFacingZalriViaGNSSForm connectorsFacingZalriViaGNSSForm = new ConnectorsFacingZalriViaGNSSForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary, 0);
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
			else if (sIncomingErrorMessage == "GNSSTemporarilyMounted")
			{
				// The mounting form receives the position system settings held in
				// mainMenuForm.gpsInformation.
				PermanentlyInstalledBuiltInSensorForm permanentlyInstalledBuiltInSensorForm = new PermanentlyInstalledBuiltInSensorForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary, 0, mainMenuForm.gpsInformation.positionSystemStruct);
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
			else if (sIncomingErrorMessage == mainMenuForm.ex.BoomSensorNotCalibrated)
			{
				NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
				try
				{
					newSensorWizard_Step4_CalibrateForm.Visible = true;
					newSensorWizard_Step4_CalibrateForm.Activate();
				}
				catch
				{
				}
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.TiltBucketSensorNotCalibrated)
			{
				NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
				newSensorWizard_Step4_CalibrateForm.Visible = true;
				newSensorWizard_Step4_CalibrateForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SetPlacementTiltSensor)
			{
				Sensor.EnterSensor.SensorPlacementTilt.SensorPlacementTiltForm sensorPlacementTiltForm;
				// Tilt sensor placement has its own form and does not go through the calibration
				// helper.
				sensorPlacementTiltForm = new Sensor.EnterSensor.SensorPlacementTilt.SensorPlacementTiltForm(mainMenuForm);
				sensorPlacementTiltForm.Visible = true;
				sensorPlacementTiltForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.ArticBoomSensorNotCalibrated)
			{
				NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
				newSensorWizard_Step4_CalibrateForm.Visible = true;
				newSensorWizard_Step4_CalibrateForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.ArmSensorNotCalibrated)
			{
				NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
				newSensorWizard_Step4_CalibrateForm.Visible = true;
				newSensorWizard_Step4_CalibrateForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.ArmLaserSensorNotCalibrated)
			{
				NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
				newSensorWizard_Step4_CalibrateForm.Visible = true;
				newSensorWizard_Step4_CalibrateForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.ArmLaserLengthsNotSet)
			{
				// A local store with the arm laser sensor type is passed to the X position form;
				// inside this branch it hides the form's field of the same name.
				NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore = new NewSensorWizard_TemporaryStore();
				newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArmLaserSensor;

				NewSensorWizard_ArmLaserSensorPositionForm_X newSensorWizard_ArmLaserSensorPositionForm_X;
				newSensorWizard_ArmLaserSensorPositionForm_X = new NewSensorWizard_ArmLaserSensorPositionForm_X(mainMenuForm, newSensorWizard_TemporaryStore, "");
				newSensorWizard_ArmLaserSensorPositionForm_X.Visible = true;
				newSensorWizard_ArmLaserSensorPositionForm_X.Activate();
				this.DisposeAndClose();
				
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.FirstArmLaserLengthNotSet)
			{
                NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore = new NewSensorWizard_TemporaryStore();
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArmLaserSensor;

				NewSensorWizard_ArmLaserSensorPositionForm_X newSensorWizard_ArmLaserSensorPositionForm_X;
				newSensorWizard_ArmLaserSensorPositionForm_X = new NewSensorWizard_ArmLaserSensorPositionForm_X(mainMenuForm, "");
				newSensorWizard_ArmLaserSensorPositionForm_X.Visible = true;
				newSensorWizard_ArmLaserSensorPositionForm_X.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SecondArmLaserLengthNotSet)
			{
                NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore = new NewSensorWizard_TemporaryStore();
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArmLaserSensor;

                NewSensorWizard_ArmLaserSensorPositionForm_Y newSensorWizard_ArmLaserSensorPositionForm_Y;
				// The second arm laser length opens the Y position form, while the first length
				// opens the X form above.
				newSensorWizard_ArmLaserSensorPositionForm_Y = new NewSensorWizard_ArmLaserSensorPositionForm_Y(mainMenuForm, "");
				newSensorWizard_ArmLaserSensorPositionForm_Y.Visible = true;
				newSensorWizard_ArmLaserSensorPositionForm_Y.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.ArticArmSensorNotCalibrated)
			{
				NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
				newSensorWizard_Step4_CalibrateForm.Visible = true;
				newSensorWizard_Step4_CalibrateForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.BucketSensorNotCalibrated)
			{
                // Harvester modes calibrate the bucket sensor with their own form; other modes use
                // the shared sensor calibration form. BucketNotCalibrated below uses the same
                // split.
                if(UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
                {
                    CalibrateBucketSensorHarvesterForm control = new CalibrateBucketSensorHarvesterForm(mainMenuForm, CalibrateBucketSensorHarvesterForm.WindowComeFrom.DiggingWarningsForm);
                    control.Visible = true;
                    control.Activate();
                    this.DisposeAndClose();
                }
                else
                {
				    NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
				    newSensorWizard_Step4_CalibrateForm.Visible = true;
				    newSensorWizard_Step4_CalibrateForm.Activate();
				    this.DisposeAndClose();
                }
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoBoomSensorInSystem)
			{
				// Each missing-sensor branch overwrites the type and name in the shared field
				// store before passing it on, so the serial-number form always gets the values for
				// the sensor the operator picked.
				newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.BoomSensor;
				newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.BoomSensorString;
				NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber;
				newSensorWizard_SensorSerialNumber = new NewSensorWizard_SensorSerialNumber(mainMenuForm, newSensorWizard_TemporaryStore, "");
				newSensorWizard_SensorSerialNumber.Visible = true;
				newSensorWizard_SensorSerialNumber.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoArticBoomSensorInSystem)
			{
				newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArticBoomSensor;
				newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.ArticBoomSensorString;
				NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber;
				newSensorWizard_SensorSerialNumber = new NewSensorWizard_SensorSerialNumber(mainMenuForm, newSensorWizard_TemporaryStore, "");
				newSensorWizard_SensorSerialNumber.Visible = true;
				newSensorWizard_SensorSerialNumber.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoArmSensorInSystem)
			{
				// The arm entry sets up the arm sensor type and the arm sensor name.
				newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArmSensor;
				newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.ArmSensorString;
				NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber;
				newSensorWizard_SensorSerialNumber = new NewSensorWizard_SensorSerialNumber(mainMenuForm, newSensorWizard_TemporaryStore, "");
				newSensorWizard_SensorSerialNumber.Visible = true;
				newSensorWizard_SensorSerialNumber.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoArticArmSensorInSystem)
			{
				newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArticArmSensor;
				newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.ArticArmSensorString;
				NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber;
				newSensorWizard_SensorSerialNumber = new NewSensorWizard_SensorSerialNumber(mainMenuForm, newSensorWizard_TemporaryStore, "");
				newSensorWizard_SensorSerialNumber.Visible = true;
				newSensorWizard_SensorSerialNumber.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoBucketSensorInSystem)
			{
				newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.BucketSensor;
				newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.BucketSensorString;
				NewSensorWizard_SensorSerialNumber newSensorWizard_SensorSerialNumber;
				newSensorWizard_SensorSerialNumber = new NewSensorWizard_SensorSerialNumber(mainMenuForm, newSensorWizard_TemporaryStore, "");
				newSensorWizard_SensorSerialNumber.Visible = true;
				newSensorWizard_SensorSerialNumber.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.BucketNotCalibrated)
			{
                if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
                {
                    CalibrateBucketSensorHarvesterForm control = new CalibrateBucketSensorHarvesterForm(mainMenuForm, CalibrateBucketSensorHarvesterForm.WindowComeFrom.DiggingWarningsForm);
                    control.Visible = true;
                    control.Activate();
                    this.DisposeAndClose();
                }
                else
                {
				    NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
				    newSensorWizard_Step4_CalibrateForm.Visible = true;
				    newSensorWizard_Step4_CalibrateForm.Activate();
				    this.DisposeAndClose();
                }
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SetLengthBucketSensorAngleBucketTilt)
			{
				// The bucket sensor angle key goes through the calibration form as well, with the
				// key itself passed through.
				NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm = GoToSensorCalibrateForm(sIncomingErrorMessage);
				newSensorWizard_Step4_CalibrateForm.Visible = true;
				newSensorWizard_Step4_CalibrateForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == "sSetTiltSensorDirectionSet")
			{
				TiltSensorDirectionWithAnimationForm tiltSensorDirectionWithAnimationForm;
				// The tilt direction form is opened for the tilt bucket sensor type.
				tiltSensorDirectionWithAnimationForm = new TiltSensorDirectionWithAnimationForm(mainMenuForm, enumTypeOfSensor.TiltBucketSensor);
				tiltSensorDirectionWithAnimationForm.Visible = true;
				tiltSensorDirectionWithAnimationForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SetBucketBottomCalibrated)
			{
				CalibrateBucketBottomForm calibrateBucketBottomForm;
				// Bucket bottom calibration takes the current bucket of the current machine.
				calibrateBucketBottomForm = new CalibrateBucketBottomForm(mainMenuForm, mainMenuForm.ex.ReadCurrentBucket(mainMenuForm.ex.GetCurrentExcavatorName));
				calibrateBucketBottomForm.Visible = true;
				calibrateBucketBottomForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == "sBoomOff_ZNotSet")
			{
				NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm newMachineWizard_Step9C_TypeBoomOff_Z_LengthForm;
				// The boom offset, link and control length keys each open their own step of the
				// machine wizard, with false and an empty string as the extra arguments.
				newMachineWizard_Step9C_TypeBoomOff_Z_LengthForm = new NewMachineWizard_Step9C_TypeBoomOff_Z_LengthForm(mainMenuForm, false, "");
				newMachineWizard_Step9C_TypeBoomOff_Z_LengthForm.Visible = true;
				newMachineWizard_Step9C_TypeBoomOff_Z_LengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == "sBoomOff_XNotSet")
			{
				NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm newMachineWizard_Step9A_TypeBoomOff_X_LengthForm;
				newMachineWizard_Step9A_TypeBoomOff_X_LengthForm = new NewMachineWizard_Step9A_TypeBoomOff_X_LengthForm(mainMenuForm, false, "");
				newMachineWizard_Step9A_TypeBoomOff_X_LengthForm.Visible = true;
				newMachineWizard_Step9A_TypeBoomOff_X_LengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == "sBoomOff_YNotSet")
			{
				NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm newMachineWizard_Step9B_TypeBoomOff_Y_LengthForm;
				newMachineWizard_Step9B_TypeBoomOff_Y_LengthForm = new NewMachineWizard_Step9B_TypeBoomOff_Y_LengthForm(mainMenuForm, false, "");
				newMachineWizard_Step9B_TypeBoomOff_Y_LengthForm.Visible = true;
				newMachineWizard_Step9B_TypeBoomOff_Y_LengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == "sLinkNotSet")
			{
				NewMachineWizard_Step8_TypeLinkLengthForm newMachineWizard_Step8_TypeLinkLengthForm;
				newMachineWizard_Step8_TypeLinkLengthForm = new NewMachineWizard_Step8_TypeLinkLengthForm(mainMenuForm, false, "");
				newMachineWizard_Step8_TypeLinkLengthForm.Visible = true;
				newMachineWizard_Step8_TypeLinkLengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == "sControl_YNotSet")
			{
				NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm newMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm;
				newMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm = new NewMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm(mainMenuForm, false, "");
				newMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm.Visible = true;
				newMachineWizard_Step6_TypeLowerArmBoltToCtrlArm_LengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == "sControl_XNotSet")
			{
				NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm newMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm;
				newMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm = new NewMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm(mainMenuForm, false, "");
				newMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm.Visible = true;
				newMachineWizard_Step7_TypeUpperArmBoltToCtrlArm_LengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == "sCtrlNotSet")
			{
				NewMachineWizard_Step5_TypeCtrlLengthForm newMachineWizard_Step5_TypeCtrlLengthForm;
				newMachineWizard_Step5_TypeCtrlLengthForm = new NewMachineWizard_Step5_TypeCtrlLengthForm(mainMenuForm, false, "");
				newMachineWizard_Step5_TypeCtrlLengthForm.Visible = true;
				newMachineWizard_Step5_TypeCtrlLengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == "sWebLengthNotSet")
			{
				NewBucketWizard_Step2_LengthWebForm newBucketWizard_Step2_LengthWebForm;
				// This literal web-length key passes an empty string where the NoWebLengthValue
				// branch passes sDiggingWindowToEnter.
				newBucketWizard_Step2_LengthWebForm = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ReadCurrentBucket(), "");
				newBucketWizard_Step2_LengthWebForm.Visible = true;
				newBucketWizard_Step2_LengthWebForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.FirstAntenna1LengthNotSet)
			{
				// The last argument tells the two key sets apart: true for the
				// FirstAntenna1..ThirdAntenna1 keys, false for the ...Antenna2 keys, which
				// GetTextPictureBoxLabels labels Main and Aux.
				FirstAntennaLengthForm firstAntennaLengthForm = new FirstAntennaLengthForm(this.mainMenuForm, "", true);
				firstAntennaLengthForm.Visible = true;
				firstAntennaLengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoPositionSystemInstalled)
			{
				// The position system wizard starts from a new PositionSystemStruct(false) and is
				// tagged DiggingWarningWizard, unlike the GNSS branches above, which use
				// DiggingWarningSummary.
				PositionSystemBrandForm positionSystemBrandForm = new PositionSystemBrandForm(this.mainMenuForm, PositionSystemSetupForm.WindowComeFrom.DiggingWarningWizard, 0, new PositionSystemStruct(false));
				positionSystemBrandForm.Visible = true;
				positionSystemBrandForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == "sAskIfAutoDialNtrip")
			{
				AutoDialGPSForm autoDialGPSForm = new AutoDialGPSForm(this.mainMenuForm, AutoDialGPSForm.WindowComeFromLocal.diggingWarning);
				autoDialGPSForm.Visible = true;
				autoDialGPSForm.Activate();
				this.DisposeAndClose();
			}
            else if (sIncomingErrorMessage == mainMenuForm.ex.NoCorrectionSetupSet)
			{
				NavigationSetupNameForm navigationSetupNameForm;
				// A missing correction setup opens the navigation setup naming form with 0 and
				// true.
				navigationSetupNameForm = new NavigationSetupNameForm(this.mainMenuForm, 0, true);
				navigationSetupNameForm.Visible = true;
				navigationSetupNameForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoProjectionSet)
			{
				ZalriVia.Forms.Settings.Hardware.GPS.LocalizerForm localizerForm = new ZalriVia.Forms.Settings.Hardware.GPS.LocalizerForm(this.mainMenuForm);
				localizerForm.Visible = true;
				localizerForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.DateTimeNotSet)
			{
				// The system time form is tagged as coming from the digging warning.
				SystemTimeForm systemTimeForm = new SystemTimeForm(this.mainMenuForm, SystemTimeForm.ComeFrom.DiggingWarn);
				systemTimeForm.Visible = true;
				systemTimeForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.sCoordinateControlledNotSet)
			{
				CoordinateSetsForm coordinateSetsForm = new CoordinateSetsForm(mainMenuForm, true);
				coordinateSetsForm.Visible = true;
				coordinateSetsForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.sRotationSensorNotCalibrated)
			{
				// Uses the first rotation sensor returned for the current machine, so the list has
				// to contain at least one sensor for this branch to work.
				SetDirectionForwardRotationSensorForm setDirectionForwardRotationSensorForm = new SetDirectionForwardRotationSensorForm(mainMenuForm, SetDirectionForwardRotationSensorForm.WindowComeFromEnum.DiggingWarining, mainMenuForm.ex.GetAllRotationSensors(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName)[0]);
				setDirectionForwardRotationSensorForm.Visible = true;
				setDirectionForwardRotationSensorForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.sRadiusCheckedNotSet)
			{
				TurnToFindGPSAntennaForm turnToFindGPSAntennaForm;
				// The radius check opens the slew-turn antenna form with true.
				turnToFindGPSAntennaForm = new TurnToFindGPSAntennaForm(mainMenuForm, true);
				turnToFindGPSAntennaForm.Visible = true;
				turnToFindGPSAntennaForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.TwoDNotChecked)
			{
				VerifyYesNoForm verifyYesNoForm;
				// The 2D check opens the same verification question as the 2D path in
				// AddControlsAndCreateObjects.
				verifyYesNoForm = new VerifyYesNoForm(mainMenuForm);
				verifyYesNoForm.Visible = true;
				verifyYesNoForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SecondAntenna1LengthNotSet)
			{
				SecondAntennaLengthForm secondAntennaLengthForm = new SecondAntennaLengthForm(this.mainMenuForm, "", true);
				secondAntennaLengthForm.Visible = true;
				secondAntennaLengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.ThirdAntenna1LengthNotSet)
			{
				ThirdAntennaLengthForm thirdAntennaLengthForm = new ThirdAntennaLengthForm(this.mainMenuForm, "", true);
				thirdAntennaLengthForm.Visible = true;
				thirdAntennaLengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.FirstAntenna2LengthNotSet)
			{
				FirstAntennaLengthForm firstAntennaLengthForm = new FirstAntennaLengthForm(this.mainMenuForm, "", false);
				firstAntennaLengthForm.Visible = true;
				firstAntennaLengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SecondAntenna2LengthNotSet)
			{
				SecondAntennaLengthForm secondAntennaLengthForm = new SecondAntennaLengthForm(this.mainMenuForm, "", false);
				secondAntennaLengthForm.Visible = true;
				secondAntennaLengthForm.Activate();
				this.DisposeAndClose();
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.ThirdAntenna2LengthNotSet)
			{
				ThirdAntennaLengthForm thirdAntennaLengthForm = new ThirdAntennaLengthForm(this.mainMenuForm, "", false);
				thirdAntennaLengthForm.Visible = true;
				thirdAntennaLengthForm.Activate();
				this.DisposeAndClose();
			}

		} // GoToRightWindow(string sIncomingErrorMessage)

		/// <summary>
		/// Starts the sensor chain through the serial port supervisor before building the step 4
		/// calibration form with the key and target window. The caller shows the form and closes
		/// this one.
		/// </summary>
		private NewSensorWizard_Step4_CalibrateForm GoToSensorCalibrateForm(string sIncomingErrorMessage)
		{
			mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN();

			NewSensorWizard_Step4_CalibrateForm newSensorWizard_Step4_CalibrateForm;
			newSensorWizard_Step4_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, sIncomingErrorMessage, sDiggingWindowToEnter, false);

			return newSensorWizard_Step4_CalibrateForm;
		} // GoToSensorCalibrateForm(string sIncomingErrorMessage)

		/// <summary>
		/// Turns a key into the row text shown in the list. Branches are tested in order and the
		/// first match wins; a key matching none gets a single space.
		/// </summary>
		private string GetTextPictureBoxLabels(string sIncomingErrorMessage)
		{
			if (sIncomingErrorMessage == mainMenuForm.ex.NoExcavatorInstalled)
			{
				// With no machine installed, the text depends on the mode. Example: DemoDredger
				// gives Navigation_New, a space, then Machine_Dredger. Excavator-type modes fall
				// to the default message.
				switch (mainMenuForm.SelectedMode)
				{
					case GNSSMode.WheelLoader:
                    case GNSSMode.DemoWheelLoader:
						return mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_WheelLoader;
					case GNSSMode.Dredger:
                    case GNSSMode.DemoDredger:
                        return mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_Dredger;
                    case GNSSMode.Harvester:
				    case GNSSMode.DemoHarvester:
                        return mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_Harvester;
                    case GNSSMode.DemoDoser:
                    case GNSSMode.Doser:
                    case GNSSMode.DoserWithAntennasOnRoof:
                    case GNSSMode.DoserWithAntennasOnRoofDemo:
						return mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_Doser;
                    case GNSSMode.DoserWithAntennasOnBackTool:
                    case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                    case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                        return mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Machine_DrainPlow;
                    default:
						return mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoExcavatorInstalled;
				}
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.BucketNotCalibrated)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_sBucketNotCalibrated;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoExcavatorDataExists)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoExcavatorDataExists;
			}
			else if (sIncomingErrorMessage == "sBoomOff_ZNotSet")
			{
				return mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z;
			}
			else if (sIncomingErrorMessage == "sBoomOff_XNotSet")
			{
				return mainMenuForm.allTextStrings.Machine_LengthBoomOff_X;
			}
			else if (sIncomingErrorMessage == "sBoomOff_YNotSet")
			{
				return mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
			}
			else if (sIncomingErrorMessage == "sLinkNotSet")
			{
				return mainMenuForm.allTextStrings.Machine_LengthLink;
			}
			else if (sIncomingErrorMessage == "sControl_YNotSet")
			{
				return mainMenuForm.allTextStrings.Machine_LowerArmBoltToCtrlArm;
			}
			else if (sIncomingErrorMessage == "sControl_XNotSet")
			{
				return mainMenuForm.allTextStrings.Machine_UpperArmBoltToCtrlArm;
			}
			else if (sIncomingErrorMessage == "sCtrlNotSet")
			{
				return mainMenuForm.allTextStrings.Machine_LengthCtrl;
			}
			else if (sIncomingErrorMessage == "sWebLengthNotSet")
			{
				return mainMenuForm.allTextStrings.Bucket_LengthWeb;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoBucketDataExists)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoBucketDataExists;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoBucketExists)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoBucketExists;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.TurnHeightAlarmOff)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_TurnHeightAlarmOff;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SetDistanceFromBucketBack)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetDistanceFromBucketBack;
			}
            else if (sIncomingErrorMessage == mainMenuForm.ex.HeightAlarmHeight)
            {
                return mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetHeightHeightAlarm;
            }
			else if (sIncomingErrorMessage == mainMenuForm.ex.HeightAlarmArticBoomLength)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetHeightFromArticBoomHeightAlarm;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.HeightAlarmFirstBoomLength)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetFirstBoomLengthHeightAlarm;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.HeightAlarmSecondBoomLength)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetSecondBoomLengthHeightAlarm;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.HeightAlarmHeightFromArm)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetHeightFromArmHeightAlarm;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SetLengthBucketTiltToBucketBolt)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetLengthBucketTiltToBucketBolt;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SetLengthBucketTiltToBucketTip)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_SetLengthBucketTiltToBucketTip;
			}
			else if (sIncomingErrorMessage == "sSetTiltSensorDirectionSet")
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_TiltSensorDirection;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SetLengthBucketSensorAngleBucketTilt)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_BucketSensorAngleBucketTilt;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SetBucketBottomCalibrated)
			{
				return mainMenuForm.allTextStrings.Bucket_BucketBottomCalibrated;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.PitchRollSensorNotCalibrated)
			{
				// In wheel loader, doser, dredger and drain plow modes, both pitch/roll keys show
				// the arm-sensor text instead of pitch/roll text.
				if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                {
					return mainMenuForm.allTextStrings.StartDiggingErrorMessage_ArmSensorNotCalibrated;
                }
				else
                {
					return mainMenuForm.allTextStrings.StartDiggingErrorMessage_PitchRollSensorNotCalibrated;
                }
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.PitchRollCompassSensorNotCalibrated)
			{
				if (UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
                {
					return mainMenuForm.allTextStrings.StartDiggingErrorMessage_ArmSensorNotCalibrated;
                }
				else
                {
					return mainMenuForm.allTextStrings.StartDiggingErrorMessage_PitchRollCompassSensorNotCalibrated;
                }
			}
            else if (sIncomingErrorMessage == "AskpublicPitchRollSensorDirectionNotCalibrated")
            {
                // The direction question is shown as the direction-calibration text with a
                // question mark appended.
                return mainMenuForm.allTextStrings.Sensor_CalibrateDirectionPR + "?";
            }
			else if (sIncomingErrorMessage == "publicPitchRollSensorNotCalibrated")
			{
                // This literal key reuses the pitch/roll/compass calibration text.
                return mainMenuForm.allTextStrings.StartDiggingErrorMessage_PitchRollCompassSensorNotCalibrated;
			}
			else if (sIncomingErrorMessage == "GNSSLogoFacingNotSet")
			{
				return mainMenuForm.allTextStrings.GNSS_GreenLidDirection;
			}
			else if (sIncomingErrorMessage == "GNSSConnectorFacingNotSet")
			{
				return mainMenuForm.allTextStrings.GNSS_ConnectorsDirection;
			}
			else if (sIncomingErrorMessage == "GNSSTemporarilyMounted")
			{
				return mainMenuForm.allTextStrings.Sensor_Fixed;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.BoomSensorNotCalibrated)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_BoomSensorNotCalibrated;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.TiltBucketSensorNotCalibrated)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_TiltBucketSensorNotCalibrated;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SetPlacementTiltSensor)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_TiltBucketSensorPlacementNotSet;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.ArticBoomSensorNotCalibrated)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_ArticBoomSensorNotCalibrated;
			}
            else if (sIncomingErrorMessage == mainMenuForm.ex.ArmSensorNotCalibrated || sIncomingErrorMessage == mainMenuForm.ex.ArmLaserSensorNotCalibrated)
            {
				// Arm sensor and arm laser sensor keys share one message, although GoToRightWindow
				// handles them in separate branches.
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_ArmSensorNotCalibrated;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.ArmLaserLengthsNotSet)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_ArmLaserLengthsNotSet;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.FirstArmLaserLengthNotSet)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_FirstArmLaserLengthNotSet;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SecondArmLaserLengthNotSet)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_SecondArmLaserLengthNotSet;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.ArticArmSensorNotCalibrated)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_ArticArmSensorNotCalibrated;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.BucketSensorNotCalibrated)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_BucketSensorNotCalibrated;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoBoomSensorInSystem)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoBoomSensorInSystem;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoArticBoomSensorInSystem)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoArticBoomSensorInSystem;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoArmSensorInSystem)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoArmSensorInSystem;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoArticArmSensorInSystem)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoArticArmSensorInSystem;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoBucketSensorInSystem)
			{
				return mainMenuForm.allTextStrings.StartDiggingErrorMessage_NoBucketSensorInSystem;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoProjectionSet)
			{
				return mainMenuForm.allTextStrings.Localization;
			}
			else if (sIncomingErrorMessage == "sAskIfAutoDialNtrip")
			{
				return mainMenuForm.allTextStrings.GPS_AutoDial;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoPositionSystemInstalled)
			{
				return mainMenuForm.allTextStrings.GPS_NoPositionSystemInstalled;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.NoCorrectionSetupSet)
			{
				return mainMenuForm.allTextStrings.GPS_NoCorrectionSetupSet;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.TwoDNotChecked)
			{
				// The 2D check row is the troubleshoot text followed by " 2D".
				return mainMenuForm.allTextStrings.Digging_TroubleShoot + " 2D";
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.DateTimeNotSet)
			{
				return mainMenuForm.allTextStrings.GPS_DateTimeNotSet;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.sRadiusCheckedNotSet)
			{
				return mainMenuForm.allTextStrings.GPS_CheckRadiusToSlewCenter;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.sCoordinateControlledNotSet)
			{
				return mainMenuForm.allTextStrings.GPS_CheckCoordinatesWithAntenna;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.sRotationSensorNotCalibrated)
			{
				// The rotation sensor row joins the calibrate text and the cutter head rotation
				// text with a space.
				return mainMenuForm.allTextStrings.Sensor_Calibrate + " " + mainMenuForm.allTextStrings.Sensor_CutterHeadRotation;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.FirstAntenna1LengthNotSet)
			{
				// The words Main and Aux are fixed English inserted between translated parts.
				// Example: FirstAntenna2LengthNotSet gives GPS_Antenna + " Aux " +
				// Machine_LengthBoomOff_XGPS.
				return mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SecondAntenna1LengthNotSet)
			{
				return mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.ThirdAntenna1LengthNotSet)
			{
				return mainMenuForm.allTextStrings.GPS_Antenna + " Main " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.FirstAntenna2LengthNotSet)
			{
				return mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_XGPS;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.SecondAntenna2LengthNotSet)
			{
				return mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_YGPS;
			}
			else if (sIncomingErrorMessage == mainMenuForm.ex.ThirdAntenna2LengthNotSet)
			{
				return mainMenuForm.allTextStrings.GPS_Antenna + " Aux " + mainMenuForm.allTextStrings.Machine_LengthBoomOff_ZGPS;
			}
			else
			{
				return " "; // Shouldn't happen; catch-all
			}
		}// GetTextPictureBoxLabels(string sIncomingErrorMessage)

		#endregion

		/// <summary>
		/// Releases the components container when disposing and it is not null, then lets the base
		/// form release the rest.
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
		/// Sets DPI auto-scaling at 96 by 96, turns on scrolling and sets a 638 by 455 client area.
		/// The constructor runs this before any custom setup.
		/// </summary>
		private void InitializeComponent()
        {
			this.SuspendLayout();
			// 
			// AutoScaleDimensions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			// 
			// DiggingWarningsForm
			// 
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "DiggingWarningsForm";
			this.Text = "TellWhichComponentsMissingForm";
			this.ResumeLayout(false);
		}

	} // Class DiggingWarningsForm

} // namespace
