/*
 * Builds an on-screen keypad on a host form: a drawn text field above a grid of PictureBoxButton
 * keys whose presses edit a string that typing can grow to at most 16 characters. The constructor
 * sets up the text bitmap and its picture box first and then creates the keys, placing each key
 * relative to the Location of keys made before it, so the creation order is part of the layout.
 * Every edit goes through the Text property, whose setter redraws the field, so the string shown
 * always matches the value held. A two-state focus mode decides whether the next key press
 * replaces the whole text or appends to it, and clicking the field toggles that mode. The six
 * letter keys are created and then hidden, leaving digits and Del visible, and the owner releases
 * everything by calling Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;

namespace TorlaLin.DrawingClasses.GraphicClasses
{
    /// <summary>
    /// Owns every control and drawing object it creates on the host form, so the owner must call
    /// Dispose to release them; the class declares no IDisposable, so a using block will not do
    /// this.
    /// </summary>
    public class HexKeyBoard
    {

        /// <summary>
        /// Letter keys built in two columns of three rows beside the digit block; they are set
        /// invisible at the end of KeyBoardButtonSettings but keep their Pressed handlers.
        /// </summary>
        private PictureBoxButton AButton, BButton, CButton, DButton, EButton, FButton;

        /// <summary>
        /// Digit keys laid out as 1-2-3 / 4-5-6 / 7-8-9 with 0 on a fourth row; each one's position
        /// is derived from the Location of keys created earlier.
        /// </summary>
        private PictureBoxButton OneButton, TwoButton, ThreeButton, FourButton, FiveButton, SixButton, SevenButton, EightButton, NineButton, ZeroButton;

        /// <summary>
        /// Del key on the fourth row, as wide as two keys plus one gap, so it covers the Two and
        /// Three columns.
        /// </summary>
        private PictureBoxButton BackSpaceButton;

        /// <summary>
        /// Host form that every created control is added to; it has to be set before
        /// GraphicsSettings runs, because the text picture box is added to it there.
        /// </summary>
        private ZalriViaForm callingWindowsForm;

        /// <summary>
        /// Length limit that OKToTypeMore checks before any key press appends; a press is ignored
        /// once Text reaches 16 characters.
        /// </summary>
        private int iNumberOfSignsInSensorSerial = 16;
        /// <summary>
        /// Backing value for Text; writing it only through the Text property keeps the drawn field
        /// in step, because the property setter redraws it.
        /// </summary>
        private string sText = "";
        /// <summary>
        /// Label passed in at construction; it becomes the first value of Text and stays available
        /// through InitialLabelText after the user has typed over it.
        /// </summary>
        private string sInitialLabelText;

        /// <summary>
        /// Graphics bound to TextBitmap; DrawTextLabel paints only through it, and the bitmap is
        /// then shown in TextPictureBox.
        /// </summary>
        private Graphics TextGraphics;
        /// <summary>
        /// Fixed origin (2, 25) on the host form; the text box offset and the first key row are
        /// measured from it.
        /// </summary>
        private Point thisLocation;



        /// <summary>
        /// InFocus means the next key replaces the whole text and leaves the field unfocused;
        /// NotInFocus means keys append or delete single characters. It starts InFocus so the
        /// initial label is drawn highlighted and is overwritten by the first key.
        /// </summary>
        private TextPanelMode textPanelModeEnum;
        /// <summary>
        /// Text colour used while not in focus; the focused look uses ChosenTextBrush on
        /// ChosenBackGroundBrush.
        /// </summary>
        private Brush TextBrush;
        private Color TextBackGroundColor;

        /// <summary>
        /// Shows TextBitmap on the host form and receives the clicks that toggle the focus mode.
        /// </summary>
        private PictureBox TextPictureBox;

        private Font TextFont;
        private Brush ChosenTextBrush;
        /// <summary>
        /// Reused for every redraw, so DrawTextLabel clears it first; its size is fixed once in
        /// GraphicsSettings.
        /// </summary>
        private Bitmap TextBitmap;
        private Brush ChosenBackGroundBrush;
        /// <summary>
        /// Supplies graphicParameters for sizes, colours and key settings, and allTextStrings for
        /// key captions and the prompt texts that OKToTypeMore recognises.
        /// </summary>
        private MainMenuForm mainMenuForm;


        /// <summary>
        /// The assignment order matters: both forms, the mode, the origin and the initial label are
        /// all read inside GraphicsSettings, and KeyBoardButtonSettings needs the text box layout
        /// values, so the two setup calls must stay last and in this order.
        /// </summary>
        public HexKeyBoard(ZalriViaForm FormIncoming, string sInitialLabelTextIncoming, MainMenuForm mainMenuFormIncoming)
        {

            mainMenuForm = mainMenuFormIncoming;
            callingWindowsForm = FormIncoming;
            // Set before GraphicsSettings so that its closing Text assignment draws the
            // highlighted look.
            textPanelModeEnum = TextPanelMode.InFocus;
            thisLocation = new Point(2, 25);
            sInitialLabelText = sInitialLabelTextIncoming;
            GraphicsSettings();
            KeyBoardButtonSettings();
        }

        /// <summary>
        /// Read-only; the origin is fixed in the constructor and all controls are placed from it
        /// once, so nothing moves after construction.
        /// </summary>
        public Point Location
        {
            get { return this.thisLocation; }
        }

        /// <summary>
        /// Writing Text always redraws the field, including the += appends in the key handlers; the
        /// setter itself does not enforce the 16-character limit, which only OKToTypeMore applies
        /// to key presses.
        /// </summary>
        public string Text
        {
            get { return this.sText; }
            set
            {
                this.sText = value;
                DrawTextLabel();
            }
        }

        /// <summary>
        /// Returns the label given to the constructor, unchanged by anything typed afterwards.
        /// </summary>
        public string InitialLabelText
        {
            get { return this.sInitialLabelText; }
        }

        /// <summary>
        /// Creates the text field: a bitmap, a Graphics on it, a picture box that shows it on the
        /// host form, the font and the brushes. The closing Text assignment performs the first
        /// draw, so it has to come after every drawing object exists.
        /// </summary>
        private void GraphicsSettings()
        {
            // Width is seven key widths plus five horizontal gaps, e.g. key width 60 and gap 10
            // give 7*60 + 5*10 = 470 pixels; the height is the configured text box height.
            Size TextBitmapSize = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth * 7 + mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons * 5, mainMenuForm.graphicParameters.KeyBoardTextBoxHeight);

            TextBitmap = new Bitmap(TextBitmapSize.Width, TextBitmapSize.Height);
            TextGraphics = Graphics.FromImage(TextBitmap);
            TextPictureBox = new PictureBox();
            // The picture box is added to the host form before it is sized and placed; its size
            // then follows the bitmap so the image fills it exactly.
            callingWindowsForm.Controls.Add(TextPictureBox);
            TextPictureBox.Size = TextBitmap.Size;
            // Offset from the keypad origin by the configured side and top distances, e.g. origin
            // (2, 25) with distances 10 and 5 puts it at (12, 30).
            TextPictureBox.Location = new Point(this.Location.X + mainMenuForm.graphicParameters.KeyBoardTextBoxDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.KeyBoardTextBoxDistanceFromTop);
            // A click on the field toggles the focus mode, see TextPictureBox_MouseUp; Dispose
            // detaches this handler again.
            TextPictureBox.MouseUp += new MouseEventHandler(TextPictureBox_MouseUp);

            // The base 22-point regular font is passed through
            // SizeAndLocationClass.AdjustToScreenSize before use.
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);

            TextBrush = new SolidBrush(mainMenuForm.graphicParameters.KeyBoardTextBoxForeColor);
            TextBackGroundColor = mainMenuForm.graphicParameters.KeyBoardTextBoxBackColor;
            ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);

            // Goes through the property, not sText, so the setter draws the initial label right
            // away in the InFocus style.
            Text = sInitialLabelText;
        }


        /// <summary>
        /// Flips between InFocus and NotInFocus on each mouse release and redraws to show the new
        /// state. For example, after typing 12 a tap highlights the field, and the next digit
        /// replaces 12 instead of appending to it.
        /// </summary>
        private void TextPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        break;
                    }
                case TextPanelMode.NotInFocus:
                    {
                        textPanelModeEnum = TextPanelMode.InFocus;
                        break;
                    }
            }
            // Redrawn here because only the mode changed; Text was not assigned, so its setter
            // would not repaint.
            DrawTextLabel();
        }

        /// <summary>
        /// Paints the current text onto the shared bitmap in the style of the current mode and
        /// hands the bitmap to the picture box; both branches clear first because the bitmap keeps
        /// the previous drawing.
        /// </summary>
        private void DrawTextLabel()
        {
            string sLabelText = this.sText;

            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {
                        TextGraphics.Clear(TextBackGroundColor);
                        // The highlight is inset 5 pixels on each side, so a 470 by 40 bitmap gets
                        // a filled rectangle at (5, 5) of 460 by 30, with the background colour
                        // left as a border.
                        TextGraphics.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap.Width - 10, TextBitmap.Height - 10);
                        // Text starts at (1, 5) in both modes, so switching focus changes colours
                        // but not position.
                        TextGraphics.DrawString(sLabelText, TextFont, ChosenTextBrush, 1.0f, 5.0f);
                        TextPictureBox.Image = TextBitmap;
                        break;
                    }
                case TextPanelMode.NotInFocus:
                    {
                        TextGraphics.Clear(TextBackGroundColor);
                        // Unfocused style: background colour only, with the configured fore colour
                        // for the text.
                        TextGraphics.DrawString(sLabelText, TextFont, TextBrush, 1.0f, 5.0f);
                        TextPictureBox.Image = TextBitmap;
                        break;
                    }
            }
        }

        /// <summary>
        /// Two states only; both switch statements in this class handle exactly these two values.
        /// </summary>
        private enum TextPanelMode
        {
            InFocus,
            NotInFocus,
        };

        /// <summary>
        /// Creates the 17 keys in a fixed order. Each key after the first takes its position from
        /// the Location of one created before it, so moving or reordering a block shifts every key
        /// that depends on it. The hex keys are hidden at the end of their block; the digits and
        /// Del keep the configured visibility.
        /// </summary>
        private void KeyBoardButtonSettings()
        {

            // First key sits one key width in from the side distance, and its row lies below the
            // text box plus a gap. Example: origin (2, 25), side 10, width 60 gives x = 72; top 5,
            // box height 40, gap 10 gives y = 25 + 5 + 40 + 10 = 80.
            Rectangle AButtonRectangle = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.KeyBoardButtonDistanceFromSide + mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.Location.Y + mainMenuForm.graphicParameters.KeyBoardTextBoxDistanceFromTop + mainMenuForm.graphicParameters.KeyBoardTextBoxHeight + mainMenuForm.graphicParameters.KeyBoardButtonDistanceYFromKeyBoardTextBox, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            // Caption comes from allTextStrings and the font is the 16-point regular font adjusted
            // to screen size; the same arguments are repeated for every key except Del's caption.
            AButton = new PictureBoxButton(mainMenuForm, AButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Letter_A, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            // Added to the host form before anchoring, sizing and showing, as every key is.
            callingWindowsForm.Controls.Add(AButton);
            AButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            AButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            // Size is also set explicitly after construction; Del has no such line, so its wider
            // size comes only through its rectangle.
            AButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            AButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            // Each key gets its own handler; all of them are removed again in Dispose.
            AButton.Pressed += new EventHandler(AButton_Pressed);
            // Brought to the front so the key is drawn above controls that were added to the form
            // earlier.
            AButton.BringToFront();

            // One step right of A: x = A.x + width + horizontal gap, e.g. 72 + 60 + 10 = 142, on
            // the same row.
            Rectangle BButtonRectangle = new Rectangle(AButton.Location.X + mainMenuForm.graphicParameters.KeyBoardButtonWidth + mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons, AButton.Location.Y, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            BButton = new PictureBoxButton(mainMenuForm, BButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Letter_B, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(BButton);
            BButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            BButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            BButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            BButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            BButton.Pressed += new EventHandler(BButton_Pressed);
            BButton.BringToFront();

            // One row down from A: y = A.y + height + vertical gap, e.g. 80 + 50 + 10 = 140, in
            // A's column.
            Rectangle CButtonRectangle = new Rectangle(AButton.Location.X, AButton.Location.Y + mainMenuForm.graphicParameters.KeyBoardButtonHeight + mainMenuForm.graphicParameters.KeyBoardButtonVerticalDistanceBeetweenButtons, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            CButton = new PictureBoxButton(mainMenuForm, CButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Letter_C, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(CButton);
            CButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            CButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            CButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            CButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            CButton.Pressed += new EventHandler(CButton_Pressed);
            CButton.BringToFront();



            // Right of C, in the same column as B, so the letter keys form two columns of three
            // rows.
            Rectangle DButtonRectangle = new Rectangle(CButton.Location.X + mainMenuForm.graphicParameters.KeyBoardButtonWidth + mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons, CButton.Location.Y, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            DButton = new PictureBoxButton(mainMenuForm, DButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Letter_D, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(DButton);
            DButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            DButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            DButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            DButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            DButton.Pressed += new EventHandler(DButton_Pressed);
            DButton.BringToFront();



            // Third row, in A's column; its y is measured from C, so changing C's row moves E and
            // F as well.
            Rectangle EButtonRectangle = new Rectangle(AButton.Location.X, CButton.Location.Y + mainMenuForm.graphicParameters.KeyBoardButtonVerticalDistanceBeetweenButtons + mainMenuForm.graphicParameters.KeyBoardButtonHeight, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            EButton = new PictureBoxButton(mainMenuForm, EButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Letter_E, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(EButton);
            EButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            EButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            EButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            EButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            EButton.Pressed += new EventHandler(EButton_Pressed);
            EButton.BringToFront();


            // Right of E, in the B column on the third row.
            Rectangle FButtonRectangle = new Rectangle(EButton.Location.X + mainMenuForm.graphicParameters.KeyBoardButtonWidth + mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons, EButton.Location.Y, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            FButton = new PictureBoxButton(mainMenuForm, FButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Letter_F, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(FButton);
            FButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            FButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            FButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            FButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            FButton.Pressed += new EventHandler(FButton_Pressed);
            FButton.BringToFront();

            // All six letter keys are hidden whatever KeyBoardButtonVisible says; they stay on the
            // form with their handlers attached, so only the digit block and Del are visible.
            AButton.Visible = false;
            BButton.Visible = false;
            CButton.Visible = false;
            DButton.Visible = false;
            EButton.Visible = false;
            FButton.Visible = false;




            // One takes B's column and A's row, so the digit grid starts one column right of A and
            // shares its first column with B, D and F; with the example numbers One is at (142,
            // 80).
            Rectangle OneButtonRectangle = new Rectangle(BButton.Location.X, AButton.Location.Y, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            OneButton = new PictureBoxButton(mainMenuForm, OneButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Digit_One, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(OneButton);
            OneButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            OneButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            OneButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            OneButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            OneButton.Pressed += new EventHandler(OneButton_Pressed);
            OneButton.BringToFront();

            // Two is one key plus one gap right of One (212 in the example); its y comes from A,
            // so every digit row follows the letter rows.
            Rectangle TwoButtonRectangle = new Rectangle(OneButton.Location.X + mainMenuForm.graphicParameters.KeyBoardButtonWidth + mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons, AButton.Location.Y, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            TwoButton = new PictureBoxButton(mainMenuForm, TwoButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Digit_Two, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(TwoButton);
            TwoButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            TwoButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            TwoButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            TwoButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            TwoButton.Pressed += new EventHandler(TwoButton_Pressed);
            TwoButton.BringToFront();

            // Three is a further step right, 282 in the example, closing the first digit row.
            Rectangle ThreeButtonRectangle = new Rectangle(TwoButton.Location.X + mainMenuForm.graphicParameters.KeyBoardButtonWidth + mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons, AButton.Location.Y, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            ThreeButton = new PictureBoxButton(mainMenuForm, ThreeButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Digit_Three, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(ThreeButton);
            ThreeButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            ThreeButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            ThreeButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            ThreeButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            ThreeButton.Pressed += new EventHandler(ThreeButton_Pressed);
            ThreeButton.BringToFront();


            // Four reuses One's column and C's row, so the second digit row lines up with the
            // second letter row.
            Rectangle FourButtonRectangle = new Rectangle(OneButton.Location.X, CButton.Location.Y, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            FourButton = new PictureBoxButton(mainMenuForm, FourButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Digit_Four, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(FourButton);
            FourButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            FourButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            FourButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            FourButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            FourButton.Pressed += new EventHandler(FourButton_Pressed);
            FourButton.BringToFront();


            // Five stacks under Two, using Two's x and C's y.
            Rectangle FiveButtonRectangle = new Rectangle(TwoButton.Location.X, CButton.Location.Y, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            FiveButton = new PictureBoxButton(mainMenuForm, FiveButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Digit_Five, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(FiveButton);
            FiveButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            FiveButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            FiveButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            FiveButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            FiveButton.Pressed += new EventHandler(FiveButton_Pressed);
            FiveButton.BringToFront();


            // Six stacks under Three on the second row.
            Rectangle SixButtonRectangle = new Rectangle(ThreeButton.Location.X, CButton.Location.Y, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            SixButton = new PictureBoxButton(mainMenuForm, SixButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Digit_Six, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(SixButton);
            SixButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            SixButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            SixButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            SixButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            SixButton.Pressed += new EventHandler(SixButton_Pressed);
            SixButton.BringToFront();


            // Seven, Eight and Nine use E's row, which makes the third digit row.
            Rectangle SevenButtonRectangle = new Rectangle(OneButton.Location.X, EButton.Location.Y, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            SevenButton = new PictureBoxButton(mainMenuForm, SevenButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Digit_Seven, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(SevenButton);
            SevenButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            SevenButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            SevenButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            SevenButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            SevenButton.Pressed += new EventHandler(SevenButton_Pressed);
            SevenButton.BringToFront();

            Rectangle EightButtonRectangle = new Rectangle(TwoButton.Location.X, EButton.Location.Y, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            EightButton = new PictureBoxButton(mainMenuForm, EightButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Digit_Eight, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(EightButton);
            EightButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            EightButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            EightButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            EightButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            EightButton.Pressed += new EventHandler(EightButton_Pressed);
            EightButton.BringToFront();


            Rectangle NineButtonRectangle = new Rectangle(ThreeButton.Location.X, EButton.Location.Y, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            NineButton = new PictureBoxButton(mainMenuForm, NineButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Digit_Nine, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(NineButton);
            NineButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            NineButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            NineButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            NineButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            NineButton.Pressed += new EventHandler(NineButton_Pressed);
            NineButton.BringToFront();


            // Zero goes one further row below Seven in One's column, a fourth row that has no
            // letter key beside it.
            Rectangle ZeroButtonRectangle = new Rectangle(OneButton.Location.X, SevenButton.Location.Y + mainMenuForm.graphicParameters.KeyBoardButtonHeight + mainMenuForm.graphicParameters.KeyBoardButtonVerticalDistanceBeetweenButtons, mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            ZeroButton = new PictureBoxButton(mainMenuForm, ZeroButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, mainMenuForm.allTextStrings.Digit_Zero, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(ZeroButton);
            ZeroButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            ZeroButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            ZeroButton.Size = new Size(mainMenuForm.graphicParameters.KeyBoardButtonWidth, mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            ZeroButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            ZeroButton.Pressed += new EventHandler(ZeroButton_Pressed);
            ZeroButton.BringToFront();

            // Del starts at Two's column and is 2*width + gap wide, e.g. 2*60 + 10 = 130, from x
            // 212 to 342, which is exactly the right edge of Three (282 + 60).
            Rectangle BackSpaceButtonRectangle = new Rectangle(TwoButton.Location.X, ZeroButton.Location.Y, mainMenuForm.graphicParameters.KeyBoardButtonWidth * 2 + mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons, mainMenuForm.graphicParameters.KeyBoardButtonHeight);

            // Only this key uses a literal caption instead of a string from allTextStrings.
            BackSpaceButton = new PictureBoxButton(mainMenuForm, BackSpaceButtonRectangle, mainMenuForm.graphicParameters.KeyBoardButtonBackColor, mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, "Del", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);
            callingWindowsForm.Controls.Add(BackSpaceButton);
            BackSpaceButton.Anchor = mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            BackSpaceButton.Enabled = mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            BackSpaceButton.Visible = mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            // Del is handled by BackSpacCButton_Pressed, which deletes one character or clears the
            // field when it is in focus.
            BackSpaceButton.Pressed += new EventHandler(BackSpacCButton_Pressed);
            BackSpaceButton.BringToFront();
        }


        /// <summary>
        /// Key pattern used by every character key: while InFocus the mode is switched first and
        /// then Text is replaced by the key's character, so the redraw from the setter already uses
        /// the unfocused style. Otherwise the character is appended only if OKToTypeMore allows it.
        /// Example: with Text "1B" not in focus, a press gives "1BA".
        /// </summary>
        private void AButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                // Switching before the assignment matters: if swapped, the setter would paint the
                // highlighted style and the field would not be repainted unfocused until a later
                // change.
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_A;
            }
            else
            {
                // OKToTypeMore may itself clear Text when it holds a wizard prompt, so the append
                // then starts from an empty string.
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_A;
                }
            }
        }

        /// <summary>
        /// Same replace-or-append steps as AButton_Pressed, with the caption string Letter_B.
        /// </summary>
        private void BButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_B;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_B;
                }
            }
        }

        /// <summary>
        /// Same steps as AButton_Pressed with Letter_C; once 16 characters are reached, presses in
        /// the unfocused state change nothing.
        /// </summary>
        private void CButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_C;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_C;
                }
            }
        }

        /// <summary>
        /// Same steps as AButton_Pressed with Letter_D.
        /// </summary>
        private void DButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_D;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_D;
                }
            }
        }

        /// <summary>
        /// Same steps as AButton_Pressed with Letter_E.
        /// </summary>
        private void EButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_E;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_E;
                }
            }
        }

        /// <summary>
        /// Same steps as AButton_Pressed with Letter_F.
        /// </summary>
        private void FButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_F;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_F;
                }
            }
        }

        /// <summary>
        /// Follows the same replace-or-append steps with Letter_G; like every character key, it
        /// depends on OKToTypeMore for the length limit and for clearing a prompt.
        /// </summary>
        private void GButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_G;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_G;
                }
            }
        }

        private void HButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_H;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_H;
                }
            }
        }

        private void IButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_I;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_I;
                }
            }
        }

        private void JButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_J;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_J;
                }
            }
        }

        private void KButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_K;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_K;
                }
            }
        }

        private void LButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_L;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_L;
                }
            }
        }

        private void NButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_N;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_N;
                }
            }
        }

        private void OButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_O;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_O;
                }
            }
        }

        private void PButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_P;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_P;
                }
            }
        }

        private void QButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_Q;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_Q;
                }
            }
        }

        private void RButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_R;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_R;
                }
            }
        }

        private void SButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_S;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_S;
                }
            }
        }

        private void TButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_T;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_T;
                }
            }
        }

        private void UButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_U;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_U;
                }
            }
        }

        private void VButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_V;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_V;
                }
            }
        }

        private void WButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_W;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_W;
                }
            }
        }

        private void XButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_X;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_X;
                }
            }
        }

        private void YButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_Y;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_Y;
                }
            }
        }

        private void ZButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_Z;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_Z;
                }
            }
        }


        /// <summary>
        /// Same replace-or-append steps with Letter_M.
        /// </summary>
        private void MButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_M;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_M;
                }
            }
        }

        /// <summary>
        /// While InFocus this clears the field and drops focus without adding a space. Otherwise a
        /// space is appended only when the text is non-empty, its last character is not an
        /// underscore, and the length limit allows it; for example "AB" becomes "AB ", while "" and
        /// "AB_" stay as they are.
        /// </summary>
        private void SpacCButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = "";
            }
            else
            {
                if (this.Text.Length > 0)
                {
                    // Checks the final character by taking a one-character substring at Length -
                    // 1, which is safe because the enclosing check guarantees Length is at least
                    // 1.
                    if (this.Text.Substring(this.Text.Length - 1, 1) != "_")
                    {
                        if (OKToTypeMore())
                        {
                            this.Text += " ";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// While InFocus the whole text is cleared rather than one character, so a focused field is
        /// emptied in one press; otherwise the last character goes through RemoveSign.
        /// </summary>
        private void BackSpacCButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = "";
            }
            else
            {
                RemoveSign();
            }
        }

        /// <summary>
        /// Same replace-or-append steps with Letter_Æ; Ø and Å below follow the same pattern.
        /// </summary>
        private void ÆButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_Æ;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_Æ;
                }
            }
        }

        private void ØButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_Ø;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_Ø;
                }
            }
        }
        private void ÅButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Letter_Å;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Letter_Å;
                }
            }
        }


        private void SwitchToNumberBoardButton_Pressed(object sender, EventArgs e)
        {
            KeyBoardButtonSettings();

        }



        /// <summary>
        /// Digit keys follow the same replace-or-append steps as the letter keys. Example: focused
        /// field showing the initial label, press 0 and the text becomes "0" unfocused; a further 7
        /// gives "07".
        /// </summary>
        private void ZeroButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Digit_Zero;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Digit_Zero;
                }
            }
        }

        /// <summary>
        /// Same steps as ZeroButton_Pressed with Digit_Nine.
        /// </summary>
        private void NineButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Digit_Nine;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Digit_Nine;
                }
            }
        }

        /// <summary>
        /// Same steps as ZeroButton_Pressed with Digit_Eight.
        /// </summary>
        private void EightButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Digit_Eight;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Digit_Eight;
                }
            }
        }

        /// <summary>
        /// Same steps as ZeroButton_Pressed with Digit_Seven.
        /// </summary>
        private void SevenButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Digit_Seven;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Digit_Seven;
                }
            }
        }

        /// <summary>
        /// Same steps as ZeroButton_Pressed with Digit_Six.
        /// </summary>
        private void SixButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Digit_Six;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Digit_Six;
                }
            }
        }

        /// <summary>
        /// Same steps as ZeroButton_Pressed with Digit_Five.
        /// </summary>
        private void FiveButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Digit_Five;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Digit_Five;
                }
            }
        }

        /// <summary>
        /// Same steps as ZeroButton_Pressed with Digit_Four.
        /// </summary>
        private void FourButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Digit_Four;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Digit_Four;
                }
            }
        }

        /// <summary>
        /// Same steps as ZeroButton_Pressed with Digit_Three.
        /// </summary>
        private void ThreeButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Digit_Three;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Digit_Three;
                }
            }
        }

        /// <summary>
        /// Same steps as ZeroButton_Pressed with Digit_Two.
        /// </summary>
        private void TwoButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Digit_Two;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Digit_Two;
                }
            }
        }

        /// <summary>
        /// Same steps as ZeroButton_Pressed with Digit_One; with 15 characters present a press
        /// makes 16, and the next press is refused by OKToTypeMore.
        /// </summary>
        private void OneButton_Pressed(object sender, EventArgs e)
        {
            if (textPanelModeEnum == TextPanelMode.InFocus)
            {
                textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = mainMenuForm.allTextStrings.Digit_One;
            }
            else
            {
                if (OKToTypeMore())
                {
                    this.Text += mainMenuForm.allTextStrings.Digit_One;
                }
            }
        }

        /// <summary>
        /// Drops the last character by copying every character except the final one into a new
        /// string, the same result as Substring(0, Length - 1); e.g. "1A2" becomes "1A". On empty
        /// text it does nothing and does not redraw.
        /// </summary>
        private void RemoveSign()
        {
            if (this.Text.Length > 0)
            {
                string sLessLetters = "";
                for (int i = 0; i < (this.Text.Length - 1); i++)
                {
                    sLessLetters += this.Text.Substring(i, 1);
                }
                // Assigned once after the loop, so the field is redrawn a single time per
                // deletion.
                this.Text = sLessLetters;
            }

        }

        /// <summary>
        /// Gatekeeper for appending. If Text equals the bucket or machine wizard prompt from
        /// allTextStrings, it clears Text (which redraws) and allows the key, so the prompt is
        /// replaced rather than extended. Otherwise it allows the key only while Text is shorter
        /// than 16 characters: 15 allows a key, 16 refuses it.
        /// </summary>
        private bool OKToTypeMore()
        {
            if (this.Text == mainMenuForm.allTextStrings.BucketWizard_TypeBucketName || this.Text == mainMenuForm.allTextStrings.MachineWizard_TypeMachineName)
            {
                this.Text = "";
                return true;
            }
            else
            {
                if (this.Text.Length < iNumberOfSignsInSensorSerial)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Releases the 17 keys, the Graphics, the brushes, the text picture box and the bitmap,
        /// then detaches the event handlers. Each field is null-checked, so a partly built keypad
        /// can still be passed through here. Disposing a control also removes it from the host
        /// form's controls.
        /// </summary>
        public void Dispose()
        {

            if (AButton != null)
            {
                AButton.Dispose();
            }
            if (BButton != null)
            {
                BButton.Dispose();
            }
            if (CButton != null)
            {
                CButton.Dispose();
            }
            if (DButton != null)
            {
                DButton.Dispose();
            }
            if (EButton != null)
            {
                EButton.Dispose();
            }
            if (FButton != null)
            {
                FButton.Dispose();
            }
            if (OneButton != null)
            {
                OneButton.Dispose();
            }
            if (TwoButton != null)
            {
                TwoButton.Dispose();
            }
            if (ThreeButton != null)
            {
                ThreeButton.Dispose();
            }
            if (FourButton != null)
            {
                FourButton.Dispose();
            }
            if (FiveButton != null)
            {
                FiveButton.Dispose();
            }
            if (SixButton != null)
            {
                SixButton.Dispose();
            }
            if (SevenButton != null)
            {
                SevenButton.Dispose();
            }
            if (EightButton != null)
            {
                EightButton.Dispose();
            }
            if (NineButton != null)
            {
                NineButton.Dispose();
            }
            if (ZeroButton != null)
            {
                ZeroButton.Dispose();
            }
            if (BackSpaceButton != null)
            {
                BackSpaceButton.Dispose();
            }

            // Drawing objects are released after the keys; TextGraphics is bound to TextBitmap,
            // which is disposed a few steps later.
            if (TextGraphics != null)
            {
                TextGraphics.Dispose();
            }

            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (TextPictureBox != null)
            {
                TextPictureBox.Dispose();
            }

            if (ChosenTextBrush != null)
            {
                ChosenTextBrush.Dispose();
            }
            if (TextBitmap != null)
            {
                TextBitmap.Dispose();
            }
            if (ChosenBackGroundBrush != null)
            {
                ChosenBackGroundBrush.Dispose();
            }
            // Handler detachment uses new delegates for the same methods, which removes the
            // earlier subscriptions because delegates compare equal by target and method.
            if (TextPictureBox != null)
            {
                TextPictureBox.MouseUp -= new MouseEventHandler(TextPictureBox_MouseUp);
            }
            if (AButton != null)
            {
                AButton.Pressed -= new EventHandler(AButton_Pressed);
            }
            if (BButton != null)
            {
                BButton.Pressed -= new EventHandler(BButton_Pressed);
            }
            if (CButton != null)
            {
                CButton.Pressed -= new EventHandler(CButton_Pressed);
            }
            if (DButton != null)
            {
                DButton.Pressed -= new EventHandler(DButton_Pressed);
            }
            if (EButton != null)
            {
                EButton.Pressed -= new EventHandler(EButton_Pressed);
            }
            if (FButton != null)
            {
                FButton.Pressed -= new EventHandler(FButton_Pressed);
            }
            if (OneButton != null)
            {
                OneButton.Pressed -= new EventHandler(OneButton_Pressed);
            }
            if (TwoButton != null)
            {
                TwoButton.Pressed -= new EventHandler(TwoButton_Pressed);
            }
            if (ThreeButton != null)
            {
                ThreeButton.Pressed -= new EventHandler(ThreeButton_Pressed);
            }
            if (FourButton != null)
            {
                FourButton.Pressed -= new EventHandler(FourButton_Pressed);
            }
            if (FiveButton != null)
            {
                FiveButton.Pressed -= new EventHandler(FiveButton_Pressed);
            }
            if (SixButton != null)
            {
                SixButton.Pressed -= new EventHandler(SixButton_Pressed);
            }
            if (SevenButton != null)
            {
                SevenButton.Pressed -= new EventHandler(SevenButton_Pressed);
            }
            if (EightButton != null)
            {
                EightButton.Pressed -= new EventHandler(EightButton_Pressed);
            }
            if (NineButton != null)
            {
                NineButton.Pressed -= new EventHandler(NineButton_Pressed);
            }
            if (ZeroButton != null)
            {
                ZeroButton.Pressed -= new EventHandler(ZeroButton_Pressed);
            }
            if (BackSpaceButton != null)
            {
                BackSpaceButton.Pressed -= new EventHandler(BackSpacCButton_Pressed);
            }

            if (AButton != null)
            {
                AButton.Dispose();
            }
            if (BButton != null)
            {
                BButton.Dispose();
            }
            if (CButton != null)
            {
                CButton.Dispose();
            }
            if (DButton != null)
            {
                DButton.Dispose();
            }
            if (EButton != null)
            {
                EButton.Dispose();
            }
            if (FButton != null)
            {
                FButton.Dispose();
            }
            if (OneButton != null)
            {
                OneButton.Dispose();
            }
            if (TwoButton != null)
            {
                TwoButton.Dispose();
            }
            if (ThreeButton != null)
            {
                ThreeButton.Dispose();
            }
            if (FourButton != null)
            {
                FourButton.Dispose();
            }
            if (FiveButton != null)
            {
                FiveButton.Dispose();
            }
            if (SixButton != null)
            {
                SixButton.Dispose();
            }
            if (SevenButton != null)
            {
                SevenButton.Dispose();
            }
            if (EightButton != null)
            {
                EightButton.Dispose();
            }
            if (NineButton != null)
            {
                NineButton.Dispose();
            }
            if (ZeroButton != null)
            {
                ZeroButton.Dispose();
            }
            if (BackSpaceButton != null)
            {
                BackSpaceButton.Dispose();
            }

            if (TextGraphics != null)
            {
                TextGraphics.Dispose();
            }

            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (TextPictureBox != null)
            {
                TextPictureBox.Dispose();
            }

            if (ChosenTextBrush != null)
            {
                ChosenTextBrush.Dispose();
            }
            if (TextBitmap != null)
            {
                TextBitmap.Dispose();
            }
            if (ChosenBackGroundBrush != null)
            {
                ChosenBackGroundBrush.Dispose();
            }
        }
    }
}
