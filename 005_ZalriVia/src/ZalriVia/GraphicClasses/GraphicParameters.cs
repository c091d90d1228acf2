/*
 * Holds fixed layout and appearance values for the WinForms screens: sizes, offsets, anchors,
 * colors, digit limits and drawing rectangles. Each value is a get-only property that builds its
 * result on every read. The class has no fields, so every instance returns the same values, no
 * state is shared through it, and reads may happen in any order without setup. Most values are
 * literals; a few colors are read from ColorDP, and SizeComboBox passes through
 * SizeAndLocationClass.AdjustToScreenSize on each access. Size, Point, Rectangle and Color are
 * structs, so a caller that changes a returned value never changes what later reads return.
 */
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.GraphicClasses
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly, matching its
    /// internal members. It has only the implicit parameterless constructor, so creating it costs
    /// nothing and any number of instances agree.
    /// </summary>
    class GraphicParameters
    {
        #region ClassGraphicParameters
        #region ClassGraphicParameters_WaitPictureBox
        /// <summary>
        /// The box sits at (100,100) with size 440x280, so it spans x 100 to 540 and y 100 to 380,
        /// inside the 640x480 MenuWindowSizeGet. Its width equals MenuButtonWidth.
        /// </summary>
        internal Size SizeWaitPictureBox
        { get { return new Size(440, 280); } }
        internal Point LocationWaitPictureBox
        { get { return new Point(100, 100); } }
        #endregion ClassGraphicParameters_WaitPictureBox

        #region ClassGraphicParameters_LabelManager In General
        /// <summary>
        /// Top|Left anchoring keeps the label at a fixed offset from its parent's top-left corner
        /// when the parent resizes, without stretching it. With DistanceFromSide 5 and Width 600,
        /// the label spans x 5 to 605, inside the 640-wide menu window size.
        /// </summary>
        internal AnchorStyles FormTrackingLabelAnchorStylesGet{ get{ return AnchorStyles.Top | AnchorStyles.Left; } }
        internal bool FormTrackingLabelEnabled { get { return true; } }
        internal Color FormTrackingLabelForeColor { get { return ColorDP.ZalriViaWhite; } }
        internal bool FormTrackingLabelGenerateMemberGet{ get{ return true; } }
        internal int FormTrackingLabelWidth{ get{ return 600; } }
        internal int FormTrackingLabelHeight { get { return 20; } }
        internal int FormTrackingLabelDistanceFromSide{ get{ return 5; } }
        internal int FormTrackingLabelDistanceFromTop{ get{ return 5; } }
        internal bool FormTrackingLabelVisible{ get{ return true; } }

        /// <summary>
        /// This label uses the same 5/5 offsets and 20-pixel height as the tracking label, but its
        /// text color is Color.Black instead of ColorDP.ZalriViaWhite.
        /// </summary>
        internal AnchorStyles WizardWindowNumberLabelAnchorStylesGet { get { return AnchorStyles.Top | AnchorStyles.Left; } }
        internal bool WizardWindowNumberLabelEnabled { get { return true; } }
        internal Color WizardWindowNumberLabelForeColor { get { return Color.Black; } }
        internal bool WizardWindowNumberLabelGenerateMemberGet { get { return true; } }
        internal int WizardWindowNumberLabelWidth { get { return 50; } }
        internal int WizardWindowNumberLabelHeight { get { return 20; } }
        internal int WizardWindowNumberLabelDistanceFromSide { get { return 5; } }
        internal int WizardWindowNumberLabelDistanceFromTop { get { return 5; } }
        internal bool WizardWindowNumberLabelVisible { get { return true; } }

        internal AnchorStyles TellWhatToDoLabelAnchorStylesGet { get { return AnchorStyles.Top | AnchorStyles.Left; } }
        internal bool TellWhatToDoLabelEnabled { get { return true; } }
        /// <summary>
        /// This is the only label in this group that defines a BackColor. The dark back color pairs
        /// with a ColorDP.ZalriViaWhite fore color, the same fore color the tracking label uses.
        /// </summary>
        internal Color TellWhatToDoLabelBackColor { get { return Color.Black; } }
        internal Color TellWhatToDoLabelForeColor { get { return ColorDP.ZalriViaWhite; } }
        internal bool TellWhatToDoLabelGenerateMemberGet { get { return true; } }
        internal int TellWhatToDoLabelWidth { get { return 365; } }
        internal int TellWhatToDoLabelHeight { get { return 65; } }
        internal int TellWhatToDoLabelDistanceFromSide { get { return 5; } }
        /// <summary>
        /// This gap is measured from the tracking label rather than from the form top. With that
        /// label at top 5 and height 20, a 5-pixel gap puts this label's top at 30.
        /// </summary>
        internal int TellWhatToDoLabelDistanceFromFormTrackingLabel { get { return 5; } }
        internal bool TellWhatToDoLabelVisible { get { return true; } }
        #endregion ClassGraphicParameters_LabelManager In General

        #region ClassGraphicParameters_LabelManager Sizes
        /// <summary>
        /// The label sizes here are float, unlike the int pixel sizes elsewhere in the class, so a
        /// caller that needs an int must cast explicitly. Most of these labels are 570 wide, and
        /// their heights range from 200 (compass direction) to 500 (bucket calibration).
        /// </summary>
        internal float BucketCalibrationLabelWidth { get { return 300; } }
        internal float BucketCalibrationLabelHeight { get { return 500; } }

        internal float AreYouSureLabelWidth { get { return 570; } }
        internal float AreYouSureLabelHeight { get { return 400; } }

        internal float InsertUSBLabelWidth { get { return 570; } }
        internal float InsertUSBLabelHeight { get { return 400; } }

        internal float CompassDirectionLabelWidth { get { return 570; } }
        internal float CompassDirectionLabelHeight { get { return 200; } }

        internal float VerificationSuccesfulLabelWidth { get { return 570; } }
        internal float VerificationSuccesfulLabelHeight { get { return 400; } }

        internal float ValueNotCorrectLabelWidth { get { return 570; } }
        internal float ValueNotCorrectLabelHeight { get { return 400; } }

        internal float PrepareUpdateLabelWidth { get { return 570; } }
        internal float PrepareUpdateLabelHeight { get { return 400; } }

        /// <summary>
        /// This label is 370 wide, narrower than the common 570; its 400 height matches most of its
        /// neighbours.
        /// </summary>
        internal float NextToCalculatorLabelWidth { get { return 370; } }
        internal float NextToCalculatorLabelHeight { get { return 400; } }

        internal float SensorDirectionLabelWidth { get { return 570; } }
        internal float SensorDirectionLabelHeight { get { return 400; } }

        /// <summary>
        /// This label is narrow and tall at 280x480. It shares its 480 height with
        /// EntireScreenLabelHeight, which is 570 wide.
        /// </summary>
        internal float TellToDoTroubleShootLabelWidth { get { return 280; } }
        internal float TellToDoTroubleShootLabelHeight { get { return 480; } }

        internal float EntireScreenLabelWidth { get { return 570; } }
        internal float EntireScreenLabelHeight { get { return 480; } }
        #endregion ClassGraphicParameters_LabelManager Sizes

        #region ClassGraphicParameters_Forms
        #region ClassGraphicParameters_ManuWindow
        /// <summary>
        /// With AutoScaleMode.None, WinForms does not rescale child controls for font or DPI
        /// changes, so pixel values read from this class are laid out exactly as given unless a
        /// caller adjusts them.
        /// </summary>
        internal AutoScaleMode MenuWindowAutoScaleModeGet{ get{ return AutoScaleMode.None; } }
        internal bool MenuWindowAutoScroll{ get{ return false; } }
        internal Size MenuWindowAutoScrollMarginGet{ get{ return new Size(0, 0); } }
        /// <summary>
        /// EnablePreventFocusChange keeps focus on a control whose Validating handler cancels, so
        /// the user cannot move to another control until validation passes.
        /// </summary>
        internal AutoValidate MenuWindowAutoValidateGet{ get{ return AutoValidate.EnablePreventFocusChange; } }
        internal Color MenuWindowBackGroundColor{ get{ return ColorDP.ZalriViaWhite; } }
        /// <summary>
        /// With no control box and FormBorderStyle.None below, the form shows no title bar or
        /// system buttons.
        /// </summary>
        internal bool MenuWindowControlBox{ get{ return false; } }
        internal bool MenuWindowEnabled{ get{ return true; } }
        internal Color MenuWindowForeColor { get { return Color.Black; } }
        internal FormBorderStyle MenuWindowFormBorderStyleGet{ get{ return FormBorderStyle.None; } }
        /// <summary>
        /// With KeyPreview false, key events go straight to the focused control; the form does not
        /// see them first.
        /// </summary>
        internal bool MenuWindowKeyPreview{ get{ return false; } }
        internal Point MenuWindowLocation{ get{ return new Point(0, 0); } }
        internal bool MenuWindowLocked{ get{ return false; } }
        internal bool MenuWindowMaximizebox{ get{ return false; } }
        internal bool MenuWindowMinimizeBox{ get{ return false; } }
        /// <summary>
        /// When applied together with the Maximized state below, the window fills the screen, and
        /// WinForms keeps 640x480 as the restored size.
        /// </summary>
        internal Size MenuWindowSizeGet{ get{ return new Size(640, 480); } }
        internal bool MenuWindowSkin{ get{ return false; } }
        internal bool MenuWindowTopMost{ get{ return false; } }
        internal FormWindowState MenuWindowWindowStateGet{ get{ return FormWindowState.Maximized; } }
        #endregion ClassGraphicParameters_ManuWindow
        #endregion ClassGraphicParameters_Forms

        #region ClassGraphicParameters_Buttons

        #region ClassGraphicParameters_OK_Cancel
        /// <summary>
        /// This is the only value defined under the OK/Cancel heading; other OK button values sit
        /// further down the class.
        /// </summary>
        internal Color CancelButtonForeColor { get { return Color.Black; } }
        #endregion ClassGraphicParameters_OK_Cancel

        #region ClassGraphicParameters_NavigationButton
        internal AnchorStyles NavigationButtonAnchorStylesGet{ get { return AnchorStyles.Top | AnchorStyles.Left; } }
        internal Color NavigationButtonBackColor{ get { return ColorDP.ZalriViaWhite; } }
        /// <summary>
        /// The highlight color (255,204,0) is repeated as a separate literal in every button group
        /// except the OK button. There is no shared member, so changing the highlight means editing
        /// each group's property.
        /// </summary>
        internal Color NavigationButtonBackColorSelected{ get { return Color.FromArgb(255, 204, 0); } }
        internal bool NavigationButtonEnabled{ get { return true; } }
        internal Color NavigationButtonForeColor{ get { return Color.Black; } }
        internal bool NavigationButtonGenerateMemberGet{ get { return true; } }
        internal int NavigationButtonWidth{ get { return 90; } }
        internal int NavigationButtonHeight{ get { return 90; } }
        internal bool NavigationButtonVisible{ get { return true; } }
        /// <summary>
        /// The text offsets are floats, unlike the int button size. The y offset of 65 leaves 25
        /// pixels to the bottom of the 90-pixel-high button.
        /// </summary>
        internal float NavigationButton_XTextPos { get { return 20; } }
        internal float NavigationButton_YTextPos { get { return 65; } }
        #endregion ClassGraphicParameters_NavigationButton

        #region ClassGraphicParameters_MenuButton
        internal AnchorStyles MenuButtonAnchorStylesGet { get { return AnchorStyles.Top | AnchorStyles.Left; } }
        internal Color MenuButtonBackColor { get { return ColorDP.ZalriViaWhite; } }
        internal Color MenuButtonBackColorSelected { get { return Color.FromArgb(255, 204, 0); } }
        internal bool MenuButtonEnabled { get { return true; } }
        internal Color MenuButtonForeColor { get { return Color.Black; } }
        internal bool MenuButtonGenerateMemberGet { get { return true; } }
        /// <summary>
        /// Each menu button is 80 high, with 10 pixels between buttons, giving a pitch of 90. For
        /// example, the fourth button's top lies 3 × 90 = 270 below the first button's top.
        /// </summary>
        internal int MenuButtonWidth { get { return 440; } }
        internal int MenuButtonHeight { get { return 80; } }
        internal int MenuButtonDistanceFromFormTrackingLabel { get { return 5; } }
        internal int MenuButtonVerticalDistanceBetweenButtons { get { return 10; } }
        internal bool MenuButtonVisible { get { return true; } }


        /// <summary>
        /// Starting at x 200 with width 240, the search button ends at x 440, which equals
        /// MenuButtonWidth.
        /// </summary>
        internal int SearchButtonWidth { get { return 240; } }
        internal int SearchButtonHeight { get { return 90; } }
        internal int SearchButtonLocationX { get { return 200; } }
        #endregion ClassGraphicParameters_MenuButton

        #region ClassGraphicParameters_MenuBackButton
        internal AnchorStyles MenuBackButtonAnchorStylesGet { get { return AnchorStyles.Top | AnchorStyles.Left; } }
        internal Color MenuBackButtonBackColor { get { return ColorDP.ZalriViaWhite; } }
        internal Color MenuBackButtonBackColorSelected { get { return Color.FromArgb(255, 204, 0); } }
        internal bool MenuBackButtonEnabled { get { return true; } }
        internal Color MenuBackButtonForeColor { get { return Color.Black; } }
        /// <summary>
        /// The side, bottom and calculator-panel offsets are all 5. The text offsets (16,70) match
        /// the shutdown button's text offsets.
        /// </summary>
        internal int MenuBackButtonDistanceFromSide { get { return 5; } }
        internal bool MenuBackButtonGenerateMemberGet { get { return true; } }
        internal int MenuBackButtonWidth { get { return 90; } }
        internal int MenuBackButtonHeight { get { return 90; } }
        internal int MenuBackButtonDistanceFromBottom { get { return 5; } }
        internal int MenuBackButtonDistanceFromCalculatorPanel { get { return 5; } }
        internal bool MenuBackButtonVisible { get { return true; } }
        internal float MenuBackButton_XTextPos { get { return 16; } }
        internal float MenuBackButton_YTextPos { get { return 70; } }
        #endregion ClassGraphicParameters_MenuBackButton

        #region ClassGraphicParameters_SelectButton
        internal AnchorStyles SelectButtonAnchorStylesGet { get { return AnchorStyles.Top | AnchorStyles.Left; } }
        internal Color SelectButtonBackColor { get { return ColorDP.ZalriViaWhite; } }
        internal Color SelectButtonBackColorSelected { get { return Color.FromArgb(255, 204, 0); } }
        internal bool SelectButtonEnabled { get { return true; } }
        internal Color SelectButtonForeColor { get { return Color.Black; } }
        internal int SelectButtonDistanceFromSide { get { return 5; } }
        internal bool SelectButtonGenerateMemberGet { get { return true; } }
        /// <summary>
        /// Two select buttons placed side by side with the 5-pixel gap span 90 + 5 + 90 = 185
        /// pixels.
        /// </summary>
        internal int SelectButtonWidth { get { return 90; } }
        internal int SelectButtonHeight { get { return 90; } }
        internal int SelectButtonDistanceFromBottom { get { return 5; } }
        internal int SelectButtonDistanceBeetweenButtons { get { return 5; } }
        internal bool SelectButtonVisible { get { return true; } }
        internal int SelectButtonDistanceFromCalculator { get { return 5; } }
        #endregion ClassGraphicParameters_SelectButton

        #region ClassGraphicParameters_UpDownButton
        internal AnchorStyles UpDownButtonAnchorStylesGet { get { return AnchorStyles.Top | AnchorStyles.Left; } }
        internal Color UpDownButtonBackColor { get { return ColorDP.ZalriViaWhite; } }
        internal Color UpDownButtonBackColorSelected { get { return Color.FromArgb(255, 204, 0); } }
        internal bool UpDownButtonEnabled { get { return true; } }
        internal Color UpDownButtonForeColor { get { return Color.Black; } }
        internal int UpDownButtonDistanceFromSide { get { return 5; } }
        internal bool UpDownButtonGenerateMemberGet { get { return true; } }
        internal int UpDownButtonWidth { get { return 90; } }
        internal int UpDownButtonHeight { get { return 90; } }
        /// <summary>
        /// From a top offset of 85, two stacked buttons with the 5-pixel gap occupy y 85 to 85 + 90
        /// + 5 + 90 = 270.
        /// </summary>
        internal int UpDownButtonDistanceFromTop { get { return 85; } }
        internal int UpDownButtonDistanceBeetweenButtons { get { return 5; } }
        internal bool UpDownButtonVisible { get { return true; } }
        #endregion ClassGraphicParameters_UpDownButton

        #region ClassGraphicParameters_ShutDownButton
        internal AnchorStyles ShutDownButtonAnchorStylesGet { get { return AnchorStyles.Top | AnchorStyles.Left; } }
        /// <summary>
        /// This is the only button group with a non-white back color and a white fore color. Its
        /// bottom gap of 10 is larger than the 5 used by the select and menu-back buttons.
        /// </summary>
        internal Color ShutDownButtonBackColor { get { return Color.Red; } }
        internal Color ShutDownButtonBackColorSelected { get { return Color.FromArgb(255, 204, 0); } }
        internal bool ShutDownButtonEnabled { get { return true; } }
        internal Color ShutDownButtonForeColor { get { return Color.White; } }
        internal bool ShutDownButtonGenerateMemberGet { get { return true; } }
        internal int ShutDownButtonWidth { get { return 90; } }
        internal int ShutDownButtonHeight { get { return 90; } }
        internal int ShutDownButtonDistanceFromSide { get { return 5; } }
        internal int ShutDownButtonDistanceFromBottom { get { return 10; } }
        internal int ShutDownButtonVerticalDistanceBetweenButtons { get { return 10; } }
        internal bool ShutDownButtonVisible { get { return true; } }
        internal float ShutDownButton_XTextPos { get { return 16; } }
        internal float ShutDownButton_YTextPos { get { return 70; } }

        #endregion ClassGraphicParameters_ShutDownButton

        #region ClassGraphicParameters_YesNoButton
        /// <summary>
        /// Only a width is defined for the yes/no buttons. It equals the width in OKButtonSize.
        /// </summary>
        internal int YesNoButtonWidth { get { return 130; } }
        #endregion ClassGraphicParameters_YesNoButton

        #region ClassGraphicParameters_OKButton
        /// <summary>
        /// With size 130x90 and side offset 250, the OK button spans from 250 to 380 pixels away
        /// from its reference side.
        /// </summary>
        internal Size OKButtonSize { get { return new Size(130, 90); } }
        internal int OKButtonDistanceFromSide { get { return 250; } }
        internal int OKButtonDistanceFromBottom { get { return 5; } }
        internal Color OKButtonBackColor { get { return Color.Green; } }
        /// <summary>
        /// The selected color equals the normal color, so unlike the other buttons the OK button
        /// shows no color change when selected.
        /// </summary>
        internal Color OKButtonBackColorSelected { get { return Color.Green; } }
        internal Color OKButtonForeColor { get { return Color.Black; } }
        #endregion ClassGraphicParameters_OKButton

        #region ClassGraphicParameters_CalculatorButton
        /// <summary>
        /// Calculator keys use ColorDP.ZalriViaGrey instead of the white back color most other
        /// buttons use, and they sit with no side offset.
        /// </summary>
        internal AnchorStyles CalculatorButtonAnchorStylesGet { get { return AnchorStyles.Top | AnchorStyles.Left; } }
        internal Color CalculatorButtonBackColor { get { return ColorDP.ZalriViaGrey; } }
        internal Color CalculatorButtonBackColorSelected { get { return Color.FromArgb(255, 204, 0); } }
        internal bool CalculatorButtonEnabled { get { return true; } }
        internal Color CalculatorButtonForeColor { get { return Color.Black; } }
        internal int CalculatorButtonDistanceFromSide { get { return 0; } }
        internal int CalculatorButtonDistanceYFromCalculatorTextBox { get { return 5; } }
        internal int CalculatorButtonHorizontalDistanceBeetweenButtons { get { return 5; } }
        internal int CalculatorButtonVerticalDistanceBeetweenButtons { get { return 5; } }
        internal bool CalculatorButtonGenerateMemberGet { get { return true; } }
        /// <summary>
        /// Keys are 80x80 with 5-pixel gaps. Three keys across take 3 × 80 + 2 × 5 = 250 pixels,
        /// which equals CalculateCalculatorButtonWidth. Four keys take 335 pixels, within the
        /// 340-wide CalculatorPanelSizeGet.
        /// </summary>
        internal int CalculatorButtonWidth { get { return 80; } }
        internal int CalculatorButtonHeight { get { return 80; } }
        internal int CalculateCalculatorButtonWidth { get { return 250; } }
        internal int CalculatorButtonDistanceFromBottom { get { return 5; } }
        internal bool CalculatorButtonVisible { get { return true; } }
        #endregion ClassGraphicParameters_CalculatorButton

        #region ClassGraphicParameters_KeyBoardButton
        internal AnchorStyles KeyBoardButtonAnchorStylesGet { get { return AnchorStyles.Top | AnchorStyles.Left; } }
        internal Color KeyBoardButtonBackColor { get { return ColorDP.ZalriViaGrey; } }
        internal Color KeyBoardButtonBackColorSelected { get { return Color.FromArgb(255, 204, 0); } }
        internal bool KeyBoardButtonEnabled { get { return true; } }
        internal Color KeyBoardButtonForeColor { get { return Color.Black; } }
        internal int KeyBoardButtonDistanceFromSide { get { return 5; } }
        /// <summary>
        /// The keyboard keys start 14 pixels below their text box, compared with 5 pixels for the
        /// calculator keys.
        /// </summary>
        internal int KeyBoardButtonDistanceYFromKeyBoardTextBox { get { return 14; } }
        internal int KeyBoardButtonHorizontalDistanceBeetweenButtons { get { return 3; } }
        internal int KeyBoardButtonVerticalDistanceBeetweenButtons { get { return 3; } }
        internal bool KeyBoardButtonGenerateMemberGet { get { return true; } }
        /// <summary>
        /// Keys are 74x72 with 3-pixel gaps. For example, eight keys and seven gaps take 8 × 74 + 7
        /// × 3 = 613 pixels; with the 5-pixel side offset that reaches 618, inside the 630-wide
        /// KeyBoardPanelSizeGet.
        /// </summary>
        internal int KeyBoardButtonWidth { get { return 74; } }
        internal int KeyBoardButtonHeight { get { return 72; } }
        internal bool KeyBoardButtonVisible { get { return true; } }
        #endregion ClassGraphicParameters_KeyBoardButton

        #endregion ClassGraphicParameters_Buttons

        #region ClassGraphicParameters_PictureBox

        #region ClassGraphicParameters_LengthIllustrationPictureBox
        /// <summary>
        /// The same (249,246,203) triple is written separately in CalculatorTextBoxBackColor and
        /// KeyBoardTextBoxBackColor, so all three must be edited to keep them matching.
        /// </summary>
        internal Color LengthIllustrationBackColor { get { return Color.FromArgb(249, 246, 203); } }
        internal Point LengthIllustrationPB_Location { get { return new Point(10, 100); } }
        #endregion ClassGraphicParameters_LengthIllustrationPictureBox

        #region ClassGraphicParameters_CalculatorPanel
        internal AnchorStyles CalculatorPanelAnchorStylesGet { get { return AnchorStyles.Top | AnchorStyles.Left; } }
        internal bool CalculatorPanelAutoScroll { get { return false; } }
        internal Size CalculatorPanelAutoScrollMarginGet { get { return new Size(0, 0); } }
        internal Color CalculatorPanelBackColor { get { return ColorDP.ZalriViaWhite; } }
        internal bool CalculatorPanelEnabled { get { return true; } }
        internal bool CalculatorPanelGenerateMember { get { return true; } }
        internal bool CalculatorPanelLocked { get { return true; } }
        internal bool CalculatorPanelVisible { get { return true; } }
        /// <summary>
        /// Placed at CalculatorPanelDistanceFromSide 5, this 340-wide panel spans x 5 to 345.
        /// </summary>
        internal Size CalculatorPanelSizeGet { get { return new Size(340, 470); } }

        /// <summary>
        /// Unlike its neighbours, this value is not a fixed literal. The 340x30 size is passed
        /// through SizeAndLocationClass.AdjustToScreenSize with true on every read, so callers get
        /// whatever that call returns rather than 340x30.
        /// </summary>
        internal Size SizeComboBox { get { return SizeAndLocationClass.AdjustToScreenSize(new Size(340, 30), true); } }
        /// <summary>
        /// This size is 80 narrower and 55 shorter than CalculatorPanelSizeGet (340x470). The
        /// 80-pixel width difference equals CalculatorButtonWidth.
        /// </summary>
        internal Size CalculatorPanelSizeWithoutPlussMinusGet { get { return new Size(260, 415); } }
        internal int CalculatorPanelDistanceFromSide { get { return 5; } }
        internal int CalculatorPanelDistanceFromFormTrackingLabel { get { return 5; } }
        #endregion ClassGraphicParameters_CalculatorPanel

        #region ClassGraphicParameters_KeyBoardPanel
        internal AnchorStyles KeyBoardPanelAnchorStylesGet { get { return AnchorStyles.Top | AnchorStyles.Left; } }
        internal bool KeyBoardPanelAutoScroll { get { return false; } }
        internal Size KeyBoardPanelAutoScrollMarginGet { get { return new Size(0, 0); } }
        internal Color KeyBoardPanelBackColor { get { return ColorDP.ZalriViaWhite; } }
        internal bool KeyBoardPanelEnabled { get { return true; } }
        internal bool KeyBoardPanelGenerateMember { get { return true; } }
        internal bool KeyBoardPanelLocked { get { return true; } }
        internal bool KeyBoardPanelVisible { get { return true; } }
        /// <summary>
        /// At a side offset of 5, the 630-wide panel spans x 5 to 635, inside the 640-wide menu
        /// window size.
        /// </summary>
        internal Size KeyBoardPanelSizeGet { get { return new Size(630, 460); } }
        internal int KeyBoardPanelDistanceFromSide { get { return 5; } }
        internal int KeyBoardPanelDistanceFromFormTrackingLabel { get { return 5; } }
        #endregion ClassGraphicParameters_KeyBoardPanel

        #endregion ClassGraphicParameters_PictureBox

        #region ClassGraphicParameters_CalculatorTextBox
        /// <summary>
        /// These are digit limits, not pixels. Machine measurements allow 3 digits after the comma;
        /// the digging settings and sensor offset allow 2.
        /// </summary>
        internal int CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements{ get { return 3; } }
        internal int CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths { get { return 2; } }
        internal int CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent { get { return 2; } }
        internal int CalculatorTextBoxNumberOfItemsAfterCommaDiggingSensorOffset { get { return 2; } }

        /// <summary>
        /// Boom offset allows at most 1 digit before the comma; lengths and angles allow 3. For
        /// example, 3 digits before and 2 after admit values up to 999.99.
        /// </summary>
        internal int CalculatorTextBox_MaxNumberOfItemsBeforeComma_BoomOffset { get { return 1; } }
        internal int CalculatorTextBoxNumberOfItemsBeforeComma_Lengths { get { return 3; } }
        internal int CalculatorTextBoxNumberOfItemsBeforeComma_Angles { get { return 3; } }

        /// <summary>
        /// A 7-digit limit caps serial numbers at 9,999,999.
        /// </summary>
        internal int CalculatorMaxNumberOfDigits_SerialNumber { get { return 7; } }

        /// <summary>
        /// With top 5 and height 60, the text box bottom is at 65. The first calculator key row, 5
        /// pixels below, starts at 70, and the next row starts 80 + 5 = 85 pixels later, at 155.
        /// </summary>
        internal int CalculatorTextBoxHeight { get { return 60; } }
        internal AnchorStyles CalculatorTextBoxAnchorStylesGet { get { return AnchorStyles.Top | AnchorStyles.Left; } }
        internal Color CalculatorTextBoxBackColor { get { return Color.FromArgb(249, 246, 203); } }
        internal bool CalculatorTextBoxEnabled { get { return true; } }
        internal int CalculatorTextBoxDistanceFromSide { get { return 0; } }
        internal int CalculatorTextBoxDistanceFromTop { get { return 5; } }
        internal Color CalculatorTextBoxForeColor { get { return Color.Black; } }
        internal bool CalculatorTextBoxGenerateMemberGet { get { return true; } }
        internal bool CalculatorTextBoxVisible { get { return true; } }
        #endregion ClassGraphicParameters_CalculatorTextBox

        #region ClassGraphicParameters_KeyBoardTextBox
        /// <summary>
        /// With top 4 and height 60, the text box ends at 64, so the first key row, 14 pixels
        /// below, starts at 78.
        /// </summary>
        internal int KeyBoardTextBoxHeight { get { return 60; } }
        internal AnchorStyles KeyBoardTextBoxAnchorStylesGet { get { return AnchorStyles.Top | AnchorStyles.Left; } }
        internal Color KeyBoardTextBoxBackColor { get { return Color.FromArgb(249, 246, 203); } }
        internal bool KeyBoardTextBoxEnabled { get { return true; } }
        internal int KeyBoardTextBoxDistanceFromSide { get { return 5; } }
        internal int KeyBoardTextBoxDistanceFromTop { get { return 4; } }
        internal Color KeyBoardTextBoxForeColor { get { return Color.Black; } }
        internal bool KeyBoardTextBoxGenerateMemberGet { get { return true; } }
        internal bool KeyBoardTextBoxVisible { get { return true; } }
        /// <summary>
        /// This limits keyboard input to 40 characters.
        /// </summary>
        internal int KeyBoardMaxNumberOfSigns { get { return 40; } }
        #endregion ClassGraphicParameters_KeyBoardTextBox

        #region ClassGraphicParameters_String
        /// <summary>
        /// The literal is the property's own name as text. Renaming the property does not change
        /// the returned string, so any comparison against it depends only on this literal.
        /// </summary>
        internal string LevelDiggingWindowConstantComparisonString { get { return "LevelDiggingWindowConstantComparisonString"; } }
        #endregion ClassGraphicParameters_String
        #endregion ClassGraphicParameters

        #region ClassDrawRectangleAndText

        #region ClassDrawRectangleAndText_Pictures
        /// <summary>
        /// Rectangle takes x, y, width and height, not two corners. For example, DetailWindow spans
        /// x 15 to 515 and y 90 to 440.
        /// </summary>
        internal Rectangle DetailWindow_Picture_Constraints { get { return new Rectangle(15, 90, 500, 350); } }
        internal Rectangle Reg_CompassDirection_Picture_Constraints { get { return new Rectangle(0, 110, 640, 250); } }
        /// <summary>
        /// The two calculator picture areas share their origin and height; the plus/minus one is 75
        /// pixels narrower (280 vs 355).
        /// </summary>
        internal Rectangle Reg_Calculator_Picture_Constraints { get { return new Rectangle(10, 110, 355, 266); } }
        internal Rectangle PlussMinus_Calculator_Picture_Constraints { get { return new Rectangle(10, 110, 280, 266); } }
        /// <summary>
        /// This rectangle has the same size as the compass rectangles below but starts at x 0
        /// instead of 120.
        /// </summary>
        internal Rectangle Calibrate_PictureConstraints { get { return new Rectangle(0, 110, 640, 266); } }
        /// <summary>
        /// All five compass rectangles start at x 120 with size 640x266. The first, third and fifth
        /// use top 110, while the second and fourth use 160.
        /// </summary>
        internal Rectangle CalibrateFirstCompass_PictureConstraints { get { return new Rectangle(120, 110, 640, 266); } }
        internal Rectangle CalibrateSecondCompass_PictureConstraints { get { return new Rectangle(120, 160, 640, 266); } }
        internal Rectangle CalibrateThirdCompass_PictureConstraints { get { return new Rectangle(120, 110, 640, 266); } }
        internal Rectangle CalibrateFourthCompass_PictureConstraints { get { return new Rectangle(120, 160, 640, 266); } }
        internal Rectangle CalibrateFifthCompass_PictureConstraints { get { return new Rectangle(120, 110, 640, 266); } }
        #endregion ClassDrawRectangleAndText_Pictures

        #region ClassDrawRectangleAndText_X_Y_Z
        /// <summary>
        /// The X, Y and Z rectangles are 90 apart vertically (130, 220, 310) and 50 high, leaving
        /// 40-pixel gaps. The matching points further down sit at y 90, 180 and 270, each 40 above
        /// its rectangle.
        /// </summary>
        internal Rectangle Coordinate_X_Constratins { get { return new Rectangle(15, 130, 300, 50); } }
        internal Rectangle Coordinate_Y_Constratins { get { return new Rectangle(15, 220, 300, 50); } }
        internal Rectangle Coordinate_Z_Constratins { get { return new Rectangle(15, 310, 300, 50); } }
        /// <summary>
        /// The Optim rectangles are 60 apart (160, 220, 280), at x 55 and 200 wide. StepLengthConst
        /// shares Coordinate_Z_Optim's top-left corner (55,280) but is 150 wide.
        /// </summary>
        internal Rectangle Coordinate_X_Optim { get { return new Rectangle(55, 160, 200, 50); } }
        internal Rectangle Coordinate_Y_Optim { get { return new Rectangle(55, 220, 200, 50); } }
        internal Rectangle Coordinate_Z_Optim { get { return new Rectangle(55, 280, 200, 50); } }
        internal Rectangle StepLengthConst { get { return new Rectangle(55, 280, 150, 50); } }
        /// <summary>
        /// The profile and grade rectangles start at y 210 and 300. Profile_X_Point and
        /// Grade_Point, at 170 and 260, sit 40 above them.
        /// </summary>
        internal Rectangle Profile_X_Constratins { get { return new Rectangle(55, 210, 300, 50); } }
        internal Rectangle Grade_Constratins { get { return new Rectangle(55, 300, 300, 50); } }

        internal Point Coordinate_X_Point { get { return new Point(15, 90); } }
        internal Point Profile_X_Point { get { return new Point(55, 170); } }
        internal Point Grade_Point  { get { return new Point(55, 260); } }
        internal Point Coordinate_Y_Point { get { return new Point(15, 180); } }
        internal Point Coordinate_Z_Point { get { return new Point(15, 270); } }
        #endregion ClassDrawRectangleAndText_X_Y_Z

        #region ClassDrawRectangleAndText_Date
        /// <summary>
        /// All date rectangles sit at x 250 with size 90x45. Their tops step by 50 from 100
        /// (minute) to 300 (year), leaving 5 pixels between fields.
        /// </summary>
        internal Rectangle Minute_Constratins { get { return new Rectangle(250, 100, 90, 45); } }
        internal Rectangle Hour_Constratins { get { return new Rectangle(250, 150, 90, 45); } }
        internal Rectangle Day_Constratins { get { return new Rectangle(250, 200, 90, 45); } }
        internal Rectangle Month_Constratins { get { return new Rectangle(250, 250, 90, 45); } }
        internal Rectangle Year_Constratins { get { return new Rectangle(250, 300, 90, 45); } }

        /// <summary>
        /// Each point sits at x 15 with the same y as the rectangle of the same name. They are
        /// listed in a different order than the rectangles, so pair them by name.
        /// </summary>
        internal Point Month_Point { get { return new Point(15, 250); } }
        internal Point Year_Point { get { return new Point(15, 300); } }
        internal Point Minute_Point { get { return new Point(15, 100); } }
        internal Point Hour_Point  { get { return new Point(15, 150); } }
        internal Point Day_Point { get { return new Point(15, 200); } }
        #endregion ClassDrawRectangleAndText_Date

        #endregion ClassDrawRectangleAndText

        #region ClassGraphicParameters_Excavator
        /// <summary>
        /// The bucket color is a literal (60,60,60), separate from the yellow-range arm and boom
        /// colors below.
        /// </summary>
        internal Color BucketColor
        { get { return Color.FromArgb(60, 60, 60); } }

        /// <summary>
        /// The arm, boom and articulated-boom colors differ only in red and green, by steps of 5:
        /// boom (235,186), articulated boom (240,191), arm (245,196), each with blue 2.
        /// </summary>
        internal Color ArmExcavatorColor
        { get { return Color.FromArgb(245, 196, 2); } }

        internal Color BoomExcavatorColor
        { get { return Color.FromArgb(235, 186, 2); } }

        internal Color ArticBoomExcavatorColor
        { get { return Color.FromArgb(240, 191, 2); } }

        /// <summary>
        /// These three colors are read from ColorDP on every access rather than set here.
        /// OnTargetExcavatorColor uses the same ColorDP.ZalriViaWhite as the white button
        /// backgrounds.
        /// </summary>
        internal Color ExcavatorColor
        { get { return ColorDP.ExcavatorColor; } }

        internal Color BelowTargetExcavatorColor
        { get { return ColorDP.BelowGroundColor; } }
        
        internal Color OnTargetExcavatorColor
        { get { return ColorDP.ZalriViaWhite; } }
        
        /// <summary>
        /// The belt is drawn in plain Color.Black rather than a ColorDP value.
        /// </summary>
        internal Color BeltColor
        { get { return Color.Black; } }

        #endregion ClassGraphicParameters_Excavator

        #region ClassGraphicParameters_Dredge
        /// <summary>
        /// The dredge colors are literal ARGB triples, unlike the excavator colors that come from
        /// ColorDP.
        /// </summary>
        internal Color DredgeBottomColor
        { get { return Color.FromArgb(49, 191, 255); } }

        /// <summary>
        /// DredgeTopColor is the literal (255,255,255), written independently of
        /// ColorDP.ZalriViaWhite, so changing one does not change the other.
        /// </summary>
        internal Color DredgeTopColor
        { get { return Color.FromArgb(255, 255, 255); } }

        internal Color CutterHeadColor
        { get { return Color.FromArgb(204, 33, 1); } }

        #endregion ClassGraphicParameters_Dredge

    }
}
