/*
 * Builds the settings list box that shows the current digging mode as its label, refreshes its
 * rows, and tears the form down. ListBoxSettings picks a label from topLevelDiggingModeEnum
 * depending on which form led here (previousFormEnum), creates SettingsListBox with it, and then
 * calls SetContentsOfListBox whether or not a box was created. UpdateValues clears and refills
 * that same box, so it relies on ListBoxSettings having created it first. DisposeAndClose releases
 * the buttons, the list box and the picture box, detaches the buttons' Pressed handlers, and
 * finally hands the form to UseFulDisposeMethods.CloseAndDispose. The fields sDiggingMode and
 * SettingsListBox carry state between these methods.
 */
using System;
using System.Windows.Forms;
using ZalriVia;
using ClassLibraryZalriVia;
using ZalriVia.GraphicClasses;
using DataBaseOperationsCE;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    partial class DiggingSettingsForm : ZalriViaForm
    {

        #region private methods

        /// <summary>
        /// Creates the listbox with the current digging mode and fills it with its contents
        /// </summary>
        private void ListBoxSettings()
        {
            // bReferenceHeightsUsed selects one of two blocks that apply the same origin checks
            // and the same mode-to-label mapping. Whichever block runs, the box created and its
            // label are the same for a given previousFormEnum, bNoSettingsEverSet and
            // topLevelDiggingModeEnum.
            if (bReferenceHeightsUsed)
            {
                // The origin decides whether a box is built at all. Returning from DiggingSettings
                // builds one only if settings were set before. Any of the six wizard or summary
                // origins always builds one. Any other origin builds nothing and leaves
                // SettingsListBox and sDiggingMode as they were.
                switch (previousFormEnum)
                {

                    // Coming back from the plain settings form, a box only makes sense once some
                    // mode has been stored.
                    case PreviousForm.DiggingSettings:
                        // With bNoSettingsEverSet true, no box is created in this call.
                        // SetContentsOfListBox still runs at the end and sees whatever
                        // SettingsListBox already holds, which is null if it was never assigned.
                        if (!bNoSettingsEverSet)
                        {
                            // Each mode's label is the localized Digging_JustMode text, one space,
                            // then that mode's localized name. For example, PlaneDigging yields
                            // Digging_JustMode + " " + Digging_ModeLevel, and WallDigging yields
                            // Digging_JustMode + " " + Digging_ModeWall.
                            switch (topLevelDiggingModeEnum)
                            {

                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeLevel;
                                    break;
                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeSingleGrade;
                                    break;
                                case Possible_Projects_OneDTwoD.Bucketdefined:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeBucketDefined;
                                    break;
                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeDualGrade;
                                    break;
                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeTrench;
                                    break;
                                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset;
                                    break;
                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeProfile;
                                    break;
                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeCanal;
                                    break;
                                case Possible_Projects_OneDTwoD.WallDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeWall;
                                    break;


                                // A mode with no case here leaves sDiggingMode unchanged. The box
                                // is then labelled with the last assigned text, or with the
                                // field's default if none was assigned.
                                default:
                                    break;
                            }

                            // The box receives this form, the composed mode label, an empty second
                            // text and mainMenuForm. It is the SettingsListBox that
                            // DisposeAndClose later disposes and UpdateValues later clears.
                            SettingsListBox = new TwoColumnListBox(this, sDiggingMode, "", mainMenuForm);
                        }
                        
                        break;



                    // All six wizard and summary origins share one body. Unlike the
                    // DiggingSettings case, they build the box without consulting
                    // bNoSettingsEverSet.
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizardSummary:


                        // Same mapping as in the DiggingSettings case: the mode word, a space,
                        // then the localized mode name.
                        switch (topLevelDiggingModeEnum)
                        {

                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeLevel;
                                break;
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeSingleGrade;
                                break;
                            case Possible_Projects_OneDTwoD.Bucketdefined:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeBucketDefined;
                                break;
                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeDualGrade;
                                break;
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeTrench;
                                break;
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset;
                                break;
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeProfile;
                                break;
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeCanal;
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " + mainMenuForm.allTextStrings.Digging_ModeWall;
                                break;


                            // An unmapped mode keeps the previous sDiggingMode here as well.
                            default:
                                break;
                        }

                        // Built unconditionally for these origins, so after this call
                        // SettingsListBox refers to a new box.
                        SettingsListBox = new TwoColumnListBox(this, sDiggingMode, "", mainMenuForm);

                        break;




                    // Any other origin creates no box, and SetContentsOfListBox then works on the
                    // existing SettingsListBox.
                    default:
                        break;
                }

            }
            else
            {

                // Without reference heights the selection runs exactly as in the block above: the
                // same origins, the same bNoSettingsEverSet check and the same labels.
                switch (previousFormEnum)
                {

                    case PreviousForm.DiggingSettings:

                        // As above, no box is built until some settings have been stored.
                        if (!bNoSettingsEverSet)
                        {
                            // Mode-to-label mapping identical to the reference-height block.
                            switch (topLevelDiggingModeEnum)
                            {

                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                                   mainMenuForm.allTextStrings.Digging_ModeLevel;
                                    break;
                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                                   mainMenuForm.allTextStrings.Digging_ModeSingleGrade;
                                    break;
                                case Possible_Projects_OneDTwoD.Bucketdefined:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                                   mainMenuForm.allTextStrings.Digging_ModeBucketDefined;
                                    break;
                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                                   mainMenuForm.allTextStrings.Digging_ModeDualGrade;
                                    break;
                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                                   mainMenuForm.allTextStrings.Digging_ModeTrench;
                                    break;
                                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                                   mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset;
                                    break;
                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                                   mainMenuForm.allTextStrings.Digging_ModeProfile;
                                    break;
                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                                   mainMenuForm.allTextStrings.Digging_ModeCanal;
                                    break;
                                case Possible_Projects_OneDTwoD.WallDigging:
                                    sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                                   mainMenuForm.allTextStrings.Digging_ModeWall;
                                    break;


                                // An unmapped mode leaves the earlier label in place.
                                default:
                                    break;
                            }

                            // Same constructor arguments as in the reference-height block.
                            SettingsListBox = new TwoColumnListBox(this, sDiggingMode, "", mainMenuForm);
                        }

                        break;

                    // Wizard and summary origins again build the box regardless of
                    // bNoSettingsEverSet.
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizardSummary:

                        switch (topLevelDiggingModeEnum)
                        {

                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                               mainMenuForm.allTextStrings.Digging_ModeLevel;
                                break;
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                               mainMenuForm.allTextStrings.Digging_ModeSingleGrade;
                                break;
                            case Possible_Projects_OneDTwoD.Bucketdefined:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                               mainMenuForm.allTextStrings.Digging_ModeBucketDefined;
                                break;
                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                               mainMenuForm.allTextStrings.Digging_ModeDualGrade;
                                break;
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                               mainMenuForm.allTextStrings.Digging_ModeTrench;
                                break;
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                               mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset;
                                break;
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                               mainMenuForm.allTextStrings.Digging_ModeProfile;
                                break;
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                               mainMenuForm.allTextStrings.Digging_ModeCanal;
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:
                                sDiggingMode = mainMenuForm.allTextStrings.Digging_JustMode + " " +
                                               mainMenuForm.allTextStrings.Digging_ModeWall;
                                break;


                            default:
                                break;
                        }

                        // After this line SettingsListBox refers to a new box titled with
                        // sDiggingMode.
                        SettingsListBox = new TwoColumnListBox(this, sDiggingMode, "", mainMenuForm);

                        break;




                    // No box is created for other origins.
                    default:
                        break;
                }

            }
             
            //always
            SetContentsOfListBox();
        }



        #endregion


        #region internal methods
        /// <summary>
        /// Disposes and closed this Form
        /// </summary> 
        internal override void DisposeAndClose()
        {

            #region dispose controls on form

            // Every control is null-checked before use, so a control that was never created does
            // not throw here. SettingsListBox, for instance, is null when ListBoxSettings built
            // none.
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            if (NewJobButton != null)
            {
                NewJobButton.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            // The list box created in ListBoxSettings is released together with the buttons.
            if (SettingsListBox != null)
            {
                SettingsListBox.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }


            #endregion

            #region Remove Event handlers

            // Each handler is removed with -=, and .NET removes a delegate that matches by target
            // object and method, so a new EventHandler wrapping BackButton_Pressed matches the
            // attached one. Removing a handler that is not attached has no effect, so repeating a
            // removal changes nothing.
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (SelectButton != null)
            {
                SelectButton.Pressed -= SelectButton_Pressed;
            }           
            if (NewJobButton != null)
            {
                // NewJobButton is detached from NewMachineButton_Pressed. Keep this line in step
                // if either the button or the handler is renamed.
                NewJobButton.Pressed -= NewMachineButton_Pressed;
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (SelectButton != null)
            {
                SelectButton.Pressed -= SelectButton_Pressed;
            }
            // DetailsButton is detached from DetailsButton_Pressed in the same way as BackButton.
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }

            #endregion

            #region Dispose
            // The same six controls are released again in this block before the form itself is
            // closed. Each is guarded by its own null check.
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            if (NewJobButton != null)
            {
                NewJobButton.Dispose();
            }
            if (SettingsListBox != null)
            {
                SettingsListBox.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            

            // The form itself is closed and disposed last, after its child controls and their
            // Pressed handlers have been handled above.
            UseFulDisposeMethods.CloseAndDispose(this);


            #endregion



        }

        /// <summary>
        /// Refreshes the rows in place. SettingsListBox is not recreated, so the mode label chosen
        /// by ListBoxSettings stays, and only the contents are cleared and rebuilt.
        /// </summary>
        internal override void UpdateValues()
        {
            // SettingsListBox is dereferenced without a null check, so ListBoxSettings must have
            // created it first. It stays unset, for example, when the form came from
            // DiggingSettings with bNoSettingsEverSet true and no earlier box existed, and this
            // call then throws a NullReferenceException.
            SettingsListBox.RemoveAllItems();

            // changes direction and sets contents
            SetContentsOfListBox();
        }



        #endregion

    }
}
