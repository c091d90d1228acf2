/*
 * Shows one step of the bucket-tip verification wizard: an instruction text, a step counter and a
 * looping picture sequence, all chosen by the PointInSequenceVerifyWizard value passed to the
 * constructor. The constructor stores its arguments and calls AddControlsAndCreateObjects, which
 * sets up the window, an excavator updater, the buttons and the first picture, draws once and then
 * starts a 1500 ms timer whose ticks redraw the screen. DrawScreen repaints the background, the
 * labels and the current frame, moves showPictureLiftSequenceEnum forward on each call, and holds
 * bDrawing true while it works. The Back, Next and Details handlers stop the timer, spin until
 * bDrawing clears, and then open another window. Back and Next end with DisposeAndClose, which
 * releases the drawing objects and buttons, unhooks the events and closes the form.
 */
using TorlaLin.Controls;
using TorlaLin.Enums;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Mathematics;
using Microsoft.DirectX;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows;
using ZalriVia.Sensor.MathLibrary;

namespace TorlaLin.Forms.Verification.Verify_Wizard
{
    public class SetBuckettipOnGroundForm : ZalriViaForm
    {
        /// <summary>
        /// Destination on the form for the animation frame. It starts at 340x395 at (300, 45) and
        /// is passed through the screen-size adjustment for its location.
        /// </summary>
        private Rectangle AnimationRectangle;

        /// <summary>
        /// Source region cut from each frame bitmap: 340x395 pixels starting 200 pixels from the
        /// left. It matches the unadjusted size of AnimationRectangle, so the crop is drawn without
        /// scaling before any screen adjustment.
        /// </summary>
        private Rectangle PartOfImageToDrawRectangle;

        /// <summary>
        /// Frame counter for the looping animation. DrawScreen reads it to pick the next bitmap and
        /// then advances it. Only the values one through seventh are ever assigned in this class.
        /// </summary>
        private ShowPictureLiftSequence showPictureLiftSequenceEnum;

        /// <summary>
        /// Drives the animation. Each tick, 1500 ms apart, calls DrawScreen. The button handlers
        /// disable it before they leave this window.
        /// </summary>
        public Timer windowsFormsTimer;

        private Font WritingFont;

        private SolidBrush TextBrush;

        /// <summary>
        /// The frame currently drawn. DrawScreen disposes it and loads a new bitmap on every tick
        /// for the ExtendBucketFully and TakeBucketFullyIn steps.
        /// </summary>
        private Bitmap FirstBitmap;

        private CurrentExcavatorType currentExcavatorTypeEnum;

        private PictureBoxButton BackButton;

        private PictureBoxButton NextButton;

        private PictureBoxButton DetailsButton;

        private Vector3 vFirstMeasurePoint;

        private Color colTextColor;

        /// <summary>
        /// The wizard step this window shows. It selects the text, the step counter, the pictures
        /// and the kind of back button. NextButton_Pressed overwrites it before passing it on.
        /// </summary>
        private PointInSequenceVerifyWizard pointInSequenceEnum;

        /// <summary>
        /// Excavator model updater built in AddControlsAndCreateObjects and disposed in
        /// DisposeAndClose.
        /// </summary>
        private ZalriVia.DrawingClasses.UpdateExcavator updateExcavator;

        /// <summary>
        /// DisposeAndClose spins on this flag before releasing anything. It starts true.
        /// </summary>
        private bool bFinished = true;

        /// <summary>
        /// True while DrawScreen is running. The button handlers spin until it is false so that no
        /// frame is half-drawn when they open the next window.
        /// </summary>
        private bool bDrawing = true;

        private float fMeasuredDistance;

        /// <summary>
        /// Records whether the wizard was entered from the menu. BackButton_Pressed uses it to
        /// decide whether to reopen MainVerificationWindow. NextButton_Pressed hands it on to
        /// VerificationForm.
        /// </summary>
        private FromYesNoForm_Or_Menu fromYesNoFormOrMenuEnum;

        private System.ComponentModel.IContainer components;

        private GetAverageClass getAverageX = new GetAverageClass();

        private GetAverageClass getAverageY = new GetAverageClass();

        private GetAverageClass getAverageZ = new GetAverageClass();

        /// <summary>
        /// Frame positions of the picture loop. DrawScreen cycles through one to seventh and then
        /// wraps back to one.
        /// </summary>
        private enum ShowPictureLiftSequence
        {
            one,
            two,
            three,
            four,
            fifth,
            sixth,
            seventh,
            eight,
            ninth,
            tenth
        }

        private enum enumTypeOfButtonPressed
        {
            BackButton,
            NextButton
        }

        /// <summary>
        /// The measured point and distance are only stored. All setup, including the first draw and
        /// the timer start, runs in AddControlsAndCreateObjects at the end, after mainMenuForm has
        /// been assigned, because setup reads it throughout.
        /// </summary>
        public SetBuckettipOnGroundForm(MainMenuForm mainMenuFormIncoming, PointInSequenceVerifyWizard pointInSequenceEnumIncoming, Vector3 vFirstMeasurePointIncoming, float fMeasuredDistanceIncoming, FromYesNoForm_Or_Menu fromYesNoOrMenuIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            vFirstMeasurePoint = vFirstMeasurePointIncoming;
            fromYesNoFormOrMenuEnum = fromYesNoOrMenuIncoming;
            pointInSequenceEnum = pointInSequenceEnumIncoming;
            fMeasuredDistance = fMeasuredDistanceIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Releases the bitmap, brush, buttons and excavator updater and unhooks the timer and
        /// button events. CloseAndDispose then closes the form. Each member is null-checked, so
        /// this also runs on a form whose setup did not finish.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Busy-waits, with no sleep, until bFinished is true before any resource is released.
            while (!bFinished)
            {
            }
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }
            if (FirstBitmap != null)
            {
                FirstBitmap.Dispose();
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
            if (updateExcavator != null)
            {
                updateExcavator.Dispose();
            }
            if (windowsFormsTimer != null)
            {
                // Unhooking the Tick handler only removes the subscription. The timer itself is
                // stopped by the button handlers that call this method.
                windowsFormsTimer.Tick -= windowsFormsTimer_Tick;
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= DetailsButton_Pressed;
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }
            if (FirstBitmap != null)
            {
                FirstBitmap.Dispose();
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
            if (updateExcavator != null)
            {
                updateExcavator.Dispose();
            }
            // Closing comes last, after every handler has been detached and every resource
            // released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Runs once from the constructor. The order matters: the window settings and the excavator
        /// updater come first, then the buttons and the step's first bitmap, then the brush and
        /// font, then an immediate DrawScreen so the form is not blank, and only then the timer.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // The animation area starts at (300, 45) and is 340x395 before the location
            // adjustment.
            AnimationRectangle = SizeAndLocationClass.AdjustToScreenSize(new Rectangle(300, 45, 340, 395), SizeAndLocationClass.AdjustMentType.Location);
            PartOfImageToDrawRectangle = new Rectangle(200, 0, 340, 395);
            string getCurrentExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;
            currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);
            ZalriVia.DrawingClasses.FocusSetting focusSetting = ZalriVia.DrawingClasses.FocusSetting.FocusExcavatorRotationPoint;
            Possible_Projects_OneDTwoD possibleProject_2D_3D = Possible_Projects_OneDTwoD.PlaneDigging;
            // The updater is set to focus on the excavator rotation point, the plane-digging
            // project and the bucket reference mode.
            updateExcavator = new ZalriVia.DrawingClasses.UpdateExcavator(currentExcavatorTypeEnum, focusSetting, possibleProject_2D_3D, mainMenuForm, ZalriVia.enumReferenceMode.RefBucket);
            updateExcavator.bIgnoreCompass = true;
            updateExcavator.bIgnorePitchAndRoll = true;
            ButtonSettings();
            // Picks the static picture for the step. PlaceBucketOnGroundAndMark keeps this bitmap
            // for the life of the form. The other two steps replace it on each DrawScreen call,
            // starting with this same image. Any other step leaves FirstBitmap null here.
            switch (pointInSequenceEnum)
            {
            case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
                FirstBitmap = ImageFileRetriever.VerifyProcedure_1a_540x395();
                break;
            case PointInSequenceVerifyWizard.ExtendBucketFully:
                FirstBitmap = ImageFileRetriever.VerifyProcedure_1d_540x395();
                break;
            case PointInSequenceVerifyWizard.TakeBucketFullyIn:
                FirstBitmap = ImageFileRetriever.VerifyProcedure_3c_540x395();
                break;
            default:
                break;
            }
            showPictureLiftSequenceEnum = ShowPictureLiftSequence.one;
            colTextColor = ColorDP.ZalriViaWhite;
            TextBrush = new SolidBrush(colTextColor);
            WritingFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            ButtonSettings();
            DrawScreen();
            windowsFormsTimer = new Timer();
            windowsFormsTimer.Tick += windowsFormsTimer_Tick;
            // With a 1500 ms interval, the seven-frame loop in DrawScreen takes 10.5 seconds per
            // cycle.
            windowsFormsTimer.Interval = 1500;
            windowsFormsTimer.Enabled = true;
        }

        /// <summary>
        /// Redraws the whole form on each call. It clears the form, stretches the main menu's
        /// background bitmap over it, draws the labels, chooses the frame for the current step and
        /// draws it, then advances the frame counter. bDrawing is set at the start and cleared at
        /// the end, so the handlers can wait for it.
        /// </summary>
        private void DrawScreen()
        {
            bDrawing = true;
            // Red is only the clear colour. The background bitmap drawn next covers the whole
            // form.
            Graphics_ZalriViaForm.Clear(Color.Red);
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
            LabelSettings();
            PointInSequenceVerifyWizard pointInSequenceVerifyWizard = pointInSequenceEnum;
            switch (pointInSequenceVerifyWizard)
            {
            // This step has a single picture. The counter is set to two, but the bitmap loaded in
            // AddControlsAndCreateObjects is drawn unchanged on every tick.
            case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
                showPictureLiftSequenceEnum = ShowPictureLiftSequence.two;
                break;
            case PointInSequenceVerifyWizard.ExtendBucketFully:
                // The previous frame is disposed before a new one is loaded, so each tick holds
                // one frame bitmap at a time.
                if (FirstBitmap != null)
                {
                    FirstBitmap.Dispose();
                }
                // Example trace from one: the frames are 1d, 2a, 2b, then 2c on four ticks in a
                // row (fourth to seventh), after which the counter returns to one. So the last
                // picture stays on screen for 6 of the 10.5 seconds in each cycle.
                switch (showPictureLiftSequenceEnum)
                {
                case ShowPictureLiftSequence.one:
                    FirstBitmap = ImageFileRetriever.VerifyProcedure_1d_540x395();
                    showPictureLiftSequenceEnum = ShowPictureLiftSequence.two;
                    break;
                case ShowPictureLiftSequence.two:
                    FirstBitmap = ImageFileRetriever.VerifyProcedure_2a_540x395();
                    showPictureLiftSequenceEnum = ShowPictureLiftSequence.three;
                    break;
                case ShowPictureLiftSequence.three:
                    FirstBitmap = ImageFileRetriever.VerifyProcedure_2b_540x395();
                    showPictureLiftSequenceEnum = ShowPictureLiftSequence.four;
                    break;
                case ShowPictureLiftSequence.four:
                    FirstBitmap = ImageFileRetriever.VerifyProcedure_2c_540x395();
                    showPictureLiftSequenceEnum = ShowPictureLiftSequence.fifth;
                    break;
                case ShowPictureLiftSequence.fifth:
                    FirstBitmap = ImageFileRetriever.VerifyProcedure_2c_540x395();
                    showPictureLiftSequenceEnum = ShowPictureLiftSequence.sixth;
                    break;
                case ShowPictureLiftSequence.sixth:
                    FirstBitmap = ImageFileRetriever.VerifyProcedure_2c_540x395();
                    showPictureLiftSequenceEnum = ShowPictureLiftSequence.seventh;
                    break;
                case ShowPictureLiftSequence.seventh:
                    FirstBitmap = ImageFileRetriever.VerifyProcedure_2c_540x395();
                    showPictureLiftSequenceEnum = ShowPictureLiftSequence.one;
                    break;
                }
                break;
            case PointInSequenceVerifyWizard.TakeBucketFullyIn:
                if (FirstBitmap != null)
                {
                    FirstBitmap.Dispose();
                }
                // Same seven-frame pattern as above: 3c, 4a, 4b, then 4c held for four ticks
                // before the counter wraps to one.
                switch (showPictureLiftSequenceEnum)
                {
                case ShowPictureLiftSequence.one:
                    FirstBitmap = ImageFileRetriever.VerifyProcedure_3c_540x395();
                    showPictureLiftSequenceEnum = ShowPictureLiftSequence.two;
                    break;
                case ShowPictureLiftSequence.two:
                    FirstBitmap = ImageFileRetriever.VerifyProcedure_4a_540x395();
                    showPictureLiftSequenceEnum = ShowPictureLiftSequence.three;
                    break;
                case ShowPictureLiftSequence.three:
                    FirstBitmap = ImageFileRetriever.VerifyProcedure_4b_540x395();
                    showPictureLiftSequenceEnum = ShowPictureLiftSequence.four;
                    break;
                case ShowPictureLiftSequence.four:
                    FirstBitmap = ImageFileRetriever.VerifyProcedure_4c_540x395();
                    showPictureLiftSequenceEnum = ShowPictureLiftSequence.fifth;
                    break;
                case ShowPictureLiftSequence.fifth:
                    FirstBitmap = ImageFileRetriever.VerifyProcedure_4c_540x395();
                    showPictureLiftSequenceEnum = ShowPictureLiftSequence.sixth;
                    break;
                case ShowPictureLiftSequence.sixth:
                    FirstBitmap = ImageFileRetriever.VerifyProcedure_4c_540x395();
                    showPictureLiftSequenceEnum = ShowPictureLiftSequence.seventh;
                    break;
                case ShowPictureLiftSequence.seventh:
                    FirstBitmap = ImageFileRetriever.VerifyProcedure_4c_540x395();
                    showPictureLiftSequenceEnum = ShowPictureLiftSequence.one;
                    break;
                }
                break;
            }
            // Draws the cropped 340x395 region of the current frame into AnimationRectangle.
            Graphics_ZalriViaForm.DrawImage(FirstBitmap, AnimationRectangle, PartOfImageToDrawRectangle, GraphicsUnit.Pixel);
            bDrawing = false;
        }

        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            DrawScreen();
        }

        /// <summary>
        /// Draws the step's instruction text in the top-left block, then the current machine mode
        /// near the form's top-left corner, then the wizard position at the top right. The position
        /// is 1/10, 4/10 or 7/10 of the ten-step procedure, depending on the step.
        /// </summary>
        private void LabelSettings()
        {
            switch (pointInSequenceEnum)
            {
            case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Verify_SetBucketOnGroundAndMark, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                break;
            case PointInSequenceVerifyWizard.ExtendBucketFully:
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Verify_ExtendBucketFully, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                break;
            case PointInSequenceVerifyWizard.TakeBucketFullyIn:
                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Verify_TakeFullyIn, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
                break;
            }
            switch (pointInSequenceEnum)
            {
            case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                // The x position is the screen width minus the scaled sum of the side margin and
                // the label width, so the counter's left edge lies one label width in from the
                // right margin.
                Graphics_ZalriViaForm.DrawString("1/10", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                break;
            case PointInSequenceVerifyWizard.ExtendBucketFully:
                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                Graphics_ZalriViaForm.DrawString("4/10", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                break;
            case PointInSequenceVerifyWizard.TakeBucketFullyIn:
                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                Graphics_ZalriViaForm.DrawString("7/10", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                break;
            }
        }

        /// <summary>
        /// Builds the Details, Back and Next buttons and subscribes their Pressed events. The first
        /// step gets the regular back button. The ExtendBucketFully and TakeBucketFullyIn steps get
        /// the wizard back button. The Next button is the same for every step.
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle buttonRectangle_BackButton = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle buttonRectangle_Detailsbutton = new Rectangle(200, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle rectangle_NextRectangle = new Rectangle(buttonRectangle_BackButton.X + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons + buttonRectangle_BackButton.Width, buttonRectangle_Detailsbutton.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += DetailsButton_Pressed;
            switch (pointInSequenceEnum)
            {
            case PointInSequenceVerifyWizard.ExtendBucketFully:
            case PointInSequenceVerifyWizard.TakeBucketFullyIn:
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                BackButton.Pressed += BackButton_Pressed;
                break;
            case PointInSequenceVerifyWizard.PlaceBucketOnGroundAndMark:
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += BackButton_Pressed;
                break;
            }
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;
        }

        /// <summary>
        /// Stops input and animation, waits for any draw in progress to finish, and opens the
        /// details window for the current step. This form stays disabled with its timer stopped; it
        /// is not disposed.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            windowsFormsTimer.Enabled = false;
            while (bDrawing)
            {
            }
            new DetailWindows.SetBucketTipOnGroundDetailsForm(mainMenuForm, this, pointInSequenceEnum)
            {
                Visible = true
            }.Activate();
        }

        /// <summary>
        /// Always moves the wizard to LiftBucketTwoMeters, whichever of the three steps is showing.
        /// It opens VerificationForm with that step and the entry origin before disposing this
        /// form.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            windowsFormsTimer.Enabled = false;
            // Waits out a DrawScreen that is running so the next window opens only after the frame
            // is complete.
            while (bDrawing)
            {
            }
            pointInSequenceEnum = PointInSequenceVerifyWizard.LiftBucketTwoMeters;
            new VerificationForm(mainMenuForm, fromYesNoFormOrMenuEnum, pointInSequenceEnum)
            {
                Visible = true
            }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Shows and re-enables the main menu before waiting for the draw to finish.
        /// MainVerificationWindow is reopened only when the wizard was entered from the menu; any
        /// other origin returns straight to the main menu. This form is always disposed at the end.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            windowsFormsTimer.Enabled = false;
            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
            mainMenuForm.Enabled = true;
            while (bDrawing)
            {
            }
            FromYesNoForm_Or_Menu fromYesNoForm_Or_Menu = fromYesNoFormOrMenuEnum;
            if (fromYesNoForm_Or_Menu == FromYesNoForm_Or_Menu.Menu)
            {
                new MainVerificationWindow(mainMenuForm)
                {
                    Visible = true
                }.Activate();
            }
            DisposeAndClose();
        }

        /// <summary>
        /// Standard Windows Forms dispose pattern. It releases the designer components container
        /// only on an explicit dispose and then defers to the base form.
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
        /// Designer setup: DPI-based auto-scaling at 96 dpi, auto-scroll, a 638x455 client area,
        /// and the form's name and title.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "SetBuckettipOnGroundForm";
            Text = "SetBuckettipOnGroundForm";
            ResumeLayout(false);
        }
    }
}
