/*
 * Runs a numeric keypad form with five entry boxes for minute, hour, day, year and month values.
 * Each box is a picture box that shows a bitmap, and the box's text is drawn into that bitmap. The
 * field textBoxFocues chooses which box receives keypad input: the CalculatorText property routes
 * reads and writes to the matching sText_ field and redraws that box. SetSettingsTextBoxes builds
 * the boxes and SetSettingsCalculatorButtons builds the keypad. Clicking a box moves focus and
 * redraws all five, so only the focused one gets the active background. Digits pass through
 * OKToWrite, backspace goes through RemoveSign, and DisposeAndClose detaches handlers and frees
 * the drawing objects.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;

#endregion

namespace TorlaLin.Forms.Calculators
{
    /// <summary>
    /// Keypad form that edits five separate numeric strings, one per time unit, with one of them
    /// focused for input at a time.
    /// </summary>
    public class TimeCalculatorForm : ProjectSetupForm
    {
        [Obfuscation(ApplyToMembers = true, Feature = "renaming")]
        public enum TextBoxFocus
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
        /// Selects the box that keypad input goes to and that is drawn with TextBackGroundColor; it
        /// starts on Minute, so digits typed before any box is clicked land in the minute box.
        /// </summary>
        public TimeCalculatorForm.TextBoxFocus textBoxFocues = TimeCalculatorForm.TextBoxFocus.Minute;

        /// <summary>
        /// Heading text that DrawTextBoxes draws onto the form's own graphics on every redraw; it
        /// is read there, so set it before SetSettingsTextBoxes runs.
        /// </summary>
        public string sHeading;

        /// <summary>
        /// Each unit has a Graphics, Bitmap and PictureBox triple, all filled as out values by
        /// InitializeCoordinateCalculator; the Graphics draws into the Bitmap, which is then
        /// assigned as the PictureBox image.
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
        /// Brush for typed text, created from CalculatorTextBoxForeColor in SetSettingsTextBoxes
        /// and disposed in DisposeAndClose.
        /// </summary>
        private Brush TextBrush;

        /// <summary>
        /// Background for the focused box only; the other four are cleared with
        /// TextNotChosenBackGroundColor.
        /// </summary>
        private Color TextBackGroundColor;

        private Color TextNotChosenBackGroundColor = ColorDP.ZalriViaGrey;

        /// <summary>
        /// Font shared by all five boxes, scaled to the screen in SetSettingsTextBoxes; every
        /// DrawTextLabel method needs it set first.
        /// </summary>
        private Font TextFont;

        /// <summary>
        /// Grey brush used for the placeholder "0" shown while a box is empty, and for an underlay
        /// pass beneath typed text.
        /// </summary>
        private Brush TextDisplayedNotWrittenBrush;

        /// <summary>
        /// Keypad buttons, created and wired in SetSettingsCalculatorButtons and unwired and
        /// disposed in DisposeAndClose.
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

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Text of whichever box has focus, so the digit handlers can write `CalculatorText += "5"`
        /// without knowing which box is active.
        /// </summary>
        public string CalculatorText
        {
            get
            {
                // Reads go through the per-unit properties, which return the sText_ fields
                // unchanged; a focus value outside the five named members returns "".
                switch (textBoxFocues)
                {
                    case TimeCalculatorForm.TextBoxFocus.Minute:
                        return CalculatorText_Minute;
                    case TimeCalculatorForm.TextBoxFocus.Hour:
                        return CalculatorText_Hour;
                    case TimeCalculatorForm.TextBoxFocus.Day:
                        return CalculatorText_Day;
                    case TimeCalculatorForm.TextBoxFocus.Year:
                        return CalculatorText_Year;
                    case TimeCalculatorForm.TextBoxFocus.Month:
                        return CalculatorText_Month;
                    default:
                        return "";
                }

            }
            set
            {
                // Each write stores into one sText_ field and redraws only that box; a focus value
                // outside the five cases drops the write.
                switch (textBoxFocues)
                {
                    case TimeCalculatorForm.TextBoxFocus.Minute:
                        sText_Minute = value;
                        DrawTextLabel_Minute();
                        break;
                    case TimeCalculatorForm.TextBoxFocus.Hour:
                        sText_Hour = value;
                        DrawTextLabel_Hour();
                        break;
                    case TimeCalculatorForm.TextBoxFocus.Day:
                        sText_Day = value;
                        DrawTextLabel_Day();
                        break;
                    case TimeCalculatorForm.TextBoxFocus.Year:
                        sText_Year = value;
                        DrawTextLabel_Year();
                        break;
                    case TimeCalculatorForm.TextBoxFocus.Month:
                        sText_Month = value;
                        DrawTextLabel_Month();
                        break;
                }

            }
        }

        /// <summary>
        /// Setting any per-unit property stores the string and redraws its bitmap straight away,
        /// whatever box has focus.
        /// </summary>
        public string CalculatorText_Minute
        {
            get { return sText_Minute; }
            set
            {
                sText_Minute = value;
                DrawTextLabel_Minute();
            }
        }

        public string CalculatorText_Hour
        {
            get { return sText_Hour; }
            set
            {
                sText_Hour = value;
                DrawTextLabel_Hour();
            }
        }

        public string CalculatorText_Day
        {
            get { return sText_Day; }
            set
            {
                sText_Day = value;
                DrawTextLabel_Day();
            }
        }

        public string CalculatorText_Year
        {
            get { return sText_Year; }
            set
            {
                sText_Year = value;
                DrawTextLabel_Year();
            }
        }

        public string CalculatorText_Month
        {
            get { return sText_Month; }
            set
            {
                sText_Month = value;
                DrawTextLabel_Month();
            }
        }

        /// <summary>
        /// Backing strings start empty so the boxes first show the placeholder "0"; assigning these
        /// public fields directly skips the redraw that the properties do.
        /// </summary>
        public string sText_Minute = "";

        public string sText_Hour = "";

        public string sText_Day = "";

        public string sText_Year = "";

        public string sText_Month = "";

        /// <summary>
        /// Repaints every box, the heading and the unit labels. The focus handlers call it after
        /// changing textBoxFocues so the old and new focused boxes both swap background colour.
        /// </summary>
        public void DrawTextBoxes()
        {
            // All five bitmaps are redrawn, not only the focused one, because a focus change
            // alters the background of two boxes.
            DrawTextLabel_Minute();
            DrawTextLabel_Hour();
            DrawTextLabel_Day();
            DrawTextLabel_Year();
            DrawTextLabel_Month();

            // The heading is drawn onto the form's graphics; PictureBox_ZalriViaForm.Refresh at
            // the end makes it appear.
            mainMenuForm.gmc.drawStringMet.DrawToDoCoordinateCalculatorText(sHeading, Graphics_ZalriViaForm);

            // Refresh makes each picture box repaint from the bitmap that its DrawTextLabel method
            // just assigned.
            TextPictureBox_Minute.Refresh();
            TextPictureBox_Hour.Refresh();
            TextPictureBox_Day.Refresh();
            TextPictureBox_Year.Refresh();
            TextPictureBox_Month.Refresh();
            // Boxes are placed again on each redraw, so their positions follow the screen scaling
            // of the stored constraint points.
            SetCoordinatePictureBoxPos();

            // Each unit label is drawn onto the form at its own point, and the box calls that
            // follow make the picture boxes visible.
            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.ProgramSettings_Minute, Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Minute_Point);
            TextPictureBox_Minute.Visible = true;
            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.ProgramSettings_Hour, Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Hour_Point);
            TextPictureBox_Hour.Visible = true;
            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.ProgramSettings_Day, Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Day_Point);
            TextPictureBox_Day.Visible = true;
            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.ProgramSettings_Month, Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Month_Point);
            TextPictureBox_Year.Visible = true;
            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.ProgramSettings_Year, Graphics_ZalriViaForm, mainMenuForm.graphicParameters.Year_Point); 
            TextPictureBox_Month.Visible = true;
            
            // Repaints the main form picture box so that the heading and labels drawn above show
            // up.
            PictureBox_ZalriViaForm.Refresh();

        }

        /// <summary>
        /// Places each box at its constraint point after AdjustToScreenSize scales it, using the
        /// same constraints that InitializeCoordinateCalculator was given.
        /// </summary>
        private void SetCoordinatePictureBoxPos()
        {
            TextPictureBox_Minute.Location = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Minute_Constratins.X, mainMenuForm.graphicParameters.Minute_Constratins.Y), true);
            TextPictureBox_Hour.Location = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Hour_Constratins.X, mainMenuForm.graphicParameters.Hour_Constratins.Y), true);
            TextPictureBox_Day.Location = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Day_Constratins.X, mainMenuForm.graphicParameters.Day_Constratins.Y), true);
            TextPictureBox_Year.Location = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Year_Constratins.X, mainMenuForm.graphicParameters.Year_Constratins.Y), true);
            TextPictureBox_Month.Location = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Month_Constratins.X, mainMenuForm.graphicParameters.Month_Constratins.Y), true);
        }

        /// <summary>
        /// Builds the five boxes and must run before any property setter or DrawTextBoxes call,
        /// since the draw methods use the Graphics, Bitmap and PictureBox fields it fills.
        /// </summary>
        public void SetSettingsTextBoxes()
        {
            // Font and brushes are set first because DrawTextBoxes, called below, draws with them.
            TextFont = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_24f);
            TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
            // Fixed mid-grey (162,162,162) for placeholder text, not taken from graphicParameters.
            TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162, 162, 162));

            // Each call hands back a new Graphics, Bitmap and PictureBox for one unit, built from
            // that unit's constraints and tied to this form.
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Minute, this, out TextBitmap_Minute, out TextPictureBox_Minute, mainMenuForm.graphicParameters.Minute_Constratins);
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Hour, this, out TextBitmap_Hour, out TextPictureBox_Hour, mainMenuForm.graphicParameters.Hour_Constratins);
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Day, this, out TextBitmap_Day, out TextPictureBox_Day, mainMenuForm.graphicParameters.Day_Constratins);
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Year, this, out TextBitmap_Year, out TextPictureBox_Year, mainMenuForm.graphicParameters.Year_Constratins);
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(out TextGraphics_Month, this, out TextBitmap_Month, out TextPictureBox_Month, mainMenuForm.graphicParameters.Month_Constratins);

            // First paint happens before any mouse handler is attached, so every box starts
            // showing its current text or the placeholder.
            DrawTextBoxes();

            // Each call of this method attaches another set of these handlers; DisposeAndClose
            // removes one set.
            TextPictureBox_Minute.MouseUp += this.TextPictureBox_Minute_MouseUp;
            TextPictureBox_Hour.MouseUp += this.TextPictureBox_Hour_MouseUp;
            TextPictureBox_Day.MouseUp += this.TextPictureBox_Day_MouseUp;
            TextPictureBox_Year.MouseUp += this.TextPictureBox_Year_MouseUp;
            TextPictureBox_Month.MouseUp += this.TextPictureBox_Month_MouseUp;
        }

        /// <summary>
        /// Clicking a box makes it the input target and repaints everything; the other four click
        /// handlers do the same for their own unit.
        /// </summary>
        private void TextPictureBox_Day_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = TimeCalculatorForm.TextBoxFocus.Day;
            this.DrawTextBoxes();
        }

        private void TextPictureBox_Year_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = TimeCalculatorForm.TextBoxFocus.Year;
            this.DrawTextBoxes();
        }
        
        private void TextPictureBox_Month_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = TimeCalculatorForm.TextBoxFocus.Month;
            this.DrawTextBoxes();
        }
        
        private void TextPictureBox_Hour_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = TimeCalculatorForm.TextBoxFocus.Hour;
            this.DrawTextBoxes();
        }

        private void TextPictureBox_Minute_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = TimeCalculatorForm.TextBoxFocus.Minute;
            this.DrawTextBoxes();
        }

        /// <summary>
        /// Creates the eleven keypad buttons through CalculatorButton and hooks each Pressed event
        /// to its handler; DisposeAndClose undoes both steps.
        /// </summary>
        public void SetSettingsCalculatorButtons()
        {
            OneButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.One);
            OneButton.Pressed += this.OneButton_Pressed;
            TwoButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Two);
            TwoButton.Pressed += this.TwoButton_Pressed;
            ThreeButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Three);
            ThreeButton.Pressed += this.ThreeButton_Pressed;
            FourButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Four);
            FourButton.Pressed += this.FourButton_Pressed;
            FiveButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Five);
            FiveButton.Pressed += this.FiveButton_Pressed;
            SixButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Six);
            SixButton.Pressed += this.SixButton_Pressed;
            SevenButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Seven);
            SevenButton.Pressed += this.SevenButton_Pressed;
            EightButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Eight);
            EightButton.Pressed += this.EightButton_Pressed;
            NineButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Nine);
            NineButton.Pressed += this.NineButton_Pressed;
            ZeroButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Zero);
            ZeroButton.Pressed += this.ZeroButton_Pressed;
            BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.BackSpace);
            BackSpaceButton.Pressed += this.BackSpaceButton_Pressed;
        }

        /// <summary>
        /// Backspace trims the focused box through RemoveSign.
        /// </summary>
        private void BackSpaceButton_Pressed(object sender, EventArgs e)
        {
            RemoveSign();
        }

        /// <summary>
        /// Clears the minute bitmap to the focused or unfocused colour, then draws its text and
        /// hands the bitmap to the picture box. The other four DrawTextLabel methods follow the
        /// same steps for their own unit.
        /// </summary>
        private void DrawTextLabel_Minute()
        {

            if (textBoxFocues == TimeCalculatorForm.TextBoxFocus.Minute)
            {
                // Clear wipes the whole bitmap, so the old text never shows through when a shorter
                // string is drawn.
                TextGraphics_Minute.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_Minute.Clear(TextNotChosenBackGroundColor);
            }

            // An empty box shows a grey "0", so a blank field still reads as zero on screen.
            if (sText_Minute.Length == 0)
            {
                TextGraphics_Minute.DrawString("0", TextFont, TextDisplayedNotWrittenBrush, 1.0f, 1.0f);
            }
            else
            {
                // The text is drawn twice at the same point, grey first and then with TextBrush on
                // top, so the final colour comes from TextBrush.
                TextGraphics_Minute.DrawString(sText_Minute, TextFont, TextDisplayedNotWrittenBrush, 1.0f, 1.0f);
                TextGraphics_Minute.DrawString(sText_Minute, TextFont, TextBrush, 1.0f, 1.0f);
            }
            // Assigning the bitmap is what links the drawing to the visible box; DrawTextBoxes
            // then calls Refresh so it is shown.
            TextPictureBox_Minute.Image = TextBitmap_Minute;
        }
        
        /// <summary>
        /// Same steps as the minute box, applied to the hour fields and keyed on Hour focus.
        /// </summary>
        private void DrawTextLabel_Hour()
        {
            if (textBoxFocues == TimeCalculatorForm.TextBoxFocus.Hour)
            {
                TextGraphics_Hour.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_Hour.Clear(TextNotChosenBackGroundColor);
            }

            if (sText_Hour.Length == 0)
            {
                TextGraphics_Hour.DrawString("0", TextFont, TextDisplayedNotWrittenBrush, 1.0f, 1.0f);
            }
            else
            {
                TextGraphics_Hour.DrawString(sText_Hour, TextFont, TextDisplayedNotWrittenBrush, 1.0f, 1.0f);
                TextGraphics_Hour.DrawString(sText_Hour, TextFont, TextBrush, 1.0f, 1.0f);
            }
            TextPictureBox_Hour.Image = TextBitmap_Hour;
        }
        
        /// <summary>
        /// Same steps as the minute box, applied to the day fields and keyed on Day focus.
        /// </summary>
        private void DrawTextLabel_Day()
        {
            if (textBoxFocues == TimeCalculatorForm.TextBoxFocus.Day)
            {
                TextGraphics_Day.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_Day.Clear(TextNotChosenBackGroundColor);
            }

            if (sText_Day.Length == 0)
            {
                TextGraphics_Day.DrawString("0", TextFont, TextDisplayedNotWrittenBrush, 1.0f, 1.0f);
            }
            else
            {
                TextGraphics_Day.DrawString(sText_Day, TextFont, TextDisplayedNotWrittenBrush, 1.0f, 1.0f);
                TextGraphics_Day.DrawString(sText_Day, TextFont, TextBrush, 1.0f, 1.0f);
            }
            TextPictureBox_Day.Image = TextBitmap_Day;
        }
        
        /// <summary>
        /// Same steps as the minute box, applied to the year fields and keyed on Year focus.
        /// </summary>
        private void DrawTextLabel_Year()
        {
            if (textBoxFocues == TimeCalculatorForm.TextBoxFocus.Year)
            {
                TextGraphics_Year.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_Year.Clear(TextNotChosenBackGroundColor);
            }

            if (sText_Year.Length == 0)
            {
                TextGraphics_Year.DrawString("0", TextFont, TextDisplayedNotWrittenBrush, 1.0f, 1.0f);
            }
            else
            {
                TextGraphics_Year.DrawString(sText_Year, TextFont, TextDisplayedNotWrittenBrush, 1.0f, 1.0f);
                TextGraphics_Year.DrawString(sText_Year, TextFont, TextBrush, 1.0f, 1.0f);
            }
            TextPictureBox_Year.Image = TextBitmap_Year;
        }
        
        /// <summary>
        /// Same steps as the minute box, applied to the month fields and keyed on Month focus.
        /// </summary>
        private void DrawTextLabel_Month()
        {
            if (textBoxFocues == TimeCalculatorForm.TextBoxFocus.Month)
            {
                TextGraphics_Month.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_Month.Clear(TextNotChosenBackGroundColor);
            }

            if (sText_Month.Length == 0)
            {
                TextGraphics_Month.DrawString("0", TextFont, TextDisplayedNotWrittenBrush, 1.0f, 1.0f);
            }
            else
            {
                TextGraphics_Month.DrawString(sText_Month, TextFont, TextDisplayedNotWrittenBrush, 1.0f, 1.0f);
                TextGraphics_Month.DrawString(sText_Month, TextFont, TextBrush, 1.0f, 1.0f);
            }
            TextPictureBox_Month.Image = TextBitmap_Month;
        }
        /// <summary>
        /// Returns true once any character is ',' or '.', stopping at the first match; "12.5"
        /// returns true at index 2, and "" or "125" return false.
        /// </summary>
        public bool CommaOrDotInText(string sIncoming)
        {
            bool found = false;
            for (int i = 0; i < sIncoming.Length; i++)
            {
                if (sIncoming.Substring(i, 1) == "," || sIncoming.Substring(i, 1) == ".")
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Each digit handler appends its digit to the focused box only when OKToWrite allows it;
        /// through the CalculatorText setter that box is then redrawn.
        /// </summary>
        private void ZeroButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite() == true)
            {
                CalculatorText += "0";
            }
        }

        private void NineButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite() == true)
            {
                CalculatorText += "9";
            }
        }

        private void EightButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite() == true)
            {
                CalculatorText += "8";
            }
        }

        private void SevenButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite() == true)
            {
                CalculatorText += "7";
            }
        }

        private void SixButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite() == true)
            {
                CalculatorText += "6";
            }
        }

        private void FiveButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite() == true)
            {
                CalculatorText += "5";
            }
        }

        private void FourButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite() == true)
            {
                CalculatorText += "4";
            }
        }

        private void ThreeButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite() == true)
            {
                CalculatorText += "3";
            }
        }

        private void TwoButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite() == true)
            {
                CalculatorText += "2";
            }
        }

        private void OneButton_Pressed(object sender, EventArgs e)
        {
            if (OKToWrite() == true)
            {
                CalculatorText += "1";
            }
        }

        /// <summary>
        /// Adds a '.' only when the focused text has no ',' or '.' yet, so each value holds at most
        /// one separator; this handler is not attached in SetSettingsCalculatorButtons.
        /// </summary>
        private void CommaButton_Pressed(object sender, EventArgs e)
        {
            if (CommaOrDotInText(CalculatorText) == false)
            {
                CalculatorText += ".";
            }
        }

        /// <summary>
        /// Deletes from the end of the focused box; an empty box is left as it is.
        /// </summary>
        public void RemoveSign()
        {
            if (CalculatorText.Length > 0)
            {
                // When the last character is '.', the digit before it is removed along with it, so
                // "12." becomes "1".
                if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ".")
                {
                    if (CalculatorText.Length >= 2)
                    {
                        // With two or more characters, both the separator and the character before
                        // it go; "7." becomes "".
                        CalculatorText = CalculatorText.Remove(CalculatorText.Length - 2, 2);
                    }
                    else
                    {
                        // A lone "." has no character before it, so only the separator is removed
                        // and the result is "".
                        CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
                    }
                }
                else
                {
                    // Any other final character is removed alone: "4.56" becomes "4.5".
                    CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
                }
            }
        }

        /// <summary>
        /// Disposes of the resources (other than memory) used by the view.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Remove all event handlers
            if (TextPictureBox_Minute != null)
            {
                // Handlers are removed before the controls are disposed; each null check covers a
                // box or button that was never created because its setup method never ran.
                TextPictureBox_Minute.MouseUp -= this.TextPictureBox_Minute_MouseUp;
            }
            if (TextPictureBox_Hour != null)
            {
                TextPictureBox_Hour.MouseUp -= this.TextPictureBox_Hour_MouseUp;
            }
            if (TextPictureBox_Day != null)
            {
                TextPictureBox_Day.MouseUp -= this.TextPictureBox_Day_MouseUp;
            }
            if (TextPictureBox_Year != null)
            {
                TextPictureBox_Year.MouseUp -= this.TextPictureBox_Year_MouseUp;
            }
            if (TextPictureBox_Month != null)
            {
                TextPictureBox_Month.MouseUp -= this.TextPictureBox_Month_MouseUp;
            }

            if (OneButton != null)
            {
                OneButton.Pressed -= this.OneButton_Pressed;
            }
            if (TwoButton != null)
            {
                TwoButton.Pressed -= this.TwoButton_Pressed;
            }
            if (ThreeButton != null)
            {
                ThreeButton.Pressed -= this.ThreeButton_Pressed;
            }
            if (FourButton != null)
            {
                FourButton.Pressed -= this.FourButton_Pressed;
            }
            if (FiveButton != null)
            {
                FiveButton.Pressed -= this.FiveButton_Pressed;
            }
            if (SixButton != null)
            {
                SixButton.Pressed -= this.SixButton_Pressed;
            }
            if (SevenButton != null)
            {
                SevenButton.Pressed -= this.SevenButton_Pressed;
            }
            if (EightButton != null)
            {
                EightButton.Pressed -= this.EightButton_Pressed;
            }
            if (NineButton != null)
            {
                NineButton.Pressed -= this.NineButton_Pressed;
            }
            if (ZeroButton != null)
            {
                ZeroButton.Pressed -= this.ZeroButton_Pressed;
            }
            if (BackSpaceButton != null)
            {
                BackSpaceButton.Pressed -= this.BackSpaceButton_Pressed;
            }


            // Dispose of in refernce obj
            if (TextGraphics_Minute != null)
            {
                // Each Graphics is disposed before the Bitmap it draws into, then the PictureBox
                // that shows that bitmap.
                TextGraphics_Minute.Dispose();
            }
            if (TextBitmap_Minute != null)
            {
                TextBitmap_Minute.Dispose();
            }
            if (TextPictureBox_Minute != null)
            {
                TextPictureBox_Minute.Dispose();
            }

            if (TextGraphics_Hour != null)
            {
                TextGraphics_Hour.Dispose();
            }
            if (TextBitmap_Hour != null)
            {
                TextBitmap_Hour.Dispose();
            }
            if (TextPictureBox_Hour != null)
            {
                TextPictureBox_Hour.Dispose();
            }

            if (TextGraphics_Day != null)
            {
                TextGraphics_Day.Dispose();
            }
            if (TextBitmap_Day != null)
            {
                TextBitmap_Day.Dispose();
            }
            if (TextPictureBox_Day != null)
            {
                TextPictureBox_Day.Dispose();
            }

            if (TextGraphics_Year != null)
            {
                TextGraphics_Year.Dispose();
            }
            if (TextBitmap_Year != null)
            {
                TextBitmap_Year.Dispose();
            }
            if (TextPictureBox_Year != null)
            {
                TextPictureBox_Year.Dispose();
            }

            if (TextGraphics_Month != null)
            {
                TextGraphics_Month.Dispose();
            }
            if (TextBitmap_Month != null)
            {
                TextBitmap_Month.Dispose();
            }
            if (TextPictureBox_Month != null)
            {
                TextPictureBox_Month.Dispose();
            }
            
            // Both brushes are created with new in SetSettingsTextBoxes, so this form disposes
            // them.
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }

            if (TextDisplayedNotWrittenBrush != null)
            {
                TextDisplayedNotWrittenBrush.Dispose();
            }

            // Dispose of in refernce obj
            if (OneButton != null)
            {
                // Keypad buttons are disposed after their Pressed handlers were removed above.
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
                        
            // The main form picture box is disposed last, after the heading and labels drawn onto
            // it are no longer needed.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
        }

        // Checks that the string in the focused box is not too long
        private bool OKToWrite()
        {
            // Allows a new digit when the focused text is empty, has no separator, or has fewer
            // than three characters after the last separator.
            string s = CalculatorText;
            if (s.Length == 0)
            {
                return true;
            }

            // With no ',' or '.' the whole-number part has no length limit.
            if (CommaOrDotInText(s) == false)
            {
                return true;
            }
            else
            {
                char[] charArray = new char[2] { '.', ',' };
                // Splitting on both separators makes ',' and '.' count the same; "4.56" gives
                // ["4","56"].
                string[] slist = s.Split(charArray);
                if (slist.Length > 1)
                {
                    // The last piece is the fraction: "4.56" has 2 characters, so a seventh digit
                    // is allowed and gives "4.567", whose 3 characters then block further digits.
                    if (slist[slist.Length - 1].Length < 3)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Fallback when splitting gives a single piece, checked with the same
                    // three-character limit.
                    if (slist[0].Length < 3)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Runs only on an explicit dispose and only when the designer created a container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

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
