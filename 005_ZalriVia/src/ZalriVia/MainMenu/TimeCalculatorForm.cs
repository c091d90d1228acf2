/*
 * Runs a keypad entry screen for five numeric fields (minute, hour, day, year and month), each
 * painted into its own bitmap shown by a picture box. SetSettingsTextBoxes creates the boxes, font
 * and brushes, and SetSettingsCalculatorButtons creates the digit and backspace buttons.
 * SetSettingsTextBoxes must run before any key press reaches CalculatorText, because every redraw
 * uses the Graphics, font and brushes it creates. Clicking a box moves textBoxFocues there and
 * repaints all boxes, so only the focused one is highlighted. Key presses go through
 * CalculatorText, which reads and writes the focused field's text and repaints that box, and
 * DisposeAndClose unhooks all events before releasing the drawing objects and controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using System.ComponentModel;

namespace ZalriVia.MainMenu
{
    /// <summary>
    /// Keypad form for the five time fields. It draws with mainMenuForm, Graphics_ZalriViaForm and
    /// PictureBox_ZalriViaForm, which are not declared here and so come from its base class; they
    /// supply the drawing helpers, the layout parameters and the backdrop the headings are painted
    /// on.
    /// </summary>
    internal class TimeCalculatorForm : ProjectSetupForm
    {
        /// <summary>
        /// Tears the form down in two passes. First every MouseUp and Pressed handler is removed,
        /// so no event can reach a half-disposed field; then the drawing objects, picture boxes and
        /// buttons are disposed. Every step is null-checked, so this can run even if
        /// SetSettingsTextBoxes or SetSettingsCalculatorButtons never ran.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (TextPictureBox_Minute != null)
                TextPictureBox_Minute.MouseUp -= TextPictureBox_Minute_MouseUp;
            if (TextPictureBox_Hour != null)
                TextPictureBox_Hour.MouseUp -= TextPictureBox_Hour_MouseUp;
            if (TextPictureBox_Day != null)
                TextPictureBox_Day.MouseUp -= TextPictureBox_Day_MouseUp;
            if (TextPictureBox_Year != null)
                TextPictureBox_Year.MouseUp -= TextPictureBox_Year_MouseUp;
            if (TextPictureBox_Month != null)
                TextPictureBox_Month.MouseUp -= TextPictureBox_Month_MouseUp;
            if (OneButton != null)
                OneButton.Pressed -= OneButton_Pressed;
            if (TwoButton != null)
                TwoButton.Pressed -= TwoButton_Pressed;
            if (ThreeButton != null)
                ThreeButton.Pressed -= ThreeButton_Pressed;
            if (FourButton != null)
                FourButton.Pressed -= FourButton_Pressed;
            if (FiveButton != null)
                FiveButton.Pressed -= FiveButton_Pressed;
            if (SixButton != null)
                SixButton.Pressed -= SixButton_Pressed;
            if (SevenButton != null)
                SevenButton.Pressed -= SevenButton_Pressed;
            if (EightButton != null)
                EightButton.Pressed -= EightButton_Pressed;
            if (NineButton != null)
                NineButton.Pressed -= NineButton_Pressed;
            if (ZeroButton != null)
                ZeroButton.Pressed -= ZeroButton_Pressed;
            if (BackSpaceButton != null)
                BackSpaceButton.Pressed -= BackSpaceButton_Pressed;
            // For each field the Graphics is released first, then its Bitmap, then the PictureBox
            // that shows that bitmap.
            if (TextGraphics_Minute != null)
                TextGraphics_Minute.Dispose();
            if (TextBitmap_Minute != null)
                TextBitmap_Minute.Dispose();
            if (TextPictureBox_Minute != null)
                TextPictureBox_Minute.Dispose();
            if (TextGraphics_Hour != null)
                TextGraphics_Hour.Dispose();
            if (TextBitmap_Hour != null)
                TextBitmap_Hour.Dispose();
            if (TextPictureBox_Hour != null)
                TextPictureBox_Hour.Dispose();
            if (TextGraphics_Day != null)
                TextGraphics_Day.Dispose();
            if (TextBitmap_Day != null)
                TextBitmap_Day.Dispose();
            if (TextPictureBox_Day != null)
                TextPictureBox_Day.Dispose();
            if (TextGraphics_Year != null)
                TextGraphics_Year.Dispose();
            if (TextBitmap_Year != null)
                TextBitmap_Year.Dispose();
            if (TextPictureBox_Year != null)
                TextPictureBox_Year.Dispose();
            if (TextGraphics_Month != null)
                TextGraphics_Month.Dispose();
            if (TextBitmap_Month != null)
                TextBitmap_Month.Dispose();
            if (TextPictureBox_Month != null)
                TextPictureBox_Month.Dispose();
            // These are the two brushes that SetSettingsTextBoxes creates with new SolidBrush.
            if (TextBrush != null)
                TextBrush.Dispose();
            if (TextDisplayedNotWrittenBrush != null)
                TextDisplayedNotWrittenBrush.Dispose();

            // Buttons are disposed only after their Pressed handlers were detached in the first
            // pass.
            if (OneButton != null)
                OneButton.Dispose();
            if (TwoButton != null)
                TwoButton.Dispose();
            if (ThreeButton != null)
                ThreeButton.Dispose();
            if (FourButton != null)
                FourButton.Dispose();
            if (FiveButton != null)
                FiveButton.Dispose();
            if (SixButton != null)
                SixButton.Dispose();
            if (SevenButton != null)
                SevenButton.Dispose();
            if (EightButton != null)
                EightButton.Dispose();
            if (NineButton != null)
                NineButton.Dispose();
            if (ZeroButton != null)
                ZeroButton.Dispose();
            if (BackSpaceButton != null)
                BackSpaceButton.Dispose();

            // The backdrop is released last; with all handlers gone, DrawTextBoxes can no longer
            // be triggered to paint headings onto it.
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
        }

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum TextBoxFocus
        {
            Day,
            Year,
            Minute,
            Month,
            Hour
        }

        private enum TextBoxToDraw
        {
            Day,
            Year,
            Minute,
            Month,
            Hour
        }

        /// <summary>
        /// Minute has focus until a box is clicked, so the first key presses go to the minute
        /// field, and the minute box is the highlighted one on the first draw.
        /// </summary>
        internal TextBoxFocus textBoxFocues = TextBoxFocus.Minute;
        /// <summary>
        /// Read on every DrawTextBoxes call and passed to DrawToDoCoordinateCalculatorText, so a
        /// new value shows on the next full redraw.
        /// </summary>
        internal string sHeading;

        /// <summary>
        /// Each field has one Graphics, Bitmap and PictureBox, filled together by
        /// InitializeCoordinateCalculator in SetSettingsTextBoxes. The DrawTextLabel methods paint
        /// through the Graphics and then assign the Bitmap as the PictureBox Image.
        /// </summary>
        private Graphics TextGraphics_Minute;
        private Bitmap TextBitmap_Minute;
        private PictureBox TextPictureBox_Minute;
        private Graphics TextGraphics_Hour;
        private Bitmap TextBitmap_Hour;
        private PictureBox TextPictureBox_Hour;
        private Graphics TextGraphics_Day;
        private Bitmap TextBitmap_Day;
        private PictureBox TextPictureBox_Day;
        private Graphics TextGraphics_Year;
        private Bitmap TextBitmap_Year;
        private PictureBox TextPictureBox_Year;
        private Graphics TextGraphics_Month;
        private Bitmap TextBitmap_Month;
        private PictureBox TextPictureBox_Month;

        /// <summary>
        /// Brush for entered digits. It is set in SetSettingsTextBoxes along with
        /// TextBackGroundColor and TextFont, before any box is drawn.
        /// </summary>
        private Brush TextBrush;
        /// <summary>
        /// Background of the focused box; every other box is cleared with
        /// TextNotChosenBackGroundColor instead.
        /// </summary>
        private Color TextBackGroundColor;
        private Font TextFont;

        /// <summary>
        /// Grey brush that draws the placeholder "0" when a field is empty.
        /// </summary>
        private Brush TextDisplayedNotWrittenBrush;
        private Color TextNotChosenBackGroundColor = ColorDP.ZalriViaGrey;

        /// <summary>
        /// Keypad buttons made in SetSettingsCalculatorButtons. Each digit button appends its digit
        /// to the focused field, and BackSpaceButton calls RemoveSign.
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
        private PictureBoxButton BackSpaceButton;

        private IContainer components;

        /// <summary>
        /// Routes reads and writes to the field that textBoxFocues selects, so the keypad handlers
        /// need not know which box is active. A compound assignment such as CalculatorText += "7"
        /// reads the focused field, appends to it, and writes it back to the same field, which
        /// repaints only that box. Example: with focus on Hour and sText_Hour "1", pressing 7
        /// stores "17" in sText_Hour and repaints the hour box.
        /// </summary>
        internal string CalculatorText
        {
            get
            {
                switch (textBoxFocues)
                {
                    case TextBoxFocus.Minute:
                        return CalculatorText_Minute;
                    case TextBoxFocus.Hour:
                        return CalculatorText_Hour;
                    case TextBoxFocus.Day:
                        return CalculatorText_Day;
                    case TextBoxFocus.Year:
                        return CalculatorText_Year;
                    case TextBoxFocus.Month:
                        return CalculatorText_Month;
                    // Only reached when textBoxFocues holds a value outside the five named
                    // members.
                    default:
                        return "";
                }
            }
            set
            {
                switch (textBoxFocues)
                {
                    case TextBoxFocus.Minute:
                        sText_Minute = value;
                        this.DrawTextLabel_Minute();
                        break;
                    case TextBoxFocus.Hour:
                        sText_Hour = value;
                        this.DrawTextLabel_Hour();
                        break;
                    case TextBoxFocus.Day:
                        sText_Day = value;
                        this.DrawTextLabel_Day();
                        break;
                    case TextBoxFocus.Year:
                        sText_Year = value;
                        this.DrawTextLabel_Year();
                        break;
                    case TextBoxFocus.Month:
                        sText_Month = value;
                        this.DrawTextLabel_Month();
                        break;
                    // Matches the getter's default: the value is dropped and no box is repainted.
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Reads or writes the minute field whatever the focus is. The setter repaints the minute
        /// bitmap at once. The value must not be null, because DrawTextLabel_Minute reads its
        /// Length; the four properties below follow the same rule for their fields.
        /// </summary>
        internal string CalculatorText_Minute
        {
            get
            {
                return sText_Minute;
            }
            set
            {
                sText_Minute = value;
                this.DrawTextLabel_Minute();
            }
        }

        internal string CalculatorText_Hour
        {
            get
            {
                return sText_Hour;
            }
            set
            {
                sText_Hour = value;
                this.DrawTextLabel_Hour();
            }
        }

        internal string CalculatorText_Day
        {
            get
            {
                return sText_Day;
            }
            set
            {
                sText_Day = value;
                this.DrawTextLabel_Day();
            }
        }
        internal string CalculatorText_Year
        {
            get
            {
                return sText_Year;
            }
            set
            {
                sText_Year = value;
                this.DrawTextLabel_Year();
            }
        }
        internal string CalculatorText_Month
        {
            get
            {
                return sText_Month;
            }
            set
            {
                sText_Month = value;
                this.DrawTextLabel_Month();
            }
        }

        /// <summary>
        /// Backing text for each field. They start empty, so the boxes first show the placeholder
        /// "0". They are internal, so other code can write them directly, but that skips the
        /// repaint the properties do.
        /// </summary>
        internal string sText_Minute = "";
        internal string sText_Hour = "";
        internal string sText_Day = "";
        internal string sText_Year = "";
        internal string sText_Month = "";
        /// <summary>
        /// Repaints the whole screen. Each box bitmap is redrawn with the current focus colors, the
        /// heading is drawn on the backdrop, and the boxes are refreshed and then positioned. A
        /// title is then drawn beside each box, and the backdrop is refreshed last so the titles
        /// appear. The mouse handlers call this after changing focus, so the box that had focus
        /// before loses its highlight.
        /// </summary>
        internal void DrawTextBoxes()
        {
            DrawTextLabel_Minute();
            DrawTextLabel_Hour();
            DrawTextLabel_Day();
            DrawTextLabel_Year();
            DrawTextLabel_Month();

            mainMenuForm.gmc.drawStringMet.DrawToDoCoordinateCalculatorText(sHeading, Graphics_ZalriViaForm);

            // Refresh makes each box repaint now from the bitmap just assigned as its Image.
            TextPictureBox_Minute.Refresh();
            TextPictureBox_Hour.Refresh();
            TextPictureBox_Day.Refresh();
            TextPictureBox_Year.Refresh();
            TextPictureBox_Month.Refresh();

            // Positions are recomputed on every call, so the boxes follow any change to
            // graphicParameters or to screen scaling since the last draw.
            SetCoordinatePictureBoxPos();
            // Each title is drawn onto the backdrop Graphics at its own point from
            // graphicParameters, and the boxes are made visible in this sequence. Nothing drawn
            // here shows until the PictureBox_ZalriViaForm.Refresh at the end.
            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.ProgramSettings_Minute, this.Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Minute_Point);
            TextPictureBox_Minute.Visible = true;
            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.ProgramSettings_Hour, this.Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Hour_Point);
            TextPictureBox_Hour.Visible = true;
            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.ProgramSettings_Day, this.Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Day_Point);
            TextPictureBox_Day.Visible = true;
            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.ProgramSettings_Month, this.Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Month_Point);
            TextPictureBox_Year.Visible = true;
            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.ProgramSettings_Year, this.Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Year_Point);
            TextPictureBox_Month.Visible = true;

            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Places each box at the X and Y of its Constratins value from graphicParameters, scaled
        /// by AdjustToScreenSize with the same flag for all five.
        /// </summary>
        private void SetCoordinatePictureBoxPos()
        {
            TextPictureBox_Minute.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Minute_Constratins.X, mainMenuForm.graphicParameters.Minute_Constratins.Y), true);
            TextPictureBox_Hour.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Hour_Constratins.X, mainMenuForm.graphicParameters.Hour_Constratins.Y), true);
            TextPictureBox_Day.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Day_Constratins.X, mainMenuForm.graphicParameters.Day_Constratins.Y), true);
            TextPictureBox_Year.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Year_Constratins.X, mainMenuForm.graphicParameters.Year_Constratins.Y), true);
            TextPictureBox_Month.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Month_Constratins.X, mainMenuForm.graphicParameters.Month_Constratins.Y), true);
        }

        /// <summary>
        /// Builds the text boxes, and the order of steps matters. The font and brushes come first
        /// because DrawTextBoxes uses them. Next the five Graphics, Bitmap and PictureBox sets are
        /// created, then everything is drawn. The MouseUp handlers are attached last, so a click
        /// can only arrive once all boxes exist and have been drawn.
        /// </summary>
        internal void SetSettingsTextBoxes()
        {
            // The font is scaled by AdjustToScreenSize, like the box positions in
            // SetCoordinatePictureBoxPos.
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);
            TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
            // Fixed grey brush with RGB 162, 162, 162, used for the placeholder digit.
            TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162,162,162));
            
            // Each call fills the three out fields for one box from that field's Constratins value
            // and is handed this form.
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Minute, this, out TextBitmap_Minute, out TextPictureBox_Minute, mainMenuForm.graphicParameters.Minute_Constratins);
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Hour, this, out TextBitmap_Hour, out TextPictureBox_Hour, mainMenuForm.graphicParameters.Hour_Constratins);
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Day, this, out TextBitmap_Day, out TextPictureBox_Day, mainMenuForm.graphicParameters.Day_Constratins);
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Year, this, out TextBitmap_Year, out TextPictureBox_Year, mainMenuForm.graphicParameters.Year_Constratins);
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Month, this, out TextBitmap_Month, out TextPictureBox_Month, mainMenuForm.graphicParameters.Month_Constratins);

            DrawTextBoxes();

            TextPictureBox_Minute.MouseUp += new MouseEventHandler(TextPictureBox_Minute_MouseUp);
            TextPictureBox_Hour.MouseUp += new MouseEventHandler(TextPictureBox_Hour_MouseUp);
            TextPictureBox_Day.MouseUp += new MouseEventHandler(TextPictureBox_Day_MouseUp);
            TextPictureBox_Year.MouseUp += new MouseEventHandler(TextPictureBox_Year_MouseUp);
            TextPictureBox_Month.MouseUp += new MouseEventHandler(TextPictureBox_Month_MouseUp);
        }

        /// <summary>
        /// Moves focus to the day box and repaints all five boxes, so the highlight follows the
        /// click. The other four MouseUp handlers do the same for their own fields.
        /// </summary>
        private void TextPictureBox_Day_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = TextBoxFocus.Day;
            DrawTextBoxes();
        }
        private void TextPictureBox_Year_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = TextBoxFocus.Year;
            DrawTextBoxes();
        }
        private void TextPictureBox_Month_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = TextBoxFocus.Month;
            DrawTextBoxes();
        }

        private void TextPictureBox_Hour_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = TextBoxFocus.Hour;
            DrawTextBoxes();
        }

        private void TextPictureBox_Minute_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = TextBoxFocus.Minute;
            DrawTextBoxes();
        }

        /// <summary>
        /// Creates the ten digit buttons and the backspace button through the shared
        /// CalculatorButton factory, each tied to this form and identified by its
        /// CalculatorButtonType. Each button gets one Pressed handler, and DisposeAndClose removes
        /// these before it disposes the buttons.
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

            BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.BackSpace);
            BackSpaceButton.Pressed += new EventHandler(BackSpaceButton_Pressed);
        }
        /// <summary>
        /// Backspace deletes from whichever field has focus, via RemoveSign.
        /// </summary>
        private void BackSpaceButton_Pressed(object sender, EventArgs e)
        {
            RemoveSign();
        }

        /// <summary>
        /// Repaints the minute bitmap. The background is the highlight color when minute has focus
        /// and grey otherwise; an empty field gets a grey "0" placeholder at offset (1, 1); then
        /// the bitmap is assigned as the box Image. Clearing first erases the previous digits,
        /// because DrawString only paints over what is already there. Example: with sText_Minute ""
        /// and focus on Hour, the box turns grey with a grey "0".
        /// </summary>
        private void DrawTextLabel_Minute()
        {
            if (textBoxFocues == TextBoxFocus.Minute)
            {
                TextGraphics_Minute.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_Minute.Clear(TextNotChosenBackGroundColor);
            }
            if (sText_Minute.Length == 0)
            {
                TextGraphics_Minute.DrawString("0", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
            }
            else
            {
                TextGraphics_Minute.DrawString(sText_Minute, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                TextGraphics_Minute.DrawString(sText_Minute, TextFont, TextBrush, 1, 1);
            }
            TextPictureBox_Minute.Image = TextBitmap_Minute;
        }

        /// <summary>
        /// Same steps as DrawTextLabel_Minute, applied to the hour field and keyed on
        /// TextBoxFocus.Hour.
        /// </summary>
        private void DrawTextLabel_Hour()
        {
            if (textBoxFocues == TextBoxFocus.Hour)
            {
                TextGraphics_Hour.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_Hour.Clear(TextNotChosenBackGroundColor);
            }
            if (sText_Hour.Length == 0)
            {
                TextGraphics_Hour.DrawString("0", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
            }
            else
            {
                TextGraphics_Hour.DrawString(sText_Hour, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                TextGraphics_Hour.DrawString(sText_Hour, TextFont, TextBrush, 1, 1);
            }
            TextPictureBox_Hour.Image = TextBitmap_Hour;
        }

        /// <summary>
        /// Same steps as DrawTextLabel_Minute, applied to the day field.
        /// </summary>
        private void DrawTextLabel_Day()
        {
            if (textBoxFocues == TextBoxFocus.Day)
            {
                TextGraphics_Day.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_Day.Clear(TextNotChosenBackGroundColor);
            }
            if (sText_Day.Length == 0)
            {
                TextGraphics_Day.DrawString("0", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
            }
            else
            {
                TextGraphics_Day.DrawString(sText_Day, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                TextGraphics_Day.DrawString(sText_Day, TextFont, TextBrush, 1, 1);
            }
            TextPictureBox_Day.Image = TextBitmap_Day;
        }
        /// <summary>
        /// Same steps as DrawTextLabel_Minute, applied to the year field.
        /// </summary>
        private void DrawTextLabel_Year()
        {
            if (textBoxFocues == TextBoxFocus.Year)
            {
                TextGraphics_Year.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_Year.Clear(TextNotChosenBackGroundColor);
            }
            if (sText_Year.Length == 0)
            {
                TextGraphics_Year.DrawString("0", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
            }
            else
            {
                TextGraphics_Year.DrawString(sText_Year, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                TextGraphics_Year.DrawString(sText_Year, TextFont, TextBrush, 1, 1);
            }
            TextPictureBox_Year.Image = TextBitmap_Year;
        }

        /// <summary>
        /// Same steps as DrawTextLabel_Minute, applied to the month field.
        /// </summary>
        private void DrawTextLabel_Month()
        {
            if (textBoxFocues == TextBoxFocus.Month)
            {
                TextGraphics_Month.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_Month.Clear(TextNotChosenBackGroundColor);
            }
            if (sText_Month.Length == 0)
            {
                TextGraphics_Month.DrawString("0", TextFont, TextDisplayedNotWrittenBrush, 1, 1);
            }
            else
            {
                TextGraphics_Month.DrawString(sText_Month, TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                TextGraphics_Month.DrawString(sText_Month, TextFont, TextBrush, 1, 1);
            }
            TextPictureBox_Month.Image = TextBitmap_Month;
        }
        /// <summary>
        /// Scans the string one character at a time and stops at the first ',' or '.'. An empty
        /// string yields false, and a null string throws when Length is read. Example: "12.5"
        /// returns true at index 2, while "125" returns false after three checks.
        /// </summary>
        internal bool CommaOrDotInText(string sIncoming)
        {
            bool bReturn = false;
            for (int i = 0; i < sIncoming.Length; i++)
            {
                if (sIncoming.Substring(i, 1) == "," || sIncoming.Substring(i, 1) == ".")
                {
                    bReturn = true;
                    break;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Each digit handler appends its digit only when OKToWrite allows it; the append and
        /// redraw happen through the CalculatorText setter.
        /// </summary>
        private void ZeroButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite())
            {
                CalculatorText += "0";
            }
        }

        private void NineButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite())
            {
                CalculatorText += "9";
            }
        }

        private void EightButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite())
            {
                CalculatorText += "8";
            }
        }

        private void SevenButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite())
            {
                CalculatorText += "7";
            }
        }

        private void SixButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite())
            {
                CalculatorText += "6";
            }
        }

        private void FiveButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite())
            {
                CalculatorText += "5";
            }
        }

        private void FourButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite())
            {
                CalculatorText += "4";
            }
        }

        private void ThreeButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite())
            {
                CalculatorText += "3";
            }
        }

        private void TwoButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite())
            {
                CalculatorText += "2";
            }
        }

        private void OneButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite())
            {
                CalculatorText += "1";
            }
        }

        private void CommaButton_Pressed(object sender, EventArgs e)
        {
            if (!CommaOrDotInText(CalculatorText))
            {
                CalculatorText += ".";
            }
        }

        /// <summary>
        /// Deletes from the end of the focused field and does nothing when the field is empty. If
        /// the last character is '.', the dot and the character before it are removed together; a
        /// lone "." is simply removed. Examples: "12." becomes "1", "12.5" becomes "12.", and "."
        /// becomes "". Each write goes through the CalculatorText setter, so the focused box is
        /// repainted.
        /// </summary>
        internal void RemoveSign()
        {
            if (CalculatorText.Length > 0)
            {
                if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ".")
                {
                    if (CalculatorText.Length >= 2)
                        this.CalculatorText = CalculatorText.Remove(CalculatorText.Length - 2, 2);
                    else
                        this.CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
                }
                else
                    this.CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
            }
        }

        /// <summary>
        /// Determines whether the CalculatorText variable is ok to write, so it wont excide the length.
        /// </summary>
        /// <returns></returns>
        private bool OKToWrite()
        {
            // Takes one snapshot of the focused field through CalculatorText and makes the whole
            // decision from it.
            string sCalculatorText = CalculatorText;
            // An empty field accepts the digit, and so does a field with no '.' or ',' (checked
            // next), so the part before a separator has no length limit here.
            if (sCalculatorText.Length == 0)
                return true;

            //There exist no comma or dot
            if (!CommaOrDotInText(sCalculatorText))
                return true;

            // Splitting on both separators leaves the text after the last separator as the final
            // element, and a digit is refused once that part holds three characters. Example:
            // "4.56" splits into "4" and "56", length 2, so the digit is allowed and gives
            // "4.567"; then "567" has length 3, so the next digit is refused.
            char[] seperator = { '.', ',' };
            string[] sparatedString = sCalculatorText.Split(seperator);

            if (sparatedString.Length > 1)
            {
                //There are one or more comma -|OR|- dot
                if (sparatedString[sparatedString.Length - 1].Length >= 3)
                {
                    //you can not write
                    seperator[0] = '+';
                    seperator[1] = '-';
                    return false;
                }
            }
            else
            {
                //there exists no comma/dot yet
                if (sparatedString[0].Length >= 3)
                {
                    return false;
                }
            }
            // Reached when fewer than three characters follow the last separator.
            return true;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern. components is released only on an explicit Dispose call,
            // not from a finalizer, and base.Dispose always runs afterwards so the form's own
            // resources are freed.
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
            this.SuspendLayout();
            // 
            // CalculatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "CalculatorForm";
            this.Text = "CalculatorForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
