/*
 * Builds and tears down the list part of the digging settings screen. ListBoxSettings picks a
 * localized mode label from topLevelDiggingModeEnum, creates SettingsListBox with it when the
 * screen was reached by a route that allows it, and then hands off to SetContentsOfListBox to fill
 * the rows. UpdateValues reuses the existing list box, emptying it and calling the same filler, so
 * it depends on a list box having been created first. DisposeAndClose releases the buttons, list
 * box and picture box, detaches the button handlers, and finally passes the form to the shared
 * close-and-dispose helper.
 */
using ZalriVia.Common.Logging;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using System;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace TorlaLin.Forms.Digging
{
    public partial class DiggingSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// Decides whether to create a new SettingsListBox and with what label, using three pieces
        /// of form state: bReferenceHeightsUsed, previousFormEnum and bNoSettingsEverSet. Every
        /// path that creates a list box builds its label the same way; the routes differ only in
        /// whether one is created at all.
        /// </summary>
        private void ListBoxSettings()
        {
            // Both arms of this test run the same steps, so the outcome does not depend on
            // bReferenceHeightsUsed; a change made in only one arm would make the result start to
            // depend on the flag.
            if (bReferenceHeightsUsed == true)
            {
                // Only the seven previousFormEnum values listed below lead to a new list box; any
                // other value matches no case and leaves SettingsListBox as it was before this
                // call.
                switch (previousFormEnum)
                {
                    // Reached when the screen was entered from the plain, non-wizard settings
                    // route.
                    case PreviousForm.DiggingSettings:

                        // On this route a list box is built only after some settings have been
                        // set; while bNoSettingsEverSet is true nothing is created here.
                        if (bNoSettingsEverSet == false)
                        {
                            // Maps the mode to its display text by joining Digging_JustMode and
                            // the mode's own string with one space. For example, TrenchWithOffset
                            // gives Digging_JustMode + " " + Digging_ModeTrenchWithOffset. A mode
                            // outside these nine cases assigns nothing, so sDiggingMode keeps
                            // whatever it held before.
                            switch (topLevelDiggingModeEnum)
                            {
                                // PlaneDigging is shown with the Digging_ModeLevel text.
                                case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeLevel;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeSingleGrade;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeBucketDefined;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeDualGrade;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeTrench;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeProfile;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeCanal;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeWall;
                                    break;
                            }

                            // The label goes in as the second constructor argument, followed by an
                            // empty string. This assignment replaces any earlier reference held in
                            // SettingsListBox.
                            SettingsListBox = new TwoColumnListBox(this, sDiggingMode, "", mainMenuForm);
                        }

                        break;

                    // Every wizard and summary route builds the list box with no
                    // bNoSettingsEverSet check, unlike the DiggingSettings case above.
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizardSummary:

                        // Same mode-to-text mapping as above. The nine cases and their strings are
                        // repeated in four switches, and they need to stay identical so that each
                        // route shows the same label for a given mode.
                        switch (topLevelDiggingModeEnum)
                        {
                            case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeLevel;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeSingleGrade;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeBucketDefined;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeDualGrade;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeTrench;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeProfile;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeCanal;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeWall;
                                break;
                        }

                        // Created even if the switch matched no case; the label is then the
                        // previous value of sDiggingMode.
                        SettingsListBox = new TwoColumnListBox(this, sDiggingMode, "", mainMenuForm);

                        break;
                }

            }
            else
            {
                // Reached when reference heights are not in use. The routes, checks and labels
                // below mirror the branch above one for one.
                switch (previousFormEnum)
                {
                    // Plain settings route, handled exactly like its counterpart above.
                    case PreviousForm.DiggingSettings:

                        // As in the other branch, a return from DiggingSettings with no settings
                        // ever set creates no list box.
                        if (bNoSettingsEverSet == false)
                        {
                            switch (topLevelDiggingModeEnum)
                            {
                                case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeLevel;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeSingleGrade;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeBucketDefined;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeDualGrade;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeTrench;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeProfile;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeCanal;
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeWall;
                                    break;
                            }
                            // Same construction arguments as in the reference-heights branch.
                            SettingsListBox = new TwoColumnListBox(this, sDiggingMode, "", mainMenuForm);
                        }

                        break;

                    // The same six wizard and summary routes as above, again creating the list box
                    // unconditionally.
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizardSummary:

                        // Fourth copy of the mode-to-text mapping; keep it in step with the other
                        // three.
                        switch (topLevelDiggingModeEnum)
                        {
                            case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeLevel;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeSingleGrade;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeBucketDefined;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeDualGrade;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeTrench;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeProfile;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeCanal;
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeWall;
                                break;
                        }
                        // Built whether or not the switch assigned a new label.
                        SettingsListBox = new TwoColumnListBox(this, sDiggingMode, "", mainMenuForm);

                        break;
                }
            }


            // Runs on every path, including those that created nothing above, so it works on
            // whatever SettingsListBox refers to at this point, whether new or earlier.
            SetContentsOfListBox();
        }

        /// <summary>
        /// Overrides the base form's shutdown. Each control is null-checked before use, so the
        /// method can run when only some of the controls were created. The shared close helper is
        /// called last, after the form's own controls have been handled.
        /// </summary>
        public override void DisposeAndClose()
        {
            // First disposal pass, covering the four buttons, the list box and the form's picture
            // box.
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (NewJobButton != null) { NewJobButton.Dispose(); }
            if (SelectButton != null) { SelectButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (SettingsListBox != null) { SettingsListBox.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            // Detaching with a freshly created EventHandler works because delegate removal matches
            // on target object and method, not on the delegate instance. BackButton and
            // SelectButton are detached twice; removing a handler that is no longer attached
            // leaves the event unchanged.
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (SelectButton != null) { SelectButton.Pressed -= new EventHandler(SelectButton_Pressed); }
            // NewJobButton's Pressed event is paired with NewMachineButton_Pressed, so that is the
            // handler removed here.
            if (NewJobButton != null) { NewJobButton.Pressed -= new EventHandler(NewMachineButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (SelectButton != null) { SelectButton.Pressed -= new EventHandler(SelectButton_Pressed); }
            // DetailsButton is detached from DetailsButton_Pressed, completing the handlers for
            // all four buttons.
            if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }

            // Second disposal pass over the same six objects, now that their Pressed handlers have
            // been removed.
            if (SelectButton != null) { SelectButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (NewJobButton != null) { NewJobButton.Dispose(); }
            if (SettingsListBox != null) { SettingsListBox.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            // Passes the form itself to the shared helper in ZalriVia.UseFulDisposeMethods for the
            // final close and dispose, after all of its own controls have been handled.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Refreshes the rows in place rather than rebuilding the list box, so the label passed at
        /// construction stays the same even if the digging mode has changed since. SettingsListBox
        /// must already exist, for example from ListBoxSettings, because this method does not
        /// null-check it.
        /// </summary>
        public override void UpdateValues()
        {
            // Clearing first means the refill starts from an empty list.
            SettingsListBox.RemoveAllItems();

            // Uses the same filler that ends ListBoxSettings, so the first fill and every later
            // refresh share one source of row content.
            SetContentsOfListBox();
        }
    }
}
