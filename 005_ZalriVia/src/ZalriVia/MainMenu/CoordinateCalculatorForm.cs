/*
 * Provides an on-screen keypad form for typing up to three numbers, shown as north/east/height
 * coordinates, a profile number, or a direction and grade, depending on coordinateCalcMode. Each
 * number is kept as a raw string (sText_X, sText_Y, sText_Z), drawn into its own bitmap and shown
 * in its own picture box. Keypad handlers edit the text through CalculatorText, which routes to
 * the box named by textBoxFocues and redraws that box at once. Each box also has a TextPanelMode:
 * InFocus draws it highlighted and makes the next key replace the text, while NotInFocus appends,
 * up to three decimals. SetSettingsTextBoxes, and SetSettingsCalculatorButtons for the keypad,
 * must run before any text is set, and ToDispose detaches handlers and releases the drawing
 * objects those methods created.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using System.Drawing;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Text;

namespace ZalriVia.MainMenu
{
    #region Class ToDo_CoordinateCalculatorForm
    /// <summary>
    /// Relies on members it does not declare (mainMenuForm, Graphics_ZalriViaForm,
    /// Bitmap_ZalriViaForm, PictureBox_ZalriViaForm), so these come from ProjectSetupForm or its
    /// bases and must be set up before DrawTextBoxes runs.
    /// </summary>
    public class CoordinateCalculatorForm : ProjectSetupForm
    {
        /// <summary>
        /// Designer container that Dispose releases; it is null unless something assigns it, and
        /// Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Heading text drawn across the top of the form on every DrawTextBoxes call.
        /// </summary>
        internal string sHeading;

        /// <summary>
        /// Chooses which of the three boxes are shown, where they sit, which headings go above them
        /// and which unit GetMeasuringUnit appends.
        /// </summary>
        internal CoordinateCalcFormMode coordinateCalcMode;

        /// <summary>
        /// Green fill drawn inside a box that is InFocus, inset 5 pixels from each edge.
        /// </summary>
        private Brush ChosenBackGroundBrush;
        /// <summary>
        /// White brush for both the formatted and the raw text of an InFocus box.
        /// </summary>
        private Brush ChosenTextBrush;

        /// <summary>
        /// Per-box edit mode; as an enum field it starts at its first member, InFocus, so each box
        /// begins highlighted and the first key typed into it replaces its text.
        /// </summary>
        internal TextPanelMode textPanelModeEnumX;
        internal TextPanelMode textPanelModeEnumY;
        internal TextPanelMode textPanelModeEnumZ;
        /// <summary>
        /// Which box keypad input goes to; as an enum field it starts at XTextBox, so X takes input
        /// until a box is clicked or OnlyZ mode moves focus to Z.
        /// </summary>
        internal TextBoxFocus textBoxFocues;

        /// <summary>
        /// Button that opens the separate plus/minus calculator form.
        /// </summary>
        internal PictureBoxButton CalculatorButton;

        /// <summary>
        /// The Graphics, Bitmap and PictureBox of each box form one set created together by
        /// InitializeCoordinateCalculator; DrawTextLabel_X draws with the Graphics onto the Bitmap
        /// and then hands the Bitmap to the PictureBox.
        /// </summary>
        private Graphics TextGraphics_X;
        private Bitmap TextBitmap_X;
        private PictureBox TextPictureBox_X;
        private Graphics TextGraphics_Y;
        private Bitmap TextBitmap_Y;
        private PictureBox TextPictureBox_Y;
        private Graphics TextGraphics_Z;
        private Bitmap TextBitmap_Z;
        private PictureBox TextPictureBox_Z;

        /// <summary>
        /// Colour of the typed characters in a box that is NotInFocus.
        /// </summary>
        private Brush TextBrush;
        /// <summary>
        /// Background of the box that has keypad focus.
        /// </summary>
        private Color TextBackGroundColor;
        /// <summary>
        /// Screen-scaled 24-point font shared by all three boxes.
        /// </summary>
        private Font TextFont;
        /// <summary>
        /// Grey brush for the formatted value and unit, shown behind or in place of the typed
        /// characters.
        /// </summary>
        private Brush TextDisplayedNotWrittenBrush;

        private PictureBoxButton OneButton;
        private PictureBoxButton TwoButton;
        private PictureBoxButton ThreeButton;
        private PictureBoxButton FourButton;
        private PictureBoxButton FiveButton;
        private PictureBoxButton SixButton;
        private PictureBoxButton SevenButton;
        private PictureBoxButton EightButton;
        private PictureBoxButton NineButton;
        private PictureBoxButton ZeroButton;
        /// <summary>
        /// Created with true as the second argument, like MinusButton, while the digit, comma and
        /// backspace buttons pass false.
        /// </summary>
        private PictureBoxButton PlussButton;
        private PictureBoxButton MinusButton;
        private PictureBoxButton CommaButton;
        private PictureBoxButton BackSpaceButton;

        /// <summary>
        /// Background of the boxes that do not have keypad focus.
        /// </summary>
        private Color TextNotChosenBackGroundColor = ColorDP.ZalriViaGrey;
        /// <summary>
        /// Raw typed text for each box; writing these fields directly does not redraw, while the
        /// CalculatorText properties do.
        /// </summary>
        internal string sText_X = "";
        internal string sText_Y = "";
        internal string sText_Z = "";

        /// <summary>
        /// Builds nothing itself; the boxes and keypad exist only after SetSettingsTextBoxes and
        /// SetSettingsCalculatorButtons have been called.
        /// </summary>
        public CoordinateCalculatorForm()
        {
        }

        /// <summary>
        /// Releases the designer container only on an explicit Dispose (disposing is true), then
        /// lets the base form release its own resources.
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
        /// Designer layout: scales with screen DPI against a 96 DPI baseline, turns on scrolling
        /// and sets a 638 by 455 client area and the form's name and caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "CalculatorForm";
            this.Text = "CalculatorForm";
            this.ResumeLayout(false);
        }

        #region DrawTextBoxes, SetSettingsTextBoxes

        /// <summary>
        /// Reads or writes the text of whichever box textBoxFocues names, so keypad handlers need
        /// not know which box is active; only that box is redrawn on a write.
        /// </summary>
        internal string CalculatorText
        {
            get
            {
                switch (textBoxFocues)
                {
                    case TextBoxFocus.XTextBox: return CalculatorText_X;
                    case TextBoxFocus.YTextBox: return CalculatorText_Y;
                    case TextBoxFocus.ZTextBox: return CalculatorText_Z;
                    // Not reached for the three declared focus values; it keeps the getter total
                    // for any other value cast to TextBoxFocus.
                    default: return "";
                }
            }
            set
            {
                switch (textBoxFocues)
                {
                    case TextBoxFocus.XTextBox:
                        sText_X = value;
                        DrawTextLabel_X();
                        break;
                    case TextBoxFocus.YTextBox:
                        sText_Y = value;
                        DrawTextLabel_Y();
                        break;
                    case TextBoxFocus.ZTextBox:
                        sText_Z = value;
                        DrawTextLabel_Z();
                        break;
                    // With an undefined focus value the write is dropped and nothing is redrawn.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Writes go straight to sText_X and redraw the X box, so they throw if TextGraphics_X has
        /// not yet been created by SetSettingsTextBoxes.
        /// </summary>
        internal string CalculatorText_X
        {
            get { return sText_X; }
            set
            {
                sText_X = value;
                DrawTextLabel_X();
            }
        }

        internal string CalculatorText_Y
        {
            get { return sText_Y; }
            set
            {
                sText_Y = value;
                DrawTextLabel_Y();
            }
        }

        internal string CalculatorText_Z
        {
            get { return sText_Z; }
            set
            {
                sText_Z = value;
                DrawTextLabel_Z();
            }
        }

        /// <summary>
        /// Repaints the whole form: background, the three boxes, the heading, then the
        /// mode-specific headings, positions and visibility. It is called after any focus or mode
        /// change so highlight and background colours stay in step with the state fields.
        /// </summary>
        internal void DrawTextBoxes()
        {
            // Copies the clean background image, stretched from its full size to the form bitmap's
            // size, which erases the headings drawn by the previous call before they are drawn
            // again.
            this.Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap,
                            new Rectangle(0, 0, this.Bitmap_ZalriViaForm.Width, this.Bitmap_ZalriViaForm.Height),
                            new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);

            // Redraws each box's bitmap even if it is hidden below, so a later mode change shows
            // current content.
            this.DrawTextLabel_X();
            this.DrawTextLabel_Y();
            this.DrawTextLabel_Z();

            mainMenuForm.gmc.drawStringMet.DrawToDoCoordinateCalculatorText(sHeading, Graphics_ZalriViaForm);
            #region Update PictureBoxes
            // Refresh forces each picture box to repaint now rather than waiting for the message
            // loop.
            this.TextPictureBox_X.Refresh();
            this.TextPictureBox_Y.Refresh();
            this.TextPictureBox_Z.Refresh();
            #endregion

            // Boxes are placed and made visible per mode; any mode not listed keeps the previous
            // positions and visibility.
            switch (coordinateCalcMode)
            {
                // Shows all three boxes under north, east and the height-axis heading at the
                // standard coordinate positions.
                case CoordinateCalcFormMode.RegCoordinate:
                    SetCoordinatePictureBoxPos();
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.Project_North, this.Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Coordinate_X_Point);
                    this.TextPictureBox_X.Visible = true;
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.Project_East, this.Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Coordinate_Y_Point);
                    this.TextPictureBox_Y.Visible = true;
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(), this.Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Coordinate_Z_Point);
                    this.TextPictureBox_Z.Visible = true;
                    break;
                // Same as RegCoordinate but hides the Z box, so only north and east can be edited.
                case CoordinateCalcFormMode.OnlyXY:
                    SetCoordinatePictureBoxPos();
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.Project_North, this.Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Coordinate_X_Point);
                    this.TextPictureBox_X.Visible = true;
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.Project_East, this.Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Coordinate_Y_Point);
                    this.TextPictureBox_Y.Visible = true;
                    this.TextPictureBox_Z.Visible = false;
                    break;
                // Hides X and Y and moves keypad focus to Z so typed keys reach the only visible
                // box; the labels above were drawn with the focus as it was on entry, so Z shows
                // its focused background from the next redraw on.
                case CoordinateCalcFormMode.OnlyZ:
                    SetCoordinatePictureBoxPos();
                    this.TextPictureBox_X.Visible = false;
                    this.TextPictureBox_Y.Visible = false;
                    this.textBoxFocues = TextBoxFocus.ZTextBox;
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(), this.Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Coordinate_Z_Point);
                    this.TextPictureBox_Z.Visible = true;
                    break;
                // Uses only the X box, moved to the profile position with a profile-number
                // heading; Y and Z are hidden and GetMeasuringUnit appends no unit.
                case CoordinateCalcFormMode.ProfileNumber:
                    this.TextPictureBox_X.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Profile_X_Constratins.X, mainMenuForm.graphicParameters.Profile_X_Constratins.Y), false);
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.Project_ProfileNumber, this.Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Profile_X_Point);
                    this.TextPictureBox_X.Visible = true;
                    this.TextPictureBox_Y.Visible = false;
                    this.TextPictureBox_Z.Visible = false;
                    break;
                // Uses X for a direction in degrees at the profile position and Y for a grade in
                // percent at the grade position; Z is hidden.
                case CoordinateCalcFormMode.DirectionAndGrade:
                    this.TextPictureBox_X.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Profile_X_Constratins.X, mainMenuForm.graphicParameters.Profile_X_Constratins.Y), false);
                    this.TextPictureBox_Y.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Grade_Constratins.X, mainMenuForm.graphicParameters.Grade_Constratins.Y), false);
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.Project_Heading, this.Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Profile_X_Point);
                    this.TextPictureBox_X.Visible = true;
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.Digging_GradeZValue, this.Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Grade_Point);
                    this.TextPictureBox_Y.Visible = true;
                    this.TextPictureBox_Z.Visible = false;
                    break;
            }

            // Repaints the form's main picture box so the new background and headings drawn on
            // Graphics_ZalriViaForm become visible.
            this.PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Moves each box to its coordinate position, scaled for the current screen by
        /// AdjustToScreenSize.
        /// </summary>
        private void SetCoordinatePictureBoxPos()
        {
            this.TextPictureBox_X.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Coordinate_X_Constratins.X, mainMenuForm.graphicParameters.Coordinate_X_Constratins.Y), false);
            this.TextPictureBox_Y.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Coordinate_Y_Constratins.X, mainMenuForm.graphicParameters.Coordinate_Y_Constratins.Y), false);
            this.TextPictureBox_Z.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Coordinate_Z_Constratins.X, mainMenuForm.graphicParameters.Coordinate_Z_Constratins.Y), false);
        }

        /// <summary>
        /// Creates the calculator button, the drawing styles and the three boxes, then draws once
        /// and attaches the click handlers. Styles must be set before the boxes are drawn, because
        /// DrawTextLabel_X uses TextFont and the brushes on its first call.
        /// </summary>
        internal void SetSettingsTextBoxes()
        {
            this.CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);

            this.CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);

            #region Initialize TextBoxes stuff
            this.TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);
            this.TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
            this.TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
            this.TextDisplayedNotWrittenBrush = new SolidBrush(System.Drawing.Color.FromArgb(162, 162, 162));
            this.ChosenTextBrush = new SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);
            this.ChosenBackGroundBrush = new SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaGreen);
            #endregion

            // Each call fills one box's Graphics, Bitmap and PictureBox through out parameters and
            // places it at its coordinate position; DrawTextBoxes then moves it to suit the
            // current mode.
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out this.TextGraphics_X, this, out this.TextBitmap_X, out this.TextPictureBox_X, mainMenuForm.graphicParameters.Coordinate_X_Constratins);
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out this.TextGraphics_Y, this, out this.TextBitmap_Y, out this.TextPictureBox_Y, mainMenuForm.graphicParameters.Coordinate_Y_Constratins);
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out this.TextGraphics_Z, this, out this.TextBitmap_Z, out this.TextPictureBox_Z, mainMenuForm.graphicParameters.Coordinate_Z_Constratins);

            // First draw happens before the MouseUp handlers are attached, so no click can reach a
            // half-built form.
            this.DrawTextBoxes();

            this.TextPictureBox_X.MouseUp += new MouseEventHandler(TextPictureBox_X_MouseUp);
            this.TextPictureBox_Y.MouseUp += new MouseEventHandler(TextPictureBox_Y_MouseUp);
            this.TextPictureBox_Z.MouseUp += new MouseEventHandler(TextPictureBox_Z_MouseUp);
        }

        /// <summary>
        /// Disables this form while the plus/minus calculator is open; this class itself never sets
        /// Enabled back to true.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // The new form gets this form as an argument and is shown and brought to the front at
            // once.
            new PlussMinusCalculatorForm(mainMenuForm, this, false,PlussMinusCalculatorForm.TypeOfValue.Coordinate) { Visible = true }.Activate();
        }

        /// <summary>
        /// Clicking a box gives it keypad focus and flips its mode, so a first click on a
        /// NotInFocus box highlights it (next key replaces the text) and a second click returns it
        /// to appending. The other two boxes are always set to NotInFocus, so at most one box is
        /// highlighted; for example, X InFocus then a click on Z leaves Z InFocus and X NotInFocus.
        /// </summary>
        private void TextPictureBox_Z_MouseUp(object sender, MouseEventArgs e)
        {
            this.textBoxFocues = TextBoxFocus.ZTextBox;
            switch (textPanelModeEnumZ)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnumZ = TextPanelMode.NotInFocus;
                    break;
                case TextPanelMode.NotInFocus:
                    textPanelModeEnumZ = TextPanelMode.InFocus;
                    break;
                default:
                    break;
            }
            textPanelModeEnumY = TextPanelMode.NotInFocus;
            textPanelModeEnumX = TextPanelMode.NotInFocus;

            // Full repaint is needed because focus changes alter the background of all three
            // boxes, not just the clicked one.
            this.DrawTextBoxes();
        }

        private void TextPictureBox_Y_MouseUp(object sender, MouseEventArgs e)
        {
            this.textBoxFocues = TextBoxFocus.YTextBox;
            switch (textPanelModeEnumY)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnumY = TextPanelMode.NotInFocus;
                    break;
                case TextPanelMode.NotInFocus:
                    textPanelModeEnumY = TextPanelMode.InFocus;
                    break;
                default:
                    break;
            }
            textPanelModeEnumX = TextPanelMode.NotInFocus;
            textPanelModeEnumZ = TextPanelMode.NotInFocus;

            this.DrawTextBoxes();
        }

        private void TextPictureBox_X_MouseUp(object sender, MouseEventArgs e)
        {
            this.textBoxFocues = TextBoxFocus.XTextBox;
            switch (textPanelModeEnumX)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnumX = TextPanelMode.NotInFocus;
                    break;
                case TextPanelMode.NotInFocus:
                    textPanelModeEnumX = TextPanelMode.InFocus;
                    break;
                default:
                    break;
            }
            textPanelModeEnumY = TextPanelMode.NotInFocus;
            textPanelModeEnumZ = TextPanelMode.NotInFocus;

            this.DrawTextBoxes();
        }

        #endregion

        #region SettingsCalculatorButtons, ButtonsPressed

        /// <summary>
        /// Creates the keypad buttons and wires each Pressed event to its handler; every handler
        /// edits the focused box through CalculatorText and textPanelModeEnum.
        /// </summary>
        internal void SetSettingsCalculatorButtons()
        {
            OneButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.One);
            OneButton.Pressed += new EventHandler(OneButton_Pressed);
            TwoButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Two);
            TwoButton.Pressed += new EventHandler(TwoButton_Pressed);
            ThreeButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Three);
            ThreeButton.Pressed += new EventHandler(ThreeButton_Pressed);
            FourButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Four);
            FourButton.Pressed += new EventHandler(FourButton_Pressed);
            FiveButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Five);
            FiveButton.Pressed += new EventHandler(FiveButton_Pressed);
            SixButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Six);
            SixButton.Pressed += new EventHandler(SixButton_Pressed);
            SevenButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Seven);
            SevenButton.Pressed += new EventHandler(SevenButton_Pressed);
            EightButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Eight);
            EightButton.Pressed += new EventHandler(EightButton_Pressed);
            NineButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Nine);
            NineButton.Pressed += new EventHandler(NineButton_Pressed);
            ZeroButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Zero);
            ZeroButton.Pressed += new EventHandler(ZeroButton_Pressed);
            CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Comma);
            CommaButton.Pressed += new EventHandler(CommaButton_Pressed);
            
            PlussButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, true, ButtonSettingsMethods.CalculatorButtonType.PlussCoordinate);
            PlussButton.Pressed += new EventHandler(PlussButton_Pressed);
            MinusButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, true, ButtonSettingsMethods.CalculatorButtonType.MinusCoordinate);
            MinusButton.Pressed += new EventHandler(MinusButton_Pressed);

            BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.BackSpace);
            BackSpaceButton.Pressed += new EventHandler(BackSpaceButton_Pressed);
        }

        /// <summary>
        /// Reads or writes the mode of the box with keypad focus. Setting it also forces the other
        /// two boxes to NotInFocus, which keeps the rule that at most one box is highlighted;
        /// nothing is redrawn here, so the redraw comes from the next CalculatorText write.
        /// </summary>
        internal TextPanelMode textPanelModeEnum
        {
            set
            {
                switch (this.textBoxFocues)
                {
                    case TextBoxFocus.XTextBox:
                        textPanelModeEnumX = value;
                        textPanelModeEnumY = TextPanelMode.NotInFocus;
                        textPanelModeEnumZ = TextPanelMode.NotInFocus;
                        break;
                    case TextBoxFocus.YTextBox:
                        textPanelModeEnumY = value;
                        textPanelModeEnumX = TextPanelMode.NotInFocus;
                        textPanelModeEnumZ = TextPanelMode.NotInFocus;
                        break;
                    case TextBoxFocus.ZTextBox:
                        textPanelModeEnumZ = value;
                        textPanelModeEnumY = TextPanelMode.NotInFocus;
                        textPanelModeEnumX = TextPanelMode.NotInFocus;
                        break;
                    default:
                        break;
                }
            }
            get
            {
                switch (this.textBoxFocues)
                {
                    case TextBoxFocus.XTextBox: return textPanelModeEnumX;
                    case TextBoxFocus.YTextBox: return textPanelModeEnumY;
                    case TextBoxFocus.ZTextBox: return textPanelModeEnumZ;
                    // An undefined focus value reads as NotInFocus, so the keypad then appends
                    // rather than replaces.
                    default: return TextPanelMode.NotInFocus;
                }
            }
        }

        /// <summary>
        /// Backspace on a highlighted box clears it completely and leaves it highlighted; otherwise
        /// it removes from the end through RemoveSign.
        /// </summary>
        private void BackSpaceButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    CalculatorText = "";
                    break;
                case TextPanelMode.NotInFocus:
                    RemoveSign();
                    break;
            }
        }

        /// <summary>
        /// Draws the X box: a background chosen by focus, then a formatted value with its unit and,
        /// when there is typed text, the raw text over it. Both strings start at (1,1) with the
        /// same font, so the raw text covers the start of the formatted one.
        /// </summary>
        private void DrawTextLabel_X()
        {
            // The box with keypad focus gets the normal text-box background and the others the
            // grey not-chosen background, independent of the InFocus/NotInFocus mode.
            if (this.textBoxFocues == TextBoxFocus.XTextBox)
            {
                this.TextGraphics_X.Clear(this.TextBackGroundColor);
            }
            else
            {
                this.TextGraphics_X.Clear(TextNotChosenBackGroundColor);
            }
            switch (textPanelModeEnumX)
            {
                case TextPanelMode.NotInFocus:
                    // With no typed text, a formatted value built from "0" is shown in grey as a
                    // placeholder, so an empty box never appears blank.
                    if (sText_X.Length == 0)
                    { this.TextGraphics_X.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.sText_X + "0",3) + GetMeasuringUnit(TextBoxToDraw.X), this.TextFont, this.TextDisplayedNotWrittenBrush, 1.0f, 1.0f); }
                    else
                    {
                        // Formatted value and unit go down in grey first, then the raw typed
                        // characters in the text colour on top, so the typed part stands out from
                        // the padding and unit.
                        this.TextGraphics_X.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.sText_X, 3) + GetMeasuringUnit(TextBoxToDraw.X), this.TextFont, this.TextDisplayedNotWrittenBrush, 1.0f, 1.0f);
                        this.TextGraphics_X.DrawString(sText_X, this.TextFont, this.TextBrush, 1.0f, 1.0f);
                    }
                    break;
                case TextPanelMode.InFocus:
                    // Highlight fill leaves a 5-pixel border of the background colour on each
                    // side; for a 100 by 40 bitmap it covers 90 by 30 starting at (5,5).
                    TextGraphics_X.FillRectangle(this.ChosenBackGroundBrush, 5, 5, (TextBitmap_X.Width - 10), (TextBitmap_X.Height - 10));
                    // A lone sign such as "-" is treated like empty text, so the box shows "-"
                    // with "0" appended and formatted instead of a bare sign. The sign test reads
                    // the text of the box named by textBoxFocues.
                    if (sText_X.Length == 0 || (sText_X.Length == 1 && PlussMinusInText()))
                    {
                        this.TextGraphics_X.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.sText_X + "0", 3) + GetMeasuringUnit(TextBoxToDraw.X), this.TextFont, this.ChosenTextBrush, 1.0f, 1.0f);
                    }
                    else
                    {
                        // Both strings use the white brush here, so the formatted value and typed
                        // text appear in one colour on the green fill.
                        this.TextGraphics_X.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.sText_X, 3) + GetMeasuringUnit(TextBoxToDraw.X), this.TextFont, this.ChosenTextBrush, 1.0f, 1.0f);
                        this.TextGraphics_X.DrawString(sText_X, this.TextFont, this.ChosenTextBrush, 1.0f, 1.0f);
                    }
                    break;
            }
            // Assigning the bitmap again makes the picture box show the newly drawn content.
            this.TextPictureBox_X.Image = this.TextBitmap_X;
        }

        /// <summary>
        /// Same drawing rules as DrawTextLabel_X, applied to the Y box, its text and its unit.
        /// </summary>
        private void DrawTextLabel_Y()
        {
            if (this.textBoxFocues == TextBoxFocus.YTextBox)
            {
                this.TextGraphics_Y.Clear(this.TextBackGroundColor);
            }
            else
            {
                this.TextGraphics_Y.Clear(TextNotChosenBackGroundColor);
            }
            switch (textPanelModeEnumY)
            {
                case TextPanelMode.NotInFocus:
                    if (sText_Y.Length == 0)
                    { this.TextGraphics_Y.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.sText_Y + "0", 3) + GetMeasuringUnit(TextBoxToDraw.Y), this.TextFont, this.TextDisplayedNotWrittenBrush, 1.0f, 1.0f); }
                    else
                    {
                        this.TextGraphics_Y.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.sText_Y, 3) + GetMeasuringUnit(TextBoxToDraw.Y), this.TextFont, this.TextDisplayedNotWrittenBrush, 1.0f, 1.0f);
                        this.TextGraphics_Y.DrawString(sText_Y, this.TextFont, this.TextBrush, 1.0f, 1.0f);
                    }
                    break;
                case TextPanelMode.InFocus:
                    TextGraphics_Y.FillRectangle(this.ChosenBackGroundBrush, 5, 5, (TextBitmap_Y.Width - 10), (TextBitmap_Y.Height - 10));
                    if (sText_Y.Length == 0 || (sText_Y.Length == 1 && PlussMinusInText()))
                    {
                        this.TextGraphics_Y.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.sText_Y + "0", 3) + GetMeasuringUnit(TextBoxToDraw.Y), this.TextFont, this.ChosenTextBrush, 1.0f, 1.0f);
                    }
                    else
                    {
                        this.TextGraphics_Y.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.sText_Y, 3) + GetMeasuringUnit(TextBoxToDraw.Y), this.TextFont, this.ChosenTextBrush, 1.0f, 1.0f);
                        this.TextGraphics_Y.DrawString(sText_Y, this.TextFont, this.ChosenTextBrush, 1.0f, 1.0f);
                    }
                    break;
            }
            this.TextPictureBox_Y.Image = this.TextBitmap_Y;
        }

        /// <summary>
        /// Same drawing rules as DrawTextLabel_X, applied to the Z box, its text and its unit.
        /// </summary>
        private void DrawTextLabel_Z()
        {
            if (this.textBoxFocues == TextBoxFocus.ZTextBox)
            {
                this.TextGraphics_Z.Clear(this.TextBackGroundColor);
            }
            else
            {
                this.TextGraphics_Z.Clear(TextNotChosenBackGroundColor);
            }
            switch (textPanelModeEnumZ)
            {
                case TextPanelMode.NotInFocus:
                    if (sText_Z.Length == 0)
                    { this.TextGraphics_Z.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.sText_Z + "0", 3) + GetMeasuringUnit(TextBoxToDraw.Z), this.TextFont, this.TextDisplayedNotWrittenBrush, 1.0f, 1.0f); }
                    else
                    {
                        this.TextGraphics_Z.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.sText_Z, 3) + GetMeasuringUnit(TextBoxToDraw.Z), this.TextFont, this.TextDisplayedNotWrittenBrush, 1.0f, 1.0f);
                        this.TextGraphics_Z.DrawString(sText_Z, this.TextFont, this.TextBrush, 1.0f, 1.0f);
                    }
                    break;
                case TextPanelMode.InFocus:
                    TextGraphics_Z.FillRectangle(this.ChosenBackGroundBrush, 5, 5, (TextBitmap_Z.Width - 10), (TextBitmap_Z.Height - 10));
                    if (sText_Z.Length == 0 || (sText_Z.Length == 1 && PlussMinusInText()))
                    {
                        this.TextGraphics_Z.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.sText_Z + "0", 3) + GetMeasuringUnit(TextBoxToDraw.Z), this.TextFont, this.ChosenTextBrush, 1.0f, 1.0f);
                    }
                    else
                    {
                        this.TextGraphics_Z.DrawString(UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.sText_Z, 3) + GetMeasuringUnit(TextBoxToDraw.Z), this.TextFont, this.ChosenTextBrush, 1.0f, 1.0f);
                        this.TextGraphics_Z.DrawString(sText_Z, this.TextFont, this.ChosenTextBrush, 1.0f, 1.0f);
                    }
                    break;
            }
            this.TextPictureBox_Z.Image = this.TextBitmap_Z;
        }

        /// <summary>
        /// Names the box whose unit GetMeasuringUnit should return, so direction and grade can get
        /// different units.
        /// </summary>
        private enum TextBoxToDraw { X, Y, Z };
        /// <summary>
        /// Returns the unit text appended after a box's value: a length unit in the three
        /// coordinate modes, none for a profile number, degrees for X and percent for Y in
        /// direction-and-grade mode, and an empty string otherwise.
        /// </summary>
        private string GetMeasuringUnit(TextBoxToDraw textBoxToDrawEnumIncoming)
        {
            switch (coordinateCalcMode)
            {
                case CoordinateCalcFormMode.RegCoordinate:
                case CoordinateCalcFormMode.OnlyXY:
                case CoordinateCalcFormMode.OnlyZ:
                    return mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit;
                case CoordinateCalcFormMode.ProfileNumber:
                    return "";
                case CoordinateCalcFormMode.DirectionAndGrade:
                    switch (textBoxToDrawEnumIncoming)
                    {
                        case TextBoxToDraw.X:
                            return AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres;
                        case TextBoxToDraw.Y:
                            return mainMenuForm.allTextStrings.Digging_Percent;
                        default:
                            return "";
                    }
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns true as soon as a comma or a dot is found anywhere in the string; an empty
        /// string gives false. Both separators count, though the keypad only ever inserts a dot.
        /// </summary>
        internal bool CommaOrDotInText(string sIncoming)
        {
            bool bReturn = false;
            for (int iStrPos = 0; iStrPos < sIncoming.Length; iStrPos++)
            {
                if (sIncoming.Substring(iStrPos, 1) == "," || sIncoming.Substring(iStrPos, 1) == ".")
                {
                    bReturn = true;
                    break;
                }
            }

            return bReturn;
        }

        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum CoordinateCalcFormMode
        {
            RegCoordinate,
            OnlyXY,
            OnlyZ,
            ProfileNumber,
            DirectionAndGrade
        }

        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TextBoxFocus
        {
            XTextBox,
            YTextBox,
            ZTextBox
        }

        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum TextPanelMode
        {
            InFocus,
            NotInFocus
        }

        /// <summary>
        /// In InFocus mode the first key replaces the highlighted text; the mode is set to
        /// NotInFocus before the text write, because that write triggers the only redraw and must
        /// already see the new mode. In NotInFocus mode the digit is appended only while OKToWrite
        /// allows another character.
        /// </summary>
        private void ZeroButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "0";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite()) { CalculatorText = CalculatorText + "0"; }
                    break;
            }
        }

        /// <summary>
        /// Makes the value negative. When the text already holds a sign, the first character is
        /// replaced by "-" (for example "+12" becomes "-12" and "-12" stays "-12"); otherwise "-"
        /// is prefixed, so "12" becomes "-12". On a highlighted box the text becomes a lone "-" and
        /// appending starts.
        /// </summary>
        private void MinusButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (PlussMinusInText())
                    {
                        string sNewText = "-";
                        for (int iChar = 1; iChar < CalculatorText.Length; iChar++)
                        {
                            sNewText = sNewText + CalculatorText.Substring(iChar, 1);
                        }
                        CalculatorText = sNewText;
                    }
                    else
                    { CalculatorText = "-" + CalculatorText; }
                    break;
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "-";
                    break;
            }
        }

        /// <summary>
        /// Makes the value non-negative by dropping a leading sign, so "-12" becomes "12"; no "+"
        /// is ever inserted.
        /// </summary>
        private void PlussButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.NotInFocus:
                    if (PlussMinusInText())
                    {
                        string sNewText = "";
                        for (int iChar = 1; iChar < CalculatorText.Length; iChar++)
                        {
                            sNewText = sNewText + CalculatorText.Substring(iChar, 1);
                        }
                        CalculatorText = sNewText;
                    }
                    else
                    { CalculatorText = CalculatorText + ""; }
                    break;
                // On a highlighted box plus clears the text and switches to appending.
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "";
                    break;
            }
        }

        private void NineButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "9";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite()) { CalculatorText = CalculatorText + "9"; }
                    break;
            }
        }

        private void EightButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "8";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite()) { CalculatorText = CalculatorText + "8"; }
                    break;
            }
        }

        private void SevenButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "7";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite()) { CalculatorText = CalculatorText + "7"; }
                    break;
            }
        }

        private void SixButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "6";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite()) { CalculatorText = CalculatorText + "6"; }
                    break;
            }
        }

        private void FiveButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "5";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite()) { CalculatorText = CalculatorText + "5"; }
                    break;
            }
        }

        private void FourButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "4";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite()) { CalculatorText = CalculatorText + "4"; }
                    break;
            }
        }

        private void ThreeButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "3";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite()) { CalculatorText = CalculatorText + "3"; }
                    break;
            }
        }

        private void TwoButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "2";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite()) { CalculatorText = CalculatorText + "2"; }
                    break;
            }
        }

        private void OneButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "1";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite()) { CalculatorText = CalculatorText + "1"; }
                    break;
            }
        }

        /// <summary>
        /// A separator typed into a highlighted box starts a new value "0.", so the value never
        /// begins with a bare dot. When appending, a dot is added only if OKToWrite allows it and
        /// the text has no comma or dot yet.
        /// </summary>
        private void CommaButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "0.";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite() && !CommaOrDotInText(CalculatorText))
                    { CalculatorText = CalculatorText + "."; }
                    break;
            }
        }

        /// <summary>
        /// Removes from the end of the focused text after switching the box to appending. A
        /// trailing dot is removed together with the character before it, so "12." becomes "1"
        /// while "12.5" becomes "12."; a lone "." becomes empty and empty text is left alone.
        /// </summary>
        internal void RemoveSign()
        {
            textPanelModeEnum = TextPanelMode.NotInFocus;
            if (CalculatorText.Length > 0)
            {
                if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ".")
                {
                    if (CalculatorText.Length >= 2)
                    { CalculatorText = CalculatorText.Remove(CalculatorText.Length - 2, 2); }
                    else { CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1); }
                }
                else { CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1); }
            }
        }

        /// <summary>
        /// Decides whether one more digit may be appended: always while there is no separator, so
        /// the integer part has no length limit, and once there is one only while the part after
        /// the last separator has fewer than 3 characters. For example "4.12" has "12" after the
        /// dot, so a digit may follow and gives "4.123"; then "123" has length 3 and further digits
        /// are refused.
        /// </summary>
        private bool OKToWrite()
        {
            string sCheckReal = CalculatorText;
            if (sCheckReal.Length == 0)
            { return true; }
            if (!CommaOrDotInText(sCheckReal))
            { return true; }
            else
            {
                char[] cDelimiter = new char[2];
                cDelimiter[0] = '.';
                cDelimiter[1] = ',';
                // Splitting at either separator type matches CommaOrDotInText, which accepts both.
                string[] sBeforeAndAfterComma = sCheckReal.Split(cDelimiter);

                // A string that contains a separator always splits into at least two parts, so the
                // decimal count is taken from the last part.
                if (sBeforeAndAfterComma.Length > 1)
                {
                    if (sBeforeAndAfterComma[sBeforeAndAfterComma.Length - 1].Length < 3)
                    { return true; }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (sBeforeAndAfterComma[0].Length < 3)
                    { return true; }
                    else
                    {
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if the focused box's text holds a plus or minus sign at any position, not
        /// just at the start; it returns false when the text is empty or the focus value is
        /// undefined.
        /// </summary>
        internal bool PlussMinusInText()
        {
            bool bReturn = false;
            switch (this.textBoxFocues)
            {
                case TextBoxFocus.XTextBox:
                    for (int iStrPos = 0; iStrPos < sText_X.Length; iStrPos++)
                    {
                        if (sText_X.Substring(iStrPos, 1) == "+" || sText_X.Substring(iStrPos, 1) == "-")
                        {
                            bReturn = true;
                            break;
                        }
                    }
                    break;
                case TextBoxFocus.YTextBox:
                    for (int iStrPos = 0; iStrPos < sText_Y.Length; iStrPos++)
                    {
                        if (sText_Y.Substring(iStrPos, 1) == "+" || sText_Y.Substring(iStrPos, 1) == "-")
                        {
                            bReturn = true;
                            break;
                        }
                    }
                    break;
                case TextBoxFocus.ZTextBox:
                    for (int iStrPos = 0; iStrPos < sText_Z.Length; iStrPos++)
                    {
                        if (sText_Z.Substring(iStrPos, 1) == "+" || sText_Z.Substring(iStrPos, 1) == "-")
                        {
                            bReturn = true;
                            break;
                        }
                    }
                    break;
            }

            return bReturn;
        }

        #endregion

        /// <summary>
        /// Releases this form's keypad, boxes and brushes through ToDispose, then the inherited
        /// main picture box.
        /// </summary>
        public override void DisposeAndClose()
        {
            this.ToDispose();
            if (this.PictureBox_ZalriViaForm != null) { this.PictureBox_ZalriViaForm.Dispose(); }
        }

        /// <summary>
        /// Detaches the event handlers and releases the drawing objects and controls this class
        /// created, checking each for null so it can run even if SetSettingsTextBoxes or
        /// SetSettingsCalculatorButtons never ran.
        /// </summary>
        internal void ToDispose()
        {
            #region events
            // Removing with a new delegate instance works because delegates that target the same
            // method on the same object compare equal.
            if (this.CalculatorButton != null) { this.CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed); }

            // Handlers are removed before the controls are disposed below, so no event can reach
            // this form while its drawing objects are being released.
            if (this.TextPictureBox_X != null) { this.TextPictureBox_X.MouseUp -= new MouseEventHandler(TextPictureBox_X_MouseUp); }
            if (this.TextPictureBox_Y != null) { this.TextPictureBox_Y.MouseUp -= new MouseEventHandler(TextPictureBox_Y_MouseUp); }
            if (this.TextPictureBox_Z != null) { this.TextPictureBox_Z.MouseUp -= new MouseEventHandler(TextPictureBox_Z_MouseUp); }

            if (this.OneButton != null) { this.OneButton.Pressed -= new EventHandler(OneButton_Pressed); }
            if (this.TwoButton != null) { this.TwoButton.Pressed -= new EventHandler(TwoButton_Pressed); }
            if (this.ThreeButton != null) { this.ThreeButton.Pressed -= new EventHandler(ThreeButton_Pressed); }
            if (this.FourButton != null) { this.FourButton.Pressed -= new EventHandler(FourButton_Pressed); }
            if (this.FiveButton != null) { this.FiveButton.Pressed -= new EventHandler(FiveButton_Pressed); }
            if (this.SixButton != null) { this.SixButton.Pressed -= new EventHandler(SixButton_Pressed); }
            if (this.SevenButton != null) { this.SevenButton.Pressed -= new EventHandler(SevenButton_Pressed); }
            if (this.EightButton != null) { this.EightButton.Pressed -= new EventHandler(EightButton_Pressed); }
            if (this.NineButton != null) { this.NineButton.Pressed -= new EventHandler(NineButton_Pressed); }
            if (this.ZeroButton != null) { this.ZeroButton.Pressed -= new EventHandler(ZeroButton_Pressed); }
            if (this.CommaButton != null) { this.CommaButton.Pressed -= new EventHandler(CommaButton_Pressed); }
            if (this.BackSpaceButton != null) { this.BackSpaceButton.Pressed -= new EventHandler(BackSpaceButton_Pressed); }
            #endregion
            #region brushes
            // The highlight brushes are created in SetSettingsTextBoxes and owned only by this
            // form.
            if (this.ChosenBackGroundBrush != null) { this.ChosenBackGroundBrush.Dispose(); }
            if (this.ChosenTextBrush != null) { this.ChosenTextBrush.Dispose(); }
            #endregion
            #region Buttons
            if (this.CalculatorButton != null) { this.CalculatorButton.Dispose(); }
            #endregion
            #region TextWithPictureBoxes
            // Each Graphics is disposed before the Bitmap it draws on, and both before the
            // PictureBox that shows the Bitmap.
            if (this.TextGraphics_X != null) { this.TextGraphics_X.Dispose(); }
            if (this.TextBitmap_X != null) { this.TextBitmap_X.Dispose(); }
            if (this.TextPictureBox_X != null) { this.TextPictureBox_X.Dispose(); }

            if (this.TextGraphics_Y != null) { this.TextGraphics_Y.Dispose(); }
            if (this.TextBitmap_Y != null) { this.TextBitmap_Y.Dispose(); }
            if (this.TextPictureBox_Y != null) { this.TextPictureBox_Y.Dispose(); }

            if (this.TextGraphics_Z != null) { this.TextGraphics_Z.Dispose(); }
            if (this.TextBitmap_Z != null) { this.TextBitmap_Z.Dispose(); }
            if (this.TextPictureBox_Z != null) { this.TextPictureBox_Z.Dispose(); }
            #endregion

            #region OtherStuff
            // Text brushes are freed only after every box that draws with them has been released.
            if (this.TextBrush != null) { this.TextBrush.Dispose(); }
            if (this.TextDisplayedNotWrittenBrush != null) { this.TextDisplayedNotWrittenBrush.Dispose(); }
            #endregion
            #region buttons
            // Digit, comma and backspace buttons are released last, after their Pressed handlers
            // were removed above.
            if (this.OneButton != null) { this.OneButton.Dispose(); }
            if (this.TwoButton != null) { this.TwoButton.Dispose(); }
            if (this.ThreeButton != null) { this.ThreeButton.Dispose(); }
            if (this.FourButton != null) { this.FourButton.Dispose(); }
            if (this.FiveButton != null) { this.FiveButton.Dispose(); }
            if (this.SixButton != null) { this.SixButton.Dispose(); }
            if (this.SevenButton != null) { this.SevenButton.Dispose(); }
            if (this.EightButton != null) { this.EightButton.Dispose(); }
            if (this.NineButton != null) { this.NineButton.Dispose(); }
            if (this.ZeroButton != null) { this.ZeroButton.Dispose(); }
            if (this.CommaButton != null) { this.CommaButton.Dispose(); }
            if (this.BackSpaceButton != null) { this.BackSpaceButton.Dispose(); }
            #endregion
        }
    }
    #endregion
}
