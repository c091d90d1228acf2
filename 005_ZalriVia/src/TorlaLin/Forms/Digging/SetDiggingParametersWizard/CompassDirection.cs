/*
 * Shows one step of the digging-parameter sequence: it draws the digging mode name, a step
 * counter, an instruction text and a heading picture chosen by digging mode, and records the
 * current compass angle when OK is pressed. A constructor stores the main menu, the mode, the
 * previous-form marker and the grade data, and then calls AddControlsAndCreateObjects, which
 * builds the OK and Back buttons and draws onto the form's graphics. OKButton_Pressed captures the
 * serial compass angle once and writes it, with or without the other temporary parameters, through
 * mainMenuForm.ex before opening the next form. BackButton_Pressed reopens an earlier form. Both
 * handlers end with DisposeAndClose.
 */
using ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia;

namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
    public partial class CompassDirection : ZalriViaForm
    {
        #region Instance Declarations
        /// <summary>
        /// True when the grade for this run points downward. The first constructor sets it from a
        /// minus sign in the GradeZValue text, and the second sets it from a negative stored grade.
        /// It starts false, so any mode the constructors do not inspect keeps false. Only the three
        /// grade cases in DrawPicture branch on it.
        /// </summary>
        bool bDownWardSlope = false;
        /// <summary>
        /// Back navigation button, created by ButtonSettings as either the wizard variant or the
        /// regular variant, depending on previousFormEnum. It stays null when previousFormEnum
        /// matches none of ButtonSettings' cases, or when the build stopped before ButtonSettings
        /// ran. DisposeAndClose null-checks it for that reason.
        /// </summary>
        private PictureBoxButton BackButton;
        /// <summary>
        /// OK button created by ButtonSettings. Its Pressed event drives OKButton_Pressed, which
        /// captures the compass angle, writes the settings and moves on to the next form.
        /// </summary>
        private PictureBoxButton OKButton;
        /// <summary>
        /// Instruction text that LabelSettings picks by digging mode and then draws in the large
        /// font. For PlaneDigging no text is assigned, so the field keeps its previous value, which
        /// on a newly built form is the default null.
        /// </summary>
        string sTellToDoLabel;
        /// <summary>
        /// Parameters gathered by earlier steps. The first constructor receives this object from
        /// the caller, and the second creates a new instance. In the wizard branches
        /// OKButton_Pressed copies its fields into the settings store, and BackButton_Pressed
        /// passes the same instance to the earlier step, so the entries survive going back and
        /// forth.
        /// </summary>
        SetParametersTemporarilyClass setParametersTemporarilyClass;
        /// <summary>
        /// Digging mode. Every switch in the form branches on it to choose the mode text, the
        /// counter, the instruction, the picture, the storage path methods and the next or previous
        /// form.
        /// </summary>
        ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Selection index passed to DiggingSettingsForm whenever this form navigates there. Only
        /// the second constructor assigns it. A form built with the first constructor passes the
        /// int default of 0.
        /// </summary>
        int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// Which form led here. It decides whether a step counter is drawn, which kind of Back
        /// button is created, where Back leads, and whether OK writes the whole parameter set or
        /// only the compass angle.
        /// </summary>
        PreviousForm previousFormEnum;
        /// <summary>
        /// Read from mainMenuForm.ex at the start of AddControlsAndCreateObjects, before
        /// LabelSettings uses it. When true, both numbers of every step counter are one higher, for
        /// example 5/6 instead of 4/5 for single-grade digging.
        /// </summary>
        bool bLaserSensorInSystem;
        #endregion


        #region Construction, OnClosing And AddControlsAndCreateObjects
        /// <summary>
        /// Constructor used when an earlier step already holds the entered parameters in a
        /// temporary object. The downward flag comes from the grade text in that object, not from
        /// the settings store, so values that are not yet saved still decide the picture branch.
        /// </summary>
        public CompassDirection(MainMenu.MainMenuForm mainMenuFormIncoming,
                                ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,
                                SetParametersTemporarilyClass setParametersTemporarilyClassIncoming,
                                PreviousForm previousFormEnumIncoming)
        {
            // Runs first. The designer method sets DPI auto-scaling, auto-scroll and a 638 by 455
            // client size before any field, window setting or drawing depends on the form.
            InitializeComponent();//--------------------InitializeComponent-------------------
            // mainMenuForm is inherited. It gives access to everything else the form uses: the
            // settings store (ex), graphic parameters, text strings, button factories, window
            // settings and serial compass data. It has to be assigned before any call below that
            // goes through it.
            this.mainMenuForm = mainMenuFormIncoming;
            // The caller's object is kept, not copied, so changes made here, such as
            // CompassDirectionValue for trench with offset, are visible to every form that holds
            // the same reference.
            this.setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            // Stored before AddControlsAndCreateObjects because ButtonSettings and LabelSettings
            // both switch on it while building the form.
            this.previousFormEnum = previousFormEnumIncoming;

            // Checks every character of the grade text for a minus sign at any position. For
            // "-2.5" the first character matches and the flag becomes true. For "2.5" nothing
            // matches and the flag stays false. An empty text skips the loop. The loop keeps
            // running after a match, which leaves the result unchanged. GradeZValue must not be
            // null, because its Length is read.
            for (int i = 0; i < this.setParametersTemporarilyClass.GradeZValue.Length; i++)
            {
                if (this.setParametersTemporarilyClass.GradeZValue.Substring(i, 1) == "-")
                {
                    this.bDownWardSlope = true;
                }
            }
            // Applied after the fields are assigned and before AddControlsAndCreateObjects. The
            // drawing that follows reads this.Location and the form's graphics, so any window
            // setting made here is already in effect when the text and the picture are drawn.
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Builds the buttons and draws everything. It reads the laser flag itself, so it
            // depends only on the fields assigned above.
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor used when arriving from the digging settings or from a summary screen, where
        /// no temporary parameter object is handed over. It takes the selection index to pass back
        /// to DiggingSettingsForm, and it reads the grade from the stored settings instead of from
        /// text.
        /// </summary>
        public CompassDirection(MainMenu.MainMenuForm mainMenuFormIncoming,
                                ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,
                                int iFirstSelectedIndexDiggSettIncoming,
                                PreviousForm previousFormIncoming)
        {
            // Runs first, for the same reason as in the other constructor: the designer sets
            // scaling, scrolling and client size before anything else uses the form.
            InitializeComponent();//--------------------InitializeComponent-------------------
            this.mainMenuForm = mainMenuFormIncoming;
            // A new parameter object keeps the field non-null for the handlers. In the settings
            // and summary branches OKButton_Pressed writes only the compass angle and does not
            // read this object, and BackButton_Pressed passes it on only from wizard entries.
            this.setParametersTemporarilyClass = new SetParametersTemporarilyClass();
            // Kept for the navigation back to DiggingSettingsForm, which both OK and Back perform
            // from the settings and summary entries.
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.previousFormEnum = previousFormIncoming;
            // Only single grade, dual grade and bucket-defined read a stored grade here. Every
            // other mode leaves bDownWardSlope false. DrawPicture consults the flag only for those
            // same three modes.
            switch (this.topLevelDiggingModeEnum)
            {
                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                    // Reads the value stored at index 7 of the single-grade path, the index where
                    // OKButton_Pressed stores GradeZValue, and flags a downward slope when it is
                    // negative. C# evaluates arguments from left to right, so
                    // ReturnPath_SingleGradeDigging fills the shared ex.bLengthMeasurement through
                    // its out parameter before that field is read as the second argument. The
                    // float conversion therefore gets the flag that belongs to this path.
                    if (this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) < 0)
                    {
                        // A stored grade of -1.2 sets the flag. A grade of exactly 0 fails the
                        // less-than test, so a level grade is handled the same way as a rising
                        // one.
                        this.bDownWardSlope = true;
                    }
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                    // Same check for dual grade. Index 7 of the dual-grade path holds GradeZValue,
                    // not GradeXValue (which OK stores at index 10), so only the Z grade decides
                    // the slope flag.
                    if (this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) < 0)
                    {
                        this.bDownWardSlope = true;
                    }
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                    // Bucket-defined mode reads index 7 of its own path. As in the other cases,
                    // the out parameters overwrite the shared sStringThatHasNoUse and
                    // bLengthMeasurement fields on ex, so their earlier values do not survive this
                    // constructor.
                    if (this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) < 0)
                    {
                        this.bDownWardSlope = true;
                    }
                    break;
            }
            // Same order as in the first constructor: window settings first, then the buttons and
            // drawing, which read this.Location.
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Tears the form down. It releases both buttons and the inherited drawing picture box,
        /// detaches the Pressed handlers, and finally hands the form to CloseAndDispose. Both
        /// button handlers call it as their last step, after the next form, if any, has been made
        /// visible.
        /// </summary>
        public override void DisposeAndClose()
        {
            #region //--------------------Dispose-------------------
            // Each release checks for null because the buttons exist only after ButtonSettings has
            // run. BackButton also stays null for a previousFormEnum that ButtonSettings does not
            // handle.
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.OKButton != null)
            {
                this.OKButton.Dispose();
            }
            // PictureBox_ZalriViaForm is inherited from the base form. It is released here
            // together with the buttons, inside the same null guard pattern.
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            #endregion //--------------------Dispose-------------------

            #region //--------------------Delegates-------------------
            // Each -= builds a new EventHandler for the same method on this form. Delegates
            // compare equal on method and target, so this removes the subscription made in
            // ButtonSettings.
            if (this.OKButton != null)
            {
                this.OKButton.Pressed -= new EventHandler(OKButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            #endregion //--------------------Delegates-------------------

            #region //--------------------Dispose-------------------
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.OKButton != null)
            {
                this.OKButton.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            // The form itself is handed to CloseAndDispose last, after its own buttons and picture
            // box have been dealt with.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
            #endregion //--------------------Dispose-------------------
        }

        /// <summary>
        /// Builds the form's content in a fixed order: laser flag, buttons, text, picture. The step
        /// counter in LabelSettings depends on bLaserSensorInSystem, so the flag must be read
        /// before the text is drawn.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Read once for each build and kept in a field. A later change to the laser
                // setting is not reflected on this form unless the form is rebuilt.
                this.bLaserSensorInSystem = this.mainMenuForm.ex.ReadLaserIncluded();
                // Creates the OK button and the matching Back button from mainMenuForm's button
                // factory and attaches their Pressed handlers.
                this.ButtonSettings();
                // Draws the mode name, the counter and the instruction directly onto
                // Graphics_ZalriViaForm. That graphics object must be usable by this point.
                this.LabelSettings();
                // Draws the mode's heading picture into the area given by
                // Reg_CompassDirection_Picture_Constraints, after the text.
                this.DrawPicture();

            }


            catch (OutOfMemoryException ex)
            {
                // Only OutOfMemoryException is handled here. Any other exception leaves this
                // method and reaches whoever constructed the form. Before retrying, the operator
                // is told that a retry follows and is shown the managed memory figure.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // GetTotalMemory(false) reports the current estimate of allocated managed bytes
                // without forcing a collection first, so the figure shows the state before the
                // clean-up below.
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                // A full collection followed by WaitForPendingFinalizers. The wait blocks until
                // the finalizers queued by that collection have run, so memory released only
                // through finalizers, such as that held by GDI+ drawing objects, is freed before
                // the retry.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                ex.ToString();
                // Restarts the whole build from the top. The laser flag is read again,
                // ButtonSettings creates new button objects with handlers attached, and all text
                // and the picture are drawn again.
                this.AddControlsAndCreateObjects();
            }
        }






        #endregion


        #region Controls

        #region Labels

        /// <summary>
        /// Draws the mode name, the wizard step counter and the instruction text. Everything is
        /// drawn straight onto Graphics_ZalriViaForm rather than placed as label controls. The
        /// first switch depends on how this form was reached, and the second on the digging mode.
        /// </summary>
        private void LabelSettings() //with Label Text
        {
            // The outer switch chooses by previous form. Only the three wizard entries
            // (MainMenuFormWizard, DiggingSettingsWizard and newDiggingsSettingsWizard) draw a
            // step counter. The settings and summary entries draw only the mode name. A
            // previousFormEnum outside these cases draws no mode name and no counter.
            switch (this.previousFormEnum)
            {
                // Sequence started from the main menu. Its counters match, case for case, the
                // table shared by the two digging-settings wizard entries below, so a change to
                // the step numbers belongs in both tables.
                case PreviousForm.MainMenuFormWizard:
                    // PlaneDigging draws neither a mode name nor a counter. Every other mode draws
                    // the mode name at the top left and a counter whose two numbers depend on the
                    // mode and on the laser flag.
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            // The mode name is the text returned by GetModeCurrentMachine, drawn
                            // in the scaled 10 pt regular font. Its position is this.Location plus
                            // the tracking-label offsets, so where it lands depends on the form's
                            // location at the time LabelSettings runs.
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // With a laser sensor the counter shows one more step in both the
                            // position and the total, giving 5/6 instead of 4/5 for single grade.
                            if (this.bLaserSensorInSystem == true)
                            {
                                // The counter is right-aligned by subtracting the scaled sum of
                                // the side distance and the label width from the screen width.
                                // With a screen width of 1024 and a scaled sum of 70, the text
                                // starts at x = 954. Its y value is the top distance used without
                                // AdjustToScreenSize, unlike the x offset.
                                this.Graphics_ZalriViaForm.DrawString("5/6",
                                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                     new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                     this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                     this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                // Without a laser sensor, single grade is shown as step 4 of 5, in
                                // the same 16 pt font and at the same position as the laser
                                // variant.
                                this.Graphics_ZalriViaForm.DrawString("4/5",
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                      this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                      this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // Dual grade counts one step more than single grade: 6/7 with laser, 5/6
                        // without.
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("6/7",
                                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                     new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                     this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                     this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("5/6",
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                      this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                      this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // Trench digging shares the highest counters in this table with trench
                        // with offset, canal and wall: 7/8 with laser, 6/7 without.
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("7/8",
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("6/7",
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // Trench with offset uses exactly the same counters as plain trench
                        // digging.
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("7/8",
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("6/7",
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // Profile digging uses 6/7 with laser and 5/6 without. That is one lower
                        // than canal and wall, even though the three share the instruction text
                        // and the picture.
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                    new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                    this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                    this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("6/7",
                                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                     new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                     this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                     this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("5/6",
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                      this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                      this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // Canal digging: 7/8 with laser, 6/7 without.
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("7/8",
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("6/7",
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // Wall digging: the same counters as canal digging.
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("7/8",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                   this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("6/7",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                   this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // Bucket-defined mode takes single grade's counters, 5/6 or 4/5.
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            // An empty string is passed where the other modes pass the mode name,
                            // so no mode name appears for bucket-defined mode from this entry.
                            // Only the counter is visible.
                            this.Graphics_ZalriViaForm.DrawString("",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("5/6",
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                      this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                      this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("4/5",
                                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                     new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                     this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                     this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                    }
                    break;
                // Both digging-settings wizard entries use this table. Its mode-to-counter mapping
                // is identical to the MainMenuFormWizard table above.
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        // PlaneDigging again draws nothing, matching the other tables.
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        // Single grade: mode name, then 5/6 with laser or 4/5 without.
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("5/6",
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("4/5",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                   this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // Dual grade: 6/7 with laser or 5/6 without.
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("6/7",
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                      this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                      this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("5/6",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                   this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // Trench digging: 7/8 with laser or 6/7 without.
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("7/8",
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                      this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                      this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("6/7",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                   this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // Trench with offset: 7/8 or 6/7, the same as plain trench digging.
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("7/8",
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                      this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                      this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("6/7",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                   this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // Profile digging: 6/7 or 5/6.
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("6/7",
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("5/6",
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                      this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                      this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // Canal digging: 7/8 or 6/7.
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("7/8",
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                      this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                      this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("6/7",
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // Wall digging: 7/8 or 6/7.
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("7/8",
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                      this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                      this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("6/7",
                                                                       SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                       new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                       this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                       this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // Bucket-defined mode: empty mode text, and a counter of 5/6 or 4/5, as in
                        // the main-menu table.
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            this.Graphics_ZalriViaForm.DrawString("",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (this.bLaserSensorInSystem == true)
                            {
                                this.Graphics_ZalriViaForm.DrawString("5/6",
                                                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                     new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                     this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                     this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                this.Graphics_ZalriViaForm.DrawString("4/5",
                                                                      SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                      new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                      this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                                                      this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                    }
                    break;
                // Summary of the new digging-settings wizard. No step counter is drawn here, so
                // the laser flag plays no part; only the mode name is drawn.
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            // Bucket-defined mode again passes an empty string in place of the
                            // mode name, so nothing visible is drawn for it here.
                            this.Graphics_ZalriViaForm.DrawString("",
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                    }
                    break;
                // Opened from the digging settings: mode name only. This is the one entry in the
                // switch where bucket-defined mode also gets its mode name instead of an empty
                // string.
                case PreviousForm.DiggingSettings:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                 new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                 this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                 this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            // Bucket-defined mode draws the GetModeCurrentMachine text here,
                            // unlike in the other previous-form cases.
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                    }
                    break;
                // Summary of the digging-settings wizard: mode name only, with an empty string for
                // bucket-defined mode.
                case PreviousForm.WizardDiggingSettingsSummary:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                 new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                 this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                 this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            this.Graphics_ZalriViaForm.DrawString("",
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                    }
                    break;
                // Summary of the main-menu wizard, handled like the other summary entries: mode
                // name only, and an empty string for bucket-defined mode.
                case PreviousForm.MainMenuWizardSummary:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                 new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                 this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                 this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                   SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                   new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                   this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                   this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            this.Graphics_ZalriViaForm.DrawString("",
                                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                  new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                  this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                  this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                    }
                    break;
            }

            //Text
            switch (this.topLevelDiggingModeEnum) //Give the operator Instruction here based on Digging mode
            {
                // Single grade and bucket-defined share the single-slope instruction. These
                // groupings follow DrawPicture's, except that dual grade gets its own text here
                // while sharing the grade picture.
                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                    this.sTellToDoLabel = this.mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightSingleSlopeDirection;
                    break;
                // Dual grade gets the general direction instruction rather than the single-slope
                // one.
                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                    this.sTellToDoLabel = this.mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightDirection;
                    break;
                // Profile, canal and wall use the same profile-direction text, written as three
                // separate cases.
                case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                    this.sTellToDoLabel = this.mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightProfileDirection;
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                    this.sTellToDoLabel = this.mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightProfileDirection;
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                    this.sTellToDoLabel = this.mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightProfileDirection;
                    break;
                // Both trench modes use the trench-direction text.
                case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                    this.sTellToDoLabel = this.mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightTrenchDirection;
                    break;
                // No text is chosen for plane digging, so sTellToDoLabel keeps its previous value,
                // which is null on a newly built form. Plane digging also gets no mode name,
                // counter or picture.
                case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                    break;
            }
            // Drawn in the 20 pt font into a layout rectangle at (10, 30), with the width and
            // height taken from CompassDirectionLabelWidth and CompassDirectionLabelHeight, all
            // scaled together by AdjustToScreenSize. GDI+ wraps the text inside that rectangle.
            // Unlike the mode name, this position is not offset by this.Location.
            this.Graphics_ZalriViaForm.DrawString(this.sTellToDoLabel,
                                                  SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                  new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                  SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
                                                                                                            10,
                                                                                                            30,
                                                                                                            this.mainMenuForm.graphicParameters.CompassDirectionLabelWidth,
                                                                                                            this.mainMenuForm.graphicParameters.CompassDirectionLabelHeight)));

        }
        #endregion

        #region Buttons
        /// <summary>
        /// Creates the OK button and one Back button and attaches both handlers. The previous-form
        /// grouping matches BackButton_Pressed: wizard entries get the wizard back button and
        /// return to the previous step, while settings and summary entries get the regular back
        /// button and return to DiggingSettingsForm.
        /// </summary>
        private void ButtonSettings()
        {
            // The OK button is created by the factory from the main menu, this form and the OK
            // caption from allTextStrings. It is created for every previous form.
            this.OKButton = this.mainMenuForm.gmc.buttonMet.GetOKButton(this.mainMenuForm, this, this.mainMenuForm.allTextStrings.Navigation_OK);
            // Attached once per build. When AddControlsAndCreateObjects retries after running out
            // of memory, a new button object is created and this handler is attached to that new
            // object.
            this.OKButton.Pressed += new EventHandler(OKButton_Pressed);

            // A previousFormEnum outside the seven listed values creates no Back button and leaves
            // the field null. DisposeAndClose allows for that.
            switch (this.previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Wizard entries get the wizard-style back button. Its handler reopens the
                    // previous step for the mode.
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
                    this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // Settings and summary entries get the regular back button. Its handler
                    // reopens DiggingSettingsForm.
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
                    this.BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    break;
            }
        }

        /// <summary>
        /// Draws a bitmap as large as it fits inside the picture constraint rectangle while keeping
        /// its aspect ratio. The image is anchored at the rectangle's top-left corner, not centred.
        /// The constraint is first scaled by AdjustToScreenSize with the Width adjustment type.
        /// </summary>
        private void DrawPictureWithCorrectSizeMethod(Bitmap bitmapIncoming)
        {
            //create Rectangle to draw at
            Rectangle RectangleToDrawAt = SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.Reg_CompassDirection_Picture_Constraints, SizeAndLocationClass.AdjustMentType.Width);
            // Whatever its name suggests, this value is the bitmap height divided by the target
            // height, that is the vertical shrink factor. A zero target height makes it infinite,
            // so the first branch runs and a non-empty bitmap is drawn with zero width and height.
            float fWidthHeightRatioBitmap = bitmapIncoming.Height / (float)RectangleToDrawAt.Height;
            // Bitmap width divided by target width: the horizontal shrink factor.
            float fHeightWidthRatioBitmap = bitmapIncoming.Width / (float)RectangleToDrawAt.Width;
            // Starts as an empty rectangle. Only the target's location is copied into it, and the
            // size is worked out in the branch below.
            Rectangle RectangleToChangeSize = new Rectangle();
            RectangleToChangeSize.Location = RectangleToDrawAt.Location;
            // The larger factor decides which side fills the target. For example, a 640 by 277
            // bitmap into 600 by 200 gives 277/200 = 1.385 against 640/600 ≈ 1.067, so the height
            // fills: height 200 and width round(640 / 1.385) = 462.
            if (fWidthHeightRatioBitmap > fHeightWidthRatioBitmap)
            {
                RectangleToChangeSize.Height = RectangleToDrawAt.Height;
                // The width is the bitmap width divided by the larger factor, so it can never
                // exceed the target width. Math.Round with zero digits rounds halves to the
                // nearest even number, so 462.5 would become 462.
                RectangleToChangeSize.Width = (int)Math.Round((double)(bitmapIncoming.Width / (double)fWidthHeightRatioBitmap), 0);
            }
            else
            {
                // The width fills the target otherwise, including when the two factors are equal.
                // For example, 640 by 230 into 400 by 200 gives 1.15 against 1.6, so width 400 and
                // height round(230 / 1.6) = round(143.75) = 144.
                RectangleToChangeSize.Width = RectangleToDrawAt.Width;
                // Divided by the larger factor, so the height stays within the target height.
                RectangleToChangeSize.Height = (int)Math.Round((double)(bitmapIncoming.Height / (double)fHeightWidthRatioBitmap), 0);
            }
            // The source rectangle covers the whole bitmap in pixel units, so the full image is
            // scaled into the computed rectangle without cropping.
            this.Graphics_ZalriViaForm.DrawImage(bitmapIncoming,//Bitmap to draw
                                                RectangleToChangeSize,//Rectangle of location
                                                new Rectangle(0, 0, bitmapIncoming.Width, bitmapIncoming.Height),
                                                GraphicsUnit.Pixel);
        }
        /// <summary>
        /// Same fitting rule as the overload above, but it uses the constraint rectangle without
        /// AdjustToScreenSize and draws through the given ImageAttributes, so any colour key or
        /// colour adjustment set on them is applied.
        /// </summary>
        private void DrawPictureWithCorrectSizeMethod(Bitmap bitmapIncoming, ImageAttributes imagIncoming)
        {
            //create Rectangle to draw at
            Rectangle RectangleToDrawAt = this.mainMenuForm.graphicParameters.Reg_CompassDirection_Picture_Constraints;
            // Same vertical and horizontal shrink factors as in the other overload, computed
            // against the unscaled constraint.
            float fWidthHeightRatioBitmap = bitmapIncoming.Height / (float)RectangleToDrawAt.Height;
            float fHeightWidthRatioBitmap = bitmapIncoming.Width / (float)RectangleToDrawAt.Width;
            Rectangle RectangleToChangeSize = new Rectangle();
            RectangleToChangeSize.Location = RectangleToDrawAt.Location;
            // The height fills when its factor is larger; otherwise the width fills, exactly as in
            // the other overload, with the same rounding.
            if (fWidthHeightRatioBitmap > fHeightWidthRatioBitmap)
            {
                RectangleToChangeSize.Height = RectangleToDrawAt.Height;
                RectangleToChangeSize.Width = (int)Math.Round((double)(bitmapIncoming.Width / (double)fWidthHeightRatioBitmap), 0);
            }
            else
            {
                RectangleToChangeSize.Width = RectangleToDrawAt.Width;
                RectangleToChangeSize.Height = (int)Math.Round((double)(bitmapIncoming.Height / (double)fHeightWidthRatioBitmap), 0);
            }
            // This DrawImage overload takes the source as x, y, width and height plus the
            // attributes. The source is again the whole bitmap.
            this.Graphics_ZalriViaForm.DrawImage(bitmapIncoming,//Bitmap to draw
                                                 RectangleToChangeSize,//Rectangle of location
                                                 0,
                                                 0,
                                                 bitmapIncoming.Width,
                                                 bitmapIncoming.Height,
                                                 GraphicsUnit.Pixel,
                                                 imagIncoming);
        }
        /// <summary>
        /// Picks the heading picture by mode and draws it through the aspect-preserving method
        /// above. Plane digging matches no case and gets no picture.
        /// </summary>
        private void DrawPicture()
        {
            System.Drawing.Imaging.ImageAttributes imagAttr = new System.Drawing.Imaging.ImageAttributes();
            imagAttr.SetColorKey(ColorDP.ZalriViaGrey, ColorDP.ZalriViaGrey);
            switch (this.topLevelDiggingModeEnum)
            {
                // Both trench modes show the trench direction picture.
                case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                    this.DrawPictureWithCorrectSizeMethod(ZalriVia.Presentation.Components.ImageFileRetriever.TrenchDirection_640x277());
                    break;
                // All three grade modes, single, dual and bucket-defined, go to the single-grade
                // heading picture.
                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                    if (this.bDownWardSlope)
                    {
                        this.DrawPictureWithCorrectSizeMethod(ZalriVia.Presentation.Components.ImageFileRetriever.RefHeading_SingleGrade_640x230());
                    }
                    else
                    {
                        this.DrawPictureWithCorrectSizeMethod(ZalriVia.Presentation.Components.ImageFileRetriever.RefHeading_SingleGrade_640x230());
                    }
                    break;
                // Profile, canal and wall show the shared canal-and-profile heading picture.
                case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                    this.DrawPictureWithCorrectSizeMethod(ZalriVia.Presentation.Components.ImageFileRetriever.RefHeading_CanalAndProfile_640x233());
                    break;
            }
        }

        /// <summary>
        /// Goes back one step without writing anything to the settings store. Wizard entries reopen
        /// the step before this one for the mode and pass on the temporary parameters and
        /// previousFormEnum. Settings and summary entries reopen DiggingSettingsForm with the saved
        /// selection index.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // A disabled form's controls take no input, so a second press cannot reach either
            // button while the next form is being built and this one is closing. One press opens
            // one form.
            this.Enabled = false;
            switch (this.previousFormEnum)
            {
                // The same three wizard entries as in ButtonSettings, so a wizard back button
                // always leads to one of the step forms below.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Which step came before depends on the mode.
                    switch (this.topLevelDiggingModeEnum)
                    {
                        // Plane digging opens no form, but DisposeAndClose below still runs, so
                        // the form closes without a successor.
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            // Single grade and bucket-defined go back to the Z-grade step. It
                            // receives the same parameter object and previousFormEnum, so the
                            // values entered so far and the route through the sequence are kept.
                            SetGradeZForm SetGradeZForm = new SetGradeZForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                            // Made visible and activated before this form is disposed, so the new
                            // form is already on screen when this one closes.
                            SetGradeZForm.Visible = true;
                            SetGradeZForm.Activate();
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            // Dual grade goes back to the X-grade step, with the same parameter
                            // object and previous-form marker.
                            SetGradeXForm SetGradeXForm = new SetGradeXForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                            SetGradeXForm.Visible = true;
                            SetGradeXForm.Activate();
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            // Both trench modes go back to the trench side-grade step.
                            SetTrenchSideGrade SetTrenchSideGrade = new SetTrenchSideGrade(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                            SetTrenchSideGrade.Visible = true;
                            SetTrenchSideGrade.Activate();
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            // Profile, canal and wall go back to the step that asks for the
                            // distance from the profile start to the floor.
                            SetHeightProfileStartProfileFloorl SetHeightProfileStartProfileFloorl = new SetHeightProfileStartProfileFloorl(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                            SetHeightProfileStartProfileFloorl.Visible = true;
                            SetHeightProfileStartProfileFloorl.Activate();
                            break;
                    }
                    break;
                // From the digging settings or any summary, Back returns to DiggingSettingsForm
                // for every mode.
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // The settings form receives the selection index, previousFormEnum and mode
                    // held by this form.
                    DiggingSettingsForm DiggingSettingsForm = new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                    DiggingSettingsForm.Visible = true;
                    DiggingSettingsForm.Activate();
                    break;
            }
            // Runs on every path, including plane digging and unlisted previous forms, after the
            // new form, if any, has been shown.
            this.DisposeAndClose();
        }

        /// <summary>
        /// Captures the compass angle and stores it. From the main-menu wizard or either
        /// digging-settings wizard entry, the mode's full parameter set is written and the next
        /// form opens. From the settings or a summary, only the angle is written and
        /// DiggingSettingsForm opens. In the wizard branches, trench with offset writes nothing yet
        /// and carries the angle on to TrenchOffsetHeightForm.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            // Blocks a second press for the same reason as in BackButton_Pressed.
            this.Enabled = false;
            // The angle is read once into a local, so every write below uses the same value even
            // if the serial supervisor updates its field in the meantime. It is stored with
            // float.ToString(), which formats with the current culture, so 123.5 becomes "123,5"
            // under a culture that uses a decimal comma.
            float fCompassAtStart = this.mainMenuForm.serialPortSupervisor.fCompassAngle_UpdatedFromGetCompassAngle;
            // previousFormEnum chooses between the full write and the angle-only write. A value
            // outside these cases writes nothing and opens no form, and still reaches
            // DisposeAndClose.
            switch (this.previousFormEnum)
            {
                // The main-menu wizard and the new digging-settings wizard share this branch. The
                // digging-settings wizard has its own branch below, which writes the same keys
                // with the same values.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            // Each store call gets its path from a ReturnPath method, which also
                            // fills ex.bLengthMeasurement through an out parameter. Arguments are
                            // evaluated from left to right, so the flag passed next belongs to
                            // that same path. Shared index 0 receives the digging mode.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            // Single-grade index 7 receives the Z grade, the index the second
                            // constructor reads back to decide the downward flag.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeZValue);
                            // Index 2 receives the reference mode.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);
                            // Index 8 receives the captured compass angle as text. In the settings
                            // and summary branch this same key is the only one written for single
                            // grade.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            // Index 0 of the mode path receives DiggingHeightValue. It is separate
                            // from shared index 0 written above.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightValue);
                            // Indexes 12 and 11 receive DiggingHeightWhenJustHeights and
                            // ReferenceHeightWhenJustHeights.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

                            // The bool store gets the value in both of its last two arguments.
                            // UseHeights goes to index 10 for single grade.
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.UseHeights, this.setParametersTemporarilyClass.UseHeights);
                            // Index 6 is set true and index 5 false. Every mode that writes a full
                            // parameter set here does the same under its own path.
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(6, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(5, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            // Shared index 13 is cleared. Each mode with a full write clears it,
                            // and the settings and summary branch clears it for every mode after
                            // its switch.
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            break;
                        // Bucket-defined mode writes a subset of the single-grade keys under its
                        // own path: mode, Z grade, reference mode, compass angle and digging
                        // height, plus the flags at 6 and 5. No height-only values and no
                        // UseHeights flag are written.
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeZValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightValue);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(6, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(5, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            break;
                        // Dual grade adds GradeXValue at index 10 to the single-grade set. Its
                        // height-only values go to 13 and 12 and UseHeights to 11, one index
                        // higher than for single grade.
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeZValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeXValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.UseHeights, this.setParametersTemporarilyClass.UseHeights);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(6, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(5, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            // In this branch reference mode is written last for dual grade; the
                            // digging-settings wizard branch writes it second.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);
                            break;
                        // Trench digging stores the trench width at 10 and the side grade at 11,
                        // and uses index 9 for the compass angle instead of 8.
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeZValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.TrenchWidthValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.TrenchSideGradeValue);
                            // The compass angle goes to index 9 on trench paths. The summary
                            // branch below also uses 9 for trench and for trench with offset.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightValue);
                            // The height-only values go to 14 and 13, and UseHeights to 12.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.UseHeights, this.setParametersTemporarilyClass.UseHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(6, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(5, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            break;
                        // Trench with offset writes nothing to the store in this branch. The angle
                        // is kept as text in the temporary object and reaches the next form,
                        // TrenchOffsetHeightForm, inside it.
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.setParametersTemporarilyClass.CompassDirectionValue = fCompassAtStart.ToString();
                            break;
                        // Profile digging stores DistanceProfileStartToProfileFloor at 10, the
                        // compass angle at 8 and, in addition, ReferenceOnExcavatorSide at 14.
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeZValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DistanceProfileStartToProfileFloor);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.UseHeights, this.setParametersTemporarilyClass.UseHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);
                            // ReferenceOnExcavatorSide goes to profile index 14 but to canal index
                            // 15. The profile path keeps its height-only values at 13 and 12,
                            // while canal and wall use 14 and 13, so the same kind of value sits
                            // at a different index in each mode.
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.ReferenceOnExcavatorSide, this.setParametersTemporarilyClass.ReferenceOnExcavatorSide);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(6, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(5, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            break;
                        // Canal digging adds WidthCanalFloor at 11 and ReferenceOnExcavatorSide at
                        // 15 to the profile-style set.
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeZValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DistanceProfileStartToProfileFloor);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.UseHeights, this.setParametersTemporarilyClass.UseHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.WidthCanalFloor);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(15, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.ReferenceOnExcavatorSide, this.setParametersTemporarilyClass.ReferenceOnExcavatorSide);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(6, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(5, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            break;
                        // Wall digging stores the same fields as canal digging at the same
                        // indexes, including WidthCanalFloor at 11, except that
                        // ReferenceOnExcavatorSide is not written.
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeZValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DistanceProfileStartToProfileFloor);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_WallDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.UseHeights, this.setParametersTemporarilyClass.UseHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.WidthCanalFloor);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_WallDigging(6, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_WallDigging(5, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            break;
                        // Plane digging writes nothing and goes on to open DiggingSettingsForm
                        // below.
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                    }
                    // Trench with offset continues in TrenchOffsetHeightForm with the temporary
                    // parameters. Every other mode, plane digging included, goes to
                    // DiggingSettingsForm.
                    if (this.topLevelDiggingModeEnum == ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset)
                    {
                        // The new form gets the same parameter object, which now carries
                        // CompassDirectionValue, together with the mode and the previous-form
                        // marker.
                        TrenchOffsetHeightForm DiggingSettingsForm1 = new TrenchOffsetHeightForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                        DiggingSettingsForm1.Visible = true;
                        DiggingSettingsForm1.Activate();
                    }
                    else
                    {
                        // Receives the selection index, which is 0 when this form was built with
                        // the first constructor.
                        DiggingSettingsForm DiggingSettingsForm2 = new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                        DiggingSettingsForm2.Visible = true;
                        DiggingSettingsForm2.Activate();
                    }
                    break;
                // Writes, for each mode, the same keys with the same values as the branch above.
                // Only the order differs for dual grade and trench digging, where reference mode
                // is written earlier.
                case PreviousForm.DiggingSettingsWizard:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeZValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.UseHeights, this.setParametersTemporarilyClass.UseHeights);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(6, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(5, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeZValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightValue);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(6, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(5, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            // Reference mode is written second here, before the Z grade.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeZValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeXValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.UseHeights, this.setParametersTemporarilyClass.UseHeights);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(6, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(5, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeZValue);
                            // For trench digging, reference mode is written third here, before the
                            // trench width.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.TrenchWidthValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.TrenchSideGradeValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.UseHeights, this.setParametersTemporarilyClass.UseHeights);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(6, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(5, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            break;
                        // As in the branch above, trench with offset only keeps the angle in the
                        // temporary object and writes nothing to the store.
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.setParametersTemporarilyClass.CompassDirectionValue = fCompassAtStart.ToString();
                            break;
                        // Profile digging: the same keys as in the first wizard branch, with
                        // ReferenceOnExcavatorSide at 14.
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeZValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DistanceProfileStartToProfileFloor);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.UseHeights, this.setParametersTemporarilyClass.UseHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.ReferenceOnExcavatorSide, this.setParametersTemporarilyClass.ReferenceOnExcavatorSide);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(6, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(5, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            break;
                        // Canal digging: WidthCanalFloor at 11 and ReferenceOnExcavatorSide at 15,
                        // as in the first wizard branch.
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeZValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DistanceProfileStartToProfileFloor);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.UseHeights, this.setParametersTemporarilyClass.UseHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.WidthCanalFloor);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(15, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.ReferenceOnExcavatorSide, this.setParametersTemporarilyClass.ReferenceOnExcavatorSide);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(6, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(5, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            break;
                        // Wall digging: the canal keys without ReferenceOnExcavatorSide.
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.GradeZValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DistanceProfileStartToProfileFloor);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(0, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightValue);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(14, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_WallDigging(12, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.UseHeights, this.setParametersTemporarilyClass.UseHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.WidthCanalFloor);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(2, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_WallDigging(6, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_WallDigging(5, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                    }
                    // Navigation is the same as in the first wizard branch: TrenchOffsetHeightForm
                    // for trench with offset, DiggingSettingsForm for every other mode.
                    if (this.topLevelDiggingModeEnum == ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset)
                    {
                        TrenchOffsetHeightForm DiggingSettingsForm1 = new TrenchOffsetHeightForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                        DiggingSettingsForm1.Visible = true;
                        DiggingSettingsForm1.Activate();
                    }
                    else
                    {
                        DiggingSettingsForm DiggingSettingsForm2 = new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                        DiggingSettingsForm2.Visible = true;
                        DiggingSettingsForm2.Activate();
                    }
                    break;
                // From the settings or a summary, only the compass angle is written, under the
                // mode's own path. The temporary parameter object is not read in this branch.
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            break;
                        // Here trench with offset is written directly through its own path at
                        // index 9, unlike in the wizard branches, which pass the angle on to
                        // TrenchOffsetHeightForm.
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(8, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fCompassAtStart.ToString());
                            break;
                        // Plane digging writes no angle, but shared index 13 is still cleared
                        // below.
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                    }
                    // Cleared after the switch, so every mode in this branch clears it, plane
                    // digging and trench with offset included.
                    this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                    // Every mode in this branch returns to DiggingSettingsForm, with the selection
                    // index, previousFormEnum and mode.
                    DiggingSettingsForm DiggingSettingsForm = new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                    DiggingSettingsForm.Visible = true;
                    DiggingSettingsForm.Activate();
                    break;
            }
            // Closes this form after the next one, if any, has been shown.
            this.DisposeAndClose();
        }
        #endregion
        #endregion
    }
}
