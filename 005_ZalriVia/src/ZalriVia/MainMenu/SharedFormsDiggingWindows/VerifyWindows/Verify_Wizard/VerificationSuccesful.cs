/*
 * Shows the page reached after a successful verification and decides, when its OK button is
 * pressed, which window opens next. The constructor stores the main menu form and the caller kind,
 * writes through DigSet_StoreBoolValue, and then builds the window: standard settings, the OK
 * button and four strings painted straight onto Graphics_ZalriViaForm. On OK, the caller kind
 * picks the path. From the menu it reopens MainVerificationWindow. From the yes/no form it checks
 * the digging settings and opens a warnings form, UsePreviousDiggingSettingsYesNoForm or the
 * digging window. Whichever branch of that switch runs, the form then disposes and closes itself.
 */
using TorlaLin.Forms.Verification;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;


namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard
{
    /// <summary>
    /// A common form for the digging modes. It
    /// allows the user to start digging or go back
    /// to the main verification menu.
    /// </summary>
    internal class VerificationSuccesful : ZalriViaForm
    {
        /// <summary>
        /// Designer container released by Dispose(bool). InitializeComponent below never assigns
        /// it, so the null check in Dispose covers the case where it was never created.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Created in ButtonSettings. DisposeAndClose checks it for null because it stays unset if
        /// setup stopped before ButtonSettings ran.
        /// </summary>
        private PictureBoxButton OKButton;

        /// <summary>
        /// Set once by the constructor and switched on in OKButton_Pressed. A value other than Menu
        /// or YesNoForm opens nothing before the form closes.
        /// </summary>
        private FromYesNoForm_Or_Menu fromYesNoFormOrMenuEnum;

        /// <summary>
        /// Filled from GetDiggingMode only on the YesNoForm path with no settings problems. It is
        /// read straight after to pick which mode's settings paths are checked.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        #region Windows Form Designer generated code

        /// <summary>
        /// Called with disposing true from Form.Dispose(). On the finalizer path disposing is false
        /// and the managed container is left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a fixed 638 by 455 client size with DPI auto-scaling. The visible content is added
        /// later by AddControlsAndCreateObjects, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VerificationSuccesful
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VerificationSuccesful";
            this.Text = "VerificationSuccesful";
            this.ResumeLayout(false);

        }
        #endregion

        internal VerificationSuccesful(MainMenuForm mainMenuFormIncoming,
            FromYesNoForm_Or_Menu fromYesNoOrMenuIncoming)
        {
            // InitializeComponent runs first so the form's base layout exists before
            // AddControlsAndCreateObjects applies the standard window settings.
            InitializeComponent();

            // mainMenuForm must be set before the next call and before
            // AddControlsAndCreateObjects, since both dereference it. Moving this line down would
            // make them read it before it is assigned.
            mainMenuForm = mainMenuFormIncoming;

            fromYesNoFormOrMenuEnum = fromYesNoOrMenuIncoming;

            // The path comes from ReturnPath_Verification_And_TroubleShoot for index 3. Its two
            // out values land in shared fields on mainMenuForm.ex that the later DigSet calls also
            // overwrite. Each time this form is built, the call passes true for both values.
            mainMenuForm.ex.DigSet_StoreBoolValue(
                mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                true,
                true);

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // If an OutOfMemoryException escapes any step, the handler frees memory and calls this
            // method again from the start. The window settings, a new OK button with its handler,
            // and the labels are then all redone.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                ButtonSettings();

                LabelSettings();
            }
            catch (OutOfMemoryException e)
            {
                // Two message boxes report the failure and the memory in use before collection.
                // GetTotalMemory(false) reads that figure without forcing a collection first.
                MessageBox.Show(
                    "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                System.Windows.Forms.MessageBox.Show(
                    "TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));

                // The picture box is disposed before collecting so its resources can be released
                // in the collection that follows.
                PictureBox_ZalriViaForm.Dispose();

                System.GC.Collect();

                // WaitForPendingFinalizers blocks until the finalizers queued by the collection
                // have run, so memory they hold is freed before the retry.
                System.GC.WaitForPendingFinalizers();

                e.ToString();

                // Recursive retry: another OutOfMemoryException lands in this same handler one
                // call deeper.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Paints four strings directly onto Graphics_ZalriViaForm, so none of them is a child
        /// control that DisposeAndClose must free. Every font passes through AdjustToScreenSize
        /// before use.
        /// </summary>
        private void LabelSettings()
        {
            // Placed at the form's own Location plus the tracking-label offsets. A form that is
            // not at the screen origin therefore shifts this text by the same amount.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                             Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                             Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // The fixed text 10/10 is right-aligned by subtraction: x is the screen width minus
            // the scaled sum of side distance and label width. For example, an 800-wide screen and
            // a scaled sum of 120 put it at x 680. Its y is the unscaled top distance.
            Graphics_ZalriViaForm.DrawString("10/10",
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                             new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                             mainMenuForm.ComputerScreenResolution.Width -
                                              SizeAndLocationClass.AdjustToScreenSize(
                                                  mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide +
                                                  mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                             mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

            // Its y is the tracking label height, its top distance and the gap to the instruction
            // label, plus 60. The next string uses 100 in the same sum, 40 more, though only that
            // one is passed through AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Verify_Congratulations,
                                              SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                              new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                              mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                              mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                                              mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 60 +
                                              mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel);

            // The machine name is read once and joined to the message text with no separator
            // between them.
            string machine = mainMenuForm.ex.GetCurrentExcavatorName;

            // Drawing into a RectangleF makes GDI+ wrap the text within the scaled
            // VerificationSuccesfulLabelWidth and clip it to the scaled height.
            Graphics_ZalriViaForm.DrawString(machine + mainMenuForm.allTextStrings.Verify_ExcavatorMeasuresCorrectly,
                                             SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                             new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                             SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                                              mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                              mainMenuForm.graphicParameters.FormTrackingLabelHeight +
                                              mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop + 100 +
                                              mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel,
                                              mainMenuForm.graphicParameters.VerificationSuccesfulLabelWidth,
                                              mainMenuForm.graphicParameters.VerificationSuccesfulLabelHeight)));
        }

        /// <summary>
        /// The button comes ready-made from GetOKButton with the Navigation_OK text. Only the
        /// Pressed handler is attached here, and DisposeAndClose detaches it.
        /// </summary>
        private void ButtonSettings()
        {
            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(
                mainMenuForm,
                this,
                mainMenuForm.allTextStrings.Navigation_OK);

            OKButton.Pressed += new EventHandler(OKButton_Pressed);
        }

        /// <summary>
        /// Frees the picture box and OK button, detaches the Pressed handler, and finally hands the
        /// form to UseFulDisposeMethods.CloseAndDispose. Each step is null-checked, so it still
        /// works when setup stopped early.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (OKButton != null)
            {
                OKButton.Dispose();
            }

            if (OKButton != null)
            {
                // A new EventHandler over the same method compares equal to the one added in
                // ButtonSettings, so this removes that subscription.
                OKButton.Pressed -= new EventHandler(OKButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (OKButton != null)
            {
                OKButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the whole form first stops further input while the next window is built.
            // The form is closed after the switch, whichever branch ran.
            Enabled = false;

            switch (fromYesNoFormOrMenuEnum)
            {
                case FromYesNoForm_Or_Menu.Menu:
#region
                    // Menu path: a new MainVerificationWindow is made visible and activated before
                    // this form closes, so the verification menu is what remains on screen.
                    MainVerificationWindow verWin = new MainVerificationWindow(mainMenuForm);

                    verWin.Visible = true;

                    verWin.Activate();
#endregion
                    break;
                case FromYesNoForm_Or_Menu.YesNoForm:
#region
                    // DiggingSettingsCheck runs before the problem list is collected. An empty
                    // array from CheckExcavatorSettingsOKBeforeDigging means digging may go ahead.
                    mainMenuForm.ex.DiggingSettingsCheck();

                    string[] diggingSettingsProblems =
                        mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm);

                    if (diggingSettingsProblems.Length == 0)
                    {
                        // DIG in UsePrevious menu or DIG in right window!!!

                        topLevelDiggingModeEnum = mainMenuForm.ex.GetDiggingMode;

                        // Reads the shared digging setting at index 18. C# evaluates arguments
                        // left to right, so the second argument reads bLengthMeasurement just
                        // after ReturnPath_SharedDiggingSettings has written it through its out
                        // parameter. True leads to the per-mode checks; false goes straight to the
                        // digging window.
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                            mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement))
                        {//close verification window and go to UsePrevious menu
                            // Each listed mode follows one pattern over its own ReturnPath method.
                            // If index 5 is true, UsePreviousDiggingSettingsYesNoForm opens.
                            // Otherwise, if index 6 is true, the digging window opens. Otherwise
                            // the UsePrevious form opens as well. So digging starts here only when
                            // index 5 is false and index 6 is true. Each break exits this inner
                            // switch, not the outer one.
                            switch (topLevelDiggingModeEnum)
                            {
                                // PlaneDigging takes both reads through ReturnPath_LevelDigging,
                                // with the same left-to-right use of bLengthMeasurement.
                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    {
                                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                                            mainMenuForm.ex.ReturnPath_LevelDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                            mainMenuForm.ex.bLengthMeasurement))
                                        {
                                            //tilt is adjusted:go to use previous menu

                                            UsePreviousDiggingSettingsYesNoForm resultForm =
                                                  new UsePreviousDiggingSettingsYesNoForm(mainMenuForm);

                                            resultForm.Visible = true;

                                            resultForm.Activate();

                                            break;
                                        }
                                        else
                                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                                            mainMenuForm.ex.ReturnPath_LevelDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                            mainMenuForm.ex.bLengthMeasurement))
                                            {
                                                //it is verified.

                                                GoToDiggingForm();

                                                break;
                                            }
                                            else
                                            {
                                                //not adjusted. go to UsePrevious settings menu

                                                UsePreviousDiggingSettingsYesNoForm resultForm =
                                                       new UsePreviousDiggingSettingsYesNoForm(mainMenuForm);

                                                resultForm.Visible = true;

                                                resultForm.Activate();

                                                break;
                                            }
                                    }
                                // SingleGradeDigging: the same two reads, through
                                // ReturnPath_SingleGradeDigging.
                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    {
                                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                                            mainMenuForm.ex.ReturnPath_SingleGradeDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                            mainMenuForm.ex.bLengthMeasurement))
                                        {
                                            //tilt is adjusted:go to use previous menu

                                            UsePreviousDiggingSettingsYesNoForm resultForm =
                                                  new UsePreviousDiggingSettingsYesNoForm(mainMenuForm);

                                            resultForm.Visible = true;

                                            resultForm.Activate();

                                            break;
                                        }
                                        else
                                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                                            mainMenuForm.ex.ReturnPath_SingleGradeDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                            mainMenuForm.ex.bLengthMeasurement))
                                            {
                                                //it is verified.

                                                GoToDiggingForm();

                                                break;
                                            }
                                            else
                                            {
                                                //not adjusted. go to UsePrevious settings menu

                                                UsePreviousDiggingSettingsYesNoForm resultForm =
                                                       new UsePreviousDiggingSettingsYesNoForm(mainMenuForm);

                                                resultForm.Visible = true;

                                                resultForm.Activate();

                                                break;
                                            }
                                    }
                                // DualGradeDigging: the same two reads, through
                                // ReturnPath_DualGradeDigging.
                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    {
                                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                                            mainMenuForm.ex.ReturnPath_DualGradeDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                            mainMenuForm.ex.bLengthMeasurement))
                                        {
                                            //tilt is adjusted: go to use previous menu

                                            UsePreviousDiggingSettingsYesNoForm resultForm =
                                                  new UsePreviousDiggingSettingsYesNoForm(mainMenuForm);

                                            resultForm.Visible = true;

                                            resultForm.Activate();

                                            break;
                                        }
                                        else
                                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                                            mainMenuForm.ex.ReturnPath_DualGradeDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                            mainMenuForm.ex.bLengthMeasurement))
                                            {
                                                //it is verified.

                                                GoToDiggingForm();

                                                break;
                                            }
                                            else
                                            {
                                                //not adjusted. go to UsePrevious settings menu

                                                UsePreviousDiggingSettingsYesNoForm resultForm =
                                                       new UsePreviousDiggingSettingsYesNoForm(mainMenuForm);

                                                resultForm.Visible = true;

                                                resultForm.Activate();

                                                break;
                                            }
                                    }
                                // TrenchDigging: the same two reads, through
                                // ReturnPath_TrenchDigging.
                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                    {
                                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                                            mainMenuForm.ex.ReturnPath_TrenchDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                            mainMenuForm.ex.bLengthMeasurement))
                                        {
                                            //tilt is adjusted: go to use previous menu

                                            UsePreviousDiggingSettingsYesNoForm resultForm =
                                                  new UsePreviousDiggingSettingsYesNoForm(mainMenuForm);

                                            resultForm.Visible = true;

                                            resultForm.Activate();

                                            break;
                                        }
                                        else
                                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                                            mainMenuForm.ex.ReturnPath_TrenchDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                            mainMenuForm.ex.bLengthMeasurement))
                                            {
                                                //it is verified.

                                                GoToDiggingForm();

                                                break;
                                            }
                                            else
                                            {
                                                //not adjusted. go to UsePrevious settings menu

                                                UsePreviousDiggingSettingsYesNoForm resultForm =
                                                       new UsePreviousDiggingSettingsYesNoForm(mainMenuForm);

                                                resultForm.Visible = true;

                                                resultForm.Activate();

                                                break;
                                            }
                                    }
                                // ProfileDigging: the same two reads, through
                                // ReturnPath_ProfileDigging.
                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    {
                                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                                            mainMenuForm.ex.ReturnPath_ProfileDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                            mainMenuForm.ex.bLengthMeasurement))
                                        {
                                            //tilt is adjusted: go to use previous menu

                                            UsePreviousDiggingSettingsYesNoForm resultForm =
                                                  new UsePreviousDiggingSettingsYesNoForm(mainMenuForm);

                                            resultForm.Visible = true;

                                            resultForm.Activate();

                                            break;
                                        }
                                        else
                                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                                            mainMenuForm.ex.ReturnPath_ProfileDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                            mainMenuForm.ex.bLengthMeasurement))
                                            {
                                                //it is verified.

                                                GoToDiggingForm();

                                                break;
                                            }
                                            else
                                            {
                                                //not adjusted. go to UsePrevious settings menu

                                                UsePreviousDiggingSettingsYesNoForm resultForm =
                                                       new UsePreviousDiggingSettingsYesNoForm(mainMenuForm);

                                                resultForm.Visible = true;

                                                resultForm.Activate();

                                                break;
                                            }
                                    }
                                // CanalDigging: the same two reads, through
                                // ReturnPath_CanalDigging.
                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    {
                                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                                            mainMenuForm.ex.ReturnPath_CanalDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                            mainMenuForm.ex.bLengthMeasurement))
                                        {
                                            //tilt is adjusted: go to use previous menu

                                            UsePreviousDiggingSettingsYesNoForm resultForm =
                                                  new UsePreviousDiggingSettingsYesNoForm(mainMenuForm);

                                            resultForm.Visible = true;

                                            resultForm.Activate();

                                            break;
                                        }
                                        else
                                            if (mainMenuForm.ex.DigSet_ReturnBoolValue(
                                            mainMenuForm.ex.ReturnPath_CanalDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                                            mainMenuForm.ex.bLengthMeasurement))
                                            {
                                                //it is verified.

                                                GoToDiggingForm();

                                                break;
                                            }
                                            else
                                            {
                                                //not adjusted. go to UsePrevious settings menu

                                                UsePreviousDiggingSettingsYesNoForm resultForm =
                                                       new UsePreviousDiggingSettingsYesNoForm(mainMenuForm);

                                                resultForm.Visible = true;

                                                resultForm.Activate();

                                                break;
                                            }
                                    }
                                // Any other mode opens no new window, yet this form still closes
                                // after the outer switch.
                                default:
                                    break;
                            }

                        }
                        else
                        {  //go to digging window
                            // When the setting is false, digging starts at once and the per-mode
                            // checks are skipped.
                            mainMenuForm.StartRightDiggingFrom(false);
                        }

                    }
                    else
                    {//Some error exists: go to settings sequence, which in turn leads to verification sequence. verification warnings form has come

                        // The problem list goes to DiggingWarningsForm together with
                        // LevelDiggingWindowConstantComparisonString, whatever the current digging
                        // mode is.
                        DiggingWarningsForm diggingWForm = new DiggingWarningsForm(

                            mainMenuForm,
                            diggingSettingsProblems,
                            mainMenuForm.graphicParameters.LevelDiggingWindowConstantComparisonString);

                        // Any exception while showing the warnings form is swallowed, so
                        // DisposeAndClose below still runs.
                        try
                        {
                            diggingWForm.Visible = true;

                            diggingWForm.Activate();
                        }
                        catch
                        {
                        }
                    }

#endregion
                    break;
            }

            // Runs after every branch, including an unmatched caller kind, so this form closes
            // once OK is handled.
            DisposeAndClose();
        }

        /// <summary>
        /// Wraps the same call that the false-setting branch makes directly; both start digging
        /// with the argument false.
        /// </summary>
        private void GoToDiggingForm()
        {
            mainMenuForm.StartRightDiggingFrom(false);
        }//GoToDiggingForm()
    }//class VerificationSuccesful : ZalriViaForm
}//namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard
