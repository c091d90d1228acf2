/*
 * Builds an on-screen keypad on a host form and keeps the text it edits. A text panel is painted
 * into an off-screen bitmap and shown in a PictureBox, next to PictureBoxButtons for the letters A
 * to F, the digits 0 to 9 and a Del key. Every edit goes through the Text setter, which stores the
 * string and repaints the panel. The shared mode field decides whether a key press replaces the
 * whole text or appends to it, and clicking the panel toggles that mode. Appends stop at sixteen
 * characters, and Dispose releases the controls and drawing objects.
 */
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
namespace ZalriVia.GraphicClasses
{
    using ZalriVia.GraphicClasses.NewGraphicClasses;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Has no base type or interface in its declaration, so a using statement cannot release it;
    /// whoever creates it must call its Dispose method explicitly to remove and free the controls
    /// it added to the host form.
    /// </summary>
    internal class HexKeyBoard
    {
        /// <summary>
        /// Letter buttons A to F. KeyBoardButtonSettings creates them and then hides them, but
        /// their locations still anchor the digit grid and their Pressed handlers stay attached.
        /// </summary>
        private PictureBoxButton AButton;
        private PictureBoxButton BButton;
        private PictureBoxButton CButton;
        private PictureBoxButton DButton;
        private PictureBoxButton EButton;
        private PictureBoxButton FButton;
        /// <summary>
        /// Digit buttons arranged in a three-by-three block with zero below the first column;
        /// KeyBoardButtonSettings derives each position from earlier buttons.
        /// </summary>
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
        /// Wide Del key on zero's row that either clears the text or removes its last character,
        /// depending on the mode.
        /// </summary>
        private PictureBoxButton BackSpaceButton;
        /// <summary>
        /// Host form that receives every control this class creates; it must be assigned before
        /// GraphicsSettings runs, because that method adds the text panel to it.
        /// </summary>
        private ZalriViaForm callingWindowsForm;
        /// <summary>
        /// Label passed to the constructor. It is painted once as the starting text and afterwards
        /// only returned by InitialLabelText.
        /// </summary>
        private string sInitialLabelText;
        /// <summary>
        /// Drawing surface bound to TextBitmap; DrawTextLabel paints through it on every assignment
        /// to Text.
        /// </summary>
        private Graphics TextGraphics;
        /// <summary>
        /// Origin of the whole keypad. The text panel and the first letter button are placed as
        /// offsets from it, and every other button is placed relative to those.
        /// </summary>
        private Point thisLocation;
        /// <summary>
        /// Shared mode. InFocus means the next key press replaces the whole text and Del clears it.
        /// NotInFocus means keys append and Del removes one character.
        /// </summary>
        private TextPanelMode textPanelModeEnum;
        /// <summary>
        /// Foreground brush for the plain NotInFocus style, taken from the configured text-box fore
        /// colour.
        /// </summary>
        private Brush TextBrush;
        /// <summary>
        /// Colour the whole bitmap is cleared to before each repaint, in both modes.
        /// </summary>
        private Color TextBackGroundColor;
        /// <summary>
        /// Control that displays TextBitmap; a mouse-up on it toggles the mode.
        /// </summary>
        private PictureBox TextPictureBox;
        private Font TextFont;
        /// <summary>
        /// White text brush, used only together with the green background brush for the highlighted
        /// InFocus style.
        /// </summary>
        private Brush ChosenTextBrush;
        /// <summary>
        /// Off-screen image sized to the text panel; it is handed back to TextPictureBox.Image
        /// after each repaint.
        /// </summary>
        private Bitmap TextBitmap;
        private Brush ChosenBackGroundBrush;
        /// <summary>
        /// Supplies graphicParameters for every size, gap, colour, anchor and visibility flag, and
        /// allTextStrings for key captions and the two wizard prompt texts.
        /// </summary>
        private MainMenuForm mainMenuForm;
        /// <summary>
        /// Append limit of 0x10, that is 16 characters, checked by OKToTypeMore. Replacing the text
        /// in InFocus mode does not consult it.
        /// </summary>
        private int iNumberOfSignsInSensorSerial = 0x10;
        /// <summary>
        /// Backing store for Text. It starts empty and is overwritten with the initial label while
        /// GraphicsSettings runs.
        /// </summary>
        private string sText = "";

        /// <summary>
        /// Order matters here: both form references are stored first because GraphicsSettings reads
        /// mainMenuForm.graphicParameters and adds the panel to callingWindowsForm. The mode is set
        /// before the first paint, and the initial text is stored before GraphicsSettings assigns
        /// it to Text.
        /// </summary>
        internal HexKeyBoard(ZalriViaForm FormIncoming, string sInitialLabelTextIncoming, MainMenuForm mainMenuFormIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;

            this.callingWindowsForm = FormIncoming;

            // Starting in InFocus makes the initial label appear highlighted, and the first key
            // pressed replaces it instead of appending to it.
            this.textPanelModeEnum = TextPanelMode.InFocus;
            // 0x19 is 25. This is the only place the keypad's origin is set, so every control
            // position below shifts with it.
            this.thisLocation = new Point(2, 0x19);
            this.sInitialLabelText = sInitialLabelTextIncoming;

            // Creates the text panel and paints the initial label. It ends by assigning Text, so
            // every drawing object it uses must already exist at that point.
            this.GraphicsSettings();
            // Creates and positions all seventeen buttons: six letters, ten digits and Del. It
            // reads only Location and graphicParameters, not the panel's drawing objects.
            this.KeyBoardButtonSettings();

        }

        /// <summary>
        /// Read-only view of thisLocation, which is assigned only in the constructor.
        /// </summary>
        internal Point Location
        {
            get
            {
                return this.thisLocation;
            }
        }

        /// <summary>
        /// Reading has no side effect. Assigning always repaints, even when the value is unchanged,
        /// so setting Text is also how the panel is redrawn with new content.
        /// </summary>
        internal string Text
        {
            get
            {
                return this.sText;
            }
            set
            {
                this.sText = value;
                // The repaint uses the current mode, so a handler that changes the mode must do so
                // before assigning Text to get the matching style.
                this.DrawTextLabel();
            }
        }

        /// <summary>
        /// Repaints the bitmap from scratch and hands it back to the picture box. Both modes first
        /// clear to the background colour, so no old glyphs survive. InFocus then fills an inner
        /// rectangle inset 5 pixels on every side. For a 470 by 40 bitmap that rectangle runs from
        /// (5,5) and is 460 by 30. InFocus draws the text in white on it; NotInFocus draws straight
        /// onto the background with TextBrush. Text starts at (1,5) in both modes.
        /// </summary>
        private void DrawTextLabel()
        {
            string text = this.sText;
            switch (this.textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    this.TextGraphics.Clear(this.TextBackGroundColor);
                    this.TextGraphics.FillRectangle(this.ChosenBackGroundBrush, 5, 5, this.TextBitmap.Width - 10, this.TextBitmap.Height - 10);
                    this.TextGraphics.DrawString(text, this.TextFont, this.ChosenTextBrush, 1f, 5f);
                    // The same Bitmap object is reused on every repaint; assigning it to Image
                    // again makes the picture box show the new content.
                    this.TextPictureBox.Image = this.TextBitmap;
                    break;

                case TextPanelMode.NotInFocus:
                    this.TextGraphics.Clear(this.TextBackGroundColor);
                    this.TextGraphics.DrawString(text, this.TextFont, this.TextBrush, 1f, 5f);
                    this.TextPictureBox.Image = this.TextBitmap;
                    break;
            }
        }

        /// <summary>
        /// Returns the label given to the constructor, not the current text. It stays the same
        /// while the user types.
        /// </summary>
        internal string InitialLabelText
        {
            get
            {
                return this.sInitialLabelText;
            }
        }

        /// <summary>
        /// The panel is seven button widths plus five horizontal gaps wide. With width 60 and gap
        /// 10 that is 7*60 + 5*10 = 470. Its height is KeyBoardTextBoxHeight. The bitmap and
        /// picture box share this size, and the picture box sits at Location shifted by the
        /// configured side and top distances.
        /// </summary>
        private void GraphicsSettings()
        {
            Size size = new Size((7 * this.mainMenuForm.graphicParameters.KeyBoardButtonWidth) + (5 * this.mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons), this.mainMenuForm.graphicParameters.KeyBoardTextBoxHeight);

            this.TextBitmap = new Bitmap(size.Width, size.Height);
            // One Graphics is created from the bitmap and kept for the instance's lifetime.
            // DrawTextLabel draws through it, and Dispose releases it before the bitmap.
            this.TextGraphics = Graphics.FromImage(this.TextBitmap);
            this.TextPictureBox = new PictureBox();
            // The picture box joins the host form first; its size and location are then set on the
            // already-added control.
            callingWindowsForm.Controls.Add(this.TextPictureBox);
            this.TextPictureBox.Size = this.TextBitmap.Size;
            this.TextPictureBox.Location = new Point(this.Location.X + this.mainMenuForm.graphicParameters.KeyBoardTextBoxDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.KeyBoardTextBoxDistanceFromTop);
            // Any mouse button released over the panel toggles between replacing and appending;
            // the handler ignores which button it was.
            this.TextPictureBox.MouseUp += new MouseEventHandler(this.TextPictureBox_MouseUp);
            // The panel font is passed through AdjustToScreenSize, just as the button caption
            // fonts are below.
            this.TextFont = SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_22f);
            this.TextBrush = new SolidBrush(this.mainMenuForm.graphicParameters.KeyBoardTextBoxForeColor);
            this.TextBackGroundColor = this.mainMenuForm.graphicParameters.KeyBoardTextBoxBackColor;
            // The two highlight brushes use fixed ColorDP colours rather than graphicParameters,
            // so the InFocus look does not follow the configured text-box colours.
            this.ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
            this.ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);
            // Must stay last. The setter calls DrawTextLabel, which uses the bitmap, Graphics,
            // font, brushes and picture box created above, and would throw a
            // NullReferenceException if any of them were still null.
            this.Text = this.sInitialLabelText;
        }

        /// <summary>
        /// Flips the mode and repaints without touching the text. For example, after typing "12"
        /// the panel is in NotInFocus mode. A click makes it InFocus and highlighted, so the next
        /// digit replaces "12" instead of extending it. A second click restores appending.
        /// </summary>
        private void TextPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            switch (this.textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    this.textPanelModeEnum = TextPanelMode.NotInFocus;
                    break;

                case TextPanelMode.NotInFocus:
                    this.textPanelModeEnum = TextPanelMode.InFocus;
                    break;
            }
            // Needed because only the mode changed. Text was not assigned, so the setter's repaint
            // did not run.
            this.DrawTextLabel();
        }

        /// <summary>
        /// Each button's rectangle is derived from the Location of a button created earlier, so the
        /// creation order below is required. B reads A, D reads C, E reads A and C, and the digits
        /// read B, A, C, E and one another. The letters form a two-column, three-row block. The
        /// digits form a three-column block that starts in B's column and sits on the letters'
        /// rows, with zero and Del on a fourth row. Every key takes its anchor, enabled flag,
        /// colours and visibility from graphicParameters.
        /// </summary>
        private void KeyBoardButtonSettings()
        {
            Point loc = this.Location;

            // A is placed one button width past the side margin, leaving an empty column at the
            // left. Its y sits below the panel: Location.Y plus the panel's top distance, the
            // panel height and the gap. Example: with Location (2,25), side distance 8 and width
            // 60, A.x = 2 + 8 + 60 = 70.
            Rectangle aRectIncoming = new Rectangle(
                loc.X + this.mainMenuForm.graphicParameters.KeyBoardButtonDistanceFromSide + this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                this.Location.Y + this.mainMenuForm.graphicParameters.KeyBoardTextBoxDistanceFromTop + this.mainMenuForm.graphicParameters.KeyBoardTextBoxHeight + this.mainMenuForm.graphicParameters.KeyBoardButtonDistanceYFromKeyBoardTextBox,
                this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            // The caption comes from allTextStrings and the font from AdjustToScreenSize. The
            // rectangle gives the button's initial bounds.
            this.AButton = new PictureBoxButton(this.mainMenuForm, aRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Letter_A, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

            // The button is added to the host form before its properties are set, the same order
            // used for the text panel.
            this.callingWindowsForm.Controls.Add(this.AButton);
            // Anchor, Enabled and Visible come from shared graphicParameters values, so all keys
            // are configured together. Visible is overridden again for the six letters further
            // down.
            this.AButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
            this.AButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
            // Reapplies the standard button size after construction.
            this.AButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
            this.AButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
            // Input arrives through the PictureBoxButton Pressed event. Each subscription made
            // here is removed again in Dispose.
            this.AButton.Pressed += new EventHandler(this.AButton_Pressed);
            // Puts the button on top of controls added earlier to the same form.
            this.AButton.BringToFront();

            {
                Point loc_x = this.AButton.Location;

                // B sits one button width plus one horizontal gap right of A, on the same row.
                // With width 60 and gap 10, A.x = 70 gives B.x = 140.
                Rectangle bRectIncoming = new Rectangle(
                    loc_x.X + this.mainMenuForm.graphicParameters.KeyBoardButtonWidth + this.mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons,
                    this.AButton.Location.Y,
                    this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                    this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                this.BButton = new PictureBoxButton(this.mainMenuForm, bRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Letter_B, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                this.callingWindowsForm.Controls.Add(this.BButton);
                this.BButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                this.BButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                this.BButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                this.BButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                this.BButton.Pressed += new EventHandler(this.BButton_Pressed);
                this.BButton.BringToFront();
            }

            {
                Point loc_x = this.AButton.Location;

                // C starts the second letter row. It keeps A's x and moves down by one button
                // height plus the vertical gap; with A.y = 150, height 50 and gap 10, C.y = 210.
                Rectangle cRectIncoming = new Rectangle(
                    loc_x.X,
                    this.AButton.Location.Y + this.mainMenuForm.graphicParameters.KeyBoardButtonHeight + this.mainMenuForm.graphicParameters.KeyBoardButtonVerticalDistanceBeetweenButtons,
                    this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                    this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                this.CButton = new PictureBoxButton(this.mainMenuForm, cRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Letter_C, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                this.callingWindowsForm.Controls.Add(this.CButton);
                this.CButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                this.CButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                this.CButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                this.CButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                this.CButton.Pressed += new EventHandler(this.CButton_Pressed);
                this.CButton.BringToFront();

                {
                    Point loc_z = this.CButton.Location;

                    // D uses the same offset as B, one column right of C on C's row.
                    Rectangle dRectIncoming = new Rectangle(
                        loc_z.X + this.mainMenuForm.graphicParameters.KeyBoardButtonWidth + this.mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons,
                        CButton.Location.Y,
                        this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                        this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                    this.DButton = new PictureBoxButton(this.mainMenuForm, dRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Letter_D, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                    this.callingWindowsForm.Controls.Add(this.DButton);
                    this.DButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                    this.DButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                    this.DButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                    this.DButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                    this.DButton.Pressed += new EventHandler(this.DButton_Pressed);
                    this.DButton.BringToFront();
                }

                Point loc_x_2 = this.AButton.Location;


                // E starts the third row, one row below C and so two rows below A, back in A's
                // column. With the numbers above, E.y = 270.
                Rectangle eRectIncoming = new Rectangle(
                    loc_x_2.X,
                    this.CButton.Location.Y + this.mainMenuForm.graphicParameters.KeyBoardButtonVerticalDistanceBeetweenButtons + this.mainMenuForm.graphicParameters.KeyBoardButtonHeight,
                    this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                    this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                this.EButton = new PictureBoxButton(this.mainMenuForm, eRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Letter_E, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                this.callingWindowsForm.Controls.Add(this.EButton);
                this.EButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                this.EButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                this.EButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                this.EButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                this.EButton.Pressed += new EventHandler(this.EButton_Pressed);
                this.EButton.BringToFront();

                {
                    Point loc_z = this.EButton.Location;

                    // F completes the two-by-three letter block, one column right of E.
                    Rectangle fRectIncoming = new Rectangle(
                        loc_z.X + this.mainMenuForm.graphicParameters.KeyBoardButtonWidth + this.mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons,
                        this.EButton.Location.Y,
                        this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                        this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                    this.FButton = new PictureBoxButton(this.mainMenuForm, fRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Letter_F, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                    this.callingWindowsForm.Controls.Add(this.FButton);
                    this.FButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                    this.FButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                    this.FButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                    this.FButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                    this.FButton.Pressed += new EventHandler(this.FButton_Pressed);
                    this.FButton.BringToFront();
                }

                // Numbers
                this.AButton.Visible = false;
                this.BButton.Visible = false;
                this.CButton.Visible = false;
                this.DButton.Visible = false;
                this.EButton.Visible = false;
                this.FButton.Visible = false;

                {

                    // The six letters have just been hidden, but their Locations remain and serve
                    // as anchors here. One takes B's x and A's row, so the digit grid starts in
                    // the second column and the leftmost column stays empty.
                    Point loc_y = this.BButton.Location;


                    Rectangle gRectIncoming = new Rectangle(
                        loc_y.X,
                        this.AButton.Location.Y,
                        this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                        this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                    this.OneButton = new PictureBoxButton(this.mainMenuForm, gRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Digit_One, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                        this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                    this.callingWindowsForm.Controls.Add(this.OneButton);
                    this.OneButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                    this.OneButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                    this.OneButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                    this.OneButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                    this.OneButton.Pressed += new EventHandler(this.OneButton_Pressed);
                    this.OneButton.BringToFront();

                    {
                        Point loc_x_15 = this.OneButton.Location;

                        // Two and Three each step right by one width plus one gap from the
                        // previous digit. For width 60, gap 10 and B.x = 140, that gives columns
                        // at 140, 210 and 280.
                        Rectangle hRectIncoming = new Rectangle(
                            loc_x_15.X + this.mainMenuForm.graphicParameters.KeyBoardButtonWidth + this.mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons,
                            this.AButton.Location.Y,
                            this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                            this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                        this.TwoButton = new PictureBoxButton(this.mainMenuForm, hRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Digit_Two, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                        this.callingWindowsForm.Controls.Add(this.TwoButton);
                        this.TwoButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                        this.TwoButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                        this.TwoButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                        this.TwoButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                        this.TwoButton.Pressed += new EventHandler(this.TwoButton_Pressed);
                        this.TwoButton.BringToFront();

                        {
                            Point loc_z = this.TwoButton.Location;

                            Rectangle iRectIncoming = new Rectangle(
                                loc_z.X + this.mainMenuForm.graphicParameters.KeyBoardButtonWidth + this.mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons,
                                this.AButton.Location.Y,
                                this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                                this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                            this.ThreeButton = new PictureBoxButton(this.mainMenuForm, iRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Digit_Three, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                            this.callingWindowsForm.Controls.Add(this.ThreeButton);
                            this.ThreeButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                            this.ThreeButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                            this.ThreeButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                            this.ThreeButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                            this.ThreeButton.Pressed += new EventHandler(this.ThreeButton_Pressed);
                            this.ThreeButton.BringToFront();

                            {
                                Point loc_j = this.OneButton.Location;

                                // Four, Five and Six reuse the x of One, Two and Three with C's
                                // row, so the columns stay aligned without recomputing offsets.
                                Rectangle jRectIncoming = new Rectangle(
                                    loc_j.X,
                                    this.CButton.Location.Y,
                                    this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                                    this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                this.FourButton = new PictureBoxButton(this.mainMenuForm, jRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Digit_Four, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                    this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                                this.callingWindowsForm.Controls.Add(this.FourButton);
                                this.FourButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                                this.FourButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                                this.FourButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                this.FourButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                                this.FourButton.Pressed += new EventHandler(this.FourButton_Pressed);
                                this.FourButton.BringToFront();


                                {
                                    Point loc_x_14 = this.TwoButton.Location;


                                    Rectangle kRectIncoming = new Rectangle(
                                                loc_x_14.X,
                                                this.CButton.Location.Y,
                                                this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                                    this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                    this.FiveButton = new PictureBoxButton(this.mainMenuForm, kRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Digit_Five, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                        this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                                    this.callingWindowsForm.Controls.Add(this.FiveButton);
                                    this.FiveButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                                    this.FiveButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                                    this.FiveButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                    this.FiveButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                                    this.FiveButton.Pressed += new EventHandler(this.FiveButton_Pressed);
                                    this.FiveButton.BringToFront();

                                    {
                                        Point loc_z_13 = this.ThreeButton.Location;

                                        Rectangle lRectIncoming = new Rectangle(
                                                loc_z_13.X,
                                                this.CButton.Location.Y,
                                                this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                                    this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                        this.SixButton = new PictureBoxButton(this.mainMenuForm, lRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Digit_Six, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                                        this.callingWindowsForm.Controls.Add(this.SixButton);
                                        this.SixButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                                        this.SixButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                                        this.SixButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                        this.SixButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                                        this.SixButton.Pressed += new EventHandler(this.SixButton_Pressed);
                                        this.SixButton.BringToFront();

                                        {
                                            Point loc_x_12 = this.OneButton.Location;



                                            // Seven, Eight and Nine take E's row, completing the
                                            // three-by-three digit block.
                                            Rectangle mRectIncoming = new Rectangle(
                                                loc_x_12.X,
                                                this.EButton.Location.Y,
                                                this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                                    this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                            this.SevenButton = new PictureBoxButton(this.mainMenuForm, mRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Digit_Seven, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                                            this.callingWindowsForm.Controls.Add(this.SevenButton);
                                            this.SevenButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                                            this.SevenButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                                            this.SevenButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                            this.SevenButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                                            this.SevenButton.Pressed += new EventHandler(this.SevenButton_Pressed);
                                            this.SevenButton.BringToFront();

                                            {
                                                Point loc_x_3 = this.TwoButton.Location;


                                                Rectangle nRectIncoming = new Rectangle(
                                                    loc_x_3.X,
                                                    this.EButton.Location.Y,
                                                    this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                                    this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                                this.EightButton = new PictureBoxButton(this.mainMenuForm, nRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Digit_Eight, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                                    this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                                                this.callingWindowsForm.Controls.Add(this.EightButton);
                                                this.EightButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                                                this.EightButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                                                this.EightButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                                this.EightButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                                                this.EightButton.Pressed += new EventHandler(this.EightButton_Pressed);
                                                this.EightButton.BringToFront();

                                                {
                                                    Point loc_z_11 = this.ThreeButton.Location;

                                                    Rectangle oRectIncoming = new Rectangle(
                                                        loc_z_11.X,
                                                        this.EButton.Location.Y,
                                                        this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                                    this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                                    this.NineButton = new PictureBoxButton(this.mainMenuForm, oRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Digit_Nine, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                                                    this.callingWindowsForm.Controls.Add(this.NineButton);
                                                    this.NineButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                                                    this.NineButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                                                    this.NineButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                                    this.NineButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                                                    this.NineButton.Pressed += new EventHandler(this.NineButton_Pressed);
                                                    this.NineButton.BringToFront();

                                                    {
                                                        Point loc_w = this.OneButton.Location;

                                                        // Zero goes one row below Seven in One's column. It
                                                        // is the only digit placed off the letter rows, so
                                                        // SevenButton must exist before this line runs.
                                                        Rectangle pRectIncoming = new Rectangle(
                                                            loc_w.X,
                                                            this.SevenButton.Location.Y + this.mainMenuForm.graphicParameters.KeyBoardButtonHeight + this.mainMenuForm.graphicParameters.KeyBoardButtonVerticalDistanceBeetweenButtons,
                                                            this.mainMenuForm.graphicParameters.KeyBoardButtonWidth,
                                                            this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                                        this.ZeroButton = new PictureBoxButton(this.mainMenuForm, pRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, this.mainMenuForm.allTextStrings.Digit_Zero, SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f), this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                                                        this.callingWindowsForm.Controls.Add(this.ZeroButton);
                                                        this.ZeroButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                                                        this.ZeroButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                                                        this.ZeroButton.Size = new Size(this.mainMenuForm.graphicParameters.KeyBoardButtonWidth, this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                                        this.ZeroButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                                                        this.ZeroButton.Pressed += new EventHandler(this.ZeroButton_Pressed);
                                                        this.ZeroButton.BringToFront();

                                                        {
                                                            Point loc_x_10 = this.TwoButton.Location;

                                                            // Del starts in Two's column on Zero's row and is
                                                            // two widths plus one gap wide, covering the Two and
                                                            // Three columns. With width 60 and gap 10 it is 130
                                                            // wide, ending where Three's column ends.
                                                            Rectangle qRectIncoming = new Rectangle(
                                                                loc_x_10.X,
                                                                ZeroButton.Location.Y,
                                                                (this.mainMenuForm.graphicParameters.KeyBoardButtonWidth * 2) + this.mainMenuForm.graphicParameters.KeyBoardButtonHorizontalDistanceBeetweenButtons,
                                                                this.mainMenuForm.graphicParameters.KeyBoardButtonHeight);
                                                            // The caption is the literal "Del" rather than a
                                                            // string from allTextStrings.
                                                            this.BackSpaceButton = new PictureBoxButton(this.mainMenuForm, qRectIncoming, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColor, this.mainMenuForm.graphicParameters.KeyBoardButtonBackColorSelected, "Del", SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                                        this.mainMenuForm.graphicParameters.KeyBoardButtonForeColor, 1);

                                            this.callingWindowsForm.Controls.Add(this.BackSpaceButton);
                                            this.BackSpaceButton.Anchor = this.mainMenuForm.graphicParameters.KeyBoardButtonAnchorStylesGet;
                                            this.BackSpaceButton.Enabled = this.mainMenuForm.graphicParameters.KeyBoardButtonEnabled;
                                            this.BackSpaceButton.Visible = this.mainMenuForm.graphicParameters.KeyBoardButtonVisible;
                                            // Pressed is routed to BackSpacCButton_Pressed, which
                                            // clears the text or removes one character depending
                                            // on the mode.
                                            this.BackSpaceButton.Pressed += new EventHandler(this.BackSpacCButton_Pressed);
                                            this.BackSpaceButton.BringToFront();
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }

                                }

                            }

                        }


                    }

                }


            }
        }

        /// <summary>
        /// Every key handler follows this pattern. In InFocus mode the press switches to NotInFocus
        /// and replaces the whole text with the key's string, without the length check. Otherwise
        /// it appends only when OKToTypeMore agrees. Example: the highlighted initial label becomes
        /// "A", pressing B then gives "AB", and once sixteen characters are present further presses
        /// change nothing.
        /// </summary>
        private void AButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                // The mode changes before Text is assigned, so the repaint triggered by the setter
                // already uses the plain style. Reversing the two lines would leave the single
                // character highlighted.
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_A;
            }
            else if (this.OKToTypeMore())
            {
                // OKToTypeMore runs before this concatenation is evaluated. If it cleared a prompt
                // text, the result is just the new letter.
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_A;
            }
        }

        /// <summary>
        /// Same replace-or-append rule with the B caption. In append mode "A" becomes "AB".
        /// </summary>
        private void BButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_B;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_B;
            }
        }

        /// <summary>
        /// Same rule with the C caption. A press in InFocus mode discards everything typed so far,
        /// even a full sixteen characters.
        /// </summary>
        private void CButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_C;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_C;
            }
        }

        /// <summary>
        /// Same rule with the D caption. Because the mode switches on the first press, two quick
        /// presses give "DD", not "D" twice replaced.
        /// </summary>
        private void DButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_D;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_D;
            }
        }

        /// <summary>
        /// Same rule with the E caption. In append mode with fifteen characters the press adds the
        /// sixteenth; with sixteen it is ignored.
        /// </summary>
        private void EButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_E;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_E;
            }
        }

        /// <summary>
        /// Same rule with the F caption. If the plain panel still shows a wizard prompt string,
        /// OKToTypeMore clears it first and the text becomes just this letter.
        /// </summary>
        private void FButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_F;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_F;
            }
        }

        private void GButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_G;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_G;
            }
        }

        private void HButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_H;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_H;
            }
        }

        private void IButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_I;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_I;
            }
        }

        private void JButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_J;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_J;
            }
        }

        private void KButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_K;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_K;
            }
        }

        private void LButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_L;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_L;
            }
        }

        private void NButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_N;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_N;
            }
        }

        private void OButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_O;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_O;
            }
        }

        private void PButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_P;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_P;
            }
        }

        private void QButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_Q;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_Q;
            }
        }

        private void RButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_R;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_R;
            }
        }

        private void SButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_S;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_S;
            }
        }

        private void TButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_T;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_T;
            }
        }

        private void UButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_U;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_U;
            }
        }

        private void VButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_V;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_V;
            }
        }

        private void WButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_W;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_W;
            }
        }

        private void XButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_X;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_X;
            }
        }

        private void YButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_Y;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_Y;
            }
        }

        private void ZButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_Z;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_Z;
            }
        }

        private void MButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_M;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_M;
            }
        }

        private void SpacCButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = "";
            }
            else if (((this.Text.Length > 0) && (this.Text.Substring(this.Text.Length - 1, 1) != "_")) && this.OKToTypeMore())
            {
                this.Text = this.Text + " ";
            }
        }

        /// <summary>
        /// In InFocus mode Del empties the panel and switches to appending, instead of removing one
        /// character of the highlighted text. Otherwise it removes the last character. Example:
        /// highlighted "ABC" becomes "", while plain "ABC" becomes "AB".
        /// </summary>
        private void BackSpacCButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = "";
            }
            else
            {
                // RemoveSign does not consult OKToTypeMore, so a prompt string shown in plain mode
                // is shortened by one character rather than cleared.
                this.RemoveSign();
            }
        }

        private void ÆButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_Æ;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_Æ;
            }
        }

        private void ØButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_Ø;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_Ø;
            }
        }

        private void ÅButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Letter_Å;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Letter_Å;
            }
        }

        private void SwitchToNumberBoardButton_Pressed(object sender, EventArgs e)
        {
            this.KeyBoardButtonSettings();
        }

        /// <summary>
        /// Digits follow the same rule as letters. The appended string is Digit_Zero from
        /// allTextStrings, so what appears depends on that table rather than a literal "0".
        /// </summary>
        private void ZeroButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Digit_Zero;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Digit_Zero;
            }
        }

        /// <summary>
        /// Example in append mode: "12" becomes "129". At fifteen characters the press adds a
        /// sixteenth; at sixteen nothing changes and no repaint happens.
        /// </summary>
        private void NineButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Digit_Nine;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Digit_Nine;
            }
        }

        /// <summary>
        /// In InFocus mode any earlier text is dropped and replaced by this single digit, and the
        /// panel switches to the plain style.
        /// </summary>
        private void EightButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Digit_Eight;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Digit_Eight;
            }
        }

        /// <summary>
        /// Two presses in a row: the first replaces and switches the mode, the second appends,
        /// giving two sevens.
        /// </summary>
        private void SevenButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Digit_Seven;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Digit_Seven;
            }
        }

        /// <summary>
        /// If the plain panel shows one of the two wizard prompt strings, OKToTypeMore empties it
        /// first, so the result is the digit alone.
        /// </summary>
        private void SixButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Digit_Six;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Digit_Six;
            }
        }

        /// <summary>
        /// Same replace-or-append rule with the Digit_Five string; the button sits in the middle of
        /// the digit grid on C's row.
        /// </summary>
        private void FiveButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Digit_Five;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Digit_Five;
            }
        }

        /// <summary>
        /// Same rule with Digit_Four. After a click on the panel returns to InFocus, this press
        /// replaces the text again.
        /// </summary>
        private void FourButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Digit_Four;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Digit_Four;
            }
        }

        /// <summary>
        /// Same rule with Digit_Three; the button is in the rightmost digit column on A's row.
        /// </summary>
        private void ThreeButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Digit_Three;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Digit_Three;
            }
        }

        /// <summary>
        /// Same rule with Digit_Two. The length test only blocks appends, so replacing a long text
        /// with one digit always succeeds.
        /// </summary>
        private void TwoButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Digit_Two;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Digit_Two;
            }
        }

        /// <summary>
        /// Same rule with Digit_One, the first digit created and the anchor for the columns of
        /// Four, Seven and Zero.
        /// </summary>
        private void OneButton_Pressed(object sender, EventArgs e)
        {
            if (this.textPanelModeEnum == TextPanelMode.InFocus)
            {
                this.textPanelModeEnum = TextPanelMode.NotInFocus;
                this.Text = this.mainMenuForm.allTextStrings.Digit_One;
            }
            else if (this.OKToTypeMore())
            {
                this.Text = this.Text + this.mainMenuForm.allTextStrings.Digit_One;
            }
        }

        /// <summary>
        /// Copies every character except the last, one at a time, then assigns the result through
        /// Text so the panel repaints once. Example: "A1F" has length 3, so the loop copies indexes
        /// 0 and 1 and gives "A1". A one-character text yields "". An empty text fails the check,
        /// so nothing is assigned and no repaint happens.
        /// </summary>
        private void RemoveSign()
        {
            if (this.Text.Length > 0)
            {
                string text = "";
                for (int i = 0; i < (this.Text.Length - 1); i++)
                {
                    text = text + this.Text.Substring(i, 1);
                }
                this.Text = text;
            }
        }

        /// <summary>
        /// Decides whether an append may go ahead. If the text equals either wizard prompt string,
        /// it clears the text and returns true, so the caller's append yields just the new key.
        /// Otherwise it returns true only while the text is shorter than sixteen characters.
        /// Because the check runs before each append, appending can bring the text to sixteen
        /// characters but never beyond.
        /// </summary>
        private bool OKToTypeMore()
        {
            if ((this.Text != this.mainMenuForm.allTextStrings.BucketWizard_TypeBucketName) && (this.Text != this.mainMenuForm.allTextStrings.MachineWizard_TypeMachineName))
            {
                // Strict less-than: with the limit of 16, lengths 0 to 15 return true, and length
                // 16 or more returns false.
                return this.Text.Length < this.iNumberOfSignsInSensorSerial;
            }
            // Assigning an empty string repaints an empty panel, so the caller's following Text
            // plus key produces only the key.
            this.Text = "";
            return true;
        }

        /// <summary>
        /// Releases the buttons, the panel's Graphics, brushes, picture box and bitmap, and
        /// detaches the event handlers. Each field is null-checked, so the method also runs if
        /// construction stopped before some fields were assigned. Nothing in this class calls it
        /// when the host form closes.
        /// </summary>
        internal void Dispose()
        {
            // Disposing a control also removes it from the host form's Controls collection, so the
            // keys disappear from the form.
            if (this.AButton != null)
            {
                this.AButton.Dispose();
            }
            if (this.BButton != null)
            {
                this.BButton.Dispose();
            }
            if (this.CButton != null)
            {
                this.CButton.Dispose();
            }
            if (this.DButton != null)
            {
                this.DButton.Dispose();
            }
            if (this.EButton != null)
            {
                this.EButton.Dispose();
            }
            if (this.FButton != null)
            {
                this.FButton.Dispose();
            }
            if (this.OneButton != null)
            {
                this.OneButton.Dispose();
            }
            if (this.TwoButton != null)
            {
                this.TwoButton.Dispose();
            }
            if (this.ThreeButton != null)
            {
                this.ThreeButton.Dispose();
            }
            if (this.FourButton != null)
            {
                this.FourButton.Dispose();
            }
            if (this.FiveButton != null)
            {
                this.FiveButton.Dispose();
            }
            if (this.SixButton != null)
            {
                this.SixButton.Dispose();
            }
            if (this.SevenButton != null)
            {
                this.SevenButton.Dispose();
            }
            if (this.EightButton != null)
            {
                this.EightButton.Dispose();
            }
            if (this.NineButton != null)
            {
                this.NineButton.Dispose();
            }
            if (this.ZeroButton != null)
            {
                this.ZeroButton.Dispose();
            }
            if (this.BackSpaceButton != null)
            {
                this.BackSpaceButton.Dispose();
            }
            // The Graphics bound to TextBitmap is released before the bitmap itself, further down.
            if (this.TextGraphics != null)
            {
                this.TextGraphics.Dispose();
            }
            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();

            }
            if (this.TextPictureBox != null)
            {
                // The picture box still shows TextBitmap and is disposed before the bitmap below.
                this.TextPictureBox.Dispose();
            }
            if (this.ChosenTextBrush != null)
            {
                this.ChosenTextBrush.Dispose();
            }
            if (this.TextBitmap != null)
            {
                this.TextBitmap.Dispose();
            }
            if (this.ChosenBackGroundBrush != null)
            {
                this.ChosenBackGroundBrush.Dispose();
            }

            // Removal builds a new delegate for the same method and instance, which matches the
            // one added. Removing a handler that is not attached has no effect.
            if (this.TextPictureBox != null)
            {
                this.TextPictureBox.MouseUp -= new MouseEventHandler(this.TextPictureBox_MouseUp);

            }

            if (this.AButton != null)
            {
                this.AButton.Pressed -= new EventHandler(this.AButton_Pressed);

            }

            if (this.BButton != null)
            {
                this.BButton.Pressed -= new EventHandler(this.BButton_Pressed);
            }
            if (this.CButton != null)
            {
                this.CButton.Pressed -= new EventHandler(this.CButton_Pressed);
            }
            if (this.DButton != null)
            {
                this.DButton.Pressed -= new EventHandler(this.DButton_Pressed);
            }
            if (this.EButton != null)
            {
                this.EButton.Pressed -= new EventHandler(this.EButton_Pressed);
            }
            if (this.FButton != null)
            {
                this.FButton.Pressed -= new EventHandler(this.FButton_Pressed);
            }
            if (this.OneButton != null)
            {
                this.OneButton.Pressed -= new EventHandler(this.OneButton_Pressed);
            }
            if (this.TwoButton != null)
            {
                this.TwoButton.Pressed -= new EventHandler(this.TwoButton_Pressed);
            }
            if (this.ThreeButton != null)
            {
                this.ThreeButton.Pressed -= new EventHandler(this.ThreeButton_Pressed);
            }
            if (this.FourButton != null)
            {
                this.FourButton.Pressed -= new EventHandler(this.FourButton_Pressed);
            }
            if (this.FiveButton != null)
            {
                this.FiveButton.Pressed -= new EventHandler(this.FiveButton_Pressed);
            }
            if (this.SixButton != null)
            {
                this.SixButton.Pressed -= new EventHandler(this.SixButton_Pressed);
            }
            if (this.SevenButton != null)
            {
                this.SevenButton.Pressed -= new EventHandler(this.SevenButton_Pressed);
            }
            if (this.EightButton != null)
            {
                this.EightButton.Pressed -= new EventHandler(this.EightButton_Pressed);
            }
            if (this.NineButton != null)
            {
                this.NineButton.Pressed -= new EventHandler(this.NineButton_Pressed);
            }
            if (this.ZeroButton != null)
            {
                this.ZeroButton.Pressed -= new EventHandler(this.ZeroButton_Pressed);
            }
            if (this.BackSpaceButton != null)
            {
                this.BackSpaceButton.Pressed -= new EventHandler(this.BackSpacCButton_Pressed);
            }

            if (this.AButton != null)
            {
                this.AButton.Dispose();
            }
            if (this.BButton != null)
            {
                this.BButton.Dispose();
            }
            if (this.CButton != null)
            {
                this.CButton.Dispose();
            }
            if (this.DButton != null)
            {
                this.DButton.Dispose();
            }
            if (this.EButton != null)
            {
                this.EButton.Dispose();
            }
            if (this.FButton != null)
            {
                this.FButton.Dispose();
            }
            if (this.OneButton != null)
            {
                this.OneButton.Dispose();
            }
            if (this.TwoButton != null)
            {
                this.TwoButton.Dispose();
            }
            if (this.ThreeButton != null)
            {
                this.ThreeButton.Dispose();
            }
            if (this.FourButton != null)
            {
                this.FourButton.Dispose();
            }
            if (this.FiveButton != null)
            {
                this.FiveButton.Dispose();
            }
            if (this.SixButton != null)
            {
                this.SixButton.Dispose();
            }
            if (this.SevenButton != null)
            {
                this.SevenButton.Dispose();
            }
            if (this.EightButton != null)
            {
                this.EightButton.Dispose();
            }
            if (this.NineButton != null)
            {
                this.NineButton.Dispose();
            }
            if (this.ZeroButton != null)
            {
                this.ZeroButton.Dispose();
            }
            if (this.BackSpaceButton != null)
            {
                this.BackSpaceButton.Dispose();
            }
            if (this.TextGraphics != null)
            {
                this.TextGraphics.Dispose();
            }
            if (this.TextBrush != null)
            {
                this.TextBrush.Dispose();

            }
            if (this.TextPictureBox != null)
            {
                this.TextPictureBox.Dispose();
            }
            if (this.ChosenTextBrush != null)
            {
                this.ChosenTextBrush.Dispose();
            }
            if (this.TextBitmap != null)
            {
                this.TextBitmap.Dispose();
            }
            if (this.ChosenBackGroundBrush != null)
            {
                this.ChosenBackGroundBrush.Dispose();
            }
        }

        /// <summary>
        /// Two-state mode for the text panel. The constructor starts it at InFocus, key handlers
        /// move it to NotInFocus, and clicks on the panel toggle it.
        /// </summary>
        private enum TextPanelMode
        {
            /// <summary>
            /// Highlighted look: the next key replaces the text, and Del clears it.
            /// </summary>
            InFocus,
            /// <summary>
            /// Plain look: keys append up to the sixteen-character limit, and Del removes one
            /// character.
            /// </summary>
            NotInFocus
        }
    }
}
