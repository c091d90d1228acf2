/*
 * Asks whether to reuse the stored digging settings, and then hands control to the next step.
 * LabelSettings draws the machine mode text and a heading, and ButtonSettings creates the Yes, No
 * and (for some callers) Back buttons and wires their Pressed events to the three handlers. Each
 * handler branches on the same shared fields: previousFormEnum, bFirstTimeEver and
 * topLevelDiggingModeEnum. Depending on these, a handler writes settings through mainMenuForm.ex,
 * starts digging through mainMenuForm, or opens the next page with setParametersTemporarilyClass
 * passed along. Every handler ends with DisposeAndClose, so this form handles exactly one press.
 */
using TorlaLin.Enums;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging.SetDiggingParametersWizard;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.HelpClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard;
using ZalriVia;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging
{
    public partial class UsePreviousDiggingSettingsYesNoForm : ZalriViaForm
    {


        /// <summary>
        /// Draws the machine mode text first, then a heading that depends on previousFormEnum and
        /// bFirstTimeEver. On the main-menu and new-settings wizard paths, a first run draws the
        /// new-settings question directly; otherwise that question text is only stored in
        /// headingListBox. DiggingSettings matches no case, so for it only the mode text is drawn.
        /// </summary>
        void LabelSettings()
        {
            // The position is the form's own Location plus the side and top offsets from
            // graphicParameters, so the mode text moves with the form. Only the font is passed
            // through AdjustToScreenSize; the coordinates are used unscaled.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            // Chooses the heading from the caller alone. bFirstTimeEver matters only for the two
            // cases that test it below.
            switch (previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                    // A first run has no previous settings to offer, so the new-settings question
                    // is drawn instead of the reuse question.
                    if (bFirstTimeEver)
                    {
                        // The whole rectangle, including its 50,50 corner, goes through
                        // AdjustToScreenSize. Unlike the mode text, it is not offset by
                        // this.Location.
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_QuestionSetNewDiggingSettings,
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                            TextBrush,
                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(50,
                            50,
                            mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                            mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    }
                    else
                    {
                        // On a later run the reuse question is not drawn here; it is only assigned
                        // to headingListBox.
                        headingListBox = mainMenuForm.allTextStrings.Digging_QuestionUseOldDiggingSettings;
                    }
                    break;

                // Same text choices as the main-menu case, tested against the same bFirstTimeEver
                // flag.
                case PreviousForm.newDiggingsSettingsWizard:
                    if (bFirstTimeEver)
                    {
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_QuestionSetNewDiggingSettings,
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                            TextBrush,
                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(50,
                            50,
                            mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                            mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    }
                    else
                    {
                        headingListBox = mainMenuForm.allTextStrings.Digging_QuestionUseOldDiggingSettings;
                    }
                    break;

                // For DiggingSettingsWizard the first-part reuse question is always used, whatever
                // bFirstTimeEver holds, and nothing is drawn here.
                case PreviousForm.DiggingSettingsWizard:
                    headingListBox = mainMenuForm.allTextStrings.Digging_QuestionUseOldDiggingSetFirstPart;
                    break; 

                // Uses the same font and scaled 50,50 rectangle as the first-run question, and
                // ignores bFirstTimeEver.
                case PreviousForm.ZalriViaGPSWizard:
                    // Draw "No Project Added" above the "Yes?"
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Project_NoProjectAdded,
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                        TextBrush,
                        SizeAndLocationClass.AdjustToScreenSize(new RectangleF(50,
                        50,
                        mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                        mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                    break;
            }
        }

        /// <summary>
        /// The Yes and No buttons are always created. The back button depends on the caller:
        /// DiggingSettings and the main menu get the regular style, and the two wizard callers get
        /// the wizard style. ZalriViaGPSWizard matches no case, so no back button is created or
        /// wired here for it.
        /// </summary>
        void ButtonSettings()
        {
            // Both buttons are built by buttonMet for this form. Only their Pressed events are
            // hooked, to the handlers further down.
            YesButton = mainMenuForm.gmc.buttonMet.GetLowYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);
            NoButton = mainMenuForm.gmc.buttonMet.GetLowNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);

            Rectangle rectangleBack = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.MenuBackButtonWidth,
                mainMenuForm.graphicParameters.MenuBackButtonHeight);

            switch (previousFormEnum)
            {
                // Both regular-style cases wire the same handler. BackButton_Pressed has no
                // DiggingSettings case, so for that caller the back button only closes this form.
                case PreviousForm.MainMenuFormWizard:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;

                case PreviousForm.DiggingSettings:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;

                // The wizard-style back button leads to a newly built DiggingSettingsForm in
                // BackButton_Pressed.
                case PreviousForm.DiggingSettingsWizard:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;

                case PreviousForm.newDiggingsSettingsWizard:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;
            }
        }
        /// <summary>
        /// ZalriViaGPSWizard is tested before bFirstTimeEver, so on that path the project dialog
        /// opens even on a first run. On the first run with any other caller, nothing is stored and
        /// the digging mode page opens. Otherwise the mode is stored and digging starts. If
        /// previousFormEnum is DiggingSettings, no branch matches and the form only closes.
        /// </summary>
        void YesButton_Pressed(object sender, EventArgs e)
        {
            // Only the GPS wizard path opens the project dialog. It returns to the main menu, and
            // its back target is the digging window.
            if (previousFormEnum == PreviousForm.ZalriViaGPSWizard)
            {
                // If needed, create or load a new project
                MakeInZalriViaOrImportForm form = new MakeInZalriViaOrImportForm(new ZalriViaProjectsValues(
                    ZalriViaProjectsValues.ToReturnTo.MainMenuForm,
                    ToGoToWhenBackPushed.DiggingWindow,
                    mainMenuForm));
                // The new form is made visible and activated before DisposeAndClose runs at the
                // end of this method.
                form.Visible = true;
                form.Activate();
            }
            else if (bFirstTimeEver)
            {
                // Take the user to the "Change Digging mode" - page where he so far only can go back to the past screen
                ChangeDiggingModeForm form = new ChangeDiggingModeForm(mainMenuForm,
                    topLevelDiggingModeEnum,
                    (int)ReferenceMode.Laser,
                    previousFormEnum);
                // The mode page gets Laser as its reference mode, cast to int, plus
                // previousFormEnum so that it knows which caller led here.
                form.Visible = true;
                form.Activate();
            }
            else
            {
                // Reached only on a later run with a non-GPS caller. The main-menu case writes one
                // value, while the two wizard cases write three values each before starting
                // digging.
                switch (previousFormEnum)
                {
                    case PreviousForm.MainMenuFormWizard:

                        // Only the mode's ZalriViaOnOff flag is stored here; DigMode and
                        // ContinualCorrection keep their stored values. A mode missing from this
                        // switch stores nothing, but digging is still started below.
                        switch (topLevelDiggingModeEnum)
                        {
                            // Example: PlaneDigging is written through ReturnPath_LevelDigging
                            // with LevelDiggingValuesMenu.ZalriViaOnOff cast to int, and
                            // DigSet_StoreBoolValue then stores true, true at that path.
                            case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                // The two out arguments write into fields of mainMenuForm.ex, so
                                // each ReturnPath call overwrites sStringThatHasNoUse and
                                // bLengthMeasurement.
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging((int)LevelDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging((int)SingleGradeDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                break;

                            // Bucketdefined uses the BucketDefined path and menu enum, following
                            // the same pattern as the other modes.
                            case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging((int)BucketDefinedValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((int)DualGradeDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging((int)TrenchDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                break;

                            // TrenchWithOffset is stored through the TrenchOffset path and menu
                            // enum.
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ProfileDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)CanalDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging((int)WallDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                break;
                        }

                        // Start ZalriVia in the window that also shows the Design map
                        mainMenuForm.StartRightDiggingFrom(true);

                        // Every mode case reaches StartRightDiggingFrom(true) above, including a
                        // mode with no case in the inner switch.
                        break;

                    // Both wizard callers share one branch. Each mode stores its on/off flag,
                    // turns ContinualCorrection off, and writes its own DigMode string.
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                        // The same nine modes as the main-menu switch. A mode outside them writes
                        // nothing, but digging is still started below.
                        switch (topLevelDiggingModeEnum)
                        {
                            case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                // PlaneDigging again maps to the LevelDigging path, and its
                                // DigMode string is DiggingModeLevelDigging.
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging((int)LevelDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                // ContinualCorrection sits in the shared settings, so choosing Yes
                                // from a wizard turns it off for whichever mode is active. It is
                                // stored with false, false.
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.ContinualCorrection, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                // C# evaluates arguments left to right. The ReturnPath call writes
                                // bLengthMeasurement through its out argument first, so the next
                                // argument reads the value for the DigMode path, not the one left
                                // by the previous line.
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.DigMode, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingModeLevelDigging);
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging((int)SingleGradeDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.ContinualCorrection, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.DigMode, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingModeSingleGradeDigging);
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging((int)BucketDefinedValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.ContinualCorrection, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.DigMode, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingModeBucketDefinedDigging);
                                break;

                            // TrenchWithOffset stores DiggingModeTrenchWithOffset as its DigMode
                            // after writing the TrenchOffset on/off flag.
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)TrenchOffsetDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.ContinualCorrection, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.DigMode, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingModeTrenchWithOffset);
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((int)DualGradeDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.ContinualCorrection, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.DigMode, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingModeDualGradeDigging);
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging((int)TrenchDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.ContinualCorrection, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.DigMode, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingModeTrenchDigging);
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ProfileDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.ContinualCorrection, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.DigMode, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingModeProfileDigging);
                                break;

                            // CanalDigging follows the same three writes: on/off true,
                            // ContinualCorrection false, and DigMode set to
                            // DiggingModeCanalDigging.
                            case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)CanalDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.ContinualCorrection, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.DigMode, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingModeCanalDigging);
                                break;

                            case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging((int)WallDiggingValuesMenu.ZalriViaOnOff, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.ContinualCorrection, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)SharedDiggingSettingsMenu.DigMode, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingModeWallDigging);
                                break;
                        }

                        // Start ZalriVia in the window that also shows the Design map
                        mainMenuForm.StartRightDiggingFrom(true);
                        // Ends the wizard branch. For DiggingSettings, no branch in this switch
                        // runs, and only the close below happens.
                        break;
                }
            }
            // Close this form
            DisposeAndClose();
        }

        /// <summary>
        /// Handles declining the previous settings. The GPS wizard path and any first run start
        /// digging at once, with nothing stored. On a later run, the main menu leads to the mode
        /// page, and the wizard callers lead to the reference-mode page or the height page,
        /// depending on bLaserSensorInSystem. DiggingSettings matches nothing and only closes.
        /// </summary>
        void NoButton_Pressed(object sender, EventArgs e)
        {
            // Tested before bFirstTimeEver, just as in the Yes handler. Both of these first two
            // branches make the same call.
            if (previousFormEnum == PreviousForm.ZalriViaGPSWizard)
            {
                // The user does not want to add a new project. Start the main digging in that case
                mainMenuForm.StartRightDiggingFrom(true);
            }
            else if (bFirstTimeEver)
            {
                // On a first run, No opens no setup page and goes straight to digging, passing
                // true as the GPS branch does.
                mainMenuForm.StartRightDiggingFrom(true);
            }
            else
            {
                switch (previousFormEnum)
                {
                    // Declining the old settings from the main menu opens the same mode page that
                    // Yes opens on a first run, with Laser as the reference mode.
                    case PreviousForm.MainMenuFormWizard:
                        // Take the user to the "Change Digging mode" - page where he so far only can go back to the past screen
                        ChangeDiggingModeForm form = new ChangeDiggingModeForm(mainMenuForm,
                            topLevelDiggingModeEnum,
                            (int)ReferenceMode.Laser,
                            previousFormEnum);
                        form.Visible = true;
                        form.Activate();
                        break;

                    case PreviousForm.DiggingSettingsWizard:
                    // Both wizard callers take the same route. Which page follows depends only on
                    // whether a laser sensor is in the system.
                    case PreviousForm.newDiggingsSettingsWizard:
                        // We need to ask which reference mode/what sensor data to use. But only if we have a laser receiver connected
                        if (bLaserSensorInSystem)
                        {
                            // Make it possible to choose what diggingreference/sensor to use, laser or bucket
                            // The grade value/digging table will be put in it in the next form
                            ChangeReferenceModeForm form1 = new ChangeReferenceModeForm(mainMenuForm,
                                topLevelDiggingModeEnum,
                                setParametersTemporarilyClass,
                                previousFormEnum);
                            // The reference-mode page receives setParametersTemporarilyClass as it
                            // stands, with no reference mode set here.
                            form1.Visible = true;
                            form1.Activate();
                        }
                        else
                        {
                            // The user is not using a single mast laser receiver. Take him to the "Set diggingparameter an left height in non-singlemast receiver mode
                            setParametersTemporarilyClass.ReferenceMode = mainMenuForm.ex.DiggingReferenceModeBucket;
                            // ReferenceMode was set to the bucket mode on the line above, so the
                            // height page receives the shared parameters object already holding
                            // that choice.
                            SetDiggingHeightForm form2 = new SetDiggingHeightForm(mainMenuForm,
                                topLevelDiggingModeEnum,
                                setParametersTemporarilyClass, 
                                previousFormEnum);
                            form2.Visible = true;
                            form2.Activate();
                        }
                        break;
                }
            }
            // Runs for every branch, after any next form has been shown, so this form never stays
            // open behind it.
            DisposeAndClose();
        }

        /// <summary>
        /// Goes back one step. The GPS wizard and main-menu callers return to the main menu, and
        /// the two wizard callers open a new DiggingSettingsForm. Any other caller, such as
        /// DiggingSettings, only closes this form.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disables the form before anything else, so no further input reaches its buttons
            // while the next window is brought up and this one is closed.
            this.Enabled = false;

            // This branch does the same three steps as the MainMenuFormWizard case below.
            if (previousFormEnum == PreviousForm.ZalriViaGPSWizard)
            {
                // The main menu is shown, activated and re-enabled. It is not created again.
                mainMenuForm.Visible = true;
                mainMenuForm.Activate();
                mainMenuForm.Enabled = true;
            }
            else
            {
                switch (previousFormEnum)
                {
                    case PreviousForm.MainMenuFormWizard:

                        // Restores the existing main menu window in the same order as the GPS
                        // branch.
                        mainMenuForm.Visible = true;
                        mainMenuForm.Activate();
                        mainMenuForm.Enabled = true;

                        break;

                    case PreviousForm.DiggingSettingsWizard:
                    // The caller field is changed to DiggingSettings just before the settings form
                    // is created.
                    case PreviousForm.newDiggingsSettingsWizard:
                        // Go back to the "digging settings box
                        previousFormEnum = PreviousForm.DiggingSettings;
                        // A new DiggingSettingsForm is built with 0 and the digging mode currently
                        // reported by mainMenuForm.ex.GetDiggingMode.
                        DiggingSettingsForm form = new DiggingSettingsForm(mainMenuForm, 0, mainMenuForm.ex.GetDiggingMode);
                        form.Visible = true;
                        form.Activate();
                        break;
                }
            }
            // Close this form
            DisposeAndClose();
        }

        /// <summary>
        /// When called with disposing true, releases the designer components container if there is
        /// one, then lets the base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when no designer components were added, so it is checked
            // before Dispose is called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, whether disposing is true or false, so the base class cleanup is never
            // skipped.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.SuspendLayout();
            // 
            // UsePreviousDiggingSettingsYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "UsePreviousDiggingSettingsYesNoForm";
            this.Text = "UsePreviousDiggingSettingsYesNoForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
