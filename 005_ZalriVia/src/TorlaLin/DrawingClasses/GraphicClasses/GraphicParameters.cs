/*
 * Supplies fixed sizes, positions, colors, flags, digit limits and picture rectangles for forms,
 * labels, buttons, panels, text boxes and drawings, grouped into regions by control kind. Every
 * member is a read-only property that builds its value again on each read. The class has no
 * fields, so instances share no state and calls need no particular order. Nearly all values are
 * literals or ColorDP colors. SizeComboBox is the exception: it sends a 340x30 size through
 * SizeAndLocationClass.AdjustToScreenSize every time it is read. Because Size, Point, Rectangle
 * and Color are structs, each caller gets its own copy, and changing that copy has no effect on
 * later reads.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;

namespace TorlaLin.DrawingClasses.GraphicClasses
{
    /// <summary>
    /// The class has no constructor logic and no fields. Any two instances therefore return
    /// identical values from every property except SizeComboBox, whose result depends on what
    /// AdjustToScreenSize returns at the moment of the call.
    /// </summary>
    public class GraphicParameters
    {
        #region WaitPictureBox

        /// <summary>
        /// The wait picture box is 440x280 and placed at (100,100), so its far corner lands at
        /// (540,380). That fits inside the 640x480 size given by MenuWindowSizeGet.
        /// </summary>
        public Size SizeWaitPictureBox
        {
            get { return new Size(440, 280); }
        }

        public Point LocationWaitPictureBox
        {
            get { return new Point(100, 100); }
        }

        #endregion WaitPictureBox

        #region TrackingLabel

        /// <summary>
        /// Top|Left anchoring keeps a control's distance to its parent's top and left edges when
        /// the parent resizes. The right and bottom edges do not follow, and the same holds for
        /// every anchor group below. A 600-wide label set 5 from the side ends at 605 of the
        /// 640-wide window.
        /// </summary>
        public AnchorStyles FormTrackingLabelAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        public bool FormTrackingLabelEnabled => true;
        public Color FormTrackingLabelForeColor => ColorDP.ZalriViaWhite;
        public bool FormTrackingLabelGenerateMemberGet => true;
        public int FormTrackingLabelWidth => 600;
        public int FormTrackingLabelHeight => 20;
        public int FormTrackingLabelDistanceFromSide => 5;
        /// <summary>
        /// The unprefixed label offsets of 100 sit among the tracking-label values but differ from
        /// its 5-pixel offsets. They match the (100,100) location of the wait picture box.
        /// </summary>
        public int LabelDistanceFromSide => 100;
        public int FormTrackingLabelDistanceFromTop => 5;
        public int LabelDistanceFromTop => 100;
        public bool FormTrackingLabelVisible => true;
        #endregion TrackingLabel


        #region WindowNumberLabel

        /// <summary>
        /// The window number label is 50x20 and shares the tracking label's 5/5 side and top
        /// offsets. Its text is plain black rather than ZalriViaWhite.
        /// </summary>
        public AnchorStyles WizardWindowNumberLabelAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        public bool WizardWindowNumberLabelEnabled => true;
        public Color WizardWindowNumberLabelForeColor => Color.Black;
        public bool WizardWindowNumberLabelGenerateMemberGet => true;
        public int WizardWindowNumberLabelWidth => 50;
        public int WizardWindowNumberLabelHeight => 20;
        public int WizardWindowNumberLabelDistanceFromSide => 5;
        public int WizardWindowNumberLabelDistanceFromTop => 5;
        public bool WizardWindowNumberLabelVisible => true;
        #endregion WindowNumberLabel


        #region TellWhatToDoLabel

        public AnchorStyles TellWhatToDoLabelAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        public bool TellWhatToDoLabelEnabled => true;
        /// <summary>
        /// This is the only label group here with an explicit back color. It pairs black with
        /// ZalriViaWhite text, the reverse of the menu window's white background and black text.
        /// </summary>
        public Color TellWhatToDoLabelBackColor => Color.Black;
        public Color TellWhatToDoLabelForeColor => ColorDP.ZalriViaWhite;
        public bool TellWhatToDoLabelGenerateMemberGet => true;
        public int TellWhatToDoLabelWidth => 365;
        public int TellWhatToDoLabelHeight => 65;
        public int TellWhatToDoLabelDistanceFromSide => 5;
        /// <summary>
        /// No top offset is given for this label. Its vertical placement is expressed only as a
        /// 5-pixel gap from the tracking label.
        /// </summary>
        public int TellWhatToDoLabelDistanceFromFormTrackingLabel => 5;
        public bool TellWhatToDoLabelVisible => true;
        #endregion TellWhatToDoLabel

        #region Bucket Calibration Label

        /// <summary>
        /// The label sizes from here on return float rather than the int used by the control
        /// groups. They can therefore enter float drawing arithmetic without a cast.
        /// </summary>
        public float BucketCalibrationLabelWidth
        {
            get { return 300.0F; }
        }

        public float BucketCalibrationLabelHeight
        {
            get { return 500.0F; }
        }

        #endregion Bucket Calibration Label

        #region Are You Sure Label

        /// <summary>
        /// Are You Sure, Insert USB, Verification, Value Not Correct, Prepare Update and Sensor
        /// Direction all return the same 570x400. Changing one does not change the others.
        /// </summary>
        public float AreYouSureLabelWidth
        {
            get { return 570.0F; }
        }

        public float AreYouSureLabelHeight
        {
            get { return 400.0F; }
        }

        #endregion Are You Sure Label

        #region InsertUSBLabel

        public float InsertUSBLabelWidth
        {
            get { return 570.0F; }
        }

        public float InsertUSBLabelHeight
        {
            get { return 400.0F; }
        }

        #endregion InsertUSBLabel

        #region CompassDirectionLabel

        /// <summary>
        /// The compass direction label keeps the common 570 width but is only 200 tall, half of the
        /// 400 used by most labels.
        /// </summary>
        public float CompassDirectionLabelWidth
        {
            get { return 570.0F; }
        }

        public float CompassDirectionLabelHeight
        {
            get { return 200.0F; }
        }

        #endregion CompassDirectionLabel

        #region VerificationSuccesfulLabel

        public float VerificationSuccesfulLabelWidth
        {
            get { return 570.0F; }
        }

        public float VerificationSuccesfulLabelHeight
        {
            get { return 400.0F; }
        }

        #endregion VerificationSuccesfulLabel

        #region ValueNotCorrectLabel

        public float ValueNotCorrectLabelWidth
        {
            get { return 570.0F; }
        }

        public float ValueNotCorrectLabelHeight
        {
            get { return 400.0F; }
        }

        #endregion ValueNotCorrectLabel

        #region PrepareUpdateLabel

        public float PrepareUpdateLabelWidth
        {
            get { return 570.0F; }
        }

        public float PrepareUpdateLabelHeight
        {
            get { return 400.0F; }
        }

        #endregion PrepareUpdateLabel

        #region NextToCalculatorLabel

        /// <summary>
        /// The label shown next to the calculator is 370 wide, 200 narrower than the common 570.
        /// </summary>
        public float NextToCalculatorLabelWidth
        {
            get { return 370.0F; }
        }

        public float NextToCalculatorLabelHeight
        {
            get { return 400.0F; }
        }

        #endregion NextToCalculatorLabel

        #region SensorDirectionLabel

        public float SensorDirectionLabelWidth
        {
            get { return 570.0F; }
        }

        public float SensorDirectionLabelHeight
        {
            get { return 400.0F; }
        }

        #endregion SensorDirectionLabel

        #region TellToDoTroubleShootLabel

        /// <summary>
        /// The trouble-shoot label is tall and narrow at 280x480. Its height equals the 480 height
        /// of MenuWindowSizeGet.
        /// </summary>
        public float TellToDoTroubleShootLabelWidth
        {
            get { return 280.0F; }
        }

        public float TellToDoTroubleShootLabelHeight
        {
            get { return 480.0F; }
        }

        #endregion TellToDoTroubleShootLabel


        #region EntireScreenLabel

        /// <summary>
        /// The entire-screen label is 570x480, combining the common width with the full window
        /// height.
        /// </summary>
        public float EntireScreenLabelWidth
        {
            get { return 570.0F; }
        }

        public float EntireScreenLabelHeight
        {
            get { return 480.0F; }
        }

        #endregion EntireScreenLabel

        #region MenuWindow

        /// <summary>
        /// AutoScaleMode.None turns off automatic font or DPI scaling on a form. Any sizing to the
        /// screen has to come from elsewhere, such as the AdjustToScreenSize call used by
        /// SizeComboBox.
        /// </summary>
        public AutoScaleMode MenuWindowAutoScaleModeGet => AutoScaleMode.None;
        public bool MenuWindowAutoScroll => false;
        public Size MenuWindowAutoScrollMarginGet => new Size(0, 0);
        /// <summary>
        /// With EnablePreventFocusChange, validation runs when focus leaves a control, and focus
        /// stays on that control if validation fails.
        /// </summary>
        public AutoValidate MenuWindowAutoValidateGet => AutoValidate.EnablePreventFocusChange;
        public Color MenuWindowBackGroundColor => ColorDP.ZalriViaWhite;
        public bool MenuWindowControlBox => true;
        public bool MenuWindowEnabled => true;
        public Color MenuWindowForeColor => Color.Black;
        /// <summary>
        /// FixedDialog gives a border the user cannot drag to resize. Together with the disabled
        /// maximize and minimize boxes, the window stays at 640x480 in the Normal state.
        /// </summary>
        public FormBorderStyle MenuWindowFormBorderStyleGet => FormBorderStyle.FixedDialog;
        /// <summary>
        /// KeyPreview set to true lets the form receive key events before the focused control does.
        /// </summary>
        public bool MenuWindowKeyPreview => true;
        public Point MenuWindowLocation => new Point(0, 0);
        public bool MenuWindowLocked => false;
        public bool MenuWindowMaximizebox => false;
        public bool MenuWindowMinimizeBox => false;
        /// <summary>
        /// This 640x480 size is the reference that the label, panel and picture values in this
        /// class fit within.
        /// </summary>
        public Size MenuWindowSizeGet => new Size(640, 480);
        public bool MenuWindowSkin => false;
        public bool MenuWindowTopMost => false;
        public FormWindowState MenuWindowWindowStateGet => FormWindowState.Normal;
        #endregion MenuWindow


        #region Buttons

        /// <summary>
        /// The cancel button has only a fore color here, with no size, position or back color of
        /// its own.
        /// </summary>
        public Color CancelButtonForeColor => Color.Black;

        #region NavigationButton

        public AnchorStyles NavigationButtonAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        public Color NavigationButtonBackColor => ColorDP.ZalriViaWhite;
        /// <summary>
        /// The highlight color (255,204,0) repeats literally in the Navigation, Menu, MenuBack,
        /// Select, UpDown, ShutDown, Calculator and KeyBoard groups. Changing it in one group
        /// leaves the others unchanged.
        /// </summary>
        public Color NavigationButtonBackColorSelected => Color.FromArgb(255, 204, 0);
        public bool NavigationButtonEnabled => true;
        public Color NavigationButtonForeColor => Color.Black;
        public bool NavigationButtonGenerateMemberGet => true;
        public int NavigationButtonWidth => 90;
        public int NavigationButtonHeight => 90;
        public bool NavigationButtonVisible => true;

        /// <summary>
        /// Text is drawn at (20,65) inside the 90x90 navigation button, which leaves 25 pixels
        /// below the text start.
        /// </summary>
        public float NavigationButton_XTextPos => 20.0F;
        public float NavigationButton_YTextPos => 65.0F;
        #endregion NavigationButton


        #region MenuButtons

        public AnchorStyles MenuButtonAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        public Color MenuButtonBackColor => ColorDP.ZalriViaWhite;
        public Color MenuButtonBackColorSelected => Color.FromArgb(255, 204, 0);
        public bool MenuButtonEnabled => true;
        public Color MenuButtonForeColor => Color.Black;
        public bool MenuButtonGenerateMemberGet => true;
        /// <summary>
        /// Each menu button is 80 tall with a 10-pixel vertical gap, so consecutive buttons begin
        /// 90 apart. The first starts at top 5 from the tracking label, the second at 95 and the
        /// third at 185.
        /// </summary>
        public int MenuButtonWidth => 440;
        public int MenuButtonHeight => 80;
        public int MenuButtonDistanceFromFormTrackingLabel => 5;
        public int MenuButtonVerticalDistanceBetweenButtons => 10;
        public bool MenuButtonVisible => true;
        #endregion MenuButtons


        #region SearchButtons

        /// <summary>
        /// Search buttons are 240x90 at x 200, so they span x 200 to 440.
        /// </summary>
        public int SearchButtonWidth => 240;
        public int SearchButtonHeight => 90;
        public int SearchButtonLocationX => 200;

        #endregion SearchButtons


        #region MenuBackButtons

        public AnchorStyles MenuBackButtonAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        public Color MenuBackButtonBackColor => ColorDP.ZalriViaWhite;
        public Color MenuBackButtonBackColorSelected => Color.FromArgb(255, 204, 0);
        public bool MenuBackButtonEnabled => true;
        public Color MenuBackButtonForeColor => Color.Black;
        public int MenuBackButtonDistanceFromSide => 5;
        public bool MenuBackButtonGenerateMemberGet => true;
        public int MenuBackButtonWidth => 90;
        public int MenuBackButtonHeight => 90;
        public int MenuBackButtonDistanceFromBottom => 5;
        public int MenuBackButtonDistanceFromCalculatorPanel => 5;
        public bool MenuBackButtonVisible => true;

        /// <summary>
        /// The back button draws text at (16,70), 4 pixels further left and 5 further down than the
        /// navigation button. That leaves 20 pixels below the text start within the 90-pixel
        /// height.
        /// </summary>
        public float MenuBackButton_XTextPos => 16.0F;
        public float MenuBackButton_YTextPos => 70.0F;
        #endregion MenuBackButtons


        #region SelectButtons

        public AnchorStyles SelectButtonAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        public Color SelectButtonBackColor => ColorDP.ZalriViaWhite;
        public Color SelectButtonBackColorSelected => Color.FromArgb(255, 204, 0);
        public bool SelectButtonEnabled => true;
        public Color SelectButtonForeColor => Color.Black;
        public int SelectButtonDistanceFromSide => 5;
        public bool SelectButtonGenerateMemberGet => true;
        public int SelectButtonWidth => 90;
        public int SelectButtonHeight => 90;
        public int SelectButtonDistanceFromBottom => 5;
        /// <summary>
        /// Two 90-wide select buttons with the 5-pixel gap between them span 90+5+90 = 185.
        /// </summary>
        public int SelectButtonDistanceBeetweenButtons => 5;
        public bool SelectButtonVisible => true;
        public int SelectButtonDistanceFromCalculator => 5;
        #endregion SelectButtons


        #region UpDownButtons

        public AnchorStyles UpDownButtonAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        public Color UpDownButtonBackColor => ColorDP.ZalriViaWhite;
        public Color UpDownButtonBackColorSelected => Color.FromArgb(255, 204, 0);
        public bool UpDownButtonEnabled => true;
        public Color UpDownButtonForeColor => Color.Black;
        public int UpDownButtonDistanceFromSide => 5;
        public bool UpDownButtonGenerateMemberGet => true;
        public int UpDownButtonWidth => 90;
        public int UpDownButtonHeight => 90;
        /// <summary>
        /// Up/down buttons start 85 from the top and are spaced 5 apart, so the second one begins
        /// at 85+90+5 = 180.
        /// </summary>
        public int UpDownButtonDistanceFromTop => 85;
        public int UpDownButtonDistanceBeetweenButtons => 5;
        public bool UpDownButtonVisible => true;
        #endregion UpDownButtons


        #region ShutDownButtons

        public AnchorStyles ShutDownButtonAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        /// <summary>
        /// Shutdown buttons reverse the usual scheme: the back color is red with white text, yet
        /// they use the same yellow highlight when selected.
        /// </summary>
        public Color ShutDownButtonBackColor => Color.Red;
        public Color ShutDownButtonBackColorSelected => Color.FromArgb(255, 204, 0);
        public bool ShutDownButtonEnabled => true;
        public Color ShutDownButtonForeColor => Color.White;
        public bool ShutDownButtonGenerateMemberGet => true;
        public int ShutDownButtonWidth => 90;
        public int ShutDownButtonHeight => 90;
        public int ShutDownButtonDistanceFromSide => 5;
        /// <summary>
        /// The shutdown buttons keep a 10-pixel bottom margin, where the back and select buttons
        /// use 5.
        /// </summary>
        public int ShutDownButtonDistanceFromBottom => 10;
        public int ShutDownButtonVerticalDistanceBetweenButtons => 10;
        public bool ShutDownButtonVisible => true;

        public float ShutDownButton_XTextPos => 16.0F;
        public float ShutDownButton_YTextPos => 70.0F;
        #endregion ShutDownButtons


        #region YesNoButtons

        /// <summary>
        /// The yes/no width of 130 equals the width of OKButtonSize.
        /// </summary>
        public int YesNoButtonWidth => 130;
        #endregion

        #region OKButton

        /// <summary>
        /// The OK button is 130x90 and set 250 from the side, so its far edge is at 380.
        /// </summary>
        public Size OKButtonSize => new Size(130, 90);
        public int OKButtonDistanceFromSide => 250;
        public int OKButtonDistanceFromBottom => 5;
        public Color OKButtonBackColor => Color.Green;
        /// <summary>
        /// The selected color equals the normal green, so selecting the OK button produces no color
        /// change, unlike the other button groups.
        /// </summary>
        public Color OKButtonBackColorSelected => Color.Green;
        public Color OKButtonForeColor => Color.Black;
        #endregion OKButton


        #region CalculatorButtons

        public AnchorStyles CalculatorButtonAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        public Color CalculatorButtonBackColor => ColorDP.ZalriViaGrey;
        public Color CalculatorButtonBackColorSelected => Color.FromArgb(255, 204, 0);
        public bool CalculatorButtonEnabled => true;
        public Color CalculatorButtonForeColor => Color.Black;
        public int CalculatorButtonDistanceFromSide => 0;
        public int CalculatorButtonDistanceYFromCalculatorTextBox => 5;
        public int CalculatorButtonHorizontalDistanceBeetweenButtons => 5;
        public int CalculatorButtonVerticalDistanceBeetweenButtons => 5;
        public bool CalculatorButtonGenerateMemberGet => true;
        /// <summary>
        /// Three 80-wide calculator buttons with two 5-pixel gaps span 3*80 + 2*5 = 250, the same
        /// as CalculateCalculatorButtonWidth.
        /// </summary>
        public int CalculatorButtonWidth => 80;
        public int CalculatorButtonHeight => 80;
        public int CalculateCalculatorButtonWidth => 250;
        public int CalculatorButtonDistanceFromBottom => 5;
        public bool CalculatorButtonVisible => true;
        #endregion CalculatorButtons


        #region KeyBoardButtons

        public AnchorStyles KeyBoardButtonAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        public Color KeyBoardButtonBackColor => ColorDP.ZalriViaGrey;
        public Color KeyBoardButtonBackColorSelected => Color.FromArgb(255, 204, 0);
        public bool KeyBoardButtonEnabled => true;
        public Color KeyBoardButtonForeColor => Color.Black;
        public int KeyBoardButtonDistanceFromSide => 5;
        public int KeyBoardButtonDistanceYFromKeyBoardTextBox => 14;
        public int KeyBoardButtonHorizontalDistanceBeetweenButtons => 3;
        public int KeyBoardButtonVerticalDistanceBeetweenButtons => 3;
        public bool KeyBoardButtonGenerateMemberGet => true;
        /// <summary>
        /// Keyboard keys are 74x72 with 3-pixel gaps, smaller than the 80x80 calculator keys. Eight
        /// keys in a row span 8*74 + 7*3 = 613.
        /// </summary>
        public int KeyBoardButtonWidth => 74;
        public int KeyBoardButtonHeight => 72;
        public bool KeyBoardButtonVisible => true;
        #endregion KeyBoardButtons

        #endregion Buttons



        /// <summary>
        /// This beige (249,246,203) is also the back color of both the calculator and keyboard text
        /// boxes.
        /// </summary>
        public Color LengthIllustrationBackColor => Color.FromArgb(249, 246, 203);
        public Point LengthIllustrationPB_Location => new Point(10, 100);
        #region CalculatorPanel

        public AnchorStyles CalculatorPanelAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        public bool CalculatorPanelAutoScroll => false;
        public Size CalculatorPanelAutoScrollMarginGet => new Size(0, 0);
        public Color CalculatorPanelBackColor => ColorDP.ZalriViaWhite;
        public bool CalculatorPanelEnabled => true;
        public bool CalculatorPanelGenerateMember => true;
        /// <summary>
        /// Calculator and keyboard panels report Locked as true, while MenuWindowLocked is false.
        /// </summary>
        public bool CalculatorPanelLocked => true;
        public bool CalculatorPanelVisible => true;


        /// <summary>
        /// In 640x480
        /// </summary>
        public Size CalculatorPanelSizeGet => new Size(340, 470);

        /// <summary>
        /// In 640x480.
        /// COMBO BOX MEASUREMENT SYSTEM
        /// </summary>
        public Size SizeComboBox => SizeAndLocationClass.AdjustToScreenSize(new Size(340, 30), true);
        /// <summary>
        /// The panel without the plus/minus column is 340-260 = 80 narrower, exactly one
        /// CalculatorButtonWidth, and 55 shorter than CalculatorPanelSizeGet.
        /// </summary>
        public Size CalculatorPanelSizeWithoutPlussMinusGet =>  new Size(260, 415);
        public int CalculatorPanelDistanceFromSide => 5;
        public int CalculatorPanelDistanceFromFormTrackingLabel => 5;
        #endregion CalculatorPanel


        #region KeyBoardPanel

        public AnchorStyles KeyBoardPanelAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        public bool KeyBoardPanelAutoScroll => false;
        public Size KeyBoardPanelAutoScrollMarginGet => new Size(0, 0);
        public Color KeyBoardPanelBackColor => ColorDP.ZalriViaWhite;
        public bool KeyBoardPanelEnabled => true;
        public bool KeyBoardPanelGenerateMember => true;
        public bool KeyBoardPanelLocked => true;
        public bool KeyBoardPanelVisible => true;
        /// <summary>
        /// A 630-wide keyboard panel placed 5 from the side ends at 635, just inside the 640 window
        /// width.
        /// </summary>
        public Size KeyBoardPanelSizeGet => new Size(630, 460);
        public int KeyBoardPanelDistanceFromSide => 5;
        public int KeyBoardPanelDistanceFromFormTrackingLabel => 5;
        #endregion KeyboardPanel



        #region Calculator

        /// <summary>
        /// These digit counts are plain integers. Nothing in this class checks any entry against
        /// them, so any limit is applied by whichever code reads them.
        /// </summary>
        public int CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements => 3;
        public int CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths => 2;
        public int CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent => 2;
        public int CalculatorTextBoxNumberOfItemsAfterCommaDiggingSensorOffset => 2;
        public int CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset => 1;
        public int CalculatorTextBoxNumberOfItemsBeforeComma_Lengths => 3;
        public int CalculatorTextBoxNumberOfItemsBeforeComma_Angles => 3;
        /// <summary>
        /// Serial numbers allow up to 7 digits in total, a separate limit from the
        /// before/after-comma counts above.
        /// </summary>
        public int CalculatorMaxNumberOfDigits_SerialNumber => 7;
        public int CalculatorTextBoxHeight => 60;
        public AnchorStyles CalculatorTextBoxAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        public Color CalculatorTextBoxBackColor => Color.FromArgb(249, 246, 203);
        public bool CalculatorTextBoxEnabled => true;
        public int CalculatorTextBoxDistanceFromSide => 0;
        public int CalculatorTextBoxDistanceFromTop => 5;
        public Color CalculatorTextBoxForeColor => Color.Black;
        public bool CalculatorTextBoxGenerateMemberGet => true;

        public bool CalculatorTextBoxVisible => true;
        #endregion Calculator


        #region KeyBoard

        public int KeyBoardTextBoxHeight => 60;
        public AnchorStyles KeyBoardTextBoxAnchorStylesGet => AnchorStyles.Top | AnchorStyles.Left;
        public Color KeyBoardTextBoxBackColor => Color.FromArgb(249, 246, 203);
        public bool KeyBoardTextBoxEnabled => true;
        public int KeyBoardTextBoxDistanceFromSide => 5;
        public int KeyBoardTextBoxDistanceFromTop => 4;
        public Color KeyBoardTextBoxForeColor => Color.Black;
        public bool KeyBoardTextBoxGenerateMemberGet => true;
        public bool KeyBoardTextBoxVisible => true;

        /// <summary>
        /// The keyboard text box limit of 40 signs is a plain value here, not applied to any
        /// control in this class.
        /// </summary>
        public int KeyBoardMaxNumberOfSigns => 40;
        #endregion KeyBoard

        /// <summary>
        /// The returned text is the property's own name. Code that compares strings against this
        /// value therefore matches only that exact spelling.
        /// </summary>
        public string LevelDiggingWindowConstantComparisonString => "LevelDiggingWindowConstantComparisonString";

        #region DetailView

        /// <summary>
        /// The detail picture area spans x 15 to 515 and y 90 to 440.
        /// </summary>
        public Rectangle DetailWindow_Picture_Constraints => new Rectangle(15, 90, 500, 350);

        #endregion DetailView


        #region CompassDirection

        /// <summary>
        /// The compass picture spans the full 640 width, from y 110 to 360.
        /// </summary>
        public Rectangle Reg_CompassDirection_Picture_Constraints => new Rectangle(0, 110, 640, 250);

        #endregion CompassDirection


        #region Calculator

        /// <summary>
        /// The regular calculator picture is 355 wide and the plus/minus variant below it is 280.
        /// Both share the same (10,110) origin and 266 height.
        /// </summary>
        public Rectangle Reg_Calculator_Picture_Constraints => new Rectangle(10, 110, 355, 266);
		
#endregion Calculator

        #region Plusminus Calculator

        public Rectangle PlussMinus_Calculator_Picture_Constraints => new Rectangle(10, 110, 280, 266);

        #endregion Plusminus Calculator

        #region Calibrate

        public Rectangle Calibrate_PictureConstraints => new Rectangle(0, 110, 640, 266);

        #endregion Calibrate


        #region CalibrateFirstCompass
        
        /// <summary>
        /// The five compass calibration rectangles share x 120 and size 640x266. The first, third
        /// and fifth use y 110, while the second and fourth use y 160.
        /// </summary>
        public Rectangle CalibrateFirstCompass_PictureConstraints => new Rectangle(120, 110, 640, 266);

        #endregion CalibrateFirstCompass


        #region CalibrateSecondCompass

        public Rectangle CalibrateSecondCompass_PictureConstraints => new Rectangle(120, 160, 640, 266);

        #endregion CalibrateSecondCompass

        #region CalibrateThirdCompass

        public Rectangle CalibrateThirdCompass_PictureConstraints => new Rectangle(120, 110, 640, 266);

        #endregion CalibrateThirdCompass

        #region CalibrateFourthCompass

        public Rectangle CalibrateFourthCompass_PictureConstraints => new Rectangle(120, 160, 640, 266);

        #endregion CalibrateFourthCompass

        #region CalibrateFifCompass

        public Rectangle CalibrateFifthCompass_PictureConstraints => new Rectangle(120, 110, 640, 266);

        #endregion CalibrateFifCompass

        #region CalibrateCoordinates

        /// <summary>
        /// The X, Y and Z input rectangles are 300x50 and start 90 apart vertically (130, 220,
        /// 310), which leaves 40 pixels between one field's bottom and the next field's top.
        /// </summary>
        public Rectangle Coordinate_X_Constratins => new Rectangle(15, 130, 300, 50);

        public Rectangle Coordinate_Y_Constratins => new Rectangle(15, 220, 300, 50);

        public Rectangle Coordinate_Z_Constratins => new Rectangle(15, 310, 300, 50);

        /// <summary>
        /// The optional coordinate fields are narrower at 200 wide and start 60 apart (160, 220,
        /// 280). They are shifted to x 55.
        /// </summary>
        public Rectangle Coordinate_X_Optim => new Rectangle(55, 160, 200, 50);

        public Rectangle Coordinate_Y_Optim => new Rectangle(55, 220, 200, 50);

        public Rectangle Coordinate_Z_Optim => new Rectangle(55, 280, 200, 50);

        public Rectangle StepLengthConst => new Rectangle(55, 280, 150, 50);
        public Rectangle Profile_X_Constratins => new Rectangle(55, 210, 300, 50);

        public Rectangle Grade_Constratins => new Rectangle(55, 300, 300, 50);

        /// <summary>
        /// Each coordinate point sits 40 above the top of its matching rectangle: X at 90 vs 130, Y
        /// at 180 vs 220, Z at 270 vs 310. Profile (170 vs 210) and Grade (260 vs 300) follow the
        /// same offset.
        /// </summary>
        public Point Coordinate_X_Point => new Point(15, 90);

        public Point Profile_X_Point => new Point(55, 170);

        public Point Grade_Point => new Point(55, 260);

        public Point Coordinate_Y_Point => new Point(15, 180);

        public Point Coordinate_Z_Point => new Point(15, 270);

		/// <summary>
		/// The time fields form a column at x 250, 90 wide, in 50-pixel steps from 100 to 300. Each
		/// is 45 tall, leaving a 5-pixel gap. Their points share the same y values but sit at x 15.
		/// </summary>
		public Rectangle Minute_Constratins => new Rectangle(250, 100, 90, 45);

        public Rectangle Hour_Constratins => new Rectangle(250, 150, 90, 45);

        public Rectangle Day_Constratins => new Rectangle(250, 200, 90, 45);

        public Rectangle Month_Constratins => new Rectangle(250, 250, 90, 45);

        public Rectangle Year_Constratins => new Rectangle(250, 300, 90, 45);

        public Point Month_Point => new Point(15, 250);

        public Point Year_Point => new Point(15, 300);

        public Point Minute_Point => new Point(15, 100);

        public Point Hour_Point => new Point(15, 150);

        public Point Day_Point => new Point(15, 200);

        #endregion CalibrateCoordinates

        #region Colors

        #region Excavator Colors

        /// <summary>
        /// The arm, boom and articulated boom use three close yellow shades. The red and green
        /// channels step by 5 from boom (235,186) through articulated boom (240,191) to arm
        /// (245,196).
        /// </summary>
        public Color BucketColor => Color.FromArgb(60, 60, 60);
        public Color ArmExcavatorColor => Color.FromArgb(245, 196, 2);
        public Color BoomExcavatorColor => Color.FromArgb(235, 186, 2);
        public Color ArticBoomExcavatorColor => Color.FromArgb(240, 191, 2);

        /// <summary>
        /// The overall excavator color, like the target colors below, comes from ColorDP rather
        /// than a literal here.
        /// </summary>
        public Color ExcavatorColor => ColorDP.ExcavatorColor;

        /// <summary>
        /// This value is used when the excavator is below target, and ZalriViaWhite is used when it
        /// is on target.
        /// </summary>
        public Color BelowTargetExcavatorColor => ColorDP.BelowGroundColor;
        public Color OnTargetExcavatorColor => ColorDP.ZalriViaWhite;
        #endregion Excavator Colors

        #region Other Colors

        public Color BeltColor => Color.Black;
        /// <summary>
        /// The dredge top color (255,255,255) is pure white, set as a literal rather than taken
        /// from ColorDP.ZalriViaWhite.
        /// </summary>
        public Color DredgeBottomColor => Color.FromArgb(49, 191, 255);
        public Color DredgeTopColor => Color.FromArgb(255, 255, 255);
        public Color CutterHeadColor => Color.FromArgb(204, 33, 1);

        #endregion Other Colors



        #endregion Colors
    }
}
