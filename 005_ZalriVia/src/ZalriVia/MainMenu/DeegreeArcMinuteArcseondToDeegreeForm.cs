/*
 * Runs an on-screen keypad that fills three labelled numeric boxes, each keeping its own typed
 * string. SetSettingsTextBoxes creates the three bitmap-backed picture boxes, the brushes and the
 * font, then draws the panel, and SetSettingsCalculatorButtons creates the digit, comma, sign and
 * backspace buttons and hooks their handlers. SetSettingsTextBoxes must run before any button
 * handler fires, because every text change redraws into the bitmaps it creates. textBoxFocues
 * chooses which box receives keys, and that box's TextPanelMode decides whether the next key
 * replaces its text (InFocus) or appends to it (NotInFocus). ToDispose unhooks the handlers and
 * frees the drawing objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu
{
    /// <summary>
    /// Builds on ProjectSetupForm, whose mainMenuForm, Graphics_ZalriViaForm, Bitmap_ZalriViaForm
    /// and PictureBox_ZalriViaForm give the shared background, drawing helpers and layout
    /// parameters this form paints with.
    /// </summary>
    public class DeegreeArcMinuteArcseondToDeegreeForm : ProjectSetupForm
    {
        /// <summary>
        /// Text passed to DrawToDoCoordinateCalculatorText on every full redraw; it is read here
        /// but never assigned, so callers must set it before DrawTextBoxes runs.
        /// </summary>
        internal string sHeading;

        /// <summary>
        /// Green fill drawn inside a box whose mode is InFocus, inset 5 pixels from each edge so a
        /// strip of the plain background still shows.
        /// </summary>
        private Brush ChosenBackGroundBrush;

        /// <summary>
        /// White brush used for the text of a box in InFocus mode, so it stays readable on the
        /// green fill.
        /// </summary>
        private Brush ChosenTextBrush;

        /// <summary>
        /// Mode of the X box. It has no initializer, so it starts as InFocus, the enum's zero
        /// value; the Y and Z fields below start the same way until a click or key press changes
        /// them.
        /// </summary>
        internal ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode textPanelModeEnumX;

        internal ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode textPanelModeEnumY;

        internal ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode textPanelModeEnumZ;

        /// <summary>
        /// Selects the box that CalculatorText, textPanelModeEnum and PlussMinusInText act on.
        /// Without an initializer it starts at XTextBox, the zero value, so keys go to the X box
        /// until another box is clicked.
        /// </summary>
        internal ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus textBoxFocues;

        /// <summary>
        /// Disposed in ToDispose but never assigned in this class, so it holds whatever other code
        /// stores in it.
        /// </summary>
        internal TorlaLin.Controls.PictureBoxButton CalculatorButton;

        /// <summary>
        /// Each box has a Graphics, Bitmap and PictureBox triple, all produced together by
        /// InitializeCoordinateCalculator; the Graphics draws into the Bitmap, which is then shown
        /// through the PictureBox.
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
        /// Brush for typed text in a NotInFocus box; it is created from the layout parameters in
        /// SetSettingsTextBoxes.
        /// </summary>
        private Brush TextBrush;


        /// <summary>
        /// Clear colour for the box named by textBoxFocues, so the box taking input stands apart
        /// from the other two.
        /// </summary>
        private Color TextBackGroundColor;

        /// <summary>
        /// Clear colour for the two boxes that are not taking input.
        /// </summary>
        private Color TextNotChosenBackGroundColor = ColorDP.ZalriViaGrey;

        /// <summary>
        /// Scaled to the screen in SetSettingsTextBoxes; every DrawString call uses it, so that
        /// method must run first.
        /// </summary>
        private Font TextFont;

        /// <summary>
        /// Grey brush for the placeholder "0" shown in an empty box and for the lower of the two
        /// text layers drawn when the box has text.
        /// </summary>
        private Brush TextDisplayedNotWrittenBrush;

        /// <summary>
        /// Raw typed text for the X box, holding digits, a "." and a leading sign; these strings
        /// are never parsed into numbers here.
        /// </summary>
        internal string sText_X = "";

        internal string sText_Y = "";

        internal string sText_Z = "";


        /// <summary>
        /// Only the Dispose override uses this container; no code here adds anything to it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Digit buttons are created by buttonMet.CalculatorButton and raise Pressed, which this
        /// form handles.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton OneButton;

        private TorlaLin.Controls.PictureBoxButton TwoButton;

        private TorlaLin.Controls.PictureBoxButton ThreeButton;

        private TorlaLin.Controls.PictureBoxButton FourButton;

        private TorlaLin.Controls.PictureBoxButton FiveButton;

        private TorlaLin.Controls.PictureBoxButton SixButton;

        private TorlaLin.Controls.PictureBoxButton SevenButton;

        private TorlaLin.Controls.PictureBoxButton EightButton;

        private TorlaLin.Controls.PictureBoxButton NineButton;

        private TorlaLin.Controls.PictureBoxButton ZeroButton;

        /// <summary>
        /// The plus and minus buttons are the only ones created with true as the second argument.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton PlussButton;

        private TorlaLin.Controls.PictureBoxButton MinusButton;

        private TorlaLin.Controls.PictureBoxButton CommaButton;

        /// <summary>
        /// In InFocus mode it clears the box; in NotInFocus mode it trims the last character
        /// through RemoveSign.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton BackSpaceButton;

        /// <summary>
        /// Uses the usual Windows Forms dispose pattern: the container is freed only when disposing
        /// is true, and the base class is always called afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, and only if one was created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI auto-scaling, scrolling and a 638 by 455 client size, with the layout suspended
        /// so these settings are applied together.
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

        /// <summary>
        /// Routes reads and writes to the text of whichever box textBoxFocues names, so every
        /// button handler can stay unaware of the three separate boxes.
        /// </summary>
        internal string CalculatorText
        {
            get
            {
                switch (textBoxFocues)
                {
                    case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.XTextBox):
                        {
                            return CalculatorText_X;
                        }
                    case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.YTextBox):
                        {
                            return CalculatorText_Y;
                        }
                    case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.ZTextBox):
                        {
                            return CalculatorText_Z;
                        }
                }
                // Reached only if textBoxFocues holds a value outside the three enum members;
                // reads then give an empty string.
                return "";
            }
            set
            {
                // Writing stores the value and redraws only the focused box; if the focus matches
                // no member, the write does nothing.
                switch (textBoxFocues)
                {
                    case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.XTextBox):
                        {
                            sText_X = value;
                            DrawTextLabel_X();
                            break;
                        }
                    case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.YTextBox):
                        {
                            sText_Y = value;
                            DrawTextLabel_Y();
                            break;
                        }
                    case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.ZTextBox):
                        {
                            sText_Z = value;
                            DrawTextLabel_Z();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Writing through this property always redraws the X box, whatever the focus; the Y and Z
        /// properties below behave the same for their boxes.
        /// </summary>
        internal string CalculatorText_X
        {
            get
            {
                return sText_X;
            }
            set
            {
                sText_X = value;
                DrawTextLabel_X();
            }
        }

        internal string CalculatorText_Y
        {
            get
            {
                return sText_Y;
            }
            set
            {
                sText_Y = value;
                DrawTextLabel_Y();
            }
        }

        internal string CalculatorText_Z
        {
            get
            {
                return sText_Z;
            }
            set
            {
                sText_Z = value;
                DrawTextLabel_Z();
            }
        }

        /// <summary>
        /// Repaints the whole panel: background, the three boxes, heading and column labels, then
        /// refreshes the form. Every click on a box ends here, so the focus highlight and
        /// background colours are rebuilt from the current state each time.
        /// </summary>
        internal void DrawTextBoxes()
        {
            // Stretches the untouched background bitmap over the form bitmap, erasing the earlier
            // headings before they are drawn again.
            Graphics_ZalriViaForm.DrawImage(
                      mainMenuForm.UnDisturbed_BackGroundBitmap,
                      new Rectangle(
                          0,
                          0,
                          Bitmap_ZalriViaForm.Width,
                          Bitmap_ZalriViaForm.Height
                          ),
                      new Rectangle(
                          0,
                          0,
                          mainMenuForm.UnDisturbed_BackGroundBitmap.Width,
                          mainMenuForm.UnDisturbed_BackGroundBitmap.Height
                          ),
                      GraphicsUnit.Pixel
                      );

            // Redraws each box so its background colour follows the current textBoxFocues.
            DrawTextLabel_X();
            DrawTextLabel_Y();
            DrawTextLabel_Z();

            // Draws sHeading onto the form bitmap.
            mainMenuForm.gmc.drawStringMet.DrawToDoCoordinateCalculatorText(
                sHeading,
                Graphics_ZalriViaForm
                );

            // Refresh pushes the newly assigned box bitmaps to the screen at once.
            TextPictureBox_X.Refresh();
            TextPictureBox_Y.Refresh();
            TextPictureBox_Z.Refresh();

            // Moves the boxes back to their screen-scaled positions on every redraw.
            SetCoordinatePictureBoxPos();

            // Each box gets a heading drawn at its own point from graphicParameters and is then
            // made visible; the three label texts come from allTextStrings.
            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(
                mainMenuForm.allTextStrings.Digging_Deegrees,
                Graphics_ZalriViaForm,
                mainMenuForm.graphicParameters.Coordinate_X_Point
                );

            // The box is shown only after its heading is drawn.
            TextPictureBox_X.Visible = true;

            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(
                 mainMenuForm.allTextStrings.ProgramSettings_Minutes,
                 Graphics_ZalriViaForm,
                 mainMenuForm.graphicParameters.Coordinate_Y_Point
                 );

            TextPictureBox_Y.Visible = true;

            mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(
                  mainMenuForm.allTextStrings.GPS_ArcSeconds,
                  Graphics_ZalriViaForm,
                  mainMenuForm.graphicParameters.Coordinate_Z_Point
                  );

            TextPictureBox_Z.Visible = true;

            // Finally pushes the redrawn form bitmap to the screen.
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Places each box at its constraint point from graphicParameters, after AdjustToScreenSize
        /// scales that point; the X, Y and Z boxes follow the same steps.
        /// </summary>
        private void SetCoordinatePictureBoxPos()
        {
            TextPictureBox_X.Location = SizeAndLocationClass.AdjustToScreenSize(
                  new Point(
                     mainMenuForm.graphicParameters.Coordinate_X_Constratins.X,
                     mainMenuForm.graphicParameters.Coordinate_X_Constratins.Y
                      ),
                  false
                  );

            TextPictureBox_Y.Location = SizeAndLocationClass.AdjustToScreenSize(
                  new Point(
                     mainMenuForm.graphicParameters.Coordinate_Y_Constratins.X,
                     mainMenuForm.graphicParameters.Coordinate_Y_Constratins.Y
                      ),
                  false
                  );

            TextPictureBox_Z.Location = SizeAndLocationClass.AdjustToScreenSize(
                  new Point(
                     mainMenuForm.graphicParameters.Coordinate_Z_Constratins.X,
                     mainMenuForm.graphicParameters.Coordinate_Z_Constratins.Y
                      ),
                  false
                  );
        }

        /// <summary>
        /// One-time setup of brushes, font and the three boxes, followed by a first draw. The
        /// MouseUp handlers are attached only after that first draw, so a click cannot reach a box
        /// before it has been painted.
        /// </summary>
        internal void SetSettingsTextBoxes()
        {
            // The base 24-point font is scaled to the current screen so the text fits the scaled
            // boxes.
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);

            TextBrush = new SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);

            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;

            // Fixed mid-grey (162,162,162) for placeholder and underlay text.
            TextDisplayedNotWrittenBrush = new SolidBrush(Color.FromArgb(162, 162, 162));

            ChosenTextBrush = new SolidBrush(ColorDP.ZalriViaWhite);

            ChosenBackGroundBrush = new SolidBrush(ColorDP.ZalriViaGreen);

            // Each call fills all three out parameters for one box, sized by that box's constraint
            // rectangle.
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(
                out TextGraphics_X,
                this,
                out TextBitmap_X,
                out TextPictureBox_X,
                mainMenuForm.graphicParameters.Coordinate_X_Constratins
                );

            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(
                 out TextGraphics_Y,
                 this,
                 out TextBitmap_Y,
                 out TextPictureBox_Y,
                 mainMenuForm.graphicParameters.Coordinate_Y_Constratins
                 );

            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(
                 out TextGraphics_Z,
                 this,
                 out TextBitmap_Z,
                 out TextPictureBox_Z,
                 mainMenuForm.graphicParameters.Coordinate_Z_Constratins
                 );

            // Draws once now that the bitmaps and brushes exist; calling it earlier would hit null
            // Graphics objects.
            DrawTextBoxes();

            // Attached once here and removed in ToDispose, so calling this method twice would
            // attach each handler twice.
            TextPictureBox_X.MouseUp += TextPictureBox_X_MouseUp;

            TextPictureBox_Y.MouseUp += TextPictureBox_Y_MouseUp;

            TextPictureBox_Z.MouseUp += TextPictureBox_Z_MouseUp;
        }

        /// <summary>
        /// Clicking the Z box gives it the keys and toggles its mode: for example, InFocus changes
        /// to NotInFocus, and NotInFocus changes to InFocus, which makes the next key replace its
        /// text.
        /// </summary>
        private void TextPictureBox_Z_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.ZTextBox;

            // The toggle means a second click on the same box undoes the green highlight from the
            // first.
            switch (textPanelModeEnumZ)
            {
                case (DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnumZ = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        break;
                    }
                case (DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        textPanelModeEnumZ = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus;
                        break;
                    }
            }

            // Forcing the other boxes to NotInFocus keeps at most one box highlighted.
            textPanelModeEnumY = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
            textPanelModeEnumX = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;

            // A full redraw is needed because the focus change alters the background colour of all
            // three boxes, not just this one.
            DrawTextBoxes();
        }

        /// <summary>
        /// Same toggle as the Z handler, applied to the Y box.
        /// </summary>
        private void TextPictureBox_Y_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.YTextBox;

            switch (textPanelModeEnumY)
            {
                case (DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnumY = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        break;
                    }
                case (DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        textPanelModeEnumY = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus;
                        break;
                    }
            }

            textPanelModeEnumX = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
            textPanelModeEnumZ = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;

            DrawTextBoxes();
        }

        /// <summary>
        /// Same toggle as the Z handler, applied to the X box.
        /// </summary>
        private void TextPictureBox_X_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.XTextBox;

            switch (textPanelModeEnumX)
            {
                case (DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnumX = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        break;
                    }
                case (DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        textPanelModeEnumX = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus;
                        break;
                    }
            }

            textPanelModeEnumY = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
            textPanelModeEnumZ = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;

            DrawTextBoxes();
        }

        /// <summary>
        /// Creates the keypad buttons and subscribes a handler to each Pressed event; each handler
        /// edits only the box named by textBoxFocues at the moment of the press.
        /// </summary>
        internal void SetSettingsCalculatorButtons()
        {
            // The button type passed in selects which key the helper builds.
            OneButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.One
                );

            OneButton.Pressed += OneButton_Pressed;

            TwoButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Two
                );

            TwoButton.Pressed += TwoButton_Pressed;

            ThreeButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Three
                );

            ThreeButton.Pressed += ThreeButton_Pressed;

            FourButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Four
                );

            FourButton.Pressed += FourButton_Pressed;

            FiveButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Five
                );

            FiveButton.Pressed += FiveButton_Pressed;

            SixButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Six
                );

            SixButton.Pressed += SixButton_Pressed;

            SevenButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Seven
                );

            SevenButton.Pressed += SevenButton_Pressed;

            EightButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Eight
                );

            EightButton.Pressed += EightButton_Pressed;

            NineButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Nine
                );

            NineButton.Pressed += NineButton_Pressed;

            ZeroButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Zero
                );

            ZeroButton.Pressed += ZeroButton_Pressed;

            CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.Comma
                );

            CommaButton.Pressed += CommaButton_Pressed;

            // The plus and minus buttons use distinct coordinate button types.
            PlussButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                true,
                ButtonSettingsMethods.CalculatorButtonType.PlussCoordinate
                );

            PlussButton.Pressed += PlussButton_Pressed;

            MinusButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                true,
                ButtonSettingsMethods.CalculatorButtonType.MinusCoordinate
                );

            MinusButton.Pressed += MinusButton_Pressed;

            // Backspace acts on the focused box as well, through CalculatorText and RemoveSign.
            BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(
                this,
                false,
                ButtonSettingsMethods.CalculatorButtonType.BackSpace
                );

            BackSpaceButton.Pressed += BackSpaceButton_Pressed;
        }

        /// <summary>
        /// Gives the mode of the focused box, so the button handlers read and set one mode without
        /// checking which box is active.
        /// </summary>
        internal ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode textPanelModeEnum
        {
            get
            {
                switch (textBoxFocues)
                {
                    case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.XTextBox):
                        {
                            return textPanelModeEnumX;
                        }
                    case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.YTextBox):
                        {
                            return textPanelModeEnumY;
                        }
                    case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.ZTextBox):
                        {
                            return textPanelModeEnumZ;
                        }
                }
                // When the focus matches no member, NotInFocus is returned, so key handlers fall
                // back to appending.
                return ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
            }
            // Setting the focused box's mode also forces the other two to NotInFocus, the same
            // rule the MouseUp handlers follow.
            set
            {
                switch (textBoxFocues)
                {
                    case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.XTextBox):
                        {
                            textPanelModeEnumX = value;
                            textPanelModeEnumY = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                            textPanelModeEnumZ = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                            break;
                        }
                    case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.YTextBox):
                        {
                            textPanelModeEnumY = value;
                            textPanelModeEnumX = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                            textPanelModeEnumZ = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                            break;
                        }
                    case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.ZTextBox):
                        {
                            textPanelModeEnumZ = value;
                            textPanelModeEnumY = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                            textPanelModeEnumX = DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Chooses between clearing and trimming by the mode of the focused box.
        /// </summary>
        private void BackSpaceButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                // A highlighted box is cleared in one press; its mode stays InFocus, because only
                // the text setter runs.
                case (DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        CalculatorText = "";
                        break;
                    }
                // When text is being appended, one press removes the last character (or two when
                // it ends in a dot) through RemoveSign.
                case (DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        RemoveSign();
                        break;
                    }
            }
        }

        /// <summary>
        /// Redraws the X box from sText_X and textPanelModeEnumX; the Y and Z methods below follow
        /// the same steps. The bitmap is cleared first, then the text is drawn at (1,1), and last
        /// the bitmap is assigned to the picture box.
        /// </summary>
        private void DrawTextLabel_X()
        {
            // The focused box gets TextBackGroundColor and the others the grey
            // TextNotChosenBackGroundColor, so the colour depends on textBoxFocues, not on the
            // mode.
            if (textBoxFocues == DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.XTextBox)
            {
                TextGraphics_X.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_X.Clear(TextNotChosenBackGroundColor);
            }

            // NotInFocus draws typed text on the plain background; InFocus adds the green inset
            // fill and uses white text.
            switch (textPanelModeEnumX)
            {
                case (DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        // An empty box shows a grey "0" as a placeholder, so it never looks blank.
                        if (sText_X.Length == 0)
                        {
                            TextGraphics_X.DrawString(
                              sText_X + "0" + GetMeasuringUnit(DeegreeArcMinuteArcseondToDeegreeForm.TextBoxToDraw.X),
                                TextFont,
                                TextDisplayedNotWrittenBrush,
                                1, 1
                                );
                        }
                        else
                        {
                            // The string is drawn twice at the same spot: first with the unit in
                            // grey, then the bare text over it with TextBrush. With
                            // GetMeasuringUnit returning String.Empty, both layers are the same
                            // text.
                            TextGraphics_X.DrawString(
                             sText_X + GetMeasuringUnit(DeegreeArcMinuteArcseondToDeegreeForm.TextBoxToDraw.X),
                               TextFont,
                               TextDisplayedNotWrittenBrush,
                               1, 1
                               );

                            // Drawn last, so the typed text lies on top of the grey layer.
                            TextGraphics_X.DrawString(
                             sText_X,
                               TextFont,
                               TextBrush,
                               1, 1
                               );
                        }
                        break;
                    }
                case (DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        // Leaves a 5-pixel border: for a 200 by 50 bitmap the fill covers 190 by
                        // 40 starting at (5,5).
                        TextGraphics_X.FillRectangle(
                            ChosenBackGroundBrush,
                            5,
                            5,
                            TextBitmap_X.Width - 10,
                            TextBitmap_X.Height - 10
                            );

                        // A placeholder "0" is added for empty text, and for one character when
                        // PlussMinusInText finds a sign in the focused box; so "-" alone is drawn
                        // as "-0".
                        if (sText_X.Length == 0 ||
                            (sText_X.Length == 1 && PlussMinusInText() == true))
                        {
                            TextGraphics_X.DrawString(
                                sText_X + "0" + GetMeasuringUnit(DeegreeArcMinuteArcseondToDeegreeForm.TextBoxToDraw.X),
                                TextFont,
                                ChosenTextBrush,
                                1, 1
                                );
                        }
                        else
                        {
                            TextGraphics_X.DrawString(
                                 sText_X + GetMeasuringUnit(DeegreeArcMinuteArcseondToDeegreeForm.TextBoxToDraw.X),
                                 TextFont,
                                 ChosenTextBrush,
                                 1, 1
                                 );

                            TextGraphics_X.DrawString(
                                sText_X,
                                TextFont,
                                ChosenTextBrush,
                                1, 1
                                );
                        }
                        break;
                    }
            }

            // Reassigning the image lets the picture box show the bitmap's new contents.
            TextPictureBox_X.Image = TextBitmap_X;
        }

        /// <summary>
        /// Same drawing as DrawTextLabel_X, applied to the Y box's text, mode and bitmap.
        /// </summary>
        private void DrawTextLabel_Y()
        {
            if (textBoxFocues == DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.YTextBox)
            {
                TextGraphics_Y.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_Y.Clear(TextNotChosenBackGroundColor);
            }

            switch (textPanelModeEnumY)
            {
                case (DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        if (sText_Y.Length == 0)
                        {
                            TextGraphics_Y.DrawString(
                                sText_Y + "0" + GetMeasuringUnit(DeegreeArcMinuteArcseondToDeegreeForm.TextBoxToDraw.Y),
                                   TextFont,
                                   TextDisplayedNotWrittenBrush,
                                   1, 1
                                   );
                        }
                        else
                        {
                            TextGraphics_Y.DrawString(
                                  sText_Y + GetMeasuringUnit(DeegreeArcMinuteArcseondToDeegreeForm.TextBoxToDraw.Y),
                                  TextFont,
                                  TextDisplayedNotWrittenBrush,
                                  1, 1
                                  );

                            TextGraphics_Y.DrawString(
                                sText_Y,
                                TextFont,
                                TextBrush,
                                1, 1
                                );
                        }
                        break;
                    }
                case (DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        TextGraphics_Y.FillRectangle(
                            ChosenBackGroundBrush,
                            5,
                            5,
                            TextBitmap_Y.Width - 10,
                            TextBitmap_Y.Height - 10
                            );

                        if (sText_Y.Length == 0 ||
                            (sText_Y.Length == 1 && PlussMinusInText() == true))
                        {
                            TextGraphics_Y.DrawString(
                               sText_Y + "0" + GetMeasuringUnit(DeegreeArcMinuteArcseondToDeegreeForm.TextBoxToDraw.Y),
                               TextFont,
                               ChosenTextBrush,
                               1, 1
                               );
                        }
                        else
                        {
                            TextGraphics_Y.DrawString(
                                sText_Y + GetMeasuringUnit(DeegreeArcMinuteArcseondToDeegreeForm.TextBoxToDraw.Y),
                                TextFont,
                                ChosenTextBrush,
                                1, 1
                                );

                            TextGraphics_Y.DrawString(
                              sText_Y,
                              TextFont,
                              ChosenTextBrush,
                              1, 1
                              );
                        }
                        break;
                    }
            }

            TextPictureBox_Y.Image = TextBitmap_Y;
        }

        /// <summary>
        /// Same drawing as DrawTextLabel_X, applied to the Z box's text, mode and bitmap.
        /// </summary>
        private void DrawTextLabel_Z()
        {
            if (textBoxFocues == DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.ZTextBox)
            {
                TextGraphics_Z.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_Z.Clear(TextNotChosenBackGroundColor);
            }

            switch (textPanelModeEnumZ)
            {
                case (DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        if (sText_Z.Length == 0)
                        {
                            TextGraphics_Z.DrawString(
                                sText_Z + "0" + GetMeasuringUnit(DeegreeArcMinuteArcseondToDeegreeForm.TextBoxToDraw.Z),
                                   TextFont,
                                   TextDisplayedNotWrittenBrush,
                                   1, 1
                                   );
                        }
                        else
                        {
                            TextGraphics_Z.DrawString(
                                 sText_Z + GetMeasuringUnit(DeegreeArcMinuteArcseondToDeegreeForm.TextBoxToDraw.Z),
                                 TextFont,
                                 TextDisplayedNotWrittenBrush,
                                 1, 1
                                 );

                            TextGraphics_Z.DrawString(
                                sText_Z,
                                TextFont,
                                TextBrush,
                                1, 1
                                );
                        }
                        break;
                    }
                case (DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        TextGraphics_Z.FillRectangle(
                            ChosenBackGroundBrush,
                            5,
                            5,
                            TextBitmap_Z.Width - 10,
                            TextBitmap_Z.Height - 10
                            );

                        if (sText_Z.Length == 0 ||
                            (sText_Z.Length == 1 && PlussMinusInText() == true))
                        {
                            TextGraphics_Z.DrawString(
                                sText_Z + "0" + GetMeasuringUnit(DeegreeArcMinuteArcseondToDeegreeForm.TextBoxToDraw.Z),
                                TextFont,
                                ChosenTextBrush,
                                1, 1
                                );
                        }
                        else
                        {
                            TextGraphics_Z.DrawString(
                              sText_Z + GetMeasuringUnit(DeegreeArcMinuteArcseondToDeegreeForm.TextBoxToDraw.Z),
                              TextFont,
                              ChosenTextBrush,
                              1, 1
                              );

                            TextGraphics_Z.DrawString(
                                sText_Z,
                                TextFont,
                                ChosenTextBrush,
                                1, 1
                                );
                        }
                        break;
                    }
            }

            TextPictureBox_Z.Image = TextBitmap_Z;
        }

        /// <summary>
        /// Returns String.Empty for every box, so the suffix appended in the draw methods adds no
        /// characters.
        /// </summary>
        private string GetMeasuringUnit(TextBoxToDraw textBoxToDrawEnumIncoming)
        {
            return String.Empty;
        }

        /// <summary>
        /// Returns true as soon as a ',' or '.' turns up anywhere in the string; an empty string
        /// gives false.
        /// </summary>
        internal bool CommaOrDotInText(string sIncoming)
        {
            bool bContainsCommaOrDot = false;

            for (int ni = 0; ni < sIncoming.Length; ni++)
            {
                // Each position is compared as a one-character substring, so a match at index 0
                // ends the scan at once.
                if (sIncoming.Substring(ni, 1) == "," ||
                    sIncoming.Substring(ni, 1) == ".")
                {
                    bContainsCommaOrDot = true;
                    break;
                }
            }

            return bContainsCommaOrDot;
        }

        /// <summary>
        /// Every digit handler follows the same pattern: a highlighted box is switched to appending
        /// and its text replaced by the digit, otherwise the digit is appended. For example, "12"
        /// in a NotInFocus box becomes "120".
        /// </summary>
        private void ZeroButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                // The mode is switched before the text is set, so the redraw triggered by the
                // setter already shows the box without the green fill.
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnum = ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        CalculatorText = "0";
                        break;
                    }
                // OKToWrite always returns true, so every digit press is appended.
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        if (OKToWrite() == true)
                        {
                            CalculatorText += "0";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets a leading minus on the focused box's text; when the box is highlighted, the text is
        /// replaced by a lone "-".
        /// </summary>
        private void MinusButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        // Any sign found anywhere makes the code swap the character at index 0 for
                        // "-": "+12" becomes "-12", and "-12" stays "-12".
                        if (PlussMinusInText() == true)
                        {
                            string sNew = "-";

                            // Copies every character after the first, dropping the old sign.
                            for (int ni = 1; ni < CalculatorText.Length; ni++)
                            {
                                sNew += CalculatorText.Substring(ni, 1);
                            }

                            CalculatorText = sNew;
                        }
                        else
                        {
                            // Without a sign, a minus is put in front: "12" becomes "-12", and ""
                            // becomes "-".
                            CalculatorText = "-" + CalculatorText;
                        }
                        break;
                    }
                // A highlighted box is switched to appending and starts over with just "-", which
                // the draw methods show as "-0".
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnum = ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        CalculatorText = "-";
                        break;
                    }
            }
        }

        /// <summary>
        /// Removes a leading sign rather than adding "+", so positive values are stored unsigned.
        /// </summary>
        private void PlussButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        if (PlussMinusInText() == true)
                        {
                            string sNew = "";

                            // Dropping index 0 takes off the sign: "-12" becomes "12".
                            for (int ni = 1; ni < CalculatorText.Length; ni++)
                            {
                                sNew += CalculatorText.Substring(ni, 1);
                            }

                            CalculatorText = sNew;
                        }
                        else
                        {
                            // Assigns the text back to itself, which still runs the setter and
                            // redraws the focused box; the text does not change.
                            CalculatorText = CalculatorText ?? "";
                        }
                        break;
                    }
                // A highlighted box is switched to appending and cleared, leaving an empty box.
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnum = ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        CalculatorText = "";
                        break;
                    }
            }
        }

        /// <summary>
        /// Same pattern as the zero handler, with "9"; the eight, seven, six, five, four, three,
        /// two and one handlers below differ only in the digit.
        /// </summary>
        private void NineButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnum = ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        CalculatorText = "9";
                        break;
                    }
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        if (OKToWrite() == true)
                        {
                            CalculatorText += "9";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Replaces a highlighted box's text with "8", otherwise appends "8".
        /// </summary>
        private void EightButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnum = ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        CalculatorText = "8";
                        break;
                    }
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        if (OKToWrite() == true)
                        {
                            CalculatorText += "8";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Replaces a highlighted box's text with "7", otherwise appends "7".
        /// </summary>
        private void SevenButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnum = ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        CalculatorText = "7";
                        break;
                    }
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        if (OKToWrite() == true)
                        {
                            CalculatorText += "7";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Replaces a highlighted box's text with "6", otherwise appends "6".
        /// </summary>
        private void SixButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnum = ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        CalculatorText = "6";
                        break;
                    }
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        if (OKToWrite() == true)
                        {
                            CalculatorText += "6";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Replaces a highlighted box's text with "5", otherwise appends "5".
        /// </summary>
        private void FiveButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnum = ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        CalculatorText = "5";
                        break;
                    }
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        if (OKToWrite() == true)
                        {
                            CalculatorText += "5";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Replaces a highlighted box's text with "4", otherwise appends "4".
        /// </summary>
        private void FourButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnum = ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        CalculatorText = "4";
                        break;
                    }
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        if (OKToWrite() == true)
                        {
                            CalculatorText += "4";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Replaces a highlighted box's text with "3", otherwise appends "3".
        /// </summary>
        private void ThreeButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnum = ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        CalculatorText = "3";
                        break;
                    }
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        if (OKToWrite() == true)
                        {
                            CalculatorText += "3";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Replaces a highlighted box's text with "2", otherwise appends "2".
        /// </summary>
        private void TwoButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnum = ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        CalculatorText = "2";
                        break;
                    }
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        if (OKToWrite() == true)
                        {
                            CalculatorText += "2";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Replaces a highlighted box's text with "1", otherwise appends "1".
        /// </summary>
        private void OneButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        textPanelModeEnum = ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        CalculatorText = "1";
                        break;
                    }
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        if (OKToWrite() == true)
                        {
                            CalculatorText += "1";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// The comma button writes a "." into the stored text, not a ",".
        /// </summary>
        private void CommaButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.InFocus):
                    {
                        // A highlighted box starts over as "0.", so the text always has a digit
                        // before the point.
                        textPanelModeEnum = ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;
                        CalculatorText = "0.";
                        break;
                    }
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus):
                    {
                        // Appends "." every time, since OKToWrite returns true; a second press
                        // gives text such as "1..".
                        if (OKToWrite() == true)
                        {
                            CalculatorText += ".";
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Trims the end of the focused box's text and leaves the box in append mode; empty text is
        /// left unchanged.
        /// </summary>
        internal void RemoveSign()
        {
            // The mode is set first so that the redraws caused by the text changes below already
            // show the box as not highlighted.
            textPanelModeEnum = ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextPanelMode.NotInFocus;

            if (CalculatorText.Length > 0)
            {
                // A trailing dot is removed together with the character before it: "12." becomes
                // "1", and "0." becomes "".
                if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ".")
                {
                    // A lone "." has no character before it, so only that one character is
                    // removed.
                    if (CalculatorText.Length >= 2)
                    {
                        CalculatorText = CalculatorText.Remove(CalculatorText.Length - 2, 2);
                    }
                    else
                    {
                        CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
                    }
                }
                else
                {
                    // Otherwise one character is removed: "-5" becomes "-", and "7" becomes "".
                    CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
                }
            }
        }

        /// <summary>
        /// Acts as the gate every digit and comma handler checks before appending; it returns true
        /// in every case.
        /// </summary>
        private bool OKToWrite()
        {
            return true;
        }

        /// <summary>
        /// Reports whether the focused box's text has a '+' or '-' at any position, not only at the
        /// start; empty text gives false.
        /// </summary>
        internal bool PlussMinusInText()
        {
            bool bPlussMinusInText = false;

            // The check follows textBoxFocues, so the draw methods for the other boxes also read
            // the focused box's sign.
            switch (textBoxFocues)
            {
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.XTextBox):
                    {
                        for (int ni = 0; ni < sText_X.Length; ni++)
                        {
                            if (sText_X.Substring(ni, 1) == "+" ||
                                sText_X.Substring(ni, 1) == "-")
                            {
                                bPlussMinusInText = true;
                                break;
                            }
                        }
                        break;
                    }
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.YTextBox):
                    {
                        for (int ni = 0; ni < sText_Y.Length; ni++)
                        {
                            if (sText_Y.Substring(ni, 1) == "+" ||
                                sText_Y.Substring(ni, 1) == "-")
                            {
                                bPlussMinusInText = true;
                                break;
                            }
                        }
                        break;
                    }
                case (ZalriVia.MainMenu.DeegreeArcMinuteArcseondToDeegreeForm.TextBoxFocus.ZTextBox):
                    {
                        for (int ni = 0; ni < sText_Z.Length; ni++)
                        {
                            if (sText_Z.Substring(ni, 1) == "+" ||
                                sText_Z.Substring(ni, 1) == "-")
                            {
                                bPlussMinusInText = true;
                                break;
                            }
                        }
                        break;
                    }
            }

            return bPlussMinusInText;
        }

        /// <summary>
        /// Frees this form's own resources, then the form picture box inherited from the base
        /// class.
        /// </summary>
        public override void DisposeAndClose()
        {
            // ToDispose runs first so the handlers are removed before the controls they belong to
            // are disposed.
            ToDispose();

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
        }

        /// <summary>
        /// Removes the MouseUp and Pressed handlers from the controls that exist, then disposes
        /// brushes, Graphics objects, bitmaps, picture boxes and buttons; each step checks for null
        /// so it can run after a partial setup.
        /// </summary>
        internal void ToDispose()
        {
            // Unsubscribing before Dispose stops a late event from reaching a handler whose
            // bitmaps are already freed.
            if (TextPictureBox_X != null)
                TextPictureBox_X.MouseUp -= TextPictureBox_X_MouseUp;

            if (TextPictureBox_Y != null)
                TextPictureBox_Y.MouseUp -= TextPictureBox_Y_MouseUp;

            if (TextPictureBox_Z != null)
                TextPictureBox_Z.MouseUp -= TextPictureBox_Z_MouseUp;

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

            if (CommaButton != null)
                CommaButton.Pressed -= CommaButton_Pressed;

            if (BackSpaceButton != null)
                BackSpaceButton.Pressed -= BackSpaceButton_Pressed;


            // Each Graphics is disposed before its Bitmap, and the Bitmap before the PictureBox
            // that displays it, in the same X, Y, Z order as setup.
            if (ChosenBackGroundBrush != null) ChosenBackGroundBrush.Dispose();
            if (ChosenTextBrush != null) ChosenTextBrush.Dispose();
            if (CalculatorButton != null) CalculatorButton.Dispose();
            if (TextGraphics_X != null) TextGraphics_X.Dispose();
            if (TextBitmap_X != null) TextBitmap_X.Dispose();
            if (TextPictureBox_X != null) TextPictureBox_X.Dispose();
            if (TextGraphics_Y != null) TextGraphics_Y.Dispose();
            if (TextBitmap_Y != null) TextBitmap_Y.Dispose();
            if (TextPictureBox_Y != null) TextPictureBox_Y.Dispose();
            if (TextGraphics_Z != null) TextGraphics_Z.Dispose();
            if (TextBitmap_Z != null) TextBitmap_Z.Dispose();
            if (TextPictureBox_Z != null) TextPictureBox_Z.Dispose();
            if (TextBrush != null) TextBrush.Dispose();
            if (TextDisplayedNotWrittenBrush != null) TextDisplayedNotWrittenBrush.Dispose();
            if (OneButton != null) OneButton.Dispose();
            if (TwoButton != null) TwoButton.Dispose();
            if (ThreeButton != null) ThreeButton.Dispose();
            if (FourButton != null) FourButton.Dispose();
            if (FiveButton != null) FiveButton.Dispose();
            if (SixButton != null) SixButton.Dispose();
            if (SevenButton != null) SevenButton.Dispose();
            if (EightButton != null) EightButton.Dispose();
            if (NineButton != null) NineButton.Dispose();
            if (ZeroButton != null) ZeroButton.Dispose();
            if (CommaButton != null) CommaButton.Dispose();
            if (BackSpaceButton != null) BackSpaceButton.Dispose();
        }

        /// <summary>
        /// InFocus (0) means the next key replaces the box's text, shown with a green fill;
        /// NotInFocus (1) means keys append. Being 0, InFocus is the starting value of every mode
        /// field.
        /// </summary>
        [System.Reflection.Obfuscation(ApplyToMembers = true, Feature = "renaming")]
        internal enum TextPanelMode
        {
            InFocus = 0,
            NotInFocus = 1
        }

        /// <summary>
        /// Names the box that receives keypad input; XTextBox (0) is the starting value of
        /// textBoxFocues.
        /// </summary>
        [System.Reflection.Obfuscation(ApplyToMembers = true, Feature = "renaming")]
        internal enum TextBoxFocus
        {
            XTextBox = 0,
            YTextBox = 1,
            ZTextBox = 2
        }

        /// <summary>
        /// Passed only to GetMeasuringUnit, to say which box's suffix is wanted.
        /// </summary>
        private enum TextBoxToDraw
        {
            X = 0,
            Y = 1,
            Z = 2
        }
    }

}
