/*
 * Collects a single bucket width through an on-screen calculator and then sends the user onward.
 * Which of the seven constructors built the form decides how it behaves. Each constructor records
 * its caller in ClassCreatedBy and fills in the bucket identity, either from a
 * NewBucketWizard_TemporaryStore or from plain names, then calls AddControlsAndCreateObjects to
 * build the calculator, the buttons and the drawn labels. Next rejects zero and checks the value
 * against a warning range. An in-range value is stored, the next form opens and this one closes.
 * An out-of-range value is handed with the prepared next form to a confirmation form. Back reopens
 * the caller's form without storing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.BucketSettings.EnterBucket;
using TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using ZalriVia;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucket
{
    /// <summary>
    /// Wizard-style form for the width step. Almost every decision below is a switch on
    /// ClassCreatedBy, so adding a new caller means adding a constructor, an enum member, and a
    /// case in AddControlsAndCreateObjects, LabelSettings, NavigationButtonSettings,
    /// BackButton_Pressed, NextButton_Pressed and, where the width goes straight to settings,
    /// StoreValuesToBeStored.
    /// </summary>
    public class NewBucketWizard_Step4_WidthForm : ZalriViaForm
    {
        /// <summary>
        /// Opens the calculator. It is created in NavigationButtonSettings and unhooked and
        /// disposed in DisposeAndClose.
        /// </summary>
        PictureBoxButton				CalculatorButton							;
        /// <summary>
        /// The form NextButton_Pressed builds for the chosen route. Outside the range it is hidden
        /// and passed to ValueCorrectYesNoForm together with this form instead of being shown.
        /// </summary>
        ZalriViaForm					NextForm                                    ;

        /// <summary>
        /// Lower and upper bounds of the accepted width, set in raw units here.
        /// AddControlsAndCreateObjects passes both through Return_Right_MeasUnit before any
        /// comparison. NextButton_Pressed compares absolute values, so a negative entry is judged
        /// by its size.
        /// </summary>
        double							dMinValueBeforeWarning						= 0			;
        double							dMaxValueBeforeWarning						= 3			;

        /// <summary>
        /// Bucket identity. The store-based constructors copy it out of the temporary store. The
        /// other constructors receive it directly, and it is then used to read and write the width
        /// through mainMenuForm.ex.
        /// </summary>
        string							sExcavatorOwningBucket						;
        string							sBucketName									;
        /// <summary>
        /// Shared wizard state that is passed from step to step. Only constructors 1, 2, 22 and 4
        /// set it, so it stays null for the EnterBucketForm, DiggingWarningsForm and AdjustAble
        /// callers. Every read of it below sits in a case reached only by the store-based callers.
        /// </summary>
        NewBucketWizard_TemporaryStore	newBucketWizard_TemporaryStore				;
        /// <summary>
        /// Selection indices kept only so that EnterBucketForm can be rebuilt with the same
        /// selection when this form is left.
        /// </summary>
        int								iAvailableBucketsListBoxSelectedIndex		;

        /// <summary>
        /// Names the caller that opened this form. The name fixes the initial text, the button
        /// kinds, the step label, where Back and Next lead, and whether the width is written
        /// straight to settings.
        /// </summary>
        enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor2_AccessedFromNewBucketWizard_SummaryLengths,
            Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterBucketForm,
            Constructor4_AccessedFromDiggingWarningsFormWizard_EntireBucketMissing,
            Constructor5_AccessedFromDiggingWarningsForm,
            AdjustAbleBucketSettingsForm
        }

        /// <summary>
        /// Assigned once, as the first statement of each constructor. It must be set before
        /// AddControlsAndCreateObjects runs, because that method and everything it calls switch on
        /// it.
        /// </summary>
        enumClassCreatedBy					ClassCreatedBy								;

        /// <summary>
        /// Holds the entered width as text. Its Text is what gets converted, range-checked and
        /// stored.
        /// </summary>
        Calculator							calculator									;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        PictureBoxButton DetailsButton;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Passed along to digging-related forms so they know which digging window to return to. It
        /// stays empty for callers that do not supply it.
        /// </summary>
        string								sDiggingWindowToEnter						= "";
        int									iSelectedIndexEnterBucketForm				= 0			;

        /// <summary>
        /// Disables this form while the centimetre calculator runs for the shared calculator
        /// object, which keeps the navigation buttons from being pressed meanwhile. Nothing in this
        /// method enables the form again.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
		{
			Enabled = false;
			mainMenuForm.StartCentimterCalculator(this, calculator);
		}

        /// <summary>
        /// Default wizard entry, reached from the previous wizard step. The bucket name and the
        /// owning excavator come from the temporary store, and the initial width is the store's
        /// BucketWidth.
        /// </summary>
        public NewBucketWizard_Step4_WidthForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Entry from the wizard summary. The bool only selects this overload over the two-argument
        /// one and is not read. Back and Next both lead to the summary again with the value 3.
        /// </summary>
        public NewBucketWizard_Step4_WidthForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Like the summary entry, but remembers the digging window, so returning to the summary
        /// keeps the path back toward digging.
        /// </summary>
        public NewBucketWizard_Step4_WidthForm(NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm;
            InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Entry from EnterBucketForm for an existing bucket. No temporary store is involved, and
        /// the width is read from and written to saved settings by bucket name.
        /// </summary>
        public NewBucketWizard_Step4_WidthForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming, int iSelectedIndexEnterBucketFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexEnterBucketForm = iSelectedIndexEnterBucketFormIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Entry from the adjustable bucket settings. Both selection indices are forced to 0, and
        /// the width is read and written by bucket name, as in the EnterBucketForm case.
        /// </summary>
        public NewBucketWizard_Step4_WidthForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.AdjustAbleBucketSettingsForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndexEnterBucketForm = 0;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            iAvailableBucketsListBoxSelectedIndex = 0;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Wizard entry used when digging was refused because a whole bucket was missing. It
        /// follows the default wizard path but passes sDiggingWindowToEnter to the forms it opens.
        /// </summary>
        public NewBucketWizard_Step4_WidthForm(MainMenuForm mainMenuFormIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard_EntireBucketMissing;
            InitializeComponent();
			mainMenuForm = mainMenuFormIncoming;
			sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
			newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sExcavatorOwningBucket = newBucketWizard_TemporaryStore.NameOfExcavatorOwningBucket;
            sBucketName = newBucketWizard_TemporaryStore.BucketName;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Entry from DiggingWarningsForm to fix just this one value. The calculator starts without
        /// preset text, and a value saved in range goes straight to settings.
        /// </summary>
        public NewBucketWizard_Step4_WidthForm(MainMenuForm mainMenuFormIncoming, string sExcavatorOwningBucketIncoming, string sBucketNameIncoming, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sBucketName = sBucketNameIncoming;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Builds the visible form. The order matters: the warning limits are converted first, then
        /// the calculator is created and given its initial text, then the window settings and
        /// buttons, then the calculator picture, and last the labels drawn over it.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
            // Converts the limits in place to the unit currently chosen. Each call works on the
            // values the fields hold at that moment, including a repeated call from the catch
            // block below.
            dMaxValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMaxValueBeforeWarning);
            dMinValueBeforeWarning = mainMenuForm.ex.Return_Right_MeasUnit((float)dMinValueBeforeWarning);
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    // Every branch builds the same kind of calculator. They differ only in where
                    // the initial text comes from, which is the temporary store's BucketWidth for
                    // callers 1, 2, 22 and 4.
                    calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                    calculator.Text = newBucketWizard_TemporaryStore.BucketWidth;
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                    calculator.Text = newBucketWizard_TemporaryStore.BucketWidth;
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                    calculator.Text = newBucketWizard_TemporaryStore.BucketWidth;
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.AdjustAbleBucketSettingsForm:
                    calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                    // For a saved bucket, the stored width is shown only when the bucket's front
                    // length reads greater than 0. Otherwise the calculator starts empty. For
                    // example, a front length of 0 shows "", even if a width is stored.
                    if (mainMenuForm.ex.ReadBuFrontLength(sBucketName) > 0)
                    {
                        calculator.Text = mainMenuForm.ex.ReadBuWidthLength(sBucketName).ToString();
                    }
                    else
                    {
                        calculator.Text = "";
                    }
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard_EntireBucketMissing:
                    calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                    calculator.Text = newBucketWizard_TemporaryStore.BucketWidth;
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm:
                    // The DiggingWarningsForm caller gets a calculator with no preset text.
                    calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
                    break;
            }

            // Applies the common window settings before the buttons and drawing. Buttons and text
            // are positioned from Location and the graphic parameters.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            NavigationButtonSettings();
            // Draws the bucket-width picture onto the form's graphics. LabelSettings afterwards
            // draws text onto the same surface.
            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(ZalriVia.UsefulBitmapMethods.GetRegularBucketWidth(mainMenuForm), Graphics_ZalriViaForm);

            LabelSettings();
        }
            catch (OutOfMemoryException e)
            {
                // On an out-of-memory error, this reports the current managed memory, disposes the
                // picture box and the Back and Next buttons, forces a collection, waits for
                // finalizers, and runs the whole method again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                BackButton.Dispose();
                NextButton.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                var exception = e.ToString();
                AddControlsAndCreateObjects();
            }
}
//-------------     Start DisposeAndClose ----------------
public override void DisposeAndClose()
        {
			if (DetailsButton != null)
			{
				DetailsButton.Dispose();
			}

			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			if (calculator != null)
			{
				calculator.Dispose();
			}

			if (BackButton != null)
			{
				BackButton.Dispose();
			}

			if (NextButton != null)
			{
				NextButton.Dispose();
			}

            if (CalculatorButton != null)
            {
				// Unhooking each Pressed handler stops a button from calling back into this form
				// once it is gone. The handlers removed are the ones NavigationButtonSettings
				// attached.
				CalculatorButton.Pressed -= new System.EventHandler(CalculatorButton_Pressed);
            }

            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
            }

			if (BackButton != null)
			{
				BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
			}
			if (NextButton != null)
			{
				NextButton.Pressed -= new System.EventHandler(NextButton_Pressed);
			}
			if (NextButton != null)
            {
				NextButton.Pressed -= new System.EventHandler(NextButton_Pressed);
			}

            if (DetailsButton != null)
            {
				DetailsButton.Pressed -= new System.EventHandler(DetailsButton_Pressed);
            }

			if (CalculatorButton != null)
			{
				CalculatorButton.Dispose();
			}

			if (PictureBox_ZalriViaForm != null)
			{
				 PictureBox_ZalriViaForm.Dispose();
			}

			if (calculator != null)
			{
				calculator.Dispose();
			}

			if (BackButton != null)
			{
				BackButton.Dispose();
			}

			if (NextButton != null)
			{
				NextButton.Dispose();
			}

			if (DetailsButton != null)
			{
				DetailsButton.Dispose();
			}

			// Must come last, because everything above still refers to controls of this form.
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}
        // -------------     End DisposeAndClose ----------------

        private void LabelSettings()
        {
            // Stays empty for callers other than 1 and 4, so for them an empty string is drawn at
            // the indicator position.
            string sModeInfo = "";

            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard_EntireBucketMissing:
                    // The wizard counts its steps differently per bucket type. A regular bucket
                    // shows "6/8" when the machine settings include a tilt sensor and "5/7"
                    // otherwise, and a tilt bucket shows "6/10". Any other bucket type leaves the
                    // text empty.
                    switch (newBucketWizard_TemporaryStore.BucketType)
                    {
                        case TypeOfBucketEnum.Regular:
                            if (mainMenuForm.ex.ReadTiltSensorIncluded())
                            {
                                sModeInfo = "6/8";
                            }
                            else
                            {
                                sModeInfo = "5/7";
                            }
                            break;
                        case TypeOfBucketEnum.tilt:
                            sModeInfo = "6/10";
                            break;
                        default:
                            break;
                    }
                    break;
            }

            // X is the screen width minus the scaled sum of the side distance and the label width,
            // so the text stays that far from the right edge at any resolution.
            Graphics_ZalriViaForm.DrawString(sModeInfo,
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)
                                    , mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

            // Every case draws the same mode text at the same offset from the form's Location. No
            // member of enumClassCreatedBy is left out, so the line appears for every caller.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                       Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                       Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                       Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.AdjustAbleBucketSettingsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                       Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard_EntireBucketMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                       Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                       Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
            }

			// Chooses the instruction by machine mode. Both dozer layouts ask for blade width, a
			// dredger asks for digging width, and every other mode gets the general bucket width
			// text. The checks run in this order, and the first match wins.
			if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode))
			{
				mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Bucket_BladeWidth, Graphics_ZalriViaForm);
			}
			else if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode))
			{
				mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Bucket_BladeWidth, Graphics_ZalriViaForm);
			}
			else if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
			{
				mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_Width, Graphics_ZalriViaForm);
			}
			else
			{
				mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Bucket_LengthWidthWLength, Graphics_ZalriViaForm);
			}
		}

        /// <summary>
        /// Creates the calculator, Back, Next and Details buttons and attaches their handlers. The
        /// kind of Back and Next button depends on ClassCreatedBy.
        /// </summary>
        private void NavigationButtonSettings()
        {
            // Back sits at the bottom left, at the window height minus the button height and the
            // bottom margin. Each following rectangle starts at the previous X plus its width plus
            // SelectButtonDistanceBeetweenButtons. For example, a back X of 20, width 100 and gap
            // 10 puts the next rectangle at 130.
            Rectangle BackButtonRectangle = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                                              Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                                              mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle	NextButtonRectangle = new Rectangle(BackButtonRectangle.X + BackButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
    											BackButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle CalculatorButtonRectangle = new Rectangle(NextButtonRectangle.X + NextButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                                                NextButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
			Rectangle DetailsButtonRectangle = new Rectangle(CalculatorButtonRectangle.X + CalculatorButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                                    CalculatorButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            // The calculator button is created for every caller, and its handler is attached right
            // away.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new System.EventHandler(CalculatorButton_Pressed);

            // Callers 1 and 4 are wizard steps and get a wizard back button. The other callers get
            // a cancel button, because leaving them returns to a form without saving.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard_EntireBucketMissing:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm:
                case enumClassCreatedBy.AdjustAbleBucketSettingsForm:
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
                    break;
                default:
                    break;
            }

            // Wizard callers get a next-step button. The rest get a save button, since for them
            // Next ends the editing of this one value.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard_EntireBucketMissing:
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm:
                case enumClassCreatedBy.AdjustAbleBucketSettingsForm:
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
                    break;
                default:
                    break;
            }

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new System.EventHandler(DetailsButton_Pressed);

			// Dredger mode hides the details button. It is still created and subscribed, so
			// DisposeAndClose finds it as usual.
			if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
			{
				DetailsButton.Visible = false;
			}

		}

        /// <summary>
        /// Opens the form that matches the caller and then closes this one. Nothing entered in the
        /// calculator is stored. The wizard callers go back to step 3 with the same temporary
        /// store, so values kept there earlier remain.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    NewBucketWizard_Step3_LengthFrontForm NewBucketWizard_Step3_LengthFrontFormFrm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore);
                    NewBucketWizard_Step3_LengthFrontFormFrm.Visible = true;
                    NewBucketWizard_Step3_LengthFrontFormFrm.Activate();
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                    // The value 3 is passed to the summary unchanged on both Back and Next from
                    // the summary callers.
                    NewBucketWizard_Summary NewBucketWizard_SummaryLengthsFrm = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 3);
                    NewBucketWizard_SummaryLengthsFrm.Visible = true;
                    NewBucketWizard_SummaryLengthsFrm.Activate();
                    break;
                case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                    NewBucketWizard_Summary NewBucketWizard_SummaryLengthsFrm_via_DiggingWarningsForm = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 3, mainMenuForm);
                    NewBucketWizard_SummaryLengthsFrm_via_DiggingWarningsForm.Visible = true;
                    NewBucketWizard_SummaryLengthsFrm_via_DiggingWarningsForm.Activate();
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                    EnterBucketForm EnterBucketFormFrm = new EnterBucketForm(mainMenuForm, sExcavatorOwningBucket,
                                                        sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                    EnterBucketFormFrm.Visible = true;
                    EnterBucketFormFrm.Activate();
                    break;
                case enumClassCreatedBy.AdjustAbleBucketSettingsForm:
                    AdjustAbleButtonSettingsForm AdjustAbleButtonSettingsFormFrm = new AdjustAbleButtonSettingsForm(mainMenuForm, sBucketName);
                    AdjustAbleButtonSettingsFormFrm.Visible = true;
                    AdjustAbleButtonSettingsFormFrm.Activate();
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard_EntireBucketMissing:
                    NewBucketWizard_Step3_LengthFrontForm NewBucketWizard_Step3_LengthFrontFormFrm2 = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                    NewBucketWizard_Step3_LengthFrontFormFrm2.Visible = true;
                    NewBucketWizard_Step3_LengthFrontFormFrm2.Activate();
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm:
                    // Rebuilds the digging warnings from a fresh settings check, so the list
                    // reflects the current saved state. Any exception while showing the form is
                    // swallowed, and this form still closes afterwards.
                    DiggingWarningsForm DiggingWarningsFormFrm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    try
                    {
                        DiggingWarningsFormFrm.Visible = true;
                        DiggingWarningsFormFrm.Activate();
                    }
                    catch { }
                    break;
            }

            // Runs after the new form is shown, so some window is always on screen while this one
            // disappears.
            DisposeAndClose();
        }

        /// <summary>
        /// Validates the entered width and chooses the next form. Zero opens ValueCanNotBeZeroForm.
        /// A value inside the converted limits is stored, the next form opens and this form closes.
        /// A value outside them builds the same next form but leaves the choice to
        /// ValueCorrectYesNoForm.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // These flags are filled from the system sensor list before validation and are read
            // only on non-tilt wizard paths. There, all three must be true for the bucket
            // calibration question to be offered.
            bool ArmAngleSensorOn = false;
            bool ArmLaserSensorOn = false;
            bool BucketSensorOn = false;
            // Each sensor name is compared with four configured sensor strings. A match sets the
            // flag named in the matching branch, so a missing sensor leaves its flag false.
            string[] SystemSensorNames = mainMenuForm.ex.GetAllSensorNamesSystem();
            for (int i = 0; i < SystemSensorNames.Length; i++)
            {
                if(SystemSensorNames[i] == mainMenuForm.ex.BucketSensorString)
                {
                    BucketSensorOn = true;
                }
                if (SystemSensorNames[i] == mainMenuForm.ex.BoomSensorString)
                {
                    ArmLaserSensorOn = true;
                }
                if (SystemSensorNames[i] == mainMenuForm.ex.ArmLaserSensorString)
                {
                    ArmAngleSensorOn = true;
                }
                if (SystemSensorNames[i] == mainMenuForm.ex.ArmSensorString)
                {
                    ArmAngleSensorOn = true;
                }
            }

            // A zero entry never reaches the range check and leaves this form open, disabled
            // behind ValueCanNotBeZeroForm.
            if (!calculator.EnteredNumberIsZero)
            {
                double dEnteredValue = ZalriVia.ZalriVia_ConvertClass.ToDouble(calculator.Text);
                // Both sides are compared as absolute values. If the converted limits are 0 and 3,
                // then 2.5 and -2.5 pass, while 3.4 fails and makes the later "above maximum" flag
                // true.
                if (Math.Abs(dEnteredValue) <= Math.Abs(dMaxValueBeforeWarning) && Math.Abs(dMinValueBeforeWarning) <= Math.Abs(dEnteredValue))
                {
                    // Writes straight to settings only for callers 3, 5 and AdjustAble. The wizard
                    // callers instead keep the value in the temporary store in the switch below,
                    // which writes nothing to settings.
                    StoreValuesToBeStored();
                    switch (ClassCreatedBy)
                    {
                        case enumClassCreatedBy.Constructor1_Default:
                            newBucketWizard_TemporaryStore.BucketWidth = calculator.Text;

                            // A tilt bucket goes on to sensor calibration. The sensor type depends
                            // on whether the bucket sensor is placed directly on the bucket in the
                            // current excavator's settings.
                            if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                            {
                                if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                {
                                    NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false);
                                }
                                else
                                {
                                    NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false);
                                }
                            }
                            else
                            {
                                // A non-tilt bucket is offered calibration only when all three
                                // sensor flags are set. Otherwise calibration is marked
                                // unsuccessful and the summary opens with the value 0.
                                if(ArmAngleSensorOn && ArmLaserSensorOn && BucketSensorOn)
                                {
                                    NextForm = new NewBucketWizard_Step5_CalibrateBucketYesNoForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                }
                                else
                                {
                                    newBucketWizard_TemporaryStore.BucketCalibration_Successful = false;
                                    NextForm = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0);
                                }
                            }
                            break;
                        case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                            newBucketWizard_TemporaryStore.BucketWidth = calculator.Text;
                            NextForm = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 3);
                            break;
                        case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                            newBucketWizard_TemporaryStore.BucketWidth = calculator.Text;
                            NextForm = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 3, mainMenuForm);
                            break;
                        // Saved-bucket callers return to their own list form, since the width was
                        // already written above.
                        case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                            NextForm = new EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                            break;
                        case enumClassCreatedBy.AdjustAbleBucketSettingsForm:
                            NextForm = new AdjustAbleButtonSettingsForm(mainMenuForm, sBucketName);
                            break;
                        case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard_EntireBucketMissing:
                            newBucketWizard_TemporaryStore.BucketWidth = calculator.Text;
                            if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                            {
                                if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                {
                                    NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                                }
                                else
                                {
                                    NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                                }
                            }
                            else
                            {
                                if(ArmAngleSensorOn && ArmLaserSensorOn && BucketSensorOn && BucketSensorOn)
                                {
                                    NextForm = new NewBucketWizard_Step5_CalibrateBucketYesNoForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                }
                                else
                                {
                                    // Passes an empty digging window string to the summary here,
                                    // even though this caller holds sDiggingWindowToEnter.
                                    NextForm = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, "", 0, mainMenuForm);
                                }
                            }
                            break;
                        case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm:
                            NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                            break;
                    }
                    // UpdateValues runs before the form is shown so that it displays current data.
                    // Any exception while showing is swallowed, and this form still closes.
                    try
                    {
                        NextForm.UpdateValues();
                        NextForm.Visible = true;
                        NextForm.Activate();
                    }
                    catch
                    {

                    }

                    DisposeAndClose();
                }
                else
                {
                    // Builds the same next form as the in-range path but stores nothing to
                    // settings. The wizard cases still put the text into the temporary store. The
                    // accept-or-reject decision and any follow-up belong to ValueCorrectYesNoForm,
                    // which receives this form and the next one.
                    switch (ClassCreatedBy)
                    {
                        case enumClassCreatedBy.Constructor1_Default:
                            newBucketWizard_TemporaryStore.BucketWidth = calculator.Text;

                            if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                            {
                                if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                {
                                    NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false);
                                }
                                else
                                {
                                    NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false);
                                }
                            }
                            else
                            {
                                if (ArmAngleSensorOn && ArmLaserSensorOn && BucketSensorOn)
                                {
                                    NextForm = new NewBucketWizard_Step5_CalibrateBucketYesNoForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                }
                                else
                                {
                                    // Unlike the in-range path, this also resets both calibration
                                    // angles in the store to 0 before the summary opens.
                                    newBucketWizard_TemporaryStore.BucketCalibration_Successful = false;
                                    newBucketWizard_TemporaryStore.BucketCalibration_ArmAngle = 0;
                                    newBucketWizard_TemporaryStore.BucketCalibration_BucketAngle = 0;
                                    NextForm = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0);
                                }
                            }
                            break;
                        case enumClassCreatedBy.Constructor2_AccessedFromNewBucketWizard_SummaryLengths:
                            newBucketWizard_TemporaryStore.BucketWidth = calculator.Text;
                            NextForm = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 3);
                            break;
                        case enumClassCreatedBy.Constructor22_AccessedFromNewBucketWizard_SummaryLengths_via_DiggingWarningsForm:
                            newBucketWizard_TemporaryStore.BucketWidth = calculator.Text;
                            NextForm = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 3, mainMenuForm);
                            break;
                        case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                            NextForm = new EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sBucketName, iSelectedIndexEnterBucketForm, iAvailableBucketsListBoxSelectedIndex);
                            break;
                        case enumClassCreatedBy.AdjustAbleBucketSettingsForm:
                            NextForm = new AdjustAbleButtonSettingsForm(mainMenuForm, sBucketName);
                            break;
                        case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard_EntireBucketMissing:
                            newBucketWizard_TemporaryStore.BucketWidth = calculator.Text;
                            if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                            {
                                if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                {
                                    NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                                }
                                else
                                {
                                    NextForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                                }
                            }
                            else
                            {
                                if (ArmAngleSensorOn && ArmLaserSensorOn && BucketSensorOn && BucketSensorOn)
                                {
                                    NextForm = new NewBucketWizard_Step5_CalibrateBucketYesNoForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                }
                                else
                                {
                                    NextForm = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, "", 0, mainMenuForm);
                                }
                            }
                            break;
                        case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm:
                            NextForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                            break;
                    }
                    try
                    {
                        // The next form is kept hidden so that only the confirmation is visible.
                        // An exception here is swallowed so the confirmation still appears.
                        NextForm.Visible = false;
                    }
                    catch { }
                    // The bool is true when the entered value is above the converted maximum and
                    // false when it is below the minimum, which tells the confirmation which limit
                    // was crossed.
                    ValueCorrectYesNoForm ValueCorrectYesNoFormFrm = new ValueCorrectYesNoForm(this, NextForm, (dEnteredValue > dMaxValueBeforeWarning), mainMenuForm);
                    ValueCorrectYesNoFormFrm.Visible = true;
                    ValueCorrectYesNoFormFrm.Activate();
                }
            }
            else
            {
                Enabled = false;
                ValueCanNotBeZeroForm ValueCanNotBeZeroFormFrm = new ValueCanNotBeZeroForm(this, mainMenuForm);
                ValueCanNotBeZeroFormFrm.Visible = true;
                ValueCanNotBeZeroFormFrm.Activate();
            }
        }

        /// <summary>
        /// Disables this form and opens the width details form with this form as its owner. This
        /// method does not re-enable it.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            Width_DetailsForm Width_DetailsFormFrm = new Width_DetailsForm(mainMenuForm, this);
            Width_DetailsFormFrm.Visible = true;
            Width_DetailsFormFrm.Activate();
        }

		/// <summary>
		/// Writes the calculator text as the bucket's width in machine settings for callers 3,
		/// AdjustAble and 5. Wizard callers fall to default and write nothing, because their width
		/// goes only into the temporary store.
		/// </summary>
		public override void StoreValuesToBeStored()
		{
			switch (ClassCreatedBy)
			{
                case enumClassCreatedBy.Constructor3_AccessedFromEnterBucketForm:
                case enumClassCreatedBy.AdjustAbleBucketSettingsForm:
					mainMenuForm.ex.WriteBuWidthLength(sBucketName, calculator.Text);
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm:
                    mainMenuForm.ex.WriteBuWidthLength(sBucketName, calculator.Text);
                    break;
                default:
                    break;
            }
		}

        /// <summary>
        /// Disposes the designer components container when disposing, then defers to the base form.
        /// The form's own controls are released in DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. It sets DPI scaling, autoscroll, a client size and the form name, which
        /// later code replaces through SetStandardWindowSettings.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewBucketWizard_Step4_WidthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewBucketWizard_Step4_WidthForm";
            this.Text = "NewBucketWizard_Step4_WidthForm";
            this.ResumeLayout(false);

        }
    }
}
