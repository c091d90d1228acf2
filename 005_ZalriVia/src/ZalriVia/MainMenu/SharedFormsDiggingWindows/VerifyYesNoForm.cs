/*
 * Builds a full-screen yes/no prompt and routes the user onward depending on which of three
 * buttons is pressed. The constructor sets up the window, then creates a text brush, the buttons
 * and the drawn labels. Yes starts the sensor chain, records verification setting 3 as true and
 * opens the bucket-on-ground wizard step. No records the same setting, then reads shared setting
 * 18 and the chosen mode's settings 5 and 6 to decide between the use-previous-settings form and
 * starting the digging screen directly. Back returns to the main menu, and each handler ends by
 * disposing and closing this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using NewGraphicClasses = ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    /// <summary>
    /// When used for Verification:
    /// This window is a YESNO-form when started from verification.
    /// After pressing YES the window with the wizard will open. When pressing NO, the user is warned that he is getting in to tip/length/center offset = 0.
    /// 
    /// This is the yes/no after: a start has been registred using no machine-height and drive height. In this case the statemachine will be able to run in a straight forward sequence.
    /// DigSet.ReturnPath_Verification_And_TroubleShoot.3
    /// 
    /// When used as a launch pad for digging modes:
    /// First look to see if we already have values for height and pitch for this digging mode. If we have, off with a "use previous" form.
    /// If we do not have values for the digging mode choosen, we shall try to use the values from the "ReturnPath_SharedDiggingSettings.18"
    /// If we use them, give the bucket digging mode.
    /// If we do not find values, jump in to the digging choosen. Start for real.
    /// </summary>
    internal class VerifyYesNoForm : GraphicClasses.ZalriViaForm
    {
        /// <summary>
        /// Standard designer container; Dispose only releases it when it is non-null.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        #region ButtonsAndObjects
        /// <summary>
        /// Created by the shared button factory in ButtonSettings; its Pressed event is wired there
        /// and detached in DisposeAndClose.
        /// </summary>
        GraphicClasses.PictureBoxButton YesButton;
        GraphicClasses.PictureBoxButton NoButton;
        GraphicClasses.PictureBoxButton BackButton;
        /// <summary>
        /// Written only in NoButton_Pressed, from the digging mode held by mainMenuForm.ex, and
        /// used there to pick which mode's settings to read.
        /// </summary>
        Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Brush for the large prompt text, created first in AddControlsAndCreateObjects and
        /// disposed in DisposeAndClose.
        /// </summary>
        private SolidBrush TextBrush;
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Follows the standard Dispose pattern: managed components are released only on an
            // explicit dispose, and the base form always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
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
            // VerifyYesNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "VerifyYesNoForm";
            this.Text = "VerifyYesNoForm";
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// The main menu form is the single source of settings, graphics parameters, text strings
        /// and the serial supervisor for every method here, so it must be stored before any of them
        /// runs.
        /// </summary>
        internal VerifyYesNoForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // Standard window settings are applied before controls are created, because
            // ButtonSettings and LabelSettings read this form's Location for their coordinates.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Releases the owned buttons, picture box and brush, unhooks the button handlers, and then
        /// closes and disposes the form itself.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (TextBrush != null) { TextBrush.Dispose(); }
            // Detaching the Pressed handlers removes the buttons' references to this form's
            // methods, so a later Pressed event on the same button objects no longer runs these
            // handlers.
            if (YesButton != null) { YesButton.Pressed -= new EventHandler(YesButton_Pressed); }
            if (NoButton != null) { NoButton.Pressed -= new EventHandler(NoButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (TextBrush != null) { TextBrush.Dispose(); }
            // The form itself is closed and disposed last, after everything it owns has been
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Add Objects
        /// <summary>
        /// Creates the brush, refreshes digging settings, then builds buttons and labels; on
        /// OutOfMemoryException it reports memory use, forces a collection and runs itself again
        /// from the start.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // The brush is created before LabelSettings, which draws the prompt text with it.
                TextBrush = new SolidBrush(ZalriVia.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);
                // Placed inside the try, so an OutOfMemoryException thrown here also leads to the
                // collection and retry below.
                mainMenuForm.ex.DiggingSettingsCheck();//Create graphical objects in the height change for all tables of the button digging data.
              
                // Buttons are created before the labels; both depend on mainMenuForm and the
                // window settings applied in the constructor.
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException OutOfMemEx)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // GetTotalMemory(false) reads the current heap size without forcing a collection
                // first, so the number shown is the usage before GC.Collect runs.
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                // Waiting for pending finalizers lets objects that need finalization release their
                // memory before the retry.
                GC.WaitForPendingFinalizers();
                OutOfMemEx.ToString();
                // The retry repeats every step of the method, including creating a new TextBrush
                // and new buttons.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws two strings on the form's graphics surface: a small tracking label with the
        /// current machine mode near the top-left, and the large yes/no prompt.
        /// </summary>
        private void LabelSettings()
        {
            // Coordinates are this form's Location plus the tracking label offsets from
            // graphicParameters; for example a Location of (0, 0) with offsets 10 and 5 places the
            // text at (10, 5).
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (float)(Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (float)(Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

            // The prompt is wrapped inside a rectangle starting at (50, 50) with the full-screen
            // label size, and AdjustToScreenSize scales both the rectangle and the font to the
            // screen.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Verify_VerifyYesNo, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), TextBrush,
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(50, 50,
                mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }

        /// <summary>
        /// Obtains the Yes, No and Back buttons from the shared button factory and subscribes this
        /// form's handlers to each Pressed event.
        /// </summary>
        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);

            // Subscribed here and unsubscribed in DisposeAndClose; each handler ends by calling
            // DisposeAndClose.
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);

            System.Drawing.Point pointButtonsScreen = this.Location;
            Rectangle locationBack = new Rectangle(pointButtonsScreen.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight
                - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth,
                mainMenuForm.graphicParameters.MenuBackButtonHeight);

            // The regular back button comes from the shared factory, which receives this form as
            // its second argument.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }
        #endregion

        #region EventHandlingMethods
        /// <summary>
        /// Yes path: starts the sensor chain, stores true for verification setting 3, then shows
        /// the wizard step for placing the bucket on the ground and closes this form.
        /// </summary>
        void YesButton_Pressed(object sender, EventArgs e)
        {
            mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN();
            // ReturnPath_Verification_And_TroubleShoot(3, …) writes its two out values into fields
            // of mainMenuForm.ex, and its return value is the path DigSet_StoreBoolValue stores
            // true under.
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(3,
                out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);

            // The wizard step starts from a zero vector and a value of 0.0f, and
            // FromYesNoForm_Or_Menu.YesNoForm tells it that it was opened from this form.
            new SetBuckettipOnGroundForm(mainMenuForm, PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark,
                new Microsoft.WindowsMobile.DirectX.Vector3(0, 0, 0), 0.0f, FromYesNoForm_Or_Menu.YesNoForm) { Visible = true}.Activate();
            // The new form is shown and activated before this one is disposed.
            DisposeAndClose();
        }

        /// <summary>
        /// No path: stores the same verification flag as Yes, then chooses the next window from
        /// shared setting 18 and the current mode's settings 5 and 6.
        /// </summary>
        void NoButton_Pressed(object sender, EventArgs e)
        {
            // The same true value is stored under verification setting 3 as on the Yes path, so
            // both answers mark it.
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_Verification_And_TroubleShoot(3,
                               out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);

            // The mode is read once here and used by the switch below.
            topLevelDiggingModeEnum = mainMenuForm.ex.GetDiggingMode;
            // C# evaluates arguments left to right, so the bLengthMeasurement field passed as the
            // second argument already holds the value that ReturnPath_SharedDiggingSettings(18, …)
            // wrote through its out parameter.
            if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18,
                               out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                               mainMenuForm.ex.bLengthMeasurement))
            {
                // Each mode case makes the same three-way choice using its own settings 5 and 6:
                // setting 5 true shows the use-previous form; 5 false and 6 true starts digging
                // directly; both false also shows the use-previous form.
                switch (topLevelDiggingModeEnum)
                {
                    case Possible_Projects_OneDTwoD.PlaneDigging:
                        // Example: if level digging setting 5 is false and setting 6 is true, the
                        // first test fails, the second succeeds, and StartRightDiggingFrom(false)
                        // runs instead of the use-previous form.
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(5,
                           out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                           mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                            break;
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(6,
                            out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement))
                        {
                            // This is the only branch within a mode case that skips the
                            // use-previous form.
                            mainMenuForm.StartRightDiggingFrom(false);
                            break;
                        }
                        else
                        { new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate(); break; }

                    // Same choice as PlaneDigging, using the single-grade settings 5 and 6.
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(5,
                           out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                           mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                            break;
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(6,
                            out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                            break;
                        }
                        else
                        { new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate(); break; }

                    // Same choice as PlaneDigging, using the dual-grade settings 5 and 6.
                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(5,
                           out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                           mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                            break;
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(6,
                            out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                            break;
                        }
                        else
                        { new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate(); break; }

                    // Same choice as PlaneDigging, using the trench settings 5 and 6.
                    case Possible_Projects_OneDTwoD.TrenchDigging:
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(5,
                           out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                           mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                            break;
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(6,
                            out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                            break;
                        }
                        else
                        { new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate(); break; }

                    // Same choice as PlaneDigging, using the profile settings 5 and 6.
                    case Possible_Projects_OneDTwoD.ProfileDigging:
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(5,
                           out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                           mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                            break;
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(6,
                            out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                            break;
                        }
                        else
                        { new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate(); break; }

                    // Same choice as PlaneDigging, using the canal settings 5 and 6.
                    case Possible_Projects_OneDTwoD.CanalDigging:
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(5,
                           out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                           mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                            break;
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(6,
                            out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                            break;
                        }
                        else
                        { new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate(); break; }

                    // Same choice as PlaneDigging, using the wall settings 5 and 6.
                    case Possible_Projects_OneDTwoD.WallDigging:
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(5,
                           out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                           mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                            break;
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(6,
                            out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                            break;
                        }
                        else
                        { new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate(); break; }

                    // Same choice as PlaneDigging, using the bucket-defined settings 5 and 6.
                    case Possible_Projects_OneDTwoD.Bucketdefined:
                        if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(5,
                           out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                           mainMenuForm.ex.bLengthMeasurement))
                        {
                            new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate();
                            break;
                        }
                        else if (mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(6,
                            out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),
                            mainMenuForm.ex.bLengthMeasurement))
                        {
                            mainMenuForm.StartRightDiggingFrom(false);
                            break;
                        }
                        else
                        { new UsePreviousDiggingSettingsYesNoForm(mainMenuForm) { Visible = true }.Activate(); break; }

                    // For this mode and any value not listed, no further window is opened here,
                    // yet the form still closes below.
                    case Possible_Projects_OneDTwoD.None3DOr2DDigging:
                        break;
                    default:
                        break;
                }//end of switch
            }//end of DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18
            else
            {
                // When shared setting 18 is false, the mode-specific settings are not read and
                // digging starts directly for every mode.
                mainMenuForm.StartRightDiggingFrom(false);
            }
            // Runs on every path, after the next window, if any, has been opened.
            DisposeAndClose();
        }//end of NoButton_Pressed


        /// <summary>
        /// Back path: returns control to the main menu form without storing any setting.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // This form is disabled before the main menu is shown, so it takes no further input
            // while the menu is made visible, activated and re-enabled.
            this.Enabled = false;
            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
            mainMenuForm.Enabled = true;
            // Closing comes last, after the main menu has been made active.
            DisposeAndClose();
        }

        #endregion EventHandlingMethods
    }
}
