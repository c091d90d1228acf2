/*
 * Provides an on-screen keypad form for entering up to three numbers into fields it draws itself:
 * north, east and Z, or a profile number, or a direction and a grade. Each field keeps its text in
 * a public string, renders into its own Bitmap through a Graphics object, and shows that bitmap in
 * a PictureBox. The CalculatorText property sends reads and writes to whichever field
 * textBoxFocues names, and redraws that field on every write. Keypad handlers read
 * textPanelModeEnum for the focused field: InFocus means the next key replaces the whole value,
 * and NotInFocus means the key edits the end of it. SetSettingsTextBoxes must run before any
 * drawing, because it creates the font, brushes, bitmaps and picture boxes the draw methods use.
 * SetSettingsCalculatorButtons wires the keys, and ToDispose unhooks and releases them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Forms.Calculators
{
	/// <summary>
	/// Keypad form that draws on the inherited mainMenuForm, Graphics_ZalriViaForm,
	/// Bitmap_ZalriViaForm and PictureBox_ZalriViaForm. DrawTextBoxes reads coordinateCalcMode and
	/// sHeading on every call, so set both before calling it.
	/// </summary>
	public class CoordinateCalculatorForm : ProjectSetupForm
	{

        #region Variable Declaration

        /// <summary>
        /// Raw typed text of the X field. CalculatorText_X and CalculatorText write here and then
        /// redraw. Writing this public field directly changes the value but leaves the bitmap stale
        /// until the next DrawTextLabel_X or DrawTextBoxes.
        /// </summary>
        public string sText_X = "";
        /// <summary>
        /// Same role for the Y field, which holds east, or the grade in DirectionAndGrade mode.
        /// </summary>
        public string sText_Y = "";
        /// <summary>
        /// Same role for the Z field, which is visible only in RegCoordinate and OnlyZ modes.
        /// </summary>
        public string sText_Z = "";
	    /// <summary>
	    /// Heading text handed to DrawToDoCoordinateCalculatorText on every DrawTextBoxes call. If
	    /// it is never assigned, it is passed as null.
	    /// </summary>
	    public string sHeading;
	    
        /// <summary>
        /// Layout modes held in coordinateCalcMode. The mode decides which of the three fields are
        /// shown, where they are placed, which captions are drawn and which unit GetMeasuringUnit
        /// appends.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum CoordinateCalcFormMode
	    {
	        /// <summary>
	        /// North, east and Z fields are all shown, each with the length unit.
	        /// </summary>
	        RegCoordinate,
            /// <summary>
            /// North and east are shown and Z is hidden.
            /// </summary>
            OnlyXY,
            /// <summary>
            /// Only Z is shown. DrawTextBoxes also moves focus to Z so that the keys edit it.
            /// </summary>
            OnlyZ,
	        /// <summary>
	        /// Only the X field is shown, at the profile position, with no unit.
	        /// </summary>
	        ProfileNumber,
	        /// <summary>
	        /// X holds a direction with a degree suffix and Y a grade with a percent suffix; Z is
	        /// hidden.
	        /// </summary>
	        DirectionAndGrade
	    }

        /// <summary>
        /// Per-field selection state. InFocus draws the value on a filled inner rectangle, and the
        /// next digit, sign or comma key replaces the whole value. NotInFocus makes keys append to
        /// the text or trim its end.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TextPanelMode
        {
            InFocus,
            NotInFocus
        }

        /// <summary>
        /// One selection state per field. The textPanelModeEnum setter and each MouseUp handler
        /// leave at most one of them InFocus at a time.
        /// </summary>
        public TextPanelMode textPanelModeEnumX = TextPanelMode.NotInFocus;
        public TextPanelMode textPanelModeEnumY = TextPanelMode.NotInFocus;
        public TextPanelMode textPanelModeEnumZ = TextPanelMode.NotInFocus;

        /// <summary>
        /// Selection state of the field named by textBoxFocues. Reading returns that field's state.
        /// Writing sets it and forces the other two to NotInFocus, but redraws nothing. The digit,
        /// sign and comma handlers therefore assign CalculatorText right after, and its setter
        /// redraws the focused field.
        /// </summary>
        public TextPanelMode textPanelModeEnum
        {
            get
            {
                switch (textBoxFocues)
                {
                    case TextBoxFocus.XTextBox:
                        return (textPanelModeEnumX);
                    case TextBoxFocus.YTextBox:
                        return (textPanelModeEnumY);
                    case TextBoxFocus.ZTextBox:
                        return (textPanelModeEnumZ);
                    default:
                        return (TextPanelMode.NotInFocus);
                }
            }
            set
            {
                switch (textBoxFocues)
                {
                    case TextBoxFocus.XTextBox:
                        {
                            textPanelModeEnumX = value;
                            textPanelModeEnumY = TextPanelMode.NotInFocus;
                            textPanelModeEnumZ = TextPanelMode.NotInFocus;
                            break;
                        }
                    case TextBoxFocus.YTextBox:
                        {
                            textPanelModeEnumY = value;
                            textPanelModeEnumX = TextPanelMode.NotInFocus;
                            textPanelModeEnumZ = TextPanelMode.NotInFocus;
                            break;
                        }
                    case TextBoxFocus.ZTextBox:
                        {
                            textPanelModeEnumZ = value;
                            textPanelModeEnumY = TextPanelMode.NotInFocus;
                            textPanelModeEnumX = TextPanelMode.NotInFocus;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Which field the keypad edits. CalculatorText and PlussMinusInText switch on it, and each
        /// draw method uses it to pick the focused or unfocused background colour.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum TextBoxFocus
        {
            XTextBox,
            YTextBox,
            ZTextBox
        }
        /// <summary>
        /// Tells GetMeasuringUnit which field is being drawn, because in DirectionAndGrade mode X
        /// and Y carry different units.
        /// </summary>
        private enum TextBoxToDraw
        {
            X,
            Y,
            Z
        }

        /// <summary>
        /// Read by DrawTextBoxes for layout and by GetMeasuringUnit for suffixes. A change shows
        /// only at the next DrawTextBoxes call or the next label redraw.
        /// </summary>
        public CoordinateCalcFormMode coordinateCalcMode = CoordinateCalcFormMode.RegCoordinate;
        /// <summary>
        /// Fills the inner rectangle of a field whose state is InFocus. It is created in
        /// SetSettingsTextBoxes and disposed in ToDispose.
        /// </summary>
        private Brush ChosenBackGroundBrush;
        /// <summary>
        /// Text brush used on top of that filled rectangle.
        /// </summary>
        private Brush ChosenTextBrush;
        /// <summary>
        /// Clear colour for the two fields without focus. The focused field is cleared with
        /// TextBackGroundColor instead.
        /// </summary>
        private Color TextNotChosenBackGroundColor = ColorDP.ZalriViaGrey;
        /// <summary>
        /// Disposed in Dispose(bool) when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region buttons and TextBoxes

        /// <summary>
        /// Focused field, XTextBox at start. The MouseUp handlers change it, and DrawTextBoxes
        /// forces ZTextBox in OnlyZ mode.
        /// </summary>
        public TextBoxFocus textBoxFocues = TextBoxFocus.XTextBox;

        // The textbox
        public PictureBoxButton CalculatorButton;
        /// <summary>
        /// Drawing surface over TextBitmap_X. Each DrawTextLabel_X call clears and fully redraws
        /// it, then hands the bitmap to TextPictureBox_X. The Graphics, Bitmap and PictureBox for
        /// each field are created together by InitializeCoordinateCalculator.
        /// </summary>
        private Graphics TextGraphics_X;
        private Bitmap TextBitmap_X;
        private PictureBox TextPictureBox_X;

        /// <summary>
        /// Same trio of Graphics, Bitmap and PictureBox for the Y field.
        /// </summary>
        private Graphics TextGraphics_Y;
        private Bitmap TextBitmap_Y;
        private PictureBox TextPictureBox_Y;

        /// <summary>
        /// Same trio for the Z field.
        /// </summary>
        private Graphics TextGraphics_Z;
        private Bitmap TextBitmap_Z;
        private PictureBox TextPictureBox_Z;
        /// <summary>
        /// Brush for the characters the user typed while the field is not selected.
        /// </summary>
        private Brush TextBrush;
        /// <summary>
        /// Clear colour of the focused field, taken from graphicParameters.
        /// </summary>
        private Color TextBackGroundColor;
        /// <summary>
        /// Font shared by all three fields, scaled to the screen once in SetSettingsTextBoxes.
        /// </summary>
        private Font TextFont;
        /// <summary>
        /// Brush for the formatted value and unit drawn under the typed text. When a field is
        /// empty, this brush draws the placeholder value.
        /// </summary>
        private Brush TextDisplayedNotWrittenBrush;

        // All the other buttons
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
        /// The two sign keys are created with true as the second argument and with their own
        /// Coordinate button types, unlike the digit keys.
        /// </summary>
        private PictureBoxButton PlussButton;
        private PictureBoxButton MinusButton;
        private PictureBoxButton CommaButton;
        private PictureBoxButton BackSpaceButton;
        #endregion

        #region Get/Sets properties

        /// <summary>
        /// Text of the focused field. The getter returns that field's string. The setter stores the
        /// value and redraws only that field's bitmap; the other two bitmaps and the form surface
        /// are left as they were.
        /// </summary>
        public string CalculatorText
        {
            get
            {
                switch (textBoxFocues)
                {
                    case TextBoxFocus.XTextBox:
                        return (CalculatorText_X);
                    case TextBoxFocus.YTextBox:
                        return (CalculatorText_Y);
                    case TextBoxFocus.ZTextBox:
                        return (CalculatorText_Z);
                    default:
                        return "";
                }
            }
            set
            {
                switch (textBoxFocues)
                {
                    case TextBoxFocus.XTextBox:
                        {
                            sText_X = value;
                            DrawTextLabel_X();
                            break;
                        }
                    case TextBoxFocus.YTextBox:
                        {
                            sText_Y = value;
                            DrawTextLabel_Y();
                            break;
                        }
                    case TextBoxFocus.ZTextBox:
                        {
                            sText_Z = value;
                            DrawTextLabel_Z();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Sets the X text and redraws its bitmap whichever field has focus, so outside code can
        /// fill any field directly.
        /// </summary>
        public string CalculatorText_X
        {
            get
            {
                return (sText_X);
            }
            set
            {
                sText_X = value;
                DrawTextLabel_X();
            }
        }

        /// <summary>
        /// Same as CalculatorText_X, for the Y field.
        /// </summary>
        public string CalculatorText_Y
        {
            get
            {
                return (sText_Y);
            }
            set
            {
                sText_Y = value;
                DrawTextLabel_Y();
            }
        }

        /// <summary>
        /// Same as CalculatorText_X, for the Z field.
        /// </summary>
        public string CalculatorText_Z
        {
            get
            {
                return (sText_Z);
            }
            set
            {
                sText_Z = value;
                DrawTextLabel_Z();
            }
        }

        /// <summary>
        /// Rebuilds the whole form picture. It stretches the stored background over the form
        /// bitmap, which wipes earlier captions, and redraws the three field bitmaps and the
        /// heading. Then, per mode, it places the fields, draws their captions and sets their
        /// visibility, and finally refreshes the form picture box. Call it after any change to
        /// coordinateCalcMode, sHeading, focus or selection.
        /// </summary>
        public void DrawTextBoxes()
        {
            // The source rectangle is the whole background bitmap and the destination is the whole
            // form bitmap, so a background of another size is stretched to fit.
            Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height),
                new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
            DrawTextLabel_X();
            DrawTextLabel_Y();
            DrawTextLabel_Z();
            // The heading is drawn after the background copy, so it sits on a clean surface each
            // time.
            mainMenuForm.gmc.drawStringMet.DrawToDoCoordinateCalculatorText(sHeading, Graphics_ZalriViaForm);
            #region Sets the Position of the label and the TextPictureBoxs

            // Repaints the field boxes now. Their position and visibility for the current mode are
            // set in the switch below.
            TextPictureBox_X.Refresh();
            TextPictureBox_Y.Refresh();
            TextPictureBox_Z.Refresh();
            switch (coordinateCalcMode)
            {
                // All three fields go to the coordinate positions, with north, east and Z
                // captions.
                case CoordinateCalcFormMode.RegCoordinate:
                    SetCoordinatePictureBoxPos();
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.Project_North,
                                                                  Graphics_ZalriViaForm,
                                                                  mainMenuForm.graphicParameters.Coordinate_X_Point);
                    TextPictureBox_X.Visible = true;
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.Project_East,
                        Graphics_ZalriViaForm,
                        mainMenuForm.graphicParameters.Coordinate_Y_Point);
                    TextPictureBox_Y.Visible = true;

                    // The Z caption text comes from GetZAxisProperly rather than from
                    // allTextStrings, unlike the north and east captions.
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(),
                        Graphics_ZalriViaForm,
                        mainMenuForm.graphicParameters.Coordinate_Z_Point);
                    TextPictureBox_Z.Visible = true;
                    break;
                // Same placement as RegCoordinate, but Z is hidden and its caption is not drawn.
                case CoordinateCalcFormMode.OnlyXY:
                    SetCoordinatePictureBoxPos();
                   
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.Project_North,
                                                                  Graphics_ZalriViaForm,
                                                                  mainMenuForm.graphicParameters.Coordinate_X_Point);
                    TextPictureBox_X.Visible = true;
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.Project_East,
                        Graphics_ZalriViaForm,
                        mainMenuForm.graphicParameters.Coordinate_Y_Point);
                    TextPictureBox_Y.Visible = true;
                    TextPictureBox_Z.Visible = false;
                    break;
                // Only Z is shown. Forcing Z focus makes CalculatorText and every keypad handler
                // target Z while X and Y are hidden.
                case CoordinateCalcFormMode.OnlyZ:
                    SetCoordinatePictureBoxPos();
                    TextPictureBox_X.Visible = false;
                    TextPictureBox_Y.Visible = false;
                    textBoxFocues = TextBoxFocus.ZTextBox;
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.gmc.getStringsMethods.GetZAxisProperly(),
                        Graphics_ZalriViaForm,
                        mainMenuForm.graphicParameters.Coordinate_Z_Point);
                    TextPictureBox_Z.Visible = true;
                    break;
                // Only X is shown, moved to the profile position. Focus is left unchanged, so the
                // keys reach X only while textBoxFocues is XTextBox.
                case CoordinateCalcFormMode.ProfileNumber:
                    TextPictureBox_X.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Profile_X_Constratins.X,
                                                                                 mainMenuForm.graphicParameters.Profile_X_Constratins.Y), false);
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.Project_ProfileNumber,
                        Graphics_ZalriViaForm,
                        mainMenuForm.graphicParameters.Profile_X_Point);
                    TextPictureBox_X.Visible = true;
                    TextPictureBox_Y.Visible = false;
                    TextPictureBox_Z.Visible = false;
                    break;
                // X is moved to the profile position for the heading and Y to the grade position.
                // Z keeps its last position and is hidden.
                case CoordinateCalcFormMode.DirectionAndGrade:
                    TextPictureBox_X.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Profile_X_Constratins.X,
                                                                mainMenuForm.graphicParameters.Profile_X_Constratins.Y), false);
                    TextPictureBox_Y.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Grade_Constratins.X,
                                                                mainMenuForm.graphicParameters.Grade_Constratins.Y), false);
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.Project_Heading,
                        Graphics_ZalriViaForm,
                        mainMenuForm.graphicParameters.Profile_X_Point);
                    TextPictureBox_X.Visible = true;
                    mainMenuForm.gmc.drawStringMet.DrawHeadingCoorForm(mainMenuForm.allTextStrings.Digging_GradeZValue,
                        Graphics_ZalriViaForm,
                        mainMenuForm.graphicParameters.Grade_Point);
                    TextPictureBox_Y.Visible = true;
                    TextPictureBox_Z.Visible = false;
                    break;
            }
            // Repaints the form surface so the background and headings drawn on
            // Graphics_ZalriViaForm become visible.
            PictureBox_ZalriViaForm.Refresh();
            #endregion
        }

        /// <summary>
        /// Moves all three boxes back to the coordinate positions, scaled to the screen.
        /// ProfileNumber and DirectionAndGrade move X and Y elsewhere, so each coordinate mode
        /// calls this every time it draws.
        /// </summary>
        private void SetCoordinatePictureBoxPos()
        {
            TextPictureBox_X.Location =
                SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Coordinate_X_Constratins.X,
                                                     mainMenuForm.graphicParameters.Coordinate_X_Constratins.Y), false);
            TextPictureBox_Y.Location =
                SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Coordinate_Y_Constratins.X,
                                                     mainMenuForm.graphicParameters.Coordinate_Y_Constratins.Y), false);
            TextPictureBox_Z.Location =
                SizeAndLocationClass.AdjustToScreenSize(new Point(mainMenuForm.graphicParameters.Coordinate_Z_Constratins.X,
                                                     mainMenuForm.graphicParameters.Coordinate_Z_Constratins.Y), false);
        }

        /// <summary>
        /// Sets up the three fields and must run before any drawing. Order matters: the font and
        /// brushes are made first, then the three Graphics, Bitmap and PictureBox sets come back
        /// through out parameters. DrawTextBoxes then uses all of them, and only after that are the
        /// click handlers attached.
        /// </summary>
        public void SetSettingsTextBoxes()
        {
            // Key that opens PlussMinusCalculatorForm for this form.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += CalculatorButton_Pressed;

            // One scaled font serves all fields; a string wider than the bitmap is clipped at its
            // edge.
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_24f);
            TextBrush = new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.CalculatorTextBoxForeColor);
            TextBackGroundColor = mainMenuForm.graphicParameters.CalculatorTextBoxBackColor;
            TextDisplayedNotWrittenBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(162, 162, 162));
            ChosenTextBrush = new System.Drawing.SolidBrush(ColorDP.ZalriViaWhite);
            ChosenBackGroundBrush = new System.Drawing.SolidBrush(ColorDP.ZalriViaGreen);
            #region inits Pictures and Bitmaps

            // Each call fills the three out parameters for one field, using the constraint given.
            // All three fields start at the coordinate constraints, and DrawTextBoxes moves them
            // per mode.
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(
                out TextGraphics_X,
                this,
                out TextBitmap_X,
                out TextPictureBox_X,
                mainMenuForm.graphicParameters.Coordinate_X_Constratins);
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(
                out TextGraphics_Y,
                this,
                out TextBitmap_Y,
                out TextPictureBox_Y,
                mainMenuForm.graphicParameters.Coordinate_Y_Constratins);
            mainMenuForm.gmc.graphBitmapMet.InitializeCoordinateCalculator(
                out TextGraphics_Z,
                this,
                out TextBitmap_Z,
                out TextPictureBox_Z,
                mainMenuForm.graphicParameters.Coordinate_Z_Constratins);
            #endregion
            // First full draw, which needs every object created above.
            DrawTextBoxes();
            #region SetEvents

            // Handlers are attached last, after the picture boxes exist.
            TextPictureBox_X.MouseUp += TextPictureBox_X_MouseUp;
            TextPictureBox_Y.MouseUp += TextPictureBox_Y_MouseUp;
            TextPictureBox_Z.MouseUp += TextPictureBox_Z_MouseUp;
            #endregion
        }

        /// <summary>
        /// Disables this form and shows a PlussMinusCalculatorForm that receives this form, marked
        /// as a Coordinate value type.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            PlussMinusCalculatorForm cp = new PlussMinusCalculatorForm(mainMenuForm, this, false, PlussMinusCalculatorForm.TypeOfValue.Coordinate);
            cp.Visible = true;
            cp.Activate();
        }

        /// <summary>
        /// Click on the Z box. It gives Z focus and toggles Z's selection, so the first click on an
        /// unselected field selects it and a second click deselects it while keeping focus. The
        /// other two fields are deselected, then everything is redrawn.
        /// </summary>
        private void TextPictureBox_Z_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = TextBoxFocus.ZTextBox;
            switch (textPanelModeEnumZ)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnumZ = TextPanelMode.NotInFocus;
                    break;
                case TextPanelMode.NotInFocus:
                    textPanelModeEnumZ = TextPanelMode.InFocus;
                    break;
            }
            textPanelModeEnumY = TextPanelMode.NotInFocus;
            textPanelModeEnumX = TextPanelMode.NotInFocus;
            // A full redraw is needed because focus may have moved, which changes the background
            // colour of two fields.
            DrawTextBoxes();
        }

        /// <summary>
        /// Same as the Z handler, for the Y field.
        /// </summary>
        private void TextPictureBox_Y_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = TextBoxFocus.YTextBox;
            switch (textPanelModeEnumY)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnumY = TextPanelMode.NotInFocus;
                    break;
                case TextPanelMode.NotInFocus:
                    textPanelModeEnumY = TextPanelMode.InFocus;
                    break;
            }
            textPanelModeEnumX = TextPanelMode.NotInFocus;
            textPanelModeEnumZ = TextPanelMode.NotInFocus;
            DrawTextBoxes();
        }

        /// <summary>
        /// Same as the Z handler, for the X field.
        /// </summary>
        private void TextPictureBox_X_MouseUp(object sender, MouseEventArgs e)
        {
            textBoxFocues = TextBoxFocus.XTextBox;
            switch (textPanelModeEnumX)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnumX = TextPanelMode.NotInFocus;
                    break;
                case TextPanelMode.NotInFocus:
                    textPanelModeEnumX = TextPanelMode.InFocus;
                    break;
            }
            textPanelModeEnumY = TextPanelMode.NotInFocus;
            textPanelModeEnumZ = TextPanelMode.NotInFocus;
            DrawTextBoxes();
        }

        /// <summary>
        /// Creates the fourteen keypad buttons on this form and hooks each Pressed event to its
        /// handler. Every digit key, and the comma and backspace keys, pass false as the second
        /// argument.
        /// </summary>
        public void SetSettingsCalculatorButtons()
        {
            OneButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.One);
            OneButton.Pressed += OneButton_Pressed;
            TwoButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Two);
            TwoButton.Pressed += TwoButton_Pressed;
            ThreeButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Three);
            ThreeButton.Pressed += ThreeButton_Pressed;
            FourButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Four);
            FourButton.Pressed += FourButton_Pressed;
            FiveButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Five);
            FiveButton.Pressed += FiveButton_Pressed;
            SixButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Six);
            SixButton.Pressed += SixButton_Pressed;
            SevenButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Seven);
            SevenButton.Pressed += SevenButton_Pressed;
            EightButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Eight);
            EightButton.Pressed += EightButton_Pressed;
            NineButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Nine);
            NineButton.Pressed += NineButton_Pressed;
            ZeroButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Zero);
            ZeroButton.Pressed += ZeroButton_Pressed;
            CommaButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.Comma);
            CommaButton.Pressed += CommaButton_Pressed;
            PlussButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, true, ButtonSettingsMethods.CalculatorButtonType.PlussCoordinate);
            PlussButton.Pressed += PlussButton_Pressed;
            MinusButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, true, ButtonSettingsMethods.CalculatorButtonType.MinusCoordinate);
            MinusButton.Pressed += MinusButton_Pressed;
            BackSpaceButton = mainMenuForm.gmc.buttonMet.CalculatorButton(this, false, ButtonSettingsMethods.CalculatorButtonType.BackSpace);
            BackSpaceButton.Pressed += BackSpaceButton_Pressed;
        }

        /// <summary>
        /// Backspace. With the value selected, it clears the value and the state stays InFocus, so
        /// the next key still replaces. Otherwise RemoveSign trims the end.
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
        /// Renders the X field into TextBitmap_X and shows it in TextPictureBox_X. The background
        /// is TextBackGroundColor when X has focus, else TextNotChosenBackGroundColor. When
        /// selected, a rectangle inset 5 px on each side is filled; for example, a 200×50 bitmap
        /// gets a 190×40 rectangle at (5,5).
        /// </summary>
        private void DrawTextLabel_X()
        {
            if (textBoxFocues == TextBoxFocus.XTextBox)
            {
                TextGraphics_X.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_X.Clear(TextNotChosenBackGroundColor);
            }
            switch (textPanelModeEnumX)
            {
                case TextPanelMode.InFocus:
                    TextGraphics_X.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_X.Width - 10, TextBitmap_X.Height - 10);
                    // Empty text or a lone sign gets "0" appended before formatting, so "-" is
                    // passed as "-0" and "" as "0". The sign test checks the focused field's text.
                    if (sText_X.Length == 0 || (sText_X.Length == 1 && PlussMinusInText()))
                    {
                        TextGraphics_X.DrawString(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText_X + "0", 3) + GetMeasuringUnit(TextBoxToDraw.X), TextFont, ChosenTextBrush, 1, 1);
                    }
                    else
                    {
                        // The formatted value and unit are drawn first, then the raw text at the
                        // same origin on top, so where the two begin with the same characters the
                        // raw text covers them.
                        TextGraphics_X.DrawString(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText_X, 3) + GetMeasuringUnit(TextBoxToDraw.X), TextFont, ChosenTextBrush, 1, 1);
                        TextGraphics_X.DrawString(sText_X, TextFont, ChosenTextBrush, 1, 1);
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    // Unselected. The formatted value and unit are drawn in
                    // TextDisplayedNotWrittenBrush, then the typed text is drawn over them in
                    // TextBrush, so the typed characters stand out from the rest. Empty text is
                    // formatted as "0".
                    if (sText_X.Length == 0)
                    {
                        TextGraphics_X.DrawString(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText_X + "0", 3) + GetMeasuringUnit(TextBoxToDraw.X), TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                    }
                    else
                    {
                        TextGraphics_X.DrawString(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText_X, 3) + GetMeasuringUnit(TextBoxToDraw.X), TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                        TextGraphics_X.DrawString(sText_X, TextFont, TextBrush, 1, 1);
                    }
                    break;
            }
            // The picture box shows whatever bitmap was last drawn here.
            TextPictureBox_X.Image = TextBitmap_X;
        }

        /// <summary>
        /// Same steps as DrawTextLabel_X for the Y field. TextBoxToDraw.Y gives the percent suffix
        /// in DirectionAndGrade mode.
        /// </summary>
        private void DrawTextLabel_Y()
        {
            if (textBoxFocues == TextBoxFocus.YTextBox)
            {
                TextGraphics_Y.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_Y.Clear(TextNotChosenBackGroundColor);
            }

            switch (textPanelModeEnumY)
            {
                case TextPanelMode.InFocus:
                    TextGraphics_Y.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Y.Width - 10, TextBitmap_Y.Height - 10);
                    if (sText_Y.Length == 0 || (sText_Y.Length == 1 && PlussMinusInText()))
                    {
                        TextGraphics_Y.DrawString(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText_Y + "0", 3) + GetMeasuringUnit(TextBoxToDraw.Y), TextFont, ChosenTextBrush, 1, 1);
                    }
                    else
                    {
                        TextGraphics_Y.DrawString(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText_Y, 3) + GetMeasuringUnit(TextBoxToDraw.Y), TextFont, ChosenTextBrush, 1, 1);
                        TextGraphics_Y.DrawString(sText_Y, TextFont, ChosenTextBrush, 1, 1);
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    if (sText_Y.Length == 0)
                    {
                        TextGraphics_Y.DrawString(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText_Y + "0", 3) + GetMeasuringUnit(TextBoxToDraw.Y), TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                    }
                    else
                    {
                        TextGraphics_Y.DrawString(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText_Y, 3) + GetMeasuringUnit(TextBoxToDraw.Y), TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                        TextGraphics_Y.DrawString(sText_Y, TextFont, TextBrush, 1, 1);
                    }
                    break;
            }
            TextPictureBox_Y.Image = TextBitmap_Y;
        }

        /// <summary>
        /// Same steps for Z. Its suffix is the length unit in the coordinate modes and empty
        /// otherwise.
        /// </summary>
        private void DrawTextLabel_Z()
        {
            if (textBoxFocues == TextBoxFocus.ZTextBox)
            {
                TextGraphics_Z.Clear(TextBackGroundColor);
            }
            else
            {
                TextGraphics_Z.Clear(TextNotChosenBackGroundColor);
            }

            switch (textPanelModeEnumZ)
            {
                case TextPanelMode.InFocus:
                    TextGraphics_Z.FillRectangle(ChosenBackGroundBrush, 5, 5, TextBitmap_Z.Width - 10, TextBitmap_Z.Height - 10);
                    if (sText_Z.Length == 0 || (sText_Z.Length == 1 && PlussMinusInText()))
                    {
                        TextGraphics_Z.DrawString(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText_Z + "0", 3) + GetMeasuringUnit(TextBoxToDraw.Z), TextFont, ChosenTextBrush, 1, 1);
                    }
                    else
                    {
                        TextGraphics_Z.DrawString(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText_Z, 3) + GetMeasuringUnit(TextBoxToDraw.Z), TextFont, ChosenTextBrush, 1, 1);
                        TextGraphics_Z.DrawString(sText_Z, TextFont, ChosenTextBrush, 1, 1);
                    }
                    break;
                case TextPanelMode.NotInFocus:
                    if (sText_Z.Length == 0)
                    {
                        TextGraphics_Z.DrawString(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText_Z + "0", 3) + GetMeasuringUnit(TextBoxToDraw.Z), TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                    }
                    else
                    {
                        TextGraphics_Z.DrawString(ZalriVia.UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(sText_Z, 3) + GetMeasuringUnit(TextBoxToDraw.Z), TextFont, TextDisplayedNotWrittenBrush, 1, 1);
                        TextGraphics_Z.DrawString(sText_Z, TextFont, TextBrush, 1, 1);
                    }
                    break;
            }
            TextPictureBox_Z.Image = TextBitmap_Z;
        }

        /// <summary>
        /// Unit suffix for one field. It is the translated length unit in all three coordinate
        /// modes and nothing for ProfileNumber. In DirectionAndGrade it is the degree text for X,
        /// percent for Y and nothing for Z.
        /// </summary>
        private string GetMeasuringUnit(TextBoxToDraw textBoxToDrawEnumIncoming)
        {
            switch (coordinateCalcMode)
            {
                case CoordinateCalcFormMode.RegCoordinate:
                case CoordinateCalcFormMode.OnlyXY:
                case CoordinateCalcFormMode.OnlyZ:
                    return (mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                case CoordinateCalcFormMode.ProfileNumber:
                    return(""); 
                case CoordinateCalcFormMode.DirectionAndGrade:
                    switch (textBoxToDrawEnumIncoming)
                    {
                        case TextBoxToDraw.X:
                            return TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres;
                        case TextBoxToDraw.Y:
                            return TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_Percent;
                        default:
                            return ("");
                    }
                default:
                    return (""); 
            }
        }

        /// <summary>
        /// True when the string holds a ',' or '.' anywhere. It scans one character at a time and
        /// stops at the first match. An empty string gives false, and a null argument throws when
        /// Length is read.
        /// </summary>
        public bool CommaOrDotInText(string sIncoming)
        {
            bool retVal = false;
            for (int i = 0; i < sIncoming.Length; i++)
            {
                if ((sIncoming.Substring(i, 1) == ",") || (sIncoming.Substring(i, 1) == "."))
                {
                    retVal = true;
                    break;
                }
            }
            return (retVal);
        }

        /// <summary>
        /// Zero key. When selected, it clears the selection and then replaces the value with "0".
        /// Otherwise it appends "0" if OKToWrite allows another digit. Keys 1 to 9 below follow the
        /// same pattern.
        /// </summary>
        private void ZeroButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    // The state must change before the text. CalculatorText's setter redraws at
                    // once, so in the other order the new digit would be drawn on the selected
                    // background.
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "0";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                    {
                        CalculatorText = CalculatorText + "0";
                    }
                    break;
            }
        }

        /// <summary>
        /// Minus key. When selected, the value becomes just "-". Otherwise, if a sign is present
        /// the first character is replaced by "-", e.g. "+12" becomes "-12"; with no sign, "-" is
        /// put in front, e.g. "12" becomes "-12". This relies on the sign sitting at index 0, which
        /// is the only place the keys here write it.
        /// </summary>
        private void MinusButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {


                        textPanelModeEnum = TextPanelMode.NotInFocus;
                        CalculatorText = "-";

                        break;
                    }
                case TextPanelMode.NotInFocus:
                    {
                        if (PlussMinusInText())
                        {
                            string temp = "-";
                            // Copies every character after index 0, so "-12" stays "-12" and
                            // pressing minus again changes nothing.
                            for (int i = 1; i < CalculatorText.Length; i++)
                            {
                                temp = temp + CalculatorText.Substring(i, 1);
                            }
                            CalculatorText = temp;
                        }
                        else
                        {
                            CalculatorText = "-" + CalculatorText;
                        }
                        break;
                    }

            }
        }

        /// <summary>
        /// Plus key. When selected, the value is cleared. Otherwise a present sign is dropped by
        /// removing the first character, e.g. "-12" becomes "12". With no sign, the text is
        /// reassigned unchanged, which only redraws. No "+" is ever written, so positive values
        /// carry no sign.
        /// </summary>
        private void PlussButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    {

                        textPanelModeEnum = TextPanelMode.NotInFocus;

                        CalculatorText = "";

                        break;
                    }
                case TextPanelMode.NotInFocus:
                    {

                        if (PlussMinusInText())
                        {
                            string temp = "";
                            for (int i = 1; i < CalculatorText.Length; i++)
                            {
                                temp = temp + CalculatorText.Substring(i, 1);
                            }
                            CalculatorText = temp;
                        }
                        else
                        {
                            CalculatorText = CalculatorText + "";
                        }
                        break;
                    }

            }
        }

        /// <summary>
        /// Nine key, following the zero key's pattern: replace when selected, otherwise append if
        /// OKToWrite allows.
        /// </summary>
        private void NineButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "9";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite())
                    {
                        CalculatorText = CalculatorText + "9";
                    }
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
                    if (OKToWrite()) 
                    { 
                        CalculatorText = CalculatorText + "2"; 
                    }
                    break;
            }
        }

        /// <summary>
        /// One key, following the same pattern as the other digit keys.
        /// </summary>
        private void OneButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    CalculatorText = "1";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite()) 
                    {
                        CalculatorText = CalculatorText + "1"; 
                    }
                    break;
            }
        }

        /// <summary>
        /// Comma key. When the field is InFocus, it starts a new value as "0." so the value never
        /// begins with a bare separator. Otherwise a dot is appended when the value has no
        /// separator yet and OKToWrite allows it. A dot
        /// is always written even though commas are also recognised as the separator.
        /// </summary>
        private void CommaButton_Pressed(object sender, EventArgs e)
        {
            switch (textPanelModeEnum)
            {
                case TextPanelMode.InFocus:
                    textPanelModeEnum = TextPanelMode.NotInFocus;
                    // "0." has no digits after the dot yet, so OKToWrite then allows three more,
                    // e.g. up to "0.125".
                    CalculatorText = "0.";
                    break;
                case TextPanelMode.NotInFocus:
                    if (OKToWrite() && !CommaOrDotInText(CalculatorText)) { CalculatorText = CalculatorText + "."; }
                    break;
            }
        }

        /// <summary>
        /// Backspace on an unselected value. It clears the selection first, then removes the last
        /// character of non-empty text. If that character is a '.', the character before it goes
        /// too, e.g. "12." becomes "1" and "." becomes "". Empty text is left alone and, since
        /// nothing is assigned, is not redrawn.
        /// </summary>
        public void RemoveSign()
        {
            textPanelModeEnum = TextPanelMode.NotInFocus;
            if (CalculatorText.Length > 0)
            {
                if (CalculatorText.Substring(CalculatorText.Length - 1, 1) == ".")
                {
                    if (CalculatorText.Length >= 2)
                    {
                        // Removes the dot together with the digit before it.
                        CalculatorText = CalculatorText.Remove(CalculatorText.Length - 2, 2);
                    }
                    else
                    {
                        CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
                    }
                }
                else
                {
                    CalculatorText = CalculatorText.Remove(CalculatorText.Length - 1, 1);
                }
            }
        }

        /// <summary>
        /// Whether one more digit may be appended to the focused value. It returns true when the
        /// text is empty or has no separator, with no limit on whole digits. Otherwise it returns
        /// true only while the part after the last separator has fewer than three characters:
        /// "4.25" allows one more digit and "4.250" none. The comma key uses it along with its own
        /// separator check.
        /// </summary>
        private bool OKToWrite()
        {
            string temp = CalculatorText;
            if (temp.Length == 0)
            {
                return (true);
            }
            if (CommaOrDotInText(temp) == false)
            {
                return (true);
            }
            else
            {
                char[] delimiterChars = { '.', ',' };
                // Splits on both separators, so "12.3" gives ["12","3"] and the last element is
                // the decimal part. "12." gives ["12",""], whose empty last part still allows
                // digits.
                string[] sStringText = temp.Split(delimiterChars);
                if (sStringText.Length > 1)
                {
                    if (sStringText[sStringText.Length - 1].Length >= 3)
                    {
                        return (false);
                    }
                    else
                    {
                        return (true);
                    }
                }
                else
                {
                    if (sStringText[0].Length < 3)
                    {
                        return (true);
                    }
                    else
                    {
                        return (false);
                    }

                }
            }
        }

        /// <summary>
        /// True when the focused field's text has '+' or '-' anywhere, not only at the front. It
        /// reads the backing strings directly.
        /// </summary>
        public bool PlussMinusInText()
        {
            bool retval = false;

            switch (textBoxFocues)
            {
                case TextBoxFocus.XTextBox:
                    for (int i = 0; i < sText_X.Length; i++)
                    {
                        if ((sText_X.Substring(i, 1) == "+") || (sText_X.Substring(i, 1) == "-"))
                        {
                            retval = true;
                            break;
                        }
                    }
                    break;
                case TextBoxFocus.YTextBox:
                    for (int i = 0; i < sText_Y.Length; i++)
                    {
                        if ((sText_Y.Substring(i, 1) == "+") || (sText_Y.Substring(i, 1) == "-"))
                        {
                            retval = true;
                            break;
                        }
                    }
                    break;
                case TextBoxFocus.ZTextBox:
                    for (int i = 0; i < sText_Z.Length; i++)
                    {
                        if ((sText_Z.Substring(i, 1) == "+") || (sText_Z.Substring(i, 1) == "-"))
                        {
                            retval = true;
                            break;
                        }
                    }
                    break;
            }
            return (retval);
        }

        #endregion

        #region Dispose/Initialize...
        /// <summary>
        /// Unhooks and releases the form's controls and drawing objects through ToDispose, then
        /// disposes the form's picture box if it exists.
        /// </summary>
        public override void DisposeAndClose()
        {
            ToDispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
        }

        /// <summary>
        /// Unhooks event handlers first, so that none can fire on an object disposed further down,
        /// then disposes the brushes, Graphics objects, bitmaps and controls that exist. The null
        /// checks let it run even if SetSettingsTextBoxes or SetSettingsCalculatorButtons never
        /// ran.
        /// </summary>
        public void ToDispose()
        {
            if (CalculatorButton != null) CalculatorButton.Pressed -= CalculatorButton_Pressed;
            if (TextPictureBox_X != null) TextPictureBox_X.MouseUp -= TextPictureBox_X_MouseUp;
            if (TextPictureBox_Y != null) TextPictureBox_Y.MouseUp -= TextPictureBox_Y_MouseUp;
            if (TextPictureBox_Z != null) TextPictureBox_Z.MouseUp -= TextPictureBox_Z_MouseUp;
            if (OneButton != null) OneButton.Pressed -= OneButton_Pressed;
            if (TwoButton != null) TwoButton.Pressed -= TwoButton_Pressed;
            if (ThreeButton != null) ThreeButton.Pressed -= ThreeButton_Pressed;
            if (FourButton != null) FourButton.Pressed -= FourButton_Pressed;
            if (FiveButton != null) FiveButton.Pressed -= FiveButton_Pressed;
            if (SixButton != null) SixButton.Pressed -= SixButton_Pressed;
            if (SevenButton != null) SevenButton.Pressed -= SevenButton_Pressed;
            if (EightButton != null) EightButton.Pressed -= EightButton_Pressed;
            if (NineButton != null) NineButton.Pressed -= NineButton_Pressed;
            if (ZeroButton != null) ZeroButton.Pressed -= ZeroButton_Pressed;
            if (CommaButton != null) CommaButton.Pressed -= CommaButton_Pressed;
            if (BackSpaceButton != null) BackSpaceButton.Pressed -= BackSpaceButton_Pressed;

            #region dispose and nulls all


            if (ChosenBackGroundBrush != null) ChosenBackGroundBrush.Dispose();
            if (ChosenTextBrush != null) ChosenTextBrush.Dispose();
            if (CalculatorButton != null) CalculatorButton.Dispose();
            // For each field, the Graphics object is disposed before the bitmap it draws on, and
            // the bitmap before the box that shows it.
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


            #endregion
        }

        /// <summary>
        /// Disposes the component container only when disposing is true, then always calls the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets autoscaling by DPI at 96 dpi, turns on scrolling and sets a 638×455 client area.
        /// This happens between SuspendLayout and ResumeLayout(false), which ends the batch without
        /// forcing an immediate layout pass.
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

        #endregion

    }
}
